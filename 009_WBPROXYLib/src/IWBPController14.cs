/*
 * Declares a managed view of a COM interface so that .NET code can drive a native controller
 * object. Each member is a slot that the runtime forwards, with marshaling, to the object behind a
 * runtime-callable wrapper. Data goes out as BSTR strings, as VARIANTs built from object
 * arguments, and as plain ints, floats and bools. It comes back through out parameters plus an int
 * return value. The interface extends IWBPController13 and holds no data of its own, so any
 * connection, project or task state that these calls depend on lives in the COM object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WBPROXYLib
{
    /// <summary>
    /// The Guid is the interface identifier the runtime requests through QueryInterface when a COM
    /// wrapper is cast to this type; if the native object does not answer to it, the cast throws
    /// InvalidCastException. Because the interface is ComImport and derives from IWBPController13,
    /// its vtable holds the base members first and then the methods below in declaration order.
    /// Inserting, removing or reordering a declaration shifts every later slot and sends calls to
    /// the wrong native function with no compile-time error.
    /// </summary>
    [ComImport]
    [TypeLibType((short) 4176)]
    [Guid("773EB7FF-BB57-4FEB-9000-E7CF918D33B5")]
    public interface IWBPController14 : IWBPController13
    {
        /// <summary>
        /// Connects over Ethernet from an Address string, a TimeOut, a ShareMode and a PortNo, and
        /// hands back ControllerName and MacAddress as BSTRs that the marshaler turns into managed
        /// strings and then frees. With no PreserveSig, a failing HRESULT is raised as an exception
        /// and the int seen here is the separate retval, so a call can fail by throwing or through
        /// that int. The three ints are positional, so swapping TimeOut and PortNo still compiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [TypeLibFunc((short) 64)]
        int SpelConnectETH([In, MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        /// <summary>
        /// The USB connect takes the same TimeOut and ShareMode ints and fills the same two out
        /// strings, but has no address or port. It has its own DispId and vtable slot rather than
        /// sharing an entry point with the Ethernet connect.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        /// <summary>
        /// Returns void, so there is no retval to inspect; the only failure a caller can see is an
        /// exception raised from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [TypeLibFunc((short) 64)]
        void SpelDisconnect();

        /// <summary>
        /// The source path is an [In] BSTR. A null managed string is marshaled as a null BSTR
        /// rather than a zero-length one, so the native side receives two different things for null
        /// and for an empty path. SpelExportOS mirrors this with a destination path.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelImportOS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(21)]
        int SpelExportOS([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// Both version getters return text rather than numbers, so comparing the controller
        /// version with the minimum GUI version means parsing or comparing strings on the managed
        /// side; nothing in these signatures orders them.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(23)]
        int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);

        /// <summary>
        /// SpelSetControllerName and SpelGetControllerName form a set/get pair over one string. An
        /// out parameter with the same name, ControllerName, also comes back from each connect
        /// call.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        int SpelSetControllerName([In, MarshalAs(UnmanagedType.BStr)] string ControllerName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [TypeLibFunc((short) 64)]
        int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        [DispId(27)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSerialNo([In, MarshalAs(UnmanagedType.BStr)] string SerialNo);

        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);

        /// <summary>
        /// Sets the address, net mask and port in one call, matching the three outputs of
        /// SpelGetIPAddress; the port is an int while the other two are strings. The gateway
        /// address is handled separately by SpelSetGatewayAddress and SpelGetGatewayAddress.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        int SpelSetIPAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress, [In, MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);

        [DispId(30)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);

        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSaveCurrStatus([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// strDateTime is declared as object and marshaled as a VARIANT, so the managed type the
        /// caller passes decides which VARIANT type the native side receives: a string becomes
        /// VT_BSTR, a DateTime becomes VT_DATE and null becomes VT_EMPTY. SpelGetDate returns a
        /// VARIANT too, which the runtime converts back into whatever managed type matches its tag.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetDate([In, MarshalAs(UnmanagedType.Struct)] object strDateTime);

        [TypeLibFunc((short) 64)]
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);

        /// <summary>
        /// PassID is a plain int selector passed before the string. SpelGetPassWord and
        /// SpelClearPassWord take an int of the same name, and the getter returns its string as an
        /// out BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(34)]
        int SpelSetPassWord([In] int PassID, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);

        [TypeLibFunc((short) 64)]
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPassWord([In] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(36)]
        int SpelClearPassWord([In] int PassID);

        /// <summary>
        /// Out VARIANTs such as AmpID are converted to managed objects after the call returns. A
        /// SAFEARRAY arrives as a managed array, a BSTR as a string, and VT_EMPTY as null. Callers
        /// should therefore check for null and the runtime type before casting. DUNo is the only
        /// input.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(37)]
        [TypeLibFunc((short) 64)]
        int SpelGetMotorAmp([In] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);

        /// <summary>
        /// OptionNum and SlotInfo are filled as independent outputs. The signature does not tie
        /// OptionNum to the length of whatever SlotInfo holds, so code that walks SlotInfo should
        /// size itself from the object it actually receives.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(38)]
        int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        [TypeLibFunc((short) 64)]
        int SpelGetFileInfomation([In, MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);

        /// <summary>
        /// SpelSetSWOptions takes an OptionNum and a VARIANT as inputs. This is the inbound
        /// counterpart of the pair that SpelGetSWOptions returns through its two out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        [TypeLibFunc((short) 64)]
        int SpelSetSWOptions([In] int OptionNum, [In, MarshalAs(UnmanagedType.Struct)] object SwInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(41)]
        [TypeLibFunc((short) 64)]
        int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);

        /// <summary>
        /// SpelImportFile and SpelForcedImportFile share one signature and differ only in DispId
        /// and vtable slot, so the compiler cannot catch a call to the wrong one. MustRestart is a
        /// bool out parameter, which COM interop marshals by default as VARIANT_BOOL: VARIANT_TRUE
        /// (-1) arrives as true and VARIANT_FALSE (0) as false.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

        [DispId(43)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);

        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelForcedImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

        /// <summary>
        /// Takes a destination path only; unlike SpelExportFile, there is no source path argument.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        int SpelExportErrHistFile([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// HWOptionID, BoardNo and IoInfoType are three adjacent ints passed by position, so their
        /// order matters. The result comes back as a VARIANT in IoInfo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        [TypeLibFunc((short) 64)]
        int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);

        /// <summary>
        /// IgnoreAmp is a bool here but an int in SpelSetManipulator. The bool is marshaled as
        /// VARIANT_BOOL, so true reaches native code as -1, whereas the int form sends exactly the
        /// number passed, such as 1. The two parameters are not interchangeable at the binary
        /// level.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetManipulator([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In, MarshalAs(UnmanagedType.BStr)] string MnpName, [In, MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp);

        /// <summary>
        /// Returns three strings and an int Type for one MnpNo; the string parameter named
        /// MnpSirialNo matches the one SpelSetManipulator takes. SpelGetManipulator2, further down,
        /// takes the same MnpNo but returns a single VARIANT instead of separate outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        [TypeLibFunc((short) 64)]
        int SpelGetManipulator([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(64)]
        int SpelRemManipulator([In] int MnpNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(65)]
        [TypeLibFunc((short) 64)]
        int SpelImportMTR([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);

        /// <summary>
        /// Unlike SpelImportMTR, which takes only a path, the export also needs an MnpNo, so import
        /// and export are not symmetric in their arguments.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportMTR([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);

        [DispId(67)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMnpNum(out int MnpNum);

        /// <summary>
        /// PoseNo and KeepPose are separate ints after MnpNo. SpelGetPoseNum returns only PoseNo,
        /// so the KeepPose value is not read back through that getter.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose);

        [TypeLibFunc((short) 64)]
        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPoseNum([In] int MnpNo, out int PoseNo);

        /// <summary>
        /// Flags travels as a VARIANT in both directions. This pair has numbered siblings,
        /// SpelSetController2 through SpelSetController6 with their getters. Each sibling has its
        /// own DispId and vtable slot, so a newer pair is added by appending it and never by
        /// reusing an existing declaration.
        /// </summary>
        [DispId(70)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController([In, MarshalAs(UnmanagedType.Struct)] object Flags);

        [TypeLibFunc((short) 64)]
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);

        /// <summary>
        /// Remote input and output settings use VARIANTs in both directions. The Def getters below
        /// take a RemoteDefID int before the out VARIANT.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetRemoteIn([In, MarshalAs(UnmanagedType.Struct)] object In_No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(73)]
        [TypeLibFunc((short) 64)]
        int SpelSetRemoteOut([In, MarshalAs(UnmanagedType.Struct)] object Out_No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(74)]
        int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);

        [DispId(75)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);

        [TypeLibFunc((short) 64)]
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteInDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(77)]
        int SpelGetRemoteOutDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);

        /// <summary>
        /// Load and save both pair a path with an MnpNo, but here the path comes first. This is the
        /// reverse of SpelExportMTR, where MnpNo leads, and both arguments are positional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(78)]
        [TypeLibFunc((short) 64)]
        int SpelLoadMpd([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo);

        [DispId(79)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSaveMpd([In, MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo);

        /// <summary>
        /// SpelDoMCORG takes its joint selection as a VARIANT, while SpelDoCalib and the joint-flag
        /// calls after it take an int JointFlg instead.
        /// </summary>
        [DispId(80)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDoMCORG([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object DoJoint);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(81)]
        [TypeLibFunc((short) 64)]
        int SpelDoCalib([In] int MnpNo, [In] int JointFlg);

        /// <summary>
        /// SetHOFS/GetHOFS and SetCalpls/GetCalpls move JointPls as a VARIANT for a given MnpNo.
        /// The setters take it as [In] and the getters return it as out, so the two pairs have
        /// identical shapes.
        /// </summary>
        [DispId(82)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetHOFS([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls);

        [TypeLibFunc((short) 64)]
        [DispId(83)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetHOFS([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

        [TypeLibFunc((short) 64)]
        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetCalpls([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls);

        [DispId(85)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCalpls([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

        [TypeLibFunc((short) 64)]
        [DispId(86)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJointExist([In] int MnpNo, [In] int JointFlg);

        [DispId(87)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJointExist([In] int MnpNo, out int JointFlg);

        /// <summary>
        /// SpelResetEncoder has the same (MnpNo, int JointFlg) shape as SpelDoCalib and
        /// SpelSetJointExist. The compiler cannot tell these calls apart by argument types, so a
        /// call to the wrong one still type-checks.
        /// </summary>
        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelResetEncoder([In] int MnpNo, [In] int JointFlg);

        /// <summary>
        /// Two out ints come back from one call. SpelGetPreserveUsage, later on, returns another
        /// pair of out ints named maxArea and usage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(89)]
        int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);

        [TypeLibFunc((short) 64)]
        [DispId(90)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetDisplayDev([In] int DispDev);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(91)]
        int SpelGetDisplayDev(out int DispDev);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(92)]
        int SpelSetConsoleDev([In] int Console);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(93)]
        int SpelGetConsoleDev(out int Console);

        /// <summary>
        /// LangID is a plain int here. SpelGetErrMsg and SpelSetErrmsgFile also take it as an
        /// input, next to an error code or a file path.
        /// </summary>
        [DispId(94)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetLanguage([In] int LangID);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(95)]
        int SpelGetLanguage(out int LangID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(96)]
        int SpelLoadCVS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(97)]
        [TypeLibFunc((short) 64)]
        int SpelBackupSystem([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// The restore takes a CheckFlg int after the source path, while SpelBackupSystem takes
        /// only a destination path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(98)]
        int SpelRestoreSystem([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);

        /// <summary>
        /// Each default getter takes MnpNo first. Some return VARIANTs (Arch, XYLim, Range, HORDR,
        /// MCORDR), while others use plain outs; SpelGetDefaultWeigth and SpelGetDefaultInertia
        /// each fill two doubles in one call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(110)]
        int SpelGetDefaultArch([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);

        [DispId(111)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetDefaultWeigth([In] int MnpNo, out double Weight, out double Length);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(112)]
        [TypeLibFunc((short) 64)]
        int SpelGetDefaultXYLim([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);

        [DispId(113)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultRange([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);

        [DispId(114)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultHORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

        [TypeLibFunc((short) 64)]
        [DispId(115)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultMCORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

        [TypeLibFunc((short) 64)]
        [DispId(116)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultInertia([In] int MnpNo, out double Inertia, out double Eccentric);

        [DispId(117)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetDefaultOrient([In] int MnpNo, out int DefOrientFlg);

        /// <summary>
        /// The open, close and clear project calls take no arguments. SpelIsProjectOpened reports
        /// through an out bool marshaled as VARIANT_BOOL. SpelClearProject2, near the end of the
        /// interface, is a separate entry that adds an int Clearflg.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(130)]
        int SpelOpenProject();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(131)]
        int SpelCloseProject();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(132)]
        [TypeLibFunc((short) 64)]
        int SpelClearProject();

        /// <summary>
        /// Returns two BSTRs in one call, ProjectName and GUID. The GUID arrives as text, not as a
        /// System.Guid, so any parsing is left to the caller.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(133)]
        int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);

        [TypeLibFunc((short) 64)]
        [DispId(134)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelIsProjectOpened(out bool Opend);

        /// <summary>
        /// SpelRunRemote takes a RemoteNo. Pause, abort, continue and resume-all take nothing, and
        /// SpelResetController takes a resetMethod int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(140)]
        [TypeLibFunc((short) 64)]
        int SpelRunRemote([In] int RemoteNo);

        [TypeLibFunc((short) 64)]
        [DispId(141)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelPauseAll();

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(142)]
        int SpelAbortAll();

        [DispId(143)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelContinue();

        [TypeLibFunc((short) 64)]
        [DispId(144)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetController([In] int resetMethod);

        [DispId(145)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelEnableRemoteIO();

        [DispId(146)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelDisableRemoteIO();

        /// <summary>
        /// The setter needs a PassWord string along with Mode, while SpelGetOprMode returns Mode
        /// alone.
        /// </summary>
        [DispId(147)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetOprMode([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);

        [TypeLibFunc((short) 64)]
        [DispId(148)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetOprMode(out int Mode);

        [DispId(149)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetSpeedFactor([In] int SpeedFactor);

        [TypeLibFunc((short) 64)]
        [DispId(150)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSpeedFactor(out int SpeedFactor);

        /// <summary>
        /// ForceLow has no [In] attribute, but a by-value parameter is marshaled in one direction
        /// by default, so it behaves like the [In] parameters elsewhere. It is still a bool, and
        /// therefore a VARIANT_BOOL on the native side.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(151)]
        int SpelSetForcedLowPower(bool ForceLow);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(152)]
        int SpelGetForcedLowPower(out bool ForceLow);

        /// <summary>
        /// The halt, step, walk, resume and abort task calls each take a single int TaskNo. The
        /// signature does not say which numbers are valid, so a caller can send any int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(160)]
        [TypeLibFunc((short) 64)]
        int SpelHaltTask([In] int TaskNo);

        [DispId(161)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelStepintoTask([In] int TaskNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(162)]
        int SpelWalkTask([In] int TaskNo);

        [DispId(163)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelResumeTask([In] int TaskNo);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(164)]
        int SpelAbortTask([In] int TaskNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(165)]
        [TypeLibFunc((short) 64)]
        int SpelStepoverTask([In] int TaskNo);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(166)]
        int SpelResumeAll();

        [DispId(167)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetInputBuff([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string InText);

        /// <summary>
        /// SpelStartTask starts work by a function name string rather than by TaskNo.
        /// SpelStartGUITask, further down, adds an ID, a parameter string and a task type.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(168)]
        int SpelStartTask([In, MarshalAs(UnmanagedType.BStr)] string Funcname);

        /// <summary>
        /// A breakpoint is addressed by FuncID and Line, with Switch as a third int, all
        /// positional. SpelResetBP takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(170)]
        int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch);

        [DispId(171)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelResetBP();

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(181)]
        int SpelGetCmdReady(out int Status);

        /// <summary>
        /// Variable values cross as strings in both directions, with Dim passed as a VARIANT next
        /// to Name and VarID. The local form also needs TaskNo and CallStackID, whereas the Glbmod
        /// and Preserve forms below take only VarID, Name and Dim.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(182)]
        int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        [DispId(183)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(184)]
        int SpelGetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        [DispId(185)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(186)]
        int SpelGetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(187)]
        int SpelSetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// The I/O readers take a bit, byte or word number. The bit forms return an int BitData,
        /// while the byte and word readers take a Count and return a VARIANT whose shape the
        /// signature leaves open. The byte and word setters take one int of data per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(188)]
        [TypeLibFunc((short) 64)]
        int SpelGetIoOPort([In] int BitNo, out int BitData);

        [DispId(189)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetIoBit([In] int BitNo, out int BitData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(190)]
        [TypeLibFunc((short) 64)]
        int SpelSetIoBit([In] int BitNo, [In] int BitData);

        [DispId(191)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetIoIN([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(192)]
        int SpelGetIoOUT([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(193)]
        [TypeLibFunc((short) 64)]
        int SpelSetIoOUT([In] int ByteNo, [In] int ByteData);

        [TypeLibFunc((short) 64)]
        [DispId(194)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoINW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [TypeLibFunc((short) 64)]
        [DispId(195)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoOUTW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [DispId(196)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetIoOUTW([In] int WordNo, [In] int WordData);

        /// <summary>
        /// Returns inputs and outputs as two VARIANTs in a single call, rather than through
        /// separate byte or word reads.
        /// </summary>
        [DispId(197)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);

        /// <summary>
        /// The Memio calls mirror the I/O bit, byte and word shapes. SpelGetMemioNum returns
        /// ByteNum through an out int, and SpelGetAllMemio returns a single VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(198)]
        [TypeLibFunc((short) 64)]
        int SpelGetMemioNum(out int ByteNum);

        [DispId(199)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetMemioBit([In] int BitNo, out int BitData);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(200)]
        int SpelSetMemioBit([In] int BitNo, [In] int BitData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        [TypeLibFunc((short) 64)]
        int SpelGetMemioByte([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [TypeLibFunc((short) 64)]
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetMemioByte([In] int ByteNo, [In] int ByteData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        [TypeLibFunc((short) 64)]
        int SpelGetMemioWord([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [TypeLibFunc((short) 64)]
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetMemioWord([In] int WordNo, [In] int WordData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(205)]
        int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);

        /// <summary>
        /// Task state reads come in three generations: the plain forms here, the 2 forms and the 3
        /// forms further down. Within each group the argument shapes match the other groups, each
        /// member has its own DispId and vtable slot, and every state result is a VARIANT.
        /// </summary>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(207)]
        int SpelGetTaskState([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);

        /// <summary>
        /// Returns CallInfo for one TaskNo as a VARIANT. SpelGetLocalVar, SpelSetLocalVar and
        /// SpelGetLocalVarInfo take a CallStackID next to TaskNo.
        /// </summary>
        [DispId(209)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCallstack([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);

        [TypeLibFunc((short) 64)]
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);

        /// <summary>
        /// Takes DispMode and LocalNo and returns PositionInfo as a VARIANT. SpelContJog,
        /// SpelGetCurrPos2, SpelContJog2 and SpelGetRealPos have exactly the same argument shape,
        /// so each can be called the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(211)]
        int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// Count and varInfoArray come back as separate outputs. The signature does not bind Count
        /// to the array's length, so both should be read, and indexing should respect the object
        /// actually returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(212)]
        int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        [TypeLibFunc((short) 64)]
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        [TypeLibFunc((short) 64)]
        [DispId(214)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        [TypeLibFunc((short) 64)]
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetAccessMnp([In] int MnpNo);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(222)]
        int SpelGetAccessMnp(out int MnpNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(223)]
        [TypeLibFunc((short) 64)]
        int SpelSetSpeedLevel([In] int SpeedLevel);

        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetSpeedLevel(out int SpeedLevel);

        /// <summary>
        /// Jog mode and LocalNo are set together and read together, so changing only one still
        /// means passing a value for the other.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJogMode([In] int JogMode, [In] int LocalNo);

        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetJogMode(out int JogMode, out int LocalNo);

        /// <summary>
        /// Jog rates move as VARIANTs. SpelGetDefaultJogRate, later, returns one too, while the
        /// rate group is a separate int handled by SpelSetJogRateGrp and SpelGetJogRateGrp.
        /// </summary>
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetJogRate([In, MarshalAs(UnmanagedType.Struct)] object JogRate);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(228)]
        int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(229)]
        [TypeLibFunc((short) 64)]
        int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);

        [TypeLibFunc((short) 64)]
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelContJog([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// Takes a command number and a BSTR of parameters. SpelAbortAsyncMotion takes no
        /// arguments, and the int returns are the only results either call gives back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(233)]
        [TypeLibFunc((short) 64)]
        int SpelAsyncMotion([In] int CmdNo, [In, MarshalAs(UnmanagedType.BStr)] string Prm);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(234)]
        int SpelAbortAsyncMotion();

        [DispId(235)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJogRateGrp([In] int JogGroup);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(236)]
        int SpelGetJogRateGrp(out int JogGroup);

        /// <summary>
        /// Sends a command as one string. Its abort counterpart is declared as SpelAbortAsycCmd,
        /// and callers must use that exact spelling.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAsyncCmd([In, MarshalAs(UnmanagedType.BStr)] string Command);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(241)]
        int SpelAbortAsycCmd();

        /// <summary>
        /// MemsyncStart takes a name and a size, and returns an int MemID plus a MemName string.
        /// MemsyncStop and MemsyncExec take a MemID int, and MemsyncExec adds a Direction int.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(250)]
        int MemsyncStart([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(251)]
        [TypeLibFunc((short) 64)]
        int MemsyncStop([In] int MemID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(252)]
        int MemsyncExec([In] int MemID, [In] int Direction);

        /// <summary>
        /// Returns four ints in one call. The OscVxD buffer calls that follow identify a buffer by
        /// a BufferNo int: set, check, release and cancel take it as input, and get returns it.
        /// </summary>
        [DispId(253)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);

        /// <summary>
        /// Seven by-value arguments, passed positionally. TrigLevel is a float and is marshaled as
        /// a 4-byte single; every other argument is an int, so a misplaced int argument still
        /// compiles. The last parameter is named PreTrigSmplNumdwAddr as declared.
        /// </summary>
        [DispId(254)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr);

        [TypeLibFunc((short) 64)]
        [DispId(255)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);

        [DispId(256)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo);

        /// <summary>
        /// Fills Status, DataNum and Misc for one BufferNo in a single call.
        /// </summary>
        [DispId(257)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_CheckOscVxDBuffer([In] int BufferNo, out int Status, out int DataNum, out int Misc);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(258)]
        int SRCMC_CancelOscVxDBuffer([In] int BufferNo);

        /// <summary>
        /// Takes two ints and an inbound VARIANT SvCmd, and returns SvStat as an out VARIANT, so
        /// the shapes of request and reply are carried by those objects rather than by typed
        /// parameters.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(259)]
        int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In, MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);

        [DispId(260)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetErrmsgFile([In] int LangID, [In, MarshalAs(UnmanagedType.BStr)] string filePath);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(261)]
        int SpelSetUsbSpeed([In] int UsbSpeed);

        [DispId(262)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetUsbSpeed(out int UsbSpeed);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(263)]
        int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

        /// <summary>
        /// SpelEnableOP and SpelDisableOP take no arguments. OPSetup, later on, takes a SrcFolder
        /// string.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(264)]
        int SpelEnableOP();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(265)]
        int SpelDisableOP();

        /// <summary>
        /// TaskNum and the TaskStatus2 VARIANT come back together but as independent outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(266)]
        [TypeLibFunc((short) 64)]
        int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);

        [DispId(267)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetFieldbusInfo([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);

        /// <summary>
        /// Takes a Folder and a Filter and returns Num plus Names, while SpelEnumDirs takes no
        /// filter. As with the other count-plus-VARIANT calls, Num and Names are separate outputs.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(268)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumFiles([In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

        [DispId(269)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumDirs([In, MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

        /// <summary>
        /// Takes a Type int and a DataFolder string and reports an out int named Effect.
        /// </summary>
        [DispId(270)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelInstall([In] int Type, [In, MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(271)]
        int SpelSetSCSmode([In] int saveMode);

        [DispId(272)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSCSmode(out int saveMode);

        /// <summary>
        /// These two lack the Spel prefix. SetEnableTrace takes an [In] bool and GetEnableTrace
        /// returns one, and both are marshaled as VARIANT_BOOL.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(273)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetEnableTrace([In] bool Enable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(274)]
        int GetEnableTrace(out bool Enable);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(275)]
        [TypeLibFunc((short) 64)]
        int SpelGetPreserveUsage(out int maxArea, out int usage);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(276)]
        int SpelSetGatewayAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress);

        [DispId(277)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);

        [TypeLibFunc((short) 64)]
        [DispId(278)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDeleteFile([In, MarshalAs(UnmanagedType.BStr)] string PathName);

        [DispId(279)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OPSetup([In, MarshalAs(UnmanagedType.BStr)] string SrcFolder);

        /// <summary>
        /// Returns the version as an int, unlike the controller, GUI and simulator version getters,
        /// which return strings.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(280)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetParserVer(out int lVersion);

        /// <summary>
        /// SpelSetEtherNetIP and, further down, the ProfiNetS and virtual controller calls all pass
        /// a VARIANT named Setting. The ProfiNetS pair also takes a BoardNo first.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(300)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetEtherNetIP([In, MarshalAs(UnmanagedType.Struct)] object Setting);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        [TypeLibFunc((short) 64)]
        int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        int SpelGetCurrPntFile([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        int SpelSetController2([In, MarshalAs(UnmanagedType.Struct)] object Flags);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        [TypeLibFunc((short) 64)]
        int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [DispId(311)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetTaskState2([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [DispId(312)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        /// <summary>
        /// The Ether console and, later, the Com console are each switched by a pair of no-argument
        /// enable and disable calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(320)]
        [TypeLibFunc((short) 64)]
        int SpelEnableEtherConsole();

        [DispId(321)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDisableEtherConsole();

        [TypeLibFunc((short) 64)]
        [DispId(322)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCurrPos2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(323)]
        int SpelContJog2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// Has its own DispId and vtable slot, apart from SpelClearProject, and takes a Clearflg
        /// int.
        /// </summary>
        [DispId(330)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelClearProject2([In] int Clearflg);

        /// <summary>
        /// Compared with SpelConnectETH, this adds an EventFlgs int between ShareMode and PortNo.
        /// Because all four are ints, appending a new argument to an old call compiles but shifts
        /// values. For example, passing (addr, 10, 0, 2001, 1) with the port in fourth place sends
        /// EventFlgs 2001 and PortNo 1.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(340)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelConnectETH2([In, MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        /// <summary>
        /// Inserts EventFlgs after ShareMode, in the same way the Ethernet variant does.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(341)]
        [TypeLibFunc((short) 64)]
        int SpelConnectUSB2([In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        /// <summary>
        /// Like SpelDisconnect, it returns void and reports failure only through an exception.
        /// </summary>
        [DispId(342)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SpelDisconnect2();

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(343)]
        int SpelResetVirtualController();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(344)]
        [TypeLibFunc((short) 64)]
        int SpelSetController3([In, MarshalAs(UnmanagedType.Struct)] object Flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(345)]
        int SpelGetController3([MarshalAs(UnmanagedType.Struct)] out object Flags);

        /// <summary>
        /// SpelSetVirtualController and SpelGetVirtualController move a Setting VARIANT, while
        /// SpelResetVirtualController takes no arguments.
        /// </summary>
        [DispId(346)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetVirtualController([In, MarshalAs(UnmanagedType.Struct)] object Setting);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(347)]
        [TypeLibFunc((short) 64)]
        int SpelGetVirtualController([MarshalAs(UnmanagedType.Struct)] out object Setting);

        /// <summary>
        /// Updates a single string for a given MnpNo, as does SpelUpdateManipulatorSirialNo.
        /// SpelSetManipulator, by contrast, takes the model, name and serial strings together.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelUpdateUserManipulatorName([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(349)]
        [TypeLibFunc((short) 64)]
        int SpelUpdateManipulatorSirialNo([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpSirialNo);

        [DispId(350)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetManipulator2([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);

        [DispId(351)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetProfiNetS([In] int BoardNo, [In, MarshalAs(UnmanagedType.Struct)] object Setting);

        [DispId(352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetProfiNetS([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);

        /// <summary>
        /// UseFlag is an int, not a bool, in both the set and the get call.
        /// </summary>
        [DispId(353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetSimulator([In] int UseFlag);

        [DispId(354)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSimulator(out int UseFlag);

        [TypeLibFunc((short) 64)]
        [DispId(355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMinimumSimulatorVer([MarshalAs(UnmanagedType.BStr)] out string Version);

        /// <summary>
        /// These SpelSim getters take MnpNo and an item number (tool, local, box, plane or pallet)
        /// and return a VARIANT. The current tool and local are plain out ints.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(360)]
        int SpelSimGetToolValue([In] int MnpNo, [In] int ToolNo, [MarshalAs(UnmanagedType.Struct)] out object ToolValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(361)]
        [TypeLibFunc((short) 64)]
        int SpelSimGetLocalValue([In] int MnpNo, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object LocalValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(362)]
        int SpelSimGetBoxValue([In] int MnpNo, [In] int BoxNo, [MarshalAs(UnmanagedType.Struct)] out object BoxValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(363)]
        [TypeLibFunc((short) 64)]
        int SpelSimGetPlaneValue([In] int MnpNo, [In] int PlaneNo, [MarshalAs(UnmanagedType.Struct)] out object PlaneValue);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(364)]
        int SpelSimGetCurrentTool([In] int MnpNo, out int ToolNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(365)]
        [TypeLibFunc((short) 64)]
        int SpelSimGetCurrentLocal([In] int MnpNo, out int LocalNo);

        [DispId(366)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetPalletValue([In] int MnpNo, [In] int PalletNo, [MarshalAs(UnmanagedType.Struct)] out object PalletValue);

        /// <summary>
        /// Takes five ints in a row (MnpNo, PalletNo, StartX, StartY and PoseNum), so their order
        /// matters, and returns PoseData as a VARIANT. SpelSimSetPalletValue takes PalletVisible as
        /// an int.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(367)]
        int SpelSimGetPalletPoint([In] int MnpNo, [In] int PalletNo, [In] int StartX, [In] int StartY, [In] int PoseNum, [MarshalAs(UnmanagedType.Struct)] out object PoseData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(368)]
        [TypeLibFunc((short) 64)]
        int SpelSimSetPalletValue([In] int MnpNo, [In] int PalletNo, [In] int PalletVisible);

        /// <summary>
        /// JntValue goes in as a VARIANT for one MnpNo. Collision detection is set by JointNo in a
        /// separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(370)]
        [TypeLibFunc((short) 64)]
        int SpelSimSetJointValue([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JntValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(371)]
        [TypeLibFunc((short) 64)]
        int SpelSimSetCollisionDetection([In] int MnpNo, [In] int JointNo);

        [TypeLibFunc((short) 64)]
        [DispId(372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimResetTaktTime();

        /// <summary>
        /// A playback file is set by name and cleared by SpelSimResetPlaybackFile. The record mode
        /// is a separate int set/get pair.
        /// </summary>
        [DispId(373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSimSetPlaybackFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(374)]
        int SpelSimResetPlaybackFile();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(375)]
        int SpelSimSetPlaybackRecord([In] int RecordMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(376)]
        [TypeLibFunc((short) 64)]
        int SpelSimGetPlaybackRecord(out int RecordMode);

        /// <summary>
        /// Takes a path plus three VARIANTs, and passing null for any of them reaches native code
        /// as VT_EMPTY. The second parameter is named BuckupInfo as declared.
        /// </summary>
        [DispId(377)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimCreateBackupFile([In, MarshalAs(UnmanagedType.BStr)] string filePath, [In, MarshalAs(UnmanagedType.Struct)] object BuckupInfo, [In, MarshalAs(UnmanagedType.Struct)] object PrjFile, [In, MarshalAs(UnmanagedType.Struct)] object PcFile);

        /// <summary>
        /// The Lynx import and export calls have the same shapes as SpelImportOS, SpelExportOS,
        /// SpelImportMTR and SpelExportMTR, but their own DispIds and slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(380)]
        int SpelImportLynxOS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);

        [TypeLibFunc((short) 64)]
        [DispId(381)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportLynxOS([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);

        [DispId(382)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelImportLynxMTR([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);

        [DispId(383)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportLynxMTR([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);

        [DispId(384)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetControllerType(out int CtrlType);

        /// <summary>
        /// Returns an int handle through scHandle. Every other SpelSC call from SpelSCConnect to
        /// SpelSCReceive takes an int scHandle as its first argument. SpelSCInit and
        /// SpelSCTerminate take no arguments.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(400)]
        int SpelSCSocket([In] int scAddrFamily, [In] int scType, [In] int scProtocol, out int scHandle);

        [DispId(401)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCConnect([In] int scHandle, [In, MarshalAs(UnmanagedType.BStr)] string scAddress, [In] int scPortNo);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(402)]
        int SpelSCClose([In] int scHandle);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(403)]
        int SpelSCIsConnected([In] int scHandle, out bool scConnected);

        [DispId(404)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSetSendTimeout([In] int scHandle, [In] int scTimeOut);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(405)]
        [TypeLibFunc((short) 64)]
        int SpelSCSetRecvTimeout([In] int scHandle, [In] int scTimeOut);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(406)]
        int SpelSCSetSendBufferSize([In] int scHandle, [In] int scSize);

        [DispId(407)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSetRecvBufferSize([In] int scHandle, [In] int scSize);

        /// <summary>
        /// scData is an [In] VARIANT, and scSize travels beside it as a separate int. The signature
        /// does not tie scSize to the length of scData.
        /// </summary>
        [DispId(408)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSend([In] int scHandle, [In] int scFlags, [In] int scSize, [In, MarshalAs(UnmanagedType.Struct)] object scData);

        /// <summary>
        /// scData is passed by reference in both directions. The caller's object goes in as a
        /// VARIANT, and whatever VARIANT the callee leaves there is converted back into the
        /// caller's variable, which may afterwards refer to a different object. The byte count
        /// arrives separately in scBytesRecvd.
        /// </summary>
        [DispId(409)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCReceive([In] int scHandle, [In] int scFlags, [In] int scSize, [In] int scOffset, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object scData, out int scBytesRecvd);

        [DispId(410)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCInit();

        [DispId(411)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCTerminate();

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(420)]
        int SpelEnableComConsole();

        [DispId(421)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelDisableComConsole();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(430)]
        [TypeLibFunc((short) 64)]
        int SpelGetAllTaskStates3([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(431)]
        int SpelGetTaskState3([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(432)]
        [TypeLibFunc((short) 64)]
        int SpelGetRunningTaskStates3(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        /// <summary>
        /// Takes a GUIFuncID, a function name, a parameter string and a TaskType int. Each
        /// completion call after it takes a TaskNo first and an ErrCode last, with a Data string, a
        /// FormName or a Result int in between, depending on the call.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(450)]
        int SpelStartGUITask([In] int GUIFuncID, [In, MarshalAs(UnmanagedType.BStr)] string Funcname, [In, MarshalAs(UnmanagedType.BStr)] string Params, [In] int TaskType);

        [TypeLibFunc((short) 64)]
        [DispId(451)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGGetComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);

        [TypeLibFunc((short) 64)]
        [DispId(452)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGSetComplete([In] int TaskNo, [In] int ErrCode);

        [DispId(453)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGShowComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string FormName, [In] int ErrCode);

        /// <summary>
        /// This is the only completion call that takes both FormName and Result before ErrCode.
        /// </summary>
        [DispId(454)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelFormClosed([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string FormName, [In] int Result, [In] int ErrCode);

        [TypeLibFunc((short) 64)]
        [DispId(455)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelMsgBoxComplete([In] int TaskNo, [In] int Result, [In] int ErrCode);

        [TypeLibFunc((short) 64)]
        [DispId(456)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelInputBoxComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);

        /// <summary>
        /// These SpelSim lookups take a folder path string first and otherwise mirror
        /// SpelEnumRobotTypes, SpelGetManipulator2, SpelGetMnpNum and SpelGetController. The path
        /// parameter is named RomFolderPath, SystemFolderPath or CffolderPath, depending on the
        /// call.
        /// </summary>
        [DispId(470)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimEnumRobotTypes([In, MarshalAs(UnmanagedType.BStr)] string RomFolderPath, [In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

        [TypeLibFunc((short) 64)]
        [DispId(471)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetManipulator([In, MarshalAs(UnmanagedType.BStr)] string SystemFolderPath, [In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(472)]
        int SpelSimGetMnpNum([In, MarshalAs(UnmanagedType.BStr)] string CffolderPath, out int MnpNum);

        [DispId(473)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetController([In, MarshalAs(UnmanagedType.BStr)] string CffolderPath, [MarshalAs(UnmanagedType.Struct)] out object Flags);

        [DispId(480)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelSetController4([In, MarshalAs(UnmanagedType.Struct)] object Flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        [DispId(481)]
        int SpelGetController4([MarshalAs(UnmanagedType.Struct)] out object Flags);

        [TypeLibFunc((short) 64)]
        [DispId(482)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRealPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// Reads one JointNo into an out double. Unlike SpelGetRealPos, it takes no DispMode or
        /// LocalNo.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(483)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRealTorque([In] int JointNo, out double Torque);

        [DispId(484)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController5([In, MarshalAs(UnmanagedType.Struct)] object Flags);

        [DispId(485)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController5([MarshalAs(UnmanagedType.Struct)] out object Flags);

        /// <summary>
        /// Carries DispId 490 yet is declared before SpelSetController6, which uses 486. Its vtable
        /// slot follows declaration order rather than the DispId, so the two numbering schemes are
        /// independent and neither can be changed to tidy up the other.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(490)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAsyncCmd3([In, MarshalAs(UnmanagedType.BStr)] string Command, [In] int PrintEvent);

        [TypeLibFunc((short) 64)]
        [DispId(486)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController6([In, MarshalAs(UnmanagedType.Struct)] object Flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(487)]
        [TypeLibFunc((short) 64)]
        int SpelGetController6([MarshalAs(UnmanagedType.Struct)] out object Flags);

        /// <summary>
        /// The health calls split into controller parts keyed by ControllerPartType and robot parts
        /// keyed by MnpNo, RobotPartType and AxisNo. Setters take InstallationDate as a VARIANT,
        /// where a DateTime arrives as VT_DATE. Getters return a Setting VARIANT, and the All forms
        /// drop the part selector.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [DispId(500)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetHealthCtrlInfo([In] int ControllerPartType, [In, MarshalAs(UnmanagedType.Struct)] object InstallationDate);

        [DispId(501)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetHealthCtrlInfo([In] int ControllerPartType, [MarshalAs(UnmanagedType.Struct)] out object Setting);

        [DispId(502)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetHealthCtrlInfoAll([MarshalAs(UnmanagedType.Struct)] out object Setting);

        [DispId(503)]
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetHealthRBInfo([In] int MnpNo, [In] int RobotPartType, [In] int AxisNo, [In, MarshalAs(UnmanagedType.Struct)] object InstallationDate);

        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(504)]
        int SpelGetHealthRBInfo([In] int MnpNo, [In] int RobotPartType, [In] int AxisNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);

        [DispId(505)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short) 64)]
        int SpelGetHealthRBInfoAll([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);

        /// <summary>
        /// The warning resets take the same selectors as the matching getters and no other data.
        /// </summary>
        [TypeLibFunc((short) 64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(506)]
        int SpelResetHealthCtrlWarning([In] int ControllerPartType);

        [TypeLibFunc((short) 64)]
        [DispId(507)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetHealthRBWarning([In] int MnpNo, [In] int RobotPartType, [In] int AxisNo);
    }
}
