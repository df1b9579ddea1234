// Stand-in for the licence web services (SOAP over HTTP) that the GUIs activate with: the
// activation handler (registrierung) and the licence handler (getAnonymousLicense). It knows no
// activation code and hands out no licence: every call is refused with the answers the callers
// parse. The operation is the element in the SOAP body, whatever the URL's path, so each GUI's
// proxy can use it. Start: licenceserver [--port PORT] (default 8085); it listens on 127.0.0.1.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace licenceserver
{
	public static class Program
	{
		private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";

		public static int Main(string[] args)
		{
			int port = 8085;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port")
				{
					port = int.Parse(args[i + 1]);
				}
			}
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("licenceserver: http://127.0.0.1:" + port + "/");
			while (true)
			{
				Answer(listener.GetContext());
			}
		}

		/// <summary>
		/// Answers one SOAP call: the refusal as the operation's return, or a fault for a request
		/// that is no known call.
		/// </summary>
		private static void Answer(HttpListenerContext context)
		{
			string method = "?";
			string[] result;
			try
			{
				XmlDocument request = new XmlDocument();
				request.Load(context.Request.InputStream);
				XmlElement call = request.DocumentElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body" && e.NamespaceURI == Soap)?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
				method = call?.LocalName;
				result = Refuse(method, call?.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText).ToArray());
				Reply(context, 200, w =>
				{
					w.WriteStartElement("r", method + "Response", call.NamespaceURI);
					w.WriteStartElement(method + "Return", call.NamespaceURI);
					if (result.Length == 1)
					{
						w.WriteString(result[0]);
					}
					foreach (string item in result.Length > 1 ? result : new string[0])
					{
						w.WriteElementString("item", item);
					}
					w.WriteEndElement();
					w.WriteEndElement();
				});
			}
			catch (Exception ex) when (ex is XmlException || ex is NotSupportedException)
			{
				result = new[] { ex.Message };
				Reply(context, 500, w =>
				{
					w.WriteStartElement("soap", "Fault", Soap);
					w.WriteElementString("faultcode", "soap:Client");
					w.WriteElementString("faultstring", ex.Message);
					w.WriteEndElement();
				});
			}
			Console.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " " + method + ": " + string.Join(" ", result));
		}

		/// <summary>
		/// The refusal of a call (its arguments in order). registrierung (code, title, first name,
		/// last name, company, street, number, zip code, city, phone, e-mail, country, newsletter,
		/// csid[, version]) names a field it finds wrong, else the code: no code is known here.
		/// getAnonymousLicense (product type, code, csid) answers status code, status text and, in
		/// place of a licence, the refusal of the code.
		/// </summary>
		private static string[] Refuse(string method, string[] args)
		{
			switch (method)
			{
				case "registrierung":
					if (args.Length < 14)
					{
						return new[] { "error" };
					}
					if (args[1] != "M" && args[1] != "F")
					{
						return new[] { "error_sex" };
					}
					if (args[11].Length != 2)
					{
						return new[] { "error_s_country_code" };
					}
					return new[] { args[10].Contains("@") ? "error_code" : "error_e_mail" };
				case "getAnonymousLicense":
					return new[] { "0", "OK", "error_code" };
				default:
					throw new NotSupportedException("no operation " + method);
			}
		}

		private static void Reply(HttpListenerContext context, int status, Action<XmlWriter> body)
		{
			MemoryStream text = new MemoryStream();
			using (XmlWriter w = XmlWriter.Create(text, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
			{
				w.WriteStartElement("soap", "Envelope", Soap);
				w.WriteStartElement("soap", "Body", Soap);
				body(w);
				w.WriteEndElement();
				w.WriteEndElement();
			}
			byte[] bytes = text.ToArray();
			context.Response.StatusCode = status;
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}
	}
}
