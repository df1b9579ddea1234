using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace renmevia
{
	public class CStaticFunctions
	{
		/// <summary>
		/// A FILETIME as the service sends it (decimal) becomes "dd.MM.yyyy HH:mm:ss", local time
		/// when localTime is set, else UTC. "0" (never) stays "0"; text that is no FILETIME gives "".
		/// </summary>
		public static string convertFiletimeToString(string filetime, bool localTime)
		{
			long value;
			if (filetime == "0")
				return "0";
			if (!long.TryParse(filetime, out value) || value < 0)
				return "";
			try
			{
				DateTime time = localTime ? DateTime.FromFileTime(value) : DateTime.FromFileTimeUtc(value);
				return time.ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);
			}
			catch (ArgumentOutOfRangeException)
			{
				return "";
			}
		}

		/// <summary>
		/// A version number (four bytes, highest first) becomes "a.b.c.d"; other text stays as it is.
		/// </summary>
		public static string ConvertVersionNumberBack(string version)
		{
			uint value;
			if (!uint.TryParse(version, out value))
				return version;
			return (value >> 24) + "." + ((value >> 16) & 0xFF) + "." + ((value >> 8) & 0xFF) + "." + (value & 0xFF);
		}

		/// <summary>
		/// Shortens a path for a one-line label: its start, "...", its end.
		/// </summary>
		public static string shortPath(string path)
		{
			const int max = 60;
			if (path == null || path.Length <= max)
				return path;
			return path.Substring(0, 20) + "..." + path.Substring(path.Length - (max - 23));
		}

		/// <summary>
		/// DropDown handler: widens a combo box's list to its widest item.
		/// </summary>
		public static void AdjustWidthComboBox_DropDown(object sender, EventArgs e)
		{
			ComboBox box = (ComboBox)sender;
			int width = box.DropDownWidth;
			using (Graphics g = box.CreateGraphics())
			{
				int scrollBar = box.Items.Count > box.MaxDropDownItems ? SystemInformation.VerticalScrollBarWidth : 0;
				foreach (object item in box.Items)
				{
					int itemWidth = (int)g.MeasureString(box.GetItemText(item), box.Font).Width + scrollBar;
					if (itemWidth > width)
						width = itemWidth;
				}
			}
			box.DropDownWidth = width;
		}
	}
}
