/*
 * Shows a license notice whose wording depends on how many days remain, fills placeholders in
 * localized text from the current license, and makes mail and web addresses in that text
 * clickable. The constructor builds the controls, then calls SetText. SetText assigns the label
 * text, which fires llInfoText_TextChanged to grow the form. It then calls addLink, which shares
 * addedLinks and a running link index across calls. The buttons end the dialog with OK or Cancel,
 * and a session-end message ends it with Abort.
 */
using command;
using RenmeVia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace antivirus
{
    public class LicenseMissingDialog : RaltanoForm
    {
        /// <summary>
        /// Selects the message branch in SetText: above 7, 1 to 7, or 0 and below.
        /// </summary>
        private int daysLeft;
        /// <summary>
        /// Targets already registered as links, so a dealer URL that equals the chosen Url is
        /// linked only once.
        /// </summary>
        private List<string> addedLinks = new List<string>();
        private IContainer components;
        private MyModernButton bCancel;
        private MyModernButton bAddLicense;
        private PictureBox pbLogo;
        private LinkLabel llInfoText;

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Answering 1 lets the session end, and the Abort result plus CloseWithoutAsking
                // let the program close without prompting.
                case Win32.WM_QUERYENDSESSION:
                    m.Result = (IntPtr) 1;
                    Program.CloseWithoutAsking = true;
                    DialogResult = System.Windows.Forms.DialogResult.Abort;
                    break;

                case Win32.WM_ENDSESSION:
                    m.Result = (IntPtr) 0;
                    Program.CloseWithoutAsking = true;
                    DialogResult = System.Windows.Forms.DialogResult.Abort;
                    Close();
                    break;
            }

            if (m.Msg == Program.WM_SHOWME)
            {
                ShowMe();
            }

            // Every message, handled here or not, still reaches the base form.
            base.WndProc(ref m);
        }

        private void ShowMe()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            // get our current "TopMost" value
            bool top = TopMost;
            // Setting TopMost and restoring it raises the window above others without leaving it
            // topmost.
            TopMost = true;
            TopMost = top;
        }

        public LicenseMissingDialog(int daysLeft)
        {
            this.InitializeComponent();
            // Layout stays suspended while SetText and the branding colors change the controls,
            // and resumes once at the end.
            SuspendLayout();

            this.daysLeft = daysLeft;
            SetText();
            pbLogo.Image = (System.Drawing.Image) Branding.Images["company"];
            bAddLicense.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal,
                Branding.ButtonColorPressed, Branding.ButtonColorHover);
            bCancel.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal, Branding.ButtonColorPressed,
                Branding.ButtonColorHover);
            ResumeLayout(false);
            PerformLayout();
        }

        public override void SetText()
        {
            string str;

            if (daysLeft > 7)
                str = Lang.Get("LizenzDialogLizenzLaeuftAb");
            else if (daysLeft > 0)
                str = Lang.Get("LizenzDialogLizenzLaeuftBaldAb");
            else
                str = Lang.Get("LizenzDialogKeineLizenzVorhanden");

            str += "\n\n";
            str += Lang.Get("LizenzDialogPurchaseInfo");

            string StrLizenzDatum1 = string.Empty;
            string StrLizenzDatum2 = string.Empty;
            TimeConversion.getDaysLeftMultiLang((uint) daysLeft, ref StrLizenzDatum1, ref StrLizenzDatum2);

            string DealerName1 = "";
            string DealerUrl = "";

            string Url = "";
            string Mail = "";

            // Without a license the placeholders stay unreplaced, and Mail and Url stay empty, so
            // addLink skips them.
            BestLicense license = Program.protoHelper.GetLicense();

            if (license != null)
            {
                DealerName1 = license.License.Dealer;
                DealerUrl = license.License.DealerUrl;
                Mail = Program.ContactOffice;
                // The dealer's own URL takes priority over the webshop address.
                Url = string.IsNullOrEmpty(DealerUrl) ? Program.ContactWebshop : DealerUrl;

                str = str.Replace("%pn", Program.ProductName);
                str = str.Replace("%DAYS", StrLizenzDatum1);
                str = str.Replace("%MAIL", Mail);
                str = str.Replace("%URL", Url);
            }

            if (!string.IsNullOrEmpty(DealerUrl) || !string.IsNullOrEmpty(DealerName1))
            {
                str = str + "\n\n" + Lang.Get("LizenzDialogDealerNotice") + "\n" + DealerName1 + "\n" +
                      DealerUrl;
            }


            // Exactly zero adds this line; negative counts do not.
            if (daysLeft == 0)
            {
                str = str + "\n\n" + Lang.Get("GuardSystemWirdNichtUeberwacht");
            }

            // Links are added after the text is set because their start positions index into str,
            // which must match the label text.
            llInfoText.Text = str;
            // Counts the links added so far, so each addLink call sets LinkData on the link it
            // just created.
            int llInfoTextLinkIndex = 0;
            addLink(str, Mail, ref llInfoTextLinkIndex);
            addLink(str, Url, ref llInfoTextLinkIndex);
            addLink(str, DealerUrl, ref llInfoTextLinkIndex);

            if (llInfoTextLinkIndex > 0)
                llInfoText.LinkClicked += llInfoTextLinkClicked;

            Text = Lang.Get("LizenzDialogTitel").Replace("%pn", Program.ProductName);
            this.Icon = Branding.MainIcon;
            bCancel.Text = daysLeft > 0 ? Lang.Get("LizenzDialogSpaeterErinnernButton") : Lang.Get("LizenzDialogAbbrechenButton");
            bAddLicense.Text = Lang.Get("LizenzDialogLizenzHinzufuegenButton");
        }

        /// <summary>
        /// Marks every occurrence of linkTarget, and a target containing "@" opens as a mailto
        /// link. Advancing startIndex by one after each match keeps searching past it, so a mail
        /// address shown twice gives two links, moving the index from 0 to 2.
        /// </summary>
        private int addLink(string strLicenseInfo, string linkTarget, ref int llInfoTextLinkIndex)
        {
            if (string.IsNullOrEmpty(linkTarget))
                return llInfoTextLinkIndex;
            if (addedLinks.Contains(linkTarget))
                return llInfoTextLinkIndex;
            addedLinks.Add(linkTarget);
            string linkData = linkTarget.Contains("@") ? "mailto:" + linkTarget : linkTarget;
            int startIndex = 0;
            while (startIndex >= 0)
            {
                startIndex = strLicenseInfo.IndexOf(linkTarget, startIndex);
                if (startIndex > -1)
                {
                    llInfoText.Links.Add(startIndex, linkTarget.Length);
                    llInfoText.Links[llInfoTextLinkIndex++].LinkData = (object) linkData;
                    ++startIndex;
                }
            }

            return llInfoTextLinkIndex;
        }

        /// <summary>
        /// Setting OK before Close makes the caller's dialog result report that a license should be
        /// added.
        /// </summary>
        private void bAddLicense_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void llInfoTextLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // LinkData holds the mailto or web target, which Process.Start hands to the shell's
            // default handler.
            llInfoText.Links[llInfoText.Links.IndexOf(e.Link)].Visited = true;
            string target = e.Link.LinkData as string;
            if (target != null)
                System.Diagnostics.Process.Start(target);
        }

        private void llInfoText_TextChanged(object sender, EventArgs e)
        {
            // Measures the wrapped text with unlimited height, then adds the border thickness and
            // 3 pixels of padding. The label is capped to end 50 pixels above the client bottom.
            // Example with top 100, height 181, measured 240 and no border: height is 243 and
            // delta 62. Since 343 > 332 − 50, height is capped to 182, then grows by 62 to 244.
            // The form and both buttons also move 62 down.
            System.Drawing.Size size = new System.Drawing.Size(llInfoText.ClientSize.Width, int.MaxValue);
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            int num1 = 3;
            int num2 = 50;
            int num3 = llInfoText.Height - llInfoText.ClientSize.Height;
            size = TextRenderer.MeasureText(llInfoText.Text, llInfoText.Font, size, flags);
            int height = Math.Max(llInfoText.Height, size.Height + num3 + num1);
            int delta = height - llInfoText.Height;
            if (llInfoText.Top + height > ClientSize.Height - num2)
                height = ClientSize.Height - num2 - llInfoText.Top;
            llInfoText.Height = height;
            if (delta <= 0)
                return;
            llInfoText.Height += delta;
            Height += delta;
            bAddLicense.Location = new System.Drawing.Point(bAddLicense.Location.X, bAddLicense.Location.Y + delta);
            bCancel.Location = new System.Drawing.Point(bCancel.Location.X, bCancel.Location.Y + delta);
        }

        protected override void Dispose(bool disposing)
        {
            // Unhooks the link handler before the components are disposed.
            if (disposing && llInfoText != null)
                llInfoText.LinkClicked -= llInfoTextLinkClicked;
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Because of AcceptButton and CancelButton, Enter returns OK and Esc returns Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bCancel = new MyModernButton(this.components);
            this.bAddLicense = new MyModernButton(this.components);
            this.llInfoText = new System.Windows.Forms.LinkLabel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize) (this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bCancel.AutoSize = true;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.IsStateButton = false;
            this.bCancel.Location = new System.Drawing.Point(319, 284);
            this.bCancel.MyText = "";
            this.bCancel.MyVisible = true;
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(201, 36);
            this.bCancel.StateNormalText = "On";
            this.bCancel.StatePressedText = "Off";
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "CANCEL";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // bAddLicense
            // 
            this.bAddLicense.AutoSize = true;
            this.bAddLicense.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bAddLicense.IsStateButton = false;
            this.bAddLicense.Location = new System.Drawing.Point(12, 284);
            this.bAddLicense.MyText = "";
            this.bAddLicense.MyVisible = true;
            this.bAddLicense.Name = "bAddLicense";
            this.bAddLicense.Size = new System.Drawing.Size(201, 36);
            this.bAddLicense.StateNormalText = "On";
            this.bAddLicense.StatePressedText = "Off";
            this.bAddLicense.TabIndex = 1;
            this.bAddLicense.Text = "OK";
            this.bAddLicense.UseVisualStyleBackColor = true;
            this.bAddLicense.Click += new System.EventHandler(this.bAddLicense_Click);
            // 
            // llInfoText
            // 
            this.llInfoText.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.llInfoText.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.llInfoText.Location = new System.Drawing.Point(12, 100);
            this.llInfoText.Name = "llInfoText";
            this.llInfoText.Size = new System.Drawing.Size(508, 181);
            this.llInfoText.TabIndex = 3;
            this.llInfoText.Text = "INFO HÄNDLER";
            this.llInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llInfoText.UseMnemonic = false;
            this.llInfoText.TextChanged += new System.EventHandler(this.llInfoText_TextChanged);
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbLogo.Location = new System.Drawing.Point(52, 12);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(430, 85);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbLogo.TabIndex = 6;
            this.pbLogo.TabStop = false;
            // 
            // LicenseMissingDialog
            // 
            this.AcceptButton = this.bAddLicense;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(532, 332);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.llInfoText);
            this.Controls.Add(this.bAddLicense);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(346, 189);
            this.Name = "LicenseMissingDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LICENSE";
            ((System.ComponentModel.ISupportInitialize) (this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
