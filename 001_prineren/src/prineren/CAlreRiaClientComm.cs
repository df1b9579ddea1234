/*
 * Client communication built on CMClientComm's abstract hooks. Send forwards a command only while
 * the comm object exists and returns false otherwise; in that case GetLog falls back to a dummy
 * log. Disposal tears down this class's native state before the base class, and the base Dispose
 * runs even if that teardown throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using guardxlib;
using guardxlib.commands;
using guardxlib.commands.comm;
using guardxlib.commands.internal_;
using msclr.interop;

namespace prineren;

public partial class CAlreRiaClientComm : CMClientComm
{
	private unsafe CGuardxSession* m_pPipeSession;

	private unsafe CSimpleGuardxComm* m_pGuardxComm;

	private unsafe CMyLog* _pDummyLog;

	/// <summary>
	/// Window handle passed to the event command set when it is constructed.
	/// </summary>
	private unsafe HWND__* _hEventHandler;

	private string _servername;

	protected override unsafe CCommandSet* CreateCommandSet()
	{
		// Allocates 2088 bytes and constructs them in place. The finally frees the block only if
		// construction threw before it returned.
		CEventCommandSetGuardx* ptr = (CEventCommandSetGuardx*)NativeModule.@new(2088u);
		bool constructed = false;
		CEventCommandSetGuardx* result;
		try
		{
			if (ptr != null)
			{
				result = NativeModule.ConstructEventCommandSetGuardx(ptr, _hEventHandler);
				constructed = true;
			}
			else
			{
				result = null;
				constructed = true;
			}
		}
		finally
		{
			if (!constructed)
			{
				NativeModule.delete((void*)ptr, 2088u);
			}
		}
		return (CCommandSet*)result;
	}

	protected override unsafe CMyLog* GetLog()
	{
		CSimpleGuardxComm* pGuardxComm = m_pGuardxComm;
		if (pGuardxComm == null)
		{
			return _pDummyLog;
		}
		// The log lives inside the comm object at byte offset 1048, so this pointer is valid only
		// while that object is alive.
		return (CMyLog*)((byte*)pGuardxComm + 1048);
	}

	private void _Dispose_wrapper()
	{
		DoClientCommDestruction();
	}

	private void _Finalize_wrapper()
	{
		DoClientCommDestruction();
	}

	public string Servername => _servername;

	[return: MarshalAs(UnmanagedType.U1)]
	public unsafe bool Send(CGuardxPipeCommand* cmd)
	{
		if (m_pGuardxComm != null)
		{
			return NativeModule.SimpleGuardxCommSend(m_pGuardxComm, cmd, false, NativeModule.DefaultSendParameter());
		}
		return false;
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool _dispose)
	{
		if (_dispose)
		{
			try
			{
				DoClientCommDestruction();
			}
			finally
			{
				base.Dispose(_dispose: true);
			}
		}
		else
		{
			try
			{
				DoClientCommDestruction();
			}
			finally
			{
				base.Dispose(_dispose: false);
			}
		}
	}
}
