/*
 * Shows a license status dialog: it builds a localized message from the remaining license time,
 * contact data and any dealer named in the license, turns contact addresses inside that message
 * into clickable links, and offers buttons to add a license or cancel. The constructor calls
 * setText, which assigns the label text; that assignment fires the TextChanged handler, which
 * grows the label and window and moves both buttons down. addLink shares the addedLinks list and a
 * running link index with setText, so each target is linked once and its LinkData lands on the
 * matching Links entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using renmevia;
using prineren;

namespace antivirus
{
	public class LicenseDialog : Form
	{
		renmevia.Configuration config = Program.Config;

		void llInfoText_TextChanged(Object sender, EventArgs e)
		{
			// Measures the text at the label's current width with unlimited height, so word
			// wrapping decides the needed height.
			Size szRect = llInfoText.ClientSize;
			szRect = new Size(szRect.Width, int.MaxValue);
			TextFormatFlags flags = TextFormatFlags.WordBreak;
			int wAddBorder = 3;
			int trimButtonHeight = 50; // The height of the buttons below the llInfoText
			// This is the label's border (outer minus client height), added back so the outer
			// height fits the measured text.
			int brdHeight = llInfoText.Height - llInfoText.ClientSize.Height;
			szRect = TextRenderer.MeasureText(llInfoText.Text, llInfoText.Font, szRect, flags);
			// Example: label height 181 and border 4, with text measuring 250, gives max(181,
			// 250+4+3) = 257 and a difference of 76.
			int newHeight = Math.Max(llInfoText.Height, szRect.Height + brdHeight + wAddBorder);
			int heightDifference = newHeight - llInfoText.Height;
			// The difference above was taken before this clamp, so buttons and window still move
			// by the unclamped amount.
			if ((llInfoText.Top + newHeight) > ClientSize.Height - trimButtonHeight) //Kick it back into bounds
				newHeight = ClientSize.Height - trimButtonHeight - llInfoText.Top;
			llInfoText.Height = newHeight; //Grow it for longer strings
			if (heightDifference > 0) //Move the buttons and grow the window
			{
				llInfoText.Height += heightDifference;
				Height += heightDifference; //Grow the window
				bAddLicense.Location = new Point(bAddLicense.Location.X, bAddLicense.Location.Y + heightDifference);
				bCancel.Location = new Point(bCancel.Location.X, bCancel.Location.Y + heightDifference);
			}
		}

		protected override void WndProc(ref Message m)
		{
			const int WM_QUERYENDSESSION = 0x0011;
			const int WM_ENDSESSION = 0x0016;
			switch (m.Msg)
			{
				// Answering 1 lets the session end, and setting DialogResult to Abort ends the
				// modal loop without asking.
				case WM_QUERYENDSESSION:
					m.Result = new IntPtr(1); // TRUE to allow end of session
					Program.CloseWithoutAsking = true;
					DialogResult = DialogResult.Abort;
					break;
				case WM_ENDSESSION:
					m.Result = new IntPtr(0);
					Program.CloseWithoutAsking = true;
					Close();
					break;
				default:
					break;
			}
			base.WndProc(ref m);
		}

		public LicenseDialog()
		{
			//
			// Windows Form-Designer Unterstützung
			//
			InitializeComponent();

			SuspendLayout();
			// setText needs the controls created by InitializeComponent, so it must follow it.
			setText();
			pbLogo.Image = (Image) Branding.Images["company"];

			bAddLicense.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal, Branding.ButtonColorPressed, Branding.ButtonColorHover);
			bCancel.SetColors(Branding.ButtonColorDisabled, Branding.ButtonColorNormal, Branding.ButtonColorPressed, Branding.ButtonColorHover);

			ResumeLayout(false);
			PerformLayout();
		}

		//Fills the information label about the license and its expiry and sets the button texts.
		void setText()
		{
			string labelText;
			uint daysLeft = GetLicenseDaysLeft();
			// More than 7 days uses the normal expiry text, 1 to 7 days the expires-soon text, and
			// 0 the no-license text.
			if (daysLeft > 7)
			{
				labelText = CLanguage.Get(vuText.LizenzDialogLizenzLaeuftAb);
			}
			else if (daysLeft > 0)
			{
				labelText = CLanguage.Get(vuText.LizenzDialogLizenzLaeuftBaldAb);
			}
			else
			{
				labelText = CLanguage.Get(vuText.LizenzDialogKeineLizenzVorhanden);
			}
			labelText += "\n\n";
			labelText += CLanguage.Get(vuText.LizenzDialogPurchaseInfo);

			//Create dynamic text (additional)
			string daysLeftString = string.Empty;
			string daysLeftTextString = string.Empty;

			TimeConversion.getDaysLeftMultiLang(daysLeft, ref daysLeftString, ref daysLeftTextString);

			//Dealer information from the license
			CMLicenseInfo l = License.GetLicense();
			string dealerName = l.DealerName;
			string dealerUrl = l.DealerUrl;

			string msgContactMail = Program.Specifications.ContactOffice;
			// The dealer URL, when set, replaces the shop URL, so the later dealer link is skipped
			// by addLink as a duplicate.
			string msgContactUrl = string.IsNullOrEmpty(dealerUrl) ? Program.Specifications.ContactWebshop : dealerUrl;

			// Placeholders are replaced after the purchase info is appended, so both texts get
			// their values.
			labelText = labelText.Replace("%pn", Branding.ProductName);
			labelText = labelText.Replace("%DAYS", daysLeftString);
			labelText = labelText.Replace("%MAIL", msgContactMail);
			labelText = labelText.Replace("%URL", msgContactUrl);

			if (!string.IsNullOrEmpty(dealerUrl) || !string.IsNullOrEmpty(dealerName))
			{
				labelText += "\n\n" + CLanguage.Get(vuText.LizenzDialogDealerNotice) + "\n" + l.DealerName + "\n" + l.DealerUrl;
			}
			if (daysLeft == 0)
			{
				labelText += "\n\n" + CLanguage.Get(vuText.GuardSystemWirdNichtUeberwacht);
			}
			llInfoText.Text = labelText;

			int llInfoTextLinkIndex = 0;

			//Add contact channels as links.
			addLink(labelText, msgContactMail, ref llInfoTextLinkIndex);
			addLink(labelText, msgContactUrl, ref llInfoTextLinkIndex);
			addLink(labelText, dealerUrl, ref llInfoTextLinkIndex);

			// The click handler is attached only if at least one link was created.
			if (llInfoTextLinkIndex > 0)
				llInfoText.LinkClicked += new LinkLabelLinkClickedEventHandler(llInfoTextLinkClicked);

			this.Text = CLanguage.Get(vuText.LizenzDialogTitel).Replace("%pn", Branding.ProductName);
			Icon = Branding.MainIcon;
			// With days left the button offers to remind later, otherwise it cancels.
			bCancel.Text = daysLeft > 0 ? CLanguage.Get(vuText.LizenzDialogSpaeterErinnernButton) : CLanguage.Get(vuText.LizenzDialogAbbrechenButton);
			bAddLicense.Text = CLanguage.Get(vuText.LizenzDialogLizenzHinzufuegenButton);
		}

		List<string> addedLinks = new List<string>();

		/// <summary>
		/// Returns the next free link index, unchanged when the target is empty or already linked.
		/// </summary>
		int addLink(string strLicenseInfo, string linkTarget, ref int llInfoTextLinkIndex)
		{
			//Return if there is no action defined.
			if (string.IsNullOrEmpty(linkTarget))
				return llInfoTextLinkIndex;

			//Skip doubled entries
			if (addedLinks.Contains(linkTarget))
				return llInfoTextLinkIndex;

			addedLinks.Add(linkTarget);

			//Link the occurrences of "linkTarget" in the text.
			int nIndexA = 0;
			// Every occurrence is linked; starting the next search one past the match start also
			// finds overlapping matches.
			while ((nIndexA = strLicenseInfo.IndexOf(linkTarget, nIndexA)) > -1)
			{
				llInfoText.Links.Add(nIndexA, linkTarget.Length);
				// A target containing "@" is treated as a mail address and opened as a mailto
				// link.
				if (linkTarget.Contains("@"))
				{
					//Create Mailto: link for this...
					linkTarget = "mailto:" + linkTarget;
				}
				llInfoText.Links[llInfoTextLinkIndex++].LinkData = linkTarget;
				nIndexA++;
			}
			return llInfoTextLinkIndex;
		}

		uint GetLicenseDaysLeft()
		{
			// Integer division plus one counts any started day, so 1 second gives 1 day, 86400
			// seconds give 2 and 0 gives 0.
			uint daysLeft = Program.PipeClient.guardxinfo.LicenseSecondsLeft > 0 ? Program.PipeClient.guardxinfo.LicenseSecondsLeft / 86400/*60#60#24 seconds*/ + 1 : 0; //Or not available;
			return daysLeft;
		}

		void bAddLicense_Click(object sender, EventArgs e)
		{
			// For this brand the dialog handles renewal itself and returns Cancel, while other
			// brands return OK for the caller to act on.
			if (Branding.IsBelberelProduct())
			{
				try
				{
					if (GetLicenseDaysLeft() == 0)
					{
						// With no license left, the tool in the startup folder is run and waited
						// for, which blocks this dialog until it exits.
						ProcessStartInfo processInfo = new ProcessStartInfo(Path.Combine(Application.StartupPath, "msavlic.exe"));
						Process p = Process.Start(processInfo);
						p.WaitForExit();
					}
					else
					{
						Process.Start("http://renewal-portal.example");
					}
				}
				catch (Exception e1)
				{
					// Errors from starting either process are only written to the service log, and
					// the dialog still closes.
					Program.PipeClient.writeToServiceLog("Exception starting SOAP client", 15);
					Program.PipeClient.writeToServiceLog(e1.ToString(), 15);
				}
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
			Close();
		} // bAddLicense_Click Ende

		void bCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		void llInfoTextLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			//Mark the clicked link as visited.
			llInfoText.Links[llInfoText.Links.IndexOf(e.Link)].Visited = true;
			string linkData = e.Link.LinkData as string;
			if (linkData != null)
			{
				// Process.Start on a URL or mailto target opens it with the shell's default
				// handler.
				Process.Start(linkData);
			}
		}

		/// <summary>
		/// Benutzte Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && llInfoText != null)
			{
				// Detaches the handler that setText may have attached.
				llInfoText.LinkClicked -= new LinkLabelLinkClickedEventHandler(llInfoTextLinkClicked);
			}
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bCancel = new antivirus.MyModernButton(this.components);
			this.bAddLicense = new antivirus.MyModernButton(this.components);
			this.llInfoText = new System.Windows.Forms.LinkLabel();
			this.pbLogo = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
			this.SuspendLayout();
			// 
			// bCancel
			// 
			this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bCancel.AutoSize = true;
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.IsStateButton = false;
			this.bCancel.Location = new System.Drawing.Point(241, 284);
			this.bCancel.MyText = "";
			this.bCancel.MyVisible = true;
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(201, 36);
			this.bCancel.StateNormalText = "On";
			this.bCancel.StatePressedText = "Off";
			this.bCancel.TabIndex = 2;
			this.bCancel.Text = "CANCEL";
			this.bCancel.UseVisualStyleBackColor = true;
			// 
			// bAddLicense
			// 
			this.bAddLicense.AutoSize = true;
			this.bAddLicense.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bAddLicense.IsStateButton = false;
			this.bAddLicense.Location = new System.Drawing.Point(12, 284);
			this.bAddLicense.MyText = "";
			this.bAddLicense.MyVisible = true;
			this.bAddLicense.Name = "bAddLicense";
			this.bAddLicense.Size = new System.Drawing.Size(201, 36);
			this.bAddLicense.StateNormalText = "On";
			this.bAddLicense.StatePressedText = "Off";
			this.bAddLicense.TabIndex = 1;
			this.bAddLicense.Text = "OK";
			this.bAddLicense.UseVisualStyleBackColor = true;
			this.bAddLicense.Click += new System.EventHandler(this.bAddLicense_Click);
			// 
			// llInfoText
			// 
			this.llInfoText.Font = new System.Drawing.Font("Arial Unicode MS", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.llInfoText.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
			this.llInfoText.Location = new System.Drawing.Point(12, 100);
			this.llInfoText.Name = "llInfoText";
			this.llInfoText.Size = new System.Drawing.Size(430, 181);
			this.llInfoText.TabIndex = 3;
			this.llInfoText.Text = "INFO HÄNDLER";
			this.llInfoText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.llInfoText.UseMnemonic = false;
			this.llInfoText.TextChanged += new System.EventHandler(this.llInfoText_TextChanged);
			// 
			// pbLogo
			// 
			this.pbLogo.BackColor = System.Drawing.Color.Transparent;
			this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pbLogo.Location = new System.Drawing.Point(12, 12);
			this.pbLogo.Name = "pbLogo";
			this.pbLogo.Size = new System.Drawing.Size(430, 85);
			this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbLogo.TabIndex = 6;
			this.pbLogo.TabStop = false;
			// 
			// LicenseDialog
			// 
			this.AcceptButton = this.bAddLicense;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(454, 332);
			this.Controls.Add(this.pbLogo);
			this.Controls.Add(this.llInfoText);
			this.Controls.Add(this.bAddLicense);
			this.Controls.Add(this.bCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(346, 189);
			this.Name = "LicenseDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LICENSE";
			((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Designer-created controls; llInfoText holds the message and the links that addLink adds.
		/// </summary>
		private System.Windows.Forms.LinkLabel llInfoText;
		private MyModernButton bCancel;
		private MyModernButton bAddLicense;
		private System.Windows.Forms.PictureBox pbLogo;
		private System.ComponentModel.IContainer components;

		#endregion
	} // LicenseDialog Ende
} // Namespace Ende
