/*
 * Shows the rows of one SQL query in a read-only grid and lets the user pick one. The constructor
 * runs the query straight away through the socket, so the grid is full before the form is shown.
 * OK or a double-click copies the first cell of the chosen row into the static DisplayData.CODE
 * and closes with OK; Close closes with Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MKT;

namespace mPMGWOmaintain
{
	/// <summary>
	/// Lookup dialog. Lists the rows of cmdstr, run with its one parameter CODE, under the SQL's
	/// column aliases. The first column of the picked row is handed back through DisplayData.CODE.
	/// </summary>
	public class fQry : Form
	{
		private MKT.APClient.SocketClient Socket;

		private MKT.BaseObject.ParameterCollection p;

		private MKT.MKTUser Userdata;

		private DataGridView dgvData;

		private Panel panel1;

		protected Button btnOK;

		protected Button btnClose;

		private System.ComponentModel.IContainer components = null;

		public fQry(ref MKT.APClient.SocketClient Socket, ref MKT.MKTUser Userdata, string cmdstr, string code)
		{
			this.InitializeComponent();
			this.Socket = Socket;
			this.Userdata = Userdata;
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = cmdstr;
			this.p.Add<string>("CODE", MKT.BaseObject.TDirection.Input, code);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			// On failure the server's message is shown and the grid stays empty, but the dialog
			// still opens.
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return;
			}
			this.dgvData.DataSource = datagram[0].Value as DataTable;
		}

		private void Pick(int row)
		{
			// A double-click on a column header reports row -1, which is ignored here.
			if (row < 0)
			{
				return;
			}
			DisplayData.CODE = this.dgvData.Rows[row].Cells[0].Value.ToString();
			base.DialogResult = DialogResult.OK;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (this.dgvData.CurrentRow != null)
			{
				this.Pick(this.dgvData.CurrentRow.Index);
			}
		}

		private void dgvData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.Pick(e.RowIndex);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid is added before the panel, so the bottom-docked panel takes its strip first and
		/// the grid fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.dgvData = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)this.dgvData).BeginInit();
			this.panel1.SuspendLayout();
			base.SuspendLayout();
			this.dgvData.AllowUserToAddRows = false;
			this.dgvData.AllowUserToDeleteRows = false;
			this.dgvData.BackgroundColor = System.Drawing.Color.White;
			this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvData.MultiSelect = false;
			this.dgvData.Name = "dgvData";
			this.dgvData.ReadOnly = true;
			this.dgvData.RowHeadersVisible = false;
			this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvData.TabIndex = 0;
			this.dgvData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvData_CellDoubleClick);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(484, 36);
			this.panel1.TabIndex = 1;
			this.btnOK.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Bold);
			this.btnOK.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnOK.Location = new System.Drawing.Point(310, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(79, 26);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(btnOK_Click);
			this.btnClose.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Bold);
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnClose.Location = new System.Drawing.Point(395, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(79, 26);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Cancel";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(484, 331);
			base.Controls.Add(this.dgvData);
			base.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			base.Name = "fQry";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Query";
			((System.ComponentModel.ISupportInitialize)this.dgvData).EndInit();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
