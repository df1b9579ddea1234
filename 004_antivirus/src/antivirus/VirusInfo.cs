/*
 * Shows a read-only text report about one detected infection and lets the user copy it or export
 * the infected item as a zip. The constructor stores the report text and badlistid, which the
 * export step later hands to Program.protoHelper. Saving happens in two steps: the button only
 * opens the save dialog, and the export runs in its FileOk event, which shows an error box if the
 * export reports failure. Escape closes the window.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


using RenmeVia;

namespace antivirus
{
    /// <summary>
    /// Summary description for VirusInfo.
    /// </summary>
    public partial class VirusInfo : Form
    {
        /// <summary>
        /// Identifier sent to SaveInfections once the user confirms a file name.
        /// </summary>
        uint badlistid;
        string virusinfo = "";

        public VirusInfo(string virusinfo, uint badlistid, bool existsOrBackedup)
        {
			Icon = Branding.MainIcon;
			Text = Lang.Get("WindowVirusinformation");

            KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;

            KeyDown += new KeyEventHandler(VirusInfo_KeyDown_P);            

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            setBackgroundColorAndImages();

            // existsOrBackedup alone decides whether the save button can be clicked.
            if (existsOrBackedup)
            {
                bSaveBadFile.Enabled = true;
            }
            else
            {
                bSaveBadFile.Enabled = false;
            }
            this.badlistid = badlistid;

            this.virusinfo = virusinfo;
            rtbVirusInfo.Text = virusinfo;

            // Both buttons get an empty Text, and their localized captions go into MyText.
            bClipboard.Text = "";
            bClipboard.MyText = Lang.Get("VirusInfoInZwischenablageKopieren");

            bSaveBadFile.Text = "";
            bSaveBadFile.MyText = Lang.Get("VirusInfoVirusSpeichern");
        }

        // Key down was done
        void VirusInfo_KeyDown_P(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
        }

        private void setBackgroundColorAndImages()
        {
            if (BackgroundImage == null)
            {
                // In this branch the alpha is stripped from the branded color before it is used as
                // the back color.
                BackColor = Branding.removeAlpha(Branding.WindowBackgroundColor);
            }
            else
            {
                BackColor = Branding.WindowBackgroundColorImage;
            }
        }
        
        // "..." pressed
        private void bSaveBadFile_Click(object sender, System.EventArgs e)
        {
            // Opens in the user's documents folder; the file name virus.zip and the zip filter are
            // preset by the designer.
            saveBadFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveBadFile.ShowDialog();
        }

        private void saveBadFile_FileOk(object sender, CancelEventArgs e)
        {
            // SaveInfections takes a list, so the single id is wrapped in one. On a false result
            // the error box appears, but the dialog still closes because e.Cancel is left unset.
            List<uint> ids = new List<uint>();
            ids.Add(badlistid);
            if (!Program.protoHelper.SaveInfections(ids, saveBadFile.FileName))
            {
                MessageBox.Show(Lang.Get("PipeMethodsVirusNichtGespeichert"), Lang.Get("PipeMethodsError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Clipboard button pressed
        private void bClipboard_Click(object sender, System.EventArgs e)
        {
            // Passing true keeps the report text on the clipboard after the application exits.
            Clipboard.SetDataObject(virusinfo, true);
        }


    }

}
