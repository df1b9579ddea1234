/*
 * A GUI-side client that wraps the base class's pipe commands. Most wrappers reduce a
 * CMStdReturnValue to a bool, and several cache service state in public fields. getGuardXStatus
 * refreshes guardxinfo and derives stat_sysscan, stat_watch and ManagedByIsm from it. hasLicense
 * reads only that cache, so its answer is only as fresh as the last status call. A dictionary
 * keyed by scan-profile name records which scans the GUI has marked as stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using prineren;

namespace RenmeVia
{
    public partial class PipeCommands : CAlreRiaClientComm
    {
        /// <summary>
        /// Stays false until getGuardXStatus runs.
        /// </summary>
        public bool ManagedByIsm { get; private set; }

        /// <summary>
        /// Only the installed and registered flags are filled here, by getSharepointInfo.
        /// </summary>
        public bool is_sharepoint_installed = false;
        public bool is_sharepoint_updating_status = false;
        public bool is_sharepoint_registered = false;
        public bool sharepoint_scan_on_upload = false;
        public bool sharepoint_scan_on_download = false;
        
        public Globals.WatchState stat_watch = Globals.WatchState.INACTIVE;

        /// <summary>
        /// stopScan needs scanning to be true and scanstatus to be "1". In this class only stopScan
        /// writes scanning, setting it to false after a successful stop.
        /// </summary>
        public bool scanning = false;
        public bool bBinaryUpdateAvailable = false;

        public CAlreRiaInfo guardxinfo = new CAlreRiaInfo();
        public string sharepoint_version = "";
        public Globals.StatSysscan stat_sysscan = Globals.StatSysscan.STAT_SYSSCAN_NONE;
        public string scanstatus = "";

        private readonly Dictionary<string, bool> _scanStoppedInformation = new Dictionary<string, bool>();

        /// <summary>
        /// strHost is passed to the base class. getGuardXStatus treats "." as the local host.
        /// </summary>
        public PipeCommands(uint apptype, string strHost)
            : base(apptype, strHost)
        {
            ManagedByIsm = false;
        }

        public PipeCommands(uint apptype)
            : base(apptype, ".")
        {
            ManagedByIsm = false;
        }

        #region Allgemeine Informationen

        public bool hasLicense()
        {
            // Uses only the cached guardxinfo. Both null and "" count as having no serial.
            return guardxinfo.Serial != null && guardxinfo.Serial != "" && !guardxinfo.LicenseHasExpired ;
        }

        public bool hasLicenseReload()
        {
            // The status result is ignored. If the call fails, hasLicense judges whatever
            // guardxinfo already holds.
            getGuardXStatus();
            return hasLicense();
        }
        public bool recheckCloudLicense()
        {
            // Sends an empty list with the flag set to true. The result is true only when the
            // service replies that the cloud license has the right.
            return (CheckCloudLicense(new List<string>(), true).Value == CMStdReturnValue.e_CMSTDRET_CLOUDLIC_HAS_RIGHT);
        }

        public bool isOpen()
        {
            // A no-op command that serves as a connectivity check: success means the pipe
            // answered.
            return NopCommand().Value == CMStdReturnValue.e_CMSTDRET_SUCCESS;
        }

        public bool checkIfBinaryUpdateAvailable()
        {
            bBinaryUpdateAvailable = CheckForBinaryInstallCommand().Value == CMStdReturnValue.e_CMSTDRET_SUCCESS;
            return bBinaryUpdateAvailable;
        }
        
        public CMStdReturnValue getGuardXStatus()
        {
            // Fills guardxinfo in place. The service's SysScan and WatchState values are then
            // formatted as text and parsed, and Enum.Parse accepts either a member name or a
            // number.
            var value = GetGuardxStatusCommand(ref guardxinfo).Value;
            try
            {
                stat_sysscan = (Globals.StatSysscan)Enum.Parse(typeof(Globals.StatSysscan), String.Format("{0}", guardxinfo.SysScan));
                stat_watch = (Globals.WatchState)Enum.Parse(typeof(Globals.WatchState), String.Format("{0}", guardxinfo.WatchState));
            }
            catch (Exception)
            {
                // Fallback used when either parse throws, for example on text that is neither a
                // name nor a number.
                stat_sysscan = Globals.StatSysscan.STAT_SYSSCAN_OLD;
                stat_watch = Globals.WatchState.INACTIVE;
            }
            // True only for the local host "." when the service reports an ISM host.
            ManagedByIsm = Servername == "." && guardxinfo.ISMHost != "";
            return value;
        }

        public bool getSpecificationValue(Specifciation s)
        {
            // The fields of s are passed by ref, so the command writes its results straight into
            // s. True only on success.
            return GetSpecificationValueCommand(ref s.ProductName, ref s.ProductType, ref s.ProductSubType,
            ref s.ContactWebshop, ref s.ContactAdress, ref s.ContactPhone,
            ref s.ContactHomepage, ref s.ContactOffice, ref s.ContactCost,
            ref s.ContactMail, ref s.ContactName, ref s.ContactVirushotline,
            ref s.AnalysisLab, ref s.LicenseRequiredPageUrl, ref s.VirusFoundPageUrl,
            ref s.ProductName, ref s.IsScanningAllowedWithoutLicense, ref s.IsRightToLeft,
            ref s.AppUserModelID, ref s.IsCloudProduct, ref s.UsePasswordEncryption).Value == CMStdReturnValue.e_CMSTDRET_SUCCESS;
        }

        #endregion
        #region Scan

        public bool stopScan(string profil)
        {
            // Unless a scan is running with status "1", this returns false without sending any
            // command.
            if (!scanning || scanstatus != "1")
                return false;
            else if (stopMultiScan(profil))
            {
                scanning = false;
                return true;
            }
            else
                return false;
        }

        public bool stopMultiScan(string profil)
        {
            CMStdReturnValue command_status = StopScanCommand(profil).Value;
            // A lost service connection also counts as stopped, so callers treat an unreachable
            // service as having no scan left to stop.
            if (command_status == CMStdReturnValue.e_CMSTDRET_SUCCESS || command_status == CMStdReturnValue.e_CMSTDRET_NO_CONNECTION_SERVICE)
                return true;
            else
                return false;
        }

        public bool getSharepointInfo()
        {
            return (GetSharepointInfoCommand(ref is_sharepoint_installed, ref is_sharepoint_registered).Value == CMStdReturnValue.e_CMSTDRET_SUCCESS);
        }

        public bool isFullA1BelberelLicense()
        {
            bool hasfulllicense = false, isTaarLicense = false;
            // The command's return value is ignored. If it fails, both locals stay false.
            GetSerialCommand(ref hasfulllicense, ref isTaarLicense);
            return hasfulllicense;
        }

        public bool isFirstLicense()
        {
            bool hasfulllicense = false, isFirstlicense = false;
            // Reads the second flag, the same slot isFullA1BelberelLicense discards.
            GetSerialCommand(ref hasfulllicense, ref isFirstlicense);
            return isFirstlicense;
        }

        public void SetScanStoppedInformation(string scanProfileName, bool scanIsStopped)
        {
            // Setting a profile again overwrites its earlier entry.
            _scanStoppedInformation[scanProfileName] = scanIsStopped;
        }
        public bool IsScanStopped(string scanProfileName)
        {
            // An unknown profile reads as not stopped.
            return _scanStoppedInformation.ContainsKey(scanProfileName) && _scanStoppedInformation[scanProfileName];
        }

        public void RemoveScanStoppedInfo(string scanProfileName)
        {
            if (_scanStoppedInformation.ContainsKey(scanProfileName))
            {
                _scanStoppedInformation.Remove(scanProfileName);
            }
        }

        #region DEPRECATED

        [Obsolete("Direct use of this method is deprecated. Use RenmeVia::ScanInformation.")]
        public string[] getMultiScanInfo(string scanprofil)
        {
            // These locals shadow the fields of the same names, so this call never changes the
            // cached scanning or scanstatus. Entries the command leaves unset stay null in the
            // nine-element result.
            bool scanning = false;
            string scanstatus = "";
            string[] info = new string[9];
            GetScaninfoCommand(scanprofil, ref info[0], ref info[1], ref info[2], ref info[3], ref info[4], ref info[5], ref info[6], ref info[7], ref info[8], ref scanning, ref scanning, ref scanstatus);
            return info;
        }
        #endregion
        #endregion

        #region Virus
        public bool getBadFile(string path, List<uint> BadIds)
        {
            var filenames = new List<string>();
            var actions = new List<int>();
            bool scanisRunning = false;

            // The file names, actions and running flag the command returns are discarded. Only
            // success is reported.
            if ((GetBadFileCommand(BadIds, path, ref filenames, ref actions, ref scanisRunning, null, null).Value == CMStdReturnValue.e_CMSTDRET_SUCCESS))
                return true;
            else
                return false;
        }

        #endregion
        
        #region ResetGuardX

        /// <summary>
        /// Sets a new Serial on the GuardX
        /// </summary>
        /// <param name="licenseKey">Licensekey, lines separated by '\n'</param>
        /// <returns></returns>
        public CMStdReturnValue setLicense(string licenseKey)
        {
            List<string> licenseKeyLines = new List<string>();
            if (licenseKey != null)
            {
                // The key is split on '\n' only, so "a\nb" yields ["a","b"], while CRLF input
                // leaves a trailing '\r' on each line. A null key sends an empty list.
                licenseKeyLines.AddRange(licenseKey.Split('\n'));
            }

            return AddLicenseCommand2(licenseKeyLines, true).Value;
        }

        #endregion
        #region Treeview

        public String[,] getTreePaths(string path)
        {
            List<String> returnpaths = new List<String>();
            List<String> returntypes = new List<String>();
            // A null path falls back to "arbeitsplatz".
            CMStdReturnValue ret = GetFilesytemCommand(path ?? "arbeitsplatz", ref returnpaths, ref returntypes).Value;
            if (ret == CMStdReturnValue.e_CMSTDRET_SUCCESS)
            {
                // One row per returned path: column 0 holds the path and column 1 its type.
                // returntypes is read at the same index, so it must be at least as long as
                // returnpaths.
                String[,] paths = new String[returnpaths.Count, 2];
                for (int i = 0; i < returnpaths.Count; i++)
                {
                    paths.SetValue(returnpaths[i], i, 0);
                    paths.SetValue(returntypes[i], i, 1);
                }
                return paths;
            }
            else
                return new String[0,0];
        }

        #endregion
        #region Log

        /// <summary>
        /// Die Logdateien können sowohl von anderen GUIs (USB) als auch vom GuardXService bezogen werden.
        /// Die bisherigen Implementationen sind ungleich und hier wird ein gemeinsamer Zugriff geschaffen.
        /// </summary>
        /// <param name="name">isx-GUI: UPDATELOG || CLEANLOG / guardxservice: name des Logs (ohne Endung) oder GUARDX_LOG_PATH oder SOAPCLIENT_LOG_PATH</param>
        /// <param name="log">Inhalt der Logdatei als Referenz zurückgegeben</param>
        /// <returns></returns>
        public CMStdReturnValue GetLogfile(string name, ref StringBuilder log)
        {
            CMStdReturnValue ret;
            if (name == Globals.LOG_UPDATE)
                ret = GetUpdateLogCommand(ref log).Value;
            else if (name == Globals.LOG_CLEANSYSTEM)
                ret = GetCleanSystemLogCommand(ref log).Value;
            else
                ret = GetLogfileCommand(name, ref log).Value;
            return ret;
        }
        #endregion

        public void writeToServiceLog(string msg)
        {
            // Every GUI message is prefixed with "[GUI] " and logged at LOG_INFO.
            Log(Globals.LOG_INFO, "[GUI] " + msg);
        }
        public void writeToServiceLog(string msg, int logType)
        {
            // The level is cast to uint for the base Log call.
            Log((uint)logType, "[GUI] " + msg);
        }
    }
}
