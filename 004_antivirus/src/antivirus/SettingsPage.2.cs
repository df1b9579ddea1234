using action;

using System;
using System.Windows.Forms;

namespace antivirus {

	/// <summary>
	/// Base for pages in the settings window; SetContainingSettingsWindow must be called before any
	/// notify or reset method, since these use _settings without a null check.
	/// </summary>
	internal abstract class SettingsPage : UserControl {
		protected Settings _settings;

		protected abstract String DoGetTitle();

		public abstract void UpdateControlsFromConfiguration();
		public abstract SettingsAction RetrieveSettings();

		/// <summary>
		/// Fails fast so that a null title is never shown in the settings window.
		/// </summary>
		internal String GetTitle() {
			var result = DoGetTitle();

			if(result == null) {
				throw new Exception("DoGetTitle returned null");
			}

			return result;
		}

        internal void SetContainingSettingsWindow(Settings settings)
        {
            _settings = settings;
        }        

		protected void NotifyAboutControlModification() {
			_settings.NotifyAboutControlModification();
		}

		protected void NotifyAboutInvalidInput() {
			_settings.NotifyAboutInvalidInput();
		}

		public virtual bool AllowModifications() {
			return true;
		}

		/// <summary>
		/// Implementation: protoHelper.resetConfig will be called, then the configuration is reloaded.
		/// Afterwards the Settings dialog will be closed, because the controls' values will no longer fit the new configuration.
		/// </summary>
		protected void ResetDefaultConfiguration() {
			// protoHelper.resetConfig() does not give any feedback on success.
			// We assume it never fails, though.
			Program.protoHelper.ResetConfig();
            // Reload must come before Close; the dialog closes because its controls would no
            // longer match the reset configuration.
            _settings.LoadConfig();
            _settings.Close();            
		}
	}

	abstract class SettingsPageDesignerHelper : SettingsPage {
		protected SettingsPageDesignerHelper() : base() { }
	}
}
