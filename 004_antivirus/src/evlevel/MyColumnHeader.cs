using System;
using System.Windows.Forms;

namespace evlevel
{
	/// <summary>
	/// A column of CMyListView that can be hidden: MyColumnHeaderCollection takes it out of the
	/// list when Visible goes false and puts it back at its place (by ColumnID) when it goes true.
	/// </summary>
	public class MyColumnHeader : ColumnHeader
	{
		private static int nextColumnID;
		private bool visible = true;
		private readonly int columnID = nextColumnID++;

		public event EventHandler VisibleChanged;

		public MyColumnHeader(string text, int width, HorizontalAlignment textAlign)
		{
			Text = text;
			Width = width;
			TextAlign = textAlign;
		}

		public MyColumnHeader(ColumnHeader column)
			: this(column.Text, column.Width, column.TextAlign)
		{
		}

		/// <summary>
		/// The column's place among all columns, hidden ones included.
		/// </summary>
		public int ColumnID
		{
			get { return columnID; }
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible == value)
					return;
				visible = value;
				if (VisibleChanged != null)
					VisibleChanged(this, EventArgs.Empty);
			}
		}
	}
}
