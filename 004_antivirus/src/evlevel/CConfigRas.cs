using System;
using System.ComponentModel;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// Dialup configuration for this Application
	/// </summary>
	public class CConfigRas : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.Label labelText;
		private System.Windows.Forms.Label labelText3;
		private System.Windows.Forms.Label labelText2;
		private System.Windows.Forms.Label labelText1;
		private System.Windows.Forms.DomainUpDown udIntervalTo;
		private System.Windows.Forms.DomainUpDown udIntervalFrom;
		private System.Windows.Forms.ComboBox cbDfue;
		private System.Windows.Forms.CheckBox cbDialAutomatic;
		private System.Windows.Forms.Label labelRasU;

		/// <summary>
		/// Must be assigned before readConfigFile, writeConfigFile or any control event runs, since
		/// all of them use its config or setConfigChanged.
		/// </summary>
		public CSettings settings;

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		private void InitializeComponent()
		{
			this.labelText = new System.Windows.Forms.Label();
			this.labelText3 = new System.Windows.Forms.Label();
			this.labelText2 = new System.Windows.Forms.Label();
			this.labelText1 = new System.Windows.Forms.Label();
			this.udIntervalTo = new System.Windows.Forms.DomainUpDown();
			this.udIntervalFrom = new System.Windows.Forms.DomainUpDown();
			this.cbDfue = new System.Windows.Forms.ComboBox();
			this.cbDialAutomatic = new System.Windows.Forms.CheckBox();
			this.labelRasU = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelText
			// 
			this.labelText.AutoEllipsis = true;
			this.labelText.AutoSize = true;
			this.labelText.Location = new System.Drawing.Point(20, 50);
			this.labelText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelText.Name = "labelText";
			this.labelText.Size = new System.Drawing.Size(56, 15);
			this.labelText.TabIndex = 13;
			this.labelText.Text = "labelText";
			// 
			// labelText3
			// 
			this.labelText3.AutoEllipsis = true;
			this.labelText3.Location = new System.Drawing.Point(20, 250);
			this.labelText3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelText3.Name = "labelText3";
			this.labelText3.Size = new System.Drawing.Size(403, 118);
			this.labelText3.TabIndex = 12;
			this.labelText3.Text = "labelText3";
			// 
			// labelText2
			// 
			this.labelText2.AutoEllipsis = true;
			this.labelText2.Location = new System.Drawing.Point(144, 207);
			this.labelText2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelText2.Name = "labelText2";
			this.labelText2.Size = new System.Drawing.Size(91, 15);
			this.labelText2.TabIndex = 11;
			this.labelText2.Text = "labelText2";
			this.labelText2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// labelText1
			// 
			this.labelText1.AutoEllipsis = true;
			this.labelText1.AutoSize = true;
			this.labelText1.Location = new System.Drawing.Point(20, 170);
			this.labelText1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelText1.Name = "labelText1";
			this.labelText1.Size = new System.Drawing.Size(63, 15);
			this.labelText1.TabIndex = 10;
			this.labelText1.Text = "labelText1";
			// 
			// udIntervalTo
			// 
			this.udIntervalTo.BackColor = System.Drawing.Color.WhiteSmoke;
			this.udIntervalTo.Cursor = System.Windows.Forms.Cursors.Default;
			this.udIntervalTo.ForeColor = System.Drawing.Color.Black;
			this.udIntervalTo.Location = new System.Drawing.Point(239, 205);
			this.udIntervalTo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.udIntervalTo.Name = "udIntervalTo";
			this.udIntervalTo.ReadOnly = true;
			this.udIntervalTo.Size = new System.Drawing.Size(117, 21);
			this.udIntervalTo.TabIndex = 9;
			this.udIntervalTo.Click += new System.EventHandler(this.udIntervalFrom_To_Click);
			// 
			// udIntervalFrom
			// 
			this.udIntervalFrom.BackColor = System.Drawing.Color.WhiteSmoke;
			this.udIntervalFrom.Cursor = System.Windows.Forms.Cursors.Default;
			this.udIntervalFrom.ForeColor = System.Drawing.Color.Black;
			this.udIntervalFrom.Location = new System.Drawing.Point(23, 205);
			this.udIntervalFrom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.udIntervalFrom.Name = "udIntervalFrom";
			this.udIntervalFrom.ReadOnly = true;
			this.udIntervalFrom.Size = new System.Drawing.Size(117, 21);
			this.udIntervalFrom.TabIndex = 8;
			this.udIntervalFrom.Click += new System.EventHandler(this.udIntervalFrom_To_Click);
			// 
			// cbDfue
			// 
			this.cbDfue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDfue.FormattingEnabled = true;
			this.cbDfue.Location = new System.Drawing.Point(23, 90);
			this.cbDfue.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.cbDfue.Name = "cbDfue";
			this.cbDfue.Size = new System.Drawing.Size(227, 23);
			this.cbDfue.TabIndex = 7;
			this.cbDfue.SelectedIndexChanged += new System.EventHandler(this.cbDfue_SelectedIndexChanged);
			this.cbDfue.DropDown += new System.EventHandler(CStaticFunctions.AdjustWidthComboBox_DropDown);
			// 
			// cbDialAutomatic
			// 
			this.cbDialAutomatic.AutoSize = true;
			this.cbDialAutomatic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.cbDialAutomatic.Location = new System.Drawing.Point(23, 130);
			this.cbDialAutomatic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.cbDialAutomatic.Name = "cbDialAutomatic";
			this.cbDialAutomatic.Size = new System.Drawing.Size(115, 19);
			this.cbDialAutomatic.TabIndex = 7;
			this.cbDialAutomatic.Text = "cbDialAutomatic";
			this.cbDialAutomatic.UseVisualStyleBackColor = true;
			this.cbDialAutomatic.Click += new System.EventHandler(this.cbDfue_SelectedIndexChanged);
			// 
			// labelRasU
			// 
			this.labelRasU.AutoEllipsis = true;
			this.labelRasU.AutoSize = true;
			this.labelRasU.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.labelRasU.Location = new System.Drawing.Point(20, 20);
			this.labelRasU.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.labelRasU.Name = "labelRasU";
			this.labelRasU.Size = new System.Drawing.Size(78, 16);
			this.labelRasU.TabIndex = 14;
			this.labelRasU.Text = "labelRasU";
			// 
			// CConfigRas
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.labelRasU);
			this.Controls.Add(this.labelText);
			this.Controls.Add(this.labelText3);
			this.Controls.Add(this.labelText2);
			this.Controls.Add(this.cbDialAutomatic);
			this.Controls.Add(this.labelText1);
			this.Controls.Add(this.cbDfue);
			this.Controls.Add(this.udIntervalTo);
			this.Controls.Add(this.udIntervalFrom);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Name = "CConfigRas";
			this.Size = new System.Drawing.Size(458, 404);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Create Object of Dialup Configuration
		/// </summary>
		public CConfigRas()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Captions and hour lists are filled here, independent of config, so readConfigFile
			// only has to select indexes.
			setText();
		}

		private void setText()
		{
			labelRasU.Text = CLanguage.Get(vuText.SettingsRasUeberschrift);
			labelText.Text = CLanguage.Get(vuText.SettingsRasAuswaehlen);
			cbDialAutomatic.Text = CLanguage.Get(vuText.SettingsRasAutomatischWaehlen);
			labelText1.Text = CLanguage.Get(vuText.SettingsRasAutomatischEinwaehlenZwischen);
			labelText2.Text = CLanguage.Get(vuText.SettingsRasUnd);
			labelText3.Text = CLanguage.Get(vuText.SettingsRasVerbindungInfo);

			// Index 0 shows hour 0, and the loop adds hours 23 down to 0 at indexes 1 to 24, so
			// both ends show hour 0. For k from 1 to 24 the hour is 24 - k; for example, index 4
			// is hour 20.
			this.udIntervalFrom.Items.Add("0" + CLanguage.Get(vuText.SettingsRasUhr));
			for(int i = 23;i>-1;i--)
				this.udIntervalFrom.Items.Add(i + CLanguage.Get(vuText.SettingsRasUhr));
			this.udIntervalTo.Items.Add("0" + CLanguage.Get(vuText.SettingsRasUhr));
			for(int i = 23;i>-1;i--)
				this.udIntervalTo.Items.Add(i + CLanguage.Get(vuText.SettingsRasUhr));
		}

		/// <summary>
		/// read settings from configfile
		/// </summary>
		internal void readConfigFile()
		{
			// Index 0 of cbDfue is the no-connection entry; writeConfigFile and setControlStyle
			// rely on that position. Each call appends all entries again.
			cbDfue.Items.Add(CLanguage.Get(vuText.SettingsRasKeineVerbindung));
			cbDfue.Items.AddRange(CProgram.pipeClient.getRas());
			// Compared after ToUpper, so any casing of yes checks the box; any other value,
			// including empty, unchecks it.
			if(settings.config.ReadValue("autoupdate/autodial").ToUpper() == "YES")
				this.cbDialAutomatic.Checked = true;
			else
				this.cbDialAutomatic.Checked = false;

			string rasName;

			rasName = settings.config.ReadValue("autoupdate/rasname");
			if(rasName == "")
				cbDfue.SelectedIndex = 0;
			else
			{
				// There is no break, so with duplicate names the last match is selected, and with
				// no match nothing is selected. Setting SelectedIndex raises SelectedIndexChanged,
				// which also calls settings.setConfigChanged.
				for(int i = 0;i < this.cbDfue.Items.Count;i++)
				{
					string item;
					item = System.Convert.ToString(cbDfue.Items[i]);
					if(rasName == item)
						cbDfue.SelectedIndex = i;
				}
			}

			int intervalfrom;
			int intervalto;
			intervalfrom = settings.config.ReadValueInt("autoupdate/intervalfrom", 0);
			intervalto = settings.config.ReadValueInt("autoupdate/intervalto", 24);

			// Out-of-range hours are clamped. The intervalto default of 24 becomes 23, so with no
			// stored values the window is 0 to 23, shown at indexes 24 and 1.
			if(intervalfrom < 0 || intervalfrom > 23)
				intervalfrom = 0;
			if(intervalto < 0 || intervalto > 23)
				intervalto = 23;

			udIntervalFrom.SelectedIndex = 24 - intervalfrom;
			udIntervalTo.SelectedIndex = 24 - intervalto;

			setControlStyle();
		}

		/// <summary>
		/// write settings to config file
		/// </summary>
		internal void writeConfigFile()
		{
			int intervalfrom;
			int intervalto;
			// Inverse of the read mapping: index 1 gives 23 and index 24 gives 0. Index 0 gives
			// 24, which the range check turns into 0 for the start and 23 for the end.
			intervalfrom = 24 - udIntervalFrom.SelectedIndex;
			intervalto = 24 - udIntervalTo.SelectedIndex;

			if(intervalfrom < 0 || intervalfrom > 23)
				intervalfrom = 0;
			if(intervalto < 0 || intervalto > 23)
				intervalto = 23;

			settings.config.ChangeValue(intervalfrom.ToString(), "autoupdate/intervalfrom");
			settings.config.ChangeValue(intervalto.ToString(), "autoupdate/intervalto");

			// The no-connection entry is stored as an empty name, which readConfigFile maps back
			// to index 0.
			if(cbDfue.SelectedIndex == 0)
				settings.config.ChangeValue("", "autoupdate/rasname");
			else
				settings.config.ChangeValue(cbDfue.Text, "autoupdate/rasname");

			if(this.cbDialAutomatic.Checked)
				settings.config.ChangeValue("YES", "autoupdate/autodial");
			else
				settings.config.ChangeValue("NO", "autoupdate/autodial");
		}

		/// <summary>
		/// Enables the auto-dial checkbox only when a real connection is chosen, and the hour
		/// controls and their labels only when auto-dial is also checked. Choosing no connection
		/// also unchecks auto-dial.
		/// </summary>
		internal void setControlStyle()
		{
			if(this.cbDfue.SelectedIndex == 0)
			{
				this.cbDialAutomatic.Enabled = false;
				udIntervalFrom.Enabled = false;
				udIntervalTo.Enabled = false;
				labelText1.Enabled = false;
				labelText2.Enabled = false;
				labelText3.Enabled = false;
				this.cbDialAutomatic.Checked = false;
			}
			else
			{
				this.cbDialAutomatic.Enabled = true;
				if(this.cbDialAutomatic.Checked)
				{
					udIntervalFrom.Enabled = true;
					udIntervalTo.Enabled = true;
					labelText1.Enabled = true;
					labelText2.Enabled = true;
					labelText3.Enabled = true;
					// Swaps between the two hour-0 entries: index 0 moves to 24 and returns early,
					// leaving udIntervalFrom unchanged in that call, while index 24 moves to 0.
					if(udIntervalTo.SelectedIndex == 0)
					{
						udIntervalTo.SelectedIndex = 24;
						return;
					}
					else if(udIntervalTo.SelectedIndex == 24)
						udIntervalTo.SelectedIndex = 0;

					if(udIntervalFrom.SelectedIndex == 0)
					{
						udIntervalFrom.SelectedIndex = 24;
						return;
					}
					else if(udIntervalFrom.SelectedIndex == 24)
						udIntervalFrom.SelectedIndex = 0;
				}
				else
				{
					udIntervalFrom.Enabled = false;
					udIntervalTo.Enabled = false;
					labelText1.Enabled = false;
					labelText2.Enabled = false;
					labelText3.Enabled = false;
				}
			}
		}
		
		#region Control Events
		/// <summary>
		/// Also wired to cbDialAutomatic.Click, so ticking the checkbox refreshes the enabled
		/// states as well.
		/// </summary>
		private void cbDfue_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.setControlStyle();
			settings.setConfigChanged();
		}

		private void udIntervalFrom_To_Click(object sender, System.EventArgs e)
		{
			settings.setConfigChanged();
		}
		#endregion
	}
}
