using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	public partial class CProject
	{
		#region Project dialogs
		public void NewProjectFromGUI()
		{
			frmProjectNew frm = new frmProjectNew();
			frm.AppMain = AppMain;
			// The dialog creates the project; it is opened here.
			if (frm.ShowDialog() != DialogResult.OK)
				return;
			Close(true);
			Open(frm.NewProjectFile);
		}

		public void OpenProjectFromGUI()
		{
			frmProjectOpen frm = new frmProjectOpen();
			frm.AppMain = AppMain;
			if (frm.ShowDialog() != DialogResult.OK)
				return;
			Close(true);
			ReadOnly = frm.ReadOnly;
			Open(frm.projectList.Path + "\\" + frm.projectList.ProjectName + ".sprj");
		}

		public void CopyProjectFromGUI()
		{
			frmProjectCopy frm = new frmProjectCopy();
			frm.AppMain = AppMain;
			frm.ShowDialog();
		}

		public void SaveProjectAsFromGUI()
		{
			frmProjectSaveAs frm = new frmProjectSaveAs();
			frm.AppMain = AppMain;
			if (frm.ShowDialog() != DialogResult.OK)
				return;
			string name = frm.txtProjectName.Text;
			string dest = (frm.projectList.SelectionType == zalvoLix.SEL_FOLDER ? frm.projectList.Path : frm.projectList.ParentPath) + "\\" + name;
			if (!Save(true))
				return;
			// The dialog has confirmed replacing an existing folder.
			if (Directory.Exists(dest))
				Directory.Delete(dest, true);
			if (CopyProjectFiles(ProjectDir, Name, dest, name, false))
			{
				Close(false);
				Open(dest + "\\" + name + ".sprj");
			}
		}

		public void RenameProjectFromGUI()
		{
			frmProjectRename frm = new frmProjectRename();
			frm.AppMain = AppMain;
			if (frm.ShowDialog() != DialogResult.OK)
				return;
			string name = frm.NewProjectName;
			string dest = (frm.projectList.SelectionType == zalvoLix.SEL_FOLDER ? frm.projectList.Path : frm.projectList.ParentPath) + "\\" + name;
			string oldDir = ProjectDir, oldName = Name, oldFile = ProjectFile;
			Close(true);
			if (CopyProjectFiles(oldDir, oldName, dest, name, true))
			{
				RecentProjects.RemoveAll(s => string.Compare(s, oldFile, true) == 0);
				Open(dest + "\\" + name + ".sprj");
			}
			else
				Open(oldFile);
		}

		public void DeleteProjectFromGUI()
		{
			frmProjectDelete frm = new frmProjectDelete();
			frm.AppMain = AppMain;
			if (frm.ShowDialog() == DialogResult.OK)
				DeleteProject(frm.projectList.Path);
		}

		/// <summary>Deletes a project folder (closing it first when it is the open project).</summary>
		public void DeleteProject(string projectPath)
		{
			string dir = projectPath + "\\";
			if (IsOpen && string.Compare(dir, ProjectDir, true) == 0)
				Close(false);
			try
			{
				Directory.Delete(dir, true);
			}
			catch (Exception e)
			{
				ecCore.MsgBox(e.Message);
				return;
			}
			RecentProjects.RemoveAll(s => s.StartsWith(dir, StringComparison.OrdinalIgnoreCase));
			SaveRecentProjects();
		}

		/// <summary>Adds and removes project files through frmProjectEdit.</summary>
		public void EditProject()
		{
			frmProjectEdit frm = new frmProjectEdit();
			frm.AppMain = AppMain;
			if (frm.ShowDialog() != DialogResult.OK)
				return;
			foreach (CProgramFile f in frm.ProgramFiles) if (f.IsRemoved) f.Close();
			foreach (CIncludeFile f in frm.IncludeFiles) if (f.IsRemoved) f.Close();
			foreach (CPointFile f in frm.PointFiles) if (f.IsRemoved) f.Close();
			ProgramFiles = frm.ProgramFiles.FindAll(f => !f.IsRemoved);
			IncludeFiles = frm.IncludeFiles.FindAll(f => !f.IsRemoved);
			PointFiles = frm.PointFiles.FindAll(f => !f.IsRemoved);
			UpdateParserIncludeFiles();
			UpdateParserPointFiles();
			UpdateProjectDocList();
			RebuildRequired = true;
			SaveProjectFile();
			SaveProjectWorkspace(false);
			AppMain.MainForm.UpdateProjectExplorer();
			AppMain.EnableProjectBuild(true);
		}

		public void EditProjectProperties()
		{
			frmProjectProps frm = new frmProjectProps();
			frm.AppMain = AppMain;
			frm.ShowDialog();
		}

		public void NewFileFromGUI(ecUtility.EProgFileTypes fileType)
		{
			frmFileNew frm = new frmFileNew();
			frm.AppMain = AppMain;
			frm.FileType = (int)fileType;
			frm.ShowDialog();
		}

		/// <summary>Copies program, include or point files from elsewhere into the project.</summary>
		public void ImportFile()
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Filter = "*.prg;*.inc;*.pts|*.prg;*.inc;*.pts";
			dlg.Multiselect = true;
			if (dlg.ShowDialog() != DialogResult.OK)
				return;
			foreach (string src in dlg.FileNames)
			{
				string file = src.Substring(src.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
				if (IsFileInProject(file))
				{
					ecCore.MsgBox(string.Format(CCaptions.GetCaption(871), file));
					continue;
				}
				CopyOneFile(src, ProjectDir + file);
				if (file.EndsWith(".prg", StringComparison.OrdinalIgnoreCase)) AddProgramFile(file, false, true);
				else if (file.EndsWith(".inc", StringComparison.OrdinalIgnoreCase)) AddIncludeFile(file, false, true);
				else if (CheckMaxPointFiles()) AddPointFile(file, false, true);
			}
			FileAdded(false);
		}
		#endregion

		#region Build and the controller
		/// <summary>
		/// Compiles the program files through the parser (all of them when a rebuild is required)
		/// and on success sends the project to the controller. With pointFilesOnly, a controller
		/// that already holds this built project only gets the changed point files.
		/// </summary>
		public bool Build(bool pointFilesOnly)
		{
			if (!IsOpen || BuildInCycle)
				return false;
			CController ctl = AppMain.Controller;
			if (pointFilesOnly && !RebuildRequired && ctl.IsConnected && ctl.IsProjectSameAsPCProject())
				return AppMain.ProjectSync.UpdateAllPointFiles() == 0;
			BuildInCycle = true;
			ecCore.SetCursor(Cursors.WaitCursor);
			try
			{
				if (!Save(true))
					return false;
				AppMain.MainForm.StatusWindowClear();
				AppMain.MainForm.SetStatusBarText(0, "");
				AppMain.Parser.SetCurrentDirectory(ProjectDir);
				UpdateParserIncludeFiles();
				UpdateParserPointFiles();
				// The parser reports each line as it compiles it and then the result, so a failed
				// compile names the line it stopped at.
				bool ok = true;
				int line = 0, err = 0;
				SPELPARSERMODLib.SpelParserClass parser = AppMain.Parser.SpelParser;
				SPELPARSERMODLib._ISpelParserEvents_CompilingEventEventHandler onLine = (string text, int percent, int curLine, int totLines, ref object stop) => line = curLine;
				SPELPARSERMODLib._ISpelParserEvents_CompileDoneEventEventHandler onDone = (string script, int result) => err = result;
				parser.CompilingEvent += onLine;
				parser.CompileDoneEvent += onDone;
				try
				{
					foreach (CProgramFile f in ProgramFiles)
					{
						if (!RebuildRequired && f.IsCompiled)
							continue;
						line = err = 0;
						if (f.Compile())
							continue;
						ReportCompileError(f, line, err, ok);
						ok = false;
						if (AppMain.Preferences.Workspace.StopCompileAfterOneError)
							break;
					}
				}
				finally
				{
					parser.CompilingEvent -= onLine;
					parser.CompileDoneEvent -= onDone;
				}
				if (!ok)
				{
					BuildComplete = false;
					return false;
				}
				if (!ctl.IsConnected && ctl.ConnectFromGUI() != 0)
					return false;
				err = SendProjectToController();
				if (err != 0)
				{
					string msg = ctl.GetErrorMsg(err);
					AppMain.MainForm.StatusWindowErrorMessage(msg, err, 0, "", true, true);
					AppMain.MainForm.SetStatusBarText(0, msg);
					return false;
				}
				ctl.ControllerProjectName = Name;
				ctl.ControllerProjectGUID = GUID;
				foreach (CSourceEditor f in Sources()) { f.IsCompiled = true; f.SendToController = false; }
				foreach (CPointFile f in PointFiles) f.SendToController = false;
				RebuildRequired = ClearControllerProject = SendGUIFileToController = SendVisFileToController = false;
				BuildComplete = ControllerFilesUpToDate = true;
				NetworkCamerasUpdated = NetworkCamerasUpdated || !AppMain.VisionGuide.Enabled || AppMain.VisionGuide.UpdateNetworkCameraFiles(true, false) == 0;
				SaveProjectFile();
				AppMain.EnableProjectBuild(false);
				AppMain.MainForm.UpdateExplorerFunctions();
				SendBreakpointsToController();
				return true;
			}
			finally
			{
				BuildInCycle = false;
				ecCore.SetCursor(Cursors.Default);
			}
		}

		public void Rebuild()
		{
			RebuildRequired = true;
			Build(false);
		}

		/// <summary>Names the file and line of a compile error in the status window (and the first one in the status bar).</summary>
		private void ReportCompileError(CProgramFile f, int line, int err, bool statusBar)
		{
			string msg = string.Format("{0}({1})", f.FileName, line) + (err != 0 ? ": " + AppMain.Controller.GetErrorMsg(err) : "");
			AppMain.MainForm.StatusWindowErrorMessage(msg, err, line, f.FileName, true, true);
			if (statusBar)
				AppMain.MainForm.SetStatusBarText(0, msg);
		}

		/// <summary>
		/// Replaces the controller's project with this one: the .sprj, object files (and sources
		/// stored in the controller), include, point, label and error files, and the GUI builder
		/// and vision files.
		/// </summary>
		private int SendProjectToController()
		{
			CController ctl = AppMain.Controller;
			bool restart = false;
			int err = ctl.ClearProject(!ClearControllerProject);
			if (err != 0)
				return err;
			List<string> files = new List<string> { Name + ".sprj", "IOLabels.dat", "UserErrors.dat", Name + ".gui", Name + ".vis" };
			foreach (CProgramFile f in ProgramFiles)
			{
				if (File.Exists(f.ObjPath)) files.Add(f.ObjFileName);
				if (f.StoreInController || !File.Exists(f.ObjPath)) files.Add(f.FileName);
			}
			foreach (CIncludeFile f in IncludeFiles) files.Add(f.FileName);
			foreach (CPointFile f in PointFiles) files.Add(f.FileName);
			foreach (string file in files)
				if (File.Exists(ProjectDir + file) && (err = ctl.ImportFile(ProjectDir + file, ControllerDir + file, ref restart)) != 0)
					return err;
			return ctl.OpenProject();
		}

		public bool PointFilesUpToDate()
		{
			return AppMain.Controller.IsConnected && AppMain.Controller.IsProjectSameAsPCProject() && PointFiles.TrueForAll(p => !p.SendToController);
		}

		public void UpdateProjectFileInController()
		{
			bool restart = false;
			SaveProjectFile();
			AppMain.Controller.ImportFile(ProjectFile, ControllerDir + Name + ".sprj", ref restart);
		}

		/// <summary>Copies the controller's project to a temp folder and opens it read-only (monitor mode).</summary>
		public void OpenTempFromController()
		{
			string name = "", guid = "";
			CController ctl = AppMain.Controller;
			if (ctl.GetProjectNameAndGUID(ref name, ref guid) != 0 || name == "")
				return;
			string dir = ecCore.AppTempPath + "ControllerProject\\";
			if (Directory.Exists(dir))
				Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			if (ctl.ExportFile(name + ".sprj", dir + name + ".sprj") != 0)
				return;
			List<string> files = new List<string> { "IOLabels.dat", "UserErrors.dat", name + ".gui", name + ".vis" };
			CWBCommon wb = OpenEnv(dir + name + ".sprj");
			foreach (string kind in new string[] { "ProgramFile", "IncludeFile", "PointFile" })
				for (int i = 1, n = wb.EnvGetValue(kind + "Count", 0); i <= n; i++)
					files.Add(GetStr(wb, kind + i + "/Name", ""));
			CloseEnv(wb, false);
			foreach (string file in files)
				ctl.ExportFile(file, dir + file);
			Close(false);
			ReadOnly = IsMonitorProject = true;
			Open(dir + name + ".sprj");
		}

		/// <summary>Runs on the GUI thread for a breakpoint, halt or error of a task: shows its line.</summary>
		public void ProcessControllerEvent(CController.ControllerEventArgs evt)
		{
			CProgramFile f = ProgramFiles.Find(p => string.Compare(p.FileName, evt.ProgName, true) == 0 || string.Compare(p.Name, evt.ProgName, true) == 0);
			if (f == null || evt.LineNum <= 0)
				return;
			frmEditor ed = f.OpenDebugView(evt.TaskID);
			// The view comes forward: the Run menu's debug commands act on the active editor.
			AppMain.MainForm.MyActivateMdiChild(ed);
			if (evt.EventID == CController.EControllerEvent.Breakpoint || evt.EventID == CController.EControllerEvent.Halt)
				ed.StepLine = evt.LineNum;
			else
				ed.ErrorLine = evt.LineNum;
			foreach (string cmd in new string[] { "RunStepInto", "RunStepOver", "RunWalk", "RunResume", "RunCallStack" })
				AppMain.EnableGUICommand(cmd, ed.StepLine > 0);
			// An open display variables window lists the locals of the call the task halted in.
			AppMain.DisplayVars.RefreshData();
		}
		#endregion

		#region Breakpoints
		public void AddBreakpoint(string functionName, int lineNumber, int docIndex)
		{
			Breakpoints.Add(new SBreakpoint { functionName = functionName, lineNumber = lineNumber, docIndex = docIndex });
		}

		public void ClearBreakpoints()
		{
			Breakpoints.Clear();
			AppMain.Debugger.ClearAllBreakpoints();
			if (AppMain.Controller.IsConnected)
				AppMain.Controller.ClearBreakpoints();
		}

		/// <summary>Replaces the controller's breakpoints with the project's.</summary>
		public void SendBreakpointsToController()
		{
			if (!AppMain.Controller.IsConnected)
				return;
			foreach (CSourceEditor f in Sources())
				if (f.IsOpen) f.UpdateBreakpoints();
			AppMain.Controller.ClearBreakpoints();
			foreach (SBreakpoint b in Breakpoints)
				AppMain.Controller.SetBreakpoint(AppMain.Parser.GetFuncID(b.functionName), b.lineNumber, true);
		}
		#endregion

		#region Parser
		public void UpdateParserIncludeFiles()
		{
			string[] names = IncludeFiles.ConvertAll(f => f.FileName).ToArray();
			AppMain.Parser.SpelParser.SetIncludeFiles2(names.Length, names);
		}

		public int UpdateParserPointFiles()
		{
			string[] names = PointFiles.ConvertAll(f => f.FileName).ToArray();
			return AppMain.Parser.SpelParser.SetPointFiles2(names.Length, names);
		}

		/// <summary>The parser learns the GUI builder's forms when the project is next built.</summary>
		public void UpdateParserGUIBuilderFiles()
		{
			SendGUIFileToController = RebuildRequired = true;
		}

		/// <summary>The parser learns the vision sequences when the project is next built.</summary>
		public void UpdateParserVisionFiles()
		{
			SendVisFileToController = RebuildRequired = true;
		}

		/// <summary>Gives a (new) parser the open project's folder, version, label files and file lists.</summary>
		public void RestoreParser()
		{
			CParser p = AppMain.Parser;
			p.Reset();
			if (!IsOpen)
				return;
			p.SetCurrentDirectory(ProjectDir);
			p.SpelParser.EmulatedVersion2 = ParserEmulationVersion;
			p.SpelParser.ErrLabelFile = ProjectDir + "UserErrors.dat";
			UpdateParserIncludeFiles();
			UpdateParserPointFiles();
			foreach (CSourceEditor f in Sources()) f.IsCompiled = false;
		}

		/// <summary>The functions the parser knows from the last compile; its function IDs count from 1.</summary>
		public string[] GetFunctionNames()
		{
			List<string> names = new List<string>();
			string name;
			for (int id = 1; !string.IsNullOrEmpty(name = AppMain.Parser.GetFuncName(id)); id++)
				names.Add(name);
			return names.ToArray();
		}

		public string GetDataTypeName(int dataType)
		{
			return ((EDataType)dataType).ToString();
		}

		private CSourceEditor FindSource(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
				return null;
			fileName = fileName.Substring(fileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
			return Sources().Find(f => string.Compare(f.FileName, fileName, true) == 0);
		}

		private static void ShowLine(CSourceEditor f, int line)
		{
			f.Open();
			AxProgEditLibSh.AxProgedit t = f.m_frmEditors[0].txtEdit;
			t.Focus();
			t.SetCurrLineCol(line, 1);
			t.CaretToMiddle();
		}

		public bool ShowFunction(string funcName)
		{
			CSourceEditor f = FindSource(AppMain.Parser.GetFileName(funcName));
			if (f == null)
				return false;
			ShowLine(f, AppMain.Parser.GetFuncLineNumber(funcName));
			return true;
		}

		/// <summary>Shows where a function, or a variable seen from the given line (local, module, global), is declared.</summary>
		public void GotoDefinition(string word, string fileName, int lineNumber)
		{
			CParser p = AppMain.Parser;
			string file = p.GetFileName(word), func = "";
			int line = p.GetFuncLineNumber(word), id, type;
			if (string.IsNullOrEmpty(file))
			{
				foreach (string f in GetFunctionNames())
					if (string.Compare(p.GetFileName(f), fileName, true) == 0 && p.GetFuncLineNumber(f) <= lineNumber
						&& (func == "" || p.GetFuncLineNumber(f) > p.GetFuncLineNumber(func)))
						func = f;
				int[] scopes = { EnumVarNamesConstants.VAR_LOCAL, EnumVarNamesConstants.VAR_MODULE, EnumVarNamesConstants.VAR_GLOBAL, EnumVarNamesConstants.VAR_GLOBALPRESERVED };
				string[] contexts = { func, fileName, "", "" };
				for (int i = 0; i < scopes.Length && string.IsNullOrEmpty(file); i++)
					p.SpelParser.GetVariableNameInfo(scopes[i], contexts[i], word, out id, out type, out file, out line);
			}
			CSourceEditor d = FindSource(file);
			if (d != null)
				ShowLine(d, line);
		}

		/// <summary>Typing "(" or a space after a project function's name shows its parameters; Enter or ")" hides them.</summary>
		public void ProcessSyntaxHelp(AxProgEditLibSh.AxProgedit txt, short keyAscii)
		{
			int line = 0, col = 0;
			if (!AppMain.Preferences.Editor.SyntaxHelp)
				return;
			if (keyAscii == 13 || keyAscii == ')')
			{
				txt.CloseSyntaxHelp();
				return;
			}
			if (keyAscii != '(' && keyAscii != ' ')
				return;
			txt.GetCurrLineCol(ref line, ref col);
			string text = txt.GetLine(line);
			System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(text.Substring(0, Math.Min(col, text.Length)), @"([A-Za-z_]\w*)[\s(]*$");
			string help = m.Success ? AppMain.Parser.GetFuncParams(m.Groups[1].Value) : "";
			if (help != "")
				txt.ShowSyntaxHelp(line, col, m.Groups[1].Value, m.Groups[1].Value + help, 0, 0);
		}
		#endregion
	}
}
