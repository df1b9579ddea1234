/*
 * Plain data holder for a status snapshot: versions, dates, scan and update times, counters,
 * protection and license flags, and identifiers. Each value sits behind a get/set property with no
 * checks. The copy constructor copies every field by hand, so a new field must be added there too,
 * or copies will keep its default. The boolean properties carry U1 marshalling, so they cross to
 * native code as one byte.
 */
using System.Runtime.InteropServices;
using guardxlib;

namespace prineren;

public class CAlreRiaInfo
{
	/// <summary>
	/// The backing fields below mirror the public properties one to one, and the copy constructor
	/// reads them directly.
	/// </summary>
	private ulong _LastTouch;

	private uint _GuardXVersion;

	private uint _UpdateVersion;

	private uint _ScanEngineVersion;

	private uint _VDBVersion;

	private ulong _VDBDate;

	private uint _AntispamVersion;

	private uint _SDBVersion;

	private ulong _SDBDate;

	/// <summary>
	/// The scan and update times are raw 64-bit numbers, and no unit or epoch is applied to them in
	/// this class.
	/// </summary>
	private ulong _LastSystemScan;

	private ulong _NextSystemScan;

	private ulong _LastUpdateDate;

	private ulong _NextUpdateDate;

	private uint _FoundViruses;

	private uint _TotalVirusCount;

	private bool _ScanIsRunning;

	private bool _SystemProt;

	private bool _SystemProtPua;

	private bool _MailProt;

	private bool _SpamCheck;

	private bool _AutoUpdateEnabled;

	private bool _SigQaEnbaled;

	private bool _EmailscanLicensed;

	private bool _AntispamLicensed;

	private bool _LicenseWillExpire;

	private bool _LicenseHasExpired;

	private uint _LicenseSecondsLeft;

	private bool _VdbNeedsUpdate;

	private string _Serial;

	private uint _MaxBadlistID;

	private string _ISMHost;

	private uint _SysScan;

	private uint _WatchState;

	private uint _ChecksumSecId;

	private string _DeviceID;

	private string _TID;

	public ulong LastTouch
	{
		get
		{
			return _LastTouch;
		}
		set
		{
			_LastTouch = value;
		}
	}

	public uint GuardXVersion
	{
		get
		{
			return _GuardXVersion;
		}
		set
		{
			_GuardXVersion = value;
		}
	}

	public uint UpdateVersion
	{
		get
		{
			return _UpdateVersion;
		}
		set
		{
			_UpdateVersion = value;
		}
	}

	public uint ScanEngineVersion
	{
		get
		{
			return _ScanEngineVersion;
		}
		set
		{
			_ScanEngineVersion = value;
		}
	}

	public uint VDBVersion
	{
		get
		{
			return _VDBVersion;
		}
		set
		{
			_VDBVersion = value;
		}
	}

	/// <summary>
	/// Kept as a raw 64-bit value; any conversion to a date is left to the caller.
	/// </summary>
	public ulong VDBDate
	{
		get
		{
			return _VDBDate;
		}
		set
		{
			_VDBDate = value;
		}
	}

	public uint AntispamVersion
	{
		get
		{
			return _AntispamVersion;
		}
		set
		{
			_AntispamVersion = value;
		}
	}

	public uint SDBVersion
	{
		get
		{
			return _SDBVersion;
		}
		set
		{
			_SDBVersion = value;
		}
	}

	public ulong SDBDate
	{
		get
		{
			return _SDBDate;
		}
		set
		{
			_SDBDate = value;
		}
	}

	public ulong LastSystemScan
	{
		get
		{
			return _LastSystemScan;
		}
		set
		{
			_LastSystemScan = value;
		}
	}

	public ulong NextSystemScan
	{
		get
		{
			return _NextSystemScan;
		}
		set
		{
			_NextSystemScan = value;
		}
	}

	/// <summary>
	/// The public name drops the Date suffix of the backing field _LastUpdateDate, and NextUpdate
	/// does the same.
	/// </summary>
	public ulong LastUpdate
	{
		get
		{
			return _LastUpdateDate;
		}
		set
		{
			_LastUpdateDate = value;
		}
	}

	public ulong NextUpdate
	{
		get
		{
			return _NextUpdateDate;
		}
		set
		{
			_NextUpdateDate = value;
		}
	}

	public uint FoundViruses
	{
		get
		{
			return _FoundViruses;
		}
		set
		{
			_FoundViruses = value;
		}
	}

	public uint TotalVirusCount
	{
		get
		{
			return _TotalVirusCount;
		}
		set
		{
			_TotalVirusCount = value;
		}
	}

	/// <summary>
	/// U1 marshalling makes the getter return, and the setter take, a one-byte bool when called
	/// from native code. The other flags follow the same pattern.
	/// </summary>
	public bool ScanIsRunning
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _ScanIsRunning;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_ScanIsRunning = value;
		}
	}

	public bool SystemProt
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _SystemProt;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_SystemProt = value;
		}
	}

	public bool SystemProtPua
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _SystemProtPua;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_SystemProtPua = value;
		}
	}

	public bool MailProt
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _MailProt;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_MailProt = value;
		}
	}

	public bool SpamCheck
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _SpamCheck;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_SpamCheck = value;
		}
	}

	public bool AutoUpdateEnabled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _AutoUpdateEnabled;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_AutoUpdateEnabled = value;
		}
	}

	public bool SigQaEnbaled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _SigQaEnbaled;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_SigQaEnbaled = value;
		}
	}

	public bool EmailscanLicensed
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _EmailscanLicensed;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_EmailscanLicensed = value;
		}
	}

	public bool AntispamLicensed
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _AntispamLicensed;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_AntispamLicensed = value;
		}
	}

	public bool LicenseWillExpire
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _LicenseWillExpire;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_LicenseWillExpire = value;
		}
	}

	public bool LicenseHasExpired
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _LicenseHasExpired;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_LicenseHasExpired = value;
		}
	}

	/// <summary>
	/// Unsigned, so it cannot go below zero. It is not tied to LicenseWillExpire or
	/// LicenseHasExpired, and each of these is set on its own.
	/// </summary>
	public uint LicenseSecondsLeft
	{
		get
		{
			return _LicenseSecondsLeft;
		}
		set
		{
			_LicenseSecondsLeft = value;
		}
	}

	public bool VdbNeedsUpdate
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _VdbNeedsUpdate;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			_VdbNeedsUpdate = value;
		}
	}

	/// <summary>
	/// String properties stay null until they are set, so readers of a fresh instance can get null.
	/// </summary>
	public string Serial
	{
		get
		{
			return _Serial;
		}
		set
		{
			_Serial = value;
		}
	}

	public uint MaxBadlistID
	{
		get
		{
			return _MaxBadlistID;
		}
		set
		{
			_MaxBadlistID = value;
		}
	}

	public string ISMHost
	{
		get
		{
			return _ISMHost;
		}
		set
		{
			_ISMHost = value;
		}
	}

	public uint SysScan
	{
		get
		{
			return _SysScan;
		}
		set
		{
			_SysScan = value;
		}
	}

	public uint WatchState
	{
		get
		{
			return _WatchState;
		}
		set
		{
			_WatchState = value;
		}
	}

	public uint ChecksumSecId
	{
		get
		{
			return _ChecksumSecId;
		}
		set
		{
			_ChecksumSecId = value;
		}
	}

	public string DeviceID
	{
		get
		{
			return _DeviceID;
		}
		set
		{
			_DeviceID = value;
		}
	}

	public string TID
	{
		get
		{
			return _TID;
		}
		set
		{
			_TID = value;
		}
	}

	/// <summary>
	/// Copies field by field. Strings are copied by reference, which needs no deep copy because
	/// .NET strings are immutable. A null argument throws NullReferenceException at the first field
	/// read.
	/// </summary>
	public CAlreRiaInfo(CAlreRiaInfo guardxinfo)
	{
		_LastTouch = guardxinfo._LastTouch;
		_GuardXVersion = guardxinfo._GuardXVersion;
		_UpdateVersion = guardxinfo._UpdateVersion;
		_ScanEngineVersion = guardxinfo._ScanEngineVersion;
		_VDBVersion = guardxinfo._VDBVersion;
		_VDBDate = guardxinfo._VDBDate;
		_AntispamVersion = guardxinfo._AntispamVersion;
		_SDBVersion = guardxinfo._SDBVersion;
		_SDBDate = guardxinfo._SDBDate;
		_LastSystemScan = guardxinfo._LastSystemScan;
		_NextSystemScan = guardxinfo._NextSystemScan;
		_LastUpdateDate = guardxinfo._LastUpdateDate;
		_NextUpdateDate = guardxinfo._NextUpdateDate;
		_FoundViruses = guardxinfo._FoundViruses;
		_TotalVirusCount = guardxinfo._TotalVirusCount;
		_ScanIsRunning = guardxinfo._ScanIsRunning;
		_SystemProt = guardxinfo._SystemProt;
		_SystemProtPua = guardxinfo._SystemProtPua;
		_MailProt = guardxinfo._MailProt;
		_SpamCheck = guardxinfo._SpamCheck;
		_AutoUpdateEnabled = guardxinfo._AutoUpdateEnabled;
		_SigQaEnbaled = guardxinfo._SigQaEnbaled;
		_EmailscanLicensed = guardxinfo._EmailscanLicensed;
		_AntispamLicensed = guardxinfo._AntispamLicensed;
		_LicenseWillExpire = guardxinfo._LicenseWillExpire;
		_LicenseHasExpired = guardxinfo._LicenseHasExpired;
		_LicenseSecondsLeft = guardxinfo._LicenseSecondsLeft;
		_VdbNeedsUpdate = guardxinfo._VdbNeedsUpdate;
		_Serial = guardxinfo._Serial;
		_MaxBadlistID = guardxinfo._MaxBadlistID;
		_ISMHost = guardxinfo._ISMHost;
		// WatchState and SysScan are assigned in the reverse of their declaration order, which
		// makes no difference to the result.
		_WatchState = guardxinfo._WatchState;
		_SysScan = guardxinfo._SysScan;
		_ChecksumSecId = guardxinfo._ChecksumSecId;
		_DeviceID = guardxinfo._DeviceID;
		_TID = guardxinfo._TID;
	}

	/// <summary>
	/// Leaves every number at zero, every flag false and every string null.
	/// </summary>
	public CAlreRiaInfo()
	{
	}
}
