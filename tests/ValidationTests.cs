/*
 * xUnit builds a new instance for each test, so every test starts from the valid Standard-rule
 * order the constructor fills in. Each test breaks one field at a time, and Refused checks the
 * single message and that the order and log tables keep their 4 rows.
 */
using System.Windows.Forms;
using Xunit;

namespace mPMGWOmaintain.Tests
{
	public class ValidationTests : ModuleTest
	{
		public ValidationTests()
		{
			this.Open("Append");
			this.Type("txtWO", "WO-2001");
			this.Type("txtPN", "PN-1000");
			this.Select("cmbWORule", "Standard");
			this.Type("txtVersion", "V1");
			this.Type("txtQty", "10");
			this.Select("cmbLine", "LINE-A");
			this.Select("cmbRoute", "MAIN");
			this.Type("txtRootWO", "WO-0001");
			this.Type("txtCustomer", "C001 Acme");
			this.Type("txtPO", "PO-1");
		}

		/// <summary>Save stops with this one message, and nothing is written.</summary>
		private void Refused(string message)
		{
			// Clearing first lets one test call this several times and still see only the message
			// of the latest save.
			this.Messages.Clear();
			this.Click("btnSave");
			Assert.Equal(new[] { message }, this.Messages);
			Assert.Equal(DialogResult.None, this.Form.DialogResult);
			// PostgreSQL returns count(*) as bigint, hence 4L.
			Assert.Equal(4L, Query("select count(*) from mes.rt_workorder").Rows[0][0]);
			Assert.Equal(4L, Query("select count(*) from mes.rt_workorder_log").Rows[0][0]);
		}

		[Fact]
		public void AnEmptyOrderNumber()
		{
			this.Type("txtWO", "");
			this.Refused("Work Order Cann''t Empty !!");
		}

		[Fact]
		public void AnEmptyOrUnknownPart()
		{
			this.Type("txtPN", "");
			this.Refused("Part Number Cann''t Empty !!");
			this.Type("txtPN", "PN-9");
			this.Refused("Part Number Error !!");
		}

		[Fact]
		public void ARequiredFieldLeftEmpty()
		{
			this.Type("txtVersion", "");
			this.Refused("Version Cann''t Empty !!");
			this.Type("txtVersion", "V1");
			this.Type("txtRootWO", "");
			this.Refused("Parent Work Order Cann''t Empty !!");
			this.Type("txtRootWO", "WO-0001");
			this.Type("txtPO", "");
			this.Refused("P/O Cann''t Empty !!");
			// Burn-In requires SOP, burn-in time and pack spec. With the first two filled, the
			// pack spec is the one still missing.
			this.Select("cmbWORule", "Burn-In");
			this.Type("txtSOP", "SOP-1");
			this.Type("txtBI", "8");
			this.Refused("Pack Specification Cann''t Empty !!");
		}

		[Fact]
		public void BurnInOrTargetQuantityNotAWholeNumberOrNegative()
		{
			// Non-numeric text, negative numbers and, for the burn-in time, fractions are all
			// refused.
			this.Type("txtQty", "ten");
			this.Refused("Target Quantity Error !!");
			this.Type("txtQty", "-1");
			this.Refused("Target Quantity Error !!");
			this.Type("txtQty", "10");
			this.Select("cmbWORule", "Burn-In");
			this.Type("txtSOP", "SOP-1");
			this.Type("txtBI", "1.5");
			this.Refused("Burn In Time Error !!");
			this.Type("txtBI", "-2");
			this.Refused("Burn In Time Error !!");
		}

		[Fact]
		public void NoLineRouteOrProcessChosen()
		{
			// Each cleared choice stays cleared, so the messages show the order of checking: line,
			// then route, then input, then output.
			this.Get<ComboBox>("cmbOutputProcess").SelectedIndex = -1;
			this.Refused("Output Process Cann''t Empty !!");
			this.Get<ComboBox>("cmbInputProcess").SelectedIndex = -1;
			this.Refused("Input Process Cann''t Empty !!");
			this.Get<ComboBox>("cmbRoute").SelectedIndex = -1;
			this.Refused("Route Name Cann''t Empty !!");
			this.Get<ComboBox>("cmbLine").SelectedIndex = -1;
			this.Refused("Prod. Line Cann''t Empty !!");
		}

		[Fact]
		public void AnUnknownParentOrder()
		{
			this.Type("txtRootWO", "WO-9999");
			this.Refused("Parent Work Order Error !!");
		}

		[Fact]
		public void CustomerTextThatIsNotAKnownCodeName()
		{
			// Customer text must be a known code and name; once empty, the Standard rule's own
			// empty-field message appears instead.
			this.Type("txtCustomer", "Acme");
			this.Refused("Customer Error !!");
			this.Type("txtCustomer", "");
			this.Refused("Customer Cann''t Empty !!");
		}
	}
}
