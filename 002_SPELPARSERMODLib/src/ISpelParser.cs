/*
 * Declares a managed view of a COM interface so C# code can drive a native parsing, compiling and
 * linking object through a runtime-callable wrapper. No member has a managed body: each call is
 * forwarded by the interop marshaler. Strings cross as BSTRs and object parameters marked Struct
 * cross as VARIANTs. Because no method sets PreserveSig, a failing HRESULT is thrown as a
 * COMException, so a false return and an exception are separate outcomes. Members are grouped by
 * DispId range: settings and file setup from 1 to 58, line-level checking and lookup from 70,
 * compiling from 100, linking from 200 and symbol queries from 300.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPELPARSERMODLib
{
    /// <summary>
    /// The Guid must equal the native interface's IID or the cast to ISpelParser fails. ComImport
    /// with no InterfaceType attribute makes the interface dual, so early-bound calls go through
    /// the vtable in declaration order. Members must not be reordered, inserted or removed unless
    /// the native side matches.
    /// </summary>
    [Guid("F098F6DE-5F75-4A9C-9898-D438ABA17A82")]
    [TypeLibType(4176)]
    [ComImport]
    public interface ISpelParser
    {
        /// <summary>
        /// Only a getter is declared, so assigning Version from C# does not compile.
        /// </summary>
        [DispId(1)]
        int Version { [MethodImpl(MethodImplOptions.InternalCall), DispId(1), TypeLibFunc(64)] get; }

        /// <summary>
        /// The getter and setter share DispId 2 and take consecutive vtable slots in the order
        /// declared here. This pattern repeats for every read-write property below.
        /// </summary>
        [DispId(2)]
        int EmulatedVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(2), TypeLibFunc(64)]
            [param: In] set;
        }

        /// <summary>
        /// The bool is the callee's own result. A failing HRESULT throws before any value is
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3), TypeLibFunc(64)]
        bool SetCurrentDirectory([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4), TypeLibFunc(64)]
        bool LoadObjFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5), TypeLibFunc(64)]
        void ResetParser();
        
        /// <summary>
        /// KeywordColor, CommentColor, ErrorColor, LabelColor and SystemConstColor are plain ints
        /// with consecutive DispIds 10 to 14. Nothing here limits their range; any int is passed
        /// through unchanged.
        /// </summary>
        [DispId(10)]
        int KeywordColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(64)]
            [param: In] set;
        }
        
        [DispId(11)]
        int CommentColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(11), TypeLibFunc(64)]
            [param: In] set;
        }
        
        [DispId(12)]
        int ErrorColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(12), TypeLibFunc(64)]
            [param: In] set;
        }
        
        [DispId(13)]
        int LabelColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(13), TypeLibFunc(64)]
            [param: In] set;
        }
        
        [DispId(14)]
        int SystemConstColor
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(14), TypeLibFunc(64)]
            [param: In] set;
        }

        /// <summary>
        /// IOLabelFile and ErrLabelFile marshal as BSTR in both directions, and a null string is
        /// sent as a null BSTR.
        /// </summary>
        [DispId(52)]
        string IOLabelFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(52), TypeLibFunc(64)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(52), TypeLibFunc(64)]
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }
        
        [DispId(53)]
        string ErrLabelFile
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(53), TypeLibFunc(64)] [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(53), TypeLibFunc(64)]
            [param: In, MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// fileNames is passed by value as a VARIANT, so the caller's object is not replaced.
        /// fileNum travels separately and nothing here checks it against the contents of fileNames.
        /// SetIncludeFiles has the same shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(54), TypeLibFunc(64)]
        bool SetPointFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        
        /// <summary>
        /// The Get counterpart takes fileNames by ref: the caller's VARIANT goes in, and whatever
        /// the callee leaves in it replaces the caller's object on return. pFileNum is output only.
        /// The enumeration methods further down use the same count-plus-ref-VARIANT pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(55), TypeLibFunc(64)]
        bool GetPointFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(56), TypeLibFunc(64)]
        bool SetIncludeFiles([In] int fileNum, [In, MarshalAs(UnmanagedType.Struct)] object fileNames);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(57), TypeLibFunc(64)]
        bool GetIncludeFiles(out int pFileNum, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileNames);
        
        /// <summary>
        /// SpelOptions is an opaque int. Any bit meaning belongs to the native object and is not
        /// checked here.
        /// </summary>
        [DispId(58)]
        int SpelOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(58), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(58), TypeLibFunc(64)]
            [param: In] set;
        }

        /// <summary>
        /// pointFileName and vbAddFlag are inputs only. NumOfLabel and Labels come back together,
        /// with Labels passed in and out as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(70), TypeLibFunc(64)]
        bool GetEnumPointLabel([In, MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object Labels);
        
        /// <summary>
        /// status, helpID and helpIDf are written only by the callee. The caller must pass
        /// variables for them even when it needs only the bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(71), TypeLibFunc(64)]
        bool IsKeyword([In, MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(72), TypeLibFunc(64)]
        bool GetKeywords([In, MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object keywords);
        
        /// <summary>
        /// Unlike most members, CheckSyntax returns an int, not a bool. It takes one line's text
        /// with its fileName and lineNum, and yields both lineOut and colorLineOut. CheckIncSyntax
        /// has the identical signature under DispId 74.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(73), TypeLibFunc(64)]
        int CheckSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(74), TypeLibFunc(64)]
        int CheckIncSyntax([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        
        /// <summary>
        /// column is the one in/out int: its value goes in and the callee's value comes back in the
        /// same variable. listItems and comboItems are in/out VARIANTs paired with the counts
        /// numOfListItems and numOfComboItems. firstListItem and firstComboItem arrive separately
        /// as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(75), TypeLibFunc(64)]
        bool GetSyntaxHelp([In, MarshalAs(UnmanagedType.BStr)] string lineIn, [In, Out] ref int column, [In] bool vbAddListFlag, [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam, out int numOfListItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object listItems, [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object comboItems, [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);

        /// <summary>
        /// The lookup takes a word plus the file and line where it was found. It returns a location
        /// through fileName and lineNumber.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(76), TypeLibFunc(64)]
        bool GetDefinition([In, MarshalAs(UnmanagedType.BStr)] string word, [In, MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        
        [DispId(100)]
        int CompileOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(100), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(100), TypeLibFunc(64)]
            [param: In] set;
        }
        
        [DispId(101)]
        int MaxCompileError
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(101), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(101), TypeLibFunc(64)]
            [param: In] set;
        }
        
        /// <summary>
        /// icodeBuf and icodeBufLen both travel in and out, so the buffer VARIANT and length the
        /// caller supplies may be replaced by the callee's values on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(102), TypeLibFunc(64)]
        bool CompileLine([In, MarshalAs(UnmanagedType.BStr)] string lineStr, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In, Out] ref int icodeBufLen);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(103), TypeLibFunc(64)]
        bool Compile([In, MarshalAs(UnmanagedType.BStr)] string fileName);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(104), TypeLibFunc(64)]
        bool CompileEx([In, MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        
        /// <summary>
        /// CompileAbort returns nothing, so a problem shows only as an exception. LinkAbort below
        /// behaves the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(105), TypeLibFunc(64)]
        void CompileAbort();
        
        [DispId(200)]
        int LinkOptions
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(200), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(200), TypeLibFunc(64)]
            [param: In] set;
        }
        
        [DispId(201)]
        int MaxLinkError
        {
            [MethodImpl(MethodImplOptions.InternalCall), DispId(201), TypeLibFunc(64)] get;
            [MethodImpl(MethodImplOptions.InternalCall), DispId(201), TypeLibFunc(64)]
            [param: In] set;
        }
        
        /// <summary>
        /// Link takes saObjFiles by ref, so the callee may replace the caller's VARIANT. LinkEx
        /// takes the same argument by value, and changes made by the callee are not copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(202), TypeLibFunc(64)]
        bool Link([In, Out, MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(203), TypeLibFunc(64)]
        bool LinkEx([In, MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In, MarshalAs(UnmanagedType.BStr)] string DestFileName);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(204), TypeLibFunc(64)]
        void LinkAbort();
        
        /// <summary>
        /// paramInfo is out only. Unlike the ref VARIANTs, no initial value is sent, and the
        /// caller's variable receives whatever object the callee returns. GetFunctionIdInfo is the
        /// reverse lookup: it is keyed by funcID and returns funcName instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(300), TypeLibFunc(64)]
        bool GetFunctionNameInfo([In, MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(301), TypeLibFunc(64)]
        bool GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(302), TypeLibFunc(64)]
        bool GetEnumFunctionNames(out int numOfFunc, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object funcNames);
        
        /// <summary>
        /// scopeID and context qualify varName. GetVariableIdInfo and GetEnumVariableNames take the
        /// same pair, so a name lookup and an id lookup must use matching values to refer to the
        /// same variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(303), TypeLibFunc(64)]
        bool GetVariableNameInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In, MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(304), TypeLibFunc(64)]
        bool GetVariableIdInfo([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(305), TypeLibFunc(64)]
        bool GetEnumVariableNames([In] int scopeID, [In, MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object varNames);
        
        /// <summary>
        /// spelTime is an in/out VARIANT keyed by fileID. The caller's object may be replaced with
        /// the callee's value on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(306), TypeLibFunc(64)]
        bool GetTimeStamp([In] int fileID, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object spelTime);
        
        [MethodImpl(MethodImplOptions.InternalCall), DispId(307), TypeLibFunc(64)]
        bool GetObjVersion(out int objVersion);
        
        /// <summary>
        /// Two results come back: the bool return and bValidLine. Read them separately rather than
        /// treating one as the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(308), TypeLibFunc(64)]
        bool IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);
        
        /// <summary>
        /// IsValidLine2 judges a line from its text, lineStr, instead of from a funcID and
        /// lineNumber. It reports through the same two results.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(309), TypeLibFunc(64)]
        bool IsValidLine2([In, MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);
    }
}
