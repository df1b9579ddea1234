/*
 * A WinForms user control that shows update status: the times and versions of the virus database
 * and the program, the next automatic update, and licence details for some app types. The
 * constructor builds the controls, fills the fixed captions from CLanguage and picks the
 * background and licence-control visibility from CProgram.MY_APPTYPE. The dated and versioned
 * labels keep their designer text until setMainUpdateLabels copies values from CProgram.pipeClient
 * into them. The update button sends START_UPDATE through the pipe client and shows the outcome in
 * labelUpdateMsg and pbUpdateAlert. The buy link starts msavlic.exe and waits up to 15 seconds for
 * its window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
    public class CMainUpdate : UserControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label lDatabaseU;
        private System.Windows.Forms.Label lDatabaseLastUpdate;
        private System.Windows.Forms.Label lDatabaseInfo;

        private System.Windows.Forms.Label lBinaryU;
        private System.Windows.Forms.Label lBinaryLastUpdate;
        private System.Windows.Forms.Label lBinaryInfo;

        private System.Windows.Forms.LinkLabel llUppdateSettings;
        private CMyTextButton bUpdateNow;
        private System.Windows.Forms.Label lNextUpdate;

        public System.Windows.Forms.Label labelUpdateMsg;
        private Label lBelberelU;
        private Label lBelberelInfo;
        public PictureBox pbUpdateAlert;
        public LinkLabel llBelberelBuy;
        private Label lRaltano;
        /// <summary>
        /// Disposes the components container only when disposing is true, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control at fixed pixel positions, and AutoScaleMode None keeps them
        /// unscaled. Each label starts with its own name as text until code replaces it. The
        /// licence controls and lRaltano start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lDatabaseU = new System.Windows.Forms.Label();
            this.lDatabaseLastUpdate = new System.Windows.Forms.Label();
            this.lDatabaseInfo = new System.Windows.Forms.Label();
            this.lBinaryU = new System.Windows.Forms.Label();
            this.lBinaryLastUpdate = new System.Windows.Forms.Label();
            this.lBinaryInfo = new System.Windows.Forms.Label();
            this.llUppdateSettings = new System.Windows.Forms.LinkLabel();
            this.lNextUpdate = new System.Windows.Forms.Label();
            this.labelUpdateMsg = new System.Windows.Forms.Label();
            this.lBelberelU = new System.Windows.Forms.Label();
            this.lBelberelInfo = new System.Windows.Forms.Label();
            this.llBelberelBuy = new System.Windows.Forms.LinkLabel();
            this.pbUpdateAlert = new System.Windows.Forms.PictureBox();
            this.lRaltano = new System.Windows.Forms.Label();
            this.bUpdateNow = new evlevel.CMyTextButton(components);


            ((System.ComponentModel.ISupportInitialize)(this.pbUpdateAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // lDatabaseU
            // 
            this.lDatabaseU.AutoSize = true;
            this.lDatabaseU.BackColor = System.Drawing.Color.Transparent;
            this.lDatabaseU.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lDatabaseU.Location = new System.Drawing.Point(20, 5);
            this.lDatabaseU.Name = "lDatabaseU";
            this.lDatabaseU.Size = new System.Drawing.Size(80, 16);
            this.lDatabaseU.TabIndex = 0;
            this.lDatabaseU.Text = "lDatabaseU";
            // 
            // lDatabaseLastUpdate
            // 
            this.lDatabaseLastUpdate.AutoSize = true;
            this.lDatabaseLastUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lDatabaseLastUpdate.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lDatabaseLastUpdate.Location = new System.Drawing.Point(20, 25);
            this.lDatabaseLastUpdate.Name = "lDatabaseLastUpdate";
            this.lDatabaseLastUpdate.Size = new System.Drawing.Size(132, 16);
            this.lDatabaseLastUpdate.TabIndex = 1;
            this.lDatabaseLastUpdate.Text = "lDatabaseLastUpdate";
            // 
            // lDatabaseInfo
            // 
            this.lDatabaseInfo.AutoSize = true;
            this.lDatabaseInfo.BackColor = System.Drawing.Color.Transparent;
            this.lDatabaseInfo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lDatabaseInfo.Location = new System.Drawing.Point(20, 45);
            this.lDatabaseInfo.Name = "lDatabaseInfo";
            this.lDatabaseInfo.Size = new System.Drawing.Size(86, 16);
            this.lDatabaseInfo.TabIndex = 2;
            this.lDatabaseInfo.Text = "lDatabaseInfo";
            // 
            // lBinaryU
            // 
            this.lBinaryU.AutoSize = true;
            this.lBinaryU.BackColor = System.Drawing.Color.Transparent;
            this.lBinaryU.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lBinaryU.Location = new System.Drawing.Point(20, 95);
            this.lBinaryU.Name = "lBinaryU";
            this.lBinaryU.Size = new System.Drawing.Size(62, 16);
            this.lBinaryU.TabIndex = 3;
            this.lBinaryU.Text = "lBinaryU";
            // 
            // lBinaryLastUpdate
            // 
            this.lBinaryLastUpdate.AutoSize = true;
            this.lBinaryLastUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lBinaryLastUpdate.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lBinaryLastUpdate.Location = new System.Drawing.Point(20, 115);
            this.lBinaryLastUpdate.Name = "lBinaryLastUpdate";
            this.lBinaryLastUpdate.Size = new System.Drawing.Size(114, 16);
            this.lBinaryLastUpdate.TabIndex = 4;
            this.lBinaryLastUpdate.Text = "lBinaryLastUpdate";
            // 
            // lBinaryInfo
            // 
            this.lBinaryInfo.AutoSize = true;
            this.lBinaryInfo.BackColor = System.Drawing.Color.Transparent;
            this.lBinaryInfo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lBinaryInfo.Location = new System.Drawing.Point(20, 135);
            this.lBinaryInfo.Name = "lBinaryInfo";
            this.lBinaryInfo.Size = new System.Drawing.Size(68, 16);
            this.lBinaryInfo.TabIndex = 5;
            this.lBinaryInfo.Text = "lBinaryInfo";
            //
            // llUppdateSettings
            //
            this.llUppdateSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llUppdateSettings.AutoEllipsis = true;
            this.llUppdateSettings.BackColor = System.Drawing.Color.Transparent;
            this.llUppdateSettings.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.llUppdateSettings.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.llUppdateSettings.Location = new System.Drawing.Point(391, 5);
            this.llUppdateSettings.Name = "llUppdateSettings";
            this.llUppdateSettings.Size = new System.Drawing.Size(300, 16);
            this.llUppdateSettings.TabIndex = 7;
            this.llUppdateSettings.TabStop = true;
            this.llUppdateSettings.Text = "llUppdateSettings";
            this.llUppdateSettings.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.llUppdateSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUppdateSettings_LinkClicked);
            // 
            // lNextUpdate
            // 
            this.lNextUpdate.AutoSize = true;
            this.lNextUpdate.BackColor = System.Drawing.Color.Transparent;
            this.lNextUpdate.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lNextUpdate.Location = new System.Drawing.Point(20, 180);
            this.lNextUpdate.Name = "lNextUpdate";
            this.lNextUpdate.Size = new System.Drawing.Size(79, 16);
            this.lNextUpdate.TabIndex = 6;
            this.lNextUpdate.Text = "lNextUpdate";
            // 
            // labelUpdateMsg
            // 
            this.labelUpdateMsg.BackColor = System.Drawing.Color.Transparent;
            this.labelUpdateMsg.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.labelUpdateMsg.Location = new System.Drawing.Point(80, 300);
            this.labelUpdateMsg.Name = "labelUpdateMsg";
            this.labelUpdateMsg.Size = new System.Drawing.Size(600, 16);
            this.labelUpdateMsg.TabIndex = 9;
            // 
            // lBelberelU
            // 
            this.lBelberelU.AutoSize = true;
            this.lBelberelU.BackColor = System.Drawing.Color.Transparent;
            this.lBelberelU.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lBelberelU.Location = new System.Drawing.Point(20, 215);
            this.lBelberelU.Name = "lBelberelU";
            this.lBelberelU.Size = new System.Drawing.Size(83, 16);
            this.lBelberelU.TabIndex = 10;
            this.lBelberelU.Text = "lBelberelU";
            this.lBelberelU.Visible = false;
            // 
            // lBelberelInfo
            // 
            this.lBelberelInfo.AutoSize = true;
            this.lBelberelInfo.BackColor = System.Drawing.Color.Transparent;
            this.lBelberelInfo.Location = new System.Drawing.Point(20, 235);
            this.lBelberelInfo.Name = "lBelberelInfo";
            this.lBelberelInfo.Size = new System.Drawing.Size(87, 16);
            this.lBelberelInfo.TabIndex = 11;
            this.lBelberelInfo.Text = "lBelberelInfo";
            this.lBelberelInfo.Visible = false;
            // 
            // llBelberelBuy
            // 
            this.llBelberelBuy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llBelberelBuy.AutoEllipsis = true;
            this.llBelberelBuy.AutoSize = true;
            this.llBelberelBuy.BackColor = System.Drawing.Color.Transparent;
            this.llBelberelBuy.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.llBelberelBuy.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(100)))), ((int)(((byte)(200)))));
            this.llBelberelBuy.Location = new System.Drawing.Point(20, 255);
            this.llBelberelBuy.Name = "llBelberelBuy";
            this.llBelberelBuy.Size = new System.Drawing.Size(93, 16);
            this.llBelberelBuy.TabIndex = 12;
            this.llBelberelBuy.TabStop = true;
            this.llBelberelBuy.Text = "llBelberelBuy";
            this.llBelberelBuy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llBelberelBuy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llBelberelBuy_LinkClicked);
            // 
            // pbUpdateAlert
            // 
            this.pbUpdateAlert.BackColor = System.Drawing.Color.Transparent;
            this.pbUpdateAlert.Location = new System.Drawing.Point(20, 288);
            this.pbUpdateAlert.Name = "pbUpdateAlert";
            this.pbUpdateAlert.Size = new System.Drawing.Size(39, 39);
            this.pbUpdateAlert.TabIndex = 13;
            this.pbUpdateAlert.TabStop = false;
            // 
            // lRaltano
            // 
            this.lRaltano.BackColor = System.Drawing.Color.Transparent;
            this.lRaltano.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lRaltano.ForeColor = System.Drawing.Color.Gray;
            this.lRaltano.Location = new System.Drawing.Point(300, 330);
            this.lRaltano.Name = "lRaltano";
            this.lRaltano.Size = new System.Drawing.Size(126, 16);
            this.lRaltano.TabIndex = 27;
            this.lRaltano.Text = "powered by RALTANO";
            this.lRaltano.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lRaltano.Visible = false;
            // 
            // bUpdateNow
            // 
            this.bUpdateNow.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bUpdateNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bUpdateNow.Location = new System.Drawing.Point(330, 225);
            this.bUpdateNow.MyText = "";
            this.bUpdateNow.MyVisible = true;
            this.bUpdateNow.Name = "bUpdateNow";
            this.bUpdateNow.Size = new System.Drawing.Size(115, 25);
            this.bUpdateNow.TabIndex = 8;
            this.bUpdateNow.Text = "bUpdateNow";
            this.bUpdateNow.UseVisualStyleBackColor = false;
            this.bUpdateNow.Click += new System.EventHandler(this.bUpdateNow_Click);
            // 
            // CMainUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lRaltano);
            this.Controls.Add(this.pbUpdateAlert);
            this.Controls.Add(this.llBelberelBuy);
            this.Controls.Add(this.lBelberelInfo);
            this.Controls.Add(this.lBelberelU);
            this.Controls.Add(this.labelUpdateMsg);
            this.Controls.Add(this.bUpdateNow);
            this.Controls.Add(this.llUppdateSettings);
            this.Controls.Add(this.lNextUpdate);
            this.Controls.Add(this.lBinaryInfo);
            this.Controls.Add(this.lBinaryLastUpdate);
            this.Controls.Add(this.lBinaryU);
            this.Controls.Add(this.lDatabaseInfo);
            this.Controls.Add(this.lDatabaseLastUpdate);
            this.Controls.Add(this.lDatabaseU);
            this.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.Location = new System.Drawing.Point(9, 113);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "CMainUpdate";
            this.Size = new System.Drawing.Size(711, 350);
            ((System.ComponentModel.ISupportInitialize)(this.pbUpdateAlert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// InitializeComponent has to run first, because the calls and assignments after it use the
        /// controls it creates. "%pn" in the language strings is replaced with the product name.
        /// </summary>
        public CMainUpdate()
        {
            InitializeComponent();
            setBackgroundColorAndImages();
            lDatabaseU.Text = CLanguage.Get(vuText.MainUpdateVirenDatenbankUpdate);
            lBinaryU.Text = CLanguage.Get(vuText.MainUpdateEvlevelUpdate).Replace("%pn", CProgram.productName);
            llUppdateSettings.Text = CLanguage.Get(vuText.MainUpdateUpdateEinstellungen);

            bUpdateNow.Text = CLanguage.Get(vuText.MainUpdateJetztUpdaten);

            lBelberelU.Text = CProgram.productName;
            llBelberelBuy.Text = CLanguage.Get(vuText.BelberelA1SecurityErwerben).Replace("%pn", CProgram.productName);
        }
        /// <summary>
        /// Sets the background from CProgram and decides which licence controls are visible for the
        /// current app type.
        /// </summary>
        private void setBackgroundColorAndImages()
        {
            this.BackColor = CProgram.windowBackgroundColor;
            this.BackgroundImage = (System.Drawing.Image)CProgram.VUImages["background_main"];

            // App types apptype_vu and apptype_welletor hide the licence controls. Every other type
            // shows them along with lRaltano.
            if (CProgram.MY_APPTYPE != (int)vuApptype.apptype_vu &&
                CProgram.MY_APPTYPE != (int)vuApptype.apptype_welletor)
            {
                lBelberelU.Visible = true;
                lBelberelInfo.Visible = true;
                llBelberelBuy.Visible = true;
                lRaltano.Visible = true;

                if(CProgram.MY_APPTYPE == (int)vuApptype.apptype_simav)
                {
                    // Moves lRaltano up 10 pixels, so 330 becomes 320 with the designer position.
                    lRaltano.Location = new Point(lRaltano.Location.X, lRaltano.Location.Y - 10);
                }
            }
            else
            {
                // lRaltano is not changed on this branch, so it stays hidden as the designer set
                // it.
                lBelberelU.Visible = false;
                lBelberelInfo.Visible = false;
                llBelberelBuy.Visible = false;  
            }
        }

        /// <summary>
        /// A pipe-client value of "0" means no last update, or that automatic updates are off, and
        /// picks a fixed text instead of a formatted one.
        /// </summary>
        public void setMainUpdateLabels()
        {
            string timeToNextUpdate = CProgram.getTimeToNextActionMultiLang(CProgram.pipeClient.next_update, true);

            if (CProgram.pipeClient.last_update == "0")
            {
                lDatabaseLastUpdate.Text = lBinaryLastUpdate.Text =
                    CLanguage.Get(vuText.MainUpdateKeinUpdateDurchgefuehrt);
            }
            else
            {
                // Remove(0, 11) drops the first 11 characters and Remove(5) keeps the next 5, so
                // for a 19-character value only indexes 11 to 15 remain. A value shorter than 16
                // characters makes Remove throw.
                lDatabaseLastUpdate.Text = lBinaryLastUpdate.Text =
                    CLanguage.Get(vuText.MainUpdateLetzteUpdate).Replace("%s1", CMainForm.mainform.update_elapsedtime_txt).Replace("%s2", CProgram.pipeClient.last_update.Remove(0, 11).Remove(5));
            }

            if (CProgram.pipeClient.next_update == "0")
            {
                lNextUpdate.Text = CLanguage.Get(vuText.MainUpdateAutomatischesUpdateDeaktiviert);
            }
            else
            {
                // Remove(0, 10) then Remove(6) keeps indexes 10 to 15, so next_update must be at
                // least 16 characters long.
                lNextUpdate.Text =
                    CLanguage.Get(vuText.MainUpdateNaechsteAutomatischeUpdate).Replace("%s1", timeToNextUpdate).Replace("%s2", CProgram.pipeClient.next_update.Remove(0, 10).Remove(6));
            }
            // The database date comes from a file-time value converted to text and is appended in
            // parentheses after the version.
            lDatabaseInfo.Text = CLanguage.Get(vuText.MainUpdateVirendatenbankVersion).Replace("%s", CProgram.pipeClient.ver_vdb + " (" + CStaticFunctions.convertFiletimeToString(CProgram.pipeClient.ver_vdb_date, true) + ")");
            lBinaryInfo.Text = CLanguage.Get(vuText.MainUpdateEvlevelVersion).Replace("%s", CStaticFunctions.ConvertVersionNumberBack(CProgram.pipeClient.ver_service));

            // Only these four app types get the moved button and the licence text. Every other app
            // type keeps the button at its designer position of 330, 225.
            if (CProgram.MY_APPTYPE == (int)vuApptype.apptype_msav ||
                CProgram.MY_APPTYPE == (int)vuApptype.apptype_simav ||
                CProgram.MY_APPTYPE == (int)vuApptype.apptype_vimav ||
                CProgram.MY_APPTYPE == (int)vuApptype.apptype_fl1av)
            {
                bUpdateNow.Location = new Point(582, 176);
                // A full licence wins, then a non-empty serial number, and otherwise the
                // no-licence text is shown.
                if (CProgram.pipeClient.isFulllicense())
                    lBelberelInfo.Text = CLanguage.Get(vuText.BelberelVollversion);
                else if (CProgram.pipeClient.license_serialnumber != "")
                    lBelberelInfo.Text = CLanguage.Get(vuText.BelberelTestversion);
                else
                    lBelberelInfo.Text = CLanguage.Get(vuText.BelberelKeineLizenz);

                // This overrides the visibility set in setBackgroundColorAndImages, so the buy
                // link shows only without a full licence.
                if (CProgram.pipeClient.isFulllicense())
                {
                    llBelberelBuy.Visible = false;
                }
                else
                {                  
                    llBelberelBuy.Visible = true;
                }                    
            }
        }

        private void llUppdateSettings_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // ShowDialog blocks until the settings window closes. "tpUpdate" is passed to
            // CSettings as given.
            CSettings cs = new CSettings("tpUpdate");
            cs.ShowDialog();         
        }
        private void llBelberelBuy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (CProgram.pipeClient.isFulllicense() == false)
            {
                // The link is disabled on the instance held in CMainForm.mainform.mainupdate and
                // stays off while the loop below waits.
                CMainForm.mainform.mainupdate.llBelberelBuy.Enabled = false;
                ProcessStartInfo p2 =
                     new ProcessStartInfo(CProgram.MainPath + @"bin\msavlic.exe");
                Process.Start(p2);            // Start the process


                int insttime = Environment.TickCount;
                IntPtr mwinst = CProgram.GuardxGuiCheckIfMyappRunning(CProgram.productName + "*", @"*\bin\msavlic.exe", IntPtr.Zero);

                // The loop polls without sleeping on the click handler's thread. If no matching
                // window appears, it stops once 15000 ms of TickCount have passed.
                while (mwinst == IntPtr.Zero && (Environment.TickCount - insttime < 15000))
                {
                    mwinst = CProgram.GuardxGuiCheckIfMyappRunning(CProgram.productName + "*", @"*\bin\msavlic.exe", IntPtr.Zero);
                }

                // The link is enabled again whether or not the window was found.
                CMainForm.mainform.mainupdate.llBelberelBuy.Enabled = true;
            }
        }
        private void bUpdateNow_Click(object sender, EventArgs e)
        {
            // A true result shows the update-started text in dark grey and clears the image. A
            // false result shows the MainUpdateUpdateläuft text in orange with the yellow alert
            // image.
            if (CProgram.pipeClient.WriteSimpleCommand("START_UPDATE"))
            {
                labelUpdateMsg.Text = CLanguage.Get(vuText.MainUpdateUpdategestartet);
                labelUpdateMsg.ForeColor = Color.FromArgb(20, 20, 20);
                pbUpdateAlert.Image = null;
            }
            else
            {
                labelUpdateMsg.Text = CLanguage.Get(vuText.MainUpdateUpdateläuft);
                labelUpdateMsg.ForeColor = Color.FromArgb(217, 126, 6);
                pbUpdateAlert.Image = (System.Drawing.Image)CProgram.VUImages["alert_yellow"];
            }
        }
    }
}
