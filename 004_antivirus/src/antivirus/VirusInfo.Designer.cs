using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace antivirus
{
    /// <summary>
    /// Summary description for VirusInfo.
    /// </summary>
    public partial class VirusInfo : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.RichTextBox rtbVirusInfo;
        private MyTextButton bSaveBadFile;
        private System.Windows.Forms.SaveFileDialog saveBadFile;
        private MyTextButton bClipboard;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            this.rtbVirusInfo = new System.Windows.Forms.RichTextBox();

            this.saveBadFile = new System.Windows.Forms.SaveFileDialog();

            this.bClipboard = new MyTextButton(this.components);

            this.bSaveBadFile = new MyTextButton(this.components);

            this.SuspendLayout();            

            //
            // rtbVirusInfo
            //
            this.rtbVirusInfo.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                     | System.Windows.Forms.AnchorStyles.Right;
            this.rtbVirusInfo.BackColor = System.Drawing.Color.White;
            this.rtbVirusInfo.DetectUrls = false;
            this.rtbVirusInfo.Font = new System.Drawing.Font("Courier New",(float)12.0,
                System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Pixel,((byte)(0)));
            this.rtbVirusInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))),
                ((int)(((byte)(20)))),((int)(((byte)(20)))));
            this.rtbVirusInfo.Location = new System.Drawing.Point(14, 14);
            this.rtbVirusInfo.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.rtbVirusInfo.Name = "rtbVirusInfo";
            this.rtbVirusInfo.ReadOnly = true;

            this.rtbVirusInfo.Size = new System.Drawing.Size(582, 260);
            this.rtbVirusInfo.TabIndex = 0;
            this.rtbVirusInfo.Text = "";            

//
            // saveBadFile
            //
            this.saveBadFile.DefaultExt = "zip";
            this.saveBadFile.FileName = "virus.zip";
            this.saveBadFile.Filter = "Zip-Dateien (*.zip)|*.zip";
            this.saveBadFile.FileOk += new CancelEventHandler(this.saveBadFile_FileOk);

//
            // bClipboard
            //
            this.bClipboard.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.bClipboard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))),
                ((int)(((byte)(240)))),((int)(((byte)(240)))));
            this.bClipboard.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bClipboard.Location = new System.Drawing.Point(425, 280);
            this.bClipboard.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bClipboard.MyText = "bClipboard";
            this.bClipboard.MyVisible = true;
            this.bClipboard.Name = "bClipboard";
			this.bClipboard.Size = new System.Drawing.Size(171, 35);
            this.bClipboard.TabIndex = 1;
            this.bClipboard.UseVisualStyleBackColor = false;
            this.bClipboard.Click += new System.EventHandler(this.bClipboard_Click);

            //
            // bSaveBadFile
            //
            this.bSaveBadFile.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.bSaveBadFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))),
                ((int)(((byte)(240)))),((int)(((byte)(240)))));
            this.bSaveBadFile.Cursor = System.Windows.Forms.Cursors.Hand;

			this.bSaveBadFile.Location = new System.Drawing.Point(14, 280);

			this.bSaveBadFile.Size = new System.Drawing.Size(104, 35);

            this.bSaveBadFile.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.bSaveBadFile.MyText = "bSaveBadFile";
            this.bSaveBadFile.MyVisible = true;
            this.bSaveBadFile.Name = "bSaveBadFile";
            this.bSaveBadFile.TabIndex = 0;
            this.bSaveBadFile.Text = "bsave\r\nline2";
            this.bSaveBadFile.UseVisualStyleBackColor = false;
            this.bSaveBadFile.Click += new System.EventHandler(this.bSaveBadFile_Click);

            //
            // VirusInfo
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(611,328);
            this.Controls.Add(this.bClipboard);

            this.Controls.Add(this.bSaveBadFile);
            this.Controls.Add(this.rtbVirusInfo);

            this.Font = new System.Drawing.Font("Arial",(float)12.0,System.Drawing.FontStyle.Regular,
                         System.Drawing.GraphicsUnit.Pixel,((byte)(0)));

            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))),
                        ((int)(((byte)(20)))),((int)(((byte)(20)))));

            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "VirusInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
        #endregion
    }
}
