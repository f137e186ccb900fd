/*
 * Checks that choosing a rule, route or line updates the fields that depend on it. A rule sets
 * which fields are coloured as required, a route fills both process lists and their default steps,
 * and a line stores its id in the combo's Tag.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace mPMGWOmaintain.Tests
{
	public class ChoiceTests : ModuleTest
	{
		/// <summary>
		/// Required returns the fields coloured LightGoldenrodYellow in this array's order, so the
		/// expected arrays follow this order too.
		/// </summary>
		private static readonly string[] RuleFields = { "txtVersion", "txtSOP", "txtBI", "txtEC", "txtRootWO", "lvSpec", "txtCustomer", "txtPO", "txtSO", "txtRemark" };

		private string[] Required()
		{
			return RuleFields.Where(n => this.Get<Control>(n).BackColor == Color.LightGoldenrodYellow).ToArray();
		}

		[Fact]
		public void ARuleColoursExactlyTheFieldsItNamesAndWhitensThoseOfTheRuleBefore()
		{
			this.Open("Append");
			this.Select("cmbWORule", "Standard");
			Assert.Equal(new[] { "txtVersion", "txtRootWO", "txtCustomer", "txtPO" }, this.Required());
			// A value typed before a rule change must survive it, and the previous rule's fields
			// must go back to White.
			this.Type("txtBI", "0");
			this.Select("cmbWORule", "Burn-In");
			Assert.Equal(new[] { "txtSOP", "txtBI", "lvSpec" }, this.Required());
			Assert.Equal("0", this.Get<TextBox>("txtBI").Text);
			Assert.Equal(Color.White, this.Get<Control>("txtVersion").BackColor);
			this.Select("cmbWORule", "Simple");
			Assert.Empty(this.Required());
		}

		[Fact]
		public void ARouteListsItsValidStepsInOrderWithDefaultsWithoutTheStar()
		{
			this.Open("Append");
			ComboBox input = this.Get<ComboBox>("cmbInputProcess");
			ComboBox output = this.Get<ComboBox>("cmbOutputProcess");
			this.Select("cmbRoute", "MAIN");
			// Steps keep their star in the lists, but the default input and output picked are
			// starless ones, and the route id lands in Tag: MAIN gives DIP, TEST and 1, while LITE
			// gives DIP, PACK and 2.
			Assert.Equal(new[] { "*SMT", "DIP", "TEST", "*PACK" }, Items(input));
			Assert.Equal(Items(input), Items(output));
			Assert.Equal("DIP|TEST|1", input.Text + "|" + output.Text + "|" + this.Get<ComboBox>("cmbRoute").Tag);
			this.Select("cmbRoute", "LITE");
			Assert.Equal(new[] { "DIP", "PACK", "*TEST" }, Items(input));
			Assert.Equal("DIP|PACK|2", input.Text + "|" + output.Text + "|" + this.Get<ComboBox>("cmbRoute").Tag);
		}

		[Fact]
		public void ALineStoresItsIdWithinTheUsersSite()
		{
			this.Open("Append");
			this.Select("cmbLine", "LINE-B");
			Assert.Equal("2", this.Get<ComboBox>("cmbLine").Tag);
			this.Select("cmbLine", "LINE-A");
			Assert.Equal("1", this.Get<ComboBox>("cmbLine").Tag);
		}
	}
}
