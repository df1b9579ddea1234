/*
 * Shows the licenses reported over the shared pipe client and lets the user add a license file,
 * open the activation-key dialog, delete the selected license or clean the list. Every action that
 * changes licenses sends its request through the pipe client and then calls getLicenses, which
 * clears and rebuilds the list view from indexed values and resets the button states. The
 * constructor adds the columns only after InitializeComponent has created the list view. It also
 * runs setBackgroundColorAndImages before setText, because the button layout in setText depends on
 * which buttons are marked MyVisible.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using renmevia;

namespace evlevel
{
	/// <summary>
	/// shows the registered licenses
	/// </summary>
	public partial class CLicense : Form
	{
		/// <summary>
		/// Taken from CProgram. Every request and the reading of its reply go through this one
		/// connection.
		/// </summary>
		private CPipeMethods pipeClient = null;
		/// <summary>
		/// Index of the column whose last click used direction 1. The value -1 means the next click
		/// on any column uses direction 1.
		/// </summary>
		private int iSortedCol = -1;
		/// <summary>
		/// These indices follow the order of Columns.Add in the constructor: 0 description, 1
		/// owner, 2 end date, 3 serial, 4 validity, 5 best.
		/// </summary>
		private const int SUBITEM_BEST = 5;
		private const int SUBITEM_VALID = 4;
		private const int SUBITEM_SERIAL = 3;

		public CLicense()
		{
			this.Icon = CProgram.MainIcon;
			this.Text = CLanguage.Get(vuText.WindowLizenzen).Replace("%pn", CProgram.productName);
			this.pipeClient = CProgram.pipeClient;

			this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

			InitializeComponent();

			this.lvLicenses.Columns.Add(CLanguage.Get(vuText.LicenseBeschreibung), 180, HorizontalAlignment.Left);
			this.lvLicenses.Columns.Add(CLanguage.Get(vuText.LicenseBesitzer), 120, HorizontalAlignment.Left);
			this.lvLicenses.Columns.Add(CLanguage.Get(vuText.LicenseAblaufdatum), 80, HorizontalAlignment.Left);
			this.lvLicenses.Columns.Add(CLanguage.Get(vuText.LicenseSeriennummer), 100, HorizontalAlignment.Left);
			this.lvLicenses.Columns.Add(CLanguage.Get(vuText.LicenseGültigkeit), 100, HorizontalAlignment.Left);
			this.lvLicenses.Columns.Add(CLanguage.Get(vuText.LicenseBestLicense), 30, HorizontalAlignment.Left);
			// The best column stays hidden. Its value is only used to colour the row in
			// getLicenses.
			this.lvLicenses.Columns[SUBITEM_BEST].Visible = false;

			this.setBackgroundColorAndImages();
			this.setText();

			this.getLicenses();
		}

		private void setBackgroundColorAndImages()
		{
			this.BackgroundImage = (Image)CProgram.VUImages["background_window"];

			// App types 4100 to 4103 hide the activation-key button, and type 4104 hides the
			// add-file button.
			if (CProgram.MY_APPTYPE == 4100 ||
				CProgram.MY_APPTYPE == 4101 ||
				CProgram.MY_APPTYPE == 4102 ||
				CProgram.MY_APPTYPE == 4103)
			{
				this.bAddActivationKey.MyVisible = false;
			}
			else
			{
				this.bAddActivationKey.MyVisible = true;
			}

			if (CProgram.MY_APPTYPE == 4104)
			{
				this.bAdd.MyVisible = false;
			}

			if (this.BackgroundImage == null)
				this.BackColor = CProgram.windowBackgroundColor;
			else
				this.BackColor = CProgram.windowBackgroundColorImage;
		}

		private void setText()
		{
			this.bAdd.MyText = CLanguage.Get(vuText.LicenseLizenzHinzufügen);
			this.bAddActivationKey.MyText = CLanguage.Get(vuText.LicenseHinzufügenActivationKey);
			this.bDelete.MyText = CLanguage.Get(vuText.LicenseLizenzLoeschen);
			this.bClean.MyText = CLanguage.Get(vuText.LicenseLizenzBereinigen);

			// AutoSize is switched on with a plain Text caption so each button takes its natural
			// width for the measurement below. At the end AutoSize is switched off and Text is
			// cleared, leaving MyText as the caption.
			this.bAdd.AutoSize = this.bAddActivationKey.AutoSize = this.bDelete.AutoSize = this.bClean.AutoSize = true;
			this.bAdd.Text = CLanguage.Get(vuText.LicenseLizenzHinzufügen);
			this.bAddActivationKey.Text = CLanguage.Get(vuText.LicenseHinzufügenActivationKey);
			this.bDelete.Text = CLanguage.Get(vuText.LicenseLizenzLoeschen);
			this.bClean.Text = CLanguage.Get(vuText.LicenseLizenzBereinigen);

			int iWS = 5;
			int iFW = 584;
			int iLeft = 612;
			int iTop = 201;

			// The natural widths are used, with 5 px gaps and height 30, only if their sum fits in
			// 584 - 30 = 554. Hidden buttons are counted in this sum too. Buttons are placed right
			// to left from x = 612.
			if (this.bAdd.Size.Width + this.bAddActivationKey.Size.Width + this.bDelete.Size.Width + this.bClean.Size.Width <= iFW - iWS * 6)
			{
				if (this.bAdd.MyVisible)
					this.bAdd.Location = new Point(iLeft -= this.bAdd.Size.Width, iTop);
				// When the add button is hidden, the activation-key button takes the rightmost
				// slot with no gap.
				if (this.bAddActivationKey.MyVisible && !this.bAdd.MyVisible)
					this.bAddActivationKey.Location = new Point(iLeft -= this.bAddActivationKey.Size.Width, iTop);
				else if (this.bAddActivationKey.MyVisible)
					this.bAddActivationKey.Location = new Point(iLeft -= this.bAddActivationKey.Size.Width + iWS, iTop);

				this.bDelete.Location = new Point(iLeft -= this.bDelete.Size.Width + iWS, iTop);
				this.bClean.Location = new Point(iLeft -= this.bClean.Size.Width + iWS, iTop);
				if (this.bAdd.MyVisible)
					this.bAdd.Size = new Size(this.bAdd.Width, 30);
				if (this.bAddActivationKey.MyVisible)
					this.bAddActivationKey.Size = new Size(this.bAddActivationKey.Width, 30);
				this.bDelete.Size = new Size(this.bDelete.Width, 30);
				this.bClean.Size = new Size(this.bClean.Width, 30);
			}
			else
			{
				// Otherwise every button gets width (584 - 15) / 4 = 142 and height 35. With all
				// visible: add at 470, activation key at 323, delete at 176, clean at 29.
				int iNW = (iFW - iWS * 3) / 4;
				if (this.bAdd.MyVisible)
					this.bAdd.Location = new Point(iLeft -= iNW, iTop);
				if (this.bAddActivationKey.MyVisible && !this.bAdd.MyVisible)
					this.bAddActivationKey.Location = new Point(iLeft -= iNW, iTop);
				else if (this.bAddActivationKey.MyVisible)
					this.bAddActivationKey.Location = new Point(iLeft -= iNW + iWS, iTop);
				this.bDelete.Location = new Point(iLeft -= iNW + iWS, iTop);
				this.bClean.Location = new Point(iLeft -= iNW + iWS, iTop);
				if (this.bAdd.MyVisible)
					this.bAdd.Size = new Size(iNW, 35);
				if (this.bAddActivationKey.MyVisible)
					this.bAddActivationKey.Size = new Size(iNW, 35);
				this.bDelete.Size = new Size(iNW, 35);
				this.bClean.Size = new Size(iNW, 35);
			}

			this.bAdd.AutoSize = this.bAddActivationKey.AutoSize = this.bDelete.AutoSize = this.bClean.AutoSize = false;
			this.bAdd.Text = this.bAddActivationKey.Text = this.bDelete.Text = this.bClean.Text = "";
		}

		/// <summary>
		/// gets a list with the registered licenses and places it in the listview
		/// </summary>
		private void getLicenses()
		{
			int iRC = 0;
			string sInfo = "";
			// The command and end-of-stream marker are written first, then the return code is
			// read. ReadTextData runs before the GetHashValue lookups below.
			this.pipeClient.WriteCommand("LICENSE_LIST");
			this.pipeClient.WriteEndStream();
			this.pipeClient.ReadReturnValue(ref iRC, ref sInfo);
			this.pipeClient.ReadTextData();

			this.lvLicenses.Items.Clear();

			// Only return code 100 fills the list. Any other code leaves it empty and disables
			// clean.
			if (iRC == 100)
			{
				int i = 0;

				// Entries are keyed DESCRIPTION0, DESCRIPTION1 and so on. The loop stops at the
				// first empty description, so entries after a gap are never shown.
				while (true)
				{
					// create an item
					ListViewItem newItem = new ListViewItem(this.pipeClient.GetHashValue("DESCRIPTION" + i), 0);
					if(newItem.Text == "")
					{
						// we are at the end
						break;
					}

					newItem.SubItems.Add(this.pipeClient.GetHashValue("OWNER" + i));
					// Only the first 10 characters of the converted end date are kept. Substring
					// throws if the converted string is shorter.
					newItem.SubItems.Add(CStaticFunctions.convertFiletimeToString(this.pipeClient.GetHashValue("ENDDATE" + i), false).Substring(0, 10));
					newItem.SubItems.Add(this.pipeClient.GetHashValue("SERIAL" + i));
					newItem.SubItems.Add(this.pipeClient.GetHashValue("VALID" + i));
					newItem.SubItems.Add(this.pipeClient.GetHashValue("BEST" + i));
					if (newItem.SubItems[SUBITEM_BEST].Text.ToUpper() == "YES")
						newItem.BackColor = Color.FromArgb(255, 210, 0);

					// VALID is read as bit flags, and Convert.ToInt32 throws on non-numeric text.
					// Bits 0 and 1 together mean valid. For example, iValid = 2 fails the first
					// test (2 & 3 = 2) and shows the invalid-signature text. Bit 0 alone shows the
					// invalid-date text, bit 2 shows revoked, and anything else shows expired.
					int iValid = System.Convert.ToInt32(newItem.SubItems[SUBITEM_VALID].Text);

					if ((iValid & 3) == 3)
						newItem.SubItems[SUBITEM_VALID].Text = CLanguage.Get(vuText.LicenseLizenzGueltig);
					else if ((iValid & 2) == 2)
						newItem.SubItems[SUBITEM_VALID].Text = CLanguage.Get(vuText.LicenseLizenzAbgelaufen) + " " + CLanguage.Get(vuText.LicenseSignaturUngueltig);
					else if ((iValid & 1) == 1)
						newItem.SubItems[SUBITEM_VALID].Text = CLanguage.Get(vuText.LicenseLizenzAbgelaufen) + " " + CLanguage.Get(vuText.LicenseDatumUngueltig);
					else if ((iValid & 4) == 4)
						newItem.SubItems[SUBITEM_VALID].Text = CLanguage.Get(vuText.LicenseRevoked);
					else
						newItem.SubItems[SUBITEM_VALID].Text = CLanguage.Get(vuText.LicenseLizenzAbgelaufen);

					newItem.UseItemStyleForSubItems = true;

					this.lvLicenses.Items.Add(newItem);

					i++;
				}
			}

			// Delete is disabled after every reload. Only lvLicenses_SelectedIndexChanged enables
			// it, once a row is selected.
			if (this.lvLicenses.Items.Count < 1)
			{
				// no licenses
				this.bClean.Enabled = false;
				this.bDelete.Enabled = false;
				this.bAdd.Enabled = true;
			}
			else
			{
				this.bClean.Enabled = true;
				this.bDelete.Enabled = false;
				this.bAdd.Enabled = true;
			}
		}

		private void bAdd_Click(object sender, EventArgs e)
		{
			// The dialog starts in the user's Personal folder. The file is processed in
			// openLicenseFile_FileOk, which runs only when the user confirms a file.
			this.openLicenseFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			this.openLicenseFile.ShowDialog();
		}

		private void openLicenseFile_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string line;
			List<string> licenseLines = new List<string>();
			
			// The file is read with Encoding.Default, and each line is sent as one array element.
			using (StreamReader myReader = new StreamReader(openLicenseFile.FileName, Encoding.Default))
			{
				while (!myReader.EndOfStream)
				{
					line = myReader.ReadLine();
					licenseLines.Add(line);
				}
			}

			// 100 reloads the list and 105 reports a duplicate license. Any other code shows a
			// generic failure, and in both error cases the list is not reloaded.
			int iRet = this.pipeClient.addLicense(licenseLines.ToArray());
			if (iRet == 100)
			{
				getLicenses();
			}
			else if (iRet == 105)
			{
				MessageBox.Show(CLanguage.Get(vuText.LicenseLizenzBereitsVorhanden), CLanguage.Get(vuText.LicenseLizenz), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				MessageBox.Show(CLanguage.Get(vuText.LicenseNichtHinzugefuegt), CLanguage.Get(vuText.LicenseLizenz), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void lvLicenses_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// A new column is sorted with direction 1. A second click on the same column uses -1
			// and resets iSortedCol, so a third click goes back to 1.
			if (this.iSortedCol != e.Column)
			{
				this.lvLicenses.ListViewItemSorter = new ListViewItemComparer(e.Column, 1);
				this.iSortedCol = e.Column;
			}
			else
			{
				this.lvLicenses.ListViewItemSorter = new ListViewItemComparer(e.Column, -1);
				this.iSortedCol = -1;
			}
		}

		private void bClean_Click(object sender, EventArgs e)
		{
			int iRC = 0;

			iRC = this.pipeClient.cleanLicenses();

			// 103 shows an information message and 100 shows nothing. Any other code reports that
			// a license was not removed. The list is reloaded in every case.
			if (iRC == 103)
			{
				MessageBox.Show(CLanguage.Get(vuText.LicenseAlleLizenzenGueltig), CLanguage.Get(vuText.LicenseLizenz), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (iRC != 100)
			{
				MessageBox.Show(CLanguage.Get(vuText.LicenseMinderstensEinLizenzNichtGeloescht), CLanguage.Get(vuText.LicenseLizenz), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			getLicenses();
		}

		private void bDelete_Click(object sender, EventArgs e)
		{
			// MultiSelect is false, so at most one item is deleted. The license is identified by
			// the text of its serial subitem.
			foreach (ListViewItem item in this.lvLicenses.SelectedItems)
			{
				if (!this.pipeClient.deleteLicense(item.SubItems[SUBITEM_SERIAL].Text, false))
				{
					MessageBox.Show(CLanguage.Get(vuText.LicenseNichtGeloescht), CLanguage.Get(vuText.LicenseLizenz), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			getLicenses();
		}

		private void lvLicenses_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.lvLicenses.SelectedIndices.Count > 0)
			{
				this.bDelete.Enabled = true;
				this.bAdd.Enabled = true;
			}
			else
			{
				this.bDelete.Enabled = false;
				this.bAdd.Enabled = true;
			}
		}

		private void bAddActivationKey_Click(object sender, EventArgs e)
		{
			// The dialog is modal. The list is reloaded after it closes, whatever the result.
			CActivation dialog = new CActivation();
			dialog.ShowDialog();
			getLicenses();
		}
	}
}
