using core;
using Google.Protobuf;
using RenmeVia;
using RenmeVia.settings;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace antivirus
{
    public class ShowLog : Form
    {
        private DataTable logSource;

        private RenmeVia.ProtoHelper protoHelper = null;
        private RenmeVia.scans.ProtoScanProfiles protoScanProfiles = null;

        private IContainer components = null;
        private ComboBox cbAuswahl;
        private MyModernButton bOpen;
        private MyModernButton bCancel;

        public ShowLog()
        {
            // set up activity
            protoHelper = Program.protoHelper;
            protoScanProfiles = new RenmeVia.scans.ProtoScanProfiles(protoHelper);

            // auto generated code
            InitializeComponent();

            // manual changes
            this.SuspendLayout();
            KeyPreview = true;
            MinimizeBox = false;
            this.KeyDown += ShowLog_KeyDown_P;
            Icon = Branding.MainIcon;

            // create control
            this.Text = Lang.Get("WindowProtokolle");
            bOpen.Text = Lang.Get("Open");
            bCancel.Text = Lang.Get("Cancel");
            setBackgroundColorAndImages();

            // fill drop down with items
            logSource = new DataTable();
            logSource.Columns.Add("LogFileName", typeof(string));
            logSource.Columns.Add("DisplayText", typeof(string));
            logSource.Rows.Add("", Lang.Get("ShowLogBitteAuswaehlen"));
            logSource.Rows.Add("update", Lang.Get("ShowLogUpdate"));
            logSource.Rows.Add("CleanSystem", Lang.Get("ShowLogSystembereinigung"));

            bOpen.Enabled = false;

            FillDefaultProfileOptions();

            cbAuswahl.DisplayMember = "DisplayText";
            cbAuswahl.ValueMember = "LogFileName";
            cbAuswahl.DataSource = logSource;

            // finish initialization
            this.ResumeLayout(false);
            this.PerformLayout();
            ShowDialog();
        }

        private void FillDefaultProfileOptions()
        {
            Google.Protobuf.Collections.RepeatedField<core.ScanProfile> scanProfiles = protoScanProfiles.GetScanProfiles(out DateTime _, out DateTime _);
            foreach (core.ScanProfile scanProfile in scanProfiles)
            {
                string name = RenmeVia.scans.scanprofile.ScanprofileHelper.GetLanguageSpecificProfileName(scanProfile.Detail.Type, scanProfile.ProfileName);
                logSource.Rows.Add("SL_" + scanProfile.Id, name);
            }
        }

        private void ShowLog_KeyDown_P(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void setBackgroundColorAndImages()
        {
            this.BackgroundImage = (Image)Branding.Images["background_window"];
            if (this.BackgroundImage == null)
            {
                this.BackColor = Branding.WindowBackgroundColor;
            }
            else
            {
                this.BackColor = Branding.WindowBackgroundColorImage;
            }

        }

        private void openLogfile(string name)
        {
            string logfilePath = Path.Combine(RenmeVia.Folders.GetLogFolder(), name + ".log");
            if (File.Exists(logfilePath))
            {
                Process.Start(logfilePath);
            }
            else
            {
                MessageBox.Show(Lang.Get("LogfileNotFound"), Lang.Get("MainScanDetailsHinweis"), MessageBoxButtons.OK);
            }
        }

        private void cbAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            bOpen.Enabled = (cbAuswahl.SelectedIndex != 0);
        }

        private void bOpen_Click(object sender, EventArgs e)
        {
           openLogfile(cbAuswahl.SelectedValue.ToString());
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.cbAuswahl = new ComboBox();
            this.bOpen = new MyModernButton(this.components);
            this.bCancel = new MyModernButton(this.components);
            this.SuspendLayout();
            // 
            // cbAuswahl
            // 
            this.cbAuswahl.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbAuswahl.ForeColor = Color.FromArgb(20, 20, 20);
            this.cbAuswahl.FormattingEnabled = true;
            this.cbAuswahl.Location = new Point(12, 12);
            this.cbAuswahl.Margin = new Padding(2, 3, 2, 3);
            this.cbAuswahl.Name = "cbAuswahl";
            this.cbAuswahl.Size = new Size(291, 23);
            this.cbAuswahl.TabIndex = 0;
            this.cbAuswahl.SelectedIndexChanged += new EventHandler(this.cbAuswahl_SelectedIndexChanged);
            // 
            // bOpen
            // 
            this.bOpen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.bOpen.BackColor = SystemColors.Control;
            this.bOpen.Cursor = Cursors.Hand;
            this.bOpen.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.bOpen.IsStateButton = false;
            this.bOpen.Location = new Point(12, 52);
            this.bOpen.Margin = new Padding(4, 0, 4, 0);
            this.bOpen.MyText = "";
            this.bOpen.MyVisible = true;
            this.bOpen.Name = "bOpen";
            this.bOpen.Size = new Size(93, 27);
            this.bOpen.StateNormalText = "On";
            this.bOpen.StatePressedText = "Off";
            this.bOpen.TabIndex = 2;
            this.bOpen.Text = "bOpen";
            this.bOpen.UseVisualStyleBackColor = false;
            this.bOpen.Click += new EventHandler(this.bOpen_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bCancel.BackColor = SystemColors.Control;
            this.bCancel.Cursor = Cursors.Hand;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.bCancel.IsStateButton = false;
            this.bCancel.Location = new Point(211, 52);
            this.bCancel.Margin = new Padding(4, 0, 4, 0);
            this.bCancel.MyText = "";
            this.bCancel.MyVisible = true;
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(93, 27);
            this.bCancel.StateNormalText = "On";
            this.bCancel.StatePressedText = "Off";
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "bCancel";
            this.bCancel.UseVisualStyleBackColor = false;
            this.bCancel.Click += new EventHandler(this.bCancel_Click);
            // 
            // ShowLog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(317, 88);
            this.Controls.Add(this.bOpen);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.cbAuswahl);
            this.DoubleBuffered = true;
            this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = Color.FromArgb(20, 20, 20);
            this.Margin = new Padding(2, 3, 2, 3);
            this.Name = "ShowLog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
