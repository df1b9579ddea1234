/*
 * Quarantine tests for the evlevel GUI. Infected writes an EICAR file into a new temp folder, has
 * the service scan it over the pipe and waits until the virus list holds it. It then starts the
 * GUI with -VIRUSFOUND and returns that file's row. Act runs a virus-list handler on the selected
 * row and waits for the row's state column. The tests then check the disk, the quarantine folder,
 * zip archives and the lab server's log.
 */
extern alias evlevelgui;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using evlevelgui::evlevel;
using evlevelgui::renmevia;
using Xunit;

namespace Security.Tests
{
	[Collection("service")]
	public class EvlevelQuarantineTests : IDisposable
	{
		private readonly ServiceFixture _service;

		private readonly AntivirusQuarantineTests.LabServer _lab;

		public EvlevelQuarantineTests(ServiceFixture service, AntivirusQuarantineTests.LabServer lab)
		{
			_service = service;
			_lab = lab;
		}

		public void Dispose()
		{
			if (CMainForm.mainform != null && !CMainForm.mainform.IsDisposed)
			{
				Gui.Stop();
			}
		}

		/// <summary>
		/// Scans a temp folder holding an EICAR file (made here from two halves), then starts the GUI
		/// with -VIRUSFOUND and gives the list row of that file.
		/// </summary>
		private ListViewItem Infected(out string file, out CMainForm main)
		{
			// Each call uses its own folder named from 8 hex digits of a new GUID.
			string path = file = Path.Combine(Path.GetTempPath(), "evq-" + Guid.NewGuid().ToString("N").Substring(0, 8), "eicar.com");
			Directory.CreateDirectory(Path.GetDirectoryName(file));
			File.WriteAllText(file, "X5O!P%@AP[4\\PZX54(P^)7CC)7}$" + "EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*");
			CPipeMethods pipe = new CPipeMethods();
			Assert.True(pipe.Open(".", 16385u, 0));
			// The scan is named after the folder, so it is unique for each call.
			Assert.True(pipe.startScan("EVQ" + Path.GetFileName(Path.GetDirectoryName(file)), new[] { Path.GetDirectoryName(file) }));
			// Waits until the service's virus list holds an entry whose path (column 1) is this
			// file.
			Gui.Wait(() => pipe.getViruslist().Any(entry => entry[1] == path));
			Gui.Start("-VIRUSFOUND");
			CMainForm form = main = Gui.Main;
			ListView list = Gui.F<ListView>(main.mainviruslist, "lvViruslist");
			// Returns null until the virus list page is visible and has the row, so Wait keeps
			// polling. After 20 s it throws TimeoutException.
			return Gui.Wait(() => Gui.Ui(form, () => form.mainviruslist.Visible ? list.Items.Cast<ListViewItem>().FirstOrDefault(item => item.SubItems[1].Text == path) : null));
		}

		/// <summary>
		/// Selects the row, runs the handler, agrees to its question (if it asks) and waits for the row's state.
		/// </summary>
		private static void Act(CMainForm main, ListViewItem item, Action<object, EventArgs> handler, string state, bool asks = true)
		{
			// Selection and handler run in one posted call, because the handler may ask a modal
			// question.
			Gui.Post(main, () => { item.Selected = true; handler(null, EventArgs.Empty); });
			if (asks)
			{
				// The question's text contains the language key "MainViruslistMsg". Answering Yes
				// lets the action run.
				Assert.Contains("MainViruslistMsg", Gui.Answer(DialogResult.Yes));
			}
			// The row is looked up again by its Text, the entry id, and its column 3 must show the
			// expected state.
			Gui.Wait(() => Gui.Ui(main, () => Gui.F<ListView>(main.mainviruslist, "lvViruslist").Items.Cast<ListViewItem>().First(i => i.Text == item.Text).SubItems[3].Text == state));
		}

		[Fact]
		public void VirusFoundListsInfection()
		{
			ListViewItem item = Infected(out string file, out CMainForm main);
			// Columns 2 to 4 hold the signature name, the state and the action.
			Assert.Equal(new[] { "EICAR-Test-File", "EXIST", "BACKUP_AND_DELETE" }, Gui.Ui(main, () => new[] { item.SubItems[2].Text, item.SubItems[3].Text, item.SubItems[4].Text }));
		}

		[Fact]
		public void DeleteRemovesFileAndCleanListDropsIt()
		{
			ListViewItem item = Infected(out string file, out CMainForm main);
			// Delete without backup leaves the row as REMOVED_NOBACKUP and removes the file.
			Act(main, item, main.mainviruslist.bDeleteVirus_Click, "REMOVED_NOBACKUP");
			Assert.False(File.Exists(file));
			Gui.Ui(main, () => main.mainviruslist.bCleanBadlist_Click(null, EventArgs.Empty));
			// After cleaning, no row holds the file's path.
			Assert.DoesNotContain(Gui.Ui(main, () => Gui.F<ListView>(main.mainviruslist, "lvViruslist").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray()), file.Equals);
		}

		[Fact]
		public void BackupAndDeleteThenRestore()
		{
			ListViewItem item = Infected(out string file, out CMainForm main);
			// Backup-and-delete keeps a copy named with the row id and "_eicar.com" in the
			// quarantine folder.
			Act(main, item, main.mainviruslist.bDeleteAndSave_Click, "REMOVED");
			Assert.False(File.Exists(file));
			Assert.Single(Directory.GetFiles(Path.Combine(_service.Data, "quarantine"), item.Text + "_eicar.com"));
			// Copying back asks no question and returns the row to EXIST.
			Act(main, item, main.mainviruslist.bCopyBack_Click, "EXIST", false);
			Assert.True(File.Exists(file));
		}

		[Fact]
		public void VirusInfoShowsEntryAndSavesZip()
		{
			ListViewItem item = Infected(out string file, out CMainForm main);
			// The double-click handler opens the virus info window for the selected row.
			Gui.Post(main, () => { item.Selected = true; Gui.Call(main.mainviruslist, "lvViruslist_DoubleClick", null, EventArgs.Empty); });
			CVirusInfo info = Gui.Window<CVirusInfo>();
			string zip = file + ".zip";
			Gui.Ui(info, () =>
			{
				// The info text must name the infected file's folder.
				Assert.Contains(Path.GetDirectoryName(file), Gui.F<RichTextBox>(info, "rtbVirusInfo").Text);
				Gui.F<SaveFileDialog>(info, "saveBadFile").FileName = zip;
				Gui.Call(info, "saveBadFile_FileOk", null, new System.ComponentModel.CancelEventArgs());
			});
			Gui.Ui(info, info.Close);
			using (ZipArchive archive = ZipFile.OpenRead(zip))
			{
				// The zip holds one entry, named like the quarantine copy.
				Assert.Equal(item.Text + "_eicar.com", archive.Entries.Single().Name);
			}
		}

		[Fact]
		public void SendToLabRefusesBadAddressThenUploads()
		{
			ListViewItem item = Infected(out string file, out CMainForm main);
			Gui.Post(main, () => { item.Selected = true; main.mainviruslist.bSendRaltano_Click(null, EventArgs.Empty); });
			CSendRaltano send = Gui.Window<CSendRaltano>();
			// The address with spaces must be refused. The second one must be accepted and sent.
			foreach (string address in new[] { "user at example.org", "user@example.org" })
			{
				// Posted, because bYes_Click shows a message box.
				Gui.Post(send, () =>
				{
					Gui.F<RadioButton>(send, "rbMail").Checked = true;
					Gui.F<TextBox>(send, "tbEmail").Text = address;
					Gui.Call(send, "bYes_Click", null, EventArgs.Empty);
				});
				Assert.Contains(address.Contains(" ") ? "SendRaltanoUngueltigeEmail" : "MainViruslistNachrichtGesendet", Gui.Answer(DialogResult.OK));
			}
			// The lab server receives the mail address and an md5 sum.
			Assert.Contains("email=user@example.org md5sum=", _lab.Next());
			// Exactly one zip must have been uploaded.
			string zip = Directory.GetFiles(_lab.Dir, "*.zip", SearchOption.AllDirectories).Single();
			using (ZipArchive archive = ZipFile.OpenRead(zip))
			{
				Assert.Equal(item.Text + "_eicar.com", archive.Entries.Single().Name);
			}
		}
	}
}
