/*
 * Helpers for a Windows Forms UI and for licensing: keyboard handling for a multi-select path
 * list, running a service executable to import a license file, and reading a localized license
 * agreement text. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RenmeVia
{
	internal class StaticFunctions
	{
        private const string REG_GUARDX_PATH = @"SOFTWARE\Raltano\guardx";
        private const string REG_LICENSETYPE_ENTRY = "LicenseType";

		/// <summary>
		/// Returns true when Ctrl+A or Delete was acted on, so the caller can mark the key event
		/// handled.
		/// </summary>
		public static bool HandleListKeys(ref ListBox lbPaths, KeyEventArgs e)
		{
			var handled = false;
			// ModifierKeys must equal Control exactly, so Ctrl+Shift+A is not treated as
			// select-all.
			if (Control.ModifierKeys == Keys.Control && e.KeyCode == Keys.A)
			{
				for (var i = 0; i < lbPaths.Items.Count; i++)
				{
					lbPaths.SetSelected(i, true);
				}
				handled = true;
			}

			if (e.KeyCode == Keys.Delete)
			{
				// Remove selection
				List<object> selection = new List<object>();
				// Captured before removal; it is the lowest selected index and becomes the anchor
				// for the selection restored afterwards.
				int previousIndex = lbPaths.SelectedIndex;
				// Selected items are copied first because removing items while enumerating
				// SelectedItems would change the collection being iterated.
				foreach (var item in lbPaths.SelectedItems)
				{
					selection.Add(item);
				}

				foreach (var item in selection)
				{
					lbPaths.Items.Remove(item);
				}

				// Try to restore the previous selection
				if (lbPaths.Items.Count > 0 && previousIndex >= 0)
				{
					// Example: five items with indexes 3 and 4 selected leave three items; Min(3,
					// 2) selects index 2, the new last item.
					lbPaths.SetSelected(Math.Min(previousIndex, lbPaths.Items.Count-1), true);
				}
				handled = true;
			}

			return handled;
		}

        public static int CallGuardxserviceImportLicense(string licenseFile, string serviceExe)
        {
            // Run import process
            ProcessStartInfo psi = new ProcessStartInfo(serviceExe, "-importlicense \"" + licenseFile + "\"");
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            Process importProcess = Process.Start(psi);
            // Blocks until the import process ends; the license file is then deleted whatever the
            // exit code.
            importProcess.WaitForExit();

            // Remove license file
            File.Delete(licenseFile);
            return importProcess.ExitCode;
        }

		public static string GetAgbTxt(string Language)
		{
            var lng = Language.ToLower();
            var localFolder = Folders.GetImageFolder();
			// Example: "DE" becomes licenseagreement_de.txt in the image folder; if that is
			// missing the English file is used, and with neither the result is empty.
			var agbFileLocal = string.Format(@"{0}\licenseagreement_{1}.txt", localFolder, lng);
            var agbFileDefault = string.Format(@"{0}\licenseagreement_{1}.txt", localFolder, "en");

			string agbFile;
            if (File.Exists(agbFileLocal))
            {
                agbFile = agbFileLocal;
            }
            else if (File.Exists(agbFileDefault))
            {
                agbFile = agbFileDefault;
            }
            else
            {
                return string.Empty;
            }
			
            try
            {
                // Reads with Encoding.Default; any read error also yields an empty string.
                using (var sr = new StreamReader(agbFile, Encoding.Default))
                {
                    var text = sr.ReadToEnd();
                    sr.Close();
                    return text;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
		}
	}
}
