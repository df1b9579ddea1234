/*
 * Settings page that lists excluded folders and excluded processes in two list boxes.
 * UpdateControlsFromConfiguration loads both lists from the service's settings. Add and Remove
 * change them and call NotifyAboutControlModification for each item, and RetrieveSettings sends
 * both full lists back through ExclusionSettings. Both loading and saving depend on
 * Program.IsConfigurationAllowed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using action;

namespace antivirus
{
    /// <summary>
    /// Settings page of the exclusions: folders and files, and processes (picked in
    /// ShowProcesses), that the scans leave out. Locked without a licence, as the other pages.
    /// </summary>
    class ExclusionSettingsPage : SettingsPageDesignerHelper
    {
        /// <summary>
        /// Created together with the page, so Program.protoHelper must exist before the page is
        /// constructed.
        /// </summary>
        private readonly RenmeVia.settings.ExclusionSettings settings = new RenmeVia.settings.ExclusionSettings(Program.protoHelper);

        private ListBox lbFiles;
        private ListBox lbProcesses;
        private MyModernButton bAddFile;
        private MyModernButton bRemoveFile;
        private MyModernButton bAddProcess;
        private MyModernButton bRemoveProcess;

        public ExclusionSettingsPage()
        {
            Controls.Add(new Label { Location = new Point(20, 15), Size = new Size(440, 20), Text = RenmeVia.Lang.Get("SettingsExklusionenDateienOrdner") });
            // MultiExtended lets several entries be selected and removed at once.
            lbFiles = new ListBox { Location = new Point(20, 40), Size = new Size(330, 130), Name = "lbFiles", SelectionMode = SelectionMode.MultiExtended };
            bAddFile = NewButton(40, "bAddFile", "AddTo", bAddFile_Click);
            bRemoveFile = NewButton(75, "bRemoveFile", "DeleteIt", (sender, e) => Remove(lbFiles));
            Controls.Add(new Label { Location = new Point(20, 185), Size = new Size(440, 20), Text = RenmeVia.Lang.Get("SettingsExklusionenProzesse") });
            lbProcesses = new ListBox { Location = new Point(20, 210), Size = new Size(330, 130), Name = "lbProcesses", SelectionMode = SelectionMode.MultiExtended };
            bAddProcess = NewButton(210, "bAddProcess", "AddTo", bAddProcess_Click);
            bRemoveProcess = NewButton(245, "bRemoveProcess", "DeleteIt", (sender, e) => Remove(lbProcesses));
            Controls.AddRange(new Control[] { lbFiles, lbProcesses });
            Name = "ExclusionSettingsPage";
            Size = new Size(500, 374);
        }

        /// <summary>
        /// Places a button in the right-hand column at the given height and adds it to the page
        /// itself, unlike the list boxes.
        /// </summary>
        private MyModernButton NewButton(int top, string name, string textId, EventHandler click)
        {
            MyModernButton button = new MyModernButton { Location = new Point(360, top), Size = new Size(110, 26), Name = name, MyText = RenmeVia.Lang.Get(textId), Text = RenmeVia.Lang.Get(textId) };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        protected override string DoGetTitle()
        {
            return RenmeVia.Lang.Get("SettingsExclusionen");
        }

        public override void UpdateControlsFromConfiguration()
        {
            // Without permission both lists are emptied and every list and button disabled, so
            // nothing can be edited.
            bool allowed = Program.IsConfigurationAllowed();
            Fill(lbFiles, allowed ? _settings._allSettings.FileExclusions : null);
            Fill(lbProcesses, allowed ? _settings._allSettings.ProcessExclusions : null);
            foreach (Control control in new Control[] { lbFiles, lbProcesses, bAddFile, bRemoveFile, bAddProcess, bRemoveProcess })
            {
                control.Enabled = allowed;
            }
        }

        private static void Fill(ListBox list, List<string> items)
        {
            list.Items.Clear();
            // A null list only clears the box.
            if (items != null)
            {
                list.Items.AddRange(items.Cast<object>().ToArray());
            }
        }

        private void Add(ListBox list, IEnumerable<string> items)
        {
            // Where runs lazily, so each item is tested against the box as it stands after earlier
            // additions: ["C:\a", "C:\a", ""] adds one entry and notifies once. The match is
            // ordinal, so entries that differ only in case are both kept.
            foreach (string item in items.Where(item => !string.IsNullOrEmpty(item) && !list.Items.Contains(item)))
            {
                list.Items.Add(item);
                NotifyAboutControlModification();
            }
        }

        private void Remove(ListBox list)
        {
            // The selection is copied first, because removing items changes SelectedItems while it
            // would be enumerated.
            foreach (object item in list.SelectedItems.Cast<object>().ToList())
            {
                list.Items.Remove(item);
                NotifyAboutControlModification();
            }
        }

        private void bAddFile_Click(object sender, EventArgs e)
        {
            // Only folders can be picked here.
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    Add(lbFiles, new[] { dialog.SelectedPath });
                }
            }
        }

        private void bAddProcess_Click(object sender, EventArgs e)
        {
            using (ShowProcesses dialog = new ShowProcesses())
            {
                // Nothing is added when the dialog is cancelled or returns no list.
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.PathList != null)
                {
                    Add(lbProcesses, dialog.PathList);
                }
            }
        }

        public override SettingsAction RetrieveSettings()
        {
            SettingsAction action = new SettingsAction();
            // Without permission an empty action goes back, so the stored exclusions are left
            // alone.
            if (Program.IsConfigurationAllowed())
            {
                // Both lists are sent in full as two settings entries; the cast to string holds
                // because the boxes only ever get strings.
                action.Settings.Add(settings.SetFileExclusions(lbFiles.Items.Cast<string>().ToList()));
                action.Settings.Add(settings.SetProcessExclusions(lbProcesses.Items.Cast<string>().ToList()));
            }
            return action;
        }
    }
}
