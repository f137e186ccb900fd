/*
 * Checks opening an existing order for change and saving it. Fields and Tags join the controls'
 * Text and Tag with '|' in fixed orders, so one string compares a whole load. A load must fill
 * every control and its id, keep the order number read-only, and show an error for an unknown
 * number. A save must update the order but keep its status and counters, and must add a log row.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace mPMGWOmaintain.Tests
{
	public class ModifyTests : ModuleTest
	{
		private string Fields()
		{
			string[] names = { "txtWO", "txtPN", "txtVersion", "txtModel", "cmbWOType", "txtSOP", "cmbWORule", "txtBI", "txtQty",
				"cmbLine", "cmbRoute", "cmbInputProcess", "cmbOutputProcess", "txtEC", "txtRootWO", "txtCustomer", "txtPO", "txtSO", "txtRemark" };
			return string.Join("|", names.Select(n => this.Get<Control>(n).Text));
		}

		private string Tags()
		{
			string[] names = { "txtPN", "cmbLine", "cmbRoute", "cmbInputProcess", "cmbOutputProcess", "lvSpec", "txtCustomer" };
			return string.Join("|", names.Select(n => this.Get<Control>(n).Tag));
		}

		[Fact]
		public void AnOrderWithEveryReferenceLoadsIntoEveryField()
		{
			this.Open("Modify", "WO-0001");
			Assert.Equal("Work Order Information Modify", this.Form.Text);
			Assert.False(this.Get<TextBox>("txtWO").Enabled);
			Assert.Equal("WO-0001|PN-1000|V1|MB-1|Normal|SOP-7|Standard|24|100|LINE-A|MAIN|*SMT|TEST|EC-3|WO-0003|C001 Acme|PO-11|SO-21|First order", this.Fields());
			// The expected ids follow the Tags order: part, line, route, input, output, pack spec
			// and customer.
			Assert.Equal("1|1|1|1|4|1|1", this.Tags());
			Assert.Equal(new System.DateTime(2026, 11, 2), this.Get<DateTimePicker>("dtStart").Value);
			Assert.Equal(new System.DateTime(2026, 11, 9), this.Get<DateTimePicker>("dtEnd").Value);
			ListViewItem spec = this.Get<ListView>("lvSpec").Items[0];
			Assert.Equal("SPEC-A|10|50|500", string.Join("|", spec.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
			Assert.Empty(this.Messages);
		}

		[Fact]
		public void AnOrderWithNoCustomerAndNoPackSpecLoads()
		{
			this.Open("Modify", "WO-0004");
			Assert.Equal("WO-0004|PN-1000|V1|MB-1|Sample||Simple|48|5|LINE-A|MAIN|DIP|TEST|||G100 Initech|||", this.Fields());
			// The empty sixth field is the pack spec Tag, left unset when the order has none, and
			// the spec list stays empty.
			Assert.Equal("1|1|1|2|4||3", this.Tags());
			Assert.Empty(this.Get<ListView>("lvSpec").Items);
		}

		[Fact]
		public void AnUnknownNumberShowsAnErrorAndLoadsNothing()
		{
			this.Open("Modify", "WO-9999");
			// The only message is the error, and the form stays empty with no route chosen.
			Assert.Equal(new[] { "Work Order Error !!" }, this.Messages);
			Assert.Equal("", this.Get<TextBox>("txtPN").Text);
			Assert.Equal(-1, this.Get<ComboBox>("cmbRoute").SelectedIndex);
		}

		[Fact]
		public void ASavedChangeStandsInTheOrderAndANewLogRowWithStatusAndCountersKept()
		{
			this.Open("Modify", "WO-0001");
			this.Type("txtRemark", "changed");
			this.Type("txtQty", "150");
			this.Select("cmbLine", "LINE-B");
			this.Type("txtCustomer", "C002 Globex");
			this.Click("btnSave");
			Assert.Empty(this.Messages);
			Assert.Equal(DialogResult.OK, this.Form.DialogResult);
			var row = Query("select remark, target_qty, input_producegroupid, workorder_status, input_qty, output_qty, input_processid, customerid from mes.rt_workorder where workorder = 'WO-0001'").Rows[0];
			// Release status and the input and output counts 10 and 5 are kept from the stored
			// row. The line and customer now hold id 2, and the new log row, second by
			// modify_datetime, carries the new remark and quantity.
			Assert.Equal("changed|150|2|Release|10|5|1|2", string.Join("|", row.ItemArray));
			var log = Query("select remark, target_qty from mes.rt_workorder_log where workorder = 'WO-0001' order by modify_datetime");
			Assert.Equal(2, log.Rows.Count);
			Assert.Equal("changed|150", string.Join("|", log.Rows[1].ItemArray));
		}

		[Fact]
		public void BurnInRequiredAndZeroIsFilledFromTheNewestNonInitialOrderOfThePart()
		{
			this.Open("Modify", "WO-0002");
			// The Burn-In rule marks the time as required, and the loaded time must read 24.
			Assert.Equal(Color.LightGoldenrodYellow, this.Get<TextBox>("txtBI").BackColor);
			Assert.Equal("24", this.Get<TextBox>("txtBI").Text);
		}

		[Fact]
		public void AnOrderWithoutThePackSpecItsRuleRequiresIsNotSaved()
		{
			this.Open("Modify", "WO-0002");
			this.Click("btnSave");
			// The rule of this order requires a pack spec it does not have, so the save stops with
			// this message and the dialog stays open.
			Assert.Equal(new[] { "Pack Specification Cann''t Empty !!" }, this.Messages);
			Assert.Equal(DialogResult.None, this.Form.DialogResult);
		}
	}
}
