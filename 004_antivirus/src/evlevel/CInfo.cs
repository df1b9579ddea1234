using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The product information dialog of the main menu: only its window so far; its contents
	/// are not written yet.
	/// </summary>
	public class CInfo : Form
	{
		public CInfo()
		{
			Icon = CProgram.MainIcon;
			Text = CLanguage.Get(vuText.WindowInfos).Replace("%pn", CProgram.productName);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			ShowInTaskbar = false;
			MaximizeBox = false;
			MinimizeBox = false;
			BackColor = CProgram.windowBackgroundColorImage;
		}
	}
}
