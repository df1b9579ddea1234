/*
 * Main window of the product's desktop client: it builds the menu bar, adds four content pages and
 * a navigation strip, and talks to a background service through the pipe client taken from
 * CProgram. The start-up arguments choose which page is selected in CMainForm_Load and, in
 * CMainForm_Shown, whether a scan or the licence dialog starts. Two sources keep the display
 * fresh: the two-minute timer and the pipe watcher, which calls PipeWatcherThreadMethod. Both
 * query the guard status and then redraw through setLabels. Closing is refused while a scan
 * details window is open; otherwise it shuts the pipe, the watcher and the timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text;

using renmevia;

namespace evlevel
{
    /// <summary>
    /// The constructor stores the newest instance in the static field mainform, so other classes
    /// can reach the form's public pages and menu items.
    /// </summary>
    public class CMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container owned by the form; the timer is registered in it, so Dispose releases the
        /// timer along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MenuStrip mainMenuStrip;

        /// <summary>
        /// Public, unlike its sibling menus, so code outside the form can reach the Bearbeiten menu
        /// directly.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem bearbeitenToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem extrasToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private System.Windows.Forms.Timer timerNop;
        private System.Windows.Forms.ToolStripMenuItem evleVelBeendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem protokollToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem einstellungenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionsinformationenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kontaktToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viruslexikonOnlineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportInfoSpeichernToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem handbuchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem evleVelInfosToolStripMenuItem;
        /// <summary>
        /// The eight Bearbeiten entries are internal so other classes in the assembly can enable or
        /// disable them; each click only forwards to a matching handler on mainviruslist.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem listeSäubernToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem systemBereinigenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem auswahlZurückVerschiebenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem auswahlTmpFreigebenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem auswahlSichernLöschenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem auswahlLöschenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem auswahlVirusEntfernenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem empfehlungenDurchführenToolStripMenuItem;
        /// <summary>
        /// Its FileName and InitialDirectory are overwritten on every use by
        /// supportInfoSpeichernToolStripMenuItem_Click, so the designer defaults only apply if that
        /// method is bypassed.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveSupportFile;

        /// <summary>
        /// Picture box whose image and bounds are set per application type in
        /// setBackgroundColorAndImages; the designer location is replaced there.
        /// </summary>
        private System.Windows.Forms.PictureBox pbRaltanoAve;

        private System.Windows.Forms.ToolStripMenuItem spracheToolStripMenuItem;
        public int iAktMainPage = -1;
        private System.Windows.Forms.ToolStripMenuItem lizenzschlüsselToolStripMenuItem;
        private ToolStripMenuItem kaufenToolStripMenuItem;
        /// <summary>
        /// Hidden by the designer and shown only for application types that fall into the last
        /// branch of setBackgroundColorAndImages.
        /// </summary>
        private ToolStripMenuItem abgToolStripMenuItemToolStripMenuItem;

        /// <summary>
        /// Releases the components container (and so the timer) only on an explicit dispose, then
        /// lets the base form release its controls.
        /// </summary>
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout of the menu bar, the timer, the save dialog and the picture box. The
        /// Text values set here are placeholders; setText replaces every one with a localized
        /// string. kaufen and abg start hidden and are switched on per application type. The timer
        /// interval of 120000 ms makes timerNop tick every two minutes, once started in
        /// CMainForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evleVelBeendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearbeitenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listeSäubernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemBereinigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auswahlZurückVerschiebenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auswahlTmpFreigebenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auswahlSichernLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auswahlLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.auswahlVirusEntfernenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.empfehlungenDurchführenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extrasToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.protokollToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spracheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionsinformationenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kontaktToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viruslexikonOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportInfoSpeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.handbuchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abgToolStripMenuItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evleVelInfosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lizenzschlüsselToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kaufenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerNop = new System.Windows.Forms.Timer(this.components);
            this.saveSupportFile = new System.Windows.Forms.SaveFileDialog();
            this.pbRaltanoAve = new System.Windows.Forms.PictureBox();
            this.mainMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRaltanoAve)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.bearbeitenToolStripMenuItem,
            this.extrasToolStripMenuItem,
            this.supportToolStripMenuItem,
            this.hilfeToolStripMenuItem,
            this.kaufenToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(730, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.evleVelBeendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(133, 20);
            this.dateiToolStripMenuItem.Text = "dateiToolStripMenuItem";
            // 
            // evleVelBeendenToolStripMenuItem
            // 
            this.evleVelBeendenToolStripMenuItem.Name = "evleVelBeendenToolStripMenuItem";
            this.evleVelBeendenToolStripMenuItem.Size = new System.Drawing.Size(274, 22);
            this.evleVelBeendenToolStripMenuItem.Text = "evleVelBeendenToolStripMenuItem";
            this.evleVelBeendenToolStripMenuItem.Click += new System.EventHandler(this.evleVelBeendenToolStripMenuItem_Click);
            // 
            // bearbeitenToolStripMenuItem
            // 
            this.bearbeitenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listeSäubernToolStripMenuItem,
            this.systemBereinigenToolStripMenuItem,
            this.auswahlZurückVerschiebenToolStripMenuItem,
            this.auswahlTmpFreigebenToolStripMenuItem,
            this.auswahlSichernLöschenToolStripMenuItem,
            this.auswahlLöschenToolStripMenuItem,
            this.auswahlVirusEntfernenToolStripMenuItem,
            this.empfehlungenDurchführenToolStripMenuItem});
            this.bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            this.bearbeitenToolStripMenuItem.Size = new System.Drawing.Size(161, 20);
            this.bearbeitenToolStripMenuItem.Text = "bearbeitenToolStripMenuItem";
            // 
            // listeSäubernToolStripMenuItem
            // 
            this.listeSäubernToolStripMenuItem.Name = "listeSäubernToolStripMenuItem";
            this.listeSäubernToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.listeSäubernToolStripMenuItem.Text = "Liste säubern";
            this.listeSäubernToolStripMenuItem.Click += new System.EventHandler(this.listeSäubernToolStripMenuItem_Click);
            // 
            // systemBereinigenToolStripMenuItem
            // 
            this.systemBereinigenToolStripMenuItem.Name = "systemBereinigenToolStripMenuItem";
            this.systemBereinigenToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.systemBereinigenToolStripMenuItem.Text = "System bereinigen";
            this.systemBereinigenToolStripMenuItem.Click += new System.EventHandler(this.systemBereinigenToolStripMenuItem_Click);
            // 
            // auswahlZurückVerschiebenToolStripMenuItem
            // 
            this.auswahlZurückVerschiebenToolStripMenuItem.Name = "auswahlZurückVerschiebenToolStripMenuItem";
            this.auswahlZurückVerschiebenToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.auswahlZurückVerschiebenToolStripMenuItem.Text = "Auswahl zurück verschieben";
            this.auswahlZurückVerschiebenToolStripMenuItem.Click += new System.EventHandler(this.auswahlZurückVerschiebenToolStripMenuItem_Click);
            // 
            // auswahlTmpFreigebenToolStripMenuItem
            // 
            this.auswahlTmpFreigebenToolStripMenuItem.Name = "auswahlTmpFreigebenToolStripMenuItem";
            this.auswahlTmpFreigebenToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.auswahlTmpFreigebenToolStripMenuItem.Text = "Auswahl Tmp. freigeben";
            this.auswahlTmpFreigebenToolStripMenuItem.Click += new System.EventHandler(this.auswahlTmpFreigebenToolStripMenuItem_Click);
            // 
            // auswahlSichernLöschenToolStripMenuItem
            // 
            this.auswahlSichernLöschenToolStripMenuItem.Name = "auswahlSichernLöschenToolStripMenuItem";
            this.auswahlSichernLöschenToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.auswahlSichernLöschenToolStripMenuItem.Text = "Auswahl Sichern + Löschen";
            this.auswahlSichernLöschenToolStripMenuItem.Click += new System.EventHandler(this.auswahlSichernLöschenToolStripMenuItem_Click);
            // 
            // auswahlLöschenToolStripMenuItem
            // 
            this.auswahlLöschenToolStripMenuItem.Name = "auswahlLöschenToolStripMenuItem";
            this.auswahlLöschenToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.auswahlLöschenToolStripMenuItem.Text = "Auswahl Löschen";
            this.auswahlLöschenToolStripMenuItem.Click += new System.EventHandler(this.auswahlLöschenToolStripMenuItem_Click);
            // 
            // auswahlVirusEntfernenToolStripMenuItem
            // 
            this.auswahlVirusEntfernenToolStripMenuItem.Name = "auswahlVirusEntfernenToolStripMenuItem";
            this.auswahlVirusEntfernenToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.auswahlVirusEntfernenToolStripMenuItem.Text = "Auswahl Virus entfernen";
            this.auswahlVirusEntfernenToolStripMenuItem.Click += new System.EventHandler(this.auswahlVirusEntfernenToolStripMenuItem_Click);
            // 
            // empfehlungenDurchführenToolStripMenuItem
            // 
            this.empfehlungenDurchführenToolStripMenuItem.Name = "empfehlungenDurchführenToolStripMenuItem";
            this.empfehlungenDurchführenToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.empfehlungenDurchführenToolStripMenuItem.Text = "Empfehlungen durchführen";
            this.empfehlungenDurchführenToolStripMenuItem.Click += new System.EventHandler(this.empfehlungenDurchführenToolStripMenuItem_Click);
            // 
            // extrasToolStripMenuItem
            // 
            this.extrasToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.protokollToolStripMenuItem,
            this.einstellungenToolStripMenuItem,
            this.spracheToolStripMenuItem});
            this.extrasToolStripMenuItem.Name = "extrasToolStripMenuItem";
            this.extrasToolStripMenuItem.Size = new System.Drawing.Size(140, 20);
            this.extrasToolStripMenuItem.Text = "extrasToolStripMenuItem";
            // 
            // protokollToolStripMenuItem
            // 
            this.protokollToolStripMenuItem.Name = "protokollToolStripMenuItem";
            this.protokollToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.protokollToolStripMenuItem.Text = "protokollToolStripMenuItem";
            this.protokollToolStripMenuItem.Click += new System.EventHandler(this.protokollToolStripMenuItem_Click);
            // 
            // einstellungenToolStripMenuItem
            // 
            this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
            this.einstellungenToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.einstellungenToolStripMenuItem.Text = "einstellungenToolStripMenuItem";
            this.einstellungenToolStripMenuItem.Click += new System.EventHandler(this.einstellungenToolStripMenuItem_Click);
            // 
            // spracheToolStripMenuItem
            // 
            this.spracheToolStripMenuItem.Name = "spracheToolStripMenuItem";
            this.spracheToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.spracheToolStripMenuItem.Text = "spracheToolStripMenuItem";
            this.spracheToolStripMenuItem.Click += new System.EventHandler(this.spracheToolStripMenuItem_Click);
            // 
            // supportToolStripMenuItem
            // 
            this.supportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionsinformationenToolStripMenuItem,
            this.kontaktToolStripMenuItem,
            this.viruslexikonOnlineToolStripMenuItem,
            this.supportInfoSpeichernToolStripMenuItem});
            this.supportToolStripMenuItem.Name = "supportToolStripMenuItem";
            this.supportToolStripMenuItem.Size = new System.Drawing.Size(146, 20);
            this.supportToolStripMenuItem.Text = "supportToolStripMenuItem";
            // 
            // versionsinformationenToolStripMenuItem
            // 
            this.versionsinformationenToolStripMenuItem.Name = "versionsinformationenToolStripMenuItem";
            this.versionsinformationenToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.versionsinformationenToolStripMenuItem.Text = "versionsinformationenToolStripMenuItem";
            this.versionsinformationenToolStripMenuItem.Click += new System.EventHandler(this.versionsinformationenToolStripMenuItem_Click);
            // 
            // kontaktToolStripMenuItem
            // 
            this.kontaktToolStripMenuItem.Name = "kontaktToolStripMenuItem";
            this.kontaktToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.kontaktToolStripMenuItem.Text = "kontaktToolStripMenuItem";
            this.kontaktToolStripMenuItem.Click += new System.EventHandler(this.kontaktToolStripMenuItem_Click);
            // 
            // viruslexikonOnlineToolStripMenuItem
            // 
            this.viruslexikonOnlineToolStripMenuItem.Name = "viruslexikonOnlineToolStripMenuItem";
            this.viruslexikonOnlineToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.viruslexikonOnlineToolStripMenuItem.Text = "viruslexikonOnlineToolStripMenuItem";
            this.viruslexikonOnlineToolStripMenuItem.Click += new System.EventHandler(this.viruslexikonOnlineToolStripMenuItem_Click);
            // 
            // supportInfoSpeichernToolStripMenuItem
            // 
            this.supportInfoSpeichernToolStripMenuItem.Name = "supportInfoSpeichernToolStripMenuItem";
            this.supportInfoSpeichernToolStripMenuItem.Size = new System.Drawing.Size(281, 22);
            this.supportInfoSpeichernToolStripMenuItem.Text = "supportInfoSpeichernToolStripMenuItem";
            this.supportInfoSpeichernToolStripMenuItem.Click += new System.EventHandler(this.supportInfoSpeichernToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.handbuchToolStripMenuItem,
            this.abgToolStripMenuItemToolStripMenuItem,
            this.evleVelInfosToolStripMenuItem,
            this.lizenzschlüsselToolStripMenuItem});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(129, 20);
            this.hilfeToolStripMenuItem.Text = "hilfeToolStripMenuItem";
            // 
            // handbuchToolStripMenuItem
            // 
            this.handbuchToolStripMenuItem.Name = "handbuchToolStripMenuItem";
            this.handbuchToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.handbuchToolStripMenuItem.Text = "handbuchToolStripMenuItem";
            this.handbuchToolStripMenuItem.Click += new System.EventHandler(this.handbuchToolStripMenuItem_Click);
            // 
            // abgToolStripMenuItemToolStripMenuItem
            // 
            this.abgToolStripMenuItemToolStripMenuItem.Name = "abgToolStripMenuItemToolStripMenuItem";
            this.abgToolStripMenuItemToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.abgToolStripMenuItemToolStripMenuItem.Text = "abgToolStripMenuItem";
            this.abgToolStripMenuItemToolStripMenuItem.Visible = false;
            this.abgToolStripMenuItemToolStripMenuItem.Click += new System.EventHandler(this.abgToolStripMenuItemToolStripMenuItem_Click);
            // 
            // evleVelInfosToolStripMenuItem
            // 
            this.evleVelInfosToolStripMenuItem.Name = "evleVelInfosToolStripMenuItem";
            this.evleVelInfosToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.evleVelInfosToolStripMenuItem.Text = "evleVelInfosToolStripMenuItem";
            this.evleVelInfosToolStripMenuItem.Click += new System.EventHandler(this.evleVelInfosToolStripMenuItem_Click);
            // 
            // lizenzschlüsselToolStripMenuItem
            // 
            this.lizenzschlüsselToolStripMenuItem.Name = "lizenzschlüsselToolStripMenuItem";
            this.lizenzschlüsselToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
            this.lizenzschlüsselToolStripMenuItem.Text = "lizenzschlüsselToolStripMenuItem";
            this.lizenzschlüsselToolStripMenuItem.Click += new System.EventHandler(this.lizenzschlüsselToolStripMenuItem_Click);
            // 
            // kaufenToolStripMenuItem
            // 
            this.kaufenToolStripMenuItem.Name = "kaufenToolStripMenuItem";
            this.kaufenToolStripMenuItem.Size = new System.Drawing.Size(142, 20);
            this.kaufenToolStripMenuItem.Text = "kaufenToolStripMenuItem";
            this.kaufenToolStripMenuItem.Visible = false;
            this.kaufenToolStripMenuItem.Click += new System.EventHandler(this.kaufenToolStripMenuItem_Click);
            // 
            // timerNop
            // 
            this.timerNop.Interval = 120000;
            this.timerNop.Tick += new System.EventHandler(this.timerNop_Tick);
            // 
            // saveSupportFile
            // 
            this.saveSupportFile.DefaultExt = "zip";
            this.saveSupportFile.FileName = "vusupport.zip";
            this.saveSupportFile.Filter = "Zip-Dateien (*.zip)|*.zip";
            this.saveSupportFile.FileOk += new System.ComponentModel.CancelEventHandler(this.saveSupportFile_FileOk);
            // 
            // pbRaltanoAve
            // 
            this.pbRaltanoAve.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbRaltanoAve.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbRaltanoAve.Location = new System.Drawing.Point(520, 460);
            this.pbRaltanoAve.Name = "pbRaltanoAve";
            this.pbRaltanoAve.Size = new System.Drawing.Size(180, 30);
            this.pbRaltanoAve.TabIndex = 6;
            this.pbRaltanoAve.TabStop = false;
            // 
            // CMainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(730, 494);
            this.Controls.Add(this.pbRaltanoAve);
            this.Controls.Add(this.mainMenuStrip);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.mainMenuStrip;
            this.MaximizeBox = false;
            this.Name = "CMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.CMainForm_Load);
            this.Shown += new System.EventHandler(this.CMainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMainForm_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CMainForm_HelpRequested);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRaltanoAve)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Message WM_CLOSE_WITHOUT_ASKING asks the form to close itself. closeWithoutAsking is
            // set before Close() so that it is already true while the close runs. base.WndProc
            // still receives the message afterwards.
            if (m.Msg == CProgram.WM_CLOSE_WITHOUT_ASKING)
            {
                CProgram.closeWithoutAsking = true;
                Close();
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Filled by reference in setLabels from the pipe client's last update and last system scan
        /// times; a button form and a text form are kept for each.
        /// </summary>
        public String update_elapsedtime_txt = "";
        public String update_elapsedtime_button = "";
        public String sysscan_elapsedtime_txt = "";
        public String sysscan_elapsedtime_button = "";
        /// <summary>
        /// The same pipe client object held by CProgram, so commands sent here and state read here
        /// are shared with the rest of the program.
        /// </summary>
        private CPipeMethods pipeClient;
        public CPipeWatcher pipewatcher;
        public CMainScan mainscan;
        public CMainViruslist mainviruslist;
        public CMainUpdate mainupdate;
        public CMainStatus mainstatus;
        private CDisplayNavi displaynavi;
        private String[] argv;
        public static CMainForm mainform;
        /// <summary>
        /// Wraps PipeWatcherThreadMethod; it is created in the constructor so it exists before the
        /// watcher is started in CMainForm_Load.
        /// </summary>
        public DelegatePipeWatcherThread m_DelegatePipeWatcherThread;

        /// <summary>
        /// The window title is built before InitializeComponent, which does not set the form's
        /// Text, so the title survives. The colour, image and menu-text steps must follow
        /// InitializeComponent because they touch the controls it creates.
        /// </summary>
        public CMainForm(String[] argv) : base()
        {
            mainform = this;
            this.argv = argv;
            pipeClient = CProgram.pipeClient;
            this.pipewatcher = new CPipeWatcher(this);
            this.m_DelegatePipeWatcherThread = new DelegatePipeWatcherThread(this.PipeWatcherThreadMethod);
            this.Icon = CProgram.MainIcon;
            // A host of "." selects the local title, which names the managing host when the pipe
            // client reports one. Any other host is appended to the product name, e.g. "Product
            // remotepc".
            if (CProgram.strHost == ".")
            {
                if (this.pipeClient.ismx_host != "")
                    this.Text = CProgram.productName + " - " + CLanguage.Get(vuText.IsmxVerwaltetVon) + " '" + this.pipeClient.ismx_host + "'";
                else
                    this.Text = CProgram.productName;
            }
            else
            {
                this.Text = CProgram.productName + " " + CProgram.strHost;
            }

            InitializeComponent();
            this.setBackgroundColorAndImages();
            this.setText();
        }

        /// <summary>
        /// Applies the window background and the company image, then picks image bounds and menu
        /// visibility by application type. The first branch covers four types with a 175 by 20
        /// image at (543, 470). Every type not listed in the first two branches lands in the last
        /// branch and gets the AGB entry shown.
        /// </summary>
        private void setBackgroundColorAndImages()
        {
            this.BackColor = CProgram.mainWindowBackgroundColor;

            pbRaltanoAve.BackgroundImage = (Image)CProgram.VUImages["company_main"];

            if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_msav || CProgram.MY_APPTYPE == (int)vuApptype.apptype_simav || CProgram.MY_APPTYPE == (int)vuApptype.apptype_vimav || CProgram.MY_APPTYPE == (int)vuApptype.apptype_fl1av)
            {
                pbRaltanoAve.Location = new Point(543, 470);
                pbRaltanoAve.Size = new Size(175, 20);
            }
            else if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_welletor)
            {
                pbRaltanoAve.Location = new Point(630, 465);
                pbRaltanoAve.Size = new Size(90, 25);
                // Type apptype_welletor hides the online lexicon entry and shows the purchase entry
                // instead.
                viruslexikonOnlineToolStripMenuItem.Visible = false;
                kaufenToolStripMenuItem.Visible = true;
            }
            else
            {
                pbRaltanoAve.Location = new Point(550, 460);
                pbRaltanoAve.Size = new Size(170, 25);
                abgToolStripMenuItemToolStripMenuItem.Visible = true;
            }
        }

        /// <summary>
        /// Sets every menu caption from CLanguage, so it can run again after a language change; %pn
        /// is replaced by the product name in the exit and info captions. The window title built in
        /// the constructor is not rebuilt here.
        /// </summary>
        private void setText()
        {
            dateiToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuDatei);
            // For type apptype_simav the product name is removed from the exit label. Trim drops
            // the space it leaves, so "%pn beenden" becomes "beenden".
            if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_simav)
                evleVelBeendenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuBeenden).Replace("%pn", "").Trim();
            else
                evleVelBeendenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuBeenden).Replace("%pn", CProgram.productName);
            bearbeitenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuBearbeiten);
            listeSäubernToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuListeSäubern);
            systemBereinigenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuSystemBereinigen);
            auswahlZurückVerschiebenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuAuswahlZurückVerschieben);
            auswahlTmpFreigebenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuAuswahlTmpFreigeben);
            auswahlSichernLöschenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuAuswahlSichernLöschen);
            auswahlLöschenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuAuswahlLöschen);
            auswahlVirusEntfernenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuAuswahlVirusEntfernen);
            empfehlungenDurchführenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuEmpfehlungenDurchführen);
            extrasToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuExtras);
            protokollToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuProtokoll);
            einstellungenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuEinstellungen);
            spracheToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuSprache);
            supportToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuSupport);
            versionsinformationenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuVersionsinformationen);
            kontaktToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuKontakt);
            viruslexikonOnlineToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuViruslexikonOnline);
            supportInfoSpeichernToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuSupportInfoSpeichern);
            hilfeToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuHilfe);
            handbuchToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuHandbuch);
            abgToolStripMenuItemToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuAgb);
            evleVelInfosToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuEvleVelInfos).Replace("%pn", CProgram.productName);
            lizenzschlüsselToolStripMenuItem.Text = CLanguage.Get(vuText.LicenseLizenzschluessel);
            kaufenToolStripMenuItem.Text = CLanguage.Get(vuText.MainMenuKaufen);
        }

        /// <summary>
        /// Refreshes the four elapsed-time strings before restyling the navigation strip.
        /// displaynavi is only created in CMainForm_Load, so this must not run before the form has
        /// loaded.
        /// </summary>
        private void setLabels()
        {

            CProgram.getTimeSinceLastActionMultiLang(pipeClient.last_update, ref update_elapsedtime_button, ref update_elapsedtime_txt);
            CProgram.getTimeSinceLastActionMultiLang(pipeClient.last_sysscan, ref sysscan_elapsedtime_button, ref sysscan_elapsedtime_txt);

            displaynavi.setNaviButtonStyle();
            displaynavi.setControlStyle(true);
        }

        /// <summary>
        /// The watcher starts before the pages exist, and the form is hidden while the five child
        /// controls are created and added.
        /// </summary>
        private void CMainForm_Load(object sender, EventArgs e)
        {
            this.pipewatcher.Start();
            this.Hide();

            mainscan = new CMainScan();
            mainviruslist = new CMainViruslist();
            mainupdate = new CMainUpdate();
            mainstatus = new CMainStatus();
            displaynavi = new CDisplayNavi();
            this.Controls.Add(this.mainscan);
            this.Controls.Add(this.mainviruslist);
            this.Controls.Add(this.mainupdate);
            this.Controls.Add(this.mainstatus);
            this.Controls.Add(this.displaynavi);

            // argv[0] is the command word. SHOWVIRUSSCAN and SCAN select the scan page, VIRUSFOUND
            // selects quarantine, and SHOWAUTOUPDATE selects update. SHOWSYSTEMSTATUS and every
            // other word select the guard page. The scan itself starts later, in CMainForm_Shown.
            if (argv[0] == "SHOWVIRUSSCAN" || argv[0] == "SCAN")
                displaynavi.nbScan.Checked = true;
            else if (argv[0] == "VIRUSFOUND")
                displaynavi.nbQuarantaene.Checked = true;
            else if (argv[0] == "SHOWAUTOUPDATE")
            {
                displaynavi.nbUpdate.Checked = true;
                // With SHOWAUTOUPDATE, a second argument UPDATENOW also asks the service to start
                // an update at once.
                if (argv[1] == "UPDATENOW")
                    pipeClient.WriteSimpleCommand("START_UPDATE");
            }
            else if (argv[0] == "SHOWSYSTEMSTATUS")
                displaynavi.nbGuard.Checked = true;
            else
                displaynavi.nbGuard.Checked = true;

            // First label refresh. After this the timer keeps refreshing every two minutes until
            // FormClosing stops it.
            setLabels();
            timerNop.Start();
        }

        /// <summary>
        /// Switches the navigation to the quarantine page and redraws the labels; it relies on
        /// displaynavi, so it works only after CMainForm_Load.
        /// </summary>
        public void showQuarantaene()
        {
            displaynavi.nbQuarantaene.Checked = true;
            setLabels();
        }

        /// <summary>
        /// Runs once the window is on screen, so scan details or the licence dialog open on top of
        /// the main form.
        /// </summary>
        private void CMainForm_Shown(object sender, EventArgs e)
        {
            if (argv[0] == "SCAN")
            {
                string strID = "";
                // A second argument starting with "::" names a predefined scan. The ID is the rest
                // of the argument upper-cased, so "::quick" starts scan "QUICK".
                if (argv[1].StartsWith("::"))
                {
                    strID = argv[1].Substring(2).ToUpper();
                    mainscan.startScan(argv[1].Substring(2).ToUpper(), null);
                }
                else
                {
                    // Otherwise every argument is a scan target. The command word at index 0 is
                    // cleared before the array goes to startScan as a USER_DEFINED scan, and the
                    // service is asked to count files for it. Because the field shares this array,
                    // argv[0] is null afterwards.
                    argv[0] = null;
                    strID = "USER_DEFINED";
                    mainscan.startScan("USER_DEFINED", argv);
                    pipeClient.startCountFiles("USER_DEFINED");
                }

                // Type apptype_msav gets no details window. Only one details window can be open at
                // a time, so a second scan only shows a notice.
                if (CProgram.MY_APPTYPE != (int)vuApptype.apptype_msav)
                {
                    if (!CProgram.ScanDetailsIsopen)
                    {
                        CMainScanDetails msd = new CMainScanDetails(strID);
                        msd.Show();
                    }
                    else
                    {
                        MessageBox.Show(CLanguage.Get(vuText.MainScanDetailsInfo), CLanguage.Get(vuText.MainScanDetailsU),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (argv[0] == "SHOWLICENSE")
            {
                CLicense l = new CLicense();
                l.ShowDialog();
            }

        }

        /// <summary>
        /// Every two minutes, asks the service for the guard status and redraws the elapsed times
        /// and navigation.
        /// </summary>
        private void timerNop_Tick(object sender, EventArgs e)
        {
            pipeClient.getGuardXStatus();
            setLabels();
        }

        /// <summary>
        /// Any close is cancelled while a scan details window is open, including one started by
        /// WM_CLOSE_WITHOUT_ASKING or the Beenden entry.
        /// </summary>
        private void CMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CProgram.ScanDetailsIsopen)
            {
                MessageBox.Show(CLanguage.Get(vuText.MainScanDetailsDetailfensterSchließen), CLanguage.Get(vuText.MainScanDetailsHinweis),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Cancel = true;
            }
            else
            {
                // Cleanup happens only on the path that lets the close go ahead: the pipe is
                // closed first, then the watcher and timer are stopped so they cannot use the
                // closed pipe.
                pipeClient.Close();

                this.pipewatcher.Stop();
                timerNop.Stop();
            }
        }

        /// <summary>
        /// Called through m_DelegatePipeWatcherThread with a message id and text. Id 0 is a general
        /// state change and refreshes the virus list (only while it has focus), the guard status
        /// and the labels. Id 1 carries an update progress text shown on the update page. Other ids
        /// do nothing. A NullReferenceException anywhere in the body, for example while a page
        /// field is still null, ends the call silently.
        /// </summary>
        private void PipeWatcherThreadMethod(int messageid, String text)
        {
            try
            {
                if (messageid == 0)
                {
                    if (mainviruslist.Focused)
                        mainviruslist.getViruslist();
                    pipeClient.getGuardXStatus();
                    setLabels();
                }
                else if (messageid == 1)
                {
                    // update
                    switch (text.StartsWith("Download-Status") ? text.Substring(0, 15) : text.TrimEnd('.'))
                    {
                        // The switch key is the first 15 characters when the text starts with
                        // "Download-Status", otherwise the text with trailing dots trimmed.
                        // "Download-Status: 40%" gives key "Download-Status" and a label of the
                        // localized prefix plus ": 40%". "VDB aktualisiert..." matches "VDB
                        // aktualisiert". Progress and success pair the green colour with
                        // alert_green, failures use red with alert_red, and notices use orange
                        // with alert_yellow.
                        case "Alles am neuesten Stand":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateAllesNeuestenStand);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "Download-Status":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateDownloadStatus) + text.Substring(15);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "Download beendet":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateDownloadBeendet);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "VDB wird ausgetauscht":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateVDBAusgetauscht);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "VDB aktualisiert":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateVDBAktualisiert);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "Aktualisierung der VDB ist fehlgeschlagen":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateAktualisierungVDBFehlgeschlagen);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "T3-Modul wird ausgetauscht":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateT3ModulAusgetauscht);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "Fehler beim Installieren der T3Modul-Binaries":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateFehlerInstallierenT3ModulBinaries);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "Aktualisierung des T3Moduls ist fehlgeschlagen":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateAktualisierungT3ModulsFehlgeschlagen);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "Versuch das AutoUpdate auszutauschen":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateVersuchAutoUpdateAuszutauschen);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(217, 126, 6);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_yellow"];
                            break;

                        case "AutoUpdate ausgetauscht":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateAutoUpdateAusgetauscht);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "Aktualisierung des AutoUpdates ist fehlgeschlagen":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateAktualisierungAutoUpdateFehlgeschlagen);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "Binaries aktualisiert":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateBinariesAktualisiert);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "Fehler beim Installieren der Produkt-Binaries":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateFehlerInstallierenProduktBinaries);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "Aktualisierung des Produktes ist fehlgeschlagen":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateAktualisierungProduktFehlgeschlagen);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "Neue Binaries stehen zur Verfügung":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateNeueBinariesStehenVerfügung);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(217, 126, 6);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_yellow"];
                            break;

                        case "Letzte gesicherte Version geladen":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateLetzteGesicherteVersionGeladen);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(217, 126, 6);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_yellow"];
                            break;

                        case "Letzte gesicherte Version konnte nicht geladen werden":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateLetzteVersionNichtGeladen);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "Wähle DFÜ-Verbindung":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateWaehleDfueVerbindung);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "RAS-Verbindung wurde aufgebaut":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateRASVerbindungAufgebaut);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "Fehler beim Verbindungsaufbau":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateFehlerVerbindungsaufbau);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "Fehler beim laden der Einstellungen":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateFehlerLadenEinstellungen);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(197, 30, 4);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_red"];
                            break;

                        case "Support-Bericht erstellt":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateSupportBerichtErstellt);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(63, 159, 15);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_green"];
                            break;

                        case "Updateserver wird gerade aktualisiert":
                            mainupdate.labelUpdateMsg.Text = CLanguage.Get(vuText.UpdateServerWirdAktualisiert);
                            mainupdate.labelUpdateMsg.ForeColor = Color.FromArgb(217, 126, 6);
                            mainupdate.pbUpdateAlert.Image = (Image)CProgram.VUImages["alert_yellow"];
                            break;

                        // Unknown texts are shown as received; the colour and alert image stay as
                        // the previous message left them.
                        default:
                            mainupdate.labelUpdateMsg.Text = text;
                            break;
                    }
                }
            }
            catch (NullReferenceException)
            { }

        }

        /// <summary>
        /// Goes through FormClosing like any other close, so an open details window still blocks
        /// it.
        /// </summary>
        private void evleVelBeendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the online virus lexicon in the default browser through ShellExecuteA; the return
        /// value is not checked.
        /// </summary>
        private void viruslexikonOnlineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CProgram.ShellExecuteA(IntPtr.Zero, "open", "http://www.virenlexikon.example/lexikon", null, null, 1);
        }

        /// <summary>
        /// Opens the settings dialog modally, passing the string "tpemail" as it stands to the
        /// CSettings constructor.
        /// </summary>
        private void einstellungenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CSettings cs = new CSettings("tpemail");
            cs.ShowDialog();
        }

        /// <summary>
        /// Creates a log viewer with false; the hidden AGB entry creates the same type with true.
        /// </summary>
        private void protokollToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CShowLog sl = new CShowLog(false);

        }

        /// <summary>
        /// Menu handler that forwards its sender and event data to the matching virus-list button
        /// handler, so menu and button behave the same.
        /// </summary>
        private void listeSäubernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainviruslist.bCleanBadlist_Click(sender, e);
        }

        private void systemBereinigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainviruslist.bClean_Click(sender, e);
        }

        private void auswahlZurückVerschiebenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainviruslist.bCopyBack_Click(sender, e);
        }

        private void auswahlTmpFreigebenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainviruslist.bFileFree_Click(sender, e);
        }

        private void auswahlSichernLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainviruslist.bDeleteAndSave_Click(sender, e);
        }

        private void auswahlLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainviruslist.bDeleteVirus_Click(sender, e);
        }

        private void auswahlVirusEntfernenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainviruslist.bRemover_Click(sender, e);
        }

        private void empfehlungenDurchführenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.mainviruslist.bAdviceSystem_Click(sender, e);
        }

        /// <summary>
        /// Suggests a file name of the product name, "_support_" and the current time in
        /// ddMMyyyy_HHmm form, with day, month, four-digit year and then 24-hour hour and minute.
        /// It starts in the user's Documents folder.
        /// </summary>
        private void supportInfoSpeichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveSupportFile.FileName = CProgram.productName + "_support_" + DateTime.Now.ToString("ddMMyyyy_HHmm") + ".zip";
            saveSupportFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            saveSupportFile.ShowDialog();
        }

        /// <summary>
        /// Raised only when the user confirms a file name in the save dialog.
        /// </summary>
        private void saveSupportFile_FileOk(object sender, CancelEventArgs e)
        {
            // The chosen path is encoded as UTF-8 and those bytes are read back with
            // Encoding.Default. On .NET Framework that is the ANSI code page, so each non-ASCII
            // character, such as "ä", becomes two characters before the path goes to the service.
            pipeClient.getSupportFile(Encoding.Default.GetString(Encoding.UTF8.GetBytes(saveSupportFile.FileName)));
        }

        /// <summary>
        /// The captions are re-applied only when the language dialog returns OK; a cancel leaves
        /// the menu as it was.
        /// </summary>
        private void spracheToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CChooseLanguage cl = new CChooseLanguage();
            cl.ShowDialog();
            if (cl.DialogResult == DialogResult.OK)
                setText();
        }

        private void versionsinformationenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CVersInfo v = new CVersInfo();
            v.ShowDialog();
        }

        /// <summary>
        /// F1 on the form opens the manual through the same path as the Handbuch menu entry.
        /// </summary>
        private void CMainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            handbuchToolStripMenuItem_Click(sender, hlpevent);
        }

        private void handbuchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the file name image\manual_<type>_<lang>.chm under MainPath. MainPath must
            // end with a path separator. Type apptype_vu always uses "evlevel" as its type name.
            string manual_type = CProgram.productType.ToLower();
            string manual_lang = CProgram.Language.ToLower();
            if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_vu)
            {
                manual_type = "evlevel";
            }

            // The language-specific manual is tried first, then the English one. With type "xyz"
            // and language "de" the checks are image\manual_xyz_de.chm, then
            // image\manual_xyz_en.chm; if neither exists, the "no manual" message is shown.
            if (System.IO.File.Exists(CProgram.MainPath + @"image\manual_" + manual_type + "_" + manual_lang + ".chm"))
            {
                // A ShellExecuteA return other than 42 is treated as failure and shows the "could
                // not open" message, even though the file exists.
                if ((int)CProgram.ShellExecuteA(IntPtr.Zero, "open", CProgram.MainPath + @"image\manual_" + manual_type + "_" + manual_lang + ".chm", null, null, 1) != 42)
                {
                    MessageBox.Show(CLanguage.Get(vuText.MainFormHandbuchNichtGeoeffnet), CLanguage.Get(vuText.MainFormHandbuch), MessageBoxButtons.OK);
                }
            }
            else if (System.IO.File.Exists(CProgram.MainPath + @"image\manual_" + manual_type + "_en.chm"))
            {
                if ((int)CProgram.ShellExecuteA(IntPtr.Zero, "open", CProgram.MainPath + @"image\manual_" + manual_type + "_en.chm", null, null, 1) != 42)
                {
                    MessageBox.Show(CLanguage.Get(vuText.MainFormHandbuchNichtGeoeffnet), CLanguage.Get(vuText.MainFormHandbuch), MessageBoxButtons.OK);
                }
            }
            else
            {
                MessageBox.Show(CLanguage.Get(vuText.MainFormKeinHandbuch), CLanguage.Get(vuText.MainFormHandbuch), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Handler of the AGB entry, which only becomes visible through the last branch of
        /// setBackgroundColorAndImages.
        /// </summary>
        private void abgToolStripMenuItemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CShowLog sl = new CShowLog(true);
        }

        private void evleVelInfosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CInfo i = new CInfo();
            i.ShowDialog();
        }

        private void kontaktToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CContact c = new CContact();
            c.ShowDialog();
        }

        /// <summary>
        /// The same licence dialog that CMainForm_Shown opens for the SHOWLICENSE argument.
        /// </summary>
        private void lizenzschlüsselToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CLicense l = new CLicense();
            l.ShowDialog();
        }

        /// <summary>
        /// Opens the purchase page through ShellExecuteA; the entry is visible only for
        /// apptype_welletor.
        /// </summary>
        private void kaufenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CProgram.ShellExecuteA(IntPtr.Zero, "open", "http://www.shop.example/buy", null, null, 1);
        }

     }

}
