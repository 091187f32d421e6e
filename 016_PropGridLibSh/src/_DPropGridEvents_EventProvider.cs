/*
 * Bridges the property grid's COM events onto .NET delegates. The constructor only stores the
 * event source. The first add_ call runs Init, which asks that source for one connection point and
 * starts an empty helper list. Every add_ call creates a new sink helper, advises it on that
 * connection point, and stores the returned cookie and a single delegate in the helper before
 * listing it. Each remove_ call unadvises the first helper holding an equal delegate and, when it
 * was the last one, releases the connection point so a later add_ goes through Init again. Dispose
 * and the finalizer both end in Release, under the same instance lock.
 */
using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace PropGridLibSh
{
    internal sealed partial class _DPropGridEvents_EventProvider : _DPropGridEvents_Event, IDisposable
    {
        /// <summary>
        /// Event source given to the constructor, kept for the object's lifetime so Init can query
        /// it again after the connection point has been released.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per subscription, in the order added; it is set and cleared together
        /// with m_ConnectionPoint, so it is null before the first add_ and after the last removal
        /// or Release.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point every helper is advised on; null means no subscription is active and
        /// makes the next add_ call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface given by the fixed id below and
        /// starts an empty helper list; callers reach it only under the lock and only while
        /// m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP;
            Guid tmp_guid = new Guid(0x3B505635, 0x8B14, 0x499C, 0x99, 0xB6, 0xD1, 0xF9, 0xE1, 0x99, 0x1B, 0xE);
            // A failing HRESULT from FindConnectionPoint surfaces as an exception, which leaves
            // m_ConnectionPoint null, so the next add_ tries the lookup again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes one VerifyChoice handler by giving it its own sink helper and COM connection;
        /// adding the same handler twice creates two helpers and two cookies, so it fires twice per
        /// event and needs two removals.
        /// </summary>
        public void add_VerifyChoice(_DPropGridEvents_VerifyChoiceEventHandler handler)
        {
            // The instance itself is the lock shared with every add_, remove_ and Release, so
            // changes to the list and the connection point do not interleave.
            Monitor.Enter(this);
            try
            {
                // Connects lazily on the first subscription, or on the first one after the last
                // removal released the connection point.
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                // Advise hands the helper to the event source and returns the cookie that later
                // identifies this connection to Unadvise; the delegate is stored only afterwards,
                // so an event arriving in between finds the helper's field null and is ignored,
                // and if Advise throws the helper is never listed while finally still releases the
                // lock.
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_VerifyChoiceDelegate = handler;
                // Listing the helper keeps it reachable from managed code and lets remove_ and
                // Release find its cookie.
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Unsubscribes one VerifyChoice handler; helpers are matched by delegate equality, so
        /// another delegate for the same method and target also matches, and a handler that was
        /// never added, or a call while no list exists, changes nothing.
        /// </summary>
        public void remove_VerifyChoice(_DPropGridEvents_VerifyChoiceEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before removal, and the loop breaks right after RemoveAt,
                    // so shifted indices are never visited. Example: with one VerifyChoice and one
                    // BtnClick helper, tmp_count is 2; removing VerifyChoice at index 0 keeps the
                    // connection point, and a later remove_BtnClick sees tmp_count 1 and releases
                    // everything.
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only helpers created by add_VerifyChoice have this field set, so helpers
                        // for other events are skipped here.
                        if (tmp_sinkHelper.m_VerifyChoiceDelegate != null && tmp_sinkHelper.m_VerifyChoiceDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The cookie saved when this helper was advised ends only this
                            // subscription's connection.
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            // A tmp_count of 1 means the removed helper was the last of any event;
                            // the connection point is released and both fields cleared, returning
                            // the provider to its state before the first add_.
                            if (tmp_count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed per call.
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
        /// Same steps as add_VerifyChoice, storing the handler in the BtnClick field; the helper's
        /// other delegate fields stay null, so this connection forwards only BtnClick.
        /// </summary>
        public void add_BtnClick(_DPropGridEvents_BtnClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_BtnClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Mirrors remove_VerifyChoice, matching on the BtnClick field.
        /// </summary>
        public void remove_BtnClick(_DPropGridEvents_BtnClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_BtnClickDelegate != null && tmp_sinkHelper.m_BtnClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            // Example: if a BtnClick handler is the only subscription, tmp_count
                            // is 1, its cookie is unadvised and the connection point released; a
                            // BtnClick handler added afterwards makes Init look it up again.
                            if (tmp_count == 1)
                            {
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
        /// Subscribes a LoadPropChoice handler with its own helper and cookie, following the
        /// add_VerifyChoice steps.
        /// </summary>
        public void add_LoadPropChoice(_DPropGridEvents_LoadPropChoiceEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_LoadPropChoiceDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose LoadPropChoice delegate equals the handler, releasing the
        /// connection point when that helper was the last one listed.
        /// </summary>
        public void remove_LoadPropChoice(_DPropGridEvents_LoadPropChoiceEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_LoadPropChoiceDelegate != null && tmp_sinkHelper.m_LoadPropChoiceDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if (tmp_count == 1)
                            {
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
        /// Subscribes a KeyPress handler; the helper passes KeyAscii by reference, so a value the
        /// handler writes goes back through that parameter.
        /// </summary>
        public void add_KeyPress(_DPropGridEvents_KeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_KeyPressDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one KeyPress subscription by delegate equality, as remove_VerifyChoice does.
        /// </summary>
        public void remove_KeyPress(_DPropGridEvents_KeyPressEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_KeyPressDelegate != null && tmp_sinkHelper.m_KeyPressDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if (tmp_count == 1)
                            {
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
        /// Subscribes a Click handler through a new helper and its own connection cookie.
        /// </summary>
        public void add_Click(_DPropGridEvents_ClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_ClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first matching Click subscription; the last removal of any event type
        /// releases the connection point.
        /// </summary>
        public void remove_Click(_DPropGridEvents_ClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_ClickDelegate != null && tmp_sinkHelper.m_ClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if (tmp_count == 1)
                            {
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
        /// Subscribes a MouseDown handler with its own helper and cookie.
        /// </summary>
        public void add_MouseDown(_DPropGridEvents_MouseDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_MouseDownDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one MouseDown subscription matched by delegate equality.
        /// </summary>
        public void remove_MouseDown(_DPropGridEvents_MouseDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_MouseDownDelegate != null && tmp_sinkHelper.m_MouseDownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if (tmp_count == 1)
                            {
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
        /// Subscribes a MouseUp handler with its own helper and cookie.
        /// </summary>
        public void add_MouseUp(_DPropGridEvents_MouseUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_MouseUpDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one MouseUp subscription matched by delegate equality.
        /// </summary>
        public void remove_MouseUp(_DPropGridEvents_MouseUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_MouseUpDelegate != null && tmp_sinkHelper.m_MouseUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if (tmp_count == 1)
                            {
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
        /// Subscribes a KeyDown handler; KeyCode reaches it by reference through the helper.
        /// </summary>
        public void add_KeyDown(_DPropGridEvents_KeyDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_KeyDownDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one KeyDown subscription matched by delegate equality.
        /// </summary>
        public void remove_KeyDown(_DPropGridEvents_KeyDownEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_KeyDownDelegate != null && tmp_sinkHelper.m_KeyDownDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if (tmp_count == 1)
                            {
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
        /// Subscribes a KeyUp handler; KeyCode reaches it by reference through the helper.
        /// </summary>
        public void add_KeyUp(_DPropGridEvents_KeyUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_KeyUpDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one KeyUp subscription matched by delegate equality.
        /// </summary>
        public void remove_KeyUp(_DPropGridEvents_KeyUpEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_KeyUpDelegate != null && tmp_sinkHelper.m_KeyUpDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if (tmp_count == 1)
                            {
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
        /// Subscribes a DblClick handler with its own helper and cookie.
        /// </summary>
        public void add_DblClick(_DPropGridEvents_DblClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _DPropGridEvents_SinkHelper tmp_sinkHelper = new _DPropGridEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_DblClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one DblClick subscription; as in every remove_, a count of 1 before removal
        /// triggers the release.
        /// </summary>
        public void remove_DblClick(_DPropGridEvents_DblClickEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int tmp_count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < tmp_count; i++)
                    {
                        _DPropGridEvents_SinkHelper tmp_sinkHelper = (_DPropGridEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (tmp_sinkHelper.m_DblClickDelegate != null && tmp_sinkHelper.m_DblClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if (tmp_count == 1)
                            {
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
        /// Only stores the source; the cast throws here if the object does not implement
        /// IConnectionPointContainer, while the connection point itself is looked up later by the
        /// first add_.
        /// </summary>
        public _DPropGridEvents_EventProvider(Object container)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }
        /// <summary>
        /// Disconnects every remaining subscription now and suppresses finalization, so Release is
        /// not run a second time from the finalizer.
        /// </summary>
        public void Dispose()
        {
            Release();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only when Dispose was not called; Release then disconnects whatever helpers are
        /// still listed.
        /// </summary>
        ~_DPropGridEvents_EventProvider()
        {
            Release();
        }

        /// <summary>
        /// The finalization logic: unadvises every helper still connected and releases the
        /// connection point.
        /// </summary>
        private void Release()
        {
            // Takes the same instance lock as add_ and remove_, so Release cannot run in the
            // middle of a subscription change.
            Monitor.Enter(this);
            // Exceptions raised inside this try are swallowed by the empty catch below, so Dispose
            // and the finalizer do not propagate them; the fields may then stay set.
            try
            {
                // Null means nothing was subscribed, or everything was already removed or
                // released, so repeated calls do nothing.
                if (m_ConnectionPoint != null)
                {
                    // Each listed helper holds its own cookie, so each is unadvised before the
                    // shared connection point is released.
                    foreach (_DPropGridEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // ReleaseComObject drops the runtime wrapper's reference to the connection
                    // point, and clearing both fields lets a later add_ start again from Init.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Exit runs whether or not the try block failed, pairing with the Enter above.
                Monitor.Exit(this);
            }
        }
    }
}
