/*
 * A user control that shows a tree of folders and projects found under RootDir\Projects, where a
 * project is a folder holding a file named after itself with the project extension. RefreshList
 * rebuilds the tree from disk. ScanFolders gathers every subfolder into m_folders, recursing
 * except into projects. FillTree then orders neighbouring siblings by name and adds folder nodes,
 * then project nodes, under parents located by key through FindParentNode. Setting RootDir or
 * ProjectFileExtension triggers a rebuild unless BeginUpdate has suspended it, and EndUpdate
 * resumes and rebuilds. The selection is exposed as paths, a name and a SelectionType, and tree
 * selection and project double-clicks are raised as the Click and DoubleClick events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace beldaNor {
	/// <summary>
	/// Summary description for zalvoLix.
	/// </summary>

	public class zalvoLix : System.Windows.Forms.UserControl {
		private System.Windows.Forms.ImageList imgList;
		private System.ComponentModel.IContainer components;
		private FolderData[] m_folders;
		private System.Windows.Forms.TreeView treeProjects;
		private string m_rootDir;
		// Projects are "<name>\<name>.sprj" unless a caller names another extension.
		private string m_projectFileExtension = "sprj";
		private bool m_updating;
		// Mono destroys a closed dialog's handles and its tree then forgets the selection, which the
		// callers read after the dialog has closed: the node selected when the handle went is kept.
		private TreeNode m_keptNode;
		/// <summary>
		/// Reads the live selection while the tree has a handle; otherwise it uses the node kept
		/// when the handle was destroyed, or the tree's own value if none was kept.
		/// </summary>
		private TreeNode SelectedNode { get { return treeProjects.IsHandleCreated ? treeProjects.SelectedNode : (m_keptNode ?? treeProjects.SelectedNode); } }

		public zalvoLix() {
			m_updating = false;
			InitializeComponent();
			m_updating = false;
		}

		public void AddFolder(string newFolderName){
			string parentPath;
			string path;
			TreeNode newNode;

			parentPath = null;
			path = null;
			newNode = null;
			// FullPath joins node texts from the root Projects node, so with RootDir C:\r and the
			// selected node Projects\A the new folder is C:\r\Projects\A\<name>.
			parentPath = m_rootDir + "\\" + treeProjects.SelectedNode.FullPath;
			path = parentPath + "\\" + newFolderName;
			System.IO.Directory.CreateDirectory(path);
			newNode = treeProjects.SelectedNode.Nodes.Add(path, newFolderName, 0, 0);
			// RefreshList rebuilds the whole tree from disk unless BeginUpdate is in effect.
			RefreshList();
			newNode.EnsureVisible();
		}

		public void BeginUpdate() {
			// While this is set RefreshList does nothing, so several RootDir or
			// ProjectFileExtension changes cost one rebuild at EndUpdate.
			m_updating = true;
		}

		public void EndUpdate() {
			m_updating = false;
			RefreshList();
		}

		public event ClickEventHandler Click;

		[SpecialName]
		protected void raise_Click(object value0, System.EventArgs value1) {
			ClickEventHandler handler = null;
			handler = this.Click;
			if ((handler != null)) {
				handler(value0, value1);
			}
		}
		public event DoubleClickEventHandler DoubleClick;

		[SpecialName]
		protected void raise_DoubleClick(string value0) {
			DoubleClickEventHandler handler = null;
			handler = this.DoubleClick;
			if ((handler != null)) {
				handler(value0);
			}
		}
		public string ParentPath {
			get {
				string ret;

				// Built the same way as Path but from the parent node; on the root node Parent is
				// null and this throws.
				ret = m_rootDir + "\\" + this.SelectedNode.Parent.FullPath;
				return ret;
			}
		}
		public string Path {
			get {
				string ret;

				ret = m_rootDir + "\\" + this.SelectedNode.FullPath;
				return ret;
			}
		}
		public string ProjectName {
			get {
				string ret;

				ret = this.SelectedNode.Text;
				return ret;
			}
		}
		public string ProjectFileExtension {
			get {
				string ret;

				ret = m_projectFileExtension;
				return ret;
			}set {
				// Null or empty (as the designer sets it) keeps the current extension.
				if (string.IsNullOrEmpty(value))
					return;
				m_projectFileExtension = value;
				RefreshList();
			}
		}
		public string RootDir {
			get {
				string ret;

				ret = m_rootDir;
				return ret;
			}set {
				m_rootDir = value;
				RefreshList();
			}
		}
		/// <summary>
		/// The SelectionType values under the names the callers use: 1 a folder, 2 a project.
		/// </summary>
		public const int SEL_FOLDER = 1;
		public const int SEL_FILE = 2;

		/// <summary>
		/// Both nested constants are other names for SEL_FOLDER (1).
		/// </summary>
		public static class ESelectionType {
			public const int Folder = SEL_FOLDER;
		}

		public static class eSelectionType {
			public const int eProjectFolder = SEL_FOLDER;
		}

		/// <summary>
		/// Returns 2 when the selected node shows the project image (index 2), 1 for any other
		/// node and 0 when nothing is selected (the dialogs ask in Load, before RootDir is set).
		/// </summary>
		public int SelectionType {
			get {
				int ret;

				if ((this.SelectedNode == null)) {
					ret = 0;
				} else if ((this.SelectedNode.ImageIndex == 2)) {
					ret = 2;
				} else {
					ret = 1;
				}
				return ret;
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					if ((components != null)) {
						((System.IDisposable) components).Dispose();
					}

				} finally {
					// The finally lets the base disposal run even if disposing the container
					// throws.
					base.Dispose(disposing);
				}
			} else {
				base.Dispose(disposing);
			}

		}

		private void FillTree() {
			int i;
			FolderData folder;
			FolderData tempFolder;
			int j;
			TreeNode parent;
			TreeNode node;
			FolderData[] p;
			FolderData[] t;
			TreeNode parent1;
			TreeNode node1;
			bool l;
			FolderData tempFolder1 = null;
			p = null;
			tempFolder = null;
			parent = null;
			node = null;
			t = null;
			folder = null;
			// GetUpperBound(0) is -1 for an empty array, so the sort and the folder nodes are
			// skipped when nothing was scanned.
			if ((m_folders.GetUpperBound(0) >= 0)) {
				do {
					l = false;
					i = 0;
					// A bubble sort by name, ignoring case, that swaps only adjacent entries
					// sharing a parent path; siblings separated by another folder's subfolders are
					// never compared.
					while ((i < (m_folders.GetLength(0) - 1))) {
						if (((string.Compare(m_folders[(i + 1)].parentPath, m_folders[i].parentPath, true) == 0)
									&& (string.Compare(m_folders[(i + 1)].name, m_folders[i].name, true) < 0))) {
							tempFolder1 = m_folders[i];
							m_folders[i] = m_folders[(i + 1)];
							m_folders[(i + 1)] = tempFolder1;
							l = true;
						}
						i = (i + 1);
					}

				} while (l);
				p = m_folders;
				j = 0;
				// Folder nodes are added in array order; ScanFolders adds each folder before its
				// subfolders, so the parent node already exists when FindParentNode looks for it.
				while ((j < p.Length)) {
					tempFolder = p[j];
					if (!tempFolder.isProject) {
						parent = FindParentNode(this.treeProjects.Nodes, tempFolder.parentPath);
						node = parent.Nodes.Add(tempFolder.path, tempFolder.name, 1, 1);
					}
					j = (j + 1);
				}

			}
			// Projects are attached in a second pass, after every folder node exists, with image
			// 2, which SelectionType and the double-click handler test for.
			t = m_folders;
			j = 0;
			while ((j < t.Length)) {
				folder = t[j];
				if (folder.isProject) {
					parent1 = FindParentNode(this.treeProjects.Nodes, folder.parentPath);
					// The project key is lower-cased while folder keys keep the case from disk;
					// TreeNodeCollection key lookups ignore case.
					node1 = parent1.Nodes.Add(folder.path.ToLower(), folder.name, 2, 2);
					node1.Text = folder.name;
				}
				j = (j + 1);
			}

		}

		private TreeNode FindParentNode(TreeNodeCollection nodes, string key) {
			TreeNode ret;
			System.Collections.IEnumerator enumTreeNodes;
			TreeNode retNode;
			TreeNode node;
			node = null;
			// Checks this level by key first, then searches each child's subtree depth-first,
			// returning the first match, or null when no node at any depth has the key.
			if (nodes.ContainsKey(key)) {
				ret = nodes[nodes.IndexOfKey(key)];
			} else {
				if ((nodes.Count > 0)) {
					enumTreeNodes = nodes.GetEnumerator();
					try {
						while (enumTreeNodes.MoveNext()) {
							retNode = ((TreeNode) (enumTreeNodes.Current));
							if ((retNode.Nodes.Count > 0)) {
								node = FindParentNode(retNode.Nodes, key);
								if ((node != null)) {
									return node;
								}
							}

						}

					} finally {
						if ((enumTreeNodes is System.IDisposable)) {
							((System.IDisposable) enumTreeNodes).Dispose();
						}
					}
				}

				ret = null;
			}
			return ret;
		}

		private void RefreshList() {
			string projectsFolder;
			TreeNode parent = null;

			projectsFolder = null;
			parent = null;
			// Nothing happens while an update is pending or before RootDir is set.
			if ((m_updating || string.IsNullOrEmpty(m_rootDir))) {
			} else {
				treeProjects.BeginUpdate();
				treeProjects.Nodes.Clear();
				// The root node is "Projects" under RootDir, keyed by its full path as ScanFolders finds
				// it (node keys match ignoring case), so FindParentNode can match the top-level folders.
				projectsFolder = m_rootDir + "\\Projects";
				projectsFolder = new System.IO.DirectoryInfo(projectsFolder).FullName;
				parent = treeProjects.Nodes.Add(projectsFolder, "Projects");
				parent.ImageIndex = 0;
				// m_folders restarts empty, so if the Projects folder does not exist the tree
				// holds only the root node.
				m_folders = new FolderData[0];
				if (System.IO.Directory.Exists(projectsFolder)) {
					ScanFolders(projectsFolder);
				}
				FillTree();
				parent.Expand();
				// Selecting the root after every rebuild replaces any earlier selection.
				treeProjects.SelectedNode = parent;
				treeProjects.EndUpdate();
			}
		}

		private void ScanFolders(string subPath) {
			FolderData newFolder;
			int upper;
			System.IO.DirectoryInfo di;
			int z;
			string fullPath;
			string fullName;
			string projectFile;
			int oldUpper;
			System.IO.DirectoryInfo[] subFolders;
			FolderData[] temp;
			System.IO.DirectoryInfo[] p;
			System.IO.DirectoryInfo dir = null;
			System.IO.DirectoryInfo[] dirs = null;
			bool exists;
			System.IO.FileInfo fi;
			string parentPath;

			fullPath = null;
			dirs = null;
			di = null;
			fullName = null;
			projectFile = null;
			parentPath = null;
			fi = null;
			newFolder = null;
			temp = null;
			subFolders = null;
			dir = new System.IO.DirectoryInfo(subPath);
			dirs = dir.GetDirectories();
			fullPath = dir.FullName;
			fullPath = fullPath.ToLower();
			p = dirs;
			z = 0;
			while ((z < p.Length)) {
				di = p[z];
				fullName = di.FullName;
				projectFile = fullName + "\\" + di.Name;
				// parentPath here holds the project file path <folder>\<folder name>.<extension>;
				// for example, C:\r\Projects\Demo\Demo.sprj marks Demo as a project.
				parentPath = projectFile + "." + m_projectFileExtension;
				exists = false;
				fi = new System.IO.FileInfo(parentPath);
				if (fi.Exists) {
					exists = true;
				}
				newFolder = new FolderData();
				newFolder.name = di.Name;
				newFolder.path = fullName;
				newFolder.parentPath = fullPath;
				// The array grows by one per folder: with 3 entries oldUpper is 2, so a 4-element
				// array is made, the 3 entries are copied and the new folder goes at index 3.
				oldUpper = m_folders.GetUpperBound(0);
				if ((oldUpper == -1)) {
					upper = 1;
				} else {
					upper = (oldUpper + 2);
				}
				temp = new FolderData[upper];
				if ((oldUpper >= 0)) {
					System.Array.Copy(m_folders, temp, (oldUpper + 1));
					System.Array.Clear(m_folders, 0, (oldUpper + 1));
				}

				m_folders = null;
				m_folders = temp;
				m_folders[(upper - 1)] = newFolder;
				// Projects are not searched further; other folders are scanned recursively only
				// when they have subdirectories.
				if ((exists == true)) {
					newFolder.isProject = true;
				} else {
					subFolders = null;
					subFolders = di.GetDirectories();
					if ((subFolders.GetUpperBound(0) >= 0)) {
						ScanFolders(fullName);
					}
				}
				z = (z + 1);
			}
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources;
			this.components = new System.ComponentModel.Container();
			resources = new System.ComponentModel.ComponentResourceManager(typeof(zalvoLix));
			this.treeProjects = new System.Windows.Forms.TreeView();
			imgList = new System.Windows.Forms.ImageList(components);
			this.SuspendLayout();
			// treeProjects
			//
			this.treeProjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeProjects.HideSelection = false;
			this.treeProjects.ImageIndex = 0;
			this.treeProjects.ImageList = imgList;
			this.treeProjects.Location = new System.Drawing.Point(0, 0);
			this.treeProjects.Name = "treeProjects";
			this.treeProjects.SelectedImageIndex = 0;
			this.treeProjects.Size = new System.Drawing.Size(150, 150);
			this.treeProjects.TabIndex = 0;
			this.treeProjects.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeProjects_AfterCollapse);
			this.treeProjects.DoubleClick += new System.EventHandler(this.treeProjects_DoubleClick);
			this.treeProjects.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProjects_AfterSelect);
			this.treeProjects.HandleDestroyed += delegate { m_keptNode = treeProjects.SelectedNode; };
			this.treeProjects.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeProjects_AfterExpand);
			this.treeProjects.Click += new System.EventHandler(this.treeProjects_Click);
			// imgList
			//
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "OPENFOLD.ICO");
			this.imgList.Images.SetKeyName(1, "CLSDFOLD.ICO");
			this.imgList.Images.SetKeyName(2, "project.ico");
			// zalvoLix
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.treeProjects);
			this.Name = "zalvoLix";
			this.ResumeLayout(false);
		}

		private void treeProjects_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			// Collapsing shows image 1 and expanding shows image 0, for both the normal and the
			// selected image.
			e.Node.ImageIndex = 1;
			e.Node.SelectedImageIndex = 1;
		}

		private void treeProjects_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			e.Node.ImageIndex = 0;
			e.Node.SelectedImageIndex = 0;
		}

		private void treeProjects_DoubleClick(object sender, System.EventArgs e) {
			TreeNode node = null;
			node = this.treeProjects.SelectedNode;
			// Only project nodes (selected image 2) raise DoubleClick, passing the node text,
			// which is the project folder name.
			if ((node.SelectedImageIndex == 2)) {
				raise_DoubleClick(node.Text);
			}
		}

		private void treeProjects_Click(object sender, System.EventArgs e) {
		}

		private void treeProjects_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			// Click is raised for every selection change, not only for mouse clicks, with the
			// control as sender.
			raise_Click(this, e);
		}

		public delegate void ClickEventHandler(object sender, System.EventArgs e);

		public delegate void DoubleClickEventHandler(string p0);
		/// <summary>
		/// One entry per scanned directory: path is its full path, and parentPath is the
		/// lower-cased full path of its containing directory, which FillTree looks up as a node
		/// key.
		/// </summary>
		private class FolderData {
			public string name;
			public string parentPath;
			public string path;
			public bool isProject;
		}

	}
}
