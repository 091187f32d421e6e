using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using beldaNor;

namespace beldaTo
{
	public partial class frmRobotManager : CMyMdiChild
	{
		/// <summary>
		/// Values of Mode that other windows open the manager in; Teach is the point picker
		/// (CRobot.EArmMgrModeSettings.RobotPoint) with the prompt and the Teach and Cancel buttons.
		/// </summary>
		public static class Modes
		{
			public const int Teach = (int)CRobot.EArmMgrModeSettings.RobotPoint;
		}

		#region  Jog And Points Tab Methods

		private void InitJogTab()
		{
			int i;
			// Joints 5 and 6, and so the V and W axes, exist only on six-axis robots.
			bool sixAxes = Robot.Type == ERobotType.SixAxis || Robot.Type == ERobotType.NullRobot;

			RobotManager.FillJogModeCombo(cmbJogMode);
			cmbSpeed.Items.Clear();
			cmbSpeed.Items.Add(CCaptions.GetCaption(2738));
			cmbSpeed.Items.Add(CCaptions.GetCaption(2739));

			btnJogVPlus.Enabled = sixAxes;
			btnJogVMinus.Enabled = sixAxes;
			btnJogWPlus.Enabled = sixAxes;
			btnJogWMinus.Enabled = sixAxes;
			lblJogDist5.Enabled = sixAxes;
			lblJogDist6.Enabled = sixAxes;
			txtJogDist5.Enabled = sixAxes;
			txtJogDist6.Enabled = sixAxes;

			// The motion commands are listed by their SPEL names; the last one used is selected again.
			cmbMotionCmd.Items.Clear();
			foreach (frmExecMotionCmd.EMotionCmd cmd in Enum.GetValues(typeof(frmExecMotionCmd.EMotionCmd)))
				cmbMotionCmd.Items.Add(new SListItem(cmd.ToString(), (int)cmd));
			Robot.LastJogMotionCmd = ecCore.GetUserRegistryValue("RobotManager", "LastJogMotionCmd", cmbMotionCmd.Items[0].ToString());
			i = cmbMotionCmd.FindStringExact(Robot.LastJogMotionCmd);
			cmbMotionCmd.SelectedIndex = (i < 0) ? 0 : i;

			LoadCmbLocal();
			LoadCmbTool();
			LoadCmbArm();
			LoadCmbECP();
			RefreshSettings();

			// Checking the display option sets the position captions and reads the position.
			switch (Robot.JogPosDisplay)
			{
				case 1:
					optPosJoint.Checked = true;
					break;
				case 2:
					optPosPulse.Checked = true;
					break;
				default:
					optPosWorld.Checked = true;
					break;
			}

			// A point is edited on the points tab, so the button is offered only where that tab is.
			m_btnEditPointVisible = tabRobotManager.Tabs[(int)CRobot.TArmMgrTabs.Points].Visible;
			btnEditPoint.Visible = m_btnEditPointVisible;
			UpdateJogPrefs();
			FillJogPointList(false);
		}

		/// <summary>
		/// Lists the project's point files and loads the current one again (the first one when the
		/// current file is not in the project); cmbPointFile_SelectedIndexChanged does the loading.
		/// </summary>
		public void InitPointsTab()
		{
			int index;

			cmbPointFile.Items.Clear();
			foreach (CPointFile file in AppMain.Project.PointFiles)
				cmbPointFile.Items.Add(file.FileName);
			if (cmbPointFile.Items.Count == 0)
				return;

			index = (m_currPointFile == null) ? -1 : cmbPointFile.FindStringExact(m_currPointFile.FileName);
			// The selection handler saves and closes the file it replaces; the same file is loaded
			// again here, not saved over.
			if (index >= 0)
				m_currPointFile = null;
			cmbPointFile.SelectedIndex = Math.Max(index, 0);
		}

		#endregion

		#region  Setting Tab Methods

		private void InitHomeConfigTab()
		{
			int jnt;
			bool sixJoints = Robot.Type == ERobotType.erSixJoints || Robot.Type == ERobotType.erSixJointsN;
			ecComboBox[] cmbHordr = { cmbHordrJ1, cmbHordrJ2, cmbHordrJ3, cmbHordrJ4, cmbHordrJ5, cmbHordrJ6 };
			Control[] joint56 = { lblHordrJ5, cmbHordrJ5, lblHordrJ6, cmbHordrJ6, lblHomeSetJ5, txtHomeSetJ5, lblHomeSetJ6, txtHomeSetJ6 };

			// Item n - 1 of a joint's combo is home step n (SaveHomeConfig); a joint starts in step 1.
			for (jnt = 0; jnt < 6; jnt++)
			{
				cmbHordr[jnt].Items.Clear();
				for (int step = 1; step <= 6; step++)
					cmbHordr[jnt].Items.Add(step.ToString());
				cmbHordr[jnt].SelectedIndex = 0;
			}
			foreach (Control c in joint56)
				c.Enabled = sixJoints;

			RestoreHomeConfig();
		}

		private void InitRangeTab()
		{
			landaRen[] txtRange = { txtRangeMinJ1, txtRangeMaxJ1, txtRangeMinJ2, txtRangeMaxJ2, txtRangeMinJ3, txtRangeMaxJ3,
				txtRangeMinJ4, txtRangeMaxJ4, txtRangeMinJ5, txtRangeMaxJ5, txtRangeMinJ6, txtRangeMaxJ6 };
			Control[] joint56 = { lblRangeJ5, lblRangeToJ5, txtRangeMinJ5, txtRangeMaxJ5, lblRangeJ6, lblRangeToJ6, txtRangeMinJ6, txtRangeMaxJ6 };
			// Joints 5 and 6 are set only on six-joint robots, as in RangeDefaults.
			int joints = (Robot.Type == ERobotType.erSixJoints) ? 6 : 4;

			foreach (landaRen txt in txtRange)
				txt.MaxLength = 9;
			foreach (Control c in joint56)
				c.Enabled = joints == 6;

			bool result = Robot.Range.Read();
			if (result)
			{
				for (int i = 0; i < joints; i++)
				{
					txtRange[2 * i].Text = Robot.Range.Data[i].Min.ToString();
					txtRange[2 * i + 1].Text = Robot.Range.Data[i].Max.ToString();
				}
			}
			// Entered as if the user had, so the read button names the first limit.
			txtRange_Enter(txtRangeMinJ1, null);
		}

		/// <summary>
		/// Like SaveXYZLim: every limit of the robot's joints must be present and a whole number of
		/// pulses before any is stored, so a bad entry leaves the stored ranges untouched.
		/// </summary>
		private bool SaveRange()
		{
			landaRen[] txtRange = { txtRangeMinJ1, txtRangeMaxJ1, txtRangeMinJ2, txtRangeMaxJ2, txtRangeMinJ3, txtRangeMaxJ3,
				txtRangeMinJ4, txtRangeMaxJ4, txtRangeMinJ5, txtRangeMaxJ5, txtRangeMinJ6, txtRangeMaxJ6 };
			int joints = (Robot.Type == ERobotType.erSixJoints) ? 6 : 4;
			int[] pulses = new int[2 * joints];

			for (int i = 0; i < pulses.Length; i++)
			{
				if (string.IsNullOrEmpty(txtRange[i].Text))
				{
					ecCore.MsgBox(CCaptions.GetCaption(3116));
					return false;
				}
				if (!int.TryParse(txtRange[i].Text, out pulses[i]))
				{
					ecCore.MsgBox(CCaptions.GetCaption(3083));
					return false;
				}
			}
			for (int i = 0; i < joints; i++)
			{
				Robot.Range.Data[i].Min = pulses[2 * i];
				Robot.Range.Data[i].Max = pulses[2 * i + 1];
			}
			bool result = Robot.Range.Write();
			if (result == false)
				Robot.Range.DataRcvdFromController = false;
			return result;
		}

		/// <summary>
		/// Reads a row's cells of a setting grid as numbers. An empty or non-numeric cell is reported
		/// (3116, 3083) and gives false.
		/// </summary>
		private static bool ParseRow(DataRow row, string[] columns, double[] values)
		{
			string text;

			for (int i = 0; i < columns.Length; i++)
			{
				text = Convert.ToString(row[columns[i]]);
				if (string.IsNullOrEmpty(text))
				{
					ecCore.MsgBox(CCaptions.GetCaption(3116));
					return false;
				}
				if (!double.TryParse(text, out values[i]))
				{
					ecCore.MsgBox(CCaptions.GetCaption(3083));
					return false;
				}
			}
			return true;
		}

		private bool SaveArch()
		{
			string[] columns = { "Depart Z", "Approach Z" };
			double[] values = new double[2];
			CRobot.SArchData[] data = (CRobot.SArchData[])Robot.Arch.Data.Clone();

			dgArch.PerformAction(UltraGridAction.ExitEditMode, false, false);
			for (int ix = 0; ix < data.Length; ix++)
			{
				if (!ParseRow(m_archDataTable.Rows[ix], columns, values))
					return false;
				data[ix].DepartZ = (float)values[0];
				data[ix].ApproZ = (float)values[1];
			}
			Array.Copy(data, Robot.Arch.Data, data.Length);
			bool result = Robot.Arch.Write();
			if (result == false)
				Robot.Arch.DataRcvdFromController = false;
			return result;
		}

		/// <summary>
		/// Row arm - 1 of the grid holds arm arm (LoadArmData); only defined arms need parameters.
		/// </summary>
		private bool SaveArms()
		{
			string[] columns = { "Parm1", "Parm2", "Parm3", "Parm4", "Parm5" };
			double[] values = new double[5];
			CRobot.SArmData[] data = (CRobot.SArmData[])Robot.Arm.Data.Clone();
			DataRow row;

			dgArms.PerformAction(UltraGridAction.ExitEditMode, false, false);
			for (int arm = 1; arm < AppMain.Controller.MaxArms; arm++)
			{
				row = m_armDataTable.Rows[arm - 1];
				data[arm].Defined = Convert.ToBoolean(row["Defined"]);
				if (!data[arm].Defined)
					continue;
				if (!ParseRow(row, columns, values))
					return false;
				data[arm].parm1 = (float)values[0];
				data[arm].parm2 = (float)values[1];
				data[arm].parm3 = (float)values[2];
				data[arm].parm4 = (float)values[3];
				data[arm].parm5 = (float)values[4];
			}
			Array.Copy(data, Robot.Arm.Data, data.Length);
			bool result = Robot.Arm.Write();
			if (result)
				LoadCmbArm();
			else
				Robot.Arm.DataRcvdFromController = false;
			return result;
		}

		/// <summary>
		/// Row box - 1 of the grid holds box box (LoadBoxData); only defined boxes need limits.
		/// </summary>
		private bool SaveBoxes()
		{
			string[] columns = { "MinX", "MaxX", "MinY", "MaxY", "MinZ", "MaxZ" };
			double[] values = new double[6];
			CRobot.SBoxData[] data = (CRobot.SBoxData[])Robot.Box.Data.Clone();
			DataRow row;

			dgBoxes.PerformAction(UltraGridAction.ExitEditMode, false, false);
			for (int box = 1; box <= 15; box++)
			{
				row = m_boxDataTable.Rows[box - 1];
				data[box].Defined = Convert.ToBoolean(row["Defined"]);
				if (!data[box].Defined)
					continue;
				if (!ParseRow(row, columns, values))
					return false;
				data[box].MinX = values[0];
				data[box].MaxX = values[1];
				data[box].MinY = values[2];
				data[box].MaxY = values[3];
				data[box].MinZ = values[4];
				data[box].MaxZ = values[5];
				data[box].Polarity = (Convert.ToString(row["Polarity"]) == "On") ? 1 : 0;
			}
			Array.Copy(data, Robot.Box.Data, data.Length);
			bool result = Robot.Box.Write();
			if (result == false)
				Robot.Box.DataRcvdFromController = false;
			return result;
		}

		/// <summary>
		/// Copies a point editor row into the fields of a local, tool, ECP or plane.
		/// </summary>
		private static void CopyPoint(CRobotPoint point, out bool defined, out double x, out double y, out double z, out double u, out double v, out double w)
		{
			defined = point.Defined;
			x = point.X;
			y = point.Y;
			z = point.Z;
			u = point.U;
			v = point.V;
			w = point.W;
		}

		/// <summary>
		/// Editor row i - 1 holds ECP i (InitECPsTab).
		/// </summary>
		private bool SaveECPs()
		{
			CRobot.SEcpData[] d = Robot.Ecp.Data;

			dgECPs.ExitEditMode();
			for (int i = 1; i < 16; i++)
				CopyPoint(dgECPs[i - 1], out d[i].Defined, out d[i].x, out d[i].y, out d[i].z, out d[i].u, out d[i].v, out d[i].w);
			bool result = Robot.Ecp.Write();
			if (result)
			{
				dgECPs.Changed = false;
				LoadCmbECP();
			}
			else
				Robot.Ecp.DataRcvdFromController = false;
			return result;
		}

		/// <summary>
		/// Editor row i - 1 holds local i (InitLocalsTab).
		/// </summary>
		private bool SaveLocals()
		{
			CRobot.SLocalData[] d = Robot.Local.Data;

			dgLocals.ExitEditMode();
			for (int i = 1; i < 16; i++)
				CopyPoint(dgLocals[i - 1], out d[i].Defined, out d[i].x, out d[i].y, out d[i].z, out d[i].u, out d[i].v, out d[i].w);
			bool result = Robot.Local.Write();
			if (result)
			{
				dgLocals.Changed = false;
				LoadCmbLocal();
			}
			else
				Robot.Local.DataRcvdFromController = false;
			return result;
		}

		/// <summary>
		/// Editor row i - 1 holds plane i (InitPlanesTab).
		/// </summary>
		private bool SavePlanes()
		{
			CRobot.SPlaneData[] d = Robot.Plane.Data;

			dgPlanes.ExitEditMode();
			for (int i = 1; i < 16; i++)
				CopyPoint(dgPlanes[i - 1], out d[i].Defined, out d[i].x, out d[i].y, out d[i].z, out d[i].u, out d[i].v, out d[i].w);
			bool result = Robot.Plane.Write();
			if (result)
				dgPlanes.Changed = false;
			else
				Robot.Plane.DataRcvdFromController = false;
			return result;
		}

		/// <summary>
		/// Editor row tool - 1 holds tool tool (UpdateToolsTab); all tools are written.
		/// </summary>
		private bool SaveTools()
		{
			CRobot.SToolData[] d = Robot.Tool.Data;

			dgTools.ExitEditMode();
			for (int i = 1; i < AppMain.Controller.MaxTools; i++)
				CopyPoint(dgTools[i - 1], out d[i].Defined, out d[i].x, out d[i].y, out d[i].z, out d[i].u, out d[i].v, out d[i].w);
			bool result = Robot.Tool.Write(-1);
			if (result)
			{
				dgTools.Changed = false;
				LoadCmbTool();
			}
			else
				Robot.Tool.DataRcvdFromController = false;
			return result;
		}

		#endregion
	}
}
