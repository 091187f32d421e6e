/*
 * Declares the COM interop view of a dual, IDispatch-based controller interface, obtained by
 * casting an existing COM object reference to it. A session typically runs through SpelConnectETH
 * or SpelConnectUSB, which return the controller name and MAC address, then through the
 * configuration, backup, task, I/O, variable, jog and simulator members, ending with
 * SpelDisconnect. Every member except SpelDisconnect and SpelDisconnect2 returns an int, and
 * results come back through out parameters marshaled as BSTR strings, VARIANTs, 32-bit ints,
 * doubles or booleans. The interface keeps no managed state, and calls affect one another only
 * through the COM object behind the wrapper. Many members form Set/Get pairs with mirrored
 * parameters, and numbered variants (2, 3) sit beside earlier calls under new dispatch ids,
 * sometimes with extra arguments.
 */
using System;

namespace WBPROXYLib
{
    /// <summary>
    /// ComImport marks the type as defined in COM. The Guid attribute supplies the IID used in
    /// QueryInterface when a wrapper is cast to this interface, so it must match the native IID
    /// exactly or the cast throws InvalidCastException. The order of members in this declaration
    /// fixes their vtable slots for early-bound calls, so reordering or inserting members shifts
    /// every later slot. FHidden only hides the interface in type-library browsers and does not
    /// affect calls.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.Guid("2C3C4BE5-6575-426D-B865-4F062D511793")]
    public interface IWBPController7 : IWBPController6
    {
        /// <summary>
        /// Read-only. The same DispId 1 sits on both the property and its getter, so late-bound
        /// callers reach the getter through dispatch id 1. The BSTR returned is copied into a
        /// managed string and then freed by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        string Address { [System.Runtime.InteropServices.DispId(1)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// An int, not a bool, so it can't be used directly as a condition and must be compared
        /// against a number. Nothing in this interface defines which values mean what. Getter only,
        /// dispatch id 2.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        int IsConnected { [System.Runtime.InteropServices.DispId(2)][System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)] get; }

        #region SPEL+ Controoler Control Instruction
        /// <summary>
        /// Ethernet connect. Address and PortNo pick the endpoint, TimeOut and ShareMode pass
        /// through as plain 32-bit ints, and ControllerName and MacAddress come back as managed
        /// copies of the returned BSTRs. SpelConnectETH2 inserts EventFlgs before PortNo, so the
        /// same positional argument means different things in the two calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelConnectETH([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Address, [System.Runtime.InteropServices.In] int TimeOut, [System.Runtime.InteropServices.In] int ShareMode, [System.Runtime.InteropServices.In] int PortNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ControllerName, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// USB counterpart of SpelConnectETH: it takes no Address or PortNo and otherwise has the
        /// same TimeOut, ShareMode and two out strings. SpelConnectUSB2 adds EventFlgs after
        /// ShareMode.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelConnectUSB([System.Runtime.InteropServices.In] int TimeOut, [System.Runtime.InteropServices.In] int ShareMode, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ControllerName, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// One of only two void members, so it hands back no status value. As with every member
        /// here, the interop layer turns a failing HRESULT into an exception, so a failed
        /// disconnect surfaces as a throw.
        /// </summary>
        [System.Runtime.InteropServices.DispId(12)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SpelDisconnect();
        #endregion

        #region Backup and Restore Controller Instruction
        /// <summary>
        /// Like most members, the int it returns is the method's retval, not the HRESULT.
        /// PreserveSig is not set, so the runtime consumes the HRESULT and throws on failure, and
        /// callers who only test the int will never see those failures as values. Only the path
        /// string crosses the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelImportOS([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName);
        /// <summary>
        /// Mirror of SpelImportOS: ToPathName is an in-only BSTR naming the destination, and
        /// nothing comes back except the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(21)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelExportOS([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// The version arrives as an out string. Nothing in the interface parses it, so any
        /// comparison with SpelGetMinimumGuiVer's string or with SpelGetParserVer's int is up to
        /// the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispId(22)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetControllerVer([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Version);
        /// <summary>
        /// Same shape as SpelGetControllerVer: one out BSTR converted to a managed string, plus the
        /// int result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(23)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMinimumGuiVer([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Version);
        /// <summary>
        /// Writes the name that SpelGetControllerName reads and that the connect calls also return
        /// as ControllerName.
        /// </summary>
        [System.Runtime.InteropServices.DispId(24)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetControllerName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ControllerName);
        /// <summary>
        /// Returns the name as an out string, the same value the connect calls deliver through
        /// their ControllerName parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(25)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetControllerName([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ControllerName);
        /// <summary>
        /// Returns the same kind of string that SpelConnectETH and SpelConnectUSB hand back as
        /// MacAddress, without needing a new connection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(26)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMacAddress([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// One in-only BSTR. SpelGetSerialNo below reads the value back through an out string with
        /// the same parameter name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(27)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetSerialNo([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialNo);
        /// <summary>
        /// Read counterpart of SpelSetSerialNo. The out string is only meaningful when the call
        /// returns normally rather than throwing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetSerialNo([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string SerialNo);
        /// <summary>
        /// IPAddress and NetMask go in as strings and Port as an int. SpelGetIPAddress returns the
        /// same three values in the same order, and the gateway is handled separately by
        /// SpelSetGatewayAddress.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetIPAddress([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IPAddress, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NetMask, [System.Runtime.InteropServices.In] int Port);
        /// <summary>
        /// All three results are out parameters, so the caller supplies variables for each,
        /// including the int Port. The order matches SpelSetIPAddress so the results can be passed
        /// straight back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(30)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetIPAddress([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string IPAddress, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string NetMask, [System.Runtime.InteropServices.Out] out int Port);
        /// <summary>
        /// The destination is a single in-only path, and the call returns only the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(31)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSaveCurrStatus([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// strDateTime is an object marshaled as a VARIANT (UnmanagedType.Struct). The managed
        /// value's runtime type decides the VARIANT type: a string becomes a BSTR variant and a
        /// DateTime becomes a date variant. What the caller passes therefore changes what the
        /// component receives, whatever the parameter name suggests.
        /// </summary>
        [System.Runtime.InteropServices.DispId(32)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetDate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object strDateTime);
        /// <summary>
        /// Out VARIANT: the runtime type of the returned object depends on the VARIANT type the
        /// component fills in, so it should be tested before any cast.
        /// </summary>
        [System.Runtime.InteropServices.DispId(33)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDate([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object strDateTime);
        /// <summary>
        /// PassID selects the password slot. The same int keys SpelGetPassWord and
        /// SpelClearPassWord, so all three calls must agree on its numbering. SpelSetOprMode takes
        /// a password string as well.
        /// </summary>
        [System.Runtime.InteropServices.DispId(34)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetPassWord([System.Runtime.InteropServices.In] int PassID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PassWord);
        /// <summary>
        /// Takes the same PassID as SpelSetPassWord and returns the password as an out string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(35)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetPassWord([System.Runtime.InteropServices.In] int PassID, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PassWord);
        /// <summary>
        /// Only the slot id crosses the interface, and no string is passed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(36)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelClearPassWord([System.Runtime.InteropServices.In] int PassID);
        /// <summary>
        /// DUNo is an int selector, also taken by SpelEnumRobotTypes. AmpID comes back as a VARIANT
        /// whose element type is set by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(37)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMotorAmp([System.Runtime.InteropServices.In] int DUNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AmpID);
        /// <summary>
        /// Returns a count in OptionNum beside a VARIANT in SlotInfo. SpelGetSWOptions,
        /// SpelEnumFiles and the VarInfo calls use the same count-plus-VARIANT pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(38)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetHWOptions([System.Runtime.InteropServices.Out] out int OptionNum, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object SlotInfo);
        /// <summary>
        /// FileName goes in as a BSTR, and stFileInfo comes back as a VARIANT whose layout is
        /// decided by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(39)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetFileInfomation([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object stFileInfo);
        /// <summary>
        /// Write side of SpelGetSWOptions: OptionNum and a VARIANT SwInfo go in, matching the pair
        /// that call returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetSWOptions([System.Runtime.InteropServices.In] int OptionNum, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SwInfo);
        /// <summary>
        /// Returns the same OptionNum and SwInfo pair that SpelSetSWOptions accepts, so a
        /// read-modify-write can pass the results straight back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(41)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetSWOptions([System.Runtime.InteropServices.Out] out int OptionNum, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object SwInfo);
        /// <summary>
        /// MustRestart is an out bool. By default the COM marshaler treats it as a 2-byte
        /// VARIANT_BOOL and converts it to a managed bool. SpelForcedImportFile has an identical
        /// signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(42)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelImportFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName, [System.Runtime.InteropServices.Out] out bool MustRestart);
        /// <summary>
        /// Takes two in-only paths and returns no out values, unlike SpelImportFile, which also
        /// reports MustRestart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(43)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelExportFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Same parameters and out flag as SpelImportFile, reached through dispatch id 44 instead
        /// of 42.
        /// </summary>
        [System.Runtime.InteropServices.DispId(44)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelForcedImportFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName, [System.Runtime.InteropServices.Out] out bool MustRestart);
        /// <summary>
        /// One in-only destination path and the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(45)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelExportErrHistFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Three int selectors (HWOptionID, BoardNo, IoInfoType) together choose what IoInfo holds.
        /// The result is a VARIANT, so its runtime type follows the selection.
        /// </summary>
        [System.Runtime.InteropServices.DispId(46)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetIoConfigration([System.Runtime.InteropServices.In] int HWOptionID, [System.Runtime.InteropServices.In] int BoardNo, [System.Runtime.InteropServices.In] int IoInfoType, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object IoInfo);

        /// <summary>
        /// IgnoreAmp is a bool here but an int in SpelSetManipulator. The bool crosses as a 2-byte
        /// VARIANT_BOOL and the int as 32 bits, so the same flag must be written differently in the
        /// two calls. MnpInfo returns as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(61)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelEnumRobotTypes([System.Runtime.InteropServices.In] int DUNo, [System.Runtime.InteropServices.In] bool IgnoreAmp, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MnpInfo);
        /// <summary>
        /// MnpNo picks the slot, and three strings carry model, name and serial. SpelGetManipulator
        /// returns those three strings plus Type, while SpelUpdateUserManipulatorName and
        /// SpelUpdateManipulatorSirialNo change the name or the serial alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(62)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetManipulator([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MnpModelName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MnpName, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MnpSirialNo, [System.Runtime.InteropServices.In] int IgnoreAmp);
        /// <summary>
        /// Returns the same three strings SpelSetManipulator writes, plus an int Type that the
        /// setter does not accept. SpelGetManipulator2 returns the data as one VARIANT instead.
        /// </summary>
        [System.Runtime.InteropServices.DispId(63)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetManipulator([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MnpModelName, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MnpName, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MnpSirialNo, [System.Runtime.InteropServices.Out] out int Type);
        /// <summary>
        /// Takes only the slot number and returns the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(64)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelRemManipulator([System.Runtime.InteropServices.In] int MnpNo);
        /// <summary>
        /// Import takes only a path, while SpelExportMTR also takes MnpNo, so the slot is not
        /// selected by a parameter on the import side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(65)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelImportMTR([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName);
        /// <summary>
        /// MnpNo comes first and the path second here, the reverse of SpelLoadMpd and SpelSaveMpd,
        /// which take the path first. The arguments are easy to swap.
        /// </summary>
        [System.Runtime.InteropServices.DispId(66)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelExportMTR([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// Returns the manipulator count in one out int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(67)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMnpNum([System.Runtime.InteropServices.Out] out int MnpNum);
        /// <summary>
        /// Takes MnpNo, PoseNo and a KeepPose int. SpelGetPoseNum returns only PoseNo, so KeepPose
        /// cannot be read back through that call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(68)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetPoseNum([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int PoseNo, [System.Runtime.InteropServices.In] int KeepPose);
        /// <summary>
        /// Read side of SpelSetPoseNum for one manipulator. It returns PoseNo only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(69)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetPoseNum([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out] out int PoseNo);
        /// <summary>
        /// Flags is a VARIANT whose content is decided by the caller's managed value.
        /// SpelSetController2 and SpelSetController3 have the same shape under dispatch ids 303 and
        /// 344.
        /// </summary>
        [System.Runtime.InteropServices.DispId(70)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetController([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Flags);
        /// <summary>
        /// Returns Flags as a VARIANT, mirroring SpelSetController. Its runtime type comes from the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(71)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetController([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// In_No is a VARIANT in, so the managed value's type, such as an array or a scalar,
        /// decides what the component receives.
        /// </summary>
        [System.Runtime.InteropServices.DispId(72)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetRemoteIn([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object In_No);
        /// <summary>
        /// Output-side twin of SpelSetRemoteIn with the same VARIANT shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(73)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetRemoteOut([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Out_No);
        /// <summary>
        /// Returns the VARIANT form that SpelSetRemoteIn accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(74)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetRemoteIn([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object In_No);
        /// <summary>
        /// Returns the VARIANT form that SpelSetRemoteOut accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(75)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetRemoteOut([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Out_No);
        /// <summary>
        /// RemoteDefID picks which definition set is returned. The result uses the same parameter
        /// name In_No as SpelGetRemoteIn but carries that definition set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(76)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetRemoteInDef([System.Runtime.InteropServices.In] int RemoteDefID, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object In_No);
        /// <summary>
        /// Output-side counterpart of SpelGetRemoteInDef with the same selector-plus-VARIANT shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(77)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetRemoteOutDef([System.Runtime.InteropServices.In] int RemoteDefID, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Out_No);
        /// <summary>
        /// Path first, then MnpNo. SpelSaveMpd uses the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(78)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelLoadMpd([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.In] int MnpNo);
        /// <summary>
        /// Same argument order as SpelLoadMpd: path, then manipulator number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(79)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSaveMpd([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName, [System.Runtime.InteropServices.In] int MnpNo);
        /// <summary>
        /// The joint selection goes in as a VARIANT DoJoint, while SpelDoCalib and the JointExist
        /// calls take the joint selection as an int JointFlg.
        /// </summary>
        [System.Runtime.InteropServices.DispId(80)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelDoMCORG([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object DoJoint);
        /// <summary>
        /// JointFlg is a plain int, as in SpelSetJointExist, SpelGetJointExist and
        /// SpelResetEncoder, so one encoding is shared across those calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(81)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelDoCalib([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int JointFlg);
        /// <summary>
        /// JointPls goes in as a VARIANT for the given MnpNo. SpelGetHOFS returns the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(82)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetHOFS([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object JointPls);
        /// <summary>
        /// Read side of SpelSetHOFS, returning JointPls as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(83)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetHOFS([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object JointPls);
        /// <summary>
        /// Same shape as SpelSetHOFS: MnpNo and a VARIANT JointPls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(84)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetCalpls([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object JointPls);
        /// <summary>
        /// Read side of SpelSetCalpls, returning the VARIANT JointPls for one manipulator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(85)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetCalpls([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object JointPls);
        /// <summary>
        /// Takes the JointFlg int that SpelGetJointExist returns.
        /// </summary>
        [System.Runtime.InteropServices.DispId(86)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetJointExist([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int JointFlg);
        /// <summary>
        /// Returns JointFlg as an out int, the same encoding SpelSetJointExist accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispId(87)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetJointExist([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out] out int JointFlg);
        /// <summary>
        /// Takes MnpNo and JointFlg, the same int encoding as the JointExist calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(88)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelResetEncoder([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int JointFlg);
        /// <summary>
        /// Returns two out ints, pMaxSize and pUsedSize. SpelGetPreserveUsage returns the same
        /// two-int shape under different names.
        /// </summary>
        [System.Runtime.InteropServices.DispId(89)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetPreserveAmount([System.Runtime.InteropServices.Out] out int pMaxSize, [System.Runtime.InteropServices.Out] out int pUsedSize);
        /// <summary>
        /// One int device code. SpelGetDisplayDev returns the same value shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(90)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetDisplayDev([System.Runtime.InteropServices.In] int DispDev);
        /// <summary>
        /// Read side of SpelSetDisplayDev.
        /// </summary>
        [System.Runtime.InteropServices.DispId(91)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDisplayDev([System.Runtime.InteropServices.Out] out int DispDev);
        /// <summary>
        /// One int code. SpelGetConsoleDev reads it back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(92)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetConsoleDev([System.Runtime.InteropServices.In] int Console);
        /// <summary>
        /// Read side of SpelSetConsoleDev.
        /// </summary>
        [System.Runtime.InteropServices.DispId(93)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetConsoleDev([System.Runtime.InteropServices.Out] out int Console);
        /// <summary>
        /// LangID is also the language argument of SpelGetErrMsg and SpelSetErrmsgFile, so one
        /// numbering serves all three calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(94)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetLanguage([System.Runtime.InteropServices.In] int LangID);
        /// <summary>
        /// Returns the LangID that SpelSetLanguage writes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(95)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetLanguage([System.Runtime.InteropServices.Out] out int LangID);
        /// <summary>
        /// Takes one in-only path.
        /// </summary>
        [System.Runtime.InteropServices.DispId(96)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelLoadCVS([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName);
        /// <summary>
        /// One destination path. SpelRestoreSystem is the inverse and takes an extra CheckFlg.
        /// </summary>
        [System.Runtime.InteropServices.DispId(97)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelBackupSystem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Takes a source path plus a CheckFlg int that SpelBackupSystem has no counterpart for.
        /// </summary>
        [System.Runtime.InteropServices.DispId(98)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelRestoreSystem([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.In] int CheckFlg);
        /// <summary>
        /// Returns Flg as a VARIANT for one manipulator, the first of a run of per-MnpNo default
        /// queries.
        /// </summary>
        [System.Runtime.InteropServices.DispId(110)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultArch([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Flg);
        /// <summary>
        /// Weight and Length come back as out doubles, 8-byte floating values, unlike the int and
        /// VARIANT outputs of its neighbours.
        /// </summary>
        [System.Runtime.InteropServices.DispId(111)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultWeigth([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out] out double Weight, [System.Runtime.InteropServices.Out] out double Length);
        /// <summary>
        /// Returns Axis as a VARIANT for the given manipulator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(112)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultXYLim([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Axis);
        /// <summary>
        /// Returns Range as a VARIANT for the given manipulator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(113)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultRange([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Range);
        /// <summary>
        /// Returns Step as a VARIANT. SpelGetDefaultMCORDR uses the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(114)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultHORDR([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Step);
        /// <summary>
        /// Same shape as SpelGetDefaultHORDR: MnpNo in, VARIANT Step out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(115)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultMCORDR([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Step);
        /// <summary>
        /// Like SpelGetDefaultWeigth, it returns two out doubles, here Inertia and Eccentric.
        /// </summary>
        [System.Runtime.InteropServices.DispId(116)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultInertia([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out] out double Inertia, [System.Runtime.InteropServices.Out] out double Eccentric);
        /// <summary>
        /// Returns a single int flag for the given manipulator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(117)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultOrient([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out] out int DefOrientFlg);

        /// <summary>
        /// Takes no arguments, so only the int result and any exception report the outcome.
        /// </summary>
        [System.Runtime.InteropServices.DispId(130)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelOpenProject();
        /// <summary>
        /// Argument-free, like SpelOpenProject.
        /// </summary>
        [System.Runtime.InteropServices.DispId(131)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelCloseProject();
        /// <summary>
        /// Takes no argument. SpelClearProject2 is the variant that accepts a Clearflg int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(132)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelClearProject();
        /// <summary>
        /// GUID comes back as a string, not a System.Guid, so a caller needing a Guid value must
        /// parse it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(133)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetProjectName([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ProjectName, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string GUID);
        /// <summary>
        /// Returns an out bool, marshaled by default as VARIANT_BOOL and converted to a managed
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(134)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelIsProjectOpened([System.Runtime.InteropServices.Out] out bool Opend);
        /// <summary>
        /// RemoteNo is one int selector, and nothing comes back except the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(140)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelRunRemote([System.Runtime.InteropServices.In] int RemoteNo);
        /// <summary>
        /// No arguments. SpelContinue and SpelResumeAll are the argument-free calls beside it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(141)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelPauseAll();
        /// <summary>
        /// No arguments. SpelAbortTask is the per-task form taking a TaskNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(142)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelAbortAll();
        /// <summary>
        /// No arguments, like SpelPauseAll.
        /// </summary>
        [System.Runtime.InteropServices.DispId(143)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelContinue();
        /// <summary>
        /// resetMethod is the only input, an int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(144)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelResetController([System.Runtime.InteropServices.In] int resetMethod);
        /// <summary>
        /// No arguments. SpelDisableRemoteIO is its argument-free opposite.
        /// </summary>
        [System.Runtime.InteropServices.DispId(145)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelEnableRemoteIO();
        /// <summary>
        /// No arguments, opposite of SpelEnableRemoteIO.
        /// </summary>
        [System.Runtime.InteropServices.DispId(146)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelDisableRemoteIO();
        /// <summary>
        /// The mode goes in together with a password string, unlike most setters, which take a
        /// value alone. SpelGetOprMode returns just the mode.
        /// </summary>
        [System.Runtime.InteropServices.DispId(147)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetOprMode([System.Runtime.InteropServices.In] int Mode, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PassWord);
        /// <summary>
        /// Returns Mode as an out int. No password is needed to read it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(148)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetOprMode([System.Runtime.InteropServices.Out] out int Mode);
        /// <summary>
        /// One int. SpelGetSpeedFactor returns the same value shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(149)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetSpeedFactor([System.Runtime.InteropServices.In] int SpeedFactor);
        /// <summary>
        /// Read side of SpelSetSpeedFactor.
        /// </summary>
        [System.Runtime.InteropServices.DispId(150)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetSpeedFactor([System.Runtime.InteropServices.Out] out int SpeedFactor);
        /// <summary>
        /// ForceLow is an in bool crossing as a VARIANT_BOOL by default.
        /// </summary>
        [System.Runtime.InteropServices.DispId(151)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetForcedLowPower([System.Runtime.InteropServices.In] bool ForceLow);
        /// <summary>
        /// Returns the same flag as an out bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(152)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetForcedLowPower([System.Runtime.InteropServices.Out] out bool ForceLow);
        /// <summary>
        /// TaskNo selects a single task. SpelStepintoTask, SpelWalkTask, SpelResumeTask,
        /// SpelAbortTask and SpelStepoverTask take the same single int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(160)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelHaltTask([System.Runtime.InteropServices.In] int TaskNo);
        /// <summary>
        /// Per-task call, one TaskNo in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(161)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelStepintoTask([System.Runtime.InteropServices.In] int TaskNo);
        /// <summary>
        /// Per-task call, one TaskNo in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(162)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelWalkTask([System.Runtime.InteropServices.In] int TaskNo);
        /// <summary>
        /// Per-task call. SpelResumeAll acts without a task number.
        /// </summary>
        [System.Runtime.InteropServices.DispId(163)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelResumeTask([System.Runtime.InteropServices.In] int TaskNo);
        /// <summary>
        /// Per-task counterpart of SpelAbortAll.
        /// </summary>
        [System.Runtime.InteropServices.DispId(164)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelAbortTask([System.Runtime.InteropServices.In] int TaskNo);
        /// <summary>
        /// Per-task call with the same shape as SpelStepintoTask.
        /// </summary>
        [System.Runtime.InteropServices.DispId(165)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelStepoverTask([System.Runtime.InteropServices.In] int TaskNo);
        /// <summary>
        /// No arguments. It is the all-task form of SpelResumeTask.
        /// </summary>
        [System.Runtime.InteropServices.DispId(166)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelResumeAll();
        /// <summary>
        /// InText goes to the task named by TaskNo as an in-only BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispId(167)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetInputBuff([System.Runtime.InteropServices.In] int TaskNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InText);
        /// <summary>
        /// Identifies the task by function name as a string, while SpelSwitchBP identifies
        /// functions by the int FuncID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(168)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelStartTask([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Funcname);
        /// <summary>
        /// Three ints: FuncID, Line and Switch. SpelResetBP takes nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(170)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSwitchBP([System.Runtime.InteropServices.In] int FuncID, [System.Runtime.InteropServices.In] int Line, [System.Runtime.InteropServices.In] int Switch);
        /// <summary>
        /// No arguments, in contrast to the per-line SpelSwitchBP.
        /// </summary>
        [System.Runtime.InteropServices.DispId(171)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelResetBP();

        /// <summary>
        /// Returns Status as an out int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(181)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetCmdReady([System.Runtime.InteropServices.Out] out int Status);
        /// <summary>
        /// TaskNo and CallStackID locate the frame, and VarID, Name and the VARIANT Dim identify
        /// the variable. The value comes back as text, so numeric values must be parsed by the
        /// caller. SpelSetLocalVar takes the same first five arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(182)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetLocalVar([System.Runtime.InteropServices.In] int TaskNo, [System.Runtime.InteropServices.In] int CallStackID, [System.Runtime.InteropServices.In] int VarID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Value);
        /// <summary>
        /// Same locating arguments as SpelGetLocalVar, with Value passed in as a string. Numbers
        /// must be formatted to text before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispId(183)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetLocalVar([System.Runtime.InteropServices.In] int TaskNo, [System.Runtime.InteropServices.In] int CallStackID, [System.Runtime.InteropServices.In] int VarID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        /// <summary>
        /// Global-variable form of SpelGetLocalVar without TaskNo and CallStackID. VarID, Name and
        /// Dim identify the variable, and the value returns as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(184)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetGlbmodVar([System.Runtime.InteropServices.In] int VarID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Value);
        /// <summary>
        /// Write side of SpelGetGlbmodVar. The value goes in as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(185)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetGlbmodVar([System.Runtime.InteropServices.In] int VarID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        /// <summary>
        /// Same shape as SpelGetGlbmodVar, applied to the Preserve variable set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(186)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetPreserveVar([System.Runtime.InteropServices.In] int VarID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Value);
        /// <summary>
        /// Same shape as SpelSetGlbmodVar, applied to the Preserve variable set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(187)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetPreserveVar([System.Runtime.InteropServices.In] int VarID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
        /// <summary>
        /// BitNo in, BitData as an out int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(188)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetIoOPort([System.Runtime.InteropServices.In] int BitNo, [System.Runtime.InteropServices.Out] out int BitData);
        /// <summary>
        /// Same shape as SpelGetIoOPort: one bit number in, one int out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(189)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetIoBit([System.Runtime.InteropServices.In] int BitNo, [System.Runtime.InteropServices.Out] out int BitData);
        /// <summary>
        /// BitNo and BitData both go in as ints.
        /// </summary>
        [System.Runtime.InteropServices.DispId(190)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetIoBit([System.Runtime.InteropServices.In] int BitNo, [System.Runtime.InteropServices.In] int BitData);
        /// <summary>
        /// Value is an out object without MarshalAs. The default marshaling for object is already a
        /// VARIANT, the same as the explicit UnmanagedType.Struct elsewhere. ByteNo and Count pick
        /// the range, and Value's runtime type comes from the component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(191)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetIoIN([System.Runtime.InteropServices.In] int ByteNo, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.Out] out object Value);
        /// <summary>
        /// Same ByteNo, Count and VARIANT shape as SpelGetIoIN.
        /// </summary>
        [System.Runtime.InteropServices.DispId(192)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetIoOUT([System.Runtime.InteropServices.In] int ByteNo, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.Out] out object Value);
        /// <summary>
        /// Writes a single ByteData int at ByteNo. There is no Count, unlike the byte readers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(193)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetIoOUT([System.Runtime.InteropServices.In] int ByteNo, [System.Runtime.InteropServices.In] int ByteData);
        /// <summary>
        /// Word-sized version of SpelGetIoIN with WordNo and Count in and a default-marshaled
        /// VARIANT out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(194)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetIoINW([System.Runtime.InteropServices.In] int WordNo, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.Out] out object Value);
        /// <summary>
        /// Same shape as SpelGetIoINW.
        /// </summary>
        [System.Runtime.InteropServices.DispId(195)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetIoOUTW([System.Runtime.InteropServices.In] int WordNo, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.Out] out object Value);
        /// <summary>
        /// Writes a single WordData int at WordNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(196)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetIoOUTW([System.Runtime.InteropServices.In] int WordNo, [System.Runtime.InteropServices.In] int WordData);
        /// <summary>
        /// Two out objects, both default-marshaled as VARIANTs. Each needs a type check before use.
        /// </summary>
        [System.Runtime.InteropServices.DispId(197)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetAllIo([System.Runtime.InteropServices.Out] out object InAllData, [System.Runtime.InteropServices.Out] out object OutAllData);
        /// <summary>
        /// Returns ByteNum as an out int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(198)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMemioNum([System.Runtime.InteropServices.Out] out int ByteNum);
        /// <summary>
        /// Same shape as SpelGetIoBit: BitNo in, BitData out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(199)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMemioBit([System.Runtime.InteropServices.In] int BitNo, [System.Runtime.InteropServices.Out] out int BitData);
        /// <summary>
        /// Same shape as SpelSetIoBit: both ints in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(200)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetMemioBit([System.Runtime.InteropServices.In] int BitNo, [System.Runtime.InteropServices.In] int BitData);
        /// <summary>
        /// ByteNo and Count in, VARIANT out, mirroring SpelGetIoIN.
        /// </summary>
        [System.Runtime.InteropServices.DispId(201)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMemioByte([System.Runtime.InteropServices.In] int ByteNo, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.Out] out object Value);
        /// <summary>
        /// Writes one ByteData int at ByteNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(202)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetMemioByte([System.Runtime.InteropServices.In] int ByteNo, [System.Runtime.InteropServices.In] int ByteData);
        /// <summary>
        /// WordNo and Count in, VARIANT out, mirroring SpelGetIoINW.
        /// </summary>
        [System.Runtime.InteropServices.DispId(203)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMemioWord([System.Runtime.InteropServices.In] int WordNo, [System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.Out] out object Value);
        /// <summary>
        /// Writes one WordData int at WordNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(204)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetMemioWord([System.Runtime.InteropServices.In] int WordNo, [System.Runtime.InteropServices.In] int WordData);
        /// <summary>
        /// One out object, a default-marshaled VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(205)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetAllMemio([System.Runtime.InteropServices.Out] out object MemIoAllData);
        /// <summary>
        /// TaskStatus is a default-marshaled VARIANT. SpelGetAllTaskStates2 returns IpTaskStatus
        /// through the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(206)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetAllTaskStates([System.Runtime.InteropServices.Out] out object TaskStatus);
        /// <summary>
        /// Single-task form of SpelGetAllTaskStates, selected by TaskNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(207)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetTaskState([System.Runtime.InteropServices.In] int TaskNo, [System.Runtime.InteropServices.Out] out object TaskStatus);
        /// <summary>
        /// ControllerStatus is a default-marshaled VARIANT whose runtime type is set by the
        /// component.
        /// </summary>
        [System.Runtime.InteropServices.DispId(208)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetControllerState([System.Runtime.InteropServices.Out] out object ControllerStatus);
        /// <summary>
        /// TaskNo in, CallInfo out as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(209)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetCallstack([System.Runtime.InteropServices.In] int TaskNo, [System.Runtime.InteropServices.Out] out object CallInfo);
        /// <summary>
        /// ErrCode and LangID go in, and the message comes back as a string, so the same code can
        /// be read in whichever language LangID selects.
        /// </summary>
        [System.Runtime.InteropServices.DispId(210)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetErrMsg([System.Runtime.InteropServices.In] int ErrCode, [System.Runtime.InteropServices.In] int LangID, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ErrMsg);
        /// <summary>
        /// DispMode and LocalNo go in, and PositionInfo returns as a VARIANT. SpelGetCurrPos2,
        /// SpelContJog and SpelContJog2 share this exact signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(211)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetCurrPos([System.Runtime.InteropServices.In] int DispMode, [System.Runtime.InteropServices.In] int LocalNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// TaskNo and CallStackID pick the frame, and Count and a VARIANT array come back. Its
        /// entries relate to the VarID and Name arguments of SpelGetLocalVar.
        /// </summary>
        [System.Runtime.InteropServices.DispId(212)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetLocalVarInfo([System.Runtime.InteropServices.In] int TaskNo, [System.Runtime.InteropServices.In] int CallStackID, [System.Runtime.InteropServices.Out] out int Count, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object varInfoArray);
        /// <summary>
        /// Count and VARIANT array for global variables, with no frame selectors.
        /// </summary>
        [System.Runtime.InteropServices.DispId(213)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetGlbmodVarInfo([System.Runtime.InteropServices.Out] out int Count, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object varInfoArray);
        /// <summary>
        /// Same count-plus-VARIANT shape, applied to the Preserve variable set.
        /// </summary>
        [System.Runtime.InteropServices.DispId(214)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetPreserveVarInfo([System.Runtime.InteropServices.Out] out int Count, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object varInfoArray);

        /// <summary>
        /// One int MnpNo. SpelGetAccessMnp returns the same value shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(221)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetAccessMnp([System.Runtime.InteropServices.In] int MnpNo);
        /// <summary>
        /// Read side of SpelSetAccessMnp.
        /// </summary>
        [System.Runtime.InteropServices.DispId(222)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetAccessMnp([System.Runtime.InteropServices.Out] out int MnpNo);
        /// <summary>
        /// One int. SpelGetSpeedLevel reads it back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(223)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetSpeedLevel([System.Runtime.InteropServices.In] int SpeedLevel);
        /// <summary>
        /// Read side of SpelSetSpeedLevel.
        /// </summary>
        [System.Runtime.InteropServices.DispId(224)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetSpeedLevel([System.Runtime.InteropServices.Out] out int SpeedLevel);
        /// <summary>
        /// JogMode and LocalNo go in together. SpelGetJogMode returns both in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispId(225)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetJogMode([System.Runtime.InteropServices.In] int JogMode, [System.Runtime.InteropServices.In] int LocalNo);
        /// <summary>
        /// Two out ints in the same order SpelSetJogMode takes them.
        /// </summary>
        [System.Runtime.InteropServices.DispId(226)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetJogMode([System.Runtime.InteropServices.Out] out int JogMode, [System.Runtime.InteropServices.Out] out int LocalNo);
        /// <summary>
        /// JogRate is an in VARIANT. SpelGetJogRate and SpelGetDefaultJogRate return the same
        /// parameter as VARIANTs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(227)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetJogRate([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object JogRate);
        /// <summary>
        /// Returns JogRate as a VARIANT, mirroring SpelSetJogRate.
        /// </summary>
        [System.Runtime.InteropServices.DispId(228)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetJogRate([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object JogRate);
        /// <summary>
        /// MnpNo and PoseNo go in, and PoseData comes back as a string rather than a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(229)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetPoseData([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int PoseNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PoseData);

        /// <summary>
        /// Same signature as SpelGetCurrPos: DispMode and LocalNo in, PositionInfo out as a
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(232)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelContJog([System.Runtime.InteropServices.In] int DispMode, [System.Runtime.InteropServices.In] int LocalNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// CmdNo selects the motion, and Prm is passed as a single string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(233)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelAsyncMotion([System.Runtime.InteropServices.In] int CmdNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Prm);
        /// <summary>
        /// No arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(234)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelAbortAsyncMotion();
        /// <summary>
        /// One JogGroup int. SpelGetJogRateGrp reads it back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(235)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetJogRateGrp([System.Runtime.InteropServices.In] int JogGroup);
        /// <summary>
        /// Read side of SpelSetJogRateGrp.
        /// </summary>
        [System.Runtime.InteropServices.DispId(236)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetJogRateGrp([System.Runtime.InteropServices.Out] out int JogGroup);

        /// <summary>
        /// The whole command is passed as one string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(240)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelAsyncCmd([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Command);
        /// <summary>
        /// No arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(241)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelAbortAsycCmd();

        /// <summary>
        /// Name and Size go in, and MemID and MemName come out. Only this call produces a MemID,
        /// which MemsyncExec and MemsyncStop then require, so it has to run before either.
        /// </summary>
        [System.Runtime.InteropServices.DispId(250)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int MemsyncStart([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.In] int Size, [System.Runtime.InteropServices.Out] out int MemID, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MemName);
        /// <summary>
        /// Takes the MemID returned by MemsyncStart.
        /// </summary>
        [System.Runtime.InteropServices.DispId(251)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int MemsyncStop([System.Runtime.InteropServices.In] int MemID);
        /// <summary>
        /// MemID from MemsyncStart plus a Direction int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(252)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int MemsyncExec([System.Runtime.InteropServices.In] int MemID, [System.Runtime.InteropServices.In] int Direction);
        /// <summary>
        /// Four out ints. MaxMnp and MaxBox are returned beside Addr and Size, all 32-bit.
        /// </summary>
        [System.Runtime.InteropServices.DispId(253)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SRCMC_GetOscVxDSetting([System.Runtime.InteropServices.Out] out int Addr, [System.Runtime.InteropServices.Out] out int Size, [System.Runtime.InteropServices.Out] out int MaxMnp, [System.Runtime.InteropServices.Out] out int MaxBox);
        /// <summary>
        /// TrigLevel is a Single, a 4-byte float, the only single-precision parameter in the
        /// interface. The other six arguments are ints, and the last keeps the name
        /// PreTrigSmplNumdwAddr.
        /// </summary>
        [System.Runtime.InteropServices.DispId(254)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SRCMC_SetOscVxDBuffer([System.Runtime.InteropServices.In] int BufferNo, [System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int SmplNum, [System.Runtime.InteropServices.In] int DataFlg, [System.Runtime.InteropServices.In] int TrigParam, [System.Runtime.InteropServices.In] Single TrigLevel, [System.Runtime.InteropServices.In] int PreTrigSmplNumdwAddr);
        /// <summary>
        /// All three values are outputs, including BufferNo, unlike the release, check and cancel
        /// calls, which take BufferNo in.
        /// </summary>
        [System.Runtime.InteropServices.DispId(255)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SRCMC_GetOscVxDBuffer([System.Runtime.InteropServices.Out] out int BufferNo, [System.Runtime.InteropServices.Out] out int BufferAddr, [System.Runtime.InteropServices.Out] out int BufferBytes);
        /// <summary>
        /// BufferNo in, only the int result out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(256)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SRCMC_ReleaseOscVxDBuffer([System.Runtime.InteropServices.In] int BufferNo);
        /// <summary>
        /// BufferNo in. Status, DataNum and Misc come back as out ints.
        /// </summary>
        [System.Runtime.InteropServices.DispId(257)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SRCMC_CheckOscVxDBuffer([System.Runtime.InteropServices.In] int BufferNo, [System.Runtime.InteropServices.Out] out int Status, [System.Runtime.InteropServices.Out] out int DataNum, [System.Runtime.InteropServices.Out] out int Misc);
        /// <summary>
        /// Takes the same BufferNo as SRCMC_ReleaseOscVxDBuffer and SRCMC_CheckOscVxDBuffer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(258)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SRCMC_CancelOscVxDBuffer([System.Runtime.InteropServices.In] int BufferNo);
        /// <summary>
        /// dwMnpID and dwBuffNo are ints, SvCmd goes in as a VARIANT and SvStat comes back as a
        /// VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(259)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelLongTimeCmd([System.Runtime.InteropServices.In] int dwMnpID, [System.Runtime.InteropServices.In] int dwBuffNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SvCmd, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object SvStat);
        /// <summary>
        /// LangID plus a path, using the same LangID numbering as SpelSetLanguage and
        /// SpelGetErrMsg.
        /// </summary>
        [System.Runtime.InteropServices.DispId(260)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetErrmsgFile([System.Runtime.InteropServices.In] int LangID, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filePath);
        /// <summary>
        /// One int. SpelGetUsbSpeed reads it back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(261)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetUsbSpeed([System.Runtime.InteropServices.In] int UsbSpeed);
        /// <summary>
        /// Read side of SpelSetUsbSpeed.
        /// </summary>
        [System.Runtime.InteropServices.DispId(262)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetUsbSpeed([System.Runtime.InteropServices.Out] out int UsbSpeed);

        /// <summary>
        /// Returns the same VARIANT shape as SpelGetJogRate, so it can be passed straight to
        /// SpelSetJogRate.
        /// </summary>
        [System.Runtime.InteropServices.DispId(263)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetDefaultJogRate([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object JogRate);
        /// <summary>
        /// No arguments. SpelDisableOP is its argument-free opposite.
        /// </summary>
        [System.Runtime.InteropServices.DispId(264)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelEnableOP();
        /// <summary>
        /// No arguments, opposite of SpelEnableOP.
        /// </summary>
        [System.Runtime.InteropServices.DispId(265)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelDisableOP();
        /// <summary>
        /// TaskNum and TaskStatus2 come back together. SpelGetRunningTaskStates2 has the same shape
        /// with IpTaskStatus.
        /// </summary>
        [System.Runtime.InteropServices.DispId(266)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetRunningTaskStates([System.Runtime.InteropServices.Out] out int TaskNum, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object TaskStatus2);
        /// <summary>
        /// BoardNo in, FbusInfo as a VARIANT out.
        /// </summary>
        [System.Runtime.InteropServices.DispId(267)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetFieldbusInfo([System.Runtime.InteropServices.In] int BoardNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object FbusInfo);
        /// <summary>
        /// Folder and Filter go in, and Num and a VARIANT Names come out. SpelEnumDirs has the same
        /// shape without Filter.
        /// </summary>
        [System.Runtime.InteropServices.DispId(268)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelEnumFiles([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filter, [System.Runtime.InteropServices.Out] out int Num, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Names);
        /// <summary>
        /// Folder in, Num and VARIANT Names out, without SpelEnumFiles' filter string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(269)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelEnumDirs([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder, [System.Runtime.InteropServices.Out] out int Num, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Names);
        /// <summary>
        /// Type and DataFolder go in, and Effect comes back as an out int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(270)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelInstall([System.Runtime.InteropServices.In] int Type, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DataFolder, [System.Runtime.InteropServices.Out] out int Effect);
        /// <summary>
        /// One saveMode int. SpelGetSCSmode reads it back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(271)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetSCSmode([System.Runtime.InteropServices.In] int saveMode);
        /// <summary>
        /// Read side of SpelSetSCSmode.
        /// </summary>
        [System.Runtime.InteropServices.DispId(272)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetSCSmode([System.Runtime.InteropServices.Out] out int saveMode);
        /// <summary>
        /// One of the few members without the Spel prefix. Enable is an in bool, VARIANT_BOOL by
        /// default.
        /// </summary>
        [System.Runtime.InteropServices.DispId(273)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SetEnableTrace([System.Runtime.InteropServices.In] bool Enable);
        /// <summary>
        /// Returns Enable as an out bool, mirroring SetEnableTrace.
        /// </summary>
        [System.Runtime.InteropServices.DispId(274)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int GetEnableTrace([System.Runtime.InteropServices.Out] out bool Enable);
        /// <summary>
        /// maxArea and usage come back as two out ints, the same shape as SpelGetPreserveAmount.
        /// </summary>
        [System.Runtime.InteropServices.DispId(275)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetPreserveUsage([System.Runtime.InteropServices.Out] out int maxArea, [System.Runtime.InteropServices.Out] out int usage);
        /// <summary>
        /// The gateway is a separate call from SpelSetIPAddress and takes just one string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(276)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetGatewayAddress([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IPAddress);
        /// <summary>
        /// Returns the gateway string set by SpelSetGatewayAddress.
        /// </summary>
        [System.Runtime.InteropServices.DispId(277)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetGatewayAddress([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string IPAddress);
        /// <summary>
        /// One in-only PathName, with no out values.
        /// </summary>
        [System.Runtime.InteropServices.DispId(278)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelDeleteFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName);
        /// <summary>
        /// No Spel prefix. It takes a single SrcFolder string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(279)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int OPSetup([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcFolder);
        /// <summary>
        /// Returns the version as an out int, unlike SpelGetControllerVer and SpelGetMinimumGuiVer,
        /// which return strings.
        /// </summary>
        [System.Runtime.InteropServices.DispId(280)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetParserVer([System.Runtime.InteropServices.Out] out int lVersion);
        #endregion

        #region Controller Extended Function
        /// <summary>
        /// Setting goes in as a VARIANT. SpelGetEtherNetIP returns the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(300)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetEtherNetIP([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Setting);
        /// <summary>
        /// Read side of SpelSetEtherNetIP.
        /// </summary>
        [System.Runtime.InteropServices.DispId(301)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetEtherNetIP([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// MnpNo in, and PntName comes back as a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(302)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetCurrPntFile([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PntName);
        /// <summary>
        /// Same VARIANT Flags shape as SpelSetController, under dispatch id 303.
        /// </summary>
        [System.Runtime.InteropServices.DispId(303)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetController2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Flags);
        /// <summary>
        /// Returns the VARIANT Flags that SpelSetController2 takes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(304)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetController2([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// Newer form of SpelGetAllTaskStates with the same default-marshaled VARIANT output, here
        /// named IpTaskStatus.
        /// </summary>
        [System.Runtime.InteropServices.DispId(310)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetAllTaskStates2([System.Runtime.InteropServices.Out] out object IpTaskStatus);
        /// <summary>
        /// TaskNo in, IpTaskStatus out, mirroring SpelGetTaskState.
        /// </summary>
        [System.Runtime.InteropServices.DispId(311)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetTaskState2([System.Runtime.InteropServices.In] int TaskNo, [System.Runtime.InteropServices.Out] out object IpTaskStatus);
        /// <summary>
        /// TaskNum and IpTaskStatus out, mirroring SpelGetRunningTaskStates.
        /// </summary>
        [System.Runtime.InteropServices.DispId(312)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetRunningTaskStates2([System.Runtime.InteropServices.Out] out int TaskNum, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object IpTaskStatus);

        /// <summary>
        /// No arguments. SpelDisableEtherConsole is its opposite.
        /// </summary>
        [System.Runtime.InteropServices.DispId(320)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelEnableEtherConsole();
        /// <summary>
        /// No arguments, opposite of SpelEnableEtherConsole.
        /// </summary>
        [System.Runtime.InteropServices.DispId(321)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelDisableEtherConsole();
        /// <summary>
        /// Identical signature to SpelGetCurrPos under dispatch id 322.
        /// </summary>
        [System.Runtime.InteropServices.DispId(322)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetCurrPos2([System.Runtime.InteropServices.In] int DispMode, [System.Runtime.InteropServices.In] int LocalNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PositionInfo);
        /// <summary>
        /// Identical signature to SpelContJog under dispatch id 323.
        /// </summary>
        [System.Runtime.InteropServices.DispId(323)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelContJog2([System.Runtime.InteropServices.In] int DispMode, [System.Runtime.InteropServices.In] int LocalNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// Adds a Clearflg int to what SpelClearProject does without arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(330)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelClearProject2([System.Runtime.InteropServices.In] int Clearflg);

        /// <summary>
        /// Parameter order is Address, TimeOut, ShareMode, EventFlgs, PortNo. Compared with
        /// SpelConnectETH, PortNo moves one place right, so calls can't be switched between the two
        /// without rewriting the arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(340)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelConnectETH2([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Address, [System.Runtime.InteropServices.In] int TimeOut, [System.Runtime.InteropServices.In] int ShareMode, [System.Runtime.InteropServices.In] int EventFlgs, [System.Runtime.InteropServices.In] int PortNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ControllerName, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// Adds EventFlgs after ShareMode, otherwise matching SpelConnectUSB.
        /// </summary>
        [System.Runtime.InteropServices.DispId(341)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelConnectUSB2([System.Runtime.InteropServices.In] int TimeOut, [System.Runtime.InteropServices.In] int ShareMode, [System.Runtime.InteropServices.In] int EventFlgs, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ControllerName, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MacAddress);
        /// <summary>
        /// Void like SpelDisconnect, so a failure appears only as an exception from a failing
        /// HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(342)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        void SpelDisconnect2();

        /// <summary>
        /// No arguments, only the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispId(343)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelResetVirtualController();
        /// <summary>
        /// Same VARIANT Flags shape as SpelSetController and SpelSetController2, under dispatch id
        /// 344.
        /// </summary>
        [System.Runtime.InteropServices.DispId(344)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetController3([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Flags);
        /// <summary>
        /// Returns the VARIANT Flags that SpelSetController3 takes.
        /// </summary>
        [System.Runtime.InteropServices.DispId(345)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetController3([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Flags);
        /// <summary>
        /// Setting goes in as a VARIANT. SpelGetVirtualController returns the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispId(346)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetVirtualController([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Setting);
        /// <summary>
        /// Read side of SpelSetVirtualController.
        /// </summary>
        [System.Runtime.InteropServices.DispId(347)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetVirtualController([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// Changes only the name for one MnpNo, without resupplying the model and serial that
        /// SpelSetManipulator needs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(348)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelUpdateUserManipulatorName([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MnpName);
        /// <summary>
        /// Changes only the serial string for one MnpNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(349)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelUpdateManipulatorSirialNo([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MnpSirialNo);
        /// <summary>
        /// Returns the manipulator data as one VARIANT instead of the separate strings and Type of
        /// SpelGetManipulator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(350)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetManipulator2([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MnpData);
        /// <summary>
        /// BoardNo and a VARIANT Setting go in. SpelGetProfiNetS returns the same shape for a
        /// board.
        /// </summary>
        [System.Runtime.InteropServices.DispId(351)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetProfiNetS([System.Runtime.InteropServices.In] int BoardNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Setting);
        /// <summary>
        /// Read side of SpelSetProfiNetS for the given BoardNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(352)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetProfiNetS([System.Runtime.InteropServices.In] int BoardNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Setting);
        /// <summary>
        /// UseFlag is an int, not a bool. SpelGetSimulator returns it in the same form.
        /// </summary>
        [System.Runtime.InteropServices.DispId(353)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSetSimulator([System.Runtime.InteropServices.In] int UseFlag);
        /// <summary>
        /// Read side of SpelSetSimulator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(354)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetSimulator([System.Runtime.InteropServices.Out] out int UseFlag);
        /// <summary>
        /// Returns a version string with the same shape as SpelGetMinimumGuiVer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(355)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetMinimumSimulatorVer([System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Version);

        /// <summary>
        /// MnpNo and ToolNo in, ToolValue out as a VARIANT. The following Sim getters follow the
        /// same number-in, VARIANT-out pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispId(360)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetToolValue([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int ToolNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object ToolValue);
        /// <summary>
        /// MnpNo and LocalNo in, LocalValue out as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(361)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetLocalValue([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int LocalNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object LocalValue);
        /// <summary>
        /// MnpNo and BoxNo in, BoxValue out as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(362)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetBoxValue([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int BoxNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object BoxValue);
        /// <summary>
        /// MnpNo and PlaneNo in, PlaneValue out as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(363)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetPlaneValue([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int PlaneNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PlaneValue);
        /// <summary>
        /// Returns the current ToolNo as an out int. It can be passed back as the ToolNo argument
        /// of SpelSimGetToolValue.
        /// </summary>
        [System.Runtime.InteropServices.DispId(364)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetCurrentTool([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out] out int ToolNo);
        /// <summary>
        /// Returns the current LocalNo as an out int. It can be passed back to
        /// SpelSimGetLocalValue.
        /// </summary>
        [System.Runtime.InteropServices.DispId(365)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetCurrentLocal([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.Out] out int LocalNo);
        /// <summary>
        /// MnpNo and PalletNo in, PalletValue out as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispId(366)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetPalletValue([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int PalletNo, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PalletValue);
        /// <summary>
        /// MnpNo, PalletNo, StartX, StartY and PoseNum go in, and PoseData comes back as a VARIANT,
        /// unlike SpelGetPoseData, which returns a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(367)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetPalletPoint([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int PalletNo, [System.Runtime.InteropServices.In] int StartX, [System.Runtime.InteropServices.In] int StartY, [System.Runtime.InteropServices.In] int PoseNum, [System.Runtime.InteropServices.Out, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PoseData);

        /// <summary>
        /// Takes PalletVisible as an int alongside MnpNo and PalletNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(368)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimSetPalletValue([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int PalletNo, [System.Runtime.InteropServices.In] int PalletVisible);


        /// <summary>
        /// JntValue goes in as a VARIANT for the given manipulator.
        /// </summary>
        [System.Runtime.InteropServices.DispId(370)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimSetJointValue([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object JntValue);
        /// <summary>
        /// MnpNo and JointNo are both ints.
        /// </summary>
        [System.Runtime.InteropServices.DispId(371)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimSetCollisionDetection([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In] int JointNo);
        /// <summary>
        /// No arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispId(372)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimResetTaktTime();
        /// <summary>
        /// FileName is the only input. SpelSimResetPlaybackFile takes nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(373)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimSetPlaybackFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// No arguments, paired with SpelSimSetPlaybackFile.
        /// </summary>
        [System.Runtime.InteropServices.DispId(374)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimResetPlaybackFile();
        /// <summary>
        /// RecordMode is an int. SpelSimGetPlaybackRecord reads it back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(375)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimSetPlaybackRecord([System.Runtime.InteropServices.In] int RecordMode);
        /// <summary>
        /// Read side of SpelSimSetPlaybackRecord.
        /// </summary>
        [System.Runtime.InteropServices.DispId(376)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimGetPlaybackRecord([System.Runtime.InteropServices.Out] out int RecordMode);

        /// <summary>
        /// filePath is a string, and BuckupInfo, PrjFile and PcFile are three in VARIANTs whose
        /// managed types decide what the component receives.
        /// </summary>
        [System.Runtime.InteropServices.DispId(377)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelSimCreateBackupFile([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filePath, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object BuckupInfo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PrjFile, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object PcFile);

        /// <summary>
        /// Same shape as SpelImportOS, under dispatch id 380.
        /// </summary>
        [System.Runtime.InteropServices.DispId(380)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelImportLynxOS([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName);
        /// <summary>
        /// Same shape as SpelExportOS, under dispatch id 381.
        /// </summary>
        [System.Runtime.InteropServices.DispId(381)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelExportLynxOS([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Same shape as SpelImportMTR: a single path with no MnpNo.
        /// </summary>
        [System.Runtime.InteropServices.DispId(382)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelImportLynxMTR([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName);
        /// <summary>
        /// Same argument order as SpelExportMTR: MnpNo first, then the path.
        /// </summary>
        [System.Runtime.InteropServices.DispId(383)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelExportLynxMTR([System.Runtime.InteropServices.In] int MnpNo, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
        /// <summary>
        /// Returns CtrlType as an out int.
        /// </summary>
        [System.Runtime.InteropServices.DispId(384)]
        [System.Runtime.InteropServices.TypeLibFunc(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        int SpelGetControllerType([System.Runtime.InteropServices.Out] out int CtrlType);

        #endregion
    }
}
