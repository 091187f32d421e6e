/*
 * Declares the COM view of a native controller proxy object for .NET code, so every member is
 * forwarded by COM interop and no managed logic runs here. A caller casts a COM object to this
 * interface, and the runtime then queries that object for the Guid below. After that, each call
 * goes either early-bound through the vtable or late-bound through IDispatch, using the DispId
 * numbers. Strings cross as BSTRs, and loosely typed data crosses as VARIANTs, which arrive as
 * plain object values that the caller must cast. Most methods hand back an int produced by the
 * native side, while a failing HRESULT is raised as an exception instead of being returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace WBPROXYLib
{

    /// <summary>
    /// The Guid is the interface ID the runtime passes to QueryInterface when a COM object is cast
    /// to this type, so it must match the native interface exactly; otherwise the cast throws
    /// InvalidCastException. Because of ComImport, the runtime never supplies bodies for these
    /// members. The vtable slots follow the order of the members declared here, so inserting,
    /// removing or reordering a member shifts every later slot and sends calls to the wrong native
    /// function. TypeLibType carries the type-library flags as a raw number.
    /// </summary>
    [ComImport, Guid("1A790187-5D5E-4EC4-B1DC-BABD4977E051"), TypeLibType((short)4176)]
    public interface IWBPController13 : IWBPController12
    {
        /// <summary>
        /// The DispId appears on both the property and its getter, so a late-bound read and a
        /// vtable read reach the same native entry under id 1. The returned BSTR is copied into a
        /// managed string, and the marshaler then frees the native buffer. With no setter, managed
        /// code can only read this value.
        /// </summary>
        [DispId(1)]
        string Address { [return: MarshalAs(UnmanagedType.BStr)] [DispId(1)] [TypeLibFunc((short)0x40)] [MethodImpl(MethodImplOptions.InternalCall)] get; } 
        /// <summary>
        /// The state comes back as an int rather than a bool, so C# will not accept it directly as
        /// a condition; callers must compare it against a value. Which nonzero values occur is
        /// decided by the native side.
        /// </summary>
        [DispId(2)]
        int IsConnected { [DispId(2)] [TypeLibFunc((short)0x40)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// Address, TimeOut, ShareMode and PortNo go in, and ControllerName and MacAddress come
        /// back as out BSTRs converted to managed strings. There is no PreserveSig, so the int is
        /// the native method's retval and not its HRESULT. If the HRESULT fails, COMException is
        /// thrown, and the caller never gets a result or out values to read.
        /// </summary>
        [DispId(10), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelConnectETH([In, MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, [Out, MarshalAs(UnmanagedType.BStr)] out string ControllerName, [Out, MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// Takes the same TimeOut and ShareMode pair, in the same order as the Ethernet variant,
        /// and returns the same ControllerName and MacAddress outputs. There is simply no Address
        /// or PortNo, so callers switching transport keep the first two arguments and the two out
        /// variables unchanged.
        /// </summary>
        [DispId(11), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [Out, MarshalAs(UnmanagedType.BStr)] out string ControllerName, [Out, MarshalAs(UnmanagedType.BStr)] out string MacAddress); 
        /// <summary>
        /// Declared void, so there is no retval to check; the only sign of trouble a caller can see
        /// is an exception from a failing HRESULT.
        /// </summary>
        [DispId(12), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        void SpelDisconnect(); 
        /// <summary>
        /// Each path is passed to the native side as BSTR text, with no managed check or
        /// normalisation, so how a relative path is resolved depends entirely on the native
        /// implementation.
        /// </summary>
        [DispId(20), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportOS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [DispId(21), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportOS([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// The version arrives as a string, not a number or System.Version, so any comparison
        /// against the minimum version returned at DispId 23 has to parse both strings first.
        /// </summary>
        [DispId(22), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetControllerVer([Out, MarshalAs(UnmanagedType.BStr)] out string Version); 
        [DispId(23), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMinimumGuiVer([Out, MarshalAs(UnmanagedType.BStr)] out string Version); 
        /// <summary>
        /// Forms a set/get pair with SpelGetControllerName at DispId 25: the set takes the name as
        /// an in BSTR and the get returns it through an out BSTR of the same parameter name.
        /// </summary>
        [DispId(24), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetControllerName([In, MarshalAs(UnmanagedType.BStr)] string ControllerName);
        [DispId(25), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetControllerName([Out, MarshalAs(UnmanagedType.BStr)] out string ControllerName); 
        [DispId(26), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMacAddress([Out, MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        [DispId(27), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSerialNo([In, MarshalAs(UnmanagedType.BStr)] string SerialNo); 
        [DispId(28), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSerialNo([Out, MarshalAs(UnmanagedType.BStr)] out string SerialNo);
        /// <summary>
        /// Takes three inputs, the two string addresses and an int Port, while SpelGetIPAddress at
        /// DispId 30 returns the same three values through out parameters in the same order. A
        /// round trip can therefore pass each out value straight back in.
        /// </summary>
        [DispId(29), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIPAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress, [In, MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);
        [DispId(30), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIPAddress([Out, MarshalAs(UnmanagedType.BStr)] out string IPAddress, [Out, MarshalAs(UnmanagedType.BStr)] out string NetMask, [Out] out int Port);
        [DispId(31), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSaveCurrStatus([In, MarshalAs(UnmanagedType.BStr)] string ToPathName); 
        /// <summary>
        /// The object is marshaled as a VARIANT (UnmanagedType.Struct), so the managed value's
        /// runtime type decides the VARIANT type: a string becomes VT_BSTR, and a DateTime becomes
        /// VT_DATE. Passing the wrong managed type therefore changes what the native side receives,
        /// even though it compiles.
        /// </summary>
        [DispId(32), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetDate([In, MarshalAs(UnmanagedType.Struct)] object strDateTime); 
        /// <summary>
        /// The out VARIANT is converted back to a managed object whose type follows the VARIANT
        /// tag, so the caller has to test or cast the result before using it.
        /// </summary>
        [DispId(33), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDate([Out, MarshalAs(UnmanagedType.Struct)] out object strDateTime);
        /// <summary>
        /// PassID selects which password is set, read or cleared by this and the two following
        /// methods. The get form returns the text through an out BSTR, and the clear form takes
        /// only PassID.
        /// </summary>
        [DispId(34), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetPassWord([In] int PassID, [In, MarshalAs(UnmanagedType.BStr)] string PassWord); 
        [DispId(35), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPassWord([In] int PassID, [Out, MarshalAs(UnmanagedType.BStr)] out string PassWord); 
        [DispId(36), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelClearPassWord([In] int PassID);
        /// <summary>
        /// An out VARIANT that holds a SAFEARRAY arrives as a managed array; for example,
        /// VT_ARRAY|VT_I4 becomes int[]. The declared type is object, so callers must cast to the
        /// array type the native side actually produced.
        /// </summary>
        [DispId(37), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMotorAmp([In] int DUNo, [Out, MarshalAs(UnmanagedType.Struct)] out object AmpID);
        /// <summary>
        /// OptionNum and SlotInfo arrive as separate outputs, and nothing in the signature ties the
        /// count to the size of what SlotInfo holds, so code that reads SlotInfo should check both
        /// values.
        /// </summary>
        [DispId(38), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetHWOptions([Out] out int OptionNum, [Out, MarshalAs(UnmanagedType.Struct)] out object SlotInfo);
        [DispId(39), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetFileInfomation([In, MarshalAs(UnmanagedType.BStr)] string FileName, [Out, MarshalAs(UnmanagedType.Struct)] out object stFileInfo); 
        /// <summary>
        /// The set form takes a count and a VARIANT in, and the get form at DispId 41 returns the
        /// same two values through out parameters, keeping the parameter order.
        /// </summary>
        [DispId(40), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSWOptions([In] int OptionNum, [In, MarshalAs(UnmanagedType.Struct)] object SwInfo);
        [DispId(41), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSWOptions([Out] out int OptionNum, [Out, MarshalAs(UnmanagedType.Struct)] out object SwInfo);
        /// <summary>
        /// An out bool in a COM signature is marshaled by default as a 2-byte VARIANT_BOOL. The
        /// native value 0 becomes false and VARIANT_TRUE (-1) becomes true.
        /// </summary>
        [DispId(42), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, [Out] out bool MustRestart); 
        /// <summary>
        /// Both paths are strings, so swapping FromPathName and ToPathName still compiles; the
        /// order in the call is the only thing that decides which path is read from.
        /// </summary>
        [DispId(43), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName); 
        /// <summary>
        /// Has exactly the same parameter list as SpelImportFile, including the MustRestart output,
        /// and differs only in its DispId (44 against 42). A late-bound caller using the wrong id
        /// therefore reaches the other method with no type error.
        /// </summary>
        [DispId(44), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelForcedImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, [Out] out bool MustRestart);
        [DispId(45), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportErrHistFile([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Three int selectors go in first, HWOptionID, BoardNo and IoInfoType, and one VARIANT
        /// comes out; every value crosses by position, so their order must match the declaration.
        /// </summary>
        [DispId(46), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, [Out, MarshalAs(UnmanagedType.Struct)] out object IoInfo); 
        /// <summary>
        /// Here IgnoreAmp is a bool, sent as a VARIANT_BOOL, whereas SpelSetManipulator below takes
        /// an int under the same name. The same-named flag therefore crosses as two different types
        /// depending on the method.
        /// </summary>
        [DispId(61), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [Out, MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
        /// <summary>
        /// Takes the manipulator number, three strings in the order model name, name, then
        /// MnpSirialNo, and an int flag. SpelGetManipulator at DispId 63 returns the same three
        /// strings in the same order, plus an int Type.
        /// </summary>
        [DispId(62), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetManipulator([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In, MarshalAs(UnmanagedType.BStr)] string MnpName, [In, MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp); 
        [DispId(63), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetManipulator([In] int MnpNo, [Out, MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [Out, MarshalAs(UnmanagedType.BStr)] out string MnpName, [Out, MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, [Out] out int Type);
        [DispId(64), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelRemManipulator([In] int MnpNo); 
        /// <summary>
        /// The import takes only a path, while the export at DispId 66 takes MnpNo first and the
        /// path second.
        /// </summary>
        [DispId(65), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportMTR([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [DispId(66), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportMTR([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName); 
        [DispId(67), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMnpNum([Out] out int MnpNum); 
        /// <summary>
        /// Takes three ints: MnpNo, PoseNo and KeepPose. The get form at DispId 69 returns only
        /// PoseNo, so KeepPose cannot be read back through this interface.
        /// </summary>
        [DispId(68), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose); 
        [DispId(69), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPoseNum([In] int MnpNo, [Out] out int PoseNo); 
        /// <summary>
        /// Flags crosses as a VARIANT in both directions, with SpelGetController at DispId 71 as
        /// the matching get. The numbered variants at DispIds 303/304, 344/345, 480/481 and 484/485
        /// have the same shape but separate dispatch ids, so each one is a distinct native entry.
        /// </summary>
        [DispId(70), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController([In, MarshalAs(UnmanagedType.Struct)] object Flags); 
        [DispId(71), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController([Out, MarshalAs(UnmanagedType.Struct)] out object Flags); 
        /// <summary>
        /// The remote in and out settings cross as VARIANTs in set/get pairs at DispIds 72 to 75.
        /// The Def forms at 76 and 77 add a leading RemoteDefID selector.
        /// </summary>
        [DispId(72), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetRemoteIn([In, MarshalAs(UnmanagedType.Struct)] object In_No); 
        [DispId(73), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetRemoteOut([In, MarshalAs(UnmanagedType.Struct)] object Out_No); 
        [DispId(74), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteIn([Out, MarshalAs(UnmanagedType.Struct)] out object In_No); 
        [DispId(75), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteOut([Out, MarshalAs(UnmanagedType.Struct)] out object Out_No); 
        [DispId(76), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteInDef([In] int RemoteDefID, [Out, MarshalAs(UnmanagedType.Struct)] out object In_No); 
        [DispId(77), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteOutDef([In] int RemoteDefID, [Out, MarshalAs(UnmanagedType.Struct)] out object Out_No); 
        /// <summary>
        /// The path comes first and MnpNo second, the reverse of SpelExportMTR. Both parameters
        /// have different types, so swapping them is a compile error rather than a silent mix-up.
        /// </summary>
        [DispId(78), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelLoadMpd([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo); 
        [DispId(79), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSaveMpd([In, MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo); 
        /// <summary>
        /// Joint selection crosses as a VARIANT here, while SpelDoCalib and SpelResetEncoder take
        /// an int JointFlg, so the two kinds of call build their joint argument differently.
        /// </summary>
        [DispId(80), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDoMCORG([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object DoJoint);
        [DispId(81), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDoCalib([In] int MnpNo, [In] int JointFlg); 
        /// <summary>
        /// JointPls is a VARIANT in the set forms and an out VARIANT in the get forms, for both the
        /// HOFS pair (DispIds 82/83) and the Calpls pair (84/85). All four take MnpNo first.
        /// </summary>
        [DispId(82), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetHOFS([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls); 
        [DispId(83), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetHOFS([In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object JointPls);
        [DispId(84), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetCalpls([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls); 
        [DispId(85), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCalpls([In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object JointPls); 
        /// <summary>
        /// JointFlg is a plain int in both directions, set here and read back at DispId 87.
        /// </summary>
        [DispId(86), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJointExist([In] int MnpNo, [In] int JointFlg); 
        [DispId(87), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJointExist([In] int MnpNo, [Out] out int JointFlg);
        [DispId(88), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetEncoder([In] int MnpNo, [In] int JointFlg); 
        /// <summary>
        /// Returns two ints, pMaxSize and pUsedSize, in one call. SpelGetPreserveUsage at DispId
        /// 275 has the same two-int out shape under different names.
        /// </summary>
        [DispId(89), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveAmount([Out] out int pMaxSize, [Out] out int pUsedSize);
        /// <summary>
        /// The display device, console device and language settings are each a single int, with a
        /// set at an even DispId and a get one id higher: 90/91, 92/93 and 94/95.
        /// </summary>
        [DispId(90), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetDisplayDev([In] int DispDev);
        [DispId(91), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDisplayDev([Out] out int DispDev); 
        [DispId(92), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetConsoleDev([In] int Console); 
        [DispId(93), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetConsoleDev([Out] out int Console); 
        [DispId(94), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetLanguage([In] int LangID); 
        [DispId(95), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetLanguage([Out] out int LangID); 
        [DispId(96), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelLoadCVS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [DispId(97), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelBackupSystem([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Takes the source path plus an int CheckFlg, while SpelBackupSystem writes to one path
        /// with no flag, so a restore call needs one more argument than the backup that made the
        /// file.
        /// </summary>
        [DispId(98), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelRestoreSystem([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);
        /// <summary>
        /// Every GetDefault member from DispId 110 to 117 takes MnpNo first. Arch, XYLim, Range,
        /// HORDR and MCORDR come back as VARIANTs, while weight and inertia come back as two
        /// doubles each, marshaled directly as 8-byte values.
        /// </summary>
        [DispId(110), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultArch([In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object Flg); 
        [DispId(111), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultWeigth([In] int MnpNo, [Out] out double Weight, [Out] out double Length); 
        [DispId(112), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultXYLim([In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object Axis);
        [DispId(113), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultRange([In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object Range); 
        [DispId(114), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultHORDR([In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object Step); 
        [DispId(115), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultMCORDR([In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object Step); 
        [DispId(116), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultInertia([In] int MnpNo, [Out] out double Inertia, [Out] out double Eccentric); 
        [DispId(117), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultOrient([In] int MnpNo, [Out] out int DefOrientFlg);
        /// <summary>
        /// Opening, closing and clearing the project take no arguments, so which project they act
        /// on is held entirely on the native side.
        /// </summary>
        [DispId(130), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelOpenProject(); 
        [DispId(131), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelCloseProject();
        [DispId(132), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelClearProject();
        /// <summary>
        /// GUID arrives as a string and not a System.Guid, so a caller that needs a Guid must parse
        /// it.
        /// </summary>
        [DispId(133), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetProjectName([Out, MarshalAs(UnmanagedType.BStr)] out string ProjectName, [Out, MarshalAs(UnmanagedType.BStr)] out string GUID); 
        /// <summary>
        /// Opend is an out bool marshaled as a VARIANT_BOOL, so the native value 0 reads as false.
        /// </summary>
        [DispId(134), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelIsProjectOpened([Out] out bool Opend); 
        [DispId(140), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelRunRemote([In] int RemoteNo); 
        [DispId(141), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelPauseAll(); 
        [DispId(142), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAll();
        [DispId(143), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelContinue(); 
        /// <summary>
        /// resetMethod is the only input, and its accepted values are defined by the native side.
        /// </summary>
        [DispId(144), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetController([In] int resetMethod);
        [DispId(145), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableRemoteIO();
        [DispId(146), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDisableRemoteIO();
        /// <summary>
        /// The mode goes in together with a PassWord BSTR, while SpelGetOprMode at DispId 148
        /// returns only the mode.
        /// </summary>
        [DispId(147), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetOprMode([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string PassWord); 
        [DispId(148), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetOprMode([Out] out int Mode);
        [DispId(149), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSpeedFactor([In] int SpeedFactor);
        [DispId(150), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSpeedFactor([Out] out int SpeedFactor);
        /// <summary>
        /// ForceLow is a bool in both directions and uses VARIANT_BOOL marshaling, so it crosses as
        /// 2 bytes with true as -1.
        /// </summary>
        [DispId(151), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetForcedLowPower([In] bool ForceLow);
        [DispId(152), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetForcedLowPower([Out] out bool ForceLow); 
        /// <summary>
        /// Every per-task control from DispId 160 to 165 takes a single int TaskNo and returns an
        /// int, while SpelResumeAll at 166 takes no argument.
        /// </summary>
        [DispId(160), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelHaltTask([In] int TaskNo); 
        [DispId(161), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelStepintoTask([In] int TaskNo); 
        [DispId(162), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelWalkTask([In] int TaskNo); 
        [DispId(163), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResumeTask([In] int TaskNo); 
        [DispId(164), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortTask([In] int TaskNo); 
        [DispId(165), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelStepoverTask([In] int TaskNo); 
        [DispId(166), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResumeAll(); 
        /// <summary>
        /// The text for the task's input goes in as a BSTR paired with the TaskNo it belongs to.
        /// </summary>
        [DispId(167), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetInputBuff([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string InText); 
        /// <summary>
        /// The task is started by function name as a string, not by a number, so the name is
        /// resolved on the native side.
        /// </summary>
        [DispId(168), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelStartTask([In, MarshalAs(UnmanagedType.BStr)] string Funcname); 
        /// <summary>
        /// Takes FuncID, Line and Switch as three ints by position, and SpelResetBP takes no
        /// arguments.
        /// </summary>
        [DispId(170), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch); 
        [DispId(171), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetBP(); 
        [DispId(181), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCmdReady([Out] out int Status); 
        /// <summary>
        /// Value crosses as BSTR text in all six variable get and set methods, so numbers are
        /// formatted and parsed by the caller. Dim is always a VARIANT. Local variables are
        /// addressed by TaskNo, CallStackID, VarID and Name, while global, module and preserve
        /// variables use only VarID and Name.
        /// </summary>
        [DispId(182), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr), Out] out string Value);
        [DispId(183), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value); 
        [DispId(184), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr), Out] out string Value);
        [DispId(185), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [DispId(186), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr), Out] out string Value);
        [DispId(187), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value); 
        /// <summary>
        /// The single-bit reads and writes take a BitNo and carry the bit value as an int.
        /// SpelGetIoOPort and SpelGetIoBit share the same signature, so only the DispId (188 or
        /// 189) tells them apart in a late-bound call.
        /// </summary>
        [DispId(188), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoOPort([In] int BitNo, [Out] out int BitData);
        [DispId(189), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoBit([In] int BitNo, [Out] out int BitData);
        [DispId(190), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoBit([In] int BitNo, [In] int BitData); 
        /// <summary>
        /// The byte and word reads take a start number and a Count and return one VARIANT. The
        /// matching writes take one int value per call, so writing several bytes or words takes
        /// several calls.
        /// </summary>
        [DispId(191), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoIN([In] int ByteNo, [In] int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object Value); 
        [DispId(192), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoOUT([In] int ByteNo, [In] int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object Value); 
        [DispId(193), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoOUT([In] int ByteNo, [In] int ByteData); 
        [DispId(194), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoINW([In] int WordNo, [In] int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object Value);
        [DispId(195), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoOUTW([In] int WordNo, [In] int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object Value); 
        [DispId(196), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoOUTW([In] int WordNo, [In] int WordData); 
        /// <summary>
        /// Inputs and outputs come back together as two separate VARIANTs from one call.
        /// </summary>
        [DispId(197), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllIo([Out, MarshalAs(UnmanagedType.Struct)] out object InAllData, [Out, MarshalAs(UnmanagedType.Struct)] out object OutAllData); 
        /// <summary>
        /// The memio members mirror the I/O ones: a bit pair, byte and word reads with Count
        /// returning a VARIANT, single-value writes, and an all-data read. SpelGetMemioNum reports
        /// a byte count through an out int.
        /// </summary>
        [DispId(198), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioNum([Out] out int ByteNum); 
        [DispId(199), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioBit([In] int BitNo, [Out] out int BitData); 
        [DispId(200), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetMemioBit([In] int BitNo, [In] int BitData); 
        [DispId(201), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioByte([In] int ByteNo, [In] int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object Value); 
        [DispId(202), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetMemioByte([In] int ByteNo, [In] int ByteData); 
        [DispId(203), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioWord([In] int WordNo, [In] int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object Value); 
        [DispId(204), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetMemioWord([In] int WordNo, [In] int WordData); 
        [DispId(205), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllMemio([Out, MarshalAs(UnmanagedType.Struct)] out object MemIoAllData); 
        /// <summary>
        /// Task states come back as a VARIANT in several forms: all tasks here, one TaskNo at
        /// DispId 207, and a count plus VARIANT for running tasks at 266. The numbered variants at
        /// 310 to 312 and 430 to 432 repeat this shape under separate dispatch ids.
        /// </summary>
        [DispId(206), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllTaskStates([Out, MarshalAs(UnmanagedType.Struct)] out object TaskStatus); 
        [DispId(207), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetTaskState([In] int TaskNo, [Out, MarshalAs(UnmanagedType.Struct)] out object TaskStatus); 
        [DispId(208), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetControllerState([Out, MarshalAs(UnmanagedType.Struct)] out object ControllerStatus); 
        [DispId(209), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCallstack([In] int TaskNo, [Out, MarshalAs(UnmanagedType.Struct)] out object CallInfo); 
        /// <summary>
        /// Takes ErrCode and LangID and returns the message text as a BSTR. SpelSetErrmsgFile at
        /// DispId 260 takes a LangID as well, together with a file path.
        /// </summary>
        [DispId(210), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [Out, MarshalAs(UnmanagedType.BStr)] out string ErrMsg); 
        /// <summary>
        /// DispMode and LocalNo go in and one VARIANT of position data comes out. SpelContJog,
        /// SpelGetCurrPos2, SpelContJog2 and SpelGetRealPos use this exact parameter list under
        /// other DispIds.
        /// </summary>
        [DispId(211), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [Out, MarshalAs(UnmanagedType.Struct)] out object PositionInfo); 
        /// <summary>
        /// Count and varInfoArray come back as separate outputs. The local form also needs TaskNo
        /// and CallStackID, matching the addressing used by SpelGetLocalVar.
        /// </summary>
        [DispId(212), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, [Out] out int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object varInfoArray); 
        [DispId(213), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetGlbmodVarInfo([Out] out int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object varInfoArray); 
        [DispId(214), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveVarInfo([Out] out int Count, [Out, MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        /// <summary>
        /// The access manipulator and the speed level are single ints, set at an odd DispId and
        /// read at the next one (221/222, 223/224).
        /// </summary>
        [DispId(221), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetAccessMnp([In] int MnpNo); 
        [DispId(222), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAccessMnp([Out] out int MnpNo); 
        [DispId(223), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSpeedLevel([In] int SpeedLevel); 
        [DispId(224), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSpeedLevel([Out] out int SpeedLevel); 
        /// <summary>
        /// Takes JogMode and LocalNo, and SpelGetJogMode at DispId 226 returns both again in the
        /// same order.
        /// </summary>
        [DispId(225), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJogMode([In] int JogMode, [In] int LocalNo); 
        [DispId(226), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJogMode([Out] out int JogMode, [Out] out int LocalNo); 
        /// <summary>
        /// JogRate is a VARIANT in and out. SpelGetDefaultJogRate at DispId 263 returns the same
        /// kind of VARIANT, so its result can be passed straight back into this set call.
        /// </summary>
        [DispId(227), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJogRate([In, MarshalAs(UnmanagedType.Struct)] object JogRate); 
        [DispId(228), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJogRate([Out, MarshalAs(UnmanagedType.Struct)] out object JogRate); 
        /// <summary>
        /// Returns the pose data as a single BSTR, selected by both MnpNo and PoseNo.
        /// </summary>
        [DispId(229), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [Out, MarshalAs(UnmanagedType.BStr)] out string PoseData);
        [DispId(232), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelContJog([In] int DispMode, [In] int LocalNo, [Out, MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// CmdNo chooses the motion and Prm carries its parameters as text. SpelAbortAsyncMotion
        /// takes no arguments, so it cannot target one specific call.
        /// </summary>
        [DispId(233), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAsyncMotion([In] int CmdNo, [In, MarshalAs(UnmanagedType.BStr)] string Prm);
        [DispId(234), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAsyncMotion();
        [DispId(235), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJogRateGrp([In] int JogGroup); 
        [DispId(236), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJogRateGrp([Out] out int JogGroup); 
        /// <summary>
        /// The command goes in as one string. SpelAbortAsycCmd at DispId 241 takes no arguments,
        /// and SpelAsyncCmd3 at 490 adds an int PrintEvent after the command.
        /// </summary>
        [DispId(240), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAsyncCmd([In, MarshalAs(UnmanagedType.BStr)] string Command);
        [DispId(241), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAsycCmd(); 
        /// <summary>
        /// Name and Size go in, and MemID and MemName come out. MemsyncStop and MemsyncExec take an
        /// int parameter with the same name MemID, and MemsyncExec adds an int Direction.
        /// </summary>
        [DispId(250), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int MemsyncStart([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, [Out] out int MemID, [Out, MarshalAs(UnmanagedType.BStr)] out string MemName);
        [DispId(251), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int MemsyncStop([In] int MemID); 
        [DispId(252), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int MemsyncExec([In] int MemID, [In] int Direction);
        /// <summary>
        /// Every SRCMC_ value, including Addr and BufferAddr, crosses as a 4-byte int, and
        /// TrigLevel in the set call is the only float, a 4-byte single-precision value.
        /// </summary>
        [DispId(253), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_GetOscVxDSetting([Out] out int Addr, [Out] out int Size, [Out] out int MaxMnp, [Out] out int MaxBox); 
        [DispId(254), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr); 
        /// <summary>
        /// The buffer number, address and byte count come back together as three out ints. The
        /// release, check and cancel calls that follow take that BufferNo as their first argument.
        /// </summary>
        [DispId(255), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_GetOscVxDBuffer([Out] out int BufferNo, [Out] out int BufferAddr, [Out] out int BufferBytes); 
        [DispId(256), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo); 
        /// <summary>
        /// Status, DataNum and Misc are returned as three separate ints for the given BufferNo, all
        /// in one call.
        /// </summary>
        [DispId(257), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_CheckOscVxDBuffer([In] int BufferNo, [Out] out int Status, [Out] out int DataNum, [Out] out int Misc);
        [DispId(258), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_CancelOscVxDBuffer([In] int BufferNo); 
        /// <summary>
        /// dwMnpID and dwBuffNo are ints. SvCmd goes in as a VARIANT and SvStat comes out as
        /// another VARIANT, so the command and its status travel in separate values.
        /// </summary>
        [DispId(259), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In, MarshalAs(UnmanagedType.Struct)] object SvCmd, [Out, MarshalAs(UnmanagedType.Struct)] out object SvStat);
        [DispId(260), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetErrmsgFile([In] int LangID, [In, MarshalAs(UnmanagedType.BStr)] string filePath); 
        /// <summary>
        /// The USB speed is a single int, set at DispId 261 and read back at 262.
        /// </summary>
        [DispId(261), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetUsbSpeed([In] int UsbSpeed); 
        [DispId(262), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetUsbSpeed([Out] out int UsbSpeed); 
        [DispId(263), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultJogRate([Out, MarshalAs(UnmanagedType.Struct)] out object JogRate); 
        [DispId(264), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableOP(); 
        [DispId(265), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDisableOP();
        /// <summary>
        /// TaskNum and TaskStatus2 are separate outputs, and the numbered variants at DispIds 312
        /// and 432 keep the same count-plus-VARIANT shape.
        /// </summary>
        [DispId(266), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRunningTaskStates([Out] out int TaskNum, [Out, MarshalAs(UnmanagedType.Struct)] out object TaskStatus2); 
        [DispId(267), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetFieldbusInfo([In] int BoardNo, [Out, MarshalAs(UnmanagedType.Struct)] out object FbusInfo); 
        /// <summary>
        /// Files are listed with both a Folder and a Filter, while SpelEnumDirs takes only a
        /// Folder. Both return a count in Num and the names as a VARIANT.
        /// </summary>
        [DispId(268), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumFiles([In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.BStr)] string Filter, [Out] out int Num, [Out, MarshalAs(UnmanagedType.Struct)] out object Names); 
        [DispId(269), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumDirs([In, MarshalAs(UnmanagedType.BStr)] string Folder, [Out] out int Num, [Out, MarshalAs(UnmanagedType.Struct)] out object Names); 
        /// <summary>
        /// Type and DataFolder go in, and an int Effect comes out next to the int result.
        /// </summary>
        [DispId(270), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelInstall([In] int Type, [In, MarshalAs(UnmanagedType.BStr)] string DataFolder, [Out] out int Effect);
        [DispId(271), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSCSmode([In] int saveMode); 
        /// <summary>
        /// The explicit I4 on saveMode matches the default marshaling of int, so it does not change
        /// the layout; the set form at DispId 271 takes a plain int.
        /// </summary>
        [DispId(272), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSCSmode([MarshalAs(UnmanagedType.I4)][Out] out int saveMode); 
        /// <summary>
        /// The trace flag is a bool in both directions, so it is marshaled as a VARIANT_BOOL like
        /// the other bool parameters here.
        /// </summary>
        [DispId(273), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SetEnableTrace([In] bool Enable);
        [DispId(274), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int GetEnableTrace([Out] out bool Enable); 
        [DispId(275), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveUsage([Out] out int maxArea, [Out] out int usage); 
        /// <summary>
        /// The gateway address is a single BSTR in both directions, unlike SpelSetIPAddress, which
        /// takes an address, a netmask and a port together.
        /// </summary>
        [DispId(276), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetGatewayAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress);
        [DispId(277), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetGatewayAddress([Out, MarshalAs(UnmanagedType.BStr)] out string IPAddress);
        [DispId(278), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDeleteFile([In, MarshalAs(UnmanagedType.BStr)] string PathName);
        [DispId(279), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int OPSetup([In, MarshalAs(UnmanagedType.BStr)] string SrcFolder); 
        [DispId(280), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetParserVer([Out] out int lVersion); 
        /// <summary>
        /// Setting crosses as a VARIANT for EtherNet/IP, while the ProfiNetS pair at DispIds 351
        /// and 352 also takes a BoardNo before its Setting.
        /// </summary>
        [DispId(300), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetEtherNetIP([In, MarshalAs(UnmanagedType.Struct)] object Setting);
        [DispId(301), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetEtherNetIP([Out, MarshalAs(UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// Returns the point file name for one manipulator as a BSTR.
        /// </summary>
        [DispId(302), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCurrPntFile([In] int MnpNo, [Out, MarshalAs(UnmanagedType.BStr)] out string PntName); 
        [DispId(303), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController2([In, MarshalAs(UnmanagedType.Struct)] object Flags); 
        [DispId(304), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController2([Out, MarshalAs(UnmanagedType.Struct)] out object Flags); 
        [DispId(310), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllTaskStates2([Out, MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        [DispId(311), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetTaskState2([In] int TaskNo, [Out, MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        [DispId(312), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRunningTaskStates2([Out] out int TaskNum, [Out, MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        /// <summary>
        /// Enabling and disabling the Ethernet console take no arguments. The COM console pair at
        /// DispIds 420 and 421 follows the same pattern.
        /// </summary>
        [DispId(320), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableEtherConsole();
        [DispId(321), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDisableEtherConsole();
        [DispId(322), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCurrPos2([In] int DispMode, [In] int LocalNo, [Out, MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        [DispId(323), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelContJog2([In] int DispMode, [In] int LocalNo, [Out, MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// Adds an int Clearflg, whereas SpelClearProject at DispId 132 takes nothing; the two are
        /// separate dispatch entries.
        /// </summary>
        [DispId(330), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelClearProject2([In] int Clearflg);
        /// <summary>
        /// EventFlgs sits between ShareMode and PortNo, so code ported from SpelConnectETH must
        /// insert it there rather than append it. Otherwise the port number lands in EventFlgs,
        /// since every one of these inputs is an int.
        /// </summary>
        [DispId(340), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelConnectETH2([In, MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [In] int PortNo, [Out, MarshalAs(UnmanagedType.BStr)] out string ControllerName, [Out, MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// Here EventFlgs follows ShareMode and is the last input before the two out strings,
        /// because the USB form has no PortNo.
        /// </summary>
        [DispId(341), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelConnectUSB2([In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [Out, MarshalAs(UnmanagedType.BStr)] out string ControllerName, [Out, MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// Declared void like SpelDisconnect, so a failing HRESULT is the only thing a caller can
        /// observe.
        /// </summary>
        [DispId(342), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        void SpelDisconnect2();
        [DispId(343), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetVirtualController();
        [DispId(344), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController3([In, MarshalAs(UnmanagedType.Struct)] object Flags);
        [DispId(345), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController3([Out, MarshalAs(UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// The virtual controller Setting is a VARIANT in and out, set here and read at DispId 347.
        /// </summary>
        [DispId(346), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetVirtualController([In, MarshalAs(UnmanagedType.Struct)] object Setting);
        [DispId(347), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetVirtualController([Out, MarshalAs(UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// The user name and MnpSirialNo are updated one at a time, each taking the manipulator
        /// number first.
        /// </summary>
        [DispId(348), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelUpdateUserManipulatorName([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpName); 
        [DispId(349), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelUpdateManipulatorSirialNo([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpSirialNo); 
        /// <summary>
        /// Returns all manipulator data as one VARIANT, unlike SpelGetManipulator, which returns
        /// three separate out strings and an int.
        /// </summary>
        [DispId(350), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetManipulator2([In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object MnpData);
        [DispId(351), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetProfiNetS([In] int BoardNo, [In, MarshalAs(UnmanagedType.Struct)] object Setting);
        [DispId(352), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetProfiNetS([In] int BoardNo, [Out, MarshalAs(UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// UseFlag is an int in both directions, not a bool, so callers compare its value
        /// explicitly.
        /// </summary>
        [DispId(353), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSimulator([In] int UseFlag); 
        [DispId(354), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetSimulator([Out] out int UseFlag);
        [DispId(355), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMinimumSimulatorVer([Out, MarshalAs(UnmanagedType.BStr)] out string Version);
        /// <summary>
        /// Each simulator read takes MnpNo and then an index number, and returns a VARIANT, except
        /// the current tool and local reads, which return an I4 int.
        /// </summary>
        [DispId(360), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetToolValue([In] int MnpNo, [In] int ToolNo, [Out, MarshalAs(UnmanagedType.Struct)] out object ToolValue);
        [DispId(361), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetLocalValue([In] int MnpNo, [In] int LocalNo, [Out, MarshalAs(UnmanagedType.Struct)] out object LocalValue);
        [DispId(362), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetBoxValue([In] int MnpNo, [In] int BoxNo, [Out, MarshalAs(UnmanagedType.Struct)] out object BoxValue);
        [DispId(363), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetPlaneValue([In] int MnpNo, [In] int PlaneNo, [Out, MarshalAs(UnmanagedType.Struct)] out object PlaneValue);
        [DispId(364), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetCurrentTool([In] int MnpNo, [Out, MarshalAs(UnmanagedType.I4)] out int ToolNo);
        [DispId(365), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetCurrentLocal([In] int MnpNo, [Out, MarshalAs(UnmanagedType.I4)] out int LocalNo);
        [DispId(366), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetPalletValue([In] int MnpNo, [In] int PalletNo, [Out, MarshalAs(UnmanagedType.Struct)] out object PalletValue);
        /// <summary>
        /// Takes MnpNo, PalletNo, StartX, StartY and PoseNum as five ints in this order, all by
        /// position, and returns the points in one VARIANT.
        /// </summary>
        [DispId(367), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetPalletPoint([In] int MnpNo, [In] int PalletNo, [In] int StartX, [In] int StartY, [In] int PoseNum, [Out, MarshalAs(UnmanagedType.Struct)] out object PoseData);
        [DispId(368), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimSetPalletValue([In] int MnpNo, [In] int PalletNo, [In] int PalletVisible); 
        /// <summary>
        /// JntValue crosses as a VARIANT, while collision detection takes a single int JointNo.
        /// </summary>
        [DispId(370), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimSetJointValue([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JntValue);
        [DispId(371), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimSetCollisionDetection([In] int MnpNo, [In] int JointNo); 
        [DispId(372), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimResetTaktTime();
        /// <summary>
        /// The playback file is set by name, while the reset call takes no arguments. The record
        /// mode is an int pair at DispIds 375 and 376.
        /// </summary>
        [DispId(373), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimSetPlaybackFile([In, MarshalAs(UnmanagedType.BStr)] string FileName); 
        [DispId(374), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimResetPlaybackFile();
        [DispId(375), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimSetPlaybackRecord([In] int RecordMode); 
        [DispId(376), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetPlaybackRecord([Out] out int RecordMode); 
        /// <summary>
        /// A path and three VARIANTs, BuckupInfo, PrjFile and PcFile, go in by position, so passing
        /// them out of order compiles because all three are object.
        /// </summary>
        [DispId(377), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimCreateBackupFile([In, MarshalAs(UnmanagedType.BStr)] string filePath, [In, MarshalAs(UnmanagedType.Struct)] object BuckupInfo, [In, MarshalAs(UnmanagedType.Struct)] object PrjFile, [In, MarshalAs(UnmanagedType.Struct)] object PcFile);
        /// <summary>
        /// The Lynx import and export mirror SpelImportOS, SpelExportOS, SpelImportMTR and
        /// SpelExportMTR in shape, including MnpNo coming before the path in the MTR export.
        /// </summary>
        [DispId(380), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportLynxOS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [DispId(381), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportLynxOS([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        [DispId(382), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportLynxMTR([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
        [DispId(383), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportLynxMTR([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// The controller type comes back as an int.
        /// </summary>
        [DispId(384), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetControllerType([Out] out int CtrlType); 
        /// <summary>
        /// scAddrFamily, scType and scProtocol go in as ints, and scHandle comes out. Every later
        /// SpelSC call up to DispId 409 takes that int handle as its first argument.
        /// </summary>
        [DispId(400), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSocket([In] int scAddrFamily, [In] int scType, [In] int scProtocol, [Out] out int scHandle); 
        [DispId(401), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCConnect([In] int scHandle, [In, MarshalAs(UnmanagedType.BStr)] string scAddress, [In] int scPortNo); 
        [DispId(402), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCClose([In] int scHandle);
        [DispId(403), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCIsConnected([In] int scHandle, [Out] out bool scConnected);
        [DispId(404), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSetSendTimeout([In] int scHandle, [In] int scTimeOut);
        [DispId(405), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSetRecvTimeout([In] int scHandle, [In] int scTimeOut);
        [DispId(406), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSetSendBufferSize([In] int scHandle, [In] int scSize);
        [DispId(407), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSetRecvBufferSize([In] int scHandle, [In] int scSize);
        /// <summary>
        /// The send size and the data are separate arguments, with scData passed as a VARIANT, so
        /// the size the caller gives is not taken from the data.
        /// </summary>
        [DispId(408), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCSend([In] int scHandle, [In] int scFlags, [In] int scSize, [In, MarshalAs(UnmanagedType.Struct)] object scData); 
        /// <summary>
        /// scData is a ref VARIANT marshaled in both directions: the caller's value goes in, and
        /// the native side's replacement comes back in the same variable. scBytesRecvd returns the
        /// count as a separate out int.
        /// </summary>
        [DispId(409), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCReceive([In] int scHandle, [In] int scFlags, [In] int scSize, [In] int scOffset, [In][Out, MarshalAs(UnmanagedType.Struct)] ref object scData, [Out] out int scBytesRecvd);
        /// <summary>
        /// SpelSCInit and SpelSCTerminate take no arguments and are separate from the per-handle
        /// close at DispId 402.
        /// </summary>
        [DispId(410), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCInit(); 
        [DispId(411), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSCTerminate(); 
        [DispId(420), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableComConsole(); 
        [DispId(421), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDisableComConsole(); 
        [DispId(430), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllTaskStates3([Out, MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        [DispId(431), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetTaskState3([In] int TaskNo, [Out, MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        [DispId(432), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRunningTaskStates3([Out] out int TaskNum, [Out, MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        /// <summary>
        /// Starts a task from GUIFuncID, Funcname, Params and TaskType. The completion calls that
        /// follow all take TaskNo first and ErrCode last.
        /// </summary>
        [DispId(450), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelStartGUITask([In] int GUIFuncID, [In, MarshalAs(UnmanagedType.BStr)] string Funcname, [In, MarshalAs(UnmanagedType.BStr)] string Params, [In] int TaskType); 
        [DispId(451), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGGetComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode); 
        [DispId(452), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGSetComplete([In] int TaskNo, [In] int ErrCode); 
        [DispId(453), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGShowComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string FormName, [In] int ErrCode); 
        /// <summary>
        /// Takes FormName plus an int Result, while SpelMsgBoxComplete carries only Result, and
        /// SpelInputBoxComplete returns Data as a string.
        /// </summary>
        [DispId(454), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelFormClosed([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string FormName, [In] int Result, [In] int ErrCode); 
        [DispId(455), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelMsgBoxComplete([In] int TaskNo, [In] int Result, [In] int ErrCode); 
        [DispId(456), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelInputBoxComplete([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);
        /// <summary>
        /// Each Sim call from DispId 470 to 473 takes a folder path first and otherwise mirrors
        /// SpelEnumRobotTypes, SpelGetManipulator2, SpelGetMnpNum and SpelGetController, including
        /// the bool IgnoreAmp.
        /// </summary>
        [DispId(470), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimEnumRobotTypes([In, MarshalAs(UnmanagedType.BStr)] string RomFolderPath, [In] int DUNo, [In] bool IgnoreAmp, [Out, MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
        [DispId(471), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetManipulator([In, MarshalAs(UnmanagedType.BStr)] string SystemFolderPath, [In] int MnpNo, [Out, MarshalAs(UnmanagedType.Struct)] out object MnpData);
        [DispId(472), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetMnpNum([In, MarshalAs(UnmanagedType.BStr)] string CffolderPath, [Out] out int MnpNum); 
        [DispId(473), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSimGetController([In, MarshalAs(UnmanagedType.BStr)] string CffolderPath, [Out, MarshalAs(UnmanagedType.Struct)] out object Flags);
        [DispId(480), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController4([In, MarshalAs(UnmanagedType.Struct)] object Flags); 
        [DispId(481), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController4([Out, MarshalAs(UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// Has the same inputs and VARIANT output as SpelGetCurrPos, reached under DispId 482.
        /// </summary>
        [DispId(482), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRealPos([In] int DispMode, [In] int LocalNo, [Out, MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// Torque is returned for one JointNo as an 8-byte double, next to the int result.
        /// </summary>
        [DispId(483), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRealTorque([In] int JointNo, [Out] out double Torque); 
        [DispId(484), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetController5([In, MarshalAs(UnmanagedType.Struct)] object Flags); 
        [DispId(485), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetController5([Out, MarshalAs(UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// PrintEvent is the only addition over SpelAsyncCmd, and it follows the command string.
        /// </summary>
        [DispId(490), TypeLibFunc((short)0x40), MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAsyncCmd3([In, MarshalAs(UnmanagedType.BStr)] string Command, [In] int PrintEvent);
    }
}
