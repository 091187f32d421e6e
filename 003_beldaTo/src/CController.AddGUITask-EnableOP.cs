/*
 * Manages the link to a controller and wraps SpelIF calls. Most methods that call SpelIF first run
 * WaitSpelIFMutex and then release the mutex in a finally block. They log exceptions through
 * AppMain.Debugger instead of rethrowing them, and return an integer error code where 0 means
 * success. Connect is the central path: it opens a USB, Ethernet or virtual link, then runs a
 * chain of steps that each run only while the error is still 0, and a failure after the link is
 * open ends in Disconnect. The firmware flags that CheckControllerVersion sets during Connect
 * later choose between the older and newer SpelIF calls in ClearProject and ContJog. Disconnect
 * skips the teardown while m_connected is false, so Connect sets it true before each forced
 * Disconnect.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using beldaNor;
using TalbeTo;
using WBPROXYLib;

namespace beldaTo
{
    // ReSharper disable InconsistentNaming
    // ReSharper disable MemberCanBeInternal
    // ReSharper disable ConvertPropertyToExpressionBody
    public partial class CController
	{
        /// <summary>
        /// Get-or-create lookup: a linear search of m_guiTaskData returns the first entry with this
        /// GUITaskID. A new SGUITaskData is created and appended only when none matches, so
        /// repeated calls with the same ID never add duplicates and callers share one object per
        /// ID.
        /// </summary>
        public SGUITaskData AddGUITask(int guiTaskID)
		{
            int i = 0;
			SGUITaskData guiTaskData = null;
			bool found = false;

            for (i = 0; i < m_guiTaskData.Count; i++)
			{
                if (m_guiTaskData[i].GUITaskID == guiTaskID)
				{
					found = true;
					guiTaskData = m_guiTaskData[i];
					break;
				}
			}

			if (found == false)
			{
				guiTaskData = new SGUITaskData(guiTaskID);
                m_guiTaskData.Add(guiTaskData);
			}

			return guiTaskData;
		}

		/// <summary>
		/// Runs SpelBackupSystem while holding the SpelIF mutex. An exception is logged, not
		/// thrown, so the caller sees only the returned code, which stays 0 if the call threw.
		/// </summary>
		public int BackupSystem(string path)
		{
			int error = 0;
			Exception Error = null;
			WaitSpelIFMutex();
			try
			{
				error = SpelIF.SpelBackupSystem(path);
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("SpelBackupSystem: " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
		    return error;
		}

		public int Calib(int jointNumber)
		{
            int error = 0;
            Exception Error = null;
			WaitSpelIFMutex();
			try
			{
				// Logs jointNumber in hex because the log text treats it as a set of joint flags;
				// it is passed on unchanged along with EEncoder.Pulse.
				AppMain.Debugger.LogMsg("SpelDoCalib: jointFlags = " + jointNumber.ToString("X"));
                error = SpelIF.SpelDoCalib((int) EEncoder.Pulse, jointNumber);
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("SpelDoCalib: " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return error;
		}

		public bool CheckControllerVersion(bool noMsg)
		{
			bool result = true;
		    bool old;

            SupportedVersions = new SSupportVersions(false);

			if (IsConnected)
			{
				m_firmwareVersion = GetFirmwareVersion();
			}

			if (Utils.CompareVersions(m_firmwareVersion, "1.0.1.2") < 0)
			{
                if (!noMsg)
                {
                    ecCore.MsgBox(string.Format(CCaptions.GetCaption(3127), "1.0.1.2"));
                }
				result = false;
			}
			else
			{
				m_firmware1500 = Utils.CompareVersions(m_firmwareVersion, "1.5.0.0") >= 0;
				m_firmware1800 = Utils.CompareVersions(m_firmwareVersion, "1.8.0.0") >= 0;
				m_firmware1820 = Utils.CompareVersions(m_firmwareVersion, "1.8.2.0") >= 0;
				m_firmware1902 = Utils.CompareVersions(m_firmwareVersion, "1.9.0.2") >= 0;
				// Simulator supported?
				m_simulatorSupported = m_firmware1902;

				// Determine controller type
				if (Utils.CompareVersions(m_firmwareVersion, "3.0.0.2") >= 0)
				{
					m_controllerType = EControllerType.RC90;
					SupportedVersions.RC546 = Utils.CompareVersions(m_firmwareVersion, "3.4.1.90") >= 0;
					SupportedVersions.RC547 = false;
				}
				else
				{
					m_controllerType = EControllerType.RC180;
					old = Utils.CompareVersions(m_firmwareVersion, "1.22.0.2") >= 0;
					if (old)
					{
					    SupportedVersions.RC546 = Utils.CompareVersions(m_firmwareVersion, "1.24.1.90") >= 0;
					    SupportedVersions.RC547 = Utils.CompareVersions(m_firmwareVersion, "1.24.3.0") >= 0;
					}
					else
					{
					    SupportedVersions.RC546 = Utils.CompareVersions(m_firmwareVersion, "1.16.1.90") >= 0;
					    SupportedVersions.RC547 = Utils.CompareVersions(m_firmwareVersion, "1.16.3.0") >= 0;
					}
				}
                // A feature the version did not enable can still be turned on by a machine
                // registry value under Misc; the registry cannot turn off a feature the version
                // enabled.
                if (!SupportedVersions.RC546)
                {
                    SupportedVersions.RC546 = ecCore.GetMachineRegistryValue("Misc", "ControllerSupportsRC546", false);
                }
                if (!SupportedVersions.RC547)
                {
                    SupportedVersions.RC547 = ecCore.GetMachineRegistryValue("Misc", "ControllerSupportsRC547", false);
                }
			}
			return result;
		}

		/// <summary>
		/// Returns true only when SpelGetMinimumGuiVer succeeds and ecCore.Version is at least the
		/// reported minimum. A nonzero error or an exception also gives false, but with no message
		/// box, which appears only for a GUI that is too old.
		/// </summary>
		public bool CheckMinGUIVersion()
		{
			bool result = false;
			string minGuiVersion = null;
			Exception Error = null;
			WaitSpelIFMutex();
			try
			{
				int err = SpelIF.SpelGetMinimumGuiVer(out minGuiVersion);
				if (err == 0)
				{
					if (Utils.CompareVersions(ecCore.Version, minGuiVersion) >= 0)
					{
						result = true;
					}
					else
					{
						ecCore.MsgBox(string.Format(CCaptions.GetCaption(3109), minGuiVersion));
					}
				}
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("SpelGetMinimumGuiVer: " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return result;
		}

		/// <summary>
		/// Refuses only when connected to a virtual controller; while disconnected it returns true.
		/// </summary>
		public bool CheckNotVirtual()
		{
			bool result;

			if (IsConnected && IsVirtualConnection)
            {
                ecCore.MsgBox(CCaptions.GetCaption(3317), MessageBoxButtons.OK, MessageBoxIcon.Information);
                result = false;
            }
            else
            {
                result = true;
            }

		    return result;
		}

	    public int ClearBreakpoints()
		{
			int error = 0;
			Exception Error = null;
			WaitSpelIFMutex();
			try
			{
				error = SpelIF.SpelResetBP();
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("SpelResetBP: " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}

			return error;
		}

		/// <summary>
		/// Drops every entry, so the next AddGUITask for any ID creates a fresh SGUITaskData.
		/// </summary>
		public void ClearGUITaskData()
		{
            m_guiTaskData.Clear();
		}

		public int ClearProject(bool notGlobalPreserves)
		{
			int err = 0;
			Exception Error = null;
			WaitSpelIFMutex();
			try
			{
				if (m_firmware1820)
				{
                    err = SpelIF.SpelClearProject2(notGlobalPreserves ? 1 : 0);
					AppMain.Debugger.LogMsg("SpelClearProject2, error = " + err);
				}
				else
				{
					err = SpelIF.SpelClearProject();
					AppMain.Debugger.LogMsg("SpelClearProject, error = " + err);
				}
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("SpelClearProject: " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return err;
		}

		/// <summary>
		/// Closing is attempted only when the query succeeds and reports an open project. Otherwise
		/// the query's error is returned, so a project that is already closed gives 0 without
		/// calling SpelCloseProject.
		/// </summary>
		public int CloseProject()
		{
			int error = 0;
			Exception Error = null;
			WaitSpelIFMutex();
			try
			{
				bool opened;
				error = SpelIF.SpelIsProjectOpened(out opened);
				AppMain.Debugger.LogMsg("SpelIsProjectOpened, error = " + error);
				if (error == 0 && opened)
				{
					error = SpelIF.SpelCloseProject();
					AppMain.Debugger.LogMsg("SpelCloseProject, error = " + error);
				}
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("SpelCloseProject: " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return error;
		}

		/// <summary>
		/// With onlyIfNeeded set and a live connection, nothing is done and 0 is returned.
		/// Otherwise, once the link is open, each later step runs only while error is 0. A failure
		/// then shows MakeErrMsg unless noMsg is set, and the link is torn down. Every path,
		/// including the goto jumps, passes EndConnect, which restores the cursor and records
		/// m_connectError and m_connectComplete.
		/// </summary>
		public int Connect(bool onlyIfNeeded, bool noMsg, bool inProgramMode)
		{
            // ReSharper disable once NotAccessedVariable
			CProjectSync.ESyncStatus syncStatus;
			DialogResult result0;
			bool viewChanged = false;
			int error = 0;
            SConnection connection = null;
            Cursor currCursor = ecCore.GetCursor();

            if (onlyIfNeeded && IsConnected)
			{
				// Skip
			}
			else
			{
				// Set on every attempt before any link call; the same value goes to each connect
				// variant below.
				m_shareMode = 262144; // Exclusive = Large

				// CurrConnection is 1-based, so connection 1 is Connections[0].
				connection = Connections[CurrConnection - 1];
				ecCore.SetCursor(Cursors.WaitCursor);

				// Connect
                switch (connection.Type)
                {
                    case CController.EConnectType.ConnectTypeUSB:
                        // m_controllerName and m_macAddress are passed by ref, so the call can
                        // write back into these fields.
                        error = SpelIF.SpelConnectUSB2(m_timeOut, m_shareMode, 511, ref m_controllerName,
                            ref m_macAddress);
                        AppMain.Debugger.LogMsg("SpelConnectUSB, error = " + error);
                        break;
                    case CController.EConnectType.ConnectTypeETH:
                        string ipAddress = connection.IPAddress;
                        int rPort = Connections[CurrConnection - 1].Port;
                        error = SpelIF.SpelConnectETH2(ipAddress, m_timeOut, m_shareMode, 511, rPort, ref m_controllerName, ref m_macAddress);
                        AppMain.Debugger.LogMsg("SpelConnectETH, error = " + error);
                        break;
                    // A virtual controller must first be started by name through the simulator.
                    // Only if that returns 0 is an Ethernet link opened to the loopback address,
                    // with port -1.
                    case EConnectType.ConnectTypeVirtual:
                        if (!AppMain.Simulator.Enabled)
                        {
                            ecCore.SetCursor(currCursor);
                            ecCore.MsgBox("You cannot connect with a virtual controller - the Simulator has been disabled");
                            // Jumps straight to EndConnect, skipping the error message and the
                            // Disconnect further down.
                            goto EndConnect;
                        }
                        error = AppMain.Simulator.ConnectVirtualController(connection.Name);
                        if (error == 0)
                            error = SpelIF.SpelConnectETH2("127.0.0.1", m_timeOut, m_shareMode, 511, -1, ref m_controllerName, ref m_macAddress);
                        break;
                }


				// Output status string
				if (error != 0)
				{
					// The link itself failed, so nothing is set up and nothing is torn down;
					// caption 410, filled in with MakeErrMsg, is shown unless noMsg is set.
					ecCore.SetCursor(currCursor);
					if (noMsg == false)
					{
						string formatString = CCaptions.GetCaption(410);
                        string message = string.Format(formatString, MakeErrMsg(error));
                        ecCore.MsgBox(message);
					}
				}
				else
				{
					ecCore.SetCursor(Cursors.WaitCursor);
					m_disconnectInCycle = false;
					MonitorMode = false;
					ClearTaskData();

					// Log in to the controller
					error = GetPassword(ref m_currPassword);

					// A failed version check may already have shown its own message box, so noMsg
					// is forced on to suppress the generic error text, and 10501 is used as the
					// abort code.
					if (error == 0 && CheckMinGUIVersion() == false)
					{
						noMsg = true;
						error = 10501; // RC_ABORT
					}
					if (error == 0 && CheckControllerVersion(false) == false)
					{
						noMsg = true;
						error = 10501 /* RC_ABORT */;
					}

					if (error == 0)
					{
						error = LoadControllerPrefs();
					}

					if (error == 0 && m_simulatorSupported && m_simulatorEnabled)
					{
						switch (connection.Type)
						{
							case EConnectType.ConnectTypeUSB:
								error = AppMain.Simulator.ConnectRealController(connection.Name, "USB", -1);
								break;
							case EConnectType.ConnectTypeETH:
								string ipAddress = connection.IPAddress;
								int rPort = Connections[CurrConnection - 1].Port;
								error = AppMain.Simulator.ConnectRealController(connection.Name, ipAddress, rPort);
								break;
						}
					}

					// Get task status
					if (error == 0)
					{
						// GetTaskStatus runs only when UpdateRunningTaskData has left
						// m_tasksRunning true.
						error = UpdateRunningTaskData();

						if (error == 0 && m_tasksRunning)
						{
							error = GetTaskStatus();
						}
					}


					// Get Control Device (Pendant / Program Switch)
					if (error == 0)
					{
						error = GetControlDevice();
					}

					// Get Operation mode (PROGRAM / AUTO)
					if (error == 0)
					{
						error = UpdateStatus();
					}

					// Teach mode is checked even after an earlier error. m_connected is set true
					// first because Disconnect returns early while it is false; if something
					// clears m_connected while the dialog is open, Connect aborts with 10501,
					// otherwise it waits 100 ms.
					if (m_operationMode == EOperationMode.Teach)
					{
						ecCore.SetCursor(currCursor);
						frmAbout.CloseWindow();
						Application.UseWaitCursor = false;
						frmTeachMode dlgTeach = new frmTeachMode();
						dlgTeach.AppMain = AppMain;
						AppMain.TeachDialogOpen = true;
						m_connected = true;
						dlgTeach.ShowDialog();
						AppMain.TeachDialogOpen = false;
						if (!m_connected)
						{
							error = 10501 /* RC_ABORT */;
							goto EndConnect;
						}
						else
						{
							Utils.Delay(100);
						}
					}

					// The connect choice is offered only when no tasks are running, the start mode
					// is not Auto and the main form is visible. If inProgramMode is set or the
					// control device is the program switch, the controller is put in Program mode
					// and its date and time are set without asking.
					if (error == 0 && !m_tasksRunning && AppMain.StartMode != ecCore.EStartMode.Auto && AppMain.MainForm.Visible)
					{
						if (!inProgramMode && m_controlDevice != EControlDevice.ProgramSwitch)
						{
							// Choice1 connects in monitor mode. Choice2 switches to Program mode
							// and then sets the date and time. Any other return aborts with 10501
							// and no further message.
							int returnedValue = frmConnect.GetConnectChoice(AppMain, (int)frmConnect.EConnectChoice.ConnectChoice3);
							switch (returnedValue)
							{
								case (int)frmConnect.EConnectChoice.ConnectChoice1:
									MonitorMode = true;
									AppMain.SetMonitorMode(true);
									break;
								case (int)frmConnect.EConnectChoice.ConnectChoice2:
									error = SetOperationMode(CController.EOperationMode.Program);
									if (error == 0)
									{
										error = SetDateTime();
									}
									break;
								default:
									noMsg = true;
									error = 10501 /* RC_ABORT */;
									break;
							}
						}
						else
						{
							error = SetOperationMode(CController.EOperationMode.Program);
							if (error == 0)
							{
								error = SetDateTime();
							}
						}
					}

					// Remote signals, robot info, hardware config and software options load in
					// this order, each only if everything before it succeeded.
					if (error == 0)
					{
						InitRemoteSignals();
					}
					if (error == 0)
					{
						error = LoadRemoteInputs();
					}
					if (error == 0)
					{
						error = LoadRemoteOutputs();
					}

					if (error == 0)
					{
						error = LoadCurrRobotInfo();
					}
					if (error == 0)
					{
						error = ReadHardwareConfig();
					}
					if (error == 0)
					{
						error = ReadSoftwareOptions();
					}

					// Update GUI with new status
					AppMain.UpdateErrorStatus();
					AppMain.UpdateEstopStatus();
					AppMain.UpdateSafeguardStatus();
					AppMain.UpdateWarningStatus();
					AppMain.UpdateOprModeStatus();

					// Robot.Exists is tested only after a successful chain; a missing robot shows
					// a message but does not fail the connection.
					AppMain.Robot.ResetDataRcvd();
					if (error == 0 && AppMain.Robot.Exists == false)
					{
						ecCore.MsgBox(CCaptions.GetCaption(2916));
					}

					if (error == 0)
					{
						error = GetProjectNameAndGUID(ref m_controllerProjectName, ref m_controllerProjectGUID);
					}

					// The project branches run only when a PC project is open; the robot manager
					// command is enabled to match Robot.Exists.
					if (error == 0 && AppMain.Project.IsOpen)
					{
						AppMain.EnableGUICommand("ToolsRobotManager",AppMain.Robot.Exists);

						// The controller holds a different project, so controller files are marked
						// out of date and every point file is flagged for sending. In monitor mode
						// or with tasks running, the user must either load the controller's
						// project as a temporary one in monitor mode, or the link is dropped with
						// 10501.
						if (IsProjectSameAsPCProject() == false)
						{
							AppMain.Project.ControllerFilesUpToDate = false;

							foreach (CPointFile pointFile in AppMain.Project.PointFiles)
							{
								pointFile.SendToController = true;
							}

							AppMain.EnableProjectBuild(true);

							if (MonitorMode)
							{
								result0 = ecCore.AskYesNo(CCaptions.GetCaption(3106));

								if (result0 == DialogResult.Yes)
								{
									AppMain.Project.Close(false);
									AppMain.Project.OpenTempFromController();
									MonitorMode = true;
									AppMain.SetMonitorMode(true);
									AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunRunWindow);
								}
								else
								{
									// m_connected is forced true before each Disconnect in this
									// method; otherwise Disconnect would only set
									// m_disconnectComplete and skip SpelDisconnect2, leaving the
									// link open.
									m_connected = true;
									Disconnect();
									ecCore.SetCursor(currCursor);
									error = 10501 /* RC_ABORT */;
									goto EndConnect;
								}
							}
							else
							{
								if (m_tasksRunning)
								{
									result0 = ecCore.AskYesNo(CCaptions.GetCaption(3098));

									if (result0 == DialogResult.Yes)
                                    {
										AppMain.Project.Close(false);
										AppMain.Project.OpenTempFromController();
										MonitorMode = true;
										AppMain.SetMonitorMode(true);
										AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunRunWindow);
									}
									else
									{
										m_connected = true;
										ecCore.SetCursor(currCursor);
										Disconnect();
										error = 10501 /* RC_ABORT */;
										goto EndConnect;
									}
								}
							}
						}
						else
						{
							// Same project: in monitor mode the run window is queued and the
							// debugger made read-only. With tasks running and a Monitor start, the
							// user either confirms monitor mode or the link is dropped.
							if (MonitorMode)
							{
								AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunRunWindow);
								AppMain.Debugger.SetAllReadOnly(true);
							}
							else
							{
								if (m_tasksRunning)
								{
                                    if (AppMain.StartMode == ecCore.EStartMode.Monitor)
                                    {
                                        result0 = ecCore.AskYesNo(CCaptions.GetCaption(3097));

                                        if (result0 == DialogResult.Yes)
                                        {
                                            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunRunWindow);
                                            MonitorMode = true;
                                            AppMain.SetMonitorMode(true);
                                        }
                                        else
                                        {
                                            m_connected = true;
                                            ecCore.SetCursor(currCursor);
                                            Disconnect();
                                            error = 10501 /* RC_ABORT */;
                                            goto EndConnect;
                                        }
                                    }
								}
							}

							// For ChangedInControllerSinceLastBuild, NewerInController or
							// NewerInBoth, a virtual controller just gets RebuildRequired, while a
							// real one shows caption 3301 and opens the sync dialog. Other
							// statuses that are not FilesAreSame behave the same way, minus the
							// message, only when m_showProjectSyncOnAnyChange is set.
							syncStatus = AppMain.ProjectSync.GetProjectSync();

							if (syncStatus == CProjectSync.ESyncStatus.ChangedInControllerSinceLastBuild ||
							    syncStatus == CProjectSync.ESyncStatus.NewerInController ||
							    syncStatus == CProjectSync.ESyncStatus.NewerInBoth)
							{
								if (connection.Type == EConnectType.ConnectTypeVirtual)
								{
									AppMain.Project.RebuildRequired = true;
								}
								else
								{
									ecCore.MsgBox(CCaptions.GetCaption(3301));
									viewChanged = true;
								}
							}
							else
							{
								if (m_showProjectSyncOnAnyChange && syncStatus != CProjectSync.ESyncStatus.FilesAreSame)
								{
									if (connection.Type == EConnectType.ConnectTypeVirtual)
									{
										AppMain.Project.RebuildRequired = true;
									}
									else
									{
										viewChanged = true;
									}
								}
								else
								{
									viewChanged = false;
								}
							}

							if (viewChanged)
							{
								// Teach mode is switched to Program for the sync dialog and to
								// Auto afterwards. If the status is still one of those three
								// values after the dialog, the link is dropped and 10015 is
								// returned instead of 10501.
								EOperationMode opMode = m_operationMode;
								if (opMode == EOperationMode.Teach)
								{
									SetOperationMode(EOperationMode.Program);
								}

								frmProjectSync dlg = new frmProjectSync();
								dlg.AppMain = AppMain;
								dlg.ShowDialog();

								syncStatus = AppMain.ProjectSync.GetProjectSync();
								if (syncStatus == CProjectSync.ESyncStatus.ChangedInControllerSinceLastBuild ||
								    syncStatus == CProjectSync.ESyncStatus.NewerInController ||
								    syncStatus == CProjectSync.ESyncStatus.NewerInBoth)
								{
									m_connected = true;
									ecCore.SetCursor(currCursor);
									Disconnect();
									error = 10015 /* RC_CANCEL */;
									goto EndConnect;
								}

								// Reached only when the dialog left the status outside those three
								// values.
								AppMain.Project.UpdateProjectFileInController();

								if (opMode == EOperationMode.Teach)
								{
									SetOperationMode(EOperationMode.Auto);
								}
							}

							// The build counts as complete only when the files are the same and no
							// rebuild was requested. For example, a virtual controller reporting
							// NewerInController sets RebuildRequired, so the build stays enabled.
							if (AppMain.Project.RebuildRequired == false && syncStatus == CProjectSync.ESyncStatus.FilesAreSame)
							{
                                AppMain.Project.ControllerFilesUpToDate = true;
								AppMain.Project.BuildComplete = true;
								AppMain.EnableProjectBuild(false);
								AppMain.DisplayVars.RefreshData();
							}
							else
							{
								AppMain.Project.ControllerFilesUpToDate = false;
								AppMain.Project.BuildComplete = false;
								AppMain.EnableProjectBuild(true);
							}
						}
					}
					else if (error == 0 && AppMain.Project.IsOpen == false &&
					         AppMain.StartMode == ecCore.EStartMode.Monitor && m_tasksRunning)
					{
                        // No PC project, a Monitor start and running tasks: the user either opens
                        // the controller's project as a temporary one in monitor mode, or the link
                        // is dropped with 10501.
                        result0 = ecCore.AskYesNo(CCaptions.GetCaption(3108));

						if (result0 == DialogResult.No)
						{
							m_connected = true;
							ecCore.SetCursor(currCursor);
							Disconnect();
							error = 10501 /* RC_ABORT */;
							goto EndConnect;
						}

						AppMain.Project.OpenTempFromController();
						MonitorMode = true;
						AppMain.SetNoProject();
						AppMain.SetMonitorMode(true);
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunRunWindow);
					}

					if (error == 0)
					{
						AppMain.MainForm.UpdateCurrConnection();
						AppMain.SetRunGUI(m_tasksRunning);
						// On success the execution state gets ES_CONTINUOUS | ES_SYSTEM_REQUIRED,
						// which Disconnect later resets; this success path is also where
						// m_connected is finally set true.
						Utils.SetThreadExecutionState(Utils.EExecutionState.ES_CONTINUOUS | Utils.EExecutionState.ES_SYSTEM_REQUIRED);
						m_connected = true;
					}
					else
					{
						if (noMsg == false)
						{
                            ecCore.MsgBox(MakeErrMsg(error));
						}

						// Failure after the link was opened: MakeErrMsg is shown unless a step
						// that already informed the user set noMsg. m_connected is forced true so
						// Disconnect really closes the link.
						m_connected = true;
						Disconnect();
					}
				}
			}

			EndConnect:
			ecCore.SetCursor(currCursor);
			m_connectError = error;
			m_connectComplete = true;
			return error;
		}

		/// <summary>
		/// Returns 0 when already connected. When offline, the user is asked first and then shown
		/// the setup dialog; answering No, or still being offline or disconnected afterwards, gives
		/// 10500. Without auto-connect, the setup dialog alone decides the result. Connect(true,
		/// false, false) is reached only after the offline path ends connected, when it returns 0
		/// at once, or when auto-connect is on.
		/// </summary>
		public int ConnectFromGUI()
		{
			int result;
			frmSetupComm dlg = null;
			frmSetupComm dlg1 = null;

            if (IsConnected)
			{
				result = 0;
			}
			else
			{
				if (m_offline)
				{
				    string prompt = CCaptions.GetCaption(404);
                    DialogResult response = ecCore.AskYesNo(prompt);
					if (response == DialogResult.No)
					{
						result = 10500; /* RC_NONE */
                        return result;
					}
					dlg1 = new frmSetupComm();
					dlg1.AppMain = AppMain;
					dlg1.ShowDialog();
					if (m_offline || !IsConnected)
					{
					    result = 10500; /* RC_NONE */

                        return result;
					}
				}
				else if (m_autoConnect == false)
				{
					dlg = new frmSetupComm();
					dlg.AppMain = AppMain;
					dlg.ShowDialog();

                    return IsConnected ? 0 : 10500; /* RC_NONE */
				}
				result = Connect(true, false, false);
			}

			return result;
		}

		public int Continue()
		{
			int error = 0;
			Exception Error = null;
			WaitSpelIFMutex();
			try
			{
				error = SpelIF.SpelContinue();
				AppMain.Debugger.LogMsg("SpelContinue, error = " + error);
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("SpelContinue: " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return error;
		}

		public int ContJog(int displayMode, int local, float[] values)
		{
			int err = 0;
			double[] tempPos;
			double[] tempPos1;
            Exception Error = null;
            object varValue;
			object varValue1 = null;
		    tempPos1 = null;
			varValue = null;
			Error = null;
			WaitSpelIFMutex();
			try
			{
				if (m_firmware1800)
				{
					tempPos = new double[19];
					varValue1 = tempPos;
					err = SpelIF.SpelContJog2(displayMode, local, ref varValue1);
					AppMain.Debugger.LogMsg(String.Format("SpelContJog2: error = {0}", err));
					if (err == 0 && values != null)
					{
						tempPos = (double[]) varValue1;
						for (int i = 0; i < 6; i++)
						{
							values[i] = (float) tempPos[i];
						}
						// Elements 6 to 8 come from buffer 9 to 11, elements 9 and 10 take buffer
						// 13 and 12, and elements 11 and 12 take buffer 15 and 14. The crossed
						// pairs keep this from being a plain loop, and buffer elements 6 to 8 and
						// 16 to 18 are not copied.
						values[6] = (float) (tempPos[9]);
						values[7] = (float) (tempPos[10]);
						values[8] = (float) (tempPos[11]);
						values[9] = (float) (tempPos[13]);
						values[10] = (float) (tempPos[12]);
						values[11] = (float) (tempPos[15]);
						values[12] = (float) (tempPos[14]);
					}
				}
				else
				{
					tempPos1 = new double[11];
					varValue = tempPos1;
					err = SpelIF.SpelContJog(displayMode, local, out varValue);
					AppMain.Debugger.LogMsg(String.Format("SpelContJog: error = {0}", err));
					if (err == 0 && values != null)
					{
						tempPos1 = (double[]) varValue;
						for (int i = 0; i < 11; i++)
						{
							values[i] = (float) ((tempPos1[i]));
						}
						values[11] = (float) (0.0);
						values[12] = (float) (0.0);
					}
				}
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("ContJog: " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			int result = err;
			return result;
		}

		/// <summary>
		/// Replaces this controller's connection list with entries built from src. Old entries that
		/// implement IDisposable are disposed, the list is cleared, CurrConnection is copied, and
		/// AddConnection recreates each entry from its name, type, IP address and port.
		/// </summary>
		public void Copy(CController src)
		{
            foreach (SConnection oldConn in Connections)
            {
                IDisposable disposable = oldConn as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
			Connections.Clear();
            CurrConnection = src.CurrConnection;
            foreach (SConnection conn in src.Connections)
            {
                this.AddConnection(conn.Name, conn.Type, conn.IPAddress, conn.Port);
            }
        }

        /// <summary>
        /// The path goes to SpelDeleteFile unchanged; its code is returned, and an exception is
        /// only logged.
        /// </summary>
        public int DeleteFile(string path)
        {
            Exception e;
            e = null;
            int error = 0;
            WaitSpelIFMutex();

            try
            {
                error = SpelIF.SpelDeleteFile(path);
            }
            catch (Exception ex)
            {
                e = ex;
                AppMain.Debugger.LogMsg("SpelDeleteFile " + e);
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return error;
        }

        /// <summary>
        /// Only the first option with a matching ID is disabled. The options are written back
        /// through WriteSoftwareOptions even when nothing matched, and its error is returned.
        /// </summary>
        public int DisableOption(EOptions optionID)
		{
			int err = 0;
			int i;

			for (i = 0; i < Options.Length; i++)
			{
				if (Options[i].OptionID == optionID)
				{
					Options[i].Enabled = false;
					break;
				}
			}

			err = WriteSoftwareOptions();

			return err;
		}

		/// <summary>
		/// When m_connected is false, only m_disconnectComplete is set. Otherwise, while holding
		/// the SpelIF mutex, it drops the link and disconnects the simulator. It then clears
		/// m_tasksRunning and leaves monitor mode: debugger editing is restored if a project is
		/// open, or the GUI goes to the no-project state if not.
		/// </summary>
		public void Disconnect()
		{
			Exception Error = null;
			Cursor currCursor = null;
			if (!m_connected)
			{
				m_disconnectComplete = true;
			}
			else
			{
				currCursor = ecCore.GetCursor();
				ecCore.SetCursor(Cursors.WaitCursor);

				AppMain.EnableProjectBuild(AppMain.Project.IsOpen);
                // Set before the link is dropped; Connect clears it again after a successful link.
                m_disconnectInCycle = true;
				WaitSpelIFMutex();
				try
				{
				    if (m_tasksRunning)
				    {
                        AppMain.MainForm.StatusWindowMessage(CCaptions.GetCaption(3092), default(ProgEditLibSh.Colors), false, true);
				    }
					SpelIF.SpelDisconnect2();

				    AppMain.Simulator.Disconnect();

				    m_tasksRunning = false;
	
					if (MonitorMode)
					{
						if (AppMain.Project.IsOpen)
						{
							AppMain.Debugger.SetAllReadOnly(false);
						}
						else
						{
							AppMain.SetNoProject();
						}
					}

					MonitorMode = false;
					AppMain.SetMonitorMode(false);
					AppMain.SetRunGUI(false);

					AppMain.Debugger.LogMsg("SpelDisconnect");
				}
				catch (Exception e)
				{
					Error = e;
					AppMain.Debugger.LogMsg("SpelDisconnect: " + Error);
				}
				finally
				{
					// The finally block clears m_connected and resets the execution state to
					// ES_CONTINUOUS even if a call above throws, so a later Connect starts from a
					// disconnected state.
					ReleaseSpelIFMutex();
                    Utils.SetThreadExecutionState(Utils.EExecutionState.ES_CONTINUOUS);
                    m_connected = false;
					m_disconnectComplete = true;
				}
				ecCore.SetCursor(currCursor);
			}
		}

		/// <summary>
		/// Disabling also queues an OPDisabled ControllerEvent on AppMain.CmdQue; enabling queues
		/// nothing. m_opEnabled follows the requested state whatever code the SpelIF call returns,
		/// but is left unchanged if the call throws.
		/// </summary>
		public int EnableOP(bool enable)
		{
			int err = 0;
			ControllerEventArgs evt = null;
			Exception Error = null;
			WaitSpelIFMutex();
			try
			{
				if (enable)
				{
					err = SpelIF.SpelEnableOP();
					AppMain.Debugger.LogMsg("SpelEnableOP, error = " + err);
					m_opEnabled = true;
				}
				else
				{
					err = SpelIF.SpelDisableOP();
					AppMain.Debugger.LogMsg("SpelDisableOP, error = " + err);
					evt = new ControllerEventArgs();
					evt.EventID = EControllerEvent.OPDisabled;
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, evt);
					m_opEnabled = false;
				}
			}
			catch (Exception e)
			{
				Error = e;
				AppMain.Debugger.LogMsg("Spel Enable / Disable OP " + Error);
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			int result = err;
			return result;
		}
	}
}
