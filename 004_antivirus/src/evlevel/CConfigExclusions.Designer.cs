namespace evlevel
{
    partial class CConfigExclusions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelMB = new System.Windows.Forms.Label();
            this.tbFileSize = new System.Windows.Forms.TextBox();
            this.cbFileSize = new System.Windows.Forms.CheckBox();
            this.rbVirusSProzess = new System.Windows.Forms.RadioButton();
            this.rbVirusSFile = new System.Windows.Forms.RadioButton();
            this.lbVirusSProzess = new System.Windows.Forms.ListBox();
            this.lbVirusSFile = new System.Windows.Forms.ListBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.labelExclusionU = new System.Windows.Forms.Label();
            this.labelExclusionInfo = new System.Windows.Forms.Label();
            this.toolTipLbVirusSFile = new System.Windows.Forms.ToolTip(this.components);
            this.bFiles = new CMyTextButton(this.components);
            this.bProcesses = new CMyTextButton(this.components);
            this.bDelete = new CMyTextButton(this.components);
            this.bAdd = new CMyTextButton(this.components);
            this.SuspendLayout();
            // 
            // labelMB
            // 
            this.labelMB.AutoEllipsis = true;
            this.labelMB.AutoSize = true;
            this.labelMB.Location = new System.Drawing.Point(410, 90);
            this.labelMB.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelMB.Name = "labelMB";
            this.labelMB.Size = new System.Drawing.Size(51, 15);
            this.labelMB.TabIndex = 17;
            this.labelMB.Text = "labelMB";
            // 
            // tbFileSize
            // 
            this.tbFileSize.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.tbFileSize.Location = new System.Drawing.Point(338, 87);
            this.tbFileSize.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbFileSize.Name = "tbFileSize";
            this.tbFileSize.Size = new System.Drawing.Size(66, 21);
            this.tbFileSize.TabIndex = 16;
            this.tbFileSize.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbFileSize_KeyUp);
            // 
            // cbFileSize
            // 
            this.cbFileSize.AutoSize = true;
            this.cbFileSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbFileSize.Location = new System.Drawing.Point(20, 89);
            this.cbFileSize.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbFileSize.Name = "cbFileSize";
            this.cbFileSize.Size = new System.Drawing.Size(82, 19);
            this.cbFileSize.TabIndex = 15;
            this.cbFileSize.Text = "cbFileSize";
            this.cbFileSize.UseVisualStyleBackColor = true;
            this.cbFileSize.Click += new System.EventHandler(this.cbFileSize_Click);
            // 
            // rbVirusSProzess
            // 
            this.rbVirusSProzess.AutoSize = true;
            this.rbVirusSProzess.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbVirusSProzess.Location = new System.Drawing.Point(179, 135);
            this.rbVirusSProzess.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbVirusSProzess.Name = "rbVirusSProzess";
            this.rbVirusSProzess.Size = new System.Drawing.Size(14, 13);
            this.rbVirusSProzess.TabIndex = 13;
            this.rbVirusSProzess.TabStop = true;
            this.rbVirusSProzess.UseVisualStyleBackColor = true;
            this.rbVirusSProzess.Click += new System.EventHandler(this.setStyle_Click);
            // 
            // rbVirusSFile
            // 
            this.rbVirusSFile.AutoSize = true;
            this.rbVirusSFile.Checked = true;
            this.rbVirusSFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbVirusSFile.Location = new System.Drawing.Point(20, 135);
            this.rbVirusSFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbVirusSFile.Name = "rbVirusSFile";
            this.rbVirusSFile.Size = new System.Drawing.Size(14, 13);
            this.rbVirusSFile.TabIndex = 12;
            this.rbVirusSFile.TabStop = true;
            this.rbVirusSFile.UseVisualStyleBackColor = true;
            this.rbVirusSFile.Click += new System.EventHandler(this.setStyle_Click);
            // 
            // lbVirusSProzess
            // 
            this.lbVirusSProzess.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbVirusSProzess.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.lbVirusSProzess.FormattingEnabled = true;
            this.lbVirusSProzess.HorizontalScrollbar = true;
            this.lbVirusSProzess.ItemHeight = 15;
            this.lbVirusSProzess.Location = new System.Drawing.Point(179, 190);
            this.lbVirusSProzess.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lbVirusSProzess.Name = "lbVirusSProzess";
            this.lbVirusSProzess.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbVirusSProzess.Size = new System.Drawing.Size(150, 169);
            this.lbVirusSProzess.Sorted = true;
            this.lbVirusSProzess.TabIndex = 11;
            // 
            // lbVirusSFile
            // 
            this.lbVirusSFile.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbVirusSFile.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.lbVirusSFile.FormattingEnabled = true;
            this.lbVirusSFile.HorizontalScrollbar = true;
            this.lbVirusSFile.ItemHeight = 15;
            this.lbVirusSFile.Location = new System.Drawing.Point(20, 190);
            this.lbVirusSFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lbVirusSFile.Name = "lbVirusSFile";
            this.lbVirusSFile.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lbVirusSFile.Size = new System.Drawing.Size(150, 169);
            this.lbVirusSFile.Sorted = true;
            this.lbVirusSFile.TabIndex = 9;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.textBox1.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.textBox1.Location = new System.Drawing.Point(20, 163);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox1.MaxLength = 250;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(309, 21);
            this.textBox1.TabIndex = 8;
            this.textBox1.TextChanged += new System.EventHandler(this.setStyle_Click);
            // 
            // labelExclusionU
            // 
            this.labelExclusionU.AutoEllipsis = true;
            this.labelExclusionU.AutoSize = true;
            this.labelExclusionU.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 0);
            this.labelExclusionU.Location = new System.Drawing.Point(20, 20);
            this.labelExclusionU.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelExclusionU.Name = "labelExclusionU";
            this.labelExclusionU.Size = new System.Drawing.Size(120, 16);
            this.labelExclusionU.TabIndex = 5;
            this.labelExclusionU.Text = "labelExclusionU";
            // 
            // labelExclusionInfo
            // 
            this.labelExclusionInfo.AutoEllipsis = true;
            this.labelExclusionInfo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.labelExclusionInfo.Location = new System.Drawing.Point(20, 50);
            this.labelExclusionInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelExclusionInfo.Name = "labelExclusionInfo";
            this.labelExclusionInfo.Size = new System.Drawing.Size(410, 31);
            this.labelExclusionInfo.TabIndex = 4;
            this.labelExclusionInfo.Text = "labelExclusionInfo";
            // 
            // toolTipLbVirusSFile
            // 
            this.toolTipLbVirusSFile.BackColor = System.Drawing.Color.White;
            this.toolTipLbVirusSFile.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            // 
            // bFiles
            // 
            this.bFiles.AutoEllipsis = true;
            this.bFiles.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bFiles.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bFiles.Location = new System.Drawing.Point(42, 129);
            this.bFiles.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bFiles.MyText = "bFiles";
            this.bFiles.Name = "bFiles";
            this.bFiles.Size = new System.Drawing.Size(127, 25);
            this.bFiles.TabIndex = 21;
            this.bFiles.UseVisualStyleBackColor = false;
            this.bFiles.Click += new System.EventHandler(this.bFiles_Click);
            // 
            // bProcesses
            // 
            this.bProcesses.AutoEllipsis = true;
            this.bProcesses.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bProcesses.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bProcesses.Location = new System.Drawing.Point(201, 129);
            this.bProcesses.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bProcesses.MyText = "bProcesses";
            this.bProcesses.Name = "bProcesses";
            this.bProcesses.Size = new System.Drawing.Size(127, 25);
            this.bProcesses.TabIndex = 20;
            this.bProcesses.UseVisualStyleBackColor = false;
            this.bProcesses.Click += new System.EventHandler(this.bProcesses_Click);
            // 
            // bDelete
            // 
            this.bDelete.AutoEllipsis = true;
            this.bDelete.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bDelete.Location = new System.Drawing.Point(338, 190);
            this.bDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bDelete.MyText = "bDelete";
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(92, 25);
            this.bDelete.TabIndex = 19;
            this.bDelete.UseVisualStyleBackColor = false;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bAdd
            // 
            this.bAdd.AutoEllipsis = true;
            this.bAdd.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.bAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bAdd.Location = new System.Drawing.Point(337, 161);
            this.bAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.bAdd.MyText = "bAdd";
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(92, 25);
            this.bAdd.TabIndex = 18;
            this.bAdd.UseVisualStyleBackColor = false;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // CConfigExclusions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.bFiles);
            this.Controls.Add(this.bProcesses);
            this.Controls.Add(this.bDelete);
            this.Controls.Add(this.labelExclusionInfo);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.labelExclusionU);
            this.Controls.Add(this.labelMB);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.tbFileSize);
            this.Controls.Add(this.lbVirusSFile);
            this.Controls.Add(this.cbFileSize);
            this.Controls.Add(this.lbVirusSProzess);
            this.Controls.Add(this.rbVirusSProzess);
            this.Controls.Add(this.rbVirusSFile);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            this.ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "CConfigExclusions";
            this.Size = new System.Drawing.Size(458, 404);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMB;
        private System.Windows.Forms.TextBox tbFileSize;
        private System.Windows.Forms.CheckBox cbFileSize;
        private System.Windows.Forms.RadioButton rbVirusSProzess;
        private System.Windows.Forms.RadioButton rbVirusSFile;
        internal System.Windows.Forms.ListBox lbVirusSProzess;
        private System.Windows.Forms.ListBox lbVirusSFile;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label labelExclusionU;
        private System.Windows.Forms.Label labelExclusionInfo;
        private CMyTextButton bDelete;
        private CMyTextButton bAdd;
        private CMyTextButton bProcesses;
        private CMyTextButton bFiles;
        private System.Windows.Forms.ToolTip toolTipLbVirusSFile;
    }
}
