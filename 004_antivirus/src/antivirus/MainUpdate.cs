/*
 * A status panel for updates: it shows when the virus database and the product were last updated,
 * when the next automatic update runs, their versions, and one status message with a coloured
 * icon, plus buttons that start updates through Program.protoHelper. The message area is driven by
 * two paths: setAlert writes finished text and colour but forgets any language key, while
 * setAlertText and setCurrentAlertMsgId record a Lang key so updateAlertText, called from
 * setMainUpdateLabels, can fetch that text again in the current language. Because setAlert clears
 * the key, callers must set the key after calling setAlert, as the click handlers do.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenmeVia;

namespace antivirus
{
    public partial class MainUpdate : UserControl
    {
        /// <summary>
        /// Lang key of the message now in labelUpdateMsg, or empty when the text has no key (free
        /// text, or cleared). updateAlertText only re-fetches when this is non-empty.
        /// </summary>
        string currentAlertMsgId = "";

        /// <summary>
        /// Layout is suspended after InitializeComponent so the branding colours, tooltip and
        /// localized texts below are applied in one pass before ResumeLayout and PerformLayout lay
        /// out the control once.
        /// </summary>
        public MainUpdate()
        {
            this.InitializeComponent();
            this.SuspendLayout();

            this.setBackgroundColorAndImages();
            this.SetTooltipTexts();

            this.msavUpdateButtonLocation.Visible = false;
            lDatabaseU.Text = Lang.Get("MainUpdateVirenDatenbankUpdate");
            // The localized template holds a %pn placeholder that is replaced with the product
            // name.
            lBinaryU.Text = Lang.Get("MainUpdateAntiVirusUpdate").Replace("%pn", Program.ProductName);
            bUpdateNow.Text = Lang.Get("MainUpdateJetztUpdaten");
            this.bUpdateBinaries.Text = Lang.Get("SettingsUpdateProduktupdatesJetztinstallieren");

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetTooltipTexts()
        {
            this.toolTipUpdate.SetToolTip(this.bUpdateNow, Lang.Get("MainUpdateToolTipUpdateNow"));
        }

        /// <summary>
        /// Besides the colours, this sets the binaries button to show only while the pipe client
        /// reports a binary update as available.
        /// </summary>
        private void setBackgroundColorAndImages()
        {
            this.BackColor = Branding.WindowBackgroundColor;

            this.bUpdateBinaries.Visible = Program.PipeClient.bBinaryUpdateAvailable;

            // When the branding defines an update button colour (anything other than Color.Empty),
            // that colour is used for both the normal and the pressed state, so the button does
            // not change colour on press. Otherwise the generic button palette is used, with its
            // own pressed colour.
            if (Branding.UpdateButtonColorNormal != System.Drawing.Color.Empty)
            {
                this.bUpdateNow.SetColors(Branding.ButtonColorDisabled, Branding.UpdateButtonColorNormal, Branding.UpdateButtonColorNormal, Branding.ButtonColorHover);
                this.bUpdateBinaries.SetColors(Branding.ButtonColorDisabled, Branding.UpdateButtonColorNormal, Branding.UpdateButtonColorNormal, Branding.ButtonColorHover);
            }
            else
            {
                this.bUpdateNow.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal, Branding.ButtonColorPressed, Branding.ButtonColorHover);
                this.bUpdateBinaries.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal, Branding.ButtonColorPressed, Branding.ButtonColorHover);
            }
        }

        /// <summary>
        /// Refreshes every label from the current Program state and language, so it can be called
        /// again after a language change or a status update. With skipLicenseCheck true, the status
        /// message area is left as it is, apart from re-localizing a keyed message.
        /// </summary>
        public void setMainUpdateLabels(bool skipLicenseCheck = false)
        {
            lDatabaseU.Text = Lang.Get("MainUpdateVirenDatenbankUpdate");
            lBinaryU.Text = Lang.Get("MainUpdateAntiVirusUpdate").Replace("%pn", Program.ProductName);
            bUpdateNow.Text = Lang.Get("MainUpdateJetztUpdaten");
            this.bUpdateBinaries.Visible = Program.PipeClient.bBinaryUpdateAvailable;
            this.updateAlertText();
            // Globals.MinServiceDateTime marks that no update has run yet, so both last-update
            // labels show the same no-update text instead of a time.
            if (Program.lastUpdate == Globals.MinServiceDateTime)
            {
                lDatabaseLastUpdate.Text = lBinaryLastUpdate.Text = Lang.Get("MainUpdateKeinUpdateDurchgefuehrt");
            }
            else
            {
                // The template takes %s1 as the relative time since the last update and %s2 as its
                // clock time; for a last update at 14:05 two hours ago, %s2 becomes "14:05" and
                // %s1 holds whatever relative text TimeConversion produces.
                string updateMsg = Lang.Get("MainUpdateLetzteUpdate").Replace("%s1", TimeConversion.getTimeSinceLastActionMultiLang(Program.lastUpdate, true)).Replace("%s2", Program.lastUpdate.ToString("HH:mm"));

                lDatabaseLastUpdate.Text = lBinaryLastUpdate.Text = updateMsg;
            }

            string nextTimeToUpdate = TimeConversion.GetTimeToNextUpdate(Program.nextUpdate);
            // The same MinServiceDateTime sentinel on nextUpdate means automatic updates are
            // switched off.
            if (Program.nextUpdate == Globals.MinServiceDateTime)
            {
                lNextUpdate.Text = Lang.Get("MainUpdateAutomatischesUpdateDeaktiviert");
            }
            else
            {
                lNextUpdate.Text = Lang.Get("MainUpdateNaechsteAutomatischeUpdate").Replace("%s1", nextTimeToUpdate).Replace("%s2", Program.nextUpdate.ToString("HH:mm"));
            }

            // The database label shows the VDB number followed by its date in parentheses,
            // formatted by StringHelper.ToVdbDate.
            lDatabaseInfo.Text = Lang.Get("MainUpdateVirendatenbankVersion").Replace("%s", Program.versions.Vdb.ToString() + " (" + StringHelper.ToVdbDate(Program.versions.VdbDate) + ")");
            lBinaryInfo.Text = Lang.Get("MainUpdateAntiVirusVersion").Replace("%s", StringHelper.ToVersionString(Program.versions.Product));

            if (!skipLicenseCheck)
            {
                // Without a licence the red not-monitored message is shown and the latch
                // fLicenseMessageShown is set. Once it is set, a later call with a licence clears
                // the message area; without the latch, a licensed call would never clear messages
                // set by the update flow.
                if (!Program.HasLicense)
                {
                    this.fLicenseMessageShown = true;
                    setAlert(updAlert.red, Lang.Get("GuardSystemWirdNichtUeberwacht"));
                    // Set after setAlert, because setAlert clears the key; this lets a language
                    // change re-localize the licence message.
                    this.setCurrentAlertMsgId("GuardSystemWirdNichtUeberwacht");
                }
                else if (fLicenseMessageShown)
                {
                    setAlert(updAlert.none, "");
                    this.setCurrentAlertMsgId(string.Empty);
                }
            }
        }

        /// <summary>
        /// Latch for the licence message; it is set in setMainUpdateLabels and is never cleared in
        /// this class.
        /// </summary>
        private bool fLicenseMessageShown = false;

        /// <summary>
        /// Relative time since Program.lastUpdate; Short is passed straight on to TimeConversion to
        /// pick the shorter wording.
        /// </summary>
        public string getLastUpdate(bool Short = false)
        {
            return TimeConversion.getTimeSinceLastActionMultiLang(Program.lastUpdate, Short);
        }

        #region GET_STRING_ID
        /// <summary>
        /// Maps an update return code to the Lang key for its message. Several codes share a key:
        /// AURC_TRY_CHANGING_UPDATE and AURC_EXCHANGING_AUTOUPDATE, AURC_UPDATE_IS_RUNNING and
        /// AURC_SERVER_UPDATE, and AURC_BINARY_UPDATED and AURC_SCANENGINE_UPDATED. Any code not
        /// listed yields the key "Error".
        /// </summary>
        public string GetStringId(AutoUpdateReturnCode messageTextId)
        {
            switch (messageTextId)
            {
                case AutoUpdateReturnCode.AURC_ALL_UP_TO_DATE: //UpdateAllesNeuestenStand
                    return "UpdateAllesNeuestenStand";

                case AutoUpdateReturnCode.AURC_VDB_UPDATED:
                    return "UpdateVDBAktualisiert";

                case AutoUpdateReturnCode.AURC_VDB_UPDATE_FAILED: //UpdateAktualisierungVDBFehlgeschlagen
                    return "UpdateAktualisierungVDBFehlgeschlagen";

                case AutoUpdateReturnCode.AURC_INSTALL_SCANENGINE_FAILED:
                    return "UpdateFehlerInstallierenT3ModulBinaries";

                case AutoUpdateReturnCode.AURC_UPDATE_SCANENGINE_FAILED://UpdateAktualisierungT3ModulsFehlgeschlagen
                    return "UpdateAktualisierungT3ModulsFehlgeschlagen";

                case AutoUpdateReturnCode.AURC_TRY_CHANGING_UPDATE:
                    return "UpdateVersuchAutoUpdateAuszutauschen";

                case AutoUpdateReturnCode.AURC_CHANGED_UPDATE://UpdateAutoUpdateAusgetauscht
                    return "UpdateAutoUpdateAusgetauscht";

                case AutoUpdateReturnCode.AURC_UPDATE_UPDATE_FAILED://UpdateAktualisierungAutoUpdateFehlgeschlagen
                    return "UpdateAktualisierungAutoUpdateFehlgeschlagen";

                case AutoUpdateReturnCode.AURC_BINARY_UPDATED://UpdateBinariesAktualisiert
                    return "UpdateBinariesAktualisiert";

                case AutoUpdateReturnCode.AURC_INSTALL_GUARDX_FAILED://UpdateFehlerInstallierenProduktBinaries
                    return "UpdateFehlerInstallierenProduktBinaries";

                case AutoUpdateReturnCode.AURC_UPDATE_GUARDX_FAILED://UpdateAktualisierungProduktFehlgeschlagen
                    return "UpdateAktualisierungProduktFehlgeschlagen";

                case AutoUpdateReturnCode.AURC_BINARY_AVAILABLE://UpdateNeueBinariesStehenVerfuegung
                    return "UpdateNeueBinariesStehenVerfuegung";

                case AutoUpdateReturnCode.AURC_CHANGED_TO_LAST_VER://UpdateLetzteGesicherteVersionGeladen
                    return "UpdateLetzteGesicherteVersionGeladen";

                case AutoUpdateReturnCode.AURC_LAST_VERSION_FAILED://UpdateLetzteVersionNichtGeladen
                    return "UpdateLetzteVersionNichtGeladen";

                case AutoUpdateReturnCode.AURC_RASCONNECTION_ESTABLISHED://UpdateRASVerbindungAufgebaut
                    return "UpdateRASVerbindungAufgebaut";

                case AutoUpdateReturnCode.AURC_CONNECTION_FAILED://UpdateFehlerVerbindungsaufbau
                    return "UpdateFehlerVerbindungsaufbau";

                case AutoUpdateReturnCode.AURC_SETTINGS_LOAD_FAILED://UpdateFehlerLadenEinstellungen
                    return "UpdateFehlerLadenEinstellungen";

                case AutoUpdateReturnCode.AURC_SUPPORT_REPORT://UpdateSupportBerichtErstellt
                    return "UpdateSupportBerichtErstellt";                

                case AutoUpdateReturnCode.AURC_SUPPORT_REPORT_ERROR:
                    return "SupportReportFailed";
                  
                case AutoUpdateReturnCode.AURC_UPDATE_IS_RUNNING://UpdateServerWirdAktualisiert
                    return "UpdateServerWirdAktualisiert";

                case AutoUpdateReturnCode.AURC_SDB_UPDATED://UpdateSDBChanged
                    return "UpdateSDBChanged";

                case AutoUpdateReturnCode.AURC_EXCHANGING_VDB://UpdateVDBAusgetauscht
                    return "UpdateVDBAusgetauscht";

                case AutoUpdateReturnCode.AURC_EXCHANGING_SCANENGINE://UpdateT3ModulAusgetauscht
                    return "UpdateT3ModulAusgetauscht";

                case AutoUpdateReturnCode.AURC_EXCHANGING_AUTOUPDATE://UpdateVersuchAutoUpdateAuszutauschen
                    return "UpdateVersuchAutoUpdateAuszutauschen";

                case AutoUpdateReturnCode.AURC_USING_RASCONNECTION://UpdateWaehleDfueVerbindung
                    return "UpdateWaehleDfueVerbindung";

                case AutoUpdateReturnCode.AURC_DOWNLOAD_STATUS://UpdateDownloadStatus
                    return "UpdateDownloadStatus";

                case AutoUpdateReturnCode.AURC_EXCHANGING_AS:
                    return "ASExchange";

                case AutoUpdateReturnCode.AURC_EXCHANGING_SDB:
                    return "UpdateSDBUpdate";

                case AutoUpdateReturnCode.AURC_EXCHANGING_BINARIES:
                    return "UpdateBinaries";
                case AutoUpdateReturnCode.AURC_SERVER_UPDATE:
                    return "UpdateServerWirdAktualisiert";

                case AutoUpdateReturnCode.AURC_SCANENGINE_UPDATED:
                    return "UpdateBinariesAktualisiert";
                default:
                    return "Error";
            }
        }
        #endregion

        /// <summary>
        /// Maps an update message severity to an alert level: error is red, alert is yellow, info
        /// is green. Any other value also falls back to red, so unknown severities are shown as
        /// errors.
        /// </summary>
        public updAlert GetAlertColor(AutoUpdateMessageSeverity messageSeverity)
        {
            switch (messageSeverity)
            {
                case AutoUpdateMessageSeverity.AUMS_ERROR:
                    return updAlert.red;
                case AutoUpdateMessageSeverity.AUMS_ALERT:
                    return updAlert.yellow;
                case AutoUpdateMessageSeverity.AUMS_INFO:
                    return updAlert.green;

                default:
                    return updAlert.red;
            }
        }

        /// <summary>
        /// Sets the message text, then its colour and icon from the alert level; none gives black
        /// text and no icon. An alertType outside the four cases leaves the colour and icon
        /// unchanged. The text is stored as given, already localized, so the stored key is cleared
        /// at the end; a caller that wants re-localization must call setCurrentAlertMsgId
        /// afterwards.
        /// </summary>
        public void setAlert(updAlert alertType, string strText)
        {
            this.labelUpdateMsg.Text = strText;
            Color alertColor;

            switch (alertType)
            {
                case updAlert.green:
                    alertColor = Branding.GuardSafe;
                    this.labelUpdateMsg.ForeColor = alertColor;
                    this.pbUpdateAlert.Image = (Image)Branding.Images["alert_green"];
                    break;
                case updAlert.yellow:
                    alertColor = Branding.GuardPartlySafe;
                    this.labelUpdateMsg.ForeColor = alertColor;
                    this.pbUpdateAlert.Image = (Image)Branding.Images["alert_yellow"];
                    break;
                case updAlert.red:
                    alertColor = Branding.GuardNotSafe;
                    this.labelUpdateMsg.ForeColor = alertColor;
                    this.pbUpdateAlert.Image = (Image)Branding.Images["alert_red"];
                    break;
                case updAlert.none:
                    alertColor = Color.Black;
                    this.labelUpdateMsg.ForeColor = alertColor;
                    this.pbUpdateAlert.Image = null;
                    break;
            }

            this.setCurrentAlertMsgId(string.Empty);
        }

        /// <summary>
        /// Shows a message by Lang key and stores the key so it can be re-localized later. It
        /// changes neither the colour nor the icon; pair it with setAlertColor. For the download
        /// status key the percentage is appended, so a downloadStatus of "42" gives the localized
        /// text followed by " 42%".
        /// </summary>
        public void setAlertText(string textId, string downloadStatus)
        {
            this.setCurrentAlertMsgId(textId);
            string text = Lang.Get(textId);
            if (textId == "UpdateDownloadStatus")
            {
                text = text + " " + downloadStatus + "%";
            }
            labelUpdateMsg.Text = text;
        }

        /// <summary>
        /// Same colour and icon mapping as setAlert, but it leaves the text and the stored message
        /// key alone, so it can follow setAlertText without losing the key.
        /// </summary>
        public void setAlertColor(updAlert alertType)
        {
            Color alertColor = Color.Black;
            switch (alertType)
            {
                case updAlert.green:
                    alertColor = Branding.GuardSafe;
                    this.labelUpdateMsg.ForeColor = alertColor;
                    this.pbUpdateAlert.Image = (Image)Branding.Images["alert_green"];
                    break;
                case updAlert.yellow:
                    alertColor = Branding.GuardPartlySafe;
                    this.labelUpdateMsg.ForeColor = alertColor;
                    this.pbUpdateAlert.Image = (Image)Branding.Images["alert_yellow"];
                    break;
                case updAlert.red:
                    alertColor = Branding.GuardNotSafe;
                    this.labelUpdateMsg.ForeColor = alertColor;
                    this.pbUpdateAlert.Image = (Image)Branding.Images["alert_red"];
                    break;
                case updAlert.none:
                    this.labelUpdateMsg.ForeColor = Color.Black;
                    this.pbUpdateAlert.Image = null;
                    break;
            }
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns at once, so the clear happens later. It does nothing if the control is disposed
        /// or has no window handle yet, because touching it then would fail.
        /// </summary>
        public void clearAlert()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.clearAlert));
                return;
            }
            if (this.IsDisposed)
            {
                return;
            }
            if (!this.IsHandleCreated)
            {
                return;
            }
            this.setAlert(updAlert.none, "");
        }

        private void llUppdateSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Settings settings = new Settings("tpUpdate");
            settings.ShowDialog();
        }

        /// <summary>
        /// Shows the yellow started message first, then asks for an update. If StartUpdate
        /// succeeds, both buttons are disabled until EnableUpdateButtons is called. If it fails,
        /// the message is replaced with the update-running text and the buttons stay enabled.
        /// </summary>
        private void bUpdateNow_Click(object sender, EventArgs e)
        {
            this.setAlert(updAlert.yellow, Lang.Get("MainUpdateUpdategestartet"));
            this.setCurrentAlertMsgId("MainUpdateUpdategestartet");
            if (Program.protoHelper.StartUpdate())
            {
                this.DisableUpdateButtons();
            }
            else
            {
                this.setAlert(updAlert.yellow, Lang.Get("MainUpdateUpdatelaeuft"));
                this.setCurrentAlertMsgId("MainUpdateUpdatelaeuft");
            }
        }

        /// <summary>
        /// The started message is shown first. Here a true result from InstallBinary shows the
        /// running message and leaves the buttons enabled, while false disables both buttons.
        /// </summary>
        private void bUpdateBinaries_Click(object sender, EventArgs e)
        {
            this.setAlert(updAlert.yellow, Lang.Get("MainUpdateUpdategestartet"));
            this.setCurrentAlertMsgId("MainUpdateUpdategestartet");
            if (Program.protoHelper.InstallBinary())
            {
                this.setAlert(updAlert.yellow, Lang.Get("MainUpdateUpdatelaeuft"));
                this.setCurrentAlertMsgId("MainUpdateUpdatelaeuft");
            }
            else
            {
                this.DisableUpdateButtons();
            }
        }

        internal void DisableUpdateButtons()
        {
            this.bUpdateNow.Enabled = false;
            this.bUpdateBinaries.Enabled = false;
        }

        /// <summary>
        /// Re-evaluates binary availability, so the binaries button is both enabled and visible
        /// only if the pipe client still reports a binary update.
        /// </summary>
        internal void EnableUpdateButtons()
        {
            this.bUpdateNow.Enabled = true;
            this.bUpdateBinaries.Enabled = this.bUpdateBinaries.Visible = Program.PipeClient.bBinaryUpdateAvailable;
        }

        public void setCurrentAlertMsgId(string msg)
        {
            this.currentAlertMsgId = msg;
        }

        /// <summary>
        /// Re-fetches the stored message key in the current language; an empty key leaves
        /// labelUpdateMsg untouched. For the download status key this drops the appended
        /// percentage.
        /// </summary>
        private void updateAlertText()
        {
            if (this.currentAlertMsgId != string.Empty)
            {
                this.labelUpdateMsg.Text = Lang.Get(this.currentAlertMsgId);
            }
        }
    }
}
