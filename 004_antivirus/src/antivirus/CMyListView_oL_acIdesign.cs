/*
 * Turns a details-view ListView into a grid of live WinForms controls. Each row item, and any of
 * its subitems, carries a control that is added to the ListView's Controls. On every WM_PAINT that
 * control is moved over its cell, or hidden when the cell is outside the client area. Rows are
 * tracked in _controls, a list of MyItem records built by AddControlsToItem, and many queries walk
 * that list rather than Items. Selection is not the ListView's own: a row counts as selected when
 * its BackColor equals MyColors.getBackColorSelectedControl(), which setItemBackColor and the
 * click handlers set.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using antivirus;

namespace antivirus
{
    	public class CMyListView_oL_acI : ListView
	{
		public struct EmbeddedControl
		{
			public Control MyControl;
			public MyListView_oL_acI_SubItem_Control MySubItem;
		}

		/// <summary>
		/// Replaces the base column collection; the Columns property below returns this one.
		/// </summary>
		private MyListView_oL_acI_ColumnHeaderCollection columnHeadersEx;//Alle Spalten
		/// <summary>
		/// Offset added to each control's X and Y; the control widths are not reduced by it.
		/// </summary>
		private int _cpadding;//Abstand der Controls zum oberen bzw. linekn Rand
		private const int WM_HSCROLL = 0x114;//276 horizontal scroll
		private const int WM_VSCROLL = 0x115;//277 vertical scroll
		private const int WM_MOUSEWHEEL = 0x20A;//522 mousewheel
		private const int WM_PAINT = 0x0F;//15
		private const int WM_NCPAINT = 0x85;//133  nonclient area needs repainting

		/// <summary>
		/// One tracked row: the list item, its row-level control and the subitems that own
		/// controls. Being a struct, each foreach over _controls works on a copy, but Item and the
		/// controls are references, so changes made through them reach the real objects.
		/// </summary>
		private struct MyItem
		{
			public MyListView_oL_acI_Item Item;
			public string[] values;
			public Control MyControl;
			public ArrayList SubItems;//Subitems, welche ein Control besitzen
		}

		/// <summary>
		/// Holds boxed MyItem values in insertion order; removing an item from Items does not
		/// remove its entry here.
		/// </summary>
		private ArrayList _controls;// Array mit den Items und Subitems
		/// <summary>
		/// Client point used by the hit test in setSelectedItemByClick; only setControlLocation
		/// writes it.
		/// </summary>
		public System.Drawing.Point controlclick;
		/// <summary>
		/// A 1-pixel-wide image list whose height sets the row height; see ItemHeight.
		/// </summary>
		private ImageList rowsize;
		private int _itemheight;

		/// <summary>
		/// Before the base handler paints, lays each tracked control over its current cell, so the
		/// controls stay aligned with their rows after scrolling.
		/// </summary>
		protected override void WndProc( ref Message m ) {
			int msg = m.Msg;
			if ( msg == WM_PAINT ) {
				foreach ( MyItem myi in _controls ) {

					Rectangle itemBounds = myi.Item.Bounds;
					int itemrightmargin = 0;
					int cellHeight = itemBounds.Height;
					if ( myi.SubItems != null ) {
						foreach ( MyListView_oL_acI_SubItem_Control subitemcontrol in myi.SubItems ) {
							Rectangle cellBounds = subitemcontrol.Bounds;
							// A cell is shown only when its top lies strictly between 0 and the
							// client height. A row partly scrolled above the top, or starting
							// below the bottom, has its controls hidden.
							if ( cellBounds.Y > 0 && cellBounds.Y < this.ClientRectangle.Height ) {
								subitemcontrol.MyControl.Visible = true;
								//aktualisiere Controlposition
								subitemcontrol.MyControl.Bounds = new Rectangle( cellBounds.X + _cpadding, cellBounds.Y + _cpadding, cellBounds.Width, cellBounds.Height );
								// Sum of the visible subitem control widths, later taken off the
								// row control's width. Example: a row 300 wide with subitem
								// controls of 80 and 60 gives a row control 160 wide.
								itemrightmargin += subitemcontrol.MyControl.Bounds.Width;
								// Tracks the tallest control in the row so the row height can grow
								// to fit it.
								if ( cellHeight < subitemcontrol.MyControl.Bounds.Height ) {
									cellHeight = subitemcontrol.MyControl.Bounds.Height;
								}
							} else {
								subitemcontrol.MyControl.Visible = false;
							}
						}
					}
					if ( myi.MyControl != null ) {
						if ( itemBounds.Y > 0 && itemBounds.Y < this.ClientRectangle.Height ) {
							myi.MyControl.Visible = true;
							//aktualisiere Controlposition
							myi.MyControl.Bounds = new Rectangle( itemBounds.X + _cpadding, itemBounds.Y + _cpadding, itemBounds.Width - itemrightmargin, itemBounds.Height );
							if ( cellHeight < myi.MyControl.Bounds.Height ) {
								cellHeight = myi.MyControl.Bounds.Height;
							}
						} else {
							myi.MyControl.Visible = false;
						}
					}
					// Example: a 21-pixel row holding a 25-pixel control sets ItemHeight to 24,
					// which resizes the row image list.
					if ( cellHeight > itemBounds.Height ) {
						ItemHeight = cellHeight - 1;//wegen vertical lines muss das immer wieder erzwungen werden
					}
				}
			} else if ( msg == WM_HSCROLL || msg == WM_VSCROLL || msg == WM_MOUSEWHEEL ) {
				// Scrolling moves focus to the ListView itself before the base handler scrolls, so
				// focus leaves any embedded control.
				this.Focus();
			}

			// Every message, WM_PAINT included, still reaches the base ListView after the work
			// above.
			base.WndProc( ref m );
		}

		/// <summary>
		/// Hides ListView.Columns; getAllColumnsText and OnColumnWidthChanging read Text and
		/// MinColumnSize through this collection.
		/// </summary>
		public MyListView_oL_acI_ColumnHeaderCollection Columns {
			get {
				return columnHeadersEx;
			}
		}

		[System.ComponentModel.Category("ItemHeight")]
		[System.ComponentModel.Description("Höhe der Items in der Listview")]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		public int ItemHeight {
			get {
				return _itemheight;
			}
			// Putting a 1-by-height image list in SmallImageList makes the details view size its
			// rows to at least that height. Zero or negative values are stored but leave the image
			// list unchanged.
			set {
				_itemheight = value;
				if ( _itemheight > 0 ) {
					rowsize.ImageSize = new Size( 1, _itemheight );
					SmallImageList = rowsize;
					// Don't know any better way to do this ... forces the listview to rearrange the items in it ...
				}
			}
		}

		public CMyListView_oL_acI()
			: base() {
			rowsize = new ImageList();
			columnHeadersEx = new MyListView_oL_acI_ColumnHeaderCollection( this );
			_controls = new ArrayList();
			_cpadding = 0;
			// Needs rowsize from above, because the setter writes its ImageSize.
			ItemHeight = 21;
			this.View = View.Details;
			// Rows are drawn by the system; the cell content comes from the embedded controls.
			this.OwnerDraw = false;
			this.FullRowSelect = true;
			// A click and a selection change both run the same colour-based selection; see
			// setSelectedItemByClick.
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CMyListView_MouseClick);
			this.SelectedIndexChanged += new System.EventHandler(this.CMyListView_SelectedIndexChanged);

			this.Font = ListViewDesigns.font;
			this.UpdateStyles();
		}
		/// <summary>
		/// Disposes every tracked control, subitem controls included, then empties both _controls
		/// and Items. Each row's MyControl must be non-null here.
		/// </summary>
		public void ClearItemsArray()
		{
			foreach ( MyItem myi in _controls ) {
				if ( myi.SubItems != null ) {
					foreach ( MyListView_oL_acI_SubItem_Control subitemcontrol in myi.SubItems ) {
						subitemcontrol.MyControl.Dispose();
					}
				}
				myi.MyControl.Dispose();
			}
			_controls.Clear();
			Items.Clear();
		}

		/// <summary>
		/// Registers a row. The control joins the ListView's Controls so it can float over the row.
		/// The item keeps a reference to it, so the item's colour setters reach the control. The
		/// subitems list is copied, so later changes to the caller's list do not affect this row.
		/// Items itself is not touched here.
		/// </summary>
		public void AddControlsToItem( MyListView_oL_acI_Item item, Control control, ArrayList subitems ) {
			Controls.Add( control );
			item.MyControl = control;
			MyItem myitem;
			myitem.Item = item;
			myitem.values = null;
			myitem.MyControl = control;
			if ( subitems != null ) {
				myitem.SubItems = new ArrayList();
				myitem.SubItems.AddRange( subitems );
			} else {
				myitem.SubItems = null;
			}
			_controls.Add( myitem );
		}
		/// <summary>
		/// Links a control to a subitem and adds it to Controls. The subitem is positioned and
		/// coloured only if it is also passed in the subitems list of AddControlsToItem. Its
		/// MyControl must be set before the next paint, which reads it.
		/// </summary>
		public void AddControlToSubItem( Control control, MyListView_oL_acI_SubItem_Control subitem ) {
			Controls.Add( control );
			subitem.MyControl = control;
			EmbeddedControl ec;
			ec.MyControl = control;
			ec.MySubItem = subitem;
		}
		/// <summary>
		/// Removes every row coloured as selected from Items. Its entry stays in _controls and its
		/// control stays in Controls, so it remains tracked, and its Index becomes -1.
		/// </summary>
		public void deleteSelectedItem() {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					mi.Item.Remove();
					continue;
				}
			}
		}
		/// <summary>
		/// Position in Items of the first selected row, or -1 when no row is selected.
		/// </summary>
		public int getSelectedIndex() {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					return mi.Item.Index;
				}
			}
			return -1;
		}
		/// <summary>
		/// Treats the row's Text as a number: returns it parsed, 0 when it is not an integer, or -1
		/// when no row is selected. Example: Text "7" gives 7 and "abc" gives 0.
		/// </summary>
		public int getSelectedItemIndex() {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					try {
						return Convert.ToInt32( mi.Item.Text );
					} catch {
						return 0;
					}
				}
			}
			return -1;
		}
		/// <summary>
		/// Text of the first selected row's own control, or an empty string when none is selected.
		/// </summary>
		public string getSelectedItemText() {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					return mi.MyControl.Text;
				}
			}
			return "";
		}

		/// <summary>
		/// Writes to the control of every selected row, not just the first.
		/// </summary>
		public void setSelectedItemText( string strText ) {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					mi.MyControl.Text = strText;
				}
			}
		}
		/// <summary>
		/// Matches on the item's Text, not MyValue. Every entry in Items must be a
		/// MyListView_oL_acI_Item, or the foreach cast throws.
		/// </summary>
		public string getItemTextByItemValue(string index) {
			foreach ( MyListView_oL_acI_Item myi in Items ) {
				if ( myi.Text == index ) {
					return myi.MyControl.Text;
				}
			}
			return "";
		}
		/// <summary>
		/// Same lookup, but by position in Items; an empty string means no row sits at that index.
		/// </summary>
		public string getItemTextByIndex( int index ) {
			foreach ( MyListView_oL_acI_Item myi in Items ) {
				if ( myi.Index == index ) {
					return myi.MyControl.Text;
				}
			}
			return "";
		}
		/// <summary>
		/// For each selected row, the row control followed by its subitem controls in SubItems
		/// order.
		/// </summary>
		public List<Control> getSelectedItemandSubitemControls() {
			List<Control> li = new List<Control>();

			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					li.Add( mi.MyControl );
					if ( mi.SubItems != null ) {
						foreach ( MyListView_oL_acI_SubItem_Control sub in mi.SubItems ) {
							li.Add( sub.MyControl );
						}
					}
				}
			}
			return li;
		}
		/// <summary>
		/// Flattens all selected rows into one list: for each row the row control's value, then
		/// each subitem's. A MyListView_oL_acI_PictureBox gives its status; for any other control
		/// the cast throws and the catch uses Text.
		/// </summary>
		public List<string> getSelectedItemAndSubItemsContent() {
			List<string> li = new List<string>();

			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					try {
						MyListView_oL_acI_PictureBox cb = (MyListView_oL_acI_PictureBox)mi.MyControl;
						li.Add( cb.status );
					} catch {
						li.Add( mi.MyControl.Text );
					}
					if ( mi.SubItems != null ) {
						foreach ( MyListView_oL_acI_SubItem_Control sub in mi.SubItems ) {
							try {
								MyListView_oL_acI_PictureBox cb = (MyListView_oL_acI_PictureBox)sub.MyControl;
								li.Add( cb.status );
							} catch {
								li.Add( sub.MyControl.Text );
							}
						}
					}
				}
			}
			return li;
		}
        /// <summary>
        /// Index 0 returns the selected row's own control. Any other index takes the string at that
        /// position of the flattened content and looks for a subitem control with that Text; the
        /// last match wins. Example: content ["x","a","b"] with index 2 returns the subitem control
        /// showing "b". An index past the content list throws ArgumentOutOfRangeException.
        /// </summary>
        public Control getSelectedItemControl( int subitemindex)
        {
            Control c = null;
            List<string> ss = getSelectedItemAndSubItemsContent();
            foreach (MyItem mi in _controls)
            {
                if (mi.Item.BackColor == MyColors.getBackColorSelectedControl())
                {
                    if (subitemindex == 0)
                    {
                        c = mi.MyControl;
                    }
                    else
                    {
                        if (mi.SubItems != null)
                        {
                            foreach (MyListView_oL_acI_SubItem_Control sub in mi.SubItems)
                            {
                                if (sub.MyControl.Text == ss[subitemindex])
                                {
                                    c = sub.MyControl;
                                }
                            }
                        }
                    }
                }
            }
            return c;
        }
        /// <summary>
        /// Same search as getSelectedItemControl. The result is null when no control was found, or
        /// when the control is not a MyListView_oL_acI_TextBox, since the failed cast is caught.
        /// </summary>
        public MyListView_oL_acI_TextBox getSelectedItemTextBox(int subitemindex)
        {
            Control c = null;
            List<string> ss = getSelectedItemAndSubItemsContent();
            foreach (MyItem mi in _controls)
            {
                if (mi.Item.BackColor == MyColors.getBackColorSelectedControl())
                {
                    if (subitemindex == 0)
                    {
                        c = mi.MyControl;
                    }
                    else
                    {
                        if (mi.SubItems != null)
                        {
                            foreach (MyListView_oL_acI_SubItem_Control sub in mi.SubItems)
                            {
                                if (sub.MyControl.Text == ss[subitemindex])
                                {
                                    c = sub.MyControl;
                                }
                            }
                        }
                    }
                }
            }
            try
            {
                return (MyListView_oL_acI_TextBox)c;
            }
            catch
            {
                return null;
            }
        }
		/// <summary>
		/// Content of the rows whose Text equals the given string, with picture boxes giving
		/// status; MySortItems builds its rows from this.
		/// </summary>
		public List<string> getItemAndSubItemsContentByItemValue(string index)
		{
			List<string> li = new List<string>();

			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.Text == index ) {
					try {
						MyListView_oL_acI_PictureBox cb = (MyListView_oL_acI_PictureBox)mi.MyControl;
						li.Add( cb.status );
					} catch {
						li.Add( mi.MyControl.Text );
					}
					if ( mi.SubItems != null ) {
						foreach ( MyListView_oL_acI_SubItem_Control sub in mi.SubItems ) {
							try {
								MyListView_oL_acI_PictureBox cb = (MyListView_oL_acI_PictureBox)sub.MyControl;
								li.Add( cb.status );
							} catch {
								li.Add( sub.MyControl.Text );
							}
						}
					}
				}
			}
			return li;
		}
		/// <summary>
		/// A boxed copy of the matching MyItem comes first, then that row's subitem objects; the
		/// list is empty when no row has that position.
		/// </summary>
		public List<object> getItemAndSubItemsObjectByIndex( int index ) {
			List<object> li = new List<object>();
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.Index == index ) {
					li.Add( mi );
					if ( mi.SubItems != null ) {
						foreach ( MyListView_oL_acI_SubItem_Control sub in mi.SubItems ) {
							li.Add( sub );
						}
					}
				}
			}
			return li;
		}
		/// <summary>
		/// Like getItemAndSubItemsContentByIndex, but combo boxes give words. A combo named "area"
		/// maps 0..3 to sender, recipient, subject and content. One named "type" maps 0..2 to
		/// regular, possible and spam. Any other name or index adds nothing, so the list can be
		/// shorter than the row. Example: "area" at index 2 adds "subject". Controls that are not
		/// combo boxes, picture boxes included, fail the first cast and give their Text.
		/// </summary>
		public List<string> getItemAndSubItemsContentByIndexAS( int index ) {
			List<string> li = new List<string>();
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.Index == index ) {
					try {
						MyListView_oL_acI_ComboBox cb = (MyListView_oL_acI_ComboBox)mi.MyControl;
						if ( cb != null ) {
							if ( cb.Name == "area" ) {
								if ( cb.SelectedIndex == 0 ) {
									li.Add( "sender" );
								} else if ( cb.SelectedIndex == 1 ) {
									li.Add( "recipient" );
								} else if ( cb.SelectedIndex == 2 ) {
									li.Add( "subject" );
								} else if ( cb.SelectedIndex == 3 ) {
									li.Add( "content" );
								}
							} else if ( cb.Name == "type" ) {
								if ( cb.SelectedIndex == 0 ) {
									li.Add( "regular" );
								} else if ( cb.SelectedIndex == 1 ) {
									li.Add( "possible" );
								} else if ( cb.SelectedIndex == 2 ) {
									li.Add( "spam" );
								}
							}
						} else {
							MyListView_oL_acI_PictureBox pb = (MyListView_oL_acI_PictureBox)mi.MyControl;
							li.Add( pb.status );
						}
					} catch {
						li.Add( mi.MyControl.Text );
					}
					if ( mi.SubItems != null ) {
						foreach ( MyListView_oL_acI_SubItem_Control sub in mi.SubItems ) {
							try {
								MyListView_oL_acI_ComboBox cb = (MyListView_oL_acI_ComboBox)sub.MyControl;
								if ( cb != null ) {
									if ( cb.Name == "area" ) {
										if ( cb.SelectedIndex == 0 ) {
											li.Add( "sender" );
										} else if ( cb.SelectedIndex == 1 ) {
											li.Add( "recipient" );
										} else if ( cb.SelectedIndex == 2 ) {
											li.Add( "subject" );
										} else if ( cb.SelectedIndex == 3 ) {
											li.Add( "content" );
										}
									} else if ( cb.Name == "type" ) {
										if ( cb.SelectedIndex == 0 ) {
											li.Add( "regular" );
										} else if ( cb.SelectedIndex == 1 ) {
											li.Add( "possible" );
										} else if ( cb.SelectedIndex == 2 ) {
											li.Add( "spam" );
										}
									}
								} else {
									MyListView_oL_acI_PictureBox pb = (MyListView_oL_acI_PictureBox)sub.MyControl;
									li.Add( pb.status );
								}
							} catch {
								li.Add( sub.MyControl.Text );
							}
						}
					}
				}
			}
			return li;
		}
		/// <summary>
		/// For the row and each subitem, a combo box gives its SelectedIndex as a string ("-1" when
		/// nothing is chosen). Any other control gives its Text through the caught cast.
		/// </summary>
		public List<string> getItemAndSubItemsContentByIndex( int index ) {
			List<string> li = new List<string>();
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.Index == index ) {
					try {
						MyListView_oL_acI_ComboBox cb = (MyListView_oL_acI_ComboBox)mi.MyControl;
						if ( cb != null ) {
							li.Add( cb.SelectedIndex.ToString() );
						} else {
							MyListView_oL_acI_PictureBox pb = (MyListView_oL_acI_PictureBox)mi.MyControl;
							li.Add( pb.status );
						}
					} catch {
						li.Add( mi.MyControl.Text );
					}
					if ( mi.SubItems != null ) {
						foreach ( MyListView_oL_acI_SubItem_Control sub in mi.SubItems ) {
							try {
								MyListView_oL_acI_ComboBox cb = (MyListView_oL_acI_ComboBox)sub.MyControl;
								if ( cb != null ) {
									li.Add( cb.SelectedIndex.ToString() );
								} else {
									MyListView_oL_acI_PictureBox pb = (MyListView_oL_acI_PictureBox)sub.MyControl;
									li.Add( pb.status );
								}
							} catch {
								li.Add( sub.MyControl.Text );
							}
						}
					}
				}
			}
			return li;
		}

		/// <summary>
		/// Values stored for the first row whose Text matches, or null when no row matches;
		/// AddControlsToItem stores null.
		/// </summary>
		public string[] getItemValues(string myItem) {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.Text == myItem ) {
					return mi.values;
				}
			}
			return null;
		}

		/// <summary>
		/// Position of the first selected row. When none is selected the result is (0,0), the same
		/// as for a row sitting at the origin.
		/// </summary>
		public System.Drawing.Point getSelectedItemPosition() {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					return mi.Item.Position;
				}
			}
			return new System.Drawing.Point( 0, 0 );
		}

		public System.Drawing.Color getSelectedBackgroundColor() {
			return MyColors.getBackColorSelectedControl();
		}
		/// <summary>
		/// Gives every row the normal colours. setItemBackColor matches on MyValue while this
		/// passes Text, so a row is reset only when its Text equals its MyValue.
		/// </summary>
		public void DisselectAll() {
			this.BeginUpdate();
			foreach ( MyListView_oL_acI_Item mi in Items ) {
				setItemBackColor( mi.Text, MyColors.getBackColorNormalControl(), MyColors.getForeColorNormalControl() );
			}
			this.EndUpdate();
		}
		/// <summary>
		/// Colours the rows whose Text equals the number, without clearing the others; -1 clears
		/// all instead. The colour lookup matches on MyValue, so Text and MyValue must agree.
		/// Example: 5 colours the row whose Text and MyValue are both "5".
		/// </summary>
		public void SetSelectedIndex(int index) {
			this.BeginUpdate();
			if ( index == -1 ) {
				DisselectAll();
				this.EndUpdate();
				return;
			}
			foreach ( MyListView_oL_acI_Item mi in Items ) {
				if ( mi.Text == index.ToString() ) {
					setItemBackColor( index.ToString(), MyColors.getBackColorSelectedControl(), MyColors.getForeColorSelectedControl() );
				}

			}
			this.EndUpdate();
		}
		/// <summary>
		/// Colours the row at that position in Items through its MyValue, and -1 clears all. Other
		/// rows keep their colours.
		/// </summary>
		public void SetSelectedIndexwithItemIndex( int index ) {
			this.BeginUpdate();
			if ( index == -1 ) {
				DisselectAll();
				this.EndUpdate();
				return;
			}
			foreach ( MyListView_oL_acI_Item mi in Items ) {
				if ( mi.Index == index ) {
					setItemBackColor( mi.MyValue, MyColors.getBackColorSelectedControl(), MyColors.getForeColorSelectedControl() );
				}

			}
			this.EndUpdate();
		}
		/// <summary>
		/// Hit-tests controlclick, which only setControlLocation writes, so the click point must be
		/// stored first; the event arguments are not used. Nothing happens when no row is hit.
		/// Otherwise every tracked row whose MyValue equals the hit row's Text becomes selected and
		/// all others turn normal.
		/// </summary>
		public void setSelectedItemByClick() {
			ListViewHitTestInfo hit = HitTest( controlclick );
			ListViewItem clickedItem = hit.Item;
            if (clickedItem == null)
            {
                return;
            }
            this.BeginUpdate();
            clickedItem.BackColor = MyColors.getBackColorSelectedControl();//Backcolor immer setzen, auch wenn nötig, wegen Border(Focus)
			foreach ( MyItem mi in _controls ) {

				if ( mi.Item.MyValue == clickedItem.Text ) {

					setItemBackColor( mi.Item.MyValue, MyColors.getBackColorSelectedControl(), MyColors.getForeColorSelectedControl());
				} else {
					setItemBackColor( mi.Item.MyValue, MyColors.getBackColorNormalControl(), MyColors.getForeColorNormalControl() );
				}
			}
			this.EndUpdate();
		}
		public void setControlLocation( int x, int y ) {
			controlclick.X = x;
			controlclick.Y = y;
		}

		/// <summary>
		/// Colours every tracked row whose MyValue matches, together with its control and each
		/// subitem control; all duplicates are coloured.
		/// </summary>
		public void setItemBackColor(string MyValue, Color backcolor, Color forecolor ) {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.MyValue == MyValue ) {
					mi.Item.setBackColor( backcolor );//wenn geklickt, dann backcolor selected, wegen border auf subitems
					mi.Item.setForeColor( forecolor );
					if ( mi.SubItems != null ) {									//backcolor für subitems
						foreach ( MyListView_oL_acI_SubItem_Control subcontrol in mi.SubItems ) {	//backcolor für subitems
							subcontrol.setBackColor( backcolor );
							subcontrol.setForeColor( forecolor );
						}
					}
				}
			}
		}

		/// <summary>
		/// Stores a stripe colour in each row's BackColorNormal by position: even rows get the
		/// normal colour, odd rows (241,245,250). The repaint below uses getBackColorNormalControl,
		/// not BackColorNormal. A removed item has Index -1, and -1 % 2 is -1, so it gets the
		/// stripe colour.
		/// </summary>
		public void RenewBackColor() {
			Color backcolor;
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.Index % 2 == 0 ) {
					backcolor = MyColors.getBackColorNormalControl();
				} else {
					backcolor = Color.FromArgb( 241, 245, 250 );
				}
				mi.Item.BackColorNormal = backcolor;
				this.BeginUpdate();
				if ( mi.Item.BackColor == MyColors.getBackColorSelectedControl() ) {
					setItemBackColor( mi.Item.MyValue, MyColors.getBackColorSelectedControl(), MyColors.getForeColorSelectedControl() );
				} else {
					setItemBackColor( mi.Item.MyValue, MyColors.getBackColorNormalControl(), MyColors.getForeColorNormalControl() );
				}
				this.EndUpdate();
			}
		}
		/// <summary>
		/// Insertion sort of the row contents on one column: updown 1 sorts ascending and -1
		/// descending. Keys are compared with string.CompareTo, so "10" sorts before "9", and equal
		/// keys go before existing ones. Only 1 and -1 place rows; with any other value only the
		/// first row is kept. Every row must have an entry at column.
		/// </summary>
		public List<List<string>> MySortItems(int column, int updown) {
			List<List<string>> temp = new List<List<string>>();
			foreach ( MyListView_oL_acI_Item myi in Items ) {
				List<string> res = getItemAndSubItemsContentByItemValue( myi.Text );
				if ( temp.Count == 0 ) {
					temp.Add( res );
				} else {
					int j = 0;
					foreach ( List<string> myli in temp ) {
						int c = res[column].CompareTo( myli[column] );
						if ( updown == 1 ) {
							if ( c == 0 ) {
								temp.Insert( j, res );
								break;
							} else if ( c < 0 ) {
								temp.Insert( j, res );
								break;
							} else if ( c > 0 ) {
								j++;
							}
						} else if ( updown == -1 ) {
							if ( c == 0 ) {
								temp.Insert( j, res );
								break;
							} else if ( c > 0 ) {
								temp.Insert( j, res );
								break;
							} else if ( c < 0 ) {
								j++;
							}
						}
						// Example, ascending: with temp ["a","c"] and res "b", "a" gives c>0 so j
						// becomes 1, then "c" gives c<0 and "b" is inserted at 1. When res is
						// larger than every entry, j reaches temp.Count and res is appended.
						if ( j == temp.Count ) {
							temp.Add( res );
							break;
						}
					}
				}
			}
			return temp;
		}

		/// <summary>
		/// Moves each selected row one place up or down by removing it and reinserting it; the
		/// first row cannot go up and the last cannot go down. Selection is checked here against
		/// ListViewDesigns.backColorSelected, while deleteSelectedItem removes rows coloured with
		/// MyColors.getBackColorSelectedControl().
		/// </summary>
		public void PriorityUpDown(bool updown) 
		{
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == ListViewDesigns.backColorSelected ) {
					int index = mi.Item.Index;
					if ( updown ) {

						if ( index == 0 ) {
							return;
						}

						deleteSelectedItem();

						// Example: row 3 is removed and reinserted at 2.
						this.Items.Insert( index - 1, mi.Item as ListViewItem );
					} else {
						if (index >= this.Items.Count - 1)
						{
						return;
                        }

						deleteSelectedItem();

						// After the removal the rows below shift up, so inserting at index+1 lands
						// one place lower. Example: row 3 is removed and reinserted at 4.
						this.Items.Insert( index + 1, mi.Item as ListViewItem );
					}
				}
			}
		}
		/// <summary>
		/// Moves each selected row to the top, or, after its removal, to the end of Items. A row
		/// already at that end ends up where it was.
		/// </summary>
		public void PriorityAllUpDown( bool updown ) {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.BackColor == ListViewDesigns.backColorSelected ) {
					int index = mi.Item.Index;
					if ( updown ) {

						deleteSelectedItem();

						this.Items.Insert( 0, mi.Item as ListViewItem );
					} else {

						deleteSelectedItem();

						this.Items.Insert( this.Items.Count, mi.Item as ListViewItem );
					}
				}
			}
		}

		/// <summary>
		/// Sets the arrows on each row's MyListView_oL_acI_PriorityButtons. The buttons are taken
		/// from the row control, or from any subitem control when that cast fails. Up buttons are
		/// off on the first row and down buttons are off on the last. Example: with 3 rows, row 0
		/// loses up, row 2 loses down and row 1 keeps all.
		/// </summary>
		public void EnableUpDown() {
			int mycount = Items.Count;
			MyListView_oL_acI_PriorityButtons button = null;
			int index = 0;
			foreach ( MyItem mi in _controls ) {
				index = mi.Item.Index;
				try {
					button = (MyListView_oL_acI_PriorityButtons)mi.MyControl;
					if ( mi.Item.Index == 0 ) {
						button.EnableUp = false;
						button.EnableAllUp = false;
					} else {
						button.EnableUp = true;
						button.EnableAllUp = true;
					}
					if ( index == mycount - 1 ) {
						button.EnableDown = false;
						button.EnableAllDown = false;
					} else {
						button.EnableDown = true;
						button.EnableAllDown = true;
					}
				} catch {
					// A null SubItems counts as empty, and subitem controls that are not button
					// controls are skipped.
					foreach ( MyListView_oL_acI_SubItem_Control subitem in ( mi.SubItems ?? new ArrayList() ) ) {
						try {
							button = (MyListView_oL_acI_PriorityButtons)subitem.MyControl;
							if ( mi.Item.Index == 0 ) {
								button.EnableUp = false;
								button.EnableAllUp = false;
							} else {
								button.EnableUp = true;
								button.EnableAllUp = true;
							}
							if ( index == mycount - 1 ) {
								button.EnableDown = false;
								button.EnableAllDown = false;
							} else {
								button.EnableDown = true;
								button.EnableAllDown = true;
							}
						} catch {
							continue;
						}
					}
				}
			}
		}

		/// <summary>
		/// Value of one cell of the row whose Text matches: column 0 reads the row control, and any
		/// other column indexes SubItems directly. Returns null when no row matches or the row has
		/// no subitems.
		/// </summary>
		private string getSubItemsText( string index, int column ) {
			foreach ( MyItem mi in _controls ) {
				if ( mi.Item.Text == index ) {
					if ( column == 0 ) {
						try {
							MyListView_oL_acI_PictureBox pb = (MyListView_oL_acI_PictureBox)mi.MyControl;
							return pb.status;
						} catch {
							return mi.MyControl.Text;
						}
					}
					if ( mi.SubItems != null ) {
						MyListView_oL_acI_SubItem_Control emb = (MyListView_oL_acI_SubItem_Control)mi.SubItems[column];
						try {
							MyListView_oL_acI_PictureBox pb = (MyListView_oL_acI_PictureBox)emb.MyControl;
							return pb.status;
						} catch {
							return emb.MyControl.Text;
						}
					}
				}
			}
			return null;
		}

		public void CMyListView_MouseClick( object sender, System.Windows.Forms.MouseEventArgs e ) {
			setSelectedItemByClick();
		}
        public void CMyListView_SelectedIndexChanged(object sender, EventArgs e)
        {
			setSelectedItemByClick();
        }
        /// <summary>
        /// One list per tracked row, in _controls order and including rows removed from Items. A
        /// picture box gives status and other row controls give Text; subitem controls always give
        /// Text.
        /// </summary>
        public List<List<string>> getAllItemAndSubitemText()
        {
            List<List<string>> lv = new List<List<string>>();
            foreach (MyItem mi in _controls)
            {
                List<string> l = new List<string>();
                if (mi.MyControl is MyListView_oL_acI_PictureBox)
                {
                    l.Add(((MyListView_oL_acI_PictureBox)mi.MyControl).status);
                }
                else
                {
                    l.Add(mi.MyControl.Text);
                }
                if (mi.SubItems != null)
                {
                    foreach (MyListView_oL_acI_SubItem_Control su in mi.SubItems)
                    {
                        l.Add(su.MyControl.Text);
                    }
                }
                lv.Add(l);
            }
            return lv;
        }

        /// <summary>
        /// Header texts in column order, read from the custom collection.
        /// </summary>
        private List<string> getAllColumnsText()
        {
            List<string> lv = new List<string>();

            for(int i = 0; i < this.Columns.Count; i++)
            {
                lv.Add(this.Columns[i].Text);
            }

            return lv;
        }

        /// <summary>
        /// Fits the column to its content. The width is the largest of the requested width and the
        /// measured width, in ListViewDesigns.font, of that column's text in every row and in the
        /// header. If MinColumnSize is larger it wins; otherwise 10 pixels are added. Example: a
        /// request of 50 with longest text 80 and minimum 60 gives 90, while a minimum of 100 gives
        /// 100. Every row list needs an entry at ColumnIndex.
        /// </summary>
        protected override void OnColumnWidthChanging( ColumnWidthChangingEventArgs e ) {
            Graphics g = this.CreateGraphics();
			var f = ListViewDesigns.font;
			List<List<string>> lv = getAllItemAndSubitemText();
            lv.Add(getAllColumnsText());
            float width = e.NewWidth;
            foreach(List<string> l in lv)
            {
                string s = l[e.ColumnIndex];
                var sf = g.MeasureString(s,f);
                if(sf.Width > width)
                {
                    width = sf.Width;
                }
            }
            if(Columns[e.ColumnIndex].MinColumnSize > (int)width)
            {
                width = Columns[e.ColumnIndex].MinColumnSize;
            }
            else
            {
                width += 10;
            }

            // The computed width goes into NewWidth and the change is marked cancelled before the
            // base handler raises the event.
            e.NewWidth = (int)width;
            e.Cancel = true;

            base.OnColumnWidthChanging( e );
        }
    }
}
