using System;
using System.Drawing;
using System.Windows.Forms;

namespace evlevel
{
	/// <summary>
	/// Two lines of text for a cell of a CMyListView row. A click on it selects its row, like a
	/// click on the row, before the control's own MouseClick handlers run.
	/// </summary>
	public class CMyTextControl : UserControl
	{
		private Label labelTop;
		private Label labelBottom;

		public Label LabelTop
		{
			get { return labelTop; }
		}

		public Label LabelBottom
		{
			get { return labelBottom; }
		}

		public CMyTextControl()
		{
			labelTop = new Label();
			labelBottom = new Label();
			SuspendLayout();
			labelTop.Location = new Point(2, 2);
			labelTop.Size = new Size(240, 16);
			labelTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelTop.AutoEllipsis = true;
			labelBottom.Location = new Point(2, 18);
			labelBottom.Size = new Size(240, 16);
			labelBottom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			labelBottom.AutoEllipsis = true;
			foreach (Label label in new Label[] { labelTop, labelBottom })
			{
				label.BackColor = Color.Transparent;
				label.MouseClick += new MouseEventHandler(label_MouseClick);
				label.MouseDoubleClick += new MouseEventHandler(label_MouseDoubleClick);
			}
			Controls.Add(labelTop);
			Controls.Add(labelBottom);
			Size = new Size(245, 35);
			ResumeLayout(false);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			// The row is found by the control's place in the list, as CMyButtonControl does.
			CMyListView l = Parent as CMyListView;
			if (l != null)
			{
				l.setControlLocation(Location.X, Location.Y);
				l.CMyListView_MouseClick(this, e);
			}
			base.OnMouseClick(e);
		}

		private void label_MouseClick(object sender, MouseEventArgs e)
		{
			OnMouseClick(e);
		}

		private void label_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			OnMouseDoubleClick(e);
		}
	}
}
