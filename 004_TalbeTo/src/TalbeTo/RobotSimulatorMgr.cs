/*
 * Manages a robot simulator session that wraps a native robot world and a simulator manager, and
 * drives the main simulator form and an optional operation form. Connection state lives in
 * m_pConnectionInfo, where a status of 0 is what every check here treats as connected.
 * Disconnecting tears down the draw thread, the shared memory and the world before resetting the
 * view. Playback state sits in a native PLAYBACK_INFO block that is read and written by raw byte
 * offset. PlaybackHandler and SetPlaybackTime move its current time, and PlaybackProcess poses the
 * world at that time, rechecks collisions and repaints. Copy, cut and paste keep a mirrored
 * TreeNode tree whose world objects are cloned until they are pasted or discarded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using SimulatorLib;

namespace TalbeTo
{
	public unsafe partial class RobotSimulatorMgr : IDisposable
	{
		/// <summary>
		/// Byte offsets into the native PLAYBACK_INFO block. The movie file name is copied to
		/// offset 0 with a 260-character limit, which is 520 bytes of UTF-16, so the compression
		/// fields start right after it at 520.
		/// </summary>
		private const int PlaybackFccTypeOffset = 520;
		private const int PlaybackFccHandlerOffset = 524;
		private const int PlaybackWindowWidthOffset = 528;
		private const int PlaybackWindowHeightOffset = 532;
		private const int PlaybackIsRunningOffset = 536;
		private const int PlaybackIsLoopOffset = 537;
		private const int PlaybackIsMovieOffset = 538;
		private const int PlaybackSpeedOffset = 540;
		private const int PlaybackStartCounterOffset = 544;
		private const int PlaybackCurrentTimeOffset = 560;
		private const int PlaybackEndTimeOffset = 568;
		private const int PlaybackTimeStepOffset = 576;
		private const int PlaybackStartTimeOffset = 584;
		/// <summary>
		/// Byte offset of the drag mode field inside the native JOINT_DRAG_INFO block;
		/// SetJointDragMode and ResetJointDragInfo write it.
		/// </summary>
		private const int JointDragModeOffset = 156;

		public object[] m_simPointFiles;
		public SetableMnpInfo[] m_setableMnp;
		public string[] m_MnpTypeName;
		public int m_selectableMnpTypeCout;
		private RobotSimulatorForm m_pSimulatorForm;
		private RobotSimulatorOPForm m_pSimulatorOPForm;
		private CreatingMovieForm m_pCreatingMovieForm;
		private SimulatorMngClass m_pSimMng;
		/// <summary>
		/// Loader entries pair a world object with a loader and a use count; DecrementRobotDef and
		/// DecrementCADDef destroy a loader when its count reaches zero, and ClearWorld destroys
		/// them all.
		/// </summary>
		private List<CADLOADER_INFO> m_pRobotDataLoaderList;
		private List<CADLOADER_INFO> m_pCADDataLoaderList;
		private static string MIVOLIX_COMMON_FILE_DIR;
		private AviManager* m_pAviManager;
		private bool m_bUpdateDrawThread;
		/// <summary>
		/// The draw loop runs while m_bUpdateDrawThread is true, and SimulatorDisconnect clears the
		/// flag and joins this thread before releasing connection resources.
		/// </summary>
		private Thread m_pUpdateDrawThread;
		private CDrawCmdQue m_DrawCmdQue;
		private int m_nNumManipulator;
		private bool m_bSimulatorObjectUpdated;
		private bool m_bSimNoObjectChanged;
		private bool m_bSimNoClipboardChanged;
		private bool m_bLoadSimObjectCADError;
		private string m_pRCDirectory;
		private int m_nLanguageID;
		private EInitRCType m_RCType;
		private SimulatorMode m_nSimulatorMode;
		private EFormExecType m_nFormExecType;
		private bool m_bConnectedRealController;
		private bool m_bDryrunMode;
		private bool m_bProjectRunning;
		private PLAYBACK_INFO* m_pPlaybackInfo;
		private JOINT_DRAG_INFO* m_pJointDragInfo;
		private CONNECTION_INFO m_pConnectionInfo;
		private COORDINATE_SYSTEM_INFO* m_pCoordinateSystemInfo;
		private string m_pProjectName;
		private string m_pProjectDirectory;
		private bool m_bProjectOpened;
		/// <summary>
		/// Clipboard root for copy and cut; each node's tag points at a world object that has been
		/// cloned, and it stays null until the first copy or cut.
		/// </summary>
		private TreeNode m_pCopyPasteNode;
		private bool m_bExecutingStepJog;
		private bool m_bNotifyCollisionDetectionSetting;
		private bool m_bNotifiedCollisionDetection;
		private bool m_bOutputMovie;
		private bool m_bAtStartup;
		private bool m_bCheckCollision;
		private string m_helpFile;
		private int m_helpID;

		private static string PALLET_INFO_FILE_NAME = "PalletInfo.txt";
		private static double MIN_POSITION = -100d;
		private static double MAX_POSITION = 100d;

		private event MgrPlaybackRenderEventHandler MgrPlaybackRenderEvent;

		/// <summary>
		/// Disconnect runs first because SimulatorDisconnect calls into m_pSimulatorForm, which is
		/// disposed next; the native playback, joint-drag and coordinate blocks and the world
		/// instance are freed last.
		/// </summary>
		private void ReleaseResources()
		{
			SimulatorDisconnect();
			m_pSimMng.SMngTerminate();
			if (m_pSimulatorForm != null)
			{
				m_pSimulatorForm.Dispose();
			}
			if (m_pAviManager != null)
			{
				Module1.ReleaseAviManager(m_pAviManager, 1u);
			}
			Module1.delete(m_pPlaybackInfo);
			Module1.delete(m_pJointDragInfo);
			Module1.delete(m_pCoordinateSystemInfo);
			Module1.ROBOTWORLD_Destroy(Module1.m_pWorldInstance);
		}

		public void SetRCDirectory(string pRCDirectory)
		{
			m_pRCDirectory = pRCDirectory;
		}

		public void SetLanguage(int nLanguageID)
		{
			m_nLanguageID = nLanguageID;
			// Only language ID 1 is pushed to the open form; any other ID is just stored for
			// LanguageID.
			if (nLanguageID == 1 && m_pSimulatorForm != null)
			{
				m_pSimulatorForm.SetLanguage(nLanguageID);
			}
		}

		public void SetRCType(EInitRCType rcType)
		{
			m_RCType = rcType;
		}

		public void SetWindowStyle()
		{
			if (m_pSimulatorForm != null)
			{
				m_pSimulatorForm.SetWindowStyle(m_RCType);
			}
		}

		/// <summary>
		/// In MDI mode, a hidden form gets its control set and is shown; a visible one is only
		/// focused. Otherwise m_pSimulatorForm must already exist, because its reset button state
		/// and GL canvas are handed to a new operation form that runs in Sync mode.
		/// </summary>
		public void SimulatorFormShow(EFormExecType execType, Form pParent, bool asMdiChild)
		{
			FormExecType = execType;
			if (asMdiChild)
			{
				if (m_pSimulatorForm != null)
				{
					if (!m_pSimulatorForm.Visible)
					{
						if (execType == EFormExecType.AllFunction)
						{
							m_pSimulatorForm.SetAllFunctionControls();
						}
						else
						{
							m_pSimulatorForm.SetSimulationOnlyControls();
						}
						m_pSimulatorForm.MdiParent = pParent;
						m_pSimulatorForm.Show();
						m_pSimulatorForm.SetIsProjectRunning(m_bProjectRunning);
					}
					else
					{
						m_pSimulatorForm.Focus();
					}
					// m_bAtStartup is a one-shot flag, so the main view panel is made active only
					// on the first MDI show.
					if (m_bAtStartup)
					{
						m_bAtStartup = false;
						m_pSimulatorForm.SetActivePanel(m_pSimulatorForm.GetMainViewPanel());
					}
				}
			}
			else
			{
				ToolStripButton resetButton = m_pSimulatorForm.GetResetButton();
				SetSimulatorMode(SimulatorMode.Sync);
				m_pSimulatorOPForm = new RobotSimulatorOPForm(this, m_pSimulatorForm.POpenGLCanvas, resetButton.Enabled);
				m_pSimulatorOPForm.StartPosition = FormStartPosition.CenterScreen;
				m_pSimulatorOPForm.Show(pParent);
			}
		}

		/// <summary>
		/// An open operation form takes precedence: it is closed and dropped, and the main form is
		/// hidden only when no operation form exists.
		/// </summary>
		public void SimulatorFormClose()
		{
			if (m_pSimulatorOPForm != null)
			{
				m_pSimulatorOPForm.Close();
				m_pSimulatorOPForm = null;
			}
			else if (m_pSimulatorForm.Visible)
			{
				m_pSimulatorForm.Hide();
			}
		}

		public void SimulatorFormActivate()
		{
			if (m_pSimulatorOPForm != null)
			{
				m_pSimulatorOPForm.SimulatorOPFormActivate();
			}
			else if (m_pSimulatorForm.Visible)
			{
				m_pSimulatorForm.SimulatorFormActivate();
			}
		}

		/// <summary>
		/// Returns 7750 before a simulator manager exists; otherwise the manager's result is passed
		/// through unchanged, as in the next three methods.
		/// </summary>
		public int MakeObjectInfo(string pVirtualName, int nRCType)
		{
			if (m_pSimMng == null)
			{
				return 7750;
			}
			return m_pSimMng.SMngMakeObjectInfo(pVirtualName, nRCType);
		}

		public int GetRegInfo(string pConnectionName, ref string pObjectName, int nRCType)
		{
			if (m_pSimMng == null)
			{
				return 7750;
			}
			return m_pSimMng.SMngGetRegInfo(pConnectionName, ref pObjectName, nRCType);
		}

		public int RenameControllerConnection(string strOldConnectionName, string strNewConnectionName, int nRCType)
		{
			if (m_pSimMng == null)
			{
				return 7750;
			}
			return m_pSimMng.SMngRenameRegInfo(strOldConnectionName, strNewConnectionName, nRCType);
		}

		public int RemoveController(string pConnectionName, int nRCType)
		{
			if (m_pSimMng == null)
			{
				return 7750;
			}
			// The active connection is dropped first only when it is connected and matches both
			// the RC type and the connection name (ordinal string compare); removing any other
			// registration leaves it alone.
			if (m_pConnectionInfo.nConnectStatus == 0 && m_pConnectionInfo.nRCType == nRCType && m_pConnectionInfo.pConnectName.CompareTo(pConnectionName) == 0)
			{
				SimulatorDisconnect();
			}
			return m_pSimMng.SMngRemoveRegInfo(pConnectionName, nRCType);
		}

		/// <summary>
		/// Switching to Sync first stops any running playback through ChangeOperationModeHandler.
		/// Clearing the flag and joining then waits for the draw loop to finish its current pass,
		/// which can take up to its 100 ms sleep, so no queued command runs while the mapped view,
		/// handle and memory sync are released.
		/// </summary>
		public int SimulatorDisconnect()
		{
			SetSimulatorMode(SimulatorMode.Sync);
			m_bUpdateDrawThread = false;
			if (m_pUpdateDrawThread != null)
			{
				m_pUpdateDrawThread.Join();
			}
			if (m_pConnectionInfo.MappedMemoryFile != null)
			{
				Module1.UnmapViewOfFile(m_pConnectionInfo.MappedMemoryFile);
				m_pConnectionInfo.MappedMemoryFile = null;
			}
			if (m_pConnectionInfo.hFileMapObject != null)
			{
				Module1.CloseHandle(m_pConnectionInfo.hFileMapObject);
				m_pConnectionInfo.hFileMapObject = null;
			}
			if (m_pConnectionInfo.MemoryId != 0)
			{
				m_pSimMng.SMngStopMemsync(m_pConnectionInfo.MemoryId);
				m_pConnectionInfo.MemoryId = 0;
			}
			// Status -1 makes every "connected" check (status 0) fail from here on; the mode then
			// becomes Offline before the playback file and manager connection are closed.
			m_pConnectionInfo.nConnectStatus = -1;
			SetSimulatorMode(SimulatorMode.Offline);
			ClosePlaybackFile();
			m_pSimMng.SMngDisconnect();
			m_pConnectionInfo.usCtrlPhase = 100;
			m_pConnectionInfo.usCtrlOprMode = 0;
			ExecutingStepJog = false;
			m_bProjectRunning = false;
			// After the world and loaders are cleared, the view is reset and repainted, and any
			// clipboard clones are removed because their source objects no longer exist.
			ClearWorld();
			ToolStripButton resetButton = m_pSimulatorForm.GetResetButton();
			RobotSimulatorForm.SetButtonEnableValue(resetButton, false);
			m_pSimulatorForm.LayoutPanelResetRotation();
			m_pSimulatorForm.OpenGLCanvasResetCameraInfo();
			m_pSimulatorForm.OpenGLCanvasResetSelectedObjectInfo();
			m_pSimulatorForm.OpenGLCanvasOnPaint();
			m_bSimulatorObjectUpdated = false;
			if (m_pCopyPasteNode != null)
			{
				RemoveCloneWorldObjects(m_pCopyPasteNode);
				m_pCopyPasteNode = null;
			}
			return 0;
		}

		/// <summary>
		/// The file path is built from the registered object name; for RC directory "C:\RC" and
		/// object "Obj1" it is "C:\RC\Simulator\Obj1\" followed by SIMOBJECT_FILE. A lookup failure
		/// returns the lookup's own code.
		/// </summary>
		public int SaveSimulatorObjects(string pConnectionName)
		{
			string objectName = string.Empty;
			int result = GetRegInfo(pConnectionName, ref objectName, m_pConnectionInfo.nRCType);
			if (result != 0)
			{
				return result;
			}
			string fileName = m_pRCDirectory + "\\Simulator\\" + objectName + "\\" + ERSimulatorMain.SIMOBJECT_FILE;
			result = Module1.SaveSimulatorObjectFile(this, fileName);
			// The updated flag is cleared only when the save succeeds, so a failed save still
			// triggers a later "unsaved changes" prompt; any save error maps to 7751.
			if (result == 0)
			{
				m_bSimulatorObjectUpdated = false;
			}
			if (result != 0)
			{
				result = 7751;
			}
			return result;
		}

		/// <summary>
		/// Any earlier clipboard clones are removed first, so only one copy exists at a time. The
		/// root keeps the selected node's world object, CreateCopyPasteNode mirrors the eligible
		/// children, and every node's object is then cloned.
		/// </summary>
		public int CopyObject()
		{
			if (m_pCopyPasteNode != null)
			{
				RemoveCloneWorldObjects(m_pCopyPasteNode);
				m_pCopyPasteNode = null;
			}
			TreeNode selectedNode = m_pSimulatorForm.ObjectListTreeViewGetSelectedNode();
			m_pCopyPasteNode = new TreeNode();
			TREENODE_TAG_INFO tagInfo = (TREENODE_TAG_INFO)selectedNode.Tag;
			m_pCopyPasteNode.Tag = new TREENODE_TAG_INFO(tagInfo.pWorldObject, tagInfo.nTagInfoType, -1);
			CreateCopyPasteNode(selectedNode, m_pCopyPasteNode);
			CreateCloneWorldObjects(m_pCopyPasteNode);
			NotifyClipboadChanged(m_pCopyPasteNode, new beldaNor.ClipboardChangedEventArgs(true, true));
			return 0;
		}

		/// <summary>
		/// Builds the same clipboard tree as CopyObject before the original is removed, so the
		/// clones survive the removal; any nonzero removal result is reported as 7767.
		/// </summary>
		public int CutObject()
		{
			if (m_pCopyPasteNode != null)
			{
				RemoveCloneWorldObjects(m_pCopyPasteNode);
				m_pCopyPasteNode = null;
			}
			TreeNode selectedNode = m_pSimulatorForm.ObjectListTreeViewGetSelectedNode();
			m_pCopyPasteNode = new TreeNode();
			TREENODE_TAG_INFO tagInfo = (TREENODE_TAG_INFO)selectedNode.Tag;
			m_pCopyPasteNode.Tag = new TREENODE_TAG_INFO(tagInfo.pWorldObject, tagInfo.nTagInfoType, -1);
			CreateCopyPasteNode(selectedNode, m_pCopyPasteNode);
			CreateCloneWorldObjects(m_pCopyPasteNode);
			int result = RemoveObject(tagInfo.pWorldObject);
			if (result != 0)
			{
				result = 7767;
			}
			return result;
		}

		/// <summary>
		/// An empty clipboard is a successful no-op. A selected object whose type is 0 is replaced
		/// by a null parent before pasting, and the clipboard tree is kept, so the same content can
		/// be pasted again.
		/// </summary>
		public int PasteObject()
		{
			if (m_pCopyPasteNode == null)
			{
				return 0;
			}
			WorldObject* pParentObject = m_pSimulatorForm.ObjectListTreeViewGetSelectedObject();
			if (Module1.ROBOTOBJECT_GetObjectType(pParentObject) == 0)
			{
				pParentObject = null;
			}
			return PasteCloneWorldObjects(m_pCopyPasteNode, pParentObject, 0);
		}

		public bool CopyPasteInfoHasObjects()
		{
			return m_pCopyPasteNode != null;
		}

		/// <summary>
		/// Both codes are stored raw; Play applies them to the AVI stream only when both are
		/// nonzero.
		/// </summary>
		public void SetPlaybackCompression(uint _dwICInfoFccType, uint _dwICInfoFccHandler)
		{
			*(int*)((byte*)m_pPlaybackInfo + PlaybackFccTypeOffset) = (int)_dwICInfoFccType;
			*(int*)((byte*)m_pPlaybackInfo + PlaybackFccHandlerOffset) = (int)_dwICInfoFccHandler;
		}

		/// <summary>
		/// Returns -697 unless connected and -691 for a null queue or an unset project directory;
		/// names already in the queue, including ones the caller put there, are not added again.
		/// </summary>
		public int GetPlaybackFilenames(ref Queue pPlaybackFilenames)
		{
			if (m_pConnectionInfo.nConnectStatus != 0)
			{
				return -697;
			}
			if (pPlaybackFilenames == null)
			{
				return -691;
			}
			if (ProjectDirectory == null)
			{
				return -691;
			}
			string[] files = Directory.GetFiles(ProjectDirectory, "*.jpos");
			foreach (string file in files)
			{
				// Log files are named <log name>_<suffix>.jpos; the name is the file name up to its
				// last underscore. For "C:\Proj\Main_1.jpos" this gives "Main". Files with no
				// underscore in the file name are skipped, and each name is queued once.
				int slashIndex = file.Length - Path.GetFileName(file).Length - 1;
				// LastIndexOf runs on the full path, so the check against slashIndex rejects an
				// underscore that appears only in a directory name.
				int underscoreIndex = file.LastIndexOf("_");
				if (underscoreIndex >= 0 && underscoreIndex > slashIndex)
				{
					string name = file.Substring(slashIndex + 1, underscoreIndex - slashIndex - 1);
					bool found = false;
					foreach (string existingName in pPlaybackFilenames)
					{
						if (existingName.CompareTo(name) == 0)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						pPlaybackFilenames.Enqueue(name);
					}
				}
			}
			return 0;
		}

		public int SetPlaybackRecordingFlag(bool bIsRecord)
		{
			if (m_pConnectionInfo.nConnectStatus != 0)
			{
				return -697;
			}
			return m_pSimMng.SMngSetRecordingFlag(bIsRecord);
		}

		public bool GetPlaybackRecordingFlag()
		{
			return m_pSimulatorForm.PlaybackContorolGetRecordFlag();
		}

		/// <summary>
		/// Ignored while playback runs. The time is clamped to [0, end]; with end 12.5, a request
		/// of 20 becomes 12.5 and -3 becomes 0. When start, step and end are all 0, no log is
		/// treated as loaded and nothing is rendered.
		/// </summary>
		public void SetPlaybackTime(double lfTime)
		{
			byte* playback = (byte*)m_pPlaybackInfo;
			if (!*(bool*)(playback + PlaybackIsRunningOffset))
			{
				double* currentTime = (double*)(playback + PlaybackCurrentTimeOffset);
				double* endTime = (double*)(playback + PlaybackEndTimeOffset);
				*currentTime = lfTime;
				if (*currentTime < 0d)
				{
					*currentTime = 0d;
				}
				else if (*currentTime > *endTime)
				{
					*currentTime = *endTime;
				}
				if (*(double*)(playback + PlaybackStartTimeOffset) == 0d && *(double*)(playback + PlaybackTimeStepOffset) == 0d && *endTime == 0d)
				{
					m_pSimulatorForm.PlaybackControlSetIsFilename(false);
				}
				else
				{
					if (GetSimulatorMode() == SimulatorMode.Playback)
					{
						PlaybackProcess();
					}
					m_pSimulatorForm.PlaybackControlSetIsFilename(true);
				}
			}
		}

		public void SetPlaybackSpeed(int nSpeed)
		{
			*(int*)((byte*)m_pPlaybackInfo + PlaybackSpeedOffset) = nSpeed;
		}

		/// <summary>
		/// Zeroing end, step and start makes SetPlaybackTime report that no log is loaded and makes
		/// Play do nothing, since Play requires an end time greater than 0.
		/// </summary>
		public void ResetPlaybackInfo()
		{
			*(double*)((byte*)m_pPlaybackInfo + PlaybackEndTimeOffset) = 0d;
			*(double*)((byte*)m_pPlaybackInfo + PlaybackTimeStepOffset) = 0d;
			*(double*)((byte*)m_pPlaybackInfo + PlaybackStartTimeOffset) = 0d;
		}

		public PLAYBACK_INFO* GetCurrentPlaybackInfo()
		{
			return m_pPlaybackInfo;
		}

		public string GetCurrentPlaybackLogName()
		{
			return m_pSimulatorForm.PlaybackControlGetCurrentLogName();
		}

		/// <summary>
		/// Stops and rewinds, then sets OutputMovie so Play keeps the loop and speed set here. The
		/// file name is copied into the first 260 characters of the playback block, and the
		/// unmanaged copy is freed right after.
		/// </summary>
		public void CreatingMovieFileProcess(string movieFilename, int playSpeed)
		{
			PlaybackHandler(PlaybackType.Stop);
			PlaybackHandler(PlaybackType.Rewind);
			OutputMovie = true;
			IntPtr filename = Marshal.StringToHGlobalUni(movieFilename);
			Module1.wcscpy_s((char*)m_pPlaybackInfo, 260u, (char*)filename.ToPointer());
			Marshal.FreeHGlobal(filename);
			*(int*)((byte*)m_pPlaybackInfo + PlaybackSpeedOffset) = playSpeed;
			bool showDialog = true;
			// A registry value NoMovieCreatingDialog equal to "True" (case-insensitive) skips the
			// dialog. In that case loop is taken from the playback control and OutputMovie stays
			// set, and nothing in this method starts playback.
			RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Example Robotics Corp\\RC+ 5.0\\Simulator");
			if (key != null)
			{
				if (key.GetValue("NoMovieCreatingDialog") != null)
				{
					string value = key.GetValue("NoMovieCreatingDialog").ToString();
					if (string.Compare(value, "True", true) == 0)
					{
						showDialog = false;
					}
				}
				key.Close();
			}
			bool* isLoop = (bool*)((byte*)m_pPlaybackInfo + PlaybackIsLoopOffset);
			if (!showDialog)
			{
				*isLoop = m_pSimulatorForm.PlaybackControlIsLoop();
			}
			else
			{
				// In the dialog path, loop is forced off while the modal dialog is open and
				// restored afterwards. Cancel stops playback, and both outcomes rewind and clear
				// OutputMovie.
				bool prevLoop = *isLoop;
				*isLoop = false;
				m_pCreatingMovieForm = new CreatingMovieForm(this);
				PlaybackProcess();
				if (m_pCreatingMovieForm.ShowDialog(m_pSimulatorForm) == DialogResult.Cancel)
				{
					PlaybackHandler(PlaybackType.Stop);
				}
				PlaybackHandler(PlaybackType.Rewind);
				*isLoop = prevLoop;
				OutputMovie = false;
				m_pCreatingMovieForm = null;
			}
		}

		public bool IsUpdateSimulatorObjects()
		{
			return m_bSimulatorObjectUpdated;
		}

		/// <summary>
		/// The change event is raised only on the first false-to-true transition and only when
		/// SimNoObjectChanged is false; later calls just keep the flag set.
		/// </summary>
		public void SetUpdateSimulatorObjects()
		{
			if (!SimNoObjectChanged && !m_bSimulatorObjectUpdated)
			{
				ERSimulatorMain.ObjectChangedFromSim(null, new SimChangedEventArgs(false, true));
			}
			m_bSimulatorObjectUpdated = true;
		}

		public int GetCoordinateSystemInfo(COORDINATE_SYSTEM_INFO** ppCoordinateSystemInfo)
		{
			if (ppCoordinateSystemInfo == null)
			{
				return -691;
			}
			*ppCoordinateSystemInfo = m_pCoordinateSystemInfo;
			return 0;
		}

		public int GetWorldObjectMap(std.StdObjectMap** ppWorldObjectMap)
		{
			return Module1.ROBOTWORLD_GetObjectMap(Module1.m_pWorldInstance, ppWorldObjectMap);
		}

		public int GetPalletPositionInfoMap(std.StdSettingInfoList** ppPalletSettingInfoMap)
		{
			return Module1.ROBOTWORLD_GetSettingInfo(Module1.m_pWorldInstance, 128, ppPalletSettingInfoMap);
		}

		public int GetJointDragInfo(JOINT_DRAG_INFO** ppJointDragInfo)
		{
			if (ppJointDragInfo == null)
			{
				return -691;
			}
			*ppJointDragInfo = m_pJointDragInfo;
			return 0;
		}

		/// <summary>
		/// Only modes 0 to 4 are accepted; any other value returns -691 and leaves the stored mode
		/// unchanged.
		/// </summary>
		public int SetJointDragMode(JointDragMode mode)
		{
			if ((int)mode < 0 || (int)mode >= 5)
			{
				return -691;
			}
			*(int*)((byte*)m_pJointDragInfo + JointDragModeOffset) = (int)mode;
			return 0;
		}

		public CONNECTION_INFO GetConnectionInfo()
		{
			return m_pConnectionInfo;
		}

		public int FindRobotByNumber(int nRobotNumber, WorldObject** ppWorldObjectRobot)
		{
			return Module1.ROBOTWORLD_FindRobotByNumber(Module1.m_pWorldInstance, nRobotNumber, ppWorldObjectRobot);
		}

		public void AddObjectEndUpdate(WorldObject* pWorldObject)
		{
			m_pSimulatorForm.AddObjectEndUpdate(pWorldObject);
		}

		public void ModifyObjectEndUpdate(WorldObject* pWorldObject)
		{
			m_pSimulatorForm.ModifyObjectEndUpdate(pWorldObject);
		}

		public void EnableCollision(bool bEnableCollision, bool bEnableSelfCollision)
		{
			Module1.ROBOTWORLD_EnableCollision(Module1.m_pWorldInstance, bEnableCollision, bEnableSelfCollision);
			m_pSimulatorForm.OpenGLCanvasOnPaint();
		}

		public void ResetCollision()
		{
			Module1.ROBOTWORLD_ResetCollision(Module1.m_pWorldInstance);
			if (m_pSimulatorOPForm != null)
			{
				m_pSimulatorOPForm.SetResetCollisionButtonEnable(false);
			}
			m_pSimulatorForm.SetResetCollisionButtonEnable(false);
			CheckCollision();
			if (m_pSimulatorOPForm != null)
			{
				m_pSimulatorOPForm.OpenGLCanvasOnPaint();
			}
			else
			{
				m_pSimulatorForm.OpenGLCanvasOnPaint();
			}
		}

		public void SetCollisionMargin(WorldObject* pWorldObject, int nStructureType, uint unCollisionMargin)
		{
			Module1.ROBOTOBJECT_SetCollisionMargin(pWorldObject, nStructureType, unCollisionMargin);
			CheckCollision();
			m_pSimulatorForm.OpenGLCanvasOnPaint();
		}

		/// <summary>
		/// Requires a live connection (-697 otherwise) and a manager (-691 otherwise).
		/// </summary>
		public int ResetTaktTime()
		{
			if (m_pConnectionInfo.nConnectStatus != 0)
			{
				return -697;
			}
			if (m_pSimMng == null)
			{
				return -691;
			}
			return m_pSimMng.SMngResetTaktTime();
		}

		/// <summary>
		/// Writes fields by raw byte offset; only the drag mode has a named offset. Three fields
		/// are set to -1 and the rest to 0.
		/// </summary>
		public void ResetJointDragInfo()
		{
			byte* jointDrag = (byte*)m_pJointDragInfo;
			*(int*)(jointDrag + 152) = 0;
			*(int*)(jointDrag + JointDragModeOffset) = 0;
			*(int*)(jointDrag + 4) = -1;
			*(int*)jointDrag = -1;
			*(int*)(jointDrag + 8) = -1;
			*(int*)(jointDrag + 160) = 0;
			*(int*)(jointDrag + 164) = 0;
		}

		/// <summary>
		/// Sync is accepted only while connected. Operation additionally needs a form that is not
		/// SimulationOnly and a controller phase of 1. Any other mode, or a failed condition,
		/// returns silently without changing anything.
		/// </summary>
		public void SetSimulatorModeFrom2DLayout(SimulatorMode nSimulatorMode)
		{
			if (nSimulatorMode == SimulatorMode.Sync)
			{
				if (m_pConnectionInfo.nConnectStatus != 0)
				{
					return;
				}
			}
			else if (nSimulatorMode == SimulatorMode.Operation)
			{
				if (FormExecType == EFormExecType.SimulationOnly || m_pConnectionInfo.nConnectStatus != 0 || m_pConnectionInfo.usCtrlPhase != 1)
				{
					return;
				}
			}
			else
			{
				return;
			}
			m_nSimulatorMode = nSimulatorMode;
			m_pSimulatorForm.OpenGLCanvasOnPaint();
			m_pSimulatorForm.SimulatorModeChanged(m_nSimulatorMode);
			ChangeOperationModeHandler();
		}

		public SimulatorMode GetSimulatorMode()
		{
			return m_nSimulatorMode;
		}

		public int DummyResetVirtualController()
		{
			return m_pSimMng.SMngResetVirtualController();
		}

		/// <summary>
		/// Clears the world's "same as previous" flags after a paint, so the next PlaybackProcess
		/// can tell whether anything moved since then.
		/// </summary>
		public void GLCanvasFinishPaint()
		{
			Module1.ROBOTWORLD_ResetAllSameAsPrev(Module1.m_pWorldInstance);
		}

		public void PlaybackHandler(PlaybackType nPlaybackType)
		{
			byte* playback = (byte*)m_pPlaybackInfo;
			bool* isRunning = (bool*)(playback + PlaybackIsRunningOffset);
			double* currentTime = (double*)(playback + PlaybackCurrentTimeOffset);
			double* endTime = (double*)(playback + PlaybackEndTimeOffset);
			double* timeStep = (double*)(playback + PlaybackTimeStepOffset);
			int* speed = (int*)(playback + PlaybackSpeedOffset);
			bool* isMovie = (bool*)(playback + PlaybackIsMovieOffset);
			switch (nPlaybackType)
			{
			// Play needs a loaded log (end time > 0) and a stopped player. With a movie, the AVI
			// frame time, window size and optional compression are set up before the start counter
			// is sampled and running is set.
			case PlaybackType.Play:
				if (*endTime > 0d && !*isRunning)
				{
					if (!OutputMovie)
					{
						*(bool*)(playback + PlaybackIsLoopOffset) = m_pSimulatorForm.PlaybackControlIsLoop();
						*speed = m_pSimulatorForm.PlaybackControlGetPlaySpeed();
					}
					*isMovie = m_pSimulatorForm.IsMovieButtonChecked();
					if (*isMovie)
					{
						int* width = (int*)(playback + PlaybackWindowWidthOffset);
						int* height = (int*)(playback + PlaybackWindowHeightOffset);
						m_pSimulatorForm.OpenGLCanvasGetWindowSize(width, height);
						// Frame time is speed times time step, both in ms (the movie dialog's
						// "Sampling (ms)"); for example speed 2 and step 50 give 100 ms.
						int frameTime = (int)Math.Round(*speed * *timeStep);
						Module1.OpenAviFile(m_pAviManager, (char*)m_pPlaybackInfo, frameTime, *width, *height);
						int fccType = *(int*)(playback + PlaybackFccTypeOffset);
						int fccHandler = *(int*)(playback + PlaybackFccHandlerOffset);
						if (fccType != 0 && fccHandler != 0)
						{
							Module1.SetAviCompression(m_pAviManager, (uint)fccType, (uint)fccHandler);
						}
					}
					Module1.QueryPerformanceCounter((_LARGE_INTEGER*)(playback + PlaybackStartCounterOffset));
					*isRunning = true;
					m_pSimulatorForm.PlaybackControlSetIsRunning(*isRunning);
					ERSimulatorMain.PlaybackStatusChangedFromSim(*isRunning);
				}
				break;
			// Stopping releases the AVI streams only if the run was recording a movie.
			case PlaybackType.Stop:
				if (*isRunning)
				{
					*isRunning = false;
					m_pSimulatorForm.PlaybackControlSetIsRunning(*isRunning);
					ERSimulatorMain.PlaybackStatusChangedFromSim(*isRunning);
					if (*isMovie)
					{
						Module1.ReleaseAviStreams(m_pAviManager);
					}
				}
				break;
			case PlaybackType.Rewind:
				if (!*isRunning)
				{
					*currentTime = 0d;
					PlaybackProcess();
					m_pSimulatorForm.PlaybackControlSetIsRunning(*isRunning);
				}
				break;
			// Each step moves by play speed times time step, clamped to [0, end]; with speed 2 and
			// step 0.05, time 1.0 becomes 0.9 here and 1.1 when stepping forward.
			case PlaybackType.StepBackward:
				if (!*isRunning)
				{
					int stepSpeed = m_pSimulatorForm.PlaybackControlGetPlaySpeed();
					*currentTime = *currentTime - stepSpeed * *timeStep;
					if (*currentTime < 0d)
					{
						*currentTime = 0d;
					}
					PlaybackProcess();
					m_pSimulatorForm.PlaybackControlSetIsRunning(*isRunning);
				}
				break;
			case PlaybackType.StepForward:
				if (!*isRunning)
				{
					int stepSpeed = m_pSimulatorForm.PlaybackControlGetPlaySpeed();
					*currentTime = *currentTime + stepSpeed * *timeStep;
					if (*currentTime > *endTime)
					{
						*currentTime = *endTime;
					}
					PlaybackProcess();
					m_pSimulatorForm.PlaybackControlSetIsRunning(*isRunning);
				}
				break;
			}
		}

		public string ProjectName
		{
			get
			{
				return m_pProjectName;
			}
			// Setting the project name also derives the directory; "C:\Proj\Main.sprj" gives
			// "C:\Proj". ProjectDirectory stays null until this setter runs.
			set
			{
				m_pProjectName = value;
				m_pProjectDirectory = Path.GetDirectoryName(value);
			}
		}

		public string ProjectDirectory
		{
			get
			{
				return m_pProjectDirectory;
			}
		}

		public int GetManipulatorInfo(int nMnpNo, ref SimulatorMngClass.MNPINFO pMnpInfo)
		{
			return m_pSimMng.SMngGetManipulator(nMnpNo, ref pMnpInfo);
		}

		/// <summary>
		/// Queries robot types 1 to 6 into slots 0 to 5. The selectable count is increased for each
		/// type with entries and is not reset here, so it keeps growing across calls unless
		/// ResetSetableRobotList runs first.
		/// </summary>
		public void GetSetableRobotList()
		{
			m_setableMnp = new SetableMnpInfo[6];
			m_MnpTypeName = new string[6];
			for (int type = 0; type < 6; type++)
			{
				SetableMnpInfo info = new SetableMnpInfo();
				m_setableMnp[type] = info;
				info.iCount = 0;
				info.mnpTypeList = null;
				info.mnpSeries = null;
				m_MnpTypeName[type] = null;
				m_pSimMng.SMngEnumRobotTypes(type + 1, ref info.iCount, ref info.mnpTypeList);
				m_MnpTypeName[type] = m_pSimMng.SMngGetMnpTypeStr(type + 1);
				if (info.iCount > 0)
				{
					m_selectableMnpTypeCout = m_selectableMnpTypeCout + 1;
					info.mnpSeries = new ArrayList();
					// Groups the type list indices by series name in first-seen order; series A,
					// B, A gives A:[0,2] and B:[1]. The loop index equals the series count only
					// when no existing series matched.
					for (int i = 0; i < info.iCount; i++)
					{
						int seriesIndex;
						for (seriesIndex = 0; seriesIndex < info.mnpSeries.Count; seriesIndex++)
						{
							MnpSeries series = (MnpSeries)info.mnpSeries[seriesIndex];
							if (string.Compare(series.SeriesName, info.mnpTypeList[i].Series) == 0)
							{
								series.InfoIndexList.Add(i);
								break;
							}
						}
						if (seriesIndex == info.mnpSeries.Count)
						{
							MnpSeries newSeries = new MnpSeries();
							newSeries.SeriesName = info.mnpTypeList[i].Series;
							newSeries.InfoIndexList = new ArrayList();
							newSeries.InfoIndexList.Add(i);
							info.mnpSeries.Add(newSeries);
						}
					}
				}
			}
		}

		public void ResetSetableRobotList()
		{
			m_setableMnp = null;
			m_selectableMnpTypeCout = 0;
			m_MnpTypeName = null;
		}

		public void GetRobotTypeName()
		{
			m_MnpTypeName = new string[6];
			for (int type = 0; type < 6; type++)
			{
				m_MnpTypeName[type] = m_pSimMng.SMngGetMnpTypeStr(type + 1);
			}
		}

		public int ChangeManipulator(int nMnpNo, SimulatorMngClass.MNPINFO pMnpInfo)
		{
			return m_pSimMng.SMngSetManipulator(nMnpNo, pMnpInfo);
		}

		public int UpdateUserManipulatorName(int nMnpNo, string strMnpName)
		{
			return m_pSimMng.SMngUpdateUserManipulatorName(nMnpNo, strMnpName);
		}

		public int SetPalletInfo(int nMnpNo, int nPalletNo, byte uVisible)
		{
			return m_pSimMng.SMngSetPalletInfo(nMnpNo, nPalletNo, uVisible);
		}

		public void NotifyPointVisible(int RobotNumber, int PointNumber, bool IsVisible, string PointFileName)
		{
			SSimPoint point = new SSimPoint();
			point.RobotNumber = RobotNumber;
			point.Number = PointNumber;
			point.IsVisibleInSim = IsVisible;
			point.FileName = PointFileName;
			ERSimulatorMain.PointChangedFromSim(point);
		}

		public void NotifyClipboadChanged(object sender, beldaNor.ClipboardChangedEventArgs e)
		{
			ERSimulatorMain.ClipboardChangedFromSim(sender, e);
		}

		public void AppendPointFile(int RobotNumber, string strPointFile)
		{
			NewPointFile(RobotNumber, strPointFile);
		}

		public ushort GetCtrlStatusPhase()
		{
			return m_pConnectionInfo.usCtrlPhase;
		}

		/// <summary>
		/// Sync stops any running playback and selects combo index 0; Playback selects index 1 and
		/// clears the layout selection. Any other mode changes nothing here.
		/// </summary>
		public void ChangeOperationModeHandler()
		{
			ToolStripComboBox modeComboBox = m_pSimulatorForm.GetModeComboBox();
			if (m_nSimulatorMode == SimulatorMode.Sync)
			{
				if (*(bool*)((byte*)m_pPlaybackInfo + PlaybackIsRunningOffset))
				{
					PlaybackHandler(PlaybackType.Stop);
				}
				RobotSimulatorForm.SetComboBoxSelectedIndexValue(modeComboBox, 0);
				m_pSimulatorForm.SetIsProjectRunning(m_bProjectRunning);
			}
			else if (m_nSimulatorMode == SimulatorMode.Playback)
			{
				RobotSimulatorForm.SetComboBoxSelectedIndexValue(modeComboBox, 1);
				m_pSimulatorForm.LayoutPanelUnselectObject();
			}
		}

		public EFormExecType FormExecType
		{
			get
			{
				return m_nFormExecType;
			}
			set
			{
				m_nFormExecType = value;
			}
		}

		public bool ConnectedRealController
		{
			get
			{
				return m_bConnectedRealController;
			}
			set
			{
				m_bConnectedRealController = value;
			}
		}

		public int NumManipulator
		{
			get
			{
				return m_nNumManipulator;
			}
		}

		public bool DryrunMode
		{
			get
			{
				return m_bDryrunMode;
			}
			set
			{
				m_bDryrunMode = value;
			}
		}

		/// <summary>
		/// A failed query forces dry run off, so a stale value is not kept.
		/// </summary>
		public void SetDryrunMode()
		{
			if (m_pSimMng.SMngGetDryrun(ref m_bDryrunMode) != 0)
			{
				m_bDryrunMode = false;
			}
		}

		public void ClosedRobotSimulatorOPForm()
		{
			m_pSimulatorOPForm = null;
		}

		public bool SimNoObjectChanged
		{
			get
			{
				return m_bSimNoObjectChanged;
			}
			set
			{
				m_bSimNoObjectChanged = value;
			}
		}

		public bool SimNoClipboardChanged
		{
			get
			{
				return m_bSimNoClipboardChanged;
			}
			set
			{
				m_bSimNoClipboardChanged = value;
			}
		}

		public bool LoadSimObjectCADError
		{
			get
			{
				return m_bLoadSimObjectCADError;
			}
			set
			{
				m_bLoadSimObjectCADError = value;
			}
		}

		public void SetRobotWorldSameAsPrev(bool bSameAsPrev)
		{
			Module1.ROBOTWORLD_SetAllSameAsPrev(Module1.m_pWorldInstance, bSameAsPrev);
		}

		public bool OutputMovie
		{
			get
			{
				return m_bOutputMovie;
			}
			set
			{
				m_bOutputMovie = value;
			}
		}

		public bool ExecutingStepJog
		{
			get
			{
				return m_bExecutingStepJog;
			}
			set
			{
				m_bExecutingStepJog = value;
			}
		}

		public int LanguageID
		{
			get
			{
				return m_nLanguageID;
			}
		}

		public void SetAllDifferentAsPrev()
		{
			Module1.ROBOTWORLD_SetAllSameAsPrev(Module1.m_pWorldInstance, false);
		}

		/// <summary>
		/// An empty name passes. Whitespace anywhere fails, and an ASCII digit or underscore fails
		/// only in the first position. Any other character must be an ASCII letter, a half-width
		/// katakana (U+FF61 to U+FF9F) or a char.IsLetterOrDigit match, which lets a non-ASCII
		/// digit through even in the first position. Each failure shows message 3553 and returns
		/// -684.
		/// </summary>
		public int CheckObjectName(string pObjectName)
		{
			int length = pObjectName.Length;
			for (int i = 0; i < length; i++)
			{
				char ch = pObjectName[i];
				if (char.IsWhiteSpace(ch))
				{
					ERSimulatorMain.MsgBox(3553);
					return -684;
				}
				if (CheckObjectNameIsDigit(ch) || ch.CompareTo('_') == 0)
				{
					if (i == 0)
					{
						ERSimulatorMain.MsgBox(3553);
						return -684;
					}
				}
				else if (!CheckObjectNameIsAlphabet(ch) && !CheckObjectNameIsKana(ch) && !char.IsLetterOrDigit(ch))
				{
					ERSimulatorMain.MsgBox(3553);
					return -684;
				}
			}
			return 0;
		}

		public void SetCollisionMarginColor(float[] fColor)
		{
			m_pSimulatorForm.POpenGLCanvas.SetCollisionMarginColor(fColor);
		}

		public RobotSimulatorOPForm GetSimulatorOPForm()
		{
			return m_pSimulatorOPForm;
		}

		public bool ProjectRunning
		{
			get
			{
				return m_bProjectRunning;
			}
			set
			{
				m_bProjectRunning = value;
			}
		}

		public bool ProjectOpened
		{
			get
			{
				return m_bProjectOpened;
			}
			set
			{
				m_bProjectOpened = value;
			}
		}

		public int ConnectStatus
		{
			get
			{
				return m_pConnectionInfo.nConnectStatus;
			}
		}

		public bool CheckCollisionDetection
		{
			get
			{
				return m_bCheckCollision;
			}
			set
			{
				m_bCheckCollision = value;
			}
		}

		public void ShowHelp(int helpID)
		{
			beldaNor.Utils.HtmlHelpDisplayContext(m_helpFile, helpID);
		}

		public void ShowHelp()
		{
			ShowHelp(m_helpID);
		}

		public string HelpFile
		{
			get
			{
				return m_helpFile;
			}
			set
			{
				m_helpFile = value;
			}
		}

		public int HelpID
		{
			get
			{
				return m_helpID;
			}
			set
			{
				m_helpID = value;
			}
		}

		/// <summary>
		/// Only robot definitions whose two checked fields pass are counted. The loop breaks right
		/// after Remove, because continuing a foreach over a modified List throws.
		/// </summary>
		private int DecrementRobotDef(WorldObject* pWorldObjectRobot, ROBOT_DEF* pRobotDef)
		{
			if (pWorldObjectRobot == null || pRobotDef == null)
			{
				return -691;
			}
			if (*(int*)((byte*)pRobotDef + 4) > 0 && *(int*)((byte*)pRobotDef + 8) != 0)
			{
				foreach (CADLOADER_INFO item in m_pRobotDataLoaderList)
				{
					CADLOADER_INFO info = item;
					if ((IntPtr)pWorldObjectRobot == (IntPtr)info.pWorldObject)
					{
						info.nCount = info.nCount - 1;
						if (info.nCount == 0)
						{
							Module1.CADLOADER_DestroyRobot(info.pCADLoader);
							m_pRobotDataLoaderList.Remove(info);
							break;
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Same counting rule as DecrementRobotDef, but for CAD definitions and the CAD loader
		/// list.
		/// </summary>
		private int DecrementCADDef(WorldObject* pWorldObject, CAD_DEF* pCADDef)
		{
			if (pWorldObject == null || pCADDef == null)
			{
				return -691;
			}
			if (*(int*)pCADDef > 0 && *(int*)((byte*)pCADDef + 4) != 0)
			{
				foreach (CADLOADER_INFO item in m_pCADDataLoaderList)
				{
					CADLOADER_INFO info = item;
					if ((IntPtr)pWorldObject == (IntPtr)info.pWorldObject)
					{
						info.nCount = info.nCount - 1;
						if (info.nCount == 0)
						{
							Module1.CADLOADER_DestroyCAD(info.pCADLoader);
							m_pCADDataLoaderList.Remove(info);
							break;
						}
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// The world is cleared before its loaders are destroyed. Entries with a null loader are
		/// skipped, and both lists end up empty whatever the counts were.
		/// </summary>
		private void ClearWorld()
		{
			m_pSimulatorForm.ClearObjectUpdate();
			Module1.ROBOTWORLD_ClearWorld(Module1.m_pWorldInstance);
			foreach (CADLOADER_INFO info in m_pRobotDataLoaderList)
			{
				if (info.pCADLoader != null)
				{
					Module1.CADLOADER_DestroyRobot(info.pCADLoader);
				}
			}
			m_pRobotDataLoaderList.Clear();
			foreach (CADLOADER_INFO info in m_pCADDataLoaderList)
			{
				if (info.pCADLoader != null)
				{
					Module1.CADLOADER_DestroyCAD(info.pCADLoader);
				}
			}
			m_pCADDataLoaderList.Clear();
		}

		/// <summary>
		/// Loads the 16 local frames at indices 0 to 15. X, Y and Z are scaled by 0.001 and U, V
		/// and W are turned from degrees to radians, so 250 becomes 0.25 and 90 becomes about
		/// 1.5708.
		/// </summary>
		private void SetInitLocalSettings(WorldObject* pWorldObjectRobot, SimulatorMngClass.LOCALINFO[] pBaseParams)
		{
			for (int i = 0; i < 16; i++)
			{
				Module1.ROBOTOBJECT_SetSettingInfo(pWorldObjectRobot, 2, i, pBaseParams[i].Defined, pBaseParams[i].DataX * 0.001, pBaseParams[i].DataY * 0.001, pBaseParams[i].DataZ * 0.001, pBaseParams[i].DataU * Math.PI / 180d, pBaseParams[i].DataV * Math.PI / 180d, pBaseParams[i].DataW * Math.PI / 180d);
			}
		}

		/// <summary>
		/// Loads tools 1 to 15 from array slots 0 to 14 with the same scaling as the local frames.
		/// </summary>
		private void SetInitToolSettings(WorldObject* pWorldObjectRobot, SimulatorMngClass.TOOLINFODATA[] pToolParams)
		{
			for (int i = 0; i < 15; i++)
			{
				Module1.ROBOTOBJECT_SetSettingInfo(pWorldObjectRobot, 4, i + 1, pToolParams[i].Defined, pToolParams[i].DataX * 0.001, pToolParams[i].DataY * 0.001, pToolParams[i].DataZ * 0.001, pToolParams[i].DataU * Math.PI / 180d, pToolParams[i].DataV * Math.PI / 180d, pToolParams[i].DataW * Math.PI / 180d);
			}
		}

		/// <summary>
		/// Boxes pass min/max limit pairs instead of a pose, and all six values are scaled by
		/// 0.001; array slots 0 to 14 become boxes 1 to 15.
		/// </summary>
		private void SetInitBoxSettings(WorldObject* pWorldObjectRobot, SimulatorMngClass.BOXINFO[] pBoxParams)
		{
			for (int i = 0; i < 15; i++)
			{
				Module1.ROBOTOBJECT_SetSettingInfo(pWorldObjectRobot, 8, i + 1, pBoxParams[i].Defined, pBoxParams[i].MinLimX * 0.001, pBoxParams[i].MaxLimX * 0.001, pBoxParams[i].MinLimY * 0.001, pBoxParams[i].MaxLimY * 0.001, pBoxParams[i].MinLimZ * 0.001, pBoxParams[i].MaxLimZ * 0.001);
			}
		}

		private void SetInitPlaneSettings(WorldObject* pWorldObjectRobot, SimulatorMngClass.PLANEINFO[] pPlaneParams)
		{
			for (int i = 0; i < 15; i++)
			{
				Module1.ROBOTOBJECT_SetSettingInfo(pWorldObjectRobot, 16, i + 1, pPlaneParams[i].Defined, pPlaneParams[i].DataX * 0.001, pPlaneParams[i].DataY * 0.001, pPlaneParams[i].DataZ * 0.001, pPlaneParams[i].DataU * Math.PI / 180d, pPlaneParams[i].DataV * Math.PI / 180d, pPlaneParams[i].DataW * Math.PI / 180d);
			}
		}

		/// <summary>
		/// Poses the world at the stored current time. Collisions are rechecked and the canvas is
		/// repainted only when the world reports a change since the last paint. The time display
		/// goes to the movie dialog while one is recording, otherwise to the playback control.
		/// </summary>
		private void PlaybackProcess()
		{
			double currentTime = *(double*)((byte*)m_pPlaybackInfo + PlaybackCurrentTimeOffset);
			Module1.ROBOTWORLD_TransformToTime(Module1.m_pWorldInstance, currentTime);
			if (Module1.ROBOTWORLD_IsAllSameAsPrev(Module1.m_pWorldInstance) == 0)
			{
				CheckCollision();
				m_pSimulatorForm.OpenGLCanvasOnPaint();
			}
			if (OutputMovie && m_pCreatingMovieForm != null)
			{
				m_pCreatingMovieForm.SetTimeValue(currentTime);
			}
			else
			{
				m_pSimulatorForm.PlaybackControlSetTimeValue(currentTime);
			}
		}

		/// <summary>
		/// Processes queued draw commands about every 100 ms until the flag is cleared. The finally
		/// block empties the queue on any exit, so commands left over are dropped rather than run
		/// later.
		/// </summary>
		private void UpdateDrawThread()
		{
			try
			{
				while (m_bUpdateDrawThread)
				{
					m_DrawCmdQue.ProcessCommand();
					Thread.Sleep(100);
				}
			}
			catch (ThreadAbortException)
			{
				Trace.TraceInformation("ThreadAbortException");
			}
			finally
			{
				m_DrawCmdQue.ResetQue();
			}
		}

		private void CtrlStatusOpeModeEventHandler(int nOpeMode)
		{
			m_pConnectionInfo.usCtrlOprMode = (ushort)nOpeMode;
			// When bit value 4 of the new mode is set while connected in Operation mode, the
			// simulator falls back to Sync and the form is told; the new mode is stored in every
			// case.
			if ((nOpeMode & 4) != 0 && m_pConnectionInfo.nConnectStatus == 0 && m_nSimulatorMode == SimulatorMode.Operation)
			{
				m_nSimulatorMode = SimulatorMode.Sync;
				m_pSimulatorForm.SimulatorModeChanged(m_nSimulatorMode);
			}
		}

		private void LocalChangedEventHandler(int nMnpID, int nLocalID, bool bDefined, float[] pBaseParams)
		{
			ChangeRobotLocalHandler(nMnpID, nLocalID, bDefined, pBaseParams);
		}

		private void ToolChangedEventHandler(int nMnpID, int nToolID, bool bDefined, float[] pToolParams)
		{
			ChangeRobotToolHandler(nMnpID, nToolID, bDefined, pToolParams);
		}

		private void BoxChangedEventHandler(int nMnpID, int nBoxID, bool bDefined, float[] pMinLimParams, float[] pMaxLimParams)
		{
			ChangeRobotBoxHandler(nMnpID, nBoxID, bDefined, pMinLimParams, pMaxLimParams);
		}

		private void PlaneChangedEventHandler(int nMnpID, int nPlaneID, bool bDefined, float[] pPlaneParams)
		{
			ChangeRobotPlaneHandler(nMnpID, nPlaneID, bDefined, pPlaneParams);
		}

		/// <summary>
		/// Pallet changes are queued for the draw thread only while a project is open, with
		/// arguments in the order robot, pallet, kind.
		/// </summary>
		private void PalletChangedEventHandler(int nKind, int nMnpNo, int nPalletNo)
		{
			if (m_bProjectOpened)
			{
				m_DrawCmdQue.AddCommand(CDrawCmdQue.EDrawCommand.ChangeRobotPallet, nMnpNo, nPalletNo, nKind);
			}
		}

		private void StartTaskEventHandler()
		{
			ClosePlaybackFile();
		}

		private void StartAsyncCmdEventHandler()
		{
			StepJogEvent(true);
		}

		private void EndAsyncCmdEventHandler()
		{
			StepJogEvent(false);
		}

		/// <summary>
		/// Depth-first: each node's clone is removed before its children, and nodes with a null
		/// object are skipped but still walked.
		/// </summary>
		private void RemoveCloneWorldObjects(TreeNode targetNode)
		{
			WorldObject* pWorldObject = ((TREENODE_TAG_INFO)targetNode.Tag).pWorldObject;
			if (pWorldObject != null)
			{
				Module1.ROBOTOBJECT_RemoveCloneObject(pWorldObject);
			}
			foreach (TreeNode childNode in targetNode.Nodes)
			{
				RemoveCloneWorldObjects(childNode);
			}
		}

		/// <summary>
		/// Copies only children whose tag type is 0 and whose object type is 1 to 4. A skipped
		/// child's whole subtree is left out, and each new tag gets -1 as its third value.
		/// </summary>
		private void CreateCopyPasteNode(TreeNode orgNode, TreeNode parentNode)
		{
			foreach (TreeNode childNode in orgNode.Nodes)
			{
				TREENODE_TAG_INFO tagInfo = (TREENODE_TAG_INFO)childNode.Tag;
				if (tagInfo.nTagInfoType == 0)
				{
					int objectType = Module1.ROBOTOBJECT_GetObjectType(tagInfo.pWorldObject);
					if (objectType < 1 || objectType > 4)
					{
						continue;
					}
					TreeNode newNode = new TreeNode();
					newNode.Tag = new TREENODE_TAG_INFO(tagInfo.pWorldObject, tagInfo.nTagInfoType, -1);
					parentNode.Nodes.Add(newNode);
					CreateCopyPasteNode(childNode, newNode);
				}
			}
		}

		private bool CheckObjectNameIsDigit(char c)
		{
			return c.CompareTo('0') >= 0 && c.CompareTo('9') <= 0;
		}

		private bool CheckObjectNameIsAlphabet(char c)
		{
			return (c.CompareTo('a') >= 0 && c.CompareTo('z') <= 0) || (c.CompareTo('A') >= 0 && c.CompareTo('Z') <= 0);
		}

		private bool CheckObjectNameIsKana(char c)
		{
			return c >= '\uFF61' && c <= '\uFF9F';
		}

		/// <summary>
		/// Accepts robot IDs 1 to 15 and maps them to zero-based slots, so robot 3 reads
		/// AllPalletInfo[2]; an ID of 16 or more returns -689.
		/// </summary>
		private int GetPalletInfoFromAllPalletInfo(int nRobotID, ref SimulatorMngClass.PALLETINFO[][] AllPalletInfo, ref SimulatorMngClass.PALLETINFO[] PalletInfo)
		{
			if (nRobotID < 1 || nRobotID >= 16)
			{
				return -689;
			}
			if (AllPalletInfo == null)
			{
				return -691;
			}
			PalletInfo = AllPalletInfo[nRobotID - 1];
			return 0;
		}

		/// <summary>
		/// Native blocks and the world are freed only on an explicit Dispose; a call with disposing
		/// false does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A series name with the indices of matching entries in the owning
		/// SetableMnpInfo.mnpTypeList.
		/// </summary>
		public class MnpSeries
		{
			public string SeriesName;
			public ArrayList InfoIndexList;
		}

		/// <summary>
		/// One robot type's entries as reported by the manager, plus their grouping into series;
		/// mnpSeries stays null when iCount is 0.
		/// </summary>
		public class SetableMnpInfo
		{
			public int iCount;
			public SimulatorMngClass.MNPTYPE[] mnpTypeList;
			public ArrayList mnpSeries;
		}

		private delegate void MgrPlaybackRenderEventHandler();
	}
}
