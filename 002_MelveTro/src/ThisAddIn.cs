using System;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MelveTro
{
    /// <summary>
    /// The start class Outlook loads: it connects the Scanner to the service and to Outlook's
    /// session, scans each new and each sent mail, and gives Outlook the context menu.
    /// </summary>
    public class ThisAddIn
    {
        public Outlook.Application Application { get; }

        public ThisAddIn(Outlook.Application application)
        {
            Application = application;
            Globals.ThisAddIn = this;
        }

        public void ThisAddIn_Startup(object sender, EventArgs e)
        {
            Scanner.InitializeServiceConnection(Application.Session);
            LanguageSupport.Initialize(Scanner.GetBranding());
            Scanner.InitializeCache();
            Application.NewMailEx += Application_NewMailEx;
            Application.ItemSend += Application_ItemSend;
        }

        /// <summary>
        /// Outlook gives the entry ids of the new mails comma-separated.
        /// </summary>
        private void Application_NewMailEx(string EntryIDCollection)
        {
            foreach (string entryID in EntryIDCollection.Split(','))
                Scanner.ScanMail(entryID, false);
        }

        private void Application_ItemSend(object Item, ref bool Cancel)
        {
            Outlook.MailItem mailItem = Item as Outlook.MailItem;
            if (mailItem != null && Scanner.ScanOutgoingMail(mailItem))
                Cancel = true;
        }

        public void ThisAddIn_Shutdown(object sender, EventArgs e)
        {
            Application.NewMailEx -= Application_NewMailEx;
            Application.ItemSend -= Application_ItemSend;
            Scanner.Shutdown();
        }

        public Office.IRibbonExtensibility CreateRibbonExtensibilityObject()
        {
            return new ContextMenuItemScan();
        }
    }

    internal static class Globals
    {
        internal static ThisAddIn ThisAddIn { get; set; }
    }
}
