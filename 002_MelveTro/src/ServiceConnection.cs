/*
 * Wraps the client object that talks to the scanning service. Through it the class logs, fetches
 * mail-scanning settings and product details, submits mails for scanning and starts a watcher
 * thread for change notifications. RequestSettings fills the public properties, which keep their
 * defaults until it succeeds, and ScanMail turns the client's out values into a ScanResult.
 * registerForNotification starts an EventWatcher whose callbacks arrive in SettingsChangedEvent on
 * that thread and either reload settings or reload the language; NotificationUnregistering must
 * follow to stop it.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using prineren;

namespace MelveTro
{
    internal class ServiceConnection
    {
        /// <summary>
        /// Passed to the client constructor, and the same value appears in Specification.
        /// </summary>
        public static uint APPLICATION_TYPE = 16387u;
        public static string HOST = ".";

        public enum DisclaimerPosition
        {
            DISABLED = 0,
            TOP = 1,
            BOTTOM = 2
        }

        public enum SpamAction
        {
            Unknown = 0,
            ActionTag = 1,
            ActionMove = 2
        }

        public struct EmailData
        {
            public string Subject;
            public string From;
            public string To;
            public string Cc;
            public UInt64 Date;
            public string Store;
        }

        public enum InfectionResult
        {
            Unknown = 0,
            MailClean = 1,
            MailIgnored = 2,
            MailInfected = 3
        }

        public struct ScanResult
        {
            public InfectionResult result;
            public uint sigId;
            public string sigName;
            public bool inQuarantine;
            public SpamLevel spamLevel;
        }

        /// <summary>
        /// Cast directly from the unsigned value the service returns, so 0 is NoSpam, 1
        /// PossibleSpam, 2 Spam and 3 Unknown.
        /// </summary>
        public enum SpamLevel
        {
            NoSpam,
            PossibleSpam,
            Spam,
            Unknown
        }

        private CAlreRiaClientComm _pipeClient;
        private Specification specification;

        private EventWatcher eventWatcher;

        public string ProductNameWSpace { get; set; }
        public string ProductName { get; set; }
        public string Homepage { get; set; }
        public string ProductType { get; set; }

        public DisclaimerPosition DisclaimerIn { get; set; }
        public DisclaimerPosition DisclaimerOut { get; set; }
        public bool ScanEnabled { get; set; } = false;
        public bool SpamEnabled { get; set; } = false;
        public bool UseQuarantine { get; set; }
        public SpamAction Spamaction { get; set; }

        public void Log(CMLogType logLevel, string msg)
        {
            // Every message is prefixed with "[OUTLOOK] ", and the level flags are passed as their
            // numeric value.
            _pipeClient.Log((uint)logLevel, "[OUTLOOK] " + msg);
        }

        public ServiceConnection()
        {
            _pipeClient = new CAlreRiaClientComm(APPLICATION_TYPE, HOST);
            specification = new Specification();
        }

        public bool isConnected()
        {
            // Return code 100 is the success value throughout this class, so any other reply
            // counts as not connected.
            return _pipeClient.NopCommand().Value == (CMStdReturnValue)CMStdReturnCode.CMStdReturnCode100;
        }

        /// <summary>
        /// Waits for changes in the Settings and Language. Results are handled in the callback function
        /// 'SettingsChangedEvent'
        /// </summary>
        public void registerForNotification()
        {
            // Each call builds a new watcher and overwrites this field, so
            // NotificationUnregistering stops only the latest one.
            eventWatcher = new EventWatcher(SettingsChangedEvent);

            //start asynchronous handle for wait until event was thrown
            Thread t = new Thread(eventWatcher.Run);
            // Not a background thread, so the process waits for it until NotificationUnregistering
            // has been called.
            t.Name = "CalvoRia";
            t.Start();
        }

        public void NotificationUnregistering()
        {
            eventWatcher.Stop();
        }

        /// <summary>
        /// Runs on the watcher thread, not the UI thread. The message box there blocks the watch
        /// loop until the user closes it, and the language is reloaded and set on that thread.
        /// </summary>
        public void SettingsChangedEvent(Event e)
        {
            if (e == Event.SETTINGS_CHANGED)
            {
                if (!RequestSettings())
                {
                    Log(CMLogType._LOG_ERROR, "Failed to load changed settings");
                }
            }
            else if (e == Event.LANGUAGE_CHANGED)
            {
                LanguageSupport.Initialize(Scanner.GetBranding());
                Log(CMLogType._LOG_INFO | CMLogType._LOG_DEBUG, "changed language");
                MessageBox.Show(LanguageSupport.GetString("OUTLOOK_LANGUAGE_CHANGED"), ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
        }

        public Boolean RequestSettings()
        {
            bool success = true;

            bool realtime_scan = false;
            bool big_cache = false;
            bool advanced_heuristics = false;

            int changed = 0;
            int progress = 0;

            bool mailscanningintegration_enabled = false;
            bool useintegratedspamfighting = false;
            bool usequarantine = false;

            int outgoingdisclaimer = 0;
            int avinteldisclaimer = 0;
            int spamaction = 0;

            // Settings come back through ref arguments; realtime_scan, big_cache, progress,
            // changed and advanced_heuristics are received but not kept.
            var res = _pipeClient.GetMAPISettingsCommand(ref realtime_scan, ref mailscanningintegration_enabled, ref big_cache, ref progress, ref changed, ref avinteldisclaimer, ref outgoingdisclaimer, ref useintegratedspamfighting, ref spamaction, ref usequarantine, ref advanced_heuristics);

            if (res.Value != (CMStdReturnValue)CMStdReturnCode.CMStdReturnCode100)
            {
                return false;
            }

            // The ints are cast to enums without range checks, so avinteldisclaimer 2 gives
            // BOTTOM, and a value outside the enum is kept as an unnamed enum value.
            ScanEnabled = mailscanningintegration_enabled;
            SpamEnabled = useintegratedspamfighting;
            UseQuarantine = usequarantine;
            DisclaimerIn = (DisclaimerPosition)avinteldisclaimer;
            DisclaimerOut = (DisclaimerPosition)outgoingdisclaimer;
            Spamaction = (SpamAction)spamaction;

            // The settings above are already stored by the time this runs, so a false result from
            // here still leaves them updated.
            if (specification.Initialize())
            {
                ProductName = specification.ProductName;
                // Removes all whitespace, so "Alpha Guard Pro" becomes "AlphaGuardPro".
                ProductNameWSpace = Regex.Replace(ProductName, @"\s+", "");

                Homepage = specification.ContactHomepage;
                ProductType = specification.ProductType;
                Log(CMLogType._LOG_INFO | CMLogType._LOG_DEBUG, "Specification.conf infos retrieved");
            }
            else
            {
                Log(CMLogType._LOG_INFO | CMLogType._LOG_DEBUG, "Failed to load specification.conf");
                return false;
            }

            Log(CMLogType._LOG_INFO | CMLogType._LOG_DEBUG, "[Service] Settings loaded");

            // success is never changed, so reaching this line always returns true.
            return success;
        }

        public ScanResult ScanMail(string msgFile, EmailData emailData, bool fOnDemand)
        {
            // These defaults are what the caller gets when the scan call fails: an Unknown result,
            // no signature, not quarantined and NoSpam.
            ScanResult scanResult = new ScanResult();
            scanResult.result = InfectionResult.Unknown;
            scanResult.sigId = 0;
            scanResult.sigName = "";
            scanResult.inQuarantine = false;
            scanResult.spamLevel = SpamLevel.NoSpam;

            bool fMalwareDetected = false;
            uint sigId = 0;
            string sigName = "";
            bool inQuarantine = false;
            uint spamLevel = 0;

            var ret = _pipeClient.ScanEmailCommand(msgFile, fOnDemand, emailData.Subject, emailData.From, emailData.To, emailData.Cc, emailData.Date, emailData.Store, ref fMalwareDetected, ref sigId, ref sigName, ref inQuarantine, ref spamLevel);
            if (ret.Value == (CMStdReturnValue)CMStdReturnCode.CMStdReturnCode100)
            {
                // A successful call yields only MailInfected or MailClean; MailIgnored is never
                // set here.
                scanResult.result = fMalwareDetected ? InfectionResult.MailInfected : InfectionResult.MailClean;
                scanResult.sigId = sigId;
                scanResult.sigName = sigName;
                scanResult.inQuarantine = inQuarantine;
                scanResult.spamLevel = (SpamLevel)spamLevel;
            }
            else
            {
                Log(CMLogType._LOG_ERROR, "Mail scan failed. Pipe return code: " + ret.Value);
            }
            return scanResult;
        }

        public void ExcludeTempFile(string tempFile)
        {
            _pipeClient.PrepareEmailScanCommand(tempFile);
        }
    }
}
