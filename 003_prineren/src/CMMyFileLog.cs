/*
 * Holds a native file-log pointer, passes a maximum file size for it to Module1.dms, and exposes
 * the raw pointer; Dispose(bool) runs duo on explicit disposal and dup otherwise.
 */
using System;

namespace prineren
{
    public unsafe partial class CMMyFileLog: IDisposable
    {

        private guardxlib.CMyFileLog* m_log;

        public void SetMaxFileSize(ulong FileSize)
        {
            Module1.dms(m_log, FileSize);
        }
        public guardxlib.CMyFileLog* GetMyFileLog()
        {
            return m_log;
        }

        protected virtual void Dispose(
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
               duo();
            }
            else
            {
                dup();
            }
        }


        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization here keeps a finalizer from running cleanup again after
            // explicit disposal.
            GC.SuppressFinalize(this);
        }
    }
  
}
