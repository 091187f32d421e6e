/*
 * Declares the COM interface through which managed code calls a native controller object. None of
 * the members has a managed body: each call goes through the runtime's COM interop layer into the
 * native implementation. Text crosses as BSTR, and structured or variably shaped data crosses as a
 * VARIANT boxed in object. The int most methods return is the native retval slot: without
 * PreserveSig, a failing HRESULT is thrown as a COMException rather than returned. Declaration
 * order fixes the early-bound vtable slots and DispIds serve late-bound callers, so members must
 * not be reordered, inserted or renumbered. Some calls hand out a key that later calls take back,
 * such as scHandle from SpelSCSocket and MemID from MemsyncStart.
 */
namespace WBPROXYLib {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface ID the runtime passes to QueryInterface when a COM object is cast
    /// to IWBPController8, and an object that does not answer to it makes the cast throw
    /// InvalidCastException. ComImport means the runtime supplies the implementation from the COM
    /// object. The TypeLibType flags describe the native type as hidden, dual and dispatch-capable,
    /// so it can be reached both through its vtable and through IDispatch by DispId. Deriving from
    /// IWBPController7 does not give the base members slots in this vtable: the slots follow the
    /// declaration order below.
    /// </summary>
    [GuidAttribute("340CC383-984F-4d74-BED0-476D9C262EE9")]
    [ComImportAttribute()]
    [TypeLibTypeAttribute(((short)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IWBPController8 : IWBPController7 {
        
        /// <summary>
        /// Only a getter is declared, so the managed view has no slot for setting the address.
        /// DispId 1 sits on both the property and its accessor, which keeps the late-bound id
        /// attached to the same native getter that early-bound calls reach through the vtable.
        /// </summary>
        [DispIdAttribute(1)]
        string Address {
            // The native getter hands back a BSTR, which the marshaller converts into a managed
            // string and then frees. A null BSTR comes out as a null string, so code that reads
            // Address before any connection should be ready for null rather than assume text.
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [DispIdAttribute(1)]
            [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
            get;
        }
        
        /// <summary>
        /// Connection state is typed int rather than bool. It therefore crosses as a plain 32-bit
        /// integer, with none of the VARIANT_BOOL conversion that the bool members further down
        /// get. Callers receive the raw number the native getter writes.
        /// </summary>
        [DispIdAttribute(2)]
        int IsConnected {
            // InternalCall marks the accessor as runtime-implemented, so the CLR routes it through
            // the COM call stub instead of looking for managed IL. The same attribute on each
            // member below has the same effect.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
            [DispIdAttribute(2)]
            get;
        }
        
        /// <summary>
        /// Address, TimeOut, ShareMode and PortNo go in by value. ControllerName and MacAddress
        /// come back as BSTR outputs that are converted to strings and freed by the marshaller. The
        /// int result is whatever the native method writes to its retval slot; a failing HRESULT
        /// never reaches it but surfaces as a COMException, so there are two separate failure paths
        /// to handle. SpelConnectETH2 further down takes an extra EventFlgs between ShareMode and
        /// PortNo.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelConnectETH([In()] [MarshalAs(UnmanagedType.BStr)] string Address, 
                           [In()] int TimeOut, 
                           [In()] int ShareMode, 
                           [In()] int PortNo, 
                           [Out()] [MarshalAs(UnmanagedType.BStr)] out string ControllerName, 
                           [Out()] [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>
        /// Same shape as SpelConnectETH without the Address string and the PortNo, and the two out
        /// strings are filled the same way. SpelConnectUSB2 inserts an int EventFlgs right after
        /// ShareMode.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelConnectUSB([In()] int TimeOut, 
                           [In()] int ShareMode, 
                           [Out()] [MarshalAs(UnmanagedType.BStr)] out string ControllerName, 
                           [Out()] [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>
        /// Declared void, so the native method has no retval slot. The only failure signal that
        /// reaches managed code is an exception raised from a failing HRESULT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(12)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SpelDisconnect();
        
        /// <summary>
        /// The path is copied into a BSTR for the duration of the call and freed afterwards; a null
        /// string goes across as a null BSTR. DispIds jump from 12 to 20 here, so a late-bound
        /// caller cannot walk the ids one by one and expect each to exist.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(20)]
        int SpelImportOS([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>
        /// Takes the destination path as an in BSTR. Nothing else comes back but the int retval, so
        /// any result of the export is visible only there or as a thrown exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(21)]
        int SpelExportOS([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// The out string carries no explicit [Out] attribute, but a C# out parameter is already
        /// out-only. Nothing is sent to the native side, and the BSTR it returns is converted and
        /// freed on the way back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(22)]
        int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        
        /// <summary>
        /// Same out-BSTR pattern as SpelGetControllerVer. Nothing in the interface parses or
        /// compares the two version strings, so any comparison is left to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(23)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        
        /// <summary>
        /// Paired with SpelGetControllerName below: the set side takes an in BSTR and the get side
        /// fills an out BSTR, so the name travels as text in both directions.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetControllerName([In()] [MarshalAs(UnmanagedType.BStr)] string ControllerName);
        
        /// <summary>
        /// Shares its parameter name with the ControllerName out string that SpelConnectETH and
        /// SpelConnectUSB fill when they connect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(25)]
        int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);
        
        /// <summary>
        /// Returns text through an out BSTR, the same parameter name and type that the connect
        /// methods also write.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>
        /// Set and get pair for a text value. The in BSTR here and the out BSTR of SpelGetSerialNo
        /// use the same name and the same BSTR marshalling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(27)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetSerialNo([In()] [MarshalAs(UnmanagedType.BStr)] string SerialNo);
        
        /// <summary>
        /// The out BSTR is converted to a managed string and freed by the marshaller; a null BSTR
        /// from the native side arrives as null.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);
        
        /// <summary>
        /// The address and mask go as BSTR text and Port goes as a plain int. No managed code
        /// parses or checks the strings, so malformed text reaches the native method unchanged.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetIPAddress([In()] [MarshalAs(UnmanagedType.BStr)] string IPAddress, 
                             [In()] [MarshalAs(UnmanagedType.BStr)] string NetMask, 
                             [In()] int Port);
        
        /// <summary>
        /// Three outputs: two BSTRs converted to strings, and Port as a raw int written through a
        /// pointer. These outs carry no explicit [Out] attribute, unlike those of the connect
        /// methods; that makes no marshalling difference for C# out parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(30)]
        int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, 
                             [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);
        
        /// <summary>
        /// A destination path goes in and only the int retval comes back, the same shape as
        /// SpelExportOS.
        /// </summary>
        [DispIdAttribute(31)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSaveCurrStatus([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT whose type follows
        /// the runtime type of the boxed value: a DateTime becomes VT_DATE and a string becomes
        /// VT_BSTR. The signature accepts either, so the caller decides which form is sent.
        /// </summary>
        [DispIdAttribute(32)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetDate([In()] [MarshalAs(UnmanagedType.Struct)] object strDateTime);
        
        /// <summary>
        /// The out VARIANT comes back boxed in object with whatever type the native side stored in
        /// it. Callers must check the runtime type before casting, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(33)]
        int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);
        
        /// <summary>
        /// PassID is an int passed by value alongside the BSTR text. SpelGetPassWord and
        /// SpelClearPassWord take the same PassID as their key.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(34)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetPassWord([In()] int PassID, [In()] [MarshalAs(UnmanagedType.BStr)] string PassWord);
        
        /// <summary>
        /// PassID goes in and the text comes back through an out BSTR, which is converted and freed
        /// by the marshaller.
        /// </summary>
        [DispIdAttribute(35)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetPassWord([In()] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);
        
        /// <summary>
        /// Only the int PassID crosses the boundary; no text is sent.
        /// </summary>
        [DispIdAttribute(36)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelClearPassWord([In()] int PassID);
        
        /// <summary>
        /// DUNo goes in as an int and AmpID returns as a VARIANT. A SAFEARRAY inside a VARIANT
        /// arrives as a managed array, so callers check the object's type before indexing into it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(37)]
        int SpelGetMotorAmp([In()] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);
        
        /// <summary>
        /// The count and the VARIANT arrive as two separate outputs, and nothing in the signature
        /// ties OptionNum to the size of what SlotInfo holds. Code that loops over SlotInfo should
        /// therefore take the bound from the returned array itself.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);
        
        /// <summary>
        /// The file name goes in as a BSTR and stFileInfo comes back as a VARIANT whose runtime
        /// type has to be checked before use.
        /// </summary>
        [DispIdAttribute(39)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetFileInfomation([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, 
                                  [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);
        
        /// <summary>
        /// Takes an int count and a VARIANT, the same pair of types that SpelGetSWOptions returns
        /// as outputs.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetSWOptions([In()] int OptionNum, [In()] [MarshalAs(UnmanagedType.Struct)] object SwInfo);
        
        /// <summary>
        /// Both results are outputs: OptionNum is written through an int pointer and SwInfo comes
        /// back as a VARIANT boxed in object.
        /// </summary>
        [DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);
        
        /// <summary>
        /// Two paths go in as BSTRs. MustRestart is a bool out with no MarshalAs; on a COM
        /// interface method the default marshals it as VARIANT_BOOL, where VARIANT_FALSE reads as
        /// false and VARIANT_TRUE as true.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelImportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, 
                           [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
        
        /// <summary>
        /// Same two-path signature as SpelImportFile but without the MustRestart output, so the int
        /// retval is the only value back.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(43)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelExportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, 
                           [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// Has exactly the parameter list of SpelImportFile at a different DispId. The compiler
        /// cannot tell the two apart by their arguments, so the method name alone decides which
        /// native entry runs.
        /// </summary>
        [DispIdAttribute(44)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelForcedImportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, 
                                 [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, 
                                 out bool MustRestart);
        
        /// <summary>
        /// Takes a single destination path as an in BSTR and returns only the int retval.
        /// </summary>
        [DispIdAttribute(45)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelExportErrHistFile([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// Three int selectors go in, HWOptionID, BoardNo and IoInfoType, and IoInfo comes back as
        /// a VARIANT. Because all three are int, swapping them still compiles and silently sends
        /// the wrong values to the native side.
        /// </summary>
        [DispIdAttribute(46)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetIoConfigration([In()] int HWOptionID, [In()] int BoardNo, [In()] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);
        
        /// <summary>
        /// Here IgnoreAmp is a bool marshalled as VARIANT_BOOL, while SpelSetManipulator below
        /// takes an int IgnoreAmp passed as a plain 32-bit value. The two are not interchangeable
        /// at the native boundary. DispIds jump from 46 to 61.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelEnumRobotTypes([In()] int DUNo, [In()] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
        
        /// <summary>
        /// MnpNo is the same int key that SpelGetManipulator and SpelRemManipulator take. The three
        /// strings go in as BSTRs in the order model name, name, serial; all share one type, so
        /// passing them in the wrong order compiles without complaint.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(62)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetManipulator([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpModelName, 
                               [In()] [MarshalAs(UnmanagedType.BStr)] string MnpName, 
                               [In()] [MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, 
                               [In()] int IgnoreAmp);
        
        /// <summary>
        /// Returns the same three strings as outputs, plus Type as a raw int. It has no IgnoreAmp,
        /// and Type has no counterpart on the set side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(63)]
        int SpelGetManipulator([In()] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, 
                               [MarshalAs(UnmanagedType.BStr)] out string MnpName, 
                               [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);
        
        /// <summary>
        /// Only the int MnpNo key crosses the boundary.
        /// </summary>
        [DispIdAttribute(64)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelRemManipulator([In()] int MnpNo);
        
        /// <summary>
        /// Takes a single source path. SpelExportMTR also takes an MnpNo, so an export names one
        /// MnpNo while this import signature names none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(65)]
        int SpelImportMTR([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>
        /// MnpNo comes before the path here; SpelLoadMpd and SpelSaveMpd put the path first.
        /// Positional callers must follow each method's own order.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(66)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelExportMTR([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// The count is written through an out int and no VARIANT is involved.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetMnpNum(out int MnpNum);
        
        /// <summary>
        /// Three ints, MnpNo, PoseNo and KeepPose, go in that order; the compiler cannot catch a
        /// swap between them.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(68)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetPoseNum([In()] int MnpNo, [In()] int PoseNo, [In()] int KeepPose);
        
        /// <summary>
        /// MnpNo goes in and PoseNo comes back through an out int, matching the first two arguments
        /// of SpelSetPoseNum.
        /// </summary>
        [DispIdAttribute(69)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetPoseNum([In()] int MnpNo, out int PoseNo);
        
        /// <summary>
        /// Flags travel in as a VARIANT. SpelSetController2 and SpelSetController3, at DispIds 303
        /// and 344, have exactly this signature, so choosing among the three depends only on which
        /// method is called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(70)]
        int SpelSetController([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);
        
        /// <summary>
        /// Returns Flags as a VARIANT boxed in object. The get forms at 304 and 345 share this
        /// shape.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(71)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);
        
        /// <summary>
        /// The input is sent as a VARIANT built from the runtime type of In_No.
        /// </summary>
        [DispIdAttribute(72)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetRemoteIn([In()] [MarshalAs(UnmanagedType.Struct)] object In_No);
        
        /// <summary>
        /// Same VARIANT-in shape as SpelSetRemoteIn, under the name Out_No.
        /// </summary>
        [DispIdAttribute(73)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetRemoteOut([In()] [MarshalAs(UnmanagedType.Struct)] object Out_No);
        
        /// <summary>
        /// Returns In_No as a VARIANT, the mirror of SpelSetRemoteIn.
        /// </summary>
        [DispIdAttribute(74)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);
        
        /// <summary>
        /// Returns Out_No as a VARIANT, the mirror of SpelSetRemoteOut.
        /// </summary>
        [DispIdAttribute(75)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);
        
        /// <summary>
        /// Adds an int RemoteDefID in front of the same kind of VARIANT output that SpelGetRemoteIn
        /// returns.
        /// </summary>
        [DispIdAttribute(76)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetRemoteInDef([In()] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);
        
        /// <summary>
        /// Same shape as SpelGetRemoteInDef, on the Out_No side.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetRemoteOutDef([In()] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);
        
        /// <summary>
        /// The path comes first and MnpNo second, the reverse of SpelExportMTR's order.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelLoadMpd([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] int MnpNo);
        
        /// <summary>
        /// Follows SpelLoadMpd's order, path first and MnpNo second.
        /// </summary>
        [DispIdAttribute(79)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSaveMpd([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, [In()] int MnpNo);
        
        /// <summary>
        /// Takes MnpNo plus DoJoint as a VARIANT, whereas SpelDoCalib below takes JointFlg as a
        /// plain int. The two methods expect different shapes for their second argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(80)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelDoMCORG([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object DoJoint);
        
        /// <summary>
        /// Both arguments are plain ints, the same (MnpNo, JointFlg) shape that SpelSetJointExist
        /// and SpelResetEncoder use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(81)]
        int SpelDoCalib([In()] int MnpNo, [In()] int JointFlg);
        
        /// <summary>
        /// JointPls goes in as a VARIANT. SpelGetHOFS returns a VARIANT under the same name, and
        /// SpelSetCalpls and SpelGetCalpls repeat this exact shape.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetHOFS([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object JointPls);
        
        /// <summary>
        /// Returns JointPls as a VARIANT for the given MnpNo, the mirror of SpelSetHOFS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(83)]
        int SpelGetHOFS([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
        
        /// <summary>
        /// Same (int, VARIANT) input shape as SpelSetHOFS at a different DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(84)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetCalpls([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object JointPls);
        
        /// <summary>
        /// Returns JointPls as a VARIANT, the mirror of SpelSetCalpls.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(85)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetCalpls([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
        
        /// <summary>
        /// JointFlg goes in as an int, and SpelGetJointExist returns it as an out int, so both
        /// directions carry the same integer type.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(86)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetJointExist([In()] int MnpNo, [In()] int JointFlg);
        
        /// <summary>
        /// MnpNo goes in by value and JointFlg comes back through an int pointer.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(87)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetJointExist([In()] int MnpNo, out int JointFlg);
        
        /// <summary>
        /// Same (MnpNo, JointFlg) int pair as SpelDoCalib.
        /// </summary>
        [DispIdAttribute(88)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelResetEncoder([In()] int MnpNo, [In()] int JointFlg);
        
        /// <summary>
        /// Two out ints in the order pMaxSize, then pUsedSize. SpelGetPreserveUsage at DispId 275
        /// also returns two ints, maxArea and usage.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(89)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);
        
        /// <summary>
        /// Set and get pair that passes one int by value and reads it back through an out pointer.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(90)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetDisplayDev([In()] int DispDev);
        
        /// <summary>
        /// Reads DispDev back as an int written through a pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(91)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetDisplayDev(out int DispDev);
        
        /// <summary>
        /// Same single-int set and get pattern as the display pair above.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(92)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetConsoleDev([In()] int Console);
        
        /// <summary>
        /// Reads Console back through an out int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(93)]
        int SpelGetConsoleDev(out int Console);
        
        /// <summary>
        /// LangID is the same int that SpelGetErrMsg and SpelSetErrmsgFile take as their language
        /// argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(94)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetLanguage([In()] int LangID);
        
        /// <summary>
        /// Returns LangID through an out int.
        /// </summary>
        [DispIdAttribute(95)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetLanguage(out int LangID);
        
        /// <summary>
        /// Takes a single source path as an in BSTR.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(96)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelLoadCVS([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>
        /// Takes a destination path as an in BSTR and returns only the int retval.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(97)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelBackupSystem([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// CheckFlg is an int passed by value after the path. The interface defines no named
        /// constants for it, so its values come from the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(98)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelRestoreSystem([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] int CheckFlg);
        
        /// <summary>
        /// DispIds jump from 98 to 110. Each GetDefault method from here through DispId 117 takes
        /// MnpNo first; the outputs are either a VARIANT or typed numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(110)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetDefaultArch([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);
        
        /// <summary>
        /// Two doubles written through pointers, with no VARIANT conversion: they arrive as 8-byte
        /// floating-point values exactly as the native side writes them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(111)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetDefaultWeigth([In()] int MnpNo, out double Weight, out double Length);
        
        /// <summary>
        /// Returns Axis as a VARIANT, whose runtime type has to be checked before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(112)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetDefaultXYLim([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);
        
        /// <summary>
        /// Returns Range as a VARIANT for the given MnpNo.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(113)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetDefaultRange([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);
        
        /// <summary>
        /// Returns Step as a VARIANT. SpelGetDefaultMCORDR uses the same parameter name and shape.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(114)]
        int SpelGetDefaultHORDR([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
        
        /// <summary>
        /// Same shape as SpelGetDefaultHORDR at the next DispId.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(115)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetDefaultMCORDR([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
        
        /// <summary>
        /// Two doubles come back through pointers, the same pattern as SpelGetDefaultWeigth.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(116)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetDefaultInertia([In()] int MnpNo, out double Inertia, out double Eccentric);
        
        /// <summary>
        /// The single result comes back as an out int, not a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(117)]
        int SpelGetDefaultOrient([In()] int MnpNo, out int DefOrientFlg);
        
        /// <summary>
        /// DispIds jump to 130. The call takes no arguments, and only the int retval comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(130)]
        int SpelOpenProject();
        
        /// <summary>
        /// No arguments; only the int retval comes back.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(131)]
        int SpelCloseProject();
        
        /// <summary>
        /// Takes no argument, whereas SpelClearProject2 at DispId 330 adds an int Clearflg.
        /// </summary>
        [DispIdAttribute(132)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelClearProject();
        
        /// <summary>
        /// Two out BSTRs, ProjectName and GUID, are each converted to a managed string and freed by
        /// the marshaller.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(133)]
        int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);
        
        /// <summary>
        /// The out bool is marshalled as VARIANT_BOOL by default on a COM interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(134)]
        int SpelIsProjectOpened(out bool Opend);
        
        /// <summary>
        /// RemoteNo crosses as a plain int.
        /// </summary>
        [DispIdAttribute(140)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelRunRemote([In()] int RemoteNo);
        
        /// <summary>
        /// DispIds 141 to 143 take no arguments, so each returns only its int retval.
        /// </summary>
        [DispIdAttribute(141)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelPauseAll();
        
        /// <summary>
        /// No arguments; only the int retval comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(142)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelAbortAll();
        
        /// <summary>
        /// No arguments; only the int retval comes back.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(143)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelContinue();
        
        /// <summary>
        /// resetMethod is a plain int, and the interface defines no named values for it.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(144)]
        int SpelResetController([In()] int resetMethod);
        
        /// <summary>
        /// Enable and disable pair with no arguments on either side.
        /// </summary>
        [DispIdAttribute(145)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelEnableRemoteIO();
        
        /// <summary>
        /// No arguments; only the int retval comes back.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(146)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelDisableRemoteIO();
        
        /// <summary>
        /// Takes Mode and a password BSTR, while SpelGetOprMode returns only Mode, so the password
        /// is never read back through this pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(147)]
        int SpelSetOprMode([In()] int Mode, [In()] [MarshalAs(UnmanagedType.BStr)] string PassWord);
        
        /// <summary>
        /// Returns Mode through an out int.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(148)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetOprMode(out int Mode);
        
        /// <summary>
        /// SpeedFactor crosses as a plain int, and SpelGetSpeedFactor reads it back through an out
        /// int.
        /// </summary>
        [DispIdAttribute(149)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetSpeedFactor([In()] int SpeedFactor);
        
        /// <summary>
        /// Reads SpeedFactor back through an int pointer.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(150)]
        int SpelGetSpeedFactor(out int SpeedFactor);
        
        /// <summary>
        /// The bool has no [In] attribute, but in-only is already the default for a by-value
        /// parameter; it crosses as VARIANT_BOOL.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(151)]
        int SpelSetForcedLowPower(bool ForceLow);
        
        /// <summary>
        /// The out bool is marshalled as VARIANT_BOOL, like ForceLow in the setter.
        /// </summary>
        [DispIdAttribute(152)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetForcedLowPower(out bool ForceLow);
        
        /// <summary>
        /// DispIds 160 to 165 each take a single int TaskNo. Since all six share that signature,
        /// calling the wrong one compiles cleanly.
        /// </summary>
        [DispIdAttribute(160)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelHaltTask([In()] int TaskNo);
        
        /// <summary>
        /// Takes only TaskNo, like the other task methods from 160 to 165.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(161)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelStepintoTask([In()] int TaskNo);
        
        /// <summary>
        /// Takes only TaskNo.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(162)]
        int SpelWalkTask([In()] int TaskNo);
        
        /// <summary>
        /// Takes only TaskNo; SpelResumeAll at 166 takes none.
        /// </summary>
        [DispIdAttribute(163)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelResumeTask([In()] int TaskNo);
        
        /// <summary>
        /// Takes only TaskNo.
        /// </summary>
        [DispIdAttribute(164)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelAbortTask([In()] int TaskNo);
        
        /// <summary>
        /// Takes only TaskNo.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(165)]
        int SpelStepoverTask([In()] int TaskNo);
        
        /// <summary>
        /// No arguments, unlike the per-task methods above it.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(166)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelResumeAll();
        
        /// <summary>
        /// TaskNo goes in by value and InText as a BSTR.
        /// </summary>
        [DispIdAttribute(167)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetInputBuff([In()] int TaskNo, [In()] [MarshalAs(UnmanagedType.BStr)] string InText);
        
        /// <summary>
        /// Takes a function name as a BSTR rather than a TaskNo. There is no out parameter, so the
        /// int retval is the only value that comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(168)]
        int SpelStartTask([In()] [MarshalAs(UnmanagedType.BStr)] string Funcname);
        
        /// <summary>
        /// Three ints, FuncID, Line and Switch, go in that order. They share a type, so the
        /// compiler cannot catch a swap.
        /// </summary>
        [DispIdAttribute(170)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSwitchBP([In()] int FuncID, [In()] int Line, [In()] int Switch);
        
        /// <summary>
        /// No arguments; SpelSwitchBP above takes three.
        /// </summary>
        [DispIdAttribute(171)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelResetBP();
        
        /// <summary>
        /// Status comes back through an out int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(181)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetCmdReady(out int Status);
        
        /// <summary>
        /// Identifies a variable by TaskNo, CallStackID, VarID, Name and a VARIANT Dim, and returns
        /// its value as text. SpelSetLocalVar takes the same five keys and sends the value as text,
        /// so the caller formats and parses any number itself.
        /// </summary>
        [DispIdAttribute(182)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetLocalVar([In()] int TaskNo, [In()] int CallStackID, [In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        
        /// <summary>
        /// Takes the same five keys as SpelGetLocalVar, with Value sent as an in BSTR.
        /// </summary>
        [DispIdAttribute(183)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetLocalVar([In()] int TaskNo, [In()] int CallStackID, [In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// The same variable pattern without TaskNo and CallStackID: VarID, Name and a VARIANT Dim
        /// go in, and the value comes back as text.
        /// </summary>
        [DispIdAttribute(184)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetGlbmodVar([In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        
        /// <summary>
        /// Mirror of SpelGetGlbmodVar, with Value sent as an in BSTR.
        /// </summary>
        [DispIdAttribute(185)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetGlbmodVar([In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// Same key-and-text shape as SpelGetGlbmodVar at its own DispId.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(186)]
        int SpelGetPreserveVar([In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        
        /// <summary>
        /// Same shape as SpelSetGlbmodVar at its own DispId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(187)]
        int SpelSetPreserveVar([In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        /// <summary>
        /// BitNo goes in and BitData comes out, both as plain ints.
        /// </summary>
        [DispIdAttribute(188)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetIoOPort([In()] int BitNo, out int BitData);
        
        /// <summary>
        /// Same int-in, int-out shape as SpelGetIoOPort.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(189)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetIoBit([In()] int BitNo, out int BitData);
        
        /// <summary>
        /// BitNo and BitData both go in as ints; SpelGetIoBit reads the same pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(190)]
        int SpelSetIoBit([In()] int BitNo, [In()] int BitData);
        
        /// <summary>
        /// ByteNo and Count go in, and Value comes back as a VARIANT. A multi-byte read arrives as
        /// whatever the native side packs, which needs a runtime type check before use.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(191)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetIoIN([In()] int ByteNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>
        /// Same (ByteNo, Count, VARIANT out) shape as SpelGetIoIN.
        /// </summary>
        [DispIdAttribute(192)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetIoOUT([In()] int ByteNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>
        /// Writes one ByteData per call; unlike the read side there is no Count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(193)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetIoOUT([In()] int ByteNo, [In()] int ByteData);
        
        /// <summary>
        /// The word-sized counterpart of SpelGetIoIN, taking WordNo and Count and returning a
        /// VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(194)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetIoINW([In()] int WordNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>
        /// Same shape as SpelGetIoINW.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(195)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetIoOUTW([In()] int WordNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>
        /// Writes one WordData per call, with no Count.
        /// </summary>
        [DispIdAttribute(196)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetIoOUTW([In()] int WordNo, [In()] int WordData);
        
        /// <summary>
        /// Two separate VARIANT outputs, InAllData then OutAllData, in that order.
        /// </summary>
        [DispIdAttribute(197)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);
        
        /// <summary>
        /// ByteNum comes back through an out int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(198)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetMemioNum(out int ByteNum);
        
        /// <summary>
        /// BitNo goes in and BitData comes out as ints, the same shape as SpelGetIoBit.
        /// </summary>
        [DispIdAttribute(199)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetMemioBit([In()] int BitNo, out int BitData);
        
        /// <summary>
        /// Both ints go in; this mirrors SpelGetMemioBit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(200)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetMemioBit([In()] int BitNo, [In()] int BitData);
        
        /// <summary>
        /// ByteNo and Count go in, and Value comes back as a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(201)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetMemioByte([In()] int ByteNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>
        /// Writes one ByteData per call, with no Count.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(202)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetMemioByte([In()] int ByteNo, [In()] int ByteData);
        
        /// <summary>
        /// WordNo and Count go in, and Value comes back as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(203)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetMemioWord([In()] int WordNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>
        /// Writes one WordData per call.
        /// </summary>
        [DispIdAttribute(204)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetMemioWord([In()] int WordNo, [In()] int WordData);
        
        /// <summary>
        /// A single VARIANT output, MemIoAllData.
        /// </summary>
        [DispIdAttribute(205)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);
        
        /// <summary>
        /// A single VARIANT output holding task status; SpelGetAllTaskStates2 at 310 has the same
        /// shape.
        /// </summary>
        [DispIdAttribute(206)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
        
        /// <summary>
        /// TaskNo goes in and TaskStatus comes back as a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(207)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetTaskState([In()] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
        
        /// <summary>
        /// A single VARIANT output, ControllerStatus.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(208)]
        int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);
        
        /// <summary>
        /// Returns CallInfo for one TaskNo as a VARIANT. The local-variable methods take a TaskNo
        /// and CallStackID pair.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(209)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetCallstack([In()] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);
        
        /// <summary>
        /// ErrCode and LangID go in, and the message comes back as text. The int retval is a
        /// separate value from ErrCode.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(210)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetErrMsg([In()] int ErrCode, [In()] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);
        
        /// <summary>
        /// DispMode and LocalNo go in. SpelGetCurrPos2 at 322 and SpelContJog and SpelContJog2
        /// share this exact signature, so only the method chosen sets them apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(211)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetCurrPos([In()] int DispMode, [In()] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        
        /// <summary>
        /// Count and varInfoArray arrive as separate outputs. Loops over the array should take
        /// their bound from the array the VARIANT holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(212)]
        int SpelGetLocalVarInfo([In()] int TaskNo, [In()] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        
        /// <summary>
        /// The same count-plus-VARIANT output shape as SpelGetLocalVarInfo, without the task and
        /// call-stack keys.
        /// </summary>
        [DispIdAttribute(213)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        
        /// <summary>
        /// Same shape as SpelGetGlbmodVarInfo at its own DispId.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(214)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        
        /// <summary>
        /// MnpNo crosses as a plain int; SpelGetAccessMnp reads it back through an out int.
        /// </summary>
        [DispIdAttribute(221)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetAccessMnp([In()] int MnpNo);
        
        /// <summary>
        /// Returns MnpNo through an int pointer.
        /// </summary>
        [DispIdAttribute(222)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetAccessMnp(out int MnpNo);
        
        /// <summary>
        /// SpeedLevel crosses as a plain int.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(223)]
        int SpelSetSpeedLevel([In()] int SpeedLevel);
        
        /// <summary>
        /// Returns SpeedLevel through an int pointer.
        /// </summary>
        [DispIdAttribute(224)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetSpeedLevel(out int SpeedLevel);
        
        /// <summary>
        /// JogMode and LocalNo go in as ints, and SpelGetJogMode returns both in the same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(225)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetJogMode([In()] int JogMode, [In()] int LocalNo);
        
        /// <summary>
        /// Two out ints in the order JogMode, LocalNo.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(226)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetJogMode(out int JogMode, out int LocalNo);
        
        /// <summary>
        /// JogRate goes in as a VARIANT. SpelGetJogRate and SpelGetDefaultJogRate at 263 return the
        /// same parameter name as a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(227)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetJogRate([In()] [MarshalAs(UnmanagedType.Struct)] object JogRate);
        
        /// <summary>
        /// Returns JogRate as a VARIANT boxed in object.
        /// </summary>
        [DispIdAttribute(228)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
        
        /// <summary>
        /// MnpNo and PoseNo go in, and the pose data comes back as text. DispIds 230 and 231 are
        /// skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(229)]
        int SpelGetPoseData([In()] int MnpNo, [In()] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);
        
        /// <summary>
        /// Same signature as SpelGetCurrPos; SpelContJog2 at 323 repeats it.
        /// </summary>
        [DispIdAttribute(232)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelContJog([In()] int DispMode, [In()] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        
        /// <summary>
        /// CmdNo and a BSTR Prm go in. SpelAbortAsyncMotion takes nothing, so no per-call handle
        /// exists to target a single motion.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(233)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelAsyncMotion([In()] int CmdNo, [In()] [MarshalAs(UnmanagedType.BStr)] string Prm);
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [DispIdAttribute(234)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelAbortAsyncMotion();
        
        /// <summary>
        /// JogGroup crosses as a plain int.
        /// </summary>
        [DispIdAttribute(235)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetJogRateGrp([In()] int JogGroup);
        
        /// <summary>
        /// Returns JogGroup through an out int.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(236)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetJogRateGrp(out int JogGroup);
        
        /// <summary>
        /// Command text goes in. SpelAbortAsycCmd takes no argument, like the motion pair above.
        /// </summary>
        [DispIdAttribute(240)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelAsyncCmd([In()] [MarshalAs(UnmanagedType.BStr)] string Command);
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(241)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelAbortAsycCmd();
        
        /// <summary>
        /// Name and Size go in; MemID and MemName come out. MemID is the int that MemsyncStop and
        /// MemsyncExec take, so Start has to run first to produce it.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(250)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int MemsyncStart([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);
        
        /// <summary>
        /// Takes the MemID that MemsyncStart produced.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(251)]
        int MemsyncStop([In()] int MemID);
        
        /// <summary>
        /// Direction is a plain int, and the interface names no constants for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(252)]
        int MemsyncExec([In()] int MemID, [In()] int Direction);
        
        /// <summary>
        /// Four out ints in the order Addr, Size, MaxMnp, MaxBox; each is a 32-bit integer.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(253)]
        int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);
        
        /// <summary>
        /// Seven inputs, all int except TrigLevel, which crosses as a 4-byte float. The six int
        /// positions cannot be told apart by the compiler, so their order must follow the
        /// declaration.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(254)]
        int SRCMC_SetOscVxDBuffer([In()] int BufferNo, [In()] int MnpNo, [In()] int SmplNum, [In()] int DataFlg, [In()] int TrigParam, [In()] float TrigLevel, [In()] int PreTrigSmplNumdwAddr);
        
        /// <summary>
        /// BufferNo comes back as an output here, whereas the Release, Check and Cancel methods
        /// take it as an input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(255)]
        int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);
        
        /// <summary>
        /// Takes BufferNo as an input.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(256)]
        int SRCMC_ReleaseOscVxDBuffer([In()] int BufferNo);
        
        /// <summary>
        /// BufferNo goes in; Status, DataNum and Misc come back as out ints in that order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(257)]
        int SRCMC_CheckOscVxDBuffer([In()] int BufferNo, out int Status, out int DataNum, out int Misc);
        
        /// <summary>
        /// Takes BufferNo as an input, like SRCMC_ReleaseOscVxDBuffer.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(258)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SRCMC_CancelOscVxDBuffer([In()] int BufferNo);
        
        /// <summary>
        /// Two ints and a VARIANT SvCmd go in, and SvStat comes back as a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(259)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelLongTimeCmd([In()] int dwMnpID, [In()] int dwBuffNo, [In()] [MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);
        
        /// <summary>
        /// LangID goes in by value and the path as a BSTR.
        /// </summary>
        [DispIdAttribute(260)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetErrmsgFile([In()] int LangID, [In()] [MarshalAs(UnmanagedType.BStr)] string filePath);
        
        /// <summary>
        /// UsbSpeed crosses as a plain int.
        /// </summary>
        [DispIdAttribute(261)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetUsbSpeed([In()] int UsbSpeed);
        
        /// <summary>
        /// Returns UsbSpeed through an int pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(262)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetUsbSpeed(out int UsbSpeed);
        
        /// <summary>
        /// Returns JogRate as a VARIANT, the same name and shape as SpelGetJogRate.
        /// </summary>
        [DispIdAttribute(263)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
        
        /// <summary>
        /// Enable and disable pair with no arguments.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(264)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelEnableOP();
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(265)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelDisableOP();
        
        /// <summary>
        /// TaskNum and TaskStatus2 arrive separately; the 2-suffixed task methods at 310 to 312
        /// return IpTaskStatus instead.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(266)]
        int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);
        
        /// <summary>
        /// BoardNo goes in, and FbusInfo comes back as a VARIANT.
        /// </summary>
        [DispIdAttribute(267)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetFieldbusInfo([In()] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);
        
        /// <summary>
        /// Folder and Filter go in as BSTRs, and Num and Names come out. Names is a VARIANT, so a
        /// caller should take its bound from the returned array rather than from Num alone.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(268)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelEnumFiles([In()] [MarshalAs(UnmanagedType.BStr)] string Folder, [In()] [MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
        
        /// <summary>
        /// Same as SpelEnumFiles without the Filter argument.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(269)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelEnumDirs([In()] [MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
        
        /// <summary>
        /// Type and DataFolder go in, and Effect comes back as an int.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(270)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelInstall([In()] int Type, [In()] [MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);
        
        /// <summary>
        /// saveMode crosses as a plain int.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(271)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetSCSmode([In()] int saveMode);
        
        /// <summary>
        /// Returns saveMode through an int pointer.
        /// </summary>
        [DispIdAttribute(272)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetSCSmode(out int saveMode);
        
        /// <summary>
        /// The bool crosses as VARIANT_BOOL. These two members lack the Spel prefix but sit in the
        /// same vtable, where position, not name, decides which native method runs.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(273)]
        int SetEnableTrace([In()] bool Enable);
        
        /// <summary>
        /// The out bool is marshalled as VARIANT_BOOL.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(274)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetEnableTrace(out bool Enable);
        
        /// <summary>
        /// Two out ints, maxArea then usage; SpelGetPreserveAmount also returns a pair of ints.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(275)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetPreserveUsage(out int maxArea, out int usage);
        
        /// <summary>
        /// The address goes as BSTR text with no managed parsing.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(276)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetGatewayAddress([In()] [MarshalAs(UnmanagedType.BStr)] string IPAddress);
        
        /// <summary>
        /// Returns the address as an out BSTR.
        /// </summary>
        [DispIdAttribute(277)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);
        
        /// <summary>
        /// Only a path crosses, and no managed code checks it before the native call.
        /// </summary>
        [DispIdAttribute(278)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelDeleteFile([In()] [MarshalAs(UnmanagedType.BStr)] string PathName);
        
        /// <summary>
        /// Takes a single folder path as an in BSTR.
        /// </summary>
        [DispIdAttribute(279)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OPSetup([In()] [MarshalAs(UnmanagedType.BStr)] string SrcFolder);
        
        /// <summary>
        /// The version comes back as an int here, whereas SpelGetControllerVer and
        /// SpelGetMinimumGuiVer return text.
        /// </summary>
        [DispIdAttribute(280)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetParserVer(out int lVersion);
        
        /// <summary>
        /// DispIds jump to 300. Setting goes in as a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(300)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetEtherNetIP([In()] [MarshalAs(UnmanagedType.Struct)] object Setting);
        
        /// <summary>
        /// Returns Setting as a VARIANT, the mirror of SpelSetEtherNetIP.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(301)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);
        
        /// <summary>
        /// MnpNo goes in, and the name comes back as an out BSTR.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(302)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetCurrPntFile([In()] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);
        
        /// <summary>
        /// Same signature as SpelSetController and SpelSetController3.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(303)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetController2([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);
        
        /// <summary>
        /// Same signature as SpelGetController and SpelGetController3.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(304)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);
        
        /// <summary>
        /// Returns IpTaskStatus as a VARIANT, the same shape as SpelGetAllTaskStates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(310)]
        int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>
        /// Same (TaskNo, VARIANT out) shape as SpelGetTaskState.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(311)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetTaskState2([In()] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>
        /// Same shape as SpelGetRunningTaskStates, with the VARIANT named IpTaskStatus.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(312)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>
        /// Enable and disable pair with no arguments.
        /// </summary>
        [DispIdAttribute(320)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelEnableEtherConsole();
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(321)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelDisableEtherConsole();
        
        /// <summary>
        /// Identical signature to SpelGetCurrPos at DispId 211.
        /// </summary>
        [DispIdAttribute(322)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetCurrPos2([In()] int DispMode, [In()] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        
        /// <summary>
        /// Identical signature to SpelContJog at DispId 232.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(323)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelContJog2([In()] int DispMode, [In()] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        
        /// <summary>
        /// Adds an int Clearflg, which SpelClearProject lacks.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(330)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelClearProject2([In()] int Clearflg);
        
        /// <summary>
        /// EventFlgs sits between ShareMode and PortNo, so converting a SpelConnectETH call means
        /// inserting an argument, not appending one. All three are int: appending the new value at
        /// the end compiles, but PortNo then lands in EventFlgs and the port receives the flags.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(340)]
        int SpelConnectETH2([In()] [MarshalAs(UnmanagedType.BStr)] string Address, 
                            [In()] int TimeOut, 
                            [In()] int ShareMode, 
                            [In()] int EventFlgs, 
                            [In()] int PortNo, 
                            [Out()] [MarshalAs(UnmanagedType.BStr)] out string ControllerName, 
                            [Out()] [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>
        /// EventFlgs follows ShareMode; otherwise the parameters and the two out strings match
        /// SpelConnectUSB.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(341)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelConnectUSB2([In()] int TimeOut, 
                            [In()] int ShareMode, 
                            [In()] int EventFlgs, 
                            [Out()] [MarshalAs(UnmanagedType.BStr)] out string ControllerName, 
                            [Out()] [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>
        /// Void like SpelDisconnect, so failures surface only as exceptions.
        /// </summary>
        [DispIdAttribute(342)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        void SpelDisconnect2();
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [DispIdAttribute(343)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelResetVirtualController();
        
        /// <summary>
        /// Same VARIANT-in signature as SpelSetController and SpelSetController2.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(344)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetController3([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);
        
        /// <summary>
        /// Same VARIANT-out signature as SpelGetController and SpelGetController2.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(345)]
        int SpelGetController3([MarshalAs(UnmanagedType.Struct)] out object Flags);
        
        /// <summary>
        /// Setting goes in as a VARIANT.
        /// </summary>
        [DispIdAttribute(346)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSetVirtualController([In()] [MarshalAs(UnmanagedType.Struct)] object Setting);
        
        /// <summary>
        /// Returns Setting as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(347)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetVirtualController([MarshalAs(UnmanagedType.Struct)] out object Setting);
        
        /// <summary>
        /// Takes MnpNo and one name string, where SpelSetManipulator takes three strings plus
        /// IgnoreAmp.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(348)]
        int SpelUpdateUserManipulatorName([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpName);
        
        /// <summary>
        /// Takes MnpNo and one serial string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(349)]
        int SpelUpdateManipulatorSirialNo([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpSirialNo);
        
        /// <summary>
        /// Returns a single VARIANT, MnpData, instead of the three strings and Type that
        /// SpelGetManipulator writes to separate outputs.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(350)]
        int SpelGetManipulator2([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);
        
        /// <summary>
        /// BoardNo goes in by value and Setting as a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(351)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSetProfiNetS([In()] int BoardNo, [In()] [MarshalAs(UnmanagedType.Struct)] object Setting);
        
        /// <summary>
        /// BoardNo goes in, and Setting comes back as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(352)]
        int SpelGetProfiNetS([In()] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);
        
        /// <summary>
        /// UseFlag is a plain int rather than a bool, so it crosses without VARIANT_BOOL
        /// conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(353)]
        int SpelSetSimulator([In()] int UseFlag);
        
        /// <summary>
        /// Returns UseFlag through an out int.
        /// </summary>
        [DispIdAttribute(354)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelGetSimulator(out int UseFlag);
        
        /// <summary>
        /// Returns text through an out BSTR, the same pattern as SpelGetMinimumGuiVer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(355)]
        int SpelGetMinimumSimulatorVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        
        /// <summary>
        /// Several SpelSimGet methods from here take MnpNo followed by an int number and return a
        /// VARIANT; this one takes ToolNo.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(360)]
        int SpelSimGetToolValue([In()] int MnpNo, [In()] int ToolNo, [MarshalAs(UnmanagedType.Struct)] out object ToolValue);
        
        /// <summary>
        /// Takes LocalNo as the index and returns a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(361)]
        int SpelSimGetLocalValue([In()] int MnpNo, [In()] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object LocalValue);
        
        /// <summary>
        /// Takes BoxNo as the index and returns a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(362)]
        int SpelSimGetBoxValue([In()] int MnpNo, [In()] int BoxNo, [MarshalAs(UnmanagedType.Struct)] out object BoxValue);
        
        /// <summary>
        /// Takes PlaneNo as the index and returns a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(363)]
        int SpelSimGetPlaneValue([In()] int MnpNo, [In()] int PlaneNo, [MarshalAs(UnmanagedType.Struct)] out object PlaneValue);
        
        /// <summary>
        /// Returns ToolNo as an int, the same name that SpelSimGetToolValue takes as input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(364)]
        int SpelSimGetCurrentTool([In()] int MnpNo, out int ToolNo);
        
        /// <summary>
        /// Returns LocalNo as an int, the name SpelSimGetLocalValue takes as input.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(365)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSimGetCurrentLocal([In()] int MnpNo, out int LocalNo);
        
        /// <summary>
        /// Takes PalletNo as the index and returns a VARIANT.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(366)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSimGetPalletValue([In()] int MnpNo, [In()] int PalletNo, [MarshalAs(UnmanagedType.Struct)] out object PalletValue);
        
        /// <summary>
        /// Five ints, MnpNo, PalletNo, StartX, StartY and PoseNum, go in that order before the
        /// VARIANT out. The compiler cannot catch any of them being passed out of place.
        /// </summary>
        [DispIdAttribute(367)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSimGetPalletPoint([In()] int MnpNo, [In()] int PalletNo, [In()] int StartX, [In()] int StartY, [In()] int PoseNum, [MarshalAs(UnmanagedType.Struct)] out object PoseData);
        
        /// <summary>
        /// Takes PalletVisible as an int, not the VARIANT that SpelSimGetPalletValue returns, so
        /// the set and get sides carry different types.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(368)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSimSetPalletValue([In()] int MnpNo, [In()] int PalletNo, [In()] int PalletVisible);
        
        /// <summary>
        /// JntValue goes in as a VARIANT built from the runtime type of the object passed.
        /// </summary>
        [DispIdAttribute(370)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSimSetJointValue([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object JntValue);
        
        /// <summary>
        /// MnpNo and JointNo are both plain ints.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(371)]
        int SpelSimSetCollisionDetection([In()] int MnpNo, [In()] int JointNo);
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(372)]
        int SpelSimResetTaktTime();
        
        /// <summary>
        /// Takes a single file name as an in BSTR; SpelSimResetPlaybackFile takes none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(373)]
        int SpelSimSetPlaybackFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [DispIdAttribute(374)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSimResetPlaybackFile();
        
        /// <summary>
        /// RecordMode crosses as a plain int.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(375)]
        int SpelSimSetPlaybackRecord([In()] int RecordMode);
        
        /// <summary>
        /// Returns RecordMode through an out int.
        /// </summary>
        [DispIdAttribute(376)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSimGetPlaybackRecord(out int RecordMode);
        
        /// <summary>
        /// A path goes in with three VARIANT inputs. Each VARIANT is built from the runtime type of
        /// the object passed, so a null object goes across as VT_EMPTY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(377)]
        int SpelSimCreateBackupFile([In()] [MarshalAs(UnmanagedType.BStr)] string filePath, 
                                    [In()] [MarshalAs(UnmanagedType.Struct)] object BuckupInfo, 
                                    [In()] [MarshalAs(UnmanagedType.Struct)] object PrjFile, 
                                    [In()] [MarshalAs(UnmanagedType.Struct)] object PcFile);
        
        /// <summary>
        /// DispIds jump to 380. The call has the same single-path shape as SpelImportOS at DispId
        /// 20.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(380)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelImportLynxOS([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>
        /// Same shape as SpelExportOS at its own DispId.
        /// </summary>
        [DispIdAttribute(381)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelExportLynxOS([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// Same single-path shape as SpelImportMTR.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(382)]
        int SpelImportLynxMTR([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>
        /// MnpNo comes before the path, like SpelExportMTR.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(383)]
        int SpelExportLynxMTR([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// Returns CtrlType through an out int.
        /// </summary>
        [DispIdAttribute(384)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelGetControllerType(out int CtrlType);
        
        /// <summary>
        /// Three ints go in and scHandle comes out. That handle is the first argument of each
        /// SpelSC method from DispId 401 to 409.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(400)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSCSocket([In()] int scAddrFamily, [In()] int scType, [In()] int scProtocol, out int scHandle);
        
        /// <summary>
        /// Takes the scHandle from SpelSCSocket, the address as text and the port as an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(401)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSCConnect([In()] int scHandle, [In()] [MarshalAs(UnmanagedType.BStr)] string scAddress, [In()] int scPortNo);
        
        /// <summary>
        /// Takes the scHandle from SpelSCSocket.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(402)]
        int SpelSCClose([In()] int scHandle);
        
        /// <summary>
        /// The out bool crosses as VARIANT_BOOL, unlike the IsConnected property at the top, which
        /// is an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(403)]
        int SpelSCIsConnected([In()] int scHandle, out bool scConnected);
        
        /// <summary>
        /// scHandle and a timeout, both plain ints.
        /// </summary>
        [DispIdAttribute(404)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSCSetSendTimeout([In()] int scHandle, [In()] int scTimeOut);
        
        /// <summary>
        /// Same (scHandle, scTimeOut) shape as SpelSCSetSendTimeout.
        /// </summary>
        [DispIdAttribute(405)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSCSetRecvTimeout([In()] int scHandle, [In()] int scTimeOut);
        
        /// <summary>
        /// scHandle and scSize, both plain ints.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(406)]
        int SpelSCSetSendBufferSize([In()] int scHandle, [In()] int scSize);
        
        /// <summary>
        /// Same shape as SpelSCSetSendBufferSize.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(407)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSCSetRecvBufferSize([In()] int scHandle, [In()] int scSize);
        
        /// <summary>
        /// scSize is passed separately from the VARIANT scData, and the marshaller does not compare
        /// them. The caller keeps scSize consistent with the data it sends.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(408)]
        int SpelSCSend([In()] int scHandle, [In()] int scFlags, [In()] int scSize, [In()] [MarshalAs(UnmanagedType.Struct)] object scData);
        
        /// <summary>
        /// scData is [In, Out] by ref: the caller's object goes in as a VARIANT, and whatever the
        /// native side leaves in that VARIANT is converted back into the caller's variable. Read
        /// the received data from scData after the call rather than from an array held before it.
        /// scBytesRecvd reports a count separately, and nothing on the managed side checks scOffset
        /// or scSize against the data.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [DispIdAttribute(409)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SpelSCReceive([In()] int scHandle, [In()] int scFlags, [In()] int scSize, [In()] int scOffset, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object scData, out int scBytesRecvd);
        
        /// <summary>
        /// No arguments.
        /// </summary>
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(410)]
        int SpelSCInit();
        
        /// <summary>
        /// No arguments. Like SpelSCInit, it takes no scHandle, so its signature does not tie it to
        /// any one handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispIdAttribute(411)]
        [TypeLibFuncAttribute(((short)(TypeLibFuncFlags.FHidden)))]
        int SpelSCTerminate();
    }
}
