using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;

namespace RenmeVia {
    /// <summary>
    /// Receives scan path lists over a named pipe and signals progress and aborts through global
    /// named kernel events.
    /// </summary>
    class IkProcHelper {
        /// <summary>
        /// The "Global\" prefix puts these events in the machine-wide namespace, so processes in
        /// other sessions can open them by name.
        /// </summary>
        private const string _eventIkProcConnected = @"Global\ikprocconnected";
        private const string _eventIkProcAborted = @"Global\ikprocaborted";
        private const int _connectTimeoutMilliSec = 5000; // 5 seconds

        /// <summary>
        /// Determines whether the specified path is a syntactically valid, rooted file path.
        /// </summary>
        /// <param name="path">The file path to check.</param>
        /// <returns>True if the path is valid and rooted.</returns>
        private static bool IsValidFilePath(String path)
        {
            try
            {
                // Check for null, whitespace, or empty string
                if (string.IsNullOrWhiteSpace(path))
                    return false;

                // Check for reasonable length (Windows Max is roughly 32,767)
                if (path.Length > 32767)
                    return false;

                // Check for invalid characters within the full path
                char[] invalidPathChars = Path.GetInvalidPathChars();
                if (path.Any(c => invalidPathChars.Contains(c)))
                    return false;

                // Specific check for the Filename part
                char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
                string fileName = Path.GetFileName(path);

                if (fileName.Any(c => invalidFileNameChars.Contains(c)))
                    return false;

                // Is path rooted (i.e., absolute path)? This is a required check.
                return Path.IsPathRooted(path);

            }
            catch (ArgumentException)
            {
                // This catch block is still important for catching path format exceptions 
                // that might be thrown if Path.GetFileName is called on an invalid path structure.
                return false;
            }
            catch (Exception)
            {
                // Other unexpected exceptions
                return false;
            }
        }
        /// <summary>
        /// Reads a list of lines from a named pipe.
        /// </summary>
        /// <param name="pipename">Pipe name without path</param>
        /// <returns>A list of lines that were received from the corresponding pipe writer.</returns>
        public static List<string> ReadFilesFromPipe(string pipename)
        {
            // Connects to the local pipe, signals the connected event, then reads UTF-8 lines
            // until the writer closes or an invalid line appears.
            var ret = new List<string>();
            using (var pipeStream = new NamedPipeClientStream(".", pipename, PipeDirection.In )) {
                // Throws TimeoutException if no server accepts within 5 seconds; the caller turns
                // that into an InvalidOperationException.
                pipeStream.Connect(_connectTimeoutMilliSec);

                // Set our event(s) signaling
                {
                    var eventHandle = new EventWaitHandle(false, EventResetMode.ManualReset, _eventIkProcConnected);
                    // Manual-reset, so the event stays signalled for any waiter until someone
                    // resets it. Set only after the connection succeeds.
                    eventHandle.Set();
                }

                // The true argument enables BOM detection, so a UTF-16 writer with a BOM is also
                // read correctly.
                using (var sr = new StreamReader(pipeStream, Encoding.UTF8, true)) {
                    // Read all lines from stream and add them to the file list
                    string line;
                    while ((line = sr.ReadLine()) != null) {
                        line = line.Trim();
                        // The first empty or invalid line ends the list and discards every line
                        // after it.
                        if (!IsValidFilePath(line))
                            break;
                        ret.Add(line);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Indicate within global kernel events that the scan was aborted prematurely.
        /// Scan aborts may occur due to plenty of reasons but most likely due to exceeded timeout (by IkProc) or user inactivity (IkUI)
        /// </summary>
        internal static void NotifyScanAborted()
        {
            // The event is manual-reset and created if absent, so a waiter started after this call
            // still sees the abort.
            var eventHandle = new EventWaitHandle(false, EventResetMode.ManualReset, _eventIkProcAborted);
            eventHandle.Set();
        }
    }
}
