/*
 * Embeds WinForms controls in the rows and cells of a details-view ListView and keeps them over
 * their rows while the list paints, scrolls and lays out. CMyListView records each row in
 * _controls with its profile string, values, row control and subitems, and marks selection by back
 * color instead of the ListView's own selection. A click on the list, a MyButton or a
 * CMyButtonControl stores a point with setControlLocation, then setSelectedItemByClick hit-tests
 * that point, recolors every row and shows each row's Edit, Delete or Cancel button.
 * MyColumnHeaderCollection keeps every column sorted by ColumnID, so a hidden column can be put
 * back in its place.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace evlevel
{
	//-------------------------------------------------------------------
	//CMyListView
	//-------------------------------------------------------------------

	public class CMyListView : ListView
	{
		private const int WM_HSCROLL = 0x0114;	// Horizontal scroll bar message
		private const int WM_VSCROLL = 0x0115;	// Vertical scroll bar message
		private const int WM_MOUSEWHEEL = 0x020A;	// Mouse wheel message
		private const int WM_PAINT = 0x000F;	// Paint message

		/// <summary>
		/// Win32 messages reach the list here before the base ListView handles them.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			// Moving the controls before base paints lets the rows and their controls appear in
			// the same pass.
			if (m.Msg == WM_PAINT)
				MoveControls();
			// If its a system defined message
			switch (m.Msg)
			{
				case WM_VSCROLL:		// Vertical scroll bar message
				case WM_HSCROLL:		// Horizontal scroll bar message
				// A scroll changes where each row lies; invalidating forces a WM_PAINT, which runs
				// MoveControls for the new positions.
				case WM_MOUSEWHEEL:		// Mouse wheel message
					{
						// Refresh the control
						this.Invalidate();
						break;
					}

			}
			// Call base method
			base.WndProc(ref m);
		}

		/// <summary>
		/// Puts the embedded controls on their rows. Under Mono the rows are painted by an inner
		/// control, so the list gets no WM_PAINT of its own: RenewBackColor moves them too.
		/// </summary>
		public void MoveControls()
		{
			// That inner control lies above the list's own children and would hide the embedded
			// controls, which show the rows themselves: it is hidden.
			Control rows = typeof(ListView).GetField("item_control", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(this) as Control;
			// GetField yields null where the list has no such field, so the ?. leaves rows null
			// and nothing is hidden.
			if (rows != null)
				rows.Visible = false;
			foreach (MyItem item in _controls)
			{
				Rectangle r = item.Item.Bounds;

				// Only a row whose top is below 0 and above the client's bottom edge shows its
				// control. With a client height of 200, a row at Y 180 is shown even if partly
				// cut, and one at Y 0 or 200 is hidden.
				if (r.Y > 0 && r.Y < this.ClientRectangle.Height)
				{
					item.MyControl.Visible = true;
					//move control 
					item.MyControl.Bounds = new Rectangle(r.X + _cpadding, r.Y + _cpadding, r.Width, r.Height);
					// It spans the whole row: the cells' controls lie above it.
					item.MyControl.SendToBack();
				}
				else
				{
					item.MyControl.Visible = false;
				}
				// Subitem controls are placed the same way from their own cell bounds. Each
				// subitem must already have a MyControl, or this loop throws.
				foreach (MyControlListViewSubItem child in item.SubItems)
				{
					Rectangle rr = child.Bounds;
					if (rr.Y > 0 && rr.Y < this.ClientRectangle.Height)
					{
						child.MyControl.Visible = true;
						//move control 
						child.MyControl.Bounds = new Rectangle(rr.X + _cpadding, rr.Y + _cpadding, rr.Width, rr.Height);
					}
					else
					{
						child.MyControl.Visible = false;
					}
				}

			}
		}

		// Property for accessing the instance of the derived column
		// header class, MyColumnHeaderCollection
		public new MyColumnHeaderCollection Columns
		{
			get { return columnHeadersEx; }
		}

		/// <summary>
		/// Column wrapper that the Columns property returns in place of the base ListView
		/// collection.
		/// </summary>
		private MyColumnHeaderCollection columnHeadersEx;
		/// <summary>
		/// Selection is stored as this exact back color. The getSelected… methods find the selected
		/// row by comparing against it.
		/// </summary>
		private Color backcolorselected = Color.FromArgb(49, 106, 197);
		private Color forecolorselected = Color.FromArgb(255, 255, 255);

		private Color forecolor = Color.FromArgb(20, 20, 20);

		/// <summary>
		/// Back color for rows whose Scanning flag is set and that are not selected.
		/// </summary>
		private Color backcolorscanning = Color.FromArgb(255, 210, 0);
		/// <summary>
		/// Offset added to each control's position. It stays 0, so controls sit exactly on the row
		/// or cell bounds.
		/// </summary>
		private int _cpadding;
		/// <summary>
		/// Point in list coordinates that setSelectedItemByClick hit-tests. It is written by
		/// setControlLocation.
		/// </summary>
		public Point controlclick;
		/// <summary>
		/// Holds MyItem structs. foreach yields copies, so changes go through the referenced Item,
		/// MyControl and SubItems objects, never through the struct's own fields.
		/// </summary>
		private ArrayList _controls;

		/// <summary>
		/// One registered row: the list item, its profile key, its values, the control spanning the
		/// row, and its MyControlListViewSubItem cells.
		/// </summary>
		private struct MyItem
		{
			public MyListViewItem Item;
			public string Profil;
			public string[] values;
			public Control MyControl;
			public ArrayList SubItems;
		}
		public struct EmbeddedControl
		{
			public Control MyControl;
			public MyControlListViewSubItem MySubItem;
		}

		public CMyListView()
		{
			columnHeadersEx = new MyColumnHeaderCollection(this);
			_controls = new ArrayList();
			_cpadding = 0;
			// A lot of the defaults are fine; this
			// is required to view subitems
			View = View.Details;
			OwnerDraw = false;
			FullRowSelect = true;
			this.DoubleBuffered = true; // Smooth things out a little

			this.MouseClick += new MouseEventHandler(CMyListView_MouseClick);
			this.MouseDoubleClick += new MouseEventHandler(CMyListView_MouseDoubleClick);

			// Applies the DoubleBuffered style change to the control.
			this.UpdateStyles();
		}

		/// <summary>
		/// Disposes every row and cell control and forgets all rows. The ListView's own items are
		/// left untouched.
		/// </summary>
		public void ClearItemsArray()
		{
			foreach (MyItem ci in _controls)
			{
				foreach (MyControlListViewSubItem child in ci.SubItems)
				{
					child.MyControl.Dispose();
				}
				ci.MyControl.Dispose();
			}
			_controls.Clear();
		}

		/// <summary>
		/// Registers a row. The control joins the list's Controls so it paints over the list. The
		/// subitems are copied by reference into a fresh ArrayList, and their controls are needed
		/// by MoveControls and setItemBackColor.
		/// </summary>
		public void AddControlsToItem(MyListViewItem item, string profil, string[] values, bool scanning, Control control, ArrayList subitems)
		{
			this.Controls.Add(control);
			item.MyControl = control;

			MyItem i = new MyItem();
			i.Item = item;
			i.Profil = profil;
			i.values = values;
			i.Item.Scanning = scanning;
			i.MyControl = control;
			i.SubItems = new ArrayList();
			i.SubItems.AddRange(subitems);

			_controls.Add(i);
		}
		/// <summary>
		/// Gives a cell its control. This must happen for every subitem before the row's colors or
		/// positions are updated.
		/// </summary>
		public void AddControlToSubItem(Control control, MyControlListViewSubItem subitem)
		{
			this.Controls.Add(control);
			subitem.MyControl = control;
		}
		/// <summary>
		/// Re-applies all row colors and button states. Precedence is selected, then scanning, then
		/// the alternating normal shade.
		/// </summary>
		public void RenewBackColor()
		{

			foreach (MyItem item in _controls)
			{
				Color color;
				// Even indexes get the light blue-grey shade and odd ones white: index 0 is
				// (241,245,250), index 1 is White.
				if ((item.Item.Index % 2) == 0)
				{
					color = Color.FromArgb(241, 245, 250);
				}
				else
				{
					color = Color.White;
				}
				item.Item.BackColorNormal = color;
				this.BeginUpdate();
				// A row counts as selected when its current back color equals backcolorselected.
				// Its buttons still follow the Scanning flag.
				if (item.Item.BackColor == backcolorselected)
				{
					setItemBackColor(item.Profil, backcolorselected, forecolorselected);
					if (item.Item.Scanning == true)
					{
						setButtonStyle(item, true);
					}
					else
					{
						setButtonStyle(item, false);
					}

				}
				else if (item.Item.Scanning == true)
				{
					setItemBackColor(item.Profil, backcolorscanning, forecolor);
					setButtonStyle(item, true);
				}
				else if (item.Item.Scanning == false)
				{
					setItemBackColor(item.Profil, item.Item.BackColorNormal, forecolor);
					setButtonStyle(item, false);
				}
				this.EndUpdate();
			}
			MoveControls();
			// Once more after the list has laid out new rows.
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(MoveControls));
		}
		/// <summary>
		/// Returns the profile of the first row colored as selected, or "" when none is.
		/// </summary>
		public string getSelectedProfil()
		{
			foreach (MyItem item in _controls)
			{
				if (item.Item.BackColor == backcolorselected)
				{
					return item.Profil;
				}
			}
			return "";
		}
		public int getSelectedIndex()
		{
			foreach (MyItem item in _controls)
			{
				if (item.Item.BackColor == backcolorselected)
				{
					// The selected row's Text is read as an integer index.
					return Convert.ToInt32(item.Item.Text);
				}
			}
			return -1;
		}
		public Point getSelectedItemPosition()
		{
			foreach (MyItem item in _controls)
			{
				if (item.Item.BackColor == backcolorselected)
				{
					return item.Item.Position;
				}
			}
			// (0,0) is returned when no row is colored as selected.
			return new Point(0, 0);
		}
		/// <summary>
		/// Looks a row up by its Text and returns its values array, or null if no row matches.
		/// </summary>
		public string[] getItemValues(string myItem)
		{
			foreach (MyItem item in _controls)
			{
				if (item.Item.Text == myItem)
				{
					return item.values;
				}
			}
			return null;
		}
		public bool getSelectedProfilScanStatus()
		{
			foreach (MyItem item in _controls)
			{
				if (item.Item.BackColor == backcolorselected)
				{
					return item.Item.Scanning;
				}
			}
			return false;
		}
		/// <summary>
		/// Rebuilds all row colors from the last stored click point. A point over no row changes
		/// nothing.
		/// </summary>
		public void setSelectedItemByClick()
		{
			ListViewHitTestInfo hit = this.HitTest(controlclick);
			ListViewItem myitem = hit.Item;
			if (myitem == null) return;
			this.BeginUpdate();
			myitem.BackColor = backcolorselected;
			foreach (MyItem item in _controls)
			{
				// The clicked row is matched by MyValue against the hit item's Text. Non-matching
				// rows fall back to the scanning or normal colors, including any that were
				// selected before.
				if (item.Item.MyValue == myitem.Text)
				{
					setItemBackColor(item.Profil, backcolorselected, forecolorselected);
					if (item.Item.Scanning == true)
					{
						setButtonStyle(item, true);
					}
					else
					{
						setButtonStyle(item, false);
					}
				}
				else if (item.Item.Scanning == true)
				{
					setItemBackColor(item.Profil, backcolorscanning, forecolor);
					setButtonStyle(item, true);
				}
				else if (item.Item.Scanning == false)
				{
					setItemBackColor(item.Profil, item.Item.BackColorNormal, forecolor);
					setButtonStyle(item, false);
				}
			}
			this.EndUpdate();
		}
		/// <summary>
		/// Only colors rows of the given profile as selected. Other rows keep their colors and no
		/// button state is changed.
		/// </summary>
		public void setSelectedItem(string selectedScanProfil)
		{
			this.BeginUpdate();
			foreach (MyItem item in _controls)
			{
				if (item.Profil == selectedScanProfil)
				{
					setItemBackColor(item.Profil, backcolorselected, forecolorselected);
				}
			}
			this.EndUpdate();
		}
		public void setControlLocation(int x, int y)
		{
			controlclick.X = x;
			controlclick.Y = y;
		}
		/// <summary>
		/// Colors every row with the given profile, plus its cell controls. More than one row may
		/// share a profile.
		/// </summary>
		public void setItemBackColor(string profil, Color backcolor, Color forecolor)
		{
			foreach (MyItem item in _controls)
			{
				if (item.Profil == profil)
				{
					item.Item.setBackColor(backcolor);
					item.Item.setForeColor(forecolor);
					foreach (MyControlListViewSubItem child in item.SubItems)
					{
						child.setBackColor(backcolor);
						child.setForeColor(forecolor);
					}
				}
			}
		}
		/// <summary>
		/// Sets the scan flag of the matching rows and writes restzeit into the first cell's
		/// control.
		/// </summary>
		public void setScanningStatus(string profil, bool status, string restzeit)
		{
			foreach (MyItem item in _controls)
			{
				if (item.Profil == profil)
				{
					item.Item.Scanning = status;
					foreach (MyControlListViewSubItem child in item.SubItems)
					{
						CMyTextControl textControl = (CMyTextControl)child.MyControl;
						textControl.LabelTop.Text = restzeit;
						// Only the first subitem is touched. Its control must be a CMyTextControl,
						// or the cast throws.
						break;
					}
				}
			}
			// Re-running the click selection recolors all rows, so a row that starts or stops
			// scanning turns yellow or back at once.
			this.setSelectedItemByClick();
		}

		/// <summary>
		/// Finds the cell whose MyValue is "b" and whose control is a CMyButtonControl, then shows
		/// the buttons for the row's state.
		/// </summary>
		private void setButtonStyle(MyItem item, bool scanning)
		{
			foreach (MyControlListViewSubItem child in item.SubItems)
			{
				if (child.MyValue == "b")
				{
					CMyButtonControl button = (CMyButtonControl)child.MyControl;
					// The four built-in profile names, compared without case, never show Delete.
					if (item.Profil.ToUpper() == "QUICK" || item.Profil.ToUpper() == "STANDARD" || item.Profil.ToUpper() == "FULL" || item.Profil.ToUpper() == "REMOVEABLE")
					{
						button.ButtonDelete.Visible = false;
						// While scanning, only Cancel is visible; otherwise Edit is visible and
						// Cancel hidden.
						if (scanning == true)
						{
							button.ButtonEdit.Visible = false;
							button.ButtonCancel.Visible = true;
						}
						else
						{
							button.ButtonEdit.Visible = true;
							button.ButtonCancel.Visible = false;
						}

					}
					else
					{
						// Other profiles show Edit and Delete together when idle, and only Cancel
						// while scanning.
						if (scanning == true)
						{
							button.ButtonEdit.Visible = false;
							button.ButtonDelete.Visible = false;
							button.ButtonCancel.Visible = true;
						}
						else
						{
							button.ButtonEdit.Visible = true;
							button.ButtonDelete.Visible = true;
							button.ButtonCancel.Visible = false;
						}
					}
				}
			}
		}
		void ContextMenuPopup(object sender, EventArgs e)
		{


		}
		/// <summary>
		/// A plain click on the list selects by the point last stored in controlclick, not by
		/// e.Location.
		/// </summary>
		public void CMyListView_MouseClick(object sender, MouseEventArgs e)
		{
			this.setSelectedItemByClick();
		}
		public void CMyListView_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}
	}
	//
	//
	//MyListView Classes
	//
	//
	public abstract class MyListViewSubItem : ListViewItem.ListViewSubItem
	{
		/// <summary>
		/// Free-form tag. CMyListView looks for "b" to find the button cell.
		/// </summary>
		private string _value = "";
		public MyListViewSubItem()
			: base()
		{
		}
		public MyListViewSubItem(string text) : base()
		{
			this.Text = text;
		}
		public string MyValue
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// Lets a subitem draw itself at x and return the next x position.
		/// </summary>
		public abstract int DoDraw(DrawListViewSubItemEventArgs e, int x, MyColumnHeader ch);
	}

	public class MyControlListViewSubItem : MyListViewSubItem
	{
		private Control _control;
		private Color _backcolornormal;

		public MyControlListViewSubItem()
			: base()
		{
		}
		public Color BackColorNormal
		{
			get { return _backcolornormal; }
			set { _backcolornormal = value; }
		}
		public Control MyControl
		{
			get { return _control; }
			set { _control = value; }
		}
		/// <summary>
		/// Colors both the cell and its control. The control must be set first.
		/// </summary>
		public void setBackColor(Color color)
		{
			this.BackColor = color;
			_control.BackColor = color;
		}
		public void setForeColor(Color color)
		{
			this.ForeColor = color;
			_control.ForeColor = color;
		}

		override public int DoDraw(DrawListViewSubItemEventArgs e, int x, MyColumnHeader ch)
		{
			// Draws nothing and returns x unchanged.
			return x;
		}


	}
	public class MyListViewItem : ListViewItem
	{
		private Control _control;
		private string _value;

		private Color _backcolornormal;
		/// <summary>
		/// Marks a row as being scanned. RenewBackColor and setSelectedItemByClick read it to pick
		/// colors and buttons.
		/// </summary>
		public bool _scanning;
		public MyListViewItem()
			: base()
		{
		}
		public MyListViewItem(string text)
			: base(text)
		{
		}
		public string MyValue
		{
			get { return _value; }
			set { _value = value; }
		}
		public bool Scanning
		{
			get { return _scanning; }
			set { _scanning = value; }
		}
		public Color BackColorNormal
		{
			get { return _backcolornormal; }
			set { _backcolornormal = value; }
		}
		public Control MyControl
		{
			get { return _control; }
			set { _control = value; }
		}
		/// <summary>
		/// Any exception, for example from a row whose control is not set, is ignored. The item's
		/// color may then be set while the control's is not.
		/// </summary>
		public void setBackColor(Color color)
		{
			try{
			this.BackColor = color;
			_control.BackColor = color;
			}
			catch
			{
			}
		}
		public void setForeColor(Color color)
		{
			try{
			this.ForeColor = color;
			_control.ForeColor = color;
			}
			catch
			{
			}
		}
	}
	//
	//
	//MyColumnHeaders
	//
	//
	// Allows for easy access to the visible
	// columns of the ListView
	public class MyColumnHeaderCollection : ListView.ColumnHeaderCollection
	{
		// Indexer; allows for easy access to the visible
		// columns of the ListView
		public new MyColumnHeader this[int index]
		{
			// Indexes by position in the ColumnID-sorted list, hidden columns included, not by
			// display position.
			get { return ((MyColumnHeader)columnList.GetByIndex(index)); }
		}

		/// <summary>
		/// Every column added, keyed by ColumnID. A duplicate ColumnID makes SortedList.Add throw
		/// ArgumentException.
		/// </summary>
		private SortedList columnList = new SortedList();

		public MyColumnHeaderCollection(ListView owner) : base(owner)
		{
			// owner is typed ListView, so owner.Columns resolves to the ListView's own collection,
			// not this wrapper.
			this.owner = owner;
		}

		// The list view's own columns: under Mono a second collection of the same list view keeps
		// a column list of its own, which the list view never shows.
		private ListView owner;

		// Adds a new column with the specified
		// header text, width, alignment and column ID.
		public override ColumnHeader Add(string str,
			int width, HorizontalAlignment textAlign)
		{
			MyColumnHeader column = new MyColumnHeader(str,
				width, textAlign);

			// Resolves to Add(MyColumnHeader), the more specific overload, so there is no
			// recursion.
			Add(column);

			return (column);
		}

		// Adds an existing column to the collection
		// and the list view control
		public override int Add(ColumnHeader column)
		{
			// Wraps the plain header in a MyColumnHeader before adding it.
			return Add(new MyColumnHeader(column));
		}

		// Adds a range of columns to the collection
		// and the list view control.
		public override void AddRange(ColumnHeader[] values)
		{
			for (int i = 0; i < values.Length; ++i)
			{
				Add(new MyColumnHeader(values[i]));
			}
		}

		// Helper function that adds an existing
		// MyColumnHeader to the Columns collection.
		public int Add(MyColumnHeader column)
		{
			// The column is shown through the list's own collection and indexed by its ColumnID.
			// Its visibility changes are watched for later.
			int index = owner.Columns.Add(column);

			columnList.Add(column.ColumnID, column);
			column.VisibleChanged += new EventHandler(ColumnVisibleChanged);

			return (index);
		}

		// Remove a column from the collection and
		// the list view control.
		public void Remove(ColumnHeader column)
		{
			base.Remove(column);
			// The cast needs a MyColumnHeader; any other ColumnHeader throws here.
			columnList.Remove(((MyColumnHeader)column).ColumnID);
		}

		// Remove a column at a specific index from the collection
		// and the list view control.
		public void RemoveAt(int index)
		{
			ColumnHeader column = this[index];
			Remove(column);
		}

		// Remove all the sub-items and columns.
		public void Clear()
		{
			base.Clear();
			columnList.Clear();
		}

		// Returns the MyColumnHeader that is visible before the passed in column
		private MyColumnHeader FindPreviousVisibleColumn(MyColumnHeader column)
		{
			// Steps back through the ColumnID order, recursing past hidden columns, until it finds
			// a visible one or runs out.
			int i = columnList.IndexOfKey(column.ColumnID);

			if (i > 0)
			{
				// If its a valid index
				MyColumnHeader ch = (MyColumnHeader)columnList.GetByIndex(i - 1);

				if ((ch != null) && (ch.Visible == false))
					ch = FindPreviousVisibleColumn(ch);

				return (ch);
			}

			return (null);
		}

		// The column visibility has changed, if the column is
		// visible insert it back to it's proper position, if not
		// then remove it.
		private void ColumnVisibleChanged(object sender, EventArgs e)
		{
			MyColumnHeader column = (MyColumnHeader)sender;

			// With IDs 1, 2 and 3 shown at 0 and 2 and column 2 hidden, showing 2 again finds
			// column 1 at index 0, so 2 is inserted at index 1.
			if (column.Visible == true)
			{
				MyColumnHeader ch = FindPreviousVisibleColumn(column);

				if (ch == null)
				{
					// This column is the first visible column
					this.Insert(0, column);
				}
				else
				{
					this.Insert(ch.Index + 1, column);
				}
			}
			else
			{
				// A hidden column leaves the displayed collection but stays in columnList, so it
				// can be put back later.
				base.Remove(column);
			}
		}
	}

	//-------------------------------------------------------------------
	//CButton
	//-------------------------------------------------------------------

	public class MyButton : Button
	{

		public MyButton()
			: base()
		{

		}
		public MyButton(string text)
			: base()
		{
			this.Text = text;
		}
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			// The parent must be a CMyListView. The button's own Location, in list coordinates,
			// becomes the point to hit-test.
			CMyListView lv = (CMyListView)this.Parent;
			lv.setControlLocation(this.Location.X, this.Location.Y);
		}
	}

	public class CMyButtonControl : UserControl
	{
		private Button bEdit;
		private Button bDelete;
		private Button bCancel;

		public Button ButtonEdit
		{
			get { return bEdit; }
			set { bEdit = value; }
		}
		public Button ButtonDelete
		{
			get { return bDelete; }
			set { bDelete = value; }
		}
		public Button ButtonCancel
		{
			get { return bCancel; }
			set { bCancel = value; }
		}

		public CMyButtonControl()
		{
			InitializeComponent();
		}
		protected override void OnMouseClick(MouseEventArgs e)
		{
			// This control's location is used because it sits on the row, so a hit test there
			// finds the row.
			CMyListView l = (CMyListView)(this.Parent);
			l.setControlLocation(this.Location.X, this.Location.Y);
			l.CMyListView_MouseClick(this, e);
			base.OnMouseClick(e);
		}
		private void InitializeComponent()
		{
			this.bEdit = new System.Windows.Forms.Button();
			this.bDelete = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.bEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bEdit.Location = new System.Drawing.Point(2, 5);
			this.bEdit.Name = "bEdit";
			this.bEdit.Size = new System.Drawing.Size(20, 20);
			this.bEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.bEdit.TabIndex = 0;
			this.bEdit.UseVisualStyleBackColor = true;
			this.bEdit.Cursor = Cursors.Hand;
			this.bEdit.MouseDown += new MouseEventHandler(button_MouseClick);
			this.bDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bDelete.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.bDelete.Location = new System.Drawing.Point(27, 5);
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(20, 20);
			this.bDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.bDelete.TabIndex = 1;
			this.bDelete.UseVisualStyleBackColor = true;
			this.bDelete.Cursor = Cursors.Hand;
			this.bDelete.MouseDown += new MouseEventHandler(button_MouseClick);
			this.bCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.bCancel.Location = new System.Drawing.Point(2, 5);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(20, 20);
			this.bCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.bCancel.TabIndex = 2;
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Visible = false;
			this.bCancel.Cursor = Cursors.Hand;
			this.bCancel.MouseDown += new MouseEventHandler(button_MouseClick);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bDelete);
			this.Controls.Add(this.bEdit);
			this.Name = "UserControl1";
			this.Size = new System.Drawing.Size(57, 25);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Wired to MouseDown of each inner button, so selection happens on press. The inner
		/// buttons' locations are relative to this control, so this control's location is stored
		/// instead.
		/// </summary>
		private void button_MouseClick(object sender, MouseEventArgs e)
		{
			CMyListView l = (CMyListView)(this.Parent);
			l.setControlLocation(this.Location.X, this.Location.Y);
			l.CMyListView_MouseClick(this, e);
			// Raises this control's MouseClick event for its subscribers.
			base.OnMouseClick(e);
		}
	}



}
