using action;
using core;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace antivirus
{
    public sealed class Settings : Form
    {
        private static object _settingsLock = new object();
        private bool _controlsHaveBeenModified = false;
        private bool _initialLoadingFinished = false;
        private readonly Dictionary<string, SettingsPage> _settingsPages = new Dictionary<string, SettingsPage>();
		private readonly Dictionary<string, TabPage> _tabPages = new Dictionary<string, TabPage>();

        public RenmeVia.settings.SettingsList _allSettings = null;
        private RenmeVia.ProtoHelper protoHelper = null;

        private IContainer components = null;
        private TabPage tpUpdate;
        private TabPage tpExclusions;
        private TabPage tpLog;
        private TabPage tpGeneral;
        private CMyTabControl _tabControl;
        private LogSettingsPage configLog;
        private ExclusionSettingsPage configExclusions;
        private UpdateSettingsPage configUpdate;
        private ExtraSettingsPage configExtras;
        private MyModernButton bSubmitOK;
        private MyModernButton bSubmitCancel;
        private MyModernButton _buttonApply;

        public Settings(string initialPageName)
		{
            protoHelper = Program.protoHelper;
			InitializeComponent();
			AddToDictionaries("tpUpdate", configUpdate, tpUpdate);
			AddToDictionaries("tpLog", configLog, tpLog);
			AddToDictionaries("tpExclusions", configExclusions, tpExclusions);
			AddToDictionaries("tpExtras", configExtras, tpGeneral);
			SetText();
			if (_settingsPages.ContainsKey(initialPageName))
			{
				_tabControl.SelectTab(_tabPages[initialPageName]);
			}
		}

		private void AddToDictionaries(string name, SettingsPage settingsPage, TabPage tabPage)
		{
			_settingsPages.Add(name, settingsPage);
			_tabPages.Add(name, tabPage);
		}

		private void SetText()
		{
			// set text for settings screens
			foreach (KeyValuePair<string, SettingsPage> pair in this._settingsPages)
			{
				SettingsPage screen = pair.Value;
				TabPage tabPage = _tabPages[pair.Key];
				tabPage.Controls.Add(screen);
				tabPage.Text = screen.GetTitle();
				// tell config screen about settings window
				screen.SetContainingSettingsWindow(this);
			}

			
			// set text for buttons
			this.bSubmitCancel.MyText = RenmeVia.Lang.Get("Cancel");
			this.bSubmitOK.MyText = RenmeVia.Lang.Get("OK");
			this._buttonApply.MyText = RenmeVia.Lang.Get("Submit");
            this.Text = GetTitle();
        }

		private string GetTitle()
		{
			return RenmeVia.Lang.Get("WindowSettings");
		}

        private void Settings_KeyDown_P(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

		// pull all configuration from configuration file into the UI
		internal void LoadConfig()
		{
            _allSettings = protoHelper.ReadAllSettings();
			lock (_settingsLock)
			{
				foreach (KeyValuePair<string, SettingsPage> pair in _settingsPages)
				{
					SettingsPage screen = pair.Value;
					screen.UpdateControlsFromConfiguration();
				}
				this._controlsHaveBeenModified = false;
				this._buttonApply.Enabled = false;
			}
		}

        // save configuration
		internal bool WriteConfig()
        {
			lock (_settingsLock)
			{
                SettingsAction fullAction = new SettingsAction();

				foreach (KeyValuePair<string, SettingsPage> pair in _settingsPages)
				{
					SettingsPage screen = pair.Value;
                    fullAction.MergeFrom(screen.RetrieveSettings());
				}

                this.protoHelper.SetSettings(fullAction);

				this._controlsHaveBeenModified = false;
				this._buttonApply.Enabled = false;
			}

			this.Text = GetTitle();
            return true; // no operation can fail -> always returns true
        }

		// return false if any open input field has incorrect input
		private bool AllowModifications()
		{
			foreach (KeyValuePair<string, SettingsPage> pair in _settingsPages)
			{
				SettingsPage screen = pair.Value;
				if (screen.AllowModifications() == false)
				{
					this._tabControl.SelectTab(_tabPages[pair.Key]);
					return false;
				}
			}
			return true;			
		}

		// check authorization and write config
		private bool CheckAuthorizationAndWriteConfig()
		{
			if (!AllowModifications())
			{
				return false;
			}

			if (!WriteConfig())
			{
				return false;
			}

			// config was written successfully
			ClearControlModificationState();
            this._allSettings = protoHelper.ReadAllSettings();
            return true;
		}

		private void buttonApply_Click(object sender, EventArgs e)
		{
			CheckAuthorizationAndWriteConfig();
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			if (this._controlsHaveBeenModified)
			{
				if (CheckAuthorizationAndWriteConfig())
				{
					this.Close();
				}
			}
			else
			{
				this.Close();
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this._controlsHaveBeenModified = false;
			this.Close();
		}

		private void Settings_Load(object sender, EventArgs e)
		{
			LoadConfig();
			this._initialLoadingFinished = true;
		}

        private void Settings_FormClosing(object sender, FormClosingEventArgs e)
        {
				this._controlsHaveBeenModified = false;
        }

		internal void NotifyAboutControlModification()
		{
			if (this._initialLoadingFinished)
			{
				this._controlsHaveBeenModified = true;
				this._buttonApply.Enabled = true;
				this.bSubmitOK.Enabled = true;
                this.Text = GetTitle()+"*";
			}
		}

		private void ClearControlModificationState()
		{
			this._controlsHaveBeenModified = false;
			this._buttonApply.Enabled = false;
            this.Text = GetTitle();
		}

		internal void NotifyAboutInvalidInput()
		{
			this._buttonApply.Enabled = false;
			this.bSubmitOK.Enabled = false;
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
            this._tabControl = new CMyTabControl();
            this.tpUpdate = new TabPage();
            this.tpExclusions = new TabPage();
            this.tpLog = new TabPage();
            this.tpGeneral = new TabPage();
            this.bSubmitCancel = new MyModernButton(this.components);
            this.bSubmitOK = new MyModernButton(this.components);
            this._buttonApply = new MyModernButton(this.components);
            this._tabControl.SuspendLayout();
            this.SuspendLayout();
            this.configUpdate = new UpdateSettingsPage();
            this.configExclusions = new ExclusionSettingsPage();
            this.configLog = new LogSettingsPage();
            this.configExtras = new ExtraSettingsPage();
            // 
            // _tabControl
            // 
            this._tabControl.Controls.Add(this.tpUpdate);
            this._tabControl.Controls.Add(this.tpExclusions);
            this._tabControl.Controls.Add(this.tpLog);
            this._tabControl.Controls.Add(this.tpGeneral);
            this._tabControl.Location = new Point(15, 20);
            this._tabControl.Margin = new Padding(2, 3, 2, 3);
            this._tabControl.Name = "co";
            this._tabControl.SelectedIndex = 0;
            this._tabControl.Size = new Size(505, 404);
            this._tabControl.TabIndex = 0;
            // 
            // tpUpdate
            // 
            this.tpUpdate.BackColor = Color.White;
            this.tpUpdate.Location = new Point(4, 24);
            this.tpUpdate.Margin = new Padding(2, 3, 2, 3);
            this.tpUpdate.Name = "tpUpdate";
            this.tpUpdate.Padding = new Padding(2, 3, 2, 3);
            this.tpUpdate.Size = new Size(497, 376);
            this.tpUpdate.TabIndex = 1;
            // 
            // configUpdate
            // 
            this.configUpdate.BackColor = Color.White;
            this.configUpdate.Dock = DockStyle.Fill;
            this.configUpdate.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.configUpdate.ForeColor = Color.FromArgb(20, 20, 20);
            this.configUpdate.Location = new Point(2, 3);
            this.configUpdate.Margin = new Padding(4);
            this.configUpdate.Name = "configUpdate";
            this.configUpdate.Size = new Size(446, 372);
            this.configUpdate.TabIndex = 0;
            // 
            // tpExclusions
            // 
            this.tpExclusions.BackColor = Color.White;
            this.tpExclusions.Location = new Point(4, 24);
            this.tpExclusions.Margin = new Padding(2, 3, 2, 3);
            this.tpExclusions.Name = "tpExclusions";
            this.tpExclusions.Padding = new Padding(2, 3, 2, 3);
            this.tpExclusions.Size = new Size(497, 376);
            this.tpExclusions.TabIndex = 2;
            // 
            // configExclusions
            // 
            this.configExclusions.BackColor = Color.White;
            this.configExclusions.Dock = DockStyle.Fill;
            this.configExclusions.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.configExclusions.ForeColor = Color.FromArgb(20, 20, 20);
            this.configExclusions.Location = new Point(2, 3);
            this.configExclusions.Margin = new Padding(4);
            this.configExclusions.Name = "configExclusions";
            this.configExclusions.Size = new Size(446, 372);
            this.configExclusions.TabIndex = 0;
            // 
            // tpLog
            // 
            this.tpLog.BackColor = Color.White;
            this.tpLog.Location = new Point(4, 24);
            this.tpLog.Margin = new Padding(2, 3, 2, 3);
            this.tpLog.Name = "tpLog";
            this.tpLog.Padding = new Padding(2, 3, 2, 3);
            this.tpLog.Size = new Size(497, 376);
            this.tpLog.TabIndex = 3;
            // 
            // configLog
            // 
            this.configLog.BackColor = Color.White;
            this.configLog.Dock = DockStyle.Fill;
            this.configLog.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.configLog.ForeColor = Color.FromArgb(20, 20, 20);
            this.configLog.Location = new Point(2, 3);
            this.configLog.Margin = new Padding(4);
            this.configLog.Name = "configLog";
            this.configLog.Size = new Size(446, 372);
            this.configLog.TabIndex = 0;
            // 
            // tpGeneral
            // 
            this.tpGeneral.BackColor = Color.White;
            this.tpGeneral.Location = new Point(4, 24);
            this.tpGeneral.Margin = new Padding(2, 3, 2, 3);
            this.tpGeneral.Name = "tpGeneral";
            this.tpGeneral.Padding = new Padding(2, 3, 2, 3);
            this.tpGeneral.Size = new Size(497, 376);
            this.tpGeneral.TabIndex = 5;
            this.tpGeneral.UseVisualStyleBackColor = true;
            // 
            // configExtras
            // 
            this.configExtras.BackColor = Color.White;
            this.configExtras.Dock = DockStyle.Fill;
            this.configExtras.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.configExtras.ForeColor = Color.FromArgb(20, 20, 20);
            this.configExtras.Location = new Point(2, 3);
            this.configExtras.Margin = new Padding(4);
            this.configExtras.Name = "configExtras";
            this.configExtras.Size = new Size(446, 372);
            this.configExtras.TabIndex = 0;
            // 
            // bSubmitCancel
            // 
            this.bSubmitCancel.BackColor = Color.FromArgb(240, 240, 240);
            this.bSubmitCancel.Cursor = Cursors.Hand;
            this.bSubmitCancel.Enabled = true;
            this.bSubmitCancel.Location = new Point(315, 430);
            this.bSubmitCancel.Margin = new Padding(2, 3, 2, 3);
            this.bSubmitCancel.MyVisible = true;
            this.bSubmitCancel.Name = "bSubmitCancel";
            this.bSubmitCancel.Size = new Size(100, 26);
            this.bSubmitCancel.TabIndex = 3;
            this.bSubmitCancel.UseVisualStyleBackColor = false;
            this.bSubmitCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // bSubmitOK
            // 
            this.bSubmitOK.BackColor = Color.FromArgb(240, 240, 240);
            this.bSubmitOK.Cursor = Cursors.Hand;
            this.bSubmitOK.Enabled = true;
            this.bSubmitOK.Location = new Point(210, 430);
            this.bSubmitOK.Margin = new Padding(2, 3, 2, 3);
            this.bSubmitOK.MyVisible = true;
            this.bSubmitOK.Name = "bSubmitOK";
            this.bSubmitOK.Size = new Size(100, 26);
            this.bSubmitOK.TabIndex = 2;
            this.bSubmitOK.UseVisualStyleBackColor = false;
            this.bSubmitOK.Click += new EventHandler(this.buttonOk_Click);
            // 
            // _buttonApply
            // 
            this._buttonApply.BackColor = Color.FromArgb(240, 240, 240);
            this._buttonApply.Cursor = Cursors.Hand;
            this._buttonApply.Enabled = false;
            this._buttonApply.Location = new Point(420, 430);
            this._buttonApply.Margin = new Padding(2, 3, 2, 3);
            this._buttonApply.MyVisible = true;
            this._buttonApply.Name = "bSubmit";
            this._buttonApply.Size = new Size(100, 26);
            this._buttonApply.TabIndex = 1;
            this._buttonApply.UseVisualStyleBackColor = false;
            this._buttonApply.Click += new EventHandler(this.buttonApply_Click);
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = (Image)Branding.Images["background_window"];
            this.BackColor = Branding.GetBackColor(this.BackgroundImage);
            this.ClientSize = new Size(535, 480);
            this.Controls.Add(this.bSubmitCancel);
            this.Controls.Add(this.bSubmitOK);
            this.Controls.Add(this._buttonApply);
            this.Controls.Add(this._tabControl);
            this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = Color.FromArgb(20, 20, 20);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(2, 3, 2, 3);
            this.MaximizeBox = false;
            this.Name = "CSettings";
            this.Icon = Branding.MainIcon;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.FormClosing += new FormClosingEventHandler(this.Settings_FormClosing);
            this.Load += new EventHandler(this.Settings_Load);
            this.KeyDown += new KeyEventHandler(this.Settings_KeyDown_P);
            this._tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
