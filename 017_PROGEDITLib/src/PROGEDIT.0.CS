namespace PROGEDITLib
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport, Guid("7D767692-7066-43ED-AA4E-6972E0C3AA9F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
  public interface _DProgedit
  {
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x13)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetLine(int LineNumber);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(20)]
    int GetLineCount();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x15)]
    void GetCurrLineCol(ref int LineNumber, ref int ColumnNumber);
    [DispId(0x16), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SetBreakpoint(int LineNumber, bool Enabled);
    [DispId(0x17), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SetStepPoint(int LineNumber, bool Enabled);
    [DispId(0x18), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SetCurrLineCol(int LineNumber, int ColumnNumber);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x19)]
    void ClearAllBreakPoints();
    [DispId(0x1a), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void Load([MarshalAs(UnmanagedType.BStr)] ref string FileName);
    [DispId(0x1b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    int Save([MarshalAs(UnmanagedType.BStr)] ref string FileName);
    [DispId(0x1c), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool IsBreakPoint(int LineNumber);
    [DispId(0x1d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    int GetBreakPoints([In, Out, MarshalAs(UnmanagedType.Struct)] ref object LineNumbers);
    [DispId(30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void ToggleBreakPoint();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-550)]
    void Refresh();
    [DispId(0x1f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void InsertLineAfter(int LineNumber);
    [DispId(0x20), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SelectAll();
    [DispId(0x21), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void CutSelection();
    [DispId(0x22), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void CopySelection();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x23)]
    bool TextSelected();
    [DispId(0x24), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void Paste();
    [DispId(0x25), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SetLine(int LineNumber, [MarshalAs(UnmanagedType.BStr)] string NewLine);
    [DispId(0x26), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SetFLine(int LineNumber, [MarshalAs(UnmanagedType.BStr)] string NewFLine, bool AllowUndo);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x27)]
    bool Find([MarshalAs(UnmanagedType.BStr)] string TextToFind, ref int LineNumber, ref int ColumnNumber, bool WholeWordOnly, bool MatchCase, short Direction, bool SelectAndShow);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(40)]
    bool IsIndentEnabled();
    [DispId(0x29), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void Indent(bool Forward);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2a)]
    void DeleteAllLines();
    [DispId(0x2b), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void Undo();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x2c)]
    void Redo();
    [DispId(0x2d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    bool CanUndo();
    [DispId(0x2e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void ReFormat();
    [DispId(0x2f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void ReplaceSelection([MarshalAs(UnmanagedType.BStr)] string ReplaceText);
    [DispId(0x30), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void CutNoClipboard();
    [DispId(0x31), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void UnSelect();
    [DispId(50), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void AppendText([MarshalAs(UnmanagedType.BStr)] string TextToAppend);
    [DispId(0x33), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    int GetPhysicalLineNumber(int UserLineNumber);
    [DispId(0x34), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SetExecPoint(int LineNumber, bool Enabled);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x35)]
    void CaretToMiddle();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x36)]
    void FormatCurrLine();
    [DispId(0x37), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void CloseSyntaxHelp();
    [DispId(0x38), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void RefreshSyntaxHelp();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x39)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetWordAtCaret();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3a)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string GetWordAtCursor(ref int LineNumber, ref int Column);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3b)]
    void ShowSyntaxHelp(int LineNumber, int Column, [MarshalAs(UnmanagedType.BStr)] string Keyword, [MarshalAs(UnmanagedType.BStr)] string Text, int Flags, int ParamNumber);
    [DispId(60), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void Test();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x3d)]
    void SetCallPoint(int LineNumber, bool Enabled);
    [DispId(0x3e), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void CommentBlock(bool AddComments);
    [DispId(0x3f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void ShowSyntaxList(int LineNumber, int Column, int NumOfItems, [MarshalAs(UnmanagedType.Struct)] object Items, [MarshalAs(UnmanagedType.BStr)] string FirstItem, int NumOfComboItems, [MarshalAs(UnmanagedType.Struct)] object ComboItems, [MarshalAs(UnmanagedType.BStr)] string FirstComboItem);
    [DispId(0x40), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void CloseSyntaxList();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x41)]
    void InputChar(int nChar);
    [DispId(0x42), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SetErrorPoint(int LineNumber, bool Enabled);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x43)]
    void GetErrorInfo(int LineNumber, ref int ErrorNumber, ref int ErrorLine, [MarshalAs(UnmanagedType.BStr)] ref string ErrorProgram);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x44)]
    void SetErrorInfo(int LineNumber, int ErrorNumber, int ErrorLine, [MarshalAs(UnmanagedType.BStr)] string ErrorProgram);
    [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void AboutBox();
  }

  [ComImport, Guid("424249FA-93DF-4F00-B3FF-6BCA5D726869"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
  public interface _DProgeditEvents
  {
    [DispId(-600), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void Click();
    [DispId(-602), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void KeyDown(ref short KeyCode, short Shift);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-603)]
    void KeyPress(ref short KeyAscii);
    [DispId(-604), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void KeyUp(ref short KeyCode, short Shift);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-605)]
    void MouseDown(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    [DispId(-606), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void MouseMove(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-607)]
    void MouseUp(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
    [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void BreakPointToggled(int LineNumber, bool Enabled);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
    void Changed();
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(-601)]
    void DblClick();
    [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void IndentEnabled(bool Enabled);
    [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void LineColChanged(int LineNumber, int ColumnNumber);
    [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void IsBreakPointOK([MarshalAs(UnmanagedType.BStr)] string LineText, ref short BreakPointOK);
    [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void ReadOnlyEdit(short KeyAscii, short KeyState);
    [DispId(7), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void FormatLine([MarshalAs(UnmanagedType.BStr)] ref string LineText, [MarshalAs(UnmanagedType.BStr)] ref string FLineText, ref int LineNumber, ref int ErrorCode);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)]
    void IsNoBreakPointOK(ref bool NoBreakPointOK);
    [DispId(9), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void SyntaxListSelected([MarshalAs(UnmanagedType.BStr)] string SelString);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
    void AfterKeyPress(short KeyAscii);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
    void LoadSyntaxListItem(short index, [MarshalAs(UnmanagedType.BStr)] ref string item);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)]
    void GetSyntaxListItems([MarshalAs(UnmanagedType.BStr)] string listName, [MarshalAs(UnmanagedType.Struct)] ref object list);
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
    void LinesDeleted(int LineNumber, int Count);
    [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void LinesInserted(int LineNumber, int Count);
  }
  [ComVisible(false)]
  public delegate void _DProgeditEvents_AfterKeyPressEventHandler(short KeyAscii);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_BreakPointToggledEventHandler(int LineNumber, bool Enabled);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_ChangedEventHandler();

  [ComVisible(false)]
  public delegate void _DProgeditEvents_ClickEventHandler();
  [ComVisible(false)]
  public delegate void _DProgeditEvents_DblClickEventHandler();
  [ComVisible(false)]
  public delegate void _DProgeditEvents_FormatLineEventHandler([MarshalAs(UnmanagedType.BStr)] ref string LineText, [MarshalAs(UnmanagedType.BStr)] ref string FLineText, ref int LineNumber, ref int ErrorCode);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_GetSyntaxListItemsEventHandler([MarshalAs(UnmanagedType.BStr)] string listName, [MarshalAs(UnmanagedType.Struct)] ref object list);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_IndentEnabledEventHandler(bool Enabled);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_IsBreakPointOKEventHandler([MarshalAs(UnmanagedType.BStr)] string LineText, ref short BreakPointOK);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_IsNoBreakPointOKEventHandler(ref bool NoBreakPointOK);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_KeyDownEventHandler(ref short KeyCode, short Shift);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_KeyPressEventHandler(ref short KeyAscii);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_KeyUpEventHandler(ref short KeyCode, short Shift);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_LineColChangedEventHandler(int LineNumber, int ColumnNumber);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_LinesDeletedEventHandler(int LineNumber, int Count);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_LinesInsertedEventHandler(int LineNumber, int Count);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_LoadSyntaxListItemEventHandler(short index, [MarshalAs(UnmanagedType.BStr)] ref string item);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_MouseMoveEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_ReadOnlyEditEventHandler(short KeyAscii, short KeyState);
  [ComVisible(false)]
  public delegate void _DProgeditEvents_SyntaxListSelectedEventHandler([MarshalAs(UnmanagedType.BStr)] string SelString);
}
