using System;
using System.Security;

internal partial class Module1
{
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Uninitialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State InitializedVtables;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static bool IsDefaultDomain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State InitializedNative;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int Initialized;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State InitializedPerProcess;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static b.Progress.State InitializedPerAppDomain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static uint __exit_list_size_app_domain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static unsafe void* LockHandle;
    [System.Runtime.CompilerServices.FixedAddressValueType]
    internal static int LockCount;

    [System.Runtime.InteropServices.DllImport("Advapi32.dll", EntryPoint="RegOpenKeyEx", CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern int RegOpenKeyEx(System.IntPtr hKey, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string subKey, int ulOptions, int samDesired, ref int phkResult);

    [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="IsWow64Process", SetLastError=true)]
    public static extern bool IsWow64Process(System.IntPtr hProcess, ref bool wow64Process);

    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_getFiberPtrId", SetLastError=true)]
    public static extern unsafe void* _getFiberPtrId();

    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_amsg_exit", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern void _amsg_exit(int p0);

    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="__security_init_cookie", SetLastError=true)]
    public static extern void __security_init_cookie();

    [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="Sleep", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern void Sleep(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("", EntryPoint="?dg@@YAXPBDPAUtype_info@@@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void ThrowModuleLoadException(string p0, Exception p1);

    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("", EntryPoint="dg", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    public static extern void ThrowModuleLoadException(string p0);

    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("", EntryPoint="?dh@@YAXXZ", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    public static extern void NativeCleanup();

    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("", EntryPoint="?di@@YAXPAUupi8_0@@0@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    public static extern void ThrowNestedModuleLoadException(Exception p0, Exception p1);

    [System.Runtime.InteropServices.DllImport("", EntryPoint="?dj@@YAXP6AXPAUIAppDomain@AtlAspNet@@@Z@Z", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern void RegisterModuleUninitializer(EventHandler p0);

    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_cexit", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern void _cexit();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="?__CxxUnregisterExitList@@YAHXZ", SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int UnregisterExitList();

    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="__set_app_type", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern void __set_app_type(int p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_configthreadlocale", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int _configthreadlocale(int p0);

    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.InteropServices.DllImport("Kernel32.dll", EntryPoint="GetModuleHandleA", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, ExactSpelling=false, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern unsafe HINSTANCE__ * GetModuleHandleA(sbyte* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="__p__commode", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int* __p__commode();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_XcptFilter", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _XcptFilter(uint p0, _EXCEPTION_POINTERS* p1);

    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="__p__fmode", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern unsafe int* __p__fmode();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_query_new_mode", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int _query_new_mode();

    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="__wgetmainargs", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern unsafe int __wgetmainargs(int* p0, char*** p1, char*** p2, int p3, _startupinfo* p4);

    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_encode_pointer", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    public static extern unsafe void* _encode_pointer(void* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_decode_pointer", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* _decode_pointer(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="_encoded_null", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    public static extern unsafe void* _encoded_null();

    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="__FrameUnwindFilter", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    public static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Runtime.InteropServices.DllImport("msvcr80.dll", EntryPoint="__setusermatherr", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl, ExactSpelling=false, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __setusermatherr_m(delegate*<_exception*, int> p0);


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInDllMain()
    {
        return __native_dllmain_reason != uint.MaxValue;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInProcessAttach()
    {
        return __native_dllmain_reason == 1u;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInProcessDetach()
    {
        return __native_dllmain_reason == 0u;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsInVcclrit()
    {
        return __native_vcclrit_reason != uint.MaxValue;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsSafeForManagedCode()
    {
        if (!IsInDllMain())
            return true;
        if (IsInVcclrit())
            return true;
        return !IsInProcessAttach() && !IsInProcessDetach();
    }


    internal static unsafe int DoNothing(void* cookie)
    {
        System.GC.KeepAlive((object) int.MaxValue);
        return 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsInitialization()
    {
        return bi() && !af || bj() && !ah && __native_startup_state == __enative_startup_state.__uninitialized;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool NeedsUninitialization()
    {
        return ag;
    }


    internal static void ResetInitialized()
    {
        Initialized = 0;
    }


    internal static void ResetUninitialized()
    {
        Uninitialized = 0;
    }


    internal static void ResetIsDefaultDomain()
    {
        IsDefaultDomain = false;
    }


    internal static void ResetInitializedPerProcess()
    {
        InitializedPerProcess = b.Progress.State.NotStarted;
    }


    internal static void ResetInitializedNative()
    {
        InitializedNative = b.Progress.State.NotStarted;
    }


    internal static void ResetInitializedPerAppDomain()
    {
        InitializedPerAppDomain = b.Progress.State.NotStarted;
    }


    internal static void ResetInitializedVtables()
    {
        InitializedVtables = b.Progress.State.NotStarted;
    }


    internal static unsafe void InitializeDefaultDomain(b.LanguageSupport* t)
    {
        Module1.SetHandleTarget((e*) t, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.bm();
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void InitializeUninitializer(b.LanguageSupport* t)
    {
        Module1.SetHandleTarget((e*) t, "The C++ module failed to load during registration for the unload events.\n");
        Module1.RegisterModuleUninitializer(new EventHandler(Module1.DomainUnload));
    }


    internal static void UninitializeAppDomain()
    {
        Module1._app_exit_callback();
    }


    internal static unsafe int UninitializeDefaultDomain(void* cookie)
    {
        Module1._exit_callback();
        Module1.af = false;

        if (Module1.aq)
        {
            Module1._cexit();
            Module1.__native_startup_state = __enative_startup_state.__uninitialized;
            Module1.aq = false;
        }
        Module1.ah = false;
        return 0;
    }


    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    internal static void DomainUnload(object source, EventArgs arguments)
    {
        if (Module1.Initialized == 0 || System.Threading.Interlocked.Exchange(ref Module1.Uninitialized, 1) != 0)
            return;
        bool lastUser = System.Threading.Interlocked.Decrement(ref Module1.ai) == 0;
        Module1._app_exit_callback();
        if (lastUser)
            Module1.ce();
    }


    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void Cleanup(b.LanguageSupport* t, Exception innerException)
    {
        try
        {
            bool lastUser = System.Threading.Interlocked.Decrement(ref Module1.ai) == 0;
            Module1.UninitializeAppDomain();
            if (!lastUser)
                return;
            Module1.ce();
        }
        catch (Exception ex)
        {
            Module1.ThrowNestedModuleLoadException(innerException, ex);
        }
        catch
        {
            Module1.ThrowNestedModuleLoadException(innerException, (Exception) null);
        }
    }


    [System.Diagnostics.DebuggerStepThrough]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void Initialize(b.LanguageSupport* t)
    {
        bool incremented = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Module1.SetHandleTarget((e*) t, "The C++ module failed to load.\n");
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref Module1.ai);
                incremented = true;
            }
            Module1.cb(t);
        }
        catch (Exception ex)
        {
            if (incremented)
                Module1.Cleanup(t, ex);
            Module1.ThrowModuleLoadException(Module1.GetHandleTarget((e*) t), ex);
        }
        catch
        {
            if (incremented)
                Module1.Cleanup(t, (Exception) null);
            Module1.ThrowModuleLoadException(Module1.GetHandleTarget((e*) t), (Exception) null);
        }
    }


    internal static unsafe b.LanguageSupport* ConstructLanguageSupport(b.LanguageSupport* t)
    {
        Module1.CreateHandle((e*) t);
        return t;
    }


    internal static unsafe void DestructLanguageSupport(b.LanguageSupport* t)
    {
        Module1.FreeHandle((e*) t);
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe e* CreateHandle(e* t)
    {
        IntPtr handle = (IntPtr) System.Runtime.InteropServices.GCHandle.Alloc((object) null);
        *(int*) t = (int) handle.ToPointer();
        return t;
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeHandle(e* t)
    {
        IntPtr handle = new IntPtr(*(int*) t);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle) handle;
        gcHandle.Free();
        *(int*) t = 0;
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe e* SetHandleTarget(e* t, string t0)
    {
        var num = new System.IntPtr(*(int*) t);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle) num;
        gcHandle.Target = (object) t0;
        return t;
    }


    internal static unsafe string GetHandleTarget(e* t)
    {
        var num = new System.IntPtr(*(int*) t);
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle) num;
        return (string) gcHandle.Target;
    }


    internal static unsafe void DetectAppType()
    {
        _IMAGE_DOS_HEADER* dosHeader = (_IMAGE_DOS_HEADER*) Module1.GetModuleHandleA((sbyte*) null);
        if (*(ushort*) dosHeader != (ushort) 23117)
            return;
        _IMAGE_NT_HEADERS* imageNtHeadersPtr = (_IMAGE_NT_HEADERS*) (*(int*) ((nint) dosHeader + 60) + (nint) dosHeader);
        if (*(int*) imageNtHeadersPtr != 17744 || *(ushort*) ((nint) imageNtHeadersPtr + 24) != (ushort) 267)
            return;
        if (*(ushort*) ((nint) imageNtHeadersPtr + 24 + 68) != (ushort) 3)
            Module1.__set_app_type(2);
        else
            Module1.__set_app_type(1);
    }


    internal static unsafe void InitializeCrtSettings()
    {
        Module1.DetectAppType();
        *Module1.__p__fmode() = Module1._fmode;
        *Module1.__p__commode() = Module1._commode;
        if (Module1.__globallocalestatus != -1)
            return;
        Module1._configthreadlocale(-1);
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe ValueType GetLockHandle()
    {
        if (Module1.LockHandle != null)
            return (ValueType) System.Runtime.InteropServices.GCHandle.FromIntPtr(new IntPtr(Module1.LockHandle));
        return (ValueType) null;
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void SetLockObject(object value)
    {
        Module1.LockHandle = null;
        Module1.cs(value);
    }


    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsLockCreated()
    {
        return Module1.ct() != null;
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void AddLockReference()
    {
        if (!Module1.IsLockCreated())
        {
            object obj = new object();
            Module1.LockHandle = null;
            Module1.cs(obj);
            Module1.LockCount = 0;
        }
        Module1.LockCount = Module1.LockCount + 1;
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static void RemoveLockReference()
    {
        Module1.LockCount = Module1.LockCount - 1;
        if (Module1.LockCount != 0)
            return;
        Module1.cu();
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static void EnterLock()
    {
        System.Threading.Monitor.Enter(Module1.ct());
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static void ExitLock()
    {
        System.Threading.Monitor.Exit(Module1.ct());
    }


    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryEnterLock()
    {
        bool lockTaken = false;
        if (Module1.IsLockCreated())
        {
            System.Threading.Monitor.Enter(Module1.ct());
            lockTaken = true;
        }
        return lockTaken;
    }


    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool TryExitLock()
    {
        bool flag = false;
        if (Module1.IsLockCreated())
        {
            System.Threading.Monitor.Exit(Module1.ct());
            flag = true;
        }
        return flag;
    }


    [System.Diagnostics.DebuggerStepThrough]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool InitializeLock()
    {
        Module1.AddLockReference();
        return Module1.IsLockCreated();
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static void ReleaseLock()
    {
        Module1.LockCount = Module1.LockCount - 1;
        if (Module1.LockCount != 0)
            return;
        Module1.cu();
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool flag = true;
        int num = 0;
        if (Module1.InitializeLock() == flag)
        {
            IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            Module1.ax = (delegate*<void>*) Module1._encode_pointer(intPtr.ToPointer());
            Module1.ay = Module1.ax;
            Module1.aw = 32U;
            num = 1;
        }
        return num;
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool flag = true;
        if (Module1.InitializeLock() == flag)
        {
            IntPtr intPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            Module1.__onexitbegin_app_domain = (delegate*<void>*) Module1._encode_pointer(intPtr.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32U;
        }
        return 1;
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof (b.ThisModule).Module.ModuleHandle;
    }


    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe delegate*<void*> GetMethodPointer(delegate*<void*> methodToken)
    {
        System.ModuleHandle module = Module1.GetThisModuleHandle();
        System.RuntimeMethodHandle method = module.ResolveMethodHandle((int) methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>) pointer.ToPointer();
    }


    internal static int _wsetargv()
    {
        return 0;
    }


    internal static unsafe int _matherr(_exception* pexcept)
    {
        return 0;
    }


    internal static unsafe void __set_matherr()
    {
        if (Module1.__defaultmatherr == 0)
            Module1.__setusermatherr_m(&Module1._matherr);
    }


    internal static int main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("Invalid command");
        }
        else if (string.Compare(args[0], "SetRun", true) == 0)
        {
            if (args.Length < 3)
                Console.WriteLine("Incorrect number of parameters\n\nSyntax: SetRun name commandLine");
            else
                Module1.SetRun(args[1], args[2]);
        }
        else if (string.Compare(args[0], "SetAutoWinLogin", StringComparison.OrdinalIgnoreCase) == 0)
        {
            if (args.Length != 5)
            {
                Console.WriteLine("Incorrect number of parameters\n\nSyntax: SetAutoWinLogin {True | False} userName password domain");
            }
            else
            {
                bool enabled = string.Compare(args[1], "True", true) == 0;
                Module1.SetAutoWinLogin(enabled, args[2], args[3], args[4]);
            }
        }
        else
        {
            Console.WriteLine("Invalid command");
        }
        return 0;
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CheckIs64BitWindows()
    {
        OperatingSystem osInfo = Environment.OSVersion;
        if (osInfo.Version.Major == 5 && osInfo.Version.Minor >= 1 || osInfo.Version.Major >= 6)
        {
            bool isWow64 = false;
            System.Diagnostics.Process process = System.Diagnostics.Process.GetCurrentProcess();
            if (!Module1.IsWow64Process(process.Handle, ref isWow64))
                return false;
            return isWow64;
        }
        return false;
    }


    internal static IntPtr MyGetRegistryKeyHandle(Microsoft.Win32.RegistryKey registryKey)
    {
        Type registryKeyType = typeof (Microsoft.Win32.RegistryKey);
        System.Reflection.FieldInfo field = registryKeyType.GetField("hkey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        System.Runtime.InteropServices.SafeHandle handle = (System.Runtime.InteropServices.SafeHandle) field.GetValue((object) registryKey);
        return handle.DangerousGetHandle();
    }


    internal static Microsoft.Win32.RegistryKey MyOpenSubKey(Microsoft.Win32.RegistryKey parentKey, string subKeyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool writable, ERegWow64Options options)
    {
        if (parentKey == null || Module1.MyGetRegistryKeyHandle(parentKey) == IntPtr.Zero)
            return null;
        int access = 131097;
        if (writable)
            access = 131078;
        int subKeyHandle = 0;
        int result = Module1.RegOpenKeyEx(Module1.MyGetRegistryKeyHandle(parentKey), subKeyName, 0, access | (int) options, ref subKeyHandle);
        if (result != 0)
            throw new Exception("Exception encountered opening registry key.", (Exception) new System.ComponentModel.Win32Exception(result));
        return Module1.MyPointerToRegistryKey((IntPtr) subKeyHandle, writable, false);
    }


    internal static Microsoft.Win32.RegistryKey MyPointerToRegistryKey(IntPtr hKey, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool writable, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ownsHandle)
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        Type safeHandleType = Type.GetType("Microsoft.Win32.SafeHandles.SafeRegistryHandle");
        Type[] safeHandleParameterTypes = new Type[] { typeof (IntPtr), typeof (bool) };
        System.Reflection.ConstructorInfo safeHandleConstructor = safeHandleType.GetConstructor(flags, (System.Reflection.Binder) null, safeHandleParameterTypes, (System.Reflection.ParameterModifier[]) null);
        object safeHandle = safeHandleConstructor.Invoke(new object[] { (object) hKey, (object) ownsHandle });
        Type registryKeyType = typeof (Microsoft.Win32.RegistryKey);
        Type[] registryKeyParameterTypes = new Type[] { safeHandleType, typeof (bool) };
        System.Reflection.ConstructorInfo registryKeyConstructor = registryKeyType.GetConstructor(flags, (System.Reflection.Binder) null, registryKeyParameterTypes, (System.Reflection.ParameterModifier[]) null);
        return (Microsoft.Win32.RegistryKey) registryKeyConstructor.Invoke(new object[] { safeHandle, (object) writable });
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool SetAutoWinLogin([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool enabled, string userName, string password, string domain)
    {
        string key = "SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Winlogon";
        Microsoft.Win32.RegistryKey machine = Microsoft.Win32.Registry.LocalMachine;
        if (enabled)
        {
            if (Module1.CheckIs64BitWindows())
            {
                Module1.SetRegistryValue(machine, key, "AutoAdminLogon", "1", ERegWow64Options.KEY_WOW64_64KEY);
                Module1.SetRegistryValue(machine, key, "DefaultPassword", password, ERegWow64Options.KEY_WOW64_64KEY);
                Module1.SetRegistryValue(machine, key, "DefaultUserName", userName, ERegWow64Options.KEY_WOW64_64KEY);
                Module1.SetRegistryValue(machine, key, "DefaultDomainName", domain, ERegWow64Options.KEY_WOW64_64KEY);
                Module1.SetRegistryValue(machine, key, "DontDisplayLastUserName", "0", ERegWow64Options.KEY_WOW64_64KEY);
            }
            Module1.SetRegistryValue(machine, key, "AutoAdminLogon", "1", ERegWow64Options.KEY_WOW64_32KEY);
            Module1.SetRegistryValue(machine, key, "DefaultPassword", password, ERegWow64Options.KEY_WOW64_32KEY);
            Module1.SetRegistryValue(machine, key, "DefaultUserName", userName, ERegWow64Options.KEY_WOW64_32KEY);
            Module1.SetRegistryValue(machine, key, "DefaultDomainName", domain, ERegWow64Options.KEY_WOW64_32KEY);
            Module1.SetRegistryValue(machine, key, "DontDisplayLastUserName", "0", ERegWow64Options.KEY_WOW64_32KEY);
        }
        else
        {
            if (Module1.CheckIs64BitWindows())
                Module1.SetRegistryValue(machine, key, "AutoAdminLogon", "0", ERegWow64Options.KEY_WOW64_64KEY);
            Module1.SetRegistryValue(machine, key, "AutoAdminLogon", "0", ERegWow64Options.KEY_WOW64_32KEY);
        }
        return true;
    }


    internal static void SetRegistryValue(Microsoft.Win32.RegistryKey mainKey, string key, string valueName, string value)
    {
        Module1.SetRegistryValue(mainKey, key, valueName, value, ERegWow64Options.None);
    }


    internal static void SetRegistryValue(Microsoft.Win32.RegistryKey mainKey, string key, string valueName, string value, ERegWow64Options wow64options)
    {
        Microsoft.Win32.RegistryKey subKey = Module1.MyOpenSubKey(mainKey, key, true, wow64options);
        if (subKey == null)
            throw new Exception("Exception encountered opening registry key in SetRegistryValue.");
        subKey.SetValue(valueName, (object) value, Microsoft.Win32.RegistryValueKind.String);
        subKey.Close();
    }


    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool SetRun(string name, string commandLine)
    {
        string key = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";
        Module1.SetRegistryValue(Microsoft.Win32.Registry.LocalMachine, key, name, commandLine, ERegWow64Options.None);
        return true;
    }
}
