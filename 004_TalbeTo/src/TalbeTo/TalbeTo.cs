/*
 * Static helpers in Module1 read a control property from any thread, check and fill a version
 * header made of two ints, turn millisecond counts into an hours, minutes, seconds and
 * milliseconds string, and do vector and matrix math through raw pointer offsets. The math helpers
 * share one layout: components are doubles 8 bytes apart, and matrices are row-major with rows of
 * 32 bytes for 4x4 and 24 bytes for 3x3. InitHeaderInfo writes the 2.0 header that
 * IsValidHeaderInfo accepts. The TalbeTo namespace adds two plain field holders for loader and
 * connection data.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using WBPROXYLib;
using AxPropGridLibSh;
using PropGridLibSh;
using SimulatorLib;
using TalbeTo;


internal partial class Module1
{
    internal static object GetControlPropertyValue(Control pControl, string pPropName)
    {
        // Off the control's owning thread, the call is marshalled through Invoke with a delegate
        // to this same method, so the second pass runs on the owning thread and takes the
        // reflection branch.
        if (pControl.InvokeRequired)
        {
            var myDelegate = new TalbeTo.GetControlValueCallback(GetControlPropertyValue);
            return pControl.Invoke(myDelegate, new object[] { pControl, pPropName });
        }
        else
        {
            Type t = pControl.GetType();
            if (t != null)
            {
                // GetProperty finds a public property by exact name; an unknown name gives null,
                // and the method then returns null rather than throwing.
                PropertyInfo pi = t.GetProperty(pPropName);
                if (pi != null)
                {
                    return pi.GetValue(pControl, null);
                }
            }

            return null;
        }
    }

    internal static unsafe bool IsValidHeaderInfo(void* pHeaderInfo)
    {
        if (pHeaderInfo == null)
        {
            return false;
        }

        // The header is read as two ints: major at byte 0 and minor at byte 4.
        int nMajor = *(int*)pHeaderInfo;
        int nMinor = *(int*)((nint)pHeaderInfo + 4);
        if (nMajor > 99 || nMajor < 0)
        {
            return false;
        }

        if (nMinor > 999 || nMinor < 0)
        {
            return false;
        }

        // Accepted versions run from 0.0 to 2.0: 1.500 passes, while 2.1 and 3.0 fail here even
        // though they pass the range checks above.
        if (nMajor > 2 || (nMajor == 2 && nMinor > 0))
        {
            return false;
        }

        return true;
    }

    internal static unsafe int InitHeaderInfo(void* pHeaderInfo)
    {
        if (pHeaderInfo == null)
        {
            // A null header gives this negative code instead of 0, which means success.
            return -691;
        }

        *(int*)pHeaderInfo = 2;
        *(int*)((nint)pHeaderInfo + 4) = 0;

        return 0;
    }

    /// <summary>
    /// Example: 3723456 ms leaves 456 ms and 3723 s, then 3 s and 62 min, then 2 min and 1 hour,
    /// giving "01 : 02 : 03 : 456". Hours are not wrapped, so large counts print more than two hour
    /// digits.
    /// </summary>
    internal static string FormatElapsedTime(uint dwTime)
    {
        uint dwTimeValue = dwTime;

        // msec
        int nMSec = (int)(dwTimeValue % 1000u);
        dwTimeValue /= 1000;

        // sec
        int nSec = (int)(dwTimeValue % 60u);
        dwTimeValue /= 60;

        // min
        int nMin = (int)(dwTimeValue % 60u);
        dwTimeValue /= 60;

        // hour
        int nHour = (int)(dwTimeValue);

        String str = String.Format("{0:D2} : {1:D2} : {2:D2} : {3:D3}", nHour, nMin, nSec, nMSec);

        return str;
    }

    internal static unsafe double Dot2D(Tuple2f_t* v1, Tuple2f_t* v2)
    {
        // Each 2D tuple is read as two doubles at offsets 0 and 8.
        return *(double*)v1 * *(double*)v2 + *(double*)((nint)v1 + 8) * *(double*)((nint)v2 + 8);
    }

    internal static unsafe double Dot3D(Tuple3f_t* v1, Tuple3f_t* v2)
    {
        // Each 3D tuple is read as three doubles at offsets 0, 8 and 16.
        return *(double*)v1 * *(double*)v2 + *(double*)((nint)v1 + 8) * *(double*)((nint)v2 + 8) + *(double*)((nint)v1 + 16) * *(double*)((nint)v2 + 16);
    }

    internal static unsafe double SquaredLength3D(double* v)
    {
        double pretval = *(double*)v * *(double*)v + *(double*)((nint)v + 8) * *(double*)((nint)v + 8) + *(double*)((nint)v + 16) * *(double*)((nint)v + 16);
        return pretval;
    }

    internal static unsafe double Length2D(Tuple2f_t* v)
    {
        return sqrt(*(double*)v * *(double*)v + *(double*)((nint)v + 8) * *(double*)((nint)v + 8));
    }

    internal static unsafe double Length3D(double* v)
    {
        double pretval = sqrt(SquaredLength3D(v));
        return pretval;
    }

    internal static unsafe void Normalize3D(double* v)
    {
        // A zero-length vector makes this 1.0/0.0, so the components become infinity or NaN.
        double lengthinv = 1.0 / Length3D(v);

        v[0] *= lengthinv;
        v[1] *= lengthinv;
        v[2] *= lengthinv;
    }

    internal static unsafe void Normalize3D(Tuple3f_t* v)
    {
        // This overload relies on the tuple holding three consecutive doubles, the same layout
        // Dot3D reads.
        Normalize3D((double*)v);
    }

    /// <summary>
    /// Element [r][c] sits at byte r*32 + c*8, so [3][3] is at 120.
    /// </summary>
    internal static unsafe void SetZeroMatrix4(Matrix4f_t* M)
    {
        *(double*)((nint)M + 120) = 0.0; //(*M)[3][3]
        *(double*)((nint)M + 88) = 0.0; //(*M)[2][3]
        *(double*)((nint)M + 56) = 0.0; //(*M)[1][3]
        *(double*)((nint)M + 24) = 0.0; //(*M)[0][3]

        *(double*)((nint)M + 112) = 0.0; //(*M)[3][2]
        *(double*)((nint)M + 80) = 0.0; //(*M)[2][2]
        *(double*)((nint)M + 48) = 0.0; //(*M)[1][2]
        *(double*)((nint)M + 16) = 0.0; //(*M)[0][2]

        *(double*)((nint)M + 104) = 0.0; //(*M)[3][1]
        *(double*)((nint)M + 72) = 0.0; //(*M)[2][1]
        *(double*)((nint)M + 40) = 0.0; //(*M)[1][1]
        *(double*)((nint)M + 8) = 0.0; //(*M)[0][1]

        *(double*)((nint)M + 96) = 0.0; //(*M)[3][0]
        *(double*)((nint)M + 64) = 0.0; //(*M)[2][0]
        *(double*)((nint)M + 32) = 0.0; //(*M)[1][0]
        *(double*)M = 0.0;//(*M)[0][0]
    }

    internal static unsafe void SetIdentityMatrix4(Matrix4f_t* M)
    {
        // Zeroing first clears every off-diagonal element, so only the four diagonal writes below
        // are needed.
        SetZeroMatrix4(M);

        *(double*)((nint)M + 120) = 1.0; //(*M)[3][3]
        *(double*)((nint)M + 80) = 1.0; //(*M)[2][2]
        *(double*)((nint)M + 40) = 1.0; //(*M)[1][1]
        *(double*)M = 1.0;//(*M)[0][0]
    }

    /// <summary>
    /// Source element [r][c] is read at r*24 + c*8 and written at r*32 + c*8. Only the upper-left
    /// 3x3 block is set, so row 3 and column 3 of NewObj keep their prior values.
    /// </summary>
    internal static unsafe void ExpandMatrix3To4(Matrix3f_t* M, Matrix4f_t* NewObj)
    {
        *(double*)NewObj = *(double*)M;//(*NewObj)[0][0] = (*M)[0][0];
        *(double*)((nint)NewObj + 32) = *(double*)((nint)M + 24); //(*NewObj)[1][0] = (*M)[1][0];
        *(double*)((nint)NewObj + 64) = *(double*)((nint)M + 48); //(*NewObj)[2][0] = (*M)[2][0];

        *(double*)((nint)NewObj + 8) = *(double*)((nint)M + 8); //(*NewObj)[0][1] = (*M)[0][1];
        *(double*)((nint)NewObj + 40) = *(double*)((nint)M + 32); //(*NewObj)[1][1] = (*M)[1][1];
        *(double*)((nint)NewObj + 72) = *(double*)((nint)M + 56); //(*NewObj)[2][1] = (*M)[2][1];

        *(double*)((nint)NewObj + 16) = *(double*)((nint)M + 16); //(*NewObj)[0][2] = (*M)[0][2];
        *(double*)((nint)NewObj + 48) = *(double*)((nint)M + 40); //(*NewObj)[1][2] = (*M)[1][2];
        *(double*)((nint)NewObj + 80) = *(double*)((nint)M + 64); //(*NewObj)[2][2] = (*M)[2][2];
    }

    internal static unsafe void* ReleaseAviManager(TalbeTo.AviManager* @this, uint nFlags)
    {
        CloseAviManager(@this);
        // The manager is closed in every case, but it is passed to delete only when bit 0 of
        // nFlags is set. The same pointer is returned either way.
        if ((nFlags & 1u) != 0u)
        {
            delete(@this);
        }

        return @this;
    }

    /// <summary>
    /// This produces the same string as FormatElapsedTime for every input.
    /// </summary>
    internal static string FormatElapsedTimeLegacy(uint dwTime)
    {
        uint dwTimeValue = dwTime;

        // msec
        int nMSec = (int)(dwTimeValue % 1000u);
        dwTimeValue /= 1000;

        // sec
        int nSec = (int)(dwTimeValue % 60u);
        dwTimeValue /= 60;

        // min
        int nMin = (int)(dwTimeValue % 60u);
        dwTimeValue /= 60;

        // hour
        int nHour = (int)(dwTimeValue);

        return String.Format("{0:D2} : {1:D2} : {2:D2} : {3:D3}", nHour, nMin, nSec, nMSec);
    }
}


namespace TalbeTo
{
    /// <summary>
    /// This holds a loader pointer, a world object pointer and a count.
    /// </summary>
    internal unsafe class CADLOADER_INFO
    {
        public void* pCADLoader;
        public WorldObject* pWorldObject;
        public int nCount;
    }

    /// <summary>
    /// This holds the connection settings, its status and control values, and the handles of a
    /// mapped memory file.
    /// </summary>
    public class CONNECTION_INFO
    {
        public int nRCType;
        public int nPort;
        public int MemoryId;
        public int nConnectStatus;
        public ushort usCtrlPhase;
        public ushort usCtrlOprMode;
        public unsafe void* MappedMemoryFile;
        public string pConnectName;// RC오브젝트 이름
        public string pIPAddress;// IP주소
        public unsafe void* hFileMapObject;
    }
}
