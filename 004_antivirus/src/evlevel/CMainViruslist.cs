using System;
using System.Drawing;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The quarantine page of the main window (CDisplayNavi shows it, the Edit menu calls its
	/// handlers). Only the page so far: its list and actions are not written yet.
	/// </summary>
	public class CMainViruslist : UserControl
	{
		/// <summary>
		/// The address CSendRaltano hands over for sending entries to the lab.
		/// </summary>
		public string email = "";

		public CMainViruslist()
		{
			Location = new Point(9, 113);
			Name = "CMainViruslist";
			Size = new Size(711, 350);
			BackColor = CProgram.windowBackgroundColor;
			BackgroundImage = (Image)CProgram.VUImages["background_main"];
		}

		public void getViruslist()
		{
		}

		public void bCleanBadlist_Click(object sender, EventArgs e)
		{
		}

		public void bClean_Click(object sender, EventArgs e)
		{
		}

		public void bCopyBack_Click(object sender, EventArgs e)
		{
		}

		public void bFileFree_Click(object sender, EventArgs e)
		{
		}

		public void bDeleteAndSave_Click(object sender, EventArgs e)
		{
		}

		public void bDeleteVirus_Click(object sender, EventArgs e)
		{
		}

		public void bRemover_Click(object sender, EventArgs e)
		{
		}

		public void bAdviceSystem_Click(object sender, EventArgs e)
		{
		}
	}
}
