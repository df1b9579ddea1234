using System.Drawing;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The contents of the small information dialogs (version info, product info, contact, language):
	/// their lines in a label and an OK button that closes them.
	/// </summary>
	public static class CDialog
	{
		/// <summary>
		/// The window of such a dialog: fixed, centred on the main window, its title the given text
		/// with the product name for %pn.
		/// </summary>
		public static void Frame(Form form, vuText title)
		{
			form.Icon = CProgram.MainIcon;
			form.Text = CLanguage.Get(title).Replace("%pn", CProgram.productName);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowInTaskbar = false;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.BackColor = CProgram.windowBackgroundColorImage;
		}

		public static void Fill(Form form, params string[] lines)
		{
			Label text = new Label { Name = "lText", Text = string.Join("\n", lines), Location = new Point(12, 12), AutoSize = true };
			Button ok = new Button { Name = "bOK", Text = CLanguage.Get(vuText.OK), DialogResult = DialogResult.OK, Size = new Size(90, 28) };
			form.Controls.Add(text);
			form.Controls.Add(ok);
			form.AcceptButton = ok;
			form.ClientSize = new Size(420, 40 + lines.Length * 20 + 40);
			ok.Location = new Point(form.ClientSize.Width - ok.Width - 12, form.ClientSize.Height - ok.Height - 12);
		}
	}
}
