/*
 * A Windows Forms radio button that paints itself instead of using the default look. The mouse and
 * checked-change handlers set btnState and call Invalidate. OnPaint then draws a background image
 * chosen from that state, plus optional warning and icon overlays at fixed pixel positions. Last
 * it draws a title line and a status line, placed by Calculate_LeftEdgeTopEdge.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace evlevel
{
	/// <summary>
	/// Zusammenfassung für MyButton
	/// </summary>
	public class CMyNaviButton : System.Windows.Forms.RadioButton
	{
		#region Funktionen
		/// <summary>
		/// Buttonstati
		/// </summary>
		public enum BtnState
		{
			/// <summary>
			/// Only one state applies at a time, and Checked outranks MouseOver because the mouse
			/// handlers leave the state alone while the button is checked.
			/// </summary>
			Normal = 0,
			MouseOver = 1,
			Checked = 2
		}
		#endregion

		#region Eigenschaftsvariablen
		private Color textcolor = Color.Black;
		private Image _ImageNormal = null;
		private Image _ImageMouseOver = null;
		private Image _ImageWarning = null;
		private Image _ImageIcon = null;
		private String statustext = "";
		private String titeltext = "";
		/// <summary>
		/// Null until the first paint, when paintStatus_Text fills it with the control Font, so the
		/// getter can return null before the button is first drawn.
		/// </summary>
		private Font statusfont = null;
		private Font titelfont = null;
		private Boolean _Warning = false;
		#endregion

		#region Private Felder
		private BtnState btnState;
		private Boolean CapturingMouse;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Eigenschaften

		[Category("Appearance")]
        [Description("Butten befindet sich im Status Warnung")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Boolean Warning
		{
			get
			{
				return _Warning;
			}
			set
			{
				// The change check stops repeated assignments of the same value from resetting the
				// button state and repainting.
				if (_Warning != value)
				{
					_Warning = value;
					this.OnWarningChanged();
				}
			}
		}
        [Description("Status Text des Buttons")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("StatusText")]
		public String StatusText
		{
			get
			{
				return statustext;
			}
			set
			{
				statustext = value;
				Invalidate();
			}
		}
		[Category("StatusText")]
		[RefreshProperties(RefreshProperties.Repaint)]
        [Description("Font des StatusTextes des Buttons")]
		public Font StatusFont
		{
			get
			{
				return statusfont;
			}
			set
			{
				statusfont = value;
				Invalidate();
			}
		}
		[Description("Überschrift des Buttons")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Category("TitelText")]
		public String TitelText
		{
			get
			{
				return titeltext;
			}
			set
			{
				titeltext = value;
				this.Invalidate();
			}
		}
		[Category("TitelText")]
		[Description("Font des TitelTextes des Buttons")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Font TitelFont
		{
			get
			{
				return titelfont;
			}
			set
			{
				titelfont = value;
				this.Invalidate();
			}
		}

		[
		Browsable(true), Category("Appearance"), RefreshProperties(RefreshProperties.Repaint),
		Description("Image das Angezeigt wird wenn sich der Button im Normal-Zustand befindet")
		]
		public Image ImageNormal
		{
			get
			{
				return _ImageNormal;
			}
			set
			{
				_ImageNormal = value;
			}
		}

		[
		Category("Appearance"), RefreshProperties(RefreshProperties.Repaint),
		Description("Image das Angezeigt wird wenn sich der Button im MouseOver-Zustand befindet")
		, Browsable(true)
		]
		public Image ImageMouseOver
		{
			get
			{
				return _ImageMouseOver;
			}
			set
			{
				_ImageMouseOver = value;
			}
		}

		[
		Browsable(true), Category("Appearance"),
		RefreshProperties(RefreshProperties.Repaint),
		Description("Symbol das in der rechten oberen Ecke im Warning - Zustand angezeigt wird.")
		]
		public Image ImageWarning
		{
			get
			{
				return _ImageWarning;
			}
			set
			{
				_ImageWarning = value;
			}
		}
		#endregion
		#region neu Icon

		[
		Category("Appearance"), RefreshProperties(RefreshProperties.Repaint),
		Browsable(true),
		Description("Symbol das in der rechten oberen Ecke im Warning - Zustand angezeigt wird.")		
		]
		public Image ImageIcon
		{
			get
			{
				return _ImageIcon;
			}
			set
			{
				_ImageIcon = value;
			}
		}
		#endregion

		/// <summary>
		/// onpaint event
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The image is drawn first, so the title and status text land on top of it and are not
			// wiped by the white clear.
			this.paint_Image(e);

			this.paintStatus_Text(e);

		}

		private void paintStatus_Text(PaintEventArgs e)
		{
			if (e == null || e.Graphics == null) return;

			if (statusfont == null)
				statusfont = this.Font;

			if (titelfont == null)
				titelfont = this.Font;

			// A checked button has no background image and is cleared to white, so it gets black
			// text, while white text is used over the normal and hover images.
			if (this.Checked)
			{
				textcolor = Color.Black;
			}
			else
			{
				textcolor = Color.White;
			}

			Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

			SizeF titelsize = e.Graphics.MeasureString(titeltext, titelfont);
			Point startpos = this.Calculate_LeftEdgeTopEdge(System.Drawing.ContentAlignment.TopLeft, rect, (int)titelsize.Width, (int)titelsize.Height);

			e.Graphics.DrawString(titeltext, titelfont, new SolidBrush(textcolor), startpos.X, startpos.Y);

			SizeF statussize = e.Graphics.MeasureString(statustext, statusfont);
			// MiddleLeft centres the status line vertically and shifts it 12 pixels down: with a
			// height of 60 and a text height of 14 it starts at (10, 35).
			Point f = this.Calculate_LeftEdgeTopEdge(System.Drawing.ContentAlignment.MiddleLeft, rect, (int)statussize.Width, (int)statussize.Height);

			e.Graphics.DrawString(statustext, statusfont, new SolidBrush(textcolor), f.X, f.Y);

		}
		private void paint_Image(PaintEventArgs e)
		{
			if (e == null || e.Graphics == null) return;

			Image MyImage = GetCurrentImage(this.btnState);
			Graphics g = e.Graphics;

			if (MyImage != null)
				g.DrawImage(MyImage, 0, 0, MyImage.Width, MyImage.Height);
			else g.Clear(Color.White);

			if (this.Warning == true && _ImageWarning != null)
			{
				// The warning and icon overlays sit at fixed pixel rectangles that reach x 169 and
				// 170, so on a narrower button they are clipped at the control edge.
				g.DrawImageUnscaledAndClipped(this._ImageWarning, new Rectangle(150, 10, 19, 20));

			}
			if (_ImageIcon != null)
			{
				g.DrawImage(this._ImageIcon, new Rectangle(140, 30, 30, 32));
			}
		}
		#region Bild anzeigen
		private Image GetCurrentImage(BtnState btnState)
		{
			switch (btnState)
			{
				case BtnState.MouseOver:
					return this.ImageMouseOver;
				case BtnState.Checked:
					// Checked has no image of its own, and returning null makes paint_Image clear
					// to white instead.
					return null;
				default:
					return this.ImageNormal;
			}

		}
		#endregion

		/// <summary>
		/// Returns the top-left point at which a block of nWidth by nHeight is drawn inside rect.
		/// Integer division truncates odd remainders, and only TopLeft and MiddleLeft are used in
		/// this class, with fixed left margins instead of the measured width.
		/// </summary>
		private Point Calculate_LeftEdgeTopEdge(ContentAlignment Alignment, Rectangle rect, Int32 nWidth, Int32 nHeight)
		{
			Point point = new Point(0, 0);
			switch (Alignment)
			{
				case ContentAlignment.BottomCenter:
				{
					point.X = (rect.Width - nWidth) / 2;
					point.Y = rect.Height - nHeight;
					break;
				}
				case ContentAlignment.BottomLeft:
				{
					point.X = 12;
					point.Y = (rect.Height - nHeight) + 12;
					break;
				}
				case ContentAlignment.BottomRight:
				{
					point.X = rect.Width - nWidth;
					point.Y = rect.Height - nHeight;
					break;
				}
				case ContentAlignment.MiddleCenter:
				{
					point.X = (rect.Width - nWidth) / 2;
					point.Y = (rect.Height - nHeight) / 2;
					break;
				}
				case ContentAlignment.MiddleLeft:
				{
					point.X = 10;
					point.Y = ((rect.Height - nHeight) / 2)+ 12;
					break;
				}
				case ContentAlignment.MiddleRight:
				{
					point.X = rect.Width - nWidth;
					point.Y = (rect.Height - nHeight) / 2;
					break;
				}
				case ContentAlignment.TopCenter:
				{
					point.X = (rect.Width - nWidth) / 2;
					point.Y = 0;
					break;
				}
				case ContentAlignment.TopLeft:
				{
					point.X = 12;
					point.Y = 12;
					break;
				}
				case ContentAlignment.TopRight:
				{
					point.X = rect.Width - nWidth;
					point.Y = 0;
					break;
				}
			}
			// Callers in this class build rect at 0,0, so these offsets add nothing there, but
			// they keep the result correct for a rectangle placed elsewhere.
			point.X += rect.Left;
			point.Y += rect.Top;
			return point;
		}


		// die haupt-Event-Handler

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// A checked button keeps its Checked state when the mouse leaves; otherwise hover ends
			// and the normal image returns.
			if (!(this.CapturingMouse || this.Checked))
			{
				this.btnState = BtnState.Normal;
				this.Invalidate();
			}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			// Hover is ignored while the button is checked, so the checked appearance is not
			// replaced by the hover image.
			if (!this.Checked)
			{
				this.btnState = BtnState.MouseOver;
				this.Invalidate();
			}
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			// Unchecking, as when another radio button in the same container is selected, always
			// returns to Normal, even if the mouse is still over the button.
			if (this.Checked)
			{
				this.btnState = BtnState.Checked;
			}
			else
			{
				this.btnState = BtnState.Normal;
			}
			this.Invalidate();
		}
		protected void OnWarningChanged()
		{
			// The state is recomputed from Checked alone, so a button under the mouse drops from
			// MouseOver to Normal when its warning flag changes; the repaint shows or hides the
			// warning overlay.
			if (this.Checked)
			{
				this.btnState = BtnState.Checked;
			}
			else
			{
				this.btnState = BtnState.Normal;
			}
			this.Invalidate();

		}


		public CMyNaviButton()
		{
			// Erforderlich für die Windows.Forms-Klassen-Designunterstützung
			InitializeComponent();

		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is the container created in InitializeComponent, and it is disposed only
			// on an explicit Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
	}
}
