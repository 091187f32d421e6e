using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using RobotWorld;
using TalbeTo;

// The members of Module1 that the built classes call. Module1.cs, Module1.StartupSTL.cs and Module1.STLMath.cs
// (C++/CLI start-up, STL internals, unused imports) stay out of the build; the gl*/glu* imports
// moved here go to Mesa through TalbeTo.dll.config, the engine, Win32 drawing and AVI calls go to
// their stand-ins in stubs/RobotWorld, and the C runtime calls are done in managed code.
internal partial class Module1
{
    /// <summary>The robot world of the process, made by RobotSimulatorMgr.</summary>
    internal static unsafe void* m_pWorldInstance;

    /// <summary>
    /// Between glBegin and glEnd, only vertex, normal, colour, texture-coordinate and material
    /// calls are allowed. Any glGet, matrix-stack or state-enable call there is an error and is
    /// ignored.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glBegin([MarshalAs(UnmanagedType.U4)] uint p0);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glEnd();

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glVertex3f(float p0, float p1, float p2);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glColor3f(float p0, float p1, float p2);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glCallList([MarshalAs(UnmanagedType.U4)] uint p0);

    /// <summary>
    /// Returns the first name of p0 consecutive display lists, or 0 if they could not be allocated.
    /// Release them with glDeleteLists using the same first name and count.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static uint glGenLists(int p0);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glDeleteLists([MarshalAs(UnmanagedType.U4)] uint p0, int p1);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glDisable([MarshalAs(UnmanagedType.U4)] uint p0);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glMatrixMode([MarshalAs(UnmanagedType.U4)] uint p0);

    /// <summary>
    /// Expects 16 doubles in column-major order: elements 12, 13 and 14 hold the translation.
    /// Passing a row-major array applies the transpose.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static void glMultMatrixd(double* p0);

    /// <summary>
    /// Every push must be matched by a glPopMatrix on the same matrix mode. The model-view stack
    /// holds at least 32 entries, and pushing past its depth raises a stack overflow error.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glPushMatrix();

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glPopMatrix();

    /// <summary>
    /// Must be balanced by glPopAttrib. This restores enable flags, colours and similar state
    /// changed in between, so a missed pop leaks state into later drawing.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glPushAttrib([MarshalAs(UnmanagedType.U4)] uint p0);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glPopAttrib();

    /// <summary>
    /// GL_PACK_ALIGNMENT governs rows written by glReadPixels, and GL_UNPACK_ALIGNMENT governs rows
    /// read from client memory. Setting it to 1 removes the padding described at glReadPixels.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glPixelStorei([MarshalAs(UnmanagedType.U4)] uint p0, int p1);

    /// <summary>
    /// Each returned row is padded to the GL_PACK_ALIGNMENT boundary, which is 4 bytes by default.
    /// For RGB data at width 641, a row is 641 × 3 = 1923 bytes, padded to 1924, so a 480-row frame
    /// needs 1924 × 480 = 923,520 bytes, not 641 × 3 × 480. Rows come back bottom row first, which
    /// is the same order as a bottom-up DIB frame.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static void glReadPixels(int p0, int p1, int p2, int p3, [MarshalAs(UnmanagedType.U4)] uint p4, [MarshalAs(UnmanagedType.U4)] uint p5, void* p6);

    /// <summary>
    /// Takes effect only while GL_SCISSOR_TEST is enabled. Like the viewport, its origin is the
    /// bottom-left corner.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glScissor(int p0, int p1, int p2, int p3);

    /// <summary>
    /// The origin is the window's bottom-left corner. It should be reset whenever the window is
    /// resized, or drawing keeps the old size.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glViewport(int p0, int p1, int p2, int p3);

    [DllImport("glu32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static void gluDeleteQuadric(GLUquadric* p0);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glClear([MarshalAs(UnmanagedType.U4)] uint p0);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glClearColor(float p0, float p1, float p2, float p3);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glEnable([MarshalAs(UnmanagedType.U4)] uint p0);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glLoadIdentity();

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glTranslated(double p0, double p1, double p2);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glRotated(double p0, double p1, double p2, double p3);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void glScaled(double p0, double p1, double p2);

    /// <summary>
    /// p0 is the vertical field of view in degrees, and p1 is width / height, so 800 × 600 gives
    /// 1.333. Near and far must both be positive. Depth precision falls as the far/near ratio
    /// grows, so 0.1 to 10000 resolves depth far worse than 10 to 10000.
    /// </summary>
    [DllImport("glu32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void gluPerspective(double p0, double p1, double p2, double p3);

    /// <summary>
    /// Eye point, then look-at point, then up vector. The up vector must not be parallel to the
    /// viewing direction, or the resulting matrix is degenerate.
    /// </summary>
    [DllImport("glu32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void gluLookAt(double p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8);

    /// <summary>
    /// Returns null when memory runs out. Each quadric must be freed with gluDeleteQuadric once its
    /// last use ends.
    /// </summary>
    [DllImport("glu32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static GLUquadric* gluNewQuadric();

    /// <summary>
    /// Centred on the current origin. The slice and stack counts set the tessellation, and low
    /// counts such as 4 give a visibly faceted shape.
    /// </summary>
    [DllImport("glu32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static void gluSphere(GLUquadric* p0, double p1, int p2, int p3);

    /// <summary>
    /// Drawn along +z from z = 0 to the height in p3. Base and top radii may differ, and a top
    /// radius of 0 gives a cone. The ends are open.
    /// </summary>
    [DllImport("glu32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static void gluCylinder(GLUquadric* p0, double p1, double p2, double p3, int p4, int p5);

    /// <summary>
    /// The destination must hold as many values as the query returns: 16 for GL_MODELVIEW_MATRIX or
    /// GL_PROJECTION_MATRIX, and 4 for GL_VIEWPORT when read with glGetIntegerv.
    /// </summary>
    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static void glGetDoublev([MarshalAs(UnmanagedType.U4)] uint p0, double* p1);

    [DllImport("opengl32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static void glGetIntegerv([MarshalAs(UnmanagedType.U4)] uint p0, int* p1);

    /// <summary>
    /// Takes the same matrix and viewport arrays as gluUnProject, and its window y is also measured
    /// from the bottom. It returns 0 when the projection fails, in which case the output values are
    /// not meaningful.
    /// </summary>
    [DllImport("glu32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static int gluProject(double p0, double p1, double p2, double* p3, double* p4, int* p5, double* p6, double* p7, double* p8);

    /// <summary>
    /// Window coordinates have their origin at the bottom-left, while Windows mouse coordinates
    /// start at the top. In a 600-pixel-high viewport, mouse y 100 becomes 600 - 1 - 100 = 499. The
    /// arrays are 16 doubles each for the model-view and projection matrices, plus 4 ints for the
    /// viewport. A window z of 0 gives the near-plane point and 1 gives the far-plane point. The
    /// call returns 0 if the matrices cannot be inverted.
    /// </summary>
    [DllImport("glu32.dll", CallingConvention = CallingConvention.StdCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public unsafe extern static int gluUnProject(double p0, double p1, double p2, double* p3, double* p4, int* p5, double* p6, double* p7, double* p8);

    internal static unsafe void glMultMatrixd(Matrix4f_t* p0) => glMultMatrixd((double*)p0);

    // ---- opengl32 (wgl*), gdi32, user32: stubs/RobotWorld Win32 ----

    internal static unsafe HDC__* GetDC(HWND__* p0) => (HDC__*)Win32.GetDC(p0);
    internal static unsafe int ReleaseDC(HWND__* p0, HDC__* p1) => Win32.ReleaseDC(p0, p1);
    internal static unsafe int ChoosePixelFormat(HDC__* p0, void* p1) => Win32.ChoosePixelFormat(p0, p1);
    internal static unsafe int SetPixelFormat(HDC__* p0, int p1, void* p2) => Win32.SetPixelFormat(p0, p1, p2);
    internal static unsafe int SwapBuffers(HDC__* p0) => Win32.SwapBuffers(p0);
    internal static unsafe HGLRC__* wglCreateContext(HDC__* p0) => (HGLRC__*)Win32.wglCreateContext(p0);
    internal static unsafe int wglMakeCurrent(HDC__* p0, HGLRC__* p1) => Win32.wglMakeCurrent(p0, p1);
    internal static unsafe int wglDeleteContext(HGLRC__* p0) => Win32.wglDeleteContext(p0);
    internal static unsafe int wglUseFontBitmapsW(HDC__* p0, uint p1, uint p2, uint p3) => Win32.wglUseFontBitmapsW(p0, p1, p2, p3);
    internal static unsafe HFONT__* CreateFontW(int p0, int p1, int p2, int p3, int p4, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, char* p13) => (HFONT__*)Win32.CreateFontW(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13);
    internal static unsafe void* SelectObject(HDC__* p0, void* p1) => Win32.SelectObject(p0, p1);
    internal static unsafe int DeleteObject(void* p0) => Win32.DeleteObject(p0);

    // ---- kernel32 ----

    /// <summary>No file mapping is made here (the shared memory of the virtual controller process), so nothing is unmapped.</summary>
    internal static unsafe int UnmapViewOfFile(void* p0) => 0;
    internal static unsafe int CloseHandle(void* p0) => 0;

    internal static unsafe int QueryPerformanceCounter(_LARGE_INTEGER* p0)
    {
        p0->QuadPart = Stopwatch.GetTimestamp();
        return 1;
    }

    // ---- C runtime ----

    internal static unsafe void* NewArray(uint p0)
    {
        void* p = (void*)Marshal.AllocHGlobal((int)Math.Max(p0, 1u));
        return memset(p, 0, p0);
    }

    internal static unsafe void DeleteArray(void* p0) => delete(p0);

    internal static unsafe void delete(void* p0)
    {
        if (p0 != null)
        {
            Marshal.FreeHGlobal((IntPtr)p0);
        }
    }

    internal static unsafe void* memset(void* p0, int p1, uint p2)
    {
        for (uint i = 0; i < p2; i++)
        {
            ((byte*)p0)[i] = (byte)p1;
        }
        return p0;
    }

    internal static unsafe void* memcpy(void* p0, void* p1, uint p2)
    {
        Buffer.MemoryCopy(p1, p0, p2, p2);
        return p0;
    }

    internal static unsafe uint wcslen(char* p0)
    {
        uint n = 0;
        while (p0[n] != 0)
        {
            n++;
        }
        return n;
    }

    /// <summary>34 (ERANGE) when the string and its terminator do not fit.</summary>
    internal static unsafe int wcscpy_s(char* p0, uint p1, char* p2)
    {
        uint n = wcslen(p2);
        if (n >= p1)
        {
            return 34;
        }
        for (uint i = 0; i <= n; i++)
        {
            p0[i] = p2[i];
        }
        return 0;
    }

    internal static int abs(int p0) => Math.Abs(p0);
    internal static double fmod(double p0, double p1) => p0 % p1;
    internal static double sqrt(double p0) => Math.Sqrt(p0);
    internal static string UIntToString(uint p0) => p0.ToString();

    internal static void SetControlPropertyValue(Control pControl, string pPropName, object pPropValue) => RobotSimulatorForm.SetControlPropertyValue(pControl, pPropName, pPropValue);

    // ---- robot world: stubs/RobotWorld Engine ----

    internal static unsafe int ROBOTWORLD_Init(void** p0) => Engine.ROBOTWORLD_Init(p0);
    internal static unsafe int ROBOTWORLD_Destroy(void* p0) => Engine.ROBOTWORLD_Destroy(p0);
    internal static unsafe int ROBOTWORLD_AddObject(void* p0, int p1, uint p2, WorldObject** p3) => Engine.ROBOTWORLD_AddObject(p0, p1, p2, p3);
    internal static unsafe int ROBOTWORLD_RemoveObject(void* p0, WorldObject* p1) => Engine.ROBOTWORLD_RemoveObject(p0, p1);
    internal static unsafe int ROBOTWORLD_ClearWorld(void* p0) => Engine.ROBOTWORLD_ClearWorld(p0);
    internal static unsafe int ROBOTWORLD_FindRobotByNumber(void* p0, int p1, WorldObject** p2) => Engine.ROBOTWORLD_FindRobotByNumber(p0, p1, p2);
    internal static unsafe int ROBOTWORLD_GetObjectMap(void* p0, std.StdObjectMap** p1) => Engine.ROBOTWORLD_GetObjectMap(p0, p1);
    internal static unsafe int ROBOTWORLD_GetSettingInfo(void* p0, int p1, std.StdSettingInfoList** p2) => Engine.ROBOTWORLD_GetSettingInfo(p0, p1, p2);
    internal static unsafe int ROBOTWORLD_EnableCollision(void* p0, bool p1, bool p2) => Engine.ROBOTWORLD_EnableCollision(p0, p1, p2);
    internal static unsafe int ROBOTWORLD_ResetCollision(void* p0) => Engine.ROBOTWORLD_ResetCollision(p0);
    internal static unsafe int ROBOTWORLD_CheckCollision(void* p0, int* p1) => Engine.ROBOTWORLD_CheckCollision(p0, p1);
    internal static unsafe int ROBOTWORLD_SetAllSameAsPrev(void* p0, bool p1) => Engine.ROBOTWORLD_SetAllSameAsPrev(p0, p1);
    internal static unsafe int ROBOTWORLD_ResetAllSameAsPrev(void* p0) => Engine.ROBOTWORLD_ResetAllSameAsPrev(p0);
    internal static unsafe int ROBOTWORLD_IsAllSameAsPrev(void* p0) => Engine.ROBOTWORLD_IsAllSameAsPrev(p0);
    internal static unsafe int ROBOTWORLD_TransformToTime(void* p0, double p1) => Engine.ROBOTWORLD_TransformToTime(p0, p1);
    internal static unsafe int ROBOTWORLD_GetPlaybackMaxTime(void* p0, double* p1) => Engine.ROBOTWORLD_GetPlaybackMaxTime(p0, p1);
    internal static unsafe int ROBOTWORLD_GetPlaybackSamplingInterval(void* p0, double* p1) => Engine.ROBOTWORLD_GetPlaybackSamplingInterval(p0, p1);
    internal static unsafe int ROBOTWORLD_GetPlaybackSamplingDataLength(void* p0, double* p1) => Engine.ROBOTWORLD_GetPlaybackSamplingDataLength(p0, p1);
    internal static unsafe int ROBOTOBJECT_SetPlaybackFilename(WorldObject* p0, int p1, char* p2) => Engine.ROBOTOBJECT_SetPlaybackFilename(p0, p1, p2);
    internal static unsafe int ROBOTOBJECT_ClosePlaybackFile(WorldObject* p0, int p1) => Engine.ROBOTOBJECT_ClosePlaybackFile(p0, p1);
    internal static unsafe int ROBOTOBJECT_SetJointValueMulti(WorldObject* p0, int p1, double* p2) => Engine.ROBOTOBJECT_SetJointValueMulti(p0, p1, p2);
    internal static unsafe int ROBOTOBJECT_GetObjectType(WorldObject* p0) => Engine.ROBOTOBJECT_GetObjectType(p0);
    internal static unsafe int ROBOTOBJECT_SetProperty(WorldObject* p0, int p1, void* p2) => Engine.ROBOTOBJECT_SetProperty(p0, p1, p2);
    internal static unsafe int ROBOTOBJECT_GetProperty(WorldObject* p0, int p1, void** p2) => Engine.ROBOTOBJECT_GetProperty(p0, p1, p2);
    internal static unsafe int ROBOTOBJECT_SetParentObject(WorldObject* p0, WorldObject* p1) => Engine.ROBOTOBJECT_SetParentObject(p0, p1);
    internal static unsafe int ROBOTOBJECT_GetParentObject(WorldObject* p0, WorldObject** p1) => Engine.ROBOTOBJECT_GetParentObject(p0, p1);
    internal static unsafe int ROBOTOBJECT_CloneLayoutObject(WorldObject* p0, WorldObject** p1) => Engine.ROBOTOBJECT_CloneLayoutObject(p0, p1);
    internal static unsafe void ROBOTOBJECT_RemoveCloneObject(WorldObject* p0) => Engine.ROBOTOBJECT_RemoveCloneObject(p0);
    internal static unsafe int ROBOTOBJECT_SetCollisionMargin(WorldObject* p0, int p1, uint p2) => Engine.ROBOTOBJECT_SetCollisionMargin(p0, p1, p2);
    internal static unsafe int ROBOTOBJECT_GetCollisionMargin(WorldObject* p0, int p1, uint* p2) => Engine.ROBOTOBJECT_GetCollisionMargin(p0, p1, p2);
    internal static unsafe int ROBOTOBJECT_IsObjectCollided(WorldObject* p0) => Engine.ROBOTOBJECT_IsObjectCollided(p0);
    internal static unsafe int ROBOTOBJECT_SetRobotNumber(WorldObject* p0, uint p1) => Engine.ROBOTOBJECT_SetRobotNumber(p0, p1);
    internal static unsafe int ROBOTOBJECT_GetRobotNumber(WorldObject* p0, uint* p1) => Engine.ROBOTOBJECT_GetRobotNumber(p0, p1);
    internal static unsafe int ROBOTOBJECT_SetRobotMnpInfo(WorldObject* p0, char* p1, char* p2, char* p3, int p4, bool p5, int p6) => Engine.ROBOTOBJECT_SetRobotMnpInfo(p0, p1, p2, p3, p4, p5, p6);
    internal static unsafe int ROBOTOBJECT_GetRobotMnpInfo(WorldObject* p0, char** p1, char** p2, char** p3, int* p4, bool* p5, int* p6) => Engine.ROBOTOBJECT_GetRobotMnpInfo(p0, p1, p2, p3, p4, p5, p6);
    internal static unsafe int ROBOTOBJECT_SetSettingInfo(WorldObject* p0, int p1, int p2, bool p3, double p4, double p5, double p6, double p7, double p8, double p9) => Engine.ROBOTOBJECT_SetSettingInfo(p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
    internal static unsafe int ROBOTOBJECT_SetPointFileSettingInfo(WorldObject* p0, int p1, char* p2) => Engine.ROBOTOBJECT_SetPointFileSettingInfo(p0, p1, p2);
    internal static unsafe int ROBOTOBJECT_RemovePointFileSettingInfo(WorldObject* p0, char* p1) => Engine.ROBOTOBJECT_RemovePointFileSettingInfo(p0, p1);
    internal static unsafe int ROBOTOBJECT_RemovePointFileSettingInfoAll(WorldObject* p0) => Engine.ROBOTOBJECT_RemovePointFileSettingInfoAll(p0);
    internal static unsafe int ROBOTOBJECT_GetPointFileSettingInfoCount(WorldObject* p0) => Engine.ROBOTOBJECT_GetPointFileSettingInfoCount(p0);
    internal static unsafe char* ROBOTOBJECT_GetPointFilename(WorldObject* p0, int p1) => Engine.ROBOTOBJECT_GetPointFilename(p0, p1);
    internal static unsafe char* ROBOTOBJECT_GetPointFilename(WorldObject* p0, uint p1) => Engine.ROBOTOBJECT_GetPointFilename(p0, (int)p1);
    internal static unsafe int ROBOTOBJECT_GetPointFileMapNumberbyFilename(WorldObject* p0, char* p1) => Engine.ROBOTOBJECT_GetPointFileMapNumberbyFilename(p0, p1);
    internal static unsafe int ROBOTOBJECT_SetPointSettingInfo(WorldObject* p0, int p1, POINT_SETTING_INFO* p2) => Engine.ROBOTOBJECT_SetPointSettingInfo(p0, p1, p2);
    internal static unsafe POINT_SETTING_INFO* ROBOTOBJECT_GetPointSettingInfo(WorldObject* p0, uint p1, int p2) => (POINT_SETTING_INFO*)Engine.ROBOTOBJECT_GetPointSettingInfo(p0, (int)p1, p2);
    internal static unsafe int ROBOTOBJECT_SetPointSettingInfoVisible(WorldObject* p0, int p1, int p2, bool p3) => Engine.ROBOTOBJECT_SetPointSettingInfoVisible(p0, p1, p2, p3);
    internal static unsafe int ROBOTOBJECT_RemovePointSettingInfoAll(WorldObject* p0, int p1) => Engine.ROBOTOBJECT_RemovePointSettingInfoAll(p0, p1);
    internal static unsafe int CADLOADER_DestroyCAD(void* p0) => Engine.CADLOADER_DestroyCAD(p0);
    internal static unsafe int CADLOADER_DestroyRobot(void* p0) => Engine.CADLOADER_DestroyRobot(p0);

    // ---- moved from Module1.StartupSTL.cs ----

    internal static double AbsDouble(double _X)
    {
        double result = System.Math.Abs(_X);
        return result;
    }

    /// <summary>
    /// Turns a pixel span into a scale that maps half the window onto 1. Example: width 641 gives
    /// 1/((641-1)*0.5) = 1/320 = 0.003125. A width of 1 divides by zero, and a width of 0 gives -2.
    /// </summary>
    internal unsafe static void SetArcBallScale(CArcBall* _this, float NewWidth, float NewHeight)
    {
        *(float*)((byte*)_this + 48L) = (float)(1.0 / (((double)NewWidth - 1.0) * 0.5));
        *(float*)((byte*)_this + 52L) = (float)(1.0 / (((double)NewHeight - 1.0) * 0.5));
    }

    // ---- the layout's object list, the camera and the movie writer ----

    internal static unsafe void ClearList(NodeList* _this)
    {
        _this->nCount = 0;
    }

    internal static unsafe void ListPushBack(NodeList* _this, OBJECT_INFO* pInfo)
    {
        if (_this->nCount == _this->nCapacity)
        {
            int nCapacity = Math.Max(16, _this->nCapacity * 2);
            OBJECT_INFO* pItems = (OBJECT_INFO*)NewArray((uint)(nCapacity * sizeof(OBJECT_INFO)));
            for (int i = 0; i < _this->nCount; i++)
            {
                pItems[i] = _this->pItems[i];
            }
            delete(_this->pItems);
            _this->pItems = pItems;
            _this->nCapacity = nCapacity;
        }
        _this->pItems[_this->nCount++] = *pInfo;
    }

    /// <summary>Bit 0 of flags frees the list itself as well as its items.</summary>
    internal unsafe static void* DestroyNodeList(NodeList* _this, uint flags)
    {
        delete(_this->pItems);
        _this->pItems = null;
        _this->nCount = _this->nCapacity = 0;
        if ((flags & 1u) != 0u)
        {
            delete(_this);
        }
        return _this;
    }

    internal static unsafe void* DeleteCameraInfo(GLCANVAS_CAMERA_INFO* self, uint flags)
    {
        if ((flags & 1u) != 0u)
        {
            delete(self);
        }
        return self;
    }

    /// <summary>A 24-bit bottom-up frame format (BITMAPINFOHEADER) and no open file.</summary>
    internal unsafe static AviManager* InitAviManager(AviManager* _this)
    {
        memset(_this, 0, (uint)sizeof(AviManager));
        ((int*)_this->BitmapInfo)[0] = 40;
        ((short*)_this->BitmapInfo)[6] = 1;
        ((short*)_this->BitmapInfo)[7] = 24;
        return _this;
    }

    internal unsafe static void CloseAviManager(AviManager* _this)
    {
        ReleaseAviStreams(_this);
    }

    /// <summary>Streams are released before the file, which writes the file out.</summary>
    internal unsafe static int ReleaseAviStreams(AviManager* _this)
    {
        if (_this->pCompressed != null)
        {
            Win32.AVIStreamRelease(_this->pCompressed);
        }
        if (_this->pStream != null)
        {
            Win32.AVIStreamRelease(_this->pStream);
        }
        if (_this->pFile != null)
        {
            Win32.AVIFileRelease(_this->pFile);
        }
        _this->pCompressed = null;
        _this->pStream = null;
        _this->pFile = null;
        _this->nFrame = 0;
        Win32.AVIFileExit();
        return 0;
    }

    /// <summary>Opens the movie file with one video stream of nFrameTime ms a frame.</summary>
    internal unsafe static int OpenAviFile(AviManager* _this, char* pFilename, int nFrameTime, int nWidth, int nHeight)
    {
        ReleaseAviStreams(_this);
        Win32.AVIFileInit();
        // OF_WRITE | OF_CREATE
        int nResult = Win32.AVIFileOpenW(&_this->pFile, pFilename, 0x1001u, null);
        if (nResult != 0)
        {
            return nResult;
        }
        _AVISTREAMINFOW info = new _AVISTREAMINFOW();
        info.fccType = 0x73646976u;
        info.dwScale = (uint)Math.Max(nFrameTime, 1);
        info.dwRate = 1000u;
        info.right = nWidth;
        info.bottom = nHeight;
        nResult = Win32.AVIFileCreateStreamW(_this->pFile, &_this->pStream, &info);
        if (nResult != 0)
        {
            return nResult;
        }
        int* pHeader = (int*)_this->BitmapInfo;
        pHeader[1] = nWidth;
        pHeader[2] = nHeight;
        pHeader[5] = nWidth * nHeight * 3;
        return Win32.AVIStreamSetFormat(_this->pStream, 0, _this->BitmapInfo, 40);
    }

    /// <summary>Frames go through a compressor for fccHandler when one is installed.</summary>
    internal unsafe static int SetAviCompression(AviManager* _this, uint fccType, uint fccHandler)
    {
        uint* pOptions = stackalloc uint[2] { fccType, fccHandler };
        return Win32.AVIMakeCompressedStream(&_this->pCompressed, _this->pStream, pOptions, null);
    }

    /// <summary>Appends one frame: rows bottom to top, 3 bytes a pixel (BGR).</summary>
    internal unsafe static int WriteAviFrame(AviManager* _this, byte* pData)
    {
        IAVIStream* pStream = _this->pCompressed != null ? _this->pCompressed : _this->pStream;
        if (pStream == null)
        {
            return -1;
        }
        return Win32.AVIStreamWrite(pStream, _this->nFrame++, 1, pData, ((int*)_this->BitmapInfo)[5], 0x10u, null, null);
    }

    // ---- SimObjects.dat ----

    /// <summary>
    /// Writes the world's objects: the header (version 2.0), the count, then for each object its
    /// type, robot number, parent (its index in the file, -1 for none), name, position, rotation
    /// and size (metres and radians; zero where the object has none) and collision margin. The
    /// folder must exist. Returns -1 when the file cannot be written.
    /// </summary>
    internal static unsafe int SaveSimulatorObjectFile(RobotSimulatorMgr pMgr, string fileName)
    {
        std.StdObjectMap* pMap = null;
        long lHeader = 0;
        if (pMgr.GetWorldObjectMap(&pMap) != 0)
        {
            return -1;
        }
        InitHeaderInfo(&lHeader);
        try
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(lHeader);
                writer.Write(pMap->nCount);
                for (int i = 0; i < pMap->nCount; i++)
                {
                    WorldObject* pObject = pMap->ppObjects[i];
                    WorldObject* pParent = null;
                    uint unNumber = 0, unMargin = 0;
                    char* pName = null;
                    ROBOTOBJECT_GetParentObject(pObject, &pParent);
                    ROBOTOBJECT_GetRobotNumber(pObject, &unNumber);
                    ROBOTOBJECT_GetCollisionMargin(pObject, 0, &unMargin);
                    ROBOTOBJECT_GetProperty(pObject, 0, (void**)&pName);
                    int nParent = -1;
                    for (int j = 0; j < pMap->nCount; j++)
                    {
                        if (pMap->ppObjects[j] == pParent)
                        {
                            nParent = j;
                        }
                    }
                    writer.Write(ROBOTOBJECT_GetObjectType(pObject));
                    writer.Write(unNumber);
                    writer.Write(nParent);
                    writer.Write(new string(pName));
                    for (int nProperty = 1; nProperty <= 3; nProperty++)
                    {
                        double* pValue = null;
                        ROBOTOBJECT_GetProperty(pObject, nProperty, (void**)&pValue);
                        for (int k = 0; k < 3; k++)
                        {
                            writer.Write(pValue != null ? pValue[k] : 0d);
                        }
                    }
                    writer.Write(unMargin);
                }
            }
        }
        catch (IOException)
        {
            return -1;
        }
        catch (UnauthorizedAccessException)
        {
            return -1;
        }
        return 0;
    }
}
