/*
 * A settings page with one checkbox, for starting the live scan at startup, and one button that
 * resets the settings to their defaults. readConfigFile copies the "global/livescanonstartup"
 * config value into the checkbox, and writeConfigFile writes the checkbox back into that value.
 * The public settings field must be set before either method runs and before any click, because
 * every one of them dereferences it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{


    public class CConfigGeneral : UserControl
    {
        private IContainer components;
        private Label labelGernalU;
        private CMyTextButton bLoadDefaultConfig;
        private CheckBox cbLivescanOnStartup;
        /// <summary>
        /// Owning settings object, assigned from outside after construction; its config,
        /// defaultConfig and load/write/close methods drive everything this page does.
        /// </summary>
        public CSettings settings;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            cbLivescanOnStartup = new CheckBox();
            labelGernalU = new Label();
            bLoadDefaultConfig = new CMyTextButton(components);
            SuspendLayout();
            // 
            // cbLivescanOnStartup
            // 
            cbLivescanOnStartup.CheckAlign = ContentAlignment.TopLeft;
            cbLivescanOnStartup.Cursor = Cursors.Hand;
            cbLivescanOnStartup.Location = new Point(20, 97);
            cbLivescanOnStartup.Margin = new Padding(2, 3, 2, 3);
            cbLivescanOnStartup.Name = "cbLivescanOnStartup";
            cbLivescanOnStartup.Size = new Size(409, 40);
            cbLivescanOnStartup.TabIndex = 6;
            cbLivescanOnStartup.Text = "cbLivescanOnStartup";
            cbLivescanOnStartup.TextAlign = ContentAlignment.TopLeft;
            cbLivescanOnStartup.UseVisualStyleBackColor = true;
            cbLivescanOnStartup.Click += new EventHandler(configChanged_Click);
            // 
            // labelGernalU
            // 
            labelGernalU.AutoEllipsis = true;
            labelGernalU.AutoSize = true;
            labelGernalU.Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            labelGernalU.Location = new Point(20, 20);
            labelGernalU.Margin = new Padding(2, 0, 2, 0);
            labelGernalU.Name = "labelGernalU";
            labelGernalU.Size = new Size(99, 16);
            labelGernalU.TabIndex = 5;
            labelGernalU.Text = "labelGernalU";
            // 
            // bLoadDefaultConfig
            // 
            bLoadDefaultConfig.AutoEllipsis = true;
            bLoadDefaultConfig.BackColor = Color.FromArgb(240, 240, 240);
            bLoadDefaultConfig.Cursor = Cursors.Hand;
            bLoadDefaultConfig.Location = new Point(20, 168);
            bLoadDefaultConfig.Margin = new Padding(2, 3, 2, 3);
            bLoadDefaultConfig.MyText = "bLoadDefaultConfig";
            bLoadDefaultConfig.MyVisible = true;
            bLoadDefaultConfig.Name = "bLoadDefaultConfig";
            bLoadDefaultConfig.Size = new Size(258, 39);
            bLoadDefaultConfig.TabIndex = 7;
            bLoadDefaultConfig.UseVisualStyleBackColor = false;
            bLoadDefaultConfig.Click += new EventHandler(bLoadDefaultConfig_Click);
            // 
            // CConfigGeneral
            //         
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(bLoadDefaultConfig);
            Controls.Add(cbLivescanOnStartup);
            Controls.Add(labelGernalU);
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ForeColor = Color.FromArgb(20, 20, 20);
            Margin = new Padding(2, 3, 2, 3);
            Name = "CConfigGeneral";
            Size = new Size(458, 404);
            Load += new EventHandler(CConfigGeneral_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        public CConfigGeneral()
        {
            InitializeComponent();

            // setText has to run after InitializeComponent, since the controls it labels exist
            // only from then on.
            setText();
        }

        private void setText()
        {
            labelGernalU.Text = CLanguage.Get(vuText.SettingsGeneralUeberschrift);
            cbLivescanOnStartup.Text = CLanguage.Get(vuText.SettingsGeneralSystemueberwachungNachNeustart);
            // When MY_APPTYPE is apptype_msav, a different reset caption is shown.
            if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_msav) bLoadDefaultConfig.MyText = CLanguage.Get(vuText.BelberelEigenschaftenZuruecksetzen);
            else
                bLoadDefaultConfig.MyText = CLanguage.Get(vuText.SettingsGeneralStandardeinstellungen);
        }

        internal void readConfigFile()
        {
            // ToUpper makes the match case-insensitive, so "yes" or "Yes" check the box; any other
            // value, including an empty string, clears it.
            string livescan = settings.config.ReadValue("global/livescanonstartup").ToUpper();
            if (livescan == "YES") cbLivescanOnStartup.Checked = true;
            else
                cbLivescanOnStartup.Checked = false;
        }

        internal void writeConfigFile()
        {
            // Only the two literals are ever written, so a stored "yes" comes back as "YES" after
            // a read/write round trip.
            if(cbLivescanOnStartup.Checked) settings.config.ChangeValue("YES", "global/livescanonstartup");
            else
                settings.config.ChangeValue("NO", "global/livescanonstartup");

        }

        private void bLoadDefaultConfig_Click(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.None;
            // Both app types ask the same Yes/No question with the same title, in different
            // wording; Yes is the default button.
            if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_msav) result = MessageBox.Show(CLanguage.Get(vuText.BelberelWirklichEinstellungenZuruecksetzen),
                                                 CLanguage.Get(vuText.SettingsGeneralStandardEinstellungenLaden),
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            else result = MessageBox.Show(CLanguage.Get(vuText.SettingsGeneralEinstellungenVerwerfenLaden),
                                                 CLanguage.Get(vuText.SettingsGeneralStandardEinstellungenLaden),
                                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                // Order matters: the fresh config becomes both defaultConfig and the active
                // config, loadConfig then refreshes the pages from it, writeConfig persists it,
                // and only then does the settings window close. Answering No changes nothing.
                settings.defaultConfig = new CConfigFile(CProgram.pipeClient,true,false);
                settings.config = settings.defaultConfig;
                settings.loadConfig();
                settings.writeConfig();
                settings.Close();

            }
        }

        private void configChanged_Click(object sender, EventArgs e)
        {
            // Fires on every click, so toggling the box twice still marks the settings as changed.
            settings.setConfigChanged();
        }

        private void CConfigGeneral_Load(object sender, EventArgs e)
        {

        }


    }
}
