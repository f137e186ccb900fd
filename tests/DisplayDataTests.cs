/*
 * Checks the static helpers that map columns between database field names and captions. Each
 * layout is a set of parallel arrays: ColumnHeader, ColumnField and ColumnWidth, plus the second
 * set ending in 2.
 */
using System.Windows.Forms;
using Xunit;

namespace mPMGWOmaintain.Tests
{
	public class DisplayDataTests
	{
		[Fact]
		public void GetHeaderNameCaptionsAColumnNamedByAFieldInBothLayouts()
		{
			// The lowercase field name is expected to match, and the column takes the layout's
			// caption and width.
			DataGridViewColumn route = new DataGridViewTextBoxColumn { HeaderText = "route_name" };
			Assert.True(DisplayData.GetHeaderName(route, DisplayData.ColumnHeader, DisplayData.ColumnField, DisplayData.ColumnWidth));
			Assert.Equal("Route Name", route.HeaderText);
			Assert.Equal(150, route.Width);

			DataGridViewColumn model = new DataGridViewTextBoxColumn { HeaderText = "MODEL_NAME" };
			Assert.True(DisplayData.GetHeaderName(model, DisplayData.ColumnHeader2, DisplayData.ColumnField2, DisplayData.ColumnWidth2));
			Assert.Equal("Model", model.HeaderText);
			Assert.Equal(100, model.Width);

			// A field the second layout lacks returns false and keeps its header and width. A
			// column already renamed to its caption does not match again either.
			DataGridViewColumn sqlRoute = new DataGridViewTextBoxColumn { HeaderText = "ROUTE_NAME", Width = 77 };
			Assert.False(DisplayData.GetHeaderName(sqlRoute, DisplayData.ColumnHeader2, DisplayData.ColumnField2, DisplayData.ColumnWidth2));
			Assert.Equal("ROUTE_NAME", sqlRoute.HeaderText);
			Assert.Equal(77, sqlRoute.Width);
			Assert.False(DisplayData.GetHeaderName(route, DisplayData.ColumnHeader, DisplayData.ColumnField, DisplayData.ColumnWidth));
		}

		[Fact]
		public void GetFieldNameMapsACaptionToItsFieldAndAnUnknownOneToTheFirst()
		{
			// The reverse lookup gives the field for a caption, and an unknown or empty caption
			// falls back to WORKORDER, the first field of both layouts.
			Assert.Equal("ROUTE_NAME", DisplayData.GetFieldName("Route Name", DisplayData.ColumnHeader, DisplayData.ColumnField));
			Assert.Equal("REMARK", DisplayData.GetFieldName("Remark", DisplayData.ColumnHeader2, DisplayData.ColumnField2));
			Assert.Equal("WORKORDER", DisplayData.GetFieldName("Route Name", DisplayData.ColumnHeader2, DisplayData.ColumnField2));
			Assert.Equal("WORKORDER", DisplayData.GetFieldName("", DisplayData.ColumnHeader, DisplayData.ColumnField));
		}
	}
}
