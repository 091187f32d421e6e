/*
 * Handles the Robot Manager window's events: tab switching, text and grid edits, the motor, power,
 * axis, jog and limit buttons, the point file selector, and form activation and closing. Most
 * robot actions are not run here but queued on AppMain.CmdQue with this form as the target. Direct
 * controller calls are used only for MCAL, LoadPoints, jog speed, position reads and jog aborts.
 * The shared m_loading flag keeps programmatic text changes from being reported through
 * DataChanged. The m_closing and m_unloading flags, together with Mode, decide whether a close
 * request is cancelled and queued, hidden, or allowed.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using beldaNor;


namespace beldaTo
{
	public partial class frmRobotManager : CMyMdiChild
	{
		/// <summary>
		/// Sets the help topic and the state of the Apply, Clear, Restore and Defaults buttons for
		/// the newly selected tab. Tabs 0 to 2 hide those four buttons; tabs 3 and above show them.
		/// Clear is enabled only where the active row or item is already defined, so it has
		/// something to remove. Defaults is enabled only on tabs 3 and 10 to 14.
		/// </summary>
		private void tabRobotManager_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			bool needsBtns = false;
			Infragistics.Win.UltraWinTabControl.UltraTab tab = null;
			tab = e.Tab;
			// For example, tab 2 gives false and hides the buttons, while tab 3 gives true and
			// shows them.
			needsBtns = (tab.Index > 2) ? true : false;
			bool NeedsBtns = needsBtns;
			switch (tab.Index) {
				case 0:
					m_helpID = EHelpID.RobotMgrPanel;
					break;
				case 1:
					m_helpID = EHelpID.RobotMgrJog;
					
					// Entering the jog tab refreshes the display and rebuilds the jog point list,
					// so it reflects the current robot and point file.
					Update(true);
					FillJogPointList(true);
	                break;
				case 2:
					m_helpID = EHelpID.RobotMgrPoints;
					break;
				case 3:
					btnClear.Enabled = false;
					btnDefaults.Enabled = true;
					m_helpID = EHelpID.RobotMgrArch;
					break;
				case 4:
					// The active row of the locals grid decides whether Clear has anything to
					// remove.
					btnClear.Enabled = dgLocals[dgLocals.ActiveRowIndex].Defined;
					btnDefaults.Enabled = false;
					m_helpID = EHelpID.RobotMgrLocals;
					break;
				case 5:
					btnClear.Enabled = dgTools[dgTools.ActiveRowIndex].Defined;
					btnDefaults.Enabled = false;
					m_helpID = EHelpID.RobotMgrTools;
					break;
				case 6:
					btnClear.Enabled = CurrentArmDefined();
					btnDefaults.Enabled = false;
					m_helpID = EHelpID.RobotMgrArms;
					break;
				case 7:
					btnClear.Enabled = dgECPs[dgECPs.ActiveRowIndex].Defined;
					btnDefaults.Enabled = false;
					m_helpID = EHelpID.RobotMgrECP;
					break;
				case 8:
					btnClear.Enabled = CurrentBoxDefined();
					btnDefaults.Enabled = false;
					m_helpID = EHelpID.RobotMgrBoxes;
					break;
				case 9:
					btnClear.Enabled = dgPlanes[dgPlanes.ActiveRowIndex].Defined;
					btnDefaults.Enabled = false;
					m_helpID = EHelpID.RobotMgrPlanes;
					break;
				case 10:
					btnClear.Enabled = false;
					btnDefaults.Enabled = true;
					m_helpID = EHelpID.RobotMgrWeight;
					break;
				case 11:
					btnClear.Enabled = false;
					btnDefaults.Enabled = true;
					m_helpID = EHelpID.RobotMgrInertia;
					break;
				case 12:
					btnClear.Enabled = false;
					btnDefaults.Enabled = true;
					m_helpID = EHelpID.RobotMgrXYZ;
					// Focus goes to the first limit field so keyboard entry can start at once.
					txtMinX.Focus();
		            break;
				case 13:
					btnClear.Enabled = false;
					btnDefaults.Enabled = true;
					m_helpID = EHelpID.RobotMgrRange;
					txtRangeMinJ1.Focus();
		            break;
				case 14:
					// Clear is offered only when a home setting is already defined on the robot.
					btnClear.Enabled = Robot.Homeset.Defined;
					btnDefaults.Enabled = true;
					m_helpID = EHelpID.RobotMgrHome;
					break;
			}
			btnApply.Visible = NeedsBtns;
			btnClear.Visible = NeedsBtns;
			btnRestore.Visible = NeedsBtns;
			btnDefaults.Visible = NeedsBtns;
		}
		private void frmRobotManager_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Releases the point file's claim on this window and tells RobotManager the form is
			// gone.
			if (m_currPointFile != null) {
				m_currPointFile.IsOpenInRobotManager = false;
			}
			RobotManager.SetClosed(this);
		}
		/// <summary>
		/// Text changes made while m_loading is set come from code filling the fields, so they are
		/// not reported as user edits.
		/// </summary>
		private void txtWeight_TextChanged(object sender, System.EventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void btnMotorOn_Click(object sender, System.EventArgs e)
		{
			// The button is disabled before the request is queued, so a second press cannot queue
			// a duplicate; this handler does not re-enable it.
			btnMotorOn.Enabled = false;
			// The true argument asks the queued RobotMgrMotor command to turn the motor on; the
			// off button sends false.
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrMotor, this, true);
		}
		private void btnMotorOff_Click(object sender, System.EventArgs e)
		{
			bool enable = false;
			btnMotorOff.Enabled = false;
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrMotor, this, enable);
		}
		private void btnPowerHigh_Click(object sender, System.EventArgs e)
		{
			btnPowerHigh.Enabled = false;
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrPower, this, true);
		}
		private void btnPowerLow_Click(object sender, System.EventArgs e)
		{
			bool enable = false;
			btnPowerLow.Enabled = false;
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrPower, this, enable);
		}
		private void btnFreeAll_Click(object sender, System.EventArgs e)
		{
			// An axis number of 0 is passed with true to free the axes.
			int axisNum = 0;
			// All
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrFreeAxes, this, true, axisNum);
		}
		private void btnLockAll_Click(object sender, System.EventArgs e)
		{
			bool free;
			int axisNum = 0;
			// All
			free = false;
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrFreeAxes, this, free, axisNum);
		}
		private void btnHome_Click(object sender, System.EventArgs e)
		{
			string msg = null;
			// The caption text is a confirmation prompt, and nothing is queued unless the user
			// answers Yes.
			msg = beldaNor.CCaptions.GetCaption(405);
			System.Windows.Forms.DialogResult answer = ecCore.AskYesNo(msg);
			
			if (answer == System.Windows.Forms.DialogResult.Yes) {
				btnHome.Enabled = false;
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrHome, this);
			}
		}
		private void btnReset_Click(object sender, System.EventArgs e)
		{
			btnReset.Enabled = false;
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrReset, this);
		}
		private void btnMcal_Click(object sender, System.EventArgs e)
		{
			// Runs MCAL directly on the controller rather than through the command queue.
			Robot.Controller.ExecSPELCmd("MCAL", true, true, 0);
		}
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrApplyChanges, this);
		}
		private void txtLength_TextChanged(object sender, System.EventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void optWeightKg_CheckedChanged(object sender, System.EventArgs e)
		{
			// Converts the value in txtWeight from pounds to kilograms when the kg option becomes
			// checked. For example, "22" becomes 22 / 2.2, written as "10.000".
			float weight = 0;
			// CheckedChanged also fires on the option being unchecked, so only the newly checked
			// option converts.
			if (this.optWeightKg.Checked == false) {
				return;
			}
			if (m_loading) {
			} else {
				// m_loading is raised while the box is rewritten, so the new text does not trigger
				// DataChanged through txtWeight_TextChanged.
				m_loading = true;
				// Parsing tries the invariant culture first and then the current culture. Empty or
				// unparsable text is left as it is.
				if (this.txtWeight.Text.Length > 0 && (Single.TryParse(this.txtWeight.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out weight) || Single.TryParse(this.txtWeight.Text, out weight))) {
					weight = (float)(weight / 2.2);
					string literalString = weight.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
					this.txtWeight.Text = literalString;
				} // weight
				m_loading = false;
			}
		}
		private void optWeightLbs_CheckedChanged(object sender, System.EventArgs e)
		{
			
			// The reverse of the kg handler: "10" becomes 10 * 2.2, shown as "22.000", always with
			// three decimals and a period.
			if (this.optWeightLbs.Checked == false) {
				return;
			}
			float weight = 0;
			if (m_loading) {
			} else {
				m_loading = true;
				if (this.txtWeight.Text.Length > 0 && (Single.TryParse(this.txtWeight.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out weight) || Single.TryParse(this.txtWeight.Text, out weight))) {
					weight = (float)(weight * 2.2);
					string literalString = weight.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
					this.txtWeight.Text = literalString;

				} // weight
				m_loading = false;
			}
		}
		private void txtLoadInertia_TextChanged(object sender, System.EventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void txtEccentricity_TextChanged(object sender, System.EventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void btnExecuteMotion_Click(object sender, System.EventArgs e)
		{
			// A jog still in progress is stopped before the motion command is queued.
			if (m_jogInCycle) {
				AbortJog();
			}
			
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrExecMotionCmd, this);
		}
		private void btnTeach_Click(object sender, System.EventArgs e)
		{
			// The same jog stop applies before a teach request, so the point is not taught while
			// the robot is still moving.
			if (m_jogInCycle) {
				AbortJog();
			}
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrTeachPoint, this);
		}
		private void optPos_CheckedChanged(object sender, System.EventArgs e)
		{
			// Relabels the six current-position fields for the selected display mode and stores
			// the mode in Robot.JogPosDisplay (0, 1 or 2).
			ecRadioButton radio = null;
			radio = (ecRadioButton) sender;
			// Both the unchecked and the checked button raise this event; only the checked one
			// acts.
			if (radio.Checked == false) {
				return;
			}
			if (this.optPosWorld.Checked) {
				this.lblCurrPosLabel1.Text = "X (mm)";
				this.lblCurrPosLabel2.Text = "Y (mm)";
				this.lblCurrPosLabel3.Text = "Z (mm)";
				this.lblCurrPosLabel4.Text = "U (deg)";
				this.lblCurrPosLabel5.Text = "V (deg)";
				this.lblCurrPosLabel6.Text = "W (deg)";
				// World
				Robot.JogPosDisplay = 0;
			} else if (this.optPosJoint.Checked) {
				// In joint mode, an RT robot shows J1 and J2 in mm and other types in degrees. J3
				// is in degrees only for RS and in mm otherwise.
				if (Robot.Type == beldaNor.ERobotType.RT) {
					this.lblCurrPosLabel1.Text = "J1 (mm)";
					this.lblCurrPosLabel2.Text = "J2 (mm)";
				} else {
					this.lblCurrPosLabel1.Text = "J1 (deg)";
					this.lblCurrPosLabel2.Text = "J2 (deg)";
				}
				if (Robot.Type == beldaNor.ERobotType.RS) {
					this.lblCurrPosLabel3.Text = "J3 (deg)";
				} else {
					this.lblCurrPosLabel3.Text = "J3 (mm)";
				}
				this.lblCurrPosLabel4.Text = "J4 (deg)";
				this.lblCurrPosLabel5.Text = "J5 (deg)";
				this.lblCurrPosLabel6.Text = "J6 (deg)";
				// Joint
				Robot.JogPosDisplay = 1;
			} else if (this.optPosPulse.Checked) {
				this.lblCurrPosLabel1.Text = "J1 (pls)";
				this.lblCurrPosLabel2.Text = "J2 (pls)";
				this.lblCurrPosLabel3.Text = "J3 (pls)";
				this.lblCurrPosLabel4.Text = "J4 (pls)";
				this.lblCurrPosLabel5.Text = "J5 (pls)";
				this.lblCurrPosLabel6.Text = "J6 (pls)";
				// Pulse
				Robot.JogPosDisplay = 2;
			}
			// The position values are refreshed so the numbers match the new labels.
			UpdateCurrPos();
		}
		private void optJogDist_CheckedChanged(object sender, System.EventArgs e)
		{
			ecRadioButton radio = null;
			radio = (ecRadioButton) sender;
			// When a jog distance option is being unchecked, any pending distance edit is written
			// back with SetJogDist before the selection moves.
			if (radio.Checked == false) {
				if (m_jogDistChanged) {
					SetJogDist();
				}
				return;
			}
			// The newly checked option updates the distance fields and the vision guide's jog tab.
			UpdateJogDistances();
			AppMain.VisionGuide.UpdateJogTab();
		}
		private void chkFreeAxes_Click(object sender, System.EventArgs e)
		{
			int axisNum = 0;
			System.Windows.Forms.CheckBox chkFree = null;
			if (m_loading) {
			} else {
				chkFree = ((System.Windows.Forms.CheckBox)sender);
				// The axis number is the last character of the checkbox text; for example, text
				// ending in "3" frees or locks axis 3. The text must end in a digit, or
				// Int32.Parse throws.
				axisNum = Int32.Parse(chkFree.Text.Substring((chkFree.Text.Length - 1), 1));
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrFreeAxes, this, chkFree.Checked, axisNum);
			}
		}
		private void btnRestore_Click(object sender, System.EventArgs e)
		{
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrRestoreChanges, this);
		}
		private void cmbSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selected index is sent directly as the jog speed, so the order of the combo
			// items must match the controller's speed values.
			Robot.Controller.SetJogSpeed(cmbSpeed.SelectedIndex);
			AppMain.VisionGuide.UpdateJogTab();
		}
		/// <summary>
		/// Switches the Robot Manager to the point file named in cmbPointFile. Any previously open
		/// file is first saved, or reloaded in the simulator if the user declines to save, and then
		/// closed.
		/// </summary>
		private void cmbPointFile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			CPointFile file = null;
			string cmd = null;
			file = null;
			cmd = null;
			ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			if (m_currPointFile != null) {
				// Something was open, so save it and close it
				if (m_currPointFile.Changed) {
					string literalString = string.Format(CCaptions.GetCaption(426), m_currPointFile.FileName);
					System.Windows.Forms.DialogResult answer = ecCore.AskYesNo(literalString);
					
					if (answer == System.Windows.Forms.DialogResult.Yes) {
						Save();
					} else {
						// Declining to save reloads the file's saved contents into the simulator,
						// discarding the unsaved edits there.
						AppMain.Simulator.ReloadPointFile(1, m_currPointFile.FileName);
					}
				} // Changed
				m_currPointFile.Close();
				m_currPointFile.IsOpenInRobotManager = false;
				m_currPointFile = null;
			}
			int lnrc;
			// Only the first project point file whose name matches the combo text is used; if none
			// matches, nothing is loaded and only the cursor is reset.
			foreach (CPointFile tempLoopVar_file in  AppMain.Project.PointFiles) {
				file = tempLoopVar_file;
				if (file.FileName == this.cmbPointFile.Text) {
					// A file already open elsewhere is saved and closed first, so it can be loaded
					// into this window's point editor.
					if (file.IsOpen) {
						file.Save();
						file.IsOpenInRobotManager = false;
						file.Close();
					}
					this.lblJogPointFile.Text = string.Format(CCaptions.GetCaption(227), file.FileName);
					m_currPointFile = file;
					this.m_currPointFile.IsOpenInRobotManager = true;
					// The point grid is attached as the editor before Load, so the loaded points
					// appear in dgPoints.
					this.m_currPointFile.PointEditor = this.dgPoints;
					this.m_currPointFile.Load();
					// A freshly loaded file has no unsaved edits, so save and restore controls
					// start disabled.
					this.btnSavePoints.Enabled = false;
					this.btnRestorePoints.Enabled = false;
					this.btnDeleteAllPoints.Enabled = dgPoints.PointsDefined && (dgPoints.ReadOnly == false);
					AppMain.EnableGUICommand("FileRestore", false);
					AppMain.EnableGUICommand("FileSave", false);
					AppMain.UpdateSaveAllButtons();
					// Double quotes are removed from the file name so they cannot break the quoted
					// argument of the LoadPoints command.
					cmd = "LoadPoints \"" + file.FileName.Replace("\"", "") + "\"";
					
					lnrc = Robot.Controller.ExecSPELCmd(cmd, false, true, 20000);
					FillJogPointList(false);
					// In Mode 1 the project's operator settings decide whether motion commands are
					// allowed; in other modes the user preferences decide.
					if (Mode == 1) {
						this.btnExecuteMotion.Enabled = dgPoints.PointsDefined && ((CProject.SOprRobotMgr) AppMain.Project.OprRobotMgr).AllowMotionCmds;
					} else {
						this.btnExecuteMotion.Enabled = dgPoints.PointsDefined && AppMain.Preferences.RobotMgr.EnableMotionCommands;
					}
					break;
				}
			}
			ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
		}
		private void dgArch_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void dgTools_DataChanged(object sender, beldaNor.ecPointEditor.DataChangedEventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
				// An edited tool row now holds data, so Clear becomes available.
				btnClear.Enabled = true;
			}
		}
		private void dgECPs_DataChanged(object sender, beldaNor.ecPointEditor.DataChangedEventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void dgLocals_DataChanged(object sender, beldaNor.ecPointEditor.DataChangedEventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
				btnClear.Enabled = true;
			}
		}
		private void txtRange_Click(object sender, System.EventArgs e)
		{
		}
		private void txtRange_Changed(object sender, System.EventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void txtXYZLim_Click(object sender, System.EventArgs e)
		{
		}
		private void txtXYZLim_TextChanged(object sender, System.EventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void btnReadXYZLimit_Click(object sender, System.EventArgs e)
		{
			CRobotPoint pos = null;
			int retval;
			string cName = null;
			string prefix = null;
			string msg = null;
			System.Windows.Forms.DialogResult answer = ecCore.AskYesNo(m_readPosPrompt);
			
			if (answer == System.Windows.Forms.DialogResult.No) {
				return;
			}
			pos = new CRobotPoint();
			retval = Robot.Controller.GetCurrPos(0, pos);
			// A return value of 0 means the position was read. Any other value is turned into an
			// error message and the box is left unchanged.
			if (retval == 0) {
				prefix = (string) m_currTextBox.Tag;
				// The fourth character of the box's Tag names the axis. For example, a Tag whose
				// fourth character is "Y" receives pos.Y, formatted with three decimals.
				cName = prefix.Substring(3, 1);
				if (cName == "X") {
					((System.Windows.Forms.TextBox)m_currTextBox).Text = pos.X.ToString("0.000");
				} else if (cName == "Y") {
					((System.Windows.Forms.TextBox)m_currTextBox).Text = pos.Y.ToString("0.000");
				} else if (cName == "Z") {
					((System.Windows.Forms.TextBox)m_currTextBox).Text = pos.Z.ToString("0.000");
				}
			} else {
				msg = string.Format(CCaptions.GetCaption(557), Robot.Controller.MakeErrMsg(retval));
				ecCore.MsgBox(msg);
			}
		}
		private void btnReadRangeLimit_Click(object sender, System.EventArgs e)
		{
			int[] pulses = null;
			int retval;
			string msg = null;
			System.Windows.Forms.DialogResult answer = ecCore.AskYesNo(m_readPosPrompt);
			
			if (answer == System.Windows.Forms.DialogResult.No) {
				return;
			}
			// Six pulse slots are allocated for the controller to fill.
			pulses = new int [6];
			retval = Robot.Controller.GetCurrPulses(pulses);
			if (retval == 0) {
				// m_currJoint is 1-based: joint 1 reads pulses[0], and joint 6 reads pulses[5].
				m_currTextBox.Text = System.Convert.ToString(pulses[m_currJoint - 1]);
			} else {
				msg = string.Format(CCaptions.GetCaption(557), Robot.Controller.MakeErrMsg(retval));
				ecCore.MsgBox(msg);
			}
		}
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			bool cleared = false;
			int index = 0;
			index = this.tabRobotManager.SelectedTab.Index;
			// Tab indices are shifted by 4, so the locals tab (4) maps to case 0 and the planes
			// tab (9) to case 5. The home tab (14) maps to case 10. Any other tab clears nothing.
			index = index - 4;
			switch (index)
			{
				case 0:
					cleared = ClearLocal();
					break;
				case 1:
					cleared = ClearTool();
					break;
				case 2:
					cleared = ClearArm();
					break;
				case 3:
					cleared = ClearECP();
					break;
				case 4:
					cleared = ClearBox();
					break;
				case 5:
					cleared = ClearPlane();
					break;
				case 10:
					cleared = ClearHomeConfig();
					break;
			}
			
			// Clear stays enabled only if nothing was cleared.
			btnClear.Enabled = !cleared;
		}
		private void dgTools_RowActivated(object sender, System.EventArgs e)
		{
			CRobotPoint curPt = null;
			// When a new row is activated, Clear is enabled only if that row's point is defined.
			// The same rule applies to the locals and ECP grids.
			int RowNum = dgTools.ActiveRowIndex;
			curPt = dgTools[RowNum];
			btnClear.Enabled = curPt.Defined;
		}
		private void dgLocals_RowActivated(object sender, System.EventArgs e)
		{
			CRobotPoint curPt = null;
			
			int RowNum = dgLocals.ActiveRowIndex;
			curPt = dgLocals[RowNum];
			btnClear.Enabled = curPt.Defined;
		}
		private void dgECPs_RowActivated(object sender, System.EventArgs e)
		{
			CRobotPoint curPt = null;
			int RowNum = dgECPs.ActiveRowIndex;
			curPt = dgECPs[RowNum];
			btnClear.Enabled = curPt.Defined;
		}
		private void btnDefaults_Click(object sender, System.EventArgs e)
		{
			bool defaulted = false;
			int index = 0;
			index = this.tabRobotManager.SelectedTab.Index;
			// Tab indices are shifted by 3, so the arch tab (3) maps to case 0 and the weight tab
			// (10) to case 7. The home tab (14) maps to case 11. The returned flag is not used.
			index = index - 3;
			switch (index)
			{
				case 0:
					defaulted = ArchDefaults();
					break;
				case 7:
					defaulted = WeightDefaults();
					break;
				case 8:
					defaulted = InertiaDefaults();
					break;
				case 9:
					defaulted = XYZLimDefaults();
					break;
				case 10:
					defaulted = RangeDefaults();
					break;
				case 11:
					defaulted = HomeConfigDefaults();
					break;
			}
		}
		private void txtHomeSet_TextChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TextBox txt = null;
			if (m_loading) {
			} else {
				txt = ((System.Windows.Forms.TextBox)sender);
				// Once any home-set field has text, blank J1 to J4 fields are filled with "0". J5
				// and J6 are filled only for RS robots. This leaves the set complete.
				if (txt.Text != "") {
					if (txtHomeSetJ1.Text == "") {
						txtHomeSetJ1.Text = System.Convert.ToString(0);
					}
					if (txtHomeSetJ2.Text == "") {
						txtHomeSetJ2.Text = System.Convert.ToString(0);
					}
					if (txtHomeSetJ3.Text == "") {
						txtHomeSetJ3.Text = System.Convert.ToString(0);
					}
					if (txtHomeSetJ4.Text == "") {
						txtHomeSetJ4.Text = System.Convert.ToString(0);
					}
					if (Robot.Type == beldaNor.ERobotType.RS) {
						if (txtHomeSetJ5.Text == "") {
							txtHomeSetJ5.Text = System.Convert.ToString(0);
						}
						if (txtHomeSetJ6.Text == "") {
							txtHomeSetJ6.Text = System.Convert.ToString(0);
						}
					}
				}
				
				DataChanged();
			}
		}
		private void cmbHordr_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (m_loading) {
			} else {
				DataChanged();
			}
		}
		private void dgPoints_DataChanged(object sender, beldaNor.ecPointEditor.DataChangedEventArgs e)
		{
			CRobotPoint curPoint = null;
			// Any edit in the point grid marks the form, the point file and the project as
			// changed.
			m_pointsChanged = true;
			m_currPointFile.Changed = true;
			// The application's File Save and Restore commands are enabled only while the points
			// tab (2) is showing.
			if (tabRobotManager.SelectedTab.Index == 2) {
				AppMain.EnableGUICommand("FileRestore", true);
				AppMain.EnableGUICommand("FileSave", true);
			}
			this.btnSavePoints.Enabled = true;
			this.btnRestorePoints.Enabled = true;
			AppMain.Project.Changed = true;
			curPoint = dgPoints[dgPoints.ActiveRowIndex];
			// Execute Motion can only be enabled here, never disabled. It depends on the active
			// point being defined and on the mode's permission setting.
			if (curPoint.Defined) {
				if (Mode == 1) {
					this.btnExecuteMotion.Enabled = ((CProject.SOprRobotMgr) AppMain.Project.OprRobotMgr).AllowMotionCmds;
				} else {
					this.btnExecuteMotion.Enabled = AppMain.Preferences.RobotMgr.EnableMotionCommands;
				}
			}
			if (Mode == 1) {
				// In Mode 1, deleting a single point also requires the project's AllowDeletePoints
				// setting.
				this.btnDeletePoint.Enabled = curPoint.Defined && ((CProject.SOprRobotMgr) AppMain.Project.OprRobotMgr).AllowDeletePoints;
			} else {
				this.btnDeletePoint.Enabled = curPoint.Defined;
			}
			this.btnDeleteAllPoints.Enabled = dgPoints.PointsDefined;
		}
		
		
		private void frmRobotManager_Activated(object sender, System.EventArgs e)
		{
			// As an MDI child, activation refreshes the commands and the current position, then
			// applies any settings refresh that was requested.
			if (IsMdiChild) {
				// Under Mono the form is activated in the middle of its Load when the Load closes another
				// child (the point file's window), before the jog page is filled; the Load reads the position.
				if (m_loading)
					return;
				// RefreshSettingsOnActivate is cleared before RefreshSettings runs, so the refresh
				// happens once per request.
				UpdateGuiCmds();
				UpdateCurrPos();
				if (RefreshSettingsOnActivate) {
					RefreshSettingsOnActivate = false;
					RefreshSettings();
				}
			} else {
				// When the form is not an MDI child, its first activation stays in this loop.
				// Every 10 ms it processes Windows messages and queued commands until m_closing is
				// set, then closes the form.
				if (!m_activated) {
					m_activated = true;
					do {
						System.Threading.Thread.Sleep(10);
						ecCore.MyDoEvents();
						AppMain.ProcessCmdsAndUpdate();
					} while (!m_closing);
					this.Close();
				}
			}
		}
		private void frmRobotManager_Deactivate(object sender, System.EventArgs e)
		{
			// In Mode 0, the application's file and select-all commands are disabled when the
			// window loses focus.
			if (Mode == 0) {
				AppMain.EnableGUICommand("FileRestore", false);
				AppMain.EnableGUICommand("FileSave", false);
				AppMain.EnableGUICommand("EditSelectAll", false);
			}
		}
		private void frmRobotManager_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			
			string msg = null;
			// Closing is blocked while edits still need Apply or Restore.
			if (IsApplyRestoreNeeded()) {
				e.Cancel = true;
			} else {
				// A changed point file prompts Yes, No or Cancel. Cancel, or a failed save, keeps
				// the form open and clears m_unloading.
				if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing || e.CloseReason == System.Windows.Forms.CloseReason.MdiFormClosing) {
					if (m_currPointFile != null && m_currPointFile.Changed) {
						
						msg = string.Format(CCaptions.GetCaption(426), m_currPointFile.FileName);
						System.Windows.Forms.DialogResult answer = ecCore.AskYesNoCancel(msg);
						
						switch (answer) {
							case System.Windows.Forms.DialogResult.Cancel:
								e.Cancel = true;
								m_unloading = false;
								return;
							case System.Windows.Forms.DialogResult.Yes:
								if (!Save()) {
									e.Cancel = true;
									m_unloading = false;
									return;
								}
								break;
							case System.Windows.Forms.DialogResult.No:
								// Answering No discards the edits by reloading the file, both here
								// and in the simulator.
								m_currPointFile.Changed = false;
								m_currPointFile.Load();
								AppMain.Simulator.ReloadPointFile(1, m_currPointFile.FileName);
								
								break;
						} // Answer
					} // Changed
				}
				if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing) {
					if (m_currPointFile != null) {
						m_currPointFile.IsOpenInRobotManager = false;
					}
					
					if (IsMdiChild) {
						
						// The first user close of an MDI child sets m_closing, queues
						// RobotMgrClose and cancels. When the close arrives again with m_closing
						// already set and without m_unloading, the form is hidden instead of
						// closed, and m_closing is reset.
						if (!m_closing) {
							m_closing = true;
							AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrClose, this, m_unloading);
							
							e.Cancel = true;
						} else {
							if (!m_unloading) {
								
								e.Cancel = true;
								this.Hide();
								m_closing = false;
							}
						}
					} else if (Mode == 2 || Mode == 3) {
					    
						// In Modes 2 and 3, the first close is cancelled and only sets m_closing.
						// That ends the loop in frmRobotManager_Activated, whose own Close call
						// then gets through.
						if (!m_unloading) {
							if (!m_closing) {
								e.Cancel = true;
								m_closing = true;
							}
						}
					} else {
						// In other modes the first close is cancelled and queued as RobotMgrClose
						// with true. m_closing is set, so a later close is not blocked here.
						if (!m_closing) {
							m_closing = true;
							e.Cancel = true;
							AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrClose, this, true);
						}
					}
				}
			} //user closing
		}
		private void tabRobotManager_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
		{
			// Switching tabs is refused while edits still need Apply or Restore, and any running
			// jog is aborted either way.
			if (IsApplyRestoreNeeded()) {
				e.Cancel = true;
			}
			if (m_jogInCycle) {
				AbortJog();
			}
		}
		private void btnJog_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Pressing a jog button while a jog is running aborts that jog instead of starting a
			// new one.
			if (m_jogInCycle) {
				Robot.Controller.AbortCommand(true);
				// Jog button images come in pairs six apart: indices 0 to 5 are the normal images
				// and 6 and up the pressed ones. For example, index 2 becomes 8 when pressed and
				// returns to 2 when released.
				if (m_currJogButton.ImageIndex > 5) {
					m_currJogButton.ImageIndex = m_currJogButton.ImageIndex - 6;
				}
				
				m_jogInCycle = false;
			} else {
				if ((e.Button == System.Windows.Forms.MouseButtons.Left)) {

                    m_currJogButton = (System.Windows.Forms.Button)sender;



                    // m_mouseUp is cleared before the button-down command is queued; the button's
                    // text tells the command which jog was pressed.
                    m_mouseUp = false;
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrJogButtonDown, this, m_currJogButton.Text);
					
					if (m_currJogButton.ImageIndex < 6) {
						m_currJogButton.ImageIndex = m_currJogButton.ImageIndex + 6;
					}
				}
			}
		}
		private void btnJog_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_mouseUp = true;
			// Releasing the left button aborts the jog and restores the button image only when
			// JogDistSelection is 0. Other distance selections are left to finish.
			if (Robot.JogDistSelection == 0 && e.Button == System.Windows.Forms.MouseButtons.Left && m_currJogButton != null) {
				Robot.Controller.AbortCommand(true);
				if (m_currJogButton.ImageIndex > 5) {
					m_currJogButton.ImageIndex = m_currJogButton.ImageIndex - 6;
				}
			}
		}
	} // class frmRobotManager
}
