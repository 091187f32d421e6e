/*
 * Refreshes the robot manager form's controls from live robot and controller state and edits its
 * setup tables. UpdateControlPanel, UpdateCurrPos and UpdateJogPrefs read motor, power, e-stop,
 * safeguard, position and permission state and set control text, colour and enabled state.
 * FillJogPointList rebuilds the teach-point combo from the point grid. The Clear methods and
 * ArchDefaults reset one table row, point or field group and then call DataChanged. DataChanged
 * enables Apply and Restore only while m_loading is false, so the refresh methods set m_loading
 * around programmatic changes. InitArchTab builds and binds the arch table, then calls
 * LoadArchData to fill it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using beldaNor;

namespace beldaTo
{
	public partial class frmRobotManager : CMyMdiChild
	{

		/// <summary>
		/// Sets m_loading for the whole refresh so that DataChanged ignores these programmatic
		/// changes. The previous value is saved and restored at the end rather than cleared, so a
		/// refresh that runs during a load keeps the load flag set.
		/// </summary>
		public void UpdateControlPanel()
		{
			bool bOn, b;
			bool wasLoading = m_loading;

			m_loading   = true;

			bOn = Robot.MotorsOn;

			// Motor On is enabled only when the motors are off and neither e-stop nor safeguard is
			// active. For example, with the motors off and the safeguard on, b is false, so both
			// motor buttons end up disabled.
			if(!bOn && !AppMain.Controller.EstopOn && !AppMain.Controller.SafeguardOn)
				b = true;
			else
				b = false;

			btnMotorOn.Enabled = b;
			btnMotorOff.Enabled = bOn;

			// In mode 1 Home also needs the project's AllowHome permission; in other modes it
			// depends only on the motors being on.
			if(Mode == 1)
			{
				if(bOn && ((CProject.SOprRobotMgr)AppMain.Project.OprRobotMgr).AllowHome)
					b = true;
				else
					b = false;

				btnHome.Enabled = b;
			}
			else
			{
				btnHome.Enabled = bOn;
			}

			btnMcal.Enabled = bOn;

			// The free-joint controls are set only for Scara and ScaraS robots; for other types
			// their enabled state is left as it was.
			if(Robot.Type == ERobotType.Scara || 
				Robot.Type == ERobotType.ScaraS)
			{
				if(Mode == 1)
				{
					if(((CProject.SOprRobotMgr)AppMain.Project.OprRobotMgr).AllowSFree && bOn)
						b = true;
					else
						b = false;

					btnFreeAll.Enabled = b;
					btnLockAll.Enabled = b;

					chkFreeJ1.Enabled = b;
					chkFreeJ2.Enabled = b;
					chkFreeJ3.Enabled = b;
					chkFreeJ4.Enabled = b;
				}
				else
				{
					btnFreeAll.Enabled = bOn;
					btnLockAll.Enabled = bOn;

					chkFreeJ1.Enabled = bOn;
					chkFreeJ2.Enabled = bOn;
					chkFreeJ3.Enabled = bOn;
					chkFreeJ4.Enabled = bOn;
				}
			}

			// Highlights the button for the current state and returns the other button to the
			// system colour.
			if(bOn)
			{
				lblMotors.Text = CCaptions.GetCaption(1578);
				lblMotors.ForeColor = System.Drawing.Color.Blue;

				btnMotorOff.UseVisualStyleBackColor = true;
				btnMotorOff.BackColor = System.Drawing.SystemColors.Control;
				btnMotorOn.BackColor = System.Drawing.Color.Yellow;
			}
			else
			{
				lblMotors.Text = CCaptions.GetCaption(1579);
				lblMotors.ForeColor = System.Drawing.Color.Green;

				btnMotorOn.UseVisualStyleBackColor = true;
				btnMotorOn.BackColor = System.Drawing.SystemColors.Control;
				btnMotorOff.BackColor = System.Drawing.Color.LightGreen;
			}

			// Power buttons are usable only with the motors on, and then only the button that
			// would change the current power level is enabled.
			if(Robot.MotorsOn)
			{
				if(Robot.PowerHigh)
					b = false;
				else
					b = true;

				btnPowerHigh.Enabled = b;
				btnPowerLow.Enabled = Robot.PowerHigh;

				if(Robot.PowerHigh)
				{
					lblPower.Text = CCaptions.GetCaption(1580);
					lblPower.ForeColor = System.Drawing.Color.Blue;

					btnPowerLow.UseVisualStyleBackColor = true;
					btnPowerLow.BackColor = System.Drawing.SystemColors.Control;
					btnPowerHigh.BackColor = System.Drawing.Color.Yellow;
				}
				else
				{
					lblPower.Text = CCaptions.GetCaption(1581);
					lblPower.ForeColor = System.Drawing.Color.Green;

					btnPowerHigh.UseVisualStyleBackColor = true;
					btnPowerHigh.BackColor = System.Drawing.SystemColors.Control;

					if(Robot.MotorsOn)
						btnPowerLow.BackColor = System.Drawing.Color.LightGreen;
					else
					{
						btnPowerLow.BackColor = System.Drawing.SystemColors.Control;
						btnPowerLow.UseVisualStyleBackColor = true;
					}
				}
			}
			else
			{
				// With the motors off, the power label shows the same caption as the low-power
				// case, and both power buttons are disabled and neutral.
				lblPower.Text = CCaptions.GetCaption(1581);

				btnPowerHigh.Enabled = false;
				btnPowerLow.Enabled = false;

				btnPowerHigh.UseVisualStyleBackColor = true;
				btnPowerHigh.BackColor = System.Drawing.SystemColors.Control;
				btnPowerLow.UseVisualStyleBackColor = true;
				btnPowerLow.BackColor = System.Drawing.SystemColors.Control;
			}

			// The free-joint checkboxes mirror Robot.SFree for every robot type, and they are
			// written while m_loading is still set.
			chkFreeJ1.Checked = Robot.SFree.Data[0];
			chkFreeJ2.Checked = Robot.SFree.Data[1];
			chkFreeJ3.Checked = Robot.SFree.Data[2];
			chkFreeJ4.Checked = Robot.SFree.Data[3];

			if(AppMain.Controller.EstopOn)
			{
				lblEstop.Text = CCaptions.GetCaption(1573);
				lblEstop.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				lblEstop.Text = CCaptions.GetCaption(1574);
				lblEstop.ForeColor = System.Drawing.Color.Green;
			}

			if(AppMain.Controller.SafeguardOn)
			{
				lblSafeguard.Text = CCaptions.GetCaption(1575);
				lblSafeguard.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				lblSafeguard.Text = CCaptions.GetCaption(1576);
				lblSafeguard.ForeColor = System.Drawing.Color.Green;
			}

			m_loading   = wasLoading;
		}

		/// <summary>
		/// values uses a fixed layout. Entries 0-5 are coordinates, 6 is hand and 7-8 are elbow and
		/// wrist. Entries 9-10 hold the SixAxis joint flags and 11-12 the ScaraS flags. Entries 4
		/// and 5 are formatted and shown only for SixAxis and NullRobot, so the unset slots of strX
		/// never reach a label.
		/// </summary>
		private void UpdateCurrPos(float[] values)
		{
			int i;
			string[] strX = new string[13];

			// Update the X, Y, Z displays.
			for(i = 0;i < 6;i++)
			{
				if(i >= 4 && 
					Robot.Type != ERobotType.SixAxis &&
					Robot.Type != ERobotType.NullRobot)
					continue;

				// Pulse values are shown unformatted; other units get three decimals, so 12.5
				// becomes "12.500".
				if((bool)optPosPulse.Checked == true)
					strX[i] = values[i].ToString();
				else
					strX[i] = values[i].ToString("0.000");
			}

			if(Robot.Type != ERobotType.NullRobot)
			{
				// The float flag is truncated to int; only exactly 1 selects the first text and
				// any other value selects the second.
				if((int)(double)values[6] == 1)
					this.lblHand.Text = "Righty";
				else
					this.lblHand.Text = "Lefty";
			}

			if(Robot.Type == ERobotType.SixAxis)
			{
				if((int)(double)values[7] == 1)
					this.lblElbow.Text = "Above";
				else
					this.lblElbow.Text = "Below";

				if((int)(double)values[8] == 1)
					this.lblWrist.Text = "NoFlip";
				else
					this.lblWrist.Text = "Flip";

				this.lblJ4Flag.Text = ((int)(double)values[9]).ToString();
				this.lblJ6Flag.Text = ((int)(double)values[10]).ToString();
			}
			else if(Robot.Type == ERobotType.ScaraS)
			{
				this.lblJ4Flag.Text = ((int)(double)values[11]).ToString();
				this.lblJ6Flag.Text = ((int)(double)values[12]).ToString();
			}

			lblCurrPos1.Text = strX[0];
			lblCurrPos2.Text = strX[1];
			lblCurrPos3.Text = strX[2];
			lblCurrPos4.Text = strX[3];
			if(Robot.Type == ERobotType.SixAxis ||
				Robot.Type == ERobotType.NullRobot)
			{
				lblCurrPos5.Text = strX[4];
				lblCurrPos6.Text = strX[5];
			}
		}

		/// <summary>
		/// cmbLocal.Text must parse as an integer or int.Parse throws. The controller fills the
		/// 13-slot array that the private overload reads by index.
		/// </summary>
		public void UpdateCurrPos()
		{
			float[] values = new float[13];

			int nLocal = int.Parse(cmbLocal.Text);
			Robot.Controller.GetCurrPos(Robot.JogPosDisplay, nLocal, values);
			UpdateCurrPos(values);
		}

		/// <summary>
		/// Mode 1 takes motion permission from the project settings and other modes from user
		/// preferences. Execute also needs at least one defined point.
		/// </summary>
		public void UpdateJogPrefs()
		{
			// Execute motion part.
			if(Mode == 1)
			{
				gboxExecMotion.Enabled = ((CProject.SOprRobotMgr)AppMain.Project.OprRobotMgr).AllowMotionCmds;
	
				if(dgPoints.PointsDefined &&
					((CProject.SOprRobotMgr)AppMain.Project.OprRobotMgr).AllowMotionCmds)
					btnExecuteMotion.Enabled = true;
				else
					btnExecuteMotion.Enabled = false;
			}
			else
			{
				gboxExecMotion.Enabled = AppMain.Preferences.RobotMgr.EnableMotionCommands;

				if(dgPoints.PointsDefined && AppMain.Preferences.RobotMgr.EnableMotionCommands)
					btnExecuteMotion.Enabled = true;
				else
					btnExecuteMotion.Enabled = false;
			}

			// When JogMode is 1 the jog button labels are not relabelled here.
			if(Robot.JogMode == 1)
				return;

			// Each orientation rotates the X/Y labels around the four buttons: case 0 puts -Y on
			// Up and case 2 puts +Y there. Any other value leaves the labels unchanged.
			switch(AppMain.Preferences.RobotMgr.JogButtonOrientation)
			{

				case 0:
							
					btnJogUp.Text = "-Y";
					btnJogDown.Text = "+Y";
					btnJogLeft.Text = "+X";
					btnJogRight.Text = "-X";
					break;

				case 1:

					btnJogUp.Text = "-X";
					btnJogDown.Text = "+X";
					btnJogLeft.Text = "-Y";
					btnJogRight.Text = "+Y";
					break;

				case 2:

					btnJogUp.Text = "+Y";
					btnJogDown.Text = "-Y";
					btnJogLeft.Text = "-X";
					btnJogRight.Text = "+X";
					break;

				case 3:
					
					btnJogUp.Text = "+X";
					btnJogDown.Text = "-X";
					btnJogLeft.Text = "+Y";
					btnJogRight.Text = "-Y";
					break;

			}	// End switch.
		}

		/// <summary>
		/// s holds the point number of the current selection, and nIndex maps it to that point's
		/// position in the rebuilt list. These differ when points are skipped. For example, with
		/// only P2 and P5 listed and P5 selected, s=5 gives nIndex=1. A point that is no longer
		/// listed falls back to the first item.
		/// </summary>
		private void FillJogPointList(bool keepCurrentSelection)
		{
			int i;
			string label = null;
			CRobotPoint rp = null;
			int n, nIndex = 0, s = -1;

			SListItem li = null;

			if(keepCurrentSelection && cmbTeachPoints.Items.Count > 0)
			{
				s = ((SListItem)(cmbTeachPoints.SelectedItem)).Value;
			}

			// Resets the typed-key buffer and autocomplete because the item list is about to be
			// replaced.
			m_pointListKeyBuf = "";
			cmbTeachPoints.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;

			nIndex = 0;
			cmbTeachPoints.Items.Clear();
			n= 0;
			for(i = 0;i < (ecPointEditor.MAX_POINTS);i++)
			{
				rp = dgPoints[i];
				// In mode 1, undefined points are left out when the project asks to teach defined
				// points only.
				if(Mode == 1 &&
					rp.Defined == false && 
					((CProject.SOprRobotMgr)AppMain.Project.OprRobotMgr).TeachDefinedOnly == true)
					continue;

				// Labels read "P3 - name", or "P3" plus the undefined caption; a defined point
				// with an empty name is just "P3".
				label = "P" + i;
				if(rp.Defined == false)
					label += " - " + CCaptions.GetCaption(3053);
				else if(rp.Name != "")
					label +=  " - " + rp.Name.ToString();

				li = new SListItem(label, i);
				cmbTeachPoints.Items.Add(li);

				if(keepCurrentSelection && s == i)
					nIndex = n;

				n++;
			}

			// Teach follows the enabled state of its group box and Edit follows
			// m_btnEditPointVisible, but only when the list has items.
			if(cmbTeachPoints.Items.Count > 0)
			{
				cmbTeachPoints.SelectedIndex = nIndex;
				btnTeach.Enabled = gboxTeachPoint.Enabled;
				btnEditPoint.Enabled = m_btnEditPointVisible;
			}
			else
			{
				btnTeach.Enabled = false;
				btnEditPoint.Enabled = false;
			}
		}

		/// <summary>
		/// Ends any active cell edit before the rows are rewritten. On a zero result, the 14
		/// defaults fill seven rows as pairs: row i takes depart from fDefArch[2i] and approach
		/// from [2i+1], so row 3 uses [6] and [7]. The table must already have seven rows. On any
		/// other result the rows stay unchanged, yet DataChanged is still called and true is
		/// returned.
		/// </summary>
		private bool ArchDefaults()
		{
			int i;
			float[] fDefArch = new float[14];
			DataRow row = null;

			dgArch.PerformAction(UltraGridAction.ExitEditMode, false, false);

			int result = Robot.Controller.GetDefaultArch(fDefArch);
			if(result == 0)
			{
				dgArch.BeginUpdate();
				for(i = 0;i < 7;i++)
				{
					int n = i * 2;
					row = m_archDataTable.Rows[i];
					row["Depart Z"] = fDefArch[n].ToString("0.00");
					row["Approach Z"] = fDefArch[n + 1].ToString("0.00");

				}
				dgArch.EndUpdate();
			}

			DataChanged();
			return true;
		}

		/// <summary>
		/// Works on dgArms' active row, which must exist. Defined is written as the string form of
		/// false and the parameters become DBNull.
		/// </summary>
		private bool ClearArm()
		{
			DataRow row = null;

			int n = dgArms.ActiveRow.Index;
			row = m_armDataTable.Rows[n];

			row["Defined"] = false.ToString();
			row["Parm1"] = System.Convert.DBNull;
			row["Parm2"] = System.Convert.DBNull;
			row["Parm3"] = System.Convert.DBNull;
			row["Parm4"] = System.Convert.DBNull;
			row["Parm5"] = System.Convert.DBNull;

			btnClear.Enabled = false;

			DataChanged();
			return true;
		}

		private bool ClearBox()
		{
			DataRow row = null;

			int n = dgBoxes.ActiveRow.Index;
			row = m_boxDataTable.Rows[n];

			row["Defined"] = false.ToString();
			row["MinX"] = System.Convert.DBNull;
			row["MaxX"] = System.Convert.DBNull;
			row["MinY"] = System.Convert.DBNull;
			row["MaxY"] = System.Convert.DBNull;
			row["MinZ"] = System.Convert.DBNull;
			row["MaxZ"] = System.Convert.DBNull;
			row["Polarity"] = System.Convert.DBNull;

			btnClear.Enabled = false;

			DataChanged();
			return true;
		}

		/// <summary>
		/// Replaces the point at the active grid index with a newly cleared CRobotPoint through the
		/// grid indexer; ClearLocal, ClearPlane and ClearTool do the same on their own grids.
		/// </summary>
		private bool ClearECP()
		{
			CRobotPoint rp = null;

			int n = dgECPs.ActiveRowIndex;

			rp = new CRobotPoint();
			rp.ClearData();
			dgECPs[n] = rp;

			btnClear.Enabled = false;

			DataChanged();
			return true;
		}

		/// <summary>
		/// Unlike the other Clear methods, this resets the flags on Robot.Homeset directly and
		/// blanks the six joint text boxes.
		/// </summary>
		private bool ClearHomeConfig()
		{
			Robot.Homeset.Defined = false;
			Robot.Homeset.DataRcvdFromController = false;

			txtHomeSetJ1.Text = "";
			txtHomeSetJ2.Text = "";
			txtHomeSetJ3.Text = "";
			txtHomeSetJ4.Text = "";
			txtHomeSetJ5.Text = "";
			txtHomeSetJ6.Text = "";

			btnClear.Enabled = false;

			DataChanged();
			return true;
		}

		private bool ClearLocal()
		{
			CRobotPoint rp = null;

			int n = dgLocals.ActiveRowIndex;

			rp = new CRobotPoint();
			rp.ClearData();
			dgLocals[n] = rp;

			btnClear.Enabled = false;

			DataChanged();
			return true;
		}

		private bool ClearPlane()
		{
			CRobotPoint rp = null;

			int n = dgPlanes.ActiveRowIndex;

			rp = new CRobotPoint();
			rp.ClearData();
			dgPlanes[n] = rp;

			btnClear.Enabled = false;

			DataChanged();
			return true;
		}

		private bool ClearTool()
		{
			CRobotPoint rp = null;

			int n = dgTools.ActiveRowIndex;

			rp = new CRobotPoint();
			rp.ClearData();
			dgTools[n] = rp;

			btnClear.Enabled = false;

			DataChanged();
			return true;
		}

		/// <summary>
		/// While loading, the answer comes from entry 1 of Robot.Arm.Data instead of the grid.
		/// Otherwise it comes from the active row, and with no active row it is false.
		/// </summary>
		private bool CurrentArmDefined()
		{

			if(m_loading)
			{
				return ((CRobot.SArmData)Robot.Arm.Data[1]).Defined;
			}
			
			if(dgArms.ActiveRow == null)
				return false;

			int n = dgArms.ActiveRow.Index;

			DataRow row = m_armDataTable.Rows[n];

			return (bool)row["Defined"];

		}

		private bool CurrentBoxDefined()
		{
			if(m_loading)
			{
				return ((CRobot.SBoxData)Robot.Box.Data[1]).Defined;
			}

			if(dgBoxes.ActiveRow == null)
				return false;

			int n = dgBoxes.ActiveRow.Index;

			DataRow row = m_boxDataTable.Rows[n];

			return (bool)row["Defined"];
		}

		/// <summary>
		/// Marks unsaved edits and enables Apply and Restore; it does nothing while m_loading is
		/// set.
		/// </summary>
		private void DataChanged()
		{
			if(m_loading)
				return;

			m_dataChanged = true;
			btnApply.Enabled = true;
			btnRestore.Enabled = true;
		}

		/// <summary>
		/// Each horder[i] is a bit mask for home step i, with 0x01 for J1 up to 0x20 for J6. Each
		/// joint combo gets the step whose mask holds its bit, and the last match wins. For
		/// example, {0x04, 0x03, ...} puts J3 at step 0 and J1 and J2 at step 1. At least six
		/// entries are read.
		/// </summary>
		private bool HomeConfigDefaults()
		{
			int i;
			int[] horder = null;

			int result = AppMain.Controller.GetDefaultHordr(ref horder);
			
			if(result == 0)
			{
				for(i = 0;i < 6;i ++)
				{
					if((horder[i] & 0x01) != 0)
						cmbHordrJ1.SelectedIndex = i;
					if((horder[i] & 0x02) != 0)
						cmbHordrJ2.SelectedIndex = i;
					if((horder[i] & 0x04) != 0)
						cmbHordrJ3.SelectedIndex = i;
					if((horder[i] & 0x08) != 0)
						cmbHordrJ4.SelectedIndex = i;
					if((horder[i] & 0x10) != 0)
						cmbHordrJ5.SelectedIndex = i;
					if((horder[i] & 0x20) != 0)
						cmbHordrJ6.SelectedIndex = i;
				}
			}

			if(result == 0)
				return true;
			
			return false;
		}

		/// <summary>
		/// Shows four decimals, so 0.005 becomes "0.0050". On a nonzero result the text boxes keep
		/// their old values and false is returned.
		/// </summary>
		private bool InertiaDefaults()
		{
			int result;
			float inertia, eccentricity;
			inertia = eccentricity = 0;

			result = AppMain.Controller.GetDefaultInertia(ref inertia, ref eccentricity);
			if(result == 0)
			{
				txtLoadInertia.Text = inertia.ToString("0.0000");
				txtEccentricity.Text = eccentricity.ToString("0.0000");
			}

			if(result == 0)
				return true;

			return false;
		}

		private void InitArchTab()
		{
			Infragistics.Win.UltraWinGrid.UltraGridColumn uCol = null;
			DataColumn dCol;
			UltraGridBand systemsetBand = null;
			Infragistics.Win.Appearance nameAppearance;
			Infragistics.Win.Appearance nameCenterAppearance = null;
			
			nameAppearance = null;
			dCol = null;

			// For language 2 the arch title is re-laid out left-aligned with a fixed position and
			// size.
			if(ecCore.LangID == 2)
			{
				lblArchTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				lblArchTitle.Left = 32;
				lblArchTitle.Width = 410;
				lblArchTitle.Height = 32;
			}

			// Format the main grid.
			nameCenterAppearance = new Infragistics.Win.Appearance();

			nameAppearance = new Infragistics.Win.Appearance();

			Utils.InitGridAppearance(dgArch);

			m_archDataTable = new DataTable("TableArch");
			// The three columns are added in this order, so band columns 0, 1 and 2 below refer to
			// Arch, Depart Z and Approach Z.
			dCol = new DataColumn("Arch", System.Type.GetType("System.Int32"));
			m_archDataTable.Columns.Add(dCol);

			dCol = new DataColumn("Depart Z", System.Type.GetType("System.String"));
			m_archDataTable.Columns.Add(dCol);

			dCol = new DataColumn("Approach Z", System.Type.GetType("System.String"));
			m_archDataTable.Columns.Add(dCol);

			dgArch.DataSource = m_archDataTable;

			// Get a reference to the UltraGridBand.
			systemsetBand = this.dgArch.DisplayLayout.Bands[0];

			// The Arch number column is centred, narrow and read-only; only the two Z columns can
			// be edited, at most six characters each.
			uCol = systemsetBand.Columns[0];

			nameCenterAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			nameCenterAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			uCol.CellAppearance = nameCenterAppearance;
			uCol.Width = Utils.ScaleX(50);
			uCol.CellActivation = Activation.NoEdit;

			nameAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			nameAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;

			uCol = systemsetBand.Columns[1];
			uCol.Width = Utils.ScaleX(80);
			uCol.CellAppearance = nameAppearance;
			uCol.Header.Caption = CCaptions.GetCaption(546);
			uCol.MaxLength = 6;

			uCol = systemsetBand.Columns[2];
			uCol.Width = Utils.ScaleX(80);
			uCol.CellAppearance = nameAppearance;
			uCol.Header.Caption = CCaptions.GetCaption(547);
			uCol.MaxLength = 6;

			// Robot.Arch.Read() runs before LoadArchData fills the bound table.
			Robot.Arch.Read();

			dgArch.DisplayLayout.Override.HeaderAppearance = nameCenterAppearance;
			dgArch.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			dgArch.DisplayLayout.MaxColScrollRegions = 1;
			dgArch.DisplayLayout.MaxRowScrollRegions = 1;
			dgArch.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Default;
			dgArch.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			dgArch.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
			dgArch.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
			dgArch.DisplayLayout.Override.SelectTypeCol = SelectType.None;
			dgArch.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
			dgArch.DisplayLayout.Override.SelectTypeCell = SelectType.None;
			dgArch.DisplayLayout.Override.MinRowHeight = Utils.ScaleY(20);

			LoadArchData();
			// The height is calculated after the rows are loaded so that the grid fits them.
			dgArch.Height = Utils.CalcGridHeight(dgArch);
		}

	}	// End of class frmRobotManager.

}
