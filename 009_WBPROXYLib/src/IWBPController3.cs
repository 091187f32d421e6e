/*
 * Declares the managed side of a COM dispatch interface whose members, judged by their signatures,
 * connect over Ethernet or USB, move files and backups, read and write settings, run and debug
 * tasks, read and write I/O and memory I/O, jog, and fill sampling buffers. No member has a body:
 * each call goes through the runtime's COM interop layer to the object that implements the
 * interface, and the attributes tell the marshaler how to lay out every argument. Strings cross as
 * BSTRs and object parameters as VARIANTs, and most data comes back through out parameters beside
 * an int result. Nothing in the declarations ties calls to one another, so any required order,
 * such as connecting first, rests with the implementing component.
 */
namespace WBPROXYLib {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is the interface identifier the runtime passes to QueryInterface when code casts a
    /// COM object to this type, so it must match the registered interface exactly; a mismatch makes
    /// that cast throw InvalidCastException. ComImport marks the type as defined in COM rather than
    /// in .NET. With no InterfaceType attribute the runtime treats it as dual. TypeLibType 4176 is
    /// the sum of the Dispatchable, Dual and Hidden flags (4096 + 64 + 16). The runtime assigns
    /// vtable slots in declaration order, so members must not be reordered, inserted between others
    /// or removed.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("4F1D5220-5D5A-4C51-850C-E2A4E539D9DE")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4176)))]
    public interface IWBPController3 : WBPROXYLib.IWBPController2 {
        
        /// <summary>
        /// DispId 1 is the IDispatch identifier late-bound callers use to reach this property, and
        /// it is repeated on the getter. Changing it breaks those callers even when early-bound
        /// calls still work. Any new member needs a DispId that no other member here uses. The
        /// property is read-only because only a getter is declared. Its BSTR result is copied into
        /// a managed string and freed by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        string Address {
            // TypeLibFunc 64 is the Hidden flag, which keeps the member out of type-library
            // browsers without blocking calls. Every getter and method in this interface carries
            // it.
            [System.Runtime.InteropServices.DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            get;
        }
        
        /// <summary>
        /// The connection state comes back as an int rather than a bool, so callers compare
        /// numbers; which values the component returns is not declared here.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        int IsConnected {
            [System.Runtime.InteropServices.DispId(2)]
            [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
            get;
        }

        /// <summary>
        /// None of the methods is marked PreserveSig, so a failing HRESULT surfaces as a
        /// COMException, and the int the C# signature returns is the method's retval. That int is
        /// the call's own result, separate from the HRESULT. The Address parameter here is
        /// unrelated to the Address property above. Address, TimeOut, ShareMode and PortNo go in;
        /// ControllerName and MacAddress come back as BSTRs that the marshaler turns into managed
        /// strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelConnectETH([In()] [MarshalAs(UnmanagedType.BStr)] string Address, [In()] int TimeOut, [In()] int ShareMode, [In()] int PortNo, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);

        /// <summary>
        /// The USB form takes the same TimeOut and ShareMode and returns the same two strings as
        /// SpelConnectETH, but it has no address or port, so callers can handle both results the
        /// same way.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelConnectUSB([In()] int TimeOut, [In()] int ShareMode, [MarshalAs(UnmanagedType.BStr)] out string ControllerName, [MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        

        /// <summary>
        /// Being void, this method has no retval; the only failure signal a caller can observe is a
        /// COMException raised from a failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        void SpelDisconnect();

        /// <summary>
        /// Only a source path crosses the boundary. The int is the only result, so callers must
        /// check it to learn the outcome.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelImportOS([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);
        
        /// <summary>
        /// This is the mirror of SpelImportOS: one destination path goes in and an int comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelExportOS([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// The version text arrives through the out BSTR while the int is returned separately. Both
        /// values are needed to tell a good read from a bad one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetControllerVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        
        /// <summary>
        /// Same shape as SpelGetControllerVer, with its own DispId, so the two version reads can be
        /// compared string to string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetMinimumGuiVer([MarshalAs(UnmanagedType.BStr)] out string Version);
        
        /// <summary>
        /// What this setter takes as an input BSTR, SpelGetControllerName returns as an out BSTR,
        /// so a value can be written and read back for comparison.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetControllerName([In()] [MarshalAs(UnmanagedType.BStr)] string ControllerName);
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetControllerName([MarshalAs(UnmanagedType.BStr)] out string ControllerName);
        
        /// <summary>
        /// Like the ControllerName and MacAddress outputs of the connect calls, the MAC address
        /// comes back as text, not as bytes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetMacAddress([MarshalAs(UnmanagedType.BStr)] out string MacAddress);
        
        /// <summary>
        /// This setter pairs with SpelGetSerialNo below: string in here, string out there.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetSerialNo([In()] [MarshalAs(UnmanagedType.BStr)] string SerialNo);
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetSerialNo([MarshalAs(UnmanagedType.BStr)] out string SerialNo);
        
        /// <summary>
        /// IPAddress and NetMask cross as strings and Port as an int. SpelGetIPAddress returns the
        /// same three values in the same order, so a write can be checked by reading back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetIPAddress([In()] [MarshalAs(UnmanagedType.BStr)] string IPAddress, [In()] [MarshalAs(UnmanagedType.BStr)] string NetMask, [In()] int Port);
        
        /// <summary>
        /// All three values are out parameters. The marshaler fills them only from what the
        /// component returns.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetIPAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress, [MarshalAs(UnmanagedType.BStr)] out string NetMask, out int Port);

        /// <summary>
        /// Only a destination path goes in; the method returns no data beyond the int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSaveCurrStatus([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT whose type follows the managed
        /// value. For example, a DateTime becomes VT_DATE and a string becomes VT_BSTR. Which of
        /// these the component accepts is not stated in this declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetDate([In()] [MarshalAs(UnmanagedType.Struct)] object strDateTime);

        /// <summary>
        /// The returned VARIANT is converted to whatever managed type matches its contents, so a
        /// caller must check the runtime type of strDateTime before casting it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDate([MarshalAs(UnmanagedType.Struct)] out object strDateTime);
        
        /// <summary>
        /// PassID selects which password entry the call acts on. The same int key is used by
        /// SpelGetPassWord and SpelClearPassWord.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetPassWord([In()] int PassID, [In()] [MarshalAs(UnmanagedType.BStr)] string PassWord);

        /// <summary>
        /// The password comes back as a managed string copied from the returned BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetPassWord([In()] int PassID, [MarshalAs(UnmanagedType.BStr)] out string PassWord);

        /// <summary>
        /// Only the PassID crosses the boundary; no text is needed to clear an entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelClearPassWord([In()] int PassID);

        /// <summary>
        /// DUNo selects the unit. AmpID returns as a VARIANT; if it holds a SAFEARRAY, the
        /// marshaler turns it into a managed array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetMotorAmp([In()] int DUNo, [MarshalAs(UnmanagedType.Struct)] out object AmpID);
        
        /// <summary>
        /// The count comes back as a plain int beside the VARIANT, so a caller can read OptionNum
        /// without first unpacking SlotInfo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetHWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SlotInfo);
        
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetFileInfomation([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [MarshalAs(UnmanagedType.Struct)] out object stFileInfo);
        
        /// <summary>
        /// This setter takes the same two values, in the same shapes, that SpelGetSWOptions
        /// returns, so a read result can be passed straight back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetSWOptions([In()] int OptionNum, [In()] [MarshalAs(UnmanagedType.Struct)] object SwInfo);
        
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetSWOptions(out int OptionNum, [MarshalAs(UnmanagedType.Struct)] out object SwInfo);

        /// <summary>
        /// MustRestart is a bool with no MarshalAs, which COM interop marshals as a VARIANT_BOOL. A
        /// returned 0 becomes false and any nonzero value becomes true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelImportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
        
        /// <summary>
        /// Both paths are inputs. Unlike the import calls, there is no MustRestart output.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelExportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// The signature is identical to SpelImportFile; only the DispId (44) and the vtable slot
        /// tell the two apart, so a late-bound caller must use the right number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelForcedImportFile([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, out bool MustRestart);

        /// <summary>
        /// Takes just a destination path and returns the int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelExportErrHistFile([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);
        
        /// <summary>
        /// Three ints narrow the query (HWOptionID, BoardNo, IoInfoType) and the result arrives as
        /// one VARIANT whose layout this declaration does not fix.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetIoConfigration([In()] int HWOptionID, [In()] int BoardNo, [In()] int IoInfoType, [MarshalAs(UnmanagedType.Struct)] out object IoInfo);
        
        /// <summary>
        /// IgnoreAmp here is a bool and so crosses as a VARIANT_BOOL. In SpelSetManipulator the
        /// parameter of the same name is an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelEnumRobotTypes([In()] int DUNo, [In()] bool IgnoreAmp, [MarshalAs(UnmanagedType.Struct)] out object MnpInfo);

        /// <summary>
        /// IgnoreAmp is declared as an int here, so callers pass an integer rather than true or
        /// false. The three strings cross as BSTRs in the order model, name, then MnpSirialNo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(62)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetManipulator([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpModelName, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpName, [In()] [MarshalAs(UnmanagedType.BStr)] string MnpSirialNo, [In()] int IgnoreAmp);

        /// <summary>
        /// This getter returns the same three strings as SpelSetManipulator, plus a Type it never
        /// takes in, and it does not return IgnoreAmp. Set and get are therefore not exact mirrors.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetManipulator([In()] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string MnpModelName, [MarshalAs(UnmanagedType.BStr)] out string MnpName, [MarshalAs(UnmanagedType.BStr)] out string MnpSirialNo, out int Type);

        /// <summary>
        /// The only input is MnpNo, the same int key that SpelSetManipulator and SpelGetManipulator
        /// use.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelRemManipulator([In()] int MnpNo);

        /// <summary>
        /// Import takes only a path; any manipulator it affects is not chosen by this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelImportMTR([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);

        /// <summary>
        /// Export takes MnpNo before the path. The Mpd calls below take the path first, but because
        /// the types differ the compiler rejects a swapped call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(66)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelExportMTR([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// The count comes back through the out parameter, not through the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetMnpNum(out int MnpNum);

        /// <summary>
        /// KeepPose is an input the getter never returns; SpelGetPoseNum gives back only PoseNo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(68)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetPoseNum([In()] int MnpNo, [In()] int PoseNo, [In()] int KeepPose);

        [System.Runtime.InteropServices.DispIdAttribute(69)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetPoseNum([In()] int MnpNo, out int PoseNo);

        /// <summary>
        /// Flags crosses as a VARIANT, so its layout depends on the managed value passed.
        /// SpelGetController returns the same kind of VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(70)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetController([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);

        [System.Runtime.InteropServices.DispIdAttribute(71)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetController([MarshalAs(UnmanagedType.Struct)] out object Flags);

        /// <summary>
        /// The setters for remote inputs and outputs each take one VARIANT; the four getters return
        /// one each. In_No and Out_No carry whole values, not single indexes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetRemoteIn([In()] [MarshalAs(UnmanagedType.Struct)] object In_No);

        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetRemoteOut([In()] [MarshalAs(UnmanagedType.Struct)] object Out_No);

        [System.Runtime.InteropServices.DispIdAttribute(74)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetRemoteIn([MarshalAs(UnmanagedType.Struct)] out object In_No);

        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetRemoteOut([MarshalAs(UnmanagedType.Struct)] out object Out_No);

        /// <summary>
        /// RemoteDefID picks which definition to read. These two Def getters have no matching
        /// setters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetRemoteInDef([In()] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object In_No);

        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetRemoteOutDef([In()] int RemoteDefID, [MarshalAs(UnmanagedType.Struct)] out object Out_No);

        /// <summary>
        /// MnpNo selects the target of the load, and SpelSaveMpd takes the same pair of arguments
        /// in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelLoadMpd([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] int MnpNo);

        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSaveMpd([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName, [In()] int MnpNo);

        /// <summary>
        /// DoJoint crosses as a VARIANT, while SpelDoCalib and SpelResetEncoder pass their joint
        /// selection as a plain int JointFlg.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelDoMCORG([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object DoJoint);

        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelDoCalib([In()] int MnpNo, [In()] int JointFlg);

        /// <summary>
        /// HOFS and Calpls each have a setter taking a VARIANT JointPls and a getter returning one.
        /// A value read can therefore be written back unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetHOFS([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object JointPls);

        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetHOFS([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

        [System.Runtime.InteropServices.DispIdAttribute(84)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetCalpls([In()] int MnpNo, [In()] [MarshalAs(UnmanagedType.Struct)] object JointPls);

        [System.Runtime.InteropServices.DispIdAttribute(85)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetCalpls([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object JointPls);

        /// <summary>
        /// JointFlg is an int both ways: the setter takes it and SpelGetJointExist returns it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetJointExist([In()] int MnpNo, [In()] int JointFlg);

        [System.Runtime.InteropServices.DispIdAttribute(87)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetJointExist([In()] int MnpNo, out int JointFlg);

        [System.Runtime.InteropServices.DispIdAttribute(88)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelResetEncoder([In()] int MnpNo, [In()] int JointFlg);

        /// <summary>
        /// Two separate out ints are returned. SpelGetPreserveUsage at DispId 275 has the same
        /// shape.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);

        /// <summary>
        /// Display device, console device and language each follow the same pattern: a setter
        /// taking one int and a getter returning one int through an out parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(90)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetDisplayDev([In()] int DispDev);

        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDisplayDev(out int DispDev);

        [System.Runtime.InteropServices.DispIdAttribute(92)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetConsoleDev([In()] int Console);

        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetConsoleDev(out int Console);

        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetLanguage([In()] int LangID);

        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetLanguage(out int LangID);

        /// <summary>
        /// Like the other load and import calls, this takes only a source path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelLoadCVS([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName);

        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelBackupSystem([In()] [MarshalAs(UnmanagedType.BStr)] string ToPathName);

        /// <summary>
        /// CheckFlg is the only option the restore takes, besides the source path that
        /// SpelBackupSystem writes to as its ToPathName.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelRestoreSystem([In()] [MarshalAs(UnmanagedType.BStr)] string FromPathName, [In()] int CheckFlg);

        /// <summary>
        /// Each GetDefault call takes MnpNo. Most return a VARIANT; weight and inertia come back as
        /// two 8-byte doubles and orient as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultArch([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Flg);

        /// <summary>
        /// Weight and Length are out doubles, so they arrive with full double precision rather than
        /// as text.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultWeigth([In()] int MnpNo, out double Weight, out double Length);

        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultXYLim([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Axis);
        
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultRange([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Range);

        [System.Runtime.InteropServices.DispIdAttribute(114)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultHORDR([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultMCORDR([In()] int MnpNo, [MarshalAs(UnmanagedType.Struct)] out object Step);

        /// <summary>
        /// Inertia and Eccentric are returned as doubles, in the same shape as the weight call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultInertia([In()] int MnpNo, out double Inertia, out double Eccentric);

        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultOrient([In()] int MnpNo, out int DefOrientFlg);

        /// <summary>
        /// The open, close and clear project calls take no arguments, so whatever they act on is
        /// held by the component, not passed in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(130)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelOpenProject();

        [System.Runtime.InteropServices.DispIdAttribute(131)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelCloseProject();

        [System.Runtime.InteropServices.DispIdAttribute(132)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelClearProject();

        /// <summary>
        /// Both outputs are BSTRs, including GUID, which therefore reaches the caller as text and
        /// not as a System.Guid.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(133)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetProjectName([MarshalAs(UnmanagedType.BStr)] out string ProjectName, [MarshalAs(UnmanagedType.BStr)] out string GUID);

        /// <summary>
        /// Opend is a bool marshaled as VARIANT_BOOL, so a returned nonzero value reads as true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(134)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelIsProjectOpened(out bool Opend);

        /// <summary>
        /// RemoteNo selects what to run. The all-task calls that follow take no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(140)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelRunRemote([In()] int RemoteNo);

        [System.Runtime.InteropServices.DispIdAttribute(141)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelPauseAll();

        [System.Runtime.InteropServices.DispIdAttribute(142)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelAbortAll();

        [System.Runtime.InteropServices.DispIdAttribute(143)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelContinue();

        /// <summary>
        /// resetMethod is the only parameter; its accepted values are not declared here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(144)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelResetController([In()] int resetMethod);

        [System.Runtime.InteropServices.DispIdAttribute(145)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelEnableRemoteIO();

        [System.Runtime.InteropServices.DispIdAttribute(146)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelDisableRemoteIO();

        /// <summary>
        /// The mode change takes a password alongside Mode, but SpelGetOprMode returns only the
        /// mode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(147)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetOprMode([In()] int Mode, [In()] [MarshalAs(UnmanagedType.BStr)] string PassWord);

        [System.Runtime.InteropServices.DispIdAttribute(148)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetOprMode(out int Mode);

        /// <summary>
        /// SpeedFactor crosses as an int in both directions, and SpelGetSpeedFactor returns it
        /// unchanged in type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(149)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetSpeedFactor([In()] int SpeedFactor);

        [System.Runtime.InteropServices.DispIdAttribute(150)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetSpeedFactor(out int SpeedFactor);

        /// <summary>
        /// ForceLow has no In attribute, but as a by-value parameter it is input only. Like the
        /// other bools it crosses as a VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(151)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetForcedLowPower(bool ForceLow);

        [System.Runtime.InteropServices.DispIdAttribute(152)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetForcedLowPower(out bool ForceLow);

        /// <summary>
        /// Each single-task call takes a TaskNo. SpelResumeAll below acts without one, and
        /// SpelStartTask takes a function name string instead of a number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(160)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelHaltTask([In()] int TaskNo);

        [System.Runtime.InteropServices.DispIdAttribute(161)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelStepintoTask([In()] int TaskNo);

        [System.Runtime.InteropServices.DispIdAttribute(162)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelWalkTask([In()] int TaskNo);

        [System.Runtime.InteropServices.DispIdAttribute(163)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelResumeTask([In()] int TaskNo);

        [System.Runtime.InteropServices.DispIdAttribute(164)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelAbortTask([In()] int TaskNo);

        [System.Runtime.InteropServices.DispIdAttribute(165)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelStepoverTask([In()] int TaskNo);

        [System.Runtime.InteropServices.DispIdAttribute(166)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelResumeAll();

        /// <summary>
        /// InText is passed to the task given by TaskNo as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(167)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetInputBuff([In()] int TaskNo, [In()] [MarshalAs(UnmanagedType.BStr)] string InText);

        [System.Runtime.InteropServices.DispIdAttribute(168)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelStartTask([In()] [MarshalAs(UnmanagedType.BStr)] string Funcname);

        /// <summary>
        /// Line and Switch are ints and FuncID selects the function. SpelResetBP takes nothing, so
        /// it cannot be limited to one function.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(170)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSwitchBP([In()] int FuncID, [In()] int Line, [In()] int Switch);

        [System.Runtime.InteropServices.DispIdAttribute(171)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelResetBP();

        [System.Runtime.InteropServices.DispIdAttribute(181)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetCmdReady(out int Status);

        /// <summary>
        /// Name and Dim select the variable and Value comes back as text whatever the variable's
        /// type, so the caller must convert it. TaskNo and CallStackID narrow the lookup to one
        /// frame.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(182)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetLocalVar([In()] int TaskNo, [In()] int CallStackID, [In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        /// <summary>
        /// The setter also takes Value as a string, so numbers must be formatted as text before the
        /// call; the component does the conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(183)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetLocalVar([In()] int TaskNo, [In()] int CallStackID, [In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// The global and preserve variable calls share one shape: VarID, Name and a VARIANT Dim
        /// in, and a string Value out or in. They have no task or call-stack arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(184)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetGlbmodVar([In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        [System.Runtime.InteropServices.DispIdAttribute(185)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetGlbmodVar([In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);

        [System.Runtime.InteropServices.DispIdAttribute(186)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetPreserveVar([In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [MarshalAs(UnmanagedType.BStr)] out string Value);

        [System.Runtime.InteropServices.DispIdAttribute(187)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetPreserveVar([In()] int VarID, [In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] [MarshalAs(UnmanagedType.Struct)] object Dim, [In()] [MarshalAs(UnmanagedType.BStr)] string Value);

        /// <summary>
        /// Single-bit reads return the bit through an out int. SpelSetIoBit takes BitNo and BitData
        /// in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(188)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetIoOPort([In()] int BitNo, out int BitData);

        [System.Runtime.InteropServices.DispIdAttribute(189)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetIoBit([In()] int BitNo, out int BitData);

        [System.Runtime.InteropServices.DispIdAttribute(190)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetIoBit([In()] int BitNo, [In()] int BitData);

        /// <summary>
        /// The byte and word getters take a start (ByteNo or WordNo) and a Count and return one
        /// VARIANT, but each setter takes one int value. Reading several units is one call; writing
        /// them is one call per unit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(191)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetIoIN([In()] int ByteNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [System.Runtime.InteropServices.DispIdAttribute(192)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetIoOUT([In()] int ByteNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [System.Runtime.InteropServices.DispIdAttribute(193)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetIoOUT([In()] int ByteNo, [In()] int ByteData);

        [System.Runtime.InteropServices.DispIdAttribute(194)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetIoINW([In()] int WordNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [System.Runtime.InteropServices.DispIdAttribute(195)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetIoOUTW([In()] int WordNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [System.Runtime.InteropServices.DispIdAttribute(196)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetIoOUTW([In()] int WordNo, [In()] int WordData);

        /// <summary>
        /// Inputs and outputs come back in two separate VARIANTs filled in a single call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(197)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetAllIo([MarshalAs(UnmanagedType.Struct)] out object InAllData, [MarshalAs(UnmanagedType.Struct)] out object OutAllData);

        /// <summary>
        /// The memory I/O size comes back as a byte count. The bit, byte and word memio calls below
        /// follow the same getter and setter shapes as the I/O calls above.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(198)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetMemioNum(out int ByteNum);

        [System.Runtime.InteropServices.DispIdAttribute(199)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetMemioBit([In()] int BitNo, out int BitData);

        [System.Runtime.InteropServices.DispIdAttribute(200)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetMemioBit([In()] int BitNo, [In()] int BitData);

        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetMemioByte([In()] int ByteNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetMemioByte([In()] int ByteNo, [In()] int ByteData);

        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetMemioWord([In()] int WordNo, [In()] int Count, [MarshalAs(UnmanagedType.Struct)] out object Value);

        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetMemioWord([In()] int WordNo, [In()] int WordData);

        /// <summary>
        /// All memory I/O comes back in one VARIANT, unlike SpelGetAllIo, which splits inputs from
        /// outputs.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetAllMemio([MarshalAs(UnmanagedType.Struct)] out object MemIoAllData);

        /// <summary>
        /// Task states come back as a VARIANT. The "2" variants at DispIds 310 to 312 return the
        /// same data through a parameter named IpTaskStatus.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(206)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetAllTaskStates([MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

        [System.Runtime.InteropServices.DispIdAttribute(207)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetTaskState([In()] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus);

        [System.Runtime.InteropServices.DispIdAttribute(208)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetControllerState([MarshalAs(UnmanagedType.Struct)] out object ControllerStatus);

        [System.Runtime.InteropServices.DispIdAttribute(209)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetCallstack([In()] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object CallInfo);

        /// <summary>
        /// ErrCode and LangID both go in, and the message text comes back as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetErrMsg([In()] int ErrCode, [In()] int LangID, [MarshalAs(UnmanagedType.BStr)] out string ErrMsg);

        /// <summary>
        /// DispMode and LocalNo shape the position that comes back in PositionInfo. SpelContJog has
        /// an identical signature under DispId 232.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(211)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetCurrPos([In()] int DispMode, [In()] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// Count comes back as a plain int beside the VARIANT array. The global and preserve
        /// variants drop TaskNo and CallStackID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(212)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetLocalVarInfo([In()] int TaskNo, [In()] int CallStackID, out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetGlbmodVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        [System.Runtime.InteropServices.DispIdAttribute(214)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetPreserveVarInfo(out int Count, [MarshalAs(UnmanagedType.Struct)] out object varInfoArray);

        /// <summary>
        /// The access manipulator is set and read through one int. The speed level and jog mode
        /// pairs follow the same pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(221)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetAccessMnp([In()] int MnpNo);

        [System.Runtime.InteropServices.DispIdAttribute(222)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetAccessMnp(out int MnpNo);

        [System.Runtime.InteropServices.DispIdAttribute(223)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetSpeedLevel([In()] int SpeedLevel);

        [System.Runtime.InteropServices.DispIdAttribute(224)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetSpeedLevel(out int SpeedLevel);

        /// <summary>
        /// JogMode and LocalNo are set together, and SpelGetJogMode returns both in the same order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(225)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetJogMode([In()] int JogMode, [In()] int LocalNo);

        [System.Runtime.InteropServices.DispIdAttribute(226)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetJogMode(out int JogMode, out int LocalNo);

        /// <summary>
        /// The jog rate crosses as a VARIANT, the same shape that SpelGetDefaultJogRate returns, so
        /// a default value can be passed straight to this setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(227)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetJogRate([In()] [MarshalAs(UnmanagedType.Struct)] object JogRate);

        [System.Runtime.InteropServices.DispIdAttribute(228)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

        /// <summary>
        /// The pose data comes back as a string, selected by MnpNo and PoseNo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(229)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetPoseData([In()] int MnpNo, [In()] int PoseNo, [MarshalAs(UnmanagedType.BStr)] out string PoseData);

        [System.Runtime.InteropServices.DispIdAttribute(232)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelContJog([In()] int DispMode, [In()] int LocalNo, [MarshalAs(UnmanagedType.Struct)] out object PositionInfo);

        /// <summary>
        /// CmdNo selects the motion and Prm carries its parameters as one string.
        /// SpelAbortAsyncMotion takes no arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(233)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelAsyncMotion([In()] int CmdNo, [In()] [MarshalAs(UnmanagedType.BStr)] string Prm);

        [System.Runtime.InteropServices.DispIdAttribute(234)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelAbortAsyncMotion();

        [System.Runtime.InteropServices.DispIdAttribute(235)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetJogRateGrp([In()] int JogGroup);

        [System.Runtime.InteropServices.DispIdAttribute(236)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetJogRateGrp(out int JogGroup);

        /// <summary>
        /// The command is passed as one string. SpelAbortAsycCmd takes no arguments, so it cannot
        /// target a single command.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(240)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelAsyncCmd([In()] [MarshalAs(UnmanagedType.BStr)] string Command);

        [System.Runtime.InteropServices.DispIdAttribute(241)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelAbortAsycCmd();
        
        /// <summary>
        /// Name and Size go in, and MemID and MemName come out. The MemID returned here is the
        /// value that MemsyncStop and MemsyncExec take as input.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(250)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int MemsyncStart([In()] [MarshalAs(UnmanagedType.BStr)] string Name, [In()] int Size, out int MemID, [MarshalAs(UnmanagedType.BStr)] out string MemName);
        
        [System.Runtime.InteropServices.DispIdAttribute(251)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int MemsyncStop([In()] int MemID);
        
        /// <summary>
        /// Direction is a plain int chosen by the caller; its accepted values are not declared
        /// here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(252)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int MemsyncExec([In()] int MemID, [In()] int Direction);
        
        /// <summary>
        /// The four settings come back as separate 32-bit ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(253)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);
        
        /// <summary>
        /// TrigLevel is a float and so crosses as a 4-byte single, unlike the doubles used
        /// elsewhere. Every other argument is a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(254)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SRCMC_SetOscVxDBuffer([In()] int BufferNo, [In()] int MnpNo, [In()] int SmplNum, [In()] int DataFlg, [In()] int TrigParam, [In()] float TrigLevel, [In()] int PreTrigSmplNumdwAddr);
        
        /// <summary>
        /// BufferNo, BufferAddr and BufferBytes all come back as 32-bit ints. The BufferNo returned
        /// here is the key that the release, check and cancel calls take.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(255)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);
        
        [System.Runtime.InteropServices.DispIdAttribute(256)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SRCMC_ReleaseOscVxDBuffer([In()] int BufferNo);
        
        /// <summary>
        /// Status, DataNum and Misc are returned for the buffer given by BufferNo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(257)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SRCMC_CheckOscVxDBuffer([In()] int BufferNo, out int Status, out int DataNum, out int Misc);
        
        [System.Runtime.InteropServices.DispIdAttribute(258)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SRCMC_CancelOscVxDBuffer([In()] int BufferNo);
        
        /// <summary>
        /// dwMnpID and dwBuffNo are plain ints. The command goes in as a VARIANT and the status
        /// comes back as another.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(259)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelLongTimeCmd([In()] int dwMnpID, [In()] int dwBuffNo, [In()] [MarshalAs(UnmanagedType.Struct)] object SvCmd, [MarshalAs(UnmanagedType.Struct)] out object SvStat);

        /// <summary>
        /// LangID pairs the message file with a language, in the same int form that SpelGetErrMsg
        /// takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(260)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetErrmsgFile([In()] int LangID, [In()] [MarshalAs(UnmanagedType.BStr)] string filePath);

        /// <summary>
        /// USB speed is set and read as an int through SpelSetUsbSpeed and SpelGetUsbSpeed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(261)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetUsbSpeed([In()] int UsbSpeed);
        
        [System.Runtime.InteropServices.DispIdAttribute(262)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetUsbSpeed(out int UsbSpeed);

        [System.Runtime.InteropServices.DispIdAttribute(263)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetDefaultJogRate([MarshalAs(UnmanagedType.Struct)] out object JogRate);

        /// <summary>
        /// The enable and disable OP calls take no arguments and return only the int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(264)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelEnableOP();

        [System.Runtime.InteropServices.DispIdAttribute(265)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelDisableOP();

        /// <summary>
        /// TaskNum comes back as a plain int beside the VARIANT of states.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(266)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetRunningTaskStates(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object TaskStatus2);

        [System.Runtime.InteropServices.DispIdAttribute(267)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetFieldbusInfo([In()] int BoardNo, [MarshalAs(UnmanagedType.Struct)] out object FbusInfo);

        /// <summary>
        /// Num comes back apart from the Names VARIANT. SpelEnumDirs has the same outputs but takes
        /// no Filter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(268)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelEnumFiles([In()] [MarshalAs(UnmanagedType.BStr)] string Folder, [In()] [MarshalAs(UnmanagedType.BStr)] string Filter, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

        [System.Runtime.InteropServices.DispIdAttribute(269)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelEnumDirs([In()] [MarshalAs(UnmanagedType.BStr)] string Folder, out int Num, [MarshalAs(UnmanagedType.Struct)] out object Names);

        /// <summary>
        /// Type and DataFolder go in, and Effect comes back as an int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(270)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelInstall([In()] int Type, [In()] [MarshalAs(UnmanagedType.BStr)] string DataFolder, out int Effect);

        [System.Runtime.InteropServices.DispIdAttribute(271)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetSCSmode([In()] int saveMode);

        [System.Runtime.InteropServices.DispIdAttribute(272)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetSCSmode(out int saveMode);
        
        /// <summary>
        /// Enable is a bool marshaled as VARIANT_BOOL in both SetEnableTrace and GetEnableTrace.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(273)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SetEnableTrace([In()] bool Enable);

        [System.Runtime.InteropServices.DispIdAttribute(274)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int GetEnableTrace(out bool Enable);
    
        [System.Runtime.InteropServices.DispIdAttribute(275)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetPreserveUsage(out int maxArea, out int usage);

        /// <summary>
        /// The gateway address crosses as a string in both directions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(276)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetGatewayAddress([In()] [MarshalAs(UnmanagedType.BStr)] string IPAddress);

        [System.Runtime.InteropServices.DispIdAttribute(277)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetGatewayAddress([MarshalAs(UnmanagedType.BStr)] out string IPAddress);
    
        /// <summary>
        /// Takes only the path; the int is the only result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(278)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelDeleteFile([In()] [MarshalAs(UnmanagedType.BStr)] string PathName);
        
        [System.Runtime.InteropServices.DispIdAttribute(279)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int OPSetup([In()] [MarshalAs(UnmanagedType.BStr)] string SrcFolder);
        
        /// <summary>
        /// This parser version comes back as an int, unlike the controller and GUI versions, which
        /// return strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(280)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetParserVer(out int lVersion);

        /// <summary>
        /// The EtherNet/IP setting crosses as a VARIANT, and SpelGetEtherNetIP returns the same
        /// kind of value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(300)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetEtherNetIP([In()] [MarshalAs(UnmanagedType.Struct)] object Setting);
        
        [System.Runtime.InteropServices.DispIdAttribute(301)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetEtherNetIP([MarshalAs(UnmanagedType.Struct)] out object Setting);

        [System.Runtime.InteropServices.DispIdAttribute(302)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetCurrPntFile([In()] int MnpNo, [MarshalAs(UnmanagedType.BStr)] out string PntName);

        /// <summary>
        /// This pair has the same signatures as SpelSetController and SpelGetController but uses
        /// DispIds 303 and 304, so the two pairs are reached separately.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(303)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelSetController2([In()] [MarshalAs(UnmanagedType.Struct)] object Flags);
        
        [System.Runtime.InteropServices.DispIdAttribute(304)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetController2([MarshalAs(UnmanagedType.Struct)] out object Flags);

        [System.Runtime.InteropServices.DispIdAttribute(310)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetAllTaskStates2([MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [System.Runtime.InteropServices.DispIdAttribute(311)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetTaskState2([In()] int TaskNo, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);

        [System.Runtime.InteropServices.DispIdAttribute(312)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((short)(64)))]
        int SpelGetRunningTaskStates2(out int TaskNum, [MarshalAs(UnmanagedType.Struct)] out object IpTaskStatus);
    }
}
