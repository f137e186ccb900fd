/*
 * Adds or edits one work order row in mes.rt_workorder, sending every query through the MKT socket
 * client. The constructor fills the line, route, rule and type lists. In edit mode the Shown
 * handler then loads the order and selects the matching list entries. Tag properties on the text
 * boxes, combos and list view hold the database ids that the save writes, while their text is what
 * the user sees. Choosing a rule repaints fields, and a LightGoldenrodYellow background is what
 * chkData reads as "required". Save validates, then sends the insert or update and a copy into the
 * log table in one datagram.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MKT;

namespace mPMGWOmaintain
{
	public class fModify : Form
	{
		/// <summary>
		/// Connection that each query in this form is sent through; it is also passed by ref to the
		/// fQry and fBOM dialogs.
		/// </summary>
		private MKT.APClient.SocketClient Socket;

		/// <summary>
		/// Parameter collection shared by every query method; each one replaces it before building
		/// its command, so it only holds the most recent command.
		/// </summary>
		private MKT.BaseObject.ParameterCollection p;

		/// <summary>
		/// Key of the order being edited, taken from param[0]; GetWOData reads it. In Append mode
		/// it is never set.
		/// </summary>
		public string wo;

		/// <summary>
		/// "Append" selects the insert path in the constructor, Shown and Save handlers; any other
		/// value means edit.
		/// </summary>
		private string ActionType;

		/// <summary>
		/// Negated cursor position inside the clicked control, captured on mouse down; MouseMove
		/// adds it to the screen cursor position to place the borderless form.
		/// </summary>
		private Point mouse_offset;

		/// <summary>
		/// Supplies SiteID for the site-filtered queries and the insert, and UserID for the modify
		/// columns.
		/// </summary>
		private MKT.MKTUser Userdata;

		private Button btnClose;

		private Button btnSave;

		private Label label1;

		private Label label3;

		/// <summary>
		/// Its text is the order key in both the insert and the update WHERE clause; it is disabled
		/// in edit mode.
		/// </summary>
		private TextBox txtWO;

		/// <summary>
		/// Tag holds the partid that is saved; ChkPN resolves it from the text on every save.
		/// </summary>
		private TextBox txtPN;

		private TextBox txtVersion;

		private Label label2;

		private TextBox txtModel;

		private Label label4;

		private Label label5;

		private Label label6;

		private TextBox txtSOP;

		private Label label7;

		/// <summary>
		/// Burn-in time; parsed and range-checked only when the rule paints it yellow, otherwise
		/// sent as typed.
		/// </summary>
		private TextBox txtBI;

		private Label label8;

		/// <summary>
		/// Yellow from the layout code and never reset by GetRuleField, so chkData checks the
		/// quantity under every rule.
		/// </summary>
		private TextBox txtQty;

		private Label label9;

		private Label label10;

		private Label label11;

		private Label label12;

		private Label label13;

		private Label label14;

		private Label label15;

		private Label label16;

		private Label label17;

		private Label label18;

		private Label label19;

		private Label label20;

		private Label label21;

		/// <summary>
		/// Holds at most one pack spec row; its Tag is the packspecid that is saved.
		/// </summary>
		private ListView lvSpec;

		private ColumnHeader columnHeader4;

		private ColumnHeader columnHeader1;

		private ColumnHeader columnHeader2;

		private ColumnHeader columnHeader3;

		private TextBox txtEC;

		private TextBox txtRootWO;

		/// <summary>
		/// Text is in "code name" form and Tag is the customerid that is saved.
		/// </summary>
		private TextBox txtCustomer;

		private TextBox txtPO;

		private TextBox txtSO;

		private Label label22;

		private TextBox txtRemark;

		private DateTimePicker dtStart;

		private DateTimePicker dtEnd;

		/// <summary>
		/// Tag is the producegroupid for the selected line, set by cmbLine_SelectedIndexChanged or
		/// GetWOData.
		/// </summary>
		private ComboBox cmbLine;

		/// <summary>
		/// Selecting a route rebuilds both process lists through ChkRouteProcess; Tag holds the
		/// routeid.
		/// </summary>
		private ComboBox cmbRoute;

		/// <summary>
		/// Items may carry a leading "*" for necessary steps; GetProcessid strips it when resolving
		/// the id at save time.
		/// </summary>
		private ComboBox cmbInputProcess;

		private ComboBox cmbOutputProcess;

		/// <summary>
		/// Selecting a rule drives GetRuleField and GetDefault; the list holds rule names from the
		/// module config.
		/// </summary>
		private ComboBox cmbWORule;

		private ComboBox cmbWOType;

		private Button btnQrySepc;

		private Button btnQryCustomer;

		private Button btnQryPN;

		private Button btnBOM;

		private Panel panel5;

		private Panel panel1;

		private Panel panel2;

		private Label labName;

		private Panel panel4;

		private Panel panel3;

		/// <summary>
		/// InitializeComponent creates no container, so this stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fModify(ref MKT.APClient.SocketClient Socket, ref MKT.MKTUser Userdata, string ActionType, string[] param)
		{
			this.InitializeComponent();
			// The panels cover the whole form surface, so they need the same mouse handlers as the
			// form for the borderless window to be dragged.
			this.panel5.MouseDown += new MouseEventHandler(this.fModify_MouseDown);
			this.panel5.MouseMove += new MouseEventHandler(this.fModify_MouseMove);
			this.panel1.MouseDown += new MouseEventHandler(this.fModify_MouseDown);
			this.panel1.MouseMove += new MouseEventHandler(this.fModify_MouseMove);
			this.Socket = Socket;
			this.ActionType = ActionType;
			this.Userdata = Userdata;
			// The customer id starts as "0" so the insert always has a CUSTOMERID value even when
			// no customer is picked. lvSpec.Tag gets the same default in InitializeComponent. The
			// part id starts as "0" too, until ChkPN or GetWOData sets it.
			this.txtCustomer.Tag = "0";
			this.txtPN.Tag = "0";
			// The lists must be filled before GetWOData runs, because it selects entries by
			// matching their text. The bool result is ignored; a failed query leaves that list and
			// the ones after it empty.
			this.GetData();
			if (ActionType == "Append")
			{
				// In Append mode the key box stays editable and no order is loaded.
				this.Text = "Append New Work Order";
				return;
			}
			this.Text = "Work Order Information Modify";
			// Edit mode needs at least one element in param; an empty or null array throws here.
			this.wo = param[0].ToString();
			// The update finds the row by txtWO.Text, so the key must not change while editing.
			this.txtWO.Enabled = false;
		}

		/// <summary>
		/// Pre-fills the burn-in time from the most recent non-"Initial" order of the same part.
		/// This only happens when the current rule makes the field required and it still reads "0".
		/// It reads the part id in txtPN.Tag, "0" until a part is checked, which finds no order.
		/// </summary>
		private void GetDefault()
		{
			if (this.txtBI.BackColor == Color.LightGoldenrodYellow && this.txtBI.Text == "0")
			{
				MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
				this.p = new MKT.BaseObject.ParameterCollection();
				this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
				this.p.CommandText = "Select burn_in_time  from mes.rt_workorder where partid = :ID and modify_datetime = ( Select max(modify_datetime)  From mes.rt_workorder where partid = :ID and workorder_status <> 'Initial' ) ";
				// Queries are written with ':' parameters; for SQL Server or Access every ':' is
				// rewritten to '@'. This is safe only while the SQL text contains no other colon.
				if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
				{
					this.p.CommandText = this.p.CommandText.Replace(':', '@');
				}
				this.p.Add<string>("ID", MKT.BaseObject.TDirection.Input, this.txtPN.Tag.ToString());
				datagram.CreateCommand(this.p);
				datagram = Socket.SendDatagram(datagram);
				if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
				{
					MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
					return;
				}
				// With no earlier order for the part, the "0" stays. If several rows share the
				// latest modify time, only the first is used.
				if ((datagram[0].Value as DataTable).Rows.Count > 0)
				{
					this.txtBI.Text = (datagram[0].Value as DataTable).Rows[0]["burn_in_time"].ToString();
				}
			}
		}

		/// <summary>
		/// Fills four lists in turn: the current site's valid lines, all valid routes, the distinct
		/// rule names configured for module "PMG" as "WO Rule", and the work order types already
		/// used in mes.rt_workorder. It returns false at the first failing query, after showing its
		/// message; lists not yet reached keep their old items.
		/// </summary>
		private bool GetData()
		{
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Select producegroupid, producegroup, producegroup_desc  From entiredba.bs_producegroup where siteid = :ID and data_valid = 'Y' Order by producegroup ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("ID", MKT.BaseObject.TDirection.Input, this.Userdata.SiteID);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			// Cleared before refilling so a second call would not duplicate entries.
			this.cmbLine.Items.Clear();
			for (int i = 0; i < (datagram[0].Value as DataTable).Rows.Count; i++)
			{
				this.cmbLine.Items.Add((datagram[0].Value as DataTable).Rows[i]["producegroup"].ToString());
			}
			datagram = new MKT.BaseObject.Datagram();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			// This query has no parameter, so there is no ':' to rewrite.
			this.p.CommandText = "Select Route_name  From entiredba.bs_route where data_valid = 'Y' Order by Route_name ";
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			this.cmbRoute.Items.Clear();
			for (int i = 0; i < (datagram[0].Value as DataTable).Rows.Count; i++)
			{
				// DataRow lookup by name falls back to a case-insensitive match, so "route_name"
				// finds the Route_name column.
				this.cmbRoute.Items.Add((datagram[0].Value as DataTable).Rows[i]["route_name"].ToString());
			}
			datagram = new MKT.BaseObject.Datagram();
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			// The group by lists each rule name once however many config rows share it.
			this.p.CommandText = "Select param_name  From entiredba.bs_module_cfg where module_name = :MNAME and param_type = :PTYPE group by param_name order by param_name ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("MNAME", MKT.BaseObject.TDirection.Input, "PMG");
			this.p.Add<string>("PTYPE", MKT.BaseObject.TDirection.Input, "WO Rule");
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			this.cmbWORule.Items.Clear();
			for (int i = 0; i < (datagram[0].Value as DataTable).Rows.Count; i++)
			{
				this.cmbWORule.Items.Add((datagram[0].Value as DataTable).Rows[i]["param_name"].ToString());
			}
			datagram = new MKT.BaseObject.Datagram();
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			// Types come only from existing orders, so on an empty table this list is empty. The
			// combo still accepts typed text, and its Text is what the save writes.
			this.p.CommandText = "Select workorder_type  From mes.rt_workorder group by workorder_type order by workorder_type ";
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			this.cmbWOType.Items.Clear();
			for (int i = 0; i < (datagram[0].Value as DataTable).Rows.Count; i++)
			{
				this.cmbWOType.Items.Add((datagram[0].Value as DataTable).Rows[i]["workorder_type"].ToString());
			}
			return true;
		}

		/// <summary>
		/// Loads the order for the user's site and wo into the controls, returning false with a
		/// message on a query error or no row. The order of assignments matters because selecting
		/// in some combos fires handlers that change other controls. Setting the rule runs
		/// GetRuleField and GetDefault. Setting the line replaces its Tag, so the stored id is
		/// written right after. Setting the route rebuilds the process lists before the stored
		/// processes are searched in them.
		/// </summary>
		private bool GetWOData()
		{
			string cmdstr;
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				// The SQL Server branch outer-joins every table. The Oracle branch uses the (+)
				// form for all but the part, so there an order whose part row is gone yields no
				// row and is reported as an error. Missing plan dates fall back to today.
				cmdstr = "Select a.*, b.part_number, c.route_name, d.producegroup, e.process_name input_process, f.process_name output_process,( g.customer_code + ' ' + g.customer_name) customer, convert( nvarchar(10), isnull(a.plan_input_date,getdate() ), 112 ) planinput,convert( nvarchar(10), isnull(a.plan_output_date,getdate()), 112) planoutput, h.pack_spec, h.innerbox_capa, h.carton_capa, h.pallet_capa from mes.rt_workorder a left join entiredba.bs_partnumber b on a.partid = b.partid left join entiredba.bs_route c on a.routeid = c.routeid left join entiredba.bs_producegroup d on a.input_producegroupid = d.producegroupid left join entiredba.bs_process e on a.input_processid = e.processid left join entiredba.bs_process f on a.output_processid = f.processid left join entiredba.bs_customer g on a.customerid = g.customerid left join entiredba.bs_packspec h on a.packspecid = h.packspecid where a.siteid = @SITEID and a.workorder = @WO ";
			}
			else
			{
				cmdstr = "Select a.*, b.part_number, c.route_name, d.producegroup, e.process_name input_process, f.process_name output_process,(g.customer_code || ' ' || g.customer_name) customer, to_char(nvl(a.plan_input_date,sysdate),'YYYYMMDD') planinput,to_char(nvl(a.plan_output_date,sysdate),'YYYYMMDD') planoutput, h.pack_spec, h.innerbox_capa, h.carton_capa, h.pallet_capa from mes.rt_workorder a, entiredba.bs_partnumber b, entiredba.bs_route c, entiredba.bs_producegroup d, entiredba.bs_process e, entiredba.bs_process f, entiredba.bs_customer g, entiredba.bs_packspec h where a.siteid = :SITEID and a.workorder = :WO and a.partid = b.partid and a.routeid = c.routeid(+) and a.input_producegroupid = d.producegroupid(+) and a.input_processid = e.processid(+) and a.output_processid = f.processid(+) and a.customerid = g.customerid(+) and a.packspecid = h.packspecid(+) ";
			}
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = cmdstr;
			this.p.Add<string>("SITEID", MKT.BaseObject.TDirection.Input, this.Userdata.SiteID);
			this.p.Add<string>("WO", MKT.BaseObject.TDirection.Input, this.wo);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			if ((datagram[0].Value as DataTable).Rows.Count <= 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Work Order Error !!", DisplayData.ModuleID));
				return false;
			}
			// Every value below comes from the single first row.
			this.txtWO.Text = (datagram[0].Value as DataTable).Rows[0]["workorder"].ToString();
			this.txtPN.Text = (datagram[0].Value as DataTable).Rows[0]["part_number"].ToString();
			// Set before the rule is selected so the GetDefault triggered by that selection looks
			// up the right part.
			this.txtPN.Tag = (datagram[0].Value as DataTable).Rows[0]["partid"].ToString();
			this.txtVersion.Text = (datagram[0].Value as DataTable).Rows[0]["version"].ToString();
			this.txtModel.Text = (datagram[0].Value as DataTable).Rows[0]["model_name"].ToString();
			this.cmbWOType.Text = (datagram[0].Value as DataTable).Rows[0]["workorder_type"].ToString();
			this.txtSOP.Text = (datagram[0].Value as DataTable).Rows[0]["SOP"].ToString();
			// IndexOf gives -1 when the stored rule is no longer configured, leaving no rule
			// selected; the yellow rule combo then blocks the save until one is picked.
			this.cmbWORule.SelectedIndex = this.cmbWORule.Items.IndexOf((datagram[0].Value as DataTable).Rows[0]["workorder_rule"].ToString());
			this.txtBI.Text = (datagram[0].Value as DataTable).Rows[0]["burn_in_time"].ToString();
			this.txtQty.Text = (datagram[0].Value as DataTable).Rows[0]["target_qty"].ToString();
			// planinput comes back as an eight-digit year-month-day string, so characters 0-3 are
			// the year, 4-5 the month and 6-7 the day; the time is zeroed.
			this.dtStart.Value = new DateTime(int.Parse((datagram[0].Value as DataTable).Rows[0]["planinput"].ToString().Substring(0, 4)), int.Parse((datagram[0].Value as DataTable).Rows[0]["planinput"].ToString().Substring(4, 2)), int.Parse((datagram[0].Value as DataTable).Rows[0]["planinput"].ToString().Substring(6, 2)), 0, 0, 0);
			this.dtEnd.Value = new DateTime(int.Parse((datagram[0].Value as DataTable).Rows[0]["planoutput"].ToString().Substring(0, 4)), int.Parse((datagram[0].Value as DataTable).Rows[0]["planoutput"].ToString().Substring(4, 2)), int.Parse((datagram[0].Value as DataTable).Rows[0]["planoutput"].ToString().Substring(6, 2)), 0, 0, 0);
			// Fires cmbLine_SelectedIndexChanged, which sets Tag from the line name; the next line
			// replaces it with the stored id.
			this.cmbLine.SelectedIndex = this.cmbLine.Items.IndexOf((datagram[0].Value as DataTable).Rows[0]["producegroup"].ToString());
			this.cmbLine.Tag = (datagram[0].Value as DataTable).Rows[0]["input_producegroupid"].ToString();
			// When the index changes, ChkRouteProcess fills both process lists and picks default
			// steps, so the lookups below have items to search. If the stored route is not listed,
			// the index stays -1 and the process lists stay empty.
			this.cmbRoute.SelectedIndex = this.cmbRoute.Items.IndexOf((datagram[0].Value as DataTable).Rows[0]["route_name"].ToString());
			this.cmbRoute.Tag = (datagram[0].Value as DataTable).Rows[0]["routeid"].ToString();
			this.cmbInputProcess.SelectedIndex = this.cmbInputProcess.Items.IndexOf((datagram[0].Value as DataTable).Rows[0]["input_process"].ToString());
			if (this.cmbInputProcess.SelectedIndex < 0)
			{
				// Necessary steps are listed with a "*" prefix, so the stored name is tried again
				// with it.
				this.cmbInputProcess.SelectedIndex = this.cmbInputProcess.Items.IndexOf("*" + (datagram[0].Value as DataTable).Rows[0]["input_process"].ToString());
			}
			this.cmbInputProcess.Tag = (datagram[0].Value as DataTable).Rows[0]["input_processid"].ToString();
			// If neither form is found, SelectedIndex becomes -1 and clears the default that
			// ChkRouteProcess chose.
			this.cmbOutputProcess.SelectedIndex = this.cmbOutputProcess.Items.IndexOf((datagram[0].Value as DataTable).Rows[0]["output_process"].ToString());
			if (this.cmbOutputProcess.SelectedIndex < 0)
			{
				this.cmbOutputProcess.SelectedIndex = this.cmbOutputProcess.Items.IndexOf("*" + (datagram[0].Value as DataTable).Rows[0]["output_process"].ToString());
			}
			this.cmbOutputProcess.Tag = (datagram[0].Value as DataTable).Rows[0]["output_processid"].ToString();
			this.txtEC.Text = (datagram[0].Value as DataTable).Rows[0]["ecno"].ToString();
			this.txtRootWO.Text = (datagram[0].Value as DataTable).Rows[0]["parent_workorder"].ToString();
			this.lvSpec.Items.Clear();
			ListViewItem listViewItem = new ListViewItem();
			listViewItem.Text = (datagram[0].Value as DataTable).Rows[0]["pack_spec"].ToString();
			listViewItem.SubItems.Add((datagram[0].Value as DataTable).Rows[0]["innerbox_capa"].ToString());
			listViewItem.SubItems.Add((datagram[0].Value as DataTable).Rows[0]["carton_capa"].ToString());
			listViewItem.SubItems.Add((datagram[0].Value as DataTable).Rows[0]["pallet_capa"].ToString());
			// An order without a pack spec gets no row, so a rule that requires one still refuses it.
			if (listViewItem.Text != "")
			{
				this.lvSpec.Items.Add(listViewItem);
			}
			// Kept even when the list stays empty, so the stored id is saved back unchanged.
			this.lvSpec.Tag = (datagram[0].Value as DataTable).Rows[0]["packspecid"].ToString();
			this.txtCustomer.Text = (datagram[0].Value as DataTable).Rows[0]["customer"].ToString();
			this.txtCustomer.Tag = (datagram[0].Value as DataTable).Rows[0]["customerid"].ToString();
			this.txtPO.Text = (datagram[0].Value as DataTable).Rows[0]["purchasorder"].ToString();
			this.txtSO.Text = (datagram[0].Value as DataTable).Rows[0]["salesorder"].ToString();
			this.txtRemark.Text = (datagram[0].Value as DataTable).Rows[0]["remark"].ToString();
			// Runs again now that txtBI holds the stored value; it only replaces it when the value
			// is "0" and the rule marks the field required.
			this.GetDefault();
			// If the stored input process did not match, ChkRouteProcess rebuilds the lists and
			// selects default steps instead. It returns at once when no route is selected.
			if (this.cmbInputProcess.SelectedIndex < 0)
			{
				this.ChkRouteProcess();
			}
			return true;
		}

		/// <summary>
		/// Paints the ten rule-dependent fields white, then paints yellow each one whose label
		/// appears as a param_value under subitem "Necessary" for the rule in cmbWORule. The color
		/// is the only record of which fields are required; chkData and GetDefault compare
		/// BackColor. Fields not listed here keep their layout colors. On a failed query all ten
		/// stay white, so none of them is required.
		/// </summary>
		private bool GetRuleField()
		{
			this.txtVersion.BackColor = Color.White;
			this.txtSOP.BackColor = Color.White;
			this.txtBI.BackColor = Color.White;
			this.txtEC.BackColor = Color.White;
			this.txtRootWO.BackColor = Color.White;
			this.lvSpec.BackColor = Color.White;
			this.txtCustomer.BackColor = Color.White;
			this.txtPO.BackColor = Color.White;
			this.txtSO.BackColor = Color.White;
			this.txtRemark.BackColor = Color.White;
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Select param_value  From entiredba.bs_module_cfg where module_name = :MNAME and param_type = :PTYPE and param_name = :RNAME and param_subitem = :SUBITEM ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("MNAME", MKT.BaseObject.TDirection.Input, "PMG");
			this.p.Add<string>("PTYPE", MKT.BaseObject.TDirection.Input, "WO Rule");
			this.p.Add<string>("RNAME", MKT.BaseObject.TDirection.Input, this.cmbWORule.Text);
			this.p.Add<string>("SUBITEM", MKT.BaseObject.TDirection.Input, "Necessary");
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			for (int i = 0; i < (datagram[0].Value as DataTable).Rows.Count; i++)
			{
				// Matches are exact and case-sensitive, including punctuation such as "EC NO." and
				// "P/O".
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "Version")
				{
					this.txtVersion.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "SOP")
				{
					this.txtSOP.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "Burn In Time")
				{
					this.txtBI.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "EC NO.")
				{
					this.txtEC.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "Parent Work order")
				{
					this.txtRootWO.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "Package Specification")
				{
					this.lvSpec.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "Customer")
				{
					this.txtCustomer.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "P/O")
				{
					this.txtPO.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "S/O")
				{
					this.txtSO.BackColor = Color.LightGoldenrodYellow;
				}
				if ((datagram[0].Value as DataTable).Rows[i]["param_value"].ToString() == "Remark")
				{
					this.txtRemark.BackColor = Color.LightGoldenrodYellow;
				}
			}
			return true;
		}

		/// <summary>
		/// Resolves a process display name to its processid, dropping a leading "*" marker. It
		/// returns "0" when no process has the name or the query fails; with duplicate names the
		/// first row wins. Substring(0, 1) needs a non-empty name, and chkData only calls this with
		/// a selected item.
		/// </summary>
		private string GetProcessid(string processname)
		{
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Select processid  From entiredba.bs_process where process_name = :PNAME ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			if (processname.Substring(0, 1) == "*")
			{
				processname = processname.Substring(1);
			}
			this.p.Add<string>("PNAME", MKT.BaseObject.TDirection.Input, processname);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return "0";
			}
			if ((datagram[0].Value as DataTable).Rows.Count > 0)
			{
				return (datagram[0].Value as DataTable).Rows[0]["processid"].ToString();
			}
			return "0";
		}

		/// <summary>
		/// Rebuilds the input and output process lists from the route's steps with normal_step '0',
		/// in stepno order, prefixing "*" when necessary_step is not '0'. It resets the route and
		/// process ids to "0" first, so an unknown route leaves them at "0". The default input is
		/// the first unmarked step and the default output the last. For steps A, *B, C, *D the
		/// items are "A", "*B", "C", "*D"; input selects index 0 ("A") and output index 2 ("C").
		/// When every step is marked, neither is selected.
		/// </summary>
		private void ChkRouteProcess()
		{
			// With no route selected the lists and ids are left as they are.
			if (this.cmbRoute.SelectedIndex < 0)
			{
				return;
			}
			this.cmbRoute.Tag = "0";
			this.cmbInputProcess.Tag = "0";
			this.cmbOutputProcess.Tag = "0";
			this.cmbInputProcess.Items.Clear();
			this.cmbOutputProcess.Items.Clear();
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = "Select a.routeid, c.process_name, b.stepno, necessary_step = CASE b.necessary_step WHEN '0' THEN '' ELSE '*' END  From entiredba.bs_route a, entiredba.bs_routedtl b, entiredba.bs_process c where a.data_valid = 'Y' and a.route_name = @RNAME and a.routeid = b.routeid and b.processid = c.processid and b.normal_step = '0' order by stepno ";
			}
			else
			{
				this.p.CommandText = "Select a.routeid, c.process_name, b.stepno, decode(b.necessary_step,'0','','*') necessary_step  From entiredba.bs_route a, entiredba.bs_routedtl b, entiredba.bs_process c where a.data_valid = 'Y' and a.route_name = :RNAME and a.routeid = b.routeid and b.processid = c.processid and b.normal_step = '0' order by stepno ";
			}
			this.p.Add<string>("RNAME", MKT.BaseObject.TDirection.Input, this.cmbRoute.Text);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return;
			}
			if ((datagram[0].Value as DataTable).Rows.Count > 0)
			{
				// The routeid is read from the first row.
				this.cmbRoute.Tag = (datagram[0].Value as DataTable).Rows[0]["routeid"].ToString();
				for (int i = 0; i < (datagram[0].Value as DataTable).Rows.Count; i++)
				{
					this.cmbInputProcess.Items.Add((datagram[0].Value as DataTable).Rows[i]["necessary_step"].ToString() + (datagram[0].Value as DataTable).Rows[i]["process_name"].ToString());
					this.cmbOutputProcess.Items.Add((datagram[0].Value as DataTable).Rows[i]["necessary_step"].ToString() + (datagram[0].Value as DataTable).Rows[i]["process_name"].ToString());
				}
				for (int i = 0; i < this.cmbInputProcess.Items.Count; i++)
				{
					if (this.cmbInputProcess.Items[i].ToString().Substring(0, 1) != "*")
					{
						this.cmbInputProcess.SelectedIndex = i;
						break;
					}
				}
				for (int i = this.cmbOutputProcess.Items.Count - 1; i >= 0; i--)
				{
					if (this.cmbOutputProcess.Items[i].ToString().Substring(0, 1) != "*")
					{
						this.cmbOutputProcess.SelectedIndex = i;
						// Return instead of break, since this is the last step of the method.
						return;
					}
				}
			}
		}

		/// <summary>
		/// Resolves the typed part number to a partid in txtPN.Tag, or shows an error and returns
		/// false. The search dialog only sets the text, so this check is what keeps the saved id in
		/// step with the text. chkData calls it on every save.
		/// </summary>
		private bool ChkPN()
		{
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Select partid  From entiredba.bs_partnumber where part_number = :PN ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("PN", MKT.BaseObject.TDirection.Input, this.txtPN.Text);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			if ((datagram[0].Value as DataTable).Rows.Count > 0)
			{
				this.txtPN.Tag = (datagram[0].Value as DataTable).Rows[0]["partid"].ToString();
				return true;
			}
			MessageBox.Show(DisplayData.Language.Transmit("Part Number Error !!", DisplayData.ModuleID));
			return false;
		}

		/// <summary>
		/// Checks only that an order with that key exists, in any site and with any status.
		/// </summary>
		private bool ChkRootWO()
		{
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Select workorder  From mes.rt_workorder where workorder = :WO ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("WO", MKT.BaseObject.TDirection.Input, this.txtRootWO.Text);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			if ((datagram[0].Value as DataTable).Rows.Count <= 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Parent Work Order Error !!", DisplayData.ModuleID));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks the customer text as the combined "code name" form, which is how
		/// btnQryCustomer_Click fills the box. Text typed in any other form fails here. The
		/// customer found gives the id for the save.
		/// </summary>
		private bool ChkCustomer()
		{
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = "Select customer_code , Customer_name from entiredba.bs_customer where (customer_code + ' ' + customer_name) = @CODE ";
			}
			else
			{
				this.p.CommandText = "Select customer_code , Customer_name from entiredba.bs_customer where (customer_code || ' ' || customer_name) = :CODE ";
			}
			this.p.Add<string>("CODE", MKT.BaseObject.TDirection.Input, this.txtCustomer.Text);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			if ((datagram[0].Value as DataTable).Rows.Count <= 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Customer Error !!", DisplayData.ModuleID));
				return false;
			}
			// The checked customer's id is the one the save writes, as ChkPN does for the part.
			string code = (datagram[0].Value as DataTable).Rows[0]["customer_code"].ToString();
			// The datagram returned by the first send is cleared and reused for the second lookup.
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Select customerid  From entiredba.bs_customer where customer_code = :CODE ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("CODE", MKT.BaseObject.TDirection.Input, code);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			this.txtCustomer.Tag = (datagram[0].Value as DataTable).Rows[0]["customerid"].ToString();
			return true;
		}

		/// <summary>
		/// Checks fields in form order and stops at the first failure, showing a message and
		/// focusing the field where there is one. Yellow fields must be filled, while line, route
		/// and both processes are required under any rule. It also sets ids that the save reads:
		/// the part and process ids every time, and the customer id only when the customer is
		/// required. AppendData and ModifyData therefore call it before building their parameters.
		/// </summary>
		private bool chkData()
		{
			if (string.IsNullOrEmpty(this.txtWO.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("Work Order Cann''t Empty !!", DisplayData.ModuleID));
				this.txtWO.SelectAll();
				this.txtWO.Focus();
				return false;
			}
			if (string.IsNullOrEmpty(this.txtPN.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("Part Number Cann''t Empty !!", DisplayData.ModuleID));
				this.txtPN.SelectAll();
				this.txtPN.Focus();
				return false;
			}
			if (!this.ChkPN())
			{
				this.txtPN.SelectAll();
				this.txtPN.Focus();
				return false;
			}
			if (this.txtVersion.BackColor == Color.LightGoldenrodYellow && string.IsNullOrEmpty(this.txtVersion.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("Version Cann''t Empty !!", DisplayData.ModuleID));
				this.txtVersion.SelectAll();
				this.txtVersion.Focus();
				return false;
			}
			if (this.txtModel.BackColor == Color.LightGoldenrodYellow && string.IsNullOrEmpty(this.txtModel.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("Model Cann''t Empty !!", DisplayData.ModuleID));
				this.txtModel.SelectAll();
				this.txtModel.Focus();
				return false;
			}
			if (this.cmbWOType.BackColor == Color.LightGoldenrodYellow && string.IsNullOrEmpty(this.cmbWOType.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("W/O Type Cann''t Empty !!", DisplayData.ModuleID));
				return false;
			}
			if (this.cmbWORule.BackColor == Color.LightGoldenrodYellow && this.cmbWORule.SelectedIndex < 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("W/O Rule Cann''t Empty !!", DisplayData.ModuleID));
				return false;
			}
			if (this.txtSOP.BackColor == Color.LightGoldenrodYellow && string.IsNullOrEmpty(this.txtSOP.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("SOP Cann''t Empty !!", DisplayData.ModuleID));
				this.txtSOP.SelectAll();
				this.txtSOP.Focus();
				return false;
			}
			// TryParse rejects empty text and decimals such as "1.5". "-3" parses but fails the
			// range check, while "0" passes.
			int burnInTime = -1;
			if (this.txtBI.BackColor == Color.LightGoldenrodYellow)
			{
				if (!int.TryParse(this.txtBI.Text, out burnInTime))
				{
					MessageBox.Show(DisplayData.Language.Transmit("Burn In Time Error !!", DisplayData.ModuleID));
					this.txtBI.SelectAll();
					this.txtBI.Focus();
					return false;
				}
				if (burnInTime < 0)
				{
					MessageBox.Show(DisplayData.Language.Transmit("Burn In Time Error !!", DisplayData.ModuleID));
					this.txtBI.SelectAll();
					this.txtBI.Focus();
					return false;
				}
			}
			int targetQty = -1;
			if (this.txtQty.BackColor == Color.LightGoldenrodYellow)
			{
				if (!int.TryParse(this.txtQty.Text, out targetQty))
				{
					MessageBox.Show(DisplayData.Language.Transmit("Target Quantity Error !!", DisplayData.ModuleID));
					this.txtQty.SelectAll();
					this.txtQty.Focus();
					return false;
				}
				if (targetQty < 0)
				{
					MessageBox.Show(DisplayData.Language.Transmit("Target Quantity Error !!", DisplayData.ModuleID));
					this.txtQty.SelectAll();
					this.txtQty.Focus();
					return false;
				}
			}
			// These four selections are required regardless of rule or color.
			if (this.cmbLine.SelectedIndex < 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Prod. Line Cann''t Empty !!", DisplayData.ModuleID));
				return false;
			}
			if (this.cmbRoute.SelectedIndex < 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Route Name Cann''t Empty !!", DisplayData.ModuleID));
				return false;
			}
			if (this.cmbInputProcess.SelectedIndex < 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Input Process Cann''t Empty !!", DisplayData.ModuleID));
				return false;
			}
			// The saved process id always comes from the selected name here, replacing the Tag
			// from ChkRouteProcess or GetWOData; an unknown name gives "0".
			this.cmbInputProcess.Tag = this.GetProcessid(this.cmbInputProcess.Text);
			if (this.cmbOutputProcess.SelectedIndex < 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Output Process Cann''t Empty !!", DisplayData.ModuleID));
				return false;
			}
			this.cmbOutputProcess.Tag = this.GetProcessid(this.cmbOutputProcess.Text);
			if (this.txtEC.BackColor == Color.LightGoldenrodYellow && string.IsNullOrEmpty(this.txtEC.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("EC NO. Cann''t Empty !!", DisplayData.ModuleID));
				this.txtEC.SelectAll();
				this.txtEC.Focus();
				return false;
			}
			if (this.txtRootWO.BackColor == Color.LightGoldenrodYellow)
			{
				if (string.IsNullOrEmpty(this.txtRootWO.Text))
				{
					MessageBox.Show(DisplayData.Language.Transmit("Parent Work Order Cann''t Empty !!", DisplayData.ModuleID));
					this.txtRootWO.SelectAll();
					this.txtRootWO.Focus();
					return false;
				}
				if (!this.ChkRootWO())
				{
					this.txtRootWO.SelectAll();
					this.txtRootWO.Focus();
					return false;
				}
			}
			// Having a pack spec means a row is in the list; its id is lvSpec.Tag.
			if (this.lvSpec.BackColor == Color.LightGoldenrodYellow && this.lvSpec.Items.Count <= 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Pack Specification Cann''t Empty !!", DisplayData.ModuleID));
				return false;
			}
			// When the customer is not required, the Tag keeps the last picked or loaded id (or
			// "0") and typed text is not checked.
			if (this.txtCustomer.BackColor == Color.LightGoldenrodYellow)
			{
				if (string.IsNullOrEmpty(this.txtCustomer.Text))
				{
					MessageBox.Show(DisplayData.Language.Transmit("Customer Cann''t Empty !!", DisplayData.ModuleID));
					this.txtCustomer.SelectAll();
					this.txtCustomer.Focus();
					return false;
				}
				if (!this.ChkCustomer())
				{
					this.txtCustomer.SelectAll();
					this.txtCustomer.Focus();
					return false;
				}
			}
			if (this.txtPO.BackColor == Color.LightGoldenrodYellow && string.IsNullOrEmpty(this.txtPO.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("P/O Cann''t Empty !!", DisplayData.ModuleID));
				this.txtPO.SelectAll();
				this.txtPO.Focus();
				return false;
			}
			if (this.txtSO.BackColor == Color.LightGoldenrodYellow && string.IsNullOrEmpty(this.txtSO.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("S/O Cann''t Empty !!", DisplayData.ModuleID));
				this.txtSO.SelectAll();
				this.txtSO.Focus();
				return false;
			}
			if (this.txtRemark.BackColor == Color.LightGoldenrodYellow && string.IsNullOrEmpty(this.txtRemark.Text))
			{
				MessageBox.Show(DisplayData.Language.Transmit("Remark Cann''t Empty !!", DisplayData.ModuleID));
				this.txtRemark.SelectAll();
				this.txtRemark.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates, rejects a key that already exists, then sends the insert and a copy into
		/// mes.rt_workorder_log in one datagram. Returns true only when that send reports no
		/// exception.
		/// </summary>
		private bool AppendData()
		{
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			if (!this.chkData())
			{
				return false;
			}
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			// The duplicate check counts the key across every site, since there is no site filter.
			this.p.CommandText = "Select count(workorder) CNT from mes.rt_workorder where workorder = :CODE ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("CODE", MKT.BaseObject.TDirection.Input, this.txtWO.Text);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			// count always returns one row, so Rows[0] exists; any value above zero stops the
			// insert.
			if (int.Parse((datagram[0].Value as DataTable).Rows[0]["CNT"].ToString()) > 0)
			{
				MessageBox.Show(DisplayData.Language.Transmit("Work Order Duplicate !!", DisplayData.ModuleID));
				return false;
			}
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				// New rows get fixed values: model id 0, 'N/A' in BIOS, status 'Initial', zero
				// input, output, shortage and scrap counts, and the server time as modify time.
				// Because the status is 'Initial', GetDefault skips the new order when it looks
				// for a burn-in time.
				this.p.CommandText = "Insert into mes.rt_workorder  (SITEID , WORKORDER, WORKORDER_TYPE, WORKORDER_RULE, PARTID, VERSION, MODELID, MODEL_NAME, SOP, BIOS, BURN_IN_TIME, ROUTEID, TARGET_QTY, PLAN_INPUT_DATE, PLAN_OUTPUT_DATE, WORKORDER_STATUS, INPUT_QTY, OUTPUT_QTY, SHORTAGE_QTY, SCRAP_QTY, INPUT_PRODUCEGROUPID, INPUT_PROCESSID, OUTPUT_PROCESSID, PACKSPECID, CUSTOMERID, PURCHASORDER, SALESORDER, ECNO, PARENT_WORKORDER, REMARK, MODIFY_USERID, MODIFY_DATETIME )  values  (@SITEID , @WORKORDER, @WORKORDER_TYPE, @WORKORDER_RULE, @PARTID, @VERSION, 0, @MODEL_NAME, @SOP, 'N/A', @BURN_IN_TIME, @ROUTEID, @TARGET_QTY, convert(datetime, @PLAN_INPUT_DATE, 112), convert(datetime, @PLAN_OUTPUT_DATE, 112), 'Initial', 0, 0, 0, 0, @INPUT_PRODUCEGROUPID, @INPUT_PROCESSID, @OUTPUT_PROCESSID, @PACKSPECID, @CUSTOMERID, @PURCHASORDER, @SALESORDER, @ECNO, @PARENT_WORKORDER, @REMARK, @USERID, getdate() ) ";
			}
			else
			{
				this.p.CommandText = "Insert into mes.rt_workorder  (SITEID , WORKORDER, WORKORDER_TYPE, WORKORDER_RULE, PARTID, VERSION, MODELID, MODEL_NAME, SOP, BIOS, BURN_IN_TIME, ROUTEID, TARGET_QTY, PLAN_INPUT_DATE, PLAN_OUTPUT_DATE, WORKORDER_STATUS, INPUT_QTY, OUTPUT_QTY, SHORTAGE_QTY, SCRAP_QTY, INPUT_PRODUCEGROUPID, INPUT_PROCESSID, OUTPUT_PROCESSID, PACKSPECID, CUSTOMERID, PURCHASORDER, SALESORDER, ECNO, PARENT_WORKORDER, REMARK, MODIFY_USERID, MODIFY_DATETIME )  values  (:SITEID , :WORKORDER, :WORKORDER_TYPE, :WORKORDER_RULE, :PARTID, :VERSION, 0, :MODEL_NAME, :SOP, 'N/A', :BURN_IN_TIME, :ROUTEID, :TARGET_QTY, to_date(:PLAN_INPUT_DATE,'YYYYMMDD'), to_date(:PLAN_OUTPUT_DATE,'YYYYMMDD'), 'Initial', 0, 0, 0, 0, :INPUT_PRODUCEGROUPID, :INPUT_PROCESSID, :OUTPUT_PROCESSID, :PACKSPECID, :CUSTOMERID, :PURCHASORDER, :SALESORDER, :ECNO, :PARENT_WORKORDER, :REMARK, :USERID, sysdate ) ";
			}
			this.p.Add<string>("SITEID", MKT.BaseObject.TDirection.Input, this.Userdata.SiteID);
			this.p.Add<string>("WORKORDER", MKT.BaseObject.TDirection.Input, this.txtWO.Text);
			this.p.Add<string>("WORKORDER_TYPE", MKT.BaseObject.TDirection.Input, this.cmbWOType.Text);
			this.p.Add<string>("WORKORDER_RULE", MKT.BaseObject.TDirection.Input, this.cmbWORule.Text);
			this.p.Add<string>("PARTID", MKT.BaseObject.TDirection.Input, this.txtPN.Tag.ToString());
			this.p.Add<string>("VERSION", MKT.BaseObject.TDirection.Input, this.txtVersion.Text);
			this.p.Add<string>("MODEL_NAME", MKT.BaseObject.TDirection.Input, this.txtModel.Text);
			this.p.Add<string>("SOP", MKT.BaseObject.TDirection.Input, this.txtSOP.Text);
			this.p.Add<string>("BURN_IN_TIME", MKT.BaseObject.TDirection.Input, this.txtBI.Text);
			this.p.Add<string>("ROUTEID", MKT.BaseObject.TDirection.Input, this.cmbRoute.Tag.ToString());
			this.p.Add<string>("TARGET_QTY", MKT.BaseObject.TDirection.Input, this.txtQty.Text);
			// Dates are sent as zero-padded year-month-day text to match convert style 112 and
			// to_date 'YYYYMMDD'; for example March becomes "03".
			this.p.Add<string>("PLAN_INPUT_DATE", MKT.BaseObject.TDirection.Input, this.dtStart.Value.Year.ToString("0000") + this.dtStart.Value.Month.ToString("00") + this.dtStart.Value.Day.ToString("00"));
			this.p.Add<string>("PLAN_OUTPUT_DATE", MKT.BaseObject.TDirection.Input, this.dtEnd.Value.Year.ToString("0000") + this.dtEnd.Value.Month.ToString("00") + this.dtEnd.Value.Day.ToString("00"));
			this.p.Add<string>("INPUT_PRODUCEGROUPID", MKT.BaseObject.TDirection.Input, this.cmbLine.Tag.ToString());
			this.p.Add<string>("INPUT_PROCESSID", MKT.BaseObject.TDirection.Input, this.cmbInputProcess.Tag.ToString());
			this.p.Add<string>("OUTPUT_PROCESSID", MKT.BaseObject.TDirection.Input, this.cmbOutputProcess.Tag.ToString());
			this.p.Add<string>("PACKSPECID", MKT.BaseObject.TDirection.Input, this.lvSpec.Tag.ToString());
			this.p.Add<string>("CUSTOMERID", MKT.BaseObject.TDirection.Input, this.txtCustomer.Tag.ToString());
			this.p.Add<string>("PURCHASORDER", MKT.BaseObject.TDirection.Input, this.txtPO.Text);
			this.p.Add<string>("SALESORDER", MKT.BaseObject.TDirection.Input, this.txtSO.Text);
			this.p.Add<string>("ECNO", MKT.BaseObject.TDirection.Input, this.txtEC.Text);
			this.p.Add<string>("PARENT_WORKORDER", MKT.BaseObject.TDirection.Input, this.txtRootWO.Text);
			this.p.Add<string>("REMARK", MKT.BaseObject.TDirection.Input, this.txtRemark.Text);
			this.p.Add<string>("USERID", MKT.BaseObject.TDirection.Input, this.Userdata.UserID);
			datagram.CreateCommand(this.p);
			// The log copy is added to the same datagram after the insert, so it selects the row
			// just written.
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Insert into mes.rt_workorder_log  Select * from mes.rt_workorder where workorder = :WO ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("WO", MKT.BaseObject.TDirection.Input, this.txtWO.Text);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same flow as AppendData but without the duplicate check; it updates the row by key,
		/// across all sites, then logs the new values in the same datagram.
		/// </summary>
		private bool ModifyData()
		{
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			if (!this.chkData())
			{
				return false;
			}
			datagram.ClearAllCollection();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = "update mes.rt_workorder  set WORKORDER_TYPE = @WORKORDER_TYPE, WORKORDER_RULE = @WORKORDER_RULE, PARTID = @PARTID, VERSION = @VERSION, MODEL_NAME = @MODEL_NAME, SOP = @SOP, BURN_IN_TIME = @BURN_IN_TIME, ROUTEID = @ROUTEID, TARGET_QTY = @TARGET_QTY, PLAN_INPUT_DATE = convert(datetime, @PLAN_INPUT_DATE, 112), PLAN_OUTPUT_DATE = convert(datetime, @PLAN_OUTPUT_DATE, 112), INPUT_PRODUCEGROUPID = @INPUT_PRODUCEGROUPID, INPUT_PROCESSID = @INPUT_PROCESSID, OUTPUT_PROCESSID = @OUTPUT_PROCESSID, PACKSPECID = @PACKSPECID, CUSTOMERID = @CUSTOMERID, PURCHASORDER = @PURCHASORDER, SALESORDER = @SALESORDER, ECNO = @ECNO, PARENT_WORKORDER = @PARENT_WORKORDER, REMARK = @REMARK, MODIFY_USERID = @USERID, MODIFY_DATETIME = getdate()  where WORKORDER = @WORKORDER ";
			}
			else
			{
				this.p.CommandText = "update mes.rt_workorder  set WORKORDER_TYPE = :WORKORDER_TYPE, WORKORDER_RULE = :WORKORDER_RULE, PARTID = :PARTID, VERSION = :VERSION, MODEL_NAME = :MODEL_NAME, SOP = :SOP, BURN_IN_TIME = :BURN_IN_TIME, ROUTEID = :ROUTEID, TARGET_QTY = :TARGET_QTY, PLAN_INPUT_DATE = to_date(:PLAN_INPUT_DATE,'YYYYMMDD'), PLAN_OUTPUT_DATE = to_date(:PLAN_OUTPUT_DATE,'YYYYMMDD'), INPUT_PRODUCEGROUPID = :INPUT_PRODUCEGROUPID, INPUT_PROCESSID = :INPUT_PROCESSID, OUTPUT_PROCESSID = :OUTPUT_PROCESSID, PACKSPECID = :PACKSPECID, CUSTOMERID = :CUSTOMERID, PURCHASORDER = :PURCHASORDER, SALESORDER = :SALESORDER, ECNO = :ECNO, PARENT_WORKORDER = :PARENT_WORKORDER, REMARK = :REMARK, MODIFY_USERID = :USERID, MODIFY_DATETIME = sysdate  where WORKORDER = :WORKORDER ";
			}
			this.p.Add<string>("WORKORDER_TYPE", MKT.BaseObject.TDirection.Input, this.cmbWOType.Text);
			this.p.Add<string>("WORKORDER_RULE", MKT.BaseObject.TDirection.Input, this.cmbWORule.Text);
			this.p.Add<string>("PARTID", MKT.BaseObject.TDirection.Input, this.txtPN.Tag.ToString());
			this.p.Add<string>("VERSION", MKT.BaseObject.TDirection.Input, this.txtVersion.Text);
			this.p.Add<string>("MODEL_NAME", MKT.BaseObject.TDirection.Input, this.txtModel.Text);
			this.p.Add<string>("SOP", MKT.BaseObject.TDirection.Input, this.txtSOP.Text);
			this.p.Add<string>("BURN_IN_TIME", MKT.BaseObject.TDirection.Input, this.txtBI.Text);
			this.p.Add<string>("ROUTEID", MKT.BaseObject.TDirection.Input, this.cmbRoute.Tag.ToString());
			this.p.Add<string>("TARGET_QTY", MKT.BaseObject.TDirection.Input, this.txtQty.Text);
			this.p.Add<string>("PLAN_INPUT_DATE", MKT.BaseObject.TDirection.Input, this.dtStart.Value.Year.ToString("0000") + this.dtStart.Value.Month.ToString("00") + this.dtStart.Value.Day.ToString("00"));
			this.p.Add<string>("PLAN_OUTPUT_DATE", MKT.BaseObject.TDirection.Input, this.dtEnd.Value.Year.ToString("0000") + this.dtEnd.Value.Month.ToString("00") + this.dtEnd.Value.Day.ToString("00"));
			this.p.Add<string>("INPUT_PRODUCEGROUPID", MKT.BaseObject.TDirection.Input, this.cmbLine.Tag.ToString());
			this.p.Add<string>("INPUT_PROCESSID", MKT.BaseObject.TDirection.Input, this.cmbInputProcess.Tag.ToString());
			this.p.Add<string>("OUTPUT_PROCESSID", MKT.BaseObject.TDirection.Input, this.cmbOutputProcess.Tag.ToString());
			this.p.Add<string>("PACKSPECID", MKT.BaseObject.TDirection.Input, this.lvSpec.Tag.ToString());
			this.p.Add<string>("CUSTOMERID", MKT.BaseObject.TDirection.Input, this.txtCustomer.Tag.ToString());
			this.p.Add<string>("PURCHASORDER", MKT.BaseObject.TDirection.Input, this.txtPO.Text);
			this.p.Add<string>("SALESORDER", MKT.BaseObject.TDirection.Input, this.txtSO.Text);
			this.p.Add<string>("ECNO", MKT.BaseObject.TDirection.Input, this.txtEC.Text);
			this.p.Add<string>("PARENT_WORKORDER", MKT.BaseObject.TDirection.Input, this.txtRootWO.Text);
			this.p.Add<string>("REMARK", MKT.BaseObject.TDirection.Input, this.txtRemark.Text);
			this.p.Add<string>("USERID", MKT.BaseObject.TDirection.Input, this.Userdata.UserID);
			// Bound last because it feeds the WHERE clause.
			this.p.Add<string>("WORKORDER", MKT.BaseObject.TDirection.Input, this.txtWO.Text);
			datagram.CreateCommand(this.p);
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			// Placed after the update so the log row holds the new values.
			this.p.CommandText = "Insert into mes.rt_workorder_log  Select * from mes.rt_workorder where workorder = :WO ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("WO", MKT.BaseObject.TDirection.Input, this.txtWO.Text);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return false;
			}
			return true;
		}

		/// <summary>
		/// A failed save leaves the form open with its values. In Append mode, answering Yes keeps
		/// the form open with all fields filled and the key selected for the next order. Setting
		/// DialogResult closes the modal form.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (this.ActionType == "Append")
			{
				if (this.AppendData())
				{
					if (MessageBox.Show(DisplayData.Language.Transmit("Continue Append data ?", DisplayData.ModuleID), "Append", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						this.txtWO.SelectAll();
						this.txtWO.Focus();
						return;
					}
					base.DialogResult = DialogResult.OK;
				}
				return;
			}
			else if (this.ModifyData())
			{
				base.DialogResult = DialogResult.OK;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Recoloring must come first because GetDefault checks whether txtBI is yellow.
		/// </summary>
		private void cmbWORule_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.GetRuleField();
			this.GetDefault();
		}

		/// <summary>
		/// DisplayData.CODE is set to "N/A" and read back as the picked value when fQry returns OK.
		/// The search is a prefix match on the typed text plus "%". Only the text is set; ChkPN
		/// resolves the id at save time.
		/// </summary>
		private void btnQryPN_Click(object sender, EventArgs e)
		{
			DisplayData.CODE = "N/A";
			string cmdstr = "Select part_number \"Part Number\", part_desc1 \"Specification\", part_desc2 \"Description\" from entiredba.bs_partnumber where part_number like :CODE ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				cmdstr = cmdstr.Replace(':', '@');
			}
			fQry fQry = new fQry(ref this.Socket, ref this.Userdata, cmdstr, this.txtPN.Text + "%");
			DisplayData.Language.Transmit(fQry, DisplayData.ModuleID);
			if (fQry.ShowDialog() == DialogResult.OK)
			{
				this.txtPN.Text = DisplayData.CODE;
			}
		}

		/// <summary>
		/// Lists every pack spec, since the pattern is "%" whatever was typed, then reads the
		/// picked spec back by exact name to fill the single list row and its id. The list and Tag
		/// are reset first, so a name that no longer matches leaves no spec and id "0". Cancelling
		/// keeps the current spec.
		/// </summary>
		private void btnQrySepc_Click(object sender, EventArgs e)
		{
			DisplayData.CODE = "N/A";
			string cmdstr = "Select pack_spec \"Pack Spec.\", Innerbox_capa \"Inner Box\", Carton_capa \"Carton\", pallet_capa \"Pallet\", Remark \"Remark\" from entiredba.bs_packspec where pack_spec like :CODE ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				cmdstr = cmdstr.Replace(':', '@');
			}
			fQry fQry = new fQry(ref this.Socket, ref this.Userdata, cmdstr, "%");
			DisplayData.Language.Transmit(fQry, DisplayData.ModuleID);
			if (fQry.ShowDialog() == DialogResult.OK)
			{
				MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
				this.p = new MKT.BaseObject.ParameterCollection();
				this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
				this.p.CommandText = "Select packspecid, pack_spec, Innerbox_capa, Carton_capa, pallet_capa, Remark from entiredba.bs_packspec where pack_spec = :CODE ";
				if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
				{
					this.p.CommandText = this.p.CommandText.Replace(':', '@');
				}
				this.p.Add<string>("CODE", MKT.BaseObject.TDirection.Input, DisplayData.CODE);
				datagram.CreateCommand(this.p);
				datagram = this.Socket.SendDatagram(datagram);
				if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
				{
					MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
					return;
				}
				this.lvSpec.Items.Clear();
				this.lvSpec.Tag = "0";
				if ((datagram[0].Value as DataTable).Rows.Count > 0)
				{
					ListViewItem listViewItem = new ListViewItem();
					listViewItem.Text = (datagram[0].Value as DataTable).Rows[0]["pack_spec"].ToString();
					listViewItem.SubItems.Add((datagram[0].Value as DataTable).Rows[0]["innerbox_capa"].ToString());
					listViewItem.SubItems.Add((datagram[0].Value as DataTable).Rows[0]["carton_capa"].ToString());
					listViewItem.SubItems.Add((datagram[0].Value as DataTable).Rows[0]["pallet_capa"].ToString());
					this.lvSpec.Items.Add(listViewItem);
					this.lvSpec.Tag = (datagram[0].Value as DataTable).Rows[0]["packspecid"].ToString();
				}
			}
		}

		/// <summary>
		/// Searches by code or name with the same prefix pattern. It then fills the box in the
		/// "code name" form that ChkCustomer expects, and sets the id. On OK the box is cleared
		/// first, so an unknown code leaves it empty with id "0".
		/// </summary>
		private void btnQryCustomer_Click(object sender, EventArgs e)
		{
			DisplayData.CODE = "N/A";
			string cmdstr = "Select customer_code \"Customer Code\", Customer_name Customer from entiredba.bs_customer where customer_code like :CODE or customer_name like :CODE ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				cmdstr = cmdstr.Replace(':', '@');
			}
			fQry fQry = new fQry(ref this.Socket, ref this.Userdata, cmdstr, this.txtCustomer.Text + "%");
			DisplayData.Language.Transmit(fQry, DisplayData.ModuleID);
			if (fQry.ShowDialog() == DialogResult.OK)
			{
				MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
				this.p = new MKT.BaseObject.ParameterCollection();
				this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
				// The picked value is the first column of the list, the customer code, so a row
				// listed for its name is found by its code as well.
				this.p.CommandText = "Select customerid, customer_code , Customer_name from entiredba.bs_customer where customer_code = :CODE ";
				if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
				{
					this.p.CommandText = this.p.CommandText.Replace(':', '@');
				}
				this.p.Add<string>("CODE", MKT.BaseObject.TDirection.Input, DisplayData.CODE);
				datagram.CreateCommand(this.p);
				datagram = this.Socket.SendDatagram(datagram);
				if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
				{
					MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
					return;
				}
				this.txtCustomer.Text = "";
				this.txtCustomer.Tag = "0";
				if ((datagram[0].Value as DataTable).Rows.Count > 0)
				{
					this.txtCustomer.Text = (datagram[0].Value as DataTable).Rows[0]["customer_code"].ToString() + " " + (datagram[0].Value as DataTable).Rows[0]["customer_name"].ToString();
					this.txtCustomer.Tag = (datagram[0].Value as DataTable).Rows[0]["customerid"].ToString();
				}
			}
		}

		/// <summary>
		/// Resolves the selected line name to its producegroupid within the user's site; Tag stays
		/// "0" when no row matches or the query fails.
		/// </summary>
		private void cmbLine_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.cmbLine.SelectedIndex < 0)
			{
				return;
			}
			this.cmbLine.Tag = "0";
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Select producegroupid  From entiredba.bs_producegroup where siteid = :ID and producegroup = :LINE ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("ID", MKT.BaseObject.TDirection.Input, this.Userdata.SiteID);
			this.p.Add<string>("LINE", MKT.BaseObject.TDirection.Input, this.cmbLine.Text);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return;
			}
			if ((datagram[0].Value as DataTable).Rows.Count > 0)
			{
				this.cmbLine.Tag = (datagram[0].Value as DataTable).Rows[0]["producegroupid"].ToString();
			}
		}

		/// <summary>
		/// Every route change rebuilds both process lists, so any earlier process choice is lost.
		/// </summary>
		private void cmbRoute_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ChkRouteProcess();
		}

		/// <summary>
		/// In edit mode the order is loaded when the form is first shown, after GetData has filled
		/// the lists. A failed load leaves the fields empty with the form open.
		/// </summary>
		private void fModify_Shown(object sender, EventArgs e)
		{
			if (this.ActionType != "Append")
			{
				this.GetWOData();
			}
		}

		/// <summary>
		/// Opens fBOM modally with the current key text as its only parameter.
		/// </summary>
		private void btnBOM_Click(object sender, EventArgs e)
		{
			string[] param = new string[1]
			{
				this.txtWO.Text
			};
			fBOM fBOM = new fBOM(ref this.Socket, ref this.Userdata, param);
			DisplayData.Language.Transmit(fBOM, DisplayData.ModuleID);
			fBOM.ShowDialog();
		}

		/// <summary>
		/// Example: a press at (20, 10) inside the panel gives offset (-20, -10); with the cursor
		/// at screen (500, 300) the form moves to (480, 290).
		/// </summary>
		private void fModify_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				Point position = Control.MousePosition;
				position.Offset(this.mouse_offset.X, this.mouse_offset.Y);
				base.Location = position;
			}
		}

		private void fModify_MouseDown(object sender, MouseEventArgs e)
		{
			this.mouse_offset = new Point(-e.X, -e.Y);
		}

		/// <summary>
		/// Disposes the component container when it exists, then the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the event handlers. The key, part, quantity, line, route,
		/// process and rule controls start yellow, and GetRuleField never repaints them. lvSpec.Tag
		/// starts at "0". The form has no border, which is why the drag handlers exist.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(mPMGWOmaintain.fModify));
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtWO = new System.Windows.Forms.TextBox();
			this.txtPN = new System.Windows.Forms.TextBox();
			this.txtVersion = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtModel = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.txtSOP = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtBI = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtQty = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.lvSpec = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.txtEC = new System.Windows.Forms.TextBox();
			this.txtRootWO = new System.Windows.Forms.TextBox();
			this.txtCustomer = new System.Windows.Forms.TextBox();
			this.txtPO = new System.Windows.Forms.TextBox();
			this.txtSO = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.dtStart = new System.Windows.Forms.DateTimePicker();
			this.dtEnd = new System.Windows.Forms.DateTimePicker();
			this.cmbLine = new System.Windows.Forms.ComboBox();
			this.cmbRoute = new System.Windows.Forms.ComboBox();
			this.cmbInputProcess = new System.Windows.Forms.ComboBox();
			this.cmbOutputProcess = new System.Windows.Forms.ComboBox();
			this.cmbWORule = new System.Windows.Forms.ComboBox();
			this.cmbWOType = new System.Windows.Forms.ComboBox();
			this.btnQrySepc = new System.Windows.Forms.Button();
			this.btnQryCustomer = new System.Windows.Forms.Button();
			this.btnQryPN = new System.Windows.Forms.Button();
			this.btnBOM = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labName = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			base.SuspendLayout();
			this.btnClose.BackColor = System.Drawing.Color.White;
			this.btnClose.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Bold);
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnClose.Location = new System.Drawing.Point(295, 8);
			this.btnClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(79, 22);
			this.btnClose.TabIndex = 178;
			this.btnClose.Text = "Cancel";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			this.btnSave.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Bold);
			this.btnSave.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnSave.Location = new System.Drawing.Point(210, 8);
			this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(79, 22);
			this.btnSave.TabIndex = 177;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(btnSave_Click);
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(10, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 22);
			this.label1.TabIndex = 183;
			this.label1.Text = "Work Order";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(10, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(95, 22);
			this.label3.TabIndex = 186;
			this.label3.Text = "Part Number";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtWO.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtWO.Location = new System.Drawing.Point(92, 34);
			this.txtWO.Name = "txtWO";
			this.txtWO.Size = new System.Drawing.Size(209, 23);
			this.txtWO.TabIndex = 187;
			this.txtPN.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtPN.Location = new System.Drawing.Point(92, 63);
			this.txtPN.Name = "txtPN";
			this.txtPN.Size = new System.Drawing.Size(180, 23);
			this.txtPN.TabIndex = 188;
			this.txtVersion.BackColor = System.Drawing.Color.White;
			this.txtVersion.Location = new System.Drawing.Point(92, 92);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.Size = new System.Drawing.Size(180, 23);
			this.txtVersion.TabIndex = 190;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(10, 93);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(95, 22);
			this.label2.TabIndex = 189;
			this.label2.Text = "Version";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtModel.Location = new System.Drawing.Point(92, 121);
			this.txtModel.Name = "txtModel";
			this.txtModel.Size = new System.Drawing.Size(209, 23);
			this.txtModel.TabIndex = 192;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(10, 152);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(76, 22);
			this.label4.TabIndex = 191;
			this.label4.Text = "W/O Type";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(10, 123);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 22);
			this.label5.TabIndex = 193;
			this.label5.Text = "Model";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(10, 181);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(76, 22);
			this.label6.TabIndex = 195;
			this.label6.Text = "W/O Rule";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtSOP.Location = new System.Drawing.Point(92, 208);
			this.txtSOP.Name = "txtSOP";
			this.txtSOP.Size = new System.Drawing.Size(209, 23);
			this.txtSOP.TabIndex = 198;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(10, 210);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(76, 22);
			this.label7.TabIndex = 197;
			this.label7.Text = "SOP";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtBI.Location = new System.Drawing.Point(92, 237);
			this.txtBI.Name = "txtBI";
			this.txtBI.Size = new System.Drawing.Size(209, 23);
			this.txtBI.TabIndex = 200;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(10, 239);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(95, 22);
			this.label8.TabIndex = 199;
			this.label8.Text = "Burn In Time";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtQty.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.txtQty.Location = new System.Drawing.Point(92, 266);
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(209, 23);
			this.txtQty.TabIndex = 202;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(10, 268);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(95, 22);
			this.label9.TabIndex = 201;
			this.label9.Text = "Target QTY.";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Location = new System.Drawing.Point(10, 297);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(95, 22);
			this.label10.TabIndex = 203;
			this.label10.Text = "Plan Input Date";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Location = new System.Drawing.Point(10, 326);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(106, 22);
			this.label11.TabIndex = 205;
			this.label11.Text = "Plan Output Date";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Location = new System.Drawing.Point(10, 355);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(106, 22);
			this.label12.TabIndex = 207;
			this.label12.Text = "Plan Input Line";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.Location = new System.Drawing.Point(10, 382);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(106, 22);
			this.label13.TabIndex = 209;
			this.label13.Text = "Route Name";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label14.ForeColor = System.Drawing.Color.Black;
			this.label14.Location = new System.Drawing.Point(10, 438);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(106, 22);
			this.label14.TabIndex = 213;
			this.label14.Text = "Output Process";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label15.ForeColor = System.Drawing.Color.Black;
			this.label15.Location = new System.Drawing.Point(10, 409);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(95, 22);
			this.label15.TabIndex = 211;
			this.label15.Text = "Input Process";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label16.ForeColor = System.Drawing.Color.Black;
			this.label16.Location = new System.Drawing.Point(320, 93);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(95, 22);
			this.label16.TabIndex = 215;
			this.label16.Text = "Pack Spec.";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label17.ForeColor = System.Drawing.Color.Black;
			this.label17.Location = new System.Drawing.Point(320, 211);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(75, 22);
			this.label17.TabIndex = 216;
			this.label17.Text = "Customer";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label18.ForeColor = System.Drawing.Color.Black;
			this.label18.Location = new System.Drawing.Point(320, 239);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(75, 22);
			this.label18.TabIndex = 217;
			this.label18.Text = "P/O";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label19.ForeColor = System.Drawing.Color.Black;
			this.label19.Location = new System.Drawing.Point(320, 269);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(75, 22);
			this.label19.TabIndex = 218;
			this.label19.Text = "S/O";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label20.ForeColor = System.Drawing.Color.Black;
			this.label20.Location = new System.Drawing.Point(320, 64);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(75, 22);
			this.label20.TabIndex = 219;
			this.label20.Text = "Root W/O";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label21.ForeColor = System.Drawing.Color.Black;
			this.label21.Location = new System.Drawing.Point(320, 35);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(75, 22);
			this.label21.TabIndex = 220;
			this.label21.Text = "EC NO.";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lvSpec.Columns.AddRange(new System.Windows.Forms.ColumnHeader[4]
			{
				this.columnHeader4,
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3
			});
			this.lvSpec.Font = new System.Drawing.Font("微軟正黑體", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.lvSpec.FullRowSelect = true;
			this.lvSpec.LabelEdit = true;
			this.lvSpec.Location = new System.Drawing.Point(323, 119);
			this.lvSpec.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lvSpec.Name = "lvSpec";
			this.lvSpec.Size = new System.Drawing.Size(303, 88);
			this.lvSpec.TabIndex = 221;
			this.lvSpec.Tag = "0";
			this.lvSpec.UseCompatibleStateImageBehavior = false;
			this.lvSpec.View = System.Windows.Forms.View.Details;
			this.columnHeader4.Text = "Spec. Name";
			this.columnHeader4.Width = 106;
			this.columnHeader1.Text = "Inner";
			this.columnHeader1.Width = 59;
			this.columnHeader2.Text = "Carton";
			this.columnHeader2.Width = 65;
			this.columnHeader3.Text = "Pallet";
			this.columnHeader3.Width = 53;
			this.txtEC.Location = new System.Drawing.Point(395, 36);
			this.txtEC.Name = "txtEC";
			this.txtEC.Size = new System.Drawing.Size(231, 23);
			this.txtEC.TabIndex = 222;
			this.txtRootWO.Location = new System.Drawing.Point(395, 63);
			this.txtRootWO.Name = "txtRootWO";
			this.txtRootWO.Size = new System.Drawing.Size(231, 23);
			this.txtRootWO.TabIndex = 223;
			this.txtCustomer.Location = new System.Drawing.Point(395, 214);
			this.txtCustomer.Name = "txtCustomer";
			this.txtCustomer.Size = new System.Drawing.Size(198, 23);
			this.txtCustomer.TabIndex = 224;
			this.txtPO.Location = new System.Drawing.Point(395, 243);
			this.txtPO.Name = "txtPO";
			this.txtPO.Size = new System.Drawing.Size(198, 23);
			this.txtPO.TabIndex = 225;
			this.txtSO.Location = new System.Drawing.Point(395, 272);
			this.txtSO.Name = "txtSO";
			this.txtSO.Size = new System.Drawing.Size(198, 23);
			this.txtSO.TabIndex = 226;
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.label22.ForeColor = System.Drawing.Color.Black;
			this.label22.Location = new System.Drawing.Point(320, 298);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(75, 22);
			this.label22.TabIndex = 227;
			this.label22.Text = "Remark";
			this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtRemark.Location = new System.Drawing.Point(323, 325);
			this.txtRemark.Multiline = true;
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(303, 94);
			this.txtRemark.TabIndex = 228;
			this.dtStart.Location = new System.Drawing.Point(126, 295);
			this.dtStart.Name = "dtStart";
			this.dtStart.Size = new System.Drawing.Size(175, 23);
			this.dtStart.TabIndex = 229;
			this.dtEnd.Location = new System.Drawing.Point(126, 324);
			this.dtEnd.Name = "dtEnd";
			this.dtEnd.Size = new System.Drawing.Size(175, 23);
			this.dtEnd.TabIndex = 230;
			this.cmbLine.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.cmbLine.FormattingEnabled = true;
			this.cmbLine.Location = new System.Drawing.Point(111, 353);
			this.cmbLine.Name = "cmbLine";
			this.cmbLine.Size = new System.Drawing.Size(190, 24);
			this.cmbLine.TabIndex = 231;
			this.cmbLine.SelectedIndexChanged += new System.EventHandler(cmbLine_SelectedIndexChanged);
			this.cmbRoute.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.cmbRoute.FormattingEnabled = true;
			this.cmbRoute.Location = new System.Drawing.Point(111, 383);
			this.cmbRoute.Name = "cmbRoute";
			this.cmbRoute.Size = new System.Drawing.Size(190, 24);
			this.cmbRoute.TabIndex = 232;
			this.cmbRoute.SelectedIndexChanged += new System.EventHandler(cmbRoute_SelectedIndexChanged);
			this.cmbInputProcess.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.cmbInputProcess.FormattingEnabled = true;
			this.cmbInputProcess.Location = new System.Drawing.Point(111, 413);
			this.cmbInputProcess.Name = "cmbInputProcess";
			this.cmbInputProcess.Size = new System.Drawing.Size(190, 24);
			this.cmbInputProcess.TabIndex = 233;
			this.cmbOutputProcess.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.cmbOutputProcess.FormattingEnabled = true;
			this.cmbOutputProcess.Location = new System.Drawing.Point(111, 443);
			this.cmbOutputProcess.Name = "cmbOutputProcess";
			this.cmbOutputProcess.Size = new System.Drawing.Size(190, 24);
			this.cmbOutputProcess.TabIndex = 234;
			this.cmbWORule.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			this.cmbWORule.FormattingEnabled = true;
			this.cmbWORule.Location = new System.Drawing.Point(92, 178);
			this.cmbWORule.Name = "cmbWORule";
			this.cmbWORule.Size = new System.Drawing.Size(209, 24);
			this.cmbWORule.TabIndex = 235;
			this.cmbWORule.SelectedIndexChanged += new System.EventHandler(cmbWORule_SelectedIndexChanged);
			this.cmbWOType.FormattingEnabled = true;
			this.cmbWOType.Location = new System.Drawing.Point(92, 148);
			this.cmbWOType.Name = "cmbWOType";
			this.cmbWOType.Size = new System.Drawing.Size(209, 24);
			this.cmbWOType.TabIndex = 236;
			this.btnQrySepc.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnQrySepc.Image");
			this.btnQrySepc.Location = new System.Drawing.Point(395, 91);
			this.btnQrySepc.Name = "btnQrySepc";
			this.btnQrySepc.Size = new System.Drawing.Size(29, 26);
			this.btnQrySepc.TabIndex = 237;
			this.btnQrySepc.UseVisualStyleBackColor = true;
			this.btnQrySepc.Click += new System.EventHandler(btnQrySepc_Click);
			this.btnQryCustomer.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnQryCustomer.Image");
			this.btnQryCustomer.Location = new System.Drawing.Point(597, 212);
			this.btnQryCustomer.Name = "btnQryCustomer";
			this.btnQryCustomer.Size = new System.Drawing.Size(29, 26);
			this.btnQryCustomer.TabIndex = 238;
			this.btnQryCustomer.UseVisualStyleBackColor = true;
			this.btnQryCustomer.Click += new System.EventHandler(btnQryCustomer_Click);
			this.btnQryPN.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnQryPN.Image");
			this.btnQryPN.Location = new System.Drawing.Point(272, 61);
			this.btnQryPN.Name = "btnQryPN";
			this.btnQryPN.Size = new System.Drawing.Size(29, 26);
			this.btnQryPN.TabIndex = 239;
			this.btnQryPN.UseVisualStyleBackColor = true;
			this.btnQryPN.Click += new System.EventHandler(btnQryPN_Click);
			this.btnBOM.Image = (System.Drawing.Image)componentResourceManager.GetObject("btnBOM.Image");
			this.btnBOM.Location = new System.Drawing.Point(272, 91);
			this.btnBOM.Name = "btnBOM";
			this.btnBOM.Size = new System.Drawing.Size(29, 26);
			this.btnBOM.TabIndex = 240;
			this.btnBOM.UseVisualStyleBackColor = true;
			this.btnBOM.Click += new System.EventHandler(btnBOM_Click);
			this.panel5.BackColor = System.Drawing.Color.White;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.txtQty);
			this.panel5.Controls.Add(this.txtBI);
			this.panel5.Controls.Add(this.txtVersion);
			this.panel5.Controls.Add(this.btnQryCustomer);
			this.panel5.Controls.Add(this.btnBOM);
			this.panel5.Controls.Add(this.btnQrySepc);
			this.panel5.Controls.Add(this.txtPN);
			this.panel5.Controls.Add(this.txtRemark);
			this.panel5.Controls.Add(this.btnQryPN);
			this.panel5.Controls.Add(this.label22);
			this.panel5.Controls.Add(this.txtWO);
			this.panel5.Controls.Add(this.txtSO);
			this.panel5.Controls.Add(this.label1);
			this.panel5.Controls.Add(this.txtPO);
			this.panel5.Controls.Add(this.label3);
			this.panel5.Controls.Add(this.txtCustomer);
			this.panel5.Controls.Add(this.cmbWOType);
			this.panel5.Controls.Add(this.txtRootWO);
			this.panel5.Controls.Add(this.cmbWORule);
			this.panel5.Controls.Add(this.txtEC);
			this.panel5.Controls.Add(this.lvSpec);
			this.panel5.Controls.Add(this.label2);
			this.panel5.Controls.Add(this.label21);
			this.panel5.Controls.Add(this.cmbOutputProcess);
			this.panel5.Controls.Add(this.label20);
			this.panel5.Controls.Add(this.cmbInputProcess);
			this.panel5.Controls.Add(this.label19);
			this.panel5.Controls.Add(this.label4);
			this.panel5.Controls.Add(this.label18);
			this.panel5.Controls.Add(this.cmbRoute);
			this.panel5.Controls.Add(this.label17);
			this.panel5.Controls.Add(this.txtModel);
			this.panel5.Controls.Add(this.label16);
			this.panel5.Controls.Add(this.cmbLine);
			this.panel5.Controls.Add(this.label5);
			this.panel5.Controls.Add(this.dtEnd);
			this.panel5.Controls.Add(this.label6);
			this.panel5.Controls.Add(this.dtStart);
			this.panel5.Controls.Add(this.label7);
			this.panel5.Controls.Add(this.txtSOP);
			this.panel5.Controls.Add(this.label8);
			this.panel5.Controls.Add(this.label9);
			this.panel5.Controls.Add(this.label10);
			this.panel5.Controls.Add(this.label11);
			this.panel5.Controls.Add(this.label12);
			this.panel5.Controls.Add(this.label13);
			this.panel5.Controls.Add(this.label15);
			this.panel5.Controls.Add(this.label14);
			this.panel5.Controls.Add(this.panel1);
			this.panel5.Controls.Add(this.panel4);
			this.panel5.Location = new System.Drawing.Point(1, -1);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(644, 496);
			this.panel5.TabIndex = 241;
			this.panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel1.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("panel1.BackgroundImage");
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.labName);
			this.panel1.Location = new System.Drawing.Point(1, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(642, 30);
			this.panel1.TabIndex = 74;
			this.panel2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel2.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("panel2.BackgroundImage");
			this.panel2.Location = new System.Drawing.Point(329, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(313, 30);
			this.panel2.TabIndex = 0;
			this.labName.AutoSize = true;
			this.labName.BackColor = System.Drawing.Color.Transparent;
			this.labName.Font = new System.Drawing.Font("微軟正黑體", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)136);
			this.labName.ForeColor = System.Drawing.Color.White;
			this.labName.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labName.Location = new System.Drawing.Point(9, 2);
			this.labName.Name = "labName";
			this.labName.Size = new System.Drawing.Size(163, 19);
			this.labName.TabIndex = 73;
			this.labName.Text = "Work Order Maintain";
			this.panel4.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panel4.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("panel4.BackgroundImage");
			this.panel4.Controls.Add(this.panel3);
			this.panel4.Location = new System.Drawing.Point(1, 464);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(642, 31);
			this.panel4.TabIndex = 76;
			this.panel3.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.panel3.BackgroundImage = (System.Drawing.Image)componentResourceManager.GetObject("panel3.BackgroundImage");
			this.panel3.Controls.Add(this.btnClose);
			this.panel3.Controls.Add(this.btnSave);
			this.panel3.Location = new System.Drawing.Point(241, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(400, 31);
			this.panel3.TabIndex = 75;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Gainsboro;
			base.ClientSize = new System.Drawing.Size(647, 496);
			base.Controls.Add(this.panel5);
			this.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			base.Name = "fModify";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Modify";
			base.Shown += new System.EventHandler(fModify_Shown);
			base.MouseDown += new System.Windows.Forms.MouseEventHandler(fModify_MouseDown);
			base.MouseMove += new System.Windows.Forms.MouseEventHandler(fModify_MouseMove);
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
