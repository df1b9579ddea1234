using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace evlevel
{
	/// <summary>
	/// Button that draws MyText in its client area with the button's Font and TextAlign, on top of
	/// what the base draws, so its size stays whatever the text.
	/// </summary>
	public class CMyTextButton : Button
	{
		private string mytext = "";
		private bool myvisible = true;

		public CMyTextButton()
		{
		}

		/// <summary>
		/// The container disposes the button with its form.
		/// </summary>
		public CMyTextButton(IContainer container)
		{
			container.Add(this);
		}

		[Category("MyText")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string MyText
		{
			get { return mytext; }
			set
			{
				mytext = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Mirrored into Visible.
		/// </summary>
		[Category("MyVisible")]
		public bool MyVisible
		{
			get { return myvisible; }
			set
			{
				myvisible = value;
				Visible = value;
			}
		}

		/// <summary>
		/// Disabled: grey text on white; enabled: near-black text on light grey.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			ForeColor = Enabled ? Color.FromArgb(20, 20, 20) : Color.FromArgb(200, 200, 200);
			BackColor = Enabled ? Color.FromArgb(240, 240, 240) : Color.White;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(ForeColor))
			{
				int align = (int)TextAlign;
				// ContentAlignment: 0x7 top, 0x70 middle, 0x700 bottom row; 0x111 left, 0x222 centre column.
				format.LineAlignment = (align & 0x7) != 0 ? StringAlignment.Near : (align & 0x70) != 0 ? StringAlignment.Center : StringAlignment.Far;
				format.Alignment = (align & 0x111) != 0 ? StringAlignment.Near : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
				e.Graphics.DrawString(mytext, Font, brush, ClientRectangle, format);
			}
		}
	}
}
