/*
 * Shows the scan profiles in a grid and lets the user start, stop, pause, resume, edit, add and
 * delete them, and open a details window for each. LoadScanProfiles asks protoScanProfiles for the
 * profiles and turns each message into a ScanProfile with GetScanprofileFromProto. It then puts
 * them in scanProfileList and re-sorts them, either by server Position or by the last column
 * header the user clicked. Grid icons, the context menu, double clicks and the two buttons all
 * find their profile through the grid's current row. Any edit, add or delete reloads the whole
 * list. InitializeComponent must run before PrepScanprofileList and SetText, because both reach
 * into the grid columns and controls it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using action;
using core;
using RenmeVia;
using RenmeVia.scans.scanprofile;
using Google.Protobuf.Collections;
using Google.Protobuf.WellKnownTypes;
using prineren;

namespace antivirus
{
    public class MainScan : UserControl
    {
        /// <summary>
        /// Takes the shared ProtoHelper from Program. It builds the controls and only then binds
        /// the empty list and applies the localized texts. Layout is suspended so that the column
        /// and button changes are laid out in one pass.
        /// </summary>
        public MainScan()
        {
            this.protoHelper = Program.protoHelper;
            this.protoScanProfiles = new RenmeVia.scans.ProtoScanProfiles(this.protoHelper);

            // Visual Studio Designer
            this.InitializeComponent();

            // Languages
            this.SuspendLayout();
            // Must follow InitializeComponent, because it looks up grid columns by name and a
            // missing column name gives a null column.
            this.PrepScanprofileList();
            // SetText also resizes and moves the buttons, so the layout pass below already sees
            // their final bounds.
            this.SetText();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Binds a fresh empty list to the grid, then configures the columns by name. Title,
        /// Duration, ScheduleData, Edit and Delete get display order 0 to 4. Only Title and
        /// Duration are sortable, which matches the two cases that Sort handles.
        /// </summary>
        private void PrepScanprofileList()
        {
            this.scanProfileList = new BindingList<ScanProfile>();
            this.dgvScanProfiles.DataSource = this.scanProfileList;

            this.dgvScanProfiles.Columns["Title"].HeaderText = Lang.Get("MainScanScans");
            // The three fixed widths add up to 585 pixels of the grid's 671. The two Fill columns,
            // Edit and Delete, share whatever is left.
            this.dgvScanProfiles.Columns["Title"].Width = MainScan.titleWidth;
            this.dgvScanProfiles.Columns["Title"].DisplayIndex = 0;
            this.dgvScanProfiles.Columns["Title"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvScanProfiles.Columns["Title"].SortMode = DataGridViewColumnSortMode.Automatic;

            this.dgvScanProfiles.Columns["Duration"].HeaderText = Lang.Get("MainScanDauer");
            this.dgvScanProfiles.Columns["Duration"].Width = MainScan.durationWidth;
            this.dgvScanProfiles.Columns["Duration"].DisplayIndex = 1;
            this.dgvScanProfiles.Columns["Duration"].SortMode = DataGridViewColumnSortMode.Automatic;

            this.dgvScanProfiles.Columns["ScheduleData"].HeaderText = Lang.Get("MainScanAutomatischeDurchfuehrung");
            this.dgvScanProfiles.Columns["ScheduleData"].Width = MainScan.scheduleDataWidth;
            this.dgvScanProfiles.Columns["ScheduleData"].DisplayIndex = 2;
            this.dgvScanProfiles.Columns["ScheduleData"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.dgvScanProfiles.Columns["ScheduleData"].SortMode = DataGridViewColumnSortMode.NotSortable;

            // Edit and Delete show only icons, so their headers are left blank.
            this.dgvScanProfiles.Columns["Edit"].HeaderText = "";
            this.dgvScanProfiles.Columns["Edit"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvScanProfiles.Columns["Edit"].DisplayIndex = 3;
            this.dgvScanProfiles.Columns["Edit"].SortMode = DataGridViewColumnSortMode.NotSortable;

            this.dgvScanProfiles.Columns["Delete"].HeaderText = "";
            this.dgvScanProfiles.Columns["Delete"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvScanProfiles.Columns["Delete"].DisplayIndex = 4;
            this.dgvScanProfiles.Columns["Delete"].SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Converts one service message into the grid's ScanProfile. The title is localized from
        /// the profile type and its stored name. Timestamps are converted from protobuf Timestamp
        /// to local time, and a missing timestamp leaves the default DateTime.
        /// </summary>
        public ScanProfile GetScanprofileFromProto(core.ScanProfile scanProfile)
        {
            ScanProfile scanprofile = new ScanProfile();

            scanprofile.ID = scanProfile.Id;

            scanprofile.Title = ScanprofileHelper.GetLanguageSpecificProfileName(scanProfile.Detail.Type, scanProfile.ProfileName);

            // Copies each path into the Paths collection of the new object, so later changes to
            // the message do not touch it.
            foreach (string p in scanProfile.Paths)
            {
                scanprofile.Paths.Add(p);
            }

            scanprofile.Duration = scanProfile.Detail.Duration;
            scanprofile.IsDefaultProfile = ScanprofileHelper.IsTypeDefaultProfile(scanProfile.Detail.Type);
            // Overwritten three lines below, once the schedule has been derived.
            scanprofile.ScheduledScanEnabled = (scanProfile.ScheduledScan == common.OptionalBool.OptTrue);

            scanprofile.ScheduleData = ScanprofileHelper.GetScheduleFromProtoScanProfile(scanProfile);
            // Final value: enabled whenever the derived schedule has an occurrence other than
            // None.
            scanprofile.ScheduledScanEnabled = (scanprofile.ScheduleData.ScheduleOccurrence != Schedule.Occurrence.None);

            scanprofile.ScanState = ScanprofileHelper.ProtoStateToState(scanProfile.State);
            scanprofile.Type = ScanprofileHelper.ProtoTypeToType(scanProfile.Detail.Type);

            // A null LastScan or NextScan leaves the property at its default rather than throwing.
            if (scanProfile.Detail.LastScan != null)
            {
                scanprofile.LastScan = scanProfile.Detail.LastScan.ToDateTime().ToLocalTime();
            }

            if (scanProfile.Detail.NextScan != null)
            {
                scanprofile.NextScan = scanProfile.Detail.NextScan.ToDateTime().ToLocalTime();
            }

            // Position is the order used by OrderByPosition when the user has not clicked a column
            // header.
            scanprofile.Position = (int)scanProfile.Detail.Position;

            return scanprofile;
        }

        /// <summary>
        /// Reloads every profile from the service and rebuilds the grid, keeping the user's sort
        /// and the selected row index. If the service call throws ProtoException, the method
        /// returns early and the grid keeps its previous rows.
        /// </summary>
        public void LoadScanProfiles()
        {
            RepeatedField<core.ScanProfile> scanProfiles;

            try
            {
                // The second out value from GetScanProfiles is not used here.
                DateTime scanAny;

                // lastSystemScan is written straight into the field as an out argument.
                // UpdateSystemScanInfo at the end reads it.
                scanProfiles = this.protoScanProfiles.GetScanProfiles(out this.lastSystemScan, out scanAny);
            }
            catch (ProtoException)
            {
                return;
            }

            // Clears the list that is currently bound. Sort and OrderByPosition may have replaced
            // the instance earlier, but each of them is rebound, so this list is always the grid's
            // source.
            this.scanProfileList.Clear();

            foreach (core.ScanProfile scanProfile in scanProfiles)
            {
                this.scanProfileList.Add(GetScanprofileFromProto(scanProfile));
            }

            // -1 means no header has been clicked yet, so the server's Position order is used.
            // Otherwise the last column and direction are applied again, so a reload does not undo
            // the user's sort.
            if (this.sortColumnIndex == -1)
            {
                this.OrderByPosition();
            }
            else
            {
                DataGridViewColumn column = this.dgvScanProfiles.Columns[this.sortColumnIndex];
                this.Sort(column, this.sortOrder);
            }
            // Rebinding is needed because Sort builds a new BindingList instance.
            this.dgvScanProfiles.DataSource = this.scanProfileList;
            // The selection is restored by row index, not by profile ID. If the list order or
            // length changed, the same index can land on another profile. An index out of range,
            // for example 3 when only 2 rows remain, clears the selection instead.
            if (this.lastSelectedIndex != -1 && this.dgvScanProfiles.Rows.Count > 0 && this.lastSelectedIndex < this.dgvScanProfiles.Rows.Count)
            {
                this.dgvScanProfiles.CurrentCell = this.dgvScanProfiles.Rows[this.lastSelectedIndex].Cells[0];
            }
            else
            {
                this.dgvScanProfiles.ClearSelection();
            }

            this.UpdateSystemScanInfo();
        }

        /// <summary>
        /// Fills the grid the first time the control loads.
        /// </summary>
        private void MainScan_Load(object sender, EventArgs e)
        {
            this.LoadScanProfiles();
        }

        /// <summary>
        /// Globals.MinServiceDateTime marks that no system scan has happened yet. Otherwise the
        /// localized template has its "%s" replaced with the relative time since the scan.
        /// </summary>
        public void UpdateSystemScanInfo()
        {
            if (this.lastSystemScan == Globals.MinServiceDateTime)
            {
                this.lScanU.Text = Lang.Get("MainScanNoScanLabel");
            }
            else
            {
                string timeSinceLastScan = this.GetLastSystemScan(true);

                this.lScanU.Text = Lang.Get("MainScanUeberschrift").Replace("%s", timeSinceLastScan);
            }
        }

        /// <summary>
        /// Builds the localized "time since" text for lastSystemScan. fShort is passed on unchanged
        /// to TimeConversion.
        /// </summary>
        public string GetLastSystemScan(bool fShort)
        {
            return TimeConversion.getTimeSinceLastActionMultiLang(this.lastSystemScan, fShort);
        }

        /// <summary>
        /// Applies all localized texts, then resizes both action buttons to one shared width that
        /// fits the longer text. Both Text and MyText are set on the custom buttons.
        /// </summary>
        public void SetText()
        {
            this.dgvScanProfiles.Columns["Title"].HeaderText = Lang.Get("MainScanScans");
            this.dgvScanProfiles.Columns["Duration"].HeaderText = Lang.Get("MainScanDauer");
            this.dgvScanProfiles.Columns["ScheduleData"].HeaderText = Lang.Get("MainScanAutomatischeDurchfuehrung");
            this.UpdateSystemScanInfo();
            this.lScanInfo.Text = Lang.Get("MainScanInfo");

            this.bScanAdd.Text = this.bScanAdd.MyText = Lang.Get("MainScanScanHinzufuegen");
            this.bScanNow.Text = this.bScanNow.MyText = Lang.Get("MainScanJetztScannen");

            this.toolTipScan.SetToolTip(this.bScanNow, Lang.Get("MainScanToolTipScanNow"));
            this.toolTipScan.SetToolTip(this.bScanAdd, Lang.Get("MainScanToolTipScanAdd"));

            this.startToolStripMenuItem.Text = Lang.Get("MainScanStarten");
            this.stopToolStripMenuItem.Text = Lang.Get("MainScanStoppen");
            this.pauseToolStripMenuItem.Text = Lang.Get("MainScanButtonPauseAllScans");
            this.detailsToolStripMenuItem.Text = Lang.Get("MainScanDetails");
            this.deleteToolStripMenuItem.Text = Lang.Get("MainScanLoeschen");
            this.modifyToolStripMenuItem.Text = Lang.Get("MainScanBearbeiten");
            this.lScanTitle.Text = Lang.Get("MainScanTitle");

            //Changing the Text on the ADD Button and on Scan Now Button resizes the buttons but does not adapt the button location.
            //These text-changes are forwarded to a button on another window so one cannot simply change the anchor (link) settings.
            //
            //Now Manual Width Adjustment

            int iAddButtonTextWidth = (int)this.CreateGraphics().MeasureString(this.bScanAdd.MyText, this.bScanAdd.Font).Width;
            // Both texts are measured with bScanAdd's font. The designer gives both buttons the
            // same 12-pixel Arial font, so the two widths can be compared.
            int iScanButtonTextWidth = (int)this.CreateGraphics().MeasureString(this.bScanNow.MyText, this.bScanAdd.Font).Width;
            
            // Padding added to the widest measured text.
            int iRandNachUnten = 25;
            
            // Example: widths of 70 and 88 pixels give max 88 + 25 = 113, and both buttons become
            // 113 wide.
            int iNeueBreite = Math.Max(iAddButtonTextWidth, iScanButtonTextWidth) + iRandNachUnten;
            //Change Scan Button Width // I need to modify the X-Value because the control does not anchor left
           
            int iOrgScanButtonXValue = 691;

            // Continuing the example, 691 - 113 = 578. The right edge of bScanNow stays at x =
            // 691, which is the right edge of the grid (20 + 671).
            int iScanButtonXValue = iOrgScanButtonXValue - iNeueBreite;

            // Y = 307 is the same row that the designer uses for bScanAdd.
            this.bScanNow.Location = new Point(iScanButtonXValue, 307); //X=Width Y=Height
            // The height is set to 25 here, while the designer uses 26.
            this.bScanAdd.Size = new Size(iNeueBreite, 25);
            this.bScanNow.Size = new Size(iNeueBreite, 25);
        }

        /// <summary>
        /// Enables "Scan now" only when at least one row is selected and no selected row is running
        /// or paused. Paused counts as running in isRunning.
        /// </summary>
        private void RefreshScanNowButtonState()
        {
            // Disabled when Row is Selected but Scan is Running
            bool disabled = false;

            foreach (DataGridViewRow r in this.dgvScanProfiles.SelectedRows)
            {
                // DataBoundItem can be null for a row with no bound item, so the cast result is
                // checked below.
                ScanProfile Scanprofile = (ScanProfile)r.DataBoundItem;

                if (Scanprofile != null && this.isRunning(Scanprofile.ScanState))
                {
                    disabled = true;
                }
            }

            this.bScanNow.Enabled = ((this.dgvScanProfiles.SelectedRows.Count > 0) && !disabled);
        }

        // We need this to be able to access Data on the clicked row
        // Otherwise feals rows get used in CellClick or Mouse Click
        // MouseDown event is called before DoubleClick - so Row is selected when DoubleClick is called
        private void DgvScanProfiles_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right click moves the current row. That lets CellMouseClick and the context
            // menu handlers read the clicked profile through CurrentRow.
            if (e.Button == MouseButtons.Right)
            {
                // HitTest returns -1 for the header row and for empty space below the rows.
                int row = this.dgvScanProfiles.HitTest(e.X, e.Y).RowIndex;

                if (row != -1)
                {
                    //set Current cell to clicked-on cell, because row index -1 does not get selected, because it allows multi row selection id ctrl key is used
                    //Setting CurrentCell seems to solve the Problem
                    this.dgvScanProfiles.CurrentCell = this.dgvScanProfiles.Rows[row].Cells[0];
                    // Remembered so that LoadScanProfiles can put the selection back after a
                    // reload.
                    this.lastSelectedIndex = row;
                } 
            }

            // Calls the UserControl's own OnMouseDown with the grid-relative event arguments.
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Double-clicking a running or paused profile opens its details window. Double-clicking
        /// any other profile opens the edit dialog, which reloads the list when it closes. Header
        /// double clicks, with row -1, are ignored.
        /// </summary>
        private void DgvScanProfiles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }

            // Uses CurrentRow rather than e.RowIndex. The mouse-down on the same click has already
            // made the clicked row current.
            ScanProfile scanProfile = (ScanProfile) this.dgvScanProfiles.CurrentRow.DataBoundItem;

            if (scanProfile == null)
            {
                return;
            }

            if (this.isRunning(scanProfile.ScanState))
            {
                this.ShowScanDetailsWindow(scanProfile);
            }
            else
            {
                this.OpenEditDialog(scanProfile);
            }

            // Read after the dialog has closed and LoadScanProfiles has restored the current cell.
            this.lastSelectedIndex = this.dgvScanProfiles.CurrentRow.Index;
        }

        /// <summary>
        /// On a right click, enables the context menu items to fit the current profile's state
        /// before showing the menu. Any click also records the current row index.
        /// </summary>
        private void DgvScanProfiles_CellMouseClick(object sender, MouseEventArgs e)
        {
            base.OnMouseClick(e);

            ScanProfile scanProfile = (ScanProfile) this.dgvScanProfiles.CurrentRow.DataBoundItem;

            if(scanProfile == null)
            {
                return;
            }

            // Handle Popup only
            if (e.Button == MouseButtons.Right)
            {
                // While a profile is running or paused, only stop, pause/resume and details make
                // sense. Delete and modify are blocked.
                if (this.isRunning(scanProfile.ScanState))
                {
                    this.startToolStripMenuItem.Enabled = false;
                    this.stopToolStripMenuItem.Enabled = true;

                    // The same menu item toggles: it reads as resume when the profile is paused
                    // and as pause otherwise.
                    this.pauseToolStripMenuItem.Text = scanProfile.ScanState == RenmeVia.scans.scanprofile.State.Paused 
                        ? Lang.Get("MainScanButtonResumeAllScans") 
                        : Lang.Get("MainScanButtonPauseAllScans");
                    this.pauseToolStripMenuItem.Enabled = true;
                    this.detailsToolStripMenuItem.Enabled = true;

                    this.deleteToolStripMenuItem.Enabled = false;
                    this.modifyToolStripMenuItem.Enabled = false;
                }
                else
                {
                    this.startToolStripMenuItem.Enabled = true;
                    this.stopToolStripMenuItem.Enabled = false;
                    this.pauseToolStripMenuItem.Enabled = false;
                    this.detailsToolStripMenuItem.Enabled = false;
                    this.modifyToolStripMenuItem.Enabled = true;

                    // Default profiles can never be deleted, even when idle.
                    if (scanProfile.IsDefaultProfile)
                    {
                        this.deleteToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        this.deleteToolStripMenuItem.Enabled = true;
                    }
                }

                // MousePosition is in screen coordinates, which ContextMenuStrip.Show expects.
                this.mainScanContextMenu.Show(MainScan.MousePosition);
            }

            this.lastSelectedIndex = this.dgvScanProfiles.CurrentRow.Index;
        }

        /// <summary>
        /// Starts the scan of the current row only, even if several rows are selected.
        /// </summary>
        private void bScanNow_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ScanProfile scanProfile = (ScanProfile)this.dgvScanProfiles.CurrentRow.DataBoundItem;

                if (scanProfile != null)
                {
                    StartScan(scanProfile);
                }
            }
        }

        /// <summary>
        /// Handles clicks on the two icon columns. Clicks on Title, Duration and ScheduleData do
        /// nothing here.
        /// </summary>
        private void DgvScanProfiles_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;

            ScanProfile profile = (ScanProfile)this.dgvScanProfiles.Rows[e.RowIndex].DataBoundItem;

            // Check that the click was on the Edit button column
            if (e.ColumnIndex == this.dgvScanProfiles.Columns["Edit"].Index)
            {
                if (isRunning(profile.ScanState))
                {
                    StopScan(profile.ID);
                    return;
                }

                this.OpenEditDialog(profile);
            }
            else if (e.ColumnIndex == this.dgvScanProfiles.Columns["Delete"].Index)
            {
                // Matches FormatDeleteColumn, which blanks the icon for default or running
                // profiles.
                if(!profile.IsDefaultProfile && !isRunning(profile.ScanState))
                {
                    this.DeleteProfile(profile);
                }
            }
        }

        // Start the Scanprofile currently being rightclicked on in the list.
        private void startToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu closes on any mouse button, but only a left press starts the scan.
            this.mainScanContextMenu.Close();

            if (e.Button == MouseButtons.Left)
            {
                ScanProfile scanProfile = (ScanProfile)this.dgvScanProfiles.CurrentRow.DataBoundItem;

                if (scanProfile != null)
                {
                    StartScan(scanProfile);
                }
            }
        }

        /// <summary>
        /// Stops the current row's scan from the context menu. This item is enabled only while the
        /// profile is running or paused.
        /// </summary>
        private void stopToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            this.mainScanContextMenu.Close();

            if (e.Button == MouseButtons.Left)
            {
                ScanProfile scanProfile = (ScanProfile)this.dgvScanProfiles.CurrentRow.DataBoundItem;

                if (scanProfile != null)
                {
                    StopScan(scanProfile.ID);
                }
            }
        }

        /// <summary>
        /// Pause and resume share one item, which is enabled only while the profile is running or
        /// paused.
        /// </summary>
        private void pauseToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            this.mainScanContextMenu.Close();

            if (e.Button == MouseButtons.Left)
            {
                ScanProfile scanProfile = (ScanProfile)this.dgvScanProfiles.CurrentRow.DataBoundItem;

                if (scanProfile != null)
                {
                    // resum or pause
                    if (scanProfile.ScanState == RenmeVia.scans.scanprofile.State.Running)
                    {
                        this.PauseScan(scanProfile.ID);
                    }
                    else
                    {
                        this.ResumeScan(scanProfile.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Opens or focuses the details window of the current row's profile.
        /// </summary>
        private void detailsToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            this.mainScanContextMenu.Close();

            if (e.Button == MouseButtons.Left)
            {
                ScanProfile scanProfile = (ScanProfile)this.dgvScanProfiles.CurrentRow.DataBoundItem;

                if (scanProfile != null)
                {
                    this.ShowScanDetailsWindow(scanProfile);
                }
            }
        }

        /// <summary>
        /// This item is enabled only for idle, non-default profiles. DeleteProfile itself checks
        /// neither.
        /// </summary>
        private void deleteToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            this.mainScanContextMenu.Close();

            if (e.Button == MouseButtons.Left)
            {
                ScanProfile scanProfile = (ScanProfile)this.dgvScanProfiles.CurrentRow.DataBoundItem;

                if (scanProfile != null)
                {
                    this.DeleteProfile(scanProfile);
                }
            }
        }

        /// <summary>
        /// Wired to modifyToolStripMenuItem in InitializeComponent.
        /// </summary>
        private void editToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            this.mainScanContextMenu.Close();

            if (e.Button == MouseButtons.Left)
            {
                ScanProfile scanProfile = (ScanProfile)this.dgvScanProfiles.CurrentRow.DataBoundItem;

                if (scanProfile != null)
                {
                    this.OpenEditDialog(scanProfile);
                }
            }
        }

        /// <summary>
        /// Reloads only when the service reports that the delete succeeded. The index is reset to
        /// -1 so that the reload clears the selection instead of selecting whichever row moved into
        /// the old index.
        /// </summary>
        private void DeleteProfile(ScanProfile scanProfile)
        {
            if (this.protoScanProfiles.DeleteProfile(scanProfile.ID))
            {
                this.lastSelectedIndex = -1;
                this.LoadScanProfiles();
            }
        }

        /// <summary>
        /// Opens AddScan as a modal dialog for an existing profile. The list is reloaded after the
        /// dialog closes, whatever the dialog result.
        /// </summary>
        private void OpenEditDialog(ScanProfile profile)
        {
            var addscan = new AddScan(this.protoHelper, profile);
            addscan.ShowDialog();
            this.LoadScanProfiles();
        }

        /// <summary>
        /// Passing null to AddScan creates a new profile. A reload follows the modal dialog here
        /// too.
        /// </summary>
        private void bScanAdd_Click(object sender, EventArgs e)
        {
            var addscan = new AddScan(this.protoHelper, null);
            addscan.ShowDialog();
            this.LoadScanProfiles();
        }

        /// <summary>
        /// Maps a case-insensitive keyword to the first loaded profile of that type. The keyword
        /// "removeable" selects ScanProfileType.Removable. Unknown keywords return null, and a null
        /// name throws on ToLower.
        /// </summary>
        public ScanProfile FindScanProfile(string scanProfileName)
        {
            switch(scanProfileName.ToLower())
            {
                case "quick":
                    return this.scanProfileList.FirstOrDefault(x => x.Type == RenmeVia.scans.scanprofile.ScanProfileType.Quick);
                case "standard":
                    return this.scanProfileList.FirstOrDefault(x => x.Type == RenmeVia.scans.scanprofile.ScanProfileType.Standard);
                case "full":
                    return this.scanProfileList.FirstOrDefault(x => x.Type == RenmeVia.scans.scanprofile.ScanProfileType.Full);
                case "removeable":
                    return this.scanProfileList.FirstOrDefault(x => x.Type == RenmeVia.scans.scanprofile.ScanProfileType.Removable);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Searches only the profiles loaded by the last LoadScanProfiles. An ID that is not loaded
        /// gives null.
        /// </summary>
        public ScanProfile GetScanprofileFromId(String scanProfileId)
        {
            return this.scanProfileList.FirstOrDefault(x => x.ID == scanProfileId);
        }

        /// <summary>
        /// A null result from the lookup falls through to the "not started" message in the overload
        /// below, unless silent is set.
        /// </summary>
        public void StartScan(string scanProfileId, bool silent = false)
        {
            ScanProfile scanProfile = this.GetScanprofileFromId(scanProfileId);
            this.StartScan(scanProfile, ScanProgressAction.Types.ExclusionHandling.Undecided, silent);
        }

        /// <summary>
        /// Asks the service to start a profile and reacts to each result. OK opens the details
        /// window. ERROR_REMOVABLE shows a hint to check the hardware, and that hint appears even
        /// when silent is true. ERROR_CONTAINS_EXCLUSIONS asks the user, then calls this method
        /// once more with a decided handling. Any other result shows "not started" unless silent is
        /// set.
        /// </summary>
        public void StartScan(ScanProfile scanProfile,
            ScanProgressAction.Types.ExclusionHandling exclusionHandling = ScanProgressAction.Types.ExclusionHandling.Undecided,
            bool silent = false)
        {
            if (scanProfile == null)
            {
                if (!silent)
                {
                    MessageBox.Show(Lang.Get("MainScanNichtGestartet"), Lang.Get("MainScanScan"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                return;
            }

            Globals.ScanStartResult startResult = this.protoScanProfiles.StartScan(scanProfile.ID, exclusionHandling);

            if (startResult == Globals.ScanStartResult.OK)
            {
                // the 'start' buttons are located on different windows so we
                // imediatelly set the buttons states here before opening the details
                // dialog.
                MainScanDetails.SetScanStarted(scanProfile.ID);
                // Show the ScanDetails Modal Dialog when Scan started, only then we can stop it.
                this.ShowScanDetailsWindow(scanProfile);

                // Repaints the grid, which runs CellFormatting again for the visible cells.
                this.dgvScanProfiles.Refresh();
            }
            else if (startResult == Globals.ScanStartResult.ERROR_REMOVABLE)
            {
                MessageBox.Show(Lang.Get("MainScanNoFilesToScan")
                    + "\n\n" + Lang.Get("MainScanNoFilesToScanCheckHardware"),
                    Lang.Get("MainScanScan"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (startResult == Globals.ScanStartResult.ERROR_CONTAINS_EXCLUSIONS)
            {
                DialogResult result = MessageBox.Show(
                    Lang.Get("MainScanStartenUserScanExlusionsFound"),
                    Lang.Get("MainScanStartenUserScanExlusionsFoundCaption"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                // Yes scans the excluded items (ScanExclusions) and No skips them
                // (IgnoreExclusions). Either way the second request is no longer Undecided.
                if (result == DialogResult.Yes)
                {
                    this.StartScan(scanProfile, ScanProgressAction.Types.ExclusionHandling.ScanExclusions, silent);
                }
                else
                {
                    this.StartScan(scanProfile, ScanProgressAction.Types.ExclusionHandling.IgnoreExclusions, silent);
                }
            }
            else
            {
                if (!silent)
                {
                    MessageBox.Show(Lang.Get("MainScanNichtGestartet"), Lang.Get("MainScanScan"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Starts an ad-hoc scan of the given paths and returns true only when the service answers
        /// OK. In silent mode no prompt appears, so an exclusion conflict simply returns false. No
        /// details window is opened here.
        /// </summary>
        public bool StartScan(List<string> paths, bool silent = false)
        {
            Globals.ScanStartResult startResult = this.protoScanProfiles.StartScan(paths, ScanProgressAction.Types.ExclusionHandling.Undecided);

            if (!silent)
            {
                if (startResult == Globals.ScanStartResult.ERROR_CONTAINS_EXCLUSIONS)
                {
                    DialogResult result = MessageBox.Show(
                        Lang.Get("MainScanStartenUserScanExlusionsFound"),
                        Lang.Get("MainScanStartenUserScanExlusionsFoundCaption"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (result == DialogResult.Yes)
                    {
                        // The retry result replaces startResult, so the error checks below and the
                        // return value reflect the second attempt.
                        startResult = this.protoScanProfiles.StartScan(paths, ScanProgressAction.Types.ExclusionHandling.ScanExclusions);
                    }
                    else
                    {
                        startResult = this.protoScanProfiles.StartScan(paths, ScanProgressAction.Types.ExclusionHandling.IgnoreExclusions);
                    }
                }
                // Results other than REMOVABLE and FAILED_TO_START produce no message.
                if(startResult == Globals.ScanStartResult.ERROR_REMOVABLE)
                {
                    MessageBox.Show(Lang.Get("MainScanNoFilesToScan")
                        + "\n\n" + Lang.Get("MainScanNoFilesToScanCheckHardware"),
                        Lang.Get("MainScanScan"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if(startResult == Globals.ScanStartResult.ERROR_FAILED_TO_START)
                {
                    MessageBox.Show(Lang.Get("MainScanNichtGestartet"), Lang.Get("MainScanScan"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            return startResult == Globals.ScanStartResult.OK;
        }

        /// <summary>
        /// Returns whether the service accepted the stop. The local cancelled state is set only on
        /// success.
        /// </summary>
        public bool StopScan(string scanProfileId)
        {
            if (this.protoScanProfiles.StopScan(scanProfileId))
            {
                // as always we imediatelly set the scan state. Otherwise we would
                // need to wait for UI to pick up the new state which could be delayed.
                MainScanDetails.SetScanCancelled(scanProfileId);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Keeps at most one details window per profile ID. The new window gets the profile title,
        /// the ShutdownAfterScan flag from its schedule and MainForm.mainform, and is opened with
        /// Show, not ShowDialog.
        /// </summary>
        private void ShowScanDetailsWindow(ScanProfile profile)
        {
            // Just focus if we already have an ScanDetails-Window opened
            if (!MainScanDetails.IsOpened(profile.ID))
            {
                MainScanDetails details = new MainScanDetails(profile.ID, profile.Title, this.protoHelper, MainForm.mainform, profile.ScheduleData.ShutdownAfterScan);
                details.Show();
            }
            else // Focus existing ScandetailDialog when Scan starting twice
            {
                MainScanDetails.Focus(profile.ID);
            }
        }

        /// <summary>
        /// Entering the control re-checks whether "Scan now" may be used.
        /// </summary>
        private void MainScan_Enter(object sender, EventArgs e)
        {
            this.RefreshScanNowButtonState();
        }

        /// <summary>
        /// Unlike ResumeScan, this does not update the details window right away. That window
        /// learns of the pause only when the service reports it.
        /// </summary>
        public void PauseScan(string scanProfileId)
        {
            this.protoScanProfiles.PauseScan(scanProfileId);
        }

        public void ResumeScan(string scanProfileId)
        {
            this.protoScanProfiles.ResumeScan(scanProfileId);

            // Resume specific task immediately instead of waiting for update from server,
            // allowing the progress to instantly reflect that the task has resumed in the
            // details dialog
            MainScanDetails.ResumeScan(scanProfileId);
        }

        /// <summary>
        /// Sorts by the clicked column and remembers the choice for later reloads. Clicking a new
        /// column always starts with descending order, and clicking the same column again toggles.
        /// Example: Title gives descending, Title again gives ascending, then Duration gives
        /// descending. Clicks on an empty grid are ignored.
        /// </summary>
        private void DgvScanProfiles_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.dgvScanProfiles.RowCount == 0)
            {
                return;
            }

            DataGridViewColumn newColumn = this.dgvScanProfiles.Columns[e.ColumnIndex];

            if (e.ColumnIndex != this.sortColumnIndex)
            {
                // Resetting to None makes the toggle below pick Descending for the first click on
                // this column.
                this.sortOrder = SortOrder.None;
                this.sortColumnIndex = e.ColumnIndex;
            }

            if (this.sortOrder == SortOrder.None || this.sortOrder == SortOrder.Ascending)
            {
                this.sortOrder = SortOrder.Descending;
            }
            else
            {
                this.sortOrder = SortOrder.Ascending;
            }

            // Only Title and Duration are handled in Sort. For other columns the index is still
            // recorded, but the row order stays as it is.
            this.Sort(newColumn, this.sortOrder);

            // Rebinds because Sort replaced the list instance.
            this.dgvScanProfiles.DataSource = this.scanProfileList;
        }

        /// <summary>
        /// Keeps "Scan now" in step with which rows are selected.
        /// </summary>
        private void DgvScanProfiles_SelectionChanged(object sender, EventArgs e)
        {
            this.RefreshScanNowButtonState();
        }

        /// <summary>
        /// Turns raw profile values into display values column by column. Title keeps its bound
        /// value. FormattingApplied is set for every cell that has a profile behind it.
        /// </summary>
        private void DgvScanProfiles_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ScanProfile item = (ScanProfile)this.dgvScanProfiles.Rows[e.RowIndex].DataBoundItem;

            if (item == null)
            {
                return;
            }

            // Duration column
            if (e.ColumnIndex == this.dgvScanProfiles.Columns["Duration"].Index)
            {
                this.FormatDurationColumn(item, e);
            }

            // Scan schedule column
            if (e.ColumnIndex == this.dgvScanProfiles.Columns["ScheduleData"].Index)
            {
                e.Value = item.GetScheduleString();
            }

            // Delete icon column
            if (e.ColumnIndex == this.dgvScanProfiles.Columns["Delete"].Index)
            {
                this.FormatDeleteColumn(item, e);
            }

            // Edit column
            if (e.ColumnIndex == this.dgvScanProfiles.Columns["Edit"].Index)
            {
                this.FormatEditColumn(item, e);
            }

            e.FormattingApplied = true;
        }

        /// <summary>
        /// A running or paused profile shows a status text and turns its whole row yellow,
        /// including the selected color. Idle profiles show their duration in seconds converted to
        /// a localized string.
        /// </summary>
        private void FormatDurationColumn(ScanProfile item, DataGridViewCellFormattingEventArgs e)
        {
            if (item.ScanState == RenmeVia.scans.scanprofile.State.Running)
            {
                e.Value = Lang.Get("MainScanLaeuft");
                this.dgvScanProfiles.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                this.dgvScanProfiles.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Yellow;
            }
            else if (item.ScanState == RenmeVia.scans.scanprofile.State.Paused)
            {
                e.Value = Lang.Get("MainScanPaused");
                this.dgvScanProfiles.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Yellow;
                this.dgvScanProfiles.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Yellow;
            }
            else
            {
                e.Value = TimeConversion.convertSecToDurationStringMultiLang(item.Duration, false, false);
            }
        }

        /// <summary>
        /// Default and running profiles get a null value, so no delete icon is drawn. Others keep
        /// the bound value and get the delete tooltip.
        /// </summary>
        private void FormatDeleteColumn(ScanProfile item, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = this.dgvScanProfiles.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (item.IsDefaultProfile || this.isRunning(item.ScanState))
            {
                e.Value = null;
                return;
            }

            cell.ToolTipText = Lang.Get("MainScanToolTipLoeschen");
        }

        /// <summary>
        /// While running, the Edit cell shows the cancel image with a stop tooltip, matching
        /// CellClick, which stops the scan on this column. Idle rows keep the bound value and get
        /// the edit tooltip.
        /// </summary>
        private void FormatEditColumn(ScanProfile item, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewCell cell = this.dgvScanProfiles.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (this.isRunning(item.ScanState))
            {
                e.Value = (Image)Branding.Images["cancel"];
                cell.ToolTipText = Lang.Get("MainScanStoppen");
                return;
            }

            cell.ToolTipText = Lang.Get("MainScanToolTipBearbeiten");
        }

        /// <summary>
        /// Shows the hand cursor over Delete and Edit cells that hold a value, and the default
        /// cursor elsewhere. Header cells, with a row below zero, return before the cursor is
        /// touched.
        /// </summary>
        private void DgvScanProfiles_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            DataGridViewCell cell = this.dgvScanProfiles.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (e.ColumnIndex == this.dgvScanProfiles.Columns["Delete"].Index || e.ColumnIndex == this.dgvScanProfiles.Columns["Edit"].Index)
            {
                if (cell.Value != null)
                {
                    this.dgvScanProfiles.Cursor = Cursors.Hand;
                    return;
                }
            }

            this.dgvScanProfiles.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a new BindingList from the LINQ ordering, so every caller must rebind the grid's
        /// DataSource afterwards. OrderBy is stable, so ties keep their previous order. Columns
        /// other than Title and Duration leave the list unchanged.
        /// </summary>
        private void Sort(DataGridViewColumn column, SortOrder sortOrder)
        {
            switch (column.Name)
            {
                case "Title":
                    if (sortOrder == SortOrder.Descending)
                    {
                        this.scanProfileList = new BindingList<ScanProfile>(this.scanProfileList.OrderByDescending(x => x.Title).ToList());
                    }
                    else
                    {
                        this.scanProfileList = new BindingList<ScanProfile>(this.scanProfileList.OrderBy(x => x.Title).ToList());
                    }
                    break;
                case "Duration":
                    if (sortOrder == SortOrder.Descending)
                    {
                        this.scanProfileList = new BindingList<ScanProfile>(this.scanProfileList.OrderByDescending(x => x.Duration).ToList());
                    }
                    else
                    {
                        this.scanProfileList = new BindingList<ScanProfile>(this.scanProfileList.OrderBy(x => x.Duration).ToList());
                    }
                    break;
            }

            this.scanProfileList.ResetBindings();
        }

        /// <summary>
        /// Orders ascending by the server Position and rebinds the grid itself, unlike Sort.
        /// </summary>
        private void OrderByPosition()
        {
            this.scanProfileList = new BindingList<ScanProfile>(this.scanProfileList.OrderBy(x => x.Position).ToList());
            this.dgvScanProfiles.DataSource = this.scanProfileList;
        }

        /// <summary>
        /// Paused counts as running, so paused scans get the same locks as running ones: no edit,
        /// no delete, and a stop button.
        /// </summary>
        private bool isRunning(RenmeVia.scans.scanprofile.State scanState)
        {
            return (scanState == RenmeVia.scans.scanprofile.State.Running || scanState == RenmeVia.scans.scanprofile.State.Paused);
        }

        // Pipecalls

        private PipeCommands pipeClient = Program.PipeClient;

        // Dispose of Client Pipe if created.
        protected override void Dispose(bool disposing)
        {
            // Disposes the pipe client taken from Program.PipeClient and clears the field so that
            // it cannot be disposed twice. The designer components are disposed afterwards.
            if (disposing)
            {
                if (this.pipeClient != null)
                {
                    this.pipeClient.Dispose();
                }

                this.pipeClient = null;
            }

            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The shared helper, passed on to AddScan and MainScanDetails.
        /// </summary>
        private RenmeVia.ProtoHelper protoHelper;

        /// <summary>
        /// Wrapper for easier core protocol messages.
        /// </summary>
        private RenmeVia.scans.ProtoScanProfiles protoScanProfiles;

        /// <summary>
        /// The grid's data source. Sort and OrderByPosition replace this instance, so the grid must
        /// be rebound after each of them.
        /// </summary>
        private BindingList<ScanProfile> scanProfileList;

        /// <summary>
        /// Direction of the last header sort. It is None until a header is clicked and is reset
        /// when the column changes.
        /// </summary>
        private SortOrder sortOrder;
        /// <summary>
        /// -1 means no header sort is active, and LoadScanProfiles then orders by Position.
        /// </summary>
        private int sortColumnIndex = -1;
        /// <summary>
        /// Row index to restore after a reload, where -1 clears the selection. It starts at 0
        /// because no initializer is given.
        /// </summary>
        private int lastSelectedIndex;

        /// <summary>
        /// Last update of the system scan.
        /// </summary>
        private DateTime lastSystemScan;

        /// <summary>
        /// Owns the context menu, the tooltip and the two buttons, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #endregion
        // Constants
        private const int titleWidth = 245;
        /// <summary>
        /// Applied in PrepScanprofileList together with titleWidth and scheduleDataWidth.
        /// </summary>
        private const int durationWidth = 100;
        private const int scheduleDataWidth = 240;


        /// <summary>
        /// Creates the labels, buttons, context menu and grid, sets their fixed pixel positions and
        /// attaches every event handler used in this class. The custom buttons get their colors
        /// from Branding, and one gray label is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lScanU = new System.Windows.Forms.Label();
            this.lScanInfo = new System.Windows.Forms.Label();
            this.mainScanContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipScan = new System.Windows.Forms.ToolTip(this.components);
            this.lRaltano = new System.Windows.Forms.Label();
            this.lScanTitle = new System.Windows.Forms.Label();
            this.bScanAdd = new MyModernButton(this.components);
            this.bScanNow = new MyModernButton(this.components);
            this.dgvScanProfiles = new ScanProfileDataGridView();
            this.mainScanContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lScanU
            // 
            this.lScanU.AutoSize = true;
            this.lScanU.BackColor = System.Drawing.Color.Transparent;
            this.lScanU.Font = new System.Drawing.Font("Arial", (float)(13), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.lScanU.Location = new System.Drawing.Point(20, 25);
            this.lScanU.Name = "lScanU";
            this.lScanU.Size = new System.Drawing.Size(50, 16);
            this.lScanU.TabIndex = 1;
            this.lScanU.Text = "lScanU";
            // 
            // lScanInfo
            // 
            this.lScanInfo.AutoSize = true;
            this.lScanInfo.BackColor = System.Drawing.Color.Transparent;
            this.lScanInfo.Font = new System.Drawing.Font("Arial", (float)(13), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.lScanInfo.Location = new System.Drawing.Point(20, 45);
            this.lScanInfo.Name = "lScanInfo";
            this.lScanInfo.Size = new System.Drawing.Size(61, 16);
            this.lScanInfo.TabIndex = 2;
            this.lScanInfo.Text = "lScanInfo";
            this.lScanInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // mainScanContextMenu
            // 
            this.mainScanContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.detailsToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.modifyToolStripMenuItem});
            this.mainScanContextMenu.Name = "mainScanContextMenu";
            this.mainScanContextMenu.Size = new System.Drawing.Size(216, 114);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.startToolStripMenuItem.Text = "startToolStripMenuItem";
            this.startToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.startToolStripMenuItem_MouseDown);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.stopToolStripMenuItem.Text = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.stopToolStripMenuItem_MouseDown);
            // 
            // pauseToolStripMenuItem
            // 
            this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.pauseToolStripMenuItem.Text = "pauseToolStripMenuItem";
            this.pauseToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pauseToolStripMenuItem_MouseDown);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.detailsToolStripMenuItem.Text = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.detailsToolStripMenuItem_MouseDown);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.deleteToolStripMenuItem.Text = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deleteToolStripMenuItem_MouseDown);
            // 
            // modifyToolStripMenuItem
            // 
            this.modifyToolStripMenuItem.Name = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.Size = new System.Drawing.Size(215, 22);
            this.modifyToolStripMenuItem.Text = "modifyToolStripMenuItem";
            this.modifyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.editToolStripMenuItem_MouseDown);
            // 
            // toolTipScan
            // 
            this.toolTipScan.BackColor = System.Drawing.Color.White;
            this.toolTipScan.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            // 
            // lRaltano
            // 
            this.lRaltano.BackColor = System.Drawing.Color.Transparent;
            this.lRaltano.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lRaltano.ForeColor = System.Drawing.Color.Gray;
            this.lRaltano.Location = new System.Drawing.Point(300, 330);
            this.lRaltano.Name = "lRaltano";
            this.lRaltano.Size = new System.Drawing.Size(126, 16);
            this.lRaltano.TabIndex = 27;
            this.lRaltano.Text = "powered by RALTANO";
            this.lRaltano.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lRaltano.Visible = false;
            // 
            // lScanTitle
            // 
            this.lScanTitle.AutoSize = true;
            this.lScanTitle.BackColor = System.Drawing.Color.Transparent;
            this.lScanTitle.Font = new System.Drawing.Font("Arial", (float)(13), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.lScanTitle.Location = new System.Drawing.Point(20, 5);
            this.lScanTitle.Name = "lScanTitle";
            this.lScanTitle.Size = new System.Drawing.Size(72, 16);
            this.lScanTitle.TabIndex = 29;
            this.lScanTitle.Text = "lScanTitle";
            // 
            // bScanAdd
            // 
            this.bScanAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bScanAdd.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bScanAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bScanAdd.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bScanAdd.IsStateButton = false;
            this.bScanAdd.Location = new System.Drawing.Point(20, 307);
            this.bScanAdd.MyText = "bScanAdd";
            this.bScanAdd.MyVisible = true;
            this.bScanAdd.Name = "bScanAdd";
            this.bScanAdd.Size = new System.Drawing.Size(61, 26);
            this.bScanAdd.StateNormalText = "On";
            this.bScanAdd.StatePressedText = "Off";
            this.bScanAdd.TabIndex = 3;
            this.bScanAdd.UseVisualStyleBackColor = false;
            this.bScanAdd.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal, Branding.ButtonColorPressed, Branding.ButtonColorHover);
            this.bScanAdd.Click += new System.EventHandler(this.bScanAdd_Click);
            // 
            // bScanNow
            // 
            this.bScanNow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bScanNow.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bScanNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bScanNow.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.bScanNow.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.bScanNow.IsStateButton = false;
            this.bScanNow.Location = new System.Drawing.Point(649, 307);
            this.bScanNow.MyText = "bScanNow";
            this.bScanNow.MyVisible = true;
            this.bScanNow.Name = "bScanNow";
            this.bScanNow.Size = new System.Drawing.Size(44, 26);
            this.bScanNow.StateNormalText = "On";
            this.bScanNow.StatePressedText = "Off";
            this.bScanNow.TabIndex = 4;
            this.bScanNow.UseVisualStyleBackColor = false;
            this.bScanNow.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal, Branding.ButtonColorPressed, Branding.ButtonColorHover);
            this.bScanNow.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bScanNow_MouseClick);
            // 
            // dgvScanProfiles
            //
            this.dgvScanProfiles.Name = "dgvScanProfiles";
            this.dgvScanProfiles.Location = new System.Drawing.Point(20, 75);
            this.dgvScanProfiles.Size = new System.Drawing.Size(671, 220);
            this.dgvScanProfiles.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgvScanProfiles_CellFormatting);
            this.dgvScanProfiles.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvScanProfiles_CellMouseClick);
            this.dgvScanProfiles.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvScanProfiles_CellDoubleClick);
            this.dgvScanProfiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvScanProfiles_MouseDown);
            this.dgvScanProfiles.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvScanProfiles_CellMouseEnter);
            this.dgvScanProfiles.SelectionChanged += new System.EventHandler(this.DgvScanProfiles_SelectionChanged);
            this.dgvScanProfiles.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvScanProfiles_ColumnHeaderMouseClick);
            this.dgvScanProfiles.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvScanProfiles_CellClick);
            
            // 
            // MainScan
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = ImageLayout.None;
            this.Controls.Add(this.lScanTitle);
            this.Controls.Add(this.lRaltano);
            this.Controls.Add(this.bScanAdd);
            this.Controls.Add(this.bScanNow);
            this.Controls.Add(this.lScanInfo);
            this.Controls.Add(this.lScanU);
            this.Controls.Add(this.dgvScanProfiles);
            this.BackColor = Branding.WindowBackgroundColor;
            this.Font = new System.Drawing.Font("Arial", (float)(13), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.Location = new System.Drawing.Point(9, 113);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MainScan";
            this.Size = new System.Drawing.Size(711, 350);
            this.Load += new System.EventHandler(this.MainScan_Load);
            this.Enter += new System.EventHandler(this.MainScan_Enter);
            this.mainScanContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.Label lScanU;
        private System.Windows.Forms.Label lScanInfo;
        /// <summary>
        /// A custom grid type. Its Edit and Delete columns are looked up by name throughout this
        /// class.
        /// </summary>
        private ScanProfileDataGridView dgvScanProfiles;
        private MyModernButton bScanAdd;
        private MyModernButton bScanNow;
        /// <summary>
        /// Its items are enabled or disabled in CellMouseClick just before it is shown.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip mainScanContextMenu;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pauseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTipScan;
        private System.Windows.Forms.Label lRaltano;
        private System.Windows.Forms.Label lScanTitle;
    }
}
