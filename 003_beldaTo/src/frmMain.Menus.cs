/*
 * Sets the main window's toolbar captions and tooltips from CCaptions text and decides which tools
 * are visible. InitMenus adds a project explorer context menu and the buttons of the Manuals popup
 * only while Module1.MenusBuilt is false, then sets that flag; everything after that block runs on
 * every call. Each menu item is captioned through InitMenuItem, simple mode hides advanced items,
 * and feature flags on AppMain decide the vision, simulator and GUI builder tools. ManualExists
 * turns a caption string into a file path under the manuals folder, and Dispose releases the
 * form's components before the base cleanup.
 */
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Every key looked up below must already exist in tbarMgrMain or in the named popup's
        /// Tools collection, and the access on that line fails otherwise.
        /// </summary>
        private void InitMenus()
        {   
            Infragistics.Win.UltraWinToolbars.PopupMenuTool projectContextMenu = null;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oHelpMenus = null;

            Infragistics.Win.UltraWinToolbars.PopupMenuTool oFileMenu;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oEditMenu;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oViewMenu;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oProjectMenu;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oRunMenu;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oToolsMenu;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oSetupMenu;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oWindowMenu;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool oHelpMenu;

            // A new popup tool keyed PrjExContext is constructed on every call, but it is added to
            // the toolbar manager only in the one-time block below.
            projectContextMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PrjExContext");

            // The dock style is reapplied on each call, outside the one-time block.
            this.dockMgrMain.WindowStyle = Infragistics.Win.UltraWinDock.WindowStyle.VisualStudio2005;


			// MenusBuilt is read through the Module1 type rather than this form, so the context
			// menu and manual buttons are added once even if InitMenus runs again, including for
			// another frmMain instance.
			if (! Module1.MenusBuilt)
			{
                // The context menu is registered with the manager before AddMenuButton attaches
                // its five buttons.
                this.tbarMgrMain.Tools.Add(projectContextMenu);
                AddMenuButton(projectContextMenu, "prjExNew", 494);
                AddMenuButton(projectContextMenu, "prjExOpen", 510);
                AddMenuButton(projectContextMenu, "prjExRename", 504);
                AddMenuButton(projectContextMenu, "prjExRemove", 498);
                AddMenuButton(projectContextMenu, "prjExDelete", 495);
                // This is a direct cast, so if the Manuals tool is not a PopupMenuTool it throws
                // InvalidCastException before any button is added.
                oHelpMenus = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["Manuals"];

				{
					// Each block passes one caption ID to ManualExists, whose text names the
					// manual's file, and adds the named button only if that file exists; for
					// example ManualExists(2008) gates HelpManualsUserGuide. A manual whose file
					// is absent simply gets no button.
					if (ManualExists(2008))
					{
						AddMenuButton(oHelpMenus, "HelpManualsUserGuide", 2003);
					}
					if (ManualExists(2009))
					{
						AddMenuButton(oHelpMenus, "HelpManualsSpelRef", 2004);
					}
					if (ManualExists(3398))
					{
						AddMenuButton(oHelpMenus, "HelpManualsExtendedRemoteIO", 3397);
					}
					if (ManualExists(3224))
					{
						AddMenuButton(oHelpMenus, "HelpManualsRC170Safety", 3223);
					}
					if (ManualExists(2483))
					{
						AddMenuButton(oHelpMenus, "HelpManualsRC170", 2482);
					}
					if (ManualExists(3365))
					{
						AddMenuButton(oHelpMenus, "HelpManualsRC90Safety", 3364);
					}
					if (ManualExists(3363))
					{
						AddMenuButton(oHelpMenus, "HelpManualsRC90", 3362);
					}
					if (ManualExists(2010))
					{
						AddMenuButton(oHelpMenus, "HelpManualsVisionGuide", 2005);
					}
					if (ManualExists(2011))
					{
						AddMenuButton(oHelpMenus, "HelpManualsVisionGuideRef", 2006);
					}
					if (ManualExists(3375))
					{
						AddMenuButton(oHelpMenus, "HelpManualsCV1Safety", 3374);
					}
					if (ManualExists(2012))
					{
						AddMenuButton(oHelpMenus, "HelpManualsVBGuide", 2007);
					}
					if (ManualExists(3394))
					{
						AddMenuButton(oHelpMenus, "HelpManualsGUIBuilder", 3393);
					}
					if (ManualExists(3104))
					{
						AddMenuButton(oHelpMenus, "HelpManualsTP1", 3103);
					}
					if (ManualExists(3367))
					{
						AddMenuButton(oHelpMenus, "HelpManualsTP2", 3366);
					}
					if (ManualExists(2486))
					{
						AddMenuButton(oHelpMenus, "HelpManualsOP1", 1409);
					}
					if (ManualExists(2731))
					{
						AddMenuButton(oHelpMenus, "HelpRobManPS3", 2724);
					}
					if (ManualExists(2786))
					{
						AddMenuButton(oHelpMenus, "HelpRobManPS3L3LP", 2789);
					}
					if (ManualExists(2787))
					{
						AddMenuButton(oHelpMenus, "HelpRobManPS5", 2788);
					}
					if (ManualExists(3311))
					{
						AddMenuButton(oHelpMenus, "HelpRobManG1", 3310);
					}
					if (ManualExists(3305))
					{
                        AddMenuButton(oHelpMenus, "HelpRobManG3", 3304);
					}
					if (ManualExists(3255))
					{
						AddMenuButton(oHelpMenus, "HelpRobManG6", 3254);
					}
					if (ManualExists(3270))
					{
						AddMenuButton(oHelpMenus, "HelpRobManG10_G20", 3269);
					}
					if (ManualExists(3307))
					{
						AddMenuButton(oHelpMenus, "HelpRobManRS", 3306);
					}
					if (ManualExists(3309))
					{
						AddMenuButton(oHelpMenus, "HelpRobManC3", 3308);
					}
					if (ManualExists(3356))
					{
						AddMenuButton(oHelpMenus, "HelpRobManS5", 3355);
					}
					if (ManualExists(3361))
					{
						AddMenuButton(oHelpMenus, "HelpRobManLS3", 3360);
					}
				}
				// The flag is set only after every one-time addition has run, so if anything above
				// throws, it stays false and the next call runs the whole block again.
				Module1.MenusBuilt = true;
			}

            //File Menu
            oFileMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["File"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oFileMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)47);
            // File items are looked up in the File popup's own Tools collection, while the closing
            // block reaches FileSaveAll through the manager's root collection.
            InitMenuItem(oFileMenu.Tools["FileNew"], 48, 782);
            InitMenuItem(oFileMenu.Tools["FileOpen"], 49, 783);
            InitMenuItem(oFileMenu.Tools["FileClose"], 50, 1776);
            InitMenuItem(oFileMenu.Tools["FileDelete"], 74, 0);
            InitMenuItem(oFileMenu.Tools["FileExit"], 56, 0);
            InitMenuItem(oFileMenu.Tools["FileSave"], 51, 1844);
            InitMenuItem(oFileMenu.Tools["FileSaveAs"], 99, 0);
            InitMenuItem(oFileMenu.Tools["FilePrint"], 55, 785);
            InitMenuItem(oFileMenu.Tools["FileRename"], 53, 0);
            InitMenuItem(oFileMenu.Tools["FileRestore"], 52, 0);
            InitMenuItem(oFileMenu.Tools["FileImport"], 54, 0);
            InitMenuItem(oFileMenu.Tools["FileSaveAll"], 1364, 1365);

            // Hiding comes after captioning, so these items keep their new text and stay in the
            // menu with Visible set to false.
            if (ecCore.SimpleMode)
            {               
                oFileMenu.Tools["FileNew"].SharedProps.Visible = false;
                oFileMenu.Tools["FileRename"].SharedProps.Visible = false;
                oFileMenu.Tools["FileImport"].SharedProps.Visible = false;
                oFileMenu.Tools["FileSaveAs"].SharedProps.Visible = false;
                oFileMenu.Tools["FileDelete"].SharedProps.Visible = false;
            }

            //Edit Menu
            oEditMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["Edit"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oEditMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)57);
            // Every Edit item gets a tooltip here because each tooltip ID in this group is
            // nonzero.
            InitMenuItem(oEditMenu.Tools["EditCommentBlock"], 2602, 2604);
            InitMenuItem(oEditMenu.Tools["EditCopy"], 60, 787);
            InitMenuItem(oEditMenu.Tools["EditCut"], 59, 786);
            InitMenuItem(oEditMenu.Tools["EditFind"], 62, 1779);
            InitMenuItem(oEditMenu.Tools["EditFindNext"], 63, 1780);
            InitMenuItem(oEditMenu.Tools["EditGoToDef"], 2608, 2610);
            InitMenuItem(oEditMenu.Tools["EditReplace"], 64, 1781);
            InitMenuItem(oEditMenu.Tools["EditIndent"], 101, 1782);
            InitMenuItem(oEditMenu.Tools["EditOutdent"], 102, 1783);
            InitMenuItem(oEditMenu.Tools["EditPaste"], 61, 788);
            InitMenuItem(oEditMenu.Tools["EditSelectAll"], 65, 1828);
            InitMenuItem(oEditMenu.Tools["EditUncommentBlock"], 2605, 2607);
            InitMenuItem(oEditMenu.Tools["EditUndo"], 58, 1784);
            InitMenuItem(oEditMenu.Tools["EditRedo"], 1868, 1869);                

            //View Menu
            oViewMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["View"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oViewMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)66);
            // The View items pass 0 as tooltip ID, so only their captions change.
            InitMenuItem(oViewMenu.Tools["ViewProjectExplorer"], 202, 0);
            InitMenuItem(oViewMenu.Tools["ViewStatusWindow"], 203, 0);
            InitMenuItem(oViewMenu.Tools["ViewSystemHistory"], 204, 0);               

            // Project Menu
            oProjectMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["Project"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oProjectMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)67);
            InitMenuItem(oProjectMenu.Tools["ProjectBuild"], 76, 789);
            InitMenuItem(oProjectMenu.Tools["ProjectClose"], 205, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectCopy"], 73, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectDelete"], 1403, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectEdit"], 78, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectNew"], 68, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectOpen"], 69, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectRebuild"], 77, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectRename"], 72, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectSave"], 71, 784);
            InitMenuItem(oProjectMenu.Tools["ProjectImport"], 260, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectSaveAs"], 103, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectProperties"], 222, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectSynchronize"], 223, 0);
            InitMenuItem(oProjectMenu.Tools["ProjectOpenRecent"], 224, 0);

            // Seven Project items are hidden in simple mode; Build, Close, Copy, New, Open, Save,
            // Properties and OpenRecent stay visible.
            if (ecCore.SimpleMode)
            {
                oProjectMenu.Tools["ProjectSynchronize"].SharedProps.Visible = false;
                oProjectMenu.Tools["ProjectEdit"].SharedProps.Visible = false;
                oProjectMenu.Tools["ProjectRebuild"].SharedProps.Visible = false;
                oProjectMenu.Tools["ProjectRename"].SharedProps.Visible = false;
                oProjectMenu.Tools["ProjectSaveAs"].SharedProps.Visible = false;
                oProjectMenu.Tools["ProjectDelete"].SharedProps.Visible = false;

                oProjectMenu.Tools["ProjectImport"].SharedProps.Visible = false;
            }

            //Run Menu
            oRunMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["Run"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oRunMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)82);
            // The Run menu has no simple-mode branch, so its items keep whatever visibility they
            // already had.
            InitMenuItem(oRunMenu.Tools["RunCallStack"], 2460, 2459);
            InitMenuItem(oRunMenu.Tools["RunClearAllBreakpoints"], 98, 1785);
            InitMenuItem(oRunMenu.Tools["RunDisplayVariables"], 1685, 1816);
            InitMenuItem(oRunMenu.Tools["RunOperatorWindow"], 84, 0);
            InitMenuItem(oRunMenu.Tools["RunResume"], 100, 1714);
            InitMenuItem(oRunMenu.Tools["RunRunWindow"], 83, 790);
            InitMenuItem(oRunMenu.Tools["RunStepInto"], 95, 1712);
            InitMenuItem(oRunMenu.Tools["RunStepOver"], 96, 1713);
            InitMenuItem(oRunMenu.Tools["RunStop"], 1718, 1715);
            InitMenuItem(oRunMenu.Tools["RunToggleBreakpoint"], 97, 1711);
            InitMenuItem(oRunMenu.Tools["RunWalk"], 199, 201);

            // Tools Menu
            oToolsMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["Tools"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oToolsMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)85);
            // ToolsVision and ToolsSimulator are captioned here, but their visibility is decided
            // by the closing block.
            InitMenuItem(oToolsMenu.Tools["ToolsUserErrors"], 118, 264);
            InitMenuItem(oToolsMenu.Tools["ToolsIOLabelEditor"], 972, 794);
            InitMenuItem(oToolsMenu.Tools["ToolsIOMonitor"], 979, 793);
            InitMenuItem(oToolsMenu.Tools["ToolsRobotManager"], 91, 792);
            InitMenuItem(oToolsMenu.Tools["ToolsMacros"], 89, 1795);
            InitMenuItem(oToolsMenu.Tools["ToolsCommandWindow"], 87, 791);
            InitMenuItem(oToolsMenu.Tools["ToolsController"], 1079, 1080);
            InitMenuItem(oToolsMenu.Tools["ToolsTaskMgr"], 88, 795);
            InitMenuItem(oToolsMenu.Tools["ToolsVision"], 1297, 796);
            InitMenuItem(oToolsMenu.Tools["ToolsSimulator"], 3318, 3319);

            // Setup Menu
            oSetupMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["Setup"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oSetupMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)90);
            // SetupGUIBuilder is captioned here but is forced hidden by the closing block in every
            // mode.
            InitMenuItem(oSetupMenu.Tools["SetupCommunications"], 128, 1757);
            InitMenuItem(oSetupMenu.Tools["SetupController"], 130, 0);
            InitMenuItem(oSetupMenu.Tools["SetupOptions"], 605, 0);
            InitMenuItem(oSetupMenu.Tools["SetupVision"], 3149, 0);
            InitMenuItem(oSetupMenu.Tools["SetupGUIBuilder"], 3285, 0);
            InitMenuItem(oSetupMenu.Tools["SetupPreferences"], 93, 1788);


            // Window Menu
            oWindowMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["Window"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oWindowMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)107);
            InitMenuItem(oWindowMenu.Tools["WindowCascade"], 108, 1789);
            InitMenuItem(oWindowMenu.Tools["WindowTileVertical"], 109, 1791);
            InitMenuItem(oWindowMenu.Tools["WindowTileHorizontal"], 110, 1790);
            InitMenuItem(oWindowMenu.Tools["WindowCloseAll"], 94, 1792);
            InitMenuItem(oWindowMenu.Tools["WindowArrangeIcons"], 111, 1827);

            // Help Menu
            oHelpMenu = (Infragistics.Win.UltraWinToolbars.PopupMenuTool) this.tbarMgrMain.Tools["Help"];
            ((Infragistics.Win.UltraWinToolbars.ToolPropsBase)((Infragistics.Win.UltraWinToolbars.ToolBase)oHelpMenu).SharedProps).Caption = beldaNor.CCaptions.GetCaption((int)112);
            // The Manuals popup gets its caption here; whether it shows at all depends on the
            // folder check at the end.
            InitMenuItem(oHelpMenu.Tools["HelpContents"], 113, 1793);
            InitMenuItem(oHelpMenu.Tools["HelpHowDoI"], 114, 0);
            InitMenuItem(oHelpMenu.Tools["HelpIndex"], 131, 0);
            InitMenuItem(oHelpMenu.Tools["HelpSearch"], 1338, 1794);
            InitMenuItem(oHelpMenu.Tools["Manuals"], 2002, 0);
            InitMenuItem(oHelpMenu.Tools["HelpAbout"], 115, 0);

            // HELP - MDI

            InitMenuItem(this.tbarMgrMain.Tools["HelpMDI"], 3, 3);


            //Connecting status message
            InitMenuItem(this.tbarMgrMain.Tools["Connection"], 460, 483);

            // finalize configuration

            this.tbarMgrMain.Tools["ToolsVision"].SharedProps.Visible = (AppMain.VisionGuide.Enabled && !ecCore.SimpleMode);
            // ToolsVision needs VisionGuide.Enabled outside simple mode, SetupVision needs
            // VisionGuide.Installed outside simple mode, and ToolsSimulator depends only on
            // Simulator.Enabled. ToolsGUIBuilder, which this method never captions, is shown only
            // when GUIBuilder is enabled outside simple mode.
            this.tbarMgrMain.Tools["ToolsSimulator"].SharedProps.Visible = (AppMain.Simulator.Enabled);
            this.tbarMgrMain.Tools["ToolsGUIBuilder"].SharedProps.Visible = (AppMain.GUIBuilder.Enabled && !ecCore.SimpleMode);
            this.tbarMgrMain.Tools["SetupVision"].SharedProps.Visible = (AppMain.VisionGuide.Installed && !ecCore.SimpleMode);
            this.tbarMgrMain.Tools["SetupGUIBuilder"].SharedProps.Visible = false;
            // FileSaveAll starts disabled on every call.
            this.tbarMgrMain.Tools["FileSaveAll"].SharedProps.Enabled = false;
            // The whole Manuals popup is hidden when the manuals directory is missing; the path is
            // AppDriveAndPath followed directly by "manuals", the same prefix ManualExists uses.
            this.tbarMgrMain.Tools["Manuals"].SharedProps.Visible = System.IO.Directory.Exists(ecCore.AppDriveAndPath + "manuals");
		}

        /// <summary>
        /// The caption is always overwritten; the tooltip is set only when toolTipCaptionID is
        /// positive, so 0 keeps the tool's existing tooltip text, as for FileDelete with 74 and 0.
        /// </summary>
        private void InitMenuItem(Infragistics.Win.UltraWinToolbars.ToolBase tool, int menuCaptionID, int toolTipCaptionID)
        {
            tool.SharedProps.Caption = beldaNor.CCaptions.GetCaption(menuCaptionID);
            if (toolTipCaptionID > 0)
            {
                tool.SharedProps.ToolTipText = beldaNor.CCaptions.GetCaption(toolTipCaptionID);
            }
        }

		/// <summary>
		/// The caption text is used as a file name inside the manuals subfolder of AppDriveAndPath,
		/// so the caption table, not this code, decides which file is probed.
		/// </summary>
		private bool ManualExists(int captionID)
		{
			bool retval;
			retval = System.IO.File.Exists(ecCore.AppDriveAndPath + "manuals\\" + beldaNor.CCaptions.GetCaption(captionID));
			return retval;
		}

		/// <summary>
		/// DisposeComponents sits in a try block so that base.Dispose(true) still runs if it throws.
		/// On the finalizer path (disposing false), only the base class cleanup runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
                try
                {
                    // DisposeComponents runs before base.Dispose, so the form's components are
                    // released while the form itself is still undisposed.
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose( true );
                }
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
