using System;
using System.Runtime.InteropServices;

#if PRINEREN_003_DUPLICATES // 001 holds these; VirusEntry needs the native Module1
namespace guardxlib.commands.guardx
{
    /// <summary>
    /// The fixed Size of 48 bytes must match the native record. Instances are handled only through
    /// pointers, so copying and freeing go through the native helpers below and never through a
    /// managed assignment.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB()]
    internal struct VirusEntry
    {
        /// <summary>
        /// Copies one native virus record into another through the native routine. Both pointers
        /// must address valid 48-byte records, and which argument is the source is decided by the
        /// native side.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyEntry(VirusEntry *a, VirusEntry *b)
        {
            Module1.cte(a, b);
        }

        /// <summary>
        /// Frees what the native record owns. The record must not be used again afterwards unless
        /// it is copied into once more.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void ReleaseEntry(VirusEntry *a)
        {
            Module1.ctd(a);
        }
    }
}


namespace guardxlib.commands.guardxservice
{
    /// <summary>
    /// As with the virus record, the 32-byte size must match the native layout, and values are
    /// copied and released only through the helpers below.
    /// </summary>
    [Microsoft.VisualC.MiscellaneousBits(65)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [Microsoft.VisualC.DebugInfoInPDB()]
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct LicenseRef
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void CopyLicense(LicenseRef *a, LicenseRef *b)
        {
            Module1.cwb(a, b);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static unsafe void ReleaseLicense(LicenseRef *a)
        {
            Module1.cwc(a);
        }
    }
}
#endif


namespace prineren
{
    public enum CMEntryStatus : int
    {
        ENTRYSTATUS_SHAREPOINT_REMOVED = 7,
        ENTRYSTATUS_SHAREPOINT = 6,
        ENTRYSTATUS_EMAIL_NOBACKUP = 5,
        ENTRYSTATUS_EMAIL = 4,
        ENTRYSTATUS_REMOVED_NOBACKUP = 3,
        ENTRYSTATUS_REMOVED = 2,
        ENTRYSTATUS_NOT_EXIST = 1,
        ENTRYSTATUS_EXIST = 0,
    }


#if PRINEREN_003_DUPLICATES // 001 holds these; VirusEntry needs the native Module1
    /// <summary>
    /// Each level occupies its own hex nibble, so levels can be combined with a bitwise OR and
    /// tested with a mask. For example, MLOG_WARN | MLOG_ALERT gives 0xff.
    /// </summary>
    public enum CMLogType : int
    {
        MLOG_SYS = 0xf0000,
        MLOG_DBG = 0xf000,
        MLOG_INFO = 0xf00,
        MLOG_WARN = 0xf0,
        MLOG_ALERT = 0xf,
    }
#endif


    public enum CMRemoverHint : int
    {
        TIPTYPE_CALLRMVEX = 8,
        TIPTYPE_CALLRMV = 7,
        TIPTYPE_POSSIBLE_NOVIRUS = 6,
        TIPTYPE_CANT_REMOVE = 5,
        TIPTYPE_TMP_IGNORE = 4,
        TIPTYPE_CLEAN_SYSTEM = 3,
        TIPTYPE_BACKUP_AND_DELETE = 2,
        TIPTYPE_DELETE = 1,
        TIPTYPE_UNDEFINED = 0,
    }


    public enum CMRolloutAction : int
    {
        Start = 1,
        Finish = 0,
    }


#if PRINEREN_003_DUPLICATES // 001 holds these; VirusEntry needs the native Module1
    public enum CMScanManagerExclusionHandling : int
    {
        ExclusionsNotScan = 2,
        ExclusionsScan = 1,
        ExclusionsUndecided = 0,
    }
#endif


#if PRINEREN_003_DUPLICATES // 001 holds these; VirusEntry needs the native Module1
    /// <summary>
    /// Several names here share one value, such as 101, 102, 110 and 270. A comparison against any
    /// alias matches them all, and Enum.ToString or a debugger may show any of the names for a
    /// shared value, so callers must not tell errors apart by name. RV_OK is 100, and values below
    /// it report transport or setup states rather than command results.
    /// </summary>
    public enum CMStdReturnValue : int
    {
        RV_INCOMPLETE = 500,
        RV_CLIENTLIMIT_EXCEEDED = 440,
        RV_CLIENT_NOT_MANAGED = 430,
        RV_NOT_YOUR_CLIENT = 420,
        RV_ALREADY_MANAGED = 410,
        RV_CLIENTLIMIT_REACHED = 400,
        RV_IKCLEANUP_NA = 280,
        RV_LICENSEFILE_CORRUPT = 270,
        RV_LICENSEFILE_NA = 260,
        RV_DOTNETBIN_NA = 250,
        RV_INVALID_SETTING = 240,
        RV_NO_BINARYUPDATE_ALLOWED = 230,
        RV_NO_SUCH_DIFF = 220,
        RV_OLD_VUVERSION = 340,
        RV_OLD_SERVERVERSION = 330,
        RV_WRONG_CLIENTVERSION = 320,
        RV_OLD_UPDATEVERSION = 310,
        RV_UPDATE_RUNNING = 300,
        RV_ITIL_COMMENT_AND_RfC_REQUIRED = 352,
        RV_COMMENT_AND_RfC_REQUIRED = 352,
        RV_RfC_REQUIRED = 351,
        RV_ITIL_COMMENT_REQUIRED = 350,
        RV_COMMENT_REQUIRED = 350,
        RV_WRONG_PASSWORD = 210,
        RV_NO_PASSWORD_SET = 200,
        RV_CANNOT_COPY_TO_SHARE = 280,
        RV_LICENSE_EXPIRED = 270,
        RV_NO_ISMX_LICENSE = 260,
        RV_LICENSE_CANNOT_VALIDATE = 255,
        RV_ERR_CONFIG_ALREADY_EXISTS = 290,
        RV_UNKOWN_CONFIG = 280,
        RV_ERR_DELETING_CONF = 270,
        RV_ERR_SAVING_CONF = 260,
        RV_ERROR_FETCHING_DATA = 250,
        RV_CANNOT_OPEN_LOG = 230,
        RV_ERR_READING_VU_BINARY = 230,
        RV_PERMISSION_DENIED_404 = 404,
        RV_INVALID_LICENSESTORE = 220,
        RV_NO_MODULE = 200,
        RV_EMPTY_PASSWORD = 190,
        RV_CANNOT_UNREGISTER_OBSERVER = 180,
        RV_CANNOT_REGISTER_OBSERVER = 170,
        RV_TOO_MANY_LISTENERS = 170,
        RV_HOSTDATA_NA = 130,
        RV_EMPTY_HOSTLIST = 110,
        RV_CANNOT_MOVE_HOST = 182,
        RV_CANNOT_DELETE_HOST = 181,
        RV_CANNOT_ADD_HOST = 180,
        RV_UNKOWN_GROUP = 150,
        RV_NOT_AN_UPDATE_SERVER = 141,
        RV_INVALID_HOST = 140,
        RV_UP2DATE = 130,
        RV_OPENFILE_FAILED = 110,
        RV_CORRUPT_FILE_VERSION = 120,
        RV_ERR_SAVING_HOSTDATA = 120,
        RV_ERROR_CONTAINS_EXCLUSIONS = 116,
        RV_ERROR_WRITING_FILE = 115,
        RV_ERROR_RELOADING_VDB = 114,
        RV_ERROR_EMPTY_FILE = 113,
        RV_ERROR_MOVING_FILE = 112,
        RV_ERROR_ADDING_FILES = 111,
        RV_ERROR_SL_NOT_EXISTS = 110,
        RV_ERROR_CREATING_PROCESS = 110,
        RV_ERROR_CREATING_FILE = 110,
        RV_ERROR_READING_FILE = 110,
        RV_ERROR_SCANNING_NOT_ALLOWED = 107,
        RV_SEND_ERROR = 106,
        RV_LICENSE_EXISTS = 105,
        RV_ERROR_SCANNING_SPAM = 104,
        RV_ERROR_INTERNAL = 104,
        RV_ERROR_READING_DRIVE = 103,
        RV_ERROR_SCAN_REMOVABLE_MEDIUM = 103,
        RV_ERR_DELETING_LICENSES = 103,
        RV_LICENSE_ERROR_LOADING = 103,
        RV_ERROR_SCAN_RUNNING = 102,
        RV_LICENSE_CANNOT_VALIDATE_102 = 102,
        RV_LICENSE_NO_LIC_AVAILABLE = 102,
        RV_ERROR_CREATING_PROCESS_2 = 102,
        RV_NO_RESULT = 102,
        RV_NO_SERIAL = 102,
        RV_ERROR_SENDING = 101,
        RV_ERROR_EMPTY_QUERY = 101,
        RV_ERROR_CLEANING = 101,
        RV_ERROR_COUNTING_FILES = 101,
        RV_ERR_DELETING_ISMX_SECTION = 101,
        RV_ERR_DELETING_LICENSE = 101,
        RV_NO_BINARYUPDATE_AVAILABLE = 101,
        RV_PROFILE_HANDLING_ERROR = 101,
        RV_PROFILE_NAME_INVALID = 101,
        RV_ERROR_CREATING_ZIP = 101,
        RV_PROFILE_NAME_EMPTY = 101,
        RV_UNKNOWN_COMMAND = 101,
        RV_OK = 100,
        RV_PERMISSION_DENIED = 5,
        RV_CANCELED = 4,
        RV_NOT_SEND = 3,
        RV_PIPEIO_ERROR = 2,
        RV_INITIALIZATION_INCOMPLETE = 1,
        RV_ROLLOUT_ISRUNNING = 705,
        RV_LICENSE_ISNOT_BEST = 271,
        RV_ERROR = 666,
        RV_ERROR_RAS_NO_CONNECTION = 1000,
        RV_ERROR_INVALID_FILE_HANDLE = 800,
        RV_ERROR_CLEANING_SYTEM = 600,
    }
#endif


    public enum CMVirusListAction : int
    {
        VLA_RESTORE = 100,
        VLA_REMOVE = 7,
        VLA_TMP_IGNORE = 4,
        VLA_CLEAN_SYSTEM = 3,
        VLA_BACKUP_AND_DELETE = 2,
        VLA_DELETE = 1,
        VLA_NOP = 0,
    }


#if PRINEREN_003_DUPLICATES // 001 holds these; VirusEntry needs the native Module1
    public interface IMClientComm
    {
        /// <summary>
        /// U1 marshals the result as a one-byte bool, so the native side must return a single byte
        /// and not a four-byte BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsWatcherConnected();

        [return: MarshalAs(UnmanagedType.U1)]
        bool StartObserverSession();

        ValueType GetComm();
        void LogDebug(string LogTxt);
        void Log(uint dwType, string LogTxt);
        void LogWindowsVersion();
        /// <summary>
        /// The fReconnect flag is also marshalled as a single byte.
        /// </summary>
        ValueType GetInitSession([MarshalAs(UnmanagedType.U1)] bool fReconnect);
        ValueType GetInitSession();
        ValueType GetObserverSession();
        /// <summary>
        /// Both arguments are native char strings. Each must stay valid and be null-terminated for
        /// the duration of the call.
        /// </summary>
        unsafe void LogInfo(sbyte *pszLog1, sbyte *pszLog2);
        unsafe void Log(uint dwType, sbyte *pszLog);
        void SetEventHWND(ValueType hEventWND);
    }
#endif


    public enum MTaskState : int
    {
        TS_PROCESSED_INCOMPLETE = 5,
        TS_PROCESSED_COMPLETE = 4,
        TS_WAITING = 3,
        TS_ACTIVE = 2,
        TS_PENDING = 1,
        TS_UNKNOWN = 0,
    }


    /// <summary>
    /// RT_FIRST and RT_LAST bound the valid range 1..5, so a loop from RT_FIRST to RT_LAST visits
    /// every real type once. RT_LAST shares its value with RT_TIMESPAN, and RT_FIRST shares its
    /// value with RT_EVENT_VIRUS.
    /// </summary>
    public enum REPORT_TYPE : int
    {
        RT_FIRST = 1,
        RT_UNKNOWN = 0,
        RT_LAST = 5,
        RT_TIMESPAN = 5,
        RT_ONCE = 4,
        RT_TIME = 3,
        RT_EVENT_NEW = 2,
        RT_EVENT_VIRUS = 1,
    }


    public enum StringId : int
    {
        /// <summary>
        /// Localized text ids start at 1, and 0 selects the default text.
        /// </summary>
        LocalizedTextFirst = 1,
        LocalizedTextDefault = 0,
    }
}


namespace prineren
{
    public class CAnimationControl
    {
        public CAnimationControl() {}

        public enum AnimationAction : int
        {
            ANIMATION_START = 2,
            ANIMATION_STOP = 1,
            ANIMATION_CLOSE = 0,
        }
    }

}
