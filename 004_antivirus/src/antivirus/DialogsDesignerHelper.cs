/*
 * Two pages for the settings dialog: one for general options and an admin password, one for
 * logging options. Each page builds its controls in InitializeComponent, swaps the placeholder
 * texts for localized strings in PrepareControls, fills the controls from _settings._allSettings
 * in UpdateControlsFromConfiguration and turns their state back into a SettingsAction list in
 * RetrieveSettings. User edits reach NotifyAboutControlModification through event handlers. The
 * general page also tracks whether the password boxes were typed in, checks them in
 * AllowModifications, and can reset everything to defaults after asking the user.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using action;

namespace antivirus
{
    class ExtraSettingsPage : SettingsPageDesignerHelper
    {
        /// <summary>
        /// Only builds the setting entries that RetrieveSettings sends. The current values shown on
        /// the page are read from _settings._allSettings instead.
        /// </summary>
        private RenmeVia.settings.ScanSettings settings;

        /// <summary>
        /// Set by the TextChanged handlers of either password box. It is cleared when values are
        /// reloaded and after a password entry has been queued. A password is validated and queued
        /// only while this is true.
        /// </summary>
        private bool _passwordBoxHasBeenModified;

        /// <summary>
        /// Owns _buttonLoadDefaultConfig, which is created with it, so Dispose releases the button
        /// through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label _labelGeneralHeading;
        private MyTextButton _buttonLoadDefaultConfig;
        private CheckBox _checkBoxSigQA;
        private CheckBox _checkBoxLiveScanOnStartup;
        private CheckBox cbAutostartUsbScan;
        private GroupBox _groupBoxPassword;
        private Label _labelEnterPasswd;
        private TextBox _textBoxPasswordCheck;
        private Label _lblReenterPasswd;
        private TextBox _textBoxPassword;
        private CheckBox _checkBoxEnablePassword;

        public ExtraSettingsPage()
        {
            // Built before InitializeComponent. It only needs Program.protoHelper, not the
            // controls.
            settings = new RenmeVia.settings.ScanSettings(Program.protoHelper);

            InitializeComponent();
            SuspendLayout();
            PrepareControls();
            ResumeLayout(false);
            PerformLayout();
        }
        private void PrepareControls()
        {
            _labelGeneralHeading.Text = RenmeVia.Lang.Get("SettingsGeneralUeberschrift");
            _checkBoxLiveScanOnStartup.Text = RenmeVia.Lang.Get("SettingsGeneralSystemueberwachungNachNeustart");
            _checkBoxSigQA.Text = RenmeVia.Lang.Get("SettingsGeneralSigQACheckbox");
            cbAutostartUsbScan.Text = RenmeVia.Lang.Get("MainScanAutoStartUsbScan");
            _groupBoxPassword.Text = RenmeVia.Lang.Get("SettingsExtrasAdminPassword");
            _labelEnterPasswd.Text = RenmeVia.Lang.Get("SettingsExtrasEnterPassword");
            _lblReenterPasswd.Text = RenmeVia.Lang.Get("SettingsExtrasReenterPassword");
            _checkBoxEnablePassword.Text = RenmeVia.Lang.Get("SettingsExtrasEnablePassword");
            _checkBoxEnablePassword.Enabled = true;
            _buttonLoadDefaultConfig.MyText = RenmeVia.Lang.Get("SettingsGeneralStandardeinstellungen");
            // Starts disabled. UpdateControlsFromConfiguration enables it later through
            // EnableOrDisablePasswordFields if password protection is on.
            _groupBoxPassword.Enabled = false;

            // Hiding the box only affects display: UpdateControlsFromConfiguration still sets it
            // and RetrieveSettings still sends its value.
            if (Program.IsCloudProduct)
            {
                _checkBoxSigQA.Visible = false;
            }
            else
            {
                _checkBoxSigQA.Visible = true;
            }
        }

        public override bool AllowModifications()
        {
            // The boxes are checked only when a password is wanted and the user typed into them.
            // An unchanged or disabled password passes without any check.
            if (_checkBoxEnablePassword.Checked && _passwordBoxHasBeenModified)
            {
                // Rejects a mismatch or an empty entry. For example, "abc" and "abd" fail, "" and
                // "" fail, and "abc" twice passes.
                if (_textBoxPassword.Text != _textBoxPasswordCheck.Text || _textBoxPassword.Text == "")
                {
                    MessageBox.Show(RenmeVia.Lang.Get("SettingsExtrasPasswordTwice"), RenmeVia.Lang.Get("PasswordDialogTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        protected override string DoGetTitle()
        {
            return RenmeVia.Lang.Get("SettingsExtras");
        }

        public override void UpdateControlsFromConfiguration()
        {
            // Reset first, so a reload starts with no pending password change.
            _passwordBoxHasBeenModified = false;

            // Makes the checkbox match whether protection is currently active. Flipping it raises
            // checkBoxEnablePassword_CheckedChanged, which also enables or disables the password
            // group.
            if (_checkBoxEnablePassword.Checked != Program.IsProtectionActive())
            {
                _checkBoxEnablePassword.Checked = !_checkBoxEnablePassword.Checked;
            }

            if (_checkBoxEnablePassword.Checked == false)
            {
                _textBoxPassword.Text = _textBoxPasswordCheck.Text = "";
            }

            EnableOrDisablePasswordFields(_checkBoxEnablePassword.Checked);

            // When configuration is not allowed, the three options are shown unchecked and locked.
            // RetrieveSettings also skips them, so these forced values are never sent.
            if (!Program.IsConfigurationAllowed())
            {
                _checkBoxLiveScanOnStartup.Checked = false;
                _checkBoxLiveScanOnStartup.Enabled = false;
                _checkBoxSigQA.Checked = false;
                _checkBoxSigQA.Enabled = false;
                cbAutostartUsbScan.Enabled = false;
                cbAutostartUsbScan.Checked = false;
            }
            else
            {
                _checkBoxLiveScanOnStartup.Checked = _settings._allSettings.LiveScanOnStartup;
                _checkBoxLiveScanOnStartup.Enabled = true;
                _checkBoxSigQA.Checked = _settings._allSettings.SigQaEnabled;
                _checkBoxSigQA.Enabled = true;
                cbAutostartUsbScan.Checked = _settings._allSettings.AutoStartUsbScan;
                cbAutostartUsbScan.Enabled = true;
            }
            
        }

        public override SettingsAction RetrieveSettings()
        {
            var action = new SettingsAction();
            // The option entries are added only when configuration is allowed, which mirrors the
            // locking in UpdateControlsFromConfiguration.
            if (Program.IsConfigurationAllowed())
            {
                action.Settings.Add(settings.SetLiveScanOnStartup(_checkBoxLiveScanOnStartup.Checked));
                action.Settings.Add(settings.SetSigQaEnabled(_checkBoxSigQA.Checked));
                action.Settings.Add(settings.SetAutoStartUsbScan(cbAutostartUsbScan.Checked));
            }

            // Turning protection off is done at once through Program.DisableProtection rather than
            // added to the returned action. A new password is queued only if protection stays
            // wanted and the boxes were edited.
            if (Program.IsProtectionActive() && !_checkBoxEnablePassword.Checked)
            {
                Program.DisableProtection();
            }
            else if (_passwordBoxHasBeenModified)
            {
                // An edited but empty password queues nothing. AllowModifications normally blocks
                // this case first.
                if (_textBoxPassword.Text != "")
                {
                    action.Settings.Add(Program.SetPassword(_textBoxPassword.Text));
                    // Cleared so a later call does not queue the same password again.
                    _passwordBoxHasBeenModified = false;
                }
            }

            return action;
        }

        private void buttonLoadDefaultConfig_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(RenmeVia.Lang.Get("SettingsGeneralEinstellungenVerwerfenLaden"), RenmeVia.Lang.Get("SettingsGeneralStandardEinstellungenLaden"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {

                // Protection has to be switched off successfully before the reset. If
                // DisableProtection returns false, the defaults are not loaded.
                if (Program.IsProtectionActive())
                {
                    if (!Program.DisableProtection())
                    {
                        return;
                    }
                }

                ResetDefaultConfiguration();
                // Reloaded after the reset so the main scan view reflects the default
                // configuration.
                Program.MainForm.mainscan.LoadScanProfiles();
            }
        }
        #region CheckBoxEvents
        private void configChanged_Click(object sender, EventArgs e)
        {
            NotifyAboutControlModification();
        }

        private void cbSigQA_CheckedChanged(object sender, EventArgs e)
        {
            NotifyAboutControlModification();
        }
        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            _passwordBoxHasBeenModified = true;
            NotifyAboutControlModification();
        }

        private void textBoxPasswordCheck_TextChanged(object sender, EventArgs e)
        {
            _passwordBoxHasBeenModified = true;
            NotifyAboutControlModification();
        }

        private void checkBoxEnablePassword_CheckedChanged(object sender, EventArgs e)
        {
            NotifyAboutControlModification();
            EnableOrDisablePasswordFields(_checkBoxEnablePassword.Checked);
        }

        private void CbAutostartUsbScan_CheckedChanged(object sender, EventArgs e)
        {
            NotifyAboutControlModification();
        }

        #endregion
        // Does enable or disable the input and change password fields.
        // If the password fields are getting disabled the function also cleans there values.
        private void EnableOrDisablePasswordFields(bool enable)
        {
            _groupBoxPassword.Enabled = enable;

            // Clearing depends on the checkbox, not on the parameter. Every caller here passes
            // _checkBoxEnablePassword.Checked, so the two agree.
            if (_checkBoxEnablePassword.Checked == false)
            {
                _textBoxPassword.Text = _textBoxPasswordCheck.Text = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components can be null if InitializeComponent has not run.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The texts set here are placeholders that PrepareControls replaces. Each event handler is
        /// attached after the control's initial values are set, so the "0000" assigned to the
        /// password boxes does not mark them as modified.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _labelGeneralHeading = new Label();
            _checkBoxSigQA = new CheckBox();
            _checkBoxLiveScanOnStartup = new CheckBox();
            cbAutostartUsbScan = new CheckBox();
            _groupBoxPassword = new GroupBox();
            _textBoxPasswordCheck = new TextBox();
            _lblReenterPasswd = new Label();
            _textBoxPassword = new TextBox();
            _labelEnterPasswd = new Label();
            _checkBoxEnablePassword = new CheckBox();
            _buttonLoadDefaultConfig = new MyTextButton(components);
            _groupBoxPassword.SuspendLayout();
            SuspendLayout();

            _labelGeneralHeading.AutoEllipsis = true;
            _labelGeneralHeading.AutoSize = true;
            _labelGeneralHeading.Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            _labelGeneralHeading.Location = new Point(20, 20);
            _labelGeneralHeading.Margin = new Padding(2, 0, 2, 0);
            _labelGeneralHeading.Name = "_labelGeneralHeading";
            _labelGeneralHeading.Size = new Size(99, 16);
            _labelGeneralHeading.TabIndex = 5;
            _labelGeneralHeading.Text = "labelGernalU";

            _checkBoxSigQA.CheckAlign = ContentAlignment.TopLeft;
            _checkBoxSigQA.Cursor = Cursors.Hand;
            _checkBoxSigQA.Location = new Point(32, 80);
            _checkBoxSigQA.Margin = new Padding(2, 3, 2, 3);
            _checkBoxSigQA.Name = "_checkBoxSigQA";
            _checkBoxSigQA.Size = new Size(400, 19);
            _checkBoxSigQA.TabIndex = 6;
            _checkBoxSigQA.Text = "cbSigQA";
            _checkBoxSigQA.TextAlign = ContentAlignment.TopLeft;
            _checkBoxSigQA.UseVisualStyleBackColor = true;
            _checkBoxSigQA.CheckedChanged += new EventHandler(cbSigQA_CheckedChanged);

            _checkBoxLiveScanOnStartup.CheckAlign = ContentAlignment.TopLeft;
            _checkBoxLiveScanOnStartup.Cursor = Cursors.Hand;
            _checkBoxLiveScanOnStartup.Location = new Point(32, 55);
            _checkBoxLiveScanOnStartup.Margin = new Padding(2, 3, 2, 3);
            _checkBoxLiveScanOnStartup.Name = "_checkBoxLiveScanOnStartup";
            _checkBoxLiveScanOnStartup.Size = new Size(400, 19);
            _checkBoxLiveScanOnStartup.TabIndex = 0;
            _checkBoxLiveScanOnStartup.Text = "cbLivescanOnStartup";
            _checkBoxLiveScanOnStartup.TextAlign = ContentAlignment.TopLeft;
            _checkBoxLiveScanOnStartup.UseVisualStyleBackColor = true;
            _checkBoxLiveScanOnStartup.Click += new EventHandler(configChanged_Click);

            cbAutostartUsbScan.AutoSize = true;
            cbAutostartUsbScan.Location = new Point(32, 110);
            cbAutostartUsbScan.Name = "cbAutostartUsbScan";
            cbAutostartUsbScan.Size = new Size(102, 19);
            cbAutostartUsbScan.TabIndex = 65;
            cbAutostartUsbScan.Text = "Autostart USB";
            cbAutostartUsbScan.UseVisualStyleBackColor = true;
            cbAutostartUsbScan.CheckedChanged += new EventHandler(CbAutostartUsbScan_CheckedChanged);

            _groupBoxPassword.Controls.Add(_textBoxPasswordCheck);
            _groupBoxPassword.Controls.Add(_lblReenterPasswd);
            _groupBoxPassword.Controls.Add(_textBoxPassword);
            _groupBoxPassword.Controls.Add(_labelEnterPasswd);
            _groupBoxPassword.Location = new Point(32, 170);
            _groupBoxPassword.Name = "_groupBoxPassword";
            _groupBoxPassword.Size = new Size(400, 123);
            _groupBoxPassword.TabIndex = 7;
            _groupBoxPassword.TabStop = false;
            _groupBoxPassword.Text = "gpAdminPasswd";

            _textBoxPasswordCheck.Location = new Point(6, 84);
            _textBoxPasswordCheck.Name = "_textBoxPasswordCheck";
            _textBoxPasswordCheck.PasswordChar = '*';
            _textBoxPasswordCheck.Size = new Size(388, 21);
            _textBoxPasswordCheck.TabIndex = 3;
            _textBoxPasswordCheck.Text = "0000";
            _textBoxPasswordCheck.UseSystemPasswordChar = true;
            _textBoxPasswordCheck.TextChanged += new EventHandler(textBoxPasswordCheck_TextChanged);

            _lblReenterPasswd.AutoSize = true;
            _lblReenterPasswd.Location = new Point(3, 66);
            _lblReenterPasswd.Name = "_lblReenterPasswd";
            _lblReenterPasswd.Size = new Size(109, 15);
            _lblReenterPasswd.TabIndex = 2;
            _lblReenterPasswd.Text = "lblReenterPasswd";

            _textBoxPassword.Location = new Point(6, 42);
            _textBoxPassword.Name = "_textBoxPassword";
            _textBoxPassword.PasswordChar = '*';
            _textBoxPassword.Size = new Size(388, 21);
            _textBoxPassword.TabIndex = 1;
            _textBoxPassword.Text = "0000";
            _textBoxPassword.UseSystemPasswordChar = true;
            _textBoxPassword.TextChanged += new EventHandler(txtPassword_TextChanged);

            _labelEnterPasswd.AutoSize = true;
            _labelEnterPasswd.Location = new Point(3, 24);
            _labelEnterPasswd.Name = "_labelEnterPasswd";
            _labelEnterPasswd.Size = new Size(94, 15);
            _labelEnterPasswd.TabIndex = 0;
            _labelEnterPasswd.Text = "lblEnterPasswd";

            _checkBoxEnablePassword.AutoSize = true;
            _checkBoxEnablePassword.Location = new Point(32, 140);
            _checkBoxEnablePassword.Name = "_checkBoxEnablePassword";
            _checkBoxEnablePassword.Size = new Size(134, 19);
            _checkBoxEnablePassword.TabIndex = 8;
            _checkBoxEnablePassword.Text = "cbEnablePassword";
            _checkBoxEnablePassword.UseVisualStyleBackColor = true;
            _checkBoxEnablePassword.CheckedChanged += new EventHandler(checkBoxEnablePassword_CheckedChanged);

            _buttonLoadDefaultConfig.AutoEllipsis = true;
            _buttonLoadDefaultConfig.BackColor = Color.FromArgb(240, 240, 240);
            _buttonLoadDefaultConfig.Cursor = Cursors.Hand;
            _buttonLoadDefaultConfig.Location = new Point(32, 311);
            _buttonLoadDefaultConfig.Margin = new Padding(2, 3, 2, 3);
            _buttonLoadDefaultConfig.MyText = "bLoadDefaultConfig";
            _buttonLoadDefaultConfig.MyVisible = true;
            _buttonLoadDefaultConfig.Name = "_buttonLoadDefaultConfig";
            _buttonLoadDefaultConfig.Size = new Size(258, 39);
            _buttonLoadDefaultConfig.TabIndex = 1;
            _buttonLoadDefaultConfig.UseVisualStyleBackColor = false;
            _buttonLoadDefaultConfig.Click += new EventHandler(buttonLoadDefaultConfig_Click);

            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            Controls.Add(_checkBoxEnablePassword);
            Controls.Add(_groupBoxPassword);
            Controls.Add(_buttonLoadDefaultConfig);
            Controls.Add(_checkBoxLiveScanOnStartup);
            Controls.Add(_checkBoxSigQA);
            Controls.Add(_labelGeneralHeading);
            Controls.Add(cbAutostartUsbScan);
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            ForeColor = Color.FromArgb(20, 20, 20);
            Margin = new Padding(2, 3, 2, 3);
            Name = "ExtraSettingsPage";
            Size = new Size(500, 374);
            _groupBoxPassword.ResumeLayout(false);
            _groupBoxPassword.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

    }

    class LogSettingsPage : SettingsPageDesignerHelper
    {
        /// <summary>
        /// Builds the four log entries.
        /// </summary>
        private RenmeVia.settings.LogSettings settings;
        /// <summary>
        /// Separate from settings because the AMSI and shadow copy options are sent as scan
        /// settings, even though they appear on this page.
        /// </summary>
        private RenmeVia.settings.ScanSettings scanSettings;

        private System.ComponentModel.IContainer components;
        private CheckBox cbLogAll;
        private CheckBox cbLogfile;
        private CheckBox cbLogOverwrite;
        private CheckBox cbLogLivescan;
        private CheckBox cbAmsi;
        private CheckBox cbShadowCopyProtection;
        private Label labelLogU;
        private Label labelLogInfo;

        public LogSettingsPage()
        {
            settings = new RenmeVia.settings.LogSettings(Program.protoHelper);
            scanSettings = new RenmeVia.settings.ScanSettings(Program.protoHelper);

            InitializeComponent();
            SuspendLayout();
            PrepareControls();
            ResumeLayout(false);
            PerformLayout();
        }
        private void PrepareControls()
        {
            labelLogU.Text = RenmeVia.Lang.Get("SettingsLogUeberschrift");
            labelLogInfo.Text = RenmeVia.Lang.Get("SettingsLogInfo");
            cbLogLivescan.Text = RenmeVia.Lang.Get("SettingsLogSystemueberwachungmitprotokollieren");
            cbLogfile.Text = RenmeVia.Lang.Get("SettingsLogBerichtePruefungenerstellen");
            cbLogAll.Text = RenmeVia.Lang.Get("SettingsLogAlleDatenMitprotokollieren");
            cbLogOverwrite.Text = RenmeVia.Lang.Get("SettingsLogBerichteUeberschreiben");
            cbAmsi.Text = RenmeVia.Lang.Get("AmsiLoggingSetting");
            cbShadowCopyProtection.Text = RenmeVia.Lang.Get("VssLogging");
        }

        protected override string DoGetTitle()
        {
            return RenmeVia.Lang.Get("SettingsLog");
        }

        /// <summary>
        /// The handlers on this page listen to Click, which user input raises but setting Checked
        /// in code does not. Loading values here therefore does not report a modification.
        /// </summary>
        public override void UpdateControlsFromConfiguration()
        {
            cbLogfile.Checked = _settings._allSettings.ScanLog;
            cbLogLivescan.Checked = _settings._allSettings.LogLiveScan;
            cbLogAll.Checked = _settings._allSettings.ScanLogAll;
            cbLogOverwrite.Checked = _settings._allSettings.ScanLogOverride;
            cbAmsi.Checked = _settings._allSettings.AMSILogging;
            cbShadowCopyProtection.Checked = _settings._allSettings.ShadowCopyProtectionLogging;

            // Called after cbLogfile is loaded so the dependent boxes match its state.
            SetControlStyle();
        }

        public override SettingsAction RetrieveSettings()
        {
            var action = new SettingsAction();
            action.Settings.Add(settings.SetScanLog(cbLogfile.Checked));
            action.Settings.Add(settings.SetLogLiveScan(cbLogLivescan.Checked));
            action.Settings.Add(settings.SetScanLogAll(cbLogAll.Checked));
            action.Settings.Add(settings.SetScanLogOverride(cbLogOverwrite.Checked));
            // The Amsi and shadow copy entries come from scanSettings, not from the log settings
            // object.
            action.Settings.Add(scanSettings.SetAmsiProtection(cbAmsi.Checked));
            action.Settings.Add(scanSettings.SetShadowCopyDeletionProtection(cbShadowCopyProtection.Checked));

            return action;
        }

        public void SetControlStyle()
        {
            // cbLogOverwrite and cbLogAll apply only to report files, so they are locked while
            // cbLogfile is unchecked. Their checked values are still sent by RetrieveSettings.
            if (cbLogfile.Checked)
            {
                cbLogOverwrite.Enabled = true;
                cbLogAll.Enabled = true;
            }
            else
            {
                cbLogOverwrite.Enabled = false;
                cbLogAll.Enabled = false;
            }
        }

        /// <summary>
        /// Wired to cbLogfile. It updates the dependent boxes before reporting the change.
        /// </summary>
        private void setStyle_Click(object sender, EventArgs e)
        {
            SetControlStyle();
            NotifyAboutControlModification();
        }

        private void configChanged_Click(object sender, EventArgs e)
        {
            NotifyAboutControlModification();
        }

        protected override void Dispose(bool disposing)
        {
            // This class's InitializeComponent never assigns components, so the null check is what
            // prevents a dispose call on it here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Unlike the general page, no container is created here, because none of these controls
        /// needs one.
        /// </summary>
        private void InitializeComponent()
        {
            cbLogAll = new CheckBox();
            cbLogfile = new CheckBox();
            cbLogOverwrite = new CheckBox();
            cbLogLivescan = new CheckBox();
            cbAmsi = new CheckBox();
            cbShadowCopyProtection = new CheckBox();
            labelLogU = new Label();
            labelLogInfo = new Label();
            SuspendLayout();

            cbLogAll.AutoSize = true;
            cbLogAll.Cursor = Cursors.Hand;
            cbLogAll.Location = new Point(60, 240);
            cbLogAll.Margin = new Padding(2, 3, 2, 3);
            cbLogAll.Name = "cbLogAll";
            cbLogAll.Size = new Size(73, 19);
            cbLogAll.TabIndex = 2;
            cbLogAll.Text = "cbLogAll";
            cbLogAll.UseVisualStyleBackColor = true;
            cbLogAll.Click += new EventHandler(configChanged_Click);

            cbLogfile.AutoSize = true;
            cbLogfile.Cursor = Cursors.Hand;
            cbLogfile.Location = new Point(40, 200);
            cbLogfile.Margin = new Padding(2, 3, 2, 3);
            cbLogfile.Name = "cbLogfile";
            cbLogfile.Size = new Size(76, 19);
            cbLogfile.TabIndex = 1;
            cbLogfile.Text = "cbLogfile";
            cbLogfile.UseVisualStyleBackColor = true;
            cbLogfile.Click += new EventHandler(setStyle_Click);

            cbLogOverwrite.AutoSize = true;
            cbLogOverwrite.Cursor = Cursors.Hand;
            cbLogOverwrite.Location = new Point(60, 280);
            cbLogOverwrite.Margin = new Padding(2, 3, 2, 3);
            cbLogOverwrite.Name = "cbLogType";
            cbLogOverwrite.Size = new Size(85, 19);
            cbLogOverwrite.TabIndex = 3;
            cbLogOverwrite.Text = "cbLogType";
            cbLogOverwrite.UseVisualStyleBackColor = true;
            cbLogOverwrite.Click += new EventHandler(configChanged_Click);

            cbLogLivescan.AutoSize = true;
            cbLogLivescan.Cursor = Cursors.Hand;
            cbLogLivescan.Location = new Point(40, 160);
            cbLogLivescan.Margin = new Padding(2, 3, 2, 3);
            cbLogLivescan.Name = "cbLogLivescan";
            cbLogLivescan.Size = new Size(109, 19);
            cbLogLivescan.TabIndex = 0;
            cbLogLivescan.Text = "cbLogLivescan";
            cbLogLivescan.UseVisualStyleBackColor = true;
            cbLogLivescan.Click += new EventHandler(configChanged_Click);

            cbAmsi.AutoSize = true;
            cbAmsi.Cursor = Cursors.Hand;
            cbAmsi.Location = new Point(40, 80);
            cbAmsi.Margin = new Padding(2, 3, 2, 3);
            cbAmsi.Name = "cbAmsi";
            cbAmsi.Size = new Size(76, 20);
            cbAmsi.TabIndex = 0;
            cbAmsi.Text = "AMSI";
            cbAmsi.UseVisualStyleBackColor = true;
            cbAmsi.Click += new EventHandler(configChanged_Click);

            cbShadowCopyProtection.AutoSize = true;
            cbShadowCopyProtection.Cursor = Cursors.Hand;
            cbShadowCopyProtection.Location = new Point(40, 120);
            cbShadowCopyProtection.Margin = new Padding(2, 3, 2, 3);
            cbShadowCopyProtection.Name = "cbShadowCopyProtection";
            cbShadowCopyProtection.Size = new Size(76, 20);
            cbShadowCopyProtection.TabIndex = 0;
            cbShadowCopyProtection.Text = "Shadow Copy Deletion Protection";
            cbShadowCopyProtection.UseVisualStyleBackColor = true;
            cbShadowCopyProtection.Click += new EventHandler(configChanged_Click);

            labelLogU.AutoEllipsis = true;
            labelLogU.AutoSize = true;
            labelLogU.Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            labelLogU.Location = new Point(20, 20);
            labelLogU.Margin = new Padding(2, 0, 2, 0);
            labelLogU.Name = "labelLogU";
            labelLogU.Size = new Size(78, 16);
            labelLogU.TabIndex = 4;
            labelLogU.Text = "labelLogU";

            labelLogInfo.AutoEllipsis = true;
            labelLogInfo.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            labelLogInfo.Location = new Point(20, 50);
            labelLogInfo.Margin = new Padding(2, 0, 2, 0);
            labelLogInfo.Name = "labelLogInfo";
            labelLogInfo.Size = new Size(445, 25);
            labelLogInfo.TabIndex = 3;
            labelLogInfo.Text = "labelLogInfo";

            AutoScaleMode = AutoScaleMode.None;
            BackColor = SystemColors.Control;
            Controls.Add(cbLogAll);
            Controls.Add(cbLogfile);
            Controls.Add(cbLogOverwrite);
            Controls.Add(labelLogInfo);
            Controls.Add(cbLogLivescan);
            Controls.Add(cbAmsi);
            Controls.Add(cbShadowCopyProtection);
            Controls.Add(labelLogU);
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            ForeColor = Color.FromArgb(20, 20, 20);
            Margin = new Padding(2, 3, 2, 3);
            Name = "CConfigLog";
            Size = new Size(500, 374);
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
