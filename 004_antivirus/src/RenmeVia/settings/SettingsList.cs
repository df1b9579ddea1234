/*
 * Plain data holder that gathers settings values in one object: exclusions, password, logging,
 * scan, update and proxy options. It has no behaviour and sends nothing.
 */
using action;
using common;
using core;
using core.settings;
using System.Collections.Generic;

namespace RenmeVia.settings
{
    public class SettingsList
    {
        /// <summary>
        /// Many fields share names with setters in the settings classes, such as OnAccess and
        /// ScanSettings.SetOnAccess, but nothing here links them; any mapping is done by the code
        /// that fills or reads this object.
        /// </summary>
        public List<string> FileExclusions = null;
        public List<string> ProcessExclusions = null;
        public string AdminPassword = null;
        public bool LogLiveScan = false;
        public bool ScanLog = false;
        public bool ScanLogAll = false;
        public bool ScanLogOverride = false;
        public bool AMSILogging = false;
        public bool ShadowCopyProtectionLogging = false;
        //Scan
        /* Scan On Access */
        public bool OnAccess = false;
        public bool OnAccessPua = false;
        public bool LiveScanOnStartup = false;
        /* Maximum file size to analyse */
        public bool UseDefaultFileSize = false;
        /// <summary>
        /// ScanSettings.SetFileSize passes an int through unchecked, and no range is enforced here
        /// either.
        /// </summary>
        public int FileSize = 0;
        /* Scan performance */
        public bool SigQaEnabled = false;
        /* removable drives */
        public bool AutoStartUsbScan = false;
        /* Security Center */
        public bool WscStatus = false;

        /* change update on startup setting */
        public bool AutoUpdate = false;

        /* Proxy Settings */
        public bool UseProxy = false;
        public bool UseDefaultProxy = false;
        public string ProxyServer = null;
        public int ProxyPort = 0;
        public string ProxyUser = null;
        public string ProxyPassword = null;
        public string UpdateServer = null;
    }
}
