/*
 * Describes a timer control and runs it at run time. The constructor sets defaults and registers a
 * single Tick event. Load and Save persist the name, enabled flag, interval and event function
 * names under a per-form, per-control key prefix. At run time CreateRuntime builds a Windows Forms
 * timer, and InitRuntime must then set it up. On each tick, UserTick runs the user's Tick function
 * through the GUI builder's RCIF task call, and m_tickInCycle keeps only one tick in progress at a
 * time; WaitTimerDone polls that same flag. Load and Save need GBForm to be set.
 */
namespace renleRio 
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.ComponentModel;
    using beldaNor;
    using System.Threading;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// CGBTimer Class
    /// </summary>
    internal class CGBTimer : CGBControl 
    {
        /// <summary>
        /// Tick period in milliseconds, copied to the Windows Forms timer in InitRuntime; it
        /// defaults to 100 and persists as the Interval key.
        /// </summary>
        private int m_interval;
        private Timer m_runtimeTimer;
        /// <summary>
        /// Set while UserTick's task call is running and cleared afterwards; UserTick skips any
        /// tick that arrives while it is set, and WaitTimerDone polls it.
        /// </summary>
        private bool m_tickInCycle;
        /// <summary>
        /// Unnamed, so each timer has its own mutex; a Mutex is owned by the thread that acquired
        /// it, so LockTimer and UnlockTimer must be called on the same thread.
        /// </summary>
        private Mutex m_timerLock;

        /// <summary>
        /// Constructor for CGBTimer
        /// </summary>
        public CGBTimer() 
            : base()
        {
            m_controlType = EGBObjectTypes.G_TIMER;
            m_enabled = false;
            m_interval = 100;
            m_tickInCycle = false;
            m_timerLock = new Mutex();

            // Registers Tick with no function; Load fills in the function name later.
            m_events.Create(EGBEvents.GP_TICK, "Tick", EGBHelpIDs.GPHID_TICK, "");
            m_events.DefaultEvent = EGBEvents.GP_TICK;
        }

        /// <summary>
        /// The Interval property
        /// </summary>
        /// 
        public int Interval 
        {
            get { return m_interval; }
            set { m_interval = value; }
        }

        /// <summary>
        /// The RuntimeTimer property
        /// </summary>
        /// 
        public Timer RuntimeTimer 
        {
            get { return m_runtimeTimer; }
            set { m_runtimeTimer = value; }
        }

        /// <summary>
        /// Creates a new RuntimeControl for this GP object
        /// </summary>
        /// 
        public override void CreateRuntime() 
        {
            // Only allocates the timer; InitRuntime must run afterwards to set its interval,
            // handler and enabled state, and calling InitRuntime first would hit a null timer.
            m_runtimeTimer = new Timer();
        }

        /// <summary>
        /// Initializes the GUIProps for this object
        /// </summary>
        /// <param name="props">the property list to fill</param>
        /// <param name="mode">the Property Mode to refresh</param>
        /// 
        public override void GetGUIProps(CGBGUIProperties props, CGBControl.EPropertyMode mode) 
        {
            // Clearing first lets this be called repeatedly without duplicate entries; the three
            // properties are then sorted for display.
            props.RemoveAll();
            props.Create(EGBProps.GP_ENABLED, "Enabled", EGBHelpIDs.GPHID_ENABLED, m_enabled, "", false, true, CGBGUIProperty.EStyle.DropDown);
            props.Create(EGBProps.GP_INTERVAL, "Interval", EGBHelpIDs.GPHID_INTERVAL, m_interval, "", 100, true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.PosInteger, 4, "");
            props.Create(EGBProps.GP_NAME, "Name", EGBHelpIDs.GPHID_NAME, m_name, m_name, "", true, CGBGUIProperty.EStyle.Edit, CGBGUIProperty.EEditStyle.AlphaNumeric, 16, "_");
            props.Sort();
        }

        /// <summary>
        /// Initializes the contents of this object based on an existing Component
        /// </summary>
        /// <param name="component">the component to copy from</param>
        /// 
        public override void InitFromComponent(IComponent component) 
        {
        }

        /// <summary>
        /// Initializes this RuntimeControl before Runtime
        /// </summary>
        /// 
        public override void InitRuntime() 
        {
            // Interval and the Tick handler are set before Enabled, so a timer that starts enabled
            // ticks with its configured period and handler; the handler is attached only when a
            // function is set and is not "(None)".
            m_runtimeTimer.Interval = m_interval;
            if ((m_events["Tick"] != null) && !string.IsNullOrEmpty(m_events["Tick"].Function) && (m_events["Tick"].Function != "(None)")) 
            {
                m_runtimeTimer.Tick += new EventHandler(UserTick);
            }
            m_runtimeTimer.Enabled = m_enabled;
            m_tickInCycle = false;
            m_eventTaskType = EGBTaskTypes.NoEmgAbort;
        }

        /// <summary>
        /// Loads this object from a previously saved ENV
        /// </summary>
        /// <param name="wb">the workbench holding the ENV</param>
        /// 
        public override bool Load(CWBCommon wb) 
        {
            string prefix;

            // Keys look like "Form2/Control5/Interval" for control 5 on form 2; missing keys fall
            // back to the name "noname", disabled and 100 ms.
            prefix = string.Format("Form{0}/Control{1}/", this.GBForm.FormNumber, this.ControlNumber);
            wb.EnvGetValue(prefix + "Name", "noname", ref m_name);
            m_enabled = wb.EnvGetValue(prefix + "Enabled", false);
            m_interval = wb.EnvGetValue(prefix + "Interval", 100);
            for (int cnt = 0; cnt < m_events.Count; cnt++) 
            {
                // Each event's function defaults to "(None)", which InitRuntime treats as having
                // no handler.
                wb.EnvGetValue(prefix + m_events[cnt].EventName, "(None)", ref m_events[cnt].Function);
            }
            return true;
        }

        /// <summary>
        /// Writes the keys Load reads, without the base class keys, as Load reads none of them.
        /// </summary>
        public override bool Save(CWBCommon wb) 
        {
            string prefix = string.Format("Form{0}/Control{1}/", this.GBForm.FormNumber, this.ControlNumber);

            wb.EnvSetValue(prefix + "Name", m_name);
            wb.EnvSetValue(prefix + "Enabled", m_enabled);
            wb.EnvSetValue(prefix + "Interval", m_interval);
            for (int cnt = 0; cnt < m_events.Count; cnt++) 
            {
                wb.EnvSetValue(prefix + m_events[cnt].EventName, m_events[cnt].Function);
            }
            return true;
        }

        /// <summary>
        /// Locks this Timer
        /// </summary>
        /// 
        public virtual void LockTimer() 
        {
            m_timerLock.WaitOne();
        }

        /// <summary>
        /// Unlocks this Timer
        /// </summary>
        /// 
        public virtual void UnlockTimer() 
        {
            m_timerLock.ReleaseMutex();
        }

        /// <summary>
        /// Waits until any active Tick Event completes
        /// </summary>
        /// 
        public virtual void WaitTimerDone() 
        {
            // Polls every 100 ms with no timeout, so it returns only after the flag clears.
            while (m_tickInCycle) 
            {
                Thread.Sleep(100);
            }
        }

        private void UserTick(object sender, EventArgs e) 
        {
            SFuncParamInfo[] 
            paramsInfo;
            bool runtimeEnabled = false;
            
            // Reads Enabled under the timer lock so the read pairs with any caller that holds
            // LockTimer while changing the timer.
            LockTimer();
            runtimeEnabled = m_runtimeTimer.Enabled;
            UnlockTimer();
            // A tick that arrives while the previous task is still running, or after the timer was
            // disabled, is dropped rather than queued.
            if (!m_tickInCycle && runtimeEnabled) 
            {
                m_tickInCycle = true;
                paramsInfo = GBForm.GUIBuilder.GetFunctionParams(EGBEvents.GP_TICK);
                // The first parameter receives the control name wrapped in double quotes, so
                // Timer1 becomes "Timer1" with the quotes included; GetFunctionParams must return
                // at least one element.
                paramsInfo[0].Value = string.Format("\"{0}\"", m_name);
                int taskID = GBForm.GUIBuilder.MakeEventTaskID(GBForm.FormNumber, ControlNumber, EGBEvents.GP_TICK);
                int taskType = GBForm.GUIBuilder.GetSpelEventTaskType(m_eventTaskType);
                GBForm.GUIBuilder.RCIF.ExecGUITaskAndWait(taskID, m_events["Tick"].Function, paramsInfo, taskType, true);
                m_tickInCycle = false;
            }
        }

        /// <summary>
        /// Runs the same Tick task as UserTick but checks neither the flag nor Enabled; it only
        /// clears m_tickInCycle at the end and never sets it.
        /// </summary>
        private void EventThread() 
        {
            SFuncParamInfo[] 
            paramsInfo;
            paramsInfo = GBForm.GUIBuilder.GetFunctionParams(EGBEvents.GP_TICK);
            paramsInfo[0].Value = string.Format("\"{0}\"", m_name);
            int taskID = GBForm.GUIBuilder.MakeEventTaskID(GBForm.FormNumber, ControlNumber, EGBEvents.GP_TICK);
            int taskType = GBForm.GUIBuilder.GetSpelEventTaskType(m_eventTaskType);
            GBForm.GUIBuilder.RCIF.ExecGUITaskAndWait(taskID, m_events["Tick"].Function, paramsInfo, taskType, true);
            m_tickInCycle = false;
        }
    }
}
