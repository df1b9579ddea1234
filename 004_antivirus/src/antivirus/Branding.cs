using System;
using System.Collections;
using System.Drawing;
using System.IO;
using RenmeVia;

namespace antivirus
{
    /// <summary>
    /// The product's look: the images of the image folder (keyed by file name without ".png"),
    /// the program icon and the colours. A missing image reads as null.
    /// </summary>
    public static class Branding
    {
        public static Hashtable Images = new Hashtable();

        private static Icon _mainIcon;

        public static Icon MainIcon
        {
            get
            {
                if (_mainIcon == null)
                {
                    string file = Path.Combine(Folders.GetImageFolder(), "main_icon.ico");
                    if (File.Exists(file))
                    {
                        _mainIcon = new Icon(file);
                    }
                }
                return _mainIcon;
            }
        }

        public static Color MainWindowBackgroundColor = Color.FromArgb(193, 56, 40);
        public static Color WindowBackgroundColor = Color.White;
        public static Color WindowBackgroundColorImage = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// Color.Empty: the buttons keep the system look (MyModernButton paints only with a colour).
        /// </summary>
        public static Color ButtonColorNormal = Color.Empty;
        public static Color ButtonColorDisabled = Color.Empty;
        public static Color ButtonColorPressed = Color.Empty;
        public static Color ButtonColorHover = Color.Empty;
        public static Color UpdateButtonColorNormal = Color.Empty;
        public static bool fWindows8StyleButton = false;

        public static Color NaviColorChecked = Color.Black;
        public static Color NaviColorUnchecked = Color.White;
        public static Color NaviColorHover = Color.White;

        public static Color GuardSafe = Color.FromArgb(63, 159, 15);
        public static Color GuardPartlySafe = Color.FromArgb(217, 126, 6);
        public static Color GuardNotSafe = Color.FromArgb(197, 30, 4);

        public static Color ListHeaderBackground = Color.FromArgb(230, 230, 230);
        public static Color MenuStripColorBackground = SystemColors.Control;
        public static Color MenuStripColorForeground = SystemColors.ControlText;

        /// <summary>
        /// Loads every PNG of the image folder; an image that can't be read is left out.
        /// </summary>
        public static void LoadImagesFiles()
        {
            string folder = Folders.GetImageFolder();
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder, "*.png"))
            {
                try
                {
                    using (FileStream stream = File.OpenRead(file))
                    {
                        Images[Path.GetFileNameWithoutExtension(file)] = new Bitmap(Image.FromStream(stream));
                    }
                }
                catch (ArgumentException)
                {
                }
            }
        }

        public static Color removeAlpha(Color color)
        {
            return Color.FromArgb(255, color.R, color.G, color.B);
        }

        /// <summary>
        /// The window colour under a background image, or the plain one without.
        /// </summary>
        public static Color GetBackColor(Image backgroundImage)
        {
            return backgroundImage == null ? WindowBackgroundColor : WindowBackgroundColorImage;
        }
    }
}
