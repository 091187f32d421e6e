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


}
