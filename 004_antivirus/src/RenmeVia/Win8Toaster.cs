/*
 * Shows Windows toast notifications through a notifier created for a given AppUserModelId.
 */
using System.Windows;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;

namespace RenmeVia
{
    internal class Win8Toaster
    {
        /// <summary>
        /// Static, so all instances share one notifier, and each constructor call replaces it for
        /// every instance.
        /// </summary>
        private static ToastNotifier _toastNotifier;

        public Win8Toaster(string AppUserModelId)
        {
            _toastNotifier = ToastNotificationManager.CreateToastNotifier(AppUserModelId);
        }

        public void ShowToast(MyToastNotification toast)
        {
            _toastNotifier.Show(toast.notification);
        }
    }

}
