/*
 * Declares the managed view of an ActiveX property-grid control, so .NET code can create it, drive
 * it and receive its events through COM. _DPropGrid lists the control's dispatch members.
 * PropGridClass is the creatable coclass, and the runtime routes its extern members through that
 * interface. PropGrid joins the two, so code can write new PropGrid() and get a PropGridClass.
 * Events run the other way: the control calls into a sink that implements _DPropGridEvents, and
 * the two delegates give managed handlers the matching shapes for Click and BtnClick.
 */
namespace PropGridLibSh
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    

    /// <summary>
    /// Dispatch-only interface, so every call goes through IDispatch::Invoke keyed by DispId. The
    /// order of members here therefore does not matter, but each DispId must match the one the
    /// control publishes. FHidden only hides it in type-library browsers. PropGrid below reuses
    /// this GUID, so asking the object for either interface reaches this dispatch interface.
    /// </summary>
    [ComImport, Guid("8A078D79-851C-43CF-B0BD-DE2F490CD5B3"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPropGrid
    {        
        /// <summary>
        /// -552 is the standard OLE stock DISPID for AboutBox, not one of the control's own ids.
        /// InternalCall with MethodCodeType.Runtime means the method has no managed body; the
        /// runtime turns each call into a COM invocation.
        /// </summary>
        [DispId(-552)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
        
        /// <summary>
        /// Getter half of an indexed member. PropNum selects the row. The value is a plain int,
        /// unlike the OLE_COLOR members below, so a value with its high bit set reads back as
        /// negative.
        /// </summary>
        [DispId(40)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int get_ValueColor(int PropNum);

        /// <summary>
        /// Must keep the same DispId as get_ValueColor, because both address one control member.
        /// The pair differs only in direction, and p1 carries the new value.
        /// </summary>
        [DispId(40)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ValueColor(int PropNum, int p1);

        /// <summary>
        /// The row's name and initial text cross as BSTRs; the marshaler allocates them for the
        /// call and frees them after it. ValueStyle takes the same pgValueStyle type that
        /// set_ValueStyle later writes per row.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        void AddProperty([MarshalAs(UnmanagedType.BStr)] string PropertyName, [MarshalAs(UnmanagedType.BStr)] string Value, pgValueStyle ValueStyle);
        /// <summary>
        /// Returns one int for the row, not the choice texts. The only per-choice string path here
        /// is the LoadPropChoice event, which passes a ChoiceNum and a Choice string by reference.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        int get_Choices(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        void set_Choices(int PropNum, int p1);

        /// <summary>
        /// Read through DispId 33. The managed side passes PropNum and p1 through unchecked, so a
        /// negative or very large count reaches the control exactly as given.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(33)]
        int get_ValueDecimalPlaces(int PropNum);

        [DispId(33)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ValueDecimalPlaces(int PropNum, int p1);

        /// <summary>
        /// Deletes one row by PropNum. The index is sent as given, with no managed range check.
        /// </summary>
        [DispId(37)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RemoveProperty(int PropNum);

        /// <summary>
        /// The returned BSTR is copied into a managed string and freed by the marshaler. This
        /// getter shares DispId 30 with set_UserValue.
        /// </summary>
        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_UserValue(int PropNum);

        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_UserValue(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);

        /// <summary>
        /// Per-row int read through DispId 26. The setter below reuses that id.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(26)]
        int get_ValueMaxChars(int PropNum);

        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ValueMaxChars(int PropNum, int p1);

        /// <summary>
        /// BSTR out, converted to a managed string. A null BSTR from the control arrives as null.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ValueToolTipText(int PropNum);

        [DispId(36)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ValueToolTipText(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);

        /// <summary>
        /// Takes no PropNum, so it drops a row without the caller needing that row's index.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(38)]
        void RemoveLastProperty();

        /// <summary>
        /// ComAliasName only records that the type library types this as stdole.OLE_COLOR. The
        /// marshaled value is a plain 32-bit unsigned integer, not a System.Drawing.Color, so
        /// callers convert it themselves.
        /// </summary>
        [DispId(25)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_NameForeColor(int PropNum);

        [DispId(25)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_NameForeColor(int PropNum, [ComAliasName("stdole.OLE_COLOR")] uint p1);

        /// <summary>
        /// Per-row units text as a BSTR. The grid-wide ShowUnits flag further down is a separate
        /// bool member (DispId 15).
        /// </summary>
        [DispId(31)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ValueUnits(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31)]
        void set_ValueUnits(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);

        /// <summary>
        /// A double crosses dispatch as VT_R8, so a fractional step such as 0.25 keeps its exact
        /// binary value through the call.
        /// </summary>
        [DispId(32)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_ValueIncrement(int PropNum);

        [DispId(32)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ValueIncrement(int PropNum, double p1);

        /// <summary>
        /// Grid-wide removal with no PropNum, unlike RemoveProperty (DispId 37) and
        /// RemoveLastProperty (DispId 38).
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
        void RemoveAllProps();

        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        uint get_ValueForeColor(int PropNum);

        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ValueForeColor(int PropNum, [ComAliasName("stdole.OLE_COLOR")] uint p1);

        /// <summary>
        /// Grid-wide call with its own DispId 19. It is a separate member from RemoveAllProps
        /// (DispId 18), so the two are not interchangeable.
        /// </summary>
        [DispId(19)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClearAllValues();

        /// <summary>
        /// Uses pgEditStyle, a different enum type from the pgValueStyle used by the ValueStyle
        /// pair at DispId 27. The two settings live under separate ids.
        /// </summary>
        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        pgEditStyle get_ValueEditStyle(int PropNum);

        [DispId(29)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void set_ValueEditStyle(int PropNum, pgEditStyle p1);

        [DispId(27)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        pgValueStyle get_ValueStyle(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27)]
        void set_ValueStyle(int PropNum, pgValueStyle p1);

        /// <summary>
        /// Over COM a bool crosses as VARIANT_BOOL, where true is -1. The marshaler maps it back to
        /// a managed true or false.
        /// </summary>
        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ValidateEdit();

        /// <summary>
        /// Per-row string pair on DispId 28, both directions marshaled as BSTR.
        /// </summary>
        [DispId(28)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_ValueSpecialChars(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(28)]
        void set_ValueSpecialChars(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);

        // Properties and the Value accessors the wrapper AxPropGrid forwards to.
        [DispId(1)] string FontName { get; set; }
        /// <summary>
        /// C# properties on an IDispatch interface are invoked as property get and property put on
        /// their DispId, so one id covers both accessors.
        /// </summary>
        [DispId(2)] int FontSize { get; set; }
        [DispId(3)] bool FontBold { get; set; }
        [DispId(4)] int RowHeight { get; set; }
        [DispId(5)] string NameTitle { get; set; }
        [DispId(6)] string ValueTitle { get; set; }
        [DispId(7)] bool AllowRedraw { get; set; }
        [DispId(8)] bool NameHighLight { get; set; }
        [DispId(9)] string TitleFontName { get; set; }
        [DispId(10)] int TitleFontSize { get; set; }
        [DispId(11)] bool TitleFontBold { get; set; }
        /// <summary>
        /// The charset members are 16-bit shorts. A caller holding an int must narrow it, and a
        /// value outside -32768 to 32767 cannot be passed.
        /// </summary>
        [DispId(12)] short TitleFontCharset { get; set; }
        [DispId(13)] short FontCharset { get; set; }
        /// <summary>
        /// bool members cross as VARIANT_BOOL, like ValidateEdit's return value.
        /// </summary>
        [DispId(14)] bool IntegralHeight { get; set; }
        [DispId(15)] bool ShowUnits { get; set; }
        /// <summary>
        /// Row is a single grid-wide int, not indexed by PropNum like the per-row pairs above.
        /// </summary>
        [DispId(16)] int Row { get; set; }
        /// <summary>
        /// BorderStyle is a short, like the charset members.
        /// </summary>
        [DispId(17)] short BorderStyle { get; set; }
        [DispId(34)] bool AllowColumnSizing { get; set; }
        [DispId(35)] int NameColumnWidth { get; set; }
        [DispId(39)] int VisibleRows { get; set; }
        /// <summary>
        /// Per-row value text, read and written as a BSTR like the other string pairs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)] string get_Value(int PropNum);
        void set_Value(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);
    }

    /// <summary>
    /// ComImport with this GUID makes new PropGridClass() create the COM object with that CLSID.
    /// ClassInterfaceType.None stops the runtime from generating a class interface, and the flags
    /// mark it in the type library as a licensed control. ComSourceInterfaces names the event
    /// interface only as a null-delimited string, so renaming _DPropGridEvents or the namespace
    /// must be mirrored here by hand.
    /// </summary>
    [ComImport, Guid("B91033D9-4A67-4AD5-AA7E-2FB918262D08"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PropGridLibSh._DPropGridEvents\0\0"), TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FCanCreate)]
    public class PropGridClass : PropGrid, _DPropGrid, _DPropGridEvents_Event 
    {
        /// <summary>
        /// None of the extern members here has a managed body. The runtime routes each one through
        /// the matching _DPropGrid member, so every signature, MarshalAs and DispId must stay
        /// identical to the interface's copy.
        /// </summary>
        [DispId(-552)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
        
        [DispId(40)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int get_ValueColor(int PropNum);

        [DispId(40)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ValueColor(int PropNum, int p1);

        /// <summary>
        /// Code holding a PropGridClass can call AddProperty directly, without casting to
        /// _DPropGrid, because the class exposes the same members publicly.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void AddProperty([MarshalAs(UnmanagedType.BStr)] string PropertyName, [MarshalAs(UnmanagedType.BStr)] string Value, pgValueStyle ValueStyle);
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        public virtual extern int get_Choices(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(23)]
        public virtual extern void set_Choices(int PropNum, int p1);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(33)]
        public virtual extern int get_ValueDecimalPlaces(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(33)]
        public virtual extern void set_ValueDecimalPlaces(int PropNum, int p1);

        /// <summary>
        /// Shares DispId 37 with the interface's RemoveProperty; both paths reach the same control
        /// member.
        /// </summary>
        [DispId(37)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveProperty(int PropNum);

        [DispId(30)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_UserValue(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(30)]
        public virtual extern void set_UserValue(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(26)]
        public virtual extern int get_ValueMaxChars(int PropNum);

        [DispId(26)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ValueMaxChars(int PropNum, int p1);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ValueToolTipText(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(36)]
        public virtual extern void set_ValueToolTipText(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);

        [DispId(38)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveLastProperty();

        /// <summary>
        /// Keeps the uint type and the OLE_COLOR alias from the interface, so the class and the
        /// interface change together.
        /// </summary>
        [DispId(25)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint get_NameForeColor(int PropNum);

        [DispId(25)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_NameForeColor(int PropNum, [ComAliasName("stdole.OLE_COLOR")] uint p1);

        [DispId(31)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ValueUnits(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(31)]
        public virtual extern void set_ValueUnits(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);

        [DispId(32)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double get_ValueIncrement(int PropNum);

        [DispId(32)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ValueIncrement(int PropNum, double p1);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(18)]
        public virtual extern void RemoveAllProps();

        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: ComAliasName("stdole.OLE_COLOR")]
        public virtual extern uint get_ValueForeColor(int PropNum);

        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ValueForeColor(int PropNum, [ComAliasName("stdole.OLE_COLOR")] uint p1);

        [DispId(19)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearAllValues();

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(29)]
        public virtual extern pgEditStyle get_ValueEditStyle(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(29)]
        public virtual extern void set_ValueEditStyle(int PropNum, pgEditStyle p1);

        [DispId(27)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern pgValueStyle get_ValueStyle(int PropNum);

        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(27)]
        public virtual extern void set_ValueStyle(int PropNum, pgValueStyle p1);

        [DispId(21)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ValidateEdit();

        [DispId(28)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ValueSpecialChars(int PropNum);

        [DispId(28)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void set_ValueSpecialChars(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);

        // Same members as added to _DPropGrid.
        [DispId(1)] public virtual extern string FontName { get; set; }
        /// <summary>
        /// Extern property: the runtime supplies both accessors, which forward as property get and
        /// put on DispId 2.
        /// </summary>
        [DispId(2)] public virtual extern int FontSize { get; set; }
        [DispId(3)] public virtual extern bool FontBold { get; set; }
        [DispId(4)] public virtual extern int RowHeight { get; set; }
        [DispId(5)] public virtual extern string NameTitle { get; set; }
        [DispId(6)] public virtual extern string ValueTitle { get; set; }
        [DispId(7)] public virtual extern bool AllowRedraw { get; set; }
        [DispId(8)] public virtual extern bool NameHighLight { get; set; }
        [DispId(9)] public virtual extern string TitleFontName { get; set; }
        [DispId(10)] public virtual extern int TitleFontSize { get; set; }
        [DispId(11)] public virtual extern bool TitleFontBold { get; set; }
        [DispId(12)] public virtual extern short TitleFontCharset { get; set; }
        [DispId(13)] public virtual extern short FontCharset { get; set; }
        [DispId(14)] public virtual extern bool IntegralHeight { get; set; }
        [DispId(15)] public virtual extern bool ShowUnits { get; set; }
        [DispId(16)] public virtual extern int Row { get; set; }
        [DispId(17)] public virtual extern short BorderStyle { get; set; }
        [DispId(34)] public virtual extern bool AllowColumnSizing { get; set; }
        [DispId(35)] public virtual extern int NameColumnWidth { get; set; }
        [DispId(39)] public virtual extern int VisibleRows { get; set; }
        /// <summary>
        /// Like the interface copies, these have no DispId. Their signatures must keep matching
        /// _DPropGrid's.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)] public virtual extern string get_Value(int PropNum);
        public virtual extern void set_Value(int PropNum, [MarshalAs(UnmanagedType.BStr)] string p1);
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of any exported type library; they exist only
    /// for managed event wiring.
    /// </summary>
    /// <summary>
    /// The coclass interface: the control's dispatch interface together with its event interface.
    /// </summary>
    [ComImport, Guid("8A078D79-851C-43CF-B0BD-DE2F490CD5B3"), CoClass(typeof(PropGridClass))]
    public interface PropGrid : _DPropGrid, _DPropGridEvents_Event
    {
    }

    /// <summary>
    /// Empty: the event provider implements add_/remove_ methods, not C# events.
    /// </summary>
    public interface _DPropGridEvents_Event
    {
    }

    /// <summary>
    /// Has the same parameterless shape as the Click event, so a sink can pass its call straight to
    /// handlers of this type.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPropGridEvents_ClickEventHandler();
    
    /// <summary>
    /// Takes the PropNum that BtnClick reports, so a handler can tell which row raised the event.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DPropGridEvents_BtnClickEventHandler(int PropNum);

    /// <summary>
    /// The source interface the control calls back into. A sink object implements it and is advised
    /// on the control's connection point, and each event then arrives as an IDispatch::Invoke
    /// carrying one of the DispIds below. The ComSourceInterfaces string on PropGridClass resolves
    /// to this type by its full name.
    /// </summary>
    [ComImport, Guid("3B505635-8B14-499C-99B6-D1F9E1991B0E"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPropGridEvents 
    {       
        /// <summary>
        /// ChoiceOK is passed by reference, so a value the handler assigns is copied back to the
        /// control when the call returns. NewChoice arrives as a BSTR for row PropNum.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void VerifyChoice(int PropNum, [MarshalAs(UnmanagedType.BStr)] string NewChoice, ref bool ChoiceOK);

        /// <summary>
        /// Carries only the row index, with no text or state.
        /// </summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BtnClick(int PropNum);

        /// <summary>
        /// Choice is a by-reference BSTR, so a string the handler assigns is marshaled back to the
        /// control as a new BSTR. PropNum and ChoiceNum arrive by value.
        /// </summary>
        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoadPropChoice(int PropNum, int ChoiceNum, [MarshalAs(UnmanagedType.BStr)] ref string Choice);
        
        /// <summary>
        /// -603 is the stock OLE DISPID for KeyPress. KeyAscii is passed by reference, so a
        /// handler's change to it flows back to the control.
        /// </summary>
        [DispId(-603)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void KeyPress(ref short KeyAscii);

        /// <summary>
        /// -600 is the stock OLE DISPID for Click. It is the event
        /// _DPropGridEvents_ClickEventHandler mirrors.
        /// </summary>
        [DispId(-600)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Click();

        /// <summary>
        /// -605 is the stock MouseDown DISPID. x and y are ints aliased to the OLE pixel-position
        /// types, and Button and Shift arrive as shorts.
        /// </summary>
        [DispId(-605)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

        /// <summary>
        /// -607 is the stock MouseUp DISPID, with the same parameter shape as MouseDown.
        /// </summary>
        [DispId(-607)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);

        /// <summary>
        /// -602 is the stock KeyDown DISPID. Only KeyCode is by reference, so a handler can alter
        /// the key but not Shift.
        /// </summary>
        [DispId(-602)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void KeyDown(ref short KeyCode, short Shift);

        /// <summary>
        /// -604 is the stock KeyUp DISPID, with the same by-reference KeyCode as KeyDown.
        /// </summary>
        [DispId(-604)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void KeyUp(ref short KeyCode, short Shift);

        /// <summary>
        /// -601 is the stock DblClick DISPID. It takes no arguments, like Click.
        /// </summary>
        [DispId(-601)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DblClick();
    }
}
