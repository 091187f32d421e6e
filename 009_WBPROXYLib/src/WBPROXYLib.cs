/*
 * Connects a COM connection-point event source to .NET delegates.
 * _IWBPControllerEvents_EventProvider wraps an object that it casts to IConnectionPointContainer.
 * On the first add call it looks up one connection point by a fixed interface identifier, and
 * every add call then creates a fresh _IWBPControllerEvents_SinkHelper, advises it on that
 * connection point, and keeps it with its cookie in a shared list. When the COM source calls an
 * interface method on a sink, the sink passes the arguments to the delegate stored in it, or
 * ignores the call if that delegate is null. A remove call unadvises and drops the first sink
 * whose delegate of that kind equals the handler, and once the list is empty the connection point
 * is released so the next add starts again with a new lookup.
 */
namespace WBPROXYLib
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so the event source
    /// reaches a sink only through the _IWBPControllerEvents methods it implements. FHidden marks
    /// the type as hidden in type-library browsers. Each sink has one delegate field per interface
    /// method, but the provider's add methods fill in exactly one of them per sink, so every other
    /// method on that sink does nothing.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IWBPControllerEvents_SinkHelper : WBPROXYLib._IWBPControllerEvents
    {
        // Declarations 
        public WBPROXYLib._IWBPControllerEvents_DisplayEventEventHandler m_DisplayEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_TaskEventEventHandler m_TaskEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_SystemEventEventHandler m_SystemEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_RobotEventEventHandler m_RobotEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_SPELComEventEventHandler m_SPELComEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_EndAsyncCmdEventEventHandler m_EndAsyncCmdEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_EndAsyncMotCmdEventEventHandler m_EndAsyncMotCmdEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_WatchdogEventHandler m_WatchdogDelegate;
        public WBPROXYLib._IWBPControllerEvents_WBEventEventHandler m_WBEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_GUIBEventEventHandler m_GUIBEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_GUIBTaskEventEventHandler m_GUIBTaskEventDelegate;
        public WBPROXYLib._IWBPControllerEvents_SimulatorEventEventHandler m_SimulatorEventDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. The provider passes it back to
        /// Unadvise when the matching handler is removed. It stays 0 only between construction and
        /// the add call that stores the real value.
        /// </summary>
        public int m_dwCookie;
        
        // Methods 
        public void DisplayEvent(int code, int detail, string message)
        {
            // The null check lets a sink accept every method of the interface even though it was
            // built for one event. Calls for events whose delegate is still null return without
            // doing anything.
            if (m_DisplayEventDelegate != null)
            {
                // Code, detail and message go to the handler unchanged. An exception thrown by the
                // handler is not caught here and leaves this interface method.
                m_DisplayEventDelegate.Invoke(code, detail, message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Has the same three-argument shape as DisplayEvent and forwards to m_TaskEventDelegate.
        /// On a sink created for any other event this field is null, so the call is ignored.
        /// </summary>
        public void TaskEvent(int code, int detail, string message)
        {
            if (m_TaskEventDelegate != null)
            {
                // Only the delegate stored by add_TaskEvent runs. Handlers for other events on
                // other sinks are reached through their own sinks, because the source calls every
                // advised sink.
                m_TaskEventDelegate.Invoke(code, detail, message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// A two-argument event with no detail value. It is forwarded to m_SystemEventDelegate only
        /// when a SystemEvent handler was stored in this sink.
        /// </summary>
        public void SystemEvent(int code, string message)
        {
            if (m_SystemEventDelegate != null)
            {
                // Arguments are passed through without any check, so a null message reaches the
                // handler as null.
                m_SystemEventDelegate.Invoke(code, message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Forwards code and message to the RobotEvent handler held by this sink, if there is one.
        /// </summary>
        public void RobotEvent(int code, string message)
        {
            if (m_RobotEventDelegate != null)
            {
                m_RobotEventDelegate.Invoke(code, message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Forwards code and message to the SPELComEvent handler held by this sink. It does nothing
        /// on sinks created for other events.
        /// </summary>
        public void SPELComEvent(int code, string message)
        {
            if (m_SPELComEventDelegate != null)
            {
                m_SPELComEventDelegate.Invoke(code, message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Carries only a message string, with no code. It reaches m_EndAsyncCmdEventDelegate when
        /// this sink was advised by add_EndAsyncCmdEvent.
        /// </summary>
        public void EndAsyncCmdEvent(string message)
        {
            if (m_EndAsyncCmdEventDelegate != null)
            {
                m_EndAsyncCmdEventDelegate.Invoke(message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Single-string event like EndAsyncCmdEvent, but with its own delegate field. Handlers for
        /// the two events are therefore added and removed independently.
        /// </summary>
        public void EndAsyncMotCmdEvent(string message)
        {
            if (m_EndAsyncMotCmdEventDelegate != null)
            {
                m_EndAsyncMotCmdEventDelegate.Invoke(message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Parameterless event. The delegate is invoked with no arguments when it is set.
        /// </summary>
        public void Watchdog()
        {
            if (m_WatchdogDelegate != null)
            {
                m_WatchdogDelegate.Invoke();
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Two-argument event forwarded to m_WBEventDelegate.
        /// </summary>
        public void WBEvent(int code, string message)
        {
            if (m_WBEventDelegate != null)
            {
                m_WBEventDelegate.Invoke(code, message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Message-only event forwarded to m_GUIBEventDelegate when this sink holds it.
        /// </summary>
        public void GUIBEvent(string message)
        {
            if (m_GUIBEventDelegate != null)
            {
                m_GUIBEventDelegate.Invoke(message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// Three-argument event with the same parameter list as DisplayEvent and TaskEvent, routed
        /// to its own delegate field.
        /// </summary>
        public void GUIBTaskEvent(int code, int detail, string message)
        {
            if (m_GUIBTaskEventDelegate != null)
            {
                m_GUIBTaskEventDelegate.Invoke(code, detail, message);
                return;
            }
            else
            {
                return;
            }
        }
        
        /// <summary>
        /// The last interface method. It forwards code and message to m_SimulatorEventDelegate and,
        /// like every other method here, returns silently when that field is null.
        /// </summary>
        public void SimulatorEvent(int code, string message)
        {
            if (m_SimulatorEventDelegate != null)
            {
                m_SimulatorEventDelegate.Invoke(code, message);
                return;
            }
            else
            {
                return;
            }
        }
        // Constructor 
        internal _IWBPControllerEvents_SinkHelper()
        {
            // The constructor is internal, so only this assembly can create sinks; in this file
            // only the provider's add methods do. The cookie starts at 0 and every delegate starts
            // null. The add call then stores the real cookie and exactly one handler, which
            // decides which event this sink serves.
            this.m_dwCookie = 0;
            this.m_DisplayEventDelegate = null;
            this.m_TaskEventDelegate = null;
            this.m_SystemEventDelegate = null;
            this.m_RobotEventDelegate = null;
            this.m_SPELComEventDelegate = null;
            this.m_EndAsyncCmdEventDelegate = null;
            this.m_EndAsyncMotCmdEventDelegate = null;
            this.m_WatchdogDelegate = null;
            this.m_WBEventDelegate = null;
            this.m_GUIBEventDelegate = null;
            this.m_GUIBTaskEventDelegate = null;
            this.m_SimulatorEventDelegate = null;
            return;
        }
    }
    
    /// <summary>
    /// Implements the add and remove accessors of the events interface over one COM connection
    /// point shared by all event kinds. It also implements IDisposable. Every public method except
    /// Dispose takes the lock on this instance, so subscriptions of different events never change
    /// the shared fields at the same time.
    /// </summary>
    internal sealed class _IWBPControllerEvents_EventProvider : WBPROXYLib._IWBPControllerEvents_Event, System.IDisposable
    {
        // Declarations 
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Every advised sink of every event kind, in the order the sinks were added. It is null
        /// before the first add and again after the last sink is removed, and the remove methods
        /// use that null to mean nothing is subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means either not yet looked up or released after the last removal. The add methods
        /// take this null as the signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        // Methods 
        private void Init()
        {
            // Looks up the connection point and starts an empty sink list. It is reached only from
            // an add method that holds the provider lock and found m_ConnectionPoint null, so two
            // threads never run it at the same time.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The interface identifier is built from a fixed 16-byte array. It must name the
            // events interface that the container's connection point was registered under, because
            // FindConnectionPoint searches by this value.
            System.Guid eventsGuid = new System.Guid(new byte[] {95, 230, 31, 60, 81, 37, 124, 65, 178, 232, 177, 128, 44, 46, 155, 185});
            // A failed lookup comes back as an exception from FindConnectionPoint. In that case
            // m_ConnectionPoint stays null and the calling add method unwinds through its finally,
            // which releases the lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // The list is recreated together with the connection point because the remove methods
            // clear both together. Keeping the two fields both null or both set is what lets the
            // add and remove methods test only one of them.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
            return;
        }
        
        /// <summary>
        /// Subscribes a DisplayEvent handler. Each call adds one sink and one advise on the
        /// connection point, even when the same handler is passed again.
        /// </summary>
        public void add_DisplayEvent(WBPROXYLib._IWBPControllerEvents_DisplayEventEventHandler handler)
        {
            // The lock is taken on the provider instance itself, so this call is serialized with
            // every other add and remove of any event.
            System.Threading.Monitor.Enter(this);
            try
            {
                // The lazy lookup: the first add after construction, or after the last remove
                // released everything, pays for FindConnectionPoint.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // A fresh sink is created for every handler, so each subscription has its own
                // cookie and can be unadvised on its own.
                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                // Registers the sink with the COM source. If Advise throws, the sink is never
                // added to the list, nothing else changes, and the finally still releases the
                // lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored after Advise. An event the source fires in the short gap
                // before this line reaches the sink while its delegate is still null, and the sink
                // ignores it.
                sinkHelper.m_DisplayEventDelegate = handler;
                // The sink is recorded only after Advise succeeded, so every entry in the list has
                // a valid cookie for Unadvise.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Runs on success and on exceptions alike, so a failing Init or Advise never
                // leaves the provider locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one DisplayEvent handler. A handler that was never added, or a call made
        /// when the list is null, changes nothing and raises no error.
        /// </summary>
        public void remove_DisplayEvent(WBPROXYLib._IWBPControllerEvents_DisplayEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means no sink of any kind is advised and the connection point has
                // been released or never looked up, so there is nothing to search.
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is read before any removal. The loop still indexes correctly
                    // because it breaks right after the one RemoveAt it performs.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Delegate equality decides the match, so a separately created delegate
                        // for the same target and method removes the subscription. Only the first
                        // matching sink in subscription order is removed, so a handler added twice
                        // needs two remove calls.
                        if (sinkHelper.m_DisplayEventDelegate != null && sinkHelper.m_DisplayEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise with the cookie stored by the add call tells the source to
                            // stop calling this sink.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count is the size before removal, so count <= 1 means the list
                            // is now empty across all event kinds. For example, with one
                            // DisplayEvent sink and one TaskEvent sink, removing the display
                            // handler sees count 2 and keeps the connection point. Removing the
                            // task handler afterwards sees count 1 and releases it.
                            if (count <= 1)
                            {
                                // Releases the runtime callable wrapper of the connection point.
                                // Both fields are then nulled, which makes the next add call Init
                                // again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stopping after the first match keeps the indexing valid, because
                            // RemoveAt shifts the later sinks down by one.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same sequence as add_DisplayEvent but stores the handler in
        /// m_TaskEventDelegate of a fresh sink. The sink shares the single connection point and
        /// list with all other events.
        /// </summary>
        public void add_TaskEvent(WBPROXYLib._IWBPControllerEvents_TaskEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This field is the only one set on the new sink, so the sink answers TaskEvent
                // calls and ignores every other interface method.
                sinkHelper.m_TaskEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Checks only the TaskEvent delegate of each sink. Sinks created for other events have
        /// this field null and are skipped by the null check, so they are never removed by mistake.
        /// </summary>
        public void remove_TaskEvent(WBPROXYLib._IWBPControllerEvents_TaskEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_TaskEventDelegate != null && sinkHelper.m_TaskEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Teardown depends on the total number of sinks, not on how many
                            // TaskEvent handlers remain. The connection point is therefore kept
                            // while handlers of any other event are still subscribed.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a two-argument SystemEvent handler through a new advised sink.
        /// </summary>
        public void add_SystemEvent(WBPROXYLib._IWBPControllerEvents_SystemEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler goes into the sink's SystemEvent field, which the sink's SystemEvent
                // method checks before invoking.
                sinkHelper.m_SystemEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose SystemEvent delegate equals the handler, then unadvises it
        /// with its cookie.
        /// </summary>
        public void remove_SystemEvent(WBPROXYLib._IWBPControllerEvents_SystemEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_SystemEventDelegate != null && sinkHelper.m_SystemEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Releasing here when this was the last sink of any kind means a later
                            // add_SystemEvent repeats the FindConnectionPoint lookup.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a RobotEvent handler. The first subscription of any kind also triggers the
        /// connection-point lookup.
        /// </summary>
        public void add_RobotEvent(WBPROXYLib._IWBPControllerEvents_RobotEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only m_RobotEventDelegate is set, so this sink reacts to RobotEvent calls alone.
                sinkHelper.m_RobotEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one RobotEvent handler, leaving subscriptions of other kinds and any
        /// duplicate RobotEvent subscription in place.
        /// </summary>
        public void remove_RobotEvent(WBPROXYLib._IWBPControllerEvents_RobotEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // A null RobotEvent field marks a sink that belongs to another event and
                        // is passed over.
                        if (sinkHelper.m_RobotEventDelegate != null && sinkHelper.m_RobotEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SPELComEvent handler using the same lock, lazy lookup, advise and record
        /// steps.
        /// </summary>
        public void add_SPELComEvent(WBPROXYLib._IWBPControllerEvents_SPELComEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // After this assignment the sink forwards SPELComEvent calls to the handler.
                sinkHelper.m_SPELComEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one SPELComEvent handler by delegate equality, removing at most one sink
        /// per call.
        /// </summary>
        public void remove_SPELComEvent(WBPROXYLib._IWBPControllerEvents_SPELComEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_SPELComEventDelegate != null && sinkHelper.m_SPELComEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The connection point is released only if this sink was the last one
                            // in the shared list.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a message-only EndAsyncCmdEvent handler.
        /// </summary>
        public void add_EndAsyncCmdEvent(WBPROXYLib._IWBPControllerEvents_EndAsyncCmdEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stored in the sink's EndAsyncCmdEvent field. The separate EndAsyncMotCmdEvent
                // field stays null, so the two events never reach each other's handlers.
                sinkHelper.m_EndAsyncCmdEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one EndAsyncCmdEvent handler. The search does nothing if the list was
        /// already cleared by an earlier final removal.
        /// </summary>
        public void remove_EndAsyncCmdEvent(WBPROXYLib._IWBPControllerEvents_EndAsyncCmdEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_EndAsyncCmdEventDelegate != null && sinkHelper.m_EndAsyncCmdEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The stored cookie identifies this particular advise, so other sinks
                            // on the same connection point keep receiving calls.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes an EndAsyncMotCmdEvent handler through its own advised sink.
        /// </summary>
        public void add_EndAsyncMotCmdEvent(WBPROXYLib._IWBPControllerEvents_EndAsyncMotCmdEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the EndAsyncMotCmdEvent field is filled in, so this sink ignores every
                // other interface method.
                sinkHelper.m_EndAsyncMotCmdEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink holding an equal EndAsyncMotCmdEvent delegate and unadvises it.
        /// </summary>
        public void remove_EndAsyncMotCmdEvent(WBPROXYLib._IWBPControllerEvents_EndAsyncMotCmdEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_EndAsyncMotCmdEventDelegate != null && sinkHelper.m_EndAsyncMotCmdEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // A count of 1 before removal means this was the only sink of any
                            // kind. Releasing now leaves both fields null for the next add.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a parameterless Watchdog handler, matching the sink's Watchdog method, which
        /// takes no arguments.
        /// </summary>
        public void add_Watchdog(WBPROXYLib._IWBPControllerEvents_WatchdogEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The sink invokes this delegate with no arguments whenever the source calls
                // Watchdog on it.
                sinkHelper.m_WatchdogDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one Watchdog handler using the same search, unadvise and teardown rules as
        /// the other remove methods.
        /// </summary>
        public void remove_Watchdog(WBPROXYLib._IWBPControllerEvents_WatchdogEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Delegate equality lets a newly created delegate for the same method and
                        // target match the stored one.
                        if (sinkHelper.m_WatchdogDelegate != null && sinkHelper.m_WatchdogDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a two-argument WBEvent handler.
        /// </summary>
        public void add_WBEvent(WBPROXYLib._IWBPControllerEvents_WBEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // WBEvent calls on this sink are forwarded to this handler, and calls for any
                // other event are ignored.
                sinkHelper.m_WBEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one WBEvent handler. Nothing happens if no sink holds an equal delegate.
        /// </summary>
        public void remove_WBEvent(WBPROXYLib._IWBPControllerEvents_WBEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_WBEventDelegate != null && sinkHelper.m_WBEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Teardown happens only when the shared list held just this sink,
                            // regardless of its event kind.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a message-only GUIBEvent handler.
        /// </summary>
        public void add_GUIBEvent(WBPROXYLib._IWBPControllerEvents_GUIBEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler lives in this one sink, so removing it later unadvises only this
                // sink.
                sinkHelper.m_GUIBEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one GUIBEvent handler by searching the GUIBEvent field of each sink in
        /// subscription order.
        /// </summary>
        public void remove_GUIBEvent(WBPROXYLib._IWBPControllerEvents_GUIBEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_GUIBEventDelegate != null && sinkHelper.m_GUIBEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                // Releases the connection point wrapper once no sink of any kind
                                // remains.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a three-argument GUIBTaskEvent handler.
        /// </summary>
        public void add_GUIBTaskEvent(WBPROXYLib._IWBPControllerEvents_GUIBTaskEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Stored after Advise, as in every add method, and recorded in the list only once
                // Advise has returned a cookie.
                sinkHelper.m_GUIBTaskEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one GUIBTaskEvent handler. A duplicate subscription of the same handler
        /// stays advised until a second remove call.
        /// </summary>
        public void remove_GUIBTaskEvent(WBPROXYLib._IWBPControllerEvents_GUIBTaskEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_GUIBTaskEventDelegate != null && sinkHelper.m_GUIBTaskEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Compares the count taken before removal, so the value 1 corresponds
                            // to an empty list now.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes a SimulatorEvent handler. Like every add method, it creates a sink and
        /// advises it even when an equal handler is already subscribed.
        /// </summary>
        public void add_SimulatorEvent(WBPROXYLib._IWBPControllerEvents_SimulatorEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = new WBPROXYLib._IWBPControllerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the SimulatorEvent field is set, so this sink reacts to SimulatorEvent
                // calls alone.
                sinkHelper.m_SimulatorEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one SimulatorEvent handler, following the same search, unadvise and
        /// teardown sequence as the other remove methods.
        /// </summary>
        public void remove_SimulatorEvent(WBPROXYLib._IWBPControllerEvents_SimulatorEventEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        WBPROXYLib._IWBPControllerEvents_SinkHelper sinkHelper = (WBPROXYLib._IWBPControllerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if (sinkHelper.m_SimulatorEventDelegate != null && sinkHelper.m_SimulatorEventDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // As in every remove method, clearing both fields here resets the
                            // provider to its just-constructed state, apart from the container it
                            // keeps.
                            if (count <= 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        // Constructor 
        public _IWBPControllerEvents_EventProvider(object container)
        {
            // An explicit cast, so a container that does not implement IConnectionPointContainer
            // makes the constructor throw InvalidCastException. No connection point is looked up
            // here; that waits for the first add call.
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
            return;
        }
        
        public void Dispose()
        {
            // Dispose only suppresses finalization. It does not unadvise sinks or release the
            // connection point, so in this code a subscription ends only through the matching
            // remove method.
            System.GC.SuppressFinalize(this);
        }
    }
}
