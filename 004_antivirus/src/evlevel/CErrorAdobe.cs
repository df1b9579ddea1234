/*
 * Shows a small fixed-size dialog with a localized information text, a link and an OK button. The
 * constructor sets the icon and title, builds the controls, picks the background color and then
 * fills the texts.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Drawing;


using renmevia;

namespace evlevel
{
	public class CErrorAdobe : Form
	{
		#region used Components
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Label lInfo;
		private LinkLabel llHomepage;
		private CMyTextButton bOk;
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Form Styleing
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lInfo = new System.Windows.Forms.Label();
			this.llHomepage = new System.Windows.Forms.LinkLabel();
			this.bOk = new CMyTextButton(this.components);
			this.SuspendLayout();
			// 
			// lInfo
			// 
			this.lInfo.AutoEllipsis = true;
			this.lInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.lInfo.Location = new System.Drawing.Point(14, 10);
			this.lInfo.Name = "lInfo";
			this.lInfo.Size = new System.Drawing.Size(292, 61);
			this.lInfo.TabIndex = 0;
			this.lInfo.Text = "lInfo";
			// 
			// llHomepage
			// 
			this.llHomepage.AutoSize = true;
			this.llHomepage.Location = new System.Drawing.Point(14, 81);
			this.llHomepage.Name = "llHomepage";
			this.llHomepage.Size = new System.Drawing.Size(75, 15);
			this.llHomepage.TabIndex = 1;
			this.llHomepage.TabStop = true;
			this.llHomepage.Text = "llHomepage";
			this.llHomepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHomepage_LinkClicked);
			// 
			// bOk
			// 
			this.bOk.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bOk.Location = new System.Drawing.Point(119, 118);
			this.bOk.MyText = "bOk";
			this.bOk.Name = "bOk";
			this.bOk.Size = new System.Drawing.Size(75, 25);
			this.bOk.TabIndex = 2;
			this.bOk.UseVisualStyleBackColor = true;
			this.bOk.Click += new System.EventHandler(this.bOk_Click);
			// 
			// CErrorAdobe
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(320, 155);
			this.Controls.Add(this.bOk);
			this.Controls.Add(this.llHomepage);
			this.Controls.Add(this.lInfo);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "CErrorAdobe";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Constructor

		public CErrorAdobe()
		{
			this.Icon = CProgram.MainIcon;
			this.Text = CLanguage.Get(vuText.ErrorAdobeTitle);
			// Default Initialisierung
			this.InitializeComponent();
			// Hintergrund Farbe, ggf +Bitmap
			this.setBackgroundColorAndImages();
			// Texte laden
			this.setText();
		}

		#endregion

		#region Style Methods
		private void setBackgroundColorAndImages()
		{
			// Picks one of two `CProgram` colors depending on whether a background image is set.
			if (this.BackgroundImage == null)
			{
				this.BackColor = CProgram.windowBackgroundColor;
			}
			else
			{
				this.BackColor = CProgram.windowBackgroundColorImage;
			}
		}
		/// <summary>
		/// Must run after `InitializeComponent`, which creates the three controls written here.
		/// </summary>
		private void setText()
		{
			lInfo.Text				= CLanguage.Get(vuText.ErrorAdobeInfo);
			llHomepage.Text			= CLanguage.Get(vuText.ErrorAdobeLink);
			bOk.MyText				= CLanguage.Get(vuText.OK);

		}
		#endregion

		private void llHomepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens a fixed web address through the shell's default handler; the final 1 is the
			// Win32 normal show-window flag.
			CProgram.ShellExecuteA(IntPtr.Zero, "open", "http://www.adobe.com/go/gntray_dl_get_reader_de", null, null, 1);
		}

		private void bOk_Click(object sender, EventArgs e)
		{
			// OK only closes the dialog.
			this.Close();
		}

		

	}// class
}// namespace
