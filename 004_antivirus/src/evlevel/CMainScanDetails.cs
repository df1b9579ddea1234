/*
 * Shows the live state of one scan, identified by a profile string, in a small window that polls
 * the pipe client once per second through a WinForms timer. Each tick reads a string array in
 * which index 0 is the start time, 1 the status ("1" while running), 2 the current path, 3 the
 * checked files, 5 the infected count, 6 the total files and 7 the finish time. While the scan
 * runs, the tick updates the labels, the progress bar and a remaining-time estimate. Once the
 * status leaves "1", it shows the final result and stops the timer. Closing the window may stop
 * the scan, depending on the profile and on the user's answer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace evlevel
{
    public class CMainScanDetails : Form
    {
        /// <summary>
        /// The progress and remaining-time block runs only on some ticks, and this value sets how
        /// often.
        /// </summary>
        private const int UPCOUNTER = 5;
        /// <summary>
        /// Must equal progressBar1.Maximum set in InitializeComponent, since progress is scaled to
        /// this value and written straight into the bar.
        /// </summary>
        private const int PROGRESS_MAXIMUM = 1000;
        private System.ComponentModel.IContainer components;
        private ProgressBar progressBar1;
        private Label labelScanningU;
        private Label labelFilesScanned;
        private Label labelTime;
        private Label labelCurrentPath;
        private CMyTextButton bCancel;
        private Timer timerGetScanInfo;
        private Label labelVirusFound;
        private CMyTextButton bClose;
        private PictureBox pbAlert;
        private string scanProfil = "";

        private int tickCount;
        /// <summary>
        /// Set to 1 only when stopScan reports success, so the final text reads as aborted and the
        /// bar is not forced to full.
        /// </summary>
        private int isabort;
        /// <summary>
        /// Duration of the previous run as returned by getScanDuration, padded by 5%; 0 means no
        /// history.
        /// </summary>
        private int lastscanduration;

        /// <summary>
        /// Never assigned in this form, so it stays "0" throughout.
        /// </summary>
        private string lastviruscount = "0";
        /// <summary>
        /// Status from the latest tick; it stays "" until the first tick, so closing before then
        /// never prompts.
        /// </summary>
        private string scanstatus = "";

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The 500 ms timer interval set here is overridden to 1000 ms by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelScanningU = new System.Windows.Forms.Label();
            this.labelFilesScanned = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelCurrentPath = new System.Windows.Forms.Label();
            this.timerGetScanInfo = new System.Windows.Forms.Timer(this.components);
            this.labelVirusFound = new System.Windows.Forms.Label();
            this.pbAlert = new System.Windows.Forms.PictureBox();
            this.bClose = new evlevel.CMyTextButton(this.components);
            this.bCancel = new evlevel.CMyTextButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.Color.White;
            this.progressBar1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(212)))), ((int)(((byte)(52)))));
            this.progressBar1.Location = new System.Drawing.Point(30, 83);
            this.progressBar1.MarqueeAnimationSpeed = 300;
            this.progressBar1.Maximum = 1000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(420, 13);
            this.progressBar1.TabIndex = 16;
            // 
            // labelScanningU
            // 
            this.labelScanningU.AutoEllipsis = true;
            this.labelScanningU.BackColor = System.Drawing.Color.Transparent;
            this.labelScanningU.Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Pixel);
            this.labelScanningU.Location = new System.Drawing.Point(30, 20);
            this.labelScanningU.Name = "labelScanningU";
            this.labelScanningU.Size = new System.Drawing.Size(424, 24);
            this.labelScanningU.TabIndex = 12;
            // 
            // labelFilesScanned
            // 
            this.labelFilesScanned.AutoEllipsis = true;
            this.labelFilesScanned.BackColor = System.Drawing.Color.Transparent;
            this.labelFilesScanned.Location = new System.Drawing.Point(30, 65);
            this.labelFilesScanned.Name = "labelFilesScanned";
            this.labelFilesScanned.Size = new System.Drawing.Size(320, 15);
            this.labelFilesScanned.TabIndex = 13;
            // 
            // labelTime
            // 
            this.labelTime.AutoEllipsis = true;
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.Location = new System.Drawing.Point(30, 99);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(320, 15);
            this.labelTime.TabIndex = 14;
            // 
            // labelCurrentPath
            // 
            this.labelCurrentPath.AutoEllipsis = true;
            this.labelCurrentPath.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentPath.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelCurrentPath.Location = new System.Drawing.Point(30, 123);
            this.labelCurrentPath.Name = "labelCurrentPath";
            this.labelCurrentPath.Size = new System.Drawing.Size(423, 38);
            this.labelCurrentPath.TabIndex = 15;
            // 
            // timerGetScanInfo
            // 
            this.timerGetScanInfo.Interval = 500;
            this.timerGetScanInfo.Tick += new System.EventHandler(this.timerGetScanInfo_Tick);
            // 
            // labelVirusFound
            // 
            this.labelVirusFound.AutoEllipsis = true;
            this.labelVirusFound.AutoSize = true;
            this.labelVirusFound.BackColor = System.Drawing.Color.Transparent;
            this.labelVirusFound.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelVirusFound.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelVirusFound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelVirusFound.Location = new System.Drawing.Point(80, 185);
            this.labelVirusFound.Name = "labelVirusFound";
            this.labelVirusFound.Size = new System.Drawing.Size(0, 15);
            this.labelVirusFound.TabIndex = 18;
            this.labelVirusFound.TabStop = true;
            this.labelVirusFound.Click += new System.EventHandler(this.labelVirusFound_Click);
            // 
            // pbAlert
            // 
            this.pbAlert.BackColor = System.Drawing.Color.Transparent;
            this.pbAlert.Location = new System.Drawing.Point(30, 175);
            this.pbAlert.Name = "pbAlert";
            this.pbAlert.Size = new System.Drawing.Size(39, 39);
            this.pbAlert.TabIndex = 20;
            this.pbAlert.TabStop = false;
            // 
            // bClose
            // 
            this.bClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bClose.Location = new System.Drawing.Point(316, 237);
            this.bClose.MyText = "bClose";
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(134, 27);
            this.bClose.TabIndex = 19;
            this.bClose.UseVisualStyleBackColor = false;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // bCancel
            // 
            this.bCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bCancel.Location = new System.Drawing.Point(33, 237);
            this.bCancel.MyText = "bCancel";
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(133, 27);
            this.bCancel.TabIndex = 17;
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // CMainScanDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(483, 285);
            this.Controls.Add(this.pbAlert);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.labelVirusFound);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelScanningU);
            this.Controls.Add(this.labelFilesScanned);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelCurrentPath);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "CMainScanDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMainScanDetails_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override void WndProc(ref Message m)
        {
            // Lets another part of the program close the window without any prompt; FormClosing
            // checks the flag this sets.
            if (m.Msg == CProgram.WM_CLOSE_WITHOUT_ASKING)
            {  // 1280 ... WM_USER
                CProgram.closeWithoutAsking = true;
                this.Close();
            }
            base.WndProc(ref m);
        }

        public CMainScanDetails(string scanProfil)
        {
            Icon = CProgram.MainIcon;
            Text = renmevia.CLanguage.Get(renmevia.vuText.WindowScanDetails).Replace("%pn", CProgram.productName);
            // Reset to false in both branches of FormClosing.
            CProgram.ScanDetailsIsopen = true;
            this.scanProfil = scanProfil;
            this.InitializeComponent();
            setBackgroundColorAndImages();
            try
            {
                // If the query or conversion throws, the estimate falls back to the current rate
                // or to the "calculating" text.
                lastscanduration = Convert.ToInt32(CProgram.pipeClient.getScanDuration(scanProfil));
            }
            catch 
            { 
                lastscanduration = 0; 
            }
            // Adds 5% in integer math, for example 600 becomes 630.
            lastscanduration = lastscanduration * 21 / 20;
            timerGetScanInfo.Interval = 1000;
            // Ticks start once the message loop runs, so the first poll happens about one second
            // after the window opens.
            timerGetScanInfo.Start();

            bCancel.MyText = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsScanAbbrechenButton);
            bClose.MyText = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsFensterSchließenButton);

            labelScanningU.Text = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsPruefungLaeuft) + " " + CMainForm.mainform.mainscan.getLongProfilName(scanProfil);
        }

        private void setBackgroundColorAndImages()
        {
            // The alternate back colour is chosen only when a background image exists.
            BackgroundImage = (Image)CProgram.VUImages["background_window"];
            if (BackgroundImage == null)
            {
                BackColor = CProgram.windowBackgroundColor;
            }
            else
            {
                BackColor = CProgram.windowBackgroundColorImage;
            }
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            // isabort is not set if stopScan fails, so the scan is then treated as running
            // normally.
            if (CMainForm.mainform.mainscan.stopScan(scanProfil))
            {
                isabort = 1;
            }
        }

        private void timerGetScanInfo_Tick(object sender, EventArgs e)
        {
            string[] resultinfo;
            resultinfo = CProgram.pipeClient.getMultiScanInfo(scanProfil);

            scanstatus = resultinfo[1];
            
            string labeltext;
            labeltext = "";
            // A total of "0" means no total is known yet, so only the checked count is shown.
            if (resultinfo[6] == "0")
            {
                labeltext = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsDateienGeprueft);
                labeltext = labeltext.Replace("%d", resultinfo[3]);
            }
            else
            {
                labeltext = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsDateienVonDateienGeprueft);
                labeltext = labeltext.Replace("%d1", resultinfo[3]);
                labeltext = labeltext.Replace("%d2", resultinfo[6]);
            }
            labelFilesScanned.Text = labeltext;
            // Because lastviruscount stays "0", this sets the red alert and the text on every tick
            // with a nonzero count.
            if (lastviruscount != resultinfo[5])
            {
                pbAlert.Image = (Image)CProgram.VUImages["alert_red"];
                labelVirusFound.Cursor = Cursors.Hand;
                if (resultinfo[5] == "1")
                {
                    labelVirusFound.Text = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsEineInfizierteDateiGefunden);
                }
                else
                {
                    labelVirusFound.Text = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsInfizierteDateienGefunden).Replace("%d", resultinfo[5]);
                }
            }
            // Everything in this branch runs once, because the timer is stopped at its end.
            if (resultinfo[1] != "1") //Scanstatus!=1, Scan not running
            {
                labelScanningU.Text = (isabort == 0) ? renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsPruefungBeendet) : renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsPruefungAbgebrochen);
                
                if (isabort == 0)
                {
                    progressBar1.Value = PROGRESS_MAXIMUM;
                }
                // Tells the scan view that this profile is no longer running.
                CMainForm.mainform.mainscan.setScanningStatusFalse(scanProfil);
                labelTime.Text = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsDauer) + " " + getScanDauer(resultinfo[0], resultinfo[7]); 
                

                bCancel.Visible = false;
                //Path ausblenden wenns fertig ist
                labelCurrentPath.Text = "";

                
                if (resultinfo[5] == "0")
                {
                    labelVirusFound.Cursor = Cursors.Default;
                    labelVirusFound.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                    labelVirusFound.ForeColor = Color.FromArgb(50, 50, 50);
                    labelVirusFound.Text = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsKeineInfiziertenDateienGefunden);
                    pbAlert.Image = (Image)CProgram.VUImages["alert_green"];
                }
                else
                {
                    // When infections were found, the close button is relabelled; its click opens
                    // quarantine if stat_infected is set.
                    bClose.MyText = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsWeiter);
                    pbAlert.Image = (Image)CProgram.VUImages["alert_red"];
                }
                
                timerGetScanInfo.Stop();
            }
            else
            {
                labelCurrentPath.Text = renmevia.CStaticFunctions.shortPath(resultinfo[2]);
                // tickCount rises twice when the test passes, so the tested values run 0, 2, 3, 4,
                // 5, 7, 8, 9, 10. This makes the block run on the 1st, 5th and 9th ticks, that is
                // every 4 seconds.
                if (tickCount++ % UPCOUNTER == 0)
                {
                    ++tickCount;
                    int elapsedSeconds = 0;
                    int progress = 0;
                    uint checkedFilesU;
                    uint totalFilesU;
                    try
                    {
                        elapsedSeconds = Convert.ToInt32((DateTime.Now - Convert.ToDateTime(resultinfo[0])).TotalSeconds);
                        checkedFilesU = Convert.ToUInt32(resultinfo[3]);
                        totalFilesU = Convert.ToUInt32(resultinfo[6]);
                    }
                    catch
                    {
                        // On a parse error the bar creeps as if no total were known.
                        // elapsedSeconds keeps whatever was set before the failure.
                        checkedFilesU = totalFilesU = 0;
                    }
                    // Clamping keeps progress at or below PROGRESS_MAXIMUM, so the value set on
                    // the bar stays in range.
                    if (checkedFilesU > totalFilesU)
                    {
                        checkedFilesU = totalFilesU;
                    }
                    if (totalFilesU == 0)
                    {
                        // With no total, the bar advances 5 per update and stops at 150, which is
                        // 15% of the bar.
                        if (progressBar1.Value < 150)
                        {
                            progressBar1.Value += 5;
                        }
                    }
                    else
                    {
                        // Example: 250 of 1000 files gives 250 * 1000 / 1000 = 250, a quarter of
                        // the bar.
                        progress = Convert.ToInt32(checkedFilesU * PROGRESS_MAXIMUM / totalFilesU);
                        progressBar1.Value = progress;
                    }
                    if (totalFilesU == 0 && lastscanduration == 0)
                    {
                        labelTime.Text = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsRestzeitWirdBerechnet);
                        return;
                    }
                    else
                    {
                        int remainingSeconds;

                        // && binds tighter than ||. Under 20% done (progress < 200), or with no file
                        // total, the last run's duration is used when one exists. Otherwise the
                        // estimate comes from the current rate.
                        if (checkedFilesU == 0 || (totalFilesU == 0 || progress < 200) && lastscanduration > 0)
                        {
                            // Example: a padded history of 630 and 120 s elapsed give 510 s. The
                            // 30 s floor also covers a run that outlasts its history, and the case
                            // of zero files checked with no history.
                            remainingSeconds = lastscanduration - elapsedSeconds;
                            if (remainingSeconds < 30)
                            {
                                remainingSeconds = 30;
                            }
                        }
                        else
                        {
                            // Projects the current rate forward. With 200 s elapsed and 500 of
                            // 1000 files checked, 200 * 1000 / 500 - 200 = 200 s remain.
                            remainingSeconds = Convert.ToInt32(elapsedSeconds * totalFilesU / checkedFilesU) - elapsedSeconds;
                        }
                        
                        string newstring = CProgram.convertMSecToDurationString(remainingSeconds.ToString(), true, true);
                        labelTime.Text = renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsRestzeit) + " " + newstring;
                    }
                }
             }
        }

        private void CMainScanDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set by the WM_CLOSE_WITHOUT_ASKING handler in WndProc.
            if (!CProgram.closeWithoutAsking)
            {
                DialogResult result = DialogResult.None;
                if (scanstatus != "1")
                {
                    e.Cancel = false;
                }
                // For a running USER_DEFINED scan, answering No (the default button) keeps the
                // window open.
                if (scanstatus == "1" && scanProfil.ToUpper() == "USER_DEFINED")
                {
                    result = MessageBox.Show(renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsFensterZuScanWirdAbgebrochen), renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsScanAbbrechen), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    if(result == DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }

                }
                // For other running profiles the question only decides whether to stop the scan.
                // Answering No still closes the window and the scan continues.
                if (scanstatus == "1" && scanProfil.ToUpper() != "USER_DEFINED")
                {
                    result = MessageBox.Show(renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsMöchtenScanBeenden), renmevia.CLanguage.Get(renmevia.vuText.MainScanDetailsScanAbbrechen), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                    
                }
                if (result == DialogResult.Yes)
                {
                    // Either dialog's Yes stops the scan before the window closes.
                    CMainForm.mainform.mainscan.stopScan(scanProfil);
                }
                CProgram.ScanDetailsIsopen = false;

                if (CMainForm.mainform.mainscan.Visible)
                {
                    CMainForm.mainform.mainscan.Focus();
                }
            }
            else
            {
                // When closed without asking, only a USER_DEFINED scan is stopped; other profiles
                // keep running.
                if (scanProfil.ToUpper() == "USER_DEFINED")
                {
                    CMainForm.mainform.mainscan.stopScan(scanProfil);
                }
                CProgram.ScanDetailsIsopen = false;
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            // Quarantine opens only when the pipe client reports an infection; the window closes
            // in either case.
            if ( CProgram.pipeClient.stat_infected )
            {
                CMainForm.mainform.showQuarantaene();
            }
            this.Close();
        }

        private void labelVirusFound_Click(object sender, EventArgs e)
        {
            // The label click does nothing unless an infection is reported. The status is re-read
            // here instead of relying on scanstatus from the last tick.
            if (CProgram.pipeClient.stat_infected)
            {
                string[] resultinfo;
                resultinfo = CProgram.pipeClient.getMultiScanInfo(scanProfil);

                if (resultinfo[1] != "1") //Scanstatus!=1, Scan not running
                {
                    CMainForm.mainform.showQuarantaene();
                    this.Close();
                }
                else
                {
                    CMainForm.mainform.showQuarantaene();
                    // While the scan still runs, the window is only sent back so polling continues
                    // behind quarantine.
                    this.SendToBack();
                }
            }
        }
        /// <summary>
        /// Returns elapsed time as hours:minutes:seconds, with hours allowed past 24. It returns ""
        /// when the finish date is earlier than the start date or when either string fails to
        /// parse.
        /// </summary>
        public string getScanDauer(string scanstarted, string scanfinished)
        {
            DateTime started = new DateTime();
            DateTime finished = new DateTime();
            string duration = "";


            try
            {
                started = Convert.ToDateTime(scanstarted);
                finished = Convert.ToDateTime(scanfinished);


                if (started.Date == finished.Date)
                {
                    // Both times are on the same date, so the TimeSpan text such as "01:05:30" is
                    // used as is.
                    duration = Convert.ToString(finished.TimeOfDay - started.TimeOfDay);
                }
                else if (started.Date < finished.Date)
                {
                    // Zeit wenn verschiedene Tage 
                    string diff = Convert.ToString(finished.Date - started.Date);
                    // The date difference prints in TimeSpan form "d.hh:mm:ss", so the text before
                    // the dot is the day count.
                    int i = diff.IndexOf(".");
                    int day = Convert.ToInt32(diff.Remove(i, diff.Length - i));
                    // Example: 22:00 to 01:30 the next day gives day 1 and 3.5 total hours, so
                    // hour = 3 - 24 = -21 and the prefix is 24 - 21 = "3:".
                    int hour = (int)(finished - started).TotalHours - day * 24;
                    duration = Convert.ToString(day*24 + hour) + ":";

                    diff = Convert.ToString(finished - started);
                    int j = diff.IndexOf(":");
                    // Drops the hours part from the full span, for example "03:30:00" becomes
                    // "30:00", giving "3:30:00".
                    duration = duration + diff.Remove(0, j + 1);

                }
             
                return duration;

            }
            catch ( System.FormatException )
            {
                // Only FormatException is caught; any other exception from the conversions
                // propagates to the caller.
                return duration = "";
            }
                        
        }
    }
}
