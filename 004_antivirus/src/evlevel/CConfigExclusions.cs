/*
 * Keeps the exclusion settings on screen: a size limit, a list of file and folder paths, and a
 * list of process names. readConfigFile loads these from settings.config into the check box, text
 * box and two list boxes, and writeConfigFile stores them back as comma-joined strings. Between
 * those calls, the add, delete, browse and process-picker handlers change only the list boxes and
 * call settings.setConfigChanged. setControlStyle keeps the enabled state in step with the
 * selected radio button and the size check box. The settings field must be assigned before any
 * load, save or edit handler runs, because all of them use it without a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using renmevia;

namespace evlevel
{
    public partial class CConfigExclusions : UserControl
    {
        /// <summary>
        /// Owner of the config store and the change flag; stays null until the host assigns it.
        /// </summary>
        public CSettings settings = null;
        /// <summary>
        /// Holds the most recent file browser dialog, replaced on every click of bFiles.
        /// </summary>
        CMyBrowser browser = null;
        CShowProcesses showProcesses = null;

        #region Show Form
        public CConfigExclusions()
        {            
            // The controls only exist once InitializeComponent has run, so the texts must be set
            // after it.
            InitializeComponent();

            setText();
        }
        #endregion
        #region Change Language
        /// <summary>
        /// Set Language specified Text to all GUI Elements
        /// </summary>
        private void setText()
        {
            labelExclusionU.Text = CLanguage.Get(vuText.SettingsExklusionenUeberschrift);
            labelExclusionInfo.Text = CLanguage.Get(vuText.SettingsExklusionenInfo);
            cbFileSize.Text = CLanguage.Get(vuText.SettingsExklusionenNichtUeberwachen);
            labelMB.Text = CLanguage.Get(vuText.SettingsExklusionenMB);
            bFiles.MyText = CLanguage.Get(vuText.SettingsExklusionenDateienOrdner);
            bProcesses.MyText = CLanguage.Get(vuText.SettingsExklusionenProzesse);
            bAdd.MyText = CLanguage.Get(vuText.Hinzufügen);
            bDelete.MyText = CLanguage.Get(vuText.Löschen);
        }
        #endregion
        #region Read write configfile
        /// <summary>
        /// Read Config File specified values
        /// </summary>
        internal void readConfigFile()
        {
            string strKey;
            string[] strTmp;
            // An empty stored value means no size limit, so the check box stays clear.
            strKey = settings.config.ReadValue("exclusions/filesize");
            if (strKey == "")
            {
                cbFileSize.Checked = false;
                tbFileSize.Text = "";
            }
            else
            {
                cbFileSize.Checked = true;
                tbFileSize.Text = strKey;
            }

            lbVirusSFile.Items.Clear();
            char[] seperator = { ',' };
            // Splitting an empty string yields one empty element, which the check on strTmp[0]
            // treats as no entries; "a.txt, C:\x\*" becomes "a.txt" and "C:\x\*" after Trim.
            strTmp = settings.config.ReadValueUTF8("exclusions/files").Split(seperator);
            if (strTmp[0] != "")
            {
                foreach (string strVar in strTmp)
                {
                    lbVirusSFile.Items.Add(strVar.Trim());
                }
            }

            lbVirusSProzess.Items.Clear();
            strTmp = settings.config.ReadValue("exclusions/processes").Split(seperator);
            if (strTmp[0] != "")
            {
                foreach (string strVar in strTmp)
                {
                    lbVirusSProzess.Items.Add(strVar.Trim());
                }
            }

            // Called last so the enabled states and the default size reflect the values just
            // loaded.
            setControlStyle();
        }

        /// <summary>
        /// Write Config File specified values
        /// </summary>
        internal void writeConfigFile()
        {
            int intFileSize;
            if (cbFileSize.Checked)
            {
                try
                {
                    // Non-numeric or empty text throws here, and the catch leaves the stored size
                    // as it was; a value below 1, such as "0" or "-5", is stored and shown as "1".
                    intFileSize = Convert.ToInt32(tbFileSize.Text);
                    if (intFileSize < 1)
                    {
                        settings.config.ChangeValue("1", "exclusions/filesize");
                        tbFileSize.Text = "1";
                    }
                    else
                    {
                        // The typed text is stored as it stands, not the parsed number.
                        settings.config.ChangeValue(tbFileSize.Text, "exclusions/filesize");
                    }
                }
                catch
                {
                }
            }
            else
            {
                settings.config.ChangeValue("", "exclusions/filesize");
            }

            string itemString = "";
            foreach (var item in lbVirusSFile.Items)
            {
                // Each item gets a trailing comma, so ["a","b"] builds "a,b,", and TrimEnd then
                // gives "a,b"; an empty list stores "".
                itemString = itemString + item + ",";
            }
            char[] seperator = { ',' };
            settings.config.ChangeValueUTF8(itemString.TrimEnd(seperator), "exclusions/files");

            itemString = "";
            foreach (var item in lbVirusSProzess.Items)
            {
                itemString = itemString + item + ",";
            }
            settings.config.ChangeValue(itemString.TrimEnd(seperator), "exclusions/processes");
        }
        #endregion
        #region Interface Change Management Methods
        /// <summary>
        /// Control Style adjustment
        /// </summary>
        internal void setControlStyle()
        {
            // Add is usable only while the entry box holds text.
            bAdd.Enabled = textBox1.Text != "";
            if (rbVirusSFile.Checked)
            {
                lbVirusSFile.Enabled = true;
                bFiles.Enabled = true;
                bProcesses.Enabled = false;
                lbVirusSProzess.ClearSelected();
            }
            else
            {
                lbVirusSProzess.Enabled = true;
                bFiles.Enabled = false;
                bProcesses.Enabled = true;
                lbVirusSFile.ClearSelected();
            }

            tbFileSize.Enabled = cbFileSize.Checked;
            if ((cbFileSize.Checked) && (tbFileSize.Text == ""))
            {
                // Ticking the size limit with an empty box fills in 8 as the starting value.
                tbFileSize.Text = "8";
            }
        }
        #endregion
        #region Control Events
        private void bFiles_Click(object sender, EventArgs e)
        {
            DialogResult myResult = DialogResult.None;
            List<string> myList = new List<string>();
            // With strHost equal to ".", each chosen path is checked on the local file system;
            // otherwise the kind of entry comes from the browser's AttributeList.
            if (CProgram.strHost == ".")
            {
                browser = new CMyBrowser(true);
                myResult = browser.ShowDialog();
                if (myResult == DialogResult.OK)
                {
                    string testPath = "";

                    try
                    {
                        foreach (var eachPath in browser.PathList)
                        {

                            DirectoryInfo di = new DirectoryInfo(eachPath);
                            // Folders, and any path whose full form is shorter than four
                            // characters such as "D:\", become a wildcard entry: "C:\Temp" gives
                            // "C:\Temp\*" and "D:\" gives "D:\*".
                            if ((di.Exists) || (di.FullName.Length < 4))
                            {
                                if (eachPath.EndsWith("\\"))
                                {
                                    testPath = eachPath + "*";
                                }
                                else
                                {
                                    testPath = eachPath + "\\*";
                                }
                            }

                            FileInfo fi = new FileInfo(eachPath);
                            // An existing file is listed as its plain path, replacing any folder
                            // form set above.
                            if (fi.Exists)
                            {
                                testPath = eachPath;
                            }

                            if (testPath != "")
                            {
                                myList.Add(testPath);
                            }

                        }
                    }
                    catch (ArgumentNullException)
                    {

                    }
                    // Paths collected before an ArgumentNullException are still added, since
                    // AddRange runs after the catch.
                    lbVirusSFile.Items.AddRange(myList.ToArray());
                }
            }
            else
            {
                browser = new CMyBrowser(false);
                myResult = browser.ShowDialog();
                if (myResult == DialogResult.OK)
                {
                    string testPath = "";
                    int count = 0;

                    
                        foreach (var path in browser.PathList)
                        {
                            // AttributeList is read by the same index as PathList, so both lists
                            // must have matching order and length.
                            if ((browser.AttributeList[count] == "DIR") || (path.Length < 4))
                            {
                                if (path.EndsWith("\\"))
                                {
                                    testPath = path + "*";
                                }
                                else
                                {
                                    testPath = path + "\\*";
                                }
                            }

                            if (browser.AttributeList[count] == "FILE")
                            {
                                testPath = path;
                            }

                            if (testPath != "")
                            {
                                myList.Add(testPath);
                            }
                            count++;
                        }
                            
                    lbVirusSFile.Items.AddRange(myList.ToArray());
                }

            }

            // The config is flagged as changed whenever either dialog returned OK, even if no path
            // was added.
            if (myResult == DialogResult.OK)
            {
                settings.setConfigChanged();
            }
        }

        private void bProcesses_Click(object sender, EventArgs e)
        {
            DialogResult myResult = DialogResult.None;
            showProcesses = new CShowProcesses();
            myResult = showProcesses.ShowDialog();
            if (myResult == DialogResult.OK)
            {
                // Whatever the process picker returns in PathList is appended to the list without
                // checks for duplicates or bad characters.
                lbVirusSProzess.Items.AddRange(showProcesses.PathList);
                settings.setConfigChanged();
            }
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            bool configChanged = false;
            string[] bad_chars;            

            // Entries that are empty or start with a space are rejected, and the box is cleared.
            if ((textBox1.Text != "") && (!(textBox1.Text.StartsWith(" "))))
            {
                if (rbVirusSFile.Checked)
                {
                    // File entries may hold "\", ":", "*" and "?" so that paths and wildcards like
                    // "C:\logs\*.tmp" can be typed.
                    bad_chars = new string[] { "/", "\"", "<", ">", "|" };
                    if (searchForSpecialCharacter(textBox1.Text, bad_chars))
                    {
                        MessageBox.Show(CLanguage.Get(vuText.SettingsExklusionenDateinameKeineSonderzeichen), CLanguage.Get(vuText.SettingsExklusionenSonderzeichenU));
                    }
                    else
                    {
                        lbVirusSFile.Items.Add(textBox1.Text);
                        configChanged = true;
                    }
                }
                else if (rbVirusSProzess.Checked)
                {
                    // Process names also forbid path separators, drive colons and wildcards, so
                    // "C:\app.exe" is refused and "app.exe" is accepted.
                    bad_chars = new string[] { "/", "\\", ":", "\"", "<", ">", "|", "*", "?" };
                    if (searchForSpecialCharacter(textBox1.Text, bad_chars))
                    {
                        MessageBox.Show(CLanguage.Get(vuText.SettingsExklusionenProzessnameKeineSonderzeichen), CLanguage.Get(vuText.SettingsExklusionenSonderzeichenU));
                    }
                    else
                    {
                        lbVirusSProzess.Items.Add(textBox1.Text);
                        configChanged = true;
                    }
                }
                // The box is cleared after an accepted entry and also after a refused one.
                textBox1.Text = "";
            }
            else
            {
                textBox1.Text = "";
            }
            if (configChanged) settings.setConfigChanged();
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            bool configChanged = false;
            // With MultiSimple selection, each Remove drops the first selected item, so the loop
            // repeats until neither list has a selection, taking from both lists in turn.
            while (lbVirusSFile.SelectedItem != null || lbVirusSProzess.SelectedItem != null)
            {
                if (lbVirusSFile.SelectedItem != null)
                {
                    lbVirusSFile.Items.Remove(lbVirusSFile.SelectedItem);
                    configChanged = true;
                }
                if (lbVirusSProzess.SelectedItem != null)
                {
                    lbVirusSProzess.Items.Remove(lbVirusSProzess.SelectedItem);
                    configChanged = true;
                }
            }
            if (configChanged) settings.setConfigChanged();
        }

        private void setStyle_Click(object sender, EventArgs e)
        {
            setControlStyle();
        }

        private void configChanged_Click(object sender, EventArgs e)
        {
            settings.setConfigChanged();
        }

        private void cbFileSize_Click(object sender, EventArgs e)
        {
            // The style is refreshed first so that the size box is enabled, and 8 filled in,
            // before the change is flagged.
            setControlStyle();
            settings.setConfigChanged();
        }

        private void tbFileSize_KeyUp(object sender, KeyEventArgs e)
        {
            // Every key release counts as a change, including keys that do not alter the text.
            settings.setConfigChanged();
        }
        public string ShowBrowseForFolderDlg(string Titel, string lpszStartPath, uint ulFlags)
        {
            // The native call returns a pointer to an ANSI string in an unmanaged buffer.
            IntPtr pszLocalStr = CProgram.ShowBrowseForFolderDlg(this.Handle, Titel, lpszStartPath, ulFlags);
            // The text is copied into a managed string before the buffer is released, because the
            // pointer is not valid after GuardxGuiFreeBuffer.
            string str = Marshal.PtrToStringAnsi(pszLocalStr);
            CProgram.GuardxGuiFreeBuffer(pszLocalStr);
            return str;
        }

        private bool searchForSpecialCharacter(string txt, string[] chars)
        {
            // Returns true when the first of the listed strings is found in the entry box text,
            // and false when none occurs; an empty list gives false.
            for (int i = 0; i < chars.Length; i++)
            {
                if (textBox1.Text.IndexOf(chars[i]) != -1)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
