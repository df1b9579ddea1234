/*
 * Stacks two single-line labels in a panel and forwards each label's click and mouse events to the
 * panel's own events, so the pair acts as one clickable item. Properties read and write both texts
 * and set both fonts, and Dispose removes the forwarding handlers before releasing the labels.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace antivirus
{
    public class DoubleLabel : Panel
	{
        private Label labelTop;
        private Label labelBottom;

        public DoubleLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fonts are write-only and go straight to the label.
        /// </summary>
        public Font LabelTopFont
		{
			set
			{
				this.labelTop.Font = value;
			}
		}

		public Font LabelBottomFont
		{
			set
			{
				this.labelBottom.Font = value;
			}
		}

		/// <summary>
		/// Text too wide for the label is cut with an ellipsis because InitializeComponent sets
		/// AutoEllipsis.
		/// </summary>
		public string LabelTopText
		{
			get
			{
				return this.labelTop.Text;
			}
			set
			{
				this.labelTop.Text = value;
			}
		}

		public string LabelBottomText
		{
			get
			{
				return this.labelBottom.Text;
			}
			set
			{
				this.labelBottom.Text = value;
			}
		}
		
		/// <summary>
		/// Event args pass through unchanged, so subscribers see the panel as sender but
		/// coordinates relative to the label: a click at (5,3) on labelBottom, docked at y=20 in
		/// the 35-high panel, arrives as (5,3).
		/// </summary>
		private void _Click(object sender, System.EventArgs e)
		{
			base.OnClick (e);
		}

		private void _MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseClick (e);
		}

		private void _MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDoubleClick (e);
		}

		private void _MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown (e);
		}
		
		/// <summary>
		/// labelTop docks to the top and labelBottom to the bottom. With the panel at 35 high and
		/// each label 15, a 5-pixel gap remains between them.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTop = new Label();
			this.labelBottom = new Label();
			this.SuspendLayout();

			this.labelTop.AutoEllipsis = true;
			this.labelTop.Dock = DockStyle.Top;
			this.labelTop.Location = new Point(0, 0);
			this.labelTop.BackColor = Color.Transparent;
			this.labelTop.Name = "label1";
			this.labelTop.Size = new Size(191, 15);
			this.labelTop.TabIndex = 0;
			this.labelTop.Text = "";
			this.labelTop.MouseClick += new System.Windows.Forms.MouseEventHandler(this._MouseClick);
			this.labelTop.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
			this.labelTop.Click += new System.EventHandler(this._Click);
			this.labelTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this._MouseDown);

			this.labelBottom.AutoEllipsis = true;
			this.labelBottom.Dock = DockStyle.Bottom;
			this.labelBottom.Location = new Point(0, 15);
			this.labelBottom.BackColor = Color.Transparent;
			this.labelBottom.Name = "label2";
			this.labelBottom.Size = new Size(191, 15);
			this.labelBottom.TabIndex = 1;
			this.labelBottom.Text = "";
			this.labelBottom.MouseClick += new System.Windows.Forms.MouseEventHandler(this._MouseClick);
			this.labelBottom.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
			this.labelBottom.Click += new System.EventHandler(this._Click);
			this.labelBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this._MouseDown);
			
			this.Controls.Add(this.labelBottom);
            this.Controls.Add(this.labelTop);
			this.Location = new Point(0, 0);
            this.Name = "CDoubleLabel";
            this.Size = new Size(250, 35);
			this.ResumeLayout(false);

			this.PerformLayout();
		}

        /// <summary>
        /// Each label is checked for null, unhooked, disposed and nulled, so a repeated call only
        /// reaches base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.labelTop != null)
                {
                    this.labelTop.MouseClick -= new System.Windows.Forms.MouseEventHandler(this._MouseClick);
                    this.labelTop.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
                    this.labelTop.Click -= new System.EventHandler(this._Click);
                    this.labelTop.MouseDown -= new System.Windows.Forms.MouseEventHandler(this._MouseDown);
                    this.labelTop.Dispose();
                    this.labelTop = null;
                }
                if (this.labelBottom != null)
                {
                    this.labelBottom.MouseClick -= new System.Windows.Forms.MouseEventHandler(this._MouseClick);
                    this.labelBottom.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
                    this.labelBottom.Click -= new System.EventHandler(this._Click);
                    this.labelBottom.MouseDown -= new System.Windows.Forms.MouseEventHandler(this._MouseDown);
                    this.labelBottom.Dispose();
                    this.labelBottom = null;
                }
            }
            
            base.Dispose(disposing);
        }
    }    
}
