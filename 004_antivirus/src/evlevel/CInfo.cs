using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The product information dialog of the main menu: the product of the specification and the
	/// service's version.
	/// </summary>
	public class CInfo : Form
	{
		public CInfo()
		{
			CDialog.Frame(this, vuText.WindowInfos);
			CDialog.Fill(this, CProgram.specifications.ReadValueUTF8("product/productname") + " (" + CProgram.specifications.ReadValueUTF8("product/producttype") + ")",
				CLanguage.Get(vuText.InfoVersion) + " " + CProgram.pipeClient.ver_service);
		}
	}
}
