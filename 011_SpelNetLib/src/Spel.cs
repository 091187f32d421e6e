/*
 * Wraps a robot controller in a .NET class. Each public call becomes either a SPEL command string
 * or a direct call on one of two back ends: an in-process beldaTo.ecSpelCom object, or an
 * RCConnClient connected to a server process that Initialize launches. The in-process flag picks
 * the back end and must be set before initialization. Controller calls start with CheckInit, which
 * runs Initialize lazily, and end with CheckError, which turns a nonzero code into a
 * SpelException. Command strings go through ExecSPELCmd, which lets one command be in cycle at a
 * time, tags it with a time-based ID and, for the out-of-process server, waits for
 * ServerCommandComplete to report that ID; replies land in the shared m_reply field that the query
 * methods then parse. Pause, continue and stop update shared flags, so a motion command cut off by
 * a pause is re-sent when the pause ends, and an abort refuses later work until ResetAbort.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Globalization;
using beldaTo;

namespace SpelNetLib
{
    /// <summary>
    /// Summary description for Spel.
    /// </summary>
    public partial class Spel : IDisposable
    {
        #region class declarations

        /// <summary>
        /// Pairs a Spel instance with its event arguments. SynchronizationContext.Post hands its
        /// callback a single object, so the static AsyncEventReceived callback needs this to know
        /// which instance raises EventReceived.
        /// </summary>
        private class CallbackData
        {
            public Spel SpelInstance;
            public SpelEventArgs EventArgs;
        }

        /// <summary>
        /// Signature of EventReceived. The sender argument is the Spel instance that received the
        /// controller event, not the back end object that reported it.
        /// </summary>
        public delegate void EventReceivedEventHandler(object sender, SpelEventArgs e);

        #endregion class declarations

        #region Variable declarations

        //flag values
        private static bool AllowAsync = true;
        /// <summary>
        /// NoAsync and AllowAsync are passed as the allowAsync argument of ExecSPELCmd. Only
        /// AllowAsync lets a command return before it has finished, and only while AsyncMode is on;
        /// NoAsync commands run to completion even in async mode.
        /// </summary>
        private static bool NoAsync = false;

        /// <summary>
        /// Passed as usesRobot. On the out-of-process server a successful UsesRobot command in sync
        /// mode also waits for the CommandComplete event, while a NoRobot command takes the reply
        /// returned by the send call itself.
        /// </summary>
        private static bool UsesRobot = true;
        private static bool NoRobot = false;

        /// <summary>
        /// Passed as motionCommand. A motion command is stored in m_contCmd and waits while a pause
        /// is in effect. If a pause interrupts it, WaitSPELCmdComplete sends the same command text
        /// again once the pause ends.
        /// </summary>
        private static bool IsMotionCommand = true;
        private static bool NotMotionCommand = false;

        //private variables
        private bool m_asyncMode;
        /// <summary>
        /// Set once Initialize has started a server process and received its startup signal.
        /// </summary>
        private bool m_closeRC;
        /// <summary>
        /// Time-stamped ID of the command in cycle. The completion handlers accept only a
        /// notification carrying this ID or an empty ID, and log any other ID without acting on it.
        /// </summary>
        private string m_cmdID;

        /// <summary>
        /// Cleared before each command is sent and set by the completion handlers when the matching
        /// notification arrives.
        /// </summary>
        private bool m_commandComplete;
        /// <summary>
        /// True from the moment ExecSPELCmd sends a command until it or WaitSPELCmdComplete
        /// finishes. A second command while this is set returns code 10100, unless async mode is
        /// on, in which case ExecSPELCmd waits for the first command to finish.
        /// </summary>
        private bool m_commandInCycle;
        /// <summary>
        /// Text of the last motion command sent. WaitSPELCmdComplete sends it again when a pause
        /// interrupted that command.
        /// </summary>
        private string m_contCmd;
        /// <summary>
        /// Shared by all instances in the process. The first out-of-process Initialize looks for
        /// server processes that are already running and stops them; later ones call ShutdownServer
        /// instead.
        /// </summary>
        private static bool m_firstInitComplete = false;
        /// <summary>
        /// True when the debug window is open or the debug-log setting is on. It is checked before
        /// the optional Start Exec and End Exec log messages that wrap many calls.
        /// </summary>
        private bool m_debugEnabled;
        private string m_debugLogFilePath;
        private System.Threading.Mutex m_debugLogMutex;

        /// <summary>
        /// When true, the wait loops block without calling Application.DoEvents, so the UI thread
        /// neither repaints nor reacts to input until the wait ends. WaitSPELCmdComplete reads it
        /// once before it starts waiting; WaitNoPause and WaitTaskDone read it on each pass.
        /// </summary>
        private bool m_disableMsgDispatch;

        /// <summary>
        /// Error code carried by the last matching completion notification. WaitSPELCmdComplete
        /// returns it on the out-of-process path.
        /// </summary>
        private int m_errCode;

        /// <summary>
        /// Set from the result of Initialize and cleared by Shutdown. While it is false, CheckInit
        /// runs Initialize again, and MakeErrorMsg builds a plain message instead of asking a back
        /// end.
        /// </summary>
        private bool m_initComplete;
        /// <summary>
        /// Set by Pause and, during a motion command, by Pause or SafeguardOpen events from the
        /// server. Cleared by a successful Continue, by Stop and by the Continue event. Motion
        /// commands wait in WaitNoPause while it is set.
        /// </summary>
        private bool m_inPause;
        /// <summary>
        /// Each branch that tests this flag uses m_spelComIF when it is true and m_server when it
        /// is false. Initialize creates only the back end for the current value, so switch it
        /// before the first call that initializes.
        /// </summary>
        private bool m_inProcess;
        /// <summary>
        /// A 1-based number taken from m_instanceCount at construction. It is formatted as two
        /// digits in the server's startup event name, in its command line and in the RCConnClient
        /// constructor.
        /// </summary>
        private int m_instance;
        /// <summary>
        /// Counts instances across the process. The constructor increments it; Shutdown decrements
        /// it, but only when initialization had completed.
        /// </summary>
        private static int m_instanceCount = 0;

        /// <summary>
        /// True while the command in cycle was flagged as a motion command. Pause tracking, the
        /// re-send after a pause and the motor handling in Continue apply only while it is set.
        /// </summary>
        private bool m_motionCmdInCycle;

        /// <summary>
        /// Window handle used as the owner by RunDialog, ShowWindow and TeachPoint when no Form is
        /// given. It is only stored; setting it does not call the controller.
        /// </summary>
        private int m_parentWindowHandle;

        /// <summary>
        /// Reply text of the last command. Query methods parse it right after ExecSPELCmd returns,
        /// and each later command or completion notification overwrites it.
        /// </summary>
        private string m_reply;
        /// <summary>
        /// When true, an abort from Stop persists: CheckAbort and ExecSPELCmd refuse with code
        /// 10101 until ResetAbort clears the flag. When false, ExecSPELCmd clears the abort flag
        /// and runs the command.
        /// </summary>
        private bool m_resetAbortEnabled;
        private bool m_saveDebugLog;
        /// <summary>
        /// Named, manual-reset event shared by every process that opens this name. Initialize sets
        /// it to ask running server processes to exit, then resets it.
        /// </summary>
        private EventWaitHandle m_shutdownEvent;
        /// <summary>
        /// In-process back end. Initialize creates it when m_inProcess is true.
        /// </summary>
        private beldaTo.ecSpelCom m_spelComIF;
        /// <summary>
        /// Out-of-process back end. Initialize creates it after the launched server signals its
        /// startup event.
        /// </summary>
        private RCConnClient m_server;

        /// <summary>
        /// Auto-reset event between ServerCommandComplete and WaitSPELCmdComplete. Each Set
        /// releases one wait and then resets itself, so a completion that arrives before the wait
        /// starts is still seen.
        /// </summary>
        private AutoResetEvent m_spelCmdDoneEvent;
        /// <summary>
        /// Video control that is handed the same back end as this instance when it is assigned.
        /// </summary>
        private SPELVideo m_spelVideoControl;
        /// <summary>
        /// Context captured at construction. Out-of-process events are posted to it, so
        /// EventReceived handlers run wherever that context dispatches.
        /// </summary>
        private SynchronizationContext m_syncContext;

        /// <summary>
        /// Set by Stop. While ResetAbortEnabled is true it makes CheckAbort and ExecSPELCmd refuse
        /// further work, and in every case it ends WaitNoPause loops.
        /// </summary>
        private bool m_userAborted;

        /// <summary>
        /// Debug window, created only when the registry flag asks for it.
        /// </summary>
        private frmDebug m_frmDebug;

        #endregion Variable declarations

        #region native methods

        /// <summary>
        /// Win32 call that returns the ID of the calling thread.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        private static extern int GetCurrentThreadId();

        #endregion native methods

        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public Spel()
        {
            // Each construction takes the next number, so the first Spel in a process gets 1 and
            // any server it launches uses the suffix 01.
            m_instanceCount = m_instanceCount + 1;
            m_instance = m_instanceCount;
            m_spelVideoControl = null;

            m_commandInCycle = false;
            m_asyncMode = false;
            m_contCmd = "";
            m_disableMsgDispatch = false;
            m_frmDebug = null;
            
            m_initComplete = false;
            m_inPause = false;
            // In-process is the default until ServerOutOfProcess is set.
            m_inProcess = true;

            m_motionCmdInCycle = false; 

            m_parentWindowHandle = 0;

            m_reply = "";
            m_resetAbortEnabled = true;

            m_server = null;
            // Starts unsignalled, so the first out-of-process wait blocks until a completion
            // notification sets it.
            m_spelCmdDoneEvent = new AutoResetEvent(false);
            m_syncContext = SynchronizationContext.Current;
            // A thread without a current context, such as one with no message loop, gets the base
            // SynchronizationContext. Its Post queues callbacks to the thread pool, so
            // EventReceived handlers then run on pool threads.
            if (m_syncContext == null)
            {
                m_syncContext = new SynchronizationContext();
            }

            m_userAborted = false;

            m_debugLogMutex = new System.Threading.Mutex();
            // Opens the system-wide event by name, or creates it if it does not exist, so every
            // instance in every process refers to the same event object.
            m_shutdownEvent = new EventWaitHandle(false, EventResetMode.ManualReset, "RCShutdownEvent");

            //check for debug window flag
            if (m_frmDebug == null && GetMachineRegistryValue("Misc", "ShowSpelNetLibDebugWindow", false) == true)
            {
                // The window opens only when the machine-wide registry value reads True in any
                // letter case. A missing key, a missing value or any other text leaves it closed.
                m_frmDebug = new frmDebug();
                m_frmDebug.Show();
            }

            //check for debug log flag
            m_saveDebugLog = GetMachineRegistryValue("Misc", "SaveSpelNetLibDebugLog", false);
            // Debug output is on if either destination exists: the window or the saved log.
            m_debugEnabled = ((m_frmDebug != null) || m_saveDebugLog != false);
            // Folder for the debug log, read from the registry with a fixed default when the value
            // is missing.
            m_debugLogFilePath = GetMachineRegistryValue("Misc", "AppPath", "c:\\MivolixRC50");

        }

        #endregion constructors

        #region properties

        /// <summary>
        /// True if async mode is on.
        /// </summary>
        public bool AsyncMode
        {
            set
            {
                // Switching async mode off while a command is still running first waits for that
                // command, so later synchronous calls do not find a leftover command in cycle. If
                // that command ended with an error, WaitCommandComplete throws and the mode stays
                // on.
                if (value == false && m_commandInCycle == true)
                {
                    WaitCommandComplete();
                }

                m_asyncMode = value;
            }
            get
            {
                bool result;

                result = m_asyncMode;

                return result;
            }
        }

        /// <summary>
        /// True while a command is still being executed. In async mode, this will be true until the command is completed.
        /// </summary>
        public bool CommandInCycle
        {
            // Reads the local flag without contacting the controller. After an async motion call,
            // poll it or call WaitCommandComplete before relying on the result.
            get
            {
                bool result;

                result = this.m_commandInCycle;

                return result;
            }
        }

        /// <summary>
        /// Disable any message dispatching when waiting for command complete, forcing your application to be non-responsive until the command completes.
        /// </summary>
        public bool DisableMsgDispatch
        {
            // Chooses between pumping messages while waiting and blocking outright.
            set
            {
                m_disableMsgDispatch = value;
            }
            get
            {
                bool result;
                result = m_disableMsgDispatch;

                return result;
            }
        }

        public int ErrorCode
        {
            // Asks the active back end on each read rather than caching. Like the other status
            // getters, it initializes on first use and throws SpelException if the query itself
            // fails.
            get
            {
                CheckInit();
                int err;
                int result = 0;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetErrorCode(ref result);
                }
                else
                {
                    err = m_server.GetErrorCode(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public bool ErrorOn
        {
            // Same live-query pattern as ErrorCode, returning the controller's error flag through
            // a ref parameter.
            get
            {
                CheckInit();
                int err;
                bool result = false;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetErrorOn(ref result);
                }
                else
                {
                    err = m_server.GetErrorOn(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public bool EStopOn
        {
            // Read from the back end on each access; no event or local state feeds it.
            get
            {
                CheckInit();
                int err;
                bool result = false;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetEStopOn(ref result);
                }
                else
                {
                    err = m_server.GetEStopOn(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public bool MotorsOn
        {
            // Read directly from the back end, not through a SPEL command, so it does not touch
            // the in-cycle guard. Continue uses this while a paused motion command is still in
            // cycle.
            get
            {
                int err;
                bool result = false;
                CheckInit();
                if (m_inProcess)
                {
                    err = m_spelComIF.GetMotorsOn(ref result);
                }
                else
                {
                    err = m_server.GetMotorsOn(ref result);
                }
                CheckError(err);
                return result;
            }
            set
            {
                // Sends MOTOR ON or MOTOR OFF through ExecSPELCmd. Unlike the getter, the setter
                // is refused with 10100 while another command is in cycle; Continue clears the
                // in-cycle flags around its own use of it for that reason.
                string state;
                if (value)
                {
                    state = "ON";
                }
                else
                {
                    state = "OFF";
                }
                string cmd = string.Format("MOTOR {0}", state);
                int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
                CheckError(err);
            }
        }

        public bool NoProjectSync
        {
            // Unlike the setter, the getter does not call CheckInit, so Initialize must already
            // have run.
            get
            {
                bool result;
                if (m_inProcess)
                {
                    result = m_spelComIF.NoProjectSync;
                }
                else
                {
                    result = m_server.GetNoProjectSync();
                }
                return result;
            }
            set
            {
                CheckInit();
                if (m_inProcess)
                {
                    m_spelComIF.NoProjectSync = value;
                }
                else
                {
                    m_server.SetNoProjectSync(value);
                }
            }
        }

        public SpelOperationMode OperationMode
        {
            // A plain cast turns the back end's integer into SpelOperationMode, so an integer the
            // enum does not name passes through as an unnamed value.
            get
            {
                CheckInit();
                int err;
                int mode = 0;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetOperationMode(ref mode);
                }
                else
                {
                    err = m_server.GetOperationMode(ref mode);
                }
                CheckError(err);
                return (SpelOperationMode)mode;
            }
            set
            {
                // The enum is cast back to int for the back end; CheckError throws if the
                // controller refuses the mode.
                CheckInit();
                int err;
                if (m_inProcess)
                {
                    err = m_spelComIF.SetOperationMode((int)value);
                }
                else
                {
                    err = m_server.SetOperationMode((int)value);
                }
                CheckError(err);
            }
        }

        public int ParentWindowHandle
        {
            get
            {
                return m_parentWindowHandle;
            }
            set
            {
                m_parentWindowHandle = value;
            }
        }

        public bool PauseOn
        {
            // Asks the controller, separately from the local m_inPause flag that Pause, Continue
            // and events maintain.
            get
            {
                CheckInit();
                int err;
                bool result = false;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetPauseOn(ref result);
                }
                else
                {
                    err = m_server.GetPauseOn(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public bool PowerHigh
        {
            // Same live query as MotorsOn, returning the high-power state.
            get
            {
                int err;
                bool result = false;
                CheckInit();
                if (m_inProcess)
                {
                    err = m_spelComIF.GetPowerHigh(ref result);
                }
                else
                {
                    err = m_server.GetPowerHigh(ref result);
                }
                CheckError(err);
                return result;
            }
            set
            {
                // Sends POWER HIGH or POWER LOW. It passes NoAsync, so it finishes before
                // returning even in async mode.
                string state;
                if (value)
                {
                    state = "HIGH";
                }
                else
                {
                    state = "LOW";
                }
                string cmd = string.Format("POWER {0}", state);
                int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
                CheckError(err);
            }
        }

        public string Project
        {
            // The back end fills the name through a ref string; it stays null if the back end
            // leaves it unset.
            get
            {
                int err;
                string result = null;
                CheckInit();
                if (m_inProcess)
                {
                    err = m_spelComIF.GetProject(ref result);
                }
                else
                {
                    err = m_server.GetProject(ref result);
                }
                CheckError(err);
                return result;
            }
            set
            {
                // Sets the project through the back end rather than a SPEL command, so the
                // in-cycle guard does not apply.
                CheckInit();
                int err;
                if (m_inProcess)
                {
                    err = m_spelComIF.SetProject(value);
                }
                else
                {
                    err = m_server.SetProject(value);
                }
                CheckError(err);
            }
        }

        public bool ProjectBuildComplete
        {
            // Reports the controller's build-complete flag; BuildProject and RebuildProject do not
            // read it.
            get
            {
                CheckInit();
                int err;
                bool result = false;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetProjectBuildComplete(ref result);
                }
                else
                {
                    err = m_server.GetProjectBuildComplete(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public bool ResetAbortEnabled
        {
            // Read by CheckAbort and ExecSPELCmd on each call, so a change applies to the next
            // call.
            get
            {
                return m_resetAbortEnabled;
            }
            set
            {
                m_resetAbortEnabled = value;
            }
        }

        public string RobotModel
        {
            get
            {
                int err;
                string result = null;
                CheckInit();
                if (m_inProcess)
                {
                    err = m_spelComIF.GetRobotModel(ref result);
                }
                else
                {
                    err = m_server.GetRobotModel(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public SpelRobotType RobotType
        {
            get
            {
                // A plain cast converts the integer to SpelRobotType, as in OperationMode.
                CheckInit();
                int err;
                int type = 0;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetRobotType(ref type);
                }
                else
                {
                    err = m_server.GetRobotType(ref type);
                }
                CheckError(err);
                return (SpelRobotType)type;
            }
        }

        public bool SafetyOn
        {
            get
            {
                CheckInit();
                int err;
                bool result = false;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetSafetyOn(ref result);
                }
                else
                {
                    err = m_server.GetSafetyOn(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public bool ServerOutOfProcess
        {
            // Inverse of m_inProcess. Setting it after initialization does not create the other
            // back end.
            get
            {
                return !m_inProcess;
            }
            set
            {
                m_inProcess = !value;
            }
        }

        public SPELVideo SpelVideoControl
        {
            get
            {
                return m_spelVideoControl;
            }
            set
            {
                // Initializes first so the selected back end exists, then hands that back end and
                // the mode to the video control. Assigning null stores null and sets nothing else.
                CheckInit();
                m_spelVideoControl = value;
                if (m_spelVideoControl != null)
                {
                    m_spelVideoControl.InProcess = m_inProcess;
                    if (m_inProcess)
                    {
                        m_spelVideoControl.SpelCom = m_spelComIF;
                    }
                    else
                    {
                        m_spelVideoControl.Server = m_server;
                    }
                }
            }
        }

        public string Version
        {
            // Version text from the back end; Initialize also logs it when debugging is on.
            get
            {
                int err;
                string result = null;
                CheckInit();
                if (m_inProcess)
                {
                    err = m_spelComIF.GetVersion(ref result);
                }
                else
                {
                    err = m_server.GetVersion(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public int WarningCode
        {
            // Same live-query pattern as ErrorCode, returning the warning code.
            get
            {
                CheckInit();
                int err;
                int result = 0;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetWarningCode(ref result);
                }
                else
                {
                    err = m_server.GetWarningCode(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        public bool WarningOn
        {
            get
            {
                // Same live-query pattern as ErrorOn, returning the warning flag.
                CheckInit();
                int err;
                bool result = false;
                if (m_inProcess)
                {
                    err = m_spelComIF.GetWarningOn(ref result);
                }
                else
                {
                    err = m_server.GetWarningOn(ref result);
                }
                CheckError(err);
                return result;
            }
        }

        private SynchronizationContext SyncContext
        {
            get
            {
                // Context captured in the constructor.
                return m_syncContext;
            }
        }

        #endregion Properties

        #region events

        public event EventReceivedEventHandler EventReceived;

        protected void RaiseEventReceived(object sender, SpelEventArgs e)
        {
            // The delegate is copied to a local first, so a handler removed between the null check
            // and the call cannot leave a null to invoke.
            EventReceivedEventHandler handler = EventReceived;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        #endregion events

        #region methods

        /// <summary>
        /// Same as Stop: sets the abort flag and stops the controller.
        /// </summary>
        public void Abort()
        {
            Stop();
        }

        /// <summary>
        /// Integer parameters go into the command as they are; the float overloads below format
        /// with the invariant culture.
        /// </summary>
        public void Accel(int Accel, int Decel, int JumpDepartAccel, int JumpDepartDecel, int JumpApproAccel, int JumpApproDecel)
        {
            string cmd = string.Format("Accel {0},{1},{2},{3},{4},{5}", Accel, Decel, JumpDepartAccel, JumpDepartDecel, JumpApproAccel, JumpApproDecel);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Two-value form that sets only acceleration and deceleration.
        /// </summary>
        public void Accel(int Accel, int Decel)
        {
            string cmd = string.Format("Accel {0},{1}", Accel, Decel);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// InvariantCulture keeps the decimal point: 12.5 is sent as 12.5 even when the current
        /// culture would write 12,5.
        /// </summary>
        public void AccelR(float Accel, float Decel)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "AccelR {0},{1}", Accel, Decel);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Single-value form of AccelR.
        /// </summary>
        public void AccelR(float Accel)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "AccelR {0}", Accel);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Six float values in the same order as the integer Accel overload, formatted with the
        /// invariant culture.
        /// </summary>
        public void AccelS(float Accel, float Decel, float JumpDepartAccel, float JumpDepartDecel, float JumpApproAccel, float JumpApproDecel)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "AccelS {0},{1},{2},{3},{4},{5}", Accel, Decel, JumpDepartAccel, JumpDepartDecel, JumpApproAccel, JumpApproDecel);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        public void AccelS(float Accel, float Decel)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "AccelS {0},{1}", Accel, Decel);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Sends a Print query and parses m_reply as a float with the current culture. A reply that
        /// is not a number makes float.Parse throw FormatException after the command itself has
        /// succeeded.
        /// </summary>
        public float Agl(int JointNumber)
        {
            string cmd = string.Format("Print Agl({0})", JointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// Async-capable but not flagged as a motion command, so a pause during the arc does not
        /// cause it to be re-sent.
        /// </summary>
        public void Arc(string MidPointExpr, string EndPointExpr)
        {
            string cmd = string.Format("Arc {0},{1}", MidPointExpr, EndPointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync);
            CheckError(err);
        }

        public void Arc(SpelPoint MidPoint, SpelPoint EndPoint)
        {
            // Both points are written with SpelPoint.ToString("XY"), which produces the point
            // literal.
            string cmd = string.Format("Arc {0},{1}", MidPoint.ToString("XY"), EndPoint.ToString("XY"));
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync);
            CheckError(err);
        }

        /// <summary>
        /// Floats are formatted with the invariant culture; the arch number is sent as an integer.
        /// </summary>
        public void Arch(int ArchNumber, float DepartDist, float ApproDist)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "Arch {0},{1},{2}", ArchNumber, DepartDist, ApproDist);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Synchronous, and uses the robot path, so out-of-process it waits for CommandComplete.
        /// </summary>
        public void Arm(int ArmNumber)
        {
            string cmd = string.Format("Arm {0}", ArmNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        public void ArmClr(int ArmNumber)
        {
            string cmd = string.Format("ArmClr {0}", ArmNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// After trimming, any reply other than "0" counts as true, including text that is not a
        /// number.
        /// </summary>
        public bool ArmDef(int ArmNumber)
        {
            string cmd = string.Format("Print ArmDef({0})", ArmNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        public void ArmSet(int ArmNumber, float Param1, float Param2, float Param3, float Param4, float Param5)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "ArmSet {0},{1},{2},{3},{4},{5}", ArmNumber, Param1, Param2, Param3, Param4, Param5);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Computed locally with Math.Atan; no controller call, and the result is in radians.
        /// </summary>
        public double Atan(double Tangent)
        {
            return Math.Atan(Tangent);
        }

        /// <summary>
        /// Arguments are passed to Math.Atan2 in (Y, X) order, so the result is the angle of the
        /// point (X, Y). For example, Atan2(0, 1) gives pi/2.
        /// </summary>
        public double Atan2(double X, double Y)
        {
            return Math.Atan2(Y, X);
        }

        /// <summary>
        /// Masks the Stat(1) value with 32. A reply of 40 gives 40 &amp; 32 = 32, so true; a reply
        /// of 8 gives 0, so false. A reply that is not an integer makes int.Parse throw.
        /// </summary>
        public bool AtHome()
        {
            string cmd = "Print Stat(1)";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            int status = int.Parse(m_reply.Trim());
            return (status & 32) == 32;
        }

        /// <summary>
        /// Uses Stat and BTst with bit 12 minus the axis number. Axis 1 tests bit 11 (mask 2048)
        /// and axis 4 tests bit 8 (mask 256).
        /// </summary>
        public bool AxisLocked(int AxisNumber)
        {
            return BTst(Stat(1), 12 - AxisNumber);
        }

        /// <summary>
        /// Any alignment other than XAxis, including an undefined enum value, is sent as Y.
        /// </summary>
        public void Base(SpelPoint OriginPoint, SpelPoint XAxisPoint, SpelPoint YAxisPoint, SpelBaseAlignment Alignment)
        {
            string alignment;
            if (Alignment == SpelBaseAlignment.XAxis)
            {
                alignment = "X";
            }
            else
            {
                alignment = "Y";
            }
            string cmd = string.Format("Base {0},{1},{2},{3}", OriginPoint.ToString("XY"), XAxisPoint.ToString("XY"), YAxisPoint.ToString("XY"), alignment);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// One-point form: only the origin is sent.
        /// </summary>
        public void Base(SpelPoint OriginPoint)
        {
            string cmd = string.Format("Base {0}", OriginPoint.ToString("XY"));
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// A motion command that can run asynchronously. In async mode it returns once sent, and if
        /// a pause cuts the move short the same text is sent again after the pause ends.
        /// </summary>
        public void BGo(string PointExpr)
        {
            string cmd = string.Format("BGo {0}", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Uses SpelPoint.ToString() without a format, while Arc and Base pass "XY".
        /// </summary>
        public void BGo(SpelPoint Point)
        {
            string cmd = string.Format("BGo {0}", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Prefixes the number with P, so 5 gives BGo P5.
        /// </summary>
        public void BGo(int PointNumber)
        {
            string cmd = string.Format("BGo P{0}", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// BMove follows the BGo pattern: motion command, async-capable, re-sent after a pause.
        /// </summary>
        public void BMove(string PointExpr)
        {
            string cmd = string.Format("BMove {0}", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        public void BMove(SpelPoint Point)
        {
            string cmd = string.Format("BMove {0}", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Prefixes the number with P, so 12 gives BMove P12.
        /// </summary>
        public void BMove(int PointNumber)
        {
            string cmd = string.Format("BMove P{0}", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// polarityOn is sent as 1 or 0 in the eighth position; the seven-argument overload below
        /// leaves that position out.
        /// </summary>
        public void Box(int AreaNumber, float MinX, float MaxX, float MinY, float MaxY, float MinZ, float MaxZ, bool polarityOn)
        {
            int polarity;
            if (polarityOn)
            {
                polarity = 1;
            }
            else
            {
                polarity = 0;
            }
            string cmd = string.Format(CultureInfo.InvariantCulture, "Box {0},{1},{2},{3},{4},{5},{6},{7}", AreaNumber, MinX, MaxX, MinY, MaxY, MinZ, MaxZ, polarity);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Six limits formatted with the invariant culture and no polarity value.
        /// </summary>
        public void Box(int AreaNumber, float MinX, float MaxX, float MinY, float MaxY, float MinZ, float MaxZ)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "Box {0},{1},{2},{3},{4},{5},{6}", AreaNumber, MinX, MaxX, MinY, MaxY, MinZ, MaxZ);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        public void BoxClr(int AreaNumber)
        {
            string cmd = string.Format("BoxClr {0}", AreaNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Sent on the non-robot path; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool BoxDef(int AreaNumber)
        {
            string cmd = string.Format("Print BoxDef({0})", AreaNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Shift binds tighter than &amp;, so this is Number &amp; (1 &lt;&lt; BitNumber). BTst(40,
        /// 3) is 40 &amp; 8 = 8, so true. C# uses only the low five bits of the shift count, so bit
        /// 32 tests bit 0.
        /// </summary>
        public bool BTst(int Number, int BitNumber)
        {
            return (Number & 1 << BitNumber) != 0;
        }

        /// <summary>
        /// Builds through the back end directly, without the command path or the in-cycle guard.
        /// </summary>
        public void BuildProject()
        {
            int err;
            CheckInit();
            if (m_inProcess)
            {
                err = m_spelComIF.BuildProject();
            }
            else
            {
                err = m_server.BuildProject();
            }
            CheckError(err);
        }

        /// <summary>
        /// Calls a named function through the back end and skips ExecSPELCmd, so it neither sets
        /// the in-cycle flag nor waits for a completion notification. The result comes back as
        /// whatever object the back end supplies.
        /// </summary>
        public object Call(string FuncName, string Parameters)
        {
            int err;
            object result = null;
            CheckInit();
            CheckAbort();
            if (m_inProcess)
            {
                err = m_spelComIF.Call(FuncName, Parameters, ref result);
            }
            else
            {
                err = m_server.Call(FuncName, Parameters, ref result);
            }
            CheckError(err);
            return result;
        }

        /// <summary>
        /// Same as the two-argument overload with an empty parameter string.
        /// </summary>
        public object Call(string FuncName)
        {
            int err;
            object result = null;
            CheckInit();
            CheckAbort();
            if (m_inProcess)
            {
                err = m_spelComIF.Call(FuncName, "", ref result);
            }
            else
            {
                err = m_server.Call(FuncName, "", ref result);
            }
            CheckError(err);
            return result;
        }

        /// <summary>
        /// Sent synchronously on the robot path.
        /// </summary>
        public void ClearPoints()
        {
            string cmd = "ClearPoints";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Connects through the back end rather than a SPEL command.
        /// </summary>
        public void Connect(int ConnectionNumber)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.Connect(ConnectionNumber);
            }
            else
            {
                err = m_server.Connect(ConnectionNumber);
            }
            CheckError(err);
        }

        /// <summary>
        /// Resumes after a pause. If the resume succeeds, a motion command is waiting and the
        /// motors are off, it turns the motors on first. The in-cycle flags are cleared so the
        /// MOTOR ON command is not refused with 10100, then set again so the waiting motion command
        /// is still treated as in cycle.
        /// </summary>
        public void Continue()
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.Continue();
            }
            else
            {
                err = m_server.Continue();
            }
            // Because && short-circuits, the MotorsOn query runs only when the first three tests
            // pass.
            if (err == 0 && m_inPause && m_motionCmdInCycle && !MotorsOn)
            {
                m_commandInCycle = false;
                m_motionCmdInCycle = false;
                MotorsOn = true;
                m_motionCmdInCycle = true;
                m_commandInCycle = true;
            }
            // The local pause flag clears only on success, so after a failed Continue motion
            // commands keep waiting.
            if (err == 0)
            {
                m_inPause = false;
            }
            CheckError(err);
        }

        /// <summary>
        /// Parses the counter reply as an integer with int.Parse.
        /// </summary>
        public int Ctr(int BitNumber)
        {
            string cmd = string.Format("Print Ctr({0})", BitNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// Non-robot path: out-of-process, the reply from the send call itself is used.
        /// </summary>
        public void CtReset(int BitNumber)
        {
            string cmd = string.Format("CtReset {0}", BitNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Closure is sent as C when true and O when false. The file name is placed inside double
        /// quotes, and the point list is appended as given.
        /// </summary>
        public void Curve(string FileName, bool Closure, int Mode, int NumberOfAxes, string PointList)
        {
            string closure;
            if (Closure)
            {
                closure = "C";
            }
            else
            {
                closure = "O";
            }
            string cmd = string.Format("Curve \"{0}\",{1},{2},{3},{4}", FileName, closure, Mode, NumberOfAxes, PointList);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Async-capable because of the options form, but not flagged as a motion command.
        /// </summary>
        public void CVMove(string FileName, string OptionList)
        {
            string cmd = string.Format("CVMove \"{0}\" {1}", FileName, OptionList);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync);
            CheckError(err);
        }

        /// <summary>
        /// Without options this overload passes NoAsync, so it finishes before returning even in
        /// async mode.
        /// </summary>
        public void CVMove(string FileName)
        {
            string cmd = string.Format("CVMove \"{0}\"", FileName);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// The expression is inserted unchanged: "P1" gives Print CX(P1). The reply is parsed as a
        /// float.
        /// </summary>
        public float CX(string PointExpr)
        {
            string cmd = string.Format("Print CX({0})", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// Same pattern as CX for the Y coordinate.
        /// </summary>
        public float CY(string PointExpr)
        {
            string cmd = string.Format("Print CY({0})", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// Same pattern as CX for the Z coordinate.
        /// </summary>
        public float CZ(string PointExpr)
        {
            string cmd = string.Format("Print CZ({0})", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// Same pattern as CX for the U coordinate.
        /// </summary>
        public float CU(string PointExpr)
        {
            string cmd = string.Format("Print CU({0})", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// Same pattern as CX for the V coordinate.
        /// </summary>
        public float CV(string PointExpr)
        {
            string cmd = string.Format("Print CV({0})", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// Same pattern as CX for the W coordinate.
        /// </summary>
        public float CW(string PointExpr)
        {
            string cmd = string.Format("Print CW({0})", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// 180 degrees gives pi; the constant is pi to double precision.
        /// </summary>
        public double DegToRad(double Degrees)
        {
            return Degrees * 3.141592653589793 / 180d;
        }

        /// <summary>
        /// The back end call returns no code here, so nothing is checked afterwards.
        /// </summary>
        public void Delay(int Milliseconds)
        {
            CheckInit();
            if (m_inProcess)
            {
                m_spelComIF.Delay(Milliseconds);
            }
            else
            {
                m_server.Delay(Milliseconds);
            }
        }

        /// <summary>
        /// Disconnects through the back end; m_initComplete is left unchanged.
        /// </summary>
        public void Disconnect()
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.Disconnect();
            }
            else
            {
                err = m_server.Disconnect();
            }
            CheckError(err);
        }

        /// <summary>
        /// Selects the ECP number on the robot path.
        /// </summary>
        public void ECP(int ECPNumber)
        {
            string cmd = string.Format("ECP {0}", ECPNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        public void ECPClr(int ECPNumber)
        {
            string cmd = string.Format("ECPClr {0}", ECPNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// After trimming, any reply other than "0" is true.
        /// </summary>
        public bool ECPDef(int ECPNumber)
        {
            string cmd = string.Format("Print ECPDef({0})", ECPNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// The six floats form an XY(...) literal with invariant formatting, so ECPSet(1, 10, 20,
        /// 0, 0, 0, 0) sends ECPSet 1,XY(10,20,0,0,0,0).
        /// </summary>
        public void ECPSet(int ECPNumber, float X, float Y, float Z, float U, float V, float W)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "ECPSet {0},XY({1},{2},{3},{4},{5},{6})", ECPNumber, X, Y, Z, U, V, W);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Same command built from a SpelPoint's "XY" text.
        /// </summary>
        public void ECPSet(int ECPNumber, SpelPoint Point)
        {
            string cmd = string.Format("ECPSet {0},{1}", ECPNumber, Point.ToString("XY"));
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// The event enum is cast to int for the back end.
        /// </summary>
        public void EnableEvent(SpelEvents Event, bool Enable)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.EnableEvent((int)Event, Enable);
            }
            else
            {
                err = m_server.EnableEvent((int)Event, Enable);
            }
            CheckError(err);
        }

        /// <summary>
        /// The reply is copied out before CheckError runs, so the caller's Reply holds the
        /// controller's text even when an exception follows.
        /// </summary>
        public void ExecuteCommand(string Command, ref string Reply)
        {
            int err = ExecSPELCmd(Command, UsesRobot, NoAsync);
            Reply = m_reply;
            CheckError(err);
        }

        /// <summary>
        /// Runs the command text as given, synchronously and on the robot path.
        /// </summary>
        public void ExecuteCommand(string Command)
        {
            int err = ExecSPELCmd(Command, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Six integer limits in joint order.
        /// </summary>
        public void Fine(int J1MaxErr, int J2MaxErr, int J3MaxErr, int J4MaxErr, int J5MaxErr, int J6MaxErr)
        {
            string cmd = string.Format("Fine {0},{1},{2},{3},{4},{5}", J1MaxErr, J2MaxErr, J3MaxErr, J4MaxErr, J5MaxErr, J6MaxErr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Parses the printed value as an integer.
        /// </summary>
        public int GetAccel(int ParamNumber)
        {
            string cmd = string.Format("Print Accel({0})", ParamNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// Reads the current arm number from the printed reply.
        /// </summary>
        public int GetArm()
        {
            string cmd = "Print Arm";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// In-process, the two fields are copied from the back end's own info type only when the
        /// call succeeds. Out-of-process, they are filled directly by reference. On failure
        /// CheckError throws, so a partly filled info is not returned.
        /// </summary>
        public SpelControllerInfo GetControllerInfo()
        {
            SpelControllerInfo info = new SpelControllerInfo();
            beldaTo.ecSpelCom.SpelControllerInfo comInfo = null;
            int err;
            CheckInit();
            CheckAbort();
            if (m_inProcess)
            {
                err = m_spelComIF.GetControllerInfo(ref comInfo);
                if (err == 0)
                {
                    info.ProjectName = comInfo.ProjectName;
                    info.ProjectID = comInfo.ProjectID;
                }
            }
            else
            {
                err = m_server.GetControllerInfo(ref info.ProjectName, ref info.ProjectID);
            }
            CheckError(err);
            return info;
        }

        /// <summary>
        /// Reads the current ECP number from the printed reply.
        /// </summary>
        public int GetECP()
        {
            string cmd = "Print ECP";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// Returns the back end's text with no error code to check.
        /// </summary>
        public string GetErrorMessage(int ErrorCode)
        {
            CheckInit();
            string message;
            if (m_inProcess)
            {
                message = m_spelComIF.GetErrorMsg(ErrorCode);
            }
            else
            {
                message = m_server.GetErrorMsg(ErrorCode);
            }
            return message;
        }

        /// <summary>
        /// Label and Description are filled through ref by the back end.
        /// </summary>
        public void GetIODef(SpelIOLabelTypes Type, int Index, ref string Label, ref string Description)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.GetIODef((int)Type, Index, ref Label, ref Description);
            }
            else
            {
                err = m_server.GetIODef((int)Type, Index, ref Label, ref Description);
            }
            CheckError(err);
        }

        /// <summary>
        /// Parses the printed limit for one joint as an integer.
        /// </summary>
        public int GetLimitTorque(int JointNumber)
        {
            string cmd = string.Format("Print LimitTorque({0})", JointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// Parses the printed Z limit as a float with the current culture.
        /// </summary>
        public float GetLimZ()
        {
            string cmd = "Print LimZ";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// A negative number selects the P* expression instead of a numbered point. Zero and above
        /// give Print P&lt;n&gt;, so 7 gives Print P7.
        /// </summary>
        public SpelPoint GetPoint(int PointNumber)
        {
            string cmd;
            SpelPoint point = null;
            if (PointNumber >= 0)
            {
                cmd = string.Format("Print P{0}", PointNumber);
            }
            else
            {
                cmd = "print P*";
            }
            int err = GetPointData(cmd, ref point);
            CheckError(err);
            return point;
        }

        /// <summary>
        /// A bare * or P* in any letter case maps to Print P*; anything else is printed as given. A
        /// null expression throws NullReferenceException at ToUpper.
        /// </summary>
        public SpelPoint GetPoint(string PointExpr)
        {
            string cmd;
            SpelPoint point = null;
            if (PointExpr == "*" || PointExpr.ToUpper() == "P*")
            {
                cmd = "Print P*";
            }
            else
            {
                cmd = string.Format("Print {0}", PointExpr);
            }
            int err = GetPointData(cmd, ref point);
            CheckError(err);
            return point;
        }

        /// <summary>
        /// The torque value comes back as a double through ref.
        /// </summary>
        public double GetRealTorque(int JointNumber)
        {
            CheckInit();
            int err;
            double result = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetRealTorque(JointNumber, ref result);
            }
            else
            {
                err = m_server.GetRealTorque(JointNumber, ref result);
            }
            CheckError(err);
            return result;
        }

        /// <summary>
        /// The back end fills a six-element array in place. The array is created here on each call,
        /// so the returned array belongs to the caller.
        /// </summary>
        public float[] GetRobotPos(SpelRobotPosType PosType, int Local)
        {
            float[] position = new float[6];
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.GetRobotPos((int)PosType, Local, position);
            }
            else
            {
                err = m_server.GetRobotPos((int)PosType, Local, position);
            }
            CheckError(err);
            return position;
        }

        /// <summary>
        /// Parses the printed speed parameter as an integer.
        /// </summary>
        public int GetSpeed(int ParamNumber)
        {
            string cmd = string.Format("Print Speed({0})", ParamNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// Reads the current tool number from the printed reply.
        /// </summary>
        public int GetTool()
        {
            string cmd = "Print Tool";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// The starting object is replaced by the back end, and the returned object has whatever
        /// type the back end gives it.
        /// </summary>
        public object GetVar(string VarName)
        {
            int err;
            object value = new object();
            CheckInit();
            if (m_inProcess)
            {
                err = m_spelComIF.GetVar(VarName, ref value);
            }
            else
            {
                err = m_server.GetVar(VarName, ref value);
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Motion command, async-capable, re-sent after a pause like BGo.
        /// </summary>
        public void Go(string PointExpr)
        {
            string cmd = string.Format("Go {0}", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        public void Go(SpelPoint Point)
        {
            string cmd = string.Format("Go {0}", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Prefixes the number with P, so 3 gives Go P3.
        /// </summary>
        public void Go(int PointNumber)
        {
            string cmd = string.Format("Go P{0}", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Sent on the non-robot path, so out-of-process it uses the reply from the send call
        /// instead of waiting for CommandComplete.
        /// </summary>
        public void Halt(string TaskName)
        {
            string cmd = string.Format("_halt {0}", TaskName);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Same command with a task number instead of a name.
        /// </summary>
        public void Halt(int TaskNumber)
        {
            string cmd = string.Format("_halt {0}", TaskNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Stores the current position under the given name.
        /// </summary>
        public void Here(string PointName)
        {
            string cmd = string.Format("Here {0}", PointName);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Prefixes the number with P.
        /// </summary>
        public void Here(int PointNumber)
        {
            string cmd = string.Format("Here P{0}", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Motion command with no arguments; it is re-sent after a pause like the other motion
        /// commands.
        /// </summary>
        public void Home()
        {
            string cmd = "Home";
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Six pulse counts in joint order.
        /// </summary>
        public void Homeset(int J1Pulses, int J2Pulses, int J3Pulses, int J4Pulses, int J5Pulses, int J6Pulses)
        {
            string cmd = string.Format("Homeset {0},{1},{2},{3},{4},{5}", J1Pulses, J2Pulses, J3Pulses, J4Pulses, J5Pulses, J6Pulses);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Six home-order steps in joint order.
        /// </summary>
        public void Hordr(int Step1, int Step2, int Step3, int Step4, int Step5, int Step6)
        {
            string cmd = string.Format("Hordr {0},{1},{2},{3},{4},{5}", Step1, Step2, Step3, Step4, Step5, Step6);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Parses the printed hour value as a float.
        /// </summary>
        public float Hour()
        {
            string cmd = "PRINT HOUR";
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// Hides a window through the back end.
        /// </summary>
        public void HideWindow(SpelWindows WindowID)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.HideWindow((int)WindowID);
            }
            else
            {
                err = m_server.HideWindow((int)WindowID);
            }
            CheckError(err);
        }

        /// <summary>
        /// I/O reads and writes go straight to the back end instead of through a SPEL command, so
        /// they neither wait for nor block a command in cycle. The log lines around the call record
        /// the error code.
        /// </summary>
        public int In(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: In({0})", Label));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetInputByteByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetInputByteByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: In({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Same direct path as the label overload, addressed by port number.
        /// </summary>
        public int In(int PortNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: In({0})", PortNumber));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetInputByte(PortNumber, ref value);
            }
            else
            {
                err = m_server.GetInputByte(PortNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: In({0}), error = {1}", PortNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// BCD input is read through a Print query and parsed as an integer.
        /// </summary>
        public int InBCD(string Label)
        {
            string cmd = string.Format("Print InBCD({0})", Label);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        public int InBCD(int PortNumber)
        {
            string cmd = string.Format("Print InBCD({0})", PortNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// Starts the selected back end. Out-of-process it launches the server executable, waits
        /// for a named startup event and then for readiness, before calling Initialize on the
        /// connection.
        /// </summary>
        public void Initialize()
        {
            int err = 0;
            if (m_debugEnabled)
            {
                LogDebugMsg("Initialize starting");
            }
            if (m_inProcess)
            {
                // In-process initialization is skipped once it has succeeded. The out-of-process
                // branch has no such early return, so calling Initialize again launches a new
                // server.
                if (m_initComplete)
                {
                    return;
                }
                if (m_spelComIF == null)
                {
                    m_spelComIF = new beldaTo.ecSpelCom();
                }
                m_spelComIF.InProcess = true;
                // Handlers are attached after Initialize whatever it returns; the result decides
                // m_initComplete further down.
                err = m_spelComIF.Initialize();
                m_spelComIF.EventReceived += new beldaTo.ecSpelCom.EventReceivedEventHandler(SpelEventReceived);
                m_spelComIF.DataChanged += new beldaTo.ecSpelCom.DataChangedEventHandler(DataChanged);
            }
            else
            {
                // Only the first out-of-process initialization in this process looks for running
                // server processes; later ones call ShutdownServer.
                if (!m_firstInitComplete)
                {
                    // Matches by process name, so servers started by any program on the machine
                    // are found.
                    Process[] runningServers = Process.GetProcessesByName("erc50");
                    if (runningServers.Length > 0)
                    {
                        try
                        {
                            // Setting the shared event asks each server to exit, and each gets
                            // 3000 ms before Kill. The finally block resets the event even if Kill
                            // throws, leaving it unsignalled for servers started afterwards.
                            m_shutdownEvent.Set();
                            foreach (Process runningServer in runningServers)
                            {
                                if (!runningServer.WaitForExit(3000))
                                {
                                    runningServer.Kill();
                                }
                            }
                        }
                        finally
                        {
                            m_shutdownEvent.Reset();
                        }
                    }
                    m_firstInitComplete = true;
                }
                else
                {
                    ShutdownServer();
                }

                Process serverProcess = new Process();
                // A nonempty DevAppPath is joined straight to the executable name, so it needs a
                // trailing backslash. Otherwise the install folder from the registry, or a fixed
                // default, is used with \exe appended.
                string exePath = GetMachineRegistryValue("Misc", "DevAppPath", "");
                if (!string.IsNullOrEmpty(exePath))
                {
                    exePath = exePath + "erc50.exe";
                }
                else
                {
                    exePath = GetMachineRegistryValue("Install", "MIVOLIX RC+ 5.0", "c:\\epsonrc50") + "\\exe\\erc50.exe";
                }
                // Per-instance event name: instance 2 waits on RCStartupEvent02 and starts the
                // server with /spelcom02 /hide.
                EventWaitHandle startupEvent = new EventWaitHandle(false, EventResetMode.ManualReset, "RCStartupEvent" + m_instance.ToString("00"));
                // Reset before launch, so WaitOne below succeeds only after a Set that happens
                // from now on.
                startupEvent.Reset();
                serverProcess.StartInfo.FileName = exePath;
                serverProcess.StartInfo.Arguments = string.Format("/spelcom{0} /hide", m_instance.ToString("00"));
                serverProcess.Start();
                // Waits until the new process's message loop is idle; the named event then
                // confirms startup, with a 30-second limit.
                serverProcess.WaitForInputIdle();
                // On timeout the result becomes 10004 and a message box is shown; the process that
                // was started is left running.
                if (!startupEvent.WaitOne(30000))
                {
                    err = 10004;
                    MessageBox.Show("Error:\n\nCannot detect MIVOLIX RC+ started as out-of-process server.\n\n", "MIVOLIX RC+ 5.0", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                }
                else
                {
                    m_closeRC = true;
                    try
                    {
                        // The client takes the instance number used in the server's arguments. All
                        // three handlers are attached before any command is sent.
                        m_server = new RCConnClient(m_instance);
                        m_server.EventReceived += new beldaTo.ecSpelCom.EventReceivedEventHandler(ServerSpelEventReceived);
                        m_server.DataChanged += new beldaTo.ecSpelCom.DataChangedEventHandler(DataChanged);
                        m_server.CommandComplete += new RCConnClient.CommandCompleteEventHandler(ServerCommandComplete);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error:\n\nCannot initialize MIVOLIX RC+ as out-of-process server.\n\n" + ex.Message, "MIVOLIX RC+ 5.0", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        err = 10004;
                    }
                    if (err == 0)
                    {
                        // After a 100 ms pause, polls GetReadyForCommands every 10 ms with no
                        // upper limit, so a server that never reports ready blocks here.
                        Thread.Sleep(100);
                        do
                        {
                            Thread.Sleep(10);
                        } while (!m_server.GetReadyForCommands());
                        // On success the client process ID is sent to the server; the version is
                        // logged only when debugging is on.
                        err = m_server.Initialize();
                        if (err == 0)
                        {
                            m_server.SetClientProcessInfo(Process.GetCurrentProcess().Id);
                            if (m_debugEnabled)
                            {
                                string version = null;
                                m_server.GetVersion(ref version);
                                LogDebugMsg(string.Format("Version = {0}", version));
                            }
                        }
                    }
                }
            }
            // Any nonzero result leaves m_initComplete false, so the next call through CheckInit
            // runs Initialize again.
            m_initComplete = (err == 0);
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Initialize complete, error = {0}", err));
            }
            // The debug window is cleared at the end of each Initialize, whatever the result.
            if (m_frmDebug != null)
            {
                m_frmDebug.txtDebug.Clear();
            }
            // Errors surface only after the flags are set, so a failed start still leaves a
            // consistent state.
            CheckError(err);
        }

        /// <summary>
        /// Sent on the non-robot path; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool InsideBox(int AreaNumber)
        {
            string cmd = string.Format("Print InsideBox({0})", AreaNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Same reply rule as InsideBox.
        /// </summary>
        public bool InsidePlane(int PlaneNumber)
        {
            string cmd = string.Format("Print InsidePlane({0})", PlaneNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Word-sized counterpart of In: a direct back end read, guarded by CheckAbort.
        /// </summary>
        public int InW(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: InW({0})", Label));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetInputWordByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetInputWordByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: InW({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Port-number form of the word read.
        /// </summary>
        public int InW(int PortNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: InW({0})", PortNumber));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetInputWord(PortNumber, ref value);
            }
            else
            {
                err = m_server.GetInputWord(PortNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: InW({0}), error = {1}", PortNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Joint number followed by the lower and upper pulse limits.
        /// </summary>
        public void JRange(int JointNumber, int LowerLimitPulses, int UpperLimitPulses)
        {
            string cmd = string.Format("JRange {0},{1},{2}", JointNumber, LowerLimitPulses, UpperLimitPulses);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// After trimming, any reply other than "0" is true.
        /// </summary>
        public bool JS()
        {
            string cmd = "PRINT JS";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Async-capable but not a motion command, so it is not re-sent after a pause. The distance
        /// uses invariant formatting.
        /// </summary>
        public void JTran(int JointNumber, float Distance)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "JTran {0},{1}", JointNumber, Distance);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync);
            CheckError(err);
        }

        /// <summary>
        /// Motion command, async-capable, re-sent after a pause.
        /// </summary>
        public void Jump(string PointExpr)
        {
            string cmd = string.Format("Jump {0}", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        public void Jump(SpelPoint Point)
        {
            string cmd = string.Format("Jump {0}", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Uses the P(n) form, so 3 gives Jump P(3), while Go and BGo use P3.
        /// </summary>
        public void Jump(int PointNumber)
        {
            string cmd = string.Format("Jump P({0})", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Depart, approach and destination expressions are inserted unchanged into one command.
        /// </summary>
        public void Jump3(string DepartPointExpr, string ApproPointExpr, string DestPointExpr)
        {
            string cmd = string.Format("Jump3 {0},{1},{2}", DepartPointExpr, ApproPointExpr, DestPointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Each point is written with plain ToString().
        /// </summary>
        public void Jump3(SpelPoint DepartPoint, SpelPoint ApproPoint, SpelPoint DestPoint)
        {
            string cmd = string.Format("Jump3 {0},{1},{2}", DepartPoint.ToString(), ApproPoint.ToString(), DestPoint.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Each number gets a P prefix, so (1, 2, 3) gives Jump3 P1,P2,P3.
        /// </summary>
        public void Jump3(int DepartPointNumber, int ApproPointNumber, int DestPointNumber)
        {
            string cmd = string.Format("Jump3 P{0},P{1},P{2}", DepartPointNumber, ApproPointNumber, DestPointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Same shape as Jump3 under the Jump3CP command name.
        /// </summary>
        public void Jump3CP(string DepartPointExpr, string ApproPointExpr, string DestPointExpr)
        {
            string cmd = string.Format("Jump3CP {0},{1},{2}", DepartPointExpr, ApproPointExpr, DestPointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        public void Jump3CP(SpelPoint DepartPoint, SpelPoint ApproPoint, SpelPoint DestPoint)
        {
            string cmd = string.Format("Jump3CP {0},{1},{2}", DepartPoint.ToString(), ApproPoint.ToString(), DestPoint.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        public void Jump3CP(int DepartPointNumber, int ApproPointNumber, int DestPointNumber)
        {
            string cmd = string.Format("Jump3CP P{0},P{1},P{2}", DepartPointNumber, ApproPointNumber, DestPointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Passes NotMotionCommand explicitly; the effect is the same as the three-argument
        /// ExecSPELCmd overload.
        /// </summary>
        public void LimitTorque(int J1Max, int J2Max, int J3Max, int J4Max, int J5Max, int J6Max)
        {
            string cmd = string.Format("LimitTorque {0},{1},{2},{3},{4},{5}", J1Max, J2Max, J3Max, J4Max, J5Max, J6Max);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync, NotMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// One limit sent as the single argument.
        /// </summary>
        public void LimitTorque(int AllJointsMax)
        {
            string cmd = string.Format("LimitTorque {0}", AllJointsMax);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync, NotMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Z limit formatted with the invariant culture.
        /// </summary>
        public void LimZ(float ZLimit)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "LimZ {0}", ZLimit);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Merge appends ,Merge after the quoted file name.
        /// </summary>
        public void LoadPoints(string FileName, bool Merge)
        {
            string cmd;
            if (Merge)
            {
                cmd = string.Format("LoadPoints \"{0}\",Merge", FileName);
            }
            else
            {
                cmd = string.Format("LoadPoints \"{0}\"", FileName);
            }
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Loads without merging.
        /// </summary>
        public void LoadPoints(string FileName)
        {
            LoadPoints(FileName, false);
        }

        /// <summary>
        /// Three-point form: origin, X-axis and Y-axis points, each in "XY" text.
        /// </summary>
        public void Local(int LocalNumber, SpelPoint OriginPoint, SpelPoint XAxisPoint, SpelPoint YAxisPoint)
        {
            string cmd = string.Format("Local {0},{1},{2},{3}", LocalNumber, OriginPoint.ToString("XY"), XAxisPoint.ToString("XY"), YAxisPoint.ToString("XY"));
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// One-point form with the origin only.
        /// </summary>
        public void Local(int LocalNumber, SpelPoint OriginPoint)
        {
            string cmd = string.Format("Local {0},{1}", LocalNumber, OriginPoint.ToString("XY"));
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Clears the local coordinate system by number.
        /// </summary>
        public void LocalClr(int LocalNumber)
        {
            string cmd = string.Format("LocalClr {0}", LocalNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Non-robot path; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool LocalDef(int LocalNumber)
        {
            string cmd = string.Format("Print LocalDef({0})", LocalNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Motion command with no arguments, re-sent after a pause like Home.
        /// </summary>
        public void MCal()
        {
            string cmd = "MCal";
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// After trimming, any reply other than "0" is true.
        /// </summary>
        public bool MCalComplete()
        {
            string cmd = "Print MCalComplete";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Nine-step form; the overload below sends six.
        /// </summary>
        public void Mcordr(int Step1, int Step2, int Step3, int Step4, int Step5, int Step6, int Step7, int Step8, int Step9)
        {
            string cmd = string.Format("Mcordr {0},{1},{2},{3},{4},{5},{6},{7},{8}", Step1, Step2, Step3, Step4, Step5, Step6, Step7, Step8, Step9);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        public void Mcordr(int Step1, int Step2, int Step3, int Step4, int Step5, int Step6)
        {
            string cmd = string.Format("Mcordr {0},{1},{2},{3},{4},{5}", Step1, Step2, Step3, Step4, Step5, Step6);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Memory I/O goes directly to the back end, like the port I/O calls, and skips the
        /// in-cycle guard.
        /// </summary>
        public int MemIn(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemIn({0})", Label));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetMemByteByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetMemByteByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemIn({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Port-number form of the memory byte read; it calls CheckInit but not CheckAbort.
        /// </summary>
        public int MemIn(int PortNumber)
        {
            CheckInit();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemIn({0})", PortNumber));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetMemByte(PortNumber, ref value);
            }
            else
            {
                err = m_server.GetMemByte(PortNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Exec: MemIn({0}), error = {1}", PortNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Word-sized memory read by label.
        /// </summary>
        public int MemInW(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemInW({0})", Label));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetMemWordByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetMemWordByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemInW({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Word-sized memory read by port number.
        /// </summary>
        public int MemInW(int PortNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemInW({0})", PortNumber));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetMemWord(PortNumber, ref value);
            }
            else
            {
                err = m_server.GetMemWord(PortNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemInW({0}), error = {1}", PortNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Clears one memory bit through the back end.
        /// </summary>
        public void MemOff(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemOff {0}", Label));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetMemBitByLabel(Label, false);
            }
            else
            {
                err = m_server.SetMemBitByLabel(Label, false);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemOff {0}, error = {1}", Label, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Bit-number form of MemOff.
        /// </summary>
        public void MemOff(int BitNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemOff {0}", BitNumber));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetMemBit(BitNumber, false);
            }
            else
            {
                err = m_server.SetMemBit(BitNumber, false);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemOff {0}, error = {1}", BitNumber, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Sets one memory bit through the back end.
        /// </summary>
        public void MemOn(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemOn {0}", Label));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetMemBitByLabel(Label, true);
            }
            else
            {
                err = m_server.SetMemBitByLabel(Label, true);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemOn {0}, error = {1}", Label, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Bit-number form of MemOn.
        /// </summary>
        public void MemOn(int BitNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemOn {0}", BitNumber));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetMemBit(BitNumber, true);
            }
            else
            {
                err = m_server.SetMemBit(BitNumber, true);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemOn {0}, error = {1}", BitNumber, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Writes a memory byte by label through the back end.
        /// </summary>
        public void MemOut(string Label, int Value)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemOut {0}, {1}", Label, Value));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetMemByteByLabel(Label, Value);
            }
            else
            {
                err = m_server.SetMemByteByLabel(Label, Value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemOut {0}, {1}, error = {2}", Label, Value, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Writes a memory byte by port number.
        /// </summary>
        public void MemOut(int PortNumber, int Value)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemOut {0}, {1}", PortNumber, Value));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetMemByte(PortNumber, Value);
            }
            else
            {
                err = m_server.SetMemByte(PortNumber, Value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemOut {0}, {1}, error = {2}", PortNumber, Value, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Writes a memory word by label.
        /// </summary>
        public void MemOutW(string Label, int Value)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemOut {0}, {1}", Label, Value));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetMemWordByLabel(Label, Value);
            }
            else
            {
                err = m_server.SetMemWordByLabel(Label, Value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemOutW {0}, {1}, error = {2}", Label, Value, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Writes a memory word by port number.
        /// </summary>
        public void MemOutW(int PortNumber, int Value)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemOutW {0}, {1}", PortNumber, Value));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetMemWord(PortNumber, Value);
            }
            else
            {
                err = m_server.SetMemWord(PortNumber, Value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemOutW {0}, {1}, error = {2}", PortNumber, Value, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Reads one memory bit by label; the value comes back through ref.
        /// </summary>
        public bool MemSw(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemSw({0})", Label));
            }
            int err;
            bool value = false;
            if (m_inProcess)
            {
                err = m_spelComIF.GetMemBitByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetMemBitByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemSw({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Bit-number form of MemSw.
        /// </summary>
        public bool MemSw(int BitNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: MemSw({0})", BitNumber));
            }
            int err;
            bool value = false;
            if (m_inProcess)
            {
                err = m_spelComIF.GetMemBit(BitNumber, ref value);
            }
            else
            {
                err = m_server.GetMemBit(BitNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: MemSw({0}), error = {1}", BitNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Motion command, async-capable, re-sent after a pause.
        /// </summary>
        public void Move(string PointExpr)
        {
            string cmd = string.Format("Move {0}", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        public void Move(SpelPoint Point)
        {
            string cmd = string.Format("Move {0}", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Uses the P(n) form, so 8 gives Move P(8).
        /// </summary>
        public void Move(int PointNumber)
        {
            string cmd = string.Format("Move P({0})", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Sends NOOP 0 as async-capable and not a motion command. The usesRobot argument decides
        /// whether the out-of-process sync path waits for CommandComplete.
        /// </summary>
        public void NoOp(bool usesRobot)
        {
            int err = ExecSPELCmd("NOOP 0", usesRobot, AllowAsync, NotMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Clears an output bit by label through the back end.
        /// </summary>
        public void Off(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Off {0}", Label));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetOutputBitByLabel(Label, false);
            }
            else
            {
                err = m_server.SetOutputBitByLabel(Label, false);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Off {0}, error = {1}", Label, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Bit-number form of Off.
        /// </summary>
        public void Off(int BitNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Off {0}", BitNumber));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetOutputBit(BitNumber, false);
            }
            else
            {
                err = m_server.SetOutputBit(BitNumber, false);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Off {0}, error = {1}", BitNumber, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Sets an output bit by label through the back end.
        /// </summary>
        public void On(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: On {0}", Label));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetOutputBitByLabel(Label, true);
            }
            else
            {
                err = m_server.SetOutputBitByLabel(Label, true);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: On {0}, error = {1}", Label, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Bit-number form of On.
        /// </summary>
        public void On(int BitNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: On {0}", BitNumber));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetOutputBit(BitNumber, true);
            }
            else
            {
                err = m_server.SetOutputBit(BitNumber, true);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: On {0}, error = {1}", BitNumber, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// BCD output goes through a SPEL command on the non-robot path, unlike the direct Out
        /// calls.
        /// </summary>
        public void OpBCD(int PortNumber, int Value)
        {
            string cmd = string.Format("OPBCD {0},{1}", PortNumber, Value);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Reads an output bit back by label.
        /// </summary>
        public bool Oport(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Oport({0})", Label));
            }
            int err;
            bool value = false;
            if (m_inProcess)
            {
                err = m_spelComIF.GetOutputBitByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetOutputBitByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Oport({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Bit-number form of Oport.
        /// </summary>
        public bool Oport(int BitNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Oport({0})", BitNumber));
            }
            int err;
            bool value = false;
            if (m_inProcess)
            {
                err = m_spelComIF.GetOutputBit(BitNumber, ref value);
            }
            else
            {
                err = m_server.GetOutputBit(BitNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Oport({0}), error = {1}", BitNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Writes an output byte by label.
        /// </summary>
        public void Out(string Label, int Value)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Out {0}, {1}", Label, Value));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetOutputByteByLabel(Label, Value);
            }
            else
            {
                err = m_server.SetOutputByteByLabel(Label, Value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Out {0}, {1}, error = {2}", Label, Value, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Writes an output byte by port number.
        /// </summary>
        public void Out(int PortNumber, int Value)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Out {0}, {1}", PortNumber, Value));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetOutputByte(PortNumber, Value);
            }
            else
            {
                err = m_server.SetOutputByte(PortNumber, Value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Out {0}, {1}, error = {2}", PortNumber, Value, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// The Out overloads that take only a label or port read the output byte back instead of
        /// setting it.
        /// </summary>
        public int Out(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Out({0})", Label));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetOutputByteByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetOutputByteByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Out({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Reads an output byte back by port number.
        /// </summary>
        public int Out(int PortNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Out({0})", PortNumber));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetOutputByte(PortNumber, ref value);
            }
            else
            {
                err = m_server.GetOutputByte(PortNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Out({0}), error = {1}", PortNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Writes an output word by label.
        /// </summary>
        public void OutW(string Label, int Value)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: OutW {0}, {1}", Label, Value));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetOutputWordByLabel(Label, Value);
            }
            else
            {
                err = m_server.SetOutputWordByLabel(Label, Value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: OutW {0}, {1}, error = {2}", Label, Value, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Writes an output word by port number.
        /// </summary>
        public void OutW(int PortNumber, int Value)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: OutW {0}, {1}", PortNumber, Value));
            }
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetOutputWord(PortNumber, Value);
            }
            else
            {
                err = m_server.SetOutputWord(PortNumber, Value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: OutW {0}, {1}, error = {2}", PortNumber, Value, err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Reads an output word back by label.
        /// </summary>
        public int OutW(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: OutW({0})", Label));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetOutputWordByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetOutputWordByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: OutW({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Reads an output word back by port number.
        /// </summary>
        public int OutW(int PortNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: OutW({0})", PortNumber));
            }
            int err;
            int value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetOutputWord(PortNumber, ref value);
            }
            else
            {
                err = m_server.GetOutputWord(PortNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: OutW({0}), error = {1}", PortNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// The expression and joint number are inserted unchanged; the reply is parsed as a float.
        /// </summary>
        public float PAgl(string PointExpr, int JointNumber)
        {
            string cmd = string.Format("Print PAgl({0},{1})", PointExpr, JointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// The point is written in its "XY" text form.
        /// </summary>
        public float PAgl(SpelPoint Point, int JointNumber)
        {
            string cmd = string.Format("Print PAgl({0},{1})", Point.ToString("XY"), JointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// The number is inserted without a P prefix, so PAgl(3, 1) sends Print PAgl(3,1).
        /// </summary>
        public float PAgl(int PointNumber, int JointNumber)
        {
            string cmd = string.Format("Print PAgl({0},{1})", PointNumber, JointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return float.Parse(m_reply);
        }

        /// <summary>
        /// Four-corner form; the point texts are inserted unchanged.
        /// </summary>
        public void Pallet(int PaletNumber, string Point1, string Point2, string Point3, string Point4, int Rows, int Columns)
        {
            string cmd = string.Format("Pallet {0},{1},{2},{3},{4},{5},{6}", PaletNumber, Point1, Point2, Point3, Point4, Rows, Columns);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Three-corner form.
        /// </summary>
        public void Pallet(int PaletNumber, string Point1, string Point2, string Point3, int Rows, int Columns)
        {
            string cmd = string.Format("Pallet {0},{1},{2},{3},{4},{5}", PaletNumber, Point1, Point2, Point3, Rows, Columns);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// The local pause flag is set before the back end is asked, so a motion command sent
        /// meanwhile waits in WaitNoPause. The flag stays set even if the Pause call fails.
        /// </summary>
        public void Pause()
        {
            CheckInit();
            m_inPause = true;
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.Pause();
            }
            else
            {
                err = m_server.Pause();
            }
            CheckError(err);
        }

        /// <summary>
        /// Wraps the number as P&lt;n&gt; inside PDEF, so 4 gives PRINT PDEF(P4).
        /// </summary>
        public bool PDef(int PointNumber)
        {
            string cmd = string.Format("PRINT PDEF(P{0})", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Deletes the range from the first to the last point number.
        /// </summary>
        public void PDel(int FirstPointNumber, int LastPointNumber)
        {
            string cmd = string.Format("PDel {0},{1}", FirstPointNumber, LastPointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Single-point form.
        /// </summary>
        public void PDel(int PointNumber)
        {
            string cmd = string.Format("PDel {0}", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// The point is written in its "XY" text form.
        /// </summary>
        public void Plane(int PlaneNumber, SpelPoint Point)
        {
            string cmd = string.Format("Plane {0},{1}", PlaneNumber, Point.ToString("XY"));
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Clears the plane by number.
        /// </summary>
        public void PlaneClr(int PlaneNumber)
        {
            string cmd = string.Format("PlaneClr {0}", PlaneNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Non-robot path; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool PlaneDef(int PlaneNumber)
        {
            string cmd = string.Format("Print PlaneDef({0})", PlaneNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Parses the printed pulse count as an integer.
        /// </summary>
        public int Pls(int JointNumber)
        {
            string cmd = string.Format("Print Pls({0})", JointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// Three integer boost values.
        /// </summary>
        public void PTPBoost(int BoostValue, int DepartBoost, int ApproBoost)
        {
            string cmd = string.Format("PTPBoost {0},{1},{2}", BoostValue, DepartBoost, ApproBoost);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Single boost value.
        /// </summary>
        public void PTPBoost(int BoostValue)
        {
            string cmd = string.Format("PTPBoost {0}", BoostValue);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// The expression is inserted unchanged; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool PTPBoostOK(string PointExpr)
        {
            string cmd = string.Format("Print PTPBoostOK({0})", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// The point is written with plain ToString().
        /// </summary>
        public bool PTPBoostOK(SpelPoint Point)
        {
            string cmd = string.Format("Print PTPBoostOK({0})", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Passes the bare number with no P prefix.
        /// </summary>
        public bool PTPBoostOK(int PointNumber)
        {
            string cmd = string.Format("Print PTPBoostOK({0})", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Synchronous and not a motion command, unlike JTran.
        /// </summary>
        public void PTran(int JointNumber, int Pulses)
        {
            string cmd = string.Format("PTran {0},{1}", JointNumber, Pulses);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Nine pulse values as a motion command, re-sent after a pause.
        /// </summary>
        public void Pulse(int J1Pulses, int J2Pulses, int J3Pulses, int J4Pulses, int J5Pulses, int J6Pulses, int J7Pulses, int J8Pulses, int J9Pulses)
        {
            string cmd = string.Format("Pulse {0},{1},{2},{3},{4},{5},{6},{7},{8}", J1Pulses, J2Pulses, J3Pulses, J4Pulses, J5Pulses, J6Pulses, J7Pulses, J8Pulses, J9Pulses);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Six-joint form.
        /// </summary>
        public void Pulse(int J1Pulses, int J2Pulses, int J3Pulses, int J4Pulses, int J5Pulses, int J6Pulses)
        {
            string cmd = string.Format("Pulse {0},{1},{2},{3},{4},{5}", J1Pulses, J2Pulses, J3Pulses, J4Pulses, J5Pulses, J6Pulses);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// The four-joint form pads joints 5 and 6 with 0, so Pulse(1, 2, 3, 4) sends Pulse
        /// 1,2,3,4,0,0.
        /// </summary>
        public void Pulse(int J1Pulses, int J2Pulses, int J3Pulses, int J4Pulses)
        {
            string cmd = string.Format("Pulse {0},{1},{2},{3},0,0", J1Pulses, J2Pulses, J3Pulses, J4Pulses);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Underscore-prefixed task command on the non-robot path.
        /// </summary>
        public void Quit(string TaskName)
        {
            string cmd = string.Format("_quit {0}", TaskName);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Same command with a task number.
        /// </summary>
        public void Quit(int TaskNumber)
        {
            string cmd = string.Format("_quit {0}", TaskNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// pi radians gives 180.
        /// </summary>
        public double RadToDeg(double Radians)
        {
            return Radians * 180d / 3.141592653589793;
        }

        /// <summary>
        /// Rebuilds through the back end and logs the result when debugging is on.
        /// </summary>
        public void RebuildProject()
        {
            CheckInit();
            int err;
            if (m_debugEnabled)
            {
                LogDebugMsg("Start Exec: RebuildProject");
            }
            if (m_inProcess)
            {
                err = m_spelComIF.RebuildProject();
            }
            else
            {
                err = m_server.RebuildProject();
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: RebuildProject, error = {0}", err));
            }
            CheckError(err);
        }

        /// <summary>
        /// After a Stop, CheckAbort refuses this with 10101 while ResetAbortEnabled is true, so
        /// call ResetAbort first.
        /// </summary>
        public void Reset()
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_debugEnabled)
            {
                LogDebugMsg("Start Exec: Reset");
            }
            if (m_inProcess)
            {
                err = m_spelComIF.Reset();
            }
            else
            {
                err = m_server.Reset();
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Reset, error = {0}", err));
            }
            CheckError(err);
        }

        /// <summary>
        /// Clears only the local abort flag; nothing is sent to the controller.
        /// </summary>
        public void ResetAbort()
        {
            m_userAborted = false;
        }

        /// <summary>
        /// Underscore-prefixed task command on the non-robot path.
        /// </summary>
        public void Resume(string TaskName)
        {
            string cmd = string.Format("_resume {0}", TaskName);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Same command with a task number.
        /// </summary>
        public void Resume(int TaskNumber)
        {
            string cmd = string.Format("_resume {0}", TaskNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Out-of-process, a successful dialog start is followed by a wait for its CommandComplete;
        /// in-process, only the back end result is used.
        /// </summary>
        public void RunDialog(SpelDialogs DialogID, Form Parent)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.RunDialog((int)DialogID, Parent.Handle.ToInt32());
            }
            else
            {
                err = m_server.RunDialog((int)DialogID, Parent.Handle.ToInt32());
                if (err == 0)
                {
                    err = WaitSPELCmdComplete();
                }
            }
            CheckError(err);
        }

        /// <summary>
        /// Uses ParentWindowHandle as the owner.
        /// </summary>
        public void RunDialog(SpelDialogs DialogID)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.RunDialog((int)DialogID, m_parentWindowHandle);
            }
            else
            {
                err = m_server.RunDialog((int)DialogID, m_parentWindowHandle);
                if (err == 0)
                {
                    err = WaitSPELCmdComplete();
                }
            }
            CheckError(err);
        }

        /// <summary>
        /// The file name is placed inside double quotes.
        /// </summary>
        public void SavePoints(string FileName)
        {
            string cmd = string.Format("SavePoints \"{0}\"", FileName);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// The condition text is inserted unchanged.
        /// </summary>
        public void Sense(string Condition)
        {
            string cmd = string.Format("Sense {0}", Condition);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Writes a label and description through the back end.
        /// </summary>
        public void SetIODef(SpelIOLabelTypes Type, int Index, string Label, string Description)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetIODef((int)Type, Index, Label, Description);
            }
            else
            {
                err = m_server.SetIODef((int)Type, Index, Label, Description);
            }
            CheckError(err);
        }

        /// <summary>
        /// Builds an XY literal followed by slash flags: local number, hand, elbow, wrist, J4 flag
        /// and J6 flag. SetPoint(1, 10, 20, 30, 0, 0, 0, 0, Lefty, Below, Flip, 0, 1) gives
        /// P1=XY(10,20,30,0,0,0) /0 /L /B /F /J4F0 /J6F1.
        /// </summary>
        public void SetPoint(int PointNumber, float X, float Y, float Z, float U, float V, float W, int Local, SpelHand Hand, SpelElbow Elbow, SpelWrist Wrist, int J4Flag, int J6Flag)
        {
            string hand;
            string elbow;
            string wrist;
            // Any hand other than Lefty is sent as R; elbow and wrist fall back to A and NF in the
            // same way.
            if (Hand == SpelHand.Lefty)
            {
                hand = "L";
            }
            else
            {
                hand = "R";
            }
            if (Elbow == SpelElbow.Below)
            {
                elbow = "B";
            }
            else
            {
                elbow = "A";
            }
            if (Wrist == SpelWrist.Flip)
            {
                wrist = "F";
            }
            else
            {
                wrist = "NF";
            }
            string cmd = string.Format(CultureInfo.InvariantCulture, "P{0}=XY({1},{2},{3},{4},{5},{6}) /{7} /{8} /{9} /{10} /J4F{11} /J6F{12}", PointNumber, X, Y, Z, U, V, W, Local, hand, elbow, wrist, J4Flag, J6Flag);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Six coordinates with no flags.
        /// </summary>
        public void SetPoint(int PointNumber, float X, float Y, float Z, float U, float V, float W)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "P{0}=XY({1},{2},{3},{4},{5},{6})", PointNumber, X, Y, Z, U, V, W);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Four coordinates plus local number and hand.
        /// </summary>
        public void SetPoint(int PointNumber, float X, float Y, float Z, float U, int Local, SpelHand Hand)
        {
            string hand;
            if (Hand == SpelHand.Lefty)
            {
                hand = "L";
            }
            else
            {
                hand = "R";
            }
            string cmd = string.Format(CultureInfo.InvariantCulture, "P{0}=XY({1},{2},{3},{4}) /{5} /{6}", PointNumber, X, Y, Z, U, Local, hand);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Four coordinates only.
        /// </summary>
        public void SetPoint(int PointNumber, float X, float Y, float Z, float U)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "P{0}=XY({1},{2},{3},{4})", PointNumber, X, Y, Z, U);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Assigns any expression text to point P&lt;n&gt;.
        /// </summary>
        public void SetPoint(int PointNumber, string PointExpr)
        {
            string cmd = string.Format("P{0}={1}", PointNumber, PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Assigns a SpelPoint's plain ToString() text.
        /// </summary>
        public void SetPoint(int PointNumber, SpelPoint Point)
        {
            string cmd = string.Format("P{0}={1}", PointNumber, Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// The value object goes to the back end unchanged.
        /// </summary>
        public void SetVar(string VarName, object Value)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.SetVar(VarName, Value);
            }
            else
            {
                err = m_server.SetVar(VarName, Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Joins the axis numbers with commas, so SFree(1, 2) gives SFree 1,2. A call with no
        /// arguments picks the parameterless overload; an explicitly empty array gives SFree
        /// followed by a space.
        /// </summary>
        public void SFree(params int[] Axes)
        {
            string cmd = "SFree ";
            for (int i = 0; i < Axes.Length; i++)
            {
                cmd = cmd + Axes[i].ToString();
                if (i < Axes.Length - 1)
                {
                    cmd = cmd + ",";
                }
            }
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// No axis list.
        /// </summary>
        public void SFree()
        {
            string cmd = "SFree";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// In-process receives the Form itself; out-of-process receives only its handle.
        /// </summary>
        public void ShowWindow(SpelWindows WindowID, Form Parent)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.ShowWindow((int)WindowID, Parent);
            }
            else
            {
                err = m_server.ShowWindowByHandle((int)WindowID, Parent.Handle);
            }
            CheckError(err);
        }

        /// <summary>
        /// With no Form, in-process passes null and out-of-process uses ParentWindowHandle.
        /// </summary>
        public void ShowWindow(SpelWindows WindowID)
        {
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.ShowWindow((int)WindowID, (Form)null);
            }
            else
            {
                err = m_server.ShowWindowByHandle((int)WindowID, new IntPtr(m_parentWindowHandle));
            }
            CheckError(err);
        }

        /// <summary>
        /// Same comma joining as SFree.
        /// </summary>
        public void SLock(params int[] Axes)
        {
            string cmd = "SLock ";
            for (int i = 0; i < Axes.Length; i++)
            {
                cmd = cmd + Axes[i].ToString();
                if (i < Axes.Length - 1)
                {
                    cmd = cmd + ",";
                }
            }
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// No axis list.
        /// </summary>
        public void SLock()
        {
            string cmd = "SLock";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Three integer speeds: point-to-point, depart and approach.
        /// </summary>
        public void Speed(int PointToPointSpeed, int JumpDepartSpeed, int JumpApproSpeed)
        {
            string cmd = string.Format("Speed {0},{1},{2}", PointToPointSpeed, JumpDepartSpeed, JumpApproSpeed);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Single speed value.
        /// </summary>
        public void Speed(int PointToPointSpeed)
        {
            string cmd = string.Format("Speed {0}", PointToPointSpeed);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Rotation speed formatted with the invariant culture.
        /// </summary>
        public void SpeedR(float RotationSpeed)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "SpeedR {0}", RotationSpeed);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Three float speeds formatted with the invariant culture.
        /// </summary>
        public void SpeedS(float LinearSpeed, float JumpDepartSpeed, float JumpApproSpeed)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "SpeedS {0},{1},{2}", LinearSpeed, JumpDepartSpeed, JumpApproSpeed);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Single linear speed.
        /// </summary>
        public void SpeedS(float LinearSpeed)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "SpeedS {0}", LinearSpeed);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Goes directly to the back end and is refused after an abort, like the I/O calls.
        /// </summary>
        public void Start(int ProgramNumber)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.Start(ProgramNumber);
            }
            else
            {
                err = m_server.Start(ProgramNumber);
            }
            CheckError(err);
        }

        /// <summary>
        /// Non-robot query; the reply is parsed as an integer, which AtHome, TrapStop and
        /// AxisLocked mask.
        /// </summary>
        public int Stat(int Address)
        {
            string cmd = string.Format("PRINT Stat({0})", Address);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return int.Parse(m_reply);
        }

        /// <summary>
        /// Sets the abort flag before stopping, so a motion command waiting in WaitNoPause stops
        /// waiting, and later commands are refused while ResetAbortEnabled is true. It calls no
        /// CheckAbort, so it still runs after an abort, and it clears the local pause flag whether
        /// or not the stop succeeds.
        /// </summary>
        public void Stop()
        {
            CheckInit();
            if (m_debugEnabled)
            {
                LogDebugMsg("Stop started");
            }
            m_userAborted = true;
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.Stop();
            }
            else
            {
                err = m_server.Stop();
            }
            m_inPause = false;
            if (m_debugEnabled)
            {
                LogDebugMsg("Stop finished");
            }
            CheckError(err);
        }

        /// <summary>
        /// Reads one input bit by label through the back end.
        /// </summary>
        public bool Sw(string Label)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Sw({0})", Label));
            }
            int err;
            bool value = false;
            if (m_inProcess)
            {
                err = m_spelComIF.GetInputBitByLabel(Label, ref value);
            }
            else
            {
                err = m_server.GetInputBitByLabel(Label, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Sw({0}), error = {1}", Label, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// Bit-number form of Sw.
        /// </summary>
        public bool Sw(int BitNumber)
        {
            CheckInit();
            CheckAbort();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: Sw({0})", BitNumber));
            }
            int err;
            bool value = false;
            if (m_inProcess)
            {
                err = m_spelComIF.GetInputBit(BitNumber, ref value);
            }
            else
            {
                err = m_server.GetInputBit(BitNumber, ref value);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("End Exec: Sw({0}), error = {1}", BitNumber, err));
            }
            CheckError(err);
            return value;
        }

        /// <summary>
        /// The expression is inserted unchanged; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool TargetOK(string PointExpr)
        {
            string cmd = string.Format("Print TargetOK({0})", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// The point is written with plain ToString().
        /// </summary>
        public bool TargetOK(SpelPoint Point)
        {
            string cmd = string.Format("Print TargetOK({0})", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Uses P&lt;n&gt; inside the parentheses, while PTPBoostOK(int) passes the bare number.
        /// </summary>
        public bool TargetOK(int PointNumber)
        {
            string cmd = string.Format("Print TargetOK(P{0})", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Returns the back end's flag and logs the error code when debugging is on.
        /// </summary>
        public bool TasksExecuting()
        {
            CheckInit();
            int err;
            bool result = false;
            if (m_inProcess)
            {
                err = m_spelComIF.GetTasksExecuting(ref result);
            }
            else
            {
                err = m_server.GetTasksExecuting(ref result);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Exec: TasksExecuting, error = {0}", err));
            }
            CheckError(err);
            return result;
        }

        /// <summary>
        /// The integer state is cast to SpelTaskState.
        /// </summary>
        public SpelTaskState TaskState(string TaskName)
        {
            CheckInit();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: TaskState({0})", TaskName));
            }
            int err;
            int state = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetTaskStateByName(TaskName, ref state);
            }
            else
            {
                err = m_server.GetTaskStateByName(TaskName, ref state);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Exec: TaskState({0}), error = {1}", TaskName, err));
            }
            CheckError(err);
            return (SpelTaskState)state;
        }

        /// <summary>
        /// Task-number form of TaskState.
        /// </summary>
        public SpelTaskState TaskState(int TaskNumber)
        {
            CheckInit();
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Start Exec: TaskState({0})", TaskNumber));
            }
            int err;
            int state = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.GetTaskState(TaskNumber, ref state);
            }
            else
            {
                err = m_server.GetTaskState(TaskNumber, ref state);
            }
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("Exec: TaskState({0}), error = {1}", TaskNumber, err));
            }
            CheckError(err);
            return (SpelTaskState)state;
        }

        /// <summary>
        /// In-process, the back end's result is returned directly. Out-of-process, the server runs
        /// the teach, so this waits for completion and reads the outcome from the reply with
        /// bool.Parse, which accepts True or False in any letter case and throws on other text.
        /// </summary>
        public bool TeachPoint(string PointFile, int PointNumber, string Prompt)
        {
            int err = 0;
            bool result = false;
            CheckInit();
            CheckAbort();
            if (m_inProcess)
            {
                err = m_spelComIF.TeachPoint(PointFile, PointNumber, Prompt, ref result, 0);
            }
            else
            {
                m_commandComplete = false;
                err = m_server.TeachPoint(PointFile, PointNumber, Prompt, ref result, m_parentWindowHandle);
                if (err == 0)
                {
                    err = WaitSPELCmdComplete();
                }
                if (err == 0)
                {
                    result = bool.Parse(m_reply);
                }
            }
            CheckError(err);
            return result;
        }

        /// <summary>
        /// Motion command, async-capable, re-sent after a pause.
        /// </summary>
        public void TGo(string PointExpr)
        {
            string cmd = string.Format("TGo {0}", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        public void TGo(SpelPoint Point)
        {
            string cmd = string.Format("TGo {0}", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Uses the P(n) form.
        /// </summary>
        public void TGo(int PointNumber)
        {
            string cmd = string.Format("TGo P({0})", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// The condition text is inserted unchanged.
        /// </summary>
        public void Till(string Condition)
        {
            string cmd = string.Format("Till {0}", Condition);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// After trimming, any reply other than "0" is true.
        /// </summary>
        public bool TillOn()
        {
            string cmd = "Print TillOn";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Clears the tool by number.
        /// </summary>
        public void TLClr(int ToolNumber)
        {
            string cmd = string.Format("TLClr {0}", ToolNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Non-robot path; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool TLDef(int ToolNumber)
        {
            string cmd = string.Format("Print TLDef({0})", ToolNumber);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// The six floats form an XY(...) literal with invariant formatting, as in ECPSet.
        /// </summary>
        public void TLSet(int ToolNumber, float X, float Y, float Z, float U, float V, float W)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "TLSet {0},XY({1},{2},{3},{4},{5},{6})", ToolNumber, X, Y, Z, U, V, W);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// The point is written in its "XY" text form.
        /// </summary>
        public void TLSet(int ToolNumber, SpelPoint Point)
        {
            string cmd = string.Format("TLSet {0},{1}", ToolNumber, Point.ToString("XY"));
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Motion command, async-capable, re-sent after a pause.
        /// </summary>
        public void TMove(string PointExpr)
        {
            string cmd = string.Format("TMove {0}", PointExpr);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        public void TMove(SpelPoint Point)
        {
            string cmd = string.Format("TMove {0}", Point.ToString());
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Uses the P(n) form.
        /// </summary>
        public void TMove(int PointNumber)
        {
            string cmd = string.Format("TMove P({0})", PointNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, AllowAsync, IsMotionCommand);
            CheckError(err);
        }

        /// <summary>
        /// Selects the tool by number.
        /// </summary>
        public void Tool(int ToolNumber)
        {
            string cmd = string.Format("Tool {0}", ToolNumber);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Same Stat(1) read as AtHome but masked with 8: a reply of 12 gives 12 &amp; 8 = 8, so
        /// true.
        /// </summary>
        public bool TrapStop()
        {
            string cmd = "Print Stat(1)";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            int status = int.Parse(m_reply.Trim());
            return (status & 8) == 8;
        }

        /// <summary>
        /// Non-robot path; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool TW()
        {
            string cmd = "PRINT TW";
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// The VGet overloads pass the value to VGetString, VGetDouble, VGetBool or VGetInt on the
        /// back end according to its type. Overloads without Result use result 0, and those without
        /// Object use the object name "0".
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, int Result, ref string Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetString(Sequence, Object, (int)PropCode, Result, ref Value);
            }
            else
            {
                err = m_server.VGetString(Sequence, Object, (int)PropCode, Result, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Double form with an explicit result index.
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, int Result, ref double Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetDouble(Sequence, Object, (int)PropCode, Result, ref Value);
            }
            else
            {
                err = m_server.VGetDouble(Sequence, Object, (int)PropCode, Result, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Bool form with an explicit result index.
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, int Result, ref bool Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetBool(Sequence, Object, (int)PropCode, Result, ref Value);
            }
            else
            {
                err = m_server.VGetBool(Sequence, Object, (int)PropCode, Result, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Integer form with an explicit result index.
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, int Result, ref int Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetInt(Sequence, Object, (int)PropCode, Result, ref Value);
            }
            else
            {
                err = m_server.VGetInt(Sequence, Object, (int)PropCode, Result, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// String form using result index 0.
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref string Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetString(Sequence, Object, (int)PropCode, 0, ref Value);
            }
            else
            {
                err = m_server.VGetString(Sequence, Object, (int)PropCode, 0, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Double form using result index 0.
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref double Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetDouble(Sequence, Object, (int)PropCode, 0, ref Value);
            }
            else
            {
                err = m_server.VGetDouble(Sequence, Object, (int)PropCode, 0, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Reads a double and narrows it to float, which keeps about seven significant digits. The
        /// ref value is assigned only after CheckError, so on failure the caller's variable keeps
        /// its old value.
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref float Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            double value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetDouble(Sequence, Object, (int)PropCode, 0, ref value);
            }
            else
            {
                err = m_server.VGetDouble(Sequence, Object, (int)PropCode, 0, ref value);
            }
            CheckError(err);
            Value = (float)value;
        }

        /// <summary>
        /// Bool form using result index 0.
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref bool Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetBool(Sequence, Object, (int)PropCode, 0, ref Value);
            }
            else
            {
                err = m_server.VGetBool(Sequence, Object, (int)PropCode, 0, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Integer form using result index 0.
        /// </summary>
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref int Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetInt(Sequence, Object, (int)PropCode, 0, ref Value);
            }
            else
            {
                err = m_server.VGetInt(Sequence, Object, (int)PropCode, 0, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Sequence-level form: the object name is "0" and the result index is 0.
        /// </summary>
        public void VGet(string Sequence, SpelVisionProps PropCode, ref string Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetString(Sequence, "0", (int)PropCode, 0, ref Value);
            }
            else
            {
                err = m_server.VGetString(Sequence, "0", (int)PropCode, 0, ref Value);
            }
            CheckError(err);
        }

        public void VGet(string Sequence, SpelVisionProps PropCode, ref double Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetDouble(Sequence, "0", (int)PropCode, 0, ref Value);
            }
            else
            {
                err = m_server.VGetDouble(Sequence, "0", (int)PropCode, 0, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Sequence-level float form, narrowed from double after the error check.
        /// </summary>
        public void VGet(string Sequence, SpelVisionProps PropCode, ref float Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            double value = 0;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetDouble(Sequence, "0", (int)PropCode, 0, ref value);
            }
            else
            {
                err = m_server.VGetDouble(Sequence, "0", (int)PropCode, 0, ref value);
            }
            CheckError(err);
            Value = (float)value;
        }

        public void VGet(string Sequence, SpelVisionProps PropCode, ref bool Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetBool(Sequence, "0", (int)PropCode, 0, ref Value);
            }
            else
            {
                err = m_server.VGetBool(Sequence, "0", (int)PropCode, 0, ref Value);
            }
            CheckError(err);
        }

        public void VGet(string Sequence, SpelVisionProps PropCode, ref int Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetInt(Sequence, "0", (int)PropCode, 0, ref Value);
            }
            else
            {
                err = m_server.VGetInt(Sequence, "0", (int)PropCode, 0, ref Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Found and the three coordinates come back through ref from the back end.
        /// </summary>
        public void VGetCameraXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetCameraXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            }
            else
            {
                err = m_server.VGetCameraXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            }
            CheckError(err);
        }

        /// <summary>
        /// The four extrema come back through ref.
        /// </summary>
        public void VGetExtrema(string Sequence, string Object, int Result, ref float MinX, ref float MaxX, ref float MinY, ref float MaxY)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetExtrema(Sequence, Object, Result, ref MinX, ref MaxX, ref MinY, ref MaxY);
            }
            else
            {
                err = m_server.VGetExtrema(Sequence, Object, Result, ref MinX, ref MaxX, ref MinY, ref MaxY);
            }
            CheckError(err);
        }

        /// <summary>
        /// The model window rectangle comes back through ref.
        /// </summary>
        public void VGetModelWin(string Sequence, string Object, ref int Left, ref int Top, ref int Width, ref int Height)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetModelWin(Sequence, Object, ref Left, ref Top, ref Width, ref Height);
            }
            else
            {
                err = m_server.VGetModelWin(Sequence, Object, ref Left, ref Top, ref Width, ref Height);
            }
            CheckError(err);
        }

        /// <summary>
        /// Pixel-space counterpart of VGetCameraXYU.
        /// </summary>
        public void VGetPixelXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetPixelXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            }
            else
            {
                err = m_server.VGetPixelXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            }
            CheckError(err);
        }

        /// <summary>
        /// Robot-space counterpart of VGetCameraXYU.
        /// </summary>
        public void VGetRobotXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetRobotXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            }
            else
            {
                err = m_server.VGetRobotXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            }
            CheckError(err);
        }

        /// <summary>
        /// The search window rectangle comes back through ref.
        /// </summary>
        public void VGetSearchWin(string Sequence, string Object, ref int Left, ref int Top, ref int Width, ref int Height)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VGetSearchWin(Sequence, Object, ref Left, ref Top, ref Width, ref Height);
            }
            else
            {
                err = m_server.VGetSearchWin(Sequence, Object, ref Left, ref Top, ref Width, ref Height);
            }
            CheckError(err);
        }

        /// <summary>
        /// Runs a sequence directly through the back end and is refused after an abort.
        /// </summary>
        public void VRun(string Sequence)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VRun(Sequence);
            }
            else
            {
                err = m_server.VRun(Sequence);
            }
            CheckError(err);
        }

        /// <summary>
        /// The VSet overloads mirror VGet, passing the value by type to VSetString, VSetDouble,
        /// VSetBool or VSetInt.
        /// </summary>
        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, string Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetString(Sequence, Object, (int)PropCode, Value);
            }
            else
            {
                err = m_server.VSetString(Sequence, Object, (int)PropCode, Value);
            }
            CheckError(err);
        }

        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, double Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetDouble(Sequence, Object, (int)PropCode, Value);
            }
            else
            {
                err = m_server.VSetDouble(Sequence, Object, (int)PropCode, Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// The float is widened to double before sending, and widening is exact.
        /// </summary>
        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, float Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetDouble(Sequence, Object, (int)PropCode, (double)Value);
            }
            else
            {
                err = m_server.VSetDouble(Sequence, Object, (int)PropCode, Value);
            }
            CheckError(err);
        }

        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, bool Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetBool(Sequence, Object, (int)PropCode, Value);
            }
            else
            {
                err = m_server.VSetBool(Sequence, Object, (int)PropCode, Value);
            }
            CheckError(err);
        }

        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, int Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetInt(Sequence, Object, (int)PropCode, Value);
            }
            else
            {
                err = m_server.VSetInt(Sequence, Object, (int)PropCode, Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Sequence-level VSet overloads pass an empty object name, while the sequence-level VGet
        /// overloads pass "0".
        /// </summary>
        public void VSet(string Sequence, SpelVisionProps PropCode, string Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetString(Sequence, "", (int)PropCode, Value);
            }
            else
            {
                err = m_server.VSetString(Sequence, "", (int)PropCode, Value);
            }
            CheckError(err);
        }

        public void VSet(string Sequence, SpelVisionProps PropCode, double Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetDouble(Sequence, "", (int)PropCode, Value);
            }
            else
            {
                err = m_server.VSetDouble(Sequence, "", (int)PropCode, Value);
            }
            CheckError(err);
        }

        public void VSet(string Sequence, SpelVisionProps PropCode, float Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetDouble(Sequence, "", (int)PropCode, (double)Value);
            }
            else
            {
                err = m_server.VSetDouble(Sequence, "", (int)PropCode, Value);
            }
            CheckError(err);
        }

        public void VSet(string Sequence, SpelVisionProps PropCode, bool Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetBool(Sequence, "", (int)PropCode, Value);
            }
            else
            {
                err = m_server.VSetBool(Sequence, "", (int)PropCode, Value);
            }
            CheckError(err);
        }

        public void VSet(string Sequence, SpelVisionProps PropCode, int Value)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetInt(Sequence, "", (int)PropCode, Value);
            }
            else
            {
                err = m_server.VSetInt(Sequence, "", (int)PropCode, Value);
            }
            CheckError(err);
        }

        /// <summary>
        /// Sets the search window rectangle through the back end.
        /// </summary>
        public void VSetSearchWin(string Sequence, string Object, int Left, int Top, int Width, int Height)
        {
            CheckInit();
            CheckAbort();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.VSetSearchWin(Sequence, Object, Left, Top, Width, Height);
            }
            else
            {
                err = m_server.VSetSearchWin(Sequence, Object, Left, Top, Width, Height);
            }
            CheckError(err);
        }

        /// <summary>
        /// Sends the condition as 1 or 0 and the timeout with invariant formatting, so WaitMem(5,
        /// true, 2.5f) sends Wait MemSw(5)=1,2.5 on the non-robot path.
        /// </summary>
        public void WaitMem(int BitNumber, bool Condition, float Timeout)
        {
            int condition;
            if (Condition)
            {
                condition = 1;
            }
            else
            {
                condition = 0;
            }
            string cmd = string.Format(CultureInfo.InvariantCulture, "Wait MemSw({0})={1},{2}", BitNumber, condition, Timeout);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Same shape as WaitMem for an input bit, so WaitSw(3, false, 1) sends Wait Sw(3)=0,1.
        /// </summary>
        public void WaitSw(int BitNumber, bool Condition, float Timeout)
        {
            int condition;
            if (Condition)
            {
                condition = 1;
            }
            else
            {
                condition = 0;
            }
            string cmd = string.Format(CultureInfo.InvariantCulture, "Wait Sw({0})={1},{2}", BitNumber, condition, Timeout);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Polls TaskState until it reports Quit, Aborted, Finished or Error, sleeping 1 ms between
        /// polls and pumping messages unless DisableMsgDispatch is set. There is no timeout; a
        /// failed TaskState throws out of the loop.
        /// </summary>
        public SpelTaskState WaitTaskDone(string TaskName)
        {
            SpelTaskState state;
            bool done = false;
            do
            {
                state = TaskState(TaskName);
                switch (state)
                {
                    case SpelTaskState.Quit:
                    case SpelTaskState.Aborted:
                    case SpelTaskState.Finished:
                    case SpelTaskState.Error:
                        done = true;
                        break;
                    default:
                        if (!m_disableMsgDispatch)
                        {
                            Application.DoEvents();
                        }
                        Thread.Sleep(1);
                        break;
                }
            } while (!done);
            return state;
        }

        /// <summary>
        /// Task-number form with the same end states and polling.
        /// </summary>
        public SpelTaskState WaitTaskDone(int TaskNumber)
        {
            SpelTaskState state;
            bool done = false;
            do
            {
                state = TaskState(TaskNumber);
                switch (state)
                {
                    case SpelTaskState.Quit:
                    case SpelTaskState.Aborted:
                    case SpelTaskState.Finished:
                    case SpelTaskState.Error:
                        done = true;
                        break;
                    default:
                        if (!m_disableMsgDispatch)
                        {
                            Application.DoEvents();
                        }
                        Thread.Sleep(1);
                        break;
                }
            } while (!done);
            return state;
        }

        /// <summary>
        /// Two floats formatted with the invariant culture.
        /// </summary>
        public void Weight(float PayloadWeight, float ArmLength)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "WEIGHT {0},{1}", PayloadWeight, ArmLength);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// A task type outside the three cases leaves taskType null, which string.Format writes as
        /// nothing, so (SpelTaskType)99 with task 2 and "main" sends _xqt 2,main, with a trailing
        /// comma.
        /// </summary>
        public void Xqt(int TaskNumber, string FuncName, SpelTaskType TaskType)
        {
            string taskType = null;
            switch (TaskType)
            {
                case SpelTaskType.Normal:
                    taskType = "normal";
                    break;
                case SpelTaskType.NoPause:
                    taskType = "nopause";
                    break;
                case SpelTaskType.NoEmgAbort:
                    taskType = "noemgabort";
                    break;
            }
            string cmd = string.Format("_xqt {0},{1},{2}", TaskNumber, FuncName, taskType);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Task number and function name with no type.
        /// </summary>
        public void Xqt(int TaskNumber, string FuncName)
        {
            string cmd = string.Format("_xqt {0},{1}", TaskNumber, FuncName);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// No task number: the function name comes first, then the type keyword.
        /// </summary>
        public void Xqt(string FuncName, SpelTaskType TaskType)
        {
            string taskType = null;
            switch (TaskType)
            {
                case SpelTaskType.Normal:
                    taskType = "normal";
                    break;
                case SpelTaskType.NoPause:
                    taskType = "nopause";
                    break;
                case SpelTaskType.NoEmgAbort:
                    taskType = "noemgabort";
                    break;
            }
            string cmd = string.Format("_xqt {0},{1}", FuncName, taskType);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Function name only.
        /// </summary>
        public void Xqt(string FuncName)
        {
            string cmd = string.Format("_xqt {0}", FuncName);
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Six limits formatted with the invariant culture.
        /// </summary>
        public void XYLim(float XLowerLimit, float XUpperLimit, float YLowerLimit, float YUpperLimit, float ZLowerLimit, float ZUpperLimit)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "XYLim {0},{1},{2},{3},{4},{5}", XLowerLimit, XUpperLimit, YLowerLimit, YUpperLimit, ZLowerLimit, ZUpperLimit);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// X and Y limits only.
        /// </summary>
        public void XYLim(float XLowerLimit, float XUpperLimit, float YLowerLimit, float YUpperLimit)
        {
            string cmd = string.Format(CultureInfo.InvariantCulture, "XYLim {0},{1},{2},{3}", XLowerLimit, XUpperLimit, YLowerLimit, YUpperLimit);
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Clears the limits on the robot path.
        /// </summary>
        public void XYLimClr()
        {
            string cmd = "XYLimClr";
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
        }

        /// <summary>
        /// Non-robot path; after trimming, any reply other than "0" is true.
        /// </summary>
        public bool XYLimDef()
        {
            string cmd = "Print XYLimDef";
            int err = ExecSPELCmd(cmd, NoRobot, NoAsync);
            CheckError(err);
            return m_reply.Trim() != "0";
        }

        /// <summary>
        /// Finishes an async command: waits, then throws if the command ended with an error.
        /// </summary>
        public void WaitCommandComplete()
        {
            CheckInit();
            int err = WaitSPELCmdComplete();
            CheckError(err);
        }

        #endregion methods

        #region private methods

        /// <summary>
        /// Runs through the captured context and raises EventReceived with the instance as sender.
        /// </summary>
        private static void AsyncEventReceived(object data)
        {
            CallbackData callbackData = (CallbackData)data;
            callbackData.SpelInstance.RaiseEventReceived(callbackData.SpelInstance, callbackData.EventArgs);
        }

        /// <summary>
        /// Throws with code 10101, the same code ExecSPELCmd returns, when an abort is pending and
        /// ResetAbortEnabled is true.
        /// </summary>
        private void CheckAbort()
        {
            if (m_userAborted && m_resetAbortEnabled)
            {
                CheckError(10101);
            }
        }

        /// <summary>
        /// Any nonzero controller code becomes a SpelException. The message text is fetched from
        /// the controller without initializing it.
        /// </summary>
        private void CheckError(int errCode)
        {
            // Zero is success; every other code, positive or negative, throws.
            if (errCode != 0)
            {
                throw new SpelException(errCode, MakeErrorMsg(errCode));
            }
        }

        /// <summary>
        /// Throws 10100, the code ExecSPELCmd returns when a command is already in cycle.
        /// </summary>
        private void CheckInCycle()
        {
            if (m_commandInCycle)
            {
                throw new SpelException(10100, MakeErrorMsg(10100));
            }
        }

        /// <summary>
        /// After a failed Initialize, each later call that passes through here tries again.
        /// </summary>
        private void CheckInit()
        {
            if (!m_initComplete)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Sends one SPEL command and returns its error code instead of throwing. It enforces one
        /// command in cycle at a time, holds motion commands while paused, and leaves an async
        /// command in cycle for WaitSPELCmdComplete to finish.
        /// </summary>
        private int ExecSPELCmd(string command, bool usesRobot, bool allowAsync, bool motionCommand)
        {
            int err = 0;
            string reply = null;
            CheckInit();
            // An abort pending with ResetAbortEnabled set returns 10101 without clearing the flag,
            // so each later command fails the same way until ResetAbort.
            if (m_userAborted && m_resetAbortEnabled)
            {
                return 10101;
            }
            // With ResetAbortEnabled false, an earlier abort is forgotten here and the command
            // proceeds.
            m_userAborted = false;
            // In async mode the previous command is finished first; its error is returned and this
            // command is not sent.
            if (m_asyncMode && m_commandInCycle)
            {
                err = WaitSPELCmdComplete();
                if (err != 0)
                {
                    return err;
                }
            }
            // Still in cycle in sync mode, for example a call made from inside a DoEvents pump,
            // returns 10100.
            if (m_commandInCycle)
            {
                return 10100;
            }
            m_commandInCycle = true;
            m_commandComplete = false;
            // Motion commands record their text for a later re-send, then wait for any pause to
            // end.
            if (motionCommand)
            {
                m_motionCmdInCycle = true;
                m_contCmd = command;
                WaitNoPause();
                // A Stop during that wait clears the flags and returns 0, so the motion command is
                // skipped without an error.
                if (m_userAborted)
                {
                    m_commandInCycle = false;
                    m_motionCmdInCycle = false;
                    return 0;
                }
            }
            // hh is the 12-hour clock, so 1:05:30.250 PM gives 01.05.30.250. Completion
            // notifications are matched against this string.
            m_cmdID = DateTime.Now.ToString("hh.mm.ss.fff");
            LogDebugMsg(string.Format("Start command: cmdid = {0}, command = '{1}'", m_cmdID, command));
            // Async send: the command stays in cycle on success and is finished by
            // WaitSPELCmdComplete. On a send error the in-cycle flag is cleared at once.
            if (m_asyncMode && allowAsync)
            {
                if (m_inProcess)
                {
                    err = m_spelComIF.StartSPELCmd(m_cmdID, command, false);
                }
                else
                {
                    err = m_server.ExecSPELCmdWithReply(m_cmdID, command, usesRobot, ref m_reply);
                }
                if (err != 0)
                {
                    m_commandInCycle = false;
                }
            }
            else
            {
                // Sync send: in-process, the reply goes straight into m_reply.
                if (m_inProcess)
                {
                    err = m_spelComIF.ExecSPELCmdWithReply(m_cmdID, command, usesRobot, ref m_reply);
                }
                else
                {
                    // Out-of-process, a successful robot command waits for CommandComplete, which
                    // supplies m_reply. A failed send or a non-robot command uses the reply
                    // returned here.
                    err = m_server.ExecSPELCmdWithReply(m_cmdID, command, usesRobot, ref reply);
                    if (err == 0 && usesRobot)
                    {
                        err = WaitSPELCmdComplete();
                    }
                    else
                    {
                        m_reply = reply;
                    }
                }
                // Sync commands are no longer in cycle once they return.
                m_commandInCycle = false;
            }
            // The motion flag outlives the call only while an async command is still in cycle.
            if (!m_commandInCycle)
            {
                m_motionCmdInCycle = false;
            }
            return err;
        }

        /// <summary>
        /// Non-motion form.
        /// </summary>
        private int ExecSPELCmd(string command, bool usesRobot, bool allowAsync)
        {
            return ExecSPELCmd(command, usesRobot, allowAsync, NotMotionCommand);
        }

        /// <summary>
        /// Reads the value as text; it is true only when it equals "True" in any letter case. For
        /// example "true" gives true, and "1" or "yes" gives false.
        /// </summary>
        private static bool GetMachineRegistryValue(string key, string valueName, bool defValue)
        {
            string defString;
            if (defValue)
            {
                defString = "True";
            }
            else
            {
                defString = "False";
            }
            string value = GetMachineRegistryValue(key, valueName, defString);
            return string.Compare(value, "True", true) == 0;
        }

        /// <summary>
        /// Parses the registry text with int.Parse, which throws on text that is not a number.
        /// </summary>
        private static int GetMachineRegistryValue(string key, string valueName, int defValue)
        {
            string value = GetMachineRegistryValue(key, valueName, defValue.ToString());
            return int.Parse(value);
        }

        /// <summary>
        /// Opens a fixed vendor subkey under HKEY_LOCAL_MACHINE\Software, read-only, with the given
        /// key name appended. A missing key or value gives the default.
        /// </summary>
        private static string GetMachineRegistryValue(string key, string valueName, string defValue)
        {
            string result;
            string keyPath = "Software\\Ixvomex Mivolix Corporation\\MIVOLIX RC+ 5.0" + "\\" + key;
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey(keyPath);
            if (regKey == null)
            {
                result = defValue;
            }
            else
            {
                // The cast requires a string value; a value stored as another registry type makes
                // it throw InvalidCastException.
                string value = (string)regKey.GetValue(valueName);
                regKey.Close();
                if (value == null)
                {
                    result = defValue;
                }
                else
                {
                    result = value;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs a Print of a point and parses the reply into a SpelPoint. The six coordinates are
        /// read from alternate tokens, and slash flags after them set the local number, hand,
        /// elbow, wrist and joint values.
        /// </summary>
        private int GetPointData(string cmd, ref SpelPoint point)
        {
            char[] separators = new char[] { ' ', '\t' };
            string[] tokens;
            point = null;
            int err = ExecSPELCmd(cmd, UsesRobot, NoAsync);
            CheckError(err);
            try
            {
                point = new SpelPoint();
                // Splits on spaces and tabs, so a reply such as "X: 100 Y: 200 Z: -10 U: 0 V: 0 W:
                // 0 /R /0" puts the values at odd indexes 1 to 11, and tokens[1] is "100".
                tokens = m_reply.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                point.X = float.Parse(tokens[1]);
                point.Y = float.Parse(tokens[3]);
                point.Z = float.Parse(tokens[5]);
                point.U = float.Parse(tokens[7]);
                point.V = float.Parse(tokens[9]);
                point.W = float.Parse(tokens[11]);
                // Flag tokens start at index 12, after the six label and value pairs.
                for (int i = 12; i < tokens.Length; i++)
                {
                    string token = tokens[i];
                    if (token.StartsWith("/"))
                    {
                        // A digit after the slash is the local number: "/3" sets Local to 3. A
                        // bare "/" has no second character, so indexing it throws and the catch
                        // below runs.
                        if (char.IsDigit(token[1]))
                        {
                            point.Local = int.Parse(token.Substring(1));
                        }
                        else if (token == "/L")
                        {
                            point.Hand = SpelHand.Lefty;
                        }
                        else if (token == "/B")
                        {
                            point.Elbow = SpelElbow.Below;
                        }
                        else if (token == "/F")
                        {
                            point.Wrist = SpelWrist.Flip;
                        }
                        else if (token.Length > 3)
                        {
                            string flagName = token.Substring(0, 4);
                            string flagValue = token.Substring(4);
                            if (flagName == "/J1F")
                            {
                                point.J1Flag = int.Parse(flagValue);
                            }
                            else if (flagName == "/J2F")
                            {
                                point.J2Flag = int.Parse(flagValue);
                            }
                            else if (flagName == "/J4F")
                            {
                                point.J4Flag = int.Parse(flagValue);
                            }
                            else if (flagName == "/J6F")
                            {
                                point.J6Flag = int.Parse(flagValue);
                            }
                            else if (flagName == "/J1A")
                            {
                                point.J1Angle = float.Parse(flagValue);
                            }
                            else if (flagName == "/J4A")
                            {
                                point.J4Angle = float.Parse(flagValue);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Shows the raw reply and the parse error, then rethrows the same exception to the
                // caller.
                MessageBox.Show(string.Format("Error in GetPointData\n\nreply = {0}\n\n{1}", m_reply, ex.Message));
                throw;
            }
            return err;
        }

        /// <summary>
        /// Before initialization only the number is formatted, for example "Error 10004";
        /// afterwards the active back end supplies the text.
        /// </summary>
        private string MakeErrorMsg(int errCode)
        {
            if (!m_initComplete)
            {
                return string.Format("Error {0}", errCode);
            }
            string message;
            if (m_inProcess)
            {
                message = m_spelComIF.MakeErrorMsg(errCode);
            }
            else
            {
                message = m_server.MakeErrorMsg(errCode);
            }
            return message;
        }

        /// <summary>
        /// Accepts a notification whose ID is empty or equals the current m_cmdID, stores its error
        /// code and reply, then sets the event that WaitSPELCmdComplete waits on. Any other ID is
        /// only logged.
        /// </summary>
        private void ServerCommandComplete(object sender, RCConnClient.CommandCompleteEventArgs ev)
        {
            if (string.IsNullOrEmpty(ev.CmdID) || string.Compare(ev.CmdID, m_cmdID) == 0)
            {
                LogDebugMsg(string.Format("Received CommandComplete: cmdid = {0}", ev.CmdID));
                m_errCode = ev.ErrorCode;
                m_reply = ev.Reply;
                m_commandComplete = true;
                m_spelCmdDoneEvent.Set();
            }
            else
            {
                LogDebugMsg(string.Format("ServerCommandComplete: bad cmdid = {0}", ev.CmdID));
            }
        }

        /// <summary>
        /// Same matching rule as ServerCommandComplete, taking the values as parameters and also
        /// writing to the debugger output.
        /// </summary>
        private void SetCommandComplete(string cmdID, int errCode, string reply)
        {
            if (string.IsNullOrEmpty(cmdID) || string.Compare(cmdID, m_cmdID) == 0)
            {
                Debug.WriteLine(string.Format("Received CommandComplete: cmdid = {0}", cmdID));
                LogDebugMsg(string.Format("Received CommandComplete: cmdid = {0}", cmdID));
                m_errCode = errCode;
                m_reply = reply;
                m_commandComplete = true;
                m_spelCmdDoneEvent.Set();
            }
            else
            {
                LogDebugMsg(string.Format("SetCommandComplete: bad cmdid = {0}", cmdID));
            }
        }

        /// <summary>
        /// Loops in 10 ms steps while paused and not aborted. Continue, Stop or the Continue event
        /// ends it, and there is no timeout.
        /// </summary>
        private void WaitNoPause()
        {
            while (m_inPause && !m_userAborted)
            {
                if (!m_disableMsgDispatch)
                {
                    Application.DoEvents();
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Finishes the command in cycle and returns its error code. Out-of-process it waits for
        /// the completion event and, if a pause cut a motion command short, waits out the pause and
        /// sends the command again.
        /// </summary>
        private int WaitSPELCmdComplete()
        {
            bool done = false;
            CheckInit();
            int err;
            if (m_inProcess)
            {
                err = m_spelComIF.WaitSPELCmdComplete(ref m_reply);
            }
            else
            {
                if (m_disableMsgDispatch)
                {
                    // Without message dispatch it blocks in one-second slices.
                    do
                    {
                        done = m_spelCmdDoneEvent.WaitOne(1000);
                    } while (!done);
                }
                else
                {
                    // With dispatch it waits 10 ms at a time and pumps messages between waits, so
                    // UI events, including a Stop or Continue click, are handled meanwhile.
                    do
                    {
                        done = m_spelCmdDoneEvent.WaitOne(10);
                        if (!done)
                        {
                            Application.DoEvents();
                        }
                    } while (!done);
                }
                err = m_errCode;
                // A successful result while paused during a motion command means the move was cut
                // short; the stored command is sent again after the pause, unless a Stop arrives
                // first.
                if (err == 0 && m_inPause && m_motionCmdInCycle)
                {
                    WaitNoPause();
                    if (!m_userAborted)
                    {
                        // The in-cycle flag is cleared first so the re-send is not refused with
                        // 10100; the re-sent command's result replaces err.
                        m_commandInCycle = false;
                        err = ExecSPELCmd(m_contCmd, UsesRobot, NoAsync, IsMotionCommand);
                    }
                }
            }
            // Whatever path was taken, no command remains in cycle afterwards.
            m_commandInCycle = false;
            m_motionCmdInCycle = false;
            return err;
        }

        /// <summary>
        /// Receives data-change notifications from both back ends and does nothing with them.
        /// </summary>
        private void DataChanged(object sender, beldaTo.ecSpelCom.DataChangedEventArgs e)
        {
        }

        /// <summary>
        /// In-process events are raised at once on the thread that delivers them; they do not
        /// change the pause flags.
        /// </summary>
        private void SpelEventReceived(object sender, beldaTo.ecSpelCom.SpelEventArgs e)
        {
            SpelEventArgs args = new SpelEventArgs();
            args.Event = (SpelEvents)e.Event;
            args.Message = e.Message;
            if (m_debugEnabled)
            {
                LogDebugMsg(string.Format("event received: {0}, {1}", e.Event, e.Message));
            }
            RaiseEventReceived(this, args);
        }

        /// <summary>
        /// Out-of-process events update the pause flags here, then are posted to the captured
        /// context so handlers run through it.
        /// </summary>
        private void ServerSpelEventReceived(object sender, beldaTo.ecSpelCom.SpelEventArgs e)
        {
            CallbackData callbackData = new CallbackData();
            callbackData.SpelInstance = this;
            SpelEventArgs args = new SpelEventArgs();
            args.Event = (SpelEvents)e.Event;
            args.Message = e.Message;
            callbackData.EventArgs = args;
            // Pause and SafeguardOpen set the pause flag only during a motion command; Continue
            // clears it in every case.
            switch (args.Event)
            {
                case SpelEvents.Pause:
                case SpelEvents.SafeguardOpen:
                    if (m_motionCmdInCycle)
                    {
                        m_inPause = true;
                    }
                    break;
                case SpelEvents.Continue:
                    m_inPause = false;
                    break;
            }
            // Post returns without waiting, so the flag changes above take effect before any
            // handler runs.
            m_syncContext.Post(new SendOrPostCallback(AsyncEventReceived), callbackData);
        }

        /// <summary>
        /// Does nothing unless initialization completed. Otherwise it turns off video, ends the
        /// back end, and clears m_initComplete so a later call would initialize again.
        /// </summary>
        private void Shutdown()
        {
            if (m_initComplete)
            {
                LogDebugMsg("Shutdown started");
                // The shared count drops only for instances that initialized, matching the guard
                // above.
                m_instanceCount = m_instanceCount - 1;
                if (m_spelVideoControl != null)
                {
                    m_spelVideoControl.VideoEnabled = false;
                }
                if (m_inProcess)
                {
                    if (m_spelComIF != null)
                    {
                        m_spelComIF.EndApplication();
                    }
                }
                else
                {
                    ShutdownServer();
                }
                m_initComplete = false;
                LogDebugMsg("Shutdown complete");
            }
        }

        #endregion private methods

        #region IDisposable

        /// <summary>
        /// Shuts down only when called from Dispose; with disposing false it does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Shutdown();
            }
        }

        /// <summary>
        /// Calls the shutdown path once and tells the garbage collector no finalization is needed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable
    }

}
