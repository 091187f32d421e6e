/*
 * Exposes a COM video control to .NET code. RcsvideoClass and the _DRcsvideo dispatch interface
 * forward method and property calls to the control by DispId, and _DRcsvideoEvents lists the
 * events the control raises. _DRcsvideoEvents_EventProvider connects handlers to those events: on
 * the first subscription it finds a connection point on the control's IConnectionPointContainer,
 * then for each handler it creates one _DRcsvideoEvents_SinkHelper, advises it and keeps it in a
 * list together with its cookie. Unsubscribing unadvises the first matching sink. Removing the
 * last sink, Dispose or the finalizer releases the connection point, so a later subscription
 * connects again. A monitor on the provider instance guards all of this state.
 */
#pragma warning disable 1591

namespace DorteZo {

    /// <summary>
    /// Supported by the RcsvideoClass class.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DRcsvideoEvents_SinkHelper : DorteZo._DRcsvideoEvents {

        /// <summary>
        /// Cookie that IConnectionPoint.Advise returned for this sink. The provider writes it here
        /// right after Advise, and remove_ methods and Release pass it back to Unadvise to detach
        /// exactly this sink. It holds 0 from the constructor until then.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// One delegate field per event of _DRcsvideoEvents, eleven in all. Each add_ method of the
        /// provider creates a fresh sink and sets exactly one of these fields. A sink subscribed
        /// for EraseBackground therefore has the other ten fields null and ignores those events.
        /// </summary>
        public DorteZo._DRcsvideoEvents_EraseBackgroundEventHandler m_EraseBackgroundDelegate;

        /// <summary>
        /// Set only by add_Click. remove_Click finds the sink by calling Equals on this field, so
        /// the caller must pass a delegate with the same target and method to unsubscribe.
        /// </summary>
        public DorteZo._DRcsvideoEvents_ClickEventHandler m_ClickDelegate;

        /// <summary>
        /// The key code arrives by ref, so a handler can assign a new value, and that value is
        /// written back through the sink's KeyDown parameter to the caller.
        /// </summary>
        public DorteZo._DRcsvideoEvents_KeyDownEventHandler m_KeyDownDelegate;

        /// <summary>
        /// Takes its single argument by ref, like the key-down delegate, so an assignment inside
        /// the handler replaces the value handed back from KeyPress.
        /// </summary>
        public DorteZo._DRcsvideoEvents_KeyPressEventHandler m_KeyPressDelegate;

        /// <summary>
        /// Same shape as the key-down delegate: a ref first argument and a by-value second
        /// argument, which the event interface names Shift.
        /// </summary>
        public DorteZo._DRcsvideoEvents_KeyUpEventHandler m_KeyUpDelegate;

        /// <summary>
        /// Receives the four mouse arguments in the order the interface declares them: button,
        /// shift, x and y. The sink does no conversion.
        /// </summary>
        public DorteZo._DRcsvideoEvents_MouseDownEventHandler m_MouseDownDelegate;

        public DorteZo._DRcsvideoEvents_MouseMoveEventHandler m_MouseMoveDelegate;

        public DorteZo._DRcsvideoEvents_MouseUpEventHandler m_MouseUpDelegate;

        public DorteZo._DRcsvideoEvents_DblClickEventHandler m_DblClickDelegate;

        /// <summary>
        /// Receives the single bool that the event interface names backGround.
        /// </summary>
        public DorteZo._DRcsvideoEvents_RealizePaletteEventHandler m_RealizePaletteDelegate;

        public DorteZo._DRcsvideoEvents_PaintEventHandler m_PaintDelegate;

        /// <summary>
        /// Called through the connection point when the control raises EraseBackground. If no
        /// delegate is set the call returns without effect. That is the usual case for a sink that
        /// was subscribed to a different event.
        /// </summary>
        public void EraseBackground() {
            if ((this.m_EraseBackgroundDelegate != null)) {
                this.m_EraseBackgroundDelegate();
            }
        }

        /// <summary>
        /// Each event method checks only its own field. If the same handler is subscribed to Click
        /// twice, there are two sinks, and each click makes two calls to that handler.
        /// </summary>
        public void Click() {
            if ((this.m_ClickDelegate != null)) {
                this.m_ClickDelegate();
            }
        }

        /// <summary>
        /// a is passed on by ref, so after the delegate returns, the caller of KeyDown sees any
        /// value the handler assigned. With no delegate, a comes back unchanged.
        /// </summary>
        public void KeyDown(ref short a, short b) {
            if ((this.m_KeyDownDelegate != null)) {
                this.m_KeyDownDelegate(ref a, b);
            }
        }

        /// <summary>
        /// Uses the same ref pass-through for the single argument. For example, a handler that sets
        /// a to 0 makes KeyPress hand back 0 in place of the value it received.
        /// </summary>
        public void KeyPress(ref short a) {
            if ((this.m_KeyPressDelegate != null)) {
                this.m_KeyPressDelegate(ref a);
            }
        }

        /// <summary>
        /// Mirrors KeyDown: a is passed by ref and b by value.
        /// </summary>
        public void KeyUp(ref short a, short b) {
            if ((this.m_KeyUpDelegate != null)) {
                this.m_KeyUpDelegate(ref a, b);
            }
        }

        /// <summary>
        /// Copies the arguments unchanged and in order. c and d are the x and y positions, which
        /// the interface aliases as OLE pixel coordinates.
        /// </summary>
        public void MouseDown(short a, short b, int c, int d) {
            if ((this.m_MouseDownDelegate != null)) {
                this.m_MouseDownDelegate(a, b, c, d);
            }
        }

        public void MouseMove(short a, short b, int c, int d) {
            if ((this.m_MouseMoveDelegate != null)) {
                this.m_MouseMoveDelegate(a, b, c, d);
            }
        }

        public void MouseUp(short a, short b, int c, int d) {
            if ((this.m_MouseUpDelegate != null)) {
                this.m_MouseUpDelegate(a, b, c, d);
            }
        }

        /// <summary>
        /// DblClick is a separate event from Click, so a sink that holds only a Click delegate does
        /// nothing here.
        /// </summary>
        public void DblClick() {
            if ((this.m_DblClickDelegate != null)) {
                this.m_DblClickDelegate();
            }
        }

        /// <summary>
        /// Passes a, the interface's backGround flag, to the delegate unchanged.
        /// </summary>
        public void RealizePalette(bool a) {
            if ((this.m_RealizePaletteDelegate != null)) {
                this.m_RealizePaletteDelegate(a);
            }
        }

        public void Paint() {
            if ((this.m_PaintDelegate != null)) {
                this.m_PaintDelegate();
            }
        }

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create sinks; in the code
        /// shown, only the provider's add_ methods do. Every field starts at 0 or null. The
        /// provider fills in the cookie after Advise and then sets the one delegate.
        /// </summary>
        internal _DRcsvideoEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_EraseBackgroundDelegate = null;
            this.m_ClickDelegate = null;
            this.m_KeyDownDelegate = null;
            this.m_KeyPressDelegate = null;
            this.m_KeyUpDelegate = null;
            this.m_MouseDownDelegate = null;
            this.m_MouseMoveDelegate = null;
            this.m_MouseUpDelegate = null;
            this.m_DblClickDelegate = null;
            this.m_RealizePaletteDelegate = null;
            this.m_PaintDelegate = null;
        }
    }

    /// <summary>
    /// Event provider class for _DRcsvideoEvents
    /// </summary>
    internal sealed partial class _DRcsvideoEvents_EventProvider : DorteZo._DRcsvideoEvents_Event, System.IDisposable {

        /// <summary>
        /// Connection Point Container object of the control
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Connection point for _DRcsvideoEvents
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Sink helpers advised on the connection point
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Runs under the provider's lock, called by the first add_ call and again by any add_
        /// after the connection point was released. If FindConnectionPoint throws, the exception
        /// reaches the add_ caller, m_ConnectionPoint stays null and the next add_ tries again.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // The Guid(byte[]) constructor needs exactly sixteen bytes. They form the interface id
            // that selects which connection point FindConnectionPoint returns.
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        231,
                        228,
                        157,
                        161,
                        48,
                        209,
                        194,
                        79,
                        135,
                        7,
                        43,
                        192,
                        134,
                        160,
                        187,
                        20});
            // The out parameter receives the connection point for that interface id. The provider
            // keeps it until its last sink is removed or Release runs.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pConnectionPoint);
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pConnectionPoint));
            // Each Init starts a new empty list, so sinks from before a release are never carried
            // into the new connection.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one EraseBackground handler. Under the lock it connects on first use, creates
        /// a sink, advises it with the control, then records the cookie and delegate and appends
        /// the sink. Each call adds a new sink, even for a handler that is already subscribed.
        /// </summary>
        public void add_EraseBackground(DorteZo._DRcsvideoEvents_EraseBackgroundEventHandler handler) {
            try {
                // Every add_, remove_ and Release locks on the provider itself. List changes, Init
                // and the release of the connection point therefore never interleave across
                // threads.
                System.Threading.Monitor.Enter(this);
                // m_ConnectionPoint is null before the first subscription and again after the last
                // sink was removed or Release ran. This check therefore also reconnects a provider
                // whose handlers were all removed, or one that was disposed.
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the sink to the control, which can then call its event methods. If
                // Advise throws, the sink is never put in the list, and the finally block still
                // exits the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is stored on the sink itself, which is how remove_ and Release find
                // it later.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EraseBackgroundDelegate = handler;
                // Sinks are appended in subscription order, and remove_ searches them from the
                // front in that order.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                // Exit runs in finally, so an exception from Init or Advise still releases the
                // lock.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes by scanning sinks from the front for the first whose EraseBackground
        /// delegate is non-null and Equals the handler. At most one sink is removed per call, so a
        /// handler added twice needs two removes. A handler that was never added, or a call made
        /// after the list was dropped, changes nothing.
        /// </summary>
        public void remove_EraseBackground(DorteZo._DRcsvideoEvents_EraseBackgroundEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    // exitIndex is the count taken before any removal. The loop breaks right after
                    // each removal, so this bound is never used to index into the shortened list.
                    // The same value also tells whether the removed sink was the only one.
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The null test skips sinks for other events before Equals is tried,
                        // because those sinks have this field null.
                        if (((
                        (sinkHelper.m_EraseBackgroundDelegate != null) 
                                    && sinkHelper.m_EraseBackgroundDelegate.Equals(handler)) 
                                    == true)) {
                            // RemoveAt shifts later sinks down one place. Breaking straight after
                            // the removal keeps the loop from reading the shifted items.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise with this sink's own cookie detaches only this sink. The
                            // other sinks on the same connection point keep receiving events.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with sinks [Click, Paint], removing Click sees exitIndex 2
                            // and breaks here, leaving [Paint] connected. Removing Paint later
                            // sees exitIndex 1 and falls through to release the connection point.
                            if ((exitIndex > 1)) {
                                break;
                            }
                            // Reached only when the list has just become empty. The connection
                            // point reference is released and both fields are set to null, so the
                            // next add_ for any event calls Init again. m_ConnectionPointContainer
                            // is kept for that purpose.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same steps as add_EraseBackground but fills m_ClickDelegate. The new sink
        /// reacts only to Click, so a double-click handler needs its own add_DblClick subscription.
        /// </summary>
        public void add_Click(DorteZo._DRcsvideoEvents_ClickEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_ClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares only m_ClickDelegate, so a handler that was subscribed to another event is not
        /// found here. The release branch runs when the matched sink was the last sink of any
        /// event, because exitIndex counts every listed sink, not only Click sinks.
        /// </summary>
        public void remove_Click(DorteZo._DRcsvideoEvents_ClickEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_ClickDelegate != null) 
                                    && sinkHelper.m_ClickDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores a handler whose key-code argument is by ref. Through the sink's KeyDown, any
        /// value the handler assigns travels back to the caller of the event.
        /// </summary>
        public void add_KeyDown(DorteZo._DRcsvideoEvents_KeyDownEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_KeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Example: add h, add h, remove h leaves one KeyDown sink advised. The search stops at
        /// index 0, and the second sink with an equal delegate moves down to index 0 and stays.
        /// </summary>
        public void remove_KeyDown(DorteZo._DRcsvideoEvents_KeyDownEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_KeyDownDelegate != null) 
                                    && sinkHelper.m_KeyDownDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each subscription is a separate advise. Three KeyPress handlers give three sinks and
        /// three cookies, not one combined delegate.
        /// </summary>
        public void add_KeyPress(DorteZo._DRcsvideoEvents_KeyPressEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_KeyPressDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Delegate.Equals compares target and method. A new delegate built from the same method on
        /// the same object matches, but two separately written lambdas are different methods and
        /// never match.
        /// </summary>
        public void remove_KeyPress(DorteZo._DRcsvideoEvents_KeyPressEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_KeyPressDelegate != null) 
                                    && sinkHelper.m_KeyPressDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The lock is held across Init and Advise, so a concurrent remove_ that releases the
        /// connection point cannot run between the lookup and the advise.
        /// </summary>
        public void add_KeyUp(DorteZo._DRcsvideoEvents_KeyUpEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_KeyUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// When m_aEventSinkHelpers is null (nothing subscribed yet, all sinks removed, or after
        /// Release), this returns at once without touching m_ConnectionPoint.
        /// </summary>
        public void remove_KeyUp(DorteZo._DRcsvideoEvents_KeyUpEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_KeyUpDelegate != null) 
                                    && sinkHelper.m_KeyUpDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The handler receives button, shift and pixel x and y exactly as the sink gets them.
        /// Neither the provider nor the sink converts them.
        /// </summary>
        public void add_MouseDown(DorteZo._DRcsvideoEvents_MouseDownEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The loop runs at most exitIndex times. With an empty but non-null list, the body never
        /// runs and nothing is unadvised.
        /// </summary>
        public void remove_MouseDown(DorteZo._DRcsvideoEvents_MouseDownEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_MouseDownDelegate != null) 
                                    && sinkHelper.m_MouseDownDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Every advised sink is a separate connection, so each MouseMove sent to the control's
        /// sinks reaches those without a MouseMove delegate too, and they return at once. The
        /// number of calls per event grows with the total number of subscriptions.
        /// </summary>
        public void add_MouseMove(DorteZo._DRcsvideoEvents_MouseMoveEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseMoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches by m_MouseMoveDelegate. On a match it follows the same remove, unadvise and
        /// possible release path as remove_EraseBackground.
        /// </summary>
        public void remove_MouseMove(DorteZo._DRcsvideoEvents_MouseMoveEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_MouseMoveDelegate != null) 
                                    && sinkHelper.m_MouseMoveDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cookie is written and the sink is listed only after Advise returns. The list
        /// therefore holds only sinks that were advised successfully.
        /// </summary>
        public void add_MouseUp(DorteZo._DRcsvideoEvents_MouseUpEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MouseUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unadvise, and any release of the connection point, run while the lock is held. Another
        /// thread's add_ sees either the old connection or a null one that it must re-initialise,
        /// never a half-released state.
        /// </summary>
        public void remove_MouseUp(DorteZo._DRcsvideoEvents_MouseUpEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_MouseUpDelegate != null) 
                                    && sinkHelper.m_MouseUpDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The DblClick delegate takes no arguments, and subscribing it does not change any Click
        /// sink.
        /// </summary>
        public void add_DblClick(DorteZo._DRcsvideoEvents_DblClickEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DblClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Returns without any signal when nothing matches, so a caller cannot tell whether a sink
        /// was removed.
        /// </summary>
        public void remove_DblClick(DorteZo._DRcsvideoEvents_DblClickEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_DblClickDelegate != null) 
                                    && sinkHelper.m_DblClickDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The handler receives the single bool passed with RealizePalette. On a provider with no
        /// live connection, this call is the one that triggers Init.
        /// </summary>
        public void add_RealizePalette(DorteZo._DRcsvideoEvents_RealizePaletteEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_RealizePaletteDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose RealizePalette delegate equals the handler. Sinks for the
        /// other ten events are passed over by the null test.
        /// </summary>
        public void remove_RealizePalette(DorteZo._DRcsvideoEvents_RealizePaletteEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_RealizePaletteDelegate != null) 
                                    && sinkHelper.m_RealizePaletteDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a Paint handler with no arguments, using the same lock, lazy Init, advise and
        /// append sequence as the other add_ methods.
        /// </summary>
        public void add_Paint(DorteZo._DRcsvideoEvents_PaintEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if (m_ConnectionPoint == null) {
                    Init();
                }
                DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = new DorteZo._DRcsvideoEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PaintDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing the final Paint sink releases the connection point only if no sinks for other
        /// events remain in the list.
        /// </summary>
        public void remove_Paint(DorteZo._DRcsvideoEvents_PaintEventHandler handler) {
            try {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null)) {
                    int exitIndex = this.m_aEventSinkHelpers.Count;
                    for (
                    int index = 0;
                    (index < exitIndex); 
                    index = (index + 1)) {
                        DorteZo._DRcsvideoEvents_SinkHelper sinkHelper = ((DorteZo._DRcsvideoEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((
                        (sinkHelper.m_PaintDelegate != null) 
                                    && sinkHelper.m_PaintDelegate.Equals(handler)) 
                                    == true)) {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((exitIndex > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the control object cast to IConnectionPointContainer. The cast throws
        /// InvalidCastException if obj does not support that interface. No connection point is
        /// looked up until the first add_.
        /// </summary>
        public _DRcsvideoEvents_EventProvider(
                    object obj) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(obj));
        }

        /// <summary>
        /// Release unadvises every remaining sink and releases the connection point.
        /// SuppressFinalize then keeps the finalizer from running Release a second time. A repeated
        /// Dispose finds m_ConnectionPoint null and does nothing.
        /// </summary>
        public void Dispose() {
            this.Release();
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs Release for a provider that was never disposed.
        /// </summary>
        ~_DRcsvideoEvents_EventProvider() {
            this.Release();
        }

        /// <summary>
        /// Unadvises every sink helper still connected and releases the connection point.
        /// </summary>
        private void Release() {
            // Takes the same lock as add_ and remove_. The empty catch below swallows any
            // exception from Unadvise or ReleaseComObject, so Dispose and the finalizer do not
            // throw.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means nothing is advised, either because nothing was
                // ever subscribed or because the last sink was already removed, so there is
                // nothing to unadvise.
                if ((this.m_ConnectionPoint != null)) {
                    // Each sink still in the list is unadvised with its own cookie before the
                    // connection point itself is released.
                    foreach (DorteZo._DRcsvideoEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    // The connection point is released and both fields are nulled, matching the
                    // state after the last remove_. A later add_ would connect again through Init.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }

    /// <summary>
    /// RcsvideoClass Class.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C4B83C5F-7985-4992-94AE-30508842E1C1")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(38)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("DorteZo._DRcsvideoEvents\0\0")]
    public class RcsvideoClass : DorteZo._DRcsvideo, DorteZo.Rcsvideo, DorteZo._DRcsvideoEvents_Event {

        /// <summary>
        /// RcsvideoClass is a ComImport class: creating it activates the COM class with the GUID in
        /// its attributes, and the runtime binds these extern members to the COM object. SetCursor
        /// passes its int argument to DispId 9.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        public virtual extern void SetCursor(int handle);

        /// <summary>
        /// -552 is the standard OLE DispId for the stock About box method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        public virtual extern void AboutBox();

        // The properties added to _DRcsvideo.
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern bool PaintBackground { get; set; }
        /// <summary>
        /// -515 is the standard OLE DispId for the stock hWnd property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-515)]
        public virtual extern int hWnd { get; set; }
        /// <summary>
        /// -501 is the standard OLE DispId for the stock BackColor property. The value is a uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-501)]
        public virtual extern uint BackColor { get; set; }
        /// <summary>
        /// These DispIds match the ones declared on _DRcsvideo. Calls are dispatched by id, so a
        /// changed id would reach a different member of the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern short BorderStyle { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern string ToolTipText { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern bool ShowToolTip { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern int ClientLeft { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern int ClientTop { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern int ClientWidth { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern int ClientHeight { get; set; }
    }

    /// <summary>
    /// _DRcsvideo is a dispatch-only interface, so every member is invoked through IDispatch by the
    /// DispId shown. Editing an id here redirects calls to another member of the control without
    /// any compile-time error.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5F8E8A6-433C-4212-AE17-83FF580EBB32")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    public interface _DRcsvideo {

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void SetCursor(int handle);

        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void AboutBox();

        // The properties the wrapper AxRcsvideo forwards to.
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool PaintBackground { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(-515)]
        int hWnd { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(-501)]
        uint BackColor { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        short BorderStyle { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        string ToolTipText { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        bool ShowToolTip { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        int ClientLeft { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        int ClientTop { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        int ClientWidth { get; set; }
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int ClientHeight { get; set; }
    }

    /// <summary>
    /// The coclass interface: the control's dispatch interface together with its event interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A5F8E8A6-433C-4212-AE17-83FF580EBB32")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(RcsvideoClass))]
    public interface Rcsvideo : DorteZo._DRcsvideo, DorteZo._DRcsvideoEvents_Event {
    }

    /// <summary>
    /// Empty: the event provider implements add_/remove_ methods, not C# events.
    /// </summary>
    public interface _DRcsvideoEvents_Event {
    }

    /// <summary>
    /// _DRcsvideoEvents is the control's event source interface. The sink helper implements it and
    /// is advised on the connection point, and the control raises events by calling these methods
    /// by DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("A19DE4E7-D130-4FC2-8707-2BC086A0BB14")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface _DRcsvideoEvents {

        /// <summary>
        /// DispIds 1 to 3 are this control's own events. The negative ids on the others are the
        /// standard OLE ids for click, double-click, key and mouse events.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void EraseBackground();

        [System.Runtime.InteropServices.DispIdAttribute(-600)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void Click();

        /// <summary>
        /// KeyCode is by ref so that a handler can pass a changed value back. Shift is passed by
        /// value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-602)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void KeyDown(ref short KeyCode, short Shift);

        [System.Runtime.InteropServices.DispIdAttribute(-603)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void KeyPress(ref short KeyAscii);

        [System.Runtime.InteropServices.DispIdAttribute(-604)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void KeyUp(ref short KeyCode, short Shift);

        /// <summary>
        /// The ComAliasName attributes type x and y as OLE pixel positions, and they arrive in the
        /// sink as plain ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-605)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void MouseDown(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

        [System.Runtime.InteropServices.DispIdAttribute(-606)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void MouseMove(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

        [System.Runtime.InteropServices.DispIdAttribute(-607)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void MouseUp(short Button, short Shift, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_YPOS_PIXELS")] int y);

        [System.Runtime.InteropServices.DispIdAttribute(-601)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void DblClick();

        /// <summary>
        /// backGround is a by-value bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void RealizePalette(bool backGround);

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute((System.Runtime.CompilerServices.MethodImplOptions.InternalCall | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig))]
        void Paint();
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of COM type information. They exist only as
    /// .NET callbacks held in the sink helper's fields.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DRcsvideoEvents_EraseBackgroundEventHandler();

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DRcsvideoEvents_ClickEventHandler();

    /// <summary>
    /// The ref KeyCode parameter lets a handler replace the key code, matching the by-ref KeyCode
    /// of KeyDown on the event interface.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DRcsvideoEvents_KeyDownEventHandler(ref short KeyCode, short Shift);

    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DRcsvideoEvents_DblClickEventHandler();

    /// <summary>
    /// Named cursor values numbered 0 to 11 in declaration order. Each member is an int value at
    /// run time.
    /// </summary>
    public enum Cursors {

        cursorDefault = 0,

        cursorBlob = 1,

        cursorCorrelation = 2,

        cursorGeometric = 3,

        cursorEdge = 4,

        cursorPolar = 5,

        cursorImageOp = 6,

        cursorLine = 7,

        cursorPoint = 8,

        cursorFrame = 9,

        cursorCode = 10,

        cursorOCR = 11,
    }
}

#pragma warning restore 1591
