/*
 * Abstract base for a client connection. It owns a native InitSession and holds the pipe timeout,
 * the observer time-out flag and the application type. Derived classes supply opening a session,
 * creating the command set, the log and access to the comm object. The constructor allocates 528
 * bytes and constructs the init session in them, and throws OutOfMemoryException when this does
 * not produce a session. The observer session is reached through GetObserverSession with a flag.
 * Logging and the unique id both route through that session and through GetLog.
 */
using System;
using guardxlib;
using guardxlib.commands;

namespace prineren
{
    public abstract partial class ClientCommBase : IMClientComm, IDisposable
    {
        private string _windowsVersion;
        private unsafe InitSession* _pInitSession;
        private unsafe ObserverSession* _pObserverSession;
        private uint _dwPipeTimeout;
        private bool _fLetTheObserverTimeOut;
        private uint _dwApplicationType;

        protected abstract unsafe bool Open(InitSession* pSession, CONNECTION_INFO* ci);
        protected abstract unsafe CCommandSet* CreateCommandSet();
        protected abstract unsafe CMyLog* GetLog();
        public abstract ValueType GetComm();
        public abstract void SetEventHWND(ValueType hEventWND);

        public virtual ValueType GetObserverSession()
        {
            return GetObserverSession(true);
        }

        public unsafe ClientCommBase(uint dwApplicationType, uint dwPipeTimeout, bool fLetTheObserverTimeOut)
        {
            // A timeout of 0 means default: 0 becomes 180000, while 5000 stays 5000.
            _dwPipeTimeout = dwPipeTimeout == 0u ? 180000u : dwPipeTimeout;
            _fLetTheObserverTimeOut = fLetTheObserverTimeOut;
            _dwApplicationType = dwApplicationType;

            InitSession* pMemory = (InitSession*)Module1.AllocateMemory(528u);
            InitSession* pSession = null;
            if (pMemory != null)
            {
                try
                {
                    pSession = Module1.ConstructInitSession(pMemory, 0, 1);
                }
                catch
                {
                    Module1.FreeMemory(pMemory);
                    throw;
                }
            }
            _pInitSession = pSession;
            // A null result from either the allocation or the constructor ends construction with
            // OutOfMemoryException.
            if (pSession == null)
            {
                throw new OutOfMemoryException();
            }
        }

        ~ClientCommBase()
        {
            Dispose(false);
        }

        public string WindowsVersion
        {
            get
            {
                // The value is computed once and cached; a null or empty result is fetched again
                // on the next read.
                if (string.IsNullOrEmpty(_windowsVersion))
                {
                    _windowsVersion = CMFunctions.GetWindowsVerInfoString();
                }
                return _windowsVersion;
            }
        }

        public virtual ValueType GetInitSession()
        {
            return GetInitSession(false);
        }

        public virtual unsafe int GetUniqueId()
        {
            // Called for its effect on _pObserverSession with the flag false; its return value is
            // discarded.
            GetObserverSession(false);
            ObserverSession* pSession = _pObserverSession;
            if (pSession != null)
            {
                // The session object sits 32 bytes into the observer session; -1 is returned when
                // no observer session exists.
                return Module1.GetSessionUniqueId((CGuardxSession*)((byte*)pSession + 32));
            }
            return -1;
        }

        public virtual unsafe void Log(uint dwType, sbyte* pszLog)
        {
            // The target log is whatever the derived class's GetLog returns.
            Module1.WriteLog(GetLog(), dwType, pszLog);
        }

        /// <summary>
        /// Does nothing here; a derived class can override it.
        /// </summary>
        public virtual void LogDebug(string LogTxt)
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposing flag is ignored; explicit disposal and the finalizer both run
            // DoDestruction.
            DoDestruction();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
