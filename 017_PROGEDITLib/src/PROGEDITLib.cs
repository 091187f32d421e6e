namespace PROGEDITLib {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// COM-imported coclass for the editor control; the runtime creates the native object and
    /// routes every extern member to it by dispatch id, so method bodies are never written in C#.
    /// The GUID must match the registered class or creation fails.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9E51068B-6270-49B0-A55F-0518AD57EAAC")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(38)))]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute(typeof(_DProgeditEvents))]
    public class ProgeditClass : _DProgedit, Progedit, _DProgeditEvents_Event {
        /// <summary>
        /// Each dispatch id in this class must equal the id on the same member in Progedit, since
        /// both reach one native method by that number; changing one side only would call a
        /// different method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetLine(int LineNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetLineCount();
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetCurrLineCol(ref int LineNumber, ref int ColumnNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetBreakpoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStepPoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCurrLineCol(int LineNumber, int ColumnNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearAllBreakPoints();
        
        /// <summary>
        /// The file name passes by ref as a BSTR, so the control may write a changed name back into
        /// the caller's variable; callers should read the string again after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        /// <summary>
        /// Same by-ref file name rule as Load; the returned int is the control's own status value
        /// and is not an exception, so callers must check it themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Save([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsBreakPoint(int LineNumber);
        
        /// <summary>
        /// LineNumbers travels in and out as a VARIANT; after the call it holds whatever array the
        /// control fills in, and the returned int gives the count, so read only that many entries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetBreakPoints([In, Out, MarshalAs(UnmanagedType.Struct)] ref object LineNumbers);
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ToggleBreakPoint();
        
        /// <summary>
        /// Dispatch id -550 is the standard refresh id for ActiveX controls, so this call reaches
        /// the control's stock refresh instead of an editor-specific method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Refresh();
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InsertLineAfter(int LineNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SelectAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CutSelection();
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CopySelection();
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool TextSelected();
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Paste();
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetLine(int LineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewLine);
        
        /// <summary>
        /// AllowUndo decides whether this replacement enters the undo history; passing false means
        /// a later Undo will not restore the old line.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetFLine(int LineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewFLine, bool AllowUndo);
        
        /// <summary>
        /// LineNumber and ColumnNumber are both input and output, so set them to the search start
        /// before the call and read the match position from them afterwards. Direction is a short,
        /// and its accepted values are defined by the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Find([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TextToFind, ref int LineNumber, ref int ColumnNumber, bool WholeWordOnly, bool MatchCase, short Direction, bool SelectAndShow);
        
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsIndentEnabled();
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Indent(bool Forward);
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void DeleteAllLines();
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Undo();
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Redo();
        
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanUndo();
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReFormat();
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReplaceSelection([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ReplaceText);
        
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CutNoClipboard();
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnSelect();
        
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AppendText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TextToAppend);
        
        /// <summary>
        /// Maps a user line number to the control's physical line; the other line-number members do
        /// not say which numbering they expect, so convert here when the two differ.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetPhysicalLineNumber(int UserLineNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetExecPoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CaretToMiddle();
        
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FormatCurrLine();
        
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CloseSyntaxHelp();
        
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshSyntaxHelp();
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetWordAtCaret();
        
        /// <summary>
        /// Both position arguments are passed by ref, so the control may change them; copy them
        /// first if the original values are still needed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetWordAtCursor(ref int LineNumber, ref int Column);
        
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowSyntaxHelp(int LineNumber, int Column, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Keyword, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, int Flags, int ParamNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Test();
        
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetCallPoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CommentBlock(bool AddComments);
        
        /// <summary>
        /// Items and ComboItems go across as VARIANTs, and NumOfItems and NumOfComboItems tell the
        /// control how many entries to read, so each count must not exceed the length of its array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowSyntaxList(int LineNumber, int Column, int NumOfItems, [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Items, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FirstItem, int NumOfComboItems, [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object ComboItems, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FirstComboItem);
        
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CloseSyntaxList();
        
        /// <summary>
        /// nChar is an int code fed to the control as if it were typed, so it takes part in the
        /// same handling as keyboard input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InputChar(int nChar);
        
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetErrorPoint(int LineNumber, bool Enabled);
        
        /// <summary>
        /// Every output is by ref; the control fills ErrorNumber, ErrorLine and ErrorProgram for
        /// the given line, so declare the variables before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetErrorInfo(int LineNumber, ref int ErrorNumber, ref int ErrorLine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ErrorProgram);
        
        /// <summary>
        /// Stores the values that GetErrorInfo later returns for the same line.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetErrorInfo(int LineNumber, int ErrorNumber, int ErrorLine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ErrorProgram);
        
        /// <summary>
        /// Dispatch id -552 is the standard about-box id for ActiveX controls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [MethodImplAttribute(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
    }
    
    /// <summary>
    /// Typed dispatch interface used for calls; its GUID must equal that of the empty default
    /// interface _DProgedit, so the native object answers for it.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("AD92EA89-B2F9-49C3-9F36-FC045DEDC441")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface Progedit {
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetLine(int LineNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        int GetLineCount();
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        void GetCurrLineCol(ref int LineNumber, ref int ColumnNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        void SetBreakpoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        void SetStepPoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        void SetCurrLineCol(int LineNumber, int ColumnNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        void ClearAllBreakPoints();
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        void Load([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        int Save([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        bool IsBreakPoint(int LineNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        int GetBreakPoints([In, Out, MarshalAs(UnmanagedType.Struct)] ref object LineNumbers);
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        void ToggleBreakPoint();
        
        [System.Runtime.InteropServices.DispIdAttribute(-550)]
        void Refresh();
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        void InsertLineAfter(int LineNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        void SelectAll();
        
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        void CutSelection();
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        void CopySelection();
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        bool TextSelected();
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        void Paste();
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        void SetLine(int LineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewLine);
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        void SetFLine(int LineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NewFLine, bool AllowUndo);
        
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        bool Find([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TextToFind, ref int LineNumber, ref int ColumnNumber, bool WholeWordOnly, bool MatchCase, short Direction, bool SelectAndShow);
        
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        bool IsIndentEnabled();
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        void Indent(bool Forward);
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        void DeleteAllLines();
        
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        void Undo();
        
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        void Redo();
        
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        bool CanUndo();
        
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        void ReFormat();
        
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        void ReplaceSelection([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ReplaceText);
        
        [System.Runtime.InteropServices.DispIdAttribute(48)]
        void CutNoClipboard();
        
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        void UnSelect();
        
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        void AppendText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TextToAppend);
        
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        int GetPhysicalLineNumber(int UserLineNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        void SetExecPoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(53)]
        void CaretToMiddle();
        
        [System.Runtime.InteropServices.DispIdAttribute(54)]
        void FormatCurrLine();
        
        [System.Runtime.InteropServices.DispIdAttribute(55)]
        void CloseSyntaxHelp();
        
        [System.Runtime.InteropServices.DispIdAttribute(56)]
        void RefreshSyntaxHelp();
        
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetWordAtCaret();
        
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetWordAtCursor(ref int LineNumber, ref int Column);
        
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        void ShowSyntaxHelp(int LineNumber, int Column, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Keyword, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text, int Flags, int ParamNumber);
        
        [System.Runtime.InteropServices.DispIdAttribute(60)]
        void Test();
        
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        void SetCallPoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        void CommentBlock(bool AddComments);
        
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        void ShowSyntaxList(int LineNumber, int Column, int NumOfItems, [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object Items, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FirstItem, int NumOfComboItems, [System.Runtime.InteropServices.MarshalAs(UnmanagedType.Struct)] object ComboItems, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FirstComboItem);
        
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        void CloseSyntaxList();
        
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        void InputChar(int nChar);
        
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        void SetErrorPoint(int LineNumber, bool Enabled);
        
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        void GetErrorInfo(int LineNumber, ref int ErrorNumber, ref int ErrorLine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string ErrorProgram);
        
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        void SetErrorInfo(int LineNumber, int ErrorNumber, int ErrorLine, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ErrorProgram);
        
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        void AboutBox();
    }
    
#if false // Another build's _DProgedit/_DProgeditEvents; PROGEDIT.0.CS holds the ones the sink helper and provider match.
    /// <summary>
    /// Empty dispatch interface marked by TypeLibType 4112; it carries no members, so calls made
    /// through it must use late binding by dispatch id rather than typed methods.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("AD92EA89-B2F9-49C3-9F36-FC045DEDC441")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4112)))]
    public interface _DProgedit {
    }
    
    /// <summary>
    /// Event source interface; dispatch ids here are not contiguous (1, 3, 5 to 11), and a handler
    /// wired to the wrong id would silently never fire, so keep each id with its event exactly as
    /// declared.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("538F2E22-36AA-4FFF-80BD-2D00309D647A")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4096)))]
    public interface _DProgeditEvents {
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void MarginClick(int nMargin, int nLine);
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void NewLine();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void TextChanged();
        
        /// <summary>
        /// nLinesAdded lets a handler move line-based markers such as breakpoints without scanning
        /// the whole text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void TextInserted(int nPosition, int nLength, int nLinesAdded);
        
        /// <summary>
        /// This event reuses the parameter name nLinesAdded even though text is being removed; the
        /// control defines its sign.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void TextDeleted(int nPosition, int nLength, int nLinesAdded);
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void UpdUI(int nUpdated);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void ToggleBreakPt(int nBreakPt);
        
        /// <summary>
        /// Both values are short, not int, so a handler declared with int parameters would not
        /// match this signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void KeyUp(short nChar, short nShiftState);
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void MarginRightClick(int nMargin, int nLine);
    }
    
#endif
    /// <summary>
    /// Empty event interface; because it declares no events, no C# event members exist for
    /// MarginClick, TextChanged and the rest through this type, even though ComSourceInterfaces
    /// names the source.
    /// </summary>
    public interface _DProgeditEvents_Event {
    }
    
    /// <summary>
    /// Sixteen color codes, 0 to 15; the values go to the control as plain ints, so renumbering any
    /// entry changes the color shown.
    /// </summary>
    public enum Colors {
        
        Black = 0,
        
        Blue = 1,
        
        Green = 2,
        
        Cyan = 3,
        
        Red = 4,
        
        Magenta = 5,
        
        Yellow = 6,
        
        LightGray = 7,
        
        Gray = 8,
        
        LightBlue = 9,
        
        LightGreen = 10,
        
        LightCyan = 11,
        
        Light_Red = 12,
        
        LightMagenta = 13,
        
        LightYellow = 14,
        
        White = 15,
    }
}
