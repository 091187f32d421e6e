using System.Runtime.InteropServices;

namespace TalbeTo
{
    // The native structs the managed classes read, as managed structs with the fields they use.
    // Blocks read by byte offset keep those offsets. Handles of the engine and of Win32 stay opaque.
    public struct WorldObject { }
    public struct HDC__ { }
    public struct HGLRC__ { }
    public struct HFONT__ { }
    public struct HWND__ { }
    public struct GLUquadric { }
    public struct IAVIFile { }
    public struct IAVIStream { }

    public struct _LARGE_INTEGER
    {
        public long QuadPart;
    }

    public struct Tuple2f_t
    {
        public double x, y;
    }

    public struct Tuple3f_t
    {
        public double x, y, z;
    }

    public unsafe struct Matrix3f_t
    {
        public fixed double M[9];
    }

    public unsafe struct Matrix4f_t
    {
        public fixed double M[16];
    }

    /// <summary>Start and end vectors, then the scales at 48 and 52.</summary>
    public unsafe struct CArcBall
    {
        public fixed double Vectors[6];
        public float AdjustWidth, AdjustHeight;
    }

    public struct GLCANVAS_CAMERA_INFO
    {
        public CArcBall ArcBall;
        public double dRadius, dEyeTilt, dCenTilt;
    }

    public struct GLCANVAS_INPUT_INFO
    {
        public byte bIsControlKeyDown, bIsShiftKeyDown, bIsLeftDown, bIsMiddleDown, bIsRightDown;
        public int nZoomCondition;
        public int nLastX, nLastY;
    }

    /// <summary>
    /// The canvas's flags (bIsShow*, option n at offset n) and the render options dialog's names
    /// (bRender*) for the same flags; labels (10) follow the layout panel's labels, and the
    /// end-effector path (11) is the dialog's own.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    public struct GLCANVAS_RENDER_INFO
    {
        [FieldOffset(0)] public byte bIsShowCube;
        [FieldOffset(1)] public byte bIsShowFlatShading;
        [FieldOffset(2)] public byte bIsShowJoint;
        [FieldOffset(3)] public byte bIsShowPointLight;
        [FieldOffset(4)] public byte bIsShowWorldObject;
        [FieldOffset(5)] public byte bIsShowFloorReflection;
        [FieldOffset(6)] public byte bIsShowCollisionMargin;
        [FieldOffset(7)] public byte bIsShowCameraView;
        [FieldOffset(8)] public byte bIsShowCoordinates;
        [FieldOffset(9)] public byte bIsShowGrid;
        [FieldOffset(0)] public byte bRenderBoundingBox;
        [FieldOffset(1)] public byte bRenderWireframe;
        [FieldOffset(2)] public byte bRenderJoints;
        [FieldOffset(4)] public byte bRenderWorldMonitor;
        [FieldOffset(6)] public byte bRenderDuctCollisionArea;
        [FieldOffset(7)] public byte bRenderPayloadView;
        [FieldOffset(9)] public byte bRenderGrid;
        [FieldOffset(10)] public byte bRenderLabels;
        [FieldOffset(11)] public byte bRenderPayloadPath;
    }

    /// <summary>Render option numbers (RobotSimulatorForm.ToggleRenderOption), as GLCANVAS_RENDER_INFO orders them.</summary>
    public static class ERSimulatorOptions
    {
        public const int ERSimOpt_RenderBoundingBox = 0, ERSimOpt_RenderWireframe = 1, ERSimOpt_RenderJoints = 2,
            ERSimOpt_RenderWorldMonitor = 4, ERSimOpt_RenderDuctCollisionArea = 6, ERSimOpt_RenderEndEffectorView = 7,
            ERSimOpt_RenderGrid = 9, ERSimOpt_RenderLabels = 10, ERSimOpt_RenderEndEffectorPath = 11;
    }

    public enum EOpenGLRenderOptionType { OPENGLRENDER_LABEL = 10, OPENGLRENDER_MAX = 12 }

    public enum CONNECT_STATE { SUCCEED = 0 }

    public unsafe struct GLCANVAS_SELECTED_OBJECT_INFO
    {
        public int nSelectedAxisNo, nHitAxisNo, nMouseOverAxisNo, nPickedRobotNo, nModifiedJointNo;
        public double dJointJogSpeedRatio, dVCurrent, dVJogStart, dVOrigin;
        public fixed float pJointTargetInfo[6];
    }

    public unsafe struct COORDINATE_SYSTEM_INFO
    {
        public byte bIsWorld;
        public int nAxisX, nAxisY, nAxisZ;
        public Matrix4f_t pMatrix;
    }

    /// <summary>
    /// The playback block: the movie file name, then the fields RobotSimulatorMgr reads by offset
    /// (520 to 584); the forms name some of the same fields.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public unsafe struct PLAYBACK_INFO
    {
        [FieldOffset(0)] public fixed char m_szAviFile[260];
        [FieldOffset(528)] public int m_nWidth;
        [FieldOffset(532)] public int m_nHeight;
        [FieldOffset(536)] public bool bIsPlaying;
        [FieldOffset(537)] public bool bIsLoop;
        [FieldOffset(538)] public bool bIsMovie;
        [FieldOffset(540)] public int m_nPlaySpeed;
        [FieldOffset(544)] public long m_lStartCounter;
        [FieldOffset(560)] public double m_dblCurrentTime;
        [FieldOffset(568)] public double m_dblEndTime;
        [FieldOffset(568)] public double lfMaxTime;
        [FieldOffset(576)] public double m_dblSampleTime;
        [FieldOffset(576)] public double lfSamplingInterval;
        [FieldOffset(584)] public double m_dblStartTime;
        [FieldOffset(592)] public double m_dblLastTimeRecorded;
        [FieldOffset(600)] public double lfSamplingDataLength;
    }

    /// <summary>Three ints at 0, 4 and 8, then ints at 152 to 164 (the drag mode at 156).</summary>
    [StructLayout(LayoutKind.Sequential, Size = 168)]
    public struct JOINT_DRAG_INFO
    {
        public int nPickedRobotNo, nJointNo, nAxisNo;
    }

    public struct ORIGIN_INFO
    {
        public double lfCenterX, lfCenterY, lfOriginX, lfOriginY, lfStartX, lfStartY;
        public int nWidth, nHeight;
    }

    public struct LAYOUT_INPUT_INFO
    {
        public byte bSetLabwareMode, bSetRobotMode, bIsLeftDown;
        public int nLClickPosX, nLClickPosY, nSelectedObject;
    }

    public struct RECTANGLE_INFO
    {
        public int nX, nY, nWidth, nHeight;
    }

    public struct CLICK_TAG_INFO
    {
        public int nClickTag, nClickPosX, nClickPosY;
    }

    /// <summary>
    /// One point as the engine keeps it (256 bytes): the defined and visible flags at 4 and 5, the
    /// name at 12, the point number at 128 and the coordinates after it.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 256)]
    public unsafe struct POINT_SETTING_INFO
    {
        [FieldOffset(0)] public int nRobotNo;
        [FieldOffset(4)] public byte bDefined;
        [FieldOffset(5)] public byte bVisible;
        [FieldOffset(12)] public fixed char szName[58];
        [FieldOffset(128)] public int nPointNo;
        [FieldOffset(136)] public double x;
        [FieldOffset(144)] public double y;
        [FieldOffset(152)] public double z;
        [FieldOffset(160)] public int nLocal;
    }

    /// <summary>Model definitions of the CAD loader; none are loaded in this build.</summary>
    public struct ROBOT_DEF
    {
        public int Count, nRef, pData;
    }

    public struct CAD_DEF
    {
        public int Count, pData;
    }

    /// <summary>The open movie file and stream and the frame format (a BITMAPINFOHEADER).</summary>
    public unsafe struct AviManager
    {
        public IAVIFile* pFile;
        public IAVIStream* pStream;
        public IAVIStream* pCompressed;
        public int nFrame;
        public fixed byte BitmapInfo[40];
    }

    public unsafe struct _AVISTREAMINFOW
    {
        public uint fccType, fccHandler, dwFlags, dwCaps;
        public ushort wPriority, wLanguage;
        public uint dwScale, dwRate, dwStart, dwLength, dwInitialFrames, dwSuggestedBufferSize, dwQuality, dwSampleSize;
        public int left, top, right, bottom;
        public uint dwEditCount, dwFormatChangeCount;
        public fixed char szName[64];
    }

    public unsafe struct ICINFO
    {
        public uint dwSize, fccType, fccHandler, dwFlags, dwVersion, dwVersionICM;
        public fixed char szName[16];
        public fixed char szDescription[128];
        public fixed char szDriver[128];
    }

    /// <summary>An object drawn in the 2-D layout and where, for picking.</summary>
    public unsafe struct OBJECT_INFO
    {
        public WorldObject* pWorldObject;
        public RECTANGLE_INFO rect;
    }

    /// <summary>The layout's list of drawn objects.</summary>
    public unsafe struct NodeList
    {
        public OBJECT_INFO* pItems;
        public int nCount, nCapacity;
    }

    /// <summary>Engine object kinds (ROBOTOBJECT_GetObjectType).</summary>
    public enum WorldObjectType
    {
        OBJECT_TYPE_ROBOT = 0,
        OBJECT_TYPE_SPHERE = 1,
        OBJECT_TYPE_BOX = 2,
        OBJECT_TYPE_CYLINDER = 3,
        OBJECT_TYPE_PLANE = 4,
        OBJECT_TYPE_CAD = 5
    }

    /// <summary>
    /// Icon indices of ObjectTypeIconList (Robot, Layout*, CAD2, Hand), which the toolbar also
    /// drags, and the engine kinds under the names the forms compare them with.
    /// </summary>
    public enum ObjectType
    {
        Robot = 0, LayoutBox = 1, LayoutSphere = 2, LayoutCylinder = 3, LayoutPlane = 4, CAD2 = 5, Hand = 10,
        CS1 = 1, CS2 = 2, CS3 = 3, CS4 = 4, CS5 = 5,
        OBJTYPE_ROBOT = 0, OBJTYPE_EQPT = 1, OBJTYPE_MOVINGEQPT = 2, OBJTYPE_SCRIPTMOVINGEQPT = 3, OBJTYPE_CARRIER = 4, OBJTYPE_WAFER = 5
    }

    /// <summary>Kinds of tree node (TREENODE_TAG_INFO.nTagInfoType), under both names used.</summary>
    public enum TreeNodeTypes { OBJECT_INFO = 0, POINTS = 1, POINTNAME = 2, PALLET = 3, HAND = 4 }

    public enum TREENODE_TAG_INFO_TYPE
    {
        SelectedTreenodeTagInfoType_Robot = 0,
        SelectedTreenodeTagInfoType_PointFile = 1,
        SelectedTreenodeTagInfoType_Point = 2,
        SelectedTreenodeTagInfoType_RobotPallet = 3,
        SelectedTreenodeTagInfoType_HAND = 4
    }

    public enum mtListIcon { POINTFILE = 11, PALLET = 12 }

    public enum ROBOT_AXIS { eAxis_X, eAxis_M_X, eAxis_Y, eAxis_M_Y, eAxis_Z, eAxis_M_Z }

    public enum ELanguageType { Japanese = 1 }

    public static class EC_CODES
    {
        public const int RSO_NOERROR = 0;
    }

    public enum DEBUGLIB_RESULT_CODE { S_OK = 0 }

    /// <summary>Help topics of the simulator's panes (tree, layout, 3-D view, playback).</summary>
    public enum EC_WIN_HELP_ID { WIN_HELP_ID_SIM005 = 20005, WIN_HELP_ID_SIM006, WIN_HELP_ID_SIM007, WIN_HELP_ID_SIM008, WIN_HELP_ID_SIM009 }
}

namespace std
{
    /// <summary>The engine's object map: the count, then the object handles.</summary>
    public unsafe struct StdObjectMap
    {
        public int nCount;
        public TalbeTo.WorldObject** ppObjects;
    }

    public struct StdSettingInfoList { }
}
