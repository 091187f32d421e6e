/*
 * Declares a dual COM interface, extending ISpelParser5, through which managed code drives an
 * unmanaged parser object. Through it the code points the object at a directory and at point and
 * include file lists, checks single lines, looks up keywords, functions and variables, and
 * compiles and links files. Each member is an InternalCall stub that the runtime forwards to the
 * COM object, either early-bound through the vtable by declaration position or late-bound through
 * IDispatch by DispId. No member sets PreserveSig, so the declared return is the COM retval and a
 * failing HRESULT is thrown as a COMException instead of being returned. Strings cross as BSTRs
 * and object parameters cross as VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPELPARSERMODLib
{
    /// <summary>
    /// The Guid is the interface ID used in QueryInterface; if it differs from the one the COM
    /// object exposes, casting the object to this interface throws InvalidCastException.
    /// </summary>
    [Guid("6881D804-23B7-4974-81A0-F0BFD8F86865")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface ISpelParser6 : ISpelParser5
    {
        /// <summary>
        /// Early-bound calls pick a vtable slot from where each member is declared in this
        /// interface, so reordering, adding or removing members shifts every later slot and calls
        /// the wrong native method, while DispId-based late binding is unaffected.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SetCurrentDirectory([In][MarshalAs(UnmanagedType.BStr)] string pathName);
        /// <summary>
        /// The VARIANT_BOOL return is read as false for 0 and true for any other value.
        /// </summary>
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        bool LoadObjFile([In] [MarshalAs(UnmanagedType.BStr)] string fileName);
        
        /// <summary>
        /// Returns nothing, so a failure can only show up as a thrown COMException.
        /// </summary>
        [DispId(5)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetParser();
        
        /// <summary>
        /// fileNames is sent as a VARIANT by value; a managed array placed in it is marshaled as a
        /// SAFEARRAY, and fileNum travels as a separate integer, so the interop layer does not
        /// check one against the other.
        /// </summary>
        [DispId(54)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SetPointFiles([In] int fileNum, [In] [MarshalAs(UnmanagedType.Struct)] object fileNames);
        
        /// <summary>
        /// fileNames is both sent and received: the caller's VARIANT goes in, and whatever the
        /// callee leaves there replaces the managed object on return, while pFileNum is out-only
        /// and its initial value is never sent.
        /// </summary>
        [DispId(55)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetPointFiles(out int pFileNum, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object fileNames);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool SetIncludeFiles([In] int fileNum, [In] [MarshalAs(UnmanagedType.Struct)] object fileNames);
        
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetIncludeFiles(out int pFileNum, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object fileNames);
        
        /// <summary>
        /// vbAddFlag has no MarshalAs, so it takes the COM interop default for bool, a
        /// VARIANT_BOOL; Labels follows the same in/out VARIANT rule as GetPointFiles.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetEnumPointLabel([In] [MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object Labels);
        
        /// <summary>
        /// The three ints come back through separate out pointers, and none of them is sent to the
        /// callee.
        /// </summary>
        [TypeLibFunc(64)]
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool IsKeyword([In] [MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetKeywords([In] [MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In] [Out] [MarshalAs(UnmanagedType.Struct)] ref object keywords);
        
        /// <summary>
        /// The int return is the raw retval, not a VARIANT_BOOL; lineOut and colorLineOut are BSTRs
        /// allocated by the callee, which the marshaler copies into strings and frees, and a null
        /// BSTR yields null.
        /// </summary>
        [TypeLibFunc(64)]
        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CheckSyntax([In] [MarshalAs(UnmanagedType.BStr)] string lineIn, [In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        
        [DispId(74)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int CheckIncSyntax([In] [MarshalAs(UnmanagedType.BStr)] string lineIn, [In] [MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);
        
        /// <summary>
        /// column is passed by reference, so the caller's position is sent and the callee's value
        /// overwrites it; listItems and comboItems are in/out VARIANTs, and the thirteen parameters
        /// must keep this order and these types to match the native signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [TypeLibFunc(64)]
        [DispId(75)]
        bool GetSyntaxHelp(
            [In][MarshalAs(UnmanagedType.BStr)] string lineIn, 
            [In][Out] ref int column, 
            [In] bool vbAddListFlag, 
            [MarshalAs(UnmanagedType.BStr)] out string currKeyword, 
            [MarshalAs(UnmanagedType.BStr)] out string helpString, 
            out int numberParam, 
            out int numOfListItems, 
            [In][Out][MarshalAs(UnmanagedType.Struct)] ref object listItems, 
            [MarshalAs(UnmanagedType.BStr)] out string firstListItem,
            out int numOfComboItems, 
            [In][Out][MarshalAs(UnmanagedType.Struct)] ref object comboItems, 
            [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, 
            out int syntaxFlags);
        
        /// <summary>
        /// inFileName and inLineNumber are inputs, while fileName and lineNumber are out-only
        /// results written by the callee.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(76)]
        bool GetDefinition([In][MarshalAs(UnmanagedType.BStr)] string word, [In][MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        
        /// <summary>
        /// icodeBuf and icodeBufLen are both in/out, so after the call the buffer and its length
        /// are whatever the callee wrote back, not what the caller passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(102)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool CompileLine([In][MarshalAs(UnmanagedType.BStr)] string lineStr, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In][Out] ref int icodeBufLen);
        
        [TypeLibFunc(64)]
        [DispId(103)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Compile([In][MarshalAs(UnmanagedType.BStr)] string fileName);
        
        [DispId(104)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool CompileEx([In][MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In][MarshalAs(UnmanagedType.BStr)] string DestFileName);
        
        /// <summary>
        /// Like LinkAbort, it has no result of its own, and only a thrown COMException reports a
        /// failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(105)]
        void CompileAbort();
        
        /// <summary>
        /// Link passes saObjFiles by reference, so any change the callee makes to the VARIANT
        /// reaches the caller; LinkEx below passes it in only, and such changes are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [TypeLibFunc(64)]
        [DispId(202)]
        bool Link([In][Out][MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In][MarshalAs(UnmanagedType.BStr)] string DestFileName);
        
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool LinkEx([In][MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In][MarshalAs(UnmanagedType.BStr)] string DestFileName);
        
        [DispId(204)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LinkAbort();
        
        /// <summary>
        /// paramInfo is out-only: no VARIANT is sent, and the caller gets whatever the callee
        /// stores, with an empty VARIANT arriving as null.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(300)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetFunctionNameInfo([In][MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        bool GetEnumFunctionNames(out int numOfFunc, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object funcNames);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(303)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetVariableNameInfo([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, [In][MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(304)]
        bool GetVariableIdInfo([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        
        [TypeLibFunc(64)]
        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetEnumVariableNames([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object varNames);
        
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(306)]
        bool GetTimeStamp([In] int fileID, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object spelTime);
        
        [TypeLibFunc(64)]
        [DispId(307)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetObjVersion(out int objVersion);
        
        /// <summary>
        /// The return value and bValidLine are separate outputs, so a true return does not by
        /// itself say the line is valid; bValidLine, as a plain bool, is marshaled as a
        /// VARIANT_BOOL.
        /// </summary>
        [DispId(308)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(309)]
        [TypeLibFunc(64)]
        bool IsValidLine2([In][MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);
        
        /// <summary>
        /// DispId 7 sits among much higher values and out of declaration order; late binding goes
        /// by DispId and early binding by position, so neither number needs to follow the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(7)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool GetEmulateVersionList(out int numOfVers, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object verList);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(77)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool RemoveLine([In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(78)]
        bool InsertLine([In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);
        
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(79)]
        bool ChangeLine([In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, out bool bChanged);

        /// <summary>
        /// Takes the same inputs and outputs as CheckSyntax plus an extra bChanged flag, under a
        /// separate DispId, so it is a distinct native member rather than an overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        [TypeLibFunc(64)]
        int CheckSyntax2([In][MarshalAs(UnmanagedType.BStr)] string lineIn, [In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [DispId(81)]
        int CheckIncSyntax2([In][MarshalAs(UnmanagedType.BStr)] string lineIn, [In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);
        
        /// <summary>
        /// Unlike SetIncludeFiles, it returns a raw int instead of a VARIANT_BOOL, so callers
        /// switching between the two must not treat the result as a bool.
        /// </summary>
        [DispId(60)]
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetIncludeFiles2([In] int fileNum, [In][MarshalAs(UnmanagedType.Struct)] object fileNames);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(61)]
        [TypeLibFunc(64)]
        int SetPointFiles2([In] int fileNum, [In][MarshalAs(UnmanagedType.Struct)] object fileNames);
        
        /// <summary>
        /// Has the same signature as GetFunctionNameInfo but DispId 82 instead of 300, so each name
        /// is bound to its own native member.
        /// </summary>
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(82)]
        bool GetFunctionNameInfo2([In][MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        
        [TypeLibFunc(64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [DispId(83)]
        bool GetFunctionIdInfo2([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [TypeLibFunc(64)]
        [DispId(84)]
        bool GetVariableIdInfo2([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [TypeLibFunc(64)]
        [DispId(85)]
        bool GetEnumVariableNames2([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object varNames);
        
        /// <summary>
        /// Compile2 and Compile2Ex each take one more int than Compile and CompileEx, passed by
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        [TypeLibFunc(64)]
        [DispId(106)]
        bool Compile2([In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int hidenLevel);
        
        [DispId(107)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(64)]
        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool Compile2Ex([In][MarshalAs(UnmanagedType.BStr)] string SrcFileName, [In][MarshalAs(UnmanagedType.BStr)] string DestFileName, [In] int hidenLevel);
        
        /// <summary>
        /// Takes an int by value, unlike ResetParser, and likewise reports failure only by
        /// exception.
        /// </summary>
        [TypeLibFunc(64)]
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetParser2([In] int MaxPtsFiles);
    }
}
