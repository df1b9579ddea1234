using System;
using System.Drawing;
using System.Windows.Forms;
using RenmeVia;

namespace antivirus
{
    /// <summary>
    /// The Guard page: the protection state the service reports, the switch of the real-time
    /// protection (on-access scanning, behind the admin password where one is set) and, for a
    /// cloud product, the cloud connection.
    /// </summary>
    public class MainStatus : UserControl
    {
        private readonly RenmeVia.settings.ScanSettings scanSettings = new RenmeVia.settings.ScanSettings(Program.protoHelper);

        private PictureBox pbState;
        private DoubleLabel dlState;
        private PasswordProtectedCheckBox cbOnAccess;
        private DoubleLabel dlCloud;

        public MainStatus()
        {
            InitializeComponent();
            BackColor = Branding.WindowBackgroundColorImage;
        }

        private void InitializeComponent()
        {
            pbState = new PictureBox { Location = new Point(30, 30), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom, Name = "pbState" };
            dlState = new DoubleLabel { Location = new Point(80, 30), Size = new Size(580, 40), Name = "dlState" };
            dlState.LabelTopFont = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            dlState.LabelBottomFont = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            cbOnAccess = new PasswordProtectedCheckBox { Location = new Point(80, 100), Size = new Size(580, 24), Name = "cbOnAccess", Cursor = Cursors.Hand };
            cbOnAccess.Click += cbOnAccess_Click;
            dlCloud = new DoubleLabel { Location = new Point(80, 150), Size = new Size(580, 40), Name = "dlCloud", Visible = false };
            SuspendLayout();
            Controls.AddRange(new Control[] { pbState, dlState, cbOnAccess, dlCloud });
            Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            Location = new Point(9, 113);
            Name = "MainStatus";
            Size = new Size(711, 350);
            ResumeLayout(false);
        }

        /// <summary>
        /// Shows the protection state (Program.watchState) and the on-access setting as the
        /// service has them, and the cloud connection of a cloud product.
        /// </summary>
        public void setControlStyle()
        {
            SuspendLayout();
            switch (Program.watchState)
            {
                case Globals.WatchState.ACTIVE:
                    SetState(Branding.GuardSafe, "alert_green", "MainStatusGeschuetzt", "MainStatusAktiv");
                    break;
                case Globals.WatchState.PARTIAL:
                    SetState(Branding.GuardPartlySafe, "alert_yellow", "MainStatusTeilweiseGeschuetzt", "MainStatusTeilweiseAktiv");
                    break;
                default:
                    SetState(Branding.GuardNotSafe, "alert_red", "MainStatusNichtGeschuetzt", "MainStatusInaktiv");
                    break;
            }
            scanSettings.ReadOnAccess(out bool onAccess, out bool onAccessPua);
            cbOnAccess.Checked = onAccess;
            cbOnAccess.Text = Lang.Get("MainStatusEchtzeitschutz");
            dlCloud.Visible = Program.IsCloudProduct;
            if (Program.IsCloudProduct)
            {
                dlCloud.LabelTopText = Lang.Get("MainStatusCloud");
                dlCloud.LabelBottomText = Lang.Get("CloudState" + Program.protoHelper.GetCloudConnectionState());
            }
            ResumeLayout(false);
        }

        private void SetState(Color color, string image, string titleId, string textId)
        {
            pbState.Image = (Image)Branding.Images[image];
            dlState.ForeColor = color;
            dlState.LabelTopText = Lang.Get(titleId);
            dlState.LabelBottomText = Lang.Get(textId);
        }

        /// <summary>
        /// Switches on-access scanning to the opposite of what is shown, once the admin password
        /// (where set) is given; then the page and the navigation bar show the service's new state.
        /// The check box toggles itself after this handler, so the state is shown afterwards.
        /// </summary>
        private void cbOnAccess_Click(object sender, EventArgs e)
        {
            if (Program.CheckAuthorization())
            {
                Program.protoHelper.SetSettings(scanSettings.SetOnAccess(!cbOnAccess.Checked));
            }
            BeginInvoke(new MethodInvoker(ShowServiceState));
        }

        private void ShowServiceState()
        {
            Program.GetSystemState();
            setControlStyle();
            MainForm.mainform.displaynavi.SetNaviButtonStyleGuard();
            MainForm.mainform.displaynavi.setControlStyle(true);
        }
    }
}
