/*
 * Holds the private machinery behind the public WBP methods: setters and getters over the
 * connection state fields, adapters that turn proxy records into float arrays, a binary pose
 * record reader, handlers that split the proxy's comma-separated event strings and raise the
 * matching .NET events, and the bring-up and shutdown of a real or virtual controller. Initialize
 * prepares the mounted volume with StartVC, launches the virtual controller with StartVC2 and
 * connects with retries; TerminateVC waits for that process to exit and copies the volume back
 * into the object folder. Each handler that acts on an event first checks m_bEventHdlInit.
 * m_iRcType is shared state: Initialize and Initialize2 set it around simulator file calls, and
 * StorePoseData reads it to pick a record layout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using System.Globalization;

namespace SimulatorLib
{
    public partial class WBPWrapperClass
    {
        #region Internal Functions

        /// <summary>
        /// Gate used by the public WBP methods before they touch the proxy. It returns true only
        /// when the given type is RC50 and the proxy object exists. Most callers pass GetRcType(),
        /// so once m_iRcType is RC_NONE they return their default SLE_CREATE_WIN_PROC and do
        /// nothing.
        /// </summary>
        private bool CheckWBProxyIF(int RcType)
        {
            bool bRet = false;

            if (RcType == RC50)
            {
                if (m_pWBPController != null)
                {
                    bRet = true;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Blocks until this thread owns m_pSpelIFMutex and always reports SLE_SUCCESS. A Mutex
        /// belongs to the thread that acquired it, so the matching UnlockThread must run on the
        /// same thread; Disconnect pairs the two with try/finally so that an exception between them
        /// still releases the mutex.
        /// </summary>
        private int LockThread()
        {
            m_pSpelIFMutex.WaitOne();
            int iRet = SLE_SUCCESS;

            return iRet;
        }

        /// <summary>
        /// ReleaseMutex throws ApplicationException when the calling thread does not own the mutex,
        /// so call this exactly once per LockThread and from the same thread.
        /// </summary>
        private void UnlockThread()
        {
            m_pSpelIFMutex.ReleaseMutex();
        }

        #endregion

        #region Internal Functions (set)

        /// <summary>
        /// Written from element 2 of the controller state array during Initialize; the constructor
        /// starts it true. IsDryRun gates the set operations on a real controller.
        /// </summary>
        private void SetDryRunMode(bool bVal)
        {
            m_bDryRun = bVal;
        }

        /// <summary>
        /// Cleared by Disconnect, by the system disconnected event and by the shutdown event;
        /// WBPGetDryrun answers SLE_DISCONNECT while it is false.
        /// </summary>
        private void SetConnected(bool bVal)
        {
            m_bConnected = bVal;
        }

        /// <summary>
        /// Set true by the simulator reset event; the constructor starts it false.
        /// </summary>
        private void SetResetVC(bool bVal)
        {
            m_bResetVC = bVal;
        }

        /// <summary>
        /// The stored type picks the pose record layout in StorePoseData and feeds CheckWBProxyIF,
        /// so a temporary setting made around simulator calls must be put back to RC_NONE
        /// afterwards.
        /// </summary>
        private void SetRcType(int iVal)
        {
            m_iRcType = iVal;
        }

        /// <summary>
        /// Holds a CONNECTTYPE value. VC50 equals CONNECTTYPE_VC, so tests against VC50 mean the
        /// virtual controller. WBPInit stores the type only after Initialize succeeds.
        /// </summary>
        private void SetControllerType(int iVal)
        {
            m_iControllerType = iVal;
        }

        /// <summary>
        /// RobotEvent drops every robot event while this count is zero or less, and GetBackupInfo
        /// writes it into the backup header.
        /// </summary>
        private void SetManipulatorNum(int iVal)
        {
            m_iMnpNum = iVal;
        }

        /// <summary>
        /// Written into the backup header right after the manipulator count; the constructor sets
        /// MNP_NO.
        /// </summary>
        private void SetCurrMnp(int iVal)
        {
            m_iCurrMnpNo = iVal;
        }

        /// <summary>
        /// Initialize stores "0" instead of an empty serial. The serial also names the SO50_ object
        /// folder and the registry data written by SetRegInfo, and goes into the backup header.
        /// </summary>
        private void SetCtlSerialNo(string strVal)
        {
            m_strSerialNo = strVal;
        }

        /// <summary>
        /// Compared against LATEST_SUPPORTED_VER by CheckVersion and written, padded to 16
        /// characters, into the backup header.
        /// </summary>
        private void SetCtlVersion(string strVal)
        {
            m_strControllerVer = strVal;
        }

        #endregion

        #region Internal Functions (get)

        /// <summary>
        /// For a real controller, WBPSetManipulator, WBPSetJointValue and the manipulator name and
        /// serial updates proceed only while this is true.
        /// </summary>
        private bool IsDryRun()
        {
            bool bRet = m_bDryRun;

            return bRet;
        }

        /// <summary>
        /// WBPGetDryrun checks this before answering from the stored dry-run flag.
        /// </summary>
        private bool IsConnected()
        {
            bool bRet = m_bConnected;

            return bRet;
        }

        /// <summary>
        /// True once a simulator reset event has arrived; the constructor is the only place that
        /// sets it false.
        /// </summary>
        private bool IsResetVC()
        {
            bool bRet = m_bResetVC;

            return bRet;
        }

        private int GetRcType()
        {
            int iRet = m_iRcType;

            return iRet;
        }

        /// <summary>
        /// TerminateVC returns at once unless this is VC50, so WBPDisconnect must clear the
        /// controller type only after TerminateVC has run.
        /// </summary>
        private int GetControllerType()
        {
            int iRet = m_iControllerType;

            return iRet;
        }

        private int GetManipulatorNum()
        {
            int iRet = m_iMnpNum;

            return iRet;
        }

        private int GetCurrMnp()
        {
            int iRet = m_iCurrMnpNo;

            return iRet;
        }

        private string GetCtlSerialNo()
        {
            string strRet = m_strSerialNo;

            return strRet;
        }

        private string GetCtlVersion()
        {
            string strRet = m_strControllerVer;

            return strRet;
        }

        #endregion

        #region Internal Functions (Data)

        /// <summary>
        /// Builds the list WBPEnumRobotTypes returns from the cached m_pMnpType. An entry qualifies
        /// when MnpTypeID is 0 or equals its MnpType and its model name has a matching .epr file;
        /// it is emitted once per series directory holding that file, with Series taken from the
        /// directory. Example: MnpTypeID 3 and a model whose .epr sits in two series folders gives
        /// two records differing only in Series.
        /// </summary>
        private int CheckRobotType(int MnpTypeID, ref int ListCount, ref object MnpType)
        {
            int i, j, iCount;
            SimulatorMngClass.MNPTYPE[] pMnpType = null;
            SimulatorMngClass.MNPTYPE[] pResult = null;
            EPRINFO[] EprInfo = null;

            iCount = 0;
            // m_pMnpType is typed object; the cast yields null while nothing is cached and throws
            // InvalidCastException if it holds anything but a MNPTYPE array.
            pMnpType = (SimulatorMngClass.MNPTYPE[])m_pMnpType;

            // The EPR folder tree is scanned on every call. Directory.GetDirectories throws when
            // the EPR folder is absent under the common files path, so this can throw instead of
            // giving an empty list.
            GetEprFiles(out EprInfo);

            if (EprInfo != null && pMnpType != null)
            {
                for (i = 0; i < pMnpType.Length; i++)
                {
                    // A type ID of 0 matches every entry; any other value keeps only entries of
                    // that type.
                    if (MnpTypeID != 0 && MnpTypeID != pMnpType[i].MnpType)
                    {
                        continue;
                    }

                    for (j = 0; j < EprInfo.Length; j++)
                    {
                        if (CheckModelName(pMnpType[i].MnpModelName, EprInfo[j].EprFileName) == true)
                        {
                            // pResult starts null and Array.Resize creates it on the first match,
                            // growing it by one per match; with no match MnpType comes back null
                            // and ListCount 0.
                            Array.Resize(ref pResult, iCount + 1);
                            pResult[iCount].Series = EprInfo[j].Series;
                            pResult[iCount].MnpModelName = pMnpType[i].MnpModelName;
                            pResult[iCount].MnpType = pMnpType[i].MnpType;
                            pResult[iCount].XLength = pMnpType[i].XLength;
                            pResult[iCount].YLength = pMnpType[i].YLength;
                            pResult[iCount].ZLength = pMnpType[i].ZLength;
                            iCount++;
                        }
                    }
                }
            }

            ListCount = iCount;
            MnpType = pResult;

            // Success is reported for an empty result as well.
            return SLE_SUCCESS;
        }

        /// <summary>
        /// Adapts the object-returning GetToolValue overload for one tool: it reads the first
        /// TOOLINFODATA element and copies X, Y, Z, U, V, W into a new six-element array. When the
        /// inner call fails or yields null, Defined and ToolPrms keep the caller's values; an
        /// undefined tool returns an all-zero array. WBPGetAllToolValue uses the inner overload
        /// with DATA_ALL instead.
        /// </summary>
        private int GetToolValue(int MnpNo, int ToolNo, ref bool Defined, ref float[] ToolPrms)
        {
            SimulatorMngClass.TOOLINFODATA pInfo = null;
            object pData = null;

            int iRet = GetToolValue(MnpNo, ToolNo, ref pData);
            if (iRet == SLE_SUCCESS && pData != null)
            {
                // Only element 0 of the returned array is used for a single-item request.
                pInfo = ((SimulatorMngClass.TOOLINFODATA[])pData)[0];
                Defined = pInfo.Defined;
                ToolPrms = new float[6];
                if (Defined == true)
                {
                    ToolPrms[0] = pInfo.DataX;
                    ToolPrms[1] = pInfo.DataY;
                    ToolPrms[2] = pInfo.DataZ;
                    ToolPrms[3] = pInfo.DataU;
                    ToolPrms[4] = pInfo.DataV;
                    ToolPrms[5] = pInfo.DataW;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Same pattern as the tool adapter for a local coordinate system: first LOCALINFO element,
        /// six floats in X, Y, Z, U, V, W order, zeros when undefined, and outputs untouched when
        /// the inner call fails or returns null.
        /// </summary>
        private int GetLocalValue(int MnpNo, int LocalNo, ref bool Defined, ref float[] BasePrms)
        {
            SimulatorMngClass.LOCALINFO pInfo = null;
            object pData = null;

            int iRet = GetLocalValue(MnpNo, LocalNo, ref pData);
            if (iRet == SLE_SUCCESS && pData != null)
            {
                pInfo = ((SimulatorMngClass.LOCALINFO[])pData)[0];
                Defined = pInfo.Defined;
                BasePrms = new float[6];
                if (Defined == true)
                {
                    BasePrms[0] = pInfo.DataX;
                    BasePrms[1] = pInfo.DataY;
                    BasePrms[2] = pInfo.DataZ;
                    BasePrms[3] = pInfo.DataU;
                    BasePrms[4] = pInfo.DataV;
                    BasePrms[5] = pInfo.DataW;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Same pattern for a box, split into two three-element arrays: MinLimPrms gets MinLimX/Y/Z
        /// and MaxLimPrms gets MaxLimX/Y/Z. On success both arrays are replaced even when the box
        /// is undefined, and then stay zero.
        /// </summary>
        private int GetBoxValue(int MnpNo, int BoxNo, ref bool Defined, ref float[] MinLimPrms, ref float[] MaxLimPrms)
        {
            SimulatorMngClass.BOXINFO pInfo = null;
            object pData = null;

            int iRet = GetBoxValue(MnpNo, BoxNo, ref pData);
            if (iRet == SLE_SUCCESS && pData != null)
            {
                pInfo = ((SimulatorMngClass.BOXINFO[])pData)[0];
                Defined = pInfo.Defined;
                MinLimPrms = new float[3];
                MaxLimPrms = new float[3];
                if (Defined == true)
                {
                    MinLimPrms[0] = pInfo.MinLimX;
                    MinLimPrms[1] = pInfo.MinLimY;
                    MinLimPrms[2] = pInfo.MinLimZ;
                    MaxLimPrms[0] = pInfo.MaxLimX;
                    MaxLimPrms[1] = pInfo.MaxLimY;
                    MaxLimPrms[2] = pInfo.MaxLimZ;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Same pattern for a plane, with six floats in X, Y, Z, U, V, W order and zeros when
        /// undefined.
        /// </summary>
        private int GetPlaneValue(int MnpNo, int PlaneNo, ref bool Defined, ref float[] PlanePrms)
        {
            SimulatorMngClass.PLANEINFO pInfo = null;
            object pData = null;

            int iRet = GetPlaneValue(MnpNo, PlaneNo, ref pData);
            if (iRet == SLE_SUCCESS && pData != null)
            {
                pInfo = ((SimulatorMngClass.PLANEINFO[])pData)[0];
                Defined = pInfo.Defined;
                PlanePrms = new float[6];
                if (Defined == true)
                {
                    PlanePrms[0] = pInfo.DataX;
                    PlanePrms[1] = pInfo.DataY;
                    PlanePrms[2] = pInfo.DataZ;
                    PlanePrms[3] = pInfo.DataU;
                    PlanePrms[4] = pInfo.DataV;
                    PlanePrms[5] = pInfo.DataW;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Reads one pose record from the current position of BinRdr into element PoseNo. The read
        /// order is the record layout, so reordering shifts every later field. For RC50 a record is
        /// six floats, four flag bytes and two Int16 values (32 bytes); otherwise it adds three
        /// floats, four flag bytes, two angle floats and a UInt32 (60 bytes). BinaryReader reads
        /// little-endian, and the reader ends at the next record.
        /// </summary>
        private void StorePoseData(int PoseNo, object PoseData, BinaryReader BinRdr)
        {
            // PoseData must be a POSEINFO array with more than PoseNo elements, or the cast or the
            // index throws.
            SimulatorMngClass.POSEINFO[] pPose = (SimulatorMngClass.POSEINFO[])PoseData;

            pPose[PoseNo].DataX = BinRdr.ReadSingle();
            pPose[PoseNo].DataY = BinRdr.ReadSingle();
            pPose[PoseNo].DataZ = BinRdr.ReadSingle();
            pPose[PoseNo].DataU = BinRdr.ReadSingle();
            pPose[PoseNo].DataV = BinRdr.ReadSingle();
            pPose[PoseNo].DataW = BinRdr.ReadSingle();
            // The RC50 test appears twice because the extra fields sit in two places: three floats
            // after the six shared ones, and the extra flags and angles between the shared flags
            // and the trailing Int16 values.
            if (GetRcType() != RC50)
            {
                pPose[PoseNo].DataR = BinRdr.ReadSingle();
                pPose[PoseNo].DataS = BinRdr.ReadSingle();
                pPose[PoseNo].DataT = BinRdr.ReadSingle();
            }
            pPose[PoseNo].Flag1 = BinRdr.ReadByte();
            pPose[PoseNo].Flag2 = BinRdr.ReadByte();
            pPose[PoseNo].Flag3 = BinRdr.ReadByte();
            pPose[PoseNo].Flag4 = BinRdr.ReadByte();
            if (GetRcType() != RC50)
            {
                pPose[PoseNo].Flag5 = BinRdr.ReadByte();
                pPose[PoseNo].Flag6 = BinRdr.ReadByte();
                pPose[PoseNo].Flag7 = BinRdr.ReadByte();
                pPose[PoseNo].Flag8 = BinRdr.ReadByte();
                pPose[PoseNo].Angle1 = BinRdr.ReadSingle();
                pPose[PoseNo].Angle2 = BinRdr.ReadSingle();
                pPose[PoseNo].Undefined = BinRdr.ReadUInt32();
            }
            pPose[PoseNo].Coord = BinRdr.ReadInt16();
            pPose[PoseNo].Info = BinRdr.ReadInt16();
        }

        #endregion

        #region Event Handler

        private void DisplayEvent(int eventID, int taskID, string Params)
        {
        }

        /// <summary>
        /// Dispatches a task event by eventID and raises the matching WBPTask event. Params is
        /// split on commas with empty fields kept, and each field is read only when present, so a
        /// short string leaves names null and numbers zero. Running reads name, start time and
        /// type; breakpoint and halt read the position fields; error and warning read position then
        /// error fields; pause, stepping, walking and waiting read only the name. Unknown IDs are
        /// ignored.
        /// </summary>
        private void TaskEvent(int eventID, int taskID, string Params)
        {
            string[] strItems = null;
            string strTaskName = null;
            string strFuncName = null;
            string strProgName = null;
            string strStartTime = null;
            string strTaskType = null;
            int iProgLine = 0;
            int iErrCode = 0;
            int iErrRobotNo = 0;
            int iErrJointNo = 0;
            char[] cSeparator = new char[1] { ',' };

            // The constructor sets m_bEventHdlInit false, and events are dropped until it becomes
            // true.
            if (!m_bEventHdlInit)
            {
                return;
            }

            switch (eventID)
            {
                case TASK_EVENT_RUNNING:
                    // Example: "main,t1,n" raises running with name main, start time t1 and type
                    // n; "main,,n" gives an empty start time rather than null, since Split keeps
                    // empty fields.
                    strItems = Params.Split(cSeparator);
                    if (0 < strItems.Length)
                    {
                        strTaskName = strItems[0];
                    }
                    if (1 < strItems.Length)
                    {
                        strStartTime = strItems[1];
                    }
                    if (2 < strItems.Length)
                    {
                        strTaskType = strItems[2];
                    }
                    WBPTaskRunningEvent?.Invoke(taskID, strTaskName, strStartTime, strTaskType);
                    break;

                // Aborted and finished carry only the task ID; Params is not read.
                case TASK_EVENT_ABORTED:
                    WBPTaskAbortedEvent?.Invoke(taskID);
                    break;

                case TASK_EVENT_FINISHED:
                    WBPTaskFinishedEvent?.Invoke(taskID);
                    break;

                case TASK_EVENT_BREAKPOINT:
                    strItems = Params.Split(cSeparator);
                    // Field 3 is the program line; a non-numeric value there makes int.Parse throw
                    // out of this handler.
                    ParseTaskPosition(strItems, ref strTaskName, ref strFuncName, ref strProgName, ref iProgLine);
                    WBPTaskBreakpointEvent?.Invoke(taskID, strTaskName, strFuncName, strProgName, iProgLine);
                    break;

                case TASK_EVENT_HALT:
                    strItems = Params.Split(cSeparator);
                    ParseTaskPosition(strItems, ref strTaskName, ref strFuncName, ref strProgName, ref iProgLine);
                    WBPTaskHaltEvent?.Invoke(taskID, strTaskName, strFuncName, strProgName, iProgLine);
                    break;

                case TASK_EVENT_PAUSE:
                    strItems = Params.Split(cSeparator);
                    if (0 < strItems.Length)
                    {
                        strTaskName = strItems[0];
                    }
                    WBPTaskPauseEvent?.Invoke(taskID, strTaskName);
                    break;

                case TASK_EVENT_STEPPING:
                    strItems = Params.Split(cSeparator);
                    if (0 < strItems.Length)
                    {
                        strTaskName = strItems[0];
                    }
                    WBPTaskSteppingEvent?.Invoke(taskID, strTaskName);
                    break;

                case TASK_EVENT_WALKING:
                    strItems = Params.Split(cSeparator);
                    if (0 < strItems.Length)
                    {
                        strTaskName = strItems[0];
                    }
                    WBPTaskWalkingEvent?.Invoke(taskID, strTaskName);
                    break;

                case TASK_EVENT_ERROR:
                    strItems = Params.Split(cSeparator);
                    ParseTaskPosition(strItems, ref strTaskName, ref strFuncName, ref strProgName, ref iProgLine);
                    ParseTaskError(strItems, ref iErrCode, ref iErrRobotNo, ref iErrJointNo);
                    WBPTaskErrorEvent?.Invoke(taskID, strTaskName, strFuncName, strProgName, iProgLine, iErrCode, iErrRobotNo, iErrJointNo);
                    break;

                case TASK_EVENT_WAITING:
                    strItems = Params.Split(cSeparator);
                    if (0 < strItems.Length)
                    {
                        strTaskName = strItems[0];
                    }
                    WBPTaskWaitingEvent?.Invoke(taskID, strTaskName);
                    break;

                case TASK_EVENT_WARNING:
                    strItems = Params.Split(cSeparator);
                    ParseTaskPosition(strItems, ref strTaskName, ref strFuncName, ref strProgName, ref iProgLine);
                    ParseTaskError(strItems, ref iErrCode, ref iErrRobotNo, ref iErrJointNo);
                    WBPTaskWarningEvent?.Invoke(taskID, strTaskName, strFuncName, strProgName, iProgLine, iErrCode, iErrRobotNo, iErrJointNo);
                    break;

                default:
                    break;
            }
        }

        // タスク名, 関数名, プログラム名, 行番号
        private void ParseTaskPosition(string[] strItems, ref string TaskName, ref string FuncName, ref string ProgName, ref int ProgLine)
        {
            // Fills only the outputs whose field exists and leaves the rest at the caller's
            // values: for "main,f1" TaskName and FuncName are set while ProgName and ProgLine stay
            // as passed.
            if (0 < strItems.Length)
            {
                TaskName = strItems[0];
            }
            if (1 < strItems.Length)
            {
                FuncName = strItems[1];
            }
            if (2 < strItems.Length)
            {
                ProgName = strItems[2];
            }
            if (3 < strItems.Length)
            {
                // int.Parse uses the current culture and throws FormatException on an empty or
                // non-numeric field.
                ProgLine = int.Parse(strItems[3]);
            }
        }

        // エラー番号, ロボット番号, 関節番号
        private void ParseTaskError(string[] strItems, ref int ErrCode, ref int ErrRobotNo, ref int ErrJointNo)
        {
            // Field 4 is the error code; when it is missing or 0, fields 5 and 6 are skipped and
            // robot and joint stay at the caller's 0.
            if (4 < strItems.Length)
            {
                ErrCode = int.Parse(strItems[4]);
            }
            if (ErrCode != 0)
            {
                if (5 < strItems.Length)
                {
                    ErrRobotNo = int.Parse(strItems[5]);
                }
                if (6 < strItems.Length)
                {
                    ErrJointNo = int.Parse(strItems[6]);
                }
            }
        }

        /// <summary>
        /// Dispatches controller-wide events. ESTOP, phase, operation mode, project and file events
        /// use Params whole; safeguard, error and warning split it; the disconnected event only
        /// clears the connected flag and raises nothing. Forced low power and speed factor are
        /// forwarded for any RC type here, unlike the robot-level versions in RobotEvent.
        /// </summary>
        private void SystemEvent(int eventID, string Params)
        {
            bool[] bSafeguard = null;
            bool bStat = false;
            int iNo = 0;
            int iRobotNo = 0;
            int iAxisNo = 0;
            int iValue;
            string[] strItems = null;
            char[] cSeparator = new char[1] { ',' };

            if (!m_bEventHdlInit)
            {
                return;
            }

            switch (eventID)
            {
                case SYSTEM_EVENT_ESTOP:
                    // bool.Parse accepts True or False in any case with surrounding spaces and
                    // throws on other text such as "1" or "0".
                    bStat = bool.Parse(Params);
                    WBPEStopEvent?.Invoke(bStat);
                    break;

                case SYSTEM_EVENT_SAFEGUARD:
                    // Up to three flags are parsed and each present one must be True/False text,
                    // but only the first is passed to WBPSafeguardEvent; missing flags stay false.
                    bSafeguard = new bool[3];
                    strItems = Params.Split(cSeparator);
                    for (int i = 0; i < bSafeguard.Length && i < strItems.Length; i++)
                    {
                        bSafeguard[i] = bool.Parse(strItems[i]);
                    }
                    WBPSafeguardEvent?.Invoke(bSafeguard[0]);
                    break;

                case SYSTEM_EVENT_ERROR:
                    ParseStatusInfo(Params, ref bStat, ref iNo, ref iRobotNo, ref iAxisNo);
                    WBPErrorEvent?.Invoke(bStat, iNo, iRobotNo, iAxisNo);
                    break;

                case SYSTEM_EVENT_PHASE:
                    // Phase and operation mode are plain integers; int.Parse throws on anything
                    // else.
                    iValue = int.Parse(Params);
                    WBPPhaseEvent?.Invoke(iValue);
                    break;

                case SYSTEM_EVENT_OPEMODE:
                    iValue = int.Parse(Params);
                    WBPOpeModeEvent?.Invoke(iValue);
                    break;

                case SYSTEM_EVENT_PROJECT:
                    WBPSystemProjectEvent?.Invoke(Params);
                    break;

                case SYSTEM_EVENT_FILE:
                    WBPSystemFileEvent?.Invoke(Params);
                    break;

                case SYSTEM_EVENT_WARNING:
                    ParseStatusInfo(Params, ref bStat, ref iNo, ref iRobotNo, ref iAxisNo);
                    WBPWarningEvent?.Invoke(bStat, iNo, iRobotNo, iAxisNo);
                    break;

                case SYSTEM_EVENT_DISCONNECTED:
                    // No .NET event is raised for a disconnect; it shows up only through
                    // IsConnected and WBPGetDryrun.
                    SetConnected(false);
                    break;

                case SYSTEM_EVENT_FORCED_LOW_POWER:
                    ForcedLowPowerChange(Params);
                    break;

                case SYSTEM_EVENT_SPEED_FACTOR:
                    SpeedFactorChange(Params);
                    break;

                default:
                    break;
            }
        }

        // 状態, 番号, ロボット番号, 軸番号
        private void ParseStatusInfo(string Params, ref bool Stat, ref int No, ref int RobotNo, ref int AxisNo)
        {
            // Example: "True,4001,1,2" sets Stat true, No 4001, RobotNo 1 and AxisNo 2;
            // "False,4001,1,2" sets only Stat and No and leaves robot and axis at the caller's 0.
            // An empty Params throws, because splitting it still yields one empty field for
            // bool.Parse.
            string[] strItems = Params.Split(new char[1] { ',' });

            if (0 < strItems.Length)
            {
                Stat = bool.Parse(strItems[0]);
            }
            if (1 < strItems.Length)
            {
                No = int.Parse(strItems[1]);
            }
            // Robot and axis numbers are read only while the status is active.
            if (Stat)
            {
                if (2 < strItems.Length)
                {
                    RobotNo = int.Parse(strItems[2]);
                }
                if (3 < strItems.Length)
                {
                    AxisNo = int.Parse(strItems[3]);
                }
            }
        }

        /// <summary>
        /// Handles per-robot events and also drops them while the manipulator count is zero or
        /// less. Motor and power carry up to 16 True/False fields; fewer fields leave the later
        /// slots false and extra fields are ignored. Parameter changes go to RobotParameterChange,
        /// and forced low power and speed factor are forwarded only when the stored type is RC50.
        /// </summary>
        private void RobotEvent(int eventID, string Params)
        {
            bool[] bValues = null;
            string[] strItems = null;
            char[] cSeparator = new char[1] { ',' };
            int i;

            if (!m_bEventHdlInit)
            {
                return;
            }

            if (GetManipulatorNum() <= 0)
            {
                return;
            }

            switch (eventID)
            {
                case ROBOT_EVENT_MOTOR:
                    bValues = new bool[16];
                    strItems = Params.Split(cSeparator);
                    // Example: "True,False" gives slot 0 true, slot 1 false and the other 14 slots
                    // false.
                    for (i = 0; i < 16 && i < strItems.Length; i++)
                    {
                        bValues[i] = bool.Parse(strItems[i]);
                    }
                    WBPMotorEvent?.Invoke(bValues);
                    break;

                case ROBOT_EVENT_POWER:
                    bValues = new bool[16];
                    strItems = Params.Split(cSeparator);
                    for (i = 0; i < 16 && i < strItems.Length; i++)
                    {
                        bValues[i] = bool.Parse(strItems[i]);
                    }
                    WBPPowerEvent?.Invoke(bValues);
                    break;

                case ROBOT_EVENT_PARAMETER:
                    RobotParameterChange(Params);
                    break;

                case ROBOT_EVENT_FORCED_LOW_POWER:
                    // For other types these robot-level events are dropped; SystemEvent forwards
                    // its own forced low power and speed factor events whatever the type.
                    if (GetRcType() == RC50)
                    {
                        ForcedLowPowerChange(Params);
                    }
                    break;

                case ROBOT_EVENT_SPEED_FACTOR:
                    if (GetRcType() == RC50)
                    {
                        SpeedFactorChange(Params);
                    }
                    break;

                default:
                    break;
            }
        }

        private void SpelComEvent(int eventID, string Params)
        {
        }

        /// <summary>
        /// Completes an asynchronous command: it records the error code, keeps the reply text on
        /// success, then wakes the waiter. Params needs at least five comma-separated fields. The
        /// error code is the fifth field from the end; counting from the end keeps the index right
        /// even when the reply text itself contains commas.
        /// </summary>
        private void EndAsyncCmdEvent(string Params)
        {
            string[] strItems = null;
            int i, iPos;

            if (!m_bEventHdlInit)
            {
                return;
            }

            // Example: "OK\r,0,a,b,c,d" splits into six items, and index 6 - 5 = 1 gives error
            // code 0.
            strItems = Params.Split(new char[1] { ',' });
            m_iAsyncError = int.Parse(strItems[strItems.Length - 5]);
            if (m_iAsyncError == 0)
            {
                // 応答の終端（最後の改行、無ければ最初の区切り）
                iPos = -1;
                // The search covers the whole of Params, trailing fields included, and takes the
                // last carriage return; in the example it sits at index 2, so the reply is "OK".
                for (i = Params.Length - 1; i >= 0; i--)
                {
                    if (Params[i] == '\r')
                    {
                        iPos = i;
                        break;
                    }
                }
                // Without a carriage return the reply ends at the first comma, so "OK,0,a,b,c,d"
                // also gives "OK", and a reply containing a comma is cut there.
                if (iPos < 0)
                {
                    iPos = Params.IndexOf(",");
                }
                m_strReply = Params.Substring(0, iPos);
            }

            // On error m_strReply keeps its earlier value. The flag is set before the event so a
            // waiter woken by Set already sees completion, and both happen on error too, so the
            // wait always ends.
            m_bAsyncCmdComplete = true;
            m_pAsyncCmdDoneEvent.Set();
        }

        private void EndAsyncMotCmdEvent(string Params)
        {
        }

        private void GUIBEvent(string Params)
        {
        }

        private void GUIBTaskEvent(int eventID, int taskID, string Params)
        {
        }

        private void VGServerEvent(int eventID, int taskID, string Params)
        {
        }

        private void FBusIOEvent(int eventID, int taskID, int numOfBytes, object data)
        {
        }

        private void SecurityEvent(int eventID, int taskID, string Params)
        {
        }

        /// <summary>
        /// Only SHUTDOWN_EVENT_ID clears the connected flag; other IDs and Params are ignored.
        /// </summary>
        private void ShutdownEvent(int eventID, int taskID, string Params)
        {
            if (!m_bEventHdlInit)
            {
                return;
            }

            if (eventID == SHUTDOWN_EVENT_ID)
            {
                SetConnected(false);
            }
        }

        private void RunDialogEvent(int eventID, int taskID, string Params)
        {
        }

        private void FileProcessEvent(int eventID, int taskID, string Params)
        {
        }

        /// <summary>
        /// Handles simulator events. Box and plane state take "number,flag", where only the text
        /// "1" counts as true, unlike the True/False parsing elsewhere: "3,1" reports item 3 on and
        /// "3,true" reports it off. Pallet events carry kind, manipulator and pallet numbers. Reset
        /// only sets the reset flag; the task and asynchronous command events carry no data.
        /// </summary>
        private void SimulatorEvent(int eventID, string Params)
        {
            string[] strItems = null;
            char[] cSeparator = new char[1] { ',' };
            int iNo = 0;
            bool bState = false;
            int iKind = 0;
            int iMnpNo = 0;
            int iPalletNo = 0;

            if (!m_bEventHdlInit)
            {
                return;
            }

            switch (eventID)
            {
                case SIM_EVENT_RESET:
                    SetResetVC(true);
                    break;

                case SIM_EVENT_BOX_STATE:
                    strItems = Params.Split(cSeparator);
                    if (0 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[0]);
                    }
                    if (1 < strItems.Length)
                    {
                        bState = strItems[1] == "1";
                    }
                    WBPSimBoxStateEvent?.Invoke(iNo, bState);
                    break;

                case SIM_EVENT_PLANE_STATE:
                    strItems = Params.Split(cSeparator);
                    if (0 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[0]);
                    }
                    if (1 < strItems.Length)
                    {
                        bState = strItems[1] == "1";
                    }
                    WBPSimPlaneStateEvent?.Invoke(iNo, bState);
                    break;

                case SIM_EVENT_PALLET:
                    strItems = Params.Split(cSeparator);
                    if (0 < strItems.Length)
                    {
                        iKind = int.Parse(strItems[0]);
                    }
                    if (1 < strItems.Length)
                    {
                        iMnpNo = int.Parse(strItems[1]);
                    }
                    if (2 < strItems.Length)
                    {
                        iPalletNo = int.Parse(strItems[2]);
                    }
                    WBPSimPalletEvent?.Invoke(iKind, iMnpNo, iPalletNo);
                    break;

                // Parameter changes from the simulator go through the same parser as those from
                // the robot event.
                case SIM_EVENT_PARAMETER:
                    RobotParameterChange(Params);
                    break;

                case SIM_EVENT_START_TASK:
                    WBPSimStartTaskEvent?.Invoke();
                    break;

                case SIM_EVENT_START_ASYNC_CMD:
                    WBPSimStartAsyncCmdEvent?.Invoke();
                    break;

                case SIM_EVENT_END_ASYNC_CMD:
                    WBPSimEndAsyncCmdEvent?.Invoke();
                    break;

                default:
                    break;
            }
        }

        private void ForcedLowPowerChange(string Params)
        {
            // Params must be True or False text; bool.Parse throws on anything else, out of
            // whichever handler called this.
            bool bValue = bool.Parse(Params);
            WBPForcedLowPowerEvent?.Invoke(bValue);
        }

        private void SpeedFactorChange(string Params)
        {
            // Params must be a whole number; int.Parse throws otherwise.
            int iValue = int.Parse(Params);
            WBPSpeedFactorEvent?.Invoke(iValue);
        }

        /// <summary>
        /// Invariant culture fixes '.' as the decimal separator whatever the machine's locale, so
        /// "1.5" reads as 1.5; the default float style also allows thousands separators, so "1,5"
        /// reads as 15.
        /// </summary>
        private static float ParseFloat(string Value)
        {
            return float.Parse(Value, CultureInfo.InvariantCulture);
        }

        // strItems[Start] 以降を順に格納（項目が尽きたら終了）
        private static void ParseFloatValues(string[] strItems, int Start, float[] Values)
        {
            // Example: Start 4, a six-element array and eight items fill elements 0 to 3 from
            // items 4 to 7; elements 4 and 5 keep their values, zero for a new array.
            for (int i = 0; i < Values.Length && i + Start < strItems.Length; i++)
            {
                Values[i] = ParseFloat(strItems[i + Start]);
            }
        }

        /// <summary>
        /// Same walk as ParseFloatValues for integers in the given style. With
        /// NumberStyles.HexNumber "1F" reads as 31 and "FFFFFFFF" as -1, and a "0x" prefix is
        /// rejected.
        /// </summary>
        private static void ParseIntValues(string[] strItems, int Start, int[] Values, NumberStyles Style)
        {
            for (int i = 0; i < Values.Length && i + Start < strItems.Length; i++)
            {
                Values[i] = int.Parse(strItems[i + Start], Style);
            }
        }

        /// <summary>
        /// Decodes a parameter change message and raises the matching WBPRbPrm event. Params splits
        /// on commas and spaces with empty entries dropped, so "1, TLSET, 2" and "1 TLSET 2" give
        /// the same items. Item 0 is the manipulator number and item 1 a case-sensitive keyword;
        /// most keywords then have an item number at 2 and a "1" defined flag at 3 before their
        /// values. Missing items leave values zero or false, and unknown keywords are ignored.
        /// </summary>
        private void RobotParameterChange(string Params)
        {
            string[] strItems = null;
            char[] cSeparator = new char[2] { ',', ' ' };
            int iMnpNo, iNo, i;
            bool bDefined;
            float[] fValues1 = null;
            float[] fValues2 = null;
            int[] iValues1 = null;
            int[] iValues2 = null;
            float fValue1, fValue2, fValue3, fValue4;

            strItems = Params.Split(cSeparator, StringSplitOptions.RemoveEmptyEntries);
            // A manipulator number and a keyword are both needed; a shorter message raises no
            // event.
            if (strItems.Length <= 1)
            {
                return;
            }

            iMnpNo = int.Parse(strItems[0]);
            iNo = 0;
            bDefined = false;
            fValue1 = 0f;
            fValue2 = 0f;
            fValue3 = 0f;
            fValue4 = 0f;

            switch (strItems[1])
            {
                // ARCH: item number, then two floats passed as DepartZ and ApproZ in that order.
                case "ARCH":
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        fValue1 = ParseFloat(strItems[3]);
                    }
                    if (4 < strItems.Length)
                    {
                        fValue2 = ParseFloat(strItems[4]);
                    }
                    WBPRbPrmArchEvent?.Invoke(iMnpNo, iNo, fValue1, fValue2);
                    break;

                case "ARM_NO":
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    WBPRbPrmArmNoEvent?.Invoke(iMnpNo, iNo);
                    break;

                case "ARMSET":
                case "_ARMSETEX":
                    // ARMSET and _ARMSETEX share one layout: number, defined flag, then five
                    // floats from item 4; an undefined arm reports all zeros.
                    fValues1 = new float[5];
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        bDefined = strItems[3] == "1";
                    }
                    if (bDefined)
                    {
                        ParseFloatValues(strItems, 4, fValues1);
                    }
                    WBPRbPrmArmEvent?.Invoke(iMnpNo, iNo, bDefined, fValues1);
                    break;

                case "BOX":
                    fValues1 = new float[3];
                    fValues2 = new float[3];
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        bDefined = strItems[3] == "1";
                    }
                    if (bDefined)
                    {
                        // Box limits are interleaved per axis: items 4 and 5 are min X and max X,
                        // 6 and 7 the Y pair, 8 and 9 the Z pair. Parsing stops at the first
                        // missing item, so a message of seven items sets min X, max X and min Y
                        // only.
                        for (i = 0; i < 3; i++)
                        {
                            if (i * 2 + 4 >= strItems.Length)
                            {
                                break;
                            }
                            fValues1[i] = ParseFloat(strItems[i * 2 + 4]);
                            if (i * 2 + 5 >= strItems.Length)
                            {
                                break;
                            }
                            fValues2[i] = ParseFloat(strItems[i * 2 + 5]);
                        }
                    }
                    WBPRbPrmBoxEvent?.Invoke(iMnpNo, iNo, bDefined, fValues1, fValues2);
                    break;

                case "CALPLS":
                    // CALPLS, HOFS and SFREE carry nine decimal integers from item 2, with no item
                    // number and no flag.
                    iValues1 = new int[9];
                    ParseIntValues(strItems, 2, iValues1, NumberStyles.Integer);
                    WBPRbPrmCalplsEvent?.Invoke(iMnpNo, iValues1);
                    break;

                case "ECP_NO":
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    WBPRbPrmEcpNoEvent?.Invoke(iMnpNo, iNo);
                    break;

                case "ECPSET":
                    fValues1 = new float[6];
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        bDefined = strItems[3] == "1";
                    }
                    if (bDefined)
                    {
                        ParseFloatValues(strItems, 4, fValues1);
                    }
                    WBPRbPrmEcpEvent?.Invoke(iMnpNo, iNo, bDefined, fValues1);
                    break;

                case "HOFS":
                    iValues1 = new int[9];
                    ParseIntValues(strItems, 2, iValues1, NumberStyles.Integer);
                    WBPRbPrmHofsEvent?.Invoke(iMnpNo, iValues1);
                    break;

                // HOMESET has its flag at item 2 and nine integers from item 3, and unlike the
                // other flagged keywords it parses the integers even when undefined.
                case "HOMESET":
                    iValues1 = new int[9];
                    if (2 < strItems.Length)
                    {
                        bDefined = strItems[2] == "1";
                    }
                    ParseIntValues(strItems, 3, iValues1, NumberStyles.Integer);
                    WBPRbPrmHomeEvent?.Invoke(iMnpNo, bDefined, iValues1);
                    break;

                case "HORDR":
                    iValues1 = new int[9];
                    // HORDR and MCORDR values are hexadecimal, so "10" reads as 16.
                    ParseIntValues(strItems, 2, iValues1, NumberStyles.HexNumber);
                    WBPRbPrmHordrEvent?.Invoke(iMnpNo, iValues1);
                    break;

                case "INERTIA":
                    // INERTIA: two floats, passed as load inertia then eccentricity.
                    if (2 < strItems.Length)
                    {
                        fValue1 = ParseFloat(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        fValue2 = ParseFloat(strItems[3]);
                    }
                    WBPRbPrmInertiaEvent?.Invoke(iMnpNo, fValue1, fValue2);
                    break;

                case "LOCAL_NO":
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    WBPRbPrmLocalNoEvent?.Invoke(iMnpNo, iNo);
                    break;

                case "LOCAL":
                    fValues1 = new float[6];
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        bDefined = strItems[3] == "1";
                    }
                    if (bDefined)
                    {
                        ParseFloatValues(strItems, 4, fValues1);
                    }
                    WBPRbPrmLocalEvent?.Invoke(iMnpNo, iNo, bDefined, fValues1);
                    break;

                case "MCORDR":
                    iValues1 = new int[9];
                    ParseIntValues(strItems, 2, iValues1, NumberStyles.HexNumber);
                    WBPRbPrmMcordrEvent?.Invoke(iMnpNo, iValues1);
                    break;

                case "PLANE":
                    fValues1 = new float[6];
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        bDefined = strItems[3] == "1";
                    }
                    if (bDefined)
                    {
                        ParseFloatValues(strItems, 4, fValues1);
                    }
                    WBPRbPrmPlaneEvent?.Invoke(iMnpNo, iNo, bDefined, fValues1);
                    break;

                case "RANGE":
                    iValues1 = new int[9];
                    iValues2 = new int[9];
                    // Joint i takes its minimum from item 2i+2 and its maximum from 2i+3, read
                    // only when both exist: joint 0 uses items 2 and 3, joint 8 items 18 and 19,
                    // and a message of 19 items fills joints 0 to 7.
                    for (i = 0; i < 9; i++)
                    {
                        if (i * 2 + 3 < strItems.Length)
                        {
                            iValues1[i] = int.Parse(strItems[i * 2 + 2]);
                            iValues2[i] = int.Parse(strItems[i * 2 + 3]);
                        }
                    }
                    WBPRbPrmRangeEvent?.Invoke(iMnpNo, iValues1, iValues2);
                    break;

                case "SFREE":
                    iValues1 = new int[9];
                    ParseIntValues(strItems, 2, iValues1, NumberStyles.Integer);
                    WBPRbPrmSfreeEvent?.Invoke(iMnpNo, iValues1);
                    break;

                case "TLSET":
                case "_TLSETEX":
                    fValues1 = new float[6];
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        bDefined = strItems[3] == "1";
                    }
                    if (bDefined)
                    {
                        ParseFloatValues(strItems, 4, fValues1);
                    }
                    WBPRbPrmToolEvent?.Invoke(iMnpNo, iNo, bDefined, fValues1);
                    break;

                case "TOOL_NO":
                    if (2 < strItems.Length)
                    {
                        iNo = int.Parse(strItems[2]);
                    }
                    WBPRbPrmToolNoEvent?.Invoke(iMnpNo, iNo);
                    break;

                case "WEIGHT":
                    // 重量, 長さ, 重量S, 重量T
                    if (2 < strItems.Length)
                    {
                        fValue1 = ParseFloat(strItems[2]);
                    }
                    if (3 < strItems.Length)
                    {
                        fValue2 = ParseFloat(strItems[3]);
                    }
                    if (4 < strItems.Length)
                    {
                        fValue3 = ParseFloat(strItems[4]);
                    }
                    if (5 < strItems.Length)
                    {
                        fValue4 = ParseFloat(strItems[5]);
                    }
                    // The message sends weight before length while the delegate takes Length
                    // first, so item 3 goes to Length and item 2 to Weight; WeightS and WeightT
                    // keep message order.
                    WBPRbPrmWeightEvent?.Invoke(iMnpNo, fValue2, fValue1, fValue3, fValue4);
                    break;

                // XYLIM has no item number: the flag is item 2 and the limits are min, max pairs
                // per axis from item 3 (X at 3 and 4, Y at 5 and 6, Z at 7 and 8), one place
                // earlier than BOX.
                case "XYLIM":
                    fValues1 = new float[3];
                    fValues2 = new float[3];
                    if (2 < strItems.Length)
                    {
                        bDefined = strItems[2] == "1";
                    }
                    if (bDefined)
                    {
                        for (i = 0; i < 3; i++)
                        {
                            // A pair is read only when its max item exists, so a half pair is
                            // skipped.
                            if (i * 2 + 4 < strItems.Length)
                            {
                                fValues1[i] = ParseFloat(strItems[i * 2 + 3]);
                                fValues2[i] = ParseFloat(strItems[i * 2 + 4]);
                            }
                        }
                    }
                    WBPRbPrmXYLimEvent?.Invoke(iMnpNo, bDefined, fValues1, fValues2);
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region Internal Functions (Connect/Disconnect/Initialize/Terminate)

        /// <summary>
        /// Disconnects the proxy under the interface mutex. Only RC50 has a disconnect call, made
        /// when the proxy reports a nonzero IsConnected. The finally releases the mutex on any
        /// exception, but such an exception skips the connected flag reset, which runs only after a
        /// normal exit.
        /// </summary>
        private void Disconnect()
        {
            try
            {
                LockThread();

                if (GetRcType() == RC50)
                {
                    if (m_pWBPController.IsConnected != 0)
                    {
                        m_pWBPController.SpelDisconnect2();
                    }
                }
            }
            finally
            {
                UnlockThread();
            }

            SetConnected(false);
        }

        /// <summary>
        /// Runs the full bring-up and returns the first failing code. For VC50 it prepares the
        /// mounted volume, reads dry-run mode and manipulator count from the volume files, launches
        /// the virtual controller and waits the configured time. Both kinds then connect with
        /// retries and read and check the version; a real controller is asked for dry-run mode and
        /// manipulator count, and gets its object recorded in the registry and an SO50_ folder
        /// created. The serial is stored in every case.
        /// </summary>
        private int Initialize(string ObjName, int CtrlType, int RcType, string Address, int PortNo)
        {
            int iRetTemp;
            string strCtlVer, strSerialNo;
            int[] iCtrlInfo = null;

            int iTemp1, iTemp2, iWaitTime, iRetryCount;

            int iRetry;

            string strRegKey;

            strRegKey = null;

            iCtrlInfo = null;

            strSerialNo = null;

            // StartVC returns success at once for a real controller.
            iRetTemp = StartVC(ObjName, CtrlType, RcType);
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            if (CtrlType == VC50)
            {
                //Dry_Run状態取得
                SetRcType(RcType);
                // The stored type is the given one only while the Sim* calls read the volume files
                // and is reset to RC_NONE after StartVC2; an early return in between leaves it
                // set.
                iCtrlInfo = new int[GEN_MAX_CNTLR_STATE];

                iRetTemp = SimGetController(m_strMVPath, ref iCtrlInfo);
                if (iRetTemp == SLE_SUCCESS)
                {
                    // Element 2 of the controller state array is the dry-run flag: 1 means dry
                    // run, anything else real run.
                    if (iCtrlInfo[2] == 1)
                    {
                        SetDryRunMode(true);
                    }
                    else
                    {
                        SetDryRunMode(false);
                    }
                }

                if (iRetTemp != SLE_SUCCESS)
                {
                    return iRetTemp;
                }

                //ロボット数取得
                iTemp1 = 0;
                iRetTemp = SimGetMnpNum(m_strMVPath, ref iTemp1);
                if (iRetTemp == SLE_SUCCESS)
                {
                    SetManipulatorNum(iTemp1);
                }
                if (iRetTemp != SLE_SUCCESS)
                {
                    return iRetTemp;
                }

                // 仮想コントローラ起動
                iRetTemp = StartVC2(CtrlType);

                if (iRetTemp != SLE_SUCCESS)
                {
                    return iRetTemp;
                }

                SetRcType(RC_NONE);
            }


            if (RcType == RC50)
            {
                // The key for the wait and retry settings depends on RcType; any type other than
                // RC50 reads the 6.0 root.
                strRegKey = REG_RC50_ROOT + "\\" + RC_SIMULATOR_MGR_KEY;
            }
            else
            {
                strRegKey = REG_RC60_ROOT + "\\" + RC_SIMULATOR_MGR_KEY;
            }

            if (CtrlType == VC50)
            {
                // Virtual controller only: waits ConnectWaitTime milliseconds from the registry,
                // 5000 by default. The stored value must be a DWORD, because the cast from object
                // throws for other kinds.
                iWaitTime = (int)GetRegValue(DEF_CONNECT_WAIT_TIME, strRegKey, REG_CONNECT_WAIT_TIME);
                System.Threading.Thread.Sleep((int)iWaitTime);
            }

            iRetryCount = (int)GetRegValue(DEF_CONNECT_RETRY_COUNT, strRegKey, REG_CONNECT_RETRY_COUNT);

            iRetry = 0;
            // Connect is tried at least once even when the retry count is 0 or negative. With the
            // default of 10, a controller that never answers costs 10 attempts with a 500 ms pause
            // after each, the last included.
            do
            {
                //接続
                iRetTemp = Connect(RcType, Address, PortNo);
                if (iRetTemp == SLE_SUCCESS)
                {
                    break;
                }

                iRetry++;

                System.Threading.Thread.Sleep(CONNECT_RETRY_INTERVAL);
            } while (iRetry < iRetryCount);

            // iRetTemp holds the last attempt's code.
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            strCtlVer = null;
            iRetTemp = GetControllerVer(ref strCtlVer);
            if (iRetTemp == SLE_SUCCESS)
            {
                SetCtlVersion(strCtlVer);
            }
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            //バージョンチェック
            iRetTemp = CheckVersion(CtrlType, RcType);
            // CheckVersion returns 0 at once for a real controller.
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            if (CtrlType != VC50)
            {
                //Dry_Run状態
                iCtrlInfo = new int[GEN_MAX_CNTLR_STATE];

                iRetTemp = GetController(ref iCtrlInfo);
                if (iRetTemp == SLE_SUCCESS)
                {
                    if (iCtrlInfo[2] == 1)
                    {
                        SetDryRunMode(true);
                    }
                    else
                    {
                        SetDryRunMode(false);
                    }
                }
            }
            // For VC50 iRetTemp still holds the version check's success here.
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            if (CtrlType != VC50)
            {
                //ロボット数取得
                iTemp2 = 0;
                iRetTemp = GetMnpNum(ref iTemp2);
                if (iRetTemp == SLE_SUCCESS)
                {
                    SetManipulatorNum(iTemp2);
                }
            }
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            // GetControllerMotorAmp always returns 0, so this step never fails.
            iRetTemp = GetControllerMotorAmp(CtrlType, RcType);
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            //シリアル番号の取得
            strSerialNo = null;
            iRetTemp = GetSerialNo(ref strSerialNo);
            // An empty or null serial becomes "0", the constructor's default, before the call's
            // result is checked.
            if (string.IsNullOrEmpty(strSerialNo))
            {
                strSerialNo = "0";
            }
            if (iRetTemp == SLE_SUCCESS)
            {
                SetCtlSerialNo(strSerialNo);
            }
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            //情報保存
            m_pRegInfo = new REGINFO();
            m_pRegInfo.IpAddress = Address;
            m_pRegInfo.PortNo = PortNo.ToString();
            m_pRegInfo.Name = ObjName;
            m_pRegInfo.SerialNo = GetCtlSerialNo();

            //コントローラー情報のレジストリとアプリフォルダに保存
            if (!SetRegInfo(CtrlType, RcType, m_pRegInfo))
            {
                iRetTemp = SLE_PARAMETER_ERROR2;
            }
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            // Creates the SO50_<serial> folder for a real controller; for VC50 it does nothing and
            // returns true.
            if (!CopyRCtoPC(CtrlType, RcType, m_pRegInfo))
            {
                iRetTemp = SLE_CREATE_OBJECT_FOLDER_ERROR;
            }

            return iRetTemp;
        }

        /// <summary>
        /// Loads the robot type list into m_pMnpType only while the cache is empty; later calls
        /// return success with no work. The list is read from the ROM folder under the mounted
        /// volume with the stored type set to RC50 for the call, then reset to RC_NONE.
        /// </summary>
        private int Initialize2()
        {
            int iRet, iRetTemp;

            string strMedia;


            iRetTemp = SLE_SUCCESS;

            if (m_pMnpType == null)
            {
                int iMnpNum = 0;
                SetRcType(RC50);
                strMedia = m_strVirtualPath + @"\" + MVOLUME_DIR //volume path
                                            + @"\" + ROM_DIR;
                iRetTemp = SimEnumRobotTypes(strMedia, ref iMnpNum, ref m_pMnpType);

                SetRcType(RC_NONE);
            }

            iRet = iRetTemp;

            return iRet;
        }

        /// <summary>
        /// Prepares the mounted volume before a virtual controller starts; a real controller
        /// returns success at once. It waits for any process named VC70_PROC_NAME to exit, refuses
        /// to start when a process named EXE_NAME_50 is already running, checks the object and
        /// volume folders, empties the temp folder, clears the state files in the volume and copies
        /// the object's files into it.
        /// </summary>
        private int StartVC(string ObjName, int CtrlType, int RcType)
        {
            int i, iCheckCount;

            Process[] pVCs = null;

            string strRegKey = null;

            bool bFound;

            if (CtrlType != VC50)
            {
                return SLE_SUCCESS;
            }

            // Simulator確認
            pVCs = Process.GetProcessesByName(VC70_PROC_NAME);
            if (pVCs.Length > 0)
            {
                strRegKey = REG_RC50_ROOT 
                    + "\\" + RC_SIMULATOR_MGR_KEY;
               
                iCheckCount = (int)GetRegValue(DEF_PROCESS_CHECK_COUNT, strRegKey, REG_VC70_CHECK_COUNT);
                bFound = true;

                // Polls once a second up to the registry check count, default 10, so a process
                // that stays up costs about 10 seconds before SLE_VIRTUAL_CONTROLLER_ERROR_START.
                for (i = 0; i < iCheckCount; i++)
                {
                    System.Threading.Thread.Sleep(PROCESS_CHECK_INTERVAL);
                    pVCs = Process.GetProcessesByName(VC70_PROC_NAME);

                    if (pVCs.Length == 0)
                    {
                        bFound = false;

                        // One more second passes after the process disappears before the method
                        // goes on.
                        System.Threading.Thread.Sleep(PROCESS_CHECK_INTERVAL);
                        break;
                    }
                }

                if (bFound == true)
                {
                    return SLE_VIRTUAL_CONTROLLER_ERROR_START;
                }
            }

            // Simulator確認
            pVCs = Process.GetProcessesByName(EXE_NAME_50);
            if (pVCs.Length > 0)
            {
                return SLE_VIRTUAL_CONTROLLER_ERROR_START;
            }

            // m_strObjPath is set only for RC50; for other types it keeps its earlier value, which
            // TerminateVC resets to null, and Directory.Exists(null) returns false, giving
            // SLE_SIMOBJECT_ERROR.
            if (RcType == RC50)
            {
                m_strObjPath = m_strRc50AppPath + @"\" + SIMULATOR_50_ROOT_DIR + @"\" + ObjName;
            }

            if (!(Directory.Exists(m_strObjPath)))
            {
                return SLE_SIMOBJECT_ERROR;
            }

            // Rebuilds the volume path from the install drive, replacing the value the constructor
            // set.
            m_strMVPath = m_strVirtualPath + @"\" + MVOLUME_DIR;

            if (!(Directory.Exists(m_strMVPath)))
            {
                return SLE_SIMOBJECT_ERROR;
            }

            // Volume内削除
            string strTDir = m_strVirtualPath + @"\" + TEMP_DIR_50;
            // Only the top-level files of the temp folder are deleted; its subfolders stay.
            if (Directory.Exists(strTDir))
            {
                DeleteFiles(strTDir);
            }

            // ClearVCFolder returns true when it finishes; file errors come out as exceptions.
            if (!(ClearVCFolder(m_strMVPath)))
            {
                return SLE_VIRTUAL_CONTROLLER_ERROR;
            }

            // CopyPCtoVC fails only when the object folder has no init file.
            if (!(CopyPCtoVC(m_strObjPath, m_strMVPath)))
            {
                return SLE_VIRTUAL_CONTROLLER_ERROR;
            }

            return SLE_SUCCESS;
        }

        /// <summary>
        /// Launches the virtual controller executable and waits until its process appears; real
        /// controllers return success at once, as does a missing executable.
        /// </summary>
        private int StartVC2(int CtrlType)
        {
            int i, iCheckCount;

            string strExeDir = null;
            string strExeFile = null;

            Process[] pVCs = null;

            bool bFound;

            string strRegKey = null;


            if (CtrlType != VC50)
            {
                return SLE_SUCCESS;
            }

            strExeDir = m_strVirtualPath + @"\" + EXE_DIR_50;
            strExeFile = strExeDir + @"\" + EXE_NAME_50 + ".exe";

            // Without the executable the virtual controller is the controller proxy itself (the
            // stand-in in stubs/WBProxy), which has no process to launch.
            if (!(File.Exists(strExeFile)))
            {
                return SLE_SUCCESS;
            }

            // The second argument of Process.Start is the command line, so the executable's folder
            // is passed to it as an argument.
            Process.Start(strExeFile, strExeDir);

            // Startチェック
            strRegKey = REG_RC50_ROOT + "\\" + RC_SIMULATOR_MGR_KEY;
            iCheckCount = (int)GetRegValue(DEF_PROCESS_CHECK_COUNT, strRegKey, REG_VC50_CHECK_COUNT);

            bFound = false;

            i = 0;
            // Polls every 100 ms up to the registry count, default 10, so a process that never
            // appears fails after about one second with SLE_START_ERROR_VIRTUAL_CONTROLLER.
            do
            {
                System.Threading.Thread.Sleep(LAUNCH_CHECK_INTERVAL);

                pVCs = Process.GetProcessesByName(EXE_NAME_50);

                if (pVCs.Length > 0)
                {
                    bFound = true;
                    break;
                }

                i++;
            } while (i < iCheckCount);

            if (bFound == false)
            {
                return SLE_START_ERROR_VIRTUAL_CONTROLLER;
            }

            return SLE_SUCCESS;
        }

        /// <summary>
        /// Shuts down the virtual controller side after a disconnect and saves its state; real
        /// controllers return success at once. It waits for the EXE_NAME_50 process to exit, kills
        /// the parser and controller processes if it does not, then clears the object folder and
        /// copies the volume back. It must run while the controller type is still VC50 and, for the
        /// parser name, while the RC type is still set.
        /// </summary>
        private int TerminateVC()
        {
            int i, iCheckCount;

            Process[] pPsPaser = null;
            Process[] pVCs = null;

            string strParserName = PARSER_PROC_NAME;
            bool bTerminate;

            string strRegKey = null;

            if (GetControllerType() != VC50)
            {
                return SLE_SUCCESS;
            }

            // child, VCプロセス終了
            if (GetRcType() == RC50)
            {
                strParserName = PARSER_PROC_NAME + EX50_NUM;
            }

            strRegKey = REG_RC50_ROOT + "\\" + RC_SIMULATOR_MGR_KEY;
            iCheckCount = (int)GetRegValue(DEF_PROCESS_CHECK_COUNT, strRegKey, REG_VC50_CHECK_COUNT);

            bTerminate = false;

            i = 0;
            // Checks first and sleeps one second after each check, up to the registry count
            // (default 10), so a process that exits on its own is seen within about 10 seconds.
            do
            {
                pVCs = Process.GetProcessesByName(EXE_NAME_50);
                if (pVCs.Length == 0)
                {
                    bTerminate = true;
                    break;
                }

                pPsPaser = Process.GetProcessesByName(strParserName);

                System.Threading.Thread.Sleep(PROCESS_CHECK_INTERVAL);

                i++;
            } while (i < iCheckCount);

            // pPsPaser is assigned whenever this branch runs, because the loop ends without a
            // break only after passing the assignment at least once. The processes killed are the
            // ones found in the last poll.
            if (bTerminate == false)
            {
                for (i = 0; i < pPsPaser.Length; i++)
                {
                    pPsPaser[i].Kill();
                }

                for (i = 0; i < pVCs.Length; i++)
                {
                    pVCs[i].Kill();
                }

                System.Threading.Thread.Sleep(PROCESS_CHECK_INTERVAL);
            }

            // ディレクトリチェック
            if (!(Directory.Exists(m_strObjPath)))
            {
                return SLE_SIMOBJECT_ERROR;
            }

            if (!(Directory.Exists(m_strMVPath)))
            {
                return SLE_SIMOBJECT_ERROR;
            }

            // The object folder is emptied before the copy, so only what CopyVCtoPC writes remains
            // in System, Project and PCSystem.
            if (!(ClearPCFolder(m_strObjPath)))
            {
                return SLE_VIRTUAL_CONTROLLER_ERROR;
            }

            if (!(CopyVCtoPC(m_strObjPath, m_strMVPath)))
            {
                return SLE_VIRTUAL_CONTROLLER_ERROR;
            }

            // Cleared so a later StartVC for a type other than RC50 finds no object path.
            m_strObjPath = null;

            return SLE_SUCCESS;
        }

        /// <summary>
        /// Removes object state from the mounted volume before a copy-in: every top-level file of
        /// PCSystem and Project, only the .MCD, .PRM and SRAM2 data files of System, and the error
        /// history file. Subfolders are kept, read-only flags are cleared first, and file errors
        /// come out as exceptions.
        /// </summary>
        private bool ClearVCFolder(string MVPath)
        {
            string strSrc = null;
            string strOutFile = null;
            string strOutDir = null;

            FileInfo pFi = null;

            strSrc = MVPath + @"\" + SYSTEM_DIR_50;
            strOutDir = MVPath + @"\" + PROJECT_DIR_50;
            strOutFile = MVPath + @"\" + PCSYSTEM_DIR_50;

            if (Directory.Exists(strOutFile))
            {
                this.DeleteFiles(strOutFile);
            }

            if (Directory.Exists(strOutDir))
            {
                this.DeleteFiles(strOutDir);
            }

            if (Directory.Exists(strSrc))
            {
                this.DeleteFiles(strSrc, "*" + MCD_EXT);
                this.DeleteFiles(strSrc, "*" + PRM_EXT);
                this.DeleteFiles(strSrc, MC_SRAM_DATA + ".dat");
            }

            pFi = new FileInfo(MVPath + @"\" + ERROR_HISTORY_FILE + ".csv");
            if (pFi.Exists)
            {
                this.RemoveReadonlyAttribute(pFi);
                pFi.Delete();
            }

            return true;
        }

        /// <summary>
        /// Same as ClearVCFolder for the object folder, except that System loses all its top-level
        /// files and the backup text file is deleted instead of the error history.
        /// </summary>
        private bool ClearPCFolder(string ObjPath)
        {
            string strSrc = null;
            string strOutDir = null;
            string strOutFile = null;

            FileInfo pFi = null;



            strSrc = ObjPath + @"\" + SYSTEM_DIR_50;
            strOutDir = ObjPath + @"\" + PROJECT_DIR_50;
            strOutFile = ObjPath + @"\" + PCSYSTEM_DIR_50;

            if (Directory.Exists(strOutFile))
            {
                this.DeleteFiles(strOutFile);
            }

            if (Directory.Exists(strOutDir))
            {
                this.DeleteFiles(strOutDir);
            }

            if (Directory.Exists(strSrc))
            {
                this.DeleteFiles(strSrc);
            }

            pFi = new FileInfo(ObjPath + @"\" + BACK_UP_FILE + ".txt");
            if (pFi.Exists)
            {
                this.RemoveReadonlyAttribute(pFi);
                pFi.Delete();
            }



            return true;
        }

        /// <summary>
        /// Copies the top-level files of the object's System, Project and PCSystem folders into the
        /// volume, creating target folders as needed and overwriting, then the error history when
        /// present and the init file. It returns false only when the init file is missing, which is
        /// found after everything else has been copied.
        /// </summary>
        private bool CopyPCtoVC(string ObjPath, string MVPath)
        {
            string strSrc;
            string strOutDir;

            string strSrc2;

            string strSrc3;
            string strOutDir2;

            string strSrc4;
            string strOutFile3;

            strSrc = ObjPath + @"\" + SYSTEM_DIR_50;
            strOutDir = MVPath + @"\" + SYSTEM_DIR_50;

            strSrc3 = ObjPath + @"\" + PROJECT_DIR_50;
            strOutDir2 = MVPath + @"\" + PROJECT_DIR_50;

            strSrc4 = ObjPath + @"\" + PCSYSTEM_DIR_50;
            strOutFile3 = MVPath + @"\" + PCSYSTEM_DIR_50;

            if (Directory.Exists(strSrc))
            {
                if (!(Directory.Exists(strOutDir)))
                {
                    strSrc2 = Directory.CreateDirectory(strOutDir).FullName;
                }
                this.CopyFiles(strSrc, strOutDir);
            }

            if (Directory.Exists(strSrc3))
            {
                if (!(Directory.Exists(strOutDir2)))
                {
                    strSrc2 = Directory.CreateDirectory(strOutDir2).FullName;
                }
                this.CopyFiles(strSrc3, strOutDir2);
            }

            if (Directory.Exists(strSrc4))
            {
                if (!(Directory.Exists(strOutFile3)))
                {
                    strSrc2 = Directory.CreateDirectory(strOutFile3).FullName;
                }
                this.CopyFiles(strSrc4, strOutFile3);
            }

            strSrc = ObjPath + @"\" + ERROR_HISTORY_FILE + ".csv";
            strSrc2 = MVPath + @"\" + ERROR_HISTORY_FILE + ".csv";
            if (File.Exists(strSrc))
            {
                File.Copy(strSrc, strSrc2, true);
            }

            strSrc = ObjPath + @"\" + INIT_MC_FILE + ".txt";
            strSrc2 = MVPath + @"\" + INIT_MC_FILE + ".txt";
            if (File.Exists(strSrc))
            {
                File.Copy(strSrc, strSrc2, true);
            }
            else
            {
                return false;
            }

            return true;
        }



        /// <summary>
        /// Copies volume state back into the object folder. From System it takes only the numbered
        /// files for slots 1 to 16 and the SRAM2 data file; Project and PCSystem are copied whole
        /// at top level; the error history and init files are copied when present. It then writes
        /// the backup file for Project and PCSystem and returns true.
        /// </summary>
        private bool CopyVCtoPC(string ObjPath, string MVPath)
        {
            string strSrc;
            string strSrcDir;
            string strOutDir;
            string strOutDir2;

            string strSrc2;


            string strOutFile3;

            int i;

            strSrcDir = MVPath + @"\" + SYSTEM_DIR_50;
            strOutDir = ObjPath + @"\" + SYSTEM_DIR_50;

            strOutDir2 = ObjPath + @"\" + PROJECT_DIR_50;

            strOutFile3 = ObjPath + @"\" + PCSYSTEM_DIR_50;

            if (Directory.Exists(strSrcDir))
            {
                if (!(Directory.Exists(strOutDir)))
                {
                    strSrc2 = Directory.CreateDirectory(strOutDir).FullName;
                }

                for (i = 1; i <= 16; i++)
                {
                    // D2 pads the slot number to two digits: slot 3 gives MCSys03.MCD,
                    // CurrentMnp03.PRM and NextMnp03.PRM.
                    strSrc = strSrcDir + @"\" + MC_SYS_FILE + i.ToString("D2") + MCD_EXT;
                    strSrc2 = strOutDir + @"\" + MC_SYS_FILE + i.ToString("D2") + MCD_EXT;
                    if (File.Exists(strSrc))
                    {
                        File.Copy(strSrc, strSrc2, true);
                    }

                    strSrc = strSrcDir + @"\" + CURRENT_MNP_FILE + i.ToString("D2") + PRM_EXT;
                    strSrc2 = strOutDir + @"\" + CURRENT_MNP_FILE + i.ToString("D2") + PRM_EXT;
                    if (File.Exists(strSrc))
                    {
                        File.Copy(strSrc, strSrc2, true);
                    }

                    strSrc = strSrcDir + @"\" + NEXT_MNP_FILE + i.ToString("D2") + PRM_EXT;
                    strSrc2 = strOutDir + @"\" + NEXT_MNP_FILE + i.ToString("D2") + PRM_EXT;
                    if (File.Exists(strSrc))
                    {
                        File.Copy(strSrc, strSrc2, true);
                    }
                }

                strSrc = strSrcDir + @"\" + MC_SRAM_DATA + ".dat";
                strSrc2 = strOutDir + @"\" + MC_SRAM_DATA + ".dat";
                if (File.Exists(strSrc))
                {
                    File.Copy(strSrc, strSrc2, true);
                }
            }

            strSrc = MVPath + @"\" + PROJECT_DIR_50;

            if (Directory.Exists(strSrc))
            {
                if (!(Directory.Exists(strOutDir2)))
                {
                    strSrc2 = Directory.CreateDirectory(strOutDir2).FullName;
                }
                this.CopyFiles(strSrc, strOutDir2);
            }

            strSrc = MVPath + @"\" + PCSYSTEM_DIR_50;

            if (Directory.Exists(strSrc))
            {
                if (!(Directory.Exists(strOutFile3)))
                {
                    strSrc2 = Directory.CreateDirectory(strOutFile3).FullName;
                }
                this.CopyFiles(strSrc, strOutFile3);
            }

            strSrc = MVPath + @"\" + ERROR_HISTORY_FILE + ".csv";
            strSrc2 = ObjPath + @"\" + ERROR_HISTORY_FILE + ".csv";
            if (File.Exists(strSrc))
            {
                File.Copy(strSrc, strSrc2, true);
            }

            strSrc = MVPath + @"\" + INIT_MC_FILE + ".txt";
            strSrc2 = ObjPath + @"\" + INIT_MC_FILE + ".txt";
            if (File.Exists(strSrc))
            {
                File.Copy(strSrc, strSrc2, true);
            }

            strSrc2 = ObjPath + @"\" + BACK_UP_FILE + ".txt";

            // Runs after the copies so the file lists describe what was just written.
            GetBackupInfo(strSrc2, strOutDir2, strOutFile3);

            return true;
        }


        /// <summary>
        /// For a real RC50 controller ensures the folder SO50_&lt;serial&gt; exists under the
        /// simulator root, the same name SetRegInfo writes as registry data. VC50 returns true with
        /// no work.
        /// </summary>
        private bool CopyRCtoPC(int CtrlType, int RcType, REGINFO RegInfo)
        {
            DirectoryInfo di;

            if (CtrlType == VC50)
            {
                return true;
            }

            string strSrc = null;

            if (RcType == RC50)
            {
                strSrc = m_strRc50AppPath + @"\" + SIMULATOR_50_ROOT_DIR + @"\" + "SO50_" + RegInfo.SerialNo;
            }

            di = new DirectoryInfo(strSrc);
            if (!(di.Exists))
            {
                di.Create();
            }

            return true;
        }

        /// <summary>
        /// Rebuilds the object folder from a status folder: System, Project and Temp are deleted
        /// and recreated, files move into them by extension or name, the error history, init and
        /// backup files replace any copies in the object folder, and the status folder with
        /// whatever remains is renamed to PCSystem. Files are moved rather than copied, so each
        /// ends in one place.
        /// </summary>
        private bool CreatePCFolder(string ObjPath, string StatusPath)
        {
            string strOut;
            string strOutDir;
            string strSrc;
            DirectoryInfo pDi;

            FileInfo pFi;
            string strDelPath;

            strOutDir = ObjPath + @"\" + SYSTEM_DIR_50;
            strOut = ObjPath + @"\" + PROJECT_DIR_50;
            strDelPath = ObjPath + @"\" + PCSYSTEM_DIR_50;
            strSrc = ObjPath + @"\" + TEMP_DIR_50;

            this.DeleteFolder(strOutDir, true);
            pDi = Directory.CreateDirectory(strOutDir);
            this.MoveFiles(StatusPath, strOutDir, "*" + MCD_EXT);
            this.MoveFiles(StatusPath, strOutDir, "*" + PRM_EXT);
            this.MoveFileOne(StatusPath, strOutDir, MC_SRAM_DATA + ".dat");

            this.DeleteFolder(strOut, true);
            pDi = Directory.CreateDirectory(strOut);
            this.MoveFiles(StatusPath, strOut, "*" + PRJ_50_EXT);
            this.MoveFiles(StatusPath, strOut, "*" + OBJ_50_EXT);
            this.MoveFiles(StatusPath, strOut, "*" + INC_EXT);
            this.MoveFiles(StatusPath, strOut, "*" + PRG_50_EXT);
            this.MoveFiles(StatusPath, strOut, "*" + PTS_EXT);
            this.MoveFiles(StatusPath, strOut, "*" + GUI_EXT);
            this.MoveFiles(StatusPath, strOut, "*" + CVT_EXT);
            this.MoveFiles(StatusPath, strOut, "*" + CNV_EXT);
            this.MoveFiles(StatusPath, strOut, "*" + VIS_EXT);
            this.MoveFileOne(StatusPath, strOut, PALLET_STATUS_FILE + ".txt");
            this.MoveFileOne(StatusPath, strOut, IO_LABEL_FILE + ".dat");
            this.MoveFileOne(StatusPath, strOut, USER_ERROR_FILE + ".dat");

            // Debug , Dump
            this.DeleteFolder(strSrc, true);
            pDi = Directory.CreateDirectory(strSrc);
            this.MoveFileOne(StatusPath, strSrc, GLOBAL_PRESERVES_50 + ".dat");
            this.MoveFileOne(StatusPath, strSrc, CURRENT_STATUS_FILE + ".txt");
            this.MoveFileOne(StatusPath, strSrc, SRCMC_STAT_FILE + ".txt");
            this.MoveFileOne(StatusPath, strSrc, WB_LOG + ".log");
            this.MoveFileOne(StatusPath, strSrc, MC_DEBUG + ".txt");
            this.MoveFileOne(StatusPath, strSrc, MC_SRAM + ".bin");
            this.MoveFileOne(StatusPath, strSrc, MC_SYSTEM_IO + ".bin");
            this.MoveFileOne(StatusPath, strSrc, MC_TABLE + ".bin");
            this.MoveFileOne(StatusPath, strSrc, MC_DATA + ".bin");
            this.MoveFileOne(StatusPath, strSrc, SERVO_SRAM + ".bin");
            this.MoveFileOne(StatusPath, strSrc, VXD_SRAM + ".bin");

            // Error history
            pFi = new FileInfo(ObjPath + @"\" + ERROR_HIST_FILE + ".csv");
            // File.Move throws when the target exists, so an existing file is cleared of read-only
            // and deleted first; the same applies to the init and backup files below.
            if (pFi.Exists)
            {
                this.RemoveReadonlyAttribute(pFi);
                pFi.Delete();
            }
            this.MoveFileOne(StatusPath, ObjPath, ERROR_HIST_FILE + ".csv");

            // InitVC Files
            pFi = new FileInfo(ObjPath + @"\" + INIT_MC_FILE + ".txt");
            if (pFi.Exists)
            {
                this.RemoveReadonlyAttribute(pFi);
                pFi.Delete();
            }
            this.MoveFileOne(StatusPath, ObjPath, INIT_MC_FILE + ".txt");

            pFi = new FileInfo(ObjPath + @"\" + BACK_UP_FILE + ".txt");
            if (pFi.Exists)
            {
                this.RemoveReadonlyAttribute(pFi);
                pFi.Delete();
            }
            this.MoveFileOne(StatusPath, ObjPath, BACK_UP_FILE + ".txt");

            // Source Folder to "pcsystem"
            // Rename
            this.DeleteFolder(strDelPath, true);
            // Directory.Move needs the target absent, hence the delete; it runs last so that files
            // moved out above are not carried into PCSystem.
            Directory.Move(StatusPath, strDelPath);

            return true;
        }

        /// <summary>
        /// Writes the backup file for the object: it collects the bare names of the top-level files
        /// in the project and PCSystem folders and builds a 100-byte header, then hands both lists
        /// and the header to CreateBackupFile.
        /// </summary>
        private void GetBackupInfo(string FilePath, string PrjPath, string PcPath)
        {
            string[] strPrjFiles = null;
            string[] strPcFiles = null;

            string[] strFiles = null;

            IEnumerator pEnm = null;
            string strFilePath = null;

            byte[] byWbInfo = null;
            BinaryWriter pBwWbInfo = null;
            char[] strSerialNo = null;
            char[] strControllerVer = null;
            Stream pStream = null;

            // Directory.GetFiles never returns null; for an empty folder the name list stays null
            // with a count of 0.
            strFiles = Directory.GetFiles(PrjPath);
            int iPrjCnt = 0;
            if (strFiles != null)
            {
                pEnm = strFiles.GetEnumerator();

                while (pEnm.MoveNext())
                {
                    strFilePath = (string)pEnm.Current;

                    Array.Resize(ref strPrjFiles, iPrjCnt + 1);
                    GetFileName(strFilePath, out strPrjFiles[iPrjCnt]);

                    iPrjCnt++;
                }
            }

            int iPcCnt = 0;
            strPcFiles = null;
            strFiles = Directory.GetFiles(PcPath);
            if (strFiles != null)
            {
                pEnm = strFiles.GetEnumerator();

                while (pEnm.MoveNext())
                {
                    strFilePath = (string)pEnm.Current;

                    Array.Resize(ref strPcFiles, iPcCnt + 1);
                    GetFileName(strFilePath, out strPcFiles[iPcCnt]);

                    iPcCnt++;
                }
            }

            // WBinfo設定
            int iBufferSize = 100;
            // The MemoryStream wraps a fixed 100-byte buffer and cannot grow, so writing past its
            // end throws NotSupportedException.
            byWbInfo = new byte[iBufferSize];
            pStream = new MemoryStream(byWbInfo, 0, iBufferSize);
            pBwWbInfo = new BinaryWriter(pStream);

            strSerialNo = GetCtlSerialNo().ToCharArray();
            strControllerVer = GetCtlVersion().ToCharArray();

            // Header layout: five 32-bit integers (the value 100, manipulator count, current
            // manipulator, project file count, PCSystem file count) in bytes 0 to 19, the
            // controller version from byte 20 padded to 16 characters, then the serial. Characters
            // go out as UTF-8, one byte each for ASCII: a five-character version takes 5 bytes,
            // the seek skips 11, and the serial starts at byte 36.
            pBwWbInfo.Write((int)100);
            pBwWbInfo.Write((int)GetManipulatorNum());
            pBwWbInfo.Write((int)GetCurrMnp());
            pBwWbInfo.Write((int)iPrjCnt);
            pBwWbInfo.Write((int)iPcCnt);

            // strControllerVer
            if (strControllerVer != null)
            {
                pBwWbInfo.Write(strControllerVer);
                // Padding is counted in characters; a version longer than 16 characters gets no
                // padding and pushes the serial later.
                if (16 - strControllerVer.Length > 0)
                {
                    pBwWbInfo.Seek(16 - strControllerVer.Length, SeekOrigin.Current);
                }
            }
            else
            {
                pBwWbInfo.Seek(16, SeekOrigin.Current);
            }

            if (strSerialNo != null)
            {
                pBwWbInfo.Write(strSerialNo);
            }

            int iRetTemp;

            iRetTemp = CreateBackupFile(FilePath, byWbInfo, strPrjFiles, strPcFiles);
        }

        /// <summary>
        /// Lists the series directories and, for each, the names of its .epr files in the
        /// directory's EprFileName array; a directory without such files keeps a null list.
        /// </summary>
        private void GetEprFiles(out EPRINFO[] EprInfo)
        {
            int i, j;
            IEnumerator pEnm;

            string[] strFiles = null;
            EprInfo = null;
            string strPath;
            string strExt;
            string strFileName;

            pEnm = null;
            strExt = null;
            strPath = null;
            strFileName = null;

            GetSeriesDirs(out EprInfo);

            if (EprInfo != null)
            {
                strExt = "*" + EPR_EXT;
                for (i = 0; i < EprInfo.Length; i++)
                {
                    // A three-letter extension pattern such as "*.epr" also matches longer
                    // extensions that start with epr; CheckModelName compares whole names, so such
                    // extras never match a model.
                    strFiles = Directory.GetFiles(EprInfo[i].DirPath, strExt);

                    if (strFiles != null)
                    {
                        pEnm = strFiles.GetEnumerator();
                        j = 0;

                        while (pEnm.MoveNext())
                        {
                            strPath = (string)pEnm.Current;
                            GetFileName(strPath, out strFileName);

                            // Array.Resize works on the array element itself; copying EprInfo[i]
                            // into a local struct first would resize only the copy.
                            Array.Resize(ref EprInfo[i].EprFileName, j + 1);
                            EprInfo[i].EprFileName[j] = strFileName;

                            j++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lists the subdirectories of the EPR folder under the common files path, one EPRINFO per
        /// directory with DirPath set and Series taken from the text after the last backslash.
        /// Directory.GetDirectories throws when the EPR folder is missing.
        /// </summary>
        private void GetSeriesDirs(out EPRINFO[] EprInfo)
        {
            int i;

            IEnumerator pEnm;

            string[] strDirs = null;
            EprInfo = null;
            string strPath;

            int iSlash;

            pEnm = null;
            strPath = null;

            strPath = m_strCommonFilePath + @"\" + EPR_ROOT_DIR;

            strDirs = Directory.GetDirectories(strPath);

            if (strDirs != null)
            {
                pEnm = strDirs.GetEnumerator();

                i = 0;
                while (pEnm.MoveNext())
                {
                    Array.Resize(ref EprInfo, i + 1);
                    EprInfo[i].DirPath = (string)pEnm.Current;

                    // For a path ending in "\EPR\Series1" the series is "Series1"; for a rooted
                    // path iSlash is always above 0.
                    iSlash = EprInfo[i].DirPath.LastIndexOf('\\');
                    if (iSlash > 0)
                    {
                        EprInfo[i].Series = EprInfo[i].DirPath.Substring(iSlash + 1);
                    }

                    i++;
                }
            }
        }

        /// <summary>
        /// True when any entry equals the model name plus .epr, ignoring case: model "ABC" matches
        /// "abc.EPR". A null list gives false.
        /// </summary>
        private bool CheckModelName(string MnpModelName, string[] EprFile)
        {
            int i;
            bool bRet;

            string strFileName;

            bRet = false;
            strFileName = null;

            if (EprFile != null)
            {
                strFileName = MnpModelName + EPR_EXT;
                for (i = 0; i < EprFile.Length; i++)
                {
                    if (string.Compare(strFileName, EprFile[i], true) == 0)
                    {
                        bRet = true;
                        break;
                    }
                }
            }

            return bRet;
        }
        #endregion

        #region Version

        /// <summary>
        /// Checks only virtual controllers. The result is
        /// SLE_DIFFERENT_CONTROLLER_VIRTUAL_CONTROLLER when the simulator's minimum version is
        /// above 5.4.0 (RC50) or 6.2.0 (others), or when the controller version is above 9.9.9.9.
        /// </summary>
        private int CheckVersion(int CtrlType, int RcType)
        {
            int iRetTemp, iRetTemp1;

            string wantVersion = null;
            string strSimVersion = null;

            iRetTemp1 = 0;

            if (CtrlType != VC50)
            {
                return iRetTemp1;
            }

            // Only the virtual controller's minimum simulator version is fetched; a failure there
            // is returned unchanged.
            iRetTemp = GetMinimumSimulatorVer(ref strSimVersion);
            if (iRetTemp != SLE_SUCCESS)
            {
                return iRetTemp;
            }

            if (RcType == RC50)
            {
                wantVersion = RC50_SIM_VERSION;
            }
            else
            {
                wantVersion = RC60_SIM_VERSION;
            }

            int retP;

            // retP below 0 means the first version is lower than the second. Both checks can set
            // the same code, and neither stops the other.
            retP = CompareVersion(wantVersion, strSimVersion);
            if (retP < 0)
            {
                iRetTemp1 = SLE_DIFFERENT_CONTROLLER_VIRTUAL_CONTROLLER;
            }

            retP = CompareVersion(LATEST_SUPPORTED_VER, GetCtlVersion());
            if (retP < 0)
            {
                iRetTemp1 = SLE_DIFFERENT_CONTROLLER_VIRTUAL_CONTROLLER;
            }

            return iRetTemp1;
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： バージョン比較
        //
        // 変数： Ver1            バージョン1
        //        Ver2            バージョン2
        // 戻り値：-1             バージョン1 < バージョン2
        //          0             バージョン1 = バージョン2
        //          1             バージョン1 > バージョン2
        //
        //////////////////////////////////////////////////////////////////
        private int CompareVersion(string Ver1, string Ver2)
        {
            // Parts are compared as integers from left to right and missing parts count as 0:
            // "5.4" equals "5.4.0", and "5.10" is above "5.9". A part that is not a plain integer
            // makes int.Parse throw.
            int i;

            string[] strSplit1 = null;
            string[] strSplit2 = null;

            int iVer1, iVer2;

            int iRet;
            int iItemMax;

            char[] cSeparator = new char[1] { '.' };

            strSplit1 = Ver1.Split(cSeparator);
            strSplit2 = Ver2.Split(cSeparator);

            iRet = 0;

            iItemMax = Math.Max(strSplit1.Length, strSplit2.Length);

            for (i = 0; i < iItemMax; i++)
            {
                iVer1 = 0;
                if (i < strSplit1.Length)
                {
                    iVer1 = int.Parse(strSplit1[i]);
                }

                iVer2 = 0;
                if (i < strSplit2.Length)
                {
                    iVer2 = int.Parse(strSplit2[i]);
                }

                if (iVer1 < iVer2)
                {
                    iRet = -1;
                    break;
                }
                else if (iVer1 > iVer2)
                {
                    iRet = 1;
                    break;
                }
            }

            return iRet;
        }
        #endregion

        #region Internal Functions (Object / Registry / File)

        /// <summary>
        /// Returns 0 (success) for any input.
        /// </summary>
        private int GetControllerMotorAmp(int CtrlType, int RcType)
        {
            int iRet;
            iRet = 0;

            return iRet;
        }

        /// <summary>
        /// Creates a new object folder under the simulator root from the InitVC template in the
        /// common files folder. Only RC50 sets the paths; for other types they stay null and the
        /// method returns false. The init file is copied from its EX50_NUM-suffixed template name
        /// to the unsuffixed name; the error history and backup files and the top-level files of
        /// System, Project and PCSystem are copied when present, overwriting.
        /// </summary>
        private bool MakeObjectInfo(string ObjName, int RcType)
        {
            string strInitFileRoot;
            string strSFileRoot;
            string strSrc;
            string strOut;

            string strInitFileSrc;
            string strInitFileSrc2;

            DirectoryInfo pDi;

            string strExNum = null;

            strInitFileRoot = null;
            strSFileRoot = null;
            strSrc = null;
            strOut = null;
            strInitFileSrc = null;
            strInitFileSrc2 = null;

            pDi = null;

            if (RcType == RC50)
            {
                strInitFileRoot = m_strCommonFilePath + @"\" + INIT_VC_50_DIR;
                strSFileRoot = m_strRc50AppPath + @"\" + SIMULATOR_50_ROOT_DIR + @"\" + ObjName;
                strExNum = EX50_NUM;
            }

            if (Directory.Exists(strInitFileRoot))
            {
                if (!(Directory.Exists(strSFileRoot)))
                {
                    pDi = Directory.CreateDirectory(strSFileRoot);
                }

                strInitFileSrc = strInitFileRoot + @"\" + INIT_MC_FILE + strExNum + ".txt";
                strInitFileSrc2 = strSFileRoot + @"\" + INIT_MC_FILE + ".txt";
                if (File.Exists(strInitFileSrc))
                {
                    File.Copy(strInitFileSrc, strInitFileSrc2, true);
                }

                strInitFileSrc = strInitFileRoot + @"\" + ERROR_HISTORY_FILE + ".csv";
                strInitFileSrc2 = strSFileRoot + @"\" + ERROR_HISTORY_FILE + ".csv";
                if (File.Exists(strInitFileSrc))
                {
                    File.Copy(strInitFileSrc, strInitFileSrc2, true);
                }

                strInitFileSrc = strInitFileRoot + @"\" + BACK_UP_FILE + ".txt";
                strInitFileSrc2 = strSFileRoot + @"\" + BACK_UP_FILE + ".txt";
                if (File.Exists(strInitFileSrc))
                {
                    File.Copy(strInitFileSrc, strInitFileSrc2, true);
                }
            }
            else
            {
                return false;
            }

            // system copy
            strSrc = strInitFileRoot + @"\" + SYSTEM_DIR_50;
            strOut = strSFileRoot + @"\" + SYSTEM_DIR_50;
            if (Directory.Exists(strSrc))
            {
                if (!(Directory.Exists(strOut)))
                {
                    pDi = Directory.CreateDirectory(strOut);
                }
                CopyFiles(strSrc, strOut);
            }

            // Project copy
            strSrc = strInitFileRoot + @"\" + PROJECT_DIR_50;
            strOut = strSFileRoot + @"\" + PROJECT_DIR_50;
            if (Directory.Exists(strSrc))
            {
                if (!(Directory.Exists(strOut)))
                {
                    pDi = Directory.CreateDirectory(strOut);
                }
                CopyFiles(strSrc, strOut);
            }

            // pcsystem copy
            strSrc = strInitFileRoot + @"\" + PCSYSTEM_DIR_50;
            strOut = strSFileRoot + @"\" + PCSYSTEM_DIR_50;
            if (Directory.Exists(strSrc))
            {
                if (!(Directory.Exists(strOut)))
                {
                    pDi = Directory.CreateDirectory(strOut);
                }
                CopyFiles(strSrc, strOut);
            }

            return true;
        }

        /// <summary>
        /// Resolves an object name to its folder name: for RC50 it reads the registry value named
        /// after the object under SimObject50, whose data SetRegInfo writes as SO50_&lt;serial&gt;,
        /// and falls back to the name itself when absent. An empty name gives false; other types
        /// return true with Path unchanged.
        /// </summary>
        private bool GetRegInfo(int RcType, ref REGINFO RegInfo)
        {
            string strPath;
            string strOrgPath;

            strPath = null;
            strOrgPath = null;

            bool bRet;

            if (String.IsNullOrEmpty(RegInfo.Name))
            {
                bRet = false;
            }
            else
            {
                if (RcType == RC50)
                {
                    strPath = REG_RC50_ROOT + "\\" + ROOT_SIMULATOR_KEY + "\\" + OBJECT_50_KEY;

                    strOrgPath = (string)GetRegValue(null, strPath, RegInfo.Name);
                    if (String.IsNullOrEmpty(strOrgPath))
                    {
                        RegInfo.Path = RegInfo.Name;
                    }
                    else
                    {
                        RegInfo.Path = strOrgPath;
                    }
                }

                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// Deletes the object's registry value. For RC50 a missing value counts as success with no
        /// delete; an empty name gives false.
        /// </summary>
        private bool RemoveRegInfo(int RcType, REGINFO RegInfo)
        {
            string strPath;
            string strOrgPath;

            strPath = null;
            strOrgPath = null;

            if (String.IsNullOrEmpty(RegInfo.Name))
            {
                return false;
            }

            if (RcType == RC50)
            {
                strPath = REG_RC50_ROOT + "\\" + ROOT_SIMULATOR_KEY + "\\" + OBJECT_50_KEY;

                strOrgPath = (string)GetRegValue(null, strPath, RegInfo.Name);
                if (String.IsNullOrEmpty(strOrgPath))
                {
                    RegInfo.Path = RegInfo.Name;

                    return true;
                }
                else
                {
                    RegInfo.Path = strOrgPath;
                }
            }

            DeleteRegValue(strPath, RegInfo.Name);

            return true;
        }

        /// <summary>
        /// Records a real controller's object: under SimObject50 the value named after the object
        /// gets the data SO50_&lt;serial&gt;. VC50 returns true with no write; an empty serial or
        /// name gives false.
        /// </summary>
        private bool SetRegInfo(int CtrlType, int RcType, REGINFO RegInfo)
        {
            string strRegPath;
            string strRegKey;

            strRegPath = null;
            strRegKey = null;

            if (CtrlType == VC50)
            {
                return true;
            }

            if (string.IsNullOrEmpty(RegInfo.SerialNo) == true)
            {
                return false;
            }

            if (String.IsNullOrEmpty(RegInfo.Name))
            {
                return false;
            }

            if (RcType == RC50)
            {
                strRegPath = REG_RC50_ROOT + "\\" + ROOT_SIMULATOR_KEY + "\\" + OBJECT_50_KEY;
                strRegKey = "SO50_" + RegInfo.SerialNo;
            }

            // SetRegString takes the data first, then the key path, then the value name.
            SetRegString(strRegKey, strRegPath, RegInfo.Name);

            return true;
        }

        /// <summary>
        /// Moves the object's registry entry to a new value name while keeping its data. For RC50 a
        /// missing entry counts as success with nothing renamed; an empty old name gives false.
        /// </summary>
        private bool RenameRegInfo(int RcType, REGINFO RegInfo, string NewName)
        {
            string strPath;
            string strOrgPath;

            strPath = null;
            strOrgPath = null;

            if (String.IsNullOrEmpty(RegInfo.Name))
            {
                return false;
            }

            if (RcType == RC50)
            {
                strPath = REG_RC50_ROOT + "\\" + ROOT_SIMULATOR_KEY + "\\" + OBJECT_50_KEY;

                strOrgPath = (string)GetRegValue(null, strPath, RegInfo.Name);
                if (String.IsNullOrEmpty(strOrgPath))
                {
                    RegInfo.Path = RegInfo.Name;

                    return true;
                }
                else
                {
                    RegInfo.Path = strOrgPath;
                }
            }

            // The old value is deleted before the new one is written; the data read above carries
            // over.
            DeleteRegValue(strPath, RegInfo.Name);
            SetRegString(strOrgPath, strPath, NewName);

            return true;
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： グローバル変数をレジストリから取得
        //
        // 変数： pDefValue       デフォルト値
        //        strKey          レジストリキー
        //        strVal          レジストリ値名
        //
        //////////////////////////////////////////////////////////////////
        private object GetRegValue(object pDefValue, string strKey, string strVal)
        {

            Microsoft.Win32.RegistryKey pWin32Reg;
            object pVal = null;

            pWin32Reg = null;

            pVal = pDefValue;

            // Reads from HKEY_LOCAL_MACHINE. The default comes back both when the key is missing
            // and when the value is missing; with a null default that is null.
            pWin32Reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKey);

            if (pWin32Reg != null)
            {
                pVal = pWin32Reg.GetValue(strVal, pDefValue);
                pWin32Reg.Close();
            }

            return pVal;
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： レジストリに文字列を保存
        //
        // 変数： value           値
        //        strKey          レジストリキー
        //        strVal          レジストリ値名
        //
        //////////////////////////////////////////////////////////////////
        private bool SetRegString(string Value, string strKey, string strVal)
        {

            Microsoft.Win32.RegistryKey pWin32Reg = null;

            // Opens the key for writing or creates it. Writing under HKEY_LOCAL_MACHINE needs
            // rights the process may lack, and the registry call throws then.
            pWin32Reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKey, true);

            if (pWin32Reg == null)
            {
                pWin32Reg = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(strKey);
            }

            pWin32Reg.SetValue(strVal, Value, Microsoft.Win32.RegistryValueKind.String);
            pWin32Reg.Close();

            return true;
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： レジストリにDWORDを保存
        //
        // 変数： value           値
        //        strKey          レジストリキー
        //        strVal          レジストリ値名
        //
        //////////////////////////////////////////////////////////////////
        private bool SetRegDWORD(int Value, string strKey, string strVal)
        {

            Microsoft.Win32.RegistryKey pWin32Reg = null;

            // Same open-or-create step as SetRegString; the value is stored as a 32-bit DWORD.
            pWin32Reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKey, true);

            if (pWin32Reg == null)
            {
                pWin32Reg = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(strKey);
            }

            pWin32Reg.SetValue(strVal, Value, Microsoft.Win32.RegistryValueKind.DWord);
            pWin32Reg.Close();

            return true;
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： レジストリのバリューを削除
        //
        // 変数： strKey          レジストリキー
        //        strVal          レジストリ値名
        //
        //////////////////////////////////////////////////////////////////
        private bool DeleteRegValue(string strKey, string strVal)
        {
            Microsoft.Win32.RegistryKey pWin32Reg = null;

            pWin32Reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKey, true);

            if (pWin32Reg != null)
            {
                // The false argument makes a missing value a no-op instead of an exception.
                pWin32Reg.DeleteValue(strVal, false);
                pWin32Reg.Close();
            }

            return true;
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： レジストリのキーを削除
        //
        // 変数： strKey          レジストリキー
        //
        //////////////////////////////////////////////////////////////////
        private bool DeleteRegKey(string strKey)
        {
            Microsoft.Win32.RegistryKey pWin32Reg = null;

            pWin32Reg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKey, true);

            if (pWin32Reg != null)
            {
                // The handle is closed before the delete; DeleteSubKey still throws when the key
                // has subkeys.
                pWin32Reg.Close();
                Microsoft.Win32.Registry.LocalMachine.DeleteSubKey(strKey, false);
            }

            return true;
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： フォルダ内のファイルの読み込み専用属性を解除後、削除
        //
        // 変数： DirPath         フォルダ名
        //        Filter          検索パターン
        //
        //////////////////////////////////////////////////////////////////
        private void DeleteFiles(string DirPath, string Filter)
        {
            FileInfo pFi;
            string[] strFiles = null;
            IEnumerator pEnm = null;
            string strPath = null;

            pFi = null;

            // Top-level files only; subfolders are left. An empty or null filter means every file.
            // Read-only is cleared first because deleting a read-only file throws
            // UnauthorizedAccessException.
            if (String.IsNullOrEmpty(Filter))
            {
                strFiles = Directory.GetFiles(DirPath);
            }
            else
            {
                strFiles = Directory.GetFiles(DirPath, Filter);
            }

            if (strFiles != null)
            {
                pEnm = strFiles.GetEnumerator();

                while (pEnm.MoveNext())
                {
                    strPath = (string)pEnm.Current;

                    pFi = new FileInfo(strPath);

                    if (pFi.Exists)
                    {
                        this.RemoveReadonlyAttribute(pFi);
                        pFi.Delete();
                    }
                }
            }
        }

        private void DeleteFiles(string DirPath)
        {
            this.DeleteFiles(DirPath, "");
        }


        private void CopyFiles(string FromPath, string ToPath, string Filter)
        {
            string[] strFiles = null;
            string strSrcPath;
            IEnumerator pEnm = null;

            string strFileName;
            string strOutPath;

            strSrcPath = null;
            strFileName = null;
            strOutPath = null;

            // Copies top-level files only, keeping each file name and overwriting targets; the
            // target folder must already exist.
            if (String.IsNullOrEmpty(Filter))
            {
                strFiles = Directory.GetFiles(FromPath);
            }
            else
            {
                strFiles = Directory.GetFiles(FromPath, Filter);
            }

            if (strFiles != null)
            {
                pEnm = strFiles.GetEnumerator();

                while (pEnm.MoveNext())
                {
                    strSrcPath = (string)pEnm.Current;
                    this.GetFileName(strSrcPath, out strFileName);
                    strOutPath = ToPath + @"\" + strFileName;

                    File.Copy(strSrcPath, strOutPath, true);
                }
            }
        }

        private void CopyFiles(string FromPath, string ToPath)
        {
            this.CopyFiles(FromPath, ToPath, "");
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： ファイルパスからファイル名を取得する
        //
        //////////////////////////////////////////////////////////////////
        private void GetFileName(string FilePath, out string FileName)
        {
            IEnumerator pEnm = null;
            string[] strSplit = null;


            pEnm = null;
            FileName = null;

            char[] cSeparator = new char[1] { '\\' };
            string strItem = null;

            // Takes the text after the last backslash: "C:\a\b.txt" gives "b.txt", a name without
            // a backslash comes back whole, and a path ending in a backslash gives an empty
            // string. Split never returns null, so the check always passes.
            strSplit = FilePath.Split(cSeparator);
            if (strSplit != null)
            {
                pEnm = strSplit.GetEnumerator();

                while (pEnm.MoveNext())
                {
                    strItem = (string)pEnm.Current;
                }

                FileName = strItem;
            }
        }

        private void MoveFiles(string FromPath, string ToPath, string Filter)
        {
            string[] strFiles = null;
            string strSrcPath;
            IEnumerator pEnm = null;

            string strFileName;
            string strOutPath;

            strSrcPath = null;
            strFileName = null;
            strOutPath = null;

            if (String.IsNullOrEmpty(Filter))
            {
                strFiles = Directory.GetFiles(FromPath);
            }
            else
            {
                strFiles = Directory.GetFiles(FromPath, Filter);
            }

            if (strFiles != null)
            {
                pEnm = strFiles.GetEnumerator();

                while (pEnm.MoveNext())
                {
                    strSrcPath = (string)pEnm.Current;
                    this.GetFileName(strSrcPath, out strFileName);
                    strOutPath = ToPath + @"\" + strFileName;

                    // File.Move throws when the target file exists, so callers clear the
                    // destination folder first.
                    File.Move(strSrcPath, strOutPath);
                }
            }
        }

        private void MoveFileOne(string FromPath, string ToPath, string FileName)
        {
            string strSrcPath;
            string strOutPath;

            strSrcPath = null;
            strOutPath = null;

            strSrcPath = FromPath + @"\" + FileName;
            strOutPath = ToPath + @"\" + FileName;

            // A missing source file is skipped without error.
            if (File.Exists(strSrcPath))
            {
                File.Move(strSrcPath, strOutPath);
            }
        }
        //////////////////////////////////////////////////////////////////
        //
        // 解説： フォルダ内の全ての読み込み専用属性を解除後、削除
        //
        // 変数： DirInfo DirPath        解除するフォルダ名
        //
        //////////////////////////////////////////////////////////////////
        private void DeleteFolder(string DirPath, bool AllObject)
        {
            DirectoryInfo pDi;

            pDi = new DirectoryInfo(DirPath);
            if (pDi.Exists)
            {
                // Read-only is cleared through the whole tree first, since the delete fails on
                // read-only entries.
                RemoveReadonlyAttribute(pDi);
                pDi.Delete(AllObject);
            }
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： ファイルの読み込み専用属性を解除する
        //
        // 変数： FileInfo fileInfo        解除するファイル情報
        //
        //////////////////////////////////////////////////////////////////
        private void RemoveReadonlyAttribute(FileInfo fileInfo)
        {
            //読み取り専用属性がある時は、読み取り専用属性を解除
            if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Setting Normal clears every attribute, not only read-only, so hidden or archive
                // flags are lost too.
                fileInfo.Attributes = FileAttributes.Normal;
            }
        }

        //////////////////////////////////////////////////////////////////
        //
        // 解説： ディレクトリ内の全ての読み込み専用属性を解除する
        //
        // 変数： DirectoryInfo dirInfo   解除するディレクトリ情報
        //
        //////////////////////////////////////////////////////////////////
        private void RemoveReadonlyAttribute(DirectoryInfo dirInfo)
        {
            // Walks the tree depth-first: the directory itself, its files, then each subdirectory
            // recursively.
            int i;
            FileInfo[] filesInfos = null;
            FileInfo fileInfo;
            DirectoryInfo[] subDirs = null;
            DirectoryInfo subDirInfo;

            fileInfo = null;
            subDirInfo = null;

            //ディレクトリに読み取り専用属性がある時は、読み取り専用属性を解除
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                dirInfo.Attributes = FileAttributes.Normal;
            }

            //ディレクトリ内の全てのファイルに対して
            filesInfos = dirInfo.GetFiles();
            for (i = 0; i < filesInfos.Length; i++)
            {
                fileInfo = filesInfos[i];

                RemoveReadonlyAttribute(fileInfo);
            }

            //ディレクトリ内の全てのディレクトリに対して、再帰的に処理
            subDirs = dirInfo.GetDirectories();
            for (i = 0; i < subDirs.Length; i++)
            {
                subDirInfo = subDirs[i];

                RemoveReadonlyAttribute(subDirInfo);
            }
        }

        #endregion
    }
}
