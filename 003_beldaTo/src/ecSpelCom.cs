using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace beldaTo
{
	/// <summary>
	/// The program as another program drives it: SpelNetLib's Spel class calls it in its own
	/// process (InProcess, Initialize starts the program there with its window hidden), or the
	/// program started with /SPELCOMnn is its server (StartServer). Controller work goes straight
	/// to AppMain.Controller; window work runs on the program's own thread, as queued commands
	/// (their results come back through SetCommandComplete) or through OnGui. Events reach the
	/// library only when it has enabled them.
	/// </summary>
	public class ecSpelCom
	{
		public enum SpelEvent
		{
			Pause = 1, SafeguardOpen, SafeguardClose, AllTasksStopped, ERROR, Print, EstopOn, EstopOff, Continue,
			MotorOn, MotorOff, PowerHigh, PowerLow, TeachMode, AutoMode, TaskStatus, ProjectBuildStatus, Disconnected
		}

		public class SpelEventArgs : EventArgs
		{
			public int Event;
			public string Message;
		}

		public class DataChangedEventArgs : EventArgs
		{
		}

		public class SpelControllerInfo
		{
			public string ProjectName;
			public string ProjectID;
		}

		public delegate void EventReceivedEventHandler(object sender, SpelEventArgs e);
		public delegate void DataChangedEventHandler(object sender, DataChangedEventArgs e);

		public event EventReceivedEventHandler EventReceived;
		public event DataChangedEventHandler DataChanged;

		// Error numbers of this interface: the program could not be started (as Spel's own
		// start failure), the trial time is over, no such I/O label, no such window or dialog,
		// the project did not build.
		private const int ErrInitFailed = 10004, ErrTrialExpired = 10610, ErrNoLabel = 10611, ErrBadArg = 10612, ErrBuildFailed = 10613;

		public ecCore AppMain;
		public bool InProcess;
		public bool NoProjectSync;

		private bool m_trialExpired;
		private bool[] m_eventEnabled = new bool[32];
		private Thread m_guiThread;
		// Made on the program's thread: its Invoke runs there (Mono's WindowsFormsSynchronizationContext
		// sends to whichever thread first made one).
		private Control m_gui;
		private ApplicationContext m_loop = new ApplicationContext();
		private CController.SSpelReplyData m_cmdReply;
		private AutoResetEvent m_cmdDone = new AutoResetEvent(false);
		private int m_cmdErr;
		private string m_cmdText;
		private int m_videoHwnd;

		/// <summary>Set by ecCore when the trial time has run out; from then on commands are refused.</summary>
		public bool TrialExpired
		{
			get { return m_trialExpired; }
			set { m_trialExpired = m_trialExpired || value; }
		}

		#region start, server, events, completion

		/// <summary>
		/// In process: starts the program on a thread of its own, as RunGUI does for /SPELCOM
		/// (hidden main window, the message loop with no form), and waits until it takes commands.
		/// The install root is HKLM Misc\AppPath when set. The server is already running.
		/// </summary>
		public int Initialize()
		{
			Exception error = null;
			if (!InProcess || AppMain != null)
				return 0;
			string appPath = ecCore.GetMachineRegistryValue("Misc", "AppPath", "");
			if (ecCore.AppDriveAndPath == null && appPath != "")
				ecCore.AppDriveAndPath = appPath;
			ecCore.ReadyForCommands = false;
			m_guiThread = new Thread(() =>
			{
				try
				{
					ecCore app = new ecCore();
					if (!app.InitApplication("/SPELCOM /HIDE"))
						return;
					m_gui = new Control();
					m_gui.CreateControl();
					app.StartMode = (int)ecCore.EStartMode.ecSTARTMODE_SPELCOM;
					app.SpelCom = this;
					app.MainForm = new frmMain();
					app.MainForm.AppMain = app;
					app.MainForm.Visible = false;
					AppMain = app;
					app.MainForm.tmrOpenProject.Enabled = true;
					Application.Run(m_loop);
				}
				catch (Exception e)
				{
					error = e;
					ecCore.LogGUIError(e);
				}
			});
			m_guiThread.SetApartmentState(ApartmentState.STA);
			m_guiThread.IsBackground = true;
			m_guiThread.Start();
			while (!ecCore.ReadyForCommands && m_guiThread.IsAlive)
				Thread.Sleep(10);
			return ecCore.ReadyForCommands && error == null ? 0 : ErrInitFailed;
		}

		/// <summary>
		/// The /SPELCOMnn start: signals the client that started the program ("RCStartupEventnn",
		/// the event it waits on). Called on the program's thread before its message loop runs.
		/// </summary>
		public void StartServer(int port)
		{
			m_guiThread = Thread.CurrentThread;
			m_gui = new Control();
			m_gui.CreateControl();
			new EventWaitHandle(false, EventResetMode.ManualReset, "RCStartupEvent" + port.ToString("00")).Set();
		}

		public int EnableEvent(int spelEvent, bool enable)
		{
			if (spelEvent < 0 || spelEvent >= m_eventEnabled.Length)
				return ErrBadArg;
			m_eventEnabled[spelEvent] = enable;
			return 0;
		}

		public bool IsEventEnabled(SpelEvent spelEvent)
		{
			return m_eventEnabled[(int)spelEvent];
		}

		public void SendEvent(SpelEvent spelEvent, string message)
		{
			SendEvent((int)spelEvent, message);
		}

		public void SendEvent(int spelEvent, string message)
		{
			EventReceivedEventHandler handler = EventReceived;
			if (spelEvent >= 0 && spelEvent < m_eventEnabled.Length && m_eventEnabled[spelEvent] && handler != null)
				handler(this, new SpelEventArgs { Event = spelEvent, Message = message });
		}

		/// <summary>The result of a queued command (a dialog, a teach, a command run to its end).</summary>
		public void SetCommandComplete(int err, string reply)
		{
			m_cmdErr = err;
			m_cmdText = reply;
			m_cmdDone.Set();
		}

		/// <summary>Queued by StartSPELCmd for the server: waits on the program's thread and reports.</summary>
		public void WaitSPELCmdCompleteAndCallback()
		{
			int err = AppMain.Controller.WaitSPELCmdComplete(m_cmdReply, true);
			SetCommandComplete(err, m_cmdReply.Reply);
		}

		/// <summary>
		/// Queues a command whose handler reports through SetCommandComplete; in process it waits
		/// for that report, the server's client waits for it itself.
		/// </summary>
		private int Post(CGuiCmdQue.EGuiCmds cmd, object p1, object p2, object p3, object p4, ref string reply)
		{
			m_cmdDone.Reset();
			AppMain.CmdQue.AddCmd(cmd, p1, p2, p3, p4);
			if (!InProcess)
				return 0;
			m_cmdDone.WaitOne();
			reply = m_cmdText;
			return m_cmdErr;
		}

		/// <summary>Runs f on the program's thread (its windows and project belong to it).</summary>
		private int OnGui(Func<int> f)
		{
			int result = 0;
			if (Thread.CurrentThread == m_guiThread || m_gui == null)
				return f();
			m_gui.Invoke((Action)(() => result = f()));
			return result;
		}

		public void EndApplication()
		{
			if (AppMain == null)
				return;
			if (!InProcess)
			{
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ShutdownRC);
				return;
			}
			OnGui(() =>
			{
				AppMain.EndApplication();
				// Mono posts the quit to the queue of the thread that first used the display,
				// unless the loop has a main form; a hidden one of this thread takes it here.
				m_loop.MainForm = new Form();
				IntPtr handle = m_loop.MainForm.Handle;
				Application.ExitThread();
				return 0;
			});
			m_guiThread.Join(5000);
			AppMain = null;
		}

		#endregion

		#region commands

		public int ExecSPELCmdWithReply(string cmdID, string command, bool usesRobot, ref string reply)
		{
			// The server's client takes a robot command's reply from its completion.
			if (!InProcess && usesRobot)
				return StartSPELCmd(cmdID, command, false);
			if (TrialExpired)
				return ErrTrialExpired;
			return AppMain.Controller.ExecSPELCmd(command, ref reply, false, false, false, -1, false);
		}

		public int StartSPELCmd(string cmdID, string command, bool allowPrintEvents)
		{
			if (TrialExpired)
				return ErrTrialExpired;
			m_cmdReply = new CController.SSpelReplyData();
			m_cmdReply.CmdID = cmdID;
			int err = AppMain.Controller.StartSPELCmd(command, m_cmdReply, -1, allowPrintEvents);
			if (err == 0 && !InProcess)
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SpelComWaitCommandComplete);
			return err;
		}

		public int WaitSPELCmdComplete(ref string reply)
		{
			if (m_cmdReply == null)
				return 0;
			int err = AppMain.Controller.WaitSPELCmdComplete(m_cmdReply, false);
			reply = m_cmdReply.Reply;
			return err;
		}

		/// <summary>Starts a function as a task, as the GUI builder starts its tasks; SPEL gives no value back.</summary>
		public int Call(string funcName, string @params, ref object returnValue)
		{
			if (TrialExpired)
				return ErrTrialExpired;
			CGuiCmdQue cmd = new CGuiCmdQue();
			cmd.Command = CGuiCmdQue.EGuiCmds.StartGUITask;
			cmd.Param1 = 0;
			cmd.Param2 = funcName;
			cmd.Param3 = @params;
			cmd.Param4 = 0;
			cmd.DeleteAfterExecuted = false;
			AppMain.CmdQue.AddQueCmd(cmd);
			while (!cmd.Executed)
				Thread.Sleep(10);
			return cmd.ErrCode;
		}

		public int Connect(int connectionNumber)
		{
			if (TrialExpired)
				return ErrTrialExpired;
			if (connectionNumber < 1 || connectionNumber > AppMain.Controller.Connections.Count)
				return ErrBadArg;
			return OnGui(() =>
			{
				AppMain.Controller.CurrConnection = connectionNumber;
				return AppMain.Controller.Connect(false, true, false);
			});
		}

		public int Disconnect()
		{
			return OnGui(() => { AppMain.Controller.Disconnect(); return 0; });
		}

		public int Start(int programNumber)
		{
			return TrialExpired ? ErrTrialExpired : AppMain.Controller.RunRemote(programNumber);
		}

		public int Stop()
		{
			AppMain.Controller.AbortCommand(false);
			return AppMain.Controller.StopAllTasks();
		}

		public int Pause()
		{
			return AppMain.Controller.Pause();
		}

		public int Continue()
		{
			return TrialExpired ? ErrTrialExpired : AppMain.Controller.Continue();
		}

		public int Reset()
		{
			return AppMain.Controller.ExecSPELCmd("Reset", false, false, -1);
		}

		public void Delay(int milliseconds)
		{
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.Delay, milliseconds);
		}

		/// <summary>Auto (1) hides the main window, Program (2) shows it.</summary>
		public int SetOperationMode(int value)
		{
			return OnGui(() =>
			{
				int err = AppMain.Controller.SetOperationMode(value == 1 ? CController.EOperationMode.Auto : CController.EOperationMode.Program);
				AppMain.CmdQue.AddCmd(value == 1 ? CGuiCmdQue.EGuiCmds.SpelComCloseRC : CGuiCmdQue.EGuiCmds.SpelComOpenRC);
				return err;
			});
		}

		public int GetOperationMode(ref int value)
		{
			CController.EOperationMode mode = AppMain.Controller.OperationMode;
			value = mode == CController.EOperationMode.Auto ? 1 : mode == CController.EOperationMode.Program ? 2 : 0;
			return 0;
		}

		public string GetErrorMsg(int errCode)
		{
			return AppMain.Controller.GetErrorMsg(errCode);
		}

		public string MakeErrorMsg(int errCode)
		{
			return AppMain.Controller.MakeErrMsg(errCode);
		}

		#endregion

		#region status

		public int GetErrorCode(ref int value) { value = AppMain.Controller.ErrorCode; return 0; }
		public int GetErrorOn(ref bool value) { value = AppMain.Controller.ErrorOn; return 0; }
		public int GetEStopOn(ref bool value) { value = AppMain.Controller.EstopOn; return 0; }
		public int GetSafetyOn(ref bool value) { value = AppMain.Controller.SafeguardOn; return 0; }
		public int GetPauseOn(ref bool value) { value = AppMain.Controller.Paused; return 0; }
		public int GetWarningCode(ref int value) { value = AppMain.Controller.WarningCode; return 0; }
		public int GetWarningOn(ref bool value) { value = AppMain.Controller.WarningOn; return 0; }
		public int GetTasksExecuting(ref bool value) { value = AppMain.Controller.TasksRunning; return 0; }
		public int GetMotorsOn(ref bool value) { value = AppMain.Robot.MotorsOn; return 0; }
		public int GetPowerHigh(ref bool value) { value = AppMain.Robot.PowerHigh; return 0; }
		public int GetRobotModel(ref string value) { value = AppMain.Robot.Model; return 0; }
		public int GetRobotType(ref int value) { value = (int)AppMain.Robot.Type; return 0; }
		public int GetVersion(ref string value) { value = ecCore.GetDisplayVersion(); return 0; }
		public int GetRealTorque(int jointNumber, ref double value) { return AppMain.Controller.GetRealTorque(jointNumber, ref value); }

		public int GetTaskState(int taskNumber, ref int state)
		{
			if (taskNumber < 1 || taskNumber > CController.MaxTasks)
				return ErrBadArg;
			state = (int)AppMain.Controller[taskNumber].Status;
			return 0;
		}

		public int GetTaskStateByName(string taskName, ref int state)
		{
			for (int task = 1; task <= CController.MaxTasks; task++)
				if (string.Compare(AppMain.Controller[task].Name, taskName, true) == 0)
					return GetTaskState(task, ref state);
			return ErrBadArg;
		}

		/// <summary>World (0) or joint (1) coordinates, or the pulses (2), of the current position.</summary>
		public int GetRobotPos(int posType, int local, float[] position)
		{
			int err;
			if (posType == 2)
			{
				int[] pulses = new int[6];
				err = AppMain.Controller.GetCurrPulses(pulses);
				for (int i = 0; i < 6; i++)
					position[i] = pulses[i];
				return err;
			}
			float[] values = new float[13];
			err = AppMain.Controller.GetCurrPos(posType, local, values);
			Array.Copy(values, position, 6);
			return err;
		}

		public int GetControllerInfo(ref SpelControllerInfo info)
		{
			info = new SpelControllerInfo { ProjectName = AppMain.Controller.ControllerProjectName, ProjectID = AppMain.Controller.ControllerProjectGUID };
			return 0;
		}

		#endregion

		#region project

		public int GetProject(ref string projectFile) { projectFile = AppMain.Project.IsOpen ? AppMain.Project.ProjectFile : ""; return 0; }
		public int GetProjectBuildComplete(ref bool complete) { complete = AppMain.Project.BuildComplete; return 0; }

		public int SetProject(string projectFile)
		{
			return OnGui(() => AppMain.Project.Open(projectFile));
		}

		public int BuildProject()
		{
			return TrialExpired ? ErrTrialExpired : OnGui(() => AppMain.Project.Build(false) ? 0 : ErrBuildFailed);
		}

		public int RebuildProject()
		{
			return TrialExpired ? ErrTrialExpired : OnGui(() => { AppMain.Project.Rebuild(); return AppMain.Project.BuildComplete ? 0 : ErrBuildFailed; });
		}

		#endregion

		#region variables

		/// <summary>The value as the controller prints it.</summary>
		public int GetVar(string varName, ref object value)
		{
			string reply = null;
			int err = AppMain.Controller.ExecSPELCmd("Print " + varName, ref reply, false, false, -1);
			if (err == 0)
				value = reply.Trim();
			return err;
		}

		public int SetVar(string varName, object value)
		{
			if (TrialExpired)
				return ErrTrialExpired;
			string text = value is string ? "\"" + value + "\"" : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
			return AppMain.Controller.ExecSPELCmd(varName + " = " + text, false, false, -1);
		}

		#endregion

		#region I/O

		// Label groups in SpelIOLabelTypes order less one: input, output, memory; bit, byte, word.
		private List<SIOLabel> Labels(int group)
		{
			CProject p = AppMain.Project;
			return new List<SIOLabel>[] { p.InputBitLabels, p.InputByteLabels, p.InputWordLabels, p.OutputBitLabels,
				p.OutputByteLabels, p.OutputWordLabels, p.MemoryBitLabels, p.MemoryByteLabels, p.MemoryWordLabels }[group];
		}

		private int LabelIndex(int group, string label, ref int index)
		{
			SIOLabel found = Labels(group).Find(l => string.Compare(l.Label, label, true) == 0);
			if (found == null)
				return ErrNoLabel;
			index = found.Index;
			return 0;
		}

		public int GetInputBit(int bitNumber, ref bool status) { int v = 0, err = AppMain.Controller.GetIO_InBit(bitNumber, ref v); status = v != 0; return err; }
		public int GetInputByte(int portNumber, ref int value) { return AppMain.Controller.GetIO_InByte(portNumber, ref value); }
		public int GetInputWord(int portNumber, ref int value) { return AppMain.Controller.GetIO_InWord(portNumber, ref value); }
		public int GetOutputBit(int bitNumber, ref bool status) { int v = 0, err = AppMain.Controller.GetIO_OutBit(bitNumber, ref v); status = v != 0; return err; }
		public int GetOutputByte(int portNumber, ref int value) { return AppMain.Controller.GetIO_OutByte(portNumber, ref value); }
		public int GetOutputWord(int portNumber, ref int value) { return AppMain.Controller.GetIO_OutWord(portNumber, ref value); }
		public int GetMemBit(int bitNumber, ref bool status) { int v = 0, err = AppMain.Controller.GetMemIO_Bit(bitNumber, ref v); status = v != 0; return err; }
		public int GetMemByte(int portNumber, ref int value) { return AppMain.Controller.GetMemIO_Byte(portNumber, ref value); }
		public int GetMemWord(int portNumber, ref int value) { return AppMain.Controller.GetMemIO_Word(portNumber, ref value); }

		public int SetOutputBit(int bitNumber, bool status) { return TrialExpired ? ErrTrialExpired : AppMain.Controller.SetIO_OutBit(bitNumber, status ? 1 : 0); }
		public int SetOutputByte(int portNumber, int value) { return TrialExpired ? ErrTrialExpired : AppMain.Controller.SetIO_OutByte(portNumber, value); }
		public int SetOutputWord(int portNumber, int value) { return TrialExpired ? ErrTrialExpired : AppMain.Controller.SetIO_OutWord(portNumber, value); }
		public int SetMemBit(int bitNumber, bool status) { return TrialExpired ? ErrTrialExpired : AppMain.Controller.SetMemIO_Bit(bitNumber, status ? 1 : 0); }
		public int SetMemByte(int portNumber, int value) { return TrialExpired ? ErrTrialExpired : AppMain.Controller.SetMemIO_Byte(portNumber, value); }
		public int SetMemWord(int portNumber, int value) { return TrialExpired ? ErrTrialExpired : AppMain.Controller.SetMemIO_Word(portNumber, value); }

		public int GetInputBitByLabel(string label, ref bool status) { int i = 0, err = LabelIndex(0, label, ref i); return err != 0 ? err : GetInputBit(i, ref status); }
		public int GetInputByteByLabel(string label, ref int value) { int i = 0, err = LabelIndex(1, label, ref i); return err != 0 ? err : GetInputByte(i, ref value); }
		public int GetInputWordByLabel(string label, ref int value) { int i = 0, err = LabelIndex(2, label, ref i); return err != 0 ? err : GetInputWord(i, ref value); }
		public int GetOutputBitByLabel(string label, ref bool status) { int i = 0, err = LabelIndex(3, label, ref i); return err != 0 ? err : GetOutputBit(i, ref status); }
		public int GetOutputByteByLabel(string label, ref int value) { int i = 0, err = LabelIndex(4, label, ref i); return err != 0 ? err : GetOutputByte(i, ref value); }
		public int GetOutputWordByLabel(string label, ref int value) { int i = 0, err = LabelIndex(5, label, ref i); return err != 0 ? err : GetOutputWord(i, ref value); }
		public int GetMemBitByLabel(string label, ref bool status) { int i = 0, err = LabelIndex(6, label, ref i); return err != 0 ? err : GetMemBit(i, ref status); }
		public int GetMemByteByLabel(string label, ref int value) { int i = 0, err = LabelIndex(7, label, ref i); return err != 0 ? err : GetMemByte(i, ref value); }
		public int GetMemWordByLabel(string label, ref int value) { int i = 0, err = LabelIndex(8, label, ref i); return err != 0 ? err : GetMemWord(i, ref value); }
		public int SetOutputBitByLabel(string label, bool status) { int i = 0, err = LabelIndex(3, label, ref i); return err != 0 ? err : SetOutputBit(i, status); }
		public int SetOutputByteByLabel(string label, int value) { int i = 0, err = LabelIndex(4, label, ref i); return err != 0 ? err : SetOutputByte(i, value); }
		public int SetOutputWordByLabel(string label, int value) { int i = 0, err = LabelIndex(5, label, ref i); return err != 0 ? err : SetOutputWord(i, value); }
		public int SetMemBitByLabel(string label, bool status) { int i = 0, err = LabelIndex(6, label, ref i); return err != 0 ? err : SetMemBit(i, status); }
		public int SetMemByteByLabel(string label, int value) { int i = 0, err = LabelIndex(7, label, ref i); return err != 0 ? err : SetMemByte(i, value); }
		public int SetMemWordByLabel(string label, int value) { int i = 0, err = LabelIndex(8, label, ref i); return err != 0 ? err : SetMemWord(i, value); }

		/// <summary>The label and description of an I/O point (type 1-9 as SpelIOLabelTypes).</summary>
		public int GetIODef(int type, int index, ref string label, ref string description)
		{
			bool isRemote = false;
			if (type < 1 || type > 9)
				return ErrBadArg;
			AppMain.IOLabelEditor.GetIOLabel(type - 1, index, ref label, ref description, ref isRemote);
			return 0;
		}

		public int SetIODef(int type, int index, string label, string description)
		{
			if (type < 1 || type > 9)
				return ErrBadArg;
			List<SIOLabel> labels = Labels(type - 1);
			SIOLabel l = labels.Find(x => x.Index == index);
			if (l == null)
				labels.Add(l = new SIOLabel { Index = index });
			l.Label = label;
			l.Description = description;
			AppMain.Project.IOLabelsChanged = true;
			return OnGui(() => AppMain.Project.SaveIOLabels() ? 0 : ErrBadArg);
		}

		#endregion

		#region windows and dialogs

		/// <summary>Robot Manager (1) or Controller Tools (2), for the operator.</summary>
		public int RunDialog(int dialogID, int parentHandle)
		{
			string reply = null;
			if (TrialExpired)
				return ErrTrialExpired;
			if (dialogID == 1)
				return Post(CGuiCmdQue.EGuiCmds.RobotMgrOpenForOperator, parentHandle, null, null, null, ref reply);
			if (dialogID == 2)
				return Post(CGuiCmdQue.EGuiCmds.ShowControllerTools, parentHandle, null, null, null, ref reply);
			return ErrBadArg;
		}

		public int TeachPoint(string pointFileName, int pointNumber, string prompt, ref bool pointTaught, int ownerHwnd)
		{
			string reply = bool.FalseString;
			if (TrialExpired)
				return ErrTrialExpired;
			int err = Post(CGuiCmdQue.EGuiCmds.TeachPoint, pointFileName, pointNumber, prompt, ownerHwnd, ref reply);
			pointTaught = bool.Parse(reply);
			return err;
		}

		/// <summary>The I/O monitor (1), the task manager (2) or the simulator (3), for the operator.</summary>
		public int ShowWindow(int windowID, Form parent)
		{
			int owner = parent == null ? 0 : parent.Handle.ToInt32();
			if (TrialExpired)
				return ErrTrialExpired;
			if (windowID == 1)
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.IOMonitorOpen, true, owner);
			else if (windowID == 2)
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.TaskMgrOpen, owner);
			else if (windowID == 3)
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SimulatorShowForOperator);
			else
				return ErrBadArg;
			return 0;
		}

		public int HideWindow(int windowID)
		{
			if (windowID == 1)
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.IOMonitorClose, false);
			else if (windowID == 2)
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.TaskMgrClose, false);
			else if (windowID == 3)
				OnGui(() => { AppMain.Simulator.Close(); return 0; });
			else
				return ErrBadArg;
			return 0;
		}

		#endregion

		#region vision

		public bool GraphicsEnabled
		{
			set { AppMain.VisionGuide.GraphicsEnabled = value; }
		}

		public int VideoWidth { get { return AppMain.VisionGuide.VideoWidth; } }
		public int VideoHeight { get { return AppMain.VisionGuide.VideoHeight; } }

		public int SetCamera(int cameraNumber)
		{
			AppMain.VisionGuide.CurrentCamera = cameraNumber;
			return 0;
		}

		/// <summary>Shows the live video in the window given, or (hwnd 0) releases the one shown.</summary>
		public void SetVideoDisplay(int hwnd, int displayWidth, int displayHeight)
		{
			if (hwnd != 0)
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SetVideoDisplay, hwnd, displayWidth, displayHeight, 1.0);
			else if (m_videoHwnd != 0)
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ReleaseVideo, m_videoHwnd);
			m_videoHwnd = hwnd;
		}

		public int VRun(string sequence)
		{
			jalmeTix.CCalib cal = null;
			jalmeTix.CVisionSequence seq = null;
			jalmeTix.CVision vision = AppMain.VisionGuide.Vision;
			int err = vision.GetCalOrSeq(sequence, ref cal, ref seq);
			return err != 0 ? err : seq == null ? ErrBadArg : vision.VRun(seq.Camera, seq.Name);
		}

		private jalmeTix.TeltaVikProps Prop(int propCode) { return (jalmeTix.TeltaVikProps)propCode; }

		public int VGetString(string sequence, string @object, int propCode, int resultNumber, ref string value) { return AppMain.VisionGuide.Vision.VGet(sequence, @object, Prop(propCode), resultNumber, ref value); }
		public int VGetDouble(string sequence, string @object, int propCode, int resultNumber, ref double value) { return AppMain.VisionGuide.Vision.VGet(sequence, @object, Prop(propCode), resultNumber, ref value); }
		public int VGetInt(string sequence, string @object, int propCode, int resultNumber, ref int value) { return AppMain.VisionGuide.Vision.VGet(sequence, @object, Prop(propCode), resultNumber, ref value); }
		public int VGetBool(string sequence, string @object, int propCode, int resultNumber, ref bool value) { return AppMain.VisionGuide.Vision.VGet(sequence, @object, Prop(propCode), resultNumber, ref value); }
		public int VSetString(string sequence, string @object, int propCode, string value) { return AppMain.VisionGuide.Vision.VSet(sequence, @object, Prop(propCode), value); }
		public int VSetDouble(string sequence, string @object, int propCode, double value) { return AppMain.VisionGuide.Vision.VSet(sequence, @object, Prop(propCode), value); }
		public int VSetInt(string sequence, string @object, int propCode, int value) { return AppMain.VisionGuide.Vision.VSet(sequence, @object, Prop(propCode), value); }
		public int VSetBool(string sequence, string @object, int propCode, bool value) { return AppMain.VisionGuide.Vision.VSet(sequence, @object, Prop(propCode), value); }

		// A result read as Found and three coordinates, or as four values, each its own property.
		private int VGetFound(string sequence, string @object, int result, int[] props, ref bool found, ref float x, ref float y, ref float u)
		{
			double[] v = new double[3];
			int err = VGetBool(sequence, @object, (int)jalmeTix.TeltaVikProps.VP_FOUND, result, ref found);
			for (int i = 0; i < 3 && err == 0; i++)
				err = VGetDouble(sequence, @object, props[i], result, ref v[i]);
			x = (float)v[0]; y = (float)v[1]; u = (float)v[2];
			return err;
		}

		private int VGetFour(string sequence, string @object, int result, int[] props, ref float a, ref float b, ref float c, ref float d)
		{
			double[] v = new double[4];
			int err = 0;
			for (int i = 0; i < 4 && err == 0; i++)
				err = VGetDouble(sequence, @object, props[i], result, ref v[i]);
			a = (float)v[0]; b = (float)v[1]; c = (float)v[2]; d = (float)v[3];
			return err;
		}

		public int VGetCameraXYU(string sequence, string @object, int result, ref bool found, ref float x, ref float y, ref float u)
		{
			return VGetFound(sequence, @object, result, new int[] { (int)jalmeTix.TeltaVikProps.VP_CAMERAX, (int)jalmeTix.TeltaVikProps.VP_CAMERAY, (int)jalmeTix.TeltaVikProps.VP_ANGLE }, ref found, ref x, ref y, ref u);
		}

		public int VGetPixelXYU(string sequence, string @object, int result, ref bool found, ref float x, ref float y, ref float u)
		{
			return VGetFound(sequence, @object, result, new int[] { (int)jalmeTix.TeltaVikProps.VP_PIXELX, (int)jalmeTix.TeltaVikProps.VP_PIXELY, (int)jalmeTix.TeltaVikProps.VP_ANGLE }, ref found, ref x, ref y, ref u);
		}

		public int VGetRobotXYU(string sequence, string @object, int result, ref bool found, ref float x, ref float y, ref float u)
		{
			return VGetFound(sequence, @object, result, new int[] { (int)jalmeTix.TeltaVikProps.VP_ROBOTX, (int)jalmeTix.TeltaVikProps.VP_ROBOTY, (int)jalmeTix.TeltaVikProps.VP_ROBOTU }, ref found, ref x, ref y, ref u);
		}

		public int VGetExtrema(string sequence, string @object, int result, ref float minX, ref float maxX, ref float minY, ref float maxY)
		{
			return VGetFour(sequence, @object, result, new int[] { (int)jalmeTix.TeltaVikProps.VP_MINX, (int)jalmeTix.TeltaVikProps.VP_MAXX, (int)jalmeTix.TeltaVikProps.VP_MINY, (int)jalmeTix.TeltaVikProps.VP_MAXY }, ref minX, ref maxX, ref minY, ref maxY);
		}

		public int VGetSearchWin(string sequence, string @object, ref int left, ref int top, ref int width, ref int height)
		{
			return VGetWin(sequence, @object, new int[] { (int)jalmeTix.TeltaVikProps.VP_SWLEFT, (int)jalmeTix.TeltaVikProps.VP_SWTOP, (int)jalmeTix.TeltaVikProps.VP_SWWIDTH, (int)jalmeTix.TeltaVikProps.VP_SWHEIGHT }, ref left, ref top, ref width, ref height);
		}

		public int VGetModelWin(string sequence, string @object, ref int left, ref int top, ref int width, ref int height)
		{
			return VGetWin(sequence, @object, new int[] { (int)jalmeTix.TeltaVikProps.VP_MWLEFT, (int)jalmeTix.TeltaVikProps.VP_MWTOP, (int)jalmeTix.TeltaVikProps.VP_MWWIDTH, (int)jalmeTix.TeltaVikProps.VP_MWHEIGHT }, ref left, ref top, ref width, ref height);
		}

		private int VGetWin(string sequence, string @object, int[] props, ref int left, ref int top, ref int width, ref int height)
		{
			float a = 0, b = 0, c = 0, d = 0;
			int err = VGetFour(sequence, @object, 1, props, ref a, ref b, ref c, ref d);
			left = (int)a; top = (int)b; width = (int)c; height = (int)d;
			return err;
		}

		public int VSetSearchWin(string sequence, string @object, int left, int top, int width, int height)
		{
			int[] props = { (int)jalmeTix.TeltaVikProps.VP_SWLEFT, (int)jalmeTix.TeltaVikProps.VP_SWTOP, (int)jalmeTix.TeltaVikProps.VP_SWWIDTH, (int)jalmeTix.TeltaVikProps.VP_SWHEIGHT };
			int[] values = { left, top, width, height };
			int err = 0;
			for (int i = 0; i < 4 && err == 0; i++)
				err = VSetInt(sequence, @object, props[i], values[i]);
			return err;
		}

		#endregion
	}
}
