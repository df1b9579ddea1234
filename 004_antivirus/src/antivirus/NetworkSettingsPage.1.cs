/*
 * Shows and edits the dial-up connection settings stored under the "autoupdate/" keys of the
 * configuration. DoUpdateControlsFromConfiguration fills the connection list from the pipe client
 * and copies the stored values into the controls. DoWriteConfigurationFromControls writes them
 * back. SetControlStyle enables or disables the dial options depending on the chosen connection
 * and the automatic-dial check box. The change handlers call SetControlStyle and report each edit
 * through NotifyAboutControlModification. Both directions map hours to list positions as index =
 * 24 - hour.
 */
using renmevia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace antivirus
{
    class NetworkSettingsPage : SettingsPageDesignerHelper
    {
        /// <summary>
        /// Layout is suspended while the drop-down width handler is attached and the texts and hour
        /// lists are filled, so the page is laid out once at the end.
        /// </summary>
        public NetworkSettingsPage()
        {
            InitializeComponent();

            SuspendLayout();

            cbDfue.DropDown += StaticFunctions.AdjustWidthComboBox_DropDown;

            PrepareControls();

            ResumeLayout(false);
            PerformLayout();
        }

        private void PrepareControls()
        {
            labelRasU.Text = CLanguage.Get(vuText.SettingsRasUeberschrift);
            labelText.Text = CLanguage.Get(vuText.SettingsRasAuswaehlen);
            cbDialAutomatic.Text = CLanguage.Get(vuText.SettingsRasAutomatischWaehlen);
            labelText1.Text = CLanguage.Get(vuText.SettingsRasAutomatischEinwaehlenZwischen);
            labelText2.Text = CLanguage.Get(vuText.SettingsRasUnd);
            labelText3.Text = CLanguage.Get(vuText.SettingsRasVerbindungInfo);

            // Each picker gets 25 entries. Index 0 shows hour 0, then indices 1 to 24 show hours
            // 23 down to 0. Index k stands for hour 24 - k, and hour 0 appears twice, at index 0
            // and at index 24.
            udIntervalFrom.Items.Add(0 + " " + CLanguage.Get(vuText.SettingsRasUhr));
            for (int i = 23; i > -1; i--)
            {
                udIntervalFrom.Items.Add(i + " " + CLanguage.Get(vuText.SettingsRasUhr));
            }

            udIntervalTo.Items.Add(0 + " " + CLanguage.Get(vuText.SettingsRasUhr));
            for (int i = 23; i > -1; i--)
            {
                udIntervalTo.Items.Add(i + " " + CLanguage.Get(vuText.SettingsRasUhr));
            }
        }

        protected override string DoGetTitle()
        {
            return CLanguage.Get(vuText.SettingsRas);
        }

        protected override void DoUpdateControlsFromConfiguration(ref Configuration configuration)
        {
            // Index 0 is the no-connection entry, and the connection names from the pipe client
            // follow it. The write and style code treat index 0 as "no connection chosen".
            cbDfue.Items.Add(CLanguage.Get(vuText.SettingsRasKeineVerbindung));

            List<string> dialNames = new List<string>();
            Program.PipeClient.GetRASNamesCommand(ref dialNames);
            cbDfue.Items.AddRange(dialNames.ToArray());

            cbDialAutomatic.Checked = configuration.ReadValueBool("autoupdate/autodial", false);

            string dialName = configuration.ReadValue("autoupdate/rasname");

            // An empty stored name selects the no-connection entry. Otherwise the loop keeps the
            // last item whose text equals the name, and if none matches, the selection is left
            // unchanged.
            if (dialName == "")
            {
                cbDfue.SelectedIndex = 0;
            }
            else
            {
                for (int i = 0; i < cbDfue.Items.Count; i++)
                {
                    string itemAsString = Convert.ToString(cbDfue.Items[i]);
                    if (dialName == itemAsString)
                    {
                        cbDfue.SelectedIndex = i;
                    }
                }
            }

            int intervalFrom = configuration.ReadValueInt("autoupdate/intervalfrom", 0);
            int intervalTo = configuration.ReadValueInt("autoupdate/intervalto", 24);

            // Out-of-range hours are clamped before they are mapped to an index. A missing "to"
            // value defaults to 24, becomes 23 and maps to index 1, while "from" 0 maps to index
            // 24.
            if (intervalFrom < 0 || intervalFrom > 23)
            {
                intervalFrom = 0;
            }
            if (intervalTo < 0 || intervalTo > 23)
            {
                intervalTo = 23;
            }

            udIntervalFrom.SelectedIndex = 24 - intervalFrom;
            udIntervalTo.SelectedIndex = 24 - intervalTo;
            SetControlStyle();
        }

        protected override void DoWriteConfigurationFromControls(ref Configuration configuration)
        {
            // Reverses the load mapping: index 5 gives hour 19, and index 0 gives 24, which the
            // range check stores as 23.
            int intervalFrom = 24 - udIntervalFrom.SelectedIndex;
            int intervalTo = 24 - udIntervalTo.SelectedIndex;

            if (intervalFrom < 0 || intervalFrom > 23)
            {
                intervalFrom = 0;
            }
            if (intervalTo < 0 || intervalTo > 23)
            {
                intervalTo = 23;
            }

            configuration.ChangeValue(intervalFrom.ToString(), "autoupdate/intervalfrom");
            configuration.ChangeValue(intervalTo.ToString(), "autoupdate/intervalto");
            // The no-connection entry is saved as an empty name, which is the value the load code
            // checks for.
            if (cbDfue.SelectedIndex == 0)
            {
                configuration.ChangeValue("", "autoupdate/rasname");
            }
            else
            {
                configuration.ChangeValue(cbDfue.Text, "autoupdate/rasname");
            }
            configuration.WriteBool(cbDialAutomatic.Checked, "autoupdate/autodial");
        }

        /// <summary>
        /// With no connection chosen, every dial option is disabled and automatic dialing is
        /// unchecked. Otherwise the pickers and their labels follow the check box.
        /// </summary>
        internal void SetControlStyle()
        {
            if (cbDfue.SelectedIndex == 0)
            {
                cbDialAutomatic.Enabled = false;
                udIntervalFrom.Enabled = false;
                udIntervalTo.Enabled = false;
                labelText1.Enabled = false;
                labelText2.Enabled = false;
                labelText3.Enabled = false;
                cbDialAutomatic.Checked = false;
            }
            else
            {
                cbDialAutomatic.Enabled = true;
                if (cbDialAutomatic.Checked)
                {
                    udIntervalFrom.Enabled = true;
                    udIntervalTo.Enabled = true;
                    labelText1.Enabled = true;
                    labelText2.Enabled = true;
                    labelText3.Enabled = true;
                    // Indices 0 and 24 both show hour 0, and a picker at either one is moved to
                    // the other. The early returns skip the remaining checks once the "to" or
                    // "from" picker has been moved off index 0.
                    if (udIntervalTo.SelectedIndex == 0)
                    {
                        udIntervalTo.SelectedIndex = 24;
                        return;
                    }
                    if (udIntervalTo.SelectedIndex == 24)
                    {
                        udIntervalTo.SelectedIndex = 0;
                    }
                    if (udIntervalFrom.SelectedIndex == 0)
                    {
                        udIntervalFrom.SelectedIndex = 24;
                        return;
                    }
                    if (udIntervalFrom.SelectedIndex == 24)
                    {
                        udIntervalFrom.SelectedIndex = 0;
                    }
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

        /// <summary>
        /// The designer wires this to both the combo box selection change and the check box click,
        /// so either edit refreshes the enabled states before the change is reported.
        /// </summary>
        private void cbDfue_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlStyle();
            NotifyAboutControlModification();
        }

        /// <summary>
        /// Shared Click handler of both hour pickers. It only reports the change, because the
        /// values are read when the configuration is written.
        /// </summary>
        private void udIntervalFrom_To_Click(object sender, EventArgs e)
        {
            NotifyAboutControlModification();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal go ahead when no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRasU = new System.Windows.Forms.Label();
            this.labelText = new System.Windows.Forms.Label();
            this.labelText3 = new System.Windows.Forms.Label();
            this.labelText2 = new System.Windows.Forms.Label();
            this.cbDialAutomatic = new System.Windows.Forms.CheckBox();
            this.labelText1 = new System.Windows.Forms.Label();
            this.cbDfue = new System.Windows.Forms.ComboBox();
            this.udIntervalTo = new System.Windows.Forms.DomainUpDown();
            this.udIntervalFrom = new System.Windows.Forms.DomainUpDown();
            this.SuspendLayout();
            // 
            // labelRasU
            // 
            this.labelRasU.AutoEllipsis = true;
            this.labelRasU.AutoSize = true;
            this.labelRasU.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelRasU.Location = new System.Drawing.Point(20, 20);
            this.labelRasU.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelRasU.Name = "labelRasU";
            this.labelRasU.Size = new System.Drawing.Size(78, 16);
            this.labelRasU.TabIndex = 14;
            this.labelRasU.Text = "labelRasU";
            // 
            // labelText
            // 
            this.labelText.AutoEllipsis = true;
            this.labelText.AutoSize = true;
            this.labelText.Location = new System.Drawing.Point(20, 72);
            this.labelText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelText.Name = "labelText";
            this.labelText.Size = new System.Drawing.Size(55, 15);
            this.labelText.TabIndex = 13;
            this.labelText.Text = "labelText";
            // 
            // labelText3
            // 
            this.labelText3.AutoEllipsis = true;
            this.labelText3.Location = new System.Drawing.Point(47, 204);
            this.labelText3.Name = "labelText3";
            this.labelText3.Size = new System.Drawing.Size(431, 118);
            this.labelText3.TabIndex = 12;
            this.labelText3.Text = "labelText3";
            // 
            // labelText2
            // 
            this.labelText2.AutoEllipsis = true;
            this.labelText2.Location = new System.Drawing.Point(171, 173);
            this.labelText2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelText2.Name = "labelText2";
            this.labelText2.Size = new System.Drawing.Size(91, 15);
            this.labelText2.TabIndex = 11;
            this.labelText2.Text = "labelText2";
            this.labelText2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // cbDialAutomatic
            // 
            this.cbDialAutomatic.AutoSize = true;
            this.cbDialAutomatic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbDialAutomatic.Location = new System.Drawing.Point(23, 131);
            this.cbDialAutomatic.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbDialAutomatic.Name = "cbDialAutomatic";
            this.cbDialAutomatic.Size = new System.Drawing.Size(115, 19);
            this.cbDialAutomatic.TabIndex = 1;
            this.cbDialAutomatic.Text = "cbDialAutomatic";
            this.cbDialAutomatic.UseVisualStyleBackColor = true;
            this.cbDialAutomatic.Click += new System.EventHandler(this.cbDfue_SelectedIndexChanged);
            // 
            // labelText1
            // 
            this.labelText1.AutoEllipsis = true;
            this.labelText1.Location = new System.Drawing.Point(47, 153);
            this.labelText1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelText1.Name = "labelText1";
            this.labelText1.Size = new System.Drawing.Size(451, 15);
            this.labelText1.TabIndex = 10;
            this.labelText1.Text = "labelText1";
            // 
            // cbDfue
            // 
            this.cbDfue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDfue.FormattingEnabled = true;
            this.cbDfue.Location = new System.Drawing.Point(23, 90);
            this.cbDfue.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cbDfue.Name = "cbDfue";
            this.cbDfue.Size = new System.Drawing.Size(227, 23);
            this.cbDfue.TabIndex = 0;
            this.cbDfue.SelectedIndexChanged += new System.EventHandler(this.cbDfue_SelectedIndexChanged);
            // 
            // udIntervalTo
            // 
            this.udIntervalTo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.udIntervalTo.Cursor = System.Windows.Forms.Cursors.Default;
            this.udIntervalTo.ForeColor = System.Drawing.Color.Black;
            this.udIntervalTo.Location = new System.Drawing.Point(266, 171);
            this.udIntervalTo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.udIntervalTo.Name = "udIntervalTo";
            this.udIntervalTo.ReadOnly = true;
            this.udIntervalTo.Size = new System.Drawing.Size(117, 21);
            this.udIntervalTo.TabIndex = 3;
            this.udIntervalTo.Click += new System.EventHandler(this.udIntervalFrom_To_Click);
            // 
            // udIntervalFrom
            // 
            this.udIntervalFrom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.udIntervalFrom.Cursor = System.Windows.Forms.Cursors.Default;
            this.udIntervalFrom.ForeColor = System.Drawing.Color.Black;
            this.udIntervalFrom.Location = new System.Drawing.Point(50, 171);
            this.udIntervalFrom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.udIntervalFrom.Name = "udIntervalFrom";
            this.udIntervalFrom.ReadOnly = true;
            this.udIntervalFrom.Size = new System.Drawing.Size(117, 21);
            this.udIntervalFrom.TabIndex = 2;
            this.udIntervalFrom.Click += new System.EventHandler(this.udIntervalFrom_To_Click);
            // 
            // NetworkSettingsPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.labelRasU);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelText3);
            this.Controls.Add(this.labelText2);
            this.Controls.Add(this.cbDialAutomatic);
            this.Controls.Add(this.labelText1);
            this.Controls.Add(this.cbDfue);
            this.Controls.Add(this.udIntervalTo);
            this.Controls.Add(this.udIntervalFrom);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "NetworkSettingsPage";
            this.Size = new System.Drawing.Size(500, 374);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private Label labelText;
        private Label labelText3;
        private Label labelText2;
        private Label labelText1;
        /// <summary>
        /// Both pickers are read-only, so their text cannot be typed and they change only through
        /// their arrows. Their positions map to hours as 24 minus the index.
        /// </summary>
        private DomainUpDown udIntervalTo;
        private DomainUpDown udIntervalFrom;
        private ComboBox cbDfue;
        private CheckBox cbDialAutomatic;
        private Label labelRasU;
    }
}
