using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The version information dialog of the main menu: the versions of the service's status.
	/// </summary>
	public class CVersInfo : Form
	{
		public CVersInfo()
		{
			CDialog.Frame(this, vuText.WindowVersion);
			CProgram.pipeClient.getGuardXStatus();
			CPipeMethods p = CProgram.pipeClient;
			CDialog.Fill(this, CLanguage.Get(vuText.VersInfoProduktversion) + " " + p.ver_service,
				CLanguage.Get(vuText.VersInfoUpdateVersion) + " " + p.ver_update,
				CLanguage.Get(vuText.VersInfoScanengineversion) + " " + p.ver_t3,
				CLanguage.Get(vuText.VersInfoVirendatenbank) + " " + p.ver_vdb + " (" + CStaticFunctions.convertFiletimeToString(p.ver_vdb_date, true) + ")",
				"CSID " + p.crccsid.ToString("X8"));
		}
	}
}
