using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace antivirus
{
	public class ShowProcesses : Form
	{
		public object[] items;
		public string[] pathlist;

		private IContainer components = null;
		private ListBox lbAnzeige;
		private MyModernButton bAdd;

		public ShowProcesses()
		{
			InitializeComponent();
			
			this.SuspendLayout();
			Icon = Branding.MainIcon;
			this.KeyDown += ShowProcesses_KeyDown_P;
			this.Text = RenmeVia.Lang.Get("WindowProzesse");
			KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;

			setBackgroundColorAndImages();
			AddProcessesToList();

			// button texts
			this.bAdd.MyText = RenmeVia.Lang.Get("Submit");

			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void setBackgroundColorAndImages()
		{
			if (this.BackgroundImage == null)
			{
				this.BackColor = Branding.removeAlpha(Branding.WindowBackgroundColor);
			}
			else
			{
				this.BackColor = Branding.WindowBackgroundColorImage;
			}
		}

		private void AddProcessesToList()
		{
			System.Collections.Generic.List<string> processes = Program.protoHelper.GetProcesses();
			foreach (string process in processes)
			{
				lbAnzeige.Items.Add(process); 
			}
		}

		public static System.Windows.Forms.AutoCompleteStringCollection GetProcessesForAutocomplete()
		{
			System.Collections.Generic.List<string> processes = Program.protoHelper.GetProcesses();
			System.Windows.Forms.AutoCompleteStringCollection autoSource = new System.Windows.Forms.AutoCompleteStringCollection();
			foreach (string process in processes)
			{
				autoSource.Add(process);
			}

			return autoSource;
		}

		private void AddExclusion()
		{
			string[] selectedProcesses = new string[lbAnzeige.SelectedItems.Count];
			int i = 0;
			foreach (string item in lbAnzeige.SelectedItems)
			{
				selectedProcesses[i] = item;
				i++;
			}
			this.PathList = selectedProcesses;
			Close();
			DialogResult = DialogResult.OK;
		}

		private void bAdd_Click(object sender, EventArgs e)
		{
			AddExclusion();
		}

		private void lbAnzeige_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lbAnzeige.SelectedItems.Count > 0)
			{
				bAdd.Enabled = true;
			}
			else
			{
				bAdd.Enabled = false;
			}
		}

		private void ShowProcesses_KeyDown_P(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					Close();
					break;
				case  Keys.Return:
					AddExclusion();
					break;

				default:
					break;
			}
		}

		[DescriptionAttribute("Liste der Ausgewählten Pfade"),
		 CategoryAttribute("PathList")]
		public string[] PathList
		{
			get
			{
				return pathlist;
			}
			set
			{
				pathlist = value;
				this.Invalidate();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.lbAnzeige = new ListBox();
			this.bAdd = new MyModernButton(this.components);
			this.SuspendLayout();
			// 
			// lbAnzeige
			// 
			this.lbAnzeige.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lbAnzeige.ForeColor = Color.FromArgb(20, 20, 20);
			this.lbAnzeige.FormattingEnabled = true;
			this.lbAnzeige.ItemHeight = 15;
			this.lbAnzeige.Location = new Point(9, 12);
			this.lbAnzeige.Margin = new Padding(2, 3, 2, 3);
			this.lbAnzeige.Name = "lbAnzeige";
			this.lbAnzeige.SelectionMode = SelectionMode.MultiExtended;
			this.lbAnzeige.Size = new Size(480, 334);
			this.lbAnzeige.Sorted = true;
			this.lbAnzeige.TabIndex = 5;
			this.lbAnzeige.SelectedIndexChanged += new EventHandler(this.lbAnzeige_SelectedIndexChanged);
			// 
			// bAdd
			// 
			this.bAdd.Anchor = AnchorStyles.Bottom;
			this.bAdd.Cursor = Cursors.Hand;
			this.bAdd.DialogResult = DialogResult.OK;
			this.bAdd.Enabled = false;
			this.bAdd.Location = new Point(202, 362);
			this.bAdd.Margin = new Padding(2, 3, 2, 3);
			this.bAdd.MyText = "bAdd";
			this.bAdd.MyVisible = true;
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new Size(98, 25);
			this.bAdd.TabIndex = 0;
			this.bAdd.UseVisualStyleBackColor = false;
			this.bAdd.Click += new EventHandler(this.bAdd_Click);
			// 
			// ShowProcesses
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = SystemColors.Control;
			this.ClientSize = new Size(497, 399);
			this.Controls.Add(this.bAdd);
			this.Controls.Add(this.lbAnzeige);
			this.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
			this.ForeColor = Color.FromArgb(20, 20, 20);
			this.KeyPreview = true;
			this.Margin = new Padding(2, 3, 2, 3);
			this.Name = "ShowProcesses";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
