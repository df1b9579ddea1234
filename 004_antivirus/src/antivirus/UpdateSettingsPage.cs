using System;
using System.Drawing;
using System.Windows.Forms;
using action;

namespace antivirus
{
    /// <summary>
    /// Settings page of the update: automatic update, product (binary) updates and the proxy the
    /// update uses (set in ProxyConfigurationDialog). Locked without a licence, as the other pages.
    /// </summary>
    class UpdateSettingsPage : SettingsPageDesignerHelper
    {
        private readonly RenmeVia.settings.UpdateSettings settings = new RenmeVia.settings.UpdateSettings(Program.protoHelper);

        private Label labelUpdateU;
        private CheckBox cbAutoUpdate;
        private CheckBox cbBinaryUpdate;
        private CheckBox cbUseProxy;
        private MyModernButton bProxy;

        /// <summary>
        /// The proxy values the dialog returned; null until it was closed with OK.
        /// </summary>
        private ProxyConfigurationDialog proxyDialog;

        public UpdateSettingsPage()
        {
            labelUpdateU = new Label { Location = new Point(20, 20), Size = new Size(440, 20), Font = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Pixel), Text = RenmeVia.Lang.Get("SettingsUpdateUeberschrift") };
            cbAutoUpdate = NewCheckBox(60, "SettingsUpdateAutomatisch");
            cbBinaryUpdate = NewCheckBox(95, "SettingsUpdateProduktupdates");
            cbUseProxy = NewCheckBox(130, "SettingsUpdateProxyVerwenden");
            bProxy = new MyModernButton { Location = new Point(60, 165), Size = new Size(160, 26), MyText = RenmeVia.Lang.Get("SettingsUpdateProxyEinstellungen"), Text = RenmeVia.Lang.Get("SettingsUpdateProxyEinstellungen"), Name = "bProxy" };
            bProxy.Click += bProxy_Click;
            cbUseProxy.CheckedChanged += (sender, e) => bProxy.Enabled = cbUseProxy.Checked && cbUseProxy.Enabled;
            Controls.AddRange(new Control[] { labelUpdateU, cbAutoUpdate, cbBinaryUpdate, cbUseProxy, bProxy });
            Name = "UpdateSettingsPage";
            Size = new Size(500, 374);
        }

        private CheckBox NewCheckBox(int top, string textId)
        {
            CheckBox checkBox = new CheckBox { AutoSize = true, Location = new Point(40, top), Text = RenmeVia.Lang.Get(textId), Name = textId, Cursor = Cursors.Hand };
            checkBox.Click += (sender, e) => NotifyAboutControlModification();
            return checkBox;
        }

        protected override string DoGetTitle()
        {
            return RenmeVia.Lang.Get("SettingsUpdate");
        }

        public override void UpdateControlsFromConfiguration()
        {
            bool allowed = Program.IsConfigurationAllowed();
            cbAutoUpdate.Checked = allowed && _settings._allSettings.AutoUpdate;
            cbBinaryUpdate.Checked = allowed && settings.ReadBinaryUpdate();
            cbUseProxy.Checked = allowed && _settings._allSettings.UseProxy;
            cbAutoUpdate.Enabled = cbBinaryUpdate.Enabled = cbUseProxy.Enabled = allowed;
            bProxy.Enabled = allowed && cbUseProxy.Checked;
            proxyDialog = null;
        }

        private void bProxy_Click(object sender, EventArgs e)
        {
            RenmeVia.settings.SettingsList all = _settings._allSettings;
            ProxyConfigurationDialog dialog = new ProxyConfigurationDialog(all.ProxyServer ?? "", all.ProxyPort == 0 ? "" : all.ProxyPort.ToString(), all.ProxyUser ?? "", settings.ReadProxyPasswordPlaceholder());
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                proxyDialog = dialog;
                NotifyAboutControlModification();
            }
        }

        public override SettingsAction RetrieveSettings()
        {
            SettingsAction action = new SettingsAction();
            if (Program.IsConfigurationAllowed())
            {
                action.Settings.Add(settings.SetAutoUpdate(cbAutoUpdate.Checked));
                action.Settings.Add(settings.SetBinaryUpdate(cbBinaryUpdate.Checked));
                action.Settings.Add(settings.SetUseProxy(cbUseProxy.Checked));
                if (proxyDialog != null)
                {
                    int.TryParse(proxyDialog.Port, out int port);
                    action.Settings.Add(settings.SetProxyServer(proxyDialog.Server));
                    action.Settings.Add(settings.SetProxyPort(port));
                    action.Settings.Add(settings.SetProxyUser(proxyDialog.Username));
                    action.Settings.Add(settings.SetProxyPassword(proxyDialog.Password));
                }
            }
            return action;
        }
    }
}
