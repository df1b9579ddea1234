/*
 * A settings panel of check boxes that maps read and write access control per drive type to two
 * comma-separated config values, "global/readcontrol" and "global/writecontrol". readConfigFile
 * turns the stored tokens DRV_FIXED, DRV_CDROM and DRV_REMOVEABLE into checked boxes, and
 * writeConfigFile rebuilds both values from the boxes. Clicking any box only flags the settings
 * object as changed. The public settings field is dereferenced by reading, writing and every
 * click, so the owner must assign it before any of these run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
    public class CConfigGuard : UserControl
    {
        private IContainer components;
        private Label labelGuardU;
        private Label labelGuardInfo;
        private Label lHdd;
        private Label lCdRom;
        private Label lRemoveable;
        private Label labelGuardInfo1;
        private CheckBox cbReadHdd;
        private CheckBox cbReadCdRom;
        private CheckBox cbReadRemoveable;
        private CheckBox cbWriteHdd;
        private CheckBox cbWriteRemoveable;

        /// <summary>
        /// Settings object whose config is read and written here and which is told about changes;
        /// this class never assigns it.
        /// </summary>
        public CSettings settings;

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
            labelGuardU = new Label();
            labelGuardInfo = new Label();
            lHdd = new Label();
            lCdRom = new Label();
            lRemoveable = new Label();
            labelGuardInfo1 = new Label();
            cbReadHdd = new CheckBox();
            cbReadCdRom = new CheckBox();
            cbReadRemoveable = new CheckBox();
            cbWriteHdd = new CheckBox();
            cbWriteRemoveable = new CheckBox();
            SuspendLayout();
            // 
            // labelGuardU
            // 
            labelGuardU.AutoEllipsis = true;
            labelGuardU.AutoSize = true;
            labelGuardU.Font = new System.Drawing.Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            labelGuardU.Location = new System.Drawing.Point(20, 20);
            labelGuardU.Margin = new Padding(2, 0, 2, 0);
            labelGuardU.Name = "labelGuardU";
            labelGuardU.Size = new System.Drawing.Size(95, 16);
            labelGuardU.TabIndex = 6;
            labelGuardU.Text = "labelGuardU";
            // 
            // labelGuardInfo
            // 
            labelGuardInfo.AutoEllipsis = true;
            labelGuardInfo.Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            labelGuardInfo.Location = new System.Drawing.Point(20, 50);
            labelGuardInfo.Margin = new Padding(2, 0, 2, 0);
            labelGuardInfo.Name = "labelGuardInfo";
            labelGuardInfo.Size = new System.Drawing.Size(390, 64);
            labelGuardInfo.TabIndex = 5;
            labelGuardInfo.Text = "labelGuardInfo";
            // 
            // lHdd
            // 
            lHdd.AutoEllipsis = true;
            lHdd.AutoSize = true;
            lHdd.Location = new System.Drawing.Point(20, 160);
            lHdd.Margin = new Padding(4, 0, 4, 0);
            lHdd.Name = "lHdd";
            lHdd.Size = new System.Drawing.Size(33, 15);
            lHdd.TabIndex = 7;
            lHdd.Text = "lHdd";
            // 
            // lCdRom
            // 
            lCdRom.AutoEllipsis = true;
            lCdRom.AutoSize = true;
            lCdRom.Location = new System.Drawing.Point(20, 200);
            lCdRom.Margin = new Padding(4, 0, 4, 0);
            lCdRom.Name = "lCdRom";
            lCdRom.Size = new System.Drawing.Size(53, 15);
            lCdRom.TabIndex = 8;
            lCdRom.Text = "lCdRom";
            // 
            // lRemoveable
            // 
            lRemoveable.AutoEllipsis = true;
            lRemoveable.AutoSize = true;
            lRemoveable.Location = new System.Drawing.Point(20, 240);
            lRemoveable.Margin = new Padding(4, 0, 4, 0);
            lRemoveable.Name = "lRemoveable";
            lRemoveable.Size = new System.Drawing.Size(80, 15);
            lRemoveable.TabIndex = 9;
            lRemoveable.Text = "lRemoveable";
            // 
            // labelGuardInfo1
            // 
            labelGuardInfo1.AutoEllipsis = true;
            labelGuardInfo1.Location = new System.Drawing.Point(192, 114);
            labelGuardInfo1.Margin = new Padding(4, 0, 4, 0);
            labelGuardInfo1.Name = "labelGuardInfo1";
            labelGuardInfo1.Size = new System.Drawing.Size(170, 15);
            labelGuardInfo1.TabIndex = 10;
            labelGuardInfo1.Text = "labelGuardInfo1";
            labelGuardInfo1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbReadHdd
            // 
            cbReadHdd.AutoSize = true;
            cbReadHdd.Location = new System.Drawing.Point(220, 160);
            cbReadHdd.Margin = new Padding(4, 3, 4, 3);
            cbReadHdd.Name = "cbReadHdd";
            cbReadHdd.Size = new System.Drawing.Size(15, 14);
            cbReadHdd.TabIndex = 11;
            cbReadHdd.UseVisualStyleBackColor = true;
            cbReadHdd.Click += configChanged_Click;
            // 
            // cbReadCdRom
            // 
            cbReadCdRom.AutoSize = true;
            cbReadCdRom.Location = new System.Drawing.Point(220, 200);
            cbReadCdRom.Margin = new Padding(4, 3, 4, 3);
            cbReadCdRom.Name = "cbReadCdRom";
            cbReadCdRom.Size = new System.Drawing.Size(15, 14);
            cbReadCdRom.TabIndex = 12;
            cbReadCdRom.UseVisualStyleBackColor = true;
            cbReadCdRom.Click += configChanged_Click;
            // 
            // cbReadRemoveable
            // 
            cbReadRemoveable.AutoSize = true;
            cbReadRemoveable.Location = new System.Drawing.Point(220, 240);
            cbReadRemoveable.Margin = new Padding(4, 3, 4, 3);
            cbReadRemoveable.Name = "cbReadRemoveable";
            cbReadRemoveable.Size = new System.Drawing.Size(15, 14);
            cbReadRemoveable.TabIndex = 13;
            cbReadRemoveable.UseVisualStyleBackColor = true;
            cbReadRemoveable.Click += configChanged_Click;
            // 
            // cbWriteHdd
            // 
            cbWriteHdd.AutoSize = true;
            cbWriteHdd.Location = new System.Drawing.Point(320, 160);
            cbWriteHdd.Margin = new Padding(4, 3, 4, 3);
            cbWriteHdd.Name = "cbWriteHdd";
            cbWriteHdd.Size = new System.Drawing.Size(15, 14);
            cbWriteHdd.TabIndex = 14;
            cbWriteHdd.UseVisualStyleBackColor = true;
            cbWriteHdd.Click += configChanged_Click;
            // 
            // cbWriteRemoveable
            // 
            cbWriteRemoveable.AutoSize = true;
            cbWriteRemoveable.Location = new System.Drawing.Point(320, 240);
            cbWriteRemoveable.Margin = new Padding(4, 3, 4, 3);
            cbWriteRemoveable.Name = "cbWriteRemoveable";
            cbWriteRemoveable.Size = new System.Drawing.Size(15, 14);
            cbWriteRemoveable.TabIndex = 16;
            cbWriteRemoveable.UseVisualStyleBackColor = true;
            cbWriteRemoveable.Click += configChanged_Click;
            // 
            // CConfigGuard
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(cbWriteRemoveable);
            Controls.Add(cbWriteHdd);
            Controls.Add(cbReadRemoveable);
            Controls.Add(cbReadCdRom);
            Controls.Add(cbReadHdd);
            Controls.Add(labelGuardInfo1);
            Controls.Add(lRemoveable);
            Controls.Add(lCdRom);
            Controls.Add(lHdd);
            Controls.Add(labelGuardU);
            Controls.Add(labelGuardInfo);
            Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            Margin = new Padding(4, 3, 4, 3);
            Name = "CConfigGuard";
            Size = new System.Drawing.Size(458, 404);
            ResumeLayout(false);
            PerformLayout();
        }

        public CConfigGuard()
        {
            InitializeComponent();
            setText();
        }

        /// <summary>
        /// Replaces the designer placeholder texts with localized strings, so it must run after
        /// InitializeComponent has created the labels.
        /// </summary>
        private void setText()
        {
            labelGuardU.Text = CLanguage.Get(vuText.SettingsGuardUeberschrift);
            labelGuardInfo.Text = CLanguage.Get(vuText.SettingsGuardInfo);
            labelGuardInfo1.Text = CLanguage.Get(vuText.SettingsGuardLeseSchreibzugriff);
            lHdd.Text = CLanguage.Get(vuText.SettingsGuardFestplatten);
            lCdRom.Text = CLanguage.Get(vuText.SettingsGuardCDRom);
            lRemoveable.Text = CLanguage.Get(vuText.SettingsGuardEntfernbareMedien);
        }


        /// <summary>
        /// Only ever sets boxes to checked and never clears them, so a box whose token is absent
        /// keeps its current state. Tokens are trimmed, so "DRV_FIXED, DRV_CDROM" also matches, and
        /// unknown tokens are ignored.
        /// </summary>
        internal void readConfigFile()
        {
            char[] separator = ",".ToCharArray();
            string[] devices;

            //read controls
            devices = settings.config.ReadValue("global/readcontrol").Split(separator);
            // Splitting an empty value yields a single empty element, and this check skips the
            // loop in that case.
            if (devices[0] != "")
            {
                foreach (string device in devices)
                {
                    if (device.Trim() == "DRV_FIXED")
                    {
                        cbReadHdd.Checked = true;
                    }
                    else if (device.Trim() == "DRV_CDROM")
                    {
                        cbReadCdRom.Checked = true;
                    }
                    else if (device.Trim() == "DRV_REMOVEABLE")
                    {
                        cbReadRemoveable.Checked = true;
                    }
                }
            }

            //write controls
            devices = settings.config.ReadValue("global/writecontrol").Split(separator);
            // There is no CD-ROM write box, so a DRV_CDROM token in the write list has no effect
            // here.
            if (devices[0] != "")
            {
                foreach (string device in devices)
                {
                    if (device.Trim() == "DRV_FIXED")
                    {
                        cbWriteHdd.Checked = true;
                    }
                    else if (device.Trim() == "DRV_REMOVEABLE")
                    {
                        cbWriteRemoveable.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each checked box adds its token with a trailing comma, and TrimEnd drops the last one:
        /// hard disk and removable checked gives "DRV_FIXED,DRV_REMOVEABLE", and nothing checked
        /// stores an empty string.
        /// </summary>
        internal void writeConfigFile()
        {
            char[] separator = ",".ToCharArray();
            string buffer;

            //read controls
            buffer = "";
            if (cbReadHdd.Checked)
                buffer += "DRV_FIXED,";

            if (cbReadCdRom.Checked)
                buffer += "DRV_CDROM,";

            if (cbReadRemoveable.Checked)
                buffer += "DRV_REMOVEABLE,";

            settings.config.ChangeValue(buffer.TrimEnd(separator), "global/readcontrol");

            //write controls
            buffer = "";
            if (cbWriteHdd.Checked)
                buffer += "DRV_FIXED,";

            if (cbWriteRemoveable.Checked)
                buffer += "DRV_REMOVEABLE,";

            settings.config.ChangeValue(buffer.TrimEnd(separator), "global/writecontrol");
        }

        /// <summary>
        /// Marks the settings as changed instead of saving; writeConfigFile does the actual write.
        /// </summary>
        private void configChanged_Click(object sender, EventArgs e)
        {
            settings.setConfigChanged();
        }

    }
}
