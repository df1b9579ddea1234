namespace antivirus
{
    /// <summary>
    /// Window message numbers of the Windows API that the forms handle.
    /// </summary>
    public static class Win32
    {
        public const int WM_QUERYENDSESSION = 0x11;
        public const int WM_ENDSESSION = 0x16;
    }

    /// <summary>
    /// Message ids shared by the pipe watcher and the windows it reports to.
    /// </summary>
    public static class Commonconstants
    {
        public enum Messageref
        {
            /// <summary>
            /// The watcher's observer session has started (its thread message).
            /// </summary>
            ENABLE_LISTENER = 0x507
        }
    }
}

namespace Prineren
{
    public static class Win32Api
    {
        public enum WindowMessages
        {
            WM_QUERYENDSESSION = antivirus.Win32.WM_QUERYENDSESSION,
            WM_ENDSESSION = antivirus.Win32.WM_ENDSESSION
        }
    }
}
