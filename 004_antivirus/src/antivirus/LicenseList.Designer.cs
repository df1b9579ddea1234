namespace antivirus
{
    partial class LicenseList
    {
        private System.ComponentModel.IContainer components;
        private MyModernButton bAdd;
        private System.Windows.Forms.OpenFileDialog openLicenseFile;
        private MyListView lvLicenses;
        private MyModernButton bDelete;
        private MyModernButton bAddActivationKey;
        private MyModernButton bOk;
        private MyModernButton bRefresh;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.KeyDown -= License_KeyDown_P;
                Program.StaticPropertyChanged -= Program_StaticPropertyChanged;
                if (pipeClient != null)
                {
                    pipeClient.Dispose();
                }
                pipeClient = null;
            }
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
            this.bOk = new MyModernButton(this.components);
            this.bAddActivationKey = new MyModernButton(this.components);
            this.bDelete = new MyModernButton(this.components);
            this.lvLicenses = new MyListView();
            this.bAdd = new MyModernButton(this.components);
            this.bRefresh = new MyModernButton(this.components);
            this.SuspendLayout();
            // 
            // openLicenseFile
            // 
            this.openLicenseFile.DefaultExt = "ikkey";
            this.openLicenseFile.Filter = "Antivirus Licensefile (*.ikkey)|*.ikkey";
            this.openLicenseFile.FileOk += new System.ComponentModel.CancelEventHandler(this.openLicenseFile_FileOk);
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bOk.AutoEllipsis = true;
            this.bOk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bOk.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bOk.IsStateButton = false;
            this.bOk.Location = new System.Drawing.Point(495, 201);
            this.bOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bOk.MyText = "bOk";
            this.bOk.MyVisible = true;
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(115, 30);
            this.bOk.StateNormalText = "On";
            this.bOk.StatePressedText = "Off";
            this.bOk.TabIndex = 10;
            this.bOk.UseVisualStyleBackColor = false;
            this.bOk.Click += new System.EventHandler(this.bOk_Click);
            // 
            // bAddActivationKey
            // 
            this.bAddActivationKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAddActivationKey.AutoEllipsis = true;
            this.bAddActivationKey.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bAddActivationKey.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bAddActivationKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bAddActivationKey.IsStateButton = false;
            this.bAddActivationKey.Location = new System.Drawing.Point(73, 201);
            this.bAddActivationKey.MyText = "bAddActivationKey";
            this.bAddActivationKey.MyVisible = true;
            this.bAddActivationKey.Name = "bAddActivationKey";
            this.bAddActivationKey.Size = new System.Drawing.Size(48, 30);
            this.bAddActivationKey.StateNormalText = "On";
            this.bAddActivationKey.StatePressedText = "Off";
            this.bAddActivationKey.TabIndex = 7;
            this.bAddActivationKey.UseVisualStyleBackColor = false;
            this.bAddActivationKey.Click += new System.EventHandler(this.bAddActivationKey_Click);
            // 
            // bDelete
            // 
            this.bDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bDelete.AutoEllipsis = true;
            this.bDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bDelete.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bDelete.IsStateButton = false;
            this.bDelete.Location = new System.Drawing.Point(171, 203);
            this.bDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bDelete.MyText = "bDelete";
            this.bDelete.MyVisible = true;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(35, 30);
            this.bDelete.StateNormalText = "On";
            this.bDelete.StatePressedText = "Off";
            this.bDelete.TabIndex = 8;
            this.bDelete.UseVisualStyleBackColor = false;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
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
            this.lvLicenses.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLicenses_ColumnClick);
            this.lvLicenses.SelectedIndexChanged += new System.EventHandler(this.lvLicenses_SelectedIndexChanged);
            // 
            // bAdd
            // 
            this.bAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAdd.AutoEllipsis = true;
            this.bAdd.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bAdd.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bAdd.IsStateButton = false;
            this.bAdd.Location = new System.Drawing.Point(26, 201);
            this.bAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bAdd.MyText = "bAdd";
            this.bAdd.MyVisible = true;
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(40, 30);
            this.bAdd.StateNormalText = "On";
            this.bAdd.StatePressedText = "Off";
            this.bAdd.TabIndex = 6;
            this.bAdd.UseVisualStyleBackColor = false;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bRefresh
            // 
            this.bRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bRefresh.AutoEllipsis = true;
            this.bRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bRefresh.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bRefresh.IsStateButton = false;
            this.bRefresh.Location = new System.Drawing.Point(128, 203);
            this.bRefresh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bRefresh.MyText = "bRefresh";
            this.bRefresh.MyVisible = true;
            this.bRefresh.Name = "bRefresh";
            this.bRefresh.Size = new System.Drawing.Size(35, 30);
            this.bRefresh.StateNormalText = "On";
            this.bRefresh.StatePressedText = "Off";
            this.bRefresh.TabIndex = 11;
            this.bRefresh.UseVisualStyleBackColor = false;
            this.bRefresh.Click += new System.EventHandler(this.bRefresh_Click);
            // 
            // LicenseList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(635, 245);
            this.Controls.Add(this.bRefresh);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.bAddActivationKey);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.lvLicenses);
            this.Controls.Add(this.bAdd);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "License";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.License_Load);
            this.ResumeLayout(false);
        }
    }
}
