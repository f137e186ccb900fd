// Stand-in for the MKT client framework (MKTUser, MKTLanguage), which cannot be had here.
// Only the members the module calls; the translation hands the text back unchanged.
using System.Windows.Forms;

namespace MKT
{
	/// <summary>The signed-in user as the host hands it to a module.</summary>
	public class MKTUser
	{
		public string SiteID { get; set; }

		public string UserID { get; set; }
	}

	/// <summary>The framework's translation, passing every text through as it is.</summary>
	public class MKTLanguage
	{
		public string Transmit(string text, int moduleID)
		{
			return text;
		}

		public void Transmit(Form form, int moduleID)
		{
		}
	}
}
