// Test helper: a fresh sample database, the dialog opened as the launcher opens it, and a timer
// that answers the modal dialogs the module opens, so that no test waits on one.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MKT.APClient;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace mPMGWOmaintain.Tests
{
	/// <summary>
	/// Each test starts from a sample database rebuilt from db/schema.sql and db/sample.sql, and
	/// Open builds the dialog through Program.Create as the launcher does. A 50 ms timer answers
	/// every visible modal form: fQry and fBOM go to OnDialog, and other forms have their text
	/// recorded in Messages. Get reads a private field by name, which Click, Select and Type use to
	/// drive controls, while Query and Execute reach the database directly.
	/// </summary>
	public abstract class ModuleTest : IDisposable
	{
		protected readonly List<string> Messages = new List<string>();

		/// <summary>The answer to a Yes/No message box.</summary>
		protected DialogResult Answer = DialogResult.No;

		/// <summary>What is done with the next fQry or fBOM that opens; by default it is cancelled.</summary>
		protected Action<Form> OnDialog;

		protected fModify Form;

		private readonly Timer timer = new Timer { Interval = 50 };

		protected ModuleTest()
		{
			string db = AppDomain.CurrentDomain.BaseDirectory;
			// Climbs one directory per pass until db/schema.sql is found; TrimEnd('/') makes
			// GetDirectoryName drop a whole directory rather than only the trailing separator.
			while (!File.Exists(Path.Combine(db, "db", "schema.sql")))
			{
				db = Path.GetDirectoryName(db.TrimEnd('/'));
			}
			Execute(File.ReadAllText(Path.Combine(db, "db", "schema.sql")) + File.ReadAllText(Path.Combine(db, "db", "sample.sql")));
			// The timer runs before any form opens, so a modal dialog shown during Open or Click
			// is answered on a tick of the loop ShowDialog runs.
			this.timer.Tick += this.AnswerDialogs;
			this.timer.Start();
		}

		public void Dispose()
		{
			this.timer.Dispose();
			this.Form?.Dispose();
		}

		/// <summary>Opens the dialog as the launcher does, with these arguments, and shows it.</summary>
		protected fModify Open(params string[] args)
		{
			this.Form = mPMGWOmaintain.Example.Program.Create(args);
			this.Form.Show();
			// Twenty passes of DoEvents let Load handlers and posted messages run before the test
			// inspects the form.
			for (int i = 0; i < 20; i++)
			{
				Application.DoEvents();
			}
			return this.Form;
		}

		protected T Get<T>(string name, object owner = null)
		{
			owner = owner ?? this.Form;
			Type type = owner.GetType();
			// Walks up the base types, because a private field declared on a base class is not
			// found through the derived type.
			while (type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null)
			{
				type = type.BaseType;
			}
			return (T)type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		protected void Click(string button)
		{
			this.Get<Button>(button).PerformClick();
		}

		protected void Select(string combo, string item)
		{
			ComboBox box = this.Get<ComboBox>(combo);
			// IndexOf gives -1 for an item not in the list, which clears the selection.
			box.SelectedIndex = box.Items.IndexOf(item);
		}

		protected void Type(string textBox, string text)
		{
			this.Get<TextBox>(textBox).Text = text;
		}

		protected static string[] Items(ComboBox box)
		{
			return box.Items.Cast<object>().Select(o => o.ToString()).ToArray();
		}

		protected static DataTable Query(string sql)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(new SocketClient().ConnectionString))
			using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(sql, connection))
			{
				DataTable table = new DataTable();
				adapter.Fill(table);
				return table;
			}
		}

		protected static void Execute(string sql)
		{
			using (NpgsqlConnection connection = new NpgsqlConnection(new SocketClient().ConnectionString))
			{
				connection.Open();
				new NpgsqlCommand(sql, connection).ExecuteNonQuery();
			}
		}

		private void AnswerDialogs(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
			{
				if (!form.Visible || !form.Modal)
				{
					continue;
				}
				if (form is fQry || form is fBOM)
				{
					Action<Form> handle = this.OnDialog ?? (f => f.DialogResult = DialogResult.Cancel);
					// Cleared before the handler runs, so it serves one dialog only and the next
					// falls back to Cancel.
					this.OnDialog = null;
					handle(form);
				}
				else
				{
					FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					string text = message == null ? form.Text : (string)message.GetValue(form);
					this.Messages.Add(text);
					// Text ending in "?" counts as a Yes/No question and gets Answer; anything
					// else closes with OK.
					form.DialogResult = text.EndsWith("?") ? this.Answer : DialogResult.OK;
				}
			}
		}
	}
}
