/*
 * Declares a managed view of a native COM parser object. Through it, .NET code sets colors, option
 * flags and point or include file lists, checks and compiles source lines or files, links object
 * files, and looks up keywords, functions and variables. Each member is carried out by the native
 * object: the runtime turns every call into a COM call, marshalling strings as BSTRs and object
 * arguments as VARIANTs. Many lookups return an integer count through an out parameter next to a
 * VARIANT that holds the items. No member sets PreserveSig, so a failing HRESULT is thrown as a
 * COMException and never shows up as a false or error return value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPELPARSERMODLib
{
    /// <summary>
    /// ComImport with this Guid makes a cast of a runtime-callable wrapper to this interface a
    /// QueryInterface for that IID, and the cast throws InvalidCastException if the object does not
    /// support it. Vtable calls bind by declaration order and IDispatch calls bind by DispId.
    /// Reordering members, inserting new ones or changing a DispId therefore sends calls to
    /// different native entries.
    /// </summary>
    [ComImport]
    [Guid("ECD80BCD-65B5-414D-A9B6-4761118AB4E1")]
    [TypeLibType(4176)]
    public interface ISpelParser4 : ISpelParser3
    {
        /// <summary>
        /// There is no setter, so assigning Version does not compile. The value is read from the
        /// native object on every access and never cached on the managed side.
        /// </summary>
        [DispId(1)]
        int Version
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [TypeLibFunc(64)]
            get;
        }

        /// <summary>
        /// This integer property uses DispId 2. EmulatedVersion2 uses DispId 6 and carries a
        /// string, so the two are separate native properties.
        /// </summary>
        [DispId(2)]
        int EmulatedVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(2)]
            get;
            // The setter shares DispId 2 with the getter. Under IDispatch, a property get and a
            // property put are told apart by invoke kind, not by id.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(2)]
            [param: In]
            set;
        }

        /// <summary>
        /// The bool is the native method's retval, marshalled as a VARIANT_BOOL. A false result and
        /// a thrown COMException are two separate outcomes that callers must handle separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(3)]
        bool SetCurrentDirectory([In] [MarshalAs(UnmanagedType.BStr)] string pathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [TypeLibFunc(64)]
        bool LoadObjFile([In] [MarshalAs(UnmanagedType.BStr)] string fileName);

        /// <summary>
        /// ResetParser takes and returns nothing, so only an exception from a failing HRESULT can
        /// report a problem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(5)]
        void ResetParser();

        /// <summary>
        /// This is the first of five int color properties, with consecutive DispIds 10 to 14 and
        /// the same get/set shape. Values cross as plain 32-bit integers with no conversion on the
        /// managed side.
        /// </summary>
        [DispId(10)]
        int KeywordColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [TypeLibFunc(64)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(10)]
            [param: In]
            set;
        }

        [DispId(11)]
        int CommentColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(11)]
            [param: In]
            set;
        }

        [DispId(12)]
        int ErrorColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [TypeLibFunc(64)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(12)]
            [param: In]
            set;
        }

        [DispId(13)]
        int LabelColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [TypeLibFunc(64)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [TypeLibFunc(64)]
            [param: In]
            set;
        }

        [DispId(14)]
        int SystemConstColor
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [TypeLibFunc(64)]
            [param: In]
            set;
        }

        /// <summary>
        /// Both accessors marshal the string as a BSTR. A null string passes as a null BSTR, and a
        /// null BSTR from the getter comes back as null.
        /// </summary>
        [DispId(52)]
        string IOLabelFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(52)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(52)]
            [TypeLibFunc(64)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// ErrLabelFile follows the same BSTR get/set pattern as IOLabelFile, under its own DispId
        /// 53.
        /// </summary>
        [DispId(53)]
        string ErrLabelFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(53)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(53)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The count and the names travel as separate arguments. The names VARIANT is inbound only,
        /// so nothing the native side does to it is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(54)]
        bool SetPointFiles([In] int fileNum, [In] [MarshalAs(UnmanagedType.Struct)] object fileNames);

        /// <summary>
        /// The count comes back through pFileNum. fileNames is passed by reference, so after the
        /// call it holds whatever VARIANT the native side wrote, and the caller should read the
        /// object from the variable rather than reuse the one it passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(55)]
        bool GetPointFiles(out int pFileNum, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object fileNames);

        /// <summary>
        /// SetIncludeFiles mirrors SetPointFiles, and GetIncludeFiles below mirrors GetPointFiles.
        /// SetIncludeFiles2 returns an int instead of a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(56)]
        bool SetIncludeFiles([In] int fileNum, [In] [MarshalAs(UnmanagedType.Struct)] object fileNames);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [TypeLibFunc(64)]
        bool GetIncludeFiles(out int pFileNum, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object fileNames);

        [DispId(58)]
        int SpelOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(58)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(58)]
            [TypeLibFunc(64)]
            [param: In]
            set;
        }

        /// <summary>
        /// NumOfLabel is written by the callee, and Labels is replaced with the native VARIANT. The
        /// string and bool inputs are only sent, never copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        [TypeLibFunc(64)]
        bool GetEnumPointLabel([In] [MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel,
            [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object Labels);

        /// <summary>
        /// The three out integers need no initial value in C#. The native method fills them, and
        /// the bool is returned separately as the retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(71)]
        bool IsKeyword([In] [MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);

        /// <summary>
        /// As with the other enumerations, the count and the keywords VARIANT come back together,
        /// and both should be read after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        [TypeLibFunc(64)]
        bool GetKeywords([In] [MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords,
            [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object keywords);

        /// <summary>
        /// This returns an int rather than a bool. Besides that value, it yields two BSTR outputs,
        /// the processed line and a colored form of it, from one input line.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(73)]
        int CheckSyntax([In] [MarshalAs(UnmanagedType.BStr)] string lineIn, [In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum,
            [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);

        /// <summary>
        /// CheckIncSyntax has the same signature as CheckSyntax under a different DispId, so the
        /// native side can treat the two calls differently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(74)]
        [TypeLibFunc(64)]
        int CheckIncSyntax([In] [MarshalAs(UnmanagedType.BStr)] string lineIn, [In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum,
            [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);

        /// <summary>
        /// column is in/out, so the callee may overwrite the caller's value. The method fills two
        /// lists, each with a count, a VARIANT of items and a separate first-item string, plus
        /// keyword, help text, parameter count and flags.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(75)]
        bool GetSyntaxHelp([In] [MarshalAs(UnmanagedType.BStr)] string lineIn, [In] [Out] ref int column, [In] bool vbAddListFlag,
            [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam,
            out int numOfListItems, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object listItems,
            [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object comboItems,
            [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);

        /// <summary>
        /// The word is looked up against an input file and line, and the location found comes back
        /// through the two out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(76)]
        [TypeLibFunc(64)]
        bool GetDefinition([In] [MarshalAs(UnmanagedType.BStr)] string word, [In] [MarshalAs(UnmanagedType.BStr)] string inFileName,
            [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

        /// <summary>
        /// CompileOptions and MaxCompileError are plain int get/set pairs that the caller sets
        /// before Compile or CompileEx.
        /// </summary>
        [DispId(100)]
        int CompileOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(100)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(100)]
            [param: In]
            set;
        }

        [DispId(101)]
        int MaxCompileError
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(101)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [TypeLibFunc(64)]
            [param: In]
            set;
        }

        /// <summary>
        /// The buffer VARIANT and its length are both passed by reference. After the call, both
        /// should be read back together, because the callee may replace the buffer and rewrite the
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(102)]
        bool CompileLine([In] [MarshalAs(UnmanagedType.BStr)] string lineStr, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object icodeBuf,
            [In] [Out] ref int icodeBufLen);

        /// <summary>
        /// Compile takes one file name. CompileEx also takes a destination name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(103)]
        bool Compile([In] [MarshalAs(UnmanagedType.BStr)] string fileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        [TypeLibFunc(64)]
        bool CompileEx([In] [MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In] [MarshalAs(UnmanagedType.BStr)] string DestFileName);

        /// <summary>
        /// CompileAbort and LinkAbort return nothing, so the caller gets no confirmation beyond the
        /// absence of an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(105)]
        void CompileAbort();

        /// <summary>
        /// LinkOptions and MaxLinkError follow the same int get/set shape as the compile settings,
        /// under DispIds 200 and 201.
        /// </summary>
        [DispId(200)]
        int LinkOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(200)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(200)]
            [param: In]
            set;
        }

        [DispId(201)]
        int MaxLinkError
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(201)]
            [TypeLibFunc(64)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(201)]
            [TypeLibFunc(64)]
            [param: In]
            set;
        }

        /// <summary>
        /// Link passes the object-file VARIANT by reference, so the callee can hand back a changed
        /// value. LinkEx below passes it by value, and no change returns to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(202)]
        bool Link([In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In] [MarshalAs(UnmanagedType.BStr)] string DestFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(203)]
        bool LinkEx([In] [MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In] [MarshalAs(UnmanagedType.BStr)] string DestFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(64)]
        void LinkAbort();

        /// <summary>
        /// paramInfo is an out VARIANT, so no caller value is sent in, unlike the ref object
        /// parameters. GetFunctionIdInfo reverses this lookup, taking an id and returning the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(300)]
        [TypeLibFunc(64)]
        bool GetFunctionNameInfo([In] [MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID,
            [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber,
            out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(301)]
        bool GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName,
            out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(302)]
        bool GetEnumFunctionNames(out int numOfFunc, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object funcNames);

        /// <summary>
        /// The lookup is keyed by both scopeID and context. GetVariableIdInfo below takes the same
        /// pair with an id in place of the name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        [TypeLibFunc(64)]
        bool GetVariableNameInfo([In] int scopeID, [In] [MarshalAs(UnmanagedType.BStr)] string context, [In] [MarshalAs(UnmanagedType.BStr)] string varName,
            out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName,
            out int lineNumber);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(304)]
        bool GetVariableIdInfo([In] int scopeID, [In] [MarshalAs(UnmanagedType.BStr)] string context, [In] int varID,
            [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName,
            out int lineNumber);

        /// <summary>
        /// The variable names are enumerated within one scopeID and context, with the count
        /// returned beside the names VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        [TypeLibFunc(64)]
        bool GetEnumVariableNames([In] int scopeID, [In] [MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar,
            [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object varNames);

        /// <summary>
        /// spelTime is in/out, and the native side writes the timestamp VARIANT for the given file
        /// id into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        [TypeLibFunc(64)]
        bool GetTimeStamp([In] int fileID, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object spelTime);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(307)]
        bool GetObjVersion(out int objVersion);

        /// <summary>
        /// There are two results: the bool retval and bValidLine. Callers should check both, since
        /// they come back through different channels.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(308)]
        [TypeLibFunc(64)]
        bool IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);

        /// <summary>
        /// IsValidLine2 takes the line text itself, while IsValidLine takes a function id and line
        /// number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(309)]
        bool IsValidLine2([In] [MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);

        /// <summary>
        /// DispId 59 is declared after DispId 309. Declaration order and DispIds are independent
        /// here, so each must be kept as written.
        /// </summary>
        [DispId(59)]
        string VisProjFile
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(59)]
            [TypeLibFunc(64)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(59)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This string property shares none of its DispId with EmulatedVersion. Its value crosses
        /// as a BSTR in both directions.
        /// </summary>
        [DispId(6)]
        string EmulatedVersion2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc(64)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [TypeLibFunc(64)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This returns the version list as a count plus a VARIANT, in the same pattern as the
        /// other enumerations.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(7)]
        bool GetEmulateVersionList(out int numOfVers, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object verList);

        /// <summary>
        /// RemoveLine and InsertLine both take a file name, a starting line number and a line
        /// count.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(77)]
        [TypeLibFunc(64)]
        bool RemoveLine([In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(78)]
        bool InsertLine([In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);

        /// <summary>
        /// bChanged is an out flag that the native side sets, separate from the bool retval.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(79)]
        bool ChangeLine([In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, out bool bChanged);

        /// <summary>
        /// CheckSyntax2 has the same parameters as CheckSyntax plus an out bChanged flag, and
        /// CheckIncSyntax2 extends CheckIncSyntax the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        [TypeLibFunc(64)]
        int CheckSyntax2([In] [MarshalAs(UnmanagedType.BStr)] string lineIn, [In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum,
            [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(81)]
        [TypeLibFunc(64)]
        int CheckIncSyntax2([In] [MarshalAs(UnmanagedType.BStr)] string lineIn, [In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum,
            [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);

        /// <summary>
        /// SetIncludeFiles2 and SetPointFiles2 take the same arguments as SetIncludeFiles and
        /// SetPointFiles but return an int retval instead of a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(60)]
        int SetIncludeFiles2([In] int fileNum, [In] [MarshalAs(UnmanagedType.Struct)] object fileNames);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61)]
        [TypeLibFunc(64)]
        int SetPointFiles2([In] int fileNum, [In] [MarshalAs(UnmanagedType.Struct)] object fileNames);
    }
}
