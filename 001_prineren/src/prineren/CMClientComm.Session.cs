using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace prineren;

/// <summary>
/// The managed session to the service: requests go over one pipe connection in the line protocol,
/// the observer is a second connection ("OBSERVE") on which the service writes its events.
/// </summary>
public abstract partial class CMClientComm
{
	private readonly object _sessionLock = new object();

	private readonly CMPipeConnection _session = new CMPipeConnection();

	private CMPipeConnection _observer;

	private volatile bool _observerConnected;

	private readonly string _host;

	protected IntPtr _hEventWindow;

	/// <summary>
	/// Raised on the observer thread for each "EVENT id text" line of the service.
	/// </summary>
	public event Action<int, string> ServiceEvent;

	protected CMClientComm(uint dwApplicationType, string host)
	{
		_dwApplicationType = dwApplicationType;
		_dwPipeTimeout = 10000u;
		_fLetTheObserverTimeOut = true;
		_host = string.IsNullOrEmpty(host) ? "." : host;
	}

	~CMClientComm()
	{
		Dispose(_dispose: false);
	}

	protected string Host => _host;

	protected bool OpenSession()
	{
		return _session.Connect(_host, _dwPipeTimeout);
	}

	public virtual ValueType GetInitSession([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool fInit)
	{
		lock (_sessionLock)
		{
			return _session.IsConnected || (fInit && OpenSession());
		}
	}

	public virtual ValueType GetObserverSession([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool fEnableTimeOut)
	{
		return _observerConnected;
	}

	/// <summary>
	/// Sends a command with its body lines and reads the reply: its body lines go to reply, and a
	/// file that follows a success goes to file. A broken connection is opened once more; a pipe
	/// that can't be reached gives RV_PIPEIO_ERROR.
	/// </summary>
	protected internal CMReturnMessage Request(string command, IEnumerable<string> body, List<string> reply, Action<byte[]> file = null)
	{
		lock (_sessionLock)
		{
			for (int attempt = 0; attempt < 2; attempt++)
			{
				if (!_session.IsConnected && !OpenSession())
				{
					break;
				}
				try
				{
					_session.Send(command, body);
					string status = _session.ReadLine();
					int space = status.IndexOf(' ');
					CMStdReturnValue value = (CMStdReturnValue)int.Parse(space < 0 ? status : status.Substring(0, space));
					List<string> lines = _session.ReadBody();
					if (value == CMStdReturnValue.RV_OK && file != null)
					{
						file(_session.ReadFile());
					}
					reply?.AddRange(lines);
					return new CMReturnMessage(value, space < 0 ? "" : status.Substring(space + 1));
				}
				catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException || ex is FormatException)
				{
					_session.Close();
				}
			}
			return new CMReturnMessage(CMStdReturnValue.RV_PIPEIO_ERROR, "no connection to the service");
		}
	}

	/// <summary>
	/// Sends a command that gets no reply.
	/// </summary>
	protected bool Post(string command, IEnumerable<string> body)
	{
		lock (_sessionLock)
		{
			try
			{
				if (!_session.IsConnected && !OpenSession())
				{
					return false;
				}
				_session.Send(command, body);
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
			{
				_session.Close();
				return false;
			}
		}
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public virtual bool StartObserverSession()
	{
		StopObserverSession();
		CMPipeConnection observer = new CMPipeConnection();
		try
		{
			if (!observer.Connect(_host, _dwPipeTimeout))
			{
				return false;
			}
			observer.Send("OBSERVE", null);
			if (!observer.ReadLine().StartsWith("100"))
			{
				observer.Close();
				return false;
			}
		}
		catch (IOException)
		{
			observer.Close();
			return false;
		}
		_observer = observer;
		_observerConnected = true;
		Thread thread = new Thread(() => ReadEvents(observer));
		thread.IsBackground = true;
		thread.Name = "prineren observer";
		thread.Start();
		return true;
	}

	private void ReadEvents(CMPipeConnection observer)
	{
		try
		{
			while (true)
			{
				string[] parts = observer.ReadLine().Split(new[] { ' ' }, 3);
				if (parts.Length >= 2 && parts[0] == "EVENT" && int.TryParse(parts[1], out int id))
				{
					ServiceEvent?.Invoke(id, parts.Length > 2 ? parts[2] : "");
				}
			}
		}
		catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
		{
		}
		finally
		{
			if (_observer == observer)
			{
				_observerConnected = false;
			}
		}
	}

	public virtual void StopObserverSession()
	{
		CMPipeConnection observer = _observer;
		_observer = null;
		_observerConnected = false;
		observer?.Close();
	}

	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
	public virtual bool IsWatcherConnected()
	{
		return _observerConnected;
	}

	/// <summary>
	/// Writes a line to the service's log (WRITETOLOGFILE, no reply).
	/// </summary>
	public virtual void Log(uint dwType, string LogTxt)
	{
		Post("WRITETOLOGFILE " + dwType, new[] { (LogTxt ?? "").Replace('\n', ' ') });
	}

	public virtual unsafe void LogInfo(sbyte* pszLog1, sbyte* pszLog2)
	{
		Log((uint)CMLogType.MLOG_INFO, NativeModule.ToManagedString(pszLog1) + NativeModule.ToManagedString(pszLog2));
	}

	public virtual void LogWindowsVersion()
	{
		Log((uint)CMLogType.MLOG_INFO, WindowsVersion);
	}

	private void DoDestruction()
	{
		StopObserverSession();
		lock (_sessionLock)
		{
			_session.Close();
		}
	}
}
