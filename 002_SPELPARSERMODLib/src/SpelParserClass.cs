/*
 * Binds managed code to a COM server. Every member below is an extern declaration with no managed
 * body, so the runtime's COM interop layer carries each call to the server object created for the
 * class's CLSID. That one object is reached through the public members and through separate
 * explicit implementations for ISpelParser through ISpelParser5, so every interface view of a
 * given instance talks to the same server instance. Strings cross the boundary as BSTRs and object
 * parameters as VARIANTs. A failing HRESULT surfaces as an exception, while the bool or int a
 * method returns is the server's own result value. Each later interface version repeats the
 * members of the earlier ones and adds a few, and the class also names an outgoing interface the
 * server raises events through.
 */
namespace SPELPARSERMODLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with the Guid makes new SpelParserClass() create the COM object registered under
    /// that CLSID instead of a managed instance, so construction throws a COMException when no such
    /// class is registered. ClassInterface(None) stops a class interface from being generated, so
    /// callers see only the listed interfaces. TypeLibType 18 is TypeLibTypeFlags.FCanCreate (2)
    /// plus FHidden (16). ComSourceInterfaces takes a null-separated list of source interface
    /// names; here it holds one name ending in the double terminator, and it ties the class's event
    /// members to that outgoing interface through connection points.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType((short) 18), Guid("8A204ED0-C856-48C5-977D-106717E5A82E"), ComSourceInterfaces("SPELPARSERMODLib._ISpelParserEvents\0\0")]
    public class SpelParserClass : ISpelParser6, SpelParser, _ISpelParserEvents_Event, ISpelParser, ISpelParser2, ISpelParser3, ISpelParser4, ISpelParser5
    {
        /// <summary>
        /// Public members are the ones reached through a plain SpelParserClass reference. Each is
        /// virtual and extern with InternalCall, so the runtime supplies the call. The (short)0x40
        /// flag is TypeLibFuncFlags.FHidden. None of these members sets PreserveSig, so a failing
        /// HRESULT from the server is thrown as an exception and the bool result is the server's
        /// retval marshalled as VARIANT_BOOL. A false return and a thrown exception are therefore
        /// different outcomes, and callers should handle both.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern bool SetCurrentDirectory([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        /// <summary>
        /// The file name is marshalled in only, as a BSTR. A null string goes across as a null BSTR
        /// rather than an empty one, and nothing on the managed side checks it first. Whether the
        /// server treats the two alike cannot be told from here.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern bool LoadObjFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// With a void return there is no success flag. The only failure signal a caller can get is
        /// an exception raised from a failing HRESULT. ResetParser2 further down takes an extra
        /// int; this overload-free form passes nothing.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void ResetParser();
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT. A managed string[] placed in it
        /// crosses as a SAFEARRAY of BSTRs, and a null object crosses as an empty VARIANT. The
        /// count in fileNum travels as a separate argument and is never compared with the array
        /// length on this side. The point-file and include-file setters and getters share dispatch
        /// identifiers 54 to 57 (0x36 to 0x39).
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x36)]
        public virtual extern bool SetPointFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        /// <summary>
        /// pFileNum is out only, so its value on entry is ignored. fileNames is In/Out: the caller
        /// must pass an assigned variable (null is accepted and crosses as an empty VARIANT), and
        /// whatever VARIANT the server leaves behind replaces it. The runtime turns the returned
        /// VARIANT into a managed object whose exact type depends on what the server stored, so
        /// test the type before casting.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x37), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetPointFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);
        /// <summary>
        /// This is the bool-returning form. SetIncludeFiles2 (dispatch id 60) takes the same two
        /// arguments but returns an int, so the two report results in different ways even for the
        /// same input.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x38)]
        public virtual extern bool SetIncludeFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        /// <summary>
        /// The count and the array come back as two separate outputs. Code reading them should
        /// check the array's real length rather than assume it equals pFileNum.
        /// </summary>
        [DispId(0x39), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetIncludeFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);
        /// <summary>
        /// vbAddFlag is a managed bool, which COM interop marshals as VARIANT_BOOL: true crosses as
        /// -1 and false as 0. Labels follows the same In/Out VARIANT rule as the other list
        /// getters, with NumOfLabel returned beside it.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(70)]
        public virtual extern bool GetEnumPointLabel([In, MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Labels);
        /// <summary>
        /// The result is spread over four values: the bool return plus the status and the two help
        /// identifiers. The return value and status are independent outputs, so a true return alone
        /// says nothing about what status holds. If the call throws, none of the out values is
        /// meaningful.
        /// </summary>
        [DispId(0x47), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern bool IsKeyword([In, MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);
        /// <summary>
        /// The same word-in, list-out shape as GetEnumPointLabel, but without the flag argument.
        /// keywords must be an assigned variable before the call, because it is passed by ref.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x48)]
        public virtual extern bool GetKeywords([In, MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object keywords);
        /// <summary>
        /// This returns an int rather than a bool, and that int is the server's own retval, not an
        /// HRESULT. The two out strings come back as new managed strings; a null BSTR from the
        /// server arrives as a null string, so check both outputs before using them. The line, file
        /// and number identify the input, and the dispatch ids 70 to 85 (0x46 to 0x55) cover this
        /// keyword and editing group.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x49)]
        public virtual extern int CheckSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        /// <summary>
        /// The signature is identical to CheckSyntax, so the two differ only by dispatch id 74
        /// (0x4a) and the server entry point behind it. Picking the wrong one compiles fine but
        /// calls a different routine. The swapped order of In and MarshalAs on fileName has no
        /// effect.
        /// </summary>
        [DispId(0x4a), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int CheckIncSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        /// <summary>
        /// This takes thirteen parameters. column is passed by ref in both directions, so the
        /// server may move the caller's column value. The results form two parallel groups, each a
        /// count, an In/Out VARIANT list and a separate first-item string, followed by the
        /// syntaxFlags out value. Both list variables must be assigned before the call because they
        /// are passed by ref.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x4b)]
        public virtual extern bool GetSyntaxHelp([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, Out] ref int column, [In] bool vbAddListFlag, [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam, out int numOfListItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object listItems, [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object comboItems, [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);
        /// <summary>
        /// Three inputs locate a word at a file and line, and two outputs give a file name and line
        /// number. The output fileName is a separate out BSTR, so it is not the caller's inFileName
        /// string handed back.
        /// </summary>
        [DispId(0x4c), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetDefinition([In, MarshalAs(UnmanagedType.BStr)] string word, [In, MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        /// <summary>
        /// Both buffer arguments are passed by ref in both directions. The VARIANT in icodeBuf and
        /// the int in icodeBufLen go to the server and are replaced by whatever it writes back, so
        /// the caller's variables change after the call. The compile group uses dispatch ids 102 to
        /// 107 (0x66 to 0x6b).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x66)]
        public virtual extern bool CompileLine([In, MarshalAs(UnmanagedType.BStr)] string lineStr, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In, Out] ref int icodeBufLen);
        /// <summary>
        /// The one-name form. CompileEx beside it takes both a source and a destination name, and
        /// the hidenLevel variants come later as Compile2 and Compile2Ex.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x67), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Compile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// Both names are plain in-only BSTRs. Passing the same string for source and destination
        /// is not checked on this side.
        /// </summary>
        [DispId(0x68), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern bool CompileEx([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        /// <summary>
        /// Void with no arguments. Like the other void members, any failure appears only as an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x69), TypeLibFunc((short) 0x40)]
        public virtual extern void CompileAbort();
        /// <summary>
        /// saObjFiles is a ref VARIANT marshalled both ways, so the server can replace the caller's
        /// object. LinkEx just below takes the same VARIANT by value, which leaves the caller's
        /// variable untouched. That difference is the only one visible between the two signatures,
        /// and the link group uses dispatch ids 202 to 204 (0xca to 0xcc).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xca)]
        public virtual extern bool Link([In, Out, MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        /// <summary>
        /// This is the by-value form of Link. The VARIANT is marshalled in only, so a caller can
        /// pass a temporary expression such as a new array without declaring a variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xcb)]
        public virtual extern bool LinkEx([In, MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        /// <summary>
        /// The counterpart of CompileAbort in the link group (dispatch id 204). It takes no
        /// arguments and returns nothing.
        /// </summary>
        [DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern void LinkAbort();
        /// <summary>
        /// paramInfo is a pure out VARIANT, unlike the ref In/Out list parameters elsewhere. The
        /// caller need not assign it first, and the runtime supplies whatever object the server
        /// returns. The symbol-query group uses dispatch ids 300 to 309 (0x12c to 0x135).
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x12c), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetFunctionNameInfo([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        /// <summary>
        /// The reverse of GetFunctionNameInfo: it takes the numeric funcID and returns the name as
        /// an out BSTR, together with the same file, line, parameter count and parameter VARIANT
        /// outputs.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        /// <summary>
        /// Fills an In/Out VARIANT with names and reports a count beside it. As with the other list
        /// getters, compare the count against the array actually returned.
        /// </summary>
        [DispId(0x12e), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern bool GetEnumFunctionNames(out int numOfFunc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object funcNames);
        /// <summary>
        /// scopeID and context narrow the lookup before varName is matched. All three go to the
        /// server unchanged, and four values come back through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x12f)]
        public virtual extern bool GetVariableNameInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In, MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        /// <summary>
        /// Mirrors GetVariableNameInfo with the roles swapped: varID goes in and varName comes out,
        /// alongside the type, file and line outputs.
        /// </summary>
        [DispId(0x130), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool GetVariableIdInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        /// <summary>
        /// Takes the same scope and context pair as the single-variable lookups and returns a count
        /// and an In/Out name list.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x131)]
        public virtual extern bool GetEnumVariableNames([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        /// <summary>
        /// spelTime is an In/Out VARIANT, so the caller's variable is replaced by what the server
        /// writes. The fileID is an int key, not a file name, unlike most other file-related calls
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x132)]
        public virtual extern bool GetTimeStamp([In] int fileID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object spelTime);
        /// <summary>
        /// The int result arrives through the out parameter, while the bool return is a separate
        /// server result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x133), TypeLibFunc((short) 0x40)]
        public virtual extern bool GetObjVersion(out int objVersion);
        /// <summary>
        /// The two bool results mean different things: the method's return value is one, and
        /// bValidLine is another written by the server. Read both rather than treating the return
        /// value as the answer about the line.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x134), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);
        /// <summary>
        /// Takes the text of a line instead of the funcID and lineNumber pair used by IsValidLine,
        /// and gives the same two-bool result shape at dispatch id 309.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x135), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsValidLine2([In, MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);
        /// <summary>
        /// Dispatch id 7 places this next to SetCurrentDirectory (3) to ResetParser (5) and
        /// ResetParser2 (8), apart from the other numbered groups.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern bool GetEmulateVersionList(out int numOfVers, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object verList);
        /// <summary>
        /// All three arguments go to the server as they are. No managed check rejects a negative or
        /// zero lineCount or an out-of-range lineNumber, so any such handling happens on the server
        /// side.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x4d)]
        public virtual extern bool RemoveLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        /// <summary>
        /// Same argument shape as RemoveLine and the same lack of local range checks. Dispatch id
        /// 78 sits between RemoveLine (77) and ChangeLine (79).
        /// </summary>
        [DispId(0x4e), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool InsertLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        /// <summary>
        /// The bool return and the out bChanged flag are separate results, in the same way as the
        /// paired bools of IsValidLine.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x4f)]
        public virtual extern bool ChangeLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, out bool bChanged);
        /// <summary>
        /// Written as decimal 80, which is 0x50 and so falls in order between ChangeLine (0x4f) and
        /// CheckIncSyntax2 (0x51). It has the CheckSyntax signature plus a trailing out bChanged
        /// flag.
        /// </summary>
        [DispId(80), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern int CheckSyntax2([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        /// <summary>
        /// CheckIncSyntax with the extra out bChanged flag, in the same way that CheckSyntax2
        /// extends CheckSyntax.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x51)]
        public virtual extern int CheckIncSyntax2([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        /// <summary>
        /// Decimal 60 is 0x3c, so it follows GetIncludeFiles (0x39) in the file-list group. It
        /// returns an int where SetIncludeFiles returns a bool.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(60)]
        public virtual extern int SetIncludeFiles2([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        /// <summary>
        /// Dispatch id 0x3d (61) pairs it with SetIncludeFiles2. Like that method it returns an int
        /// instead of the bool of SetPointFiles.
        /// </summary>
        [DispId(0x3d), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SetPointFiles2([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        /// <summary>
        /// The signature matches GetFunctionNameInfo exactly. Only the dispatch id differs, 82 here
        /// against 300, so the server entry point is chosen by which name the caller uses.
        /// </summary>
        [DispId(0x52), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern bool GetFunctionNameInfo2([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        /// <summary>
        /// Same signature as GetFunctionIdInfo, reached through dispatch id 83 instead of 301.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x53)]
        public virtual extern bool GetFunctionIdInfo2([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        /// <summary>
        /// Same signature as GetVariableIdInfo, under dispatch id 84.
        /// </summary>
        [DispId(0x54), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern bool GetVariableIdInfo2([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        /// <summary>
        /// Same signature as GetEnumVariableNames, under dispatch id 85, the highest in the 70 to
        /// 85 group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x55)]
        public virtual extern bool GetEnumVariableNames2([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        /// <summary>
        /// The name hidenLevel is kept as declared. The int is forwarded with no range check, and
        /// dispatch id 106 continues the compile group after CompileAbort (105).
        /// </summary>
        [DispId(0x6a), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        public virtual extern bool Compile2([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int hidenLevel);
        /// <summary>
        /// Compile2 with separate source and destination names, at dispatch id 107, the last in the
        /// compile group.
        /// </summary>
        [DispId(0x6b), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Compile2Ex([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName, [In] int hidenLevel);
        /// <summary>
        /// The public surface has this one-argument reset beside the no-argument ResetParser.
        /// MaxPtsFiles goes across as a plain int with no local validation, and none of the
        /// explicit interface blocks below declares this member.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void ResetParser2([In] int MaxPtsFiles);

        /// <summary>
        /// Every property on this class is an explicit interface implementation, so a caller
        /// holding a SpelParserClass must cast to one of the ISpelParser interfaces to reach it. On
        /// a COM object that cast performs a QueryInterface and can fail. Version has only a
        /// getter, so it cannot be assigned through this interface.
        /// </summary>
        extern int ISpelParser.Version
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Both accessors are extern, so setting the value is a call to the server; whatever the
        /// server does with an unsupported number, nothing on the managed side checks it.
        /// EmulatedVersion2, added in ISpelParser3, is a separate string-typed property.
        /// </summary>
        extern int ISpelParser.EmulatedVersion
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Explicit implementations carry no DispId. Their dispatch identity and vtable slot come
        /// from the interface member they implement, so each signature here must match its
        /// interface exactly or the build fails.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.SetCurrentDirectory([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.LoadObjFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser.ResetParser();

        /// <summary>
        /// An int color value read and written through the server. The class does not interpret or
        /// validate the number, so its encoding is whatever the server defines.
        /// </summary>
        extern int ISpelParser.KeywordColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Same int get/set shape as KeywordColor, with no local checking of the value.
        /// </summary>
        extern int ISpelParser.CommentColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Same shape as the other color properties, reached only through an ISpelParser reference.
        /// </summary>
        extern int ISpelParser.ErrorColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Same shape as the other color properties, with no managed validation.
        /// </summary>
        extern int ISpelParser.LabelColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The last of the five int color properties in this interface. All five share the same
        /// get/set shape.
        /// </summary>
        extern int ISpelParser.SystemConstColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The return: target on the getter and the param: target on the setter both apply BStr
        /// marshalling. On a setter, param: refers to the implicit value parameter, so the assigned
        /// string crosses as an in-only BSTR, and a null string arrives as a null BSTR.
        /// </summary>
        extern string ISpelParser.IOLabelFile
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Same string marshalling as IOLabelFile. A null read back from the getter means the
        /// server returned a null BSTR.
        /// </summary>
        extern string ISpelParser.ErrLabelFile
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Calling SetPointFiles through an ISpelParser reference lands here, while calling it on a
        /// SpelParserClass reference uses the public virtual member. Both paths go to the same COM
        /// object instance.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.SetPointFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        /// <summary>
        /// Writing [In, MarshalAs, Out] in place of [In, Out, MarshalAs] does not change the
        /// marshalling. The VARIANT still crosses in both directions.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetPointFiles(out int pFileNum, [In, MarshalAs(UnmanagedType.Struct), Out] ref object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser.SetIncludeFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetIncludeFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);

        /// <summary>
        /// An int option value with getter and setter. No bit meanings are defined on this side;
        /// the server interprets the number.
        /// </summary>
        extern int ISpelParser.SpelOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Same marshalling as the public GetEnumPointLabel: the bool goes across as VARIANT_BOOL
        /// and Labels is replaced by the server's VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser.GetEnumPointLabel([In, MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Labels);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.IsKeyword([In, MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetKeywords([In, MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object keywords);
        /// <summary>
        /// Reached through ISpelParser; the int result and the two out strings behave as in the
        /// public CheckSyntax.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISpelParser.CheckSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser.CheckIncSyntax([MarshalAs(UnmanagedType.BStr), In] string lineIn, [MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        /// <summary>
        /// The ref column and the two list VARIANTs are written back after the call, exactly as in
        /// the public form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser.GetSyntaxHelp([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, Out] ref int column, [In] bool vbAddListFlag, [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam, out int numOfListItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object listItems, [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object comboItems, [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser.GetDefinition([In, MarshalAs(UnmanagedType.BStr)] string word, [In, MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

        /// <summary>
        /// An int get/set option beside MaxCompileError, both forwarded to the server unchanged.
        /// </summary>
        extern int ISpelParser.CompileOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The int limit is forwarded unchanged in both directions. A negative or zero value is not
        /// rejected here.
        /// </summary>
        extern int ISpelParser.MaxCompileError
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.CompileLine([In, MarshalAs(UnmanagedType.BStr)] string lineStr, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In, Out] ref int icodeBufLen);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser.Compile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser.CompileEx([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern void ISpelParser.CompileAbort();

        /// <summary>
        /// Link-side counterpart of CompileOptions, an int get/set forwarded to the server.
        /// </summary>
        extern int ISpelParser.LinkOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Link-side counterpart of MaxCompileError, likewise unvalidated on the managed side.
        /// </summary>
        extern int ISpelParser.MaxLinkError
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Keeps the ref In/Out form, so calling Link through this interface can still overwrite
        /// the caller's saObjFiles variable.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.Link([In, Out, MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.LinkEx([In, MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser.LinkAbort();
        /// <summary>
        /// paramInfo stays out only here too, so the caller's variable is assigned by the call
        /// rather than read from.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetFunctionNameInfo([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetEnumFunctionNames(out int numOfFunc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object funcNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetVariableNameInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In, MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetVariableIdInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetEnumVariableNames([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        /// <summary>
        /// The fileID is an int key, and spelTime is replaced by whatever VARIANT the server
        /// returns.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetTimeStamp([In] int fileID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object spelTime);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.GetObjVersion(out int objVersion);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);
        /// <summary>
        /// The last ISpelParser member. From here on, each block repeats this list for a later
        /// interface version and adds that version's new members at the end.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser.IsValidLine2([In, MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);

        /// <summary>
        /// ISpelParser2 starts here. Because each interface is a distinct .NET type, every repeated
        /// member needs its own explicit implementation in each block. A member changed in one
        /// interface leaves the same-named members of the other blocks as they are.
        /// </summary>
        extern int ISpelParser2.Version
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int ISpelParser2.EmulatedVersion
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Same BSTR in-only marshalling as the ISpelParser and public forms of
        /// SetCurrentDirectory.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.SetCurrentDirectory([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.LoadObjFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser2.ResetParser();

        extern int ISpelParser2.KeywordColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser2.CommentColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser2.ErrorColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser2.LabelColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser2.SystemConstColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The BStr return and param targets repeat those of ISpelParser.IOLabelFile; each
        /// interface block has to declare them itself.
        /// </summary>
        extern string ISpelParser2.IOLabelFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string ISpelParser2.ErrLabelFile
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Same VARIANT and count pairing as the other SetPointFiles forms, with no local
        /// comparison of count and array.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.SetPointFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.GetPointFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.SetIncludeFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.GetIncludeFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);

        extern int ISpelParser2.SpelOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.GetEnumPointLabel([In, MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Labels);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.IsKeyword([In, MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.GetKeywords([In, MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object keywords);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISpelParser2.CheckSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser2.CheckIncSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        /// <summary>
        /// Repeats the thirteen-parameter help signature. The ref column and the two In/Out list
        /// VARIANTs are written back in the same way.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.GetSyntaxHelp([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, Out] ref int column, [In] bool vbAddListFlag, [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam, out int numOfListItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object listItems, [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object comboItems, [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.GetDefinition([In, MarshalAs(UnmanagedType.BStr)] string word, [In, MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

        extern int ISpelParser2.CompileOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser2.MaxCompileError
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.CompileLine([In, MarshalAs(UnmanagedType.BStr)] string lineStr, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In, Out] ref int icodeBufLen);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.Compile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.CompileEx([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser2.CompileAbort();

        extern int ISpelParser2.LinkOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser2.MaxLinkError
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// ISpelParser2 keeps Link's by-ref VARIANT, so the same write-back to the caller's
        /// variable applies.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.Link([In, Out, MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.LinkEx([In, MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser2.LinkAbort();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.GetFunctionNameInfo([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.GetEnumFunctionNames(out int numOfFunc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object funcNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.GetVariableNameInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In, MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.GetVariableIdInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.GetEnumVariableNames([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.GetTimeStamp([In] int fileID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object spelTime);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.GetObjVersion(out int objVersion);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser2.IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser2.IsValidLine2([In, MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);

        /// <summary>
        /// VisProjFile is the one member ISpelParser2 adds over the ISpelParser list here. It is a
        /// string property with BStr marshalling on both accessors, and the class has no public
        /// counterpart for it.
        /// </summary>
        extern string ISpelParser2.VisProjFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// ISpelParser3 starts here. It repeats the ISpelParser2 list, VisProjFile included, before
        /// adding its own members at the end of the block.
        /// </summary>
        extern int ISpelParser3.Version
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
        }

        extern int ISpelParser3.EmulatedVersion
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.SetCurrentDirectory([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.LoadObjFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser3.ResetParser();

        extern int ISpelParser3.KeywordColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser3.CommentColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser3.ErrorColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser3.LabelColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser3.SystemConstColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern string ISpelParser3.IOLabelFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string ISpelParser3.ErrLabelFile
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.SetPointFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        /// <summary>
        /// The attribute order [MarshalAs, Out, In] differs from the other blocks but means the
        /// same In/Out VARIANT marshalling.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetPointFiles(out int pFileNum, [MarshalAs(UnmanagedType.Struct), Out, In] ref object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.SetIncludeFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetIncludeFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);

        extern int ISpelParser3.SpelOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetEnumPointLabel([In, MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Labels);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.IsKeyword([In, MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetKeywords([In, MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object keywords);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser3.CheckSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser3.CheckIncSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetSyntaxHelp([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, Out] ref int column, [In] bool vbAddListFlag, [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam, out int numOfListItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object listItems, [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object comboItems, [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetDefinition([In, MarshalAs(UnmanagedType.BStr)] string word, [In, MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

        extern int ISpelParser3.CompileOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser3.MaxCompileError
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Same two-way buffer marshalling as the public CompileLine: both the VARIANT and the
        /// length are replaced by what the server writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.CompileLine([In, MarshalAs(UnmanagedType.BStr)] string lineStr, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In, Out] ref int icodeBufLen);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.Compile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.CompileEx([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser3.CompileAbort();

        extern int ISpelParser3.LinkOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser3.MaxLinkError
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.Link([In, Out, MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.LinkEx([In, MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser3.LinkAbort();
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetFunctionNameInfo([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetEnumFunctionNames(out int numOfFunc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object funcNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.GetVariableNameInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In, MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.GetVariableIdInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetEnumVariableNames([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetTimeStamp([In] int fileID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object spelTime);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.GetObjVersion(out int objVersion);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.IsValidLine2([In, MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);

        extern string ISpelParser3.VisProjFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A string-typed companion to the int EmulatedVersion. Both properties exist on
        /// ISpelParser3 and are separate members, each with its own get and set call to the server.
        /// </summary>
        extern string ISpelParser3.EmulatedVersion2
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// GetEmulateVersionList first appears in this block. It matches the public member at
        /// dispatch id 7, with a count out and an In/Out VARIANT list.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.GetEmulateVersionList(out int numOfVers, [In, MarshalAs(UnmanagedType.Struct), Out] ref object verList);
        /// <summary>
        /// RemoveLine, InsertLine and ChangeLine first appear in ISpelParser3 and match the public
        /// members at dispatch ids 77 to 79.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.RemoveLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser3.InsertLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser3.ChangeLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, out bool bChanged);
        /// <summary>
        /// CheckSyntax2 and CheckIncSyntax2 also first appear in ISpelParser3, each with the extra
        /// out bChanged flag over the original checks.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISpelParser3.CheckSyntax2([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser3.CheckIncSyntax2([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);

        /// <summary>
        /// ISpelParser4 starts here. It repeats the whole ISpelParser3 list, including
        /// EmulatedVersion2 and the line-editing calls, and then adds the two int-returning
        /// file-list setters.
        /// </summary>
        extern int ISpelParser4.Version
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int ISpelParser4.EmulatedVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.SetCurrentDirectory([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.LoadObjFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser4.ResetParser();

        extern int ISpelParser4.KeywordColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser4.CommentColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser4.ErrorColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser4.LabelColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser4.SystemConstColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern string ISpelParser4.IOLabelFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string ISpelParser4.ErrLabelFile
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.SetPointFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.GetPointFiles(out int pFileNum, [MarshalAs(UnmanagedType.Struct), In, Out] ref object fileNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.SetIncludeFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.GetIncludeFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);

        extern int ISpelParser4.SpelOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.GetEnumPointLabel([In, MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Labels);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.IsKeyword([In, MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.GetKeywords([In, MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object keywords);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISpelParser4.CheckSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser4.CheckIncSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        /// <summary>
        /// The attribute order on lineIn is swapped, but it is still marshalled as an in-only BSTR,
        /// like the other GetSyntaxHelp forms.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.GetSyntaxHelp([MarshalAs(UnmanagedType.BStr), In] string lineIn, [In, Out] ref int column, [In] bool vbAddListFlag, [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam, out int numOfListItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object listItems, [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object comboItems, [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.GetDefinition([In, MarshalAs(UnmanagedType.BStr)] string word, [In, MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

        extern int ISpelParser4.CompileOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser4.MaxCompileError
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.CompileLine([In, MarshalAs(UnmanagedType.BStr)] string lineStr, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In, Out] ref int icodeBufLen);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.Compile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.CompileEx([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern void ISpelParser4.CompileAbort();

        extern int ISpelParser4.LinkOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern int ISpelParser4.MaxLinkError
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// [In, MarshalAs, Out] still marks saObjFiles as In/Out, so the caller's variable can be
        /// replaced, as in every other Link form here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.Link([In, MarshalAs(UnmanagedType.Struct), Out] ref object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.LinkEx([In, MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser4.LinkAbort();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.GetFunctionNameInfo([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.GetEnumFunctionNames(out int numOfFunc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object funcNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.GetVariableNameInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In, MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.GetVariableIdInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.GetEnumVariableNames([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.GetTimeStamp([In] int fileID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object spelTime);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.GetObjVersion(out int objVersion);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.IsValidLine2([In, MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);

        extern string ISpelParser4.VisProjFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string ISpelParser4.EmulatedVersion2
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Same count-plus-VARIANT shape as the ISpelParser3 form. Each block implements it
        /// separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser4.GetEmulateVersionList(out int numOfVers, [In, MarshalAs(UnmanagedType.Struct), Out] ref object verList);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.RemoveLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.InsertLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser4.ChangeLine([MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNumber, out bool bChanged);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser4.CheckSyntax2([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser4.CheckIncSyntax2([MarshalAs(UnmanagedType.BStr), In] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        /// <summary>
        /// SetIncludeFiles2 and SetPointFiles2 are the members ISpelParser4 adds. Both return the
        /// server's int, while the original setters in the same interface still return a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser4.SetIncludeFiles2([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISpelParser4.SetPointFiles2([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);

        /// <summary>
        /// ISpelParser5 starts here. It repeats the ISpelParser4 list and then adds GuibProjFile
        /// and the numbered "2" lookups and compiles.
        /// </summary>
        extern int ISpelParser5.Version
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        extern int ISpelParser5.EmulatedVersion
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.SetCurrentDirectory([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.LoadObjFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern void ISpelParser5.ResetParser();

        extern int ISpelParser5.KeywordColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser5.CommentColor
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser5.ErrorColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser5.LabelColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser5.SystemConstColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        extern string ISpelParser5.IOLabelFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        extern string ISpelParser5.ErrLabelFile
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Same count-plus-VARIANT input as every other SetPointFiles form. The count is not
        /// compared with the array before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.SetPointFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetPointFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.SetIncludeFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetIncludeFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);

        extern int ISpelParser5.SpelOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetEnumPointLabel([In, MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Labels);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.IsKeyword([In, MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetKeywords([In, MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object keywords);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser5.CheckSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISpelParser5.CheckIncSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        /// <summary>
        /// The fifth copy of the help signature. The caller-visible effects on column and the two
        /// list variables are the same as in the public member.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetSyntaxHelp([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, Out] ref int column, [In] bool vbAddListFlag, [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam, out int numOfListItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object listItems, [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object comboItems, [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetDefinition([In, MarshalAs(UnmanagedType.BStr)] string word, [In, MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

        extern int ISpelParser5.CompileOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser5.MaxCompileError
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.CompileLine([In, MarshalAs(UnmanagedType.BStr)] string lineStr, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In, Out] ref int icodeBufLen);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.Compile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.CompileEx([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern void ISpelParser5.CompileAbort();

        extern int ISpelParser5.LinkOptions
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        extern int ISpelParser5.MaxLinkError
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            set;
        }

        /// <summary>
        /// Keeps the ref In/Out VARIANT, so the write-back behavior of Link is the same through
        /// every interface version.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.Link([In, Out, MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.LinkEx([In, MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISpelParser5.LinkAbort();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetFunctionNameInfo([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetEnumFunctionNames(out int numOfFunc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object funcNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetVariableNameInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In, MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetVariableIdInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetEnumVariableNames([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetTimeStamp([In] int fileID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object spelTime);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetObjVersion(out int objVersion);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.IsValidLine2([In, MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);

        /// <summary>
        /// VisProjFile is carried forward from ISpelParser2 unchanged, with a string get/set
        /// marshalled as BSTR.
        /// </summary>
        extern string ISpelParser5.VisProjFile
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The string companion to EmulatedVersion is carried forward from ISpelParser3 with the
        /// same BStr accessors.
        /// </summary>
        extern string ISpelParser5.EmulatedVersion2
        {
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetEmulateVersionList(out int numOfVers, [In, MarshalAs(UnmanagedType.Struct), Out] ref object verList);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.RemoveLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.InsertLine([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        /// <summary>
        /// ChangeLine keeps the same bool return and separate out bChanged flag as its earlier
        /// forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.ChangeLine([MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNumber, out bool bChanged);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser5.CheckSyntax2([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr), In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISpelParser5.CheckIncSyntax2([MarshalAs(UnmanagedType.BStr), In] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        /// <summary>
        /// The int-returning setters from ISpelParser4 are repeated here, so ISpelParser5 callers
        /// get both result styles for the file lists.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern int ISpelParser5.SetIncludeFiles2([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern int ISpelParser5.SetPointFiles2([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);

        /// <summary>
        /// GuibProjFile first appears in ISpelParser5. Like VisProjFile, it is a string property
        /// with BStr marshalling on both accessors, and the class has no public counterpart for it.
        /// </summary>
        extern string ISpelParser5.GuibProjFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The "2" lookups first appear in this block. They keep the same signatures as the
        /// originals but implement distinct interface members, which the public declarations tie to
        /// dispatch ids 82 to 85.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetFunctionNameInfo2([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetFunctionIdInfo2([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.GetVariableIdInfo2([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.GetEnumVariableNames2([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        /// <summary>
        /// Compile2 passes hidenLevel through as an int, matching the public member at dispatch id
        /// 106.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISpelParser5.Compile2([In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int hidenLevel);
        /// <summary>
        /// The final member of ISpelParser5, matching the public Compile2Ex at dispatch id 107. The
        /// source and destination names travel as separate in-only BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        extern bool ISpelParser5.Compile2Ex([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName, [In] int hidenLevel);
    }
}
