/*
 * Queues GUI work requests as objects of this same class and runs them later, one at a time, from
 * ProcessCmds. One instance, set up with Initialize, acts as the queue. AddCmd builds a new
 * instance for each request, stores the command and up to four untyped parameters in it, and
 * enqueues it under a mutex so other threads can post while the queue is being drained.
 * ProcessCmds counts the pending items, dequeues that many, and dispatches each one through a
 * switch to methods on AppMain, which must be set on the queue instance before processing. A
 * poster keeps the returned item and can poll Executed, then read ErrCode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabControl;

using beldaNor;
using ProgEditLibSh;

namespace beldaTo
{
	public class CGuiCmdQue
	{
		/// <summary>
		/// Each command decides which Param slots its handler reads and what types it casts them
		/// to; a mismatch makes the cast throw inside ProcessCmds. NoOp, the value a new item
		/// starts with, has no case, so such an item is only marked Executed.
		/// </summary>
		public enum EGuiCmds
		{
			NoOp = 0,
			AllFormsClosed = 1,
			ChangeControllerOprMode = 2,
			CheckSyntax = 3,
			ConnectToController = 4,
			ControllerEvent = 5,
			DebugLogMsg = 6,
			Delay = 7,
			DisconnectClose = 8,
			DisconnectController = 9,
			DisconnectDetected = 10,
			EnableVideo = 11,
			ExecCommandWindowCmd = 12,
			ExecSpelCmd = 13,
			ShowExecSpelCmd = 14,
			GUIBEvent = 15,
			IOMonitorBitOnOff = 16,
			IOMonitorClose = 17,
			IOMonitorOpen = 18,
			MacrosOpen = 19,
			MaintenanceOpen = 20,
			MainToolClick = 21,
			OperatorEnableInput = 22,
			OperatorPrint = 23,
			ProcessBreakpoint = 24,
			ProcessError = 25,
			ProcessHalt = 26,
			ProcessRobotParmChange = 27,
			ProjectBuild = 28,
			ProjectClose = 29,
			ProjectOpen = 30,
			ReleaseVideo = 31,
			RestartController = 32,
			RobotMgrApplyChanges = 33,
			RobotMgrClose = 34,
			RobotMgrExecMotionCmd = 35,
			RobotMgrFreeAxes = 36,
			RobotMgrHome = 37,
			RobotMgrJogButtonDown = 38,
			RobotMgrMotor = 39,
			RobotMgrOpen = 40,
			RobotMgrOpenForOperator = 41,
			RobotMgrPower = 42,
			RobotMgrReset = 43,
			RobotMgrRestoreChanges = 44,
			RobotMgrTeachPoint = 45,
			RobotMgrUpdatePosition = 46,
			RunEnableInput = 47,
			RunPrint = 48,
			RunResume = 49,
			RunRunWindow = 50,
			RunStart = 51,
			RunTestAutoMode = 52,
			SendUserInput = 53,
			ShowControllerTools = 54,
			ShowTooManyBreakpoints = 55,
			ShutdownRC = 56,
			SetPlaybackGUI = 57,
			SetupCommunications = 58,
			SetVideoDisplay = 59,
			SetVarValue = 60,
			SimulatorShow = 61,
			SimulatorShowForOperator = 62,
			SpelComCloseRC = 63,
			SpelComEvent = 64,
			SpelComOpenRC = 65,
			SpelComWaitCommandComplete = 66,
			StartGUITask = 67,
			StatusWindowOpen = 68,
			SystemHistoryOpen = 69,
			TaskMgrClose = 70,
			TaskMgrOpen = 71,
			TeachPoint = 72,
			VCal = 73,
			VCalPoints = 74,
			UpdateMainEstopSafeguard = 75,
			UpdateFunctions = 76,
			WindowCloseAll = 77
		}

		public EGuiCmds Command;
		/// <summary>
		/// These are the parameter slots. The AddCmd overloads fill them from left to right and
		/// leave the unused ones null.
		/// </summary>
		public object Param1;
		public object Param2;
		public object Param3;
		public object Param4;
		/// <summary>
		/// Only the instance that runs ProcessCmds reads this; items created by AddCmd leave it
		/// null.
		/// </summary>
		public ecCore AppMain;
		public int ErrCode;
		/// <summary>
		/// This is set only after the command has run. A poster who wants a result polls Executed
		/// and then reads ErrCode on the returned item.
		/// </summary>
		public volatile bool Executed;
		/// <summary>
		/// The default is true. The item is then dropped after it runs.
		/// </summary>
		public bool DeleteAfterExecuted;
		/// <summary>
		/// This is created by Initialize, not by the constructor, so it is null on posted items and
		/// on the queue instance until Initialize runs.
		/// </summary>
		private Queue m_que;
		/// <summary>
		/// Guards every access to m_que. Each instance gets its own mutex, but only the queue
		/// instance's mutex is ever taken around m_que.
		/// </summary>
		private System.Threading.Mutex m_queMutex;

		//-----------------------------------------------------------------------------

		public CGuiCmdQue()
		{
			// Every posted item runs this constructor too, so each item also creates its own
			// mutex, although only the one on the queue instance guards m_que.
			Command = EGuiCmds.NoOp;
			ErrCode = 0;
			Param1 = null;
			Param2 = null;
			Param3 = null;
			Param4 = null;
			Executed = false;
			DeleteAfterExecuted = true;
			m_queMutex = new System.Threading.Mutex();
		}

		//-----------------------------------------------------------------------------

		public CGuiCmdQue AddCmd(EGuiCmds cmd, object param1, object param2, object param3, object param4)
		{
			// Builds a fresh item rather than reusing this instance, fills all four slots, and
			// enqueues the item on this instance's queue. The returned reference is the same
			// object that ProcessCmds will later dequeue, so the caller can watch its Executed
			// flag.
			CGuiCmdQue cmdQue = null;

			cmdQue = new CGuiCmdQue();
			cmdQue.Command = cmd;
			cmdQue.Param1 = param1;
			cmdQue.Param2 = param2;
			cmdQue.Param3 = param3;
			cmdQue.Param4 = param4;
			AddQueCmd(cmdQue);

			return cmdQue;
		}

		//-----------------------------------------------------------------------------

		public CGuiCmdQue AddCmd(EGuiCmds cmd, object param1, object param2, object param3)
		{
			// Same as the four-parameter form, except that Param4 stays null.
			CGuiCmdQue cmdQue = null;

			cmdQue = new CGuiCmdQue();
			cmdQue.Command = cmd;
			cmdQue.Param1 = param1;
			cmdQue.Param2 = param2;
			cmdQue.Param3 = param3;
			AddQueCmd(cmdQue);

			return cmdQue;
		}

		//-----------------------------------------------------------------------------

		public CGuiCmdQue AddCmd(EGuiCmds cmd, object param1, object param2)
		{
			// Same as the four-parameter form, except that Param3 and Param4 stay null.
			CGuiCmdQue cmdQue = null;

			cmdQue = new CGuiCmdQue();
			cmdQue.Command = cmd;
			cmdQue.Param1 = param1;
			cmdQue.Param2 = param2;
			AddQueCmd(cmdQue);

			return cmdQue;
		}

		//-----------------------------------------------------------------------------

		public CGuiCmdQue AddCmd(EGuiCmds cmd, object param)
		{
			// The single argument goes into Param1; the other slots stay null.
			CGuiCmdQue cmdQue = null;

			cmdQue = new CGuiCmdQue();
			cmdQue.Command = cmd;
			cmdQue.Param1 = param;
			AddQueCmd(cmdQue);

			return cmdQue;
		}

		//-----------------------------------------------------------------------------

		public CGuiCmdQue AddCmd(EGuiCmds cmd)
		{
			CGuiCmdQue cmdQue = null;

			// Only the command is set; all four parameter slots stay null.
			cmdQue = new CGuiCmdQue();
			cmdQue.Command = cmd;
			AddQueCmd(cmdQue);

			return cmdQue;
		}

		//-----------------------------------------------------------------------------

		public void AddQueCmd(CGuiCmdQue queCmd)
		{
			// The enqueue happens while the mutex is held, so a concurrent ProcessCmds sees either
			// the whole item or none of it. It throws if Initialize has not run, because m_que is
			// then null.
			try
			{
				m_queMutex.WaitOne();
				m_que.Enqueue(queCmd);
			}
			finally
			{
				m_queMutex.ReleaseMutex();
			}
		}

		//-----------------------------------------------------------------------------

		public void Initialize()
		{
			// Must run before AddQueCmd or ProcessCmds. Calling it again replaces the queue and
			// drops any pending items without marking them Executed.
			m_que = new Queue();
		}
		
		//-----------------------------------------------------------------------------

		public void ProcessCmds()
		{
			CGuiCmdQue cmdQue=null;
			CController.GUIBEventArgs args;
			int err = 0;
			string cmd=null, newCmd=null;
			string errMsg=null;
			string msg=null;
			CController.ControllerEventArgs evt=null;
			IDisposable disposable;
			CSourceEditor srcEditor = null;
			int index;
			bool killBtn = false;
			frmMaintenance maint = null;
			frmResumeTasks frmResume = null;
			bool bval;
			bool pointOk = false;
			int fileIdx;
			int queCount, idx;
			string idval;
			CProgramFile pf;
			CIncludeFile iff;
			CPointFile ptf;
			CController.EGUIBEvent GUIBEvent;
			CController.EControllerEvent ControllerEvent;
			EGuiCmds GUIQueCMD;
			List<CProgramFile>.Enumerator programFilesEnum;
			List<CIncludeFile>.Enumerator includeFilesEnum;
			List<CPointFile>.Enumerator pointFilesEnum;

			// The count is read once, under the mutex. Items posted after this point, including
			// ones posted by handlers during this pass, wait for the next call. For example, with
			// 3 items pending and one handler posting a fourth, this call runs 3 items and the
			// fourth stays queued.
			try
			{
				m_queMutex.WaitOne();
				queCount = m_que.Count;

			}
			finally
			{
				m_queMutex.ReleaseMutex();
			}

			if (queCount == 0)
				return;

			for (idx = 0; idx < queCount; idx++)
			{
				try
				{
					// Each dequeue takes and releases the mutex on its own, so the handler runs
					// without holding it. Other threads can keep posting while a long handler,
					// such as a modal dialog, is open.
					m_queMutex.WaitOne();

					// Covers the case where the queue holds fewer items than were counted; an
					// empty slot is skipped.
					if (m_que.Count > 0)
						cmdQue = (CGuiCmdQue)m_que.Dequeue();
					else
						cmdQue = null;
				}
				finally
				{
					m_queMutex.ReleaseMutex();
				}

				if (cmdQue == null)
					continue;

				GUIQueCMD = cmdQue.Command;

				// If a handler throws, the exception leaves ProcessCmds. The current item is then
				// not marked Executed, and the rest of the counted items stay queued for a later
				// call.
				switch (GUIQueCMD)
				{
					case EGuiCmds.AllFormsClosed:
						// killBtn is true only when a startup form index above 0 is set and that
						// form exists. With StartupForm at 0 it stays false, so no tasks are
						// stopped in Execute mode.
						if (AppMain.GUIBuilder.GUI.StartupForm > 0 &&
							AppMain.GUIBuilder.GUI.Forms[AppMain.GUIBuilder.GUI.StartupForm] != null)
							killBtn = true;
						else
							killBtn = false;

						// Vision data is reloaded only when no tasks are running.
						if (!AppMain.Controller.TasksRunning)
							AppMain.VisionGuide.ReloadData();

						// During a GUI or test-auto run, running tasks are stopped only if the
						// startup form exists. If tasks have already ended, the run window goes
						// through its stop handling instead.
						if (AppMain.RunningGUI || AppMain.RunningTestAutoMode)
						{
							if (AppMain.Controller.TasksRunning && killBtn)
							{
								AppMain.RunWindow.StopButtonPressed = true;
								AppMain.Controller.StopAllTasks();
							}
							else if (!AppMain.Controller.TasksRunning)
							{
								AppMain.RunWindow.StopButtonPressed = true;
								AppMain.RunWindow.ProcessStop();
							}
						}
						else if (AppMain.StartMode == ecCore.EStartMode.Execute && killBtn)
							AppMain.Controller.StopAllTasks();
						break;

					case EGuiCmds.ChangeControllerOprMode:
						// Param1 must box an EOperationMode value.
						AppMain.Controller.SetOperationMode((CController.EOperationMode)(cmdQue.Param1));
						break;

					case EGuiCmds.CheckSyntax:
						// Param1 is the editor, Param2 the line text and Param3 the index handed
						// to the parser.
						srcEditor = (CSourceEditor)cmdQue.Param1;
						cmd = (string)cmdQue.Param2;
						index = (int)cmdQue.Param3;
						// Nothing is checked unless the editor reports that the line changed.
						if (srcEditor.LineChanged)
						{
							bval = false;
							// Point files go through CheckSyntax and every other file type through
							// CheckIncSyntax. Either call may fill errMsg, newCmd and the flag in
							// bval.
							if (srcEditor.FileType == CSourceEditor.EFileType.File_POINT)
								err = AppMain.Parser.CheckSyntax(cmd, srcEditor.FileName, index, ref errMsg, ref newCmd, ref bval);
							else
								err = AppMain.Parser.CheckIncSyntax(cmd, srcEditor.FileName, index, ref errMsg, ref newCmd, ref bval);

							// On success the status text is cleared and the line is marked
							// unchanged. On failure the line stays marked as changed, and the
							// status bar shows the controller's text for err.
							if (err == 0)
							{
								AppMain.MainForm.SetStatusBarText(0, "");
								srcEditor.LineChanged = false;

							}
							else
								AppMain.MainForm.SetStatusBarText(0, AppMain.Controller.GetErrorMsg(err));

							// The parser's flag alone does not force a redraw: the line must also
							// be a declaration, unless a reformat is already pending.
							if (bval)
								bval = AppMain.Parser.IsDeclaration(cmd);

							if (bval || CSourceEditor.NeedsReformat)
								AppMain.Project.RedrawProgramFiles();
						}

						break;

					case EGuiCmds.ConnectToController:
						// Param1 to Param3 must all be booleans; they are passed to Connect in
						// order.
						AppMain.Controller.Connect((bool)cmdQue.Param1, (bool)cmdQue.Param2, (bool)cmdQue.Param3);
						break;

					case EGuiCmds.ControllerEvent:
						// The inner switch does the event-specific work first. After it, every
						// event, including those whose cases do nothing, is also handed to the
						// operator or run window, the robot manager and the task manager.
						evt = (CController.ControllerEventArgs)cmdQue.Param1;
						ControllerEvent = evt.EventID;

						switch (ControllerEvent)
						{
							case CController.EControllerEvent.AllTasksStopped:
								// The trial timer is stopped here under the same condition under
								// which the TasksRunning case starts it.
								if (ecCore.TrialVersion && AppMain.StartMode != ecCore.EStartMode.Normal)
									ecCore.TrialTimer.Stop();

								// Once no task runs, the debug views of every program file are
								// cleared and all execution, call and step highlights are removed.
								for (fileIdx = 0; fileIdx < AppMain.Project.ProgramFiles.Count; fileIdx++)
									AppMain.Project.ProgramFiles[fileIdx].ClearDebugViews(0);

								AppMain.Debugger.UnHighLightExecLines();
								AppMain.Debugger.UnHighLightAllCalls(0);
								AppMain.Debugger.UnHighLightStepLines();

								// When neither remote nor operator mode is on, and the start mode
								// is Auto or Program with no GUI or test-auto run active, the run
								// GUI is turned off. Otherwise, the runtime forms are closed
								// unless a GUI run is active.
								if (!AppMain.RunWindow.RemoteEnabled && !AppMain.RunWindow.OpEnabled)
								{
									if ((AppMain.StartMode == ecCore.EStartMode.Auto || AppMain.StartMode == ecCore.EStartMode.Program) &&
										!AppMain.RunningGUI && !AppMain.RunningTestAutoMode)
									{
										AppMain.SetRunGUI(false);
										AppMain.VisionGuide.ReloadData();
									}
									else if (!AppMain.RunningGUI)
										AppMain.GUIBuilder.GUI.CloseRuntime();
								}
								else if (!AppMain.RunningGUI)
									AppMain.GUIBuilder.GUI.CloseRuntime();

								AppMain.DisplayVars.RefreshData();
								break;

							case CController.EControllerEvent.AutoTeachChanged:
								AppMain.UpdateOprModeStatus();
								break;
							case CController.EControllerEvent.DisconnectDetected:
							case CController.EControllerEvent.Pause:
								break;

							case CController.EControllerEvent.Continue:
								break;

							case CController.EControllerEvent.SystemError:
								// A zero ErrNum shows no message, but the error status is still
								// refreshed below.
								if (evt.ErrNum > 0)
								{
									msg = AppMain.Controller.MakeErrMsg(evt.ErrNum, evt.JointNumber);

									AppMain.MainForm.StatusWindowMessage(msg, Colors.Red, false, true);

									// The message goes to at most one on-screen place: the
									// operator window if it is active; otherwise the run window
									// while tasks run and it is visible; otherwise a message box,
									// but only when no SpelCom object exists and no robot
									// calibration is in progress.
									if (AppMain.OperatorWindow.Active)
										AppMain.OperatorWindow.AppendErrorText(msg);
									else if (AppMain.Controller.TasksRunning && AppMain.RunWindow.IsVisible())
										AppMain.RunWindow.AppendErrorText(msg);
									else if (AppMain.SpelCom == null && !AppMain.Controller.CalibratingRobot)
										ecCore.MsgBox(msg);

									// SpelCom clients receive the error event no matter where the
									// message was shown.
									if (AppMain.SpelCom != null)
										AppMain.SpelCom.SendEvent(ecSpelCom.SpelEvent.ERROR, msg);
								}
								AppMain.UpdateErrorStatus();
								break;

							case CController.EControllerEvent.EStopOn:
							case CController.EControllerEvent.PowerLow:
							case CController.EControllerEvent.MotorOn:
							case CController.EControllerEvent.MotorOff:
							case CController.EControllerEvent.PowerHigh:
							case CController.EControllerEvent.Halt:
							case CController.EControllerEvent.TlsetChanged:
							case CController.EControllerEvent.PlaneChanged:
							case CController.EControllerEvent.EStopOff:
								AppMain.VisionGuide.UpdateRobotStatus();
								break;

							case CController.EControllerEvent.ForceLowPowerChange:
							case CController.EControllerEvent.ProjectChanged:
							case CController.EControllerEvent.SpeedFactorChange:
							case CController.EControllerEvent.SafeguardOpened:
							case CController.EControllerEvent.SafeguardClosed:
								break;

							case CController.EControllerEvent.TasksRunning:
							{
								// Switches to the run GUI as soon as tasks are running.
								AppMain.SetRunGUI(true);

								if (ecCore.TrialVersion && AppMain.StartMode != ecCore.EStartMode.Normal)
								{
									ecCore.TrialTimer.Start();
								}
							}
							break;
							case CController.EControllerEvent.Breakpoint:
							case CController.EControllerEvent.ArmNumberChanged:
								break;

							case CController.EControllerEvent.EcpSetChanged:
							case CController.EControllerEvent.ToolNumberChanged:
							case CController.EControllerEvent.ArmsetChanged:
								AppMain.VisionGuide.UpdateRobotControls();
								break;

							case CController.EControllerEvent.BoxChanged:
							case CController.EControllerEvent.EcpNumberChanged:
							case CController.EControllerEvent.LocalChanged:
							case CController.EControllerEvent.ArchChanged:
							case CController.EControllerEvent.InertiaChanged:
							case CController.EControllerEvent.WeightChanged:
							case CController.EControllerEvent.RangeChanged:
							case CController.EControllerEvent.XYLimChanged:
							case CController.EControllerEvent.HordrChanged:
							case CController.EControllerEvent.HomesetChanged:
							case CController.EControllerEvent.SFreeChanged:
							case CController.EControllerEvent.TaskFinished:
							case CController.EControllerEvent.TaskAborted:
							case CController.EControllerEvent.TaskError:
								break;

							case CController.EControllerEvent.WarningOccurred:
								// The warning status is refreshed for every warning event, but a
								// status window line is added only while WarningOn is set.
								AppMain.UpdateWarningStatus();
								if (AppMain.Controller.WarningOn)
								{
									msg = AppMain.Controller.MakeWarnMsg(evt.ErrNum, evt.JointNumber);
									AppMain.MainForm.StatusWindowMessage(msg, Colors.Orange, false, true);
								}
								break;
						}

						// The operator window, when active, takes the event instead of the run
						// window. The robot manager and task manager receive it in every case.
						if (AppMain.OperatorWindow.Active)
							AppMain.OperatorWindow.ProcessControllerEvent(evt);
						else
							AppMain.RunWindow.ProcessControllerEvent(evt);

						AppMain.RobotManager.ProcessControllerEvent(evt);
						AppMain.TaskManager.ProcessControllerEvent(evt);

						// The event is disposed last, after every receiver above has seen it, and
						// only if it implements IDisposable.
						disposable = evt as IDisposable;

						if (disposable != null)
							disposable.Dispose();

						break;

					case EGuiCmds.DebugLogMsg:
						AppMain.Debugger.ProcessLogMsg((string)cmdQue.Param1);
						break;

					case EGuiCmds.Delay:
						// Param1 is in milliseconds. The sleep blocks the thread running
						// ProcessCmds, which delays every later item in this pass.
						System.Threading.Thread.Sleep((int)cmdQue.Param1);
						break;
					case EGuiCmds.DisconnectClose:
						AppMain.DisconnectClose(false);
						break;

					case EGuiCmds.DisconnectController:
						AppMain.Controller.Disconnect();
						break;

					case EGuiCmds.DisconnectDetected:
						// The message box is shown unless a SpelCom client has enabled the
						// Disconnected event. Param1 separately decides whether the same caption
						// also goes to the status window.
						if (AppMain.SpelCom == null ||
							!AppMain.SpelCom.IsEventEnabled(ecSpelCom.SpelEvent.Disconnected))
						{
							ecCore.MsgBox(CCaptions.GetCaption(2895), MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
								MessageBoxOptions.ServiceNotification);
						}
						if ((bool)cmdQue.Param1)
							AppMain.MainForm.StatusWindowMessage(CCaptions.GetCaption(2895),
								Colors.Black, false, true);

						// The simulator is told about the abnormal disconnect before the
						// application-level disconnect and close.
						AppMain.Simulator.AbnormalDisconnect();
						AppMain.DisconnectClose(false);
						break;

					case EGuiCmds.EnableVideo:
						AppMain.EnableVideo((bool)cmdQue.Param1);
						break;

					case EGuiCmds.ExecCommandWindowCmd:
						AppMain.CommandWindow.ExecCmd((string)cmdQue.Param1);
						break;

					case EGuiCmds.ExecSpelCmd:
						// Param1 is the command text; Param2 and Param3 are booleans.
						AppMain.Controller.ExecSPELCmd((string)cmdQue.Param1, (bool)cmdQue.Param2, (bool)cmdQue.Param3, 5000);
						break;

					case EGuiCmds.ShowExecSpelCmd:
						frmExecSpelCmd.ExecCommand(AppMain, (string)cmdQue.Param1, (string)cmdQue.Param2);
						break;

					// Param1 must be a GUIBEventArgs. Each request but GClose, which the controller
					// has no completion call for, reports its error code back to the controller, so
					// a waiting task is not left blocked. When the GUI builder option is off, every
					// request fails with the same fixed code.
					case EGuiCmds.GUIBEvent:
						args = (CController.GUIBEventArgs)cmdQue.Param1;
						bool guiEnabled = AppMain.Controller.IsOptionEnabled(CController.EOptions.GUIBuilder);
						GUIBEvent = args.EventID;
						switch (GUIBEvent)
						{
							case CController.EGUIBEvent.GGet:
								// idval starts empty, so a disabled or failed GGet still reports
								// an empty value along with its error code.
								idval = "";
								if (guiEnabled)
									err = AppMain.GUIBuilder.GUI.GGet(args.FormName, args.ControlName,
										args.PropName, args.Index, ref idval, false);
								else
									err = 7713;

								AppMain.Controller.SetGGetComplete(args.TaskID, idval, err);

								break;
							// Like GGet, GSet reports its result to the controller whether or not
							// it succeeded.
							case CController.EGUIBEvent.GSet:
								if (guiEnabled)
									err = AppMain.GUIBuilder.GUI.GSet(args.FormName, args.ControlName,
										args.PropName, args.Index, args.Data, false);
								else
									err = 7713;

								AppMain.Controller.SetGSetComplete(args.TaskID, err);

								break;
							case CController.EGUIBEvent.GShow:
								// GShow also reports its result every time and passes the form
								// name back.
								if (guiEnabled)
									err = AppMain.GUIBuilder.GUI.GShow(args.TaskID, args.FormName);
								else
									err = 7713;
								AppMain.Controller.SetGSShowComplete(args.TaskID, args.FormName, err);

								break;
							case CController.EGUIBEvent.GShowDialog:
								if (guiEnabled)
									err = AppMain.GUIBuilder.GUI.GShowDialog(args.TaskID, args.FormName);
								else
									err = 7713;

								// GShowDialog, MsgBox and InputBox report to the controller here
								// only when the request failed; on success this switch makes no
								// completion call.
								if (err != 0)
									AppMain.Controller.SetFormClosed(args.TaskID, args.FormName,
										0, err);
								break;
							case CController.EGUIBEvent.GClose:
								if (guiEnabled)
									err = AppMain.GUIBuilder.GUI.GClose(args.TaskID, args.FormName);
								else
									err = 7713;
								break;

							case CController.EGUIBEvent.MsgBox:
								if (guiEnabled)
									err = AppMain.GUIBuilder.GUI.MsgBox(args.Title, args.Prompt,
										args.Flags, args.TaskID);
								else
									err = 7713;

								if (err != 0)
									AppMain.Controller.SetMsgBoxComplete(args.TaskID, 0, err);

								break;

							case CController.EGUIBEvent.InputBox:
								if (guiEnabled)
									err = AppMain.GUIBuilder.GUI.InputBox(args.Title, args.Prompt,
										args.Data, args.TaskID);
								else
									err = 7713;

								if (err != 0)
									AppMain.Controller.SetInputBoxComplete(args.TaskID, "", err);

								break;

						}
						break;

					case EGuiCmds.IOMonitorBitOnOff:
						AppMain.IOMonitor.OutputOnOff((int)cmdQue.Param1, (int)cmdQue.Param2);
						AppMain.ForceLoopUpdates = true;
						break;

					case EGuiCmds.IOMonitorClose:
						AppMain.IOMonitor.Close((bool)cmdQue.Param1, false);
						break;

					case EGuiCmds.IOMonitorOpen:
						AppMain.IOMonitor.Show(AppMain.MainForm, (bool)cmdQue.Param1, (int)cmdQue.Param2);
						AppMain.IOMonitor.UpdateIOMonitor();
						break;

					case EGuiCmds.MacrosOpen:
						// The wait cursor is shown while the macro window opens and is reset
						// afterwards.
						ecCore.SetCursor(Cursors.WaitCursor);
						AppMain.MacroWindow.Show(AppMain.MainForm, (int)cmdQue.Param1);
						ecCore.SetCursor(Cursors.Default);
						break;

					case EGuiCmds.MaintenanceOpen:
						// ShowDialog is modal, so this pass does not move on to later items until
						// the maintenance form closes.
						maint = new frmMaintenance();
						maint.AppMain = AppMain;
						maint.ShowDialog();
						break;

					case EGuiCmds.MainToolClick:
						AppMain.MainForm.ToolClick((ToolClickEventArgs)cmdQue.Param1);
						break;

					case EGuiCmds.OperatorEnableInput:
						AppMain.OperatorWindow.EnableInput((int)cmdQue.Param1);
						break;

					case EGuiCmds.OperatorPrint:
						AppMain.OperatorWindow.AppendText((string)cmdQue.Param1);
						break;

					case EGuiCmds.ProcessBreakpoint:
					case EGuiCmds.ProcessError:
					case EGuiCmds.ProcessHalt:
						// All three commands share one handler; Param1 must be the controller
						// event args.
						AppMain.Project.ProcessControllerEvent((CController.ControllerEventArgs)cmdQue.Param1);
						break;

					case EGuiCmds.ProcessRobotParmChange:
						AppMain.Controller.ProcessRobotParameterChange((string)cmdQue.Param1);
						break;

					case EGuiCmds.ProjectBuild:
						AppMain.Project.Build(false);
						break;

					case EGuiCmds.ProjectClose:
						AppMain.Project.Close(false);
						break;

					case EGuiCmds.ProjectOpen:
						AppMain.Project.Open((string)cmdQue.Param1);
						break;

					case EGuiCmds.ReleaseVideo:
						AppMain.VisionGuide.ReleaseDisplay((int)cmdQue.Param1);
						break;

					case EGuiCmds.RestartController:
								AppMain.RestartController(false, true);
						break;

					case EGuiCmds.RobotMgrApplyChanges:
						AppMain.RobotManager.ApplyChanges((frmRobotManager)cmdQue.Param1);
						break;

					case EGuiCmds.RobotMgrClose:
						AppMain.RobotManager.Close((frmRobotManager)cmdQue.Param1, (bool)cmdQue.Param2);
						break;

					case EGuiCmds.RobotMgrExecMotionCmd:
						AppMain.RobotManager.ExecMotionCmd((frmRobotManager)cmdQue.Param1);
						break;

					case EGuiCmds.RobotMgrFreeAxes:
						AppMain.RobotManager.FreeAxes((frmRobotManager)cmdQue.Param1,
							(bool)cmdQue.Param2, (int)cmdQue.Param3);
						break;

					case EGuiCmds.RobotMgrHome:
						AppMain.RobotManager.Home((frmRobotManager)cmdQue.Param1);
						break;

					case EGuiCmds.RobotMgrJogButtonDown:
						AppMain.RobotManager.JogButtonDown((frmRobotManager)cmdQue.Param1, (string)cmdQue.Param2);
						break;

					case EGuiCmds.RobotMgrMotor:
						AppMain.RobotManager.Motor((frmRobotManager)cmdQue.Param1, (bool)cmdQue.Param2);
						break;

					case EGuiCmds.RobotMgrOpen:
						AppMain.RobotManager.Show(AppMain.MainForm);
						break;

					case EGuiCmds.RobotMgrOpenForOperator:
						ecCore.SetCursor(Cursors.WaitCursor);
						// The result is returned to SpelCom as a command completion, but only when
						// a SpelCom object exists.
						err = AppMain.RobotManager.ShowForOperator((int)cmdQue.Param1);
						if (AppMain.SpelCom != null)
							AppMain.SpelCom.SetCommandComplete(err, "");
						break;

					case EGuiCmds.RobotMgrPower:
						AppMain.RobotManager.Power((frmRobotManager)cmdQue.Param1, (bool)cmdQue.Param2);
						break;

					case EGuiCmds.RobotMgrReset:
						AppMain.RobotManager.Reset((frmRobotManager)cmdQue.Param1);
						break;

					case EGuiCmds.RobotMgrRestoreChanges:
						AppMain.RobotManager.RestoreChanges((frmRobotManager)cmdQue.Param1);
						break;

					case EGuiCmds.RobotMgrTeachPoint:
						AppMain.RobotManager.TeachPoint((frmRobotManager)cmdQue.Param1);
						break;

					case EGuiCmds.RobotMgrUpdatePosition:
						AppMain.RobotManager.UpdatePosition();
						break;

					case EGuiCmds.RunEnableInput:
						AppMain.RunWindow.EnableInput((int)cmdQue.Param1);
						break;

					case EGuiCmds.RunPrint:
						if (!AppMain.RunWindow.IsVisible())
							return;
						AppMain.RunWindow.AppendText((string)cmdQue.Param1);
						break;

					case EGuiCmds.RunResume:
						// This dialog is also modal, so later items wait until it closes.
						frmResume = new frmResumeTasks();
						frmResume.AppMain = AppMain;
						frmResume.ShowDialog();
						break;

					case EGuiCmds.RunRunWindow:
						AppMain.RunWindow.Show(AppMain.MainForm);
						break;

					case EGuiCmds.RunStart:
						AppMain.RunWindow.Start();
						break;

					case EGuiCmds.RunTestAutoMode:
						AppMain.TestAutoMode();
						break;

					case EGuiCmds.SendUserInput:
						AppMain.Controller.SendUserInput((int)cmdQue.Param1, (string)cmdQue.Param2);
						break;
					case EGuiCmds.ShowControllerTools:
						// As with the operator robot manager, the result is reported to SpelCom
						// only when a SpelCom object exists.
						err = AppMain.ShowControllerTools((int)cmdQue.Param1);

						if (AppMain.SpelCom != null)
							AppMain.SpelCom.SetCommandComplete(err, "");
						break;

					case EGuiCmds.ShowTooManyBreakpoints:
						ecCore.MsgBox(string.Format(CCaptions.GetCaption(1723), 64));
						break;

					case EGuiCmds.ShutdownRC:
						// The shutdown flag is set first. The application is then ended, the main
						// form closed and the message loop told to exit, in that order.
						ecCore.ShutdownBySystem = true;
						AppMain.EndApplication();
						AppMain.MainForm.Close();
						Application.Exit();
						break;

					case EGuiCmds.SetPlaybackGUI:
						AppMain.SetPlaybackGUI((bool)cmdQue.Param1);
						break;

					case EGuiCmds.SetupCommunications:
						frmSetupComm.ShowSetupCommunications(AppMain);
						break;

					case EGuiCmds.SetVideoDisplay:
						// Param1 to Param3 are integers and Param4 is a double. Live display is
						// turned on only after the display is set.
						AppMain.VisionGuide.SetDisplay((int)cmdQue.Param1, (int)cmdQue.Param2,
													   (int)cmdQue.Param3, (double)cmdQue.Param4);
						AppMain.VisionGuide.ShowLive = true;
						break;

					case EGuiCmds.SetVarValue:
						AppMain.DisplayVars.SetVarValue((string)cmdQue.Param1, (string)cmdQue.Param2);
						break;

					case EGuiCmds.SimulatorShow:
						AppMain.Simulator.Show(AppMain.MainForm);
						break;

					case EGuiCmds.SimulatorShowForOperator:
						AppMain.Simulator.ShowForOperator(AppMain.MainForm);
						break;

					case EGuiCmds.SpelComCloseRC:
						// Closing for SpelCom only hides the main form; SpelComOpenRC makes it
						// visible again.
						AppMain.MainForm.Visible = false;
						break;

					case EGuiCmds.SpelComEvent:
						if (AppMain.SpelCom != null)
							AppMain.SpelCom.SendEvent((int)cmdQue.Param1, (string)cmdQue.Param2); ;
						break;

					case EGuiCmds.SpelComOpenRC:
						// Reopening shows the form, refreshes the project explorer and project
						// files, and sets the run GUI to match whether tasks are running.
						AppMain.MainForm.Visible = true;
						AppMain.MainForm.UpdateProjectExplorer();
						AppMain.Project.OpenProjectFiles();
						AppMain.SetRunGUI(AppMain.Controller.TasksRunning);
						if (AppMain.Controller.TasksRunning)
							AppMain.CmdQue.AddCmd(EGuiCmds.RunRunWindow);
						AppMain.MainForm.Activate();
						break;

					case EGuiCmds.SpelComWaitCommandComplete:
						AppMain.SpelCom.WaitSPELCmdCompleteAndCallback();
						break;

					case EGuiCmds.StartGUITask:
						// Only this command writes ErrCode. A poster reads it once Executed is
						// set.
						cmdQue.ErrCode = AppMain.Controller.StartGUITask((int)cmdQue.Param1,
							(string)cmdQue.Param2, (string)cmdQue.Param3, (int)cmdQue.Param4);

						break;

					case EGuiCmds.StatusWindowOpen:
						// An unpinned status pane slides out as a flyout; a pinned one is simply
						// shown.
						if (!AppMain.MainForm.dockMgrMain.ControlPanes["StatusWindow"].Pinned)
							AppMain.MainForm.dockMgrMain.ControlPanes["StatusWindow"].Flyout();
						else
							AppMain.MainForm.dockMgrMain.ControlPanes["StatusWindow"].Show();
						break;

					case EGuiCmds.SystemHistoryOpen:
						ecCore.SetCursor(Cursors.WaitCursor);
						// The history window opens only if the GUI connection returns 0; the
						// cursor is reset either way.
						if (AppMain.Controller.ConnectFromGUI() == 0)
							AppMain.SystemHistory.Show(AppMain.MainForm);
						ecCore.SetCursor(Cursors.Default);
						break;

					case EGuiCmds.TaskMgrClose:
						AppMain.TaskManager.Close((bool)cmdQue.Param1);
						break;

					case EGuiCmds.TaskMgrOpen:
						AppMain.TaskManager.Show(AppMain.MainForm, (int)cmdQue.Param1);
						AppMain.TaskManager.Update();
						break;

					case EGuiCmds.TeachPoint:
						// Param1 to Param4 are string, int, string and int. The error code and the
						// pointOk result, as text, are returned as the SpelCom command completion.
						err = AppMain.TeachPoint((string)cmdQue.Param1, (int)cmdQue.Param2,
							(string)cmdQue.Param3, ref pointOk, (int)cmdQue.Param4);
						AppMain.SpelCom.SetCommandComplete(err, pointOk.ToString());
						break;

					case EGuiCmds.VCal:
						// Both vision calibration commands are accepted with no action, and the
						// item is still marked Executed.
						break;

					case EGuiCmds.VCalPoints:
						break;

					case EGuiCmds.UpdateMainEstopSafeguard:
						// Warning, error, e-stop and safeguard indicators are refreshed together.
						AppMain.UpdateWarningStatus();
						AppMain.UpdateErrorStatus();
						AppMain.UpdateEstopStatus();
						AppMain.UpdateSafeguardStatus();
						break;

					case EGuiCmds.UpdateFunctions:
						AppMain.MainForm.UpdateExplorerFunctions();
						break;

					case EGuiCmds.WindowCloseAll:
						// Every program, include and point file is closed first, then each tool
						// window. The save-all buttons are updated last so they reflect the closed
						// files.
						programFilesEnum = AppMain.Project.ProgramFiles.GetEnumerator();

						while (programFilesEnum.MoveNext())
						{
							pf = programFilesEnum.Current;
							pf.Close();
						}

						includeFilesEnum = AppMain.Project.IncludeFiles.GetEnumerator();

						while (includeFilesEnum.MoveNext())
						{
							iff = includeFilesEnum.Current;
							iff.Close();
						}

						pointFilesEnum = AppMain.Project.PointFiles.GetEnumerator();

						while (pointFilesEnum.MoveNext())
						{
							ptf = pointFilesEnum.Current;
							ptf.Close();
						}

						AppMain.Simulator.Close();
						AppMain.RobotManager.Close(null, true);
						AppMain.RunWindow.Close();
						AppMain.VisionGuide.Close();
						AppMain.IOMonitor.Close(true, true);
						AppMain.TaskManager.Close(true);
						AppMain.IOLabelEditor.Close();
						AppMain.UserErrorEditor.Close();
						AppMain.CommandWindow.Close();
						AppMain.MacroWindow.Close();
						AppMain.UpdateSaveAllButtons();

						break;
				}

				// An item is marked Executed only after its handler returns without throwing.
				cmdQue.Executed = true;
				// With DeleteAfterExecuted left at true, the item is disposed if it implements
				// IDisposable; setting it to false skips this disposal.
				if (cmdQue.DeleteAfterExecuted)
				{
					disposable = cmdQue as IDisposable;

					if (disposable != null)
						disposable.Dispose();
				}
			}
		}
	}
}
