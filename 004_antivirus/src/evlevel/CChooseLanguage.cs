using System.Drawing;
using System.IO;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The language choice dialog of the main menu: the languages the product names; the one chosen
	/// is saved where CLanguage reads it (lang\language) and loaded.
	/// </summary>
	public class CChooseLanguage : Form
	{
		public CChooseLanguage()
		{
			CDialog.Frame(this, vuText.WindowSprache);
			ComboBox languages = new ComboBox { Name = "cbLanguage", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(12, 40), Width = 200 };
			languages.Items.AddRange(CLanguage.Languages);
			languages.SelectedItem = CProgram.Language;
			Controls.Add(languages);
			CDialog.Fill(this, CLanguage.Get(vuText.SpracheUeberschrift));
			FormClosing += (s, e) =>
			{
				if (DialogResult == DialogResult.OK && languages.SelectedItem != null)
				{
					File.WriteAllText(CLanguage.ChoiceFile, languages.SelectedItem.ToString().ToLower());
					CLanguage.LoadGuiLanguage(ref CProgram.Language);
				}
			};
		}
	}
}
