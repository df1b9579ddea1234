/*
 * Shows one progress window per running scan profile, keeping every open window in a static table
 * keyed by profile id so other parts of the program can reach it through static helpers. A 500 ms
 * timer calls UpdateControls, which fetches the scan progress on a worker task and then refreshes
 * the counter, infection and status areas in turn. The fetched state is saved in scanState; once
 * it is Finished or Aborted, further refreshes return at once until SetStarted sets it back to
 * Running. Closing the window can stop the scan, and FormClosing removes the window from the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using RenmeVia;
using RenmeVia.scans;
using RenmeVia.scans.scanprofile;

namespace antivirus
{
    public partial class MainScanDetails : Form
    {
        /// <summary>
        /// Timer interval in milliseconds, applied in the constructor; the designer sets the same
        /// value.
        /// </summary>
        private const int GUI_UPDATE_FREQUENCY_MILLISECONDS = 500;

        // nimmt full path mit filename bei langen pfaden und kürzt
        // den pfad etwas bei der anzeige
        private const int _maxPathLabelLength = 53;

        // we create one fenster for each concurrent scan
        // we use the profile id as key in order to allow any name for the scan
        static Dictionary<string, MainScanDetails> _instances =
            new Dictionary<string, MainScanDetails>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Becomes true the first time a refresh reports at least one infection and is never reset,
        /// so the close button opens the quarantine view before closing.
        /// </summary>
        bool _gotoQuarantine = false;

        /// <summary>
        /// Set when a stop request succeeds or when SetCancelled is called; from then on the window
        /// shows the finished layout and the timer stays stopped.
        /// </summary>
        private bool _fCancelled;
        private bool _fPaused;
        /// <summary>
        /// Once the file count reaches the progress bar's maximum, the bar is set to 95 percent and
        /// stays frozen for the rest of the scan.
        /// </summary>
        bool _progressPastMaximum;

        RenmeVia.scans.ProtoScanProfiles protoScanProfiles;
        string profileName;
        string profileId;

        /// <summary>
        /// The last state returned by the progress query; UpdateControls checks it first to skip
        /// queries for scans that have already ended.
        /// </summary>
        private RenmeVia.scans.scanprofile.State scanState;

        public static bool IsAnyOpened()
        {
            // True while any window has not yet passed through FormClosing.
            return _instances.Count > 0;
        }

        public static void CloseAll()
        {
            if (_instances.Count > 0)
            {
                // Iterates over a copy because each Close runs FormClosing, which removes the
                // entry from _instances; changing the dictionary during a foreach over it would
                // throw.
                foreach(var kvp in new List<KeyValuePair<string, MainScanDetails>>(_instances))
                    kvp.Value.Close();
            }
        }

        public static bool IsOpened(string scanProfileId)
        {
            // Guarded here because Dictionary.ContainsKey throws on a null key; the helpers below
            // have no such check, so they require a non-null id.
            if (scanProfileId == null)
                return false;
            return _instances.ContainsKey(scanProfileId);
        }

        public static void BringAllToFront()
        {
            foreach (var kvp in _instances)
                kvp.Value.BringToFront();
        }

        public static void UpdateAll()
        {
            foreach (var kvp in _instances)
                kvp.Value.UpdateControls();
        }

        public static void Focus(string scanProfileId)
        {
            if (_instances.ContainsKey(scanProfileId))
            {
                // The refresh runs before Focus so the window has current figures when it is
                // activated.
                _instances[scanProfileId].UpdateControls();
                _instances[scanProfileId].Focus();
            }
        }

        public static void SetScanStarted(string scanProfileId)
        {
            if (_instances.ContainsKey(scanProfileId))
            {
                // Calls for ids that have no open window are ignored, here and in the helpers
                // below.
                _instances[scanProfileId].SetStarted();
            }
        }

        public static void SetScanCancelled(string scanProfileId)
        {
            if (_instances.ContainsKey(scanProfileId))
            {
                _instances[scanProfileId].SetCancelled();
            }
        }

        public static void ResumeScan(string scanProfileId)
        {
            if (_instances.ContainsKey(scanProfileId))
            {
                _instances[scanProfileId].UpdateControls();
                // Clears only the local flag; the scan service is not called, unlike
                // buttonPause_Click.
                _instances[scanProfileId]._fPaused = false;
            }
        }

        public void SetCancelled()
        {
            _fCancelled = true;
            UpdateControls();
        }

        public void SetStarted()
        {
            // Resetting the flag and the state to Running lets UpdateControls query again after an
            // earlier run ended or was cancelled.
            _fCancelled = false;
            _timerGetScanInfo.Start();
            scanState = RenmeVia.scans.scanprofile.State.Running;
        }

        public static void LanguageChanged()
        {
            // UpdateActivityControls reloads every caption on each refresh, so a refresh is enough
            // to switch language; windows whose scan already ended skip the refresh and keep their
            // old text.
            foreach (var kvp in _instances)
                kvp.Value.UpdateControls();
        }

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Win32.WM_QUERYENDSESSION:
                    // Returning nonzero to the end-session query allows the session to end.
                    m.Result = new IntPtr(1);
                    break;
                case Win32.WM_ENDSESSION:
                    m.Result = new IntPtr(0);
                    break;
            }

            // On session end (and on the WM_CLOSE_WITHOUT_ASKING message) the window closes itself.
            // CloseWithoutAsking makes FormClosing stop the scan without a dialog, so no message
            // box blocks logoff or shutdown.
            if (m.Msg == Globals.WM_CLOSE_WITHOUT_ASKING ||
                m.Msg == Win32.WM_QUERYENDSESSION ||
                m.Msg == Win32.WM_ENDSESSION)
            {

                Program.CloseWithoutAsking = true;

                // Only the hard-coded profile id is stopped here, and only while it is still
                // running and not cancelled; other profiles keep running after their window
                // closes.
                if (this.profileId == "A39A5454-A251-4CFD-9C9C-CE1B7BEB2872" && !AllowClose())
                    MainForm.mainform.mainscan.StopScan(profileId);

                // Close, is caught by generell handler - neu mit eskalation
                this.Close();
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Creates the service wrapper and stores the ids before InitializeComponent, because the
        /// designer wires cbShutdown_CheckedChanged, which needs both.
        /// </summary>
        public MainScanDetails(string profileId, string profileName, ProtoHelper protoHelper, Form mainform,
            bool shutdownAfterScan = false)
        {
            this.protoScanProfiles = new ProtoScanProfiles(protoHelper);
            this.profileId = profileId;
            this.profileName = profileName;

            InitializeComponent();
            SuspendLayout();

            this.Icon = antivirus.Branding.MainIcon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            SetBackgroundColorAndImages();

            buttonCancel.MyText = Lang.Get("MainScanDetailsScanAbbrechenButton");
            buttonClose.MyText = Lang.Get("MainScanDetailsFensterSchliessenButton");
            cbShutdown.Text = Lang.Get("MainScanShutdownAfterSingleScan");
            // If shutdownAfterScan is true this changes Checked and raises CheckedChanged, which
            // already sends the flag to the scan service.
            cbShutdown.Checked = shutdownAfterScan;
            labelVirusFound.Text = String.Empty;

            // center window
            int xPos = mainform.Location.X + mainform.ClientRectangle.Width / 2 - this.Width / 2;
            // Centers on the main form, for example with the main form at X 100, client width 800
            // and this window 500 wide: 100 + 400 - 250 = 250.
            int yPos = mainform.Location.Y + mainform.ClientRectangle.Height / 2 - this.Height / 2;
            this.Location = new Point(xPos, yPos);

            ResumeLayout(false);
            PerformLayout();

            // A second window for the same id (compared without case) is not stored, so the static
            // helpers keep reaching the first one.
            if(!_instances.ContainsKey(this.profileId))
                _instances.Add(this.profileId, this);
            _timerGetScanInfo.Interval = GUI_UPDATE_FREQUENCY_MILLISECONDS;
            _timerGetScanInfo.Start();

            UpdateControls();
        }

        private bool AllowClose()
        {
            // Closing without a prompt is allowed once the scan has Finished or Aborted, or the
            // user has cancelled it.
            return scanState == RenmeVia.scans.scanprofile.State.Finished || scanState == RenmeVia.scans.scanprofile.State.Aborted || _fCancelled;
        }

        private void SetBackgroundColorAndImages()
        {
            // With no branded background image a plain window color is used, otherwise a color
            // meant to go with the image.
            this.BackgroundImage = antivirus.Branding.Images["background_window"] as Image;
            if (this.BackgroundImage == null)
                this.BackColor = Branding.WindowBackgroundColor;
            else
                this.BackColor = Branding.WindowBackgroundColorImage;
        }

        /// <summary>
        /// Taken by the timer tick and around the timer start and stop in UpdateControls; both run
        /// on the UI thread and Monitor is reentrant, so the nested acquisition does not block.
        /// </summary>
        object _lock = new object();

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // The cancelled flag is set only when the service reports that the scan was stopped;
            // the next refresh then switches to the finished layout.
            if( MainForm.mainform.mainscan.StopScan(profileId)) 
                _fCancelled = true;
            Cursor.Current = Cursors.Default;
        }

        private void timerGetScanInfo_Tick(object sender, EventArgs e)
        {
            lock (_lock) 
                UpdateControls();
        }

        private void MainScanDetails_FormClosing(object sender, FormClosingEventArgs e)
        {

            // The prompt below is reached only when the service returns no profile for this id;
            // with a profile the window just closes.
            ScanProfile scanprofile = MainForm.mainform.mainscan.GetScanprofileFromId(profileId);

            if (scanprofile == null)
            {
                // wir können das Fenster nur für den Systemscan schliessen
                // alle anderen scans laufen 
                if(this.profileId == "A39A5454-A251-4CFD-9C9C-CE1B7BEB2872" && !AllowClose())
                {
                    // brutal, no asking
                    if (Program.CloseWithoutAsking)
                        MainForm.mainform.mainscan.StopScan(profileId);
                    else
                    {

                        // Answering No, or a failed stop request, sets e.Cancel so the window
                        // stays open and stays in _instances.
                        DialogResult drStopScan = MessageBox.Show(
                            Lang.Get("MainScanDetailsFensterZuScanWirdAbgebrochen"),
                            Lang.Get("MainScanDetailsScanAbbrechen"), MessageBoxButtons.YesNo);

                        if (drStopScan == DialogResult.No || !MainForm.mainform.mainscan.StopScan(profileId))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

            // Reached for every close that is not cancelled, so the static helpers no longer see
            // this window.
            _instances.Remove(profileId);
            if( MainForm.mainform.mainscan.Visible)
                MainForm.mainform.mainscan.Focus();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Opens the quarantine view when the scan has reported infections; the designer also
            // makes this button the CancelButton, so Escape goes through the same path.
            if (_gotoQuarantine)
                MainForm.mainform.showQuarantine();

            Close();
        }

        private void labelVirusFound_Click(object sender, EventArgs e)
        {
            // Does nothing unless the virus list reports infections, even when this label shows a
            // count.
            if (MainForm.mainform.mainviruslist.IsInfected())
            {
                // Eventuell minimiertes Hauptfenster wiederherstellen
                if (MainForm.mainform.WindowState == FormWindowState.Minimized)
                    MainForm.mainform.WindowState = FormWindowState.Normal;

                // Hauptfenster in den Vordergrund bringen
                foreach (Form openForm in Application.OpenForms)
                {
                    // The main window is brought to the front before the quarantine view is opened
                    // in it.
                    if (openForm is MainForm)
                    {
                        openForm.BringToFront();
                        openForm.Activate();
                        break;
                    }
                }

                MainForm.mainform.showQuarantine();

                // The window is closed only after a finished scan; while a scan runs or after an
                // abort it stays open.
                if (scanState == RenmeVia.scans.scanprofile.State.Finished)
                    Close();
            }
        }

        private void buttonPause_Click(object sender, EventArgs e)
        {
            // Toggles the local flag first and then asks the service to pause or resume to match
            // it.
            _fPaused = !_fPaused;
            if (_fPaused)
                MainForm.mainform.mainscan.PauseScan(profileId);
            else
                MainForm.mainform.mainscan.ResumeScan(profileId);
            // Reloads the profile list before the refresh, then redraws this window.
            MainForm.mainform.mainscan.LoadScanProfiles();
            UpdateControls();
        }

        /// <summary>
        /// Runs on the UI thread until the await, then continues there with the result; as async
        /// void, an exception from the query is not returned to the caller.
        /// </summary>
        async void UpdateControls()
        {
            if (scanState == RenmeVia.scans.scanprofile.State.Finished || scanState == RenmeVia.scans.scanprofile.State.Aborted)
                return;
            // The query runs on a thread-pool task so a slow answer does not block the window.
            ScanDetails scanDetails = await Task.Run(() => protoScanProfiles.QueryScanProgress(profileId));
            scanState = scanDetails.state;

            lock (_lock)
            {
                // The timer stops once the scan is paused, has ended or was cancelled, and
                // restarts for any other state, such as a resumed scan.
                if (scanDetails.state == RenmeVia.scans.scanprofile.State.Paused || scanDetails.state == RenmeVia.scans.scanprofile.State.Aborted
                    || scanDetails.state == RenmeVia.scans.scanprofile.State.Finished || _fCancelled)
                    _timerGetScanInfo.Stop();
                else
                    _timerGetScanInfo.Start();
            }

            // The three updates read the same snapshot, so counter, infection and status areas
            // agree.
            UpdateFileCounterControls(scanDetails);
            UpdateVirusFoundControls(scanDetails);
            UpdateActivityControls(scanDetails);
        }

        private void UpdateFileCounterControls(ScanDetails scanDetails)
        {
            // Ended or cancelled scans get a full bar, a plain count and a hidden shutdown box,
            // and the timer is stopped here as well.
            if (scanDetails.state == RenmeVia.scans.scanprofile.State.Finished 
                || scanDetails.state == RenmeVia.scans.scanprofile.State.Aborted || _fCancelled)
            {
                // Dateien wurden alle abgearbeitet oder der Prüfvorgang wurde abgebrochen
                labelFilesScanned.Text = Lang.Get("MainScanDetailsDateienGeprueft").Replace("%d", Convert.ToString(scanDetails.filesScanned));
                progressBar.Style = ProgressBarStyle.Continuous;
                progressBar.Value = progressBar.Maximum;
                cbShutdown.Visible=false;
                _timerGetScanInfo.Stop();
            }
            else
            {
                // While the service is still counting files there is no total yet, so the bar
                // switches to marquee mode and shows a preparing text until the first file is
                // scanned.
                if (scanDetails.countInProgress)
                {
                    if( scanDetails.filesScanned == 0)
                        labelFilesScanned.Text = Lang.Get("scan_prepare");
                    else 
                        labelFilesScanned.Text = Lang.Get("MainScanDetailsDateienGeprueft").Replace(
                            "%d", Convert.ToString(scanDetails.filesScanned));
                    if (progressBar.Style != ProgressBarStyle.Marquee)
                        progressBar.Style = ProgressBarStyle.Marquee;
                }
                else
                {
                    // The larger of total and scanned is used so the label never shows more
                    // scanned files than the total, for example 1200 of 1200 when the total was
                    // reported as 1000.
                    int maximum = Math.Max(scanDetails.filesTotal, scanDetails.filesScanned);
                    string progress = Lang.Get("MainScanDetailsDateienVonDateienGeprueft");
                    progress = progress.Replace("%d1", Convert.ToString(scanDetails.filesScanned));
                    progress = progress.Replace("%d2", Convert.ToString(maximum));
                    // very seldom cases report a wrong file count, so we adjust by cutting the total
                    // the display will stay steady and only the progress bar is frozen
                    labelFilesScanned.Text = progress;

                    if (!_progressPastMaximum)
                    {
                        progressBar.Style = ProgressBarStyle.Continuous;
                        // Setting Maximum first keeps Value inside the range; both lines are
                        // skipped once the bar is frozen.
                        progressBar.Maximum = maximum;
                        // Matches whenever scanned equals the maximum, both when the total was too
                        // small and when it is merely reached; with 1200 files the bar shows 1140
                        // (1200 × 0.95) and is frozen from then on.
                        if (progressBar.Maximum == scanDetails.filesScanned)
                        {
                            // scanner made wrong assumption, cut off, but only on display
                            progressBar.Value = Convert.ToInt32(scanDetails.filesScanned * 0.95);
                            _progressPastMaximum = true;
                        }
                        else
                            progressBar.Value = scanDetails.filesScanned;
                    }
                }

                // The shutdown choice is offered only while the scan is still in progress.
                cbShutdown.Visible = true;

                string currentPath = scanDetails.currentPath;
                // A null path keeps the previous text; longer paths are shortened in the middle to
                // 53 characters.
                if (currentPath != null)
                    labelCurrentPath.Text = StringHelper.MidTrimPath(currentPath, _maxPathLabelLength);

                labelTime.Text = Lang.Get("MainScanDetailsDauer") + " " + 
                    TimeConversion.convertSecToDurationStringMultiLang(scanDetails.duration, true, true);
            }
        }

        private void UpdateVirusFoundControls(ScanDetails scanDetails)
        {
            // A count of zero changes nothing here; UpdateActivityControls sets the zero-infection
            // display.
            int infectionsFound = scanDetails.infectionsFound;
            if (infectionsFound > 0)
            {
                _gotoQuarantine = true;
                pictureBoxAlert.Image = Branding.Images["alert_red"] as Image;
                labelVirusFound.Cursor = System.Windows.Forms.Cursors.Hand;

                // A count of one has its own text, and larger counts replace %d with the number.
                if (infectionsFound == 1)
                    labelVirusFound.Text = Lang.Get("MainScanDetailsEineInfizierteDateiGefunden");
                else
                    labelVirusFound.Text = Lang.Get("MainScanDetailsInfizierteDateienGefunden").Replace(
                        "%d",Convert.ToString(infectionsFound));
            }
        }

        private void ShowCancelPauseButtons(bool show)
        {
            buttonCancel.Visible = show;
            buttonPauseScans.Visible = show;
        }

        private void UpdateActivityControls(ScanDetails scanDetails)
        {
            // All captions are set on each refresh so language changes take effect; the branches
            // below may then overwrite some of them.
            this.buttonPauseScans.MyText = Lang.Get("MainScanButtonPauseAllScans");
            this.buttonCancel.MyText = Lang.Get("MainScanDetailsScanAbbrechenButton");
            this.buttonClose.MyText = Lang.Get("MainScanDetailsFensterSchliessenButton");
            this.cbShutdown.Text = Lang.Get("MainScanShutdownAfterSingleScan");

            if (scanState == RenmeVia.scans.scanprofile.State.Finished || 
                scanState == RenmeVia.scans.scanprofile.State.Aborted || _fCancelled)
            {
                ShowCancelPauseButtons(false);

                // Text für Scan läuft in Scan beendet ändern
                if (_fCancelled || scanDetails.state == RenmeVia.scans.scanprofile.State.Aborted)
                {
                    labelScanningU.Text = Lang.Get("MainScanDetailsPruefungAbgebrochen");
                }
                else
                {
                    labelScanningU.Text = Lang.Get("MainScanDetailsPruefungBeendet");
                    // The finished bar is sized to the real scanned count, so it is full whatever
                    // total was reported earlier.
                    progressBar.Maximum = scanDetails.filesScanned;
                    progressBar.Value = progressBar.Maximum;
                }
                this.Text = this.profileName + " - " + Lang.Get("WindowScanDetails");

                // es scheint, dass der timer nicht sofort nach der Prüfung gestoppt wird. Deshalb habe ich hier
                // labelTime nochmals updaten lassen.
                labelTime.Text = Lang.Get("MainScanDetailsDauer") + " " + TimeConversion.convertSecToDurationStringMultiLang(scanDetails.duration, true, true);

                labelCurrentPath.Text = "";

                if (scanDetails.infectionsFound == 0)
                {
                    // With zero files scanned the yellow alert is used and the label set just
                    // above is replaced by the scanned count.
                    this.SetNoInfectionsFoundLabel();
                    if (scanDetails.filesScanned == 0)
                    {
                        pictureBoxAlert.Image = Branding.Images["alert_yellow"] as Image;
                        labelVirusFound.Text = Lang.Get("MainScanDetailsDateienGeprueft").Replace("%d",
                            Convert.ToString(scanDetails.filesScanned));
                    }
                    else
                    {
                        pictureBoxAlert.Image = Branding.Images["alert_green"] as Image;
                    }
                }
                else
                {
                    // With infections found, the close button is relabeled because it now leads to
                    // the quarantine view.
                    buttonClose.MyText = Lang.Get("MainScanDetailsWeiter");
                    pictureBoxAlert.Image = Branding.Images["alert_red"] as Image;
                }
            }
            else if (scanDetails.state == RenmeVia.scans.scanprofile.State.Running)
            {
                // Scannen wird angezeigt
                labelScanningU.Text = Lang.Get("MainScanDetailsPruefungLaeuft") + " " + this.profileName;
                this.Text = this.profileName + " - " + Lang.Get("WindowScanDetails");

                ShowCancelPauseButtons(true);

                // The alert is cleared only with no infections, so an earlier red alert stays
                // visible while the scan runs.
                if (scanDetails.infectionsFound == 0)
                {
                    pictureBoxAlert.Image = null;
                    labelVirusFound.Cursor = null;
                    labelVirusFound.Text = "";
                }

            }
            else if (scanDetails.state == RenmeVia.scans.scanprofile.State.Paused || _fPaused)
            {
                // Scanning paused
                labelScanningU.Text = Lang.Get("MainScanDetailsScanPause") + " " + this.profileName;
                this.Text = Lang.Get("MainScanDetailsScanPause") + " " + this.profileName + " - " + Lang.Get("WindowScanDetails");
                // The pause button shows the resume text here; the next refresh resets it to the
                // pause text.
                buttonPauseScans.MyText = Lang.Get("MainScanButtonResumeAllScans");
                ShowCancelPauseButtons(true);
            }
        }

        private void SetNoInfectionsFoundLabel()
        {
            // keine Viren/Dateien gefunden
            labelVirusFound.Cursor = System.Windows.Forms.Cursors.Default;
            // Replaces the designer's bold, underlined red style with bold dark gray, because the
            // label is no longer a link.
            labelVirusFound.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            labelVirusFound.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            labelVirusFound.Text = Lang.Get("MainScanDetailsKeineInfiziertenDateienGefunden");
        }

        private void cbShutdown_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the checkbox state to the scan service at once, including the change made in
            // the constructor.
            protoScanProfiles.SetShutdownAfterScan(profileId, cbShutdown.Checked);
        }
    }
}
