/*
 * A small window shown while a prerequisite installation runs. It shows a marquee bar and the
 * installation name read from the registry. Every 500 ms it refreshes that name, and it closes
 * itself once the registry reports an empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenmeVia;
using System.IO;

namespace antivirus
{
    public partial class PrerequisiteInstallation : Form
    {
        public PrerequisiteInstallation()
        {
            InitializeComponent();

            MaximizeBox = false;
            MinimizeBox = true;
            Icon = Icon.ExtractAssociatedIcon(Path.Combine(Folders.GetImageFolder(), "big_main_icon.ico"));

            // Lang is initialized before the Lang.Get calls below, which replace the designer's
            // placeholder texts.
            Lang.Initialize("vu");
            this.Text = Lang.Get("MainUpdateUpdategestartet");
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Value = progressBar.Maximum;
            timer.Enabled = true;
            // Every half second, timer_Tick refreshes the label and checks whether the
            // installation has finished.
            timer.Interval = 500;
            timer.Tick += new System.EventHandler(this.timer_Tick);
            label1.Text = Lang.Get("SettingsUpdateProduktupdatesJetztinstallieren");

            lBinary.Text = RegistryHelper.GetCurrentlyRunningPrerequisiteInstallation();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Reads the registry value twice per tick: once for the label and once for the check. The
        /// window closes when the second read returns an empty string.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            lBinary.Text = RegistryHelper.GetCurrentlyRunningPrerequisiteInstallation();
            if(RegistryHelper.GetCurrentlyRunningPrerequisiteInstallation() == string.Empty)
            {
                this.Close();
            }
        }
    }
}
