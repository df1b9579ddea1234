using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;

namespace prineren;

/// <summary>
/// One connection to the service pipe in the line protocol: a command line, body lines and a line
/// "." go out; a status line, body lines, "." and, for a file, its length and bytes come back. A
/// body line starting with "." travels with one more "." in front.
/// </summary>
internal class CMPipeConnection : IDisposable
{
	private NamedPipeClientStream _stream;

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

	public bool IsConnected => _stream != null && _stream.IsConnected;

	public bool Connect(string host, uint timeout)
	{
		Close();
		try
		{
			_stream = new NamedPipeClientStream(string.IsNullOrEmpty(host) ? "." : host, PipeName, PipeDirection.InOut);
			_stream.Connect((int)Math.Min(timeout, int.MaxValue));
			return true;
		}
		catch (Exception)
		{
			Close();
			return false;
		}
	}

	public void Send(string command, IEnumerable<string> body)
	{
		StringBuilder text = new StringBuilder(command).Append('\n');
		if (body != null)
		{
			foreach (string line in body)
			{
				text.Append(line != null && line.StartsWith(".") ? "." : "").Append(line).Append('\n');
			}
		}
		text.Append(".\n");
		byte[] bytes = Encoding.UTF8.GetBytes(text.ToString());
		_stream.Write(bytes, 0, bytes.Length);
		_stream.Flush();
	}

	/// <summary>
	/// Reads one line without its end; throws IOException when the pipe closes.
	/// </summary>
	public string ReadLine()
	{
		List<byte> line = new List<byte>();
		int b;
		while ((b = _stream.ReadByte()) != '\n')
		{
			if (b < 0)
			{
				throw new IOException("pipe closed");
			}
			line.Add((byte)b);
		}
		return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
	}

	/// <summary>
	/// Reads body lines up to the closing ".", removing the escape dot.
	/// </summary>
	public List<string> ReadBody()
	{
		List<string> lines = new List<string>();
		string line;
		while ((line = ReadLine()) != ".")
		{
			lines.Add(line.StartsWith("..") ? line.Substring(1) : line);
		}
		return lines;
	}

	public byte[] ReadFile()
	{
		byte[] data = new byte[long.Parse(ReadLine())];
		int done = 0;
		while (done < data.Length)
		{
			int read = _stream.Read(data, done, data.Length - done);
			if (read <= 0)
			{
				throw new IOException("pipe closed");
			}
			done += read;
		}
		return data;
	}

	public void Close()
	{
		try
		{
			_stream?.Dispose();
		}
		catch (Exception)
		{
		}
		_stream = null;
	}

	public void Dispose()
	{
		Close();
	}
}
