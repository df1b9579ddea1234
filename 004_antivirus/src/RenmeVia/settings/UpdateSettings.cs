/*
 * Reads and builds update and proxy settings through the ProtoHelper given at construction. Each
 * Read method passes a Settings that contains only the Update section, with the one field at a
 * default, through CreateSettingsCore with ActionType.Read. It sends the command and returns that
 * field when the reply has exactly one Settings entry. A ProtoException or any other entry count
 * gives a fallback: false for flags, 0 for the port and an empty string for text. Each Set method
 * returns a Settings with the given value in its Update section and sends nothing.
 */
using core;
using RenmeVia;
using common;
using communication;
using core.settings;

namespace RenmeVia.settings
{
    public class UpdateSettings
    {
        /// <summary>
        /// Shared by all Read methods of one instance; the Set methods never use it.
        /// </summary>
        private ProtoHelper protoHelper;

        public UpdateSettings(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        /* Update */
        /// <summary>
        /// AutoUpdate
        /// </summary>
        public bool ReadAutoUpdate()
        {
            // The request carries only AutoUpdate, at false, in the Update section.
            Update update = new Update
            {
                AutoUpdate = false
            };
            Settings settings = new Settings
            {
                Update = update
            };

            // Only ProtoException is caught; other exceptions from building or sending the command
            // reach the caller.
            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                // Exactly one entry is required; with zero or several the method falls back rather
                // than picking one.
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Update.AutoUpdate;
                }
            }
            catch (ProtoException)
            { }

            // False is the result for a disabled setting and for every failure path alike.
            return false;
        }

        /// <summary>
        /// The returned Settings holds only AutoUpdate in its Update section; combining several
        /// changes into one Settings is left to the caller.
        /// </summary>
        public Settings SetAutoUpdate(bool value)
        {
            Update update = new Update
            {
                AutoUpdate = value
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }

        /// <summary>
        /// BinaryUpdate
        /// </summary>
        public bool ReadBinaryUpdate()
        {
            // The request carries only BinaryUpdate, at false, inside the Update section.
            Update update = new Update
            {
                BinaryUpdate = false
            };
            Settings settings = new Settings
            {
                Update = update
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Update.BinaryUpdate;
                }
            }
            catch (ProtoException)
            { }

            return false;
        }

        public Settings SetBinaryUpdate(bool value)
        {
            Update update = new Update
            {
                BinaryUpdate = value
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }

        /// <summary>
        /// UseProxy
        /// </summary>
        public bool ReadUseProxy()
        {
            Update update = new Update
            {
                UseProxy = false
            };
            Settings settings = new Settings
            {
                Update = update
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Update.UseProxy;
                }
            }
            catch (ProtoException)
            { }

            return false;
        }

        /// <summary>
        /// Builds a Settings for UseProxy alone; ProxyServer, ProxyPort and the credentials need
        /// their own Set calls.
        /// </summary>
        public Settings SetUseProxy(bool value)
        {
            Update update = new Update
            {
                UseProxy = value
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }

        /// <summary>
        /// UseDefaultProxy
        /// </summary>
        public bool ReadUseDefaultProxy()
        {
            // UseDefaultProxy is read separately from UseProxy, and each flag takes its own
            // request and reply.
            Update update = new Update
            {
                UseDefaultProxy = false
            };
            Settings settings = new Settings
            {
                Update = update
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Update.UseDefaultProxy;
                }
            }
            catch (ProtoException)
            { }

            return false;
        }

        public Settings SetUseDefaultProxy(bool value)
        {
            Update update = new Update
            {
                UseDefaultProxy = value
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }

        /// <summary>
        /// ProxyServer
        /// </summary>
        public string ReadProxyServer()
        {
            // Text fields use an empty string both as the request placeholder and as the failure
            // result.
            Update update = new Update
            {
                ProxyServer = ""
            };
            Settings settings = new Settings
            {
                Update = update
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    // The server string from the reply is returned as received, with no trimming
                    // or validation.
                    return ret.Core.Settings.Settings[0].Update.ProxyServer;
                }
            }
            catch (ProtoException)
            { }

            return string.Empty;
        }

        /// <summary>
        /// Null is turned into an empty string before it is set; SetProxyUser, SetProxyPassword and
        /// SetUpdateServer pass their value on unchanged.
        /// </summary>
        public Settings SetProxyServer(string value)
        {
            Update update = new Update
            {
                ProxyServer = value ?? ""
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }

        /// <summary>
        /// ProxyPort
        /// </summary>
        public int ReadProxyPort()
        {
            // The port is sent as 0 and 0 is also returned on failure, so a stored port of 0 looks
            // the same as a failed read.
            Update update = new Update
            {
                ProxyPort = 0
            };
            Settings settings = new Settings
            {
                Update = update
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Update.ProxyPort;
                }
            }
            catch (ProtoException)
            { }

            return 0;
        }

        /// <summary>
        /// No range check is made on the port; any int is placed into ProxyPort.
        /// </summary>
        public Settings SetProxyPort(int value)
        {
            Update update = new Update
            {
                ProxyPort = value
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }

        /// <summary>
        /// ProxyUser
        /// </summary>
        public string ReadProxyUser()
        {
            // ProxyUser is requested with an empty placeholder and falls back to an empty string.
            Update update = new Update
            {
                ProxyUser = ""
            };
            Settings settings = new Settings
            {
                Update = update
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Update.ProxyUser;
                }
            }
            catch (ProtoException)
            { }

            return string.Empty;
        }

        public Settings SetProxyUser(string value)
        {
            Update update = new Update
            {
                ProxyUser = value
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }

        /// <summary>
        /// ProxyPassword
        /// !!! Placeholder, to avoid writing empty password !!!
        /// </summary>
        public string ReadProxyPasswordPlaceholder()
        {
            // Sends the same read request as the other text fields and returns the ProxyPassword
            // the reply contains, or an empty string on failure.
            Update update = new Update
            {
                ProxyPassword = ""
            };
            Settings settings = new Settings
            {
                Update = update
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Update.ProxyPassword;
                }
            }
            catch (ProtoException)
            { }

            return string.Empty;
        }

        public Settings SetProxyPassword(string value)
        {
            // The value is placed into ProxyPassword as given, including an empty string.
            Update update = new Update
            {
                ProxyPassword = value
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }

        /// <summary>
        /// UpdateServer
        /// </summary>
        public string ReadUpdateServer()
        {
            // UpdateServer follows the same read pattern; an empty string means either no value or
            // a failed read.
            Update update = new Update
            {
                UpdateServer = ""
            };
            Settings settings = new Settings
            {
                Update = update
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Update.UpdateServer;
                }
            }
            catch (ProtoException)
            { }

            return string.Empty;
        }

        /// <summary>
        /// The value goes into UpdateServer as given; nothing checks its format.
        /// </summary>
        public Settings SetUpdateServer(string value)
        {
            Update update = new Update
            {
                UpdateServer = value
            };
            Settings settings = new Settings
            {
                Update = update
            };
            return settings;
        }
    }
}
