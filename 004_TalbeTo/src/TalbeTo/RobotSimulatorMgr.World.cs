using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SimulatorLib;

namespace TalbeTo
{
	public unsafe partial class RobotSimulatorMgr
	{
		public static class ERSimulatorHelp
		{
			/// <summary>The render options dialog; the other simulator dialogs use 22100, 22110 and 22130.</summary>
			public const int Context_Dialog_Settings = 22120;
		}

		/// <summary>Object properties of the engine: name, position, rotation, half size.</summary>
		internal const int PROPERTY_NAME = 0;
		internal const int PROPERTY_POSITION = 1;
		internal const int PROPERTY_ROTATION = 2;
		internal const int PROPERTY_EXTENT = 3;
		private const int NUM_JOINTS = 9;
		private static string[] OBJECT_NAMES = new string[] { "Robot", "Sphere", "Box", "Cylinder", "Plane", "CAD" };

		/// <summary>
		/// Makes the robot world, the playback, joint-drag and coordinate blocks, the movie writer,
		/// the simulator manager of 015 (with its events) and the simulator window.
		/// </summary>
		public RobotSimulatorMgr()
		{
			m_pRobotDataLoaderList = new List<CADLOADER_INFO>();
			m_pCADDataLoaderList = new List<CADLOADER_INFO>();
			m_DrawCmdQue = new CDrawCmdQue();
			m_DrawCmdQue.Initialize();
			m_DrawCmdQue.m_SimulatorMgr = this;
			m_pConnectionInfo = new CONNECTION_INFO();
			m_pConnectionInfo.nConnectStatus = -1;
			m_pConnectionInfo.usCtrlPhase = 100;
			m_pPlaybackInfo = (PLAYBACK_INFO*)Module1.NewArray((uint)sizeof(PLAYBACK_INFO));
			m_pJointDragInfo = (JOINT_DRAG_INFO*)Module1.NewArray((uint)sizeof(JOINT_DRAG_INFO));
			ResetJointDragInfo();
			m_pCoordinateSystemInfo = (COORDINATE_SYSTEM_INFO*)Module1.NewArray((uint)sizeof(COORDINATE_SYSTEM_INFO));
			m_pCoordinateSystemInfo->bIsWorld = 1;
			m_pAviManager = Module1.InitAviManager((AviManager*)Module1.NewArray((uint)sizeof(AviManager)));
			fixed (void** ppWorld = &Module1.m_pWorldInstance)
			{
				Module1.ROBOTWORLD_Init(ppWorld);
			}
			m_bAtStartup = true;
			m_pSimMng = new SimulatorMngClass();
			m_pSimMng.SMngCtrlStatusOpeModeEvent += CtrlStatusOpeModeEventHandler;
			m_pSimMng.SMngLocalChangedEvent += LocalChangedEventHandler;
			m_pSimMng.SMngToolChangedEvent += ToolChangedEventHandler;
			m_pSimMng.SMngBoxChangedEvent += BoxChangedEventHandler;
			m_pSimMng.SMngPlaneChangedEvent += PlaneChangedEventHandler;
			m_pSimMng.SMngPalletChangedEvent += PalletChangedEventHandler;
			m_pSimMng.SMngStartTaskEvent += StartTaskEventHandler;
			m_pSimMng.SMngStartAsyncCmdEvent += StartAsyncCmdEventHandler;
			m_pSimMng.SMngEndAsyncCmdEvent += EndAsyncCmdEventHandler;
			m_pSimulatorForm = new RobotSimulatorForm(this);
		}

		#region Connection and objects

		/// <summary>
		/// Connects the simulator manager to the controller (127.0.0.1 is the virtual one), reads
		/// its state and robot count and starts the draw-command thread. The robots and objects are
		/// added by LoadSimulatorObjects.
		/// </summary>
		public int ConnectController(string pConnectName, int nRCType, string pIPAddress, int nPort)
		{
			int nResult = m_pSimMng.SMngInit(pConnectName, nRCType, pIPAddress, nPort);
			if (nResult != 0)
			{
				return nResult;
			}
			m_pConnectionInfo.pConnectName = pConnectName;
			m_pConnectionInfo.nRCType = nRCType;
			m_pConnectionInfo.pIPAddress = pIPAddress;
			m_pConnectionInfo.nPort = nPort;
			m_pConnectionInfo.nConnectStatus = 0;
			SimulatorMngClass.CTRLSTATUS pStatus = null;
			if (m_pSimMng.SMngGetControllerState(ref pStatus) == 0 && pStatus != null)
			{
				m_pConnectionInfo.usCtrlPhase = pStatus.Phase;
				m_pConnectionInfo.usCtrlOprMode = pStatus.OprMode;
			}
			m_nNumManipulator = 0;
			m_pSimMng.SMngGetMnpNum(ref m_nNumManipulator);
			m_bUpdateDrawThread = true;
			m_pUpdateDrawThread = new Thread(UpdateDrawThread);
			m_pUpdateDrawThread.IsBackground = true;
			m_pUpdateDrawThread.Start();
			SetSimulatorMode(SimulatorMode.Sync);
			if (ProjectOpened)
			{
				// A project opened before the connect listed no logs: list them now, as ProjectOpen does.
				m_pSimulatorForm.PlaybackControlReset();
			}
			return 0;
		}

		/// <summary>
		/// Adds a robot for each manipulator of the controller, then the objects saved in
		/// &lt;RC dir&gt;\Simulator\&lt;object&gt;\SimObjects.dat. 7752 when the file cannot be read.
		/// </summary>
		public int LoadSimulatorObjects()
		{
			for (int i = 1; i <= m_nNumManipulator; i++)
			{
				AddRobot(i);
			}
			string objectName = string.Empty;
			int nResult = GetRegInfo(m_pConnectionInfo.pConnectName, ref objectName, m_pConnectionInfo.nRCType);
			if (nResult != 0)
			{
				return nResult;
			}
			nResult = ReadSimulatorObjectFile(m_pRCDirectory + "\\Simulator\\" + objectName + "\\" + ERSimulatorMain.SIMOBJECT_FILE);
			m_pSimulatorForm.ObjectListTreeViewSetSelectRootNode();
			m_bSimulatorObjectUpdated = false;
			return nResult;
		}

		/// <summary>
		/// Reads what Module1.SaveSimulatorObjectFile writes (no file: nothing to read); saved robots
		/// only take their place.
		/// </summary>
		private int ReadSimulatorObjectFile(string fileName)
		{
			try
			{
				using (BinaryReader reader = new BinaryReader(File.OpenRead(fileName)))
				{
					long lHeader = reader.ReadInt64();
					if (!Module1.IsValidHeaderInfo(&lHeader))
					{
						return 7752;
					}
					int nCount = reader.ReadInt32();
					IntPtr[] pObjects = new IntPtr[nCount];
					int[] nParents = new int[nCount];
					for (int i = 0; i < nCount; i++)
					{
						int nType = reader.ReadInt32();
						uint unNumber = reader.ReadUInt32();
						nParents[i] = reader.ReadInt32();
						string strName = reader.ReadString();
						double* pValues = stackalloc double[9];
						for (int k = 0; k < 9; k++)
						{
							pValues[k] = reader.ReadDouble();
						}
						uint unMargin = reader.ReadUInt32();
						WorldObject* pObject = null;
						if (nType == (int)WorldObjectType.OBJECT_TYPE_ROBOT)
						{
							Module1.ROBOTWORLD_FindRobotByNumber(Module1.m_pWorldInstance, (int)unNumber, &pObject);
						}
						else if (Module1.ROBOTWORLD_AddObject(Module1.m_pWorldInstance, nType, 0, &pObject) == 0)
						{
							fixed (char* pName = strName)
							{
								Module1.ROBOTOBJECT_SetProperty(pObject, PROPERTY_NAME, pName);
							}
							Module1.ROBOTOBJECT_SetProperty(pObject, PROPERTY_EXTENT, pValues + 6);
							Module1.ROBOTOBJECT_SetCollisionMargin(pObject, 0, unMargin);
						}
						if (pObject != null)
						{
							Module1.ROBOTOBJECT_SetProperty(pObject, PROPERTY_POSITION, pValues);
							Module1.ROBOTOBJECT_SetProperty(pObject, PROPERTY_ROTATION, pValues + 3);
						}
						pObjects[i] = (IntPtr)pObject;
					}
					for (int i = 0; i < nCount; i++)
					{
						if (pObjects[i] != IntPtr.Zero && nParents[i] >= 0 && nParents[i] < nCount && pObjects[nParents[i]] != IntPtr.Zero)
						{
							Module1.ROBOTOBJECT_SetParentObject((WorldObject*)pObjects[i], (WorldObject*)pObjects[nParents[i]]);
						}
					}
					for (int i = 0; i < nCount; i++)
					{
						WorldObject* pObject = (WorldObject*)pObjects[i];
						if (pObject != null && Module1.ROBOTOBJECT_GetObjectType(pObject) != (int)WorldObjectType.OBJECT_TYPE_ROBOT)
						{
							m_pSimulatorForm.AddObjectEndUpdate(pObject);
						}
					}
				}
			}
			catch (FileNotFoundException)
			{
				return 0;
			}
			catch (DirectoryNotFoundException)
			{
				return 0;
			}
			catch (IOException)
			{
				return 7752;
			}
			return 0;
		}

		private void AddRobot(int nRobotNumber)
		{
			SimulatorMngClass.MNPINFO pMnpInfo = null;
			WorldObject* pRobot = null;
			if (m_pSimMng.SMngGetManipulator(nRobotNumber, ref pMnpInfo) != 0 || pMnpInfo == null)
			{
				return;
			}
			if (Module1.ROBOTWORLD_AddObject(Module1.m_pWorldInstance, (int)WorldObjectType.OBJECT_TYPE_ROBOT, 0, &pRobot) != 0)
			{
				return;
			}
			Module1.ROBOTOBJECT_SetRobotNumber(pRobot, (uint)nRobotNumber);
			SetRobotMnpInfo(pRobot, pMnpInfo);
			SimulatorMngClass.LOCALINFO[] pLocals = null;
			SimulatorMngClass.TOOLINFODATA[] pTools = null;
			SimulatorMngClass.BOXINFO[] pBoxes = null;
			SimulatorMngClass.PLANEINFO[] pPlanes = null;
			if (m_pSimMng.SMngGetAllLocalSetting(nRobotNumber, ref pLocals) == 0 && pLocals != null && pLocals.Length >= 16)
			{
				SetInitLocalSettings(pRobot, pLocals);
			}
			if (m_pSimMng.SMngGetAllToolSetting(nRobotNumber, ref pTools) == 0 && pTools != null && pTools.Length >= 15)
			{
				SetInitToolSettings(pRobot, pTools);
			}
			if (m_pSimMng.SMngGetAllBoxSetting(nRobotNumber, ref pBoxes) == 0 && pBoxes != null && pBoxes.Length >= 15)
			{
				SetInitBoxSettings(pRobot, pBoxes);
			}
			if (m_pSimMng.SMngGetAllPlaneSetting(nRobotNumber, ref pPlanes) == 0 && pPlanes != null && pPlanes.Length >= 15)
			{
				SetInitPlaneSettings(pRobot, pPlanes);
			}
			m_pSimulatorForm.AddObjectEndUpdate(pRobot);
		}

		private void SetRobotMnpInfo(WorldObject* pRobot, SimulatorMngClass.MNPINFO pMnpInfo)
		{
			fixed (char* pModel = pMnpInfo.MnpModelName, pName = pMnpInfo.MnpName, pSerial = pMnpInfo.MnpSirialNo)
			{
				Module1.ROBOTOBJECT_SetRobotMnpInfo(pRobot, pModel, pName, pSerial, pMnpInfo.MnpType, pMnpInfo.STExist, pMnpInfo.MountType);
				if (pName != null)
				{
					Module1.ROBOTOBJECT_SetProperty(pRobot, PROPERTY_NAME, pName);
				}
			}
		}

		/// <summary>
		/// Adds a sphere, box, cylinder, plane or CAD object of 100 mm at the position (metres),
		/// named after its kind and the first free number, for example "Box1".
		/// </summary>
		public int AddObject(WorldObjectType nType, Tuple3f_t* pPosition)
		{
			WorldObject* pObject = null;
			if (nType == WorldObjectType.OBJECT_TYPE_ROBOT)
			{
				return -691;
			}
			int nResult = Module1.ROBOTWORLD_AddObject(Module1.m_pWorldInstance, (int)nType, 0, &pObject);
			if (nResult != 0)
			{
				return nResult;
			}
			Tuple3f_t extent = new Tuple3f_t();
			extent.x = extent.y = extent.z = 0.05;
			string strName = null;
			for (int n = 1; strName == null; n++)
			{
				strName = OBJECT_NAMES[(int)nType] + n;
				std.StdObjectMap* pMap = null;
				GetWorldObjectMap(&pMap);
				for (int i = 0; i < pMap->nCount; i++)
				{
					char* pOtherName = null;
					Module1.ROBOTOBJECT_GetProperty(pMap->ppObjects[i], PROPERTY_NAME, (void**)&pOtherName);
					if (strName == new string(pOtherName))
					{
						strName = null;
						break;
					}
				}
			}
			fixed (char* pName = strName)
			{
				Module1.ROBOTOBJECT_SetProperty(pObject, PROPERTY_NAME, pName);
			}
			Module1.ROBOTOBJECT_SetProperty(pObject, PROPERTY_POSITION, pPosition);
			Module1.ROBOTOBJECT_SetProperty(pObject, PROPERTY_EXTENT, &extent);
			AddObjectEndUpdate(pObject);
			CheckCollision();
			m_pSimulatorForm.ObjectListTreeViewSetSelectedObject(pObject);
			return 0;
		}

		public int RemoveObject(WorldObject* pWorldObject)
		{
			if (Module1.ROBOTOBJECT_GetObjectType(pWorldObject) <= (int)WorldObjectType.OBJECT_TYPE_ROBOT)
			{
				return -691;
			}
			m_pSimulatorForm.RemoveObjectStartUpdate(pWorldObject);
			int nResult = Module1.ROBOTWORLD_RemoveObject(Module1.m_pWorldInstance, pWorldObject);
			CheckCollision();
			m_pSimulatorForm.OpenGLCanvasOnPaint();
			return nResult;
		}

		/// <summary>A hand is a CAD object whose parent is the robot.</summary>
		public int AddHand(WorldObject* pRobot)
		{
			WorldObject* pHand = null;
			if (Module1.ROBOTOBJECT_GetObjectType(pRobot) != (int)WorldObjectType.OBJECT_TYPE_ROBOT || FindHand(pRobot) != null)
			{
				return -691;
			}
			int nResult = Module1.ROBOTWORLD_AddObject(Module1.m_pWorldInstance, (int)WorldObjectType.OBJECT_TYPE_CAD, 0, &pHand);
			if (nResult == 0)
			{
				Module1.ROBOTOBJECT_SetParentObject(pHand, pRobot);
				m_pSimulatorForm.AddHandToTreeView(pRobot);
				SetUpdateSimulatorObjects();
			}
			return nResult;
		}

		public int RemoveHand(WorldObject* pRobot)
		{
			WorldObject* pHand = FindHand(pRobot);
			if (pHand == null)
			{
				return -691;
			}
			m_pSimulatorForm.RemoveHandStartUpdate(pRobot);
			return Module1.ROBOTWORLD_RemoveObject(Module1.m_pWorldInstance, pHand);
		}

		internal WorldObject* FindHand(WorldObject* pRobot)
		{
			std.StdObjectMap* pMap = null;
			GetWorldObjectMap(&pMap);
			for (int i = 0; i < pMap->nCount; i++)
			{
				WorldObject* pParent = null;
				Module1.ROBOTOBJECT_GetParentObject(pMap->ppObjects[i], &pParent);
				if (pParent == pRobot && Module1.ROBOTOBJECT_GetObjectType(pMap->ppObjects[i]) == (int)WorldObjectType.OBJECT_TYPE_CAD)
				{
					return pMap->ppObjects[i];
				}
			}
			return null;
		}

		/// <summary>A robot set up in the controller: its model data are read again, or it is added.</summary>
		public int SetManipulator(int nMnpNo, string strModelName)
		{
			WorldObject* pRobot = null;
			SimulatorMngClass.MNPINFO pMnpInfo = null;
			if (FindRobotByNumber(nMnpNo, &pRobot) != 0)
			{
				AddRobot(nMnpNo);
				m_nNumManipulator = Math.Max(m_nNumManipulator, nMnpNo);
			}
			else if (m_pSimMng.SMngGetManipulator(nMnpNo, ref pMnpInfo) == 0 && pMnpInfo != null)
			{
				SetRobotMnpInfo(pRobot, pMnpInfo);
				m_pSimulatorForm.ModifyRobotNameEndUpdate(pRobot);
			}
			return 0;
		}

		public int RemoveRobot(int nMnpNo, bool bRemoveFromWorld)
		{
			WorldObject* pRobot = null;
			if (FindRobotByNumber(nMnpNo, &pRobot) != 0)
			{
				return -689;
			}
			m_pSimulatorForm.RemoveObjectStartUpdate(pRobot);
			if (bRemoveFromWorld)
			{
				Module1.ROBOTWORLD_RemoveObject(Module1.m_pWorldInstance, pRobot);
			}
			return 0;
		}

		/// <summary>Replaces each object of the copied tree's tags with a clone of it.</summary>
		private void CreateCloneWorldObjects(TreeNode targetNode)
		{
			TREENODE_TAG_INFO tagInfo = (TREENODE_TAG_INFO)targetNode.Tag;
			WorldObject* pClone = null;
			if (tagInfo.pWorldObject != null && Module1.ROBOTOBJECT_CloneLayoutObject(tagInfo.pWorldObject, &pClone) == 0)
			{
				tagInfo.pWorldObject = pClone;
			}
			else
			{
				tagInfo.pWorldObject = null;
			}
			foreach (TreeNode childNode in targetNode.Nodes)
			{
				CreateCloneWorldObjects(childNode);
			}
		}

		/// <summary>Adds a new object like each clone of the tree, under pParentObject.</summary>
		private int PasteCloneWorldObjects(TreeNode targetNode, WorldObject* pParentObject, int nDepth)
		{
			WorldObject* pClone = ((TREENODE_TAG_INFO)targetNode.Tag).pWorldObject;
			WorldObject* pObject = null;
			if (pClone == null)
			{
				return 0;
			}
			int nResult = Module1.ROBOTWORLD_AddObject(Module1.m_pWorldInstance, Module1.ROBOTOBJECT_GetObjectType(pClone), 0, &pObject);
			if (nResult != 0)
			{
				return nResult;
			}
			uint unMargin = 0;
			for (int nProperty = PROPERTY_NAME; nProperty <= PROPERTY_EXTENT; nProperty++)
			{
				void* pValue = null;
				Module1.ROBOTOBJECT_GetProperty(pClone, nProperty, &pValue);
				Module1.ROBOTOBJECT_SetProperty(pObject, nProperty, pValue);
			}
			Module1.ROBOTOBJECT_GetCollisionMargin(pClone, 0, &unMargin);
			Module1.ROBOTOBJECT_SetCollisionMargin(pObject, 0, unMargin);
			Module1.ROBOTOBJECT_SetParentObject(pObject, pParentObject);
			AddObjectEndUpdate(pObject);
			foreach (TreeNode childNode in targetNode.Nodes)
			{
				nResult = PasteCloneWorldObjects(childNode, pObject, nDepth + 1);
				if (nResult != 0)
				{
					return nResult;
				}
			}
			return 0;
		}

		#endregion

		#region Modes, timers and collision

		public void SetSimulatorMode(SimulatorMode nSimulatorMode)
		{
			SimulatorMode nPrevMode = m_nSimulatorMode;
			m_nSimulatorMode = nSimulatorMode;
			m_pSimulatorForm.SimulatorModeChanged(nSimulatorMode);
			ChangeOperationModeHandler();
			if (nPrevMode == SimulatorMode.Playback && nSimulatorMode == SimulatorMode.Sync)
			{
				m_pSimulatorForm.SimulatorModeChangedSyncFromPlayback();
			}
			SetRobotWorldSameAsPrev(false);
			m_pSimulatorForm.OpenGLCanvasOnPaint();
		}

		/// <summary>Marks colliding objects and enables the reset-collision buttons while any collide.</summary>
		public void CheckCollision()
		{
			int nCount = 0;
			Module1.ROBOTWORLD_CheckCollision(Module1.m_pWorldInstance, &nCount);
			if (nCount > 0)
			{
				m_pSimulatorForm.SetResetCollisionButtonEnable(true);
				if (m_pSimulatorOPForm != null)
				{
					m_pSimulatorOPForm.SetResetCollisionButtonEnable(true);
				}
			}
		}

		public void StepJogEvent(bool bStart)
		{
			ExecutingStepJog = bStart;
			SetRobotWorldSameAsPrev(false);
		}

		/// <summary>
		/// Motion timer (Sync): takes each robot's joints from the controller and repaints when the
		/// world changed. Returns the seconds it took.
		/// </summary>
		public double TimerClicked()
		{
			long lStart = Stopwatch.GetTimestamp();
			if (m_pConnectionInfo.nConnectStatus == 0 && m_nSimulatorMode == SimulatorMode.Sync)
			{
				for (int i = 1; i <= m_nNumManipulator; i++)
				{
					WorldObject* pRobot = null;
					double[] pJoints = null;
					// Display mode 1: joint values.
					if (FindRobotByNumber(i, &pRobot) == 0 && m_pSimMng.SMngGetCurrPos(i, 1, 0, 0, 0, ref pJoints) == 0 && pJoints != null)
					{
						fixed (double* pValues = pJoints)
						{
							Module1.ROBOTOBJECT_SetJointValueMulti(pRobot, Math.Min(pJoints.Length, NUM_JOINTS), pValues);
						}
					}
				}
			}
			if (Module1.ROBOTWORLD_IsAllSameAsPrev(Module1.m_pWorldInstance) == 0)
			{
				CheckCollision();
				m_pSimulatorForm.OpenGLCanvasOnPaint();
			}
			return (Stopwatch.GetTimestamp() - lStart) / (double)Stopwatch.Frequency;
		}

		/// <summary>
		/// Playback timer: while playing, advances the time by speed x sampling interval, shows that
		/// moment and, when making a movie, adds the frame. At the end it loops or stops (and closes
		/// the movie dialog). Returns the seconds it took.
		/// </summary>
		public double PlaybackTimerClicked()
		{
			long lStart = Stopwatch.GetTimestamp();
			PLAYBACK_INFO* pInfo = m_pPlaybackInfo;
			if (pInfo->bIsPlaying)
			{
				pInfo->m_dblCurrentTime += pInfo->m_nPlaySpeed * pInfo->m_dblSampleTime;
				bool bEnd = pInfo->m_dblCurrentTime >= pInfo->m_dblEndTime;
				if (bEnd)
				{
					pInfo->m_dblCurrentTime = pInfo->m_dblEndTime;
				}
				PlaybackProcess();
				if (pInfo->bIsMovie)
				{
					int nWidth, nHeight;
					byte* pData = null;
					m_pSimulatorForm.OpenGLCanvasCaptureScreenShot(&nWidth, &nHeight, &pData);
					Module1.WriteAviFrame(m_pAviManager, pData);
					Module1.DeleteArray(pData);
				}
				if (bEnd)
				{
					if (pInfo->bIsLoop)
					{
						pInfo->m_dblCurrentTime = 0d;
					}
					else
					{
						PlaybackHandler(PlaybackType.Stop);
						if (m_pCreatingMovieForm != null)
						{
							m_pCreatingMovieForm.DialogResult = DialogResult.OK;
						}
					}
				}
			}
			return (Stopwatch.GetTimestamp() - lStart) / (double)Stopwatch.Frequency;
		}

		/// <summary>
		/// Loads the log "&lt;name&gt;_&lt;robot number&gt;.jpos" of each robot from the project
		/// folder and takes its length, interval and sample count; the movie file defaults to
		/// "&lt;name&gt;.avi" there. bForMovie leaves the playback control as it is.
		/// </summary>
		public void SetPlaybackFilename(string strLogName, bool bForMovie)
		{
			ClosePlaybackFile();
			if (strLogName == null || ProjectDirectory == null)
			{
				return;
			}
			for (int i = 1; i <= m_nNumManipulator; i++)
			{
				WorldObject* pRobot = null;
				if (FindRobotByNumber(i, &pRobot) == 0)
				{
					fixed (char* pFile = ProjectDirectory + "\\" + strLogName + "_" + i + ".jpos")
					{
						Module1.ROBOTOBJECT_SetPlaybackFilename(pRobot, NUM_JOINTS, pFile);
					}
				}
			}
			PLAYBACK_INFO* pInfo = m_pPlaybackInfo;
			Module1.ROBOTWORLD_GetPlaybackMaxTime(Module1.m_pWorldInstance, &pInfo->m_dblEndTime);
			Module1.ROBOTWORLD_GetPlaybackSamplingInterval(Module1.m_pWorldInstance, &pInfo->m_dblSampleTime);
			Module1.ROBOTWORLD_GetPlaybackSamplingDataLength(Module1.m_pWorldInstance, &pInfo->lfSamplingDataLength);
			pInfo->m_dblLastTimeRecorded = pInfo->m_dblEndTime;
			pInfo->m_dblCurrentTime = 0d;
			// The virtual controller records into "<folder>\<name>_<robot number>.jpos".
			if (m_pConnectionInfo.nConnectStatus == 0 && GetSimulatorMode() != SimulatorMode.Playback)
			{
				m_pSimMng.SMngSetPlaybackFile(ProjectDirectory + "\\" + strLogName);
			}
			fixed (char* pAvi = ProjectDirectory + "\\" + strLogName + ".avi")
			{
				Module1.wcscpy_s(pInfo->m_szAviFile, 260u, pAvi);
			}
			if (!bForMovie)
			{
				m_pSimulatorForm.PlaybackControlSetMaxTime(pInfo->m_dblEndTime, pInfo->m_dblSampleTime, pInfo->lfSamplingDataLength);
				m_pSimulatorForm.PlaybackControlSetSamplingValueText(pInfo->m_dblSampleTime);
				m_pSimulatorForm.PlaybackControlSetIsFilename(pInfo->m_dblEndTime > 0d);
			}
			if (GetSimulatorMode() == SimulatorMode.Playback)
			{
				PlaybackProcess();
			}
		}

		public void ClosePlaybackFile()
		{
			for (int i = 1; i <= m_nNumManipulator; i++)
			{
				WorldObject* pRobot = null;
				if (FindRobotByNumber(i, &pRobot) == 0)
				{
					Module1.ROBOTOBJECT_ClosePlaybackFile(pRobot, NUM_JOINTS);
				}
			}
			ResetPlaybackInfo();
		}

		/// <summary>The stand-in engine keeps no end-effector track, so only the view is redrawn.</summary>
		public void ClearEndEffectorTracks()
		{
			SetRobotWorldSameAsPrev(false);
			m_pSimulatorForm.OpenGLCanvasOnPaint();
		}

		#endregion

		#region Robot settings from the controller

		private bool FindRobot(int nMnpNo, WorldObject** ppRobot)
		{
			return FindRobotByNumber(nMnpNo, ppRobot) == 0;
		}

		public void ChangeRobotLocalHandler(int nMnpNo, int nLocalNo, bool bDefined, float[] pParams)
		{
			WorldObject* pRobot = null;
			if (FindRobot(nMnpNo, &pRobot))
			{
				Module1.ROBOTOBJECT_SetSettingInfo(pRobot, 2, nLocalNo, bDefined, pParams[0] * 0.001, pParams[1] * 0.001, pParams[2] * 0.001, pParams[3] * Math.PI / 180d, pParams[4] * Math.PI / 180d, pParams[5] * Math.PI / 180d);
			}
		}

		public void ChangeRobotToolHandler(int nMnpNo, int nToolNo, bool bDefined, float[] pParams)
		{
			WorldObject* pRobot = null;
			if (FindRobot(nMnpNo, &pRobot))
			{
				Module1.ROBOTOBJECT_SetSettingInfo(pRobot, 4, nToolNo, bDefined, pParams[0] * 0.001, pParams[1] * 0.001, pParams[2] * 0.001, pParams[3] * Math.PI / 180d, pParams[4] * Math.PI / 180d, pParams[5] * Math.PI / 180d);
			}
		}

		public void ChangeRobotBoxHandler(int nMnpNo, int nBoxNo, bool bDefined, float[] pMinParams, float[] pMaxParams)
		{
			WorldObject* pRobot = null;
			if (FindRobot(nMnpNo, &pRobot))
			{
				Module1.ROBOTOBJECT_SetSettingInfo(pRobot, 8, nBoxNo, bDefined, pMinParams[0] * 0.001, pMaxParams[0] * 0.001, pMinParams[1] * 0.001, pMaxParams[1] * 0.001, pMinParams[2] * 0.001, pMaxParams[2] * 0.001);
			}
		}

		public void ChangeRobotPlaneHandler(int nMnpNo, int nPlaneNo, bool bDefined, float[] pParams)
		{
			WorldObject* pRobot = null;
			if (FindRobot(nMnpNo, &pRobot))
			{
				Module1.ROBOTOBJECT_SetSettingInfo(pRobot, 16, nPlaneNo, bDefined, pParams[0] * 0.001, pParams[1] * 0.001, pParams[2] * 0.001, pParams[3] * Math.PI / 180d, pParams[4] * Math.PI / 180d, pParams[5] * Math.PI / 180d);
			}
		}

		public void ChangeRobotPalletHandler(int nMnpNo, int nPalletNo, int nKind)
		{
			WorldObject* pRobot = null;
			SimulatorMngClass.PALLETINFO pPalletInfo = null;
			if (FindRobot(nMnpNo, &pRobot) && m_pSimMng.SMngGetPalletInfo(nMnpNo, nPalletNo, ref pPalletInfo) == 0 && pPalletInfo != null)
			{
				m_pSimulatorForm.RobotPalletSettingChanged(pRobot, nPalletNo, pPalletInfo.Defined, pPalletInfo.Visible != 0);
			}
		}

		#endregion

		#region Project and point files

		/// <summary>Takes the project's folder (for playback logs) and each robot's point files.</summary>
		public void ProjectOpen(string strProjectPath, SSimPointFile[] simPointFiles)
		{
			ProjectName = strProjectPath;
			ProjectOpened = true;
			if (simPointFiles != null)
			{
				foreach (SSimPointFile simPointFile in simPointFiles)
				{
					WorldObject* pRobot = null;
					if (simPointFile == null || !FindRobot(simPointFile.RobotNumber, &pRobot))
					{
						continue;
					}
					Module1.ROBOTOBJECT_RemovePointFileSettingInfoAll(pRobot);
					for (int i = 0; simPointFile.FileNames != null && i < simPointFile.FileNames.Length; i++)
					{
						fixed (char* pFile = simPointFile.FileNames[i])
						{
							Module1.ROBOTOBJECT_SetPointFileSettingInfo(pRobot, i, pFile);
						}
					}
					m_pSimulatorForm.RemovePointsFromTreeView(pRobot);
					m_pSimulatorForm.AddPointsToTreeView(pRobot);
				}
			}
			m_pSimulatorForm.PlaybackControlReset();
		}

		public void ProjectClose()
		{
			ClosePlaybackFile();
			for (int i = 1; i <= m_nNumManipulator; i++)
			{
				WorldObject* pRobot = null;
				if (FindRobot(i, &pRobot))
				{
					Module1.ROBOTOBJECT_RemovePointFileSettingInfoAll(pRobot);
					m_pSimulatorForm.RemovePointsFromTreeView(pRobot);
				}
			}
			ProjectOpened = false;
			m_pProjectName = null;
			m_pProjectDirectory = null;
			m_pSimulatorForm.PlaybackControlClear();
		}

		private int PointFileNumber(WorldObject* pRobot, string strPointFile)
		{
			fixed (char* pFile = strPointFile)
			{
				return Module1.ROBOTOBJECT_GetPointFileMapNumberbyFilename(pRobot, pFile);
			}
		}

		public void NewPointFile(int RobotNumber, string strPointFile)
		{
			WorldObject* pRobot = null;
			if (FindRobot(RobotNumber, &pRobot) && PointFileNumber(pRobot, strPointFile) < 0)
			{
				fixed (char* pFile = strPointFile)
				{
					Module1.ROBOTOBJECT_SetPointFileSettingInfo(pRobot, Module1.ROBOTOBJECT_GetPointFileSettingInfoCount(pRobot), pFile);
				}
				m_pSimulatorForm.AddPointsToTreeView(pRobot, strPointFile);
			}
		}

		public void RemovePointFile(int RobotNumber, string strPointFile)
		{
			WorldObject* pRobot = null;
			if (FindRobot(RobotNumber, &pRobot))
			{
				fixed (char* pFile = strPointFile)
				{
					Module1.ROBOTOBJECT_RemovePointFileSettingInfo(pRobot, pFile);
				}
				m_pSimulatorForm.RemovePointsFromTreeView(pRobot, strPointFile);
			}
		}

		/// <summary>The file's points are dropped; the controller sends them again.</summary>
		public void ReLoadPointFile(int RobotNumber, string strPointFile)
		{
			PointAllDeletedFromRC(RobotNumber, strPointFile);
		}

		public void RenamePointFile(int RobotNumber, string strSrcPointFile, string strDstPointFile)
		{
			WorldObject* pRobot = null;
			if (FindRobot(RobotNumber, &pRobot))
			{
				fixed (char* pSrc = strSrcPointFile, pDst = strDstPointFile)
				{
					Module1.ROBOTOBJECT_RemovePointFileSettingInfo(pRobot, pSrc);
					Module1.ROBOTOBJECT_SetPointFileSettingInfo(pRobot, Module1.ROBOTOBJECT_GetPointFileSettingInfoCount(pRobot), pDst);
				}
				m_pSimulatorForm.RenamePointsToTreeView(pRobot, strSrcPointFile, strDstPointFile);
			}
		}

		/// <summary>One point of a point file, as the controller has it (mm), kept in metres.</summary>
		public void PointChangedFromRC(SSimPointData simPointData)
		{
			WorldObject* pRobot = null;
			int nFileNo;
			if (!FindRobot(simPointData.RobotNumber, &pRobot) || (nFileNo = PointFileNumber(pRobot, simPointData.FileName)) < 0)
			{
				return;
			}
			POINT_SETTING_INFO point = new POINT_SETTING_INFO();
			point.nRobotNo = simPointData.RobotNumber;
			point.bDefined = (byte)(simPointData.bDefined ? 1 : 0);
			point.bVisible = (byte)(simPointData.IsVisibleInSim ? 1 : 0);
			point.nPointNo = simPointData.PointNumber;
			point.x = simPointData.fX * 0.001;
			point.y = simPointData.fY * 0.001;
			point.z = simPointData.fZ * 0.001;
			point.nLocal = simPointData.LocalNumber;
			string strName = simPointData.PointName ?? string.Empty;
			for (int i = 0; i < strName.Length && i < 57; i++)
			{
				point.szName[i] = strName[i];
			}
			Module1.ROBOTOBJECT_SetPointSettingInfo(pRobot, nFileNo, &point);
			m_pSimulatorForm.ModifyPointPropertyUpdate(pRobot, nFileNo, &point);
		}

		public void PointAllDeletedFromRC(int RobotNumber, string strPointFile)
		{
			WorldObject* pRobot = null;
			int nFileNo;
			if (FindRobot(RobotNumber, &pRobot) && (nFileNo = PointFileNumber(pRobot, strPointFile)) >= 0)
			{
				Module1.ROBOTOBJECT_RemovePointSettingInfoAll(pRobot, nFileNo);
				m_pSimulatorForm.ModifyPointPropertyUpdate(pRobot, nFileNo);
			}
		}

		#endregion
	}
}
