/*
 * Declares the managed view of a COM controller-proxy interface: a caller casts a runtime callable
 * wrapper to this type, the runtime calls QueryInterface with the Guid, and every member then
 * turns into a native vtable call. Each call marshals its arguments both ways: strings travel as
 * BSTRs, object parameters marked UnmanagedType.Struct travel as VARIANTs, and bool parameters use
 * COM's VARIANT_BOOL. None of the members sets PreserveSig, so each declared int result is the
 * native method's [out, retval] value and not its HRESULT. A failing HRESULT is thrown as a
 * COMException, so callers never see a failure code as a return value. The interface holds no
 * state; any connection, project or task state lives in the COM object behind the wrapper.
 */
namespace WBPROXYLib
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// Dual, dispatchable, hidden COM interface that extends IWBPController4. For a ComImport
	/// interface the runtime builds the vtable from this declaration alone, in order; inherited
	/// members get no slots, so those of IWBPController4 are declared again here, first. Inserting,
	/// removing or reordering members here shifts every later slot and calls the wrong native
	/// method. New members belong at the end only. The Guid must match the registered interface,
	/// or the QueryInterface cast fails.
	/// </summary>
	[ComImport, Guid("E0E304EC-C371-4A42-8A28-1684F876C186"), TypeLibType((short)0x1050)]
	public interface IWBPController5 : IWBPController4
	{
		/// <summary>
		/// The attributes put DispId 1 on both the property and its getter, so late-bound callers
		/// see one dispatch member. The property has only a getter, so it is read-only and takes a
		/// single vtable slot. The marshaler copies the returned BSTR into a managed string and
		/// frees the native one; a null BSTR arrives as a null string.
		/// </summary>
		[DispId(1)]
		string Address {[MethodImpl(MethodImplOptions.InternalCall), DispId(1), TypeLibFunc((short) 0x40)][return: MarshalAs(UnmanagedType.BStr)] get;}
		/// <summary>
		/// The value comes across as a plain 4-byte int and not as a bool, so the marshaler
		/// converts nothing. Deciding which values mean connected is left to the caller. DispIds
		/// then skip from 2 to 10, so dispatch numbers cannot be derived from member positions and
		/// must be copied exactly.
		/// </summary>
		[DispId(2)]
		int IsConnected {[MethodImpl(MethodImplOptions.InternalCall), DispId(2), TypeLibFunc((short) 0x40)] get; }
		/// <summary>
		/// This is the first method, and it shows the pattern most members follow. Inputs are
		/// marked [In], and the two out BSTRs are filled by the native side and copied into managed
		/// strings. The int the method returns is the retval slot, not the HRESULT. If the native
		/// call fails, a COMException is thrown, and ControllerName and MacAddress should not be
		/// read after that.
		/// </summary>
		[DispId(10), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelConnectETH([In, MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, 
			[MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
		/// <summary>
		/// This has the same output shape as SpelConnectETH without the address and port inputs.
		/// The two methods fill the same pair of out strings, so callers can handle either
		/// connection path's results with the same code.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, 
			[MarshalAs(UnmanagedType.BStr)] out string MacAddress);
		/// <summary>
		/// The method is declared void, so no retval is mapped. The only result is the HRESULT,
		/// which the runtime checks and turns into an exception on failure.
		/// </summary>
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
		void SpelDisconnect();
		/// <summary>
		/// The path is passed as a BSTR and read by the native side. Whether it is local to the
		/// caller or to the controller is not decided here. A null string goes across as a null
		/// BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(20)]
		int SpelImportOS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(21)]
		int SpelExportOS([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
		/// <summary>
		/// The version arrives as a string and not as numbers, so any comparison or parsing is left
		/// to the caller.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
		int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);
		[DispId(24), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelSetControllerName([In, MarshalAs(UnmanagedType.BStr)] string ControllerName);
		[DispId(25), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(26), TypeLibFunc((short) 0x40)]
		int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);
		[DispId(27), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelSetSerialNo([In, MarshalAs(UnmanagedType.BStr)] string SerialNo);
		[DispId(28), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);
		/// <summary>
		/// DispId 0x1d is 29, which sits between 28 above and 30 below. The mix of hex and decimal
		/// literals does not change the numbering, which stays increasing through this part of the
		/// declaration.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetIPAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress, [In, MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);
		/// <summary>
		/// This returns three results besides the retval: two BSTR outs and one int out. The port
		/// comes back as an int, matching the int Port taken by SpelSetIPAddress.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(30)]
		int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x1f)]
		int SpelSaveCurrStatus([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
		/// <summary>
		/// UnmanagedType.Struct makes the object go across as a VARIANT. The runtime picks the
		/// VARIANT type from the managed object's runtime type: a string becomes VT_BSTR, an int
		/// becomes VT_I4 and a DateTime becomes VT_DATE. Which of these the native side accepts is
		/// decided there, and a null object goes across as VT_EMPTY.
		/// </summary>
		[DispId(0x20), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetDate([In, MarshalAs(UnmanagedType.Struct)] object strDateTime);
		/// <summary>
		/// The returned VARIANT is converted to a managed object. A SAFEARRAY becomes a managed
		/// array, a BSTR becomes a string and VT_EMPTY becomes null. Callers must check the runtime
		/// type before casting.
		/// </summary>
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x21)]
		int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);
		/// <summary>
		/// PassID selects which password is set, and the same int is taken by SpelGetPassWord and
		/// SpelClearPassWord below.
		/// </summary>
		[DispId(0x22), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelSetPassWord([In] int PassID, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x23), TypeLibFunc((short) 0x40)]
		int SpelGetPassWord([In] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);
		[DispId(0x24), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelClearPassWord([In] int PassID);
		/// <summary>
		/// DUNo is passed by value, and the result arrives in a VARIANT whose runtime type callers
		/// should inspect before casting.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x25)]
		int SpelGetMotorAmp([In] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);
		/// <summary>
		/// A call yields three values: the retval int, the OptionNum count and the SlotInfo
		/// VARIANT. The count and the VARIANT are separate outs, so nothing in the declaration ties
		/// the count to the length of any array inside SlotInfo.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(0x26), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);
		[TypeLibFunc((short) 0x40), DispId(0x27), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetFileInfomation([In, MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(40)]
		int SpelSetSWOptions([In] int OptionNum, [In, MarshalAs(UnmanagedType.Struct)] object SwInfo);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x29), TypeLibFunc((short) 0x40)]
		int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);
		/// <summary>
		/// The bool out parameter is marshaled as a 2-byte VARIANT_BOOL, in which -1 means true and
		/// 0 means false. The marshaler converts it, so callers receive an ordinary bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x2a), TypeLibFunc((short) 0x40)]
		int SpelImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
		[DispId(0x2b), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelExportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
		/// <summary>
		/// This has exactly the same signature as SpelImportFile. If the two were swapped in the
		/// declaration, no marshaling error would expose it, and each name would silently call the
		/// other native method.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelForcedImportFile([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [MarshalAs(UnmanagedType.BStr), In] string ToPathName, out bool MustRestart);
		[TypeLibFunc((short) 0x40), DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelExportErrHistFile([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
		/// <summary>
		/// The three int inputs are passed by value, and the result comes back as a VARIANT.
		/// DispIds then skip from 0x2e to 0x3d.
		/// </summary>
		[DispId(0x2e), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, 
			[MarshalAs(UnmanagedType.Struct)] out object IoInfo);
		/// <summary>
		/// IgnoreAmp here is a bool marshaled as a 2-byte VARIANT_BOOL. In SpelSetManipulator
		/// below, a parameter with the same name is a 4-byte int. The two must keep their declared
		/// types, or the argument layout no longer matches the native method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x3d), TypeLibFunc((short) 0x40)]
		int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
		/// <summary>
		/// There are three BSTR inputs plus two ints. All are [In], so nothing is written back into
		/// the managed strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x3e)]
		int SpelSetManipulator([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In, MarshalAs(UnmanagedType.BStr)] string MnpName,
			[In, MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp);
		/// <summary>
		/// There are four outs: three BSTRs and an int Type. Each string is copied out of its
		/// native BSTR on return.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x3f)]
		int SpelGetManipulator([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, 
			[MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x40)]
		int SpelRemManipulator([In] int MnpNo);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x41), TypeLibFunc((short) 0x40)]
		int SpelImportMTR([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
		[TypeLibFunc((short) 0x40), DispId(0x42), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelExportMTR([In] int MnpNo, [In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
		/// <summary>
		/// This returns a count through an out int. Any use of that count as a bound for the MnpNo
		/// arguments of other methods is a rule of the native side, not of this declaration.
		/// </summary>
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x43)]
		int SpelGetMnpNum(out int MnpNum);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x44), TypeLibFunc((short) 0x40)]
		int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose);
		[DispId(0x45), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetPoseNum([In] int MnpNo, out int PoseNo);
		/// <summary>
		/// Flags is sent as a VARIANT whose type is chosen from the managed object at run time.
		/// SpelGetController returns a VARIANT of its own, and nothing here requires the two to
		/// have the same shape.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(70), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetController([In, MarshalAs(UnmanagedType.Struct)] object Flags);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x47), TypeLibFunc((short) 0x40)]
		int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);
		[TypeLibFunc((short) 0x40), DispId(0x48), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetRemoteIn([In, MarshalAs(UnmanagedType.Struct)] object In_No);
		[DispId(0x49), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelSetRemoteOut([In, MarshalAs(UnmanagedType.Struct)] object Out_No);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x4a)]
		int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x4b)]
		int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);
		[DispId(0x4c), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetRemoteInDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x4d), TypeLibFunc((short) 0x40)]
		int SpelGetRemoteOutDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);
		[DispId(0x4e), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelLoadMpd([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x4f)]
		int SpelSaveMpd([In, MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo);
		/// <summary>
		/// DoJoint goes across as a VARIANT, while the neighbouring SpelDoCalib takes its joint
		/// selection as a plain int. Callers must use the form each method declares.
		/// </summary>
		[DispId(80), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDoMCORG([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object DoJoint);
		[DispId(0x51), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDoCalib([In] int MnpNo, [In] int JointFlg);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x52)]
		int SpelSetHOFS([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls);
		[DispId(0x53), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetHOFS([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
		[DispId(0x54), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetCalpls([In] int MnpNo, [In, MarshalAs(UnmanagedType.Struct)] object JointPls);
		[DispId(0x55), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetCalpls([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x56), TypeLibFunc((short) 0x40)]
		int SpelSetJointExist([In] int MnpNo, [In] int JointFlg);
		[DispId(0x57), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetJointExist([In] int MnpNo, out int JointFlg);
		[TypeLibFunc((short) 0x40), DispId(0x58), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResetEncoder([In] int MnpNo, [In] int JointFlg);
		/// <summary>
		/// Both sizes come back through out ints in one call, so they are read together rather than
		/// by two separate calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x59), TypeLibFunc((short) 0x40)]
		int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(90), TypeLibFunc((short) 0x40)]
		int SpelSetDisplayDev([In] int DispDev);
		[TypeLibFunc((short) 0x40), DispId(0x5b), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetDisplayDev(out int DispDev);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x5c)]
		int SpelSetConsoleDev([In] int Console);
		[TypeLibFunc((short) 0x40), DispId(0x5d), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetConsoleDev(out int Console);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x5e)]
		int SpelSetLanguage([In] int LangID);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x5f)]
		int SpelGetLanguage(out int LangID);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60), TypeLibFunc((short) 0x40)]
		int SpelLoadCVS([In, MarshalAs(UnmanagedType.BStr)] string FromPathName);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x61)]
		int SpelBackupSystem([In, MarshalAs(UnmanagedType.BStr)] string ToPathName);
		[TypeLibFunc((short) 0x40), DispId(0x62), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelRestoreSystem([In, MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);
		[DispId(110), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetDefaultArch([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);
		/// <summary>
		/// Both outs are 8-byte doubles, passed by reference and converted without loss.
		/// </summary>
		[DispId(0x6f), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetDefaultWeigth([In] int MnpNo, out double Weight, out double Length);
		[DispId(0x70), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetDefaultXYLim([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);
		[DispId(0x71), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetDefaultRange([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x72)]
		int SpelGetDefaultHORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
		[TypeLibFunc((short) 0x40), DispId(0x73), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetDefaultMCORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x74)]
		int SpelGetDefaultInertia([In] int MnpNo, out double Inertia, out double Eccentric);
		[DispId(0x75), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetDefaultOrient([In] int MnpNo, out int DefOrientFlg);
		/// <summary>
		/// DispId 130 is 0x82, which follows 0x75 above. The project methods that follow take no
		/// arguments, so their only result is the retval int, or an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(130)]
		int SpelOpenProject();
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x83)]
		int SpelCloseProject();
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x84)]
		int SpelClearProject();
		[DispId(0x85), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);
		/// <summary>
		/// Opend is a VARIANT_BOOL out parameter, converted to a managed bool in the same way as
		/// MustRestart above.
		/// </summary>
		[DispId(0x86), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelIsProjectOpened(out bool Opend);
		[DispId(140), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelRunRemote([In] int RemoteNo);
		[TypeLibFunc((short) 0x40), DispId(0x8d), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelPauseAll();
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x8e)]
		int SpelAbortAll();
		[TypeLibFunc((short) 0x40), DispId(0x8f), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelContinue();
		[DispId(0x90), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResetController([In] int resetMethod);
		[DispId(0x91), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelEnableRemoteIO();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x92), TypeLibFunc((short) 0x40)]
		int SpelDisableRemoteIO();
		[DispId(0x93), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetOprMode([In] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string PassWord);
		[DispId(0x94), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetOprMode(out int Mode);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x95), TypeLibFunc((short) 0x40)]
		int SpelSetSpeedFactor([In] int SpeedFactor);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(150)]
		int SpelGetSpeedFactor(out int SpeedFactor);
		/// <summary>
		/// Unlike most inputs here, this bool has no [In] attribute. A by-value parameter already
		/// travels only inward, so it is still marshaled as a VARIANT_BOOL sent to the native side.
		/// </summary>
		[DispId(0x97), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelSetForcedLowPower(bool ForceLow);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0x98)]
		int SpelGetForcedLowPower(out bool ForceLow);
		[TypeLibFunc((short) 0x40), DispId(160), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelHaltTask([In] int TaskNo);
		[TypeLibFunc((short) 0x40), DispId(0xa1), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelStepintoTask([In] int TaskNo);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xa2), TypeLibFunc((short) 0x40)]
		int SpelWalkTask([In] int TaskNo);
		[DispId(0xa3), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResumeTask([In] int TaskNo);
		[DispId(0xa4), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelAbortTask([In] int TaskNo);
		[DispId(0xa5), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelStepoverTask([In] int TaskNo);
		[DispId(0xa6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelResumeAll();
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xa7)]
		int SpelSetInputBuff([In] int TaskNo, [In, MarshalAs(UnmanagedType.BStr)] string InText);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xa8), TypeLibFunc((short) 0x40)]
		int SpelStartTask([In, MarshalAs(UnmanagedType.BStr)] string Funcname);
		/// <summary>
		/// All three arguments are plain ints. FuncID and Line are passed exactly as given, so the
		/// caller supplies values in whatever numbering the native side uses.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(170), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch);
		[TypeLibFunc((short) 0x40), DispId(0xab), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResetBP();
		/// <summary>
		/// DispId 181 is 0xb5, which directly precedes 0xb6 below.
		/// </summary>
		[DispId(181), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetCmdReady(out int Status);
		/// <summary>
		/// Dim is an input VARIANT, so passing null sends VT_EMPTY, and an int array would go
		/// across as a SAFEARRAY. Value is returned as a string whatever type the variable has, so
		/// the caller does any conversion.
		/// </summary>
		[DispId(0xb6), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, 
			[In, MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
		/// <summary>
		/// This mirrors SpelGetLocalVar, but Value is an [In] BSTR instead of an out. The caller
		/// formats the value as text before the call.
		/// </summary>
		[DispId(0xb7), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, 
			[In, MarshalAs(UnmanagedType.Struct)] object Dim, [In, MarshalAs(UnmanagedType.BStr)] string Value);
		/// <summary>
		/// This has the same pattern as the local-variable pair, but without the task and
		/// call-stack selectors.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xb8), TypeLibFunc((short) 0x40)]
		int SpelGetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, 
			[MarshalAs(UnmanagedType.BStr)] out string Value);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xb9)]
		int SpelSetGlbmodVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, 
			[In, MarshalAs(UnmanagedType.BStr)] string Value);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xba)]
		int SpelGetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, 
			[MarshalAs(UnmanagedType.BStr)] out string Value);
		[DispId(0xbb), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetPreserveVar([In] int VarID, [In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.Struct)] object Dim, 
			[In, MarshalAs(UnmanagedType.BStr)] string Value);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xbc), TypeLibFunc((short) 0x40)]
		int SpelGetIoOPort([In] int BitNo, out int BitData);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xbd)]
		int SpelGetIoBit([In] int BitNo, out int BitData);
		/// <summary>
		/// DispId 190 is 0xbe, which follows 0xbd just above.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(190), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetIoBit([In] int BitNo, [In] int BitData);
		/// <summary>
		/// Count is passed next to ByteNo, and the bytes come back packed in one VARIANT. The array
		/// element type depends on what the native side puts there, so it must be checked before
		/// casting.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(191), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoIN([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xc0)]
		int SpelGetIoOUT([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
		/// <summary>
		/// The byte value is passed as a 4-byte int. The declaration does not restrict its range,
		/// so any masking to a byte happens natively.
		/// </summary>
		[DispId(0xc1), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetIoOUT([In] int ByteNo, [In] int ByteData);
		[DispId(0xc2), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoINW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xc3), TypeLibFunc((short) 0x40)]
		int SpelGetIoOUTW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xc4)]
		int SpelSetIoOUTW([In] int WordNo, [In] int WordData);
		/// <summary>
		/// Two separate VARIANT outs are filled in one call. Each is converted to its own managed
		/// object.
		/// </summary>
		[DispId(0xc5), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);
		[DispId(0xc6), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMemioNum(out int ByteNum);
		[DispId(0xc7), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetMemioBit([In] int BitNo, out int BitData);
		/// <summary>
		/// DispId 200 is 0xc8, which continues the run from 0xc7.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(200), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetMemioBit([In] int BitNo, [In] int BitData);
		[DispId(0xc9), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMemioByte([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xca), TypeLibFunc((short) 0x40)]
		int SpelSetMemioByte([In] int ByteNo, [In] int ByteData);
		[TypeLibFunc((short) 0x40), DispId(0xcb), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMemioWord([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xcc), TypeLibFunc((short) 0x40)]
		int SpelSetMemioWord([In] int WordNo, [In] int WordData);
		[DispId(0xcd), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xce)]
		int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
		[DispId(0xcf), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetTaskState([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
		[TypeLibFunc((short) 0x40), DispId(0xd0), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);
		[DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetCallstack([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);
		/// <summary>
		/// DispId 210 is 0xd2. ErrCode and LangID both go in by value, and the message comes back
		/// as a BSTR copied into a managed string.
		/// </summary>
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(210)]
		int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0xd3)]
		int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
		/// <summary>
		/// Count and the VARIANT are separate outs, as in SpelGetHWOptions. The declaration does
		/// not promise that they agree.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(0xd4), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
		[DispId(0xd5), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
		[DispId(0xd6), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
		/// <summary>
		/// DispIds skip from 0xd6 to 0xdd here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xdd), TypeLibFunc((short) 0x40)]
		int SpelSetAccessMnp([In] int MnpNo);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xde)]
		int SpelGetAccessMnp(out int MnpNo);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xdf)]
		int SpelSetSpeedLevel([In] int SpeedLevel);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xe0)]
		int SpelGetSpeedLevel(out int SpeedLevel);
		[DispId(0xe1), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetJogMode([In] int JogMode, [In] int LocalNo);
		[DispId(0xe2), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJogMode(out int JogMode, out int LocalNo);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xe3), TypeLibFunc((short) 0x40)]
		int SpelSetJogRate([In, MarshalAs(UnmanagedType.Struct)] object JogRate);
		[TypeLibFunc((short) 0x40), DispId(0xe4), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
		[DispId(0xe5), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);
		/// <summary>
		/// DispId 232 is 0xe8, which follows 0xe5 above.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(232), TypeLibFunc((short) 0x40)]
		int SpelContJog([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xe9), TypeLibFunc((short) 0x40)]
		int SpelAsyncMotion([In] int CmdNo, [In, MarshalAs(UnmanagedType.BStr)] string Prm);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xea), TypeLibFunc((short) 0x40)]
		int SpelAbortAsyncMotion();
		[DispId(0xeb), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelSetJogRateGrp([In] int JogGroup);
		[DispId(0xec), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJogRateGrp(out int JogGroup);
		/// <summary>
		/// DispId 240 is 0xf0. The whole command travels as one BSTR, and any parsing of it happens
		/// on the native side.
		/// </summary>
		[DispId(240), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelAsyncCmd([In, MarshalAs(UnmanagedType.BStr)] string Command);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xf1), TypeLibFunc((short) 0x40)]
		int SpelAbortAsycCmd();
		/// <summary>
		/// There are two outs: an int MemID and a BSTR MemName. The int MemID inputs of MemsyncStop
		/// and MemsyncExec use the same name.
		/// </summary>
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(250)]
		int MemsyncStart([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);
		[DispId(0xfb), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int MemsyncStop([In] int MemID);
		[DispId(0xfc), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int MemsyncExec([In] int MemID, [In] int Direction);
		[DispId(0xfd), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);
		/// <summary>
		/// TrigLevel is the only float parameter in the interface. It is marshaled as a 4-byte
		/// single, so a double passed by the caller is narrowed before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0xfe), TypeLibFunc((short) 0x40)]
		int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr);
		/// <summary>
		/// Three int outs are filled in one call, which gives the result of the earlier
		/// SRCMC_SetOscVxDBuffer step.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(0xff)]
		int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);
		[DispId(0x100), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x101)]
		int SRCMC_CheckOscVxDBuffer([In] int BufferNo, out int Status, out int DataNum, out int Misc);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x102), TypeLibFunc((short) 0x40)]
		int SRCMC_CancelOscVxDBuffer([In] int BufferNo);
		/// <summary>
		/// One VARIANT goes in and one comes back. Their managed runtime types are independent of
		/// each other.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x103), TypeLibFunc((short) 0x40)]
		int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In, MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);
		/// <summary>
		/// DispId 260 is 0x104, which follows 0x103 above.
		/// </summary>
		[DispId(260), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelSetErrmsgFile([In] int LangID, [In, MarshalAs(UnmanagedType.BStr)] string filePath);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x105)]
		int SpelSetUsbSpeed([In] int UsbSpeed);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x106), TypeLibFunc((short) 0x40)]
		int SpelGetUsbSpeed(out int UsbSpeed);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x107)]
		int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
		[DispId(0x108), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelEnableOP();
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x109), TypeLibFunc((short) 0x40)]
		int SpelDisableOP();
		/// <summary>
		/// TaskNum arrives as a separate int next to the TaskStatus2 VARIANT, so callers read both
		/// from a single call.
		/// </summary>
		[DispId(0x10a), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);
		[TypeLibFunc((short) 0x40), DispId(0x10b), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetFieldbusInfo([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);
		/// <summary>
		/// Folder and Filter are both BSTR inputs. The names come back in a VARIANT, with their
		/// count in a separate int out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x10c), TypeLibFunc((short) 0x40)]
		int SpelEnumFiles([In, MarshalAs(UnmanagedType.BStr)] string Folder, [In, MarshalAs(UnmanagedType.BStr)] string Filter, 
			out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
		[TypeLibFunc((short) 0x40), DispId(0x10d), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelEnumDirs([In, MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
		[MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40), DispId(270)]
		int SpelInstall([In] int Type, [In, MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x10f)]
		int SpelSetSCSmode([In] int saveMode);
		[DispId(0x110), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetSCSmode(out int saveMode);
		/// <summary>
		/// This is a bool input marshaled as a VARIANT_BOOL. Its counterpart GetEnableTrace returns
		/// the flag through a bool out in the same way.
		/// </summary>
		[DispId(0x111), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SetEnableTrace([In] bool Enable);
		[TypeLibFunc((short) 0x40), DispId(0x112), MethodImpl(MethodImplOptions.InternalCall)]
		int GetEnableTrace(out bool Enable);
		[DispId(0x113), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetPreserveUsage(out int maxArea, out int usage);
		[DispId(0x114), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetGatewayAddress([In, MarshalAs(UnmanagedType.BStr)] string IPAddress);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x115), TypeLibFunc((short) 0x40)]
		int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x116)]
		int SpelDeleteFile([In, MarshalAs(UnmanagedType.BStr)] string PathName);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x117)]
		int OPSetup([In, MarshalAs(UnmanagedType.BStr)] string SrcFolder);
		/// <summary>
		/// DispId 280 is 0x118. The version comes back as an int, unlike the string versions
		/// returned by SpelGetControllerVer and SpelGetMinimumGuiVer.
		/// </summary>
		[DispId(280), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetParserVer(out int lVersion);
		/// <summary>
		/// DispIds jump from 280 to 300 here.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(300), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetEtherNetIP([In, MarshalAs(UnmanagedType.Struct)] object Setting);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x12d)]
		int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x12e), TypeLibFunc((short) 0x40)]
		int SpelGetCurrPntFile([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);
		/// <summary>
		/// This occupies its own vtable slot after SpelGetEtherNetIP, separate from
		/// SpelSetController. Both take a VARIANT, but calls to one never reach the other.
		/// </summary>
		[TypeLibFunc((short) 0x40), DispId(0x12f), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetController2([In, MarshalAs(UnmanagedType.Struct)] object Flags);
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x130)]
		int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);
		/// <summary>
		/// DispIds skip from 0x130 to 0x136. This and the next two members add second forms of the
		/// task-state queries, each with its own slot.
		/// </summary>
		[DispId(0x136), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
		[DispId(0x137), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetTaskState2([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
		[DispId(0x138), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
		/// <summary>
		/// DispId 320 is 0x140. The method takes no arguments, so its only result is the retval
		/// int, or an exception on failure.
		/// </summary>
		[DispId(320), MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc((short) 0x40)]
		int SpelEnableEtherConsole();
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x141)]
		int SpelDisableEtherConsole();
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(0x142)]
		int SpelGetCurrPos2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
		[DispId(0x143), TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall)]
		int SpelContJog2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
		/// <summary>
		/// DispId 330 is 0x14a. Unlike SpelClearProject, this member takes an int flag. It is the
		/// last slot, so any new member belongs after it.
		/// </summary>
		[TypeLibFunc((short) 0x40), MethodImpl(MethodImplOptions.InternalCall), DispId(330)]
		int SpelClearProject2([In] int Clearflg);
	}
}
