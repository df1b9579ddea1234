/*
 * A status panel whose checkboxes and labels mirror the protection state held in
 * CProgram.pipeClient and the config read through CConfigFile. Clicking a checkbox does not toggle
 * it; the click handler writes the opposite of the shown state to the config file, and the box
 * only changes when setControlStyle runs again and reads the state back. setControlStyle is the
 * only path to setText, so captions and the guard description stay as designer placeholders until
 * it has been called at least once after construction.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using renmevia;
 
namespace evlevel
{
	public class CMainStatus : System.Windows.Forms.UserControl
	{
		//UserControll dispose
		private System.ComponentModel.IContainer components;

		//guardStatus
		private System.Windows.Forms.CheckBox cbGuard;
		private System.Windows.Forms.Label lStatusU;
		private System.Windows.Forms.Label lStatusUInfo;
		private System.Windows.Forms.Label lGuardInfo;
		private System.Windows.Forms.Label lEmailInfo;
		private System.Windows.Forms.CheckBox cbEmail;
		private System.Windows.Forms.CheckBox cbInternetDownload;
		private System.Windows.Forms.CheckBox cbSpyware;
		private System.Windows.Forms.CheckBox cbDialer;
		private System.Windows.Forms.LinkLabel llGuardSettings;
		private System.Windows.Forms.LinkLabel llEmailSettings;
		private System.Windows.Forms.CheckBox cbAutoUp;
		private System.Windows.Forms.LinkLabel llUppdateSettings;
		private System.Windows.Forms.PictureBox pbGuardAlert;
		private System.Windows.Forms.Label lGuardAlert;
		private System.Windows.Forms.Label lRaltano;
		/// <summary>
		/// Replaced with a fresh CConfigFile on each setText call; outside code can read it, but it
		/// holds only what the last refresh loaded.
		/// </summary>
		public renmevia.CConfigFile config;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		# region
		/// <summary>
		/// Every checkbox is set to AutoCheck = false so a click leaves Checked unchanged, and the
		/// click handlers can read it as the state before the click. Texts are placeholders until
		/// setText overwrites them; lGuardInfo and llGuardSettings start hidden.
		/// </summary>
		private void InitializeComponent() {
			 this.cbGuard = new System.Windows.Forms.CheckBox();
			 this.lStatusU = new System.Windows.Forms.Label();
			 this.lStatusUInfo = new System.Windows.Forms.Label();
			 this.lGuardInfo = new System.Windows.Forms.Label();
			 this.lEmailInfo = new System.Windows.Forms.Label();
			 this.cbEmail = new System.Windows.Forms.CheckBox();
			 this.cbInternetDownload = new System.Windows.Forms.CheckBox();
			 this.cbSpyware = new System.Windows.Forms.CheckBox();
			 this.cbDialer = new System.Windows.Forms.CheckBox();
			 this.llGuardSettings = new System.Windows.Forms.LinkLabel();
			 this.llEmailSettings = new System.Windows.Forms.LinkLabel();
			 this.cbAutoUp = new System.Windows.Forms.CheckBox();
			 this.llUppdateSettings = new System.Windows.Forms.LinkLabel();
			 this.pbGuardAlert = new System.Windows.Forms.PictureBox();
			 this.lGuardAlert = new System.Windows.Forms.Label();
			 this.lRaltano = new System.Windows.Forms.Label();
			 ((System.ComponentModel.ISupportInitialize)(this.pbGuardAlert)).BeginInit();
			 this.SuspendLayout();
			 // 
			 // cbGuard
			 // 
			 this.cbGuard.AutoCheck = false;
			 this.cbGuard.AutoSize = true;
			 this.cbGuard.BackColor = System.Drawing.Color.Transparent;
			 this.cbGuard.Cursor = System.Windows.Forms.Cursors.Hand;
			 this.cbGuard.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.cbGuard.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.cbGuard.Location = new System.Drawing.Point(20, 70);
			 this.cbGuard.Name = "cbGuard";
			 this.cbGuard.Size = new System.Drawing.Size(76, 20);
			 this.cbGuard.TabIndex = 0;
			 this.cbGuard.Text = "cbGuard";
			 this.cbGuard.UseVisualStyleBackColor = false;
			 this.cbGuard.Click += new System.EventHandler(this.cbLiveScan_Click);
			 this.cbGuard.CheckedChanged += new System.EventHandler(this.cbGuard_CheckedChanged);
			 // 
			 // lStatusU
			 // 
			 this.lStatusU.AutoSize = true;
			 this.lStatusU.BackColor = System.Drawing.Color.Transparent;
			 this.lStatusU.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.lStatusU.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.lStatusU.Location = new System.Drawing.Point(20, 5);
			 this.lStatusU.Name = "lStatusU";
			 this.lStatusU.Size = new System.Drawing.Size(60, 16);
			 this.lStatusU.TabIndex = 2;
			 this.lStatusU.Text = "lStatusU";
			 // 
			 // lStatusUInfo
			 // 
			 this.lStatusUInfo.AutoSize = true;
			 this.lStatusUInfo.BackColor = System.Drawing.Color.Transparent;
			 this.lStatusUInfo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.lStatusUInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.lStatusUInfo.Location = new System.Drawing.Point(20, 25);
			 this.lStatusUInfo.Name = "lStatusUInfo";
			 this.lStatusUInfo.Size = new System.Drawing.Size(78, 16);
			 this.lStatusUInfo.TabIndex = 3;
			 this.lStatusUInfo.Text = "lStatusUInfo";
			 // 
			 // lGuardInfo
			 // 
			 this.lGuardInfo.AutoEllipsis = true;
			 this.lGuardInfo.BackColor = System.Drawing.Color.Transparent;
			 this.lGuardInfo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.lGuardInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.lGuardInfo.Location = new System.Drawing.Point(93, 71);
			 this.lGuardInfo.Name = "lGuardInfo";
			 this.lGuardInfo.Size = new System.Drawing.Size(459, 19);
			 this.lGuardInfo.TabIndex = 4;
			 this.lGuardInfo.Text = "lGuardInfo";
			 this.lGuardInfo.Visible = false;
			 // 
			 // lEmailInfo
			 // 
			 this.lEmailInfo.AutoSize = true;
			 this.lEmailInfo.BackColor = System.Drawing.Color.Transparent;
			 this.lEmailInfo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.lEmailInfo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.lEmailInfo.Location = new System.Drawing.Point(36, 210);
			 this.lEmailInfo.Name = "lEmailInfo";
			 this.lEmailInfo.Size = new System.Drawing.Size(64, 16);
			 this.lEmailInfo.TabIndex = 5;
			 this.lEmailInfo.Text = "lEmailInfo";
			 // 
			 // cbEmail
			 // 
			 this.cbEmail.AutoCheck = false;
			 this.cbEmail.AutoSize = true;
			 this.cbEmail.BackColor = System.Drawing.Color.Transparent;
			 this.cbEmail.Cursor = System.Windows.Forms.Cursors.Hand;
			 this.cbEmail.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.cbEmail.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.cbEmail.Location = new System.Drawing.Point(20, 190);
			 this.cbEmail.Name = "cbEmail";
			 this.cbEmail.Size = new System.Drawing.Size(74, 20);
			 this.cbEmail.TabIndex = 6;
			 this.cbEmail.Text = "cbEmail";
			 this.cbEmail.UseVisualStyleBackColor = false;
			 this.cbEmail.Click += new System.EventHandler(this.cbEmail_Click);
			 // 
			 // cbInternetDownload
			 // 
			 this.cbInternetDownload.AutoCheck = false;
			 this.cbInternetDownload.AutoSize = true;
			 this.cbInternetDownload.BackColor = System.Drawing.Color.Transparent;
			 this.cbInternetDownload.Cursor = System.Windows.Forms.Cursors.Hand;
			 this.cbInternetDownload.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.cbInternetDownload.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.cbInternetDownload.Location = new System.Drawing.Point(40, 100);
			 this.cbInternetDownload.Name = "cbInternetDownload";
			 this.cbInternetDownload.Size = new System.Drawing.Size(140, 20);
			 this.cbInternetDownload.TabIndex = 7;
			 this.cbInternetDownload.Text = "cbInternetDownload";
			 this.cbInternetDownload.UseVisualStyleBackColor = false;
			 this.cbInternetDownload.Click += new System.EventHandler(this.cbInternet_Click);
			 // 
			 // cbSpyware
			 // 
			 this.cbSpyware.AutoCheck = false;
			 this.cbSpyware.AutoSize = true;
			 this.cbSpyware.BackColor = System.Drawing.Color.Transparent;
			 this.cbSpyware.Cursor = System.Windows.Forms.Cursors.Hand;
			 this.cbSpyware.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.cbSpyware.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.cbSpyware.Location = new System.Drawing.Point(40, 130);
			 this.cbSpyware.Name = "cbSpyware";
			 this.cbSpyware.Size = new System.Drawing.Size(91, 20);
			 this.cbSpyware.TabIndex = 8;
			 this.cbSpyware.Text = "cbSpyware";
			 this.cbSpyware.UseVisualStyleBackColor = false;
			 this.cbSpyware.Click += new System.EventHandler(this.cbSpyware_Click);
			 // 
			 // cbDialer
			 // 
			 this.cbDialer.AutoCheck = false;
			 this.cbDialer.AutoSize = true;
			 this.cbDialer.BackColor = System.Drawing.Color.Transparent;
			 this.cbDialer.Cursor = System.Windows.Forms.Cursors.Hand;
			 this.cbDialer.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.cbDialer.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.cbDialer.Location = new System.Drawing.Point(40, 160);
			 this.cbDialer.Name = "cbDialer";
			 this.cbDialer.Size = new System.Drawing.Size(74, 20);
			 this.cbDialer.TabIndex = 9;
			 this.cbDialer.Text = "cbDialer";
			 this.cbDialer.UseVisualStyleBackColor = false;
			 this.cbDialer.Click += new System.EventHandler(this.cbDialer_Click);
			 // 
			 // llGuardSettings
			 // 
			 this.llGuardSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			 this.llGuardSettings.BackColor = System.Drawing.Color.Transparent;
			 this.llGuardSettings.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.llGuardSettings.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.llGuardSettings.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(50)), ((System.Byte)(100)), ((System.Byte)(200)));
			 this.llGuardSettings.Location = new System.Drawing.Point(391, 71);
			 this.llGuardSettings.Name = "llGuardSettings";
			 this.llGuardSettings.Size = new System.Drawing.Size(300, 16);
			 this.llGuardSettings.TabIndex = 10;
			 this.llGuardSettings.TabStop = true;
			 this.llGuardSettings.Text = "llGuardSettings";
			 this.llGuardSettings.TextAlign = System.Drawing.ContentAlignment.TopRight;
			 this.llGuardSettings.Visible = false;
			 this.llGuardSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llGuardSettings_LinkClicked);
			 // 
			 // llEmailSettings
			 // 
			 this.llEmailSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			 this.llEmailSettings.BackColor = System.Drawing.Color.Transparent;
			 this.llEmailSettings.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.llEmailSettings.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.llEmailSettings.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(50)), ((System.Byte)(100)), ((System.Byte)(200)));
			 this.llEmailSettings.Location = new System.Drawing.Point(391, 191);
			 this.llEmailSettings.Name = "llEmailSettings";
			 this.llEmailSettings.Size = new System.Drawing.Size(300, 16);
			 this.llEmailSettings.TabIndex = 11;
			 this.llEmailSettings.TabStop = true;
			 this.llEmailSettings.Text = "llEmailSettings";
			 this.llEmailSettings.TextAlign = System.Drawing.ContentAlignment.TopRight;
			 this.llEmailSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llEmailSettings_LinkClicked);
			 // 
			 // cbAutoUp
			 // 
			 this.cbAutoUp.AutoCheck = false;
			 this.cbAutoUp.AutoSize = true;
			 this.cbAutoUp.BackColor = System.Drawing.Color.Transparent;
			 this.cbAutoUp.Cursor = System.Windows.Forms.Cursors.Hand;
			 this.cbAutoUp.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.cbAutoUp.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.cbAutoUp.Location = new System.Drawing.Point(20, 240);
			 this.cbAutoUp.Name = "cbAutoUp";
			 this.cbAutoUp.Size = new System.Drawing.Size(84, 20);
			 this.cbAutoUp.TabIndex = 12;
			 this.cbAutoUp.Text = "cbAutoUp";
			 this.cbAutoUp.UseVisualStyleBackColor = false;
			 this.cbAutoUp.Click += new System.EventHandler(this.cbAutoUp_Click);
			 // 
			 // llUppdateSettings
			 // 
			 this.llUppdateSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			 this.llUppdateSettings.AutoEllipsis = true;
			 this.llUppdateSettings.BackColor = System.Drawing.Color.Transparent;
			 this.llUppdateSettings.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.llUppdateSettings.LinkColor = System.Drawing.Color.FromArgb(((System.Byte)(50)), ((System.Byte)(100)), ((System.Byte)(200)));
			 this.llUppdateSettings.Location = new System.Drawing.Point(391, 241);
			 this.llUppdateSettings.Name = "llUppdateSettings";
			 this.llUppdateSettings.Size = new System.Drawing.Size(300, 16);
			 this.llUppdateSettings.TabIndex = 13;
			 this.llUppdateSettings.TabStop = true;
			 this.llUppdateSettings.Text = "llUppdateSettings";
			 this.llUppdateSettings.TextAlign = System.Drawing.ContentAlignment.TopRight;
			 this.llUppdateSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUppdateSettings_LinkClicked);
			 // 
			 // pbGuardAlert
			 // 
			 this.pbGuardAlert.BackColor = System.Drawing.Color.Transparent;
			 this.pbGuardAlert.Location = new System.Drawing.Point(20, 295);
			 this.pbGuardAlert.Name = "pbGuardAlert";
			 this.pbGuardAlert.Size = new System.Drawing.Size(39, 39);
			 this.pbGuardAlert.TabIndex = 14;
			 this.pbGuardAlert.TabStop = false;
			 // 
			 // lGuardAlert
			 // 
			 this.lGuardAlert.AutoSize = true;
			 this.lGuardAlert.BackColor = System.Drawing.Color.Transparent;
			 this.lGuardAlert.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.lGuardAlert.Location = new System.Drawing.Point(65, 305);
			 this.lGuardAlert.Name = "lGuardAlert";
			 this.lGuardAlert.Size = new System.Drawing.Size(81, 16);
			 this.lGuardAlert.TabIndex = 15;
			 this.lGuardAlert.Text = "lGuardAlert";
			 // 
			 // lRaltano
			 // 
			 this.lRaltano.BackColor = System.Drawing.Color.Transparent;
			 this.lRaltano.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.lRaltano.ForeColor = System.Drawing.Color.Gray;
			 this.lRaltano.Location = new System.Drawing.Point(300, 330);
			 this.lRaltano.Name = "lRaltano";
			 this.lRaltano.Size = new System.Drawing.Size(126, 16);
			 this.lRaltano.TabIndex = 27;
			 this.lRaltano.Text = "powered by RALTANO";
			 this.lRaltano.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			 this.lRaltano.Visible = false;
			 // 
			 // CMainStatus
			 // 
			 this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			 this.Controls.Add(this.lRaltano);
			 this.Controls.Add(this.lGuardAlert);
			 this.Controls.Add(this.pbGuardAlert);
			 this.Controls.Add(this.llUppdateSettings);
			 this.Controls.Add(this.cbAutoUp);
			 this.Controls.Add(this.llEmailSettings);
			 this.Controls.Add(this.llGuardSettings);
			 this.Controls.Add(this.cbDialer);
			 this.Controls.Add(this.cbSpyware);
			 this.Controls.Add(this.cbInternetDownload);
			 this.Controls.Add(this.cbEmail);
			 this.Controls.Add(this.lEmailInfo);
			 this.Controls.Add(this.lGuardInfo);
			 this.Controls.Add(this.lStatusUInfo);
			 this.Controls.Add(this.lStatusU);
			 this.Controls.Add(this.cbGuard);
			 this.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			 this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			 this.Location = new System.Drawing.Point(9, 113);
			 this.Margin = new System.Windows.Forms.Padding(0);
			 this.Name = "CMainStatus";
			 this.Size = new System.Drawing.Size(711, 350);
			 ((System.ComponentModel.ISupportInitialize)(this.pbGuardAlert)).EndInit();
			 this.ResumeLayout(false);
			 this.PerformLayout();

		}
		# endregion
 
		public CMainStatus() {
			InitializeComponent();
			// Must follow InitializeComponent, because it changes lRaltano, which only exists
			// after the designer code has run.
			setBackgroundColorAndImages();
		}
 
		private void setBackgroundColorAndImages() {
			//set backgroundColor
			BackColor = CProgram.windowBackgroundColor;
			//statusBGImage einbinden
			BackgroundImage = (System.Drawing.Image)CProgram.VUImages["background_main"];
			// The lRaltano label is shown for every app type except apptype_vu and
			// apptype_welletor.
			if (CProgram.MY_APPTYPE != (int)vuApptype.apptype_vu && CProgram.MY_APPTYPE != (int)vuApptype.apptype_welletor) {
				lRaltano.Visible = true;
				if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_simav) {
					// For apptype_simav the label moves up 10 pixels, e.g. from Y 330 to Y 320; X
					// is kept.
					lRaltano.Location = new System.Drawing.Point(lRaltano.Location.X, lRaltano.Location.Y - 10);
				}
			}
		}
 
		/// <summary>
		/// Builds the guard description from two comma-separated config lists, global/readcontrol
		/// and global/writecontrol. Each of fixedT, cdT and removeableT holds a read flag at index
		/// 0 and a write flag at index 1. Only the read list is checked for DRV_CDROM, so cdT[1] is
		/// never set. Unknown tokens are ignored.
		/// </summary>
		private void setText() {
			config = new CConfigFile(CProgram.pipeClient, false, false);
			int[] fixedT = new int[] { 0, 0 };
			int[] cdT = new int[] { 0, 0 };
			int[] removeableT = new int[] { 0, 0 };
			char[] delimiter;
			String[] driveTypes;
			delimiter = new char[] { ',' };
			driveTypes = config.ReadValue("global/readcontrol").Split(delimiter);
			// Splitting an empty value yields one empty element, so this test skips the loop when
			// the setting is empty.
			if (driveTypes[0]!="") {
				foreach (string driveType in driveTypes) {
					if (driveType.Trim() == "DRV_FIXED") {
						fixedT[0] = 1;
					} else if (driveType.Trim() == "DRV_CDROM") {
						cdT[0] = 1;
					} else if (driveType.Trim() == "DRV_REMOVEABLE") {
						removeableT[0] = 1;
					}
				}
			}
			{
				//schreibzugriff
				driveTypes = config.ReadValue("global/writecontrol").Split(delimiter);
				if (driveTypes[0]!="") {
					foreach (string driveType in driveTypes) {
						if (driveType.Trim() == "DRV_FIXED") {
							fixedT[1] = 1;
						} else if (driveType.Trim() == "DRV_REMOVEABLE") {
							removeableT[1] = 1;
						}
					}
				}
				//statusU
				lStatusU.Text = CLanguage.Get(vuText.MainGuardVirenSchutz);
				lStatusUInfo.Text = CLanguage.Get(vuText.MainGuardVirenSchutzInfo).Replace("%pn", CProgram.productName);
				//cbGuard
				cbGuard.Text = CLanguage.Get(vuText.MainGuardSystemueberwachen);
				//lGuardInfo
				lGuardInfo.Text = CLanguage.Get(vuText.MainGuardSystemueberwachenInfo);
				// For each drive type, the type text is added if either flag is set, then one
				// access text: read and write, read only, or write only. Example: fixed read=1,
				// write=0 appends MainGuardFestplatten then MainGuardLesezugriff.
				if (fixedT[0] == 1 || fixedT[1] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardFestplatten);
				}
				if (fixedT[0] == 1 && fixedT[1] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardLeseSchreibzugriff);
				} else if (fixedT[0] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardLesezugriff);
				} else if (fixedT[1] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardSchreibzugriff);
				}
				if (removeableT[0] == 1 || removeableT[1] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardEntfernbareMedien);
				}
				if (removeableT[0] == 1 && removeableT[1] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardLeseSchreibzugriff);
				} else if (removeableT[0] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardLesezugriff);
				} else if (removeableT[1] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardSchreibzugriff);
				}
				// CD-ROM drives only get the read access text, because only the read list is
				// checked for them.
				if (cdT[0] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardCDRom);
				}
				if (cdT[0] == 1) {
					lGuardInfo.Text += CLanguage.Get(vuText.MainGuardLesezugriff);
				}
				// Strips any commas left at the end of the joined text. If no drive type is set,
				// only the base info text remains.
				lGuardInfo.Text = lGuardInfo.Text.TrimEnd(delimiter);
				//cbEmail
				cbEmail.Text = CLanguage.Get(vuText.MainGuardEMailsueberwachen);
				//lEmailInfo
				if (config.ReadValue("mapisettings/usequarantine").ToUpper() == "YES") {
					lEmailInfo.Text = CLanguage.Get(vuText.MainGuardInfizierteAttachmentsGesichert);
				} else {
					lEmailInfo.Text = CLanguage.Get(vuText.MainGuardInfizierteAttachmentsGelöscht);
				}
				//MainStartAutoUp
				cbAutoUp.Text = CLanguage.Get(vuText.MainGuardUpdateAktivieren);
				//cbInternetDownload
				cbInternetDownload.Text = CLanguage.Get(vuText.MainGuardInternetDownloadsueberwachen);
				//cbSpyware
				cbSpyware.Text = CLanguage.Get(vuText.MainGuardSpywareSchutzaktiv);
				//cbDialer
				cbDialer.Text = CLanguage.Get(vuText.MainGuardDialerSchutaktiv);
				//llvuGuardSettings
				llGuardSettings.Text = CLanguage.Get(vuText.MainGuardÜberwachungsEinstellungen);
				//llvuEmailSettings
				llEmailSettings.Text = CLanguage.Get(vuText.MainGuardEMailEinstellungen);
				//llvuUppdateSettings
				llUppdateSettings.Text = CLanguage.Get(vuText.MainUpdateUpdateEinstellungen);
			}
		}
 
		/// <summary>
		/// Refreshes the whole panel from pipeClient. Because the checkboxes use AutoCheck = false,
		/// this is the only place their Checked state changes, so it must be called after each
		/// config write for the boxes to show the new state.
		/// </summary>
		internal void setControlStyle() {
			//LiveScan
			if (CProgram.pipeClient.status_livescan) {
				cbGuard.Checked = true;
			} else {
				cbGuard.Checked = false;
			}
			// Setting Checked to the value it already has does not raise CheckedChanged, so the
			// handler is called directly to make sure the three sub-option boxes are enabled or
			// disabled to match.
			cbGuard_CheckedChanged(this, new EventArgs());
			//email
			if (CProgram.pipeClient.status_email) {
				cbEmail.Checked = true;
			} else {
				cbEmail.Checked = false;
			}
			//autoupdate
			if (CProgram.pipeClient.status_autoup) {
				cbAutoUp.Checked = true;
			} else {
				cbAutoUp.Checked = false;
			}
			//Internetdownloads
			if (CProgram.pipeClient.status_internetdownloads) {
				cbInternetDownload.Checked = true;
			} else {
				cbInternetDownload.Checked = false;
			}
			//Spyware
			if (CProgram.pipeClient.status_spyware) {
				cbSpyware.Checked = true;
			} else {
				cbSpyware.Checked = false;
			}
			//Dialer
			if (CProgram.pipeClient.status_dialer) {
				cbDialer.Checked = true;
			} else {
				cbDialer.Checked = false;
			}
			//Icons
			if (CProgram.pipeClient.stat_watch == "2") {
				// stat_watch "2" gives the green icon and text, "1" gives yellow, and any other
				// value, including null, gives red.
				pbGuardAlert.Image = (System.Drawing.Image)CProgram.VUImages["alert_green"];
				lGuardAlert.ForeColor = System.Drawing.Color.FromArgb(63, 159, 15);
				lGuardAlert.Text = CLanguage.Get(vuText.BelberelSystemSicherKonfiguriert);
			} else if (CProgram.pipeClient.stat_watch == "1") {
				pbGuardAlert.Image = (System.Drawing.Image)CProgram.VUImages["alert_yellow"];
				lGuardAlert.ForeColor = System.Drawing.Color.FromArgb(217, 126, 6);
				lGuardAlert.Text = CLanguage.Get(vuText.BelberelSystemTeilweiseSicherKonfiguriert);
			} else {
				pbGuardAlert.Image = (System.Drawing.Image)CProgram.VUImages["alert_red"];
				lGuardAlert.ForeColor = System.Drawing.Color.FromArgb(197, 30, 4);
				lGuardAlert.Text = CLanguage.Get(vuText.BelberelSystemNichtSicherKonfiguriert);
			}
			// Runs last, so the texts are rebuilt from a new config read on every refresh.
			setText();
		}
 
		/// <summary>
		/// cbGuard.Checked still holds the state before the click, so the negated value is the
		/// requested state. Turning the guard on also writes true for internet downloads, spyware
		/// and dialer; turning it off writes false for all three.
		/// </summary>
		private void cbLiveScan_Click(object sender, EventArgs e) {
			CConfigFile tempConfigFile = new CConfigFile(CProgram.pipeClient, false, false);
			tempConfigFile.CfgWriteBool(!cbGuard.Checked, "global/livescanstatus");
			//wenn scanner deaktiviert wird, livecontroller automatisch deaktivieren
			if (!cbGuard.Checked) {
				tempConfigFile.CfgWriteBool(true, "global/internetdownloads");
				tempConfigFile.CfgWriteBool(true, "global/spyware");
				tempConfigFile.CfgWriteBool(true, "global/dialer");
			} else {
				tempConfigFile.CfgWriteBool(false, "global/internetdownloads");
				tempConfigFile.CfgWriteBool(false, "global/spyware");
				tempConfigFile.CfgWriteBool(false, "global/dialer");
			}
			// Only a return value of 404 from writeConfigFile shows the error box; the checkbox
			// does not change until the next refresh either way.
			if (tempConfigFile.writeConfigFile() == 404) {
				MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), 
					CLanguage.Get(vuText.Error), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}
 
		/// <summary>
		/// Same pattern as the guard click: writes the negated checkbox state for mail scanning and
		/// relies on a later setControlStyle call to update the box.
		/// </summary>
		private void cbEmail_Click(object sender, EventArgs e) {
			CConfigFile tempConfigFile = new CConfigFile(CProgram.pipeClient, false, false);
			tempConfigFile.CfgWriteBool(!cbEmail.Checked, "global/mailscanstatus");
			if (tempConfigFile.writeConfigFile() == 404) {
				MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), 
					CLanguage.Get(vuText.Error), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}
 
		/// <summary>
		/// Writes the negated auto-update state under autoupdate/status.
		/// </summary>
		private void cbAutoUp_Click(object sender, EventArgs e) {
			CConfigFile tempConfigFile = new CConfigFile(CProgram.pipeClient, false, false);
			tempConfigFile.CfgWriteBool(!cbAutoUp.Checked, "autoupdate/status");
			if (tempConfigFile.writeConfigFile() == 404) {
				MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), 
					CLanguage.Get(vuText.Error), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}
 
		private void cbInternet_Click(object sender, EventArgs e) {
			// The three sub-options can only be changed while the guard is on; when it is off,
			// this returns without writing anything.
			if (!cbGuard.Checked)
				return;
			CConfigFile tempConfigFile = new CConfigFile(CProgram.pipeClient, false, false);
			tempConfigFile.CfgWriteBool(!cbInternetDownload.Checked, "global/internetdownloads");
			if (tempConfigFile.writeConfigFile() == 404) {
				MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), 
					CLanguage.Get(vuText.Error), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}
		
		private void cbSpyware_Click(object sender, EventArgs e) {
			if (!cbGuard.Checked)
				return;
			CConfigFile tempConfigFile = new CConfigFile(CProgram.pipeClient, false, false);
			tempConfigFile.CfgWriteBool(!cbSpyware.Checked, "global/spyware");
			if (tempConfigFile.writeConfigFile() == 404) {
				MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), 
					CLanguage.Get(vuText.Error), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}
		
		private void cbDialer_Click(object sender, EventArgs e) {
			if (!cbGuard.Checked)
				return;
			CConfigFile tempConfigFile = new CConfigFile(CProgram.pipeClient, false, false);
			tempConfigFile.CfgWriteBool(!cbDialer.Checked, "global/dialer");
			if (tempConfigFile.writeConfigFile() == 404) {
				MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), 
					CLanguage.Get(vuText.Error), 
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);
			}
		}
 
		/// <summary>
		/// The internet download, spyware and dialer boxes can be used only while the guard box is
		/// checked, which matches the early returns in their click handlers.
		/// </summary>
		private void cbGuard_CheckedChanged(object sender, EventArgs e) {
			if (cbGuard.Checked) {
				cbInternetDownload.Enabled = true;
				cbSpyware.Enabled = true;
				cbDialer.Enabled = true;
			} else {
				cbInternetDownload.Enabled = false;
				cbSpyware.Enabled = false;
				cbDialer.Enabled = false;
			}
		}
 
		/// <summary>
		/// Each settings link opens CSettings as a modal dialog, passing a tab name ("tpEmail",
		/// "tpGuard", "tpUpdate"). This panel is not refreshed after the dialog closes.
		/// </summary>
		private void llEmailSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			CSettings tempAVSettings = new CSettings("tpEmail");
			tempAVSettings.ShowDialog();
		}
		
		private void llGuardSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			CSettings tempAVSettings = new CSettings("tpGuard");
			tempAVSettings.ShowDialog();
		}
		
		private void llUppdateSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			CSettings tempAVSettings = new CSettings("tpUpdate");
			tempAVSettings.ShowDialog();
		}
	}
}
