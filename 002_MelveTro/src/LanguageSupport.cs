/*
 * Loads localized strings from a separate language assembly and keeps the thread's culture in line
 * with the language stored in the registry. Initialize picks the assembly by process bitness,
 * builds one shared ResourceManager under a branding-specific base name and then sets the culture.
 * GetString and GetCultureString both rely on that manager being built first. Until Initialize
 * succeeds, GetString returns an empty string.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using Microsoft.Win32;

namespace MelveTro
{
    internal class LanguageSupport
    {
        /// <summary>
        /// Shared by all callers and replaced on every successful Initialize.
        /// </summary>
        private static ResourceManager rm;

        private LanguageSupport()
        { }

        public enum Branding
        {
            VU,
            DORLERIA,
            ATLANTIS,
            CYRALIA,
            AVITCELECOM,
            ZENRONO,
            SELSARA,
            /// <summary>
            /// These three names are aliases with the same values as the members they equal, so
            /// they map to the same branding name in GetBrandingName.
            /// </summary>
            AVITC = CYRALIA, MSAV = ZENRONO, SPAV = SELSARA
        }

        public static bool Initialize(Branding branding)
        {
            var assembly = Assembly.GetExecutingAssembly();

            var uri = new Uri(assembly.CodeBase);
            var defaultPath = Path.GetDirectoryName(uri.LocalPath);

            //use default path
            String languageAssemblyPath = defaultPath;
            
            // The path is one level up from this assembly's directory; for example, a 64-bit
            // process loads ..\languages\Languages_x64.dll.
            if(isX64Application())
                languageAssemblyPath += @"\..\languages\Languages_x64.dll";
            else
                languageAssemblyPath += @"\..\languages\Languages.dll";
            

            if (File.Exists(languageAssemblyPath))
            {
                Assembly languageAssembly = Assembly.LoadFrom(languageAssemblyPath);
                // The base name is "Languages." plus the branding name, so CYRALIA gives
                // "Languages.cyralia", and VU falls through to the default "Languages.anti.virus".
                rm = new ResourceManager("Languages." + GetBrandingName(branding), languageAssembly);
                SetLanguage(GetAVLanguageFromRegistry());
                return true;
            }
            else
                return false;
        }

        private static String GetBrandingName(Branding branding)
        {
            switch (branding)
            {
                case Branding.DORLERIA:
                    return "dorleria";
                case Branding.ATLANTIS:
                    return "atlantis";
                case Branding.CYRALIA:
                    return "cyralia";
                case Branding.AVITCELECOM:
                    return "avitcelecom";
                case Branding.ZENRONO:
                    return "zenrono";
                case Branding.SELSARA:
                    return "selsara";
                default:
                    return "anti.virus";

            }
        }

        public static String GetString(String s)
        {
            if (rm != null)
                return rm.GetString(s);
            return String.Empty;
        }

        public static bool SetLanguage(String cultureCode)
        {
            CultureInfo newCultureInfo = CultureInfo.GetCultureInfo(cultureCode);
            if (newCultureInfo != null)
                return SetLanguage(newCultureInfo.LCID);
            return false;
        }

        public static bool SetLanguage(int cultureCode)
        {
            CultureInfo newCultureInfo = CultureInfo.GetCultureInfo(cultureCode);
            if (newCultureInfo != null)
            {
                // Only the calling thread's culture changes, and GetString looks strings up with
                // the UI culture of whichever thread calls it.
                Thread.CurrentThread.CurrentCulture = newCultureInfo;
                Thread.CurrentThread.CurrentUICulture = newCultureInfo;
                return true;
            }
            return false;
        }

        //returns 2 letter culture string
        public static String GetAVLanguageFromRegistry()
        {
            // Uses "en" when the value or the key itself is missing.
            String lang= (String)Registry.GetValue(@"HKEY_CURRENT_USER\Software\Raltano\guardx", "Language", "en") ?? "en";
            return GetCultureString(lang);
        }

        public static String GetCultureString(string lang)
        {
            CultureInfo[] cults = CultureInfo.GetCultures(CultureTypes.AllCultures);

            foreach (CultureInfo ci in cults)
            {
                // Matching is by substring, so "en" accepts any culture whose name contains it.
                // The first such culture, in the order GetCultures returns them, that has its own
                // resource set wins; if none has one, "en-US" is returned.
                if (ci.Name.Contains(lang))
                {
                    try
                    {
                        // tryParents is false, so only a set for this exact culture counts, and a
                        // culture with no set of its own is skipped rather than falling back to
                        // its parent.
                        ResourceSet rSet = rm.GetResourceSet(ci, true, false);

                        if (rSet != null)
                        {
                            return ci.Name;
                        }
                    }
                    catch (CultureNotFoundException)
                    { }
                }
            }

            return "en-US";
        }

        public static bool IsCurrentLanguage(String lang)
        {
            CultureInfo cultureInfo = CultureInfo.GetCultureInfo(lang);
            if (cultureInfo != null)
            {
                // == on CultureInfo compares references, so this is true only when the current
                // culture is the same instance that GetCultureInfo returns.
                if (cultureInfo == CultureInfo.CurrentCulture)
                    return true;
            }
            return false;
        }

        private static bool isX64Application()
        {
            // IntPtr is 8 bytes in a 64-bit process, and that decides which language assembly
            // Initialize loads.
            if (IntPtr.Size == 8)
            {
                return true;
            }
            return false;
        }
    }
}
