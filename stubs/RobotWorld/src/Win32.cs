// Stand-in for the Win32 drawing and video calls of 004's 3-D view and movie writer: opengl32's
// wgl* context calls, gdi32's pixel format, SwapBuffers, font and object calls and user32's device
// contexts keep handles only (no window-system GL context is made, so the gl* calls, which go to
// Mesa through TalbeTo.dll.config, draw nothing), and avifil32's file and stream calls write an
// uncompressed AVI (RIFF) file. No compressors are installed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace RobotWorld
{
    public static unsafe class Win32
    {
        static readonly Dictionary<IntPtr, IntPtr> s_Selected = new Dictionary<IntPtr, IntPtr>();
        static IntPtr s_CurrentDC, s_CurrentRC;

        static void* NewHandle() { return (void*)Marshal.AllocHGlobal(1); }

        /// <summary>A window's device context is the window handle itself.</summary>
        public static void* GetDC(void* hWnd) { return hWnd; }

        public static int ReleaseDC(void* hWnd, void* hDC) { return hDC != null ? 1 : 0; }

        public static int ChoosePixelFormat(void* hDC, void* pPfd) { return (hDC != null && pPfd != null) ? 1 : 0; }

        public static int SetPixelFormat(void* hDC, int nFormat, void* pPfd) { return (hDC != null && nFormat > 0) ? 1 : 0; }

        public static int SwapBuffers(void* hDC) { return hDC != null ? 1 : 0; }

        public static void* wglCreateContext(void* hDC) { return hDC != null ? NewHandle() : null; }

        public static int wglMakeCurrent(void* hDC, void* hRC)
        {
            s_CurrentDC = (IntPtr)hDC;
            s_CurrentRC = (IntPtr)hRC;
            return 1;
        }

        public static int wglDeleteContext(void* hRC)
        {
            if (hRC == null) return 0;
            if (s_CurrentRC == (IntPtr)hRC) s_CurrentRC = s_CurrentDC = IntPtr.Zero;
            Marshal.FreeHGlobal((IntPtr)hRC);
            return 1;
        }

        /// <summary>Fails without a current context, as there is none to hold the glyph lists.</summary>
        public static int wglUseFontBitmapsW(void* hDC, uint unFirst, uint unCount, uint unListBase)
        {
            return (hDC != null && s_CurrentRC != IntPtr.Zero && s_CurrentDC == (IntPtr)hDC) ? 1 : 0;
        }

        public static void* CreateFontW(int nHeight, int nWidth, int nEscapement, int nOrientation, int nWeight, uint p5, uint p6, uint p7, uint p8, uint p9, uint p10, uint p11, uint p12, char* pFace)
        {
            return NewHandle();
        }

        /// <summary>Returns the object the DC held before.</summary>
        public static void* SelectObject(void* hDC, void* hObject)
        {
            IntPtr prev;
            s_Selected.TryGetValue((IntPtr)hDC, out prev);
            s_Selected[(IntPtr)hDC] = (IntPtr)hObject;
            return (void*)prev;
        }

        public static int DeleteObject(void* hObject)
        {
            if (hObject == null) return 0;
            Marshal.FreeHGlobal((IntPtr)hObject);
            return 1;
        }

        // ---- avifil32 ----

        public const int AVIERR_NOCOMPRESSOR = unchecked((int)0x80044071);
        public const int AVIERR_FILEOPEN = unchecked((int)0x80044074);
        const int HEADER = 224;

        class AviFile
        {
            public FileStream Stream;
            public int Scale = 1, Rate = 1, Width, Height;
            public byte[] Format;
            public List<int> Sizes = new List<int>();
        }

        static T Get<T>(void* h) where T : class { return h == null ? null : GCHandle.FromIntPtr((IntPtr)h).Target as T; }

        public static void AVIFileInit() { }

        public static void AVIFileExit() { }

        /// <summary>Creates or truncates the file; the frames start after room for the headers.</summary>
        public static int AVIFileOpenW(void* ppFile, char* pPath, uint unMode, void* pClsid)
        {
            try
            {
                AviFile f = new AviFile { Stream = new FileStream(new string(pPath), FileMode.Create, FileAccess.ReadWrite) };
                f.Stream.Write(new byte[HEADER], 0, HEADER);
                *(IntPtr*)ppFile = GCHandle.ToIntPtr(GCHandle.Alloc(f));
                return 0;
            }
            catch (IOException)
            {
                *(IntPtr*)ppFile = IntPtr.Zero;
                return AVIERR_FILEOPEN;
            }
        }

        /// <summary>One video stream a file; its rate and scale (AVISTREAMINFOW at 24 and 20) set the frame time.</summary>
        public static int AVIFileCreateStreamW(void* pFile, void* ppStream, void* pInfo)
        {
            AviFile f = Get<AviFile>(pFile);
            if (f == null) return -1;
            f.Scale = Math.Max(1, *(int*)((byte*)pInfo + 20));
            f.Rate = Math.Max(1, *(int*)((byte*)pInfo + 24));
            *(IntPtr*)ppStream = GCHandle.ToIntPtr(GCHandle.Alloc(f));
            return 0;
        }

        public static int AVIMakeCompressedStream(void* ppCompressed, void* pSource, void* pOptions, void* pClsid)
        {
            *(IntPtr*)ppCompressed = IntPtr.Zero;
            return AVIERR_NOCOMPRESSOR;
        }

        /// <summary>The format is a BITMAPINFOHEADER: width at 4, height at 8.</summary>
        public static int AVIStreamSetFormat(void* pStream, int nPos, void* pFormat, int nSize)
        {
            AviFile f = Get<AviFile>(pStream);
            if (f == null || nSize < 40) return -1;
            f.Format = new byte[nSize];
            Marshal.Copy((IntPtr)pFormat, f.Format, 0, nSize);
            f.Width = *(int*)((byte*)pFormat + 4);
            f.Height = *(int*)((byte*)pFormat + 8);
            return 0;
        }

        public static int AVIStreamWrite(void* pStream, int nStart, int nSamples, void* pData, int nSize, uint unFlags, int* pWritten, int* pBytes)
        {
            AviFile f = Get<AviFile>(pStream);
            if (f == null || f.Format == null) return -1;
            byte[] byData = new byte[nSize];
            Marshal.Copy((IntPtr)pData, byData, 0, nSize);
            BinaryWriter w = new BinaryWriter(f.Stream);
            w.Write(0x62643030);        // "00db"
            w.Write(nSize);
            w.Write(byData);
            if ((nSize & 1) != 0) w.Write((byte)0);
            f.Sizes.Add(nSize);
            if (pWritten != null) *pWritten = nSamples;
            if (pBytes != null) *pBytes = nSize;
            return 0;
        }

        public static uint AVIStreamRelease(void* pStream)
        {
            if (pStream != null) GCHandle.FromIntPtr((IntPtr)pStream).Free();
            return 0;
        }

        /// <summary>Writes the index and the headers, then closes the file.</summary>
        public static uint AVIFileRelease(void* pFile)
        {
            AviFile f = Get<AviFile>(pFile);
            if (f == null) return 0;
            GCHandle.FromIntPtr((IntPtr)pFile).Free();
            BinaryWriter w = new BinaryWriter(f.Stream);
            long lMoviEnd = f.Stream.Position;
            int nMax = 0, nOffset = 4;
            w.Write(0x31786469);        // "idx1"
            w.Write(f.Sizes.Count * 16);
            foreach (int n in f.Sizes)
            {
                w.Write(0x62643030);
                w.Write(0x10);          // AVIIF_KEYFRAME
                w.Write(nOffset);
                w.Write(n);
                nOffset += 8 + n + (n & 1);
                nMax = Math.Max(nMax, n);
            }
            long lEnd = f.Stream.Position;
            f.Stream.Position = 0;
            w.Write(0x46464952); w.Write((int)(lEnd - 8)); w.Write(0x20495641);          // RIFF size "AVI "
            w.Write(0x5453494C); w.Write(192); w.Write(0x6C726468);                      // LIST size "hdrl"
            w.Write(0x68697661); w.Write(56);                                             // "avih"
            w.Write((int)(1000000L * f.Scale / f.Rate)); w.Write(0); w.Write(0); w.Write(0x10);
            w.Write(f.Sizes.Count); w.Write(0); w.Write(1); w.Write(nMax);
            w.Write(f.Width); w.Write(f.Height); w.Write(new byte[16]);
            w.Write(0x5453494C); w.Write(116); w.Write(0x6C727473);                      // LIST size "strl"
            w.Write(0x68727473); w.Write(56);                                             // "strh"
            w.Write(0x73646976); w.Write(0); w.Write(0); w.Write(0); w.Write(0);          // "vids"
            w.Write(f.Scale); w.Write(f.Rate); w.Write(0); w.Write(f.Sizes.Count); w.Write(nMax); w.Write(-1); w.Write(0);
            w.Write((short)0); w.Write((short)0); w.Write((short)f.Width); w.Write((short)f.Height);
            w.Write(0x66727473); w.Write(40); w.Write(f.Format, 0, 40);                   // "strf"
            w.Write(0x5453494C); w.Write((int)(lMoviEnd - HEADER + 4)); w.Write(0x69766F6D); // LIST size "movi"
            f.Stream.Close();
            return 0;
        }
    }
}
