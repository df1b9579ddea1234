/*
 * Implements a navigation strip with four MyNaviButton controls: scan, quarantine, update and
 * guard. The selected page's button is hidden, and the strip paints that button's title, status
 * text, icon and warning image itself over a page-specific background image. setControlStyle reads
 * which button is checked and swaps the matching page control on MainForm.mainform: it hides the
 * old one, shows and selects the new one, and records currentPage. The SetNaviButtonStyle methods
 * turn program-wide state into each button's status text and warning flag. Painted text is a copy
 * taken inside setControlStyle, so a status set afterwards appears only after the next refresh.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using prineren;
using RenmeVia;

namespace antivirus
{
    /// <summary>
    /// Must be constructed after Program.PipeClient and the Branding images exist, because the
    /// constructor reads both.
    /// </summary>
    public class DisplayNavi : UserControl
    {
        /// <summary>
        /// Taken from Program.PipeClient in the constructor and disposed together with this
        /// control.
        /// </summary>
        private PipeCommands pipeClient;
        /// <summary>
        /// Page whose content is showing. It starts at the enum default, Unknown, until the first
        /// setControlStyle call.
        /// </summary>
        public NaviPage currentPage;

        /// <summary>
        /// Unknown is zero, so it is the value of currentPage before any page has been chosen.
        /// </summary>
        public enum NaviPage
        {
            Unknown = 0,
            Scan,
            Guard,
            Update,
            Quarantine
        }

        /// <summary>
        /// This group holds the drawing state of the selected page. setControlStyle copies it from
        /// the hidden button, and OnPaint draws it in that button's place.
        /// </summary>
        private Rectangle rectwarning;
        private Rectangle rectimageicon;
        private Image imageGuard;
        private Image imageUpdate;
        private Image imageViruslist;
        private Image imageScan;
        private Font statusfont;
        private Font titelfont;
        private Point statustextlocation;
        private Point titeltextlocation;
        private Image imagewarning;
        private Image imageicon;
        private String statustext = "";
        private String titeltext = "";

        /// <summary>
        /// Copy of the selected button's Warning flag. It decides whether imagewarning is drawn.
        /// </summary>
        private bool iswarning;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public so other code can read or set their checked state. setControlStyle decides the
        /// page from these buttons.
        /// </summary>
        public MyNaviButton nbScan;
        public MyNaviButton nbQuarantaene;
        public MyNaviButton nbUpdate;
        public MyNaviButton nbGuard;

        /// <summary>
        /// The buttons must exist before styling, so InitializeComponent runs first and
        /// SetBackgroundColorAndImages then overwrites the images and colours set there.
        /// </summary>
        public DisplayNavi()
        {
            this.pipeClient = Program.PipeClient;
            this.InitializeComponent();

            // Layout is suspended while fonts, images and texts change, then resumed and performed
            // once at the end.
            this.SuspendLayout();
            titelfont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            statusfont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            titeltextlocation = new Point(0, 0);
            // These positions stay at the origin until setControlStyle places them over the
            // selected button.
            statustextlocation = new Point(0, 0);

            SetBackgroundColorAndImages();
            this.SetText();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Applies branding: back colour, one background image per page, and the normal, hover,
        /// warning and icon images and text colours of every button.
        /// </summary>
        private void SetBackgroundColorAndImages()
        {
            BackColor = Branding.removeAlpha(Branding.MainWindowBackgroundColor);

            imagewarning = (Image)Branding.Images["warnung"];
            imageGuard = (Image)Branding.Images["guard"];
            imageUpdate = (Image)Branding.Images["update"];
            imageViruslist = (Image)Branding.Images["quarantine"];
            imageScan = (Image)Branding.Images["scan"];

            // Each button gets its own normal and hover images, but all four share the same
            // warning image.
            nbScan.ImageMouseOver = (Image)Branding.Images["button_over_scan"];
            nbScan.ImageNormal = (Image)Branding.Images["button_normal_scan"];
            nbScan.ImageWarning = (Image)Branding.Images["warnung"];
            nbQuarantaene.ImageMouseOver = (Image)Branding.Images["button_over_quarantine"];
            nbQuarantaene.ImageNormal = (Image)Branding.Images["button_normal_quarantine"];
            nbQuarantaene.ImageWarning = (Image)Branding.Images["warnung"];
            nbUpdate.ImageMouseOver = (Image)Branding.Images["button_over_update"];
            nbUpdate.ImageNormal = (Image)Branding.Images["button_normal_update"];
            nbUpdate.ImageWarning = (Image)Branding.Images["warnung"];
            nbGuard.ImageMouseOver = (Image)Branding.Images["button_over_guard"];
            nbGuard.ImageNormal = (Image)Branding.Images["button_normal_guard"];
            nbGuard.ImageWarning = (Image)Branding.Images["warnung"];

            //Image-Icons
            nbScan.ImageIcon = (Image)Branding.Images["button_scan"];
            nbQuarantaene.ImageIcon = (Image)Branding.Images["button_quarantine"];
            nbUpdate.ImageIcon = (Image)Branding.Images["button_update"];
            nbGuard.ImageIcon = (Image)Branding.Images["button_guard"];

            // Every button uses the same three Branding colours for hover, checked and unchecked
            // text.
            nbScan.TextColorMouseOver = Branding.NaviColorHover;
            nbScan.TextcolorChecked = Branding.NaviColorChecked;
            nbScan.TextcolorUnchecked = Branding.NaviColorUnchecked;
            nbQuarantaene.TextColorMouseOver = Branding.NaviColorHover;
            nbQuarantaene.TextcolorChecked = Branding.NaviColorChecked;
            nbQuarantaene.TextcolorUnchecked = Branding.NaviColorUnchecked;
            nbUpdate.TextColorMouseOver = Branding.NaviColorHover;
            nbUpdate.TextcolorChecked = Branding.NaviColorChecked;
            nbUpdate.TextcolorUnchecked = Branding.NaviColorUnchecked;
            nbGuard.TextColorMouseOver = Branding.NaviColorHover;
            nbGuard.TextcolorChecked = Branding.NaviColorChecked;
            nbGuard.TextcolorUnchecked = Branding.NaviColorUnchecked;

            // ForeColor is also the brush colour for the painted title and status, so they match a
            // checked button's text.
            ForeColor = Branding.NaviColorChecked;
        }
        /// <summary>
        /// Sets only the titles. Status texts come from the SetNaviButtonStyle methods.
        /// </summary>
        public void SetText()
        {
            this.nbScan.TitelText = Lang.Get("NaviButtonScan");
            this.nbQuarantaene.TitelText = Lang.Get("NaviButtonQuarantaene");
            this.nbUpdate.TitelText = Lang.Get("NaviButtonUpdate");
            this.nbGuard.TitelText = Lang.Get("NaviButtonGuard");
        }

        /// <summary>
        /// The base paint, including the page background image, runs first so the warning, icon and
        /// text are drawn on top of it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            paint_ImageWarning(e);
            paint_Text(e);
        }

        /// <summary>
        /// Draws the selected page's warning image when its flag is set, and its icon whenever one
        /// is assigned.
        /// </summary>
        private void paint_ImageWarning(PaintEventArgs e)
        {
            if (null == e || null == e.Graphics)
            {
                return;
            }
            Graphics G = e.Graphics;
            if (null != imagewarning && iswarning)
            {
                // Drawn unscaled and clipped to the 19x20 rectangle, so a larger image is cut off,
                // not shrunk.
                G.DrawImageUnscaledAndClipped(imagewarning, rectwarning);
            }
            if (null != imageicon)
            {
                // The icon, unlike the warning image, is scaled into its 30x32 rectangle.
                G.DrawImage(imageicon, rectimageicon);
            }
        }
        /// <summary>
        /// Draws the title at a point with no wrapping, and the status text inside a rectangle so
        /// it wraps.
        /// </summary>
        private void paint_Text(PaintEventArgs e)
        {
            if (null == e || null == e.Graphics)
            {
                return;
            }
            // If a font is missing, the control's own Font is used, so drawing never gets a null
            // font.
            if (null == statusfont)
            {
                statusfont = this.Font;
            }
            if (null == titelfont)
            {
                titelfont = this.Font;
            }

            //draw tytel
            e.Graphics.DrawString(titeltext, titelfont, new SolidBrush(this.ForeColor), titeltextlocation);
            //draw status
            Rectangle rectText = new Rectangle(statustextlocation.X, statustextlocation.Y, this.nbScan.Width - 15, this.nbScan.Height);
            // The rectangle is sized from nbScan for every page. All four buttons are 178x68, so
            // status text wraps within 163x68 pixels.
            e.Graphics.DrawString(statustext, statusfont, new SolidBrush(this.ForeColor), rectText);
        }

        /// <summary>
        /// Refreshes all four buttons inside one suspended layout. The quarantine count comes from
        /// the main virus list.
        /// </summary>
        public void SetNaviButtonStyle()
        {
            this.SuspendLayout();
            SetNaviButtonStyleScan();
            SetNaviButtonStyleQuarantine(Program.MainForm.mainviruslist.GetInfectionCount());
            SetNaviButtonStyleUpdate();
            SetNaviButtonStyleGuard();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only the ACTIVE state clears the warning. PARTIAL, and every other state, sets it, each
        /// with its own text.
        /// </summary>
        public void SetNaviButtonStyleGuard()
        {
            if (Program.watchState == Globals.WatchState.ACTIVE)
            {
                nbGuard.Warning = false;
                nbGuard.StatusText = Lang.Get("NaviButtonAktiv");
            }
            else if (Program.watchState == Globals.WatchState.PARTIAL)
            {
                nbGuard.Warning = true;
                nbGuard.StatusText = Lang.Get("NaviButtonTeilweiseAktiv");
            }
            else
            {
                nbGuard.Warning = true;
                nbGuard.StatusText = Lang.Get("NaviButtonInaktiv");
            }
            this.Invalidate(true);
        }

        /// <summary>
        /// Also refreshes the scan page's own texts through mainscan.SetText.
        /// </summary>
        public void SetNaviButtonStyleScan()
        {
            //message
            if (Program.sysScanStat == Globals.StatSysscan.STAT_SYSSCAN_NONE)
            {
                this.nbScan.StatusText = Lang.Get("NaviButtonPruefen");
            }
            else
            {
                string lastsysscan = MainForm.mainform.mainscan.GetLastSystemScan(false);
                // The "%s" placeholder in the localized text is replaced by the last system scan
                // string from mainscan.
                this.nbScan.StatusText = Lang.Get("NaviButtonHer").Replace("%s", lastsysscan);
            }
            // A warning shows both when no system scan has been recorded and when the last one is
            // old.
            if (Program.sysScanStat == Globals.StatSysscan.STAT_SYSSCAN_NONE || Program.sysScanStat == Globals.StatSysscan.STAT_SYSSCAN_OLD)
            {
                this.nbScan.Warning = true;
            }
            else
            {
                this.nbScan.Warning = false;
            }
            MainForm.mainform.mainscan.SetText();
            this.Invalidate(true);
        }

        /// <summary>
        /// The licence check comes first: without a licence the warning is always on and no update
        /// date is shown.
        /// </summary>
        public void SetNaviButtonStyleUpdate()
        {
            if (!Program.HasLicense)
            {
                this.nbUpdate.Warning = true;
                this.nbUpdate.StatusText = Lang.Get("NaviButtonLizenz");
            }
            else
            {
                // A lastUpdate equal to Globals.MinServiceDateTime is treated as no recorded
                // update and gets the plain update prompt.
                if (Program.lastUpdate == Globals.MinServiceDateTime)
                {
                    this.nbUpdate.StatusText = Lang.Get("NaviButtonAktualisieren");
                }
                else
                {
                    this.nbUpdate.StatusText = Lang.Get("NaviButtonHer").Replace("%s", MainForm.mainform.mainupdate.getLastUpdate(true));
                }
                // With a licence, the warning simply mirrors Program.vdbNeedsUpdate.
                nbUpdate.Warning = Program.vdbNeedsUpdate;
            }
            this.Invalidate(true);
        }

        /// <summary>
        /// A null count clears the status text. A count of 1 uses the singular text. Any other
        /// count, including 0, fills "%d" in the plural text, so 3 gives a text with "3".
        /// </summary>
        public void SetNaviButtonStyleQuarantine(uint? infectionCount)
        {
            if (null == infectionCount)
            {
                nbQuarantaene.StatusText = string.Empty;
            }
            else
            {
                nbQuarantaene.StatusText = infectionCount == 1 ?
                    Lang.Get("NaviButtonVirusInQuarantaene") :
                    Lang.Get("NaviButtonVirenInQuarantaene").Replace("%d", infectionCount.ToString());
            }
            // The warning comes from IsInfected, not from the count passed in.
            this.nbQuarantaene.Warning = MainForm.mainform.mainviruslist.IsInfected();
            this.Invalidate(true);
        }

        /// <summary>
        /// Makes the checked button's page current. With refreshactual false, it does nothing
        /// unless the page changed; true forces the repaint data and page texts to refresh.
        /// </summary>
        public void setControlStyle(bool refreshactual)
        {
            // Buttons are tested in the order scan, quarantine, update. When none of them is
            // checked the page is Guard, so i is never Unknown after this.
            NaviPage i = NaviPage.Unknown;
            if (nbScan.Checked) { i = NaviPage.Scan; }
            else if (nbQuarantaene.Checked) { i = NaviPage.Quarantine; }
            else if (nbUpdate.Checked) { i = NaviPage.Update; }
            else { i = NaviPage.Guard; }
            // currentPage still holds the previous page through this block. It is updated only at
            // the end, so each comparison below sees the old value.
            if (refreshactual || i != currentPage)
            {
                SuspendLayout();
                if (i == NaviPage.Scan)
                {
                    BackgroundImage = imageScan;
                    MainForm.mainform.editToolStripMenuItem.Enabled = false;
                    // A page being newly entered is hidden while its texts refresh. The Show
                    // switch below makes it visible again afterwards.
                    if (i != currentPage)
                    {
                        MainForm.mainform.mainscan.Hide();
                    }
                    // The button status is refreshed before it is copied below, so the painted
                    // status for Scan is current.
                    MainForm.mainform.mainscan.SetText();
                    MainForm.mainform.displaynavi.SetNaviButtonStyleScan();
                    nbScan.Visible = false;
                    nbQuarantaene.Visible = true;
                    nbUpdate.Visible = true;
                    nbGuard.Visible = true;
                    titeltextlocation = new Point(nbScan.Location.X + 12, nbScan.Location.Y + 12);
                    statustextlocation = new Point(nbScan.Location.X + 12, nbScan.Location.Y + 42);
                    // Example for Scan at (0,0): title at (12,12), status at (12,42), warning at
                    // (150,10) and icon at (140,30).
                    titeltext = nbScan.TitelText;
                    statustext = nbScan.StatusText;
                    rectwarning = new Rectangle(nbScan.Location.X + 150, nbScan.Location.Y + 10, 19, 20);
                    rectimageicon = new Rectangle(nbScan.Location.X + 140, nbScan.Location.Y + 30, 30, 32);
                    imageicon = nbScan.ImageIcon;
                    iswarning = nbScan.Warning;
                }
                else if (i == NaviPage.Quarantine)
                {
                    BackgroundImage = imageViruslist;
                    // The edit menu is enabled only while the quarantine page is selected.
                    MainForm.mainform.editToolStripMenuItem.Enabled = true;
                    if (i != currentPage)
                    {
                        MainForm.mainform.mainviruslist.Hide();
                    }
                    // Closes the kickoff window through WindowFinder, but only when
                    // IsForegroundWindow returns true.
                    if (WindowFinder.IsForegroundWindow())
                    {
                        WindowFinder.CloseKickoffWindow();
                    }
                    nbScan.Visible = true;
                    nbQuarantaene.Visible = false;
                    nbUpdate.Visible = true;
                    nbGuard.Visible = true;
                    titeltextlocation = new Point(nbQuarantaene.Location.X + 12, nbQuarantaene.Location.Y + 12);
                    statustextlocation = new Point(nbQuarantaene.Location.X + 12, nbQuarantaene.Location.Y + 42);
                    titeltext = nbQuarantaene.TitelText;
                    statustext = nbQuarantaene.StatusText;
                    rectwarning = new Rectangle(nbQuarantaene.Location.X + 150, nbQuarantaene.Location.Y + 10, 19, 20);
                    rectimageicon = new Rectangle(nbQuarantaene.Location.X + 140, nbQuarantaene.Location.Y + 30, 30, 32);
                    imageicon = nbQuarantaene.ImageIcon;
                    iswarning = nbQuarantaene.Warning;
                }
                else if (i == NaviPage.Update)
                {
                    BackgroundImage = imageUpdate;
                    MainForm.mainform.editToolStripMenuItem.Enabled = false;
                    if (i != currentPage)
                    {
                        MainForm.mainform.mainupdate.Hide();
                    }
                    // As for Scan, the update labels and button status are refreshed before being
                    // copied for painting.
                    MainForm.mainform.mainupdate.setMainUpdateLabels(true);
                    MainForm.mainform.displaynavi.SetNaviButtonStyleUpdate();
                    nbScan.Visible = true;
                    nbQuarantaene.Visible = true;
                    nbUpdate.Visible = false;
                    nbGuard.Visible = true;
                    titeltextlocation = new Point(nbUpdate.Location.X + 12, nbUpdate.Location.Y + 12);
                    statustextlocation = new Point(nbUpdate.Location.X + 12, nbUpdate.Location.Y + 42);
                    titeltext = nbUpdate.TitelText;
                    statustext = nbUpdate.StatusText;
                    rectwarning = new Rectangle(nbUpdate.Location.X + 150, nbUpdate.Location.Y + 10, 19, 20);
                    rectimageicon = new Rectangle(nbUpdate.Location.X + 140, nbUpdate.Location.Y + 30, 30, 32);
                    imageicon = nbUpdate.ImageIcon;
                    iswarning = nbUpdate.Warning;
                }
                else if (i == NaviPage.Guard)
                {
                    BackgroundImage = imageGuard;
                    MainForm.mainform.editToolStripMenuItem.Enabled = false;
                    if (i != currentPage)
                    {
                        MainForm.mainform.mainstatus.Hide();
                    }
                    // Guard refreshes through mainstatus.setControlStyle. Its button status is
                    // copied as last set by SetNaviButtonStyleGuard.
                    MainForm.mainform.mainstatus.setControlStyle();
                    nbScan.Visible = true;
                    nbQuarantaene.Visible = true;
                    nbUpdate.Visible = true;
                    nbGuard.Visible = false;
                    titeltextlocation = new Point(nbGuard.Location.X + 12, nbGuard.Location.Y + 12);
                    statustextlocation = new Point(nbGuard.Location.X + 12, nbGuard.Location.Y + 42);
                    titeltext = nbGuard.TitelText;
                    statustext = nbGuard.StatusText;
                    rectwarning = new Rectangle(nbGuard.Location.X + 150, nbGuard.Location.Y + 10, 19, 20);
                    rectimageicon = new Rectangle(nbGuard.Location.X + 140, nbGuard.Location.Y + 30, 30, 32);
                    imageicon = nbGuard.ImageIcon;
                    iswarning = nbGuard.Warning;
                }
                // Page switching runs only on a real change. A forced refresh of the same page
                // leaves visibility alone.
                if (i != currentPage)
                {
                    // Hides the page being left.
                    switch (currentPage)
                    {
                        case NaviPage.Scan:
                            MainForm.mainform.mainscan.Hide();
                            break;
                        case NaviPage.Quarantine:
                            MainForm.mainform.mainviruslist.Hide();
                            break;
                        case NaviPage.Update:
                            MainForm.mainform.mainupdate.Hide();
                            break;
                        case NaviPage.Guard:
                            MainForm.mainform.mainstatus.Hide();
                            break;
                        // On the first call, when currentPage is Unknown, all four pages are
                        // hidden so that only the new one becomes visible.
                        default:
                            MainForm.mainform.mainscan.Hide();
                            MainForm.mainform.mainupdate.Hide();
                            MainForm.mainform.mainviruslist.Hide();
                            MainForm.mainform.mainstatus.Hide();
                            break;
                    }
                    // Shows and focuses the new page. Guard falls into default, since i can no
                    // longer be Unknown here.
                    switch (i)
                    {
                        case NaviPage.Scan:
                            MainForm.mainform.mainscan.Show();
                            MainForm.mainform.mainscan.Select();
                            break;
                        case NaviPage.Quarantine:
                            MainForm.mainform.mainviruslist.Show();
                            MainForm.mainform.mainviruslist.Select();
                            break;
                        case NaviPage.Update:
                            MainForm.mainform.mainupdate.Show();
                            MainForm.mainform.mainupdate.Select();
                            break;
                        default:
                            MainForm.mainform.mainstatus.Show();
                            MainForm.mainform.mainstatus.Select();
                            break;
                    }
                }
                ResumeLayout(false);
                // Recorded only after both switches, because they compare against the previous
                // page.
                currentPage = i;
            }
        }

        /// <summary>
        /// All four buttons' Click events come here. Passing false means a click on the current
        /// page changes nothing.
        /// </summary>
        private void navi_Click(object sender, EventArgs e)
        {
            setControlStyle(false);
        }

        /// <summary>
        /// Arrow keys move the focus between buttons. Up and Left go backwards, Down and Right
        /// forwards, and other keys go to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys e)
        {
            bool forward = false;
            switch (e)
            {
                case Keys.Up: forward = false; break;
                case Keys.Left: forward = false; break;
                case Keys.Down: forward = true; break;
                case Keys.Right: forward = true; break;
                default: return base.ProcessDialogKey(e);
            }
            // Starts at the current page's button and moves in tab order (Scan 2, Quarantine 3,
            // Update 4, Guard 5), wrapping round. From Guard, Down moves to Scan.
            switch (currentPage)
            {
                case NaviPage.Scan: SelectNextControl(nbScan, forward, false, false, true); break;
                case NaviPage.Quarantine: SelectNextControl(nbQuarantaene, forward, false, false, true); break;
                case NaviPage.Update: SelectNextControl(nbUpdate, forward, false, false, true); break;
                case NaviPage.Guard: SelectNextControl(nbGuard, forward, false, false, true); break;
                default: break;
            }
            // The focus move is then applied by re-reading the checked button. Returning true
            // marks the key as handled.
            setControlStyle(false);
            return true;
        }

        /// <summary>
        /// Disposes the pipe client and designer components only when called with disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The field is cleared after disposal, so a second Dispose call skips the pipe
                // client.
                if (pipeClient != null)
                {
                    pipeClient.Dispose();
                }
                pipeClient = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four 178x68 buttons side by side at x = 0, 178, 356 and 534, wires their
        /// Click events to navi_Click, and sizes the strip to 712x78.
        /// </summary>
        private void InitializeComponent()
        {
            this.nbGuard = new MyNaviButton();
            this.nbUpdate = new MyNaviButton();
            this.nbQuarantaene = new MyNaviButton();
            this.nbScan = new MyNaviButton();
            this.SuspendLayout();
            //
            // nbGuard
            //
            this.nbGuard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.nbGuard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.nbGuard.ImageIcon = null;
            this.nbGuard.ImageMouseOver = (Image)Branding.Images["button_over_guard"];
            this.nbGuard.ImageNormal = (Image)Branding.Images["button_normal_guard"];
            this.nbGuard.ImageWarning = (Image)Branding.Images["warning"];
            this.nbGuard.Location = new System.Drawing.Point(534, 0);
            this.nbGuard.Name = "nbGuard";
            this.nbGuard.Size = new System.Drawing.Size(178, 68);
            this.nbGuard.StatusFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nbGuard.StatusText = "";
            this.nbGuard.TabIndex = 5;
            this.nbGuard.TextcolorChecked = System.Drawing.Color.Black;
            this.nbGuard.TextcolorUnchecked = System.Drawing.Color.White;
            this.nbGuard.TitelFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nbGuard.TitelText = "nbGuard";
            this.nbGuard.UseVisualStyleBackColor = false;
            this.nbGuard.Warning = false;
            this.nbGuard.Click += new System.EventHandler(this.navi_Click);
            // 
            // nbUpdate
            // 
            this.nbUpdate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.nbUpdate.ImageIcon = null;
            this.nbUpdate.ImageMouseOver = (Image)Branding.Images["button_over_update"];
            this.nbUpdate.ImageNormal = (Image)Branding.Images["button_normal_update"];
            this.nbUpdate.ImageWarning = (Image)Branding.Images["warning"];
            this.nbUpdate.Location = new System.Drawing.Point(356, 0);
            this.nbUpdate.Name = "nbUpdate";
            this.nbUpdate.Size = new System.Drawing.Size(178, 68);
            this.nbUpdate.StatusFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nbUpdate.StatusText = "";
            this.nbUpdate.TabIndex = 4;
            this.nbUpdate.TextcolorChecked = System.Drawing.Color.Black;
            this.nbUpdate.TextcolorUnchecked = System.Drawing.Color.White;
            this.nbUpdate.TitelFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nbUpdate.TitelText = "nbUpdate";
            this.nbUpdate.UseVisualStyleBackColor = true;
            this.nbUpdate.Warning = false;
            this.nbUpdate.Click += new System.EventHandler(this.navi_Click);
            // 
            // nbQuarantaene
            // 
            this.nbQuarantaene.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.nbQuarantaene.ImageIcon = null;
            this.nbQuarantaene.ImageMouseOver = (Image)Branding.Images["button_over_quarantine"];
            this.nbQuarantaene.ImageNormal = (Image)Branding.Images["button_normal_quarantine"];
            this.nbQuarantaene.ImageWarning = (Image)Branding.Images["warning"];
            this.nbQuarantaene.Location = new System.Drawing.Point(178, 0);
            this.nbQuarantaene.Name = "nbQuarantaene";
            this.nbQuarantaene.Size = new System.Drawing.Size(178, 68);
            this.nbQuarantaene.StatusFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nbQuarantaene.StatusText = "";
            this.nbQuarantaene.TabIndex = 3;
            this.nbQuarantaene.TextcolorChecked = System.Drawing.Color.Black;
            this.nbQuarantaene.TextcolorUnchecked = System.Drawing.Color.White;
            this.nbQuarantaene.TitelFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nbQuarantaene.TitelText = "nbQuarantaene";
            this.nbQuarantaene.UseVisualStyleBackColor = true;
            this.nbQuarantaene.Warning = false;
            this.nbQuarantaene.Click += new System.EventHandler(this.navi_Click);
            //
            // nbScan
            //
            this.nbScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(193)))), ((int)(((byte)(56)))), ((int)(((byte)(40)))));
            this.nbScan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.nbScan.ImageIcon = null;
            this.nbScan.ImageMouseOver = (Image)Branding.Images["button_over_scans"];
            this.nbScan.ImageNormal = (Image)Branding.Images["button_normal_scan"];
            this.nbScan.ImageWarning = (Image)Branding.Images["warning"];
            this.nbScan.Location = new System.Drawing.Point(0, 0);
            this.nbScan.Name = "nbScan";
            this.nbScan.Size = new System.Drawing.Size(178, 68);
            this.nbScan.StatusFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nbScan.StatusText = "";
            this.nbScan.TabIndex = 2;
            this.nbScan.TextcolorChecked = System.Drawing.Color.Black;
            this.nbScan.TextcolorUnchecked = System.Drawing.Color.White;
            this.nbScan.TitelFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.nbScan.TitelText = "nbScan";
            this.nbScan.UseVisualStyleBackColor = false;
            this.nbScan.Warning = false;
            this.nbScan.Click += new System.EventHandler(this.navi_Click);
            // 
            // CDisplayNavi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.nbGuard);
            this.Controls.Add(this.nbUpdate);
            this.Controls.Add(this.nbQuarantaene);
            this.Controls.Add(this.nbScan);
            this.ForeColor = System.Drawing.Color.Black;
            this.Location = new System.Drawing.Point(9, 33);
            this.Name = "CDisplayNavi";
            this.Size = new System.Drawing.Size(712, 78);
            this.ResumeLayout(false);

        }
    }
}
