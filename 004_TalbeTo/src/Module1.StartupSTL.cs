/*
 * Static helpers on Module1 that keep module startup and exit state, hold a failure message in a
 * GC handle slot, set up unmanaged at-exit tables, do small vector math, manage an AVI file
 * record, and walk raw-pointer list, map and set nodes. RunManagedStartup raises the shared
 * counter hd inside a constrained region before running th. The exit paths, OnAppDomainExit and
 * ExitAfterFault, lower hd and run the app exit callback, and they call tk only when hd reaches
 * zero. The handle slot is a 32-bit int at the start of a native record: AllocHandleSlot must run
 * before SetHandleTarget or GetHandleTarget read it. The iterator helpers keep an owner value at
 * offset 0 and a node pointer at offset 4 of each iterator, and they reach a container's head node
 * through its offset 20 (or 24 for NodeSet). The checking helpers call _invalid_parameter_noinfo
 * before stepping or dereferencing a bad iterator.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Threading;

using Robotics;
using TalbeTo;

internal partial class Module1
{
    /// <summary>
    /// Decides whether exit cleanup should be skipped, using only the two native reason fields.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldSkipCleanup()
    {
        // uint.MaxValue in __native_dllmain_reason means no reason was recorded, so cleanup is
        // skipped.
        if (__native_dllmain_reason == uint.MaxValue)
        {
            return true;
        }
        // Any recorded vcclrit reason also skips cleanup, whatever the dllmain reason is.
        if (__native_vcclrit_reason != uint.MaxValue)
        {
            return true;
        }
        // Cleanup runs only for a dllmain reason of 0 or 1. For example, a reason of 2 makes this
        // return true, so cleanup is skipped.
        return __native_dllmain_reason != 1u && __native_dllmain_reason != 0u;
    }

    /// <summary>
    /// Ignores cookie and always returns 0. KeepAlive is applied to a boxed constant, not to the
    /// cookie.
    /// </summary>
    internal unsafe static int KeepAliveCookie(void* cookie)
    {
        int result = 0;
        GC.KeepAlive(2147483647);
        return result;
    }

    /// <summary>
    /// True when sq() holds and ha is unset, or when sr() holds, hc is unset and native startup has
    /// not begun. OnProcessExit clears ha and hc, so this can become true again after an exit.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsStartupPending()
    {
        return (Module1.sq() && !Module1.ha) || (Module1.sr() && !Module1.hc && __native_startup_state == __enative_startup_state.__uninitialized);
    }

    /// <summary>
    /// Zeroing ProgressCounter makes OnAppDomainExit skip its whole body, because it tests this
    /// counter first.
    /// </summary>
    internal static void ResetExitFlag()
    {
        Module1.ProgressCounter = 0;
    }

    /// <summary>
    /// Setting ProgressStepIndex back to 0 re-arms the one-shot Interlocked.Exchange guard in
    /// OnAppDomainExit.
    /// </summary>
    internal static void ResetExitGuard()
    {
        Module1.ProgressStepIndex = 0;
    }

    internal static void ClearPendingFlag()
    {
        Module1.ProgressFlag = false;
    }

    /// <summary>
    /// This reset and the three that follow each return one shared Progress.State field to its
    /// default value, independently of the others.
    /// </summary>
    internal static void ResetLoadState()
    {
        Module1.ProgressStateC = default(Progress.State);
    }

    internal static void ResetSaveState()
    {
        Module1.ProgressStateB = default(Progress.State);
    }

    internal static void ResetUnloadState()
    {
        Module1.ProgressStateD = default(Progress.State);
    }

    internal static void ResetRenderState()
    {
        Module1.ProgressStateA = default(Progress.State);
    }

    /// <summary>
    /// The message must be stored first, because the slot is read as a GCHandle; AllocHandleSlot
    /// must already have filled it. st() runs only after the message is in place.
    /// </summary>
    internal unsafe static void ReportInitFailure(LanguageSupport* _this)
    {
        Module1.SetHandleTarget((HandleSlot*)_this, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        Module1.st();
    }

    /// <summary>
    /// The message is set before calling ang, so a failure during that call is reported with this
    /// registration-specific text. ang receives an EventHandler bound to OnAppDomainExit.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void RegisterUnloadEvents(LanguageSupport* _this)
    {
        Module1.SetHandleTarget((HandleSlot*)_this, "The C++ module failed to load during registration for the unload events.\n");
        Module1.ang(new EventHandler(Module1.OnAppDomainExit));
    }

    /// <summary>
    /// Thin wrapper used by ExitAfterFault, so the exit callback runs inside that method's try
    /// block.
    /// </summary>
    internal static void RunAppExitCallback()
    {
        Module1._app_exit_callback();
    }

    /// <summary>
    /// cookie is ignored. ha is cleared after _exit_callback runs. _cexit runs only while hg is
    /// set, and hg is cleared right after, so a repeated call does not run _cexit twice. Startup
    /// state returns to uninitialized, which lets IsStartupPending report true again.
    /// </summary>
    internal unsafe static int OnProcessExit(void* cookie)
    {
        Module1._exit_callback();
        Module1.ha = false;
        if (Module1.hg)
        {
            Module1._cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            Module1.hg = false;
        }
        Module1.hc = false;
        return 0;
    }

    /// <summary>
    /// Does nothing while ProgressCounter is 0. The first call that finds it non-zero swaps
    /// ProgressStepIndex from 0 to 1; later calls see 1 and return until ResetExitGuard zeroes it.
    /// </summary>
    [PrePrepareMethod, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppDomainExit(object source, EventArgs arguments)
    {
        if (Module1.ProgressCounter != 0 && Interlocked.Exchange(ref Module1.ProgressStepIndex, 1) == 0)
        {
            // The decrement result is taken before the callback, so the callback runs on every
            // pass through here. tk runs only for the caller that brought hd to zero; for example,
            // hd going from 1 to 0 triggers it.
            bool flag = Interlocked.Decrement(ref Module1.hd) == 0;
            Module1._app_exit_callback();
            if (flag)
            {
                Module1.tk();
            }
        }
    }

    /// <summary>
    /// Undoes the hd increment made by RunManagedStartup after th failed, using the same
    /// last-reference test as OnAppDomainExit but without its one-shot guard.
    /// </summary>
    [DebuggerStepThrough, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void ExitAfterFault(LanguageSupport* _this, Exception innerException)
    {
        try
        {
            bool lastReference = Interlocked.Decrement(ref Module1.hd) == 0;
            Module1.RunAppExitCallback();
            if (lastReference)
            {
                Module1.tk();
            }
        }
        catch (Exception exception)
        {
            // A failure during cleanup is passed to anf together with the startup exception that
            // led here.
            Module1.anf(innerException, exception);
        }
        catch
        {
            // Thrown objects that are not Exception instances reach anf with null in place of the
            // cleanup exception.
            Module1.anf(innerException, null);
        }
    }

    /// <summary>
    /// Stores the generic failure text, raises hd, then runs th. Any failure is reported to anc
    /// with the text currently in the slot, so text set later by th can replace the generic one.
    /// </summary>
    [DebuggerStepThrough, ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void RunManagedStartup(LanguageSupport* _this)
    {
        bool flag = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            Module1.SetHandleTarget((HandleSlot*)_this, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // The empty try with the work in finally keeps the increment and the flag update from
            // being split by an asynchronous abort. flag then records exactly whether hd was
            // raised.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref Module1.hd);
                flag = true;
            }
            Module1.th(_this);
        }
        catch (Exception exception)
        {
            // ExitAfterFault is called only when hd was actually raised. If SetHandleTarget itself
            // throws, flag is still false and hd is left unchanged.
            if (flag)
            {
                Module1.ExitAfterFault(_this, exception);
            }
            Module1.anc(Module1.GetHandleTarget((HandleSlot*)_this), exception);
        }
        catch
        {
            if (flag)
            {
                Module1.ExitAfterFault(_this, null);
            }
            Module1.anc(Module1.GetHandleTarget((HandleSlot*)_this), (Exception)null);
        }
    }

    /// <summary>
    /// Allocates the slot's GCHandle and returns the same pointer, so a call can be chained.
    /// </summary>
    internal unsafe static LanguageSupport* AllocHandleSlot(LanguageSupport* _this)
    {
        Module1.AllocateGcHandle((HandleSlot*)_this);
        return _this;
    }

    internal unsafe static void FreeHandleSlot(LanguageSupport* _this)
    {
        Module1.FreeGcHandle((HandleSlot*)_this);
    }

    /// <summary>
    /// Allocates a handle with a null target and stores its value as a 32-bit int in the first four
    /// bytes of the slot. Every other slot helper rebuilds the GCHandle from that int.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static HandleSlot* AllocateGcHandle(HandleSlot* _this)
    {
        IntPtr value = (IntPtr)GCHandle.Alloc(null);
        *(int*)_this = (int)value.ToPointer();
        return _this;
    }

    [DebuggerStepThrough]
    internal unsafe static void FreeGcHandle(HandleSlot* _this)
    {
        // The handle is freed and the int is then zeroed, so the slot reads as 0 after release.
        IntPtr value = new IntPtr(*(int*)_this);
        ((GCHandle)value).Free();
        *(int*)_this = 0;
    }

    [DebuggerStepThrough]
    internal unsafe static HandleSlot* SetHandleTarget(HandleSlot* _this, string _value)
    {
        // Replaces the handle's target with the string. The handle keeps that string reachable for
        // a later GetHandleTarget.
        IntPtr value = new IntPtr(*(int*)_this);
        GCHandle handle = (GCHandle)value;
        handle.Target = _value;
        return _this;
    }

    /// <summary>
    /// Returns null until a string has been stored, because the handle was allocated with a null
    /// target.
    /// </summary>
    internal unsafe static string GetHandleTarget(HandleSlot* _this)
    {
        IntPtr value = new IntPtr(*(int*)_this);
        return (string)((GCHandle)value).Target;
    }

    /// <summary>
    /// Turns ioBufferPointer back into a GCHandle and boxes it as a ValueType. Returns null when
    /// the pointer is null.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static ValueType GetHandleValue()
    {
        if (Module1.ioBufferPointer != null)
        {
            IntPtr value = new IntPtr(Module1.ioBufferPointer);
            return (ValueType)GCHandle.FromIntPtr(value);
        }
        return null;
    }

    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasHandleValue()
    {
        return Module1.uf() != null;
    }

    /// <summary>
    /// On first use, when uf() is null, an object is created, ioBufferPointer cleared, the object
    /// passed to ue and the count reset. Every call then adds one to interruptPriority, so nested
    /// uses are counted.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static void EnsureHandleInitialized()
    {
        if (!Module1.HasHandleValue())
        {
            object obj = new object();
            Module1.ioBufferPointer = null;
            Module1.ue(obj);
            Module1.interruptPriority = 0;
        }
        Module1.interruptPriority++;
    }

    /// <summary>
    /// Increments the use count, then reports whether uf() is now non-null. Each successful call
    /// should be matched by ReleaseHandleRef.
    /// </summary>
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryInitHandle()
    {
        Module1.EnsureHandleInitialized();
        return Module1.HasHandleValue();
    }

    /// <summary>
    /// ug runs only when the count returns to zero. For example, two TryInitHandle calls followed
    /// by two releases move the count 1, 2, 1, 0, so ug runs once.
    /// </summary>
    [DebuggerStepThrough]
    internal static void ReleaseHandleRef()
    {
        Module1.interruptPriority--;
        if (Module1.interruptPriority == 0)
        {
            Module1.ug();
        }
    }

    /// <summary>
    /// Allocates 128 unmanaged bytes with a capacity ik of 32, that is four bytes per slot. Begin
    /// il and end im start equal, both holding the encoded pointer, so the table starts empty.
    /// Returns 1 on success and 0 when TryInitHandle fails, in which case nothing is allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_m()
    {
        const bool initializationSucceeded = true;
        int result = 0;
        if (Module1.TryInitHandle() == initializationSucceeded)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            Module1.il = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            Module1.im = Module1.il;
            Module1.ik = 32u;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Same setup for the app-domain table, except that it returns 1 even when TryInitHandle fails
    /// and no table was allocated.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static int _initatexit_app_domain()
    {
        const bool initializationSucceeded = true;
        if (Module1.TryInitHandle() == initializationSucceeded)
        {
            IntPtr intPtr = Marshal.AllocHGlobal(128);
            Module1.__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(intPtr.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    /// <summary>
    /// Uses the module that defines ThisModule, so tokens are resolved against this assembly's
    /// module.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The incoming pointer value is treated as an integer method token. It is resolved in this
    /// module, and the method's native entry point is returned as a function pointer.
    /// </summary>
    [DebuggerStepThrough]
    internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle moduleHandle = Module1.GetThisModuleHandle();
        RuntimeMethodHandle runtimeMethodHandle = moduleHandle.ResolveMethodHandle((int)(void*)methodToken);
        IntPtr functionPointer = runtimeMethodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }

    /// <summary>
    /// Reads each Tuple3f_t as three doubles at offsets 0, 8 and 16. For example, (1,2,3) and
    /// (4,5,6) give 4+10+18 = 32.
    /// </summary>
    internal unsafe static double Dot3f(Tuple3f_t* v1, Tuple3f_t* v2)
    {
        double result = *(double*)v1 * *(double*)v2 + *(double*)((byte*)v1 + 8L) * *(double*)((byte*)v2 + 8L) + *(double*)((byte*)v1 + 16L) * *(double*)((byte*)v2 + 16L);
        return result;
    }

    /// <summary>
    /// For example, (3,4,0) gives 9+16+0 = 25.
    /// </summary>
    internal unsafe static double SquaredLength3(double* v)
    {
        double result = *v * *v + v[1] * v[1] + v[2] * v[2];
        return result;
    }

    internal unsafe static double SquaredLength3f(Tuple3f_t* v)
    {
        double result = Module1.SquaredLength3((double*)v);
        return result;
    }

    /// <summary>
    /// Square root of the squared length, so (3,4,0) yields 5.
    /// </summary>
    internal unsafe static double Length3f(Tuple3f_t* v)
    {
        double result = Math.Sqrt(Module1.SquaredLength3f(v));
        return result;
    }

    /// <summary>
    /// Zeroes six doubles at offsets 0 through 40, then sets both scale arguments to 0 through
    /// SetArcBallScale.
    /// </summary>
    internal unsafe static CArcBall* ResetArcBall2(CArcBall* _this)
    {
        *(double*)((byte*)_this + 40L) = 0.0;
        *(double*)((byte*)_this + 32L) = 0.0;
        *(double*)((byte*)_this + 24L) = 0.0;
        *(double*)((byte*)_this + 16L) = 0.0;
        *(double*)((byte*)_this + 8L) = 0.0;
        *(double*)_this = 0.0;
        Module1.SetArcBallScale(_this, 0f, 0f);
        return _this;
    }

    /// <summary>
    /// The start of the CArcBall record itself is reinterpreted as the Tuple3f_t argument passed to
    /// us.
    /// </summary>
    internal unsafe static void ArcBallMouseDown(CArcBall* _this, Tuple2f_t* NewPt)
    {
        Module1.us(_this, NewPt, (Tuple3f_t*)_this);
    }

    /// <summary>
    /// Zeroes the ints at offsets 0 through 16; ReleaseAviStreams later tests three of them, at
    /// offsets 4, 8 and 12. It then clears the 40 bytes from offset 20 before writing only the
    /// non-zero fields of that block.
    /// </summary>
    internal unsafe static TalbeTo.AviManager* InitAviManager(TalbeTo.AviManager* _this)
    {
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4L) = 0;
        *(int*)((byte*)_this + 8L) = 0;
        *(int*)((byte*)_this + 12L) = 0;
        *(int*)((byte*)_this + 16L) = 0;
        // After clearing, 40 is written at offset 20, 1 and 24 as shorts at 32 and 34, and 10000
        // at 44 and 48. Every other field in the block stays 0.
        memset((void*)((byte*)_this + 20L), 0, 40u);
        *((int*)((byte*)_this + 20L)) = 40;
        *(short*)((byte*)_this + 32L) = 1;
        *(short*)((byte*)_this + 34L) = 24;
        *(int*)((byte*)_this + 36L) = 0;
        *(int*)((byte*)_this + 44L) = 10000;
        *(int*)((byte*)_this + 48L) = 10000;
        *(int*)((byte*)_this + 52L) = 0;
        *((int*)((byte*)_this + 56L)) = 0;
        return _this;
    }

    internal unsafe static void CloseAviManager(TalbeTo.AviManager* _this)
    {
        Module1.ReleaseAviStreams(_this);
    }

    /// <summary>
    /// Each stream or file is released only if its int is non-zero. All five ints are then zeroed,
    /// so a second call releases nothing. AVIFileExit runs on every call, and 0 is returned.
    /// </summary>
    internal unsafe static int ReleaseAviStreams(TalbeTo.AviManager* _this)
    {
        if (*(int*)((byte*)_this + 8L) != 0)
        {
            Module1.AVIStreamRelease(*(int*)((byte*)_this + 8L));
        }
        if (*(int*)((byte*)_this + 12L) != 0)
        {
            Module1.AVIStreamRelease(*(int*)((byte*)_this + 12L));
        }
        if (*(int*)((byte*)_this + 4L) != 0)
        {
            Module1.AVIFileRelease(*(int*)((byte*)_this + 4L));
        }
        *(int*)((byte*)_this + 16L) = 0;
        *(int*)_this = 0;
        *(int*)((byte*)_this + 4L) = 0;
        *(int*)((byte*)_this + 8L) = 0;
        *(int*)((byte*)_this + 12L) = 0;
        Module1.AVIFileExit();
        int result = 0;
        return result;
    }

    /// <summary>
    /// Computed in double and narrowed to float. For example, atan2f(1, 1) returns about 0.7853982.
    /// </summary>
    internal static float atan2f(float _Y, float _X)
    {
        float result = (float)Math.Atan2((double)_Y, (double)_X);
        return result;
    }

    /// <summary>
    /// For example, ceilf(-1.5f) returns -1 and ceilf(2.1f) returns 3.
    /// </summary>
    internal static float ceilf(float _X)
    {
        float result = (float)Math.Ceiling((double)_X);
        return result;
    }

    internal static float atan2(float _Y, float _X)
    {
        float result = Module1.atan2f(_Y, _X);
        return result;
    }

    internal static float Ceiling(float _X)
    {
        float result = Module1.ceilf(_X);
        return result;
    }

    /// <summary>
    /// Reads each Tuple2f_t as two doubles at offsets 0 and 8. For example, (1,2) and (3,4) give
    /// 11.
    /// </summary>
    internal unsafe static double Dot2f(Tuple2f_t* v1, Tuple2f_t* v2)
    {
        double result = *(double*)v1 * *(double*)v2 + *(double*)((byte*)v1 + 8L) * *(double*)((byte*)v2 + 8L);
        return result;
    }

    /// <summary>
    /// For example, (3,4) gives the square root of 25, which is 5.
    /// </summary>
    internal unsafe static double Length2f(Tuple2f_t* v)
    {
        double result = Math.Sqrt(*(double*)v * *(double*)v + *(double*)((byte*)v + 8L) * *(double*)((byte*)v + 8L));
        return result;
    }

    /// <summary>
    /// Returns _Where unchanged and ignores the size, so nothing is allocated. CopyNodeHandle
    /// relies on this to write in place.
    /// </summary>
    internal unsafe static void* PlacementNew(uint __unnamed000, void* _Where)
    {
        void* result_68 = _Where;
        return result_68;
    }

    /// <summary>
    /// The body is empty, so FreeNode, FreeAuxCont and the flagged path of DestroyNodeList leave
    /// the memory in place.
    /// </summary>
    internal unsafe static void delete(void* object_, void* placement)
    {
    }

    /// <summary>
    /// Stores the container pointer as a 32-bit int at offset 0. GetContainerAux reads that same
    /// int back.
    /// </summary>
    internal unsafe static std._Aux_cont* SetContainerAux(std._Aux_cont* _this, std._Container_base_aux* _Pcont)
    {
        *((int*)_this) = (int)_Pcont;
        return _this;
    }

    internal unsafe static std._Container_base_aux* GetContainerAux(std._Aux_cont* _this)
    {
        std._Container_base_aux* result = (std._Container_base_aux*)(*((int*)_this));
        return result;
    }

    internal unsafe static std._Container_base_aux* GetContainerBase(std._Container_base_aux* _this)
    {
        return _this;
    }

    internal unsafe static void ResetContainerBase(std._Container_base_aux* _this)
    {
    }

    /// <summary>
    /// An owner value of 0 is exactly what IteratorIsValid treats as invalid.
    /// </summary>
    internal unsafe static std._Iterator_base_aux* ResetIteratorBase(std._Iterator_base_aux* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Copies the container's first int into the iterator's owner field. IteratorEquals compares
    /// these owner values, so iterators built on the same container match.
    /// </summary>
    internal unsafe static void CopyIteratorBase(std._Iterator_base_aux* _this, std._Container_base_aux* _Pcont)
    {
        *(int*)_this = *(int*)_Pcont;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorEquals(std._Iterator_base_aux* _this, std._Iterator_base_aux* _Other)
    {
        bool result = *(int*)_this == *(int*)_Other;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorIsValid(std._Iterator_base_aux* _this)
    {
        bool result = *((int*)_this) != 0;
        return result;
    }

    /// <summary>
    /// vt always runs. delete runs only when bit 0 of flags is set: flags 1 deletes, flags 0 does
    /// not. _this is returned either way.
    /// </summary>
    internal unsafe static void* DestroyNodeList(std.NodeList* _this, uint flags)
    {
        Module1.vt(_this);
        if ((flags & 1u) != 0u)
        {
            Module1.delete((void*)_this);
        }
        void* result_28 = _this;
        return result_28;
    }

    /// <summary>
    /// The container's offset 20 holds a sentinel head node. Begin is the node that the sentinel's
    /// first link points to, and end is the sentinel itself.
    /// </summary>
    internal unsafe static std.NodeList.ListIterator* ListBeginIterator(std.NodeList* _this, std.NodeList.ListIterator* _Result)
    {
        Module1.InitListIterator(_Result, *Module1.NodeHeadPointer((std.bg._Node*)(*((int*)((byte*)_this + 20L)))), _this);
        std.NodeList.ListIterator* result = _Result;
        return result;
    }

    /// <summary>
    /// For an empty list the sentinel links to itself, which ClearList sets up, so this end
    /// iterator equals the begin iterator.
    /// </summary>
    internal unsafe static std.NodeList.ListIterator* ListEndIterator(std.NodeList* _this, std.NodeList.ListIterator* _Result)
    {
        Module1.InitListIterator(_Result, (std.bg._Node*)(*(int*)((byte*)_this + 20L)), _this);
        std.NodeList.ListIterator* result = _Result;
        return result;
    }

    /// <summary>
    /// The first real node is saved before the sentinel's two links are pointed back at itself and
    /// the count at offset 24 is zeroed. Without saving it first, the chain of nodes would be lost.
    /// </summary>
    internal unsafe static void ClearList(std.NodeList* _this)
    {
        std.bg._Node* _pnode = *Module1.NodeHeadPointer((std.bg._Node*)(*((int*)((byte*)_this + 20L))));
        *(int*)Module1.NodeHeadPointer((std.bg._Node*)(*((int*)((byte*)_this + 20L)))) = *((int*)((byte*)_this + 20L));
        *(int*)Module1.NodeNextPointer((std.bg._Node*)(*((int*)((byte*)_this + 20L)))) = *((int*)((byte*)_this + 20L));
        *(int*)((byte*)_this + 24L) = 0;
        std.bg._Node* succ;
        // Walks the saved chain by first links until it comes back to the sentinel. succ is read
        // before each node is destroyed and freed.
        for (; _pnode != (std.bg._Node*)(*((int*)((byte*)_this + 20L))); _pnode = succ)
        {
            succ = *Module1.NodeHeadPointer(_pnode);
            Module1.DestroyNode((std.NodeAllocator*)((byte*)_this + 8L), _pnode);
            Module1.FreeNode((std.NodeAllocator*)((byte*)_this + 8L), _pnode, 1u);
        }
    }

    /// <summary>
    /// Returns the node's value address after the validity and end checks in DerefListNode.
    /// </summary>
    internal unsafe static TalbeTo.OBJECT_INFO* GetListElement(std.NodeList.ListIterator* _this)
    {
        TalbeTo.OBJECT_INFO* result = Module1.DerefListNode((std.NodeList.ListConstIterator*)_this);
        return result;
    }

    internal unsafe static TalbeTo.OBJECT_INFO* GetListElementCopy(std.NodeList.ListIterator* _this)
    {
        TalbeTo.OBJECT_INFO* result = Module1.GetListElement(_this);
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConstIteratorNotEquals(std.NodeList.ListConstIterator* _this, std.NodeList.ListConstIterator* _Right)
    {
        bool result = !Module1.ConstIteratorEquals(_this, _Right);
        return result;
    }

    /// <summary>
    /// Delegates to wg.
    /// </summary>
    internal unsafe static TalbeTo.OBJECT_INFO* GetMapElement(std.aw* _this)
    {
        TalbeTo.OBJECT_INFO* result = Module1.wg(_this);
        return result;
    }

    /// <summary>
    /// Same begin scheme as the list, but it follows the map node's first link through
    /// NodeLinkPointer.
    /// </summary>
    internal unsafe static std.NodeMap.MapIterator* MapBeginIterator(std.NodeMap* _this, std.NodeMap.MapIterator* _Result)
    {
        Module1.InitMapIterator(_Result, *Module1.NodeLinkPointer((std.bj._Node*)(*((int*)((byte*)_this + 20L)))), _this);
        std.NodeMap.MapIterator* result = _Result;
        return result;
    }

    internal unsafe static std.NodeMap.MapIterator* MapEndIterator(std.NodeMap* _this, std.NodeMap.MapIterator* _Result)
    {
        Module1.InitMapIterator(_Result, (std.bj._Node*)(*(int*)((byte*)_this + 20L)), _this);
        std.NodeMap.MapIterator* result = _Result;
        return result;
    }

    /// <summary>
    /// Rejects an iterator with no owner, then rejects an end iterator before returning the value
    /// address at node offset 8.
    /// </summary>
    internal unsafe static WorldObject** GetIteratorTarget(std.NodeMap.MapIterator* _this)
    {
        if (!Module1.IteratorIsValid((std._Iterator_base_aux*)_this))
        {
            Module1._invalid_parameter_noinfo();
        }
        // vl's result is read as ints, and index 5 is byte offset 20, where the container keeps
        // its head node. An iterator whose node equals that head is the end iterator.
        if (*(int*)((byte*)_this + 4L) == *((int*)Module1.vl((std._Iterator_base_aux*)_this) + 5L))
        {
            Module1._invalid_parameter_noinfo();
        }
        WorldObject** result = Module1.NodeValuePointer((std.bj._Node*)(*((int*)((byte*)_this + 4L))));
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MapIteratorNotEquals(std.NodeMap.MapIterator* _this, std.NodeMap.MapIterator* _Right)
    {
        bool result = !Module1.MapIteratorEquals(_this, _Right);
        return result;
    }

    /// <summary>
    /// This call and the two that follow only cast the pointer and pass it down, ending in wx.
    /// </summary>
    internal unsafe static void ClearContainer(std.be* _this)
    {
        Module1.ClearContainerBase((std.bf*)_this);
    }

    internal unsafe static void ClearContainerBase(std.bf* _this)
    {
        Module1.ClearBaseList((std.bg*)_this);
    }

    internal unsafe static void ClearBaseList(std.bg* _this)
    {
        Module1.wx((std.bh*)_this);
    }

    /// <summary>
    /// A list node's first link is at offset 0, and AdvanceConstIterator follows it forward.
    /// NodeNextPointer gives the link at offset 4, which RetreatConstIterator follows backward.
    /// </summary>
    internal unsafe static std.bg._Node** NodeHeadPointer(std.bg._Node* _Pnode)
    {
        std.bg._Node** result_1_caddr = (std.bg._Node**)_Pnode;
        return result_1_caddr;
    }

    internal unsafe static std.bg._Node** NodeNextPointer(std.bg._Node* _Pnode)
    {
        std.bg._Node** result_30_caddr = (std.bg._Node**)((byte*)_Pnode + 4L);
        return result_30_caddr;
    }

    /// <summary>
    /// Elements are removed first. The sentinel's two link slots are then passed to
    /// DestroyNodeRange, the sentinel is freed, and the head field at offset 20 is set to 0.
    /// </summary>
    internal unsafe static void ClearNodeList(std.NodeList* _this)
    {
        Module1.ClearList(_this);
        Module1.DestroyNodeRange((std.bm*)((byte*)_this + 12L), Module1.NodeHeadPointer((std.bg._Node*)(*((int*)((byte*)_this + 20L)))));
        Module1.DestroyNodeRange((std.bm*)((byte*)_this + 12L), Module1.NodeNextPointer((std.bg._Node*)(*((int*)((byte*)_this + 20L)))));
        Module1.FreeNode((std.NodeAllocator*)((byte*)_this + 8L), (std.bg._Node*)(*((int*)((byte*)_this + 20L))), 1u);
        *(int*)((byte*)_this + 20L) = 0;
    }

    internal unsafe static std.az* GetAllocator(std.az* _this)
    {
        return _this;
    }

    [SpecialName]
    internal unsafe static std.az* AllocatorFor(std.az* _this, std.az* param_0)
    {
        return _this;
    }

    /// <summary>
    /// The count argument is ignored; the node goes straight to delete.
    /// </summary>
    internal unsafe static void FreeNode(std.NodeAllocator* _this, std.bg._Node* _Ptr, uint param_1)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards to DestroyNodeValue, whose body is empty.
    /// </summary>
    internal unsafe static void DestroyNode(std.NodeAllocator* _this, std.bg._Node* _Ptr)
    {
        Module1.DestroyNodeValue(_Ptr);
    }

    /// <summary>
    /// Delegates to xx with the list iterator passed by value.
    /// </summary>
    internal unsafe static std.av* AssignValue(std.av* _this, std.NodeList.ListIterator _Right)
    {
        Module1.xx((std.aw*)_this, _Right);
        return _this;
    }

    /// <summary>
    /// ClearSetBase moves the iterator one node back, so this call steps the wrapped iterator
    /// backward and returns the wrapper.
    /// </summary>
    internal unsafe static std.av* ClearWrapper(std.av* _this)
    {
        Module1.ClearSetBase((std.aw*)_this);
        std.av* result = _this;
        return result;
    }

    /// <summary>
    /// The list iterator shares its layout with the const iterator, so initialization is delegated
    /// after a cast.
    /// </summary>
    internal unsafe static std.NodeList.ListIterator* InitListIterator(std.NodeList.ListIterator* _this, std.bg._Node* _Pnode, std.NodeList* _Plist)
    {
        Module1.InitConstIterator((std.NodeList.ListConstIterator*)_this, _Pnode, _Plist);
        return _this;
    }

    internal unsafe static std.NodeList.ListIterator* AdvanceIterator(std.NodeList.ListIterator* _this)
    {
        Module1.AdvanceConstIterator((std.NodeList.ListConstIterator*)_this);
        std.NodeList.ListIterator* result = _this;
        return result;
    }

    internal unsafe static std.NodeList.ListIterator* RetreatIterator(std.NodeList.ListIterator* _this)
    {
        Module1.RetreatConstIterator((std.NodeList.ListConstIterator*)_this);
        std.NodeList.ListIterator* result = _this;
        return result;
    }

    /// <summary>
    /// Two checks run before dereferencing: a zero owner is invalid, and a node equal to the
    /// container head at offset 20 is the end position. The value lies 8 bytes into the node.
    /// </summary>
    internal unsafe static TalbeTo.OBJECT_INFO* DerefListNode(std.NodeList.ListConstIterator* _this)
    {
        if (!Module1.IteratorIsValid((std._Iterator_base_aux*)_this))
        {
            Module1._invalid_parameter_noinfo();
        }
        if (*(int*)((byte*)_this + 4L) == *((int*)Module1.vl((std._Iterator_base_aux*)_this) + 5L))
        {
            Module1._invalid_parameter_noinfo();
        }
        TalbeTo.OBJECT_INFO* result = Module1.NodeValueAddress((std.bg._Node*)(*((int*)((byte*)_this + 4L))));
        return result;
    }

    /// <summary>
    /// Comparing an invalid left iterator, or iterators with different owners, triggers
    /// _invalid_parameter_noinfo before the node pointers are compared.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConstIteratorEquals(std.NodeList.ListConstIterator* _this, std.NodeList.ListConstIterator* _Right)
    {
        if (!Module1.IteratorIsValid((std._Iterator_base_aux*)_this) || !Module1.IteratorEquals((std._Iterator_base_aux*)_this, (std._Iterator_base_aux*)_Right))
        {
            Module1._invalid_parameter_noinfo();
        }
        bool result = *((int*)((byte*)_this + 4L)) == *((int*)((byte*)_Right + 4L));
        return result;
    }

    /// <summary>
    /// Returns the raw node pointer at offset 4 without any checks.
    /// </summary>
    internal unsafe static std.bg._Node* GetNodePointer(std.NodeList.ListConstIterator* _this)
    {
        std.bg._Node* result = (std.bg._Node*)(*((int*)((byte*)_this + 4L)));
        return result;
    }

    internal unsafe static std.bj._Node** NodeLinkPointer(std.bj._Node* _Pnode)
    {
        std.bj._Node** result_1_caddr = (std.bj._Node**)_Pnode;
        return result_1_caddr;
    }

    /// <summary>
    /// The map node's value, a WorldObject pointer, sits 8 bytes into the node.
    /// </summary>
    internal unsafe static WorldObject** NodeValuePointer(std.bj._Node* _Pnode)
    {
        WorldObject** result_9_caddr = (WorldObject**)((byte*)_Pnode + 8L);
        return result_9_caddr;
    }

    /// <summary>
    /// Clears the owner, stores the node, rejects a null container, and only then copies the owner
    /// from it. A null container is therefore detected after the node has already been written.
    /// </summary>
    internal unsafe static std.NodeMap.MapIterator* InitMapIterator(std.NodeMap.MapIterator* _this, std.bj._Node* _Pnode, std.NodeMap* _Plist)
    {
        Module1.ResetMapIterator((std.bk*)_this);
        *(int*)((byte*)_this + 4L) = (int)_Pnode;
        if (_Plist == null)
        {
            Module1._invalid_parameter_noinfo();
        }
        Module1.CopyIteratorBase((std._Iterator_base_aux*)_this, (std._Container_base_aux*)_Plist);
        std.NodeMap.MapIterator* result = _this;
        return result;
    }

    /// <summary>
    /// Refuses to advance an invalid or end iterator. Otherwise it moves to the node stored at the
    /// current node's offset 0.
    /// </summary>
    internal unsafe static std.NodeMap.MapIterator* AdvanceMapIterator(std.NodeMap.MapIterator* _this)
    {
        if (!Module1.IteratorIsValid((std._Iterator_base_aux*)_this))
        {
            Module1._invalid_parameter_noinfo();
        }
        if (*(int*)((byte*)_this + 4L) == *((int*)Module1.vl((std._Iterator_base_aux*)_this) + 5L))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)((byte*)_this + 4L) = *(int*)Module1.NodeLinkPointer((std.bj._Node*)(*((int*)((byte*)_this + 4L))));
        std.NodeMap.MapIterator* result = _this;
        return result;
    }

    /// <summary>
    /// Same owner and validity checks as ConstIteratorEquals, applied to map iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool MapIteratorEquals(std.NodeMap.MapIterator* _this, std.NodeMap.MapIterator* _Right)
    {
        if (!Module1.IteratorIsValid((std._Iterator_base_aux*)_this) || !Module1.IteratorEquals((std._Iterator_base_aux*)_this, (std._Iterator_base_aux*)_Right))
        {
            Module1._invalid_parameter_noinfo();
        }
        bool result = *((int*)((byte*)_this + 4L)) == *((int*)((byte*)_Right + 4L));
        return result;
    }

    /// <summary>
    /// This reset and ResetIteratorBase2 only cast and end in ResetIteratorBase, which zeroes the
    /// owner.
    /// </summary>
    internal unsafe static std.bk* ResetMapIterator(std.bk* _this)
    {
        Module1.ResetIteratorBase2((std.bl*)_this);
        return _this;
    }

    internal unsafe static std.bl* ResetIteratorBase2(std.bl* _this)
    {
        Module1.ResetIteratorBase((std._Iterator_base_aux*)_this);
        return _this;
    }

    internal unsafe static void FreeAuxCont(std.AllocatorHolder* _this, std._Aux_cont* _Ptr, uint param_1)
    {
        Module1.delete((void*)_Ptr);
    }

    /// <summary>
    /// The OBJECT_INFO value is stored 8 bytes into the node.
    /// </summary>
    internal unsafe static TalbeTo.OBJECT_INFO* NodeValueAddress(std.bg._Node* _Pnode)
    {
        TalbeTo.OBJECT_INFO* result_8_caddr = (TalbeTo.OBJECT_INFO*)((byte*)_Pnode + 8L);
        return result_8_caddr;
    }

    /// <summary>
    /// Delegates node allocation to yk with a null hint.
    /// </summary>
    internal unsafe static std.bg._Node* AllocateNodes(std.NodeAllocator* _this, uint _Count)
    {
        std.bg._Node* result = Module1.yk(_Count, null);
        return result;
    }

    /// <summary>
    /// Forwards to CopyNodeHandle; the allocator argument is unused.
    /// </summary>
    internal unsafe static void CopyNodeRange(std.bm* _this, std.bg._Node** _Ptr, std.bg._Node** _Val)
    {
        Module1.CopyNodeHandle(_Ptr, _Val);
    }

    internal unsafe static void DestroyNodeRange(std.bm* _this, std.bg._Node** _Ptr)
    {
        Module1.DestroyNodeHandle(_Ptr);
    }

    /// <summary>
    /// Same order as InitMapIterator: the owner is reset, the node stored, a null container
    /// rejected, and then the owner copied.
    /// </summary>
    internal unsafe static std.NodeList.ListConstIterator* InitConstIterator(std.NodeList.ListConstIterator* _this, std.bg._Node* _Pnode, std.NodeList* _Plist)
    {
        Module1.ResetConstIterator((std.bn*)_this);
        *(int*)((byte*)_this + 4L) = (int)_Pnode;
        if (_Plist == null)
        {
            Module1._invalid_parameter_noinfo();
        }
        Module1.CopyIteratorBase((std._Iterator_base_aux*)_this, (std._Container_base_aux*)_Plist);
        std.NodeList.ListConstIterator* result = _this;
        return result;
    }

    /// <summary>
    /// The end check comes before the move, so advancing past the end is rejected.
    /// </summary>
    internal unsafe static std.NodeList.ListConstIterator* AdvanceConstIterator(std.NodeList.ListConstIterator* _this)
    {
        if (!Module1.IteratorIsValid((std._Iterator_base_aux*)_this))
        {
            Module1._invalid_parameter_noinfo();
        }
        if (*(int*)((byte*)_this + 4L) == *((int*)Module1.vl((std._Iterator_base_aux*)_this) + 5L))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)((byte*)_this + 4L) = *(int*)Module1.NodeHeadPointer((std.bg._Node*)(*((int*)((byte*)_this + 4L))));
        std.NodeList.ListConstIterator* result = _this;
        return result;
    }

    /// <summary>
    /// Moves backward first through the offset 4 link and checks afterwards. Landing on the head,
    /// which happens when retreating from begin, is rejected.
    /// </summary>
    internal unsafe static std.NodeList.ListConstIterator* RetreatConstIterator(std.NodeList.ListConstIterator* _this)
    {
        if (!Module1.IteratorIsValid((std._Iterator_base_aux*)_this))
        {
            Module1._invalid_parameter_noinfo();
        }
        *(int*)((byte*)_this + 4L) = *(int*)Module1.NodeNextPointer((std.bg._Node*)(*((int*)((byte*)_this + 4L))));
        if (*(int*)((byte*)_this + 4L) == *((int*)Module1.vl((std._Iterator_base_aux*)_this) + 5L))
        {
            Module1._invalid_parameter_noinfo();
        }
        std.NodeList.ListConstIterator* result = _this;
        return result;
    }

    /// <summary>
    /// Despite its name, it only steps the iterator back one node through RetreatIterator.
    /// </summary>
    internal unsafe static std.aw* ClearSetBase(std.aw* _this)
    {
        Module1.RetreatIterator((std.NodeList.ListIterator*)_this);
        std.aw* result = _this;
        return result;
    }

    internal unsafe static std.bn* ResetConstIterator(std.bn* _this)
    {
        Module1.ResetIteratorBase3((std.bo*)_this);
        return _this;
    }

    internal unsafe static std.bo* ResetIteratorBase3(std.bo* _this)
    {
        Module1.ResetIteratorBase((std._Iterator_base_aux*)_this);
        return _this;
    }

    /// <summary>
    /// The allocator sits at offset 16 of the list.
    /// </summary>
    internal unsafe static uint GetMaxSize(std.NodeList* _this)
    {
        uint result = Module1.GetMaxElementCount((std.az*)((byte*)_this + 16L));
        return result;
    }

    /// <summary>
    /// Delegates to yo.
    /// </summary>
    internal unsafe static void DestroyObjectInfoRange(std.az* _this, TalbeTo.OBJECT_INFO* _Ptr, TalbeTo.OBJECT_INFO* _Val)
    {
        Module1.yo(_Ptr, _Val);
    }

    /// <summary>
    /// Because the constant is greater than 0, the result is the constant itself. The 1 would be
    /// used only for a zero constant.
    /// </summary>
    internal unsafe static uint GetMaxElementCount(std.az* _this)
    {
        uint maxCount = 10956549u;
        uint result = ((0u < maxCount) ? maxCount : 1u);
        return result;
    }

    /// <summary>
    /// Delegates to yq with a null hint.
    /// </summary>
    internal unsafe static std._Aux_cont* AllocateAuxCont(std.AllocatorHolder* _this, uint _Count)
    {
        std._Aux_cont* result = Module1.yq(_Count, null);
        return result;
    }

    /// <summary>
    /// Negates SetEquals, which delegates to ys.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetNotEquals(std.av* _Left, std.av* _Right)
    {
        bool result = !Module1.SetEquals(_Left, _Right);
        return result;
    }

    internal unsafe static void DestroyNodeValue(std.bg._Node* _Ptr)
    {
    }

    internal unsafe static std.bm* GetNodeAllocRef(std.bm* _this, std.az* param_0)
    {
        return _this;
    }

    /// <summary>
    /// PlacementNew returns _Ptr, so the link value from _Val is written directly into *_Ptr when
    /// _Ptr is non-null.
    /// </summary>
    internal unsafe static void CopyNodeHandle(std.bg._Node** _Ptr, std.bg._Node** _Val)
    {
        std.bg._Node** target = (std.bg._Node**)Module1.PlacementNew(4u, _Ptr);
        if (target != null)
        {
            *(int*)target = *(int*)_Val;
        }
    }

    internal unsafe static void DestroyNodeHandle(std.bg._Node** _Ptr)
    {
    }

    internal unsafe static std.NodeAllocator* GetBaseAllocator(std.NodeAllocator* _this, std.az* param_0)
    {
        return _this;
    }

    internal unsafe static std.AllocatorHolder* GetAuxAllocator(std.AllocatorHolder* _this, std.az* param_0)
    {
        return _this;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool SetEquals(std.av* _Left, std.av* _Right)
    {
        bool result = Module1.ys((std.aw*)_Left, (std.aw*)_Right);
        return result;
    }

    /// <summary>
    /// Same begin and end pattern as the list iterators, using the map node's first link and the
    /// head at offset 20.
    /// </summary>
    internal unsafe static std.NodeMap.MapConstIterator* MapBeginConstIterator(std.NodeMap* _this, std.NodeMap.MapConstIterator* _Result)
    {
        Module1.InitListIterator(_Result, *Module1.NodeLinkPointer((std.bj._Node*)(*((int*)((byte*)_this + 20L)))), _this);
        std.NodeMap.MapConstIterator* result = _Result;
        return result;
    }

    internal unsafe static std.NodeMap.MapConstIterator* MapEndConstIterator(std.NodeMap* _this, std.NodeMap.MapConstIterator* _Result)
    {
        Module1.InitListIterator(_Result, (std.bj._Node*)(*(int*)((byte*)_this + 20L)), _this);
        std.NodeMap.MapConstIterator* result = _Result;
        return result;
    }

    /// <summary>
    /// NodeSet keeps its head node at offset 24 rather than 20. Begin follows that head's link, and
    /// end is the head itself.
    /// </summary>
    internal unsafe static std.NodeSet.const_iterator* BeginConstIterator(std.NodeSet* _this, std.NodeSet.const_iterator* _Result)
    {
        Module1.InitMapConstIterator(_Result, *Module1.GetMapHead(_this), _this);
        std.NodeSet.const_iterator* result = _Result;
        return result;
    }

    internal unsafe static std.NodeSet.const_iterator* EndConstIterator(std.NodeSet* _this, std.NodeSet.const_iterator* _Result)
    {
        Module1.InitMapConstIterator(_Result, (std.cg._Node*)(*(int*)((byte*)_this + 24L)), _this);
        std.NodeSet.const_iterator* result = _Result;
        return result;
    }

    /// <summary>
    /// Returns the value pointer produced by GetIteratorValue.
    /// </summary>
    internal unsafe static std.bw* GetConstIteratorWrapper(std.NodeSet.const_iterator* _this)
    {
        std.bw* result = Module1.GetIteratorValue(_this);
        return result;
    }

    /// <summary>
    /// Negated IteratorEquals on set const iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ConstIteratorNotEqual(std.NodeSet.const_iterator* _this, std.NodeSet.const_iterator* _Right)
    {
        bool result = !Module1.IteratorEquals(_this, _Right);
        return result;
    }

    /// <summary>
    /// Reinterprets the iterator as a MapIterator, so the validity and end checks of
    /// GetIteratorTarget apply.
    /// </summary>
    internal unsafe static WorldObject** GetMapValue(std.NodeMap.MapConstIterator* _this)
    {
        WorldObject** result = Module1.GetIteratorTarget((std.NodeMap.MapIterator*)_this);
        return result;
    }

    /// <summary>
    /// This call and the next two only cast and forward, ending in zm.
    /// </summary>
    internal unsafe static void DisposeMapNode(std.cd* _this)
    {
        Module1.DisposeMapBase((std.ce*)_this);
    }

    internal unsafe static void DisposeMapBase(std.ce* _this)
    {
        Module1.DisposeMapHead((std.bj*)_this);
    }

    internal unsafe static void DisposeMapHead(std.bj* _this)
    {
        Module1.zm((std.cf*)_this);
    }

    /// <summary>
    /// Mirrors ClearNodeList for maps: elements first, then both head link slots, then the head
    /// node itself. Finally offset 20 is set to 0.
    /// </summary>
    internal unsafe static void ClearMapContainer(std.NodeMap* _this)
    {
        Module1.ClearList(_this);
        Module1.DestroyNodePtr((std.ck*)((byte*)_this + 12L), Module1.NodeLinkPointer((std.bj._Node*)(*((int*)((byte*)_this + 20L)))));
        Module1.DestroyNodePtr((std.ck*)((byte*)_this + 12L), Module1.GetHeadLink((std.bj._Node*)(*((int*)((byte*)_this + 20L)))));
        Module1.FreeNode((std.cj*)((byte*)_this + 8L), (std.bj._Node*)(*((int*)((byte*)_this + 20L))), 1u);
        *(int*)((byte*)_this + 20L) = 0;
    }

    internal unsafe static std.bx* GetMapAllocator(std.bx* _this)
    {
        return _this;
    }

    [SpecialName]
    internal unsafe static std.bx* MapAllocatorFor(std.bx* _this, std.bx* param_0)
    {
        return _this;
    }

    /// <summary>
    /// Reads the head node at offset 24 and returns its link address through AsLinkPointer.
    /// </summary>
    internal unsafe static std.cg._Node** GetMapHead(std.NodeSet* _this)
    {
        std.cg._Node** result = Module1.AsLinkPointer((std.cg._Node*)(*((int*)((byte*)_this + 24L))));
        return result;
    }

    /// <summary>
    /// ReleaseIterator runs before the node is stored. After that it follows the same order as
    /// InitMapIterator: a null container is rejected, then the owner is copied.
    /// </summary>
    internal unsafe static std.NodeSet.const_iterator* InitMapConstIterator(std.NodeSet.const_iterator* _this, std.cg._Node* _Pnode, std.NodeSet* _Plist)
    {
        Module1.ReleaseIterator((std.ch*)_this);
        *(int*)((byte*)_this + 4L) = (int)_Pnode;
        if (_Plist == null)
        {
            Module1._invalid_parameter_noinfo();
        }
        Module1.CopyIteratorBase((std._Iterator_base_aux*)_this, (std._Container_base_aux*)_Plist);
        std.NodeSet.const_iterator* result = _this;
        return result;
    }
}
