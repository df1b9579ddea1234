/*
 * Owns one natively allocated ANSI string pointer and releases it through NativeModule.FreeMemory
 * on dispose. Dispose(bool) returns early on a null pointer, so a second dispose releases nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace msclr.interop;

internal class ansi_context_node : context_node_base, IDisposable
{
	private unsafe sbyte* _ptr;

	private unsafe void _Dispose()
	{
		NativeModule.FreeMemory((void*)_ptr);
	}

	private unsafe void _cleanup()
	{
		NativeModule.FreeMemory((void*)_ptr);
	}

	/// <summary>
	/// Both branches free _ptr, and the pointer is cleared afterwards.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool _dispose)
	{
		if (_ptr == null)
		{
			return;
		}
		if (_dispose)
		{
			NativeModule.FreeMemory((void*)_ptr);
		}
		else
		{
			_cleanup();
		}
		_ptr = null;
	}

	public void Dispose()
	{
		Dispose(_dispose: true);
		GC.SuppressFinalize(this);
	}
}
