using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
    public class CVirusInfo : Form
    {
        private IContainer components = null;
        private RichTextBox rtbVirusInfo;
        private CMyTextButton bSaveBadFile;
        private SaveFileDialog saveBadFile;
        private CMyTextButton bClipboard;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            rtbVirusInfo = new RichTextBox();
            saveBadFile = new SaveFileDialog();
            bClipboard = new CMyTextButton(components);
            bSaveBadFile = new CMyTextButton(components);
            SuspendLayout();
            //
            // rtbVirusInfo
            //
            rtbVirusInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rtbVirusInfo.BackColor = Color.White;
            rtbVirusInfo.DetectUrls = false;
            rtbVirusInfo.ForeColor = Color.FromArgb(20, 20, 20);
            rtbVirusInfo.Location = new Point(14, 14);
            rtbVirusInfo.Margin = new Padding(2, 3, 2, 3);
            rtbVirusInfo.Name = "rtbVirusInfo";
            rtbVirusInfo.ReadOnly = true;
            rtbVirusInfo.Size = new Size(303, 269);
            rtbVirusInfo.TabIndex = 0;
            rtbVirusInfo.Text = "";
            //
            // saveBadFile
            //
            saveBadFile.DefaultExt = "zip";
            saveBadFile.FileName = "vuvirus.zip";
            saveBadFile.Filter = "Zip-Dateien (*.zip)|*.zip";
            saveBadFile.FileOk += saveBadFile_FileOk;
            //
            // bClipboard
            //
            bClipboard.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            bClipboard.BackColor = Color.FromArgb(240, 240, 240);
            bClipboard.Cursor = Cursors.Hand;
            bClipboard.Location = new Point(146, 289);
            bClipboard.Margin = new Padding(2, 3, 2, 3);
            bClipboard.MyText = "bClipboard";
            bClipboard.Name = "bClipboard";
            bClipboard.Size = new Size(171, 26);
            bClipboard.TabIndex = 2;
            bClipboard.UseVisualStyleBackColor = false;
            bClipboard.Click += bClipboard_Click;
            //
            // bSaveBadFile
            //
            bSaveBadFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bSaveBadFile.BackColor = Color.FromArgb(240, 240, 240);
            bSaveBadFile.Cursor = Cursors.Hand;
            bSaveBadFile.Location = new Point(14, 289);
            bSaveBadFile.Margin = new Padding(2, 3, 2, 3);
            bSaveBadFile.MyText = "bSaveBadFile";
            bSaveBadFile.Name = "bSaveBadFile";
            bSaveBadFile.Size = new Size(104, 26);
            bSaveBadFile.TabIndex = 1;
            bSaveBadFile.UseVisualStyleBackColor = false;
            bSaveBadFile.Click += bSaveBadFile_Click;
            //
            // CVirusInfo
            //
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(332, 328);
            Controls.Add(bClipboard);
            Controls.Add(bSaveBadFile);
            Controls.Add(rtbVirusInfo);
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ForeColor = Color.FromArgb(20, 20, 20);
            Margin = new Padding(2, 3, 2, 3);
            Name = "CVirusInfo";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        private string badlistid = "";
        private string virusinfo = "";

        public CVirusInfo(string virusinfo, string badlistid, string entrystatus)
        {
            Icon = CProgram.MainIcon;
            Text = CLanguage.Get(vuText.WindowVirusinformation).Replace("%pn", CProgram.productName);
            InitializeComponent();
            setBackgroundColorAndImages();

            if ((entrystatus == "0") || (entrystatus == "2") || (entrystatus == "4")) {
                bSaveBadFile.Enabled = true;
            } else {
                bSaveBadFile.Enabled = false;
            }

            this.badlistid = badlistid;
            this.virusinfo = virusinfo;
            rtbVirusInfo.Text = virusinfo;
            bClipboard.MyText = CLanguage.Get(vuText.VirusInfoInZwischenablageKopieren);
            bSaveBadFile.MyText = CLanguage.Get(vuText.VirusInfoVirusSpeichern);
        }

        private void setBackgroundColorAndImages()
        {
            if (BackgroundImage == null) {
                BackColor = CProgram.windowBackgroundColor;
            } else {
                BackColor = CProgram.windowBackgroundColorImage;
            }
        }

        private void bSaveBadFile_Click(object sender, EventArgs e)
        {
            saveBadFile.InitialDirectory =
                Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveBadFile.ShowDialog();
        }

        private void saveBadFile_FileOk(object sender, CancelEventArgs e)
        {
            if (!CProgram.pipeClient.getBadFile(saveBadFile.FileName, new[] {badlistid})) {
                MessageBox.Show(CLanguage.Get(vuText.PipeMethodsVirusNichtGespeichert),
                    CLanguage.Get(vuText.PipeMethodsError), MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void bClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.SetDataObject(virusinfo, true);
        }
    }
}
