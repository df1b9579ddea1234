using System;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using Windows.UI.Notifications;
using Windows.Data.Xml.Dom;
using System.Runtime.InteropServices.WindowsRuntime;
using System.IO;

namespace RenmeVia
{
   public static class ToastNotificationManager
    {
        private static readonly string MUTEX_PRECACHE_SCAN = "Global\\ikarustoastnotification";

        private static Win8Toaster ActiveToaster = null;
        public static ToastNotificationResult ShowToast(string appUserModelID, string imagePath, string text1, string text2)
        {
            //A Global Named Mutex is used, to prevent several toast notifications to show in
            //multiple user sessions
            Mutex mutex = CreateMutex();
            if (mutex == null)
                return ToastNotificationResult.Failed;


            try
            {

                // The toaster is created once and reused by all later calls, so the appUserModelID
                // from the first successful call stays in effect.
                if (ActiveToaster == null)
                {
                    ActiveToaster = new Win8Toaster(appUserModelID);
                }
            }
            catch (Exception)
            {
                // The mutex was acquired before the toaster was created, so it has to be released
                // and closed on this path too, or later notices would wait for it.
                mutex.ReleaseMutex();
                mutex.Close();
                return ToastNotificationResult.Failed; //this throws an exception under win7 or xp
            }
            MyToastNotification toast = new MyToastNotification(imagePath, text1, text2);
            // The mutex is still held here, and ShowToast does not release it until toast.result
            // is read below, so the lock spans the whole time the toast is on screen.
            ActiveToaster.ShowToast(toast);
            mutex.ReleaseMutex();
            mutex.Close();
            return toast.result;
        }

        public class MyToastNotification
        {
            public ToastNotification notification;
            private AutoResetEvent _waitHandle;
            private ToastNotificationResult _result;
            public MyToastNotification(string ImagePath, string Title, string text)
            {
                _waitHandle = new AutoResetEvent(false);
                _result = ToastNotificationResult.Unknown;

                // ToastImageAndText04 supplies at least two text nodes and one image node, which
                // the index-based accesses below rely on.
                XmlDocument toastXml = Windows.UI.Notifications.ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastImageAndText04);

                // Fill in the text elements
                XmlNodeList stringElements = toastXml.GetElementsByTagName("text");
                stringElements[0].AppendChild(toastXml.CreateTextNode(Title));
                stringElements[1].AppendChild(toastXml.CreateTextNode(text));

                //Specify the absolute path to an image
                String imagePath = "file:///" + ImagePath;
                XmlNodeList imageElements = toastXml.GetElementsByTagName("image");
                imageElements[0].Attributes.GetNamedItem("src").NodeValue = imagePath;

                notification = new ToastNotification(toastXml);

                notification.Activated += ToastActivated;
                notification.Dismissed += ToastDismissed;
                notification.Failed += ToastFailed;

            }
            public ToastNotificationResult result
            {
                get
                {
                    if (_result == ToastNotificationResult.Unknown)
                    {
                        // Blocks the calling thread until one of the toast's Activated, Dismissed
                        // or Failed events fires; if none ever fires, this read never returns, so
                        // ShowToast and the caller block with it.
                        _waitHandle.WaitOne();
                    }
                    return _result;
                }
            }

            private void ToastActivated(ToastNotification sender, object args)
            {
                SetResult(ToastNotificationResult.Activated);
            }

            private void ToastDismissed(ToastNotification sender, ToastDismissedEventArgs args)
            {
                SetResult(ToastNotificationResult.Dismissed);
            }

            private void ToastFailed(ToastNotification sender, ToastFailedEventArgs args)
            {
                SetResult(ToastNotificationResult.Failed);
            }
            private void SetResult(ToastNotificationResult result)
            {

                // The result is written before Set so that a reader woken by the event sees the
                // final value.
                _result = result;
                _waitHandle.Set();
            }


        }

        private class Win8Toaster
        {
            private static ToastNotifier _toastNotifier;

            public Win8Toaster(string AppUserModelId)
            {
                // The notifier is static, so the latest toaster to be constructed decides which
                // notifier every instance uses.
                _toastNotifier = Windows.UI.Notifications.ToastNotificationManager.CreateToastNotifier(AppUserModelId);
            }
            public void ShowToast(MyToastNotification toast)
            {
                _toastNotifier.Show(toast.notification);
            }
        }


        /// <summary>
        /// Win7 needs the global prefix.
        /// If a Mutex for the precachescan exists, toast notification is skipped because another UI is running
        /// </summary>
        private static Mutex CreateMutex()
        {
            // allows all users to get access to the object
            SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
            // The Everyone SID with full control lets processes in every user session open and
            // wait on the same Global mutex.
            MutexAccessRule rule = new MutexAccessRule(sid, MutexRights.FullControl, AccessControlType.Allow);
            MutexSecurity mutexsecurity = new MutexSecurity();
            mutexsecurity.AddAccessRule(rule);
            bool createdNew;
            Mutex mutex = new Mutex(false, MUTEX_PRECACHE_SCAN, out createdNew, mutexsecurity);
            bool haveOwner = false;
            try
            {
                // Waits at most one second for ownership; a timeout means another session is still
                // showing its toast, so the caller gets null and reports Failed.
                haveOwner = mutex.WaitOne(1000, false);
                if (haveOwner == false)
                {
                    //another instance is running
                    return null;

                }

            }
            //might happen if a process terminates incorrectly
            //we can take the ownership in this case, since it is only used to sync different processes
            catch (AbandonedMutexException)
            {
                // On an abandoned mutex the wait still grants ownership, so the returned mutex
                // must be released exactly like a normal acquisition.
                haveOwner = true;
            }
            return mutex;
        }

        /// <summary>
        /// A mutex is created to sync the status between different users,
        /// we need to query a global mutex from the users which show the toast
        /// accessing it is ok for other users - they only read a state.
        /// note: the state can be changed, so if the query result is false there
        /// no notification should be shown!
        /// </summary>
        /// <returns>bool</returns>
        public static bool IsAnyToastNotificationRunning()
        {
            bool appWasNotRunning = true;
            try
            {
                // The named mutex exists only while some process holds a handle to it, so finding
                // it at all is taken to mean a toast is currently showing.
                Mutex mutex = Mutex.OpenExisting(MUTEX_PRECACHE_SCAN);
                mutex.Close();
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                appWasNotRunning = false;
            }
            catch (UnauthorizedAccessException)
            {
                //make the exception save - should not happen, since mutex is assigned everywhere
                //if it really happens, this exception means that a toastnotification is running
                //so no new one should be show anyway
            }
            return appWasNotRunning;
        }


        public static bool ShowThreatFoundNotification(string appUserModelID, string infectionPath = "")
        {
            if (IsAnyToastNotificationRunning())
            {
                return false;
            }

            string bigImageFilePath = Path.Combine(Folders.GetImageFolder(), "big_main_icon.png");
            // An empty path falls back to the localized generic threat title; a null path is not
            // equal to String.Empty and is passed on as the text.
            string threatFoundText = infectionPath != String.Empty ? infectionPath : Lang.Get("WINTEXT_TOOLTIP_TITLE_VIRUS");
            ToastNotificationResult result = ShowToast(appUserModelID, bigImageFilePath, Lang.Get("WINTEXT_INFECTED"), threatFoundText);

            // Activated and Unknown both count as true; only a dismissed or failed toast gives
            // false.
            return  result != ToastNotificationResult.Dismissed && result != ToastNotificationResult.Failed;
        }





    }



    public enum ToastNotificationResult { Unknown, Activated, Dismissed, Failed }

}
