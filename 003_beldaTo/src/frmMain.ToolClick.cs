/*
 * Routes every toolbar or menu click on the main MDI form to its action by matching the clicked
 * tool's string key. The key is tested first by a short prefix (File, Edit, View, Project, Run,
 * Tools, Setup, Window, Help, prjEx), then by exact name, and most handled keys return as soon as
 * their action is done. Actions either call AppMain's shared services directly, open a modal
 * dialog after handing it AppMain, or add a command to AppMain.CmdQue. Several file and edit
 * commands go to the simulator form when it is the active MDI child, and otherwise to the macro
 * window or the active CMyMdiChild. The prjEx keys act on the node selected in treeExplorer.
 */
namespace beldaTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Matching uses string.Compare, which is case-sensitive, so a key must match the exact
		/// spelling tested below; a key that matches no branch falls through every group and the
		/// method ends without doing anything.
		/// </summary>
		public void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Scratch variables shared by the branches below; each branch assigns the ones it uses
			// before reading them, so no value carries over from one click to another.
			CMyMdiChild frmChild = null;
			frmEditor frmChildEd = null;
			frmEditor frmChildEd1 = null;
			frmEditor frmChildEd2 = null;
			string str = null;
			string str2 = null;
			string strMsg = null;
			CMyMdiChild prjD = null;
			IProjectDoc projInfo = null;
			// While the main form is hidden, every click is ignored.
			if ((!this.Visible)) {
			}
			else {
				// The five-argument Compare checks only the first N characters of each string: for
				// "FileSave", the first 4 characters "File" equal "File", so the result is 0 and
				// this group is searched.
				if ((string.Compare(e.Tool.Key, 0, "File", 0, 4) == 0)) {
					// When the active child is the robot simulator form, the simulator closes
					// itself; otherwise the active child is treated as a CMyMdiChild.
					if ((string.Compare(e.Tool.Key, "FileClose") == 0)) {
						if (((this.ActiveMdiChild != null) 
									&& (this.ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm)))) {
							AppMain.Simulator.Close();
						}
						else {
							// With no active child, ActiveMdiChild is null and the cast gives
							// null, which the next test handles; a non-null child must be a
							// CMyMdiChild for the cast to succeed.
							frmChild = (CMyMdiChild)this.ActiveMdiChild;
							if ((frmChild != null)) {
								frmChild.Close();
							}
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileDelete") == 0)) {
						// Dialog pattern used throughout: create the form, give it AppMain so it
						// can reach the shared services, then ShowDialog, which blocks until the
						// user closes it.
						frmFileDelete frm = new frmFileDelete();
						frm.AppMain = AppMain;
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileExit") == 0)) {
						this.Close();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileImport") == 0)) {
						AppMain.Project.ImportFile();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileNew") == 0)) {
						// The file type is left open as UNKNOWN here; the prjEx context menu below
						// passes a specific type taken from the selected node.
						AppMain.Project.NewFileFromGUI(ecUtility.EProgFileTypes.UNKNOWN);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileOpen") == 0)) {
						// ecCore.SimpleMode chooses between the simplified and the full open
						// dialog; both receive AppMain the same way.
						if (ecCore.SimpleMode) {
							frmFileOpenSimple frm = new frmFileOpenSimple();
							frm.AppMain = AppMain;
							frm.ShowDialog();
						}
						else {
							frmFileOpen frm = new frmFileOpen();
							frm.AppMain = AppMain;
							frm.ShowDialog();
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FilePrint") == 0)) {
						frmFilePrint frm = new frmFilePrint();
						frm.AppMain = AppMain;
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileRestore") == 0)) {
						// Restore goes to the simulator or to the active child, following the same
						// routing as FileClose.
						if (((this.ActiveMdiChild != null) 
									&& (this.ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm)))) {
							AppMain.Simulator.Restore();
						}
						else {
							frmChild = (CMyMdiChild)this.ActiveMdiChild;
							if ((frmChild != null)) {
								frmChild.Restore();
								// The save-all buttons are refreshed only after a child restore,
								// since that can change which documents have unsaved changes.
								AppMain.UpdateSaveAllButtons();
							}
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileRename") == 0)) {
						frmChild = (CMyMdiChild)this.ActiveMdiChild;
						if ((frmChild != null)) {
							// Rename(false) renames the document in place; FileSaveAs below calls
							// the same method with true, and both then rebuild the project
							// explorer so it shows the new name.
							frmChild.Rename(false);
							this.UpdateProjectExplorer();
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileSave") == 0)) {
						// Simulator objects are saved by the simulator itself, and the save
						// buttons are refreshed only when its Save returns true.
						if (((this.ActiveMdiChild != null) 
									&& (this.ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm)))) {
							if (AppMain.Simulator.Save()) {
								AppMain.UpdateSaveAllButtons();
							}
						}
						else {
							frmChild = (CMyMdiChild)this.ActiveMdiChild;
							if (((frmChild != null) 
										&& frmChild.Save())) {
								// The project file is written only after the child's own Save
								// succeeds, so a failed or cancelled child save leaves the project
								// file as it was.
								AppMain.Project.SaveProjectFile();
								AppMain.UpdateSaveAllButtons();
							}
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileSaveAs") == 0)) {
						frmChild = (CMyMdiChild)this.ActiveMdiChild;
						if ((frmChild != null)) {
							frmChild.Rename(true);
							// Unlike a plain rename, save-as also refreshes the save-all buttons
							// before rebuilding the explorer.
							AppMain.UpdateSaveAllButtons();
							this.UpdateProjectExplorer();
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "FileSaveAll") == 0)) {
						// Simulator objects are saved only when the project save returns true, but
						// the buttons are refreshed in either case so they reflect whatever was
						// saved.
						if (AppMain.Project.Save(true)) {
							AppMain.Simulator.SaveObjects();
						}
						AppMain.UpdateSaveAllButtons();
						return;
					}
				}
				if ((string.Compare(e.Tool.Key, 0, "Edit", 0, 4) == 0)) {
					if ((string.Compare(e.Tool.Key, "EditCommentBlock") == 0)) {
						// Comment and uncomment cast the active child straight to frmEditor
						// without a null test, so they rely on an editor being the active window.
						frmChildEd = ((frmEditor)(this.ActiveMdiChild));
						frmChildEd.txtEdit.CommentBlock(true);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditCopy") == 0)) {
						if (((this.ActiveMdiChild != null) 
									&& (this.ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm)))) {
							AppMain.Simulator.Copy();
						}
						else {
							// Copy source priority: the simulator when it is active, then the
							// macro window, then the focused status text box, and finally the
							// active MDI child.
							if (AppMain.MacroWindow.IsActive()) {
								AppMain.MacroWindow.Copy();
							}
							else if (this.txtStatus.Focused) {
								(this.txtStatus).CopySelection();
							}
							else {
								frmChild = (CMyMdiChild)this.ActiveMdiChild;
								if ((frmChild != null)) {
									frmChild.Copy();
								}
							}
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditFind") == 0)) {
						// Find uses AppMain.CurrentChild rather than ActiveMdiChild, and seeds the
						// dialog with that document's selected text.
						frmChild = AppMain.CurrentChild;
						if ((frmChild != null)) {
							// DocIndex is the child's position in Project.ProjectDocs, where that
							// document's selected text is held.
							projInfo = AppMain.Project.ProjectDocs[frmChild.DocIndex];
							AppMain.FindReplace.Show(AppMain.MainForm, ecInfobox.Details.EditType.EDIT_FIND, projInfo.SelectedText);
						}
						else {
							// With no current child, the dialog opens with an empty search string.
							AppMain.FindReplace.Show(AppMain.MainForm, ecInfobox.Details.EditType.EDIT_FIND, "");
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditFindNext") == 0)) {
						AppMain.FindReplace.FindNext();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditCut") == 0)) {
						if (((this.ActiveMdiChild != null) 
									&& (this.ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm)))) {
							AppMain.Simulator.Cut();
						}
						else {
							// Cut and Paste follow the same routing as Copy, except that they have
							// no status-window branch.
							if (AppMain.MacroWindow.IsActive()) {
								AppMain.MacroWindow.Cut();
							}
							else {
								prjD = (CMyMdiChild)this.ActiveMdiChild;
								if ((prjD != null)) {
									prjD.Cut();
								}
							}
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditGoToDef") == 0)) {
						// Go-to-definition reads the caret's line, then looks up the word under
						// the caret together with the editor's file name and that line.
						int iLine = 0;
						int iCaretPos = 0;
						frmChildEd = ((frmEditor)(this.ActiveMdiChild));
						frmChildEd.txtEdit.GetCurrLineCol(ref iLine, ref iCaretPos);
						AppMain.Project.GotoDefinition(frmChildEd.txtEdit.GetWordAtCaret(), frmChildEd.Editor.FileName, iLine);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditIndent") == 0)) {
						frmChildEd = ((frmEditor)(this.ActiveMdiChild));
						if ((frmChildEd != null)) {
							// Indent(true) indents the selection; EditOutdent below calls
							// Indent(false) on the same editor.
							frmChildEd.txtEdit.Indent(true);
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditOutdent") == 0)) {
						frmChildEd = ((frmEditor)(this.ActiveMdiChild));
						if ((frmChildEd != null)) {
							frmChildEd.txtEdit.Indent(false);
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditPaste") == 0)) {
						if (((this.ActiveMdiChild != null) 
									&& (this.ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm)))) {
							AppMain.Simulator.Paste();
						}
						else {
							if (AppMain.MacroWindow.IsActive()) {
								AppMain.MacroWindow.Paste();
							}
							else {
								prjD = (CMyMdiChild)this.ActiveMdiChild;
								if ((prjD != null)) {
									prjD.Paste();
								}
							}
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditReplace") == 0)) {
						frmChild = AppMain.CurrentChild;
						if ((frmChild != null)) {
							projInfo = AppMain.Project.ProjectDocs[frmChild.DocIndex];
							AppMain.FindReplace.Show(AppMain.MainForm, ecInfobox.Details.EditType.EDIT_REPLACE, 
									projInfo.SelectedText);
						}
						else {
							AppMain.FindReplace.Show(AppMain.MainForm, ecInfobox.Details.EditType.EDIT_REPLACE, "");
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditSelectAll") == 0)) {
						// Select-all goes to the active CMyMdiChild only; the simulator and macro
						// window are not consulted.
						prjD = (CMyMdiChild)this.ActiveMdiChild;
						if ((prjD != null)) {
							prjD.SelectAll();
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditUncommentBlock") == 0)) {
						frmChildEd = ((frmEditor)(this.ActiveMdiChild));
						frmChildEd.txtEdit.CommentBlock(false);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditUndo") == 0)) {
						// Undo goes to the macro window when it is active, and otherwise to the
						// active child.
						if (AppMain.MacroWindow.IsActive()) {
							AppMain.MacroWindow.Undo();
						}
						else {
							prjD = (CMyMdiChild)this.ActiveMdiChild;
							if ((prjD != null)) {
								prjD.Undo();
							}
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "EditRedo") == 0)) {
						if (AppMain.MacroWindow.IsActive()) {
						}
						else {
							prjD = (CMyMdiChild)this.ActiveMdiChild;
							if ((prjD != null)) {
								prjD.Redo();
							}
						}
						return;
					}
				}
				if ((string.Compare(e.Tool.Key, 0, "View", 0, 4) == 0)) {
					if ((string.Compare(e.Tool.Key, "ViewProjectExplorer") == 0)) {
						// The dock manager pane is looked up by its string key and shown; the key
						// must match the pane's registered name.
						this.dockMgrMain.ControlPanes["ProjectExplorer"].Show();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ViewStatusWindow") == 0)) {
						this.dockMgrMain.ControlPanes["StatusWindow"].Show();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ViewSystemHistory") == 0)) {
						// These commands are added to AppMain.CmdQue instead of being carried out
						// in this handler.
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SystemHistoryOpen);
						return;
					}
				}
				if ((string.Compare(e.Tool.Key, 0, "Project", 0, 7) == 0)) {
					if ((string.Compare(e.Tool.Key, "ProjectBuild") == 0)) {
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ProjectBuild);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectClose") == 0)) {
						// An open project must save successfully before it can close; if Save
						// returns false, the close is abandoned and the project stays open.
						if ((AppMain.Project.IsOpen 
									&& !AppMain.Project.Save())) {
							return;
						}
						AppMain.Project.Close(false);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectCopy") == 0)) {
						AppMain.Project.CopyProjectFromGUI();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectDelete") == 0)) {
						AppMain.Project.DeleteProjectFromGUI();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectEdit") == 0)) {
						AppMain.Project.EditProject();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectImport") == 0)) {
						frmProjectImport frm = new frmProjectImport();
						frm.AppMain = AppMain;
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectNew") == 0)) {
						AppMain.Project.NewProjectFromGUI();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectOpen") == 0)) {
						AppMain.Project.OpenProjectFromGUI();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectProperties") == 0)) {
						AppMain.Project.EditProjectProperties();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectRebuild") == 0)) {
						AppMain.Project.Rebuild();
						AppMain.UpdateSaveAllButtons();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectRename") == 0)) {
						AppMain.Project.RenameProjectFromGUI();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectSave") == 0)) {
						// Save(true) is the same call FileSaveAll uses, but its result is not
						// checked here and the buttons are not refreshed.
						AppMain.Project.Save(true);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectOpenAs") == 0)) {
						ecCore.MsgBox("Project->Open As is currently not supported.");
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectSaveAs") == 0)) {
						AppMain.Project.SaveProjectAsFromGUI();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ProjectSynchronize") == 0)) {
						// The project's drive must be ready, for example a removable drive that is
						// present, before synchronizing; otherwise a captioned message is shown
						// and nothing else happens.
						System.IO.DriveInfo objDriveInfo = new System.IO.DriveInfo(AppMain.Project.Drive);
						if ((!objDriveInfo.IsReady)) {
							ecCore.MsgBox(beldaNor.CCaptions.GetCaption(1354));
							return;
						}
						// The wait cursor covers the connection attempt; this branch restores the
						// default cursor only when ConnectFromGUI returns non-zero.
						ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
						if ((AppMain.Controller.ConnectFromGUI() == 0)) {
							frmProjectSync frm = new frmProjectSync();
							frm.AppMain = AppMain;
							frm.ShowDialog();
						}
						else {
							ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, 0, "ProjectList", 0, 11) == 0)) {
						bool bReadOnly = false;
						int I = int.Parse(e.Tool.Key.Substring(11));
						str = AppMain.Project.RecentProjects[I];
						bReadOnly = false;
						// OKtoOpen decides whether the path may be opened and sets bReadOnly
						// through the ref argument.
						if (AppMain.Project.OKtoOpen(str, ref bReadOnly)) {
							// The current project is closed before the read-only flag is set, so
							// the flag applies to the project opened next, not the one being
							// closed.
							AppMain.Project.Close(true);
							AppMain.Project.ReadOnly = bReadOnly;
							AppMain.Project.Open(str);
						}
						return;
					}
				}
				if ((string.Compare(e.Tool.Key, 0, "Run", 0, 3) == 0)) {
					if ((string.Compare(e.Tool.Key, "RunCallStack") == 0)) {
						frmChildEd = ((frmEditor)(this.ActiveMdiChild));
						frmCallStack frm = new frmCallStack();
						frm.AppMain = AppMain;
						frm.TaskID = frmChildEd.TaskID;
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunClearAllBreakpoints") == 0)) {
						// This branch has no return, so control moves on to the next chain of
						// tests; none of them matches this key, so the method ends after clearing.
						AppMain.Project.ClearBreakpoints();
					}
					if ((string.Compare(e.Tool.Key, "RunDisplayVariables") == 0)) {
						AppMain.DisplayVars.Show(this);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunRunWindow") == 0)) {
						// Opening the run or operator window is queued only when the project is
						// not in a build cycle; otherwise the click is dropped.
						if ((!AppMain.Project.BuildInCycle)) {
							AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunRunWindow);
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunOperatorWindow") == 0)) {
						if ((!AppMain.Project.BuildInCycle)) {
							AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunTestAutoMode);
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunResume") == 0)) {
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunResume);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunStepInto") == 0)) {
						// Step commands pass the active editor to the debugger, so an editor must
						// be the active child.
						frmChildEd2 = ((frmEditor)(this.ActiveMdiChild));
						AppMain.Debugger.StepInto(frmChildEd2);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunStepOver") == 0)) {
						frmChildEd1 = ((frmEditor)(this.ActiveMdiChild));
						AppMain.Debugger.StepOver(frmChildEd1);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunStop") == 0)) {
						// StopButtonPressed is set first in both cases. With the GUI running and
						// no controller tasks running, the run window handles the stop; otherwise
						// every controller task is stopped.
						AppMain.RunWindow.StopButtonPressed = true;
						if ((AppMain.RunningGUI && !AppMain.Controller.TasksRunning)) {
							AppMain.RunWindow.ProcessStop();
						}
						else {
							AppMain.Controller.StopAllTasks();
						}
						// Remote control is then turned off and the wait cursor is shown; this
						// handler does not restore the cursor.
						AppMain.RunWindow.DisableRemote();
						ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunToggleBreakpoint") == 0)) {
						frmChildEd = ((frmEditor)(this.ActiveMdiChild));
						frmChildEd.txtEdit.ToggleBreakPoint();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "RunWalk") == 0)) {
						frmChildEd = ((frmEditor)(this.ActiveMdiChild));
						frmChildEd.Step(frmEditor.EStepType.Walk);
						return;
					}
				}
				if ((string.Compare(e.Tool.Key, 0, "Tools", 0, 5) == 0)) {
					if ((string.Compare(e.Tool.Key, "ToolsUserErrors") == 0)) {
						AppMain.UserErrorEditor.Show(this);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsIOLabelEditor") == 0)) {
						AppMain.IOLabelEditor.Show(this);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsIOMonitor") == 0)) {
						// The IO monitor and task manager commands are queued with extra
						// arguments, which CGuiCmdQue interprets.
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.IOMonitorOpen, false, 0);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsRobotManager") == 0)) {
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrOpen);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsMacros") == 0)) {
						int iRetVal = 0;
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.MacrosOpen, iRetVal);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsCommandWindow") == 0)) {
						AppMain.CommandWindow.Show(this);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsController") == 0)) {
						// Remote control is turned off before the maintenance dialog opens, which
						// the SetupController branch also does.
						AppMain.RunWindow.DisableRemote();
						frmMaintenance frm = new frmMaintenance();
						frm.AppMain = AppMain;
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsTaskMgr") == 0)) {
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.TaskMgrOpen, 0);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsGUIBuilder") == 0)) {
						AppMain.GUIBuilder.Show(this);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsVision") == 0)) {
						AppMain.VisionGuide.Show(this);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "ToolsSimulator") == 0)) {
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SimulatorShow);
						return;
					}
				}
				if ((string.Compare(e.Tool.Key, 0, "Setup", 0, 5) == 0)) {
					if ((string.Compare(e.Tool.Key, "SetupCommunications") == 0)) {
						// Communications setup goes through a static helper that receives AppMain
						// instead of an instance created here.
						frmSetupComm.ShowSetupCommunications(AppMain);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "SetupOptions") == 0)) {
						frmSetupOptions frm = new frmSetupOptions();
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "SetupController") == 0)) {
						ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
						// The controller dialog opens only when ConnectFromGUI returns 0 and the
						// controller is not in monitor mode; the default cursor is restored
						// whatever the outcome.
						if (((AppMain.Controller.ConnectFromGUI() == 0) 
									&& !AppMain.Controller.MonitorMode)) {
							AppMain.RunWindow.DisableRemote();
							frmSetupController frm = new frmSetupController();
							frm.AppMain = AppMain;
							frm.ShowDialog();
						}
						ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "SetupVision") == 0)) {
						// The run window, when it is showing video, and the vision guide are both
						// closed before either vision setup dialog opens.
						if (AppMain.RunWindow.IsVideoDisplayed) {
							AppMain.RunWindow.Close();
						}
						AppMain.VisionGuide.Close();
						// The machine registry value "Misc"/"LCV" chooses frmSetupVision2 when
						// true and frmSetupVision otherwise.
						if (ecCore.GetMachineRegistryValue("Misc", "LCV", true)) {
							frmSetupVision2 frm = new frmSetupVision2();
							frm.AppMain = AppMain;
							frm.ShowDialog();
						}
						else {
							frmSetupVision frm = new frmSetupVision();
							frm.AppMain = AppMain;
							frm.ShowDialog();
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "SetupGUIBuilder") == 0)) {
						frmSetupGUIBuilder frm = new frmSetupGUIBuilder();
						frm.AppMain = AppMain;
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "SetupPreferences") == 0)) {
						frmPreferences frm = new frmPreferences();
						frm.AppMain = AppMain;
						frm.ShowDialog();
						return;
					}
				}
				if ((string.Compare(e.Tool.Key, 0, "Window", 0, 6) == 0)) {
					// Finds the first MDI child that is visible and whose title equals the tool's
					// Tag, compared ordinally and ignoring case; hidden children are skipped even
					// when their titles match.
					if ((string.Compare(e.Tool.Key, 0, "WindowList", 0, 10) == 0)) {
						int I = 0;
						while (((I < this.MdiChildren.Length) 
									&& (!this.MdiChildren[I].Visible || (string.Compare(((string)(e.Tool.SharedProps.Tag)), this.MdiChildren[I].Text, System.StringComparison.OrdinalIgnoreCase) != 0)))) {
							I++;
						}
						if ((I < this.MdiChildren.Length)) {
							this.MdiChildren[I].Activate();
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, 0, "WindowWindows", 0, 10) == 0)) {
						frmWindows frm = new frmWindows();
						frm.AppMain = AppMain;
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "WindowCloseAll") == 0)) {
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.WindowCloseAll);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "WindowCascade") == 0)) {
						// Cascade, tiling and icon arrangement are delegated to the form's own
						// LayoutMdi.
						this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "WindowTileVertical") == 0)) {
						this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "WindowTileHorizontal") == 0)) {
						this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "WindowArrangeIcons") == 0)) {
						this.LayoutMdi(System.Windows.Forms.MdiLayout.ArrangeIcons);
						return;
					}
				}
				if ((string.Compare(e.Tool.Key, 0, "Help", 0, 4) == 0)) {
					if ((string.Compare(e.Tool.Key, "HelpAbout") == 0)) {
						frmAbout frm = new frmAbout();
						frm.AppMain = AppMain;
						frm.ShowDialog();
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpContents") == 0)) {
						// Contents and index open the application help file through
						// beldaNor.Utils.
						beldaNor.Utils.HtmlHelpDisplayContents(ecCore.AppHelpFile);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpHowDoI") == 0)) {
						AppMain.ShowHelp(EHelpID.HelpHowDoI);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpIndex") == 0)) {
						beldaNor.Utils.HtmlHelpDisplayIndex(ecCore.AppHelpFile);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpSearch") == 0)) {
						beldaNor.Utils.HtmlHelpDisplayIndex(ecCore.AppHelpFile);
						System.Windows.Forms.Help.ShowHelp(this, ("file://" + ecCore.AppHelpFile), System.Windows.Forms.HelpNavigator.Find, "");
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpMDI") == 0)) {
						// Context help goes to the simulator when it is active, and otherwise to
						// the active child's ShowHelp.
						if (((this.ActiveMdiChild != null) 
									&& (this.ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm)))) {
							AppMain.Simulator.ShowHelp();
						}
						else {
							frmChild = (CMyMdiChild)this.ActiveMdiChild;
							if ((frmChild != null)) {
								frmChild.ShowHelp();
							}
						}
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsUserGuide") == 0)) {
						// Each manual key passes its own fixed id to DisplayManual; a new manual
						// entry needs a key branch and its id added together.
						this.DisplayManual(2008);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsSpelRef") == 0)) {
						this.DisplayManual(2009);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsExtendedRemoteIO") == 0)) {
						this.DisplayManual(3398);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsRC170") == 0)) {
						this.DisplayManual(2483);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsRC170Safety") == 0)) {
						this.DisplayManual(3224);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsRC90") == 0)) {
						this.DisplayManual(3363);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsRC90Safety") == 0)) {
						this.DisplayManual(3365);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsVBGuide") == 0)) {
						this.DisplayManual(2012);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsGUIBuilder") == 0)) {
						this.DisplayManual(3394);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsVisionGuide") == 0)) {
						this.DisplayManual(2010);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsVisionGuideRef") == 0)) {
						this.DisplayManual(2011);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsTP1") == 0)) {
						this.DisplayManual(3104);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsTP2") == 0)) {
						this.DisplayManual(3367);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsOP1") == 0)) {
						this.DisplayManual(2486);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManPS3") == 0)) {
						this.DisplayManual(2731);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManPS3L3LP") == 0)) {
						this.DisplayManual(2786);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManPS5") == 0)) {
						this.DisplayManual(2787);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManG1") == 0)) {
						this.DisplayManual(3311);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManG3") == 0)) {
						this.DisplayManual(3305);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManG6") == 0)) {
						this.DisplayManual(3255);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManG10_G20") == 0)) {
						this.DisplayManual(3270);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManRS") == 0)) {
						this.DisplayManual(3307);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManC3") == 0)) {
						this.DisplayManual(3309);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManS5") == 0)) {
						this.DisplayManual(3356);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpRobManLS3") == 0)) {
						this.DisplayManual(3361);
						return;
					}
					else if ((string.Compare(e.Tool.Key, "HelpManualsCV1Safety") == 0)) {
						this.DisplayManual(3375);
						return;
					}
				}
				// Project explorer context commands act on treeExplorer.SelectedNode, so a node
				// must be selected and its Name must have at least three characters for
				// Substring(0, 3) to succeed.
				if ((string.Compare(e.Tool.Key, 0, "prjEx", 0, 5) == 0)) {
					// str holds the node kind as its uppercased three-letter Name prefix, and str2
					// holds the node's displayed text, which the branches below compare with file
					// names.
					str = this.treeExplorer.SelectedNode.Name.Substring(0, 3).ToUpper();
					str2 = this.treeExplorer.SelectedNode.Text;
					if ((string.Compare(e.Tool.Key, "prjExNew") == 0)) {
						// Node kind picks the new file type: PRG or PRO gives PROGRAM, INC gives
						// INCLUDE, PTS or ROB gives POINT, and any other kind gives UNKNOWN.
						if (((str == "PRG") 
									|| (str == "PRO"))) {
							AppMain.Project.NewFileFromGUI(ecUtility.EProgFileTypes.PROGRAM);
						}
						else if ((str == "INC")) {
							AppMain.Project.NewFileFromGUI(ecUtility.EProgFileTypes.INCLUDE);
						}
						else if (((str == "PTS") 
									|| (str == "ROB"))) {
							AppMain.Project.NewFileFromGUI(ecUtility.EProgFileTypes.POINT);
						}
						else {
							AppMain.Project.NewFileFromGUI(ecUtility.EProgFileTypes.UNKNOWN);
						}
					}
					else if ((string.Compare(e.Tool.Key, "prjExOpen") == 0)) {
						if ((str == "PRG")) {
							// Every file whose FileName exactly equals the node text is opened;
							// the loop does not stop at the first match.
							foreach (CProgramFile F in AppMain.Project.ProgramFiles) {
								if ((F.FileName == str2)) {
									F.Open();
								}
							}
						}
						else if ((str == "INC")) {
							foreach (CIncludeFile F in AppMain.Project.IncludeFiles) {
								if ((F.FileName == str2)) {
									F.Open();
								}
							}
						}
						else if ((str == "PTS")) {
							foreach (CPointFile F in AppMain.Project.PointFiles) {
								if ((F.FileName == str2)) {
									F.Open();
								}
							}
						}
						else if ((str == "IOL")) {
							// IOL and UER nodes open their shared editors, and FUN nodes show the
							// named function; any other kind does nothing.
							AppMain.IOLabelEditor.Show(this);
						}
						else if ((str == "UER")) {
							AppMain.UserErrorEditor.Show(this);
						}
						else if ((str == "FUN")) {
							AppMain.Project.ShowFunction(this.treeExplorer.SelectedNode.Text);
						}
					}
					else if ((string.Compare(e.Tool.Key, "prjExRename") == 0)) {
						if ((str == "PRG")) {
							foreach (CProgramFile F in AppMain.Project.ProgramFiles) {
								if ((F.FileName == str2)) {
									// Rename(false) is the in-place rename also used by
									// FileRename, applied here to every file whose name matches
									// the node text.
									F.Rename(false);
								}
							}
						}
						else if ((str == "INC")) {
							foreach (CIncludeFile F in AppMain.Project.IncludeFiles) {
								if ((F.FileName == str2)) {
									F.Rename(false);
								}
							}
						}
						else if ((str == "PTS")) {
							foreach (CPointFile F in AppMain.Project.PointFiles) {
								if ((F.FileName == str2)) {
									F.Rename(false);
								}
							}
						}
						// After any rename the explorer, the run window's function list and the
						// build button are refreshed, even when no file matched.
						AppMain.MainForm.UpdateProjectExplorer();
						AppMain.RunWindow.UpdateFunctionList();
						AppMain.EnableProjectBuild(true);
					}
					else if ((string.Compare(e.Tool.Key, "prjExRemove") == 0)) {
						// A project must keep at least one point file: when the selection is the
						// only point file, a message is shown and nothing is removed.
						if (((str == "PTS") 
									&& (AppMain.Project.PointFiles.Count == 1))) {
							strMsg = string.Format(beldaNor.CCaptions.GetCaption(2893), str2);
							ecCore.MsgBox(strMsg);
							return;
						}
						strMsg = string.Format(beldaNor.CCaptions.GetCaption(1283), str2);
						// Only a No answer cancels; any other result goes on with the removal.
						System.Windows.Forms.DialogResult result = ecCore.AskYesNo(strMsg);
						if ((result == System.Windows.Forms.DialogResult.No)) {
							return;
						}
						// Project lists are keyed by the name without its extension, so "main.prg"
						// is removed as "main".
						if ((str == "PRG")) {
							AppMain.Project.RemoveProgramFile(ecCore.StripFileExtension(str2));
						}
						else if ((str == "INC")) {
							AppMain.Project.RemoveIncludeFile(ecCore.StripFileExtension(str2));
							// Removing an include file also refreshes the parser's include list so
							// later parsing no longer uses it.
							AppMain.Project.UpdateParserIncludeFiles();
						}
						else if ((str == "PTS")) {
							AppMain.Project.RemovePointFile(ecCore.StripFileExtension(str2));
						}
						// After removal, the document list and find/replace scope are updated, the
						// project file and workspace are saved, and the explorer, function list
						// and build button are refreshed.
						AppMain.Project.UpdateProjectDocList();
						AppMain.Project.UpdateFindReplace();
						AppMain.Project.SaveProjectFile();
						AppMain.Project.SaveProjectWorkspace(false);
						AppMain.MainForm.UpdateProjectExplorer();
						AppMain.RunWindow.UpdateFunctionList();
						AppMain.EnableProjectBuild(true);
					}
					else if ((string.Compare(e.Tool.Key, "prjExDelete") == 0)) {
						if (((str == "PTS") 
									&& (AppMain.Project.PointFiles.Count == 1))) {
							strMsg = string.Format(beldaNor.CCaptions.GetCaption(2893), str2);
							ecCore.MsgBox(strMsg);
							return;
						}
						// Delete follows the same guard, confirmation and project update steps as
						// Remove, and then also deletes the file from disk.
						strMsg = string.Format(beldaNor.CCaptions.GetCaption(1253), str2);
						System.Windows.Forms.DialogResult result = ecCore.AskYesNo(strMsg);
						if ((result == System.Windows.Forms.DialogResult.No)) {
							return;
						}
						if ((str == "PRG")) {
							AppMain.Project.RemoveProgramFile(ecCore.StripFileExtension(str2));
						}
						else if ((str == "INC")) {
							AppMain.Project.RemoveIncludeFile(ecCore.StripFileExtension(str2));
							AppMain.Project.UpdateParserIncludeFiles();
						}
						else if ((str == "PTS")) {
							AppMain.Project.RemovePointFile(ecCore.StripFileExtension(str2));
						}
						AppMain.Project.UpdateFindReplace();
						AppMain.Project.UpdateProjectDocList();
						AppMain.Project.SaveProjectFile();
						AppMain.Project.SaveProjectWorkspace(false);
						AppMain.MainForm.UpdateProjectExplorer();
						AppMain.RunWindow.UpdateFunctionList();
						AppMain.EnableProjectBuild(true);
						// The path is formed by plain concatenation, so ProjectDir must end with a
						// separator; the file is deleted only after the project has been saved
						// without it, and FileInfo.Delete does nothing when the file is already
						// gone.
						string strPath = (AppMain.Project.ProjectDir + str2);
						System.IO.FileInfo file = new System.IO.FileInfo(strPath);
						file.Delete();
					}
				}
			}
		}
	}
}
