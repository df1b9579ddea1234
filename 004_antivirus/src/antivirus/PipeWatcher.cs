using System.IO.Pipes;
using System.Security.Authentication.ExtendedProtection;

namespace antivirus
{
    public class PipeWatcher : RenmeVia.PipeWatcher<prineren.CAlreRiaClientComm>
    {
        /// <summary>
        /// Watches the service for the window hWnd on a connection of its own; the thread method
        /// gets ENABLE_LISTENER once the observer session runs.
        /// </summary>
        public PipeWatcher(System.IntPtr hWnd, DelegatePipeWatcherThread delegatePipeWatcherThread, uint apptype)
            : this(hWnd, new prineren.CAlreRiaClientComm(apptype), delegatePipeWatcherThread)
        {
        }

        private PipeWatcher(System.IntPtr hWnd, prineren.CAlreRiaClientComm pipeClient, DelegatePipeWatcherThread delegatePipeWatcherThread)
            : base(hWnd, pipeClient, pipeWatcherTimeoutMS, true, (int)Commonconstants.Messageref.ENABLE_LISTENER, () => pipeClient.NopCommand().Value, delegatePipeWatcherThread)
        {
        }

        /// <summary>
        /// Always reports success, so this watcher performs no login step.
        /// </summary>
        protected override bool Login(ref bool fStopNow)
        {
            return true;
        }        
      static private int pipeWatcherTimeoutMS = 1000;
    }
}
