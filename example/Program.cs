// The host's part, and no more: it hands the module a socket, a user and the settings the
// framework's host would, and shows the dialog. "Append" opens it for a new order, "Modify WO"
// for the order WO.
using System;
using System.Windows.Forms;
using MKT;
using MKT.APClient;

namespace mPMGWOmaintain.Example
{
	public static class Program
	{
		public static fModify Create(string[] args)
		{
			SocketClient socket = new SocketClient();
			MKTUser user = new MKTUser
			{
				SiteID = Environment.GetEnvironmentVariable("MKT_SITEID") ?? "1",
				UserID = Environment.GetEnvironmentVariable("MKT_USERID") ?? "admin"
			};
			DisplayData.Language = new MKTLanguage();
			DisplayData.ModuleID = 1;
			if (args.Length >= 2 && args[0] == "Modify")
			{
				return new fModify(ref socket, ref user, "Modify", new[] { args[1] });
			}
			return new fModify(ref socket, ref user, "Append", null);
		}

		[STAThread]
		public static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			return (int)Create(args).ShowDialog();
		}
	}
}
