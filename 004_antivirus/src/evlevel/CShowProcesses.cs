/*
 * Modal dialog that lists processes fetched over CProgram.pipeClient and returns the user's
 * multi-selection in PathList. The list is fetched once the form has been shown. The submit button
 * stays disabled until at least one entry is selected. Clicking it copies the selection and closes
 * the form, with DialogResult OK set on the button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// Summary description for CShowProcesses.
	/// </summary>
	public class CShowProcesses : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox lbAnzeige;
		private evlevel.CMyTextButton bAdd;
		public Object[] items;
		public string[] pathlist;

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lbAnzeige = new System.Windows.Forms.ListBox();
			this.bAdd = new evlevel.CMyTextButton(this.components);
			this.SuspendLayout();
			// 
			// lbAnzeige
			// 
			this.lbAnzeige.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lbAnzeige.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			this.lbAnzeige.FormattingEnabled = true;
			this.lbAnzeige.ItemHeight = 15;
			this.lbAnzeige.Location = new System.Drawing.Point(9, 12);
			this.lbAnzeige.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.lbAnzeige.Name = "lbAnzeige";
			this.lbAnzeige.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lbAnzeige.Size = new System.Drawing.Size(480, 334);
			this.lbAnzeige.Sorted = true;
			this.lbAnzeige.TabIndex = 5;
			this.lbAnzeige.SelectedIndexChanged += new System.EventHandler(this.lbAnzeige_SelectedIndexChanged);
			// 
			// bAdd
			// 
			this.bAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.bAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bAdd.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bAdd.Enabled = false;
			this.bAdd.Location = new System.Drawing.Point(202, 362);
			this.bAdd.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.bAdd.MyText = "bAdd";
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new System.Drawing.Size(98, 25);
			this.bAdd.TabIndex = 6;
			this.bAdd.UseVisualStyleBackColor = true;
			this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
			// 
			// CShowProcesses
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(497, 399);
			this.Controls.Add(this.bAdd);
			this.Controls.Add(this.lbAnzeige);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(20)), ((System.Byte)(20)), ((System.Byte)(20)));
			this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.Name = "CShowProcesses";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Shown += new System.EventHandler(this.CShowProcesses_Shown);
			this.Load += new System.EventHandler(this.CShowProcesses_Load);
			this.ResumeLayout(false);

		}

		public CShowProcesses()
		{
			//
			// Required for Windows Form Designer support
			//
			this.Icon = CProgram.MainIcon;
			// The %pn placeholder in the window title is replaced with the product name.
			this.Text = CLanguage.Get(vuText.WindowProzesse).Replace("%pn", CProgram.productName);
			InitializeComponent();
			setBackgroundColorAndImages();
			this.bAdd.MyText = CLanguage.Get(vuText.Submit);
		}

		/// <summary>
		/// Uses a separate background color when a background image is set.
		/// </summary>
		void setBackgroundColorAndImages()
		{
			if(this.BackgroundImage == null)
			{
				this.BackColor = CProgram.windowBackgroundColor;
				return;
			}
			this.BackColor = CProgram.windowBackgroundColorImage;
		}

		private void getProcesses()
		{
			string returnString = "";
			int retValue = 0;
			string inStr = "";

			// Request and response over the pipe: the command, an end marker, then a return value
			// followed by lines. The first line is read before the status check; only status 100
			// makes the loop read lines until a single "." line, adding each line to the sorted
			// list.
			CProgram.pipeClient.WriteCommand("GET_PROCESSES");
			CProgram.pipeClient.WriteEndStream();

			CProgram.pipeClient.ReadReturnValue(ref retValue, ref returnString);
			CProgram.pipeClient.ReadLine(ref inStr);

			if(retValue == 100)
			{

				while(inStr != ".")
				{
					this.lbAnzeige.Items.Add(inStr);
					CProgram.pipeClient.ReadLine(ref inStr);
				}
			}
		}

		private void CShowProcesses_Load(object sender, System.EventArgs e)
		{
			this.BringToFront();
			this.BringToFront();
			setBackgroundColorAndImages();
		}
		private void CShowProcesses_Shown(object sender, System.EventArgs e)
		{
			getProcesses();			
		}

		#region Control Events
		/// <summary>
		/// Allgemeinen Ereignisse
		/// </summary>
		
		private void bClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}		
		
		private void bAdd_Click(object sender, System.EventArgs e)
		{
			// The array is sized to the selection count, and SelectedItems follows the list's
			// sorted order, so PathList comes out sorted too.
			string [] s = new string[this.lbAnzeige.SelectedItems.Count];
			int i = 0;
			foreach(string entry in this.lbAnzeige.SelectedItems)
			{
				s[i] = entry;
				i++;
			}
			this.PathList = s;
			this.Close();
		}

		private void lbAnzeige_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.lbAnzeige.SelectedItems.Count > 0)
				bAdd.Enabled = true;
			else
				bAdd.Enabled = false;
				
		}
		#endregion

		[System.ComponentModel.Category("PathList")]
		[System.ComponentModel.Description("Liste der Ausgewählten Pfade")]
		public string[] PathList
		{
			get
			{			
				return this.pathlist;
			}
			set
			{
				this.pathlist = value;
				this.Invalidate();
			}
		}

	

		
	}
}
