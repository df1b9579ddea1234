using System.IO.Pipes;
using System.Security.Authentication.ExtendedProtection;

namespace antivirus
{
    public class PipeWatcher : RenmeVia.PipeWatcher<prineren.CAlreRiaClientComm>
    {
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
