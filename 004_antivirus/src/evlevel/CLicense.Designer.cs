namespace evlevel
{
	partial class CLicense
	{
		private System.ComponentModel.IContainer components = null;
		private CMyTextButton bAdd;
		private System.Windows.Forms.OpenFileDialog openLicenseFile;
		private CMyListView lvLicenses;
		private CMyTextButton bClean;
		private CMyTextButton bDelete;
		private CMyTextButton bAddActivationKey;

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
			this.components = new System.ComponentModel.Container();
			this.openLicenseFile = new System.Windows.Forms.OpenFileDialog();
			this.bAddActivationKey = new CMyTextButton(this.components);
			this.bDelete = new CMyTextButton(this.components);
			this.bClean = new CMyTextButton(this.components);
			this.lvLicenses = new CMyListView();
			this.bAdd = new CMyTextButton(this.components);
			this.SuspendLayout();
			// 
			// openLicenseFile
			// 
			this.openLicenseFile.DefaultExt = "ikkey";
			this.openLicenseFile.Filter = "Raltano - Licensefile (*.ikkey)|*.ikkey";
			this.openLicenseFile.FileOk += new System.ComponentModel.CancelEventHandler(this.openLicenseFile_FileOk);
			// 
			// bAddActivationKey
			// 
			this.bAddActivationKey.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bAddActivationKey.AutoEllipsis = true;
			this.bAddActivationKey.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bAddActivationKey.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.bAddActivationKey.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bAddActivationKey.Location = new System.Drawing.Point(515, 201);
			this.bAddActivationKey.MyText = "bAddActivationKey";
			this.bAddActivationKey.MyVisible = true;
			this.bAddActivationKey.Name = "bAddActivationKey";
			this.bAddActivationKey.Size = new System.Drawing.Size(48, 30);
			this.bAddActivationKey.TabIndex = 8;
			this.bAddActivationKey.UseVisualStyleBackColor = false;
			this.bAddActivationKey.Click += new System.EventHandler(this.bAddActivationKey_Click);
			// 
			// bDelete
			// 
			this.bDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bDelete.AutoEllipsis = true;
			this.bDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bDelete.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.bDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bDelete.Location = new System.Drawing.Point(420, 201);
			this.bDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.bDelete.MyText = "bDelete";
			this.bDelete.MyVisible = true;
			this.bDelete.Name = "bDelete";
			this.bDelete.Size = new System.Drawing.Size(35, 30);
			this.bDelete.TabIndex = 7;
			this.bDelete.UseVisualStyleBackColor = false;
			this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
			// 
			// bClean
			// 
			this.bClean.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bClean.AutoEllipsis = true;
			this.bClean.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bClean.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.bClean.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bClean.Location = new System.Drawing.Point(463, 201);
			this.bClean.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.bClean.MyText = "bClean";
			this.bClean.MyVisible = true;
			this.bClean.Name = "bClean";
			this.bClean.Size = new System.Drawing.Size(45, 30);
			this.bClean.TabIndex = 6;
			this.bClean.UseVisualStyleBackColor = false;
			this.bClean.Click += new System.EventHandler(this.bClean_Click);
			// 
			// lvLicenses
			// 
			this.lvLicenses.BackColor = System.Drawing.Color.White;
			this.lvLicenses.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
			this.lvLicenses.FullRowSelect = true;
			this.lvLicenses.HideSelection = false;
			this.lvLicenses.Location = new System.Drawing.Point(26, 23);
			this.lvLicenses.MultiSelect = false;
			this.lvLicenses.Name = "lvLicenses";
			this.lvLicenses.Size = new System.Drawing.Size(584, 172);
			this.lvLicenses.TabIndex = 5;
			this.lvLicenses.UseCompatibleStateImageBehavior = false;
			this.lvLicenses.View = System.Windows.Forms.View.Details;
			this.lvLicenses.SelectedIndexChanged += new System.EventHandler(this.lvLicenses_SelectedIndexChanged);
			this.lvLicenses.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLicenses_ColumnClick);
			// 
			// bAdd
			// 
			this.bAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bAdd.AutoEllipsis = true;
			this.bAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.bAdd.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.bAdd.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bAdd.Location = new System.Drawing.Point(570, 201);
			this.bAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.bAdd.MyText = "bAdd";
			this.bAdd.MyVisible = true;
			this.bAdd.Name = "bAdd";
			this.bAdd.Size = new System.Drawing.Size(40, 30);
			this.bAdd.TabIndex = 4;
			this.bAdd.UseVisualStyleBackColor = false;
			this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
			// 
			// CLicense
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(635, 245);
			this.Controls.Add(this.bAddActivationKey);
			this.Controls.Add(this.bDelete);
			this.Controls.Add(this.bClean);
			this.Controls.Add(this.lvLicenses);
			this.Controls.Add(this.bAdd);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CLicense";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
