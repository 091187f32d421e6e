/*
 * Declares the managed COM-interop view of a native controller interface, so .NET code can call
 * the controller through the runtime callable wrapper instead of a managed implementation. The
 * members cover connecting over Ethernet or USB and disconnecting, controller identity and network
 * settings, file and system transfer, manipulator setup and calibration, project and task control,
 * breakpoints, program variables, I/O and memory I/O bits, bytes and words, jogging and motion,
 * shared-memory sync and oscilloscope buffers. Values cross the boundary as BSTR strings, 32-bit
 * ints, doubles, a float, VARIANT_BOOL flags and VARIANT-wrapped objects. Each int result is the
 * native method's retval, kept apart from the HRESULT, and a failing HRESULT reaches the caller as
 * an exception instead.
 */
namespace WBPROXYLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means no managed class implements this interface, and the Guid is the interface ID
    /// the runtime asks the native object for. No InterfaceType attribute is given, so the runtime
    /// treats it as dual. Early-bound calls bind by declaration position after the IDispatch slots,
    /// and late-bound calls bind by DispId. Reordering, inserting or removing members shifts the
    /// vtable positions and sends calls to the wrong native method. Renaming a member changes
    /// neither binding.
    /// </summary>
    [ComImport, Guid("8759CC95-368A-4831-8A5F-9DA5A322FB2D"), TypeLibType((short) 4176)]
    public interface IWBPController
    {
        /// <summary>
        /// This read-only property takes the first vtable slot after IDispatch, because it is
        /// declared first. The returned BSTR is converted to a managed string by the marshaler.
        /// </summary>
        [DispId(1)]
        string Address { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Typed as int rather than bool, so no VARIANT_BOOL conversion takes place. The native
        /// value arrives unchanged, and callers have to compare it as a number.
        /// </summary>
        [DispId(2)]
        int IsConnected { [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)] get; }
        /// <summary>
        /// DispIds jump from 2 to 10 here. The gap does not affect vtable calls, but late-bound
        /// callers must use exactly these numbers. The four inputs go in by value, and the name
        /// strings come back through the two BSTR out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc((short) 0x40)]
        int SpelConnectETH([In, MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// Has the same ControllerName and MacAddress out pair as SpelConnectETH, but takes no
        /// address or port. TimeOut and ShareMode keep their relative order, so code switching
        /// between the two connect calls must drop the Address and PortNo arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(11)]
        int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// SpelDisconnect is the only method here with no int result. A failure can therefore reach
        /// the caller only as an exception from the HRESULT, not as a returned status.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12), TypeLibFunc((short) 0x40)]
        void SpelDisconnect();
        /// <summary>
        /// Decimal and hex DispIds are mixed throughout. 20 here is followed by 0x15, which is 21,
        /// so the numbering is consecutive even though it doesn't look it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20), TypeLibFunc((short) 0x40)]
        int SpelImportOS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15), TypeLibFunc((short) 0x40)]
        int SpelExportOS([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// The version arrives only through the BSTR out parameter. The int result carries the
        /// native status, not the version.
        /// </summary>
        [DispId(0x16), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x17), TypeLibFunc((short) 0x40)]
        int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        /// <summary>
        /// Setters and getters for the same item sit next to each other with consecutive DispIds.
        /// For example, 0x18 (24) sets the controller name and 0x19 (25) reads it back.
        /// </summary>
        [DispId(0x18), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelSetControllerName([In, MarshalAs(UnmanagedType.BStr)] string ControllerName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x19), TypeLibFunc((short) 0x40)]
        int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x1a)]
        int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x1b), TypeLibFunc((short) 0x40)]
        int SpelSetSerialNo([In, MarshalAs(UnmanagedType.BStr)] string SerialNo);
        [DispId(0x1c), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);
        /// <summary>
        /// The address and mask travel as BSTR text and the port as a plain int. SpelGetIPAddress
        /// at DispId 30 (0x1e) returns the same three values through out parameters in the same
        /// order.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelSetIPAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress, [In, MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(30)]
        int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);
        /// <summary>
        /// Takes only a destination path. Nothing about the saved status comes back except the int
        /// result.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSaveCurrStatus([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT whose type follows the managed
        /// value's runtime type. A string becomes VT_BSTR and a DateTime becomes VT_DATE. The
        /// signature does not fix which of these the native side accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x20)]
        int SpelSetDate([In, MarshalAs(UnmanagedType.Struct)] object strDateTime);
        /// <summary>
        /// The out VARIANT is converted back to a managed object; a SAFEARRAY, for example, comes
        /// back as a managed array. Callers must cast the result to whatever type actually arrives.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
        int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);
        /// <summary>
        /// PassID chooses the password slot. The same int is passed to SpelGetPassWord and
        /// SpelClearPassWord to address that slot again.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22), TypeLibFunc((short) 0x40)]
        int SpelSetPassWord([In] int PassID, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);
        [DispId(0x23), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPassWord([In] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x24)]
        int SpelClearPassWord([In] int PassID);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x25)]
        int SpelGetMotorAmp([In] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);
        /// <summary>
        /// OptionNum and SlotInfo come back from one call, so the count and the VARIANT payload
        /// belong together. SpelGetSWOptions follows the same pattern, and SpelSetSWOptions sends
        /// the pair back the other way.
        /// </summary>
        [DispId(0x26), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);
        /// <summary>
        /// FileName goes in as a BSTR, and the file details come back as a single VARIANT that the
        /// caller has to unpack.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetFileInfomation([In, MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);
        [DispId(40), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSWOptions([In] int OptionNum, [In, MarshalAs(UnmanagedType.Struct)] object SwInfo);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x29)]
        int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);
        /// <summary>
        /// A bool in a COM interface signature marshals as VARIANT_BOOL by default, and the native
        /// side writes that into MustRestart. The restart flag and the int result are separate
        /// outputs of one call.
        /// </summary>
        [DispId(0x2a), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x2b)]
        int SpelExportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Has the same signature and parameter order as SpelImportFile, so switching between the
        /// normal and forced forms changes only the method called.
        /// </summary>
        [DispId(0x2c), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelForcedImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelExportErrHistFile([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// The board and info type go in as three int selectors, and the data returns as one
        /// VARIANT.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);
        /// <summary>
        /// DispIds skip from 0x2e (46) to 0x3d (61) here. IgnoreAmp is a bool (VARIANT_BOOL) in
        /// this method but an int in SpelSetManipulator, so the same idea crosses the boundary in
        /// two different native types.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x3d), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
        /// <summary>
        /// MnpNo selects the manipulator slot, and the three BSTRs carry its model, name and serial
        /// text as given. Changing IgnoreAmp to bool would change the native parameter type and
        /// break the call.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x3e)]
        int SpelSetManipulator([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In, MarshalAs(UnmanagedType.BStr)] string MnpName, [In, MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp);
        /// <summary>
        /// Returns all four manipulator fields for one MnpNo in a single call. Type is an out int
        /// that SpelSetManipulator does not take as input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x3f), TypeLibFunc((short) 0x40)]
        int SpelGetManipulator([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x40)]
        int SpelRemManipulator([In] int MnpNo);
        [TypeLibFunc((short) 0x40), DispId(0x41), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportMTR([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        /// <summary>
        /// MnpNo comes first and the path second here, the reverse of SpelLoadMpd and SpelSaveMpd,
        /// where the path comes before MnpNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x42)]
        int SpelExportMTR([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x43), TypeLibFunc((short) 0x40)]
        int SpelGetMnpNum(out int MnpNum);
        /// <summary>
        /// PoseNo and KeepPose are plain ints. SpelGetPoseNum returns only the PoseNo for the given
        /// MnpNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x44), TypeLibFunc((short) 0x40)]
        int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x45)]
        int SpelGetPoseNum([In] int MnpNo, out int PoseNo);
        /// <summary>
        /// Flags crosses the boundary as a VARIANT in both directions. SpelGetController hands back
        /// the same kind of value that this method sends.
        /// </summary>
        [DispId(70), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController([In, MarshalAs(UnmanagedType.Struct)] object Flags);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x47), TypeLibFunc((short) 0x40)]
        int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// The remote input and output numbers are passed as VARIANTs. The four Set/Get methods are
        /// symmetric: in-VARIANT setters paired with out-VARIANT getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x48)]
        int SpelSetRemoteIn([In, MarshalAs(UnmanagedType.Struct)] object In_No);
        [TypeLibFunc((short) 0x40), DispId(0x49), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetRemoteOut([In, MarshalAs(UnmanagedType.Struct)] object Out_No);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x4a)]
        int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);
        [DispId(0x4b), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);
        /// <summary>
        /// RemoteDefID picks which definition set to read. The result comes back in the same
        /// VARIANT shape as SpelGetRemoteIn.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x4c)]
        int SpelGetRemoteInDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);
        [DispId(0x4d), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteOutDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);
        /// <summary>
        /// The path comes before MnpNo here and in SpelSaveMpd, so mixing this order up with
        /// SpelExportMTR's passes a string where an int is expected, which fails to compile.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x4e), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelLoadMpd([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo);
        [DispId(0x4f), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSaveMpd([In, MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo);
        /// <summary>
        /// DispId 80 is 0x50, directly after 0x4f. DoJoint is a VARIANT here, while SpelDoCalib,
        /// SpelSetJointExist and SpelResetEncoder take the joint selection as a plain int JointFlg.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(80)]
        int SpelDoMCORG([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object DoJoint);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x51), TypeLibFunc((short) 0x40)]
        int SpelDoCalib([In] int MnpNo, [In] int JointFlg);
        /// <summary>
        /// HOFS and Calpls both carry their per-joint values as a JointPls VARIANT. Each setter has
        /// a getter with the next DispId that returns the same shape for the same MnpNo.
        /// </summary>
        [DispId(0x52), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetHOFS([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls);
        [TypeLibFunc((short) 0x40), DispId(0x53), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetHOFS([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
        [DispId(0x54), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetCalpls([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x55), TypeLibFunc((short) 0x40)]
        int SpelGetCalpls([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x56), TypeLibFunc((short) 0x40)]
        int SpelSetJointExist([In] int MnpNo, [In] int JointFlg);
        [DispId(0x57), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJointExist([In] int MnpNo, out int JointFlg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x58), TypeLibFunc((short) 0x40)]
        int SpelResetEncoder([In] int MnpNo, [In] int JointFlg);
        /// <summary>
        /// Both sizes come back from one call as 32-bit ints. SpelGetPreserveUsage at DispId 0x113
        /// returns a similar pair under different names.
        /// </summary>
        [DispId(0x59), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);
        /// <summary>
        /// DispId 90 is 0x5a, following 0x59 (89). Display, console and language settings each use
        /// an int-in setter and an int-out getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(90), TypeLibFunc((short) 0x40)]
        int SpelSetDisplayDev([In] int DispDev);
        [DispId(0x5b), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDisplayDev(out int DispDev);
        [TypeLibFunc((short) 0x40), DispId(0x5c), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetConsoleDev([In] int Console);
        [DispId(0x5d), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetConsoleDev(out int Console);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x5e)]
        int SpelSetLanguage([In] int LangID);
        [DispId(0x5f), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetLanguage(out int LangID);
        [DispId(0x60), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelLoadCVS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x61), TypeLibFunc((short) 0x40)]
        int SpelBackupSystem([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// CheckFlg is the only extra input beyond the path. SpelBackupSystem takes just a
        /// destination path.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x62), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelRestoreSystem([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);
        /// <summary>
        /// DispIds jump from 0x62 (98) to 110 here. The default-value getters all take MnpNo, and
        /// they return either a VARIANT or typed out values.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(110), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultArch([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);
        /// <summary>
        /// The two doubles marshal as 8-byte floating-point values. SpelGetDefaultInertia returns
        /// its pair the same way.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultWeigth([In] int MnpNo, out double Weight, out double Length);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x70)]
        int SpelGetDefaultXYLim([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);
        [DispId(0x71), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetDefaultRange([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);
        [DispId(0x72), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetDefaultHORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x73)]
        int SpelGetDefaultMCORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x74), TypeLibFunc((short) 0x40)]
        int SpelGetDefaultInertia([In] int MnpNo, out double Inertia, out double Eccentric);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x75), TypeLibFunc((short) 0x40)]
        int SpelGetDefaultOrient([In] int MnpNo, out int DefOrientFlg);
        /// <summary>
        /// DispId 130 is 0x82. The open, close and clear project calls take no arguments, so their
        /// int result is their only output.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(130)]
        int SpelOpenProject();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x83), TypeLibFunc((short) 0x40)]
        int SpelCloseProject();
        [DispId(0x84), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelClearProject();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x85), TypeLibFunc((short) 0x40)]
        int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);
        /// <summary>
        /// The flag marshals as VARIANT_BOOL, like the other bool parameters here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x86), TypeLibFunc((short) 0x40)]
        int SpelIsProjectOpened(out bool Opend);
        /// <summary>
        /// DispId 140 is 0x8c, after 0x86 (134). RemoteNo is the only input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(140), TypeLibFunc((short) 0x40)]
        int SpelRunRemote([In] int RemoteNo);
        [DispId(0x8d), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelPauseAll();
        [DispId(0x8e), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelAbortAll();
        [DispId(0x8f), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelContinue();
        [DispId(0x90), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetController([In] int resetMethod);
        [DispId(0x91), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableRemoteIO();
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x92)]
        int SpelDisableRemoteIO();
        /// <summary>
        /// The mode is sent together with a BSTR password, but SpelGetOprMode returns only the
        /// mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x93), TypeLibFunc((short) 0x40)]
        int SpelSetOprMode([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x94)]
        int SpelGetOprMode(out int Mode);
        /// <summary>
        /// SpeedFactor is a plain int. The DispIds go 0x95 (149), 150 (0x96) and then 0x97 (151)
        /// for the forced low-power setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x95), TypeLibFunc((short) 0x40)]
        int SpelSetSpeedFactor([In] int SpeedFactor);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(150), TypeLibFunc((short) 0x40)]
        int SpelGetSpeedFactor(out int SpeedFactor);
        /// <summary>
        /// ForceLow has no [In] attribute, but a by-value parameter is passed in only either way.
        /// It still marshals as VARIANT_BOOL.
        /// </summary>
        [DispId(0x97), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelSetForcedLowPower(bool ForceLow);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x98)]
        int SpelGetForcedLowPower(out bool ForceLow);
        /// <summary>
        /// DispId 160 is 0xa0. The task-control calls up to 0xa5 each take a single TaskNo, while
        /// SpelResumeAll at 0xa6 takes none.
        /// </summary>
        [DispId(160), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelHaltTask([In] int TaskNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa1), TypeLibFunc((short) 0x40)]
        int SpelStepintoTask([In] int TaskNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa2), TypeLibFunc((short) 0x40)]
        int SpelWalkTask([In] int TaskNo);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xa3)]
        int SpelResumeTask([In] int TaskNo);
        [DispId(0xa4), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortTask([In] int TaskNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xa5), TypeLibFunc((short) 0x40)]
        int SpelStepoverTask([In] int TaskNo);
        [DispId(0xa6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelResumeAll();
        /// <summary>
        /// InText is delivered as a BSTR to the task named by TaskNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xa7)]
        int SpelSetInputBuff([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string InText);
        /// <summary>
        /// The task is chosen by function name. Only the int result comes back, with no task
        /// number.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xa8)]
        int SpelStartTask([In, MarshalAs(UnmanagedType.BStr)] string Funcname);
        /// <summary>
        /// FuncID, Line and Switch are all ints. SpelResetBP takes no arguments.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(170), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xab)]
        int SpelResetBP();
        /// <summary>
        /// DispIds jump from 0xab (171) to 0xb5 (181). Status comes back as an out int.
        /// </summary>
        [DispId(0xb5), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetCmdReady(out int Status);
        /// <summary>
        /// A local variable is addressed by task, call-stack entry, VarID, Name and a Dim VARIANT.
        /// Its value crosses as text in both directions, so numbers must be formatted and parsed by
        /// the caller.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xb6)]
        int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        [TypeLibFunc((short) 0x40), DispId(0xb7), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// Has the same shape as the local-variable pair but without TaskNo and CallStackID.
        /// SpelGetPreserveVar and SpelSetPreserveVar repeat it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xb8)]
        int SpelGetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xb9)]
        int SpelSetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [TypeLibFunc((short) 0x40), DispId(0xba), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        [DispId(0xbb), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelSetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        /// <summary>
        /// BitNo goes in and BitData comes back as a 32-bit int, rather than bool.
        /// </summary>
        [DispId(0xbc), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetIoOPort([In] int BitNo, out int BitData);
        [DispId(0xbd), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetIoBit([In] int BitNo, out int BitData);
        [DispId(190), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoBit([In] int BitNo, [In] int BitData);
        /// <summary>
        /// The byte and word getters take a start number and Count and return one VARIANT. Their
        /// setters write a single ByteData or WordData int, so writing several units takes several
        /// calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xbf)]
        int SpelGetIoIN([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [DispId(0xc0), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetIoOUT([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [TypeLibFunc((short) 0x40), DispId(0xc1), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoOUT([In] int ByteNo, [In] int ByteData);
        [DispId(0xc2), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetIoINW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xc3)]
        int SpelGetIoOUTW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [DispId(0xc4), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoOUTW([In] int WordNo, [In] int WordData);
        /// <summary>
        /// Both input and output data come back from one call, as two separate VARIANTs.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0xc5), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);
        /// <summary>
        /// DispId 200 on SpelSetMemioBit is 0xc8, following 0xc7. The memory I/O methods mirror the
        /// bit, byte and word I/O shapes above.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0xc6), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioNum(out int ByteNum);
        [DispId(0xc7), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioBit([In] int BitNo, out int BitData);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(200), TypeLibFunc((short) 0x40)]
        int SpelSetMemioBit([In] int BitNo, [In] int BitData);
        [DispId(0xc9), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioByte([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xca)]
        int SpelSetMemioByte([In] int ByteNo, [In] int ByteData);
        [DispId(0xcb), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioWord([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        [TypeLibFunc((short) 0x40), DispId(0xcc), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetMemioWord([In] int WordNo, [In] int WordData);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xcd)]
        int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);
        /// <summary>
        /// The all-tasks form returns one VARIANT, while SpelGetTaskState takes a TaskNo.
        /// SpelGetRunningTaskStates, further down, also returns a count.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)]
        int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
        [TypeLibFunc((short) 0x40), DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetTaskState([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
        [DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);
        [DispId(0xd1), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCallstack([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);
        /// <summary>
        /// DispId 210 is 0xd2, after 0xd1 (209). The error code and language ID go in, and the
        /// message text comes back as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(210)]
        int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);
        /// <summary>
        /// DispMode and LocalNo select how the position is reported. SpelContJog uses the same
        /// parameter shape and also returns PositionInfo.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)]
        int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// Count and varInfoArray come from the same call, so the count describes the VARIANT
        /// payload returned alongside it. The global and preserve variants have the same shape
        /// without TaskNo and CallStackID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xd4), TypeLibFunc((short) 0x40)]
        int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        [DispId(0xd5), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        [DispId(0xd6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        /// <summary>
        /// DispIds jump from 0xd6 (214) to 0xdd (221) here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xdd)]
        int SpelSetAccessMnp([In] int MnpNo);
        [TypeLibFunc((short) 0x40), DispId(0xde), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAccessMnp(out int MnpNo);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xdf), TypeLibFunc((short) 0x40)]
        int SpelSetSpeedLevel([In] int SpeedLevel);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xe0)]
        int SpelGetSpeedLevel(out int SpeedLevel);
        /// <summary>
        /// JogMode and LocalNo are set together and read back together by SpelGetJogMode.
        /// </summary>
        [DispId(0xe1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelSetJogMode([In] int JogMode, [In] int LocalNo);
        [DispId(0xe2), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJogMode(out int JogMode, out int LocalNo);
        /// <summary>
        /// The jog rate travels as a VARIANT. SpelGetDefaultJogRate at 0x107 returns the same
        /// shape.
        /// </summary>
        [DispId(0xe3), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelSetJogRate([In, MarshalAs(UnmanagedType.Struct)] object JogRate);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xe4)]
        int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xe5), TypeLibFunc((short) 0x40)]
        int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);
        /// <summary>
        /// DispIds skip from 0xe5 (229) to 0xe8 (232) here.
        /// </summary>
        [DispId(0xe8), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelContJog([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// CmdNo selects the motion, and Prm carries its parameters as text. SpelAbortAsyncMotion
        /// takes no arguments.
        /// </summary>
        [DispId(0xe9), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelAsyncMotion([In] int CmdNo, [In, MarshalAs(UnmanagedType.BStr)] string Prm);
        [TypeLibFunc((short) 0x40), DispId(0xea), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAsyncMotion();
        [DispId(0xeb), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelSetJogRateGrp([In] int JogGroup);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xec)]
        int SpelGetJogRateGrp(out int JogGroup);
        /// <summary>
        /// DispId 240 is 0xf0. The command is sent as a single BSTR, and SpelAbortAsycCmd at 0xf1
        /// takes no arguments.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(240)]
        int SpelAsyncCmd([In, MarshalAs(UnmanagedType.BStr)] string Command);
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xf1)]
        int SpelAbortAsycCmd();
        /// <summary>
        /// MemsyncStart returns MemID and MemName for the given Name and Size. MemsyncExec and
        /// MemsyncStop take an int MemID of the same name.
        /// </summary>
        [DispId(250), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int MemsyncStart([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfb), TypeLibFunc((short) 0x40)]
        int MemsyncStop([In] int MemID);
        /// <summary>
        /// Direction is a plain int passed alongside the MemID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0xfc), TypeLibFunc((short) 0x40)]
        int MemsyncExec([In] int MemID, [In] int Direction);
        /// <summary>
        /// Addr and Size are 32-bit out ints. The buffer calls that follow pass BufferNo, which
        /// SRCMC_GetOscVxDBuffer also reports together with an address and byte count.
        /// </summary>
        [DispId(0xfd), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);
        /// <summary>
        /// TrigLevel is the only float here and marshals as a 4-byte single. The last parameter's
        /// name is used as it stands.
        /// </summary>
        [DispId(0xfe), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xff)]
        int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x100), TypeLibFunc((short) 0x40)]
        int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo);
        /// <summary>
        /// Status, DataNum and Misc come back together for one BufferNo.
        /// </summary>
        [DispId(0x101), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SRCMC_CheckOscVxDBuffer([In] int BufferNo, out int Status, out int DataNum, out int Misc);
        [TypeLibFunc((short) 0x40), DispId(0x102), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_CancelOscVxDBuffer([In] int BufferNo);
        /// <summary>
        /// A command VARIANT goes in and a status VARIANT comes out, for the given dwMnpID and
        /// dwBuffNo.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x103), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In, MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);
        /// <summary>
        /// DispId 260 is 0x104, following 0x103 (259). LangID comes before the file path.
        /// </summary>
        [DispId(260), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetErrmsgFile([In] int LangID, [In, MarshalAs(UnmanagedType.BStr)] string filePath);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x105)]
        int SpelSetUsbSpeed([In] int UsbSpeed);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x106)]
        int SpelGetUsbSpeed(out int UsbSpeed);
        [TypeLibFunc((short) 0x40), DispId(0x107), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x108), TypeLibFunc((short) 0x40)]
        int SpelEnableOP();
        [DispId(0x109), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelDisableOP();
        /// <summary>
        /// TaskNum and TaskStatus2 come from one call, so the count belongs with the VARIANT
        /// returned next to it.
        /// </summary>
        [TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x10a)]
        int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x10b)]
        int SpelGetFieldbusInfo([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);
        /// <summary>
        /// Num and Names come back together. SpelEnumDirs has the same outputs but no Filter
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10c), TypeLibFunc((short) 0x40)]
        int SpelEnumFiles([In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
        [TypeLibFunc((short) 0x40), DispId(0x10d), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumDirs([In, MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
        /// <summary>
        /// DispId 270 is 0x10e, after 0x10d (269). Effect is reported through an out int, separate
        /// from the int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(270), TypeLibFunc((short) 0x40)]
        int SpelInstall([In] int Type, [In, MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);
        [TypeLibFunc((short) 0x40), DispId(0x10f), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSCSmode([In] int saveMode);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x110)]
        int SpelGetSCSmode(out int saveMode);
        /// <summary>
        /// These two lack the Spel prefix, but they occupy their slots in declaration order like
        /// the rest. Enable marshals as VARIANT_BOOL.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(0x111), MethodImpl(MethodImplOptions.InternalCall)]
        int SetEnableTrace([In] bool Enable);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x112)]
        int GetEnableTrace(out bool Enable);
        [DispId(0x113), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
        int SpelGetPreserveUsage(out int maxArea, out int usage);
        /// <summary>
        /// The gateway address crosses as a single BSTR in both the setter and
        /// SpelGetGatewayAddress.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x114), TypeLibFunc((short) 0x40)]
        int SpelSetGatewayAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x115), TypeLibFunc((short) 0x40)]
        int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x116), TypeLibFunc((short) 0x40)]
        int SpelDeleteFile([In, MarshalAs(UnmanagedType.BStr)] string PathName);
        /// <summary>
        /// SrcFolder is the only input, passed as a BSTR.
        /// </summary>
        [DispId(0x117), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int OPSetup([In, MarshalAs(UnmanagedType.BStr)] string SrcFolder);
        /// <summary>
        /// DispId 280 is 0x118 and is declared last. A member added after it only works if the
        /// native vtable has a matching entry at that position.
        /// </summary>
        [TypeLibFunc((short) 0x40), DispId(280), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetParserVer(out int lVersion);
    }
}
