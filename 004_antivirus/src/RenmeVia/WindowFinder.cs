/*
 * Locates another running copy of the same executable in the current session and controls its main
 * window through user32 calls. The constructor records this process's path, name, id and session.
 * FindOtherWindowOfSameExe uses them to pick the other process and stores its id and window handle
 * in fields. CloseOtherWindow, WaitForOtherWindowToClose, BringToForeground and the instance
 * SendMessage overloads act on those stored values, so the lookup has to run first; of these, only
 * CloseOtherWindow runs it on its own. The static helpers need no such state: window lookup by
 * process id, a broadcast, a foreground check and a post to a window found by title.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RenmeVia
{
    public class WindowFinder
    {
        /// <summary>
        /// Identity of this process, captured once in the constructor and compared against each
        /// candidate in FindOtherWindowOfSameExe.
        /// </summary>
        private int _thisProcessId;
        private int _thisSessionId;
        /// <summary>
        /// Filled by FindOtherWindowOfSameExe from the first matching process; stays 0 until a
        /// match is found.
        /// </summary>
        private int _otherProcessId;
        private int _otherSessionId;
        private string _thisModulename = string.Empty;
        private string _thisProcessname = string.Empty;

        /// <summary>
        /// Main window of the other instance. It stays IntPtr.Zero when no instance was found or
        /// when that instance has no visible titled window, and every instance-level send uses it
        /// as the target.
        /// </summary>
        private IntPtr _otherMainWindowHandle = IntPtr.Zero;

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        public static extern int ShowWindow(IntPtr hWnd, int wFlags);

        [DllImport("user32.dll")]
        public static extern int SendMessage(
              IntPtr hWnd,      // handle to destination window
              int Msg, // message
              IntPtr wParam,  // first message parameter
              IntPtr lParam   // second message parameter
              );

        [DllImport("user32")]
        public static extern int RegisterWindowMessage(string message);

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc enumFunc, int lParam);

        [DllImport("user32.dll", EntryPoint = "GetWindowText")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll", EntryPoint = "GetWindowTextLength")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr GetShellWindow();

        [DllImport("user32.dll", SetLastError = true)]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32.dll")]
        public static extern bool IsIconic(IntPtr handle); //is minimized

        /// <summary>
        /// Callback for EnumWindows; returning true keeps the enumeration going, returning false
        /// stops it.
        /// </summary>
        private delegate bool EnumWindowsProc(IntPtr hWnd, int lParam);

        /// <summary>
        /// WM_SYSCOMMAND paired with SC_CLOSE asks a window to close as if its close command had
        /// been chosen.
        /// </summary>
        private static int WM_SYSCOMMAND = 0x112;
        //see http://support.microsoft.com/kb/108573 and http://msdn.microsoft.com/en-us/library/aa018018.aspx
        private static IntPtr SC_CLOSE = (IntPtr)0xF060;
        /// <summary>
        /// HWND_BROADCAST addresses all top-level windows; SW_MINIMIZE and SW_RESTORE are the
        /// ShowWindow commands used by BringToForeground.
        /// </summary>
        private static IntPtr HWND_BROADCAST = (IntPtr)0xffff;
        private static int SW_MINIMIZE = 6;

        private static int SW_RESTORE = 9;

        public WindowFinder()
        {
            // The full executable path lets FindOtherWindowOfSameExe tell apart different
            // executables that share a process name.
            Process currentProcess = Process.GetCurrentProcess();
            _thisModulename = currentProcess.MainModule.FileName;
            _thisProcessname = currentProcess.ProcessName;
            _thisProcessId = currentProcess.Id;
            _thisSessionId = currentProcess.SessionId;
        }

        /// <summary>
        /// Iterates over all top-level windows on the system and returns the last visible window with a title
        /// that belongs to the requested process.
        /// </summary>
        /// <param name="processId"></param>
        /// <returns></returns>
        public static IntPtr GetOpenWindowsByProcessId(int processId)
        {
            // Assigned inside the callback on every match, so once EnumWindows returns it holds
            // the last match in enumeration order, or IntPtr.Zero if no window passed the filters.
            IntPtr window = IntPtr.Zero;

            IntPtr shellWindow = GetShellWindow();

            EnumWindows(new EnumWindowsProc(delegate (IntPtr hWnd, int lParam)
            {
                // skip windows that don't match the process id
                uint wndProcId;
                // Windows are filtered by owning process id; the uint id from the call is compared
                // against the int argument.
                GetWindowThreadProcessId(hWnd, out wndProcId);
                if (wndProcId != processId)
                    return true;

                // skip invisible windows and the shell
                if (hWnd == shellWindow) return true;
                if (!IsWindowVisible(hWnd)) return true;

                int length = GetWindowTextLength(hWnd);
                // Only windows with a non-empty title can become the result.
                if (length == 0) return true;

                StringBuilder builder = new StringBuilder(length);
                GetWindowText(hWnd, builder, length + 1);

                window = hWnd;
                // Returning true keeps the enumeration running over all top-level windows instead
                // of stopping at the first match.
                return true;
            }), 0);

            return window;
        }


        public bool FindOtherWindowOfSameExe()
        {
            // Candidates are first narrowed by process name; the path and session checks below
            // then read each candidate's MainModule.
            Process[] matchingProcesses = Process.GetProcessesByName(_thisProcessname);

            foreach (Process p in matchingProcesses)
            {
                try
                {
                    // Case-insensitive full-path comparison. Example: the same exe started from
                    // another folder has a different path and is not counted.
                    bool sameModuleName = (string.Compare(p.MainModule.FileName, _thisModulename, StringComparison.OrdinalIgnoreCase) == 0);
                    bool isThisProcess = p.Id == this._thisProcessId;
                    bool sameSessionId = p.SessionId == _thisSessionId;

                    // The first process that passes all three checks wins. Its window handle may
                    // still be IntPtr.Zero if it has no visible titled window, yet the method
                    // returns true.
                    if (sameModuleName && sameSessionId && (!isThisProcess))
                    {
                        //this is our executable, running in the same session under a different process id
                        _otherProcessId = p.Id;
                        _otherSessionId = p.SessionId;
                        _otherMainWindowHandle = GetOpenWindowsByProcessId(p.Id);
                        return true;
                    }
                }
                catch (Exception)
                {
                    //"A 32 bit process cannot access modules and or heaps of a 64 bit process" and others
                    continue;
                }
            }

            return false; //no other window found
        }

        internal void CloseOtherWindow()
        {
            if (_otherMainWindowHandle == IntPtr.Zero)
            {
                // Lazy lookup, so CloseOtherWindow also works when FindOtherWindowOfSameExe was
                // not called first.
                FindOtherWindowOfSameExe();
            }

            if (_otherMainWindowHandle != IntPtr.Zero)
            {
                // SendMessage blocks until the target has processed each message, so the custom
                // close message is handled before the system close command arrives.
                SendMessage(_otherMainWindowHandle, Globals.WM_CLOSE_WITHOUT_ASKING, IntPtr.Zero, IntPtr.Zero);
                SendMessage(_otherMainWindowHandle, WM_SYSCOMMAND, SC_CLOSE, IntPtr.Zero);
            }
        }

        public void WaitForOtherWindowToClose(int milliseconds)
        {
            // Polls every 100 ms. Example: 250 leaves 150, then 50, then -50, so the wait lasts
            // about 300 ms, rounded up to the next 100. As a do-while, a value of 0 or less still
            // checks once and may sleep once.
            do
            {
                Process process = null;
                try
                {
                    // GetProcessById throws once the process is gone; the empty catch turns that
                    // into a null result, which ends the wait at once.
                    process = Process.GetProcessById(_otherProcessId);
                }
                catch { }

                if (process != null)
                {
                    System.Threading.Thread.Sleep(100);
                    milliseconds -= 100;
                }
                else
                {
                    milliseconds = 0;
                }
            } while (milliseconds > 0);
        }

        private static void SendWindowCloseMessage(IntPtr windowHandle)
        {
            const int CLOSE_MESSAGE = 0x500; //1280
            // Sends only to a non-zero handle; the message id is fixed inside the method.
            if (windowHandle != IntPtr.Zero)
            {
                SendMessage(windowHandle, CLOSE_MESSAGE, IntPtr.Zero, IntPtr.Zero);
            }
        }

        internal void SendMessage(int windowMessage)
        {
            // Targets the handle stored by FindOtherWindowOfSameExe; no lookup is done here.
            SendMessage(_otherMainWindowHandle, windowMessage, IntPtr.Zero, IntPtr.Zero);
        }

        internal void SendMessage(int windowMessage, int tabId)
        {
            // tabId travels in wParam, and lParam is zero.
            SendMessage(_otherMainWindowHandle, windowMessage, new IntPtr(tabId), IntPtr.Zero);
        }

        /// <summary>
        /// Send a command (windowMessage) to the target window handle (hWndTarget)
        /// can be used to send a quit command to a running MelvaNia instance
        /// </summary>
        /// <param name="hWndTarget"></param>
        /// <param name="windowMessage"></param>
        internal static void SendMessage(IntPtr hWndTarget, int windowMessage)
        {
            // Static variant for any given handle, independent of the stored state.
            SendMessage(hWndTarget, windowMessage, IntPtr.Zero, IntPtr.Zero);
        }

        internal void BringToForeground()
        {
            // A minimized window is minimized again and then restored before activation, so it
            // comes back at its normal size instead of staying iconic.
            if (IsIconic(_otherMainWindowHandle))
            {
                ShowWindow(_otherMainWindowHandle, SW_MINIMIZE);
                ShowWindow(_otherMainWindowHandle, SW_RESTORE);
            }
            // Runs in both cases; a window that is already shown is only activated.
            SetForegroundWindow(_otherMainWindowHandle);
        }

        internal static bool IsForegroundWindow()
        {
            IntPtr foreGroundHandle = GetForegroundWindow();
            Process thisProcess = Process.GetCurrentProcess();
            // Only this process's main window counts; any other window in the foreground,
            // including a second window of this process, gives false.
            return foreGroundHandle == thisProcess.MainWindowHandle;
        }

        internal static void BringToForeground(int wmShowMe)
        {
            // Posted to every top-level window without waiting for any of them; only windows that
            // handle the wmShowMe id react to it.
            PostMessage(HWND_BROADCAST, wmShowMe, IntPtr.Zero, IntPtr.Zero);
        }

        public static void CloseKickoffWindow()
        {
            // Looked up by window title alone, with no class name.
            IntPtr wndHandle = (IntPtr)FindWindow(null, "duf_melvania_8d7f");
            // PostMessage returns at once, without waiting for the window to handle the message.
            PostMessage(wndHandle, 0x444, IntPtr.Zero, IntPtr.Zero);
        }

    }
}
