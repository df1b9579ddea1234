/*
 * Reads and builds the mail scanning settings EmailScan and UseQuarantine through the ProtoHelper
 * given at construction. Each Read method sends a Settings that holds only the Mail section, with
 * the one field at false. It returns that field when the reply has exactly one entry and false
 * otherwise. Each Set method returns an unsent Settings that holds the value in its Mail section.
 */
using core;
using RenmeVia;
using common;
using communication;
using core.settings;

namespace RenmeVia.settings
{
    public class EMailSettings
    {
        private ProtoHelper protoHelper;

        public EMailSettings(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        /* Email */
        /// <summary>
        /// EmailScan
        /// </summary>
        public bool ReadEmailScan()
        {
            Mail mail = new Mail
            {
                EmailScan = false
            };
            Settings oSettings = new Settings
            {
                Mail = mail
            };

            try
            {
                // ActionType.Read marks this command as a query; a ProtoException is swallowed
                // below and also gives false.
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(oSettings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Mail.EmailScan;
                }
            }
            catch (ProtoException)
            { }

            // False here covers an off setting, a failed request and a reply with zero or several
            // entries.
            return false;
        }

        public Settings SetEmailScan(bool value)
        {
            Mail mail = new Mail
            {
                EmailScan = value
            };
            Settings oSettings = new Settings
            {
                Mail = mail
            };
            return oSettings;
        }

        /// <summary>
        /// UseQuarantine
        /// </summary>
        public bool ReadUseQuarantine()
        {
            Mail mail = new Mail
            {
                UseQuarantine = false
            };
            Settings oSettings = new Settings
            {
                Mail = mail
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(oSettings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Mail.UseQuarantine;
                }
            }
            catch (ProtoException)
            { }

            return false;
        }

        public Settings SetUseQuarantine(bool value)
        {
            // Only UseQuarantine is set in the Mail section; EmailScan is left unset in this
            // object.
            Mail mail = new Mail
            {
                UseQuarantine = value
            };
            Settings oSettings = new Settings
            {
                Mail = mail
            };
            return oSettings;
        }
    }
}
