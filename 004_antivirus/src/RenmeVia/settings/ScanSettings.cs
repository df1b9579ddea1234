/*
 * Builds and reads scan-related settings through the core. Each Set method returns a new Settings
 * holding one Scan value, because Settings and Scan are oneof messages that carry a single case at
 * a time. The Read methods send a read request naming the wanted settings and search the response
 * for matching cases. They fall back to false when a ProtoException occurs or the value is
 * missing. SetSystemProtection is the only setter that groups several values itself.
 */
using action;
using common;
using core;
using core.settings;

namespace RenmeVia.settings
{
    public class ScanSettings
    {
        /// <summary>
        /// Used only by the read methods to send requests; the setters build their messages without
        /// it.
        /// </summary>
        ProtoHelper protoHelper;

        public ScanSettings(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        public void ReadOnAccess(out bool onAccess, out bool onAccessPua)
        {
            // Defaults returned when the request fails or the response lacks a value, so false can
            // mean either disabled or unknown.
            onAccess = false;
            onAccessPua = false;

            Settings settingsOnAccess = new Settings();
            settingsOnAccess.Scan = new core.settings.Scan();
            // Assigning the field selects the OnAccess case, which is how the request names the
            // setting it asks for.
            settingsOnAccess.Scan.OnAccess = false;

            // A second Settings is needed because the Scan oneof holds only one case, so OnAccess
            // and OnAccessPua cannot share a message.
            Settings settingsOnAccessPua = new Settings();
            settingsOnAccessPua.Scan = new core.settings.Scan();
            settingsOnAccessPua.Scan.OnAccessPua = false;

            SettingsAction settingsAction = new SettingsAction { ActionType = ActionType.Read };
            settingsAction.Settings.Add(settingsOnAccess);
            settingsAction.Settings.Add(settingsOnAccessPua);

            try
            {
                communication.Response response = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settingsAction, ActionType.Read));
                // Matches by oneof case, not by position, so the order of the returned settings
                // does not matter; a repeated case overwrites the earlier value.
                foreach (Settings setting in response.Core.Settings.Settings)
                {
                    if (setting.SettingCase == Settings.SettingOneofCase.Scan)
                    {
                        switch (setting.Scan.ScanCase)
                        {
                            case core.settings.Scan.ScanOneofCase.OnAccess:
                                onAccess = setting.Scan.OnAccess;
                                break;
                            case core.settings.Scan.ScanOneofCase.OnAccessPua:
                                onAccessPua = setting.Scan.OnAccessPua;
                                break;
                            default:
                                //no idea what this setting is, but it's not what we're looking for
                                continue;
                        }
                    }
                }
            }
            catch (ProtoException)
            {
            }
        }

        public Settings SetOnAccess(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            scanSettings.OnAccess = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public Settings SetOnAccessPua(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            scanSettings.OnAccessPua = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public Settings SetLiveScanOnStartup(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            scanSettings.LivescanOnStartup = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public Settings SetUseDefaultFileSize(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            scanSettings.UseDefaultFilesize = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public Settings SetFileSize(int value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            // The int is passed through without any range check.
            scanSettings.Filesize = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public Settings SetSigQaEnabled(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            scanSettings.SigQaEnabled = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public Settings SetAutoStartUsbScan(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            scanSettings.AutoStartUsbScan = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public Settings SetWscStatus(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            scanSettings.WscStatus = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public SettingsAction SetSystemProtection(bool fEnable, bool fWscParam = false)
        {
            // Example: (true, false) yields one setting, OnAccess on; (false, true) yields three,
            // with OnAccess, WscStatus and LivescanOnStartup all off. ActionType is not set here.
            SettingsAction settingsAction = new SettingsAction();
            //these are the settings commonly grouped under "System Protection"
            settingsAction.Settings.Add(SetOnAccess(fEnable));
            if(fWscParam)
            {
                settingsAction.Settings.Add(SetWscStatus(fEnable));
                settingsAction.Settings.Add(SetLiveScanOnStartup(fEnable));
            }
            return settingsAction;
        }

        public bool ReadAmsiProtection()
        {
            Settings amsiSettings = new Settings();
            amsiSettings.Scan = new core.settings.Scan();
            // Selects the AmsiProtection case so that the read request asks for that one setting.
            amsiSettings.Scan.AmsiProtection = false;

            SettingsAction settingsAction = new SettingsAction { ActionType = ActionType.Read };
            settingsAction.Settings.Add(amsiSettings);

            try
            {
                communication.Response response = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settingsAction, ActionType.Read));
                foreach (Settings setting in response.Core.Settings.Settings)
                {
                    if (setting.SettingCase == Settings.SettingOneofCase.Scan)
                    {
                        if (setting.Scan.ScanCase == core.settings.Scan.ScanOneofCase.AmsiProtection)
                        {
                            // Returns the first AmsiProtection value found; if none comes back or
                            // a ProtoException occurs, the result is false.
                            return setting.Scan.AmsiProtection;
                        }
                    }
                }
            }
            catch (ProtoException)
            {
            }
            return false;
        }

        public Settings SetAmsiProtection(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            scanSettings.AmsiProtection = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }

        public bool ReadShadowCopyDeletionProtection()
        {
            Settings vssSettings = new Settings();
            vssSettings.Scan = new core.settings.Scan();
            vssSettings.Scan.ShadowCopyProtection = false;

            SettingsAction settingsAction = new SettingsAction { ActionType = ActionType.Read };
            settingsAction.Settings.Add(vssSettings);

            try
            {
                communication.Response response = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settingsAction, ActionType.Read));
                foreach (Settings setting in response.Core.Settings.Settings)
                {
                    if (setting.SettingCase == Settings.SettingOneofCase.Scan)
                    {
                        if (setting.Scan.ScanCase == core.settings.Scan.ScanOneofCase.ShadowCopyProtection)
                        {
                            // Same lookup as ReadAmsiProtection: the first matching case wins, and
                            // anything else ends in false.
                            return setting.Scan.ShadowCopyProtection;
                        }
                    }
                }
            }
            catch (ProtoException)
            {
            }
            return false;
        }

        public Settings SetShadowCopyDeletionProtection(bool value)
        {
            core.settings.Scan scanSettings = new core.settings.Scan();
            // Sets the flag that ReadShadowCopyDeletionProtection reads back.
            scanSettings.ShadowCopyProtection = value;

            Settings settings = new Settings();
            settings.Scan = scanSettings;

            return settings;
        }
    }
}
