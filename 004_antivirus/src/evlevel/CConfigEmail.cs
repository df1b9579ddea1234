/*
 * Moves the mail-scanning settings between a configuration store and a panel of three checkboxes
 * and two drop-down lists. The owner must assign settings before readConfigFile, writeConfigFile
 * or any click handler runs, since all of them dereference it without a null check. readConfigFile
 * turns stored YES values and empty/TOP/BOTTOM strings into control states, then calls
 * setControlStyle so the dependent options follow the mail-monitoring box. writeConfigFile maps
 * the control states back to the same keys. Every checkbox click and committed list selection is
 * reported through settings.setConfigChanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using renmevia;

namespace evlevel
{
    public partial class CConfigEmail : UserControl
    {
        public CSettings settings;

        public CConfigEmail()
        {
            InitializeComponent();

            // setText fills each list with exactly three items here. The SelectedIndex values 0 to
            // 2 used by readConfigFile and writeConfigFile depend on that item order.
            setText();
        }

        private void setText()
        {
            labelEmailU.Text = CLanguage.Get(vuText.SettingsEMailUeberschrift);
            labelEmailInfo.Text = CLanguage.Get(vuText.SettingsEMailInfo);
            cbEmailUeberwachung.Text = CLanguage.Get(vuText.SettingsEMailUeberpruefen);
            cbQuarantäne.Text = CLanguage.Get(vuText.SettingsEMailAnlagensichern);
            cbScanstatus.Text = CLanguage.Get(vuText.SettingsEMailScanstatus);

            labelDisclaimerIn.Text = CLanguage.Get(vuText.SettingsEMailEingehend);
            labelDisclaimerOut.Text = CLanguage.Get(vuText.SettingsEMailAusgehend);


            // Item order defines the stored mapping: index 0 is an empty value, 1 is TOP and 2 is
            // BOTTOM. Both lists use the same three texts.
            cbScanberichtEmailEingehend.Items.AddRange(new object[] { CLanguage.Get(vuText.SettingsEMailCombo1), CLanguage.Get(vuText.SettingsEMailCombo2), CLanguage.Get(vuText.SettingsEMailCombo3) });
            cbScanberichtEmailAusgehend.Items.AddRange(new object[] { CLanguage.Get(vuText.SettingsEMailCombo1), CLanguage.Get(vuText.SettingsEMailCombo2), CLanguage.Get(vuText.SettingsEMailCombo3) });
        }


        internal void readConfigFile()
        {
            // ToUpper makes the match case-insensitive, so "yes" also checks the box. Any other
            // value, including an empty one, unchecks it. A null return from ReadValue would throw
            // here.
            if (settings.config.ReadValue("global/mailscanstatus").ToUpper() == "YES")
            {
                cbEmailUeberwachung.Checked = true;
            }
            else
            {
                cbEmailUeberwachung.Checked = false;
            }

            if (settings.config.ReadValue("mapisettings/usequarantine").ToUpper() == "YES")
            {
                cbQuarantäne.Checked = true;
            }
            else
            {
                cbQuarantäne.Checked = false;
            }

            if (settings.config.ReadValue("mapisettings/scanstatus").ToUpper() == "YES")
            {
                cbScanstatus.Checked = true;
            }
            else
            {
                cbScanstatus.Checked = false;
            }

            // These three checks are independent of each other. A stored value such as "MIDDLE"
            // matches none of them, so the list keeps its previous selection; on first load that
            // is -1, with no item shown.
            if (settings.config.ReadValue("mapisettings/disclaimerin").ToUpper() == "")
            {
                cbScanberichtEmailEingehend.SelectedIndex = 0;
            }

            if (settings.config.ReadValue("mapisettings/disclaimerin").ToUpper() == "TOP")
            {
                cbScanberichtEmailEingehend.SelectedIndex = 1;
            }

            if (settings.config.ReadValue("mapisettings/disclaimerin").ToUpper() == "BOTTOM")
            {
                cbScanberichtEmailEingehend.SelectedIndex = 2;
            }

            if (settings.config.ReadValue("mapisettings/disclaimerout").ToUpper() == "")
            {
                cbScanberichtEmailAusgehend.SelectedIndex = 0;
            }

            if (settings.config.ReadValue("mapisettings/disclaimerout").ToUpper() == "TOP")
            {
                cbScanberichtEmailAusgehend.SelectedIndex = 1;
            }

            if (settings.config.ReadValue("mapisettings/disclaimerout").ToUpper() == "BOTTOM")
            {
                cbScanberichtEmailAusgehend.SelectedIndex = 2;
            }
            // Each tooltip carries the selected item's text, so hovering over the list shows the
            // whole entry.
            toolTipCombo.SetToolTip(cbScanberichtEmailEingehend, cbScanberichtEmailEingehend.Text);
            toolTipCombo.SetToolTip(cbScanberichtEmailAusgehend, cbScanberichtEmailAusgehend.Text);

            // This runs after loading so the enabled state matches the stored monitoring flag, not
            // the designer default.
            setControlStyle();
        }

        internal void writeConfigFile()
        {
            // Flags are always written as upper-case YES or NO, whatever case was read.
            if (cbEmailUeberwachung.Checked == true)
            {
                settings.config.ChangeValue("YES", "global/mailscanstatus");
            }
            else
            {
                settings.config.ChangeValue("NO", "global/mailscanstatus");
            }

            if (cbQuarantäne.Checked == true)
            {
                settings.config.ChangeValue("YES", "mapisettings/usequarantine");
            }
            else
            {
                settings.config.ChangeValue("NO", "mapisettings/usequarantine");
            }

            if (cbScanstatus.Checked == true)
            {
                settings.config.ChangeValue("YES", "mapisettings/scanstatus");
            }
            else
            {
                settings.config.ChangeValue("NO", "mapisettings/scanstatus");
            }

            // If a list has no selection (SelectedIndex -1), none of these branches runs and the
            // stored value stays unchanged.
            if (cbScanberichtEmailEingehend.SelectedIndex == 0)
            {
                settings.config.ChangeValue("", "mapisettings/disclaimerin");
            }

            if (cbScanberichtEmailEingehend.SelectedIndex == 1)
            {
                settings.config.ChangeValue("TOP", "mapisettings/disclaimerin");
            }

            if (cbScanberichtEmailEingehend.SelectedIndex == 2)
            {
                settings.config.ChangeValue("BOTTOM", "mapisettings/disclaimerin");
            }


            if (cbScanberichtEmailAusgehend.SelectedIndex == 0)
            {
                settings.config.ChangeValue("", "mapisettings/disclaimerout");
            }

            if (cbScanberichtEmailAusgehend.SelectedIndex == 1)
            {
                settings.config.ChangeValue("TOP", "mapisettings/disclaimerout");
            }

            if (cbScanberichtEmailAusgehend.SelectedIndex == 2)
            {
                settings.config.ChangeValue("BOTTOM", "mapisettings/disclaimerout");
            }
        }

        /// <summary>
        /// The dependent options stay editable only while mail monitoring is checked. Disabling
        /// them keeps their checked state and selection, and writeConfigFile still saves those
        /// values.
        /// </summary>
        public void setControlStyle()
        {
            if (cbEmailUeberwachung.Checked == true)
            {
                cbQuarantäne.Enabled = true;
                cbScanberichtEmailEingehend.Enabled = true;
                cbScanberichtEmailAusgehend.Enabled = true;
                cbScanstatus.Enabled = true;
            }
            else
            {
                cbQuarantäne.Enabled = false;
                cbScanberichtEmailEingehend.Enabled = false;
                cbScanberichtEmailAusgehend.Enabled = false;
                cbScanstatus.Enabled = false;
            }
        }

        /// <summary>
        /// Click fires after the CheckBox has toggled Checked, so setControlStyle sees the new
        /// state.
        /// </summary>
        private void cbEmailUeberwachung_Click(object sender, EventArgs e)
        {
            setControlStyle();
            settings.setConfigChanged();
        }

        /// <summary>
        /// The quarantine and scan-status checkboxes and both lists' SelectionChangeCommitted share
        /// this handler. Because of that, the tooltips are refreshed even when a checkbox is the
        /// sender.
        /// </summary>
        private void configChanged_Click(object sender, EventArgs e)
        {
            toolTipCombo.SetToolTip(cbScanberichtEmailEingehend, cbScanberichtEmailEingehend.Text);
            toolTipCombo.SetToolTip(cbScanberichtEmailAusgehend, cbScanberichtEmailAusgehend.Text);

            settings.setConfigChanged();
        }
    }
}
