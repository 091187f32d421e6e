/*
 * Hosts an ActiveX property-grid control so .NET code can read and write its display settings, add
 * and remove property rows, and receive its events. AttachInterfaces stores the control's dispatch
 * interface in ocx. Until that happens, every public property and method throws
 * InvalidActiveXStateException, naming the member and whether it was a get, a set or a method
 * call. Each public member passes its arguments to ocx and returns the result unchanged; only the
 * two foreground-color getters convert, turning an OLE color into System.Drawing.Color. CreateSink
 * connects an event multicaster to the control's event interface, the internal RaiseOn methods
 * hand those events to subscribers of the public events, and DetachSink breaks that connection.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxPropGridLibSh
{
    /// <summary>
    /// DefaultEvent makes VerifyChoice the event a form designer chooses by default. The class ID
    /// in the Clsid attribute is the same string passed to the base constructor, so the two must be
    /// changed together or the attribute will describe a different control from the one created.
    /// </summary>
    [DefaultEvent("VerifyChoice")]
    [DesignTimeVisible(true)]
    [AxHost.Clsid("{b91033d9-4a67-4ad5-aa7e-2fb918262d08}")]
    public class AxPropGrid : ActiveX.AxHost
    {
        /// <summary>
        /// Dispatch interface of the hosted control. It is assigned only in AttachInterfaces and
        /// stays null if GetOcx or the cast fails. Each public member tests it first, so a null
        /// here turns every call into InvalidActiveXStateException instead of a
        /// NullReferenceException.
        /// </summary>
        private PropGridLibSh._DPropGrid ocx;
        /// <summary>
        /// Receives the control's _DPropGridEvents calls. It is built with a reference to this
        /// instance, and the internal RaiseOn methods below are how those events reach subscribers
        /// here.
        /// </summary>
        private AxPropGridEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle for the event connection made in CreateSink. DetachSink calls Disconnect on it.
        /// It stays null if CreateSink failed before assigning it.
        /// </summary>
        private ActiveX.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The class ID is passed as a bare GUID string without braces, while the Clsid attribute
        /// carries the same value in braces. The control object itself does not exist yet when this
        /// runs, so ocx is still null.
        /// </summary>
        public AxPropGrid() : base("b91033d9-4a67-4ad5-aa7e-2fb918262d08")
        {
            // Registers AboutBox as the host's about-box handler. Because AboutBox checks ocx,
            // invoking the about box before the control is attached throws
            // InvalidActiveXStateException.
            this.SetAboutBoxDelegate(new ActiveX.AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// DispId ties this property to member 1 of the control's dispatch interface. Hidden
        /// serialization means a form designer writes no code for it, so any value must be set at
        /// run time after the control is attached.
        /// </summary>
        [DispId(1)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FontName
        {
            // The guard reports PropertyGet so the exception tells a get apart from a set. For
            // example, reading FontName on a grid whose control was never created fails here,
            // before any call reaches the control.
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FontName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontName;
            }
            // The setter forwards the value without checking it. Any name the control rejects
            // fails inside the control call, not in this wrapper.
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FontName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontName = value;
            }
        }

        /// <summary>
        /// The size is an int and is forwarded with no range check, so zero or negative values go
        /// straight to the control.
        /// </summary>
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FontSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FontSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FontSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontSize = value;
            }
        }

        /// <summary>
        /// Same get/set pattern as FontName: guard on ocx, then forward. The bool is passed through
        /// unchanged.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool FontBold
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FontBold", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontBold;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FontBold", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontBold = value;
            }
        }

        /// <summary>
        /// The row height is forwarded as an int with no bounds check. Its unit is whatever the
        /// control uses.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int RowHeight
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RowHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RowHeight;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RowHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RowHeight = value;
            }
        }

        /// <summary>
        /// The header text for the name column. ValueTitle below does the same for the value
        /// column. A null string is forwarded as is.
        /// </summary>
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string NameTitle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NameTitle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NameTitle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NameTitle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NameTitle = value;
            }
        }

        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ValueTitle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ValueTitle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ValueTitle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ValueTitle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ValueTitle = value;
            }
        }

        /// <summary>
        /// Row has DispId 16 although it is declared among members 1 to 15. The DispId, not the
        /// order of declaration, identifies the member to the control, so reordering these
        /// properties changes nothing.
        /// </summary>
        [DispId(16)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int Row
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Row", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Row;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Row", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Row = value;
            }
        }

        /// <summary>
        /// The flag is forwarded as is. This wrapper does no batching or redraw suppression of its
        /// own.
        /// </summary>
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowRedraw
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowRedraw", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowRedraw;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowRedraw", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowRedraw = value;
            }
        }

        /// <summary>
        /// The bool is forwarded unchanged after the same ocx guard.
        /// </summary>
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool NameHighLight
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NameHighLight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NameHighLight;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NameHighLight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NameHighLight = value;
            }
        }

        /// <summary>
        /// Title font settings form a separate group from FontName, FontSize, FontBold and
        /// FontCharset, with DispIds 9 to 12. Each one is forwarded independently.
        /// </summary>
        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string TitleFontName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TitleFontName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TitleFontName;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TitleFontName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TitleFontName = value;
            }
        }

        /// <summary>
        /// The int size is forwarded with no range check.
        /// </summary>
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TitleFontSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TitleFontSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TitleFontSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TitleFontSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TitleFontSize = value;
            }
        }

        /// <summary>
        /// The bool is forwarded unchanged.
        /// </summary>
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool TitleFontBold
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TitleFontBold", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TitleFontBold;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TitleFontBold", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TitleFontBold = value;
            }
        }

        /// <summary>
        /// The charset is a short and is not mapped to any enum, so any short value reaches the
        /// control unchecked.
        /// </summary>
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short TitleFontCharset
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TitleFontCharset", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TitleFontCharset;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("TitleFontCharset", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TitleFontCharset = value;
            }
        }

        /// <summary>
        /// This is the charset for the main font, paired with TitleFontCharset for titles. Like
        /// that property, it is a raw short passed through.
        /// </summary>
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short FontCharset
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FontCharset", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontCharset;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FontCharset", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontCharset = value;
            }
        }

        /// <summary>
        /// BorderStyle is a raw short here, not an enum. The wrapper accepts any value and leaves
        /// validation to the control.
        /// </summary>
        [DispId(17)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short BorderStyle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// The bool is forwarded after the ocx guard.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IntegralHeight
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IntegralHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IntegralHeight;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IntegralHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IntegralHeight = value;
            }
        }

        /// <summary>
        /// Only the flag is forwarded. Per-row unit text is a separate indexed pair, get_ValueUnits
        /// and set_ValueUnits.
        /// </summary>
        [DispId(15)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowUnits
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowUnits", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ShowUnits;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ShowUnits", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ShowUnits = value;
            }
        }

        /// <summary>
        /// DispIds jump to 34 and 35 for these two properties. They still map one to one onto the
        /// control's members.
        /// </summary>
        [DispId(34)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowColumnSizing
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowColumnSizing", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AllowColumnSizing;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AllowColumnSizing", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AllowColumnSizing = value;
            }
        }

        /// <summary>
        /// The width is an int forwarded without bounds checking.
        /// </summary>
        [DispId(35)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int NameColumnWidth
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NameColumnWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NameColumnWidth;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NameColumnWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NameColumnWidth = value;
            }
        }

        /// <summary>
        /// The property has both a getter and a setter, and both are forwarded unchanged.
        /// </summary>
        [DispId(39)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int VisibleRows
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VisibleRows", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VisibleRows;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("VisibleRows", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.VisibleRows = value;
            }
        }

        /// <summary>
        /// Each event starts with no handlers. It is raised only through the matching internal
        /// RaiseOn method, so with no subscribers the event is dropped.
        /// </summary>
        public event _DPropGridEvents_VerifyChoiceEventHandler VerifyChoice;

        public event _DPropGridEvents_BtnClickEventHandler BtnClick;

        public event _DPropGridEvents_LoadPropChoiceEventHandler LoadPropChoice;

        public event _DPropGridEvents_KeyPressEventHandler KeyPressEvent;

        /// <summary>
        /// ClickEvent and DblClick use plain EventHandler because they carry no event-specific
        /// data. The other events use delegate types tied to their own argument classes.
        /// </summary>
        public event EventHandler ClickEvent;

        public event _DPropGridEvents_MouseDownEventHandler MouseDownEvent;

        public event _DPropGridEvents_MouseUpEventHandler MouseUpEvent;

        public event _DPropGridEvents_KeyDownEventHandler KeyDownEvent;

        public event _DPropGridEvents_KeyUpEventHandler KeyUpEvent;

        public event EventHandler DblClick;

        /// <summary>
        /// Per-row values are reached through get_ and set_ method pairs keyed by propNum, not
        /// through indexed properties. The propNum is forwarded unchanged, so whether it is an
        /// index or an identifier, and its valid range, are the control's rules. The control's
        /// result is cast to double before it is returned.
        /// </summary>
        public virtual double get_ValueIncrement(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueIncrement", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double returnValue = (double)this.ocx.get_ValueIncrement(propNum);
            return returnValue;
        }

        /// <summary>
        /// The increment is forwarded as a double for the row named by propNum. The guard reports
        /// MethodInvoke because this is a method, not a property.
        /// </summary>
        public virtual void set_ValueIncrement(int propNum, double param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueIncrement", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueIncrement(propNum, param0);
        }

        /// <summary>
        /// The number of decimal places is forwarded as an int, with no check for negative values.
        /// </summary>
        public virtual int get_ValueDecimalPlaces(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueDecimalPlaces", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.get_ValueDecimalPlaces(propNum);
            return returnValue;
        }

        public virtual void set_ValueDecimalPlaces(int propNum, int param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueDecimalPlaces", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueDecimalPlaces(propNum, param0);
        }

        /// <summary>
        /// Returns the control's tooltip string for that row unchanged.
        /// </summary>
        public virtual string get_ValueToolTipText(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueToolTipText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.get_ValueToolTipText(propNum);
            return returnValue;
        }

        /// <summary>
        /// Any string, including null, is forwarded to the control.
        /// </summary>
        public virtual void set_ValueToolTipText(int propNum, string param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueToolTipText", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueToolTipText(propNum, param0);
        }

        /// <summary>
        /// Removes one row by propNum. Any row numbering that shifts afterwards is handled by the
        /// control, not tracked here.
        /// </summary>
        public virtual void RemoveProperty(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RemoveProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveProperty(propNum);
        }

        /// <summary>
        /// Takes no argument; the choice of which row is last belongs to the control.
        /// </summary>
        public virtual void RemoveLastProperty()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RemoveLastProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveLastProperty();
        }

        /// <summary>
        /// Unlike get_ValueForeColor, this returns the control's int as is, with no conversion to
        /// System.Drawing.Color.
        /// </summary>
        public virtual int get_ValueColor(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.get_ValueColor(propNum);
            return returnValue;
        }

        /// <summary>
        /// The int is forwarded as given, so callers must pass it in the form the control expects.
        /// </summary>
        public virtual void set_ValueColor(int propNum, int param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueColor(propNum, param0);
        }

        /// <summary>
        /// This is the delegate target set in the constructor. It throws if the control is not
        /// attached, like every other public member.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Returns the control's string for the row unchanged. The value read back through
        /// get_UserValue is a separate call.
        /// </summary>
        public virtual string get_Value(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_Value", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.get_Value(propNum);
            return returnValue;
        }

        /// <summary>
        /// Writes the string for the row named by propNum. Nothing is validated here.
        /// </summary>
        public virtual void set_Value(int propNum, string param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_Value", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_Value(propNum, param0);
        }

        /// <summary>
        /// Clears every row in one call, compared with RemoveProperty and RemoveLastProperty, which
        /// remove one row each.
        /// </summary>
        public virtual void RemoveAllProps()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("RemoveAllProps", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveAllProps();
        }

        /// <summary>
        /// The choices value is an int per row, read and written without any conversion.
        /// </summary>
        public virtual int get_Choices(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_Choices", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.get_Choices(propNum);
            return returnValue;
        }

        public virtual void set_Choices(int propNum, int param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_Choices", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_Choices(propNum, param0);
        }

        /// <summary>
        /// Takes no arguments and returns nothing; what counts as cleared is decided by the
        /// control.
        /// </summary>
        public virtual void ClearAllValues()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ClearAllValues", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearAllValues();
        }

        /// <summary>
        /// The control returns the color as an unsigned OLE color value. It is turned into a
        /// System.Drawing.Color before it is returned.
        /// </summary>
        public virtual System.Drawing.Color get_ValueForeColor(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueForeColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint returnValue = this.ocx.get_ValueForeColor(propNum);
            // GetColorFromOleColor converts the OLE color value into a managed Color.
            return ActiveX.AxHost.GetColorFromOleColor(returnValue);
        }

        /// <summary>
        /// The setter takes the raw uint, not a Color, so a value read from the getter must be
        /// converted back before it can be set. One way is System.Drawing.ColorTranslator.ToOle,
        /// cast to uint.
        /// </summary>
        public virtual void set_ValueForeColor(int propNum, uint param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueForeColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueForeColor(propNum, param0);
        }

        /// <summary>
        /// Works like get_ValueForeColor, but for the name column: the uint OLE color from the
        /// control is converted to System.Drawing.Color.
        /// </summary>
        public virtual System.Drawing.Color get_NameForeColor(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_NameForeColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint returnValue = this.ocx.get_NameForeColor(propNum);
            return ActiveX.AxHost.GetColorFromOleColor(returnValue);
        }

        /// <summary>
        /// As with set_ValueForeColor, the caller supplies the raw OLE color as a uint.
        /// </summary>
        public virtual void set_NameForeColor(int propNum, uint param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_NameForeColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_NameForeColor(propNum, param0);
        }

        /// <summary>
        /// Adds a row from a name, an initial value string and a pgValueStyle. All three are
        /// forwarded unchanged, and any duplicate names are handled by the control.
        /// </summary>
        public virtual void AddProperty(string propertyName, string value, PropGridLibSh.pgValueStyle valueStyle)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AddProperty", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddProperty(propertyName, value, valueStyle);
        }

        /// <summary>
        /// The maximum character count is an int per row, forwarded both ways without a range
        /// check.
        /// </summary>
        public virtual int get_ValueMaxChars(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueMaxChars", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int returnValue = this.ocx.get_ValueMaxChars(propNum);
            return returnValue;
        }

        public virtual void set_ValueMaxChars(int propNum, int param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueMaxChars", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueMaxChars(propNum, param0);
        }

        /// <summary>
        /// Returns the row's style as the pgValueStyle enum, the same type passed to AddProperty.
        /// </summary>
        public virtual PropGridLibSh.pgValueStyle get_ValueStyle(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueStyle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            PropGridLibSh.pgValueStyle returnValue = this.ocx.get_ValueStyle(propNum);
            return returnValue;
        }

        /// <summary>
        /// Changes the style of an existing row after it has been added. Values outside the enum
        /// are still forwarded.
        /// </summary>
        public virtual void set_ValueStyle(int propNum, PropGridLibSh.pgValueStyle param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueStyle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueStyle(propNum, param0);
        }

        /// <summary>
        /// Returns the row's special-character string unchanged.
        /// </summary>
        public virtual string get_ValueSpecialChars(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueSpecialChars", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.get_ValueSpecialChars(propNum);
            return returnValue;
        }

        /// <summary>
        /// Any string is passed through. This wrapper does not interpret the characters.
        /// </summary>
        public virtual void set_ValueSpecialChars(int propNum, string param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueSpecialChars", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueSpecialChars(propNum, param0);
        }

        /// <summary>
        /// Edit style uses the separate pgEditStyle enum and is read and written per row.
        /// </summary>
        public virtual PropGridLibSh.pgEditStyle get_ValueEditStyle(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueEditStyle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            PropGridLibSh.pgEditStyle returnValue = this.ocx.get_ValueEditStyle(propNum);
            return returnValue;
        }

        /// <summary>
        /// The enum value is forwarded after the ocx guard.
        /// </summary>
        public virtual void set_ValueEditStyle(int propNum, PropGridLibSh.pgEditStyle param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueEditStyle", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueEditStyle(propNum, param0);
        }

        /// <summary>
        /// Returns the control's bool unchanged. Which edit is checked, and what false implies, are
        /// decided inside the control.
        /// </summary>
        public virtual bool ValidateEdit()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ValidateEdit", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool returnValue = this.ocx.ValidateEdit();
            return returnValue;
        }

        /// <summary>
        /// This value is read separately from get_Value. The string comes back from the control
        /// unchanged.
        /// </summary>
        public virtual string get_UserValue(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_UserValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.get_UserValue(propNum);
            return returnValue;
        }

        /// <summary>
        /// Writes the string for the row named by propNum with no validation.
        /// </summary>
        public virtual void set_UserValue(int propNum, string param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_UserValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_UserValue(propNum, param0);
        }

        /// <summary>
        /// Returns the unit text for one row. Whether it is shown is governed separately by
        /// ShowUnits.
        /// </summary>
        public virtual string get_ValueUnits(int propNum)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("get_ValueUnits", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string returnValue = this.ocx.get_ValueUnits(propNum);
            return returnValue;
        }

        /// <summary>
        /// Any string, including null, is forwarded for the row.
        /// </summary>
        public virtual void set_ValueUnits(int propNum, string param0)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("set_ValueUnits", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_ValueUnits(propNum, param0);
        }

        /// <summary>
        /// Builds the multicaster and connects it to the control's _DPropGridEvents interface. The
        /// connection is made on ocx, so it can only succeed once AttachInterfaces has set ocx. Any
        /// exception is caught and ignored; in that case cookie stays null and none of the public
        /// events are raised.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster is created before the cookie because the connection needs it as
                // the event sink.
                this.eventMulticaster = new AxPropGridEventMulticaster(this);
                // typeof(_DPropGridEvents) selects which event interface of the control the sink
                // is connected to.
                this.cookie = new ActiveX.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(PropGridLibSh._DPropGridEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disconnects the event connection made in CreateSink. If CreateSink never set cookie, the
        /// call throws, and the exception is caught and ignored, so detaching is harmless when
        /// nothing was connected.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // After this, no more events reach the multicaster. The cookie field is not
                // cleared.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fetches the control's dispatch interface and stores it in ocx. Every public member
        /// checks ocx, so they all become usable only after this succeeds. A failure is caught and
        /// ignored, which leaves ocx null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If the object is not a _DPropGrid, the cast throws and ocx stays null.
                this.ocx = (PropGridLibSh._DPropGrid)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The internal RaiseOn methods are the entry points through which events reach
        /// subscribers. Each one passes sender through as it receives it, rather than substituting
        /// this instance. With no subscribers, the call does nothing.
        /// </summary>
        internal void RaiseOnVerifyChoice(object sender, _DPropGridEvents_VerifyChoiceEvent e)
        {
            if (this.VerifyChoice != null)
            {
                // The delegate invokes every subscribed handler in turn with the same argument
                // object. Any changes those handlers make to the argument object are visible to
                // the caller afterwards.
                this.VerifyChoice(sender, e);
            }
        }

        /// <summary>
        /// Same null-check-then-invoke pattern as RaiseOnVerifyChoice, for BtnClick.
        /// </summary>
        internal void RaiseOnBtnClick(object sender, _DPropGridEvents_BtnClickEvent e)
        {
            if (this.BtnClick != null)
            {
                this.BtnClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to LoadPropChoice subscribers, or drops the event if there are none.
        /// </summary>
        internal void RaiseOnLoadPropChoice(object sender, _DPropGridEvents_LoadPropChoiceEvent e)
        {
            if (this.LoadPropChoice != null)
            {
                this.LoadPropChoice(sender, e);
            }
        }

        /// <summary>
        /// Raises the event named KeyPressEvent, keeping it separate from any other key-press event
        /// a base control may declare.
        /// </summary>
        internal void RaiseOnKeyPressEvent(object sender, _DPropGridEvents_KeyPressEvent e)
        {
            if (this.KeyPressEvent != null)
            {
                this.KeyPressEvent(sender, e);
            }
        }

        /// <summary>
        /// Uses plain EventArgs, matching the EventHandler type of ClickEvent.
        /// </summary>
        internal void RaiseOnClickEvent(object sender, EventArgs e)
        {
            if (this.ClickEvent != null)
            {
                this.ClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards the mouse-down argument object unchanged to MouseDownEvent subscribers.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _DPropGridEvents_MouseDownEvent e)
        {
            if (this.MouseDownEvent != null)
            {
                this.MouseDownEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern for the mouse-up event.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DPropGridEvents_MouseUpEvent e)
        {
            if (this.MouseUpEvent != null)
            {
                this.MouseUpEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards the key-down argument object unchanged.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _DPropGridEvents_KeyDownEvent e)
        {
            if (this.KeyDownEvent != null)
            {
                this.KeyDownEvent(sender, e);
            }
        }

        /// <summary>
        /// Forwards the key-up argument object unchanged.
        /// </summary>
        internal void RaiseOnKeyUpEvent(object sender, _DPropGridEvents_KeyUpEvent e)
        {
            if (this.KeyUpEvent != null)
            {
                this.KeyUpEvent(sender, e);
            }
        }

        /// <summary>
        /// Like RaiseOnClickEvent, this carries plain EventArgs. With no DblClick subscribers, the
        /// event is dropped.
        /// </summary>
        internal void RaiseOnDblClick(object sender, EventArgs e)
        {
            if (this.DblClick != null)
            {
                this.DblClick(sender, e);
            }
        }
    }
}
