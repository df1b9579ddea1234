/*
 * Swaps the button captions of standard dialogs on the registering thread for texts from Lang.
 * Register installs a CBT hook for the calling thread only. On each activation, the hook procedure
 * checks whether the window's class is "#32770". If it is, it sets the text of every existing
 * button with id 1 to 7 whose text is non-empty. Call LocalizeButtonTexts before those dialogs
 * appear, because before that every text is null and nothing changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using RenmeVia;

namespace antivirus
{
    /// <summary>
    /// Gives the message boxes of the GUI thread button texts in the GUI's language: Register hooks
    /// the thread's window creation (a WH_CBT hook) and renames the buttons of each message box as
    /// it is activated; Unregister removes the hook.
    /// </summary>
    public class MessageBoxManager
    {
        /// <summary>
        /// Callback signature passed to SetWindowsHookEx. The result is whatever CallNextHookEx
        /// returns.
        /// </summary>
        private delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// In the Win32 headers, WH_CBT selects the hook type and HCBT_ACTIVATE is the nCode sent
        /// when a window is about to be activated. Both happen to be 5.
        /// </summary>
        private const int WH_CBT = 5;
        private const int HCBT_ACTIVATE = 5;

        /// <summary>
        /// Dialog item ids of the message box buttons (IDOK … IDNO) and their texts.
        /// </summary>
        private readonly string[] _texts = new string[8];

        /// <summary>
        /// Held in a field for the object's lifetime, so the delegate handed to native code is not
        /// garbage-collected while the hook is installed.
        /// </summary>
        private readonly HookProc _hookProc;

        /// <summary>
        /// Zero means no hook is installed. This makes repeated Register or Unregister calls do
        /// nothing.
        /// </summary>
        private IntPtr _hook = IntPtr.Zero;

        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);

        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr idHook);

        [DllImport("user32.dll")]
        private static extern IntPtr CallNextHookEx(IntPtr idHook, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        [DllImport("user32.dll")]
        private static extern IntPtr GetDlgItem(IntPtr hDlg, int nIDDlgItem);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern bool SetWindowText(IntPtr hWnd, string lpString);

        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();

        public MessageBoxManager()
        {
            _hookProc = MessageBoxHookProc;
        }

        public void LocalizeButtonTexts()
        {
            // Index 0 stays null and is never read, because the hook loop starts at 1.
            _texts[1] = Lang.Get("OK");
            _texts[2] = Lang.Get("Cancel");
            _texts[3] = Lang.Get("Abort");
            _texts[4] = Lang.Get("Retry");
            _texts[5] = Lang.Get("Ignore");
            _texts[6] = Lang.Get("Ja");
            _texts[7] = Lang.Get("Nein");
        }

        public void Register()
        {
            if (_hook == IntPtr.Zero)
            {
                // Only this thread's windows are hooked. If SetWindowsHookEx fails it returns
                // zero, so a later Register tries again.
                _hook = SetWindowsHookEx(WH_CBT, _hookProc, IntPtr.Zero, GetCurrentThreadId());
            }
        }

        public void Unregister()
        {
            if (_hook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(_hook);
                // Resetting to zero lets Register install the hook again later.
                _hook = IntPtr.Zero;
            }
        }

        private IntPtr MessageBoxHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode == HCBT_ACTIVATE)
            {
                // A capacity of 16 fits "#32770". A longer class name is cut off and then simply
                // doesn't match.
                StringBuilder className = new StringBuilder(16);
                GetClassName(wParam, className, className.Capacity);
                // Any other dialog of this class on the thread is renamed too, if it has items
                // with these ids.
                if (className.ToString() == "#32770")
                {
                    for (int id = 1; id < _texts.Length; id++)
                    {
                        IntPtr button = GetDlgItem(wParam, id);
                        // Skips ids the dialog has no button for, and texts that were never
                        // localized.
                        if (button != IntPtr.Zero && !string.IsNullOrEmpty(_texts[id]))
                        {
                            SetWindowText(button, _texts[id]);
                        }
                    }
                }
            }
            // Every event is passed on, whatever its code, so other hooks in the chain still see
            // it.
            return CallNextHookEx(_hook, nCode, wParam, lParam);
        }
    }
}
