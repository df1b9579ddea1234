namespace antivirus
{
    partial class MainUpdate
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lDatabaseU;
        private System.Windows.Forms.Label lDatabaseLastUpdate;
        private System.Windows.Forms.Label lDatabaseInfo;
        private System.Windows.Forms.Label lBinaryU;
        private System.Windows.Forms.Label lBinaryLastUpdate;
        private System.Windows.Forms.Label lBinaryInfo;
        private MyModernButton bUpdateNow;
        private System.Windows.Forms.Label lNextUpdate;
        private System.Windows.Forms.Label labelUpdateMsg;
        public System.Windows.Forms.PictureBox pbUpdateAlert;
        private System.Windows.Forms.Label lRaltano;
        private System.Windows.Forms.ToolTip toolTipUpdate;
        private MyModernButton bUpdateBinaries;
        private MyModernButton msavUpdateButtonLocation;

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lDatabaseU = new System.Windows.Forms.Label();
            lDatabaseLastUpdate = new System.Windows.Forms.Label();
            lDatabaseInfo = new System.Windows.Forms.Label();
            lBinaryU = new System.Windows.Forms.Label();
            lBinaryLastUpdate = new System.Windows.Forms.Label();
            lBinaryInfo = new System.Windows.Forms.Label();
            lNextUpdate = new System.Windows.Forms.Label();
            labelUpdateMsg = new System.Windows.Forms.Label();
            pbUpdateAlert = new System.Windows.Forms.PictureBox();
            lRaltano = new System.Windows.Forms.Label();
            toolTipUpdate = new System.Windows.Forms.ToolTip(components);
            msavUpdateButtonLocation = new MyModernButton(components);
            bUpdateBinaries = new MyModernButton(components);
            bUpdateNow = new MyModernButton(components);
            ((System.ComponentModel.ISupportInitialize)pbUpdateAlert).BeginInit();
            SuspendLayout();
            // 
            // lDatabaseU
            // 
            lDatabaseU.AutoSize = true;
            lDatabaseU.BackColor = System.Drawing.Color.Transparent;
            lDatabaseU.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lDatabaseU.Location = new System.Drawing.Point(20, 5);
            lDatabaseU.Name = "lDatabaseU";
            lDatabaseU.Size = new System.Drawing.Size(80, 16);
            lDatabaseU.TabIndex = 0;
            lDatabaseU.Text = "lDatabaseU";
            // 
            // lDatabaseLastUpdate
            // 
            lDatabaseLastUpdate.AutoSize = true;
            lDatabaseLastUpdate.BackColor = System.Drawing.Color.Transparent;
            lDatabaseLastUpdate.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lDatabaseLastUpdate.Location = new System.Drawing.Point(20, 25);
            lDatabaseLastUpdate.Name = "lDatabaseLastUpdate";
            lDatabaseLastUpdate.Size = new System.Drawing.Size(132, 16);
            lDatabaseLastUpdate.TabIndex = 1;
            lDatabaseLastUpdate.Text = "lDatabaseLastUpdate";
            // 
            // lDatabaseInfo
            // 
            lDatabaseInfo.AutoSize = true;
            lDatabaseInfo.BackColor = System.Drawing.Color.Transparent;
            lDatabaseInfo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lDatabaseInfo.Location = new System.Drawing.Point(20, 45);
            lDatabaseInfo.Name = "lDatabaseInfo";
            lDatabaseInfo.Size = new System.Drawing.Size(86, 16);
            lDatabaseInfo.TabIndex = 2;
            lDatabaseInfo.Text = "lDatabaseInfo";
            // 
            // lBinaryU
            // 
            lBinaryU.AutoSize = true;
            lBinaryU.BackColor = System.Drawing.Color.Transparent;
            lBinaryU.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lBinaryU.Location = new System.Drawing.Point(20, 85);
            lBinaryU.Name = "lBinaryU";
            lBinaryU.Size = new System.Drawing.Size(62, 16);
            lBinaryU.TabIndex = 3;
            lBinaryU.Text = "lBinaryU";
            // 
            // lBinaryLastUpdate
            // 
            lBinaryLastUpdate.AutoSize = true;
            lBinaryLastUpdate.BackColor = System.Drawing.Color.Transparent;
            lBinaryLastUpdate.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lBinaryLastUpdate.Location = new System.Drawing.Point(20, 105);
            lBinaryLastUpdate.Name = "lBinaryLastUpdate";
            lBinaryLastUpdate.Size = new System.Drawing.Size(114, 16);
            lBinaryLastUpdate.TabIndex = 4;
            lBinaryLastUpdate.Text = "lBinaryLastUpdate";
            // 
            // lBinaryInfo
            // 
            lBinaryInfo.AutoSize = true;
            lBinaryInfo.BackColor = System.Drawing.Color.Transparent;
            lBinaryInfo.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lBinaryInfo.Location = new System.Drawing.Point(20, 125);
            lBinaryInfo.Name = "lBinaryInfo";
            lBinaryInfo.Size = new System.Drawing.Size(68, 16);
            lBinaryInfo.TabIndex = 5;
            lBinaryInfo.Text = "lBinaryInfo";
            // 
            // lNextUpdate
            // 
            lNextUpdate.AutoSize = true;
            lNextUpdate.BackColor = System.Drawing.Color.Transparent;
            lNextUpdate.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lNextUpdate.Location = new System.Drawing.Point(20, 145);
            lNextUpdate.Name = "lNextUpdate";
            lNextUpdate.Size = new System.Drawing.Size(79, 16);
            lNextUpdate.TabIndex = 6;
            lNextUpdate.Text = "lNextUpdate";
            // 
            // labelUpdateMsg
            // 
            labelUpdateMsg.BackColor = System.Drawing.Color.Transparent;
            labelUpdateMsg.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            labelUpdateMsg.Location = new System.Drawing.Point(65, 305);
            labelUpdateMsg.Name = "labelUpdateMsg";
            labelUpdateMsg.Size = new System.Drawing.Size(600, 16);
            labelUpdateMsg.TabIndex = 9;
            // 
            // pbUpdateAlert
            // 
            pbUpdateAlert.BackColor = System.Drawing.Color.Transparent;
            pbUpdateAlert.Location = new System.Drawing.Point(20, 295);
            pbUpdateAlert.Name = "pbUpdateAlert";
            pbUpdateAlert.Size = new System.Drawing.Size(39, 39);
            pbUpdateAlert.TabIndex = 13;
            pbUpdateAlert.TabStop = false;
            // 
            // lRaltano
            // 
            lRaltano.BackColor = System.Drawing.Color.Transparent;
            lRaltano.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            lRaltano.ForeColor = System.Drawing.Color.Gray;
            lRaltano.Location = new System.Drawing.Point(300, 330);
            lRaltano.Name = "lRaltano";
            lRaltano.Size = new System.Drawing.Size(126, 16);
            lRaltano.TabIndex = 27;
            lRaltano.Text = "powered by RALTANO";
            lRaltano.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lRaltano.Visible = false;
            // 
            // msavUpdateButtonLocation
            // 
            msavUpdateButtonLocation.AutoSize = true;
            msavUpdateButtonLocation.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            msavUpdateButtonLocation.Cursor = System.Windows.Forms.Cursors.Hand;
            msavUpdateButtonLocation.IsStateButton = false;
            msavUpdateButtonLocation.Location = new System.Drawing.Point(541, 135);
            msavUpdateButtonLocation.MyText = "";
            msavUpdateButtonLocation.MyVisible = true;
            msavUpdateButtonLocation.Name = "msavUpdateButtonLocation";
            msavUpdateButtonLocation.Size = new System.Drawing.Size(164, 26);
            msavUpdateButtonLocation.StateNormalText = "On";
            msavUpdateButtonLocation.StatePressedText = "Off";
            msavUpdateButtonLocation.TabIndex = 29;
            msavUpdateButtonLocation.Text = "Northwind bUpdateNow Location";
            msavUpdateButtonLocation.UseVisualStyleBackColor = false;
            // 
            // bUpdateBinaries
            // 
            bUpdateBinaries.AutoSize = true;
            bUpdateBinaries.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            bUpdateBinaries.Cursor = System.Windows.Forms.Cursors.Hand;
            bUpdateBinaries.IsStateButton = false;
            bUpdateBinaries.Location = new System.Drawing.Point(20, 231);
            bUpdateBinaries.MyText = "";
            bUpdateBinaries.MyVisible = true;
            bUpdateBinaries.Name = "bUpdateBinaries";
            bUpdateBinaries.Size = new System.Drawing.Size(124, 26);
            bUpdateBinaries.StateNormalText = "On";
            bUpdateBinaries.StatePressedText = "Off";
            bUpdateBinaries.TabIndex = 28;
            bUpdateBinaries.Text = "bUpdateBinaries";
            bUpdateBinaries.UseVisualStyleBackColor = false;
            bUpdateBinaries.Click += bUpdateBinaries_Click;
            // 
            // bUpdateNow
            // 
            bUpdateNow.AutoSize = true;
            bUpdateNow.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            bUpdateNow.Cursor = System.Windows.Forms.Cursors.Hand;
            bUpdateNow.IsStateButton = false;
            bUpdateNow.Location = new System.Drawing.Point(20, 263);
            bUpdateNow.MyText = "";
            bUpdateNow.MyVisible = true;
            bUpdateNow.Name = "bUpdateNow";
            bUpdateNow.Size = new System.Drawing.Size(115, 26);
            bUpdateNow.StateNormalText = "On";
            bUpdateNow.StatePressedText = "Off";
            bUpdateNow.TabIndex = 1;
            bUpdateNow.Text = "bUpdateNow";
            bUpdateNow.UseVisualStyleBackColor = false;
            bUpdateNow.Click += bUpdateNow_Click;
            // 
            // MainUpdate
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(msavUpdateButtonLocation);
            Controls.Add(bUpdateBinaries);
            Controls.Add(lRaltano);
            Controls.Add(pbUpdateAlert);
            Controls.Add(labelUpdateMsg);
            Controls.Add(bUpdateNow);
            Controls.Add(lNextUpdate);
            Controls.Add(lBinaryInfo);
            Controls.Add(lBinaryLastUpdate);
            Controls.Add(lBinaryU);
            Controls.Add(lDatabaseInfo);
            Controls.Add(lDatabaseLastUpdate);
            Controls.Add(lDatabaseU);
            Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            ForeColor = System.Drawing.Color.FromArgb(20, 20, 20);
            Location = new System.Drawing.Point(9, 113);
            Margin = new System.Windows.Forms.Padding(0);
            Name = "MainUpdate";
            Size = new System.Drawing.Size(711, 350);
            ((System.ComponentModel.ISupportInitialize)pbUpdateAlert).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
