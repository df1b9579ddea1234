/*
 * Wraps an admin password value in a Settings message for the caller to send; no request is made
 * here.
 */
using action;
using common;
using core;
using core.settings;

namespace RenmeVia.settings
{
    public class ExtrasSettings
    {
        ProtoHelper protoHelper;

        public ExtrasSettings(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        public Settings SetAdminPasswd(string value)
        {
            core.settings.Extras extrasSettings = new core.settings.Extras();
            // Stored as given, with no check on its length or content.
            extrasSettings.AdminPasswd = value;

            Settings settings = new Settings();
            settings.Extras = extrasSettings;

            return settings;
        }
    }
}
