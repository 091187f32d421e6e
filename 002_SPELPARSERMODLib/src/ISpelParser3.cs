/*
 * Declares how .NET code sees one COM interface, identified by the GUID on ISpelParser3, so that a
 * runtime-callable wrapper for the object can be cast to this type and called directly. No member
 * has a managed body. Each call goes through the object's vtable, or through IDispatch by its
 * DispId when the caller uses late binding. Strings cross as BSTR, and lists or mixed data cross
 * as VARIANT, seen in .NET as System.Object. The members share one native object: Int32 and string
 * properties that configure it, calls that take source lines or file names and hand back text,
 * counts and VARIANT lists, and compile, link and lookup calls keyed by Int32 IDs. Any state these
 * calls share, and any order they need, is kept by that object, since nothing here holds data.
 */
namespace SPELPARSERMODLib
{
	// - Interface: ISpelParser3 -------------------------------

	[System.Runtime.InteropServices.ComImport()]
	[System.Runtime.InteropServices.TypeLibType((System.Int16)4176)]
	[System.Runtime.InteropServices.Guid("DABDA21F-C970-4DC3-AA6C-7BA46B0C9BBA")]
	public interface ISpelParser3 : ISpelParser2
	{

		/// <summary>
		/// Declaration order fixes the vtable slot each member binds to, after the IUnknown and
		/// IDispatch slots of this dual interface. Moving, inserting or removing a member shifts
		/// every later early-bound call onto a different native function. DispIds only matter for
		/// late-bound IDispatch calls. Version has only a getter, so .NET code can read it but
		/// never assign it.
		/// </summary>
		[System.Runtime.InteropServices.DispId(1)]
		System.Int32 Version
		{
			// InternalCall marks the accessor as having no IL body, so the runtime routes the call
			// into the COM object. The TypeLibFunc flag is type-library metadata. Marshaling is
			// decided by the MarshalAs and In/Out attributes instead.
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(1)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
		}

        /// <summary>
        /// The getter and setter both carry DispId 2 because IDispatch reaches a property's get and
        /// put through one member ID and tells them apart by the invoke kind. Changing the DispId
        /// on only one accessor would split them for late-bound callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        System.Int32 EmulatedVersion
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			// [param: In] applies to the setter's implicit value parameter, so the Int32 is only
			// copied to the object and nothing is read back into the caller's variable.
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(2)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// There is no PreserveSig here or anywhere in the interface, so the runtime checks each
        /// call's HRESULT. A failure HRESULT is thrown as an exception, typically COMException, and
        /// the Boolean seen in .NET is the native retval, marshaled by default as VARIANT_BOOL. A
        /// false return and a thrown exception are therefore two separate outcomes, and callers
        /// need to handle both. pathName is sent as a BSTR copy, and a null string arrives as a
        /// null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(3)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean SetCurrentDirectory([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String pathName);

        /// <summary>
        /// Takes one In BSTR and returns only the Boolean. Whatever the call changes in the object
        /// can be observed only through its other members.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(4)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean LoadObjFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName);

        /// <summary>
        /// A void member still has an HRESULT underneath, so a failing reset surfaces as an
        /// exception rather than as a return value.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(5)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ResetParser();

        /// <summary>
        /// The five color properties, DispIds 10 to 14, share one shape: an Int32 getter and an
        /// In-only setter on the same DispId. The value crosses as a plain 32-bit copy, so how any
        /// color components are packed into it is defined by the COM object, not by this
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        System.Int32 KeywordColor
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(10)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(10)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// Same get/put pair as KeywordColor, on DispId 11. Both accessors must keep matching
        /// DispIds.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        System.Int32 CommentColor
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(11)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(11)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// Same get/put pair as KeywordColor, on DispId 12.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        System.Int32 ErrorColor
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(12)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(12)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// Same get/put pair as KeywordColor, on DispId 13.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        System.Int32 LabelColor
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(13)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(13)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// Last of the color properties, on DispId 14. The next member jumps to DispId 52, which is
        /// allowed because DispIds need not be contiguous.
        /// </summary>
        [System.Runtime.InteropServices.DispId(14)]
        System.Int32 SystemConstColor
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(14)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(14)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// String properties use BStr both on the getter's return and on the setter's value. The
        /// getter's BSTR is allocated by the COM object, and the marshaler frees it after copying
        /// it into a .NET string, so callers never free anything themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispId(52)]
        System.String IOLabelFile
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(52)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			// The setter hands the object a BSTR copy of the value. A null .NET string is sent as
			// a null BSTR rather than as an empty one.
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(52)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

        /// <summary>
        /// Same string get/put shape as IOLabelFile, on DispId 53, with its own separate value in
        /// the object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(53)]
        System.String ErrLabelFile
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(53)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(53)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

        /// <summary>
        /// UnmanagedType.Struct on System.Object marshals fileNames as a VARIANT. A .NET string
        /// array becomes a VARIANT holding a SAFEARRAY of BSTR. fileNum travels separately from the
        /// array, so both are passed as given, and any check between a count of 3 and an array of 3
        /// names happens inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(54)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean SetPointFiles([System.Runtime.InteropServices.In] System.Int32 fileNum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object fileNames);

        /// <summary>
        /// fileNames is ref with In and Out, so the caller's current VARIANT is sent and the
        /// variable is then replaced by the VARIANT the object writes back. A SAFEARRAY returned
        /// there arrives as a .NET array whose element type follows the VARIANT type. pFileNum is
        /// out-only and receives an Int32 from the object.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(55)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetPointFiles(out System.Int32 pFileNum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object fileNames);

        /// <summary>
        /// Same input shape as SetPointFiles, an In count plus a VARIANT, but on DispId 56 and its
        /// own vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(56)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean SetIncludeFiles([System.Runtime.InteropServices.In] System.Int32 fileNum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object fileNames);

        /// <summary>
        /// Mirrors GetPointFiles on DispId 57: an out count plus an In/Out VARIANT that the object
        /// overwrites.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(57)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetIncludeFiles(out System.Int32 pFileNum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object fileNames);

        /// <summary>
        /// Read/write Int32 on DispId 58. Like CompileOptions and LinkOptions, it is marshaled as a
        /// plain 32-bit copy in each direction.
        /// </summary>
        [System.Runtime.InteropServices.DispId(58)]
        System.Int32 SpelOptions
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(58)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(58)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// vbAddFlag is an In System.Boolean, so by default it crosses as VARIANT_BOOL: true
        /// becomes -1 and false becomes 0. NumOfLabel is out-only, and Labels is an In/Out VARIANT
        /// replaced on return, like the file lists above.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(70)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetEnumPointLabel([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String pointFileName, [System.Runtime.InteropServices.In] System.Boolean vbAddFlag, out System.Int32 NumOfLabel, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object Labels);

        /// <summary>
        /// The word is sent once as a BSTR. status, helpID and helpIDf come back as three separate
        /// out Int32 values alongside the Boolean retval, so one call yields all four results.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(71)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean IsKeyword([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String word, out System.Int32 status, out System.Int32 helpID, out System.Int32 helpIDf);

        /// <summary>
        /// Follows the count-plus-list pattern of GetPointFiles, keyed by an In BSTR. numOfKeywords
        /// is out-only, and keywords is an In/Out VARIANT that is replaced on return.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(72)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetKeywords([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String word, out System.Int32 numOfKeywords, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object keywords);

        /// <summary>
        /// Unlike most members, the retval here is an Int32 rather than a Boolean, while failure of
        /// the call itself still surfaces as an exception. lineOut and colorLineOut are out BSTRs
        /// allocated by the object and freed by the marshaler once copied. lineNum is an In Int32
        /// passed by value.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(73)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Int32 CheckSyntax([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String lineIn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName, [System.Runtime.InteropServices.In] System.Int32 lineNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String lineOut, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String colorLineOut);

        /// <summary>
        /// Same parameter list and Int32 retval as CheckSyntax, but on DispId 74 and a separate
        /// vtable slot, so the two calls reach different native functions.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(74)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Int32 CheckIncSyntax([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String lineIn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName, [System.Runtime.InteropServices.In] System.Int32 lineNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String lineOut, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String colorLineOut);

        /// <summary>
        /// The widest signature in the interface. column is ref with In and Out, so the caller's
        /// value is sent and then overwritten with the object's value, and a caller that needs the
        /// original column must keep its own copy. Two list results each come back as an out count,
        /// an In/Out VARIANT and a separate out BSTR. vbAddListFlag crosses as VARIANT_BOOL, like
        /// vbAddFlag.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(75)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetSyntaxHelp([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String lineIn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.Int32 column, [System.Runtime.InteropServices.In] System.Boolean vbAddListFlag, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String currKeyword, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String helpString, out System.Int32 numberParam, out System.Int32 numOfListItems, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object listItems, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String firstListItem, out System.Int32 numOfComboItems, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object comboItems, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String firstComboItem, out System.Int32 syntaxFlags);

        /// <summary>
        /// Takes an In word plus an In file name and line number, and returns another file name and
        /// line number through an out BSTR and an out Int32. The input and output pairs are
        /// different parameters, so the caller's inFileName is never modified.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(76)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetDefinition([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String word, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String inFileName, [System.Runtime.InteropServices.In] System.Int32 inLineNumber, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String fileName, out System.Int32 lineNumber);

        /// <summary>
        /// Read/write Int32 on DispId 100, the first of the numbers in the 100s used by the
        /// compile-related members that follow.
        /// </summary>
        [System.Runtime.InteropServices.DispId(100)]
        System.Int32 CompileOptions
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(100)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(100)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// Read/write Int32 on DispId 101. The In-only setter sends the value without reading
        /// anything back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(101)]
        System.Int32 MaxCompileError
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(101)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(101)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// icodeBuf is an In/Out VARIANT and icodeBufLen an In/Out Int32, so both the buffer and
        /// its length are sent and both may be replaced on return. Passing a byte[] sends a VARIANT
        /// holding a SAFEARRAY of unsigned bytes, and the variable then holds whatever VARIANT the
        /// object writes back, so the buffer and length should be read from the variables after the
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(102)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean CompileLine([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String lineStr, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object icodeBuf, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref System.Int32 icodeBufLen);

        /// <summary>
        /// Takes one In BSTR. CompileEx on the next DispId takes a source and a destination name
        /// instead.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(103)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean Compile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName);

        /// <summary>
        /// Both names are In BSTRs, so neither .NET string is changed by the call. The Boolean
        /// retval and a possible exception carry the outcome.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(104)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean CompileEx([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String SrcFileName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String DestFileName);

        /// <summary>
        /// void and parameterless. The runtime adds no cancellation of its own. Whether this call
        /// can take effect while a Compile on the same object is running depends on the object's
        /// apartment and threading, which this declaration does not set.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(105)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CompileAbort();

        /// <summary>
        /// Read/write Int32 on DispId 200, the first of the numbers in the 200s used by the
        /// link-related members.
        /// </summary>
        [System.Runtime.InteropServices.DispId(200)]
        System.Int32 LinkOptions
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(200)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(200)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// Read/write Int32 on DispId 201, with the same get/put DispId pairing as the other
        /// properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        System.Int32 MaxLinkError
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(201)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(201)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In]
			set;
		}

        /// <summary>
        /// saObjFiles is In/Out here, so the caller's variable may be replaced by the object's
        /// VARIANT after the call. LinkEx on DispId 203 takes the same kind of data as an In-only
        /// object, leaving the caller's variable untouched.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(202)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean Link([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object saObjFiles, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String DestFileName);

        /// <summary>
        /// Both parameters are In-only, so nothing comes back except the Boolean retval or an
        /// exception.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(203)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean LinkEx([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object saObjFiles, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String DestFileName);

        /// <summary>
        /// Same shape as CompileAbort, on DispId 204. The same threading caveat applies when it is
        /// called during a running Link.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(204)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LinkAbort();

        /// <summary>
        /// paramInfo is an out-only VARIANT, unlike the In/Out lists elsewhere, so nothing is sent
        /// for it and the caller's variable receives whatever the object returns. funcID comes back
        /// as an out Int32, and GetFunctionIdInfo on DispId 301 takes an Int32 funcID as input,
        /// giving two directions of a lookup.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(300)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetFunctionNameInfo([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String funcName, out System.Int32 funcID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String fileName, out System.Int32 lineNumber, out System.Int32 paramNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out System.Object paramInfo);

        /// <summary>
        /// The reverse of GetFunctionNameInfo: funcID goes in, and the name, file name, line
        /// number, parameter count and paramInfo VARIANT all come back as outs.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(301)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetFunctionIdInfo([System.Runtime.InteropServices.In] System.Int32 funcID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String funcName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String fileName, out System.Int32 lineNumber, out System.Int32 paramNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out System.Object paramInfo);

        /// <summary>
        /// Has no input key. It returns an out count and an In/Out VARIANT list that the object
        /// overwrites.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(302)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetEnumFunctionNames(out System.Int32 numOfFunc, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object funcNames);

        /// <summary>
        /// Keyed by scopeID, context and varName, all In. varID comes back as an out Int32 of the
        /// same type that GetVariableIdInfo takes together with the same scopeID and context,
        /// mirroring the function pair above.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(303)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetVariableNameInfo([System.Runtime.InteropServices.In] System.Int32 scopeID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String context, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String varName, out System.Int32 varID, out System.Int32 varType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String fileName, out System.Int32 lineNumber);

        /// <summary>
        /// The reverse of GetVariableNameInfo: varID goes in with scopeID and context, and the
        /// name, type, file name and line number come back as outs.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(304)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetVariableIdInfo([System.Runtime.InteropServices.In] System.Int32 scopeID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String context, [System.Runtime.InteropServices.In] System.Int32 varID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String varName, out System.Int32 varType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String fileName, out System.Int32 lineNumber);

        /// <summary>
        /// Uses the same scopeID and context inputs as the two variable lookups, and returns an out
        /// count plus an In/Out VARIANT list.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(305)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetEnumVariableNames([System.Runtime.InteropServices.In] System.Int32 scopeID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String context, out System.Int32 numOfVar, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object varNames);

        /// <summary>
        /// spelTime is an In/Out VARIANT, and the kind of value the object writes into it is not
        /// declared here. Callers therefore need to check the runtime type of the returned object
        /// before using it.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(306)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetTimeStamp([System.Runtime.InteropServices.In] System.Int32 fileID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object spelTime);

        /// <summary>
        /// A single out Int32 plus the Boolean retval. Nothing is sent to the object besides the
        /// call itself.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(307)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetObjVersion(out System.Int32 objVersion);

        /// <summary>
        /// bValidLine is an out System.Boolean, marshaled as VARIANT_BOOL by default and separate
        /// from the Boolean retval. A true retval with bValidLine false is a different outcome from
        /// a false retval.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(308)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean IsValidLine([System.Runtime.InteropServices.In] System.Int32 funcID, [System.Runtime.InteropServices.In] System.Int32 lineNumber, out System.Boolean bValidLine);

        /// <summary>
        /// Gives the same two results as IsValidLine, but from an In BSTR line instead of an Int32
        /// pair.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(309)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean IsValidLine2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String lineStr, out System.Boolean bValidLine);

        /// <summary>
        /// DispId 59 appears after DispId 309 because declaration order, not DispId, fixes the
        /// vtable slot. The members must not be re-sorted by number, or early-bound calls would
        /// reach the wrong native functions.
        /// </summary>
        [System.Runtime.InteropServices.DispId(59)]
        System.String VisProjFile
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(59)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(59)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

        /// <summary>
        /// A string property on DispId 6, separate from the Int32 EmulatedVersion on DispId 2.
        /// Setting one through .NET does not go through the other's accessors.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        System.String EmulatedVersion2
        {
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(6)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
			[System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
			[System.Runtime.InteropServices.DispId(6)]
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[param: System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			set;
		}

        /// <summary>
        /// Returns an out count plus an In/Out VARIANT list that the object overwrites, in the same
        /// pattern as GetKeywords.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(7)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean GetEmulateVersionList(out System.Int32 numOfVers, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref System.Object verList);

        /// <summary>
        /// Takes a file name, a starting Int32 and an Int32 count, all In, so nothing comes back
        /// but the Boolean retval. InsertLine on the next DispId takes the same three inputs.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(77)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean RemoveLine([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName, [System.Runtime.InteropServices.In] System.Int32 lineNumber, [System.Runtime.InteropServices.In] System.Int32 lineCount);

        /// <summary>
        /// Same three In parameters as RemoveLine, but on DispId 78 and its own slot.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(78)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean InsertLine([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName, [System.Runtime.InteropServices.In] System.Int32 lineNumber, [System.Runtime.InteropServices.In] System.Int32 lineCount);

        /// <summary>
        /// bChanged is an out VARIANT_BOOL, reported separately from the Boolean retval.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(79)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Boolean ChangeLine([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName, [System.Runtime.InteropServices.In] System.Int32 lineNumber, out System.Boolean bChanged);

        /// <summary>
        /// Extends the CheckSyntax signature with a trailing out Boolean bChanged. Because it has
        /// its own DispId 80 and its own slot, callers choose between the two calls, and each
        /// reaches a different native function.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(80)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Int32 CheckSyntax2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String lineIn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName, [System.Runtime.InteropServices.In] System.Int32 lineNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String lineOut, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String colorLineOut, out System.Boolean bChanged);

        /// <summary>
        /// Extends CheckIncSyntax the same way CheckSyntax2 extends CheckSyntax. It binds to the
        /// last slot in this declaration, so any member placed after it must exist at the matching
        /// slot in the native object.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc((System.Int16)64)]
        [System.Runtime.InteropServices.DispId(81)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        System.Int32 CheckIncSyntax2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String lineIn, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String fileName, [System.Runtime.InteropServices.In] System.Int32 lineNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String lineOut, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out System.String colorLineOut, out System.Boolean bChanged);
	}
}
