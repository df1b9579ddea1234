namespace evlevel
{
    partial class CConfigEmail
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.labelDisclaimerOut = new System.Windows.Forms.Label();
            this.labelDisclaimerIn = new System.Windows.Forms.Label();
            this.cbEmailUeberwachung = new System.Windows.Forms.CheckBox();
            this.cbQuarantäne = new System.Windows.Forms.CheckBox();
            this.cbScanberichtEmailAusgehend = new System.Windows.Forms.ComboBox();
            this.cbScanberichtEmailEingehend = new System.Windows.Forms.ComboBox();
            this.cbScanstatus = new System.Windows.Forms.CheckBox();
            this.labelEmailU = new System.Windows.Forms.Label();
            this.labelEmailInfo = new System.Windows.Forms.Label();
            this.toolTipCombo = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // labelDisclaimerOut
            // 
            this.labelDisclaimerOut.AutoEllipsis = true;
            this.labelDisclaimerOut.AutoSize = true;
            this.labelDisclaimerOut.Location = new System.Drawing.Point(20, 266);
            this.labelDisclaimerOut.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDisclaimerOut.Name = "labelDisclaimerOut";
            this.labelDisclaimerOut.Size = new System.Drawing.Size(113, 15);
            this.labelDisclaimerOut.TabIndex = 13;
            this.labelDisclaimerOut.Text = "labelDisclaimerOut";
            // 
            // labelDisclaimerIn
            // 
            this.labelDisclaimerIn.AutoEllipsis = true;
            this.labelDisclaimerIn.AutoSize = true;
            this.labelDisclaimerIn.Location = new System.Drawing.Point(20, 191);
            this.labelDisclaimerIn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelDisclaimerIn.Name = "labelDisclaimerIn";
            this.labelDisclaimerIn.Size = new System.Drawing.Size(104, 15);
            this.labelDisclaimerIn.TabIndex = 12;
            this.labelDisclaimerIn.Text = "labelDisclaimerIn";
            // 
            // cbEmailUeberwachung
            // 
            this.cbEmailUeberwachung.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbEmailUeberwachung.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbEmailUeberwachung.Location = new System.Drawing.Point(23, 123);
            this.cbEmailUeberwachung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbEmailUeberwachung.Name = "cbEmailUeberwachung";
            this.cbEmailUeberwachung.Size = new System.Drawing.Size(209, 61);
            this.cbEmailUeberwachung.TabIndex = 11;
            this.cbEmailUeberwachung.Text = "cbEmailUeberwachung";
            this.cbEmailUeberwachung.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbEmailUeberwachung.UseVisualStyleBackColor = true;
            this.cbEmailUeberwachung.Click += new System.EventHandler(this.cbEmailUeberwachung_Click);
            // 
            // cbQuarantäne
            // 
            this.cbQuarantäne.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbQuarantäne.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbQuarantäne.Location = new System.Drawing.Point(255, 123);
            this.cbQuarantäne.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbQuarantäne.Name = "cbQuarantäne";
            this.cbQuarantäne.Size = new System.Drawing.Size(181, 61);
            this.cbQuarantäne.TabIndex = 10;
            this.cbQuarantäne.Text = "cbQuarantäne";
            this.cbQuarantäne.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbQuarantäne.UseVisualStyleBackColor = true;
            this.cbQuarantäne.Click += new System.EventHandler(this.configChanged_Click);
            // 
            // cbScanberichtEmailAusgehend
            // 
            this.cbScanberichtEmailAusgehend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScanberichtEmailAusgehend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.cbScanberichtEmailAusgehend.FormattingEnabled = true;
            this.cbScanberichtEmailAusgehend.Location = new System.Drawing.Point(20, 291);
            this.cbScanberichtEmailAusgehend.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbScanberichtEmailAusgehend.Name = "cbScanberichtEmailAusgehend";
            this.cbScanberichtEmailAusgehend.Size = new System.Drawing.Size(209, 23);
            this.cbScanberichtEmailAusgehend.TabIndex = 7;
            this.cbScanberichtEmailAusgehend.SelectionChangeCommitted += new System.EventHandler(this.configChanged_Click);
            this.cbScanberichtEmailAusgehend.DropDown += new System.EventHandler(renmevia.CStaticFunctions.AdjustWidthComboBox_DropDown);
            // 
            // cbScanberichtEmailEingehend
            // 
            this.cbScanberichtEmailEingehend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScanberichtEmailEingehend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.cbScanberichtEmailEingehend.FormattingEnabled = true;
            this.cbScanberichtEmailEingehend.Location = new System.Drawing.Point(20, 217);
            this.cbScanberichtEmailEingehend.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbScanberichtEmailEingehend.Name = "cbScanberichtEmailEingehend";
            this.cbScanberichtEmailEingehend.Size = new System.Drawing.Size(209, 23);
            this.cbScanberichtEmailEingehend.TabIndex = 6;
            this.cbScanberichtEmailEingehend.SelectionChangeCommitted += new System.EventHandler(this.configChanged_Click);
            this.cbScanberichtEmailEingehend.DropDown += new System.EventHandler(renmevia.CStaticFunctions.AdjustWidthComboBox_DropDown);
            // 
            // cbScanstatus
            // 
            this.cbScanstatus.AutoEllipsis = true;
            this.cbScanstatus.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbScanstatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbScanstatus.Location = new System.Drawing.Point(255, 219);
            this.cbScanstatus.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbScanstatus.Name = "cbScanstatus";
            this.cbScanstatus.Size = new System.Drawing.Size(181, 62);
            this.cbScanstatus.TabIndex = 5;
            this.cbScanstatus.Text = "cbScanstatus";
            this.cbScanstatus.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cbScanstatus.UseVisualStyleBackColor = true;
            this.cbScanstatus.Click += new System.EventHandler(this.configChanged_Click);
            // 
            // labelEmailU
            // 
            this.labelEmailU.AutoEllipsis = true;
            this.labelEmailU.AutoSize = true;
            this.labelEmailU.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelEmailU.Location = new System.Drawing.Point(20, 20);
            this.labelEmailU.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEmailU.Name = "labelEmailU";
            this.labelEmailU.Size = new System.Drawing.Size(89, 16);
            this.labelEmailU.TabIndex = 4;
            this.labelEmailU.Text = "labelEmailU";
            // 
            // labelEmailInfo
            // 
            this.labelEmailInfo.AutoEllipsis = true;
            this.labelEmailInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelEmailInfo.Location = new System.Drawing.Point(20, 50);
            this.labelEmailInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelEmailInfo.Name = "labelEmailInfo";
            this.labelEmailInfo.Size = new System.Drawing.Size(416, 70);
            this.labelEmailInfo.TabIndex = 3;
            this.labelEmailInfo.Text = "labelEmailInfo";
            // 
            // toolTipCombo
            // 
            this.toolTipCombo.BackColor = System.Drawing.Color.White;
            this.toolTipCombo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            // 
            // CConfigEmail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.labelDisclaimerOut);
            this.Controls.Add(this.labelDisclaimerIn);
            this.Controls.Add(this.labelEmailU);
            this.Controls.Add(this.cbEmailUeberwachung);
            this.Controls.Add(this.labelEmailInfo);
            this.Controls.Add(this.cbQuarantäne);
            this.Controls.Add(this.cbScanstatus);
            this.Controls.Add(this.cbScanberichtEmailAusgehend);
            this.Controls.Add(this.cbScanberichtEmailEingehend);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "CConfigEmail";
            this.Size = new System.Drawing.Size(458, 404);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelDisclaimerOut;
        private System.Windows.Forms.Label labelDisclaimerIn;
        private System.Windows.Forms.CheckBox cbEmailUeberwachung;
        private System.Windows.Forms.CheckBox cbQuarantäne;
        private System.Windows.Forms.ComboBox cbScanberichtEmailAusgehend;
        private System.Windows.Forms.ComboBox cbScanberichtEmailEingehend;
        private System.Windows.Forms.CheckBox cbScanstatus;
        private System.Windows.Forms.Label labelEmailU;
        private System.Windows.Forms.Label labelEmailInfo;
        private System.Windows.Forms.ToolTip toolTipCombo;
    }
}
