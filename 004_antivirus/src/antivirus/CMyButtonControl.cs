/*
 * A small composite control holding three 20x20 buttons: edit, delete, and a cancel button that
 * starts hidden at the same spot as edit. A click on the control, or a mouse press on any of its
 * buttons, is passed to the parent list. The control first reports its own location through
 * setControlLocation, then calls CMyListView_MouseClick with itself as the sender.
 */
using System.Drawing;
using System.Windows.Forms;


namespace antivirus
{
	public class CMyButtonControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button bEdit;
		private System.Windows.Forms.Button bDelete;
		private System.Windows.Forms.Button bCancel;
		public CMyButtonControl()
		{
			InitializeComponent();

		}

		public System.Windows.Forms.Button ButtonEdit
		{
			get 
			{
				return this.bEdit;
			}
			set
			{this.bEdit=value;
			}
		}
		
		public System.Windows.Forms.Button ButtonDelete
		{
			get 
			{
				return this.bDelete;
			}
			set
			{this.bDelete=value;
			}
		}
		public System.Windows.Forms.Button ButtonCancel
		{
			get 
			{
				return this.bCancel;
			}
			set
			{this.bCancel=value;
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			// Parent must be a MyListView. Any other parent makes the cast throw, and a null
			// Parent fails on the next call.
			MyListView list=(MyListView)this.Parent;
			list.setControlLocation(this.Location.X,this.Location.Y);
			list.CMyListView_MouseClick(this,e);
			base.OnMouseClick (e);
		}

		/// <summary>
		/// Wired to MouseDown of all three buttons, so it fires on press, not release. The sender
		/// is swapped for this container, but e still carries coordinates relative to the pressed
		/// button.
		/// </summary>
		private void button_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			MyListView list=(MyListView)this.Parent;
			list.setControlLocation(this.Location.X,this.Location.Y);
			list.CMyListView_MouseClick(this,e);
			base.OnMouseClick (e);
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.bEdit = new System.Windows.Forms.Button();
			this.bDelete = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bEdit
			// 
			this.bEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bEdit.Location = new System.Drawing.Point(2, 5);
			this.bEdit.Name = "bEdit";
			this.bEdit.Size = new System.Drawing.Size(20, 20);
			this.bEdit.BackgroundImageLayout = ImageLayout.Zoom;
			this.bEdit.TabIndex = 0;
			this.bEdit.UseVisualStyleBackColor = true;
			this.bEdit.Cursor = Cursors.Hand;
			this.bEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseClick);
			// 
			// bDelete
			// 
			this.bDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bDelete.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.bDelete.Location = new System.Drawing.Point(27, 5);
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(20, 20);
			this.bDelete.BackgroundImageLayout = ImageLayout.Zoom;
			this.bDelete.TabIndex = 1;
			this.bDelete.UseVisualStyleBackColor = true;
			this.bDelete.Cursor = Cursors.Hand;
			this.bDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseClick);
			// 
			// bCancel
			// 
			this.bCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.bCancel.Location = new System.Drawing.Point(2, 5);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(20, 20);
			this.bCancel.BackgroundImageLayout = ImageLayout.Zoom;
			this.bCancel.TabIndex = 2;
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Visible=false;
			this.bCancel.Cursor = Cursors.Hand;
			this.bCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseClick);
			// 
			// CMyButtonControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bDelete);
			this.Controls.Add(this.bEdit);
			this.Name = "UserControl1";
			this.Size = new System.Drawing.Size(57, 25);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
