namespace evlevel
{
    partial class CConfigLog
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
            this.cbLogAll = new System.Windows.Forms.CheckBox();
            this.cbLogfile = new System.Windows.Forms.CheckBox();
            this.cbLogType = new System.Windows.Forms.CheckBox();
            this.cbLogLivescan = new System.Windows.Forms.CheckBox();
            this.labelLogU = new System.Windows.Forms.Label();
            this.labelLogInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbLogAll
            // 
            this.cbLogAll.AutoSize = true;
            this.cbLogAll.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLogAll.Location = new System.Drawing.Point(60, 240);
            this.cbLogAll.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbLogAll.Name = "cbLogAll";
            this.cbLogAll.Size = new System.Drawing.Size(73, 19);
            this.cbLogAll.TabIndex = 12;
            this.cbLogAll.Text = "cbLogAll";
            this.cbLogAll.UseVisualStyleBackColor = true;
            this.cbLogAll.Click += new System.EventHandler(this.configChanged_Click);
            // 
            // cbLogfile
            // 
            this.cbLogfile.AutoSize = true;
            this.cbLogfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLogfile.Location = new System.Drawing.Point(40, 200);
            this.cbLogfile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbLogfile.Name = "cbLogfile";
            this.cbLogfile.Size = new System.Drawing.Size(76, 19);
            this.cbLogfile.TabIndex = 11;
            this.cbLogfile.Text = "cbLogfile";
            this.cbLogfile.UseVisualStyleBackColor = true;
            this.cbLogfile.Click += new System.EventHandler(this.setStyle_Click);
            // 
            // cbLogType
            // 
            this.cbLogType.AutoSize = true;
            this.cbLogType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLogType.Location = new System.Drawing.Point(60, 280);
            this.cbLogType.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbLogType.Name = "cbLogType";
            this.cbLogType.Size = new System.Drawing.Size(86, 19);
            this.cbLogType.TabIndex = 6;
            this.cbLogType.Text = "cbLogType";
            this.cbLogType.UseVisualStyleBackColor = true;
            this.cbLogType.Click += new System.EventHandler(this.configChanged_Click);
            // 
            // cbLogLivescan
            // 
            this.cbLogLivescan.AutoSize = true;
            this.cbLogLivescan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLogLivescan.Location = new System.Drawing.Point(40, 160);
            this.cbLogLivescan.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbLogLivescan.Name = "cbLogLivescan";
            this.cbLogLivescan.Size = new System.Drawing.Size(109, 19);
            this.cbLogLivescan.TabIndex = 5;
            this.cbLogLivescan.Text = "cbLogLivescan";
            this.cbLogLivescan.UseVisualStyleBackColor = true;
            this.cbLogLivescan.Click += new System.EventHandler(this.configChanged_Click);
            // 
            // labelLogU
            // 
            this.labelLogU.AutoEllipsis = true;
            this.labelLogU.AutoSize = true;
            this.labelLogU.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelLogU.Location = new System.Drawing.Point(20, 20);
            this.labelLogU.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLogU.Name = "labelLogU";
            this.labelLogU.Size = new System.Drawing.Size(78, 16);
            this.labelLogU.TabIndex = 4;
            this.labelLogU.Text = "labelLogU";
            // 
            // labelLogInfo
            // 
            this.labelLogInfo.AutoEllipsis = true;
            this.labelLogInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelLogInfo.Location = new System.Drawing.Point(20, 50);
            this.labelLogInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelLogInfo.Name = "labelLogInfo";
            this.labelLogInfo.Size = new System.Drawing.Size(400, 70);
            this.labelLogInfo.TabIndex = 3;
            this.labelLogInfo.Text = "labelLogInfo";
            // 
            // CConfigLog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.cbLogAll);
            this.Controls.Add(this.cbLogfile);
            this.Controls.Add(this.cbLogType);
            this.Controls.Add(this.labelLogInfo);
            this.Controls.Add(this.cbLogLivescan);
            this.Controls.Add(this.labelLogU);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "CConfigLog";
            this.Size = new System.Drawing.Size(458, 404);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbLogAll;
        private System.Windows.Forms.CheckBox cbLogfile;
        private System.Windows.Forms.CheckBox cbLogType;
        private System.Windows.Forms.CheckBox cbLogLivescan;
        private System.Windows.Forms.Label labelLogU;
        private System.Windows.Forms.Label labelLogInfo;
    }
}
