/*
 * Declares a callback that takes an integer message id and message text.
 */
namespace antivirus
{
    public delegate void DelegatePipeWatcherThread(int messageid, string text);
}
