/*
 * Gui runs the evlevel program on a background STA thread and lets tests on the test thread wait
 * for its windows, call into them and stop it. _ui and _error are static, so only one program runs
 * per application domain: Start must come before Main, Window or Answer, and Stop ends the run.
 * Wait is the common polling step; it returns early when Main has thrown. EvlevelTests drives the
 * status, update, settings, log, pipe and scan features, and checks through Conf that GUI actions
 * reach guardx.conf.
 */
extern alias evlevelgui;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using evlevelgui::evlevel;
using evlevelgui::renmevia;
using Xunit;

namespace Security.Tests
{
	/// <summary>
	/// Runs the evlevel GUI as its start does (CProgram.Main on a UI thread of its own) against the
	/// service stand-in, and works its windows from the test thread.
	/// </summary>
	public static class Gui
	{
		/// <summary>
		/// The thread running CProgram.Main. Each Start replaces it.
		/// </summary>
		private static Thread _ui;


		/// <summary>
		/// Set when Main throws. Wait then stops polling and throws it.
		/// </summary>
		private static Exception _error;


		public static void Start(params string[] args)
		{
			MethodInfo main = typeof(CProgram).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
			// Cleared so that Main and Wait do not pick up the previous run's form.
			CMainForm.mainform = null;
			_error = null;
			_ui = new Thread(() =>
			{
				try
				{
					// Exceptions from Main arrive wrapped in TargetInvocationException and are
					// stored in that form.
					main.Invoke(null, new object[] { args });
				}
				catch (Exception ex)
				{
					_error = ex;
				}
			});
			// A background thread, so a hung program cannot keep the test process alive.
			_ui.IsBackground = true;
			_ui.SetApartmentState(ApartmentState.STA);
			_ui.Start();
		}

		/// <summary>
		/// Waits until the main form exists, is visible and has its status page.
		/// </summary>
		public static CMainForm Main => Wait(() => CMainForm.mainform != null && CMainForm.mainform.Visible && CMainForm.mainform.mainstatus != null ? CMainForm.mainform : null);

		/// <summary>
		/// Polls every 100 ms, ms/100 times, e.g. 20000 gives 200 tries. A result counts when it is
		/// not null and not false, so a bool keeps polling while false and a reference keeps
		/// polling while null.
		/// </summary>
		public static T Wait<T>(Func<T> value, int ms = 20000)
		{
			for (int i = 0; i < ms / 100 && _error == null; i++)
			{
				T result = value();
				if (result != null && !result.Equals(false))
				{
					return result;
				}
				Thread.Sleep(100);
			}
			// Throws Main's exception if there is one, otherwise a timeout.
			throw _error ?? new TimeoutException();
		}

		/// <summary>
		/// The open window of type T (a message box: "MessageBoxForm").
		/// </summary>
		public static Form Window(string type, int ms = 20000) => Wait(() => Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.GetType().Name == type && f.Visible), ms);

		/// <summary>
		/// Uses the short type name of T and casts the window found.
		/// </summary>
		public static T Window<T>() where T : Form => (T)Window(typeof(T).Name);

		/// <summary>
		/// Closes the next message box with the given answer and gives its text.
		/// </summary>
		public static string Answer(DialogResult result, int ms = 20000)
		{
			Form box = Window("MessageBoxForm", ms);
			return Ui(box, () =>
			{
				// Joins the texts of all child controls and the box's msgbox_text field. F returns
				// null when that field is missing, and it is then replaced by "".
				string text = string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text).Concat(new[] { F<string>(box, "msgbox_text") ?? "" }));
				// Setting DialogResult on the GUI thread closes the modal box.
				box.DialogResult = result;
				return text;
			});
		}

		/// <summary>
		/// Runs f on the control's UI thread and waits for it, at most a minute (a message box
		/// opened there would keep Invoke waiting for ever).
		/// </summary>
		public static T Ui<T>(Control control, Func<T> f)
		{
			// BeginInvoke with a bounded wait, in place of Invoke.
			IAsyncResult call = control.BeginInvoke(f);
			if (!call.AsyncWaitHandle.WaitOne(60000))
			{
				throw new TimeoutException();
			}
			return (T)control.EndInvoke(call);
		}

		public static void Ui(Control control, Action a) => Ui<object>(control, () => { a(); return null; });

		/// <summary>
		/// Runs a (modal) action on the UI thread without waiting for it.
		/// </summary>
		public static void Post(Control control, Action a) => control.BeginInvoke(a);

		/// <summary>
		/// Walks up from the runtime type, because GetField on a derived type does not return
		/// private fields of its base classes. Returns default(T) if no class declares the name.
		/// </summary>
		public static T F<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo field = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
				{
					return (T)field.GetValue(o);
				}
			}
			return default(T);
		}

		/// <summary>
		/// Looks only on the runtime type, so a private method declared in a base class is not
		/// found.
		/// </summary>
		public static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

		/// <summary>
		/// Raises the protected OnClick directly. For a check box this flips Checked.
		/// </summary>
		public static void Click(Control c) => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });

		public static void Stop()
		{
			CMainForm form = CMainForm.mainform;
			// Creates a new control on the GUI thread and keeps its window handle, so that a
			// message can later be posted to a window of that thread. The handle is Zero when
			// there is no live form.
			IntPtr window = form == null || form.IsDisposed ? IntPtr.Zero : Ui(form, () => new Control().Handle);
			// The program's open windows one at a time, the topmost first: under Mono the main
			// form closed from within a dialog's message loop leaves the program's loop waiting.
			Wait(() =>
			{
				// On each poll, closes the topmost visible form owned by the GUI thread. It
				// continues until the main form is disposed, or throws after Wait's 20 s.
				if (form != null && !form.IsDisposed)
				{
					try
					{
						// !InvokeRequired, evaluated on the GUI thread, keeps only forms created
						// on that thread.
						Ui(form, () => Application.OpenForms.Cast<Form>().LastOrDefault(open => !open.InvokeRequired && open.Visible)?.Close());
					}
					catch (InvalidOperationException)
					{
					}
				}
				// Done once the main form is gone.
				return form == null || form.IsDisposed;
			});
			// Mono's loop can miss the main form's end too (its quit message goes to the closed
			// form's window): a quit message to another window of the program's thread ends it.
			if (!_ui.Join(1000) && window != IntPtr.Zero)
			{
				// Msg and XplatUI are internal types of Mono's System.Windows.Forms, so they are
				// reached by name through reflection.
				Assembly forms = typeof(Control).Assembly;
				Type message = forms.GetType("System.Windows.Forms.Msg");
				forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), message, typeof(IntPtr), typeof(IntPtr) }, null).Invoke(null, new object[] { window, Enum.ToObject(message, 0x12), IntPtr.Zero, IntPtr.Zero });
			}
			// A last wait of up to 5 s. Its result is not checked.
			_ui.Join(5000);
		}
	}

	[Collection("service")]
	public class EvlevelTests : IDisposable
	{
		private readonly ServiceFixture _service;

		public EvlevelTests(ServiceFixture service)
		{
			_service = service;
		}

		public void Dispose()
		{
			if (CMainForm.mainform != null && !CMainForm.mainform.IsDisposed)
			{
				Gui.Stop();
			}
		}

		/// <summary>
		/// Returns the value after "key=" from the last matching line, matching the key
		/// case-insensitively. For "global/livescanstatus=yes" it returns "yes", and it returns
		/// null when no line matches.
		/// </summary>
		private string Conf(string key) => File.ReadAllLines(Path.Combine(_service.Data, "guardx.conf")).Where(l => l.StartsWith(key + "=", StringComparison.OrdinalIgnoreCase)).Select(l => l.Substring(key.Length + 1)).LastOrDefault();

		[Fact]
		public void StartsOnStatusPageWithServiceStatus()
		{
			Gui.Start();
			CMainForm main = Gui.Main;
			// The program starts on the status page, not the update page.
			Assert.True(Gui.Ui(main, () => main.mainstatus.Visible && !main.mainupdate.Visible));
			// The guard check box must match livescanstatus in the configuration.
			Assert.Equal(Conf("global/livescanstatus") == "yes", Gui.Ui(main, () => Gui.F<CheckBox>(main.mainstatus, "cbGuard").Checked));
			Assert.Equal("Security", CProgram.productName);
			// The converted database version must have four numeric parts.
			Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", CStaticFunctions.ConvertVersionNumberBack(CProgram.pipeClient.ver_vdb));
			Assert.Equal(CLanguage.Get(vuText.NaviButtonAktiv), Gui.Ui(main, () => Gui.F<CMyNaviButton>(Gui.F<CDisplayNavi>(main, "displaynavi"), "nbGuard").StatusText));
		}

		[Fact]
		public void WithoutServiceShowsErrorAndExits()
		{
			// In an application domain of its own: the start's Application.Exit ends WinForms there.
			AppDomain domain = AppDomain.CreateDomain("evlevel", null, AppDomain.CurrentDomain.SetupInformation);
			NoService run = (NoService)domain.CreateInstanceAndUnwrap(typeof(NoService).Assembly.FullName, typeof(NoService).FullName);
			// The environment is shared by the whole process, so the new domain sees this pipe
			// name. finally restores the fixture's pipe.
			Environment.SetEnvironmentVariable("GUARDX_PIPE", "guardx-none");
			try
			{
				Assert.Equal(CLanguage.Get(vuText.ProgrammKeineVerbindungService) + " exited", run.Start());
			}
			finally
			{
				Environment.SetEnvironmentVariable("GUARDX_PIPE", _service.Pipe);
			}
		}

		/// <summary>
		/// Runs the GUI inside the other domain, like Ismx, and returns the box text plus " exited"
		/// when no main form was made.
		/// </summary>
		public class NoService : MarshalByRefObject
		{
			public string Start()
			{
				Gui.Start();
				string text = Gui.Answer(DialogResult.OK, 45000);
				Gui.Stop();
				return (text.Contains(CLanguage.Get(vuText.ProgrammKeineVerbindungService)) ? CLanguage.Get(vuText.ProgrammKeineVerbindungService) : text) + (CMainForm.mainform == null ? " exited" : "");
			}
		}

		[Fact]
		public void StatusPageSwitchesGuardMailAndAutoUpdate()
		{
			Gui.Start();
			CMainForm main = Gui.Main;
			// Each pair is a check box and the configuration key it switches.
			foreach (string[] box in new[] { new[] { "cbGuard", "global/livescanstatus" }, new[] { "cbEmail", "global/mailscanstatus" }, new[] { "cbAutoUp", "autoupdate/status" } })
			{
				CheckBox check = Gui.Ui(main, () => Gui.F<CheckBox>(main.mainstatus, box[0]));
				bool was = Gui.Ui(main, () => check.Checked);
				// Two clicks per box, so each setting ends in the state it started in.
				for (int i = 0; i < 2; i++)
				{
					Gui.Ui(main, () => Gui.Click(check));
					// The click takes effect asynchronously, so the test waits for Checked to
					// change.
					Gui.Wait(() => Gui.Ui(main, () => check.Checked) != was);
					// The configuration must show the new state: if the box was checked, a click
					// writes "no".
					Assert.Equal(was ? "no" : "yes", Conf(box[1]));
					was = !was;
				}
			}
		}

		[Fact]
		public void UpdatePageUpdatesFromCommandLineAndButton()
		{
			// Opens the update page and starts an update from the command line.
			Gui.Start("-SHOWAUTOUPDATE", "UPDATENOW");
			CMainForm main = Gui.Main;
			Label last = Gui.F<Label>(main.mainupdate, "lDatabaseLastUpdate"), vdb = Gui.F<Label>(main.mainupdate, "lDatabaseInfo");
			// Waits for the "updated" message and for last_update to become non-zero.
			Gui.Wait(() => Gui.Ui(main, () => main.mainupdate.labelUpdateMsg.Text == CLanguage.Get(vuText.UpdateVDBAktualisiert) && CProgram.pipeClient.last_update != "0"));
			string first = Gui.Ui(main, () => vdb.Text);
			// The five characters from index 11 of last_update must end the label.
			Assert.EndsWith(CProgram.pipeClient.last_update.Substring(11, 5), Gui.Ui(main, () => last.Text));
			Assert.Equal("MainUpdateVirendatenbankVersion " + CProgram.pipeClient.ver_vdb + " (" + CStaticFunctions.convertFiletimeToString(CProgram.pipeClient.ver_vdb_date, true) + ")", first);
			Gui.Ui(main, () => Gui.F<CMyTextButton>(main.mainupdate, "bUpdateNow").PerformClick());
			// Right after the click the label shows either the start message or 0% download,
			// depending on which came first.
			Assert.Contains(Gui.Ui(main, () => main.mainupdate.labelUpdateMsg.Text), new[] { CLanguage.Get(vuText.MainUpdateUpdategestartet), CLanguage.Get(vuText.UpdateDownloadStatus) + ": 0%" });
			// Waits for the database label to change, then checks that it shows the current hour.
			Gui.Wait(() => Gui.Ui(main, () => vdb.Text != first));
			Assert.Contains(DateTime.Now.ToString("HH:"), Gui.Ui(main, () => last.Text));
		}

		[Fact]
		public void SettingsTabsShowAndWriteConfiguration()
		{
			Gui.Start();
			CMainForm main = Gui.Main;
			// Posted, because the settings dialog is modal.
			Gui.Post(main, () => Gui.Call(main, "einstellungenToolStripMenuItem_Click", null, EventArgs.Empty));
			CSettings settings = Gui.Window<CSettings>();
			// Finds a check box inside one of the settings pages.
			Func<string, string, CheckBox> box = (page, name) => Gui.F<CheckBox>(Gui.F<UserControl>(settings, page), name);
			// Each entry is a page, a check box and the configuration key it shows.
			string[][] checks = { new[] { "configMail", "cbEmailUeberwachung", "global/mailscanstatus" }, new[] { "configUpdate", "cbBinaryInstall", "autoupdate/binaryupdate" }, new[] { "configLog", "cbLogAll", "global/scanlogall" }, new[] { "configGeneral", "cbLivescanOnStartup", "global/livescanonstartup" } };
			foreach (string[] c in checks)
			{
				// Before any change, every box must match its key.
				Assert.Equal(Conf(c[2]).ToLower() == "yes", Gui.Ui(settings, () => box(c[0], c[1]).Checked));
			}
			UserControl ras = Gui.F<UserControl>(settings, "configRas"), exclusions = Gui.F<UserControl>(settings, "configExclusions");
			Assert.Equal(0, Gui.Ui(settings, () => Gui.F<ComboBox>(ras, "cbDfue").SelectedIndex));
			Assert.Equal(Conf("exclusions/filesize"), Gui.Ui(settings, () => Gui.F<TextBox>(exclusions, "tbFileSize").Text));
			// Apply writes the changed keys.
			Gui.Ui(settings, () =>
			{
				foreach (string[] c in checks)
				{
					// Flips every box, then applies.
					Gui.Click(box(c[0], c[1]));
				}
				Gui.F<CMyTextButton>(settings, "bSubmit").PerformClick();
			});
			foreach (string[] c in checks)
			{
				// Every key must now match its box's new state.
				Assert.Equal(Gui.Ui(settings, () => box(c[0], c[1]).Checked), Conf(c[2]).ToLower() == "yes");
			}
			// Exclusions: a process name with a path character is refused; the picker lists this machine's processes.
			Gui.Ui(settings, () => Gui.F<RadioButton>(exclusions, "rbVirusSProzess").Checked = true);
			Gui.Post(settings, () =>
			{
				// A process name containing '/' must be refused with a message.
				Gui.F<TextBox>(exclusions, "textBox1").Text = "bad/name";
				Gui.Call(exclusions, "bAdd_Click", null, EventArgs.Empty);
			});
			Assert.Contains(CLanguage.Get(vuText.SettingsExklusionenProzessnameKeineSonderzeichen), Gui.Answer(DialogResult.OK));
			Gui.Post(settings, () => Gui.Call(exclusions, "bProcesses_Click", null, EventArgs.Empty));
			CShowProcesses processes = Gui.Window<CShowProcesses>();
			string process = Gui.Ui(processes, () =>
			{
				ListBox list = Gui.F<ListBox>(processes, "lbAnzeige");
				// Picks the first listed process whose name starts with "mono".
				list.SelectedItem = list.Items.Cast<string>().First(p => p.StartsWith("mono"));
				Gui.F<CMyTextButton>(processes, "bAdd").PerformClick();
				return (string)list.SelectedItem;
			});
			// The page adds the choice once the picker's dialog has returned.
			Func<object[]> chosen = () => Gui.Ui(settings, () => Gui.F<ListBox>(exclusions, "lbVirusSProzess").Items.Cast<object>().ToArray());
			// Polls until the page's list shows an entry.
			Gui.Wait(() => chosen().Length > 0);
			// The page must list exactly the chosen process.
			Assert.Equal(new object[] { process }, chosen());
			// General: load defaults writes them and closes the dialog.
			Gui.Post(settings, () => Gui.Call(Gui.F<UserControl>(settings, "configGeneral"), "bLoadDefaultConfig_Click", null, EventArgs.Empty));
			// Agreeing to load defaults writes them and closes the dialog.
			Gui.Answer(DialogResult.Yes);
			Gui.Wait(() => settings.IsDisposed || !settings.Visible);
			Assert.Equal("no", Conf("global/scanlogall").ToLower());
			// The key is present with an empty value, so Conf returns "" and not null.
			Assert.Equal("", Conf("exclusions/processes"));
		}

		[Fact]
		public void LogViewerShowsUpdateLogAndMissingScanLog()
		{
			Gui.Start();
			CMainForm main = Gui.Main;
			// Starts an update directly over the pipe, on the GUI thread.
			Assert.True(Gui.Ui(main, () => CProgram.pipeClient.WriteSimpleCommand("START_UPDATE")));
			// Waits until the update log exists and mentions VDB.
			Gui.Wait(() => File.Exists(Path.Combine(_service.Data, "log", "update.log")) && _service.Log("update").Contains("VDB"));
			Gui.Post(main, () => Gui.Call(main, "protokollToolStripMenuItem_Click", null, EventArgs.Empty));
			CShowLog log = Gui.Window<CShowLog>();
			ComboBox choice = Gui.F<ComboBox>(log, "cbAuswahl");
			RichTextBox text = Gui.F<RichTextBox>(log, "rtbLogAnzeige");
			// The entry at index 6 must show the update log.
			Gui.Ui(log, () => choice.SelectedIndex = 6);
			Assert.Contains("VDB", Gui.Ui(log, () => text.Text));
			Gui.Ui(log, () => choice.SelectedItem = CLanguage.Get(vuText.MainScanRemovable));
			// Removable media have no scan log, so the viewer shows the "no report" text.
			Assert.Equal(CLanguage.Get(vuText.ShowLogEsKeinBerichtVorhanden), Gui.Ui(log, () => text.Text));
			Gui.Ui(log, () => log.Close());
		}

		[Fact]
		public void PipeClientGivesNoReplyOnClosedPipeAndFalseOnError()
		{
			CPipeMethods pipe = new CPipeMethods();
			// On a pipe that was never opened, writes fail and ReadLine gives ".".
			Assert.False(pipe.WriteSimpleCommand("NOP"));
			string line = "";
			pipe.ReadLine(ref line);
			Assert.Equal(".", line);
			Assert.True(pipe.Open(".", 16385u, 0));
			// Both a command the service answers with an error and an unknown command return
			// false.
			Assert.False(pipe.WriteSimpleCommand("CHECK_FOR_BINARYINSTALL"));
			Assert.False(pipe.WriteSimpleCommand("NO_SUCH_COMMAND"));
			Assert.Equal(4097, pipe.getAppType());
			// Once the service is stopped, the pipe reads as closed and the calls return 0 and
			// empty lists. finally restarts the service.
			_service.Stop();
			try
			{
				Assert.Equal(0, pipe.getAppType());
				Assert.False(pipe.IsOpen);
				Assert.Empty(pipe.getRas());
			}
			finally
			{
				_service.Start();
			}
		}

		/// <summary>
		/// A folder with two clean files and, in a subfolder, one holding the EICAR test string
		/// (made here from two halves).
		/// </summary>
		internal static string ScanFolder()
		{
			// The name is "evscan-" followed by 8 hex digits, which
			// AddedProfileScansStopsEditsAndDeletes relies on.
			string folder = Path.Combine(Path.GetTempPath(), "evscan-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			File.WriteAllText(Path.Combine(folder, "a.txt"), "clean");
			File.WriteAllText(Path.Combine(folder, "sub", "b.txt"), "clean");
			File.WriteAllText(Path.Combine(folder, "sub", "eicar.com"), "X5O!P%@AP[4\\PZX54(P^)7CC)7}$" + "EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*");
			return folder;
		}

		private static CMyListView Scans(CMainForm main) => Gui.F<CMyListView>(main.mainscan, "lvScans");

		/// <summary>
		/// A single left click at (0,0), passed to the mouse handlers.
		/// </summary>
		private static readonly MouseEventArgs Left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

		/// <summary>
		/// Waits for the scan details window and then for its label to report that the scan has
		/// finished.
		/// </summary>
		private static CMainScanDetails Finished()
		{
			CMainScanDetails details = Gui.Window<CMainScanDetails>();
			Gui.Wait(() => Gui.Ui(details, () => Gui.F<Label>(details, "labelScanningU").Text == CLanguage.Get(vuText.MainScanDetailsPruefungBeendet)));
			return details;
		}

		[Fact]
		public void ScanCommandLineScansFolderAndShowsDetails()
		{
			string folder = ScanFolder();
			Gui.Start("-SCAN", folder);
			CMainForm main = Gui.Main;
			CMainScanDetails details = Finished();
			Assert.True(Gui.Ui(main, () => main.mainscan.Visible));
			Assert.Equal(CLanguage.Get(vuText.MainScanDetailsEineInfizierteDateiGefunden), Gui.Ui(details, () => Gui.F<Label>(details, "labelVirusFound").Text));
			string[] info = Gui.Ui(main, () => CProgram.pipeClient.getMultiScanInfo("USER_DEFINED"));
			// Fields 1 and 3 to 6 of the USER_DEFINED scan info. The folder holds three files, one
			// of them infected.
			Assert.Equal(new[] { "0", "3", "2", "1", "3" }, new[] { info[1], info[3], info[4], info[5], info[6] });
			Assert.Contains(Path.Combine(folder, "sub", "eicar.com"), _service.Log("SL_USER_DEFINED"));
			// A scan over midnight lasts the time between, not a day's hours more.
			Assert.Equal("0:19:40", Gui.Ui(details, () => details.getScanDauer("2026-12-14 23:50:30", "2026-12-15 00:10:10")));
			Gui.Ui(details, () => details.Close());
		}

		[Fact]
		public void ScanPageListsProfilesAndStartsOneByName()
		{
			// A profile of the configuration, started by name from the command line.
			CPipeMethods pipe = new CPipeMethods();
			Assert.True(pipe.Open(".", 16385u, 0));
			CConfigFile config = new CConfigFile(pipe, false, false);
			int index = 0;
			// Finds the first schedule index whose profile is empty.
			while (config.ReadValue("scheduledscanning/schedule" + index + "/profile") != "")
			{
				index++;
			}
			// Adds an inactive schedule for the profile LISTED, whose only path is a new scan
			// folder.
			config.ChangeValue("LISTED", "scheduledscanning/schedule" + index + "/profile");
			config.ChangeValue("NO", "scheduledscanning/schedule" + index + "/status");
			config.ChangeValue(ScanFolder(), "profiles/LISTED/path0");
			// writeConfigFile returns 100 when it succeeds.
			Assert.Equal(100, config.writeConfigFile());
			// The test's pipe is closed before the GUI opens its own.
			pipe.Close();
			// "::LISTED" starts the profile by name.
			Gui.Start("-SCAN", "::LISTED");
			CMainForm main = Gui.Main;
			Finished();
			CMyListView list = Scans(main);
			Gui.Ui(main, () => main.mainscan.loadScanlist());
			string[] names = Gui.Ui(main, () => list.Controls.OfType<CMyTextControl>().Select(c => c.LabelTop.Text).ToArray());
			foreach (string profile in new[] { CLanguage.Get(vuText.MainScanQuick), CLanguage.Get(vuText.MainScanStandard), CLanguage.Get(vuText.MainScanFull), CLanguage.Get(vuText.MainScanRemovable), "LISTED" })
			{
				Assert.Contains(profile, names);
			}
			// The controls in the LISTED row share its Top. The one 665 wide comes first, then the
			// others by Left.
			CMyTextControl[] row = Gui.Ui(main, () => list.Controls.OfType<CMyTextControl>().Where(c => c.Top == list.Controls.OfType<CMyTextControl>().First(n => n.LabelTop.Text == "LISTED").Top).OrderBy(c => c.Width == 665 ? 0 : c.Left).ToArray());
			Assert.Matches(@"^MainScanLetzterScan \d\d\.\d\d\.\d{4} \d\d:\d\d$", Gui.Ui(main, () => row[0].LabelBottom.Text));
			Assert.Equal(CProgram.convertMSecToDurationString(Gui.Ui(main, () => CProgram.pipeClient.getScanDuration("LISTED")), false, false), Gui.Ui(main, () => row[1].LabelTop.Text));
		}

		[Fact]
		public void AddedProfileScansStopsEditsAndDeletes()
		{
			string folder = ScanFolder();
			// 6000 extra files keep the scan running long enough to be stopped.
			for (int i = 0; i < 6000; i++)
			{
				File.WriteAllText(Path.Combine(folder, "many" + i + ".txt"), "clean");
			}
			// Drops "evscan-" (7 characters): "evscan-1a2b3c4d" becomes "evscan1a2b3c4d".
			string name = "evscan" + Path.GetFileName(folder).Substring(7);
			Gui.Start("-SHOWVIRUSSCAN");
			CMainForm main = Gui.Main;
			CMyListView list = Scans(main);
			// Add: name and a path from the folder tree.
			Gui.Post(main, () => Gui.Call(main.mainscan, "bScanAdd_Click", null, EventArgs.Empty));
			CAddScan add = Gui.Window<CAddScan>();
			Gui.Ui(add, () => Gui.F<TextBox>(add, "tbName").Text = name);
			Gui.Post(add, () => Gui.Call(add, "bAddPath_Click", null, EventArgs.Empty));
			CMyBrowser browser = Gui.Window<CMyBrowser>();
			Gui.Ui(browser, () =>
			{
				CMyBrowserTreeView tree = Gui.F<CMyBrowserTreeView>(browser, "cMyBrowserTreeView");
				TreeNode node = tree.Nodes[0];
				// Walks from "/" through each folder part, e.g. "/", "tmp", "evscan-…". Splitting
				// on '/' assumes a Unix path.
				foreach (string part in new[] { "/" }.Concat(folder.Trim('/').Split('/')))
				{
					// The tree's own filling of a node, without drawing it open (Mono's TreeView can
					// hang drawing a large folder open).
					Gui.Call(tree, "OnBeforeExpand", new TreeViewCancelEventArgs(node, false, TreeViewAction.Expand));
					node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
				}
				node.Checked = true;
				Gui.F<CMyTextButton>(browser, "bAdd").PerformClick();
			});
			// The path is listed once the folder tree's dialog has returned.
			Gui.Wait(() => Gui.Ui(add, () => Gui.F<ListBox>(add, "lbPaths").Items.Count == 1));
			Gui.Ui(add, () => Gui.F<CMyTextButton>(add, "bOK").PerformClick());
			Assert.Equal(folder, Conf("profiles/" + name + "/path0"));
			// Start with Scan now, stop it while it runs: the scan ends early.
			Gui.Ui(main, () =>
			{
				main.mainscan.loadScanlist();
				list.setSelectedItem(name);
				// Start and stop run in the same GUI call, so the stop arrives while the scan is
				// still running.
				Gui.Call(main.mainscan, "bScanNow_MouseClick", null, Left);
				Gui.Call(main.mainscan, "stopToolStripMenuItem_MouseDown", null, Left);
			});
			string[] info = Gui.Ui(main, () => CProgram.pipeClient.getMultiScanInfo(name));
			Assert.Equal("0", info[1]);
			// Fewer than 6003 (6000 + 3) files scanned shows that the scan ended early.
			Assert.True(int.Parse(info[3]) < 6003);
			Assert.Contains("Scan stopped", _service.Log("SL_" + name.ToUpper()));
			// Edit: weekly on Monday at 08:30.
			int index = -1;
			Gui.Post(main, () =>
			{
				list.setSelectedItem(name);
				// index is set in the posted call before the edit dialog opens, so it is ready
				// once Window returns.
				index = list.getSelectedIndex();
				Gui.Call(main.mainscan, "bearbeitenToolStripMenuItem_MouseDown", null, Left);
			});
			CAddScan edit = Gui.Window<CAddScan>();
			Gui.Ui(edit, () =>
			{
				// Turning scheduling on, then weekly on weekday index 1 at 8:30.
				Gui.Click(Gui.F<CheckBox>(edit, "cbAutomatic"));
				Gui.F<RadioButton>(edit, "rbWeekly").Checked = true;
				Gui.F<ComboBox>(edit, "cbWeekday").SelectedIndex = 1;
				Gui.F<DateTimePicker>(edit, "dtpTime").Value = DateTime.Today.AddHours(8.5);
				Gui.F<CMyTextButton>(edit, "bOK").PerformClick();
			});
			string schedule = "scheduledscanning/schedule" + index + "/";
			Assert.Equal(new[] { "yes", "WEEKLY", "1", name, "08:30" }, new[] { Conf(schedule + "status"), Conf(schedule + "type"), Conf(schedule + "weekdays"), Conf(schedule + "profile"), Conf(schedule + "time") });
			// A built-in profile offers no delete; the added one is deleted.
			Gui.Ui(main, () =>
			{
				main.mainscan.loadScanlist();
				list.setSelectedItem("QUICK");
				// Right-clicking the built-in QUICK row opens the context menu, whose delete item
				// must be disabled.
				Gui.Call(main.mainscan, "textcontrol_MouseClick", list.Controls[0], new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
			});
			Assert.False(Gui.Ui(main, () => Gui.F<ToolStripMenuItem>(main.mainscan, "löschenToolStripMenuItem").Enabled));
			Gui.Ui(main, () =>
			{
				Gui.F<ContextMenuStrip>(main.mainscan, "mainScanContextMenu").Close();
				main.mainscan.loadScanlist();
				list.setSelectedItem(name);
				// Deleting the added profile removes its schedule and its scan log.
				Gui.Call(main.mainscan, "löschenToolStripMenuItem_MouseDown", null, Left);
			});
			Assert.Null(Conf(schedule + "profile"));
			Assert.False(File.Exists(Path.Combine(_service.Data, "log", "SL_" + name.ToUpper() + ".log")));
		}

		[Fact]
		public void FiletimeBecomesLocalDateAndNeverStaysZero()
		{
			DateTime time = new DateTime(2024, 3, 5, 14, 7, 9);
			// A local time converted to a FileTime and back gives "dd.MM.yyyy HH:mm:ss" in local
			// time.
			Assert.Equal("05.03.2024 14:07:09", CStaticFunctions.convertFiletimeToString(time.ToFileTime().ToString(), true));
			// "0" stays "0", and null gives "".
			Assert.Equal("0", CStaticFunctions.convertFiletimeToString("0", true));
			Assert.Equal("", CStaticFunctions.convertFiletimeToString(null, true));
			// 16777728 is 1·2^24 + 2·2^8, so its bytes from high to low give 1.0.2.0.
			Assert.Equal("1.0.2.0", CStaticFunctions.ConvertVersionNumberBack("16777728"));
		}
	}
}
