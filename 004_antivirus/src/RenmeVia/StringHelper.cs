using System;
using System.Collections.Generic;
using System.IO;

namespace RenmeVia
{
    /// <summary>
    /// Static class for string helper methods
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Remove duplicate strings from list
        /// </summary>
        /// <param name="inputList"></param>
        /// <returns>List with no duplicate strings</returns>
        public static List<string> RemoveDuplicates(List<string> inputList)
        {
            // Comparison ignores case, and the first spelling seen is the one kept, in input
            // order. For example {"C:\a","c:\A"} gives {"C:\a"}.
            Dictionary<string, int> uniqueStore = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            List<string> finalList = new List<string>();

            foreach (string currValue in inputList)
            {
                if (!uniqueStore.ContainsKey(currValue))
                {
                    uniqueStore.Add(currValue, 0);
                    finalList.Add(currValue);
                }
            }
            return finalList;
        }

        /// <summary>
        /// Decodes a base64 encoded string with utf-8 encoding
        /// </summary>
        /// <param name="base64EncodedData">Base64 string</param>
        /// <returns>String as supplied similar to std::wstring or multibyte string (wstr) </returns>
        public static string Base64Decode(string base64EncodedData)
        {
            string result;
            try
            {
                // Invalid base64 or null input makes this throw, and the method then returns an
                // empty string, so "" cannot be told apart from a decoded empty string.
                var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);

                result = System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
            }
            catch (Exception)
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Shortens the path to roughly length characters, keeping the start and end around "...".
        /// For example, length 20 gives 7 chars + "..." + 10 chars = 20. A length below 6 makes the
        /// first Substring length negative and throws.
        /// </summary>
        public static string MidTrimPath(string path, int length)
        {
            if (path != null && path.Length > length)
            {
                string ellipseStr = "...";
                int halfLengthWithoutEllipseStr = length / 2;

                string firstPart =
                    path.Substring(0, halfLengthWithoutEllipseStr - ellipseStr.Length);
                string secondPart =
                    path.Substring(
                        path.Length - halfLengthWithoutEllipseStr,
                        halfLengthWithoutEllipseStr);
                path = firstPart + ellipseStr + secondPart;
            }

            return path;
        }

        public static bool PathEndsWithDirectorySeparator(string path)
        {
            return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ||
                   path.EndsWith(Path.AltDirectorySeparatorChar.ToString()) ||
                   path.EndsWith(@":\");
        }

        /// <summary>
        /// This method is used to fix up the exclusion strings provided by the user so that
        /// they are formatted correctly and will work for VDI and for Exclusion List.
        /// </summary>
        /// <param name="path">The path source.</param>
        /// <returns></returns>
        public static string FixExclusionDirectory(string path)
        {
            // Normalises a user exclusion into a drive or directory wildcard. For example "d" or
            // "d:" gives "D:\*", and "d:\tmp\" becomes the full path plus "*"; any other input is
            // returned unchanged.
            if (string.IsNullOrEmpty(path))
            {
                return "";
            }

            // Convert any drive letters to upper case before we do other tests.  e.g.  d:\ ==> D\\*
            if ((path.Length >= 2) && (path[1] == ':'))
            {
                path = char.ToUpper(path[0]) + path.Substring(1);
            }

            //if only a drive is given!
            if (path.EndsWith(":"))
            {
                return path + @"\*";
            }

            // e.g.  d => D:\*
            if (path.Length == 1)
            {
                return char.ToUpper(path[0]) + @":\*";
            }

            //if only a directory is given, append the '*'
            //Make sure we add the *
            if (PathEndsWithDirectorySeparator(path))
            {
                // GetFullPath resolves relative input against the current directory and may throw
                // on malformed paths.
                path = Path.GetFullPath(path);
                return path + "*";
            }
            
            return path;
        }

        /// <summary>
        /// Pads to minLength and then always adds one more padding character. For example "ab" with
        /// 20 gives 19 characters after "ab", so the result is 21 long.
        /// </summary>
        public static string PadText(string text, int minLength = 20, char padding = ' ')
        {
            int padCounter = minLength - text.Length;
            for (; padCounter-- > 0;)
            {
                text += padding;
            }
            return text + padding;
        }

        public static bool DoesStringContainsSubstring(string text, string[] strings)
        {
            foreach (var s in strings)
            {
                if (text.Contains(s))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uint32 read from report is xxxyyyzzz where xxx=major, yyy=minor, zzz=patch
        /// Output: x.y.z. If version is 0, output is 0.0.0
        /// </summary>
        /// <param name="version"></param>
        /// <returns></returns>
        public static string ToVersionString(uint version)
        {
            // Decimal digit groups, not bits. For example 1002003 gives "1.2.3"; the most
            // significant part is unbounded, so 4294967295 gives "4294.967.295".
            return version == 0 ? "0.0.0" : string.Format("{0}.{1}.{2}", version / 1000000, version / 1000 % 1000, version % 1000);
        }

        public static string ToVdbDate(DateTime date)
        {
            // Formats use the current culture's separators, so "/" may be replaced by the local
            // date separator.
            return Lang.IsJapanese() ? date.ToString("yyyy/MM/dd HH:mm") : date.ToString("dd/MM/yyyy HH:mm");
        }

        public static string ToLicenseDateDate(DateTime date)
        {
            return Lang.IsJapanese() ? date.ToString("yyyy/MM/dd") : date.ToString("dd/MM/yyyy");
        }

        public static bool IsMail(string value)
        {
            var attr = new System.ComponentModel.DataAnnotations.EmailAddressAttribute();
            return attr.IsValid(value);
        }
    }
}
