/*
 * Handles the main window's life cycle and user input. Load restores dock panes, status bar
 * panels, the connection list and the window size from per-user registry values, and FormClosed
 * writes the same keys back. Load then starts a one-shot timer whose tick either runs the
 * operator-mode startup sequence (connect, open and build the project, switch to Auto, show the
 * operator UI, exit) or shows the editing window and may reopen the last project. Closing happens
 * in two stages: FormClosing cancels the first request and sets m_quit, and tmrCommand_Tick, which
 * otherwise processes queued GUI commands at most every 10 ms, performs the real exit. WndProc
 * intercepts session-end and suspend messages to disconnect the controller and to release or
 * recreate its interfaces.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win;

using beldaNor;

namespace beldaTo
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        #region Windows Messages

        /// <summary>
        /// Win32 message asking whether the session may end; WndProc agrees and closes the form.
        /// </summary>
        private const int WM_QUERYENDSESSION = 0x11;
        /// <summary>
        /// Win32 message that follows the query; a zero WParam means the session end was cancelled.
        /// </summary>
        private const int WM_ENDSESSION = 0x16;
        /// <summary>
        /// Power message whose WParam equals PBT_APMSUSPEND when the system is about to suspend.
        /// </summary>
        private const int WM_POWERBROADCAST = 0x218;
        private const int PBT_APMSUSPEND = 4;

        #endregion Windows Messages

        #region Public Methods

        // Update Connection List
        // called from vgStartUp only

        public void UpdateConnectionList()
        {
            ComboBoxTool cmbConnection = null;
            int connIndex;
            string connName;

            // update connection list

            cmbConnection = ((ComboBoxTool)tbarMgrMain.Tools["Connection"]);
            // Tag stays true while the items are rebuilt, marking the changes as programmatic, and
            // is cleared once the list is complete.
            cmbConnection.Tag = true;
            // Rebuilding from scratch puts the simulator item at index 0 and connection i at index
            // i + 1; with two connections the list holds three items.
            cmbConnection.ValueList.ValueListItems.Clear();

            // add simulator as the first connection list item

            cmbConnection.ValueList.ValueListItems.Add(CCaptions.GetCaption(458)); // "(Simulator Controller)"

            // add other connections in the list

            for (connIndex = 0; connIndex < AppMain.Controller.Connections.Count; connIndex++)
            {
                // A connection with an empty name is listed by its IP address instead.
                connName = AppMain.Controller.Connections[connIndex].Name;
                if (connName == "")
                    connName = AppMain.Controller.Connections[connIndex].IPAddress;

                cmbConnection.ValueList.ValueListItems.Add(connName);
            }

            cmbConnection.Tag = false;

            // The selection is refreshed only after the items exist, because UpdateCurrConnection
            // returns early while the list is empty.
            UpdateCurrConnection();
        }

        // Update Current Connection List Selection
        // called from vgStartUp only

        public void UpdateCurrConnection()
        {
            ComboBoxTool cmbConnection = null;
            bool recursive = false;

            // update current connection list selection

            cmbConnection = ((ComboBoxTool)tbarMgrMain.Toolbars["tbarMain"].Tools["Connection"]);

            // An empty list means UpdateConnectionList has not run yet, so there is nothing to
            // select.
            if (cmbConnection.ValueList.ValueListItems.Count == 0)
            {
                // list not yet initialized
                return;
            }

            cmbConnection.Tag = true; // to avoid loop

            // CurrConnection is used directly as a list index, so it must count the simulator item
            // as index 0, the same way the list is built; when disconnected the simulator item is
            // selected.
            if (AppMain.Controller.IsConnected)
            {
                cmbConnection.SelectedIndex = AppMain.Controller.CurrConnection;
            }
            else
            {
                cmbConnection.SelectedIndex = 0;
            }

            // Records the selection applied here so m_lastConnectionIndex stays in step with the
            // combo box.
            m_lastConnectionIndex = cmbConnection.SelectedIndex;

            // recursive is always false here, so this clears the guard set above.
            cmbConnection.Tag = recursive;
        }

        // Update Fonts
        // called from vgStartUp only

        public void UpdateFonts()
        {
            // Japanese takes the font name and size from captions; int.Parse throws if the size
            // caption is not a whole number. Other languages get a fixed 10-point MS Sans Serif
            // and leave the character set unchanged.
            if (ecCore.LangID == (int)CController.ELangID.Japanese)
            {
                txtStatus.FontName = CCaptions.GetCaption(1646);
                txtStatus.FontSize = int.Parse(CCaptions.GetCaption(1647));
                txtStatus.FontCharSet = 128;
            }
            else
            {
                txtStatus.FontName = "MS Sans Serif";
                txtStatus.FontSize = 10;
            }

            // Bold and italic are reset in every language before the control is redrawn.
            txtStatus.FontBold = false;
            txtStatus.FontItalic = false;

            txtStatus.Refresh();
        }

        #endregion Public Methods

        #region Window Procedure

        /// <summary>
        /// Intercepts session-end and suspend messages before default handling; cases that return
        /// early never reach base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_QUERYENDSESSION:
                    // Set first so FormClosing, reached through Close below, skips its hide,
                    // disconnect-check and deferred-quit branches.
                    ecCore.ShutdownBySystem = true;

                    if (ecCore.OperatingSystem == EOperatingSystem.WindowsVista
                        || ecCore.OperatingSystem == EOperatingSystem.Windows7)
                    {
                        // Only on Vista and Windows 7 is the controller disconnected and both
                        // interfaces released before the session ends.
                        ecCore.WindowsSessionEnding = true;
                        AppMain.Controller.Disconnect();
                        UpdateCurrConnection();

                        // release the controller interface
                        IDisposable spelIF = AppMain.Controller.SpelIF as IDisposable;
                        // Each interface is disposed only if it implements IDisposable, then its
                        // property is nulled so nothing uses the released object; WM_ENDSESSION
                        // recreates both if the session end is cancelled.
                        if (spelIF != null)
                            spelIF.Dispose();
                        AppMain.Controller.SpelIF = null;

                        // release the parser
                        IDisposable spelParser = AppMain.Parser.SpelParser as IDisposable;
                        if (spelParser != null)
                            spelParser.Dispose();
                        AppMain.Parser.SpelParser = null;
                    }

                    // A result of 1 tells Windows the application agrees to end the session; the
                    // return skips base.WndProc.
                    m.Result = new IntPtr(1);
                    Close();
                    return;

                case WM_ENDSESSION:
                    if (ecCore.OperatingSystem == EOperatingSystem.WindowsVista
                        || ecCore.OperatingSystem == EOperatingSystem.Windows7)
                    {
                        // session end was cancelled - restore the interfaces
                        if (m.WParam == IntPtr.Zero)
                        {
                            // WParam zero means the session is not ending after all: the shutdown
                            // flags are cleared and the objects released during WM_QUERYENDSESSION
                            // are recreated, their events rewired and the parser state restored.
                            ecCore.ShutdownBySystem = false;
                            ecCore.WindowsSessionEnding = false;
                            AppMain.Controller.SpelIF = new WBPROXYLib.WBPControllerClass();
                            AppMain.Controller.InitEventHandlers(true);
                            AppMain.Parser.SpelParser = new SPELPARSERMODLib.SpelParserClass();
                            AppMain.Project.RestoreParser();
                            AppMain.DisconnectClose(true);
                        }
                        // On these systems the message is consumed here; on other systems it falls
                        // through to base.WndProc.
                        return;
                    }
                    break;

                case WM_POWERBROADCAST:
                    // system is suspending
                    if (m.WParam == new IntPtr(PBT_APMSUSPEND))
                        AppMain.Controller.Disconnect();
                    break;
            }

            base.WndProc(ref m);
        }

        #endregion Window Procedure

        #region Private Methods

        /// <summary>
        /// NonModalActive acts as a one-shot flag: it is cleared on the first activation whether or
        /// not the simulator was brought forward.
        /// </summary>
        private void frmMain_Activated(object sender, System.EventArgs e)
        {
            // If this is the first time we're activated and there's a non-modal form active,
            // activate the non-modal form (usually the simulator)

            if (ecCore.NonModalActive)
            {
                // The simulator is activated only when the main window is not minimized and the
                // active MDI child is the simulator form.
                if (WindowState != FormWindowState.Minimized
                    && ActiveMdiChild != null
                    && ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm))
                {
                    AppMain.Simulator.Activate();
                }
                ecCore.NonModalActive = false;
            }
        }

        // Form Load
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            int wid, hgt, state;
            ComboBoxTool cmbConnection = null;

            // m_loading stays true for the whole setup and is cleared once the connection list has
            // been filled.
            m_loading = true;

            AppMain.UpdateMainTitle();

            txtStatus.MarginIndicator = false;
            txtStatus.ReadOnly = true;
            txtStatus.DoubleClickSelects = false;
            txtStatus.FunctionSeparators = false;

            UpdateFonts();

            if (!(AppMain.Project.IsOpen))
                AppMain.SetNoProject();

            // The Project Explorer stays docked left unless FormClosed saved DockedRight as its
            // location.
            int dockedLoc = ecCore.GetUserRegistryValue("Project Explorer", "DockedLocation", (int)DockedLocation.DockedLeft);
            if (dockedLoc == (int)DockedLocation.DockedRight)
            {
                dockMgrMain.DockAreas[1].Dock(DockedSide.Right);
                treeExplorer.UseWaitCursor = false;
            }

            dockMgrMain.ControlPanes[0].Text = CCaptions.GetCaption(2616);           // "Status Window"
            dockMgrMain.ControlPanes[0].TextTab = CCaptions.GetCaption(2616);    // "Status Window"

            // The status window area cannot float or dock top, left or right; each flag is set
            // both on the area and as its pane default.
            dockMgrMain.DockAreas[0].DefaultPaneSettings.AllowFloating = DefaultableBoolean.False;
            dockMgrMain.DockAreas[0].Settings.AllowFloating = DefaultableBoolean.False;
            dockMgrMain.DockAreas[0].DefaultPaneSettings.AllowDockTop = DefaultableBoolean.False;
            dockMgrMain.DockAreas[0].Settings.AllowDockTop = DefaultableBoolean.False;
            dockMgrMain.DockAreas[0].DefaultPaneSettings.AllowDockLeft = DefaultableBoolean.False;
            dockMgrMain.DockAreas[0].Settings.AllowDockLeft = DefaultableBoolean.False;
            dockMgrMain.DockAreas[0].DefaultPaneSettings.AllowDockRight = DefaultableBoolean.False;
            dockMgrMain.DockAreas[0].Settings.AllowDockRight = DefaultableBoolean.False;

            // Only the height is restored; the default -1 or any value of zero or less falls back
            // to 80, so a saved 150 gives a size of 100 by 150.
            hgt = ecCore.GetUserRegistryValue("Status Window", "Height", -1);
            if (hgt > 0)
                dockMgrMain.DockAreas[0].Size = new Size(100, hgt);
            else
                dockMgrMain.DockAreas[0].Size = new Size(100, 80);

            dockMgrMain.ControlPanes[0].Pinned = ecCore.GetUserRegistryValue("Status Window", "Pinned", true);
            dockMgrMain.ControlPanes[0].Closed = ecCore.GetUserRegistryValue("Status Window", "Closed", false);

            // Keeps the status window height between 60 and 400.
            dockMgrMain.ControlPanes[0].MinimumSize = new Size(0, 60);
            dockMgrMain.ControlPanes[0].MaximumSize = new Size(0, 400);

            dockMgrMain.ControlPanes[1].Text = CCaptions.GetCaption(2615);               // "Project Explorer"
            dockMgrMain.ControlPanes[1].TextTab = CCaptions.GetCaption(2615);            // "Project Explorer"

            // The explorer can dock only left or right, the two locations that Load and FormClosed
            // handle.
            dockMgrMain.DockAreas[1].DefaultPaneSettings.AllowFloating = DefaultableBoolean.False;
            dockMgrMain.DockAreas[1].Settings.AllowFloating = DefaultableBoolean.False;
            dockMgrMain.DockAreas[1].DefaultPaneSettings.AllowDockTop = DefaultableBoolean.False;
            dockMgrMain.DockAreas[1].Settings.AllowDockTop = DefaultableBoolean.False;
            dockMgrMain.DockAreas[1].DefaultPaneSettings.AllowDockBottom = DefaultableBoolean.False;
            dockMgrMain.DockAreas[1].Settings.AllowDockBottom = DefaultableBoolean.False;
            dockMgrMain.DockAreas[1].DefaultPaneSettings.AllowDockLeft = DefaultableBoolean.True;
            dockMgrMain.DockAreas[1].Settings.AllowDockLeft = DefaultableBoolean.True;
            dockMgrMain.DockAreas[1].DefaultPaneSettings.AllowDockRight = DefaultableBoolean.True;
            dockMgrMain.DockAreas[1].Settings.AllowDockRight = DefaultableBoolean.True;

            // A saved positive width wins; otherwise Japanese, German and English get 150, 174 and
            // 154, and any other language keeps the current size.
            wid = ecCore.GetUserRegistryValue("Project Explorer", "Width", -1);
            if (wid > 0)
                dockMgrMain.DockAreas[1].Size = new Size(wid, 100);
            else
            {
                switch (ecCore.LangID)
                {
                    case (int)CController.ELangID.Japanese: dockMgrMain.DockAreas[1].Size = new Size(150, 100); break;
                    case (int)CController.ELangID.German: dockMgrMain.DockAreas[1].Size = new Size(174, 100); break;
                    case (int)CController.ELangID.English: dockMgrMain.DockAreas[1].Size = new Size(154, 100); break;
                }
            }
            dockMgrMain.ControlPanes[1].Pinned = ecCore.GetUserRegistryValue("Project Explorer", "Pinned", true);

            dockMgrMain.ControlPanes[1].Closed = ecCore.GetUserRegistryValue("Project Explorer", "Closed", false);

            // Keeps the explorer width between 100 and 400.
            dockMgrMain.ControlPanes[1].MinimumSize = new Size(100, 0);
            dockMgrMain.ControlPanes[1].MaximumSize = new Size(400, 0);

            // Panels 2 to 5 get their captions with red or blue text; panel 6 shows its caption
            // but starts disabled.
            statusBar.Panels[2].Text = CCaptions.GetCaption(2316);      // "Sim"
            statusBar.Panels[2].Appearance.ForeColor = Color.Red;

            statusBar.Panels[3].Text = CCaptions.GetCaption(2317);      // "PC"
            statusBar.Panels[3].Appearance.ForeColor = Color.Red;

            statusBar.Panels[4].Text = CCaptions.GetCaption(2911);      // "Cycl"
            statusBar.Panels[4].Appearance.ForeColor = Color.Red;

            statusBar.Panels[5].Text = CCaptions.GetCaption(2952);      // "EOP"
            statusBar.Panels[5].Appearance.ForeColor = Color.Blue;

            statusBar.Panels[6].Enabled = false;
            statusBar.Panels[6].Text = CCaptions.GetCaption(1656); // "READY"

            AppMain.UpdateOprModeStatus();

            // Menus are built before the connection combo box is prepared.
            InitMenus();

            cmbConnection = ((ComboBoxTool)tbarMgrMain.Toolbars["tbarMain"].Tools["Connection"]);
            // A fresh ValueList gives the combo box an empty list for UpdateConnectionList to
            // clear and fill.
            cmbConnection.ValueList = new ValueList();

            // The English combo box is widened to 220 only when display scaling is not 1.0.
            if (Utils.ScaleFactorX != 1.0)
            {
                if (ecCore.LangID == (int)CController.ELangID.English)
                    cmbConnection.SharedProps.Width = 220;
            }

            UpdateConnectionList();

            m_loading = false;

            // Startup work is deferred to tmrOpenProject so it runs after Load returns and the
            // message loop is running.
            tmrOpenProject.Enabled = true;

            ResumeLayout();

            // Window geometry is read now but applied after MyPerformScaling, so the saved sizes
            // are set after scaling rather than being scaled by it.
            wid = ecCore.GetUserRegistryValue("Main Window", "Width", -1);
            hgt = ecCore.GetUserRegistryValue("Main Window", "Height", -1);
            state = ecCore.GetUserRegistryValue("Main Window", "State", -1);

            Utils.MyPerformScaling(this);

            // A saved maximized state restores only the state; otherwise a saved size is applied
            // when both values are non-negative (-1 means none saved) and the window is centred
            // either way.
            if (state == (int)FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                if (wid >= 0 && hgt >= 0)
                {
                    Width = wid;
                    Height = hgt;
                }
                CenterToScreen();
            }
        }

        #region Tool events

        /// <summary>
        /// While a jog is in progress the jog is aborted and the click is queued on CmdQue with its
        /// event args instead of being handled at once.
        /// </summary>
        private void tbarMgrMain_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (AppMain.RobotManager.IsJogInCycle())
            {
                AppMain.RobotManager.AbortJog();
                AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.MainToolClick, e);
            }
            else
            {
                ToolClick(e);
            }
        }
        #endregion Tool events


        /// <summary>
        /// Saves window and pane layout under the same registry keys that Load reads.
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            int State = (int)WindowState;
            ecCore.SetUserRegistryValue("Main Window", "State", State);
            // Width and height are saved only in the Normal state, so closing maximized or
            // minimized keeps the last normal size for the next Load.
            if (State == (int)FormWindowState.Normal)
            {
                ecCore.SetUserRegistryValue("Main Window", "Width", Width);
                ecCore.SetUserRegistryValue("Main Window", "Height", Height);
            }
            Size size;
            size = dockMgrMain.DockAreas[1].Size;
            ecCore.SetUserRegistryValue("Project Explorer", "Width", size.Width);
            ecCore.SetUserRegistryValue("Project Explorer", "Pinned", dockMgrMain.ControlPanes[1].Pinned);
            ecCore.SetUserRegistryValue("Project Explorer", "Closed", dockMgrMain.ControlPanes[1].Closed);
            // The dock location is stored as an integer so Load can compare it with DockedRight.
            ecCore.SetUserRegistryValue("Project Explorer", "DockedLocation", (int)dockMgrMain.DockAreas[1].DockedLocation);

            size = dockMgrMain.DockAreas[0].Size;
            ecCore.SetUserRegistryValue("Status Window", "Height", size.Height);
            ecCore.SetUserRegistryValue("Status Window", "Pinned", dockMgrMain.ControlPanes[0].Pinned);
            ecCore.SetUserRegistryValue("Status Window", "Closed", dockMgrMain.ControlPanes[0].Closed);
        }

        // Form Quit
        private void frmMain_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
            // OK is true, so this returns at once when another handler has already cancelled the
            // close.
            bool OK = true;

            if (e.Cancel == OK)
                return;

            // save variables
            if (AppMain.Project.IsOpen)
            {
                // A failed save cancels the close in every case, including a system shutdown.
                OK = AppMain.Project.Save();
                if (OK == false)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // In Simulate mode a user close only hides the window, saves the workspace and sets
            // the operation mode through SpelCom, keeping the process alive.
            if (AppMain.StartMode == ecCore.EStartMode.Simulate && ecCore.ShutdownBySystem == false)
            {
                // Simulate mode - don't shut down, just go invisible.

                e.Cancel = true;
                Visible = false;

                AppMain.Project.SaveProjectWorkspace(false);

                if (AppMain.SpelCom != null)
                    AppMain.SpelCom.SetOperationMode(1);
            }

            else if (ecCore.ShutdownBySystem == false && !AppMain.Controller.OKtoDisconnect())
            {
                // Despite all the earlier checks, CController::OKToDisconnect always displays a message if
                // telnet is still open - which it always is if EROPERATE pushdown is enabled, even when
                // idle. We don't want these extra messages when shutting down from message B - and now
                // from all modes of message A, since shutdown is now handled explicitly via CMD_ExitProgram
                // instead of going through AppCore.EndApplication from FormClosing. (When RC+ itself is trying
                // to shutdown, coming in thru FormClosing w/ ShutdownBySystem == false, we do still want to show
                // this message for disconnecting the telnet session.)
                e.Cancel = true;
            }

            else if (m_quit == false && ecCore.ShutdownBySystem == false)
            {
                // use timer to enable smooth exit
                e.Cancel = true;
                // The first request only arms m_quit; tmrCommand_Tick then calls EndApplication
                // and Application.Exit, and on that second pass m_quit is true, so this branch is
                // skipped and the form closes. When ShutdownBySystem is true none of these cancel
                // branches apply.
                m_quit = true;
            }

        }

        #region Treeview

        private void treeExplorer_DoubleClick(object sender, System.EventArgs e)
        {
            string nodeType;
            string nodeName;

            // Double-clicking empty space does nothing.
            if (treeExplorer.SelectedNode == null)
                return;

            ecCore.SetCursor(Cursors.WaitCursor);

            // node names are a 3 character type prefix followed by the item name
            nodeType = treeExplorer.SelectedNode.Name.Substring(0, 3);
            // Node names are split after three characters, so "prgMain" gives type "prg" and name
            // "Main"; names shorter than three characters make Substring throw.
            nodeName = treeExplorer.SelectedNode.Name.Substring(3);

            if (nodeType == "prg")
            {
                // Opens the first program file whose Name matches; no match does nothing, and the
                // include and point file loops below work the same way.
                foreach (CProgramFile progFile in AppMain.Project.ProgramFiles)
                {
                    if (progFile.Name == nodeName)
                    {
                        progFile.Open();
                        break;
                    }
                }
            }
            else if (nodeType == "inc")
            {
                foreach (CIncludeFile includeFile in AppMain.Project.IncludeFiles)
                {
                    if (includeFile.Name == nodeName)
                    {
                        includeFile.Open();
                        break;
                    }
                }
            }
            else if (nodeType == "pts")
            {
                foreach (CPointFile pointFile in AppMain.Project.PointFiles)
                {
                    if (pointFile.Name == nodeName)
                    {
                        pointFile.Open();
                        break;
                    }
                }
            }
            else if (nodeType == "iol")
            {
                AppMain.IOLabelEditor.Show(this);
            }
            else if (nodeType == "uer")
            {
                AppMain.UserErrorEditor.Show(this);
            }
            else if (nodeType == "fun")
            {
                // Function nodes are looked up by their displayed Text rather than by the name
                // suffix.
                AppMain.Project.ShowFunction(treeExplorer.SelectedNode.Text);
            }

            // The cursor is reset for every node type, including prefixes that match no branch.
            ecCore.SetCursor(Cursors.Default);
        }

        #endregion Treeview


        /// <summary>
        /// Disabled on its first tick, so the startup sequence runs once.
        /// </summary>
        private void tmrOpenProject_Tick(System.Object eventSender, System.EventArgs eventArgs)
        {
            tmrOpenProject.Enabled = false;

            m_init = true;
            m_activated = true;
            m_quit = false;

            // tmrCommand starts only after m_quit is reset, so queued commands and the deferred
            // quit are handled only after startup.
            tmrCommand.Enabled = true;

            // Run mode works through connect, open, build and Auto mode in order; any failing step
            // ends the application and exits the thread, skipping the rest.
            if (AppMain.StartMode == ecCore.EStartMode.Run)
            {
                // This is Main Operator mode.

                // connect to the controller
                if (AppMain.Controller.Connect(true, false, false) != CController.ECtlrError.oNone)
                {
                    AppMain.EndApplication();
                    Application.ExitThread();
                    return;
                }

                // open project
                if (AppMain.Project.Open(false) != 0)
                {
                    ecCore.MsgBox(CCaptions.GetCaption(1359) + "\n\n" + CCaptions.GetCaption(1362));
                    AppMain.EndApplication();
                    Application.ExitThread();
                    return;
                }

                int lngRC;
                // With a PC control device the project must be open and built, switching to
                // Program mode before building; other devices load a temporary project from the
                // controller when it differs from the PC project.
                if (AppMain.Controller.ControlDevice == CController.EControlDevice.cdPC)
                {
                    // build project
                    if ((AppMain.Project.IsOpen == false))
                    {
                        ecCore.MsgBox(CCaptions.GetCaption(1661));
                        AppMain.EndApplication();
                        Application.ExitThread();
                        return;
                    }

                    if ((AppMain.Project.BuildComplete == false))
                    {
                        lngRC = AppMain.Controller.SetOperationMode(CController.EOperationMode.Program);
                        bool build_success = AppMain.Project.Build(false);
                        if (build_success == false)
                        {
                            ecCore.MsgBox(CCaptions.GetCaption(1359) + "\n\n" + CCaptions.GetCaption(1363));
                            AppMain.EndApplication();
                            Application.ExitThread();
                            return;
                        }
                    }
                }
                else if (!AppMain.Controller.IsProjectSameAsPCProject())
                {
                    AppMain.Project.OpenTempFromController();
                }

                // if idle, set to run mode
                if (!AppMain.Controller.TasksRunning && AppMain.Controller.OperationMode != CController.EOperationMode.Auto)
                {
                    // Auto mode is set only when no tasks run and the mode is not Auto already; a
                    // nonzero result ends the application.
                    lngRC = AppMain.Controller.SetOperationMode(CController.EOperationMode.Auto);
                    if (lngRC != 0)
                    {
                        AppMain.EndApplication();
                        Application.ExitThread();
                        return;
                    }
                }

                // show main window
                System.Windows.Forms.Application.UseWaitCursor = false;
                frmAbout.CloseWindow();

                switch (AppMain.Controller.ControlDevice)
                {
                    case CController.EControlDevice.cdPC:
                        // With a GUI Builder startup form, the dialog is shown and messages are
                        // pumped every 10 ms until no dialogs remain open; if CheckOKToRun fails
                        // the application ends without showing anything.
                        if (AppMain.GUIBuilder.Enabled && AppMain.GUIBuilder.GUI.StartupForm > 0)
                        {
                            if (AppMain.GUIBuilder.CheckOKToRun())
                            {
                                AppMain.GUIBuilder.GShowDialog(AppMain.GUIBuilder.GUI.Forms[AppMain.GUIBuilder.GUI.StartupForm].Name);
                                do
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(10);
                                }
                                while (AppMain.GUIBuilder.GUI.DialogsOpened);
                            }
                            AppMain.EndApplication();
                            break;
                        }
                        // Without a startup form the operator window is shown modally and the
                        // application ends when it closes.
                        AppMain.OperatorWindow.ShowDialog();
                        AppMain.EndApplication();
                        break;
                    case CController.EControlDevice.cdRemote:
                    case CController.EControlDevice.cdSimulator:
                        AppMain.OperatorWindow.ShowDialog();
                        AppMain.EndApplication();
                        break;
                }

                // Exits the thread after any device type; ReadyForCommands below is still set on
                // this path.
                Application.ExitThread();
            }
            else
            {
                Application.UseWaitCursor = false;
                frmAbout.CloseWindow();

                // Simulate mode stays hidden; other modes show the window and, when
                // SessionStartMode is nonzero, reopen ProjectFile if it is set and OKtoOpen allows
                // it, applying the read-only result it returns.
                if (AppMain.StartMode != ecCore.EStartMode.Simulate)
                {
                    Visible = true;
                    // Use SessionStartMode to toggle whether or not we open the last project opened
                    // opened during RC+ session if main form is visible at startup time
                    if (AppMain.Preferences.Workspace.SessionStartMode != 0)
                    {
                        bool readOnly = false;
                        if (!String.IsNullOrEmpty(AppMain.Project.ProjectFile)
                            && AppMain.Project.OKtoOpen(AppMain.Project.ProjectFile, ref readOnly) == true)
                        {
                            AppMain.Project.ReadOnly = readOnly;
                            AppMain.Project.Open(false);
                        }
                    }
                }

                // The tip of the day is shown only in Edit mode with the preference enabled.
                if (AppMain.StartMode == ecCore.EStartMode.Edit &&
                    AppMain.Preferences.Workspace.ShowTipOfDay)
                {   // Show a tip of the day on start of session
                    frmTipOfDay.ShowTipOfDay(AppMain);
                }
            }

            // Reached at the end of both branches unless an earlier failure returned.
            ecCore.ReadyForCommands = true;
        }
        #endregion Private Methods

        private void treeExplorer_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Collapsed nodes use image 1 and expanded nodes image 0, for both normal and selected
            // states.
            e.Node.ImageIndex = 1;
            e.Node.SelectedImageIndex = 1;
        }

        private void treeExplorer_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 0;
            e.Node.SelectedImageIndex = 0;
        }

        #region Main Form Key Handling
        //Keys Pressed on the main form
        private void frmMain_KeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Dispatches on exact modifier combinations, so for example Ctrl+Alt+F1 matches no branch.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Shift && !e.Control && !e.Alt)
            {
                switch (e.KeyCode)
                {
                    // Plain F1 picks help by focus: status window, explorer, simulator, another
                    // MDI child, or the general overview when no child is active.
                    case Keys.F1: // GUI Overview, status window, project explorer, or child-specific help
                        if (txtStatus.Focused)
                        {
                            AppMain.ShowHelp(EHelpID.StatusWindow);
                        }
                        else if (treeExplorer.Focused)
                        {
                            AppMain.ShowHelp(EHelpID.ProjectExplorer);
                        }
                        else if (ActiveMdiChild != null && ActiveMdiChild.GetType() == typeof(TalbeTo.RobotSimulatorForm))
                        {
                            AppMain.Simulator.ShowHelp();
                        }
                        else if (ActiveMdiChild != null)
                        {
                            ((CMyMdiChild)ActiveMdiChild).ShowHelp();
                        }
                        else
                        {
                            AppMain.ShowHelp(EHelpID.GUIOverview);
                        }
                        break;
                }
            }
            else if (!e.Shift && !e.Control && e.Alt)
            {
                // Alt+F1 to Alt+F12 queue MacrosOpen with the key, so Alt+F5 queues Keys.F5;
                // ignored when no project is open.
                if (AppMain.Project.IsOpen && e.KeyCode >= Keys.F1 && e.KeyCode <= Keys.F12)
                {
                    AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.MacrosOpen, e.KeyCode);
                }
            }
            else if (e.Shift && e.Control && !e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.F11: // toggle Caption IDs
                        if (ecCore.ShiftF11Enabled)
                        {
                            // Toggling the IDs rebuilds the menus and the explorer so their
                            // captions are redrawn with or without IDs.
                            ecCore.SetCursor(Cursors.WaitCursor);
                            CCaptions.ShowIDs = !CCaptions.ShowIDs;
                            InitMenus();
                            UpdateProjectExplorer();
                            ecCore.SetCursor(Cursors.Default);
                        }
                        break;
                    case Keys.F12:
                        if (e.Shift && e.Control)
                        {
                            // Ctrl+Shift+F12 opens the debug window owned by this form.
                            AppMain.Debugger.ShowDebugWindow(this);
                        }
                        break;
                }
            }
        }
        #endregion Key Handling



        /// <summary>
        /// Polls for the deferred quit set by FormClosing, otherwise drives command processing.
        /// </summary>
        private void tmrCommand_Tick(object sender, EventArgs e)
        {
            // check for quit
            if (m_quit)
            {
                tmrCommand.Stop();
                AppMain.EndApplication();
                Application.Exit();
                return;
            }

            // update forms if time exceeds 'msMinTime'
            const int msMinTime = 10;
            // The stopwatch is reset before processing and restarted after, so the 10 ms gap is
            // measured from the end of the previous update and processing time is not counted.
            if (m_cmdUpdateTime.ElapsedMilliseconds >= msMinTime)
            {
                m_cmdUpdateTime.Stop();
                m_cmdUpdateTime.Reset();
                AppMain.ProcessCmdsAndUpdate();
                m_cmdUpdateTime.Start();
            }
        }

        private void txtStatus_DblClick(System.Object eventSender, System.EventArgs eventArgs)
        {
            // open the program file of the error that was double clicked at its line
            CProgramFile progFile = null;
            int hwnd = 0;
            int lngSimEvent = 0;
            string file_path = null;
            // GetErrorInfo fills the window handle, line number and file path of the error entry
            // for the -1 argument.
            txtStatus.GetErrorInfo(-1, ref hwnd, ref lngSimEvent, ref file_path);

            // Acts only when a window handle is set and the line number is positive.
            if ((hwnd != 0) && (lngSimEvent > 0))
            {
                foreach (CProgramFile objLoopVar_progFile in AppMain.Project.ProgramFiles)
                {
                    progFile = objLoopVar_progFile;
                    // Matches on FileName against the returned path and opens the first match.
                    if (progFile.FileName == file_path)
                    {
                        progFile.Open();
                        // Uses the first editor of the opened file, placing the caret at column 1
                        // of the error line and scrolling it to the middle.
                        progFile.m_frmEditors[0].txtEdit.Focus();
                        progFile.m_frmEditors[0].txtEdit.SetCurrLineCol(lngSimEvent, 1);
                        progFile.m_frmEditors[0].txtEdit.CaretToMiddle();
                        break;
                    }
                }
            }
        }
    }
}
