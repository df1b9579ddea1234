using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using antivirus;
using Microsoft.Win32;
using prineren;
using RenmeVia;
using Xunit;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}

namespace Security.Tests
{
	/// <summary>
	/// The antivirus GUI's licence list, activation, options, cloud licence dialog, version info,
	/// logs, support file and language, against the service and licence-server stand-ins.
	/// </summary>
	[Collection("service")]
	public class AntivirusLicenceTests
	{
		private const string GuardxKey = @"SOFTWARE\Raltano\guardx";

		private readonly ServiceFixture _service;

		private readonly LicenceServer _licence;

		/// <summary>
		/// Program's window mutex belongs to the thread that first uses Program; used first here on
		/// a thread that ends, any test's thread (and application domain) can take it.
		/// </summary>
		[System.Runtime.CompilerServices.ModuleInitializer]
		internal static void FreeWindowMutex()
		{
			Thread thread = new Thread(() =>
			{
				try
				{
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Program).TypeHandle);
				}
				catch (TypeInitializationException)
				{
					// Thrown again where a test uses Program.
				}
			});
			thread.Start();
			thread.Join();
		}

		public AntivirusLicenceTests(ServiceFixture service, LicenceServer licence)
		{
			_service = service;
			_licence = licence;
			Registry.LocalMachine.CreateSubKey(GuardxKey).SetValue("MainPath", service.Data);
			Start();
		}

		/// <summary>
		/// What Program does before its windows: language, pipe, protocol helper, licence, product,
		/// versions, authorization form, main window.
		/// </summary>
		private static void Start()
		{
			typeof(Program).Assembly.GetType("RenmeVia.Lang").GetMethod("Initialize", Type.EmptyTypes).Invoke(null, null);
			Program.PipeClient = new PipeCommands(16385u);
			Program.protoHelper = new ProtoHelper(Program.PipeClient, Program.GetAuthToken, Program.CheckAuthorization, Program.IncreaseNc);
			Program.LoadLicense();
			typeof(Program).GetMethod("InitializeProductInfos", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			Program.versions = Program.protoHelper.GetAllVersions();
			// Makes Program's authorization form (there is no admin password).
			Program.CheckAuthorization();
			if (MainForm.mainform == null || MainForm.mainform.IsDisposed)
			{
				new MainForm(new string[2], null);
			}
		}

		[Fact]
		public void LicenceListShowsNoneRefusesFileAndOpensActivation()
		{
			string file = Path.Combine(_service.Data, "my.ikkey");
			File.WriteAllText(file, "SERIAL=1234\n");
			using (LicenseList list = new LicenseList())
			{
				Drive(() => list.ShowDialog(),
					Step("LicenseList", f =>
					{
						Assert.Empty(Find<ListView>(f, "lvLicenses").Items);
						OpenFileDialog dialog = (OpenFileDialog)typeof(LicenseList).GetField("openLicenseFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
						dialog.FileName = file;
						typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { new CancelEventArgs() });
					}),
					Step("MessageBoxForm", f => f.Close()),
					Step("LicenseList", f => Find<Button>(f, "bAddActivationKey").PerformClick()),
					Step("ActivationForm", f => f.Close()),
					Step("LicenseList", f =>
					{
						Assert.Empty(Find<ListView>(f, "lvLicenses").Items);
						f.Close();
					}));
			}
			Assert.Contains("licence refused: invalid", _service.Log("guardx"));
		}

		[Fact]
		public void ActivationIsRefusedLocallyThenByLicenceServer()
		{
			using (ActivationForm activation = new ActivationForm())
			{
				Drive(() => activation.ShowDialog(),
					Step("ActivationForm", f =>
					{
						Find<TextBox>(f, "tbCode").Text = "abcd1234efgh5678";
						Find<TextBox>(f, "tbMail").Text = "no address";
						Find<Button>(f, "bSubmit").PerformClick();
					}),
					Step("MessageBoxForm", f => f.Close()),
					Step("ActivationForm", f =>
					{
						foreach (string box in new[] { "tbLastName", "tbFirstName", "tbStreet", "tbNumber", "tbCity" })
						{
							Find<TextBox>(f, box).Text = "x";
						}
						Find<TextBox>(f, "tbMail").Text = "erika@example.org";
						Find<Button>(f, "bSubmit").PerformClick();
					}),
					Step("MessageBoxForm", f => f.Close()),
					Step("ActivationForm", f =>
					{
						Assert.Equal("ABCD1234EFGH5678", Find<TextBox>(f, "tbCode").Text);
						f.Close();
					}));
			}
			// The first form never reached the server: its e-mail address would have been refused.
			// (Calls of other tests' clients may stand before it.)
			string line;
			while ((line = _licence.Next()) != null && !line.Contains("registrierung"))
			{
			}
			Assert.EndsWith("registrierung: error_code", line);
		}

		[Fact]
		public void ActivationCodeOptionExitsWithRefusal()
		{
			Assert.Equal("-2 ", RunProgram("-ACTIVATIONCODE", "ABCD1234EFGH5678"));
			Assert.EndsWith("getAnonymousLicense: 0 OK error_code", _licence.Next());
			Assert.Equal("-2 ", RunProgram("/activationcode"));
		}

		[Fact]
		public void AddLicenseOptionShowsRefusalAndGoesOn()
		{
			string file = Path.Combine(_service.Data, "option.ikkey");
			File.WriteAllText(file, "SERIAL=5678\n");
			string run = RunProgram("-ADDLICENSE", file);
			Assert.StartsWith("0 MessageBoxForm,LicenseMissingDialog,", run);
			Assert.Contains("MainForm", run);
			Assert.Contains("licence refused: invalid", _service.Log("guardx"));
		}

		[Fact]
		public void CloudLicenceDialogShowsTidAndStaysWithoutLicence()
		{
			Cloud(() =>
			{
				using (LicenseMissingDialogCloud dialog = new LicenseMissingDialogCloud(Program.DaysLeft))
				{
					Drive(() => dialog.ShowDialog(),
						Step("LicenseMissingDialogCloud", f =>
						{
							Assert.Matches("^TID: [0-9A-F-]{36}$", Find<TextBox>(f, "tbTid").Text);
							Program.Serialnumber = "none";
							Find<Button>(f, "bRefresh").PerformClick();
							Assert.Equal("", Program.Serialnumber);
							Program.Serialnumber = "none";
							Assert.True(Program.protoHelper.DeleteLicense());
						}),
						Until(() => Program.Serialnumber == ""),
						Step("LicenseMissingDialogCloud", f =>
						{
							Assert.True(f.Visible);
							f.Close();
						}));
				}
			});
		}

		[Fact]
		public void VersionInfoShowsVersionsAndDeviceId()
		{
			Cloud(() =>
			{
				Program.protoHelper.GetCloudDeviceInfo(out string tid, out string device);
				using (VersInfo info = new VersInfo())
				{
					Drive(() => info.ShowDialog(),
						Step("VersInfo", f =>
						{
							Assert.Matches(@"^1\.0\.\d+$", Find<Label>(f, "labelUpdateA").Text);
							Assert.StartsWith(Program.versions.Vdb + "\n", Find<Label>(f, "labelVdbA").Text);
							Assert.True(Find<Label>(f, "labelDeviceIdA").Visible);
							Assert.Equal(device.Replace('-', '\n'), Find<Label>(f, "labelDeviceIdA").Text);
							f.Close();
						}));
				}
			});
		}

		[Fact]
		public void LogViewerOpensUpdateLogFromLogFolder()
		{
			// A stand-in of its own: the update changes the versions other tests read.
			using (ServiceFixture own = new ServiceFixture())
			{
				try
				{
					Registry.LocalMachine.CreateSubKey(GuardxKey).SetValue("MainPath", own.Data);
					Start();
					Assert.True(Program.protoHelper.StartUpdate());
					Assert.True(File.Exists(Path.Combine(Folders.GetLogFolder(), "update.log")));
					Drive(() => new ShowLog(),
						Step("ShowLog", f =>
						{
							Find<ComboBox>(f, "cbAuswahl").SelectedValue = "CleanSystem";
							Find<Button>(f, "bOpen").PerformClick();
						}),
						Step("MessageBoxForm", f => f.Close()),
						Step("ShowLog", f =>
						{
							Find<ComboBox>(f, "cbAuswahl").SelectedValue = "update";
							try
							{
								Find<Button>(f, "bOpen").PerformClick();
							}
							catch (Win32Exception)
							{
								// Mono hands no document to a viewer (its shell execution runs programs only).
							}
						}),
						Step("ShowLog", f =>
						{
							Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form.GetType().Name == "MessageBoxForm");
							f.Close();
						}));
				}
				finally
				{
					Environment.SetEnvironmentVariable("GUARDX_PIPE", _service.Pipe);
					Registry.LocalMachine.CreateSubKey(GuardxKey).SetValue("MainPath", _service.Data);
					Start();
				}
			}
		}

		[Fact]
		public void SupportFileHoldsConfigurationAndLogs()
		{
			string zip = Path.Combine(_service.Data, "support.zip");
			Program.protoHelper.WriteToServiceLog(common.LogLevel.Info, "before the support file");
			Assert.True(Program.protoHelper.SaveSupportfile(zip));
			using (ZipArchive archive = ZipFile.OpenRead(zip))
			{
				Assert.Contains(archive.Entries, entry => entry.FullName == "guardx.conf" && entry.Length > 0);
				Assert.Contains(archive.Entries, entry => entry.FullName == "log/guardx.log");
			}
			Assert.False(Program.protoHelper.SaveSupportfile(Path.Combine(_service.Data, "none", "support.zip")));
		}

		[Fact]
		public void LanguageMenuChoiceIsSentReloadedAndChecked()
		{
			object saved = Registry.CurrentUser.CreateSubKey(GuardxKey).GetValue("Language");
			Type lang = typeof(Program).Assembly.GetType("RenmeVia.Lang");
			try
			{
				using (MainForm main = Program.MainForm = new MainForm(new string[2], null))
				{
					// Choices and checks in one step: Mono keeps the culture that a choice sets on the
					// window's thread only until the call handed to the thread (BeginInvoke) ends.
					Drive(() => main.ShowDialog(),
						Step("MainForm", f =>
						{
							foreach (string culture in new[] { "en-US", "de-DE" })
							{
								LanguageMenu(f).Single(item => ((CultureInfo)item.Tag).Name == culture).PerformClick();
								Assert.Equal(new[] { culture }, LanguageMenu(f).Where(item => item.Checked).Select(item => ((CultureInfo)item.Tag).Name));
							}
						}),
						Step("MainForm", f => f.Close()));
				}
				Assert.Equal("de", new CMLanguageSupport().GetLanguage());
				Assert.Equal("de", lang.GetProperty("CurrentIkLanguage").GetValue(null));
				Assert.Contains("language changed", _service.Log("guardx"));
			}
			finally
			{
				using (RegistryKey key = Registry.CurrentUser.CreateSubKey(GuardxKey))
				{
					if (saved == null)
					{
						key.DeleteValue("Language", false);
					}
					else
					{
						key.SetValue("Language", saved);
					}
				}
				// The cultures of the language saved before, for the tests after this one.
				lang.GetMethod("ReloadLanguage").Invoke(null, null);
			}
		}

		/// <summary>
		/// The main window's language menu as its handler fills it on opening: one item a language.
		/// </summary>
		private static List<ToolStripMenuItem> LanguageMenu(Form main)
		{
			ToolStripMenuItem menu = (ToolStripMenuItem)typeof(MainForm).GetField("languageToolStripMenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
			typeof(MainForm).GetMethod("languageToolStripMenuItem_DropDownOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { menu, EventArgs.Empty });
			List<ToolStripMenuItem> items = menu.DropDownItems.Cast<ToolStripMenuItem>().ToList();
			Assert.Equal(new[] { "de-DE", "en-US" }, items.Select(item => ((CultureInfo)item.Tag).Name).OrderBy(name => name));
			return items;
		}

		/// <summary>
		/// Runs the test with the stand-in's specification saying cloud product.
		/// </summary>
		private void Cloud(Action test)
		{
			string spec = Path.Combine(_service.Data, "specifications.cfg");
			File.WriteAllLines(spec, File.ReadAllLines(guardxservice.Service.ShippedFile("specifications.cfg")).Concat(new[] { "product/cloudproduct=yes" }));
			_service.Stop();
			_service.Start();
			try
			{
				Start();
				Assert.True(Program.IsCloudProduct);
				test();
			}
			finally
			{
				File.Delete(spec);
				_service.Stop();
				_service.Start();
				Start();
			}
		}

		private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

		private static object Step(string window, Action<Form> act) => Tuple.Create(window, act);

		private static object Until(Func<bool> condition) => condition;

		/// <summary>
		/// Runs show (which returns when its window closes) while a thread does the steps in turn:
		/// a step acts on the window thread once a window of its type is open; an Until waits for
		/// its condition. A failed step closes the windows and is thrown.
		/// </summary>
		private static void Drive(Action show, params object[] steps)
		{
			Exception failure = null;
			Thread driver = new Thread(() =>
			{
				foreach (object step in steps)
				{
					Tuple<string, Action<Form>> act = step as Tuple<string, Action<Form>>;
					Form form = null;
					for (int i = 0; i < 100 && failure == null && (act == null ? !((Func<bool>)step)() : (form = Window(act.Item1)) == null); i++)
					{
						Thread.Sleep(100);
					}
					if (failure == null && act != null && form == null)
					{
						failure = new TimeoutException("no window " + act.Item1);
					}
					if (failure != null)
					{
						foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
						{
							open.BeginInvoke((Action)open.Close);
						}
						return;
					}
					if (act != null)
					{
						ManualResetEvent done = new ManualResetEvent(false);
						form.BeginInvoke((Action)(() =>
						{
							try
							{
								act.Item2(form);
							}
							catch (Exception ex)
							{
								failure = failure ?? (ex as TargetInvocationException)?.InnerException ?? ex;
							}
							done.Set();
						}));
						// A step that opens a modal window returns once that closes.
						done.WaitOne(1500);
					}
				}
			}) { IsBackground = true };
			driver.Start();
			show();
			driver.Join(20000);
			if (failure != null)
			{
				throw failure;
			}
		}

		private static Form Window(string type)
		{
			try
			{
				return Application.OpenForms.Cast<Form>().LastOrDefault(form => form.GetType().Name == type && form.Visible && !form.IsDisposed);
			}
			catch (InvalidOperationException)
			{
				return null;
			}
		}

		/// <summary>
		/// Runs the program's Main with the options in an application domain and on a thread (it
		/// names its thread) of its own.
		/// </summary>
		private static string RunProgram(params string[] args)
		{
			AppDomain domain = AppDomain.CreateDomain("antivirus", null, AppDomain.CurrentDomain.SetupInformation);
			string directory = Environment.CurrentDirectory;
			object result = null;
			Thread main = new Thread(() =>
			{
				try
				{
					result = ((ProgramRun)domain.CreateInstanceAndUnwrap(typeof(ProgramRun).Assembly.FullName, typeof(ProgramRun).FullName)).Run(args);
				}
				catch (Exception ex)
				{
					result = ex;
				}
			});
			main.Start();
			Assert.True(main.Join(120000));
			AppDomain.Unload(domain);
			Environment.CurrentDirectory = directory;
			return result as string ?? throw (Exception)result;
		}

		/// <summary>
		/// In the program's domain: runs Main, closing each window it opens (the topmost first; again
		/// while it stays open, as a window closed just before it opens a modal one stays open);
		/// gives the exit code and the windows' types.
		/// </summary>
		public class ProgramRun : MarshalByRefObject
		{
			public string Run(string[] args)
			{
				List<string> closed = new List<string>();
				HashSet<Form> seen = new HashSet<Form>();
				Thread closer = new Thread(() =>
				{
					while (true)
					{
						Thread.Sleep(700);
						try
						{
							Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
							if (top != null)
							{
								if (seen.Add(top))
								{
									closed.Add(top.GetType().Name);
								}
								top.BeginInvoke((Action)top.Close);
							}
						}
						catch (InvalidOperationException)
						{
							// The list changed, or the window is gone.
						}
					}
				}) { IsBackground = true };
				closer.Start();
				int code = (int)typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { args });
				return code + " " + string.Join(",", closed);
			}
		}

		/// <summary>
		/// The licence-server stand-in on the port of the licence service URLs in the tests'
		/// configuration.
		/// </summary>
		public class LicenceServer : IDisposable
		{
			private readonly Process _process;

			public LicenceServer()
			{
				int port = new Uri(ConfigurationManager.AppSettings["LicenseHandlerServiceUrl"]).Port;
				_process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "licenceserver.exe") + "\" --port " + port) { UseShellExecute = false, RedirectStandardOutput = true });
				_process.StandardOutput.ReadLine();
			}

			private Task<string> _line;

			/// <summary>
			/// The next call the server answered ("time operation: answer"), or null after 10 s.
			/// </summary>
			public string Next()
			{
				_line = _line ?? _process.StandardOutput.ReadLineAsync();
				if (!_line.Wait(10000))
				{
					return null;
				}
				string line = _line.Result;
				_line = null;
				return line;
			}

			public void Dispose()
			{
				_process.Kill();
				_process.WaitForExit();
			}
		}
	}
}
