using System;
using System.IO;
using System.Text;

using WBPROXYLib;

namespace SimulatorLib
{
    /// <summary>
    /// The calls into the controller proxy (IWBPController14 members of WBPControllerClass).
    /// Each one runs under the proxy mutex. Records that the controller hands back as byte
    /// arrays are read in field order with a BinaryReader.
    /// </summary>
    public partial class WBPWrapperClass
    {
        #region Internal Functions (Proxy)

        private int CallProxy(Func<int> pCall)
        {
            try
            {
                LockThread();
                return pCall();
            }
            finally
            {
                UnlockThread();
            }
        }

        /// <summary>
        /// Attaches the handlers of WBPWrapperClass.Internal.cs to the proxy's events once. Until then
        /// every handler drops what it receives.
        /// </summary>
        private void InitEventHandlers()
        {
            if (m_bEventHdlInit)
            {
                return;
            }
            m_pAsyncCmdDoneEvent = new System.Threading.AutoResetEvent(false);
            m_pWBPController.DisplayEvent += new _IWBPControllerEvents_DisplayEventEventHandler(DisplayEvent);
            m_pWBPController.TaskEvent += new _IWBPControllerEvents_TaskEventEventHandler(TaskEvent);
            m_pWBPController.SystemEvent += new _IWBPControllerEvents_SystemEventEventHandler(SystemEvent);
            m_pWBPController.RobotEvent += new _IWBPControllerEvents_RobotEventEventHandler(RobotEvent);
            m_pWBPController.SPELComEvent += new _IWBPControllerEvents_SPELComEventEventHandler(SpelComEvent);
            m_pWBPController.EndAsyncCmdEvent += new _IWBPControllerEvents_EndAsyncCmdEventEventHandler(EndAsyncCmdEvent);
            m_pWBPController.EndAsyncMotCmdEvent += new _IWBPControllerEvents_EndAsyncMotCmdEventEventHandler(EndAsyncMotCmdEvent);
            m_pWBPController.GUIBEvent += new _IWBPControllerEvents_GUIBEventEventHandler(GUIBEvent);
            m_pWBPController.GUIBTaskEvent += new _IWBPControllerEvents_GUIBTaskEventEventHandler(GUIBTaskEvent);
            m_pWBPController.SimulatorEvent += new _IWBPControllerEvents_SimulatorEventEventHandler(SimulatorEvent);
            m_bEventHdlInit = true;
        }

        private int Connect(int RcType, string Address, int PortNo)
        {
            string strName = null;
            string strMac = null;

            int iRet = CallProxy(() => m_pWBPController.SpelConnectETH2(Address, DEF_CONNECT_WAIT_TIME, 0, 511, PortNo, ref strName, ref strMac));
            if (iRet == SLE_SUCCESS)
            {
                SetRcType(RcType);
                SetConnected(true);
                InitEventHandlers();
            }
            return iRet;
        }

        private int GetControllerVer(ref string Version)
        {
            string strVal = null;
            int iRet = CallProxy(() => m_pWBPController.SpelGetControllerVer(out strVal));
            Version = strVal;
            return iRet;
        }

        private int GetMinimumSimulatorVer(ref string Version)
        {
            string strVal = null;
            int iRet = CallProxy(() => m_pWBPController.SpelGetMinimumSimulatorVer(out strVal));
            Version = strVal;
            return iRet;
        }

        private int GetSerialNo(ref string SerialNo)
        {
            string strVal = null;
            int iRet = CallProxy(() => m_pWBPController.SpelGetSerialNo(out strVal));
            SerialNo = strVal;
            return iRet;
        }

        // 制御フラグ（[2] ドライラン, [12] 干渉検出）
        private int GetController(ref int[] CtrlInfo)
        {
            object pFlags = null;
            int iRet = CallProxy(() => m_pWBPController.SpelGetController6(ref pFlags));
            CopyFlags(iRet, pFlags, CtrlInfo);
            return iRet;
        }

        private int SimGetController(string CfPath, ref int[] CtrlInfo)
        {
            object pFlags = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetController(CfPath, out pFlags));
            CopyFlags(iRet, pFlags, CtrlInfo);
            return iRet;
        }

        private static void CopyFlags(int iRet, object pFlags, int[] CtrlInfo)
        {
            if (iRet == SLE_SUCCESS && pFlags != null)
            {
                int[] iFlags = (int[])pFlags;
                Array.Copy(iFlags, CtrlInfo, Math.Min(iFlags.Length, CtrlInfo.Length));
            }
        }

        private int GetMnpNum(ref int MnpNum)
        {
            int iVal = 0;
            int iRet = CallProxy(() => m_pWBPController.SpelGetMnpNum(out iVal));
            MnpNum = iVal;
            return iRet;
        }

        private int SimGetMnpNum(string CfPath, ref int MnpNum)
        {
            int iVal = 0;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetMnpNum(CfPath, out iVal));
            MnpNum = iVal;
            return iRet;
        }

        private int EnumRobotTypes(ref int ListCount, ref object MnpType)
        {
            object pList = null;
            int iRet = CallProxy(() => m_pWBPController.SpelEnumRobotTypes(1, true, out pList));
            ReadRobotTypes(iRet, pList, ref ListCount, ref MnpType);
            return iRet;
        }

        private int SimEnumRobotTypes(string RomPath, ref int ListCount, ref object MnpType)
        {
            object pList = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimEnumRobotTypes(RomPath, 1, true, out pList));
            ReadRobotTypes(iRet, pList, ref ListCount, ref MnpType);
            return iRet;
        }

        /// <summary>
        /// 42-byte records: the model name in 16 zero-padded ASCII bytes, the type as a short and
        /// the X, Y and Z lengths as doubles.
        /// </summary>
        private static void ReadRobotTypes(int iRet, object pList, ref int ListCount, ref object MnpType)
        {
            if (iRet != SLE_SUCCESS || pList == null)
            {
                return;
            }
            byte[] byList = (byte[])pList;
            BinaryReader pRdr = new BinaryReader(new MemoryStream(byList));
            SimulatorMngClass.MNPTYPE[] pTypes = new SimulatorMngClass.MNPTYPE[byList.Length / 42];
            for (int i = 0; i < pTypes.Length; i++)
            {
                pTypes[i].MnpModelName = Encoding.ASCII.GetString(pRdr.ReadBytes(16)).TrimEnd('\0');
                pTypes[i].MnpType = pRdr.ReadInt16();
                pTypes[i].XLength = pRdr.ReadDouble();
                pTypes[i].YLength = pRdr.ReadDouble();
                pTypes[i].ZLength = pRdr.ReadDouble();
            }
            ListCount = pTypes.Length;
            MnpType = pTypes;
        }

        private int GetManipulator2(int MnpNo, ref object MnpInfo)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelGetManipulator2(MnpNo, out pData));
            ReadManipulator(iRet, pData, ref MnpInfo);
            return iRet;
        }

        private int SimGetManipulator(string SystemPath, int MnpNo, ref object MnpInfo)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetManipulator(SystemPath, MnpNo, out pData));
            ReadManipulator(iRet, pData, ref MnpInfo);
            return iRet;
        }

        // モデル名, ロボット名, シリアル番号, 型, ST有無, 設置方法
        private static void ReadManipulator(int iRet, object pData, ref object MnpInfo)
        {
            if (iRet != SLE_SUCCESS || pData == null)
            {
                return;
            }
            object[] pItems = (object[])pData;
            SimulatorMngClass.MNPINFO pInfo = new SimulatorMngClass.MNPINFO();
            pInfo.MnpModelName = (string)pItems[0];
            pInfo.MnpName = (string)pItems[1];
            pInfo.MnpSirialNo = (string)pItems[2];
            pInfo.MnpType = Convert.ToInt32(pItems[3]);
            pInfo.STExist = Convert.ToBoolean(pItems[4]);
            pInfo.MountType = Convert.ToInt32(pItems[5]);
            MnpInfo = pInfo;
        }

        private int SetManipulator(int MnpNo, object MnpInfo)
        {
            SimulatorMngClass.MNPINFO pInfo = (SimulatorMngClass.MNPINFO)MnpInfo;
            return CallProxy(() => m_pWBPController.SpelSetManipulator(MnpNo, pInfo.MnpModelName, pInfo.MnpName, pInfo.MnpSirialNo, IsDryRun() ? 1 : 0));
        }

        private int UpdateUserManipulatorName(int MnpNo, string MnpName)
        {
            return CallProxy(() => m_pWBPController.SpelUpdateUserManipulatorName(MnpNo, MnpName));
        }

        private int UpdateManipulatorSirialNo(int MnpNo, string MnpSirialNo)
        {
            return CallProxy(() => m_pWBPController.SpelUpdateManipulatorSirialNo(MnpNo, MnpSirialNo));
        }

        private int ImportFile(string FromPath, string ToPath)
        {
            bool bMustRestart = false;
            return CallProxy(() => m_pWBPController.SpelImportFile(FromPath, ToPath, out bMustRestart));
        }

        private int ExportFile(string FromPath, string ToPath)
        {
            return CallProxy(() => m_pWBPController.SpelExportFile(FromPath, ToPath));
        }

        private int MemsyncStart(ref int MemID, ref string MemName)
        {
            int iID = 0;
            string strName = MemName;
            int iRet = CallProxy(() => m_pWBPController.MemsyncStart(strName, 0, out iID, out strName));
            MemID = iID;
            MemName = strName;
            return iRet;
        }

        private int MemsyncExec(int MemID, int Direction)
        {
            return CallProxy(() => m_pWBPController.MemsyncExec(MemID, Direction));
        }

        private int MemsyncStop(int MemID)
        {
            return CallProxy(() => m_pWBPController.MemsyncStop(MemID));
        }

        private int ResetTaktTime()
        {
            return CallProxy(() => m_pWBPController.SpelSimResetTaktTime());
        }

        private int CreateBackupFile(string FilePath, byte[] WbInfo, string[] PrjFiles, string[] PcFiles)
        {
            return CallProxy(() => m_pWBPController.SpelSimCreateBackupFile(FilePath, WbInfo, PrjFiles, PcFiles));
        }

        #endregion

        #region Internal Functions (Robot data)

        /// <summary>
        /// Reads records of an int defined flag and six floats into T (the four setting classes
        /// of SimulatorMngClass, whose fields are Defined and then six floats). No of DATA_ALL
        /// reads every slot.
        /// </summary>
        private static object ReadSettings<T>(object pData) where T : new()
        {
            byte[] byData = (byte[])pData;
            BinaryReader pRdr = new BinaryReader(new MemoryStream(byData));
            System.Reflection.FieldInfo[] pFields = typeof(T).GetFields();
            T[] pResult = new T[byData.Length / 28];
            for (int i = 0; i < pResult.Length; i++)
            {
                object pItem = new T();
                pFields[0].SetValue(pItem, pRdr.ReadInt32() != 0);
                for (int j = 1; j < 7; j++)
                {
                    pFields[j].SetValue(pItem, pRdr.ReadSingle());
                }
                pResult[i] = (T)pItem;
            }
            return pResult;
        }

        private int GetToolValue(int MnpNo, int ToolNo, ref object ToolPrms)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetToolValue(MnpNo, ToolNo, out pData));
            ToolPrms = (iRet == SLE_SUCCESS && pData != null) ? ReadSettings<SimulatorMngClass.TOOLINFODATA>(pData) : null;
            return iRet;
        }

        private int GetLocalValue(int MnpNo, int LocalNo, ref object BasePrms)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetLocalValue(MnpNo, LocalNo, out pData));
            BasePrms = (iRet == SLE_SUCCESS && pData != null) ? ReadSettings<SimulatorMngClass.LOCALINFO>(pData) : null;
            return iRet;
        }

        private int GetBoxValue(int MnpNo, int BoxNo, ref object BoxPrms)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetBoxValue(MnpNo, BoxNo, out pData));
            BoxPrms = (iRet == SLE_SUCCESS && pData != null) ? ReadSettings<SimulatorMngClass.BOXINFO>(pData) : null;
            return iRet;
        }

        private int GetPlaneValue(int MnpNo, int PlaneNo, ref object PlanePrms)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetPlaneValue(MnpNo, PlaneNo, out pData));
            PlanePrms = (iRet == SLE_SUCCESS && pData != null) ? ReadSettings<SimulatorMngClass.PLANEINFO>(pData) : null;
            return iRet;
        }

        private int GetCurrentLocal(int MnpNo, ref int LocalNo)
        {
            int iVal = 0;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetCurrentLocal(MnpNo, out iVal));
            LocalNo = iVal;
            return iRet;
        }

        private int GetCurrentTool(int MnpNo, ref int ToolNo)
        {
            int iVal = 0;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetCurrentTool(MnpNo, out iVal));
            ToolNo = iVal;
            return iRet;
        }

        /// <summary>
        /// Records of an int defined flag, the kind, out-side and visible bytes and a pad byte,
        /// the X and Y divisions as ints, then the four corner poses as StorePoseData reads them.
        /// </summary>
        private int GetPalletInfo(int MnpNo, int PalletNo, ref object PalletInfo)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetPalletValue(MnpNo, PalletNo, out pData));
            if (iRet == SLE_SUCCESS && pData != null)
            {
                BinaryReader pRdr = new BinaryReader(new MemoryStream((byte[])pData));
                int iSize = 16 + 4 * (GetRcType() == RC50 ? 32 : 60);
                SimulatorMngClass.PALLETINFO[] pInfo = new SimulatorMngClass.PALLETINFO[((byte[])pData).Length / iSize];
                SimulatorMngClass.POSEINFO[] pPose = new SimulatorMngClass.POSEINFO[4];
                for (int i = 0; i < pInfo.Length; i++)
                {
                    pInfo[i] = new SimulatorMngClass.PALLETINFO();
                    pInfo[i].Defined = pRdr.ReadInt32() != 0;
                    pInfo[i].Kind = pRdr.ReadByte();
                    pInfo[i].OutSide = pRdr.ReadByte();
                    pInfo[i].Visible = pRdr.ReadByte();
                    pRdr.ReadByte();
                    pInfo[i].DevideX = pRdr.ReadInt32();
                    pInfo[i].DevideY = pRdr.ReadInt32();
                    for (int j = 0; j < 4; j++)
                    {
                        StorePoseData(j, pPose, pRdr);
                    }
                    pInfo[i].LeftDown = pPose[0];
                    pInfo[i].RightDown = pPose[1];
                    pInfo[i].LeftUp = pPose[2];
                    pInfo[i].RightUp = pPose[3];
                }
                PalletInfo = pInfo;
            }
            return iRet;
        }

        private int GetPalletPoint(int MnpNo, int PalletNo, int StartX, int StartY, int PoseNum, ref object PoseInfo)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetPalletPoint(MnpNo, PalletNo, StartX, StartY, PoseNum, out pData));
            if (iRet == SLE_SUCCESS && pData != null)
            {
                BinaryReader pRdr = new BinaryReader(new MemoryStream((byte[])pData));
                SimulatorMngClass.POSEINFO[] pPose = new SimulatorMngClass.POSEINFO[PoseNum];
                for (int i = 0; i < PoseNum; i++)
                {
                    StorePoseData(i, pPose, pRdr);
                }
                PoseInfo = pPose;
            }
            return iRet;
        }

        private int SetPalletInfo(int MnpNo, int PalletNo, byte byVisible)
        {
            return CallProxy(() => m_pWBPController.SpelSimSetPalletValue(MnpNo, PalletNo, byVisible));
        }

        private int SetJointValue(int MnpNo, object JntValue)
        {
            SimulatorMngClass.JOINT pJnt = (SimulatorMngClass.JOINT)JntValue;
            float[] fJoints = new float[] { pJnt.Joint1, pJnt.Joint2, pJnt.Joint3, pJnt.Joint4, pJnt.Joint5, pJnt.Joint6, pJnt.Joint7, pJnt.Joint8, pJnt.Joint9 };
            return CallProxy(() => m_pWBPController.SpelSimSetJointValue(MnpNo, fJoints));
        }

        private int GetCurrPos(int MnpNo, int DispMode, int LocalNo, int ArmNo, int ToolNo, ref double[] PosInfo)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelGetCurrPos(DispMode, LocalNo, out pData));
            if (iRet == SLE_SUCCESS)
            {
                PosInfo = (double[])pData;
            }
            return iRet;
        }

        private int SetCollisionDetected(int MnpNo, int JointNo)
        {
            return CallProxy(() => m_pWBPController.SpelSimSetCollisionDetection(MnpNo, JointNo));
        }

        #endregion

        #region Internal Functions (Command / Playback / State)

        /// <summary>
        /// Sends the command and waits for EndAsyncCmdEvent, which stores the error and reply.
        /// </summary>
        private int ExecSpelCmd(int MnpNo, string SpelCmd, ref string Reply)
        {
            m_bAsyncCmdComplete = false;
            m_strReply = null;
            int iRet = CallProxy(() => m_pWBPController.SpelAsyncCmd(SpelCmd));
            if (iRet == SLE_SUCCESS)
            {
                m_pAsyncCmdDoneEvent.WaitOne();
                iRet = m_iAsyncError;
                Reply = m_strReply;
            }
            return iRet;
        }

        private int AbortSpelCmd()
        {
            return CallProxy(() => m_pWBPController.SpelAbortAsycCmd());
        }

        private int SetPlaybackFile(string FileName)
        {
            return CallProxy(() => m_pWBPController.SpelSimSetPlaybackFile(FileName));
        }

        private int ResetPlaybackFile()
        {
            return CallProxy(() => m_pWBPController.SpelSimResetPlaybackFile());
        }

        private int SetRecordingFlag(bool RecordMode)
        {
            return CallProxy(() => m_pWBPController.SpelSimSetPlaybackRecord(RecordMode ? 1 : 0));
        }

        private int GetRecordingFlag(ref bool RecordMode)
        {
            int iVal = 0;
            int iRet = CallProxy(() => m_pWBPController.SpelSimGetPlaybackRecord(out iVal));
            RecordMode = iVal != 0;
            return iRet;
        }

        /// <summary>
        /// The state block as CController reads it: a uint of valid members, then phase, signals,
        /// operation mode, TP status, motor, power, mcaled and home position as ushorts, the last
        /// error and warning codes, then the error and warning joints as bytes.
        /// </summary>
        private int GetControllerState(ref object CtrlStatus)
        {
            object pData = null;
            int iRet = CallProxy(() => m_pWBPController.SpelGetControllerState(out pData));
            if (iRet == SLE_SUCCESS && pData != null)
            {
                BinaryReader pRdr = new BinaryReader(new MemoryStream((byte[])pData));
                SimulatorMngClass.CTRLSTATUS pStat = new SimulatorMngClass.CTRLSTATUS();
                pStat.ValidMember = pRdr.ReadUInt32();
                pStat.Phase = pRdr.ReadUInt16();
                pStat.Signals = pRdr.ReadUInt16();
                pStat.OprMode = pRdr.ReadUInt16();
                pStat.TpStatus = pRdr.ReadUInt16();
                pStat.MotorStatus = pRdr.ReadUInt16();
                pStat.PowerStatus = pRdr.ReadUInt16();
                pStat.Mcaled = pRdr.ReadUInt16();
                pStat.HomePos = pRdr.ReadUInt16();
                pStat.LastErrCode = pRdr.ReadUInt16();
                pStat.LastWarning = pRdr.ReadUInt16();
                pStat.LastErrJoint = pRdr.ReadByte();
                pStat.LastWarnJoint = pRdr.ReadByte();
                CtrlStatus = pStat;
            }
            return iRet;
        }

        #endregion
    }
}
