/*
 * Reads and builds antispam settings through a ProtoHelper given at construction. Each Read method
 * sends a Settings that carries only the Antispam section, with the one field of interest at a
 * default, wrapped by CreateSettingsCore with ActionType.Read. It returns that field from the
 * reply when the reply holds exactly one Settings entry. On a ProtoException or any other entry
 * count it returns a fixed fallback. Each Set method only builds a Settings object holding the
 * given value and sends nothing, leaving that to the caller.
 */
using core;
using RenmeVia;
using common;
using communication;
using core.settings;

namespace RenmeVia.settings
{
    public class AntispamSettings
    {
        /// <summary>
        /// Used only by the Read methods; the Set methods make no call through it.
        /// </summary>
        private ProtoHelper protoHelper;

        public AntispamSettings(ProtoHelper protoHelper)
        {
            this.protoHelper = protoHelper;
        }

        /* Antispam */
        /// <summary>
        /// SpamCheck
        /// </summary>
        public bool ReadSpamCheck()
        {
            Antispam antispam = new Antispam
            {
                SpamCheck = false
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };

            try
            {
                // Only ProtoException is caught here, so other exception types reach the caller.
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                // A reply is read only when it holds exactly one entry; with zero or several
                // entries the method falls through to the fallback, as it does after a
                // ProtoException.
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Antispam.SpamCheck;
                }
            }
            catch (ProtoException)
            { }

            // False is returned both when the setting is off and when the read failed, so callers
            // cannot tell these apart.
            return false;
        }

        public Settings SetSpamCheck(bool value)
        {
            // Only the Antispam section is filled, so the returned Settings carries no other
            // section's values.
            Antispam antispam = new Antispam
            {
                SpamCheck = value
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };
            return settings;
        }

        /// <summary>
        /// OnlineLookup
        /// </summary>
        public bool ReadOnlineLookup()
        {
            Antispam antispam = new Antispam
            {
                OnlineLookup = false
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Antispam.OnlineLookup;
                }
            }
            catch (ProtoException)
            { }

            return false;
        }

        public Settings SetOnlineLookup(bool value)
        {
            Antispam antispam = new Antispam
            {
                OnlineLookup = value
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };
            return settings;
        }

        /// <summary>
        /// SpamAction
        /// </summary>
        public Antispam.Types.SpamAction ReadSpamAction()
        {
            // Reading Action uses the same request and reply pattern as the boolean settings
            // above.
            Antispam antispam = new Antispam
            {
                Action = Antispam.Types.SpamAction.UnknownSpamAction
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Antispam.Action;
                }
            }
            catch (ProtoException)
            { }

            // UnknownSpamAction is both the placeholder in the request and the failure result.
            return Antispam.Types.SpamAction.UnknownSpamAction;
        }

        public Settings SetSpamAction(Antispam.Types.SpamAction value)
        {
            Antispam antispam = new Antispam
            {
                Action = value
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };
            return settings;
        }

        /// <summary>
        /// SpamLevelMin
        /// </summary>
        public int ReadSpamLevelMin()
        {
            // The request sends 0 here, but a failed read returns 3, not 0.
            Antispam antispam = new Antispam
            {
                SpamLevelMin = 0
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Antispam.SpamLevelMin;
                }
            }
            catch (ProtoException)
            { }

            // A failed read gives 3 here and 7 from ReadSpamLevelMax, so when both reads fail the
            // range is 3 to 7.
            return 3;
        }

        /// <summary>
        /// No range check is made; any int is placed into SpamLevelMin.
        /// </summary>
        public Settings SetSpamLevelMin(int value)
        {
            Antispam antispam = new Antispam
            {
                SpamLevelMin = value
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };
            return settings;
        }

        /// <summary>
        /// SpamLevelMax
        /// </summary>
        public int ReadSpamLevelMax()
        {
            Antispam antispam = new Antispam
            {
                SpamLevelMax = 0
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Antispam.SpamLevelMax;
                }
            }
            catch (ProtoException)
            { }

            // Unlike the 0 sent in the request, a failed read returns 7.
            return 7;
        }

        public Settings SetSpamLevelMax(int value)
        {
            Antispam antispam = new Antispam
            {
                SpamLevelMax = value
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };
            return settings;
        }

        /// <summary>
        /// Rules
        /// </summary>
        public Antispam.Types.SpamRules ReadRules()
        {
            // The request carries an empty SpamRules instance as the placeholder for the rules
            // section.
            Antispam antispam = new Antispam
            {
                Rules = new Antispam.Types.SpamRules()
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };

            try
            {
                var ret = protoHelper.SendCommand(protoHelper.CreateSettingsCore(settings, ActionType.Read));
                if (ret.Core.Settings.Settings.Count == 1)
                {
                    return ret.Core.Settings.Settings[0].Antispam.Rules;
                }
            }
            catch (ProtoException)
            { }

            // On failure a new empty SpamRules is returned rather than null.
            return new Antispam.Types.SpamRules();
        }

        public Settings SetRules(Antispam.Types.SpamRules rules)
        {
            Antispam antispam = new Antispam
            {
                Rules = rules
            };
            Settings settings = new Settings
            {
                Antispam = antispam
            };
            return settings;
        }
    }
}
