/*
 * Declares ISpelParser2, a COM interface imported by GUID. Through it, managed code calls an
 * object that lives outside the runtime. The interface has no bodies, and each InternalCall member
 * is forwarded to the COM object. Early-bound calls go through slots in declaration order, and the
 * DispId on each member identifies it to dispatch-based callers. Strings cross as BSTRs and object
 * parameters as VARIANTs; ref parameters are copied in and back out, while out parameters are
 * filled only by the callee. No member uses PreserveSig, so a failing HRESULT surfaces as an
 * exception and each declared return value is the component's retval.
 */
#pragma warning disable CS1591

namespace SPELPARSERMODLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Interface ISpelParser2 
    ///</summary>
    [ComImport()]
    [Guid("6A894F49-065C-401B-B576-8A52EFA05C2E")]
    [TypeLibType(4176)]
    public interface ISpelParser2 : SPELPARSERMODLib.ISpelParser {
        
        /// <summary>
        /// Version has only a getter, so assigning it does not compile. Each read is a fresh COM
        /// call, because the interface has no field that could hold the value.
        /// </summary>
        [DispId(1)]
        int Version {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [TypeLibFunc(64)]
            get ;
        }
        
        /// <summary>
        /// Getter and setter share DispId 2 but take separate slots. Moving this property, or any
        /// member above it, shifts the slot of every member declared after it.
        /// </summary>
        [DispId(2)]
        int EmulatedVersion {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [TypeLibFunc(64)]
            get ;
            // The In attribute on the setter's value means the assigned int goes to the COM object
            // only; nothing is copied back into the caller's variable.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        /// <summary>
        /// pathName is marshalled as a BSTR for the duration of the call. In a COM interface the
        /// bool result marshals as a VARIANT_BOOL, and without PreserveSig it is the method's
        /// retval rather than its HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [TypeLibFunc(64)]
        bool SetCurrentDirectory(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string pathName);
        
        /// <summary>
        /// Same shape as SetCurrentDirectory: one BSTR in and a bool retval out. A failure can
        /// arrive either as a false result or as an exception from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [TypeLibFunc(64)]
        bool LoadObjFile(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string fileName);
        
        /// <summary>
        /// Takes and returns nothing, so the only way a failure can reach the caller is an
        /// exception raised from the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        [TypeLibFunc(64)]
        void ResetParser();
        
        /// <summary>
        /// KeywordColor through SystemConstColor, DispIds 10 to 14, are int properties with
        /// identical shape. Each get and each set is its own round trip to the COM object.
        /// </summary>
        [DispId(10)]
        int KeywordColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        [DispId(11)]
        int CommentColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        [DispId(12)]
        int ErrorColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(12)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        [DispId(13)]
        int LabelColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(13)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        [DispId(14)]
        int SystemConstColor {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(14)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        /// <summary>
        /// The getter's BSTR is turned into a managed string by the marshaller, which then frees
        /// the BSTR. The setter builds a BSTR from the assigned string for the call.
        /// </summary>
        [DispId(52)]
        string IOLabelFile {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(52)]
            [TypeLibFunc(64)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(52)]
            [TypeLibFunc(64)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// Marshals exactly like IOLabelFile, under DispId 53.
        /// </summary>
        [DispId(53)]
        string ErrLabelFile {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(53)]
            [TypeLibFunc(64)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(53)]
            [TypeLibFunc(64)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
        
        /// <summary>
        /// fileNum and fileNames travel as two independent arguments, and nothing on the managed
        /// side checks them against each other. fileNames goes in by value as a VARIANT. For
        /// example, a string[] of three names is wrapped as a VARIANT holding a SAFEARRAY of BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(54)]
        [TypeLibFunc(64)]
        bool SetPointFiles(
                        [In()]
                        int fileNum, 
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object fileNames);
        
        /// <summary>
        /// pFileNum is out only, but fileNames is ref with In and Out. The caller must therefore
        /// pass an initialized object, where null becomes an empty VARIANT, and afterwards reads
        /// whatever VARIANT the COM object left there. A returned SAFEARRAY arrives as a managed
        /// array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(55)]
        [TypeLibFunc(64)]
        bool GetPointFiles(
                        out int pFileNum, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object fileNames);
        
        /// <summary>
        /// Same parameter shape and marshalling as SetPointFiles, under DispId 56.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(56)]
        [TypeLibFunc(64)]
        bool SetIncludeFiles(
                        [In()]
                        int fileNum, 
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object fileNames);
        
        /// <summary>
        /// Same parameter shape and marshalling as GetPointFiles, under DispId 57: the count comes
        /// back as out and the names come back through the in/out VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(57)]
        [TypeLibFunc(64)]
        bool GetIncludeFiles(
                        out int pFileNum, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object fileNames);
        
        /// <summary>
        /// A plain int property whose get and set share DispId 58.
        /// </summary>
        [DispId(58)]
        int SpelOptions {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(58)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(58)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        /// <summary>
        /// vbAddFlag is a managed bool and crosses as a VARIANT_BOOL. NumOfLabel is written only by
        /// the callee. Labels follows the in/out VARIANT pattern, so an initialized object must be
        /// passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        [TypeLibFunc(64)]
        bool GetEnumPointLabel(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string pointFileName, 
                        [In()]
                        bool vbAddFlag, 
                        out int NumOfLabel, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object Labels);
        
        /// <summary>
        /// status, helpID and helpIDf are out ints written by the COM object, so C# requires no
        /// initial values for them. They are returned alongside the bool result, not instead of it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(71)]
        [TypeLibFunc(64)]
        bool IsKeyword(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string word, 
                        out int status, 
                        out int helpID, 
                        out int helpIDf);
        
        /// <summary>
        /// Same count-plus-VARIANT output pattern as GetPointFiles, except that a BSTR input word
        /// is passed first.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        [TypeLibFunc(64)]
        bool GetKeywords(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string word, 
                        out int numOfKeywords, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object keywords);
        
        /// <summary>
        /// Unlike most methods here, the result is an int rather than a bool. lineOut and
        /// colorLineOut are out BSTRs that the marshaller converts to strings and frees after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(73)]
        [TypeLibFunc(64)]
        int CheckSyntax(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string lineIn, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string fileName, 
                        [In()]
                        int lineNum, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string lineOut, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string colorLineOut);
        
        /// <summary>
        /// Has exactly the same parameter list and return type as CheckSyntax but its own DispId
        /// and slot. Swapping the two declarations would silently route each call to the other
        /// member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(74)]
        [TypeLibFunc(64)]
        int CheckIncSyntax(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string lineIn, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string fileName, 
                        [In()]
                        int lineNum, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string lineOut, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string colorLineOut);
        
        /// <summary>
        /// column is the only in/out int: the caller's value is sent, and it may come back changed.
        /// listItems and comboItems are in/out VARIANTs, each paired with an out count and an out
        /// first-item string. The remaining out values, including syntaxFlags, are written only by
        /// the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(75)]
        [TypeLibFunc(64)]
        bool GetSyntaxHelp(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string lineIn, 
                        [In()]
                        [Out()]
                        ref int column, 
                        [In()]
                        bool vbAddListFlag, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string currKeyword, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string helpString, 
                        out int numberParam, 
                        out int numOfListItems, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object listItems, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string firstListItem, 
                        out int numOfComboItems, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object comboItems, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string firstComboItem, 
                        out int syntaxFlags);
        
        /// <summary>
        /// Three inputs, a BSTR word, a BSTR file name and an int line, produce two outputs: a file
        /// name returned as an out BSTR and a line number returned as an out int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(76)]
        [TypeLibFunc(64)]
        bool GetDefinition(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string word, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string inFileName, 
                        [In()]
                        int inLineNumber, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string fileName, 
                        out int lineNumber);
        
        /// <summary>
        /// CompileOptions and MaxCompileError, DispIds 100 and 101, are read/write int properties
        /// with the same marshalling as the other int properties.
        /// </summary>
        [DispId(100)]
        int CompileOptions {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(100)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        [DispId(101)]
        int MaxCompileError {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(101)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        /// <summary>
        /// Both icodeBuf, a VARIANT, and icodeBufLen are in and out. The caller supplies a buffer
        /// and a length, then reads both back after the call. The length is a separate int that the
        /// marshaller does not derive from the VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        [TypeLibFunc(64)]
        bool CompileLine(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string lineStr, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object icodeBuf, 
                        [In()]
                        [Out()]
                        ref int icodeBufLen);
        
        /// <summary>
        /// Takes a single BSTR file name, whereas CompileEx below takes a source name and a
        /// destination name as two BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(103)]
        [TypeLibFunc(64)]
        bool Compile(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string fileName);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(104)]
        [TypeLibFunc(64)]
        bool CompileEx(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string SrcFileName, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string DestFileName);
        
        /// <summary>
        /// Takes and returns nothing. Any failure reaches the caller only as an exception from the
        /// HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(105)]
        [TypeLibFunc(64)]
        void CompileAbort();
        
        /// <summary>
        /// LinkOptions and MaxLinkError, DispIds 200 and 201, are read/write int properties
        /// marshalled like the compile properties.
        /// </summary>
        [DispId(200)]
        int LinkOptions {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(200)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(200)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        [DispId(201)]
        int MaxLinkError {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(201)]
            [TypeLibFunc(64)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(201)]
            [TypeLibFunc(64)]
            [param: In()]
            set ;
        }
        
        /// <summary>
        /// saObjFiles is ref with In and Out, so the VARIANT the caller passed may be replaced on
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(202)]
        [TypeLibFunc(64)]
        bool Link(
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object saObjFiles, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string DestFileName);
        
        /// <summary>
        /// Unlike Link, saObjFiles goes in by value and in only, so the caller's object is never
        /// reassigned by the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        [TypeLibFunc(64)]
        bool LinkEx(
                        [In()]
                        [MarshalAs(UnmanagedType.Struct)]
                        object saObjFiles, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string DestFileName);
        
        /// <summary>
        /// Takes and returns nothing, like CompileAbort, but has its own DispId, 204.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(64)]
        void LinkAbort();
        
        /// <summary>
        /// paramInfo is out only, unlike the ref VARIANTs elsewhere, so no initial value is sent
        /// and the caller receives whatever the object returns. The funcID returned here is the
        /// input that GetFunctionIdInfo takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(300)]
        [TypeLibFunc(64)]
        bool GetFunctionNameInfo(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string funcName, 
                        out int funcID, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string fileName, 
                        out int lineNumber, 
                        out int paramNum, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object paramInfo);
        
        /// <summary>
        /// Works in reverse of GetFunctionNameInfo: given a funcID, it returns the name plus the
        /// same file, line, parameter count and out-only paramInfo fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        [TypeLibFunc(64)]
        bool GetFunctionIdInfo(
                        [In()]
                        int funcID, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string funcName, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string fileName, 
                        out int lineNumber, 
                        out int paramNum, 
                        [MarshalAs(UnmanagedType.Struct)]
                        out object paramInfo);
        
        /// <summary>
        /// Takes no input. The count comes back as out and the names come back through an in/out
        /// VARIANT that must be initialized before the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        [TypeLibFunc(64)]
        bool GetEnumFunctionNames(
                        out int numOfFunc, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object funcNames);
        
        /// <summary>
        /// scopeID and context are inputs shared with GetVariableIdInfo. The varID written here can
        /// be passed back into that method with the same scopeID and context.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        [TypeLibFunc(64)]
        bool GetVariableNameInfo(
                        [In()]
                        int scopeID, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string context, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string varName, 
                        out int varID, 
                        out int varType, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string fileName, 
                        out int lineNumber);
        
        /// <summary>
        /// Works in reverse of GetVariableNameInfo: varID is an input, and the name comes back as
        /// an out BSTR together with the type, file and line.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        [TypeLibFunc(64)]
        bool GetVariableIdInfo(
                        [In()]
                        int scopeID, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string context, 
                        [In()]
                        int varID, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string varName, 
                        out int varType, 
                        [MarshalAs(UnmanagedType.BStr)]
                        out string fileName, 
                        out int lineNumber);
        
        /// <summary>
        /// Uses the same scopeID and context inputs as the two variable lookups, with the usual out
        /// count and in/out VARIANT list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        [TypeLibFunc(64)]
        bool GetEnumVariableNames(
                        [In()]
                        int scopeID, 
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string context, 
                        out int numOfVar, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object varNames);
        
        /// <summary>
        /// fileID is an int input. spelTime is an in/out VARIANT, so the caller must pass an
        /// initialized object and then read the replaced value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        [TypeLibFunc(64)]
        bool GetTimeStamp(
                        [In()]
                        int fileID, 
                        [In()]
                        [Out()]
                        [MarshalAs(UnmanagedType.Struct)]
                        ref object spelTime);
        
        /// <summary>
        /// The version arrives through the out int, separately from the bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        [TypeLibFunc(64)]
        bool GetObjVersion(
                        out int objVersion);
        
        /// <summary>
        /// bValidLine is an out bool that crosses as a pointer to a VARIANT_BOOL. It is a value
        /// independent of the method's own bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(308)]
        [TypeLibFunc(64)]
        bool IsValidLine(
                        [In()]
                        int funcID, 
                        [In()]
                        int lineNumber, 
                        out bool bValidLine);
        
        /// <summary>
        /// Identifies the line by its text as a BSTR instead of by funcID and lineNumber.
        /// bValidLine is marshalled the same way as in IsValidLine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(309)]
        [TypeLibFunc(64)]
        bool IsValidLine2(
                        [In()]
                        [MarshalAs(UnmanagedType.BStr)]
                        string lineStr, 
                        out bool bValidLine);
        
        /// <summary>
        /// VisProjFile has DispId 59 but is declared last, so its slot comes after IsValidLine2.
        /// Dispatch callers locate it by DispId and early-bound callers by position, so moving it
        /// changes only the position.
        /// </summary>
        [DispId(59)]
        string VisProjFile {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(59)]
            [TypeLibFunc(64)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get ;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(59)]
            [TypeLibFunc(64)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set ;
        }
    }
}
#pragma warning restore CS1591
