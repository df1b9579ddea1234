using System;
using System.Drawing;
using System.Windows.Forms;

namespace antivirus
{
    /// <summary>
    /// With AutoCheck off, the base class no longer toggles on click; OnClick toggles after the
    /// Click handlers have run.
    /// </summary>
    class PasswordProtectedCheckBox : CheckBox
    {
        public PasswordProtectedCheckBox()
            : base()
        {
            this.AutoCheck = false;
        }
       
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Toggles after base.OnClick, so Click handlers still see the old state when they run.
            this.Checked = !this.Checked;
        }
    }

    /// <summary>
    /// we need to overwrite this special.
    /// when overwriting onenablechanged for PasswordProtectedCheckBox, color 
    /// changes are applied directly instead because onenablechanged is not invoked
    /// until enabled = true is assigned. Since DataBindings overwrite these colors changes are overwritten.
    /// we do not want to disable databindings. so we overwrite color colors.
    /// </summary>
    class PasswordProtectedColorCheckBox : PasswordProtectedCheckBox
    {
        public PasswordProtectedColorCheckBox()
            : base()
        {
        }

        /// <summary>
        /// Sets the text colour on every Enabled change, so a colour set elsewhere is overwritten
        /// whenever the state toggles.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                this.ForeColor = Color.Black;
            }
            else
            {
                this.ForeColor = Color.Beige;
            }
        }
    }
}
