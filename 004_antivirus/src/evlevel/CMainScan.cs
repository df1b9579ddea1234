/*
 * Shows the scheduled scan profiles stored under scheduledscanning/scheduleN in the config file,
 * one list row per slot, and lets the user start, stop, edit, delete and inspect scans. The
 * constructor first makes sure the default profiles exist in the config, then a 30-second timer
 * calls loadScanlist, which reads every slot and asks pipeClient for each profile's running state,
 * last and next run and estimated duration. Context-menu items, row buttons and the Scan Now
 * button all act on the profile that lvScans reports as selected, sending start and stop requests
 * through pipeClient. Deleting rewrites the remaining slots with no gaps through saveScanlist and
 * then reloads the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
    public partial class CMainScan : UserControl
    {
        /// <summary>
        /// Indexes the five-element arrays built in loadScanlist and returned by
        /// lvScans.getItemValues; each name is also the key suffix under
        /// scheduledscanning/scheduleN, so the order must stay in step with every array built from
        /// it.
        /// </summary>
        public enum scheduledScanValue
        {
            status, type, weekdays, profile, time
        }

        /// <summary>
        /// Shared connection taken from CProgram; it must be assigned before setText runs, because
        /// setText reads stat_scanold from it.
        /// </summary>
        private CPipeMethods pipeClient;
        /// <summary>
        /// Replaced by loadDefaultProfiles and on every loadScanlist; saveScanlist edits and writes
        /// whichever instance was loaded last, so at least one of those must have run first.
        /// </summary>
        private CConfigFile configFile;
        /// <summary>
        /// Column last sorted ascending; -1 means the next header click on any column sorts
        /// ascending.
        /// </summary>
        private int iSortedCol = -1;
        /// <summary>
        /// Profile to reselect after loadScanlist clears and rebuilds the rows, captured just
        /// before each timer refresh and after a delete.
        /// </summary>
        private string lastSelectedProfil = "";
        private CAddScan addScan;
        /// <summary>
        /// Both fonts are built once in the constructor and reused for every row, so a reload does
        /// not create new fonts for them.
        /// </summary>
        private Font fontHyperlink, fontListViewItem;
        private Color backcolorscanning;
		/// <summary>
		/// Button images loaded once from CProgram.VUImages and assigned to every row's edit,
		/// delete and cancel buttons.
		/// </summary>
		private Image edit, delete, cancel;

        public CMainScan()
        {
            // init components
            pipeClient = CProgram.pipeClient;
            // fontHyperlink is created here but nothing in this class reads it.
            fontHyperlink = new Font("Arial", 12, FontStyle.Underline);
            fontListViewItem = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            backcolorscanning = Color.FromArgb(255, 210, 0);
            DoubleBuffered = true;
            // UserPaint plus AllPaintingInWmPaint and DoubleBuffer draw the background image off
            // screen, so it does not flicker during the frequent reloads.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer,
                    true);
    
            // Must follow pipeClient and the fonts being set and precede every call below, since
            // those calls use the controls created here.
            InitializeComponent();
            ImageList InvisibleImageList = new ImageList();
            // A 1-pixel-wide, 35-pixel-high image list forces each row to 35 pixels, tall enough
            // for the two-line text controls, while showing no icon.
            InvisibleImageList.ImageSize = new Size(1, 35);
            lvScans.SmallImageList = InvisibleImageList;
            // Column widths 245 + 115 + 245 + 60 = 665 pixels fit inside the 671-pixel list; the
            // unnamed fourth column holds the row buttons.
            lvScans.Columns.Add(CLanguage.Get(vuText.MainScanScans), 245, HorizontalAlignment.Left);
            lvScans.Columns.Add(CLanguage.Get(vuText.MainScanDauer), 115, HorizontalAlignment.Left);
            lvScans.Columns.Add(CLanguage.Get(vuText.MainScanAutomatischeDurchfuehrung), 245, HorizontalAlignment.Left);
            lvScans.Columns.Add("", 60, HorizontalAlignment.Left);
			
            setBackgroundColorAndImages();
            setText();
            timerGetScanIsRunning.Start();
            // Only fills in missing config slots; the rows themselves are built by loadScanlist,
            // which the constructor does not call.
            loadDefaultProfiles();
        }
        
        private void setBackgroundColorAndImages()
        {
            BackColor = CProgram.windowBackgroundColor;
            // Images are looked up by key in CProgram.VUImages and cast to Image.
            BackgroundImage = (Image)CProgram.VUImages["background_main"];
			edit = (Image)CProgram.VUImages["edit"];
            delete = (Image)CProgram.VUImages["delete"];
            cancel = (Image)CProgram.VUImages["cancel"];
            // The lRaltano label stays hidden for the two listed app types; for simav it is also
            // moved 10 pixels up, from y 330 to 320.
            if(CProgram.MY_APPTYPE != (int)vuApptype.apptype_vu && CProgram.MY_APPTYPE != (int)vuApptype.apptype_welletor) // theta ohne ice, lambda, tigger
            {
                lRaltano.Visible = true;
                if(CProgram.MY_APPTYPE == (int)vuApptype.apptype_simav) // label höher verlegen
                {
                    lRaltano.Location = new Point(lRaltano.Location.X, lRaltano.Location.Y-10);
                }
            }
        }

        /// <summary>
        /// Public so the texts can be set again later; it also resizes the two bottom buttons to
        /// fit the translated captions.
        /// </summary>
        public void setText()
        {
            // top label
            if (pipeClient.stat_scanold == "0")
            {
                lScanU.Text = CLanguage.Get(vuText.MainScanKeinScanDurchgefuehrt);
            }
            else
            {
				// The %s placeholder is filled with the elapsed-time text held by the main form.
				lScanU.Text = CLanguage.Get(vuText.MainScanUeberschrift).Replace("%s", CMainForm.mainform.sysscan_elapsedtime_button);
            }
            // normal labels
            lScanInfo.Text = CLanguage.Get(vuText.MainScanInfo);
            llScanSettings.Text = CLanguage.Get(vuText.MainScanScanEinstellungen);
            bScanAdd.MyText = CLanguage.Get(vuText.MainScanScanHinzufügen);
            bScanNow.MyText = CLanguage.Get(vuText.MainScanJetztScannen);

            // contextmenu items
            startToolStripMenuItem.Text = CLanguage.Get(vuText.MainScanStarten);
            stopToolStripMenuItem.Text = CLanguage.Get(vuText.MainScanStoppen);
            detailsToolStripMenuItem.Text = CLanguage.Get(vuText.MainScanDetails);
            löschenToolStripMenuItem.Text = CLanguage.Get(vuText.MainScanLöschen);
            bearbeitenToolStripMenuItem.Text = CLanguage.Get(vuText.MainScanBearbeiten);

            // mytextbuttons automatische größenanpassung bei larger text
            bScanAdd.AutoSize = true;
            // Both buttons are auto-sized with their real captions only so their widths can be
            // measured; the captions are cleared again below and the visible text comes from
            // MyText.
            bScanNow.AutoSize = true;
            bScanAdd.Text = CLanguage.Get(vuText.MainScanScanHinzufügen);
            bScanNow.Text = CLanguage.Get(vuText.MainScanJetztScannen);
            int right_x = 691;
            int y = 307;
            int width = 0;
            // The wider of the two measured widths is used for both buttons, so they end up the
            // same size.
            if (bScanAdd.Width > bScanNow.Width)
            {
                width = bScanAdd.Width;
            }
            else
            {
                width = bScanNow.Width;
            }
            // Right-aligns Scan Now so its right edge lands at x 691; for example, if the measured
            // widths are 110 and 90, width is 110 and left_x is 581.
            int left_x = right_x - width;
            // Auto-sizing is turned off before the captions are cleared, so clearing them does not
            // shrink the buttons back down.
            bScanAdd.AutoSize = false;
            bScanNow.AutoSize = false;
            bScanAdd.Text = "";
            bScanNow.Text = "";

            // Only Scan Now is moved; Add Scan keeps its designer position at x 20, so the two sit
            // at opposite ends of the same row y 307.
            bScanNow.Location = new Point(left_x, y);
            bScanAdd.Size = new Size(width, 25);
            bScanNow.Size = new Size(width, 25);
        }

        /// <summary>
        /// Reads slots schedule0, schedule1 and so on until one has an empty profile value, then
        /// appends any of the four default profiles that are missing. For example, with QUICK, FULL
        /// and a custom profile in slots 0 to 2, the loop stops at i = 3, STANDARD goes to
        /// schedule3 and REMOVEABLE to schedule4.
        /// </summary>
        private void loadDefaultProfiles()
        {
            configFile = new CConfigFile(pipeClient, false, false);
            int i;
            List<string> readList = new List<string>();
            // The same four names are treated as built-in profiles elsewhere in this class: their
            // rows get no delete button and the context menu cannot delete them.
            string[] defaultList = new string[] { "QUICK", "STANDARD", "FULL", "REMOVEABLE" };
            bool save = false;
            string myProfile;
            // The loop has no end condition of its own; it stops only at the first slot whose
            // profile value reads back as empty, and i is left as the first free slot index.
            for (i = 0; true; i++)
            {
                myProfile = configFile.ReadValue("scheduledscanning/schedule" + i + "/profile");
                if (myProfile == "")
                {
                    break;
                }
                readList.Add(myProfile);
            }
            foreach (string defaultProfile in defaultList)
            {
                if (!readList.Contains(defaultProfile))
                {
                    // Each appended default is created disabled, DAILY at 13:00 with weekday 0,
                    // and i moves on so the next missing default takes the following slot.
                    configFile.ChangeValue("NO", "scheduledscanning/schedule" + i + "/status");
                    configFile.ChangeValue("DAILY", "scheduledscanning/schedule" + i + "/type");
                    configFile.ChangeValue("" + 0, "scheduledscanning/schedule" + i + "/weekdays");
                    configFile.ChangeValue(defaultProfile, "scheduledscanning/schedule" + i + "/profile");
                    configFile.ChangeValue("13:00", "scheduledscanning/schedule" + i + "/time");
                    save = true;
                    i++;
                }
            }
            // The config file is written only when at least one default was added.
            if (save)
            {
                configFile.writeConfigFile();
            }
        }

        /// <summary>
        /// Rebuilds every row from the config file. Rows end at the first slot whose status is
        /// empty, and each row's Text is its slot index as a string, which saveScanlist later
        /// passes to getItemValues. For each slot, pipeClient supplies last and next run times, the
        /// running state and the duration estimate.
        /// </summary>
        public void loadScanlist()
        {
            configFile = new CConfigFile(pipeClient, false, false);
            int iCounter = 0;
            lvScans.Items.Clear();
            // Clears the list's own control and value store as well as its items, so controls from
            // the previous load are not kept alongside the new rows.
            lvScans.ClearItemsArray();
			
            while (true)
            {
                // The array length follows the enum, so the five reads below fill every entry.
                string[] values = new string[Enum.GetNames(typeof(scheduledScanValue)).Length];
                // Status is upper-cased once here; later checks and saveScanlist see it in upper
                // case.
                values[(int)CMainScan.scheduledScanValue.status] = configFile.ReadValue("scheduledscanning/schedule" + iCounter + "/status").ToUpper();
                values[(int)CMainScan.scheduledScanValue.type] = configFile.ReadValue("scheduledscanning/schedule" + iCounter + "/type");
                values[(int)CMainScan.scheduledScanValue.weekdays] = configFile.ReadValue("scheduledscanning/schedule" + iCounter + "/weekdays");
                values[(int)CMainScan.scheduledScanValue.profile] = configFile.ReadValue("scheduledscanning/schedule" + iCounter + "/profile");
                values[(int)CMainScan.scheduledScanValue.time] = configFile.ReadValue("scheduledscanning/schedule" + iCounter + "/time");
                if (values[(int)CMainScan.scheduledScanValue.status] == "")
                {
                    break;
                }

                // doublescan?!
                ArrayList subItems = new ArrayList();
                bool isScanning = false;

                // Item
                MyListViewItem newMyListViewItem = new MyListViewItem("" + iCounter);
                // Subitems
                CMyTextControl textcontrolColumn0 = new CMyTextControl();
                // The displayed profile name is also stored as the item's Name, which column 0
                // sorting compares.
                newMyListViewItem.Name = textcontrolColumn0.LabelTop.Text = getLongProfilName(values[(int)CMainScan.scheduledScanValue.profile]);
                // letzter Scan   
                string[] lastAndNextScan = pipeClient.getScanData(values[(int)CMainScan.scheduledScanValue.profile],"schedule" + iCounter);
                // Element 0 of getScanData is taken as the last run and element 1 as the next run.
                string lastScan = CStaticFunctions.convertFiletimeToString(lastAndNextScan[0], true); // y/m/d hh:mm
                // Only a 19-character string is reformatted: its last three characters are
                // removed, leaving 16, which are then split at the space into a date part and a
                // time part. Any other length is shown as no scan yet done.
                if (lastScan.Length == 19)
                {
                    lastScan = lastScan.Remove(16, 3);
                    // y/m/d   hh:mm
                    // 0123456789012345
					string[] dateAndTime = lastScan.Split(' ');
                    if (dateAndTime.Length == 2)
                    {
						textcontrolColumn0.LabelBottom.Text = CLanguage.Get(vuText.MainScanLetzterScan).Replace("%s1", dateAndTime[0]).Replace("%s2", dateAndTime[1]);
                    }
                    else
                    {
                        textcontrolColumn0.LabelBottom.Text = "?";
                    }
                }
                else
                {
                    textcontrolColumn0.LabelBottom.Text = CLanguage.Get(vuText.MainScanKeinScanDurchgefuehrt);
                }
                textcontrolColumn0.LabelTop.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
                textcontrolColumn0.Font = fontListViewItem;
                // MyValue holds the slot-index text, the same value as Text.
                newMyListViewItem.MyValue = newMyListViewItem.Text;
                MyControlListViewSubItem newsubitem1scanlist = new MyControlListViewSubItem();
                CMyTextControl textcontrolColumn1 = new CMyTextControl();
                textcontrolColumn1.LabelBottom.Text = "";
                textcontrolColumn1.Font = fontListViewItem;
                newMyListViewItem.SubItems.Add(newsubitem1scanlist);
                lvScans.AddControlToSubItem(textcontrolColumn1, newsubitem1scanlist);
                // scandauer schätzen:
                string[] scanningInfos = pipeClient.getMultiScanInfo(values[(int)CMainScan.scheduledScanValue.profile]);// 0: Actualdatabase, 1: isScanning, 2: Multisystemscan
                // Element 1 of getMultiScanInfo is "1" while the profile is scanning; a running
                // profile shows the running text instead of a duration estimate.
                if (scanningInfos[1] != "1")
                {
                    isScanning = false;
                    // The subitem's Name keeps the raw duration value from getScanDuration, and
                    // column 1 sorting compares this value as text, not the formatted string
                    // shown.
                    newsubitem1scanlist.Name = pipeClient.getScanDuration(values[(int)CMainScan.scheduledScanValue.profile]);// zum anzeigen
                    textcontrolColumn1.LabelTop.Text = CProgram.convertMSecToDurationString(pipeClient.getScanDuration(values[(int)CMainScan.scheduledScanValue.profile]), false, false);
                }
                else
                {
                    isScanning = true;
                    newsubitem1scanlist.Name = textcontrolColumn1.LabelTop.Text = CLanguage.Get(vuText.MainScanLaeuft);
                }
                // automatische scanzeiten
                MyControlListViewSubItem newsubitem2scanlist = new MyControlListViewSubItem();
                CMyTextControl textcontrolColumn2 = new CMyTextControl();
                textcontrolColumn2.Font = fontListViewItem;
                newMyListViewItem.SubItems.Add(newsubitem2scanlist);
                lvScans.AddControlToSubItem(textcontrolColumn2, newsubitem2scanlist);
                // nur wenn aktiviert und nächster scan != 0
                if (values[(int)CMainScan.scheduledScanValue.status].ToUpper() == "YES" && lastAndNextScan[1] != "0")
                {
                    // falls aktiviert
                    if (values[(int)CMainScan.scheduledScanValue.type].ToUpper() == "DAILY")
                    {
                        newsubitem2scanlist.Name = textcontrolColumn2.LabelTop.Text = CLanguage.Get(vuText.MainScanTaeglich).Replace("%s", values[(int)CMainScan.scheduledScanValue.time]);
                    }
                    else if (values[(int)CMainScan.scheduledScanValue.type].ToUpper() == "WEEKLY")
                    {
                        // WEEKLY turns the weekdays value into a day name through getWeekdaysName.
                        newsubitem2scanlist.Name = textcontrolColumn2.LabelTop.Text = CLanguage.Get(vuText.MainScanWoechentlich).Replace("%s1", getWeekdaysName(values[(int)CMainScan.scheduledScanValue.weekdays])).Replace("%s2", values[(int)CMainScan.scheduledScanValue.time]);
                    }
                    else if (values[(int)CMainScan.scheduledScanValue.type].ToUpper() == "MONTHLY")
                    {
                        // For MONTHLY the weekdays value is inserted as it is, without going
                        // through getWeekdaysName.
                        newsubitem2scanlist.Name = textcontrolColumn2.LabelTop.Text = CLanguage.Get(vuText.MainScanMonatlich).Replace("%s1", values[(int)CMainScan.scheduledScanValue.weekdays]).Replace("%s2", values[(int)CMainScan.scheduledScanValue.time]);
                    }
                    string nextScan = CStaticFunctions.convertFiletimeToString(lastAndNextScan[1], true); // y/m/d hh:mm
                    // Same 19-to-16-character cut as for the last run; a next run of any other
                    // length leaves the bottom line as it was created.
                    if (nextScan.Length == 19)
                    {
                        nextScan = nextScan.Remove(16, 3);
            // y/m/d   hh:mm
            // 0123456789012345
						string[] dateAndTime = nextScan.Split(' ');
                        if (dateAndTime.Length == 2)
                        {
							textcontrolColumn2.LabelBottom.Text = CLanguage.Get(vuText.MainScanNaechsterScan).Replace("%s1", dateAndTime[0]).Replace("%s2", dateAndTime[1]);
                        }
                        else
                        {
                            textcontrolColumn2.LabelBottom.Text = "?";
                        }
                    }
                }
                else
                {
                    // Clears the Name as well, so a slot with no schedule sorts as an empty string
                    // in column 2.
                    newsubitem2scanlist.Name = textcontrolColumn2.LabelTop.Text = "";
                    textcontrolColumn2.LabelBottom.Text = "";
                }
            // Buttons
                MyControlListViewSubItem newsubitem3scanlist = new MyControlListViewSubItem();
                CMyButtonControl newMyButtonControl = new CMyButtonControl();
                newsubitem3scanlist.MyValue = "b";
                // add eventhandlers
                newMyButtonControl.ButtonEdit.MouseDown += new MouseEventHandler(bearbeitenToolStripMenuItem_MouseDown);
                newMyButtonControl.ButtonDelete.MouseDown += new MouseEventHandler(löschenToolStripMenuItem_MouseDown);
                newMyButtonControl.ButtonCancel.MouseDown += new MouseEventHandler(stopToolStripMenuItem_MouseDown);
                // tooltips
                toolTipScan.SetToolTip(newMyButtonControl.ButtonEdit, CLanguage.Get(vuText.MainScanToolTipBearbeiten));
                toolTipScan.SetToolTip(newMyButtonControl.ButtonDelete, CLanguage.Get(vuText.MainScanToolTipLoeschen));
                toolTipScan.SetToolTip(newMyButtonControl.ButtonCancel, CLanguage.Get(vuText.MainScanToolTipAbbrechen));

                // set backgroundimages of buttons
                newMyButtonControl.ButtonEdit.BackgroundImage = edit;
                newMyButtonControl.ButtonDelete.BackgroundImage = delete;
                newMyButtonControl.ButtonCancel.BackgroundImage = cancel;
                // Only the msav app type gets flat, borderless 22 by 22 buttons; other types keep
                // the default button look.
                if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_msav) // ice flatstyle
                {
                    newMyButtonControl.ButtonEdit.FlatStyle = newMyButtonControl.ButtonDelete.FlatStyle = newMyButtonControl.ButtonCancel.FlatStyle = FlatStyle.Flat;
                    newMyButtonControl.ButtonEdit.FlatAppearance.BorderSize = newMyButtonControl.ButtonDelete.FlatAppearance.BorderSize = newMyButtonControl.ButtonCancel.FlatAppearance.BorderSize = 0;
                    newMyButtonControl.ButtonEdit.FlatAppearance.MouseOverBackColor = newMyButtonControl.ButtonDelete.FlatAppearance.MouseOverBackColor = newMyButtonControl.ButtonCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
                    newMyButtonControl.ButtonEdit.FlatAppearance.BorderColor = newMyButtonControl.ButtonDelete.FlatAppearance.BorderColor = newMyButtonControl.ButtonCancel.FlatAppearance.BorderColor = Color.FromArgb(49, 106, 197);
                    newMyButtonControl.ButtonEdit.Size = newMyButtonControl.ButtonDelete.Size = newMyButtonControl.ButtonCancel.Size = new Size(22, 22);
                }

                // we need extra buttons, if scan is running
                if (values[(int)CMainScan.scheduledScanValue.profile].ToUpper() == "QUICK" || values[(int)CMainScan.scheduledScanValue.profile].ToUpper() == "STANDARD" || values[(int)CMainScan.scheduledScanValue.profile].ToUpper() == "FULL" || values[(int)CMainScan.scheduledScanValue.profile].ToUpper() == "REMOVEABLE")
                {
                    newMyButtonControl.ButtonDelete.Visible = false;
                    if (scanningInfos[1] != "1")
                    {
                        newMyButtonControl.ButtonEdit.Visible = true;
                        newMyButtonControl.ButtonCancel.Visible = false;
                    }
                    else
                    {
                        newMyButtonControl.ButtonEdit.Visible = false;
                        newMyButtonControl.ButtonCancel.Visible = true;
                    }
                }
                else
                {
                    if (scanningInfos[1] != "1")
                    {
                        newMyButtonControl.ButtonEdit.Visible = true;
                        newMyButtonControl.ButtonDelete.Visible = true;
                        newMyButtonControl.ButtonCancel.Visible = false;
                    }
                    else
                    {
                        newMyButtonControl.ButtonEdit.Visible = false;
                        newMyButtonControl.ButtonDelete.Visible = false;
                        newMyButtonControl.ButtonCancel.Visible = true;
                    }
                }
                // we need our subitem in newmylistviewitem
                newMyListViewItem.SubItems.Add(newsubitem3scanlist);
                // we need our control in the MyListViewControlList of our listview
                lvScans.AddControlToSubItem(newMyButtonControl, newsubitem3scanlist);

                // add eventhandlers to control
                textcontrolColumn0.MouseClick += new MouseEventHandler(textcontrol_MouseClick);
                textcontrolColumn1.MouseClick += new MouseEventHandler(textcontrol_MouseClick);
                textcontrolColumn2.MouseClick += new MouseEventHandler(textcontrol_MouseClick);
                newMyButtonControl.MouseClick += new MouseEventHandler(textcontrol_MouseClick);
                textcontrolColumn0.MouseDoubleClick += new MouseEventHandler(textcontrol_MouseDoubleClick);
                textcontrolColumn1.MouseDoubleClick += new MouseEventHandler(textcontrol_MouseDoubleClick);
                textcontrolColumn2.MouseDoubleClick += new MouseEventHandler(textcontrol_MouseDoubleClick);

                // we need our subitems in our subItems
                subItems.Add(newsubitem1scanlist);
                subItems.Add(newsubitem2scanlist);
                subItems.Add(newsubitem3scanlist);
                // add list information to our byte[] scanning | add our control to scanningprofile array
                lvScans.AddControlsToItem(newMyListViewItem, values[(int)CMainScan.scheduledScanValue.profile], values, isScanning, textcontrolColumn0, subItems);

                // new item to list
                lvScans.Items.Add(newMyListViewItem);
                iCounter++;
            }
			
			// Restores the selection that the rebuild cleared; if no row matches, Scan Now is
			// disabled until a row is clicked.
			lvScans.setSelectedItem(lastSelectedProfil);
			if(lvScans.getSelectedIndex() == -1)
			{
				bScanNow.Enabled = false;
			}
            lvScans.RenewBackColor();
			// Focus is taken only when the main form already has focus and this control is shown,
			// so a timer refresh does not pull focus from another window.
			if(CMainForm.mainform.ContainsFocus && Visible)
			{
            lvScans.Focus();
				
			}
        }

        /// <summary>
        /// Writes every remaining row back to consecutive slots starting at 0, skipping the row
        /// whose profile equals deleteProfile. With five rows and the third deleted, the other four
        /// go to schedule0 to schedule3 and schedule4, the old last slot, is deleted. Slots follow
        /// the current row order, which may be a sorted order.
        /// </summary>
        public void saveScanlist(string deleteProfile)
        {
            string[] values;
            int iCounter = 0;
            foreach (ListViewItem item in lvScans.Items)
            {
				
                // item.Text is the slot-index string given to the row in loadScanlist and is used
                // to look up that row's five values.
                values = lvScans.getItemValues(item.Text);
                if (values[(int)scheduledScanValue.profile] != deleteProfile)
                {
                    configFile.ChangeValue(values[(int)scheduledScanValue.status], "scheduledscanning/schedule" + iCounter + "/status"); // status
                    configFile.ChangeValue(values[(int)scheduledScanValue.type], "scheduledscanning/schedule" + iCounter + "/type"); // type
                    configFile.ChangeValue(values[(int)scheduledScanValue.weekdays], "scheduledscanning/schedule" + iCounter + "/weekdays"); // weekdays
                    configFile.ChangeValue(values[(int)scheduledScanValue.profile], "scheduledscanning/schedule" + iCounter + "/profile"); // profile
                    configFile.ChangeValue(values[(int)scheduledScanValue.time], "scheduledscanning/schedule" + iCounter + "/time"); // time
                    iCounter++;
                }
            }
            // Removes the one leftover slot at the end of the list after the others were
            // compacted.
            configFile.CfgDeleteSection("scheduledscanning/schedule" + iCounter);
            configFile.CfgDeleteSection("profiles/" + deleteProfile);
            pipeClient.deleteScan(deleteProfile);
            // A result of 404 from writeConfigFile is the only case reported to the user, as a
            // generic error box.
            if (configFile.writeConfigFile() == 404)
            {
                MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), CLanguage.Get(vuText.Error), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-clicking a running profile opens its details window; double-clicking an idle one
        /// opens the edit dialog for the selected slot.
        /// </summary>
        private void textcontrol_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
				lvScans.getSelectedProfil();
                if (lvScans.getSelectedProfilScanStatus())
                {
                    showScanDetailsWindow(null);
                }
                else
                {
                    addScan = new CAddScan(false, lvScans.getSelectedIndex());
                    addScan.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Scan Now is enabled from a fresh getMultiScanInfo query, while the context menu below is
        /// set from the running state the list stored at its last reload.
        /// </summary>
        private void textcontrol_MouseClick(object sender, MouseEventArgs e)
        {
            string profile = lvScans.getSelectedProfil().ToUpper();
            string[] scanningInfos = pipeClient.getMultiScanInfo(profile);// 0: Actualdatabase, 1: isScanning, 2: Multisystemscan
            if (scanningInfos[1] != "1")
            {
                bScanNow.Enabled = true;
            }
            else
            {
                bScanNow.Enabled = false;
            }
            if (e.Button == MouseButtons.Right)
            {
                // isScanning?
                if (lvScans.getSelectedProfilScanStatus())
                { // laufend
                    startToolStripMenuItem.Enabled = false;
                    stopToolStripMenuItem.Enabled = true;
                    detailsToolStripMenuItem.Enabled = true;
                    löschenToolStripMenuItem.Enabled = false;
                    bearbeitenToolStripMenuItem.Enabled = false;
                }
                else
                { //nicht laufend
                    startToolStripMenuItem.Enabled = true;
                    stopToolStripMenuItem.Enabled = false;
                    detailsToolStripMenuItem.Enabled = false;
                    bearbeitenToolStripMenuItem.Enabled = true;
                    // USER_DEFINED cannot be deleted from the menu either, along with the four
                    // built-in profiles.
                    if (profile == "QUICK" || profile == "STANDARD" || profile == "FULL" || profile == "REMOVEABLE" || profile == "USER_DEFINED")
                    {
                        löschenToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        löschenToolStripMenuItem.Enabled = true;
                    }
                }
                // lvScans.controlclick is added to the click position inside the cell control, so
                // the menu opens at the click point in list-view coordinates.
                Point tmp = lvScans.controlclick;
                mainScanContextMenu.Show(lvScans, tmp.X + e.X, tmp.Y + e.Y);
            }
        }

        private void CMainScan_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs every 30 seconds as set in the designer; the selection is saved before the reload
        /// clears it, so loadScanlist can restore it.
        /// </summary>
        private void timerGetScanIsRunning_Tick(object sender, EventArgs e)
        {
            lastSelectedProfil = lvScans.getSelectedProfil();
            if (Visible)
            {
                loadScanlist();
            }
        }

        private void bScanNow_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                startScan(lvScans.getSelectedProfil(), null);
            }
        }

        /// <summary>
        /// Each menu item closes the menu first and then reacts only to the left button.
        /// </summary>
        private void startToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            mainScanContextMenu.Close();
            if (e.Button == MouseButtons.Left)
            {
                startScan(lvScans.getSelectedProfil(), null);
            }
        }

        private void stopToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            mainScanContextMenu.Close();
            if (e.Button == MouseButtons.Left)
            {
                stopScan(lvScans.getSelectedProfil());
            }
        }

        private void detailsToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            mainScanContextMenu.Close();
            if (e.Button == MouseButtons.Left)
            {
                showScanDetailsWindow(null);
            }
        }

        private void löschenToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            mainScanContextMenu.Close();
            if (e.Button == MouseButtons.Left)
            {
                // Any exception from saving is caught and ignored; the list is reloaded afterwards
                // in either case.
                try
                {
                    lvScans.BeginUpdate();
                    saveScanlist(lvScans.getSelectedProfil());
                    lvScans.EndUpdate();
                }
                catch
                {
                }
                // The profile reported as selected after the delete is saved so that the reload
                // can reselect it.
                lastSelectedProfil = lvScans.getSelectedProfil();
                loadScanlist();

            }
        }

        private void bearbeitenToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            mainScanContextMenu.Close();
            if (e.Button == MouseButtons.Left)
            {
                addScan = new CAddScan(false, lvScans.getSelectedIndex());
                addScan.ShowDialog();
            }
        }

        /// <summary>
        /// The new scan's slot index is the current row count, the first free slot after the
        /// consecutive slots.
        /// </summary>
        private void bScanAdd_Click(object sender, EventArgs e)
        {
            addScan = new CAddScan(true, lvScans.Items.Count);
            addScan.ShowDialog();
            lvScans.Focus();
        }

        private void llScanSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the settings dialog modally, passing "tpEmail" to its constructor.
            CSettings fo = new CSettings("tpEmail");
            fo.ShowDialog();
        }

        /// <summary>
        /// Returns whether pipeClient accepted the start; on success the row is marked running and
        /// Scan Now disabled, and on failure an error box is shown. paths is passed straight to
        /// startMultiScan.
        /// </summary>
        public bool startScan(string profil, string[] paths)
        {
            if (pipeClient.startMultiScan(profil, paths))
            {
                lvScans.setScanningStatus(profil, true, CLanguage.Get(vuText.MainScanLaeuft));
                bScanNow.Enabled = false;
                // For the msav app type the details window opens straight after a successful
                // start.
                if(CProgram.MY_APPTYPE == (int)vuApptype.apptype_msav) // ice details sofort fenster
                {
                    showScanDetailsWindow(profil);
                }
                return true;
            }
            else
            {
                MessageBox.Show(CLanguage.Get(vuText.MainScanNichtGestartet), CLanguage.Get(vuText.MainScanScan), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// On success the row is set back to idle, its cell again showing the formatted duration
        /// estimate, and Scan Now is re-enabled; on failure an error box is shown and false is
        /// returned.
        /// </summary>
        public bool stopScan(string profil)
        {
            if (pipeClient.stopMultiScan(profil))
            {
                lvScans.setScanningStatus(profil, false, CProgram.convertMSecToDurationString(pipeClient.getScanDuration(profil), false, false));
                bScanNow.Enabled = true;

                return true;
            }
            else
            {
                MessageBox.Show(CLanguage.Get(vuText.MainScanNichtGestoppt), CLanguage.Get(vuText.MainScanScan), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Marks a profile idle in the list without sending anything to pipeClient; it is public,
        /// so other code can call it.
        /// </summary>
        public void setScanningStatusFalse(string profil)
        {
            lvScans.setScanningStatus(profil, false, CProgram.convertMSecToDurationString(pipeClient.getScanDuration(profil), false, false));
        }

        /// <summary>
        /// Maps the five known profile keys, compared case-insensitively, to translated names; any
        /// other name is returned unchanged.
        /// </summary>
        public string getLongProfilName(string scanProfil)
        {
            if (scanProfil.ToUpper() == "QUICK")
            {
                return CLanguage.Get(vuText.MainScanQuick);
            }
            else if (scanProfil.ToUpper() == "STANDARD")
            {
                return CLanguage.Get(vuText.MainScanStandard);
            }
            else if (scanProfil.ToUpper() == "FULL")
            {
                return CLanguage.Get(vuText.MainScanFull);
            }
            else if (scanProfil.ToUpper() == "REMOVEABLE")
            {
                return CLanguage.Get(vuText.MainScanRemoveable);
            }
            else if (scanProfil.ToUpper() == "USER_DEFINED")
            {
                return CLanguage.Get(vuText.MainScanUserDefined);
            }
            return scanProfil;
        }

        /// <summary>
        /// Text that fails to convert leaves weekday at 0 and so yields Sunday; for example "3"
        /// gives Wednesday, and any number outside 0 to 6 returns an empty string.
        /// </summary>
        public string getWeekdaysName(string weekdaystring)
        {
            int weekday = 0;
            try
            {
                weekday = Convert.ToInt32(weekdaystring);
            }
            catch
            {
            }
            if (weekday == (int)DayOfWeek.Sunday)
            {
                return CLanguage.Get(vuText.MainScanSonntag);
            }
            else if (weekday == (int)DayOfWeek.Monday)
            {
                return CLanguage.Get(vuText.MainScanMontag);
            }
            else if (weekday == (int)DayOfWeek.Tuesday)
            {
                return CLanguage.Get(vuText.MainScanDienstag);
            }
            else if (weekday == (int)DayOfWeek.Wednesday)
            {
                return CLanguage.Get(vuText.MainScanMittwoch);
            }
            else if (weekday == (int)DayOfWeek.Thursday)
            {
                return CLanguage.Get(vuText.MainScanDonnerstag);
            }
            else if (weekday == (int)DayOfWeek.Friday)
            {
                return CLanguage.Get(vuText.MainScanFreitag);
            }
            else if (weekday == (int)DayOfWeek.Saturday)
            {
                return CLanguage.Get(vuText.MainScanSamstag);
            }
            return "";
        }

        /// <summary>
        /// A null profile means the selected one. Only one details window is allowed at a time, as
        /// tracked by CProgram.ScanDetailsIsopen; otherwise an info box is shown. startCountFiles
        /// is sent before the window opens.
        /// </summary>
        private void showScanDetailsWindow(string profile)
        {
            if (profile == null)
            {
                profile = lvScans.getSelectedProfil();
            }
            if (!CProgram.ScanDetailsIsopen)
            {
                pipeClient.startCountFiles(profile);
                CMainScanDetails tmp = new CMainScanDetails(profile);
                tmp.Show();
            }
            else
            {
                MessageBox.Show(CLanguage.Get(vuText.MainScanDetailsInfo), CLanguage.Get(vuText.MainScanDetailsU), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The first click on a column sorts it ascending; a second click on the same column sorts
        /// descending and resets iSortedCol, so a third click sorts ascending again.
        /// </summary>
        private void lvScans_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (iSortedCol != e.Column)
            {
                lvScans.ListViewItemSorter = new MyListViewItemComparer(e.Column, 1);
                iSortedCol = e.Column;
            }
            else
            {
                lvScans.ListViewItemSorter = new MyListViewItemComparer(e.Column, -1);
                iSortedCol = -1;
            }
            // Row background colours are renewed after sorting, since the rows have new positions.
            lvScans.RenewBackColor();
        }

        /// <summary>
        /// Compares rows by the Name of the subitem in the sorted column, as text, multiplied by
        /// iSortOrder, which is 1 for ascending and -1 for descending.
        /// </summary>
        private class MyListViewItemComparer : System.Collections.IComparer
        {
            private int col;
            private int iSortOrder;
            
            /// <summary>
            /// With this constructor iSortOrder stays 0, so Compare returns 0 for every pair.
            /// </summary>
            public MyListViewItemComparer()
            {
                col = 0;
            }
            
            public MyListViewItemComparer(int column, int iSortOrder)
            {
                col = column;
                this.iSortOrder = iSortOrder;
            }
            
            public int Compare(object x, object y)
            {
                return String.Compare(((MyListViewItem)x).SubItems[col].Name, ((MyListViewItem)y).SubItems[col].Name)*iSortOrder;
            }
        }

        private void CMainScan_Enter(object sender, EventArgs e)
        {
            lvScans.Focus();
        }

        /// <summary>
        /// Arrow keys move the list's control position 5 pixels up or 40 pixels down from the
        /// selected item's position, and then the list selects the item at that position; the
        /// selection call runs for every key, not only the arrows.
        /// </summary>
        private void lvScans_KeyDown(object sender, KeyEventArgs e)
        {
            Point loc = new Point();
            loc = lvScans.getSelectedItemPosition();
            if (e.KeyCode == Keys.Up)
            {
                lvScans.setControlLocation(loc.X, loc.Y - 5);
            }
            if (e.KeyCode == Keys.Down)
            {
                lvScans.setControlLocation(loc.X, loc.Y + 40);
            }
            lvScans.setSelectedItemByClick();
        }
    }
}
