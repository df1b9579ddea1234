/*
 * A menu item whose click override only calls the base implementation.
 */
using System;
using System.Windows.Forms;

namespace antivirus
{
    class PasswordProtectedToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }
    }
}
