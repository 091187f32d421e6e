using System;
using System.IO;


using WBPROXYLib;

namespace SimulatorLib
{
    public partial class WBPWrapperClass : IDisposable
    {
        #region Consts
        #region Error_Code
        /// <summary>
        /// Return codes of the public methods: SLE_SUCCESS is 0 and each failure has its own
        /// nonzero code.
        /// </summary>
        private const int SLE_SUCCESS = 0;
        private const int SLE_DISCONNECT = 1802;
        private const int SLE_UNSUPPORTED_OPERATION = 1851;
        private const int SLE_CREATE_WIN_PROC = 1862;
        private const int SLE_NOT_FOUND_EXE_FOLDER = 1864;
        private const int SLE_START_ERROR_VIRTUAL_CONTROLLER = 1865;
        private const int SLE_INVALID_OPERATION = 1867;
        private const int SLE_SIMOBJECT_ERROR = 1868;
        private const int SLE_MAXIMUM_NUMBER_POINT = 1870;
        private const int SLE_DIFFERENT_CONTROLLER_VIRTUAL_CONTROLLER = 1871;
        private const int SLE_CREATE_OBJECT_FOLDER_ERROR = 1872;
        private const int SLE_VIRTUAL_CONTROLLER_ERROR = 1873;
        private const int SLE_CREATE_OBJECT_ERROR = 1874;
        private const int SLE_PARAMETER_ERROR2 = 1875;
        private const int SLE_GET_OBJECT_NAME_ERROR = 1876;
        private const int SLE_DELETE_OBJECT_ERROR = 1877;
        private const int SLE_RENAME_OBJECT_ERROR = 1878;
        private const int SLE_VIRTUAL_CONTROLLER_ERROR_START = 1879;
        #endregion

        // Controller
        private const int RC_NONE = 0;
        /// <summary>
        /// The only RC type CheckWBProxyIF accepts.
        /// </summary>
        private const int RC50 = 1;
        private const int CONNECTTYPE_NONE = 0;
        private const int CONNECTTYPE_RC = 1;
        private const int CONNECTTYPE_VC = 2;
        /// <summary>
        /// VC50 is the same value as CONNECTTYPE_VC, so VC50 tests check the connection type.
        /// </summary>
        private const int VC50 = CONNECTTYPE_VC;
        private const int MNP_NO = 1;
        /// <summary>
        /// Passed as the item number to fetch every tool, local, box, plane or pallet at once.
        /// </summary>
        private const int DATA_ALL = 65535;
        /// <summary>
        /// Length of the controller state array; the code reads element 2 as the dry-run flag and
        /// element 12 as the collision detection mode.
        /// </summary>
        private const int GEN_MAX_CNTLR_STATE = 19;

        // Robot type
        private const int E_ROBOT_JOINT = 1;
        /// <summary>
        /// These robot type IDs are the ones WBPGetMnpTypeStr names; E_ROBOT_XY maps to "Cart".
        /// </summary>
        private const int E_ROBOT_XY = 2;
        private const int E_ROBOT_SCARA = 3;
        private const int E_ROBOT_CYLINDER = 4;
        private const int E_ROBOT_6_AXIS = 5;
        private const int E_ROBOT_RS = 6;

        // Version
        private const string RC50_SIM_VERSION = "5.4.0";
        private const string RC60_SIM_VERSION = "6.2.0";
        /// <summary>
        /// Upper bound in CheckVersion, so a controller reporting above it is refused; it is also
        /// the constructor's version default.
        /// </summary>
        private const string LATEST_SUPPORTED_VER = "9.9.9.9";

        // Registry
        private const string REG_RC50_ROOT = "SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0";
        private const string REG_RC60_ROOT = "SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 6.0";
        private const string REG_RC50_GUI_KEY = "Misc";
        private const string RC_SIMULATOR_MGR_KEY = "Simulator";
        private const string ROOT_SIMULATOR_KEY = "Simulator";
        private const string OBJECT_50_KEY = "SimObject50";
        private const string RC50_APP_PATH = "C:\\MivolixRC50";
        private const string RC50_APP_PATH_KEY = "AppPath";
        private const string REG_CONNECT_WAIT_TIME = "ConnectWaitTime";
        private const string REG_CONNECT_RETRY_COUNT = "ConnectRetryCount";
        private const string REG_VC70_CHECK_COUNT = "VC70ProcessCheckCount";
        private const string REG_VC50_CHECK_COUNT = "VC50ProcessCheckCount";
        private const string REG_PALLET_POINT_COUNT = "PalletPointCount";
        /// <summary>
        /// Defaults used when the registry key or value is absent: 5000 ms wait before connecting,
        /// 10 connect attempts, 10 process checks and at most 1000 pallet points per request.
        /// </summary>
        private const int DEF_CONNECT_WAIT_TIME = 5000;
        private const int DEF_CONNECT_RETRY_COUNT = 10;
        private const int DEF_PROCESS_CHECK_COUNT = 10;
        private const int DEF_PALLET_POINT_COUNT = 1000;

        // Interval (ms)
        private const int CONNECT_RETRY_INTERVAL = 500;
        /// <summary>
        /// PROCESS_CHECK_INTERVAL paces the exit waits and LAUNCH_CHECK_INTERVAL the launch wait,
        /// so with the default count of 10 they last about 10 s and 1 s.
        /// </summary>
        private const int PROCESS_CHECK_INTERVAL = 1000;
        private const int LAUNCH_CHECK_INTERVAL = 100;

        // Process
        private const string EXE_NAME_50 = "miniWB";
        private const string VC70_PROC_NAME = "miniWB70";
        private const string PARSER_PROC_NAME = "SpelParserCnt";
        /// <summary>
        /// Suffix added to the parser process name in TerminateVC and to the init file template
        /// name in MakeObjectInfo.
        /// </summary>
        private const string EX50_NUM = "180";

        // Folder
        private const string COMMON_FILE_DIR = "MivolixRC";
        /// <summary>
        /// Joined to the install drive in the constructor; the mounted volume lies below it.
        /// </summary>
        private const string VIRTUAL_DIR = "MivolixRC\\Virtual";
        private const string MVOLUME_DIR = "Mounted Volume";
        private const string ROM_DIR = "ROM";
        private const string TEMP_DIR_50 = "Temp";
        private const string EXE_DIR_50 = "Exe";
        private const string SIMULATOR_50_ROOT_DIR = "Simulator";
        private const string SYSTEM_DIR_50 = "System";
        private const string PROJECT_DIR_50 = "Project";
        private const string PCSYSTEM_DIR_50 = "PCSystem";
        private const string INIT_VC_50_DIR = "InitVC";
        private const string EPR_ROOT_DIR = "EPR";

        // File
        private const string MC_SYS_FILE = "MCSys";
        private const string CURRENT_MNP_FILE = "CurrentMnp";
        private const string NEXT_MNP_FILE = "NextMnp";
        private const string MC_SRAM_DATA = "SRAM2";
        private const string ERROR_HISTORY_FILE = "ErrorHistory";
        /// <summary>
        /// CreatePCFolder uses ERROR_HIST_FILE while the clear and copy routines use
        /// ERROR_HISTORY_FILE, so they handle different files.
        /// </summary>
        private const string ERROR_HIST_FILE = "ErrorHist";
        private const string INIT_MC_FILE = "InitFileSrc";
        private const string BACK_UP_FILE = "Backup";
        private const string PALLET_STATUS_FILE = "PalletInfo";
        private const string IO_LABEL_FILE = "IOLabels";
        private const string USER_ERROR_FILE = "UserErrors";
        private const string GLOBAL_PRESERVES_50 = "GlobalPreserves";
        private const string CURRENT_STATUS_FILE = "CurrentStatus";
        private const string SRCMC_STAT_FILE = "SrcmcStat";
        private const string WB_LOG = "miniWB";
        private const string MC_DEBUG = "McDebug";
        private const string MC_SRAM = "MCSRAM";
        private const string MC_SYSTEM_IO = "MCSYSTEMIO";
        private const string MC_TABLE = "MCTABLE";
        private const string MC_DATA = "MDATA";
        private const string SERVO_SRAM = "SERVOSRAM";
        private const string VXD_SRAM = "VXDWORK";

        // Extension
        private const string MCD_EXT = ".MCD";
        private const string PRM_EXT = ".PRM";
        private const string PRJ_50_EXT = ".sprj";
        private const string OBJ_50_EXT = ".obj";
        private const string INC_EXT = ".inc";
        private const string PRG_50_EXT = ".prg";
        private const string PTS_EXT = ".pts";
        private const string GUI_EXT = ".gui";
        private const string CVT_EXT = ".cvt";
        private const string CNV_EXT = ".cnv";
        private const string VIS_EXT = ".vis";
        /// <summary>
        /// Appended to model names in CheckModelName and used as the search pattern in GetEprFiles.
        /// </summary>
        private const string EPR_EXT = ".epr";

        // Task event
        private const int TASK_EVENT_RUNNING = 1;
        private const int TASK_EVENT_ABORTED = 2;
        private const int TASK_EVENT_FINISHED = 3;
        private const int TASK_EVENT_BREAKPOINT = 4;
        private const int TASK_EVENT_HALT = 5;
        private const int TASK_EVENT_PAUSE = 6;
        private const int TASK_EVENT_STEPPING = 7;
        private const int TASK_EVENT_WALKING = 8;
        private const int TASK_EVENT_ERROR = 9;
        private const int TASK_EVENT_WAITING = 10;
        private const int TASK_EVENT_WARNING = 11;

        // System event
        private const int SYSTEM_EVENT_ESTOP = 1;
        private const int SYSTEM_EVENT_SAFEGUARD = 2;
        private const int SYSTEM_EVENT_ERROR = 3;
        private const int SYSTEM_EVENT_PHASE = 4;
        private const int SYSTEM_EVENT_OPEMODE = 5;
        private const int SYSTEM_EVENT_PROJECT = 6;
        private const int SYSTEM_EVENT_FILE = 7;
        private const int SYSTEM_EVENT_WARNING = 8;
        private const int SYSTEM_EVENT_DISCONNECTED = 9;
        private const int SYSTEM_EVENT_FORCED_LOW_POWER = 10;
        private const int SYSTEM_EVENT_SPEED_FACTOR = 11;

        // Robot event
        private const int ROBOT_EVENT_MOTOR = 1;
        private const int ROBOT_EVENT_POWER = 2;
        private const int ROBOT_EVENT_PARAMETER = 3;
        private const int ROBOT_EVENT_FORCED_LOW_POWER = 4;
        private const int ROBOT_EVENT_SPEED_FACTOR = 5;

        // Simulator event
        private const int SIM_EVENT_RESET = 1;
        /// <summary>
        /// Simulator event IDs handled by SimulatorEvent; any other ID is ignored there.
        /// </summary>
        private const int SIM_EVENT_BOX_STATE = 2;
        private const int SIM_EVENT_PLANE_STATE = 3;
        private const int SIM_EVENT_PALLET = 4;
        private const int SIM_EVENT_PARAMETER = 5;
        private const int SIM_EVENT_START_TASK = 7;
        private const int SIM_EVENT_START_ASYNC_CMD = 8;
        private const int SIM_EVENT_END_ASYNC_CMD = 9;

        // Shutdown event
        private const int SHUTDOWN_EVENT_ID = 100;

        #endregion

        #region Event
        //----------------------------------------
        // .Net Eventの定義

        public delegate void WBPCtrlStatusEStopEventHandler(bool EStopValue);
        /// <summary>
        /// Handler signatures for the public events. The error and warning handlers carry status,
        /// number, robot and axis as parsed by ParseStatusInfo; robot and axis are 0 when the
        /// status is inactive.
        /// </summary>
        public delegate void WBPCtrlStatusErrorEventHandler(bool ErrStat, int ErrNo, int ErrRobotNo, int ErrAxisNo);
        public delegate void WBPCtrlStatusMcaledEventHandler(bool[] McaledValue);
        public delegate void WBPCtrlStatusMotorEventHandler(bool[] MotorValue);
        public delegate void WBPCtrlStatusOpeModeEventHandler(int OpeMode);
        public delegate void WBPCtrlStatusPhaseEventHandler(int PhaseValue);
        public delegate void WBPCtrlStatusPowerEventHandler(bool[] PowerValue);
        public delegate void WBPCtrlStatusSafeguardEventHandler(bool SafeguardValue);
        public delegate void WBPCtrlStatusWarningEventHandler(bool WrnStat, int WrnNo, int WrnRobotNo, int WrnAxisNo);
        public delegate void WBPRobotForcedLowPowerEventHandler(bool ForcedValue);
        public delegate void WBPRobotNoEventHandler(int MnpNo);
        public delegate void WBPRobotPrmArchEventHandler(int MnpNo, int ArchNo, float DepartZ, float ApproZ);
        public delegate void WBPRobotPrmArmEventHandler(int MnpNo, int ArmNo, bool Defined, float[] ArmPrms);
        public delegate void WBPRobotPrmArmNoEventHandler(int MnpNo, int ArmNo);
        public delegate void WBPRobotPrmBoxEventHandler(int MnpNo, int BoxNo, bool Defined, float[] MinLimPrms, float[] MaxLimPrms);
        public delegate void WBPRobotPrmCalplsEventHandler(int MnpNo, int[] PulsePrms);
        public delegate void WBPRobotPrmEcpEventHandler(int MnpNo, int EcpNo, bool Defined, float[] EcpPrms);
        public delegate void WBPRobotPrmEcpNoEventHandler(int MnpNo, int EcpNo);
        public delegate void WBPRobotPrmHofsEventHandler(int MnpNo, int[] PulsePrms);
        public delegate void WBPRobotPrmHomeEventHandler(int MnpNo, bool Defined, int[] PulsePrms);
        public delegate void WBPRobotPrmHordrEventHandler(int MnpNo, int[] OrderPrms);
        public delegate void WBPRobotPrmInertiaEventHandler(int MnpNo, float LoadInertia, float Eccentricity);
        public delegate void WBPRobotPrmLocalEventHandler(int MnpNo, int LocalNo, bool Defined, float[] LocalPrms);
        public delegate void WBPRobotPrmLocalNoEventHandler(int MnpNo, int LocalNo);
        public delegate void WBPRobotPrmMcordrEventHandler(int MnpNo, int[] OrderPrms);
        public delegate void WBPRobotPrmPlaneEventHandler(int MnpNo, int PlaneNo, bool Defined, float[] PlanePrms);
        public delegate void WBPRobotPrmRangeEventHandler(int MnpNo, int[] MinPulse, int[] MaxPulse);
        public delegate void WBPRobotPrmSfreeEventHandler(int MnpNo, int[] JointPrms);
        public delegate void WBPRobotPrmToolEventHandler(int MnpNo, int ToolNo, bool Defined, float[] ToolPrms);
        public delegate void WBPRobotPrmToolNoEventHandler(int MnpNo, int ToolNo);
        /// <summary>
        /// Length comes before Weight here while the parameter message sends weight first, so
        /// RobotParameterChange swaps them when raising the event.
        /// </summary>
        public delegate void WBPRobotPrmWeightEventHandler(int MnpNo, float Length, float Weight, float WeightS, float WeightT);
        public delegate void WBPRobotPrmXYLimEventHandler(int MnpNo, bool Defined, float[] MinLimPrms, float[] MaxLimPrms);
        public delegate void WBPRobotSpeedFactorEventHandler(int SpeedFactor);
        public delegate void WBPSimulatorBoxStateEventHandler(int BoxNo, bool BoxState);
        public delegate void WBPSimulatorEndAsyncCmdEventHandler();
        public delegate void WBPSimulatorPalletEventHandler(int Kind, int MnpNo, int PalletNo);
        public delegate void WBPSimulatorPlaneStateEventHandler(int PlaneNo, bool PlaneState);
        public delegate void WBPSimulatorStartAsyncCmdEventHandler();
        public delegate void WBPSimulatorStartTaskEventHandler();
        public delegate void WBPSystemFileEventHandler(string FileName);
        public delegate void WBPSystemProjectEventHandler(string PrjName);
        public delegate void WBPTaskAbortedEventHandler(int TaskNo);
        public delegate void WBPTaskBreakpointEventHandler(int TaskNo, string TaskName, string FuncName, string ProgName, int ProgLine);
        public delegate void WBPTaskErrorEventHandler(int TaskNo, string TaskName, string FuncName, string ProgName, int ProgLine, int ErrCode, int ErrRobotNo, int ErrJointNo);
        public delegate void WBPTaskFinishedEventHandler(int TaskNo);
        public delegate void WBPTaskHaltEventHandler(int TaskNo, string TaskName, string FuncName, string ProgName, int ProgLine);
        public delegate void WBPTaskPauseEventHandler(int TaskNo, string TaskName);
        public delegate void WBPTaskRunningEventHandler(int TaskNo, string TaskName, string StartTime, string TaskType);
        public delegate void WBPTaskSteppingEventHandler(int TaskNo, string TaskName);
        public delegate void WBPTaskWaitingEventHandler(int TaskNo, string TaskName);
        public delegate void WBPTaskWalkingEventHandler(int TaskNo, string TaskName);
        public delegate void WBPTaskWarningEventHandler(int TaskNo, string TaskName, string FuncName, string ProgName, int ProgLine, int ErrCode, int ErrRobotNo, int ErrJointNo);

        /// <summary>
        /// Raised synchronously on the thread that runs the internal handler; with no subscriber
        /// the ?.Invoke calls skip the event.
        /// </summary>
        public event WBPCtrlStatusEStopEventHandler WBPEStopEvent;
        public event WBPCtrlStatusSafeguardEventHandler WBPSafeguardEvent;
        public event WBPCtrlStatusErrorEventHandler WBPErrorEvent;
        public event WBPCtrlStatusPhaseEventHandler WBPPhaseEvent;
        public event WBPCtrlStatusOpeModeEventHandler WBPOpeModeEvent;
        public event WBPCtrlStatusWarningEventHandler WBPWarningEvent;
        public event WBPCtrlStatusMotorEventHandler WBPMotorEvent;
        public event WBPCtrlStatusPowerEventHandler WBPPowerEvent;
        public event WBPCtrlStatusMcaledEventHandler WBPMcaledEvent;
        public event WBPSystemProjectEventHandler WBPSystemProjectEvent;
        public event WBPSystemFileEventHandler WBPSystemFileEvent;
        public event WBPRobotForcedLowPowerEventHandler WBPForcedLowPowerEvent;
        public event WBPRobotSpeedFactorEventHandler WBPSpeedFactorEvent;
        public event WBPRobotNoEventHandler WBPRobotNoEvent;
        public event WBPRobotPrmArchEventHandler WBPRbPrmArchEvent;
        public event WBPRobotPrmArmNoEventHandler WBPRbPrmArmNoEvent;
        public event WBPRobotPrmArmEventHandler WBPRbPrmArmEvent;
        public event WBPRobotPrmBoxEventHandler WBPRbPrmBoxEvent;
        public event WBPRobotPrmCalplsEventHandler WBPRbPrmCalplsEvent;
        public event WBPRobotPrmEcpNoEventHandler WBPRbPrmEcpNoEvent;
        public event WBPRobotPrmEcpEventHandler WBPRbPrmEcpEvent;
        public event WBPRobotPrmHofsEventHandler WBPRbPrmHofsEvent;
        public event WBPRobotPrmHomeEventHandler WBPRbPrmHomeEvent;
        public event WBPRobotPrmHordrEventHandler WBPRbPrmHordrEvent;
        public event WBPRobotPrmInertiaEventHandler WBPRbPrmInertiaEvent;
        public event WBPRobotPrmMcordrEventHandler WBPRbPrmMcordrEvent;
        public event WBPRobotPrmLocalNoEventHandler WBPRbPrmLocalNoEvent;
        public event WBPRobotPrmLocalEventHandler WBPRbPrmLocalEvent;
        public event WBPRobotPrmPlaneEventHandler WBPRbPrmPlaneEvent;
        public event WBPRobotPrmRangeEventHandler WBPRbPrmRangeEvent;
        public event WBPRobotPrmSfreeEventHandler WBPRbPrmSfreeEvent;
        public event WBPRobotPrmToolNoEventHandler WBPRbPrmToolNoEvent;
        public event WBPRobotPrmToolEventHandler WBPRbPrmToolEvent;
        public event WBPRobotPrmWeightEventHandler WBPRbPrmWeightEvent;
        public event WBPRobotPrmXYLimEventHandler WBPRbPrmXYLimEvent;
        public event WBPSimulatorBoxStateEventHandler WBPSimBoxStateEvent;
        public event WBPSimulatorPlaneStateEventHandler WBPSimPlaneStateEvent;
        public event WBPSimulatorPalletEventHandler WBPSimPalletEvent;
        public event WBPSimulatorStartTaskEventHandler WBPSimStartTaskEvent;
        public event WBPSimulatorStartAsyncCmdEventHandler WBPSimStartAsyncCmdEvent;
        public event WBPSimulatorEndAsyncCmdEventHandler WBPSimEndAsyncCmdEvent;
        public event WBPTaskRunningEventHandler WBPTaskRunningEvent;
        public event WBPTaskAbortedEventHandler WBPTaskAbortedEvent;
        public event WBPTaskFinishedEventHandler WBPTaskFinishedEvent;
        public event WBPTaskBreakpointEventHandler WBPTaskBreakpointEvent;
        public event WBPTaskHaltEventHandler WBPTaskHaltEvent;
        public event WBPTaskPauseEventHandler WBPTaskPauseEvent;
        public event WBPTaskSteppingEventHandler WBPTaskSteppingEvent;
        public event WBPTaskWalkingEventHandler WBPTaskWalkingEvent;
        public event WBPTaskErrorEventHandler WBPTaskErrorEvent;
        public event WBPTaskWaitingEventHandler WBPTaskWaitingEvent;
        public event WBPTaskWarningEventHandler WBPTaskWarningEvent;

        #endregion

        #region Types

        /// <summary>
        /// A class, so methods that receive it by value still update the caller's object, as
        /// RemoveRegInfo and RenameRegInfo do with Path.
        /// </summary>
        private class REGINFO
        {
            public string SerialNo;
            public string IpAddress;
            public string PortNo;
            public string Name;
            /// <summary>
            /// Folder name found by GetRegInfo: the registry data or, failing that, the object
            /// name.
            /// </summary>
            public string Path;
        }

        /// <summary>
        /// A struct: GetSeriesDirs and GetEprFiles fill elements through array indexing so the
        /// changes land in the array itself.
        /// </summary>
        private struct EPRINFO
        {
            public string DirPath;
            public string Series;
            /// <summary>
            /// Bare .epr file names of the series directory; null when it holds none.
            /// </summary>
            public string[] EprFileName;
        }

        #endregion

        #region Members

        /// <summary>
        /// The controller proxy; CheckWBProxyIF requires it to be non-null.
        /// </summary>
        WBPControllerClass m_pWBPController;

        /// <summary>
        /// Install folder from the registry, RC50_APP_PATH when absent; its first two characters
        /// pick the drive of the virtual tree.
        /// </summary>
        string m_strRc50AppPath;

        /// <summary>
        /// Checked by the event handlers that do work; false from the constructor.
        /// </summary>
        bool m_bEventHdlInit;

        bool m_bDryRun;
        bool m_bConnected;
        bool m_bResetVC;
        int m_iControllerType;
        /// <summary>
        /// RC type read by CheckWBProxyIF, StorePoseData and the registry key choices.
        /// </summary>
        int m_iRcType;
        int m_iRunMode;
        int m_iCurrMnpNo;
        int m_iMnpNum;
        /// <summary>
        /// Cached robot type list, a MNPTYPE array, filled by Initialize2 or WBPEnumRobotTypes and
        /// filtered by CheckRobotType.
        /// </summary>
        object m_pMnpType;
        string m_strSerialNo;
        string m_strControllerVer;
        string m_strCommonFilePath;
        string m_strVirtualPath;
        /// <summary>
        /// Mounted volume folder; the virtual controller branches of WBPGetMnpNum and
        /// WBPGetManipulator read from it.
        /// </summary>
        string m_strMVPath;
        /// <summary>
        /// Object folder of the running virtual controller, set by StartVC for RC50 and cleared by
        /// TerminateVC.
        /// </summary>
        string m_strObjPath;
        REGINFO m_pRegInfo;
        bool m_bAsyncCmdInCycle;
        /// <summary>
        /// Error code of the last finished asynchronous command, written by EndAsyncCmdEvent; 0
        /// means success, and m_strReply then holds the reply.
        /// </summary>
        int m_iAsyncError;
        string m_strReply;
        bool m_bAsyncCmdComplete;
        /// <summary>
        /// Set by EndAsyncCmdEvent after m_bAsyncCmdComplete; an AutoResetEvent releases one waiter
        /// and then resets itself.
        /// </summary>
        System.Threading.AutoResetEvent m_pAsyncCmdDoneEvent;
        bool m_bAborted;
        System.Threading.AutoResetEvent m_pAbortedEvent;
        /// <summary>
        /// Serializes proxy access through LockThread and UnlockThread.
        /// </summary>
        System.Threading.Mutex m_pSpelIFMutex;

        #endregion

        #region Constructor / Destructor

        /// <summary>
        /// Prepares paths and defaults without connecting: it creates the proxy object, reads the
        /// install folder, sets the state fields to disconnected defaults and loads the robot type
        /// list once.
        /// </summary>
        public WBPWrapperClass()
        {
            String strDrive = null;


            m_pWBPController = new WBPControllerClass();
            // RC50_APP_PATH is used when the key or value is missing; the stored value must be at
            // least two characters long for the drive extraction below.
            m_strRc50AppPath = (string)GetRegValue(RC50_APP_PATH, REG_RC50_ROOT + "\\" + REG_RC50_GUI_KEY, RC50_APP_PATH_KEY);

            // Takes the drive of the install folder, for example "C:" from "C:\MivolixRC50". The
            // virtual controller tree is placed on that same drive.
            strDrive = m_strRc50AppPath.Substring(0, 2);
            m_bEventHdlInit = false;

            // ExpandEnvironmentVariables leaves the text as it is when the variable is not
            // defined.
            m_strCommonFilePath = Environment.ExpandEnvironmentVariables("%CommonProgramFiles%") + @"\" + COMMON_FILE_DIR;
            m_strVirtualPath = strDrive + @"\" + VIRTUAL_DIR;
            // Built on drive C: here; StartVC later rebuilds it from m_strVirtualPath, which uses
            // the install drive.
            m_strMVPath = "C:" + "\\" + VIRTUAL_DIR + @"\" + MVOLUME_DIR;
            m_strObjPath = null;
            m_pRegInfo = null;
            m_pMnpType = null;
            m_bAsyncCmdInCycle = false;

            // false: the constructing thread does not take ownership of the mutex.
            this.m_pSpelIFMutex = new System.Threading.Mutex(false);

            //Init
            SetDryRunMode(true);
            // Defaults until Initialize runs: dry run on, not connected, no controller or RC type,
            // manipulator 1 current, none counted, serial "0".
            SetConnected(false);
            SetResetVC(false);
            SetControllerType(CONNECTTYPE_NONE);
            SetRcType(RC_NONE);
            SetCurrMnp(MNP_NO);
            SetManipulatorNum(0);
            SetCtlSerialNo("0");
            SetCtlVersion(LATEST_SUPPORTED_VER);

            //型式取得
            Initialize2();
        }

        #endregion

        #region Function

        //----------------------------------------
        // 接続・連携ｻｰﾊﾞ起動
        public int WBPInit(string ObjName, int RcType, string Address, int PortNo)
        {
            // Only RcType RC50 passes the gate; any other type returns SLE_CREATE_WIN_PROC with
            // nothing done.
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;
            if (CheckWBProxyIF(RcType) == bRet)
            {
                int iCtrlType = CONNECTTYPE_NONE;

                if(Address == "127.0.0.1")
                {
                    iCtrlType = CONNECTTYPE_VC;
                }
                else
                {
                    iCtrlType = CONNECTTYPE_RC;
                }


                iRet = this.Initialize(ObjName, iCtrlType, RcType, Address, PortNo);

                if (iRet == SLE_SUCCESS)
                {
                    // The controller type is stored only after Initialize succeeds, so a failed
                    // start leaves CONNECTTYPE_NONE.
                    SetControllerType(iCtrlType);
                }
                else
                {
                    // On failure the terminate path runs, whose gate reads the stored RC type
                    // rather than the RcType argument.
                    WBPTerminate();
                }
            }
            return iRet;
        }

        public int WBPInitialize()
        {
            int iRet;

            iRet = SLE_CREATE_WIN_PROC;

            // Returns Initialize2's code; with the type list already cached that is SLE_SUCCESS
            // with no work.
            iRet = Initialize2();

            return iRet;
        }

        public int WBPTerminate()
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;
            //----------
            if (CheckWBProxyIF(GetRcType()) == bRet)
            {

                // Terminate is the disconnect path behind the same gate.
                iRet = this.WBPDisconnect();

            }

            return iRet;
        }

        //----------------------------------------
        // 切断・連携調査
        public int WBPDisconnect()
        {
            int iRet;
            bool bRet = true;
            // Order matters: Disconnect runs first, then TerminateVC, which needs the controller
            // type and RC type still set; both are cleared only afterwards. The return is
            // TerminateVC's code, which is success for a real controller.
            iRet = SLE_CREATE_WIN_PROC;

            //----------
            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                //切断
                this.Disconnect();

                //VC50停止処理
                iRet = TerminateVC();

                //Rc, WinProc Clear
                SetRcType(RC_NONE);

                SetControllerType(CONNECTTYPE_NONE);

                m_pRegInfo = null;

            }

            return iRet;
        }

        //----------------------------------------
        // 仮想コントローラ　リセット
        public int WBPResetVirtualController()
        {
            int iRet;
            iRet = SLE_CREATE_WIN_PROC;

            // Always SLE_UNSUPPORTED_OPERATION.
            iRet = SLE_UNSUPPORTED_OPERATION;

            return iRet;
        }

        //----------------------------------------
        // インポート命令
        public int WBPImportFile(string FromPath, string ToPath)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                // ImportFile, ExportFile and the Memsync and takt time methods are forwarded
                // unchanged behind the gate.
                iRet = this.ImportFile(FromPath, ToPath);
            }

            return iRet;
        }

        //----------------------------------------
        // 振出し命令
        public int WBPExportFile(string FromPath, string ToPath)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.ExportFile(FromPath, ToPath);
            }

            return iRet;
        }

        //----------------------------------------
        // ファイル同期開始
        public int WBPMemsyncStart(ref int MemID, ref string MemName)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.MemsyncStart(ref MemID, ref MemName);
            }

            return iRet;
        }

        //----------------------------------------
        // ファイル同期実行
        public int WBPMemsyncExec(int MemID, int Direction)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.MemsyncExec(MemID, Direction);
            }

            return iRet;
        }

        //----------------------------------------
        // ファイル同期終了
        public int WBPMemsyncStop(int MemID)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.MemsyncStop(MemID);
            }

            return iRet;
        }

        public int WBPResetTaktTime()
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.ResetTaktTime();
            }

            return iRet;
        }
        #endregion

        #region Manipulator Functions

        //----------------------------------------
        // ロボット台数取得
        public int WBPGetMnpNum(ref int MnpNum)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;
            string strObjPath = null;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                // A virtual controller's count is read from the mounted volume files; a real
                // controller is asked over the connection.
                if (GetControllerType() == VC50)
                {
                    strObjPath = m_strMVPath;
                    iRet = this.SimGetMnpNum(strObjPath, ref MnpNum);
                }
                else
                {
                    iRet = this.GetMnpNum(ref MnpNum);
                }
            }

            return iRet;
        }

        //----------------------------------------
        // ロボット情報取得
        public int WBPGetManipulator(int MnpNo, ref Object MnpInfo)
        {
            int iRet;
            string strObjPath = null;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                if (GetControllerType() == VC50)
                {
                    //システムフォルダのパス
                    strObjPath = m_strMVPath + @"\" + SYSTEM_DIR_50;
                    // The virtual controller's manipulator data is read from the System folder of
                    // the mounted volume.
                    iRet = this.SimGetManipulator(strObjPath, MnpNo, ref MnpInfo);
                }
                else
                {
                    iRet = this.GetManipulator2(MnpNo, ref MnpInfo);
                }
            }

            return iRet;
        }

        //----------------------------------------
        // ロボット情報設定
        public int WBPSetManipulator(int MnpNo, Object MnpInfo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                // Changes are always allowed on the virtual controller; on a real one only in
                // dry-run mode, otherwise SLE_INVALID_OPERATION. The same rule guards the name,
                // serial and joint updates below.
                if (GetControllerType() == VC50)
                {
                    iRet = this.SetManipulator(MnpNo, MnpInfo);
                   
                }
                else
                {
                    if (IsDryRun() == bRet)
                    {
                        iRet = this.SetManipulator(MnpNo, MnpInfo);
                        
                    }
                    else
                    {
                        iRet = SLE_INVALID_OPERATION;
                    }
                }
            }

            return iRet;
        }

        //----------------------------------------
        // ロボット削除
        public int WBPRemoveManipulator(int MnpNo)
        {
            int iRet;
            iRet = SLE_CREATE_WIN_PROC;

            // Always SLE_UNSUPPORTED_OPERATION.
            iRet = SLE_UNSUPPORTED_OPERATION;

            return iRet;
        }

        //----------------------------------------
        // ユーザーローボット名変更
        public int WBPUpdateUserManipulatorName(int MnpNo, string MnpName)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                if (GetControllerType() == VC50)
                {
                    iRet = this.UpdateUserManipulatorName(MnpNo, MnpName);
                }
                else
                {
                    if (IsDryRun() == bRet)
                    {
                        iRet = this.UpdateUserManipulatorName(MnpNo, MnpName);
                    }
                    else
                    {
                        iRet = SLE_INVALID_OPERATION;
                    }
                }
            }
            return iRet;
        }

        //----------------------------------------
        // ロボットシリアル番号の更新
        public int WBPUpdateManipulatorSirialNo(int MnpNo, string MnpSirialNo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                if (GetControllerType() == VC50)
                {
                    iRet = this.UpdateManipulatorSirialNo(MnpNo, MnpSirialNo);
                }
                else
                {
                    if (IsDryRun() == bRet)
                    {
                        iRet = this.UpdateManipulatorSirialNo(MnpNo, MnpSirialNo);
                    }
                    else
                    {
                        iRet = SLE_INVALID_OPERATION;
                    }
                }
            }

            return iRet;
        }

        //----------------------------------------
        // ロボット機種情報リストの取得（製品）
        public int WBPEnumRobotTypes(int MnpTypeID, ref int ListCount, ref Object MnpType)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                // The cached list is reused; without it EnumRobotTypes fills m_pMnpType first.
                // ListCount ends as the filtered count from CheckRobotType, not the raw
                // enumeration count.
                if (m_pMnpType != null)
                {
                    // 変数保存からリスト作成
                    iRet = this.CheckRobotType(MnpTypeID, ref ListCount, ref MnpType);
                }
                else
                {
                    //モデル取得
                    iRet = this.EnumRobotTypes(ref ListCount, ref m_pMnpType);
                    if (iRet == SLE_SUCCESS)
                    {
                        // 保存
                        iRet = this.CheckRobotType(MnpTypeID, ref ListCount, ref MnpType);
                    }
                }
            }

            return iRet;
        }

        //タイプ番号の値から文字列を返す
        public string WBPGetMnpTypeStr(int MnpTypeID)
        {
            string strResult = null;

            strResult = "";
            // Unknown IDs, 0 included, give an empty string.
            switch (MnpTypeID)
            {
                case E_ROBOT_JOINT:
                    strResult = "Joint";
                    break;
                case E_ROBOT_XY:
                    strResult = "Cart";
                    break;
                case E_ROBOT_SCARA:
                    strResult = "Scara";
                    break;
                case E_ROBOT_CYLINDER:
                    strResult = "Cylinder";
                    break;
                case E_ROBOT_6_AXIS:
                    strResult = "6-Axis";
                    break;
                case E_ROBOT_RS:
                    strResult = "RS";
                    break;
                default:
                    break;
            }

            return strResult;
        }
        #endregion

        #region Data Functions

        //----------------------------------------
        // ツール情報一式取得
        public int WBPGetAllToolValue(int MnpNo, ref Object ToolPrms)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                // DATA_ALL asks for every tool record; the object comes back as the inner call
                // returns it.
                iRet = this.GetToolValue(MnpNo, DATA_ALL, ref ToolPrms);
            }

            return iRet;
        }

        //----------------------------------------
        // ローカル情報一式取得
        public int WBPGetAllLocalValue(int MnpNo, ref Object BasePrms)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetLocalValue(MnpNo, DATA_ALL, ref BasePrms);
            }

            return iRet;
        }

        //----------------------------------------
        // ボックス情報一式取得
        public int WBPGetAllBoxValue(int MnpNo, ref Object BoxPrms)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetBoxValue(MnpNo, DATA_ALL, ref BoxPrms);
            }

            return iRet;
        }

        //----------------------------------------
        // プレーン情報一式取得
        public int WBPGetAllPlaneValue(int MnpNo, ref Object PlanePrms)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetPlaneValue(MnpNo, DATA_ALL, ref PlanePrms);
            }

            return iRet;
        }

        //----------------------------------------
        // パレット情報取得
        public int WBPGetAllPalletInfo(int MnpNo, ref Object PalletInfo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetPalletInfo(MnpNo, DATA_ALL, ref PalletInfo);
            }

            return iRet;
        }

        //----------------------------------------
        // ツール情報取得
        public int WBPGetToolValue(int MnpNo, int ToolNo, ref Boolean Defined, ref Single[] ToolPrms)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                // Single-item variant that unpacks the record into Defined and a six-float array.
                iRet = this.GetToolValue(MnpNo, ToolNo, ref Defined, ref ToolPrms);
            }

            return iRet;

        }

        //----------------------------------------
        // ローカル情報取得
        public int WBPGetLocalValue(int MnpNo, int LocalNo, ref Boolean Defined, ref Single[] BasePrms)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetLocalValue(MnpNo, LocalNo, ref Defined, ref BasePrms);
            }

            return iRet;
        }
        //----------------------------------------
        // ボックス情報取得
        public int WBPGetBoxValue(int MnpNo, int BoxNo, ref Boolean Defined, ref Single[] MinLimPrms, ref Single[] MaxLimPrms)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetBoxValue(MnpNo, BoxNo, ref Defined, ref MinLimPrms, ref MaxLimPrms);
            }

            return iRet;
        }

        //----------------------------------------
        // プレーン情報取得
        public int WBPGetPlaneValue(int MnpNo, int PlaneNo, ref Boolean Defined, ref Single[] PlanePrms)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetPlaneValue(MnpNo, PlaneNo, ref Defined, ref PlanePrms);
            }

            return iRet;
        }

        //----------------------------------------
        // カレントローカル情報取得
        public int WBPGetCurrentLocal(int MnpNo, ref int LocalNo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetCurrentLocal(MnpNo, ref LocalNo);
            }

            return iRet;
        }

        //----------------------------------------
        // カレントツール情報取得
        public int WBPGetCurrentTool(int MnpNo, ref int ToolNo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetCurrentTool(MnpNo, ref ToolNo);
            }

            return iRet;
        }

        //----------------------------------------
        // パレット情報取得
        public int WBPGetPalletInfo(int MnpNo, int PalletNo, ref Object PalletInfo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetPalletInfo(MnpNo, PalletNo, ref PalletInfo);
            }

            return iRet;
        }

        //----------------------------------------
        // パレット位置情報取得
        public int WBPGetPalletPointValue(int MnpNo, int PalletNo, int StartX, int StartY, int PoseNum, ref Object PoseInfo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;
            string strRegKey = null;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                if (GetRcType() == RC50)
                {
                    strRegKey = REG_RC50_ROOT + "\\" + ROOT_SIMULATOR_KEY;
                }
                else
                {
                    strRegKey = REG_RC60_ROOT + "\\" + ROOT_SIMULATOR_KEY;
                }

                // The limit comes from PalletPointCount, default 1000. PoseNum equal to the limit
                // is allowed; 1001 against the default gives SLE_MAXIMUM_NUMBER_POINT.
                int iMaxCount = (int)GetRegValue(DEF_PALLET_POINT_COUNT, strRegKey, REG_PALLET_POINT_COUNT);

                if (iMaxCount >= PoseNum)
                {
                    iRet = this.GetPalletPoint(MnpNo, PalletNo, StartX, StartY, PoseNum, ref PoseInfo);
                }
                else
                {
                    iRet = SLE_MAXIMUM_NUMBER_POINT;
                }
            }

            return iRet;
        }

        //----------------------------------------
        // パレット情報設定
        public int WBPSetPalletInfo(int MnpNo, int PalletNo, Byte byVisible)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.SetPalletInfo(MnpNo, PalletNo, byVisible);
            }

            return iRet;
        }

        //----------------------------------------
        // ジョイント位置の移動
        public int WBPSetJointValue(int MnpNo, Object JntValue)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                if (GetControllerType() == VC50)
                {
                    iRet = this.SetJointValue(MnpNo, JntValue);
                }
                else
                {
                    if (IsDryRun() == bRet)
                    {
                        iRet = this.SetJointValue(MnpNo, JntValue);
                    }
                    else
                    {
                        iRet = SLE_INVALID_OPERATION;
                    }
                }
            }

            return iRet;
        }

        //----------------------------------------
        // 現在位置の取得
        public int WBPGetCurrPos(int MnpNo, int DispMode, int LocalNo, int ArmNo, int ToolNo, ref Double[] PosInfo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetCurrPos(MnpNo, DispMode, LocalNo, ArmNo, ToolNo, ref PosInfo);
            }

            return iRet;
        }
        #endregion

        #region Speel Functions

        //----------------------------------------
        // SPEEL命令の実行
        public int WBPExecSpelCmd(int MnpNo, string SpelCmd, ref string Reply)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.ExecSpelCmd(MnpNo, SpelCmd, ref Reply);
            }

            return iRet;
        }

        //----------------------------------------
        // 実行中の命令を中止
        public int WBPAbortSpelCmd()
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.AbortSpelCmd();
            }

            return iRet;
        }

        //----------------------------------------
        // 干渉検出リミット設定
        public int WBPSetCollisionDetected(int MnpNo, int JointNo)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.SetCollisionDetected(MnpNo, JointNo);
            }

            return iRet;
        }

        //----------------------------------------
        // 干渉検出モード取得
        public int WBPGetCollisionDetectionMode(ref int DetectionMode)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            int[] iCtrlInfo = null;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                // Element 12 of the controller state array is the collision detection mode;
                // DetectionMode keeps its value when the call fails.
                iCtrlInfo = new int[GEN_MAX_CNTLR_STATE];
                iRet = this.GetController(ref iCtrlInfo);

                if (iRet == SLE_SUCCESS)
                {
                    DetectionMode = (Int32)iCtrlInfo[12];
                }
            }

            return iRet;
        }
        #endregion

        #region Event Handling Functions

        //----------------------------------------
        // モーションログファイル保存先設定
        public int WBPSetPlaybackFile(string FileName)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.SetPlaybackFile(FileName);
            }

            return iRet;
        }

        //----------------------------------------
        // モーションログファイルの保存終了
        public int WBPResetPlaybackFile()
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.ResetPlaybackFile();
            }

            return iRet;
        }

        public int WBPSetRecordingFlag(bool RecordMode)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.SetRecordingFlag(RecordMode);
            }

            return iRet;
        }

        public int WBPGetRecordingFlag(ref bool RecordMode)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetRecordingFlag(ref RecordMode);
            }

            return iRet;
        }

        //----------------------------------------
        // コントローラ状態取得
        public int WBPGetControllerState(ref Object CtrlStatus)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                iRet = this.GetControllerState(ref CtrlStatus);
            }

            return iRet;
        }

        //----------------------------------------
        // Drymodeか？
        public int WBPGetDryrun(ref Boolean DryrunMode)
        {
            int iRet;
            bool bRet = true;
            iRet = SLE_CREATE_WIN_PROC;

            if (CheckWBProxyIF(GetRcType()) == bRet)
            {
                // Answers from the stored flag without querying the controller; SLE_DISCONNECT
                // while not connected.
                if (IsConnected() == bRet)
                {
                    DryrunMode = IsDryRun();
                    iRet = SLE_SUCCESS;
                }
                else
                {
                    iRet = SLE_DISCONNECT;
                }
            }

            return iRet;
        }
        #endregion

        #region PC_Control Function

        public int WBPGetRegInfo(string ObjName, ref string ObjPath, int RcType)
        {
            int iRet;
            REGINFO RegInfo;
            iRet = SLE_CREATE_WIN_PROC;

            // The registry-only methods skip the proxy gate and work without a connection.
            RegInfo = new REGINFO();
            RegInfo.Name = ObjName;
            if (GetRegInfo(RcType, ref RegInfo) == true)
            {
                // Path is the registry data or, without an entry, the object name; for types other
                // than RC50 it stays null.
                ObjPath = RegInfo.Path;   //確認
                iRet = SLE_SUCCESS;
            }
            else
            {
                iRet = SLE_GET_OBJECT_NAME_ERROR;
            }

            return iRet;
        }

        public int WBPRemoveRegInfo(string ObjName, int RcType)
        {
            int iRet;
            REGINFO RegInfo;
            iRet = SLE_CREATE_WIN_PROC;

            RegInfo = new REGINFO();
            RegInfo.Name = ObjName;

            // A missing registry entry also counts as success.
            if (RemoveRegInfo(RcType, RegInfo) == true)
            {
                iRet = SLE_SUCCESS;
            }
            else
            {
                iRet = SLE_DELETE_OBJECT_ERROR;
            }

            return iRet;
        }

        public int WBPMakeObjectInfo(string ObjName, int RcType)
        {
            int iRet;

            iRet = SLE_CREATE_WIN_PROC;

            // A false result from MakeObjectInfo, for any type other than RC50 as well, maps to
            // SLE_CREATE_OBJECT_ERROR.
            if (MakeObjectInfo(ObjName, RcType) == true)
            {
                iRet = SLE_SUCCESS;
            }
            else
            {
                iRet = SLE_CREATE_OBJECT_ERROR;
            }

            return iRet;
        }

        public int WBPRenameRegInfo(string OldObjName, string NewObjName, int RcType)
        {
            int iRet;
            REGINFO RegInfo;
            iRet = SLE_CREATE_WIN_PROC;

            RegInfo = new REGINFO();
            RegInfo.Name = OldObjName;
            // Renames the registry entry only; the object folder on disk is not touched.
            if (RenameRegInfo(RcType, RegInfo, NewObjName) == true)
            {
                iRet = SLE_SUCCESS;
            }
            else
            {
                iRet = SLE_RENAME_OBJECT_ERROR;
            }

            return iRet;
        }
        #endregion

        #region Dispose member

        /// <summary>
        /// There is nothing to release.
        /// </summary>
        private void ReleaseResources()
        {
        }

        /// <summary>
        /// disposing is true when called from Dispose; with false nothing is released.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {   //Disposeメソッドから呼ばれたとき…
                this.ReleaseResources();
            }
        }

        public void Dispose()
        {     //Disposeメソッドの実行
            this.Dispose(true);
            // Stops the runtime from calling a finalizer for this object after explicit disposal.
            GC.SuppressFinalize(this);     //ファイナライズキューからキャンセル
        }
        #endregion
    }
}
