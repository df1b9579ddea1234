/*
 * Holds the constants and enums shared across the GUI. These include app-type codes, millisecond
 * multipliers, product and endpoint strings, option keywords, window message ids, status-change
 * ids, error codes and small state enums. Every member is a constant, an enum or a static field,
 * so no call order applies. The values are compared as stored by the code that uses them. The one
 * computed field is converted to local time once, when the type is first used.
 */
using System;

namespace RenmeVia
{
    public class Globals
    {
        #region Application types

        /// <summary>
        /// App-type codes. The two SOAP variants use 0x8000 as their high part, while the others
        /// use 0x1000.
        /// </summary>
        public const int APPTYPE_AV = 0x00001001;
        public const int APPTYPE_DORLERIA = 0x00001002;
        public const int APPTYPE_ISMX = 0x00001003;
        public const int APPTYPE_MSAV = 0x00001004;
        public const int APPTYPE_VIMAV = 0x00001006;
        public const int APPTYPE_VIMAVSR = 0x00001009;
        public const int APPTYPE_SOAP_MSAV = 0x00008004;
        public const int APPTYPE_SOAP_DORLERIA = 0x00008005;
        #endregion
        #region Timing information

        /// <summary>
        /// Millisecond multipliers. Each singular and plural pair holds the same value, so 5 *
        /// X_MINUTES and 5 * X_MINUTE both give 300000 ms.
        /// </summary>
        public const int X_SECONDS = 1000;
        public const int X_SECOND = 1000;
        public const int X_MINUTES = 60000;
        public const int X_MINUTE = 60000;
        public const int X_HOURS = 3600000;
        public const int X_HOUR = 3600000;
        /// <summary>
        /// The pipe timeout is 180000 ms, which is 3 * X_MINUTES. The watcher timeout is 7200000
        /// ms, which is 2 * X_HOURS.
        /// </summary>
        public const int PIPE_TIMEOUT_MS = 180000;
        public const int PIPE_WATCHER_TIMEOUT_MS = 7200000;
        #endregion
        #region Product names

        /// <summary>
        /// The MSAV and DORLERIA names are the same string, so a shown product name alone does not
        /// tell those two app types apart.
        /// </summary>
        public const String PRODUCTNAME_VIMAV = "Mobilco internet zaštita";
        public const String PRODUCTNAME_AV = "RALTANO anti.virus";
        public const String PRODUCTNAME_MSAV = "Telco Internetschutz";
        public const String PRODUCTNAME_DORLERIA = "Telco Internetschutz"; 
        #endregion
        #region Webpage URLs

        /// <summary>
        /// Both cancel links below are the same string.
        /// </summary>
        public const String DORLERIA_LINK_INTERNETSCHUTZ_ORDER = "http://www.telco.example/internet/internetschutz";
        public const String DORLERIA_LINK_INTERNETSCHUTZ_CANCEL = "https://mss.telco.example/mss/enter.sp?serviceId=INT_SECURITY_TERMINATION";
        public const String DORLERIA_LINK_KINDERSICHERUNG_ORDER = "http://www.telco.example/internet/kindersicherung";
        public const String DORLERIA_LINK_KINDERSICHERUNG_CANCEL = "https://mss.telco.example/mss/enter.sp?serviceId=INT_SECURITY_TERMINATION";
        public const String DORLERIA_LINK_CHANGE_AUTOLOGIN = "www.telco.example/mein-konto/logindaten-verwalten-ta";
        #endregion
        #region Virusanalyse

        /// <summary>
        /// The analysis-lab name is paired with the endpoint its quarantine uploads go to.
        /// </summary>
        public const string ANALYSELAB_RALTANO = "RALTANO";
        public const string ANALYSELAB_RALTANO_URL = "https://scripts.avlab.example/cgi-bin/vu_quarantine.pl";
        #endregion
        #region Filesize

        /// <summary>
        /// The default maximum size of a file to scan, in megabytes.
        /// </summary>
        public const int DEFAULT_SCAN_FILESIZE_MB = 128;
        /// <summary>
        /// Evaluated at compile time: 128 * 1024 * 1024 = 134217728 bytes. Any MB value above 2047
        /// would overflow int, and the compiler rejects an overflowing constant expression.
        /// </summary>
        public const int DEFAULT_SCAN_FILESIZE = DEFAULT_SCAN_FILESIZE_MB * 1024 * 1024;
        #endregion
        #region Soap Server URLs

        /// <summary>
        /// SOAP client endpoints, one per mobile variant. They differ in host and in the opco query
        /// value. The MOBILENET_ strings below give the network name for the same variants.
        /// </summary>
        public const string SOPACLIENT_URL_MSAV = "http://asmp.telco.example/msav/services/MSAV_Client_Webservice?opco=mka";
        public const string SOPACLIENT_URL_VIMAV = "http://secure.mobilco.example/msav/services/MSAV_Client_Webservice?opco=vip";
        public const string SOPACLIENT_URL_VIMAVSR = "http://asmp.mobilco-rs.example/msav/services/MSAV_Client_Webservice?opco=vsr";
        public const string MOBILENET_MSAV = "Telco";
        public const string MOBILENET_VIMAV = "Mobilco";
        public const string MOBILENET_VIMAVSR = "Mobilco";
        public const string VIMAVSR_ONLINE_SHOP = "http://internetzastita.mobilco.example";
        #endregion
        #region Executable names

        /// <summary>
        /// Bare executable file names, with no directory.
        /// </summary>
        public const string FILE_MSAV_SOAP_CLIENT = "msavlic.exe";
        public const string FILE_DORLERIA_SOAP_CLIENT = "aonsoapclient.exe";
        public const string FILE_GUARDXSERVICE = "guardxservice.exe";
        #endregion
        #region Temporary files

        /// <summary>
        /// Starts with a backslash and "..", so it is meant to be appended to a directory path: it
        /// steps one level up and then into a tmp folder.
        /// </summary>
        public const string FILE_TEMP_LICENSE = "\\..\\tmp\\license.txt";
        #endregion
        #region Logging constants

        /// <summary>
        /// Each level occupies its own nibble (0xF, 0xF0, 0xF00, 0xF000), so levels can be
        /// OR-combined without overlap. writeToServiceLog uses LOG_INFO when no level is given.
        /// </summary>
        public const int LOG_ALERT = 15;
        public const int LOG_WARN = 0xf0;
        public const int LOG_INFO = 0xf00;
        public const int LOG_DBG = 0xf000;
        #endregion
        #region GuardX log paths

        /// <summary>
        /// Relative paths, resolved against the current directory. GetLogfile accepts these as log
        /// names to request from the service.
        /// </summary>
        public const string GUARDX_LOG_PATH = "..\\log\\guardx.log";
        public const string SOAPCLIENT_LOG_PATH = "soapclient.log";
        #endregion
        #region Options constants

        /// <summary>
        /// Option keywords, compared as plain lower-case text against stored settings.
        /// </summary>
        public const String YES = "yes";
        public const String NO = "no";
        public const String MOVE = "move";
        public const String TAG = "tag";
        public const String DAILY = "daily";
        public const String WEEKLY = "weekly";
        public const String MONTHLY = "monthly";
        public const String SCAN_QUICK = "quick";
        public const String SCAN_FULL = "full";
        public const String SCAN_STANDARD = "standard";
        public const String SCAN_MODULSCAN = "modulscan";
        public const String SCAN_USER_DEFINED = "user_defined";
        public const String SCAN_EMAILSCAN = "emailscan";
        public const String SCAN_REMOVEABLE = "removeable";
        public const String FORCED_ENABLED = "forced";
        public const String FORCED_WAITING = "wait";
        public const String FORCED_RANGE = "range";
        public const String AS_SENDER = "sender";
        public const String AS_RECP = "recipient";
        public const String AS_SUBJECT = "subject";
        public const String AS_CONTENT = "content";
        public const String AS_REGULAR = "regular";
        public const String AS_POSSIBLE = "possible";
        public const String AS_SPAM = "spam";
        public const String MAPI_DISCLAIMER_TOP = "top";
        public const String MAPI_DISCLAIMER_BOTTOM = "bottom";
        public const String MAPI_DISCLAIMER_NONE = "";
        #endregion
        #region Logviewier Konstanten

        /// <summary>
        /// GetLogfile recognises these two names and routes them to the dedicated update-log and
        /// clean-system-log commands instead of the generic log request.
        /// </summary>
        public const String LOG_UPDATE = "UPDATELOG";
        public const String LOG_CLEANSYSTEM = "CLEANLOG";

        #endregion
        #region Schedule

        /// <summary>
        /// Settings path of the scan schedule.
        /// </summary>
        public const String SCHEDULE = "scheduledscanning/schedule";

        /// <summary>
        /// Numbered 0 for OK, 2 for OLD and 3 for NONE; no member has the value 1. getGuardXStatus
        /// parses service values into this enum with Enum.Parse, which turns a numeric 1 into an
        /// unnamed value rather than throwing.
        /// </summary>
        public enum StatSysscan
        {
            STAT_SYSSCAN_OK,
            STAT_SYSSCAN_OLD = 2,
            STAT_SYSSCAN_NONE
        }
        /// <summary>
        /// Numbered 0, 1, 2 in declaration order. getGuardXStatus falls back to INACTIVE when
        /// parsing fails.
        /// </summary>
        public enum WatchState
        {
            INACTIVE,
            PARTIAL,
            ACTIVE
        }
        #endregion
        #region GuardX constants

        /// <summary>
        /// Sequential ids from 0x0 to 0xC, not bit flags: LICENSE (3) equals VIRUSLIST | SCANLIST,
        /// so these ids cannot be combined.
        /// </summary>
        public const int STATUSCHANGED_ALL = 0x0;
        public const int STATUSCHANGED_VIRUSLIST = 0x1;
        public const int STATUSCHANGED_SCANLIST = 0x2;
        public const int STATUSCHANGED_LICENSE = 0x3;
        public const int STATUSCHANGED_UPDATE = 0x4;
        public const int STATUSCHANGED_SCANITEM = 0x5;
        public const int STATUSCHANGED_VDB_SDB_T3 = 0x6;
        public const int STATUSCHANGED_PIPE_WATCHER_READY = 0x7;
        public const int STATUSCHANGED_VIRUSLIST_UPDATE_LABELS = 0x8;
        public const int STATUSCHANGED_SHAREPOINT = 0x9;
        public const int STATUSCHANGED_LANGUAGE = 0xA;
        public const int STATUSCHANGED_UPDATE_FINISHED = 0xB;
        public const int STATUSCHANGED_VIRUSLIST_SCANNED_EXISTING_ENTRY = 0xC;

        /// <summary>
        /// Custom window messages 0x500–0x506 lie above WM_USER (0x400). WM_QUERYENDSESSION,
        /// WM_ENDSESSION and WM_CLOSE carry the standard Windows values.
        /// </summary>
        public const int WM_CLOSE_WITHOUT_ASKING = 0x500;
        public const int WM_CHANGED_EVENT = 0x501;
        public const int WM_AUTOUPDATE_POSTMESSAGE = 0x502;
        public const int WM_PIPEIO_ERROR = 0x503;
        public const int WM_SHOWBUY = 0x504;
        public const int PIPEIO_RESTORED = 0x505;
        public const int WM_UPDATENOW = 0x506;
        public const int WM_QUERYENDSESSION = 0x11;
        public const int WM_ENDSESSION = 0x16;
        
        public const int PIPE_WATCHER_READY = 0x1;
        public const int WM_CLOSE = 0x10;
        #region Message

        public const int WM_USER = 0x0400;
        #endregion
        #region GUI Messages

        /// <summary>
        /// Evaluated as 0x400 + 0x43 = 0x443. WM_HIDE_POPUP below is 0x444.
        /// </summary>
        public const int WM_SWITCH_TAB = (WM_USER + 0x43);
        public const int WM_HIDE_POPUP = (WM_USER + 0x44);

        public const string KICKOFF_WINDOW_TITLE = "duf_guardx_8d7f";
        #endregion
        #endregion
        #region Mutex

        /// <summary>
        /// The Local\ prefix puts these named mutexes in the current session's namespace, so
        /// processes in different user sessions do not share them.
        /// </summary>
        public const String MUTEX = "Local\\{78F658CD-DDBD-4D7A-8946-8F7003D4B468}";
        public const String MUTEX_SOAPCLIENT = "Local\\{31027699-0D6D-4458-BF70-5AA1B6F08115}";
        public const String MUTEX_AONSOAPCLIENT = "Local\\{1E9938EB-6CD0-4276-921E-61210644B7D1}";
        #endregion
        #region Service Settings

        /// <summary>
        /// Windows service name used to control the background service.
        /// </summary>
        public const String SERVICE_CONTROLLER_SERVICE_NAME = "GuardX";
        #endregion
        #region Commandlineparameters

        /// <summary>
        /// Upper-case command-line tokens, matched as text.
        /// </summary>
        public const String PARAM_SCAN = "SCAN";
        public const String PARAM_BACKGROUNDSCAN = "BACKGROUNDSCAN";
        public const String PARAM_SHOWVIRUSSCAN = "SHOWVIRUSSCAN";
        public const String PARAM_SHOWSYSTEMSTATUS = "SHOWSYSTEMSTATUS";
        public const String PARAM_VIRUSFOUND = "VIRUSFOUND";
        public const String PARAM_VIRUSFOUND_TOASTONLY = "VIRUSFOUND_TOASTONLY";
        public const String PARAM_SHOWAUTOUPDATE = "SHOWAUTOUPDATE";
        public const String PARAM_SHOWLICENSE = "SHOWLICENSE";
        public const String PARAM_SHOWLICENSEANDQUIT = "SHOWLICENSEANDQUIT";
        public const String PARAM_CHANGELOG = "CHANGELOG";
        public const String PARAM_INFECTED = "INFECTED";
        public const String PARAM_FIRST_UPDATE = "FIRSTUPDATE";
        #endregion
        #region GuardXStateConstants

        /// <summary>
        /// Every code except NO_ERROR is negative. License errors run from -1 to -9, and connection
        /// and general errors run from -21 to -32.
        /// </summary>
        public const int NO_ERROR = 0;
        public const int LIC_ERROR_INVALIDFILE = -1;
        public const int LIC_ERROR_ENCRYPT = -2;
        public const int LIC_ERROR_NOSIGN = -3;
        public const int LIC_ERROR_DECRYPT = -4;
        public const int LIC_ERROR_INVALIDSIGN = -5;
        public const int LIC_ERROR_INVALIDKEYINFO = -6;
        public const int LIC_ERROR_DATEEXPIRED = -7;
        public const int LIC_ERROR_NOLICENSEFOUND = -8;
        public const int LIC_ERROR_ALLREADYEXIST = -9;
        public const int ERROR_NO_CONNECTION_TO_SERVICE = -21;
        public const int ERROR_NO_CONNECTION_TO_INET = -22;
        public const int ERROR_GENERAL = -23;
        public const int ERROR_LICENSE_CHECK_IN = -24;
        public const int ERROR_LICENSE_NOT_AVAILABLE = -25;
        public const int ERROR_LICENSE_SAVING_FILE = -26;
        public const int ERROR_LANGUAGE_LOAD = -27;
        public const int ERROR_ALREADY_RUNNING = -28;
        public const int ERROR_PROVISIONING_DEMO_LICENSE = -29;
        public const int ERROR_SUPPORTINFO_TRANSMISSISON = -30;
        public const int ERROR_SUPPORTINFO_SAVING = -31;
        public const int ERROR_AUTOLOGIN_DISABLED = -32;
        #endregion

        /// <summary>
        /// Results of AddLicense; OK, SUCCESS and LICENSE_OK are one value under the names the
        /// callers use.
        /// </summary>
        public enum AddLicenseResult
        {
            OK,
            SUCCESS = OK,
            LICENSE_OK = OK,
            /// <summary>
            /// After the aliases, numbering continues from OK: LICENSE_EXISTS is 1, CANNOT_VALIDATE
            /// is 2 and ERROR is 3.
            /// </summary>
            LICENSE_EXISTS,
            CANNOT_VALIDATE,
            ERROR
        }

        public enum CloudState
        {
            /// <summary>
            /// NotSet is 0, the default of an uninitialised CloudState.
            /// </summary>
            NotSet,
            NotConnected,
            Connecting,
            Connected
        }

        public enum ScanStartResult
        {
            OK,
            ERROR_REMOVABLE,
            ERROR_CONTAINS_EXCLUSIONS,
            ERROR_FAILED_TO_START
        }

        public enum Versions
        {
            Updater,
            Product,
            Engine,
            Vdb
        }

        /// <summary>
        /// The time the service sends for "never" (an empty timestamp, 1970-01-01 UTC) as the GUI
        /// reads it: converted to local time.
        /// </summary>
        public static readonly DateTime MinServiceDateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();

        /// <summary>
        /// These three are mutable static fields rather than consts, so they can be reassigned at
        /// run time. The settings link ends in "sessionid=", ready for a session id to be appended.
        /// The user-agent value includes the header name, so it forms a whole header line.
        /// </summary>
        public static string DorleriaWebSettingsLink = "http://internetschutz.dorleria.example/cgi-bin/uemw_telcoredesign.pl?sessionid=";
        public static string DorleriaSoapUrl = "http://internetschutz.dorleria.example/cgi-bin/dorleriaLicenseService.cgi";
        public static string DorleriaUserAgent = "User-Agent: telcoredesign";
        
    }
}
