using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The contact dialog of the main menu: the product of the specification, its virus hotline
	/// (the analysis lab) and this Windows version, as a support request needs them.
	/// </summary>
	public class CContact : Form
	{
		public CContact()
		{
			CDialog.Frame(this, vuText.WindowKontakt);
			CDialog.Fill(this, CProgram.specifications.ReadValueUTF8("product/productname"),
				CLanguage.Get(vuText.ContactVirushotline) + " " + CProgram.analyselab,
				CLanguage.Get(vuText.ContactWindowsVersion) + " " + System.Environment.OSVersion.VersionString);
		}
	}
}
