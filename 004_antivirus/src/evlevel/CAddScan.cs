using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The scan profile dialog (Add and Edit of the scan page).
	/// </summary>
	public class CAddScan : Form
	{
		public CAddScan(bool isNew, int scheduleIndex)
		{
			Icon = CProgram.MainIcon;
			Text = CLanguage.Get(isNew ? vuText.WindowScanHinzufuegen : vuText.WindowScanBearbeiten).Replace("%pn", CProgram.productName);
		}
	}
}
