/*
 * Shows a license dialog that tells the user how many license days remain and where to buy more,
 * and lets them refresh the license or dismiss the dialog. The constructor stores the day count,
 * fills every text through SetText and registers the window handle with the pipe client and a new
 * PipeWatcher. Load starts that watcher and blocks for up to two seconds until its thread reports
 * ENABLE_LISTENER; FormClosing stops it again. Session-end messages, a show-me message and a
 * license-refresh message arrive through WndProc, and the form closes itself once Program reports
 * that a license exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using RenmeVia;
using prineren;
using System.Threading;

namespace antivirus
{
    public partial class LicenseMissingDialogCloud : RaltanoForm
    {
        /// <summary>
        /// Custom window message id; WndProc answers it by reloading the license.
        /// </summary>
        private const int WM_PROTO_REFRESH_LICENSE = 1281;

        /// <summary>
        /// Remaining license days, read by SetText to pick the headline text, the extra warning and
        /// the cancel button caption.
        /// </summary>
        private int daysLeft;

        /// <summary>
        /// Set on the pipe watcher's thread by PipeWatcherThreadMethod and waited on by the Load
        /// handler.
        /// </summary>
        public ManualResetEvent m_WaitForListenerEvent = null;
        /// <summary>
        /// Created in the constructor with this form's handle, started in Load and stopped in
        /// FormClosing.
        /// </summary>
        public PipeWatcher m_pipewatcher = null;


        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Returning 1 allows the session to end; setting DialogResult to Abort ends a
                // modal ShowDialog without asking the user.
                case Program.WM_QUERYENDSESSION:
                    m.Result = (IntPtr)1;
                    Program.CloseWithoutAsking = true;
                    this.DialogResult = DialogResult.Abort;
                    break;

                // The session is really ending, so the form closes explicitly rather than relying
                // on the DialogResult alone.
                case Program.WM_ENDSESSION:
                    m.Result = IntPtr.Zero;
                    Program.CloseWithoutAsking = true;
                    this.DialogResult = DialogResult.Abort;
                    this.Close();

                    break;

                case WM_PROTO_REFRESH_LICENSE:
                    Program.LoadLicense();
                    break;
            }

            // Checked outside the switch, and base.WndProc still runs afterwards for every
            // message, including the ones handled above.
            if (m.Msg == Program.WM_SHOWME)
            {
                ShowMe();
            }
            base.WndProc(ref m);
        }

        private void ShowMe()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            // Briefly forcing TopMost to true raises the window above the others, then the
            // previous TopMost value is restored.
            bool top = TopMost;
            TopMost = true;
            TopMost = top;
        }

        /// <summary>
        /// Link targets already marked in llInfoBottom; a field, so a target stays recorded for the
        /// lifetime of the form and is not marked twice.
        /// </summary>
        private List<string> addedLinks = new List<string>();

        /// <summary>
        /// daysLeft must be stored before SetText runs, because SetText reads it.
        /// </summary>
        public LicenseMissingDialogCloud(int daysLeft) 
        {
            Program.StaticPropertyChanged += Program_StaticPropertyChanged;
            this.InitializeComponent();
            this.SuspendLayout();

            this.daysLeft = daysLeft;
            this.SetText();

            pbLogo.Image = (Image)Branding.Images["company"];

            // eigenes Fenster beim shutdownmanager anmelden
            Program.PipeClient.SetEventHWND(this.Handle);


            // event 
            m_WaitForListenerEvent = new ManualResetEvent(false);
            // Reading Handle here forces the window handle to exist so it can be passed to both
            // the pipe client and the watcher.
            m_pipewatcher = new PipeWatcher(this.Handle, new PipeWatcher<CAlreRiaClientComm>.DelegatePipeWatcherThread(PipeWatcherThreadMethod), 16385);

            this.bCancel.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal, Branding.ButtonColorPressed, Branding.ButtonColorHover);

            ResumeLayout(false);
            PerformLayout();
            IntPtr h = Handle;
        }

        void Program_StaticPropertyChanged(object sender, Program.PropertyChangedEventArgs e)
        {
            // Only a change to true closes the dialog; losing a license leaves it open.
            if (e.PropertyName == "HasLicense" && Program.HasLicense)
            {
                Close();
            }
        }

        #region FormEvents

        #region Load Event

        /// <summary>
        /// Runs on the watcher's thread and only releases the wait in the Load handler; other
        /// message ids are ignored.
        /// </summary>
        private void PipeWatcherThreadMethod(int messageid, string text)
        {
            if (messageid == (int)Commonconstants.Messageref.ENABLE_LISTENER)
            {
                m_WaitForListenerEvent.Set();
            }
        }

        private void LicenseMissingDialogCloud_Load(object sender, EventArgs e)
        {
            // The result of the wait is not checked, so after two seconds loading continues
            // whether or not the listener answered.
            m_pipewatcher.Start();

            // wait max 2 seconds until the listener is ready
            m_WaitForListenerEvent.WaitOne(TimeSpan.FromSeconds(2), true);
        }

        private void LicenseMissingDialogCloud_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_pipewatcher.Stop();
        }
        #endregion

        #endregion

        #region private/public functions


        #region SetText

        /// <summary>
        /// Builds every visible text from language resources and Program settings, then marks links
        /// in the lower label.
        /// </summary>
        public override void SetText()
        {
            bRefresh.MyText = Lang.Get("LicenseRefreshButton");
            bRefresh.Text = Lang.Get("LicenseRefreshButton");

            string daysLeftInfo;
            Boolean bIsRTF = false;

            // An RTF contact address (its Base64-decoded form starting with {\rtf1) selects a
            // fixed purchase text instead of the language resource.
            if (Program.ContactAddress.Length > 0)
            {
                string contactAddress64 = StringHelper.Base64Decode(Program.ContactAddress);
                if (contactAddress64.StartsWith(@"{\rtf1"))
                {
                    bIsRTF = true;
                }
            }

            // Textzeile 1
            if (daysLeft > 7)
            {
                // X Tage
                daysLeftInfo = Lang.Get("LizenzDialogLizenzLaeuftAb");
            }
            else if (daysLeft > 0)
            {
                // X Tage
                daysLeftInfo = Lang.Get("LizenzDialogLizenzLaeuftBaldAb");
            }
            else
            {
                // weniger als 1 Tag
                daysLeftInfo = Lang.Get("LizenzDialogKeineLizenzVorhanden");
            }

            // For example, daysLeft 10 picks LizenzDialogLizenzLaeuftAb, 3 picks
            // LizenzDialogLizenzLaeuftBaldAb and 0 picks LizenzDialogKeineLizenzVorhanden; %DAYS
            // is then replaced with the localized day count.
            string strLicenseDays = String.Empty;
            string strLicenseDaysEN = string.Empty;
            TimeConversion.getDaysLeftMultiLang((uint)daysLeft, ref strLicenseDays, ref strLicenseDaysEN);

            daysLeftInfo = daysLeftInfo.Replace("%DAYS", strLicenseDays);
            llInfoTop.Text = daysLeftInfo;

            // Textzeile 2
            string strDealerName = Program.DealerName;
            string strDealerUrl = Program.DealerUrl;
            string strNachanbieter = Program.ContactOffice;
            // The dealer URL wins; the contact webshop is used only when it is null or empty.
            string strNachanbieterUrl = string.IsNullOrEmpty(strDealerUrl) ? Program.ContactWebshop : strDealerUrl;
            string strLicenseInfo;

            if (bIsRTF)
            {
                strLicenseInfo = "以下のノースウィンドオンラインショップから、追加のライセンスを購入することで、システムを保護することが可能です。\n\n%URL\n\n追加のライセンスを利用するには以下のライセンス情報が必要となります。";
            }
            else
            {
                strLicenseInfo = Lang.Get("LizenzDialogPurchaseInfo");


                // The dealer block is appended when either the dealer name or the dealer URL is
                // set.
                if (!String.IsNullOrEmpty(strDealerUrl) || !string.IsNullOrEmpty(strDealerName))
                {
                    strLicenseInfo += "\n\n" + Lang.Get("LizenzDialogDealerNotice") + "\n" + Program.DealerName + "\n" + Program.DealerUrl;
                }
                if (daysLeft == 0)
                {
                    strLicenseInfo += "\n\n" + Lang.Get("GuardSystemWirdNichtUeberwacht");
                }
            }
            // Placeholders are replaced after all parts are joined, so they are also resolved
            // inside the appended dealer and warning texts.
            strLicenseInfo = strLicenseInfo.Replace("%pn", Program.ProductName);
            strLicenseInfo = strLicenseInfo.Replace("%DAYS", strLicenseDays);
            strLicenseInfo = strLicenseInfo.Replace("%MAIL", strNachanbieter);
            strLicenseInfo = strLicenseInfo.Replace("%URL", strNachanbieterUrl);


            // The text is set before links are added, because addLink computes link positions
            // within this same string.
            llInfoBottom.Text = strLicenseInfo;

            int llInfoTextLinkIndex = 0;
            addLink(strLicenseInfo,strNachanbieter, ref llInfoTextLinkIndex);
            addLink(strLicenseInfo, strNachanbieterUrl, ref llInfoTextLinkIndex);    
            addLink(strLicenseInfo, strDealerUrl, ref llInfoTextLinkIndex);
            
            // The click handler is attached only when at least one link was actually marked.
            if (llInfoTextLinkIndex > 0)
            {
                llInfoBottom.LinkClicked += llInfoTextLinkClicked;
            }
        
            string cloudcenterid;
            string webcenterid;
            Program.protoHelper.GetCloudDeviceInfo(out cloudcenterid, out webcenterid);

            // The "TID: " prefix is five characters, which tbTid_Click relies on.
            tbTid.Text = "TID: " + cloudcenterid;

            Text = Lang.Get("LizenzDialogTitel").Replace("%pn", Program.ProductName);

            // icon
            Icon = Branding.MainIcon;

            // cancel button
            bCancel.Text = Lang.Get(daysLeft > 0 ? "LizenzDialogSpaeterErinnernButton" : "LizenzDialogAbbrechenButton");
        }
        #endregion

        /// <summary>
        /// Marks every occurrence of linkTarget in strLicenseInfo as a link and returns the updated
        /// running link count; an empty target or one already added leaves the count unchanged.
        /// </summary>
        private int addLink(string strLicenseInfo, string linkTarget, ref int llInfoTextLinkIndex)
        {
            if (string.IsNullOrEmpty(linkTarget))
            {
                return llInfoTextLinkIndex;
            }
            if (addedLinks.Contains(linkTarget))
            {
                return llInfoTextLinkIndex;
            }
            addedLinks.Add(linkTarget);

            string linkData = linkTarget;
            if (linkTarget.Contains("@"))
            {
                // mailto link
                linkData = "mailto:" + linkTarget;
            }

            // mark all links in 'strLicenseInfo' also as link in 'llInfoText'
            int index = 0;
            while (index >= 0)
            {
                index = strLicenseInfo.IndexOf(linkTarget, index);
                if (index > -1)
                {
                    // 'strLicenseInfo' contains 'linkTarget'
                    llInfoBottom.Links.Add(index, linkTarget.Length);
                    // Links.Add appends, so the running count addresses the link just added. For
                    // example, a target found twice moves the count from 0 to 2.
                    llInfoBottom.Links[llInfoTextLinkIndex++].LinkData = linkData;
                    // Searching on from the next character lets the loop find further occurrences
                    // and end when IndexOf returns -1.
                    index++;
                }
            }
            return llInfoTextLinkIndex;
        }

        #endregion

        #region eventhandler

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region link events

        private void llInfoTextLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Determine which link was clicked within the LinkLabel.
            llInfoBottom.Links[llInfoBottom.Links.IndexOf(e.Link)].Visited = true;

            // Display the appropriate link based on the value of the 
            // LinkData property of the Link object.
            string target = e.Link.LinkData as string;

            // Link data that is not a string is ignored; otherwise Process.Start opens the URL or
            // mailto target.
            if (target != null)
            {
                System.Diagnostics.Process.Start(target);
            }
        }
        #endregion

        /// <summary>
        /// Grows the lower info label to fit its wrapped text, capped so it stays 50 pixels above
        /// the client area's bottom edge.
        /// </summary>
        private void llInfoText_TextChanged(object sender, EventArgs e)
        {
            // The width is fixed and the height is unlimited, so the measurement only reflects how
            // the text wraps at the label's width.
            Size proposedSize = new Size(llInfoBottom.ClientSize.Width, Int32.MaxValue);
            TextFormatFlags flags = TextFormatFlags.WordBreak;
            
            // Calculate the bottom margin of the label.
            int marginBottom = 3;

            // Calculate the height of the text.
            int height = (llInfoBottom.Height - llInfoBottom.ClientSize.Height);
            proposedSize = TextRenderer.MeasureText(llInfoBottom.Text, llInfoBottom.Font, proposedSize, flags);

            // The label never shrinks below its current height; the extra 3 pixels are the bottom
            // margin.
            int totalHeight = Math.Max(llInfoBottom.Height, proposedSize.Height + height + marginBottom);

            // update the height of the label
            int diff = totalHeight - llInfoBottom.Height;
            // With the designer sizes (Top 157, client height 404) the label may be at most 404 -
            // 50 - 157 = 197 pixels tall.
            if (llInfoBottom.Top + totalHeight > this.ClientSize.Height - 50)
            {
                totalHeight = this.ClientSize.Height - 50 - llInfoBottom.Top;
            }

            llInfoBottom.Height = totalHeight;
            
            // diff is measured before the cap, so the form and the cancel button move by the full
            // growth the text needs.
            if (diff > 0)
            {
                // update the height of the form and the position of the refresh and cancel buttons
                llInfoBottom.Height += diff;
                this.Height += diff;
                this.bCancel.Location = new Point(bCancel.Location.X, bCancel.Location.Y + diff);
            }
        }

        private void bRefresh_Click(object sender, EventArgs e)
        {
            // Shows the local time of the click, for example "14:05:09", after the localized
            // label.
            lLastRefresh.Text = Lang.Get("LicenseLastRefresh") + ": " + DateTime.Now.ToString("HH:mm:ss");
            lLastRefresh.Visible = true;

            // Perform a full license refresh.
            Program.LoadLicense();
        }

        /// <summary>
        /// Hides and clears the timestamp so a reused instance shows none until the next refresh.
        /// </summary>
        private void LicenseMissingDialogCloud_FormClosed(object sender, FormClosedEventArgs e)
        {
            lLastRefresh.Visible = false;
            lLastRefresh.Text = string.Empty;
        }

        private void tbTid_Click(object sender, EventArgs e)
        {
            // Skips the "TID: " prefix. For example, "TID: ABC" has length 8, so Select(5, 3)
            // selects "ABC".
            const int startIndex = 5;
            tbTid.Select(startIndex, tbTid.Text.Length - startIndex);
        }


        #endregion

        protected override void Dispose(bool disposing)
        {
            // Detaches the link handler that SetText may have attached before the designer
            // components are disposed.
            if (disposing && this.llInfoBottom != null)
            {
                this.llInfoBottom.LinkClicked -= this.llInfoTextLinkClicked;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
