using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace beldaTo
{
	public partial class CController
	{
		// Task numbers 1-16 are the program's tasks; slots 17-20 hold the background tasks 257-260
		// (see the TaskData indexer).
		public const int MaxTasks = 16;
		private const int NumOfExtendedIOBoards = 4;

		public CController()
		{
			Connections = new List<SConnection>();
			FilesToUpdate = new List<string>();
			m_guiTaskData = new List<SGUITaskData>();
			m_spelIFMutex = new Mutex();
			m_spelIFAsyncMutex = new Mutex();
			m_abortedEvent = new AutoResetEvent(false);
			m_asyncCmdDoneEvent = new AutoResetEvent(false);
			m_asyncMotCmdDoneEvent = new AutoResetEvent(false);
			Options = new SOption[3];
			Options[0].OptionID = EOptions.ECP;
			Options[1].OptionID = EOptions.VBGuide;
			Options[2].OptionID = EOptions.GUIBuilder;
			for (int i = 0; i < Options.Length; i++)
			{
				Options[i].Name = Options[i].OptionID.ToString();
				Options[i].Available = true;
			}
			RS232Ports = new SRS232Port[8];
			TCPIPPorts = new STCPIPPort[8];
			for (int i = 0; i < 8; i++)
			{
				RS232Ports[i].portNumber = i + 1;
				TCPIPPorts[i].portNumber = i + 201;
			}
			InitRemoteSignals();
			ClearTaskData();
		}

		/// <summary>
		/// Subscribes the controller event handlers to the events of SpelIF; called again for a new
		/// SpelIF object.
		/// </summary>
		public void InitEventHandlers(bool init)
		{
			if (init)
			{
				SpelIF.DisplayEvent += DisplayEvent;
				SpelIF.RobotEvent += RobotEvent;
				SpelIF.SPELComEvent += SpelcomEvent;
				SpelIF.EndAsyncCmdEvent += EndAsyncCmdEvent;
				SpelIF.EndAsyncMotCmdEvent += EndAsyncMotCmdEvent;
				SpelIF.GUIBEvent += GUIBEvent;
				SpelIF.TaskEvent += TaskEvent;
				SpelIF.GUIBTaskEvent += GUIBTaskEvent;
				SpelIF.SystemEvent += SystemEvent;
			}
			m_eventHandlersInit = init;
		}

		// A system event: 3 an error occurred or was reset, "True|False,error,robot,axis". The windows show its message.
		private void SystemEvent(int eventID, string @params)
		{
			string[] fields = @params.Split(',');
			AppMain.Debugger.LogMsg("System Event: " + eventID.ToString() + "," + @params);
			if (eventID != 3 || !bool.Parse(fields[0]) || fields.Length < 4)
				return;
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, new CController.ControllerEventArgs
				{ EventID = CController.EControllerEvent.SystemError, ErrNum = int.Parse(fields[1]), RobotNumber = int.Parse(fields[2]), JointNumber = int.Parse(fields[3]) });
		}

		// A task changed state (eventID is its ETaskStatus). A breakpoint or halt gives
		// "task,func,prog,line", an error "task,func,prog,line,err,0,0": the project shows the line.
		private void TaskEvent(int eventID, int taskID, string @params)
		{
			string[] fields;
			CController.ControllerEventArgs eventArgs;
			AppMain.Debugger.LogMsg("Task Event: " + eventID.ToString() + "," + taskID.ToString() + "," + @params);
			if (taskID >= 1 && taskID <= MaxTasks)
			{
				bool wasRunning = m_tasksRunning;
				m_taskData[taskID].Status = (ETaskStatus)eventID;
				m_taskData[taskID].Changed = true;
				m_tasksRunning = Array.Exists(m_taskData, t => t.Status != ETaskStatus.Quit && t.Status != ETaskStatus.Finished
					&& t.Status != ETaskStatus.Aborted && t.Status != ETaskStatus.Error);
				// The windows learn that the first task started or the last one stopped.
				if (m_tasksRunning != wasRunning)
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, new CController.ControllerEventArgs
						{ EventID = m_tasksRunning ? CController.EControllerEvent.TasksRunning : CController.EControllerEvent.AllTasksStopped });
				// Likewise that the tasks were paused or go on again.
				bool wasPaused = m_paused;
				m_paused = Array.Exists(m_taskData, t => t.Status == ETaskStatus.Pause);
				if (m_paused != wasPaused)
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, new CController.ControllerEventArgs
						{ EventID = m_paused ? CController.EControllerEvent.Pause : CController.EControllerEvent.Continue });
			}
			fields = @params.Split(',');
			if ((eventID != 4 && eventID != 5 && eventID != 9) || fields.Length < 4)
				return;
			eventArgs = new CController.ControllerEventArgs();
			eventArgs.TaskID = taskID;
			eventArgs.TaskName = fields[0];
			eventArgs.FuncName = fields[1];
			eventArgs.ProgName = fields[2];
			eventArgs.LineNum = int.Parse(fields[3]);
			switch (eventID)
			{
				case 4:
					eventArgs.EventID = CController.EControllerEvent.Breakpoint;
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ProcessBreakpoint, eventArgs);
					break;
				case 5:
					eventArgs.EventID = CController.EControllerEvent.Halt;
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ProcessHalt, eventArgs);
					break;
				default:
					eventArgs.EventID = CController.EControllerEvent.TaskError;
					eventArgs.ErrNum = fields.Length > 4 ? int.Parse(fields[4]) : 0;
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ProcessError, eventArgs);
					break;
			}
		}

		// A GUI builder event task (started by StartGUITask) started or ended: eventID is its ETaskStatus, guiTaskID its GUI
		// task ID, @params "task,error". ExecGUITaskAndWait waits on this.
		private void GUIBTaskEvent(int eventID, int guiTaskID, string @params)
		{
			SGUITaskData guiTask = GetGUITaskDataByID(guiTaskID);
			string[] fields = @params.Split(',');
			AppMain.Debugger.LogMsg("GUIB Task Event: " + eventID.ToString() + "," + guiTaskID.ToString() + "," + @params);
			if (guiTask == null)
				return;
			guiTask.SpelTaskID = int.Parse(fields[0]);
			guiTask.ErrorCode = fields.Length > 1 ? int.Parse(fields[1]) : 0;
			guiTask.Status = (ETaskStatus)eventID;
			guiTask.Started = true;
		}

		private void ClearTaskData()
		{
			m_taskData = new STaskData[MaxTasks + 5];
			m_tasksRunning = false;
			m_paused = false;
		}

		/// <summary>
		/// Reads the state of every task (one Int32 per task, task 1 first) and notes whether any
		/// task is running.
		/// </summary>
		private int UpdateRunningTaskData()
		{
			int ret = 0;
			object data = null;
			int[] states;

			WaitSpelIFMutex();
			try {
				ret = SpelIF.SpelGetAllTaskStates(out data);
				if (ret == 0)
				{
					states = (int[])data;
					m_tasksRunning = false;
					for (int task = 1; task <= MaxTasks && task <= states.Length; task++)
					{
						m_taskData[task].Status = (ETaskStatus)states[task - 1];
						if (m_taskData[task].Status != ETaskStatus.Quit && m_taskData[task].Status != ETaskStatus.Finished
							&& m_taskData[task].Status != ETaskStatus.Aborted && m_taskData[task].Status != ETaskStatus.Error)
						{
							m_tasksRunning = true;
						}
					}
				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("SpelGetAllTaskStates: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}
			return ret;
		}

		/// <summary>
		/// Reads the details of each task that has a state: Int32 status, type, function ID and
		/// line number, Int64 UTC FILETIME start time, then the name (code page 1252) to the end.
		/// </summary>
		public int GetTaskStatus()
		{
			int ret = 0;
			object data = null;
			byte[] buffer;
			BinaryReader reader;

			WaitSpelIFMutex();
			try {
				for (int task = 1; task <= MaxTasks && ret == 0; task++)
				{
					if (m_taskData[task].Status == ETaskStatus.Quit)
						continue;
					ret = SpelIF.SpelGetTaskState(task, out data);
					if (ret == 0)
					{
						buffer = (byte[])data;
						reader = new BinaryReader(new MemoryStream(buffer));
						m_taskData[task].Status = (ETaskStatus)reader.ReadInt32();
						m_taskData[task].Type = (ETaskType)reader.ReadInt32();
						m_taskData[task].FuncID = reader.ReadInt32();
						m_taskData[task].LineNumber = reader.ReadInt32();
						m_taskData[task].StartTime = DateTime.FromFileTimeUtc(reader.ReadInt64()).ToLocalTime();
						m_taskData[task].Name = System.Text.Encoding.GetEncoding(1252).GetString(buffer, 24, buffer.Length - 24);
						m_taskData[task].Changed = true;
					}
				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("SpelGetTaskState: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}
			return ret;
		}

		/// <summary>
		/// Sets the controller clock to the PC's time, sent as an 8-byte UTC FILETIME as SpelGetDate
		/// returns it.
		/// </summary>
		private int SetDateTime()
		{
			int ret = 0;

			WaitSpelIFMutex();
			try {
				ret = SpelIF.SpelSetDate(BitConverter.GetBytes(DateTime.Now.ToFileTimeUtc()));
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("SpelSetDate: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}
			return ret;
		}

		/// <summary>
		/// Lists the files of a controller folder (the controller's root when none is given), one a
		/// line.
		/// </summary>
		private int GetSpelDir(string folder, ref string reply)
		{
			string[] files = null;
			int ret;

			folder = folder.Trim();
			if (folder == "")
				folder = "\\Mounted Volume\\";
			ret = GetEnumFiles(folder, "*.*", ref files);
			if (ret == 0)
				reply = string.Join("\r\n", files);
			return ret;
		}

		// The remote signal lists; LoadRemoteInputs/LoadRemoteOutputs fill them from the controller.
		private void InitRemoteSignals()
		{
			RemoteInputs = new SRemoteSignal[0];
			RemoteOutputs = new SRemoteSignal[0];
		}

		/// <summary>
		/// Reads the controller's remote input assignment: one bit number per signal (-1 for none),
		/// in configuration order. The signals have no names of their own: each is shown by its
		/// number.
		/// </summary>
		public int LoadRemoteInputs()
		{
			int ret = 0;
			object data = null;

			WaitSpelIFMutex();
			try {
				ret = SpelIF.SpelGetRemoteIn(out data);
				if (ret == 0)
				{
					m_numOfRemoteInputs = ((int[])data).Length;
					RemoteInputs = MakeRemoteSignals((int[])data);
				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("SpelGetRemoteIn: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}
			return ret;
		}

		public int LoadRemoteOutputs()
		{
			int ret = 0;
			object data = null;

			WaitSpelIFMutex();
			try {
				ret = SpelIF.SpelGetRemoteOut(out data);
				if (ret == 0)
				{
					m_numOfRemoteOutputs = ((int[])data).Length;
					RemoteOutputs = MakeRemoteSignals((int[])data);
				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("SpelGetRemoteOut: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}
			return ret;
		}

		private static SRemoteSignal[] MakeRemoteSignals(int[] bits)
		{
			SRemoteSignal[] signals = new SRemoteSignal[bits.Length];
			for (int i = 0; i < bits.Length; i++)
			{
				signals[i].Name = (i + 1).ToString();
				signals[i].Bit = bits[i];
				signals[i].ConfigIndex = i;
				signals[i].Enabled = true;
				signals[i].Allowed = true;
			}
			return signals;
		}

		/// <summary>
		/// Reads the I/O boards: standard, the extended stages and the fieldbus (hardware option 0,
		/// 1 and 2; info type 0 inputs, 1 outputs). A board the controller does not report is not
		/// installed.
		/// </summary>
		private int ReadHardwareConfig()
		{
			SIOConfiguration config = new SIOConfiguration();

			config.standardInputs = new SIOInfo();
			config.standardOutputs = new SIOInfo();
			GetIOInfo(0, 0, 0, ref config.standardInputs);
			GetIOInfo(0, 0, 1, ref config.standardOutputs);
			config.extendedInputs = new SIOInfo[NumOfExtendedIOBoards];
			config.extendedOutputs = new SIOInfo[NumOfExtendedIOBoards];
			for (int board = 0; board < NumOfExtendedIOBoards; board++)
			{
				config.extendedInputs[board] = new SIOInfo();
				config.extendedOutputs[board] = new SIOInfo();
				GetIOInfo(1, board, 0, ref config.extendedInputs[board]);
				GetIOInfo(1, board, 1, ref config.extendedOutputs[board]);
			}
			config.fbusInputs = new SIOInfo();
			config.fbusOutputs = new SIOInfo();
			GetIOInfo(2, 0, 0, ref config.fbusInputs);
			GetIOInfo(2, 0, 1, ref config.fbusOutputs);
			IOConfiguration = config;
			return 0;
		}

		/// <summary>
		/// Reads one health record: Int32 enabled, status and warning state, Int64 UTC FILETIME
		/// installation date, then single consumption rate and months remaining.
		/// </summary>
		private void ReadRobotHealthInfo(BinaryReader reader, ref SRobotHealthInfo info)
		{
			info.Enabled = reader.ReadInt32() != 0;
			info.Status = (EHealthStatus)reader.ReadInt32();
			info.WarningState = (EHealthWarningState)reader.ReadInt32();
			info.InstallationDate = DateTime.FromFileTimeUtc(reader.ReadInt64());
			info.ConsumptionRate = reader.ReadSingle();
			info.MonthsRemaining = reader.ReadSingle();
		}

		/// <summary>The controller's own parts (one record each, in EControllerPartType order from 1).</summary>
		public int GetAllControllerHealthInfo(ref SControllerHealthInfo[] healthInfo)
		{
			int ret = 0;
			object data = null;
			BinaryReader reader;
			SRobotHealthInfo record = new SRobotHealthInfo();

			WaitSpelIFMutex();
			try {
				ret = SpelIF.SpelGetHealthCtrlInfoAll(out data);
				if (ret == 0)
				{
					reader = new BinaryReader(new MemoryStream((byte[])data));
					healthInfo = new SControllerHealthInfo[1];
					ReadRobotHealthInfo(reader, ref record);
					healthInfo[0].PartType = EControllerPartType.Battery;
					healthInfo[0].Enabled = record.Enabled;
					healthInfo[0].Status = record.Status;
					healthInfo[0].WarningState = record.WarningState;
					healthInfo[0].InstallationDate = record.InstallationDate;
					healthInfo[0].ConsumptionRate = record.ConsumptionRate;
					healthInfo[0].MonthsRemaining = record.MonthsRemaining;
				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("SpelGetHealthCtrlInfoAll: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}
			return ret;
		}

		/// <summary>
		/// Information on a file of the controller's project folder: UInt32 attribute and size,
		/// UInt16 checksum, then the Int64 UTC FILETIMEs of creation, last access and last write.
		/// A file the controller does not have comes back with exists false.
		/// </summary>
		public int GetFileInfo(string fileName, ref SSpelFileInfo info)
		{
			int ret = 0;
			object data = null;
			BinaryReader reader;

			info = new SSpelFileInfo();
			WaitSpelIFMutex();
			try {
				ret = SpelIF.SpelGetFileInfomation("\\Mounted Volume\\Project\\" + fileName, out data);
				if (ret == 0)
				{
					reader = new BinaryReader(new MemoryStream((byte[])data));
					info.attribute = reader.ReadUInt32();
					info.fileSize = reader.ReadUInt32();
					info.checkSum = reader.ReadUInt16();
					info.creation = DateTime.FromFileTimeUtc(reader.ReadInt64()).ToLocalTime();
					info.lastAccess = DateTime.FromFileTimeUtc(reader.ReadInt64()).ToLocalTime();
					info.lastWrite = DateTime.FromFileTimeUtc(reader.ReadInt64()).ToLocalTime();
					info.ext = Path.GetExtension(fileName);
					info.exists = true;
				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("SpelGetFileInfomation: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}
			return ret;
		}

		// A robot parameter changed on the controller: the robot's data is read again when next shown, and
		// the windows get the controller event of its name (TLSET: TlsetChanged, LOCAL: LocalChanged, ...).
		// The tools and locals are read at once: the robot manager's tools page and the local wizard's
		// Finish page show them without reading.
		public void ProcessRobotParameterChange(string parameter)
		{
			AppMain.Debugger.LogMsg("Robot parameter changed: " + parameter);
			AppMain.Robot.ResetDataRcvd();
			if (Enum.TryParse(parameter + "Changed", true, out EControllerEvent changed))
			{
				AppMain.Robot.Tool.Read();
				AppMain.Robot.Local.Read();
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, new ControllerEventArgs { EventID = changed });
			}
		}
	}
}
