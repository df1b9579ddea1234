/*
 * Turns proxy values from the GUI into protobuf requests. SaveProxy builds a SettingsAction and
 * returns it without sending it. ValidateProxy sends a check request through the shared
 * ProtoHelper. Both include server, port, user and password only when a proxy is used and it is
 * not the default one. ProxyData holds the six values and compares them field by field.
 */
using System;
using System.Windows.Forms;

// Protbuf Stuff
using action;
using common;
using communication;
using communication.client_control;
using core;
using core.settings;
using command;


namespace RenmeVia
{
    public class ProxyHelper
    {
        
        /// <summary>
        /// Used only by ValidateProxy; SaveProxy builds its message without sending it.
        /// </summary>
        ProtoHelper protoHelper;


        public ProxyHelper(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        /// <summary>
        /// Fields default to no proxy, no default proxy, empty strings and port 0.
        /// </summary>
        public class ProxyData
        {
            public bool useProxy = false;
            public bool useDefaultProxy = false;
            public string server = "";
            
            public ushort port = 0;
            public string user = "";
            public string password = "";

            /// <summary>
            /// Both operators delegate to Equals on the left operand.
            /// </summary>
            public static bool operator ==(ProxyData lhs, ProxyData rhs)
            {
                return lhs.Equals(rhs);
            }

            public static bool operator !=(ProxyData lhs, ProxyData rhs)
            {
                return !lhs.Equals(rhs);
            }

            /// <summary>
            /// Equal only when the runtime types match exactly and all six fields match; strings
            /// compare by value.
            /// </summary>
            public override bool Equals(Object obj)
            {
                if ((obj == null) || !this.GetType().Equals(obj.GetType()))
                {
                    return false;
                }
                else
                {
                    ProxyData proxyData = (ProxyData)obj;
                    return useProxy == proxyData.useProxy &&
                           useDefaultProxy == proxyData.useDefaultProxy &&
                           server == proxyData.server &&
                           port == proxyData.port &&
                           user == proxyData.user &&
                           password == proxyData.password;
                }
            }

            public override int GetHashCode() => base.GetHashCode();
        }

        /// <summary>
        /// The two flag settings are always added, each as its own Settings entry; the four detail
        /// entries follow only for a custom proxy. Example: useProxy true and useDefaultProxy false
        /// give six entries, while useProxy false gives two.
        /// </summary>
        public SettingsAction SaveProxy(ProxyData proxyData)
        {
            SettingsAction settingsAction = new SettingsAction();

            settingsAction.Settings.Add(CreateUseProxySetting(proxyData.useProxy));
            settingsAction.Settings.Add(CreateUseDefaultProxySetting(proxyData.useDefaultProxy));
            if (proxyData.useProxy && !proxyData.useDefaultProxy)
            {
	            settingsAction.Settings.Add(CreateProxyServerSetting(proxyData.server));
	            // The ushort port widens to the int parameter of CreateProxyPortSetting.
	            settingsAction.Settings.Add(CreateProxyPortSetting(proxyData.port));
	            settingsAction.Settings.Add(CreateProxyUserSetting(proxyData.user));
	            settingsAction.Settings.Add(CreateProxyPasswordSetting(proxyData.password));
            }

			return settingsAction;
        }

        Settings CreateUseProxySetting(bool value = false) {
            return new Settings {
                Update = new Update {
                    UseProxy = value
                }
            };
        }

        Settings CreateUseDefaultProxySetting(bool value = false) {
            return new Settings {
                Update = new Update {
                    UseDefaultProxy = value
                }
            };
        }

        Settings CreateProxyServerSetting(string value = "") {
            return new Settings {
                Update = new Update {
                    ProxyServer = value
                }
            };
        }

        Settings CreateProxyPortSetting(int value = 0) {
            return new Settings {
                Update = new Update {
                    ProxyPort = value
                }
            };
        }

        Settings CreateProxyUserSetting(string value = "") {
            return new Settings {
                Update = new Update {
                    ProxyUser = value
                }
            };
        }

        Settings CreateProxyPasswordSetting(string value = "") {
            return new Settings {
                Update = new Update {
                    ProxyPassword = value
                }
            };
        }


        /// <summary>
        /// Returns true when the service replies Ok to the check request and false when a
        /// ProtoException is caught. UseDefault is always copied; the detail fields are set only
        /// for a custom proxy.
        /// </summary>
        public bool ValidateProxy(ProxyData proxyData)
        {
	        CheckProxy checkProxy = new CheckProxy();
	        checkProxy.UseDefault = proxyData.useDefaultProxy;
	        if (proxyData.useProxy && !proxyData.useDefaultProxy)
	        {
	            checkProxy.Server = proxyData.server;
	            checkProxy.Port = proxyData.port;
	            checkProxy.User = proxyData.user;
	            checkProxy.Password = proxyData.password;
	        }
			CoreActions core = new CoreActions { ClientAction = new ClientAction { CheckProxy = checkProxy } };
            try
            {
                protoHelper.SendCommand(core);
                return true;
            }
            catch (ProxyException) {}
            catch (ProtoException) {}
            return false;
        }
    }
}
