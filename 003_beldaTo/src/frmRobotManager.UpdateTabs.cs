/*
 * Refreshes the robot manager form's grids and controls from the robot's current data, and sets
 * the form up when it loads. The Arms, Boxes and Tools updaters copy each defined entry into its
 * grid row and blank undefined ones. They then enable btnClear only when the active row is defined
 * and its own tab is selected. UpdateGuiCmds and UpdateJogDistances turn control state into
 * enabled menu commands and jog text boxes. WeightDefaults and XYZLimDefaults fill text boxes with
 * controller defaults and report whether the call succeeded. The Load handler does one-time setup
 * guarded by m_loaded, then runs InitializeTabs, sizing and mode-dependent placement, with
 * m_loading true until it ends.
 */
#region NameSpaces

using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

using beldaNor;
using ProgEditLibSh;
using TalbeTo;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;

#endregion NameSpaces

namespace beldaTo
{
	public partial class frmRobotManager : CMyMdiChild
	{
		#region MemberFuncs
		
		/// <summary>
		/// Robot.Arm.Data is read from index 1 while the data table is 0-based, so arm n goes to
		/// row n-1.
		/// </summary>
		private void UpdateArmsTab()
		{
			const bool defined = true;
			System.Data.DataRow row;
			int arm;
			string fmt;

			row = null;
			fmt = "0.000";

			// The loop stops one short of MaxArms, so with MaxArms = 5 arms 1 to 4 fill rows 0 to
			// 3.
			for (arm = 1; arm < AppMain.Controller.MaxArms; arm++)
			{	
				row = m_armDataTable.Rows[arm-1];

				if (Robot.Arm.Data[arm].Defined)
				{
					// Values are shown with three decimals, so 12.5 becomes "12.500".
					row["Parm1"] = Robot.Arm.Data[arm].parm1.ToString(fmt);
					row["Parm2"] = Robot.Arm.Data[arm].parm2.ToString(fmt);
					row["Parm3"] = Robot.Arm.Data[arm].parm3.ToString(fmt);
					row["Parm4"] = Robot.Arm.Data[arm].parm4.ToString(fmt);
					row["Parm5"] = Robot.Arm.Data[arm].parm5.ToString(fmt);
					row["Defined"] = true;
				}
				else
				{
					// Undefined arms get empty strings, so values from an arm that was defined
					// earlier do not stay visible.
					row["Parm1"] = "";
					row["Parm2"] = "";
					row["Parm3"] = "";
					row["Parm4"] = "";
					row["Parm5"] = "";
					const bool defined1 = false;
					row["Defined"] = defined1.ToString();
				}
			}

			// Clear Button is enabled only if the selected row is defined
			if (dgArms.ActiveRow != null)
			{
				// ActiveRow.Index is used directly as a table row index, so the grid rows must
				// stay in the table's order.
				arm = dgArms.ActiveRow.Index;
				row = m_armDataTable.Rows[arm];
				// The tab check keeps Clear off when this refresh runs while a tab other than Arms
				// is shown.
				btnClear.Enabled = ((bool) row["Defined"] == defined) && tabRobotManager.SelectedTab.Index == (int) CRobot.TArmMgrTabs.Arms;
			}

		}


		/// <summary>
		/// Boxes are a fixed range: boxes 1 to 15 fill rows 0 to 14, whatever the controller's
		/// limits.
		/// </summary>
		private void UpdateBoxesTab()
		{
			const bool defined = true;
			System.Data.DataRow row;
			int box;
			string fmt;
			string polarity;


			row = null;
			fmt = "0.000";

			for (box = 1; box < 16; box++)
			{	
				row = m_boxDataTable.Rows[box-1];

				if (Robot.Box.Data[box].Defined)
				{
					row["MinX"] = Robot.Box.Data[box].MinX.ToString(fmt);
					row["MaxX"] = Robot.Box.Data[box].MaxX.ToString(fmt);
					row["MinY"] = Robot.Box.Data[box].MinY.ToString(fmt);
					row["MaxY"] = Robot.Box.Data[box].MaxY.ToString(fmt);
					row["MinZ"] = Robot.Box.Data[box].MinZ.ToString(fmt);
					row["MaxZ"] = Robot.Box.Data[box].MaxZ.ToString(fmt);
					// Polarity 1 shows "On", and any other value, such as 0 or 2, shows "Off".
					if (Robot.Box.Data[box].Polarity == 1)
						polarity = "On";
					else
						polarity = "Off";
					row["Polarity"] = polarity;
					row["Defined"] = true;
				}
				else
				{
					// Undefined boxes get DBNull rather than empty strings, so every cell in the
					// row is null.
					row["MinX"] = DBNull.Value;
					row["MaxX"] = DBNull.Value;
					row["MinY"] = DBNull.Value;
					row["MaxY"] = DBNull.Value;
					row["MinZ"] = DBNull.Value;
					row["MaxZ"] = DBNull.Value;
					row["Polarity"] = DBNull.Value;
					row["Defined"] = false;
				}
			}

			// Clear Button is enabled only if the selected row is defined
			if (dgBoxes.ActiveRow != null)
			{
				box = dgBoxes.ActiveRow.Index;
				row = m_boxDataTable.Rows[box];
				// Clear is enabled only when the selected box is defined and the Boxes tab is
				// shown.
				btnClear.Enabled = ((bool) row["Defined"] == defined) && tabRobotManager.SelectedTab.Index == (int) CRobot.TArmMgrTabs.Boxes;
			}

		}


		/// <summary>
		/// Menu commands are only adjusted while the Inclusions tab is selected; on other tabs the
		/// method returns and leaves them as they were.
		/// </summary>
		private void UpdateGuiCmds()
		{
			bool enable;

			if (tabRobotManager.SelectedTab.Index != (int) CRobot.TArmMgrTabs.Inclusions)
				return;

			// Save, Restore and Select All are switched on when points changed but never switched
			// off here, so they keep their earlier state otherwise.
			if (m_pointsChanged)
			{
				AppMain.EnableGUICommand("FileRestore", true);
				AppMain.EnableGUICommand("FileSave", true);
				AppMain.EnableGUICommand("EditSelectAll", true);
			}

			// Cut and Copy need either selected cell text or whole selected rows in dgPoints.
			enable = dgPoints.TextSelected || dgPoints.RowsSelected;
			AppMain.EnableGUICommand("EditCut", enable);
			AppMain.EnableGUICommand("EditCopy", enable);

			// Paste is decided in order: off when minimized, then, with rows selected, only if the
			// clipboard holds points; otherwise any clipboard text enables it.
			if (WindowState == FormWindowState.Minimized)
			{
				enable = false;
			}
			else if (dgPoints.RowsSelected)
			{
				enable = ecPointEditor.ClipboardHasPoints;
			}
			else if (Clipboard.ContainsData(DataFormats.Text))
			{
				enable = true;
			}
			else
			{
				enable = false;
			}

			AppMain.EnableGUICommand("EditPaste", enable);
		}


		/// <summary>
		/// If no jog option is checked, the selection stays 0 and is still sent to the controller.
		/// m_jogDists must already be allocated with six entries, which the Load handler does.
		/// </summary>
		private void UpdateJogDistances()
		{
			int i;
			int jogDistSelection = 0;

			if (optJogDistContinuous.Checked)
				jogDistSelection = (int) CRobot.EJogDistSelection.Continuous;
			else if (optJogDistLong.Checked)
				jogDistSelection = (int) CRobot.EJogDistSelection.Long;
			else if (optJogDistMedium.Checked)
				jogDistSelection = (int) CRobot.EJogDistSelection.Medium;
			else if (optJogDistShort.Checked)
				jogDistSelection = (int) CRobot.EJogDistSelection.Short;
				
			// The selection is set before reading back, so the values returned match the option
			// just chosen.
			Robot.Controller.SetJogDistSelection(jogDistSelection);
			Robot.Controller.GetJogDistValues(m_jogDists);

			// For a step mode, boxes 1 to 4 are always filled. Boxes 5 and 6 are filled only for
			// XConfigurable or DualArmLinear robots; for other types they keep their previous text
			// and enabled state.
			if (jogDistSelection != (int) CRobot.EJogDistSelection.Continuous)
			{
				// Display values
				for (i=0; i<6; i++)
				{
					if (i < 4 || Robot.Type == ERobotType.XConfigurable || Robot.Type == ERobotType.DualArmLinear)
					{
						m_txtJogDist[i].Text = m_jogDists[i].ToString("0.000");
						m_txtJogDist[i].Enabled = true;
					}
				}
			}
			else
			{
				// Just blank out text boxes if continuous
				for (i=0; i<6; i++)
				{
					m_txtJogDist[i].Text = "";
					m_txtJogDist[i].Enabled = false;
				}
			}

			// The selection is recorded on Robot and the changed flag cleared, so the choice
			// counts as applied.
			Robot.JogDistSelection = jogDistSelection;
			m_jogDistChanged = false;
		}


		private void UpdateToolsTab()
		{
			beldaNor.CRobotPoint pnt = null;
			int tool;
			int maxTool = AppMain.Controller.MaxTools;

			// Any cell edit in progress is ended before the rows are overwritten below.
			dgTools.ExitEditMode();

			// A single point object is reused for every tool, and ClearData resets it each pass so
			// an undefined tool does not keep the previous tool's coordinates in pnt.
			pnt = new CRobotPoint();

			// Tools 1 to maxTool-1 fill rows 0 to maxTool-2, e.g. maxTool = 16 fills rows 0 to 14.
			for (tool = 1; tool < maxTool; tool++)
			{	
				pnt.ClearData();
				pnt.Number = tool;
				pnt.Defined = Robot.Tool.Data[tool].Defined;
				if (pnt.Defined)
				{
					pnt.X = Robot.Tool.Data[tool].x;
					pnt.Y = Robot.Tool.Data[tool].y;
					pnt.Z = Robot.Tool.Data[tool].z;
					pnt.U = Robot.Tool.Data[tool].u;
					pnt.V = Robot.Tool.Data[tool].v;
					pnt.W = Robot.Tool.Data[tool].w;
				}
				dgTools[tool-1] = pnt;
			}

			// A negative ActiveRowIndex means no row is active, and btnClear is then left
			// unchanged.
			if (dgTools.ActiveRowIndex >= 0)
			{
				pnt = dgTools[dgTools.ActiveRowIndex];
				// clear button is enabled only if the selected row IS defined
				btnClear.Enabled = pnt.Defined && (tabRobotManager.SelectedTab.Index == (int) CRobot.TArmMgrTabs.Tools);
			}
		}


		/// <summary>
		/// On success the controller's default weight is shown, multiplied by 2.2 when pounds are
		/// selected, so 10 becomes "22.000". On failure neither text box is touched, and the result
		/// tells the caller which case happened.
		/// </summary>
		private bool WeightDefaults()
		{
			#region Vars

			float weight = 0;
			int rc;
			float length = 0;

			#endregion Vars


			#region Method

			rc = Robot.Controller.GetDefaultWeight(ref weight, ref length);

			if (rc == (int) ERobotErrors.Success)
			{
				if (optWeightLbs.Checked)
					weight = (float) (weight * 2.2f);
				txtWeight.Text = weight.ToString("0.000");

				// Length is filled only for Linear and DualArm robots; for other types txtLength
				// keeps its text.
				if ((Robot.Type == ERobotType.Linear) || (Robot.Type == ERobotType.DualArm))
				{
					txtLength.Text = length.ToString("0.000");
				}
			}

			return rc == (int) ERobotErrors.Success;

			#endregion Method
		}


		/// <summary>
		/// The controller fills six limits in the order min X, max X, min Y, max Y, min Z, max Z.
		/// On failure no text box changes, and false is returned.
		/// </summary>
		private bool XYZLimDefaults()
		{
			#region Vars

			float[] limits = null;
			int stat;

			#endregion Vars
			
			
			#region Method

			limits = new float[6];
			stat = Robot.Controller.GetDefaultXYLim(limits);

			if (stat == (int) ERobotErrors.Success)
			{
				float zMin, zMax, xMax, xMin, yMin, yMax;
				xMin = limits[0];
				txtMinX.Text = xMin.ToString("0.000");
				xMax = limits[1];
				txtMaxX.Text = xMax.ToString("0.000");

				yMin = limits[2];
				txtMinY.Text = yMin.ToString("0.000");
				yMax = limits[3];
				txtMaxY.Text = yMax.ToString("0.000");

				zMin = limits[4];
				txtMinZ.Text = zMin.ToString("0.000");
				zMax = limits[5];
				txtMaxZ.Text = zMax.ToString("0.000");
			}

			return stat == (int) ERobotErrors.Success;

			#endregion Method
		}


		private void frmRobotManager_Load(object sender, System.EventArgs e)
		{
			#region Vars

			int tab;

			// The wait cursor is set only for a non-modal form.
			if (!Modal)
				ecCore.SetCursor( Cursors.WaitCursor );

			RobotManager.Instances.Add(this);

			// m_loading stays true until the last lines of this method.
			m_activated = false;
			m_closing = false;
			m_loading = true;
			m_unloading = false;

			RefreshSettingsOnActivate = false;
			#endregion Vars


			#region MDIChildOnlyVars

			// Everything in this block runs only on the first load. A second load would otherwise
			// subscribe each grid handler again, so each event would call its handler twice.
			if (!m_loaded)
			{
				// m_size starts from RestoreBounds and is widened or shrunk below by language and
				// mode before it is applied to the form.
				m_size = RestoreBounds.Size;
				CCaptions.LoadCaptions(this.Controls);
				m_toolTip = new ToolTip();

				dgTools.DataChanged += new ecPointEditor.DataChangedEventHandler( dgTools_DataChanged );
				dgTools.RowActivated += new ecPointEditor.RowActivatedEventHandler( dgTools_RowActivated );
				dgTools.ValidationError += new ecPointEditor.ValidationErrorEventHandler( dgTools_ValidationError );

				dgLocals.DataChanged += new ecPointEditor.DataChangedEventHandler( dgLocals_DataChanged );
				dgLocals.RowActivated += new ecPointEditor.RowActivatedEventHandler( dgLocals_RowActivated );
				dgLocals.ValidationError += new ecPointEditor.ValidationErrorEventHandler( dgLocals_ValidationError );

				dgECPs.DataChanged += new ecPointEditor.DataChangedEventHandler( dgECPs_DataChanged );
				dgECPs.RowActivated += new ecPointEditor.RowActivatedEventHandler( dgECPs_RowActivated );
				dgECPs.ValidationError += new ecPointEditor.ValidationErrorEventHandler( dgECPs_ValidationError );
				
				dgPoints.DataChanged += new ecPointEditor.DataChangedEventHandler( dgPoints_DataChanged );
				dgPoints.RowActivated += new ecPointEditor.RowActivatedEventHandler( dgPoints_RowActivated );
				dgPoints.SelectionChanged += new ecPointEditor.SelectionChangedEventHandler( dgPoints_SelectionChanged );
				dgPoints.AfterCellUpdate += new ecPointEditor.AfterCellUpdateEventHandler( dgPoints_AfterCellUpdate );
				dgPoints.ReadOnlyEdit += new ecPointEditor.ReadOnlyEditEventHandler( dgPoints_ReadOnlyEdit );
				dgPoints.PointChanged += new ecPointEditor.PointChangedEventHandler( dgPoints_PointChanged );

				dgPlanes.DataChanged += new ecPointEditor.DataChangedEventHandler( dgPlanes_DataChanged );
				dgPlanes.RowActivated += new ecPointEditor.RowActivatedEventHandler( dgPlanes_RowActivated );
				dgPlanes.ValidationError += new ecPointEditor.ValidationErrorEventHandler( dgPlanes_ValidationError );

				// dim and init various arrays
				m_txtJogDist = new TextBox[6];
				// The six boxes pair by index with m_jogDists, which UpdateJogDistances relies on
				// when it loops 0 to 5.
				m_txtJogDist[0] = txtJogDist1;
				m_txtJogDist[1] = txtJogDist2;
				m_txtJogDist[2] = txtJogDist3;
				m_txtJogDist[3] = txtJogDist4;
				m_txtJogDist[4] = txtJogDist5;
				m_txtJogDist[5] = txtJogDist6;
				m_jogDists = new float[6];
				Array.Clear(m_jogDists, 0, 6);


				// In simple mode, every tab from Exclusions to the last is hidden.
				if (ecCore.SimpleMode)
				{
					for (tab = (int) CRobot.TArmMgrTabs.Exclusions; 
						tab < tabRobotManager.Tabs.Count; 
						tab++)
					{
						tabRobotManager.Tabs[tab].Visible = false;
					}
				}
			

				switch (Mode)
				{
						// Full robot manager dialog
						// Modes >= 2 indicate robot mgr is being used to select points from within other windows

					case (int) CRobot.EArmMgrModeSettings.Normal:
						// Free joints are disabled for XConfigurable robots.
						gboxFreeJoints.Enabled = Robot.Type != ERobotType.XConfigurable;

						// In Normal mode, tab size and width depend on the language. For French,
						// the tab control grows by 20 and the form by 24 on Vista or Windows 7, or
						// by 28 otherwise. For English with a French default, both grow by 10.
						switch (ecCore.LangID)
						{
							case ecCore.LangIDs.English:	
								if (AppMain.Preferences.Language.DefaultLangID == ecCore.LangIDs.French)
								{
									tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 30, 88 );
									m_size.Width = m_size.Width + 10;
									tabRobotManager.Width = tabRobotManager.Width + 10;
								}
								else
									tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 30, 78 );
								break;
							case ecCore.LangIDs.French:
								tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 30, 98 );
								m_size.Width = m_size.Width + 20;
								tabRobotManager.Width = tabRobotManager.Width + 20;
								if (ecCore.OperatingSystem == EOperatingSystem.WindowsVista ||
									ecCore.OperatingSystem == EOperatingSystem.Windows7)
								{
									m_size.Width = m_size.Width + 4;
								}
								else
								{
									m_size.Width = m_size.Width + 8;
								}
								break;
							case ecCore.LangIDs.German:
								tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 30, 78 );
								break;
							case ecCore.LangIDs.Italian:
								tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 34, 98 );
								m_size.Width = m_size.Width + 20;
								tabRobotManager.Width = tabRobotManager.Width + 20;
								break;
						}
						break;

					// Load mode shows each tab by position from OprRobotMgr.Tabs, so that list
					// needs at least as many entries as there are tabs. Project permissions then
					// enable teaching, motion, free joints and point deletion.
					case (int) CRobot.EArmMgrModeSettings.LoadMode:
						for (tab = 0; 
							tab < tabRobotManager.Tabs.Count; 
							tab++)
						{
							tabRobotManager.Tabs[tab].Visible = AppMain.Project.OprRobotMgr.Tabs[tab];
						}

						gboxTeachPoint.Enabled = AppMain.Project.OprRobotMgr.AllowTeach;
						gboxExecMotion.Enabled = AppMain.Project.OprRobotMgr.AllowMotionCmds;

						gboxFreeJoints.Enabled = (AppMain.Project.OprRobotMgr.AllowSFree) && Robot.Type != ERobotType.XConfigurable;

						btnDeleteAllPoints.Enabled = AppMain.Project.OprRobotMgr.AllowDeletePoints;
		
						// Same language sizing as Normal mode, except that French here adds no
						// extra operating-system width.
						switch (ecCore.LangID)
						{
							case ecCore.LangIDs.English:	
									if (AppMain.Preferences.Language.DefaultLangID == ecCore.LangIDs.French)
									{
										tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 30, 88 );
										m_size.Width = m_size.Width + 10;
										tabRobotManager.Width = tabRobotManager.Width + 10;
									}
									else
										tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 30, 78 );
									break;
							case ecCore.LangIDs.French:
								tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 30, 98 );
								m_size.Width  = m_size.Width + 20;
								tabRobotManager.Width = tabRobotManager.Width + 20;
								break;
							case ecCore.LangIDs.German:
								tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 30, 78 );
								break;
							case ecCore.LangIDs.Italian:
								tabRobotManager.TabSize = beldaNor.Utils.ScaleSize( 34, 98 );
								m_size.Width  = m_size.Width + 20;
								tabRobotManager.Width = tabRobotManager.Width + 20;
								break;
						}
						break;

					// Both point-picking modes hide every tab after Points and hide the motion and
					// teach groups, leaving only settings and points.
					case (int) CRobot.EArmMgrModeSettings.RobotPoint:
					case (int) CRobot.EArmMgrModeSettings.ToolPoint:
						for (tab = ((int) CRobot.TArmMgrTabs.Points + 1); 
							tab < tabRobotManager.Tabs.Count; 
							tab++)
						{
							tabRobotManager.Tabs[tab].Visible = false;
						}

						gboxExecMotion.Visible = false;
						gboxTeachPoint.Visible = false;

						gboxFreeJoints.Enabled = Robot.Type != ERobotType.XConfigurable;

						// Reposition the tabs
						tabRobotManager.TabOrientation = TabOrientation.TopLeft;
						// Tab 1 is moved before tab 0, so it is shown first.
						tabRobotManager.Tabs[1].Reposition(tabRobotManager.Tabs[0],  RelativePosition.Before);
						tabRobotManager.Location = new Point(4,4);

						// reposition controls/adjust sizes
						tabRobotManager.Height = gboxJogging.Top + gboxJogging.Height + 40; 
						tabRobotManager.Width = tabRobotManager.Width - 78;

                        #region Refresh Some Sizes
                        m_size.Width = m_size.Width - 80;
						m_size.Height = m_size.Height + 20;

						lblPrompt.Top = tabRobotManager.Top + tabRobotManager.Height + 4;
						lblPrompt.Width = tabRobotManager.Width;
						lblPrompt.Visible = true;

						btnTeachPoint.Top = lblPrompt.Top + lblPrompt.Height + 6;
						btnCancel.Top = lblPrompt.Top + lblPrompt.Height + 6;


						// The two buttons sit on either side of the form's centre. With
						// m_size.Width = 600, Teach ends at 296 and Cancel starts at 304.
						btnTeachPoint.Left = (int)(m_size.Width) / 2 - btnTeachPoint.Width - 4;
						btnCancel.Left = (int)(m_size.Width) / 2 + 4;
						btnTeachPoint.Visible = true;
						btnCancel.Visible = true;
						CancelButton = btnCancel;

						// In ToolPoint mode the teach button gets a different caption.
						if (Mode == (int) CRobot.EArmMgrModeSettings.ToolPoint)
							btnTeachPoint.Text = CCaptions.GetCaption(1);
                        #endregion
						break;
				}

				// Captions are assigned by tab-enum index, so the enum order must match the tab
				// order.
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Settings		].Text = CCaptions.GetCaption(797); // Arm Settings
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Points		].Text = CCaptions.GetCaption(132); // Points
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Inclusions	].Text = CCaptions.GetCaption(237); // Inclusions
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Exclusions	].Text = CCaptions.GetCaption(2928); // Exclusions
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Locals		].Text = CCaptions.GetCaption(2929); // Locals
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Tools			].Text = CCaptions.GetCaption(2930); // Tools
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Arms			].Text = CCaptions.GetCaption(2931); // Arms
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Boxes			].Text = CCaptions.GetCaption(2932); // Boxes
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Planes		].Text = CCaptions.GetCaption(3236); // Planes
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.DevicesNet	].Text = CCaptions.GetCaption(3239); // Devicenet
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.ECPs			].Text = CCaptions.GetCaption(2933); // External Control Points
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.ECPsR			].Text = CCaptions.GetCaption(2934); // External Control Points, External Status
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Logging		].Text = CCaptions.GetCaption(247); // Logging
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.ErrorMapping	].Text = CCaptions.GetCaption(2935); // Error Mapping
				tabRobotManager.Tabs[(int) CRobot.TArmMgrTabs.Specifications].Text = CCaptions.GetCaption(253); // Specifications

				// German: Move buttons to accommodate German text
				if (ecCore.LangID == ecCore.LangIDs.German)
				{
					btnApply.Left = 480;
					btnApply.Width = 100;

					btnRestore.Left = 480;
					btnRestore.Width = 100;

					btnClear.Left = 480;
					btnClear.Width = 100;

					btnDefaults.Left = 480;
					btnDefaults.Width = 100;
				}
			} // if (!m_loaded)
			#endregion MDIChildOnlyVars

			// Point files are refreshed only when the form is opened for full management, not for
			// picking a point.
			if (Mode != (int) CRobot.EArmMgrModeSettings.RobotPoint && 
				Mode != (int) CRobot.EArmMgrModeSettings.ToolPoint)
			{
				// Make sure we've got the latest point files if opening this dialog normally
				AppMain.ProjectSync.UpdateAllPointFiles();
			}

			// Tabs are initialized on every load, after the one-time setup.
			InitializeTabs();

			#region DemandLoadSetup
			if (!m_loaded)
			{
				// The computed size is applied at once only in the normal window state. Otherwise
				// it is scaled and m_sizeNotSet marks it as still pending.
				if (WindowState == System.Windows.Forms.FormWindowState.Normal)
				{
					m_sizeNotSet = false;
					Size = m_size;
				}
				else
				{
					m_size = beldaNor.Utils.ScaleSize( m_size.Width, m_size.Height );
					m_sizeNotSet = true;
				}
				beldaNor.Utils.MyPerformScaling( this );
			} 
			#endregion DemandLoadSetup

			// Every mode centres the form and shows Help, except a Normal-mode MDI child.
			switch (Mode)
			{
				case (int) CRobot.EArmMgrModeSettings.Normal:		
					if (!IsMdiChild)
					{
						CenterToScreen();
						HelpButton = true;
					}
					break;

				case (int) CRobot.EArmMgrModeSettings.LoadMode:	
					CenterToScreen();
					HelpButton = true;
					break;

				case (int) CRobot.EArmMgrModeSettings.RobotPoint:	
					CenterToScreen();
					HelpButton = true;
					break;

				case (int) CRobot.EArmMgrModeSettings.ToolPoint:	
					CenterToScreen();
					HelpButton = true;
					break;
			}

			// Execute Motion needs defined points plus permission. Load mode takes that permission
			// from the project, and the other modes take it from the user preference.
			if (Mode == (int) CRobot.EArmMgrModeSettings.LoadMode)
				if (dgPoints.PointsDefined && AppMain.Project.OprRobotMgr.AllowMotionCmds)
					btnExecuteMotion.Enabled = true;
				else
					btnExecuteMotion.Enabled = false;
			else
			{
				if (dgPoints.PointsDefined && AppMain.Preferences.RobotMgr.EnableMotionCommands)
					btnExecuteMotion.Enabled = true;
				else
					btnExecuteMotion.Enabled = false;
			}

			// Point-picking modes open on tab 1, which now comes first. The other modes set the
			// window title instead.
			if (Mode == (int) CRobot.EArmMgrModeSettings.RobotPoint || Mode == (int) CRobot.EArmMgrModeSettings.ToolPoint)
				tabRobotManager.SelectedTab = tabRobotManager.Tabs[1];
			else
				Text = CCaptions.GetCaption(1347);		// Robot Manager;

			tabRobotManager.EndUpdate();

			// A nonzero ParentHwnd is set as this window's owner through GWL_HWNDPARENT.
			if (ParentHwnd != 0)
			{
				beldaNor.Utils.SetWindowLong((int)this.Handle, (int)GetWindowLongData.GWL_HWNDPARENT, ParentHwnd);
			}

			// Setting m_loaded makes later loads skip the one-time blocks above.
			m_loading = false;
			m_loaded = true;
		}

		#endregion
	}
}
