using System.Globalization;
using Microsoft.Win32;

namespace prineren;

/// <summary>
/// The GUI language (a two-letter code such as "de"), kept per user in the registry value
/// HKEY_CURRENT_USER\SOFTWARE\Raltano\guardx\Language; without it the user's UI culture.
/// </summary>
public partial class CMLanguageSupport
{
	private const string Key = @"HKEY_CURRENT_USER\SOFTWARE\Raltano\guardx";

	private const string Value = "Language";

	public string GetLanguage()
	{
		string language = Registry.GetValue(Key, Value, null) as string;
		return string.IsNullOrEmpty(language) ? CultureInfo.CurrentUICulture.TwoLetterISOLanguageName : language;
	}

	public void SaveLanguage(string language)
	{
		Registry.SetValue(Key, Value, language ?? "");
	}
}
