/*
 * Declares a client contract for getting session values boxed as ValueType, starting, stopping and
 * checking observer and watcher sessions, and writing log text from managed strings or native
 * sbyte pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace prineren
{
    public interface IMClientComm 
    {
        ValueType GetComm();

        /// <summary>
        /// The U1 attributes marshal these bools as one byte instead of the default four-byte Win32
        /// BOOL.
        /// </summary>
        ValueType GetInitSession([MarshalAs(UnmanagedType.U1)] bool fReconnect);
        ValueType GetInitSession();

        ValueType GetObserverSession();

        [return: MarshalAs(UnmanagedType.U1)]
        bool StartObserverSession();

        void StopObserverSession();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsWatcherConnected();

        // Event-Fenster
        void SetEventHWND(ValueType hEventWND);
        void Log(UInt32 dwType, string LogTxt);
        /// <summary>
        /// Pointer overloads must be called from an unsafe context.
        /// </summary>
        unsafe void Log(UInt32 dwType, sbyte* pszLog);
        void LogDebug(string LogTxt);
        unsafe void LogInfo(sbyte* pszLog1, sbyte* pszLog2);
        void LogWindowsVersion();
	}
}
