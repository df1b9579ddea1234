/*
 * A dialog that creates or edits the scheduled scan in one schedule slot, given by its index. The
 * constructor reads the slot and, when editing, the profile's paths through a CConfigFile, then
 * sets the controls. setControlStyle enables the schedule controls according to the automatic
 * checkbox and the chosen interval. bOK_Click validates the input, sets every key in the same
 * CConfigFile and only then calls writeConfigFile. The dialog closes with OK unless that call
 * returns 404.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The scan profile dialog of the scan page (Add and Edit): the profile's name, the paths it
	/// scans (chosen with CMyBrowser) and its schedule. OK writes the schedule to
	/// scheduledscanning/schedule&lt;index&gt;/{status,type,weekdays,profile,time}, the keys CMainScan
	/// reads, and the paths to profiles/&lt;name&gt;/path&lt;n&gt;, and saves the configuration.
	/// </summary>
	public class CAddScan : Form
	{
		private readonly bool isNew;
		private readonly int scheduleIndex;
		private readonly CConfigFile configFile;
		/// <summary>
		/// Empty for a new profile. When editing, it holds the stored profile key, which names the
		/// profile section and is written back unchanged.
		/// </summary>
		private readonly string oldProfile = "";

		private Label lNameU, lName, lPathU, lAm, lAmMonat, lUm, lUhr;
		private TextBox tbName;
		private ListBox lbPaths;
		private CMyTextButton bAddPath, bDeletePath, bOK, bCancel;
		private CheckBox cbAutomatic;
		private RadioButton rbDaily, rbWeekly, rbMonthly;
		private ComboBox cbWeekday;
		private NumericUpDown nudDay;
		private DateTimePicker dtpTime;
		private System.ComponentModel.IContainer components = new System.ComponentModel.Container();

		public CAddScan(bool isNew, int scheduleIndex)
		{
			this.isNew = isNew;
			this.scheduleIndex = scheduleIndex;
			Icon = CProgram.MainIcon;
			// %pn in the localized title is replaced by the product name.
			Text = CLanguage.Get(isNew ? vuText.WindowScanHinzufuegen : vuText.WindowScanBearbeiten).Replace("%pn", CProgram.productName);
			InitializeComponent();
			BackgroundImage = (Image)CProgram.VUImages["background_window"];
			BackColor = BackgroundImage == null ? CProgram.windowBackgroundColor : CProgram.windowBackgroundColorImage;

			configFile = new CConfigFile(CProgram.pipeClient, false, false);
			string schedule = RenmeVia.Globals.SCHEDULE + scheduleIndex + "/";
			if (!isNew)
			{
				oldProfile = configFile.ReadValue(schedule + "profile");
				// Shows the long name, but the field is locked because an existing profile key is
				// never renamed here.
				tbName.Text = CMainForm.mainform.mainscan.getLongProfilName(oldProfile);
				tbName.Enabled = false;
				// Reads path0, path1 and so on up to the first empty value, so paths must be
				// numbered without gaps, which is how bOK_Click writes them.
				for (int i = 0; configFile.ReadValue("profiles/" + oldProfile + "/path" + i) != ""; i++)
					lbPaths.Items.Add(configFile.ReadValueUTF8("profiles/" + oldProfile + "/path" + i));
			}
			cbAutomatic.Checked = configFile.ReadValue(schedule + "status").ToUpper() == "YES";
			string type = configFile.ReadValue(schedule + "type").ToUpper();
			rbWeekly.Checked = type == "WEEKLY";
			rbMonthly.Checked = type == "MONTHLY";
			// Any other type falls back to daily, including the empty value of an unused slot.
			rbDaily.Checked = !rbWeekly.Checked && !rbMonthly.Checked;
			int day;
			// weekdays holds the weekday index for weekly schedules and the day of the month for
			// monthly ones. A failed parse leaves day at 0.
			int.TryParse(configFile.ReadValue(schedule + "weekdays"), out day);
			// With type WEEKLY and weekdays "3", index 3 is selected. With MONTHLY and "3", the
			// month day becomes 3 and this box falls back to (int)DayOfWeek.Monday, which is index
			// 1.
			cbWeekday.SelectedIndex = rbWeekly.Checked && day >= 0 && day < 7 ? day : (int)DayOfWeek.Monday;
			nudDay.Value = rbMonthly.Checked && day >= 1 && day <= 31 ? day : 1;
			DateTime time;
			// The stored time must match exactly HH:mm, otherwise 13:00 is used. Only the time of
			// day is later written back.
			dtpTime.Value = DateTime.Today.Add(DateTime.TryParseExact(configFile.ReadValue(schedule + "time"), "HH:mm", null, System.Globalization.DateTimeStyles.None, out time) ? time.TimeOfDay : new TimeSpan(13, 0, 0));
			// Needed once here, because setting Checked in code raises none of the Click handlers.
			setControlStyle(null, EventArgs.Empty);
		}

		/// <summary>
		/// Lays out every control in fixed pixels. The weekday list receives names 0 to 6 in order,
		/// so its SelectedIndex equals the stored weekdays value. The path list allows several
		/// selections for bDeletePath_Click.
		/// </summary>
		private void InitializeComponent()
		{
			Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
			ForeColor = Color.FromArgb(20, 20, 20);
			Font bold = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Pixel);
			lNameU = NewLabel(vuText.MainScanAddScanNameU, 20, 15, bold);
			lName = NewLabel(vuText.MainScanAddScanName, 20, 42, Font);
			tbName = new TextBox { Location = new Point(160, 39), Size = new Size(250, 21), MaxLength = 40 };
			lPathU = NewLabel(vuText.MainScanAddScanPfadU, 20, 75, bold);
			lbPaths = new ListBox { Location = new Point(20, 98), Size = new Size(280, 110), SelectionMode = SelectionMode.MultiExtended, HorizontalScrollbar = true };
			bAddPath = NewButton(vuText.Hinzufügen, 310, 98);
			bDeletePath = NewButton(vuText.Löschen, 310, 133);
			cbAutomatic = new CheckBox { Location = new Point(20, 222), Size = new Size(390, 22), Text = CLanguage.Get(vuText.MainScanAddAutomatischePruefung) };
			rbDaily = new RadioButton { Location = new Point(40, 248), Size = new Size(160, 22), Text = CLanguage.Get(vuText.MainScanAddJedenTag) };
			rbWeekly = new RadioButton { Location = new Point(40, 274), Size = new Size(160, 22), Text = CLanguage.Get(vuText.MainScanAddJedeWoche) };
			rbMonthly = new RadioButton { Location = new Point(40, 300), Size = new Size(160, 22), Text = CLanguage.Get(vuText.MainScanAddJedenMonat) };
			lAm = NewLabel(vuText.MainScanAddAmWoche, 205, 277, Font);
			cbWeekday = new ComboBox { Location = new Point(270, 274), Size = new Size(140, 21), DropDownStyle = ComboBoxStyle.DropDownList };
			for (int i = 0; i < 7; i++)
				cbWeekday.Items.Add(CMainForm.mainform.mainscan.getWeekdaysName(i.ToString()));
			lAmMonat = NewLabel(vuText.MainScanAddAmMonat, 205, 303, Font);
			nudDay = new NumericUpDown { Location = new Point(270, 300), Size = new Size(60, 21), Minimum = 1, Maximum = 31 };
			lUm = NewLabel(vuText.MainScanAddUm, 40, 333, Font);
			dtpTime = new DateTimePicker { Location = new Point(100, 330), Size = new Size(80, 21), Format = DateTimePickerFormat.Custom, CustomFormat = "HH:mm", ShowUpDown = true };
			lUhr = NewLabel(vuText.MainScanAddUhr, 190, 333, Font);
			bOK = NewButton(vuText.OK, 200, 370);
			bCancel = NewButton(vuText.Cancel, 310, 370);
			bCancel.DialogResult = DialogResult.Cancel;

			bAddPath.Click += new EventHandler(bAddPath_Click);
			bDeletePath.Click += new EventHandler(bDeletePath_Click);
			bOK.Click += new EventHandler(bOK_Click);
			cbAutomatic.Click += new EventHandler(setControlStyle);
			rbDaily.Click += new EventHandler(setControlStyle);
			rbWeekly.Click += new EventHandler(setControlStyle);
			rbMonthly.Click += new EventHandler(setControlStyle);
			lbPaths.SelectedIndexChanged += new EventHandler(setControlStyle);

			Controls.AddRange(new Control[] { lNameU, lName, tbName, lPathU, lbPaths, bAddPath, bDeletePath, cbAutomatic, rbDaily, rbWeekly, rbMonthly, lAm, cbWeekday, lAmMonat, nudDay, lUm, dtpTime, lUhr, bOK, bCancel });
			AcceptButton = bOK;
			CancelButton = bCancel;
			AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(430, 415);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		private Label NewLabel(vuText text, int x, int y, Font font)
		{
			return new Label { Location = new Point(x, y), AutoSize = true, BackColor = Color.Transparent, Font = font, Text = CLanguage.Get(text) };
		}

		private CMyTextButton NewButton(vuText text, int x, int y)
		{
			// The buttons are added to components, so they are disposed together with it.
			return new CMyTextButton(components) { Location = new Point(x, y), Size = new Size(100, 28), MyText = CLanguage.Get(text), BackColor = Color.FromArgb(240, 240, 240), Cursor = Cursors.Hand, UseVisualStyleBackColor = false };
		}

		private void setControlStyle(object sender, EventArgs e)
		{
			rbDaily.Enabled = rbWeekly.Enabled = rbMonthly.Enabled = dtpTime.Enabled = cbAutomatic.Checked;
			cbWeekday.Enabled = cbAutomatic.Checked && rbWeekly.Checked;
			nudDay.Enabled = cbAutomatic.Checked && rbMonthly.Checked;
			bDeletePath.Enabled = lbPaths.SelectedItems.Count > 0;
		}

		private void bAddPath_Click(object sender, EventArgs e)
		{
			CMyBrowser browser = new CMyBrowser(CProgram.strHost == ".");
			if (browser.ShowDialog() == DialogResult.OK && browser.PathList != null)
			{
				foreach (string path in browser.PathList)
				{
					// Paths already listed are skipped, compared as exact strings.
					if (!lbPaths.Items.Contains(path))
						lbPaths.Items.Add(path);
				}
			}
		}

		private void bDeletePath_Click(object sender, EventArgs e)
		{
			// Always removes the first selected item, because each removal changes SelectedItems.
			while (lbPaths.SelectedItems.Count > 0)
				lbPaths.Items.Remove(lbPaths.SelectedItems[0]);
			// Called directly because Items.Remove may not raise the handler, and the delete
			// button must be disabled now that nothing is selected.
			setControlStyle(sender, e);
		}

		/// <summary>
		/// A new profile needs a name of letters and digits that no profile has, and every
		/// profile a path; then the profile is saved and the dialog closes.
		/// </summary>
		private void bOK_Click(object sender, EventArgs e)
		{
			// An edit keeps the old key, and tbName is ignored.
			string profile = isNew ? tbName.Text.Trim() : oldProfile;
			if (isNew)
			{
				if (profile == "")
				{
					MessageBox.Show(CLanguage.Get(vuText.MainScanAddKeinScanName), CLanguage.Get(vuText.MainScanAddScanNameU), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				foreach (char c in profile)
				{
					// char.IsLetterOrDigit also accepts non-ASCII letters such as "ä", but any
					// space or punctuation fails; "Full Scan" is refused, for example.
					if (!char.IsLetterOrDigit(c))
					{
						MessageBox.Show(CLanguage.Get(vuText.MainScanAddAlphanummerischeZeichen), CLanguage.Get(vuText.MainScanAddSonderzeichenU), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				// USER_DEFINED is reserved. Slots are read from 0 up to the first slot without a
				// profile. Names are compared in upper case, so "myscan" clashes with "MyScan".
				List<string> names = new List<string> { "USER_DEFINED" };
				for (int i = 0; configFile.ReadValue(RenmeVia.Globals.SCHEDULE + i + "/profile") != ""; i++)
					names.Add(configFile.ReadValue(RenmeVia.Globals.SCHEDULE + i + "/profile").ToUpper());
				if (names.Contains(profile.ToUpper()))
				{
					MessageBox.Show(CLanguage.Get(vuText.MainScanAddKeinenDoppeltenNamen), CLanguage.Get(vuText.MainScanAddScanNameU), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
			}
			// When editing, an empty list is refused only if the profile had paths before. A
			// profile stored without paths can be saved with none.
			if (lbPaths.Items.Count == 0 && (isNew || configFile.ReadValue("profiles/" + profile + "/path0") != ""))
			{
				MessageBox.Show(CLanguage.Get(vuText.MainScanAddWaehlenScannendenBereich), CLanguage.Get(vuText.MainScanAddScanPfadU), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string schedule = RenmeVia.Globals.SCHEDULE + scheduleIndex + "/";
			string type = rbWeekly.Checked ? "WEEKLY" : rbMonthly.Checked ? "MONTHLY" : "DAILY";
			configFile.ChangeValueBool(cbAutomatic.Checked, schedule + "status");
			configFile.ChangeValue(type, schedule + "type");
			// For example, weekly on index 2 stores "2", monthly on day 15 stores "15", and daily
			// stores "0".
			configFile.ChangeValue(rbWeekly.Checked ? cbWeekday.SelectedIndex.ToString() : rbMonthly.Checked ? nudDay.Value.ToString() : "0", schedule + "weekdays");
			configFile.ChangeValue(profile, schedule + "profile");
			configFile.ChangeValue(dtpTime.Value.ToString("HH:mm"), schedule + "time");
			// The old section is cleared first. Otherwise, shrinking three paths to one would
			// leave path1 and path2, which the constructor's loop would read back.
			configFile.CfgDeleteSection("profiles/" + profile);
			for (int i = 0; i < lbPaths.Items.Count; i++)
				configFile.ChangeValueUTF8((string)lbPaths.Items[i], "profiles/" + profile + "/path" + i);
			// Only 404 counts as failure. The dialog then stays open, with the changes still held
			// in configFile.
			if (configFile.writeConfigFile() == 404)
			{
				MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), CLanguage.Get(vuText.Error), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
