using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using prineren;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace MelveTro
{
    /// <summary>
    /// ComVisible so Outlook can call the ribbon callbacks named in the ribbon XML.
    /// </summary>
    [ComVisible(true)]
    public class ContextMenuItemScan : Office.IRibbonExtensibility
    {
        private Office.IRibbonUI ribbon;
        private Outlook.Explorer explorer;

        public ContextMenuItemScan()
        {
        }

        /// <summary>
        /// The control ids must match those in the ribbon XML; an unknown id gives an empty label.
        /// </summary>
        public string GetScanLabel(Office.IRibbonControl control)
        {
            if (control.Id == "ContextMenuButton_Scan" || control.Id == "ScanButton")
                return LanguageSupport.GetString("OUTLOOK_SCAN_MAIL");
            else if (control.Id == "ContextMenuButton_MultipleScan")
                return LanguageSupport.GetString("OUTLOOK_SCAN_MULTIPLE_MAIL");
            else
                return "";
        }

        public Bitmap LoadIcon(Office.IRibbonControl control)
        {
            var assembly = Assembly.GetExecutingAssembly();

            var uri = new Uri(assembly.CodeBase);
            var defaultPath = Path.GetDirectoryName(uri.LocalPath);

            // The icon is looked up in a folder next to the add-in directory; if it is missing the
            // result is null and no icon is shown.
            String iconPath = defaultPath + @"\..\image\big_main_icon.ico";
            if (File.Exists(iconPath))
            {
                Icon icon = Icon.ExtractAssociatedIcon(iconPath);
                return icon.ToBitmap();
            }
            else
                return null;
        }

        public void ContextMenuButtonScan_Click(Office.IRibbonControl control)
        {
            Outlook.Selection selectedItems = null;

            // The command does nothing when the feature is off.
            if (!Scanner.IsFeatureEnabled())
                return;

            try
            {
                explorer = Globals.ThisAddIn.Application.ActiveExplorer();
                if (explorer == null)
                    return;

                selectedItems = explorer.Selection;

                // The count is read again after scanning for the confirmation message; items that
                // are not mail are still counted.
                if (selectedItems != null && selectedItems.Count > 0)
                {
                    ScanMails(selectedItems);

                    String sConfirmationMail = LanguageSupport.GetString("OutlookScannedMails");
                    // The localized text uses "%d" as a placeholder for the number of selected
                    // items.
                    sConfirmationMail = sConfirmationMail.Replace("%d", selectedItems.Count.ToString());
                    MessageBox.Show(sConfirmationMail, Scanner.GetProductName(), MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                Scanner.Log(CMLogType._LOG_ERROR, "Failed to scan selected email(s). Error = "+ex.ToString());
            }
            finally
            {
                // Note The Outlook inbox folder (and the Selection) maintain a reference to the currently selected item(s) until the selected item in the Outlook user interface changes. Therefore, our code must also explicitly release any references it maintains to selected items. 
                if (selectedItems != null)
                    Marshal.ReleaseComObject(selectedItems);
                selectedItems = null;
            }
        }

        private void ScanMails(Outlook.Selection selectedItems)
        {
            // Outlook collections are indexed from 1, so the loop runs from 1 to Count.
            for (int i = 1; i <= selectedItems.Count; i++)
            {
                // Selections can hold meetings or other item types; these fail the cast and are
                // skipped without being released.
                Outlook.MailItem mailItem = selectedItems[i] as Outlook.MailItem;

                if (mailItem != null)
                {
                    // The second argument marks this as an on-demand scan.
                    Scanner.ScanMail(mailItem.EntryID, true);
                    // Note The Outlook inbox folder (and the Selection) maintain a reference to the currently selected item(s) until the selected item in the Outlook user interface changes.Therefore, our code must also explicitly release any references it maintains to selected items. Even if no item is selected in the user interface and if we have already released our references as described earlier, the inbox folder maintains an invalid reference to the last selected item until another item is actually selected.
                    Marshal.ReleaseComObject(mailItem);
                    mailItem = null;
                }
            }
        }


        /// <summary>
        /// Custom UI is only given for the main Explorer window; other ribbons get null.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            switch (ribbonID)
            {
                case "Microsoft.Outlook.Explorer":
                    return GetResourceText("MelveTro.ContextMenuItemScan.xml");
                default:
                    return null;
            }
        }

        public void ContextMenuItemScan_Load(Office.IRibbonUI ribbonUI)
        {
            this.ribbon = ribbonUI;
        }

        #region Helpers

        /// <summary>
        /// Case-insensitive lookup of the embedded resource; returns null when the name is not
        /// found.
        /// </summary>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }
        #endregion

    }
}
