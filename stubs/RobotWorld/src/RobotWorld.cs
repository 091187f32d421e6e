// Stand-in for the robot-world/CAD engine DLL behind 004's ROBOTWORLD_*, ROBOTOBJECT_* and
// CADLOADER_* entry points (a native engine and renderer that is not shipped). It keeps the world's
// objects in memory: type, number, name, position, rotation, size, parent, robot data, settings,
// collision margins and point files, checks box overlaps for collisions and plays recorded joint
// logs. It has no CAD models, kinematics or drawing. Lengths are metres, angles radians, times ms.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace RobotWorld
{
    public static unsafe class Engine
    {
        // Properties of ROBOTOBJECT_Get/SetProperty: the name is a UTF-16 string, the others three
        // doubles. Each object is one unmanaged block that holds them; its address is the handle.
        public const int PROP_NAME = 0, PROP_POSITION = 1, PROP_ROTATION = 2, PROP_EXTENT = 3;
        const int NAME_CHARS = 64, BLOCK = NAME_CHARS * 2 + 3 * 24;
        // A point record as 004 reads it: defined flag at 4, visible at 5, number at 128.
        public const int POINT_RECORD = 256;

        class Obj
        {
            public IntPtr World, Parent;
            public int Type;
            public uint Number, RobotNumber;
            public string Model, MnpName, Serial;
            public int MnpType, Mount;
            public bool ST, Collided;
            public Dictionary<int, uint> Margins = new Dictionary<int, uint>();
            public Dictionary<long, double[]> Settings = new Dictionary<long, double[]>();
            public List<string> PointFiles = new List<string>();
            public Dictionary<long, IntPtr> Points = new Dictionary<long, IntPtr>();
            public double[] Joints = new double[9];
            public List<double[]> Log;
            public IntPtr Strings;
        }

        class World
        {
            public List<IntPtr> Objects = new List<IntPtr>();
            public bool SameAsPrev, Collision = true, SelfCollision;
            public IntPtr Map;
        }

        static readonly Dictionary<IntPtr, Obj> s_Objs = new Dictionary<IntPtr, Obj>();
        static readonly Dictionary<IntPtr, World> s_Worlds = new Dictionary<IntPtr, World>();

        static IntPtr Alloc(int size)
        {
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.Copy(new byte[size], 0, p, size);
            return p;
        }

        static Obj O(void* p) { Obj o; return (p != null && s_Objs.TryGetValue((IntPtr)p, out o)) ? o : null; }
        static World W(void* p) { World w; return (p != null && s_Worlds.TryGetValue((IntPtr)p, out w)) ? w : null; }
        static double* Vec(void* p, int prop) { return (double*)((byte*)p + NAME_CHARS * 2 + (prop - PROP_POSITION) * 24); }
        static void Changed(Obj o) { World w = W((void*)o.World); if (w != null) w.SameAsPrev = false; }

        // ---- world ----

        public static int ROBOTWORLD_Init(void* ppWorld)
        {
            IntPtr h = Alloc(1);
            s_Worlds[h] = new World();
            *(void**)ppWorld = (void*)h;
            return 0;
        }

        public static int ROBOTWORLD_Destroy(void* pWorld)
        {
            World w = W(pWorld);
            if (w == null) return -1;
            ROBOTWORLD_ClearWorld(pWorld);
            s_Worlds.Remove((IntPtr)pWorld);
            Marshal.FreeHGlobal((IntPtr)pWorld);
            return 0;
        }

        /// <summary>Number 0 takes the next free object number.</summary>
        public static int ROBOTWORLD_AddObject(void* pWorld, int nType, uint unNumber, void* ppObject)
        {
            World w = W(pWorld);
            if (w == null || ppObject == null) return -1;
            if (unNumber == 0)
            {
                foreach (IntPtr p in w.Objects) unNumber = Math.Max(unNumber, s_Objs[p].Number);
                unNumber++;
            }
            IntPtr h = Alloc(BLOCK);
            s_Objs[h] = new Obj { World = (IntPtr)pWorld, Type = nType, Number = unNumber };
            w.Objects.Add(h);
            w.SameAsPrev = false;
            *(void**)ppObject = (void*)h;
            return 0;
        }

        /// <summary>Removes the object with its children.</summary>
        public static int ROBOTWORLD_RemoveObject(void* pWorld, void* pObject)
        {
            World w = W(pWorld);
            if (w == null || O(pObject) == null) return -1;
            foreach (IntPtr c in w.Objects.ToArray())
            {
                if (s_Objs.ContainsKey(c) && s_Objs[c].Parent == (IntPtr)pObject) ROBOTWORLD_RemoveObject(pWorld, (void*)c);
            }
            w.Objects.Remove((IntPtr)pObject);
            Free((IntPtr)pObject);
            w.SameAsPrev = false;
            return 0;
        }

        static void Free(IntPtr h)
        {
            Obj o = s_Objs[h];
            foreach (IntPtr p in o.Points.Values) Marshal.FreeHGlobal(p);
            if (o.Strings != IntPtr.Zero) Marshal.FreeHGlobal(o.Strings);
            s_Objs.Remove(h);
            Marshal.FreeHGlobal(h);
        }

        public static int ROBOTWORLD_ClearWorld(void* pWorld)
        {
            World w = W(pWorld);
            if (w == null) return -1;
            foreach (IntPtr h in w.Objects) Free(h);
            w.Objects.Clear();
            w.SameAsPrev = false;
            return 0;
        }

        public static int ROBOTWORLD_FindObjectByNumber(void* pWorld, uint unNumber, void* ppObject)
        {
            return Find(pWorld, ppObject, o => o.Number == unNumber && o.Type != 0);
        }

        public static int ROBOTWORLD_FindRobotByNumber(void* pWorld, int nRobotNumber, void* ppObject)
        {
            return Find(pWorld, ppObject, o => o.Type == 0 && o.RobotNumber == (uint)nRobotNumber);
        }

        static int Find(void* pWorld, void* ppObject, Func<Obj, bool> pMatch)
        {
            World w = W(pWorld);
            *(void**)ppObject = null;
            if (w == null) return -1;
            foreach (IntPtr h in w.Objects)
            {
                if (pMatch(s_Objs[h]))
                {
                    *(void**)ppObject = (void*)h;
                    return 0;
                }
            }
            return -1;
        }

        /// <summary>
        /// The map is a count (int, padded to 8 bytes) followed by a pointer to the array of object
        /// handles in the order they were added. It stays valid until the next call.
        /// </summary>
        public static int ROBOTWORLD_GetObjectMap(void* pWorld, void* ppMap)
        {
            World w = W(pWorld);
            if (w == null) return -1;
            if (w.Map != IntPtr.Zero) Marshal.FreeHGlobal(w.Map);
            w.Map = Alloc(16 + IntPtr.Size * w.Objects.Count);
            *(int*)w.Map = w.Objects.Count;
            IntPtr* pItems = (IntPtr*)((byte*)w.Map + 16);
            *(IntPtr**)((byte*)w.Map + 8) = pItems;
            for (int i = 0; i < w.Objects.Count; i++) pItems[i] = w.Objects[i];
            *(void**)ppMap = (void*)w.Map;
            return 0;
        }

        /// <summary>Settings of one kind (2 local, 4 tool, 8 box, 16 plane, 128 pallet) are kept per robot; the world has no list of its own.</summary>
        public static int ROBOTWORLD_GetSettingInfo(void* pWorld, int nKind, void* ppList)
        {
            *(void**)ppList = null;
            return W(pWorld) == null ? -1 : 0;
        }

        public static int ROBOTWORLD_EnableCollision(void* pWorld, bool bEnable, bool bSelf)
        {
            World w = W(pWorld);
            if (w == null) return -1;
            w.Collision = bEnable;
            w.SelfCollision = bSelf;
            return 0;
        }

        public static int ROBOTWORLD_ResetCollision(void* pWorld)
        {
            World w = W(pWorld);
            if (w == null) return -1;
            foreach (IntPtr h in w.Objects) s_Objs[h].Collided = false;
            return 0;
        }

        /// <summary>
        /// Marks the sized objects whose boxes (position +/- size plus collision margin, rotation
        /// not counted) overlap another's, and gives their count.
        /// </summary>
        public static int ROBOTWORLD_CheckCollision(void* pWorld, int* pCount)
        {
            World w = W(pWorld);
            if (w == null) return -1;
            int n = 0;
            foreach (IntPtr a in w.Objects)
            {
                if (!w.Collision || s_Objs[a].Type == 0) continue;
                foreach (IntPtr b in w.Objects)
                {
                    if (a != b && s_Objs[b].Type != 0 && Overlap(a, b)) s_Objs[a].Collided = true;
                }
                if (s_Objs[a].Collided) n++;
            }
            if (pCount != null) *pCount = n;
            return 0;
        }

        static bool Overlap(IntPtr a, IntPtr b)
        {
            double* pa = Vec((void*)a, PROP_POSITION), ea = Vec((void*)a, PROP_EXTENT);
            double* pb = Vec((void*)b, PROP_POSITION), eb = Vec((void*)b, PROP_EXTENT);
            double m = (Margin(a) + Margin(b)) * 0.001;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(pa[i] - pb[i]) > ea[i] + eb[i] + m) return false;
            }
            return true;
        }

        static uint Margin(IntPtr h) { uint m; return s_Objs[h].Margins.TryGetValue(0, out m) ? m : 0; }

        public static int ROBOTWORLD_SetAllSameAsPrev(void* pWorld, bool bSame)
        {
            World w = W(pWorld);
            if (w == null) return -1;
            w.SameAsPrev = bSame;
            return 0;
        }

        public static int ROBOTWORLD_ResetAllSameAsPrev(void* pWorld) { return ROBOTWORLD_SetAllSameAsPrev(pWorld, true); }

        public static int ROBOTWORLD_IsAllSameAsPrev(void* pWorld)
        {
            World w = W(pWorld);
            return (w != null && w.SameAsPrev) ? 1 : 0;
        }

        // ---- playback ----

        /// <summary>
        /// Reads a joint log: one sample a line, the time in ms then up to nJoints joint values,
        /// separated by blanks. An empty or missing file fails.
        /// </summary>
        public static int ROBOTOBJECT_SetPlaybackFilename(void* pObject, int nJoints, char* pFilename)
        {
            Obj o = O(pObject);
            string[] strLines;
            if (o == null) return -1;
            try
            {
                strLines = File.ReadAllLines(new string(pFilename));
            }
            catch (IOException)
            {
                return -1;
            }
            List<double[]> pLog = new List<double[]>();
            foreach (string strLine in strLines)
            {
                string[] strItems = strLine.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (strItems.Length == 0) continue;
                double[] pSample = new double[1 + Math.Min(nJoints, strItems.Length - 1)];
                for (int i = 0; i < pSample.Length; i++) pSample[i] = double.Parse(strItems[i], CultureInfo.InvariantCulture);
                pLog.Add(pSample);
            }
            if (pLog.Count == 0) return -1;
            o.Log = pLog;
            return 0;
        }

        public static int ROBOTOBJECT_ClosePlaybackFile(void* pObject, int nJoints)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            o.Log = null;
            return 0;
        }

        static List<List<double[]>> Logs(void* pWorld)
        {
            List<List<double[]>> pLogs = new List<List<double[]>>();
            World w = W(pWorld);
            if (w != null)
            {
                foreach (IntPtr h in w.Objects)
                {
                    if (s_Objs[h].Log != null) pLogs.Add(s_Objs[h].Log);
                }
            }
            return pLogs;
        }

        public static int ROBOTWORLD_GetPlaybackMaxTime(void* pWorld, double* pTime)
        {
            *pTime = 0;
            foreach (List<double[]> l in Logs(pWorld)) *pTime = Math.Max(*pTime, l[l.Count - 1][0]);
            return 0;
        }

        public static int ROBOTWORLD_GetPlaybackSamplingInterval(void* pWorld, double* pInterval)
        {
            *pInterval = 0;
            foreach (List<double[]> l in Logs(pWorld)) *pInterval = l.Count > 1 ? l[1][0] - l[0][0] : 0;
            return 0;
        }

        public static int ROBOTWORLD_GetPlaybackSamplingDataLength(void* pWorld, double* pLength)
        {
            *pLength = 0;
            foreach (List<double[]> l in Logs(pWorld)) *pLength = Math.Max(*pLength, l.Count);
            return 0;
        }

        /// <summary>Sets every robot with a log to its last sample at or before the time.</summary>
        public static int ROBOTWORLD_TransformToTime(void* pWorld, double lfTime)
        {
            World w = W(pWorld);
            if (w == null) return -1;
            foreach (IntPtr h in w.Objects)
            {
                Obj o = s_Objs[h];
                if (o.Log == null) continue;
                double[] pSample = o.Log[0];
                foreach (double[] s in o.Log)
                {
                    if (s[0] > lfTime) break;
                    pSample = s;
                }
                for (int i = 1; i < pSample.Length; i++)
                {
                    if (o.Joints[i - 1] != pSample[i]) w.SameAsPrev = false;
                    o.Joints[i - 1] = pSample[i];
                }
            }
            return 0;
        }

        public static int ROBOTOBJECT_SetJointValueMulti(void* pObject, int nJoints, double* pValues)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            for (int i = 0; i < nJoints && i < o.Joints.Length; i++)
            {
                if (o.Joints[i] != pValues[i]) Changed(o);
                o.Joints[i] = pValues[i];
            }
            return 0;
        }

        // ---- objects ----

        public static int ROBOTOBJECT_GetObjectType(void* pObject)
        {
            Obj o = O(pObject);
            return o == null ? -1 : o.Type;
        }

        /// <summary>Robots have no size of their own.</summary>
        public static int ROBOTOBJECT_HasProperty(void* pObject, int nProperty)
        {
            Obj o = O(pObject);
            if (o == null) return 0;
            return (nProperty >= PROP_NAME && nProperty <= PROP_ROTATION) || (nProperty == PROP_EXTENT && o.Type != 0) ? 1 : 0;
        }

        public static int ROBOTOBJECT_SetProperty(void* pObject, int nProperty, void* pValue)
        {
            Obj o = O(pObject);
            if (o == null || pValue == null || ROBOTOBJECT_HasProperty(pObject, nProperty) == 0) return -1;
            if (nProperty == PROP_NAME)
            {
                string strName = new string((char*)pValue);
                if (strName.Length >= NAME_CHARS) strName = strName.Substring(0, NAME_CHARS - 1);
                Marshal.Copy((strName + new string('\0', NAME_CHARS - strName.Length)).ToCharArray(), 0, (IntPtr)pObject, NAME_CHARS);
            }
            else
            {
                Buffer.MemoryCopy(pValue, Vec(pObject, nProperty), 24, 24);
            }
            Changed(o);
            return 0;
        }

        /// <summary>The value points into the object and stays valid while the object exists.</summary>
        public static int ROBOTOBJECT_GetProperty(void* pObject, int nProperty, void* ppValue)
        {
            if (ROBOTOBJECT_HasProperty(pObject, nProperty) == 0) return -1;
            *(void**)ppValue = nProperty == PROP_NAME ? pObject : Vec(pObject, nProperty);
            return 0;
        }

        public static int ROBOTOBJECT_SetParentObject(void* pObject, void* pParent)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            o.Parent = (IntPtr)pParent;
            Changed(o);
            return 0;
        }

        public static int ROBOTOBJECT_GetParentObject(void* pObject, void* ppParent)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            *(void**)ppParent = (void*)o.Parent;
            return 0;
        }

        /// <summary>A clone is a copy of a layout object that belongs to no world until pasted.</summary>
        public static int ROBOTOBJECT_CloneLayoutObject(void* pObject, void* ppClone)
        {
            Obj o = O(pObject);
            if (o == null || o.Type == 0) return -1;
            IntPtr h = Alloc(BLOCK);
            Buffer.MemoryCopy(pObject, (void*)h, BLOCK, BLOCK);
            s_Objs[h] = new Obj { Type = o.Type, Number = o.Number, Margins = new Dictionary<int, uint>(o.Margins) };
            *(void**)ppClone = (void*)h;
            return 0;
        }

        public static void ROBOTOBJECT_RemoveCloneObject(void* pObject)
        {
            Obj o = O(pObject);
            if (o != null && o.World == IntPtr.Zero) Free((IntPtr)pObject);
        }

        public static int ROBOTOBJECT_SetCollisionMargin(void* pObject, int nStructureType, uint unMargin)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            o.Margins[nStructureType] = unMargin;
            Changed(o);
            return 0;
        }

        public static int ROBOTOBJECT_GetCollisionMargin(void* pObject, int nStructureType, uint* pMargin)
        {
            Obj o = O(pObject);
            uint m;
            if (o == null) return -1;
            *pMargin = o.Margins.TryGetValue(nStructureType, out m) ? m : 0;
            return 0;
        }

        public static int ROBOTOBJECT_IsObjectCollided(void* pObject)
        {
            Obj o = O(pObject);
            return (o != null && o.Collided) ? 1 : 0;
        }

        // ---- robots ----

        public static int ROBOTOBJECT_SetRobotNumber(void* pObject, uint unNumber)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            o.RobotNumber = unNumber;
            return 0;
        }

        public static int ROBOTOBJECT_GetRobotNumber(void* pObject, uint* pNumber)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            *pNumber = o.RobotNumber;
            return 0;
        }

        public static int ROBOTOBJECT_SetRobotMnpInfo(void* pObject, char* pModel, char* pName, char* pSerial, int nType, bool bST, int nMount)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            o.Model = pModel == null ? null : new string(pModel);
            o.MnpName = pName == null ? null : new string(pName);
            o.Serial = pSerial == null ? null : new string(pSerial);
            o.MnpType = nType;
            o.ST = bST;
            o.Mount = nMount;
            Changed(o);
            return 0;
        }

        /// <summary>The strings stay valid until the next call for the same object.</summary>
        public static int ROBOTOBJECT_GetRobotMnpInfo(void* pObject, void* ppModel, void* ppName, void* ppSerial, int* pType, bool* pST, int* pMount)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            if (o.Strings != IntPtr.Zero) Marshal.FreeHGlobal(o.Strings);
            o.Strings = Marshal.StringToHGlobalUni((o.Model ?? "") + "\0" + (o.MnpName ?? "") + "\0" + (o.Serial ?? "") + "\0");
            char* p = (char*)o.Strings;
            *(char**)ppModel = p;
            *(char**)ppName = p + (o.Model ?? "").Length + 1;
            *(char**)ppSerial = p + (o.Model ?? "").Length + (o.MnpName ?? "").Length + 2;
            *pType = o.MnpType;
            *pST = o.ST;
            *pMount = o.Mount;
            return 0;
        }

        /// <summary>One setting (a local, tool, box or plane of the robot): defined flag and six values.</summary>
        public static int ROBOTOBJECT_SetSettingInfo(void* pObject, int nKind, int nNumber, bool bDefined, double v1, double v2, double v3, double v4, double v5, double v6)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            o.Settings[((long)nKind << 32) | (uint)nNumber] = new double[] { bDefined ? 1 : 0, v1, v2, v3, v4, v5, v6 };
            Changed(o);
            return 0;
        }

        // ---- point files ----

        public static int ROBOTOBJECT_SetPointFileSettingInfo(void* pObject, int nIndex, char* pFilename)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            string strFile = new string(pFilename);
            if (!o.PointFiles.Contains(strFile)) o.PointFiles.Add(strFile);
            return 0;
        }

        public static int ROBOTOBJECT_RemovePointFileSettingInfo(void* pObject, char* pFilename)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            int n = ROBOTOBJECT_GetPointFileMapNumberbyFilename(pObject, pFilename);
            if (n < 0) return -1;
            ROBOTOBJECT_RemovePointSettingInfoAll(pObject, n);
            o.PointFiles[n] = null;
            return 0;
        }

        public static int ROBOTOBJECT_RemovePointFileSettingInfoAll(void* pObject)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            foreach (IntPtr p in o.Points.Values) Marshal.FreeHGlobal(p);
            o.Points.Clear();
            o.PointFiles.Clear();
            return 0;
        }

        /// <summary>Files keep their map number when others are removed; the count covers the files left.</summary>
        public static int ROBOTOBJECT_GetPointFileSettingInfoCount(void* pObject)
        {
            Obj o = O(pObject);
            return o == null ? 0 : o.PointFiles.FindAll(f => f != null).Count;
        }

        /// <summary>The name of the nIndex-th file left; valid until the object's next call.</summary>
        public static char* ROBOTOBJECT_GetPointFilename(void* pObject, int nIndex)
        {
            Obj o = O(pObject);
            List<string> pFiles = o == null ? null : o.PointFiles.FindAll(f => f != null);
            if (pFiles == null || nIndex < 0 || nIndex >= pFiles.Count) return null;
            if (o.Strings != IntPtr.Zero) Marshal.FreeHGlobal(o.Strings);
            o.Strings = Marshal.StringToHGlobalUni(pFiles[nIndex]);
            return (char*)o.Strings;
        }

        public static int ROBOTOBJECT_GetPointFileMapNumberbyFilename(void* pObject, char* pFilename)
        {
            Obj o = O(pObject);
            return o == null ? -1 : o.PointFiles.IndexOf(new string(pFilename));
        }

        /// <summary>Copies one point record; its number is read at offset 128.</summary>
        public static int ROBOTOBJECT_SetPointSettingInfo(void* pObject, int nFileNo, void* pPoint)
        {
            Obj o = O(pObject);
            if (o == null || pPoint == null) return -1;
            long key = ((long)nFileNo << 32) | *(uint*)((byte*)pPoint + 128);
            IntPtr p;
            if (!o.Points.TryGetValue(key, out p)) o.Points[key] = p = Alloc(POINT_RECORD);
            Buffer.MemoryCopy(pPoint, (void*)p, POINT_RECORD, POINT_RECORD);
            Changed(o);
            return 0;
        }

        public static void* ROBOTOBJECT_GetPointSettingInfo(void* pObject, int nFileNo, int nPointNo)
        {
            Obj o = O(pObject);
            IntPtr p;
            return (o != null && o.Points.TryGetValue(((long)nFileNo << 32) | (uint)nPointNo, out p)) ? (void*)p : null;
        }

        public static int ROBOTOBJECT_SetPointSettingInfoVisible(void* pObject, int nFileNo, int nPointNo, bool bVisible)
        {
            byte* p = (byte*)ROBOTOBJECT_GetPointSettingInfo(pObject, nFileNo, nPointNo);
            if (p == null) return -1;
            p[5] = (byte)(bVisible ? 1 : 0);
            Changed(O(pObject));
            return 0;
        }

        public static int ROBOTOBJECT_RemovePointSettingInfoAll(void* pObject, int nFileNo)
        {
            Obj o = O(pObject);
            if (o == null) return -1;
            foreach (long key in new List<long>(o.Points.Keys))
            {
                if ((key >> 32) == nFileNo)
                {
                    Marshal.FreeHGlobal(o.Points[key]);
                    o.Points.Remove(key);
                }
            }
            Changed(o);
            return 0;
        }

        // ---- CAD loaders ----

        /// <summary>Model loaders hold no model here; destroying one frees its handle.</summary>
        public static int CADLOADER_DestroyCAD(void* pLoader)
        {
            if (pLoader == null) return -1;
            Marshal.FreeHGlobal((IntPtr)pLoader);
            return 0;
        }

        public static int CADLOADER_DestroyRobot(void* pLoader) { return CADLOADER_DestroyCAD(pLoader); }
    }
}
