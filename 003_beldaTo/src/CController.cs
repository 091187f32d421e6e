/*
 * Holds the state and settings of one robot controller and exposes them as properties. Most
 * properties only wrap private fields. Those that read or write live controller values (forced low
 * power, connection status, serial number, speed factor) call SpelIF between WaitSpelIFMutex and
 * ReleaseSpelIFMutex. They log exceptions to AppMain.Debugger instead of throwing, so a failed
 * read returns the local default. Connection-dependent properties look up Connections through the
 * one-based CurrConnection, where 0 means no current connection. AbortCommand cancels whichever
 * asynchronous operation is in cycle and then signals m_abortedEvent.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;

using beldaNor;
using Microsoft.VisualBasic;

using WBPROXYLib;

namespace beldaTo
{
	public partial class CController
	{
		/// <summary>
		/// Supplies the debug log used by the SpelIF wrappers below and the main-window title and
		/// GUI command switches used by MonitorMode.
		/// </summary>
		public ecCore AppMain;
		/// <summary>
		/// One-based position of the current entry in Connections, and 0 means none, so a value of
		/// 2 selects Connections[1].
		/// </summary>
		public int CurrConnection;
		public List<SConnection> Connections;
		public List<string> FilesToUpdate;
		public SIOConfiguration IOConfiguration;
		public SOption[] Options;
		public WBPControllerClass SpelIF;
		public SRemoteSignal[] RemoteInputs;
		public SRemoteSignal[] RemoteOutputs;
		public SRS232Port[] RS232Ports;
		public SSupportVersions SupportedVersions;
		public STCPIPPort[] TCPIPPorts;

		/// <summary>
		/// Set by AbortCommand to record whether the abort counts as an error: true when it was
		/// called with noError false.
		/// </summary>
		private bool m_aborted;
		private AutoResetEvent m_abortedEvent;
		private bool m_acceptTeachMotorOff;
		private bool m_autoConnect;
		private bool m_autoLJM;
		private bool m_autoLJMSupported;
		private bool m_asyncCmdComplete;
		private AutoResetEvent m_asyncCmdDoneEvent;
		/// <summary>
		/// While true, AbortCommand aborts through SpelAbortAsycCmd, and this flag is checked
		/// before m_asyncMotCmdInCycle.
		/// </summary>
		private bool m_asyncCmdInCycle;
		private int m_asyncError;
		private int m_asyncErrorAxis;
		/// <summary>
		/// Only consulted by AbortCommand when no general asynchronous command is in cycle; then it
		/// triggers SpelAbortAsyncMotion.
		/// </summary>
		private bool m_asyncMotCmdInCycle;
		private bool m_asyncMotCmdComplete;
		private int m_asyncMotError;
		private int m_asyncMotErrorAxis;
		private AutoResetEvent m_asyncMotCmdDoneEvent;
		private EJogWarning m_asyncMotJogWarning;
		private bool m_calibratingRobot;
		private bool m_connectComplete;
		private int m_connectError;
		private bool m_connected;
		private EControlDevice m_controlDevice;
		private string m_controllerName;
		private string m_controllerProjectGUID;
		private string m_controllerProjectName;
		private EControllerType m_controllerType;
		private string m_currPassword;
		private bool m_disablePointFlagsCheck;
		private bool m_disablePointFlagsCheckSupported;
		private bool m_disableTeachModeLJM;
		private bool m_disconnectComplete;
		private bool m_disconnectInCycle;
		private bool m_dryRun;
		private bool m_enableRobotMaintenanceData;
		private int m_errorCode;
		private int m_errorJoint;
		private bool m_errorOn;
		private bool m_estopOn;
		private bool m_estopOutputsOff;
		private bool m_eventHandlersInit;
		private EFbusType m_fieldbusType;
		private bool m_firmware1500;
		private bool m_firmware1800;
		private bool m_firmware1820;
		private bool m_firmware1902;
		private string m_firmwareVersion;
		private bool m_forcePowerLowPause;
		private bool m_forcePowerLowReversed;
		private bool m_generateCollisionError;
		private CGUIBEventQue m_guibEventQue;
		private AutoResetEvent m_guibEventReadyEvent;
		private Thread m_guibEventThread;
		private List<SGUITaskData> m_guiTaskData;
		private bool m_ignoreRestartFromSimulatorEvent;
		/// <summary>
		/// Compared against 160 by RemoteExtendedIOSupported.
		/// </summary>
		private int m_numOfRemoteInputs;
		private int m_numOfRemoteOutputs;
		private bool m_offline;
		private EOperationMode m_operationMode;
		private bool m_opEnabled;
		private bool m_opInstalled;
		private string m_macAddress;
		private bool m_monitorMode;
		private bool m_motionWithSFree;
		private bool m_paused;
		private bool m_ptpCP;
		private bool m_remoteEnabled;
		private string m_reply;
		private bool m_resetOutputsOff;
		private bool m_safeGuardOn;
		private int m_shareMode;
		private bool m_showProjectSyncOnAnyChange;
		private bool m_shutdown;
		private EFbusType m_simFbusType;
		private bool m_simulatorEnabled;
		private bool m_simulatorSupported;
		private CSpelCmdQue m_spelCmdQue;
		private AutoResetEvent m_spelCmdReadyEvent;
		private Thread m_spelCmdThread;
		private Mutex m_spelIFMutex;
		private Mutex m_spelIFAsyncMutex;
		private bool m_stopOnSGOpen;
		private STaskData[] m_taskData;
		private bool m_tasksRunning;
		private bool m_teachMotorOff;
		private int m_timeOut;
		private bool m_virtualIO;
		private bool m_walkStopsOnIO;
		private int m_warningCode;
		private int m_warningJoint;
		private bool m_warningOn;

		public event ControllerHealthChangedEventHandler ControllerHealthChanged;
		public event ControllerWarningClearEventHandler ControllerWarningClear;
		public event RobotHealthChangedEventHandler RobotHealthChanged;
		public event RobotWarningClearEventHandler RobotWarningClear;

		public bool AutoConnect
		{
			get {return m_autoConnect;}
			set {m_autoConnect = value;}
		}

		public bool AutoLJM
		{
			get {return m_autoLJM;}
			set {m_autoLJM = value;}
		}

		public bool AutoLJMSupported
		{
			get {return m_autoLJMSupported;}
			set {m_autoLJMSupported = value;}
		}

		public bool CalibratingRobot
		{
			get {return m_calibratingRobot;}
			set {m_calibratingRobot = value;}
		}

		public EControlDevice ControlDevice
		{
			get {return m_controlDevice;}
		}

		public bool ConnectComplete
		{
			get {return m_connectComplete;}
			set {m_connectComplete = value;}
		}

		public int ConnectError
		{
			get {return m_connectError;}
		}

		public string ControllerProjectGUID
		{
			get {return m_controllerProjectGUID;}
			set {m_controllerProjectGUID = value;}
		}

		public string ControllerProjectName
		{
			get {return m_controllerProjectName;}
			set {m_controllerProjectName = value;}
		}

		public EControllerType ControllerType
		{
			get {return m_controllerType;}
		}

		public bool DisablePointFlagsCheck
		{
			get {return m_disablePointFlagsCheck;}
			set {m_disablePointFlagsCheck = value;}
		}

		public bool DisablePointFlagCheckSupported
		{
			get {return m_disablePointFlagsCheckSupported;}
			set {m_disablePointFlagsCheckSupported = value;}
		}

		public bool DisableTeachModeLJM
		{
			get {return m_disableTeachModeLJM;}
			set {m_disableTeachModeLJM = value;}
		}

		public bool DisconnectComplete
		{
			get {return m_disconnectComplete;}
			set {m_disconnectComplete = value;}
		}

		public bool DryRun
		{
			get {return m_dryRun;}
			set {m_dryRun = value;}
		}

		public bool EnableRobotMaintenanceData
		{
			get {return m_enableRobotMaintenanceData;}
			set {m_enableRobotMaintenanceData = value;}
		}

		public int ErrorCode
		{
			get {return m_errorCode;}
		}

		public int ErrorJoint
		{
			get {return m_errorJoint;}
		}

		public bool ErrorOn
		{
			get {return m_errorOn;}
		}

		public bool EstopOn
		{
			get {return m_estopOn;}
			set {m_estopOn = value;}
		}

		public bool EstopOutputsOff
		{
			get {return m_estopOutputsOff;}
			set {m_estopOutputsOff = value;}
		}

		public EFbusType FieldbusType
		{
			get {return m_fieldbusType;}
		}

		public string FirmwareVersion
		{
			get {return m_firmwareVersion;}
			set {m_firmwareVersion = value;}
		}

		/// <summary>
		/// Reads and writes the forced low power state on the controller rather than a cached
		/// field. On an exception the getter logs and returns false, and the setter logs and leaves
		/// the controller state as it was.
		/// </summary>
		public bool ForceLowPower
		{
			get {
				bool forcedLowPower = false;

				// The release sits in finally, so an exception from the SpelIF call cannot leave
				// the lock held.
				WaitSpelIFMutex();
				try {
					SpelIF.SpelGetForcedLowPower(out forcedLowPower);
				}catch(Exception ex) {
					AppMain.Debugger.LogMsg("SpelGetForcedLowPower: " + ex.ToString());
				}finally{
					ReleaseSpelIFMutex();
				}

				return forcedLowPower;
			}
			set {
				WaitSpelIFMutex();
				try {
					SpelIF.SpelSetForcedLowPower(value);
				}catch(Exception ex) {
					AppMain.Debugger.LogMsg("SpelSetForcedLowPower: " + ex.ToString());
				}finally{
					ReleaseSpelIFMutex();
				}
			}
		}

		public bool ForcePowerLowPause
		{
			get {return m_forcePowerLowPause;}
			set {m_forcePowerLowPause = value;}
		}

		public bool ForcePowerLowReversed
		{
			get {return m_forcePowerLowReversed;}
			set {m_forcePowerLowReversed = value;}
		}

		public bool GenerateCollisionError
		{
			get {return m_generateCollisionError;}
			set {m_generateCollisionError = value;}
		}

		public bool IgnoreRestartFromSimulatorEvent
		{
			get {return m_ignoreRestartFromSimulatorEvent;}
			set {m_ignoreRestartFromSimulatorEvent = value;}
		}

		/// <summary>
		/// Returns the address of the current connection, or an empty string when CurrConnection is
		/// 0. Because the index is one-based, a CurrConnection of 1 reads Connections[0].
		/// </summary>
		public string IPAddress
		{
			get {
				if(CurrConnection > 0) {
					return Connections[CurrConnection - 1].IPAddress;
				}else{
					return "";
				}
			}
		}

		/// <summary>
		/// Queries SpelIF live and treats only the value 1 as connected. If the call throws,
		/// connected stays 0 and the property returns false.
		/// </summary>
		public bool IsConnected
		{
			get {
				int connected = 0;

				WaitSpelIFMutex();
				try {
					connected = SpelIF.IsConnected;
				}catch(Exception ex) {
					AppMain.Debugger.LogMsg("IsConnected: " + ex.ToString());
				}finally{
					ReleaseSpelIFMutex();
				}

				return connected == 1;
			}
		}

		public bool IsOffline
		{
			get {return m_offline;}
			// Setting true while connected also disconnects. The flag is stored before that check,
			// so it stays set even if Disconnect throws, in which case the exception is logged.
			set {
				WaitSpelIFMutex();
				try {
					m_offline = value;
					if(m_offline && IsConnected) {
						Disconnect();
					}
				}catch(Exception ex) {
					AppMain.Debugger.LogMsg("IsOffline: " + ex.ToString());
				}finally{
					ReleaseSpelIFMutex();
				}
			}
		}

		public bool IsUSBConnection
		{
			// With no current connection this property returns false.
			get {return CurrConnection > 0 && Connections[CurrConnection - 1].Type == EConnectType.ConnectTypeUSB;}
		}

		/// <summary>
		/// False when no connection is current; otherwise it tells whether the current connection's
		/// type is virtual.
		/// </summary>
		public bool IsVirtualConnection
		{
			get {
				if(CurrConnection > 0) {
					return Connections[CurrConnection - 1].Type == EConnectType.ConnectTypeVirtual;
				}else{
					return false;
				}
			}
		}

		public string MACAddress
		{
			get {return m_macAddress;}
		}

		public int MaxArms
		{
			get {
				if(beldaNor.Utils.CompareVersions(m_firmwareVersion, "1.5.0.1") >= 0) {
					return 16;
				}else{
					return 4;
				}
			}
		}

		/// <summary>
		/// Uses the same firmware threshold and the same 16 or 4 limits as MaxArms, applied to
		/// tools.
		/// </summary>
		public int MaxTools
		{
			get {
				if(beldaNor.Utils.CompareVersions(m_firmwareVersion, "1.5.0.1") >= 0) {
					return 16;
				}else{
					return 4;
				}
			}
		}

		public bool MonitorMode
		{
			get {return m_monitorMode;}
			// Stores the flag and refreshes the main title. Entering monitor mode disables
			// replace, macros and project import. Leaving it always re-enables import, but enables
			// replace and macros only when a project is open.
			set {
				m_monitorMode = value;
				AppMain.UpdateMainTitle();

				if(value) {
					AppMain.EnableGUICommand("EditReplace", false);
					AppMain.EnableGUICommand("ToolsMacros", false);
					AppMain.EnableGUICommand("ProjectImport", false);
				}else{
					AppMain.EnableGUICommand("EditReplace", AppMain.Project.IsOpen);
					AppMain.EnableGUICommand("ToolsMacros", AppMain.Project.IsOpen);
					AppMain.EnableGUICommand("ProjectImport", true);
				}
			}
		}

		public bool MotionWithSFree
		{
			get {return m_motionWithSFree;}
			set {m_motionWithSFree = value;}
		}

		public EOperationMode OperationMode
		{
			get {return m_operationMode;}
		}

		public bool OpEnabled
		{
			get {return m_opEnabled;}
		}

		public bool OpInstalled
		{
			get {return m_opInstalled;}
		}

		public bool Paused
		{
			get {return m_paused;}
		}

		public bool PtpCP
		{
			get {return m_ptpCP;}
			set {m_ptpCP = value;}
		}

		public bool RemoteEnabled
		{
			get {return m_remoteEnabled;}
		}

		/// <summary>
		/// True when at least 160 remote inputs are counted, so 160 gives true and 159 gives false.
		/// </summary>
		public bool RemoteExtendedIOSupported
		{
			get {return m_numOfRemoteInputs >= 160;}
		}

		public bool RemoteRS232Supported
		{
			get {
				if(ControllerType == EControllerType.RC90) {
					return beldaNor.Utils.CompareVersions(FirmwareVersion, "3.1.0.5") >= 0;
				}else{
					return beldaNor.Utils.CompareVersions(FirmwareVersion, "1.12.0.0") >= 0;
				}
			}
		}

		public bool ResetOutputsOff
		{
			get {return m_resetOutputsOff;}
			set {m_resetOutputsOff = value;}
		}

		public bool SafeguardOn
		{
			get {return m_safeGuardOn;}
			set {m_safeGuardOn = value;}
		}

		/// <summary>
		/// Read live from the controller; returns null if the SpelIF call throws.
		/// </summary>
		public string SerialNumber
		{
			get {
				string serialNo = null;

				WaitSpelIFMutex();
				try {
					SpelIF.SpelGetSerialNo(out serialNo);
				}catch(Exception ex) {
					AppMain.Debugger.LogMsg("SpelGetSerialNo: " + ex.ToString());
				}finally{
					ReleaseSpelIFMutex();
				}

				return serialNo;
			}
		}

		public bool SimulatorEnabled
		{
			get {return m_simulatorEnabled;}
			set {m_simulatorEnabled = value;}
		}

		public bool SimulatorSupported
		{
			get {return m_simulatorSupported;}
			set {m_simulatorSupported = value;}
		}

		/// <summary>
		/// The getter raises values below 1 to 1, so a reported 0 reads as 1. An exception skips
		/// that step and returns 0. The setter passes the value through unchanged.
		/// </summary>
		public int SpeedFactor
		{
			get {
				int speedFactor = 0;

				WaitSpelIFMutex();
				try {
					SpelIF.SpelGetSpeedFactor(out speedFactor);
					if(speedFactor < 1) {
						speedFactor = 1;
					}
				}catch(Exception ex) {
					AppMain.Debugger.LogMsg("SpelGetSpeedFactor: " + ex.ToString());
				}finally{
					ReleaseSpelIFMutex();
				}

				return speedFactor;
			}
			set {
				WaitSpelIFMutex();
				try {
					SpelIF.SpelSetSpeedFactor(value);
				}catch(Exception ex) {
					AppMain.Debugger.LogMsg("SpelSetSpeedFactor: " + ex.ToString());
				}finally{
					ReleaseSpelIFMutex();
				}
			}
		}

		public bool StopOnSGOpen
		{
			get {return m_stopOnSGOpen;}
			set {m_stopOnSGOpen = value;}
		}

		/// <summary>
		/// Maps task IDs to m_taskData slots. IDs up to 20 index directly, and larger IDs are
		/// shifted down so that 257 lands in slot 17 and 258 in slot 18. IndexerName exposes the
		/// indexer under the name TaskData instead of Item.
		/// </summary>
		[IndexerName("TaskData")]
		public STaskData this[int taskID]
		{
			get {
				if(taskID <= 20) {
					return m_taskData[taskID];
				}else{
					return m_taskData[taskID - 257 + 17];
				}
			}
		}

		public bool TasksRunning
		{
			get {return m_tasksRunning;}
		}

		public bool TeachMotorOffByEnableSwitch
		{
			get {return m_teachMotorOff;}
		}

		public bool VirtualIO
		{
			get {return m_virtualIO;}
			set {m_virtualIO = value;}
		}

		public bool WalkStopsOnIO
		{
			get {return m_walkStopsOnIO;}
			set {m_walkStopsOnIO = value;}
		}

		public int WarningCode
		{
			get {return m_warningCode;}
		}

		public int WarningJoint
		{
			get {return m_warningJoint;}
		}

		public bool WarningOn
		{
			get {return m_warningOn;}
		}

		/// <summary>
		/// Aborts at most one operation: an in-cycle general asynchronous command first, otherwise
		/// an in-cycle asynchronous motion. m_aborted and m_abortedEvent are updated even when
		/// neither was running.
		/// </summary>
		public void AbortCommand(bool noError)
		{
			if(m_asyncCmdInCycle) {
				SpelIF.SpelAbortAsycCmd();
			}else if(m_asyncMotCmdInCycle) {
				SpelIF.SpelAbortAsyncMotion();
			}

			m_aborted = !noError;
			m_abortedEvent.Set();
		}

		/// <summary>
		/// Appends a new entry whose PreviousName starts equal to Name and returns it. No check for
		/// an existing name is made. Under the one-based CurrConnection scheme, the new entry's
		/// number is Connections.Count after the add.
		/// </summary>
		public SConnection AddConnection(string name, EConnectType type, string ipAddress, int port)
		{
			SConnection connection = new SConnection();

			connection.Name = name;
			connection.PreviousName = name;
			connection.Type = type;
			connection.IPAddress = ipAddress;
			connection.Port = port;
			Connections.Add(connection);

			return connection;
		}
	}
}
