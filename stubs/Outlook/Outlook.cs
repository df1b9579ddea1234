// Stands in for Outlook's object model (Microsoft.Office.Interop.Outlook; Outlook can't be had here
// and its interop assembly is not served on NuGet): the members the add-in MelveTro and its start
// class call, as plain objects. One session with one store (Inbox, Junk E-mail, Drafts, Sent Items);
// mails live in its folders. Members marked "stand-in" are no Outlook members: they play the parts
// of the mail server and of Outlook's own windows for the program that plays Outlook.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	public delegate void ApplicationEvents_11_NewMailExEventHandler(string EntryIDCollection);

	public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);

	public enum OlBodyFormat
	{
		olFormatUnspecified = 0,
		olFormatPlain = 1,
		olFormatHTML = 2,
		olFormatRichText = 3
	}

	public enum OlDefaultFolders
	{
		olFolderSentMail = 5,
		olFolderInbox = 6,
		olFolderDrafts = 16,
		olFolderJunk = 23
	}

	public enum OlInspectorClose
	{
		olSave = 0,
		olDiscard = 1
	}

	public enum OlSaveAsType
	{
		olMSG = 3
	}

	public class Application
	{
		private readonly Explorer _explorer = new Explorer();

		public Application()
		{
			Session = new NameSpace(this);
		}

		public NameSpace Session { get; }

		public event ApplicationEvents_11_NewMailExEventHandler NewMailEx;

		public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

		public Explorer ActiveExplorer() => _explorer;

		/// <summary>
		/// Stand-in: the mail server delivers mails to the Inbox, then Outlook raises NewMailEx
		/// with their entry ids, comma-separated.
		/// </summary>
		public void Deliver(params MailItem[] mails)
		{
			Folder inbox = Session.Stores[1].GetDefaultFolder(OlDefaultFolders.olFolderInbox);
			foreach (MailItem mail in mails)
			{
				mail.Receive(Session.CurrentUserName);
				mail.Move(inbox);
			}
			NewMailEx?.Invoke(string.Join(",", mails.Select(mail => mail.EntryID)));
		}

		/// <summary>
		/// ItemSend: a handler may cancel the send.
		/// </summary>
		internal bool Send(MailItem mail)
		{
			bool cancel = false;
			ItemSend?.Invoke(mail, ref cancel);
			return !cancel;
		}
	}

	public class NameSpace
	{
		public NameSpace(Application application)
		{
			Application = application;
			Stores = new Stores(new Store(this, "Personal Folders"));
		}

		public Application Application { get; }

		public Stores Stores { get; }

		/// <summary>
		/// Stand-in: the user the mails of the session are received by.
		/// </summary>
		public string CurrentUserName => Environment.UserName;

		public object GetItemFromID(string EntryIDItem, object EntryIDStore)
		{
			MailItem mail = Stores.SelectMany(store => store.Folders).SelectMany(folder => folder.Mails).FirstOrDefault(item => item.EntryID == EntryIDItem);
			if (mail == null)
			{
				throw new COMException("The item could not be found.");
			}
			return mail;
		}
	}

	public class Stores : IEnumerable<Store>
	{
		private readonly List<Store> _stores;

		public Stores(params Store[] stores)
		{
			_stores = stores.ToList();
		}

		public int Count => _stores.Count;

		/// <summary>
		/// Outlook counts from 1.
		/// </summary>
		public Store this[int Index] => _stores[Index - 1];

		public IEnumerator<Store> GetEnumerator() => _stores.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class Store
	{
		private readonly Dictionary<OlDefaultFolders, Folder> _folders = new Dictionary<OlDefaultFolders, Folder>();

		public Store(NameSpace session, string displayName)
		{
			Session = session;
			DisplayName = displayName;
			StoreID = Guid.NewGuid().ToString("N").ToUpperInvariant();
			_folders[OlDefaultFolders.olFolderInbox] = new Folder(this, "Inbox");
			_folders[OlDefaultFolders.olFolderJunk] = new Folder(this, "Junk E-mail");
			_folders[OlDefaultFolders.olFolderDrafts] = new Folder(this, "Drafts");
			_folders[OlDefaultFolders.olFolderSentMail] = new Folder(this, "Sent Items");
		}

		public NameSpace Session { get; }

		public string DisplayName { get; }

		public string StoreID { get; }

		internal IEnumerable<Folder> Folders => _folders.Values;

		public Folder GetDefaultFolder(OlDefaultFolders FolderType)
		{
			if (!_folders.TryGetValue(FolderType, out Folder folder))
			{
				throw new COMException("The store has no such folder.");
			}
			return folder;
		}
	}

	public class Folder
	{
		internal readonly List<MailItem> Mails = new List<MailItem>();

		public Folder(Store store, string name)
		{
			Store = store;
			Name = name;
		}

		public Store Store { get; }

		public string Name { get; }

		public string StoreID => Store.StoreID;

		public string FullFolderPath => "\\\\" + Store.DisplayName + "\\" + Name;
	}

	public class Explorer
	{
		public Selection Selection { get; } = new Selection();

		public void AddToSelection(object Item) => Selection.Items.Add(Item);

		public void ClearSelection() => Selection.Items.Clear();
	}

	public class Selection
	{
		internal readonly List<object> Items = new List<object>();

		public int Count => Items.Count;

		public object this[int Index] => Items[Index - 1];
	}

	public class Account
	{
		public string DisplayName { get; set; }
	}

	public class AddressEntry
	{
		public string Name { get; set; }
	}

	public class Recipient
	{
		public string Address { get; set; }

		/// <summary>
		/// Holds the recipient's SMTP address (PR_SMTP_ADDRESS).
		/// </summary>
		public PropertyAccessor PropertyAccessor => new PropertyAccessor(new Dictionary<string, object> { { PropertyAccessor.PR_SMTP_ADDRESS, Address } });
	}

	public class Recipients
	{
		private readonly List<Recipient> _recipients;

		internal Recipients(IEnumerable<Recipient> recipients)
		{
			_recipients = recipients.ToList();
		}

		public int Count => _recipients.Count;

		public Recipient this[int Index] => _recipients[Index - 1];
	}

	public class Attachment
	{
		public string FileName { get; set; }

		/// <summary>
		/// Stand-in: the attachment's content.
		/// </summary>
		public string Content { get; set; }
	}

	public class Attachments
	{
		internal readonly List<Attachment> Items = new List<Attachment>();

		public int Count => Items.Count;

		public void Remove(int Index) => Items.RemoveAt(Index - 1);
	}

	/// <summary>
	/// MAPI properties by their schema name; one the item lacks throws, as in Outlook.
	/// </summary>
	public class PropertyAccessor
	{
		public const string PROPTAG = "http://schemas.microsoft.com/mapi/proptag/";

		public const string PR_SMTP_ADDRESS = PROPTAG + "0x39FE001E";

		public const string PR_MESSAGE_ID = PROPTAG + "0x1035001E";

		private readonly Dictionary<string, object> _properties;

		internal PropertyAccessor(Dictionary<string, object> properties)
		{
			_properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
		}

		public dynamic GetProperty(string SchemaName)
		{
			if (!_properties.TryGetValue(SchemaName, out object value) || value == null)
			{
				throw new COMException("The property \"" + SchemaName + "\" is unknown or cannot be found.");
			}
			return value;
		}
	}
}
