/*
 * Shows a fixed-size tabbed dialog that hosts the settings pages and coordinates loading and
 * saving their values. The constructor builds the shared config object, creates the controls,
 * gives each page a back-reference to this form and selects the requested tab. On Load every page
 * reads its values and the change flag is cleared. Pages report edits through setConfigChanged,
 * which enables Apply. Apply, OK and the closing prompt all save through writeConfig.
 */
using System;

namespace evlevel
{
    using renmevia;

    using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class CSettings : Form {
		public CConfigFile config;
		public CConfigFile defaultConfig;
		/// <summary>
		/// Set by setConfigChanged and cleared only after a load, a save that returns status 100,
		/// or Cancel; FormClosing prompts to save only while it is true.
		/// </summary>
		bool configchanged;

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tpEmail;
		private System.Windows.Forms.TabPage tpUpdate;
		private CMyTextButton bSubmit;
		private System.Windows.Forms.TabPage tpExclusions;
		private System.Windows.Forms.TabPage tpLog;
		private System.Windows.Forms.TabPage tpRas;
		private CConfigLog configLog;
		private CConfigExclusions configExclusions;
		private CConfigEmail configMail;
		private CConfigUpdate configUpdate;
		private CConfigRas configRas;
		private System.Windows.Forms.TabPage tpGeneral;
		private CConfigGeneral configGeneral;
		private CMyTextButton bSubmitOK;
		private CMyTextButton bSubmitCANCEL;
        private TabPage tpGuard;
        private CConfigGuard configGuard;
        private System.ComponentModel.IContainer components;

		
		/// <summary>
		/// The page back-references must be set after InitializeComponent, because that is where
		/// the page objects are created. tabpage is matched against a TabPage Name, such as
		/// "tpLog".
		/// </summary>
		public CSettings(string tabpage) {
			
			this.Icon = CProgram.MainIcon;
			
			this.Text = CLanguage.Get(vuText.WindowSettings).Replace("%pn", CProgram.productName);
			
			// read configure file
			config = new CConfigFile(CProgram.pipeClient,false,false);
			// Required by the Designer
			
			InitializeComponent();
			configGeneral.settings = this;
			configMail.settings = this;
			configUpdate.settings = this;
			configRas.settings = this;
			configExclusions.settings = this;
			configLog.settings = this;
			
			bSubmitCANCEL.Enabled = true;
			bSubmitOK.Enabled = true;
            setBackgroundColorAndImages();
			setText();
			tabControl.SelectTab(tabpage);
		}

        private void setBackgroundColorAndImages()
        {
            // set main window background image
            BackgroundImage = (Image)CProgram.VUImages["background_window"];
            // With no "background_window" image the plain window color is used; otherwise the
            // color meant to sit under an image is used.
            if (BackgroundImage == null)
            {
                BackColor = CProgram.windowBackgroundColor;
            }

            if (BackgroundImage != null)
            {
                // a background image is available -> use background color for images therefore
                BackColor = CProgram.windowBackgroundColorImage;
            }
        }

		void setText() {
			tpEmail.Text = CLanguage.Get(renmevia.vuText.SettingsEmail);
			tpUpdate.Text = CLanguage.Get(renmevia.vuText.SettingsUpdate);
			tpRas.Text = CLanguage.Get(renmevia.vuText.SettingsRas);
			tpExclusions.Text = CLanguage.Get(renmevia.vuText.SettingsExclusionen);
			tpLog.Text = CLanguage.Get(renmevia.vuText.SettingsLog);
			tpGeneral.Text = CLanguage.Get(renmevia.vuText.SettingsExtras);
			bSubmitOK.MyText = CLanguage.Get(renmevia.vuText.OK);
			bSubmitCANCEL.MyText = CLanguage.Get(renmevia.vuText.Cancel);
			bSubmit.MyText = CLanguage.Get(renmevia.vuText.Submit);
		}

		/// <summary>
		/// Runs from the Load event, so each page reads its values before the form is first shown.
		/// Apply stays disabled until a page reports an edit.
		/// </summary>
		internal void loadConfig() {
			
			configGeneral.readConfigFile();
			configMail.readConfigFile();
			configUpdate.readConfigFile();
			configRas.readConfigFile();
			configExclusions.readConfigFile();
			configLog.readConfigFile();
			
			configchanged = false;
			bSubmit.Enabled = false;
		}

        /// <summary>
        /// All six pages write first, then config.writeConfigFile is called once. Only status 100
        /// clears the change flag; 404 and any other code show different error boxes and leave the
        /// flag set.
        /// </summary>
        internal void writeConfig()
        {

            configGeneral.writeConfigFile();
            configMail.writeConfigFile();
            configUpdate.writeConfigFile();
            configRas.writeConfigFile();
            configExclusions.writeConfigFile();
            configLog.writeConfigFile();

            int statusCode = config.writeConfigFile();
            if (statusCode == 100)
            {
                configchanged = false;
                bSubmit.Enabled = false;
            }
            else if (statusCode == 404)
            {
                MessageBox.Show(CLanguage.Get(vuText.ErrorInfo),
                    CLanguage.Get(vuText.Error),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(CLanguage.Get(vuText.SettingsInfo),
                    CLanguage.Get(vuText.SettingsU),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

		void bSubmit_Click(System.Object sender, System.EventArgs e) {
			writeConfig();
		}

		/// <summary>
		/// Close raises FormClosing. If the save failed, configchanged is still true, so the user
		/// is asked once more whether to save.
		/// </summary>
		void bSubmitOK_Click(System.Object sender, System.EventArgs e) {
			
			if (configchanged) writeConfig();
			Close();
		}

		/// <summary>
		/// Clearing the flag first keeps FormClosing from asking to save discarded edits.
		/// </summary>
		void bSubmitCANCEL_Click(System.Object sender, System.EventArgs e) {
			configchanged = false;
			Close();
		}
#region PRIVATE EVENTS

		void CSettings_Load(System.Object sender, System.EventArgs e) {
			loadConfig();
		}

		/// <summary>
		/// Answering No, or the save failing, still lets the form close because e.Cancel is never
		/// set.
		/// </summary>
		void CSettings_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e) {
			
			DialogResult res = DialogResult.None;
			// hints for changed settings !
			if (configchanged) {
				res = MessageBox.Show(CLanguage.Get(vuText.SettingsAenderungenUebernehmen), CLanguage.Get(vuText.SettingsEinstellungen), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (res == DialogResult.Yes) writeConfig();
			}
		}
#endregion
        /// <summary>
        /// function to set changed option by sub-windows
        /// </summary>
        public void setConfigChanged()
        {
            // Called by the pages on any edit; this enables Apply and makes OK and closing save.
            configchanged = true;
            bSubmit.Enabled = true;
        }
        #region details added by visual studio
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code

		/// <summary>
		/// All three buttons start disabled here. The constructor enables OK and Cancel, and Apply
		/// is enabled only by setConfigChanged.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpEmail = new System.Windows.Forms.TabPage();
            this.tpUpdate = new System.Windows.Forms.TabPage();
            this.tpRas = new System.Windows.Forms.TabPage();
            this.tpExclusions = new System.Windows.Forms.TabPage();
            this.tpLog = new System.Windows.Forms.TabPage();
            this.tpGeneral = new System.Windows.Forms.TabPage();
            this.tpGuard = new System.Windows.Forms.TabPage();
            this.bSubmitCANCEL = new CMyTextButton(this.components);
            this.bSubmitOK = new CMyTextButton(this.components);
            this.bSubmit = new CMyTextButton(this.components);
            this.configMail = new evlevel.CConfigEmail();
            this.configUpdate = new evlevel.CConfigUpdate();
            this.configRas = new evlevel.CConfigRas();
            this.configExclusions = new evlevel.CConfigExclusions();
            this.configLog = new evlevel.CConfigLog();
            this.configGeneral = new evlevel.CConfigGeneral();
            this.configGuard = new evlevel.CConfigGuard();
            this.tabControl.SuspendLayout();
            this.tpEmail.SuspendLayout();
            this.tpUpdate.SuspendLayout();
            this.tpRas.SuspendLayout();
            this.tpExclusions.SuspendLayout();
            this.tpLog.SuspendLayout();
            this.tpGeneral.SuspendLayout();
            this.tpGuard.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tpEmail);
            this.tabControl.Controls.Add(this.tpUpdate);
            this.tabControl.Controls.Add(this.tpRas);
            this.tabControl.Controls.Add(this.tpExclusions);
            this.tabControl.Controls.Add(this.tpLog);
            this.tabControl.Controls.Add(this.tpGeneral);
            this.tabControl.Location = new System.Drawing.Point(15, 20);
            this.tabControl.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabControl.Name = "co";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(458, 404);
            this.tabControl.TabIndex = 0;
            this.tabControl.BackColor = Color.White;
            // 
            // tpEmail
            // 
            this.tpEmail.Controls.Add(this.configMail);
            this.tpEmail.Location = new System.Drawing.Point(4, 22);
            this.tpEmail.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpEmail.Name = "tpEmail";
            this.tpEmail.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpEmail.Size = new System.Drawing.Size(450, 378);
            this.tpEmail.TabIndex = 0;
            this.tpEmail.UseVisualStyleBackColor = true;
            this.tpEmail.BackColor = Color.White;
            // 
            // tpUpdate
            // 
            this.tpUpdate.Controls.Add(this.configUpdate);
            this.tpUpdate.Location = new System.Drawing.Point(4, 22);
            this.tpUpdate.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpUpdate.Name = "tpUpdate";
            this.tpUpdate.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpUpdate.Size = new System.Drawing.Size(450, 378);
            this.tpUpdate.TabIndex = 1;
            this.tpUpdate.UseVisualStyleBackColor = true;
            this.tpUpdate.BackColor = Color.White;
            // 
            // tpRas
            // 
            this.tpRas.Controls.Add(this.configRas);
            this.tpRas.Location = new System.Drawing.Point(4, 22);
            this.tpRas.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpRas.Name = "tpRas";
            this.tpRas.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpRas.Size = new System.Drawing.Size(450, 378);
            this.tpRas.TabIndex = 4;
            this.tpRas.UseVisualStyleBackColor = true;
            this.tpRas.BackColor = Color.White;
            // 
            // tpExclusions
            // 
            this.tpExclusions.Controls.Add(this.configExclusions);
            this.tpExclusions.Location = new System.Drawing.Point(4, 22);
            this.tpExclusions.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpExclusions.Name = "tpExclusions";
            this.tpExclusions.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpExclusions.Size = new System.Drawing.Size(450, 378);
            this.tpExclusions.TabIndex = 2;
            this.tpExclusions.UseVisualStyleBackColor = true;
            this.tpExclusions.BackColor = Color.White;
            // 
            // tpLog
            // 
            this.tpLog.Controls.Add(this.configLog);
            this.tpLog.Location = new System.Drawing.Point(4, 22);
            this.tpLog.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpLog.Name = "tpLog";
            this.tpLog.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpLog.Size = new System.Drawing.Size(450, 378);
            this.tpLog.TabIndex = 3;
            this.tpLog.UseVisualStyleBackColor = true;
            this.tpLog.BackColor = Color.White;
            // 
            // tpGeneral
            // 
            this.tpGeneral.Controls.Add(this.configGeneral);
            this.tpGeneral.Location = new System.Drawing.Point(4, 22);
            this.tpGeneral.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tpGeneral.Size = new System.Drawing.Size(450, 378);
            this.tpGeneral.TabIndex = 5;
            this.tpGeneral.UseVisualStyleBackColor = true;
            this.tpGeneral.BackColor = Color.White;
            // 
            // tpGuard
            // 
            this.tpGuard.Controls.Add(this.configGuard);
            this.tpGuard.Location = new System.Drawing.Point(4, 22);
            this.tpGuard.Name = "tpGuard";
            this.tpGuard.Padding = new System.Windows.Forms.Padding(3);
            this.tpGuard.Size = new System.Drawing.Size(450, 378);
            this.tpGuard.TabIndex = 6;
            this.tpGuard.UseVisualStyleBackColor = true;
            this.tpGuard.BackColor = Color.White;
            // 
            // bSubmitCANCEL
            // 
            this.bSubmitCANCEL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bSubmitCANCEL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSubmitCANCEL.Enabled = false;
            this.bSubmitCANCEL.Location = new System.Drawing.Point(265, 430);
            this.bSubmitCANCEL.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bSubmitCANCEL.MyText = "";
            this.bSubmitCANCEL.Name = "bSubmitCANCEL";
            this.bSubmitCANCEL.Size = new System.Drawing.Size(100, 30);
            this.bSubmitCANCEL.TabIndex = 3;
            this.bSubmitCANCEL.UseVisualStyleBackColor = false;
            this.bSubmitCANCEL.Click += new System.EventHandler(this.bSubmitCANCEL_Click);
            // 
            // bSubmitOK
            // 
            this.bSubmitOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bSubmitOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSubmitOK.Enabled = false;
            this.bSubmitOK.Location = new System.Drawing.Point(160, 430);
            this.bSubmitOK.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bSubmitOK.MyText = "";
            this.bSubmitOK.Name = "bSubmitOK";
            this.bSubmitOK.Size = new System.Drawing.Size(100, 30);
            this.bSubmitOK.TabIndex = 2;
            this.bSubmitOK.UseVisualStyleBackColor = false;
            this.bSubmitOK.Click += new System.EventHandler(this.bSubmitOK_Click);
            // 
            // bSubmit
            // 
            this.bSubmit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.bSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bSubmit.Enabled = false;
            this.bSubmit.Location = new System.Drawing.Point(370, 430);
            this.bSubmit.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bSubmit.MyText = "";
            this.bSubmit.Name = "bSubmit";
            this.bSubmit.Size = new System.Drawing.Size(100, 30);
            this.bSubmit.TabIndex = 1;
            this.bSubmit.UseVisualStyleBackColor = false;
            this.bSubmit.Click += new System.EventHandler(this.bSubmit_Click);
            // 
            // configMail
            // 
            this.configMail.BackColor = System.Drawing.Color.White;
            this.configMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configMail.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.configMail.Location = new System.Drawing.Point(2, 3);
            this.configMail.Margin = new System.Windows.Forms.Padding(4);
            this.configMail.Name = "configMail";
            this.configMail.Size = new System.Drawing.Size(446, 372);
            this.configMail.TabIndex = 0;
            // 
            // configUpdate
            // 
            this.configUpdate.BackColor = System.Drawing.Color.White;
            this.configUpdate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configUpdate.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.configUpdate.Location = new System.Drawing.Point(2, 3);
            this.configUpdate.Margin = new System.Windows.Forms.Padding(4);
            this.configUpdate.Name = "configUpdate";
            this.configUpdate.Size = new System.Drawing.Size(446, 372);
            this.configUpdate.TabIndex = 0;
            // 
            // configRas
            // 
            this.configRas.BackColor = System.Drawing.Color.White;
            this.configRas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configRas.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.configRas.Location = new System.Drawing.Point(2, 3);
            this.configRas.Margin = new System.Windows.Forms.Padding(4);
            this.configRas.Name = "configRas";
            this.configRas.Size = new System.Drawing.Size(446, 372);
            this.configRas.TabIndex = 0;
            // 
            // configExclusions
            // 
            this.configExclusions.BackColor = System.Drawing.Color.White;
            this.configExclusions.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.configExclusions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configExclusions.Location = new System.Drawing.Point(2, 3);
            this.configExclusions.Margin = new System.Windows.Forms.Padding(4);
            this.configExclusions.Name = "configExclusions";
            this.configExclusions.Size = new System.Drawing.Size(446, 372);
            this.configExclusions.TabIndex = 0;
            // 
            // configLog
            // 
            this.configLog.BackColor = System.Drawing.Color.White;
            this.configLog.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.configLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configLog.Location = new System.Drawing.Point(2, 3);
            this.configLog.Margin = new System.Windows.Forms.Padding(4);
            this.configLog.Name = "configLog";
            this.configLog.Size = new System.Drawing.Size(446, 372);
            this.configLog.TabIndex = 0;
            // 
            // configGeneral
            // 
            this.configGeneral.BackColor = System.Drawing.Color.White;
            this.configGeneral.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.configGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configGeneral.Location = new System.Drawing.Point(2, 3);
            this.configGeneral.Margin = new System.Windows.Forms.Padding(4);
            this.configGeneral.Name = "configGeneral";
            this.configGeneral.Size = new System.Drawing.Size(446, 372);
            this.configGeneral.TabIndex = 0;
            // 
            // configGuard
            // 
            this.configGuard.BackColor = System.Drawing.Color.White;
            this.configGuard.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.configGuard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configGuard.Location = new System.Drawing.Point(3, 3);
            this.configGuard.Name = "configGuard";
            this.configGuard.Size = new System.Drawing.Size(444, 372);
            this.configGuard.TabIndex = 0;
            // 
            // CSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(485, 480);
            this.Controls.Add(this.bSubmitCANCEL);
            this.Controls.Add(this.bSubmitOK);
            this.Controls.Add(this.bSubmit);
            this.Controls.Add(this.tabControl);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "CSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CSettings_FormClosing);
            this.Load += new System.EventHandler(this.CSettings_Load);
            this.tabControl.ResumeLayout(false);
            this.tpEmail.ResumeLayout(false);
            this.tpUpdate.ResumeLayout(false);
            this.tpRas.ResumeLayout(false);
            this.tpExclusions.ResumeLayout(false);
            this.tpLog.ResumeLayout(false);
            this.tpGeneral.ResumeLayout(false);
            this.tpGuard.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
        #endregion
	}
}
