/*
 * Declares a COM dual interface through which managed code calls an unmanaged object; there is no
 * managed implementation, and nothing is kept on the managed side. Each call goes through a
 * runtime interop stub, either to the object's vtable slot matching the member's position in this
 * declaration or, for late-bound callers, through IDispatch by the member's DispId. Strings cross
 * as BSTR, `object` parameters as VARIANT and `bool` as VARIANT_BOOL. Each `int` result is the
 * native method's trailing [out, retval] value, and a failing HRESULT is raised as an exception
 * before any result or out value reaches the caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WBPROXYLib;

/// <summary>
/// The Guid is the interface id the runtime passes to QueryInterface when a COM object is cast to
/// this type; if the object does not answer for it, the cast throws InvalidCastException. Slots
/// follow IUnknown's three and IDispatch's four, so the Address getter sits in slot 7 counting from
/// zero, and each later member takes the next slot in the order written. Inserting, removing or
/// reordering members therefore shifts every later slot and sends calls to the wrong native method.
/// </summary>
[Guid("603F8179-1B30-4EA5-A463-23A01003E89E")]
[ComImport]
[TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
public interface IWBPController9 : IWBPController8
{
	/// <summary>
	/// Read-only property: the getter takes the next vtable slot, and through IDispatch it is
	/// reached as a property get on id 1. The runtime converts the BSTR the object returns into a
	/// managed string and releases the native copy.
	/// </summary>
	[DispId(1)]
	string Address
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}

	/// <summary>
	/// Exposed as a 32-bit int rather than bool, so the caller receives whatever number the object
	/// writes and must decide how to interpret it. A zero or non-zero test is the only reading this
	/// declaration supports.
	/// </summary>
	[DispId(2)]
	int IsConnected
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(2)]
		get;
	}

	/// <summary>
	/// Natively this takes seven parameters: Address, TimeOut, ShareMode and PortNo by value, two
	/// BSTR pointers for ControllerName and MacAddress, and a final pointer for the int result. For
	/// example, `c.SpelConnectETH(addr, 5000, 0, 5000, out n, out m)` gives those four inputs in
	/// that order, and n, m and the return value are filled only when the HRESULT succeeds.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(10)]
	int SpelConnectETH([In][MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

	/// <summary>
	/// Same shape as SpelConnectETH without Address and PortNo. The two out strings keep the same
	/// order (name first, then MacAddress), so code that handles both connection paths can share
	/// its result handling.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(11)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

	/// <summary>
	/// Declared void, so the native method has no retval pointer and returns only an HRESULT. A
	/// failing HRESULT still throws, which is the only failure signal this call gives.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(12)]
	void SpelDisconnect();

	/// <summary>
	/// The path is copied into a new BSTR for the call and freed afterwards. Nothing on the managed
	/// side checks the path; any error comes back as the int result or as an exception from a
	/// failing HRESULT.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(20)]
	int SpelImportOS([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

	[DispId(21)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelExportOS([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

	/// <summary>
	/// Version is an out BSTR that the object allocates; the runtime turns it into a string and
	/// frees the native buffer, so the caller owns only the managed string.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(22)]
	int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(23)]
	int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);

	/// <summary>
	/// Paired with SpelGetControllerName on the next slot; the setter takes the name by value as a
	/// BSTR, and the getter hands back a BSTR of its own.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(24)]
	int SpelSetControllerName([In][MarshalAs(UnmanagedType.BStr)] string ControllerName);

	[DispId(25)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(26)]
	int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);

	/// <summary>
	/// SerialNo crosses in one direction only here; SpelGetSerialNo is the matching reader, with
	/// the same BSTR marshaling in the opposite direction.
	/// </summary>
	[DispId(27)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetSerialNo([In][MarshalAs(UnmanagedType.BStr)] string SerialNo);

	[DispId(28)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);

	/// <summary>
	/// IPAddress and NetMask go as two separate BSTRs and Port as an int, in that order. The reader
	/// on the next slot returns the same three values in the same order.
	/// </summary>
	[DispId(29)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetIPAddress([In][MarshalAs(UnmanagedType.BStr)] string IPAddress, [In][MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);

	/// <summary>
	/// Natively this takes four pointers: two for the BSTR outputs, one for Port and one for the
	/// int result. A caller writes `c.SpelGetIPAddress(out ip, out mask, out port)`, and all three
	/// are set together when the call succeeds.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(30)]
	int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);

	[DispId(31)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSaveCurrStatus([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

	/// <summary>
	/// Because the parameter is `object` marshaled as a VARIANT, its variant type comes from the
	/// managed runtime type passed in: a string becomes VT_BSTR, a DateTime becomes VT_DATE and an
	/// int becomes VT_I4. Which of these the object accepts is decided on the native side.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(32)]
	int SpelSetDate([In][MarshalAs(UnmanagedType.Struct)] object strDateTime);

	/// <summary>
	/// The VARIANT returned in strDateTime becomes a boxed managed value whose type follows the
	/// variant type the object chose, so callers should test the type before casting.
	/// </summary>
	[DispId(33)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);

	/// <summary>
	/// PassID picks which entry is set, read (next slot) or cleared (slot after); the three methods
	/// take PassID in the same first position.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(34)]
	int SpelSetPassWord([In] int PassID, [In][MarshalAs(UnmanagedType.BStr)] string PassWord);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(35)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetPassWord([In] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(36)]
	int SpelClearPassWord([In] int PassID);

	/// <summary>
	/// AmpID comes back as a VARIANT. If it holds a SAFEARRAY, the runtime turns it into a managed
	/// array of the matching element type, for example int[] for VT_I4 elements.
	/// </summary>
	[DispId(37)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetMotorAmp([In] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);

	/// <summary>
	/// OptionNum and SlotInfo are returned separately. This declaration does not tie the count to
	/// the length of any array inside SlotInfo, so code that walks both should check each.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(38)]
	int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(39)]
	int SpelGetFileInfomation([In][MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);

	/// <summary>
	/// Setter and getter use the same pair of values in the same order, an option count and a
	/// VARIANT. Here the count and VARIANT are inputs, and on the next slot both are outputs.
	/// </summary>
	[DispId(40)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetSWOptions([In] int OptionNum, [In][MarshalAs(UnmanagedType.Struct)] object SwInfo);

	[DispId(41)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);

	/// <summary>
	/// MustRestart is marshaled as a VARIANT_BOOL pointer: 0 arrives as false and any non-zero
	/// value, usually -1, as true.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(42)]
	int SpelImportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

	/// <summary>
	/// Takes two BSTR paths, source first and destination second, like the import methods around
	/// it, but has no MustRestart output.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(43)]
	int SpelExportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

	/// <summary>
	/// Same signature as SpelImportFile on its own slot and DispId, so swapping the two calls
	/// changes which native method runs without any compile error.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(44)]
	int SpelForcedImportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(45)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelExportErrHistFile([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

	/// <summary>
	/// Three int selectors by value, then one VARIANT out. Their order (HWOptionID, BoardNo,
	/// IoInfoType) is positional, and swapping two ints still compiles.
	/// </summary>
	[DispId(46)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);

	/// <summary>
	/// IgnoreAmp is a bool here and goes as a VARIANT_BOOL, whereas SpelSetManipulator takes a
	/// parameter of the same name as a 32-bit int. Callers must convert between the two forms
	/// themselves.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(61)]
	int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

	/// <summary>
	/// MnpNo comes first, then three BSTRs for model name, name and serial number, then IgnoreAmp
	/// as an int. All three strings are strings, so passing them in the wrong order is not caught
	/// at compile time.
	/// </summary>
	[DispId(62)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetManipulator([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In][MarshalAs(UnmanagedType.BStr)] string MnpName, [In][MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp);

	/// <summary>
	/// Mirrors SpelSetManipulator's three strings as outputs, in the same order, and adds an int
	/// Type output. IgnoreAmp is not returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(63)]
	int SpelGetManipulator([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(64)]
	int SpelRemManipulator([In] int MnpNo);

	/// <summary>
	/// SpelImportMTR takes only a path, while SpelExportMTR on the next slot takes MnpNo before its
	/// path.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(65)]
	int SpelImportMTR([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(66)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelExportMTR([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

	/// <summary>
	/// The count comes back through an out int. It is a separate value from the int result that
	/// every method in this interface returns.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(67)]
	int SpelGetMnpNum(out int MnpNum);

	/// <summary>
	/// The setter takes KeepPose as a third int, while the getter on the next slot returns only
	/// PoseNo for a given MnpNo.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(68)]
	int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(69)]
	int SpelGetPoseNum([In] int MnpNo, out int PoseNo);

	/// <summary>
	/// Flags crosses as a VARIANT in both directions. The numbered variants SpelSetController2 and
	/// SpelSetController3 further down are separate slots and DispIds with the same shape, not
	/// replacements for this one.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(70)]
	int SpelSetController([In][MarshalAs(UnmanagedType.Struct)] object Flags);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(71)]
	int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);

	/// <summary>
	/// Input and output setters each take one VARIANT. The getters that follow return the same kind
	/// of VARIANT, and the Def getters add a RemoteDefID selector before it.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(72)]
	int SpelSetRemoteIn([In][MarshalAs(UnmanagedType.Struct)] object In_No);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(73)]
	int SpelSetRemoteOut([In][MarshalAs(UnmanagedType.Struct)] object Out_No);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(74)]
	int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(75)]
	int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(76)]
	int SpelGetRemoteInDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(77)]
	int SpelGetRemoteOutDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);

	/// <summary>
	/// The path comes before MnpNo here and in SpelSaveMpd, the reverse of SpelExportMTR, so
	/// argument order must be checked against each signature.
	/// </summary>
	[DispId(78)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelLoadMpd([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(79)]
	int SpelSaveMpd([In][MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo);

	/// <summary>
	/// SpelDoMCORG takes its joint selection as a VARIANT (DoJoint), while SpelDoCalib on the next
	/// slot takes it as an int (JointFlg).
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(80)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelDoMCORG([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object DoJoint);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(81)]
	int SpelDoCalib([In] int MnpNo, [In] int JointFlg);

	/// <summary>
	/// Both HOFS and Calpls use the same pattern: a setter taking MnpNo plus a VARIANT JointPls,
	/// and a getter returning that VARIANT for MnpNo.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(82)]
	int SpelSetHOFS([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JointPls);

	[DispId(83)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetHOFS([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(84)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetCalpls([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JointPls);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(85)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetCalpls([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

	/// <summary>
	/// JointFlg is a plain int in the setter, the getter and SpelResetEncoder, so a value read from
	/// SpelGetJointExist can be passed straight to the other two.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(86)]
	int SpelSetJointExist([In] int MnpNo, [In] int JointFlg);

	[DispId(87)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetJointExist([In] int MnpNo, out int JointFlg);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(88)]
	int SpelResetEncoder([In] int MnpNo, [In] int JointFlg);

	/// <summary>
	/// Two out ints are returned together on success: pMaxSize first, then pUsedSize.
	/// SpelGetPreserveUsage further down returns a similar pair under other names.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(89)]
	int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);

	/// <summary>
	/// Each setter takes one int by value, and its getter on the next slot returns the same kind of
	/// int through an out parameter; the Console and Language pairs below follow the same pattern.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(90)]
	int SpelSetDisplayDev([In] int DispDev);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(91)]
	int SpelGetDisplayDev(out int DispDev);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(92)]
	int SpelSetConsoleDev([In] int Console);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(93)]
	int SpelGetConsoleDev(out int Console);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(94)]
	int SpelSetLanguage([In] int LangID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(95)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetLanguage(out int LangID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(96)]
	int SpelLoadCVS([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

	/// <summary>
	/// SpelBackupSystem writes to ToPathName, while SpelRestoreSystem reads FromPathName and also
	/// takes CheckFlg as an int.
	/// </summary>
	[DispId(97)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelBackupSystem([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(98)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelRestoreSystem([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);

	/// <summary>
	/// These default readers each take MnpNo first. Most return one VARIANT, but Weigth and Inertia
	/// return two out doubles and Orient returns one out int.
	/// </summary>
	[DispId(110)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetDefaultArch([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);

	/// <summary>
	/// Weight and Length are out doubles, in that order, and natively sit before the int result
	/// pointer.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(111)]
	int SpelGetDefaultWeigth([In] int MnpNo, out double Weight, out double Length);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(112)]
	int SpelGetDefaultXYLim([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);

	[DispId(113)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetDefaultRange([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(114)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetDefaultHORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

	[DispId(115)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetDefaultMCORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(116)]
	int SpelGetDefaultInertia([In] int MnpNo, out double Inertia, out double Eccentric);

	[DispId(117)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetDefaultOrient([In] int MnpNo, out int DefOrientFlg);

	/// <summary>
	/// Open, close and clear take no arguments, so the only outputs are the int result and any
	/// exception raised from a failing HRESULT.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(130)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelOpenProject();

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(131)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelCloseProject();

	[DispId(132)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelClearProject();

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(133)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);

	/// <summary>
	/// Opend is marshaled as a VARIANT_BOOL, so any non-zero native value reads as true.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(134)]
	int SpelIsProjectOpened(out bool Opend);

	/// <summary>
	/// RemoteNo is the only input. The pause, abort, continue and remote-IO members that follow
	/// take no arguments except SpelResetController, which takes resetMethod.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(140)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelRunRemote([In] int RemoteNo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(141)]
	int SpelPauseAll();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(142)]
	int SpelAbortAll();

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(143)]
	int SpelContinue();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(144)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelResetController([In] int resetMethod);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(145)]
	int SpelEnableRemoteIO();

	[DispId(146)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelDisableRemoteIO();

	/// <summary>
	/// The mode and a BSTR password go in together. The getter on the following slot returns only
	/// the mode, never the password.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(147)]
	int SpelSetOprMode([In] int Mode, [In][MarshalAs(UnmanagedType.BStr)] string PassWord);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(148)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetOprMode(out int Mode);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(149)]
	int SpelSetSpeedFactor([In] int SpeedFactor);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(150)]
	int SpelGetSpeedFactor(out int SpeedFactor);

	/// <summary>
	/// ForceLow has no [In] attribute, but a by-value bool is passed in only, exactly like the [In]
	/// parameters elsewhere, as a VARIANT_BOOL.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(151)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetForcedLowPower(bool ForceLow);

	[DispId(152)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetForcedLowPower(out bool ForceLow);

	/// <summary>
	/// Each task-control method takes only TaskNo as an int. They differ only by slot and DispId,
	/// so calling the wrong one still compiles.
	/// </summary>
	[DispId(160)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelHaltTask([In] int TaskNo);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(161)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelStepintoTask([In] int TaskNo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(162)]
	int SpelWalkTask([In] int TaskNo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(163)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelResumeTask([In] int TaskNo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(164)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelAbortTask([In] int TaskNo);

	[DispId(165)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelStepoverTask([In] int TaskNo);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(166)]
	int SpelResumeAll();

	/// <summary>
	/// InText is copied into a BSTR for the call, so later changes to the caller's string do not
	/// affect what was sent.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(167)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetInputBuff([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string InText);

	/// <summary>
	/// The task is chosen by a function name string, not a number, unlike the TaskNo-based members
	/// above.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(168)]
	int SpelStartTask([In][MarshalAs(UnmanagedType.BStr)] string Funcname);

	/// <summary>
	/// Three ints go in the order FuncID, Line, Switch. SpelResetBP on the next slot takes no
	/// arguments.
	/// </summary>
	[DispId(170)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch);

	[DispId(171)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelResetBP();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(181)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetCmdReady(out int Status);

	/// <summary>
	/// Dim crosses as a VARIANT, so a managed array such as int[] becomes a SAFEARRAY of VT_I4
	/// wrapped in a VARIANT. Value always comes back as a string, whatever the variable's type.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(182)]
	int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

	/// <summary>
	/// Same selectors as SpelGetLocalVar, but Value is an input string, so numbers must be
	/// formatted as text before the call.
	/// </summary>
	[DispId(183)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

	/// <summary>
	/// The global-module and preserve variable accessors use the same Name, Dim and Value layout as
	/// the local ones but drop TaskNo and CallStackID.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(184)]
	int SpelGetGlbmodVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

	[DispId(185)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetGlbmodVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(186)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetPreserveVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(187)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetPreserveVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

	/// <summary>
	/// Bit reads return BitData through an out int. The bit setter two slots below takes BitData by
	/// value as an int, not a bool.
	/// </summary>
	[DispId(188)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetIoOPort([In] int BitNo, out int BitData);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(189)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetIoBit([In] int BitNo, out int BitData);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(190)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetIoBit([In] int BitNo, [In] int BitData);

	/// <summary>
	/// ByteNo and Count select a range, and the values come back in one VARIANT. The W variants
	/// below take WordNo instead, with the same layout.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(191)]
	int SpelGetIoIN([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

	[DispId(192)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetIoOUT([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

	/// <summary>
	/// Writes one ByteData int at ByteNo. SpelSetIoOUTW does the same with WordNo and WordData.
	/// </summary>
	[DispId(193)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetIoOUT([In] int ByteNo, [In] int ByteData);

	[DispId(194)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetIoINW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

	[DispId(195)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetIoOUTW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(196)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetIoOUTW([In] int WordNo, [In] int WordData);

	/// <summary>
	/// Input and output snapshots are returned as two VARIANTs from one call, so both are set only
	/// if that single call succeeds.
	/// </summary>
	[DispId(197)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);

	/// <summary>
	/// The Memio family repeats the IO pattern: bit, byte and word readers return values through an
	/// out int or VARIANT, and the setters take plain ints.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(198)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetMemioNum(out int ByteNum);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(199)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetMemioBit([In] int BitNo, out int BitData);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(200)]
	int SpelSetMemioBit([In] int BitNo, [In] int BitData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(201)]
	int SpelGetMemioByte([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(202)]
	int SpelSetMemioByte([In] int ByteNo, [In] int ByteData);

	[DispId(203)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetMemioWord([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

	[DispId(204)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetMemioWord([In] int WordNo, [In] int WordData);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(205)]
	int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);

	/// <summary>
	/// Status readers return whole snapshots as VARIANTs. The task-specific ones take TaskNo first,
	/// and the numbered variants further down keep that layout.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(206)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

	[DispId(207)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetTaskState([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(208)]
	int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(209)]
	int SpelGetCallstack([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);

	/// <summary>
	/// ErrCode and LangID are both plain ints by value, and the message comes back as a string.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(210)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);

	/// <summary>
	/// DispMode and LocalNo select how the position is reported, and PositionInfo comes back as a
	/// VARIANT. SpelContJog, SpelGetCurrPos2 and SpelContJog2 share this exact signature.
	/// </summary>
	[DispId(211)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

	/// <summary>
	/// Count and varInfoArray come back separately, and nothing here enforces that they agree. The
	/// global and preserve variants below drop TaskNo and CallStackID.
	/// </summary>
	[DispId(212)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(213)]
	int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(214)]
	int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

	[DispId(221)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetAccessMnp([In] int MnpNo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(222)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetAccessMnp(out int MnpNo);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(223)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetSpeedLevel([In] int SpeedLevel);

	[DispId(224)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetSpeedLevel(out int SpeedLevel);

	/// <summary>
	/// JogMode and LocalNo are set together and read back together in the same order by
	/// SpelGetJogMode.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(225)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetJogMode([In] int JogMode, [In] int LocalNo);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(226)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetJogMode(out int JogMode, out int LocalNo);

	/// <summary>
	/// JogRate is a VARIANT both ways. SpelGetDefaultJogRate further down returns the same kind of
	/// VARIANT.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(227)]
	int SpelSetJogRate([In][MarshalAs(UnmanagedType.Struct)] object JogRate);

	[DispId(228)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

	[DispId(229)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);

	[DispId(232)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelContJog([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

	/// <summary>
	/// CmdNo selects the motion and Prm carries its parameters as one string. SpelAbortAsyncMotion
	/// takes no arguments.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(233)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelAsyncMotion([In] int CmdNo, [In][MarshalAs(UnmanagedType.BStr)] string Prm);

	[DispId(234)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelAbortAsyncMotion();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(235)]
	int SpelSetJogRateGrp([In] int JogGroup);

	[DispId(236)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetJogRateGrp(out int JogGroup);

	/// <summary>
	/// The command is sent as a single string. SpelAbortAsycCmd, named as it stands, takes no
	/// arguments.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(240)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelAsyncCmd([In][MarshalAs(UnmanagedType.BStr)] string Command);

	[DispId(241)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelAbortAsycCmd();

	/// <summary>
	/// MemsyncStart writes MemID and MemName, and MemsyncStop and MemsyncExec each take a MemID of
	/// the same int type, with Exec also taking Direction.
	/// </summary>
	[DispId(250)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int MemsyncStart([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(251)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int MemsyncStop([In] int MemID);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(252)]
	int MemsyncExec([In] int MemID, [In] int Direction);

	/// <summary>
	/// All four results are 32-bit out ints, including Addr.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(253)]
	int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);

	/// <summary>
	/// TrigLevel is a float, marshaled as a 4-byte real (VT_R4 when called through IDispatch). The
	/// other six parameters are ints given in the order written.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(254)]
	int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr);

	/// <summary>
	/// BufferNo is an output here, while the release, check and cancel methods below take BufferNo
	/// as an input.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(255)]
	int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(256)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo);

	/// <summary>
	/// Status, DataNum and Misc are all set by the one call.
	/// </summary>
	[DispId(257)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SRCMC_CheckOscVxDBuffer([In] int BufferNo, out int Status, out int DataNum, out int Misc);

	[DispId(258)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SRCMC_CancelOscVxDBuffer([In] int BufferNo);

	/// <summary>
	/// SvCmd goes in as a VARIANT and SvStat comes out as a separate VARIANT. The input object is
	/// not changed by the call.
	/// </summary>
	[DispId(259)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In][MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(260)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetErrmsgFile([In] int LangID, [In][MarshalAs(UnmanagedType.BStr)] string filePath);

	/// <summary>
	/// Setter and getter exchange UsbSpeed as a plain int.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(261)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetUsbSpeed([In] int UsbSpeed);

	[DispId(262)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetUsbSpeed(out int UsbSpeed);

	[DispId(263)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(264)]
	int SpelEnableOP();

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(265)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelDisableOP();

	/// <summary>
	/// TaskNum and TaskStatus2 come back separately. The later states 2 and 3 readers keep this
	/// two-output shape under their own DispIds.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(266)]
	int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(267)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetFieldbusInfo([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);

	/// <summary>
	/// Folder and Filter go as two BSTRs, and Num plus a Names VARIANT come back. SpelEnumDirs
	/// drops Filter but keeps the outputs.
	/// </summary>
	[DispId(268)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelEnumFiles([In][MarshalAs(UnmanagedType.BStr)] string Folder, [In][MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

	[DispId(269)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelEnumDirs([In][MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

	/// <summary>
	/// Type and DataFolder go in and Effect comes back as an int, alongside the usual int result.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(270)]
	int SpelInstall([In] int Type, [In][MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);

	[DispId(271)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetSCSmode([In] int saveMode);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(272)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetSCSmode(out int saveMode);

	/// <summary>
	/// Enable is a VARIANT_BOOL in both the setter and the getter, so any non-zero native value
	/// reads back as true.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(273)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SetEnableTrace([In] bool Enable);

	[DispId(274)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int GetEnableTrace(out bool Enable);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(275)]
	int SpelGetPreserveUsage(out int maxArea, out int usage);

	/// <summary>
	/// The gateway address crosses as a single BSTR, separate from the address and mask handled by
	/// SpelSetIPAddress.
	/// </summary>
	[DispId(276)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetGatewayAddress([In][MarshalAs(UnmanagedType.BStr)] string IPAddress);

	[DispId(277)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(278)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelDeleteFile([In][MarshalAs(UnmanagedType.BStr)] string PathName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(279)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int OPSetup([In][MarshalAs(UnmanagedType.BStr)] string SrcFolder);

	/// <summary>
	/// The version comes back as an int, unlike the BSTR versions returned by the other version
	/// readers.
	/// </summary>
	[DispId(280)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetParserVer(out int lVersion);

	/// <summary>
	/// Setting is a VARIANT in both directions.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(300)]
	int SpelSetEtherNetIP([In][MarshalAs(UnmanagedType.Struct)] object Setting);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(301)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);

	[DispId(302)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetCurrPntFile([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);

	/// <summary>
	/// A separate slot from SpelSetController with the same VARIANT shape, so the two cannot be
	/// told apart by signature.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(303)]
	int SpelSetController2([In][MarshalAs(UnmanagedType.Struct)] object Flags);

	[DispId(304)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(310)]
	int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

	[DispId(311)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetTaskState2([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(312)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

	[DispId(320)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelEnableEtherConsole();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(321)]
	int SpelDisableEtherConsole();

	[DispId(322)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetCurrPos2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(323)]
	int SpelContJog2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

	/// <summary>
	/// Unlike SpelClearProject, this variant takes Clearflg as an int.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(330)]
	int SpelClearProject2([In] int Clearflg);

	/// <summary>
	/// EventFlgs sits between ShareMode and PortNo, so moving a call from SpelConnectETH to this
	/// method with arguments copied in order would pass the port number as EventFlgs and shift
	/// every later int.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(340)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelConnectETH2([In][MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

	/// <summary>
	/// As with SpelConnectUSB, but EventFlgs is inserted after ShareMode. The two out strings keep
	/// their order.
	/// </summary>
	[DispId(341)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelConnectUSB2([In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

	/// <summary>
	/// Void like SpelDisconnect, so failure shows only as an exception.
	/// </summary>
	[DispId(342)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	void SpelDisconnect2();

	[DispId(343)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelResetVirtualController();

	/// <summary>
	/// The third controller-flags pair again uses one VARIANT each way.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(344)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSetController3([In][MarshalAs(UnmanagedType.Struct)] object Flags);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(345)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetController3([MarshalAs(UnmanagedType.Struct)] out object Flags);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(346)]
	int SpelSetVirtualController([In][MarshalAs(UnmanagedType.Struct)] object Setting);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(347)]
	int SpelGetVirtualController([MarshalAs(UnmanagedType.Struct)] out object Setting);

	/// <summary>
	/// The name and serial-number updaters take MnpNo first and one BSTR, while SpelGetManipulator2
	/// returns everything in one MnpData VARIANT.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(348)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelUpdateUserManipulatorName([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(349)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelUpdateManipulatorSirialNo([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpSirialNo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(350)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetManipulator2([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);

	/// <summary>
	/// BoardNo selects the board, and Setting is a VARIANT each way.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(351)]
	int SpelSetProfiNetS([In] int BoardNo, [In][MarshalAs(UnmanagedType.Struct)] object Setting);

	[DispId(352)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetProfiNetS([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);

	/// <summary>
	/// UseFlag is an int, not a bool, in both directions.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(353)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSetSimulator([In] int UseFlag);

	[DispId(354)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGetSimulator(out int UseFlag);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(355)]
	int SpelGetMinimumSimulatorVer([MarshalAs(UnmanagedType.BStr)] out string Version);

	/// <summary>
	/// Each Sim getter takes MnpNo and an index int and returns one VARIANT. SpelSimGetCurrentTool
	/// and SpelSimGetCurrentLocal return an int instead.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(360)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimGetToolValue([In] int MnpNo, [In] int ToolNo, [MarshalAs(UnmanagedType.Struct)] out object ToolValue);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(361)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSimGetLocalValue([In] int MnpNo, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object LocalValue);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(362)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimGetBoxValue([In] int MnpNo, [In] int BoxNo, [MarshalAs(UnmanagedType.Struct)] out object BoxValue);

	[DispId(363)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSimGetPlaneValue([In] int MnpNo, [In] int PlaneNo, [MarshalAs(UnmanagedType.Struct)] out object PlaneValue);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(364)]
	int SpelSimGetCurrentTool([In] int MnpNo, out int ToolNo);

	[DispId(365)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSimGetCurrentLocal([In] int MnpNo, out int LocalNo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(366)]
	int SpelSimGetPalletValue([In] int MnpNo, [In] int PalletNo, [MarshalAs(UnmanagedType.Struct)] out object PalletValue);

	/// <summary>
	/// Five ints go in the order MnpNo, PalletNo, StartX, StartY, PoseNum, and PoseData comes back
	/// as a VARIANT. Being all ints, misordered arguments compile.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(367)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimGetPalletPoint([In] int MnpNo, [In] int PalletNo, [In] int StartX, [In] int StartY, [In] int PoseNum, [MarshalAs(UnmanagedType.Struct)] out object PoseData);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(368)]
	int SpelSimSetPalletValue([In] int MnpNo, [In] int PalletNo, [In] int PalletVisible);

	/// <summary>
	/// JntValue is a VARIANT input, so an array passed here reaches the object as a SAFEARRAY.
	/// </summary>
	[DispId(370)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimSetJointValue([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JntValue);

	[DispId(371)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSimSetCollisionDetection([In] int MnpNo, [In] int JointNo);

	[DispId(372)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimResetTaktTime();

	/// <summary>
	/// The playback file is set by path, and SpelSimResetPlaybackFile takes no arguments.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(373)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimSetPlaybackFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(374)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSimResetPlaybackFile();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(375)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimSetPlaybackRecord([In] int RecordMode);

	[DispId(376)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimGetPlaybackRecord(out int RecordMode);

	/// <summary>
	/// One path plus three separate VARIANT inputs; each VARIANT is built from its managed object's
	/// runtime type.
	/// </summary>
	[DispId(377)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSimCreateBackupFile([In][MarshalAs(UnmanagedType.BStr)] string filePath, [In][MarshalAs(UnmanagedType.Struct)] object BuckupInfo, [In][MarshalAs(UnmanagedType.Struct)] object PrjFile, [In][MarshalAs(UnmanagedType.Struct)] object PcFile);

	/// <summary>
	/// The Lynx import and export follow the same argument order as SpelImportOS, SpelExportOS,
	/// SpelImportMTR and SpelExportMTR.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(380)]
	int SpelImportLynxOS([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(381)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelExportLynxOS([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(382)]
	int SpelImportLynxMTR([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

	[DispId(383)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelExportLynxMTR([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(384)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetControllerType(out int CtrlType);

	/// <summary>
	/// The three ints go in the order scAddrFamily, scType, scProtocol, and scHandle comes back.
	/// Every other SC method except Init and Terminate takes an scHandle int as its first argument.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(400)]
	int SpelSCSocket([In] int scAddrFamily, [In] int scType, [In] int scProtocol, out int scHandle);

	[DispId(401)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSCConnect([In] int scHandle, [In][MarshalAs(UnmanagedType.BStr)] string scAddress, [In] int scPortNo);

	[DispId(402)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSCClose([In] int scHandle);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(403)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSCIsConnected([In] int scHandle, out bool scConnected);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(404)]
	int SpelSCSetSendTimeout([In] int scHandle, [In] int scTimeOut);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(405)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSCSetRecvTimeout([In] int scHandle, [In] int scTimeOut);

	[DispId(406)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSCSetSendBufferSize([In] int scHandle, [In] int scSize);

	[DispId(407)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSCSetRecvBufferSize([In] int scHandle, [In] int scSize);

	/// <summary>
	/// scSize and scData are separate arguments, and nothing in this declaration ties the size to
	/// the length of the data in the VARIANT.
	/// </summary>
	[DispId(408)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSCSend([In] int scHandle, [In] int scFlags, [In] int scSize, [In][MarshalAs(UnmanagedType.Struct)] object scData);

	/// <summary>
	/// scData is passed by reference as an in/out VARIANT: the object can read the caller's value
	/// and replace it. After return the variable may hold a different object, and scBytesRecvd
	/// reports the count separately.
	/// </summary>
	[DispId(409)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSCReceive([In] int scHandle, [In] int scFlags, [In] int scSize, [In] int scOffset, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object scData, out int scBytesRecvd);

	/// <summary>
	/// Neither takes arguments, so the int result and any exception are their only outputs.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(410)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSCInit();

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(411)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelSCTerminate();

	[DispId(420)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelEnableComConsole();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(421)]
	int SpelDisableComConsole();

	/// <summary>
	/// The third task-state set mirrors the second: all tasks, one TaskNo, and running tasks with a
	/// count.
	/// </summary>
	[DispId(430)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetAllTaskStates3([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

	[DispId(431)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetTaskState3([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

	[DispId(432)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelGetRunningTaskStates3(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

	/// <summary>
	/// GUIFuncID, Funcname, Params and TaskType are given in that order, mixing ints and BSTRs.
	/// </summary>
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(450)]
	int SpelStartGUITask([In] int GUIFuncID, [In][MarshalAs(UnmanagedType.BStr)] string Funcname, [In][MarshalAs(UnmanagedType.BStr)] string Params, [In] int TaskType);

	/// <summary>
	/// Each completion method below takes TaskNo first and ErrCode last, with any result or form
	/// name in between.
	/// </summary>
	[DispId(451)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGGetComplete([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);

	[DispId(452)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGSetComplete([In] int TaskNo, [In] int ErrCode);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(453)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelGShowComplete([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string FormName, [In] int ErrCode);

	[DispId(454)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelFormClosed([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string FormName, [In] int Result, [In] int ErrCode);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(455)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	int SpelMsgBoxComplete([In] int TaskNo, [In] int Result, [In] int ErrCode);

	[DispId(456)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelInputBoxComplete([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string Data, [In] int ErrCode);

	/// <summary>
	/// Like SpelEnumRobotTypes, but a folder path BSTR comes first.
	/// </summary>
	[DispId(470)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimEnumRobotTypes([In][MarshalAs(UnmanagedType.BStr)] string RomFolderPath, [In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(471)]
	int SpelSimGetManipulator([In][MarshalAs(UnmanagedType.BStr)] string SystemFolderPath, [In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);

	/// <summary>
	/// These two take a folder path BSTR first instead of working from a connection, and return a
	/// count or a Flags VARIANT.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	[DispId(472)]
	int SpelSimGetMnpNum([In][MarshalAs(UnmanagedType.BStr)] string CffolderPath, out int MnpNum);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(473)]
	[TypeLibFunc(TypeLibFuncFlags.FHidden)]
	int SpelSimGetController([In][MarshalAs(UnmanagedType.BStr)] string CffolderPath, [MarshalAs(UnmanagedType.Struct)] out object Flags);
}
