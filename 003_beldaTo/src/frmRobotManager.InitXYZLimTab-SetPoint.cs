/*
 * Loads robot settings into the robot manager form's tabs and writes edited values back to the
 * controller. Restore and init methods call a Robot sub-object's Read and copy its values into
 * text boxes, grids and combo boxes. The Save methods check their text fields, show a caption
 * message and return false on empty or unparsable input; otherwise they assign the values and call
 * Write, and clear DataRcvdFromController when the write fails. The combo loaders list only
 * indices flagged Defined, then reselect the robot's current item. SetPoint sends a point
 * definition or deletion to the controller as a SPEL command and tells the simulator when it
 * succeeds.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using beldaNor;

namespace beldaTo
{
	public partial class frmRobotManager : CMyMdiChild
	{
		/// <summary>
		/// Fills the six XYZ limit boxes from the controller and puts focus handling on the MinX
		/// box.
		/// </summary>
		void InitXYZLimTab()
		{
			// Only before the form has finished loading and only when LangID is 1, the button is
			// widened to 200 and recentred: Left is half the group width minus half the button
			// width, so a 400-wide group gives Left 100.
			if (!m_loaded && (ecCore.LangID == 0x01)) {
				btnReadXYZLimit.Width = 200;  // 200
				btnReadXYZLimit.Left = gboxXYZLimits.Width / 2 - btnReadXYZLimit.Width / 2; 
			}
			txtMinX.MaxLength = 8;
			txtMaxX.MaxLength = 8;
			txtMinY.MaxLength = 8;
			txtMaxY.MaxLength = 8;
			txtMinZ.MaxLength = 8;
			txtMaxZ.MaxLength = 8;
			// The boxes are filled only when Read succeeds; on failure they keep whatever text
			// they had.
			bool result = Robot.XYZLim.Read();
			if (result) {
				// Limits are shown with three decimals, so 12.5 appears as "12.500".
				txtMinX.Text = Robot.XYZLim.MinX.ToString("0.000");
				// Selecting the text lets the first keystroke replace the MinX value.
				txtMinX.SelectAll();
				txtMaxX.Text = Robot.XYZLim.MaxX.ToString("0.000");
				txtMinY.Text = Robot.XYZLim.MinY.ToString("0.000");
				txtMaxY.Text = Robot.XYZLim.MaxY.ToString("0.000");
				txtMinZ.Text = Robot.XYZLim.MinZ.ToString("0.000");
				txtMaxZ.Text = Robot.XYZLim.MaxZ.ToString("0.000");
			}
			// Runs the Enter handler directly with txtMinX and null event args, as if focus had
			// just entered that box.
			txtXYZLim_Enter(txtMinX, null);
		}

		/// <summary>
		/// Returns true and shows a warning caption when m_dataChanged is set, so a true result
		/// means unsaved changes were reported to the user.
		/// </summary>
		bool IsApplyRestoreNeeded()
		{
			string str = null;

			bool result;

			if (m_dataChanged) {
				str = CCaptions.GetCaption(321);
				ecCore.MsgBox(str, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				result = true;
			} else {
				result = false;
			}
			return result;
		}
		/// <summary>
		/// Rebuilds the arch table with one row per Robot.Arch.Data entry. The Arch column holds
		/// the index, and both heights are formatted to two decimals, so 12.5 becomes "12.50".
		/// </summary>
		void LoadArchData()
		{
			DataRow dr = null;

			m_archDataTable.Clear();
			for (int ix = 0; ix < Robot.Arch.Data.Length; ix++) {
				dr = m_archDataTable.NewRow();
				dr["Arch"] = ix;
				dr["Depart Z"] = Robot.Arch.Data[ix].DepartZ.ToString("0.00");
				dr["Approach Z"] = Robot.Arch.Data[ix].ApproZ.ToString("0.00");
				m_archDataTable.Rows.Add(dr);
			}
		}

		void LoadArmData()
		{
			DataRow dr = null;

			m_armDataTable.Clear();
			// Rows start at arm 1 and stop before MaxArms, so a MaxArms of 4 gives rows 1, 2 and
			// 3.
			for (int ix = 1; ix < AppMain.Controller.MaxArms; ix++) {
				dr = m_armDataTable.NewRow();
				dr["Arm"] = ix;
				m_armDataTable.Rows.Add(dr);
			}
			UpdateArmsTab();
		}

		void LoadBoxData()
		{
			DataRow dr = null;

			m_boxDataTable.Clear();
			// The box table always has exactly 15 rows, numbered 1 to 15.
			for (int ix = 1; ix <= 15; ix++) {
				dr = m_boxDataTable.NewRow();
				dr["Box"] = ix;
				m_boxDataTable.Rows.Add(dr);
			}
			UpdateBoxesTab();
		}

		void LoadCmbArm()
		{
			bool enableFlag;

			// The arm combo is enabled only for SCARA or Clean robots and only when the teaching
			// tool is not active.
			enableFlag = ((Robot.Type == beldaNor.ERobotType.erSCARA)
				|| (Robot.Type == beldaNor.ERobotType.erClean))
				&& !m_teachingTool;
			cmbArm.Items.Clear();
			cmbArm.Enabled = enableFlag;
			lblArm.Enabled = enableFlag;
			// The list is still filled in teaching-tool mode, so the defined arms are shown there
			// even though the combo is disabled.
			if (enableFlag || m_teachingTool) {
				for (int ix = 0; ix < Robot.Arm.Data.Length; ix++) {
					if (Robot.Arm.Data[ix].Defined) {
						cmbArm.Items.Add(ix);
					}
				}
			}
			SetCurrArm();
		}

		void LoadCmbECP()
		{
			bool bShowEcpLabel;
			bool enableFlag;

			// ECP controls are visible only when the controller has the ECP option and simple mode
			// is off. Whether they are enabled depends only on the teaching-tool flag.
			bShowEcpLabel = AppMain.Controller.IsOptionEnabled(CController.EOptions.ECP)
				 && !ecCore.SimpleMode;
			enableFlag = !m_teachingTool;
			cmbECP.Items.Clear();
			cmbECP.Visible = bShowEcpLabel;
			cmbECP.Enabled = enableFlag;
			lblECP.Visible = bShowEcpLabel;
			lblECP.Enabled = enableFlag;
			if (bShowEcpLabel) {
				for (int ix = 0; ix < Robot.Ecp.Data.Length; ix++) {
					if (Robot.Ecp.Data[ix].Defined) {
						cmbECP.Items.Add(ix);
					}
				}
			}
			SetCurrEcp();
		}

		void LoadCmbLocal()
		{
			cmbLocal.Items.Clear();
			// GetLength(0) takes the first dimension of the local data, and only defined entries
			// are listed.
			for (int ix = 0; ix < Robot.Local.Data.GetLength(0); ix++) {
				if (Robot.Local.Data[ix].Defined) {
					cmbLocal.Items.Add(ix);
				}
			}
			SetCurrLocal();
		}

		void LoadCmbTool()
		{
			cmbTool.Items.Clear();
			for (int ix = 0; ix < Robot.Tool.Data.GetLength(0); ix++) {
				if (Robot.Tool.Data[ix].Defined) {
					cmbTool.Items.Add(ix);
				}
			}
			SetCurrTool();
		}

		/// <summary>
		/// Asks the controller for 12 defaults laid out as min/max pairs per joint, so J1 uses
		/// elements 0 and 1 and J4 uses 6 and 7. The boxes are changed only when the call returns
		/// 0, and the return value is true only in that case.
		/// </summary>
		bool RangeDefaults()
		{
			int[] defaultRange = null;

			int result;
			bool RangeDefaults;

			defaultRange = new int[12];
			result = Robot.Controller.GetDefaultRange(defaultRange);
			if (result == 0) {
				txtRangeMinJ1.Text = defaultRange[0].ToString();
				txtRangeMaxJ1.Text = defaultRange[1].ToString();

				txtRangeMinJ2.Text = defaultRange[2].ToString();
				txtRangeMaxJ2.Text = defaultRange[3].ToString();

				txtRangeMinJ3.Text = defaultRange[4].ToString();
				txtRangeMaxJ3.Text = defaultRange[5].ToString();

				txtRangeMinJ4.Text = defaultRange[6].ToString();
				txtRangeMaxJ4.Text = defaultRange[7].ToString();

				// J5 and J6 defaults are shown only for erSixJoints; erSixJointsN is not included
				// here.
				if (Robot.Type == beldaNor.ERobotType.erSixJoints) {
					txtRangeMinJ5.Text = defaultRange[8].ToString();
					txtRangeMaxJ5.Text = defaultRange[9].ToString();

					txtRangeMinJ6.Text = defaultRange[10].ToString();
					txtRangeMaxJ6.Text = defaultRange[11].ToString();
				}
			}
			RangeDefaults = (result == 0);
			return RangeDefaults;
		}

		void RestoreArch()
		{
			// Ends any open cell edit before the arch data is reread and the table is cleared and
			// refilled.
			dgArch.PerformAction(UltraGridAction.ExitEditMode, false, false);
			Robot.Arch.Read();
			LoadArchData();
		}

		void RestoreArms()
		{
			LoadArmData();
		}

		void RestoreBoxes()
		{
			LoadBoxData();
		}

		void RestoreECPs()
		{
			InitECPsTab();
		}

		/// <summary>
		/// Each JointSteps[step] is a bitmask of the joints homed in that step: bit 0 is J1 and so
		/// on up to bit 5 for J6. The step index becomes the combo selection, so if JointSteps[2]
		/// is 0x5, J1 and J3 both select index 2.
		/// </summary>
		void RestoreHomeConfig()
		{
			bool result;
			int steps;

			result = Robot.Hordr.Read();
			if (result) {
				for (int jnt = 0; jnt < 6; jnt++) {
					steps = Robot.Hordr.JointSteps[jnt];
					if ((steps & 0x1) != 0) {
						cmbHordrJ1.SelectedIndex = jnt;
					}
					if ((steps & 0x2) != 0) {
						cmbHordrJ2.SelectedIndex = jnt;
					}
					if ((steps & 0x4) != 0) {
						cmbHordrJ3.SelectedIndex = jnt;
					}
					if ((steps & 0x8) != 0) {
						cmbHordrJ4.SelectedIndex = jnt;
					}
					// J5 and J6 bits are read for steps 0 to 4 on any robot type, and for step 5
					// only on six-joint types.
					if (jnt < 5 || Robot.Type == beldaNor.ERobotType.erSixJoints
						|| Robot.Type == beldaNor.ERobotType.erSixJointsN) {
						if ((steps & 0x10) != 0) {
							cmbHordrJ5.SelectedIndex = jnt;
						}
						if ((steps & 0x20) != 0) {
							cmbHordrJ6.SelectedIndex = jnt;
						}
					}
				}
			}
			result = Robot.Homeset.Read();
			if (result) {
				// When no home set is defined, all six boxes are emptied and the Clear button is
				// disabled.
				if (Robot.Homeset.Defined) {
					txtHomeSetJ1.Text = Robot.Homeset.Joints[0].ToString();
					txtHomeSetJ2.Text = Robot.Homeset.Joints[1].ToString();
					txtHomeSetJ3.Text = Robot.Homeset.Joints[2].ToString();
					txtHomeSetJ4.Text = Robot.Homeset.Joints[3].ToString();
					if (Robot.Type == beldaNor.ERobotType.erSixJoints
						|| Robot.Type == beldaNor.ERobotType.erSixJointsN) {
						txtHomeSetJ5.Text = Robot.Homeset.Joints[4].ToString();
						txtHomeSetJ6.Text = Robot.Homeset.Joints[5].ToString();
					}
					btnClear.Enabled = true;
				} else {
					txtHomeSetJ1.Text = "";
					txtHomeSetJ2.Text = "";
					txtHomeSetJ3.Text = "";
					txtHomeSetJ4.Text = "";
					txtHomeSetJ5.Text = "";
					txtHomeSetJ6.Text = "";

					btnClear.Enabled = false;
				}
			}
		}

		void RestoreInertia()
		{
			bool result;

			result = Robot.Inertia.Read();
			if (result) {
				txtLoadInertia.Text = Robot.Inertia.LoadInertia.ToString("0.0000");
				txtEccentricity.Text = Robot.Inertia.Eccentricity.ToString("0.0000");
			}
		}

		void RestoreLocals()
		{
			// Clears the changed flag and suppresses validation errors while the tab is rebuilt,
			// then turns validation errors back on.
			dgLocals.Changed = false;
			dgLocals.NoValidationError = true;
			InitLocalsTab();
			dgLocals.NoValidationError = false;
		}

		void RestorePlanes()
		{
			dgPlanes.Changed = false;
			dgPlanes.NoValidationError = true;
			InitPlanesTab();
			dgPlanes.NoValidationError = false;
		}

		void RestoreRange()
		{
			InitRangeTab();
		}

		void RestoreTools()
		{
			dgTools.Changed = false;
			dgTools.NoValidationError = true;
			InitToolsTab();
			dgTools.NoValidationError = false;
		}

		/// <summary>
		/// The Read result is not checked. The stored weight is shown as is, or multiplied by 2.2
		/// when pounds are selected, so 2.000 appears as "4.400".
		/// </summary>
		void RestoreWeight()
		{
			float t;

			Robot.Weight.Read();
			t = Robot.Weight.WeightValue;
			if (optWeightLbs.Checked) {
				t = (float)(t * 2.2f);
			}
			txtWeight.Text = t.ToString("0.000");
			if (Robot.Type == beldaNor.ERobotType.erSCARA
				|| Robot.Type == beldaNor.ERobotType.erClean) {
				txtLength.Text = Robot.Weight.Length.ToString("0.000");
			}
		}

		void RestoreXYZLim()
		{
			InitXYZLimTab();
		}

		/// <summary>
		/// Writes the home order and home set to the controller. Returns false when a message was
		/// shown or a write failed.
		/// </summary>
		bool SaveHomeConfig()
		{
			int i;
			string[] fields = null;
			int steps;
			bool result;
			bool jointEntered = false;
			bool jointSkipped = false;
			bool SaveHomeConfig;

			// The step masks are rebuilt from scratch: each joint's bit is ORed into the step its
			// combo selects. For example, J1 and J2 both on step 0 give JointSteps[0] = 0x3.
			for (i = 0; i < 6; i++) {
				Robot.Hordr.JointSteps[i] = 0;
			}
			i = cmbHordrJ1.SelectedIndex;
			Robot.Hordr.JointSteps[i] |= 0x1;
			i = cmbHordrJ2.SelectedIndex;
			Robot.Hordr.JointSteps[i] |= 0x2;
			i = cmbHordrJ3.SelectedIndex;
			Robot.Hordr.JointSteps[i] |= 0x4;
			i = cmbHordrJ4.SelectedIndex;
			Robot.Hordr.JointSteps[i] |= 0x8;
			if (Robot.Type == beldaNor.ERobotType.erSixJoints
				|| Robot.Type == beldaNor.ERobotType.erSixJointsN) {
				i = cmbHordrJ5.SelectedIndex;
				Robot.Hordr.JointSteps[i] |= 0x10;
				i = cmbHordrJ6.SelectedIndex;
				Robot.Hordr.JointSteps[i] |= 0x20;
			}

			result = true;
			jointEntered = false;
			jointSkipped = false;
			fields = new string[6];
			fields[0] = txtHomeSetJ1.Text;
			fields[1] = txtHomeSetJ2.Text;
			fields[2] = txtHomeSetJ3.Text;
			fields[3] = txtHomeSetJ4.Text;
			fields[4] = txtHomeSetJ5.Text;
			fields[5] = txtHomeSetJ6.Text;
			// Scans four boxes for non-six-joint robots and six for six-joint robots, and records
			// whether any box is filled and whether any is empty.
			for (i = 0; i < 6; i++) {
				if (!String.IsNullOrEmpty(fields[i])) {
					jointEntered = true;
				} else {
					jointSkipped = true;
				}
				if (i == 3 && Robot.Type != beldaNor.ERobotType.erSixJoints
					&& Robot.Type != beldaNor.ERobotType.erSixJointsN) {
					break;
				}
			}
			// All empty means the home set is undefined. A mix of filled and empty boxes shows a
			// message and returns false before anything is written. All filled means each value
			// must parse as an integer.
			if (jointEntered) {
				if (jointSkipped) {
					ecCore.MsgBox(CCaptions.GetCaption(3116));
					SaveHomeConfig = false;
					return SaveHomeConfig;
				} else {
					for (i = 0; i < 6; i++) {
						if (!Int32.TryParse(fields[i], out steps)) {
							ecCore.MsgBox(CCaptions.GetCaption(3083));
							SaveHomeConfig = false;
							return SaveHomeConfig;
						}
						Robot.Homeset.Joints[i] = steps;
						if (i == 3 && Robot.Type != beldaNor.ERobotType.erSixJoints
							&& Robot.Type != beldaNor.ERobotType.erSixJointsN) {
							break;
						}
					}
				}
			}
			// The home set is written first; the home order is written only if that succeeds, and
			// each failure marks its data as not received from the controller.
			Robot.Homeset.Defined = jointEntered;
			result = Robot.Homeset.Write();
			
			if (result == false) {
				Robot.Homeset.DataRcvdFromController = false;
			}
			if (result) {
				result = Robot.Hordr.Write();
				if (result == false) {
					Robot.Hordr.DataRcvdFromController = false;
				}
			}
			if (result) {
				// After a successful save, the Clear button is enabled exactly when a home set is
				// now defined.
				btnClear.Enabled = jointEntered;
			}
			SaveHomeConfig = result;
			return SaveHomeConfig;
		}

		bool SaveInertia()
		{
			float inertVal;
			float eccenVal;
			bool result;
			Color col;

			bool SaveInertia;

			// Both inertia boxes must be filled and must parse as Single before either value is
			// assigned.
			if (string.IsNullOrEmpty(txtLoadInertia.Text) 
				|| string.IsNullOrEmpty(txtEccentricity.Text)) {
				ecCore.MsgBox(CCaptions.GetCaption(3116));
				SaveInertia = false;
			} else {
				if (!Single.TryParse(txtLoadInertia.Text, out inertVal )) {
					ecCore.MsgBox(CCaptions.GetCaption(3083));
					SaveInertia = false;
					return SaveInertia;
				}
				if (!Single.TryParse(txtEccentricity.Text, out eccenVal)) {
					ecCore.MsgBox(CCaptions.GetCaption(3083));
					SaveInertia = false;
					return SaveInertia;
				}
				Robot.Inertia.LoadInertia = inertVal;
				Robot.Inertia.Eccentricity = eccenVal;

				col = txtLoadInertia.ForeColor = SystemColors.WindowText;
				col = txtEccentricity.ForeColor = SystemColors.WindowText;
				result = Robot.Inertia.Write();
				if (result) {
					// m_loading is held true while the boxes are rewritten with the stored values
					// at four decimals, and it is lowered afterwards.
					m_loading = true;
					txtLoadInertia.Text = Robot.Inertia.LoadInertia.ToString("0.0000");
					txtEccentricity.Text = Robot.Inertia.Eccentricity.ToString("0.0000");
					m_loading = false;
				} else {
					Robot.Inertia.DataRcvdFromController = false;
				}
				SaveInertia = result;
			}
			return SaveInertia;
		}

		bool SaveWeight()
		{
			float wtVal;
			float lenVal=0.0f;
			bool result;
			Color col;

			bool SaveWeight;

			if (string.IsNullOrEmpty(txtWeight.Text)) {
				ecCore.MsgBox(CCaptions.GetCaption(3116));
				SaveWeight = false;
			} else {
				// For SCARA and Clean robots the length box is also required.
				if (Robot.Type == beldaNor.ERobotType.erSCARA
					|| Robot.Type == beldaNor.ERobotType.erClean) {
					if (string.IsNullOrEmpty(txtLength.Text)) {
						ecCore.MsgBox(CCaptions.GetCaption(3116));
						SaveWeight = false;
						return SaveWeight;
					}
				}
				// The weight is parsed with invariant culture first and then with the current
				// culture, so "1.5" is accepted even where the comma is the decimal separator.
				if (!float.TryParse(txtWeight.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out wtVal) && !float.TryParse(txtWeight.Text, out wtVal)) {
					ecCore.MsgBox(CCaptions.GetCaption(3083));
					SaveWeight = false;
					return SaveWeight;
				}
				if (Robot.Type == beldaNor.ERobotType.erSCARA
					 || Robot.Type == beldaNor.ERobotType.erClean) {
					if (!Single.TryParse(txtLength.Text, out lenVal)) {
						ecCore.MsgBox(CCaptions.GetCaption(3083));
						SaveWeight = false;
						return SaveWeight;
					}
				}
				// A value entered in pounds is stored in kilograms, so 11 becomes 5.0.
				if (optWeightLbs.Checked) {
					wtVal = (float)(wtVal / 2.2f);
				}
				Robot.Weight.WeightValue = wtVal;
				col = txtWeight.ForeColor = SystemColors.WindowText;
				if (Robot.Type == beldaNor.ERobotType.erSCARA
					|| Robot.Type == beldaNor.ERobotType.erClean) {
					Robot.Weight.Length = lenVal;
					col = txtLength.ForeColor = SystemColors.WindowText;
				}
				result = Robot.Weight.Write();
				if (result) {
					m_loading = true;
					// The stored kg value is shown in pounds when pounds are selected.
					txtWeight.Text = (optWeightLbs.Checked
						? (float)(Robot.Weight.WeightValue * 2.2f)
						: Robot.Weight.WeightValue).ToString("0.000");
					if (Robot.Type == beldaNor.ERobotType.erSCARA
						|| Robot.Type == beldaNor.ERobotType.erClean) {
						txtLength.Text = Robot.Weight.Length.ToString("0.000");
					}
					m_loading = false;
				} else {
					Robot.Weight.DataRcvdFromController = false;
				}
				SaveWeight = result;
			}
			return SaveWeight;
		}

		/// <summary>
		/// All six limit boxes must be filled and must parse as Single before any limit is
		/// assigned. Each value is then parsed again with the same current-culture rules and
		/// written in one Write call.
		/// </summary>
		bool SaveXYZLim()
		{
			bool result;
			float testResult;

			bool SaveXYZLim;

			if (string.IsNullOrEmpty(txtMinX.Text) || string.IsNullOrEmpty(txtMaxX.Text)
				 || string.IsNullOrEmpty(txtMinY.Text) || string.IsNullOrEmpty(txtMaxY.Text)
				 || string.IsNullOrEmpty(txtMinZ.Text) || string.IsNullOrEmpty(txtMaxZ.Text)) {
				ecCore.MsgBox(CCaptions.GetCaption(3116));
				SaveXYZLim = false;
				return SaveXYZLim;
			}
			result = true;
			if (!Single.TryParse(txtMinX.Text, out testResult)) {
				result = false;
			} else if (!Single.TryParse(txtMaxX.Text, out testResult)) {
				result = false;
			} else if (!Single.TryParse(txtMinY.Text, out testResult)) {
				result = false;
			} else if (!Single.TryParse(txtMaxY.Text, out testResult)) {
				result = false;
			} else if (!Single.TryParse(txtMinZ.Text, out testResult)) {
				result = false;
			} else if (!Single.TryParse(txtMaxZ.Text, out testResult)) {
				result = false;
			}
			if (result == false) {
				ecCore.MsgBox(CCaptions.GetCaption(3083));
				SaveXYZLim = false;
				return SaveXYZLim;
			}
			Robot.XYZLim.MinX = Single.Parse(txtMinX.Text);
			Robot.XYZLim.MaxX = Single.Parse(txtMaxX.Text);
			Robot.XYZLim.MinY = Single.Parse(txtMinY.Text);
			Robot.XYZLim.MaxY = Single.Parse(txtMaxY.Text);
			Robot.XYZLim.MinZ = Single.Parse(txtMinZ.Text);
			Robot.XYZLim.MaxZ = Single.Parse(txtMaxZ.Text);
			result = Robot.XYZLim.Write();
			if (result == false) {
				Robot.XYZLim.DataRcvdFromController = false;
			}
			SaveXYZLim = result;
			return SaveXYZLim;
		}

		/// <summary>
		/// Selects the combo item equal to the robot's current arm. The items are boxed ints added
		/// by LoadCmbArm, hence the cast. If no item matches, the selection is left as it was.
		/// </summary>
		void SetCurrArm()
		{
			for (int ix = 0; ix < cmbArm.Items.Count; ix++) {
				if ((int)cmbArm.Items[ix] == Robot.Arm.CurrentArm) {
					// IgnoreSelectionChange is raised only around the assignment, so this
					// programmatic selection is flagged for the combo's selection-change handling.
					cmbArm.IgnoreSelectionChange = true;
					cmbArm.SelectedIndex = ix;
					cmbArm.IgnoreSelectionChange = false;
					break;
				}
			}
		}

		void SetCurrEcp()
		{
			for (int ix = 0; ix < cmbECP.Items.Count; ix++) {
				if ((int)cmbECP.Items[ix] == Robot.Ecp.CurrentEcp) {
					cmbECP.IgnoreSelectionChange = true;
					cmbECP.SelectedIndex = ix;
					cmbECP.IgnoreSelectionChange = false;
					break;
				}
			}
		}

		void SetCurrLocal()
		{
			for (int ix = 0; ix < cmbLocal.Items.Count; ix++) {
				if ((int)cmbLocal.Items[ix] == Robot.Local.CurrentLocal) {
					cmbLocal.IgnoreSelectionChange = true;
					cmbLocal.SelectedIndex = ix;
					cmbLocal.IgnoreSelectionChange = false;
					break;
				}
			}
		}

		void SetCurrTool()
		{
			for (int ix = 0; ix < cmbTool.Items.Count; ix++) {
				if ((int)cmbTool.Items[ix] == Robot.Tool.CurrentTool) {
					cmbTool.IgnoreSelectionChange = true;
					cmbTool.SelectedIndex = ix;
					cmbTool.IgnoreSelectionChange = false;
					break;
				}
			}
		}

		/// <summary>
		/// Checks the enabled jog-distance boxes and sends all six stored distances to the
		/// controller. Disabled boxes are skipped, so their entries in m_jogDists keep their
		/// earlier values.
		/// </summary>
		bool SetJogDist()
		{
			int temp;
			bool result;
			string errMsg = null;
			float[] jogDist = null;
			bool SetJogDist;

			errMsg = null;
			result = true;
			jogDist = new float[6];
			for (temp = 0; temp < 6; temp++) {
				// First pass: any enabled box left empty fails the whole check with caption 377.
				if (m_txtJogDist[temp].Enabled && string.IsNullOrEmpty(m_txtJogDist[temp].Text)) {
					result = false;
				}
			}
			if (!result) {
				errMsg = CCaptions.GetCaption(377);
			} else {
				// Second pass: each enabled value must parse, must be nonzero, and must not exceed
				// the maximum for the current JogDistSelection (1, 2 or 3). The limit message is
				// built from a caption plus that maximum.
				for (temp = 0; temp < 6; temp++) {
					if (m_txtJogDist[temp].Enabled) {
						if (!Single.TryParse(m_txtJogDist[temp].Text, out jogDist[temp])) {
							errMsg = CCaptions.GetCaption(3337);
							result = false;
						} else if (jogDist[temp] == 0) {
							errMsg = CCaptions.GetCaption(377);
							result = false;
							break;
						} else if (Robot.JogDistSelection == 1) {
							if (jogDist[temp] > Module1.MaxJogDist1) {
								errMsg = string.Format(CCaptions.GetCaption(470),
									 CCaptions.GetCaption(493), Module1.MaxJogDist1);
								result = false;
								break;
							}
						} else if (Robot.JogDistSelection == 2) {
							if (jogDist[temp] > Module1.MaxJogDist2) {
								errMsg = string.Format(CCaptions.GetCaption(470),
									 CCaptions.GetCaption(492), Module1.MaxJogDist2);
								result = false;
								break;
							}
						} else if (Robot.JogDistSelection == 3) {
							if (jogDist[temp] > Module1.MaxJogDist3) {
								errMsg = string.Format(CCaptions.GetCaption(470),
									 CCaptions.GetCaption(491), Module1.MaxJogDist3);
								result = false;
								break;
							}
						}
						if (!result) {
							break;
						}
						m_jogDists[temp] = jogDist[temp];
					}
				}
			}

			if (!result) {
				ecCore.MsgBox(errMsg);
				SetJogDist = false;
				return SetJogDist;
			}
			// The whole m_jogDists array is sent, and m_jogDistChanged is cleared only when the
			// controller returns 0.
			int rc = Robot.Controller.SetJogDistValues(m_jogDists);
			if (rc == 0) {
				m_jogDistChanged = false;
			}
			SetJogDist = (rc == 0);
			return SetJogDist;
		}

		/// <summary>
		/// Builds a SPEL command for one point. A defined point 5 named ab"c sends
		/// P5=&lt;coordinates&gt;; PLABEL 5, "abc", and an undefined point 5 sends PDEL 5. Returns
		/// the controller's result code.
		/// </summary>
		int SetPoint(beldaNor.CRobotPoint point)
		{
			int result;
			string pointStr = null;
			string cmdStr = null;
			int SetPoint;
			pointStr = null;
			cmdStr = null;

			if (point.Defined) {
				pointStr = point.GetXYString(true, Robot.Type);
				// A null name becomes an empty label, and double quotes are removed so the name
				// cannot end the quoted label early.
				string label = (point.Name ?? "").Replace("\"", "");
				cmdStr =string.Format("P{0}={1}; PLABEL {0}, \"{2}\"", 
					point.Number, pointStr, label);
			} else {
				cmdStr = string.Format("PDEL {0}", point.Number);
			}
			result = AppMain.Controller.ExecSPELCmd(cmdStr, true, false, 5000);
			// Code 7021 is treated as success; any other nonzero code is shown as an error message
			// built by the controller.
			if (result == 7021) {
				result = 0;
			} else if (result != 0) {
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(result, AppMain.Controller.ErrorJoint));
			}
			// The simulator is told about the change, together with the current point file name,
			// only on success.
			if (result == 0) {
				AppMain.Simulator.RCPointChanged(1, m_currPointFile.FileName, point);
			}
			SetPoint = result;
			return SetPoint;
		}
	}
}
