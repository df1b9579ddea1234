/*
 * Declares a delegate type for callbacks that receive an integer message id and a text.
 */
using System.IO.Pipes;
using System.Security.Principal;
using System.Windows.Forms;


namespace evlevel
{
    public delegate void DelegatePipeWatcherThread(int messageid, string text);
}
