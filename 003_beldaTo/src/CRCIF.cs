/*
 * Gives GUI controls one interface to the ecCore instance held in AppMain, so they can read and
 * drive the robot controller, project, vision and I/O state. Most members pass straight through to
 * AppMain.Controller, AppMain.Robot, AppMain.Project or AppMain.VisionGuide and return their error
 * codes, with 0 meaning success. Calls that touch UI-owned objects are queued on AppMain.CmdQue
 * instead of run in place. AppMain must be assigned before any member is used, because the
 * constructor only creates the mutex. The host sets JogMouseUp to end the loops inside Jog, and
 * ExecGUITaskAndWait serialises task starts across threads through m_guibStartTaskMutex.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// This interface object is passed from the VGGUI or ISIGUI controls
	/// when they are initialized and provides access to ecCams methods.
	/// </summary>
	class CRCIF : IRCIF3
	{
		/// <summary>
		/// Not set anywhere in this class; the caller must assign it before any other member runs,
		/// or every member throws NullReferenceException.
		/// </summary>
		public ecCore AppMain;
		/// <summary>
		/// Written through JogMouseUp and read by the polling loops in Jog; setting it to true ends
		/// a continuous jog or stops repeated step jogs.
		/// </summary>
		private bool m_mouseUp;
		private bool[] m_enabledTools;
		/// <summary>
		/// Serialises the task-start section of ExecGUITaskAndWait. A Mutex has thread affinity, so
		/// WaitOne and ReleaseMutex must run on the same thread, which the try/finally there
		/// ensures.
		/// </summary>
		private System.Threading.Mutex m_guibStartTaskMutex;

		public CRCIF()
		{
			m_guibStartTaskMutex = new System.Threading.Mutex();
		}

		/// <summary>
		/// IndexerName sets the name under which this indexer is exposed to callers that cannot use
		/// C# indexer syntax (the default would be Item). The index goes straight into the robot's
		/// array, so an out-of-range value throws.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("EnabledJoints")]
		public bool this[int index]
		{
			get{return AppMain.Robot.EnabledJoints[index];}
		}

		public string HelpFile{get{return ecCore.AppHelpFile;}}
		public bool IsFirstSession{get{return AppMain.FirstSession;}}
		public ERobotType RobotType{get{return AppMain.Robot.Type;}}
		public int JogButtonOrientation{get{return AppMain.Preferences.RobotMgr.JogButtonOrientation;}}
		/// <summary>
		/// The getter reads the live value from the controller, while the setter updates three
		/// places: the robot's cached copy, the controller, and the robot manager display.
		/// </summary>
		public int JogDistSelection
		{
			get
			{
				int jogDist = 0;

				AppMain.Controller.GetJogDistSelection(ref jogDist);
				return jogDist;
			}
			set
			{
				// Jog reads Robot.JogDistSelection, not the controller value, to choose between
				// continuous and step jogging, so this cached copy must be kept in step.
				AppMain.Robot.JogDistSelection = value;
				AppMain.Controller.SetJogDistSelection(value);
				AppMain.RobotManager.RefreshSettings();
			}
		}
		public int JogMode
		{
			get
			{
				int jogMode = 0;
				// GetJogMode fills a second value that this property discards.
				int dummy = 0;

				AppMain.Controller.GetJogMode(ref jogMode, ref dummy);
				return jogMode;
			}
			set
			{
				// The current local is sent with the mode so that frame-relative jog modes use the
				// local that is selected now.
				AppMain.Controller.SetJogMode(value, AppMain.Robot.Local.CurrentLocal);
				AppMain.RobotManager.RefreshSettings();
			}
		}

		public bool JogMouseUp
		{
			get{return m_mouseUp;}
			set{m_mouseUp = value;}
		}

		public int JogSpeed
		{
			get
			{
				int jogSpeed = 0;

				AppMain.Controller.GetJogSpeed(ref jogSpeed);
				return jogSpeed;
			}
			set
			{
				AppMain.Controller.SetJogSpeed(value);
				AppMain.RobotManager.RefreshSettings();
			}
		}

		/// <summary>
		/// Fixed limits that do not depend on what the robot actually has defined.
		/// </summary>
		public int MaxArms{get{return 16;}}
		public int MaxTools{get{return 16;}}

		public int NumberOfRobots
		{
			get
			{
				int result;

				// Reports at most one robot: 1 when AppMain.Robot exists, otherwise 0.
				result = (AppMain.Robot.Exists ? 1 : 0);
				return result;
			}
		}
		
		public bool RunMode
		{
			get
			{
				bool result;

				// Any one of the three conditions counts as run mode: controller tasks running,
				// the GUI running, or remote control enabled in the run window.
				result = (AppMain.Controller.TasksRunning) || (AppMain.RunningGUI) 
					|| (AppMain.RunWindow.RemoteEnabled);
				return result;
			}
		}

		public string Version{get{return ecCore.Version;}}
		public bool VisionEnabled{get{return AppMain.VisionGuide.Enabled;}}

		public void AbortControllerCommand(bool noError)
		{
			AppMain.Controller.AbortCommand(noError);
		}

		/// <summary>
		/// A file not yet in the project is added, registered with the simulator and shown in the
		/// explorer. The displayed copy is always reloaded. When the controller is connected and
		/// holds the same project as the PC, the first project point file whose name matches
		/// case-insensitively is flagged and pushed through ProjectSync.
		/// </summary>
		public void AddPointFile(int robotNumber, string fileName)
		{
			CPointFile pntFile = null;

			if (!AppMain.Project.IsFileInProject(fileName))
			{
				AppMain.Project.AddPointFile(fileName, false, true);
				AppMain.Simulator.AddPointFile(1, fileName);
				AppMain.MainForm.UpdateProjectExplorer();
			}

			AppMain.Project.ReloadDisplayedFile(fileName);

			if ((AppMain.Controller.IsConnected) && (AppMain.Controller.IsProjectSameAsPCProject()))
			{
				foreach(CPointFile ptFile in AppMain.Project.PointFiles)
				{
					if (string.Compare(ptFile.FileName, fileName, true) == 0)
					{
						pntFile = ptFile;
						ptFile.SendToController = true;
						AppMain.ProjectSync.UpdatePointFile(pntFile, true);
						break;
					}
				}
			}
		}

		public void AllFormsClosed()
		{
			// Queued rather than handled directly, so the command is processed where the GUI
			// command queue is drained.
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.AllFormsClosed);
		}

		//***************************************************************
		// Determines if SPEL sockets can be used to get vision data; i.e
		// if the controller is USB connected and firmware supports using
		// SPEL sockets. If we're not connected then we connect.
		//***************************************************************
		public bool CanUseSpelSockets()
		{
			bool ableToUseSpelSockets;
			System.Windows.Forms.Cursor saveCursor = null;

			saveCursor = ecCore.GetCursor();

			// Stays false unless every nested check passes: not offline, the registry switch is
			// on, the current connection is USB, a connection succeeds, and the firmware is new
			// enough.
			ableToUseSpelSockets = false;
			if (!AppMain.Controller.IsOffline && ecCore.GetMachineRegistryValue(@"Vision\SmartCameras", "UseSpelSockets", true))
			{
				// CurrConnection is 1-based, with 0 meaning no connection, so the Connections
				// entry is read at CurrConnection - 1.
				if (AppMain.Controller.CurrConnection > 0 && AppMain.Controller.Connections[AppMain.Controller.CurrConnection - 1].Type == CController.EConnectType.ConnectTypeUSB)
				{
					if (!AppMain.Controller.IsConnected)
					{
						if (AppMain.Controller.AutoConnect)
						{
							AppMain.Controller.Connect(true, true, false);
						}
						else
						{
							AppMain.Controller.ConnectFromGUI();
						}
					}
					if (AppMain.Controller.IsConnected)
					{
						// The saved cursor is restored only on this connected path.
						ecCore.SetCursor(saveCursor);

						// Need 3.0.1.0 for RC90
						if (AppMain.Controller.ControllerType == CController.EControllerType.RC90)
						{
							ableToUseSpelSockets = Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "3.0.1.0") >= 0;
						}
						// Need 1.11.0.0 for RC80
						else
						{
							ableToUseSpelSockets = Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.11.0.0") >= 0;
						}
					}
				}
			}
			return ableToUseSpelSockets;
		}
		//***************************************************************
		// Check that all axes are Locked. If not, ask user if they want
		// them locked. If yes SLOCK
		//***************************************************************
		public bool CheckAxesLocked()
		{
			bool result;
			DialogResult reply = DialogResult.Yes;

			// When all axes are already locked, the method returns true without asking the user.
			if (!AppMain.Robot.AllAxesLocked())
			{
				reply = ecCore.AskYesNo(CCaptions.GetCaption((int)MsgID.AskMotorsUnLocked));
				if (reply == DialogResult.No)
				{
					result = false;
					return result;
				}
				// The lock command is sent only after the user answers Yes. Any nonzero error code
				// returns false.
				if (AppMain.Controller.ExecSPELCmd("SLOCK", false, true, true, 5000) != 0)
				{
					result = false;
					return result;
				}
			}
			result = true;
			return result;
		}

		public bool ConnectToController()
		{
			bool result;

			// Maps ConnectFromGUI's error code to a bool, where 0 means connected.
			result = (AppMain.Controller.ConnectFromGUI() == 0);
			return result;
		}

		public void EnableVideo(bool enable)
		{
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.EnableVideo, enable);
		}

		// the parameters are call-by-ref!!!
		public int ExecGUITaskAndWait(int guiTaskID, string function, beldaNor.SFuncParamInfo[] @params, int taskType, bool processWindowsEvents)
		{
			int i, errCode;
			// Builds a call string, starts the GUI task under the mutex, waits for it to start and
			// then to finish, and copies ByRef values back into @params. Example: params {IsVar,
			// IsByRef, Name "x"} and {literal, Value "5"} give "ByRef x,5". Variable values go
			// into DisplayVars before the start, so the task can see them.
			CController.SGUITaskData guiTask = null;
			StringBuilder paramStr = null;

			paramStr = new StringBuilder();
			errCode = 0;

			guiTask = AppMain.Controller.AddGUITask(guiTaskID);

			// Resets any status left over from an earlier run of this task ID. Otherwise a stale
			// Finished status could end the completion loop below at once.
			guiTask.Status = CController.ETaskStatus.Quit;
			guiTask.Started = false;
			guiTask.ErrorCode = 0;

			for(i=0;i<@params.Length;++i)
			{
				if (@params[i].IsVar)
				{
					if (@params[i].IsByRef)
					{
						paramStr.Append("ByRef " + @params[i].Name);
					}
					else
					{
						paramStr.Append(@params[i].Name);
					}

					// Only variable parameters are copied into DisplayVars. Literals go into the
					// string by value.
					AppMain.DisplayVars.SetVarValue(@params[i].Name, @params[i].Value);
				}
				else
				{
					paramStr.Append(@params[i].Value);
				}

				if (i < @params.Length - 1) paramStr.Append(",");
			}

			try
			{
				// the GUI is allowed to call this on different threads
				// it can cause the output window buffer to get confused
				// because output may be getting added in the middle of
				// this block of messages; block here if another GUI thread
				// is busy in this chunk of code
				m_guibStartTaskMutex.WaitOne();

				// Mark task as not started so that we can wait until it is started
				guiTask.Started = false;

				// Start the task
				errCode = AppMain.Controller.StartGUITask(guiTaskID, function, paramStr.ToString(), taskType);

				// Started is set outside this method, so this loop spins until the task starts.
				// Pressing the run window's Stop button is the only other way out.
				if (errCode == 0)
				{
					// Wait until it starts
					while(!guiTask.Started)
					{
						if (processWindowsEvents)
						{
							ecCore.MyDoEvents();
						}

						if (AppMain.RunWindow.StopButtonPressed)
						{
							break;
						}
					}
				}
			}
			finally
			{
				m_guibStartTaskMutex.ReleaseMutex();
			}

			if (errCode != 0)
			{
				MessageBox.Show(String.Format(CCaptions.GetCaption((int)MsgID.AppFailuretoExecute),
					function, errCode, AppMain.Controller.GetErrorMsg(errCode)), ecCore.AppTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
			}
			else
			{
				// Polls every 10 ms. The loop stops when this task reports Finished or Aborted, or
				// when no controller tasks are running. In the second case errCode keeps its start
				// value of 0.
				do
				{
					System.Threading.Thread.Sleep(10);

					if (processWindowsEvents)
					{
						ecCore.MyDoEvents();
					}

					if (guiTask.Status == CController.ETaskStatus.Finished || 
						guiTask.Status == CController.ETaskStatus.Aborted)
					{
						guiTask.Started = false;
						errCode = guiTask.ErrorCode;
						break;
					}

					if (processWindowsEvents)
					{
						ecCore.MyDoEvents();
					}

				} while(AppMain.Controller.TasksRunning);

				guiTask.Started = false;

				if (errCode != 0)
				{
					// A runtime error from the task is reported in a message box only in Auto
					// operation mode. The error code is returned either way.
					if (AppMain.Controller.OperationMode == CController.EOperationMode.Auto)
					{
						MessageBox.Show(String.Format(CCaptions.GetCaption((int)MsgID.AppErrorOccurred),
							function, errCode, AppMain.Controller.GetErrorMsg(errCode)),
							ecCore.AppTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand,
							MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
					}
				}
			}

			// After success, every ByRef parameter's Value is overwritten from DisplayVars, so the
			// caller's array holds the values the task left behind.
			if (errCode == 0)
			{
				// put current var values back into params
				for(i=0;i<@params.Length;++i)
				{
					if (@params[i].IsByRef)
					{
						AppMain.DisplayVars.GetVarValue(@params[i].Name, ref @params[i].Value);
					}
				}
			}
			return errCode;
		}

		public int ExecRobotCmd(string cmd, ref string reply, bool useCursor, bool showError, int timeout)
		{
			int errCode;

			// Each call connects first. If the connection fails, its error code is returned and
			// the command is not sent.
			errCode = AppMain.Controller.ConnectFromGUI();
			if (errCode == 0)
			{
				errCode = AppMain.Controller.ExecSPELCmd(cmd, ref reply, useCursor, showError, true, timeout, false);
			}
			return errCode;
		}

		public int ExecRobotCmd(string cmd, bool useCursor, bool showError, int timeout)
		{
			int errCode;

			errCode = AppMain.Controller.ConnectFromGUI();
			if (errCode == 0)
			{
				errCode = AppMain.Controller.ExecSPELCmd(cmd, useCursor, showError, true, timeout);
			}
			return errCode;
		}

		public int ExecRobotMotionCmd(string caption, string cmd)
		{
			int result;

			// Delegates to frmExecSpelCmd, which receives the caption and command and returns the
			// error code passed back here.
			result = frmExecSpelCmd.ExecCommand(AppMain, caption, cmd);
			return result;
		}

		public void FillArmCombo (ComboBox cmb)
		{
			int i;
			CRobot robot = null;
			int uiIndex;
			// The combo lists arm numbers, not positions, so defaultIndex converts the current arm
			// into a combo position. Example: defined arms 0, 2 and 5 with current arm 5 give
			// items [0, 2, 5] and SelectedIndex 2. If the current arm is not defined, the first
			// item is selected.
			int defaultIndex = 0;

			cmb.Items.Clear();

			robot = AppMain.Robot;
			uiIndex = -1;

			for(i=0;i<robot.Arm.Data.Length;++i)
			{
				if (robot.Arm.Data[i].Defined)
				{
					cmb.Items.Add(i);
					++uiIndex;
					if (i == robot.Arm.CurrentArm) defaultIndex = uiIndex;
				}
			}

			cmb.SelectedIndex = defaultIndex;
		}

		public void FillJogModeCombo(ComboBox cmb)
		{
			AppMain.RobotManager.FillJogModeCombo(cmb);
		}

		/// <summary>
		/// Same pattern as FillArmCombo, applied to the robot's defined locals and CurrentLocal.
		/// </summary>
		public void FillLocalCombo(ComboBox cmb)
		{
			int i;
			CRobot robot = null;

			cmb.Items.Clear();

			robot = AppMain.Robot;
			int uiIndex;
			int defaultIndex = 0;

			uiIndex = -1;
			for(i=0;i<robot.Local.Data.Length;++i)
			{
				if (robot.Local.Data[i].Defined)
				{
					cmb.Items.Add(i);
					++uiIndex;
					if (i == robot.Local.CurrentLocal) defaultIndex = uiIndex;
				}
			}

			cmb.SelectedIndex = defaultIndex;
		}

		public void FillRobotCombo(ComboBox cmb)
		{
		}

		/// <summary>
		/// Same pattern as FillArmCombo, applied to the robot's defined tools and CurrentTool.
		/// </summary>
		public void FillToolCombo(ComboBox cmb)
		{
			int i;
			CRobot robot = null;

			cmb.Items.Clear();

			robot = AppMain.Robot;
			int uiIndex;
			int defaultIndex = 0;

			uiIndex = -1;
			for(i=0;i<robot.Tool.Data.Length;++i)
			{
				if (robot.Tool.Data[i].Defined)
				{
					cmb.Items.Add(i);
					++uiIndex;
					if (i == robot.Tool.CurrentTool) defaultIndex = uiIndex;
				}
			}

			cmb.SelectedIndex = defaultIndex;
		}

		public void ForceRecompile()
		{
			// Only sets the flag, so the rebuild happens later in code that checks
			// RebuildRequired.
			AppMain.Project.RebuildRequired = true;
		}

		public string GetErrorMsg(int errCode)
		{
			string result;

			result = AppMain.Controller.GetErrorMsg(errCode);
			return result;
		}

		// allFuncsAndParams: functions are cached by the caller
		public string[] GetFunctionNames(SFuncParamInfo[] requiredParams, ref SFuncInfo[] allFuncsAndParams)
		{
			List<string> tempList = null;
			int i;
			int j;
			SFuncParamInfo[] availFuncsParams = null;
			string[] functions = null;
			bool match;

			availFuncsParams = null;

			// These are functions with different signatures, not just different names
			string[] result = null;

			tempList = new List<string>();

			// get the function names to check
			if (allFuncsAndParams == null)
			{
				functions = AppMain.Project.GetFunctionNames();

				allFuncsAndParams = new SFuncInfo[functions.Length];
				for(i=0;i<functions.Length;++i)
				{
					allFuncsAndParams[i] = new SFuncInfo();
					allFuncsAndParams[i].Name = functions[i];
					allFuncsAndParams[i].Params = AppMain.Parser.GetFuncParamsInfo(functions[i]);
				}
			}

			// go through the functions
			for(i=0;i<allFuncsAndParams.Length;++i)
			{
				availFuncsParams = allFuncsAndParams[i].Params;
				match = true;

				// the function may not have any parameters
				if (requiredParams == null || availFuncsParams == null)
				{
					// When exactly one side is null, the function does not match. When both are
					// null, it matches as a parameterless signature.
					match = (requiredParams == null && availFuncsParams == null);
				}
				else if (requiredParams != null && availFuncsParams != null 
						&& requiredParams.Length == availFuncsParams.Length)
				{
					// eliminate any that don't have the same parameter types
					for(j=0;j<requiredParams.Length;++j)
					{
						if (requiredParams[j].Type != availFuncsParams[j].Type)
						{
							match = false;
							break;
						}
					}
				}
				else
				{
					match = false;
				}

				if (match)
				{
					tempList.Add(allFuncsAndParams[i].Name);
				}
			}

			// The list is copied into an array only when it is non-empty; otherwise the result
			// stays null.
			if (tempList.Count > 0)
			{
				result = new string[tempList.Count];

				for(i=0; i<tempList.Count; ++i)
				{
					result[i] = tempList[i];
				}
			}
			else
			{
				result = null;
			}

			return result;
		}

		public string[] GetFunctionNames(SFuncParamInfo[] requiredParams)
		{
			string[] result;
			// No cache is kept, so each call re-reads every function's parameters from the parser.
			beldaNor.SFuncInfo[] dummy = null;

			dummy = null;
			result = GetFunctionNames(requiredParams, ref dummy);
			return result;
		}

		public int GetIOStatus(int ioType, int bit, ref bool status)
		{
			// ioType 0 reads input bits, 1 reads output bits and 2 reads memory bits. Any other
			// value leaves status untouched, and the method returns 0 in every case.
			switch(ioType)
			{
				case 0:
					status = AppMain.IOStatus.get_InputBits(bit)!=0;
					break;

				case 1:
					status = AppMain.IOStatus.get_OutputBits(bit)!=0;
					break;

				case 2:
					status = AppMain.IOStatus.get_MemBits(bit)!=0;
					break;
			}
			return 0;
		}

		public int GetJogDistValues(float[] values)
		{
			int errCode;

			errCode = AppMain.Controller.GetJogDistValues(values);
			return errCode;
		}

		public int[] GetJoints(int robotNumber)
		{
			int i;
			int j;
			int[] result = null;
			CRobot robot = null;

			result = null;
			robot = AppMain.Robot;

			// Packs the 1-based numbers of the enabled joints among the first six. Example:
			// enabled flags T, T, F, T, F, F give [1, 2, 4].
			result = new int[robot.NumOfJoints];

			j = 0;
			for(i=0; i < 6; ++i)
			{
				if (robot.EnabledJoints[i])
				{
					result[j] = i + 1;
					++j;
				}
			}
			return result;
		}

		// point must be initialized
		public int GetCurrPos(int robotNumber, int arm, int tool, int local, beldaNor.CRobotPoint point)
		{
			int errCode;
			bool changeArmTool;
			int currArm;
			int currTool;
			string rep = null;
			string[] tokens;
			char[] delim = new char[1];

			tokens = null;
			currTool = 0;
			currArm = 0;

			delim[0] = ' ';
			changeArmTool = false;

			errCode = AppMain.Controller.ConnectFromGUI();
			if (errCode != 0)
			{
				return errCode;
			}

			errCode = ExecRobotCmd("PRINT ARM,TOOL", ref rep, false, false, 3000);

			if (errCode == 0)
			{
				if (!String.IsNullOrEmpty(rep))
				{
					// The reply is split on spaces with empty entries removed. Example: "1 2"
					// gives arm 1 and tool 2.
					tokens = new string(rep.ToCharArray(), 0, rep.Length).Split(delim, StringSplitOptions.RemoveEmptyEntries);

					currArm = int.Parse(tokens[0]);
					currTool = int.Parse(tokens[1]);
				}

				// With an empty reply, currArm and currTool stay 0, so the request is compared
				// against arm 0 and tool 0.
				changeArmTool = (currArm != arm) || (currTool != tool);
			}

			if (errCode == 0 && changeArmTool)
			{
				errCode = ExecRobotCmd(String.Format("ARM {0};TOOL {1}", arm, tool),
					false, false, 3000);
			}

			if (errCode == 0)
			{
				errCode = AppMain.Controller.GetCurrPos(local, point);
			}

			if (errCode == 0 && changeArmTool)
			{
				// The original arm and tool are restored only when every earlier step, including
				// the position read, returned 0.
				errCode = ExecRobotCmd(String.Format("ARM {0};TOOL {1}",
					currArm, currTool), false, false, 3000);
			}
			return errCode;
		}

		public string[] GetGlobalVarNames()
		{
			string[] result;

			result = AppMain.Parser.GetGlobalVarNames();
			return result;
		}

		public bool GetPassword(string dialogTitle, string message, ref string password)
		{
			bool result = false;

			return result;
		}

		public int GetRobotStatus(ref int currRobotNum, ref int currArm, ref int currTool,
			ref int currLocal, ref bool motorOnEnabled, ref bool mcalRequired, 
			ref bool motorsOn, ref bool powerHigh, ref bool[] jointsFree)
		{
			CRobot robot = null;
			int i;
			int j;
			int errCode = 0;

			robot = AppMain.Robot;
			// Always reports robot 1.
			currRobotNum = 1;
			currArm = robot.Arm.CurrentArm;
			currTool = robot.Tool.CurrentTool;
			currLocal = robot.Local.CurrentLocal;

			// SFree is read again here so that the Data read in the loop below is current.
			robot.SFree.Read();

			motorsOn = robot.MotorsOn;
			// Motor-on is offered only when the motors are off and neither emergency stop nor
			// safeguard is active.
			motorOnEnabled = (!motorsOn && !AppMain.Controller.EstopOn && !AppMain.Controller.SafeguardOn);

			powerHigh = robot.PowerHigh;
			mcalRequired = robot.RequiresMcal;

			// Packed the same way as GetJoints: one entry per enabled joint, in joint order.
			jointsFree = new bool[robot.NumOfJoints];

			for(i=0,j=0;i<robot.EnabledJoints.Length; ++i)
			{
				if (robot.EnabledJoints[i])
				{
					jointsFree[j] = robot.SFree.Data[i];
					++j;
				}
			}

			return errCode;
		}

		public int GetVarValue(string varName, ref string value)
		{
			int errCode;

			errCode = AppMain.DisplayVars.GetVarValue(varName, ref value);
			return errCode;
		}

		public int InitRobotStatus()
		{
			CRobot robot = null;
			int errCode = 0;

			robot = AppMain.Robot;
			// Reads locals, arms and tools again, so later combo fills and status calls work from
			// fresh data.
			robot.Local.Read();
			robot.Arm.Read();
			robot.Tool.Read();

			return errCode;
		}

		public int Jog(Button jogButton)
		{
			int taskNum = 0;
			CController.EJogWarning joggingWarning = default(CController.EJogWarning);
			CController.EJogCommand jogCmd;
			int errCode;
			bool opStatus = true;
			CRobot robot = null;

			errCode = 0;

			robot = AppMain.Robot;

			// A JogDistSelection of 0 selects continuous jogging; any other value selects step
			// jogging.
			if (robot.JogDistSelection == 0)
			{
				// continuous
				taskNum = 0;
				jogCmd = CController.EJogCommand.Continuous;
				robot.JogStepPTP = false;

				if (AppMain.Controller.JogRobot(jogButton.Text, jogCmd) == opStatus)
				{
					// Repeats ContJog until the host reports mouse up. The events pumped in each
					// pass let the mouse-up handler set JogMouseUp. Any error or a controller
					// error state ends the loop early.
					while(!m_mouseUp)
					{
						errCode = AppMain.Controller.ContJog(robot.JogPosDisplay, AppMain.Robot.Local.CurrentLocal, null);
						if (errCode != 0 || AppMain.Controller.ErrorOn) break;

						ecCore.MyDoEvents();
					}

					// Stops the continuous motion before waiting for it to complete.
					AppMain.Controller.AbortCommand(true);

					if (errCode == 0)
					{
						errCode = AppMain.Controller.WaitJogComplete(null, ref taskNum, ref joggingWarning);
					}

					// Joint-limit and preset-limit codes get their own messages. Any other nonzero
					// code is shown through MakeErrMsg.
					if (errCode == (int)ecSharedMemLib.MotionError.JointMotionWarning)
					{
						Utils.MsgBox(CCaptions.GetCaption(MsgID.RobotJointLimitHit));
					}
					else if (errCode == (int)ecSharedMemLib.MotionError.InvalidCoord)
					{
						Utils.MsgBox(CCaptions.GetCaption(MsgID.ExceededPresetRobotLimit));
					}
					else if (errCode != 0)
					{
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(errCode, taskNum));
					}
				}

				// Image indices above 5 are moved back by 6; for example, 8 becomes 2.
				if (jogButton.ImageIndex > 5)
				{
					jogButton.ImageIndex -= 6;
				}
			}
			else
			{
				// Step
				if (robot.LastJogCmd != jogButton.Text)
				{
					jogCmd = CController.EJogCommand.StepCP;
					robot.JogStepPTP = false;
				}
				else
				{
					if (robot.JogStepPTP)
					{
						jogCmd = CController.EJogCommand.StepPTP;
						robot.JogStepPTP = false;
					}
					else
					{
						jogCmd = CController.EJogCommand.StepCP;
					}
				}

				AppMain.Simulator.StartStepJog();

				// Steps repeatedly while the button is held. After each step it waits up to ten 10
				// ms slices for mouse up before stepping again.
				while(AppMain.Controller.JogRobot(jogButton.Text, jogCmd) == opStatus)
				{
					errCode = AppMain.Controller.WaitJogComplete(null, ref taskNum, ref joggingWarning);

					if (joggingWarning != 0)
					{
						ecCore.MsgBox(CCaptions.GetCaption(MsgID.RobotJointLimitHit), MessageBoxButtons.OK, MessageBoxIcon.Warning);

						// cause next jog to be a PTP motion
						robot.JogStepPTP = true;
						break;
					}
					if (errCode != 0)
					{
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(errCode, taskNum));
						break;
					}

					robot.JogStepPTP = false;

					// wait a bit for mousedown event
					for(int i=0;i<10;++i)
					{
						ecCore.MyDoEvents();
						if (m_mouseUp) break;
						System.Threading.Thread.Sleep(10);
					}

					// Still need to check because as robot jogs off of a point mouse up could happen.
					if (m_mouseUp) break;
				}

				AppMain.Simulator.StopStepJog();

				if (jogButton.ImageIndex > 5)
				{
					jogButton.ImageIndex -= 6;
				}
			}

			// Saved here so the next call can tell whether the same button was pressed again.
			robot.LastJogCmd = jogButton.Text;
			ecCore.SetCursor(Cursors.Default);
			AppMain.RobotManager.UpdatePosition();
			return errCode;
		}

		public void LogError(Exception e)
		{
			ecCore.LogGUIError(e);
		}

		public bool PrepareRobotForCal(int robotNumber)
		{
			bool result;
			int errCode = 0;

			// Keeps asking until the motors report on or the user answers No. A failed motor-on
			// command does not end the loop; only the motor state does.
			while( ! AppMain.Robot.MotorsOn) 
			{
				DialogResult r = ecCore.AskYesNo(CCaptions.GetCaption(MsgID.AppMustHaveMotorsOn));
				if (r == DialogResult.No)
				{
					result = false;
					return result;
				}

				errCode = AppMain.Controller.ExecSPELCmd("MOTOR ON", true, true, true, 5000);
			}

			// True when the motors were already on, or when the last motor-on command returned 0.
			result = (errCode == 0);
			return result;
		}

		public void ReleaseVideoDisplay(int hwnd)
		{
			AppMain.VisionGuide.ReleaseDisplay(hwnd);
		}

		public void ReloadVisionGUI()
		{
		}

		public void SaveProjectFile()
		{
			AppMain.Project.SaveProjectFile();
		}

		public int SendFileFromController(string fileName, bool onlyIfNewer)
		{
			return 0;
		}

		public void SendFileToController(string fileName)
		{
		}

		public int SetCurrentCamera(int camera)
		{
			AppMain.VisionGuide.CurrentCamera = camera;
			// Choosing a camera also turns on the live display.
			AppMain.VisionGuide.ShowLive = true;

			return 0;
		}

		public void SetCurrentLocal(int local)
		{
			CRobot robot = null;

			robot = AppMain.Robot;
			robot.Local.CurrentLocal = local;
			// The jog mode is sent again so the controller uses the newly selected local.
			AppMain.Controller.SetJogMode(robot.JogMode, robot.Local.CurrentLocal);
		}

		public void SetFormClosed(int task, string formName, int result, int errCode)
		{
			AppMain.Controller.SetFormClosed(task, formName, result, errCode);
		}

		public void SetInputBoxComplete(int task, string inputText, int errCode)
		{
			AppMain.Controller.SetInputBoxComplete(task, inputText, errCode);
		}

		public int SetJogDistValues(float[] values)
		{
			int errCode;

			errCode = AppMain.Controller.SetJogDistValues(values);
			return errCode;
		}

		public void SetMsgBoxComplete(int task, int result, int errCode)
		{
			AppMain.Controller.SetMsgBoxComplete(task, result, errCode);
		}

		public int SetVarValue(string varName, string value)
		{
			// Must go through the command queue because this will update the debug window and 
			// we can't guarantee this is the same thread as VGGUI.
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SetVarValue, varName, value);
			// Returns 0 at once, because the value is applied later when the queued command runs.
			return 0;
		}

		public void SetVideoDisplay(int hwnd, int displayWidth, int displayHeight, double zoom)
		{
			// Must go through the command queue because this will de-serialize the
			// camera before asking for a live image.
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SetVideoDisplay, hwnd, displayWidth, 
				displayHeight, zoom);
		}

		public void SetVisionGraphicsEnabled(bool enabled)
		{
			// The request has no effect while vision is disabled.
			if (AppMain.VisionGuide.Enabled)
			{
				AppMain.VisionGuide.Vision.GraphicsEnabled = enabled;
			}
		}

		public void ShowGUIFunction(string fileName, string funcName, string @params)
		{
			CProgramFile progFile = null;
			int lineNum;
			int col;
			int numLines;
			bool found = false;

			// Runs only when the project cannot already show the function. It finds or adds the
			// program file, opens it, and then either moves to the function or appends a new
			// Function and Fend skeleton.
			if (!AppMain.Project.ShowFunction(funcName))
			{
				foreach(CProgramFile progFile1 in AppMain.Project.ProgramFiles)
				{
					progFile = progFile1;
					// File names are compared case-insensitively. A file not found is added to the
					// project, saved and shown in the explorer.
					if (string.Compare(progFile.Name, fileName, true) == 0)
					{
						found = true;
						break;
					}
				}

				if (!found)
				{
					progFile = AppMain.Project.AddProgramFile(fileName, false, true);
					AppMain.Project.SaveProjectFile();
					AppMain.MainForm.UpdateProjectExplorer();
					AppMain.Project.UpdateProjectDocList();
				}

				progFile.Open();
				progFile.m_frmEditors[0].txtEdit.Focus();
				col = 1;
				// lineNum and col both start at 1 and are passed by ref, so Find can return the
				// position it found.
				lineNum = col;
				numLines = progFile.m_frmEditors[0].txtEdit.GetLineCount();
				if (!progFile.Find(funcName, ref lineNum, ref col, true, false, false, false))
				{
					// A blank line separates the new function from existing text, unless the
					// editor is empty.
					if (numLines > 1 || progFile.m_frmEditors[0].txtEdit.Text != "")
					{
						progFile.m_frmEditors[0].txtEdit.AppendText("\r\n");
					}

					if (string.IsNullOrEmpty(@params))
					{
						progFile.m_frmEditors[0].txtEdit.AppendText("Function " + funcName + "\r\n");
					}
					else
					{
						// Example: funcName "Foo" with params "a As Integer" writes "Function
						// Foo(a As Integer)".
						progFile.m_frmEditors[0].txtEdit.AppendText(
							String.Format(@"Function {0}({1})", funcName, @params) + "\r\n");
					}
						
					// Records the caret line after the header, which is the blank body line above
					// Fend, so the cursor is placed inside the new function.
					progFile.m_frmEditors[0].txtEdit.GetCurrLineCol(ref lineNum, ref col);
					progFile.m_frmEditors[0].txtEdit.AppendText("\r\n");
					progFile.m_frmEditors[0].txtEdit.AppendText("Fend\r\n");
				}
				else if (lineNum < numLines)
				{
					// For a found function, the cursor moves to the line after the match, unless
					// the match is on the last line.
					++lineNum;
				}

				progFile.m_frmEditors[0].txtEdit.SetCurrLineCol(lineNum, 1);
			}
		}

		public int SocketCreate(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType, ref int handle)
		{
			int intProtocol;
			int intSocketType;
			int errCode = 0;

			// Stream maps to 1 and Dgram to 2; any other socket type falls back to 1. Tcp maps to
			// 6 and Udp to 17; any other protocol falls back to 6.
			switch(socketType)
			{
				case System.Net.Sockets.SocketType.Stream:
					intSocketType = 1;
					break;
				case System.Net.Sockets.SocketType.Dgram:
					intSocketType = 2;
					break;
				default:
					intSocketType = 1;
					break;
			}

			switch(protocolType)
			{
				case System.Net.Sockets.ProtocolType.Tcp:
					intProtocol = 6;
					break;
				case System.Net.Sockets.ProtocolType.Udp:
					intProtocol = 17;
					break;
				default:
					intProtocol = 6;
					break;
			}

			errCode = AppMain.Controller.SpelIF.SpelSCSocket(2, intSocketType, intProtocol, ref handle);

			return errCode;
		}

		public int SocketConnect(int handle, string ipAddress, int port)
		{
			int errCode = 0;

			errCode = AppMain.Controller.SpelIF.SpelSCConnect(handle, ipAddress, port);

			return errCode;
		}

		public int SocketClose(int handle)
		{
			int errCode = 0;

			errCode = AppMain.Controller.SpelIF.SpelSCClose(handle);
			return errCode;
		}

		public bool SocketIsConnected(int handle)
		{
			bool result;
			int errCode = 0;
			bool connected = false;

			errCode = AppMain.Controller.SpelIF.SpelSCIsConnected(handle, ref connected);
			// Any error code counts as not connected.
			if (errCode == 0 && connected == true)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		public int SocketSetSendTimeout (int handle, int timeOut)
		{
			int errCode = 0;

			errCode = AppMain.Controller.SpelIF.SpelSCSetSendTimeout(handle, timeOut);
			return errCode;
		}

		public int SocketSetRecvTimeout (int handle, int timeOut)
		{
			int errCode = 0;

			errCode = AppMain.Controller.SpelIF.SpelSCSetRecvTimeout(handle, timeOut);
			return errCode;
		}

		public int SocketSetSendBufferSize (int handle, int size)
		{
			int errCode = 0;

			errCode = AppMain.Controller.SpelIF.SpelSCSetSendBufferSize(handle, size);
			return errCode;
		}

		public int SocketSetRecvBufferSize (int handle, int size)
		{
			int errCode = 0;

			errCode = AppMain.Controller.SpelIF.SpelSCSetRecvBufferSize(handle, size);
			return errCode;
		}

		public int SocketSend (int handle, int flags, int count, byte[] data)
		{
			int errCode = 0;

			errCode = AppMain.Controller.SpelIF.SpelSCSend(handle, flags, count, data);
			return errCode;
		}

		public int SocketRecv (int handle, int flags, int bufSize, int offset,
			byte[] data, ref int bytesReceived)
		{
			int errCode = 0;
			Object buf = null;

			errCode = 0;
			// The array is boxed into an object so it can pass through the ref parameter. The data
			// is received at offset 0, then bufSize bytes are copied into data starting at offset.
			// Example: offset 4 and bufSize 8 fill data[4] through data[11].
			buf = data;

			errCode = AppMain.Controller.SpelIF.SpelSCReceive(handle, flags, bufSize, 0,
				ref buf, ref bytesReceived);

			if (errCode == 0)
			{
				System.Array.Copy((byte[])buf, 0, data, offset, bufSize);
			}

			return errCode;
		}

		public void StatusBarMsg(int captionID)
		{
			ecCore.StatusBarMsg(captionID);
		}

		public bool TaskRunning(string taskName)
		{
			bool result;
			CController.STaskData task = default(CController.STaskData);
			int i;

			// Tasks are numbered from 1 to MaxTasks. Only the first task whose name matches
			// exactly (case-sensitive) is checked, and a missing name gives false.
			for(i=1;i<=CController.MaxTasks;++i)
			{
				task = AppMain.Controller[i];
				if (task.Name == taskName)
				{
					// Run, Halt and Pause all count as running. Any other status gives false.
					result = ((task.Status == CController.ETaskStatus.Run) || (task.Status == CController.ETaskStatus.Halt) 
						|| (task.Status == CController.ETaskStatus.Pause));
					return result;
				}
			}
			result = false;
			return result;
		}
	}
}
