/*
 * Reads line-based requests from a stream: a command line with an optional argument, then body
 * lines up to a lone ".", where a leading ".." is unescaped. It passes them to Service.Handle and
 * writes replies in the same framing, followed by a length-prefixed file after a success. OBSERVE
 * turns the connection into an event listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using prineren;

namespace guardxservice
{
	/// <summary>
	/// A request as it came over the pipe: the command, its argument and body lines.
	/// </summary>
	public class Request
	{
		public string Name;

		public string Arg = "";

		public List<string> Body = new List<string>();

		/// <summary>
		/// The body's KEY=VALUE lines; keys compare without case.
		/// </summary>
		public Dictionary<string, string> Table
		{
			get
			{
				Dictionary<string, string> table = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
				foreach (string line in Body)
				{
					int eq = line.IndexOf('=');
					if (eq > 0)
					{
						table[line.Substring(0, eq)] = line.Substring(eq + 1);
					}
				}
				return table;
			}
		}

		public string Get(string key) => Table.TryGetValue(key, out string value) ? value : "";
	}

	/// <summary>
	/// A reply: status code and text, body lines and, after a success, a file.
	/// </summary>
	public class Reply
	{
		public int Code = (int)CMStdReturnValue.RV_OK;

		public string Text = "";

		public List<string> Body = new List<string>();

		public byte[] File;

		public static readonly Reply None = new Reply();

		public static Reply Error(int code, string text = "") => new Reply { Code = code, Text = text };

		public Reply Add(string key, object value)
		{
			Body.Add(key + "=" + Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
			return this;
		}
	}

	/// <summary>
	/// One client connection: reads requests and writes replies until the client goes.
	/// </summary>
	public class Connection
	{
		private readonly Service _service;

		private readonly Stream _stream;

		private readonly object _writeLock = new object();

		public Connection(Service service, Stream stream)
		{
			_service = service;
			_stream = stream;
		}

		public void Run()
		{
			try
			{
				string line;
				while ((line = ReadLine()) != null)
				{
					Request request = new Request();
					int space = line.IndexOf(' ');
					request.Name = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
					request.Arg = space < 0 ? "" : line.Substring(space + 1);
					string body;
					while ((body = ReadLine()) != null && body != ".")
					{
						request.Body.Add(body.StartsWith("..") ? body.Substring(1) : body);
					}
					if (request.Name == "OBSERVE")
					{
						Write(new Reply());
						_service.Observe(this);
						continue;
					}
					Reply reply = _service.Handle(request);
					if (reply != Reply.None)
					{
						Write(reply);
					}
				}
			}
			catch (IOException)
			{
			}
			catch (ObjectDisposedException)
			{
			}
			finally
			{
				_service.Unobserve(this);
				_stream.Dispose();
			}
		}

		private string ReadLine()
		{
			List<byte> bytes = new List<byte>();
			int b;
			while ((b = _stream.ReadByte()) != '\n')
			{
				if (b < 0)
				{
					return null;
				}
				bytes.Add((byte)b);
			}
			return Encoding.UTF8.GetString(bytes.ToArray()).TrimEnd('\r');
		}

		public void Write(Reply reply)
		{
			StringBuilder text = new StringBuilder().Append(reply.Code);
			if (reply.Text != "")
			{
				text.Append(' ').Append(reply.Text.Replace('\n', ' '));
			}
			text.Append('\n');
			if (reply.Code == (int)CMStdReturnValue.RV_OK)
			{
				foreach (string line in reply.Body)
				{
					text.Append(line.StartsWith(".") ? "." : "").Append(line.Replace('\n', ' ')).Append('\n');
				}
			}
			text.Append(".\n");
			if (reply.Code == (int)CMStdReturnValue.RV_OK && reply.File != null)
			{
				text.Append(reply.File.Length).Append('\n');
			}
			WriteBytes(Encoding.UTF8.GetBytes(text.ToString()), reply.Code == (int)CMStdReturnValue.RV_OK ? reply.File : null);
		}

		/// <summary>
		/// Writes an event line on an observer connection.
		/// </summary>
		public void WriteEvent(int id, string text)
		{
			WriteBytes(Encoding.UTF8.GetBytes("EVENT " + id + " " + (text ?? "").Replace('\n', ' ') + "\n"), null);
		}

		private void WriteBytes(byte[] head, byte[] file)
		{
			lock (_writeLock)
			{
				_stream.Write(head, 0, head.Length);
				if (file != null)
				{
					_stream.Write(file, 0, file.Length);
				}
				_stream.Flush();
			}
		}
	}
}
