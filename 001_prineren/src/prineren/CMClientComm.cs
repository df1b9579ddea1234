/*
 * Abstract client base. Subclasses supply session opening, the command set, the log and the comm
 * handle, while this part adds logging helpers, a lazy Windows version lookup and disposal. Log
 * writes through whatever GetLog returns, so the subclass's choice decides where every entry goes.
 * Both Dispose paths call the same destruction routine.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using guardxlib;
using guardxlib.commands;
using msclr.interop;

namespace prineren;

public abstract partial class CMClientComm : IMClientComm, IDisposable
{
	private string _windowsVersion;

	private unsafe CGuardxSession* _pInitSession;

	private unsafe CGuardxPipeEventSession* _pObserverSession;

	private unsafe CMyThreadSave* _ObserverLock;

	private uint _dwPipeTimeout;

	private bool _fLetTheObserverTimeOut;

	private uint _dwApplicationType;

	private CONTYPE _contype;

	public string WindowsVersion
	{
		get
		{
			// The value is cached after the first lookup, but an empty result is looked up again
			// on the next read.
			if (string.IsNullOrEmpty(_windowsVersion))
			{
				_windowsVersion = CMFunctions.GetWindowsVerInfoString();
			}
			return _windowsVersion;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	protected abstract unsafe bool Open(CGuardxSession* pSession, CONNECTION_INFO* ci);

	protected abstract unsafe CCommandSet* CreateCommandSet();

	protected unsafe abstract CMyLog* GetLog();

	public abstract ValueType GetComm();

	public abstract void SetEventHWND(ValueType hEventWND);

	public virtual ValueType GetObserverSession()
	{
		return GetObserverSession(fEnableTimeOut: true);
	}

	protected unsafe void* ObserverSessionHandle
	{
		get
		{
			if (_pObserverSession == null)
			{
				// With no observer session this returns -1 cast to a pointer rather than null, so
				// a null check will not catch it.
				return (void*)(-1);
			}
			// Otherwise the handle is read from byte offset 56 of the native session object.
			return *(void**)((byte*)_pObserverSession + 56);
		}
	}

	private void _Dispose_wrapper()
	{
		DoDestruction();
	}

	private void _Finalize_wrapper()
	{
		DoDestruction();
	}

	public virtual ValueType GetInitSession()
	{
		return GetInitSession(fInit: false);
	}

	public virtual unsafe void Log(uint dwType, sbyte* pszLog)
	{
		NativeModule.Log(GetLog(), dwType, pszLog);
	}

	public virtual void LogDebug(string LogTxt)
	{
		// Routes managed text through the typed log overload as a debug entry.
		Log((uint)CMLogType.MLOG_DBG, LogTxt);
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _dispose)
	{
		if (_dispose)
		{
			DoDestruction();
		}
		else
		{
			DoDestruction();
		}
	}

	public void Dispose()
	{
		Dispose(_dispose: true);
		GC.SuppressFinalize(this);
	}
}
