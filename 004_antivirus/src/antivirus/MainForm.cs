/*
 * Builds the main window of the antivirus client and keeps its pages in step with the service. The
 * constructor registers the window in the static mainform field and sets the menu texts.
 * MainForm_Load creates the pages, picks the first page from argv[0] and then starts a
 * PipeWatcher. After Load, service events reach WndProc as WM_CHANGED_EVENT, and the watcher's
 * ENABLE_LISTENER callback also arrives; both end in ServiceStateChanged, which reloads license,
 * infection list, scan profiles, system state and update times as the event code asks and then
 * restyles the navigation. Shown starts a scan or shows the license list once the window is
 * visible, and FormClosing stops the watcher.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using prineren;
using RenmeVia;

namespace antivirus
{
    /// <summary>
    /// The main window: the navigation bar switches between the scan, quarantine, update and
    /// Guard pages; the view option the program was started with picks the first page. The
    /// service's events arrive as WM_CHANGED_EVENT (the event code in wParam) through the pipe
    /// watcher and refresh the state the pages show.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Set as the first step of the constructor, so it points at this window even while its
        /// controls are still being built.
        /// </summary>
        public static MainForm mainform;

        /// <summary>
        /// The pages and the navigation bar stay null until MainForm_Load, which is why WndProc
        /// checks displaynavi before it handles a service event.
        /// </summary>
        public MainScan mainscan;
        public MainViruslist mainviruslist;
        public MainUpdate mainupdate;
        public MainStatus mainstatus;
        public DisplayNavi displaynavi;

        private CustomControlsMenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        public ToolStripMenuItem editToolStripMenuItem;
        private ToolStripMenuItem extrasToolStripMenuItem;
        /// <summary>
        /// Its Click handler still calls Program.CheckAuthorization before the settings dialog
        /// opens.
        /// </summary>
        private PasswordProtectedToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem logToolStripMenuItem;
        private ToolStripMenuItem languageToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem versionInfoToolStripMenuItem;
        private ToolStripMenuItem licenseToolStripMenuItem;
        private ToolStripMenuItem supportFileToolStripMenuItem;

        /// <summary>
        /// The start arguments; argv[0] is the view option that both Load and Shown compare against
        /// fixed words such as SCAN or SHOWLICENSE.
        /// </summary>
        private readonly string[] argv;
        /// <summary>
        /// The scan request from the caller may be null; Shown then builds one from argv, but only
        /// when argv[0] is SCAN.
        /// </summary>
        private ScanInfo scanInfo;
        /// <summary>
        /// Null until Load runs, hence the null-conditional Stop in FormClosing.
        /// </summary>
        private PipeWatcher pipewatcher;

        public MainForm(string[] argv, ScanInfo scanInfo)
        {
            mainform = this;
            this.argv = argv;
            this.scanInfo = scanInfo;
            InitializeComponent();
            Icon = Branding.MainIcon;
            BackColor = Branding.MainWindowBackgroundColor;
            // The texts can only be set after InitializeComponent, because that is where the menu
            // items they go into are created.
            SetText();
        }

        /// <summary>
        /// Creates only the menu strip and its items and wires their handlers; the pages are added
        /// later, in MainForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            mainMenuStrip = new CustomControlsMenuStrip();
            fileToolStripMenuItem = new ToolStripMenuItem { Name = "fileToolStripMenuItem" };
            exitToolStripMenuItem = new ToolStripMenuItem { Name = "exitToolStripMenuItem" };
            editToolStripMenuItem = new ToolStripMenuItem { Name = "editToolStripMenuItem", Enabled = false };
            extrasToolStripMenuItem = new ToolStripMenuItem { Name = "extrasToolStripMenuItem" };
            settingsToolStripMenuItem = new PasswordProtectedToolStripMenuItem { Name = "settingsToolStripMenuItem" };
            logToolStripMenuItem = new ToolStripMenuItem { Name = "logToolStripMenuItem" };
            languageToolStripMenuItem = new ToolStripMenuItem { Name = "languageToolStripMenuItem" };
            helpToolStripMenuItem = new ToolStripMenuItem { Name = "helpToolStripMenuItem" };
            versionInfoToolStripMenuItem = new ToolStripMenuItem { Name = "versionInfoToolStripMenuItem" };
            licenseToolStripMenuItem = new ToolStripMenuItem { Name = "licenseToolStripMenuItem" };
            supportFileToolStripMenuItem = new ToolStripMenuItem { Name = "supportFileToolStripMenuItem" };
            mainMenuStrip.SuspendLayout();
            SuspendLayout();

            fileToolStripMenuItem.DropDownItems.Add(exitToolStripMenuItem);
            extrasToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { settingsToolStripMenuItem, logToolStripMenuItem, languageToolStripMenuItem });
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { versionInfoToolStripMenuItem, licenseToolStripMenuItem, supportFileToolStripMenuItem });
            mainMenuStrip.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, editToolStripMenuItem, extrasToolStripMenuItem, helpToolStripMenuItem });
            mainMenuStrip.Location = new Point(0, 0);
            mainMenuStrip.Name = "mainMenuStrip";
            mainMenuStrip.Size = new Size(730, 24);

            exitToolStripMenuItem.Click += (sender, e) => Close();
            settingsToolStripMenuItem.Click += settingsToolStripMenuItem_Click;
            // ShowLog shows itself as a dialog.
            logToolStripMenuItem.Click += (sender, e) => new ShowLog();
            languageToolStripMenuItem.DropDownOpening += languageToolStripMenuItem_DropDownOpening;
            versionInfoToolStripMenuItem.Click += (sender, e) => new VersInfo().ShowDialog(this);
            licenseToolStripMenuItem.Click += (sender, e) => ShowLicenseList();
            supportFileToolStripMenuItem.Click += supportFileToolStripMenuItem_Click;
            // A drop-down needs an item to open; the languages are listed when it opens.
            languageToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem());

            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(730, 475);
            Controls.Add(mainMenuStrip);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MainMenuStrip = mainMenuStrip;
            MaximizeBox = false;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Load += MainForm_Load;
            Shown += MainForm_Shown;
            FormClosing += MainForm_FormClosing;
            mainMenuStrip.ResumeLayout(false);
            mainMenuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Sets every menu text from the language strings, with %pn in the exit text replaced by
        /// the product name. It is called from the constructor and again from LanguageChanged.
        /// </summary>
        public void SetText()
        {
            Text = Program.ProductName;
            fileToolStripMenuItem.Text = Lang.Get("MainMenuDatei");
            exitToolStripMenuItem.Text = Lang.Get("MainMenuBeenden").Replace("%pn", Program.ProductName);
            editToolStripMenuItem.Text = Lang.Get("MainMenuBearbeiten");
            extrasToolStripMenuItem.Text = Lang.Get("MainMenuExtras");
            settingsToolStripMenuItem.Text = Lang.Get("MainMenuEinstellungen");
            logToolStripMenuItem.Text = Lang.Get("MainMenuProtokoll");
            languageToolStripMenuItem.Text = Lang.Get("MainMenuSprache");
            helpToolStripMenuItem.Text = Lang.Get("MainMenuHilfe");
            versionInfoToolStripMenuItem.Text = Lang.Get("MainMenuVersionsinformationen");
            licenseToolStripMenuItem.Text = Lang.Get("LicenseLizenzschluessel");
            supportFileToolStripMenuItem.Text = Lang.Get("MainMenuSupportInfoSpeichern");
        }

        /// <summary>
        /// Runs once before the window is first shown: it creates the pages, chooses the starting
        /// page and only then starts listening for service events.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            mainscan = new MainScan();
            mainviruslist = new MainViruslist();
            // The Edit menu holds the quarantine page's actions; DisplayNavi enables it on that page.
            editToolStripMenuItem.DropDownItems.AddRange(mainviruslist.EditMenuItems);
            mainupdate = new MainUpdate();
            mainstatus = new MainStatus();
            displaynavi = new DisplayNavi();
            // The four pages and the navigation bar are all added at once; below, only the choice
            // of the checked navigation button differs.
            Controls.AddRange(new Control[] { mainscan, mainviruslist, mainupdate, mainstatus, displaynavi });
            // The quarantine list is filled before the navigation is styled and before any service
            // event can ask for it again.
            mainviruslist.LoadViruslist();

            // For example, a start with VIRUSFOUND or INFECTED opens the quarantine page. Any
            // value not listed, such as SHOWLICENSE, falls back to the Guard page.
            switch (argv[0])
            {
                case "SCAN":
                case "SHOWVIRUSSCAN":
                    displaynavi.nbScan.Checked = true;
                    break;
                case "VIRUSFOUND":
                case "INFECTED":
                    displaynavi.nbQuarantaene.Checked = true;
                    break;
                case "SHOWAUTOUPDATE":
                    displaynavi.nbUpdate.Checked = true;
                    break;
                default:
                    displaynavi.nbGuard.Checked = true;
                    break;
            }
            // Styling follows the button choice. Load and ServiceStateChanged pass true to
            // setControlStyle; showQuarantine and ShowPage pass false.
            displaynavi.SetNaviButtonStyle();
            displaynavi.setControlStyle(true);

            // The watcher sets this window as the event window of its own connection; once it
            // listens, the state is read again, as events before that are not seen.
            pipewatcher = new PipeWatcher(Handle, PipeWatcherThreadMethod, 16385u);
            // Started last, once the Handle exists and the pages that ServiceStateChanged touches
            // are in place.
            pipewatcher.Start();
        }

        /// <summary>
        /// Runs on the watcher's thread.
        /// </summary>
        private void PipeWatcherThreadMethod(int messageid, string text)
        {
            // Only ENABLE_LISTENER is acted on. IsHandleCreated keeps BeginInvoke from being
            // called on a window without a handle, and BeginInvoke moves the full refresh onto the
            // UI thread without making the watcher wait.
            if (messageid == (int)Commonconstants.Messageref.ENABLE_LISTENER && IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(() => ServiceStateChanged(Globals.STATUSCHANGED_ALL)));
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Only SCAN starts a scan here; SHOWVIRUSSCAN merely opened the scan page in Load.
            if (argv[0] == "SCAN")
            {
                try
                {
                    // A ScanInfo given to the constructor is used as is; otherwise one is parsed
                    // from argv. An InvalidOperationException from that parse is logged and
                    // reported, and no scan is started.
                    scanInfo = scanInfo ?? new ScanInfo(argv);
                }
                catch (InvalidOperationException ex)
                {
                    Program.protoHelper.WriteToServiceLog(common.LogLevel.Info, ex.Message);
                    MessageBox.Show(Lang.Get("MainScanNichtGestartet"), Lang.Get("MainScanScan"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A non-empty profile name takes precedence; with an empty name, the path list is
                // scanned instead.
                if (scanInfo.ProfileName != string.Empty)
                {
                    mainscan.StartScan(scanInfo.ProfileName);
                }
                else
                {
                    mainscan.StartScan(scanInfo.PathList);
                }
            }
            else if (argv[0] == "SHOWLICENSE" || Program.ShowLicense)
            {
                ShowLicenseList();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The watcher is null if Load never ran, so it is stopped only when it exists.
            pipewatcher?.Stop();
        }

        public void showQuarantine()
        {
            displaynavi.nbQuarantaene.Checked = true;
            // Like ShowPage, this passes false to setControlStyle, while Load and
            // ServiceStateChanged pass true.
            displaynavi.setControlStyle(false);
        }

        private void ShowPage(int tab)
        {
            // The index order is Guard, scan, quarantine, update. For example, tab 2 checks
            // nbQuarantaene; values outside 0 to 3 change nothing.
            MyNaviButton[] buttons = { displaynavi.nbGuard, displaynavi.nbScan, displaynavi.nbQuarantaene, displaynavi.nbUpdate };
            if (tab >= 0 && tab < buttons.Length)
            {
                buttons[tab].Checked = true;
                displaynavi.setControlStyle(false);
            }
        }

        private void ShowMe()
        {
            // A minimized window is restored before it is activated.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Win32.WM_QUERYENDSESSION:
                    // Returning 1 agrees to the session ending. The flag is set so that the Close
                    // triggered by the following WM_ENDSESSION runs with CloseWithoutAsking
                    // already true.
                    m.Result = (IntPtr)1;
                    Program.CloseWithoutAsking = true;
                    break;
                case Win32.WM_ENDSESSION:
                case Globals.WM_CLOSE_WITHOUT_ASKING:
                    // Both session end and WM_CLOSE_WITHOUT_ASKING set the flag before Close, so
                    // the closing code sees it.
                    Program.CloseWithoutAsking = true;
                    Close();
                    break;
                // WM_USER + 0x43: another copy asks to show a page (wParam 0 Guard, 1 scan, 2
                // quarantine, 3 update).
                case Globals.WM_SWITCH_TAB:
                    ShowMe();
                    ShowPage((int)m.WParam);
                    break;
                case Globals.WM_CHANGED_EVENT:
                    // Events that arrive before Load are dropped; the listener callback reads the
                    // whole state once the watcher is running.
                    if (displaynavi != null)
                    {
                        ServiceStateChanged((int)m.WParam);
                    }
                    break;
            }
            // Checked outside the switch. Every message, handled or not, still goes on to
            // base.WndProc.
            if (m.Msg == Program.WM_SHOWME)
            {
                ShowMe();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Reads again what the service's event concerns (STATUSCHANGED_* code) and shows it.
        /// </summary>
        private void ServiceStateChanged(int code)
        {
            // A language change only needs the texts set again, so it returns before any reload.
            if (code == Globals.STATUSCHANGED_LANGUAGE)
            {
                LanguageChanged();
                return;
            }
            if (code == Globals.STATUSCHANGED_ALL || code == Globals.STATUSCHANGED_LICENSE)
            {
                Program.LoadLicense();
            }
            if (code == Globals.STATUSCHANGED_ALL || code == Globals.STATUSCHANGED_VIRUSLIST)
            {
                mainviruslist.LoadViruslist();
            }
            if (code == Globals.STATUSCHANGED_SCANLIST || code == Globals.STATUSCHANGED_SCANITEM)
            {
                mainscan.LoadScanProfiles();
            }
            // System state and update times are read again on every event except a language
            // change.
            Program.GetSystemState();
            Program.protoHelper.GetUpdateTimes(out Program.lastUpdate, out Program.nextUpdate, out Program.vdbNeedsUpdate);
            if (code == Globals.STATUSCHANGED_UPDATE || code == Globals.STATUSCHANGED_UPDATE_FINISHED || code == Globals.STATUSCHANGED_VDB_SDB_T3)
            {
                Program.versions = Program.protoHelper.GetAllVersions();
            }
            // When an update finishes, the update buttons come back and a green alert is set, both
            // its text and the message id it was taken from.
            if (code == Globals.STATUSCHANGED_UPDATE_FINISHED)
            {
                mainupdate.EnableUpdateButtons();
                mainupdate.setAlert(updAlert.green, Lang.Get("UpdateAllesNeuestenStand"));
                mainupdate.setCurrentAlertMsgId("UpdateAllesNeuestenStand");
            }
            mainupdate.setMainUpdateLabels(true);
            displaynavi.SetNaviButtonStyle();
            displaynavi.setControlStyle(true);
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Program.CheckAuthorization())
            {
                // The settings dialog opens on its update tab, and only after authorization
                // succeeds.
                new Settings("tpUpdate").ShowDialog(this);
            }
        }

        private void ShowLicenseList()
        {
            using (LicenseList licenseList = new LicenseList())
            {
                licenseList.ShowDialog(this);
            }
        }

        private void supportFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The name is the product name, then _support_, then the local time as
                // ddMMyyyy_HHmm, then .zip.
                dialog.FileName = Program.ProductName + "_support_" + DateTime.Now.ToString("ddMMyyyy_HHmm") + ".zip";
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // The service writes the file only after OK. Cancelling does nothing, and a false
                // result from the service shows an error.
                if (dialog.ShowDialog(this) == DialogResult.OK && !Program.protoHelper.SaveSupportfile(dialog.FileName))
                {
                    MessageBox.Show(Lang.Get("SupportReportFailed"), Lang.Get("MainMenuSupportInfoSpeichern"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Lists the languages the language file holds, the current one checked.
        /// </summary>
        private void languageToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // This clears the placeholder item from InitializeComponent as well as any earlier
            // list, so the list is rebuilt every time the menu opens.
            languageToolStripMenuItem.DropDownItems.Clear();
            foreach (CultureInfo culture in Lang.GetAvailableLanguages())
            {
                ToolStripMenuItem item = new ToolStripMenuItem(culture.NativeName) { Checked = Lang.IsCurrentLanguage(culture), Tag = culture };
                // The culture travels in the item's Tag, so each click reads the culture of the
                // item that was clicked.
                item.Click += (s, args) => ChooseLanguage((CultureInfo)((ToolStripMenuItem)s).Tag);
                languageToolStripMenuItem.DropDownItems.Add(item);
            }
        }

        private void ChooseLanguage(CultureInfo culture)
        {
            // The choice is saved and the service is told before the texts are applied here.
            Lang.SaveLanguage(culture);
            Program.protoHelper.LanguageChanged();
            LanguageChanged();
        }

        /// <summary>
        /// Loads the saved language and sets the texts of the window and its pages again.
        /// </summary>
        private void LanguageChanged()
        {
            // The language must be reloaded before any SetText call, since every text below is
            // read through Lang.Get.
            Lang.ReloadLanguage();
            Program.messageBoxManager.LocalizeButtonTexts();
            Program.AuthorizationFormUpdateLanguage();
            SetText();
            displaynavi.SetText();
            mainscan.SetText();
            mainviruslist.SetText();
            mainupdate.setMainUpdateLabels(true);
            mainstatus.setControlStyle();
            displaynavi.SetNaviButtonStyle();
            displaynavi.setControlStyle(true);
        }
    }
}
