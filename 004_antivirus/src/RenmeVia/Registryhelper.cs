using System;
using Microsoft.Win32;

namespace RenmeVia
{
    public static class RegistryHelper
    {
        /// <summary>
        /// Registry Base Key for GuardX Paths and values
        /// </summary>
        private const string REG_GUARDX_PATH = @"SOFTWARE\Raltano\guardx";

        /// <summary>
        /// Called for logging info.
        /// </summary>
        public delegate void LogDelegate(string msg, common.LogLevel logLevel);

        /// <summary>
        /// Registry Entry for License Type
        /// </summary>
        private const string REG_LICENSETYPE_ENTRY = "LicenseType";

        /// <summary>
        /// Reads a string value under HKLM; a missing key, missing value or value whose text is
        /// empty all yield defaultValue.
        /// </summary>
        private static string RegWow64_GetValue(string subKey, string valueName,
            string defaultValue)
        {
            object value = null;

            // 2014-01-06 :: This code seems to be applicable for both 32-bit and 64-bit OSes...
            var viewReg = Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32;
            // The base key is opened in the 64-bit view on a 64-bit OS so a 32-bit process reads
            // the native hive rather than the WOW6432Node redirection.
            var subreg = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, viewReg);
            subreg = subreg.OpenSubKey(subKey);
            if (subreg != null)
            {
                value = subreg.GetValue(valueName);
                subreg.Close();
            }

            // A value that is present but converts to an empty string is treated as absent, so
            // callers always get defaultValue instead of "".
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
                return value.ToString();

            return defaultValue;
        }

        public static string GetMainPath()
        {
            return RegWow64_GetValue(REG_GUARDX_PATH, "MainPath", "");
        }

        /// <summary>
        /// Returns path where the current architecture of GuardX 32 or Core is installed, e.g C:\Program Files (x86)\Raltano\Core\
        /// </summary>
        public static string GetArchitectureBinPath()
        {
            return RegWow64_GetValue(REG_GUARDX_PATH, "ArchitectureBinPath", "");
        }

        /// <summary>
        /// Returns the registry value that contains the path to the GuardXPresentation
        /// EXE file that is to be executed, if an update is available.
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <returns>Path to updater with file name, but WITHOUT any parameters,</returns>
        public static string GetUpdatePl(string defaultValue)
        {
            // The result is lower-cased, including a default passed by the caller, so comparisons
            // against it must use lower case.
            return RegWow64_GetValue(REG_GUARDX_PATH, "UpdatePl", defaultValue).ToLower();
        }

        /// <summary>
        /// Returns the registry value indicating a running prerequisite installation (by IKUI).
        /// </summary>
        /// <returns>Module name with file name, e.g. RaltanoCoreInstaller_v17_141_ENU.exe</returns>
        public static string GetCurrentlyRunningPrerequisiteInstallation()
        {
            return RegWow64_GetValue(REG_GUARDX_PATH, "PrerequisiteInstallation", "");
        }

        /// <summary>
        /// Reads the licence type from the 64-bit view first and falls back to the 32-bit view only
        /// when that gave 0. A missing key, a non-numeric value or a stored 0 all count as 0, so 0
        /// is returned when neither view has a non-zero number.
        /// </summary>
        public static int GetLicenseTypeFromRegistry()
        {
            int licenseType = 0;
            var regKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            regKey = regKey.OpenSubKey(REG_GUARDX_PATH, false);
            if (regKey != null)
                int.TryParse(regKey.GetValue(REG_LICENSETYPE_ENTRY, 0).ToString(), out licenseType);

            if (licenseType == 0)
            {
                regKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                regKey = regKey.OpenSubKey(REG_GUARDX_PATH, false);
                if (regKey != null)
                    int.TryParse(regKey.GetValue(REG_LICENSETYPE_ENTRY, 0).ToString(), out licenseType);
            }

            return licenseType;
        }

        /// <summary>
        /// Writes the same value into both registry views, so the 64-bit-first read in
        /// GetLicenseTypeFromRegistry finds it either way. A missing key is skipped silently; only
        /// exceptions such as access denied reach the logger.
        /// </summary>
        public static void WriteLicenseTypeToRegistry(int licenseType, LogDelegate logger)
        {
            try
            {
                var regKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                regKey = regKey.OpenSubKey(REG_GUARDX_PATH, true);
                if (regKey != null)
                    regKey.SetValue(REG_LICENSETYPE_ENTRY, licenseType);

                // Runs even if the 64-bit write was skipped because the key did not exist there.
                regKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                regKey = regKey.OpenSubKey(REG_GUARDX_PATH, true);
                if (regKey != null)
                    regKey.SetValue(REG_LICENSETYPE_ENTRY, licenseType);
            }
            catch (Exception e)
            {
                logger("Failed to save License Type: " + e.Message, common.LogLevel.Alert);
            }
        }
    }
}
