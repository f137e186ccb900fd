using System;
using System.Windows.Forms;
using MKT;

namespace mPMGWOmaintain
{
	/// <summary>
	/// Lists the BOM of the order param[0]: each item's part number, its two descriptions and its
	/// quantity. An order with no BOM, or not saved yet, lists nothing. It is fQry's list with
	/// only a Close button.
	/// </summary>
	public class fBOM : fQry
	{
		public fBOM(ref MKT.APClient.SocketClient Socket, ref MKT.MKTUser Userdata, string[] param)
			: base(ref Socket, ref Userdata, fBOM.CommandText(), param[0])
		{
			this.btnOK.Visible = false;
			this.btnClose.Text = "Close";
			base.Name = "fBOM";
			this.Text = "BOM";
		}

		private static string CommandText()
		{
			string cmdstr = "Select b.part_number \"Item\", b.part_desc1 \"Specification\", b.part_desc2 \"Description\", a.qty \"QTY.\" from mes.rt_workorder_bom a, entiredba.bs_partnumber b where a.workorder = :CODE and a.item_partid = b.partid order by b.part_number ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				cmdstr = cmdstr.Replace(':', '@');
			}
			return cmdstr;
		}
	}
}
