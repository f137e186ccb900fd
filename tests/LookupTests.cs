/*
 * Drives the lookup dialogs that the form's buttons open. OnDialog receives each lookup form while
 * it is open, reads its grid and then closes it the chosen way. The assertions that follow compare
 * the captured headers and rows with what the pick wrote into the calling form's fields and Tags.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace mPMGWOmaintain.Tests
{
	public class LookupTests : ModuleTest
	{
		/// <summary>
		/// Each grid row is captured as its cell values joined with '|', and headers holds the
		/// column captions; both are read before the dialog closes.
		/// </summary>
		private string[] listed;

		private string[] headers;

		/// <summary>Reads the open lookup's grid, then picks its row (by double-click when asked).</summary>
		private void PickRow(int row, bool doubleClick = false)
		{
			// A negative row cancels the lookup. Otherwise the row is picked either by a
			// double-click on its second cell, which still hands back the first cell, or by making
			// it current and pressing OK.
			this.OnDialog = form =>
			{
				DataGridView grid = this.Get<DataGridView>("dgvData", form);
				this.headers = grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
				this.listed = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
				if (row < 0)
				{
					form.DialogResult = DialogResult.Cancel;
				}
				else if (doubleClick)
				{
					// OnCellDoubleClick is protected, so it is raised through reflection.
					typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
				}
				else
				{
					grid.CurrentCell = grid.Rows[row].Cells[0];
					this.Get<Button>("btnOK", form).PerformClick();
				}
			};
		}

		[Fact]
		public void PartNumberListsThePartsStartingWithTheTypedTextAndThePickFillsIt()
		{
			this.Open("Append");
			this.Type("txtPN", "PN-10");
			this.PickRow(1);
			this.Click("btnQryPN");
			Assert.Equal(new[] { "Part Number", "Specification", "Description" }, this.headers);
			// The rows are sorted only for the comparison; the pick uses the second row in grid
			// order, whichever part that is.
			Assert.Equal(new[] { "PN-1000|Main board|Main board rev. A", "PN-1001|Main board|Main board rev. B" }, this.listed.OrderBy(s => s));
			string picked = this.listed[1].Split('|')[0];
			Assert.Equal(picked, this.Get<TextBox>("txtPN").Text);

			// Cancelling leaves the typed part number as it was.
			this.PickRow(-1);
			this.Click("btnQryPN");
			Assert.Equal(picked, this.Get<TextBox>("txtPN").Text);
		}

		[Fact]
		public void PackSpecListsEverySpecAndThePickFillsTheRowAndItsId()
		{
			this.Open("Modify", "WO-0001");
			this.PickRow(1, doubleClick: true);
			this.Click("btnQrySepc");
			// The pack spec row shows every listed column but the last, and its Tag is 1 for
			// SPEC-A and 2 for SPEC-B.
			Assert.Equal(new[] { "SPEC-A|10|50|500|Small box", "SPEC-B|20|100|1000|Large box" }, this.listed.OrderBy(s => s));
			ListView spec = this.Get<ListView>("lvSpec");
			Assert.Equal(this.listed[1].Substring(0, this.listed[1].LastIndexOf('|')), string.Join("|", spec.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
			Assert.Equal(this.listed[1].StartsWith("SPEC-A") ? "1" : "2", spec.Tag);

			this.OnDialog = form =>
			{
				// The grid was loaded before this callback runs, so OK still picks a listed code.
				// Because every spec has been deleted meanwhile, the form must clear the list and
				// set Tag to "0".
				Execute("delete from entiredba.bs_packspec");
				this.Get<Button>("btnOK", form).PerformClick();
			};
			this.Click("btnQrySepc");
			Assert.Empty(spec.Items);
			Assert.Equal("0", spec.Tag);
		}

		[Fact]
		public void CustomerListsCodesOrNamesStartingWithTheTypedTextAndThePickFillsCodeNameAndId()
		{
			this.Open("Append");
			this.Type("txtCustomer", "G");
			this.PickRow(0, doubleClick: true);
			this.Click("btnQryCustomer");
			// The captions come from the query's column aliases exactly as written, lowercase
			// included.
			Assert.Equal(new[] { "Customer Code", "customer" }, this.headers);
			Assert.Equal(new[] { "C002|Globex", "G100|Initech" }, this.listed.OrderBy(s => s));
			TextBox customer = this.Get<TextBox>("txtCustomer");
			// The pick fills the text as code and name joined by a space, with Tag 2 or 3 for the
			// customer chosen.
			string picked = this.listed[0].Replace('|', ' ');
			Assert.Equal(picked, customer.Text);
			Assert.Equal(picked == "C002 Globex" ? "2" : "3", customer.Tag);
		}

		[Fact]
		public void BomListsTheItemsOfTheTypedOrderAndNothingForAnOrderWithout()
		{
			this.Open("Append");
			this.Type("txtWO", "WO-0001");
			this.PickRow(-1);
			this.Click("btnBOM");
			Assert.Equal(new[] { "Item", "Specification", "Description", "QTY." }, this.headers);
			// The BOM rows are compared unsorted because the query orders them by part number; an
			// order with no BOM lists nothing.
			Assert.Equal(new[] { "AX-100|Cable|Flat cable 20 cm|1", "PN-2000|Power module|12 V power module|2" }, this.listed);

			this.Type("txtWO", "WO-0003");
			this.PickRow(-1);
			this.Click("btnBOM");
			Assert.Empty(this.listed);
		}
	}
}
