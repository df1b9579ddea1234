/*
 * Implements the update settings page as a user control that moves automatic-update and proxy
 * options between the shared `settings.config` store and its checkboxes and text boxes.
 * `readConfigFile` fills the controls from the store, and `writeConfigFile` writes them back, so
 * the `settings` field must be assigned before either is called. `setControlStyle` enables or
 * disables the dependent options from the current checkbox states. Every user edit reports itself
 * through `settings.setConfigChanged`. The install button is shown or hidden depending on a pipe
 * command's reply.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Security.Principal;
using System.ComponentModel;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Drawing;

using renmevia;

namespace evlevel
{
	public class CConfigUpdate : UserControl
	{
		/// <summary>
		/// Assigned by the owner after construction; `readConfigFile`, `writeConfigFile` and every
		/// event handler dereference it.
		/// </summary>
		public CSettings settings;

		private System.ComponentModel.IContainer components;
		private CheckBox cbBinaryInstall;
		private CheckBox cbAutoUpdate;
		private CheckBox cbUpProxy;
		private GroupBox gbUpPfad;
		private TableLayoutPanel tableLayoutPanel1;
		private Label labelUpProxyS;
		private Label labelUpBenutzer;
		private Label labelUpPasswort;
		private Label labelUpPort2;
		private TextBox tbUpPort2;
		private TextBox tbUpProxyS;
		private TextBox tbUpBenutzer;
		private MaskedTextBox tbmUpPasswort;
		private Label labelAutoUpU;
		private Label labelAutoUpInfo;
		private System.Windows.Forms.Button bInstallBinary;

		public CConfigUpdate()
		{
			InitializeComponent();
			// Runs after `InitializeComponent` because the labels it writes only exist once that
			// has created them.
			setText();
		}

		private void setText()
		{
			this.labelAutoUpU.Text = CLanguage.Get(vuText.SettingsUpdateUeberschrift);
			this.labelAutoUpInfo.Text = CLanguage.Get(vuText.SettingsUpdateInfo);
			this.cbAutoUpdate.Text = CLanguage.Get(vuText.SettingsUpdateAutmatischUpdatessuchen);
			this.cbBinaryInstall.Text = CLanguage.Get(vuText.SettingsUpdatePruduktupdatesInstallieren);
			this.cbUpProxy.Text = CLanguage.Get(vuText.SettingsUpdateProxyserver);
			this.bInstallBinary.Text = CLanguage.Get(vuText.SettingsUpdateProduktupdatesJetztinstallieren);
			
			this.gbUpPfad.Text = CLanguage.Get(vuText.SettingsUpdateProxyeinstellungen);
			this.labelUpProxyS.Text = CLanguage.Get(vuText.SettingsUpdateServer);
			this.labelUpBenutzer.Text = CLanguage.Get(vuText.SettingsUpdateBenutzer);
			this.labelUpPasswort.Text = CLanguage.Get(vuText.SettingsUpdatePasswort);
			this.labelUpPort2.Text = CLanguage.Get(vuText.SettingsUpdatePort);
		}

		internal void readConfigFile()
		{
			// Any casing of YES checks the box; every other stored value, including an empty one,
			// clears it.
			if (this.settings.config.ReadValue("autoupdate/status").ToUpper() == "YES")
				this.cbAutoUpdate.Checked = true;
			else 
				this.cbAutoUpdate.Checked = false;

			if (this.settings.config.ReadValue("autoupdate/binaryupdate").ToUpper() == "YES")
				this.cbBinaryInstall.Checked = true;
			else
				this.cbBinaryInstall.Checked = false;

			if (this.settings.config.ReadValue("autoupdate/useproxy").ToUpper() == "YES")
				this.cbUpProxy.Checked = true;
			else
				this.cbUpProxy.Checked = false;


			this.tbUpBenutzer.Text = this.settings.config.ReadValue("autoupdate/proxyuser");
			this.tbmUpPasswort.Text = this.settings.config.ReadValue("autoupdate/proxypassword");
			char[] separator	= {':'};
			// The proxy is stored as one host:port string, so "proxy.local:8080" gives host
			// "proxy.local" and port "8080". `Split` always yields at least one element, and parts
			// after a second colon are ignored.
			string[] proxyParts	= this.settings.config.ReadValue("autoupdate/proxyserver").Split(separator);
			if (proxyParts.Length > 0)
			{
				this.tbUpProxyS.Text = proxyParts[0];
			}
			// Without a colon the port box is not touched and keeps whatever text it already had.
			if (proxyParts.Length > 1)
			{
				this.tbUpPort2.Text = proxyParts[1];
			}

			// Prüfen ob Binary installiert werden kann
			if (CProgram.pipeClient.WriteSimpleCommand("CHECK_FOR_BINARYINSTALL"))
			{
				// Shown only when the pipe command returns true.
				this.bInstallBinary.Visible = true;
			}
			else
			{
				this.bInstallBinary.Visible =  false;
			}

			// Called last so the enabled states reflect the checkbox values just loaded.
			this.setControlStyle();
		}

		internal void writeConfigFile()
		{
			if (this.cbBinaryInstall.Checked)
				this.settings.config.ChangeValue("YES", "autoupdate/binaryupdate");
			else
				this.settings.config.ChangeValue("NO", "autoupdate/binaryupdate");
			if (this.cbUpProxy.Checked)
				this.settings.config.ChangeValue("YES", "autoupdate/useproxy");
			else
				this.settings.config.ChangeValue("NO", "autoupdate/useproxy");
			if (this.cbAutoUpdate.Checked)
				this.settings.config.ChangeValue("YES", "autoupdate/status");
			else
				this.settings.config.ChangeValue("NO", "autoupdate/status");
			// Rebuilds the host:port string split in `readConfigFile`. An empty host stores an
			// empty string even if a port is filled, a host without a port is stored alone, and
			// otherwise "host:port" is stored.
			if (this.tbUpProxyS.Text == "")
			{
				this.settings.config.ChangeValue("", "autoupdate/proxyserver");
			}
			else if (this.tbUpPort2.Text == "")
			{
				this.settings.config.ChangeValue(this.tbUpProxyS.Text, "autoupdate/proxyserver");
			}
			else
			{
				this.settings.config.ChangeValue(this.tbUpProxyS.Text + ":" + this.tbUpPort2.Text, "autoupdate/proxyserver");
			}
			this.settings.config.ChangeValue(this.tbUpBenutzer.Text, "autoupdate/proxyuser");
			this.settings.config.ChangeValue(this.tbmUpPasswort.Text, "autoupdate/proxypassword");
        
			
		}

		internal void setControlStyle()
		{
			// Proxy fields are enabled only when both auto update and proxy are checked. With auto
			// update off, only the two checkboxes are disabled and `gbUpPfad` keeps its previous
			// `Enabled` state.
			if(this.cbAutoUpdate.Checked)
			{
				this.cbBinaryInstall.Enabled = true;
				this.cbUpProxy.Enabled = true;
                
				if (this.cbUpProxy.Checked)
				{
					this.gbUpPfad.Enabled = true;
				}
				else
				{
					this.gbUpPfad.Enabled = false;
				}
			}
			else
			{
				this.cbBinaryInstall.Enabled = false;
				this.cbUpProxy.Enabled = false;
			}

		}

		/// <summary>
		/// Wired to the auto-update and proxy checkboxes, whose state decides what else is enabled,
		/// so styles are recomputed before the change is flagged.
		/// </summary>
		private void setStyle_Click(object sender, EventArgs e)
		{
			this.setControlStyle();
			this.settings.setConfigChanged();
		}

		/// <summary>
		/// Wired to `cbBinaryInstall`, which affects no other control.
		/// </summary>
		private void configChanged_Click(object sender, EventArgs e)
		{
			this.settings.setConfigChanged();
		}

		private void bInstallBinary_Click(object sender, EventArgs e)
		{
			// Binary in einem seperaten Prozess installieren
			if ( CProgram.pipeClient.WriteSimpleCommand("INSTALL_BINARY"))
			{
				// After a successful install the main form is closed once the message is
				// dismissed.
				MessageBox.Show(CLanguage.Get(vuText.SettingsUpdateSoftwareAktualisiert), CProgram.productName);
                CMainForm.mainform.Close();
			}
		}

		/// <summary>
		/// Shared `KeyUp` handler for all four proxy text boxes; any key release, including
		/// navigation keys, flags a change.
		/// </summary>
		private void tbUpProxyS_KeyUp(object sender, KeyEventArgs e)
		{
			this.settings.setConfigChanged();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode muss nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.bInstallBinary = new System.Windows.Forms.Button();
			this.cbBinaryInstall = new System.Windows.Forms.CheckBox();
			this.cbAutoUpdate = new System.Windows.Forms.CheckBox();
			this.cbUpProxy = new System.Windows.Forms.CheckBox();
			this.gbUpPfad = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.labelUpProxyS = new System.Windows.Forms.Label();
			this.labelUpBenutzer = new System.Windows.Forms.Label();
			this.labelUpPasswort = new System.Windows.Forms.Label();
			this.labelUpPort2 = new System.Windows.Forms.Label();
			this.tbUpPort2 = new System.Windows.Forms.TextBox();
			this.tbUpProxyS = new System.Windows.Forms.TextBox();
			this.tbUpBenutzer = new System.Windows.Forms.TextBox();
			this.tbmUpPasswort = new System.Windows.Forms.MaskedTextBox();
			this.labelAutoUpU = new System.Windows.Forms.Label();
			this.labelAutoUpInfo = new System.Windows.Forms.Label();
			this.gbUpPfad.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bInstallBinary
			// 
			this.bInstallBinary.AutoEllipsis = true;
			this.bInstallBinary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
			this.bInstallBinary.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bInstallBinary.Location = new System.Drawing.Point(208, 77);
			this.bInstallBinary.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.bInstallBinary.Name = "bInstallBinary";
			this.bInstallBinary.Size = new System.Drawing.Size(215, 37);
			this.bInstallBinary.TabIndex = 12;
			this.bInstallBinary.Text = "bInstallBinary";
			this.bInstallBinary.UseVisualStyleBackColor = false;
			this.bInstallBinary.Visible = false;
			this.bInstallBinary.Click += new System.EventHandler(this.bInstallBinary_Click);
			// 
			// cbBinaryInstall
			// 
			this.cbBinaryInstall.AutoSize = true;
			this.cbBinaryInstall.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbBinaryInstall.Enabled = false;
			this.cbBinaryInstall.Location = new System.Drawing.Point(20, 156);
			this.cbBinaryInstall.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.cbBinaryInstall.Name = "cbBinaryInstall";
			this.cbBinaryInstall.Size = new System.Drawing.Size(106, 19);
			this.cbBinaryInstall.TabIndex = 11;
			this.cbBinaryInstall.Text = "cbBinaryInstall";
			this.cbBinaryInstall.UseVisualStyleBackColor = true;
			this.cbBinaryInstall.Click += new System.EventHandler(this.configChanged_Click);
			// 
			// cbAutoUpdate
			// 
			this.cbAutoUpdate.AutoSize = true;
			this.cbAutoUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbAutoUpdate.Location = new System.Drawing.Point(20, 122);
			this.cbAutoUpdate.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.cbAutoUpdate.Name = "cbAutoUpdate";
			this.cbAutoUpdate.Size = new System.Drawing.Size(103, 19);
			this.cbAutoUpdate.TabIndex = 10;
			this.cbAutoUpdate.Text = "cbAutoUpdate";
			this.cbAutoUpdate.UseVisualStyleBackColor = true;
			this.cbAutoUpdate.Click += new System.EventHandler(this.setStyle_Click);
			// 
			// cbUpProxy
			// 
			this.cbUpProxy.AutoSize = true;
			this.cbUpProxy.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbUpProxy.Enabled = false;
			this.cbUpProxy.Location = new System.Drawing.Point(20, 191);
			this.cbUpProxy.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.cbUpProxy.Name = "cbUpProxy";
			this.cbUpProxy.Size = new System.Drawing.Size(84, 19);
			this.cbUpProxy.TabIndex = 0;
			this.cbUpProxy.Text = "cbUpProxy";
			this.cbUpProxy.UseVisualStyleBackColor = true;
			this.cbUpProxy.Click += new System.EventHandler(this.setStyle_Click);
			// 
			// gbUpPfad
			// 
			this.gbUpPfad.Controls.Add(this.tableLayoutPanel1);
			this.gbUpPfad.Location = new System.Drawing.Point(20, 226);
			this.gbUpPfad.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.gbUpPfad.Name = "gbUpPfad";
			this.gbUpPfad.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.gbUpPfad.Size = new System.Drawing.Size(403, 129);
			this.gbUpPfad.TabIndex = 8;
			this.gbUpPfad.TabStop = false;
			this.gbUpPfad.Text = "gbUpPfad";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel1.Controls.Add(this.labelUpProxyS, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelUpBenutzer, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelUpPasswort, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.labelUpPort2, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.tbUpPort2, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.tbUpProxyS, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tbUpBenutzer, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.tbmUpPasswort, 1, 2);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 20);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(396, 103);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// labelUpProxyS
			// 
			this.labelUpProxyS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUpProxyS.AutoEllipsis = true;
			this.labelUpProxyS.AutoSize = true;
			this.labelUpProxyS.ForeColor = System.Drawing.Color.Black;
			this.labelUpProxyS.Location = new System.Drawing.Point(2, 9);
			this.labelUpProxyS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelUpProxyS.Name = "labelUpProxyS";
			this.labelUpProxyS.Size = new System.Drawing.Size(95, 15);
			this.labelUpProxyS.TabIndex = 6;
			this.labelUpProxyS.Text = "labelUpProxyS";
			// 
			// labelUpBenutzer
			// 
			this.labelUpBenutzer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUpBenutzer.AutoEllipsis = true;
			this.labelUpBenutzer.AutoSize = true;
			this.labelUpBenutzer.Location = new System.Drawing.Point(2, 36);
			this.labelUpBenutzer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelUpBenutzer.Name = "labelUpBenutzer";
			this.labelUpBenutzer.Size = new System.Drawing.Size(95, 30);
			this.labelUpBenutzer.TabIndex = 7;
			this.labelUpBenutzer.Text = "labelUpBenutzer";
			// 
			// labelUpPasswort
			// 
			this.labelUpPasswort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUpPasswort.AutoEllipsis = true;
			this.labelUpPasswort.AutoSize = true;
			this.labelUpPasswort.Location = new System.Drawing.Point(2, 70);
			this.labelUpPasswort.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelUpPasswort.Name = "labelUpPasswort";
			this.labelUpPasswort.Size = new System.Drawing.Size(95, 30);
			this.labelUpPasswort.TabIndex = 8;
			this.labelUpPasswort.Text = "labelUpPasswort";
			// 
			// labelUpPort2
			// 
			this.labelUpPort2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelUpPort2.AutoEllipsis = true;
			this.labelUpPort2.AutoSize = true;
			this.labelUpPort2.Location = new System.Drawing.Point(200, 9);
			this.labelUpPort2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelUpPort2.Name = "labelUpPort2";
			this.labelUpPort2.Size = new System.Drawing.Size(95, 15);
			this.labelUpPort2.TabIndex = 10;
			this.labelUpPort2.Text = "labelUpPort2";
			// 
			// tbUpPort2
			// 
			this.tbUpPort2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbUpPort2.BackColor = System.Drawing.Color.White;
			this.tbUpPort2.Location = new System.Drawing.Point(299, 6);
			this.tbUpPort2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.tbUpPort2.Name = "tbUpPort2";
			this.tbUpPort2.Size = new System.Drawing.Size(95, 21);
			this.tbUpPort2.TabIndex = 4;
			this.tbUpPort2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbUpProxyS_KeyUp);
			// 
			// tbUpProxyS
			// 
			this.tbUpProxyS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbUpProxyS.BackColor = System.Drawing.Color.White;
			this.tbUpProxyS.Location = new System.Drawing.Point(101, 6);
			this.tbUpProxyS.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.tbUpProxyS.Name = "tbUpProxyS";
			this.tbUpProxyS.Size = new System.Drawing.Size(95, 21);
			this.tbUpProxyS.TabIndex = 3;
			this.tbUpProxyS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbUpProxyS_KeyUp);
			// 
			// tbUpBenutzer
			// 
			this.tbUpBenutzer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbUpBenutzer.BackColor = System.Drawing.Color.White;
			this.tbUpBenutzer.Location = new System.Drawing.Point(101, 40);
			this.tbUpBenutzer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.tbUpBenutzer.Name = "tbUpBenutzer";
			this.tbUpBenutzer.Size = new System.Drawing.Size(95, 21);
			this.tbUpBenutzer.TabIndex = 5;
			this.tbUpBenutzer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbUpProxyS_KeyUp);
			// 
			// tbmUpPasswort
			// 
			this.tbmUpPasswort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbmUpPasswort.BackColor = System.Drawing.Color.White;
			this.tbmUpPasswort.BeepOnError = true;
			this.tbmUpPasswort.Location = new System.Drawing.Point(101, 75);
			this.tbmUpPasswort.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.tbmUpPasswort.Name = "tbmUpPasswort";
			this.tbmUpPasswort.PasswordChar = '*';
			this.tbmUpPasswort.Size = new System.Drawing.Size(95, 21);
			this.tbmUpPasswort.TabIndex = 6;
			this.tbmUpPasswort.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbUpProxyS_KeyUp);
			// 
			// labelAutoUpU
			// 
			this.labelAutoUpU.AutoEllipsis = true;
			this.labelAutoUpU.AutoSize = true;
			this.labelAutoUpU.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelAutoUpU.Location = new System.Drawing.Point(20, 20);
			this.labelAutoUpU.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAutoUpU.Name = "labelAutoUpU";
			this.labelAutoUpU.Size = new System.Drawing.Size(103, 16);
			this.labelAutoUpU.TabIndex = 5;
			this.labelAutoUpU.Text = "labelAutoUpU";
			// 
			// labelAutoUpInfo
			// 
			this.labelAutoUpInfo.AutoEllipsis = true;
			this.labelAutoUpInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.labelAutoUpInfo.Location = new System.Drawing.Point(20, 50);
			this.labelAutoUpInfo.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelAutoUpInfo.Name = "labelAutoUpInfo";
			this.labelAutoUpInfo.Size = new System.Drawing.Size(403, 64);
			this.labelAutoUpInfo.TabIndex = 4;
			this.labelAutoUpInfo.Text = "labelAutoUpInfo";
			// 
			// CConfigUpdate
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.bInstallBinary);
			this.Controls.Add(this.cbBinaryInstall);
			this.Controls.Add(this.labelAutoUpU);
			this.Controls.Add(this.cbAutoUpdate);
			this.Controls.Add(this.labelAutoUpInfo);
			this.Controls.Add(this.cbUpProxy);
			this.Controls.Add(this.gbUpPfad);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Name = "CConfigUpdate";
			this.Size = new System.Drawing.Size(458, 404);
			this.gbUpPfad.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
