/*
 * Opens the Settings dialog and the dialogs it starts directly, with Program.protoHelper wired to
 * Program's own authorization delegates, and checks what they show and write through the service.
 * Get and Click reach private controls by reflection, and Open shows a page and pumps messages
 * once. Answer starts a WinForms timer whose ticks hand the innermost modal window to a handler
 * while ShowDialog or a modal click blocks the test. Tests that change service settings put them
 * back at the end, because the service is shared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using antivirus;
using RenmeVia;
using Xunit;

namespace Security.Tests
{
	/// <summary>
	/// The antivirus GUI's settings dialog and the dialogs it opens, joined to the stand-in as
	/// Program joins them (there is no licence); a timer answers the modal dialogs.
	/// </summary>
	[Collection("service")]
	public class AntivirusSettingsTests
	{
		public AntivirusSettingsTests(ServiceFixture service)
		{
			// Program.protoHelper is static and is set again in each test class instance.
			Program.protoHelper = new ProtoHelper(new PipeCommands(16385u), Program.GetAuthToken, Program.CheckAuthorization, Program.IncreaseNc);
			// Without an admin password this only makes the AuthorizationForm, as Program does.
			Assert.True(Program.CheckAuthorization());
		}

		private static T Get<T>(object owner, string field)
		{
			// Walks up the base types, because GetField with NonPublic does not return private
			// fields declared on a base class.
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (info != null)
				{
					return (T)info.GetValue(owner);
				}
			}
			throw new MissingFieldException(field);
		}

		private static void Click(object owner, string control)
		{
			// Raises the control's Click event through the protected OnClick.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(owner, control), new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// While a modal loop runs, the innermost modal window (a message box too) goes to answer
		/// at each tick.
		/// </summary>
		private static Timer Answer(Action<Form> answer)
		{
			// A WinForms timer ticks through the message loop, so it keeps ticking inside a modal
			// loop. Disposing the returned timer, as the tests do with using, stops the ticks.
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (sender, e) =>
			{
				// The last visible modal form in OpenForms is taken as the innermost one.
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Visible && open.Modal);
				if (form != null)
				{
					// Answered from the queue: a timer ticks no more while its tick runs.
					form.BeginInvoke(answer, form);
				}
			};
			timer.Start();
			return timer;
		}

		private static Settings Open(string page)
		{
			Settings settings = new Settings(page);
			settings.Show();
			// DoEvents lets the shown settings window handle its pending messages before controls
			// are read.
			Application.DoEvents();
			return settings;
		}

		[Fact]
		public void LogPageShowsAndWritesSettings()
		{
			Settings settings = Open("tpLog");
			LogSettingsPage page = Get<LogSettingsPage>(settings, "configLog");
			Assert.True(Get<CheckBox>(page, "cbLogfile").Checked);
			Assert.False(Get<CheckBox>(page, "cbLogLivescan").Checked);
			Click(page, "cbLogLivescan");
			// OK saves and closes, and the assert checks that the window was disposed.
			Click(settings, "bSubmitOK");
			Assert.True(settings.IsDisposed);
			settings = Open("tpLog");
			Assert.True(Get<CheckBox>(Get<LogSettingsPage>(settings, "configLog"), "cbLogLivescan").Checked);
			settings.Close();
			// Switches live-scan logging off again for later tests.
			Assert.True(Program.protoHelper.SetSettings(new RenmeVia.settings.LogSettings(Program.protoHelper).SetLogLiveScan(false)));
		}

		[Fact]
		public void LoadDefaultsResetsConfiguration()
		{
			// On-access is switched off first, so loading the defaults must switch it back on.
			Assert.True(Program.protoHelper.SetSettings(new RenmeVia.settings.ScanSettings(Program.protoHelper).SetOnAccess(false)));
			Program.MainForm = new MainForm(new string[2], null) { mainscan = new MainScan() };
			Settings settings = Open("tpExtras");
			// Yes answers the confirmation box; afterwards the settings window must be disposed.
			using (Answer(form => form.DialogResult = DialogResult.Yes))
			{
				Click(Get<ExtraSettingsPage>(settings, "configExtras"), "_buttonLoadDefaultConfig");
			}
			Assert.True(settings.IsDisposed);
			Assert.True(Program.protoHelper.ReadAllSettings().OnAccess);
		}

		[Fact]
		public void ProxyTestGivesServiceAnswer()
		{
			// Port 0 takes a free port. While the listener runs, the proxy test succeeds and the
			// dialog closes with OK.
			TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
			proxy.Start();
			int port = ((IPEndPoint)proxy.LocalEndpoint).Port;
			using (ProxyConfigurationDialog dialog = new ProxyConfigurationDialog("127.0.0.1", port.ToString(), "", ""))
			using (Answer(form => Click(form, "bOk")))
			{
				Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			}
			// With the listener stopped, the same test is refused.
			proxy.Stop();
			HashSet<Form> boxes = new HashSet<Form>();
			int clicks = 0;
			using (ProxyConfigurationDialog dialog = new ProxyConfigurationDialog("127.0.0.1", port.ToString(), "", ""))
			using (Answer(form =>
			{
				if (form != dialog)
				{
					boxes.Add(form);
					form.Close();
				}
				else if (clicks++ == 0)
					Click(form, "bOk");
				else
					form.DialogResult = DialogResult.Cancel;
			}))
			{
				Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
			}
			// The refusal is told in a message box and the dialog stays open.
			Assert.NotEmpty(boxes);
		}

		[Fact]
		public void PortFieldTakesDigitsOnly()
		{
			using (ProxyConfigurationDialog dialog = new ProxyConfigurationDialog("127.0.0.1", "", "", ""))
			{
				MethodInfo keyPress = typeof(TextBox).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
				KeyPressEventArgs letter = new KeyPressEventArgs('x'), digit = new KeyPressEventArgs('8');
				keyPress.Invoke(Get<DigitBox>(dialog, "tbPort"), new object[] { letter });
				keyPress.Invoke(Get<DigitBox>(dialog, "tbPort"), new object[] { digit });
				// A letter is marked handled, so it is dropped; a digit passes.
				Assert.True(letter.Handled);
				Assert.False(digit.Handled);
			}
		}

		[Fact]
		public void ProcessesDialogListsRunningPrograms()
		{
			// A running "sleep" process is started so that the process list has that name to
			// select.
			using (System.Diagnostics.Process sleep = System.Diagnostics.Process.Start("sleep", "60"))
			using (ShowProcesses dialog = new ShowProcesses())
			{
				Get<ListBox>(dialog, "lbAnzeige").SelectedItem = "sleep";
				using (Answer(form => Click(form, "bAdd")))
				{
					Assert.Equal(DialogResult.OK, dialog.ShowDialog());
				}
				// Add must close the dialog with OK and return just the selected name.
				Assert.Equal(new[] { "sleep" }, dialog.PathList);
				sleep.Kill();
			}
		}

		[Fact]
		public void AdminPasswordGuardsNextChange()
		{
			Settings settings = Open("tpExtras");
			ExtraSettingsPage extras = Get<ExtraSettingsPage>(settings, "configExtras");
			Click(extras, "_checkBoxEnablePassword");
			// Sets the password and its check field to the same text, then Apply stores it.
			Get<TextBox>(extras, "_textBoxPassword").Text = Get<TextBox>(extras, "_textBoxPasswordCheck").Text = "secret";
			Click(settings, "_buttonApply");
			Assert.True(Program.IsAdminPasswordSet());

			// Each prompt gets the next password: the wrong one is refused and the form asks again.
			string[] passwords = { "wrong", "secret", "secret" };
			int asked = 0;
			Click(Get<LogSettingsPage>(settings, "configLog"), "cbLogAll");
			using (Answer(form =>
			{
				// passwords[asked++] gives "wrong" to the first prompt and "secret" to the next.
				// The form asks again after a refusal, so the apply takes 2 prompts.
				Get<TextBox>(Assert.IsType<AuthorizationForm>(form), "txtPassword").Text = passwords[asked++];
				Click(form, "bOk");
			}))
			{
				Click(settings, "_buttonApply");
				Assert.Equal(2, asked);
				Assert.True(Program.protoHelper.ReadAllSettings().ScanLogAll);
				// Switching the protection off asks once more.
				Click(extras, "_checkBoxEnablePassword");
				// Turning the protection off and pressing OK gives the third prompt, after which
				// no password is set.
				Click(settings, "bSubmitOK");
			}
			Assert.Equal(3, asked);
			Assert.False(Program.IsAdminPasswordSet());
			// Puts ScanLogAll back to off for later tests.
			Assert.True(Program.protoHelper.SetSettings(new RenmeVia.settings.LogSettings(Program.protoHelper).SetScanLogAll(false)));
		}

		[Fact]
		public void LicensedOptionsStayLocked()
		{
			Settings settings = Open("tpUpdate");
			Assert.True(Program.protoHelper.ReadAllSettings().AutoUpdate);
			UpdateSettingsPage update = Get<UpdateSettingsPage>(settings, "configUpdate");
			ExclusionSettingsPage exclusions = Get<ExclusionSettingsPage>(settings, "configExclusions");
			// The service reports auto-update on, but the page shows it unchecked and disabled.
			Assert.False(Get<CheckBox>(update, "cbAutoUpdate").Checked);
			Assert.False(Get<CheckBox>(update, "cbAutoUpdate").Enabled);
			Assert.False(Get<Button>(update, "bProxy").Enabled);
			Assert.False(Get<Button>(exclusions, "bAddFile").Enabled);
			Assert.False(Get<Button>(exclusions, "bAddProcess").Enabled);
			Assert.False(Get<CheckBox>(Get<ExtraSettingsPage>(settings, "configExtras"), "_checkBoxSigQA").Enabled);
			// RetrieveSettings gives no settings from the locked pages, so saving changes nothing
			// there.
			Assert.Empty(update.RetrieveSettings().Settings);
			Assert.Empty(exclusions.RetrieveSettings().Settings);
			settings.Close();
		}
	}
}
