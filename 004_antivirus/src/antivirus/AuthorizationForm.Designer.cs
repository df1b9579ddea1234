namespace antivirus
{
    partial class AuthorizationForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                this.bCancel = new antivirus.MyModernButton();
                this.bOk = new antivirus.MyModernButton();
                this.lblEnterPassword = new System.Windows.Forms.LinkLabel();
                this.txtPassword = new System.Windows.Forms.TextBox();
                this.SuspendLayout();
                // 
                // bCancel
                // 
                this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.bCancel.Location = new System.Drawing.Point(181, 122);
                this.bCancel.Name = "bCancel";
                this.bCancel.Size = new System.Drawing.Size(121, 23);
                this.bCancel.TabIndex = 3;
                this.bCancel.Text = "CANCEL";
                this.bCancel.UseVisualStyleBackColor = true;
                this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
                // 
                // bOk
                // 
                this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
                this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.bOk.Location = new System.Drawing.Point(12, 122);
                this.bOk.Name = "bOk";
                this.bOk.Size = new System.Drawing.Size(125, 23);
                this.bOk.TabIndex = 2;
                this.bOk.Text = "OK";
                this.bOk.UseVisualStyleBackColor = true;
                this.bOk.Click += new System.EventHandler(this.bOk_Click);
                // 
                // lblEnterPassword
                // 
                this.lblEnterPassword.AutoSize = true;
                this.lblEnterPassword.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
                this.lblEnterPassword.Location = new System.Drawing.Point(12, 9);
                this.lblEnterPassword.MaximumSize = new System.Drawing.Size(308, 104);
                this.lblEnterPassword.Name = "lblEnterPassword";
                this.lblEnterPassword.Size = new System.Drawing.Size(88, 13);
                this.lblEnterPassword.TabIndex = 3;
                this.lblEnterPassword.Text = "lblEnterPassword";
                this.lblEnterPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.lblEnterPassword.UseMnemonic = false;
                // 
                // txtPassword
                // 
                this.txtPassword.Location = new System.Drawing.Point(15, 46);
                this.txtPassword.Name = "txtPassword";
                this.txtPassword.PasswordChar = '*';
                this.txtPassword.Size = new System.Drawing.Size(281, 20);
                this.txtPassword.TabIndex = 0;
                this.txtPassword.UseSystemPasswordChar = true;
                // 
                // AuthorizationForm
                // 
                this.AcceptButton = this.bOk;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.AutoSize = true;
                this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
                this.BackColor = System.Drawing.SystemColors.Window;
                this.CancelButton = this.bCancel;
                this.ClientSize = new System.Drawing.Size(314, 157);
                this.Controls.Add(this.txtPassword);
                this.Controls.Add(this.lblEnterPassword);
                this.Controls.Add(this.bOk);
                this.Controls.Add(this.bCancel);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "AuthorizationForm";
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "txtPasswordDialog";
                this.Load += new System.EventHandler(this.AuthorizationForm_Load);
                this.ResumeLayout(false);
                this.PerformLayout();

        }

        #endregion

        private antivirus.MyModernButton bCancel;
        private antivirus.MyModernButton bOk;
        private System.Windows.Forms.LinkLabel lblEnterPassword;
        private System.Windows.Forms.TextBox txtPassword;
    }
}
