/*
 * Scans Outlook mail items through a service connection and acts on the verdict. An incoming item
 * is saved to a temporary .msg file and sent to the service along with data read from the item. An
 * infected item loses its attachments and gets a placeholder body, and spam is tagged in the
 * subject or moved to the junk folder. The verdict is cached per store by message ID, and the item
 * is saved only if it changed and is not signed. Outgoing items are only checked for infection.
 * InitializeServiceConnection must run first, because it sets the shared namespace and service
 * that lookups, scans and logging read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Outlook = Microsoft.Office.Interop.Outlook;
using prineren;

namespace MelveTro
{
/// <summary>
/// Keeps no instance state: every member shares the static service, namespace and cache fields,
/// which stay null until the initialize methods assign them.
/// </summary>
static class Scanner
{
    #region PR PROPERTIES
    // MAPI property of SMTP email address
    private const String PR_SMTP_ADDRESS = @"http://schemas.microsoft.com/mapi/proptag/0x39FE001E";

    // prefix of MAPI property tags
    private const String PROPTAG_PREFIX = @"http://schemas.microsoft.com/mapi/proptag/";

    // MAPI property of digital signature security flag
    private const String PR_SECURITY_FLAGS = @"http://schemas.microsoft.com/mapi/proptag/0x6E010003";

    // MAPI property of transport headers in ASCII format
    private const String PR_TRANSPORT_MESSAGE_HEADERS_A = @"http://schemas.microsoft.com/mapi/proptag/0x007D001F";

    // MAPI property of message id
    public const String PR_MESSAGE_ID = @"http://schemas.microsoft.com/mapi/proptag/0x1035001E";

    /// <summary>
    /// Subject prefixes that SetSpamTag puts in front of the existing subject; the trailing space
    /// keeps the original subject separate, for example "******SPAM****** Offer".
    /// </summary>
    private const String POSSIBLE_SPAM_SUBJECT = "******POSSIBLE SPAM****** ";
    private const String SPAM_SUBJECT = "******SPAM****** ";

    /// <summary>
    /// Variants with five asterisks on each side. Nothing here ever adds them, but
    /// SubjectContainsSpamMark checks for them, so a subject already carrying either form is not
    /// tagged again.
    /// </summary>
    private const String POSSIBLE_SPAM_SUBJECT_GATEWAY = "*****POSSIBLE SPAM***** ";
    private const String SPAM_SUBJECT_GATEWAY = "*****SPAM***** ";


    #endregion

    // Thread save singleton object for communication with VirusScan service
    static ServiceConnection _service;
    // key: values of Exchange Entry Store ID, value: mail cache for single store
    // mail cache of emails which already have been scanned
    static Dictionary<string, Dictionary<string, ServiceConnection.ScanResult> > _scannedMailsCache;
    // Outlook namespace object
    static Outlook.NameSpace _outlookNamespace;

    #region EXTERNAL METHODS

    /// <summary>
    /// Replaces any existing cache with a fresh one, so calling it again discards every cached
    /// verdict. It adds an empty per-store dictionary for each store the namespace lists, keyed by
    /// StoreID. Because it reads _outlookNamespace, InitializeServiceConnection must have run
    /// first.
    /// </summary>
    public static void InitializeCache()
    {
        _scannedMailsCache = new Dictionary<string, Dictionary<string, ServiceConnection.ScanResult> >();

        Outlook.Stores stores = null;
        try
        {
            stores = _outlookNamespace.Stores;

            foreach (Outlook.Store store in stores)
            {
                _scannedMailsCache.Add(store.StoreID, new Dictionary<string, ServiceConnection.ScanResult>());
            }

        }
        catch (COMException e)
        {
            // If enumeration fails partway, the stores added so far stay in the cache;
            // UpdateMailCache later adds any missing store on demand.
            Log(CMLogType.CMLOG_VERBOSE, "Failed init cache: " + e.Message);
        }

        // The Stores collection is released outside the try, so it is freed whether or not the
        // loop threw.
        if (stores != null)
        {
            Marshal.ReleaseComObject(stores);
            stores = null;
        }

    } 

    /// <summary>
    /// The storeID argument is only a fallback. When the item has a parent folder, that folder's
    /// StoreID replaces it, so the cache key names the store that actually holds the item.
    /// </summary>
    private static void UpdateCache(string storeID, Outlook.MailItem mailItem, ServiceConnection.ScanResult scanResult)
    {
        Outlook.Folder folder = mailItem.Parent;
        if (folder != null)
        {
            storeID = folder.StoreID;
        }
        String msgID = GetMessageID(mailItem);
        UpdateMailCache(msgID, storeID, scanResult);
    }


    /// <summary>
    /// Records a scan result under store and message ID. If either ID is null or empty, nothing is
    /// recorded, so an item whose message ID cannot be read is never reported as scanned.
    /// </summary>
    private static void UpdateMailCache(string msgID, string storeID, ServiceConnection.ScanResult scanResult)
    {
        bool invalidEmailInfo = String.IsNullOrEmpty(msgID) || String.IsNullOrEmpty(storeID);
        if (invalidEmailInfo)
            return;

        // Stores that were added after InitializeCache ran get their dictionary here on first use.
        if (!_scannedMailsCache.ContainsKey(storeID))
            _scannedMailsCache.Add(storeID, new Dictionary<string, ServiceConnection.ScanResult>());

        // Checking first avoids the ArgumentException that Dictionary.Add throws on a duplicate
        // key. A rescan of the same message overwrites its older result instead.
        if (IsMailScanned(storeID, msgID))
        {
            _scannedMailsCache[storeID][msgID] = scanResult;
            Log(CMLogType.CMLOG_VERBOSE, "Updated scanresult in scanned mails cache for message ID = " + msgID);
        }
        else
        {
            _scannedMailsCache[storeID].Add(msgID, scanResult);
            Log(CMLogType.CMLOG_VERBOSE, "Added message id to scanned mails cache. Message ID = " + msgID);
        }

    }

    /// <summary>
    /// Returns true only when both the store and the message ID are present. An unknown store gives
    /// false rather than an exception. The outer dictionary must already exist, so InitializeCache
    /// must have run.
    /// </summary>
    public static bool IsMailScanned(string storeID, string msgID)
    { 

        if (_scannedMailsCache.ContainsKey(storeID))
        {
            return _scannedMailsCache[storeID].ContainsKey(msgID);
        }

        return false;
    }

    /// <summary>
    /// True when either virus scanning or spam checking is switched on in the service settings.
    /// Both flags come from the service object, so InitializeServiceConnection must have created
    /// it.
    /// </summary>
    public static bool IsFeatureEnabled()
    {
        bool retVal = (_service.ScanEnabled || _service.SpamEnabled);

        if (!retVal)
            Log(CMLogType.CMLOG_VERBOSE, "Mail features are disabled!");
        return retVal;
    }

    /// <summary>
    /// Stores the namespace and creates the service object before checking the connection. Later
    /// lookups can therefore use the namespace even when this returns false. A false result skips
    /// notification registration and the settings request.
    /// </summary>
    public static bool InitializeServiceConnection(Outlook.NameSpace olNamespace)
    {
        _outlookNamespace = olNamespace;
        _service = new ServiceConnection();

        if (_service.isConnected())
        {
            // connected to guardx service
            Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Connected to guardxservice"); 
            // Registration comes before the settings request. A failed request is only logged and
            // still returns true, so the session runs with whatever settings the service object
            // already holds.
            _service.registerForNotification(); // register for reconnection events

            // request (initial) settings from service
            //
            if (!_service.RequestSettings())
                Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to load outlook settings from config");

            return true;
        }           

        return false;

    }

    /// <summary>
    /// Uses the service object, so it requires that InitializeServiceConnection was called earlier.
    /// </summary>
    public static void Shutdown()
    {    //
        // service is still trying to reconnect. 
        // Unregister notify window to stop waiting for connection event
        //
        _service.NotificationUnregistering();
    }

    /// <summary>
    /// Full scan of one stored item. It looks the item up by entry ID, writes it to a temp .msg
    /// file, and passes it to the service. It then lets processInfections and performSpamAction
    /// alter the item, caches the result, and saves only when a change was made. fOnDemand forces a
    /// scan even when both features are disabled. Each helper fetches its own copy of the item by
    /// entry ID.
    /// </summary>
    public static void ScanMail(String entryID, bool fOnDemand)
    {
        string msgFile = "";
        string storeID = "";
        Outlook.Folder folder = null;

        // get the item from the store using the found entry ID 
        Outlook.MailItem mailItem;

        try
        {
            // An unknown entry ID makes GetItemFromID throw a COMException, which the catch below
            // turns into a logged early return.
            mailItem = (Outlook.MailItem)_outlookNamespace.GetItemFromID(entryID, System.Type.Missing); // get the item from Oultook storage
 
            if (mailItem == null)
            {
                Log(CMLogType.CMLOG_ERROR, "ScanMail: Can't find mailitem with EntryID " + entryID);
                return;
            }
                    
        }
        catch (COMException)
        {
            Log(CMLogType.CMLOG_ERROR, "ScanMail: Can't find mailitem");
            return;
        }

        try
        {
            Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Start scanning email (" + mailItem.BodyFormat.ToString() + "): " + getItemInfo(mailItem));

            // Save file as outlook .msg and retrieve the ID of store (that maybe not Outlook.currentstore)
            msgFile = saveMailItemAs(entryID);
            // An empty path means saveMailItemAs could not find or save the item. Returning still
            // runs the finally block, which releases the item.
            if (String.IsNullOrEmpty(msgFile))
                return;

            bool mailChanged = false;

            // This default result is what gets cached when neither feature is enabled and
            // fOnDemand is false. A later IsMailScanned therefore still reports the message as
            // scanned.
            ServiceConnection.ScanResult scanResult = new ServiceConnection.ScanResult();

            if (_service.ScanEnabled || _service.SpamEnabled || fOnDemand)
            {
                // mailChanged is passed by reference so either helper can set it; both only ever
                // raise it and never clear it. Infections are handled before the spam action, so
                // an infected spam item has its body replaced before it is tagged or moved.
                scanResult = _service.ScanMail(msgFile, GetEmailData(mailItem.EntryID), fOnDemand);

                // react on infections
                processInfections(entryID, scanResult, ref mailChanged);

                // spam tag the email if necessary
                performSpamAction(entryID, scanResult, ref mailChanged);
            }
            
            // update cache
            UpdateCache(storeID, mailItem, scanResult);

            // Nothing is written back unless a helper reported a change. This avoids saving an
            // item that was only read.
            if (mailChanged)
            {
                // Changes to an item that IsDigitallySigned reports as signed are never saved. Any
                // nonzero security flag counts as signed.
                if (!IsDigitallySigned(mailItem))
                {
                    try
                    {
                        mailItem.Save();
                        Log(CMLogType.CMLOG_VERBOSE, "Saved changes in email after performing scan");
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // Closing with olDiscard drops the unsaved edits on this instance when the
                        // save is refused for missing permissions.
                        mailItem.Close(Outlook.OlInspectorClose.olDiscard);
                        Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Error saving email due to missing permissions. Original email is restored");
                    }
                   
                }
                else
                {
                    Log(CMLogType.CMLOG_VERBOSE, "Did not save digitally signed email");
                }

            }
            else
            {
                Log(CMLogType.CMLOG_VERBOSE, "Did not save email since no changes were made");
            }

            Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Finished scan of email (" + mailItem.BodyFormat + "): " + getItemInfo(mailItem));

        }
        catch (COMException e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to process email " + getItemInfo(mailItem) + "! Error = " + e.ToString());
        }
        catch (Exception e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to process email " + getItemInfo(mailItem) + "! Error = " + e.ToString());
        }
        finally
        {
            // The temp file is deleted on every path, including early returns after it was
            // written. When msgFile is still the initial empty string, deleteFile finds no file
            // and does nothing.
            deleteFile(msgFile); 

            if (mailItem != null)
                Marshal.ReleaseComObject(mailItem);
            mailItem = null;

            if (folder != null)
                Marshal.ReleaseComObject(folder);
            folder = null;
        }
      
    }

    /// <summary>
    /// Checks an outgoing item for infection only; spam is not evaluated. Returns true only when
    /// the service reports MailInfected, after the warning dialog has been shown. It returns false
    /// when scanning is disabled, when saving fails, when the item is clean, or when the scan
    /// throws.
    /// </summary>
    public static bool ScanOutgoingMail(Outlook.MailItem mailItem)
    {
        string msgFile = "";
        if (!_service.ScanEnabled)
            return false;

        Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Start scanning " + mailItem.BodyFormat.ToString() + " email " + getItemInfo(mailItem));

        // Save file as outlook .msg
        try
        {
            msgFile = GetTempFileName();

            // SaveAs is given the format explicitly, because the temp name carries a random
            // extension rather than .msg.
            mailItem.SaveAs(msgFile, Outlook.OlSaveAsType.olMSG);
            Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Saved email as " + msgFile);

            
        }
        catch (Exception e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to save email " + getItemInfo(mailItem) + "! Error = " + e.ToString());
            return false;
        }

        try
        {
            // do a scan of attachments of the outgoing email
            ServiceConnection.ScanResult scanResult = _service.ScanMail(msgFile, String.IsNullOrEmpty(mailItem.EntryID) ? new ServiceConnection.EmailData() : GetEmailData(mailItem.EntryID), false);
            if (scanResult.result == ServiceConnection.InfectionResult.MailInfected)
            {
                // MessageBox.Show is modal, so this call blocks until the user confirms the
                // warning.
                showDialog(MailType.Outgoing, scanResult.inQuarantine);
                return true;
            }

        }
        catch (COMException e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to process email " + getItemInfo(mailItem) + "! Error = " + e.ToString());
        }
        catch (Exception e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to process email " + getItemInfo(mailItem) + "! Error = " + e.ToString());
        }
        finally
        {
            // Runs even after the return true above, so the temp file never outlives the call
            // except when deletion itself fails.
            deleteFile(msgFile); // delete file
        }

        return false;
    }

     /// <summary>
     /// Fetches the item again by entry ID and writes it to a new temp path. It returns that path,
     /// or an empty string when the item is missing or SaveAs fails. The lookup sits outside the
     /// try, so a COMException from it reaches the caller.
     /// </summary>
     private static string saveMailItemAs(string entryID)
    {
        // get the item from the store using the found entry ID 
        Outlook.MailItem mailItem = (Outlook.MailItem)_outlookNamespace.GetItemFromID(entryID, System.Type.Missing); // get the item from Oultook storage

             
        string msgFile = "";

        if (mailItem == null)
        {
            Log(CMLogType.CMLOG_ERROR, "SaveMessage: Can't find mailitem with EntryID " + entryID);
            return msgFile;
        }
        else
        {

        try
        {
            string filename = GetTempFileName();

            mailItem.SaveAs(filename, Outlook.OlSaveAsType.olMSG);
            msgFile = filename;
            Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Saved email as " + filename);

        }
            catch (Exception e)
            {
                Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to save email " + getItemInfo(mailItem) + "! Error = " + e.ToString());
            }
            finally
            {
                if (mailItem != null)
                    Marshal.ReleaseComObject(mailItem);
                mailItem = null;
            }

            return msgFile;
        }
    }
                      
    /// <summary>
    /// A missing file or an empty name fails File.Exists, so nothing happens. Delete errors are
    /// only logged, which can leave the temp file behind.
    /// </summary>
    private static void deleteFile(string fileName)
    {
        if (File.Exists(fileName))
        {
            try
            {
                File.Delete(fileName);
                Log(CMLogType.CMLOG_VERBOSE, "Deleted msg file: " + fileName);
            }
            catch (Exception e)
            {
                Log(CMLogType.CMLOG_VERBOSE, "Failed to delete .msg file: " + e.ToString());
            }
        }
    }

    /// <summary>
    /// Draws random names in the temp folder until one does not exist yet. The file itself is not
    /// created here; SaveAs later writes to the returned path.
    /// </summary>
    private static string GetTempFileName()
    {
        string fileName;
        do
        {
            fileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }
        while (File.Exists(fileName));

        // The path is registered with the service through ExcludeTempFile before anything is
        // written there.
        _service.ExcludeTempFile(fileName);

        return fileName;
    }
  
    /// <summary>
    /// Acts only on a MailInfected result; every other result leaves mailChanged untouched. The
    /// order is: log, strip attachments, replace the body, warn the user, then flag the change.
    /// </summary>
    private static void processInfections(string entryID, ServiceConnection.ScanResult scanResult, ref bool mailChanged)
    {
        if (scanResult.result == ServiceConnection.InfectionResult.MailInfected)
        {
            // get the item from the store using the found entry ID
            Outlook.MailItem mailItem = null;

            try
            {
                mailItem = (Outlook.MailItem)_outlookNamespace.GetItemFromID(entryID, System.Type.Missing); // get the item from Oultook storage

                if (mailItem == null)
                {
                    Log(CMLogType.CMLOG_ERROR, "ProcessInfection: Can't find mailitem with EntryID " + entryID);
                    return;
                }

                Log(CMLogType.CMLOG_ERROR, "Infection \"" + scanResult.sigName + "\" found in email " + getItemInfo(mailItem));

                // Each helper opens and releases its own copy by entry ID and logs its own
                // failures. mailChanged is therefore set true even if one of them could not modify
                // the item.
                RemoveAttachments(entryID);
                SetPlaceholderText(entryID, scanResult.sigName, scanResult.inQuarantine);

                // When getMailType returns Unknown, showDialog picks no message text, so the box
                // shows only the title.
                showDialog(getMailType(mailItem), scanResult.inQuarantine);

                mailChanged = true;

            }
            catch (COMException e)
            {
                Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to process infected mailitem " + getItemInfo(mailItem) + ". Error = " + e.ToString());
            }
            catch( Exception e)
            {
                Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "unexpected error occured. Error = " + e.ToString());
            }
            finally
            {
            if (mailItem != null)
                Marshal.ReleaseComObject(mailItem);
            mailItem = null;
            }

        }

    }
    
    /// <summary>
    /// Builds a localized warning. The title has %s replaced by the product name. Outgoing items
    /// get the send text, and incoming items get the read text, choosing the quarantine variant
    /// when inQuarantine is set.
    /// </summary>
    private static void showDialog(MailType type, bool inQuarantine)
    {
        string message = "";
        string title = LanguageSupport.GetString("WINTEXT_MSGBOX_VIRUS_FOUND").Replace("%s", _service.ProductName);

        if (type == MailType.Outgoing)
        {
            message = LanguageSupport.GetString("WINTEXT_MSGBOX_T_VIRUS_FOUND_SEND");
        }
        else if (type == MailType.Incoming)
        { 
            if (inQuarantine)
            {
                message = LanguageSupport.GetString("WINTEXT_MSGBOX_T_VIRUS_FOUND_READ_QU");
            }
            else
            {
                message = LanguageSupport.GetString("WINTEXT_MSGBOX_T_VIRUS_FOUND_READ");
            }
        }

        // The resource text holds a literal backslash followed by n (two characters), which is
        // turned into a real line break here.
        message = message.Replace("\\n", Environment.NewLine);
        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Deletes every attachment from the item. Attachments is a one-based COM collection, and
    /// removing an entry shifts the later ones down. The loop therefore runs from the top: with a
    /// count of 3 it removes 3, then 2, then 1. A forward loop would skip entries.
    /// </summary>
    private static void RemoveAttachments(string entryID)
    {
        // get the item from the store using the found entry ID
        Outlook.MailItem mailItem = null;

        try
        {   
            mailItem = (Outlook.MailItem)_outlookNamespace.GetItemFromID(entryID, System.Type.Missing); // get the item from Oultook storage

            if (mailItem == null)
            {
                Log(CMLogType.CMLOG_ERROR, "RemoveAttachments: Can't find mailitem with EntryID " + entryID);
                return;
            }

            int attachmentsCount = mailItem.Attachments.Count;

            for (int i = attachmentsCount; i > 0; i--)
            {
                mailItem.Attachments.Remove(i);
            }

        }
        catch (COMException e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to remove attachment(s) from email " + getItemInfo(mailItem) + ". Error = " + e.ToString());
        }
        catch( Exception e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "unexpected error occured while removing attachments. Error = " + e.ToString());
        }
        finally
        {
        if (mailItem != null)
            Marshal.ReleaseComObject(mailItem);
        mailItem = null;
        }
    }

    /// <summary>
    /// Replaces the entire body with the infection notice, in the item's own format. HTML gets red
    /// font markup, plain text is set as is, and RTF is wrapped by ConvertToRTF. Any other body
    /// format is left unchanged. Only COMException is caught here; other exceptions reach
    /// processInfections.
    /// </summary>
    private static void SetPlaceholderText(string entryID, string sigName, bool inQuarantine)
    {
        // get the item from the store using the found entry ID
        Outlook.MailItem mailItem = null;

        try
        {
            mailItem = (Outlook.MailItem)_outlookNamespace.GetItemFromID(entryID, System.Type.Missing); // get the item from Oultook storage

            if (mailItem == null)
            {
                Log(CMLogType.CMLOG_ERROR, "SetPlaceholder: Can't find mailitem with EntryID " + entryID);
                return;
            }

            string infected = GetPlaceholderInfected(sigName, inQuarantine);


            if (mailItem.BodyFormat == Outlook.OlBodyFormat.olFormatHTML)
            {
                mailItem.HTMLBody = ConvertToHtml(infected, true);
            }
            else if (mailItem.BodyFormat == Outlook.OlBodyFormat.olFormatPlain)
            {
                mailItem.Body = infected;
            }
            else if (mailItem.BodyFormat == Outlook.OlBodyFormat.olFormatRichText)
            {
                mailItem.RTFBody = ConvertToRTF(infected);
            }
        }
        catch (COMException e)
        {
            Log(CMLogType.CMLOG_ERROR, "Failed to replace body of infected email " + getItemInfo(mailItem) + ". Error = " + e.ToString());
        }
        finally
        {
        if (mailItem != null)
            Marshal.ReleaseComObject(mailItem);

        mailItem = null;
        }

    }

    /// <summary>
    /// Maps the spam verdict and the configured action to a change. PossibleSpam is tagged when the
    /// action is Tag or Move, so it is never moved. Spam is tagged under Tag and moved under Move.
    /// Any other action, NoSpam and Unknown change nothing.
    /// </summary>
    private static void performSpamAction(string entryID, ServiceConnection.ScanResult scanResult, ref bool mailChanged)
    {
        switch (scanResult.spamLevel)
        {
            case (ServiceConnection.SpamLevel.NoSpam):
                break;
            case (ServiceConnection.SpamLevel.PossibleSpam):
                Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Possible spam found in email"); 
                if (_service.Spamaction == ServiceConnection.SpamAction.ActionTag || _service.Spamaction == ServiceConnection.SpamAction.ActionMove)
                    mailChanged |= SetSpamTag(entryID, scanResult.spamLevel);
                break;
            case (ServiceConnection.SpamLevel.Spam):
                Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Spam found in email"); 
                switch (_service.Spamaction)
                {
                    case (ServiceConnection.SpamAction.ActionTag):
                        mailChanged |= SetSpamTag(entryID, scanResult.spamLevel);
                        break;
                    case (ServiceConnection.SpamAction.ActionMove):
                        // MoveToJunk returns nothing, so mailChanged keeps whatever the infection
                        // step set.
                        MoveToJunk(entryID);
                        break;
                }   
                break;
            case (ServiceConnection.SpamLevel.Unknown):
                Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Ignored for spam check"); 
                break;
        }
        return;
    }

    /// <summary>
    /// Returns true only when it actually prefixed the subject. The new subject is not saved here;
    /// the true result is what lets ScanMail decide to save.
    /// </summary>
    private static bool SetSpamTag(string entryID, ServiceConnection.SpamLevel spamLevel)
    {
        Outlook.MailItem mailItem = null;

        try
        {
            mailItem = (Outlook.MailItem)_outlookNamespace.GetItemFromID(entryID, System.Type.Missing); // get the item from Oultook storage

            if (mailItem == null)
            {
                Log(CMLogType.CMLOG_ERROR, "SetSpamTag: Can't find mailitem with EntryID " + entryID);
                return false;
            }

            // Subjects that already carry any spam mark are skipped, so repeated scans do not
            // stack prefixes.
            if (SubjectContainsSpamMark(mailItem.Subject))
            {
                Log(CMLogType.CMLOG_VERBOSE, "Spamtag is already contained in subject of " + entryID);
                return false;
            }

            Log(CMLogType.CMLOG_VERBOSE, "Marked email " + getItemInfo(mailItem) + " with spam label");

            if (spamLevel == ServiceConnection.SpamLevel.Spam)
                mailItem.Subject = SPAM_SUBJECT + mailItem.Subject;
            else if (spamLevel == ServiceConnection.SpamLevel.PossibleSpam)
                mailItem.Subject = POSSIBLE_SPAM_SUBJECT + mailItem.Subject;

            return true;
        }
        catch (COMException e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to add spam tag to email " + getItemInfo(mailItem) + ". Error = " + e.ToString());
            return false;
        }
        finally
        {
            if (mailItem != null)
                Marshal.ReleaseComObject(mailItem);
            mailItem = null;
        }
    }

    /// <summary>
    /// An item with a non-empty ReceivedByName counts as Incoming, and one with a null or empty
    /// value counts as Outgoing. A COMException while reading the property gives Unknown.
    /// </summary>
    public static MailType getMailType(Outlook.MailItem mailItem)
    {
        try
        {
            if (mailItem.ReceivedByName != null && mailItem.ReceivedByName != "")
                return MailType.Incoming;
            else
                return MailType.Outgoing;
        }
        catch (COMException e) //Handle Digitally signed emails with receipt request
        {
            Log(CMLogType.CMLOG_VERBOSE, "digitally signed email with receipt request" + e.ToString());
            return MailType.Unknown;
        }
    }

    private static bool SubjectContainsSpamMark(string subject)
    {
        // Contains matches the mark anywhere, not just at the start, so "RE: ******SPAM******
        // Offer" counts as marked. An empty subject returns false without any search.
        if ((subject.Length > 0) && (subject.Contains(POSSIBLE_SPAM_SUBJECT_GATEWAY) || subject.Contains(SPAM_SUBJECT_GATEWAY) || subject.Contains(POSSIBLE_SPAM_SUBJECT) || subject.Contains(SPAM_SUBJECT)))
        {
            return true;
        }
        return false;
    }

/// <summary>
/// Moves the item into the junk folder of the store its parent folder belongs to. If that store
/// returns no junk folder, the item stays where it is. A COMException is read as the store having
/// no junk folder.
/// </summary>
private static void MoveToJunk(string entryID)
    {
        Outlook.MailItem mailItem = null;
        Outlook.MailItem movedMailItem = null;
        Outlook.Folder folder = null;
        Outlook.Folder defaultJunkFolder = null;
        Outlook.Store store = null;

        try
        {
            mailItem = (Outlook.MailItem)_outlookNamespace.GetItemFromID(entryID, System.Type.Missing); // get the item from Oultook storage

            if (mailItem == null)
            {
                Log(CMLogType.CMLOG_ERROR, "Move: Can't find mailitem with EntryID " + entryID);
                return;
            }

            folder = mailItem.Parent as Outlook.Folder;
            store = folder.Store;
            defaultJunkFolder = store.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderJunk) as Outlook.Folder;

            if (defaultJunkFolder != null)
            {
                movedMailItem = mailItem.Move(defaultJunkFolder);
                // Move returns the item in its new folder. Reassigning mailItem makes the log line
                // below describe the moved item.
                mailItem = movedMailItem;
                Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "Moved Spam " + getItemInfo(mailItem) + " to Junkfolder: " + defaultJunkFolder.FullFolderPath);
            }
        }
        catch (COMException e) // default Junk Folder is not existing in Store
        {
            Log(CMLogType.CMLOG_INFO | CMLogType.CMLOG_INFO_PER_EMAIL, "No store specific junk folder found. E-Mail " + getItemInfo(mailItem) + " was not moved. Error = " + e.ToString());
        }
        catch (Exception e)
        {
            Log(CMLogType.CMLOG_ERROR, "Could not move email " + getItemInfo(mailItem) + " to Junk Folder. Error = " + e.ToString());
        }
        finally
        {
            if (movedMailItem != null)
                Marshal.ReleaseComObject(movedMailItem);
            movedMailItem = null;

            if (mailItem != null)
                Marshal.ReleaseComObject(mailItem);
            mailItem = null;

            if (defaultJunkFolder != null)
                Marshal.ReleaseComObject(defaultJunkFolder);
            defaultJunkFolder = null;

            if (store != null)
                Marshal.ReleaseComObject(store);
            store = null;

            if (folder != null)
                Marshal.ReleaseComObject(folder);
            folder = null;
        }
    }

    /// <summary>
    /// Every log call in this class goes through the service object, so logging before
    /// InitializeServiceConnection has no target.
    /// </summary>
    public static void Log(CMLogType logLevel, string msg)
    {
        _service.Log(logLevel, msg);
    }

    /// <summary>
    /// Treats any nonzero security flag as signed. If the property cannot be read for any reason,
    /// the exception is swallowed and the item counts as unsigned, so ScanMail may save it.
    /// </summary>
    private static bool IsDigitallySigned(Outlook.MailItem mailItem)
    {
        try
        {
            int flags = (int)mailItem.PropertyAccessor.GetProperty(PR_SECURITY_FLAGS);

            if (flags != 0)
                return true;
        }
        catch (Exception) { }
        return false;
    }
    /// <summary>
    /// Builds the notice text. The first line is the localized "infected" text with %s replaced by
    /// the product name. It is followed by the threat label and sigName, then the removal text,
    /// which uses the quarantine variant when inQuarantine is set.
    /// </summary>
    private static string GetPlaceholderInfected(string sigName, bool inQuarantine)
    {

        string infectedText = String.Format("{0}",
            LanguageSupport.GetString("WINTEXT_SCAN_RESULT_INFECTED").Replace("%s", _service.ProductName));

        // The separator is "\n\r", line feed then carriage return. ConvertToHtml and ConvertToRTF
        // only translate the "\n" part.
        infectedText += "\n\r" + LanguageSupport.GetString("WINTEXT_INFECTED_THREATNAME") + " " + sigName + "\n\r";

        if (inQuarantine)
            infectedText += LanguageSupport.GetString("WINTEXT_INFECTED_REMOVED_QU");
        else
            infectedText += LanguageSupport.GetString("WINTEXT_INFECTED_REMOVED");

        return infectedText;
    }

    /// <summary>
    /// Turns each "\n" into "&lt;br&gt;" and wraps the text in an Arial size 2 font tag, red when
    /// bInfected and black otherwise. For example, "A\nB" with bInfected becomes &lt;font
    /// color=#FF0000 size=2 face="arial"&gt;A&lt;br&gt;B&lt;/font&gt;.
    /// </summary>
    private static String ConvertToHtml(String signature, bool bInfected = false)
    {
        const string color = "#000000";//black
        const string colorInfected = "#FF0000";// red

        if (bInfected)
            return "<font color=" + colorInfected + " size=2 face=\"arial\">" + signature.Replace("\n", "<br>") + "</font>";

        return "<font color=" + color + " size=2 face=\"arial\">" + signature.Replace("\n", "<br>") + "</font>";
    }

    private static String ConvertToRTF(String signature)
    {
        // Wraps the text in a minimal RTF document and turns each "\n" into the \line control
        // word. For example, "A\nB" becomes {\rtf1\ansi A\line B}.
        return "{\\rtf1\\ansi " + signature.Replace("\n", "\\line ") + "}";
    }

    /// <summary>
    /// Builds a short description for log lines. Incoming items give sender and subject, outgoing
    /// items give the subject only, and Unknown items give an empty string. A failed sender read is
    /// logged, and the sender is left empty.
    /// </summary>
    public static string getItemInfo(Outlook.MailItem mailItem)
    {   
        string itemInfo = "";
        string subject = "";

        MailType type = getMailType(mailItem);

        subject = mailItem.Subject;

        if (type == Scanner.MailType.Incoming)
        {
            string sender = "";

                // get sender infos
                try
                {
                    sender = mailItem.SenderEmailAddress;
                }
                catch (COMException e)
                {
                    Log(CMLogType.CMLOG_ERROR, "Failed getting sender email infos. Error: " + e.ToString());
                }

            itemInfo = String.Format("From: {0} - Subject: \"{1}\"", sender, subject);

        }
        else if (type == Scanner.MailType.Outgoing) // get recipient info
        {
        
               itemInfo = String.Format("Subject: \"{0}\"", subject);
        }
        return itemInfo;
    }

    /// <summary>
    /// Reads the message ID through the PropertyAccessor. It returns an empty string when the read
    /// fails, and UpdateMailCache then skips caching the item.
    /// </summary>
    public static string GetMessageID(Outlook.MailItem mailItem)
    {   
        // PropertyAccessor for getting more properties which are not accessable via MailItem
        Outlook.PropertyAccessor accessor = null;

        string id = "";

        try
        {
            accessor = mailItem.PropertyAccessor;
            id = accessor.GetProperty(PR_MESSAGE_ID);
        }
        catch (COMException e)
        {
            Log(CMLogType.CMLOG_CRITICAL_APP_ERROR | CMLogType.CMLOG_CRITICAL_IO_ERROR | CMLogType.CMLOG_CRITICAL_TASK, "Failed to retrieve message ID of email " + getItemInfo(mailItem) + ". Error: " + e.ToString());
        }
        finally
        {
            if (accessor != null)
                Marshal.ReleaseComObject(accessor);
            accessor = null;
        }

        return id;
    }

    // Retrieves the data of a email specified by its EntryID from Outlook
    public static ServiceConnection.EmailData GetEmailData(string entryID)
    {
        // The lookup is not inside a try, so an unknown ID throws to the caller. Each later field
        // is read separately, and one failure leaves only that field at its default. A null item
        // returns an empty EmailData.
        Outlook.MailItem mailItem = (Outlook.MailItem)_outlookNamespace.GetItemFromID(entryID, System.Type.Missing); // get the item from Oultook storage
        ServiceConnection.EmailData data = new ServiceConnection.EmailData();

        if (mailItem == null)
            return data;

        // data to retrieve

        // subject
        data.Subject = mailItem.Subject;

        // store
        Outlook.Account mailAccount = mailItem.SendUsingAccount;

        // Store holds the display name of the sending account when Outlook reports one; otherwise
        // it stays at its default.
        if (mailAccount != null)
        {
            data.Store = mailAccount.DisplayName;
            Marshal.ReleaseComObject(mailAccount);
        }
        mailAccount = null;

        // from
        Outlook.AddressEntry sender = null;

        try
        {
            sender = mailItem.Sender;

            if (sender != null)
            {
                data.From = sender.Name;
            }
        }
        catch (COMException)
        {
            // do nothing, data.From will be empty
        }
        finally
        {
            if (sender != null)
                Marshal.ReleaseComObject(sender);
            sender = null;
        }

        // TO
        Outlook.Recipients recipients = null;
        
        try
        {
            string to = "";
            recipients = mailItem.Recipients;

            // fill recipients string
            for (int i = 1; i <= recipients.Count; i++)
            {
                // Recipients is one-based. Each SMTP address is followed by a space, so two
                // recipients give "a@x b@y " with a trailing space. Recipients whose address
                // cannot be read are skipped.
                Outlook.PropertyAccessor accessor = null;

                try
                {
                    accessor = recipients[i].PropertyAccessor;
                    string recipient = accessor.GetProperty(PR_SMTP_ADDRESS);
                    to += recipient + " ";
                }
                catch (Exception)
                {
                    // continue with next recipient
                }
                finally
                {
                    if (accessor != null)
                        Marshal.ReleaseComObject(accessor);
                    accessor = null;
                }
            }

            data.To = to;

        }
        catch (COMException)
        {
            // do nothing, data.To will be empty
        }
        finally
        {
            if (recipients != null)
                Marshal.ReleaseComObject(recipients);

                recipients = null;
        }

        // CC
        try
        {
            data.Cc = mailItem.CC;
        }
        catch (COMException)
        {
            // do nothing, data.CC will be empty
        }


        // Date
        try
        {
            // The received time is converted to UTC and stored as a Windows FILETIME count of
            // 100-nanosecond intervals. If it cannot be read, the current time is used instead.
            DateTime date = mailItem.ReceivedTime;
            date = date.ToUniversalTime();
            data.Date = (UInt64)date.ToFileTimeUtc();
        }
        catch (COMException)
        {
            DateTime date = DateTime.Now;
            date = date.ToUniversalTime();
            data.Date = (UInt64)date.ToFileTimeUtc();
        }

        // cleanup
        if (mailItem != null)
            Marshal.ReleaseComObject(mailItem);

        mailItem = null;

        return data;
    }

    public static LanguageSupport.Branding GetBranding()
    {
        // Matches the service's product type string exactly and case-sensitively. Any unmatched
        // value, including null, falls through to the VU branding.
        switch (_service.ProductType) 
        {
            case "DORLERIA":
                return LanguageSupport.Branding.DORLERIA;
            case "ATLANTIS":
                return LanguageSupport.Branding.ATLANTIS;
            case "AVITC":
                return LanguageSupport.Branding.AVITC;
            case "AVITCELECOM":
                return LanguageSupport.Branding.AVITCELECOM;
            case "MSAV":
                return LanguageSupport.Branding.MSAV;
            case "SPAV":
                return LanguageSupport.Branding.SPAV;
            default:
                return LanguageSupport.Branding.VU;
        }
    }

    public static string GetProductName()
    {
        // This is the same name that replaces %s in the dialog title and the placeholder text.
        return _service.ProductName;
    }

    #endregion

    /// <summary>
    /// getMailType derives Incoming or Outgoing from ReceivedByName and returns Unknown when that
    /// read fails. ScanOutgoingMail passes Outgoing directly.
    /// </summary>
    public enum MailType
    {
        Incoming,
        Outgoing,
        Unknown
    }
}
}
