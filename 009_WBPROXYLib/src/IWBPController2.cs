/*
 * Declares, for COM interop, a dual interface through which managed code calls an unmanaged
 * controller proxy object. The runtime forwards each member to the native object's vtable. Strings
 * cross as BSTRs, loosely typed data as VARIANTs, and every method except SpelDisconnect hands
 * back an int. Most members form get and set pairs with mirrored parameter shapes. Some form
 * chains where one call yields a number (MemID, BufferNo) that later calls take back. Vtable slots
 * follow the declaration order in this interface alone, so the members must keep the order shown;
 * the DispIds serve only callers that go through IDispatch.
 */
namespace WBPROXYLib {
  using System;
  
  
  /// <summary>
  /// The type-library flags mark the interface as dual, dispatchable and hidden from browsing
  /// tools. ComImport with this GUID makes a cast of a COM object to IWBPController2 perform
  /// QueryInterface for that IID; the cast throws InvalidCastException if the object lacks the
  /// interface. With no InterfaceType attribute, calls bind through a dual vtable whose first seven
  /// slots belong to IUnknown (three) and IDispatch (four). The CLR does not add IWBPController's
  /// members to this vtable, so slots are counted from the members declared below, in order.
  /// </summary>
  [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
  [System.Runtime.InteropServices.ComImportAttribute()]
  [System.Runtime.InteropServices.GuidAttribute("BD05DD87-E518-4F73-9A26-8DEF53D1ED31")]
  public interface IWBPController2 : WBPROXYLib.IWBPController {
    
    /// <summary>
    /// Only a getter is declared, so managed code can read this property but not assign it. DispId
    /// 1 is given both here and on the accessor, and it is the identity used for late-bound access.
    /// The getter takes vtable slot 7 counting from zero, the first slot after IDispatch's.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(1)]
    string Address {
      // The native getter returns a BSTR. The marshaler copies it into a managed string and frees
      // the native copy, and a NULL BSTR arrives as null rather than as an empty string.
      [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
      [System.Runtime.InteropServices.DispIdAttribute(1)]
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// This property is an int rather than a bool, so callers compare numbers. The declaration does
    /// not fix which values mean connected. Its getter takes slot 8, right after Address.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(2)]
    int IsConnected {
      // FHidden only hides the accessor from type-library browsers; C# code calls it like any
      // other member, and the 32-bit int needs no MarshalAs.
      [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
      [System.Runtime.InteropServices.DispIdAttribute(2)]
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
      get;
    }
    
    /// <summary>
    /// Slot 9. Address goes in as a BSTR, and TimeOut, ShareMode and PortNo go in as 32-bit ints,
    /// all [In] only. ControllerName and MacAddress are out BSTRs that the marshaler copies into
    /// managed strings. No member here has PreserveSig, so the native method returns an HRESULT and
    /// this int is its trailing retval. A failing HRESULT is thrown as the exception mapped from
    /// it, which is COMException for codes with no specific mapping. The int is therefore seen only
    /// on success.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(10)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelConnectETH([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Address, [System.Runtime.InteropServices.InAttribute()] int TimeOut, [System.Runtime.InteropServices.InAttribute()] int ShareMode, [System.Runtime.InteropServices.InAttribute()] int PortNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ControllerName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MacAddress);
    
    /// <summary>
    /// Slot 10. Takes the TimeOut and ShareMode of SpelConnectETH but no address or port, and fills
    /// the same ControllerName and MacAddress out strings. Code that handles either connection can
    /// share the handling of those two outputs.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(11)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelConnectUSB([System.Runtime.InteropServices.InAttribute()] int TimeOut, [System.Runtime.InteropServices.InAttribute()] int ShareMode, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ControllerName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MacAddress);
    
    /// <summary>
    /// Slot 11, and the only method in the interface with no return value. A caller learns of
    /// failure only from the exception raised for a failing HRESULT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(12)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SpelDisconnect();
    
    /// <summary>
    /// Slot 12. FromPathName is an [In] BSTR. A managed null goes across as a NULL BSTR and an
    /// empty string as a zero-length BSTR, two values that the native side may or may not treat
    /// alike.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(20)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelImportOS([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName);
    
    /// <summary>
    /// Same one-BSTR shape as SpelImportOS, with the path named ToPathName. The int comes back only
    /// when the call succeeds, as with every method here.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(21)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelExportOS([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
    
    /// <summary>
    /// Version comes back as text, not as a number. If two versions are compared as plain strings,
    /// an ordinal comparison ranks "10" before "9", so numeric parts need parsing first.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(22)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetControllerVer([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Version);
    
    /// <summary>
    /// Same out-BSTR shape as SpelGetControllerVer, at DispId 23 against 22. A caller that checks
    /// compatibility receives both strings and has to compare them itself.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(23)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetMinimumGuiVer([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Version);
    
    /// <summary>
    /// Takes one [In] BSTR. Its shape mirrors the out BSTR of SpelGetControllerName, and both
    /// connect methods also return a ControllerName.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(24)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetControllerName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ControllerName);
    
    /// <summary>
    /// Returns the name as an out BSTR without any connection arguments. A NULL BSTR from the
    /// native side becomes a null string, not an empty one.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(25)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetControllerName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ControllerName);
    
    /// <summary>
    /// Returns the same kind of MacAddress string that both connect methods hand back, as a
    /// separate call with no inputs.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(26)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetMacAddress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MacAddress);
    
    /// <summary>
    /// One [In] BSTR. Its counterpart in shape is SpelGetSerialNo at the next DispId.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(27)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetSerialNo([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SerialNo);
    
    /// <summary>
    /// The out BSTR is copied into a managed string and the native BSTR is freed by the marshaler,
    /// so the caller has nothing to release.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(28)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetSerialNo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string SerialNo);
    
    /// <summary>
    /// IPAddress and NetMask cross as BSTRs, so whatever text the caller supplies is passed as
    /// typed, with no parsing on this side. Port is a 32-bit int passed as is.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(29)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetIPAddress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IPAddress, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string NetMask, [System.Runtime.InteropServices.InAttribute()] int Port);
    
    /// <summary>
    /// Reads back the three values that SpelSetIPAddress takes, in the same order: two out BSTRs
    /// and an out int. Values read here can be passed straight back to the setter.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(30)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetIPAddress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string IPAddress, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string NetMask, out int Port);
    
    /// <summary>
    /// Single [In] BSTR target path. Like the other path methods it sends no MnpNo or task number,
    /// only the path.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(31)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSaveCurrStatus([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
    
    /// <summary>
    /// strDateTime is a VARIANT, so its managed type picks the VARIANT type that is sent. A string
    /// becomes VT_BSTR, a DateTime becomes VT_DATE and null becomes VT_EMPTY. The declaration does
    /// not say which of these the native side accepts.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(32)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetDate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object strDateTime);
    
    /// <summary>
    /// The managed type of strDateTime follows the VARIANT returned: VT_BSTR gives a string,
    /// VT_DATE a DateTime and VT_EMPTY null. A caller therefore tests the type before casting.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(33)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object strDateTime);
    
    /// <summary>
    /// PassID is the same 32-bit int selector that SpelGetPassWord and SpelClearPassWord take. The
    /// password crosses as a BSTR like any other string argument here.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(34)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetPassWord([System.Runtime.InteropServices.InAttribute()] int PassID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PassWord);
    
    /// <summary>
    /// Takes PassID in and returns the matching text as an out BSTR, reversing the direction of
    /// SpelSetPassWord's second parameter.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(35)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetPassWord([System.Runtime.InteropServices.InAttribute()] int PassID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PassWord);
    
    /// <summary>
    /// Needs only PassID, with no string, unlike the set and get calls at DispIds 34 and 35.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(36)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelClearPassWord([System.Runtime.InteropServices.InAttribute()] int PassID);
    
    /// <summary>
    /// DUNo is a 32-bit int that SpelEnumRobotTypes also takes as its first argument. AmpID arrives
    /// as whatever managed object its VARIANT maps to, for example an Array if the VARIANT carries
    /// a SAFEARRAY.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(37)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetMotorAmp([System.Runtime.InteropServices.InAttribute()] int DUNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object AmpID);
    
    /// <summary>
    /// OptionNum and SlotInfo come from one call. If SlotInfo holds an array, a caller can check
    /// its length against OptionNum before indexing rather than trusting either one alone.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(38)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetHWOptions(out int OptionNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object SlotInfo);
    
    /// <summary>
    /// FileName goes in as a BSTR and stFileInfo comes out as a VARIANT mapped to a managed object.
    /// The caller discovers its shape, for example by testing whether it is an Array.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(39)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetFileInfomation([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object stFileInfo);
    
    /// <summary>
    /// OptionNum and SwInfo go in. A managed int[] passed as SwInfo becomes a SAFEARRAY of VT_I4,
    /// an object[] becomes a SAFEARRAY of VT_VARIANT, and null becomes VT_EMPTY.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(40)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetSWOptions([System.Runtime.InteropServices.InAttribute()] int OptionNum, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SwInfo);
    
    /// <summary>
    /// Returns the same two values that SpelSetSWOptions takes, now as out parameters. An object
    /// read here can in general be handed back to the setter, which marshals it into a VARIANT of
    /// matching type.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(41)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetSWOptions(out int OptionNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object SwInfo);
    
    /// <summary>
    /// MustRestart has no MarshalAs, so as a COM interface parameter it marshals as a VARIANT_BOOL.
    /// The native side writes -1 for true and 0 for false, and the marshaler turns nonzero into
    /// true.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(42)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelImportFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
    
    /// <summary>
    /// Takes a source and a target path as two [In] BSTRs. Unlike SpelImportFile it returns no
    /// MustRestart flag.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(43)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelExportFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
    
    /// <summary>
    /// Has exactly the signature of SpelImportFile, at DispId 44 instead of 42. The compiler cannot
    /// catch a call made to one when the other was meant.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(44)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelForcedImportFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName, out bool MustRestart);
    
    /// <summary>
    /// One target path in as a BSTR. The int comes back only when the HRESULT signals success.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(45)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelExportErrHistFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
    
    /// <summary>
    /// HWOptionID, BoardNo and IoInfoType are all [In] 32-bit ints, and IoInfo comes out as a
    /// VARIANT. BoardNo is also the sole input of SpelGetFieldbusInfo.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(46)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetIoConfigration([System.Runtime.InteropServices.InAttribute()] int HWOptionID, [System.Runtime.InteropServices.InAttribute()] int BoardNo, [System.Runtime.InteropServices.InAttribute()] int IoInfoType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object IoInfo);
    
    /// <summary>
    /// Slot 39. The DispId jumps from 46 to 61 here without moving any slot, because slots follow
    /// declaration order. IgnoreAmp is a bool marshaled as VARIANT_BOOL, so true sends -1;
    /// SpelSetManipulator takes an IgnoreAmp of type int that carries whatever number the caller
    /// gives.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(61)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelEnumRobotTypes([System.Runtime.InteropServices.InAttribute()] int DUNo, [System.Runtime.InteropServices.InAttribute()] bool IgnoreAmp, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MnpInfo);
    
    /// <summary>
    /// MnpNo and IgnoreAmp are ints, and the model name, name and serial number are three [In]
    /// BSTRs given in that order. All three strings have the same type, so swapping two of them
    /// compiles silently.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(62)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetManipulator([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MnpModelName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MnpName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string MnpSirialNo, [System.Runtime.InteropServices.InAttribute()] int IgnoreAmp);
    
    /// <summary>
    /// Returns the same three strings that SpelSetManipulator takes. Its fifth parameter, however,
    /// is an out int named Type rather than IgnoreAmp, so the set and get calls do not round-trip
    /// that value by signature alone.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(63)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetManipulator([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MnpModelName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MnpName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MnpSirialNo, out int Type);
    
    /// <summary>
    /// Takes only MnpNo, the same 32-bit int key used by the other manipulator calls.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(64)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelRemManipulator([System.Runtime.InteropServices.InAttribute()] int MnpNo);
    
    /// <summary>
    /// Takes only a source path and no MnpNo, while SpelExportMTR takes both. The two calls are not
    /// symmetric in their inputs.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(65)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelImportMTR([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName);
    
    /// <summary>
    /// MnpNo comes first and the path second. Since an int and a string differ in type, a swapped
    /// call fails to compile rather than misbehaving.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(66)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelExportMTR([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
    
    /// <summary>
    /// Returns a count as an out int. The MnpNo arguments taken elsewhere are separate ints that
    /// this declaration does not tie to the count.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(67)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetMnpNum(out int MnpNum);
    
    /// <summary>
    /// All three arguments are ints, including KeepPose, which is not a bool. A caller passes a
    /// number rather than true or false.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(68)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetPoseNum([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] int PoseNo, [System.Runtime.InteropServices.InAttribute()] int KeepPose);
    
    /// <summary>
    /// Returns PoseNo for one MnpNo. KeepPose, which SpelSetPoseNum takes, has no counterpart here.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(69)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetPoseNum([System.Runtime.InteropServices.InAttribute()] int MnpNo, out int PoseNo);
    
    /// <summary>
    /// Flags is a VARIANT, so its managed type, scalar or array, decides the VARIANT type that is
    /// sent. SpelSetController2 at DispId 303 has the same parameter shape.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(70)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetController([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Flags);
    
    /// <summary>
    /// Returns Flags as an out VARIANT mapped to a managed object. An empty VARIANT yields null, so
    /// a caller checks for null before using the result.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(71)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetController([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Flags);
    
    /// <summary>
    /// In_No is an [In] VARIANT. For example, an int sends VT_I4, and an int[] sends a SAFEARRAY of
    /// VT_I4 inside the VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(72)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetRemoteIn([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object In_No);
    
    /// <summary>
    /// Mirrors SpelSetRemoteIn in shape, with the VARIANT named Out_No.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(73)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetRemoteOut([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Out_No);
    
    /// <summary>
    /// Returns In_No as a VARIANT. If it holds a SAFEARRAY of VT_I4, the caller receives an int[].
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(74)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetRemoteIn([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object In_No);
    
    /// <summary>
    /// Output-side counterpart of SpelGetRemoteIn, with the same single out VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(75)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetRemoteOut([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Out_No);
    
    /// <summary>
    /// RemoteDefID is an [In] int that selects the data returned in In_No. This is the one remote
    /// getter here that takes an input before its VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(76)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetRemoteInDef([System.Runtime.InteropServices.InAttribute()] int RemoteDefID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object In_No);
    
    /// <summary>
    /// Same shape as SpelGetRemoteInDef, returning Out_No for a RemoteDefID.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(77)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetRemoteOutDef([System.Runtime.InteropServices.InAttribute()] int RemoteDefID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Out_No);
    
    /// <summary>
    /// The path comes before MnpNo here, the reverse of SpelExportMTR. Because the types differ,
    /// mixing up the order is a compile error.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(78)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelLoadMpd([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.InAttribute()] int MnpNo);
    
    /// <summary>
    /// Same parameter order as SpelLoadMpd: the path first, then MnpNo.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(79)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSaveMpd([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName, [System.Runtime.InteropServices.InAttribute()] int MnpNo);
    
    /// <summary>
    /// DoJoint is a VARIANT while SpelDoCalib takes JointFlg as a plain int. The two joint
    /// selectors are passed in different forms.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(80)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelDoMCORG([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object DoJoint);
    
    /// <summary>
    /// MnpNo and JointFlg are both ints, so swapping them compiles. The order is manipulator first,
    /// then joint flag.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(81)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelDoCalib([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] int JointFlg);
    
    /// <summary>
    /// JointPls is an [In] VARIANT. For example, an int[] becomes a SAFEARRAY of VT_I4 and a
    /// double[] a SAFEARRAY of VT_R8, so the managed array type sets the element type the native
    /// side sees.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(82)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetHOFS([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object JointPls);
    
    /// <summary>
    /// Returns JointPls for MnpNo as an out VARIANT. A value read here can in general be passed
    /// back to SpelSetHOFS, since the marshaler maps it back to a VARIANT of the same type.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(83)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetHOFS([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object JointPls);
    
    /// <summary>
    /// Same shape as SpelSetHOFS: MnpNo plus a JointPls VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(84)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetCalpls([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object JointPls);
    
    /// <summary>
    /// Same shape as SpelGetHOFS. Both getters return their JointPls through an out VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(85)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetCalpls([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object JointPls);
    
    /// <summary>
    /// JointFlg is an int here, the same type that SpelDoCalib and SpelResetEncoder take.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(86)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetJointExist([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] int JointFlg);
    
    /// <summary>
    /// Returns JointFlg as an out int for one MnpNo. A value read here has the type that
    /// SpelSetJointExist accepts.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(87)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetJointExist([System.Runtime.InteropServices.InAttribute()] int MnpNo, out int JointFlg);
    
    /// <summary>
    /// Same two-int signature as SpelDoCalib and SpelSetJointExist. Only the method name tells
    /// these calls apart at a call site.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(88)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelResetEncoder([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] int JointFlg);
    
    /// <summary>
    /// Returns two ints from one call, so both describe the same moment. SpelGetPreserveUsage at
    /// DispId 275 has the same two-out-int shape.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(89)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetPreserveAmount(out int pMaxSize, out int pUsedSize);
    
    /// <summary>
    /// Takes one int, DispDev. Its getter returns the same parameter name as an out int.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(90)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetDisplayDev([System.Runtime.InteropServices.InAttribute()] int DispDev);
    
    /// <summary>
    /// Out int counterpart of SpelSetDisplayDev.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(91)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDisplayDev(out int DispDev);
    
    /// <summary>
    /// The parameter is named Console, like the System.Console class. In this interface it is only
    /// an int argument name.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(92)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetConsoleDev([System.Runtime.InteropServices.InAttribute()] int Console);
    
    /// <summary>
    /// Out int counterpart of SpelSetConsoleDev.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(93)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetConsoleDev(out int Console);
    
    /// <summary>
    /// LangID is an int of the same kind taken by SpelGetErrMsg and SpelSetErrmsgFile.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(94)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetLanguage([System.Runtime.InteropServices.InAttribute()] int LangID);
    
    /// <summary>
    /// Returns the LangID set by SpelSetLanguage as an out int. A caller can feed it to
    /// SpelGetErrMsg.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(95)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetLanguage(out int LangID);
    
    /// <summary>
    /// One [In] BSTR source path. No MnpNo or task number goes with it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(96)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelLoadCVS([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName);
    
    /// <summary>
    /// One [In] BSTR target path, in the same shape as SpelExportOS.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(97)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelBackupSystem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ToPathName);
    
    /// <summary>
    /// Takes a source path and CheckFlg, an int rather than a bool, so a caller passes a number.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(98)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelRestoreSystem([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string FromPathName, [System.Runtime.InteropServices.InAttribute()] int CheckFlg);
    
    /// <summary>
    /// Slot 77. The DispId jumps from 98 to 110, yet the slot follows straight on from
    /// SpelRestoreSystem. Flg comes out as a VARIANT for one MnpNo.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(110)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultArch([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Flg);
    
    /// <summary>
    /// Weight and Length come back as 64-bit doubles, so no precision is lost in crossing.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(111)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultWeigth([System.Runtime.InteropServices.InAttribute()] int MnpNo, out double Weight, out double Length);
    
    /// <summary>
    /// Axis is an out VARIANT for one MnpNo. If it carries a SAFEARRAY of doubles, the caller
    /// receives a double[].
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(112)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultXYLim([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Axis);
    
    /// <summary>
    /// Same MnpNo-plus-out-VARIANT shape as SpelGetDefaultXYLim, with the VARIANT named Range.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(113)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultRange([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Range);
    
    /// <summary>
    /// Step is an out VARIANT. SpelGetDefaultMCORDR at the next DispId has the same parameter name
    /// and shape.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(114)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultHORDR([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Step);
    
    /// <summary>
    /// Same signature as SpelGetDefaultHORDR, so only the method name separates the two calls.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(115)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultMCORDR([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Step);
    
    /// <summary>
    /// Returns two doubles, like SpelGetDefaultWeigth, keyed by MnpNo.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(116)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultInertia([System.Runtime.InteropServices.InAttribute()] int MnpNo, out double Inertia, out double Eccentric);
    
    /// <summary>
    /// Returns DefOrientFlg as an out int. Among the SpelGetDefault methods shown, only this one
    /// and the two that return doubles yield plain numbers instead of VARIANTs.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(117)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultOrient([System.Runtime.InteropServices.InAttribute()] int MnpNo, out int DefOrientFlg);
    
    /// <summary>
    /// Slot 85, reached after a DispId jump from 117 to 130. It takes no arguments, so the int
    /// result and any exception are its only outputs.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(130)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelOpenProject();
    
    /// <summary>
    /// No arguments. SpelIsProjectOpened is the call here that reports a state as a bool.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(131)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelCloseProject();
    
    /// <summary>
    /// No arguments, in the same shape as SpelOpenProject and SpelCloseProject.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(132)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelClearProject();
    
    /// <summary>
    /// Returns two out BSTRs. GUID here is only a string; nothing converts it to System.Guid, so a
    /// caller wanting one parses it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(133)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetProjectName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ProjectName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string GUID);
    
    /// <summary>
    /// Opend is an out bool marshaled as VARIANT_BOOL, where a native -1 becomes true and 0 becomes
    /// false.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(134)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelIsProjectOpened(out bool Opend);
    
    /// <summary>
    /// RemoteNo is a single [In] int. No other method in this interface takes a parameter of that
    /// name.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(140)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelRunRemote([System.Runtime.InteropServices.InAttribute()] int RemoteNo);
    
    /// <summary>
    /// No arguments; SpelResumeAll and SpelContinue share this argument-free shape.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(141)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelPauseAll();
    
    /// <summary>
    /// No arguments. Per-task counterparts such as SpelAbortTask take a TaskNo instead.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(142)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelAbortAll();
    
    /// <summary>
    /// No arguments. Like the other parameterless calls, it reports only through the int or an
    /// exception.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(143)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelContinue();
    
    /// <summary>
    /// resetMethod is an int that picks the kind of reset. It is the only lower-case parameter name
    /// in this stretch of the interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(144)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelResetController([System.Runtime.InteropServices.InAttribute()] int resetMethod);
    
    /// <summary>
    /// No arguments; SpelDisableRemoteIO at the next DispId has the same shape.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(145)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelEnableRemoteIO();
    
    /// <summary>
    /// No arguments, paired in shape with SpelEnableRemoteIO.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(146)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelDisableRemoteIO();
    
    /// <summary>
    /// Mode goes in as an int and PassWord as a BSTR. SpelGetOprMode returns only Mode, with no
    /// password.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(147)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetOprMode([System.Runtime.InteropServices.InAttribute()] int Mode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PassWord);
    
    /// <summary>
    /// Out int counterpart of the Mode argument of SpelSetOprMode.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(148)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetOprMode(out int Mode);
    
    /// <summary>
    /// SpeedFactor is a 32-bit int passed as is, with no range check in this declaration.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(149)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetSpeedFactor([System.Runtime.InteropServices.InAttribute()] int SpeedFactor);
    
    /// <summary>
    /// Returns the SpeedFactor value as an out int.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(150)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetSpeedFactor(out int SpeedFactor);
    
    /// <summary>
    /// ForceLow carries no [In] attribute, unlike most arguments here. A by-value parameter is
    /// marshaled in only by default, so the outcome is the same; it crosses as a VARIANT_BOOL.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(151)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetForcedLowPower(bool ForceLow);
    
    /// <summary>
    /// Out bool counterpart of SpelSetForcedLowPower, where a nonzero native VARIANT_BOOL arrives
    /// as true.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(152)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetForcedLowPower(out bool ForceLow);
    
    /// <summary>
    /// TaskNo is the sole [In] int. The next five task methods share this signature, so only the
    /// method name separates them.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(160)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelHaltTask([System.Runtime.InteropServices.InAttribute()] int TaskNo);
    
    /// <summary>
    /// Same one-TaskNo signature as SpelHaltTask.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(161)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelStepintoTask([System.Runtime.InteropServices.InAttribute()] int TaskNo);
    
    /// <summary>
    /// Same one-TaskNo signature as SpelHaltTask.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(162)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelWalkTask([System.Runtime.InteropServices.InAttribute()] int TaskNo);
    
    /// <summary>
    /// Same one-TaskNo signature; SpelResumeAll at DispId 166 is its argument-free counterpart.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(163)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelResumeTask([System.Runtime.InteropServices.InAttribute()] int TaskNo);
    
    /// <summary>
    /// Same one-TaskNo signature. SpelAbortAll is the argument-free counterpart.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(164)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelAbortTask([System.Runtime.InteropServices.InAttribute()] int TaskNo);
    
    /// <summary>
    /// Same one-TaskNo signature, last of the six per-task calls declared in a row.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(165)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelStepoverTask([System.Runtime.InteropServices.InAttribute()] int TaskNo);
    
    /// <summary>
    /// No arguments. It sits between the per-task calls and SpelSetInputBuff in slot order.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(166)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelResumeAll();
    
    /// <summary>
    /// TaskNo is an int and InText a BSTR. A managed null for InText goes across as a NULL BSTR.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(167)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetInputBuff([System.Runtime.InteropServices.InAttribute()] int TaskNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string InText);
    
    /// <summary>
    /// Takes a BSTR function name instead of a TaskNo. Its only output is the int result.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(168)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelStartTask([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Funcname);
    
    /// <summary>
    /// FuncID, Line and Switch are three [In] ints of the same type, so a misordered call compiles.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(170)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSwitchBP([System.Runtime.InteropServices.InAttribute()] int FuncID, [System.Runtime.InteropServices.InAttribute()] int Line, [System.Runtime.InteropServices.InAttribute()] int Switch);
    
    /// <summary>
    /// No arguments. SpelSwitchBP is the call that takes FuncID and Line.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(171)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelResetBP();
    
    /// <summary>
    /// Status is an out int filled by the native side. The int result is a separate value from it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(181)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetCmdReady(out int Status);
    
    /// <summary>
    /// Takes TaskNo, CallStackID and VarID as ints, Name as a BSTR and Dim as a VARIANT, and
    /// returns Value as text. Passing null for Dim sends VT_EMPTY, and an int[] sends a SAFEARRAY
    /// of VT_I4. Because Value is a string, a numeric variable comes back formatted; parsing "1.5"
    /// under a culture with a comma decimal separator gives a different result unless
    /// CultureInfo.InvariantCulture is used.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(182)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetLocalVar([System.Runtime.InteropServices.InAttribute()] int TaskNo, [System.Runtime.InteropServices.InAttribute()] int CallStackID, [System.Runtime.InteropServices.InAttribute()] int VarID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Value);
    
    /// <summary>
    /// Same first five arguments as SpelGetLocalVar, with Value as an [In] BSTR instead of an out
    /// one. Numbers are therefore formatted to text by the caller before the call.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(183)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetLocalVar([System.Runtime.InteropServices.InAttribute()] int TaskNo, [System.Runtime.InteropServices.InAttribute()] int CallStackID, [System.Runtime.InteropServices.InAttribute()] int VarID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
    
    /// <summary>
    /// Drops the TaskNo and CallStackID that SpelGetLocalVar takes, keeping VarID, Name, Dim and an
    /// out Value string.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(184)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetGlbmodVar([System.Runtime.InteropServices.InAttribute()] int VarID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Value);
    
    /// <summary>
    /// Same inputs as SpelGetGlbmodVar, with Value sent in as a BSTR.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(185)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetGlbmodVar([System.Runtime.InteropServices.InAttribute()] int VarID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
    
    /// <summary>
    /// Same parameter list as SpelGetGlbmodVar, so only the method name selects which group of
    /// variables is read.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(186)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetPreserveVar([System.Runtime.InteropServices.InAttribute()] int VarID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string Value);
    
    /// <summary>
    /// Same parameter list as SpelSetGlbmodVar, with Value supplied as text.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(187)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetPreserveVar([System.Runtime.InteropServices.InAttribute()] int VarID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Dim, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Value);
    
    /// <summary>
    /// BitNo goes in and BitData comes out, both 32-bit ints, in the same shape as SpelGetIoBit.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(188)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetIoOPort([System.Runtime.InteropServices.InAttribute()] int BitNo, out int BitData);
    
    /// <summary>
    /// Reads one BitData for a BitNo. SpelSetIoBit takes the same two ints, both as inputs.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(189)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetIoBit([System.Runtime.InteropServices.InAttribute()] int BitNo, out int BitData);
    
    /// <summary>
    /// BitData is a full 32-bit int, so nothing here limits it to 0 or 1; the value is passed as
    /// given.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(190)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetIoBit([System.Runtime.InteropServices.InAttribute()] int BitNo, [System.Runtime.InteropServices.InAttribute()] int BitData);
    
    /// <summary>
    /// ByteNo and Count go in and Value comes out as a VARIANT. If it carries a SAFEARRAY of bytes,
    /// the caller gets a byte[] whose length can be checked against Count.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(191)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetIoIN([System.Runtime.InteropServices.InAttribute()] int ByteNo, [System.Runtime.InteropServices.InAttribute()] int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Value);
    
    /// <summary>
    /// Same shape as SpelGetIoIN, reading from the output side.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(192)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetIoOUT([System.Runtime.InteropServices.InAttribute()] int ByteNo, [System.Runtime.InteropServices.InAttribute()] int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Value);
    
    /// <summary>
    /// ByteData is an int, not a byte, so a value above 255 is passed unchanged; no clamping
    /// happens here.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(193)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetIoOUT([System.Runtime.InteropServices.InAttribute()] int ByteNo, [System.Runtime.InteropServices.InAttribute()] int ByteData);
    
    /// <summary>
    /// The word-sized counterpart of SpelGetIoIN, taking WordNo and Count and returning a VARIANT
    /// Value.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(194)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetIoINW([System.Runtime.InteropServices.InAttribute()] int WordNo, [System.Runtime.InteropServices.InAttribute()] int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Value);
    
    /// <summary>
    /// Same shape as SpelGetIoINW, reading output words.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(195)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetIoOUTW([System.Runtime.InteropServices.InAttribute()] int WordNo, [System.Runtime.InteropServices.InAttribute()] int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Value);
    
    /// <summary>
    /// WordData is a 32-bit int, wider than its name suggests, and is sent as given.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(196)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetIoOUTW([System.Runtime.InteropServices.InAttribute()] int WordNo, [System.Runtime.InteropServices.InAttribute()] int WordData);
    
    /// <summary>
    /// Returns two VARIANTs from one call, so the input and output data describe the same moment.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(197)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetAllIo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object InAllData, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object OutAllData);
    
    /// <summary>
    /// ByteNum comes out as an int. The byte and word memio calls that follow take ByteNo and
    /// WordNo arguments that this count can bound.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(198)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetMemioNum(out int ByteNum);
    
    /// <summary>
    /// Same BitNo-in, BitData-out shape as SpelGetIoBit, applied to the memio area.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(199)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetMemioBit([System.Runtime.InteropServices.InAttribute()] int BitNo, out int BitData);
    
    /// <summary>
    /// Same two-int shape as SpelSetIoBit, and BitData again passes any 32-bit value.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(200)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetMemioBit([System.Runtime.InteropServices.InAttribute()] int BitNo, [System.Runtime.InteropServices.InAttribute()] int BitData);
    
    /// <summary>
    /// ByteNo and Count in, Value out as a VARIANT, matching the shape of SpelGetIoIN.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(201)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetMemioByte([System.Runtime.InteropServices.InAttribute()] int ByteNo, [System.Runtime.InteropServices.InAttribute()] int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Value);
    
    /// <summary>
    /// ByteData is an int passed as given, like SpelSetIoOUT's argument.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(202)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetMemioByte([System.Runtime.InteropServices.InAttribute()] int ByteNo, [System.Runtime.InteropServices.InAttribute()] int ByteData);
    
    /// <summary>
    /// The word form of SpelGetMemioByte, taking WordNo and Count.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(203)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetMemioWord([System.Runtime.InteropServices.InAttribute()] int WordNo, [System.Runtime.InteropServices.InAttribute()] int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Value);
    
    /// <summary>
    /// WordData is a 32-bit int, sent unchanged.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(204)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetMemioWord([System.Runtime.InteropServices.InAttribute()] int WordNo, [System.Runtime.InteropServices.InAttribute()] int WordData);
    
    /// <summary>
    /// A single out VARIANT for the whole area. SpelGetAllIo, by contrast, returns separate input
    /// and output data.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(205)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetAllMemio([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object MemIoAllData);
    
    /// <summary>
    /// TaskStatus is one out VARIANT with no count beside it, unlike SpelGetRunningTaskStates,
    /// which also returns TaskNum.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(206)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetAllTaskStates([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object TaskStatus);
    
    /// <summary>
    /// Same out VARIANT name as SpelGetAllTaskStates, narrowed to one TaskNo.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(207)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetTaskState([System.Runtime.InteropServices.InAttribute()] int TaskNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object TaskStatus);
    
    /// <summary>
    /// ControllerStatus arrives as the managed object its VARIANT maps to, and null if the VARIANT
    /// is empty.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(208)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetControllerState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object ControllerStatus);
    
    /// <summary>
    /// Takes TaskNo and returns CallInfo as a VARIANT. SpelGetLocalVar and SpelGetLocalVarInfo take
    /// a CallStackID alongside the same TaskNo.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(209)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetCallstack([System.Runtime.InteropServices.InAttribute()] int TaskNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object CallInfo);
    
    /// <summary>
    /// ErrCode and LangID are ints and ErrMsg is an out BSTR. The LangID taken here has the type
    /// returned by SpelGetLanguage.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(210)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetErrMsg([System.Runtime.InteropServices.InAttribute()] int ErrCode, [System.Runtime.InteropServices.InAttribute()] int LangID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string ErrMsg);
    
    /// <summary>
    /// DispMode and LocalNo go in and PositionInfo comes out as a VARIANT. SpelContJog at DispId
    /// 232 has exactly this parameter list.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(211)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetCurrPos([System.Runtime.InteropServices.InAttribute()] int DispMode, [System.Runtime.InteropServices.InAttribute()] int LocalNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PositionInfo);
    
    /// <summary>
    /// Count and varInfoArray come from one call. Their TaskNo and CallStackID inputs are the same
    /// ones that SpelGetLocalVar and SpelSetLocalVar take.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(212)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetLocalVarInfo([System.Runtime.InteropServices.InAttribute()] int TaskNo, [System.Runtime.InteropServices.InAttribute()] int CallStackID, out int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object varInfoArray);
    
    /// <summary>
    /// Same Count-plus-VARIANT output as SpelGetLocalVarInfo, without the task and call-stack
    /// inputs.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(213)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetGlbmodVarInfo(out int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object varInfoArray);
    
    /// <summary>
    /// Same signature as SpelGetGlbmodVarInfo, so only the method name picks which group is listed.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(214)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetPreserveVarInfo(out int Count, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object varInfoArray);
    
    /// <summary>
    /// Slot 148. The DispId jumps from 214 to 221 here, yet the slot follows straight on. MnpNo is
    /// the only argument.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(221)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetAccessMnp([System.Runtime.InteropServices.InAttribute()] int MnpNo);
    
    /// <summary>
    /// Returns MnpNo as an out int, the reverse direction of SpelSetAccessMnp.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(222)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetAccessMnp(out int MnpNo);
    
    /// <summary>
    /// SpeedLevel is a single [In] int.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(223)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetSpeedLevel([System.Runtime.InteropServices.InAttribute()] int SpeedLevel);
    
    /// <summary>
    /// Out int counterpart of SpelSetSpeedLevel.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(224)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetSpeedLevel(out int SpeedLevel);
    
    /// <summary>
    /// JogMode and LocalNo are both ints. SpelGetJogMode returns the same two in the same order.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(225)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetJogMode([System.Runtime.InteropServices.InAttribute()] int JogMode, [System.Runtime.InteropServices.InAttribute()] int LocalNo);
    
    /// <summary>
    /// Returns JogMode and LocalNo as out ints, so the result can be passed straight back to
    /// SpelSetJogMode.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(226)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetJogMode(out int JogMode, out int LocalNo);
    
    /// <summary>
    /// JogRate is an [In] VARIANT. A double[] passed here crosses as a SAFEARRAY of VT_R8.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(227)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetJogRate([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object JogRate);
    
    /// <summary>
    /// Returns JogRate as an out VARIANT, in the same shape as SpelGetDefaultJogRate.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(228)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetJogRate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object JogRate);
    
    /// <summary>
    /// MnpNo and PoseNo go in and PoseData comes back as a BSTR. Any structure inside the text is
    /// left for the caller to parse.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(229)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetPoseData([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] int PoseNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PoseData);
    
    /// <summary>
    /// Same parameter list as SpelGetCurrPos, so it likewise yields a PositionInfo VARIANT for a
    /// DispMode and LocalNo.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(232)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelContJog([System.Runtime.InteropServices.InAttribute()] int DispMode, [System.Runtime.InteropServices.InAttribute()] int LocalNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object PositionInfo);
    
    /// <summary>
    /// CmdNo is an int and Prm a BSTR. SpelAbortAsyncMotion, two DispIds later, takes no arguments.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(233)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelAsyncMotion([System.Runtime.InteropServices.InAttribute()] int CmdNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Prm);
    
    /// <summary>
    /// No arguments. It names no CmdNo, so nothing in its signature targets one command in
    /// particular.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(234)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelAbortAsyncMotion();
    
    /// <summary>
    /// JogGroup is a single [In] int.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(235)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetJogRateGrp([System.Runtime.InteropServices.InAttribute()] int JogGroup);
    
    /// <summary>
    /// Out int counterpart of SpelSetJogRateGrp.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(236)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetJogRateGrp(out int JogGroup);
    
    /// <summary>
    /// Command is a BSTR sent as given. SpelAbortAsycCmd is the argument-free call at the next
    /// DispId.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(240)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelAsyncCmd([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Command);
    
    /// <summary>
    /// No arguments, in the same shape as SpelAbortAsyncMotion.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(241)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelAbortAsycCmd();
    
    /// <summary>
    /// Slot 164. Name and Size go in, and MemID and MemName come back. MemsyncStop and MemsyncExec
    /// take the MemID returned here, so this call comes first in that chain.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(250)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int MemsyncStart([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name, [System.Runtime.InteropServices.InAttribute()] int Size, out int MemID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string MemName);
    
    /// <summary>
    /// Takes the MemID that MemsyncStart returned. Nothing in the signature stops a caller from
    /// passing an ID it never received.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(251)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int MemsyncStop([System.Runtime.InteropServices.InAttribute()] int MemID);
    
    /// <summary>
    /// MemID comes from MemsyncStart, and Direction is a plain int with no enum to restrict it.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(252)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int MemsyncExec([System.Runtime.InteropServices.InAttribute()] int MemID, [System.Runtime.InteropServices.InAttribute()] int Direction);
    
    /// <summary>
    /// Returns four ints in one call. Addr is a 32-bit int here, like the BufferAddr of
    /// SRCMC_GetOscVxDBuffer.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(253)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SRCMC_GetOscVxDSetting(out int Addr, out int Size, out int MaxMnp, out int MaxBox);
    
    /// <summary>
    /// Takes seven [In] arguments: six 32-bit ints and TrigLevel, a float marshaled as a 4-byte
    /// single. The ints share one type, so a misordered call compiles.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(254)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SRCMC_SetOscVxDBuffer([System.Runtime.InteropServices.InAttribute()] int BufferNo, [System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.InAttribute()] int SmplNum, [System.Runtime.InteropServices.InAttribute()] int DataFlg, [System.Runtime.InteropServices.InAttribute()] int TrigParam, [System.Runtime.InteropServices.InAttribute()] float TrigLevel, [System.Runtime.InteropServices.InAttribute()] int PreTrigSmplNumdwAddr);
    
    /// <summary>
    /// Returns BufferNo, BufferAddr and BufferBytes as out ints. The BufferNo is the value that the
    /// release, check and cancel calls take as input.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(255)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SRCMC_GetOscVxDBuffer(out int BufferNo, out int BufferAddr, out int BufferBytes);
    
    /// <summary>
    /// Takes one BufferNo, the key also used by SRCMC_CheckOscVxDBuffer and
    /// SRCMC_CancelOscVxDBuffer.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(256)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SRCMC_ReleaseOscVxDBuffer([System.Runtime.InteropServices.InAttribute()] int BufferNo);
    
    /// <summary>
    /// BufferNo goes in, and Status, DataNum and Misc come out, all ints, from one call.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(257)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SRCMC_CheckOscVxDBuffer([System.Runtime.InteropServices.InAttribute()] int BufferNo, out int Status, out int DataNum, out int Misc);
    
    /// <summary>
    /// Same one-BufferNo signature as SRCMC_ReleaseOscVxDBuffer, so only the method name tells them
    /// apart.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(258)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SRCMC_CancelOscVxDBuffer([System.Runtime.InteropServices.InAttribute()] int BufferNo);
    
    /// <summary>
    /// dwMnpID and dwBuffNo are ints. SvCmd goes in and SvStat comes out as VARIANTs, so their
    /// managed types decide and reflect the VARIANT types.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(259)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelLongTimeCmd([System.Runtime.InteropServices.InAttribute()] int dwMnpID, [System.Runtime.InteropServices.InAttribute()] int dwBuffNo, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object SvCmd, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object SvStat);
    
    /// <summary>
    /// LangID is an int and filePath a BSTR. The same LangID type is taken by SpelGetErrMsg.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(260)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetErrmsgFile([System.Runtime.InteropServices.InAttribute()] int LangID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string filePath);
    
    /// <summary>
    /// UsbSpeed is a single [In] int.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(261)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetUsbSpeed([System.Runtime.InteropServices.InAttribute()] int UsbSpeed);
    
    /// <summary>
    /// Out int counterpart of SpelSetUsbSpeed.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(262)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetUsbSpeed(out int UsbSpeed);
    
    /// <summary>
    /// Returns a JogRate VARIANT in the shape of SpelGetJogRate. The object can be passed to
    /// SpelSetJogRate, which marshals it back into a VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(263)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetDefaultJogRate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object JogRate);
    
    /// <summary>
    /// No arguments; SpelDisableOP at the next DispId has the same shape.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(264)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelEnableOP();
    
    /// <summary>
    /// No arguments. It reports only through its int or an exception.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(265)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelDisableOP();
    
    /// <summary>
    /// TaskNum and TaskStatus2 come from one call. If TaskStatus2 is an array, a caller can check
    /// its length against TaskNum before indexing.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(266)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetRunningTaskStates(out int TaskNum, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object TaskStatus2);
    
    /// <summary>
    /// BoardNo is the same kind of int taken by SpelGetIoConfigration, and FbusInfo comes out as a
    /// VARIANT.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(267)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetFieldbusInfo([System.Runtime.InteropServices.InAttribute()] int BoardNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object FbusInfo);
    
    /// <summary>
    /// Folder and Filter go in as BSTRs, and Num and Names come out. Names is a VARIANT; if it
    /// carries a SAFEARRAY of BSTRs, the caller gets a string[].
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(268)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelEnumFiles([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Filter, out int Num, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Names);
    
    /// <summary>
    /// Same as SpelEnumFiles without the Filter argument.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(269)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelEnumDirs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Folder, out int Num, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Names);
    
    /// <summary>
    /// Type is an int and DataFolder a BSTR, and Effect comes back as an out int.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(270)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelInstall([System.Runtime.InteropServices.InAttribute()] int Type, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string DataFolder, out int Effect);
    
    /// <summary>
    /// saveMode is a single [In] int.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(271)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetSCSmode([System.Runtime.InteropServices.InAttribute()] int saveMode);
    
    /// <summary>
    /// Out int counterpart of SpelSetSCSmode.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(272)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetSCSmode(out int saveMode);
    
    /// <summary>
    /// Enable carries an explicit [In] and marshals as a VARIANT_BOOL, so true crosses as -1.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(273)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SetEnableTrace([System.Runtime.InteropServices.InAttribute()] bool Enable);
    
    /// <summary>
    /// Out bool counterpart of SetEnableTrace, where a nonzero native value becomes true.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(274)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int GetEnableTrace(out bool Enable);
    
    /// <summary>
    /// Two out ints in the same shape as SpelGetPreserveAmount, at DispId 275 against 89.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(275)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetPreserveUsage(out int maxArea, out int usage);
    
    /// <summary>
    /// IPAddress is a BSTR sent as typed, the same way SpelSetIPAddress sends its address.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(276)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetGatewayAddress([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string IPAddress);
    
    /// <summary>
    /// Returns one address as an out BSTR. Unlike SpelGetIPAddress, it has no netmask or port.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(277)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetGatewayAddress([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string IPAddress);
    
    /// <summary>
    /// One [In] BSTR path. It returns no flag of any kind, only the int result.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(278)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelDeleteFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string PathName);
    
    /// <summary>
    /// SrcFolder is a single [In] BSTR.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(279)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int OPSetup([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string SrcFolder);
    
    /// <summary>
    /// Returns lVersion as an int, whereas SpelGetControllerVer and SpelGetMinimumGuiVer return
    /// their versions as strings.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(280)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetParserVer(out int lVersion);
    
    /// <summary>
    /// Slot 195 carries DispId 300, showing that the two numbering schemes are unrelated. Setting
    /// is an [In] VARIANT whose managed type picks the VARIANT type sent.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(300)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetEtherNetIP([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Setting);
    
    /// <summary>
    /// Returns Setting as an out VARIANT. An object read here can in general be passed back to
    /// SpelSetEtherNetIP.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(301)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetEtherNetIP([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Setting);
    
    /// <summary>
    /// MnpNo goes in and PntName comes out as a BSTR. A NULL BSTR arrives as null.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(302)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetCurrPntFile([System.Runtime.InteropServices.InAttribute()] int MnpNo, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string PntName);
    
    /// <summary>
    /// Same parameter shape as SpelSetController at DispId 70: a single Flags VARIANT. The two
    /// methods take different slots and DispIds.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(303)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelSetController2([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Flags);
    
    /// <summary>
    /// Slot 199, the last. Members added after this one leave existing slots intact, but inserting
    /// or reordering anywhere above shifts every later slot by one and sends calls to the wrong
    /// native method.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
    [System.Runtime.InteropServices.DispIdAttribute(304)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int SpelGetController2([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object Flags);
  }
}
