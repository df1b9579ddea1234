using System;
using System.Collections;
using System.Windows.Forms;

namespace evlevel
{
	/// <summary>
	/// Sorts list rows by the text of one column; order 1 ascending, -1 descending (0: all equal).
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		private int col;
		private int iSortOrder;

		public ListViewItemComparer()
		{
			col = 0;
		}

		public ListViewItemComparer(int column, int order)
		{
			col = column;
			iSortOrder = order;
		}

		public int Compare(object x, object y)
		{
			return String.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text) * iSortOrder;
		}
	}
}
