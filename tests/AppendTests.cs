/*
 * Checks the dialog opened for a new order. It checks the combo lists filled from the database, a
 * full save that writes the order and exactly one log row, and the refusal of a number already
 * saved. It also checks that answering No to the continue question closes the dialog with OK.
 */
using System.Windows.Forms;
using Xunit;

namespace mPMGWOmaintain.Tests
{
	public class AppendTests : ModuleTest
	{
		[Fact]
		public void OpensWithTheSitesValidLinesAndTheListsFromTheDatabase()
		{
			this.Open("Append");
			Assert.Equal("Append New Work Order", this.Form.Text);
			// Each list must hold exactly these entries in this order.
			Assert.Equal(new[] { "LINE-A", "LINE-B" }, Items(this.Get<ComboBox>("cmbLine")));
			Assert.Equal(new[] { "LITE", "MAIN" }, Items(this.Get<ComboBox>("cmbRoute")));
			Assert.Equal(new[] { "Burn-In", "Simple", "Standard" }, Items(this.Get<ComboBox>("cmbWORule")));
			Assert.Equal(new[] { "Normal", "Rework", "Sample" }, Items(this.Get<ComboBox>("cmbWOType")));
		}

		[Fact]
		public void SaveWritesTheOrderAndItsLogRowAndRefusesTheSameNumberAgain()
		{
			this.Open("Append");
			this.Type("txtWO", "WO-1001");
			this.Type("txtPN", "PN-1001");
			this.Get<ComboBox>("cmbWOType").Text = "Normal";
			this.Select("cmbWORule", "Simple");
			this.Type("txtModel", "MB-2");
			this.Type("txtQty", "120");
			this.Type("txtRemark", "new");
			this.Select("cmbLine", "LINE-B");
			this.Select("cmbRoute", "MAIN");
			// Answer is the reply given to the next Yes/No question; Yes keeps the dialog open for
			// another order, so DialogResult stays None below.
			this.Answer = DialogResult.Yes;
			this.Click("btnSave");
			Assert.Equal(new[] { "Continue Append data ?" }, this.Messages);
			Assert.Equal(DialogResult.None, this.Form.DialogResult);
			var row = Query("select * from mes.rt_workorder where workorder = 'WO-1001'").Rows[0];
			// The stored row's values are joined with '|'. Site 1, part id 2 and line id 2
			// (LINE-B) come from the choices, with status Initial and zero counters. Pack spec and
			// customer are 0 because none was picked, and the trailing empty field is the unset
			// version.
			Assert.Equal("1|Normal|Simple|2|MB-2|120|Initial|0|0|0|0|2|1|2|4|0|0|new|admin|", string.Join("|",
				row["siteid"], row["workorder_type"], row["workorder_rule"], row["partid"], row["model_name"], row["target_qty"],
				row["workorder_status"], row["input_qty"], row["output_qty"], row["shortage_qty"], row["scrap_qty"], row["input_producegroupid"],
				row["routeid"], row["input_processid"], row["output_processid"], row["packspecid"], row["customerid"], row["remark"],
				row["modify_userid"], row["version"]));
			Assert.Single(Query("select * from mes.rt_workorder_log where workorder = 'WO-1001'").Rows);

			// A second save under the same number must fail, leaving both the remark and the
			// single log row untouched; its message is the second one after the continue question.
			this.Type("txtRemark", "again");
			this.Click("btnSave");
			Assert.Equal("Work Order Duplicate !!", this.Messages[1]);
			Assert.Equal("new", Query("select remark from mes.rt_workorder where workorder = 'WO-1001'").Rows[0][0]);
			Assert.Single(Query("select * from mes.rt_workorder_log where workorder = 'WO-1001'").Rows);
		}

		[Fact]
		public void AnsweringNoClosesWithOK()
		{
			// Answer is left at its default here, and the save still writes the order once before
			// the dialog closes with OK.
			this.Open("Append");
			this.Type("txtWO", "WO-1002");
			this.Type("txtPN", "PN-1000");
			this.Type("txtQty", "5");
			this.Select("cmbWORule", "Simple");
			this.Select("cmbLine", "LINE-A");
			this.Select("cmbRoute", "LITE");
			this.Click("btnSave");
			Assert.Equal(new[] { "Continue Append data ?" }, this.Messages);
			Assert.Equal(DialogResult.OK, this.Form.DialogResult);
			Assert.Single(Query("select * from mes.rt_workorder where workorder = 'WO-1002'").Rows);
		}
	}
}
