/*
 * Checks a proxy configuration on a worker thread with a 30-second limit. Meanwhile the calling
 * thread waits under a wait cursor, and the method returns whether the proxy validated.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;

using RenmeVia;

namespace antivirus
{
    public class ConnectionChecker
    {
        public static bool CheckConnection(ProxyHelper.ProxyData proxyData)
        {
            bool proxyIsReachable = false;
            Cursor.Current = Cursors.WaitCursor;

            Thread CheckingThread = new Thread(() =>
            {
                proxyIsReachable = SendValidateProxyCommand(proxyData);
            });
            CheckingThread.Start();

            // Join blocks the caller for up to 30 seconds. On timeout the worker is aborted, the
            // timeout is logged as an alert, and the result is forced to false even if the worker
            // wrote to the shared flag.
            if (!CheckingThread.Join(TimeSpan.FromSeconds(30)))
            {
                CheckingThread.Abort();
                Program.protoHelper.WriteToServiceLog(common.LogLevel.Alert, "Timeout while checking proxy");
                proxyIsReachable = false;
            }
            Cursor.Current = Cursors.Default;
            return proxyIsReachable;
        }

        /// <summary>
        /// A new ProxyHelper over the shared protoHelper does the actual validation.
        /// </summary>
        private static bool SendValidateProxyCommand(ProxyHelper.ProxyData proxyData)
        {
            var proxyHelper = new ProxyHelper(Program.protoHelper);
            return proxyHelper.ValidateProxy(proxyData);
        }
    }
}
