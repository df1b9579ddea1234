/*
 * Shows a strip of three 20-pixel buttons and re-raises each button's click and mouse events as
 * events of the strip itself, so a container subscribes once on the control instead of on every
 * button. InitializeComponent creates and wires the buttons, the constructor then clears their
 * background color, and Dispose unhooks the same four handlers before releasing each button.
 */
using System;
using System.	ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace antivirus
{
    public class CTripleButtonControl : UserControl
    {
        private Button bEdit;
        private Button bDelete;
        /// <summary>
        /// bCancel shares bEdit's location (2,5) and starts hidden, so when shown it fills the same
        /// slot as bEdit.
        /// </summary>
        private Button bCancel;
       
        public CTripleButtonControl()
        {
            this.InitializeComponent();
			// Transparency is set after InitializeComponent so it overrides the defaults from
			// there, and ResumeLayout(false) skips a layout pass because only colors change.
			this.SuspendLayout();
			
            this.bEdit.BackColor = System.Drawing.Color.Transparent;
			this.bDelete.BackColor = System.Drawing.Color.Transparent;
			this.bCancel.BackColor = System.Drawing.Color.Transparent;
			
			this.ResumeLayout(false);
	    }
		
		public Button ButtonEdit
		{
			get
			{
				return this.bEdit;
			}
			set
			{
				this.bEdit = value;
			}
		}
		
		public Button ButtonDelete
		{
			get
			{
				return this.bDelete;
			}
			set
			{
				this.bDelete = value;
			}
		}
		
		public Button ButtonCancel
		{
			get
			{
				return this.bCancel;
			}
			set
			{
				this.bCancel = value;
			}
		}
		
		/// <summary>
		/// The four handlers pass the button's event args on unchanged, so subscribers see this
		/// control as sender but mouse coordinates relative to the button: a click at (10,10) on
		/// bDelete arrives as (10,10), not (37,15).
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
        /// bEdit sits at x=2 and bDelete at x=27, leaving a 5-pixel gap after bEdit's 20-pixel
        /// width, and the 57-by-25 control size holds both.
        /// </summary>
        private void InitializeComponent()
        {
			this.bEdit = new Button();
			this.bDelete = new Button();
			this.bCancel = new Button();
			
			this.bEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bEdit.Location = new System.Drawing.Point(2, 5);
			this.bEdit.Name = "bEdit";
            this.bEdit.Size = new System.Drawing.Size(20, 20);
            this.bEdit.TabIndex = 0;
            this.bEdit.Cursor = Cursors.Hand;
            this.bEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this._MouseDown);
            this.bEdit.Click += new System.EventHandler(this._Click);
			this.bEdit.MouseClick += new System.Windows.Forms.MouseEventHandler(this._MouseClick);
            this.bEdit.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);

            this.bDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bDelete.FlatStyle = FlatStyle.Standard;
            this.bDelete.Location = new System.Drawing.Point(27, 5);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(20, 20);
            this.bDelete.TabIndex = 1;
            this.bDelete.Cursor = Cursors.Hand;
            this.bDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this._MouseDown);
            this.bDelete.Click += new System.EventHandler(this._Click);
			this.bDelete.MouseClick += new System.Windows.Forms.MouseEventHandler(this._MouseClick);
            this.bDelete.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);

            this.bCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.bCancel.FlatStyle = FlatStyle.Standard;
            this.bCancel.Location = new System.Drawing.Point(2, 5);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(20, 20);
            this.bCancel.TabIndex = 2;
			this.bCancel.Visible = false;
            this.bCancel.Cursor = Cursors.Hand;
            this.bCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this._MouseDown);
            this.bCancel.Click += new System.EventHandler(this._Click);
			this.bCancel.MouseClick += new System.Windows.Forms.MouseEventHandler(this._MouseClick);
            this.bCancel.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bDelete);
            this.Controls.Add(this.bEdit);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(57, 25);
        }
        #region dispose
        protected override void Dispose(bool disposing)
        {
            // Each field is nulled after disposal, so a second Dispose call skips these blocks and
            // only reaches base.Dispose.
            if (disposing) {
                // Clearing Parent removes this control from its parent's control collection before
                // the buttons are released.
                this.Parent=null;               
                if (this.bEdit != null){
                    this.bEdit.MouseDown -= new System.Windows.Forms.MouseEventHandler(this._MouseDown);
                    this.bEdit.Click -= new System.EventHandler(this._Click);
                    this.bEdit.MouseClick -= new System.Windows.Forms.MouseEventHandler(this._MouseClick);
                    this.bEdit.MouseDoubleClick -=new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
                    this.bEdit.Dispose();
                    this.bEdit = null;                   
                }
                if (this.bDelete != null){
                    this.bDelete.MouseDown -=  new System.Windows.Forms.MouseEventHandler(this._MouseDown);
                    this.bDelete.Click -=  new System.EventHandler(this._Click);
                    this.bDelete.MouseClick -=  new System.Windows.Forms.MouseEventHandler(this._MouseClick);
                    this.bDelete.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
                    this.bDelete.Dispose();
                    this.bDelete = null;                   
                }
                if (this.bCancel != null){
                    this.bCancel.MouseDown -= new System.Windows.Forms.MouseEventHandler(this._MouseDown);
                    this.bCancel.Click -= new System.EventHandler(this._Click);
                    this.bCancel.MouseClick -= new System.Windows.Forms.MouseEventHandler(this._MouseClick);
                    this.bCancel.MouseDoubleClick -= new System.Windows.Forms.MouseEventHandler(this._MouseDoubleClick);
                    this.bCancel.Dispose();
                    this.bCancel = null;                   
                }
            }
           base.Dispose( disposing );
        }

		#endregion
    }
}
