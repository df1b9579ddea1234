/*
 * A ListViewItem that also carries a string key (MyValue), a stored normal colour and one embedded
 * control. Its colour setters paint the item and that control together.
 */
using System.Drawing;
using System.Windows.Forms;

namespace antivirus
{
	public class MyListView_oL_acI_Item : ListViewItem {

		private Control _control;
        private System.Drawing.Color _backcolornormal;
        public string MyValue {
			get {
				return _value;
			}
			set {
				_value = value;
			}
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
		private string _value;
        public MyListView_oL_acI_Item() {
        }

        public MyListView_oL_acI_Item(string text) {
            this.Text = text;
        }
        /// <summary>
        /// The item colour is set first. If _control is null the exception is swallowed, so the
        /// item still changes colour.
        /// </summary>
        public void setBackColor(Color color) {
			try {
                BackColor = color;
				_control.BackColor = color;
			} catch {
			}
		}
		public void setForeColor( Color color ) {
			try {
                ForeColor = color;
				_control.ForeColor = color;
			} catch {
			}
		}
    }
}
