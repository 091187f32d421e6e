/*
 * Runs the robot manager window's commands against the robot controller: jogging, teaching points,
 * motor, power, home, reset and axis free or lock, mostly sent as SPEL command strings through
 * ExecSPELCmd. Settings tabs are saved or restored through a single mapping, selected tab index
 * minus three, which ApplyChanges and RestoreChanges share. Controller events are turned into
 * refreshes of the matching tab or combo box. Fields carry state between these methods:
 * m_jogInCycle and the current jog button's image for a jog in progress, m_dataChanged with the
 * Apply and Restore buttons for settings, m_pointsChanged with the point grid dgPoints for the
 * point file, and m_loading around bulk refreshes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using beldaNor;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace beldaTo
{
    public partial class frmRobotManager : CMyMdiChild
    {
        public bool IsDataChanged
        {
            get
            {
                bool functionReturnValue = default;
                functionReturnValue = m_dataChanged;
                return functionReturnValue;
            }
        }

        public bool IsJogInCycle
        {
            get
            {
                bool functionReturnValue = default;
                functionReturnValue = m_jogInCycle;
                return functionReturnValue;
            }
        }

        public CPointFile PointFile
        {
            get
            {
                CPointFile functionReturnValue = default;
                functionReturnValue = m_currPointFile;
                return functionReturnValue;
            }

            set
            {
                m_currPointFile = value;
            }
        }

        public bool TeachingTool
        {
            get
            {
                bool functionReturnValue = default;
                functionReturnValue = m_teachingTool;
                return functionReturnValue;
            }

            set
            {
                m_teachingTool = value;
                // Setting true locks the local, tool, arm and ECP selectors and resets the
                // controller to local 0, ECP 0 (only if that option is enabled), TOOL 0 and ARM 0,
                // each command with a 5000 timeout. Setting false only stores the flag: nothing
                // here re-enables the selectors or restores the earlier settings.
                if (value)
                {
                    lblLocal.Enabled = false;
                    cmbLocal.Enabled = false;
                    lblTool.Enabled = false;
                    cmbTool.Enabled = false;
                    lblArm.Enabled = false;
                    cmbArm.Enabled = false;
                    lblECP.Enabled = false;
                    cmbECP.Enabled = false;
                    // Always change Jog to world coordinates with LOCAL 0
                    AppMain.Robot.Local.CurrentLocal = 0;
                    // The jog mode is sent again with local 0 so that the controller jogs in the
                    // local just set.
                    AppMain.Controller.SetJogMode(AppMain.Robot.JogMode, 0);

                    // Use ECP0 and Tool0 for Jogging and Teaching the point
                    if (AppMain.Controller.IsOptionEnabled(CController.EOptions.ECP))
                    {
                        AppMain.Controller.ExecSPELCmd("ECP 0", false, false, 5000);
                    }
                    AppMain.Controller.ExecSPELCmd("TOOL 0", false, false, 5000);

                    AppMain.Controller.ExecSPELCmd("ARM 0", false, false, 5000);
                }
            }
        }

        public void AbortJog()
        {
            // Stops the running controller command, then puts the jog button's image back and
            // clears the in-cycle flag, which JogButtonDown also does on each of its exits.
            Robot.Controller.AbortCommand(true);
            // Image indexes of 6 and above are shifted down by six, so 9 becomes 3; indexes 0 to 5
            // are left unchanged. m_currJogButton must already be set.
            if (m_currJogButton.ImageIndex > 5)
            {
                m_currJogButton.ImageIndex = m_currJogButton.ImageIndex - 6;
            }
            m_jogInCycle = false;
        }

        public void Activate(int tabIndex)
        {
            // The form is activated first, then the tab is selected; tabIndex must be a valid
            // index into tabRobotManager.Tabs.
            base.Activate();
            tabRobotManager.SelectedTab = tabRobotManager.Tabs[tabIndex];
        }

        public void ApplyChanges()
        {
            int currTab = default;
            bool retVal = false;

            // MyDoEvents lets the wait cursor appear before a save that may take time.
            ecCore.SetCursor(Cursors.WaitCursor);
            ecCore.MyDoEvents();
            currTab = tabRobotManager.SelectedTab.Index;
            // Settings tabs begin at tab index 3, so index 5 becomes 2 and calls SaveTools. Tabs 0
            // to 2 and any index above 14 match no case, which leaves retVal false.
            currTab -= 3;
            switch (currTab)
            {
                case 0:  // Architecture
                    {
                        retVal = SaveArch();
                        break;
                    }

                case 1:  // Local
                    {
                        retVal = SaveLocals();
                        break;
                    }

                case 2:  // Tool
                    {
                        retVal = SaveTools();
                        break;
                    }

                case 3:  // Arm
                    {
                        retVal = SaveArms();
                        break;
                    }

                case 4:  // ECP
                    {
                        retVal = SaveECPs();
                        break;
                    }

                case 5:  // Boxes
                    {
                        retVal = SaveBoxes();
                        break;
                    }

                case 6:  // Planes
                    {
                        retVal = SavePlanes();
                        break;
                    }

                case 7:  // Weight
                    {
                        retVal = SaveWeight();
                        break;
                    }

                case 8:  // Inertia
                    {
                        retVal = SaveInertia();
                        break;
                    }

                case 9:
                    {
                        retVal = SaveXYZLim();
                        break;
                    }

                case 10:
                    {
                        retVal = SaveRange();
                        break;
                    }

                case 11:
                    {
                        retVal = SaveHomeConfig();
                        break;
                    }
            }

            // A successful save clears the dirty flag and disables Apply and Restore. A failed
            // save, or a tab with no case, leaves both buttons enabled so the user can try again.
            m_dataChanged = !retVal;
            btnApply.Enabled = !retVal;
            btnRestore.Enabled = !retVal;
            ecCore.SetCursor(Cursors.Default);
        }

        public void Close(bool forceUnload)
        {
            // The flag is stored before base.Close, so it is already set while the close runs.
            m_unloading = forceUnload;
            base.Close();
        }

        public override void Copy()
        {
            dgPoints.Copy();
            UpdateGuiCmds();
        }

        public override void Cut()
        {
            bool pointsDefined = default;

            // In mode 1, cutting does nothing at all unless the project's operator settings allow
            // point deletion.
            if (Mode == 1 && !AppMain.Project.OprRobotMgr.AllowDeletePoints)
                return;
            dgPoints.Cut();
            UpdateGuiCmds();
            // After a cut, the execute-motion button stays enabled only while points remain and
            // motion commands are allowed. Mode 1 reads that permission from the project's
            // operator settings; other modes read it from the preferences.
            pointsDefined = dgPoints.PointsDefined;
            if (Mode == 1)
            {
                btnExecuteMotion.Enabled = pointsDefined && AppMain.Project.OprRobotMgr.AllowMotionCmds;
            }
            else
            {
                btnExecuteMotion.Enabled = pointsDefined && AppMain.Preferences.RobotMgr.EnableMotionCommands;
            }
            btnDeleteAllPoints.Enabled = pointsDefined;
        }

        public void EnableControls(bool enable)
        {
            tabRobotManager.Enabled = enable;
        }

        public void ExecMotionCmd()
        {
            frmExecMotionCmd frm = null;
            SListItem item = null;

            frm = new frmExecMotionCmd();
            frm.AppMain = AppMain;
            // A point number is preset in the dialog only when the teach list has items and the
            // selected point is already defined. Otherwise the dialog opens without one.
            if (cmbTeachPoints.Items.Count > 0)
            {
                item = (SListItem)cmbTeachPoints.SelectedItem;
                if (dgPoints[item.Value].Defined)
                {
                    frm.PointNumber = item.Value;
                }
            }

            item = (SListItem)cmbMotionCmd.SelectedItem;
            frm.PointEditor = dgPoints;
            // The combo item's integer value is cast straight to the motion command enum, so the
            // list values must match that enum.
            frm.CmdToExec = (frmExecMotionCmd.EMotionCmd)item.Value;
            // Only on OK is the jog speed taken from cmbSpeed. The motion command is then queued
            // as a GUI command and not run here.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                Robot.Controller.SetJogSpeed(cmbSpeed.SelectedIndex);
                AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ShowExecSpelCmd, frm.UserMotionCommand, frm.MotionCommand);
            }
        }

        // Free or lock (SFREE/SLOCK) all axes or a single axis.
        public void FreeAxes(bool free, int axis)
        {
            string cmd = null;
            int retVal = default;
            if (free)
            {
                cmd = "SFREE";
            }
            else
            {
                cmd = "SLOCK";
            }
            // Only a positive axis number is appended: free true with axis 3 sends "SFREE 3". With
            // axis 0 or a negative value the bare command is sent, which applies to all axes.
            if (axis > 0)
            {
                cmd = cmd + " " + axis;
            }

            retVal = Robot.Controller.ExecSPELCmd(cmd, true, true, 5000);
        }

        public void Home()
        {
            frmExecSpelCmd.ExecCommand(AppMain, "HOME", "HOME");
            // After HOME the button is enabled only while the motors are on.
            btnHome.Enabled = Robot.MotorsOn;
        }

        public void InitializeTabs()
        {
            InitArchTab();
            InitArmsTab();
            InitHomeConfigTab();
            InitLocalsTab();
            InitToolsTab();
            InitECPsTab();
            InitBoxesTab();
            InitPlanesTab();
            InitInertiaTab();
            InitRangeTab();
            InitWeightTab();
            InitXYZLimTab();
            InitPointsTab();
            InitControlPanel();
            InitJogTab();
            // Cleared after every tab has been filled, so any change flag raised while the tabs
            // were filled is dropped and the form starts clean.
            m_dataChanged = false;
        }

        // Moves the robot using continuous jog, take free-steps or jogs a fixed distance.
        public void JogButtonDown(string cmd)
        {
            int currPos = default;
            CController.EJogWarning jogWarning = default;
            int retVal = 0;
            CController.EJogCommand jogType;
            int waitCount;
            float[] currPosList;

            currPosList = null;
            // Buffer of 13 floats that ContJog fills with the current position on each poll of the
            // continuous jog.
            currPosList = new float[13];

            // Set before any controller call so that IsJogInCycle reports the jog at once. Each
            // early return below clears it again and restores the button image and the cursor.
            m_jogInCycle = true;
            ecCore.SetCursor(Cursors.WaitCursor);
            // A jog distance that was edited has to be sent through SetJogDist first; if that
            // fails, no jog is started.
            if (m_jogDistChanged)
            {
                if (!SetJogDist())
                {
                    m_jogInCycle = false;
                    if (m_currJogButton.ImageIndex > 5)
                    {
                        m_currJogButton.ImageIndex = m_currJogButton.ImageIndex - 6;
                    }
                    ecCore.SetCursor(Cursors.Default);
                    return;
                }
            }
            // The speed is sent on every jog so the controller uses the current combo selection:
            // index 0 or 1, as RefreshSettings reads it back. A nonzero result shows the
            // controller's error text and ends the jog.
            retVal = Robot.Controller.SetJogSpeed(cmbSpeed.SelectedIndex);
            if (retVal != 0)
            {
                ecCore.MsgBox(Robot.Controller.MakeErrMsg(retVal));
                m_jogInCycle = false;
                if (m_currJogButton.ImageIndex > 5)
                {
                    m_currJogButton.ImageIndex = m_currJogButton.ImageIndex - 6;
                }
                ecCore.SetCursor(Cursors.Default);
                return;
            }
            // Tells the robot where to jog, using continuous execution, step-execution, or
            // a fixed jog distance.
            if (Robot.JogDistSelection == 0)  // Jog Continuous
            {
                currPos = 0;
                // Continuous jog also clears JogStepPTP, so a PTP step that was pending from an
                // earlier step jog is dropped.
                jogType = CController.EJogCommand.Continuous;
                Robot.JogStepPTP = false;
                if (Robot.Controller.JogRobot(cmd, jogType))
                {
                    // The loop ends only when m_mouseUp becomes true, ContJog returns nonzero, or
                    // the controller's error flag is set. MyDoEvents keeps window messages
                    // processed between polls, and each poll updates the position display and the
                    // vision guide.
                    while (!m_mouseUp)
                    {
                        retVal = Robot.Controller.ContJog(Robot.JogPosDisplay, Robot.Local.CurrentLocal, currPosList);
                        if (retVal != 0 || Robot.Controller.ErrorOn)
                        {
                            break;
                        }

                        UpdateCurrPos(currPosList);
                        AppMain.VisionGuide.Update();
                        ecCore.MyDoEvents();
                    }
                    // The jog is always aborted after the loop, whether the mouse was released or
                    // an error occurred.
                    Robot.Controller.AbortCommand(true);
                    // Return codes 599 and 597 each show their own caption. Any other nonzero code
                    // shows the controller's error message with currPos, which stays 0 in
                    // continuous mode.
                    if (retVal == 599)
                    {
                        beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(378));
                    }
                    else if (retVal == 597)
                    {
                        beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(3429));
                    }
                    else if (retVal != 0)
                    {
                        ecCore.MsgBox(Robot.Controller.MakeErrMsg(retVal, currPos));
                    }
                    // Called without arguments here, so the display is refreshed from the
                    // controller after the jog has stopped.
                    UpdateCurrPos();
                }
                // Also reached when JogRobot refused to start, so the button image is restored in
                // every case.
                if (m_currJogButton.ImageIndex > 5)
                {
                    m_currJogButton.ImageIndex = m_currJogButton.ImageIndex - 6;
                }
            }
            else  // Step Jog or Short/Medium/Far Jog
            {
                // Chooses the step type. A new direction always uses StepCP. Repeating the same
                // command after a PTPPathMove warning uses StepPTP once and clears the flag.
                // Example: +X steps, warning, +X pressed again gives StepPTP, while -Y instead
                // gives StepCP.
                if (Robot.LastJogCmd != cmd)
                {
                    jogType = CController.EJogCommand.StepCP;
                    Robot.JogStepPTP = false;
                }
                else if (Robot.JogStepPTP)
                {
                    jogType = CController.EJogCommand.StepPTP;
                    Robot.JogStepPTP = false;
                }
                else
                {
                    jogType = CController.EJogCommand.StepCP;
                }
                // The simulator is told about the step jog for the length of the loop and is
                // stopped after it.
                AppMain.Simulator.StartStepJog();

                // Each pass makes one step and waits for it to finish, so a click gives at least
                // one step and holding the button repeats steps.
                while (Robot.Controller.JogRobot(cmd, jogType))
                {
                    retVal = Robot.Controller.WaitJogComplete(this, ref currPos, ref jogWarning);
                    // A PTPPathMove warning stops stepping and arms JogStepPTP, so the next press
                    // of the same button steps in PTP.
                    if (jogWarning == CController.EJogWarning.PTPPathMove)
                    {
                        ecCore.MsgBox(beldaNor.CCaptions.GetCaption(378), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        Robot.JogStepPTP = true;
                        break;
                    }

                    if (retVal != 0)
                    {
                        ecCore.MsgBox(Robot.Controller.MakeErrMsg(retVal, currPos));
                        break;
                    }

                    // A step that completes cleanly clears any pending PTP request.
                    Robot.JogStepPTP = false;
                    UpdateCurrPos();
                    waitCount = 0;

                    // Waits up to 10 times 10 ms, about 100 ms, between steps while pumping
                    // events, and leaves early once the mouse is released. Holding the button
                    // therefore repeats about every 100 ms plus the step time.
                    while (waitCount < 10)
                    {
                        ecCore.MyDoEvents();
                        if (m_mouseUp)
                        {
                            break;
                        }
                        System.Threading.Thread.Sleep(10);
                        waitCount = waitCount + 1;
                    }

                    if (m_mouseUp)
                    {
                        break;
                    }
                }
                AppMain.Simulator.StopStepJog();
                if (m_currJogButton.ImageIndex > 5)
                {
                    m_currJogButton.ImageIndex = m_currJogButton.ImageIndex - 6;
                }
            }
            ecCore.SetCursor(Cursors.Default);
            // Recorded after the jog so that the next step jog can compare against it when
            // choosing StepCP or StepPTP.
            Robot.LastJogCmd = cmd;
            m_jogInCycle = false;
        }

        public void Motor(bool on)
        {
            string msg = null;
            int retVal = 0;

            // Only turning the motors on asks for confirmation. Answering No re-enables the Motor
            // On button and sends nothing, while MOTOR OFF is sent without asking.
            if (on)
            {
                msg = beldaNor.CCaptions.GetCaption(539);
                DialogResult iRet = ecCore.AskYesNo(msg);
                if (iRet == DialogResult.No)
                {
                    btnMotorOn.Enabled = true;
                    return;
                }
                retVal = Robot.Controller.ExecSPELCmd("MOTOR ON", true, true, 5000);
            }
            else
            {
                retVal = Robot.Controller.ExecSPELCmd("MOTOR OFF", true, true, 5000);
            }
        }

        public override void Paste()
        {
            dgPoints.Paste();
            // Uses the same per-mode permission rule as Cut to enable the execute-motion button
            // after the paste.
            if (Mode == 1)
            {
                btnExecuteMotion.Enabled = dgPoints.PointsDefined && AppMain.Project.OprRobotMgr.AllowMotionCmds;
            }
            else
            {
                btnExecuteMotion.Enabled = dgPoints.PointsDefined && AppMain.Preferences.RobotMgr.EnableMotionCommands;
            }
        }

        public void Power(bool high)
        {
            int retVal = default;
            if (high)
            {
                // Both branches send a single power command to the controller with a 5000 timeout.
                retVal = Robot.Controller.ExecSPELCmd("POWER HIGH", true, true, 5000);
            }
            else
            {
                retVal = Robot.Controller.ExecSPELCmd("POWER LOW", true, true, 5000);
            }
        }

        public void ProcessControllerEvent(CController.ControllerEventArgs e)
        {
            // m_loading stays true while the refresh for this event runs and is cleared at the
            // end, as RestoreChanges also does.
            m_loading = true;
            switch (e.EventID)
            {
                case CController.EControllerEvent.AllTasksStopped:
                    {
                        // With all tasks stopped, the current point file is reloaded into the grid
                        // and the controller; the null name matches the current file.
                        ReloadPointFile(null);
                        break;
                    }

                case CController.EControllerEvent.DisconnectDetected:
                    {
                        break;
                    }

                case CController.EControllerEvent.EStopOff:
                case CController.EControllerEvent.EStopOn:
                case CController.EControllerEvent.SafeguardOpened:
                case CController.EControllerEvent.SafeguardClosed:
                case CController.EControllerEvent.PowerHigh:
                case CController.EControllerEvent.PowerLow:
                case CController.EControllerEvent.PlaneChanged + 1:
                    {
                        UpdateControlPanel();
                        break;
                    }

                case CController.EControllerEvent.MotorOff:
                case CController.EControllerEvent.MotorOn:
                    {
                        UpdateCurrPos();
                        UpdateControlPanel();
                        break;
                    }

                case CController.EControllerEvent.TasksRunning:
                    {
                        break;
                    }

                case CController.EControllerEvent.Halt:
                    {
                        break;
                    }

                // Events for a changed arm, ECP or tool number only re-select the current entry.
                // The matching set-changed events rebuild both the tab and its combo box.
                case CController.EControllerEvent.ArmNumberChanged:
                    {
                        SetCurrArm();
                        break;
                    }

                case CController.EControllerEvent.ArmsetChanged:
                    {
                        UpdateArmsTab();
                        LoadCmbArm();
                        break;
                    }

                case CController.EControllerEvent.BoxChanged:
                    {
                        UpdateBoxesTab();
                        break;
                    }

                case CController.EControllerEvent.EcpNumberChanged:
                    {
                        SetCurrEcp();
                        break;
                    }

                case CController.EControllerEvent.EcpSetChanged:
                    {
                        InitECPsTab();
                        LoadCmbECP();
                        break;
                    }

                case CController.EControllerEvent.TlsetChanged:
                    {
                        UpdateToolsTab();
                        LoadCmbTool();
                        break;
                    }

                case CController.EControllerEvent.ToolNumberChanged:
                    {
                        SetCurrTool();
                        break;
                    }

                case CController.EControllerEvent.LocalChanged:
                    {
                        InitLocalsTab();
                        LoadCmbLocal();
                        break;
                    }

                case CController.EControllerEvent.ArchChanged:
                    {
                        LoadArchData();
                        break;
                    }

                case CController.EControllerEvent.InertiaChanged:
                    {
                        InitInertiaTab();
                        break;
                    }

                case CController.EControllerEvent.WeightChanged:
                    {
                        InitWeightTab();
                        break;
                    }

                case CController.EControllerEvent.RangeChanged:
                    {
                        InitRangeTab();
                        break;
                    }

                case CController.EControllerEvent.XYLimChanged:
                    {
                        InitXYZLimTab();
                        break;
                    }

                case CController.EControllerEvent.HordrChanged:
                case CController.EControllerEvent.HomesetChanged:
                    {
                        InitHomeConfigTab();
                        break;
                    }

                case CController.EControllerEvent.PlaneChanged:
                    {
                        InitPlanesTab();
                        break;
                    }

                case CController.EControllerEvent.Breakpoint:
                    {
                        break;
                    }

                case CController.EControllerEvent.Continue:
                    {
                        break;
                    }

                case CController.EControllerEvent.Pause:
                    {
                        break;
                    }

                case CController.EControllerEvent.ForceLowPowerChange:
                    {
                        break;
                    }

                case CController.EControllerEvent.ProjectChanged:
                    {
                        break;
                    }

                case CController.EControllerEvent.SpeedFactorChange:
                    {
                        break;
                    }

                default:
                    {
                        break;
                    }
            }
            m_loading = false;
        }

        public void RefreshSettings()
        {
            int speed = default;
            int index = default;
            SListItem item = null;

            // Speed
            Robot.Controller.GetJogSpeed(ref speed);
            // Only a controller speed of 1 selects index 1; any other value selects index 0.
            if (speed == 1)
            {
                cmbSpeed.SelectedIndex = 1;
            }
            else
            {
                cmbSpeed.SelectedIndex = 0;
            }
            // Coordinate system
            Robot.Controller.GetJogMode(ref Robot.JogMode, ref Robot.Local.CurrentLocal);
            for (index = 0; index < cmbJogMode.Items.Count; index++)
            {
                item = (SListItem)cmbJogMode.Items[index];
                if (item.Value == Robot.JogMode)
                {
                    cmbJogMode.SelectedIndex = index;
                    break;
                }
            }
            SetCurrLocal();
            Robot.Controller.GetJogDistSelection(ref Robot.JogDistSelection);
            // Selections 0 to 3 map to continuous, long, medium and short. Any other value checks
            // no option, but the jog distances are still refreshed.
            switch (Robot.JogDistSelection)
            {
                case 0:
                    {
                        optJogDistContinuous.Checked = true;
                        break;
                    }

                case 1:
                    {
                        optJogDistLong.Checked = true;
                        break;
                    }

                case 2:
                    {
                        optJogDistMedium.Checked = true;
                        break;
                    }

                case 3:
                    {
                        optJogDistShort.Checked = true;
                        break;
                    }
            }
            UpdateJogDistances();
        }

        public void ReloadPointFile(string fileName)
        {
            string cmd = null;

            // Nothing happens until a point file is set and the form has loaded. A null or empty
            // name reloads the current file. Any other name must match the current file name,
            // ignoring case ("ROBOT1.PTS" matches "robot1.pts"), or the call is ignored.
            if (m_currPointFile != null && m_loaded)
            {
                if (string.IsNullOrEmpty(fileName) || string.Compare(m_currPointFile.FileName, fileName, true) == 0)
                {
                    // The grid is reloaded from disk first. LoadPoints then loads the same file on
                    // the controller with a 20000 timeout, and finally the jog point list is
                    // rebuilt.
                    dgPoints.LoadFile(m_currPointFile.Path, true);
                    cmd = string.Format("LoadPoints \"{0}\"", m_currPointFile.FileName);
                    int retVal = Robot.Controller.ExecSPELCmd(cmd, false, true, 20000);
                    FillJogPointList(true);
                }
            }
        }

        public void Reset()
        {
            // RESET gets a longer timeout, 10000, than the 5000 used by the other commands here.
            Robot.Controller.ExecSPELCmd("RESET", true, true, 10000);
            btnReset.Enabled = true;
        }

        public override void Restore()
        {
            bool bRet = false;

            // On failure nothing in the form changes. On success the save and restore buttons and
            // commands are disabled. Delete-all stays enabled only if points are still defined and
            // the grid is not read-only.
            bRet = m_currPointFile.Restore();
            if (bRet)
            {
                btnSavePoints.Enabled = false;
                btnRestorePoints.Enabled = false;
                btnDeleteAllPoints.Enabled = dgPoints.PointsDefined && !dgPoints.ReadOnly;
                AppMain.EnableGUICommand("FileRestore", false);
                AppMain.EnableGUICommand("FileSave", false);
                AppMain.UpdateSaveAllButtons();
            }
        }

        public void RestoreChanges()
        {
            int currTab = default;

            ecCore.SetCursor(Cursors.WaitCursor);
            m_loading = true;
            currTab = tabRobotManager.SelectedTab.Index;
            // Uses the same tab mapping as ApplyChanges: tab index minus three.
            currTab -= 3;
            switch (currTab)
            {
                case 0:  // Architecture
                    {
                        RestoreArch();
                        break;
                    }

                case 1:  // Local
                    {
                        RestoreLocals();
                        break;
                    }

                case 2:  // Tool
                    {
                        RestoreTools();
                        break;
                    }

                case 3:  // Arm
                    {
                        RestoreArms();
                        break;
                    }

                case 4:  // ECP
                    {
                        RestoreECPs();
                        break;
                    }

                case 5:  // Boxes
                    {
                        RestoreBoxes();
                        break;
                    }

                case 6:  // Planes
                    {
                        RestorePlanes();
                        break;
                    }

                case 7:  // Weight
                    {
                        RestoreWeight();
                        break;
                    }

                case 8:  // Inertia
                    {
                        RestoreInertia();
                        break;
                    }

                case 9:
                    {
                        RestoreXYZLim();
                        break;
                    }

                case 10:
                    {
                        RestoreRange();
                        break;
                    }

                case 11: // Config
                    {
                        RestoreHomeConfig();
                        break;
                    }
            }

            // The dirty state is cleared even when the selected tab matched no case.
            m_dataChanged = false;
            btnApply.Enabled = false;
            btnRestore.Enabled = false;
            ecCore.SetCursor(Cursors.Default);
            m_loading = false;
        }

        public override bool Save()
        {
            bool functionReturnValue = false;
            Cursor cur = null;

            // With no point changes, Save reports success without writing anything.
            if (m_pointsChanged)
            {
                // The File Save and File Restore commands are disabled before the write, whether
                // or not it succeeds. The cursor is put back to the one saved before the write
                // rather than to the default.
                AppMain.EnableGUICommand("FileSave", false);
                AppMain.EnableGUICommand("FileRestore", false);
                cur = ecCore.GetCursor();
                ecCore.SetCursor(Cursors.WaitCursor);
                if (m_currPointFile.Save())
                {
                    // Only a successful write clears m_pointsChanged. A failed write returns false
                    // and keeps the points marked as changed.
                    m_pointsChanged = false;
                    btnSavePoints.Enabled = false;
                    btnRestorePoints.Enabled = false;
                    ecCore.SetCursor(cur);
                    functionReturnValue = true;
                }
                else
                {
                    ecCore.SetCursor(cur);
                    functionReturnValue = false;
                }
            }
            else
            {
                functionReturnValue = true;
            }
            return functionReturnValue;
        }

        public override void SelectAll()
        {
            dgPoints.SelectAll();
        }

        public void TeachPoint()
        {
            CRobotPoint pnt = null;
            frmNewPoint frm = null;
            int local = default;
            int pointNumber = default;
            bool prompt = false;
            int retVal = default;
            string msg = null;
            string cmd = null;
            SListItem item = null;

            pnt = null;
            msg = null;
            cmd = null;
            frm = null;
            prompt = false;
            DialogResult iRet = default;
            int newPointNum;
            string tempS = null;

            item = (SListItem)cmbTeachPoints.SelectedItem;
            pointNumber = item.Value;
            // The local number comes from the combo's text; int.Parse throws if that text is not
            // an integer.
            local = int.Parse(cmbLocal.Text);
            pnt = dgPoints[pointNumber];
            // An open read-only project blocks teaching before anything is asked or read from the
            // controller.
            if (AppMain.Project.IsOpen && AppMain.Project.ReadOnly)
            {
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(1952));
                return;
            }
            if (AppMain.Preferences.RobotMgr.ConfirmTeach)
            {
                if (pnt.Defined)
                {
                    // retVal is reused here to hold a caption number: one caption for overwriting
                    // a defined point, another for a new one. The point label is inserted into the
                    // chosen text.
                    retVal = 3091;
                }
                else
                {
                    retVal = 501;
                }
                msg = string.Format(beldaNor.CCaptions.GetCaption(retVal), cmbTeachPoints.Text);
                iRet = ecCore.AskYesNo(msg);
                if (iRet == DialogResult.No)
                {
                    return;
                }
            }
            // The name and description prompt is offered only for a point that is not yet defined.
            // Mode 1 reads that setting from the project's operator settings, other modes from the
            // preferences.
            if (!pnt.Defined && !AppMain.Project.ReadOnly)
            {
                if (Mode == 1)
                {
                    prompt = AppMain.Project.OprRobotMgr.PromptNewPointInfo;
                }
                else
                {
                    prompt = AppMain.Preferences.RobotMgr.PromptNewPointInfo;
                }
            }
            // Fills pnt with the robot's current position in the chosen local. An error shows its
            // message, and nothing is stored.
            retVal = AppMain.Controller.GetCurrPos(local, pnt);
            if (retVal != 0)
            {
                ecCore.MsgBox(AppMain.Controller.GetErrorMsg(retVal));
                return;
            }
            // Asks the controller whether the position is reachable by printing TARGETOK for the
            // point's coordinates. If the command fails, the method returns with no message of its
            // own.
            cmd = "PRINT TARGETOK(" + pnt.GetXYString(true, Robot.Type) + ")";
            if (AppMain.Controller.ExecSPELCmd(cmd, ref tempS, false, true, 3000) != 0)
            {
                return;
            }
            // Printed text that is not an integer, or a result of 0, means the point is rejected
            // with a message and nothing is stored.
            if (!int.TryParse(tempS, out newPointNum) ||
                 newPointNum == 0)
            {
                // newPointNum = 0 if the target is not reachable
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(3136));
                return;
            }

            if (prompt)
            {
                frm = new frmNewPoint();
                frm.lblPointNumber.Text = string.Format(beldaNor.CCaptions.GetCaption(3051), pointNumber);
                frm.ShowDialog();
                // Cancelling the dialog still teaches the position, only without a name or
                // description.
                if (frm.DialogResult == DialogResult.OK)
                {
                    pnt.Name = frm.txtLabel.Text;
                    pnt.Description = frm.txtDescription.Text;
                }
            }
            // Only when SetPoint returns 0 is the point written back to the grid. The grid is then
            // marked changed and the jog list rebuilt.
            retVal = SetPoint(pnt);
            if (retVal == 0)
            {
                dgPoints[pointNumber] = pnt;
                if (Mode == 1)
                {
                    btnExecuteMotion.Enabled = AppMain.Project.OprRobotMgr.AllowMotionCmds;
                }
                else
                {
                    btnExecuteMotion.Enabled = AppMain.Preferences.RobotMgr.EnableMotionCommands;
                }
                dgPoints.Changed = true;
                FillJogPointList(true);
            }
        }

        public void Update(bool afterJogPageSelected)
        {

            // Nothing is refreshed while the form is hidden or no tab is selected.
            if (Visible && tabRobotManager.SelectedTab != null)
            {
                // Only tab index 1 is refreshed. The position is read when that page was just
                // selected, any axis is unlocked, or the motors are off. With motors on and all
                // axes locked it is skipped unless afterJogPageSelected is true.
                if (tabRobotManager.SelectedTab.Index == 1 &&
                    (afterJogPageSelected || !Robot.AllAxesLocked() || !Robot.MotorsOn))
                {
                    UpdateCurrPos();
                }
            }
        }

    }
}
