/*
 * Drives the GUI's scan page, opened with -SHOWVIRUSSCAN, against the service's scanner. Each test
 * passes Start a callback that sees every window shown and keeps a step counter for its visits to
 * MainForm. Actions that open further windows are queued with BeginInvoke so they run after the
 * callback returns. Reflection reaches private handlers and fields. The tests cover adding a
 * profile through AddScan and scanning it to the end, the prompts for empty or excluded paths,
 * pause/resume/stop/delete, and editing a profile's paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using antivirus;
using RenmeVia.scans.scanprofile;
using Xunit;
using static Security.Tests.AntivirusStartTests;

namespace Security.Tests
{
	/// <summary>
	/// The scan page of the antivirus GUI (Program.Main) against the stand-in's scanner.
	/// </summary>
	[Collection("service")]
	public class AntivirusScanTests
	{
		public AntivirusScanTests(ServiceFixture service)
		{
			new AntivirusStartTests(service);
		}

		/// <summary>
		/// Looks only at non-public instance fields declared on the object's own runtime type.
		/// </summary>
		private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

		[Fact]
		public void AddedProfileScansFolder()
		{
			// "T" plus six hex digits gives a profile name that no earlier run or test used.
			string folder = EvlevelTests.ScanFolder(), name = "T" + Guid.NewGuid().ToString("N").Substring(0, 6);
			bool listed = false, done = false;
			string[] sorted = null, reloaded = null;
			ScanDetails details = default;
			int step = 0;
			Start(form =>
			{
				if (form is AddScan add)
				{
					add.Controls["tbName"].Text = name;
					((CheckedFileTreeView)add.Controls["tvPaths"]).SetCheckedPaths(new[] { folder });
					Click(add.Controls["bOk"]);
				}
				else if (form is MainScanDetails scan)
				{
					// The window's own query resumes through Mono's synchronization context, bound to
					// WinForms' first thread (ServiceFixture): the test asks as the window does.
					details = new RenmeVia.scans.ProtoScanProfiles(Program.protoHelper).QueryScanProgress(name);
					// done is set from this query and also decides whether the window is closed
					// now. Until the state is Finished, the window stays open and is checked again
					// the next time it comes here.
					if (done = details.state == State.Finished)
					{
						scan.Close();
					}
				}
				else if (!Answer(form, DialogResult.Cancel) && form is MainForm main)
				{
					ScanProfile profile = main.mainscan.GetScanprofileFromId(name);
					if (step == 0)
					{
						// All four built-in profile ids must be present before anything is added.
						listed = new[] { "QUICK", "STANDARD", "FULL", "REMOVEABLE" }.All(id => main.mainscan.GetScanprofileFromId(id) != null);
						// Sorted by the title's header, the list keeps that order when it reloads.
						DataGridView grid = Field<DataGridView>(main.mainscan, "dgvScanProfiles");
						// Row index -1 marks a click on the Title column's header, which sorts the
						// list by title.
						main.mainscan.GetType().GetMethod("DgvScanProfiles_ColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.mainscan, new object[] { grid, new DataGridViewCellMouseEventArgs(grid.Columns["Title"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
						sorted = grid.Rows.Cast<DataGridViewRow>().Select(row => ((ScanProfile)row.DataBoundItem).Title).ToArray();
						main.mainscan.LoadScanProfiles();
						reloaded = grid.Rows.Cast<DataGridViewRow>().Select(row => ((ScanProfile)row.DataBoundItem).Title).ToArray();
						// Queued, so the AddScan window opens after this callback returns and is
						// handled by the first branch.
						main.BeginInvoke(new MethodInvoker(() => Click(Field<Control>(main.mainscan, "bScanAdd"))));
					}
					else if (step == 1 && profile != null)
					{
						// Starts the scan only once the profile saved by AddScan is listed.
						main.BeginInvoke(new MethodInvoker(() => main.mainscan.StartScan(profile)));
					}
					else if (done)
					{
						main.Close();
					}
					// Worked through: a visit at step 0 always moves to 1. At 1 it moves to 2 only
					// when the new profile is found. At 2 it stays and closes the form once done
					// is set.
					step = step == 0 || profile != null && step == 1 ? step + 1 : step;
				}
			}, "-SHOWVIRUSSCAN");
			Assert.True(listed);
			Assert.Equal(sorted, reloaded);
			// The scanned folder is expected to hold three files, one of them infected.
			Assert.Equal(3, details.filesScanned);
			Assert.Equal(1, details.infectionsFound);
		}

		[Fact]
		public void EmptyPathsAndExclusionsAsk()
		{
			string folder = EvlevelTests.ScanFolder();
			RenmeVia.ProtoHelper helper = new RenmeVia.ProtoHelper(new RenmeVia.PipeCommands(16385u), () => "", () => false, () => { });
			// Excludes the whole scan folder before the GUI starts; the exclusions are emptied
			// again after Start returns.
			Assert.True(helper.SetSettings(new RenmeVia.settings.ExclusionSettings(helper).SetFileExclusions(new List<string> { folder })));
			List<int> boxes = new List<int>();
			HashSet<Form> seen = new HashSet<Form>();
			bool started = true;
			int step = 0;
			Start(form =>
			{
				if (form.GetType().Name == "MessageBoxForm")
				{
					Button[] buttons = form.Controls.OfType<Button>().ToArray();
					// A message box can reach the callback more than once, and seen makes sure it
					// is counted and answered only the first time. Its last button is clicked.
					if (seen.Add(form))
					{
						boxes.Add(buttons.Length);
						buttons.Last().PerformClick();
					}
				}
				else if (!Answer(form, DialogResult.Cancel) && form is MainForm main)
				{
					// The second attempt waits until the first attempt's box has been answered.
					if (step == 0 || step == 1 && boxes.Count == 1)
					{
						// Step 0 starts with no paths and step 1 with the excluded folder. The
						// expected boxes are one with one button, then one with two buttons and
						// one with one button, giving 1, 2, 1.
						List<string> paths = step++ == 0 ? new List<string>() : new List<string> { folder };
						// started begins true and is ANDed with each result, so any refused start
						// makes it false.
						main.BeginInvoke(new MethodInvoker(() => started &= main.mainscan.StartScan(paths)));
					}
					else if (boxes.Count == 3)
					{
						// The form closes once all three boxes have been seen.
						main.Close();
					}
				}
			}, "-SHOWVIRUSSCAN");
			helper.SetSettings(new RenmeVia.settings.ExclusionSettings(helper).SetFileExclusions(new List<string>()));
			Assert.False(started);
			Assert.Equal(new[] { 1, 2, 1 }, boxes);
		}
		[Fact]
		public void PauseResumeStopAndDelete()
		{
			string folder = EvlevelTests.ScanFolder(), name = "T" + Guid.NewGuid().ToString("N").Substring(0, 6);
			// The 5000 clean files keep the scan running long enough to be paused, resumed and
			// stopped.
			for (int i = 0; i < 5000; i++)
			{
				System.IO.File.WriteAllText(System.IO.Path.Combine(folder, i + ".txt"), "clean");
			}
			List<State> states = new List<State>();
			bool deleted = false;
			Start(form =>
			{
				// The whole sequence runs synchronously within a single visit to MainForm, and the
				// form is closed at the end of it.
				if (!Answer(form, DialogResult.Cancel) && form is MainForm main)
				{
					RenmeVia.scans.ProtoScanProfiles scans = new RenmeVia.scans.ProtoScanProfiles(Program.protoHelper);
					core.ScanProfile added = new core.ScanProfile { ProfileName = name, Paths = { folder } };
					scans.AddScanProfile(added);
					main.mainscan.LoadScanProfiles();
					ScanProfile profile = main.mainscan.GetScanprofileFromId(name);
					main.mainscan.StartScan(profile);
					main.mainscan.PauseScan(name);
					states.Add(scans.QueryScanProgress(name).state);
					main.mainscan.ResumeScan(name);
					states.Add(scans.QueryScanProgress(name).state);
					main.mainscan.StopScan(name);
					states.Add(scans.QueryScanProgress(name).state);
					// The private DeleteProfile is called directly through reflection.
					main.mainscan.GetType().GetMethod("DeleteProfile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.mainscan, new object[] { profile });
					deleted = main.mainscan.GetScanprofileFromId(name) == null;
					main.Close();
				}
			}, "-SHOWVIRUSSCAN");
			Assert.Equal(new[] { State.Paused, State.Running, State.Aborted }, states.ToArray());
			Assert.True(deleted);
		}
		[Fact]
		public void EditAddsPath()
		{
			string first = EvlevelTests.ScanFolder(), second = EvlevelTests.ScanFolder(), name = "T" + Guid.NewGuid().ToString("N").Substring(0, 6);
			List<string> paths = null;
			int step = 0;
			Start(form =>
			{
				if (form is AddScan edit)
				{
					((CheckedFileTreeView)edit.Controls["tvPaths"]).SetCheckedPaths(new[] { second });
					Click(edit.Controls["bOk"]);
				}
				else if (!Answer(form, DialogResult.Cancel) && form is MainForm main)
				{
					ScanProfile profile = main.mainscan.GetScanprofileFromId(name);
					// The first visit adds the profile through the protocol, reloads the list and
					// queues the private OpenEditDialog. The AddScan branch then checks the second
					// folder and confirms. Later visits wait until the reloaded profile lists more
					// than one path.
					if (step++ == 0)
					{
						new RenmeVia.scans.ProtoScanProfiles(Program.protoHelper).AddScanProfile(new core.ScanProfile { ProfileName = name, Paths = { first } });
						main.mainscan.LoadScanProfiles();
						profile = main.mainscan.GetScanprofileFromId(name);
						main.BeginInvoke(new MethodInvoker(() => main.mainscan.GetType().GetMethod("OpenEditDialog", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main.mainscan, new object[] { profile })));
					}
					else if (profile.Paths.Count > 1)
					{
						paths = profile.Paths;
						main.Close();
					}
				}
			}, "-SHOWVIRUSSCAN");
			// Both sides are sorted, so the order of the paths does not matter.
			Assert.Equal(new[] { first, second }.OrderBy(path => path), paths.OrderBy(path => path));
		}
	}
}
