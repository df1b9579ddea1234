using System.Collections.Generic;

namespace RenmeVia
{
    /// <summary>
    /// Holds the outcome of ParseScanOption; only one of ProfileName or PathList is filled for a
    /// given command line.
    /// </summary>
    public class ScanInfo
    {
        private string profileName = string.Empty;
        private List<string> pathList = new List<string>();

        public string ProfileName { get { return profileName; } }

        public List<string> PathList { get { return pathList; }}

        /// <summary>
        /// Construct ScanInfo instance with Argv (Argument vectors) output by windows API CommandLineToArgvW
        /// </summary>
        /// <param name="args">the Argv (Argument vectors)</param>
        public ScanInfo(List<string> args)
        {
            // The fields are passed by ref so the parser can set them directly. Any parsing
            // exception propagates out of the constructor.
            ParamParsing.ParseScanOption(args, ref profileName, ref pathList);
        }

        /// <summary>
        /// String array version of the constructor
        /// </summary>
        /// <param name="argv">The Argument vectors</param>
        public ScanInfo(string[] argv): this(new List<string>(argv))
        {
            
        }
    }
}
