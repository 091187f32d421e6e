using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// The open project: a folder holding &lt;Name&gt;.sprj (an env file of the project's files and
	/// settings), &lt;Name&gt;.wsp (the open windows), the .prg/.inc/.pts files, IOLabels.dat and
	/// UserErrors.dat. The GUI builder and vision files (.gui/.vis) sit beside them.
	/// </summary>
	public partial class CProject
	{
		public class SBreakpoint { public int lineNumber, docIndex; public string functionName; }
		public class SUserError { public int error; public string label, message; }
		public class SIOCustomViewRow { public int ioGroup, port; }
		public class SIOCustomView { public string Name = ""; public SIOCustomViewRow[] Rows = new SIOCustomViewRow[0]; public bool Visible; }
		public class SOprRobotMgr
		{
			public bool[] Tabs = NewFlags(15, true);
			public bool AllowMotionCmds = true, AllowDeletePoints = true, AllowEditPoints = true, AllowHome = true,
				AllowSFree = true, AllowTeach = true, PromptNewPointInfo = true, TeachDefinedOnly;
		}
		public class SOprIOMonitor { public bool[] Tabs = NewFlags(4, true); public bool AllowChangeOutputs = true; }
		public class SOprProgram { public string Name; public bool Enabled = true; public int Index; }
		public class SOprWinSettings
		{
			public string Title = "";
			public int WinState;
			public bool DisplayVision, PauseContButtons = true, RobotMgrButton = true, IOMonitorButton = true, SysHistButton = true, SimulatorButton = true;
			public CMyFont Font = new CMyFont { Name = Control.DefaultFont.Name, Size = Control.DefaultFont.Size };
			public SOprProgram[] Programs = new SOprProgram[0];
		}
		public class SMacro { public string Name = "", Code = ""; }

		private const string ControllerDir = "\\Mounted Volume\\Project\\";
		private const int MaxRecentProjects = 8;
		private static readonly string[] IOGroups = { "InputBit", "InputByte", "InputWord", "OutputBit", "OutputByte", "OutputWord", "MemoryBit", "MemoryByte", "MemoryWord" };
		private static readonly string[] IOTypes = { "Bit", "Byte", "Word" };

		public ecCore AppMain;
		public string Name = "", ProjectDir = "", ProjectFile = "", Description = "", Version = "", Notes = "",
			Created = "", LastModified = "", GUID = "", ParserEmulationVersion = "";
		public bool IsOpen, ReadOnly, IsMonitorProject, RebuildRequired, BuildComplete, BuildInCycle,
			ControllerFilesUpToDate, ClearControllerProject, SendGUIFileToController, SendVisFileToController,
			NetworkCamerasUpdated, IOLabelsChanged, UserErrorsChanged;
		private bool m_changed;
		/// <summary>A change anywhere in the project asks for a new build.</summary>
		public bool Changed
		{
			get { return m_changed; }
			set { m_changed = value; if (value) AppMain.EnableProjectBuild(true); }
		}
		public List<CProgramFile> ProgramFiles = new List<CProgramFile>();
		public List<CIncludeFile> IncludeFiles = new List<CIncludeFile>();
		public List<CPointFile> PointFiles = new List<CPointFile>();
		public List<IProjectDoc> ProjectDocs = new List<IProjectDoc>();
		public List<string> RecentProjects = new List<string>();
		public List<SBreakpoint> Breakpoints = new List<SBreakpoint>();
		public List<SIOLabel> InputBitLabels = new List<SIOLabel>(), InputByteLabels = new List<SIOLabel>(), InputWordLabels = new List<SIOLabel>(),
			OutputBitLabels = new List<SIOLabel>(), OutputByteLabels = new List<SIOLabel>(), OutputWordLabels = new List<SIOLabel>(),
			MemoryBitLabels = new List<SIOLabel>(), MemoryByteLabels = new List<SIOLabel>(), MemoryWordLabels = new List<SIOLabel>();
		public SMacro[] Macros;
		public SIOCustomView[] IOCustomViews;
		public SOprWinSettings OprWinSettings;
		public SOprRobotMgr OprRobotMgr;
		public SOprIOMonitor OprIOMonitor;
		public SWindow RunWindow, RobotMgrWindow, IOMonitorWindow, TaskMgrWindow, MacrosWindow, GBWindow, VGWindow,
			IOLabelEditorWindow, UserErrorEditorWindow;

		public CProject(ecCore appMain)
		{
			AppMain = appMain;
			ResetSettings();
			// The recent list lives in the user registry; its first entry is the project to reopen.
			for (int i = 1; i <= MaxRecentProjects; i++)
			{
				string s = ecCore.GetUserRegistryValue("RecentProjects", "Project" + i, "");
				if (s != "") RecentProjects.Add(s);
			}
			if (RecentProjects.Count > 0) ProjectFile = RecentProjects[0];
		}

		/// <summary>The root of the project folder, such as "C:\".</summary>
		public string Drive { get { return System.IO.Path.GetPathRoot(ProjectDir); } }

		private static bool[] NewFlags(int n, bool value) { bool[] b = new bool[n]; for (int i = 0; i < n; i++) b[i] = value; return b; }

		private void ResetSettings()
		{
			OprWinSettings = new SOprWinSettings();
			string[] mains = AppMain.MainFunctionNames ?? new string[0];
			OprWinSettings.Programs = new SOprProgram[mains.Length];
			for (int i = 0; i < mains.Length; i++) OprWinSettings.Programs[i] = new SOprProgram { Name = mains[i], Index = i };
			OprRobotMgr = new SOprRobotMgr();
			OprIOMonitor = new SOprIOMonitor();
			IOCustomViews = new SIOCustomView[3];
			for (int i = 0; i < IOCustomViews.Length; i++) IOCustomViews[i] = new SIOCustomView();
			Macros = new SMacro[12];
			for (int i = 0; i < Macros.Length; i++) Macros[i] = new SMacro();
			RunWindow = new SWindow(); RobotMgrWindow = new SWindow(); IOMonitorWindow = new SWindow(); TaskMgrWindow = new SWindow();
			MacrosWindow = new SWindow(); GBWindow = new SWindow(); VGWindow = new SWindow(); IOLabelEditorWindow = new SWindow(); UserErrorEditorWindow = new SWindow();
			Description = Version = Notes = Created = LastModified = GUID = ParserEmulationVersion = "";
			RebuildRequired = ClearControllerProject = SendGUIFileToController = SendVisFileToController = false;
		}

		#region Env file helpers
		private static string GetStr(CWBCommon wb, string key, string def) { string v = def; wb.EnvGetValue(key, def, ref v); return v; }
		private static void Ser(CWBCommon wb, bool save, string key, ref string v) { if (save) wb.EnvSetValue(key, v ?? ""); else v = GetStr(wb, key, v ?? ""); }
		private static void Ser(CWBCommon wb, bool save, string key, ref bool v) { if (save) wb.EnvSetValue(key, v); else v = wb.EnvGetValue(key, v); }
		private static void Ser(CWBCommon wb, bool save, string key, ref int v) { if (save) wb.EnvSetValue(key, v); else v = wb.EnvGetValue(key, v); }
		private static void Ser(CWBCommon wb, bool save, string key, ref float v) { if (save) wb.EnvSetValue(key, v); else v = wb.EnvGetValue(key, v); }
		private static void Ser(CWBCommon wb, bool save, string key, bool[] v) { for (int i = 0; i < v.Length; i++) Ser(wb, save, key + (i + 1), ref v[i]); }
		private static void Ser(CWBCommon wb, bool save, string key, SWindow w)
		{
			int state = (int)w.WinState;
			Ser(wb, save, key + "Left", ref w.Left); Ser(wb, save, key + "Top", ref w.Top);
			Ser(wb, save, key + "Width", ref w.Width); Ser(wb, save, key + "Height", ref w.Height);
			Ser(wb, save, key + "WinState", ref state); Ser(wb, save, key + "Opened", ref w.Opened);
			w.WinState = (FormWindowState)state;
		}
		private static CWBCommon OpenEnv(string path) { CWBCommon wb = new CWBCommon(); return wb.EnvOpenFile(path) ? wb : null; }
		private static void CloseEnv(CWBCommon wb, bool flush) { if (flush) wb.EnvFlushFile(); wb.EnvCloseFile(); }
		private static string NameOf(string path) { return ecCore.StripFileExtension(path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1)); }
		#endregion

		/// <summary>The settings kept in the .sprj besides the file lists, read or written by one walk.</summary>
		private void Settings(CWBCommon wb, bool save)
		{
			string k = "SystemProperties/";
			Ser(wb, save, k + "Created", ref Created); Ser(wb, save, k + "LastModified", ref LastModified);
			Ser(wb, save, k + "GUID", ref GUID); Ser(wb, save, k + "EmulatedVersion", ref ParserEmulationVersion);
			Ser(wb, save, k + "RebuildRequired", ref RebuildRequired); Ser(wb, save, k + "ClearControllerProject", ref ClearControllerProject);
			Ser(wb, save, k + "SendGUIFile", ref SendGUIFileToController); Ser(wb, save, k + "SendVisFile", ref SendVisFileToController);
			k = "UserProperties/";
			Ser(wb, save, k + "Version", ref Version); Ser(wb, save, k + "Description", ref Description); Ser(wb, save, k + "Notes", ref Notes);
			SOprWinSettings o = OprWinSettings;
			k = "OperatorWindow/";
			Ser(wb, save, k + "Title", ref o.Title); Ser(wb, save, k + "WinState", ref o.WinState); Ser(wb, save, k + "DisplayVision", ref o.DisplayVision);
			Ser(wb, save, k + "PauseContButtons", ref o.PauseContButtons); Ser(wb, save, k + "RobotMgrButton", ref o.RobotMgrButton);
			Ser(wb, save, k + "IOMonitorButton", ref o.IOMonitorButton); Ser(wb, save, k + "SysHistButton", ref o.SysHistButton);
			Ser(wb, save, k + "SimulatorButton", ref o.SimulatorButton);
			Ser(wb, save, k + "FontName", ref o.Font.Name); Ser(wb, save, k + "FontSize", ref o.Font.Size); Ser(wb, save, k + "FontBold", ref o.Font.Bold);
			for (int i = 0; i < o.Programs.Length; i++)
			{
				Ser(wb, save, k + "Program" + (i + 1) + "/Name", ref o.Programs[i].Name);
				Ser(wb, save, k + "Program" + (i + 1) + "/Enabled", ref o.Programs[i].Enabled);
			}
			SOprRobotMgr r = OprRobotMgr;
			k = "RobotManager/";
			Ser(wb, save, k + "Tab", r.Tabs);
			Ser(wb, save, k + "AllowMotionCmds", ref r.AllowMotionCmds); Ser(wb, save, k + "AllowDeletePoints", ref r.AllowDeletePoints);
			Ser(wb, save, k + "AllowEditPoints", ref r.AllowEditPoints); Ser(wb, save, k + "AllowHome", ref r.AllowHome);
			Ser(wb, save, k + "AllowSFree", ref r.AllowSFree); Ser(wb, save, k + "AllowTeach", ref r.AllowTeach);
			Ser(wb, save, k + "PromptNewPointInfo", ref r.PromptNewPointInfo); Ser(wb, save, k + "TeachDefinedOnly", ref r.TeachDefinedOnly);
			k = "IOMonitor/";
			Ser(wb, save, k + "Tab", OprIOMonitor.Tabs);
			Ser(wb, save, k + "AllowChangeOutputs", ref OprIOMonitor.AllowChangeOutputs);
			for (int i = 0; i < IOCustomViews.Length; i++)
			{
				SIOCustomView v = IOCustomViews[i];
				string kv = k + "CustomView" + (i + 1) + "/";
				int n = v.Rows.Length;
				Ser(wb, save, kv + "Name", ref v.Name); Ser(wb, save, kv + "Visible", ref v.Visible); Ser(wb, save, kv + "RowCount", ref n);
				if (!save) { v.Rows = new SIOCustomViewRow[n]; for (int j = 0; j < n; j++) v.Rows[j] = new SIOCustomViewRow(); }
				for (int j = 0; j < n; j++)
				{
					Ser(wb, save, kv + "Row" + (j + 1) + "/Group", ref v.Rows[j].ioGroup);
					Ser(wb, save, kv + "Row" + (j + 1) + "/Port", ref v.Rows[j].port);
				}
			}
			MacroSettings(wb, save);
		}

		private void MacroSettings(CWBCommon wb, bool save)
		{
			for (int i = 0; i < Macros.Length; i++)
			{
				Ser(wb, save, "Macros/Macro" + (i + 1) + "/Name", ref Macros[i].Name);
				Ser(wb, save, "Macros/Macro" + (i + 1) + "/Code", ref Macros[i].Code);
			}
		}

		#region Open, save, close
		public bool OKtoOpen(string fileName, ref bool readOnly)
		{
			if (!File.Exists(fileName))
			{
				ecCore.MsgBox(CCaptions.GetCaption(951));
				return false;
			}
			// A project file that is read-only on disk can only be opened read-only.
			if (ecCore.IsFileReadOnly(fileName))
				readOnly = true;
			return true;
		}

		/// <summary>Opens the project last opened (ProjectFile). Returns 0 when it is open.</summary>
		public int Open(bool quiet)
		{
			return quiet && !File.Exists(ProjectFile) ? 1 : Open(ProjectFile);
		}

		public int Open(string projectFile)
		{
			if (!File.Exists(projectFile))
			{
				ecCore.MsgBox(CCaptions.GetCaption(951));
				return 1;
			}
			if (IsOpen)
				Close(false);
			ecCore.SetCursor(Cursors.WaitCursor);
			try
			{
				ProjectFile = projectFile;
				ProjectDir = projectFile.Substring(0, projectFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
				Name = NameOf(projectFile);
				ResetSettings();
				CWBCommon wb = OpenEnv(projectFile);
				if (wb == null)
					return 1;
				Settings(wb, false);
				for (int i = 1, n = wb.EnvGetValue("ProgramFileCount", 0); i <= n; i++)
				{
					CProgramFile f = new CProgramFile { Project = this, Name = NameOf(GetStr(wb, "ProgramFile" + i + "/Name", "")) };
					f.StoreInController = wb.EnvGetValue("ProgramFile" + i + "/StoreInController", true);
					ProgramFiles.Add(f);
				}
				for (int i = 1, n = wb.EnvGetValue("IncludeFileCount", 0); i <= n; i++)
				{
					CIncludeFile f = new CIncludeFile { Project = this, Name = NameOf(GetStr(wb, "IncludeFile" + i + "/Name", "")) };
					f.StoreInController = wb.EnvGetValue("IncludeFile" + i + "/StoreInController", true);
					IncludeFiles.Add(f);
				}
				for (int i = 1, n = wb.EnvGetValue("PointFileCount", 0); i <= n; i++)
				{
					CPointFile f = new CPointFile { Project = this, Name = NameOf(GetStr(wb, "PointFile" + i + "/Name", "")) };
					f.SendToController = wb.EnvGetValue("PointFile" + i + "/SendToController", false);
					f.IsDefault = string.Compare(f.Name, "Points", true) == 0;
					PointFiles.Add(f);
				}
				CloseEnv(wb, false);
				Workspace(false);

				IsOpen = true;
				Changed = IOLabelsChanged = UserErrorsChanged = false;
				BuildComplete = ControllerFilesUpToDate = false;
				if (!IsMonitorProject)
					AddRecentProject(projectFile);
				RestoreParser();
				LoadIOLabels();
				UpdateProjectDocList();

				AppMain.GUIBuilder.OpenProject();
				AppMain.VisionGuide.OpenProject();
				AppMain.Simulator.OpenProject();
				AppMain.UpdateMainTitle();
				AppMain.MainForm.UpdateProjectExplorer();
				foreach (string cmd in new string[] { "FileOpen", "ToolsIOLabelEditor", "ToolsUserErrors", "ToolsMacros", "RunRunWindow", "RunClearAllBreakpoints" })
					AppMain.EnableGUICommand(cmd, true);
				AppMain.EnableGUICommand("ToolsVision", AppMain.VisionGuide.Enabled);
				AppMain.EnableGUICommand("ToolsGUIBuilder", AppMain.GUIBuilder.Enabled);
				AppMain.SetRunGUI(AppMain.Controller.TasksRunning);
				AppMain.EnableProjectBuild(true);
				// With the main window hidden (SPELCOM) the files open when it is shown.
				if (AppMain.MainForm.Visible)
					OpenProjectFiles();
				return 0;
			}
			finally
			{
				ecCore.SetCursor(Cursors.Default);
			}
		}

		/// <summary>Opens the windows of the files that were open when the project was last closed.</summary>
		public void OpenProjectFiles()
		{
			foreach (CProgramFile f in ProgramFiles) if (f.WasOpen) f.Open();
			foreach (CIncludeFile f in IncludeFiles) if (f.WasOpen) f.Open();
			foreach (CPointFile f in PointFiles) if (f.WasOpen) f.Open();
		}

		private void AddRecentProject(string projectFile)
		{
			RecentProjects.RemoveAll(s => string.Compare(s, projectFile, true) == 0);
			RecentProjects.Insert(0, projectFile);
			if (RecentProjects.Count > MaxRecentProjects)
				RecentProjects.RemoveAt(MaxRecentProjects);
			SaveRecentProjects();
		}

		private void SaveRecentProjects()
		{
			for (int i = 0; i < MaxRecentProjects; i++)
				ecCore.SetUserRegistryValue("RecentProjects", "Project" + (i + 1), i < RecentProjects.Count ? RecentProjects[i] : "");
		}

		/// <summary>Saves every changed part of the project; without noPrompt each changed file is asked about.</summary>
		public bool Save(bool noPrompt = false)
		{
			if (!IsOpen)
				return true;
			foreach (CSourceEditor f in Sources())
				if (f.Changed && Ask(f.FileName, noPrompt, f.Save) == DialogResult.Cancel)
					return false;
			foreach (CPointFile f in PointFiles)
				if (f.Changed && Ask(f.FileName, noPrompt, f.Save) == DialogResult.Cancel)
					return false;
			if (IOLabelsChanged && !SaveIOLabels())
				return false;
			if (UserErrorsChanged && !AppMain.UserErrorEditor.Save())
				return false;
			if (AppMain.GUIBuilder.Changed && !AppMain.GUIBuilder.SaveProject())
				return false;
			if (AppMain.VisionGuide.Changed && !AppMain.VisionGuide.SaveProject())
				return false;
			if (AppMain.Simulator.ProjectChanged)
				AppMain.Simulator.SaveProject();
			SaveProjectFile();
			SaveProjectWorkspace(false);
			Changed = false;
			AppMain.UpdateSaveAllButtons();
			return true;
		}

		private static DialogResult Ask(string fileName, bool noPrompt, Func<bool> save)
		{
			DialogResult res = noPrompt ? DialogResult.Yes : ecCore.AskYesNoCancel(string.Format(CCaptions.GetCaption(426), fileName));
			if (res == DialogResult.Yes && !save())
				res = DialogResult.Cancel;
			return res;
		}

		private List<CSourceEditor> Sources()
		{
			List<CSourceEditor> l = new List<CSourceEditor>(ProgramFiles);
			l.AddRange(IncludeFiles);
			return l;
		}

		public bool SaveProjectFile()
		{
			if (!IsOpen || ReadOnly)
				return true;
			LastModified = DateTime.Now.ToString();
			CWBCommon wb = OpenEnv(ProjectFile);
			if (wb == null)
				return false;
			Settings(wb, true);
			wb.EnvSetValue("ProgramFileCount", ProgramFiles.Count);
			for (int i = 0; i < ProgramFiles.Count; i++)
			{
				wb.EnvSetValue("ProgramFile" + (i + 1) + "/Name", ProgramFiles[i].FileName);
				wb.EnvSetValue("ProgramFile" + (i + 1) + "/StoreInController", ProgramFiles[i].StoreInController);
			}
			wb.EnvSetValue("IncludeFileCount", IncludeFiles.Count);
			for (int i = 0; i < IncludeFiles.Count; i++)
			{
				wb.EnvSetValue("IncludeFile" + (i + 1) + "/Name", IncludeFiles[i].FileName);
				wb.EnvSetValue("IncludeFile" + (i + 1) + "/StoreInController", IncludeFiles[i].StoreInController);
			}
			wb.EnvSetValue("PointFileCount", PointFiles.Count);
			for (int i = 0; i < PointFiles.Count; i++)
			{
				wb.EnvSetValue("PointFile" + (i + 1) + "/Name", PointFiles[i].FileName);
				wb.EnvSetValue("PointFile" + (i + 1) + "/SendToController", PointFiles[i].SendToController);
			}
			CloseEnv(wb, true);
			return true;
		}

		/// <summary>Writes the .wsp: each file's window and whether it is open, and the project's tool windows.</summary>
		public void SaveProjectWorkspace(bool closing)
		{
			if (IsOpen && !ReadOnly)
				Workspace(true);
		}

		private void Workspace(bool save)
		{
			CWBCommon wb = OpenEnv(ProjectDir + Name + ".wsp");
			if (wb == null)
				return;
			string[] names = { "RunWindow", "RobotMgrWindow", "IOMonitorWindow", "TaskMgrWindow", "MacrosWindow", "GBWindow", "VGWindow", "IOLabelEditorWindow", "UserErrorEditorWindow" };
			SWindow[] windows = { RunWindow, RobotMgrWindow, IOMonitorWindow, TaskMgrWindow, MacrosWindow, GBWindow, VGWindow, IOLabelEditorWindow, UserErrorEditorWindow };
			for (int i = 0; i < names.Length; i++)
				Ser(wb, save, "Windows/" + names[i] + "/", windows[i]);
			List<CSourceEditor> src = Sources();
			for (int i = 0; i < src.Count; i++)
			{
				string key = (i < ProgramFiles.Count ? "ProgramFile" + (i + 1) : "IncludeFile" + (i - ProgramFiles.Count + 1)) + "/";
				bool open = FileWorkspace(wb, save, key, src[i].FileName, src[i].WasOpen, src[i].Window, ref src[i].WinState);
				if (!save) src[i].WasOpen = open;
			}
			for (int i = 0; i < PointFiles.Count; i++)
			{
				bool open = FileWorkspace(wb, save, "PointFile" + (i + 1) + "/", PointFiles[i].FileName, PointFiles[i].WasOpen, PointFiles[i].Window, ref PointFiles[i].WinState);
				if (!save) PointFiles[i].WasOpen = open;
			}
			CloseEnv(wb, save);
		}

		private static bool FileWorkspace(CWBCommon wb, bool save, string key, string fileName, bool opened, SWindow w, ref int winState)
		{
			if (save)
				wb.EnvSetValue(key + "Name", fileName);
			else if (string.Compare(GetStr(wb, key + "Name", ""), fileName, true) != 0)
				return false;
			// The window's own "Opened" shares the key: the file's comes after it.
			Ser(wb, save, key, w);
			Ser(wb, save, key + "Opened", ref opened);
			Ser(wb, save, key + "State", ref winState);
			return opened;
		}

		public void Close(bool save)
		{
			if (!IsOpen)
				return;
			if (save)
				Save();
			foreach (CSourceEditor f in Sources()) f.WasOpen = f.IsOpen;
			foreach (CPointFile f in PointFiles) f.WasOpen = f.IsOpen;
			SaveProjectWorkspace(true);
			foreach (CSourceEditor f in Sources()) f.ClearDebugViews(0);
			foreach (CSourceEditor f in Sources()) f.Close();
			foreach (CPointFile f in PointFiles) f.Close();
			AppMain.IOLabelEditor.Close();
			AppMain.UserErrorEditor.Close();
			AppMain.GUIBuilder.Close();
			AppMain.VisionGuide.Close();
			AppMain.MacroWindow.Close();
			AppMain.RobotManager.Close(null, true);
			AppMain.RunWindow.Close();
			AppMain.IOMonitor.Close(true, true);
			AppMain.TaskManager.Close(true);
			AppMain.Simulator.CloseProject();
			ProgramFiles.Clear(); IncludeFiles.Clear(); PointFiles.Clear(); ProjectDocs.Clear(); Breakpoints.Clear();
			foreach (List<SIOLabel> l in IOLabelLists()) l.Clear();
			IsOpen = ReadOnly = IsMonitorProject = BuildComplete = ControllerFilesUpToDate = Changed = false;
			IOLabelsChanged = UserErrorsChanged = false;
			AppMain.SetNoProject();
			AppMain.UpdateMainTitle();
			AppMain.MainForm.UpdateProjectExplorer();
		}

		/// <summary>
		/// Creates a project folder: from the template folder of that name when one is given,
		/// otherwise with a Main.prg, a Points.pts and empty label files.
		/// </summary>
		public static bool CreateProject(ecCore appMain, string drive, string path, string name, string templateName)
		{
			try
			{
				if (Directory.Exists(path))
					Directory.Delete(path, true);
				if (!string.IsNullOrEmpty(templateName))
				{
					string templateDir = appMain.TemplatePath + "\\" + templateName + "\\";
					string[] sprj = Directory.GetFiles(templateDir, "*.sprj");
					return appMain.Project.CopyProjectFiles(templateDir, sprj.Length > 0 ? NameOf(sprj[0]) : templateName, path, name, false);
				}
				Directory.CreateDirectory(path);
				CProject p = new CProject(appMain);
				p.Name = name;
				p.ProjectDir = path + "\\";
				p.ProjectFile = p.ProjectDir + name + ".sprj";
				p.GUID = Guid.NewGuid().ToString();
				p.Created = DateTime.Now.ToString();
				p.OprWinSettings.Title = name;
				p.ProgramFiles.Add(new CProgramFile { Project = p, Name = "Main", StoreInController = true });
				p.PointFiles.Add(new CPointFile { Project = p, Name = "Points" });
				StreamWriter sw = ecCore.GetNewEncStreamWriter(p.ProgramFiles[0].Path);
				sw.Write("Function main\r\n\r\nFend\r\n");
				sw.Close();
				p.CreateEmptyPointFile(p.PointFiles[0].Path);
				appMain.UserErrorEditor.CreateEmptyFile(p.ProjectDir + "UserErrors.dat");
				p.IsOpen = true;
				return p.SaveProjectFile();
			}
			catch (Exception e)
			{
				ecCore.MsgBox(e.Message);
				return false;
			}
		}

		/// <summary>
		/// Copies a project folder; files named after the source project take the new name. A copy
		/// gets its own GUID and creation time, a move (rename) deletes the source folder.
		/// </summary>
		public bool CopyProjectFiles(string srcDir, string srcName, string destPath, string destName, bool move)
		{
			try
			{
				if (!srcDir.EndsWith("\\") && !srcDir.EndsWith("/"))
					srcDir += "\\";
				string destDir = destPath + "\\";
				Directory.CreateDirectory(destPath);
				foreach (string src in Directory.GetFiles(srcDir))
				{
					string file = src.Substring(src.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
					int dot = file.IndexOf('.');
					if (dot > 0 && string.Compare(file.Substring(0, dot), srcName, true) == 0)
						file = destName + file.Substring(dot);
					CopyOneFile(src, destDir + file);
				}
				if (move)
					Directory.Delete(srcDir, true);
				else
				{
					CWBCommon wb = OpenEnv(destDir + destName + ".sprj");
					if (wb != null)
					{
						wb.EnvSetValue("SystemProperties/GUID", Guid.NewGuid().ToString());
						wb.EnvSetValue("SystemProperties/Created", DateTime.Now.ToString());
						CloseEnv(wb, true);
					}
				}
				return true;
			}
			catch (Exception e)
			{
				ecCore.MsgBox(e.Message);
				return false;
			}
		}

		public void CopyOneFile(string src, string dest)
		{
			File.Copy(src, dest, true);
		}
		#endregion

		#region Files
		public bool CheckFileName(string fileName)
		{
			string name = ecCore.StripFileExtension(fileName);
			if (name.Length == 0)
				return false;
			foreach (char c in name)
				if (!Utils.IsAlphaNumeric(c) && c != '_' && c != '-')
					return false;
			return true;
		}

		public bool IsFileInProject(string fileName)
		{
			return Sources().Exists(f => string.Compare(f.FileName, fileName, true) == 0)
				|| PointFiles.Exists(f => string.Compare(f.FileName, fileName, true) == 0);
		}

		public bool CheckMaxPointFiles()
		{
			if (PointFiles.Count < AppMain.Parser.MaxPointFiles)
				return true;
			ecCore.MsgBox(string.Format(CCaptions.GetCaption(386), AppMain.Parser.MaxPointFiles), MessageBoxButtons.OK, MessageBoxIcon.Information);
			return false;
		}

		/// <summary>
		/// Adds a file (created empty when missing). With open the file opens in its window; unless
		/// noSave the project file, workspace, document list and explorer are updated here.
		/// </summary>
		public CProgramFile AddProgramFile(string name, bool open, bool noSave = false)
		{
			CProgramFile f = new CProgramFile { Project = this, Name = ecCore.StripFileExtension(name), IsNew = true, StoreInController = true };
			if (!File.Exists(f.Path))
				ecCore.CreateEmptyFile(f.Path);
			ProgramFiles.Add(f);
			FileAdded(noSave);
			if (open) f.Open();
			return f;
		}

		public CIncludeFile AddIncludeFile(string name, bool open, bool noSave = false)
		{
			CIncludeFile f = new CIncludeFile { Project = this, Name = ecCore.StripFileExtension(name), IsNew = true, StoreInController = true };
			if (!File.Exists(f.Path))
				ecCore.CreateEmptyFile(f.Path);
			IncludeFiles.Add(f);
			UpdateParserIncludeFiles();
			FileAdded(noSave);
			if (open) f.Open();
			return f;
		}

		public CPointFile AddPointFile(string name, bool open, bool noSave = false)
		{
			CPointFile f = new CPointFile { Project = this, Name = ecCore.StripFileExtension(name), IsNew = true, SendToController = true };
			if (!File.Exists(f.Path))
				CreateEmptyPointFile(f.Path);
			PointFiles.Add(f);
			UpdateParserPointFiles();
			FileAdded(noSave);
			if (open) f.Open();
			return f;
		}

		private void FileAdded(bool noSave)
		{
			RebuildRequired = true;
			if (noSave)
				return;
			UpdateProjectDocList();
			SaveProjectFile();
			SaveProjectWorkspace(false);
			AppMain.MainForm.UpdateProjectExplorer();
			AppMain.EnableProjectBuild(true);
		}

		public void RemoveProgramFile(string name) { CProgramFile f = ProgramFiles.Find(x => string.Compare(x.Name, name, true) == 0); if (f != null) { f.Close(); ProgramFiles.Remove(f); RebuildRequired = true; } }
		public void RemoveIncludeFile(string name) { CIncludeFile f = IncludeFiles.Find(x => string.Compare(x.Name, name, true) == 0); if (f != null) { f.Close(); IncludeFiles.Remove(f); RebuildRequired = true; } }
		public void RemovePointFile(string name) { CPointFile f = PointFiles.Find(x => string.Compare(x.Name, name, true) == 0); if (f != null) { f.Close(); PointFiles.Remove(f); RebuildRequired = true; } }

		public void CreateEmptyPointFile(string path)
		{
			CWBCommon wb = OpenEnv(path);
			wb.EnvSetValue("Version", "1.0.0");
			wb.EnvSetValue("NumberOfPoints", 0);
			CloseEnv(wb, true);
		}

		/// <summary>Renumbers the searchable documents; breakpoints follow their documents.</summary>
		public void UpdateProjectDocList()
		{
			List<IProjectDoc> old = new List<IProjectDoc>(ProjectDocs);
			ProjectDocs.Clear();
			foreach (CSourceEditor f in Sources())
			{
				f.DocIndex = ProjectDocs.Count;
				foreach (frmEditor e in f.m_frmEditors) e.DocIndex = f.DocIndex;
				ProjectDocs.Add(f);
			}
			AppMain.IOLabelEditor.DocIndex = ProjectDocs.Count;
			ProjectDocs.Add(AppMain.IOLabelEditor);
			AppMain.UserErrorEditor.DocIndex = ProjectDocs.Count;
			ProjectDocs.Add(AppMain.UserErrorEditor);
			for (int i = Breakpoints.Count - 1; i >= 0; i--)
			{
				IProjectDoc d = Breakpoints[i].docIndex < old.Count ? old[Breakpoints[i].docIndex] : null;
				if (d == null || !ProjectDocs.Contains(d))
					Breakpoints.RemoveAt(i);
				else
					Breakpoints[i].docIndex = d.DocIndex;
			}
		}

		public void UpdateFindReplace()
		{
			AppMain.FindReplace.ResetFindPosition();
		}

		public void RedrawProgramFiles()
		{
			foreach (CSourceEditor f in Sources())
				if (f.IsOpen) f.Redraw();
		}

		/// <summary>Reloads a file changed on disk into its open window.</summary>
		public void ReloadDisplayedFile(string fileName)
		{
			foreach (CSourceEditor f in Sources())
				if (string.Compare(f.FileName, fileName, true) == 0) f.Reload();
			foreach (CPointFile f in PointFiles)
				if (string.Compare(f.FileName, fileName, true) == 0) f.Reload();
		}
		#endregion

		#region I/O labels, user errors, macros
		private List<SIOLabel>[] IOLabelLists()
		{
			return new List<SIOLabel>[] { InputBitLabels, InputByteLabels, InputWordLabels, OutputBitLabels, OutputByteLabels, OutputWordLabels, MemoryBitLabels, MemoryByteLabels, MemoryWordLabels };
		}

		/// <summary>IOLabels.dat holds per group "&lt;Group&gt;Labels/NumberOfLabels" and "&lt;Group&gt;Labels/&lt;Type&gt;n/Index|Label|Description".</summary>
		public void SaveIOLabelGroup(CWBCommon wb, string ioGroupName, string type, List<SIOLabel> labels)
		{
			wb.EnvSetValue(ioGroupName + "/NumberOfLabels", labels.Count);
			for (int i = 0; i < labels.Count; i++)
			{
				string k = ioGroupName + "/" + type + (i + 1) + "/";
				wb.EnvSetValue(k + "Index", labels[i].Index);
				wb.EnvSetValue(k + "Label", labels[i].Label ?? "");
				wb.EnvSetValue(k + "Description", labels[i].Description ?? "");
			}
		}

		public void LoadIOLabels()
		{
			List<SIOLabel>[] lists = IOLabelLists();
			foreach (List<SIOLabel> l in lists) l.Clear();
			if (!File.Exists(ProjectDir + "IOLabels.dat"))
				return;
			CWBCommon wb = OpenEnv(ProjectDir + "IOLabels.dat");
			for (int g = 0; g < IOGroups.Length; g++)
			{
				string group = IOGroups[g] + "Labels", type = IOTypes[g % 3];
				for (int i = 1, n = wb.EnvGetValue(group + "/NumberOfLabels", 0); i <= n; i++)
				{
					string k = group + "/" + type + i + "/";
					lists[g].Add(new SIOLabel { Index = wb.EnvGetValue(k + "Index", 0), Label = GetStr(wb, k + "Label", ""), Description = GetStr(wb, k + "Description", "") });
				}
			}
			CloseEnv(wb, false);
		}

		public bool SaveIOLabels()
		{
			string path = ProjectDir + "IOLabels.dat";
			if (File.Exists(path))
				File.Copy(path, path + ".bak", true);
			CWBCommon wb = OpenEnv(path);
			if (wb == null)
				return false;
			List<SIOLabel>[] lists = IOLabelLists();
			for (int g = 0; g < IOGroups.Length; g++)
				SaveIOLabelGroup(wb, IOGroups[g] + "Labels", IOTypes[g % 3], lists[g]);
			CloseEnv(wb, true);
			IOLabelsChanged = false;
			AppMain.EnableGUICommand("FileSave", false);
			AppMain.EnableGUICommand("FileRestore", false);
			RebuildRequired = true;
			SaveProjectFile();
			AppMain.EnableProjectBuild(true);
			return true;
		}

		/// <summary>Reads UserErrors.dat as written by the user error editor.</summary>
		public List<SUserError> GetUserErrors()
		{
			List<SUserError> errors = new List<SUserError>();
			CWBCommon wb = File.Exists(ProjectDir + "UserErrors.dat") ? OpenEnv(ProjectDir + "UserErrors.dat") : null;
			if (wb == null)
				return errors;
			for (int i = 1, n = wb.EnvGetValue("NumberOfLabels", 0); i <= n; i++)
				errors.Add(new SUserError { error = wb.EnvGetValue("Label" + i + "/Error", 0), label = GetStr(wb, "Label" + i + "/Label", ""), message = GetStr(wb, "Label" + i + "/Message", "") });
			CloseEnv(wb, false);
			return errors;
		}

		/// <summary>Rereads the macros from the project file.</summary>
		public void LoadMacros()
		{
			CWBCommon wb = OpenEnv(ProjectFile);
			if (wb == null)
				return;
			MacroSettings(wb, false);
			CloseEnv(wb, false);
		}
		#endregion
	}
}
