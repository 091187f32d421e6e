/*
 * Declares a COM interface through which managed code drives a native SPEL parser object. The
 * interface covers emulated version selection, editor colours, point and include file lists,
 * syntax checking and help, compiling, linking, and function and variable lookups. Each call
 * crosses into native code: strings travel as BSTRs and lists as VARIANTs, and every member
 * carries a fixed DispId for late-bound callers. The interface keeps no managed state of its own,
 * so any order between calls, such as setting files before compiling, is up to the native object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SPELPARSERMODLib
{
	/// <summary>
	/// With ComImport there is no managed implementation. Casting a COM object to this interface
	/// makes the runtime QueryInterface for this GUID, and each call is then forwarded through the
	/// runtime callable wrapper. For early-bound vtable calls, slots follow declaration order, so
	/// inserting, removing or reordering members, or the get/set pairs inside a property, would
	/// send calls to the wrong native entry.
	/// </summary>
	[Guid("EF5C2DEC-429A-42F7-97C7-9E1C56121695")]
	[TypeLibType(4176)]
	[ComImport]
	public interface ISpelParser5 : ISpelParser4
	{
		/// <summary>
		/// Only a getter is declared, so managed callers can read this value but cannot assign it.
		/// Without PreserveSig, a failing HRESULT from any member surfaces as an exception and not
		/// as a return value.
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
		/// For a property, the getter and setter share one DispId (2 here). Late-bound IDispatch
		/// callers pick between them by the property-get or property-put invoke flag, not by a
		/// separate id.
		/// </summary>
		[DispId(2)]
		int EmulatedVersion
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[DispId(2)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[DispId(2)]
			[param: In]
			set;
		}

		/// <summary>
		/// The path travels as a BSTR: the marshaler allocates it from the managed string and frees
		/// it after the call. The bool result is the COM retval, marshaled by default as
		/// VARIANT_BOOL.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(3)]
		bool SetCurrentDirectory([In][MarshalAs(UnmanagedType.BStr)] string pathName);

		[TypeLibFunc(64)]
		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool LoadObjFile([In][MarshalAs(UnmanagedType.BStr)] string fileName);

		/// <summary>
		/// Nothing is returned, so a caller can only learn of failure through the exception raised
		/// from a failing HRESULT.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(5)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ResetParser();

		/// <summary>
		/// This and the next four colour properties use DispIds 10 to 14. Each is a plain int read
		/// and written as a pair.
		/// </summary>
		[DispId(10)]
		int KeywordColor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[DispId(10)]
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
			[DispId(11)]
			[TypeLibFunc(64)]
			[param: In]
			set;
		}

		[DispId(12)]
		int ErrorColor
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[DispId(12)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[param: In]
			[DispId(12)]
			set;
		}

		[DispId(13)]
		int LabelColor
		{
			[TypeLibFunc(64)]
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[TypeLibFunc(64)]
			[DispId(13)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(14)]
		int SystemConstColor
		{
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(14)]
			get;
			[TypeLibFunc(64)]
			[DispId(14)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// The string properties marshal as BSTR in both directions. The getter's returned BSTR is
		/// copied into a managed string and then freed by the marshaler.
		/// </summary>
		[DispId(52)]
		string IOLabelFile
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(52)]
			get;
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(52)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[DispId(53)]
		string ErrLabelFile
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(53)]
			get;
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(53)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		/// <summary>
		/// fileNames is marshaled as a VARIANT passed by value and sent alongside a separate count,
		/// so changes the callee makes to it are not copied back.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(54)]
		bool SetPointFiles([In] int fileNum, [In][MarshalAs(UnmanagedType.Struct)] object fileNames);

		/// <summary>
		/// The count comes back through pFileNums's out int, and fileNames is an in/out VARIANT.
		/// The caller's value goes in and whatever the callee leaves in it is copied back.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(55)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetPointFiles(out int pFileNum, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object fileNames);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(56)]
		bool SetIncludeFiles([In] int fileNum, [In][MarshalAs(UnmanagedType.Struct)] object fileNames);

		[TypeLibFunc(64)]
		[DispId(57)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetIncludeFiles(out int pFileNum, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object fileNames);

		[DispId(58)]
		int SpelOptions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(58)]
			[TypeLibFunc(64)]
			get;
			[TypeLibFunc(64)]
			[param: In]
			[DispId(58)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// Labels is an in/out VARIANT that the callee may fill; NumOfLabel reports how many
		/// entries came back. vbAddFlag is sent as a bool input.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(70)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetEnumPointLabel([In][MarshalAs(UnmanagedType.BStr)] string pointFileName, [In] bool vbAddFlag, out int NumOfLabel, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object Labels);

		/// <summary>
		/// The bool result is returned separately from the three out ints, so a caller should read
		/// the return value before relying on status or the help ids.
		/// </summary>
		[DispId(71)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		bool IsKeyword([In][MarshalAs(UnmanagedType.BStr)] string word, out int status, out int helpID, out int helpIDf);

		[DispId(72)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetKeywords([In][MarshalAs(UnmanagedType.BStr)] string word, out int numOfKeywords, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object keywords);

		/// <summary>
		/// Unlike most members, this returns an int rather than a bool. The checked line and its
		/// colour form come back as two out BSTRs, each converted to a managed string.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(73)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int CheckSyntax([In][MarshalAs(UnmanagedType.BStr)] string lineIn, [In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);

		[TypeLibFunc(64)]
		[DispId(74)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int CheckIncSyntax([In][MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr)][In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut);

		/// <summary>
		/// column is passed both ways, so the callee can move it. Two separate VARIANT lists
		/// (listItems and comboItems) are returned, each paired with its own out count and its own
		/// out first-item string, and syntaxFlags comes back as an int.
		/// </summary>
		[DispId(75)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetSyntaxHelp([In][MarshalAs(UnmanagedType.BStr)] string lineIn, [In][Out] ref int column, [In] bool vbAddListFlag, [MarshalAs(UnmanagedType.BStr)] out string currKeyword, [MarshalAs(UnmanagedType.BStr)] out string helpString, out int numberParam, out int numOfListItems, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object listItems, [MarshalAs(UnmanagedType.BStr)] out string firstListItem, out int numOfComboItems, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object comboItems, [MarshalAs(UnmanagedType.BStr)] out string firstComboItem, out int syntaxFlags);

		/// <summary>
		/// The caller passes a word plus a file name and line number for context. The location
		/// found comes back through the out fileName and lineNumber.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(76)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetDefinition([In][MarshalAs(UnmanagedType.BStr)] string word, [In][MarshalAs(UnmanagedType.BStr)] string inFileName, [In] int inLineNumber, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

		/// <summary>
		/// CompileOptions and MaxCompileError (DispIds 100 and 101) are the int settings in the
		/// compile group, whose methods run from 102 to 107.
		/// </summary>
		[DispId(100)]
		int CompileOptions
		{
			[DispId(100)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			get;
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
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
			[param: In]
			[DispId(101)]
			[TypeLibFunc(64)]
			set;
		}

		/// <summary>
		/// icodeBuf is an in/out VARIANT and icodeBufLen an in/out int, so both the buffer and its
		/// length may be replaced by the callee and copied back to the caller.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(102)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool CompileLine([In][MarshalAs(UnmanagedType.BStr)] string lineStr, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object icodeBuf, [In][Out] ref int icodeBufLen);

		[TypeLibFunc(64)]
		[DispId(103)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Compile([In][MarshalAs(UnmanagedType.BStr)] string fileName);

		/// <summary>
		/// CompileEx takes both a source and a destination file name, while Compile takes a single
		/// file name.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(104)]
		bool CompileEx([In][MarshalAs(UnmanagedType.BStr)] string SrcFileName, [MarshalAs(UnmanagedType.BStr)][In] string DestFileName);

		/// <summary>
		/// CompileAbort takes no arguments and returns nothing, so the call alone does not show
		/// whether any compile was running.
		/// </summary>
		[DispId(105)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CompileAbort();

		/// <summary>
		/// LinkOptions and MaxLinkError (DispIds 200 and 201) are the int settings for the link
		/// group, whose methods run from 202 to 204.
		/// </summary>
		[DispId(200)]
		int LinkOptions
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(200)]
			[TypeLibFunc(64)]
			get;
			[DispId(200)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(201)]
		int MaxLinkError
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[DispId(201)]
			get;
			[TypeLibFunc(64)]
			[param: In]
			[DispId(201)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		/// <summary>
		/// saObjFiles is passed as a ref in/out VARIANT, so the callee's changes to it reach the
		/// caller.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(202)]
		bool Link([In][Out][MarshalAs(UnmanagedType.Struct)] ref object saObjFiles, [In][MarshalAs(UnmanagedType.BStr)] string DestFileName);

		/// <summary>
		/// LinkEx passes saObjFiles by value, so unlike Link, nothing the callee does to it is
		/// copied back.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(203)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool LinkEx([In][MarshalAs(UnmanagedType.Struct)] object saObjFiles, [In][MarshalAs(UnmanagedType.BStr)] string DestFileName);

		[DispId(204)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void LinkAbort();

		/// <summary>
		/// paramInfo is out-only: the caller's value is not sent, and the callee supplies a new
		/// VARIANT alongside paramNum.
		/// </summary>
		[DispId(300)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		bool GetFunctionNameInfo([In][MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);

		/// <summary>
		/// GetFunctionIdInfo takes the funcID shape that GetFunctionNameInfo returns, and hands
		/// back the name, file, line and parameter data as out values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(301)]
		bool GetFunctionIdInfo([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(302)]
		bool GetEnumFunctionNames(out int numOfFunc, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object funcNames);

		/// <summary>
		/// Variable lookups take a scopeID and a context string along with either a name or an id.
		/// The variable's id or name, its type, and its file and line come back as outs.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(303)]
		bool GetVariableNameInfo([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, [In][MarshalAs(UnmanagedType.BStr)] string varName, out int varID, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

		[DispId(304)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		bool GetVariableIdInfo([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(305)]
		bool GetEnumVariableNames([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object varNames);

		/// <summary>
		/// spelTime is an in/out VARIANT keyed by an int fileID, so the result arrives by replacing
		/// the caller's VARIANT.
		/// </summary>
		[DispId(306)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool GetTimeStamp([In] int fileID, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object spelTime);

		[DispId(307)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		bool GetObjVersion(out int objVersion);

		/// <summary>
		/// This method has two results: the bool return and the separate out bValidLine flag.
		/// </summary>
		[DispId(308)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		bool IsValidLine([In] int funcID, [In] int lineNumber, out bool bValidLine);

		[TypeLibFunc(64)]
		[DispId(309)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsValidLine2([In][MarshalAs(UnmanagedType.BStr)] string lineStr, out bool bValidLine);

		/// <summary>
		/// This DispId (59) falls between the file-group ids 58 and 60, although the member is
		/// declared much later. Late binding uses the id, while vtable binding uses this position.
		/// </summary>
		[DispId(59)]
		string VisProjFile
		{
			[DispId(59)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[DispId(59)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[TypeLibFunc(64)]
			[param: In]
			set;
		}

		/// <summary>
		/// This string property is distinct from the int EmulatedVersion: it has its own DispId (6)
		/// and its own BSTR accessors.
		/// </summary>
		[DispId(6)]
		string EmulatedVersion2
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(6)]
			get;
			[DispId(6)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[param: In]
			[param: MarshalAs(UnmanagedType.BStr)]
			set;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		[TypeLibFunc(64)]
		bool GetEmulateVersionList(out int numOfVers, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object verList);

		/// <summary>
		/// RemoveLine and InsertLine take a file name, a starting lineNumber and a lineCount, and
		/// report only a bool.
		/// </summary>
		[DispId(77)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool RemoveLine([In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);

		[DispId(78)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool InsertLine([In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, [In] int lineCount);

		[DispId(79)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		bool ChangeLine([In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNumber, out bool bChanged);

		/// <summary>
		/// This matches CheckSyntax but adds an out bChanged flag. CheckIncSyntax2 extends
		/// CheckIncSyntax the same way.
		/// </summary>
		[DispId(80)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int CheckSyntax2([In][MarshalAs(UnmanagedType.BStr)] string lineIn, [In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);

		[DispId(81)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int CheckIncSyntax2([In][MarshalAs(UnmanagedType.BStr)] string lineIn, [MarshalAs(UnmanagedType.BStr)][In] string fileName, [In] int lineNum, [MarshalAs(UnmanagedType.BStr)] out string lineOut, [MarshalAs(UnmanagedType.BStr)] out string colorLineOut, out bool bChanged);

		/// <summary>
		/// SetIncludeFiles2 and SetPointFiles2 take the same arguments as SetIncludeFiles and
		/// SetPointFiles but return an int instead of a bool.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(60)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SetIncludeFiles2([In] int fileNum, [In][MarshalAs(UnmanagedType.Struct)] object fileNames);

		[DispId(61)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SetPointFiles2([In] int fileNum, [In][MarshalAs(UnmanagedType.Struct)] object fileNames);

		[DispId(62)]
		string GuibProjFile
		{
			[DispId(62)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[TypeLibFunc(64)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			[TypeLibFunc(64)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(62)]
			set;
		}

		/// <summary>
		/// These four members have the same signatures as GetFunctionNameInfo, GetFunctionIdInfo,
		/// GetVariableIdInfo and GetEnumVariableNames, but they sit at DispIds 82 to 85, so they
		/// are separate native entries.
		/// </summary>
		[DispId(82)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		bool GetFunctionNameInfo2([In][MarshalAs(UnmanagedType.BStr)] string funcName, out int funcID, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(83)]
		bool GetFunctionIdInfo2([In] int funcID, [MarshalAs(UnmanagedType.BStr)] out string funcName, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber, out int paramNum, [MarshalAs(UnmanagedType.Struct)] out object paramInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(84)]
		[TypeLibFunc(64)]
		bool GetVariableIdInfo2([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, [In] int varID, [MarshalAs(UnmanagedType.BStr)] out string varName, out int varType, [MarshalAs(UnmanagedType.BStr)] out string fileName, out int lineNumber);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(85)]
		[TypeLibFunc(64)]
		bool GetEnumVariableNames2([In] int scopeID, [In][MarshalAs(UnmanagedType.BStr)] string context, out int numOfVar, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object varNames);

		/// <summary>
		/// Compile2 and Compile2Ex add an int hidenLevel argument to Compile and CompileEx, and
		/// take DispIds 106 and 107.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(106)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Compile2([In][MarshalAs(UnmanagedType.BStr)] string fileName, [In] int hidenLevel);

		[DispId(107)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool Compile2Ex([In][MarshalAs(UnmanagedType.BStr)] string SrcFileName, [MarshalAs(UnmanagedType.BStr)][In] string DestFileName, [In] int hidenLevel);
	}
}
