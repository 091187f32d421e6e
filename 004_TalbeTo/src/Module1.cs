/*
 * Declares fixed-address static state for Module1 and a large set of native entry points. The
 * entry points cover C runtime helpers, Win32 timing, file-mapping, GDI and WGL calls, the Video
 * for Windows AVI and compressor APIs, OpenGL and GLU drawing, and robot-world, robot-object,
 * CAD-loader and file-parser functions. Every method here is extern and marked as implemented in
 * unmanaged code, so each call passes straight into native code with no managed body. Most robot
 * functions return an int status and deliver results through pointer out-parameters, so callers
 * must pass valid unmanaged or pinned storage. Several library families need ordered calls:
 * initialize before use, then release in reverse.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using std;

internal partial class Module1
{
	/// <summary>
	/// Like every static field here, this starts at zero until something assigns it.
	/// [FixedAddressValueType] makes the runtime keep the field at one address for its whole
	/// lifetime, so native code can hold a pointer to it without the garbage collector moving it.
	/// </summary>
	[FixedAddressValueType]
	internal static int ProgressStepIndex;

	/// <summary>
	/// ProgressStateA through ProgressStateD share one value type, but each is a separate
	/// fixed-address slot. Writing one never changes another, and each starts as the all-default
	/// value of that type.
	/// </summary>
	[FixedAddressValueType]
	internal static Robotics.Progress.State ProgressStateA;

	/// <summary>
	/// Starts false. Being a single static, it is shared by every thread that reads or writes it.
	/// </summary>
	[FixedAddressValueType]
	internal static bool ProgressFlag;

	[FixedAddressValueType]
	internal static Robotics.Progress.State ProgressStateB;

	/// <summary>
	/// A 32-bit signed counter. In the default unchecked context, incrementing past 2,147,483,647
	/// wraps to -2,147,483,648 rather than throwing.
	/// </summary>
	[FixedAddressValueType]
	internal static int ProgressCounter;

	[FixedAddressValueType]
	internal static Robotics.Progress.State ProgressStateC;

	[FixedAddressValueType]
	internal static Robotics.Progress.State ProgressStateD;

	/// <summary>
	/// Unsigned size value kept beside the begin and end pointers below. It is a separate field, so
	/// it does not update by itself when those pointers move.
	/// </summary>
	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	/// <summary>
	/// Points at the first slot of a table of parameterless unmanaged function pointers
	/// (delegate*&lt;void&gt;). It is null until assigned, and dereferencing it before then faults.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitbegin_app_domain;

	/// <summary>
	/// Marks the end of the same table that the begin pointer starts. Subtracting the two typed
	/// pointers gives a count of slots, not bytes: on a 32-bit process a 16-byte gap gives 4 slots.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static delegate*<void>* __onexitend_app_domain;

	/// <summary>
	/// An untyped native pointer that starts as null. Readers must cast it to the layout they
	/// expect, and nothing in the field itself records that layout or its length.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* ioBufferPointer;

	/// <summary>
	/// Plain int that starts at zero. It has no range check of its own, so any limit must be
	/// enforced where it is assigned.
	/// </summary>
	[FixedAddressValueType]
	internal static int interruptPriority;

	/// <summary>
	/// Carries no DllImport, only method-implementation flags. PreserveSig keeps the native return
	/// value exactly as returned, and the result is an opaque pointer used as an identifier, not as
	/// data to read.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// SetLastError = true makes the marshaler save the thread's last Win32 error right after the
	/// call, readable through Marshal.GetLastWin32Error. SuppressUnmanagedCodeSecurity skips the
	/// per-call security stack walk. Cdecl means the caller pops the arguments, the convention of
	/// the C runtime functions here. _amsg_exit reports a runtime error by number and ends the
	/// process, so code after a call to it should be treated as unreachable.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void _amsg_exit(int p0);

	/// <summary>
	/// Sets the stack buffer-overrun check cookie. It must run before any native frame that checks
	/// the cookie is entered: a frame saved with the old value would fail its check on return.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	public extern static void __security_init_cookie();

	/// <summary>
	/// StdCall, like the other Win32 and OpenGL entries here, so the callee pops its own arguments.
	/// Sleep suspends the calling thread for at least p0 milliseconds; 0 gives up the rest of the
	/// time slice, so a loop of Sleep(0) still spins.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void Sleep([MarshalAs(UnmanagedType.U4)] uint p0);

	/// <summary>
	/// p0 has no MarshalAs, so it takes the default ANSI conversion, the same null-terminated
	/// narrow layout that LogMessage asks for explicitly.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void LogError(string p0, Exception p1);

	/// <summary>
	/// LPStr makes the marshaler build a temporary null-terminated ANSI copy that is freed after
	/// the call, so native code must not keep the pointer. Characters the ANSI code page cannot
	/// express may be replaced during the conversion.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void LogMessage([MarshalAs(UnmanagedType.LPStr)] string p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void ResetState();

	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void ChainExceptions(Exception p0, Exception p1);

	/// <summary>
	/// The delegate is marshaled to a native function pointer whose thunk stays valid only while
	/// the delegate object is reachable. The caller must keep its own reference for as long as
	/// native code may call back; otherwise a collection can leave native code calling freed
	/// memory.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void RegisterShutdownHandler(EventHandler p0);

	/// <summary>
	/// Runs C runtime termination work, such as registered exit handlers and stream flushing,
	/// without ending the process. Code may keep running afterwards, but the C runtime state has
	/// been torn down.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void _cexit();

	/// <summary>
	/// Standard C++ terminate: it calls the installed terminate handler, which by default aborts
	/// the process. It does not return.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void terminate();

	/// <summary>
	/// ThisCall passes the first argument as the object pointer (in ECX on 32-bit x86) and the rest
	/// on the stack. Here p0 is the object acted on and p1 is the argument, and the method returns
	/// a StdString pointer.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static StdString* AppendNode(StdString* p0, StdString* p1);

	/// <summary>
	/// Takes only the object pointer. After this call, p0 should not be passed to the other
	/// StdString entry points unless it is set up again.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void ReleaseNode(StdString* p0);

	/// <summary>
	/// The @ prefix lets the C# keyword new serve as the method name. The single argument is an
	/// unsigned 32-bit value, so a request can never exceed 4,294,967,295 units.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* @new([MarshalAs(UnmanagedType.U4)] uint p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void delete(void* p0);

	/// <summary>
	/// Cdecl release routine for a raw pointer. Calling it twice on the same pointer, or on a
	/// pointer from a different allocator, corrupts the native heap.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void FreeMemory(void* p0);

	/// <summary>
	/// ThisCall assignment-style entry: p0 is the target object and p1 the source. The returned
	/// exception pointer is whatever the native routine hands back, so test it instead of assuming
	/// it equals p0.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static exception* AssignException(exception* p0, exception* p1);

	/// <summary>
	/// ThisCall with only the object pointer, acting on the exception object in place at p0.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void DestroyException(exception* p0);

	/// <summary>
	/// These are the C runtime pointer-encoding helpers: encoding combines a pointer with a
	/// per-process secret, and decoding reverses it, so _decode_pointer(_encode_pointer(p)) == p. A
	/// stored encoded pointer must always be decoded before it is called or dereferenced.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* _encode_pointer(void* p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* _decode_pointer(void* p0);

	/// <summary>
	/// Returns the encoded form of null. Code holding encoded pointers should compare against this
	/// value, not against null, to test whether a slot is unset.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* _encoded_null();

	/// <summary>
	/// An exception filter over _EXCEPTION_POINTERS. Its int follows the structured exception
	/// filter convention: 1 executes the handler, 0 continues the search, and -1 resumes execution.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

	/// <summary>
	/// C sqrt: a negative argument gives NaN, and sqrt(-0.0) returns -0.0.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double sqrt(double p0);

	/// <summary>
	/// Returns 0 on success and EOF on failure. In both cases the stream pointer is invalid
	/// afterwards and must not be closed again.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int fclose(_iobuf* p0);

	/// <summary>
	/// Opens an AVI file after AVIFileInit. p0 receives the file interface, p1 is a wide path, p2
	/// holds OF_ mode flags, and p3 is a handler class ID or null. The int is an HRESULT-style
	/// code, 0 on success.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int AVIFileOpenW(IAVIFile** p0, char* p1, [MarshalAs(UnmanagedType.U4)] uint p2, _GUID* p3);

	/// <summary>
	/// Balances one AVIFileInit. It should run only after every stream and file from the library
	/// has been released.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void AVIFileExit();

	/// <summary>
	/// Returns the remaining reference count, and the stream is freed when it reaches 0. The usual
	/// order is to release a compressed stream before the stream it wraps, and both before the
	/// file.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static uint AVIStreamRelease(IAVIStream* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void AVIFileInit();

	/// <summary>
	/// Only the low byte of p1 is used: memset(buf, 0x1FF, 4) fills four bytes with 0xFF. The uint
	/// count caps a fill at 4 GB, and the function returns p0.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* memset(void* p0, int p1, [MarshalAs(UnmanagedType.U4)] uint p2);

	/// <summary>
	/// Creates a stream in the open file from the stream info at p2, whose rate and scale set the
	/// frame rate: rate 30 with scale 1 gives 30 frames per second. The frame rectangle in that
	/// info is commonly filled with SetRect.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int AVIFileCreateStreamW(IAVIFile* p0, IAVIStream** p1, _AVISTREAMINFOW* p2);

	/// <summary>
	/// Fills the rectangle with left, top, right and bottom. Right and bottom are exclusive bounds,
	/// so SetRect(r, 0, 0, 640, 480) describes a 640 by 480 frame.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int SetRect(tagRECT* p0, int p1, int p2, int p3, int p4);

	/// <summary>
	/// Sets the stream's format block from p2, p3 bytes long, at position p1. For video the block
	/// is a bitmap header, and it has to be set before the first frame is written.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int AVIStreamSetFormat(IAVIStream* p0, int p1, void* p2, int p3);

	/// <summary>
	/// The parameters are stream, first sample, sample count, data, byte size, flags (such as the
	/// key-frame flag), then optional out counts of samples and bytes written. Writing frame n at
	/// sample n with count 1 appends frames in order.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int AVIStreamWrite(IAVIStream* p0, int p1, int p2, void* p3, int p4, [MarshalAs(UnmanagedType.U4)] uint p5, int* p6, int* p7);

	/// <summary>
	/// Returns the remaining reference count. The file is closed and flushed when that count
	/// reaches 0.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static uint AVIFileRelease(IAVIFile* p0);

	/// <summary>
	/// Wraps source stream p1 in a compressing stream written to p0, using the codec chosen in the
	/// options at p2. It fails with a no-compressor error when that codec is not installed.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int AVIMakeCompressedStream(IAVIStream** p0, IAVIStream* p1, AVICOMPRESSOPTIONS* p2, _GUID* p3);

	/// <summary>
	/// Returns an errno value, 0 on success, and writes the FILE pointer through p0; on failure
	/// that pointer is null. p1 is the wide path and p2 the wide mode, such as "rb".
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int _wfopen_s(_iobuf** p0, char* p1, char* p2);

	/// <summary>
	/// ThisCall returning a narrow null-terminated string owned by the exception object. The string
	/// is valid only while that object lives.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static sbyte* GetExceptionMessage(exception* p0);

	/// <summary>
	/// Closes a compressor handle from ICOpen. The handle must not be used again after this call.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ICClose(HIC__* p0);

	/// <summary>
	/// p0 is the driver type, p1 the handler code and p2 the open mode. It returns null when no
	/// matching driver opens, so the result has to be tested before ICGetInfo or ICSendMessage.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static HIC__* ICOpen([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, [MarshalAs(UnmanagedType.U4)] uint p2);

	/// <summary>
	/// Makes a rendering context current on the calling thread only; passing nulls releases it. A
	/// thread has at most one current context, and OpenGL calls made with none current have no
	/// effect.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int wglMakeCurrent(HDC__* p0, HGLRC__* p1);

	/// <summary>
	/// Sends a message with two parameters to an open compressor. The declared parameter types are
	/// 32-bit, so values wider than that cannot pass through this signature.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ICSendMessage(HIC__* p0, [MarshalAs(UnmanagedType.U4)] uint p1, [MarshalAs(UnmanagedType.U4)] uint p2, [MarshalAs(UnmanagedType.U4)] uint p3);

	/// <summary>
	/// Copies driver details into the structure at p1, with p2 giving the buffer size in bytes. It
	/// returns the number of bytes copied, where 0 means failure.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ICGetInfo(HIC__* p0, ICINFO* p1, [MarshalAs(UnmanagedType.U4)] uint p2);

	/// <summary>
	/// Presents the back buffer of a double-buffered pixel format. The contents of the back buffer
	/// afterwards are undefined, so each frame must be fully redrawn.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int SwapBuffers(HDC__* p0);

	/// <summary>
	/// Enumerates installed compressors by index: call with p1 = 0, 1, 2 and so on until it returns
	/// 0. Each successful call fills the type and handler codes that ICOpen accepts.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ICInfo([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, ICINFO* p2);

	/// <summary>
	/// The result takes the sign of the dividend: fmod(-7, 3) is -1 and fmod(7, -3) is 1. With a
	/// zero divisor the result is NaN.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double fmod(double p0, double p1);

	/// <summary>
	/// One of five __Cxx entry points for native C++ exception handling. This one reports the
	/// buffer size those routines need for an exception record, and that buffer must exist before
	/// the register call below.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int __CxxQueryExceptionSize();

	/// <summary>
	/// Returns nonzero when the exception record given is a rethrow of the exception currently
	/// being handled.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int __CxxDetectRethrow(void* p0);

	/// <summary>
	/// Undoes __CxxRegisterExceptionObject for the same record. The int argument tells it whether
	/// the exception was rethrown, so register and unregister calls must stay paired.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void __CxxUnregisterExceptionObject(void* p0, int p1);

	/// <summary>
	/// A catch filter: it compares the exception against a handler's type information and returns a
	/// filter decision.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

	/// <summary>
	/// Registers the current exception record in a buffer sized by __CxxQueryExceptionSize and
	/// returns a status. Every registration needs a matching unregister.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int __CxxRegisterExceptionObject(void* p0, void* p1);

	/// <summary>
	/// ThisCall variant of AppendNode that takes a narrow null-terminated string instead of another
	/// StdString.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static StdString* AppendNamedNode(StdString* p0, sbyte* p1);

	/// <summary>
	/// Takes radians. Floating rounding means sin(Math.PI) gives about 1.22e-16 rather than exactly
	/// 0.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double sin(double p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double fabs(double p0);

	/// <summary>
	/// Like the other ROBOTOBJECT_ entries, this is StdCall, takes a WorldObject pointer first and
	/// returns an int status. The CAD_DEF pointer is written through p2, so p2 must point at
	/// writable storage.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetHandDef(WorldObject* p0, int p1, CAD_DEF** p2);

	/// <summary>
	/// In C, abs of int.MinValue is undefined because 2,147,483,648 does not fit in an int.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int abs(int p0);

	/// <summary>
	/// Raises a native C++ exception for the object at p0, described by the throw information at
	/// p1. It never returns normally.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

	/// <summary>
	/// Writes a ROBOT_DEF pointer through p2 for the selector p1. Callers check the int status
	/// before reading the out value.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetRobotDef(WorldObject* p0, int p1, ROBOT_DEF** p2);

	/// <summary>
	/// Rounds toward negative infinity: floor(-2.5) is -3 and floor(2.5) is 2.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double floor(double p0);

	/// <summary>
	/// Queries by an int key and returns an int result, with no out-parameter.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_HasProperty(WorldObject* p0, int p1);

	/// <summary>
	/// The C runtime's invalid-parameter report. Under the default handler the process ends, so the
	/// call should be treated as not returning.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void _invalid_parameter_noinfo();

	/// <summary>
	/// The value at p2 is passed as an untyped pointer, so its layout must match what key p1
	/// expects. ROBOTOBJECT_GetProperty is the matching reader, returning the pointer through p2.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetProperty(WorldObject* p0, int p1, void* p2);

	/// <summary>
	/// Returns the type code directly as its result rather than through an out-parameter.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetObjectType(WorldObject* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetCADDef(WorldObject* p0, CAD_DEF** p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetProperty(WorldObject* p0, int p1, void** p2);

	/// <summary>
	/// Rounds toward positive infinity: ceil(-2.5) is -2 and ceil(2.1) is 3.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double ceil(double p0);

	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double cos(double p0);

	/// <summary>
	/// Takes only the object and returns an int status; no property values pass through it.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_FinalizeProperties(WorldObject* p0);

	/// <summary>
	/// ThisCall taking the object and a pointer to a narrow string pointer, and returning an
	/// exception pointer.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static exception* GetExceptionMessageInto(exception* p0, sbyte** p1);

	/// <summary>
	/// ThisCall with a single object pointer that returns an exception pointer.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.ThisCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static exception* CopyException(exception* p0);

	/// <summary>
	/// Writes a NodeMap pointer through p1. ROBOTOBJECT_GetParentObject below goes the other way,
	/// writing a single WorldObject pointer.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetChildrenObjectList(WorldObject* p0, NodeMap** p1);

	/// <summary>
	/// Argument order is y then x, and the result lies in [-π, π]: atan2(1, -1) is about 2.356
	/// (3π/4) and atan2(0, -1) is π.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double atan2(double p0, double p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetParentObject(WorldObject* p0, WorldObject** p1);

	/// <summary>
	/// Unlike most ROBOTOBJECT_ entries, this returns a wide string pointer directly instead of an
	/// int status. A null result has to be checked before the string is read.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static char* ROBOTOBJECT_GetPointFilename(WorldObject* p0, int p1);

	/// <summary>
	/// Returns a count directly. Valid indexes for per-index lookups would run from 0 to count - 1.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetPointFileSettingInfoCount(WorldObject* p0);

	/// <summary>
	/// If the context is current on the calling thread, it is made not current before deletion.
	/// Deleting a context current on another thread is an error.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int wglDeleteContext(HGLRC__* p0);

	/// <summary>
	/// glHint takes a target and a mode. Hints are only requests, and an implementation may ignore
	/// them.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glHint([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1);

	/// <summary>
	/// Scales the image to the nearest power of two and builds every mipmap level. A 100 by 60
	/// image becomes 128 by 64 and yields 8 levels down to 1 by 1. It returns 0 on success,
	/// otherwise a GLU error code.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int gluBuild2DMipmaps([MarshalAs(UnmanagedType.U4)] uint p0, int p1, int p2, int p3, [MarshalAs(UnmanagedType.U4)] uint p4, [MarshalAs(UnmanagedType.U4)] uint p5, void* p6);

	/// <summary>
	/// Draws a disk in the z = 0 plane between inner radius p1 and outer radius p2, with p3 slices
	/// and p4 rings. An inner radius of 0 gives a filled circle.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void gluDisk(GLUquadric* p0, double p1, double p2, int p3, int p4);

	/// <summary>
	/// Writes p0 new texture names into the array at p1, which must hold at least p0 uints. The
	/// names do not become textures until first bound with glBindTexture.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glGenTextures(int p0, uint* p1);

	/// <summary>
	/// Returns a POINT_SETTING_INFO pointer directly, chosen by the two int arguments.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static POINT_SETTING_INFO* ROBOTOBJECT_GetPointSettingInfo(WorldObject* p0, int p1, int p2);

	/// <summary>
	/// Triple pointer: p1 receives a pointer to an array of WorldObject pointers, so reading a
	/// robot means dereferencing twice.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_GetRobotByNumber(void* p0, WorldObject*** p1);

	/// <summary>
	/// The level of detail is written through p2 for component p1, and ROBOTOBJECT_SetLOD writes it
	/// back with the same index.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetLOD(WorldObject* p0, int p1, int* p2);

	/// <summary>
	/// Restricts the projection to a p2 by p3 pick box centred at (p0, p1) within the four-int
	/// viewport at p4. The y value uses OpenGL's bottom-left origin, so a window mouse y becomes
	/// viewportHeight - y. It must be applied to the projection matrix before the perspective is
	/// multiplied in.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void gluPickMatrix(double p0, double p1, double p2, double p3, int* p4);

	/// <summary>
	/// Writes a ROBOT_BELLOWS_INFO pointer through p1. ROBOTOBJECT_GetRobotDuct follows the same
	/// pattern for duct info.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetRobotBellows(WorldObject* p0, ROBOT_BELLOWS_INFO** p1);

	/// <summary>
	/// Sets texture-coordinate generation for one coordinate. It has effect only while generation
	/// for that coordinate is enabled.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glTexGeni([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, int p2);

	/// <summary>
	/// Chooses how normals are generated for quadric shapes drawn later with this quadric. It does
	/// not change shapes already drawn.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void gluQuadricNormals(GLUquadric* p0, [MarshalAs(UnmanagedType.U4)] uint p1);

	/// <summary>
	/// Reads a float array from p2, four values for colours and positions. A position with w = 0
	/// makes the light directional instead of positional.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glLightfv([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, float* p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetRobotDuct(WorldObject* p0, ROBOT_DUCT_INFO** p1);

	/// <summary>
	/// Multiplies the current matrix by a translation, so it compounds with earlier transforms
	/// rather than replacing them.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glTranslatef(float p0, float p1, float p2);

	/// <summary>
	/// Parameters are components per vertex, element type, stride in bytes and data pointer. A
	/// stride of 0 means tightly packed, so 3 floats step 12 bytes, while interleaved position plus
	/// normal floats use a stride of 24. OpenGL reads the pointer when drawing, so the memory must
	/// stay fixed until the draw call returns.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glVertexPointer(int p0, [MarshalAs(UnmanagedType.U4)] uint p1, int p2, void* p3);

	/// <summary>
	/// Sets the width of rasterized lines. Widths outside the implementation's supported range are
	/// clamped.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glLineWidth(float p0);

	/// <summary>
	/// Sets a texture environment parameter, such as how texture colour combines with the fragment
	/// colour.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glTexEnvi([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, int p2);

	/// <summary>
	/// Clears the name stack. Names pushed or popped matter only in selection render mode.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glInitNames();

	/// <summary>
	/// Writes a StdEndEffectorList pointer through p1. The list is changed through
	/// ROBOTOBJECT_ClearEndEffectorList and ROBOTOBJECT_EnableEndEffectorList.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetEndEffectorList(WorldObject* p0, StdEndEffectorList** p1);

	/// <summary>
	/// Domain is [-1, 1] and the result lies in [0, π]. Rounding can push a dot product to
	/// 1.0000001, and that gives NaN, so inputs are often clamped first.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double acos(double p0);

	/// <summary>
	/// Takes no component count because normals always have three components. The stride and
	/// pointer follow the same rules as glVertexPointer.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glNormalPointer([MarshalAs(UnmanagedType.U4)] uint p0, int p1, void* p2);

	/// <summary>
	/// Returns the number of hit records when leaving selection mode, and a negative value if the
	/// select buffer overflowed. A negative count means the hit data is incomplete.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int glRenderMode([MarshalAs(UnmanagedType.U4)] uint p0);

	/// <summary>
	/// Sets source and destination blend factors. They apply only while blending is enabled.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glBlendFunc([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1);

	/// <summary>
	/// The angle is in degrees, and the axis given by p1 to p3 is normalized by OpenGL.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glRotatef(float p0, float p1, float p2, float p3);

	/// <summary>
	/// Turns texture-coordinate generation for the quadric on or off. It is passed as one byte,
	/// where 1 means on.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void gluQuadricTexture(GLUquadric* p0, [MarshalAs(UnmanagedType.U1)] byte p1);

	/// <summary>
	/// A GDI object must not be deleted while it is selected into a device context. SelectObject
	/// returns the previously selected object, which is selected back first so the new object can
	/// then be deleted.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int DeleteObject(void* p0);

	/// <summary>
	/// Turns off an array enabled with glEnableClientState. An array left enabled keeps being read
	/// by later draw calls.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glDisableClientState([MarshalAs(UnmanagedType.U4)] uint p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* SelectObject(HDC__* p0, void* p1);

	/// <summary>
	/// Writes two Matrix4f_t pointers, one through p2 and one through p3, for selector p1.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetAllComponentTransforms(WorldObject* p0, int p1, Matrix4f_t** p2, Matrix4f_t** p3);

	/// <summary>
	/// Writes a StdSettingInfoList pointer through p2. ROBOTWORLD_SetSettingInfoVisible takes an
	/// index pair and a one-byte flag.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_GetSettingInfo(void* p0, int p1, StdSettingInfoList** p2);

	/// <summary>
	/// Each GetDC must be matched by ReleaseDC with the same window handle.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static HDC__* GetDC(HWND__* p0);

	/// <summary>
	/// Sets the raster position for bitmaps, such as the text lists built by wglUseFontBitmapsW.
	/// The position is transformed by the current matrices, and if it falls outside the clip volume
	/// nothing is drawn.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glRasterPos2d(double p0, double p1);

	/// <summary>
	/// Popping an empty name stack raises a stack-underflow error and changes nothing.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glPopName();

	/// <summary>
	/// The buffer must hold every value the query returns, for example 16 floats for a 4 by 4
	/// matrix.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glGetFloatv([MarshalAs(UnmanagedType.U4)] uint p0, float* p1);

	/// <summary>
	/// Builds display lists from the font selected into p0. Glyphs p1 through p1 + p2 - 1 become
	/// lists p3 through p3 + p2 - 1. With first 32, count 96 and base 1000, the letter A (65) lands
	/// in list 1033.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int wglUseFontBitmapsW(HDC__* p0, [MarshalAs(UnmanagedType.U4)] uint p1, [MarshalAs(UnmanagedType.U4)] uint p2, [MarshalAs(UnmanagedType.U4)] uint p3);

	/// <summary>
	/// Returns a collision result directly for the component picked by p1 and p2.
	/// ROBOTOBJECT_IsObjectCollided answers for the whole object.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_IsComponentCollided(WorldObject* p0, int p1, int p2);

	/// <summary>
	/// Fills a caller-owned Tuple3f_t at p2 for end effector p1. ROBOTOBJECT_GetEndEffectorPos
	/// below uses the same layout.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetEndEffectorAxis(WorldObject* p0, int p1, Tuple3f_t* p2);

	/// <summary>
	/// Sets a filtering or wrapping parameter on the currently bound texture, so a texture must be
	/// bound first.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glTexParameteri([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, int p2);

	/// <summary>
	/// Sets the current colour including alpha. Alpha has visible effect only with blending or
	/// alpha testing enabled.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glColor4f(float p0, float p1, float p2, float p3);

	/// <summary>
	/// Fills a caller-owned Matrix4f_t at p4. ROBOTOBJECT_GetAllComponentTransforms instead hands
	/// back pointers.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetComponentTransform(WorldObject* p0, int p1, int p2, int p3, Matrix4f_t* p4);

	/// <summary>
	/// One byte, where 0 turns off depth-buffer writes while depth testing continues.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glDepthMask([MarshalAs(UnmanagedType.U1)] byte p0);

	/// <summary>
	/// Draws p2 vertices starting at index p1 from the enabled arrays, so indexes p1 to p1 + p2 - 1
	/// must be valid.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glDrawArrays([MarshalAs(UnmanagedType.U4)] uint p0, int p1, int p2);

	/// <summary>
	/// Writes a ROBOT_LAYOUT pointer through p2, selected by p1.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetRobotLayout(WorldObject* p0, int p1, ROBOT_LAYOUT** p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetEndEffectorPos(WorldObject* p0, int p1, Tuple3f_t* p2);

	/// <summary>
	/// Fills a Tuple3f_t for the timed joint at p1, selected by p2. ROBOTOBJECT_GetTimedJointAxis
	/// takes the same arguments.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetTimedJointPos(WorldObject* p0, CJointTimedInfo* p1, int p2, Tuple3f_t* p3);

	/// <summary>
	/// Takes radians. Near π/2 the result grows very large instead of reaching infinity.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static double tan(double p0);

	/// <summary>
	/// Chooses flat or smooth shading for primitives drawn afterwards.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glShadeModel([MarshalAs(UnmanagedType.U4)] uint p0);

	/// <summary>
	/// The count excludes the terminator, so a copy buffer needs wcslen + 1 characters.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static uint wcslen(char* p0);

	/// <summary>
	/// Returns 1 when the device context was released. It must use the same window handle given to
	/// GetDC.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ReleaseDC(HWND__* p0, HDC__* p1);

	/// <summary>
	/// Three wide string pointers and three scalars come back through pointers. The bool pointer
	/// refers to a one-byte C# bool, the same width as the U1 flag in ROBOTOBJECT_SetRobotMnpInfo.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetRobotMnpInfo(WorldObject* p0, char** p1, char** p2, char** p3, int* p4, bool* p5, int* p6);

	/// <summary>
	/// Reads three floats from p0. OpenGL uses the values at call time and does not keep the
	/// pointer.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glColor3fv(float* p0);

	/// <summary>
	/// Writes bounding-box floats into the caller's array at p3 for the component picked by p1 and
	/// p2. The array must be large enough for the whole box.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetComponentAABB(WorldObject* p0, int p1, int p2, float* p3);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glVertex3d(double p0, double p1, double p2);

	/// <summary>
	/// Pushes a name for selection hits. Pushing past the stack depth raises a stack-overflow
	/// error.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glPushName([MarshalAs(UnmanagedType.U4)] uint p0);

	/// <summary>
	/// Fourteen arguments: height, width, escapement, orientation, weight, italic, underline,
	/// strike-out, charset, output precision, clip precision, quality, pitch and family, and face
	/// name. A negative height asks for character height in logical units, and width 0 keeps the
	/// default aspect. The font is later freed with DeleteObject.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static HFONT__* CreateFontW(int p0, int p1, int p2, int p3, int p4, [MarshalAs(UnmanagedType.U4)] uint p5, [MarshalAs(UnmanagedType.U4)] uint p6, [MarshalAs(UnmanagedType.U4)] uint p7, [MarshalAs(UnmanagedType.U4)] uint p8, [MarshalAs(UnmanagedType.U4)] uint p9, [MarshalAs(UnmanagedType.U4)] uint p10, [MarshalAs(UnmanagedType.U4)] uint p11, [MarshalAs(UnmanagedType.U4)] uint p12, char* p13);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_IsObjectCollided(WorldObject* p0);

	/// <summary>
	/// Binds texture name p1 to target p0. Binding a name for the first time creates the texture.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glBindTexture([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1);

	/// <summary>
	/// Triple pointer: p2 receives a pointer to an array of CJointTimedInfo pointers for selector
	/// p1.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetTimedJoint(WorldObject* p0, int p1, CJointTimedInfo*** p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glNormal3f(float p0, float p1, float p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glPointSize(float p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glTexCoord2f(float p0, float p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glNormal3fv(float* p0);

	/// <summary>
	/// Returns the joint type directly from a CJointTimedInfo. JOINTINFO_GetJointType does the same
	/// for a CJointInfo.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int JOINTTYPEINFO_GetType(CJointTimedInfo* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetTimedJointAxis(WorldObject* p0, CJointTimedInfo* p1, int p2, Tuple3f_t* p3);

	/// <summary>
	/// Fills a LINK_NODE_INFO for a link. CLINK_GetParent writes the parent link, so repeated calls
	/// walk up the chain.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CLINK_GetLinkNodeInfo(CLink* p0, LINK_NODE_INFO* p1);

	/// <summary>
	/// Returns a one-based pixel-format index, or 0 on failure. The index goes to SetPixelFormat,
	/// and a window's pixel format can be set only once.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ChoosePixelFormat(HDC__* p0, tagPIXELFORMATDESCRIPTOR* p1);

	/// <summary>
	/// The index type must be an unsigned byte, short or int type. p1 counts indices, not
	/// triangles.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glDrawElements([MarshalAs(UnmanagedType.U4)] uint p0, int p1, [MarshalAs(UnmanagedType.U4)] uint p2, void* p3);

	/// <summary>
	/// Cdecl allocator returning an untyped pointer for a uint argument.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* AllocateBuffer([MarshalAs(UnmanagedType.U4)] uint p0);

	/// <summary>
	/// Returns its answer directly rather than through an out-parameter.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_IsAchievedPosition(WorldObject* p0);

	/// <summary>
	/// Must run before wglCreateContext on the same device context, because the context takes the
	/// device context's pixel format.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int SetPixelFormat(HDC__* p0, int p1, tagPIXELFORMATDESCRIPTOR* p2);

	/// <summary>
	/// Sets a single-valued material parameter, such as shininess, whose range is 0 to 128.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glMaterialf([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, float p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetCADLayout(WorldObject* p0, CAD_LAYOUT** p1);

	/// <summary>
	/// Must be called before switching to selection mode. Each hit record holds a name count,
	/// minimum depth, maximum depth and then the names, and p0 is the buffer size in uints.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glSelectBuffer(int p0, uint* p1);

	/// <summary>
	/// Sets the depth comparison. It applies only while depth testing is enabled.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glDepthFunc([MarshalAs(UnmanagedType.U4)] uint p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glEnableClientState([MarshalAs(UnmanagedType.U4)] uint p0);

	/// <summary>
	/// Reads three floats from p0 for one vertex. It is meaningful only between begin and end
	/// calls.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glVertex3fv(float* p0);

	/// <summary>
	/// Creates a context that uses the device context's current pixel format. It returns null if no
	/// pixel format was set.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static HGLRC__* wglCreateContext(HDC__* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void glMaterialfv([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, float* p2);

	/// <summary>
	/// The value is clamped to the range 0 to 1.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static void glClearDepth(double p0);

	/// <summary>
	/// Takes the untyped handle that FILEPARSER_Init wrote through its out-parameter.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int FILEPARSER_Destroy(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetRobotNumber(WorldObject* p0, uint* p1);

	/// <summary>
	/// p1 is the destination size in characters including the terminator, so copying a 5-character
	/// string needs 6. If the source does not fit, it returns a nonzero error.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int wcscpy_s(char* p0, [MarshalAs(UnmanagedType.U4)] uint p1, char* p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetCADDefFilename(WorldObject* p0, char** p1);

	/// <summary>
	/// Returns a negative, zero or positive value. Only the sign is meaningful.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int wcscmp(char* p0, char* p1);

	/// <summary>
	/// FILEPARSER_ReadData, ReadHeader and WriteData all take the parser handle first. ReadHeader
	/// returns two ints through p1 and p2.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int FILEPARSER_ReadData(void* p0, void* p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int FILEPARSER_ReadHeader(void* p0, int* p1, int* p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int FILEPARSER_WriteData(void* p0, int p1, int p2, int p3, void* p4);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetRobotDefFilename(WorldObject* p0, int p1, char** p2);

	/// <summary>
	/// The usual pattern is two passes: with p5 = 0 it returns the required count. With p3 = -1 the
	/// input is null-terminated and the count includes the terminator, so "abc" needs 4.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int MultiByteToWideChar([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, sbyte* p2, int p3, char* p4, int p5);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetCollisionMargin(WorldObject* p0, int p1, uint* p2);

	/// <summary>
	/// For the UTF-8 code page, p6 and p7 must be null or the call fails. The same two-pass sizing
	/// as MultiByteToWideChar applies.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int WideCharToMultiByte([MarshalAs(UnmanagedType.U4)] uint p0, [MarshalAs(UnmanagedType.U4)] uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

	/// <summary>
	/// Writes a new parser handle through p0. It has the same void* type taken by the other
	/// FILEPARSER_ entries and released by FILEPARSER_Destroy.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int FILEPARSER_Init(void** p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_SetSettingInfoVisible(void* p0, int p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Looks up by a uint number, while ROBOTWORLD_FindRobotByNumber takes an int. The result is
	/// written through the last argument.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_FindObjectByNumber(void* p0, uint p1, WorldObject** p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int FILEPARSER_SetProperties(void* p0, char* p1, int p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetLOD(WorldObject* p0, int p1, int p2);

	/// <summary>
	/// Copies p2 bytes and returns p0. If the source and destination ranges overlap, the result is
	/// undefined.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* memcpy(void* p0, void* p1, [MarshalAs(UnmanagedType.U4)] uint p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetPointFileMapNumberbyFilename(WorldObject* p0, char* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetPointSettingInfoVisible(WorldObject* p0, int p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3);

	/// <summary>
	/// Takes a double time argument. ROBOTWORLD_GetPlaybackSamplingInterval, GetPlaybackMaxTime and
	/// GetPlaybackSamplingDataLength all return doubles through pointers.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_TransformToTime(void* p0, double p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_GetPlaybackSamplingInterval(void* p0, double* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_GetCollisionMode(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_RemoveHand(WorldObject* p0);

	/// <summary>
	/// Closes one kernel handle. A file mapping stays alive until every view is unmapped and its
	/// handle is closed.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CloseHandle(void* p0);

	/// <summary>
	/// Ticks per second, fixed at system boot. Elapsed seconds are (end - start) / frequency: with
	/// a frequency of 10,000,000, a delta of 2,500,000 is 0.25 s.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int QueryPerformanceFrequency(_LARGE_INTEGER* p0);

	/// <summary>
	/// Returns null on failure. Because SetLastError is set, the reason is kept for
	/// Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* OpenFileMappingW([MarshalAs(UnmanagedType.U4)] uint p0, int p1, char* p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_GetRobotContactInfoList(void* p0, ContactList** p1);

	/// <summary>
	/// Fills a Tuple3f_t at p1. ROBOTOBJECT_SetHandPosition takes the same type by value.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetHandPosition(WorldObject* p0, Tuple3f_t* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_DestroyCAD(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_SetAllSameAsPrev(void* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// CADLOADER_LoadRobot, SetRobotDefFilename, GetRobot and DestroyRobot all take the handle
	/// written by CADLOADER_InitRobot.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_LoadRobot(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_Destroy(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_GetPlaybackMaxTime(void* p0, double* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_SetRobotDefFilename(void* p0, char* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_GetPlaybackSamplingDataLength(void* p0, double* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetPlaybackFilename(WorldObject* p0, int p1, char* p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_CloneLayoutObject(WorldObject* p0, WorldObject** p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_RemovePointSettingInfoAll(WorldObject* p0, int p1);

	/// <summary>
	/// Writes a world handle through p0, of the same void* type that the other ROBOTWORLD_ entries
	/// take first and ROBOTWORLD_Destroy releases.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_Init(void** p0);

	/// <summary>
	/// The C runtime's pure virtual call handler. Under default settings it ends the process.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public extern static int _purecall();

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_SetCollisionMode(void* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_FindRobotByNumber(void* p0, int p1, WorldObject** p2);

	/// <summary>
	/// Two numeric arguments describe the object to add, and the new WorldObject pointer is written
	/// through p3.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_AddObject(void* p0, int p1, [MarshalAs(UnmanagedType.U4)] uint p2, WorldObject** p3);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int JOINTTYPEINFO_GetJointValue(CJointTimedInfo* p0, double* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_ClearEndEffectorList(WorldObject* p0);

	/// <summary>
	/// Writes an int result through p1. ROBOTWORLD_ResetCollision and ROBOTWORLD_EnableCollision
	/// take the same world handle.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_CheckCollision(void* p0, int* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetPointFileSettingInfo(WorldObject* p0, int p1, char* p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_RemovePointFileSettingInfoAll(WorldObject* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_InitRobot(void** p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_SetCADDefFilename(void* p0, char* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_RemovePointFileSettingInfo(WorldObject* p0, char* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_Transform(WorldObject* p0);

	/// <summary>
	/// The Tuple3f_t is passed by value, so it is copied onto the native stack and the caller's
	/// struct is not kept.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetHandRotation(WorldObject* p0, Tuple3f_t p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_GetObjectMap(void* p0, StdObjectMap** p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_ResetCollision(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetHandPosition(WorldObject* p0, Tuple3f_t p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_ClearWorld(void* p0);

	/// <summary>
	/// Despite its ROBOTWORLD_ prefix, this takes a WorldObject pointer, as
	/// ROBOTWORLD_SetPalletSettingInfo does.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_RemovePalletSettingInfo(WorldObject* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_GetCAD(void* p0, CAD_DEF* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void ROBOTOBJECT_RemoveCloneObject(WorldObject* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_DestroyRobot(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetJointValue(WorldObject* p0, int p1, int p2, double p3);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_ClosePlaybackFile(WorldObject* p0, int p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CLINK_GetParent(CLink* p0, CLink** p1);

	/// <summary>
	/// No length is passed with the double array, so it must hold every value the callee expects.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetJointValueMulti(WorldObject* p0, int p1, double* p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetPointSettingInfo(WorldObject* p0, int p1, POINT_SETTING_INFO* p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetHandDef(WorldObject* p0, int p1, CAD_DEF* p2, char* p3);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_GetRobot(void* p0, ROBOT_DEF* p1);

	/// <summary>
	/// Takes a WorldObject, a one-byte flag, four POINT_SETTING_INFO pointers and four ints. The
	/// pointed-to structures must stay valid for the call.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_SetPalletSettingInfo(WorldObject* p0, int p1, [MarshalAs(UnmanagedType.U1)] bool p2, int p3, POINT_SETTING_INFO* p4, POINT_SETTING_INFO* p5, POINT_SETTING_INFO* p6, POINT_SETTING_INFO* p7, int p8, int p9);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetRobotNumber(WorldObject* p0, [MarshalAs(UnmanagedType.U4)] uint p1);

	/// <summary>
	/// Reads the current tick count that pairs with QueryPerformanceFrequency. It is read twice to
	/// measure an interval.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int QueryPerformanceCounter(_LARGE_INTEGER* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetParentObject(WorldObject* p0, WorldObject* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_RemoveObject(void* p0, WorldObject* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_LoadCAD(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_IsAllSameAsPrev(void* p0);

	/// <summary>
	/// Releases a view from MapViewOfFile using its base address. Pointers into the view are
	/// invalid afterwards.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int UnmapViewOfFile(void* p0);

	/// <summary>
	/// Takes the access mode, then the high and low halves of the offset, then the byte count,
	/// where 0 maps to the end. An offset of 0x100000000 is high 1, low 0, and it must be a
	/// multiple of the allocation granularity.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static void* MapViewOfFile(void* p0, [MarshalAs(UnmanagedType.U4)] uint p1, [MarshalAs(UnmanagedType.U4)] uint p2, [MarshalAs(UnmanagedType.U4)] uint p3, [MarshalAs(UnmanagedType.U4)] uint p4);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_ResetAllSameAsPrev(void* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_GetHandRotation(WorldObject* p0, Tuple3f_t* p1);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetCADDef(WorldObject* p0, CAD_DEF* p1, char* p2);

	/// <summary>
	/// Takes three doubles and an IK_OPTIONS pointer. The result comes back only as the int status.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_InverseKinematics(WorldObject* p0, int p1, double p2, double p3, double p4, IK_OPTIONS* p5);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int JOINTINFO_GetJointType(CJointInfo* p0);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetRobotMnpInfo(WorldObject* p0, char* p1, char* p2, char* p3, int p4, [MarshalAs(UnmanagedType.U1)] bool p5, int p6);

	/// <summary>
	/// One-byte flag plus six doubles, passed by value.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetSettingInfo(WorldObject* p0, int p1, int p2, [MarshalAs(UnmanagedType.U1)] bool p3, double p4, double p5, double p6, double p7, double p8, double p9);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetRobotDef(WorldObject* p0, int p1, ROBOT_DEF* p2, char* p3, int p4, int p5);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_SetCollisionMargin(WorldObject* p0, int p1, [MarshalAs(UnmanagedType.U4)] uint p2);

	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTOBJECT_EnableEndEffectorList(WorldObject* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

	/// <summary>
	/// Two separate one-byte flags. U1 sends each as 0 or 1 rather than as a four-byte BOOL.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int ROBOTWORLD_EnableCollision(void* p0, [MarshalAs(UnmanagedType.U1)] bool p1, [MarshalAs(UnmanagedType.U1)] bool p2);

	/// <summary>
	/// Writes a CAD loader handle through p0. CADLOADER_LoadCAD, GetCAD and DestroyCAD all take
	/// that handle first.
	/// </summary>
	[DllImport("", CallingConvention = CallingConvention.StdCall, SetLastError = true, EntryPoint = "")]
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	public unsafe extern static int CADLOADER_InitCAD(void** p0);
}
