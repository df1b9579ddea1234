using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using prineren;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// The quarantine page of the main window (CDisplayNavi shows it, the Edit menu calls its
	/// handlers). It lists the service's infections and acts on the selected entries.
	/// </summary>
	public class CMainViruslist : UserControl
	{
		/// <summary>
		/// The address CSendRaltano hands over for sending entries to the lab.
		/// </summary>
		public string email = "";

		public CMainViruslist()
		{
			Location = new Point(9, 113);
			Name = "CMainViruslist";
			Size = new Size(711, 350);
			BackColor = CProgram.windowBackgroundColor;
			BackgroundImage = (Image)CProgram.VUImages["background_main"];
			lQuarantaene = new Label { AutoSize = true, BackColor = Color.Transparent, Location = new Point(20, 5), Text = CLanguage.Get(vuText.MainViruslistQuarantaene) };
			lvViruslist = new ListView { BackColor = Color.White, FullRowSelect = true, Location = new Point(20, 30), Size = new Size(671, 271), View = View.Details };
			lvViruslist.Columns.Add("ID", 40, HorizontalAlignment.Left);
			lvViruslist.Columns.Add(CLanguage.Get(vuText.MainViruslistDateiname), 250, HorizontalAlignment.Left);
			lvViruslist.Columns.Add(CLanguage.Get(vuText.MainViruslistVirusbeschreibung), 140, HorizontalAlignment.Left);
			lvViruslist.Columns.Add(CLanguage.Get(vuText.MainViruslistStatus), 110, HorizontalAlignment.Left);
			lvViruslist.Columns.Add(CLanguage.Get(vuText.MainViruslistEmpfehlung), 110, HorizontalAlignment.Left);
			lvViruslist.DoubleClick += lvViruslist_DoubleClick;
			Controls.Add(lQuarantaene);
			Controls.Add(lvViruslist);
			AddButton(CLanguage.Get(vuText.MainViruslistLoeschen), 20, bDeleteVirus_Click);
			AddButton(CLanguage.Get(vuText.MainViruslistSichernLoeschen), 155, bDeleteAndSave_Click);
			AddButton(CLanguage.Get(vuText.MainViruslistZurueckVerschieben), 290, bCopyBack_Click);
			AddButton(CLanguage.Get(vuText.MainViruslistClearList), 425, bCleanBadlist_Click);
			AddButton(CLanguage.Get(vuText.MainViruslistAnRaltanoSenden).Replace("%al", CProgram.analyselab), 560, bSendRaltano_Click);
		}

		private Label lQuarantaene;

		private ListView lvViruslist;

		private void AddButton(string text, int x, EventHandler click)
		{
			CMyTextButton button = new CMyTextButton { BackColor = Color.FromArgb(240, 240, 240), Location = new Point(x, 307), MyText = text, MyVisible = true, Size = new Size(130, 26) };
			button.Click += click;
			Controls.Add(button);
		}

		/// <summary>
		/// The lab's upload address: the setting "AnalyseLabUrl" of evlevel.exe.config, read before any
		/// web service client exists (under Mono the settings are gone once one was made).
		/// </summary>
		private static readonly string AnalyseLabUrl = ConfigurationManager.AppSettings["AnalyseLabUrl"] ?? RenmeVia.Globals.ANALYSELAB_RALTANO_URL;

		/// <summary>
		/// Names of CMEntryStatus (by number) and CMRemoverHint (by number) for the list.
		/// </summary>
		private static readonly string[] states = { "EXIST", "NOT_EXIST", "REMOVED", "REMOVED_NOBACKUP", "EMAIL", "EMAIL_NOBACKUP", "SHAREPOINT", "SHAREPOINT_REMOVED" };

		private static readonly string[] hints = { "UNDEFINED", "DELETE", "BACKUP_AND_DELETE", "CLEAN_SYSTEM", "TMP_IGNORE", "CANT_REMOVE", "POSSIBLE_NOVIRUS", "CALLRMV", "CALLRMVEX" };

		private static string nameOf(string[] names, string number)
		{
			int i;
			return int.TryParse(number, out i) && i >= 0 && i < names.Length ? names[i] : number;
		}

		/// <summary>
		/// Fills the list from the service's infection list (the selection stays on the same ids).
		/// </summary>
		public void getViruslist()
		{
			string[][] entries = CProgram.pipeClient.getViruslist();
			if (entries == null)
			{
				return;
			}
			List<string> selected = selectedIds();
			lvViruslist.BeginUpdate();
			lvViruslist.Items.Clear();
			foreach (string[] entry in entries)
			{
				ListViewItem item = new ListViewItem(new[] { entry[0], entry[1], entry[2], nameOf(states, entry[4]), nameOf(hints, entry[5]) });
				item.Tag = entry;
				item.Selected = selected.Contains(entry[0]);
				lvViruslist.Items.Add(item);
			}
			lvViruslist.EndUpdate();
		}

		/// <summary>
		/// Opens the virus information of the selected entry.
		/// </summary>
		private void lvViruslist_DoubleClick(object sender, EventArgs e)
		{
			if (lvViruslist.SelectedItems.Count == 0)
			{
				return;
			}
			string[] entry = (string[])lvViruslist.SelectedItems[0].Tag;
			string info = CLanguage.Get(vuText.MainViruslistInfoDateiname) + " " + System.IO.Path.GetFileName(entry[1]) + Environment.NewLine
				+ CLanguage.Get(vuText.MainViruslistInfoUrsprungspfad) + " " + System.IO.Path.GetDirectoryName(entry[1]) + Environment.NewLine
				+ CLanguage.Get(vuText.MainViruslistInfoVirusname) + " " + entry[2] + Environment.NewLine
				+ CLanguage.Get(vuText.MainViruslistInfoDatumZeit) + " " + CStaticFunctions.convertFiletimeToString(entry[3], true) + Environment.NewLine
				+ CLanguage.Get(vuText.MainViruslistInfoEmpfehlung) + " " + nameOf(hints, entry[5]);
			new CVirusInfo(info, entry[0], entry[4]).ShowDialog();
		}

		private List<string> selectedIds()
		{
			List<string> ids = new List<string>();
			foreach (ListViewItem item in lvViruslist.SelectedItems)
			{
				ids.Add(item.Text);
			}
			return ids;
		}

		/// <summary>
		/// Does the action (a CMVirusListAction number) on the selected entries and reloads the list;
		/// with a question (its text and the action's name), only once the user agrees.
		/// </summary>
		private void doAction(int action, vuText question = vuText.Unknown, vuText title = vuText.Unknown)
		{
			List<string> ids = selectedIds();
			if (ids.Count == 0 || (question != vuText.Unknown && !confirm(question, title)))
			{
				return;
			}
			if (!CProgram.pipeClient.viruslistAction(ids.ToArray(), action))
			{
				MessageBox.Show(CLanguage.Get(vuText.ErrorInfo), CLanguage.Get(vuText.Error), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			getViruslist();
		}

		private static bool confirm(vuText question, vuText title)
		{
			return MessageBox.Show(CLanguage.Get(question), CLanguage.Get(title), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		public void bCleanBadlist_Click(object sender, EventArgs e)
		{
			CProgram.pipeClient.cleanViruslist();
			getViruslist();
		}

		public void bClean_Click(object sender, EventArgs e)
		{
			doAction((int)CMVirusListAction.VLA_CLEAN_SYSTEM, vuText.MainViruslistMsgBereinigen, vuText.MainViruslistBereinigen);
		}

		public void bCopyBack_Click(object sender, EventArgs e)
		{
			doAction((int)CMVirusListAction.VLA_RESTORE);
		}

		public void bFileFree_Click(object sender, EventArgs e)
		{
			doAction((int)CMVirusListAction.VLA_TMP_IGNORE, vuText.MainViruslistMsgTmpFreigeben, vuText.MainViruslistTmpFreigeben);
		}

		public void bDeleteAndSave_Click(object sender, EventArgs e)
		{
			doAction((int)CMVirusListAction.VLA_BACKUP_AND_DELETE, vuText.MainViruslistMsgSichernLoeschen, vuText.MainViruslistSichernLoeschen);
		}

		public void bDeleteVirus_Click(object sender, EventArgs e)
		{
			doAction((int)CMVirusListAction.VLA_DELETE, vuText.MainViruslistMsgLoeschen, vuText.MainViruslistLoeschen);
		}

		public void bRemover_Click(object sender, EventArgs e)
		{
			doAction((int)CMVirusListAction.VLA_REMOVE, vuText.MainViruslistMsgVirusEntfernen, vuText.MainViruslistVirusEntfernen);
		}

		public void bAdviceSystem_Click(object sender, EventArgs e)
		{
			if (lvViruslist.SelectedItems.Count == 0 || !confirm(vuText.MainViruslistMsgEmpfehlungenDurchfuehren, vuText.MainViruslistEmpfehlungenDruchfuehren))
			{
				return;
			}
			// Each selected entry gets the action its recommendation (CMRemoverHint) names; the hints
			// 1 to 4 have the numbers of those actions.
			foreach (ListViewItem item in lvViruslist.SelectedItems)
			{
				int hint = Convert.ToInt32(((string[])item.Tag)[5]);
				if (hint >= 1 && hint <= 4)
				{
					CProgram.pipeClient.viruslistAction(new[] { item.Text }, hint);
				}
			}
			getViruslist();
		}

		/// <summary>
		/// Sends the selected entries to the lab: CSendRaltano asks (anonymous or with an address), the
		/// service gives the files (GET_BADFILE, zip and MD5 sums), which go to the lab as a form upload.
		/// </summary>
		public void bSendRaltano_Click(object sender, EventArgs e)
		{
			List<string> ids = selectedIds();
			email = "";
			if (ids.Count == 0)
			{
				return;
			}
			using (CSendRaltano dialog = new CSendRaltano())
			{
				if (dialog.ShowDialog() != DialogResult.Yes)
				{
					return;
				}
			}
			string zip = Path.Combine(Path.GetTempPath(), CProgram.productName + "_quarantine_" + DateTime.Now.ToString("ddMMyyyy_HHmmss") + ".zip");
			string[] md5 = new string[0];
			bool sent = CProgram.pipeClient.getBadFileAndMD5(zip, ids.ToArray(), ref md5) && upload(zip, md5);
			File.Delete(zip);
			string title = CLanguage.Get(vuText.MainViruslistRaltanoSenden).Replace("%al", CProgram.analyselab);
			if (sent)
			{
				MessageBox.Show(CLanguage.Get(vuText.MainViruslistNachrichtGesendet), title, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				MessageBox.Show(CLanguage.Get(vuText.MainViruslistNachrichtNichtGesendet), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private bool upload(string zip, string[] md5)
		{
			MyUpload form = new MyUpload();
			form.AddValue("email", email);
			foreach (string sum in md5)
			{
				form.AddValue("md5sum", sum);
			}
			form.AddFile("file", zip);
			form.Finish();
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(AnalyseLabUrl);
				request.Method = "POST";
				request.ContentType = "multipart/form-data; boundary=" + form.Boundary;
				request.ContentLength = form.Data.Length;
				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(form.Data, 0, form.Data.Length);
				}
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				{
					return response.StatusCode == HttpStatusCode.OK;
				}
			}
			catch (WebException)
			{
				return false;
			}
		}
	}
}
