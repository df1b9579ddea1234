/*
 * Supplies the colors and font for list-view cells as read-only static properties, each forwarding
 * to MyColors or MyFonts on every get, so nothing is cached and a read always reflects those
 * helpers' current values.
 */
using System.Drawing;

namespace antivirus
{
    /// <summary>
    /// sets up the Color and Font for the cells
    /// </summary>
    public static class ListViewDesigns
    {
        public static Color foreColor
        {
            get
            {
                return MyColors.getForeColorNormalControl();
            }
        }
        public static Color backColor
        {
            get
            {
                return MyColors.getBackColorNormalControl();
            }
        }
        public static Color foreColorSelected
        {
            get
            {
                return MyColors.getForeColorSelectedControl();
            }
        }
        /// <summary>
        /// This reads the same helper that MyListView_oL_acI_TextBox.OnBackColorChanged compares
        /// against before calling Select.
        /// </summary>
        public static Color backColorSelected
        {
            get
            {
                return MyColors.getBackColorSelectedControl();
            }
        }
        public static Font font
        {
            get
            {
                return MyFonts.getFontNormal();
            }
        }
    }
}
