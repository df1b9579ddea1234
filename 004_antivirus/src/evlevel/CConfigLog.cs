/*
 * Loads and saves four logging flags under global keys through a settings panel of checkboxes.
 * Reads compare the stored text with YES, and writes go through ChangeValueBool. The report-file
 * box controls whether the overwrite and log-all options can be edited. settings must be assigned
 * before readConfigFile, writeConfigFile or a click handler runs. Every click is reported through
 * settings.setConfigChanged.
 */
using System;
using System.Windows.Forms;

using renmevia;



namespace evlevel
{
    public partial class CConfigLog : UserControl
    {
        public CSettings settings;


        public CConfigLog()
        {
            InitializeComponent();
            setText();
        }

        private void setText()
        {
            labelLogU.Text = CLanguage.Get(vuText.SettingsLogUeberschrift);
            labelLogInfo.Text = CLanguage.Get(vuText.SettingsLogInfo);
            cbLogLivescan.Text = CLanguage.Get(vuText.SettingsLogSystemüberwachungmitprotokollieren);
            cbLogfile.Text = CLanguage.Get(vuText.SettingsLogBerichtePrüfungenerstellen);
            cbLogAll.Text = CLanguage.Get(vuText.SettingsLogAlleDatenMitprotokollieren);
            cbLogType.Text = CLanguage.Get(vuText.SettingsLogBerichteUeberschreiben);
        }



        internal void readConfigFile()
        {
            // The match is case-insensitive; anything else, including an empty value, leaves the
            // box unchecked.
            if (settings.config.ReadValue("global/scanlog").ToUpper() == "YES")
            {
                cbLogfile.Checked = true;
            }
            else
            {
                cbLogfile.Checked = false;
            }
            if (settings.config.ReadValue("global/loglivescan").ToUpper() == "YES")
            {
                cbLogLivescan.Checked = true;
            }
            else
            {
                cbLogLivescan.Checked = false;
            }
            if (settings.config.ReadValue("global/scanlogall").ToUpper() == "YES")
            {
                cbLogAll.Checked = true;
            }
            else
            {
                cbLogAll.Checked = false;
            }
            if (settings.config.ReadValue("global/scanlogoverride").ToUpper() == "YES")
            {
                cbLogType.Checked = true;
            }
            else
            {
                cbLogType.Checked = false;
            }

            // This runs after all four flags are loaded, so the sub-options' enabled state
            // reflects the stored report-file flag.
            setControlStyle();
        }

        internal void writeConfigFile()
        {
            // Each flag is written whether or not its checkbox is currently disabled.
            settings.config.ChangeValueBool(cbLogfile.Checked, "Global/Scanlog");
            settings.config.ChangeValueBool(cbLogLivescan.Checked, "Global/loglivescan");
            settings.config.ChangeValueBool(cbLogAll.Checked, "Global/scanlogall");
            settings.config.ChangeValueBool(cbLogType.Checked, "Global/scanlogoverride");
        }

        /// <summary>
        /// The overwrite and log-all options are enabled only while report files are on. Unchecking
        /// cbLogfile keeps their Checked values, so they are still saved.
        /// </summary>
        public void setControlStyle()
        {
            if (cbLogfile.Checked)
            {
                cbLogType.Enabled = true;
                cbLogAll.Enabled = true;
            }
            else
            {
                cbLogType.Enabled = false;
                cbLogAll.Enabled = false;
            }
        }

        /// <summary>
        /// Only cbLogfile uses this handler, because its state changes whether the other options
        /// are enabled.
        /// </summary>
        private void setStyle_Click(object sender, EventArgs e)
        {
            setControlStyle();
            settings.setConfigChanged();
        }

        private void configChanged_Click(object sender, EventArgs e)
        {
            settings.setConfigChanged();
        }
    }
}
