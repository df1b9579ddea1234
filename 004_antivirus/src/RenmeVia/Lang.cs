/*
 * Loads localized strings from a separate language assembly, chooses a culture for the stored
 * language code, and applies that culture to the current and default thread cultures. Initialize
 * must run first: it builds the ResourceManager and then applies the language, because culture
 * selection probes that manager for resource sets. The static fields _rm, _cultureInfo and
 * CurrentIkLanguage are shared by every caller. ReloadLanguage re-reads the stored code and
 * applies it only when it differs from the current one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using prineren;

namespace RenmeVia
{
    internal class Lang
    {
        /// <summary>
        /// Holds the short code from _languageSupport and stays null until LoadLanguage first runs,
        /// so IsJapanese needs Initialize to have run before it.
        /// </summary>
        public static string CurrentIkLanguage { get; private set; }

        /// <summary>
        /// Stays null when the language DLL is missing; Get then returns empty strings and
        /// GetCultureInfo falls back to en-US.
        /// </summary>
        private static ResourceManager _rm;
        /// <summary>
        /// Remembers the last applied culture so the parameterless SetCurrentCulture can reapply it
        /// without another resource lookup.
        /// </summary>
        private static CultureInfo _cultureInfo;
        private static CMLanguageSupport _languageSupport = new CMLanguageSupport();

        public static bool IsJapanese()
        {
            return (CurrentIkLanguage.ToLower() == "ja");
        }

        /// <summary>
        /// This is used for ResourceManager to load the resx properly
        /// Creates a fallback to the standard en-resource if specified one doesn't exist
        /// </summary>
        public static void Initialize(string resourceName)
        {
	        var languageDllPath = Files.GetLanguagesDllPath();
            LoadResourceManager(resourceName, languageDllPath);
            // Must come after LoadResourceManager, since GetCultureInfo inside LoadLanguage only
            // finds a culture when _rm is set.
            LoadLanguage(_languageSupport.GetLanguage());
        }

		/// <summary>
		/// Keys are values returned by RegistryHelper.GetUpdatePl; a value not listed here makes
		/// the indexer in Initialize() throw KeyNotFoundException.
		/// </summary>
		private static Dictionary<string, string> LanguageResourceMap = new Dictionary<string, string>
		{
			{"velletec", "dorleria"},
			{"cyralia", "cyralia"},
			{"cyralia-ik", "cyralia"},
			{"sytemex", "sytemex"},
			{"selsara", "selsara"},
            { "evlevel", "vu" }
		};
		public static void Initialize()
		{
			var updatePlName = RegistryHelper.GetUpdatePl("evlevel");
			var resourceName = LanguageResourceMap[updatePlName];

			Initialize(resourceName);
		}

        /// <summary>
        /// This function also needs to be called outside of CM
        /// </summary>
        public static bool ReloadLanguage()
        {
            var newLanguage = _languageSupport.GetLanguage();
            var languageChanged = (newLanguage != CurrentIkLanguage);
            if (languageChanged)
            {
                LoadLanguage(newLanguage);
            }
            return languageChanged;
        }

        private static void LoadResourceManager(string resourceName, string pathToLanguageDll)
        {
            if (!File.Exists(pathToLanguageDll))
            {
                return;
            }

            var langAssembly = Assembly.LoadFrom(pathToLanguageDll);
            // The base name is "Languages." plus the mapped name, e.g. "Languages.cyralia", and it
            // is resolved per culture inside the loaded assembly.
            _rm = new ResourceManager("Languages." + resourceName, langAssembly);
        }

        private static void LoadLanguage(string language)
        {
	        // Skips reapplying the culture when the code has not changed, which also keeps
	        // ReloadLanguage's comparison consistent.
	        if (language == CurrentIkLanguage)
	        {
		        return;
	        }

	        SetCurrentCulture(GetCultureInfo(language));
	        CurrentIkLanguage = language;
        }

        public static string Get(string key)
        {
            if (_rm != null) {
                var text = _rm.GetString(key);
                if (text != null)
                {
                    // Regex.Unescape turns escape sequences stored in the resource text, such as
                    // \n, into real characters; a missing key or missing manager gives
                    // string.Empty, never null.
                    return Regex.Unescape(text);
                }
            }
            return string.Empty;
        }

        public static void SaveLanguage(CultureInfo cultureInfo)
        {
            _languageSupport.SaveLanguage(CultureCodeToIkLanguage(cultureInfo.Name));
        }

        public static string CultureCodeToIkLanguage(string cultureCode)
        {
            // Keeps the part before the first hyphen, e.g. "de-DE" gives "de", and "ja" stays
            // "ja".
            return cultureCode.Split('-')[0];
        }

        public static void SetCurrentCulture(CultureInfo cultureInfo)
        {
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
            // The default thread cultures are also set so threads created later start with the
            // same culture.
            CultureInfo.DefaultThreadCurrentCulture = cultureInfo;
            CultureInfo.DefaultThreadCurrentUICulture = cultureInfo;
            _cultureInfo = cultureInfo;
        }

        // don't rely on translation lookup in the GUI thread
        public static void SetCurrentCulture()
        {
            SetCurrentCulture(_cultureInfo);
        }

        public static List<CultureInfo> GetAvailableLanguages()
        {
            var cultureInfos = new List<CultureInfo>();
            var cultureInfosAll = CultureInfo.GetCultures(CultureTypes.AllCultures);

            foreach (var cultureInfo in cultureInfosAll)
            {
                try
                {
                    // tryParents is false, so only cultures with their own resource set count; the
                    // Name.Length check drops the invariant culture. If _rm is null, every
                    // iteration lands in the NullReferenceException handler and the list comes
                    // back empty.
                    var resourceSet = _rm.GetResourceSet(cultureInfo, true, false);
                    if (resourceSet != null && cultureInfo.Name.Length > 0)
                    {
                        cultureInfos.Add(cultureInfo);
                    }
                }
                catch (CultureNotFoundException)
                {
                    // Not a culture that's installed on the system, skip it
                }
                catch (NullReferenceException)
                {
                    // GetResourceSet() returns null and further down it crashes
                }
            }
            return cultureInfos;
        }

        // en-US for en
        // de-DE for de
        public static CultureInfo GetCultureInfo(string lang)
        {
            var cultureInfosAll = CultureInfo.GetCultures(CultureTypes.AllCultures);

            foreach (var cultureInfo in cultureInfosAll)
            {
                // This is a substring match, so the first culture in GetCultures order whose name
                // contains lang and has its own resource set wins, whether neutral or specific.
                if (_rm != null && cultureInfo.Name.Contains(lang))
                {
                    try
                    {
                        if (_rm.GetResourceSet(cultureInfo, true, false) != null)
                        {
                            return cultureInfo;
                        }
                    }
                    catch (CultureNotFoundException)
                    {
                        // could happen with obscure cultures, which we don't want anyway, skip
                    }
                }
            }

            // Used when _rm is null or no culture name containing lang has a resource set.
            return CultureInfo.CreateSpecificCulture("en-US");
        }

        public static bool IsCurrentLanguage(CultureInfo cultureInfo)
        {
            // Compares by LCID, so cultures are treated as the same whenever their numeric
            // identifiers match.
            return CultureInfo.CurrentCulture.LCID == cultureInfo.LCID;
        }
    }
}
