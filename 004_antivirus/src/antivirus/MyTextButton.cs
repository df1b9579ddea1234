/*
 * A Button that draws an extra string, MyText, over its normal painting, using the control's Font,
 * ForeColor and TextAlign. It switches to fixed colours when Enabled changes. The public static
 * GetStringFormat turns a ContentAlignment into the StringFormat used for that drawing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace antivirus
{
	public class MyTextButton : System.Windows.Forms.Button
	{
		
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Painted in addition to the base Text, so if Text is also set both strings appear.
		/// </summary>
		string mytext="";
		bool myvisible=true;

		[Category("MyText")]
		[Description("Text der die Schiftgröße nie verändert")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public string MyText
		{
			get{return this.mytext;}
			set{this.mytext=value;
				this.Invalidate();
			}

		}
		[Category("MyVisible")]
		[Description("setzt fest ob das objekt sichtbar ist oder nicht")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public bool MyVisible
		{
			get{return this.myvisible;}
			// Keeps its own copy of the flag. Changing Visible directly does not update what
			// MyVisible returns.
			set{this.myvisible=value;
			this.Visible=value;
			}
			
		}
		public MyTextButton()
		{
			InitializeComponent();
		
		}
		public MyTextButton(System.ComponentModel.IContainer container)
		{
			
			// Registering with the container means the button is disposed along with it. A null
			// container throws here.
			container.Add(this);

			InitializeComponent();
		}
		
		/// <summary>
		/// Every Enabled change overwrites ForeColor and BackColor. Disabled gives grey 200,200,200
		/// on white, and enabled gives 20,20,20 on 240,240,240, so colours set in the designer are
		/// lost.
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
			if(this.Enabled==false)
			{
				this.ForeColor=Color.FromArgb(200,200,200);
				this.BackColor=Color.White;
			}
			else
			{
				this.ForeColor=Color.FromArgb(20,20,20);
				this.BackColor=Color.FromArgb(240,240,240);
			}
		}
		/// <summary>
		/// Lets subclasses run the base Enabled handling without this class's recolouring.
		/// </summary>
		protected void BaseInvokeOnEnabledChanged(EventArgs e)
		{
				base.OnEnabledChanged (e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			paintMy_Text(e);
		}
		private void paintMy_Text(PaintEventArgs e)
		{
			// Runs before the null checks, so an undefined TextAlign value throws even when there
			// is nothing to draw.
			StringFormat stringFormat=GetStringFormat(this.TextAlign);
			if(e==null)
			{
				return;
			}
			if(e.Graphics==null)
			{
				return;
			}

			
			// Laid out in ClientRectangle, so the alignment is relative to the whole button face
			// and the text sits on top of the base painting.
			e.Graphics.DrawString(this.mytext,this.Font,new SolidBrush(this.ForeColor),ClientRectangle,stringFormat);
			
		}
		public static StringFormat GetStringFormat(ContentAlignment contentAlignment)
		{
			// ContentAlignment values are single flags, so a combination such as TopLeft|TopRight
			// is not defined and is rejected here.
			if (!Enum.IsDefined(typeof(ContentAlignment), contentAlignment))
				throw new InvalidEnumArgumentException("contentAlignment", (int)contentAlignment,
					typeof(ContentAlignment));
			StringFormat stringFormat = new StringFormat();
			// LineAlignment sets the vertical position and Alignment the horizontal one. For
			// example, BottomRight becomes Far for both, and MiddleLeft becomes Center vertically
			// and Near horizontally.
			switch (contentAlignment)
			{
				case ContentAlignment.MiddleCenter:
					stringFormat.LineAlignment = StringAlignment.Center;
					stringFormat.Alignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleLeft:
					stringFormat.LineAlignment = StringAlignment.Center;
					stringFormat.Alignment = StringAlignment.Near;
					break;
				case ContentAlignment.MiddleRight:
					stringFormat.LineAlignment = StringAlignment.Center;
					stringFormat.Alignment = StringAlignment.Far;
					break;
				case ContentAlignment.TopCenter:
					stringFormat.LineAlignment = StringAlignment.Near;
					stringFormat.Alignment = StringAlignment.Center;
					break;
				case ContentAlignment.TopLeft:
					stringFormat.LineAlignment = StringAlignment.Near;
					stringFormat.Alignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopRight:
					stringFormat.LineAlignment = StringAlignment.Near;
					stringFormat.Alignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomCenter:
					stringFormat.LineAlignment = StringAlignment.Far;
					stringFormat.Alignment = StringAlignment.Center;
					break;
				case ContentAlignment.BottomLeft:
					stringFormat.LineAlignment = StringAlignment.Far;
					stringFormat.Alignment = StringAlignment.Near;
					break;
				case ContentAlignment.BottomRight:
					stringFormat.LineAlignment = StringAlignment.Far;
					stringFormat.Alignment = StringAlignment.Far;
					break;
			}
			return stringFormat;
		}

		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here, and only on an explicit Dispose call.
			if( disposing )
				if (components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Visible=true;
		}
		#endregion
	}

	

}
