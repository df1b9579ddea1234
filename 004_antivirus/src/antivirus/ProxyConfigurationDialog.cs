/*
 * Shows a modal form where the user enters a proxy server, port, username and password, then
 * validates them and tests the connection before the form may close with OK. The constructor fills
 * the text boxes, and OnLoad localizes the labels, puts gray placeholder text into an empty server
 * or port box and then hooks the Enter and Leave handlers. Each text change in the server or port
 * box runs ValidateServer or ValidatePort, which set or clear an error on that box's
 * ErrorProvider. OnClosing reads those errors back, revalidates and calls ConnectionChecker,
 * cancelling the close on any failure.
 */
using RenmeVia;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


namespace antivirus
{
    /// <summary>
    /// A box shows placeholder text when its Tag is "placeholder" and its ForeColor is gray. While
    /// a placeholder is shown, that box's error text stays non-empty, and this is what keeps OK
    /// from succeeding.
    /// </summary>
    public class ProxyConfigurationDialog : Form
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components = null;
        private MyModernButton bCancel;
        private MyModernButton bOk;
        private System.Windows.Forms.Button bShowPassword;
        private System.Windows.Forms.Label lUsername;
        private System.Windows.Forms.Label lPassword;
        private System.Windows.Forms.Label lServer;
        private System.Windows.Forms.Label lPort;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.TextBox tbUsername;
        private System.Windows.Forms.TextBox tbServer;
        private System.Windows.Forms.DigitBox tbPort;

        #region filed variables

        /// <summary>
        /// Lets a Windows logoff or shutdown end the dialog instead of blocking it. Both branches
        /// set Program.CloseWithoutAsking before the form goes away, and the message is still
        /// passed to the base handler afterwards.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Win32.WM_QUERYENDSESSION:
                    // Answering 1 agrees to end the session. Setting DialogResult to Abort ends
                    // the modal loop, and because OnClosing validates only on OK, no checks or
                    // message box run.
                    m.Result = (IntPtr)1;
                    Program.CloseWithoutAsking = true;
                    DialogResult = DialogResult.Abort;
                    break;
                case Win32.WM_ENDSESSION:
                    // WM_ENDSESSION is answered with 0, and the form is closed directly.
                    m.Result = (IntPtr)0;
                    Program.CloseWithoutAsking = true;
                    Close();
                    break;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// contains server error messages
        /// </summary>
        private ErrorProvider serverErrorProvider = new ErrorProvider();

        /// <summary>
        /// contains port error messages
        /// </summary>
        private ErrorProvider portErrorProvider = new ErrorProvider();

        /// <summary>
        /// contains the password to be shown
        /// </summary>
        private string password = string.Empty;

        #endregion

        #region properties

        /// <summary>
        /// gets the proxy server
        /// </summary>
        public string Server
        {
            // Returns the raw box text, which is the placeholder if the field was left empty. An
            // OK close rejects that case because the placeholder keeps an error set.
            get { return tbServer.Text; }
        }

        /// <summary>
        /// gets the proxy port
        /// </summary>
        public string Port
        {
            // Returns raw text. After an OK close it is sure to parse as a ushort from 1 to 65535,
            // because ValidatePort only succeeds after a successful parse to a nonzero value.
            get { return tbPort.Text; }
        }
        /// <summary>
        /// gets the proxy username
        /// </summary>
        public string Username
        {
            get { return tbUsername.Text; }
        }

        /// <summary>
        /// gets the proxy password
        /// </summary>
        public string Password
        {
            get { return tbPassword.Text; }
        }

        #endregion

        #region constructor / dispose

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="server">server starting text</param>
        /// <param name="port">port starting text</param>
        /// <param name="username">username starting text</param>
        /// <param name="password">password starting text</param>
        public ProxyConfigurationDialog(string server, string port, string username, string password)
        {
            // Must run first, since every later line touches controls it creates.
            InitializeComponent();

            // Icon, title and button captions are applied while layout is suspended, so the
            // auto-sized form lays out once afterwards.
            SuspendLayout();
            SetTextInControls();
            ResumeLayout(false);
            PerformLayout();

            // save values
            tbServer.Text = server;
            // Like the server assignment above, this fires TextChanged whenever the value differs
            // from the designer text. The error icon is therefore already set or cleared before
            // OnLoad runs.
            tbPort.Text = port;
            tbUsername.Text = username;
            // Keeps a copy of the starting password; the Password property reads the box instead.
            this.password = password;
            tbPassword.Text = password;

            // Error icons sit just right of their boxes and do not blink. Only the server and port
            // boxes ever get errors.
            serverErrorProvider.SetIconAlignment(tbServer, ErrorIconAlignment.MiddleRight);
            serverErrorProvider.SetIconPadding(tbServer, 1);
            serverErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            portErrorProvider.SetIconAlignment(tbPort, ErrorIconAlignment.MiddleRight);
            portErrorProvider.SetIconPadding(tbPort, 1);
            portErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        /// <summary>
        /// Sets the branding icon and the localized title and button captions. The field labels are
        /// localized separately in OnLoad.
        /// </summary>
        public void SetTextInControls()
        {
            Icon = Branding.MainIcon;
            Text = Lang.Get("SettingsCustomProxy");
            bOk.Text = Lang.Get("OK");
            bCancel.Text = Lang.Get("Cancel");
        }

        #endregion

        #region event handling

        /// <summary>
        /// event handler that handles cancel click event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void bCancel_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult on a modal form starts closing it, which runs OnClosing. A
            // Cancel result skips all checks there.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// event handler that handles ok click event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void bOk_Click(object sender, EventArgs e)
        {
            // Starts an OK close, which makes OnClosing validate and possibly cancel it, leaving
            // the dialog open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// event handler that handles show password mouse down event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void bShowPassword_MouseDown(object sender, MouseEventArgs e)
        {
            // show password
            tbPassword.UseSystemPasswordChar = false;
            // Plain text shows only while the mouse button is held down on the icon.
            lPassword.Focus();
        }

        /// <summary>
        /// event handler that handles show password mouse up event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void bShowPassword_MouseUp(object sender, MouseEventArgs e)
        {
            // hide password
            tbPassword.UseSystemPasswordChar = true;
            // Masks the password again on release and gives focus back to the password box.
            tbPassword.Focus();
        }

        /// <summary>
        /// event handler that handles the load event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void OnLoad(object sender, EventArgs e)
        {
            // Only labels are localized here; the title and buttons were done by SetTextInControls
            // from the constructor.
            lServer.Text = Lang.Get("SettingsUpdateServer");
            lPort.Text = Lang.Get("SettingsUpdatePort");
            lUsername.Text = Lang.Get("SettingsUpdateBenutzer");
            lPassword.Text = Lang.Get("SettingsUpdatePasswort");

            // Starting focus on Cancel keeps the server box, the first focusable tab stop, from
            // getting focus when the form is shown. Otherwise its Enter handler would clear the
            // placeholder at once.
            ActiveControl = bCancel;
            // Empty boxes receive their placeholders before the Enter and Leave handlers that swap
            // placeholders in and out are attached.
            tbServer_SetText();
            tbPort_SetText();
            tbServer.Enter += new EventHandler(tbServer_Enter);
            tbServer.Leave += new EventHandler(tbServer_Leave);
            tbPort.Enter += new EventHandler(tbPort_Enter);
            tbPort.Leave += new EventHandler(tbPort_Leave);
        }

        /// <summary>
        /// event handler that handles the closing event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked. Cancel, the close box and Abort from WndProc close
            // without validation.
            if (DialogResult == DialogResult.OK)
            {
                // 1. check if everything's ok
                bool serverOk = serverErrorProvider.GetError(tbServer).Equals(string.Empty);
                bool portOk = portErrorProvider.GetError(tbPort).Equals(string.Empty);

                // Any error left on either box, including the one a placeholder keeps, blocks the
                // close without a connection attempt.
                if (!serverOk || !portOk)
                {
                    e.Cancel = true;
                }
                else if (!ValidateServer(Server) || !ValidatePort(Port))
                {
                    // Reached when the stored errors are clear but a fresh ValidateServer or
                    // ValidatePort call fails. Those calls also set the matching error icon.
                    e.Cancel = true;
                }
                else
                {
                    // 2. check the connection
                    bool success = ConnectionChecker.CheckConnection(new RenmeVia.ProxyHelper.ProxyData()
                    {
                        useProxy = true,
                        useDefaultProxy = false,
                        server = Server,
                        port = ushort.Parse(Port),
                        user = Username,
                        password = Password
                    });

                    // A failed connection test also keeps the dialog open with the entered values.
                    if (!success)
                    {
                        e.Cancel = true;
                    }
                }

                // One warning covers every failure reason. Because e.Cancel is set, the form stays
                // open for correction.
                if (e.Cancel)
                {
                    // inform the user
                    MessageBox.Show(Lang.Get("SettingsUpdateProxyInvalid"), Lang.Get("SettingsUpdateProxyeinstellungen"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// event handler that handles the server textbox set text event
        /// </summary>
        private void tbServer_SetText()
        {
            // check the length
            if (tbServer.Text.Length == 0)
            {
                tbServer.Text = "server.example.com";
                tbServer.ForeColor = Color.Gray;
                tbServer.Tag = "placeholder";

                // The error must be set after the text. Assigning "server.example.com" fires
                // TextChanged, and ValidateServer accepts it as a DNS name and clears the error.
                // Setting it here keeps the placeholder from passing OK.
                serverErrorProvider.SetError(tbServer, Lang.Get("ASInvalidContent"));
            }
        }

        /// <summary>
        /// event handler that handles the port textbox set text event
        /// </summary>
        private void tbPort_SetText()
        {
            // check the length
            if (tbPort.Text.Length == 0)
            {
                tbPort.Text = "8080";
                tbPort.ForeColor = Color.Gray;
                tbPort.Tag = "placeholder";

                // Same ordering as for the server: TextChanged validates "8080" as a port in range
                // and clears the error, so it is set again here.
                portErrorProvider.SetError(tbPort, Lang.Get("ASInvalidContent"));
            }
        }

        /// <summary>
        /// event handler that handles the server textbox enter event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void tbServer_Enter(object sender, EventArgs e)
        {
            // check if the tag contains "placeholder"
            if (tbServer.Tag != null && tbServer.Tag.ToString() == "placeholder")
            {
                // remove the tag
                tbServer.Tag = null;
                tbServer.ForeColor = Color.Black;
                // Clearing the text fires TextChanged. Uri.CheckHostName("") gives Unknown, so the
                // error stays while the box is empty.
                tbServer.Text = string.Empty;
            }
            else
            {
                // select all of the text
                tbServer.SelectionStart = 0;
                // An existing value is fully selected, so typing replaces it.
                tbServer.SelectionLength = tbServer.Text.Length;
            }
        }

        /// <summary>
        /// event handler that handles the port textbox enter event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void tbPort_Enter(object sender, EventArgs e)
        {
            // check if the tag contains "placeholder"
            if (tbPort.Tag != null && tbPort.Tag.ToString() == "placeholder")
            {
                // remove the tag
                tbPort.Tag = null;
                tbPort.ForeColor = Color.Black;
                // Clearing fires TextChanged. TryParse of empty text leaves 0, and 0 is rejected,
                // so the error stays while the box is empty.
                tbPort.Text = string.Empty;
            }
            else
            {
                // select all of the text
                tbPort.SelectionStart = 0;
                // An existing port is fully selected, so typing replaces it.
                tbPort.SelectionLength = tbPort.Text.Length;
            }
        }

        /// <summary>
        /// event handler that handles the server textbox leave event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void tbServer_Leave(object sender, EventArgs e)
        {
            // check if the field is empty
            if (tbServer.Text.Trim() == string.Empty)
            {
                // set text
                tbServer_SetText();
            }
        }

        /// <summary>
        /// event handler that handles the port textbox leave event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void tbPort_Leave(object sender, EventArgs e)
        {
            // check if the field is empty
            if (tbPort.Text.Trim() == string.Empty)
            {
                // set text
                tbPort_SetText();
            }
        }

        /// <summary>
        /// event handler that handles the server textbox text changed event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void tbServer_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke. The bool result is dropped because only the error icon it
            // sets matters here.
            ValidateServer(tbServer.Text);
        }

        /// <summary>
        /// event handler that handles the port textbox text changed event
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="e">event arguments</param>
        private void tbPort_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, only to update the port error icon.
            ValidatePort(tbPort.Text);
        }

        #endregion

        /// <summary>
        /// validates the specified server
        /// </summary>
        /// <param name="server">server</param>
        /// <returns>result</returns>
        private bool ValidateServer(string server)
        {
            // check the host name type
            UriHostNameType type = Uri.CheckHostName(server);

            if (type == UriHostNameType.IPv4 || type == UriHostNameType.Dns)
            {
                serverErrorProvider.SetError(tbServer, string.Empty);
                return true;
            }
            else
            {
                serverErrorProvider.SetError(tbServer, Lang.Get("ASInvalidContent"));
                return false;
            }
        }

        /// <summary>
        /// validates the specified port
        /// </summary>
        /// <param name="port">port</param>
        /// <returns>result</returns>
        private bool ValidatePort(ushort port)
        {
            // 0 is the only ushort value rejected; the upper bound holds for every ushort.
            if (port >= 1 && port <= 65535)
            {
                portErrorProvider.SetError(tbPort, string.Empty);
                return true;
            }
            else
            {
                portErrorProvider.SetError(tbPort, Lang.Get("ASInvalidContent"));
                return false;
            }
        }

        /// <summary>
        /// validates the specified port
        /// </summary>
        /// <param name="port">port</param>
        /// <returns>result</returns>
        private bool ValidatePort(string port)
        {
            ushort parsed;
            // TryParse leaves 0 when the text is not a whole number from 0 to 65535, for example
            // "70000" or "abc". The 0 check then rejects such text.
            ushort.TryParse(port, out parsed);
            return ValidatePort(parsed);
        }

        #region components

        protected override void Dispose(bool disposing)
        {
            // Designer disposal of the components container before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.bCancel = new MyModernButton(components);
            this.bOk = new MyModernButton(components);
            this.bShowPassword = new System.Windows.Forms.Button();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbUsername = new System.Windows.Forms.TextBox();
            this.tbServer = new System.Windows.Forms.TextBox();
            this.tbPort = new System.Windows.Forms.DigitBox();
            this.lPassword = new System.Windows.Forms.Label();
            this.lUsername = new System.Windows.Forms.Label();
            this.lServer = new System.Windows.Forms.Label();
            this.lPort = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // bCancel
            // 
            this.bCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.IsStateButton = false;
            this.bCancel.Location = new System.Drawing.Point(229, 137);
            this.bCancel.MyText = "";
            this.bCancel.MyVisible = true;
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(121, 23);
            this.bCancel.StateNormalText = "On";
            this.bCancel.StatePressedText = "Off";
            this.bCancel.TabIndex = 6;
            this.bCancel.Text = "CANCEL";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // bOk
            // 
            this.bOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.IsStateButton = false;
            this.bOk.Location = new System.Drawing.Point(20, 137);
            this.bOk.MyText = "";
            this.bOk.MyVisible = true;
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(125, 23);
            this.bOk.StateNormalText = "On";
            this.bOk.StatePressedText = "Off";
            this.bOk.TabIndex = 5;
            this.bOk.Text = "OK";
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bShowPassword
            // 
            this.bShowPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bShowPassword.BackColor = System.Drawing.Color.White;
            this.bShowPassword.BackgroundImage = global::antivirus.Properties.Resources.show_password;
            this.bShowPassword.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bShowPassword.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.bShowPassword.FlatAppearance.BorderSize = 0;
            this.bShowPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bShowPassword.Location = new System.Drawing.Point(330, 100);
            this.bShowPassword.Name = "bShowPassword";
            this.bShowPassword.Size = new System.Drawing.Size(18, 18);
            this.bShowPassword.TabIndex = 0;
            this.bShowPassword.TabStop = false;
            this.bShowPassword.UseVisualStyleBackColor = false;
            this.bShowPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bShowPassword_MouseDown);
            this.bShowPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.bShowPassword_MouseUp);
            // 
            // tbPassword
            // 
            this.tbPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPassword.Location = new System.Drawing.Point(90, 99);
            this.tbPassword.MaxLength = 256;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(260, 20);
            this.tbPassword.TabIndex = 4;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // tbUsername
            // 
            this.tbUsername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUsername.Location = new System.Drawing.Point(90, 73);
            this.tbUsername.MaxLength = 256;
            this.tbUsername.Name = "tbUsername";
            this.tbUsername.Size = new System.Drawing.Size(260, 20);
            this.tbUsername.TabIndex = 3;
            // 
            // tbServer
            // 
            this.tbServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbServer.Location = new System.Drawing.Point(90, 21);
            this.tbServer.MaxLength = 256;
            this.tbServer.Name = "tbServer";
            this.tbServer.Size = new System.Drawing.Size(260, 20);
            this.tbServer.TabIndex = 1;
            this.tbServer.Text = "Server";
            this.tbServer.TextChanged += new System.EventHandler(this.tbServer_TextChanged);
            // 
            // tbPort
            // 
            this.tbPort.AcceptsMinusSign = false;
            this.tbPort.AcceptsPeriodSign = false;
            this.tbPort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPort.Location = new System.Drawing.Point(90, 47);
            this.tbPort.MaxLength = 256;
            this.tbPort.Name = "tbPort";
            this.tbPort.Size = new System.Drawing.Size(260, 20);
            this.tbPort.TabIndex = 2;
            this.tbPort.Text = "Port";
            this.tbPort.TextChanged += new System.EventHandler(this.tbPort_TextChanged);
            // 
            // lPassword
            // 
            this.lPassword.AutoSize = true;
            this.lPassword.Location = new System.Drawing.Point(20, 102);
            this.lPassword.MaximumSize = new System.Drawing.Size(308, 104);
            this.lPassword.Name = "lPassword";
            this.lPassword.Size = new System.Drawing.Size(63, 13);
            this.lPassword.TabIndex = 0;
            this.lPassword.Text = "lblPassword";
            this.lPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPassword.UseMnemonic = false;
            // 
            // lUsername
            // 
            this.lUsername.AutoSize = true;
            this.lUsername.Location = new System.Drawing.Point(20, 76);
            this.lUsername.MaximumSize = new System.Drawing.Size(308, 104);
            this.lUsername.Name = "lUsername";
            this.lUsername.Size = new System.Drawing.Size(65, 13);
            this.lUsername.TabIndex = 0;
            this.lUsername.Text = "lblUsername";
            this.lUsername.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lUsername.UseMnemonic = false;
            // 
            // lServer
            // 
            this.lServer.AutoSize = true;
            this.lServer.Location = new System.Drawing.Point(20, 24);
            this.lServer.MaximumSize = new System.Drawing.Size(308, 104);
            this.lServer.Name = "lServer";
            this.lServer.Size = new System.Drawing.Size(48, 13);
            this.lServer.TabIndex = 0;
            this.lServer.Text = "lblServer";
            this.lServer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lServer.UseMnemonic = false;
            // 
            // lPort
            // 
            this.lPort.AutoSize = true;
            this.lPort.Location = new System.Drawing.Point(20, 50);
            this.lPort.MaximumSize = new System.Drawing.Size(308, 104);
            this.lPort.Name = "lPort";
            this.lPort.Size = new System.Drawing.Size(36, 13);
            this.lPort.TabIndex = 0;
            this.lPort.Text = "lblPort";
            this.lPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lPort.UseMnemonic = false;
            // 
            // ProxyConfigurationDialog
            // 
            this.AcceptButton = this.bOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(370, 172);
            this.Controls.Add(this.bShowPassword);
            this.Controls.Add(this.lServer);
            this.Controls.Add(this.tbServer);
            this.Controls.Add(this.lPort);
            this.Controls.Add(this.tbPort);
            this.Controls.Add(this.lUsername);
            this.Controls.Add(this.tbUsername);
            this.Controls.Add(this.lPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProxyConfigurationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "txtPasswordDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.Load += new System.EventHandler(this.OnLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
