/*
 * Drives the antivirus GUI from start to finish. Start invokes the private Program.Main by
 * reflection on a new STA thread. A WinForms timer on that same thread passes every visible window
 * to the test's callback every 300 ms. Callbacks answer the licence dialog through Answer, copy
 * MainForm state into captured locals and close windows so that Main returns. The test then
 * asserts on those locals once Start has joined the thread. All tests share the ServiceFixture of
 * the "service" collection, and some stop and restart it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using antivirus;
using Microsoft.Win32;
using prineren;
using Xunit;

namespace Security.Tests
{
	/// <summary>
	/// The antivirus GUI started through Program.Main against the stand-in; a timer of the GUI
	/// thread hands the open windows to the test, which closes them.
	/// </summary>
	[Collection("service")]
	public class AntivirusStartTests
	{
		/// <summary>
		/// Registry key under which the constructor and PrerequisiteInstallationShowsFirst write
		/// their values.
		/// </summary>
		private const string Key = @"HKEY_LOCAL_MACHINE\SOFTWARE\Raltano\guardx";

		private readonly ServiceFixture _service;

		public AntivirusStartTests(ServiceFixture service)
		{
			_service = service;
			// xUnit builds a new instance for each test, so MainPath is set to the test binaries'
			// folder before every test.
			Registry.SetValue(Key, "MainPath", AppDomain.CurrentDomain.BaseDirectory);
		}

		/// <summary>
		/// Runs Program.Main(args) on a thread of its own (Main names its thread) and returns its
		/// exit code; every 300 ms act gets each visible window. After 30 s every window is closed.
		/// </summary>
		internal static int Start(Action<Form> act, params string[] args)
		{
			// These are written on the GUI thread and read only after Join has returned, so the
			// test thread sees their final values.
			int code = 0;
			Exception error = null;
			Thread gui = new Thread(() =>
			{
				Stopwatch watch = Stopwatch.StartNew();
				// The timer is created on the GUI thread before Main runs, so its Tick fires
				// inside Main's message loop and inside any modal dialog's loop. That is why act
				// may touch controls directly.
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
				timer.Tick += (sender, e) =>
				{
					// ToList takes a snapshot because closing a form removes it from OpenForms
					// while the loop is running.
					foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
					{
						// After 30 s each visible form is cancelled and closed, so a callback that
						// never closes the main window still lets Main return within the 90 s join
						// limit.
						if (watch.ElapsedMilliseconds > 30000)
						{
							// Setting DialogResult ends a modal dialog with Cancel. Close covers
							// the forms that are shown modelessly.
							form.DialogResult = DialogResult.Cancel;
							form.Close();
						}
						else
						{
							act(form);
						}
					}
				};
				try
				{
					// Static flag of Program, set before every run so each Main starts from the
					// same value.
					Program.ShowLicense = false;
					timer.Start();
					// Main is non-public, hence reflection. Its int return value becomes the exit
					// code the tests assert on.
					code = (int)typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
				}
				catch (Exception ex)
				{
					// Reflection wraps whatever Main throws in a TargetInvocationException, so the
					// inner exception is kept to show the real failure.
					error = ex is TargetInvocationException ? ex.InnerException : ex;
				}
				finally
				{
					// The timer is disposed in finally so it stops ticking once Main has left,
					// even when Main throws.
					timer.Dispose();
				}
			});
			// WinForms dialogs need a single-threaded apartment.
			gui.SetApartmentState(ApartmentState.STA);
			gui.Start();
			// Join waits at most 90 s, which is longer than the 30 s close-down. If it returns
			// false the test fails and the thread is left running.
			Assert.True(gui.Join(90000));
			// Assert.Null reports the exception Main threw, if any.
			Assert.Null(error);
			return code;
		}

		/// <summary>
		/// The licence-missing dialog (there is never a licence) answered with result.
		/// </summary>
		internal static bool Answer(Form form, DialogResult result)
		{
			// Returns true when it handled the form, so callbacks can chain further checks with
			// else-if. Setting DialogResult closes the modal dialog after the tick.
			if (form is LicenseMissingDialog)
			{
				form.DialogResult = result;
				return true;
			}
			return false;
		}

		internal static void Click(Control control)
		{
			// Raises the protected OnClick directly. For a check box this flips Checked, which
			// GuardPageSwitchesOnAccess relies on.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void WithoutLicenceDialogThenGuardPage()
		{
			// Cancelling the licence dialog must still lead to the main window on the Guard page,
			// with no guard warning and the status page visible.
			bool safe = false;
			string cancel = null;
			DisplayNavi.NaviPage page = DisplayNavi.NaviPage.Unknown;
			int code = Start(form =>
			{
				if (Answer(form, DialogResult.Cancel))
				{
					// The button text is read in the same tick that set DialogResult, while the
					// dialog is still open.
					cancel = form.Controls["bCancel"].Text;
				}
				else if (form is MainForm main)
				{
					page = main.displaynavi.currentPage;
					safe = !main.displaynavi.nbGuard.Warning && main.mainstatus.Visible;
					main.Close();
				}
			});
			Assert.Equal(0, code);
			// The texts are the keys of Languages.dll.
			Assert.Equal("LizenzDialogAbbrechenButton", cancel);
			// After Cancel, the program still reports that it has no licence.
			Assert.False(Program.HasLicense);
			Assert.Equal(DisplayNavi.NaviPage.Guard, page);
			Assert.True(safe);
		}

		[Fact]
		public void LicenceDialogOkShowsLicenceView()
		{
			// mainWindow is only set once licenceView has been set, so the test also checks the
			// order: the licence view comes before the main window.
			bool licenceView = false, mainWindow = false;
			Start(form =>
			{
				// The branch is empty because Answer has already set the result. It only keeps the
				// else-if checks below from running on this dialog.
				if (Answer(form, DialogResult.OK))
				{
				}
				else if (form is LicenseList)
				{
					licenceView = true;
					form.Close();
				}
				else if (form is MainForm && licenceView)
				{
					mainWindow = true;
					form.Close();
				}
			});
			Assert.True(licenceView);
			Assert.True(mainWindow);
		}

		[Fact]
		public void AbortAndShowLicenseAndQuitExit()
		{
			// The flag is shared by both runs, so a main window in either run fails the final
			// assert.
			bool mainWindow = false;
			Action<Form> noMainWindow = form =>
			{
				if (form is MainForm)
				{
					mainWindow = true;
					form.Close();
				}
			};
			// Answering the licence dialog with Abort must exit with code 0 and show no main
			// window.
			Assert.Equal(0, Start(form => { if (!Answer(form, DialogResult.Abort)) noMainWindow(form); }));
			// With -SHOWLICENSEANDQUIT, cancelling the licence dialog must also exit with code 0
			// and show no main window.
			Assert.Equal(0, Start(form => { if (!Answer(form, DialogResult.Cancel)) noMainWindow(form); }, "-SHOWLICENSEANDQUIT"));
			Assert.False(mainWindow);
		}

		[Fact]
		public void WithoutServiceMessageThenExit()
		{
			bool message = false;
			// The service is stopped for this test only. finally restarts it so that later tests
			// in the collection find it running.
			_service.Stop();
			try
			{
				int code = Start(form =>
				{
					// The message box class is matched by its type name. |= keeps the flag true
					// once it has been seen, and every window is closed.
					message |= form.GetType().Name == "MessageBoxForm";
					form.Close();
				});
				// Without the service, Main must return -1.
				Assert.Equal(-1, code);
				Assert.True(message);
			}
			finally
			{
				_service.Start();
			}
		}

		[Fact]
		public void NavigationButtonsShowTheirPages()
		{
			// One flag per button, in the order of the buttons array.
			bool[] shown = new bool[4];
			Start(form =>
			{
				if (!Answer(form, DialogResult.Cancel) && form is MainForm main)
				{
					MyNaviButton[] buttons = { main.displaynavi.nbScan, main.displaynavi.nbQuarantaene, main.displaynavi.nbUpdate, main.displaynavi.nbGuard };
					Control[] pages = { main.mainscan, main.mainviruslist, main.mainupdate, main.mainstatus };
					for (int i = 0; i < buttons.Length; i++)
					{
						buttons[i].PerformClick();
						// The page must be visible and must be the only visible one of the four.
						shown[i] = pages[i].Visible && pages.Count(page => page.Visible) == 1;
					}
					main.Close();
				}
			});
			Assert.All(shown, Assert.True);
		}

		[Fact]
		public void ViewOptionsOpenTheirPages()
		{
			// The options mix '-' and '/' prefixes and upper and lower case. Each option gets its
			// own Start.
			foreach ((string option, DisplayNavi.NaviPage expected) in new[] { ("-SHOWSYSTEMSTATUS", DisplayNavi.NaviPage.Guard), ("/SHOWAUTOUPDATE", DisplayNavi.NaviPage.Update), ("-showvirusscan", DisplayNavi.NaviPage.Scan), ("-VIRUSFOUND", DisplayNavi.NaviPage.Quarantine) })
			{
				// Reset for each option, so a run that never reaches the main window fails with
				// Unknown.
				DisplayNavi.NaviPage page = DisplayNavi.NaviPage.Unknown;
				Start(form =>
				{
					if (!Answer(form, DialogResult.Cancel) && form is MainForm main)
					{
						page = main.displaynavi.currentPage;
						main.Close();
					}
				}, option);
				Assert.Equal(expected, page);
			}
		}

		[Fact]
		public void GuardPageSwitchesOnAccess()
		{
			// afterPage and afterService start out true, so if step 1 never runs, the False
			// asserts fail.
			bool before = false, afterPage = true, afterService = true, warning = false;
			// Counts the ticks that saw the main window. Each tick does a single action, so each
			// click is processed before the next tick reads its result.
			int step = 0;
			Start(form =>
			{
				if (Answer(form, DialogResult.Cancel) || !(form is MainForm main))
				{
					return;
				}
				CheckBox onAccess = (CheckBox)main.mainstatus.Controls["cbOnAccess"];
				if (step == 0)
				{
					before = onAccess.Checked;
					// First tick: record the initial state and click the box off.
					Click(onAccess);
				}
				else if (step == 1)
				{
					afterPage = onAccess.Checked;
					// The state is read back through scanSettings to check that the click reached
					// the service. pua is not used.
					Program.scanSettings.ReadOnAccess(out afterService, out bool pua);
					warning = main.displaynavi.nbGuard.Warning;
					// A second click flips the box back before the window is closed on the next
					// tick.
					Click(onAccess);
				}
				else
				{
					main.Close();
				}
				step++;
			});
			Assert.True(before);
			Assert.False(afterPage);
			Assert.False(afterService);
			Assert.True(warning);
		}

		[Fact]
		public void UpdateNowRunsServiceUpdate()
		{
			// Stays MinValue until the first main-window tick records the real value.
			DateTime before = DateTime.MinValue;
			uint vdbBefore = 0, vdbAfter = 0;
			bool clicked = false, refreshed = false;
			Start(form =>
			{
				if (Answer(form, DialogResult.Cancel) || !(form is MainForm main))
				{
					return;
				}
				// The first tick records the state and presses Update now. clicked makes sure the
				// button is pressed only once.
				if (!clicked)
				{
					before = Program.lastUpdate;
					vdbBefore = Program.versions.Vdb;
					clicked = true;
					((Button)main.mainupdate.Controls.Find("bUpdateNow", true)[0]).PerformClick();
				}
				else if (Program.lastUpdate > before && Program.lastUpdate > DateTime.Now.AddMinutes(-1))
				{
					// Reached only when lastUpdate is newer than the recorded value and within the
					// last minute. Until then the ticks keep polling, up to the 30 s close-down.
					refreshed = true;
					vdbAfter = Program.versions.Vdb;
					main.Close();
				}
			}, "-SHOWAUTOUPDATE");
			Assert.True(refreshed);
			// The virus database version must strictly increase.
			Assert.True(vdbAfter > vdbBefore);
		}

		[Fact]
		public void QuarantinePageListsFoundInfection()
		{
			// The mail is written into the service's data folder.
			string mail = Path.Combine(_service.Data, "infected.eml");
			// An ASCII mail with a Subject header and a body holding the EICAR test string.
			File.WriteAllText(mail, "Subject: test\n\nX5O!P%@AP[4\\PZX54(P^)7CC)7}$" + "EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*\n", Encoding.ASCII);
			bool malware = false, inQuarantine = false;
			uint sigId = 0, spam = 0;
			string sigName = "";
			// The service scans the mail over the pipe and reports through ref parameters. Only
			// inQuarantine is asserted.
			new CAlreRiaClientComm(16387).ScanEmailCommand(mail, false, "test", "", "", "", 0, "", ref malware, ref sigId, ref sigName, ref inQuarantine, ref spam);
			Assert.True(inQuarantine);
			// count is nullable, so a run that never sees the main window leaves it null and the
			// final Equal fails.
			uint? count = null;
			string[] listed = null;
			Start(form =>
			{
				if (!Answer(form, DialogResult.Cancel) && form is MainForm main)
				{
					count = main.mainviruslist.GetInfectionCount();
					// Collects the FileName cell of every row of the quarantine grid.
					listed = ((DataGridView)main.mainviruslist.Controls["dgvViruslist"]).Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells["FileName"].Value).ToArray();
					main.Close();
				}
			}, "-VIRUSFOUND");
			Assert.Contains("infected.eml", listed);
			// The count the page reports must equal the number of rows it shows.
			Assert.Equal((uint)listed.Length, count);
		}

		[Fact]
		public void PrerequisiteInstallationShowsFirst()
		{
			bool shown = false, mainAfter = false;
			// The value is cleared as soon as the prerequisite window is seen, which leaves it
			// empty for later tests.
			Registry.SetValue(Key, "PrerequisiteInstallation", "CoreInstaller.exe");
			Start(form =>
			{
				if (form is PrerequisiteInstallation)
				{
					shown = true;
					Registry.SetValue(Key, "PrerequisiteInstallation", "");
				}
				else if (!Answer(form, DialogResult.Cancel) && form is MainForm)
				{
					// True only if the prerequisite window appeared before the main window.
					mainAfter = shown;
					form.Close();
				}
			});
			Assert.True(mainAfter);
		}

		[Fact]
		public void SecurityCenterOptions()
		{
			bool onAccess = true, pua;
			// The callback does nothing, so /Disable has to exit with code 0 on its own. The
			// service's on-access state is then read back.
			Assert.Equal(0, Start(form => { }, "/Disable"));
			Program.scanSettings.ReadOnAccess(out onAccess, out pua);
			Assert.False(onAccess);
			// -enable turns on-access scanning back on.
			Assert.Equal(0, Start(form => { }, "-enable"));
			Program.scanSettings.ReadOnAccess(out onAccess, out pua);
			Assert.True(onAccess);
			// The /Update run waits until lastUpdate moves past this value before it records the
			// page.
			DateTime before = Program.lastUpdate;
			DisplayNavi.NaviPage page = DisplayNavi.NaviPage.Unknown;
			Start(form =>
			{
				if (!Answer(form, DialogResult.Cancel) && form is MainForm main && Program.lastUpdate > before)
				{
					page = main.displaynavi.currentPage;
					main.Close();
				}
			}, "/Update");
			Assert.Equal(DisplayNavi.NaviPage.Update, page);
			Assert.True(Program.lastUpdate > before);
		}
	
		[Fact]
		public void GuardSwitchAsksForAdminPassword()
		{
			// A protocol helper of the test's own, used to set an admin password before the GUI
			// starts.
			RenmeVia.ProtoHelper helper = new RenmeVia.ProtoHelper(new RenmeVia.PipeCommands(16385u), () => "", () => false, () => { });
			Assert.True(helper.SetSettings(new RenmeVia.settings.ExtrasSettings(helper).SetAdminPasswd("secret")));
			bool asked = false, onAccess = true, restored = false;
			int step = 0;
			Start(form =>
			{
				// The password dialog is answered with the password that was set above.
				if (form is AuthorizationForm)
				{
					asked = true;
					form.Controls.Find("txtPassword", true)[0].Text = "secret";
					form.DialogResult = DialogResult.OK;
				}
				else if (!Answer(form, DialogResult.Cancel) && form is MainForm main && step++ == 0)
				{
					// After this tick: the password dialog runs a loop of its own.
					main.BeginInvoke(new MethodInvoker(() => Click(main.mainstatus.Controls["cbOnAccess"])));
				}
				else if (form is MainForm && asked && Application.OpenForms.OfType<AuthorizationForm>().All(f => !f.Visible))
				{
					// Runs only once no password dialog is visible. After the authorised click,
					// on-access must read off.
					Program.scanSettings.ReadOnAccess(out onAccess, out bool pua);
					// Switches on-access back on and clears the password. Because of &&, the
					// password is cleared only if the first call succeeds.
					restored = Program.protoHelper.SetSettings(Program.scanSettings.SetOnAccess(true)) && Program.protoHelper.SetSettings(Program.SetPassword(""));
					form.Close();
				}
			});
			Assert.True(asked);
			Assert.False(onAccess);
			Assert.True(restored);
			// The test's own helper confirms that the password has been removed.
			Assert.False(helper.IsAdminPasswordSet());
		}
	}
}
