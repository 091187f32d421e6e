/*
 * Declares the managed view of a dual COM interface, identified by the GUID below, through which
 * the program calls a native COM object. No member has a managed body: each is an InternalCall
 * that the runtime's COM interop layer forwards to the native object, either through its vtable
 * or, for late-bound callers, through IDispatch by DispId. Data goes out as BSTR strings, as
 * VARIANTs built from object arguments, and as plain ints, doubles, one float and
 * VARIANT_BOOL-marshaled bools, and it comes back through out parameters and the int result.
 * Because PreserveSig is never set, that int is the native [out, retval] value, and a failing
 * HRESULT surfaces as a managed exception rather than as a return code. Several members return
 * numbers such as MemID, scHandle and BufferNo that other members take as input, so those calls
 * follow the one that produced the value. The interface keeps no state of its own.
 */
namespace WBPROXYLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport marks the type as defined in COM, and the GUID is the IID requested through
    /// QueryInterface when a COM object is cast to this interface. There is no InterfaceType
    /// attribute, so the runtime treats the interface as dual: the declared members take vtable
    /// slots after the seven used by IUnknown and IDispatch, in declaration order. The TypeLibType
    /// flags only describe the interface to type-library tools and do not change how calls are
    /// made.
    /// </summary>
    [Guid("9F01C08F-31B8-4F2B-A48C-8D4FBAB36E40"), ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden)]
    public interface IWBPController12 : IWBPController11
    {
        /// <summary>
        /// Members inherited from IWBPController11 get no slots in this vtable, because a ComImport
        /// interface lays out only what it declares itself. That makes declaration order the binary
        /// contract. Address is first, so its getter sits in slot 7 when counting from 0, and
        /// reordering, inserting or removing any member below shifts every later slot. The BStr
        /// return is converted to a managed string, and the marshaler frees the native copy.
        /// </summary>
        [DispId(1)]
        string Address { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The getter returns a plain int rather than a bool, so callers compare the value
        /// themselves; nothing here fixes what particular values mean. It takes slot 8, directly
        /// after the Address getter.
        /// </summary>
        [DispId(2)]
        int IsConnected { [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(2)] get; }

        /// <summary>
        /// Address, TimeOut, ShareMode and PortNo are passed by value. ControllerName and
        /// MacAddress are BSTRs written by the native side and converted to managed strings when
        /// the call returns, so they only hold results after a normal return. DispId jumps from 2
        /// to 10 here, which leaves 3 through 9 unused among the members declared in this
        /// interface.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelConnectETH([In, MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// The outputs are the same as SpelConnectETH's but there is no address or port, so either
        /// connect call returns ControllerName and MacAddress in the same shape.
        /// </summary>
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// The method is declared void, so there is no retval. The HRESULT is still checked,
        /// though, and a failure throws, so code that calls this during cleanup must be ready for
        /// an exception.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void SpelDisconnect();
        /// <summary>
        /// The only input is one BSTR path and the result is the int. As for every member here,
        /// that int is what the native method writes into its retval, not the HRESULT itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(20)]
        int SpelImportOS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        /// <summary>
        /// DispId(0x15) is 21, directly after the 20 above. The file mixes decimal and hex forms,
        /// so convert before checking the sequence: for example 0x1d is 29 and is followed by 30 at
        /// SpelGetIPAddress.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        int SpelExportOS([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Version comes back as an out BSTR, as it does from SpelGetMinimumGuiVer below, so
        /// comparing the two is string work left to the caller.
        /// </summary>
        [DispId(0x16), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        /// <summary>
        /// SpelSetControllerName and SpelGetControllerName are a matched pair on 0x18 and 0x19 (24
        /// and 25). The setter's [In] BSTR and the getter's out BSTR carry the same string, so a
        /// value read back can be passed straight to the setter.
        /// </summary>
        [DispId(0x18), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetControllerName([In, MarshalAs(UnmanagedType.BStr)] string ControllerName);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x19), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// SpelSetSerialNo and SpelGetSerialNo follow the same pattern on 0x1b and 0x1c (27 and
        /// 28): one BSTR in for the setter and one out for the getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetSerialNo([In, MarshalAs(UnmanagedType.BStr)] string SerialNo);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c)]
        int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);
        /// <summary>
        /// Three values go in one call: IPAddress and NetMask as BSTRs and Port as an int.
        /// SpelGetIPAddress at DispId 30 returns the same three through out parameters, so after a
        /// write the values read back can be compared field by field.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d)]
        int SpelSetIPAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress, [In, MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);
        [DispId(30), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSaveCurrStatus([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. strDateTime can
        /// therefore hold any value convertible to a VARIANT, for example a string or a DateTime,
        /// which becomes VT_DATE. The declaration does not restrict the type; the native side
        /// decides what it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x20), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetDate([In, MarshalAs(UnmanagedType.Struct)] object strDateTime);
        /// <summary>
        /// The out VARIANT becomes a managed object on return, so the caller must check its runtime
        /// type before using it. A VT_BSTR arrives as a string and a VT_DATE as a DateTime.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x21), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);
        /// <summary>
        /// PassID selects which entry is affected. SpelGetPassWord and SpelClearPassWord take the
        /// same int, so all three calls must use the numbering that the native object defines. The
        /// password itself is an ordinary BSTR that the marshaler allocates for the call and frees
        /// afterwards.
        /// </summary>
        [DispId(0x22), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetPassWord([In] int PassID, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x23), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPassWord([In] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);
        [DispId(0x24), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelClearPassWord([In] int PassID);
        /// <summary>
        /// AmpID comes back as an object wrapping a VARIANT. If the native side returns a
        /// SAFEARRAY, the marshaler turns it into a managed array whose element type follows the
        /// VARIANT element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x25)]
        int SpelGetMotorAmp([In] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);
        /// <summary>
        /// OptionNum is returned alongside SlotInfo, but the declaration does not tie the count to
        /// the array. Bound any loop over SlotInfo by the array's own length.
        /// </summary>
        [DispId(0x26), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x27)]
        int SpelGetFileInfomation([In, MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);
        /// <summary>
        /// SpelSetSWOptions takes OptionNum with a VARIANT SwInfo, and SpelGetSWOptions at 0x29
        /// (41) returns the same pair, so values read back have the declared types the setter
        /// expects.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(40)]
        int SpelSetSWOptions([In] int OptionNum, [In, MarshalAs(UnmanagedType.Struct)] object SwInfo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x29), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);
        /// <summary>
        /// MustRestart is a bool with no MarshalAs, which COM interop marshals as a 2-byte
        /// VARIANT_BOOL. On the native side -1 means true and 0 means false; coming back, 0 becomes
        /// false and any other value becomes true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x2a)]
        int SpelImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
        [DispId(0x2b), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// This has exactly the signature of SpelImportFile but sits at DispId 0x2c (44) instead of
        /// 0x2a (42). The two differ only in which native entry they reach, so swapping their order
        /// in the declaration would swap their vtable slots without any compile error.
        /// </summary>
        [DispId(0x2c), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelForcedImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportErrHistFile([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Three int selectors are passed by value ahead of the single out VARIANT, and the call
        /// never changes them. IoInfo alone carries the result.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);
        /// <summary>
        /// DispId jumps here from 0x2e (46) to 0x3d (61). A member added in that range must use the
        /// ID the native type library gives it, not just the next free number.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
        /// <summary>
        /// IgnoreAmp is an int here but a bool in SpelEnumRobotTypes, so the two marshal
        /// differently. The int goes as given, while bool true becomes VARIANT_BOOL -1; note that
        /// Convert.ToInt32(true) is 1, not -1.
        /// </summary>
        [DispId(0x3e), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetManipulator([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In, MarshalAs(UnmanagedType.BStr)] string MnpName, [In, MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp);
        /// <summary>
        /// This returns the three strings SpelSetManipulator takes, plus an int Type that the
        /// setter has no parameter for. A read-modify-write round trip therefore cannot set Type.
        /// </summary>
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetManipulator([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);
        [DispId(0x40), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelRemManipulator([In] int MnpNo);
        /// <summary>
        /// SpelImportMTR takes only a path, while SpelExportMTR also takes MnpNo, first. Keep this
        /// asymmetry exactly as declared, because positional arguments map straight onto the native
        /// parameters.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x41)]
        int SpelImportMTR([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [DispId(0x42), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportMTR([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// MnpNum is a plain int written by the native side. Nothing here says whether the MnpNo
        /// values taken elsewhere start at 0 or at 1 relative to this count.
        /// </summary>
        [DispId(0x43), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMnpNum(out int MnpNum);
        /// <summary>
        /// KeepPose is passed with MnpNo and PoseNo in one call. SpelGetPoseNum returns only
        /// PoseNo, so KeepPose cannot be read back through this interface.
        /// </summary>
        [DispId(0x44), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x45)]
        int SpelGetPoseNum([In] int MnpNo, out int PoseNo);
        /// <summary>
        /// SpelSetController and SpelGetController exchange one VARIANT, Flags. The later pairs
        /// numbered 2, 3 and 4 keep the same shape at their own DispIds (0x12f, 0x158 and 480), so
        /// each pair has to be given the contents its own native method expects.
        /// </summary>
        [DispId(70), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController([In, MarshalAs(UnmanagedType.Struct)] object Flags);
        [DispId(0x47), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// The set forms take a VARIANT by value and the get forms return one. In_No and Out_No
        /// read through SpelGetRemoteIn and SpelGetRemoteOut therefore have the declared type of
        /// the matching setter's argument.
        /// </summary>
        [DispId(0x48), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetRemoteIn([In, MarshalAs(UnmanagedType.Struct)] object In_No);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x49), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetRemoteOut([In, MarshalAs(UnmanagedType.Struct)] object Out_No);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x4a), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4b), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);
        /// <summary>
        /// RemoteDefID is an int selector passed by value, and the output has the same name and
        /// VARIANT type as the SpelGetRemoteIn output. SpelGetRemoteOutDef mirrors this for
        /// outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x4c)]
        int SpelGetRemoteInDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4d), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetRemoteOutDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);
        /// <summary>
        /// The path comes first and MnpNo second, the reverse of SpelExportMTR. Positional calls
        /// must follow each declaration separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x4e), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelLoadMpd([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x4f), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSaveMpd([In, MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo);
        /// <summary>
        /// DoJoint is a VARIANT, while SpelDoCalib just below takes JointFlg as an int, so these
        /// two calls take their joint argument in different shapes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(80)]
        int SpelDoMCORG([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object DoJoint);
        [DispId(0x51), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDoCalib([In] int MnpNo, [In] int JointFlg);
        /// <summary>
        /// JointPls goes in as a VARIANT for the setters and comes out as one from the getters, on
        /// 0x52 through 0x55 (82 to 85). When it arrives as a SAFEARRAY the managed side sees an
        /// array, and its length is whatever the native side sends.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x52)]
        int SpelSetHOFS([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x53)]
        int SpelGetHOFS([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x54), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetCalpls([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls);
        [DispId(0x55), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCalpls([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
        /// <summary>
        /// SpelGetJointExist returns JointFlg as the same int type that SpelSetJointExist and
        /// SpelResetEncoder take, so a value read from the getter can be passed to either without
        /// conversion.
        /// </summary>
        [DispId(0x56), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJointExist([In] int MnpNo, [In] int JointFlg);
        [DispId(0x57), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJointExist([In] int MnpNo, out int JointFlg);
        [DispId(0x58), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetEncoder([In] int MnpNo, [In] int JointFlg);
        /// <summary>
        /// Both ints come back from one round trip. SpelGetPreserveUsage at 0x113 (275) has the
        /// same two-out-int shape under different parameter names.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x59), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);
        /// <summary>
        /// Each Set/Get pair from 90 to 0x5f (95) moves a single int: the setter takes it by value
        /// and the getter returns it through an out int.
        /// </summary>
        [DispId(90), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetDisplayDev([In] int DispDev);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x5b), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDisplayDev(out int DispDev);
        [DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetConsoleDev([In] int Console);
        [DispId(0x5d), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetConsoleDev(out int Console);
        /// <summary>
        /// LangID is the same int type that SpelGetErrMsg and SpelSetErrmsgFile take, so a value
        /// returned by SpelGetLanguage can be passed to either.
        /// </summary>
        [DispId(0x5e), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetLanguage([In] int LangID);
        [DispId(0x5f), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetLanguage(out int LangID);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x60), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelLoadCVS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [DispId(0x61), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelBackupSystem([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// CheckFlg is a plain int passed after the path. SpelBackupSystem just above takes only a
        /// path, so the two calls are not symmetric in their arguments.
        /// </summary>
        [DispId(0x62), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelRestoreSystem([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);
        /// <summary>
        /// DispId jumps from 0x62 (98) to 110 (0x6e). The default getters from here to 0x75 (117)
        /// each take MnpNo first and return one VARIANT or fixed-size numbers.
        /// </summary>
        [DispId(110), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultArch([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);
        /// <summary>
        /// Weight and Length come back as 8-byte doubles through out parameters. Unlike the VARIANT
        /// outputs, they need no runtime type check before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6f), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultWeigth([In] int MnpNo, out double Weight, out double Length);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x70)]
        int SpelGetDefaultXYLim([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);
        [DispId(0x71), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultRange([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x72)]
        int SpelGetDefaultHORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x73)]
        int SpelGetDefaultMCORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
        /// <summary>
        /// Inertia and Eccentric are returned as doubles in one call, in the same two-double
        /// pattern as SpelGetDefaultWeigth.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x74), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultInertia([In] int MnpNo, out double Inertia, out double Eccentric);
        /// <summary>
        /// DefOrientFlg is returned as a plain int rather than a VARIANT, unlike most of the
        /// default getters before it.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x75), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultOrient([In] int MnpNo, out int DefOrientFlg);
        /// <summary>
        /// The project calls from 130 (0x82) to 0x86 (134) take no input except the out parameters
        /// of the two getters, so they act on whatever project the native object currently holds.
        /// </summary>
        [DispId(130), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelOpenProject();
        [DispId(0x83), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelCloseProject();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x84), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelClearProject();
        /// <summary>
        /// Two BSTRs are returned together. GUID here is only a string output parameter; it has
        /// nothing to do with the interface's own Guid attribute.
        /// </summary>
        [DispId(0x85), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);
        /// <summary>
        /// Opend is an out bool, marshaled as VARIANT_BOOL and separate from the int retval, so a
        /// call can return normally while reporting false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x86), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelIsProjectOpened(out bool Opend);
        /// <summary>
        /// The run, pause, abort and continue members from 140 to 0x8f (143) take at most one int,
        /// so all their effects happen on the native side, with no data coming back apart from the
        /// int result.
        /// </summary>
        [DispId(140), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelRunRemote([In] int RemoteNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8d), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelPauseAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8e), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelAbortAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x8f), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelContinue();
        [DispId(0x90), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetController([In] int resetMethod);
        [DispId(0x91), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableRemoteIO();
        [DispId(0x92), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelDisableRemoteIO();
        /// <summary>
        /// Mode and PassWord are passed together in one call, while SpelGetOprMode returns only
        /// Mode. The password cannot be read back through this pair.
        /// </summary>
        [DispId(0x93), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetOprMode([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x94), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetOprMode(out int Mode);
        [DispId(0x95), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSpeedFactor([In] int SpeedFactor);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(150)]
        int SpelGetSpeedFactor(out int SpeedFactor);
        /// <summary>
        /// ForceLow has neither [In] nor MarshalAs, but it still marshals as a by-value
        /// VARIANT_BOOL. The [In] on other by-value parameters does not change how they marshal
        /// either.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x97)]
        int SpelSetForcedLowPower(bool ForceLow);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x98)]
        int SpelGetForcedLowPower(out bool ForceLow);
        /// <summary>
        /// The task members from 160 (0xa0) to 0xa5 (165) each take one TaskNo by value.
        /// SpelResumeAll at 0xa6 (166) takes none.
        /// </summary>
        [DispId(160), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelHaltTask([In] int TaskNo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xa1)]
        int SpelStepintoTask([In] int TaskNo);
        [DispId(0xa2), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelWalkTask([In] int TaskNo);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xa3)]
        int SpelResumeTask([In] int TaskNo);
        [DispId(0xa4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortTask([In] int TaskNo);
        [DispId(0xa5), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelStepoverTask([In] int TaskNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa6), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelResumeAll();
        /// <summary>
        /// TaskNo and InText go together, so the text is directed to one task per call.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xa7)]
        int SpelSetInputBuff([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string InText);
        /// <summary>
        /// Funcname is the only input, so the call identifies what to start by name alone.
        /// SpelStartGUITask further down adds an ID, parameters and a type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa8), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelStartTask([In, MarshalAs(UnmanagedType.BStr)] string Funcname);
        /// <summary>
        /// All three arguments are ints, and Switch is one of them, not a bool, so any on/off value
        /// is whatever int the native side accepts. SpelResetBP next takes no arguments.
        /// </summary>
        [DispId(170), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xab), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelResetBP();
        /// <summary>
        /// DispId jumps from 0xab (171) to 0xb5 (181). Status is returned as a plain int.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xb5), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCmdReady(out int Status);
        /// <summary>
        /// Name goes in as a BSTR and Dim as a VARIANT, while Value is a string in each of the six
        /// variable getters and setters. Numeric variables therefore cross the boundary as text
        /// that the caller formats or parses.
        /// </summary>
        [DispId(0xb6), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        /// <summary>
        /// The local-variable pair also takes TaskNo and CallStackID, which are the same ints
        /// SpelGetLocalVarInfo takes at 0xd4. The global and preserve pairs below take only VarID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xb7), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(0xb8), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xb9), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xba)]
        int SpelGetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        [DispId(0xbb), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// The bit reads take BitNo and return BitData as an out int. SpelSetIoBit at 190 takes
        /// both by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xbc)]
        int SpelGetIoOPort([In] int BitNo, out int BitData);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xbd)]
        int SpelGetIoBit([In] int BitNo, out int BitData);
        [DispId(190), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoBit([In] int BitNo, [In] int BitData);
        /// <summary>
        /// Reads take a starting ByteNo or WordNo plus a Count and return a VARIANT, while each
        /// write takes a single int value. The byte forms sit at 0xbf to 0xc1 and the word forms at
        /// 0xc2 to 0xc4.
        /// </summary>
        [DispId(0xbf), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoIN([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [DispId(0xc0), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetIoOUT([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xc1), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetIoOUT([In] int ByteNo, [In] int ByteData);
        [DispId(0xc2), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetIoINW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [DispId(0xc3), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoOUTW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [DispId(0xc4), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoOUTW([In] int WordNo, [In] int WordData);
        /// <summary>
        /// InAllData and OutAllData come back as two VARIANTs from one call rather than from two
        /// separate reads.
        /// </summary>
        [DispId(0xc5), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);
        /// <summary>
        /// ByteNum is returned as a plain int. The Memio bit, byte and word members that follow
        /// repeat the pattern of the IO members above, reads with Count and an out VARIANT and
        /// writes with a single int, at 0xc7 to 0xcc.
        /// </summary>
        [DispId(0xc6), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioNum(out int ByteNum);
        [DispId(0xc7), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetMemioBit([In] int BitNo, out int BitData);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(200)]
        int SpelSetMemioBit([In] int BitNo, [In] int BitData);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xc9), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioByte([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [DispId(0xca), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetMemioByte([In] int ByteNo, [In] int ByteData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcb), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetMemioWord([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetMemioWord([In] int WordNo, [In] int WordData);
        /// <summary>
        /// The whole Memio area comes back in one VARIANT, in contrast to the ranged reads above
        /// that take a start and a Count.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);
        /// <summary>
        /// SpelGetAllTaskStates returns one VARIANT for all tasks, and SpelGetTaskState returns one
        /// for a single TaskNo. The numbered variants at 0x136 and 430 keep these shapes with a
        /// differently named output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xce)]
        int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xcf)]
        int SpelGetTaskState([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xd0)]
        int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);
        /// <summary>
        /// CallInfo is returned for one TaskNo as a VARIANT, separate from the CallStackID ints the
        /// local-variable members take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd1), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetCallstack([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);
        /// <summary>
        /// ErrCode and LangID are both plain ints passed by value, and ErrMsg comes back as an out
        /// BSTR. SpelSetErrmsgFile at 260 takes the same LangID type with a file path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(210)]
        int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);
        /// <summary>
        /// DispMode and LocalNo are passed by value and PositionInfo comes back as a VARIANT.
        /// SpelGetCurrPos2, SpelContJog, SpelContJog2 and SpelGetRealPos repeat this exact
        /// three-parameter shape.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xd3), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// Count and varInfoArray come back together, as they do from the global and preserve
        /// variants at 0xd5 and 0xd6, but the declaration does not tie the count to the array
        /// length.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xd4)]
        int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd5), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        [DispId(0xd6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        /// <summary>
        /// DispId jumps from 0xd6 (214) to 0xdd (221). MnpNo is set and read as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetAccessMnp([In] int MnpNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xde), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetAccessMnp(out int MnpNo);
        [DispId(0xdf), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetSpeedLevel([In] int SpeedLevel);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xe0), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSpeedLevel(out int SpeedLevel);
        /// <summary>
        /// SpelSetJogMode takes JogMode and LocalNo together, and SpelGetJogMode returns both, so
        /// in this interface LocalNo is always set alongside a mode.
        /// </summary>
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetJogMode([In] int JogMode, [In] int LocalNo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xe2)]
        int SpelGetJogMode(out int JogMode, out int LocalNo);
        /// <summary>
        /// JogRate goes in and comes out as a VARIANT. SpelGetDefaultJogRate at 0x107 returns a
        /// value of the same declared type.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xe3)]
        int SpelSetJogRate([In, MarshalAs(UnmanagedType.Struct)] object JogRate);
        [DispId(0xe4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
        /// <summary>
        /// PoseData comes back as a BSTR rather than a VARIANT, so a pose arrives here as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xe5)]
        int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xe8)]
        int SpelContJog([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// CmdNo is an int and Prm a BSTR. SpelAbortAsyncMotion next takes no arguments, so it does
        /// not name which motion it targets.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xe9)]
        int SpelAsyncMotion([In] int CmdNo, [In, MarshalAs(UnmanagedType.BStr)] string Prm);
        [DispId(0xea), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAsyncMotion();
        /// <summary>
        /// JogGroup is one int each way. The getter returns it through an out parameter, while
        /// SpelGetJogRate above returns a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xeb), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetJogRateGrp([In] int JogGroup);
        [DispId(0xec), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetJogRateGrp(out int JogGroup);
        /// <summary>
        /// Command is a single BSTR. SpelAbortAsycCmd at 0xf1 (241) takes no arguments.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(240), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAsyncCmd([In, MarshalAs(UnmanagedType.BStr)] string Command);
        [DispId(0xf1), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAsycCmd();
        /// <summary>
        /// Name and Size go in, and MemID and MemName come back. MemID is the int that MemsyncStop
        /// and MemsyncExec take, so a caller must keep it from this call to use with them.
        /// </summary>
        [DispId(0xfa), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int MemsyncStart([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);
        [DispId(0xfb), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int MemsyncStop([In] int MemID);
        /// <summary>
        /// Direction is a plain int passed with the MemID from MemsyncStart. The declaration does
        /// not limit its values.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0xfc)]
        int MemsyncExec([In] int MemID, [In] int Direction);
        /// <summary>
        /// Four ints come back from one call. Addr is declared as a 32-bit int like every other int
        /// parameter here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfd), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);
        /// <summary>
        /// There are seven by-value arguments in a fixed order. TrigLevel is the only float in the
        /// interface and is sent as a 4-byte single, so a C# caller holding a double needs an
        /// explicit cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfe), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr);
        /// <summary>
        /// BufferNo comes out of this call and is the int that SRCMC_ReleaseOscVxDBuffer,
        /// SRCMC_CheckOscVxDBuffer and SRCMC_CancelOscVxDBuffer take.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0xff), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);
        [DispId(0x100), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo);
        /// <summary>
        /// Status, DataNum and Misc are plain ints written in one call; their meanings are set on
        /// the native side.
        /// </summary>
        [DispId(0x101), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_CheckOscVxDBuffer([In] int BufferNo, out int Status, out int DataNum, out int Misc);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x102)]
        int SRCMC_CancelOscVxDBuffer([In] int BufferNo);
        /// <summary>
        /// dwMnpID and dwBuffNo are ints passed by value, SvCmd goes in as a VARIANT and SvStat
        /// comes back as one.
        /// </summary>
        [DispId(0x103), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In, MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(260)]
        int SpelSetErrmsgFile([In] int LangID, [In, MarshalAs(UnmanagedType.BStr)] string filePath);
        /// <summary>
        /// UsbSpeed is one int each way: in by value for the setter at 0x105 and out for the getter
        /// at 0x106.
        /// </summary>
        [DispId(0x105), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetUsbSpeed([In] int UsbSpeed);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x106), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetUsbSpeed(out int UsbSpeed);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x107), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
        /// <summary>
        /// SpelEnableOP and SpelDisableOP take no arguments, so all of their effect is on the
        /// native side.
        /// </summary>
        [DispId(0x108), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableOP();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x109)]
        int SpelDisableOP();
        /// <summary>
        /// TaskNum and TaskStatus2 come back together. The variants at 0x138 and 0x1b0 keep the
        /// count-plus-VARIANT shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x10a)]
        int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x10b), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetFieldbusInfo([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);
        /// <summary>
        /// Folder and Filter go in, and Num and Names come back. SpelEnumDirs next drops Filter but
        /// keeps the same outputs.
        /// </summary>
        [DispId(0x10c), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelEnumFiles([In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10d), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelEnumDirs([In, MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
        /// <summary>
        /// Type and DataFolder go in and Effect comes back as an out int, separate from the retval.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(270), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelInstall([In] int Type, [In, MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x10f)]
        int SpelSetSCSmode([In] int saveMode);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x110)]
        int SpelGetSCSmode(out int saveMode);
        /// <summary>
        /// SetEnableTrace and GetEnableTrace have no Spel prefix but follow the same pattern of one
        /// VARIANT_BOOL in and one out.
        /// </summary>
        [DispId(0x111), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SetEnableTrace([In] bool Enable);
        [DispId(0x112), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int GetEnableTrace(out bool Enable);
        [DispId(0x113), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveUsage(out int maxArea, out int usage);
        /// <summary>
        /// The gateway address is a single BSTR each way. SpelSetIPAddress sets address, mask and
        /// port together, but this pair handles only the one string.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x114), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetGatewayAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress);
        [DispId(0x115), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);
        [DispId(0x116), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelDeleteFile([In, MarshalAs(UnmanagedType.BStr)] string PathName);
        /// <summary>
        /// SrcFolder is the only input. The method has no Spel prefix, but its call shape matches
        /// the path-taking members above.
        /// </summary>
        [DispId(0x117), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int OPSetup([In, MarshalAs(UnmanagedType.BStr)] string SrcFolder);
        /// <summary>
        /// lVersion comes back as an int, unlike the BSTR versions from SpelGetControllerVer and
        /// SpelGetMinimumGuiVer.
        /// </summary>
        [DispId(280), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetParserVer(out int lVersion);
        /// <summary>
        /// DispId jumps from 280 to 300 (0x12c). Setting goes in and comes out as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(300), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetEtherNetIP([In, MarshalAs(UnmanagedType.Struct)] object Setting);
        [DispId(0x12d), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// PntName comes back as a BSTR for the given MnpNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12e), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetCurrPntFile([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController2([In, MarshalAs(UnmanagedType.Struct)] object Flags);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x130)]
        int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x136), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        [DispId(0x137), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetTaskState2([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x138)]
        int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        /// <summary>
        /// SpelEnableEtherConsole and SpelDisableEtherConsole take no arguments.
        /// SpelEnableComConsole and SpelDisableComConsole at 420 follow the same shape.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(320), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableEtherConsole();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x141), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDisableEtherConsole();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x142)]
        int SpelGetCurrPos2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x143), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelContJog2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// Clearflg adds an int to what SpelClearProject at 0x84 does with no arguments. The two
        /// sit in separate slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(330)]
        int SpelClearProject2([In] int Clearflg);
        /// <summary>
        /// This matches SpelConnectETH except for the extra EventFlgs int between ShareMode and
        /// PortNo. A positional call ported from the older method must insert it there, or the port
        /// value lands in EventFlgs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(340), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelConnectETH2([In, MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// EventFlgs follows ShareMode here as well, so the USB2 call lines up with the ETH2 call
        /// apart from the address and port.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x155), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelConnectUSB2([In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// Like SpelDisconnect it is void, with no retval, and a failure HRESULT still throws.
        /// </summary>
        [DispId(0x156), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        void SpelDisconnect2();
        [DispId(0x157), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetVirtualController();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x158), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController3([In, MarshalAs(UnmanagedType.Struct)] object Flags);
        [DispId(0x159), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController3([MarshalAs(UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// Setting goes in and comes out as a VARIANT at 0x15a and 0x15b.
        /// SpelResetVirtualController at 0x157 takes nothing.
        /// </summary>
        [DispId(0x15a), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetVirtualController([In, MarshalAs(UnmanagedType.Struct)] object Setting);
        [DispId(0x15b), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetVirtualController([MarshalAs(UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// SpelUpdateUserManipulatorName and SpelUpdateManipulatorSirialNo each change one field
        /// for a given MnpNo, whereas SpelSetManipulator sends the model name, name and serial
        /// together.
        /// </summary>
        [DispId(0x15c), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelUpdateUserManipulatorName([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15d), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelUpdateManipulatorSirialNo([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpSirialNo);
        /// <summary>
        /// All the manipulator data comes back in one VARIANT, MnpData, instead of the four
        /// separate outputs of SpelGetManipulator.
        /// </summary>
        [DispId(350), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetManipulator2([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);
        /// <summary>
        /// BoardNo selects the target and Setting is a VARIANT in both directions, in the same
        /// pattern as the EtherNet/IP pair.
        /// </summary>
        [DispId(0x15f), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSetProfiNetS([In] int BoardNo, [In, MarshalAs(UnmanagedType.Struct)] object Setting);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x160), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetProfiNetS([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// UseFlag is an int, not a bool, in both directions. SpelGetMinimumSimulatorVer then
        /// returns a BSTR version.
        /// </summary>
        [DispId(0x161), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSimulator([In] int UseFlag);
        [DispId(0x162), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSimulator(out int UseFlag);
        [DispId(0x163), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetMinimumSimulatorVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        /// <summary>
        /// DispId jumps from 0x163 (355) to 0x168 (360). The Sim getters from here take MnpNo and
        /// an index and return one VARIANT, except the current-tool and current-local forms, which
        /// return a plain int.
        /// </summary>
        [DispId(0x168), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSimGetToolValue([In] int MnpNo, [In] int ToolNo, [MarshalAs(UnmanagedType.Struct)] out object ToolValue);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x169), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetLocalValue([In] int MnpNo, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object LocalValue);
        [DispId(0x16a), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSimGetBoxValue([In] int MnpNo, [In] int BoxNo, [MarshalAs(UnmanagedType.Struct)] out object BoxValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16b), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSimGetPlaneValue([In] int MnpNo, [In] int PlaneNo, [MarshalAs(UnmanagedType.Struct)] out object PlaneValue);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x16c), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetCurrentTool([In] int MnpNo, out int ToolNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x16d), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSimGetCurrentLocal([In] int MnpNo, out int LocalNo);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x16e), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetPalletValue([In] int MnpNo, [In] int PalletNo, [MarshalAs(UnmanagedType.Struct)] out object PalletValue);
        /// <summary>
        /// Five ints go in by value (MnpNo, PalletNo, StartX, StartY and PoseNum) and one VARIANT
        /// comes back, so the caller's own values never change.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x16f)]
        int SpelSimGetPalletPoint([In] int MnpNo, [In] int PalletNo, [In] int StartX, [In] int StartY, [In] int PoseNum, [MarshalAs(UnmanagedType.Struct)] out object PoseData);
        /// <summary>
        /// PalletVisible is an int. A C# bool would not convert to it implicitly.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x170)]
        int SpelSimSetPalletValue([In] int MnpNo, [In] int PalletNo, [In] int PalletVisible);
        /// <summary>
        /// DispId jumps from 0x170 (368) to 0x172 (370). JntValue goes in as a VARIANT for the
        /// given MnpNo.
        /// </summary>
        [DispId(0x172), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSimSetJointValue([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JntValue);
        [DispId(0x173), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimSetCollisionDetection([In] int MnpNo, [In] int JointNo);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x174)]
        int SpelSimResetTaktTime();
        /// <summary>
        /// FileName goes in as a BSTR. SpelSimResetPlaybackFile next takes nothing, and
        /// SpelSimSetPlaybackRecord and SpelSimGetPlaybackRecord move one int RecordMode each way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x175), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSimSetPlaybackFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x176), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimResetPlaybackFile();
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x177)]
        int SpelSimSetPlaybackRecord([In] int RecordMode);
        [DispId(0x178), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetPlaybackRecord(out int RecordMode);
        /// <summary>
        /// filePath is a BSTR, and BuckupInfo, PrjFile and PcFile each go in as a separate VARIANT.
        /// All four are passed by value, so nothing comes back except the int result.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x179), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimCreateBackupFile([In, MarshalAs(UnmanagedType.BStr)] string filePath, [In, MarshalAs(UnmanagedType.Struct)] object BuckupInfo, [In, MarshalAs(UnmanagedType.Struct)] object PrjFile, [In, MarshalAs(UnmanagedType.Struct)] object PcFile);
        /// <summary>
        /// These four members at 380 to 0x17f (383) have the same shapes as SpelImportOS,
        /// SpelExportOS, SpelImportMTR and SpelExportMTR, but occupy their own slots and DispIds.
        /// </summary>
        [DispId(380), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportLynxOS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x17d)]
        int SpelExportLynxOS([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x17e), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportLynxMTR([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x17f), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportLynxMTR([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// CtrlType is returned as a plain int.
        /// </summary>
        [DispId(0x180), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetControllerType(out int CtrlType);
        /// <summary>
        /// scAddrFamily, scType and scProtocol go in as ints and scHandle comes out. That handle is
        /// the first argument of every SpelSC member from SpelSCConnect to SpelSCReceive.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(400)]
        int SpelSCSocket([In] int scAddrFamily, [In] int scType, [In] int scProtocol, out int scHandle);
        /// <summary>
        /// scAddress is a BSTR and scPortNo an int, both passed with the handle from SpelSCSocket.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x191), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSCConnect([In] int scHandle, [In, MarshalAs(UnmanagedType.BStr)] string scAddress, [In] int scPortNo);
        [DispId(0x192), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSCClose([In] int scHandle);
        /// <summary>
        /// scConnected is an out VARIANT_BOOL separate from the int retval, so a call that succeeds
        /// can still report false.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x193)]
        int SpelSCIsConnected([In] int scHandle, out bool scConnected);
        /// <summary>
        /// The two timeout setters and the two buffer-size setters at 0x194 to 0x197 each take the
        /// handle and one int, and none of them reads a value back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x194)]
        int SpelSCSetSendTimeout([In] int scHandle, [In] int scTimeOut);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x195)]
        int SpelSCSetRecvTimeout([In] int scHandle, [In] int scTimeOut);
        [DispId(0x196), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSetSendBufferSize([In] int scHandle, [In] int scSize);
        [DispId(0x197), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSCSetRecvBufferSize([In] int scHandle, [In] int scSize);
        /// <summary>
        /// scSize travels separately from scData, so the size sent is whatever the caller states.
        /// The declaration does not check it against the data inside scData.
        /// </summary>
        [DispId(0x198), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelSCSend([In] int scHandle, [In] int scFlags, [In] int scSize, [In, MarshalAs(UnmanagedType.Struct)] object scData);
        /// <summary>
        /// scData is [In, Out] ref object, so the VARIANT is marshaled to the native side, may be
        /// replaced there, and the result is written back into the caller's variable. Re-read that
        /// variable after the call instead of keeping an earlier reference to the array.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x199), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCReceive([In] int scHandle, [In] int scFlags, [In] int scSize, [In] int scOffset, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object scData, out int scBytesRecvd);
        /// <summary>
        /// SpelSCInit and SpelSCTerminate at 410 and 0x19b are the only SpelSC members that take no
        /// scHandle.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(410), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCInit();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x19b), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCTerminate();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(420), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableComConsole();
        [DispId(0x1a5), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDisableComConsole();
        /// <summary>
        /// The third task-state variants at 430 to 0x1b0 keep the parameter shapes of the originals
        /// and of the 2 variants. Only the DispId and slot tell them apart.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(430), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllTaskStates3([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1af), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetTaskState3([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1b0), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRunningTaskStates3(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        /// <summary>
        /// GUIFuncID and TaskType are ints, and Funcname and Params are BSTRs, all passed by value.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(450)]
        int SpelStartGUITask([In] int GUIFuncID, [In, MarshalAs(UnmanagedType.BStr)] string Funcname, [In, MarshalAs(UnmanagedType.BStr)] string Params, [In] int TaskType);
        /// <summary>
        /// SpelGGetComplete, SpelGSetComplete, SpelGShowComplete, SpelFormClosed,
        /// SpelMsgBoxComplete and SpelInputBoxComplete each take TaskNo first and ErrCode last;
        /// only the arguments between differ.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1c3), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGGetComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);
        [DispId(0x1c4), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGSetComplete([In] int TaskNo, [In] int ErrCode);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x1c5)]
        int SpelGShowComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string FormName, [In] int ErrCode);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1c6)]
        int SpelFormClosed([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string FormName, [In] int Result, [In] int ErrCode);
        [DispId(0x1c7), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelMsgBoxComplete([In] int TaskNo, [In] int Result, [In] int ErrCode);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1c8), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelInputBoxComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);
        /// <summary>
        /// This is SpelEnumRobotTypes with RomFolderPath added in front. IgnoreAmp stays a bool, so
        /// it marshals as VARIANT_BOOL.
        /// </summary>
        [DispId(470), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimEnumRobotTypes([In, MarshalAs(UnmanagedType.BStr)] string RomFolderPath, [In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
        /// <summary>
        /// SpelSimGetManipulator, SpelSimGetMnpNum and SpelSimGetController each take a folder path
        /// as their first argument, which SpelGetManipulator2, SpelGetMnpNum and SpelGetController
        /// do not take.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1d7), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetManipulator([In, MarshalAs(UnmanagedType.BStr)] string SystemFolderPath, [In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(0x1d8)]
        int SpelSimGetMnpNum([In, MarshalAs(UnmanagedType.BStr)] string CffolderPath, out int MnpNum);
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(0x1d9), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetController([In, MarshalAs(UnmanagedType.BStr)] string CffolderPath, [MarshalAs(UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// DispId 480 (0x1e0) starts the fourth Set/Get pair for Flags, in the same VARIANT shape
        /// as the earlier controller pairs.
        /// </summary>
        [DispId(480), TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController4([In, MarshalAs(UnmanagedType.Struct)] object Flags);
        [DispId(0x1e1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetController4([MarshalAs(UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// This has the same shape as SpelGetCurrPos but its own slot at 0x1e2.
        /// </summary>
        [DispId(0x1e2), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetRealPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// JointNo is an int and Torque comes back as a double. This is the last member, so it
        /// holds the final vtable slot; new members must go after it so that every earlier slot
        /// keeps its position.
        /// </summary>
        [DispId(0x1e3), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        int SpelGetRealTorque([In] int JointNo, out double Torque);
    }
}
