
namespace antivirus
{
    partial class MainScanDetails
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelScanningU = new System.Windows.Forms.Label();
            this.labelFilesScanned = new System.Windows.Forms.Label();
            this.labelTime = new System.Windows.Forms.Label();
            this.labelCurrentPath = new System.Windows.Forms.Label();
            this._timerGetScanInfo = new System.Windows.Forms.Timer(this.components);
            this.labelVirusFound = new System.Windows.Forms.Label();
            this.pictureBoxAlert = new System.Windows.Forms.PictureBox();
            this.buttonClose = new MyModernButton(this.components);
            this.buttonCancel = new MyModernButton(this.components);
            this.buttonPauseScans = new MyModernButton(this.components);
            this.cbShutdown = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(212)))), ((int)(((byte)(52)))));
            this.progressBar.Location = new System.Drawing.Point(30, 83);
            this.progressBar.MarqueeAnimationSpeed = 40;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(420, 13);
            this.progressBar.TabIndex = 16;
            // 
            // labelScanningU
            // 
            this.labelScanningU.AutoEllipsis = true;
            this.labelScanningU.BackColor = System.Drawing.Color.Transparent;
            this.labelScanningU.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelScanningU.Location = new System.Drawing.Point(30, 20);
            this.labelScanningU.Name = "labelScanningU";
            this.labelScanningU.Size = new System.Drawing.Size(424, 24);
            this.labelScanningU.TabIndex = 12;
            this.labelScanningU.Text = "labelScanningU";
            // 
            // labelFilesScanned
            // 
            this.labelFilesScanned.AutoEllipsis = true;
            this.labelFilesScanned.BackColor = System.Drawing.Color.Transparent;
            this.labelFilesScanned.Location = new System.Drawing.Point(30, 65);
            this.labelFilesScanned.Name = "labelFilesScanned";
            this.labelFilesScanned.Size = new System.Drawing.Size(320, 15);
            this.labelFilesScanned.TabIndex = 13;
            this.labelFilesScanned.Text = "labelFilesScanned";
            // 
            // labelTime
            // 
            this.labelTime.AutoEllipsis = true;
            this.labelTime.BackColor = System.Drawing.Color.Transparent;
            this.labelTime.Location = new System.Drawing.Point(30, 99);
            this.labelTime.Name = "labelTime";
            this.labelTime.Size = new System.Drawing.Size(320, 15);
            this.labelTime.TabIndex = 14;
            this.labelTime.Text = "labelTime";
            // 
            // labelCurrentPath
            // 
            this.labelCurrentPath.AutoEllipsis = true;
            this.labelCurrentPath.BackColor = System.Drawing.Color.Transparent;
            this.labelCurrentPath.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelCurrentPath.Location = new System.Drawing.Point(30, 123);
            this.labelCurrentPath.Name = "labelCurrentPath";
            this.labelCurrentPath.Size = new System.Drawing.Size(423, 25);
            this.labelCurrentPath.TabIndex = 15;
            this.labelCurrentPath.Text = "labelCurrenetPath";
            // 
            // _timerGetScanInfo
            // 
            this._timerGetScanInfo.Interval = 500;
            this._timerGetScanInfo.Tick += new System.EventHandler(this.timerGetScanInfo_Tick);
            // 
            // labelVirusFound
            // 
            this.labelVirusFound.AutoEllipsis = true;
            this.labelVirusFound.AutoSize = true;
            this.labelVirusFound.BackColor = System.Drawing.Color.Transparent;
            this.labelVirusFound.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelVirusFound.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelVirusFound.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelVirusFound.Location = new System.Drawing.Point(80, 185);
            this.labelVirusFound.Name = "labelVirusFound";
            this.labelVirusFound.Size = new System.Drawing.Size(98, 15);
            this.labelVirusFound.TabIndex = 18;
            this.labelVirusFound.TabStop = true;
            this.labelVirusFound.Text = "labelVirusFound";
            this.labelVirusFound.Click += new System.EventHandler(this.labelVirusFound_Click);
            // 
            // pictureBoxAlert
            // 
            this.pictureBoxAlert.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxAlert.Location = new System.Drawing.Point(33, 167);
            this.pictureBoxAlert.Name = "pictureBoxAlert";
            this.pictureBoxAlert.Size = new System.Drawing.Size(39, 39);
            this.pictureBoxAlert.TabIndex = 20;
            this.pictureBoxAlert.TabStop = false;
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.IsStateButton = false;
            this.buttonClose.Location = new System.Drawing.Point(316, 237);
            this.buttonClose.MyText = "bClose";
            this.buttonClose.MyVisible = true;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(134, 40);
            this.buttonClose.StateNormalText = "On";
            this.buttonClose.StatePressedText = "Off";
            this.buttonClose.TabIndex = 1;
            this.buttonClose.UseVisualStyleBackColor = false;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonCancel.IsStateButton = false;
            this.buttonCancel.Location = new System.Drawing.Point(33, 237);
            this.buttonCancel.MyText = "bCancel";
            this.buttonCancel.MyVisible = true;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(133, 40);
            this.buttonCancel.StateNormalText = "On";
            this.buttonCancel.StatePressedText = "Off";
            this.buttonCancel.TabIndex = 0;
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonPauseScans
            // 
            this.buttonPauseScans.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.buttonPauseScans.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPauseScans.IsStateButton = false;
            this.buttonPauseScans.Location = new System.Drawing.Point(172, 237);
            this.buttonPauseScans.MyText = "bPauseScans";
            this.buttonPauseScans.MyVisible = true;
            this.buttonPauseScans.Name = "buttonPauseScans";
            this.buttonPauseScans.Size = new System.Drawing.Size(138, 40);
            this.buttonPauseScans.StateNormalText = "On";
            this.buttonPauseScans.StatePressedText = "Off";
            this.buttonPauseScans.TabIndex = 21;
            this.buttonPauseScans.UseVisualStyleBackColor = false;
            this.buttonPauseScans.Click += new System.EventHandler(this.buttonPause_Click);
            // 
            // cbShutdown
            // 
            this.cbShutdown.AutoSize = true;
            this.cbShutdown.BackColor = System.Drawing.Color.Transparent;
            this.cbShutdown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbShutdown.Location = new System.Drawing.Point(33, 212);
            this.cbShutdown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbShutdown.Name = "cbShutdown";
            this.cbShutdown.Size = new System.Drawing.Size(85, 19);
            this.cbShutdown.TabIndex = 30;
            this.cbShutdown.Text = "checkBox1";
            this.cbShutdown.UseVisualStyleBackColor = false;
            this.cbShutdown.CheckedChanged += new System.EventHandler(this.cbShutdown_CheckedChanged);
            // 
            // MainScanDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(483, 293);
            this.Controls.Add(this.cbShutdown);
            this.Controls.Add(this.buttonPauseScans);
            this.Controls.Add(this.pictureBoxAlert);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelVirusFound);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelScanningU);
            this.Controls.Add(this.labelFilesScanned);
            this.Controls.Add(this.labelTime);
            this.Controls.Add(this.labelCurrentPath);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainScanDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainScanDetails_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelScanningU;
        private System.Windows.Forms.Label labelFilesScanned;
        private System.Windows.Forms.Label labelTime;
        private System.Windows.Forms.Label labelCurrentPath;
        private MyModernButton buttonCancel;
        private System.Windows.Forms.Timer _timerGetScanInfo;
        private System.Windows.Forms.Label labelVirusFound;
        private MyModernButton buttonClose;
        private System.Windows.Forms.PictureBox pictureBoxAlert;
        private MyModernButton buttonPauseScans;
        private System.Windows.Forms.CheckBox cbShutdown;
    }
}
