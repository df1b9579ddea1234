/*
 * Event handler signature pairing a sender with navigation-error event arguments.
 */
namespace antivirus
{
	public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);
}
