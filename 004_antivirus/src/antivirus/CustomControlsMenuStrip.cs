/*
 * Builds a menu strip coloured from Branding whose renderer is a CustomToolStripRenderer carrying
 * a theme colour. Setting ThemeColor builds a new renderer so the new colour reaches it. The
 * renderer keeps only the colour it is given, or red if built without one.
 */
using System.Windows.Forms;

namespace antivirus
{
    public class CustomControlsMenuStrip : System.Windows.Forms.MenuStrip
    {
        private System.Drawing.Color _themeColor = Branding.MenuStripColorBackground;

        public CustomControlsMenuStrip()
        {
            this.BackColor = Branding.MenuStripColorBackground;
            this.ForeColor = Branding.MenuStripColorForeground;
            this.Renderer = new CustomToolStripRenderer(_themeColor);
        }

        public System.Drawing.Color ThemeColor
        {
            get { return _themeColor; }
            set
            {
                _themeColor = value;
                // A fresh renderer is needed because the old one holds its own copy of the
                // previous colour.
                this.Renderer = new CustomToolStripRenderer(_themeColor);
            }
        }
    }

    internal class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        System.Drawing.Color _color = System.Drawing.Color.Red;

        public CustomToolStripRenderer() : base()
        {
        }

        public CustomToolStripRenderer(System.Drawing.Color color) : base()
        {
            _color = color;
        }
    }
}
