/*
 * Builds the update settings page in code, loads it from the shared settings list, and turns the
 * user's edits into a SettingsAction. UpdateControlsFromConfiguration fills loadedProxy and copies
 * it into proxy. After that, the proxy checkbox, the radio buttons and the dialog change only
 * proxy, while SetControlStyle keeps the enabled states in step. Every edit calls
 * NotifyAboutControlModification. Both loading and RetrieveSettings check
 * Program.IsConfigurationAllowed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using action;
using RenmeVia;

namespace antivirus
{
    /// <summary>
    /// Settings page of the update: automatic update, product (binary) updates, the update server
    /// and the proxy the update uses (none, the system's default one, or one of the user's set in
    /// ProxyConfigurationDialog, which tests it). Locked without a licence, as the other pages.
    /// </summary>
    class UpdateSettingsPage : SettingsPageDesignerHelper
    {
        /// <summary>
        /// Supplies the binary-update flag, the password placeholder for the dialog and the update
        /// setting entries. Both helpers are built on Program.protoHelper.
        /// </summary>
        private readonly RenmeVia.settings.UpdateSettings settings = new RenmeVia.settings.UpdateSettings(Program.protoHelper);
        /// <summary>
        /// SaveProxy turns a ProxyData into settings, which RetrieveSettings merges into its
        /// action.
        /// </summary>
        private readonly ProxyHelper proxyHelper = new ProxyHelper(Program.protoHelper);

        private Label labelUpdateU;
        private CheckBox cbAutoUpdate;
        private CheckBox cbBinaryUpdate;
        private Label labelUpdateServer;
        private TextBox tbUpdateServer;
        private GroupBox gbProxy;
        private CheckBox cbUseProxy;
        private RadioButton rbDefaultProxy;
        private RadioButton rbUserDefinedProxy;
        private MyModernButton bProxy;

        /// <summary>
        /// The proxy as read from the service, and as the controls and the dialog changed it; it
        /// is written only when the two differ.
        /// </summary>
        private ProxyHelper.ProxyData loadedProxy = new ProxyHelper.ProxyData();
        /// <summary>
        /// Stays an empty ProxyData until UpdateControlsFromConfiguration runs. The click handlers
        /// and bProxy_Click edit only this object.
        /// </summary>
        private ProxyHelper.ProxyData proxy = new ProxyHelper.ProxyData();

        public UpdateSettingsPage()
        {
            labelUpdateU = new Label { Location = new Point(20, 20), Size = new Size(440, 20), Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel), Text = Lang.Get("SettingsUpdateUeberschrift") };
            cbAutoUpdate = NewCheckBox(this, 40, 55, "cbAutoUpdate", "SettingsUpdateAutmatischUpdatessuchen");
            cbBinaryUpdate = NewCheckBox(this, 40, 85, "cbBinaryUpdate", "SettingsUpdatePruduktupdatesInstallieren");
            // The handlers use Click rather than CheckedChanged, so setting Checked in
            // UpdateControlsFromConfiguration reports no modification.
            cbAutoUpdate.Click += (sender, e) => NotifyAboutControlModification();
            cbBinaryUpdate.Click += (sender, e) => NotifyAboutControlModification();
            labelUpdateServer = new Label { Location = new Point(40, 122), AutoSize = true, Text = Lang.Get("SettingsUpdateServer") };
            tbUpdateServer = new TextBox { Location = new Point(170, 119), Size = new Size(280, 21), Name = "tbUpdateServer" };
            // Unlike the checkboxes' Click, TextChanged also fires when code sets the text, as
            // UpdateControlsFromConfiguration does.
            tbUpdateServer.TextChanged += (sender, e) => NotifyAboutControlModification();
            gbProxy = new GroupBox { Location = new Point(40, 160), Size = new Size(410, 150), Text = Lang.Get("SettingsUpdateProxyeinstellungen") };
            cbUseProxy = NewCheckBox(gbProxy, 15, 25, "cbUseProxy", "SettingsUpdateProxyServer");
            rbDefaultProxy = new RadioButton { Location = new Point(35, 55), AutoSize = true, Name = "rbDefaultProxy", Text = Lang.Get("SettingsUpdateErweiterteDefault"), Cursor = Cursors.Hand };
            rbUserDefinedProxy = new RadioButton { Location = new Point(35, 85), AutoSize = true, Name = "rbUserDefinedProxy", Text = Lang.Get("SettingsUpdateErweiterteUserDefined"), Cursor = Cursors.Hand };
            // All three proxy controls share one handler, which copies their state into proxy and
            // refreshes the enabled states.
            rbDefaultProxy.Click += ProxyControl_Click;
            rbUserDefinedProxy.Click += ProxyControl_Click;
            cbUseProxy.Click += ProxyControl_Click;
            bProxy = new MyModernButton { Location = new Point(55, 112), Size = new Size(200, 26), Name = "bProxy", MyText = Lang.Get("SettingsUpdateErweiterteProxyeinstellungen"), Text = Lang.Get("SettingsUpdateErweiterteProxyeinstellungen") };
            bProxy.Click += bProxy_Click;
            // cbUseProxy and the two update checkboxes were already added to their parents by
            // NewCheckBox, so neither list contains them.
            gbProxy.Controls.AddRange(new Control[] { rbDefaultProxy, rbUserDefinedProxy, bProxy });
            Controls.AddRange(new Control[] { labelUpdateU, labelUpdateServer, tbUpdateServer, gbProxy });
            Name = "UpdateSettingsPage";
            Size = new Size(500, 374);
        }

        /// <summary>
        /// Adds the checkbox to parent itself, so callers must not add it again.
        /// </summary>
        private static CheckBox NewCheckBox(Control parent, int left, int top, string name, string textId)
        {
            CheckBox checkBox = new CheckBox { AutoSize = true, Location = new Point(left, top), Text = Lang.Get(textId), Name = name, Cursor = Cursors.Hand };
            parent.Controls.Add(checkBox);
            return checkBox;
        }

        protected override string DoGetTitle()
        {
            return Lang.Get("SettingsUpdate");
        }

        public override void UpdateControlsFromConfiguration()
        {
            RenmeVia.settings.SettingsList all = _settings._allSettings;
            // Null strings from the settings become empty, so the dialog never receives null.
            // ProxyPort is narrowed to ushort; in the default unchecked context a value above
            // 65535 wraps, so 65536 becomes 0.
            loadedProxy = new ProxyHelper.ProxyData { useProxy = all.UseProxy, useDefaultProxy = all.UseDefaultProxy, server = all.ProxyServer ?? "", port = (ushort)all.ProxyPort, user = all.ProxyUser ?? "", password = all.ProxyPassword ?? "" };
            // A separate object, so edits to proxy leave loadedProxy as it was read.
            proxy = Copy(loadedProxy);

            // Without a licence the options are shown off and locked, and RetrieveSettings leaves
            // them out.
            bool allowed = Program.IsConfigurationAllowed();
            cbAutoUpdate.Checked = allowed && all.AutoUpdate;
            // The binary-update flag comes from the UpdateSettings helper, not from the
            // SettingsList.
            cbBinaryUpdate.Checked = allowed && settings.ReadBinaryUpdate();
            tbUpdateServer.Text = allowed ? all.UpdateServer ?? "" : "";
            cbUseProxy.Checked = allowed && proxy.useProxy;
            rbDefaultProxy.Checked = allowed && proxy.useDefaultProxy;
            // When useDefaultProxy is false the user-defined button is checked even if no proxy is
            // used. SetControlStyle then disables both radio buttons.
            rbUserDefinedProxy.Checked = allowed && !proxy.useDefaultProxy;
            // bProxy and the radio buttons are not in this chain. SetControlStyle derives them
            // from cbUseProxy.Enabled, so they are disabled too without a licence.
            cbAutoUpdate.Enabled = cbBinaryUpdate.Enabled = tbUpdateServer.Enabled = cbUseProxy.Enabled = allowed;
            SetControlStyle();
        }

        private static ProxyHelper.ProxyData Copy(ProxyHelper.ProxyData data)
        {
            return new ProxyHelper.ProxyData { useProxy = data.useProxy, useDefaultProxy = data.useDefaultProxy, server = data.server, port = data.port, user = data.user, password = data.password };
        }

        /// <summary>
        /// The proxy kind is chosen only when a proxy is used; its settings only for the user's
        /// own proxy.
        /// </summary>
        private void SetControlStyle()
        {
            // For example, with a licence, cbUseProxy checked and the user-defined option chosen,
            // the radios and bProxy are enabled. Unchecking cbUseProxy disables all three.
            rbDefaultProxy.Enabled = rbUserDefinedProxy.Enabled = cbUseProxy.Enabled && cbUseProxy.Checked;
            bProxy.Enabled = rbUserDefinedProxy.Enabled && rbUserDefinedProxy.Checked;
        }

        private void ProxyControl_Click(object sender, EventArgs e)
        {
            // Reads the state back from the controls instead of toggling it, so proxy always
            // matches what is shown. The server, port, user and password are left untouched.
            proxy.useProxy = cbUseProxy.Checked;
            proxy.useDefaultProxy = rbDefaultProxy.Checked;
            SetControlStyle();
            NotifyAboutControlModification();
        }

        /// <summary>
        /// The dialog tests the proxy when closed with OK; its values are then kept. The stored
        /// password stays unless a new one is typed.
        /// </summary>
        private void bProxy_Click(object sender, EventArgs e)
        {
            // A port of 0 is shown as an empty box. The password box receives the placeholder from
            // settings, not the stored password.
            using (ProxyConfigurationDialog dialog = new ProxyConfigurationDialog(proxy.server, proxy.port == 0 ? "" : proxy.port.ToString(), proxy.user, settings.ReadProxyPasswordPlaceholder()))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    proxy.server = dialog.Server;
                    // ushort.Parse throws unless Port holds a number from 0 to 65535, so the
                    // dialog's OK must only be possible with such a port.
                    proxy.port = ushort.Parse(dialog.Port);
                    proxy.user = dialog.Username;
                    if (dialog.Password != "")
                    {
                        proxy.password = dialog.Password;
                    }
                    NotifyAboutControlModification();
                }
            }
        }

        public override SettingsAction RetrieveSettings()
        {
            SettingsAction action = new SettingsAction();
            // Without a licence the returned action is empty, so nothing is written.
            if (Program.IsConfigurationAllowed())
            {
                action.Settings.Add(settings.SetAutoUpdate(cbAutoUpdate.Checked));
                action.Settings.Add(settings.SetBinaryUpdate(cbBinaryUpdate.Checked));
                // The server text is sent exactly as typed, including when it is empty.
                action.Settings.Add(settings.SetUpdateServer(tbUpdateServer.Text));
                if (proxy != loadedProxy)
                {
                    action.MergeFrom(proxyHelper.SaveProxy(proxy));
                }
            }
            return action;
        }
    }
}
