using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Design;
using ecRagVSClass = System.Windows.Forms.VScrollBar;
using ecRagHSClass = System.Windows.Forms.HScrollBar;
using System.Runtime.Serialization.Formatters.Soap;
using ecCalibClass = jalmeTix.CCalib;
using ecRadioButton = beldaNor.ecRadioButton;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinToolbars;
using System.Linq;
using Infragistics.Win.UltraWinTabControl;
using beldaNor;

namespace jalmeTix
{
	public partial class ctlVisionGuide : UserControl
	{
		# region "Event Handlers"
		private void btnCalibrate_Click(object sender, EventArgs e)
		{
			// Only go forward on guaranteed write access (or if already has it).
			CVision vision = Vision;
			if (vision.CheckReadOnly())
				return;

			ecCalibClass calib = vision.CurrentCalib;

			// Fixed cameras skip the speed and acceleration confirmation; all others must be
			// confirmed because the robot moves during calibration.
			if (calib.CameraOrientation == ecCalibClass.ECameraOrientation.FixedDownward ||
				calib.CameraOrientation == ecCalibClass.ECameraOrientation.FixedUpward ||
				Utils.AskYesNo(string.Format(CCaptions.GetCaption(1105), calib.RobotSpeed, calib.RobotAccel)) != DialogResult.No)
			{
				// Save button location.
				Point loc = btnAbort.Location;

				// Move controls around.
				ShowPrompt(true);
				lblPrompt.Text = CCaptions.GetCaption(3174);
				btnRunSequence.Visible = false;
				lblCycles.Visible = false;
				txtCycles.Visible = false;
				btnStep.Visible = false;
				int mid = gboxRun.Width / 2;
				btnAbort.Left = mid - btnAbort.Width / 2;
				btnAbort.Enabled = true;

				// Disable other items.
				tabVision.Enabled = false;
				dgCalProps.Enabled = false;

				// Backup current state.
				calib.SaveState();

				// Load new values.
				frmCalComplete frmCalDlg = new frmCalComplete(calib);
				// Old values must be loaded before the run overwrites the calibration so the
				// dialog can show both.
				frmCalDlg.LoadOldValues();

				// Make sure any selected objects are deselected and do not show handles while calibrating.
				vision.Mouse.HideSizeHandles();
				// Object 0 means no object is active.
				vision.Mouse.ActiveObject = 0;

				// Turn off trail update.
				vision.ShowLive = false;
				// Live video is off for the run and is turned back on after the camera is restored
				// below.
				bool newCalRecieved = calib.RunCalibration();
				if (newCalRecieved)
				{
					frmCalDlg.LoadNewValues();
					// A calibration counts only if it finished and the user accepted it in the
					// dialog.
					newCalRecieved = frmCalDlg.ShowDialog() == DialogResult.OK;
				}
				if (newCalRecieved == true)
				{
					// User clicked OK - update the calibration.
					// Set that calibration completed successfully.
					calib.CalComplete = true;
					calib.SendCalData();
				}
				else
				{
					// Calibration failed or user aborted, just read back old values.
					calib.RestoreState();
				}

				// Calibration may switch cameras, so the current sequence and its camera are
				// reapplied from the combo.
				if (cmbSeq.Items.Count > 0)
				{
					vision.CurrentSequence = vision[cmbSeq.Text];
				}

				if (vision.CurrentSequence != null)
					vision.CurrentCamera = vision.CurrentSequence.Camera;

				vision.ShowLive = true;

				// Reanable other items.
				tabVision.Enabled = true;
				dgCalProps.Enabled = true;

				// Reset controls.
				ShowPrompt(false);
				// The abort button was centred for calibration; its saved location is restored
				// here.
				btnAbort.Location = loc;
				btnAbort.Enabled = false;
				btnRunSequence.Visible = true;
				lblCycles.Visible = true;
				txtCycles.Visible = true;
				btnStep.Visible = true;

				// Update fields.
				UpdateCalResults();

			}
		}

		private void ctlVisionGuide_KeyDown(object sender, KeyEventArgs e)
		{
			// Only a bare Ctrl with plus or minus zooms; Shift or Alt combinations are ignored.
			if (e.Control && !e.Shift && !e.Alt)
			{
				ComboBoxTool zoomCombo;
				// The model view and the image view have separate zoom lists.
				if (m_showingModel)
					zoomCombo = (ComboBoxTool)tbarMgrVision.Tools["ZoomModel"];
				else
					zoomCombo = (ComboBoxTool)tbarMgrVision.Tools["Zoom"];
				if (e.KeyCode == Keys.Add)
				{
					int numStrings = zoomCombo.ValueList.ValueListItems.Count;
					// Check to see we aren't already zoomed to the maximum.
					if (zoomCombo.SelectedIndex < numStrings - 1)
						zoomCombo.SelectedIndex++;
				}
				else if (e.KeyCode == Keys.Subtract) // Zoom OUT
				{
					// Check to see if we aren't zoomed all the way out.
					if (zoomCombo.SelectedIndex > 0)
						zoomCombo.SelectedIndex--;
				}
			}
		}

		private void tabVision_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
		{
			switch (e.Tab.Index)
			{
				case 0: // Sequence tab
					m_helpID = TeltaVikHelpIDs.None;
					break;
				case 1: // Object tab
					m_helpID = TeltaVikHelpIDs.None;
					break;
				case 2: // Calibration tab
					m_helpID = TeltaVikHelpIDs.None;
					break;
				case 3: // Jog robot tab
					m_helpID = TeltaVikHelpIDs.None;
					// The jog and robot tabs can refuse to open; the previous tab is then selected
					// again.
					if (!InitJogTab())
					{
						tabVision.SelectedTab = e.PreviousSelectedTab;
					}
					break;
				case 4: // Robot tab
					m_helpID = TeltaVikHelpIDs.None;
					if (!InitRobotTab())
					{
						tabVision.SelectedTab = e.PreviousSelectedTab;
					}
					break;
				default:
					break;
			}
		}

		private void picVision_EraseBackground(System.Object sender, System.EventArgs e)
		{
			CVision vision = Vision;
			// Only repaint here when no live video would draw over the image.
			if (vision.OffLineMode || (!vision.ShowLive && vision.DisplayHwnd == picVision.hWnd))
			{
				vision.PaintImage();
			}
		}

		private void picVision_MouseDownEvent(System.Object sender, AxDorteZo._DRcsvideoEvents_MouseDownEvent e)
		{
			m_helpID = TeltaVikHelpIDs.None;
			if (Vision.CheckReadOnly())
				return; // Ignore button presses if no write access.
			// Mouse editing is ignored while tasks run or calibration points are being taught.
			if (Vision.AllTasksStopped && !Vision.TeachingCalPoints)
			{
				// Refresh the image unless it is frozen or the model is shown.
				if (!m_showingModel && !IsToolbarItemChecked("Freeze"))
				{
					CVisionSequence sequence = Vision.CurrentSequence;
					if (sequence != null && sequence.ImageSource == CVisionSequence.EImageSource.Camera)
					{
						Vision.ShowLive = true;
					}
					else if (sequence != null)
					{
						sequence.Snapshot();
						Vision.NewVideoReady = true;
					}
				}

				// The video control reports buttons as 1, 2 and 4; other values map to no button.
				MouseButtons button = (MouseButtons)0;
				switch (e.button)
				{
					case 1: // Left.
						button = MouseButtons.Left;
						break;
					case 2: // Right.
						button = MouseButtons.Right;
						break;
					case 4: // Middle.
						button = MouseButtons.Middle;
						break;
				}
				// Just drawing a new object.
				if (m_newObjectType == EObjectTypes.None)
				{
					Vision.Mouse.PicturteltaVik_MouseDown(button, e.x, e.y, (int)EObjectTypes.None);
				}
			}
		}

		private void picVision_MouseMoveEvent(System.Object sender, AxDorteZo._DRcsvideoEvents_MouseMoveEvent e)
		{

			CVision vision = Vision;
			if (vision.AllTasksStopped && !vision.TeachingCalPoints)
			{
				MouseButtons button = (MouseButtons)0;
				switch (e.button)
				{
					case 1: // Left.
						button = MouseButtons.Left;
						break;
					case 2: // Right.
						button = MouseButtons.Right;
						break;
					case 4: // Middle.
						button = MouseButtons.Middle;
						break;
				}
				// Just drawing a new object.
				if (m_newObjectType == EObjectTypes.None)
				{
					vision.Mouse.PicturteltaVik_MouseMove(button, e.x, e.y);
				}

			}
		}

		private void picVision_MouseUpEvent(System.Object sender, AxDorteZo._DRcsvideoEvents_MouseUpEvent e)
		{
			CVision vision = Vision;
			if (vision.AllTasksStopped && !vision.TeachingCalPoints)
			{
				MouseButtons button = (MouseButtons)0;
				switch (e.button)
				{
					case 1: // Left.
						button = MouseButtons.Left;
						break;
					case 2: // Right.
						button = MouseButtons.Right;
						break;
					case 4: // Middle.
						button = MouseButtons.Middle;
						break;
				}
				// Create a new object.
				vision.Mouse.PicturteltaVik_MouseUp(button, e.x, e.y, m_newObjectType);
				if (m_newObjectType != EObjectTypes.None)
				{
					// Update results for new object.
					dgObjProps.Row = -1;
					dgObjResults.Row = -1;
					AppendObjectList();
					m_newObjectType = EObjectTypes.None;

					bool enabled = m_copyObject != null;
					raise_ClipboardChanged(this, new beldaNor.ClipboardChangedEventArgs(true, enabled));
					SetCursor("");
				}
				else if (vision.Mouse.ActiveObject > 0) // Else select a new object.
				{
					// Active object numbers start at 1, while combo indexes start at 0.
					cmbObj.SelectedIndex = vision.Mouse.ActiveObject - 1;

					// Switch to object tab if it's not open.
					tabVision.SelectedTab = tabVision.Tabs[1];
					bool enabled = m_copyObject != null;
					raise_ClipboardChanged(this, new beldaNor.ClipboardChangedEventArgs(true, enabled));
				}
				UpdateHistoButton();
				UpdateStatsButton();
			}
		}

		private void tbarMgrVision_AfterToolCloseup(System.Object sender, ToolDropdownEventArgs e)
		{
		}

		private void vsVideo_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			UpdateVertScroll();
		}


		private void hsVideo_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			UpdateHorizScroll();
		}

		private void hsVideo_ValueChanged(System.Object sender, System.EventArgs e)
		{
			UpdateHorizScroll();
		}

		private void vsVideo_ValueChanged(System.Object sender, System.EventArgs e)
		{
			UpdateVertScroll();
		}

		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
			ShowCalTeachPoints(false);
		}

		private void btnFinish_Click(System.Object sender, System.EventArgs e)
		{
			Vision.CurrentCalib.PointsTaught = true;
			btnCalibrate.Enabled = true;
			Vision.CurrentCalib.SaveCalPoints();
			UpdateCalResults();

			// Close the teach points panel.
			ShowCalTeachPoints(false);
		}

		private void btnTeachPoint_Click(System.Object sender, System.EventArgs e)
		{
			// Get robot's current point.
			ecCalibClass calib = Vision.CurrentCalib;

			// For cameras mounted mobile on the robot, perform the stuff for step 3 & 4 with the camera tool.
			int robotArm, robotTool;
			// Steps 3 and 4 of the teach wizard use the mobile camera's arm and tool when the
			// camera rides on the robot; steps 1 and 2 always use the calibration's own arm and
			// tool.
			if (m_calTeachCurrStep > 2 && calib.IsMobile)
			{
				robotArm = calib.MobileCameraArm;
				robotTool = calib.MobileCameraTool;
			}
			else
			{
				robotArm = calib.RobotArm;
				robotTool = calib.RobotTool;
			}

			beldaNor.CRobotPoint robotPoint = new beldaNor.CRobotPoint();
			int ret = Vision.RCIF.GetCurrPos(1, robotArm, robotTool, calib.RobotLocal, robotPoint);
			if (ret != 0)
			{
				Utils.MsgBox(Vision.RCIF.GetErrorMsg(ret), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else
			{
				if (calib.CameraOrientation == ecCalibClass.ECameraOrientation.FixedDownward)
				{
					// For fixed downward cameras odd steps record a fresh point and the following
					// even step averages it with a second position.
					if ((m_calTeachCurrStep % 2) == 0)
					{
						// point 2 increment.
						calib[m_calTeachPointIndex].X = (robotPoint.X - calib[m_calTeachPointIndex].X) * 0.5 + calib[m_calTeachPointIndex].X;
						calib[m_calTeachPointIndex].Y = (robotPoint.Y - calib[m_calTeachPointIndex].Y) * 0.5 + calib[m_calTeachPointIndex].Y;
					}
					else
					{
						// point 1 change.
						calib[m_calTeachPointIndex].Copy(robotPoint);
					}
				}
				else
				{
					// Index 0 is the reference point and is set only by the step switch below, so
					// it is not overwritten here.
					if (m_calTeachPointIndex > 0)
						calib[m_calTeachPointIndex].Copy(robotPoint);

					switch (m_calTeachCurrStep)
					{
						case 1:
							// Reference point.
							calib[0].Copy(robotPoint);
							// If using one point ref and the robot is mobile, leave it in the cam arm/tool. 
							if (calib.TwoPointRef == false && calib.IsMobile)
								Vision.RCIF.ExecRobotCmd(string.Format("ARM {0};TOOL {1}", calib.MobileCameraArm, calib.MobileCameraTool), false, true, 3000);
							break;
						case 2:
							// Two point refference.
							calib[0].X = (robotPoint.X - calib[0].X) * 0.5 + calib[0].X;
							calib[0].Y = (robotPoint.Y - calib[0].Y) * 0.5 + calib[0].Y;
							if (calib.IsMobile)
								Vision.RCIF.ExecRobotCmd(string.Format("ARM {0};TOOL {1}", calib.MobileCameraArm, calib.MobileCameraTool), false, true, 3000);
							break;
					}
				}

				// Everything looks good, consider this step taught.
				m_calTeachStepsTaught[m_calTeachCurrStep] = true;

				// Move to next step.
				btnNext_Click(sender, e);
			}
		}

		private void btnNext_Click(System.Object sender, System.EventArgs e)
		{
			// Don't allow next on the last step.
			if (m_calTeachCurrStep < m_calTeachLastStep)
			{
				ecCalibClass calib = Vision.CurrentCalib;
				switch (calib.CameraOrientation)
				{
					case ecCalibClass.ECameraOrientation.FixedDownward:
						if (calib.TwoPointRef)
							m_calTeachCurrStep = m_calTeachCurrStep + 1;
						else
							m_calTeachCurrStep = m_calTeachCurrStep + 2;
						break;
					case ecCalibClass.ECameraOrientation.FixedUpward:
						// No special cases for fixed upward - just increase by one.
						m_calTeachCurrStep = m_calTeachCurrStep + 1;
						break;
					default:
						// If the calibration type is one point, increase the increment so the wizard
						// skips step 3.
						if (m_calTeachCurrStep == 1 && !calib.TwoPointRef)
							m_calTeachCurrStep = 2;
						m_calTeachCurrStep = m_calTeachCurrStep + 1;
						break;
				}

				btnBack.Enabled = true;

				// Determine if next step is the final step.
				if (m_calTeachCurrStep == m_calTeachLastStep)
				{
					btnFinish.Enabled = true;
					btnNext.Enabled = false;
					btnTeachPoint.Enabled = false;
				}
				else
				{
					// Next is only offered for steps already taught, so the wizard cannot pass a
					// step with no point.
					btnNext.Enabled = m_calTeachStepsTaught[m_calTeachCurrStep];
				}
			}

			// Update controls.
			UpdateCalTeachPrompt();
		}

		private void btnBack_Click(System.Object sender, System.EventArgs e)
		{
			if (m_calTeachCurrStep > 1)
			{
				ecCalibClass calib = Vision.CurrentCalib;
				switch (calib.CameraOrientation)
				{
					case ecCalibClass.ECameraOrientation.FixedDownward:
						if (calib.TwoPointRef)
							m_calTeachCurrStep = m_calTeachCurrStep - 1;
						else
							m_calTeachCurrStep = m_calTeachCurrStep - 2;
						break;
					case ecCalibClass.ECameraOrientation.FixedUpward:
						{
							int temp = m_calTeachCurrStep - 1;
							m_calTeachCurrStep = temp;
							// skip step 3.
							if (temp == 3)
								m_calTeachCurrStep = 1;
							break;
						}
					default:
						// Reverses the skip of step 2 that Next makes for a one point reference,
						// landing on step 1.
						if (m_calTeachCurrStep == 3 && !calib.TwoPointRef)
							m_calTeachCurrStep = 2;

						m_calTeachCurrStep = m_calTeachCurrStep - 1;
						break;
				}
			}

			// Set controls enables.
			if (m_calTeachCurrStep == 1)
				btnBack.Enabled = false;
			UpdateCalTeachPrompt();
			btnFinish.Enabled = false;
			btnNext.Enabled = m_calTeachStepsTaught[m_calTeachCurrStep];
			btnTeachPoint.Enabled = true;
		}

		private void cmbJogMode_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// If distance selection if custom, set distance w/o waiting on mouse up.
			if (m_jogDistChanged)
				SetJogDist();
			int jogMode = ((SListItem)cmbJogMode.SelectedItem).Value;
			Vision.RCIF.JogMode = jogMode;

			ERobotType type = Vision.RCIF.RobotType;
			// Jog mode 1 is joint mode; every other mode uses Cartesian axes.
			if (jogMode != 1) // Not joint mode.
			{
				lblJogDist1.Text = "X (mm)";
				lblJogDist2.Text = "Y (mm)";
				lblJogDist3.Text = "Z (mm)";
				lblJogDist4.Text = "U (deg)";
				lblJogDist5.Text = "V (deg)";
				lblJogDist6.Text = "W (deg)";

				// Layout jog buttons correctly for cartesian mode.
				btnJogUp.Location = m_jogUpLocation;
				btnJogUp.ImageIndex = 0;
				btnJogUp.Enabled = true;
				btnJogDown.Location = m_jogDownLocation;
				btnJogDown.ImageIndex = 1;
				btnJogDown.Enabled = true;
				btnJogLeft.Location = m_jogLeftLocation;
				btnJogLeft.ImageIndex = 2;
				btnJogLeft.Enabled = true;
				btnJogRight.Location = m_jogRightLocation;
				btnJogRight.ImageIndex = 3;
				btnJogRight.Enabled = true;
				btnJogZPlus.ImageIndex = 0;
				btnJogZMinus.ImageIndex = 1;
				btnJogZPlus.Text = "+Z";
				btnJogZMinus.Text = "-Z";
				btnJogZPlus.Enabled = true;
				btnJogZMinus.Enabled = true;

				btnJogUPlus.Text = "+U";
				btnJogUPlus.Enabled = Vision.RCIF[3];
				btnJogUMinus.Text = "-U";
				btnJogUMinus.Enabled = Vision.RCIF[3];

				btnJogVPlus.Text = "+V";
				btnJogVPlus.Enabled = Vision.RCIF[4];
				btnJogVMinus.Text = "-V";
				btnJogVMinus.Enabled = Vision.RCIF[4];

				btnJogWPlus.Text = "+W";
				btnJogWPlus.Enabled = Vision.RCIF[5];
				btnJogWMinus.Text = "-W";
				btnJogWMinus.Enabled = Vision.RCIF[5];

				// Reset any changed distances to defaults.
				UpdateJogPrefs();
			}
			else
			{
				if (type == ERobotType.ROBOGUIDE)
				{
					lblJogDist1.Text = "J1 (mm)";
					lblJogDist2.Text = "J2 (mm)";
				}
				else
				{
					lblJogDist1.Text = "J1 (deg)";
					lblJogDist2.Text = "J2 (deg)";
				}
				if (type == ERobotType.LARGE)
					lblJogDist3.Text = "J3 (deg)";
				else
					lblJogDist3.Text = "J3 (mm)";

				lblJogDist4.Text = "J4 (deg)";
				lblJogDist5.Text = "J5 (deg)";
				lblJogDist6.Text = "J6 (deg)";

				if (type == ERobotType.ROBOGUIDE)
				{
					btnJogUp.ImageIndex = 0;
					btnJogUp.Text = "+J1";
				}
				else
				{
					btnJogUp.ImageIndex = 4;
					btnJogUp.Text = "-J1";
				}
				// In joint mode the first four direction buttons move onto the columns of the U
				// and V buttons, beside the Z buttons.
				btnJogUp.Left = btnJogUPlus.Left;
				btnJogUp.Top = btnJogZPlus.Top;
				btnJogUp.Enabled = Vision.RCIF[0];

				if (type == ERobotType.ROBOGUIDE)
				{
					btnJogLeft.ImageIndex = 1;
					btnJogLeft.Text = "-J1";
				}
				else
				{
					btnJogLeft.ImageIndex = 5;
					btnJogLeft.Text = "+J1";
				}
				btnJogLeft.Left = btnJogUPlus.Left;
				btnJogLeft.Top = btnJogZMinus.Top;
				btnJogLeft.Enabled = Vision.RCIF[0];

				if (type == ERobotType.ROBOGUIDE)
				{
					btnJogRight.ImageIndex = 0;
					btnJogRight.Text = "+J2";
				}
				else
				{
					btnJogRight.ImageIndex = 4;
					btnJogRight.Text = "-J2";
				}
				btnJogRight.Left = btnJogVPlus.Left;
				btnJogRight.Top = btnJogZPlus.Top;
				btnJogRight.Enabled = Vision.RCIF[1];

				if (type == ERobotType.ROBOGUIDE)
				{
					btnJogDown.ImageIndex = 1;
					btnJogDown.Text = "-J2";
				}
				else
				{
					btnJogDown.ImageIndex = 5;
					btnJogDown.Text = "+J2";
				}
				btnJogDown.Left = btnJogVPlus.Left;
				btnJogDown.Top = btnJogZMinus.Top;
				btnJogDown.Enabled = Vision.RCIF[1];

				switch (type)
				{
					case ERobotType.LARGE:
					case ERobotType.SPLIT:
						btnJogZPlus.ImageIndex = 4;
						btnJogZMinus.ImageIndex = 5;
						btnJogZPlus.Text = "-J3";
						btnJogZMinus.Text = "+J3";
						break;
					default:
						btnJogZPlus.ImageIndex = 0;
						btnJogZMinus.ImageIndex = 1;
						btnJogZPlus.Text = "+J3";
						btnJogZMinus.Text = "-J3";
						break;
				}
				btnJogZPlus.Enabled = Vision.RCIF[2];
				btnJogZMinus.Enabled = Vision.RCIF[2];

				btnJogUPlus.Text = "+J4";
				btnJogUPlus.Enabled = Vision.RCIF[3];
				btnJogUMinus.Text = "-J4";
				btnJogUMinus.Enabled = Vision.RCIF[3];

				btnJogVPlus.Text = "+J5";
				btnJogVPlus.Enabled = Vision.RCIF[4];
				btnJogVMinus.Text = "-J5";
				btnJogVMinus.Enabled = Vision.RCIF[4];

				btnJogWPlus.Text = "+J6";
				btnJogWPlus.Enabled = Vision.RCIF[5];
				btnJogWMinus.Text = "-J6";
				btnJogWMinus.Enabled = Vision.RCIF[5];
			}

			// Show the current jog distances.
			if (!m_initializing)
				UpdateJogDistances();
		}

		private void cmbSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Vision.RCIF.JogSpeed = cmbSpeed.SelectedIndex;
		}

		private void optJogDist_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			if (((ecRadioButton)sender).Checked)
			{
				// Grab the press, show the distances.
				UpdateJogDistances();
			}
			else
			{
				// Old one was probably custom distances, save them.
				if (m_jogDistChanged)
					SetJogDist();
			}
		}

		private void txtJogDist_TextChanged(System.Object sender, System.EventArgs e)
		{
			m_jogDistChanged = true;
		}

		private void txtJogDist_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				case '\x03': // Ctrl+C
				case '\b':
				case '\x16': // Ctrl+V
				case '\x18': // Ctrl+X
					// Valid control characters.
					break;
				default:
					// Only digits and the decimal point are valid.
					if (!char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != ".")
						e.KeyChar = '\0';
					break;
			}
		}


		private void btnJog_MouseDown(System.Object sender, MouseEventArgs e)
		{
			// Look for two state jog abort.
			if (m_jogInCycle)
			{
				// The button may have been released outside of the button.
				Vision.RCIF.AbortControllerCommand(true);
				// The button press may have been interuptted, revert the button to it's original state.
				if (m_currJogButton.ImageIndex > 5)
					m_currJogButton.ImageIndex -= 6;
				m_jogInCycle = false;
			}
			else
			{
				if (e.Button == MouseButtons.Left)
				{
					m_currJogButton = (Button)sender;
					Vision.RCIF.JogMouseUp = false;
					m_jogInCycle = true;


					// Check for custom jog dist.
					if (m_jogDistChanged)
						SetJogDist();

					// Turn this button into diabled state.
					// Note: The image list starts at 0 so there is not 'null' image.
					if (m_currJogButton.ImageIndex < 6)
						m_currJogButton.ImageIndex += 6;

					Vision.RCIF.JogSpeed = cmbSpeed.SelectedIndex;

					// This will block until the jog is complete.
					Vision.RCIF.Jog(m_currJogButton);

					// Set this BEFORE re-enableing the button.
					m_jogInCycle = false;
				}
			}
		}

		private void btnJog_MouseUp(object sender, MouseEventArgs e)
		{
			Vision.RCIF.JogMouseUp = true;

			// Turn off the jog (continuous jog distance).
			if (Vision.RCIF.JogDistSelection == 0)
			{
				// The button may have been released outside of the button.
				Vision.RCIF.AbortControllerCommand(true);
				// The button press may have been interuptted, revert the button to it's original state.
				if (m_currJogButton.ImageIndex > 5)
					m_currJogButton.ImageIndex -= 6;

			}
		}

		private void btnChangeOrder_Click(object sender, EventArgs e)
		{
			// Only go forward on guaranteed write access (or if already has it).
			CVision vision = Vision;
			if (vision.CheckReadOnly())
				return;

			frmChangeOrder frm = new frmChangeOrder(Vision);
			// Grid rows start at 0 while step numbers start at 1.
			frm.CurrentStep = this.dgSteps.CurrentRow.Index + 1;
			if (frm.ShowDialog() == DialogResult.OK)
			{
				Vision.CurrentSequence.DrawDesign();
				LoadObjectList(-1);
				LoadStepGrid();
			}
		}

		private void txtCycles_TextChanged(System.Object sender, System.EventArgs e)
		{
			int cycles;
			if (!String.IsNullOrEmpty(txtCycles.Text) &&
				!(int.TryParse(txtCycles.Text, out cycles) && cycles == 1))
			{
				// Yellow marks a cycle count other than 1.
				Color yellowClr = System.Drawing.Color.Yellow;
				txtCycles.BackColor = yellowClr;
			}
			else
			{
				Color whiteClr = System.Drawing.Color.White;
				txtCycles.BackColor = whiteClr;
			}
		}

		private void txtCycles_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Backspace.
			if (e.KeyChar == '\b')
				return; 

			if (!char.IsDigit(e.KeyChar))
			{
				e.KeyChar = '\0';
			}
		}

		private void picVision_KeyDownEvent(object sender, AxDorteZo._DRcsvideoEvents_KeyDownEvent e)
		{
			// Delete removes an object only without Shift; shift is 0 when not held.
			if (e.keyCode == (int)Keys.Delete && e.shift == 0)
			{
				if (Vision.CheckReadOnly())
					return;
				DeleteObject(true);
			}
		}

		private void btnCancelShowModel_Click(object sender, EventArgs e)
		{
			// The second argument is true on cancel and false on OK, telling ShowModel whether to
			// discard changes.
			ShowModel(false, true);
		}

		private void btnOKShowModel_Click(object sender, EventArgs e)
		{
			ShowModel(false, false);
		}
		# endregion
	}
}
