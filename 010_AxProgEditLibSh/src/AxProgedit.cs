/*
 * Wraps a COM control in a Windows Forms host so .NET code can read and write its properties, call
 * its methods and subscribe to its events. AttachInterfaces casts the object from base.GetOcx to
 * the control's interface and stores it in the ocx field. Every plain property and method then
 * forwards to that field, and throws InvalidActiveXStateException while it is still null.
 * CreateSink builds an AxProgeditEventMulticaster around this host and connects it to the
 * control's event interface through a connection-point cookie, which DetachSink later disconnects.
 * Incoming events come back through the internal RaiseOn methods, which invoke the delegates added
 * through the public events. Text and Enabled differ from the rest: they fall back to the base
 * host's state instead of throwing.
 */
namespace AxProgEditLibSh
{
    using ProgEditLibSh;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// DefaultEvent makes BreakPointToggled the event a Windows Forms designer wires up when the
    /// control is double-clicked. The Clsid attribute and the string passed to the base constructor
    /// carry the same class id, so changing one without the other would make the attribute disagree
    /// with the class the host is asked to create.
    /// </summary>
    [DefaultEvent("BreakPointToggled"), DesignTimeVisible(true), System.Windows.Forms.AxHost.Clsid("{903300b3-94aa-4782-a80e-07b5cdbe5233}")]
    public class AxProgedit : ActiveX.AxHost
    {
        /// <summary>
        /// Typed interface to the live control. It is null until AttachInterfaces succeeds. The
        /// null test at the top of each plain member turns early or failed use into
        /// InvalidActiveXStateException rather than a NullReferenceException from deeper in the
        /// call.
        /// </summary>
        private ProgEditLibSh._DProgedit ocx;
        /// <summary>
        /// Sink object created in CreateSink. It receives this host in its constructor, so it can
        /// reach the internal RaiseOn methods at the bottom of the class. The field keeps a
        /// reference to it on the host side for as long as the host lives.
        /// </summary>
        private AxProgeditEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection handle returned when the sink is hooked to the control's event interface, and
        /// the only thing DetachSink uses to unhook it. It stays null if CreateSink failed. In that
        /// case the Disconnect call in DetachSink throws, and its empty catch swallows the
        /// exception.
        /// </summary>
        private ActiveX.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegates for the public events further down, one per event. The add and remove
        /// accessors combine delegates into these fields, and the matching RaiseOn method invokes
        /// them. The first seven names end in EventEvent because their public events are themselves
        /// named ClickEvent, KeyDownEvent and so on.
        /// </summary>
        private EventHandler ClickEventEvent;
        private _DProgeditEvents_KeyDownEventHandler KeyDownEventEvent;
        private _DProgeditEvents_KeyPressEventHandler KeyPressEventEvent;
        private _DProgeditEvents_KeyUpEventHandler KeyUpEventEvent;
        private _DProgeditEvents_MouseDownEventHandler MouseDownEventEvent;
        private _DProgeditEvents_MouseMoveEventHandler MouseMoveEventEvent;
        private _DProgeditEvents_MouseUpEventHandler MouseUpEventEvent;
        /// <summary>
        /// From here on the public event names carry no Event suffix, so each backing field is the
        /// event name plus Event. For example, BreakPointToggled is stored in
        /// BreakPointToggledEvent.
        /// </summary>
        private _DProgeditEvents_BreakPointToggledEventHandler BreakPointToggledEvent;
        private EventHandler ChangedEvent;
        private EventHandler DblClickEvent;
        private _DProgeditEvents_IndentEnabledEventHandler IndentEnabledEvent;
        private _DProgeditEvents_LineColChangedEventHandler LineColChangedEvent;
        private _DProgeditEvents_IsBreakPointOKEventHandler IsBreakPointOKEvent;
        private _DProgeditEvents_ReadOnlyEditEventHandler ReadOnlyEditEvent;
        private _DProgeditEvents_FormatLineEventHandler FormatLineEvent;
        private _DProgeditEvents_IsNoBreakPointOKEventHandler IsNoBreakPointOKEvent;
        private _DProgeditEvents_SyntaxListSelectedEventHandler SyntaxListSelectedEvent;
        private _DProgeditEvents_AfterKeyPressEventHandler AfterKeyPressEvent;
        private _DProgeditEvents_LoadSyntaxListItemEventHandler LoadSyntaxListItemEvent;
        private _DProgeditEvents_GetSyntaxListItemsEventHandler GetSyntaxListItemsEvent;
        private _DProgeditEvents_LinesDeletedEventHandler LinesDeletedEvent;
        private _DProgeditEvents_LinesInsertedEventHandler LinesInsertedEvent;

        /// <summary>
        /// The class id string goes to the base host constructor and nothing else is set up here.
        /// ocx therefore stays null, and every plain member throws, until AttachInterfaces has run.
        /// </summary>
        public AxProgedit() : base("903300b3-94aa-4782-a80e-07b5cdbe5233")
        {
            // Registers this class's AboutBox as the base host's about-box callback. AboutBox
            // forwards to the control, so invoking the callback before the interface is attached
            // throws InvalidActiveXStateException with MethodInvoke.
            base.SetAboutBoxDelegate(new ActiveX.AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// The plain properties from here on share one pattern: test ocx, throw with the property
        /// name and whether it was a get or a set, otherwise pass the value through unchanged.
        /// DispId gives the control's dispatch member id. Hidden stops the designer from writing
        /// the value into generated code, so these are set only by code the developer writes.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short IndentLeft
        {
            get
            {
                // PropertyGet tells the exception that the failed access was a property read. The
                // matching setter reports PropertySet, so a caller can tell which direction
                // failed.
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IndentLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The short comes back exactly as the control reports it; no range or unit
                // conversion happens in this wrapper.
                return this.ocx.IndentLeft;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IndentLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value is passed straight through, so any limit on the left indent, including
                // negative values, is up to the control.
                this.ocx.IndentLeft = value;
            }
        }

        /// <summary>
        /// Int-typed and forwarded both ways behind the same null guard. No clamping against the
        /// current text length happens here, so an out-of-range offset reaches the control as
        /// given.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int SelStart
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reading SelStart always asks the control; the host keeps no cached copy, so the
                // value tracks caret moves made by the user.
                return this.ocx.SelStart;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelStart", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SelStart = value;
            }
        }

        /// <summary>
        /// Typed short rather than bool, so callers pass numbers. The wrapper does not restrict
        /// them to any particular set of values.
        /// </summary>
        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short InsertMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InsertMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InsertMode = value;
            }
        }

        /// <summary>
        /// The attributes are listed in a different order from the neighbouring properties, which
        /// has no effect because attribute order carries no meaning.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
        public virtual bool MarginIndicator
        {
            // Same guard-and-forward shape as the other bool properties: a null ocx throws on
            // read, otherwise the control's flag is returned.
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarginIndicator", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MarginIndicator;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MarginIndicator", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MarginIndicator = value;
            }
        }

        /// <summary>
        /// TabSize is forwarded unchanged, so a zero or negative tab size reaches the control
        /// without any check here.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short TabSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TabSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TabSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TabSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Writes go directly to the control; the host keeps no copy that would need
                // refreshing later.
                this.ocx.TabSize = value;
            }
        }

        /// <summary>
        /// Same pattern as IndentLeft, applied to the top indent. The short value passes both ways
        /// without checks.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short IndentTop
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IndentTop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IndentTop;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IndentTop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IndentTop = value;
            }
        }

        /// <summary>
        /// DispId -517 is the standard COM stock id for Text. Browsable(true) lists it in the
        /// property grid even though Hidden keeps it out of generated code. Unlike the plain
        /// properties it overrides the base Text and never throws for a missing control.
        /// </summary>
        [DispId(-517), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(true)]
        public override string Text
        {
            get
            {
                // Reads from the control only when the interface is attached and the base host
                // reports its properties as valid. In every other case, including before
                // attachment, it returns the text held by the base host.
                if ((this.ocx != null) && base.PropsValid())
                {
                    return this.ocx.Text;
                }
                return base.Text;
            }
            set
            {
                // The base text is written first, so the value is kept even when no control exists
                // yet. The control copy is set only if ocx is attached. Nothing in this setter
                // pushes an earlier base value to a control attached later.
                base.Text = value;
                if (this.ocx != null)
                {
                    this.ocx.Text = value;
                }
            }
        }

        /// <summary>
        /// Short-typed pointer value forwarded unchanged. It is separate from the Windows Forms
        /// Cursor property, so setting one does not change the other here.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short MousePointer
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MousePointer;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MousePointer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MousePointer = value;
            }
        }

        /// <summary>
        /// DispId -504 is the standard COM stock id for BorderStyle. The type is short, not the
        /// Windows Forms BorderStyle enum, so values reach the control as plain numbers.
        /// </summary>
        [DispId(-504), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short BorderStyle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// Bool flag forwarded both ways behind the usual null guard.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(8)]
        public virtual bool FunctionSeparators
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FunctionSeparators", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FunctionSeparators;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FunctionSeparators", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FunctionSeparators = value;
            }
        }

        /// <summary>
        /// ReadOnly lives only in the control. The host stores nothing, so reading it always asks
        /// the control, and a null ocx throws rather than returning a default.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual bool ReadOnly
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadOnly", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReadOnly;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadOnly", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReadOnly = value;
            }
        }

        /// <summary>
        /// DispId -514 is the standard COM stock id for Enabled. Like Text, it overrides the base
        /// member and uses base state as its fallback instead of throwing.
        /// </summary>
        [Browsable(true), DispId(-514), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {
            get
            {
                // Both conditions must hold to ask the control. Otherwise the base host's own
                // Enabled value answers, for example before AttachInterfaces has set ocx.
                if ((this.ocx != null) && base.PropsValid())
                {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The base value is updated first so the host keeps the setting even without a
                // control, then the control is updated only if it is attached.
                base.Enabled = value;
                if (this.ocx != null)
                {
                    this.ocx.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Bool forwarded unchanged. The IsIndentEnabled method further down is a separate call to
        /// the control and is not derived from this value here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
        public virtual bool AutoIndent
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoIndent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoIndent;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoIndent", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoIndent = value;
            }
        }

        /// <summary>
        /// Bool flag forwarded behind the same null guard as the other plain properties.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DoubleClickSelects
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoubleClickSelects", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoubleClickSelects;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoubleClickSelects", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoubleClickSelects = value;
            }
        }

        /// <summary>
        /// The font is exposed as separate name, size, bold, italic and character-set members
        /// instead of a Font object, so each call changes one aspect. A null or unknown name is
        /// passed to the control unchanged.
        /// </summary>
        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FontName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontName;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontName = value;
            }
        }

        /// <summary>
        /// Int-typed size forwarded as is; this wrapper neither rounds nor checks it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(13)]
        public virtual int FontSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontSize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontSize = value;
            }
        }

        /// <summary>
        /// Bold flag forwarded alone, leaving the other font members as the control holds them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14)]
        public virtual bool FontBold
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontBold", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontBold;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontBold", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontBold = value;
            }
        }

        /// <summary>
        /// Italic flag forwarded alone, in the same way as FontBold.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(15)]
        public virtual bool FontItalic
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontItalic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontItalic;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontItalic", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontItalic = value;
            }
        }

        /// <summary>
        /// DispId 0x10 is 16, continuing the ids 1 to 15 used above, only written in hex.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x10)]
        public virtual int MaxLineCount
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxLineCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The limit is whatever the control reports; this wrapper does not compare it with
                // GetLineCount.
                return this.ocx.MaxLineCount;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxLineCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MaxLineCount = value;
            }
        }

        /// <summary>
        /// DispId 0x11 is 17. The character set is a short passed straight to the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x11)]
        public virtual short FontCharSet
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontCharSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontCharSet;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FontCharSet", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontCharSet = value;
            }
        }

        /// <summary>
        /// DispId 0x12 is 18. The getter returns the control's current selected text; the setter
        /// hands the new string to the control without touching SelStart here.
        /// </summary>
        [DispId(0x12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SelText
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SelText;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SelText = value;
            }
        }

        /// <summary>
        /// DispId 70, a jump from 18. A separate font name is kept for the syntax-help display,
        /// forwarded like FontName.
        /// </summary>
        [DispId(70), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string SyntaxHelpFontName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyntaxHelpFontName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SyntaxHelpFontName;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SyntaxHelpFontName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SyntaxHelpFontName = value;
            }
        }

        /// <summary>
        /// DispId 0x48 is 72. Bool forwarded unchanged; CanUndo and CanRedo further down ask the
        /// control separately and do not read this property.
        /// </summary>
        [DispId(0x48), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool UndoEnabled
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UndoEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UndoEnabled;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UndoEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UndoEnabled = value;
            }
        }

        /// <summary>
        /// MethodImplOptions.Synchronized on add and remove locks this host instance for each call,
        /// so concurrent subscriptions cannot overwrite each other's combined delegate.
        /// RaiseOnClickEvent reads the field without that lock.
        /// </summary>
        public event EventHandler ClickEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ClickEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ClickEventEvent -= value;
            }
        }

        /// <summary>
        /// Key-down subscription stored in KeyDownEventEvent and raised by RaiseOnKeyDownEvent with
        /// the control's own event-argument type.
        /// </summary>
        public event _DProgeditEvents_KeyDownEventHandler KeyDownEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeyDownEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyDownEventEvent -= value;
            }
        }

        /// <summary>
        /// Key-press subscription, paired with RaiseOnKeyPressEvent. It is distinct from
        /// AfterKeyPress further down, which has its own field and raise method.
        /// </summary>
        public event _DProgeditEvents_KeyPressEventHandler KeyPressEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeyPressEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyPressEventEvent -= value;
            }
        }

        /// <summary>
        /// Key-up subscription, paired with RaiseOnKeyUpEvent.
        /// </summary>
        public event _DProgeditEvents_KeyUpEventHandler KeyUpEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.KeyUpEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.KeyUpEventEvent -= value;
            }
        }

        /// <summary>
        /// The mouse-down, mouse-move and mouse-up events use the control's own delegate types
        /// rather than Windows Forms MouseEventHandler, so handlers receive the argument objects
        /// built by the multicaster.
        /// </summary>
        public event _DProgeditEvents_MouseDownEventHandler MouseDownEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MouseDownEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseDownEventEvent -= value;
            }
        }

        public event _DProgeditEvents_MouseMoveEventHandler MouseMoveEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MouseMoveEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseMoveEventEvent -= value;
            }
        }

        public event _DProgeditEvents_MouseUpEventHandler MouseUpEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.MouseUpEventEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.MouseUpEventEvent -= value;
            }
        }

        /// <summary>
        /// BreakPointToggled is the DefaultEvent named on the class. Its handlers are invoked by
        /// RaiseOnBreakPointToggled.
        /// </summary>
        public event _DProgeditEvents_BreakPointToggledEventHandler BreakPointToggled
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.BreakPointToggledEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.BreakPointToggledEvent -= value;
            }
        }

        /// <summary>
        /// Plain EventHandler, so handlers get an EventArgs with no extra data and must query the
        /// control, for example via GetLineCount or Text, to see what changed.
        /// </summary>
        public event EventHandler Changed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ChangedEvent -= value;
            }
        }

        /// <summary>
        /// Double-click with plain EventArgs, paired with RaiseOnDblClick.
        /// </summary>
        public event EventHandler DblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DblClickEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DblClickEvent -= value;
            }
        }

        /// <summary>
        /// Same synchronized add and remove as the other events; raised through
        /// RaiseOnIndentEnabled.
        /// </summary>
        public event _DProgeditEvents_IndentEnabledEventHandler IndentEnabled
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IndentEnabledEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IndentEnabledEvent -= value;
            }
        }

        /// <summary>
        /// Raised through RaiseOnLineColChanged; handlers get the control's LineColChanged argument
        /// type.
        /// </summary>
        public event _DProgeditEvents_LineColChangedEventHandler LineColChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LineColChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LineColChangedEvent -= value;
            }
        }

        /// <summary>
        /// IsBreakPointOK and IsNoBreakPointOK are separate events with separate fields and raise
        /// methods; subscribing to one does not subscribe to the other.
        /// </summary>
        public event _DProgeditEvents_IsBreakPointOKEventHandler IsBreakPointOK
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IsBreakPointOKEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IsBreakPointOKEvent -= value;
            }
        }

        /// <summary>
        /// Raised through RaiseOnReadOnlyEdit with that event's own argument type.
        /// </summary>
        public event _DProgeditEvents_ReadOnlyEditEventHandler ReadOnlyEdit
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReadOnlyEditEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReadOnlyEditEvent -= value;
            }
        }

        /// <summary>
        /// Raised through RaiseOnFormatLine. A handler is invoked once per raise; how often the
        /// control raises it is outside this wrapper.
        /// </summary>
        public event _DProgeditEvents_FormatLineEventHandler FormatLine
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.FormatLineEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.FormatLineEvent -= value;
            }
        }

        public event _DProgeditEvents_IsNoBreakPointOKEventHandler IsNoBreakPointOK
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.IsNoBreakPointOKEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.IsNoBreakPointOKEvent -= value;
            }
        }

        /// <summary>
        /// The syntax-list events (SyntaxListSelected, LoadSyntaxListItem, GetSyntaxListItems) each
        /// have their own field and raise method. ShowSyntaxList and CloseSyntaxList further down
        /// are the calls that drive the list from code.
        /// </summary>
        public event _DProgeditEvents_SyntaxListSelectedEventHandler SyntaxListSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SyntaxListSelectedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SyntaxListSelectedEvent -= value;
            }
        }

        /// <summary>
        /// Separate from KeyPressEvent; handlers for one are not called for the other.
        /// </summary>
        public event _DProgeditEvents_AfterKeyPressEventHandler AfterKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.AfterKeyPressEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.AfterKeyPressEvent -= value;
            }
        }

        public event _DProgeditEvents_LoadSyntaxListItemEventHandler LoadSyntaxListItem
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LoadSyntaxListItemEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LoadSyntaxListItemEvent -= value;
            }
        }

        public event _DProgeditEvents_GetSyntaxListItemsEventHandler GetSyntaxListItems
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.GetSyntaxListItemsEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.GetSyntaxListItemsEvent -= value;
            }
        }

        /// <summary>
        /// LinesDeleted and LinesInserted are raised through their own RaiseOn methods. A handler
        /// that keeps per-line data, such as breakpoint lines, can subscribe to both.
        /// </summary>
        public event _DProgeditEvents_LinesDeletedEventHandler LinesDeleted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LinesDeletedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LinesDeletedEvent -= value;
            }
        }

        public event _DProgeditEvents_LinesInsertedEventHandler LinesInserted
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.LinesInsertedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.LinesInsertedEvent -= value;
            }
        }

        /// <summary>
        /// The methods from here on share one pattern: if ocx is null, throw
        /// InvalidActiveXStateException with MethodInvoke and the method name; otherwise forward
        /// all arguments unchanged and return the control's result, if any.
        /// </summary>
        public virtual void SetErrorInfo(int lineNumber, int errorNumber, int errorLine, string errorProgram)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetErrorInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All four values go to the control as given; no check is made here that lineNumber is
            // below GetLineCount.
            this.ocx.SetErrorInfo(lineNumber, errorNumber, errorLine, errorProgram);
        }

        public virtual void AppendLine(string textToAppend)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Forwards the string unchanged, including null or embedded line breaks. AppendText
            // further down is a separate call.
            this.ocx.AppendLine(textToAppend);
        }

        public virtual bool CanRedo()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CanRedo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The bool is the control's answer at the moment of the call; nothing is cached, so it
            // must be asked again after each edit.
            bool canRedo = this.ocx.CanRedo();
            return canRedo;
        }

        /// <summary>
        /// Returns the control's int result without interpreting it; callers must read that code
        /// themselves to detect failure, since no exception is raised here for it.
        /// </summary>
        public virtual int EncryptLoad(string fileName, string password)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EncryptLoad", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.EncryptLoad(fileName, password);
            return num;
        }

        /// <summary>
        /// Mirrors EncryptLoad for writing: the file name and password are forwarded and the
        /// control's int result is returned as is.
        /// </summary>
        public virtual int EncryptSave(string fileName, string password)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EncryptSave", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.EncryptSave(fileName, password);
            return num;
        }

        /// <summary>
        /// Also used as the about-box callback set in the constructor, so both paths throw the same
        /// exception when no control is attached.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Forwards to the control's Paste. This wrapper does not read the clipboard itself.
        /// </summary>
        public virtual void Paste()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Paste", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Paste();
        }

        /// <summary>
        /// Forwards the line number and new text unchanged. No undo flag is passed here, unlike
        /// SetFLine.
        /// </summary>
        public virtual void SetLine(int lineNumber, string newLine)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetLine(lineNumber, newLine);
        }

        /// <summary>
        /// Like SetLine but with an allowUndo flag passed through to the control, letting callers
        /// decide whether the change joins the undo history.
        /// </summary>
        public virtual void SetFLine(int lineNumber, string newFLine, bool allowUndo)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFLine(lineNumber, newFLine, allowUndo);
        }

        /// <summary>
        /// lineNumber and columnNumber are passed by reference, so they act as the search start and
        /// can be written back by the control. Callers should treat them as updated after the call,
        /// whatever the returned bool.
        /// </summary>
        public virtual bool Find(string textToFind, ref int lineNumber, ref int columnNumber, bool wholeWordOnly, bool matchCase, short direction, bool selectAndShow)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Find", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The remaining options, including the short direction, go to the control unchanged;
            // none is checked here.
            bool found = this.ocx.Find(textToFind, ref lineNumber, ref columnNumber, wholeWordOnly, matchCase, direction, selectAndShow);
            return found;
        }

        /// <summary>
        /// Asks the control each time; the result is not tied to the AutoIndent property by this
        /// wrapper.
        /// </summary>
        public virtual bool IsIndentEnabled()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsIndentEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool indentEnabled = this.ocx.IsIndentEnabled();
            return indentEnabled;
        }

        /// <summary>
        /// The forward flag is passed through unchanged.
        /// </summary>
        public virtual void Indent(bool forward)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Indent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Indent(forward);
        }

        /// <summary>
        /// Forwarded without confirmation. Handlers of LinesDeleted, if the control raises it here,
        /// run through RaiseOnLinesDeleted before this method returns only if the control raises
        /// synchronously, which this code does not decide.
        /// </summary>
        public virtual void DeleteAllLines()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DeleteAllLines", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DeleteAllLines();
        }

        /// <summary>
        /// Undo and Redo are forwarded with no CanUndo or CanRedo check here, so callers that need
        /// one must call it first.
        /// </summary>
        public virtual void Undo()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Undo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Undo();
        }

        public virtual void Redo()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Redo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Redo();
        }

        /// <summary>
        /// Same as CanRedo: a fresh query to the control on each call.
        /// </summary>
        public virtual bool CanUndo()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CanUndo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool canUndo = this.ocx.CanUndo();
            return canUndo;
        }

        /// <summary>
        /// Forwards a full reformat request. FormatCurrLine further down is the single-line
        /// counterpart.
        /// </summary>
        public virtual void ReFormat()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReFormat();
        }

        /// <summary>
        /// The replacement string goes to the control unchanged; with no selection, the result
        /// depends on the control.
        /// </summary>
        public virtual void ReplaceSelection(string replaceText)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReplaceSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReplaceSelection(replaceText);
        }

        /// <summary>
        /// Separate from CutSelection further down; both are forwarded without any clipboard access
        /// by this wrapper.
        /// </summary>
        public virtual void CutNoClipboard()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CutNoClipboard", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CutNoClipboard();
        }

        /// <summary>
        /// Clears the selection through the control; SelStart and SelText should be read again
        /// afterwards.
        /// </summary>
        public virtual void UnSelect()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UnSelect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UnSelect();
        }

        /// <summary>
        /// Forwards text to append. Unlike AppendLine, the name alone does not say whether a line
        /// break is added; that is decided by the control.
        /// </summary>
        public virtual void AppendText(string textToAppend)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AppendText", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AppendText(textToAppend);
        }

        /// <summary>
        /// Returns the control's mapping for the given number as is. The wrapper does no arithmetic
        /// on either number.
        /// </summary>
        public virtual int GetPhysicalLineNumber(int userLineNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetPhysicalLineNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int physicalLineNumber = this.ocx.GetPhysicalLineNumber(userLineNumber);
            return physicalLineNumber;
        }

        /// <summary>
        /// SetExecPoint, SetCallPoint, SetErrorPoint, SetBreakpoint and SetStepPoint all take a
        /// line number and an enabled flag, forwarded unchanged to separate control methods.
        /// </summary>
        public virtual void SetExecPoint(int lineNumber, bool enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetExecPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetExecPoint(lineNumber, enabled);
        }

        /// <summary>
        /// Forwarded with no arguments; any scrolling happens inside the control.
        /// </summary>
        public virtual void CaretToMiddle()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CaretToMiddle", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CaretToMiddle();
        }

        public virtual void FormatCurrLine()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FormatCurrLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FormatCurrLine();
        }

        /// <summary>
        /// CloseSyntaxHelp and RefreshSyntaxHelp pair with ShowSyntaxHelp below and are forwarded
        /// unchanged.
        /// </summary>
        public virtual void CloseSyntaxHelp()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseSyntaxHelp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseSyntaxHelp();
        }

        public virtual void RefreshSyntaxHelp()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RefreshSyntaxHelp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RefreshSyntaxHelp();
        }

        /// <summary>
        /// Returns the control's string as is; an empty or null result is passed on to the caller
        /// unchanged.
        /// </summary>
        public virtual string GetWordAtCaret()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWordAtCaret", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string wordAtCaret = this.ocx.GetWordAtCaret();
            return wordAtCaret;
        }

        /// <summary>
        /// The position is passed by reference, so the control can fill or adjust lineNumber and
        /// column along with returning the word.
        /// </summary>
        public virtual string GetWordAtCursor(ref int lineNumber, ref int column)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetWordAtCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string wordAtCursor = this.ocx.GetWordAtCursor(ref lineNumber, ref column);
            return wordAtCursor;
        }

        /// <summary>
        /// All six values, including the int flags and parameter index, go to the control without
        /// checks or interpretation here.
        /// </summary>
        public virtual void ShowSyntaxHelp(int lineNumber, int column, string keyword, string text, int flags, int paramNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowSyntaxHelp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowSyntaxHelp(lineNumber, column, keyword, text, flags, paramNumber);
        }

        /// <summary>
        /// Forwarded with no arguments and no result; the same null guard applies.
        /// </summary>
        public virtual void Test()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Test", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Test();
        }

        public virtual void SetCallPoint(int lineNumber, bool enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCallPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCallPoint(lineNumber, enabled);
        }

        /// <summary>
        /// The addComments flag is passed through unchanged.
        /// </summary>
        public virtual void CommentBlock(bool addComments)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CommentBlock", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CommentBlock(addComments);
        }

        /// <summary>
        /// items and comboItems are typed object and passed through unchanged, so their shape must
        /// be one the control accepts. The counts are not checked against them here.
        /// </summary>
        public virtual void ShowSyntaxList(int lineNumber, int column, int numOfItems, object items, string firstItem, int numOfComboItems, object comboItems, string firstComboItem)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowSyntaxList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowSyntaxList(lineNumber, column, numOfItems, items, firstItem, numOfComboItems, comboItems, firstComboItem);
        }

        public virtual void CloseSyntaxList()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseSyntaxList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseSyntaxList();
        }

        /// <summary>
        /// The int character code goes to the control as given; no conversion from char happens in
        /// this wrapper.
        /// </summary>
        public virtual void InputChar(int nChar)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InputChar", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InputChar(nChar);
        }

        public virtual void SetErrorPoint(int lineNumber, bool enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetErrorPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetErrorPoint(lineNumber, enabled);
        }

        /// <summary>
        /// errorNumber, errorLine and errorProgram are passed by reference so the control can fill
        /// them for lineNumber. Their values on return come from the control.
        /// </summary>
        public virtual void GetErrorInfo(int lineNumber, ref int errorNumber, ref int errorLine, ref string errorProgram)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetErrorInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetErrorInfo(lineNumber, ref errorNumber, ref errorLine, ref errorProgram);
        }

        /// <summary>
        /// Returns the control's text for lineNumber; behaviour for an out-of-range number is up to
        /// the control.
        /// </summary>
        public virtual string GetLine(int lineNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLine", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string line = this.ocx.GetLine(lineNumber);
            return line;
        }

        /// <summary>
        /// The count comes from the control on every call and is not cached, so it reflects edits
        /// made since the last call.
        /// </summary>
        public virtual int GetLineCount()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetLineCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int lineCount = this.ocx.GetLineCount();
            return lineCount;
        }

        /// <summary>
        /// Both arguments are by reference so the control can write the current position into the
        /// caller's variables.
        /// </summary>
        public virtual void GetCurrLineCol(ref int lineNumber, ref int columnNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrLineCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetCurrLineCol(ref lineNumber, ref columnNumber);
        }

        public virtual void SetBreakpoint(int lineNumber, bool enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetBreakpoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetBreakpoint(lineNumber, enabled);
        }

        public virtual void SetStepPoint(int lineNumber, bool enabled)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetStepPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetStepPoint(lineNumber, enabled);
        }

        /// <summary>
        /// Forwards the new position unchanged. Setting it may lead the control to raise
        /// LineColChanged, which would arrive through RaiseOnLineColChanged.
        /// </summary>
        public virtual void SetCurrLineCol(int lineNumber, int columnNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCurrLineCol", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCurrLineCol(lineNumber, columnNumber);
        }

        /// <summary>
        /// Forwarded with no arguments; GetBreakPoints afterwards reports whatever the control then
        /// holds.
        /// </summary>
        public virtual void ClearAllBreakPoints()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearAllBreakPoints", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearAllBreakPoints();
        }

        /// <summary>
        /// fileName is passed by reference, so the control can change the caller's string. No
        /// result is returned, so failures show up only as whatever the control does.
        /// </summary>
        public virtual void Load(ref string fileName)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Load", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Load(ref fileName);
        }

        /// <summary>
        /// Like Load, fileName is by reference; the int result is returned without interpretation.
        /// </summary>
        public virtual int Save(ref string fileName)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Save", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int num = this.ocx.Save(ref fileName);
            return num;
        }

        /// <summary>
        /// Asks the control for one line each call; GetBreakPoints is the bulk form.
        /// </summary>
        public virtual bool IsBreakPoint(int lineNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IsBreakPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool isBreakPoint = this.ocx.IsBreakPoint(lineNumber);
            return isBreakPoint;
        }

        /// <summary>
        /// lineNumbers is a by-reference object the control can fill. The int result is returned
        /// alongside it without any check that it matches that object's size.
        /// </summary>
        public virtual int GetBreakPoints(ref object lineNumbers)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetBreakPoints", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int breakPoints = this.ocx.GetBreakPoints(ref lineNumbers);
            return breakPoints;
        }

        /// <summary>
        /// Acts on the control's own notion of the current line; no line number is passed from
        /// here.
        /// </summary>
        public virtual void ToggleBreakPoint()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToggleBreakPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ToggleBreakPoint();
        }

        /// <summary>
        /// Declared virtual here, not override, so it hides any base Refresh of the same signature.
        /// A call through a base-typed reference does not reach this forward to the control.
        /// </summary>
        public virtual void Refresh()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Refresh", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Refresh();
        }

        /// <summary>
        /// Forwards the line number unchanged; handlers of LinesInserted receive any notification
        /// the control sends back.
        /// </summary>
        public virtual void InsertLineAfter(int lineNumber)
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InsertLineAfter", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InsertLineAfter(lineNumber);
        }

        /// <summary>
        /// SelectAll, CutSelection and CopySelection forward with no arguments; TextSelected can be
        /// used afterwards to ask whether a selection exists.
        /// </summary>
        public virtual void SelectAll()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectAll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SelectAll();
        }

        public virtual void CutSelection()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CutSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CutSelection();
        }

        public virtual void CopySelection()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CopySelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CopySelection();
        }

        /// <summary>
        /// Returns the control's answer without caching it.
        /// </summary>
        public virtual bool TextSelected()
        {
            if (this.ocx == null)
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TextSelected", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool flag = this.ocx.TextSelected();
            return flag;
        }

        /// <summary>
        /// Builds the sink before the cookie because the cookie needs it as the event target. Both
        /// steps use ocx, so AttachInterfaces must already have set it.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxProgeditEventMulticaster(this);
                // Connects the multicaster to the control's _DProgeditEvents interface. If any
                // step throws, the empty catch leaves cookie null and no control event will reach
                // the RaiseOn methods, without any error reported.
                this.cookie = new ActiveX.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DProgeditEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // Disconnects the sink attached in CreateSink. Any exception, including the one
                // from a null cookie when CreateSink failed, is swallowed. cookie is not cleared
                // afterwards.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // Casting a non-null object that does not implement _DProgedit throws
                // InvalidCastException, which is swallowed, leaving ocx null. From then on every
                // plain member throws InvalidActiveXStateException and Text and Enabled use base
                // values.
                this.ocx = (ProgEditLibSh._DProgedit)base.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The RaiseOn methods are internal so the multicaster can call them. Each passes sender
        /// and e through unchanged and does nothing when the backing delegate is null, meaning
        /// nobody has subscribed.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, EventArgs e)
        {
            // Without this null test, a control event arriving with no subscribers would throw
            // NullReferenceException inside the event callback.
            if (this.ClickEventEvent != null)
            {
                this.ClickEventEvent(sender, e);
            }
        }

        /// <summary>
        /// Invokes every KeyDownEvent handler in subscription order with the same argument object.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _DProgeditEvents_KeyDownEvent e)
        {
            if (this.KeyDownEventEvent != null)
            {
                this.KeyDownEventEvent(sender, e);
            }
        }

        internal void RaiseOnKeyPressEvent(object sender, _DProgeditEvents_KeyPressEvent e)
        {
            if (this.KeyPressEventEvent != null)
            {
                this.KeyPressEventEvent(sender, e);
            }
        }

        internal void RaiseOnKeyUpEvent(object sender, _DProgeditEvents_KeyUpEvent e)
        {
            if (this.KeyUpEventEvent != null)
            {
                this.KeyUpEventEvent(sender, e);
            }
        }

        internal void RaiseOnMouseDownEvent(object sender, _DProgeditEvents_MouseDownEvent e)
        {
            if (this.MouseDownEventEvent != null)
            {
                this.MouseDownEventEvent(sender, e);
            }
        }

        internal void RaiseOnMouseMoveEvent(object sender, _DProgeditEvents_MouseMoveEvent e)
        {
            if (this.MouseMoveEventEvent != null)
            {
                this.MouseMoveEventEvent(sender, e);
            }
        }

        internal void RaiseOnMouseUpEvent(object sender, _DProgeditEvents_MouseUpEvent e)
        {
            if (this.MouseUpEventEvent != null)
            {
                this.MouseUpEventEvent(sender, e);
            }
        }

        /// <summary>
        /// Raises the class's DefaultEvent. Handlers run on whatever thread delivered the control's
        /// event to the multicaster.
        /// </summary>
        internal void RaiseOnBreakPointToggled(object sender, _DProgeditEvents_BreakPointToggledEvent e)
        {
            if (this.BreakPointToggledEvent != null)
            {
                this.BreakPointToggledEvent(sender, e);
            }
        }

        /// <summary>
        /// Plain EventArgs passes through, so handlers learn only that a change happened.
        /// </summary>
        internal void RaiseOnChanged(object sender, EventArgs e)
        {
            if (this.ChangedEvent != null)
            {
                this.ChangedEvent(sender, e);
            }
        }

        internal void RaiseOnDblClick(object sender, EventArgs e)
        {
            if (this.DblClickEvent != null)
            {
                this.DblClickEvent(sender, e);
            }
        }

        internal void RaiseOnIndentEnabled(object sender, _DProgeditEvents_IndentEnabledEvent e)
        {
            if (this.IndentEnabledEvent != null)
            {
                this.IndentEnabledEvent(sender, e);
            }
        }

        internal void RaiseOnLineColChanged(object sender, _DProgeditEvents_LineColChangedEvent e)
        {
            if (this.LineColChangedEvent != null)
            {
                this.LineColChangedEvent(sender, e);
            }
        }

        /// <summary>
        /// Every subscribed handler receives the same e in turn. Whatever the multicaster does with
        /// e after this returns is outside this method.
        /// </summary>
        internal void RaiseOnIsBreakPointOK(object sender, _DProgeditEvents_IsBreakPointOKEvent e)
        {
            if (this.IsBreakPointOKEvent != null)
            {
                this.IsBreakPointOKEvent(sender, e);
            }
        }

        internal void RaiseOnReadOnlyEdit(object sender, _DProgeditEvents_ReadOnlyEditEvent e)
        {
            if (this.ReadOnlyEditEvent != null)
            {
                this.ReadOnlyEditEvent(sender, e);
            }
        }

        internal void RaiseOnFormatLine(object sender, _DProgeditEvents_FormatLineEvent e)
        {
            if (this.FormatLineEvent != null)
            {
                this.FormatLineEvent(sender, e);
            }
        }

        /// <summary>
        /// Separate from RaiseOnIsBreakPointOK; each reads only its own backing field.
        /// </summary>
        internal void RaiseOnIsNoBreakPointOK(object sender, _DProgeditEvents_IsNoBreakPointOKEvent e)
        {
            if (this.IsNoBreakPointOKEvent != null)
            {
                this.IsNoBreakPointOKEvent(sender, e);
            }
        }

        internal void RaiseOnSyntaxListSelected(object sender, _DProgeditEvents_SyntaxListSelectedEvent e)
        {
            if (this.SyntaxListSelectedEvent != null)
            {
                this.SyntaxListSelectedEvent(sender, e);
            }
        }

        internal void RaiseOnAfterKeyPress(object sender, _DProgeditEvents_AfterKeyPressEvent e)
        {
            if (this.AfterKeyPressEvent != null)
            {
                this.AfterKeyPressEvent(sender, e);
            }
        }

        internal void RaiseOnLoadSyntaxListItem(object sender, _DProgeditEvents_LoadSyntaxListItemEvent e)
        {
            if (this.LoadSyntaxListItemEvent != null)
            {
                this.LoadSyntaxListItemEvent(sender, e);
            }
        }

        /// <summary>
        /// Same null-tested invoke as the other raise methods, for the GetSyntaxListItems
        /// subscribers.
        /// </summary>
        internal void RaiseOnGetSyntaxListItems(object sender, _DProgeditEvents_GetSyntaxListItemsEvent e)
        {
            if (this.GetSyntaxListItemsEvent != null)
            {
                this.GetSyntaxListItemsEvent(sender, e);
            }
        }

        internal void RaiseOnLinesDeleted(object sender, _DProgeditEvents_LinesDeletedEvent e)
        {
            if (this.LinesDeletedEvent != null)
            {
                this.LinesDeletedEvent(sender, e);
            }
        }

        /// <summary>
        /// Final raise method; like the rest it does no work of its own beyond the null test and
        /// the delegate call.
        /// </summary>
        internal void RaiseOnLinesInserted(object sender, _DProgeditEvents_LinesInsertedEvent e)
        {
            if (this.LinesInsertedEvent != null)
            {
                this.LinesInsertedEvent(sender, e);
            }
        }
    }
}
