using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;

namespace renmevia
{
    /// <summary>
    /// The client end of the service pipe, in the line protocol: a request is the command line,
    /// body lines and a line "."; the reply is a status line "code[ text]", body lines, "." and,
    /// where a file follows a success, a line with its length and its bytes. A body line that
    /// starts with "." travels with one more "." in front. Lines are UTF-8 and end with "\n".
    /// No member throws when the pipe is closed or breaks: the connection is closed, the reads
    /// then give no status, an empty table and ".".
    /// </summary>
    public class CPipeClient
    {
        /// <summary>
        /// Connecting waits this long for the service; a reply is waited for PIPE_TIMEOUT_MS.
        /// </summary>
        private const int CONNECT_TIMEOUT_MS = 10 * RenmeVia.Globals.X_SECONDS;

        private NamedPipeClientStream pipe;
        private string computer = ".";
        private readonly StringBuilder request = new StringBuilder();
        private readonly Dictionary<string, string> table = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly byte[] buffer = new byte[4096];
        private int bufferPos, bufferLen;

        public CPipeClient()
        {
        }

        /// <summary>
        /// The service's pipe name, a setting of the start scripts (GUARDX_PIPE); "guardx" otherwise.
        /// </summary>
        public static string PipeName
        {
            get
            {
                string name = Environment.GetEnvironmentVariable("GUARDX_PIPE");
                return string.IsNullOrEmpty(name) ? "guardx" : name;
            }
        }

        /// <summary>
        /// The host given to Open, "." for this computer.
        /// </summary>
        public string Computer
        {
            get { return computer; }
        }

        public bool IsOpen
        {
            get { return pipe != null && pipe.IsConnected; }
        }

        /// <summary>
        /// Connects to the service on host. The application type and flags name the caller to the
        /// native pipe layer; the line protocol needs no login.
        /// </summary>
        public bool Open(string host, uint appType, int flags)
        {
            Close();
            computer = host;
            try
            {
                pipe = new NamedPipeClientStream(host, PipeName, PipeDirection.InOut);
                pipe.Connect(CONNECT_TIMEOUT_MS);
                return true;
            }
            catch (Exception)
            {
                Close();
                return false;
            }
        }

        public void Close()
        {
            try
            {
                if (pipe != null)
                    pipe.Dispose();
            }
            catch (Exception)
            {
            }
            pipe = null;
            bufferPos = bufferLen = 0;
        }

        public void WriteCommand(string command)
        {
            request.Length = 0;
            request.Append(command).Append('\n');
        }

        public void WriteLine(string line)
        {
            line = (line ?? "").Replace("\n", " ");
            request.Append(line.StartsWith(".") ? "." : "").Append(line).Append('\n');
        }

        /// <summary>
        /// Writes a line of Unicode text; the protocol carries every line as UTF-8.
        /// </summary>
        public void WriteLineUC(string line)
        {
            WriteLine(line);
        }

        public void WriteSetting(string key, string value)
        {
            WriteLine(key + "=" + value);
        }

        public void WriteSettingBool(string key, bool value)
        {
            WriteSetting(key, value ? "yes" : "no");
        }

        /// <summary>
        /// Ends the request and sends it.
        /// </summary>
        public void WriteEndStream()
        {
            request.Append(".\n");
            byte[] bytes = Encoding.UTF8.GetBytes(request.ToString());
            request.Length = 0;
            if (pipe == null)
                return;
            try
            {
                pipe.Write(bytes, 0, bytes.Length);
                pipe.Flush();
            }
            catch (Exception)
            {
                Close();
            }
        }

        /// <summary>
        /// Reads the status line. False when nothing could be read; code and text then stay as
        /// they were.
        /// </summary>
        public bool ReadReturnValue(ref int code, ref string text)
        {
            string line = ReadRawLine();
            if (line == null)
                return false;
            int space = line.IndexOf(' ');
            int value;
            if (!int.TryParse(space < 0 ? line : line.Substring(0, space), out value))
            {
                Close();
                return false;
            }
            code = value;
            text = space < 0 ? "" : line.Substring(space + 1);
            return true;
        }

        /// <summary>
        /// Reads KEY=VALUE body lines up to "."; they replace the table GetHashValue reads.
        /// </summary>
        public void ReadTextData()
        {
            table.Clear();
            string line = "";
            while (ReadLine(ref line) && line != ".")
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                    table[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }

        /// <summary>
        /// Reads one body line; "." ends the body and is also given when the pipe fails.
        /// </summary>
        public bool ReadLine(ref string line)
        {
            string raw = ReadRawLine();
            if (raw == null)
            {
                line = ".";
                return false;
            }
            line = raw.StartsWith("..") ? raw.Substring(1) : raw;
            return true;
        }

        /// <summary>
        /// Writes the file that follows a successful reply (after its body) to path.
        /// </summary>
        public bool WriteBinaryToFile(string path)
        {
            long length;
            string line = ReadRawLine();
            if (line == null || !long.TryParse(line, out length))
                return false;
            try
            {
                using (FileStream file = File.Create(path))
                {
                    for (long done = 0; done < length; done++)
                    {
                        int b = ReadByte();
                        if (b < 0)
                            return false;
                        file.WriteByte((byte)b);
                    }
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is NotSupportedException)
            {
                return false;
            }
        }

        public string GetHashValue(string key)
        {
            string value;
            return table.TryGetValue(key, out value) ? value : "";
        }

        public bool GetHashValueBool(string key)
        {
            return GetHashValue(key).Equals("yes", StringComparison.OrdinalIgnoreCase);
        }

        private string ReadRawLine()
        {
            List<byte> line = new List<byte>();
            int b;
            while ((b = ReadByte()) != '\n')
            {
                if (b < 0)
                    return null;
                line.Add((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
        }

        private int ReadByte()
        {
            if (bufferPos == bufferLen)
            {
                if (pipe == null)
                    return -1;
                try
                {
                    Task<int> read = pipe.ReadAsync(buffer, 0, buffer.Length);
                    bufferLen = read.Wait(RenmeVia.Globals.PIPE_TIMEOUT_MS) ? read.Result : 0;
                }
                catch (Exception)
                {
                    bufferLen = 0;
                }
                bufferPos = 0;
                if (bufferLen <= 0)
                {
                    Close();
                    return -1;
                }
            }
            return buffer[bufferPos++];
        }
    }
}
