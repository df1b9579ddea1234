using System;
using System.Collections.Generic;

namespace RenmeVia
{
    internal class ParamParsing
    {
        private ParamParsing()
        {
        }

        /// <summary>
        /// Parses and takes over profile name and list of paths from commandline parameters which were parsed by CommandLineToArgvW() and result stored in argv.
        /// </summary>
        /// <param name="argv">List where the first entry is the argument count and the remaining entries are the argument list itself. </param>
        /// <param name="profile">Scan profile name in uppercase</param>
        /// <param name="paths">List of media to scan</param>
        internal static void ParseScanOption(List<string> argv, ref string profile, ref List<string> paths)
        {
            // paths is always replaced with a fresh list, so the caller's previous list is never
            // appended to.
            paths = new List<string>();

            if (argv[1].StartsWith("::"))
            {
                // For example "::quick" gives profile "QUICK"; paths stay empty in this branch.
                profile = argv[1].Substring(2, (argv[1].Length-2)).ToUpper();
            }
            else if (argv[1].StartsWith(":!"))
            {
                // The pipe name is upper-cased, so the writer must create its pipe under a name
                // that matches case-insensitively. Pipe names on Windows are case-insensitive.
                string pipename = argv[1].Substring(2, argv[1].Length - 2).ToUpper();
                try
                {
                    paths.AddRange(IkProcHelper.ReadFilesFromPipe(pipename));
                }
                catch (Exception e)
                {
                    // The original exception is reduced to its message, and the full argument list
                    // is included for diagnosis.
                    throw new InvalidOperationException("Failed to acquire path list from pipe " + pipename +
                                            ", params: " + string.Join(" ", argv) +
                                            "; error: " + e.Message);
                }
            }
            else
            {
                // This next call to argv.Remove() is only because previously the first argument was an integer containing the string length. Basically nonsense.
                // For a clean situation it would be better to get rid of the first parameter in list. Yet, we can't modify the parmameter list,
                // which is referenced by argv - the first parameter can't be swallowed being no longer part of the commandline
                argv.Remove(argv[0]);
                paths.AddRange(argv);
            }
        }
    }
}
