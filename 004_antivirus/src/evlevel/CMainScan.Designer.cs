using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace evlevel
{
    public partial class CMainScan
    {
        private IContainer components;
        private CMyListView lvScans;
        private Label lScanU;
        private Label lScanInfo;
        private LinkLabel llScanSettings;
        private CMyTextButton bScanAdd;
        private CMyTextButton bScanNow;
        private ContextMenuStrip mainScanContextMenu;
        private ToolStripMenuItem startToolStripMenuItem;
        private ToolStripMenuItem stopToolStripMenuItem;
        private ToolStripMenuItem detailsToolStripMenuItem;
        private Timer timerGetScanIsRunning;
        private ToolStripMenuItem löschenToolStripMenuItem;
        private ToolStripMenuItem bearbeitenToolStripMenuItem;
        private ToolTip toolTipScan;
        private Label lRaltano;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            lScanU = new Label();
            lScanInfo = new Label();
            llScanSettings = new LinkLabel();
            mainScanContextMenu = new ContextMenuStrip(components);
            startToolStripMenuItem = new ToolStripMenuItem();
            stopToolStripMenuItem = new ToolStripMenuItem();
            detailsToolStripMenuItem = new ToolStripMenuItem();
            löschenToolStripMenuItem = new ToolStripMenuItem();
            bearbeitenToolStripMenuItem = new ToolStripMenuItem();
            timerGetScanIsRunning = new Timer(components);
            toolTipScan = new ToolTip(components);
            lRaltano = new Label();
            bScanAdd = new CMyTextButton(components);
            bScanNow = new CMyTextButton(components);
            lvScans = new CMyListView();
            mainScanContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // lScanU
            // 
            lScanU.AutoSize = true;
            lScanU.BackColor = Color.Transparent;
            lScanU.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            lScanU.Location = new Point(20, 5);
            lScanU.Name = "lScanU";
            lScanU.Size = new Size(50, 16);
            lScanU.TabIndex = 1;
            lScanU.Text = "lScanU";
            // 
            // lScanInfo
            // 
            lScanInfo.AutoSize = true;
            lScanInfo.BackColor = Color.Transparent;
            lScanInfo.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            lScanInfo.Location = new Point(20, 25);
            lScanInfo.Name = "lScanInfo";
            lScanInfo.Size = new Size(61, 16);
            lScanInfo.TabIndex = 2;
            lScanInfo.Text = "lScanInfo";
            // 
            // llScanSettings
            // 
            llScanSettings.BackColor = Color.Transparent;
            llScanSettings.Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            llScanSettings.LinkColor = Color.FromArgb(50, 100, 200);
            llScanSettings.Location = new Point(491, 5);
            llScanSettings.Name = "llScanSettings";
            llScanSettings.Size = new Size(200, 16);
            llScanSettings.TabIndex = 3;
            llScanSettings.TabStop = true;
            llScanSettings.Text = "llScanSettings";
            llScanSettings.TextAlign = ContentAlignment.TopRight;
            llScanSettings.LinkClicked += new LinkLabelLinkClickedEventHandler(llScanSettings_LinkClicked);
            // 
            // mainScanContextMenu
            // 
            mainScanContextMenu.Items.AddRange(new ToolStripItem[] {
                startToolStripMenuItem,
                stopToolStripMenuItem,
                detailsToolStripMenuItem,
                löschenToolStripMenuItem,
                bearbeitenToolStripMenuItem});
            mainScanContextMenu.Name = "mainScanContextMenu";
            mainScanContextMenu.Size = new Size(228, 114);
            // 
            // startToolStripMenuItem
            // 
            startToolStripMenuItem.Name = "startToolStripMenuItem";
            startToolStripMenuItem.Size = new Size(227, 22);
            startToolStripMenuItem.Text = "startToolStripMenuItem";
            startToolStripMenuItem.MouseDown += new MouseEventHandler(startToolStripMenuItem_MouseDown);
            // 
            // stopToolStripMenuItem
            // 
            stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            stopToolStripMenuItem.Size = new Size(227, 22);
            stopToolStripMenuItem.Text = "stopToolStripMenuItem";
            stopToolStripMenuItem.MouseDown += new MouseEventHandler(stopToolStripMenuItem_MouseDown);
            // 
            // detailsToolStripMenuItem
            // 
            detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            detailsToolStripMenuItem.Size = new Size(227, 22);
            detailsToolStripMenuItem.Text = "detailsToolStripMenuItem";
            detailsToolStripMenuItem.MouseDown += new MouseEventHandler(detailsToolStripMenuItem_MouseDown);
            // 
            // löschenToolStripMenuItem
            // 
            löschenToolStripMenuItem.Name = "löschenToolStripMenuItem";
            löschenToolStripMenuItem.Size = new Size(227, 22);
            löschenToolStripMenuItem.Text = "löschenToolStripMenuItem";
            löschenToolStripMenuItem.MouseDown += new MouseEventHandler(löschenToolStripMenuItem_MouseDown);
            // 
            // bearbeitenToolStripMenuItem
            // 
            bearbeitenToolStripMenuItem.Name = "bearbeitenToolStripMenuItem";
            bearbeitenToolStripMenuItem.Size = new Size(227, 22);
            bearbeitenToolStripMenuItem.Text = "bearbeitenToolStripMenuItem";
            bearbeitenToolStripMenuItem.MouseDown += new MouseEventHandler(bearbeitenToolStripMenuItem_MouseDown);
            // 
            // timerGetScanIsRunning
            // 
            timerGetScanIsRunning.Interval = 30000;
            timerGetScanIsRunning.Tick += new System.EventHandler(timerGetScanIsRunning_Tick);
            // 
            // toolTipScan
            // 
            toolTipScan.BackColor = Color.White;
            toolTipScan.ForeColor = Color.FromArgb(20, 20, 20);
            // 
            // lRaltano
            // 
            lRaltano.BackColor = Color.Transparent;
            lRaltano.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            lRaltano.ForeColor = Color.Gray;
            lRaltano.Location = new Point(300, 330);
            lRaltano.Name = "lRaltano";
            lRaltano.Size = new Size(126, 16);
            lRaltano.TabIndex = 27;
            lRaltano.Text = "powered by RALTANO";
            lRaltano.TextAlign = ContentAlignment.MiddleCenter;
            lRaltano.Visible = false;
            // 
            // bScanAdd
            // 
            bScanAdd.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            bScanAdd.BackColor = Color.FromArgb(240, 240, 240);
            bScanAdd.Cursor = Cursors.Hand;
            bScanAdd.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            bScanAdd.Location = new Point(20, 307);
            bScanAdd.MyText = "bScanAdd";
            bScanAdd.MyVisible = true;
            bScanAdd.Name = "bScanAdd";
            bScanAdd.Size = new Size(61, 26);
            bScanAdd.TabIndex = 4;
            bScanAdd.UseVisualStyleBackColor = false;
            bScanAdd.Click += new System.EventHandler(bScanAdd_Click);
            // 
            // bScanNow
            // 
            bScanNow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            bScanNow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            bScanNow.BackColor = Color.FromArgb(240, 240, 240);
            bScanNow.Cursor = Cursors.Hand;
            bScanNow.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            bScanNow.ForeColor = Color.FromArgb(20, 20, 20);
            bScanNow.Location = new Point(647, 307);
            bScanNow.MyText = "bScanNow";
            bScanNow.MyVisible = true;
            bScanNow.Name = "bScanNow";
            bScanNow.Size = new Size(44, 26);
            bScanNow.TabIndex = 5;
            bScanNow.UseVisualStyleBackColor = false;
            bScanNow.MouseClick += new MouseEventHandler(bScanNow_MouseClick);
            // 
            // lvScans
            // 
            lvScans.BackColor = Color.White;
            lvScans.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            lvScans.ForeColor = Color.FromArgb(20, 20, 20);
            lvScans.FullRowSelect = true;
            lvScans.Location = new Point(20, 60);
            lvScans.MultiSelect = false;
            lvScans.Name = "lvScans";
            lvScans.Size = new Size(671, 241);
            lvScans.TabIndex = 0;
            lvScans.UseCompatibleStateImageBehavior = false;
            lvScans.View = View.Details;
            lvScans.ColumnClick += new ColumnClickEventHandler(lvScans_ColumnClick);
            lvScans.KeyDown += new KeyEventHandler(lvScans_KeyDown);
            // 
            // CMainScan
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackgroundImageLayout = ImageLayout.None;
            Controls.Add(lScanInfo);
            Controls.Add(lRaltano);
            Controls.Add(bScanAdd);
            Controls.Add(lScanU);
            Controls.Add(llScanSettings);
            Controls.Add(bScanNow);
            Controls.Add(lvScans);
            DoubleBuffered = true;
            Font = new Font("Arial", 13F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            ForeColor = Color.FromArgb(20, 20, 20);
            Location = new Point(9, 113);
            Margin = new Padding(0);
            Name = "CMainScan";
            Size = new Size(711, 350);
            Load += new System.EventHandler(CMainScan_Load);
            Enter += new System.EventHandler(CMainScan_Enter);
            mainScanContextMenu.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
