/*
 * A modal Yes/No dialog that asks whether to send something to the analysis lab named by
 * CProgram.analyselab, either anonymously or together with an email address. The radio buttons
 * enable or disable the email box. Yes checks the address only in mail mode, stores it on the main
 * form's virus list, and returns DialogResult.Yes. No is the cancel button and returns Cancel. On
 * the anonymous path no address is stored, so any earlier value stays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
    public class CSendRaltano : Form
    {
        private IContainer components;
        private RadioButton rbAnonym;
        private RadioButton rbMail;
        private TextBox tbEmail;
        private Label lInfo;
        private CMyTextButton bYes;
        private CMyTextButton bNo;

        public CSendRaltano()
        {
            Icon = CProgram.MainIcon;
            // "%al" in the language string is replaced with the lab name, as it is in the info
            // text and the error caption.
            Text = CLanguage.Get(vuText.MainViruslistRaltanoSenden).Replace("%al", CProgram.analyselab);
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            InitializeComponent();
            setBackgroundColorAndImages();
            lInfo.Text = CLanguage.Get(vuText.MainViruslistWollenVirusSenden).Replace("%al", CProgram.analyselab);
            rbAnonym.Text = CLanguage.Get(vuText.SendRaltanoAnonymSenden);
            rbMail.Text = CLanguage.Get(vuText.SendRaltanoEmailSenden);
            bYes.MyText = CLanguage.Get(vuText.Ja);
            bNo.MyText = CLanguage.Get(vuText.Nein);
        }

        private void setBackgroundColorAndImages()
        {
            BackgroundImage = (Image)CProgram.VUImages["background_window"];
            if (BackgroundImage == null) BackColor = CProgram.windowBackgroundColor;
            else
                BackColor = CProgram.windowBackgroundColorImage;
        }

        /// <summary>
        /// bYes has no DialogResult of its own, so each success path sets Yes explicitly before
        /// closing.
        /// </summary>
        private void bYes_Click(object sender, EventArgs e)
        {
            if (rbMail.Checked)
            {
                // On an invalid address the warning appears and the method returns, leaving the
                // dialog open with its DialogResult unchanged.
                if (!CProgram.isMail(tbEmail.Text))
                {
                    MessageBox.Show(CLanguage.Get(vuText.SendRaltanoUngueltigeEmail), CLanguage.Get(vuText.MainViruslistRaltanoSenden).Replace("%al",CProgram.analyselab), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CMainForm.mainform.mainviruslist.email = tbEmail.Text;
                DialogResult = DialogResult.Yes;
                Close();
            }
            else
            {
                DialogResult = DialogResult.Yes;
                Close();
            }
        }

        /// <summary>
        /// Both radio buttons share this handler and it fires for the button losing its check as
        /// well as the one gaining it; reading rbAnonym alone settles the state either way.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAnonym.Checked) tbEmail.Enabled = false;
            else
                tbEmail.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tbEmail starts disabled to match rbAnonym being checked by default.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            rbAnonym = new RadioButton();
            rbMail = new RadioButton();
            tbEmail = new TextBox();
            lInfo = new Label();
            bNo = new CMyTextButton(components);
            bYes = new CMyTextButton(components);
            SuspendLayout();
            // 
            // rbAnonym
            // 
            rbAnonym.AutoEllipsis = true;
            rbAnonym.BackColor = Color.Transparent;
            rbAnonym.CheckAlign = ContentAlignment.TopLeft;
            rbAnonym.Checked = true;
            rbAnonym.Location = new Point(15, 53);
            rbAnonym.Name = "rbAnonym";
            rbAnonym.Size = new Size(319, 40);
            rbAnonym.TabIndex = 0;
            rbAnonym.TabStop = true;
            rbAnonym.Text = "rbAnonym";
            rbAnonym.TextAlign = ContentAlignment.TopLeft;
            rbAnonym.UseVisualStyleBackColor = false;
            rbAnonym.CheckedChanged += new EventHandler(rb_CheckedChanged);
            // 
            // rbMail
            // 
            rbMail.AutoEllipsis = true;
            rbMail.BackColor = Color.Transparent;
            rbMail.CheckAlign = ContentAlignment.TopLeft;
            rbMail.Location = new Point(15, 99);
            rbMail.Name = "rbMail";
            rbMail.Size = new Size(319, 40);
            rbMail.TabIndex = 1;
            rbMail.TabStop = true;
            rbMail.Text = "rbMail";
            rbMail.TextAlign = ContentAlignment.TopLeft;
            rbMail.UseVisualStyleBackColor = false;
            rbMail.CheckedChanged += new EventHandler(rb_CheckedChanged);
            // 
            // tbEmail
            // 
            tbEmail.Enabled = false;
            tbEmail.Location = new Point(31, 145);
            tbEmail.Name = "tbEmail";
            tbEmail.Size = new Size(303, 21);
            tbEmail.TabIndex = 2;
            // 
            // lInfo
            // 
            lInfo.AutoEllipsis = true;
            lInfo.BackColor = Color.Transparent;
            lInfo.Location = new Point(12, 12);
            lInfo.Name = "lInfo";
            lInfo.Size = new Size(325, 38);
            lInfo.TabIndex = 3;
            lInfo.Text = "lInfo";
            // 
            // bNo
            // 
            bNo.BackColor = Color.FromArgb(240, 240, 240);
            bNo.Cursor = Cursors.Hand;
            bNo.DialogResult = DialogResult.Cancel;
            bNo.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            bNo.Location = new Point(241, 185);
            bNo.MyText = "bNo";
            bNo.Name = "bNo";
            bNo.Size = new Size(93, 27);
            bNo.TabIndex = 5;
            bNo.UseVisualStyleBackColor = false;            
            // 
            // bYes
            // 
            bYes.BackColor = Color.FromArgb(240, 240, 240);
            bYes.Cursor = Cursors.Hand;
            bYes.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            bYes.Location = new Point(31, 185);
            bYes.MyText = "bYes";
            bYes.Name = "bYes";
            bYes.Size = new Size(93, 27);
            bYes.TabIndex = 4;
            bYes.UseVisualStyleBackColor = false;
            bYes.Click += new EventHandler(bYes_Click);
            // 
            // CSendRaltano
            // 
            AcceptButton = bYes;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            BackgroundImageLayout = ImageLayout.Stretch;
            CancelButton = bNo;
            ClientSize = new Size(358, 224);
            Controls.Add(bNo);
            Controls.Add(bYes);
            Controls.Add(lInfo);
            Controls.Add(tbEmail);
            Controls.Add(rbMail);
            Controls.Add(rbAnonym);
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, 0);
            ForeColor = Color.FromArgb(20, 20, 20);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CSendRaltano";
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
