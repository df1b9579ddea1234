namespace antivirus
{
    partial class LicenseMissingDialogCloud
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bCancel = new antivirus.MyModernButton(this.components);
            this.llInfoBottom = new System.Windows.Forms.LinkLabel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.bRefresh = new antivirus.MyModernButton(this.components);
            this.lLastRefresh = new System.Windows.Forms.Label();
            this.tbTid = new System.Windows.Forms.TextBox();
            this.llInfoTop = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.AutoSize = true;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.IsStateButton = false;
            this.bCancel.Location = new System.Drawing.Point(307, 356);
            this.bCancel.MyText = "";
            this.bCancel.MyVisible = true;
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(135, 36);
            this.bCancel.StateNormalText = "On";
            this.bCancel.StatePressedText = "Off";
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "CANCEL";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // llInfoBottom
            // 
            this.llInfoBottom.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llInfoBottom.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.llInfoBottom.Location = new System.Drawing.Point(9, 157);
            this.llInfoBottom.Name = "llInfoText";
            this.llInfoBottom.Size = new System.Drawing.Size(430, 124);
            this.llInfoBottom.TabIndex = 3;
            this.llInfoBottom.Text = "INFO HÄNDLER";
            this.llInfoBottom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llInfoBottom.UseMnemonic = false;
            this.llInfoBottom.TextChanged += new System.EventHandler(this.llInfoText_TextChanged);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbLogo.Location = new System.Drawing.Point(12, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(430, 85);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLogo.TabIndex = 6;
            this.pbLogo.TabStop = false;
            // 
            // bRefresh
            // 
            this.bRefresh.AutoSize = true;
            this.bRefresh.IsStateButton = false;
            this.bRefresh.Location = new System.Drawing.Point(12, 356);
            this.bRefresh.MyText = "";
            this.bRefresh.MyVisible = true;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(148, 36);
            this.bRefresh.StateNormalText = "On";
            this.bRefresh.StatePressedText = "Off";
            this.bRefresh.TabIndex = 7;
            this.bRefresh.Text = "Refresh";
            this.bRefresh.UseVisualStyleBackColor = true;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // lLastRefresh
            // 
            this.lLastRefresh.AutoSize = true;
            this.lLastRefresh.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lLastRefresh.Location = new System.Drawing.Point(9, 340);
            this.lLastRefresh.Name = "lLastRefresh";
            this.lLastRefresh.Size = new System.Drawing.Size(77, 14);
            this.lLastRefresh.TabIndex = 8;
            this.lLastRefresh.Text = "lblLastRefresh";
            this.lLastRefresh.Visible = false;
            // 
            // tbTid
            // 
            this.tbTid.BackColor = System.Drawing.SystemColors.Window;
            this.tbTid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTid.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbTid.Location = new System.Drawing.Point(12, 317);
            this.tbTid.Name = "tbTid";
            this.tbTid.ReadOnly = true;
            this.tbTid.Size = new System.Drawing.Size(430, 17);
            this.tbTid.TabIndex = 10;
            this.tbTid.Text = "TID: 820DF214-D2B2-4841-AE25-5C17AAEF426D";
            this.tbTid.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTid.Click += new System.EventHandler(this.tbTid_Click);
            // 
            // llInfoTop
            // 
            this.llInfoTop.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llInfoTop.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.llInfoTop.Location = new System.Drawing.Point(12, 100);
            this.llInfoTop.Name = "linkLabel1";
            this.llInfoTop.Size = new System.Drawing.Size(430, 57);
            this.llInfoTop.TabIndex = 11;
            this.llInfoTop.Text = "linklabel1";
            this.llInfoTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llInfoTop.UseMnemonic = false;
            // 
            // LicenseMissingDialogCloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(454, 404);
            this.Controls.Add(this.llInfoTop);
            this.Controls.Add(this.tbTid);
            this.Controls.Add(this.lLastRefresh);
            this.Controls.Add(this.bRefresh);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.llInfoBottom);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(346, 189);
            this.Name = "LicenseMissingDialogCloud";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LICENSE";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LicenseMissingDialogCloud_FormClosed);
            this.Load += new System.EventHandler(this.LicenseMissingDialogCloud_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LicenseMissingDialogCloud_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private MyModernButton bCancel;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.LinkLabel llInfoBottom;
        private MyModernButton bRefresh;
        private System.Windows.Forms.Label lLastRefresh;
        private System.Windows.Forms.TextBox tbTid;
        private System.Windows.Forms.LinkLabel llInfoTop;
    }
}
