/*
 * A RadioButton that paints itself as a navigation tile. OnPaint lets the base paint, then draws a
 * background image chosen by btnState, an optional warning badge and icon, and finally a title and
 * a status text in a colour chosen by state. btnState changes on mouse enter and leave, on Checked
 * changes and on Warning changes. Each of those changes invalidates the control, so the next paint
 * shows the new image and colour. The image setters don't invalidate, so a new image appears only
 * at the next repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace antivirus
{
	public class MyNaviButton:RadioButton
	{
		/// <summary>
		/// Checked maps to no background image, so a checked tile is drawn on plain white.
		/// </summary>
		public enum BtnState{Normal,MouseOver,Checked};
		/// <summary>
		/// Scratch value that paintStatus_Text recomputes on every paint.
		/// </summary>
		Color _TextColor=Color.Black;
		Color _TextColorChecked=Color.Black;
		Color _TextColorUnchecked=Color.White;
		Color _TextColorMouseOver=Color.White;
		Image _ImageNormal=null;
		Image _ImageMouseOver=null;
		Image _ImageWarning=null;
		Image _ImageIcon=null;
		/// <summary>
		/// Stays null until the first paint, which replaces it with the control's Font. From then
		/// on the getter returns that font instead of null.
		/// </summary>
		Font statusfont=null;
		Font titelfont=null;
		bool _Warning;
		BtnState btnState=BtnState.Normal;
		bool CapturingMouse = false;
		private System.ComponentModel.IContainer components = null;

		string statustext="";
		string titeltext="";


		[Category("Navibutton Properties")] 
		[Description("Butten befindet sich im Status Warnung")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool Warning
		{
			get { return _Warning; }
			set {
				// OnWarningChanged runs only when the value really changes, so setting the same
				// value again causes no repaint.
				if(_Warning!=value)
				{
					_Warning=value;
					OnWarningChanged();
				}
			}
		}
		[Category("Navibutton Properties")] 
		[Description("Status Text des Buttons")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public  string StatusText
		{
			get{return statustext;}
			set{this.statustext=value;
				this.Invalidate();

			}
		}

		[Category("Navibutton Properties")] 
		[Description("Font des StatusTextes des Buttons")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public  Font StatusFont
		{
			get{return statusfont;}
			set{this.statusfont=value;
				this.Invalidate();
			}
		}


		[Category("Navibutton Properties")]
		[Description("Überschrift des Buttons")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public  string TitelText
		{
			get{return titeltext;}
			set{this.titeltext=value;
				this.Invalidate();
			}
		}

		[Category("Navibutton Properties")]
		[Description("Font des TitelTextes des Buttons")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public  Font TitelFont
		{
			get{return titelfont;}
			set{this.titelfont=value;
				this.Invalidate();
			}
		}


		[Category("Navibutton Properties")]
		[Description("Die Farbe des Textes des Navibuttons während des Status checked")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color TextcolorChecked
		{
			get { return _TextColorChecked; }
			set{_TextColorChecked=value; this.Invalidate();}
		}

		[Category("Navibutton Properties")]
		[Description("Die Farbe des Textes des Navibuttons während des Status unchecked")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color TextcolorUnchecked
		{
			get { return _TextColorUnchecked; }
			set{_TextColorUnchecked=value; this.Invalidate();}
		}

		[Category("Navibutton Properties")]
		[Description("Die Farbe des Textes des Navibuttons bei Mouseover")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Color TextColorMouseOver
		{
			get { return _TextColorMouseOver; }
			set{_TextColorMouseOver=value; this.Invalidate();}
		}

		[Browsable(true)] 
		[Category("Navibutton Properties")] 
		[Description("Image das Angezeigt wird wenn sich der Button im Normal-Zustand befindet")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageNormal
		{
			get { return _ImageNormal; }
			set{_ImageNormal=value;}
		}

		[Browsable(true)] 
		[Category("Navibutton Properties")] 
		[Description("Image das Angezeigt wird wenn sich der Button im MouseOver-Zustand befindet")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageMouseOver
		{
			get { return _ImageMouseOver; }
			set{_ImageMouseOver=value;}
		}
	
		[Browsable(true)] 
		[Category("Navibutton Properties")] 
		[Description("Symbol das in der rechten oberen Ecke im Warning - Zustand angezeigt wird.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageWarning
		{
			get { return _ImageWarning; }
			set{_ImageWarning=value;}
		}

		[Browsable(true)] 
		[Category("Navibutton Properties")] 
		[Description("Symbol das in der rechten oberen Ecke im Warning - Zustand angezeigt wird.")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public Image ImageIcon
		{
			get { return _ImageIcon; }
			set{_ImageIcon=value;}
		}

		

		public MyNaviButton():base()
		{
			InitializeComponent();

		}



		
		

		protected override void OnPaint(PaintEventArgs e)
		{
			// Order matters: the base radio-button drawing goes first, the tile image is drawn
			// over it, and the text is drawn last so it stays on top.
			base.OnPaint (e);
			paint_Image(e);
			paintStatus_Text(e);
		}
		private void paintStatus_Text(PaintEventArgs e)
		{
			if(e==null || e.Graphics==null)
			{
				return;
			}
			if(statusfont==null)
				statusfont=this.Font;
			if(titelfont==null)
				titelfont=this.Font;
			// Hover wins over Checked here. But btnState only becomes MouseOver while unchecked,
			// so a checked tile always uses TextcolorChecked.
			if(this.btnState==BtnState.MouseOver)
				this._TextColor=this._TextColorMouseOver;
			else
				if(this.Checked==true)
					this._TextColor=this._TextColorChecked;
			else
					this._TextColor=this._TextColorUnchecked;

			Rectangle rektangle=new Rectangle( 0,0,this.Width,this.Height);
			SizeF siztitel=e.Graphics.MeasureString(this.titeltext,this.titelfont);
			// TopLeft always yields (12,12) here, whatever the text size.
			Point titelpoint=Calculate_LeftEdgeTopEdge(ContentAlignment.TopLeft,rektangle,(int)siztitel.Width,(int)siztitel.Height);
			e.Graphics.DrawString(this.titeltext,this.titelfont,new SolidBrush( _TextColor) ,titelpoint.X,titelpoint.Y);

			SizeF siz=e.Graphics.MeasureString(this.statustext,this.statusfont);
			// MiddleLeft gives x=10 and y=(Height-textHeight)/2+12. For example, Height 80 and
			// text height 13 give 67/2=33 by integer division, so y=45.
			Point pt=Calculate_LeftEdgeTopEdge(ContentAlignment.MiddleLeft,rektangle,(int)siz.Width,(int)siz.Height);
			// Width-15 makes the status text wrap before the right edge. The height is the full
			// control height even though it starts at pt.Y, so its lower part lies outside the
			// control.
			Rectangle rektangle2=new Rectangle(pt.X,pt.Y,this.Width-15,this.Height);
			e.Graphics.DrawString(this.statustext,this.statusfont,new SolidBrush( _TextColor) ,rektangle2);
		}

		private void paint_Image(PaintEventArgs e)
		{
			if(e==null || e.Graphics==null)
			{
				return;
			}
			// The image is drawn at its own pixel size from the origin and is not scaled to the
			// control.
			Image iCurrent=GetCurrentImage(btnState);
			Graphics graph=e.Graphics;;
			if(iCurrent!=null)
				graph.DrawImage(iCurrent,0,0,iCurrent.Width,iCurrent.Height);
			else
				graph.Clear(Color.White);
			// The badge and the icon use fixed pixel positions, whatever the control's size, and
			// the icon is drawn after the badge.
			if(this.Warning && this._ImageWarning!=null)
				graph.DrawImageUnscaledAndClipped(_ImageWarning,new Rectangle(150,10,19,20));
			if(this._ImageIcon!=null)
				 graph.DrawImage(_ImageIcon,new Rectangle(140,30,30,32));
		}
	
	private Image GetCurrentImage(BtnState btnState)
		{
			switch (btnState)
			{
					
				case BtnState.MouseOver:return ImageMouseOver;
				case BtnState.Checked: return null;
				default: return ImageNormal;
					
			}
					
		}

		/// <summary>
		/// Returns the top-left point for a box of nWidth by nHeight inside rect. The left-aligned
		/// cases use fixed insets of 10 or 12 pixels, and MiddleLeft and BottomLeft also shift 12
		/// pixels down. The other cases sit flush against rect's edges. A value outside the nine
		/// cases leaves (0,0), and the result is then offset by rect's position.
		/// </summary>
		private Point Calculate_LeftEdgeTopEdge(ContentAlignment Alignment, Rectangle rect, int nWidth, int nHeight)
		{
			Point pt = new Point(0, 0);

			switch (Alignment)
			{
				case ContentAlignment.BottomCenter:
					pt.X = (rect.Width - nWidth) / 2;
					pt.Y = rect.Height - nHeight;
					break;

				case ContentAlignment.BottomLeft:
					pt.X = 12;
					pt.Y = rect.Height - nHeight+12;
					break;

				case ContentAlignment.BottomRight:
					pt.X = rect.Width - nWidth;
					pt.Y = rect.Height - nHeight;
					break;

				case ContentAlignment.MiddleCenter:
					pt.X = (rect.Width - nWidth) / 2;
					pt.Y = (rect.Height - nHeight) / 2;
					break;

				case ContentAlignment.MiddleLeft:
					pt.X = 10;
					pt.Y = (rect.Height - nHeight) / 2 +12;
					break;

				case ContentAlignment.MiddleRight:
					pt.X = rect.Width - nWidth;
					pt.Y = (rect.Height - nHeight) / 2;
					break;

				case ContentAlignment.TopCenter:
					pt.X = (rect.Width - nWidth) / 2;
					pt.Y = 0;
					break;

				case ContentAlignment.TopLeft:
					pt.X = 12;
					pt.Y = 12;
					break;

				case ContentAlignment.TopRight:
					pt.X = rect.Width - nWidth;
					pt.Y = 0;
					break;
			}
			
			pt.X += rect.Left;
			pt.Y += rect.Top;

			return pt;
		}

	

		

		/// <summary>
		/// A checked tile keeps its Checked state when the mouse leaves. Only an unchecked one goes
		/// back to Normal.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			if(CapturingMouse==false)
			{
				if(this.Checked==false)
				{
					btnState=BtnState.Normal;
					this.Invalidate();
				}
				
			}
			
		}

		/// <summary>
		/// Hover is ignored on a checked tile, so its look doesn't change under the mouse.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
				base.OnMouseEnter (e);
				if(this.Checked==false)
				{
					btnState=BtnState.MouseOver;
					this.Invalidate();
				}
				
		}
		/// <summary>
		/// Sets the state straight from Checked. This also clears any MouseOver state, because
		/// Checked wins.
		/// </summary>
		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged (e);
			if(this.Checked==false)
			{
				btnState=BtnState.Normal;
			}
			else
			{
				
					btnState=BtnState.Checked;
				
			}
			this.Invalidate();
		}
		/// <summary>
		/// Rebuilds the state from Checked alone, dropping MouseOver, then invalidates so the
		/// warning badge appears or disappears at the next paint.
		/// </summary>
		protected void OnWarningChanged()
		{
			if(this.Checked==false)
			{
				btnState=BtnState.Normal;
			}
			else
			{
				
				btnState=BtnState.Checked;
				
			}
			this.Invalidate();
		}
		/// <summary> 
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes only the designer container. The images and fonts assigned through
			// properties are left to their owners.
			if( disposing )
				if (components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
