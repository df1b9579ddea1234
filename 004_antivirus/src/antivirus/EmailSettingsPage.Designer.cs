namespace antivirus
{
    sealed partial class EmailSettingsPage
    {
        System.ComponentModel.IContainer components = null;

        System.Windows.Forms.CheckBox _cbEmailUeberwachung;
        System.Windows.Forms.CheckBox _cbQuarantäne;
        System.Windows.Forms.CheckBox _cbScanstatus;
        System.Windows.Forms.Label _labelEmailU;
        System.Windows.Forms.Label _labelEmailInfo;
        System.Windows.Forms.ToolTip _toolTipCombo;
        System.Windows.Forms.LinkLabel _labelBuyEmail;
        System.Windows.Forms.GroupBox _gbDisclaimerIn;
        System.Windows.Forms.RadioButton radioButton3;
        System.Windows.Forms.RadioButton radioButton2;
        System.Windows.Forms.RadioButton radioButton1;
        System.Windows.Forms.GroupBox _gbDisclaimerOut;
        System.Windows.Forms.RadioButton radioButton6;
        System.Windows.Forms.RadioButton radioButton5;
        System.Windows.Forms.RadioButton radioButton4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._cbEmailUeberwachung = new System.Windows.Forms.CheckBox();
            this._cbQuarantäne = new System.Windows.Forms.CheckBox();
            this._cbScanstatus = new System.Windows.Forms.CheckBox();
            this._labelEmailU = new System.Windows.Forms.Label();
            this._labelEmailInfo = new System.Windows.Forms.Label();
            this._toolTipCombo = new System.Windows.Forms.ToolTip(this.components);
            this._labelBuyEmail = new System.Windows.Forms.LinkLabel();
            this._gbDisclaimerIn = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this._gbDisclaimerOut = new System.Windows.Forms.GroupBox();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this._gbDisclaimerIn.SuspendLayout();
            this._gbDisclaimerOut.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cbEmailUeberwachung
            // 
            this._cbEmailUeberwachung.AutoSize = true;
            this._cbEmailUeberwachung.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._cbEmailUeberwachung.Cursor = System.Windows.Forms.Cursors.Hand;
            this._cbEmailUeberwachung.Location = new System.Drawing.Point(23, 78);
            this._cbEmailUeberwachung.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this._cbEmailUeberwachung.Name = "_cbEmailUeberwachung";
            this._cbEmailUeberwachung.Size = new System.Drawing.Size(155, 19);
            this._cbEmailUeberwachung.TabIndex = 0;
            this._cbEmailUeberwachung.Text = "cbEmailUeberwachung";
            this._cbEmailUeberwachung.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this._cbEmailUeberwachung.UseVisualStyleBackColor = true;
            this._cbEmailUeberwachung.Click += new System.EventHandler(this.cbEmailUeberwachung_Click);
            // 
            // _cbQuarantäne
            // 
            this._cbQuarantäne.AutoSize = true;
            this._cbQuarantäne.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._cbQuarantäne.Cursor = System.Windows.Forms.Cursors.Hand;
            this._cbQuarantäne.Location = new System.Drawing.Point(48, 101);
            this._cbQuarantäne.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this._cbQuarantäne.Name = "_cbQuarantäne";
            this._cbQuarantäne.Size = new System.Drawing.Size(104, 19);
            this._cbQuarantäne.TabIndex = 1;
            this._cbQuarantäne.Text = "cbQuarantäne";
            this._cbQuarantäne.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this._cbQuarantäne.UseVisualStyleBackColor = true;
            this._cbQuarantäne.Click += new System.EventHandler(this.configChanged_Click);
            // 
            // _cbScanstatus
            // 
            this._cbScanstatus.AutoSize = true;
            this._cbScanstatus.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._cbScanstatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this._cbScanstatus.Location = new System.Drawing.Point(48, 127);
            this._cbScanstatus.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this._cbScanstatus.Name = "_cbScanstatus";
            this._cbScanstatus.Size = new System.Drawing.Size(101, 19);
            this._cbScanstatus.TabIndex = 4;
            this._cbScanstatus.Text = "cbScanstatus";
            this._cbScanstatus.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this._cbScanstatus.UseVisualStyleBackColor = true;
            this._cbScanstatus.Click += new System.EventHandler(this.configChanged_Click);
            // 
            // _labelEmailU
            // 
            this._labelEmailU.AutoEllipsis = true;
            this._labelEmailU.AutoSize = true;
            this._labelEmailU.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this._labelEmailU.Location = new System.Drawing.Point(20, 19);
            this._labelEmailU.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._labelEmailU.Name = "_labelEmailU";
            this._labelEmailU.Size = new System.Drawing.Size(89, 16);
            this._labelEmailU.TabIndex = 4;
            this._labelEmailU.Text = "labelEmailU";
            // 
            // _labelEmailInfo
            // 
            this._labelEmailInfo.AutoEllipsis = true;
            this._labelEmailInfo.AutoSize = true;
            this._labelEmailInfo.BackColor = System.Drawing.Color.Transparent;
            this._labelEmailInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this._labelEmailInfo.Location = new System.Drawing.Point(20, 45);
            this._labelEmailInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._labelEmailInfo.Name = "_labelEmailInfo";
            this._labelEmailInfo.Size = new System.Drawing.Size(86, 15);
            this._labelEmailInfo.TabIndex = 3;
            this._labelEmailInfo.Text = "labelEmailInfo";
            // 
            // _toolTipCombo
            // 
            this._toolTipCombo.BackColor = System.Drawing.Color.White;
            this._toolTipCombo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            // 
            // _labelBuyEmail
            // 
            this._labelBuyEmail.AutoEllipsis = true;
            this._labelBuyEmail.AutoSize = true;
            this._labelBuyEmail.BackColor = System.Drawing.Color.Transparent;
            this._labelBuyEmail.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this._labelBuyEmail.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this._labelBuyEmail.Location = new System.Drawing.Point(20, 60);
            this._labelBuyEmail.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this._labelBuyEmail.Name = "_labelBuyEmail";
            this._labelBuyEmail.Size = new System.Drawing.Size(86, 15);
            this._labelBuyEmail.TabIndex = 14;
            this._labelBuyEmail.TabStop = true;
            this._labelBuyEmail.Text = "labelEmailInfo";
            this._labelBuyEmail.VisitedLinkColor = System.Drawing.Color.Blue;
            this._labelBuyEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._labelBuyEmail_LinkClicked);
            // 
            // _gbDisclaimerIn
            // 
            this._gbDisclaimerIn.Controls.Add(this.radioButton3);
            this._gbDisclaimerIn.Controls.Add(this.radioButton2);
            this._gbDisclaimerIn.Controls.Add(this.radioButton1);
            this._gbDisclaimerIn.Location = new System.Drawing.Point(16, 156);
            this._gbDisclaimerIn.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this._gbDisclaimerIn.Name = "_labelDisclaimerIn";
            this._gbDisclaimerIn.Size = new System.Drawing.Size(458, 94);
            this._gbDisclaimerIn.TabIndex = 15;
            this._gbDisclaimerIn.TabStop = false;
            this._gbDisclaimerIn.Text = "_labelDisclaimerIn";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(7, 69);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(95, 19);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Tag = "ScanReport.bottom";
            this.radioButton3.Text = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.disclaimerIn_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(7, 46);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(95, 19);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Tag = "ScanReport.top";
            this.radioButton2.Text = "radioButton2";
            this.radioButton2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.disclaimerIn_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(7, 21);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 19);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Tag = "ScanReport.none";
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.disclaimerIn_CheckedChanged);
            // 
            // _gbDisclaimerOut
            // 
            this._gbDisclaimerOut.Controls.Add(this.radioButton6);
            this._gbDisclaimerOut.Controls.Add(this.radioButton5);
            this._gbDisclaimerOut.Controls.Add(this.radioButton4);
            this._gbDisclaimerOut.Location = new System.Drawing.Point(16, 265);
            this._gbDisclaimerOut.Name = "_labelDisclaimerOut";
            this._gbDisclaimerOut.Size = new System.Drawing.Size(458, 97);
            this._gbDisclaimerOut.TabIndex = 16;
            this._gbDisclaimerOut.TabStop = false;
            this._gbDisclaimerOut.Text = "_labelDisclaimerOut";
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(7, 70);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(95, 19);
            this.radioButton6.TabIndex = 2;
            this.radioButton6.TabStop = true;
            this.radioButton6.Text = "radioButton6";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.disclaimerOut_CheckedChanged);
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(7, 45);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(95, 19);
            this.radioButton5.TabIndex = 1;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "radioButton5";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.disclaimerOut_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(7, 20);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(95, 19);
            this.radioButton4.TabIndex = 0;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.disclaimerOut_CheckedChanged);
            // 
            // EmailSettingsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this._gbDisclaimerOut);
            this.Controls.Add(this._gbDisclaimerIn);
            this.Controls.Add(this._labelBuyEmail);
            this.Controls.Add(this._labelEmailU);
            this.Controls.Add(this._cbEmailUeberwachung);
            this.Controls.Add(this._labelEmailInfo);
            this.Controls.Add(this._cbQuarantäne);
            this.Controls.Add(this._cbScanstatus);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "EmailSettingsPage";
            this.Size = new System.Drawing.Size(500, 374);
            this._gbDisclaimerIn.ResumeLayout(false);
            this._gbDisclaimerIn.PerformLayout();
            this._gbDisclaimerOut.ResumeLayout(false);
            this._gbDisclaimerOut.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
