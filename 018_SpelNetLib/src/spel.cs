/*
 * Wraps a separate server process in a .NET class. Initialize launches the server executable,
 * waits on a named startup event, connects an RCConnClient and passes it the client process id;
 * CheckInit runs that start-up lazily before first use. Most robot commands and queries format a
 * command string and send it through ExecSPELCmd. ExecSPELCmd allows one command at a time through
 * m_commandInCycle and tags it with a time-based id in m_cmdID. It then either waits for the
 * server's CommandComplete callback or, in AsyncMode, returns early and leaves the wait to the
 * next command or to WaitCommandComplete. Replies land in m_reply, which the query methods parse;
 * I/O, memory-bit, vision and task-state calls go straight to the connection, and every nonzero
 * return code becomes a SpelException through CheckError. Server events are posted through the
 * SynchronizationContext captured at construction and raised as EventReceived.
 */
using Microsoft.VisualC;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SpelNetLib
{
    public partial class Spel : IDisposable
    {
        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' Explicit API declarations
        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        private static extern int GetCurrentThreadId();

        /// <summary>
        /// Pairs an instance with its event arguments so that one object can pass through
        /// SynchronizationContext.Post to the static AsyncEventReceived, which needs both to raise
        /// the event.
        /// </summary>
        private class CallbackData
        {
            /// <summary>
            /// Instance whose EventReceived is raised when the posted callback runs on the captured
            /// context.
            /// </summary>
            public Spel SpelInstance;
            /// <summary>
            /// Library-side arguments built in ServerSpelEventReceived from the connection's event
            /// data before posting.
            /// </summary>
            public SpelEventArgs EventArgs;
        }

        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' Member variables
        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        private const string c_ShutdownEventName = "RCShutdownEvent";
        /// <summary>
        /// Names of kernel events shared with the server process. The shutdown name is signalled to
        /// ask running servers to exit. The startup name gets a two-digit instance suffix, for
        /// example RCStartupEvent01, and Initialize waits on that event after launch.
        /// </summary>
        private const string c_StartupEventName = "RCStartupEvent";

        /// <summary>
        /// Named values for the allowAsync argument of ExecSPELCmd; AllowAsync lets a motion return
        /// early in AsyncMode, NoAsync forces a full wait.
        /// </summary>
        private static bool AllowAsync = true;
        private static bool NoAsync = false;
        /// <summary>
        /// Named values for the usesRobot argument of ExecSPELCmd, which decides whether the reply
        /// is taken from the send or from the completion event.
        /// </summary>
        private static bool UsesRobot = true;
        private static bool NoRobot = false;

        /// <summary>
        /// When true, commands sent with allowAsync return as soon as the server accepts them,
        /// leaving m_commandInCycle set until a later wait collects the result.
        /// </summary>
        private bool m_asyncMode;
        /// <summary>
        /// Set once a started server has signalled its startup event.
        /// </summary>
        private bool m_closeRC;
        /// <summary>
        /// Cleared when a command is issued or a teach starts, and set by the completion handlers
        /// when the matching completion arrives.
        /// </summary>
        private bool m_commandComplete;
        /// <summary>
        /// True from the moment ExecSPELCmd issues a command until the synchronous path finishes or
        /// WaitSPELCmdComplete returns; it prevents a second command from overwriting the first.
        /// </summary>
        private bool m_commandInCycle;
        /// <summary>
        /// True when the debug window is shown or the log is to be saved; the I/O and task methods
        /// test it before building their log strings.
        /// </summary>
        private bool m_debugEnabled;
        /// <summary>
        /// Folder for the saved debug log, read from the AppPath registry value with a built-in
        /// fallback.
        /// </summary>
        private string m_debugLogFilePath;
        /// <summary>
        /// Process-wide mutex created by the first constructor that finds it null.
        /// </summary>
        private static Mutex m_debugLogMutex = null;
        /// <summary>
        /// Selects how WaitSPELCmdComplete waits: false pumps the message queue in 10 ms slices,
        /// true blocks in 1000 ms slices without pumping.
        /// </summary>
        private bool m_disableMsgDispatch;
        /// <summary>
        /// Error code carried by the last matching completion; WaitSPELCmdComplete returns it as
        /// the command's result.
        /// </summary>
        private int m_errCode;
        /// <summary>
        /// Process-wide flag: false until the first Initialize has dealt with server processes left
        /// running from before; every later Initialize shuts down only this instance's server.
        /// </summary>
        private static bool m_firstInitComplete = false;
        /// <summary>
        /// True only after Initialize succeeded. CheckInit re-runs Initialize while it is false,
        /// and MakeErrorMsg uses it to decide whether the server can supply error text.
        /// </summary>
        private bool m_initComplete;
        /// <summary>
        /// Static and shared: counts live instances, is used as the server instance suffix, and
        /// releases the video when it reaches zero.
        /// </summary>
        private static int m_instanceCount = 0;
        private string m_cmdID;
        /// <summary>
        /// Raw window handle given to server dialogs and windows; 0 means no parent was set.
        /// </summary>
        private int m_parentWindowHandle;
        /// <summary>
        /// Reply text of the last command, written either by the server call itself or by the
        /// completion handler; query methods parse it right after their command returns.
        /// </summary>
        private string m_reply;
        /// <summary>
        /// When true, a set m_userAborted makes ExecSPELCmd refuse every command until ResetAbort
        /// clears it; starts true.
        /// </summary>
        private bool m_resetAbortEnabled;
        /// <summary>
        /// Read from the SaveSpelNetLibDebugLog registry value at construction.
        /// </summary>
        private bool m_saveDebugLog;
        /// <summary>
        /// Named manual-reset event; once set it stays set until Reset, so every process waiting on
        /// it is released.
        /// </summary>
        private EventWaitHandle m_shutdownEvent;
        /// <summary>
        /// Each instance has its own server connection, started by its Initialize.
        /// </summary>
        private RCConnClient m_server = null;
        /// <summary>
        /// Signalled by the completion handlers; as an AutoResetEvent, each Set releases exactly
        /// one WaitOne and then the event resets itself.
        /// </summary>
        private AutoResetEvent m_spelCmdDoneEvent;
        /// <summary>
        /// Optional video control; when assigned it is given this instance's server connection, and
        /// it is disabled when the last instance is disposed.
        /// </summary>
        private SPELVideo m_spelVideoControl;
        /// <summary>
        /// Context used to raise EventReceived; captured in the constructor.
        /// </summary>
        private SynchronizationContext m_syncContext;
        /// <summary>
        /// Set by Abort and cleared only by ResetAbort; ExecSPELCmd and CheckAbort consult it.
        /// </summary>
        private bool m_userAborted;
        /// <summary>
        /// One debug window for the whole process, created by the first instance when the registry
        /// asks for it.
        /// </summary>
        private static frmDebug m_frmDebug = null;
        
        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' New
        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public Spel()
        {
            // The static count is shared by all instances; it drives both the server instance
            // suffix at start-up and the release of the video when the last instance is disposed.
            m_instanceCount++;

            // Each instance starts idle: no video control, no command in cycle, synchronous mode,
            // message pumping on, empty reply and abort reset enabled.
            m_spelVideoControl = null;
            m_commandInCycle = false;
            m_asyncMode = false;
            m_disableMsgDispatch = false;
            m_parentWindowHandle = 0;
            m_reply = "";
            m_resetAbortEnabled = true;
            // Created unsignalled, so the first wait blocks until a completion arrives.
            m_spelCmdDoneEvent = new AutoResetEvent(false);
            // Captured on the constructing thread. On a Windows Forms UI thread this is that
            // thread's context, so EventReceived is raised back on it. With no current context a
            // default SynchronizationContext is used, whose Post runs the callback on a
            // thread-pool thread.
            m_syncContext = SynchronizationContext.Current;
            if (m_syncContext == null)
                m_syncContext = new SynchronizationContext();

            m_userAborted = false;

            // Created once and then shared by every instance in the process.
            if (m_debugLogMutex == null)
                m_debugLogMutex = new Mutex();

            // Opens the named event, or creates it if absent; because it is named, all instances
            // and the server process refer to the same kernel event.
            if (m_shutdownEvent == null)
                m_shutdownEvent = new EventWaitHandle(false, System.Threading.EventResetMode.ManualReset, c_ShutdownEventName);

            // Debug
            if ((m_frmDebug == null) && GetMachineRegistryValue("Misc", "ShowSpelNetLibDebugWindow", false))
            {
                // The window is shown at once and stays for the life of the process, since no
                // instance clears the static field.
                m_frmDebug = new frmDebug();
                m_frmDebug.Show();
            }
            // Registry switches are read on every construction, so a change applies to instances
            // created afterwards.
            m_saveDebugLog = GetMachineRegistryValue("Misc", "SaveSpelNetLibDebugLog", false);
            // Debug output is on if either the window exists or the log is to be saved.
            m_debugEnabled = ((m_frmDebug != null) || m_saveDebugLog);
            // String overload of GetMachineRegistryValue; the literal is returned when the AppPath
            // value or the Misc key is absent.
            m_debugLogFilePath = GetMachineRegistryValue("Misc", "AppPath", "c:\\MivolixRC50");
        }

        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' Dispose
        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path does work; a call with false returns without touching the
            // count or the server.
            if (disposing)
            {
                // free your own resources
                if (m_instanceCount == 0)
                    return; //already shutdown
                
                // Logged before the count changes so the entry is written while this instance is
                // still counted.
                LogDebugMsg("Shutdown started");
                // Decremented before the test below so that reaching zero identifies the last live
                // instance; when the count is already zero the method returned above.
                m_instanceCount--;

                // The video is released when the last instance goes away; each instance shuts down
                // its own server.
                if (m_instanceCount == 0)
                {
                    // Free shared classes that I create
                    if (m_spelVideoControl != null)
                        m_spelVideoControl.VideoEnabled = false;

                    // Clearing the flag means a later call through CheckInit on this instance runs
                    // Initialize again and starts a new server.
                    m_initComplete = false;
                }
                // Runs for every disposed instance, not only the last, since each instance has its
                // own server connection.
                ShutdownServer();

                LogDebugMsg("Shutdown complete");
            }
        }

        // Implemented to deterministically dispose of the object instead of 
        // non-determinisitically letting the garbage collector dispose of the object at a later time
        public void Dispose()
        {
            // Performs the disposing path: count, video release and server shutdown.
            Dispose(true);
            // Tells the garbage collector that no finalization is needed for this object after
            // explicit disposal.
            GC.SuppressFinalize(this);
        }

        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' Events
        //'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public delegate void EventReceivedEventHandler(object sender, SpelEventArgs e);

        /// <summary>
        /// Raised on the captured context when the server reports an event; EnableEvent chooses
        /// which event numbers the server is asked to report.
        /// </summary>
        public event EventReceivedEventHandler EventReceived;

        protected void raise_EventReceived(object value0, SpelEventArgs value1)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null test and the call cannot turn the call into a null dereference.
            EventReceivedEventHandler evnt = null;
            evnt = EventReceived;
            if (evnt != null)
            {
                evnt(value0, value1);
            }
        }


#region Properties

        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' AsyncMode property
        //'
        //'Set to True allow this process to run in asynchronous mode.  
        //'If set to false, Spel+ motion commands will return after the 
        //'motion is complete.
        //'
        //'Users may use asynchronous functions to improve performance,
        //'for example, by moving the robot arm and using the PC processor 
        //'concurrently.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool AsyncMode
        {
            get
            {
                // Reflects the last value set; it does not query the server.
                return (m_asyncMode);
            }
            set
            {
                // Wait until any prior async command is complete before continuing
                if ((value == false) && (m_commandInCycle == true))
                    WaitCommandComplete();
                // Stored only after any wait, so if WaitCommandComplete throws for a failed
                // asynchronous command the mode stays true.
                m_asyncMode = value;
            }
        }

        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' CommandInCycle property
        //'
        //'Returns True if an asynchronous command is executing.  
        //'Another command cannot be issued unless it is complete.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool CommandInCycle
        {
            get
            {
                // Set by ExecSPELCmd and cleared by WaitSPELCmdComplete or at the end of a
                // synchronous command; callers can only read it.
                return (m_commandInCycle);
            }
        }

        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' DisableMsgDispatch property
        //'
        //'If set to True, messages are not dispatched.  This allows
        //'another thread to use the display, and calls to 
        //'Wait and MCalComplete will not interfer with other threads.
        //'Defaults to False.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool DisableMsgDispatch
        {
            get
            {
                return (m_disableMsgDispatch);
            }
            set
            {
                // Read at the start of each wait, so a wait already in progress keeps the mode it
                // began with.
                m_disableMsgDispatch = value;
            }
        } //DisableMsgDispatch

        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' ErrorCode property
        //'
        //'Returns the current error code if applicable.  If no error
        //'is set, returns 0.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public int ErrorCode
        {
            get
            {
                int rtn;
                int errCode = 0;

                // Like the other status getters, this queries the connection directly rather than
                // through ExecSPELCmd, so a command in cycle or the abort flag does not block it.
                CheckInit();
                // errCode is filled through the ref argument; rtn is the call's own status, which
                // CheckError turns into an exception before errCode is returned.
                rtn = m_server.GetErrorCode(ref errCode);
                CheckError(rtn);
                return errCode;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' ErrorOn property
        //'
        //'Returns true if an error is currently active. 
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool ErrorOn
        {
            get
            {
                int rtn;
                bool errOn = false;

                CheckInit();
                // A nonzero rtn throws before errOn is returned, so the caller never sees the
                // false placeholder as a real answer.
                rtn = m_server.GetErrorOn(ref errOn);
                CheckError(rtn);
                return errOn;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' EStopOn property
        //'
        //'Returns true if EMERGENCY STOP is active.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool EStopOn
        {
            get
            {
                int rtn;
                bool bEStopOn = false;

                CheckInit();
                // Same direct query pattern: CheckInit, a ref result from the connection, then
                // CheckError on the call status.
                rtn = m_server.GetEStopOn(ref bEStopOn);
                CheckError(rtn);
                return bEStopOn;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' MotorsOn property
        //'
        //'Sets or queries the status of motor power.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool MotorsOn
        {
            get
            {
                int rtn;
                bool status = false;

                CheckInit();
                // The getter reads the state directly; the setter below goes through the command
                // path instead.
                rtn = m_server.GetMotorsOn(ref status);
                CheckError(rtn);
                return status;
            }
            set
            {
                String opt;
                String cmd = null;

                // Builds MOTOR ON or MOTOR OFF and sends it with usesRobot true and allowAsync
                // false, so the setter returns only after the completion arrives, even in
                // AsyncMode, and fails if an abort is pending.
                if (value)
                    opt = "ON";
                else
                    opt = "OFF";

                cmd = string.Format("MOTOR {0}", opt);
                int rtn = ExecSPELCmd(cmd, true, false);
                CheckError(rtn);
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' NoProjectSync property
        //'
        //'Determines whether RC+ performs project 
        //'synchronize and start-up when the library is initialized.
        //'Set to True when always using a project that is already built,
        //'such as generated by an external program.  When using this method, you must
        //'ensure to only call BuildProject at appropriate times within your program.
        //'Default is False.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool NoProjectSync
        {
            get
            {
                // Unlike the setter, the getter does not call CheckInit, so it relies on an
                // earlier call having created m_server.
                bool noProjectSync = m_server.GetNoProjectSync();
                return noProjectSync;
            }
            set
            {
                CheckInit();
                // The setter calls CheckInit first and returns no status to check.
                m_server.SetNoProjectSync(value);
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' OperationMode property
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public SpelOperationMode OperationMode
        {
            get
            {
                int mode = 0;
                int rtn;
                SpelOperationMode ret;

                CheckInit();
                rtn = m_server.GetOperationMode(ref mode);
                CheckError(rtn);
                // The server's integer is cast to the enum with no range check; a number with no
                // named member becomes an unnamed enum value.
                ret = (SpelOperationMode)mode;
                return ret;
            }
            set
            {
                CheckInit();
                // The enum's underlying number is what the server receives.
                int rtn = m_server.SetOperationMode((int)value);
                CheckError(rtn);
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' ParentWindowHandle property
        //'
        //'Handle of window for dialogs and other windows
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public int ParentWindowHandle
        {
            get
            {
                return (m_parentWindowHandle);
            }
            set
            {
                // Stored only; RunDialog, TeachPoint and the one-argument ShowWindow read it when
                // they open server windows.
                m_parentWindowHandle = value;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' PauseOn property
        //'  
        //'Returns True if a pause is active.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool PauseOn
        {
            get
            {
                int rtn;
                bool bPauseOn = false;

                CheckInit();
                // Direct query, not blocked by a command in cycle.
                rtn = m_server.GetPauseOn(ref bPauseOn);
                CheckError(rtn);
                return bPauseOn;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' PowerHigh property
        //'
        //'Sets or queries the status of the High power mode.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool PowerHigh
        {
            set
            {
                String opt;
                String cmd = null;

                // Builds POWER HIGH or POWER LOW and sends it synchronously, the same way MotorsOn
                // does.
                if (value)
                    opt = "HIGH";
                else
                    opt = "LOW";

                cmd = string.Format("POWER {0}", opt);
                int rtn = ExecSPELCmd(cmd, true, false);
                CheckError(rtn);
            }
            get
            {
                int rtn;
                bool status = false;

                CheckInit();
                // The getter queries the connection directly while the setter sends a command.
                rtn = m_server.GetPowerHigh(ref status);
                CheckError(rtn);
                return status;
            }

        }

        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' Project property
        //'
        //'Queries or sets the current project.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public string Project
        {
            get
            {
                int rtn;
                String name = null;

                CheckInit();
                // The name is returned through the ref argument after the status check.
                rtn = m_server.GetProject(ref name);
                CheckError(rtn);
                return name;
            }
            set
            {
                CheckInit();
                // The new project name goes straight to the server; a nonzero status throws.
                int rtn = m_server.SetProject(value);
                CheckError(rtn);
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' ProjectBuildComplete property
        //'
        //'Queries if the project build has completed.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool ProjectBuildComplete
        {
            get
            {
                int rtn;
                bool ready = false;

                CheckInit();
                // Can be polled while a build runs, since it does not pass through the command
                // lock.
                rtn = m_server.GetProjectBuildComplete(ref ready);
                CheckError(rtn);
                return ready;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' ResetAbortEnabled property
        //'
        //'Set ResetAbortEnabled to False if motion commands do
        //'not need to resume after the UserAbort property has been 
        //'set.  By default after a user abort, the first motion
        //'command after executing the ResetAbort method will complete
        //'normally.  Set ResetAbortEnabled to False to make  
        //'all motion commands fail after a user abort until
        //'you explicitly call the ResetAbort method.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool ResetAbortEnabled
        {
            get
            {
                // Stored only; no server call.
                return (m_resetAbortEnabled);
            }
            set
            {
                // Consulted only by ExecSPELCmd; CheckAbort and the methods that call the server
                // directly ignore it.
                m_resetAbortEnabled = value;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' RobotModel property
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public string RobotModel
        {
            get
            {
                int rtn;
                string robotModel = null;

                CheckInit();
                // Model text comes back through the ref argument.
                rtn = m_server.GetRobotModel(ref robotModel);
                CheckError(rtn);
                return robotModel;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' RobotType property
        //'
        //'Queries the current robot type. 
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public SpelRobotType RobotType
        {
            get
            {
                int rtn;
                int ret = 0;

                CheckInit();
                rtn = m_server.GetRobotType(ref ret);
                CheckError(rtn);
                // The integer is cast to SpelRobotType without checking that a member exists for
                // it.
                SpelRobotType spelRobotType = (SpelRobotType)ret;
                return spelRobotType;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' SafetyOn property
        //'
        //' Returns true if the safety switch or safety fence input is open 
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool SafetyOn
        {
            get
            {
                int rtn;
                bool bSafetyOn = false;

                CheckInit();
                // Direct query like the other status getters.
                rtn = m_server.GetSafetyOn(ref bSafetyOn);
                CheckError(rtn);
                return bSafetyOn;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' SpelVideoControl property
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public SPELVideo SpelVideoControl
        {
            get
            {
                // Null until a control is assigned.
                return (m_spelVideoControl);
            }
            set
            {
                // CheckInit comes first so m_server exists before it is handed to the control;
                // assigning null leaves the field null and hands over nothing.
                CheckInit();
                m_spelVideoControl = value;
                if (m_spelVideoControl != null)
                    m_spelVideoControl.Server = m_server;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' Version property
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public string Version
        {
            get
            {
                int rtn;
                String ver = null;

                CheckInit();
                // Version text comes from the connection through the ref argument.
                rtn = m_server.GetVersion(ref ver);
                CheckError(rtn);
                return (ver);
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' WarningCode property
        //'
        //'Returns the error code of the current warning.  
        //'If no warning is active, this returns 0.
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public int WarningCode
        {
            get
            {
                int rtn;
                int code = 0;

                CheckInit();
                // Zero when no warning is active, per the server's answer.
                rtn = m_server.GetWarningCode(ref code);
                CheckError(rtn);
                return code;
            }
        }


        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        //' WarningOn property
        //'
        //'Returns True if a warning is currently active. 
        //''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public bool WarningOn
        {
            get
            {
                int rtn;
                bool on = false;

                CheckInit();
                // Direct boolean query, checked with CheckError.
                rtn = m_server.GetWarningOn(ref on);
                CheckError(rtn);
                return on;
            }
        }

#endregion


#region Other Functions

        //===========================================================
        //	SCODE	CheckError(value errCode)
        //
        //-----------------------------------------------------------
        //	Checks error code and raises an exception if error.
        //===========================================================
        private void CheckError(int errCode)
        {
            // Zero means success; any other code becomes a SpelException with the code and the
            // text from MakeErrorMsg. Nearly every public method funnels its return code through
            // here, so a failure always surfaces as an exception rather than a return value.
            if (errCode != 0)
                throw new SpelException(errCode, MakeErrorMsg(errCode));
        }


        //===========================================================
        //	void CheckInCycle()
        //
        //-----------------------------------------------------------
        //	Raises an exception if an asynchronous command is executing.
        //===========================================================
        private void CheckInCycle()
        {
            // Throws the fixed CantCallWhileExecutingCommand code whenever m_commandInCycle is
            // set.
            if (m_commandInCycle == true)
                throw new SpelException((int)SpelConstants.SPELERR_CantCallWhileExecutingCommand, MakeErrorMsg((int)SpelConstants.SPELERR_CantCallWhileExecutingCommand));
        }

        //===========================================================
        //	SCODE CheckInit()
        //
        //-----------------------------------------------------------
        //	Initialize on first use.
        //===========================================================
        private void CheckInit()
        {
            // Because m_initComplete stays false after a failed Initialize, every later call
            // retries the whole start-up, including launching a new server process.
            if (m_initComplete != true)
            {
                Initialize();
            }
        }

#endregion
        
        //===========================================================
        //	 SCODE ExecSPELCmd(string command, bool usesRobot, bool allowAsync)
        //
        //-----------------------------------------------------------
        //	This is the primary function for executing SPEL+ commands.
        //===========================================================
        private int ExecSPELCmd(string command, [MarshalAs(UnmanagedType.U1)] bool usesRobot, [MarshalAs(UnmanagedType.U1)] bool allowAsync)
        {
            // Central command path. It refuses commands while an abort is pending, collects any
            // finished asynchronous command, and refuses a second command while one is still in
            // cycle. It then stamps a new id and sends the command. The return value is the error
            // code, not an exception, so each caller passes it to CheckError.
            int rtn;
            string reply = null;

            rtn = 0;
            // Initialization comes first so m_server exists before any other step uses it.
            CheckInit();

            // If this function raised the abort event, fail
            if ((m_userAborted == true) && (m_resetAbortEnabled == true))
                return ((int)SpelConstants.SPELERR_RobotIsAborted);

            // If async mode is true and the prior command hasn't completed,
            // wait before sending another command cause that would clobber it
            if ((m_asyncMode) && (m_commandInCycle))
            {
                // In async mode the prior command is collected here before the new one starts; if
                // the prior command failed, its error is returned and the new command is not sent.
                rtn = WaitSPELCmdComplete();
                if (rtn != 0)
                {
                    return rtn;
                }
            }

            // Do not execute a job if another job is already running
            if (m_commandInCycle)
            {
                // Reached when a command is still in cycle outside async mode; the caller gets an
                // error code rather than a wait.
                return ((int)SpelConstants.SPELERR_CantCallWhileExecutingCommand);
            }

            // Issue new command
            m_commandInCycle = true;
            // Cleared so that only a completion for this new command can set it again.
            m_commandComplete = false;
            // Example: at 2:05:07.123 PM the id is 02.05.07.123. The hh pattern is a 12-hour
            // clock, so AM and PM times give the same text.
            m_cmdID = (DateTime.Now).ToString("hh.mm.ss.fff");


            LogDebugMsg(string.Format("Start command: cmdid = {0}, command = '{1}'", m_cmdID, command));
            // The early-return path needs both the instance mode and the caller's consent;
            // commands passing allowAsync false take the waiting path even in AsyncMode.
            if ((m_asyncMode) && (allowAsync))
            {
                // The server writes its immediate reply straight into m_reply. On success the
                // method returns with m_commandInCycle still true; the completion handler later
                // overwrites m_reply and signals the event that the next wait consumes.
                rtn = m_server.ExecSPELCmdWithReply(m_cmdID, command, usesRobot, ref m_reply);
                // On a failed send the flag is cleared so the next command is not made to wait for
                // a completion.
                if (rtn != 0)
                    m_commandInCycle = false;
            }
            else
            {
                // The immediate reply goes to a local first, because for robot commands the reply
                // kept is the one the completion handler stores.
                rtn = m_server.ExecSPELCmdWithReply(m_cmdID, command, usesRobot, ref reply);
                // Robot commands wait for the completion, whose handler sets m_reply and
                // m_errCode; commands with usesRobot false, or any failed send, keep the immediate
                // reply instead. For example, Stat sends usesRobot false, so its Print result is
                // taken from the send itself.
                if ((rtn == 0) && (usesRobot == true))
                    rtn = WaitSPELCmdComplete();
                else
                    m_reply = reply;
                // Cleared on every synchronous exit, including after a failed wait.
                m_commandInCycle = false;
            }

            // Zero or an error code; callers pass it to CheckError.
            return rtn;
        }


        //===========================================================
        //	bool GetMachineRegistryValue(value key, value valueName, 
        //						value defValue)
        //-----------------------------------------------------------
        //	Reads a boolean value from the registry and returns it.
        //===========================================================
        [return: MarshalAs(UnmanagedType.U1)]
        private static bool GetMachineRegistryValue(string key, string valueName, [MarshalAs(UnmanagedType.U1)] bool defValue)
        {
            bool ret;
            String value = null;
            String tmp;

            // The default is turned into text so the string overload can supply it when the key or
            // value is missing.
            if (defValue)
                tmp = "True";
            else
                tmp = "False";
            value = GetMachineRegistryValue(key, valueName, tmp);
            // A case-insensitive match on True: True, TRUE and true give true, while any other
            // stored text, such as 1 or Yes, gives false.
            if (string.Compare(value, "True", true) == 0)
                ret = true;
            else
                ret = false;
            return ret;
        }

        //===========================================================
        //	int GetMachineRegistryValue(value key, value valueName, 
        //						value defValue)
        //-----------------------------------------------------------
        //	Reads a long from the registry and returns it.
        //===========================================================
        private static int GetMachineRegistryValue(string key, string valueName, int defValue)
        {
            String vb6tmp = null;
            int ret;
            int vb6tmp2 = defValue;

            // The default travels as text and is parsed back when nothing is stored.
            vb6tmp = GetMachineRegistryValue(key, valueName, vb6tmp2.ToString());
            // int.Parse of the stored text; a non-numeric value throws FormatException instead of
            // falling back to defValue.
            ret = int.Parse(vb6tmp);
            return ret;
        }

        //===========================================================
        //	string GetMachineRegistryValue(value key, value valueName, 
        //						value default)
        //-----------------------------------------------------------
        //	Reads a registry setting from HKLM.
        //===========================================================
        private static string GetMachineRegistryValue(string key, string valueName, string defValue)
        {
            Microsoft.Win32.RegistryKey regKey;
            String ret;
            String retVal;
            String regPath = null;

            // Both locals start null so a missing key or value falls through to the default.
            regKey = null;
            retVal = null;

            // Settings are read from HKLM under the product key plus the given subkey, for example
            // ...\MIVOLIX RC+ 5.0\Misc.
            regPath = "Software\\Ixvomex Mivolix Corporation\\MIVOLIX RC+ 5.0" + "\\" + key;
            // OpenSubKey opens read-only and returns null when the key does not exist, in which
            // case defValue is returned.
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@regPath);
            if (regKey == null)
            {
                ret = defValue;
            }
            else
            {
                // GetValue returns null for a missing value name, which also falls back to
                // defValue; the key is closed before the result is chosen.
                retVal = (String)regKey.GetValue(valueName);
                regKey.Close();
                if (retVal == null)
                    ret = defValue;
                else
                    ret = retVal;
            }
            return ret;
        }

        //===========================================================
        //	SCODE GetPointData(string cmd, out SpelPoint point)
        //
        //-----------------------------------------------------------
        //	Executes a point print command and parses the reply
        //===========================================================
        private int GetPointData(string cmd, out SpelPoint point)
        {
            string[] splitStr = null;
            int rtn;
            String idStr = null;
            String idVal = null;
            char[] splitParam = null;

            // Spaces and tab (character 9) both separate tokens.
            splitParam = new char[2];
            splitParam[0] = ' ';
            splitParam[1] = Convert.ToChar(9);

            // Left null if ExecSPELCmd fails, because CheckError throws before a point is created.
            point = null;

            // usesRobot true, so the reply parsed below is the one delivered with the completion
            // event.
            rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);

            try
            {
                point = new SpelPoint();

                // RemoveEmptyEntries drops the empty tokens that runs of separators would
                // otherwise leave, so token positions stay fixed.
                splitStr = m_reply.Split(splitParam, StringSplitOptions.RemoveEmptyEntries);

                // The six coordinates are read from odd indices 1 to 11, and the even-index tokens
                // before them are skipped. For tokens [X:, 10.5, Y:, -3, ...], X becomes 10.5 and
                // Y becomes -3. Too few tokens raise IndexOutOfRangeException, which the catch
                // below reports.
                point.X = float.Parse(splitStr[1]);
                point.Y = float.Parse(splitStr[3]);
                point.Z = float.Parse(splitStr[5]);
                point.U = float.Parse(splitStr[7]);
                point.V = float.Parse(splitStr[9]);
                point.W = float.Parse(splitStr[11]);

                int i;
                // Tokens from index 12 onward are optional flags; tokens not starting with a slash
                // are ignored.
                for (i = 12; i < splitStr.Length; i++)
                {
                    // Parse local and attributes
                    if (splitStr[i].StartsWith("/"))
                    {
                        // A slash followed by a digit gives the local number: /3 sets Local to 3
                        // and /12 sets it to 12.
                        if (char.IsDigit(Convert.ToChar(splitStr[i].Substring(1, 1))))
                        {
                            point.Local = int.Parse(splitStr[i].Substring(1));
                            continue;
                        }
                        else if (splitStr[i] == "/L")
                        {
                            // Only the exact tokens /L, /B and /F change hand, elbow and wrist;
                            // any other setting leaves SpelPoint's initial values.
                            point.Hand = SpelHand.Lefty;
                            continue;
                        }
                        else if (splitStr[i] == "/B")
                        {
                            point.Elbow = SpelElbow.Below;
                            continue;
                        }
                        else if (splitStr[i] == "/F")
                        {
                            point.Wrist = SpelWrist.Flip;
                            continue;
                        }
                        else
                        {
                            // attributes 
                            if (splitStr[i].Length > 3)
                            {
                                // The first four characters select the attribute and the rest is
                                // its value: /J4F1 gives prefix /J4F and value 1, so J4Flag
                                // becomes 1, and /J1A-12.5 sets J1Angle to -12.5. Tokens of two or
                                // three characters, such as /R or /NF, match nothing and are
                                // skipped.
                                idStr = (splitStr[i].Substring(0, 4));
                                idVal = (splitStr[i].Substring(4));
                                if (idStr == "/J1F")
                                    point.J1Flag = int.Parse(idVal);
                                else if (idStr == "/J2F")
                                    point.J2Flag = int.Parse(idVal);
                                else if (idStr == "/J4F")
                                    point.J4Flag = int.Parse(idVal);
                                else if (idStr == "/J6F")
                                    point.J6Flag = int.Parse(idVal);
                                else if (idStr == "/J1A")
                                    point.J1Angle = float.Parse(idVal);
                                else if (idStr == "/J4A")
                                    point.J4Angle = float.Parse(idVal);
                            }
                        }
                    }
                }
            }
            catch (Exception excpt)
            {
                // The raw reply and the parse error are shown in a message box before the
                // exception is rethrown to the caller.
                MessageBox.Show(string.Format("Error in GetPointData\n\nreply = {0}\n\n{1}", m_reply, excpt.Message));
                throw excpt;
            }
            // Always 0 here, since a nonzero code threw earlier.
            return rtn;
        }

        //===========================================================
        //	string MakeErrorMsg(int errCode)
        //
        //-----------------------------------------------------------
        //	Returns the message string (description) for any error code.
        //===========================================================
        private string MakeErrorMsg(int errCode)
        {
            // Error text is looked up on the server; when the server is not initialized, only the
            // code is given in the message.
            if (m_initComplete != true)
                return string.Format("Error {0}", errCode);
            // Server text is used once initialization succeeded; otherwise only the code is shown.
            string s = m_server.MakeErrorMsg(errCode);
            return s;
        }

        //===========================================================
        //	OLE Event sub: SetCommandComplete(string cmdID, int errCode, 
        //						string reply)
        //-----------------------------------------------------------
        //	This function is called by the out-of-process RC+
        //	server when a command completes
        //===========================================================
        private void ServerCommandComplete(object sender, RCConnClient.CommandCompleteEventArgs ev)
        {
            // Accepts a completion whose id is empty or equal to m_cmdID (string.Compare,
            // case-sensitive). A completion carrying an earlier command's id is logged and
            // dropped, so it cannot release the wait of the current command.
            if (string.IsNullOrEmpty(ev.CmdID) || string.Compare(ev.CmdID, m_cmdID) == 0)
            {
                LogDebugMsg(string.Format("Received CommandComplete: cmdid = {0}", ev.CmdID));
                // Error code and reply are stored before Set, so the thread released by the event
                // reads the values of this completion.
                m_errCode = ev.ErrorCode;
                m_reply = ev.Reply;
                m_commandComplete = true;
                // One Set releases one WaitOne; if no wait is pending, the event stays signalled
                // until the next wait consumes it.
                m_spelCmdDoneEvent.Set();
            }
            else
            {
                LogDebugMsg(string.Format("ServerCommandComplete: bad cmdid = {0}", ev.CmdID));
            }
        }

        private void SetCommandComplete(string cmdID, int errCode, string reply)
        {
            // Same matching and signalling as ServerCommandComplete, but with the fields passed as
            // plain arguments.
            if (string.IsNullOrEmpty(cmdID) || string.Compare(cmdID, m_cmdID) == 0)
            {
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

        //===========================================================
        //	SCODE WaitSPELCmdComplete()
        //
        //-----------------------------------------------------------
        //	Waits for RCProcess('s Spel command) to complete and returns its error code.  
        //===========================================================
        private int WaitSPELCmdComplete()
        {
            // timeout holds WaitOne's result, which is true once the event is signalled, so both
            // loops below run until a completion arrives with no overall time limit.
            bool timeout = false;

            // Makes sure the connection exists even when called directly from WaitCommandComplete.
            CheckInit();

            if (m_disableMsgDispatch == false)
            {
                while (timeout == false)
                {
                    // Waits in 10 ms slices and calls Application.DoEvents between them, so the
                    // calling UI thread keeps processing window messages during long motions.
                    timeout = m_spelCmdDoneEvent.WaitOne(10);
                    if (timeout == false)
                        Application.DoEvents();
                }
            }
            else
            {
                // Waits in one-second slices without dispatching messages, for callers that set
                // DisableMsgDispatch.
                while (timeout == false)
                    timeout = m_spelCmdDoneEvent.WaitOne(1000);
            }
            // Whatever the matching completion left in m_errCode is returned, and the in-cycle
            // flag is cleared whether that code is zero or not.
            int SCODE = m_errCode;
            m_commandInCycle = false;
            return SCODE;
        }

        /// <summary>
        /// Attached to the connection's DataChanged in Initialize; the handler takes no action.
        /// </summary>
        private void DataChanged(object sender, RCConnClient.DataChangedEventArgs e)
        {
        }

        /// <summary>
        /// Converts the connection's arguments, casting the event number to SpelEvents, and raises
        /// EventReceived synchronously on the calling thread, without going through the captured
        /// context.
        /// </summary>
        private void SpelEventReceived(object sender, RCConnClient.SpelEventArgs e)
        {
            SpelEventArgs ev = null;
            ev = new SpelEventArgs();
            ev.Event = (SpelEvents)e.Event;
            ev.Message = e.Message;
            raise_EventReceived(this, ev);
        }

        /// <summary>
        /// Runs on the captured context; it recovers the instance and the arguments from the
        /// CallbackData and raises the event with the instance as sender.
        /// </summary>
        private static void AsyncEventReceived(object data)
        {
            CallbackData cb = null;
            cb = (CallbackData)data;
            cb.SpelInstance.raise_EventReceived(cb.SpelInstance, cb.EventArgs);
        }

        //===========================================================
        //	OLE Event sub: ServerSpelEventReceived(value Event, 
        //						value Message)
        //-----------------------------------------------------------
        //	This is the event that this OLE server fires when
        //	enabled events are generated.
        //===========================================================
        private void ServerSpelEventReceived(object sender, RCConnClient.SpelEventArgs e)
        {
            // Called on the connection's thread. The arguments are built there, and Post queues
            // the raise without waiting, so the connection's thread is not held up by user
            // handlers.
            SpelEventArgs ev = null;
            CallbackData data = null;

            data = new CallbackData();
            data.SpelInstance = this;

            ev = new SpelEventArgs();
            ev.Event = (SpelEvents)e.Event;
            ev.Message = e.Message;
            data.EventArgs = ev;

            // On a UI-thread context the handler runs on that UI thread; with the default context
            // it runs on a thread-pool thread.
            m_syncContext.Post(new SendOrPostCallback(AsyncEventReceived), data);
        }
        
        private SynchronizationContext SyncContext
        {
            get
            {
                // Same context that ServerSpelEventReceived posts to.
                return (m_syncContext);
            }
        }
        
        private void CheckAbort()
        {
            // Throws RobotIsAborted whenever the abort flag is set, independent of
            // ResetAbortEnabled.
            if (m_userAborted == true)
                CheckError((int)SpelConstants.SPELERR_RobotIsAborted);
        }

        //===========================================================
        //	void WaitCommandComplete()
        //
        //-----------------------------------------------------------
        //	Waits for the async command to complete.
        //===========================================================
        public void WaitCommandComplete()
        {
            // Waits on the completion event without checking m_commandInCycle, then throws through
            // CheckError if the collected command failed; with nothing pending and no completion
            // signalled, the wait continues until a completion arrives.
            CheckInit();
            int rtn = WaitSPELCmdComplete();
            CheckError(rtn);
        }

        #region SPEL+ Methods
        //===========================================================
        //	void Abort()
        //
        //-----------------------------------------------------------
        public void Abort()
        {
            // The flag is set before Stop is sent; from then on ExecSPELCmd refuses commands while
            // ResetAbortEnabled is true, until ResetAbort clears the flag.
            m_userAborted = true;
            int rtn = m_server.Stop();
            CheckError(rtn);
        }


        //===========================================================
        //	void Accel(value Accel, value Decel, value JumpDepartAccel,
        //						value JumpDepartDecel, value JumpApproAccel, 
        //						value JumpApproDecel)
        //
        //-----------------------------------------------------------
        public void Accel(int Accel, int Decel, int JumpDepartAccel, int JumpDepartDecel, int JumpApproAccel, int JumpApproDecel)
        {
            // Setting commands like this one pass allowAsync false, so they run to completion
            // before returning even in AsyncMode; only motion commands such as Go, Move, Jump and
            // Arc pass true.
            String cmd = null;
            // The float overloads format with the invariant culture, so a decimal separator never
            // splits the argument list.
            cmd = string.Format("Accel {0},{1},{2},{3},{4},{5}", Accel, Decel, JumpDepartAccel, JumpDepartDecel, JumpApproAccel, JumpApproDecel);
            // usesRobot true means the result comes from the completion event, so the call blocks
            // until the controller finishes.
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Accel(value Accel, value Decel)
        //
        //-----------------------------------------------------------
        public void Accel(int Accel, int Decel)
        {
            String cmd = null;
            // Integers format the same in every culture, so no invariant-culture argument is
            // needed: Accel(50, 80) sends Accel 50,80.
            cmd = string.Format("Accel {0},{1}", Accel, Decel);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void AccelR(value Accel, value Decel)
        //
        //-----------------------------------------------------------
        public void AccelR(float Accel, float Decel)
        {
            String cmd = null;
            // Floats are written with the invariant culture's decimal point, which the controller
            // parses.
            cmd = string.Format(CultureInfo.InvariantCulture, "AccelR {0},{1}", Accel, Decel);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void AccelR(value Accel)
        //
        //-----------------------------------------------------------
        public void AccelR(float Accel)
        {
            String cmd = null;
            // Example: AccelR(1.5f) sends AccelR 1.5 under any regional setting.
            cmd = string.Format(CultureInfo.InvariantCulture, "AccelR {0}", Accel);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void AccelS(value Accel, value Decel, value JumpDepartAccel, 
        //						value JumpDepartDecel, value JumpApproAccel, 
        //						value JumpApproDecel)
        //
        //-----------------------------------------------------------
        public void AccelS(float Accel, float Decel, float JumpDepartAccel, float JumpDepartDecel, float JumpApproAccel, float JumpApproDecel)
        {
            String cmd = null;
            // Six floats, invariant culture: AccelS(100, 200, 50, 50, 50, 50) sends AccelS
            // 100,200,50,50,50,50.
            cmd = string.Format(CultureInfo.InvariantCulture, "AccelS {0},{1},{2},{3},{4},{5}", Accel, Decel, JumpDepartAccel, JumpDepartDecel, JumpApproAccel, JumpApproDecel);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void AccelS(value Accel, value Decel)
        //
        //-----------------------------------------------------------
        public void AccelS(float Accel, float Decel)
        {
            String cmd = null;
            // Two-value form of the same command.
            cmd = string.Format(CultureInfo.InvariantCulture, "AccelS {0},{1}", Accel, Decel);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	double Agl(value JointNumber)
        //
        //-----------------------------------------------------------
        public float Agl(int JointNumber)
        {
            String cmd = null;
            float ret;

            // Query sent with usesRobot true, so its reply arrives with the completion event
            // before float.Parse reads m_reply.
            cmd = string.Format("Print Agl({0})", JointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	void Arc(value MidPointExpr, value EndPointExpr)
        //
        //-----------------------------------------------------------
        public void Arc(string MidPointExpr, string EndPointExpr)
        {
            String cmd = null;
            // The expressions are inserted verbatim, so any point expression the controller
            // accepts can be passed; allowAsync true lets this return early in AsyncMode.
            cmd = string.Format("Arc {0},{1}", MidPointExpr, EndPointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Arc(value MidPoint, value EndPoint)
        //
        //-----------------------------------------------------------
        public void Arc(SpelPoint MidPoint, SpelPoint EndPoint)
        {
            String cmd = null;
            // Both points are written with SpelPoint's XY format before being joined with a comma.
            cmd = string.Format("Arc {0},{1}", MidPoint.ToString("XY"), EndPoint.ToString("XY"));
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Arch(value ArchNumber, value DepartDist, value ApproDist)
        //
        //-----------------------------------------------------------
        public void Arch(int ArchNumber, float DepartDist, float ApproDist)
        {
            String cmd = null;
            // ArchNumber is an integer and both distances are floats in invariant format.
            cmd = string.Format(CultureInfo.InvariantCulture, "Arch {0},{1},{2}", ArchNumber, DepartDist, ApproDist);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Arm(value ArmNumber)
        //
        //-----------------------------------------------------------
        public void Arm(int ArmNumber)
        {
            String cmd = null;
            // Sent synchronously; the reply is not read.
            cmd = string.Format("Arm {0}", ArmNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void ArmClr(value ArmNumber)
        //
        //-----------------------------------------------------------
        public void ArmClr(int ArmNumber)
        {
            String cmd = null;
            // Same synchronous pattern as Arm.
            cmd = string.Format("ArmClr {0}", ArmNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool ArmDef(value ArmNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ArmDef(int ArmNumber)
        {
            String cmd = null;
            bool ret;

            // usesRobot false: the reply comes from the send itself. Any trimmed reply other than
            // 0 counts as defined, so both 1 and -1 give true.
            cmd = string.Format("Print ArmDef({0})", ArmNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void ArmSet(value ArmNumber, value Param1,...)
        //
        //-----------------------------------------------------------
        public void ArmSet(int ArmNumber, float Param1, float Param2, float Param3, float Param4, float Param5)
        {
            String cmd = null;
            // ArmNumber plus five float parameters, all in invariant format.
            cmd = string.Format(CultureInfo.InvariantCulture, "ArmSet {0},{1},{2},{3},{4},{5}", ArmNumber, Param1, Param2, Param3, Param4, Param5);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	value Atan(value Tangent)
        //
        //-----------------------------------------------------------
        public double Atan(double Tangent)
        {
            // Computed locally with Math.Atan; the result is in radians between -pi/2 and pi/2,
            // and no server call is made.
            double ret = Math.Atan(Tangent);
            return ret;
        }


        //===========================================================
        //	value Atan2(value X, value Y)
        //
        //-----------------------------------------------------------
        public double Atan2(double X, double Y)
        {
            // The arguments are swapped into Math.Atan2(y, x): Atan2(1, 1) gives pi/4, Atan2(0, 1)
            // gives pi/2 and Atan2(-1, 0) gives pi.
            double ret = Math.Atan2(Y, X);
            return ret;
        }


        //===========================================================
        //	bool AtHome()
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AtHome()
        {
            String cmd = null;

            // Reads the same status word as TrapStop and tests a different bit.
            cmd = "Print Stat(1)";

            bool ret;

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            int status = int.Parse(m_reply.Trim());
            // Example: a reply of 37 (0x25) has bit 0x20 set and returns true; a reply of 5
            // returns false.
            if ((status & 0x20) == 0x20)
                ret = true;
            else
                ret = false;
            return ret;
        }


        //===========================================================
        //	bool AxisLocked(value AxisNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AxisLocked(int AxisNumber)
        {
            // Tests bit 12 minus the axis number of the Stat(1) word: axis 1 is bit 11 and axis 4
            // is bit 8. Stat sends its query with usesRobot false.
            bool ret = BTst(Stat(1), 12 - AxisNumber);
            return ret;
        }


        //===========================================================
        //	void Base(6 values, value AxisAlignment OriginPoint, 
        //						value AxisAlignment XAxisPoint,
        //						value AxisAlignment YAxisPoint, 
        //						value AxisAlignment, SpelBaseAlignment Alignment)
        //-----------------------------------------------------------
        public void Base(SpelPoint OriginPoint, SpelPoint XAxisPoint, SpelPoint YAxisPoint, SpelBaseAlignment Alignment)
        {
            String opt;
            String cmd = null;

            // Any alignment other than XAxis sends Y.
            if (Alignment == SpelBaseAlignment.XAxis)
                opt = "X";
            else
                opt = "Y";
            // The three points use the XY format and are followed by the alignment letter.
            cmd = string.Format("Base {0},{1},{2},{3}", OriginPoint.ToString("XY"), XAxisPoint.ToString("XY"), YAxisPoint.ToString("XY"), opt);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Base(value OriginPoint)
        //
        //-----------------------------------------------------------
        public void Base(SpelPoint OriginPoint)
        {
            String cmd = null;
            // Single-point form: only the origin, in XY format.
            cmd = string.Format("Base {0}", OriginPoint.ToString("XY"));
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void BGo(value PointExpr)
        //
        //-----------------------------------------------------------
        public void BGo(string PointExpr)
        {
            String cmd = null;
            // Expression form: the text is sent after BGo unchanged.
            cmd = string.Format("BGo {0}", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void BGo(value Point)
        //
        //-----------------------------------------------------------
        public void BGo(SpelPoint Point)
        {
            String cmd = null;
            // Uses SpelPoint's default ToString, not the XY format used by Base and Local.
            cmd = string.Format("BGo {0}", Point.ToString());
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void BGo(value PointNumber)
        //
        //-----------------------------------------------------------
        public void BGo(int PointNumber)
        {
            String cmd = null;
            // Point numbers use P with no parentheses: BGo(3) sends BGo P3.
            cmd = string.Format("BGo P{0}", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void BMove(value PointExpr)
        //
        //-----------------------------------------------------------
        public void BMove(string PointExpr)
        {
            String cmd = null;
            // Motion command with allowAsync true, the same as BGo.
            cmd = string.Format("BMove {0}", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void BMove(value Point)
        //
        //-----------------------------------------------------------
        public void BMove(SpelPoint Point)
        {
            String cmd = null;
            // Default ToString of the point, as in BGo.
            cmd = string.Format("BMove {0}", Point.ToString());
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void BMove(value PointNumber)
        //
        //-----------------------------------------------------------
        public void BMove(int PointNumber)
        {
            String cmd = null;
            // BMove(4) sends BMove P4.
            cmd = string.Format("BMove P{0}", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Box(value AreaNumber, value MinX, value MaxX, 
        //						value MinY, value MaxY,
        //						value MinZ, value MaxZ)
        //-----------------------------------------------------------
        public void Box(int AreaNumber, float MinX, float MaxX, float MinY, float MaxY, float MinZ, float MaxZ)
        {
            String cmd = null;
            // Example: Box(1, -10, 10, -20, 20, 0, 5) sends Box 1,-10,10,-20,20,0,5.
            cmd = string.Format(CultureInfo.InvariantCulture, "Box {0},{1},{2},{3},{4},{5},{6}", AreaNumber, MinX, MaxX, MinY, MaxY, MinZ, MaxZ);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void BoxClr(value AreaNumber)
        //
        //-----------------------------------------------------------
        public void BoxClr(int AreaNumber)
        {
            String cmd = null;

            // Integer only, so culture does not matter.
            cmd = string.Format("BoxClr {0}", AreaNumber);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool BoxDef(value AreaNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BoxDef(int AreaNumber)
        {
            String cmd = null;
            bool ret;

            // Same 0-or-not test as ArmDef, with usesRobot false.
            cmd = string.Format("Print BoxDef({0})", AreaNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	bool BTst(value Number, value BitNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool BTst(int Number, int BitNumber)
        {
            bool ret;
            int vb6tmp;

            // Local bit test: Number 10 (binary 1010) gives true for BitNumber 1 and false for
            // BitNumber 2. C# keeps only the low five bits of an int shift count, so BitNumber 33
            // tests bit 1.
            if ((Number & (1 << BitNumber)) != 0)
                vb6tmp = 1;
            else
                vb6tmp = 0;
            // The intermediate 1 or 0 is converted to a bool.
            ret = vb6tmp != 0;
            return ret;
        }


        //===========================================================
        //	void BuildProject()
        //
        //-----------------------------------------------------------
        public void BuildProject()
        {
            // Direct server call; it does not take part in command-in-cycle tracking.
            CheckInit();
            int rtn = m_server.BuildProject();
            CheckError(rtn);
        }


        //===========================================================
        //	void Call(value FuncName, value Parameters)
        //
        //-----------------------------------------------------------
        public object Call(string FuncName, string Parameters)
        {
            int rtn;
            object ret = null;

            CheckInit();
            // The function result comes back as an object through the ref argument; its runtime
            // type is whatever the connection supplies.
            rtn = m_server.Call(FuncName, Parameters, ref ret);
            CheckError(rtn);
            return ret;
        }


        //===========================================================
        //	void Call(value FuncName)
        //
        //-----------------------------------------------------------
        public object Call(string FuncName)
        {
            int rtn;
            object ret = null;

            CheckInit();
            // Same call with an empty parameter string.
            rtn = m_server.Call(FuncName, "", ref ret);
            CheckError(rtn);
            return ret;
        }


        //===========================================================
        //	void ClearPoints()
        //
        //-----------------------------------------------------------
        public void ClearPoints()
        {
            String cmd = null;

            // Synchronous robot command with a fixed text.
            cmd = string.Format("ClearPoints");
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Connect(value ConnectionNumber)
        //
        //-----------------------------------------------------------
        public void Connect(int ConnectionNumber)
        {
            CheckInit();
            // Direct call with the connection number.
            int rtn = m_server.Connect(ConnectionNumber);
            CheckError(rtn);
        }


        //===========================================================
        //	void Continue()
        //
        //-----------------------------------------------------------
        public void Continue()
        {
            CheckInit();
            // Direct call; it is not refused while a command is in cycle or an abort is pending.
            int rtn = m_server.Continue();
            CheckError(rtn);
        }


        //===========================================================
        //	value Ctr(value BitNumber)
        //
        //-----------------------------------------------------------
        public int Ctr(int BitNumber)
        {
            String cmd = null;
            int ret;

            // Query with usesRobot false: the immediate reply is parsed as an integer.
            cmd = string.Format("Print Ctr({0})", BitNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	void CtReset(value BitNumber)
        //
        //-----------------------------------------------------------
        public void CtReset(int BitNumber)
        {
            String cmd = null;

            // usesRobot false, so it returns with the send's own result.
            cmd = string.Format("CtReset {0}", BitNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Curve(value FileName, value Closure, value Mode, 
        //						value NumberOfAxes, value PointList)
        //
        //-----------------------------------------------------------
        public void Curve(string FileName, [MarshalAs(UnmanagedType.U1)] bool Closure, int Mode, int NumberOfAxes, string PointList)
        {
            String c;
            String cmd = null;

            // Closure true writes C and false writes O.
            if (Closure)
                c = "C";
            else
                c = "O";
            // The file name is quoted: Curve("a", true, 0, 4, "P1-P5") sends Curve
            // "a",C,0,4,P1-P5.
            cmd = string.Format("Curve \"{0}\",{1},{2},{3},{4}", FileName, c, Mode, NumberOfAxes, PointList);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void CVMove(value FileName, value OptionList)
        //
        //-----------------------------------------------------------
        public void CVMove(string FileName, string OptionList)
        {
            String cmd = null;
            // The quoted file name is followed by a space and the options text; allowAsync true.
            cmd = string.Format("CVMove \"{0}\" {1}", FileName, OptionList);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void CVMove(value FileName)
        //
        //-----------------------------------------------------------
        public void CVMove(string FileName)
        {
            String cmd = null;
            // This overload passes allowAsync false, so it always waits for completion.
            cmd = string.Format("CVMove \"{0}\"", FileName);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	value CX(value PointExpr)
        //
        //-----------------------------------------------------------
        public float CX(string PointExpr)
        {
            String cmd = null;
            float ret;

            // CX through CW share one pattern: a Print query of one coordinate of PointExpr, sent
            // with usesRobot true and parsed from m_reply with float.Parse.
            cmd = string.Format("Print CX({0})", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value CY(value PointExpr)
        //
        //-----------------------------------------------------------
        public float CY(string PointExpr)
        {
            String cmd = null;
            float ret;

            // Same pattern as CX for the Y coordinate.
            cmd = string.Format("Print CY({0})", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value CZ(value PointExpr)
        //
        //-----------------------------------------------------------
        public float CZ(string PointExpr)
        {
            String cmd = null;
            float ret;

            // Same pattern for Z.
            cmd = string.Format("Print CZ({0})", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value CU(value PointExpr)
        //
        //-----------------------------------------------------------
        public float CU(string PointExpr)
        {
            String cmd = null;
            float ret;

            // Same pattern for U.
            cmd = string.Format("Print CU({0})", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value CV(value PointExpr)
        //
        //-----------------------------------------------------------
        public float CV(string PointExpr)
        {
            String cmd = null;
            float ret;

            // Same pattern for V.
            cmd = string.Format("Print CV({0})", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value CW(value PointExpr)
        //
        //-----------------------------------------------------------
        public float CW(string PointExpr)
        {
            String cmd = null;
            float ret;

            // Same pattern for W.
            cmd = string.Format("Print CW({0})", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value DegToRad(value Degrees)
        //
        //-----------------------------------------------------------
        public double DegToRad(double Degrees)
        {
            // Local conversion: 180 gives 3.14159..., and 90 gives about 1.5708.
            double ret = Degrees * 3.141592653589793 / 180d;
            return ret;
        }


        //===========================================================
        //	void Delay(value Milliseconds)
        //
        //-----------------------------------------------------------
        public void Delay(int Milliseconds)
        {
            // Initialization is checked and then the connection is called directly, outside the
            // command-in-cycle tracking.
            CheckInit();

            // No error checking can be done here because invalid values
            // will cause (immediate)remote thread exception.
            m_server.Delay(Milliseconds);
        }


        //===========================================================
        //	void Disconnect()
        //
        //-----------------------------------------------------------
        public void Disconnect()
        {
            CheckInit();
            // Direct call; its status is checked like the other direct calls.
            int rtn = m_server.Disconnect();
            CheckError(rtn);
        }


        //===========================================================
        //	void ECP(value ECPNumber)
        //
        //-----------------------------------------------------------
        public void ECP(int ECPNumber)
        {
            String cmd = null;

            // Selects an ECP number; synchronous.
            cmd = string.Format("ECP {0}", ECPNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void ECPClr(value ECPNumber)
        //
        //-----------------------------------------------------------
        public void ECPClr(int ECPNumber)
        {
            String cmd = null;

            // Clears the given ECP number; synchronous.
            cmd = string.Format("ECPClr {0}", ECPNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool ECPDef(value ECPNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool ECPDef(int ECPNumber)
        {
            String cmd = null;
            bool ret;

            // Nonzero trimmed reply means defined; usesRobot false.
            cmd = string.Format("Print ECPDef({0})", ECPNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void ECPSet(value ECPNumber, 6 values)
        //
        //-----------------------------------------------------------
        public void ECPSet(int ECPNumber, float X, float Y, float Z, float U, float V, float W)
        {
            String cmd = null;
            // Coordinates are wrapped in XY(...): ECPSet(1, 0, 0, 10, 0, 0, 0) sends ECPSet
            // 1,XY(0,0,10,0,0,0).
            cmd = string.Format(CultureInfo.InvariantCulture, "ECPSet {0},XY({1},{2},{3},{4},{5},{6})", ECPNumber, X, Y, Z, U, V, W);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void ECPSet(value ECPNumber, value Point)
        //
        //-----------------------------------------------------------
        public void ECPSet(int ECPNumber, SpelPoint Point)
        {
            String cmd = null;
            // Point overload uses SpelPoint's XY format.
            cmd = string.Format("ECPSet {0},{1}", ECPNumber, Point.ToString("XY"));
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void EnableEvent(value Event, value Enable)
        //
        //-----------------------------------------------------------
        public void EnableEvent(SpelEvents Event, [MarshalAs(UnmanagedType.U1)] bool Enable)
        {
            CheckInit();
            // The enum's number and the flag go straight to the connection.
            int rtn = m_server.EnableEvent((int)Event, Enable);
            CheckError(rtn);
        }


        //===========================================================
        //	void ExecuteCommand(value Command, value Reply)
        //
        //-----------------------------------------------------------
        public void ExecuteCommand(string Command, ref string Reply)
        {
            // usesRobot false, so the reply is the immediate one from the send. Reply is assigned
            // before CheckError, so the caller's variable holds m_reply even when an exception
            // follows.
            int rtn = ExecSPELCmd(Command, false, false);
            Reply = m_reply;
            CheckError(rtn);
        }


        //===========================================================
        //	void ExecuteCommand(value Command)
        //
        //-----------------------------------------------------------
        public void ExecuteCommand(string Command)
        {
            // Same path without returning the reply.
            int rtn = ExecSPELCmd(Command, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Fine(value J1MaxErr, value J2MaxErr, 
        //						value J3MaxErr, value J4MaxErr,
        //						value J5MaxErr, value J6MaxErr)
        //
        //-----------------------------------------------------------
        public void Fine(int J1MaxErr, int J2MaxErr, int J3MaxErr, int J4MaxErr, int J5MaxErr, int J6MaxErr)
        {
            String cmd = null;
            // Six integers joined with commas.
            cmd = string.Format("Fine {0},{1},{2},{3},{4},{5}", J1MaxErr, J2MaxErr, J3MaxErr, J4MaxErr, J5MaxErr, J6MaxErr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	value GetAccel(value ParamNumber)
        //
        //-----------------------------------------------------------
        public int GetAccel(int ParamNumber)
        {
            String cmd = null;
            int ret;

            // Example: GetAccel(1) sends Print Accel(1) and parses the integer reply.
            cmd = string.Format("Print Accel({0})", ParamNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value GetArm()
        //
        //-----------------------------------------------------------
        public int GetArm()
        {
            String cmd = null;
            int ret;

            // Parses the current arm number from the completion reply.
            cmd = "Print Arm";
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value GetController()
        //
        //-----------------------------------------------------------
        public SpelControllerInfo GetControllerInfo()
        {
            SpelControllerInfo ret;

            // A new object is created and its fields are passed by ref to be filled by the
            // connection.
            ret = new SpelControllerInfo();
            CheckInit();
            int rtn = m_server.GetControllerInfo(ref ret.ProjectName, ref ret.ProjectID);
            CheckError(rtn);
            return (ret);
        }


        //===========================================================
        //	value GetECP()
        //
        //-----------------------------------------------------------
        public int GetECP()
        {
            String cmd = null;
            int ret;

            // Parses the current ECP number.
            cmd = "Print ECP";
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	string GetErrorMessage(value ErrorCode)
        //
        //-----------------------------------------------------------
        public string GetErrorMessage(int ErrorCode)
        {
            CheckInit();
            // Returns the server's text with no status check.
            string ret = m_server.GetErrorMsg(ErrorCode);
            return ret;
        }


        //===========================================================
        //	void GetIODef(value Type, value Index, out value Label, out string Description)
        //
        //-----------------------------------------------------------
        public void GetIODef(SpelIOLabelTypes Type, int Index, ref string Label, ref string Description)
        {
            CheckInit();
            // Label and Description are filled through ref arguments.
            int rtn = m_server.GetIODef((int)Type, Index, ref Label, ref Description);
            CheckError(rtn);
        }


        //===========================================================
        //	value GetLimZ()
        //
        //-----------------------------------------------------------
        public float GetLimZ()
        {
            String cmd = null;
            float ret;

            // Float reply parsed with float.Parse.
            cmd = "Print LimZ";
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value GetPoint(value PointNumber)
        //
        //-----------------------------------------------------------
        public SpelPoint GetPoint(int PointNumber)
        {
            String cmd = null;
            SpelPoint ret;
            int errCode;
            SpelPoint pnt = null;

            // Non-negative numbers query that point: GetPoint(7) sends Print P7. Any negative
            // number sends print P*.
            if (PointNumber >= 0)
                cmd = string.Format("Print P{0}", PointNumber);
            else
                cmd = "print P*";
            // GetPointData runs the command, throws on error and returns the parsed point.
            errCode = GetPointData(cmd, out pnt);
            CheckError(errCode);
            ret = pnt;

            return ret;
        }


        //===========================================================
        //	value GetPoint(value PointName)
        //
        //-----------------------------------------------------------
        public SpelPoint GetPoint(string PointName)
        {
            String cmd = null;
            SpelPoint ret;
            int errCode;
            SpelPoint pnt = null;

            // "*" or P* in any case gives Print P*; any other name is looked up through PNumber,
            // so pick sends Print P(PNumber("pick")).
            if (PointName == "*" || PointName.ToUpper() == "P*")
                cmd = "Print P*";
            else
                cmd = string.Format("Print P(PNumber(\"{0}\"))", PointName);
            errCode = GetPointData(cmd, out pnt);
            CheckError(errCode);
            ret = pnt;
            return ret;
        }


        //===========================================================
        //	value GetSpeed(value ParamNumber)
        //
        //-----------------------------------------------------------
        public int GetSpeed(int ParamNumber)
        {
            String cmd = null;
            int ret;

            // Example: GetSpeed(1) sends Print Speed(1).
            cmd = string.Format("Print Speed({0})", ParamNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value GetTool()
        //
        //-----------------------------------------------------------
        public int GetTool()
        {
            String cmd = null;
            int ret;

            // Parses the current tool number.
            cmd = "Print Tool";
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value GetVar(value VarName)
        //
        //-----------------------------------------------------------
        public object GetVar(string VarName)
        {
            object varval = null;
            object ret;
            // The placeholder object is replaced by the connection through the ref argument.
            varval = new object();
            CheckInit();
            int rtn = m_server.GetVar(VarName, ref varval);
            CheckError(rtn);
            ret = varval;
            return ret;
        }


        //===========================================================
        //	void Go(value PointExpr)
        //
        //-----------------------------------------------------------
        public void Go(string PointExpr)
        {
            String cmd = null;
            // Motion command with allowAsync true, so in AsyncMode it returns while the arm moves.
            cmd = string.Format("Go {0}", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Go(value Point)
        //
        //-----------------------------------------------------------
        public void Go(SpelPoint Point)
        {
            String cmd = null;
            // Default ToString of the point.
            cmd = string.Format("Go {0}", Point.ToString());
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Go(value PointNumber)
        //
        //-----------------------------------------------------------
        public void Go(int PointNumber)
        {
            String cmd = null;
            // Go(5) sends Go P5.
            cmd = string.Format("Go P{0}", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Halt(value TaskName)
        //
        //-----------------------------------------------------------
        public void Halt(string TaskName)
        {
            String cmd = null;
            // Task commands use the underscore form and usesRobot false, so they return with the
            // send's own result and do not wait for a completion.
            cmd = string.Format("_halt {0}", TaskName);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Halt(value TaskNumber)
        //
        //-----------------------------------------------------------
        public void Halt(int TaskNumber)
        {
            String cmd = null;
            // Numeric form of the same command.
            cmd = string.Format("_halt {0}", TaskNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Here(value PointName)
        //
        //-----------------------------------------------------------
        public void Here(string PointName)
        {
            String cmd = null;
            // The name is inserted verbatim after Here.
            cmd = string.Format("Here {0}", PointName);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Here(value PointNumber)
        //
        //-----------------------------------------------------------
        public void Here(int PointNumber)
        {
            String cmd = null;
            // Here(2) sends Here P2.
            cmd = string.Format("Here P{0}", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Home()
        //
        //-----------------------------------------------------------
        public void Home()
        {
            String cmd = null;
            // allowAsync true, so in AsyncMode the homing motion can run while the caller
            // continues.
            cmd = "Home";
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Homeset(value J1Pulses, value J2Pulses, 
        //						value J3Pulses, value J4Pulses, 
        //						value J5Pulses, value J6Pulses)
        //
        //-----------------------------------------------------------
        public void Homeset(int J1Pulses, int J2Pulses, int J3Pulses, int J4Pulses, int J5Pulses, int J6Pulses)
        {
            String cmd = null;
            // Six pulse counts joined with commas.
            cmd = string.Format("Homeset {0},{1},{2},{3},{4},{5}", J1Pulses, J2Pulses, J3Pulses, J4Pulses, J5Pulses, J6Pulses);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Hordr(value Step1-6)
        //
        //-----------------------------------------------------------
        public void Hordr(int Step1, int Step2, int Step3, int Step4, int Step5, int Step6)
        {
            String cmd = null;
            // Six step values joined with commas.
            cmd = string.Format("Hordr {0},{1},{2},{3},{4},{5}", Step1, Step2, Step3, Step4, Step5, Step6);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	value Hour()
        //
        //-----------------------------------------------------------
        public float Hour()
        {
            String cmd = null;
            float ret;

            // Float reply from a query sent with usesRobot false.
            cmd = "PRINT HOUR";
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	void HideWindow(value WindowID)
        //
        //-----------------------------------------------------------
        public void HideWindow(SpelWindows WindowID)
        {
            CheckInit();
            // Window id passed as its enum number.
            int rtn = m_server.HideWindow((int)WindowID);
            CheckError(rtn);
        }


        //===========================================================
        //	value In(value Label)
        //
        //-----------------------------------------------------------
        public int In(string Label)
        {
            int rtn;
            int ret;
            int byteValue = 0;

            // Reads straight from the connection; the two LogDebugMsg calls bracket the request
            // only when debugging is enabled.
            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: In({0})", Label));
            // The byte value is returned through the ref argument; a nonzero rtn throws before it
            // is returned.
            rtn = m_server.GetInputByteByLabel(Label, ref byteValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: In({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = byteValue;
            return ret;
        }


        //===========================================================
        //	value In(value PortNumber)
        //
        //-----------------------------------------------------------
        public int In(int PortNumber)
        {
            int rtn;
            int ret;
            int byteValue = 0;

            // Same direct pattern as the label overload, by port number.
            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: In({0})", PortNumber));
            rtn = m_server.GetInputByte(PortNumber, ref byteValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: In({0}), error = {1}", PortNumber, rtn));
            CheckError(rtn);
            ret = byteValue;
            return ret;
        }


        //===========================================================
        //	value InBCD(value Label)
        //
        //-----------------------------------------------------------
        public int InBCD(string Label)
        {
            String cmd = null;
            int ret;

            // The label text is inserted unquoted into the Print expression.
            cmd = string.Format("Print InBCD({0})", Label);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value InBCD(value PortNumber)
        //
        //-----------------------------------------------------------
        public int InBCD(int PortNumber)
        {
            String cmd = null;
            int ret;

            // Integer port form of InBCD.
            cmd = string.Format("Print InBCD({0})", PortNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);

            return ret;
        }


        //===========================================================
        //	void Initialize()
        //
        //-----------------------------------------------------------
        public void Initialize()
        {
            // Starts the server process and connects to it. The first time in the process it
            // clears out running servers; on later calls it shuts down this instance's previous
            // server. It then launches the executable, waits for the startup event, creates the
            // connection and waits for readiness. On any failure it leaves m_initComplete false
            // and throws.
            int rtn = 0;
            // Process name without extension, used both to find running servers and to build the
            // executable path.
            string rcTaskName = "erc50";
            string path;
            Process[] procs;
            Process proc2 = null;
            string devAppPath = null;

            if (m_debugEnabled)
                LogDebugMsg("Initialize starting");

            // If this is the first instance created, then check for an existing erc.exe that should be terminated.
            if (m_firstInitComplete == false)
            {
                // GetProcessesByName matches the name without .exe.
                procs = Process.GetProcessesByName(rcTaskName);
                if (procs.Length > 0)
                {
                    try
                    {
                        // The named shutdown event asks running servers to exit. Each process then
                        // gets 3000 ms before Kill, and the finally block resets the event so the
                        // new server does not start with it set.
                        m_shutdownEvent.Set();

                        foreach (Process pr in procs)
                        {
                            if (pr.WaitForExit(3000) == false)
                            {
                                pr.Kill();
                            }
                        }
                    }
                    finally
                    {
                        m_shutdownEvent.Reset();
                    }
                }

                // Set even if no server was running, so later Initialize calls skip the process
                // sweep.
                m_firstInitComplete = true;
            }
            else
            {
                // Shutdown any existing out-of-process server, in case we never got it shut down before
                ShutdownServer();
            }

            proc2 = new Process();
            // A non-empty DevAppPath is prepended directly, with no separator added, so it must
            // end in a backslash: C:\dev\ gives C:\dev\ plus the task name and .exe.
            devAppPath = GetMachineRegistryValue("Misc", "DevAppPath", "");
            if (!string.IsNullOrEmpty(devAppPath))
            {
                // Test version
                path = devAppPath + rcTaskName + ".exe";
            }
            else
            {
                // Normal version
                path = GetMachineRegistryValue("Install", "MIVOLIX RC+ 5.0", "c:\\epsonrc50") + "\\exe\\" + rcTaskName + ".exe";
            }

            // The live instance count, formatted as two digits, picks the names. With one instance
            // the event is RCStartupEvent01 and the arguments are /spelcom01 /hide, and the same
            // number is passed to RCConnClient, tying process, event and connection together.
            EventWaitHandle startupEvt = new EventWaitHandle(false, System.Threading.EventResetMode.ManualReset, c_StartupEventName + (m_instanceCount).ToString("00"));
            // Reset before launch so that a signal left from an earlier server cannot satisfy the
            // wait.
            startupEvt.Reset();

            proc2.StartInfo.FileName = path;
            proc2.StartInfo.Arguments = string.Format("/spelcom{0} /hide", (m_instanceCount).ToString("00"));
            // UseShellExecute false starts the executable directly from the path.
            proc2.StartInfo.UseShellExecute = false;
            proc2.Start();

            // Waits until the new process's message loop is idle.
            proc2.WaitForInputIdle();
            // Allows 30000 ms for the server to set the startup event.
            if (startupEvt.WaitOne(30000) == false)
            {
                // Failure is recorded and reported in a message box; the exception comes from
                // CheckError at the end.
                rtn = (int)SpelConstants.SPELERR_RCProcessNotFound;
                MessageBox.Show("Error:\n\nCannot detect MIVOLIX RC+ started as out-of-process server.\n\n");
            }
            else
            {
                // RC+ starts as an out-of-process server.  Only shut down the server when this process stops
                m_closeRC = true;

                // Do connection to RC+
                // Use event notification for commands and events

                try
                {
                    // The connection is created with the instance number that was given to the
                    // server on its command line.
                    m_server = new RCConnClient(m_instanceCount);
                    // Handlers are attached before the server's Initialize, so the first events
                    // and completions already reach this instance.
                    m_server.EventReceived += ServerSpelEventReceived;
                    m_server.CommandComplete += ServerCommandComplete;
                    m_server.DataChanged += DataChanged;
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error:\n\nCannot initialize MIVOLIX RC+ as out-of-process server.\n\n" + e.Message);
                    rtn = (int)SpelConstants.SPELERR_RCProcessNotFound;
                }

                // Skipped when creating the connection failed.
                if (rtn == 0)
                {
                    // Wait until the server is ready for commands
                    do
                    {
                        // Polls every 10 ms with no upper bound until the server reports it can
                        // take commands.
                        Thread.Sleep(10);
                    }
                    while (m_server.GetReadyForCommands() == false);

                    // Its return code decides the outcome of the whole start-up.
                    rtn = m_server.Initialize();

                    if (rtn == 0)
                    {
                        // Gives the server this process's id.
                        m_server.SetClientProcessInfo(Process.GetCurrentProcess().Id);
                        if (m_debugEnabled)
                        {
                            String version = null;
                            // The version is only logged; its status is not checked.
                            m_server.GetVersion(ref version);
                            LogDebugMsg(string.Format("Version = {0}", version));
                        }
                    }
                }
            }

            // Set from the final code, so a failure at any stage leaves the instance uninitialized
            // and the next CheckInit retries.
            m_initComplete = (rtn == 0);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Initialize complete, error = {0}", rtn));

            // Clear the debug log window
            if (m_frmDebug != null)
                m_frmDebug.txtDebug.Clear();

            // Throws last, after logging; on failure m_initComplete is false, so the message from
            // MakeErrorMsg holds only the code.
            CheckError(rtn);
        }


        //===========================================================
        //	bool InsideBox(value AreaNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InsideBox(int AreaNumber)
        {
            String cmd = null;
            bool ret;

            // Nonzero trimmed reply means inside; usesRobot false.
            cmd = string.Format("Print InsideBox({0})", AreaNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	bool InsidePlane(value PlaneNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool InsidePlane(int PlaneNumber)
        {
            String cmd = null;
            bool ret;

            // Same test as InsideBox for a plane number.
            cmd = string.Format("Print InsidePlane({0})", PlaneNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	value InW(value Label)
        //
        //-----------------------------------------------------------
        public int InW(string Label)
        {
            int rtn;
            int ret;
            int wordValue = 0;

            // Reads a word by label directly from the connection, with optional logging around the
            // call.
            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: InW({0})", Label));
            rtn = m_server.GetInputWordByLabel(Label, ref wordValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: InW({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = wordValue;
            return ret;
        }

        //===========================================================
        //	value InW(value PortNumber)
        //
        //-----------------------------------------------------------
        public int InW(int PortNumber)
        {
            int rtn;
            int ret;
            int wordValue = 0;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: InW({0})", PortNumber));
            // Word read by port number; same logging and status check.
            rtn = m_server.GetInputWord(PortNumber, ref wordValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: InW({0}), error = {1}", PortNumber, rtn));
            CheckError(rtn);
            ret = wordValue;
            return ret;
        }

        //===========================================================
        //	void JRange(value JointNumber, value LowerLimitPulses, 
        //						value UpperLimitPulses)
        //
        //-----------------------------------------------------------
        public void JRange(int JointNumber, int LowerLimitPulses, int UpperLimitPulses)
        {
            String cmd = null;
            // Three integers joined with commas.
            cmd = string.Format("JRange {0},{1},{2}", JointNumber, LowerLimitPulses, UpperLimitPulses);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool JS()
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool JS()
        {
            String cmd = null;
            bool ret;

            // Nonzero trimmed reply gives true; usesRobot true, so the reply comes from the
            // completion.
            cmd = string.Format("PRINT JS");
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void JTran(value JointNumber, value Distance)
        //
        //-----------------------------------------------------------
        public void JTran(int JointNumber, float Distance)
        {
            String cmd = null;
            // Float distance in invariant format; allowAsync true.
            cmd = string.Format(CultureInfo.InvariantCulture, "JTran {0},{1}", JointNumber, Distance);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump(value PointExpr)
        //
        //-----------------------------------------------------------
        public void Jump(string PointExpr)
        {
            String cmd = null;
            // Expression form of Jump with allowAsync true.
            cmd = string.Format("Jump {0}", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump(value Point)
        //
        //-----------------------------------------------------------
        public void Jump(SpelPoint Point)
        {
            String cmd = null;
            // Default ToString of the point.
            cmd = string.Format("Jump {0}", Point.ToString());
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump(value PointNumber)
        //
        //-----------------------------------------------------------
        public void Jump(int PointNumber)
        {
            String cmd = null;
            // This overload uses the parenthesised form: Jump(3) sends Jump P(3), whereas BGo and
            // Go send P3.
            cmd = string.Format("Jump P({0})", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump3(value DepartPointExpr, value ApproPointExpr, 
        //						value DestPointExpr)
        //
        //-----------------------------------------------------------
        public void Jump3(string DepartPointExpr, string ApproPointExpr, string DestPointExpr)
        {
            String cmd = null;
            // Three expressions joined with commas.
            cmd = string.Format("Jump3 {0},{1},{2}", DepartPointExpr, ApproPointExpr, DestPointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump3(value DepartPoint, value ApproPoint, 
        //						value DestPoint)
        //
        //-----------------------------------------------------------
        public void Jump3(SpelPoint DepartPoint, SpelPoint ApproPoint, SpelPoint DestPoint)
        {
            String cmd = null;
            // Each point uses its default ToString.
            cmd = string.Format("Jump3 {0},{1},{2}", DepartPoint.ToString(), ApproPoint.ToString(), DestPoint.ToString());
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump3(value DepartPointNumber, value ApproPointNumber, 
        //						value DestPointNumber)
        //
        //-----------------------------------------------------------
        public void Jump3(int DepartPointNumber, int ApproPointNumber, int DestPointNumber)
        {
            String cmd = null;
            // Jump3(1, 2, 3) sends Jump3 P1,P2,P3.
            cmd = string.Format("Jump3 P{0},P{1},P{2}", DepartPointNumber, ApproPointNumber, DestPointNumber);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump3CP(value DepartPointExpr, 
        //						value ApproPointExpr, 
        //						value DestPointExpr)
        //
        //-----------------------------------------------------------
        public void Jump3CP(string DepartPointExpr, string ApproPointExpr, string DestPointExpr)
        {
            String cmd = null;
            // Same argument forms as Jump3, with allowAsync true.
            cmd = string.Format("Jump3CP {0},{1},{2}", DepartPointExpr, ApproPointExpr, DestPointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump3CP(value DepartPoint, value ApproPoint,
        //						value DestPoint)
        //
        //-----------------------------------------------------------
        public void Jump3CP(SpelPoint DepartPoint, SpelPoint ApproPoint, SpelPoint DestPoint)
        {
            String cmd = null;
            // Default ToString for each of the three points.
            cmd = string.Format("Jump3CP {0},{1},{2}", DepartPoint.ToString(), ApproPoint.ToString(), DestPoint.ToString());
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Jump3CP(value DepartPointNumber,
        //						value ApproPointNumber, 
        //						value DestPointNumber)
        //
        //-----------------------------------------------------------
        public void Jump3CP(int DepartPointNumber, int ApproPointNumber, int DestPointNumber)
        {
            String cmd = null;
            // Jump3CP(1, 2, 3) sends Jump3CP P1,P2,P3.
            cmd = string.Format("Jump3CP P{0},P{1},P{2}", DepartPointNumber, ApproPointNumber, DestPointNumber);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void LimZ(value ZLimit)
        //
        //-----------------------------------------------------------
        public void LimZ(float ZLimit)
        {
            String cmd = null;
            // Invariant format: LimZ(-12.5f) sends LimZ -12.5.
            cmd = string.Format(CultureInfo.InvariantCulture, "LimZ {0}", ZLimit);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void LoadPoints(value FileName, value Merge)
        //
        //-----------------------------------------------------------
        public void LoadPoints(string FileName, [MarshalAs(UnmanagedType.U1)] bool Merge)
        {
            String cmd = null;

            // Merge appends ,Merge after the quoted file name; otherwise only the quoted name is
            // sent.
            if (Merge)
                cmd = string.Format("LoadPoints \"{0}\",Merge", FileName);
            else
                cmd = string.Format("LoadPoints \"{0}\"", FileName);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void LoadPoints(value FileName)
        //
        //-----------------------------------------------------------
        public void LoadPoints(string FileName)
        {
            // Delegates with Merge false.
            LoadPoints(FileName, false);
        }


        //===========================================================
        //	void Local(value LocalNumber, 3 values)
        //
        //-----------------------------------------------------------
        public void Local(int LocalNumber, SpelPoint OriginPoint, SpelPoint XAxisPoint, SpelPoint YAxisPoint)
        {
            String cmd = null;
            // The local number is followed by three points in XY format.
            cmd = string.Format("Local {0},{1},{2},{3}", LocalNumber, OriginPoint.ToString("XY"), XAxisPoint.ToString("XY"), YAxisPoint.ToString("XY"));
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Local(value LocalNumber, value OriginPoint)
        //
        //-----------------------------------------------------------
        public void Local(int LocalNumber, SpelPoint OriginPoint)
        {
            String cmd = null;
            // Origin-only form of Local.
            cmd = string.Format("Local {0},{1}", LocalNumber, OriginPoint.ToString("XY"));
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void LocalClr(value LocalNumber)
        //
        //-----------------------------------------------------------
        public void LocalClr(int LocalNumber)
        {
            String cmd = null;
            // Synchronous; the reply is not read.
            cmd = string.Format("LocalClr {0}", LocalNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool LocalDef(value LocalNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool LocalDef(int LocalNumber)
        {
            String cmd = null;
            bool ret;

            cmd = string.Format("Print LocalDef({0})", LocalNumber);
            // Nonzero trimmed reply means defined; usesRobot false.
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void MCal()
        //
        //-----------------------------------------------------------
        public void MCal()
        {
            String cmd = null;
            // allowAsync true, so in AsyncMode it can return early and be collected later.
            cmd = "MCal";
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	bool MCalComplete()
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool MCalComplete()
        {
            String cmd = null;
            bool ret;

            // Nonzero reply means complete; sent with usesRobot true, so it waits for the
            // completion.
            cmd = string.Format("Print MCalComplete");
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void Mcordr(9 values)
        //
        //-----------------------------------------------------------
        public void Mcordr(int Step1, int Step2, int Step3, int Step4, int Step5, int Step6, int Step7, int Step8, int Step9)
        {
            String cmd = null;

            // Nine step values joined with commas.
            cmd = string.Format("Mcordr {0},{1},{2},{3},{4},{5},{6},{7},{8}", Step1, Step2, Step3, Step4, Step5, Step6, Step7, Step8, Step9);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Mcordr(6 values)
        //
        //-----------------------------------------------------------
        public void Mcordr(int Step1, int Step2, int Step3, int Step4, int Step5, int Step6)
        {
            String cmd = null;

            // Six-value form of the same command.
            cmd = string.Format("Mcordr {0},{1},{2},{3},{4},{5}", Step1, Step2, Step3, Step4, Step5, Step6);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	value MemIn(value Label)
        //
        //-----------------------------------------------------------
        public int MemIn(string Label)
        {
            int rtn;
            int ret;
            int byteValue = 0;

            // Memory byte by label, read directly from the connection.
            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemIn({0})", Label));
            rtn = m_server.GetMemByteByLabel(Label, ref byteValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemIn({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = byteValue;
            return ret;
        }


        //===========================================================
        //	value MemIn(value PortNumber)
        //
        //-----------------------------------------------------------
        public int MemIn(int PortNumber)
        {
            int rtn;
            int ret;
            int byteValue = 0;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemIn({0})", PortNumber));
            // Memory byte by port number; same direct pattern.
            rtn = m_server.GetMemByte(PortNumber, ref byteValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Exec: MemIn({0}), error = {1}", PortNumber, rtn));
            CheckError(rtn);
            ret = byteValue;
            return ret;
        }


        //===========================================================
        //	value MemInW(value Label)
        //
        //-----------------------------------------------------------
        public int MemInW(string Label)
        {
            int rtn;
            int ret;
            int wordValue = 0;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemInW({0})", Label));
            // Memory word by label; the value comes through the ref argument.
            rtn = m_server.GetMemWordByLabel(Label, ref wordValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemInW({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = wordValue;
            return ret;
        }


        //===========================================================
        //	value MemInW(value PortNumber)
        //
        //-----------------------------------------------------------
        public int MemInW(int PortNumber)
        {
            int rtn;
            int ret;
            int wordValue = 0;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemInW({0})", PortNumber));
            // Memory word by port number.
            rtn = m_server.GetMemWord(PortNumber, ref wordValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemInW({0}), error = {1}", PortNumber, rtn));
            CheckError(rtn);
            ret = wordValue;
            return ret;
        }


        //===========================================================
        //	void MemOff(value Label)
        //
        //-----------------------------------------------------------
        public void MemOff(string Label)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemOff {0}", Label));
            // The bit is cleared directly by label; no command string is built.
            rtn = m_server.SetMemBitByLabel(Label, false);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemOff {0}, error = {1}", Label, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void MemOff(value BitNumber)
        //
        //-----------------------------------------------------------
        public void MemOff(int BitNumber)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemOff {0}", BitNumber));
            // Clears the bit by number with the same direct call.
            rtn = m_server.SetMemBit(BitNumber, false);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemOff {0}, error = {1}", BitNumber, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void MemOn(value Label)
        //
        //-----------------------------------------------------------
        public void MemOn(string Label)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemOn {0}", Label));
            // Sets the labelled memory bit with the value true.
            rtn = m_server.SetMemBitByLabel(Label, true);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemOn {0}, error = {1}", Label, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void MemOn(value BitNumber)
        //
        //-----------------------------------------------------------
        public void MemOn(int BitNumber)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemOn {0}", BitNumber));
            // Sets the numbered memory bit.
            rtn = m_server.SetMemBit(BitNumber, true);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemOn {0}, error = {1}", BitNumber, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void MemOut(value Label, value Value)
        //
        //-----------------------------------------------------------
        public void MemOut(string Label, int Value)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemOut {0}, {1}", Label, Value));
            // Writes a memory byte by label; Value is passed through unchanged.
            rtn = m_server.SetMemByteByLabel(Label, Value);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemOut {0}, {1}, error = {2}", Label, Value, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void MemOut(value PortNumber, value Value)
        //
        //-----------------------------------------------------------
        public void MemOut(int PortNumber, int Value)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemOut {0}, {1}", PortNumber, Value));
            // Writes a memory byte by port number.
            rtn = m_server.SetMemByte(PortNumber, Value);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemOut {0}, {1}, error = {2}", PortNumber, Value, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void MemOutW(value Label, value Value)
        //
        //-----------------------------------------------------------
        public void MemOutW(string Label, int Value)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemOut {0}, {1}", Label, Value));
            // Writes a memory word by label.
            rtn = m_server.SetMemWordByLabel(Label, Value);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemOutW {0}, {1}, error = {2}", Label, Value, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void MemOutW(value PortNumber, value Value)
        //
        //-----------------------------------------------------------
        public void MemOutW(int PortNumber, int Value)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemOutW {0}, {1}", PortNumber, Value));
            // Writes a memory word by port number.
            rtn = m_server.SetMemWord(PortNumber, Value);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemOutW {0}, {1}, error = {2}", PortNumber, Value, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	bool MemSw(value Label)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool MemSw(string Label)
        {
            int rtn;
            bool ret;
            bool bitValue = false;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemSw({0})", Label));
            // The bit state comes back through the ref argument after the logged call.
            rtn = m_server.GetMemBitByLabel(Label, ref bitValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemSw({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = bitValue;
            return ret;
        }


        //===========================================================
        //	bool MemSw(value BitNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool MemSw(int BitNumber)
        {
            int rtn;
            bool ret;
            bool bitValue = false;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: MemSw({0})", BitNumber));
            // Same read by bit number.
            rtn = m_server.GetMemBit(BitNumber, ref bitValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: MemSw({0}), error = {1}", BitNumber, rtn));
            CheckError(rtn);
            ret = bitValue;
            return ret;
        }


        //===========================================================
        //	void Move(value PointExpr)
        //
        //-----------------------------------------------------------
        public void Move(string PointExpr)
        {
            String cmd = null;
            cmd = string.Format("Move {0}", PointExpr);
            // Straight-line motion, allowAsync true.
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Move(value Point)
        //
        //-----------------------------------------------------------
        public void Move(SpelPoint Point)
        {
            String cmd = null;
            cmd = string.Format("Move {0}", Point.ToString());
            // Default ToString of the point.
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Move(value PointNumber)
        //
        //-----------------------------------------------------------
        public void Move(int PointNumber)
        {
            String cmd = null;
            cmd = string.Format("Move P({0})", PointNumber);
            // Move(4) sends Move P(4), the parenthesised form used by Jump, TGo and TMove.
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Off(value Label)
        //
        //-----------------------------------------------------------
        public void Off(string Label)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Off {0}", Label));
            // Output bit cleared directly by label.
            rtn = m_server.SetOutputBitByLabel(Label, false);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Off {0}, error = {1}", Label, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void Off(value BitNumber)
        //
        //-----------------------------------------------------------
        public void Off(int BitNumber)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Off {0}", BitNumber));
            // Output bit cleared by number.
            rtn = m_server.SetOutputBit(BitNumber, false);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Off {0}, error = {1}", BitNumber, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void On(value Label)
        //
        //-----------------------------------------------------------
        public void On(string Label)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: On {0}", Label));
            // Output bit set by label.
            rtn = m_server.SetOutputBitByLabel(Label, true);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: On {0}, error = {1}", Label, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void On(value BitNumber)
        //
        //-----------------------------------------------------------
        public void On(int BitNumber)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: On {0}", BitNumber));
            // Output bit set by number.
            rtn = m_server.SetOutputBit(BitNumber, true);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: On {0}, error = {1}", BitNumber, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void OpBCD(value PortNumber, value Value)
        //
        //-----------------------------------------------------------
        public void OpBCD(int PortNumber, int Value)
        {
            String cmd = null;
            // Sent as OPBCD with usesRobot false: OpBCD(1, 25) sends OPBCD 1,25.
            cmd = string.Format("OPBCD {0},{1}", PortNumber, Value);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool Oport(value Label)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Oport(string Label)
        {
            int rtn;
            bool ret;
            bool bitValue = false;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Oport({0})", Label));
            // Reads back the state of an output bit by label.
            rtn = m_server.GetOutputBitByLabel(Label, ref bitValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Oport({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = bitValue;
            return ret;
        }


        //===========================================================
        //	bool Oport(value BitNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Oport(int BitNumber)
        {
            int rtn;
            bool ret;
            bool bitValue = false;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Oport({0})", BitNumber));
            // Reads back the state of an output bit by number.
            rtn = m_server.GetOutputBit(BitNumber, ref bitValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Oport({0}), error = {1}", BitNumber, rtn));
            CheckError(rtn);
            ret = bitValue;
            return ret;
        }


        //===========================================================
        //	void Out(value Label, value Value)
        //
        //-----------------------------------------------------------
        public void Out(string Label, int Value)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Out {0}, {1}", Label, Value));
            // Overloads with a Value write the output byte, and those without one read it back.
            rtn = m_server.SetOutputByteByLabel(Label, Value);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Out {0}, {1}, error = {2}", Label, Value, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void Out(value PortNumber, value Value)
        //
        //-----------------------------------------------------------
        public void Out(int PortNumber, int Value)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Out {0}, {1}", PortNumber, Value));
            // Writes the output byte by port number.
            rtn = m_server.SetOutputByte(PortNumber, Value);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Out {0}, {1}, error = {2}", PortNumber, Value, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	value Out(value Label)
        //
        //-----------------------------------------------------------
        public int Out(string Label)
        {
            int rtn;
            int ret;
            int byteValue = 0;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Out({0})", Label));
            // Reads back the output byte by label.
            rtn = m_server.GetOutputByteByLabel(Label, ref byteValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Out({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = byteValue;
            return ret;
        }


        //===========================================================
        //	value Out(value PortNumber)
        //
        //-----------------------------------------------------------
        public int Out(int PortNumber)
        {
            int rtn;
            int ret;
            int byteValue = 0;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Out({0})", PortNumber));
            // Reads back the output byte by port number.
            rtn = m_server.GetOutputByte(PortNumber, ref byteValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Out({0}), error = {1}", PortNumber, rtn));
            CheckError(rtn);
            ret = byteValue;
            return ret;
        }


        //===========================================================
        //	void OutW(value Label, value Value)
        //
        //-----------------------------------------------------------
        public void OutW(string Label, int Value)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: OutW {0}, {1}", Label, Value));
            // Writes an output word by label.
            rtn = m_server.SetOutputWordByLabel(Label, Value);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: OutW {0}, {1}, error = {2}", Label, Value, rtn));
            CheckError(rtn);
        }

        //===========================================================
        //	void OutW(value PortNumber, value Value)
        //
        //-----------------------------------------------------------
        public void OutW(int PortNumber, int Value)
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: OutW {0}, {1}", PortNumber, Value));
            // Writes an output word by port number.
            rtn = m_server.SetOutputWord(PortNumber, Value);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: OutW {0}, {1}, error = {2}", PortNumber, Value, rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	value OutW(value Label)
        //
        //-----------------------------------------------------------
        public int OutW(string Label)
        {
            int rtn;
            int ret;
            int wordValue = 0;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: OutW({0})", Label));
            // Reads back an output word by label.
            rtn = m_server.GetOutputWordByLabel(Label, ref wordValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: OutW({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = wordValue;
            return ret;
        }


        //===========================================================
        //	value OutW(value PortNumber)
        //
        //-----------------------------------------------------------
        public int OutW(int PortNumber)
        {
            int rtn;
            int ret;
            int wordValue = 0;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: OutW({0})", PortNumber));
            // Reads back an output word by port number.
            rtn = m_server.GetOutputWord(PortNumber, ref wordValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: OutW({0}), error = {1}", PortNumber, rtn));
            CheckError(rtn);
            ret = wordValue;
            return ret;
        }


        //===========================================================
        //	value PAgl(value PointExpr, value JointNumber)
        //
        //-----------------------------------------------------------
        public float PAgl(string PointExpr, int JointNumber)
        {
            String cmd = null;
            float ret;

            // The expression is inserted verbatim and the float reply is parsed.
            cmd = string.Format("Print PAgl({0},{1})", PointExpr, JointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	value PAgl(value Point, value JointNumber)
        //
        //-----------------------------------------------------------
        public float PAgl(SpelPoint Point, int JointNumber)
        {
            String cmd = null;
            float ret;

            // The point is written in XY format inside the function call.
            cmd = string.Format("Print PAgl({0},{1})", Point.ToString("XY"), JointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }

        //===========================================================
        //	value PAgl(value PointNumber, value JointNumber)
        //
        //-----------------------------------------------------------
        public float PAgl(int PointNumber, int JointNumber)
        {
            String cmd = null;
            float ret;

            // The point number is written bare, so PAgl(3, 2) sends Print PAgl(3,2).
            cmd = string.Format("Print PAgl({0},{1})", PointNumber, JointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = float.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	void Pallet(value PaletNumber, value Point1, 
        //						value Point2, value Point3, 
        //						value Point4, value Rows, value Columns)
        //
        //-----------------------------------------------------------
        public void Pallet(int PaletNumber, string Point1, string Point2, string Point3, string Point4, int Rows, int Columns)
        {
            String cmd = null;
            // Four-corner form: the point texts are inserted verbatim, followed by rows and
            // columns.
            cmd = string.Format("Pallet {0},{1},{2},{3},{4},{5},{6}", PaletNumber, Point1, Point2, Point3, Point4, Rows, Columns);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Pallet(value PaletNumber, value Point1, 
        //						value Point2, value Point3,
        //						value Rows, value Columns)
        //
        //-----------------------------------------------------------
        public void Pallet(int PaletNumber, string Point1, string Point2, string Point3, int Rows, int Columns)
        {
            String cmd = null;
            // Three-corner form with rows and columns.
            cmd = string.Format("Pallet {0},{1},{2},{3},{4},{5}", PaletNumber, Point1, Point2, Point3, Rows, Columns);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Pause()
        //
        //-----------------------------------------------------------
        public void Pause()
        {
            CheckInit();
            // Direct call; it is not refused while a command is in cycle.
            int rtn = m_server.Pause();
            CheckError(rtn);
        }


        //===========================================================
        //	bool PDef(value PointNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PDef(int PointNumber)
        {
            String cmd = null;
            bool ret;

            // PDef(5) sends PRINT PDEF(P5); a nonzero trimmed reply means defined.
            cmd = string.Format("PRINT PDEF(P{0})", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void PDel(value FirstPointNumber, value LastPointNumber)
        //
        //-----------------------------------------------------------
        public void PDel(int FirstPointNumber, int LastPointNumber)
        {
            String cmd = null;
            // Deletes a range: PDel(1, 10) sends PDel 1,10.
            cmd = string.Format("PDel {0},{1}", FirstPointNumber, LastPointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void PDel(value PointNumber)
        //
        //-----------------------------------------------------------
        public void PDel(int PointNumber)
        {
            String cmd = null;
            // Single point number form.
            cmd = string.Format("PDel {0}", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Plane(value PlaneNumber, value Point)
        //
        //-----------------------------------------------------------
        public void Plane(int PlaneNumber, SpelPoint Point)
        {
            String cmd = null;
            // The point is written in XY format.
            cmd = string.Format("Plane {0},{1}", PlaneNumber, Point.ToString("XY"));
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void PlaneClr(value PlaneNumber)
        //
        //-----------------------------------------------------------
        public void PlaneClr(int PlaneNumber)
        {
            String cmd = null;
            // Synchronous clear of a plane number.
            cmd = string.Format("PlaneClr {0}", PlaneNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool PlaneDef(value PlaneNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PlaneDef(int PlaneNumber)
        {
            String cmd = null;
            bool ret;

            // Nonzero trimmed reply means defined; usesRobot false.
            cmd = string.Format("Print PlaneDef({0})", PlaneNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	value Pls(value JointNumber)
        //
        //-----------------------------------------------------------
        public int Pls(int JointNumber)
        {
            String cmd = null;
            int ret;

            // The integer pulse count is parsed from the completion reply.
            cmd = string.Format("Print Pls({0})", JointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	void PTPBoost(value BoostValue, value DepartBoost, 
        //						value ApproBoost)
        //
        //-----------------------------------------------------------
        public void PTPBoost(int BoostValue, int DepartBoost, int ApproBoost)
        {
            String cmd = null;
            // Three integers joined with commas.
            cmd = string.Format("PTPBoost {0},{1},{2}", BoostValue, DepartBoost, ApproBoost);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void PTPBoost(value BoostValue)
        //
        //-----------------------------------------------------------
        public void PTPBoost(int BoostValue)
        {
            String cmd = null;
            // Single-value form.
            cmd = string.Format("PTPBoost {0}", BoostValue);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool PTPBoostOK(value PointExpr)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PTPBoostOK(string PointExpr)
        {
            String cmd = null;
            bool ret;

            // Expression form; a nonzero reply gives true.
            cmd = string.Format("Print PTPBoostOK({0})", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	bool PTPBoostOK(value Point)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PTPBoostOK(SpelPoint Point)
        {
            String cmd = null;
            bool ret;

            // Default ToString of the point inside the function call.
            cmd = string.Format("Print PTPBoostOK({0})", Point.ToString());
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	bool PTPBoostOK(value PointNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool PTPBoostOK(int PointNumber)
        {
            String cmd = null;
            bool ret;

            // The point number is written bare inside the call.
            cmd = string.Format("Print PTPBoostOK({0})", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void PTran(value JointNumber, value Pulses)
        //
        //-----------------------------------------------------------
        public void PTran(int JointNumber, int Pulses)
        {
            String cmd = null;
            // Integer pulses: PTran(1, 1000) sends PTran 1,1000.
            cmd = string.Format("PTran {0},{1}", JointNumber, Pulses);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Pulse(value J1..J9 Pulses)
        //
        //-----------------------------------------------------------
        public void Pulse(int J1Pulses, int J2Pulses, int J3Pulses, int J4Pulses, int J5Pulses, int J6Pulses, int J7Pulses, int J8Pulses, int J9Pulses)
        {
            String cmd = null;

            // Nine pulse counts; allowAsync true, so the motion can run in AsyncMode.
            cmd = string.Format("Pulse {0},{1},{2},{3},{4},{5},{6},{7},{8}", J1Pulses, J2Pulses, J3Pulses, J4Pulses, J5Pulses, J6Pulses, J7Pulses, J8Pulses, J9Pulses);

            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Pulse(value J1..J6 Pulses)
        //
        //-----------------------------------------------------------
        public void Pulse(int J1Pulses, int J2Pulses, int J3Pulses, int J4Pulses, int J5Pulses, int J6Pulses)
        {
            String cmd = null;

            // Six-value form.
            cmd = string.Format("Pulse {0},{1},{2},{3},{4},{5}", J1Pulses, J2Pulses, J3Pulses, J4Pulses, J5Pulses, J6Pulses);

            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Pulse(value J1..J4 Pulses)
        //
        //-----------------------------------------------------------
        public void Pulse(int J1Pulses, int J2Pulses, int J3Pulses, int J4Pulses)
        {
            String cmd = null;
            // The four-axis form pads J5 and J6 with zeros: Pulse(1, 2, 3, 4) sends Pulse
            // 1,2,3,4,0,0.
            cmd = string.Format("Pulse {0},{1},{2},{3},0,0", J1Pulses, J2Pulses, J3Pulses, J4Pulses);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Quit(value TaskName)
        //
        //-----------------------------------------------------------
        public void Quit(string TaskName)
        {
            String cmd = null;
            // Underscore form with usesRobot false, like Halt and Resume.
            cmd = string.Format("_quit {0}", TaskName);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Quit(value TaskNumber)
        //
        //-----------------------------------------------------------
        public void Quit(int TaskNumber)
        {
            String cmd = null;

            // Numeric task form.
            cmd = string.Format("_quit {0}", TaskNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	value RadToDeg(value Radians)
        //
        //-----------------------------------------------------------
        public double RadToDeg(double Radians)
        {
            // Local conversion: pi gives 180, and 1 gives about 57.2958.
            double ret = Radians * 180d / 3.141592653589793;

            return ret;
        }


        //===========================================================
        //	void RebuildProject()
        //
        //-----------------------------------------------------------
        public void RebuildProject()
        {
            int rtn;

            // Direct call with logging around it.
            CheckInit();

            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: RebuildProject"));
            rtn = m_server.RebuildProject();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: RebuildProject, error = {0}", rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void Reset()
        //
        //-----------------------------------------------------------
        public void Reset()
        {
            int rtn;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Reset"));
            // Direct call; unlike ResetAbort, it does not clear the abort flag.
            rtn = m_server.Reset();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Reset, error = {0}", rtn));
            CheckError(rtn);
        }


        //===========================================================
        //	void ResetAbort()
        //
        //-----------------------------------------------------------
        public void ResetAbort()
        {
            // Only clears the flag; no server call. The next command through ExecSPELCmd is
            // accepted again.
            m_userAborted = false;
        }


        //===========================================================
        //	void Resume(value TaskName)
        //
        //-----------------------------------------------------------
        public void Resume(string TaskName)
        {
            String cmd = null;
            // Task resume, sent with usesRobot false.
            cmd = string.Format("_resume {0}", TaskName);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Resume(value TaskNumber)
        //
        //-----------------------------------------------------------
        public void Resume(int TaskNumber)
        {
            String cmd = null;
            // Numeric task form.
            cmd = string.Format("_resume {0}", TaskNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void RunDialog(value DialogID)
        //
        //-----------------------------------------------------------
        public void RunDialog(SpelDialogs DialogID)
        {
            int rtn;

            CheckInit();
            // A fresh id is set without going through ExecSPELCmd, so the completion the wait
            // expects matches m_cmdID; the wait then clears m_commandInCycle even though this
            // method never set it.
            m_cmdID = (DateTime.Now).ToString("hh.mm.ss.fff");
            // The dialog gets the stored parent handle.
            rtn = m_server.RunDialog((int)DialogID, m_parentWindowHandle);
            if (rtn == 0)
                rtn = WaitSPELCmdComplete();
            CheckError(rtn);
        }


        //===========================================================
        //	void SavePoints(value FileName)
        //
        //-----------------------------------------------------------
        public void SavePoints(string FileName)
        {
            String cmd = null;
            // The file name is quoted.
            cmd = string.Format("SavePoints \"{0}\"", FileName);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Sense(value Condition)
        //
        //-----------------------------------------------------------
        public void Sense(string Condition)
        {
            String cmd = null;

            // The condition text is inserted verbatim.
            cmd = string.Format("Sense {0}", Condition);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SetIODef(value Type, value Index, value Label, 
        //						value Description)
        //
        //-----------------------------------------------------------
        public void SetIODef(SpelIOLabelTypes Type, int Index, string Label, string Description)
        {
            CheckInit();
            // Label and Description are sent as given.
            int rtn = m_server.SetIODef((int)Type, Index, Label, Description);
            CheckError(rtn);
        }


        //===========================================================
        //	void SetPoint(value PointNumber, 6 values, value Local, 
        //						value SpelHand Hand, value SpelElbow Elbow,
        //						value Wrist, value J4Flag, 
        //						value J6Flag)
        //
        //-----------------------------------------------------------
        public void SetPoint(int PointNumber, float X, float Y, float Z, float U, float V, float W, int Local, SpelHand Hand, SpelElbow Elbow, SpelWrist Wrist, int J4Flag, int J6Flag)
        {
            String hand;
            String elbow;
            String wrist;
            String cmd = null;

            // Lefty writes L and any other hand R; Below writes B, otherwise A; Flip writes F,
            // otherwise NF.
            if (Hand == SpelHand.Lefty)
                hand = "L";
            else
                hand = "R";

            if (Elbow == SpelElbow.Below)
                elbow = "B";
            else
                elbow = "A";

            if (Wrist == SpelWrist.Flip)
                wrist = "F";
            else
                wrist = "NF";

            // Example: point 5 at (1.5, 2, 3, 0, 0, 0), local 0, Lefty, Below, Flip, flags 1 and 0
            // sends P5=XY(1.5,2,3,0,0,0) /0 /L /B /F /J4F1 /J6F0.
            cmd = string.Format(CultureInfo.InvariantCulture, "P{0}=XY({1},{2},{3},{4},{5},{6}) /{7} /{8} /{9} /{10} /J4F{11} /J6F{12}", PointNumber, X, Y, Z, U, V, W, Local, hand, elbow, wrist, J4Flag, J6Flag);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SetPoint(value PointNumber, 6 values)
        //
        //-----------------------------------------------------------
        public void SetPoint(int PointNumber, float X, float Y, float Z, float U, float V, float W)
        {
            String cmd = null;

            // Six coordinates in invariant format with no attributes.
            cmd = string.Format(CultureInfo.InvariantCulture, "P{0}=XY({1},{2},{3},{4},{5},{6})", PointNumber, X, Y, Z, U, V, W);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SetPoint(value PointNumber, 4 values, 
        //						value Local, value Hand)
        //
        //-----------------------------------------------------------
        public void SetPoint(int PointNumber, float X, float Y, float Z, float U, int Local, SpelHand Hand)
        {
            String hand;
            String cmd = null;

            if (Hand == SpelHand.Lefty)
                hand = "L";
            else
                hand = "R";

            // Four-coordinate form with local and hand: P3=XY(1,2,3,4) /0 /R for a righty hand.
            cmd = string.Format(CultureInfo.InvariantCulture, "P{0}=XY({1},{2},{3},{4}) /{5} /{6}", PointNumber, X, Y, Z, U, Local, hand);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SetPoint(value PointNumber, 4 values)
        //
        //-----------------------------------------------------------
        public void SetPoint(int PointNumber, float X, float Y, float Z, float U)
        {
            String cmd = null;

            // Four coordinates with no attributes.
            cmd = string.Format(CultureInfo.InvariantCulture, "P{0}=XY({1},{2},{3},{4})", PointNumber, X, Y, Z, U);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SetPoint(value PointNumber, value PointExpr)
        //
        //-----------------------------------------------------------
        public void SetPoint(int PointNumber, string PointExpr)
        {
            String cmd = null;

            // The expression is assigned verbatim: SetPoint(2, "P1 +X(10)") sends P2=P1 +X(10).
            cmd = string.Format("P{0}={1}", PointNumber, PointExpr);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SetPoint(value PointNumber, value Point)
        //
        //-----------------------------------------------------------
        public void SetPoint(int PointNumber, SpelPoint Point)
        {
            String cmd = null;

            // Writes only X to W; the point's Local, hand, elbow, wrist and flag fields are not
            // included, and no culture argument is passed.
            cmd = string.Format("P{0}=XY({1},{2},{3},{4},{5},{6})", PointNumber, Point.X, Point.Y, Point.Z, Point.U, Point.V, Point.W);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SetVar(value VarName, value Value)
        //
        //-----------------------------------------------------------
        public void SetVar(string VarName, object Value)
        {
            CheckInit();
            // The object goes to the connection as given.
            int rtn = m_server.SetVar(VarName, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void SFree(value Axes(ArrayND))
        //
        //-----------------------------------------------------------
        public void SFree(params int[] Axes)
        {
            String cmd = null;
            cmd = "SFree ";
            int i;
            // Axes are joined with commas: SFree(1, 3) sends SFree 1,3. An empty array leaves
            // SFree followed by a trailing space.
            for (i = 0; i < Axes.Length; i++)
            {
                cmd = cmd + Axes[i].ToString();
                if (i < Axes.Length - 1)
                    cmd = cmd + ",";
            }
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }

        //===========================================================
        //	void SFree()
        //
        //-----------------------------------------------------------
        public void SFree()
        {
            String cmd = null;
            // The no-argument form sends the bare command.
            cmd = "SFree";
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }

        //===========================================================
        //	void ShowWindow(value WindowID, value Parent ...)
        //
        //-----------------------------------------------------------
        public void ShowWindow(SpelWindows WindowID, System.Windows.Forms.Form Parent)
        {
            int rtn;

            CheckInit();
            // The handle of the given form is passed as the parent window.
            IntPtr parHWnd = (IntPtr)Parent.Handle;
            rtn = m_server.ShowWindowByHandle((int)WindowID, parHWnd);
            CheckError(rtn);
        }

        //===========================================================
        //	void ShowWindow(value WindowID)
        //
        //-----------------------------------------------------------
        public void ShowWindow(SpelWindows WindowID)
        {
            int rtn;

            CheckInit();
            // The stored ParentWindowHandle is converted to IntPtr; the default 0 becomes
            // IntPtr.Zero.
            IntPtr parHWnd = (IntPtr)m_parentWindowHandle;
            rtn = m_server.ShowWindowByHandle((int)WindowID, parHWnd);
            CheckError(rtn);
        }


        //===========================================================
        //	void SLock(value Axes(ArrayND))
        //
        //-----------------------------------------------------------
        public void SLock(params int[] Axes)
        {
            String cmd = null;
            cmd = "SLock ";
            int i;
            // Same joining as SFree: SLock(2) sends SLock 2.
            for (i = 0; i < Axes.Length; i++)
            {
                cmd = cmd + Axes[i].ToString();
                if (i < Axes.Length - 1)
                    cmd = cmd + ",";
            }
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }
        //===========================================================
        //	void SLock()
        //
        //-----------------------------------------------------------
        public void SLock()
        {
            String cmd = null;
            // Bare command with no axes.
            cmd = "SLock";
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Speed(value PointToPointSpeed, value JumpDepartSpeed,
        //						value JumpApproSpeed)
        //
        //-----------------------------------------------------------
        public void Speed(int PointToPointSpeed, int JumpDepartSpeed, int JumpApproSpeed)
        {
            String cmd = null;
            // Three integers joined with commas.
            cmd = string.Format("Speed {0},{1},{2}", PointToPointSpeed, JumpDepartSpeed, JumpApproSpeed);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Speed(value PointToPointSpeed)
        //
        //-----------------------------------------------------------
        public void Speed(int PointToPointSpeed)
        {
            String cmd = null;
            // Single-value form.
            cmd = string.Format("Speed {0}", PointToPointSpeed);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SpeedR(value RotationSpeed)
        //
        //-----------------------------------------------------------
        public void SpeedR(float RotationSpeed)
        {
            String cmd = null;
            // Float in invariant format.
            cmd = string.Format(CultureInfo.InvariantCulture, "SpeedR {0}", RotationSpeed);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SpeedS(value LinearSpeed, value JumpDepartSpeed,
        //						value JumpApproSpeed)
        //
        //-----------------------------------------------------------
        public void SpeedS(float LinearSpeed, float JumpDepartSpeed, float JumpApproSpeed)
        {
            String cmd = null;
            // Three floats in invariant format.
            cmd = string.Format(CultureInfo.InvariantCulture, "SpeedS {0},{1},{2}", LinearSpeed, JumpDepartSpeed, JumpApproSpeed);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void SpeedS(value LinearSpeed)
        //
        //-----------------------------------------------------------
        public void SpeedS(float LinearSpeed)
        {
            String cmd = null;
            // Single-value form.
            cmd = string.Format(CultureInfo.InvariantCulture, "SpeedS {0}", LinearSpeed);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Start(value ProgramNumber)
        //
        //-----------------------------------------------------------
        public void Start(int ProgramNumber)
        {
            CheckInit();
            // Program number goes straight to the connection.
            int rtn = m_server.Start(ProgramNumber);
            CheckError(rtn);
        }


        //===========================================================
        //	value Stat(value Address)
        //
        //-----------------------------------------------------------
        public int Stat(int Address)
        {
            String cmd = null;
            int ret;

            // usesRobot false, so the integer is parsed from the send's immediate reply; AtHome,
            // TrapStop and AxisLocked depend on this value.
            cmd = string.Format("PRINT Stat({0})", Address);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = int.Parse(m_reply);
            return ret;
        }


        //===========================================================
        //	void Stop()
        //
        //-----------------------------------------------------------
        public void Stop()
        {
            CheckInit();
            // Unlike Abort, Stop does not set the abort flag, so later commands are still
            // accepted.
            int rtn = m_server.Stop();
            CheckError(rtn);
        }


        //===========================================================
        //	bool Sw(value Label)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Sw(string Label)
        {
            int rtn;
            bool ret;
            bool bitValue = false;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Sw({0})", Label));
            // Input bit by label, read directly with optional logging.
            rtn = m_server.GetInputBitByLabel(Label, ref bitValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Sw({0}), error = {1}", Label, rtn));
            CheckError(rtn);
            ret = bitValue;
            return ret;
        }


        //===========================================================
        //	bool Sw(value BitNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Sw(int BitNumber)
        {
            int rtn;
            bool ret;
            bool bitValue = false;

            CheckInit();
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: Sw({0})", BitNumber));
            // Input bit by number.
            rtn = m_server.GetInputBit(BitNumber, ref bitValue);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("End Exec: Sw({0}), error = {1}", BitNumber, rtn));
            CheckError(rtn);
            ret = bitValue;
            return ret;
        }


        //===========================================================
        //	bool TargetOK(value PointExpr)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TargetOK(string PointExpr)
        {
            String cmd = null;
            bool ret;

            // Expression form; a nonzero trimmed reply means reachable.
            cmd = string.Format("Print TargetOK({0})", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	value TargetOK(value Point)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TargetOK(SpelPoint Point)
        {
            String cmd = null;
            bool ret;

            // Default ToString of the point.
            cmd = string.Format("Print TargetOK({0})", Point.ToString());
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	bool TargetOK(value PointNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TargetOK(int PointNumber)
        {
            String cmd = null;
            bool ret;

            // Point number written bare inside the call.
            cmd = string.Format("Print TargetOK({0})", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	bool TasksExecuting()
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TasksExecuting()
        {
            int rtn;
            bool ret;
            bool status = false;

            CheckInit();
            // Direct query; the log line follows the call only.
            rtn = m_server.GetTasksExecuting(ref status);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Exec: TasksExecuting, error = {0}", rtn));
            CheckError(rtn);
            ret = status;
            return ret;
        }


        //===========================================================
        //	value TaskState(value TaskName)
        //
        //-----------------------------------------------------------
        public SpelTaskState TaskState(string TaskName)
        {
            int rtn;
            SpelTaskState ret;
            int state = 0;

            CheckInit();

            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: TaskState({0})", TaskName));

            // The state number is cast to SpelTaskState with no range check.
            rtn = m_server.GetTaskStateByName(TaskName, ref state);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Exec: TaskState({0}), error = {1}", TaskName, rtn));
            CheckError(rtn);
            ret = (SpelTaskState)state;
            return ret;
        }


        //===========================================================
        //	value TaskState(value TaskNumber)
        //
        //-----------------------------------------------------------
        public SpelTaskState TaskState(int TaskNumber)
        {
            int rtn;
            SpelTaskState ret;
            int state = 0;

            CheckInit();

            if (m_debugEnabled)
                LogDebugMsg(string.Format("Start Exec: TaskState({0})", TaskNumber));
            // Same query by task number.
            rtn = m_server.GetTaskState(TaskNumber, ref state);
            if (m_debugEnabled)
                LogDebugMsg(string.Format("Exec: TaskState({0}), error = {1}", TaskNumber, rtn));
            CheckError(rtn);
            ret = (SpelTaskState)state;
            return ret;
        }


        //===========================================================
        //	bool TeachPoint(value PointFile, 
        //								value PointNumber, value Prompt)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TeachPoint(string PointFile, int PointNumber, string Prompt)
        {
            int rtn;
            bool runSuccessful;

            runSuccessful = false;
            rtn = 0;
            CheckInit();
            // Cleared before the call; the completion handler sets it again.
            m_commandComplete = false;
            // runSuccessful is passed by ref, but on success it is overwritten below from the
            // reply.
            rtn = m_server.TeachPoint(PointFile, PointNumber, Prompt, ref runSuccessful, m_parentWindowHandle);
            if (rtn == 0)
                rtn = WaitSPELCmdComplete();
            if (rtn == 0)
                runSuccessful = bool.Parse(m_reply);
            CheckError(rtn);
            return runSuccessful;
        }


        //===========================================================
        //	void TGo(value PointExpr)
        //
        //-----------------------------------------------------------
        public void TGo(string PointExpr)
        {
            String cmd = null;
            // Motion command with allowAsync true.
            cmd = string.Format("TGo {0}", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void TGo(value Point)
        //
        //-----------------------------------------------------------
        public void TGo(SpelPoint Point)
        {
            String cmd = null;
            // Default ToString of the point.
            cmd = string.Format("TGo {0}", Point.ToString());
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void TGo(value PointNumber)
        //
        //-----------------------------------------------------------
        public void TGo(int PointNumber)
        {
            String cmd = null;
            // TGo(3) sends TGo P(3).
            cmd = string.Format("TGo P({0})", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Till(value Condition)
        //
        //-----------------------------------------------------------
        public void Till(string Condition)
        {
            String cmd = null;
            // The condition text is inserted verbatim.
            cmd = string.Format("Till {0}", Condition);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool TillOn()
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TillOn()
        {
            String cmd = null;
            bool ret;
            // Nonzero trimmed reply gives true.
            cmd = "Print TillOn";
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void TLClr(value ToolNumber)
        //
        //-----------------------------------------------------------
        public void TLClr(int ToolNumber)
        {
            String cmd = null;
            // Synchronous clear of a tool number.
            cmd = string.Format("TLClr {0}", ToolNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool TLDef(value ToolNumber)
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TLDef(int ToolNumber)
        {
            String cmd = null;
            bool ret;

            // Nonzero trimmed reply means defined; usesRobot false.
            cmd = string.Format("Print TLDef({0})", ToolNumber);
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void TLSet(value ToolNumber, 6 values)
        //
        //-----------------------------------------------------------
        public void TLSet(int ToolNumber, float X, float Y, float Z, float U, float V, float W)
        {
            String cmd = null;

            // Six floats wrapped in XY(...), in invariant format.
            cmd = string.Format(CultureInfo.InvariantCulture, "TLSet {0},XY({1},{2},{3},{4},{5},{6})", ToolNumber, X, Y, Z, U, V, W);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void TLSet(value ToolNumber, value Point)
        //
        //-----------------------------------------------------------
        public void TLSet(int ToolNumber, SpelPoint Point)
        {
            String cmd = null;
            // The point is written in XY format.
            cmd = string.Format("TLSet {0},{1}", ToolNumber, Point.ToString("XY"));
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void TMove(value PointExpr)
        //
        //-----------------------------------------------------------
        public void TMove(string PointExpr)
        {
            String cmd = null;
            // Motion command with allowAsync true.
            cmd = string.Format("TMove {0}", PointExpr);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void TMove(value Point)
        //
        //-----------------------------------------------------------
        public void TMove(SpelPoint Point)
        {
            String cmd = null;

            // Default ToString of the point.
            cmd = string.Format("TMove {0}", Point.ToString());
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void TMove(value PointNumber)
        //
        //-----------------------------------------------------------
        public void TMove(int PointNumber)
        {
            String cmd = null;
            // TMove(2) sends TMove P(2).
            cmd = string.Format("TMove P({0})", PointNumber);
            int rtn = ExecSPELCmd(cmd, true, true);
            CheckError(rtn);
        }


        //===========================================================
        //	void Tool(value ToolNumber)
        //
        //-----------------------------------------------------------
        public void Tool(int ToolNumber)
        {
            String cmd = null;
            // Synchronous tool selection.
            cmd = string.Format("Tool {0}", ToolNumber);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool TrapStop()
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TrapStop()
        {
            String cmd = null;

            // Same status word as AtHome, tested with a different mask.
            cmd = "Print Stat(1)";

            bool ret;

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
            int status = int.Parse(m_reply.Trim());
            // Tests mask 0x4: a reply of 6 gives true and a reply of 3 gives false.
            if ((status & 0x4) == 0x4)
                ret = true;
            else
                ret = false;
            return ret;
        }


        //===========================================================
        //	bool TW()
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool TW()
        {
            String cmd = null;
            bool ret;

            // Nonzero trimmed reply gives true; usesRobot false.
            cmd = string.Format("PRINT TW");
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }


        //===========================================================
        //	void VGet(value Sequence, value Object, value PropCode, 
        //						value Result, out string Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, int Result, ref string Value)
        {
            int rtn;

            // The VGet overloads differ only in the value type, which picks the typed connection
            // call filled through the ref argument.
            CheckInit();
            rtn = m_server.VGetString(Sequence, Object, (int)PropCode, Result, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value Object, value PropCode, 
        //						value Result, out double Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, int Result, ref double Value)
        {
            int rtn;

            CheckInit();
            // Double value, same arguments.
            rtn = m_server.VGetDouble(Sequence, Object, (int)PropCode, Result, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value Object, value PropCode, 
        //						value Result, out bool Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, int Result, ref bool Value)
        {
            int rtn;

            CheckInit();
            // Bool value, same arguments.
            rtn = m_server.VGetBool(Sequence, Object, (int)PropCode, Result, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value Object, value PropCode, 
        //						value Result, out int Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, int Result, ref int Value)
        {
            int rtn;

            CheckInit();
            // Int value, same arguments.
            rtn = m_server.VGetInt(Sequence, Object, (int)PropCode, Result, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value Object, value PropCode, 
        //						out string Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref string Value)
        {
            int rtn;

            CheckInit();
            // Without a Result argument, result index 0 is passed.
            rtn = m_server.VGetString(Sequence, Object, (int)PropCode, 0, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value Object, value PropCode, 
        //						out double Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref double Value)
        {
            int rtn;

            CheckInit();
            // Double value with result 0.
            rtn = m_server.VGetDouble(Sequence, Object, (int)PropCode, 0, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value Object, value PropCode, 
        //						out bool Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref bool Value)
        {
            int rtn;

            CheckInit();
            // Bool value with result 0.
            rtn = m_server.VGetBool(Sequence, Object, (int)PropCode, 0, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value Object, value PropCode, 
        //						out int Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, string Object, SpelVisionProps PropCode, ref int Value)
        {
            int rtn;

            CheckInit();
            // Int value with result 0.
            rtn = m_server.VGetInt(Sequence, Object, (int)PropCode, 0, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value PropCode, 
        //						out string Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, SpelVisionProps PropCode, ref string Value)
        {
            int rtn;

            CheckInit();
            // With no object argument, the object name "0" and result 0 are passed.
            rtn = m_server.VGetString(Sequence, "0", (int)PropCode, 0, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value PropCode, 
        //						out double Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, SpelVisionProps PropCode, ref double Value)
        {
            int rtn;

            CheckInit();
            // Double value for the sequence itself.
            rtn = m_server.VGetDouble(Sequence, "0", (int)PropCode, 0, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value PropCode, 
        //						out bool Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, SpelVisionProps PropCode, ref bool Value)
        {
            int rtn;

            CheckInit();
            // Bool value for the sequence itself.
            rtn = m_server.VGetBool(Sequence, "0", (int)PropCode, 0, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGet(value Sequence, value PropCode, 
        //						out int Value)
        //
        //-----------------------------------------------------------
        public void VGet(string Sequence, SpelVisionProps PropCode, ref int Value)
        {
            int rtn;

            CheckInit();
            // Int value for the sequence itself.
            rtn = m_server.VGetInt(Sequence, "0", (int)PropCode, 0, ref Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGetCameraXYU(value Sequence, value Object, 
        //						value Result, out bool Found, out value X, 
        //						out value Y, out value U)
        //
        //-----------------------------------------------------------
        public void VGetCameraXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U)
        {
            int rtn;

            CheckInit();
            // Found and the three coordinates are filled through ref arguments.
            rtn = m_server.VGetCameraXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGetExtrema(value Sequence, value Object, 
        //						value Result, out double MinX, 
        //						out double MaxX, out double MinY,
        //						out double MaxY)
        //
        //-----------------------------------------------------------
        public void VGetExtrema(string Sequence, string Object, int Result, ref float MinX, ref float MaxX, ref float MinY, ref float MaxY)
        {
            int rtn;

            CheckInit();
            // Four extrema filled through ref arguments.
            rtn = m_server.VGetExtrema(Sequence, Object, Result, ref MinX, ref MaxX, ref MinY, ref MaxY);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGetModelWin(value Sequence, value Object, 
        //						out int Left, out int Top, out int Width,
        //						out int Height)
        //-----------------------------------------------------------
        public void VGetModelWin(string Sequence, string Object, ref int Left, ref int Top, ref int Width, ref int Height)
        {
            int rtn;

            CheckInit();
            // Model window rectangle filled through ref arguments.
            rtn = m_server.VGetModelWin(Sequence, Object, ref Left, ref Top, ref Width, ref Height);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGetPixelXYU(value Sequence, value Object, value Result, 
        //						out bool Found, out double X, out double Y, 
        //						out double U)
        //-----------------------------------------------------------
        public void VGetPixelXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U)
        {
            int rtn;

            CheckInit();
            // Pixel coordinates filled like VGetCameraXYU.
            rtn = m_server.VGetPixelXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGetRobotXYU(value Sequence, value Object, 
        //						value Result, out bool Found, out value X,
        //						out value Y, out value U)
        //-----------------------------------------------------------
        public void VGetRobotXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U)
        {
            int rtn;

            CheckInit();
            // Robot coordinates filled like VGetCameraXYU.
            rtn = m_server.VGetRobotXYU(Sequence, Object, Result, ref Found, ref X, ref Y, ref U);
            CheckError(rtn);
        }


        //===========================================================
        //	void VGetSearchWin(value Sequence, value Object, 
        //						out int Left, out int Top, out int Width,
        //						out int Height)
        //-----------------------------------------------------------
        public void VGetSearchWin(string Sequence, string Object, ref int Left, ref int Top, ref int Width, ref int Height)
        {
            int rtn;

            CheckInit();
            // Search window rectangle filled through ref arguments.
            rtn = m_server.VGetSearchWin(Sequence, Object, ref Left, ref Top, ref Width, ref Height);
            CheckError(rtn);
        }


        //===========================================================
        //	void VRun(value Sequence)
        //
        //-----------------------------------------------------------
        public void VRun(string Sequence)
        {
            int rtn;

            CheckInit();
            // Direct call to run the named sequence.
            rtn = m_server.VRun(Sequence);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSet(value Sequence, value Object, value PropCode, 
        //						value Value)
        //
        //-----------------------------------------------------------
        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, string Value)
        {
            int rtn;

            CheckInit();
            // The VSet overloads pick the typed connection call by value type.
            rtn = m_server.VSetString(Sequence, Object, (int)PropCode, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSet(value Sequence, value Object, value PropCode, 
        //						value Value)
        //
        //-----------------------------------------------------------
        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, double Value)
        {
            int rtn;

            CheckInit();
            // Double value for an object property.
            rtn = m_server.VSetDouble(Sequence, Object, (int)PropCode, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSet(value Sequence, value Object, value PropCode, 
        //						value Value)
        //
        //-----------------------------------------------------------
        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, [MarshalAs(UnmanagedType.U1)] bool Value)
        {
            int rtn;

            CheckInit();
            // Bool value for an object property.
            rtn = m_server.VSetBool(Sequence, Object, (int)PropCode, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSet(value Sequence, value Object, value PropCode, 
        //						value Value)
        //
        //-----------------------------------------------------------
        public void VSet(string Sequence, string Object, SpelVisionProps PropCode, int Value)
        {
            int rtn;

            CheckInit();
            // Int value for an object property.
            rtn = m_server.VSetInt(Sequence, Object, (int)PropCode, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSet(value Sequence, value PropCode, 
        //						value Value)
        //
        //-----------------------------------------------------------
        public void VSet(string Sequence, SpelVisionProps PropCode, string Value)
        {
            int rtn;

            CheckInit();
            // Without an object argument, an empty object name is passed, unlike the VGet
            // overloads, which pass "0".
            rtn = m_server.VSetString(Sequence, "", (int)PropCode, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSet(value Sequence, value PropCode, 
        //						value Value)
        //
        //-----------------------------------------------------------
        public void VSet(string Sequence, SpelVisionProps PropCode, double Value)
        {
            int rtn;

            CheckInit();
            // Double value with an empty object name.
            rtn = m_server.VSetDouble(Sequence, "", (int)PropCode, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSet(value Sequence, value PropCode, 
        //						value Value)
        //
        //-----------------------------------------------------------
        public void VSet(string Sequence, SpelVisionProps PropCode, [MarshalAs(UnmanagedType.U1)] bool Value)
        {
            int rtn;

            CheckInit();
            // Bool value with an empty object name.
            rtn = m_server.VSetBool(Sequence, "", (int)PropCode, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSet(value Sequence, value PropCode, 
        //						value Value)
        //
        //-----------------------------------------------------------
        public void VSet(string Sequence, SpelVisionProps PropCode, int Value)
        {
            int rtn;

            CheckInit();
            // Int value with an empty object name.
            rtn = m_server.VSetInt(Sequence, "", (int)PropCode, Value);
            CheckError(rtn);
        }


        //===========================================================
        //	void VSetSearchWin(value Sequence, value Object, 
        //						value Left, value Top, value Width, 
        //						value Height)
        //-----------------------------------------------------------
        public void VSetSearchWin(string Sequence, string Object, int Left, int Top, int Width, int Height)
        {
            int rtn;

            CheckInit();
            // Four integers for the search window.
            rtn = m_server.VSetSearchWin(Sequence, Object, Left, Top, Width, Height);
            CheckError(rtn);
        }


        //===========================================================
        //	void WaitMem(value BitNumber, value Condition, value Timeout)
        //
        //-----------------------------------------------------------
        public void WaitMem(int BitNumber, [MarshalAs(UnmanagedType.U1)] bool Condition, float Timeout)
        {
            String cmd = null;
            int vb6tmp;

            // The bool is sent as 1 or 0 in the Wait condition; Timeout is formatted with the
            // invariant culture.
            if (Condition)
                vb6tmp = 1;
            else
                vb6tmp = 0;
            int cond = vb6tmp;

            // Example: WaitMem(3, true, 2.5f) sends Wait MemSw(3)=1,2.5.
            cmd = string.Format(CultureInfo.InvariantCulture, "Wait MemSw({0})={1},{2}", BitNumber, cond, Timeout);

            // Sent with usesRobot false, so the result is the send's own return code.
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void WaitSw(value BitNumber, value Condition, value Timeout)
        //
        //-----------------------------------------------------------
        public void WaitSw(int BitNumber, [MarshalAs(UnmanagedType.U1)] bool Condition, float Timeout)
        {
            String cmd = null;
            int vb6tmp;

            // true is written as 1 and false as 0 in the condition.
            if (Condition)
                vb6tmp = 1;
            else
                vb6tmp = 0;
            int cond = vb6tmp;

            // Example: WaitSw(8, false, 5) sends Wait Sw(8)=0,5.
            cmd = string.Format(CultureInfo.InvariantCulture, "Wait Sw({0})={1},{2}", BitNumber, cond, Timeout);

            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Weight(value PayloadWeight, value ArmLength)
        //
        //-----------------------------------------------------------
        public void Weight(float PayloadWeight, float ArmLength)
        {
            String cmd = null;
            // Two floats in invariant format.
            cmd = string.Format(CultureInfo.InvariantCulture, "WEIGHT {0},{1}", PayloadWeight, ArmLength);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Xqt(value TaskNumber, value FuncName, value TaskType)
        //
        //-----------------------------------------------------------
        public void Xqt(int TaskNumber, string FuncName, SpelTaskType TaskType)
        {
            String type = null;
            String cmd = null;

            // Maps the task type to its keyword; any other value leaves type null, which
            // string.Format writes as an empty string, so the command ends with a comma.
            switch (TaskType)
            {
                case SpelTaskType.Normal:
                    type = "normal";
                    break;
                case SpelTaskType.NoPause:
                    type = "nopause";
                    break;
                case SpelTaskType.NoEmgAbort:
                    type = "noemgabort";
                    break;
            }

            // Example: task 2 running main as NoPause sends _xqt 2,main,nopause.
            cmd = string.Format("_xqt {0},{1},{2}", TaskNumber, FuncName, type);

            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Xqt(value TaskNumber, value FuncName)
        //
        //-----------------------------------------------------------
        public void Xqt(int TaskNumber, string FuncName)
        {
            String cmd = null;

            // Task number and function only.
            cmd = string.Format("_xqt {0},{1}", TaskNumber, FuncName);

            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Xqt(value FuncName, value TaskType)
        //
        //-----------------------------------------------------------
        public void Xqt(string FuncName, SpelTaskType TaskType)
        {
            String type = null;
            String cmd = null;

            // Same keyword mapping as the three-argument overload.
            switch (TaskType)
            {
                case SpelTaskType.Normal:
                    type = "normal";
                    break;
                case SpelTaskType.NoPause:
                    type = "nopause";
                    break;
                case SpelTaskType.NoEmgAbort:
                    type = "noemgabort";
                    break;
            }

            // Function name followed by the type keyword, with no task number.
            cmd = string.Format("_xqt {0},{1}", FuncName, type);

            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void Xqt(value FuncName)
        //
        //-----------------------------------------------------------
        public void Xqt(string FuncName)
        {
            String cmd = null;

            // Function name only.
            cmd = string.Format("_xqt {0}", FuncName);

            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void XYLim(value XLowerLimit, value XUpperLimit, 
        //						value YLowerLimit, 
        //						value YUpperLimit, 
        //						value ZLowerLimit, 
        //						value ZUpperLimit)
        //-----------------------------------------------------------
        public void XYLim(float XLowerLimit, float XUpperLimit, float YLowerLimit, float YUpperLimit, float ZLowerLimit, float ZUpperLimit)
        {
            String cmd = null;
            // Six limits in invariant format.
            cmd = string.Format(CultureInfo.InvariantCulture, "XYLim {0},{1},{2},{3},{4},{5}", XLowerLimit, XUpperLimit, YLowerLimit, YUpperLimit, ZLowerLimit, ZUpperLimit);
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }

        //===========================================================
        //	void XYLim(value XLowerLimit, value XUpperLimit, 
        //						value YLowerLimit, value YUpperLimit)
        //
        //-----------------------------------------------------------
        public void XYLim(float XLowerLimit, float XUpperLimit, float YLowerLimit, float YUpperLimit)
        {
            String cmd = null;

            // Four-limit form.
            cmd = string.Format(CultureInfo.InvariantCulture, "XYLim {0},{1},{2},{3}", XLowerLimit, XUpperLimit, YLowerLimit, YUpperLimit);

            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	void XYLimClr()
        //
        //-----------------------------------------------------------
        public void XYLimClr()
        {
            String cmd = null;
            // Bare command, sent synchronously.
            cmd = "XYLimClr";
            int rtn = ExecSPELCmd(cmd, true, false);
            CheckError(rtn);
        }


        //===========================================================
        //	bool XYLimDef()
        //
        //-----------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool XYLimDef()
        {
            String cmd = null;
            bool ret;

            // Nonzero trimmed reply gives true; usesRobot false.
            cmd = "Print XYLimDef";
            int rtn = ExecSPELCmd(cmd, false, false);
            CheckError(rtn);
            ret = m_reply.Trim() != "0";
            return ret;
        }

        #endregion
    }

}
