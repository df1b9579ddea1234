/*
 * Drives the add-in end to end by building mails from temporary mail files and handing them to the
 * Outlook application through delivery, sending or the ribbon context menu, then checking
 * subjects, bodies, attachments, folders and message-box titles. The constructor writes mail-scan
 * and antispam settings to the service over its configuration request before starting the add-in,
 * and Dispose shuts it down, so every test gets a freshly started add-in. Jobs that raise message
 * boxes run inside Answer, which closes each box and records its title in _boxes for assertions.
 * The shared service fixture's log confirms effects on the service side, such as the scanned-mails
 * cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MelveTro;
using prineren;
using Xunit;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Security.Tests
{
	/// <summary>
	/// The add-in's jobs through its start class in a session of the Outlook stand-in, against the
	/// service stand-in (spam rules: subject "cheap" is spam, sender "maybe@" possible spam).
	/// </summary>
	[Collection("service")]
	public class MelveTroTests : IDisposable
	{
		/// <summary>
		/// Attachment content the scan must flag; the first test expects the cleaned body to name
		/// EICAR-Test-File.
		/// </summary>
		private const string Eicar = "X5O!P%@AP[4\\PZX54(P^)7CC)7}$" + "EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

		// The service's global events, made in Outlook's process as they don't cross processes.
		private static readonly EventWaitHandle SettingsChanged = new EventWaitHandle(false, EventResetMode.ManualReset, @"Global\SETTINGS_CHANGED");

		private static readonly EventWaitHandle LanguageChanged = new EventWaitHandle(false, EventResetMode.ManualReset, @"Global\LANGUAGE_CHANGED");

		/// <summary>
		/// Shared by every test in the collection; gives Stop/Start of the service and reads its
		/// logs by name, such as guardx.
		/// </summary>
		private readonly ServiceFixture _service;

		private readonly Outlook.Application _outlook = new Outlook.Application();

		private readonly ThisAddIn _addIn;

		/// <summary>
		/// Titles of the message boxes Answer closed, in the order they appeared; xUnit builds a
		/// new instance per test, so each test starts with an empty list.
		/// </summary>
		private readonly List<string> _boxes = new List<string>();

		public MelveTroTests(ServiceFixture service)
		{
			_service = service;
			// Must run before Startup so the add-in reads these values as it starts; because the
			// constructor rewrites action=tag every time, a test that switches to move does not
			// leak into the next one.
			Settings("global/mailscanstatus=yes", "mapisettings/antispam/spamcheck=yes", "mapisettings/antispam/action=tag", "mapisettings/antispam/rule_0/area=subject", "mapisettings/antispam/rule_0/content=cheap", "mapisettings/antispam/rule_0/type=spam", "mapisettings/antispam/rule_1/area=sender", "mapisettings/antispam/rule_1/content=maybe@", "mapisettings/antispam/rule_1/type=possible");
			_addIn = new ThisAddIn(_outlook);
			_addIn.ThisAddIn_Startup(_outlook, EventArgs.Empty);
		}

		public void Dispose()
		{
			// Pairs with the Startup call in the constructor.
			_addIn.ThisAddIn_Shutdown(_outlook, EventArgs.Empty);
		}

		[Fact]
		public void NewInfectedMailIsCleanedAndCleanMailCached()
		{
			Outlook.MailItem infected = Mail("Invoice", attachment: Eicar), clean = Mail("Lunch", attachment: "soup");
			// Delivery runs inside Answer so the virus-found box is closed and its title recorded.
			Answer(() => _outlook.Deliver(infected, clean));
			Assert.Equal(0, infected.Attachments.Count);
			Assert.Contains("WINTEXT_INFECTED_THREATNAME EICAR-Test-File", infected.Body);
			Assert.Equal(new[] { "WINTEXT_MSGBOX_VIRUS_FOUND Security" }, _boxes);
			Assert.Equal(1, clean.Attachments.Count);
			// The mail file's body line is text, so an unchanged body shows the clean mail was not
			// rewritten.
			Assert.Equal("text", clean.Body);
			// GetProperty returns object, and the cast keeps this a string concatenation; the
			// service writes the line on its own time, so the loop polls the guardx log up to 50
			// times at 100 ms, about five seconds, before the final assert.
			string cached = "Added message id to scanned mails cache. Message ID = " + (object)clean.PropertyAccessor.GetProperty(Outlook.PropertyAccessor.PR_MESSAGE_ID);
			for (int i = 0; i < 50 && !_service.Log("guardx").Contains(cached); i++)
			{
				Thread.Sleep(100);
			}
			Assert.Contains(cached, _service.Log("guardx"));
		}

		[Fact]
		public void SpamAndPossibleSpamAreTaggedOnceOnly()
		{
			// tagged already carries a marker yet still contains cheap, so it matches rule_0 and
			// would be tagged again if the add-in didn't recognise the marker.
			Outlook.MailItem spam = Mail("Cheap offer"), possible = Mail("Hello", "maybe@example.org"), tagged = Mail("*****SPAM***** cheap again");
			_outlook.Deliver(spam, possible, tagged);
			Assert.Equal("******SPAM****** Cheap offer", spam.Subject);
			Assert.Equal("******POSSIBLE SPAM****** Hello", possible.Subject);
			Assert.Equal("*****SPAM***** cheap again", tagged.Subject);
		}

		[Fact]
		public void InfectedOutgoingMailIsNotSent()
		{
			// Outlook collections are 1-based, so Stores[1] is the first store.
			Outlook.Folder drafts = _outlook.Session.Stores[1].GetDefaultFolder(Outlook.OlDefaultFolders.olFolderDrafts);
			Outlook.MailItem infected = Mail("The tool", attachment: Eicar).Move(drafts), clean = Mail("The notes").Move(drafts);
			// Passed as a method group so Answer closes the box the blocked send shows.
			Answer(infected.Send);
			clean.Send();
			// Staying in Drafts means the send was stopped, and the single box belongs to it
			// alone.
			Assert.Equal("Drafts", infected.Parent.Name);
			Assert.Single(_boxes);
			Assert.Equal("Sent Items", clean.Parent.Name);
		}

		[Fact]
		public void ContextMenuScansBothSelectedMails()
		{
			Outlook.Folder inbox = _outlook.Session.Stores[1].GetDefaultFolder(Outlook.OlDefaultFolders.olFolderInbox);
			Outlook.MailItem first = Mail("cheap one").Move(inbox), second = Mail("cheap two").Move(inbox);
			_outlook.ActiveExplorer().AddToSelection(first);
			_outlook.ActiveExplorer().AddToSelection(second);
			// The ribbon object is expected to be the context-menu handler; its explorer UI must
			// offer the multiple-scan button whose id the click passes.
			ContextMenuItemScan menu = (ContextMenuItemScan)_addIn.CreateRibbonExtensibilityObject();
			Assert.Contains("\"ContextMenuButton_MultipleScan\"", menu.GetCustomUI("Microsoft.Outlook.Explorer"));
			Answer(() => menu.ContextMenuButtonScan_Click(new Control { Id = "ContextMenuButton_MultipleScan" }));
			Assert.Equal("******SPAM****** cheap one", first.Subject);
			Assert.Equal("******SPAM****** cheap two", second.Subject);
			// One box titled Security for two mails: the multiple scan reports once.
			Assert.Equal(new[] { "Security" }, _boxes);
		}

		[Fact]
		public void ChangedSettingsMoveTheNextSpamToJunk()
		{
			// Change replaces only the action line, so the constructor's rules still apply.
			Settings("mapisettings/antispam/action=move");
			// The add-in uses the new action only after its watcher handles the event, so this
			// wait must finish before delivery.
			SetSettingsChanged();
			Outlook.MailItem spam = Mail("cheap offer");
			_outlook.Deliver(spam);
			Assert.Equal("Junk E-mail", spam.Parent.Name);
			// Moving replaces tagging, so the subject stays unmarked.
			Assert.Equal("cheap offer", spam.Subject);
		}

		/// <summary>
		/// A mail of the Outlook stand-in, read from a mail file.
		/// </summary>
		private static Outlook.MailItem Mail(string subject, string from = "ann@example.org", string attachment = null)
		{
			string file = Path.GetTempFileName();
			// Headers, a blank line and the body text, then optionally an attachment named a.com
			// holding the given content, e.g. attachment: "soup" gives one attachment with soup.
			File.WriteAllText(file, "From: " + from + "\nTo: me@example.org\nSubject: " + subject + "\n\ntext\n" + (attachment == null ? "" : "--attachment a.com\n" + attachment + "\n"));
			Outlook.MailItem mail = Outlook.MailItem.Load(file);
			// The file is gone once Load returns, so the mail must not depend on it afterwards.
			File.Delete(file);
			return mail;
		}

		/// <summary>
		/// Runs a job and answers each message box it shows, noting its title.
		/// </summary>
		private void Answer(Action job)
		{
			// A WinForms timer ticks through the thread's message loop, so it fires during job
			// only while something pumps messages, as a modal message box does.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			// Every open form counts as a box; ToList copies the collection first because Close
			// removes forms from OpenForms while it is being walked.
			timer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().ToList().ForEach(box =>
			{
				_boxes.Add(box.Text);
				box.Close();
			});
			timer.Start();
			try
			{
				job();
			}
			finally
			{
				// Stops the timer even when job throws.
				timer.Dispose();
			}
		}

		/// <summary>
		/// Sets the settings-changed event and waits until the add-in's watcher has handled it.
		/// </summary>
		private static void SetSettingsChanged()
		{
			SettingsChanged.Set();
			// The event is manual-reset, so it stays set until the watcher resets it; polling
			// WaitOne(0) up to 100 times at 50 ms, about five seconds, waits for that reset and
			// then goes on without failing.
			for (int i = 0; i < 100 && SettingsChanged.WaitOne(0); i++)
			{
				Thread.Sleep(50);
			}
		}

		private static void Settings(params string[] lines)
		{
			Assert.Equal(CMStdReturnValue.RV_OK, new ConfigClient().Change(lines).Value);
		}

		private class Control : Office.IRibbonControl
		{
			public string Id { get; set; }
		}

		private class ConfigClient : CAlreRiaClientComm
		{
			public ConfigClient()
				: base(16385)
			{
			}

			public CMReturnMessage Change(string[] lines)
			{
				List<string> config = new List<string>();
				// Fills config with the service's current lines; the full edited list is sent back
				// below.
				Request("GET_CONFIGFILE", null, config);
				foreach (string line in lines)
				{
					// Drops every line whose key up to and including the equals sign matches,
					// ignoring case, e.g. mapisettings/antispam/action=move removes action=tag
					// before being appended.
					config.RemoveAll(old => old.StartsWith(line.Substring(0, line.IndexOf('=') + 1), StringComparison.OrdinalIgnoreCase));
					config.Add(line);
				}
				return Request("SET_CONFIGFILE", config, null);
			}
		}
	}
}
