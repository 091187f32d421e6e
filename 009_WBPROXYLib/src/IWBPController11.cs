/*
 * Declares a COM interface through which managed code calls an unmanaged component: ComImport plus
 * the Guid let a COM object be cast to this type, and every member is carried out by that object
 * rather than by anything here. Early-bound calls use vtable slots that follow the order of
 * declaration, while the DispId values identify members for callers that bind late through
 * IDispatch. No member is marked PreserveSig, so a failing HRESULT surfaces as an exception and
 * each int return is the component's own [out, retval] value. Strings cross as BSTRs and object
 * parameters as VARIANTs.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WBPROXYLib
{
	/// <summary>
	/// Casting an object to this type sends the Guid below to QueryInterface, so changing the Guid
	/// makes that cast throw InvalidCastException. The TypeLibType value is flag metadata carried
	/// from the type library. Members must stay in their present order, because early-bound calls
	/// map each one to a vtable slot by position, and inserting or moving one would send calls to
	/// the wrong slot.
	/// </summary>
	[ComImport]
	[Guid("99153A9A-6370-46F6-858A-B5AF741B6F17")]
	[TypeLibType(4176)]
	public interface IWBPController11 : IWBPController10
	{
		/// <summary>
		/// Read-only property with DispId 1 on both the property and its getter. A late-bound
		/// property get uses that id, and the returned BSTR comes back as a managed string.
		/// </summary>
		[DispId(1)]
		string Address
		{
			// The TypeLibFunc flag here and on every later member is descriptive metadata copied
			// from the type library. It does not change how the call is dispatched or marshaled,
			// so it can stay unchanged when members are edited.
			[DispId(1)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Typed as int rather than bool, so callers compare it against numbers. This declaration
		/// defines no meaning for any particular value.
		/// </summary>
		[DispId(2)]
		int IsConnected
		{
			[DispId(2)]
			[TypeLibFunc(64)]
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Sends Address as a BSTR and TimeOut, ShareMode and PortNo as ints by value, and receives
		/// ControllerName and MacAddress as BSTR outputs. The three ints sit side by side, so
		/// swapping them still compiles; named arguments guard against that.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelConnectETH([In][MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		/// <summary>
		/// Has the same two BSTR outputs as SpelConnectETH but takes no address or port. Code that
		/// switches between the two must drop the first and fourth arguments.
		/// </summary>
		[DispId(11)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		/// <summary>
		/// Returns void, so the only way a failure reaches the caller is as an exception raised
		/// from a failing HRESULT.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		void SpelDisconnect();

		/// <summary>
		/// Takes one BSTR path and returns the component's int result. Any problem the component
		/// reports in that int does not throw, so callers must check it themselves.
		/// </summary>
		[DispId(20)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelImportOS([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

		[TypeLibFunc(64)]
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelExportOS([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		/// <summary>
		/// The version arrives as a BSTR out parameter rather than as the return value. The int
		/// return carries the component's result code separately.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(22)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(23)]
		int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(24)]
		[TypeLibFunc(64)]
		int SpelSetControllerName([In][MarshalAs(UnmanagedType.BStr)] string ControllerName);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(25)]
		int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(26)]
		int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(27)]
		[TypeLibFunc(64)]
		int SpelSetSerialNo([In][MarshalAs(UnmanagedType.BStr)] string SerialNo);

		[DispId(28)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);

		/// <summary>
		/// IPAddress and NetMask are both BSTRs in adjacent positions, so passing them in the wrong
		/// order compiles silently. Port follows as an int.
		/// </summary>
		[DispId(29)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetIPAddress([In][MarshalAs(UnmanagedType.BStr)] string IPAddress, [In][MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);

		/// <summary>
		/// Mirrors SpelSetIPAddress with all three values as out parameters, including Port as an
		/// out int, so one call fills every value.
		/// </summary>
		[DispId(30)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);

		[TypeLibFunc(64)]
		[DispId(31)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSaveCurrStatus([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		/// <summary>
		/// The object parameter is marshaled as a VARIANT, so any managed value the interop layer
		/// can turn into a VARIANT is accepted at compile time. Whether the component accepts that
		/// type is only known at run time.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(32)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetDate([In][MarshalAs(UnmanagedType.Struct)] object strDateTime);

		/// <summary>
		/// The out VARIANT is converted back into a managed object whose runtime type depends on
		/// what the component stores. Callers must test or cast it before use.
		/// </summary>
		[DispId(33)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);

		/// <summary>
		/// PassID selects the entry as an int and PassWord travels as a BSTR. The same PassID
		/// convention is shared by SpelGetPassWord and SpelClearPassWord.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		int SpelSetPassWord([In] int PassID, [In][MarshalAs(UnmanagedType.BStr)] string PassWord);

		[DispId(35)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetPassWord([In] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);

		[TypeLibFunc(64)]
		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelClearPassWord([In] int PassID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(37)]
		[TypeLibFunc(64)]
		int SpelGetMotorAmp([In] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);

		/// <summary>
		/// OptionNum and SlotInfo come back as two independent out values. The declaration does not
		/// tie the shape of the SlotInfo VARIANT to the count, so callers should read both.
		/// </summary>
		[DispId(38)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);

		[TypeLibFunc(64)]
		[DispId(39)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetFileInfomation([In][MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(40)]
		int SpelSetSWOptions([In] int OptionNum, [In][MarshalAs(UnmanagedType.Struct)] object SwInfo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(41)]
		int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);

		/// <summary>
		/// MustRestart is an out bool, which COM interop marshals as a VARIANT_BOOL by default. Any
		/// nonzero value the component writes therefore reads as true.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(42)]
		int SpelImportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

		[TypeLibFunc(64)]
		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelExportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		/// <summary>
		/// Has the same parameter list as SpelImportFile but a different DispId (44 against 42) and
		/// its own slot. Picking the wrong one still compiles.
		/// </summary>
		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelForcedImportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(45)]
		int SpelExportErrHistFile([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		/// <summary>
		/// Three int selectors precede the out VARIANT. They are all ints, so their order is not
		/// checked by the compiler.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(46)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);

		/// <summary>
		/// DispIds jump from 46 to 61 here. Late binding looks members up by id, so gaps are
		/// harmless, but two members sharing one id would not be. IgnoreAmp is a bool here,
		/// marshaled as a VARIANT_BOOL.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(61)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

		/// <summary>
		/// Here IgnoreAmp is an int, unlike the bool of the same name in SpelEnumRobotTypes. A bool
		/// variable has to be converted before it is passed. The three BSTRs are adjacent and can
		/// be swapped without a compile error.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(62)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetManipulator([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In][MarshalAs(UnmanagedType.BStr)] string MnpName, [In][MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp);

		/// <summary>
		/// Returns the three strings and Type together as out parameters in one call, in the same
		/// order SpelSetManipulator takes them.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(63)]
		[TypeLibFunc(64)]
		int SpelGetManipulator([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);

		[TypeLibFunc(64)]
		[DispId(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelRemManipulator([In] int MnpNo);

		[DispId(65)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelImportMTR([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

		/// <summary>
		/// The MnpNo comes first and the destination path second. This is the opposite order from
		/// SpelLoadMpd and SpelSaveMpd, which put the path first.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(66)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelExportMTR([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		[TypeLibFunc(64)]
		[DispId(67)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMnpNum(out int MnpNum);

		/// <summary>
		/// MnpNo, PoseNo and KeepPose are three adjacent ints, so a misordered call compiles.
		/// KeepPose is an int rather than a bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(68)]
		int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(69)]
		[TypeLibFunc(64)]
		int SpelGetPoseNum([In] int MnpNo, out int PoseNo);

		/// <summary>
		/// Flags goes in as a VARIANT and SpelGetController returns one. SpelSetController2,
		/// SpelSetController3 and SpelSetController4 are separate members with their own ids and
		/// slots, and nothing here says their VARIANTs share a shape.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(70)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetController([In][MarshalAs(UnmanagedType.Struct)] object Flags);

		[DispId(71)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);

		[DispId(72)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetRemoteIn([In][MarshalAs(UnmanagedType.Struct)] object In_No);

		[TypeLibFunc(64)]
		[DispId(73)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetRemoteOut([In][MarshalAs(UnmanagedType.Struct)] object Out_No);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(74)]
		int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);

		[TypeLibFunc(64)]
		[DispId(75)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);

		/// <summary>
		/// RemoteDefID selects what is read, and the result comes back as a VARIANT that callers
		/// must cast.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(76)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetRemoteInDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);

		[DispId(77)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetRemoteOutDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);

		/// <summary>
		/// The path comes first and MnpNo second, unlike SpelExportMTR, which takes MnpNo first.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(78)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelLoadMpd([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo);

		[DispId(79)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSaveMpd([In][MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo);

		/// <summary>
		/// DoJoint is passed as a VARIANT, while neighbouring calls such as SpelDoCalib take their
		/// joint selection as an int JointFlg.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(80)]
		int SpelDoMCORG([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object DoJoint);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(81)]
		int SpelDoCalib([In] int MnpNo, [In] int JointFlg);

		[TypeLibFunc(64)]
		[DispId(82)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetHOFS([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JointPls);

		[DispId(83)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetHOFS([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(84)]
		int SpelSetCalpls([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JointPls);

		[TypeLibFunc(64)]
		[DispId(85)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetCalpls([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(86)]
		[TypeLibFunc(64)]
		int SpelSetJointExist([In] int MnpNo, [In] int JointFlg);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(87)]
		[TypeLibFunc(64)]
		int SpelGetJointExist([In] int MnpNo, out int JointFlg);

		[TypeLibFunc(64)]
		[DispId(88)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResetEncoder([In] int MnpNo, [In] int JointFlg);

		/// <summary>
		/// Both sizes come back as out ints in one call, so they describe the same moment of the
		/// component's state rather than two separate reads.
		/// </summary>
		[DispId(89)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);

		[TypeLibFunc(64)]
		[DispId(90)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetDisplayDev([In] int DispDev);

		[TypeLibFunc(64)]
		[DispId(91)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetDisplayDev(out int DispDev);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(92)]
		int SpelSetConsoleDev([In] int Console);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(93)]
		int SpelGetConsoleDev(out int Console);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(94)]
		[TypeLibFunc(64)]
		int SpelSetLanguage([In] int LangID);

		[TypeLibFunc(64)]
		[DispId(95)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetLanguage(out int LangID);

		[TypeLibFunc(64)]
		[DispId(96)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelLoadCVS([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

		/// <summary>
		/// CheckFlg is passed as an int alongside the source path.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(97)]
		int SpelBackupSystem([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		[DispId(98)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelRestoreSystem([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);

		/// <summary>
		/// DispIds jump from 98 to 110. Each default getter that follows takes MnpNo and returns
		/// either VARIANTs or typed out values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(110)]
		[TypeLibFunc(64)]
		int SpelGetDefaultArch([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);

		/// <summary>
		/// Weight and Length come back as out doubles, so each is an 8-byte value written by the
		/// component.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(111)]
		[TypeLibFunc(64)]
		int SpelGetDefaultWeigth([In] int MnpNo, out double Weight, out double Length);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(112)]
		int SpelGetDefaultXYLim([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(113)]
		[TypeLibFunc(64)]
		int SpelGetDefaultRange([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);

		[DispId(114)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetDefaultHORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(115)]
		int SpelGetDefaultMCORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(116)]
		int SpelGetDefaultInertia([In] int MnpNo, out double Inertia, out double Eccentric);

		[DispId(117)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetDefaultOrient([In] int MnpNo, out int DefOrientFlg);

		/// <summary>
		/// Takes no arguments, so its only output is the int result. A COM-level failure still
		/// throws.
		/// </summary>
		[DispId(130)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelOpenProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(131)]
		[TypeLibFunc(64)]
		int SpelCloseProject();

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(132)]
		int SpelClearProject();

		/// <summary>
		/// Two BSTR outputs are filled in one call: ProjectName first and GUID second.
		/// </summary>
		[DispId(133)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);

		/// <summary>
		/// Opend is an out bool marshaled as a VARIANT_BOOL, so any nonzero value from the
		/// component reads as true.
		/// </summary>
		[DispId(134)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelIsProjectOpened(out bool Opend);

		[DispId(140)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelRunRemote([In] int RemoteNo);

		[TypeLibFunc(64)]
		[DispId(141)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelPauseAll();

		[DispId(142)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelAbortAll();

		[DispId(143)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelContinue();

		/// <summary>
		/// resetMethod is a plain int. No values for it are defined by this declaration.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(144)]
		int SpelResetController([In] int resetMethod);

		[DispId(145)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelEnableRemoteIO();

		[TypeLibFunc(64)]
		[DispId(146)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDisableRemoteIO();

		/// <summary>
		/// PassWord travels as a BSTR alongside the int Mode. SpelGetOprMode returns only Mode,
		/// without any password.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(147)]
		int SpelSetOprMode([In] int Mode, [In][MarshalAs(UnmanagedType.BStr)] string PassWord);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(148)]
		[TypeLibFunc(64)]
		int SpelGetOprMode(out int Mode);

		[TypeLibFunc(64)]
		[DispId(149)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetSpeedFactor([In] int SpeedFactor);

		[DispId(150)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetSpeedFactor(out int SpeedFactor);

		/// <summary>
		/// Unlike most by-value parameters here, ForceLow has no [In] attribute. A by-value bool is
		/// marshaled inward only either way, so the call behaves the same.
		/// </summary>
		[DispId(151)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetForcedLowPower(bool ForceLow);

		[DispId(152)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetForcedLowPower(out bool ForceLow);

		/// <summary>
		/// Each task-control member from here to SpelAbortTask takes a single int TaskNo and
		/// returns the component's int result.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(160)]
		int SpelHaltTask([In] int TaskNo);

		[DispId(161)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelStepintoTask([In] int TaskNo);

		[TypeLibFunc(64)]
		[DispId(162)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelWalkTask([In] int TaskNo);

		[DispId(163)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelResumeTask([In] int TaskNo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(164)]
		int SpelAbortTask([In] int TaskNo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(165)]
		int SpelStepoverTask([In] int TaskNo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(166)]
		int SpelResumeAll();

		/// <summary>
		/// TaskNo comes first and InText is sent as a BSTR.
		/// </summary>
		[DispId(167)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetInputBuff([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string InText);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(168)]
		int SpelStartTask([In][MarshalAs(UnmanagedType.BStr)] string Funcname);

		/// <summary>
		/// FuncID, Line and Switch are three adjacent ints, so argument order is not checked by the
		/// compiler. Switch is an int rather than a bool.
		/// </summary>
		[DispId(170)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch);

		[DispId(171)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResetBP();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(181)]
		[TypeLibFunc(64)]
		int SpelGetCmdReady(out int Status);

		/// <summary>
		/// The variable is identified by four values: TaskNo, CallStackID, VarID and Name. Dim is
		/// sent as a VARIANT, and the value comes back as text in a BSTR, so numeric values must be
		/// parsed by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(182)]
		[TypeLibFunc(64)]
		int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

		/// <summary>
		/// Takes the same identifying arguments as SpelGetLocalVar but sends Value in as a BSTR.
		/// Callers format numbers as text before the call.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(183)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

		/// <summary>
		/// Follows the same VarID, Name, Dim and Value pattern as the local-variable accessors,
		/// without the task and call-stack arguments.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(184)]
		int SpelGetGlbmodVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(185)]
		int SpelSetGlbmodVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(186)]
		[TypeLibFunc(64)]
		int SpelGetPreserveVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

		[DispId(187)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetPreserveVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

		/// <summary>
		/// BitNo is an input and BitData an out int, unlike SpelSetIoBit, where BitData is an
		/// input.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(188)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoOPort([In] int BitNo, out int BitData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(189)]
		int SpelGetIoBit([In] int BitNo, out int BitData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(190)]
		int SpelSetIoBit([In] int BitNo, [In] int BitData);

		/// <summary>
		/// ByteNo and Count select a range, and the values come back packed in one VARIANT rather
		/// than as typed ints.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(191)]
		int SpelGetIoIN([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[DispId(192)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoOUT([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		/// <summary>
		/// Writes one ByteData int to one ByteNo, whereas the matching getter reads Count items
		/// into a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(193)]
		[TypeLibFunc(64)]
		int SpelSetIoOUT([In] int ByteNo, [In] int ByteData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(194)]
		int SpelGetIoINW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(195)]
		int SpelGetIoOUTW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[TypeLibFunc(64)]
		[DispId(196)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetIoOUTW([In] int WordNo, [In] int WordData);

		/// <summary>
		/// Fills two separate VARIANTs in one call, InAllData and OutAllData, in that order.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(197)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(198)]
		int SpelGetMemioNum(out int ByteNum);

		[DispId(199)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMemioBit([In] int BitNo, out int BitData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(200)]
		[TypeLibFunc(64)]
		int SpelSetMemioBit([In] int BitNo, [In] int BitData);

		/// <summary>
		/// Uses the same ByteNo, Count and VARIANT pattern as SpelGetIoIN.
		/// </summary>
		[DispId(201)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetMemioByte([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(202)]
		int SpelSetMemioByte([In] int ByteNo, [In] int ByteData);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(203)]
		int SpelGetMemioWord([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[TypeLibFunc(64)]
		[DispId(204)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetMemioWord([In] int WordNo, [In] int WordData);

		[TypeLibFunc(64)]
		[DispId(205)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);

		/// <summary>
		/// TaskStatus arrives as a VARIANT. SpelGetAllTaskStates2 and SpelGetAllTaskStates3 later
		/// in this interface are separate members with their own ids.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(206)]
		int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		int SpelGetTaskState([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(208)]
		int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);

		[DispId(209)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetCallstack([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);

		/// <summary>
		/// LangID is passed per call here. SpelSetErrmsgFile also takes a LangID, together with a
		/// path.
		/// </summary>
		[DispId(210)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);

		/// <summary>
		/// DispMode and LocalNo are adjacent ints. PositionInfo comes back as a VARIANT to be cast
		/// by the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(211)]
		[TypeLibFunc(64)]
		int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

		/// <summary>
		/// Count and varInfoArray are separate out values filled by the same call.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(212)]
		int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(213)]
		int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(214)]
		[TypeLibFunc(64)]
		int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

		[DispId(221)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetAccessMnp([In] int MnpNo);

		[DispId(222)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAccessMnp(out int MnpNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(223)]
		[TypeLibFunc(64)]
		int SpelSetSpeedLevel([In] int SpeedLevel);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(224)]
		int SpelGetSpeedLevel(out int SpeedLevel);

		/// <summary>
		/// JogMode and LocalNo are set together, and SpelGetJogMode returns both again as out ints
		/// in the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(225)]
		[TypeLibFunc(64)]
		int SpelSetJogMode([In] int JogMode, [In] int LocalNo);

		[DispId(226)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJogMode(out int JogMode, out int LocalNo);

		[TypeLibFunc(64)]
		[DispId(227)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetJogRate([In][MarshalAs(UnmanagedType.Struct)] object JogRate);

		[DispId(228)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(229)]
		int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);

		/// <summary>
		/// Has the same shape as SpelGetCurrPos: two ints in and one VARIANT out.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(232)]
		int SpelContJog([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

		/// <summary>
		/// CmdNo is an int and Prm a BSTR. SpelAbortAsyncMotion takes no arguments.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(233)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelAsyncMotion([In] int CmdNo, [In][MarshalAs(UnmanagedType.BStr)] string Prm);

		[TypeLibFunc(64)]
		[DispId(234)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelAbortAsyncMotion();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(235)]
		[TypeLibFunc(64)]
		int SpelSetJogRateGrp([In] int JogGroup);

		[TypeLibFunc(64)]
		[DispId(236)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJogRateGrp(out int JogGroup);

		/// <summary>
		/// Command is sent as a BSTR. The member below is spelled SpelAbortAsycCmd, and callers
		/// must use that exact name.
		/// </summary>
		[DispId(240)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelAsyncCmd([In][MarshalAs(UnmanagedType.BStr)] string Command);

		[DispId(241)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelAbortAsycCmd();

		/// <summary>
		/// Returns MemID as an out int and MemName as a BSTR. MemsyncExec and MemsyncStop each take
		/// an int named MemID as their first argument.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(250)]
		int MemsyncStart([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);

		[DispId(251)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int MemsyncStop([In] int MemID);

		/// <summary>
		/// Direction is a plain int next to MemID. No direction values are defined here.
		/// </summary>
		[DispId(252)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int MemsyncExec([In] int MemID, [In] int Direction);

		/// <summary>
		/// Addr and Size come back as 32-bit ints, so any value wider than 32 bits cannot travel
		/// through this signature.
		/// </summary>
		[DispId(253)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);

		/// <summary>
		/// Six ints and one float: TrigLevel is marshaled as a 4-byte single, not a double, so a
		/// double argument needs an explicit cast.
		/// </summary>
		[DispId(254)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr);

		/// <summary>
		/// BufferNo, BufferAddr and BufferBytes are all out ints. The BufferNo produced here is the
		/// same type that the release, check and cancel members take as input.
		/// </summary>
		[DispId(255)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(256)]
		[TypeLibFunc(64)]
		int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo);

		/// <summary>
		/// Status, DataNum and Misc are written together by one call for the given BufferNo.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(257)]
		int SRCMC_CheckOscVxDBuffer([In] int BufferNo, out int Status, out int DataNum, out int Misc);

		[DispId(258)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SRCMC_CancelOscVxDBuffer([In] int BufferNo);

		/// <summary>
		/// SvCmd goes in as a VARIANT and SvStat comes back as another. dwMnpID and dwBuffNo are
		/// adjacent ints.
		/// </summary>
		[DispId(259)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In][MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(260)]
		[TypeLibFunc(64)]
		int SpelSetErrmsgFile([In] int LangID, [In][MarshalAs(UnmanagedType.BStr)] string filePath);

		[DispId(261)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetUsbSpeed([In] int UsbSpeed);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(262)]
		int SpelGetUsbSpeed(out int UsbSpeed);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(263)]
		[TypeLibFunc(64)]
		int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(264)]
		int SpelEnableOP();

		[TypeLibFunc(64)]
		[DispId(265)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDisableOP();

		/// <summary>
		/// TaskNum and TaskStatus2 are separate outputs. SpelGetRunningTaskStates2 and
		/// SpelGetRunningTaskStates3 have the same shape under different ids.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(266)]
		int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(267)]
		int SpelGetFieldbusInfo([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);

		/// <summary>
		/// Folder and Filter are adjacent BSTRs, so swapping them compiles. Num and Names come back
		/// together.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(268)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelEnumFiles([In][MarshalAs(UnmanagedType.BStr)] string Folder, [In][MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(269)]
		int SpelEnumDirs([In][MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

		/// <summary>
		/// Type is an int input and Effect an int output, with DataFolder as a BSTR between them.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(270)]
		int SpelInstall([In] int Type, [In][MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);

		[TypeLibFunc(64)]
		[DispId(271)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetSCSmode([In] int saveMode);

		[TypeLibFunc(64)]
		[DispId(272)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetSCSmode(out int saveMode);

		/// <summary>
		/// This member and GetEnableTrace carry no Spel prefix. Enable is marshaled as a
		/// VARIANT_BOOL in both directions.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(273)]
		int SetEnableTrace([In] bool Enable);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(274)]
		[TypeLibFunc(64)]
		int GetEnableTrace(out bool Enable);

		[DispId(275)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetPreserveUsage(out int maxArea, out int usage);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(276)]
		int SpelSetGatewayAddress([In][MarshalAs(UnmanagedType.BStr)] string IPAddress);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(277)]
		int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(278)]
		int SpelDeleteFile([In][MarshalAs(UnmanagedType.BStr)] string PathName);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(279)]
		int OPSetup([In][MarshalAs(UnmanagedType.BStr)] string SrcFolder);

		[DispId(280)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetParserVer(out int lVersion);

		/// <summary>
		/// DispIds jump from 280 to 300. Setting is a VARIANT in both directions.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(300)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetEtherNetIP([In][MarshalAs(UnmanagedType.Struct)] object Setting);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(301)]
		int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		int SpelGetCurrPntFile([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);

		[DispId(303)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetController2([In][MarshalAs(UnmanagedType.Struct)] object Flags);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(304)]
		[TypeLibFunc(64)]
		int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		[DispId(311)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetTaskState2([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		[TypeLibFunc(64)]
		[DispId(312)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		[DispId(320)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelEnableEtherConsole();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(321)]
		[TypeLibFunc(64)]
		int SpelDisableEtherConsole();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(322)]
		int SpelGetCurrPos2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

		[DispId(323)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelContJog2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(330)]
		int SpelClearProject2([In] int Clearflg);

		/// <summary>
		/// Inserts EventFlgs between ShareMode and PortNo compared with SpelConnectETH. Both are
		/// ints, so moving a positional call from one to the other without shifting arguments still
		/// compiles.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(340)]
		int SpelConnectETH2([In][MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		/// <summary>
		/// Adds EventFlgs after ShareMode compared with SpelConnectUSB. The outputs are the same
		/// two BSTRs.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(341)]
		int SpelConnectUSB2([In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		/// <summary>
		/// A separate void member from SpelDisconnect with its own DispId (342) and slot, so
		/// failures again only appear as exceptions.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(342)]
		void SpelDisconnect2();

		[DispId(343)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResetVirtualController();

		[TypeLibFunc(64)]
		[DispId(344)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetController3([In][MarshalAs(UnmanagedType.Struct)] object Flags);

		[DispId(345)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetController3([MarshalAs(UnmanagedType.Struct)] out object Flags);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(346)]
		int SpelSetVirtualController([In][MarshalAs(UnmanagedType.Struct)] object Setting);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(347)]
		int SpelGetVirtualController([MarshalAs(UnmanagedType.Struct)] out object Setting);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(348)]
		int SpelUpdateUserManipulatorName([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpName);

		[DispId(349)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelUpdateManipulatorSirialNo([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpSirialNo);

		[DispId(350)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetManipulator2([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);

		/// <summary>
		/// BoardNo selects the board and Setting is a VARIANT, matching the shape of
		/// SpelGetProfiNetS.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(351)]
		int SpelSetProfiNetS([In] int BoardNo, [In][MarshalAs(UnmanagedType.Struct)] object Setting);

		[TypeLibFunc(64)]
		[DispId(352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetProfiNetS([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);

		/// <summary>
		/// UseFlag is an int rather than a bool, and SpelGetSimulator returns it as an out int.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(353)]
		int SpelSetSimulator([In] int UseFlag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(354)]
		[TypeLibFunc(64)]
		int SpelGetSimulator(out int UseFlag);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(355)]
		int SpelGetMinimumSimulatorVer([MarshalAs(UnmanagedType.BStr)] out string Version);

		/// <summary>
		/// Each SpelSimGet member from here takes MnpNo and a second int index, then returns a
		/// VARIANT or an int.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(360)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetToolValue([In] int MnpNo, [In] int ToolNo, [MarshalAs(UnmanagedType.Struct)] out object ToolValue);

		[DispId(361)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetLocalValue([In] int MnpNo, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object LocalValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(362)]
		[TypeLibFunc(64)]
		int SpelSimGetBoxValue([In] int MnpNo, [In] int BoxNo, [MarshalAs(UnmanagedType.Struct)] out object BoxValue);

		[DispId(363)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetPlaneValue([In] int MnpNo, [In] int PlaneNo, [MarshalAs(UnmanagedType.Struct)] out object PlaneValue);

		[DispId(364)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSimGetCurrentTool([In] int MnpNo, out int ToolNo);

		[TypeLibFunc(64)]
		[DispId(365)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetCurrentLocal([In] int MnpNo, out int LocalNo);

		[DispId(366)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSimGetPalletValue([In] int MnpNo, [In] int PalletNo, [MarshalAs(UnmanagedType.Struct)] out object PalletValue);

		/// <summary>
		/// Five adjacent int inputs precede the VARIANT output, so a misordered call compiles
		/// silently. Named arguments keep them straight.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(367)]
		int SpelSimGetPalletPoint([In] int MnpNo, [In] int PalletNo, [In] int StartX, [In] int StartY, [In] int PoseNum, [MarshalAs(UnmanagedType.Struct)] out object PoseData);

		/// <summary>
		/// PalletVisible is an int, not a bool.
		/// </summary>
		[DispId(368)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimSetPalletValue([In] int MnpNo, [In] int PalletNo, [In] int PalletVisible);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(370)]
		[TypeLibFunc(64)]
		int SpelSimSetJointValue([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JntValue);

		[TypeLibFunc(64)]
		[DispId(371)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimSetCollisionDetection([In] int MnpNo, [In] int JointNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(372)]
		int SpelSimResetTaktTime();

		[TypeLibFunc(64)]
		[DispId(373)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimSetPlaybackFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(374)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSimResetPlaybackFile();

		[DispId(375)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSimSetPlaybackRecord([In] int RecordMode);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(376)]
		int SpelSimGetPlaybackRecord(out int RecordMode);

		/// <summary>
		/// One BSTR path and three VARIANT inputs. The parameter is spelled BuckupInfo, which
		/// matters for named arguments.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(377)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimCreateBackupFile([In][MarshalAs(UnmanagedType.BStr)] string filePath, [In][MarshalAs(UnmanagedType.Struct)] object BuckupInfo, [In][MarshalAs(UnmanagedType.Struct)] object PrjFile, [In][MarshalAs(UnmanagedType.Struct)] object PcFile);

		[DispId(380)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelImportLynxOS([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(381)]
		int SpelExportLynxOS([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(382)]
		[TypeLibFunc(64)]
		int SpelImportLynxMTR([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

		[DispId(383)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelExportLynxMTR([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		[DispId(384)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetControllerType(out int CtrlType);

		/// <summary>
		/// scHandle is returned as an out int, and every later SpelSC member that acts on a
		/// connection takes that same int as its first argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(400)]
		int SpelSCSocket([In] int scAddrFamily, [In] int scType, [In] int scProtocol, out int scHandle);

		[DispId(401)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSCConnect([In] int scHandle, [In][MarshalAs(UnmanagedType.BStr)] string scAddress, [In] int scPortNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(402)]
		[TypeLibFunc(64)]
		int SpelSCClose([In] int scHandle);

		[DispId(403)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSCIsConnected([In] int scHandle, out bool scConnected);

		[TypeLibFunc(64)]
		[DispId(404)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSCSetSendTimeout([In] int scHandle, [In] int scTimeOut);

		[DispId(405)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSCSetRecvTimeout([In] int scHandle, [In] int scTimeOut);

		[TypeLibFunc(64)]
		[DispId(406)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSCSetSendBufferSize([In] int scHandle, [In] int scSize);

		[TypeLibFunc(64)]
		[DispId(407)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSCSetRecvBufferSize([In] int scHandle, [In] int scSize);

		/// <summary>
		/// scSize is passed separately from the scData VARIANT, so the two are not tied together by
		/// this declaration.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(408)]
		[TypeLibFunc(64)]
		int SpelSCSend([In] int scHandle, [In] int scFlags, [In] int scSize, [In][MarshalAs(UnmanagedType.Struct)] object scData);

		/// <summary>
		/// scData is passed by reference with [In][Out], so the VARIANT the caller holds is sent in
		/// and may be replaced by the one the component writes back. scBytesRecvd is a separate out
		/// count.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(409)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSCReceive([In] int scHandle, [In] int scFlags, [In] int scSize, [In] int scOffset, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object scData, out int scBytesRecvd);

		/// <summary>
		/// SpelSCInit and SpelSCTerminate take no arguments and return only the component's int
		/// result.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(410)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSCInit();

		[DispId(411)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSCTerminate();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(420)]
		int SpelEnableComConsole();

		[TypeLibFunc(64)]
		[DispId(421)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDisableComConsole();

		[DispId(430)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllTaskStates3([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		[DispId(431)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetTaskState3([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(432)]
		int SpelGetRunningTaskStates3(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		/// <summary>
		/// GUIFuncID and TaskType are ints around two BSTRs, Funcname and Params, which can be
		/// swapped without a compile error.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(450)]
		[TypeLibFunc(64)]
		int SpelStartGUITask([In] int GUIFuncID, [In][MarshalAs(UnmanagedType.BStr)] string Funcname, [In][MarshalAs(UnmanagedType.BStr)] string Params, [In] int TaskType);

		/// <summary>
		/// This member and the completion members after it each take TaskNo first and ErrCode last,
		/// with any data in between.
		/// </summary>
		[DispId(451)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGGetComplete([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(452)]
		int SpelGSetComplete([In] int TaskNo, [In] int ErrCode);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(453)]
		int SpelGShowComplete([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string FormName, [In] int ErrCode);

		/// <summary>
		/// TaskNo, FormName, Result and ErrCode arrive in that order. Result and ErrCode are
		/// adjacent ints.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(454)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelFormClosed([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string FormName, [In] int Result, [In] int ErrCode);

		[DispId(455)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelMsgBoxComplete([In] int TaskNo, [In] int Result, [In] int ErrCode);

		[DispId(456)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelInputBoxComplete([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);

		/// <summary>
		/// Takes the same DUNo, bool IgnoreAmp and VARIANT output as SpelEnumRobotTypes, with a
		/// leading BSTR folder path.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(470)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimEnumRobotTypes([In][MarshalAs(UnmanagedType.BStr)] string RomFolderPath, [In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

		[DispId(471)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetManipulator([In][MarshalAs(UnmanagedType.BStr)] string SystemFolderPath, [In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(472)]
		[TypeLibFunc(64)]
		int SpelSimGetMnpNum([In][MarshalAs(UnmanagedType.BStr)] string CffolderPath, out int MnpNum);

		/// <summary>
		/// Takes a folder path as a BSTR and returns Flags as a VARIANT, like SpelGetController but
		/// with a path argument.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(473)]
		int SpelSimGetController([In][MarshalAs(UnmanagedType.BStr)] string CffolderPath, [MarshalAs(UnmanagedType.Struct)] out object Flags);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(480)]
		int SpelSetController4([In][MarshalAs(UnmanagedType.Struct)] object Flags);

		[DispId(481)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetController4([MarshalAs(UnmanagedType.Struct)] out object Flags);

		/// <summary>
		/// Has the same DispMode, LocalNo and VARIANT shape as SpelGetCurrPos and SpelGetCurrPos2,
		/// under its own DispId 482 and slot.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(482)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetRealPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
	}
}
