// Plays Outlook's part for the add-in MelveTro (Outlook can't be had here): it loads the add-in's
// start class into a session of the Outlook stand-in, runs the steps of its command line as Outlook
// and its user would, shuts the add-in down and prints each mail: number, subject, body format,
// attachments, folder and the start of its body.
// Start: outlook [--answer SECONDS] STEP...
//   new FILE...            the mail server delivers the mails of the files (NewMailEx)
//   send FILE              the user sends the mail of the file (ItemSend)
//   select N...            the user selects mails (numbers as printed) and clicks the context menu's scan
//   settings PATH=VALUE... the user changes the service's settings; the settings-changed event is set
// --answer SECONDS: each message box is answered (OK) after SECONDS; else it waits for the user.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using MelveTro;
using prineren;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookExample
{
	public static class Program
	{
		private static readonly string[] Steps = { "new", "send", "select", "settings" };

		public static int Main(string[] args)
		{
			List<string> words = args.ToList();
			int answer = -1;
			if (words.Count > 1 && words[0] == "--answer")
			{
				answer = int.Parse(words[1]) * 1000;
				words.RemoveRange(0, 2);
			}
			if (words.Count == 0 || !Steps.Contains(words[0]))
			{
				Console.WriteLine("usage: outlook [--answer SECONDS] {new FILE... | send FILE | select N... | settings PATH=VALUE...}...");
				return 2;
			}
			AnswerMessageBoxes(answer);
			// The service's global events; named events don't cross processes under Mono, so Outlook's
			// process makes them.
			EventWaitHandle settingsChanged = new EventWaitHandle(false, EventResetMode.ManualReset, @"Global\SETTINGS_CHANGED");
			EventWaitHandle languageChanged = new EventWaitHandle(false, EventResetMode.ManualReset, @"Global\LANGUAGE_CHANGED");
			Outlook.Application outlook = new Outlook.Application();
			Outlook.Store store = outlook.Session.Stores[1];
			List<Outlook.MailItem> mails = new List<Outlook.MailItem>();
			ThisAddIn addIn = new ThisAddIn(outlook);
			addIn.ThisAddIn_Startup(outlook, EventArgs.Empty);
			Office.IRibbonExtensibility ribbon = addIn.CreateRibbonExtensibilityObject();
			XElement ui = XElement.Parse(ribbon.GetCustomUI("Microsoft.Outlook.Explorer"));
			Callback(ribbon, (string)ui.Attribute("onLoad"), null);
			for (int i = 0; i < words.Count; i++)
			{
				string step = words[i];
				List<string> values = words.Skip(i + 1).TakeWhile(word => !Steps.Contains(word)).ToList();
				i += values.Count;
				Console.WriteLine("> " + step + " " + string.Join(" ", values));
				switch (step)
				{
					case "new":
						Outlook.MailItem[] arrived = values.Select(Outlook.MailItem.Load).ToArray();
						mails.AddRange(arrived);
						outlook.Deliver(arrived);
						break;
					case "send":
						Outlook.MailItem mail = Outlook.MailItem.Load(values[0]);
						mails.Add(mail);
						mail.Move(store.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderDrafts));
						mail.Send();
						Console.WriteLine(mail.Parent.Name == "Sent Items" ? "sent" : "send cancelled");
						break;
					case "select":
						Outlook.Explorer explorer = outlook.ActiveExplorer();
						explorer.ClearSelection();
						values.ForEach(number => explorer.AddToSelection(mails[int.Parse(number) - 1]));
						ClickScan(ribbon, ui, values.Count);
						break;
					case "settings":
						Console.WriteLine(new ServiceSettings().Change(values).Value == CMStdReturnValue.RV_OK ? "settings changed" : "settings not changed");
						settingsChanged.Set();
						// The add-in's watcher resets the event once it has read the settings.
						for (int wait = 0; wait < 100 && settingsChanged.WaitOne(0); wait++)
						{
							Thread.Sleep(50);
						}
						break;
				}
			}
			addIn.ThisAddIn_Shutdown(outlook, EventArgs.Empty);
			for (int i = 0; i < mails.Count; i++)
			{
				Outlook.MailItem mail = mails[i];
				string body = mail.Body.Replace("\r", "\\r").Replace("\n", "\\n");
				Console.WriteLine((i + 1) + ". \"" + mail.Subject + "\" " + mail.BodyFormat + ", " + mail.Attachments.Count + " attachment(s), " + mail.Parent.FullFolderPath + ", body \"" + (body.Length > 60 ? body.Substring(0, 60) + "..." : body) + "\"");
			}
			// Outlook's end ends the add-in's watcher thread too.
			Environment.Exit(0);
			return 0;
		}

		/// <summary>
		/// The context menu Outlook shows for the selection (one mail or several): its button's
		/// label and click, through the callbacks the ribbon XML names.
		/// </summary>
		private static void ClickScan(Office.IRibbonExtensibility ribbon, XElement ui, int count)
		{
			string menu = count > 1 ? "ContextMenuMultipleItems" : "ContextMenuMailItem";
			XElement button = ui.Descendants(ui.Name.Namespace + "contextMenu").First(element => (string)element.Attribute("idMso") == menu).Elements().First();
			RibbonControl control = new RibbonControl { Id = (string)button.Attribute("id") };
			Console.WriteLine("context menu " + control.Id + ": \"" + Callback(ribbon, (string)button.Attribute("getLabel"), control) + "\"");
			Callback(ribbon, (string)button.Attribute("onAction"), control);
		}

		private static object Callback(object ribbon, string name, object argument)
		{
			return ribbon.GetType().GetMethod(name).Invoke(ribbon, new[] { argument ?? new RibbonUI() });
		}

		/// <summary>
		/// Prints each message box the add-in shows and, with --answer, clicks its OK after the time.
		/// </summary>
		private static void AnswerMessageBoxes(int milliseconds)
		{
			Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
				{
					if (!seen.ContainsKey(box))
					{
						seen[box] = DateTime.Now;
						Console.WriteLine("message box \"" + box.Text + "\"");
					}
					else if (milliseconds >= 0 && DateTime.Now - seen[box] >= TimeSpan.FromMilliseconds(milliseconds))
					{
						(box.AcceptButton as Button)?.PerformClick();
					}
				}
			};
			timer.Start();
		}

		private class RibbonControl : Office.IRibbonControl
		{
			public string Id { get; set; }
		}

		private class RibbonUI : Office.IRibbonUI
		{
		}

		/// <summary>
		/// The settings as a settings window changes them: the service's configuration, line by line.
		/// </summary>
		private class ServiceSettings : CAlreRiaClientComm
		{
			public ServiceSettings()
				: base(16385, ".")
			{
			}

			public CMReturnMessage Change(List<string> lines)
			{
				List<string> config = new List<string>();
				CMReturnMessage result = Request("GET_CONFIGFILE", null, config);
				if (result.Value != CMStdReturnValue.RV_OK)
				{
					return result;
				}
				foreach (string line in lines)
				{
					config.RemoveAll(old => old.StartsWith(line.Substring(0, line.IndexOf('=') + 1), StringComparison.OrdinalIgnoreCase));
					config.Add(line);
				}
				return Request("SET_CONFIGFILE", config, null);
			}
		}
	}
}
