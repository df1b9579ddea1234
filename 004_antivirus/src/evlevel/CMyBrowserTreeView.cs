using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using renmevia;

namespace evlevel
{
	/// <summary>
	/// Tree of a computer's drives, folders and files with a check box on each: this machine's
	/// (localHost) or the service's, asked for with GET_FILESYSTEM. A folder's entries are read
	/// when it is opened. Checking an entry checks what lies below it; getCheckedPathList gives
	/// the checked entries, a checked folder standing for all it holds. The tree draws its own
	/// check boxes: the three check images are kept but not drawn.
	/// </summary>
	public class CMyBrowserTreeView : TreeView
	{
		private const string DIR = "DIR", FILE = "FILE";
		private const string Dummy = "\0";

		private readonly bool localHost;
		private readonly CPipeMethods pipeClient;
		private readonly ImageList typeImages = new ImageList();
		private readonly Image[] images = new Image[11];
		private List<string> attributeList = new List<string>();
		private bool checking;

		private enum Img { MyComputer, HardDisk, FloppyDisk, CdRom, NetDrive, Removable, Folder, File, Unchecked, Checked, Halfchecked }

		public CMyBrowserTreeView(IContainer container, bool localHost, CPipeMethods pipeClient)
		{
			container.Add(this);
			this.localHost = localHost;
			this.pipeClient = pipeClient;
			CheckBoxes = true;
			ImageList = typeImages;
			TreeNode computer = new TreeNode(localHost ? Environment.MachineName : pipeClient.Computer);
			computer.Tag = new string[] { "", DIR };
			computer.Nodes.Add(Dummy);
			Nodes.Add(computer);
			// Opened before the tree has a window: not drawn now (under Mono, scrolling a window
			// that is not shown yet can wait for ever), drawn open when it is shown.
			BeginUpdate();
			computer.Expand();
			EndUpdate();
		}

		public Image ImageMyComputer { get { return images[(int)Img.MyComputer]; } set { SetImage(Img.MyComputer, value); } }
		public Image ImageHardDisk { get { return images[(int)Img.HardDisk]; } set { SetImage(Img.HardDisk, value); } }
		public Image ImageFloppyDisk { get { return images[(int)Img.FloppyDisk]; } set { SetImage(Img.FloppyDisk, value); } }
		public Image ImageCdRom { get { return images[(int)Img.CdRom]; } set { SetImage(Img.CdRom, value); } }
		public Image ImageNetDrive { get { return images[(int)Img.NetDrive]; } set { SetImage(Img.NetDrive, value); } }
		public Image ImageRemovable { get { return images[(int)Img.Removable]; } set { SetImage(Img.Removable, value); } }
		public Image ImageFolder { get { return images[(int)Img.Folder]; } set { SetImage(Img.Folder, value); } }
		public Image ImageFile { get { return images[(int)Img.File]; } set { SetImage(Img.File, value); } }
		public Image ImageUnchecked { get { return images[(int)Img.Unchecked]; } set { SetImage(Img.Unchecked, value); } }
		public Image ImageChecked { get { return images[(int)Img.Checked]; } set { SetImage(Img.Checked, value); } }
		public Image ImageHalfchecked { get { return images[(int)Img.Halfchecked]; } set { SetImage(Img.Halfchecked, value); } }

		/// <summary>
		/// "DIR" or "FILE" for each path of the last getCheckedPathList, in its order.
		/// </summary>
		public List<string> AttributeList
		{
			get { return attributeList; }
		}

		/// <summary>
		/// The checked paths under nodes; a checked folder's entries are not listed again.
		/// </summary>
		public List<string> getCheckedPathList(TreeNodeCollection nodes)
		{
			if (nodes == Nodes)
				attributeList = new List<string>();
			List<string> paths = new List<string>();
			foreach (TreeNode node in nodes)
			{
				string[] tag = node.Tag as string[];
				if (tag == null)
					continue;
				if (node.Checked && tag[0] != "")
				{
					paths.Add(tag[0]);
					attributeList.Add(tag[1]);
				}
				else
				{
					paths.AddRange(getCheckedPathList(node.Nodes));
				}
			}
			return paths;
		}

		private void SetImage(Img which, Image image)
		{
			images[(int)which] = image;
			typeImages.Images.Clear();
			for (int i = 0; i < (int)Img.Unchecked; i++)
				typeImages.Images.Add(images[i] ?? new Bitmap(16, 16));
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			if (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == Dummy)
			{
				e.Node.Nodes.Clear();
				string path = ((string[])e.Node.Tag)[0];
				foreach (string[] entry in localHost ? ReadLocal(path) : ReadRemote(path))
				{
					TreeNode node = new TreeNode(path == "" ? entry[0] : Path.GetFileName(entry[0].TrimEnd('\\', '/')));
					node.Tag = entry;
					node.ImageIndex = node.SelectedImageIndex = entry.Length > 2 ? Convert.ToInt32(entry[2]) : entry[1] == DIR ? (int)Img.Folder : (int)Img.File;
					node.Checked = e.Node.Checked;
					if (entry[1] == DIR)
						node.Nodes.Add(Dummy);
					e.Node.Nodes.Add(node);
				}
			}
			base.OnBeforeExpand(e);
		}

		/// <summary>
		/// The drives (path ""), else the folders and files of path, on this machine.
		/// </summary>
		private static List<string[]> ReadLocal(string path)
		{
			List<string[]> entries = new List<string[]>();
			try
			{
				if (path == "")
				{
					foreach (DriveInfo drive in DriveInfo.GetDrives())
					{
						Img image = drive.DriveType == DriveType.CDRom ? Img.CdRom : drive.DriveType == DriveType.Network ? Img.NetDrive : drive.DriveType == DriveType.Removable ? Img.Removable : Img.HardDisk;
						entries.Add(new string[] { drive.Name, DIR, ((int)image).ToString() });
					}
					return entries;
				}
				foreach (string dir in Directory.GetDirectories(path))
					entries.Add(new string[] { dir, DIR });
				foreach (string file in Directory.GetFiles(path))
					entries.Add(new string[] { file, FILE });
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
			}
			entries.Sort((a, b) => a[1] != b[1] ? string.CompareOrdinal(a[1], b[1]) : string.Compare(a[0], b[0], StringComparison.OrdinalIgnoreCase));
			return entries;
		}

		private List<string[]> ReadRemote(string path)
		{
			List<string[]> entries = new List<string[]>();
			string[,] list = pipeClient.getTreePaths(path);
			for (int i = 0; i < list.GetLength(0); i++)
			{
				if (list[i, 0] != null)
					entries.Add(new string[] { list[i, 0], list[i, 1] == FILE ? FILE : DIR });
			}
			return entries;
		}

		/// <summary>
		/// A check goes down to the entries below; unchecking an entry unchecks the folders above
		/// it, which then no longer stand for all they hold.
		/// </summary>
		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);
			if (checking)
				return;
			checking = true;
			try
			{
				SetChildren(e.Node.Nodes, e.Node.Checked);
				for (TreeNode parent = e.Node.Parent; parent != null && !e.Node.Checked; parent = parent.Parent)
					parent.Checked = false;
			}
			finally
			{
				checking = false;
			}
		}

		private static void SetChildren(TreeNodeCollection nodes, bool value)
		{
			foreach (TreeNode node in nodes)
			{
				node.Checked = value;
				SetChildren(node.Nodes, value);
			}
		}
	}
}
