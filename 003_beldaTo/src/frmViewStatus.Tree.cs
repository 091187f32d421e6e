using System.IO;
using System.Linq;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	partial class frmViewStatus
	{
		/// <summary>
		/// Builds the tree of the status pages. A node's name is the key of the page it shows, or
		/// one UpdateTreePage maps to a page; the file and robot joint nodes get their children in
		/// UpdateData, from the status shown.
		/// </summary>
		private void InitTree()
		{
			TreeNode node;

			treeStatus.HideSelection = false;
			treeStatus.Nodes.Clear();
			treeStatus.Nodes.Add("General", CCaptions.GetCaption(2098));
			treeStatus.Nodes.Add("Robot", CCaptions.GetCaption(2104));
			treeStatus.Nodes.Add("Tasks", CCaptions.GetCaption(88));
			treeStatus.Nodes.Add("History", CCaptions.GetCaption(204));
			node = treeStatus.Nodes.Add("IO", CCaptions.GetCaption(2109));
			node.Nodes.Add("IOStatus", CCaptions.GetCaption(979));
			node.Nodes.Add("IORemote", CCaptions.GetCaption(2101));
			// The file nodes are the project explorer's (frmMain), children "prg", "inc" and "pts"
			// plus the file's name.
			treeStatus.Nodes.Add("ProgramFiles", CCaptions.GetCaption((int)ECaptions.capExpProgramFilesNode));
			treeStatus.Nodes.Add("IncludeFiles", CCaptions.GetCaption((int)ECaptions.capExpIncludeFilesNode));
			treeStatus.Nodes.Add("RobotPoints", CCaptions.GetCaption((int)ECaptions.capExpRobotPointsNode));
			treeStatus.Nodes.Add("MaintController", CCaptions.GetCaption(3468));
			treeStatus.Nodes.Add("MaintRobot", CCaptions.GetCaption(3469));
		}

		/// <summary>
		/// Shows the status saved in m_statusPath: its settings (CurrentStatus.txt) on the general
		/// and robot pages, its error history, and its program, include and point files and the
		/// robot joints it has maintenance data for in the tree. What the status does not hold
		/// (firmware version, I/O boards) is taken from the connected controller. With no status
		/// chosen the pages stay empty.
		/// </summary>
		private void UpdateData()
		{
			CWBCommon wb;
			string str = null;
			string fileName;
			TreeNode node;

			if (string.IsNullOrEmpty(m_statusPath))
				return;
			fileName = m_statusPath + "\\CurrentStatus.txt";
			wb = new CWBCommon();
			if (!wb.EnvOpenFile(fileName))
			{
				ecCore.MsgBox(CCaptions.GetCaption(2973));
				return;
			}
			ecCore.SetCursor(Cursors.WaitCursor);
			lblStatusDate.Text = File.GetLastWriteTime(fileName).ToString();

			m_controller.FirmwareVersion = AppMain.Controller.FirmwareVersion;
			m_controller.VirtualIO = AppMain.Controller.VirtualIO;
			m_controller.IOConfiguration = AppMain.Controller.IOConfiguration;

			m_generalDataTable.Clear();
			wb.EnvGetValue("System/CurStatus/Project/Name", "", ref str);
			AddGeneralGridRow(CCaptions.GetCaption(327), str);

			wb.EnvGetValue("ROBOT01/Model", "", ref str);
			m_robotExists = !string.IsNullOrEmpty(str);
			wb.EnvGetValue("ROBOT01/Name", "", ref m_robotName);
			LoadRobotGrid(wb);
			wb.EnvCloseFile();

			LoadHistoryGrid();
			if (m_controller.IOConfiguration.extendedInputs != null)
			{
				LoadInstalledIOGrid();
				LoadIOStatusGrid();
				UpdateIOGrid();
			}

			string[,] files = { { "ProgramFiles", "prg", "*.prg" }, { "IncludeFiles", "inc", "*.inc" }, { "RobotPoints", "pts", "*.pts" } };
			for (int i = 0; i < files.GetLength(0); i++)
			{
				node = treeStatus.Nodes[files[i, 0]];
				node.Nodes.Clear();
				foreach (string file in Directory.GetFiles(m_statusPath, files[i, 2]))
					node.Nodes.Add(files[i, 1] + Path.GetFileNameWithoutExtension(file), Path.GetFileName(file));
			}

			// A joint is listed when the health file has any of the part kinds LoadMaintRobotJoint shows.
			node = treeStatus.Nodes["MaintRobot"];
			node.Nodes.Clear();
			if (m_robotExists && wb.EnvOpenFile(m_statusPath + "\\HealthRBnew.bin"))
			{
				for (int joint = 1; joint <= 6; joint++)
				{
					if (new[] { 5, 2, 4, 6, 3 }.Any(kind => wb.EnvItemExists(string.Format("HEALTH/Robot_01/Joint_{0:00}/Kind_{1:00}/Health", joint, kind))))
						node.Nodes.Add("MaintJoint" + joint, "J" + joint);
				}
				wb.EnvCloseFile();
			}
			ecCore.SetCursor(Cursors.Default);
		}
	}
}
