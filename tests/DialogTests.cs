/*
 * Checks three dialog behaviours: a save whose log write fails, the Cancel button, and dragging
 * the borderless dialog by its panel.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace mPMGWOmaintain.Tests
{
	public class DialogTests : ModuleTest
	{
		[Fact]
		public void AFailingCommandShowsItsMessageAndWritesNothingOfItsDatagram()
		{
			// The check constraint makes only the log insert fail. The order update in the same
			// datagram must be rolled back too, because the transaction is never committed when a
			// command throws. The PostgreSQL error text names the table.
			Execute("alter table mes.rt_workorder_log add check (remark <> 'refused')");
			this.Open("Modify", "WO-0001");
			this.Type("txtRemark", "refused");
			this.Click("btnSave");
			Assert.Contains("rt_workorder_log", Assert.Single(this.Messages));
			Assert.Equal(DialogResult.None, this.Form.DialogResult);
			Assert.Equal("First order", Query("select remark from mes.rt_workorder where workorder = 'WO-0001'").Rows[0][0]);
			Assert.Single(Query("select * from mes.rt_workorder_log where workorder = 'WO-0001'").Rows);
		}

		[Fact]
		public void CancelClosesWithCancel()
		{
			this.Open("Append");
			this.Click("btnClose");
			Assert.Equal(DialogResult.Cancel, this.Form.DialogResult);
		}

		[Fact]
		public void DraggingAPanelPutsTheDialogAtTheCursorLessThePressPoint()
		{
			this.Open("Append");
			Point start = this.Form.Location;
			// The protected mouse handlers are called through reflection, so no real mouse is
			// needed.
			MethodInfo down = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
			MethodInfo move = typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic);
			Panel panel = this.Get<Panel>("panel1");
			// The press is at (40,12) on the panel. A move with no button held leaves the form in
			// place. A move with Left held puts the form at the cursor minus the press point; for
			// example, a cursor at (500,300) gives (460,288).
			down.Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 40, 12, 0) });
			move.Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.None, 0, 60, 20, 0) });
			Assert.Equal(start, this.Form.Location);
			move.Invoke(panel, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 60, 20, 0) });
			Point cursor = Control.MousePosition;
			Assert.Equal(new Point(cursor.X - 40, cursor.Y - 12), this.Form.Location);
			Assert.NotEqual(start, this.Form.Location);
		}
	}
}
