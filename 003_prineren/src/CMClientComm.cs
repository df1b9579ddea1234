namespace prineren;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using guardxlib;
using guardxlib.commands;

/// <summary>Client network communication base implementation (multi-threading and log capable).</summary>
public abstract partial class CMClientComm : IMClientComm, IDisposable
{
    /// <summary>Session that initializes the connection.</summary>
    private unsafe CGuardxSession* _pInitSession;

    /// <summary>Session used by the observer.</summary>
    private unsafe CGuardxPipeEventSession* _pObserverSession;

    /// <summary>Lock guarding the observer.</summary>
    private unsafe CMyThreadSave* _ObserverLock;

    /// <summary>Timeout of the pipe.</summary>
    private uint _dwPipeTimeout;

    /// <summary>Whether the observer may time out.</summary>
    private bool _fLetTheObserverTimeOut;

    /// <summary>Type of the application.</summary>
    private uint _dwApplicationType;

    /// <summary>Type of the connection.</summary>
    private CONTYPE _contype;

    /// <summary>Uses the applicationType to give access to pServerName if one is present. The command set contained in this class, and used for communication, will take control of the session.
    /// If an observer is needed a second session is created with the same connection parameters.</summary>
    /// <param name="pSession">a CGuardxSession reference.</param>
    /// <param name="ci">the information needed to connect. The first "fileds" is a magic, and the second one the connection type.</param>
    /// <returns>True if successful.</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    protected abstract unsafe bool Open(CGuardxSession* pSession, CONNECTION_INFO* ci);

    /// <summary>Returns the command set of this instance which in charge of the sessions.</summary>
    /// <returns>the command set used to control the sesssion.</returns>
    protected abstract unsafe CCommandSet* CreateCommandSet();

    /// <summary>Returns the log of this instance.</summary>
    /// <returns>the log to use for loging.</returns>
    protected abstract unsafe CMyLog* GetLog();

    /// <summary>Returns the comm object of the application. This command is stable and should not be overwritten.</summary>
    public abstract ValueType GetComm();

    /// <summary>Hook the Event into the application, in standard use it is never needed.</summary>
    /// <param name="hEventWND"></param>
    public abstract void SetEventHWND(ValueType hEventWND);

    /// <summary>Returns the observer session.</summary>
    /// <returns>the observer.</returns>
    public virtual ValueType GetObserverSession()
    {
        return GetObserverSession(true);
    }

    /// <summary>Releases the resources of this instance.</summary>
    private void DestroyManaged()
    {
        // Managed and unmanaged teardown share DoDestruction, so a change there affects both.
        DoDestruction();
    }

    /// <summary>Releases the resources of this instance.</summary>
    private void DestroyUnmanaged()
    {
        DoDestruction();
    }

    /// <summary>Returns the init session that initializes the connection in case an observer is needed.</summary>
    /// <returns>the init session.</returns>
    public virtual ValueType GetInitSession()
    {
        return GetInitSession(false);
    }

    /// <summary>Allows you to write a stamped log message into the log of the dll.</summary>
    /// <param name="dwType">Your log type to distinguish the message if needed.</param>
    /// <param name="pszLog">String that should be added to the log file.</param>
    public virtual unsafe void Log(uint dwType, sbyte* pszLog)
    {
        Module1.SendAnyLog(GetLog(), dwType, pszLog);
        // Keeps this instance reachable until the native log call has returned, so it cannot be
        // collected while the log obtained from GetLog() is still in use.
        GC.KeepAlive(this);
    }

    /// <summary>Creates a special debug log file that is easier to distinguish from command logging in monitor situations.</summary>
    /// <param name="LogTxt">Log txt messange.</param>
    public virtual void LogDebug(string LogTxt)
    {
        // Every debug entry uses the fixed type 61440 (0xF000), which keeps it apart from the
        // types callers pass to Log.
        Log(61440u, LogTxt);
    }

    /// <summary>Releases the sessions and resources of this instance.</summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // Either value of A_0 leads to the same DoDestruction call, so explicit disposal and any
        // other caller release the sessions in the same way.
        if (A_0)
        {
            DoDestruction();
            return;
        }
        DoDestruction();
    }

    /// <summary>Releases the sessions and resources of this instance.</summary>
    public void Dispose()
    {
        // Cleanup runs before SuppressFinalize, so finalization is only cancelled once the
        // sessions have been released.
        Dispose(A_0: true);
        GC.SuppressFinalize(this);
        // Keeps the instance reachable until both calls above have finished.
        GC.KeepAlive(this);
    }
}
