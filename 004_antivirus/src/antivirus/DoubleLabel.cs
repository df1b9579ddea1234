using System;
using System.Windows.Forms;
using System.Drawing;

namespace antivirus
{
    /// <summary>
    /// Panel with two text lines whose mouse actions are raised as the panel's own events, so the
    /// host subscribes only to the panel.
    /// </summary>
    public class DoubleLabel : Panel
	{
        private Label label1;
        private Label label2;

        public DoubleLabel()
        {
            InitializeComponent();
        }

        public Font LabelTopFont
		{
			set
			{
				this.label1.Font = value;
			}
		}

		public Font LabelBottomFont
		{
			set
			{
				this.label2.Font = value;
			}
		}

		public string LabelTopText
		{
			get
			{
				return this.label1.Text;
			}
			set
			{
				this.label1.Text = value;
			}
		}

		public string LabelBottomText
		{
			get
			{
				return this.label2.Text;
			}
			set
			{
				this.label2.Text = value;
			}
		}
		
		private void _Click(object sender, System.EventArgs e)
		{
			// Raises the panel's Click with the label's arguments, so a click on either label
			// reaches the panel's subscribers.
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
		/// label1 docks to the top and label2 to the bottom. With the panel at 35 high and each
		/// label 15, a 5-pixel gap remains between them.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.label2 = new Label();
			this.SuspendLayout();

			this.label1.AutoEllipsis = true;
			this.label1.Dock = DockStyle.Top;
			this.label1.Location = new Point(0, 0);
			this.label1.BackColor = Color.Transparent;
			this.label1.Name = "label1";
			this.label1.Size = new Size(191, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "";
			this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(this._MouseClick);
			this.label1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
			this.label1.Click += new System.EventHandler(this._Click);
			this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this._MouseDown);

			this.label2.AutoEllipsis = true;
			this.label2.Dock = DockStyle.Bottom;
			this.label2.Location = new Point(0, 15);
			this.label2.BackColor = Color.Transparent;
			this.label2.Name = "label2";
			this.label2.Size = new Size(191, 15);
			this.label2.TabIndex = 1;
			this.label2.Text = "";
			this.label2.MouseClick += new System.Windows.Forms.MouseEventHandler(this._MouseClick);
			this.label2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
			this.label2.Click += new System.EventHandler(this._Click);
			this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this._MouseDown);
			
			this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
			this.Location = new Point(0, 0);
            this.Name = "CDoubleLabel";
            this.Size = new Size(250, 35);
			this.ResumeLayout(false);

			this.PerformLayout();
		}

        /// <summary>
        /// Unhooks the forwarding handlers before disposing each label. Nulling the fields makes a
        /// repeated Dispose skip them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.label1 != null)
                {
                    this.label1.MouseClick -= new System.Windows.Forms.MouseEventHandler(this._MouseClick);
                    this.label1.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
                    this.label1.Click -= new System.EventHandler(this._Click);
                    this.label1.MouseDown -= new System.Windows.Forms.MouseEventHandler(this._MouseDown);
                    this.label1.Dispose();
                    this.label1 = null;
                }
                if (this.label2 != null)
                {
                    this.label2.MouseClick -= new System.Windows.Forms.MouseEventHandler(this._MouseClick);
                    this.label2.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
                    this.label2.Click -= new System.EventHandler(this._Click);
                    this.label2.MouseDown -= new System.Windows.Forms.MouseEventHandler(this._MouseDown);
                    this.label2.Dispose();
                    this.label2 = null;
                }
            }
            
            base.Dispose(disposing);
        }
    }    
}
