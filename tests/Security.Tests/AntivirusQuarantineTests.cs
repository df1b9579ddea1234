/*
 * Runs the GUI's virus-list page on entries the service's scanner found, and acts on them: delete,
 * backup and restore, ignore, details with a zip save, and sending to the lab server. Infected
 * starts a scan through the protocol and polls the virus list until the file's folder appears. Run
 * then starts the GUI with -VIRUSFOUND, selects that row on the form's thread, runs the action,
 * and selects the row again to read the state it was left in. LabServer runs labserver.exe under
 * mono and reads one output line for each upload it answered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using antivirus;
using RenmeVia;
using RenmeVia.Viruslist;
using Xunit;
using static Security.Tests.AntivirusStartTests;

namespace Security.Tests
{
	/// <summary>
	/// The antivirus GUI's quarantine page (Program.Main with -VIRUSFOUND) on an entry the stand-in's
	/// scanner found, and sending to the lab stand-in.
	/// </summary>
	[Collection("service")]
	public class AntivirusQuarantineTests
	{
		private readonly LabServer _lab;

		private readonly ProtoHelper _helper = new ProtoHelper(new PipeCommands(16385u), () => "", () => false, () => { });

		public AntivirusQuarantineTests(ServiceFixture service, LabServer lab)
		{
			// The instance is discarded; only its constructor is wanted.
			new AntivirusStartTests(service);
			_lab = lab;
		}

		/// <summary>
		/// Scans a folder holding an EICAR file (made from two halves) and gives that file's path.
		/// </summary>
		private string Infected()
		{
			string folder = EvlevelTests.ScanFolder(), file = Path.Combine(folder, "sub", "eicar.com");
			Assert.Equal(Globals.ScanStartResult.OK, new RenmeVia.scans.ProtoScanProfiles(_helper).StartScan(new List<string> { folder }));
			// Polls at most 100 times with 100 ms between, about 10 s. A list entry keeps the
			// folder in FilePath, so the match is on the file's directory. If the entry never
			// appears, the loop just ends and the test fails later in Select.
			for (int i = 0; i < 100 && !new ViruslistHelper(_helper).GetViruslist(out _).Any(e => e.File?.FilePath == Path.GetDirectoryName(file)); i++)
			{
				Thread.Sleep(100);
			}
			return file;
		}

		/// <summary>
		/// Selects the file's entry in the page's list and gives it.
		/// </summary>
		private static Infection Select(MainViruslist list, string file)
		{
			// Rows are matched on FilePath joined with FileName, and Single throws unless exactly
			// one row has this path.
			DataGridViewRow row = ((DataGridView)list.Controls["dgvViruslist"]).Rows.Cast<DataGridViewRow>().Single(r => Path.Combine(((Infection)r.DataBoundItem).FilePath, ((Infection)r.DataBoundItem).FileName) == file);
			// The current cell is moved first and the selection cleared after, so this row ends up
			// as the only selected one.
			row.DataGridView.CurrentCell = row.Cells[1];
			row.DataGridView.ClearSelection();
			row.Selected = true;
			return (Infection)row.DataBoundItem;
		}

		/// <summary>
		/// Starts the GUI on the quarantine page and runs act once on its thread; every other window
		/// goes to dialog. Gives the file's entry as listed at the end.
		/// </summary>
		private static Infection Run(string file, Action<MainForm> act, Action<Form> dialog = null)
		{
			Infection entry = null;
			bool started = false;
			// Every window the GUI shows comes to this callback. Windows that Answer does not take
			// are either the MainForm or go to dialog.
			Start(form =>
			{
				if (Answer(form, DialogResult.Cancel))
				{
				}
				else if (form is MainForm main)
				{
					// The MainForm can reach the callback more than once, and started makes act
					// run only the first time.
					if (!started)
					{
						started = true;
						// BeginInvoke queues the work, so it runs on the form's thread after this
						// callback has returned.
						main.BeginInvoke(new MethodInvoker(() =>
						{
							Select(main.mainviruslist, file);
							act(main);
							// The entry is read after act so that it shows the state the action
							// left.
							entry = Select(main.mainviruslist, file);
							main.Close();
						}));
					}
				}
				else
				{
					dialog(form);
				}
			}, "-VIRUSFOUND");
			return entry;
		}

		[Fact]
		public void DeleteRemovesFile()
		{
			string file = Infected();
			Infection entry = Run(file, main => main.mainviruslist.PerformAction(action.QuarantineAction.Types.Action.Delete));
			Assert.False(File.Exists(file));
			Assert.Equal(State.Deleted, entry.EntryState);
		}

		[Fact]
		public void BackupAndDeleteThenRestore()
		{
			string file = Infected();
			State backedUp = State.UnknownState;
			Infection entry = Run(file, main =>
			{
				main.mainviruslist.PerformAction(action.QuarantineAction.Types.Action.BackupAndDelete);
				// The state is read between the backup and the restore. If the file still existed
				// there, Exists would be recorded and the assert would fail.
				backedUp = File.Exists(file) ? State.Exists : Select(main.mainviruslist, file).EntryState;
				main.mainviruslist.PerformAction(action.QuarantineAction.Types.Action.Restore);
			});
			Assert.Equal(State.BackedUp, backedUp);
			Assert.True(File.Exists(file));
			Assert.Equal(State.Exists, entry.EntryState);
		}

		[Fact]
		public void IgnoreFromEditMenuMarksEntry()
		{
			string file = Infected();
			bool enabled = false;
			Infection entry = Run(file, main =>
			{
				// The Edit menu is read while Run has the row selected.
				enabled = main.editToolStripMenuItem.Enabled;
				main.editToolStripMenuItem.DropDownItems["bIgnoreToolStripMenuItem"].PerformClick();
			});
			Assert.True(enabled && File.Exists(file));
			Assert.Equal(State.Ignored, entry.EntryState);
		}

		[Fact]
		public void DetailsShowTextAndSaveZip()
		{
			// The zip goes to the temp folder under a random name, so runs never share a file.
			string file = Infected(), zip = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip"), text = null;
			Run(file, main => main.mainviruslist.ShowDetails(), form =>
			{
				// Only the first VirusInfo window is handled; any later window, or one of another
				// type, is left alone.
				if (!(form is VirusInfo) || text != null)
				{
					return;
				}
				text = form.Controls["rtbVirusInfo"].Text;
				// The private saveBadFile dialog is never shown. Calling FileDialog.OnFileOk on it
				// raises its FileOk event as if the user had confirmed the name set just before.
				SaveFileDialog save = (SaveFileDialog)form.GetType().GetField("saveBadFile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				save.FileName = zip;
				typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(save, new object[] { new CancelEventArgs() });
				form.Close();
			});
			Assert.Contains("EICAR-Test-File", text);
			// The details text must end with the file's folder followed by CRLF.
			Assert.EndsWith(Path.GetDirectoryName(file) + "\r\n", text);
			using (ZipArchive archive = ZipFile.OpenRead(zip))
			{
				// The archive holds exactly one entry, whose name ends with "_eicar.com".
				Assert.EndsWith("_eicar.com", archive.Entries.Single().Name);
			}
		}

		[Fact]
		public void SendToLabWithAddressThenAlreadySent()
		{
			string file = Infected();
			List<bool> boxes = new List<bool>();
			bool asked = false;
			Infection entry = Run(file, main => main.mainviruslist.SendToLab(), form =>
			{
				// asked keeps the send dialog from being filled twice, and it is reset after each
				// message box so a reopened dialog gets filled again.
				if (form is SendRaltano send && !asked)
				{
					asked = true;
					((RadioButton)send.Controls["rbMail"]).Checked = true;
					// The first fill has no message box recorded yet, so it uses a text that is
					// not an address. After the service refuses it, the second fill uses a valid
					// address.
					send.Controls["tbEmail"].Text = boxes.Count == 0 ? "no address" : "user@example.org";
					// The click is queued, so the Yes handler runs after this callback has
					// returned.
					send.BeginInvoke(new MethodInvoker(() => Click(send.Controls["bYes"])));
				}
				else if (form.GetType().Name == "MessageBoxForm")
				{
					// Whether the send dialog is still open (the address refused).
					boxes.Add(Application.OpenForms.OfType<SendRaltano>().Any());
					asked = false;
					form.Close();
				}
			});
			// The first box comes while the send dialog is still open, after the refused address.
			// The second comes after the dialog has closed, once the send went through.
			Assert.Equal(new[] { true, false }, boxes);
			Assert.Matches("OK email=user@example.org file=eicar.com", _lab.Next());
			// Uploading the same entry again is expected to throw AllItemsSentException.
			Assert.Throws<AllItemsSentException>(() => new ViruslistHelper(_helper).uploadVirus(new List<uint> { entry.ID }, null));
		}

		[Fact]
		public void SendToLabFailsWithoutLab()
		{
			string file = Infected();
			// Last picks the newest list entry for the file's folder.
			uint id = new ViruslistHelper(_helper).GetViruslist(out _).Last(e => e.File?.FilePath == Path.GetDirectoryName(file)).Id;
			// With the lab process killed, the upload must give false; the finally block starts
			// the lab again for later tests.
			_lab.Dispose();
			try
			{
				Assert.False(new ViruslistHelper(_helper).uploadVirus(new List<uint> { id }, null));
			}
			finally
			{
				_lab.Start();
			}
		}

		/// <summary>
		/// The lab stand-in on the port of the service stand-in's lab address (ServiceFixture).
		/// </summary>
		public class LabServer : IDisposable
		{
			private Process _process;

			private Task<string> _line;

			/// <summary>
			/// A fresh temp folder for each LabServer, passed to the server as --dir.
			/// </summary>
			public readonly string Dir = Path.Combine(Path.GetTempPath(), "lab-" + Guid.NewGuid().ToString("N"));

			public LabServer()
			{
				Start();
			}

			public void Start()
			{
				// The port comes from ServiceFixture.LabUrl, so the service's uploads reach this
				// process. The first ReadLine blocks until the server writes its first line, so
				// Start returns only after the server is up.
				_process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "labserver.exe") + "\" --port " + new Uri(ServiceFixture.LabUrl).Port + " --dir \"" + Dir + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
				_process.StandardOutput.ReadLine();
			}

			/// <summary>
			/// The next upload the server answered, or null after 10 s.
			/// </summary>
			public string Next()
			{
				// A read started earlier is reused if one is still pending. Otherwise a new line
				// read begins.
				_line = _line ?? _process.StandardOutput.ReadLineAsync();
				// Waits at most 10000 ms and gives null if no line came in that time.
				string line = _line.Wait(10000) ? _line.Result : null;
				_line = null;
				return line;
			}

			public void Dispose()
			{
				// WaitForExit makes sure the process has ended before Start runs a new one on the
				// same port.
				_process.Kill();
				_process.WaitForExit();
			}
		}
	}
}
