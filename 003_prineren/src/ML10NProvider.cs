/*
 * Prepares localization: when no language is available, the embedded fallback resource is written
 * to disk as en.lang before a language is selected. The other methods wrap native calls on the
 * instance from mGet_Instance(0).
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace prineren
{
  public partial class ML10NProvider
  {

    #region Declarations, Constructors, and Destructors

    private static String FALLBACK_LANGUAGE = "en";

    public static String GetFallBackLanguage()
    {
      return FALLBACK_LANGUAGE;
    }

    #endregion Declarations, Constructors, and Destructors

    #region Implementations

    [return: MarshalAs(UnmanagedType.U1)]
    public static Boolean InitializeL10NProvider(Assembly assembly, String pathToResource, String languageToSet)
    {
      String languageDirectory;
      StreamReader reader;
      FileStream fs = null;
      StreamWriter w = null;
      // Extraction runs only when GetAvailableLanguages returns an empty collection; otherwise the
      // requested language goes straight to SetLanguage.
      if (GetAvailableLanguages().Count == 0)
      {
        try
        {
          if (assembly == null)
          {
            return false;
          }
          // A missing resource yields a null stream, so the StreamReader constructor throws and
          // the catch returns false.
          reader = new StreamReader(assembly.GetManifestResourceStream(pathToResource));
          if (reader != null)
          {
            languageDirectory = GetLanguagFileLocation();
            if (!Directory.Exists(languageDirectory))
            {
              Directory.CreateDirectory(languageDirectory);
            }
            // The location is joined without a separator, so it must already end with one; for
            // example "lang/" gives "lang/en.lang".
            languageDirectory = (languageDirectory + (FALLBACK_LANGUAGE + ".lang"));
            if (File.Exists(languageDirectory))
            {
              File.Delete(languageDirectory);
            }
            fs = File.Create(languageDirectory);
            w = new StreamWriter(fs);
            while (reader.Peek() >= 0)
            {
              w.WriteLine(reader.ReadLine());
            }
            // After only the fallback file has been extracted, the caller's language choice is
            // replaced by "en", the one file known to exist.
            languageToSet = "en";
            w.Flush();
            w.Close();
            fs.Close();
          }
        }
        catch (Exception)
        {
          return false;
        }
      }
      return SetLanguage(languageToSet);
    }

    public static unsafe int GetLastError()
    {
      return (int)NativeMethods.mGet_LastError(NativeMethods.mGet_Instance(0));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe Boolean UpdateLanguageStrings()
    {
      // Success only when the native call returns exactly 1.
      return (NativeMethods.mRetrieve_Language_Strings(NativeMethods.mGet_Instance(0)) == 1);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public static unsafe Boolean UpdateAvailableLanguages()
    {
      return (NativeMethods.mRetrieve_Available_Languages(NativeMethods.mGet_Instance(0)) == 1);
    }

    #endregion Implementations
  }
}
