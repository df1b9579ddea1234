/*
 * Keeps a pipe client connected in the background. An observer thread loops: it logs in, starts an
 * observer session, reports status through the delegate and polls once a second until the watcher
 * disconnects, then stops the session and tries again. An optional keep-alive thread sends a no-op
 * command at an interval and sets the shared stop flag when the command fails. Both threads end on
 * that volatile flag. Stop sets the flag under the static lock and then joins the threads with
 * escalating waits.
 */
using prineren;
using System;
using System.Web;
using System.Threading;

namespace RenmeVia
{
    /// <summary>
    /// ToString returns the display name, so a list control shows that text while Key stays
    /// attached to the item.
    /// </summary>
    internal class MyComboBoxItem
    {
        private string _displayname;
        private string _key;
        public MyComboBoxItem(string displayname, string key)
        {
            _displayname = displayname;
            _key = key;
        }
        public override string ToString()
        {
            return _displayname;
        }
        public string DisplayName
        {
            get { return _displayname; }
            set { _displayname = value; }
        }
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
    }


    public abstract class PipeWatcher<ClientComm>
        where ClientComm : IMClientComm
    {


        public delegate CMStdReturnValue NopCommand();
        private NopCommand _nopCommand;

        private int _ThreadMessage;
        public delegate void DelegatePipeWatcherThread(int messageid, string text);
        private DelegatePipeWatcherThread _DelegatePipeWatcherThread;
        private IntPtr _hMainWindow;

        protected ClientComm _pipeClient;

        /// <summary>
        /// Static, so it is one lock shared by every instance of the same closed generic type. It
        /// serialises starting a session against SetStopEvent and Stop.
        /// </summary>
        private static System.Object _gate = new System.Object();

        private System.Threading.Thread _observerThread;
        private System.Threading.Thread _isAliveThread;

        private bool _keepAlive;
        /// <summary>
        /// Volatile because both worker threads and the caller of Stop read and write it without
        /// always holding the lock.
        /// </summary>
        private volatile bool _fStop;

        private int _pipeTimeout;

        /// <summary>
        /// A true result means the login succeeded. The implementation may set fStopNow to end the
        /// observer loop after the current pass.
        /// </summary>
        protected abstract bool Login(ref bool fStopNow);

        public PipeWatcher(IntPtr hMainWindow, ClientComm pipeClient, int timeout, bool keepAlive, int PWThreadMessage, NopCommand nopCmd, DelegatePipeWatcherThread DelegatePipeWatcherThread)
        {
            _hMainWindow = hMainWindow;
            _pipeClient = pipeClient;
            _pipeClient.SetEventHWND(_hMainWindow);
            _keepAlive = keepAlive;
            _pipeTimeout = timeout;
            _ThreadMessage = PWThreadMessage;
            _nopCommand = nopCmd;

            _observerThread = new System.Threading.Thread(this.StartObserver);
            // The keep-alive thread exists only when keepAlive is true. Otherwise the field is
            // null, and Stop checks _keepAlive before joining it.
            _isAliveThread = keepAlive ? new System.Threading.Thread(this.IsAlive) : null;

            _DelegatePipeWatcherThread = DelegatePipeWatcherThread;
        }
        public void IsAlive()
        {
            System.Threading.Thread.CurrentThread.Name = "PipeWatcher IsAlive";

            try
            {
                while (!_fStop)
                {
                    // Any result other than ERROR_SUCCESS sets the stop flag. That ends this loop
                    // and also the observer loop.
                    _fStop = (_nopCommand() == CMStdReturnValue.ERROR_SUCCESS) ? false : true;
                    // Sleeps one second per 1000 counted, so the interval is about timeout/2
                    // rounded up to whole seconds. For example, 5000 gives a limit of 2500,
                    // counter steps of 0, 1000 and 2000, and so three one-second sleeps.
                    for (uint counter = 0; counter < _pipeTimeout / 2; counter += 1000)
                    {


                        // Leaves early once a stop is requested or the thread is no longer in the
                        // Running state, so shutdown waits at most about one second.
                        if (_fStop || System.Threading.Thread.CurrentThread == null || System.Threading.Thread.CurrentThread.ThreadState != System.Threading.ThreadState.Running)
                        {
                            _fStop = true;
                            break;
                        }
                        System.Threading.Thread.Sleep(1000);
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                _fStop = true;
            }
            catch (System.Threading.ThreadInterruptedException)
            {
                _fStop = true;
            }
        }
        public void StartObserver()
        {
            System.Threading.Thread.CurrentThread.Name = "PipeWatcher StartObserver";
            bool fStopNow = false;

            try
            {
                while (!fStopNow && !_fStop)
                {

                    if (Login(ref fStopNow))
                    {
                        lock (_gate)
                        {
                            // Checks the flag again inside the lock so that no session starts
                            // after SetStopEvent has run.
                            if (!_fStop && _pipeClient.StartObserverSession())
                            {
                                _DelegatePipeWatcherThread(_ThreadMessage, "");
                                // The keep-alive thread is started only after the first successful
                                // session, and only if it is not already running.
                                if (_keepAlive && !_isAliveThread.IsAlive)
                                {
                                    _isAliveThread.Start();
                                }
                                if (_pipeClient.IsWatcherConnected())
                                {
                                    _DelegatePipeWatcherThread(Globals.PIPEIO_RESTORED, "");
                                }
                            }
                        }

                        // A do-while, so it sleeps at least once even when the watcher never
                        // reports connected.
                        do
                        {
                            if (_fStop || System.Threading.Thread.CurrentThread == null || System.Threading.Thread.CurrentThread.ThreadState != System.Threading.ThreadState.Running)
                            {
                                _fStop = true;
                                break;
                            }

                            System.Threading.Thread.Sleep(1000);

                        } while (_pipeClient.IsWatcherConnected());

                        _pipeClient.StopObserverSession();
                    }
                    else
                    {
                        // A failed login still stops any session and posts the pipe error message.
                        // The outer loop then retries at once unless a stop was signalled.
                        _pipeClient.StopObserverSession();
                        _DelegatePipeWatcherThread(Globals.WM_PIPEIO_ERROR, "");
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                _fStop = true;
            }
            catch (System.Threading.ThreadInterruptedException)
            {
                _fStop = true;
            }
        }

        public void Start()
        {
            _observerThread.Start();
        }
        /// <summary>
        /// Waits 1.5 s, then sets the stop flag and waits up to 5 s more, and finally interrupts
        /// the thread. Any exception is ignored so Stop always continues.
        /// </summary>
        private void Join(System.Threading.Thread t)
        {
            try
            {
                if (t != null)
                {
                    t.Join(1500);
                    if (t.IsAlive)
                    {
                        _fStop = true;
                        t.Join(5000);
                    }
                    if (t.IsAlive)
                    {
                        t.Interrupt();
                    }
                }
            }
            catch
            { }
        }
        public void SetStopEvent()
        {
            lock (_gate)
            {
                _fStop = true;
            }
        }
        public void Stop()
        {
            SetStopEvent();
            Join(_observerThread);

            if (_keepAlive)
            {
                lock (_gate)
                {
                    // Joins while holding the lock, so no session can start while the keep-alive
                    // thread is being shut down.
                    Join(_isAliveThread);
                }
            }
        }
    }
}
