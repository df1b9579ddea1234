/*
 * Tree view of folders and files with check boxes that loads lazily. Each unlisted folder holds
 * one placeholder child with no Tag, and Fill swaps it for the retriever's listing the first time
 * the folder is expanded or walked through. Each real node carries its Item in Tag and its path as
 * key. A user's check cascades down through SetChecked, GetCheckedPaths reports the topmost
 * checked nodes, and SetCheckedPaths walks down from the roots to check saved paths.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace antivirus
{
    /// <summary>
    /// A tree of folders and files with check boxes; a retriever lists each folder when it is
    /// first opened (the roots with a null path). The checked paths are what a scan takes.
    /// </summary>
    internal class CheckedFileTreeView : TreeView
    {
        internal enum ItemType
        {
            Directory,
            File
        }

        internal class Item
        {
            public readonly string Path;
            public readonly string Name;
            public readonly ItemType Type;
            /// <summary>
            /// A directory that isn't ready gets no placeholder, so it shows no expand sign and is
            /// never listed.
            /// </summary>
            public readonly bool IsReady;

            public Item(string path, string name, ItemType type, bool isReady = true)
            {
                Path = path;
                Name = name;
                Type = type;
                IsReady = isReady;
            }
        }

        internal abstract class DirectoryContentRetriever
        {
            internal abstract List<Item> RetrieveDirectoryContent(string path);
        }

        private DirectoryContentRetriever _retriever;

        public CheckedFileTreeView()
        {
            CheckBoxes = true;
        }

        /// <summary>
        /// Shows the retriever's roots.
        /// </summary>
        internal void SetRetriever(DirectoryContentRetriever retriever)
        {
            _retriever = retriever;
            Nodes.Clear();
            AddItems(Nodes, retriever.RetrieveDirectoryContent(null));
        }

        private static void AddItems(TreeNodeCollection nodes, IEnumerable<Item> items)
        {
            foreach (Item item in items)
            {
                TreeNode node = nodes.Add(item.Path, item.Name);
                node.Tag = item;
                if (item.Type == ItemType.Directory && item.IsReady)
                {
                    // A placeholder child makes the folder expandable until it is listed.
                    node.Nodes.Add(new TreeNode());
                }
            }
        }

        private void Fill(TreeNode node)
        {
            // Exactly one child without Tag means the folder is not yet listed, so each folder is
            // listed only once; an empty listed folder has no children and is left alone.
            if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
            {
                node.Nodes.Clear();
                AddItems(node.Nodes, _retriever.RetrieveDirectoryContent(((Item)node.Tag).Path));
                foreach (TreeNode child in node.Nodes)
                {
                    // New children take the folder's check state, so the contents of a checked
                    // folder come in checked.
                    child.Checked = node.Checked;
                }
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            Fill(e.Node);
            base.OnBeforeExpand(e);
        }

        /// <summary>
        /// Checking a folder checks what it holds.
        /// </summary>
        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            // Unknown marks a check set from code; cascading only on user checks keeps
            // SetChecked's own assignments from starting a fresh cascade at every level.
            if (e.Action != TreeViewAction.Unknown)
            {
                SetChecked(e.Node.Nodes, e.Node.Checked);
            }
            base.OnAfterCheck(e);
        }

        private static void SetChecked(TreeNodeCollection nodes, bool value)
        {
            foreach (TreeNode node in nodes)
            {
                node.Checked = value;
                SetChecked(node.Nodes, value);
            }
        }

        /// <summary>
        /// The checked items, a checked folder standing for everything in it.
        /// </summary>
        internal List<string> GetCheckedPaths()
        {
            List<string> paths = new List<string>();
            Collect(Nodes, paths);
            return paths;
        }

        private static void Collect(TreeNodeCollection nodes, List<string> paths)
        {
            foreach (TreeNode node in nodes)
            {
                // A checked node stands for its whole subtree, so its children aren't visited,
                // while an unchecked node is searched further. Example: checking C:\Data gives
                // just "C:\Data", not its files.
                if (node.Tag is Item item && node.Checked)
                {
                    paths.Add(item.Path);
                }
                else
                {
                    Collect(node.Nodes, paths);
                }
            }
        }

        /// <summary>
        /// Checks the given paths, opening the folders on the way to them.
        /// </summary>
        internal void SetCheckedPaths(IEnumerable<string> paths)
        {
            foreach (string path in paths)
            {
                TreeNodeCollection nodes = Nodes;
                TreeNode found = null;
                while (nodes != null)
                {
                    // At each level the first node whose path equals the target or contains it is
                    // taken.
                    found = nodes.Cast<TreeNode>().FirstOrDefault(node => node.Tag is Item item && IsPathOrParent(item.Path, path));
                    // Stops on an exact match or when nothing at this level leads to the target;
                    // in the latter case the path is skipped without error.
                    if (found == null || SamePath(((Item)found.Tag).Path, path))
                    {
                        break;
                    }
                    // The ancestor is listed and opened so the next level can be searched.
                    // Example: for C:\Users\x the walk takes C:\, then C:\Users, then checks
                    // C:\Users\x and everything beneath it.
                    Fill(found);
                    found.Expand();
                    nodes = found.Nodes;
                }
                if (found != null && SamePath(((Item)found.Tag).Path, path))
                {
                    found.Checked = true;
                    SetChecked(found.Nodes, true);
                }
            }
        }

        private static bool SamePath(string a, string b)
        {
            // Trailing separators are ignored, so "C:\Temp\" and "C:\Temp" match; the comparison
            // is ordinal, so case counts.
            return a.TrimEnd(System.IO.Path.DirectorySeparatorChar, '\\') == b.TrimEnd(System.IO.Path.DirectorySeparatorChar, '\\');
        }

        private static bool IsPathOrParent(string candidate, string path)
        {
            string parent = candidate.TrimEnd(System.IO.Path.DirectorySeparatorChar, '\\');
            // The separator after the prefix keeps C:\Temp from counting as a parent of C:\Temp2;
            // a candidate made only of separators trims to "" and matches every path.
            return SamePath(candidate, path) || path.StartsWith(parent + System.IO.Path.DirectorySeparatorChar) || path.StartsWith(parent + "\\") || parent == "";
        }
    }
}
