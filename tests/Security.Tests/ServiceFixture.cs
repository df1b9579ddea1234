extern alias evlevelgui;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
	/// <summary>
	/// Runs the service stand-in as its own process on a pipe name and data folder of the test's
	/// own, and points the clients at that pipe (GUARDX_PIPE).
	/// </summary>
	public class ServiceFixture : IDisposable
	{
		private Process _process;

		public readonly string Pipe = "guardx-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);

		public readonly string Data = Path.Combine(Path.GetTempPath(), "guardx-test-" + Guid.NewGuid().ToString("N"));

		/// <summary>
		/// The lab address of the tests' configuration, read before any web service client exists
		/// (under Mono the first one hides the program's settings).
		/// </summary>
		public static readonly string LabUrl = System.Configuration.ConfigurationManager.AppSettings["AnalyseLabUrl"];

		public ServiceFixture()
		{
			Environment.SetEnvironmentVariable("GUARDX_PIPE", Pipe);
			// Mono keeps HKEY_LOCAL_MACHINE there (read at the first use, so before any).
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Data, "registry"));
			// The antivirus GUI's Program holds a window mutex from its type initializer on, owned by
			// the thread that ran it: a thread that ends at once, so the GUI's starts in the tests find
			// the mutex abandoned, as a new process finds it free. Mono's WinForms posts the quit
			// message of Application.Exit (the end of the GUI's Main) to the thread that first used
			// WinForms when no main window is left: that thread too, so no later test's loop gets it.
			Thread init = new Thread(() =>
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(antivirus.Program).TypeHandle);
				// The evlevel GUI's web service client and its lab upload read their addresses before any
				// web service client exists.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(evlevelgui::evlevel.ActivationHandlerService).TypeHandle);
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(evlevelgui::evlevel.CMainViruslist).TypeHandle);
				new System.Windows.Forms.Control().Dispose();
			});
			init.Start();
			init.Join();
			Start();
		}

		public void Start()
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "guardxservice.exe");
			_process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --data \"" + Data + "\" --pipe " + Pipe + " --lab " + LabUrl) { UseShellExecute = false, RedirectStandardOutput = true });
			_process.StandardOutput.ReadLine();
			Thread.Sleep(200);
		}

		public void Stop()
		{
			if (!_process.HasExited)
			{
				_process.Kill();
				_process.WaitForExit();
			}
		}

		public string Log(string name) => File.ReadAllText(Path.Combine(Data, "log", name + ".log"));

		public void Dispose()
		{
			Stop();
		}
	}

	[CollectionDefinition("service")]
	public class ServiceCollection : ICollectionFixture<ServiceFixture>, ICollectionFixture<AntivirusLicenceTests.LicenceServer>, ICollectionFixture<AntivirusQuarantineTests.LabServer>
	{
	}
}
