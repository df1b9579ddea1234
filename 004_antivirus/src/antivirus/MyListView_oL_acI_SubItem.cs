/*
 * An abstract ListViewSubItem with a string key that starts empty and a DoDraw hook, plus a
 * concrete subclass that owns one embedded control and colours the subitem and that control
 * together.
 */
using System.Drawing;
using System.Windows.Forms;


namespace antivirus
{
	public abstract class MyListView_oL_acI_SubItem :ListViewItem.ListViewSubItem
	{
		public abstract int DoDraw(DrawListViewSubItemEventArgs e, int x, MyListView_oL_acI_ColumnHeader ch);

		private string _value = "";


        public MyListView_oL_acI_SubItem() 
		{

		}
		public MyListView_oL_acI_SubItem(string text) {

			this.Text = text;
		}

		public string MyValue {
			get {
				return _value;
			}
			set {
				_value = value;
			}
		}


	}

	public class MyListView_oL_acI_SubItem_Control : MyListView_oL_acI_SubItem {
		private Control _control;

        private System.Drawing.Color _backcolornormal;
        public MyListView_oL_acI_SubItem_Control() {
		}
        public System.Drawing.Color BackColorNormal
        {
            get
            {
                return _backcolornormal;
            }
            set
            {
                _backcolornormal = value;
            }
        }

        public Control MyControl {
			get {
				return _control;
			}
			set {
				_control = value;
			}
		}
		/// <summary>
		/// Requires MyControl to be set: the subitem colour is applied first, then a null control
		/// throws, and there is no catch here. setItemBackColor calls this for every tracked
		/// subitem.
		/// </summary>
		public void setBackColor(Color color) {
			this.BackColor = color;
			_control.BackColor = color;
		}
		public void setForeColor( Color color ) {
			this.ForeColor = color;
			_control.ForeColor = color;
		}
		/// <param name="x">Controlbreite</param>
		public override int DoDraw(DrawListViewSubItemEventArgs e, int x, MyListView_oL_acI_ColumnHeader ch) {
			// Returns the given x unchanged and draws nothing.
			return x;
		}
	}
}
