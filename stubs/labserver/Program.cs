// Stand-in for the virus lab's upload script (HTTP on 127.0.0.1) that suspicious files are sent to:
// it takes a multipart/form-data POST, stores each file part under the upload folder (one folder per
// upload, the text fields in fields.txt beside the files) and prints one line per upload. A request
// that is no form upload is answered 400. Start: labserver [--port PORT] [--dir FOLDER]
// (defaults 8086 and ./lab).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace labserver
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 8086;
			string folder = "lab";
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port")
				{
					port = int.Parse(args[i + 1]);
				}
				else if (args[i] == "--dir")
				{
					folder = args[i + 1];
				}
			}
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("labserver: http://127.0.0.1:" + port + "/ into " + Path.GetFullPath(folder));
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				string answer;
				try
				{
					answer = Store(context.Request, folder);
					context.Response.StatusCode = 200;
				}
				catch (InvalidDataException ex)
				{
					answer = ex.Message;
					context.Response.StatusCode = 400;
				}
				byte[] bytes = Encoding.ASCII.GetBytes(answer);
				context.Response.ContentType = "text/plain";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
				Console.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + context.Request.Url.AbsolutePath + ": " + answer);
			}
		}

		/// <summary>
		/// Splits the body at the boundary of the Content-Type and stores its parts; answers "OK"
		/// with the fields and files received.
		/// </summary>
		private static string Store(HttpListenerRequest request, string folder)
		{
			Match boundary = Regex.Match(request.ContentType ?? "", "multipart/form-data;.*boundary=\"?([^\";]+)");
			if (request.HttpMethod != "POST" || !boundary.Success)
			{
				throw new InvalidDataException("no form upload");
			}
			MemoryStream body = new MemoryStream();
			request.InputStream.CopyTo(body);
			byte[] data = body.ToArray();
			byte[] separator = Encoding.ASCII.GetBytes("--" + boundary.Groups[1].Value);
			string target = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff"));
			Directory.CreateDirectory(target);
			List<string> received = new List<string>();
			int start = IndexOf(data, separator, 0);
			while (start >= 0)
			{
				start += separator.Length;
				int next = IndexOf(data, separator, start);
				if (next < 0 || data[start] == '-')
				{
					break;
				}
				int head = IndexOf(data, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
				string header = Encoding.ASCII.GetString(data, start, head - start);
				int content = head + 4;
				int length = next - content - 2;
				string name = Regex.Match(header, "name=\"([^\"]*)\"").Groups[1].Value;
				Match file = Regex.Match(header, "filename=\"([^\"]*)\"");
				if (file.Success)
				{
					string fileName = Path.GetFileName(file.Groups[1].Value.Replace('\\', '/'));
					File.WriteAllBytes(Path.Combine(target, fileName), data.Skip(content).Take(length).ToArray());
					received.Add(name + "=" + fileName + " (" + length + " bytes)");
				}
				else
				{
					string value = Encoding.ASCII.GetString(data, content, length);
					File.AppendAllText(Path.Combine(target, "fields.txt"), name + "=" + value + "\n");
					received.Add(name + "=" + value);
				}
				start = next;
			}
			if (received.Count == 0)
			{
				throw new InvalidDataException("empty upload");
			}
			return "OK " + string.Join(" ", received);
		}

		private static int IndexOf(byte[] data, byte[] part, int from)
		{
			for (int i = from; i <= data.Length - part.Length; i++)
			{
				int j = 0;
				while (j < part.Length && data[i + j] == part[j])
				{
					j++;
				}
				if (j == part.Length)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
