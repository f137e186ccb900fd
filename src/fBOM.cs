using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MKT;

namespace mPMGWOmaintain
{
	/// <summary>
	/// Lists the BOM of the order param[0]: each item's part number, its two descriptions and its
	/// quantity. An order with no BOM, or not saved yet, lists nothing.
	/// </summary>
	public class fBOM : Form
	{
		private MKT.APClient.SocketClient Socket;

		private MKT.BaseObject.ParameterCollection p;

		private MKT.MKTUser Userdata;

		private DataGridView dgvData;

		private Panel panel1;

		private Button btnClose;

		private System.ComponentModel.IContainer components = null;

		public fBOM(ref MKT.APClient.SocketClient Socket, ref MKT.MKTUser Userdata, string[] param)
		{
			this.InitializeComponent();
			this.Socket = Socket;
			this.Userdata = Userdata;
			MKT.BaseObject.Datagram datagram = new MKT.BaseObject.Datagram();
			this.p = new MKT.BaseObject.ParameterCollection();
			this.p.CommandType = MKT.BaseObject.TCmdType.TextCmd;
			this.p.CommandText = "Select b.part_number \"Item\", b.part_desc1 \"Specification\", b.part_desc2 \"Description\", a.qty \"QTY.\" from mes.rt_workorder_bom a, entiredba.bs_partnumber b where a.workorder = :WO and a.item_partid = b.partid order by b.part_number ";
			if (DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSSQL || DisplayData.DBType == MKT.BaseObject.TDatabaseType.MSACCESS)
			{
				this.p.CommandText = this.p.CommandText.Replace(':', '@');
			}
			this.p.Add<string>("WO", MKT.BaseObject.TDirection.Input, param[0]);
			datagram.CreateCommand(this.p);
			datagram = this.Socket.SendDatagram(datagram);
			if (datagram.Tag == MKT.BaseObject.TResult.RTN_EXCEP)
			{
				MessageBox.Show(DisplayData.Language.Transmit(datagram.Exception[0].Message, DisplayData.ModuleID));
				return;
			}
			this.dgvData.DataSource = datagram[0].Value as DataTable;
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

		private void InitializeComponent()
		{
			this.dgvData = new System.Windows.Forms.DataGridView();
			this.panel1 = new System.Windows.Forms.Panel();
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
			this.panel1.Controls.Add(this.btnClose);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(484, 36);
			this.panel1.TabIndex = 1;
			this.btnClose.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Bold);
			this.btnClose.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.btnClose.Location = new System.Drawing.Point(395, 5);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(79, 26);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(btnClose_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(484, 331);
			base.Controls.Add(this.dgvData);
			base.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("微軟正黑體", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)136);
			base.Name = "fBOM";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BOM";
			((System.ComponentModel.ISupportInitialize)this.dgvData).EndInit();
			this.panel1.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
