using System;
using System.Collections.Generic;
using RenmeVia;

namespace antivirus
{
    /// <summary>
    /// The options Windows Security Center starts the program with (Enable, Disable, Update, Renew,
    /// WindowsUpgrade; "-" or "/" in front, any case). ParseCommandlineParameters takes them out
    /// of the parameters; the rest are the program's own options.
    /// </summary>
    public class WindowsSecurityCenter
    {
        public bool Enable { get; private set; }
        public bool Disable { get; private set; }
        public bool Update { get; private set; }
        public bool Renew { get; private set; }
        public bool WindowsUpgrade { get; private set; }

        public static WindowsSecurityCenter ParseCommandlineParameters(ref string[] parameters)
        {
            WindowsSecurityCenter wsc = new WindowsSecurityCenter();
            List<string> rest = new List<string>();
            foreach (string parameter in parameters)
            {
                string option = parameter.TrimStart('-', '/').ToUpperInvariant();
                if (option == "ENABLE") wsc.Enable = true;
                else if (option == "DISABLE") wsc.Disable = true;
                else if (option == "UPDATE") wsc.Update = true;
                else if (option == "RENEW") wsc.Renew = true;
                else if (option == "WINDOWSUPGRADE") wsc.WindowsUpgrade = true;
                else rest.Add(parameter);
            }
            parameters = rest.ToArray();
            return wsc;
        }

        public bool StartedBySecurityCenter()
        {
            return Enable || Disable || Update || Renew || WindowsUpgrade;
        }

        /// <summary>
        /// After an upgrade of Windows the product registers again with Security Center. That
        /// register is Windows' own; here the request is recorded in the service's log.
        /// </summary>
        public void RunWindowsUpgradeMigrationCode()
        {
            using (PipeCommands pipe = new PipeCommands(16385u))
            {
                pipe.writeToServiceLog("WSC requested the migration after a Windows upgrade");
            }
        }
    }
}
