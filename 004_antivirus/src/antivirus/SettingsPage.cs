using antivirus;
using action;
using RenmeVia.settings;
using System.Windows.Forms;

namespace antivirus
{
    /// <summary>
    /// This class must be inherited by all setting page panels.
    /// This makes sure that all the required features are supported.
    /// </summary>
    public class SettingsPage : UserControl
    {
        private Settings _containingSettingsWindow;

        // The settings sheet calls this method when building the UI
        internal virtual void SetContainingSettingsWindow(Settings sw)
        {
            _containingSettingsWindow = sw;
        }

        // The settings sheet calls this method each time when it loads the settings from the config file.
        // The class must load the settings and update the UI controls accordingly
        public virtual void UpdateControlsFromConfiguration()
        {
        }

        // The settings sheet calls this method to retrieve the settings (to synchronize with the config file)
        public virtual SettingsAction RetrieveSettings()
        {
            // Settings.WriteConfig merges each page's result into one SettingsAction before
            // saving.
            return null;
        }
        
        // notify containing settings window about control modification
        internal void NotifyAboutControlModification()
        {
            // Throws if called before Settings.SetText has assigned the window. Settings ignores
            // these notifications until its Load handler finishes LoadConfig, so filling controls
            // from the configuration does not mark the window modified.
            _containingSettingsWindow.NotifyAboutControlModification();
        }
        
        // notify containing settings window that an input was invalid
        // if that happens the apply button cannot become enabled
        internal void NotifyAboutInvalidInput()
        {
            // Disables Apply and OK; the next control modification enables both again.
            _containingSettingsWindow.NotifyAboutInvalidInput();
        }

        // methods that need to be overridden
        internal virtual string GetTitle() { return null; }
        internal virtual string GetBitmap() { return null; }

        // return false if there still are input fields
		// with invalid input.
        internal virtual bool AllowModifications() { return true; }
    }
}
