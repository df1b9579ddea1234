/*
 * Modal password dialog that guards admin actions with the admin password held by an AdminPassword
 * built on Program.protoHelper. CheckAuthorization skips the dialog when no admin password is set.
 * Otherwise it reopens the dialog until the typed password is accepted or the user leaves with
 * anything other than OK. DisableProtection, GetAuthToken, IncreaseNc and SetPassword all use that
 * same AdminPassword instance. WndProc ends the dialog when Windows ends the session and sets
 * Program.CloseWithoutAsking.
 */
using System;
using System.Windows.Forms;
using Prineren;

namespace antivirus
{
    public partial class AuthorizationForm : Form
    {
        AdminPassword adminPassword;

        /// <summary>
        /// Lets Windows end the session while the dialog is open. Answering 1 to the query agrees
        /// to the log-off, and setting DialogResult to Abort ends a modal ShowDialog, so
        /// CheckAuthorization then returns false. In both cases the message still goes on to
        /// base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case (int)Win32Api.WindowMessages.WM_QUERYENDSESSION:
                    m.Result = (IntPtr)1;
                    Program.CloseWithoutAsking = true;
                    this.DialogResult = DialogResult.Abort;
                    break;

                case (int)Win32Api.WindowMessages.WM_ENDSESSION:
                    m.Result = (IntPtr)0;
                    Program.CloseWithoutAsking = true;
                    this.Close();
                    break;
            }
            base.WndProc(ref m);
        }

        public AuthorizationForm()
        {
            InitializeComponent();
            // The localised captions are applied inside a suspended layout, so the auto-sized
            // label and form lay out once with the final text.
            this.SuspendLayout();

            SetTextInControls();

            this.ResumeLayout(false);
            this.PerformLayout();

            adminPassword = new AdminPassword(Program.protoHelper);
        }

        public void SetTextInControls()
        {
            Icon = Branding.MainIcon;

            this.Text = RenmeVia.Lang.Get("PasswordDialogTitle");
            lblEnterPassword.Text = RenmeVia.Lang.Get("PasswordPleaseEnterPassword");

            bOk.Text = RenmeVia.Lang.Get("OK");
            bCancel.Text = RenmeVia.Lang.Get("Cancel");
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            txtPassword.Text = "";
            Close();
        }

        public string GetAuthToken()
        {
            return adminPassword.GetAuthToken();
        }

        public void IncreaseNc()
        {
            adminPassword.IncreaseNc();
        }

        public core.Settings SetPassword(string newPassword)
        {
            return adminPassword.SetAdminPassword(newPassword);
        }

        /// <summary>
        /// Returns true only after authorization passes, or when no admin password exists. In that
        /// case the password is reset to empty and the resulting settings are pushed through
        /// Program.protoHelper.
        /// </summary>
        public bool DisableProtection()
        {
            if (CheckAuthorization())
            {
                Program.protoHelper.SetSettings(adminPassword.SetAdminPassword(string.Empty));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Example: a wrong password followed by OK reopens the dialog. A right one ends the loop
        /// with result still OK and gives true. Cancel, Escape or a session end leaves result not
        /// OK and gives false.
        /// </summary>
        public bool CheckAuthorization()
        {
            if (!Program.IsAdminPasswordSet())
                return true;

            bool IsAuthorized = false;
            DialogResult? result = null;

            // Clears text left from an earlier prompt so each prompt starts empty.
            txtPassword.Clear();

            if (!IsAuthorized)
                if (((result = this.ShowDialog()) == DialogResult.OK))
                    while (((IsAuthorized = adminPassword.Authorize(txtPassword.Text)) == false)
                            && ((result = this.ShowDialog()) == DialogResult.OK))
                        ;

            return (!result.HasValue || result != DialogResult.OK) ? false : true;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AuthorizationForm_Load(object sender, EventArgs e)
        {
            this.ActiveControl = txtPassword;
        }

        internal bool IsProtectionActive()
        {
            return Program.IsAdminPasswordSet();
        }
    }
}
