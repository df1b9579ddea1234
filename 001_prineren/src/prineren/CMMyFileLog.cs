/*
 * Managed owner of a native file log. It sets the log's size limit and exposes the raw pointer.
 * Either Dispose path runs the same destruction through the wrapper methods.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using guardxlib;

namespace prineren;

public partial class CMMyFileLog : IDisposable
{
	private unsafe CMyFileLog* m_log;

	private void _Dispose_wrapper()
	{
		DoDestruction();
	}

	private void _Finalize_wrapper()
	{
		DoDestruction();
	}

	public unsafe void SetMaxFileSize(ulong FileSize)
	{
		NativeModule.SetMaxFileSize(m_log, FileSize);
	}

	/// <summary>
	/// The caller does not own this raw pointer, and it is not valid after disposal.
	/// </summary>
	public unsafe CMyFileLog* GetMyFileLog()
	{
		return m_log;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _dispose)
	{
		if (_dispose)
		{
			_Dispose_wrapper();
		}
		else
		{
			_Finalize_wrapper();
		}
	}

	public void Dispose()
	{
		Dispose(_dispose: true);
		GC.SuppressFinalize(this);
	}
}
