// Stands in for Outlook's MailItem (see Outlook.cs). A mail is saved (SaveAs) as a text file holding
// its headers, a blank line, its body and then each attachment as a line "--attachment NAME"
// followed by its content; the program that plays Outlook reads mails from files of that form.
// Headers: From ("Name <address>" or an address), To and Cc (addresses separated by "," or ";"),
// Subject, Message-ID, Content-Type (text/plain, text/html or text/rtf: the body format).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
	public class MailItem
	{
		private const string AttachmentMark = "--attachment ";

		private static readonly string[] Formats = { "", "text/plain", "text/html", "text/rtf" };

		private string _from = "";

		private string _to = "";

		private string _messageId;

		private string _body = "";

		private string _saved;

		public string EntryID { get; } = Guid.NewGuid().ToString("N").ToUpperInvariant();

		public string Subject { get; set; } = "";

		public string CC { get; set; } = "";

		public OlBodyFormat BodyFormat { get; set; } = OlBodyFormat.olFormatPlain;

		public string ReceivedByName { get; private set; } = "";

		/// <summary>
		/// Outlook's "none" date until the mail is received.
		/// </summary>
		public DateTime ReceivedTime { get; private set; } = new DateTime(4501, 1, 1);

		public Attachments Attachments { get; } = new Attachments();

		public Folder Parent { get; private set; }

		public string SenderEmailAddress => _from.Contains("<") ? _from.Substring(_from.IndexOf('<') + 1).TrimEnd('>', ' ') : _from.Trim();

		public AddressEntry Sender => _from == "" ? null : new AddressEntry { Name = _from.Contains("<") ? _from.Substring(0, _from.IndexOf('<')).Trim().Trim('"') : _from.Trim() };

		public Account SendUsingAccount => Parent == null ? null : new Account { DisplayName = Parent.Store.Session.CurrentUserName };

		public Recipients Recipients => new Recipients((_to + ";" + CC).Split(',', ';').Select(address => address.Trim()).Where(address => address != "").Select(address => new Recipient { Address = address }));

		/// <summary>
		/// Holds the Internet message id (PR_MESSAGE_ID) once the mail has one.
		/// </summary>
		public PropertyAccessor PropertyAccessor => new PropertyAccessor(new Dictionary<string, object> { { PropertyAccessor.PR_MESSAGE_ID, _messageId } });

		public string Body
		{
			get => _body;
			set => _body = value ?? "";
		}

		public string HTMLBody
		{
			get => _body;
			set
			{
				_body = value ?? "";
				BodyFormat = OlBodyFormat.olFormatHTML;
			}
		}

		public object RTFBody
		{
			get => _body;
			set
			{
				_body = value as string ?? (value is byte[] bytes ? Encoding.ASCII.GetString(bytes) : "");
				BodyFormat = OlBodyFormat.olFormatRichText;
			}
		}

		public void Save()
		{
			_saved = ToText();
		}

		/// <summary>
		/// Writes the mail in this stand-in's text form, whatever the type.
		/// </summary>
		public void SaveAs(string Path, object Type)
		{
			File.WriteAllText(Path, ToText());
		}

		/// <summary>
		/// Discarding goes back to the mail as it was last saved.
		/// </summary>
		public void Close(OlInspectorClose SaveMode)
		{
			if (SaveMode == OlInspectorClose.olSave)
			{
				Save();
			}
			else
			{
				Read(_saved);
			}
		}

		public MailItem Move(Folder DestFldr)
		{
			Parent?.Mails.Remove(this);
			DestFldr.Mails.Add(this);
			Parent = DestFldr;
			return this;
		}

		/// <summary>
		/// Outlook raises ItemSend; a mail not cancelled goes to Sent Items.
		/// </summary>
		public void Send()
		{
			Store store = Parent.Store;
			if (store.Session.Application.Send(this))
			{
				Move(store.GetDefaultFolder(OlDefaultFolders.olFolderSentMail));
			}
		}

		/// <summary>
		/// Stand-in: a mail read from a file of this stand-in's text form.
		/// </summary>
		public static MailItem Load(string file)
		{
			MailItem mail = new MailItem();
			mail.Read(File.ReadAllText(file));
			mail.Save();
			return mail;
		}

		/// <summary>
		/// Stand-in: the mail server's part of receiving: time, receiver and a message id.
		/// </summary>
		internal void Receive(string receivedBy)
		{
			ReceivedByName = receivedBy;
			ReceivedTime = DateTime.Now;
			_messageId = _messageId ?? "<" + EntryID + "@" + Environment.MachineName + ">";
			Save();
		}

		private string ToText()
		{
			StringBuilder text = new StringBuilder();
			text.Append("From: ").Append(_from).Append('\n');
			text.Append("To: ").Append(_to).Append('\n');
			text.Append("Cc: ").Append(CC).Append('\n');
			text.Append("Subject: ").Append(Subject).Append('\n');
			if (_messageId != null)
			{
				text.Append("Message-ID: ").Append(_messageId).Append('\n');
			}
			text.Append("Content-Type: ").Append(Formats[(int)BodyFormat]).Append("\n\n");
			text.Append(_body).Append('\n');
			foreach (Attachment attachment in Attachments.Items)
			{
				text.Append(AttachmentMark).Append(attachment.FileName).Append('\n').Append(attachment.Content).Append('\n');
			}
			return text.ToString();
		}

		private void Read(string text)
		{
			string[] lines = text.Replace("\r\n", "\n").Split('\n');
			int i = 0;
			Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			for (; i < lines.Length && lines[i] != ""; i++)
			{
				int colon = lines[i].IndexOf(':');
				if (colon > 0)
				{
					headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
				}
			}
			string Header(string name) => headers.TryGetValue(name, out string value) ? value : "";
			_from = Header("From");
			_to = Header("To");
			CC = Header("Cc");
			Subject = Header("Subject");
			_messageId = Header("Message-ID") == "" ? null : Header("Message-ID");
			BodyFormat = (OlBodyFormat)Math.Max(1, Array.IndexOf(Formats, Header("Content-Type").Split(';')[0].Trim().ToLowerInvariant()));
			List<string> part = new List<string>();
			Attachment attachment = null;
			Attachments.Items.Clear();
			foreach (string line in lines.Skip(i + 1).Concat(new[] { AttachmentMark }))
			{
				if (!line.StartsWith(AttachmentMark))
				{
					part.Add(line);
					continue;
				}
				string content = string.Join("\n", part).TrimEnd('\n');
				if (attachment == null)
				{
					_body = content;
				}
				else
				{
					attachment.Content = content;
				}
				attachment = new Attachment { FileName = line.Substring(AttachmentMark.Length).Trim() };
				part.Clear();
				Attachments.Items.Add(attachment);
			}
			Attachments.Items.Remove(attachment);
		}
	}
}
