using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace renmevia
{
	/// <summary>
	/// The GUI's texts. The language file lang\&lt;code&gt;.lng beside the program holds lines
	/// "number=text", the number being the vuText member's value; the chosen language is the code
	/// in lang\language (English when none was chosen). Where the file has no text, Get gives the
	/// member's name.
	/// </summary>
	public static class CLanguage
	{
		/// <summary>
		/// The languages the product names: de, en, hr, it, ru.
		/// </summary>
		public static readonly string[] Languages = { "DE", "EN", "HR", "IT", "RU" };

		private static Dictionary<int, string> texts = new Dictionary<int, string>();
		private static List<string> pipeBuff;

		public static string Folder
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang"); }
		}

		public static string ChoiceFile
		{
			get { return Path.Combine(Folder, "language"); }
		}

		/// <summary>
		/// Makes the buffer the language file is read into.
		/// </summary>
		public static void CreatePipeBuff()
		{
			pipeBuff = new List<string>();
		}

		public static void DeletePipeBuff()
		{
			pipeBuff = null;
		}

		/// <summary>
		/// Loads the chosen language's file and gives its code; false when it can't be read.
		/// </summary>
		public static bool LoadGuiLanguage(ref string language)
		{
			try
			{
				string code = File.Exists(ChoiceFile) ? File.ReadAllText(ChoiceFile).Trim().ToUpper() : "EN";
				if (Array.IndexOf(Languages, code) < 0)
					return false;
				List<string> lines = pipeBuff ?? new List<string>();
				lines.Clear();
				lines.AddRange(File.ReadAllLines(Path.Combine(Folder, code.ToLower() + ".lng"), Encoding.UTF8));
				Dictionary<int, string> loaded = new Dictionary<int, string>();
				foreach (string line in lines)
				{
					int eq = line.IndexOf('=');
					int number;
					if (eq > 0 && int.TryParse(line.Substring(0, eq), out number))
						loaded[number] = line.Substring(eq + 1).Replace("\\n", "\n");
				}
				texts = loaded;
				language = code;
				return true;
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				return false;
			}
		}

		public static string Get(vuText text)
		{
			string value;
			return texts.TryGetValue((int)text, out value) ? value : text.ToString();
		}
	}
}
