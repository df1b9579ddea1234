/*
 * Licence, version, language, activation, support file and edition tests for the evlevel GUI. They
 * are driven by the Gui helper: Start runs CProgram.Main on its own thread, Window and Answer wait
 * for windows and message boxes, Post starts handlers that open modal windows without blocking,
 * and Ui runs code on the GUI thread. The ServiceFixture and the licence server of
 * AntivirusLicenceTests are shared with the rest of the "service" collection. Dispose stops any
 * GUI still open so the next test starts without one.
 */
extern alias evlevelgui;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using evlevelgui::evlevel;
using evlevelgui::renmevia;
using Xunit;

namespace Security.Tests
{
	[Collection("service")]
	public class EvlevelLicenceTests : IDisposable
	{
		private readonly ServiceFixture _service;

		private readonly AntivirusLicenceTests.LicenceServer _licence;

		/// <summary>
		/// xUnit injects both fixtures.
		/// </summary>
		public EvlevelLicenceTests(ServiceFixture service, AntivirusLicenceTests.LicenceServer licence)
		{
			_service = service;
			_licence = licence;
		}

		public void Dispose()
		{
			// The GUI is stopped only if a main form exists and is not yet disposed.
			if (CMainForm.mainform != null && !CMainForm.mainform.IsDisposed)
			{
				Gui.Stop();
			}
		}

		/// <summary>
		/// Reads the form's lText label on the form's own thread.
		/// </summary>
		private static string Text(Form form) => Gui.Ui(form, () => form.Controls["lText"].Text);

		[Fact]
		public void LicenceListIsEmptyAndAddedLicenceIsRefused()
		{
			Gui.Start("-SHOWLICENSE");
			CLicense licence = Gui.Window<CLicense>();
			// No licence is installed, so the licence list starts out empty.
			Assert.Equal(0, Gui.Ui(licence, () => Gui.F<ListView>(licence, "lvLicenses").Items.Count));
			string file = Path.GetTempFileName();
			// A licence file with two keys, which the service refuses as invalid.
			File.WriteAllText(file, "SERIAL=1\nOWNER=test\n");
			// Posted, because the FileOk handler opens a message box that would block a waiting Ui
			// call.
			Gui.Post(licence, () =>
			{
				Gui.F<OpenFileDialog>(licence, "openLicenseFile").FileName = file;
				// The handler is called directly, so no real file dialog is shown.
				Gui.Call(licence, "openLicenseFile_FileOk", null, new CancelEventArgs());
			});
			// Answer waits for the message box, closes it and returns its text.
			Assert.Contains(CLanguage.Get(vuText.LicenseNichtHinzugefuegt), Gui.Answer(DialogResult.OK));
			// The service log must record the refusal.
			Assert.Contains("licence refused: invalid", _service.Log("guardx"));
			Gui.Post(licence, () => Gui.Click(Gui.F<Control>(licence, "bClean")));
			// Cleaning an empty list reports that all licences are valid.
			Assert.Contains(CLanguage.Get(vuText.LicenseAlleLizenzenGueltig), Gui.Answer(DialogResult.OK));
			Gui.Ui(licence, () => licence.Close());
			File.Delete(file);
		}

		[Fact]
		public void VersionInfoShowsServiceVersionsAndLanguageChoiceIsSaved()
		{
			Gui.Start();
			CMainForm main = Gui.Main;
			Gui.Post(main, () => Gui.Call(main, "versionsinformationenToolStripMenuItem_Click", null, EventArgs.Empty));
			CVersInfo info = Gui.Window<CVersInfo>();
			// The version window must show the database version and the service version that the
			// pipe client holds.
			Assert.Contains(CLanguage.Get(vuText.VersInfoVirendatenbank) + " " + CProgram.pipeClient.ver_vdb, Text(info));
			Assert.Contains(CLanguage.Get(vuText.VersInfoProduktversion) + " " + CProgram.pipeClient.ver_service, Text(info));
			Gui.Ui(info, () => info.Close());
			Gui.Post(main, () => Gui.Call(main, "spracheToolStripMenuItem_Click", null, EventArgs.Empty));
			CChooseLanguage language = Gui.Window<CChooseLanguage>();
			try
			{
				// Selecting "DE" and clicking OK must switch the GUI language.
				Gui.Ui(language, () => ((ComboBox)language.Controls["cbLanguage"]).SelectedItem = "DE");
				Gui.Ui(language, () => Gui.Click(language.Controls["bOK"]));
				// The language changes asynchronously, so the test polls for it.
				Gui.Wait(() => CProgram.Language == "DE");
				// The choice file stores the language in lower case.
				Assert.Equal("de", File.ReadAllText(CLanguage.ChoiceFile));
			}
			finally
			{
				// Deleting the choice file and reloading resets CProgram.Language for later tests.
				File.Delete(CLanguage.ChoiceFile);
				CLanguage.LoadGuiLanguage(ref CProgram.Language);
			}
		}

		[Fact]
		public void ActivationIsRefusedByLicenceServer()
		{
			Gui.Start();
			CMainForm main = Gui.Main;
			Gui.Post(main, () => Gui.Call(main, "lizenzschlüsselToolStripMenuItem_Click", null, EventArgs.Empty));
			CLicense licence = Gui.Window<CLicense>();
			Gui.Post(licence, () => Gui.Call(licence, "bAddActivationKey_Click", null, EventArgs.Empty));
			CActivation activation = Gui.Window<CActivation>();
			Gui.Ui(activation, () =>
			{
				// Every required field except mail and country is filled with "1".
				foreach (string box in new[] { "tbCode", "tbFirstName", "tbLastName", "tbStreet", "tbNumber", "tbZipCode", "tbCity", "tbPhone" })
				{
					Gui.F<TextBox>(activation, box).Text = "1";
				}
				Gui.F<TextBox>(activation, "tbMail").Text = "a@b.example";
				Gui.F<ComboBox>(activation, "cbCountry").SelectedIndex = 1;
			});
			// Posted, because submitting shows a message box.
			Gui.Post(activation, () => Gui.Call(activation, "bSubmit_Click", null, EventArgs.Empty));
			Assert.Contains(CLanguage.Get(vuText.ActivateErrorAktivierungsCode), Gui.Answer(DialogResult.OK));
			string line;
			// Reads licence server lines until one contains "registrierung". The loop also stops
			// when Next returns null, and EndsWith then fails.
			while ((line = _licence.Next()) != null && !line.Contains("registrierung"))
			{
			}
			Assert.EndsWith("registrierung: error_code", line);
			Gui.Ui(activation, () => activation.Close());
			Gui.Ui(licence, () => licence.Close());
			// Left to the finalizer, Mono's Form.Dispose fails there and ends the process.
			Gui.Ui(main, () => { activation.Dispose(); licence.Dispose(); });
		}

		[Fact]
		public void SupportFileIsSavedAndMissingManualAndTermsAreReported()
		{
			Gui.Start();
			CMainForm main = Gui.Main;
			// The archive is written into the service's data folder.
			string zip = Path.Combine(_service.Data, "support.zip");
			Gui.Ui(main, () =>
			{
				Gui.F<SaveFileDialog>(main, "saveSupportFile").FileName = zip;
				// Calls the FileOk handler directly, in place of the save dialog.
				Gui.Call(main, "saveSupportFile_FileOk", null, new CancelEventArgs());
			});
			// The support archive must contain guardx.conf.
			Assert.Contains("guardx.conf", System.IO.Compression.ZipFile.OpenRead(zip).Entries.Select(entry => entry.FullName));
			Gui.Post(main, () => Gui.Call(main, "handbuchToolStripMenuItem_Click", null, EventArgs.Empty));
			// Both the manual and the terms are missing, and each is reported in a message box.
			Assert.Contains(CLanguage.Get(vuText.MainFormKeinHandbuch), Gui.Answer(DialogResult.OK));
			Gui.Post(main, () => Gui.Call(main, "abgToolStripMenuItemToolStripMenuItem_Click", null, EventArgs.Empty));
			Assert.Contains(CLanguage.Get(vuText.ShowLogAgbKeineAgbs), Gui.Answer(DialogResult.OK));
		}

		[Fact]
		public void IsmxIsRefusedForAnotherEdition()
		{
			// A copy of the shipped specifications with product/apptype replaced by 4100. The
			// service is then restarted.
			string spec = Path.Combine(_service.Data, "specifications.cfg");
			File.WriteAllLines(spec, File.ReadAllLines(guardxservice.Service.ShippedFile("specifications.cfg")).Select(l => l.StartsWith("product/apptype=") ? "product/apptype=4100" : l));
			_service.Stop();
			_service.Start();
			try
			{
				// Also when an action follows the host.
				foreach (string[] args in new[] { new[] { "-ISMX", "." }, new[] { "-ISMX", ".", "-SHOWVIRUSSCAN" } })
				{
					// Each run gets a new application domain. The Ismx object created there runs
					// the GUI inside that domain and sends its text back.
					AppDomain domain = AppDomain.CreateDomain("evlevel", null, AppDomain.CurrentDomain.SetupInformation);
					Ismx run = (Ismx)domain.CreateInstanceAndUnwrap(typeof(Ismx).Assembly.FullName, typeof(Ismx).FullName);
					// Both argument sets must show the refusal message, and the program must exit.
					Assert.Equal(CLanguage.Get(vuText.ProgrammKeineBerechtigtAktionDurchzuführen) + " exited", run.Start(args));
				}
			}
			finally
			{
				// finally removes the changed file and restarts the service for later tests.
				File.Delete(spec);
				_service.Stop();
				_service.Start();
			}
		}

		/// <summary>
		/// Derives from MarshalByRefObject so that calls from the test domain run in the new
		/// domain, which holds its own static Gui state.
		/// </summary>
		public class Ismx : MarshalByRefObject
		{
			public string Start(string[] args)
			{
				Gui.Start(args);
				// Waits up to 45 s for the message box.
				string text = Gui.Answer(DialogResult.OK, 45000);
				Gui.Stop();
				// If the box text contains the refusal message, only that message is returned. "
				// exited" is appended when no main form was ever made, giving a result such as "M
				// exited".
				return (text.Contains(CLanguage.Get(vuText.ProgrammKeineBerechtigtAktionDurchzuführen)) ? CLanguage.Get(vuText.ProgrammKeineBerechtigtAktionDurchzuführen) : text) + (CMainForm.mainform == null ? " exited" : "");
			}
		}
	}
}
