/*
 * Declares a COM interface through which managed code calls a native controller object. No member
 * has a managed body: the runtime forwards each call to the native object's vtable slot, and
 * late-bound clients reach the same functions through the DispIds. Almost every member returns an
 * int and hands data back through out parameters. Strings cross as BSTRs, and structured or array
 * data crosses as VARIANTs boxed in object. Calls are addressed by plain integers such as MnpNo,
 * TaskNo, BufferNo or MemID. Set and Get members usually come in pairs that carry the same data
 * shape in opposite directions.
 */
namespace WBPROXYLib;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface IID used in QueryInterface when a runtime-callable wrapper is cast
    /// to this type, so changing it makes that cast fail with InvalidCastException. ComImport marks
    /// the interface as describing an existing COM type rather than one implemented in managed
    /// code.
    /// </summary>
    [Guid("782FD7E2-003F-4DB7-948F-FE3222EF4D90")]
    [TypeLibType((short)4176)]
    [ComImport]
    public interface IWBPController4 : IWBPController3
    {
        /// <summary>
        /// Read-only: no setter is declared. The native BSTR is converted to a managed string on
        /// every read, so repeated reads each cross into native code.
        /// </summary>
        [DispId(1)]
        string Address
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc((short)64)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Typed int rather than bool, so callers test its numeric value instead of using it
        /// directly as a condition.
        /// </summary>
        [DispId(2)]
        int IsConnected
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [TypeLibFunc((short)64)]
            [DispId(2)]
            get;
        }

        /// <summary>
        /// PreserveSig is not set, so the int return is the native method's [out, retval] value,
        /// not its HRESULT. A failing HRESULT surfaces as an exception (usually COMException)
        /// instead of a return code, and the same holds for every int-returning member below.
        /// ControllerName and MacAddress are filled through out parameters in the same call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [TypeLibFunc((short)64)]
        int SpelConnectETH([In] [MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        /// <summary>
        /// Same shape as SpelConnectETH without Address and PortNo, and it yields the same
        /// ControllerName and MacAddress outputs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(11)]
        int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        /// <summary>
        /// The only member declared void, so it returns no status value. A failure can reach the
        /// caller only as an exception raised from a failing HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [TypeLibFunc((short)64)]
        void SpelDisconnect();

        /// <summary>
        /// SpelImportOS and SpelExportOS each take a single path marshaled as a BSTR. The direction
        /// of transfer is chosen by which member is called, not by a flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [TypeLibFunc((short)64)]
        int SpelImportOS([In] [MarshalAs(UnmanagedType.BStr)] string FromPathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(21)]
        int SpelExportOS([In] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// Version text comes back through an out BSTR. If the native side leaves it null, the
        /// caller receives a null string rather than an empty one, so check before using it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(22)]
        int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(23)]
        int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        [TypeLibFunc((short)64)]
        int SpelSetControllerName([In] [MarshalAs(UnmanagedType.BStr)] string ControllerName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(25)]
        int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [TypeLibFunc((short)64)]
        int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(27)]
        [TypeLibFunc((short)64)]
        int SpelSetSerialNo([In] [MarshalAs(UnmanagedType.BStr)] string SerialNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(28)]
        [TypeLibFunc((short)64)]
        int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);

        /// <summary>
        /// Address and mask cross as strings and the port as int. SpelGetIPAddress, declared next,
        /// returns the same three values in the same order through out parameters.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIPAddress([In] [MarshalAs(UnmanagedType.BStr)] string IPAddress, [In] [MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(30)]
        int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);

        [TypeLibFunc((short)64)]
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSaveCurrStatus([In] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT. strDateTime can
        /// therefore carry any VARIANT-compatible value; despite its name, the declaration does not
        /// restrict it to a string.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        int SpelSetDate([In] [MarshalAs(UnmanagedType.Struct)] object strDateTime);

        /// <summary>
        /// Returns the value as a VARIANT unboxed into object. Check its runtime type before
        /// casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(33)]
        int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);

        /// <summary>
        /// The set, get and clear members address a password slot by the same PassID integer. The
        /// password text crosses as a BSTR in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        [TypeLibFunc((short)64)]
        int SpelSetPassWord([In] int PassID, [In] [MarshalAs(UnmanagedType.BStr)] string PassWord);

        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetPassWord([In] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        [TypeLibFunc((short)64)]
        int SpelClearPassWord([In] int PassID);

        /// <summary>
        /// AmpID arrives as a VARIANT selected by DUNo. If it holds a SAFEARRAY, the marshaler
        /// turns it into a managed array inside the object.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMotorAmp([In] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);

        /// <summary>
        /// Returns a count in OptionNum next to the SlotInfo VARIANT. SpelSetSWOptions and
        /// SpelGetSWOptions use the same count-plus-VARIANT pair, first inbound and then outbound.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        [TypeLibFunc((short)64)]
        int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);

        /// <summary>
        /// The file is named by a BSTR, and its information returns as a VARIANT; callers must
        /// inspect the object's type before use.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetFileInfomation([In] [MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(40)]
        int SpelSetSWOptions([In] int OptionNum, [In] [MarshalAs(UnmanagedType.Struct)] object SwInfo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(41)]
        int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);

        /// <summary>
        /// SpelImportFile and SpelForcedImportFile share this exact signature, so swapping them
        /// compiles silently. MustRestart is a bool out parameter, which COM interop marshals by
        /// default as VARIANT_BOOL.
        /// </summary>
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelImportFile([In] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] [MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

        /// <summary>
        /// Argument order is source path then destination path, the same order as the import
        /// members above.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportFile([In] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        [TypeLibFunc((short)64)]
        int SpelForcedImportFile([In] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] [MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

        [TypeLibFunc((short)64)]
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelExportErrHistFile([In] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// The result is selected by three integers (HWOptionID, BoardNo, IoInfoType), and IoInfo
        /// comes back as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(46)]
        [TypeLibFunc((short)64)]
        int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);

        /// <summary>
        /// DispIds jump from 46 to 61. They only need to be unique within the interface, so the gap
        /// has no effect on calls. Here IgnoreAmp is a bool, marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

        /// <summary>
        /// IgnoreAmp is an int here, unlike the bool of the same name in SpelEnumRobotTypes, so
        /// callers pass an integer. Parameter names such as MnpSirialNo are labels only and do not
        /// affect marshaling or dispatch.
        /// </summary>
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelSetManipulator([In] int MnpNo, [In] [MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In] [MarshalAs(UnmanagedType.BStr)] string MnpName, [In] [MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp);

        /// <summary>
        /// Returns the three strings that SpelSetManipulator accepts, plus a Type integer, for the
        /// manipulator numbered MnpNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(63)]
        [TypeLibFunc((short)64)]
        int SpelGetManipulator([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(64)]
        int SpelRemManipulator([In] int MnpNo);

        [TypeLibFunc((short)64)]
        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelImportMTR([In] [MarshalAs(UnmanagedType.BStr)] string FromPathName);

        /// <summary>
        /// Argument order is MnpNo then path. SpelLoadMpd and SpelSaveMpd below use the reverse
        /// order (path then MnpNo), and because both arguments have different types, a swap there
        /// fails to compile rather than passing wrong values.
        /// </summary>
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelExportMTR([In] int MnpNo, [In] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(67)]
        [TypeLibFunc((short)64)]
        int SpelGetMnpNum(out int MnpNum);

        /// <summary>
        /// KeepPose is an int passed alongside PoseNo. SpelGetPoseNum returns only PoseNo, so
        /// KeepPose cannot be read back through this interface.
        /// </summary>
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose);

        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetPoseNum([In] int MnpNo, out int PoseNo);

        /// <summary>
        /// Flags crosses as a VARIANT. SpelSetController2 and SpelGetController2 at DispIds 303 and
        /// 304 have identical managed signatures and differ only in slot and DispId, so choosing
        /// the wrong one still compiles.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(70)]
        int SpelSetController([In] [MarshalAs(UnmanagedType.Struct)] object Flags);

        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);

        /// <summary>
        /// The remote input and output setters take a VARIANT, and their getters return one. The
        /// *Def members at DispIds 76 and 77 add a RemoteDefID selector.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(72)]
        [TypeLibFunc((short)64)]
        int SpelSetRemoteIn([In] [MarshalAs(UnmanagedType.Struct)] object In_No);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(73)]
        int SpelSetRemoteOut([In] [MarshalAs(UnmanagedType.Struct)] object Out_No);

        [DispId(74)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);

        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);

        [TypeLibFunc((short)64)]
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRemoteInDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);

        [DispId(77)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetRemoteOutDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(78)]
        [TypeLibFunc((short)64)]
        int SpelLoadMpd([In] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo);

        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelSaveMpd([In] [MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo);

        /// <summary>
        /// The joint selection reaches SpelDoMCORG as a VARIANT (DoJoint), while SpelDoCalib below
        /// takes it as an int (JointFlg). Callers must build the two forms differently.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(80)]
        int SpelDoMCORG([In] int MnpNo, [In] [MarshalAs(UnmanagedType.Struct)] object DoJoint);

        [DispId(81)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelDoCalib([In] int MnpNo, [In] int JointFlg);

        /// <summary>
        /// SpelSetHOFS/SpelGetHOFS and SpelSetCalpls/SpelGetCalpls share the shape of MnpNo plus a
        /// JointPls VARIANT, inbound for Set and outbound for Get.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(82)]
        [TypeLibFunc((short)64)]
        int SpelSetHOFS([In] int MnpNo, [In] [MarshalAs(UnmanagedType.Struct)] object JointPls);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(83)]
        int SpelGetHOFS([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(84)]
        [TypeLibFunc((short)64)]
        int SpelSetCalpls([In] int MnpNo, [In] [MarshalAs(UnmanagedType.Struct)] object JointPls);

        [TypeLibFunc((short)64)]
        [DispId(85)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCalpls([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

        /// <summary>
        /// JointFlg is a plain int here and in SpelGetJointExist and SpelResetEncoder, unlike the
        /// VARIANT used by SpelDoMCORG.
        /// </summary>
        [DispId(86)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelSetJointExist([In] int MnpNo, [In] int JointFlg);

        [DispId(87)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetJointExist([In] int MnpNo, out int JointFlg);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(88)]
        [TypeLibFunc((short)64)]
        int SpelResetEncoder([In] int MnpNo, [In] int JointFlg);

        /// <summary>
        /// Returns two ints through out parameters. SpelGetPreserveUsage at DispId 275 also returns
        /// two ints, under different names.
        /// </summary>
        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);

        /// <summary>
        /// The display, console and language settings each use a single int, with a Set member
        /// taking it by value and a Get member returning it through out.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(90)]
        int SpelSetDisplayDev([In] int DispDev);

        [DispId(91)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetDisplayDev(out int DispDev);

        [TypeLibFunc((short)64)]
        [DispId(92)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetConsoleDev([In] int Console);

        [TypeLibFunc((short)64)]
        [DispId(93)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetConsoleDev(out int Console);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(94)]
        int SpelSetLanguage([In] int LangID);

        [DispId(95)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetLanguage(out int LangID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(96)]
        [TypeLibFunc((short)64)]
        int SpelLoadCVS([In] [MarshalAs(UnmanagedType.BStr)] string FromPathName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(97)]
        [TypeLibFunc((short)64)]
        int SpelBackupSystem([In] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// CheckFlg is an int passed with the source path. SpelBackupSystem, declared just before,
        /// takes only a destination path.
        /// </summary>
        [DispId(98)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelRestoreSystem([In] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);

        /// <summary>
        /// DispIds resume at 110. Every SpelGetDefault* member takes MnpNo and returns either
        /// doubles directly or a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(110)]
        int SpelGetDefaultArch([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);

        /// <summary>
        /// Weight and Length come back as 8-byte doubles through out parameters, with no VARIANT
        /// wrapping.
        /// </summary>
        [DispId(111)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetDefaultWeigth([In] int MnpNo, out double Weight, out double Length);

        [DispId(112)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultXYLim([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(113)]
        [TypeLibFunc((short)64)]
        int SpelGetDefaultRange([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);

        [TypeLibFunc((short)64)]
        [DispId(114)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultHORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

        [DispId(115)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetDefaultMCORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

        [DispId(116)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultInertia([In] int MnpNo, out double Inertia, out double Eccentric);

        [TypeLibFunc((short)64)]
        [DispId(117)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetDefaultOrient([In] int MnpNo, out int DefOrientFlg);

        /// <summary>
        /// The project members take no arguments, so they act on whatever project state the native
        /// object holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(130)]
        [TypeLibFunc((short)64)]
        int SpelOpenProject();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(131)]
        int SpelCloseProject();

        [TypeLibFunc((short)64)]
        [DispId(132)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelClearProject();

        /// <summary>
        /// GUID arrives as a BSTR string, not a System.Guid; callers must parse it if they need a
        /// Guid value.
        /// </summary>
        [DispId(133)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);

        /// <summary>
        /// Opend is a bool out parameter marshaled as VARIANT_BOOL.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(134)]
        int SpelIsProjectOpened(out bool Opend);

        [DispId(140)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelRunRemote([In] int RemoteNo);

        /// <summary>
        /// SpelPauseAll, SpelAbortAll, SpelContinue and SpelResumeAll (DispId 166) take no task
        /// number, unlike the per-task members at DispIds 160 to 165.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(141)]
        [TypeLibFunc((short)64)]
        int SpelPauseAll();

        [DispId(142)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAll();

        [DispId(143)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelContinue();

        /// <summary>
        /// resetMethod is an int passed straight through to the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(144)]
        [TypeLibFunc((short)64)]
        int SpelResetController([In] int resetMethod);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(145)]
        [TypeLibFunc((short)64)]
        int SpelEnableRemoteIO();

        [DispId(146)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelDisableRemoteIO();

        /// <summary>
        /// SpelSetOprMode takes a PassWord with the Mode. SpelGetOprMode returns only Mode, so no
        /// password is needed to read it.
        /// </summary>
        [DispId(147)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelSetOprMode([In] int Mode, [In] [MarshalAs(UnmanagedType.BStr)] string PassWord);

        [DispId(148)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetOprMode(out int Mode);

        [DispId(149)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSpeedFactor([In] int SpeedFactor);

        [DispId(150)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetSpeedFactor(out int SpeedFactor);

        /// <summary>
        /// ForceLow has no [In] attribute, but by-value parameters are input-only anyway. Like the
        /// other bools here, it is marshaled as VARIANT_BOOL.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetForcedLowPower(bool ForceLow);

        [DispId(152)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetForcedLowPower(out bool ForceLow);

        /// <summary>
        /// SpelHaltTask through SpelStepoverTask (DispIds 160 to 165) each take a single TaskNo and
        /// no other data.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(160)]
        int SpelHaltTask([In] int TaskNo);

        [DispId(161)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelStepintoTask([In] int TaskNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(162)]
        [TypeLibFunc((short)64)]
        int SpelWalkTask([In] int TaskNo);

        [DispId(163)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResumeTask([In] int TaskNo);

        [DispId(164)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelAbortTask([In] int TaskNo);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(165)]
        int SpelStepoverTask([In] int TaskNo);

        [DispId(166)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelResumeAll();

        /// <summary>
        /// Sends InText as a BSTR to the task named by TaskNo.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(167)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetInputBuff([In] int TaskNo, [In] [MarshalAs(UnmanagedType.BStr)] string InText);

        /// <summary>
        /// The task is chosen by a function name string, not a TaskNo, so the caller does not pass
        /// a number here.
        /// </summary>
        [DispId(168)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelStartTask([In] [MarshalAs(UnmanagedType.BStr)] string Funcname);

        /// <summary>
        /// FuncID, Line and Switch are plain ints. SpelResetBP takes no arguments and so cannot
        /// target a single breakpoint.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(170)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch);

        [TypeLibFunc((short)64)]
        [DispId(171)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelResetBP();

        [DispId(181)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCmdReady(out int Status);

        /// <summary>
        /// A local variable is addressed by TaskNo, CallStackID, VarID, Name and a Dim VARIANT. The
        /// value crosses as a string in both directions, so callers must format it before setting
        /// and parse it after getting, whatever the variable's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(182)]
        int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        [TypeLibFunc((short)64)]
        [DispId(183)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Dim, [In] [MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// The global/module and preserve members follow the same pattern without TaskNo and
        /// CallStackID, and they also exchange values only as strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(184)]
        int SpelGetGlbmodVar([In] int VarID, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(185)]
        int SpelSetGlbmodVar([In] int VarID, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Dim, [In] [MarshalAs(UnmanagedType.BStr)] string Value);

        [DispId(186)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveVar([In] int VarID, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        [TypeLibFunc((short)64)]
        [DispId(187)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetPreserveVar([In] int VarID, [In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object Dim, [In] [MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Each bit reads or writes as a whole int in BitData rather than as a bool.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(188)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoOPort([In] int BitNo, out int BitData);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(189)]
        int SpelGetIoBit([In] int BitNo, out int BitData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(190)]
        [TypeLibFunc((short)64)]
        int SpelSetIoBit([In] int BitNo, [In] int BitData);

        /// <summary>
        /// Reads Count bytes starting at ByteNo and returns them as a VARIANT. SpelSetIoOUT writes
        /// one byte per call and has no Count; the word members at DispIds 194 to 196 follow the
        /// same split.
        /// </summary>
        [DispId(191)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetIoIN([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(192)]
        [TypeLibFunc((short)64)]
        int SpelGetIoOUT([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [DispId(193)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetIoOUT([In] int ByteNo, [In] int ByteData);

        [TypeLibFunc((short)64)]
        [DispId(194)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetIoINW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(195)]
        int SpelGetIoOUTW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(196)]
        int SpelSetIoOUTW([In] int WordNo, [In] int WordData);

        /// <summary>
        /// Returns input and output data as two separate VARIANTs in one call.
        /// </summary>
        [DispId(197)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);

        /// <summary>
        /// Returns the byte count. The memio bit, byte and word members that follow mirror the I/O
        /// members' shapes: bit as int, ranges as ByteNo or WordNo plus Count, and single-value
        /// writes.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(198)]
        int SpelGetMemioNum(out int ByteNum);

        [TypeLibFunc((short)64)]
        [DispId(199)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetMemioBit([In] int BitNo, out int BitData);

        [TypeLibFunc((short)64)]
        [DispId(200)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetMemioBit([In] int BitNo, [In] int BitData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        [TypeLibFunc((short)64)]
        int SpelGetMemioByte([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [DispId(202)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetMemioByte([In] int ByteNo, [In] int ByteData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        [TypeLibFunc((short)64)]
        int SpelGetMemioWord([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelSetMemioWord([In] int WordNo, [In] int WordData);

        [TypeLibFunc((short)64)]
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);

        /// <summary>
        /// All task states come back as one VARIANT. SpelGetTaskState selects one by TaskNo, and
        /// the *2 forms at DispIds 310 to 312 have matching signatures under different slots.
        /// </summary>
        [DispId(206)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        [TypeLibFunc((short)64)]
        int SpelGetTaskState([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        [TypeLibFunc((short)64)]
        int SpelGetCallstack([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);

        /// <summary>
        /// LangID is passed on each call alongside ErrCode. SpelSetErrmsgFile at DispId 260 is also
        /// keyed by LangID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(210)]
        [TypeLibFunc((short)64)]
        int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);

        /// <summary>
        /// DispMode and LocalNo select the form of PositionInfo, which returns as a VARIANT.
        /// SpelContJog and the *2 members at DispIds 322 and 323 have this exact signature.
        /// </summary>
        [DispId(211)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// Returns Count next to a VARIANT array of entries. The global/module and preserve forms
        /// drop TaskNo and CallStackID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(212)]
        [TypeLibFunc((short)64)]
        int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        [DispId(213)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(214)]
        [TypeLibFunc((short)64)]
        int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        [DispId(221)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetAccessMnp([In] int MnpNo);

        [DispId(222)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetAccessMnp(out int MnpNo);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(223)]
        int SpelSetSpeedLevel([In] int SpeedLevel);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(224)]
        int SpelGetSpeedLevel(out int SpeedLevel);

        /// <summary>
        /// The setter takes JogMode and LocalNo together, and SpelGetJogMode returns both through
        /// out parameters in the same order.
        /// </summary>
        [DispId(225)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJogMode([In] int JogMode, [In] int LocalNo);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(226)]
        [TypeLibFunc((short)64)]
        int SpelGetJogMode(out int JogMode, out int LocalNo);

        /// <summary>
        /// JogRate crosses as a VARIANT. SpelGetDefaultJogRate at DispId 263 returns a VARIANT
        /// under the same parameter name.
        /// </summary>
        [DispId(227)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetJogRate([In] [MarshalAs(UnmanagedType.Struct)] object JogRate);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(228)]
        int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

        /// <summary>
        /// Pose data is selected by MnpNo and PoseNo and returns as a single BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(229)]
        [TypeLibFunc((short)64)]
        int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(232)]
        int SpelContJog([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// CmdNo selects the command, and Prm carries its parameters as one string. Neither this
        /// member nor SpelAsyncCmd returns a handle, so the abort members take no argument
        /// identifying what to stop.
        /// </summary>
        [DispId(233)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAsyncMotion([In] int CmdNo, [In] [MarshalAs(UnmanagedType.BStr)] string Prm);

        [TypeLibFunc((short)64)]
        [DispId(234)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAsyncMotion();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(235)]
        [TypeLibFunc((short)64)]
        int SpelSetJogRateGrp([In] int JogGroup);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(236)]
        int SpelGetJogRateGrp(out int JogGroup);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(240)]
        [TypeLibFunc((short)64)]
        int SpelAsyncCmd([In] [MarshalAs(UnmanagedType.BStr)] string Command);

        /// <summary>
        /// Takes no arguments and acts on whatever asynchronous command the native object tracks.
        /// </summary>
        [DispId(241)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelAbortAsycCmd();

        /// <summary>
        /// The only member that produces a MemID. MemsyncStop and MemsyncExec take a MemID, so a
        /// call to MemsyncStart must come first to obtain one. MemName comes back as a BSTR next to
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(250)]
        [TypeLibFunc((short)64)]
        int MemsyncStart([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);

        [DispId(251)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int MemsyncStop([In] int MemID);

        /// <summary>
        /// Direction is a plain int passed with the MemID.
        /// </summary>
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int MemsyncExec([In] int MemID, [In] int Direction);

        /// <summary>
        /// Returns four ints in one call through out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(253)]
        int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);

        /// <summary>
        /// Takes seven arguments. TrigLevel is a float marshaled as a 4-byte single, while all the
        /// others are ints. The get, release, check and cancel members that follow are all keyed by
        /// a BufferNo.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(254)]
        int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr);

        /// <summary>
        /// Returns a BufferNo together with BufferAddr and BufferBytes through out parameters.
        /// </summary>
        [DispId(255)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);

        [DispId(256)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo);

        /// <summary>
        /// Reports Status, DataNum and Misc for the buffer named by BufferNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(257)]
        int SRCMC_CheckOscVxDBuffer([In] int BufferNo, out int Status, out int DataNum, out int Misc);

        [DispId(258)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SRCMC_CancelOscVxDBuffer([In] int BufferNo);

        /// <summary>
        /// Sends SvCmd and receives SvStat as VARIANTs in the same call, addressed by dwMnpID and
        /// dwBuffNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(259)]
        [TypeLibFunc((short)64)]
        int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In] [MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(260)]
        [TypeLibFunc((short)64)]
        int SpelSetErrmsgFile([In] int LangID, [In] [MarshalAs(UnmanagedType.BStr)] string filePath);

        /// <summary>
        /// The USB speed is a single int, with a setter and a getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(261)]
        int SpelSetUsbSpeed([In] int UsbSpeed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(262)]
        [TypeLibFunc((short)64)]
        int SpelGetUsbSpeed(out int UsbSpeed);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(263)]
        [TypeLibFunc((short)64)]
        int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

        /// <summary>
        /// SpelEnableOP and SpelDisableOP take no arguments, like
        /// SpelEnableRemoteIO/SpelDisableRemoteIO and
        /// SpelEnableEtherConsole/SpelDisableEtherConsole.
        /// </summary>
        [DispId(264)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableOP();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(265)]
        int SpelDisableOP();

        /// <summary>
        /// Returns TaskNum together with a VARIANT of states. SpelGetRunningTaskStates2 at DispId
        /// 312 has the same signature.
        /// </summary>
        [DispId(266)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);

        [DispId(267)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetFieldbusInfo([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);

        /// <summary>
        /// Takes a Folder and a Filter and returns Num together with a Names VARIANT. SpelEnumDirs
        /// below has the same outputs but no Filter.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(268)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnumFiles([In] [MarshalAs(UnmanagedType.BStr)] string Folder, [In] [MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(269)]
        int SpelEnumDirs([In] [MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

        /// <summary>
        /// Type and DataFolder are inputs, and Effect is an int reported back through out.
        /// </summary>
        [DispId(270)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelInstall([In] int Type, [In] [MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);

        [DispId(271)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetSCSmode([In] int saveMode);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(272)]
        [TypeLibFunc((short)64)]
        int SpelGetSCSmode(out int saveMode);

        /// <summary>
        /// SetEnableTrace and GetEnableTrace carry no Spel prefix but follow the same int-return,
        /// out-parameter pattern. Enable is marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(273)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SetEnableTrace([In] bool Enable);

        [DispId(274)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetEnableTrace(out bool Enable);

        [TypeLibFunc((short)64)]
        [DispId(275)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetPreserveUsage(out int maxArea, out int usage);

        /// <summary>
        /// The gateway address crosses as a BSTR string in both directions.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(276)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetGatewayAddress([In] [MarshalAs(UnmanagedType.BStr)] string IPAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(277)]
        [TypeLibFunc((short)64)]
        int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(278)]
        int SpelDeleteFile([In] [MarshalAs(UnmanagedType.BStr)] string PathName);

        [TypeLibFunc((short)64)]
        [DispId(279)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int OPSetup([In] [MarshalAs(UnmanagedType.BStr)] string SrcFolder);

        /// <summary>
        /// The parser version returns as an int through out, unlike the controller and GUI
        /// versions, which return strings.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(280)]
        int SpelGetParserVer(out int lVersion);

        /// <summary>
        /// Setting crosses as a VARIANT in both the set and get members.
        /// </summary>
        [DispId(300)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelSetEtherNetIP([In] [MarshalAs(UnmanagedType.Struct)] object Setting);

        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);

        /// <summary>
        /// The point file name for MnpNo returns as a BSTR string.
        /// </summary>
        [TypeLibFunc((short)64)]
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCurrPntFile([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        [TypeLibFunc((short)64)]
        int SpelSetController2([In] [MarshalAs(UnmanagedType.Struct)] object Flags);

        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(310)]
        int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [DispId(311)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetTaskState2([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc((short)64)]
        [DispId(312)]
        int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [TypeLibFunc((short)64)]
        [DispId(320)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelEnableEtherConsole();

        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(321)]
        int SpelDisableEtherConsole();

        /// <summary>
        /// Identical in signature to SpelGetCurrPos at DispId 211. Calling one in place of the
        /// other compiles but reaches a different native slot.
        /// </summary>
        [DispId(322)]
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int SpelGetCurrPos2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// Identical in signature to SpelContJog at DispId 232. Being the last declared member, it
        /// sits in the final vtable slot of this interface.
        /// </summary>
        [TypeLibFunc((short)64)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(323)]
        int SpelContJog2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
    }
