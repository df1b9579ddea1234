/*
 * A modal window that shows either a license agreement text file or a log fetched from a
 * background service through CProgram.pipeClient. The constructor builds the window, picks the
 * mode from its flag and ends by calling ShowDialog, so constructing the object blocks until the
 * window is closed. In log mode the combo box holds eight fixed entries plus one per extra
 * scheduled-scan profile in the configuration. Changing the selection calls getLogfile, which
 * sends a request over the pipe, reads a status code and then streams text lines until a lone ".".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using renmevia;

namespace evlevel
{
    public class CShowLog : Form
    {
        private IContainer components;
        private RichTextBox rtbLogAnzeige;
        private ComboBox cbAuswahl;
        private PictureBox pbLogo;
        /// <summary>
        /// Config reader over the pipe client, used here only to enumerate scheduled-scan profiles.
        /// </summary>
        private CConfigFile configFile;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            rtbLogAnzeige = new RichTextBox();
            cbAuswahl = new ComboBox();
            pbLogo = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(pbLogo)).BeginInit();
            SuspendLayout();
            // 
            // rtbLogAnzeige
            // 
            rtbLogAnzeige.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            rtbLogAnzeige.BackColor = System.Drawing.Color.White;
            rtbLogAnzeige.DetectUrls = false;
            rtbLogAnzeige.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            rtbLogAnzeige.Location = new System.Drawing.Point(12, 39);
            rtbLogAnzeige.Margin = new Padding(2, 3, 2, 3);
            rtbLogAnzeige.Name = "rtbLogAnzeige";
            rtbLogAnzeige.ReadOnly = true;
            rtbLogAnzeige.Size = new System.Drawing.Size(474, 335);
            rtbLogAnzeige.TabIndex = 0;
            rtbLogAnzeige.Text = "";
            // 
            // cbAuswahl
            // 
            cbAuswahl.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAuswahl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            cbAuswahl.FormattingEnabled = true;
            cbAuswahl.Location = new System.Drawing.Point(12, 12);
            cbAuswahl.Margin = new Padding(2, 3, 2, 3);
            cbAuswahl.Name = "cbAuswahl";
            cbAuswahl.Size = new System.Drawing.Size(165, 23);
            cbAuswahl.TabIndex = 8;
            cbAuswahl.SelectedIndexChanged += cbAuswahl_SelectedIndexChanged;
            cbAuswahl.DropDown += CStaticFunctions.AdjustWidthComboBox_DropDown;
            // 
            // pbLogo
            // 
            pbLogo.Location = new System.Drawing.Point(12, 12);
            pbLogo.Name = "pbLogo";
            pbLogo.Size = new System.Drawing.Size(178, 50);
            pbLogo.SizeMode = PictureBoxSizeMode.Zoom;
            pbLogo.TabIndex = 9;
            pbLogo.TabStop = false;
            // 
            // CShowLog
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(498, 386);
            Controls.Add(pbLogo);
            Controls.Add(cbAuswahl);
            Controls.Add(rtbLogAnzeige);
            Font = new System.Drawing.Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            Margin = new Padding(2, 3, 2, 3);
            Name = "CShowLog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(pbLogo)).EndInit();
            ResumeLayout(false);
        }

        public CShowLog(bool agb)
        {
            InitializeComponent();
            this.Icon = CProgram.MainIcon;
            this.Text = CLanguage.Get(vuText.WindowProtokolle).Replace("%pn", CProgram.productName);
            configFile = new CConfigFile(CProgram.pipeClient, false, false);

            setBackgroundColorAndImages();

            if (agb)
            {                
                // If the license text cannot be loaded, the constructor returns before ShowDialog,
                // so the window never appears; getAgb has already shown a message.
                if (!getAgb())
                {
                    return;
                }

                // License mode shows the logo above the text box. Moving the box from y 39 to 68
                // and shrinking it from 335 to 306 keeps its bottom edge at 374.
                cbAuswahl.Visible = false;
                this.pbLogo.Image = (Image)CProgram.VUImages["logo_raltano"];
                this.rtbLogAnzeige.Location = new Point(12, 68);
                this.rtbLogAnzeige.Size = new Size(474, 306);
                this.Text = CLanguage.Get(vuText.WindowAgb).Replace("%pn", CProgram.productName);                
            }
            else
            {
                this.pbLogo.Visible = false;
                // Item order is significant: indices 0 to 7 map to fixed log names in
                // cbAuswahl_SelectedIndexChanged, and any later item is requested by its own text.
                cbAuswahl.Items.AddRange(new object[]
                {
                    CLanguage.Get(vuText.ShowLogBitteAuswaehlen),
                    CLanguage.Get(vuText.MainScanQuick),
                    CLanguage.Get(vuText.MainScanStandard),
                    CLanguage.Get(vuText.MainScanFull),
                    CLanguage.Get(vuText.MainScanRemoveable),
                    CLanguage.Get(vuText.MainScanUserDefined),
                    CLanguage.Get(vuText.ShowLogUpdate),
                    CLanguage.Get(vuText.ShowLogSystembereinigung)
                });
                string value = "";
                int id = 0;

                // Reads schedule0, schedule1 and so on until the first empty profile, so a gap in
                // the numbering ends the list. Profile names matching a built-in scan, in any
                // letter case, are skipped because they already have an entry.
                while (true)
                {
                    value = configFile.ReadValue("scheduledscanning/schedule" + id + "/profile");

                    if (value == "")
                    {
                        break;
                    }

                    if (value.ToUpper() != "QUICK" && 
                        value.ToUpper() != "STANDARD" && 
                        value.ToUpper() != "FULL" && 
                        value.ToUpper() != "REMOVEABLE")
                    {
                        cbAuswahl.Items.Add(value);
                    }

                    id++;
                }

                // Setting index 0 fires SelectedIndexChanged, which fills the text box with the
                // prompt.
                cbAuswahl.SelectedIndex = 0;
            }
            this.ShowDialog();
        }

        /// <summary>
        /// Uses the plain window color when no background image is set, and the color meant for use
        /// with an image otherwise.
        /// </summary>
        private void setBackgroundColorAndImages()
        {
            if (BackgroundImage == null)
            {
                BackColor = CProgram.windowBackgroundColor;
                return;
            }

            BackColor = CProgram.windowBackgroundColorImage;
        }

        /**
         * get the content of a logfile
         */
        private bool getLogfile(string name)
        {
            // Request protocol: a command, a NAME setting for scan logs, then end-of-stream; the
            // reply is a return value and lines ending in ".". Only code 100 is treated as
            // success, and the method returns true only then.
            string buffer = "";
            string logContent = "";
            int returnCode = 0;
            string returnText = "";
            int lineCount = 0;

            //get the logfile
            if (name == "UPDATELOG")
            {
                CProgram.pipeClient.WriteCommand("GET_UPDATELOG");
            }
            else if (name == "CLEANLOG")
            {
                CProgram.pipeClient.WriteCommand("GET_CLEANSYSTEMLOG");
            }
            else
            {
                CProgram.pipeClient.WriteCommand("GET_LOGFILE");
                CProgram.pipeClient.WriteSetting("NAME", name);
            }
            CProgram.pipeClient.WriteEndStream();

            CProgram.pipeClient.ReadReturnValue(ref returnCode, ref returnText);
            CProgram.pipeClient.ReadLine(ref buffer);
            if (returnCode == 100)
            {
                while (buffer != ".")
                {
                    logContent += buffer + "\n";
                    lineCount++;

                    // Lines are added to the text box in chunks of 201 rather than one at a time.
                    // For the update log, flushed chunks are discarded, so only the final chunk is
                    // shown.
                    if (lineCount > 200)
                    {
                        if (name != "UPDATELOG")
                        {
                            rtbLogAnzeige.Text += logContent;
                        }
                        logContent = "";
                        lineCount = 0;
                    }
                    CProgram.pipeClient.ReadLine(ref buffer);
                }

                rtbLogAnzeige.Text += logContent;
                if (name == "UPDATELOG")
                {
                    GoToLineAndColumn(rtbLogAnzeige, lineCount, 0);
                }

                return true;
            }
            else
            {
                // Any other return code shows a "no report" text, and the method returns false.
                rtbLogAnzeige.Text = CLanguage.Get(vuText.ShowLogEsKeinBerichtVorhanden);
            }

            return false;
        }


        private bool getAgb()
        {
            // Looks for a license file for the current language in lower case, then falls back to
            // the English file. If neither exists, it shows a message and returns false.
            string language = CProgram.Language.ToLower();
            
            string filename = "";
            if (File.Exists(CProgram.MainPath + @"image\licenseagreement_" + language + ".txt"))
            {
                filename = CProgram.MainPath + @"image\licenseagreement_" + language + ".txt";
            }
            else if (File.Exists(CProgram.MainPath + @"image\licenseagreement_en.txt"))
            {
                filename = CProgram.MainPath + @"image\licenseagreement_en.txt";
            }
            else
            {
                MessageBox.Show(CLanguage.Get(vuText.ShowLogAgbKeineAgbs), CLanguage.Get(vuText.ShowLogAgb), MessageBoxButtons.OK);
                return false;
            }

            try
            {
                StreamReader fs = new StreamReader(filename, Encoding.Default);
                rtbLogAnzeige.Text = fs.ReadToEnd();
                fs.Close();
            }
            catch (Exception ex)
            {
                // A read failure shows the exception text followed by a localized note and returns
                // false.
                MessageBox.Show(ex.Message + "\n" + CLanguage.Get(vuText.ShowLogAgbFehlerLesenMsg), CLanguage.Get(vuText.ShowLogAgb), MessageBoxButtons.OK);
                return false;
            }

            return true;
        }


        private void cbAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            rtbLogAnzeige.Clear();
            rtbLogAnzeige.Text = "";

            // Index 0 is the prompt entry and requests nothing.
            if (cbAuswahl.SelectedIndex == 0)
            {
                rtbLogAnzeige.Text = CLanguage.Get(vuText.ShowLogWaehlenProtokoll);
                return;
            }

            if (cbAuswahl.SelectedIndex == 1)
            {
                getLogfile("QUICK");
            }
            else if (cbAuswahl.SelectedIndex == 2)
            {
                getLogfile("STANDARD");
            }
            else if (cbAuswahl.SelectedIndex == 3)
            {
                getLogfile("FULL");
            }
            else if (cbAuswahl.SelectedIndex == 4)
            {
                getLogfile("REMOVEABLE");
            }
            else if (cbAuswahl.SelectedIndex == 5)
            {
                getLogfile("USER_DEFINED");
            }
            else if (cbAuswahl.SelectedIndex == 6)
            {
                getLogfile("UPDATELOG");
            }
            else if (cbAuswahl.SelectedIndex == 7)
            {
                getLogfile("CLEANLOG");
            }
            else
            {
                // Items after index 7 are scheduled-profile names, sent as the NAME setting.
                getLogfile(cbAuswahl.Text);
            }
        }


        private void GoToLineAndColumn(RichTextBox rtb, int line, int column)
        {
            int charIndex = 0;
            for (int i = 0; i < line - 1 && i < rtb.Lines.Length; i++)
            {
                charIndex += rtb.Lines[i].Length + 1;
            }

            rtb.Focus();
            rtb.Select(charIndex + column, 0);
        }

        /// <summary>
        /// An out-of-range index is silently ignored. A valid one fires SelectedIndexChanged and
        /// loads that log.
        /// </summary>
        internal void setSelectedIndex(int index)
        {
            try
            {
                cbAuswahl.SelectedIndex = index;
            }
            catch (ArgumentOutOfRangeException)
            { }
        }
    }
}
