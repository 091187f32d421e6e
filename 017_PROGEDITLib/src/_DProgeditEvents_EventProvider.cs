/*
 * Bridges .NET event subscriptions for the _DProgeditEvents interface of a wrapped COM object to
 * the COM connection-point protocol. The constructor only stores the object as an
 * IConnectionPointContainer. The first add_ call of any event runs Init, which looks up one
 * connection point and creates the shared helper list. Every add_ call then creates a fresh
 * _DProgeditEvents_SinkHelper, advises it on that single connection point, stores the returned
 * cookie and the handler in it, and appends it to the list. Each remove_ call finds the first
 * helper holding an equal handler and unadvises its cookie; when that was the last helper of any
 * kind, it releases the connection point so a later add_ starts over with Init. Dispose or the
 * finalizer unadvise whatever is left through Release, and all these members lock on the instance
 * itself.
 */
namespace PROGEDITLib
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;

    internal sealed partial class _DProgeditEvents_EventProvider : PROGEDITLib._DProgeditEvents_Event, System.IDisposable
    {
        /// <summary>
        /// The object passed to the constructor, viewed as a COM connection-point container. It is
        /// kept for the instance's whole life because Init asks it for the connection point again
        /// after every full teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one _DProgeditEvents_SinkHelper per successful add_ call, with every event kind in
        /// the same list. It is null until Init runs and is set back to null whenever the
        /// connection point is released. Example: subscribing Click once and KeyDown twice leaves
        /// three entries, each with its own cookie.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point for the events interface, or null when no subscription is live. The
        /// add_ methods test it to decide whether Init must run, and Release tests it to decide
        /// whether anything needs unadvising.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add_ methods, while the instance lock is held and only when
        /// m_ConnectionPoint is null. It replaces the helper list with an empty one, so it must not
        /// run while helpers are still advised. If FindConnectionPoint throws, neither field is
        /// assigned and the exception leaves the add_ method through its finally block.
        /// </summary>
        private void Init()
        {
            // Local out target for the lookup; it is copied into the field only after the lookup
            // returns.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface identifier of the outgoing event interface whose connection point is
            // requested. It is passed by ref, as the IConnectionPointContainer signature requires.
            System.Guid tmpGuid = new System.Guid(new byte[] { 0xfa, 0x49, 0x42, 0x42, 0xdf, 0x93, 0x00, 0x4f, 0xb3, 0xff, 0x6b, 0xca, 0x5d, 0x72, 0x68, 0x69 });

            // Find the connection point.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out pCP);

            // Assigned before the list is created. Both fields are set together here and cleared
            // together in the remove_ methods and Release, so after Init a non-null connection
            // point comes with a list to add to.
            m_ConnectionPoint = pCP;
            // Create a new ArrayList to hold the EventSinkHelpers.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a separate sink, so the COM object holds one connection per subscribed
        /// handler rather than one shared sink. Registering the same Click handler twice yields two
        /// helpers and two cookies.
        /// </summary>
        public void add_Click(_DProgeditEvents_ClickEventHandler handler)
        {
            // Locks on this, the same object every add_, remove_ and Release use. Subscription
            // changes from different threads therefore run one at a time, and Init cannot run
            // twice for one connection point.
            Monitor.Enter(this);
            try
            {
                // True on the very first subscription, and again after the last helper was removed
                // or Release ran, because those paths null the field; Init then looks the
                // connection point up anew.
                if (m_ConnectionPoint == null)
                    Init();
                // A new sink for this subscription; only its Click delegate is assigned below.
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                // The cookie is what Unadvise needs later, in remove_Click or Release, to drop
                // exactly this sink's connection.
                helperObj.m_dwCookie = cookie;
                helperObj.m_ClickDelegate = handler;
                // The helper is added only after Advise returned, so if Advise throws, it never
                // enters the list and nothing is left to unadvise.
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                // Runs even when Init or Advise throws, so a failed subscription never leaves the
                // lock held.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Does nothing when the list is null (no live subscriptions) or when no helper holds an
        /// equal Click handler, so removing a handler that was never added has no effect. A null
        /// handler matches nothing, because Equals(null) on a delegate returns false.
        /// </summary>
        public void remove_Click(_DProgeditEvents_ClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count covers all event kinds, not just Click, which is why it decides
                    // below whether the shared connection point can go. Example: one Click helper
                    // and one KeyDown helper give 2, so removing Click leaves the connection point
                    // live.
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        // The cast holds for every entry, because the add_ methods only ever store
                        // _DProgeditEvents_SinkHelper instances in this list.
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Helpers created for other events have a null Click delegate and are
                        // skipped by the first test. Delegate equality compares target and method,
                        // so a new delegate wrapping the same method on the same instance still
                        // matches.
                        if (helperObj.m_ClickDelegate != null && helperObj.m_ClickDelegate.Equals(handler))
                        {
                            // The entry leaves the list before Unadvise. If Unadvise throws, the
                            // helper is already gone from the list and the exception propagates
                            // after the lock is released.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // helperCount was read before RemoveAt, so a value of 1 means the list
                            // is now empty. Trace: with one Click helper, helperCount is 1, index
                            // 0 matches and is removed, and this branch releases the connection
                            // point; with two helpers of any kind it is skipped.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                // Nulling both fields returns the provider to its unsubscribed
                                // state, so the next add_ of any event runs Init and gets a fresh
                                // connection point and list.
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper goes per call, so a handler added
                            // twice needs two removes. Leaving the loop also stops it from
                            // indexing past the shortened list, since helperCount is not updated
                            // after RemoveAt.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Released on every path, including an exception from Unadvise or
                // ReleaseComObject.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscription path as add_Click, but the handler lands in the helper's KeyDown
        /// delegate field. A KeyDown subscription also counts toward keeping the shared connection
        /// point alive for every other event.
        /// </summary>
        public void add_KeyDown(_DProgeditEvents_KeyDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                // Cookie and handler are set only after Advise succeeds. Storing the cookie is
                // what lets remove_KeyDown or Release disconnect this sink.
                helperObj.m_dwCookie = cookie;
                helperObj.m_KeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches the shared list for the first helper whose KeyDown delegate equals the handler.
        /// With no subscriptions at all the list is null, and the method returns without touching
        /// COM.
        /// </summary>
        public void remove_KeyDown(_DProgeditEvents_KeyDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Helpers registered for other events carry no KeyDown delegate, so the
                        // null check skips them before Equals runs.
                        if (helperObj.m_KeyDownDelegate != null && helperObj.m_KeyDownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Example: after add_KeyDown and add_Changed, helperCount is 2.
                            // Removing the KeyDown handler only unadvises its cookie and keeps the
                            // connection point for Changed.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Every call, including a repeat of the same handler, opens a new connection through
        /// Advise and appends a new helper, so the list grows by one per successful call.
        /// </summary>
        public void add_KeyPress(_DProgeditEvents_KeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Init runs here when this is the first live subscription of any kind, not just of
                // KeyPress.
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_KeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the KeyPress delegate field is compared, so a handler also subscribed to another
        /// event through a different add_ method stays subscribed there.
        /// </summary>
        public void remove_KeyPress(_DProgeditEvents_KeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_KeyPressDelegate != null && helperObj.m_KeyPressDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Reached only after a match. When it holds, both the KeyPress sink
                            // and the shared connection point are gone, and no helper from this
                            // provider remains advised.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Assigns the handler to the helper's KeyUp delegate field. The lock, held from here to
        /// the finally block, keeps a concurrent remove_ from releasing the connection point
        /// between Init and Advise.
        /// </summary>
        public void add_KeyUp(_DProgeditEvents_KeyUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                // The helper is fully set up before it enters the list, so Release or a remove_
                // call finds a cookie on it.
                helperObj.m_dwCookie = cookie;
                helperObj.m_KeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same first-match rule as the other remove_ methods: if two equal KeyUp
        /// handlers were added, the earlier one in the list is removed first.
        /// </summary>
        public void remove_KeyUp(_DProgeditEvents_KeyUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_KeyUpDelegate != null && helperObj.m_KeyUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise gets the cookie saved when this helper was advised, ending
                            // only this sink's connection.
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The MouseDown version of the same sequence: lock, Init if needed, new helper, Advise,
        /// record cookie and handler, append.
        /// </summary>
        public void add_MouseDown(_DProgeditEvents_MouseDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Example: on a freshly constructed provider m_ConnectionPoint is null, so Init
                // runs. A second add_MouseDown then skips Init and reuses the same connection
                // point.
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A remove with no matching MouseDown handler leaves the list, the cookies and the
        /// connection point untouched.
        /// </summary>
        public void remove_MouseDown(_DProgeditEvents_MouseDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_MouseDownDelegate != null && helperObj.m_MouseDownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // With three helpers live, helperCount is 3 and only the matched sink
                            // is unadvised. The release happens only when the count read before
                            // removal is 1.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribing does not check for duplicates, so the same MouseMove handler added twice
        /// gets two sinks and two cookies.
        /// </summary>
        public void add_MouseMove(_DProgeditEvents_MouseMoveEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                // Handler and cookie are written after Advise, so a failed Advise leaves no helper
                // in the list.
                helperObj.m_dwCookie = cookie;
                helperObj.m_MouseMoveDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Walks the list in insertion order from index 0 and stops at the first helper whose
        /// MouseMove delegate equals the handler.
        /// </summary>
        public void remove_MouseMove(_DProgeditEvents_MouseMoveEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Short-circuit evaluation keeps Equals from being called on a null
                        // delegate field of a helper that belongs to another event.
                        if (helperObj.m_MouseMoveDelegate != null && helperObj.m_MouseMoveDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                // Clearing the field here is what makes the next add_ call run
                                // Init again.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The handler goes into the helper's MouseUp delegate field; the add_ methods differ only
        /// in which field they set.
        /// </summary>
        public void add_MouseUp(_DProgeditEvents_MouseUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_MouseUpDelegate = handler;
                // From here on the list holds the helper, and it is the only record of the cookie
                // needed to disconnect it.
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removal is keyed on delegate equality, so callers pass an equal handler to the one they
        /// added.
        /// </summary>
        public void remove_MouseUp(_DProgeditEvents_MouseUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_MouseUpDelegate != null && helperObj.m_MouseUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Runs while the lock is held, so no add_ call can advise a new sink
                            // between this Unadvise and the release check below.
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Example: a single MouseUp subscription gives helperCount 1, so this
                            // branch releases the shared connection point and nulls both fields.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a BreakPointToggled handler with its own sink. If Advise throws, the
        /// exception reaches the caller and the handler is not subscribed.
        /// </summary>
        public void add_BreakPointToggled(_DProgeditEvents_BreakPointToggledEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // After a full teardown both fields are null, so this test also ensures the list
                // exists before the Add below.
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_BreakPointToggledDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A call made after Dispose finds the list null and returns at once, since Release nulls
        /// it.
        /// </summary>
        public void remove_BreakPointToggled(_DProgeditEvents_BreakPointToggledEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Matches only helpers created by add_BreakPointToggled, the one method in
                        // this class that sets this field.
                        if (helperObj.m_BreakPointToggledDelegate != null && helperObj.m_BreakPointToggledDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match; the other helpers keep their cookies
                            // and connections.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a Changed handler through a fresh sink connected to the shared connection
        /// point.
        /// </summary>
        public void add_Changed(_DProgeditEvents_ChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                // The returned cookie is kept on the helper itself, so no separate cookie table is
                // needed.
                helperObj.m_dwCookie = cookie;
                helperObj.m_ChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Returns without effect when the list is null. That covers both a provider that never had
        /// subscriptions and one that has been disposed.
        /// </summary>
        public void remove_Changed(_DProgeditEvents_ChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Helpers for other events are ignored even if they hold an equal
                        // delegate, because only the Changed field is read.
                        if (helperObj.m_ChangedDelegate != null && helperObj.m_ChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Example: with Changed and DblClick each subscribed once, helperCount
                            // is 2 and removing Changed unadvises one cookie. The later removal of
                            // DblClick sees 1 and releases the connection point.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add_ methods, with the handler stored in the DblClick field of a
        /// new helper.
        /// </summary>
        public void add_DblClick(_DProgeditEvents_DblClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The lookup is lazy: no COM call reaches the container until some event gets its
                // first handler.
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_DblClickDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A linear search over all helpers of every event kind, so its cost grows with the total
        /// number of subscriptions.
        /// </summary>
        public void remove_DblClick(_DProgeditEvents_DblClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Both conditions must hold; a helper whose DblClick field is null belongs
                        // to another event.
                        if (helperObj.m_DblClickDelegate != null && helperObj.m_DblClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                // Nulling the list drops the provider's references to every
                                // helper. None remain advised at this point, because the count
                                // before removal was 1.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an IndentEnabled handler. The connection point is looked up here only if no
        /// subscription of any kind is live.
        /// </summary>
        public void add_IndentEnabled(_DProgeditEvents_IndentEnabledEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                // Only the IndentEnabled field of this helper is assigned in this method.
                helperObj.m_IndentEnabledDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds and disconnects one IndentEnabled subscription, and releases the connection point
        /// when it was the provider's last.
        /// </summary>
        public void remove_IndentEnabled(_DProgeditEvents_IndentEnabledEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_IndentEnabledDelegate != null && helperObj.m_IndentEnabledDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The saved cookie identifies this helper's connection to the
                            // connection point.
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Compares the pre-removal count, so 1 here means this helper was the
                            // only one left.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a LineColChanged handler. Each call adds exactly one helper on success and
        /// none on failure.
        /// </summary>
        public void add_LineColChanged(_DProgeditEvents_LineColChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                // The cookie comes back from Advise through the out parameter, replacing the
                // initial 0.
                helperObj.m_dwCookie = cookie;
                helperObj.m_LineColChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches the shared list for an equal LineColChanged handler and removes at most one
        /// helper per call.
        /// </summary>
        public void remove_LineColChanged(_DProgeditEvents_LineColChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Uses delegate equality, so a newly created delegate for the same method
                        // and target removes the earlier subscription.
                        if (helperObj.m_LineColChangedDelegate != null && helperObj.m_LineColChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                // Does the same release Release performs on Dispose, but only
                                // after the last subscription is removed.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an IsBreakPointOK handler through its own advised sink.
        /// </summary>
        public void add_IsBreakPointOK(_DProgeditEvents_IsBreakPointOKEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Example: after remove_Click released the only subscription, this test is true
                // again and Init finds the connection point anew.
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_IsBreakPointOKDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose IsBreakPointOK delegate equals the handler.
        /// </summary>
        public void remove_IsBreakPointOK(_DProgeditEvents_IsBreakPointOKEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_IsBreakPointOKDelegate != null && helperObj.m_IsBreakPointOKDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise is called on the same connection point the helper was
                            // advised on, since the field changes only when no helpers remain.
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // With the match handled, later entries in the list are not examined.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a ReadOnlyEdit handler by advising a new sink that carries it in its
        /// ReadOnlyEdit field.
        /// </summary>
        public void add_ReadOnlyEdit(_DProgeditEvents_ReadOnlyEditEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_ReadOnlyEditDelegate = handler;
                // Appended at the end, so the remove_ methods match earlier subscriptions first.
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one ReadOnlyEdit subscription. The lock makes the search, Unadvise and release a
        /// single step as seen by other threads.
        /// </summary>
        public void remove_ReadOnlyEdit(_DProgeditEvents_ReadOnlyEditEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_ReadOnlyEditDelegate != null && helperObj.m_ReadOnlyEditDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Reached at most once per call, since the loop breaks after the
                            // single match.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                // Both fields are cleared together, keeping the rule that they are
                                // null or non-null at the same time.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a FormatLine handler. If Init or Advise fails, the finally block still
        /// releases the lock.
        /// </summary>
        public void add_FormatLine(_DProgeditEvents_FormatLineEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                // The FormatLine field is the one the matching remove_FormatLine call compares
                // against.
                helperObj.m_FormatLineDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds the first helper whose FormatLine delegate equals the handler and disconnects it.
        /// </summary>
        public void remove_FormatLine(_DProgeditEvents_FormatLineEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_FormatLineDelegate != null && helperObj.m_FormatLineDelegate.Equals(handler))
                        {
                            // The index i is valid here because the list has not changed since
                            // Count was read.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Example: with no other subscriptions, two FormatLine subscriptions
                            // of the same handler give helperCount 2, so the first remove
                            // unadvises one. The second remove sees 1 and releases the connection
                            // point.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an IsNoBreakPointOK handler through a new sink on the shared connection
        /// point.
        /// </summary>
        public void add_IsNoBreakPointOK(_DProgeditEvents_IsNoBreakPointOKEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                // The handler is stored on the helper whose cookie was just recorded, pairing the
                // subscription with its connection.
                helperObj.m_IsNoBreakPointOKDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one IsNoBreakPointOK subscription, or nothing if none matches.
        /// </summary>
        public void remove_IsNoBreakPointOK(_DProgeditEvents_IsNoBreakPointOKEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // A null field means the helper was made for another event, so it is
                        // passed over.
                        if (helperObj.m_IsNoBreakPointOKDelegate != null && helperObj.m_IsNoBreakPointOKDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                // After this, Release has nothing to do, because it checks
                                // m_ConnectionPoint first.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a SyntaxListSelected handler, advising one sink per call.
        /// </summary>
        public void add_SyntaxListSelected(_DProgeditEvents_SyntaxListSelectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_SyntaxListSelectedDelegate = handler;
                // The helper joins the same list as the helpers of every other event.
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first equal SyntaxListSelected subscription. Other events sharing the
        /// connection point are unaffected unless this was the last helper.
        /// </summary>
        public void remove_SyntaxListSelected(_DProgeditEvents_SyntaxListSelectedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_SyntaxListSelectedDelegate != null && helperObj.m_SyntaxListSelectedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Disconnects only this helper's sink, using its stored cookie.
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Checks the count from before removal, so only the final subscription
                            // triggers the release.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an AfterKeyPress handler. It is tracked separately from KeyPress
        /// subscriptions, with its own helper and cookie.
        /// </summary>
        public void add_AfterKeyPress(_DProgeditEvents_AfterKeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // Any earlier live subscription, of any event, makes this false and skips Init.
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_AfterKeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper holding an equal AfterKeyPress delegate.
        /// </summary>
        public void remove_AfterKeyPress(_DProgeditEvents_AfterKeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        // Only the AfterKeyPress field is read, so helpers made for KeyPress or
                        // any other event never match here.
                        if (helperObj.m_AfterKeyPressDelegate != null && helperObj.m_AfterKeyPressDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Removes one subscription per call, even if more equal handlers
                            // remain.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a LoadSyntaxListItem handler with a new advised sink.
        /// </summary>
        public void add_LoadSyntaxListItem(_DProgeditEvents_LoadSyntaxListItemEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                // Stored after the cookie and before the helper becomes visible in the list.
                helperObj.m_LoadSyntaxListItemDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one equal LoadSyntaxListItem subscription and releases the connection point if
        /// no others remain.
        /// </summary>
        public void remove_LoadSyntaxListItem(_DProgeditEvents_LoadSyntaxListItemEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_LoadSyntaxListItemDelegate != null && helperObj.m_LoadSyntaxListItemDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Passes the same cookie Advise returned in add_LoadSyntaxListItem.
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a GetSyntaxListItems handler through its own sink and cookie.
        /// </summary>
        public void add_GetSyntaxListItems(_DProgeditEvents_GetSyntaxListItemsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_GetSyntaxListItemsDelegate = handler;
                // Adds one entry per successful subscription.
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first GetSyntaxListItems subscription with an equal delegate.
        /// </summary>
        public void remove_GetSyntaxListItems(_DProgeditEvents_GetSyntaxListItemsEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_GetSyntaxListItemsDelegate != null && helperObj.m_GetSyntaxListItemsDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            // Example: if this is the only live helper, helperCount is 1 and the
                            // connection point is released here.
                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a LinesDeleted handler, following the same Init-then-Advise order as the
        /// other add_ methods.
        /// </summary>
        public void add_LinesDeleted(_DProgeditEvents_LinesDeletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                // The handler goes into the LinesDeleted field, the one remove_LinesDeleted
                // compares.
                helperObj.m_LinesDeletedDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one LinesDeleted subscription, or nothing if no helper holds an equal handler.
        /// </summary>
        public void remove_LinesDeleted(_DProgeditEvents_LinesDeletedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_LinesDeletedDelegate != null && helperObj.m_LinesDeletedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvises this helper's connection only; the others stay advised.
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a LinesInserted handler. Like every add_ method, it relies on Init having set
        /// both fields before Advise and Add.
        /// </summary>
        public void add_LinesInserted(_DProgeditEvents_LinesInsertedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DProgeditEvents_SinkHelper helperObj = new _DProgeditEvents_SinkHelper();
                int cookie = 0;

                // Start listening for events through the connection point.
                m_ConnectionPoint.Advise(helperObj, out cookie);

                helperObj.m_dwCookie = cookie;
                helperObj.m_LinesInsertedDelegate = handler;
                m_aEventSinkHelpers.Add(helperObj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one LinesInserted subscription; the last remove_ of any kind tears down the
        /// connection point.
        /// </summary>
        public void remove_LinesInserted(_DProgeditEvents_LinesInsertedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int helperCount = m_aEventSinkHelpers.Count;

                    for (int i = 0; i < helperCount; i++)
                    {
                        _DProgeditEvents_SinkHelper helperObj = (_DProgeditEvents_SinkHelper)m_aEventSinkHelpers[i];

                        if (helperObj.m_LinesInsertedDelegate != null && helperObj.m_LinesInsertedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helperObj.m_dwCookie);

                            if (helperCount <= 1)
                            {
                                // Release the connection pointer.
                                Marshal.ReleaseComObject(m_ConnectionPoint); 
                                // Once both fields are null, Release has nothing left to do, and
                                // any add_ call runs Init again.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container and does no COM work. The cast throws InvalidCastException if the
        /// object does not implement IConnectionPointContainer; a null container is stored and
        /// fails only when Init calls FindConnectionPoint on it.
        /// </summary>
        public _DProgeditEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// After the explicit release, GC.SuppressFinalize keeps the runtime from running the
        /// finalizer a second time for this instance.
        /// </summary>
        public void Dispose()
        {
            // Release returns without work when m_ConnectionPoint is null, so calling Dispose
            // after all handlers were removed, or calling it twice, has no further effect.
            this.Release();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only if Dispose was not called, since Dispose suppresses it, and performs the same
        /// unadvise-and-release.
        /// </summary>
        ~_DProgeditEvents_EventProvider()
        {
            this.Release();
        }

        /// <summary>
        /// Unadvises every sink helper still connected and releases the connection point.
        /// </summary>
        private void Release()
        {
            // Takes the same lock as the add_ and remove_ methods, so teardown cannot interleave
            // with a subscription change.
            Monitor.Enter(this);
            try
            {
                // Null means no subscription is live, either because none was made or because the
                // last was removed, so there is nothing to unadvise.
                if (m_ConnectionPoint != null)
                {
                    // Each helper in the list was advised on this connection point, so its stored
                    // cookie is passed back to Unadvise.
                    foreach (_DProgeditEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // The connection point is released only after the loop has unadvised every
                    // sink, because Unadvise is called on it.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // Leaves the provider in the same state as before its first subscription; an
                    // add_ call afterwards would run Init again.
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Any exception from Unadvise or ReleaseComObject is swallowed by the empty catch,
                // and the lock is still released here, so Dispose and the finalizer do not throw
                // from Release.
                Monitor.Exit(this);
            }
        }
    }
}
