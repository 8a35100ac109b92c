// Stand-in for the FileBrowser control: a folder tree beside a list of the chosen folder's files,
// with several files selectable. StartUpDirectory Desktop starts at the user's desktop (or home
// folder when there is none), MyComputer at a "My Computer" node, which names no folder and holds
// the file system's roots; with blShowMusicOnly the list holds only the music files the screens take.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FileBrowser
{
    public enum SpecialFolders
    {
        Desktop,
        MyComputer
    }

    /// <summary>
    /// A chosen folder or file.
    /// </summary>
    public class BrowserItem
    {
        public bool IsFolder;
        public string Path;
    }

    public class Browser : UserControl
    {
        private static readonly string[] MusicExtensions = { ".mp3", ".m4a", ".aac", ".m4p", ".m4b", ".m4v", ".m4r", ".mp4", ".3gp" };

        private readonly SplitContainer split = new SplitContainer();
        private readonly TreeView tree = new TreeView();
        private readonly ListView list = new ListView();
        private SpecialFolders startUpDirectory = SpecialFolders.Desktop;
        private bool showMusicOnly;

        public string[] SelectedFiles = new string[0];
        public int ItemsSelectedCount;
        public bool ShowFoldersButton { get; set; }

        public Browser()
        {
            split.Dock = DockStyle.Fill;
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            list.Dock = DockStyle.Fill;
            list.MultiSelect = true;
            list.HideSelection = false;
            list.View = View.List;
            split.Panel1.Controls.Add(tree);
            split.Panel2.Controls.Add(list);
            Controls.Add(split);
            tree.BeforeExpand += delegate(object sender, TreeViewCancelEventArgs e) { AddSubfolders(e.Node); };
            tree.AfterSelect += delegate { ListFiles(); };
            ShowRoots();
        }

        public bool blShowMusicOnly
        {
            get { return showMusicOnly; }
            set
            {
                showMusicOnly = value;
                ListFiles();
            }
        }

        public View ListViewMode
        {
            get { return list.View; }
            set { list.View = value; }
        }

        public SpecialFolders StartUpDirectory
        {
            get { return startUpDirectory; }
            set
            {
                startUpDirectory = value;
                ShowRoots();
            }
        }

        /// <summary>
        /// The tree's chosen node. A node that does not belong to this tree, such as one a designer
        /// made, is ignored.
        /// </summary>
        public TreeNode SelectedNode
        {
            get { return tree.SelectedNode; }
            set
            {
                if (value != null && value.TreeView == tree)
                    tree.SelectedNode = value;
            }
        }

        public int SplitterDistance
        {
            get { return split.SplitterDistance; }
            set
            {
                int limit = split.Width - split.SplitterWidth - split.Panel2MinSize;
                if (limit > split.Panel1MinSize)
                    split.SplitterDistance = Math.Max(split.Panel1MinSize, Math.Min(value, limit));
            }
        }

        /// <summary>
        /// The file chosen in the list, else the folder chosen in the tree.
        /// </summary>
        public BrowserItem SelectedItem
        {
            get
            {
                BrowserItem item = new BrowserItem();
                if (!split.Panel2Collapsed && list.SelectedItems.Count > 0)
                {
                    item.Path = (string)list.SelectedItems[0].Tag;
                }
                else if (tree.SelectedNode != null)
                {
                    item.IsFolder = true;
                    item.Path = (string)tree.SelectedNode.Tag;
                }
                return item;
            }
        }

        /// <summary>
        /// Hides the file list, so a folder is chosen.
        /// </summary>
        public void FileViewHide()
        {
            split.Panel2Collapsed = true;
        }

        /// <summary>
        /// Fills SelectedFiles with the full paths of the selected files.
        /// </summary>
        public void GetSelections()
        {
            List<string> files = new List<string>();
            foreach (ListViewItem item in list.SelectedItems)
                files.Add((string)item.Tag);
            SelectedFiles = files.ToArray();
            ItemsSelectedCount = SelectedFiles.Length;
        }

        /// <summary>
        /// Selects the next listed file whose name holds Text, ignoring case, from after the
        /// current selection and wrapping once.
        /// </summary>
        public void SearchNext(string Text)
        {
            if (string.IsNullOrEmpty(Text) || list.Items.Count == 0)
                return;
            int start = list.SelectedIndices.Count > 0 ? list.SelectedIndices[0] + 1 : 0;
            for (int n = 0; n < list.Items.Count; n++)
            {
                ListViewItem item = list.Items[(start + n) % list.Items.Count];
                if (item.Text.IndexOf(Text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    list.SelectedItems.Clear();
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }

        private void ShowRoots()
        {
            tree.Nodes.Clear();
            TreeNodeCollection nodes = tree.Nodes;
            List<string> roots = new List<string>();
            if (startUpDirectory == SpecialFolders.Desktop)
            {
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                roots.Add(Directory.Exists(desktop) ? desktop : Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            }
            else
            {
                // "My Computer" names no folder; it holds the drives.
                nodes = tree.Nodes.Add("My Computer").Nodes;
            }
            roots.AddRange(Directory.GetLogicalDrives());
            foreach (string root in roots)
                nodes.Add(FolderNode(root, root));
            if (tree.Nodes.Count > 0)
                tree.SelectedNode = tree.Nodes[0];
        }

        private static TreeNode FolderNode(string name, string path)
        {
            TreeNode node = new TreeNode(name);
            node.Tag = path;
            node.Nodes.Add("");
            return node;
        }

        private static void AddSubfolders(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
                return;
            node.Nodes.Clear();
            try
            {
                string[] folders = Directory.GetDirectories((string)node.Tag);
                Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
                foreach (string folder in folders)
                    node.Nodes.Add(FolderNode(Path.GetFileName(folder), folder));
            }
            catch (Exception)
            {
                // A folder that cannot be read shows no subfolders.
            }
        }

        private void ListFiles()
        {
            list.Items.Clear();
            if (tree.SelectedNode == null)
                return;
            try
            {
                string[] files = Directory.GetFiles((string)tree.SelectedNode.Tag);
                Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                foreach (string file in files)
                {
                    if (showMusicOnly && Array.IndexOf(MusicExtensions, Path.GetExtension(file).ToLower()) < 0)
                        continue;
                    ListViewItem item = new ListViewItem(Path.GetFileName(file));
                    item.Tag = file;
                    list.Items.Add(item);
                }
            }
            catch (Exception)
            {
                // A folder that cannot be read lists no files.
            }
        }
    }
}
