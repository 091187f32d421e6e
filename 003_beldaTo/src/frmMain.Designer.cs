using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Threading;


namespace beldaTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Menu and toolbar entries take captions, images and shortcuts from same-key tools in
		/// tbarMgrMain.Tools.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			Infragistics.Win.UltraWinDock.DockAreaPane DockAreaPane0 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedBottom, new System.Guid("1fdc7d69-5650-46db-a1a1-b9e8c8f9ad70"));
			Infragistics.Win.UltraWinDock.DockableControlPane DockableControlPane0 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("6ed462ba-8d94-4657-a220-ca3a3c3ab1cf"), new System.Guid("00000000-0000-0000-0000-000000000000"), 1, new System.Guid("1fdc7d69-5650-46db-a1a1-b9e8c8f9ad70"), 1);
			Infragistics.Win.UltraWinDock.DockAreaPane DockAreaPane1 = new Infragistics.Win.UltraWinDock.DockAreaPane(Infragistics.Win.UltraWinDock.DockedLocation.DockedLeft, new System.Guid("27d3c027-e91d-474d-b560-1d9ba864aa35"));
			Infragistics.Win.UltraWinDock.DockableControlPane DockableControlPane1 = new Infragistics.Win.UltraWinDock.DockableControlPane(new System.Guid("5a38821b-e63a-4f7a-a36c-e9c0babbb522"), new System.Guid("00000000-0000-0000-0000-000000000000"), 1, new System.Guid("27d3c027-e91d-474d-b560-1d9ba864aa35"), 1);
			Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar0 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("mnuMain");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarProject = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Project");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarRun = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Run");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarSetup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Setup");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarWindow = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool menuBarHelp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
			Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbarMain");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarFileNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileNew");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarFileOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileOpen");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarFileSaveAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileSaveAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarFilePrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("FilePrint");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarEditCut = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCut");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarEditCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarEditPaste = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditPaste");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarProjectBuild = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectBuild");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarRunRunWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunRunWindow");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarRunToggleBreakpoint = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunToggleBreakpoint");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarRunStepInto = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStepInto");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarRunStepOver = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStepOver");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarRunResume = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunResume");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarRunStop = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStop");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarToolsRobotManager = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsRobotManager");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarToolsCommandWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsCommandWindow");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarToolsIOMonitor = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsIOMonitor");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarToolsTaskMgr = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsTaskMgr");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarToolsIOLabelEditor = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsIOLabelEditor");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarToolsSimulator = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsSimulator");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarToolsGUIBuilder = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsGUIBuilder");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarToolsVision = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsVision");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarSetupCommunications = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupCommunications");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool toolBarConnection = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Connection");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolBarHelpMDI = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpMDI");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileTest = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileTest");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupFile = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileNew");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileOpen");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileClose");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileSave");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuRestore = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileRestore");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuSaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileSaveAs");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuSaveAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileSaveAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuRename = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileRename");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileDelete");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuImport = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileImport");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("FilePrint");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileMenuExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileNew");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool fileOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileOpen");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool fileClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileClose");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileSave");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool fileSaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileSaveAs");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileRestore = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileRestore");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileRename = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileRename");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileDelete");
			Infragistics.Win.UltraWinToolbars.ButtonTool fileImport = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileImport");
			Infragistics.Win.UltraWinToolbars.ButtonTool filePrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("FilePrint");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool fileExit = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileExit");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupEdit = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuUndo = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditUndo");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuRedo = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRedo");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuCut = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCut");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuPaste = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditPaste");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuFind = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditFind");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuFindNext = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditFindNext");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuReplace = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditReplace");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuSelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditSelectAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuIndent = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditIndent");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuOutdent = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditOutdent");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuCommentBlock = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCommentBlock");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuUncommentBlock = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditUncommentBlock");
			Infragistics.Win.UltraWinToolbars.ButtonTool editMenuGoToDef = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditGoToDef");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupProject = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Project");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectNew");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectOpen");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool projectMenuOpenRecent = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ProjectOpenRecent");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuOpenAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectOpenAs");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectClose");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectSave");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuSaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectSaveAs");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuRename = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectRename");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectDelete");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuImport = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectImport");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuBuild = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectBuild");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuRebuild = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectRebuild");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuSynchronize = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectSynchronize");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectMenuProperties = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectProperties");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupRun = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Run");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuRunWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunRunWindow");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuOperatorWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunOperatorWindow");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuStepInto = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStepInto");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuStepOver = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStepOver");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuWalk = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunWalk");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuResume = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunResume");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuStop = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStop");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuToggleBreakpoint = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunToggleBreakpoint");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuClearAllBreakpoints = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunClearAllBreakpoints");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuDisplayVariables = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunDisplayVariables");
			Infragistics.Win.UltraWinToolbars.ButtonTool runMenuCallStack = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunCallStack");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupTools = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Tools");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuRobotManager = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsRobotManager");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuCommandWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsCommandWindow");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuIOMonitor = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsIOMonitor");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuTaskMgr = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsTaskMgr");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuMacros = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsMacros");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuIOLabelEditor = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsIOLabelEditor");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuUserErrors = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsUserErrors");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuController = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsController");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuSimulator = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsSimulator");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuGUIBuilder = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsGUIBuilder");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMenuVision = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsVision");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupSetup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Setup");
			Infragistics.Win.UltraWinToolbars.ButtonTool setupMenuCommunications = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupCommunications");
			Infragistics.Win.UltraWinToolbars.ButtonTool setupMenuController = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupController");
			Infragistics.Win.UltraWinToolbars.ButtonTool setupMenuVision = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupVision");
			Infragistics.Win.UltraWinToolbars.ButtonTool setupMenuGUIBuilder = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupGUIBuilder");
			Infragistics.Win.UltraWinToolbars.ButtonTool setupMenuPreferences = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupPreferences");
			Infragistics.Win.UltraWinToolbars.ButtonTool setupMenuOptions = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupOptions");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupHelp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Help");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpMenuHowDoI = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpHowDoI");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpMenuContents = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpContents");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpMenuIndex = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpIndex");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpMenuSearch = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpSearch");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool helpMenuManuals = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Manuals");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpMenuAbout = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpAbout");
			Infragistics.Win.UltraWinToolbars.ButtonTool editUndo = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditUndo");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editCut = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCut");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCopy");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editPaste = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditPaste");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editFind = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditFind");
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editFindNext = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditFindNext");
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editReplace = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditReplace");
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editSelectAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditSelectAll");
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool projectNew = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectNew");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectOpen = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectOpen");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectEdit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectEdit");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectSave");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectSaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectSaveAs");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectCopy = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectCopy");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectBuild = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectBuild");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool projectRebuild = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectRebuild");
			Infragistics.Win.UltraWinToolbars.ButtonTool runRunWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunRunWindow");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runOperatorWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunOperatorWindow");
			Infragistics.Win.UltraWinToolbars.ButtonTool runControlDevice = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunControlDevice");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runStepInto = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStepInto");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runStepOver = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStepOver");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runWalk = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunWalk");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runResume = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunResume");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runStop = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunStop");
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runToggleBreakpoint = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunToggleBreakpoint");
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runClearAllBreakpoints = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunClearAllBreakpoints");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpAbout = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpAbout");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectOpenAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectOpenAs");
			Infragistics.Win.UltraWinToolbars.ButtonTool editIndent = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditIndent");
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editOutdent = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditOutdent");
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editCommentBlock = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditCommentBlock");
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editUncommentBlock = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditUncommentBlock");
			Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runDisplayVariables = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunDisplayVariables");
			Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool runCallStack = new Infragistics.Win.UltraWinToolbars.ButtonTool("RunCallStack");
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool setupCommunications = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupCommunications");
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool setupController = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupController");
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool setupPreferences = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupPreferences");
			Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool setupOptions = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupOptions");
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsRobotManager = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsRobotManager");
			Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsCommandWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsCommandWindow");
			Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsIOMonitor = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsIOMonitor");
			Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsTaskMgr = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsTaskMgr");
			Infragistics.Win.Appearance appearance74 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsMacros = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsMacros");
			Infragistics.Win.Appearance appearance76 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance77 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsIOLabelEditor = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsIOLabelEditor");
			Infragistics.Win.Appearance appearance78 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance79 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsUserErrors = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsUserErrors");
			Infragistics.Win.Appearance appearance80 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsController = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsController");
			Infragistics.Win.Appearance appearance81 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool helpContents = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpContents");
			Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool helpSearch = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpSearch");
			Infragistics.Win.Appearance appearance84 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editGoToDef = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditGoToDef");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectImport = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectImport");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectProperties = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectProperties");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectSynchronize = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectSynchronize");
			Infragistics.Win.UltraWinToolbars.ButtonTool viewSystemHistory = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewSystemHistory");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectClose = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectClose");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupView = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
			Infragistics.Win.UltraWinToolbars.ButtonTool viewMenuProjectExplorer = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewProjectExplorer");
			Infragistics.Win.UltraWinToolbars.ButtonTool viewMenuStatusWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewStatusWindow");
			Infragistics.Win.UltraWinToolbars.ButtonTool viewMenuSystemHistory = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewSystemHistory");
			Infragistics.Win.UltraWinToolbars.ButtonTool viewProjectExplorer = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewProjectExplorer");
			Infragistics.Win.UltraWinToolbars.ButtonTool viewStatusWindow = new Infragistics.Win.UltraWinToolbars.ButtonTool("ViewStatusWindow");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectRename = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectRename");
			Infragistics.Win.UltraWinToolbars.ButtonTool projectDelete = new Infragistics.Win.UltraWinToolbars.ButtonTool("ProjectDelete");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpMDI = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpMDI");
			Infragistics.Win.Appearance appearance85 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool helpIndex = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpIndex");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupWindow = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
			Infragistics.Win.UltraWinToolbars.ButtonTool windowMenuCascade = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowCascade");
			Infragistics.Win.UltraWinToolbars.ButtonTool windowMenuTileVertical = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowTileVertical");
			Infragistics.Win.UltraWinToolbars.ButtonTool windowMenuTileHorizontal = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowTileHorizontal");
			Infragistics.Win.UltraWinToolbars.ButtonTool windowMenuArrangeIcons = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowArrangeIcons");
			Infragistics.Win.UltraWinToolbars.ButtonTool windowMenuCloseAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowCloseAll");
			Infragistics.Win.UltraWinToolbars.ButtonTool windowCascade = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowCascade");
			Infragistics.Win.Appearance appearance86 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool windowTileVertical = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowTileVertical");
			Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool windowTileHorizontal = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowTileHorizontal");
			Infragistics.Win.Appearance appearance88 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool windowCloseAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowCloseAll");
			Infragistics.Win.Appearance appearance89 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupProjectOpenRecent = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("ProjectOpenRecent");
			Infragistics.Win.UltraWinToolbars.ButtonTool windowArrangeIcons = new Infragistics.Win.UltraWinToolbars.ButtonTool("WindowArrangeIcons");
			Infragistics.Win.Appearance appearance90 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupManuals = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Manuals");
			Infragistics.Win.UltraWinToolbars.ButtonTool helpHowDoI = new Infragistics.Win.UltraWinToolbars.ButtonTool("HelpHowDoI");
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboConnection = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Connection");
			Infragistics.Win.ValueList ValueList0 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsVision = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsVision");
			Infragistics.Win.Appearance appearance91 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool setupVision = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupVision");
			Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsGUIBuilder = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsGUIBuilder");
			Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool setupGUIBuilder = new Infragistics.Win.UltraWinToolbars.ButtonTool("SetupGUIBuilder");
			Infragistics.Win.Appearance appearance112 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool toolsSimulator = new Infragistics.Win.UltraWinToolbars.ButtonTool("ToolsSimulator");
			Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool fileSaveAll = new Infragistics.Win.UltraWinToolbars.ButtonTool("FileSaveAll");
			Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool editRedo = new Infragistics.Win.UltraWinToolbars.ButtonTool("EditRedo");
			Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearanceOprMode = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel3 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearanceEstop = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel4 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearanceSafety = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel5 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearanceError = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel6 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearanceWarning = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel7 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearanceTasks = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel8 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearanceLineCol = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinStatusBar.UltraStatusPanel UltraStatusPanel9 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
			Infragistics.Win.Appearance appearanceKeystate = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance gridLayoutAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance groupByBoxAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance bandLabelAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance promptAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance activeCellAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance activeRowAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance cardAreaAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance cellAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance groupByRowAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance rowAppearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance templateAddRowAppearance = new Infragistics.Win.Appearance();
			this.txtStatus = new AxProgEditLibSh.AxProgedit();
			this.treeExplorer = new System.Windows.Forms.TreeView();
			this.imgListMain = new System.Windows.Forms.ImageList(this.components);
			this.dockMgrMain = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
			this._frmMainUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmMainUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmMainUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmMainUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
			this._frmMainAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
			this.tbarMgrMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._frmMain_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmMain_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmMain_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._frmMain_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.windowDockingArea1 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow1 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.windowDockingArea2 = new Infragistics.Win.UltraWinDock.WindowDockingArea();
			this.dockableWindow2 = new Infragistics.Win.UltraWinDock.DockableWindow();
			this.statusBar = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
			this.dgDummyPreloadGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.tmrOpenProject = new System.Windows.Forms.Timer(this.components);
			this.tmrCommand = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockMgrMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbarMgrMain)).BeginInit();
			this.windowDockingArea1.SuspendLayout();
			this.dockableWindow1.SuspendLayout();
			this.windowDockingArea2.SuspendLayout();
			this.dockableWindow2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDummyPreloadGrid)).BeginInit();
			this.SuspendLayout();
			//
			//txtStatus
			//
			this.txtStatus.Location = new System.Drawing.Point(0, 18);
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("txtStatus.OcxState")));
			this.txtStatus.Size = new System.Drawing.Size(718, 77);
			this.txtStatus.TabIndex = 10;
			this.txtStatus.MouseUpEvent += new AxProgEditLibSh._DProgeditEvents_MouseUpEventHandler(this.txtStatus_MouseUpEvent);
			this.txtStatus.Enter += new System.EventHandler(this.txtStatus_Enter);
			this.txtStatus.DblClick += new System.EventHandler(this.txtStatus_DblClick);
			this.txtStatus.Leave += new System.EventHandler(this.txtStatus_Leave);
			this.txtStatus.KeyUpEvent += new AxProgEditLibSh._DProgeditEvents_KeyUpEventHandler(this.txtStatus_KeyUpEvent);
			//
			//treeExplorer
			//
			this.treeExplorer.ImageIndex = 0;
			this.treeExplorer.ImageList = this.imgListMain;
			this.treeExplorer.Location = new System.Drawing.Point(0, 18);
			this.treeExplorer.Name = "treeExplorer";
			this.treeExplorer.SelectedImageIndex = 0;
			this.treeExplorer.Size = new System.Drawing.Size(145, 275);
			this.treeExplorer.TabIndex = 12;
			this.treeExplorer.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeExplorer_AfterCollapse);
			this.treeExplorer.DoubleClick += new System.EventHandler(this.treeExplorer_DoubleClick);
			this.treeExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeExplorer_MouseDown);
			this.treeExplorer.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeExplorer_AfterExpand);
			this.treeExplorer.Click += new System.EventHandler(this.treeExplorer_Click);
			//
			//imgListMain
			//
			this.imgListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListMain.ImageStream")));
            this.imgListMain.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListMain.Images.SetKeyName(0, "OPENFOLD.ICO");
			this.imgListMain.Images.SetKeyName(1, "CLSDFOLD.ICO");
			this.imgListMain.Images.SetKeyName(2, "edProjectProgram.ICO");
			this.imgListMain.Images.SetKeyName(3, "POINTS.ICO");
			this.imgListMain.Images.SetKeyName(4, "DEFPOINTS.ICO");
			this.imgListMain.Images.SetKeyName(5, "IOLABEL.ICO");
			this.imgListMain.Images.SetKeyName(6, "UserErrorsMenu.ico");
			this.imgListMain.Images.SetKeyName(7, "edFunction.ICO");
			//
			//dockMgrMain
			//
			DockAreaPane0.DockedBefore = new System.Guid("27d3c027-e91d-474d-b560-1d9ba864aa35");
			DockableControlPane0.Control = this.txtStatus;
			DockableControlPane0.Key = "StatusWindow";
			DockableControlPane0.OriginalControlBounds = new System.Drawing.Rectangle(58, 355, 434, 83);
			DockableControlPane0.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane0.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane0.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane0.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane0.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane0.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane0.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane0.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane0.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane0.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane0.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane0.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane0.Settings.DoubleClickAction = Infragistics.Win.UltraWinDock.PaneDoubleClickAction.None;
			DockableControlPane0.Size = new System.Drawing.Size(100, 100);
			DockableControlPane0.Text = "Status";
			DockableControlPane0.TextTab = "Status";
			DockAreaPane0.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {DockableControlPane0});
			DockAreaPane0.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane0.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane0.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane0.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane0.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane0.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane0.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane0.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane0.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane0.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane0.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane0.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane0.Settings.DoubleClickAction = Infragistics.Win.UltraWinDock.PaneDoubleClickAction.None;
			DockAreaPane0.Size = new System.Drawing.Size(718, 95);
			DockableControlPane1.Control = this.treeExplorer;
			DockableControlPane1.Key = "ProjectExplorer";
			DockableControlPane1.OriginalControlBounds = new System.Drawing.Rectangle(37, 72, 162, 206);
			DockableControlPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane1.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane1.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane1.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane1.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
			DockableControlPane1.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane1.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.True;
			DockableControlPane1.Settings.DoubleClickAction = Infragistics.Win.UltraWinDock.PaneDoubleClickAction.None;
			DockableControlPane1.Size = new System.Drawing.Size(100, 100);
			DockableControlPane1.Text = "Project Explorer";
			DockableControlPane1.TextTab = "Project Explorer";
			DockableControlPane1.ToolTipTab = "";
			DockAreaPane1.Panes.AddRange(new Infragistics.Win.UltraWinDock.DockablePaneBase[] {DockableControlPane1});
			DockAreaPane1.Settings.AllowClose = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane1.Settings.AllowDockAsTab = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane1.Settings.AllowDragging = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane1.Settings.AllowMaximize = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane1.Settings.AllowMinimize = Infragistics.Win.DefaultableBoolean.False;
			DockAreaPane1.Settings.AllowPin = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane1.Settings.AllowResize = Infragistics.Win.DefaultableBoolean.True;
			DockAreaPane1.Settings.DoubleClickAction = Infragistics.Win.UltraWinDock.PaneDoubleClickAction.None;
			DockAreaPane1.Size = new System.Drawing.Size(145, 293);
			this.dockMgrMain.DockAreas.AddRange(new Infragistics.Win.UltraWinDock.DockAreaPane[] {DockAreaPane0, DockAreaPane1});
			this.dockMgrMain.HostControl = this;
			this.dockMgrMain.ShowMenuButton = Infragistics.Win.DefaultableBoolean.False;
			this.dockMgrMain.ShowToolTips = false;
			this.dockMgrMain.UseDefaultContextMenus = false;
			//
			//_frmMainUnpinnedTabAreaLeft
			//
			this._frmMainUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this._frmMainUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this._frmMainUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 99);
			this._frmMainUnpinnedTabAreaLeft.Name = "_frmMainUnpinnedTabAreaLeft";
			this._frmMainUnpinnedTabAreaLeft.Owner = this.dockMgrMain;
			this._frmMainUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 393);
			this._frmMainUnpinnedTabAreaLeft.TabIndex = 1;
			//
			//_frmMainUnpinnedTabAreaRight
			//
			this._frmMainUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
			this._frmMainUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this._frmMainUnpinnedTabAreaRight.Location = new System.Drawing.Point(718, 99);
			this._frmMainUnpinnedTabAreaRight.Name = "_frmMainUnpinnedTabAreaRight";
			this._frmMainUnpinnedTabAreaRight.Owner = this.dockMgrMain;
			this._frmMainUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 393);
			this._frmMainUnpinnedTabAreaRight.TabIndex = 2;
			//
			//_frmMainUnpinnedTabAreaTop
			//
			this._frmMainUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
			this._frmMainUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this._frmMainUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 99);
			this._frmMainUnpinnedTabAreaTop.Name = "_frmMainUnpinnedTabAreaTop";
			this._frmMainUnpinnedTabAreaTop.Owner = this.dockMgrMain;
			this._frmMainUnpinnedTabAreaTop.Size = new System.Drawing.Size(718, 0);
			this._frmMainUnpinnedTabAreaTop.TabIndex = 3;
			//
			//_frmMainUnpinnedTabAreaBottom
			//
			this._frmMainUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._frmMainUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this._frmMainUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 492);
			this._frmMainUnpinnedTabAreaBottom.Name = "_frmMainUnpinnedTabAreaBottom";
			this._frmMainUnpinnedTabAreaBottom.Owner = this.dockMgrMain;
			this._frmMainUnpinnedTabAreaBottom.Size = new System.Drawing.Size(718, 0);
			this._frmMainUnpinnedTabAreaBottom.TabIndex = 4;
			//
			//_frmMainAutoHideControl
			//
			this._frmMainAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this._frmMainAutoHideControl.Location = new System.Drawing.Point(0, 0);
			this._frmMainAutoHideControl.Name = "_frmMainAutoHideControl";
			this._frmMainAutoHideControl.Owner = this.dockMgrMain;
			this._frmMainAutoHideControl.Size = new System.Drawing.Size(0, 0);
			this._frmMainAutoHideControl.TabIndex = 5;
			//
			//tbarMgrMain
			//
			this.tbarMgrMain.DesignerFlags = 1;
			this.tbarMgrMain.DockWithinContainer = this;
			this.tbarMgrMain.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.tbarMgrMain.LockToolbars = true;
			this.tbarMgrMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.AllowAltClickToolDragging;
			this.tbarMgrMain.ShowQuickCustomizeButton = false;
			this.tbarMgrMain.ShowShortcutsInToolTips = true;
			this.tbarMgrMain.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2003;
			UltraToolbar0.DockedColumn = 0;
			UltraToolbar0.DockedRow = 0;
			UltraToolbar0.FloatingLocation = new System.Drawing.Point(302, 361);
			UltraToolbar0.FloatingSize = new System.Drawing.Size(100, 101);
			UltraToolbar0.IsMainMenuBar = true;
			UltraToolbar0.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {menuBarFile, menuBarEdit, menuBarView, menuBarProject, menuBarRun, menuBarTools, menuBarSetup, menuBarWindow, menuBarHelp});
			UltraToolbar0.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar0.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar0.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar0.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar0.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
			UltraToolbar0.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar0.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar0.Text = "Main Menu";
			UltraToolbar1.DockedColumn = 0;
			UltraToolbar1.DockedRow = 1;
			UltraToolbar1.FloatingSize = new System.Drawing.Size(100, 22);
			toolBarEditCut.InstanceProps.IsFirstInGroup = true;
			toolBarProjectBuild.InstanceProps.IsFirstInGroup = true;
			toolBarToolsRobotManager.InstanceProps.IsFirstInGroup = true;
			toolBarSetupCommunications.InstanceProps.IsFirstInGroup = true;
			toolBarHelpMDI.InstanceProps.IsFirstInGroup = true;
			UltraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {toolBarFileNew, toolBarFileOpen, toolBarFileSaveAll, toolBarFilePrint, toolBarEditCut, toolBarEditCopy, toolBarEditPaste, toolBarProjectBuild, toolBarRunRunWindow, toolBarRunToggleBreakpoint, toolBarRunStepInto, toolBarRunStepOver, toolBarRunResume, toolBarRunStop, toolBarToolsRobotManager, toolBarToolsCommandWindow, toolBarToolsIOMonitor, toolBarToolsTaskMgr, toolBarToolsIOLabelEditor, toolBarToolsSimulator, toolBarToolsGUIBuilder, toolBarToolsVision, toolBarSetupCommunications, toolBarConnection, toolBarHelpMDI});
			UltraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
			UltraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			UltraToolbar1.Text = "Main Toolbar";
			this.tbarMgrMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {UltraToolbar0, UltraToolbar1});
			//
			//FileTest
			//
			fileTest.SharedProps.Caption = "&File";
			fileTest.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			//
			//File
			//
			popupFile.SharedProps.Caption = "&File";
			fileMenuRename.InstanceProps.IsFirstInGroup = true;
			fileMenuExit.InstanceProps.IsFirstInGroup = true;
			popupFile.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {fileMenuNew, fileMenuOpen, fileMenuClose, fileMenuSave, fileMenuRestore, fileMenuSaveAs, fileMenuSaveAll, fileMenuRename, fileMenuDelete, fileMenuImport, fileMenuPrint, fileMenuExit});
			//
			//FileNew
			//
			appearance13.Image = resources.GetObject("appearance13.Image");
			fileNew.SharedProps.AppearancesLarge.AppearanceOnToolbar = appearance13;
			appearance14.Image = resources.GetObject("appearance14.Image");
			fileNew.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance14;
			appearance15.Image = resources.GetObject("appearance15.Image");
			fileNew.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance15;
			fileNew.SharedProps.Caption = "&New...";
			fileNew.SharedProps.Category = "File";
			fileNew.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			//
			//FileOpen
			//
			appearance16.Image = resources.GetObject("appearance16.Image");
			fileOpen.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance16;
			appearance17.Image = resources.GetObject("appearance17.Image");
			fileOpen.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance17;
			fileOpen.SharedProps.Caption = "&Open...";
			fileOpen.SharedProps.Category = "File";
			fileOpen.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			//
			//FileClose
			//
			fileClose.SharedProps.Caption = "Close";
			fileClose.SharedProps.Category = "File";
			fileClose.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
			//
			//FileSave
			//
			appearance18.Image = resources.GetObject("appearance18.Image");
			fileSave.SharedProps.AppearancesSmall.Appearance = appearance18;
			fileSave.SharedProps.Caption = "&Save";
			fileSave.SharedProps.Category = "File";
			fileSave.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			//
			//FileSaveAs
			//
			fileSaveAs.SharedProps.Caption = "Save &As...";
			fileSaveAs.SharedProps.Category = "File";
			//
			//FileRestore
			//
			fileRestore.SharedProps.Caption = "Restore...";
			fileRestore.SharedProps.Category = "File";
			//
			//FileRename
			//
			fileRename.SharedProps.Caption = "Rename...";
			fileRename.SharedProps.Category = "File";
			//
			//FileDelete
			//
			fileDelete.SharedProps.Caption = "Delete...";
			fileDelete.SharedProps.Category = "File";
			//
			//FileImport
			//
			fileImport.SharedProps.Caption = "Import...";
			//
			//FilePrint
			//
			appearance19.Image = resources.GetObject("appearance19.Image");
			filePrint.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance19;
			appearance20.Image = resources.GetObject("appearance20.Image");
			filePrint.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance20;
			filePrint.SharedProps.Caption = "&Print...";
			filePrint.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			//
			//FileExit
			//
			fileExit.SharedProps.Caption = "E&xit";
			//
			//Edit
			//
			popupEdit.SharedProps.Caption = "&Edit";
			editMenuFind.InstanceProps.IsFirstInGroup = true;
			popupEdit.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {editMenuUndo, editMenuRedo, editMenuCut, editMenuCopy, editMenuPaste, editMenuFind, editMenuFindNext, editMenuReplace, editMenuSelectAll, editMenuIndent, editMenuOutdent, editMenuCommentBlock, editMenuUncommentBlock, editMenuGoToDef});
			//
			//Project
			//
			popupProject.SharedProps.Caption = "&Project";
			projectMenuBuild.InstanceProps.IsFirstInGroup = true;
			projectMenuSynchronize.InstanceProps.IsFirstInGroup = true;
			popupProject.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {projectMenuNew, projectMenuOpen, projectMenuOpenRecent, projectMenuOpenAs, projectMenuClose, projectMenuEdit, projectMenuSave, projectMenuSaveAs, projectMenuRename, projectMenuDelete, projectMenuImport, projectMenuCopy, projectMenuBuild, projectMenuRebuild, projectMenuSynchronize, projectMenuProperties});
			//
			//Run
			//
			popupRun.SharedProps.Caption = "&Run";
			runMenuStepInto.InstanceProps.IsFirstInGroup = true;
			popupRun.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {runMenuRunWindow, runMenuOperatorWindow, runMenuStepInto, runMenuStepOver, runMenuWalk, runMenuResume, runMenuStop, runMenuToggleBreakpoint, runMenuClearAllBreakpoints, runMenuDisplayVariables, runMenuCallStack});
			//
			//Tools
			//
			popupTools.SharedProps.Caption = "&Tools";
			popupTools.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {toolsMenuRobotManager, toolsMenuCommandWindow, toolsMenuIOMonitor, toolsMenuTaskMgr, toolsMenuMacros, toolsMenuIOLabelEditor, toolsMenuUserErrors, toolsMenuController, toolsMenuSimulator, toolsMenuGUIBuilder, toolsMenuVision});
			//
			//Setup
			//
			popupSetup.SharedProps.Caption = "&Setup";
			popupSetup.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {setupMenuCommunications, setupMenuController, setupMenuVision, setupMenuGUIBuilder, setupMenuPreferences, setupMenuOptions});
			//
			//Help
			//
			popupHelp.SharedProps.Caption = "&Help";
			popupHelp.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {helpMenuHowDoI, helpMenuContents, helpMenuIndex, helpMenuSearch, helpMenuManuals, helpMenuAbout});
			//
			//EditUndo
			//
			appearance21.Image = resources.GetObject("appearance21.Image");
			editUndo.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance21;
			appearance22.Image = resources.GetObject("appearance22.Image");
			editUndo.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance22;
			editUndo.SharedProps.Caption = "Undo";
			editUndo.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
			//
			//EditCut
			//
			appearance23.Image = resources.GetObject("appearance23.Image");
			editCut.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance23;
			appearance24.Image = resources.GetObject("appearance24.Image");
			editCut.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance24;
			editCut.SharedProps.Caption = "Cu&t";
			editCut.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
			//
			//EditCopy
			//
			appearance25.Image = resources.GetObject("appearance25.Image");
			editCopy.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance25;
			appearance26.Image = resources.GetObject("appearance26.Image");
			editCopy.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance26;
			editCopy.SharedProps.Caption = "&Copy";
			editCopy.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
			//
			//EditPaste
			//
			appearance27.Image = resources.GetObject("appearance27.Image");
			editPaste.SharedProps.AppearancesSmall.Appearance = appearance27;
			editPaste.SharedProps.Caption = "&Paste";
			editPaste.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
			//
			//EditFind
			//
			appearance28.Image = resources.GetObject("appearance28.Image");
			editFind.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance28;
			appearance29.Image = resources.GetObject("appearance29.Image");
			editFind.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance29;
			editFind.SharedProps.Caption = "&Find";
			editFind.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
			//
			//EditFindNext
			//
			appearance30.Image = resources.GetObject("appearance30.Image");
			editFindNext.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance30;
			appearance31.Image = resources.GetObject("appearance31.Image");
			editFindNext.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance31;
			editFindNext.SharedProps.Caption = "Find Next";
			editFindNext.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F3;
			//
			//EditReplace
			//
			appearance32.Image = resources.GetObject("appearance32.Image");
			editReplace.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance32;
			appearance33.Image = resources.GetObject("appearance33.Image");
			editReplace.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance33;
			editReplace.SharedProps.Caption = "&Replace";
			editReplace.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			//
			//EditSelectAll
			//
			appearance34.Image = resources.GetObject("appearance34.Image");
			editSelectAll.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance34;
			appearance35.Image = resources.GetObject("appearance35.Image");
			editSelectAll.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance35;
			editSelectAll.SharedProps.Caption = "Select &All";
			editSelectAll.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			//
			//ProjectNew
			//
			projectNew.SharedProps.Caption = "&New...";
			projectNew.SharedProps.Category = "Project";
			//
			//ProjectOpen
			//
			projectOpen.SharedProps.Caption = "&Open...";
			projectOpen.SharedProps.Category = "Project";
			//
			//ProjectEdit
			//
			projectEdit.SharedProps.Caption = "&Edit...";
			projectEdit.SharedProps.Category = "Project";
			//
			//ProjectSave
			//
			projectSave.SharedProps.Caption = "&Save";
			projectSave.SharedProps.Category = "Project";
			//
			//ProjectSaveAs
			//
			projectSaveAs.SharedProps.Caption = "Save &As...";
			projectSaveAs.SharedProps.Category = "Project";
			//
			//ProjectCopy
			//
			projectCopy.SharedProps.Caption = "Copy...";
			projectCopy.SharedProps.Category = "Project";
			//
			//ProjectBuild
			//
			appearance37.Image = resources.GetObject("appearance37.Image");
			projectBuild.SharedProps.AppearancesSmall.Appearance = appearance37;
			projectBuild.SharedProps.Caption = "&Build";
			projectBuild.SharedProps.Category = "Project";
			projectBuild.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
			//
			//ProjectRebuild
			//
			projectRebuild.SharedProps.Caption = "&Rebuild";
			projectRebuild.SharedProps.Category = "Project";
			projectRebuild.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftB;
			//
			//RunRunWindow
			//
			appearance38.Image = resources.GetObject("appearance38.Image");
			runRunWindow.SharedProps.AppearancesSmall.Appearance = appearance38;
			runRunWindow.SharedProps.Caption = "&Run Window";
			runRunWindow.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F5;
			//
			//RunOperatorWindow
			//
			runOperatorWindow.SharedProps.Caption = "Operator Window...";
			runOperatorWindow.SharedProps.Shortcut = System.Windows.Forms.Shortcut.ShiftF5;
			//
			//RunControlDevice
			//
			appearance39.Image = resources.GetObject("appearance39.Image");
			runControlDevice.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance39;
			appearance40.Image = resources.GetObject("appearance40.Image");
			runControlDevice.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance40;
			runControlDevice.SharedProps.Caption = "Control Device...";
			//
			//RunStepInto
			//
			appearance41.Image = resources.GetObject("appearance41.Image");
			runStepInto.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance41;
			appearance42.Image = resources.GetObject("appearance42.Image");
			runStepInto.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance42;
			runStepInto.SharedProps.Caption = "Step Into";
			runStepInto.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F11;
			//
			//RunStepOver
			//
			appearance43.Image = resources.GetObject("appearance43.Image");
			runStepOver.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance43;
			appearance44.Image = resources.GetObject("appearance44.Image");
			runStepOver.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance44;
			runStepOver.SharedProps.Caption = "Step Over";
			runStepOver.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F10;
			//
			//RunWalk
			//
			appearance45.Image = resources.GetObject("appearance45.Image");
			runWalk.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance45;
			appearance46.Image = resources.GetObject("appearance46.Image");
			runWalk.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance46;
			runWalk.SharedProps.Caption = "Walk";
			runWalk.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F12;
			//
			//RunResume
			//
			appearance47.Image = resources.GetObject("appearance47.Image");
			runResume.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance47;
			appearance48.Image = resources.GetObject("appearance48.Image");
			runResume.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance48;
			runResume.SharedProps.Caption = "Resume";
			runResume.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F7;
			//
			//RunStop
			//
			appearance49.Image = resources.GetObject("appearance49.Image");
			runStop.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance49;
			appearance50.Image = resources.GetObject("appearance50.Image");
			runStop.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance50;
			runStop.SharedProps.Caption = "Stop";
			//
			//RunToggleBreakpoint
			//
			appearance51.Image = resources.GetObject("appearance51.Image");
			runToggleBreakpoint.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance51;
			appearance52.Image = resources.GetObject("appearance52.Image");
			runToggleBreakpoint.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance52;
			runToggleBreakpoint.SharedProps.Caption = "Toggle Breakpoint";
			runToggleBreakpoint.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F9;
			//
			//RunClearAllBreakpoints
			//
			runClearAllBreakpoints.SharedProps.Caption = "Clear All Breakpoints";
			runClearAllBreakpoints.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF9;
			//
			//HelpAbout
			//
			helpAbout.SharedProps.Caption = "&About...";
			//
			//ProjectOpenAs
			//
			projectOpenAs.SharedProps.Caption = "Open As...";
			projectOpenAs.SharedProps.Visible = false;
			//
			//EditIndent
			//
			appearance53.Image = resources.GetObject("appearance53.Image");
			editIndent.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance53;
			appearance54.Image = resources.GetObject("appearance54.Image");
			editIndent.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance54;
			editIndent.SharedProps.Caption = "Indent";
			//
			//EditOutdent
			//
			appearance55.Image = resources.GetObject("appearance55.Image");
			editOutdent.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance55;
			appearance56.Image = resources.GetObject("appearance56.Image");
			editOutdent.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance56;
			editOutdent.SharedProps.Caption = "Outdent";
			//
			//EditCommentBlock
			//
			appearance57.Image = resources.GetObject("appearance57.Image");
			editCommentBlock.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance57;
			appearance58.Image = resources.GetObject("appearance58.Image");
			editCommentBlock.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance58;
			editCommentBlock.SharedProps.Caption = "Comment Block";
			//
			//EditUncommentBlock
			//
			appearance59.Image = resources.GetObject("appearance59.Image");
			editUncommentBlock.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance59;
			appearance60.Image = resources.GetObject("appearance60.Image");
			editUncommentBlock.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance60;
			editUncommentBlock.SharedProps.Caption = "Uncomment Block";
			//
			//RunDisplayVariables
			//
			appearance61.Image = resources.GetObject("appearance61.Image");
			runDisplayVariables.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance61;
			appearance62.Image = resources.GetObject("appearance62.Image");
			runDisplayVariables.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance62;
			runDisplayVariables.SharedProps.Caption = "Display Variables";
			runDisplayVariables.SharedProps.Category = "Run";
			runDisplayVariables.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F4;
			//
			//RunCallStack
			//
			appearance63.Image = resources.GetObject("appearance63.Image");
			runCallStack.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance63;
			appearance64.Image = resources.GetObject("appearance64.Image");
			runCallStack.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance64;
			runCallStack.SharedProps.Caption = "Call Stack";
			runCallStack.SharedProps.Category = "Run";
			//
			//SetupCommunications
			//
			appearance65.Image = resources.GetObject("appearance65.Image");
			setupCommunications.SharedProps.AppearancesSmall.Appearance = appearance65;
			setupCommunications.SharedProps.Caption = "Communications...";
			//
			//SetupController
			//
			appearance66.Image = resources.GetObject("appearance66.Image");
			setupController.SharedProps.AppearancesSmall.Appearance = appearance66;
			setupController.SharedProps.Caption = "Controller...";
			//
			//SetupPreferences
			//
			appearance67.Image = resources.GetObject("appearance67.Image");
			setupPreferences.SharedProps.AppearancesSmall.Appearance = appearance67;
			setupPreferences.SharedProps.Caption = "Preferences...";
			//
			//SetupOptions
			//
			setupOptions.SharedProps.Caption = "Options...";
			setupOptions.SharedProps.Visible = false;
			//
			//ToolsRobotManager
			//
			appearance68.Image = resources.GetObject("appearance68.Image");
			toolsRobotManager.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance68;
			appearance69.Image = resources.GetObject("appearance69.Image");
			toolsRobotManager.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance69;
			toolsRobotManager.SharedProps.Caption = "Robot Manager";
			toolsRobotManager.SharedProps.Shortcut = System.Windows.Forms.Shortcut.F6;
			//
			//ToolsCommandWindow
			//
			appearance70.Image = resources.GetObject("appearance70.Image");
			toolsCommandWindow.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance70;
			appearance71.Image = resources.GetObject("appearance71.Image");
			toolsCommandWindow.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance71;
			toolsCommandWindow.SharedProps.Caption = "Command Window";
			toolsCommandWindow.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
			//
			//ToolsIOMonitor
			//
			appearance72.Image = resources.GetObject("appearance72.Image");
			toolsIOMonitor.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance72;
			appearance73.Image = resources.GetObject("appearance73.Image");
			toolsIOMonitor.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance73;
			toolsIOMonitor.SharedProps.Caption = "I/O Monitor";
			toolsIOMonitor.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			//
			//ToolsTaskMgr
			//
			appearance74.Image = resources.GetObject("appearance74.Image");
			toolsTaskMgr.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance74;
			appearance75.Image = resources.GetObject("appearance75.Image");
			toolsTaskMgr.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance75;
			toolsTaskMgr.SharedProps.Caption = "Task Manager";
			toolsTaskMgr.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
			//
			//ToolsMacros
			//
			appearance76.Image = resources.GetObject("appearance76.Image");
			toolsMacros.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance76;
			appearance77.Image = resources.GetObject("appearance77.Image");
			toolsMacros.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance77;
			toolsMacros.SharedProps.Caption = "Macros";
			//
			//ToolsIOLabelEditor
			//
			appearance78.Image = resources.GetObject("appearance78.Image");
			toolsIOLabelEditor.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance78;
			appearance79.Image = resources.GetObject("appearance79.Image");
			toolsIOLabelEditor.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance79;
			toolsIOLabelEditor.SharedProps.Caption = "I/O Label Editor";
			toolsIOLabelEditor.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
			//
			//ToolsUserErrors
			//
			appearance80.Image = resources.GetObject("appearance80.Image");
			toolsUserErrors.SharedProps.AppearancesSmall.Appearance = appearance80;
			toolsUserErrors.SharedProps.Caption = "User Error Editor";
			toolsUserErrors.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			//
			//ToolsController
			//
			appearance81.Image = resources.GetObject("appearance81.Image");
			toolsController.SharedProps.AppearancesSmall.AppearanceOnMenu = appearance81;
			appearance82.Image = resources.GetObject("appearance82.Image");
			toolsController.SharedProps.AppearancesSmall.AppearanceOnToolbar = appearance82;
			toolsController.SharedProps.Caption = "Maintenance...";
			//
			//HelpContents
			//
			appearance83.Image = resources.GetObject("appearance83.Image");
			helpContents.SharedProps.AppearancesSmall.Appearance = appearance83;
			helpContents.SharedProps.Caption = "Contents";
			//
			//HelpSearch
			//
			appearance84.Image = resources.GetObject("appearance84.Image");
			helpSearch.SharedProps.AppearancesSmall.Appearance = appearance84;
			helpSearch.SharedProps.Caption = "Search";
			//
			//EditGoToDef
			//
			editGoToDef.SharedProps.Caption = "Go To Definition";
			editGoToDef.SharedProps.Shortcut = System.Windows.Forms.Shortcut.ShiftF2;
			//
			//ProjectImport
			//
			projectImport.SharedProps.Caption = "Import...";
			//
			//ProjectProperties
			//
			projectProperties.SharedProps.Caption = "Properties...";
			//
			//ProjectSynchronize
			//
			projectSynchronize.SharedProps.Caption = "Synchronize...";
			//
			//ViewSystemHistory
			//
			viewSystemHistory.SharedProps.Caption = "System History";
			//
			//ProjectClose
			//
			projectClose.SharedProps.Caption = "Close";
			//
			//View
			//
			popupView.SharedProps.Caption = "&View";
			popupView.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {viewMenuProjectExplorer, viewMenuStatusWindow, viewMenuSystemHistory});
			//
			//ViewProjectExplorer
			//
			viewProjectExplorer.SharedProps.Caption = "Project Explorer";
			//
			//ViewStatusWindow
			//
			viewStatusWindow.SharedProps.Caption = "Status Window";
			//
			//ProjectRename
			//
			projectRename.SharedProps.Caption = "Re&name...";
			//
			//ProjectDelete
			//
			projectDelete.SharedProps.Caption = "Delete...";
			//
			//HelpMDI
			//
			appearance85.Image = resources.GetObject("appearance85.Image");
			helpMDI.SharedProps.AppearancesSmall.Appearance = appearance85;
			helpMDI.SharedProps.Caption = "Help";
			//
			//HelpIndex
			//
			helpIndex.SharedProps.Caption = "Index";
			//
			//Window
			//
			popupWindow.SharedProps.Caption = "&Window";
			popupWindow.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {windowMenuCascade, windowMenuTileVertical, windowMenuTileHorizontal, windowMenuArrangeIcons, windowMenuCloseAll});
			//
			//WindowCascade
			//
			appearance86.Image = resources.GetObject("appearance86.Image");
			windowCascade.SharedProps.AppearancesSmall.Appearance = appearance86;
			windowCascade.SharedProps.Caption = "Cascade";
			//
			//WindowTileVertical
			//
			appearance87.Image = resources.GetObject("appearance87.Image");
			windowTileVertical.SharedProps.AppearancesSmall.Appearance = appearance87;
			windowTileVertical.SharedProps.Caption = "Tile &Vertical";
			//
			//WindowTileHorizontal
			//
			appearance88.Image = resources.GetObject("appearance88.Image");
			windowTileHorizontal.SharedProps.AppearancesSmall.Appearance = appearance88;
			windowTileHorizontal.SharedProps.Caption = "Tile &Horizontal";
			//
			//WindowCloseAll
			//
			appearance89.Image = resources.GetObject("appearance89.Image");
			windowCloseAll.SharedProps.AppearancesSmall.Appearance = appearance89;
			windowCloseAll.SharedProps.Caption = "Close &All";
			//
			//ProjectOpenRecent
			//
			popupProjectOpenRecent.SharedProps.Caption = "Recent Projects";
			//
			//WindowArrangeIcons
			//
			appearance90.Image = resources.GetObject("appearance90.Image");
			windowArrangeIcons.SharedProps.AppearancesSmall.Appearance = appearance90;
			windowArrangeIcons.SharedProps.Caption = "Arrange Icons";
			//
			//Manuals
			//
			popupManuals.SharedProps.Caption = "Manuals";
			//
			//HelpHowDoI
			//
			helpHowDoI.SharedProps.Caption = "How Do I";
			helpHowDoI.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlF1;
			//
			//Connection
			//
			comboConnection.SharedProps.Caption = "Connection:";
			comboConnection.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			comboConnection.ValueList = ValueList0;
			//
			//ToolsVision
			//
			appearance91.Image = resources.GetObject("appearance91.Image");
			toolsVision.SharedProps.AppearancesSmall.Appearance = appearance91;
			toolsVision.SharedProps.Caption = "Vision";
			//
			//SetupVision
			//
			appearance92.Image = resources.GetObject("appearance92.Image");
			setupVision.SharedProps.AppearancesSmall.Appearance = appearance92;
			setupVision.SharedProps.Caption = "Vision...";
			//
			//ToolsGUIBuilder
			//
			appearance93.Image = resources.GetObject("appearance93.Image");
			toolsGUIBuilder.SharedProps.AppearancesSmall.Appearance = appearance93;
			toolsGUIBuilder.SharedProps.Caption = "GUI Builder";
			//
			//SetupGUIBuilder
			//
			appearance112.Image = resources.GetObject("appearance112.Image");
			setupGUIBuilder.SharedProps.AppearancesSmall.Appearance = appearance112;
			setupGUIBuilder.SharedProps.Caption = "GUI Builder...";
			//
			//ToolsSimulator
			//
			appearance113.Image = resources.GetObject("appearance113.Image");
			toolsSimulator.SharedProps.AppearancesSmall.Appearance = appearance113;
			toolsSimulator.SharedProps.Caption = "Simulator";
			//
			//FileSaveAll
			//
			appearance114.Image = resources.GetObject("appearance114.Image");
			fileSaveAll.SharedProps.AppearancesSmall.Appearance = appearance114;
			fileSaveAll.SharedProps.Caption = "Save All";
			//
			//EditRedo
			//
			appearance111.Image = resources.GetObject("appearance111.Image");
			editRedo.SharedProps.AppearancesSmall.Appearance = appearance111;
			editRedo.SharedProps.Caption = "Redo";
			editRedo.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
			//
			//tbarMgrMain
			//
            this.tbarMgrMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {fileTest, popupFile, fileNew, fileOpen, fileClose, fileSave, fileSaveAs, fileRestore, fileRename, fileDelete, fileImport, filePrint, fileExit, popupEdit, popupProject, popupRun, popupTools, popupSetup, popupHelp, editUndo, editCut, editCopy, editPaste, editFind, editFindNext, editReplace, editSelectAll, projectNew, projectOpen, projectEdit, projectSave, projectSaveAs, projectCopy, projectBuild, projectRebuild, runRunWindow, runOperatorWindow, runControlDevice, runStepInto, runStepOver, runWalk, runResume, runStop, runToggleBreakpoint, runClearAllBreakpoints, helpAbout, projectOpenAs, editIndent, editOutdent, editCommentBlock, editUncommentBlock, runDisplayVariables, runCallStack, setupCommunications, setupController, setupPreferences, setupOptions, toolsRobotManager, toolsCommandWindow, toolsIOMonitor, toolsTaskMgr, toolsMacros, toolsIOLabelEditor, toolsUserErrors, toolsController, helpContents, helpSearch, editGoToDef, projectImport, projectProperties, projectSynchronize, viewSystemHistory, projectClose, popupView, viewProjectExplorer, viewStatusWindow, projectRename, projectDelete, helpMDI, helpIndex, popupWindow, windowCascade, windowTileVertical, windowTileHorizontal, windowCloseAll, popupProjectOpenRecent, windowArrangeIcons, popupManuals, helpHowDoI, comboConnection, toolsVision, setupVision, toolsGUIBuilder, setupGUIBuilder, toolsSimulator, fileSaveAll, editRedo});
			this.tbarMgrMain.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbarMgrMain_ToolClick);
			this.tbarMgrMain.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.tbarMgrMain_ToolValueChanged);
			this.tbarMgrMain.AfterToolCloseup += new Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler(this.tbarMgrMain_AfterToolCloseup);
			this.tbarMgrMain.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.tbarMgrMain_BeforeToolDropdown);
			//
			//_frmMain_Toolbars_Dock_Area_Left
			//
			this._frmMain_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmMain_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._frmMain_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._frmMain_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmMain_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 99);
			this._frmMain_Toolbars_Dock_Area_Left.Name = "_frmMain_Toolbars_Dock_Area_Left";
			this._frmMain_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 393);
			this._frmMain_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbarMgrMain;
			//
			//_frmMain_Toolbars_Dock_Area_Right
			//
			this._frmMain_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmMain_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._frmMain_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._frmMain_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmMain_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(718, 99);
			this._frmMain_Toolbars_Dock_Area_Right.Name = "_frmMain_Toolbars_Dock_Area_Right";
			this._frmMain_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 393);
			this._frmMain_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbarMgrMain;
			//
			//_frmMain_Toolbars_Dock_Area_Top
			//
			this._frmMain_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmMain_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._frmMain_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._frmMain_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmMain_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._frmMain_Toolbars_Dock_Area_Top.Name = "_frmMain_Toolbars_Dock_Area_Top";
			this._frmMain_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(718, 99);
			this._frmMain_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbarMgrMain;
			//
			//_frmMain_Toolbars_Dock_Area_Bottom
			//
			this._frmMain_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._frmMain_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(229)), ((System.Byte)(229)), ((System.Byte)(215)));
			this._frmMain_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._frmMain_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._frmMain_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 492);
			this._frmMain_Toolbars_Dock_Area_Bottom.Name = "_frmMain_Toolbars_Dock_Area_Bottom";
			this._frmMain_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(718, 0);
			this._frmMain_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbarMgrMain;
			//
			//windowDockingArea1
			//
			this.windowDockingArea1.Controls.Add(this.dockableWindow1);
			this.windowDockingArea1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.windowDockingArea1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.windowDockingArea1.Location = new System.Drawing.Point(0, 392);
			this.windowDockingArea1.Name = "windowDockingArea1";
			this.windowDockingArea1.Owner = this.dockMgrMain;
			this.windowDockingArea1.Size = new System.Drawing.Size(718, 100);
			this.windowDockingArea1.TabIndex = 11;
			//
			//dockableWindow1
			//
			this.dockableWindow1.Controls.Add(this.txtStatus);
			this.dockableWindow1.Location = new System.Drawing.Point(0, 5);
			this.dockableWindow1.Name = "dockableWindow1";
			this.dockableWindow1.Owner = this.dockMgrMain;
			this.dockableWindow1.Size = new System.Drawing.Size(718, 95);
			this.dockableWindow1.TabIndex = 27;
			//
			//windowDockingArea2
			//
			this.windowDockingArea2.Controls.Add(this.dockableWindow2);
			this.windowDockingArea2.Dock = System.Windows.Forms.DockStyle.Left;
			this.windowDockingArea2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((Byte)(128)));
			this.windowDockingArea2.Location = new System.Drawing.Point(0, 99);
			this.windowDockingArea2.Name = "windowDockingArea2";
			this.windowDockingArea2.Owner = this.dockMgrMain;
			this.windowDockingArea2.Size = new System.Drawing.Size(150, 293);
			this.windowDockingArea2.TabIndex = 13;
			//
			//dockableWindow2
			//
			this.dockableWindow2.Controls.Add(this.treeExplorer);
			this.dockableWindow2.Location = new System.Drawing.Point(0, 0);
			this.dockableWindow2.Name = "dockableWindow2";
			this.dockableWindow2.Owner = this.dockMgrMain;
			this.dockableWindow2.Size = new System.Drawing.Size(145, 293);
			this.dockableWindow2.TabIndex = 28;
			//
			//statusBar
			//
			this.statusBar.Location = new System.Drawing.Point(0, 492);
			this.statusBar.Name = "statusBar";
			UltraStatusPanel1.Key = "Message";
			UltraStatusPanel1.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
			appearanceOprMode.TextHAlignAsString = "Center";
			appearanceOprMode.TextVAlignAsString = "Middle";
			UltraStatusPanel2.Appearance = appearanceOprMode;
			UltraStatusPanel2.Enabled = false;
			UltraStatusPanel2.Key = "OprMode";
			UltraStatusPanel2.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			UltraStatusPanel2.Text = "Auto";
			UltraStatusPanel2.Width = 50;
			appearanceEstop.TextHAlignAsString = "Center";
			appearanceEstop.TextVAlignAsString = "Middle";
			UltraStatusPanel3.Appearance = appearanceEstop;
			UltraStatusPanel3.Enabled = false;
			UltraStatusPanel3.Key = "Estop";
			UltraStatusPanel3.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			UltraStatusPanel3.Text = "EStop";
			UltraStatusPanel3.Width = 50;
			appearanceSafety.TextHAlignAsString = "Center";
			appearanceSafety.TextVAlignAsString = "Middle";
			UltraStatusPanel4.Appearance = appearanceSafety;
			UltraStatusPanel4.Enabled = false;
			UltraStatusPanel4.Key = "Safety";
			UltraStatusPanel4.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			UltraStatusPanel4.Text = "Safety";
			UltraStatusPanel4.Width = 50;
			appearanceError.TextHAlignAsString = "Center";
			appearanceError.TextVAlignAsString = "Middle";
			UltraStatusPanel5.Appearance = appearanceError;
			UltraStatusPanel5.Enabled = false;
			UltraStatusPanel5.Key = "Error";
			UltraStatusPanel5.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			UltraStatusPanel5.Text = "Error";
			UltraStatusPanel5.Width = 50;
			appearanceWarning.TextHAlignAsString = "Center";
			appearanceWarning.TextVAlignAsString = "Middle";
			UltraStatusPanel6.Appearance = appearanceWarning;
			UltraStatusPanel6.Enabled = false;
			UltraStatusPanel6.Key = "Warning";
			UltraStatusPanel6.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			UltraStatusPanel6.Text = "Warning";
			UltraStatusPanel6.Width = 50;
			appearanceTasks.ForeColor = System.Drawing.Color.Blue;
			appearanceTasks.TextHAlignAsString = "Center";
			appearanceTasks.TextVAlignAsString = "Middle";
			UltraStatusPanel7.Appearance = appearanceTasks;
			UltraStatusPanel7.Enabled = false;
			UltraStatusPanel7.Key = "Tasks";
			UltraStatusPanel7.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			UltraStatusPanel7.Text = "Tasks Running";
			appearanceLineCol.TextHAlignAsString = "Center";
			UltraStatusPanel8.Appearance = appearanceLineCol;
			UltraStatusPanel8.Key = "LineCol";
			UltraStatusPanel8.MinWidth = 90;
			UltraStatusPanel8.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			appearanceKeystate.TextHAlignAsString = "Center";
			UltraStatusPanel9.Appearance = appearanceKeystate;
			UltraStatusPanel9.Key = "Keystate";
			UltraStatusPanel9.MinWidth = 40;
			UltraStatusPanel9.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
			this.statusBar.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {UltraStatusPanel1, UltraStatusPanel2, UltraStatusPanel3, UltraStatusPanel4, UltraStatusPanel5, UltraStatusPanel6, UltraStatusPanel7, UltraStatusPanel8, UltraStatusPanel9});
			this.statusBar.Size = new System.Drawing.Size(718, 23);
			this.statusBar.TabIndex = 19;
			//
			//dgDummyPreloadGrid
			//
			gridLayoutAppearance.BackColor = System.Drawing.SystemColors.Window;
			gridLayoutAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.dgDummyPreloadGrid.DisplayLayout.Appearance = gridLayoutAppearance;
			this.dgDummyPreloadGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgDummyPreloadGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			groupByBoxAppearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
			groupByBoxAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
			groupByBoxAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			groupByBoxAppearance.BorderColor = System.Drawing.SystemColors.Window;
			this.dgDummyPreloadGrid.DisplayLayout.GroupByBox.Appearance = groupByBoxAppearance;
			bandLabelAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgDummyPreloadGrid.DisplayLayout.GroupByBox.BandLabelAppearance = bandLabelAppearance;
			this.dgDummyPreloadGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			promptAppearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
			promptAppearance.BackColor2 = System.Drawing.SystemColors.Control;
			promptAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			promptAppearance.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgDummyPreloadGrid.DisplayLayout.GroupByBox.PromptAppearance = promptAppearance;
			activeCellAppearance.BackColor = System.Drawing.SystemColors.Window;
			activeCellAppearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgDummyPreloadGrid.DisplayLayout.Override.ActiveCellAppearance = activeCellAppearance;
			activeRowAppearance.BackColor = System.Drawing.SystemColors.Highlight;
			activeRowAppearance.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgDummyPreloadGrid.DisplayLayout.Override.ActiveRowAppearance = activeRowAppearance;
			this.dgDummyPreloadGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgDummyPreloadGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			cardAreaAppearance.BackColor = System.Drawing.SystemColors.Window;
			this.dgDummyPreloadGrid.DisplayLayout.Override.CardAreaAppearance = cardAreaAppearance;
			cellAppearance.BorderColor = System.Drawing.Color.Silver;
			cellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgDummyPreloadGrid.DisplayLayout.Override.CellAppearance = cellAppearance;
			this.dgDummyPreloadGrid.DisplayLayout.Override.CellPadding = 0;
			groupByRowAppearance.BackColor = System.Drawing.SystemColors.Control;
			groupByRowAppearance.BackColor2 = System.Drawing.SystemColors.ControlDark;
			groupByRowAppearance.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			groupByRowAppearance.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			groupByRowAppearance.BorderColor = System.Drawing.SystemColors.Window;
			this.dgDummyPreloadGrid.DisplayLayout.Override.GroupByRowAppearance = groupByRowAppearance;
			headerAppearance.TextHAlignAsString = "Left";
			this.dgDummyPreloadGrid.DisplayLayout.Override.HeaderAppearance = headerAppearance;
			this.dgDummyPreloadGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			rowAppearance.BackColor = System.Drawing.SystemColors.Window;
			rowAppearance.BorderColor = System.Drawing.Color.Silver;
			this.dgDummyPreloadGrid.DisplayLayout.Override.RowAppearance = rowAppearance;
			templateAddRowAppearance.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgDummyPreloadGrid.DisplayLayout.Override.TemplateAddRowAppearance = templateAddRowAppearance;
			this.dgDummyPreloadGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f);
			this.dgDummyPreloadGrid.Location = new System.Drawing.Point(156, 60);
			this.dgDummyPreloadGrid.Name = "dgDummyPreloadGrid";
			this.dgDummyPreloadGrid.Size = new System.Drawing.Size(44, 32);
			this.dgDummyPreloadGrid.TabIndex = 21;
			this.dgDummyPreloadGrid.Text = "ultraGrid2";
			this.dgDummyPreloadGrid.Visible = false;
			//
			//tmrOpenProject
			//
			this.tmrOpenProject.Tick += new System.EventHandler(this.tmrOpenProject_Tick);
			//
			//tmrCommand
			//
			this.tmrCommand.Interval = 10;
			this.tmrCommand.Tick += new System.EventHandler(this.tmrCommand_Tick);
			//
			//frmMain
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(718, 515);
			this.Controls.Add(this._frmMainAutoHideControl);
			this.Controls.Add(this.dgDummyPreloadGrid);
			this.Controls.Add(this.windowDockingArea2);
			this.Controls.Add(this.windowDockingArea1);
			this.Controls.Add(this._frmMainUnpinnedTabAreaTop);
			this.Controls.Add(this._frmMainUnpinnedTabAreaBottom);
			this.Controls.Add(this._frmMainUnpinnedTabAreaLeft);
			this.Controls.Add(this._frmMainUnpinnedTabAreaRight);
			this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Top);
			this.Controls.Add(this._frmMain_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this.statusBar);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.KeyPreview = true;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MIVOLIX RC+ 5.0";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Activated += new System.EventHandler(this.frmMain_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmMain_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockMgrMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbarMgrMain)).EndInit();
			this.windowDockingArea1.ResumeLayout(false);
			this.dockableWindow1.ResumeLayout(false);
			this.windowDockingArea2.ResumeLayout(false);
			this.dockableWindow2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgDummyPreloadGrid)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
