/*
 * Builds single-value Settings messages for the logging options, one method per option, for the
 * caller to group and send. Each method creates a new Log and a new Settings, so every returned
 * message carries exactly one log value.
 */
using action;
using common;
using core;
using core.settings;

namespace RenmeVia.settings
{
    public class LogSettings
    {
        ProtoHelper protoHelper;

        public LogSettings(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        public Settings SetLogLiveScan(bool value)
        {
            Log logSettings = new core.settings.Log();
            // Only this field is assigned; the other log fields in this message keep their
            // defaults.
            logSettings.LogLivescan = value;

            Settings settings = new Settings();
            settings.Log = logSettings;

            return settings;
        }

        public Settings SetScanLog(bool value)
        {
            Log logSettings = new core.settings.Log();
            logSettings.ScanLog = value;

            Settings settings = new Settings();
            settings.Log = logSettings;

            return settings;
        }

        public Settings SetScanLogAll(bool value)
        {
            Log logSettings = new core.settings.Log();
            logSettings.ScanLogAll = value;

            Settings settings = new Settings();
            settings.Log = logSettings;

            return settings;
        }

        public Settings SetScanLogOverride(bool value)
        {
            Log logSettings = new core.settings.Log();
            logSettings.ScanLogOverride = value;

            Settings settings = new Settings();
            settings.Log = logSettings;

            return settings;
        }
    }
}
