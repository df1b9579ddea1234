/*
 * Shows and edits the e-mail scanning settings: the master switch, the quarantine and scan-status
 * options, and where a disclaimer goes on incoming and outgoing mail. The constructor localises
 * the texts and tags each radio button with a DisclaimerPosition.
 * DoUpdateControlsFromConfiguration reads the configuration into the controls and the two position
 * fields. DoWriteConfigurationFromControls writes them back. Each control change calls
 * NotifyAboutControlModification, and the two sub-options and both disclaimer groups are enabled
 * only while the master switch is checked.
 */
using System;
using System.Windows.Forms;
using renmevia;

namespace antivirus
{
    internal sealed partial class EmailSettingsPage : SettingsPageDesignerHelper
    {
        private enum DisclaimerPosition
        {
            none,
            top,
            bottom
        }

        /// <summary>
        /// Both positions start at bottom, which is also what MapDisclaimerToConfig returns for any
        /// unrecognised stored text.
        /// </summary>
        private DisclaimerPosition _disclaimerIn = DisclaimerPosition.bottom;
        private DisclaimerPosition _disclamerOut = DisclaimerPosition.bottom;

        public EmailSettingsPage()
        {
            // PrepareControls must run after InitializeComponent because it replaces the
            // designer's string Tags with DisclaimerPosition values, which the cast in GetOption
            // needs.
            InitializeComponent();
            this.SuspendLayout();
            PrepareControls();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        protected override String DoGetTitle()
        {
            return CLanguage.Get(vuText.SettingsEmail);
        }

        protected override void DoUpdateControlsFromConfiguration(ref Configuration configuration)
        {
            // The master switch reflects the stored value only when e-mail scanning is licensed
            // and configuration is allowed.
            if (Program.PipeClient.guardxinfo.EmailscanLicensed && Program.IsConfigurationAllowed())
            {
                _labelEmailInfo.Visible = false;
                _cbEmailUeberwachung.Checked = configuration.ReadValueBool("global/mailscanstatus", false);
            }
            else
            {
                // Otherwise the box is forced off and disabled, so the write path skips the
                // mailscanstatus keys and leaves the stored values unchanged.
                _cbEmailUeberwachung.Checked = false;
                _cbEmailUeberwachung.Enabled = false;
            }

            _cbQuarantäne.Checked = configuration.ReadValueBool("mapisettings/usequarantine", false);
            _cbScanstatus.Checked = configuration.ReadValueBool("mapisettings/scanstatus", false);

            //Define disclaimer for incomming mails 
            var diclaim = configuration.ReadValue("mapisettings/disclaimerin");      
            // Checking a radio button below raises its CheckedChanged handler, which reassigns
            // this field and also calls NotifyAboutControlModification during loading.
            _disclaimerIn = MapDisclaimerToConfig(diclaim);
            switch (_disclaimerIn)
            {
                case DisclaimerPosition.none:
                    radioButton1.Checked = true;
                    break;

                case DisclaimerPosition.top:
                    radioButton2.Checked = true;
                    break;

                case DisclaimerPosition.bottom:
                    radioButton3.Checked = true;
                    break;

            }
            //Define disclaimer for outgoing mails 
            var disclamOut = configuration.ReadValue("mapisettings/disclaimerout");
            _disclamerOut = MapDisclaimerToConfig(disclamOut);
            switch (_disclamerOut)
            {
                case DisclaimerPosition.none:
                    radioButton4.Checked = true;
                    break;

                case DisclaimerPosition.top:
                    radioButton5.Checked = true;
                    break;

                case DisclaimerPosition.bottom:
                    radioButton6.Checked = true;
                    break;

            }

            // Runs last, so the sub-options follow the master box just set; in the unlicensed case
            // they all end up disabled.
            EnableOrDisableCheckBoxes();
        }

        private static DisclaimerPosition GetOption(RadioButton radio)
        {
            // Needs the enum Tag set in PrepareControls; the cast fails on any other Tag type.
            return (DisclaimerPosition) radio.Tag;
        }

        protected override void DoWriteConfigurationFromControls(ref Configuration configuration)
        {
            // A disabled master box means its value was not loaded from the configuration, so
            // nothing is written for it.
            if (_cbEmailUeberwachung.Enabled)
            {
                // The same checked state is stored under two keys.
                configuration.WriteBool(_cbEmailUeberwachung.Checked, "global/mailscanstatus");
                configuration.WriteBool(_cbEmailUeberwachung.Checked, "user_settings/mailscanstatus");
            }

            configuration.WriteBool(_cbQuarantäne.Checked, "mapisettings/usequarantine");
            configuration.WriteBool(_cbScanstatus.Checked, "mapisettings/scanstatus");

            configuration.ChangeValue(ConvertMapiDisclaimer(_disclaimerIn), "mapisettings/disclaimerin");
            configuration.ChangeValue(ConvertMapiDisclaimer(_disclamerOut), "mapisettings/disclaimerout");
        }

        /// <summary>
        /// Inverse of MapDisclaimerToConfig: none becomes an empty string, top becomes "top", and
        /// anything else becomes "bottom". So none → "" → none survives a save and reload.
        /// </summary>
        private static string ConvertMapiDisclaimer(DisclaimerPosition Index)
        {
            switch (Index)
            {
                case DisclaimerPosition.none:
                    return "";
                case DisclaimerPosition.top:
                    return "top";
                default:
                    return "bottom";
            }
        }
        private static DisclaimerPosition MapDisclaimerToConfig(String Disclaimer)
        {
            // Matching ignores case, so "TOP" becomes "top" and maps to top.
            Disclaimer = Disclaimer.ToLower();
            if (Disclaimer == "")
            {
                return DisclaimerPosition.none;
            }
            else if (Disclaimer == "top")
            {
                return DisclaimerPosition.top;
            }
            else if (Disclaimer == "bottom")
            {
                return DisclaimerPosition.bottom;
            }
            // Any other text, such as "middle", falls back to bottom.
            return DisclaimerPosition.bottom;
        }

        private void PrepareControls()
        {
            _labelEmailU.Text = CLanguage.Get(vuText.SettingsEMailUeberschrift);
            if (Program.PipeClient.guardxinfo.EmailscanLicensed)
            {
                _labelBuyEmail.Visible = false;
            }
            else
            {
                // The %pn placeholder is replaced by the scan-e-mail product text wrapped in
                // double quotes.
                _labelBuyEmail.Text = CLanguage.Get(vuText.BelberelA1SecurityErwerben).Replace("%pn", "\"" + CLanguage.Get(vuText.WINTEXT_SCAN_EMAIL) + "\"");
                _labelBuyEmail.Visible = true;
            }
            _labelEmailInfo.Text = CLanguage.Get(vuText.SettingsEMailInfo);

            _cbEmailUeberwachung.Text = CLanguage.Get(vuText.SettingsEMailUeberpruefen);
            _cbQuarantäne.Text = CLanguage.Get(vuText.SettingsEMailAnlagensichern);
            _cbScanstatus.Text = CLanguage.Get(vuText.SettingsEMailScanstatus);

            _gbDisclaimerIn.Text = CLanguage.Get(vuText.SettingsEMailEingehend);
            _gbDisclaimerOut.Text = CLanguage.Get(vuText.SettingsEMailAusgehend);

            //Tags for disclaimer in
            radioButton1.Tag = DisclaimerPosition.none;
            // Both groups use the same three captions; only the Tag values tie each button to a
            // position.
            radioButton1.Name = "&" + DisclaimerPosition.none.ToString();
            radioButton1.Text = CLanguage.Get(vuText.SettingsEMailCombo1);

            radioButton2.Tag = DisclaimerPosition.top;
            radioButton2.Name = "&" + DisclaimerPosition.top.ToString();
            radioButton2.Text = CLanguage.Get(vuText.SettingsEMailCombo2);

            radioButton3.Tag = DisclaimerPosition.bottom;
            radioButton3.Name =  "&" + DisclaimerPosition.bottom.ToString();
            radioButton3.Text = CLanguage.Get(vuText.SettingsEMailCombo3);

            //Tags for disclaimer out
            radioButton4.Tag = DisclaimerPosition.none;
            radioButton4.Name =  "&" + DisclaimerPosition.none.ToString();
            radioButton4.Text = CLanguage.Get(vuText.SettingsEMailCombo1);

            radioButton5.Tag = DisclaimerPosition.top;
            radioButton5.Name = "&" + DisclaimerPosition.top.ToString();
            radioButton5.Text = CLanguage.Get(vuText.SettingsEMailCombo2);

            radioButton6.Tag = DisclaimerPosition.bottom;
            radioButton6.Name = "&" + DisclaimerPosition.bottom.ToString();
            radioButton6.Text = CLanguage.Get(vuText.SettingsEMailCombo3);

        }

        private void EnableOrDisableCheckBoxes()
        {
            // All four follow the master box, so unchecking it greys out both disclaimer groups
            // without changing their selections.
            _cbQuarantäne.Enabled = _cbEmailUeberwachung.Checked;
            _cbScanstatus.Enabled = _cbEmailUeberwachung.Checked;
            _gbDisclaimerIn.Enabled = _cbEmailUeberwachung.Checked;
            _gbDisclaimerOut.Enabled = _cbEmailUeberwachung.Checked;
        }

        #region GUI events

        private void cbEmailUeberwachung_Click(object sender, EventArgs e)
        {
            // Runs on click, after the box has toggled, so the enablement matches the new state
            // before the page reports the change.
            EnableOrDisableCheckBoxes();
            NotifyAboutControlModification();
        }

        private void configChanged_Click(object sender, EventArgs e)
        {
            NotifyAboutControlModification();
        }

        private void _labelBuyEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The contact dialog is modal and is disposed when it closes.
            using (Contact frmcontact = new Contact())
            {
                frmcontact.ShowDialog();
            }
        }

        private void disclaimerIn_CheckedChanged(object sender, EventArgs e)
        {
            // This handler runs on every checked-state change, including for the button being
            // unchecked, so the field holds the Tag of whichever button raised the event last.
            DisclaimerPosition pos = GetOption(sender as RadioButton);
            _disclaimerIn = pos;
            NotifyAboutControlModification();
        }

        private void disclaimerOut_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the incoming handler, for the outgoing group.
            DisclaimerPosition pos = GetOption(sender as RadioButton);
            _disclamerOut = pos;
            NotifyAboutControlModification();
        }

        #endregion
    }
}
