/*
 * Declares the managed view of a COM dual interface whose members are all runtime-supplied stubs,
 * so calling one forwards the call straight to the COM object that answers for this interface's
 * GUID. No data or state is kept on the .NET side; anything a call changes lives in the COM
 * object, and one call sees another's effect only through that object. Text crosses the boundary
 * as BSTRs and loosely typed data as VARIANTs, so many results arrive as object and must be tested
 * or cast by the caller. Declaration order fixes the vtable slots used for early-bound calls, so
 * members must stay in the exact order of the COM type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WBPROXYLib
{
	/// <summary>
	/// The GUID is the interface ID the runtime asks for through QueryInterface when a COM object
	/// is cast to this type; an object that does not answer for it makes the cast throw
	/// InvalidCastException. TypeLibType 4176 is the TypeLibTypeFlags sum 4096 + 64 + 16
	/// (dispatchable, dual, hidden). Without an InterfaceType attribute a ComImport interface is
	/// treated as dual, so C# calls go through the vtable and the DispIds serve only late-bound
	/// IDispatch callers such as dynamic.
	/// </summary>
	[Guid("06C75A59-EE9E-4B78-A228-6EA17546999B")]
	[TypeLibType(4176)]
	[ComImport]
	public interface IWBPController6 : IWBPController5
	{
		/// <summary>
		/// Only a getter is declared, so Address cannot be assigned from .NET through this
		/// interface. The BSTR the getter returns is copied into a new managed string, and the
		/// marshaler releases the native one.
		/// </summary>
		[DispId(1)]
		string Address
		{
			// InternalCall means the runtime's COM stub supplies the body. TypeLibFunc 64 is
			// TypeLibFuncFlags.FHidden, which only changes how type-library browsers list the
			// member and has no effect on the call itself.
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(1)]
			[TypeLibFunc(64)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}

		/// <summary>
		/// Typed int rather than bool, so no VARIANT_BOOL conversion happens. Callers get the raw
		/// value and must do any comparison themselves.
		/// </summary>
		[DispId(2)]
		int IsConnected
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(2)]
			[TypeLibFunc(64)]
			get;
		}

		/// <summary>
		/// This signature has no PreserveSig, like every method here. The runtime checks the COM
		/// method's HRESULT: a failure such as 0x80004005 (ErrorCode -2147467259) is thrown as
		/// COMException, or as a more specific exception where one is mapped, before any out value
		/// reaches the caller. The int seen in C# is the method's retval, not the HRESULT.
		/// Arguments are positional in the vtable call, so their order must match the COM signature
		/// exactly.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(10)]
		int SpelConnectETH([In][MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		/// <summary>
		/// Takes the same two out BSTRs as SpelConnectETH but no address or port. Each out string
		/// is copied into a managed string and its BSTR freed after the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(11)]
		int SpelConnectUSB([In] int TimeOut, [In] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		/// <summary>
		/// Has no retval, so nothing comes back on success. A failing HRESULT is still raised as an
		/// exception rather than ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(12)]
		void SpelDisconnect();

		/// <summary>
		/// The path is passed in only. A temporary BSTR is built from the managed string for the
		/// call and freed afterwards, and a null string goes across as a null BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(20)]
		int SpelImportOS([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

		/// <summary>
		/// Mirrors SpelImportOS in shape: one [In] BSTR path and an int retval, with the same
		/// HRESULT-to-exception rule.
		/// </summary>
		[DispId(21)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelExportOS([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		/// <summary>
		/// The version comes back as text, not as numbers, so any ordering comparison is up to the
		/// caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(22)]
		[TypeLibFunc(64)]
		int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);

		[DispId(23)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);

		/// <summary>
		/// Set and get of the same value are separate vtable slots (DispId 24 and 25). The name is
		/// passed as an [In] BSTR here and read back as an out BSTR by the next member.
		/// </summary>
		[DispId(24)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetControllerName([In][MarshalAs(UnmanagedType.BStr)] string ControllerName);

		[TypeLibFunc(64)]
		[DispId(25)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);

		[DispId(26)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		[DispId(27)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetSerialNo([In][MarshalAs(UnmanagedType.BStr)] string SerialNo);

		[DispId(28)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);

		/// <summary>
		/// Takes two [In] BSTRs and an int by value. SpelGetIPAddress returns the same three values
		/// as outs, in the same order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(29)]
		[TypeLibFunc(64)]
		int SpelSetIPAddress([In][MarshalAs(UnmanagedType.BStr)] string IPAddress, [In][MarshalAs(UnmanagedType.BStr)] string NetMask, [In] int Port);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(30)]
		int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(31)]
		int SpelSaveCurrStatus([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		/// <summary>
		/// UnmanagedType.Struct on object marshals it as a VARIANT whose type comes from the boxed
		/// runtime type: a DateTime becomes VT_DATE and a string becomes VT_BSTR. What the callee
		/// receives therefore depends on what the caller boxes.
		/// </summary>
		[DispId(32)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetDate([In][MarshalAs(UnmanagedType.Struct)] object strDateTime);

		/// <summary>
		/// The out VARIANT is turned back into an object by its VARIANT type: VT_BSTR gives string,
		/// VT_DATE gives DateTime, a SAFEARRAY gives a managed array and VT_EMPTY gives null.
		/// Callers must check the type before casting.
		/// </summary>
		[DispId(33)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);

		/// <summary>
		/// PassID selects the entry by plain int. The same int parameter is shared by
		/// SpelGetPassWord and SpelClearPassWord.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(34)]
		[TypeLibFunc(64)]
		int SpelSetPassWord([In] int PassID, [In][MarshalAs(UnmanagedType.BStr)] string PassWord);

		[DispId(35)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetPassWord([In] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);

		[DispId(36)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelClearPassWord([In] int PassID);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(37)]
		int SpelGetMotorAmp([In] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);

		/// <summary>
		/// Returns a count and a VARIANT as separate outs. The marshaler does not check OptionNum
		/// against the length of any array inside SlotInfo, so the two must be read together by the
		/// caller.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(38)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);

		[DispId(39)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetFileInfomation([In][MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);

		[DispId(40)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetSWOptions([In] int OptionNum, [In][MarshalAs(UnmanagedType.Struct)] object SwInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(41)]
		int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);

		/// <summary>
		/// An out bool in a COM signature is marshaled as a 2-byte VARIANT_BOOL. The callee writes
		/// -1 for true or 0 for false, and the marshaler turns any nonzero value into true.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(42)]
		int SpelImportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

		[DispId(43)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelExportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		/// <summary>
		/// Its signature is identical to SpelImportFile, so only the vtable slot and DispId 44
		/// distinguish the two. Moving either declaration would silently redirect calls to the
		/// other method.
		/// </summary>
		[DispId(44)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelForcedImportFile([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(45)]
		[TypeLibFunc(64)]
		int SpelExportErrHistFile([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		[DispId(46)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoConfigration([In] int HWOptionID, [In] int BoardNo, [In] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);

		/// <summary>
		/// Here IgnoreAmp is a bool, sent as a VARIANT_BOOL (true as -1). SpelSetManipulator takes
		/// an argument of the same name as a 4-byte int, so each call must use the C# type its own
		/// signature declares.
		/// </summary>
		[DispId(61)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelEnumRobotTypes([In] int DUNo, [In] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(62)]
		int SpelSetManipulator([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In][MarshalAs(UnmanagedType.BStr)] string MnpName, [In][MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In] int IgnoreAmp);

		/// <summary>
		/// Four outs are filled in one call: three BSTRs copied into managed strings, plus a
		/// blittable int copied directly.
		/// </summary>
		[DispId(63)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetManipulator([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);

		[DispId(64)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelRemManipulator([In] int MnpNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(65)]
		[TypeLibFunc(64)]
		int SpelImportMTR([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

		/// <summary>
		/// MnpNo picks the item by int, and the path is an [In] BSTR. SpelImportMTR takes only a
		/// path, with no number.
		/// </summary>
		[DispId(66)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelExportMTR([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(67)]
		int SpelGetMnpNum(out int MnpNum);

		/// <summary>
		/// Three ints are passed by value, in the order MnpNo, PoseNo, KeepPose. Swapping any two
		/// still compiles because they share a type, so named arguments are the only guard against
		/// mixing them up.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(68)]
		int SpelSetPoseNum([In] int MnpNo, [In] int PoseNo, [In] int KeepPose);

		[TypeLibFunc(64)]
		[DispId(69)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetPoseNum([In] int MnpNo, out int PoseNo);

		/// <summary>
		/// Flags crosses as a VARIANT in both directions, so the setter and SpelGetController must
		/// agree on the boxed type the caller chooses and the callee returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(70)]
		[TypeLibFunc(64)]
		int SpelSetController([In][MarshalAs(UnmanagedType.Struct)] object Flags);

		[TypeLibFunc(64)]
		[DispId(71)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(72)]
		[TypeLibFunc(64)]
		int SpelSetRemoteIn([In][MarshalAs(UnmanagedType.Struct)] object In_No);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(73)]
		[TypeLibFunc(64)]
		int SpelSetRemoteOut([In][MarshalAs(UnmanagedType.Struct)] object Out_No);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(74)]
		int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);

		[TypeLibFunc(64)]
		[DispId(75)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);

		/// <summary>
		/// RemoteDefID is the only input. The result arrives as a VARIANT with the same out shape
		/// as SpelGetRemoteIn.
		/// </summary>
		[DispId(76)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetRemoteInDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);

		[DispId(77)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetRemoteOutDef([In] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(78)]
		int SpelLoadMpd([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int MnpNo);

		[DispId(79)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSaveMpd([In][MarshalAs(UnmanagedType.BStr)] string ToPathName, [In] int MnpNo);

		/// <summary>
		/// DoJoint is an [In] VARIANT while MnpNo is a plain int. Boxing an int[] here sends a
		/// SAFEARRAY of VT_I4, and a single boxed int sends VT_I4.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(80)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDoMCORG([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object DoJoint);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(81)]
		[TypeLibFunc(64)]
		int SpelDoCalib([In] int MnpNo, [In] int JointFlg);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(82)]
		int SpelSetHOFS([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JointPls);

		[DispId(83)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetHOFS([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(84)]
		int SpelSetCalpls([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JointPls);

		[TypeLibFunc(64)]
		[DispId(85)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetCalpls([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

		[DispId(86)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetJointExist([In] int MnpNo, [In] int JointFlg);

		[TypeLibFunc(64)]
		[DispId(87)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJointExist([In] int MnpNo, out int JointFlg);

		[DispId(88)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelResetEncoder([In] int MnpNo, [In] int JointFlg);

		/// <summary>
		/// Two blittable out ints are written by the callee in one call, with no conversion by the
		/// marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(89)]
		int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);

		[DispId(90)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetDisplayDev([In] int DispDev);

		[DispId(91)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetDisplayDev(out int DispDev);

		[DispId(92)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetConsoleDev([In] int Console);

		[DispId(93)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetConsoleDev(out int Console);

		[TypeLibFunc(64)]
		[DispId(94)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetLanguage([In] int LangID);

		[DispId(95)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetLanguage(out int LangID);

		[TypeLibFunc(64)]
		[DispId(96)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelLoadCVS([In][MarshalAs(UnmanagedType.BStr)] string FromPathName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(97)]
		[TypeLibFunc(64)]
		int SpelBackupSystem([In][MarshalAs(UnmanagedType.BStr)] string ToPathName);

		[DispId(98)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelRestoreSystem([In][MarshalAs(UnmanagedType.BStr)] string FromPathName, [In] int CheckFlg);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(110)]
		int SpelGetDefaultArch([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);

		/// <summary>
		/// The out doubles are blittable 8-byte values copied straight back; no VARIANT is
		/// involved, unlike the neighbouring default getters that return object.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(111)]
		int SpelGetDefaultWeigth([In] int MnpNo, out double Weight, out double Length);

		[DispId(112)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetDefaultXYLim([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(113)]
		int SpelGetDefaultRange([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(114)]
		[TypeLibFunc(64)]
		int SpelGetDefaultHORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(115)]
		int SpelGetDefaultMCORDR([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

		[DispId(116)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetDefaultInertia([In] int MnpNo, out double Inertia, out double Eccentric);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(117)]
		[TypeLibFunc(64)]
		int SpelGetDefaultOrient([In] int MnpNo, out int DefOrientFlg);

		/// <summary>
		/// Takes no arguments and returns only the retval int. Failure shows up only as an
		/// exception raised from the HRESULT.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(130)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelOpenProject();

		[DispId(131)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelCloseProject();

		[DispId(132)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelClearProject();

		[DispId(133)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);

		/// <summary>
		/// The out bool is marshaled as VARIANT_BOOL, so a callee value of -1 reads as true and 0
		/// reads as false.
		/// </summary>
		[DispId(134)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelIsProjectOpened(out bool Opend);

		[DispId(140)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelRunRemote([In] int RemoteNo);

		[TypeLibFunc(64)]
		[DispId(141)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelPauseAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(142)]
		int SpelAbortAll();

		[DispId(143)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelContinue();

		/// <summary>
		/// resetMethod is passed through as an opaque int. Nothing on the managed side checks its
		/// range.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(144)]
		[TypeLibFunc(64)]
		int SpelResetController([In] int resetMethod);

		[TypeLibFunc(64)]
		[DispId(145)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelEnableRemoteIO();

		[TypeLibFunc(64)]
		[DispId(146)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDisableRemoteIO();

		/// <summary>
		/// Mode and PassWord travel together in one call, the password as a temporary [In] BSTR
		/// released after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(147)]
		[TypeLibFunc(64)]
		int SpelSetOprMode([In] int Mode, [In][MarshalAs(UnmanagedType.BStr)] string PassWord);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(148)]
		[TypeLibFunc(64)]
		int SpelGetOprMode(out int Mode);

		[DispId(149)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetSpeedFactor([In] int SpeedFactor);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(150)]
		[TypeLibFunc(64)]
		int SpelGetSpeedFactor(out int SpeedFactor);

		/// <summary>
		/// Has no [In] attribute, but a by-value parameter is input only anyway. The marshaling
		/// therefore matches the other [In] bool parameters and still uses a VARIANT_BOOL.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(151)]
		int SpelSetForcedLowPower(bool ForceLow);

		[DispId(152)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetForcedLowPower(out bool ForceLow);

		[DispId(160)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelHaltTask([In] int TaskNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(161)]
		[TypeLibFunc(64)]
		int SpelStepintoTask([In] int TaskNo);

		[TypeLibFunc(64)]
		[DispId(162)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelWalkTask([In] int TaskNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(163)]
		int SpelResumeTask([In] int TaskNo);

		[DispId(164)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelAbortTask([In] int TaskNo);

		[DispId(165)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelStepoverTask([In] int TaskNo);

		[TypeLibFunc(64)]
		[DispId(166)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResumeAll();

		/// <summary>
		/// The text goes as an [In] BSTR, and TaskNo picks the target by int.
		/// </summary>
		[DispId(167)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetInputBuff([In] int TaskNo, [In][MarshalAs(UnmanagedType.BStr)] string InText);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(168)]
		[TypeLibFunc(64)]
		int SpelStartTask([In][MarshalAs(UnmanagedType.BStr)] string Funcname);

		/// <summary>
		/// Three ints are passed by value in the order FuncID, Line, Switch. Since all are int, a
		/// reordered call still compiles.
		/// </summary>
		[DispId(170)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSwitchBP([In] int FuncID, [In] int Line, [In] int Switch);

		[DispId(171)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelResetBP();

		[DispId(181)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetCmdReady(out int Status);

		/// <summary>
		/// Dim is an [In] VARIANT whose shape depends on what the caller boxes, such as an int[]
		/// sent as a SAFEARRAY. The value itself is always returned as text in an out BSTR, so
		/// numbers must be parsed by the caller.
		/// </summary>
		[DispId(182)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

		/// <summary>
		/// Mirrors SpelGetLocalVar argument for argument, except that Value is an [In] BSTR instead
		/// of an out. The same TaskNo, CallStackID, VarID, Name and Dim shape therefore serves both
		/// calls.
		/// </summary>
		[DispId(183)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetLocalVar([In] int TaskNo, [In] int CallStackID, [In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

		/// <summary>
		/// The same shape as the local-variable pair, minus TaskNo and CallStackID. The
		/// preserve-variable pair below repeats it exactly.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(184)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetGlbmodVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

		[DispId(185)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetGlbmodVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

		[DispId(186)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetPreserveVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(187)]
		int SpelSetPreserveVar([In] int VarID, [In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object Dim, [In][MarshalAs(UnmanagedType.BStr)] string Value);

		/// <summary>
		/// BitNo in and BitData out, both plain ints. Each call reads one value, with no VARIANT
		/// involved.
		/// </summary>
		[DispId(188)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetIoOPort([In] int BitNo, out int BitData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(189)]
		int SpelGetIoBit([In] int BitNo, out int BitData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(190)]
		[TypeLibFunc(64)]
		int SpelSetIoBit([In] int BitNo, [In] int BitData);

		/// <summary>
		/// A start index and a count go in, and the values come back in a single VARIANT. That
		/// VARIANT is usually converted to a managed array if the callee returns a SAFEARRAY, so
		/// the caller casts it by its element type.
		/// </summary>
		[DispId(191)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoIN([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[DispId(192)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetIoOUT([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		/// <summary>
		/// The write side takes one ByteData int by value rather than a VARIANT, so each call
		/// writes one unit; the matching reads accept a Count.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(193)]
		int SpelSetIoOUT([In] int ByteNo, [In] int ByteData);

		[DispId(194)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoINW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[TypeLibFunc(64)]
		[DispId(195)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetIoOUTW([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[DispId(196)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetIoOUTW([In] int WordNo, [In] int WordData);

		/// <summary>
		/// Two out VARIANTs are filled by one call and converted independently; either can come
		/// back null if the callee leaves it VT_EMPTY.
		/// </summary>
		[DispId(197)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);

		[DispId(198)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMemioNum(out int ByteNum);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(199)]
		int SpelGetMemioBit([In] int BitNo, out int BitData);

		[DispId(200)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetMemioBit([In] int BitNo, [In] int BitData);

		[DispId(201)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMemioByte([In] int ByteNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[DispId(202)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetMemioByte([In] int ByteNo, [In] int ByteData);

		[DispId(203)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetMemioWord([In] int WordNo, [In] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

		[DispId(204)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetMemioWord([In] int WordNo, [In] int WordData);

		[TypeLibFunc(64)]
		[DispId(205)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);

		[DispId(206)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(207)]
		[TypeLibFunc(64)]
		int SpelGetTaskState([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

		[DispId(208)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);

		[DispId(209)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetCallstack([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);

		/// <summary>
		/// ErrCode is an ordinary int argument, separate from the HRESULT the runtime checks on
		/// this call itself. A failed lookup raises an exception only if the callee returns a
		/// failure HRESULT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(210)]
		[TypeLibFunc(64)]
		int SpelGetErrMsg([In] int ErrCode, [In] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);

		[DispId(211)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetCurrPos([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

		/// <summary>
		/// Count and varInfoArray are independent outs. The marshaler does not make them agree, so
		/// loops should be bounded by the array that actually arrived.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(212)]
		int SpelGetLocalVarInfo([In] int TaskNo, [In] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

		[DispId(213)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(214)]
		int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

		[DispId(221)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetAccessMnp([In] int MnpNo);

		[DispId(222)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetAccessMnp(out int MnpNo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(223)]
		int SpelSetSpeedLevel([In] int SpeedLevel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(224)]
		int SpelGetSpeedLevel(out int SpeedLevel);

		[DispId(225)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSetJogMode([In] int JogMode, [In] int LocalNo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(226)]
		[TypeLibFunc(64)]
		int SpelGetJogMode(out int JogMode, out int LocalNo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(227)]
		int SpelSetJogRate([In][MarshalAs(UnmanagedType.Struct)] object JogRate);

		[TypeLibFunc(64)]
		[DispId(228)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

		[DispId(229)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetPoseData([In] int MnpNo, [In] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(232)]
		int SpelContJog([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

		/// <summary>
		/// CmdNo selects by int, and Prm carries its argument as text in an [In] BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(233)]
		int SpelAsyncMotion([In] int CmdNo, [In][MarshalAs(UnmanagedType.BStr)] string Prm);

		[DispId(234)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelAbortAsyncMotion();

		[DispId(235)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetJogRateGrp([In] int JogGroup);

		[TypeLibFunc(64)]
		[DispId(236)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetJogRateGrp(out int JogGroup);

		[DispId(240)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelAsyncCmd([In][MarshalAs(UnmanagedType.BStr)] string Command);

		[DispId(241)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelAbortAsycCmd();

		/// <summary>
		/// Name and Size go in; an int MemID and a BSTR name come out. MemsyncStop and MemsyncExec
		/// take an int MemID as their first argument.
		/// </summary>
		[DispId(250)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int MemsyncStart([In][MarshalAs(UnmanagedType.BStr)] string Name, [In] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);

		[DispId(251)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int MemsyncStop([In] int MemID);

		[DispId(252)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int MemsyncExec([In] int MemID, [In] int Direction);

		/// <summary>
		/// Four blittable out ints are copied straight back from the callee, each a 32-bit value.
		/// </summary>
		[DispId(253)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);

		/// <summary>
		/// TrigLevel is a 4-byte float, the only single-precision parameter here. A double argument
		/// needs a cast or f suffix, and 0.1 becomes about 0.100000001 once rounded to float.
		/// </summary>
		[DispId(254)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SRCMC_SetOscVxDBuffer([In] int BufferNo, [In] int MnpNo, [In] int SmplNum, [In] int DataFlg, [In] int TrigParam, [In] float TrigLevel, [In] int PreTrigSmplNumdwAddr);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(255)]
		[TypeLibFunc(64)]
		int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);

		[DispId(256)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SRCMC_ReleaseOscVxDBuffer([In] int BufferNo);

		[DispId(257)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SRCMC_CheckOscVxDBuffer([In] int BufferNo, out int Status, out int DataNum, out int Misc);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(258)]
		int SRCMC_CancelOscVxDBuffer([In] int BufferNo);

		/// <summary>
		/// SvCmd goes in and SvStat comes out, both as VARIANTs, so the boxed types on each side
		/// must match what the callee expects and returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(259)]
		int SpelLongTimeCmd([In] int dwMnpID, [In] int dwBuffNo, [In][MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(260)]
		int SpelSetErrmsgFile([In] int LangID, [In][MarshalAs(UnmanagedType.BStr)] string filePath);

		[DispId(261)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetUsbSpeed([In] int UsbSpeed);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(262)]
		int SpelGetUsbSpeed(out int UsbSpeed);

		[DispId(263)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(264)]
		[TypeLibFunc(64)]
		int SpelEnableOP();

		[DispId(265)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDisableOP();

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(266)]
		int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);

		[TypeLibFunc(64)]
		[DispId(267)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetFieldbusInfo([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);

		/// <summary>
		/// Num and Names are separate outs. Names is a VARIANT that can hold an array, and its
		/// length is not checked against Num.
		/// </summary>
		[TypeLibFunc(64)]
		[DispId(268)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelEnumFiles([In][MarshalAs(UnmanagedType.BStr)] string Folder, [In][MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

		[DispId(269)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelEnumDirs([In][MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

		[DispId(270)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelInstall([In] int Type, [In][MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(271)]
		int SpelSetSCSmode([In] int saveMode);

		[DispId(272)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetSCSmode(out int saveMode);

		/// <summary>
		/// Enable travels as a VARIANT_BOOL, so true is sent as -1. GetEnableTrace returns it the
		/// same way.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(273)]
		[TypeLibFunc(64)]
		int SetEnableTrace([In] bool Enable);

		[DispId(274)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int GetEnableTrace(out bool Enable);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(275)]
		int SpelGetPreserveUsage(out int maxArea, out int usage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(276)]
		[TypeLibFunc(64)]
		int SpelSetGatewayAddress([In][MarshalAs(UnmanagedType.BStr)] string IPAddress);

		[TypeLibFunc(64)]
		[DispId(277)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);

		[TypeLibFunc(64)]
		[DispId(278)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelDeleteFile([In][MarshalAs(UnmanagedType.BStr)] string PathName);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(279)]
		int OPSetup([In][MarshalAs(UnmanagedType.BStr)] string SrcFolder);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(280)]
		[TypeLibFunc(64)]
		int SpelGetParserVer(out int lVersion);

		/// <summary>
		/// Setting crosses as a VARIANT in both directions, so SpelGetEtherNetIP hands back an
		/// object that must be cast before use.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(300)]
		int SpelSetEtherNetIP([In][MarshalAs(UnmanagedType.Struct)] object Setting);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(301)]
		[TypeLibFunc(64)]
		int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(302)]
		int SpelGetCurrPntFile([In] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);

		[DispId(303)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetController2([In][MarshalAs(UnmanagedType.Struct)] object Flags);

		[TypeLibFunc(64)]
		[DispId(304)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(310)]
		int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(311)]
		int SpelGetTaskState2([In] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		[DispId(312)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

		[DispId(320)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelEnableEtherConsole();

		[DispId(321)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelDisableEtherConsole();

		[DispId(322)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetCurrPos2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(323)]
		int SpelContJog2([In] int DispMode, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(330)]
		int SpelClearProject2([In] int Clearflg);

		/// <summary>
		/// The same as SpelConnectETH except that EventFlgs sits between ShareMode and PortNo. Both
		/// are int, so passing them swapped still compiles; named arguments guard against it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(340)]
		int SpelConnectETH2([In][MarshalAs(UnmanagedType.BStr)] string Address, [In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [In] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(341)]
		int SpelConnectUSB2([In] int TimeOut, [In] int ShareMode, [In] int EventFlgs, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

		/// <summary>
		/// A void method with no arguments, like SpelDisconnect but in its own slot. A failing
		/// HRESULT still surfaces as an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(342)]
		[TypeLibFunc(64)]
		void SpelDisconnect2();

		[DispId(343)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelResetVirtualController();

		[TypeLibFunc(64)]
		[DispId(344)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetController3([In][MarshalAs(UnmanagedType.Struct)] object Flags);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(345)]
		[TypeLibFunc(64)]
		int SpelGetController3([MarshalAs(UnmanagedType.Struct)] out object Flags);

		[DispId(346)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetVirtualController([In][MarshalAs(UnmanagedType.Struct)] object Setting);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(347)]
		int SpelGetVirtualController([MarshalAs(UnmanagedType.Struct)] out object Setting);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(348)]
		[TypeLibFunc(64)]
		int SpelUpdateUserManipulatorName([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpName);

		[DispId(349)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelUpdateManipulatorSirialNo([In] int MnpNo, [In][MarshalAs(UnmanagedType.BStr)] string MnpSirialNo);

		/// <summary>
		/// Returns everything through one VARIANT, unlike SpelGetManipulator, which fills four
		/// typed outs.
		/// </summary>
		[DispId(350)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelGetManipulator2([In] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);

		[DispId(351)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSetProfiNetS([In] int BoardNo, [In][MarshalAs(UnmanagedType.Struct)] object Setting);

		[DispId(352)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetProfiNetS([In] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);

		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(353)]
		int SpelSetSimulator([In] int UseFlag);

		[DispId(354)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelGetSimulator(out int UseFlag);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		[DispId(355)]
		int SpelGetMinimumSimulatorVer([MarshalAs(UnmanagedType.BStr)] out string Version);

		[TypeLibFunc(64)]
		[DispId(360)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetToolValue([In] int MnpNo, [In] int ToolNo, [MarshalAs(UnmanagedType.Struct)] out object ToolValue);

		[DispId(361)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetLocalValue([In] int MnpNo, [In] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object LocalValue);

		[DispId(362)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetBoxValue([In] int MnpNo, [In] int BoxNo, [MarshalAs(UnmanagedType.Struct)] out object BoxValue);

		[DispId(363)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetPlaneValue([In] int MnpNo, [In] int PlaneNo, [MarshalAs(UnmanagedType.Struct)] out object PlaneValue);

		[DispId(364)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSimGetCurrentTool([In] int MnpNo, out int ToolNo);

		[DispId(365)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetCurrentLocal([In] int MnpNo, out int LocalNo);

		[DispId(366)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetPalletValue([In] int MnpNo, [In] int PalletNo, [MarshalAs(UnmanagedType.Struct)] out object PalletValue);

		/// <summary>
		/// Five ints go in by value, and the result comes back as a single VARIANT that the caller
		/// must cast.
		/// </summary>
		[DispId(367)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetPalletPoint([In] int MnpNo, [In] int PalletNo, [In] int StartX, [In] int StartY, [In] int PoseNum, [MarshalAs(UnmanagedType.Struct)] out object PoseData);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(368)]
		[TypeLibFunc(64)]
		int SpelSimSetPalletValue([In] int MnpNo, [In] int PalletNo, [In] int PalletVisible);

		/// <summary>
		/// JntValue is an [In] VARIANT, so the boxed type chosen by the caller decides what the
		/// callee receives, for example a double[] sent as a SAFEARRAY of VT_R8.
		/// </summary>
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(370)]
		int SpelSimSetJointValue([In] int MnpNo, [In][MarshalAs(UnmanagedType.Struct)] object JntValue);

		[DispId(371)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimSetCollisionDetection([In] int MnpNo, [In] int JointNo);

		[TypeLibFunc(64)]
		[DispId(372)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimResetTaktTime();

		[DispId(373)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(64)]
		int SpelSimSetPlaybackFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

		[DispId(374)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimResetPlaybackFile();

		[DispId(375)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimSetPlaybackRecord([In] int RecordMode);

		[TypeLibFunc(64)]
		[DispId(376)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimGetPlaybackRecord(out int RecordMode);

		/// <summary>
		/// The path goes as an [In] BSTR and the other three inputs as separate VARIANTs, each
		/// built from its own boxed argument. This last member sits in the final vtable slot, so
		/// any new member must be appended after it to keep earlier slots stable.
		/// </summary>
		[DispId(377)]
		[TypeLibFunc(64)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		int SpelSimCreateBackupFile([In][MarshalAs(UnmanagedType.BStr)] string filePath, [In][MarshalAs(UnmanagedType.Struct)] object BuckupInfo, [In][MarshalAs(UnmanagedType.Struct)] object PrjFile, [In][MarshalAs(UnmanagedType.Struct)] object PcFile);
	}
}
