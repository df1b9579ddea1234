using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using renmevia;
using evlevel.Properties;

namespace evlevel
{
    public class CDisplayNavi : UserControl
    {
        public CMyNaviButton nbScan;
        public CMyNaviButton nbQuarantaene;
        public CMyNaviButton nbUpdate;
        public CMyNaviButton nbGuard;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            nbGuard = new CMyNaviButton();
            nbUpdate = new CMyNaviButton();
            nbQuarantaene = new CMyNaviButton();
            nbScan = new CMyNaviButton();
            SuspendLayout();
            //
            // nbGuard
            //
            nbGuard.BackColor = Color.FromArgb(150, 0, 0);
            nbGuard.BackgroundImageLayout = ImageLayout.None;
            nbGuard.ImageMouseOver = Resources.button_over;
            nbGuard.ImageNormal = Resources.button_normal;
            nbGuard.ImageWarning = Resources.warning;
            nbGuard.Location = new Point(536, -4);
            nbGuard.Name = "nbGuard";
            nbGuard.Size = new Size(178, 68);
            nbGuard.StatusFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            nbGuard.StatusText = "";
            nbGuard.TabIndex = 5;
            nbGuard.TitelFont = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            nbGuard.TitelText = "nbGuard";
            nbGuard.UseVisualStyleBackColor = false;
            nbGuard.Warning = false;
            nbGuard.Click += navi_Click;
            //
            // nbUpdate
            //
            nbUpdate.BackgroundImageLayout = ImageLayout.None;
            nbUpdate.ImageMouseOver = Resources.button_over;
            nbUpdate.ImageNormal = Resources.button_normal;
            nbUpdate.ImageWarning = Resources.warning;
            nbUpdate.Location = new Point(357, -4);
            nbUpdate.Name = "nbUpdate";
            nbUpdate.Size = new Size(178, 68);
            nbUpdate.StatusFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            nbUpdate.StatusText = "";
            nbUpdate.TabIndex = 4;
            nbUpdate.TitelFont = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            nbUpdate.TitelText = "nbUpdate";
            nbUpdate.UseVisualStyleBackColor = true;
            nbUpdate.Warning = false;
            nbUpdate.Click += navi_Click;
            //
            // nbQuarantaene
            //
            nbQuarantaene.BackgroundImageLayout = ImageLayout.None;
            nbQuarantaene.ImageMouseOver = Resources.button_over;
            nbQuarantaene.ImageNormal = Resources.button_normal;
            nbQuarantaene.ImageWarning = Resources.warning;
            nbQuarantaene.Location = new Point(177, -4);
            nbQuarantaene.Name = "nbQuarantaene";
            nbQuarantaene.Size = new Size(178, 68);
            nbQuarantaene.StatusFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            nbQuarantaene.StatusText = "";
            nbQuarantaene.TabIndex = 3;
            nbQuarantaene.TitelFont = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            nbQuarantaene.TitelText = "nbQuarantaene";
            nbQuarantaene.UseVisualStyleBackColor = true;
            nbQuarantaene.Warning = false;
            nbQuarantaene.Click += navi_Click;
            //
            // nbScan
            //
            nbScan.BackColor = Color.FromArgb(193, 56, 40);
            nbScan.BackgroundImageLayout = ImageLayout.Zoom;
            nbScan.ImageMouseOver = Resources.button_over;
            nbScan.ImageNormal = Resources.button_normal;
            nbScan.ImageWarning = Resources.warning;
            nbScan.Location = new Point(-3, -4);
            nbScan.Name = "nbScan";
            nbScan.Size = new Size(178, 68);
            nbScan.StatusFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            nbScan.StatusText = "";
            nbScan.TabIndex = 2;
            nbScan.TitelFont = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            nbScan.TitelText = "nbScan";
            nbScan.UseVisualStyleBackColor = false;
            nbScan.Warning = false;
            nbScan.Click += navi_Click;
            //
            // CDisplayNavi
            //
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(193, 56, 40);
            Controls.Add(nbGuard);
            Controls.Add(nbUpdate);
            Controls.Add(nbQuarantaene);
            Controls.Add(nbScan);
            Location = new Point(9, 33);
            Name = "CDisplayNavi";
            Size = new Size(711, 81);
            ResumeLayout(false);
        }

        public int iAktMainPage = -1;
        string statustext = "";
        string titeltext = "";

        #endregion

        public CDisplayNavi()
        {
            pipeClient = CProgram.pipeClient;
            titelfont = new Font("Arial", 14, FontStyle.Bold, GraphicsUnit.Pixel);
            statusfont = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);

            titeltextlocation = new Point(0, 0);
            statustextlocation = new Point(0, 0);

            InitializeComponent();
            setBackgroundColorAndImages();
            setText();
        }

        private void setBackgroundColorAndImages()
        {
            //Hintergrundfarbe setzen.
            BackColor = CProgram.mainWindowBackgroundColor;

            //Images holen.
            imageGuard = (Image)CProgram.VUImages["guard"];
            imageUpdate = (Image)CProgram.VUImages["update"];
            imageViruslist = (Image)CProgram.VUImages["quarantaene"];
            imageScan = (Image)CProgram.VUImages["scan"];

            nbScan.ImageMouseOver = (Image)CProgram.VUImages["button_over"];
            nbScan.ImageNormal = (Image)CProgram.VUImages["button_normal"];
            nbScan.ImageWarning = (Image)CProgram.VUImages["warnung"];
            nbQuarantaene.ImageMouseOver = (Image)CProgram.VUImages["button_over"];
            nbQuarantaene.ImageNormal = (Image)CProgram.VUImages["button_normal"];
            nbQuarantaene.ImageWarning = (Image)CProgram.VUImages["warnung"];
            nbUpdate.ImageMouseOver = (Image)CProgram.VUImages["button_over"];
            nbUpdate.ImageNormal = (Image)CProgram.VUImages["button_normal"];
            nbUpdate.ImageWarning = (Image)CProgram.VUImages["warnung"];
            nbGuard.ImageMouseOver = (Image)CProgram.VUImages["button_over"];
            nbGuard.ImageNormal = (Image)CProgram.VUImages["button_normal"];
            nbGuard.ImageWarning = (Image)CProgram.VUImages["warnung"];

            imagewarning = (Image)CProgram.VUImages["warnung"];

            nbScan.ImageIcon = (Image)CProgram.VUImages["button_scan"];
            nbQuarantaene.ImageIcon = (Image)CProgram.VUImages["button_quarantaene"];
            nbUpdate.ImageIcon = (Image)CProgram.VUImages["button_update"];
            nbGuard.ImageIcon = (Image)CProgram.VUImages["button_guard"];
        }

        private void setText()
        {
            nbScan.TitelText = CLanguage.Get(vuText.NaviButtonScan);
            nbQuarantaene.TitelText = CLanguage.Get(vuText.NaviButtonQuarantaene);
            nbUpdate.TitelText = CLanguage.Get(vuText.NaviButtonUpdate);
            nbGuard.TitelText = CLanguage.Get(vuText.NaviButtonGuard);
        }

        private Rectangle rectwarning;
        private Rectangle rectimageicon;
        private Image imageGuard;
        private Image imageUpdate;
        private Image imageViruslist;
        private Image imageScan;
        private Font statusfont;
        private Font titelfont;
        private Point statustextlocation;
        private Point titeltextlocation;
        private Image imagewarning;
        private Image imageicon;
        private bool iswarning;
        renmevia.CPipeMethods pipeClient;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            paint_ImageWarning(e);
            paint_Text(e);
        }

        private void paint_ImageWarning(PaintEventArgs e)
        {
            if ((e == null) || (e.Graphics == null)) {
                return;
            }

            Graphics g = e.Graphics;

            if (iswarning) {
                g.DrawImageUnscaledAndClipped(imagewarning, rectwarning);
            }

            if (imageicon != null) {
                g.DrawImage(imageicon, rectimageicon);
            }
        }

        private void paint_Text(PaintEventArgs e)
        {
            if ((e == null) || (e.Graphics == null)) {
                return;
            }

            if (statusfont == null) {
                statusfont = Font;
            }
            if (titelfont == null) {
                titelfont = Font;
            }

            e.Graphics.DrawString(titeltext, titelfont, new SolidBrush(ForeColor), titeltextlocation);
            e.Graphics.DrawString(statustext, statusfont, new SolidBrush(ForeColor), statustextlocation);
        }

        public void setNaviButtonStyle()
        {
            if (pipeClient.stat_scanold == "0") {
                nbScan.StatusText = CLanguage.Get(vuText.NaviButtonPruefen);
            } else {
                nbScan.StatusText = CLanguage.Get(vuText.NaviButtonHer).Replace("%s", CMainForm.mainform.sysscan_elapsedtime_button);
            }
            if ((pipeClient.stat_scanold == "2") || (pipeClient.stat_scanold == "0")) {
                nbScan.Warning = true;
            } else {
                nbScan.Warning = false;
            }

            CMainForm.mainform.mainscan.setText();

            if (pipeClient.virus_exist == 1) {
                nbQuarantaene.StatusText = CLanguage.Get(vuText.NaviButtonVirusInQuarantaene);
            } else {
                nbQuarantaene.StatusText = CLanguage.Get(vuText.NaviButtonVirenInQuarantaene).Replace("%d", pipeClient.virus_exist.ToString());
            }

            nbQuarantaene.Warning = pipeClient.stat_infected;

            if (pipeClient.license_serialnumber == "") {
                nbUpdate.Warning = true;
                nbUpdate.StatusText = CLanguage.Get(vuText.NaviButtonLizenz);
            } else {
                if (pipeClient.last_update == "0") {
                    nbUpdate.StatusText = CLanguage.Get(vuText.NaviButtonAktualisieren);
                } else {
                    nbUpdate.StatusText = CLanguage.Get(vuText.NaviButtonHer).Replace("%s", CMainForm.mainform.update_elapsedtime_button);
                }
                nbUpdate.Warning = pipeClient.stat_update;
            }

            if (pipeClient.stat_watch == "2") {
                nbGuard.Warning = false;
                nbGuard.StatusText = CLanguage.Get(vuText.NaviButtonAktiv);
            } else if (pipeClient.stat_watch == "1") {
                nbGuard.Warning = true;
                nbGuard.StatusText = CLanguage.Get(vuText.NaviButtonTeilweiseAktiv);
            } else {
                nbGuard.Warning = true;
                nbGuard.StatusText = CLanguage.Get(vuText.NaviButtonInaktiv);
            }
        }

        public void setControlStyle(bool refreshactual)
        {
            int iAkt;

            if (nbScan.Checked) {
                iAkt = 0;
            } else if (nbQuarantaene.Checked) {
                iAkt = 1;
            } else if (nbUpdate.Checked) {
                iAkt = 2;
            } else {
                iAkt = 3;
            }

            if (refreshactual || iAkt != iAktMainPage) {
                if (iAkt == 0) {
                    BackgroundImage = imageScan;
                    CMainForm.mainform.bearbeitenToolStripMenuItem.Enabled = false;
                    CMainForm.mainform.mainscan.loadScanlist();
                    nbScan.Visible = false;
                    nbQuarantaene.Visible = true;
                    nbUpdate.Visible = true;
                    nbGuard.Visible = true;

                    titeltextlocation = new Point(nbScan.Location.X + 12, nbScan.Location.Y + 12);
                    statustextlocation = new Point(nbScan.Location.X + 12, nbScan.Location.Y + 42);
                    titeltext = nbScan.TitelText;
                    statustext = nbScan.StatusText;
                    rectwarning = new Rectangle(nbScan.Location.X + 150, nbScan.Location.Y + 10, 19, 20);
                    rectimageicon = new Rectangle(nbScan.Location.X + 140, nbScan.Location.Y + 30, 30, 32);
                    imageicon = nbScan.ImageIcon;

                    if (nbScan.Warning) {
                        iswarning = true;
                    } else {
                        iswarning = false;
                    }
                } else if (iAkt == 1) {
                    BackgroundImage = imageViruslist;
                    CMainForm.mainform.bearbeitenToolStripMenuItem.Enabled = true;
                    CMainForm.mainform.mainviruslist.getViruslist();
                    nbScan.Visible = true;
                    nbQuarantaene.Visible = false;
                    nbUpdate.Visible = true;
                    nbGuard.Visible = true;

                    titeltextlocation = new Point(nbQuarantaene.Location.X + 12, nbQuarantaene.Location.Y + 12);
                    statustextlocation = new Point(nbQuarantaene.Location.X + 12, nbQuarantaene.Location.Y + 42);
                    titeltext = nbQuarantaene.TitelText;
                    statustext = nbQuarantaene.StatusText;
                    rectwarning = new Rectangle(nbQuarantaene.Location.X + 150, nbQuarantaene.Location.Y + 10, 19, 20);
                    rectimageicon = new Rectangle(nbQuarantaene.Location.X + 140, nbQuarantaene.Location.Y + 30, 30, 32);
                    imageicon = nbQuarantaene.ImageIcon;

                    if (nbQuarantaene.Warning) {
                        iswarning = true;
                    } else {
                        iswarning = false;
                    }
                } else if (iAkt == 2) {
                    BackgroundImage = imageUpdate;
                    CMainForm.mainform.bearbeitenToolStripMenuItem.Enabled = false;
                    CMainForm.mainform.mainupdate.setMainUpdateLabels();
                    nbScan.Visible = true;
                    nbQuarantaene.Visible = true;
                    nbUpdate.Visible = false;
                    nbGuard.Visible = true;

                    titeltextlocation = new Point(nbUpdate.Location.X + 12, nbUpdate.Location.Y + 12);
                    statustextlocation = new Point(nbUpdate.Location.X + 12, nbUpdate.Location.Y + 42);
                    titeltext = nbUpdate.TitelText;
                    statustext = nbUpdate.StatusText;
                    rectwarning = new Rectangle(nbUpdate.Location.X + 150, nbUpdate.Location.Y + 10, 19, 20);
                    rectimageicon = new Rectangle(nbUpdate.Location.X + 140, nbUpdate.Location.Y + 30, 30, 32);
                    imageicon = nbUpdate.ImageIcon;

                    if (nbUpdate.Warning) {
                        iswarning = true;
                    } else {
                        iswarning = false;
                    }
                } else if (iAkt == 3) {
                    BackgroundImage = imageGuard;
                    CMainForm.mainform.bearbeitenToolStripMenuItem.Enabled = false;
                    CMainForm.mainform.mainstatus.setControlStyle();
                    nbScan.Visible = true;
                    nbQuarantaene.Visible = true;
                    nbUpdate.Visible = true;
                    nbGuard.Visible = false;

                    titeltextlocation = new Point(nbGuard.Location.X + 12, nbGuard.Location.Y + 12);
                    statustextlocation = new Point(nbGuard.Location.X + 12, nbGuard.Location.Y + 42);
                    titeltext = nbGuard.TitelText;
                    statustext = nbGuard.StatusText;
                    rectwarning = new Rectangle(nbGuard.Location.X + 150, nbGuard.Location.Y + 10, 19, 20);
                    rectimageicon = new Rectangle(nbGuard.Location.X + 140, nbGuard.Location.Y + 30, 30, 32);
                    imageicon = nbGuard.ImageIcon;

                    if (nbGuard.Warning) {
                        iswarning = true;
                    } else {
                        iswarning = false;
                    }
                }

                if (iAkt != iAktMainPage) {
                    if (iAktMainPage == 0) {
                        CMainForm.mainform.mainscan.Hide();
                    } else if (iAktMainPage == 1) {
                        CMainForm.mainform.mainviruslist.Hide();
                    } else if (iAktMainPage == 2) {
                        CMainForm.mainform.mainupdate.Hide();
                    } else if (iAktMainPage == 3) {
                        CMainForm.mainform.mainstatus.Hide();
                    } else {
                        CMainForm.mainform.mainscan.Hide();
                        CMainForm.mainform.mainupdate.Hide();
                        CMainForm.mainform.mainviruslist.Hide();
                        CMainForm.mainform.mainstatus.Hide();
                    }
                    if (iAkt == 0) {
                        CMainForm.mainform.mainscan.Show();
                        CMainForm.mainform.mainscan.Select();
                    } else if (iAkt == 1) {
                        CMainForm.mainform.mainviruslist.Show();
                        CMainForm.mainform.mainviruslist.Select();
                    } else if (iAkt == 2) {
                        CMainForm.mainform.mainupdate.Show();
                        CMainForm.mainform.mainupdate.Select();
                    } else {
                        CMainForm.mainform.mainstatus.Show();
                        CMainForm.mainform.mainstatus.Select();
                    }
                }

                iAktMainPage = iAkt;
                Invalidate();
            }
        }

        private void navi_Click(object sender, EventArgs e)
        {
            setControlStyle(false);
        }
    }
}
