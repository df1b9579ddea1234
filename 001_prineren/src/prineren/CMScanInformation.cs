/*
 * Plain holder for the state of one scan run. It keeps the profile name, start and finish times as
 * strings, the running, paused, scheduled and shutdown flags, the current path, file and virus
 * counters, a pause time and a status code. All properties are unchecked get/set pairs.
 */
using System.Runtime.InteropServices;

namespace prineren;

public class CMScanInformation
{
	private string _ProfileName;

	private string _WhenStarted;

	private bool m_IsRunning;

	private bool m_IsPaused;

	private bool m_IsScheduledExecution;

	private bool m_WillShutdownAfterScan;

	private string _CurrentPath;

	/// <summary>
	/// The counters are signed int, so nothing here stops a negative value.
	/// </summary>
	private int m_NumFilesScanned;

	private int m_NumVirusesFound;

	private int m_NumFilesCounted;

	private string _WhenFinished;

	/// <summary>
	/// Held as a double, so fractional values are kept.
	/// </summary>
	private double m_dPauseTimeSeconds;

	/// <summary>
	/// The status code is a plain int, and this class defines no meaning for its values.
	/// </summary>
	private int m_status;

	public string ProfileName
	{
		get
		{
			return _ProfileName;
		}
		set
		{
			_ProfileName = value;
		}
	}

	public string WhenStarted
	{
		get
		{
			return _WhenStarted;
		}
		set
		{
			_WhenStarted = value;
		}
	}

	/// <summary>
	/// U1 marshalling passes these flags as one byte when they cross to native code.
	/// </summary>
	public bool IsRunning
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_IsRunning;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_IsRunning = value;
		}
	}

	public bool IsPaused
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_IsPaused;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_IsPaused = value;
		}
	}

	public bool IsScheduledExecution
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_IsScheduledExecution;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_IsScheduledExecution = value;
		}
	}

	public bool WillShutdownAfterScan
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return m_WillShutdownAfterScan;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			m_WillShutdownAfterScan = value;
		}
	}

	public string CurrentPath
	{
		get
		{
			return _CurrentPath;
		}
		set
		{
			_CurrentPath = value;
		}
	}

	public int NumFilesScanned
	{
		get
		{
			return m_NumFilesScanned;
		}
		set
		{
			m_NumFilesScanned = value;
		}
	}

	public int NumVirusesFound
	{
		get
		{
			return m_NumVirusesFound;
		}
		set
		{
			m_NumVirusesFound = value;
		}
	}

	public int NumFilesCounted
	{
		get
		{
			return m_NumFilesCounted;
		}
		set
		{
			m_NumFilesCounted = value;
		}
	}

	public string WhenFinished
	{
		get
		{
			return _WhenFinished;
		}
		set
		{
			_WhenFinished = value;
		}
	}

	public double dPauseTimeSeconds
	{
		get
		{
			return m_dPauseTimeSeconds;
		}
		set
		{
			m_dPauseTimeSeconds = value;
		}
	}

	public int Status
	{
		get
		{
			return m_status;
		}
		set
		{
			m_status = value;
		}
	}

	/// <summary>
	/// Leaves strings null, flags false and numbers zero.
	/// </summary>
	public CMScanInformation()
	{
	}
}
