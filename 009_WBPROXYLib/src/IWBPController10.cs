/*
 * Declares the managed view of a COM interface, identified by a fixed GUID, that extends
 * IWBPController9. Every member is runtime-implemented (InternalCall with MethodCodeType.Runtime),
 * so each call is forwarded through COM interop to the underlying COM object and no managed body
 * exists. Most methods return a 4-byte integer status and hand results back through out
 * parameters. Strings cross the boundary as BSTR, and structured data travels as VARIANT through
 * object parameters marked UnmanagedType.Struct. For a ComImport interface, vtable slots follow
 * declaration order, so reordering, inserting or removing members shifts every later slot and
 * misroutes calls even though the DispIds stay unchanged.
 */
namespace WBPROXYLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>IWBPController10 Interface</summary>
    [TypeLibType(((short)(4176)))]
    [Guid("77D46CAC-0FC6-4A36-988F-8494FA201EC6")]
    [ComImport()]
    public interface IWBPController10 : WBPROXYLib.IWBPController9 {
        
        /// <summary>address Property</summary>
        [DispId(1)]
        string Address {
            // The property has only a getter, so .NET callers can read it but never assign it. The
            // accessor repeats DispId 1 from the property so that late-bound calls and vtable
            // calls reach the same member. The returned BSTR is converted to a managed string. Any
            // value, including an empty string, is whatever the COM object supplies.
            [TypeLibFunc(((short)(64)))]
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>IsConnected Property</summary>
        [DispId(2)]
        int IsConnected {
            // The property is read-only and typed as int rather than bool, with no MarshalAs
            // attribute, so it is marshaled as a plain 4-byte integer. Callers receive the raw
            // number the COM object returns and must interpret it themselves. Its DispId 2 is
            // repeated on the accessor to match the property.
            [TypeLibFunc(((short)(64)))]
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>SpelConnectETH Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelConnectETH([In()] [MarshalAs(UnmanagedType.BStr)] string Address, [In()] [MarshalAs(UnmanagedType.I4)] int TimeOut, [In()] [MarshalAs(UnmanagedType.I4)] int ShareMode, [In()] [MarshalAs(UnmanagedType.I4)] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>SpelConnectUSB Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelConnectUSB([In()] [MarshalAs(UnmanagedType.I4)] int TimeOut, [In()] [MarshalAs(UnmanagedType.I4)] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>SpelDisconnect Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SpelDisconnect();
        
        /// <summary>SpelImportOS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelImportOS([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>SpelExportOS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelExportOS([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>SpelGetControllerVer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        
        /// <summary>SpelGetMinimumGuiVer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        
        /// <summary>SpelSetControllerName Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetControllerName([In()] [MarshalAs(UnmanagedType.BStr)] string ControllerName);
        
        /// <summary>SpelGetControllerName Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(25)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);
        
        /// <summary>SpelGetMacAddress Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>SpelSetSerialNo Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetSerialNo([In()] [MarshalAs(UnmanagedType.BStr)] string SerialNo);
        
        /// <summary>SpelGetSerialNo Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(28)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);
        
        /// <summary>SpelSetIPAddress Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetIPAddress([In()] [MarshalAs(UnmanagedType.BStr)] string IPAddress, [In()] [MarshalAs(UnmanagedType.BStr)] string NetMask, [In()] [MarshalAs(UnmanagedType.I4)] int Port);
        
        /// <summary>SpelGetIPAddress Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, [MarshalAs(UnmanagedType.I4)] out int Port);
        
        /// <summary>SpelSaveCurrStatus Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSaveCurrStatus([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>SpelSetDate Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(32)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetDate([In()] [MarshalAs(UnmanagedType.Struct)] object strDateTime);
        
        /// <summary>SpelGetDate Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);
        
        /// <summary>SpelSetPassWord Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(34)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetPassWord([In()] [MarshalAs(UnmanagedType.I4)] int PassID, [In()] [MarshalAs(UnmanagedType.BStr)] string PassWord);
        
        /// <summary>SpelGetPassWord Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(35)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetPassWord([In()] [MarshalAs(UnmanagedType.I4)] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);
        
        /// <summary>SpelClearPassWord Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelClearPassWord([In()] [MarshalAs(UnmanagedType.I4)] int PassID);
        
        /// <summary>SpelGetMotorAmp Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMotorAmp([In()] [MarshalAs(UnmanagedType.I4)] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);
        
        /// <summary>SpelGetHWOptions Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetHWOptions([MarshalAs(UnmanagedType.I4)] out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);
        
        /// <summary>SpelGetFileInfomation Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(39)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetFileInfomation([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);
        
        /// <summary>SpelSetSWOptions Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetSWOptions([In()] [MarshalAs(UnmanagedType.I4)] int OptionNum, [In()] [MarshalAs(UnmanagedType.Struct)] object SwInfo);
        
        /// <summary>SpelGetSWOptions Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(41)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetSWOptions([MarshalAs(UnmanagedType.I4)] out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);
        
        /// <summary>SpelImportFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(42)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelImportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
        
        /// <summary>SpelExportFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(43)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelExportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>SpelForcedImportFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelForcedImportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
        
        /// <summary>SpelExportErrHistFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(45)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelExportErrHistFile([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>SpelGetIoConfigration Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetIoConfigration([In()] [MarshalAs(UnmanagedType.I4)] int HWOptionID, [In()] [MarshalAs(UnmanagedType.I4)] int BoardNo, [In()] [MarshalAs(UnmanagedType.I4)] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);
        
        /// <summary>SpelEnumRobotTypes Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(61)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelEnumRobotTypes([In()] [MarshalAs(UnmanagedType.I4)] int DUNo, [In()] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
        
        /// <summary>SpelSetManipulator Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(62)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetManipulator([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpName, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In()] [MarshalAs(UnmanagedType.I4)] int IgnoreAmp);
        
        /// <summary>SpelGetManipulator Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(63)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetManipulator([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, [MarshalAs(UnmanagedType.I4)] out int Type);
        
        /// <summary>SpelRemManipulator Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(64)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelRemManipulator([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo);
        
        /// <summary>SpelImportMTR Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(65)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelImportMTR([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>SpelExportMTR Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(66)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelExportMTR([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>SpelGetMnpNum Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(67)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMnpNum([MarshalAs(UnmanagedType.I4)] out int MnpNum);
        
        /// <summary>SpelSetPoseNum Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(68)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetPoseNum([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int PoseNo, [In()] [MarshalAs(UnmanagedType.I4)] int KeepPose);
        
        /// <summary>SpelGetPoseNum Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(69)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetPoseNum([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.I4)] out int PoseNo);
        
        /// <summary>SpelSetController Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(70)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetController([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);
        
        /// <summary>SpelGetController Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(71)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);
        
        /// <summary>SpelSetRemoteIn Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(72)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetRemoteIn([In()] [MarshalAs(UnmanagedType.Struct)] object In_No);
        
        /// <summary>SpelSetRemoteOut Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(73)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetRemoteOut([In()] [MarshalAs(UnmanagedType.Struct)] object Out_No);
        
        /// <summary>SpelGetRemoteIn Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(74)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);
        
        /// <summary>SpelGetRemoteOut Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(75)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);
        
        /// <summary>SpelGetRemoteInDef Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(76)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetRemoteInDef([In()] [MarshalAs(UnmanagedType.I4)] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);
        
        /// <summary>SpelGetRemoteOutDef Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(77)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetRemoteOutDef([In()] [MarshalAs(UnmanagedType.I4)] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);
        
        /// <summary>SpelLoadMpd Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(78)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelLoadMpd([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] [MarshalAs(UnmanagedType.I4)] int MnpNo);
        
        /// <summary>SpelSaveMpd Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(79)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSaveMpd([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, [In()] [MarshalAs(UnmanagedType.I4)] int MnpNo);
        
        /// <summary>SpelDoMCORG Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(80)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelDoMCORG([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object DoJoint);
        
        /// <summary>SpelDoCalib Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(81)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelDoCalib([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int JointFlg);
        
        /// <summary>SpelSetHOFS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(82)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetHOFS([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object JointPls);
        
        /// <summary>SpelGetHOFS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(83)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetHOFS([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
        
        /// <summary>SpelSetCalpls Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(84)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetCalpls([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object JointPls);
        
        /// <summary>SpelGetCalpls Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(85)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetCalpls([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);
        
        /// <summary>SpelSetJointExist Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(86)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetJointExist([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int JointFlg);
        
        /// <summary>SpelGetJointExist Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(87)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetJointExist([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.I4)] out int JointFlg);
        
        /// <summary>SpelResetEncoder Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(88)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelResetEncoder([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int JointFlg);
        
        /// <summary>SpelGetPreserveAmount Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(89)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetPreserveAmount([MarshalAs(UnmanagedType.I4)] out int pMaxSize, [MarshalAs(UnmanagedType.I4)] out int pUsedSize);
        
        /// <summary>SpelSetDisplayDev Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(90)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetDisplayDev([In()] [MarshalAs(UnmanagedType.I4)] int DispDev);
        
        /// <summary>SpelGetDisplayDev Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(91)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDisplayDev([MarshalAs(UnmanagedType.I4)] out int DispDev);
        
        /// <summary>SpelSetConsoleDev Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(92)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetConsoleDev([In()] [MarshalAs(UnmanagedType.I4)] int Console);
        
        /// <summary>SpelGetConsoleDev Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(93)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetConsoleDev([MarshalAs(UnmanagedType.I4)] out int Console);
        
        /// <summary>SpelSetLanguage Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(94)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetLanguage([In()] [MarshalAs(UnmanagedType.I4)] int LangID);
        
        /// <summary>SpelGetLanguage Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(95)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetLanguage([MarshalAs(UnmanagedType.I4)] out int LangID);
        
        /// <summary>SpelLoadCVS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(96)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelLoadCVS([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>SpelBackupSystem Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(97)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelBackupSystem([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>SpelRestoreSystem Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(98)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelRestoreSystem([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] [MarshalAs(UnmanagedType.I4)] int CheckFlg);
        
        /// <summary>SpelGetDefaultArch Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(110)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultArch([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);
        
        /// <summary>SpelGetDefaultWeigth Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(111)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultWeigth([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.R8)] out double Weight, [MarshalAs(UnmanagedType.R8)] out double Length);
        
        /// <summary>SpelGetDefaultXYLim Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(112)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultXYLim([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);
        
        /// <summary>SpelGetDefaultRange Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(113)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultRange([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);
        
        /// <summary>SpelGetDefaultHORDR Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(114)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultHORDR([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
        
        /// <summary>SpelGetDefaultMCORDR Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(115)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultMCORDR([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);
        
        /// <summary>SpelGetDefaultInertia Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(116)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultInertia([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.R8)] out double Inertia, [MarshalAs(UnmanagedType.R8)] out double Eccentric);
        
        /// <summary>SpelGetDefaultOrient Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(117)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultOrient([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.I4)] out int DefOrientFlg);
        
        /// <summary>SpelOpenProject Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(130)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelOpenProject();
        
        /// <summary>SpelCloseProject Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(131)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelCloseProject();
        
        /// <summary>SpelClearProject Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(132)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelClearProject();
        
        /// <summary>SpelGetProjectName Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(133)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);
        
        /// <summary>SpelIsProjectOpened Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(134)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelIsProjectOpened(out bool Opend);
        
        /// <summary>SpelRunRemote Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(140)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelRunRemote([In()] [MarshalAs(UnmanagedType.I4)] int RemoteNo);
        
        /// <summary>SpelPauseAll Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(141)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelPauseAll();
        
        /// <summary>SpelAbortAll Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(142)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelAbortAll();
        
        /// <summary>SpelContinue Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(143)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelContinue();
        
        /// <summary>SpelResetController Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(144)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelResetController([In()] [MarshalAs(UnmanagedType.I4)] int resetMethod);
        
        /// <summary>SpelEnableRemoteIO Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(145)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelEnableRemoteIO();
        
        /// <summary>SpelDisableRemoteIO Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(146)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelDisableRemoteIO();
        
        /// <summary>SpelSetOprMode Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(147)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetOprMode([In()] [MarshalAs(UnmanagedType.I4)] int Mode, [In()] [MarshalAs(UnmanagedType.BStr)] string PassWord);
        
        /// <summary>SpelGetOprMode Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(148)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetOprMode([MarshalAs(UnmanagedType.I4)] out int Mode);
        
        /// <summary>SpelSetSpeedFactor Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(149)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetSpeedFactor([In()] [MarshalAs(UnmanagedType.I4)] int SpeedFactor);
        
        /// <summary>SpelGetSpeedFactor Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(150)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetSpeedFactor([MarshalAs(UnmanagedType.I4)] out int SpeedFactor);
        
        /// <summary>SpelSetForcedLowPower Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(151)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetForcedLowPower(bool ForceLow);
        
        /// <summary>SpelGetForcedLowPower Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(152)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetForcedLowPower(out bool ForceLow);
        
        /// <summary>SpelHaltTask Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(160)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelHaltTask([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo);
        
        /// <summary>SpelStepintoTask Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(161)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelStepintoTask([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo);
        
        /// <summary>SpelWalkTask Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(162)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelWalkTask([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo);
        
        /// <summary>SpelResumeTask Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(163)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelResumeTask([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo);
        
        /// <summary>SpelAbortTask Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(164)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelAbortTask([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo);
        
        /// <summary>SpelStepoverTask Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(165)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelStepoverTask([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo);
        
        /// <summary>SpelResumeAll Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(166)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelResumeAll();
        
        /// <summary>SpelSetInputBuff Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(167)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetInputBuff([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.BStr)] string InText);
        
        /// <summary>SpelStartTask Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(168)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelStartTask([In()] [MarshalAs(UnmanagedType.BStr)] string Funcname);
        
        /// <summary>SpelSwitchBP Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(170)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSwitchBP([In()] [MarshalAs(UnmanagedType.I4)] int FuncID, [In()] [MarshalAs(UnmanagedType.I4)] int Line, [In()] [MarshalAs(UnmanagedType.I4)] int Switch);
        
        /// <summary>SpelResetBP Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(171)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelResetBP();
        
        /// <summary>SpelGetCmdReady Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(181)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetCmdReady([MarshalAs(UnmanagedType.I4)] out int Status);
        
        /// <summary>SpelGetLocalVar Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(182)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetLocalVar([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.I4)] int CallStackID, [In()] [MarshalAs(UnmanagedType.I4)] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        
        /// <summary>SpelSetLocalVar Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(183)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetLocalVar([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.I4)] int CallStackID, [In()] [MarshalAs(UnmanagedType.I4)] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        /// <summary>SpelGetGlbmodVar Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(184)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetGlbmodVar([In()] [MarshalAs(UnmanagedType.I4)] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        
        /// <summary>SpelSetGlbmodVar Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(185)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetGlbmodVar([In()] [MarshalAs(UnmanagedType.I4)] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        /// <summary>SpelGetPreserveVar Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(186)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetPreserveVar([In()] [MarshalAs(UnmanagedType.I4)] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);
        
        /// <summary>SpelSetPreserveVar Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(187)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetPreserveVar([In()] [MarshalAs(UnmanagedType.I4)] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);
        
        /// <summary>SpelGetIoOPort Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(188)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetIoOPort([In()] [MarshalAs(UnmanagedType.I4)] int BitNo, [MarshalAs(UnmanagedType.I4)] out int BitData);
        
        /// <summary>SpelGetIoBit Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(189)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetIoBit([In()] [MarshalAs(UnmanagedType.I4)] int BitNo, [MarshalAs(UnmanagedType.I4)] out int BitData);
        
        /// <summary>SpelSetIoBit Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(190)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetIoBit([In()] [MarshalAs(UnmanagedType.I4)] int BitNo, [In()] [MarshalAs(UnmanagedType.I4)] int BitData);
        
        /// <summary>SpelGetIoIN Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(191)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetIoIN([In()] [MarshalAs(UnmanagedType.I4)] int ByteNo, [In()] [MarshalAs(UnmanagedType.I4)] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>SpelGetIoOUT Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(192)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetIoOUT([In()] [MarshalAs(UnmanagedType.I4)] int ByteNo, [In()] [MarshalAs(UnmanagedType.I4)] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>SpelSetIoOUT Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(193)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetIoOUT([In()] [MarshalAs(UnmanagedType.I4)] int ByteNo, [In()] [MarshalAs(UnmanagedType.I4)] int ByteData);
        
        /// <summary>SpelGetIoINW Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(194)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetIoINW([In()] [MarshalAs(UnmanagedType.I4)] int WordNo, [In()] [MarshalAs(UnmanagedType.I4)] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>SpelGetIoOUTW Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(195)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetIoOUTW([In()] [MarshalAs(UnmanagedType.I4)] int WordNo, [In()] [MarshalAs(UnmanagedType.I4)] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>SpelSetIoOUTW Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(196)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetIoOUTW([In()] [MarshalAs(UnmanagedType.I4)] int WordNo, [In()] [MarshalAs(UnmanagedType.I4)] int WordData);
        
        /// <summary>SpelGetAllIo Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(197)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);
        
        /// <summary>SpelGetMemioNum Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(198)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMemioNum([MarshalAs(UnmanagedType.I4)] out int ByteNum);
        
        /// <summary>SpelGetMemioBit Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(199)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMemioBit([In()] [MarshalAs(UnmanagedType.I4)] int BitNo, [MarshalAs(UnmanagedType.I4)] out int BitData);
        
        /// <summary>SpelSetMemioBit Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(200)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetMemioBit([In()] [MarshalAs(UnmanagedType.I4)] int BitNo, [In()] [MarshalAs(UnmanagedType.I4)] int BitData);
        
        /// <summary>SpelGetMemioByte Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMemioByte([In()] [MarshalAs(UnmanagedType.I4)] int ByteNo, [In()] [MarshalAs(UnmanagedType.I4)] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>SpelSetMemioByte Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetMemioByte([In()] [MarshalAs(UnmanagedType.I4)] int ByteNo, [In()] [MarshalAs(UnmanagedType.I4)] int ByteData);
        
        /// <summary>SpelGetMemioWord Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMemioWord([In()] [MarshalAs(UnmanagedType.I4)] int WordNo, [In()] [MarshalAs(UnmanagedType.I4)] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);
        
        /// <summary>SpelSetMemioWord Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetMemioWord([In()] [MarshalAs(UnmanagedType.I4)] int WordNo, [In()] [MarshalAs(UnmanagedType.I4)] int WordData);
        
        /// <summary>SpelGetAllMemio Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);
        
        /// <summary>SpelGetAllTaskStates Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
        
        /// <summary>SpelGetTaskState Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetTaskState([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);
        
        /// <summary>SpelGetControllerState Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);
        
        /// <summary>SpelGetCallstack Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(209)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetCallstack([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);
        
        /// <summary>SpelGetErrMsg Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(210)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetErrMsg([In()] [MarshalAs(UnmanagedType.I4)] int ErrCode, [In()] [MarshalAs(UnmanagedType.I4)] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);
        
        /// <summary>SpelGetCurrPos Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetCurrPos([In()] [MarshalAs(UnmanagedType.I4)] int DispMode, [In()] [MarshalAs(UnmanagedType.I4)] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        
        /// <summary>SpelGetLocalVarInfo Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetLocalVarInfo([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.I4)] int CallStackID, [MarshalAs(UnmanagedType.I4)] out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        
        /// <summary>SpelGetGlbmodVarInfo Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetGlbmodVarInfo([MarshalAs(UnmanagedType.I4)] out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        
        /// <summary>SpelGetPreserveVarInfo Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(214)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetPreserveVarInfo([MarshalAs(UnmanagedType.I4)] out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);
        
        /// <summary>SpelSetAccessMnp Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(221)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetAccessMnp([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo);
        
        /// <summary>SpelGetAccessMnp Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(222)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetAccessMnp([MarshalAs(UnmanagedType.I4)] out int MnpNo);
        
        /// <summary>SpelSetSpeedLevel Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(223)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetSpeedLevel([In()] [MarshalAs(UnmanagedType.I4)] int SpeedLevel);
        
        /// <summary>SpelGetSpeedLevel Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(224)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetSpeedLevel([MarshalAs(UnmanagedType.I4)] out int SpeedLevel);
        
        /// <summary>SpelSetJogMode Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(225)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetJogMode([In()] [MarshalAs(UnmanagedType.I4)] int JogMode, [In()] [MarshalAs(UnmanagedType.I4)] int LocalNo);
        
        /// <summary>SpelGetJogMode Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(226)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetJogMode([MarshalAs(UnmanagedType.I4)] out int JogMode, [MarshalAs(UnmanagedType.I4)] out int LocalNo);
        
        /// <summary>SpelSetJogRate Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(227)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetJogRate([In()] [MarshalAs(UnmanagedType.Struct)] object JogRate);
        
        /// <summary>SpelGetJogRate Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(228)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
        
        /// <summary>SpelGetPoseData Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(229)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetPoseData([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);
        
        /// <summary>SpelContJog Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(232)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelContJog([In()] [MarshalAs(UnmanagedType.I4)] int DispMode, [In()] [MarshalAs(UnmanagedType.I4)] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        
        /// <summary>SpelAsyncMotion Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(233)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelAsyncMotion([In()] [MarshalAs(UnmanagedType.I4)] int CmdNo, [In()] [MarshalAs(UnmanagedType.BStr)] string Prm);
        
        /// <summary>SpelAbortAsyncMotion Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(234)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelAbortAsyncMotion();
        
        /// <summary>SpelSetJogRateGrp Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(235)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetJogRateGrp([In()] [MarshalAs(UnmanagedType.I4)] int JogGroup);
        
        /// <summary>SpelGetJogRateGrp Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(236)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetJogRateGrp([MarshalAs(UnmanagedType.I4)] out int JogGroup);
        
        /// <summary>SpelAsyncCmd Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(240)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelAsyncCmd([In()] [MarshalAs(UnmanagedType.BStr)] string Command);
        
        /// <summary>SpelAbortAsycCmd Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(241)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelAbortAsycCmd();
        
        /// <summary>MemsyncStart Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(250)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int MemsyncStart([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.I4)] int Size, [MarshalAs(UnmanagedType.I4)] out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);
        
        /// <summary>MemsyncStop Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(251)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int MemsyncStop([In()] [MarshalAs(UnmanagedType.I4)] int MemID);
        
        /// <summary>MemsyncExec Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(252)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int MemsyncExec([In()] [MarshalAs(UnmanagedType.I4)] int MemID, [In()] [MarshalAs(UnmanagedType.I4)] int Direction);
        
        /// <summary>SRCMC_GetOscVxDSetting Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(253)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SRCMC_GetOscVxDSetting([MarshalAs(UnmanagedType.I4)] out int Addr, [MarshalAs(UnmanagedType.I4)] out int Size, [MarshalAs(UnmanagedType.I4)] out int MaxMnp, [MarshalAs(UnmanagedType.I4)] out int MaxBox);
        
        /// <summary>SRCMC_SetOscVxDBuffer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(254)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SRCMC_SetOscVxDBuffer([In()] [MarshalAs(UnmanagedType.I4)] int BufferNo, [In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int SmplNum, [In()] [MarshalAs(UnmanagedType.I4)] int DataFlg, [In()] [MarshalAs(UnmanagedType.I4)] int TrigParam, [In()] [MarshalAs(UnmanagedType.R4)] float TrigLevel, [In()] [MarshalAs(UnmanagedType.I4)] int PreTrigSmplNumdwAddr);
        
        /// <summary>SRCMC_GetOscVxDBuffer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(255)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SRCMC_GetOscVxDBuffer([MarshalAs(UnmanagedType.I4)] out int BufferNo, [MarshalAs(UnmanagedType.I4)] out int BufferAddr, [MarshalAs(UnmanagedType.I4)] out int BufferBytes);
        
        /// <summary>SRCMC_ReleaseOscVxDBuffer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(256)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SRCMC_ReleaseOscVxDBuffer([In()] [MarshalAs(UnmanagedType.I4)] int BufferNo);
        
        /// <summary>SRCMC_CheckOscVxDBuffer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(257)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SRCMC_CheckOscVxDBuffer([In()] [MarshalAs(UnmanagedType.I4)] int BufferNo, [MarshalAs(UnmanagedType.I4)] out int Status, [MarshalAs(UnmanagedType.I4)] out int DataNum, [MarshalAs(UnmanagedType.I4)] out int Misc);
        
        /// <summary>SRCMC_CancelOscVxDBuffer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(258)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SRCMC_CancelOscVxDBuffer([In()] [MarshalAs(UnmanagedType.I4)] int BufferNo);
        
        /// <summary>SpelLongTimeCmd Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(259)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelLongTimeCmd([In()] [MarshalAs(UnmanagedType.I4)] int dwMnpID, [In()] [MarshalAs(UnmanagedType.I4)] int dwBuffNo, [In()] [MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);
        
        /// <summary>SpelSetErrmsgFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(260)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetErrmsgFile([In()] [MarshalAs(UnmanagedType.I4)] int LangID, [In()] [MarshalAs(UnmanagedType.BStr)] string filePath);
        
        /// <summary>SpelSetUsbSpeed Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(261)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetUsbSpeed([In()] [MarshalAs(UnmanagedType.I4)] int UsbSpeed);
        
        /// <summary>SpelGetUsbSpeed Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(262)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetUsbSpeed([MarshalAs(UnmanagedType.I4)] out int UsbSpeed);
        
        /// <summary>SpelGetDefaultJogRate Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(263)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);
        
        /// <summary>SpelEnableOP Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(264)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelEnableOP();
        
        /// <summary>SpelDisableOP Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(265)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelDisableOP();
        
        /// <summary>SpelGetRunningTaskStates Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(266)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetRunningTaskStates([MarshalAs(UnmanagedType.I4)] out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);
        
        /// <summary>SpelGetFieldbusInfo Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(267)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetFieldbusInfo([In()] [MarshalAs(UnmanagedType.I4)] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);
        
        /// <summary>SpelEnumFiles Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(268)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelEnumFiles([In()] [MarshalAs(UnmanagedType.BStr)] string Folder, [In()] [MarshalAs(UnmanagedType.BStr)] string Filter, [MarshalAs(UnmanagedType.I4)] out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
        
        /// <summary>SpelEnumDirs Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(269)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelEnumDirs([In()] [MarshalAs(UnmanagedType.BStr)] string Folder, [MarshalAs(UnmanagedType.I4)] out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);
        
        /// <summary>SpelInstall Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(270)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelInstall([In()] [MarshalAs(UnmanagedType.I4)] int Type, [In()] [MarshalAs(UnmanagedType.BStr)] string DataFolder, [MarshalAs(UnmanagedType.I4)] out int Effect);
        
        /// <summary>SpelSetSCSmode Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(271)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetSCSmode([In()] [MarshalAs(UnmanagedType.I4)] int saveMode);
        
        /// <summary>SpelGetSCSmode Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(272)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetSCSmode([MarshalAs(UnmanagedType.I4)] out int saveMode);
        
        /// <summary>SetEnableTrace Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(273)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SetEnableTrace([In()] bool Enable);
        
        /// <summary>GetEnableTrace Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(274)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetEnableTrace(out bool Enable);
        
        /// <summary>SpelGetPreserveUsage Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(275)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetPreserveUsage([MarshalAs(UnmanagedType.I4)] out int maxArea, [MarshalAs(UnmanagedType.I4)] out int usage);
        
        /// <summary>SpelSetGatewayAddress Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(276)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetGatewayAddress([In()] [MarshalAs(UnmanagedType.BStr)] string IPAddress);
        
        /// <summary>SpelGetGatewayAddress Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(277)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);
        
        /// <summary>SpelDeleteFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(278)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelDeleteFile([In()] [MarshalAs(UnmanagedType.BStr)] string PathName);
        
        /// <summary>OPSetup Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(279)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int OPSetup([In()] [MarshalAs(UnmanagedType.BStr)] string SrcFolder);
        
        /// <summary>SpelGetParserVer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(280)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetParserVer([MarshalAs(UnmanagedType.I4)] out int lVersion);
        
        /// <summary>SpelSetEtherNetIP Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(300)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetEtherNetIP([In()] [MarshalAs(UnmanagedType.Struct)] object Setting);
        
        /// <summary>SpelGetEtherNetIP Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);
        
        /// <summary>SpelGetCurrPntFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetCurrPntFile([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);
        
        /// <summary>SpelSetController2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetController2([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);
        
        /// <summary>SpelGetController2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);
        
        /// <summary>SpelGetAllTaskStates2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>SpelGetTaskState2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(311)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetTaskState2([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>SpelGetRunningTaskStates2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(312)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetRunningTaskStates2([MarshalAs(UnmanagedType.I4)] out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>SpelEnableEtherConsole Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(320)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelEnableEtherConsole();
        
        /// <summary>SpelDisableEtherConsole Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(321)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelDisableEtherConsole();
        
        /// <summary>SpelGetCurrPos2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(322)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetCurrPos2([In()] [MarshalAs(UnmanagedType.I4)] int DispMode, [In()] [MarshalAs(UnmanagedType.I4)] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        
        /// <summary>SpelContJog2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(323)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelContJog2([In()] [MarshalAs(UnmanagedType.I4)] int DispMode, [In()] [MarshalAs(UnmanagedType.I4)] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);
        
        /// <summary>SpelClearProject2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(330)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelClearProject2([In()] [MarshalAs(UnmanagedType.I4)] int Clearflg);
        
        /// <summary>SpelConnectETH2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(340)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelConnectETH2([In()] [MarshalAs(UnmanagedType.BStr)] string Address, [In()] [MarshalAs(UnmanagedType.I4)] int TimeOut, [In()] [MarshalAs(UnmanagedType.I4)] int ShareMode, [In()] [MarshalAs(UnmanagedType.I4)] int EventFlgs, [In()] [MarshalAs(UnmanagedType.I4)] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>SpelConnectUSB2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(341)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelConnectUSB2([In()] [MarshalAs(UnmanagedType.I4)] int TimeOut, [In()] [MarshalAs(UnmanagedType.I4)] int ShareMode, [In()] [MarshalAs(UnmanagedType.I4)] int EventFlgs, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>SpelDisconnect2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(342)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SpelDisconnect2();
        
        /// <summary>SpelResetVirtualController Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(343)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelResetVirtualController();
        
        /// <summary>SpelSetController3 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(344)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetController3([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);
        
        /// <summary>SpelGetController3 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(345)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetController3([MarshalAs(UnmanagedType.Struct)] out object Flags);
        
        /// <summary>SpelSetVirtualController Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(346)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetVirtualController([In()] [MarshalAs(UnmanagedType.Struct)] object Setting);
        
        /// <summary>SpelGetVirtualController Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(347)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetVirtualController([MarshalAs(UnmanagedType.Struct)] out object Setting);
        
        /// <summary>SpelUpdateUserManipulatorName Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelUpdateUserManipulatorName([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpName);
        
        /// <summary>SpelUpdateManipulatorSirialNo Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelUpdateManipulatorSirialNo([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpSirialNo);
        
        /// <summary>SpelGetManipulator2 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetManipulator2([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);
        
        /// <summary>SpelSetProfiNetS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(351)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetProfiNetS([In()] [MarshalAs(UnmanagedType.I4)] int BoardNo, [In()] [MarshalAs(UnmanagedType.Struct)] object Setting);
        
        /// <summary>SpelGetProfiNetS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(352)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetProfiNetS([In()] [MarshalAs(UnmanagedType.I4)] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object Setting);
        
        /// <summary>SpelSetSimulator Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetSimulator([In()] [MarshalAs(UnmanagedType.I4)] int UseFlag);
        
        /// <summary>SpelGetSimulator Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(354)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetSimulator([MarshalAs(UnmanagedType.I4)] out int UseFlag);
        
        /// <summary>SpelGetMinimumSimulatorVer Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetMinimumSimulatorVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        
        /// <summary>SpelSimGetToolValue Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(360)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetToolValue([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int ToolNo, [MarshalAs(UnmanagedType.Struct)] out object ToolValue);
        
        /// <summary>SpelSimGetLocalValue Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(361)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetLocalValue([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object LocalValue);
        
        /// <summary>SpelSimGetBoxValue Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(362)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetBoxValue([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int BoxNo, [MarshalAs(UnmanagedType.Struct)] out object BoxValue);
        
        /// <summary>SpelSimGetPlaneValue Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(363)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetPlaneValue([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int PlaneNo, [MarshalAs(UnmanagedType.Struct)] out object PlaneValue);
        
        /// <summary>SpelSimGetCurrentTool Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(364)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetCurrentTool([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.I4)] out int ToolNo);
        
        /// <summary>SpelSimGetCurrentLocal Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(365)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetCurrentLocal([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.I4)] out int LocalNo);
        
        /// <summary>SpelSimGetPalletValue Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(366)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetPalletValue([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int PalletNo, [MarshalAs(UnmanagedType.Struct)] out object PalletValue);
        
        /// <summary>SpelSimGetPalletPoint Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(367)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetPalletPoint([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int PalletNo, [In()] [MarshalAs(UnmanagedType.I4)] int StartX, [In()] [MarshalAs(UnmanagedType.I4)] int StartY, [In()] [MarshalAs(UnmanagedType.I4)] int PoseNum, [MarshalAs(UnmanagedType.Struct)] out object PoseData);
        
        /// <summary>SpelSimSetPalletValue Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(368)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimSetPalletValue([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int PalletNo, [In()] [MarshalAs(UnmanagedType.I4)] int PalletVisible);
        
        /// <summary>SpelSimSetJointValue Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(370)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimSetJointValue([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object JntValue);
        
        /// <summary>SpelSimSetCollisionDetection Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(371)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimSetCollisionDetection([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.I4)] int JointNo);
        
        /// <summary>SpelSimResetTaktTime Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(372)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimResetTaktTime();
        
        /// <summary>SpelSimSetPlaybackFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(373)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimSetPlaybackFile([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>SpelSimResetPlaybackFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(374)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimResetPlaybackFile();
        
        /// <summary>SpelSimSetPlaybackRecord Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(375)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimSetPlaybackRecord([In()] [MarshalAs(UnmanagedType.I4)] int RecordMode);
        
        /// <summary>SpelSimGetPlaybackRecord Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(376)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetPlaybackRecord([MarshalAs(UnmanagedType.I4)] out int RecordMode);
        
        /// <summary>SpelSimCreateBackupFile Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(377)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimCreateBackupFile([In()] [MarshalAs(UnmanagedType.BStr)] string filePath, [In()] [MarshalAs(UnmanagedType.Struct)] object BuckupInfo, [In()] [MarshalAs(UnmanagedType.Struct)] object PrjFile, [In()] [MarshalAs(UnmanagedType.Struct)] object PcFile);
        
        /// <summary>SpelImportLynxOS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(380)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelImportLynxOS([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>SpelExportLynxOS Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(381)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelExportLynxOS([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>SpelImportLynxMTR Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(382)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelImportLynxMTR([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>SpelExportLynxMTR Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(383)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelExportLynxMTR([In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>SpelGetControllerType Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(384)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetControllerType([MarshalAs(UnmanagedType.I4)] out int CtrlType);
        
        /// <summary>SpelSCSocket Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(400)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCSocket([In()] [MarshalAs(UnmanagedType.I4)] int scAddrFamily, [In()] [MarshalAs(UnmanagedType.I4)] int scType, [In()] [MarshalAs(UnmanagedType.I4)] int scProtocol, [MarshalAs(UnmanagedType.I4)] out int scHandle);
        
        /// <summary>SpelSCConnect Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(401)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCConnect([In()] [MarshalAs(UnmanagedType.I4)] int scHandle, [In()] [MarshalAs(UnmanagedType.BStr)] string scAddress, [In()] [MarshalAs(UnmanagedType.I4)] int scPortNo);
        
        /// <summary>SpelSCClose Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(402)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCClose([In()] [MarshalAs(UnmanagedType.I4)] int scHandle);
        
        /// <summary>SpelSCIsConnected Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(403)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCIsConnected([In()] [MarshalAs(UnmanagedType.I4)] int scHandle, out bool scConnected);
        
        /// <summary>SpelSCSetSendTimeout Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(404)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCSetSendTimeout([In()] [MarshalAs(UnmanagedType.I4)] int scHandle, [In()] [MarshalAs(UnmanagedType.I4)] int scTimeOut);
        
        /// <summary>SpelSCSetRecvTimeout Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(405)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCSetRecvTimeout([In()] [MarshalAs(UnmanagedType.I4)] int scHandle, [In()] [MarshalAs(UnmanagedType.I4)] int scTimeOut);
        
        /// <summary>SpelSCSetSendBufferSize Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(406)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCSetSendBufferSize([In()] [MarshalAs(UnmanagedType.I4)] int scHandle, [In()] [MarshalAs(UnmanagedType.I4)] int scSize);
        
        /// <summary>SpelSCSetRecvBufferSize Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(407)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCSetRecvBufferSize([In()] [MarshalAs(UnmanagedType.I4)] int scHandle, [In()] [MarshalAs(UnmanagedType.I4)] int scSize);
        
        /// <summary>SpelSCSend Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(408)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCSend([In()] [MarshalAs(UnmanagedType.I4)] int scHandle, [In()] [MarshalAs(UnmanagedType.I4)] int scFlags, [In()] [MarshalAs(UnmanagedType.I4)] int scSize, [In()] [MarshalAs(UnmanagedType.Struct)] object scData);
        
        /// <summary>SpelSCReceive Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(409)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCReceive([In()] [MarshalAs(UnmanagedType.I4)] int scHandle, [In()] [MarshalAs(UnmanagedType.I4)] int scFlags, [In()] [MarshalAs(UnmanagedType.I4)] int scSize, [In()] [MarshalAs(UnmanagedType.I4)] int scOffset, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object scData, [MarshalAs(UnmanagedType.I4)] out int scBytesRecvd);
        
        /// <summary>SpelSCInit Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(410)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCInit();
        
        /// <summary>SpelSCTerminate Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(411)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSCTerminate();
        
        /// <summary>SpelEnableComConsole Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(420)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelEnableComConsole();
        
        /// <summary>SpelDisableComConsole Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(421)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelDisableComConsole();
        
        /// <summary>SpelGetAllTaskStates3 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(430)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetAllTaskStates3([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>SpelGetTaskState3 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(431)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetTaskState3([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>SpelGetRunningTaskStates3 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(432)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetRunningTaskStates3([MarshalAs(UnmanagedType.I4)] out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
        
        /// <summary>SpelStartGUITask Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(450)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelStartGUITask([In()] [MarshalAs(UnmanagedType.I4)] int GUIFuncID, [In()] [MarshalAs(UnmanagedType.BStr)] string Funcname, [In()] [MarshalAs(UnmanagedType.BStr)] string Params, [In()] [MarshalAs(UnmanagedType.I4)] int TaskType);
        
        /// <summary>SpelGGetComplete Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(451)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGGetComplete([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.BStr)] string Data, [In()] [MarshalAs(UnmanagedType.I4)] int ErrCode);
        
        /// <summary>SpelGSetComplete Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(452)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGSetComplete([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.I4)] int ErrCode);
        
        /// <summary>SpelGShowComplete Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(453)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGShowComplete([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.BStr)] string FormName, [In()] [MarshalAs(UnmanagedType.I4)] int ErrCode);
        
        /// <summary>SpelFormClosed Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(454)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelFormClosed([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.BStr)] string FormName, [In()] [MarshalAs(UnmanagedType.I4)] int Result, [In()] [MarshalAs(UnmanagedType.I4)] int ErrCode);
        
        /// <summary>SpelMsgBoxComplete Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(455)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelMsgBoxComplete([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.I4)] int Result, [In()] [MarshalAs(UnmanagedType.I4)] int ErrCode);
        
        /// <summary>SpelInputBoxComplete Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(456)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelInputBoxComplete([In()] [MarshalAs(UnmanagedType.I4)] int TaskNo, [In()] [MarshalAs(UnmanagedType.BStr)] string Data, [In()] [MarshalAs(UnmanagedType.I4)] int ErrCode);
        
        /// <summary>SpelSimEnumRobotTypes Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(470)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimEnumRobotTypes([In()] [MarshalAs(UnmanagedType.BStr)] string RomFolderPath, [In()] [MarshalAs(UnmanagedType.I4)] int DUNo, [In()] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);
        
        /// <summary>SpelSimGetManipulator Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(471)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetManipulator([In()] [MarshalAs(UnmanagedType.BStr)] string SystemFolderPath, [In()] [MarshalAs(UnmanagedType.I4)] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object MnpData);
        
        /// <summary>SpelSimGetMnpNum Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(472)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetMnpNum([In()] [MarshalAs(UnmanagedType.BStr)] string CffolderPath, [MarshalAs(UnmanagedType.I4)] out int MnpNum);
        
        /// <summary>SpelSimGetController Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(473)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSimGetController([In()] [MarshalAs(UnmanagedType.BStr)] string CffolderPath, [MarshalAs(UnmanagedType.Struct)] out object Flags);
        
        /// <summary>SpelSetController4 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(480)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelSetController4([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);
        
        /// <summary>SpelGetController4 Method</summary>
        [TypeLibFunc(((short)(64)))]
        [DispId(481)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.I4)]
        int SpelGetController4([MarshalAs(UnmanagedType.Struct)] out object Flags);
    }
}
