/*
 * Lifetime helpers for unmanaged memory handed to native code. Each node class owns one native
 * allocation and frees it in Dispose. marshal_context keeps such nodes in a list and disposes them
 * together, so pointers obtained through a node stay valid only until then.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr
{
  namespace interop
  {
    class context_node_base
    {
      /// <summary>
      /// Public, static and writable; shared by every node class deriving from this base.
      /// </summary>
      public static bool _Needs_Context = true;
    }

    #region context node classes

    internal class UnmanagedBuffer : context_node_base, IDisposable
    {
      private unsafe sbyte* _ptr;

      #region IDisposable Members

      unsafe void ReleaseBuffer()
      {
        sbyte* _ptr1 = _ptr;
        if (_ptr1 != null)
        {
          NativeMethods.free((void*)_ptr1);
        }
      }

      /// <summary>
      /// Both branches free the same pointer with the native free, so the buffer must come from the
      /// matching native allocator.
      /// </summary>
      protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          sbyte* _ptr1 = _ptr;
          if (_ptr1 != null)
          {
            NativeMethods.free((void*)_ptr1);
          }
        }
        else
        {
          ReleaseBuffer();
        }
      }

      #endregion

      #region IDisposable Members

      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion
    }

    internal class UnicodeStringMarshaler : context_node_base, IDisposable
    {

      IntPtr _ip;

      public unsafe UnicodeStringMarshaler(
           char** _to_object,
           String _from_object)
      {
        // Copies the string as null-terminated UTF-16 into global memory and stores its address in
        // the caller's slot; a null string gives IntPtr.Zero, so the slot receives null.
        _ip = Marshal.StringToHGlobalUni(_from_object);
        *_to_object = (char*)_ip.ToPointer();
      }

      #region IDisposable Members

      void ReleaseString()
      {
        if (_ip != IntPtr.Zero)
        {
          Marshal.FreeHGlobal(_ip);
        }
      }

      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        if (disposing)
        {
          if (_ip != IntPtr.Zero)
          {
            Marshal.FreeHGlobal(_ip);
          }
        }
        else
        {
          ReleaseString();
        }
        // Zeroing the handle makes a repeated Dispose skip FreeHGlobal instead of freeing the
        // block twice.
        _ip = IntPtr.Zero;
      }

      #endregion

      #region IDisposable Members

      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize(this);
      }

      #endregion

    }

    #endregion

    class marshal_context : IDisposable
    {
      internal readonly LinkedList<Object> _clean_up_list = new LinkedList<Object>();

      public marshal_context()
      {
      }

      #region IDisposable Members

      private void CleanUp()
      {
        // Walks the list from head to tail, so nodes are released in insertion order; entries that
        // are not IDisposable are skipped, and the list itself is not cleared.
        LinkedList<Object>.Enumerator _enumerator_cleanup_list = _clean_up_list.GetEnumerator();
        if (_enumerator_cleanup_list.MoveNext())
        {
          IDisposable _tmp_disp;
          do
          {
            if ((_tmp_disp = _enumerator_cleanup_list.Current as IDisposable) != null)
            {
              _tmp_disp.Dispose();
            }
          }
          while (_enumerator_cleanup_list.MoveNext());
        }
      }

      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
        // Nothing is released on the non-disposing path; cleanup happens only through the public
        // Dispose.
        if (disposing)
        {
          CleanUp();
        }
      }

      #endregion

      #region IDisposable Members

      public void Dispose()
      {
        this.Dispose(true);
        GC.SuppressFinalize(this);
      }
      #endregion

    }
  }
}
