using System;
using System.Collections;																	// Needed for SortedList, IComparer
using System.ComponentModel;																// For Properties
using System.Diagnostics;																	// For Debug
using System.Drawing;
using System.Windows.Forms;

using antivirus;

namespace antivirus 
{
    ////////////////////////////////////////////////////////////////////////
    //
    //	class MyListView_oL_acI_ColumnHeaderCollection
    //
    //	Contains all the column headers, including ColumnID to assigning
    //	each column.  This is necessary because I need to refer to a column
    //	in the program by an ID attached to each column rather than an index
    //	number, which changes as columns are added or removed.  I simulated
    //	a Dictionary in a way using the SortedList and Visible property.
    //
    ////////////////////////////////////////////////////////////////////////

    public class MyListView_oL_acI_ColumnHeaderCollection : ListView.ColumnHeaderCollection
    {
        /// <summary>
        /// Keyed by ColumnID, so entries stay in ID order and still hold hidden columns, which the
        /// base collection drops while they are hidden. A duplicate ColumnID makes SortedList.Add
        /// throw.
        /// </summary>
        private	SortedList		columnList = new SortedList();

        /// <summary>
        /// The index counts columns in ColumnID order, hidden ones included, so it is not the
        /// ListView display index. An index past the last entry throws from GetByIndex.
        /// </summary>
        public MyListView_oL_acI_ColumnHeader this[int index] 
        {
            get
            {
                return (MyListView_oL_acI_ColumnHeader) columnList.GetByIndex(index);
            }
        }
        
        public MyListView_oL_acI_ColumnHeaderCollection(System.Windows.Forms.ListView owner) : base(owner) { }
        
        public override ColumnHeader Add(string str, int width, HorizontalAlignment textAlign) 
        {
            MyListView_oL_acI_ColumnHeader	column = new MyListView_oL_acI_ColumnHeader(str, width, textAlign);
            
            Add(column);

            return column;
        }

        /// <summary>
        /// A plain ColumnHeader is wrapped in a new column object, so the header passed in is not
        /// the instance the collection holds.
        /// </summary>
        public override int Add(ColumnHeader column) 
        {
            return Add(new MyListView_oL_acI_ColumnHeader(column));
        }

        public override void AddRange(ColumnHeader[] values) 
        {
            for (int n=0; n<values.Length; n++) 
                Add(new MyListView_oL_acI_ColumnHeader(values[n]));
        }
        
        /// <summary>
        /// The base add runs before the column is tracked, so a duplicate ColumnID throws only
        /// after the column is already in the base collection, and before the visibility handler is
        /// hooked.
        /// </summary>
        public int Add(MyListView_oL_acI_ColumnHeader column)
        {
            // add the column
            int				value = base.Add(column);

            // track the columns through a SortedList.  Have to track them because collections are dynamic, so columns
            // have been removed will not exist in the collection and they will not have an ID.  I could still track
            // them by index within this collection, but that index will change if a prior column is added or removed 
            // from the collection.  The ID is assigned at the initialization of the MyListView_oL_acI_ColumnHeader class
            // and does not change afterwards.
            columnList.Add(column.ColumnID, column);
            // Without this handler, toggling Visible would neither add the column to the ListView
            // nor remove it.
            column.VisibleChanged += new System.EventHandler(ColumnVisibleChanged);

            return value;
        }

        // Removed a column from the list
        public void Remove(ColumnHeader column) 
        {
            base.Remove(column);
            // Only columns of this class can be removed here, because any other ColumnHeader fails
            // this cast.
            columnList.Remove(((MyListView_oL_acI_ColumnHeader)column).ColumnID);
        }
        
        // Remove a column from the list based on index
        public void RemoveAt(int index) 
        {
            // The index is taken in ColumnID order, so RemoveAt(1) removes the column with the
            // second-lowest ID, even when a hidden column gives it a different display position.
            ColumnHeader	column = this[index];
            Remove(column);
        }
        
        // Clears the entire list of columns from the collection
        public void Clear() 
        {
            base.Clear();
            // Both lists are cleared together so that no ID stays tracked for a column the
            // ListView no longer has.
            columnList.Clear();
        }

        // This function finds the previous *visible* column to the column passed in.  The search finds it's
        // position by matching the column to an index in the columnList.  If the column is visible, all is
        // done.  If it is not visible it will get the column before it and re-call it self to see if that
        // column is visible.  If there are no more columns to verify, it can from reaching the end of the 
        // columnList, return null, which means the column is being requested to relocate to the first position
        private MyListView_oL_acI_ColumnHeader FindPreviousVisibleColumn(MyListView_oL_acI_ColumnHeader column)
        {
           // Find the index of the column in the AV list
            int	idx = columnList.IndexOfKey(column.ColumnID);

            // If the column is between 0 (first column) and the end of the list, find the previous column
            if (idx > 0)
            {
                // Get the previous column by index
                MyListView_oL_acI_ColumnHeader	colPrev = (MyListView_oL_acI_ColumnHeader) columnList.GetByIndex(idx-1);
                
                // If the column doesn't exist, or is not visible, search for the next column before this
                // Usually there is only one not visible at a time, but there shouldn't be one situation 
                // where two are shown, one next to the other.
                if ((colPrev!=null) && (!colPrev.Visible))
                    colPrev = FindPreviousVisibleColumn(colPrev);

                // The search walks toward lower ColumnIDs, one recursive step per hidden column,
                // and stops at the first visible one.
                return colPrev;
            }

            // Null means no visible column has a lower ColumnID, and the caller then inserts at
            // position 0.
            return null;
        }
        
        // Event handler when a column changes it's "Visible" state
        private void ColumnVisibleChanged(object sender, System.EventArgs e) 
        {
            // Hidden columns stay in columnList, so a column being shown goes back after its
            // nearest visible neighbour with a lower ID. Example: IDs 1 to 5 with only 1 and 3
            // shown. Showing 5 skips hidden 4, finds 3 at display index 1, and inserts at 2.
            MyListView_oL_acI_ColumnHeader		column = (MyListView_oL_acI_ColumnHeader) sender;

            // if the column is visibile, add it to the end
            if (column.Visible)
            {
                // Find where the column resides in the *visible* list.  For instance, if there are
                // 5 total columns, 2 visible, and this column is the 5th in the full array of columns,
                // it may only be position 2 in the visible columns listing.  So, when adding it to
                // the visible column listing in the ListView, we need to know where in the list the
                // new column should go.
                MyListView_oL_acI_ColumnHeader	prev=FindPreviousVisibleColumn(column);
                
                // If a column could not be found previous to this, it needs to be placed in .Insert at position 0
                if (prev == null)
                {
                    base.Insert(0,column);
                    return ;
                }

                // If a column was found, then insert the column at the columns's index position + 1 (place it after
                // the one the index currently says it's in).  Ignore the Index[] 
                base.Insert(prev.Index+1, column);
            }
            else
            {
                // But if the column should not be shown, then remove it from the ListView column
                base.Remove(column);
            }
        }
    }
    
    
    
    
    
    //////////////////////////////////////////////////////////////////////////////
    //
    //  class MyListView_oL_acI_Button
    //
    //	A button inside the list view.  When clicked it tells the ListView
    //	where the clicked control is located.
    //
    ///////////////////////////////////////////////////////////////////////////////

    public class MyListView_oL_acI_Button : Button
	{
		public MyListView_oL_acI_Button() {}

		public MyListView_oL_acI_Button(string text)
		{
			this.Text = text;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick (e);

			// The parent must be a CMyListView_oL_acI, or this cast throws. Only the location is
			// reported, not the click itself.
			CMyListView_oL_acI	parent = (CMyListView_oL_acI) this.Parent;
			// The location is in the parent's coordinates, which lets the list work out which cell
			// was clicked.
			parent.setControlLocation(this.Location.X, this.Location.Y);
		}
	}

    
	//////////////////////////////////////////////////////////////////////////////
    //
    //  class MyListView_oL_acI_TextControl
    //
    //	The User Control for two lines of text inside the list view.  It will
    //	tell the ListView when the control or one of its labels was clicked.
    //
    ///////////////////////////////////////////////////////////////////////////////

    public class MyListView_oL_acI_TextControl : UserControl
    {
        private System.Windows.Forms.Label	label1;
        private System.Windows.Forms.Label	label2;

     
        
        public MyListView_oL_acI_TextControl() : base() 
        {
            // Do all the initialization for the UserControl/containers
            InitializeComponent();
        }

        // Get/Set property for the label1 field
        public Label LabelTop 
        {
            get	{ return label1;}
            set	{ label1 = value;}
        }

        // Get/Set property for the label2 field
        public Label LabelBottom 
        {
            get	{ return label2;}
            set	{ label2 = value;}
        }

        // Provides the MouseClick override.  When some option is clicked, a msg has to be sent to the ListView 
        // that this control was clicked.
        protected override void OnMouseClick(MouseEventArgs e)
		{
            // With any other parent the as-cast gives null, and the next line throws.
            CMyListView_oL_acI parent = this.Parent as CMyListView_oL_acI;
			parent.setControlLocation(this.Location.X, this.Location.Y);
			parent.CMyListView_MouseClick(this, e);
			base.OnMouseClick (e);
		}

        // Provides the MouseDoubleClick Override.  When some option is double clicked, the signified msg has to be sent
        // to the ListView
        protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
            CMyListView_oL_acI parent = (CMyListView_oL_acI) this.Parent;
			parent.setControlLocation(this.Location.X, this.Location.Y);
			parent.CMyListView_MouseClick(this, e);
			base.OnMouseDoubleClick (e);
		}
        
        // Provides L1 with MouseClick override.  When some option is clicked, a msg has to be sent to the ListView 
        // that this control was clicked.
        private void label_MouseClick(object sender, MouseEventArgs e)
        {
            // The click is reported as coming from this control, not from the label, so the list
            // sees one cell whichever label was hit.
            CMyListView_oL_acI parent = (CMyListView_oL_acI) this.Parent;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            parent.CMyListView_MouseClick(this, e);
			// The base call raises this control's MouseClick without re-entering the override
			// above, so the list is told only once. Coordinates in e are relative to the label.
			base.OnMouseClick (e);
        }

        // Provides L1 withMouseDoubleClick Override.  When some option is double clicked, the signified msg has to be sent
        // to the ListView
        private void label_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on a label only reports the location. Unlike the control's own
            // double-click, it never calls CMyListView_MouseClick.
            CMyListView_oL_acI parent = (CMyListView_oL_acI) this.Parent;
            parent.setControlLocation(this.Location.X, this.Location.Y);
			base.OnMouseDoubleClick(e);
        }

        // Graphic User Interface Designer generated code.  Declares local variables, object references, sets up
        // the methods.
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            this.label1.MouseClick += new System.Windows.Forms.MouseEventHandler(label_MouseClick);
            this.label1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(label_MouseDoubleClick);
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Location = new System.Drawing.Point(0, 18);
            this.label2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "";
            this.label2.MouseClick += new System.Windows.Forms.MouseEventHandler(label_MouseClick);
            this.label2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(label_MouseDoubleClick);
            // 
            // MyListView_oL acI_TextControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = ListViewDesigns.backColor;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = ListViewDesigns.foreColor;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "";
            this.Size = new System.Drawing.Size(191, 33);
            this.ResumeLayout(false);
        }
    }
	



    //////////////////////////////////////////////////////////////////////////////
    //
    //  class MyListView_oL_acI_PictureBox
    //
    //	This class is a PictureBox wrapper.  It has the ListView Parent object,
    //	and signifies a clicking event to the parent ListView.
    //
    ///////////////////////////////////////////////////////////////////////////////
	public class MyListView_oL_acI_PictureBox : PictureBox
	{
		public string status = "";

		public MyListView_oL_acI_PictureBox()
		{
			InitializeComponent();
		}

        // Provides the OnMouseDown override, which signifies a MouseEvent in the ListView as it's parent
		protected override void OnMouseDown(MouseEventArgs e)
		{
            CMyListView_oL_acI parent = this.Parent as CMyListView_oL_acI;
			parent.setControlLocation(this.Location.X, this.Location.Y);
			// This is reported on mouse-down and before the base handler, so the list has the cell
			// before any MouseDown subscriber runs.
			parent.CMyListView_MouseClick(this, e);
			base.OnMouseDown (e);
		}

        // Graphic User Interface designer initialization
        private void InitializeComponent()
        {
            this.Location = new System.Drawing.Point(119, 407);
            this.Name = "pictureBox";
			this.TabIndex = 0;
			this.TabStop = false;		// Here, since I want the cell to be avail for entering text, gotta have this
			this.Text = "";
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;

        }
	}



    //////////////////////////////////////////////////////////////////////////
    //
    // class MyListView_oL_acI_Label
    //
    // This is basically a Label class with some minor modifications to
    // color/bkColor, and TextAlign.  It also will tell the ListView that
    // it's been clicked, which ever cell this occurs.
    ///////////////////////////////////////////////////////////////////////////
	public class MyListView_oL_acI_Label : Label
	{
		public MyListView_oL_acI_Label()
		{
			InitializeComponent();
		}

        // Provides the OnMouseDown override, which signifies a MouseEvent in the ListView as it's parent
		protected override void OnMouseDown(MouseEventArgs e)
		{
            CMyListView_oL_acI parent = this.Parent as CMyListView_oL_acI;
			parent.setControlLocation(this.Location.X, this.Location.Y);
			parent.CMyListView_MouseClick(this, e);
			base.OnMouseDown (e);
		}

                // Graphic User Interface designer initialization
        private void InitializeComponent()
        {
            this.Location = new System.Drawing.Point(119, 407);
            this.Name = "label";
            this.Size = new System.Drawing.Size(129, 50);
			this.TabStop = false;		// Here, since I want the cell to be avail for entering text, gotta have this
			this.BackColor = ListViewDesigns.backColor;
			this.Font		=	new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.ForeColor	=	MyColors.getForeColorNormalControl();
			this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Text = "";
			this.AutoEllipsis = true;
		}
    }




    //////////////////////////////////////////////////////////////////////////////
    //
    //  class MyListView_oL_acI_TextBox
    //
    //	User Control wrapper to encapsulate the Label and TextBox (which are sealed
    //	classes and have to be used in a non-nestable object).  So the UserControl
    // will contain the objects and emulate the MyTextBox class functions.  It handles
    // events from the TextBox, such as KeyPress (and Leave) and provides a method to
    // swap between Textbox and Label.
    ///////////////////////////////////////////////////////////////////////////////

	public class MyListView_oL_acI_TextBox : UserControl
	{
		/// <summary>
		/// The label and the text box occupy the same area, and only one is visible at a time. The
		/// label shows by default.
		/// </summary>
		public	TextBox		tb		= new TextBox();		// TextBox that will be shown when clicked
		public	Label		label	= new Label();			// Label shown when text box is not in focus

        private int count;

		// Main constructor
		public MyListView_oL_acI_TextBox()
        {
            InitializeComponent();
        }

        public int getCount()
        {
            return count;
        }

		// This function shows the label and hides the textbox.
		public void ShowOnly(bool escape)
		{
			// If the textbox is blank, put the Lable's text into the text box so the user
			// does not see a blank cell.
			if (tb.Text == "")
				tb.Text = label.Text;
				// Otherwise, if the textbox does not have blank data, the label should use what the
				// user modified and typed into the textbox
			else if (!escape)
					this.Text = label.Text = tb.Text;
			
			// Make the textbox invisible, and tell the label to receive the focus.  The focus event
			// is needed to tell the listview this control was clicked, so the MyListView will keep
			// an array of the item that can be manipulated, such as delete.
			tb.Visible		= false;
			label.Visible	= true;

            CMyListView_oL_acI parent = (object) this.Parent as CMyListView_oL_acI;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            // A synthetic single left click at 0,0 stands in for a real mouse event. A parent
            // other than CMyListView_oL_acI gives null here, and the line above throws.
            parent.CMyListView_MouseClick(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            count = 0;
		}

        public void doEdit(bool doEdit)
        {
            if (count == 3)
                return;

            // doEdit also reports to the list. A mouse-down handled by labeltb_MouseDown therefore
            // reports this cell twice.
            CMyListView_oL_acI parent = (object) this.Parent as CMyListView_oL_acI;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            parent.CMyListView_MouseClick(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            // Called with doEdit false, the first two calls only raise count from 0 to 1 and then
            // 1 to 2. The third call, with count at 2, opens the text box. ShowOnly and OnLeave
            // reset count to 0, so after each edit, or once focus leaves, it takes three left
            // mouse-downs again.
            if (count > 1 | doEdit)
            {
                // The box is filled from the label so the editor opens with what the cell shows,
                // not with text typed earlier and discarded.
                tb.Text =  this.Text = label.Text;
                tb.Visible		= true;
                label.Visible	= false;
                // Focus moves into the box so that its LostFocus later runs ShowOnly and commits
                // the text.
                tb.Focus();
            }
            else
                count++;

        }

		// Every control has a "Load" event; copy the control's text to the label
		protected override void OnLoad(System.EventArgs e)
		{
			// Text set on the control before it loads becomes the label's text.
			label.Text = this.Text;

			base.OnLoad (e);
		}

		// Overrides the Leave event.
		protected override void OnLeave(System.EventArgs e)
		{
            count = 0;

			base.OnLeave (e);
		}


		// Overrides OnSize so both the label and textbox are the same size and location
		protected override void OnSizeChanged(EventArgs e)
		{
			// Only the size is copied. The label and the box both keep location 0,0 inside this
			// control.
			label.Size		= tb.Size	= this.Size;
			base.OnSizeChanged (e);
		}

		// Overrides OnBackColorChanged since this is a usercontrol and has to be folded
		// up the chain of Labels and Textboxes, so if selected the backcolor is as set
		// in the ListView.
		protected override void OnBackColorChanged(EventArgs e)
		{
			// When the list paints this cell with the selected colour, the control also takes
			// focus. One colour change therefore both highlights and selects it.
			if (this.BackColor == MyColors.getBackColorSelectedControl())
				this.Select();
			
			base.OnBackColorChanged(e);
		}

        private void labeltb_MouseDown(object sender, MouseEventArgs e)
        {
            // Setting the selected colour here runs OnBackColorChanged, and that selects this
            // control.
            this.BackColor = MyColors.getBackColorSelectedControl();

            CMyListView_oL_acI parent = this.Parent as CMyListView_oL_acI;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            parent.CMyListView_MouseClick(this, e);

            // Only the left button counts toward opening the editor. Right-button presses are
            // still reported to the list above.
            if (e.Button == MouseButtons.Left)
                doEdit(false);

            // This raises this control's MouseDown, with coordinates relative to the inner label
            // or box.
            base.OnMouseDown(e);
        }

        // Handles MouseDoubleClick for the contained textbox and label.
        private void labeltb_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CMyListView_oL_acI	parent = (CMyListView_oL_acI) this.Parent;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            parent.CMyListView_MouseClick(this, e);

            base.OnMouseDoubleClick(e);
        }

		// Overrides LostFocus and signifies to the ListView this control was un-selected.
		private void tb_LostFocus(object sender, System.EventArgs e)
		{
			// Tell the user control this has lost focus
			ShowOnly(false);		
		}

        // Handles Leave and signifies to the ListView this control was un-selected.
		private void tb_Leave(object sender, System.EventArgs e)
		{
			// Tell the user control this has lost focus
			ShowOnly(false);		
		}

        // Overrides the KeyPress event for the TextBox.
		private void tb_KeyPress(object sender, KeyPressEventArgs e)
		{
			// if this was the newline, then tell the MyListView this was un-selected/returned
            if (e.KeyChar == '\r')
            {
                // Enter commits the typed text to the label. An empty box instead gets the old
                // label text back.
                ShowOnly(false);
            }
            // Escape is character 27. The box is reset from the label first so the typed text is
            // dropped, and ShowOnly(true) leaves the label as it was.
            if (e.KeyChar == 27)
            {
                tb.Text = label.Text;
                ShowOnly(true);
            }

			// This raises the UserControl's own KeyPress, not the inner TextBox's.
			base.OnKeyPress (e);
		}

        // Graphic User Interface designer initialization
        private void InitializeComponent()
        {
            this.BackColor = ListViewDesigns.backColor;
            this.ForeColor = ListViewDesigns.foreColor;
            this.Font		=	ListViewDesigns.font;
            this.Cursor = System.Windows.Forms.Cursors.Default;
            tb.BackColor	=	ListViewDesigns.backColor;
            tb.ForeColor	=	ListViewDesigns.foreColor;
            tb.Font			=	ListViewDesigns.font;
            tb.MouseDown += new System.Windows.Forms.MouseEventHandler(labeltb_MouseDown);
            tb.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(labeltb_MouseDoubleClick);
            tb.KeyPress += new System.Windows.Forms.KeyPressEventHandler(tb_KeyPress);
            tb.LostFocus += new System.EventHandler(tb_LostFocus);
            tb.ReadOnly = false;
            tb.Multiline = false;
            tb.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            tb.Cursor = System.Windows.Forms.Cursors.IBeam;
            tb.Visible = false;
            label.MouseDown += new System.Windows.Forms.MouseEventHandler(labeltb_MouseDown);
            label.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(labeltb_MouseDoubleClick);
            label.Cursor = System.Windows.Forms.Cursors.Arrow;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.AutoSize = false;
            label.Visible = true;
            label.AutoEllipsis = true;
            this.Controls.Add(label);
            this.Controls.Add(tb);
        }

    }   // end class MyListView_oL_acI_TextBox






    //////////////////////////////////////////////////////////////////////////////
    //
    // class MyListView_oL_acI_ComboBox
    //
    // Wrapper for the ComboBox.  Its main purpose is to provide the difference
    // color/bkcolor from other cell text, to enhance readability.  It also can
    // parent itself to a ListView. 
    /////////////////////////////////////////////////////////////////////////////

	public class MyListView_oL_acI_ComboBox : ComboBox
	{
		public MyListView_oL_acI_ComboBox()
		{
			InitializeComponent();
		}


		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave (e);
		}

        protected override void OnMouseClick(MouseEventArgs e)
        {
            CMyListView_oL_acI parent = this.Parent as CMyListView_oL_acI;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            parent.CMyListView_MouseClick(this, e);

			// The normal cell colours are put back after the list has handled the click, whatever
			// the list set.
			this.BackColor = ListViewDesigns.backColor;
            this.ForeColor = ListViewDesigns.foreColor;
            
            base.OnMouseClick (e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            // Five pixels come off here and are added back at the end, so the width never shrinks
            // below its current value. Example: DropDownWidth 100, a widest item of 120 and a
            // 17-pixel scroll bar give 137, then 142.
            int width		= this.DropDownWidth - 5;
            Graphics g		= this.CreateGraphics();
            Font font		= this.Font;

            // The scroll bar width counts only when there are more items than the list shows at
            // once.
            int	vertScrollBarWidth =
                (this.Items.Count > this.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            int		newWidth;
            // Every item must be a string, or the cast in this loop throws.
            foreach (string s in Items)
            {
                newWidth	= (int)g.MeasureString(s, font).Width + vertScrollBarWidth;

                if (width < newWidth)
                    width = newWidth;
            }
            
            this.DropDownWidth = width + 5;
            this.BackColor = ListViewDesigns.backColor;
            this.ForeColor = ListViewDesigns.foreColor;
            base.OnDropDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // Enter reaches the list as a left click, so a keyboard choice is handled like a
                // mouse click.
                this.PressEnter();
            }

            base.OnKeyPress(e);
        }

        public void PressEnter()
        {
            CMyListView_oL_acI parent = this.Parent as CMyListView_oL_acI;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            parent.CMyListView_MouseClick(this, e);
        }

        // Graphic User Interface designer initialization
        private void InitializeComponent()
        {
            this.BackColor = ListViewDesigns.backColor;
            this.Font = ListViewDesigns.font;
            this.ForeColor = ListViewDesigns.foreColor;
            this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Name = "comboBox";
            this.TabIndex = 0;
        }

    }	// end class MyListView_oL_acI_ComboBox







    /////////////////////////////////////////////////////////////////////////////////////////
    //
    // CMyControl, MyListView UserControl
    //
    // This class provides container for the button object. 
    /////////////////////////////////////////////////////////////////////////////////////////

	public class MyListView_oL_acI_ButtonControl : UserControl
	{
        private System.Windows.Forms.Button		bDelete;		// Delete button

        public MyListView_oL_acI_ButtonControl() : base()
        {
            // Initialize the GUI version
            InitializeComponent();
        }

        // Define the members, with exposure of changes
        public System.Windows.Forms.Button ButtonDelete
        {
            get	{ return bDelete;}
            set	{ bDelete	= value;}
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            CMyListView_oL_acI parent = (CMyListView_oL_acI) this.Parent;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            parent.CMyListView_MouseClick(this, e);
            base.OnMouseClick (e);
        }

        /// <summary>
        /// This is wired to the delete button's MouseDown, so the list hears of it on press, before
        /// any Click. The container's location is reported, not the button's.
        /// </summary>
        private void button_MouseClick(object sender, MouseEventArgs e)
        {
            CMyListView_oL_acI parent = (CMyListView_oL_acI) this.Parent;
            parent.setControlLocation(this.Location.X, this.Location.Y);
            parent.CMyListView_MouseClick(this, e);
            // This raises the container's MouseClick with button-relative coordinates and skips
            // the override above.
            base.OnMouseClick (e);
        }

        // Graphic User Interface designer initialization
        private void InitializeComponent()
        {
            this.bDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
			// 
			// button
			// 
			this.bDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bDelete.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.bDelete.Location = new System.Drawing.Point(4, 2);
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(16, 16);
			this.bDelete.TabIndex = 1;
			this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseClick);
			// 
			// MyUserControl1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bDelete);
			this.Name = "MyUserControl1";
			this.Size = new System.Drawing.Size(20, 20);
			this.ResumeLayout(false);

		}


	}	// end class MyListView_oL_acI_ButtonControl

   // Implements the manual sorting of items by columns.
    public class MyListView_oL_acI_ItemComparer : System.Collections.IComparer 
    {
        private int col;
        private int iSortOrder;

        public MyListView_oL_acI_ItemComparer()  
        {
            col = 0;
        }

        public MyListView_oL_acI_ItemComparer(int column, int iSortOrder) 
        {
            col = column;
            this.iSortOrder = iSortOrder;
        }
        public int Compare(object x, object y) 
        {
            // This compares text only, culture-aware, so "10" sorts before "9". The sign of
            // iSortOrder sets the direction, 1 for ascending and -1 for descending. Each item
            // needs at least col+1 subitems, or SubItems throws.
            int	result = String.Compare(((System.Windows.Forms.ListViewItem) x).SubItems[col].Text, ((System.Windows.Forms.ListViewItem) y).SubItems[col].Text) * iSortOrder;
            return result;
        }
    }



    /// <summary>
    /// Four 16-pixel buttons sit at a 20-pixel pitch (x = 4, 24, 44, 64) in a 90-pixel control.
    /// Each one reports its row to the list and then asks the list to move priority.
    /// </summary>
    public class MyListView_oL_acI_PriorityButtons : System.Windows.Forms.UserControl
    {
        // Define the buttons
        public System.Windows.Forms.Button allup = new Button();
		public System.Windows.Forms.Button up = new Button();
		public System.Windows.Forms.Button down = new Button();
		public System.Windows.Forms.Button alldown = new Button();

        // Constructor
        public MyListView_oL_acI_PriorityButtons()
        {
            InitializeComponent();
        }

        // Handles when the down button is clicked
        private void down_Click(object sender, System.EventArgs e)
        {
            // Reporting first gives the list this control's location before the move. EnableUpDown
            // runs last so the button states are refreshed after the move.
            OnMouseClick(new MouseEventArgs(MouseButtons.Left,1,0,0,0));

            // Move the selected item(s) down one
			CMyListView_oL_acI	parent = this.Parent as CMyListView_oL_acI;
            parent.PriorityUpDown(false);
            parent.EnableUpDown();
        }

        // Handles when the up button is clicked
        private void up_Click(object sender, System.EventArgs e)
        {
            // Same order as down_Click: report, move, then refresh.
            OnMouseClick(new MouseEventArgs(MouseButtons.Left,1,0,0,0));

            // Move the selected item(s) up        
			CMyListView_oL_acI	parent = this.Parent as CMyListView_oL_acI;
            parent.PriorityUpDown(true);
            parent.EnableUpDown();
        }

        // Handles when the down all button is clicked
        private void alldown_Click(object sender, System.EventArgs e)
        {
            // Same order as down_Click: report, move, then refresh.
            OnMouseClick(new MouseEventArgs(MouseButtons.Left,1,0,0,0));

            // Move the selected item(s) all down
			CMyListView_oL_acI	parent	= this.Parent as CMyListView_oL_acI;
            parent.PriorityAllUpDown(false);
            parent.EnableUpDown();
        }

        // Handles when the up all button is clicked
        private void allup_Click(object sender, System.EventArgs e)
        {
            // Same order as down_Click: report, move, then refresh.
            OnMouseClick(new MouseEventArgs(MouseButtons.Left,1,0,0,0));

            // Move the selected item(s) all up
            CMyListView_oL_acI parent = this.Parent as CMyListView_oL_acI;
            parent.PriorityAllUpDown(true);
            parent.EnableUpDown();
        }

        /* Provides access to the variables
             * 
             */
        public bool EnableUp
        {
            get { return up.Enabled; }
            set { up.Enabled = value; }
        }

        public bool EnableDown
        {
            get { return down.Enabled; }
            set { down.Enabled = value; }
        }

        public bool EnableAllUp
        {
            get { return allup.Enabled; }
            set { allup.Enabled = value; }
        }
        public bool EnableAllDown
        {
            get { return alldown.Enabled; }
            set { alldown.Enabled = value; }
        }

        // Overrides MouseClick for the buttons.
        protected override void OnMouseClick(MouseEventArgs e)
		{
			CMyListView_oL_acI parent = this.Parent as CMyListView_oL_acI;
			parent.setControlLocation(this.Location.X, this.Location.Y);
			parent.CMyListView_MouseClick(this, e);
			// After reporting, this raises Click on this control, not MouseClick.
			base.OnClick (e);
		}

        // Handles the Graphic User Interface designer generated code.
        private void InitializeComponent()
        {
            this.allup.Click += new System.EventHandler(this.allup_Click);
            this.allup.Image = (Image)Branding.Images["spam_priority_top"];			
            this.allup.Size = new System.Drawing.Size(16, 16);
			this.allup.Location = new System.Drawing.Point(4, 2);

            this.up.Click += new System.EventHandler(this.up_Click);
            this.up.Image = (Image)Branding.Images["spam_priority_up"];			
            this.up.Size = new System.Drawing.Size(16, 16);	
			this.up.Location = new System.Drawing.Point(24, 2);

            this.down.Click += new System.EventHandler(this.down_Click);            
			this.down.Image = (Image)Branding.Images["spam_priority_down"];		
            this.down.Size = new System.Drawing.Size(16, 16);
			this.down.Location = new System.Drawing.Point(44, 2);

            this.alldown.Click += new System.EventHandler(this.alldown_Click);
            this.alldown.Image = (Image)Branding.Images["spam_priority_bottom"];		
            this.alldown.Size = new System.Drawing.Size(16, 16);
			this.alldown.Location = new System.Drawing.Point(64, 2);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(allup);
            this.Controls.Add(up);
            this.Controls.Add(down);
            this.Controls.Add(alldown);
            this.Name = "MyUserControl1";
            this.Size = new System.Drawing.Size(90, 20);
            this.ResumeLayout(false);

        }

 
    }
}
