/*
 * Copies a managed string into unmanaged UTF-16 memory, writes a pointer to that memory through
 * _to_object, and frees it on dispose. The caller's pointer is valid only until disposal. Both
 * Dispose paths share one cleanup, so a repeat call finds a zero handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop;

internal class unicode_context_node : context_node_base, IDisposable
{
	private IntPtr _ip;

	public unsafe unicode_context_node(char** _to_object, string _from_object)
	{
		_ip = Marshal.StringToHGlobalUni(_from_object);
		*_to_object = (char*)_ip.ToPointer();
	}

	private void _Dispose()
	{
		_cleanup();
	}

	/// <summary>
	/// Guards against a zero handle, and clears the handle once freed.
	/// </summary>
	private void _cleanup()
	{
		if (_ip != IntPtr.Zero)
		{
			Marshal.FreeHGlobal(_ip);
		}
		_ip = IntPtr.Zero;
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _dispose)
	{
		if (_dispose)
		{
			_cleanup();
		}
		else
		{
			_cleanup();
		}
	}

	public void Dispose()
	{
		Dispose(_dispose: true);
		GC.SuppressFinalize(this);
	}
}
