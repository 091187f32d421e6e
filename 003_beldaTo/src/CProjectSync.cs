using System;
using System.Windows.Forms;
using System.Threading;
using Microsoft.VisualBasic;
using System.IO;
using beldaNor;
using System.ServiceModel;

namespace beldaTo
{
	public partial class CProjectSync
	{
		#region Declarations
		public ecCore AppMain;
		/// <summary>
		/// The values are not bit flags: NewerInPC (3) equals FilesAreSame | NewerInController, so
		/// combining them with |= cannot be told apart from NewerInPC. Combine them through
		/// UpdateSyncStatus instead.
		/// </summary>
		public enum ESyncStatus
		{
			/// <summary>File is identical in Controller and PC projects.  (I |= 1)</summary>
			FilesAreSame = 1,

			/// <summary>File is newer in Controller project.  (I |= 2)</summary>
			NewerInController = 2,

			/// <summary>File is newer in PC project.</summary>
			NewerInPC = 3,

			/// <summary>File is newer in both Controller and PC project.</summary>
			NewerInBoth = 4,

			/// <summary>File sync status is unknown.  Initial state (I |= 0)</summary>
			Unknown = 0,

			/// <summary>File has been changed in controller and needs new build.</summary>
			ChangedInControllerSinceLastBuild = 5
		}

		public struct SControllerProject
		{
			public string ComputerName;
		}

		public class SControllerFile
		{
			public string FileName;
			public ValueType SpelFileInfo;
			public bool InProject;
			public DateTime TimeSavedInController;

			/// <summary>If True, then the controller version has changed since the 
			/// last build. This flag is set during the 
			/// UpdateProjectFromController method.
			/// </summary>
			public bool ChangedSinceLastBuild;

			public SControllerFile()
			{
				ChangedSinceLastBuild = false;
				InProject = false;
			}
		}

		/// <summary>
		/// Boxed as ValueType, so the struct has to be unboxed to a local copy, changed, and boxed
		/// again; changing a field of an unboxed copy does not change this field.
		/// </summary>
		public ValueType m_controllerProject;
		public SControllerFile m_controllerProjectFile;
		public SControllerFile m_controllerIOLabelFile;
		public SControllerFile m_controllerUserErrorFile;
		public SControllerFile[] m_controllerPrograms;
		public SControllerFile[] m_controllerObjFiles;
		public SControllerFile[] m_controllerIncludes;
		public SControllerFile[] m_controllerPoints;
		public SControllerFile m_controllerVisFile;
		public SControllerFile m_controllerCalFile;
		public SControllerFile[] m_controllerCurveFiles;

		/// <summary>
		/// Re-entry guard for UpdateFilesFromController; it is reset in its finally block.
		/// </summary>
		public bool m_updateFilesFromCtrlrInCycle;

		#endregion

		public CProjectSync()
		{
			m_controllerProjectFile = null;
			m_controllerIOLabelFile = null;
			m_controllerUserErrorFile = null;
			m_controllerPrograms = null;
			m_controllerObjFiles = null;
			m_controllerIncludes = null;
			m_controllerPoints = null;
            m_controllerVisFile = null;
			m_controllerCalFile = null;

			// Starts as a default struct, so ComputerName is null until it is set.
			SControllerProject var = new SControllerProject();
			m_controllerProject = var;
			m_updateFilesFromCtrlrInCycle = false;
		}

		/// <summary>
		/// Gets the SPEL+ files at the controller
		/// </summary>
		public SControllerFile[] ControllerPoints
		{
			get
			{
				return m_controllerPoints;
			}
		}

		public SControllerFile[] ControllerCurveFiles
		{
			get
			{
				return m_controllerCurveFiles;
			}
		}

		public SControllerFile[] ControllerProgramFiles
		{
			get
			{
				return m_controllerPrograms;
			}
		}

		public SControllerFile[] ControllerIncludeFiles
		{
			get
			{
				return m_controllerIncludes;
			}
		}

		public SControllerFile[] ControllerObjFiles
		{
			get
			{
				return m_controllerObjFiles;
			}
		}

		#region "Project Sync Routines"
		/// <summary>
		/// Will compare each file in the PC Project to files in Controller's Project and display
		/// a frmProjectSync dialog if the Controller is newer than PC Project.  NOTE: The user
		/// may choose to replace the PC project files with the Controller project.
		/// </summary>
		/// <returns>True if the project is open for non-Controller interactions</returns>
		/// <remarks></remarks>
		public bool CheckForNewerInController()
		{
			frmProjectSync frm = null;

			if (GetProjectSync() == ESyncStatus.NewerInController)
			{
				ecCore.MsgBox(CCaptions.GetCaption(1849));
				frm = new frmProjectSync();
				frm.AppMain = AppMain;
				frm.ShowDialog();

				return GetProjectSync() != ESyncStatus.NewerInController;
			}
			else
			{
				// Doesn't matter what this GetProjectSync state is
				return true;
			}
		}

		/// <summary>
		/// Copies a file from the Controller project to the given destination path.
		/// </summary>
		public int SendFileFromController(string fileName, string destPath)
		{
			return SendFileFromController(fileName, destPath, null);
		}

		/// <summary>
		/// Copies a file from the given source path to the given destination on the Controller.
		/// </summary>
		public int SendFileToController(string fileName, string srcPath, string destPath)
		{
			return SendFileToController(fileName, srcPath, destPath, null);
		}

		/// <summary>
		/// Sends each file in the PC project that has a force send flag set to the Controller.
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public int UpdateAllPointFiles()
		{
			CPointFile pointFile = null;
			int status = 0;

			if (!AppMain.Project.IsOpen)
			{
				return 0;
			}

			bool needsUpdate = false;
			// First pass only checks whether any file is flagged, so the controller project is not
			// closed when there is nothing to send.
			foreach (CPointFile pointFile_loopVariable in AppMain.Project.PointFiles)
			{
				pointFile = pointFile_loopVariable;
				if (pointFile.SendToController)
				{
					needsUpdate = true;
					break;
				}
			}

			if (needsUpdate)
			{
				status = AppMain.Controller.CloseProject();
				bool projectClosed = status == 0;
				if (status == 0)
				{
					foreach (CPointFile pointFile_loopVariable in AppMain.Project.PointFiles)
					{
						pointFile = pointFile_loopVariable;
						// Each call skips files without the send flag, and shows its own error box
						// on failure.
						status = UpdatePointFile(pointFile, closeAndOpenProject: false);
						if (status != 0)
						{
							break;
						}
					}
				}

				// The project is opened again even after a failed send, whose error is returned then.
				if (projectClosed)
				{
					int openStatus = AppMain.Controller.OpenProject();
					if (openStatus == 0)
					{
						AppMain.RobotManager.ReloadPointFile(null);
					}
					if (status == 0)
					{
						status = openStatus;
					}
				}
			}

			return status;
		}

		/// <summary>
		/// Updates an array of files from the Controller's FilesToUpdate member.
		/// Currently used for updating program editor when dirty on the PC, but modified 
		/// on the Controller.
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public int UpdateFilesFromController()
		{
			string fileName = null;
			string newFileName = null;

			if (m_updateFilesFromCtrlrInCycle || AppMain.Controller.TasksRunning || AppMain.Controller.OperationMode == CController.EOperationMode.Teach)
			{
				return 0;
			}
			if (AppMain.Controller.FilesToUpdate.Count == 0)
			{
				return 0;
			}

			try
			{
				m_updateFilesFromCtrlrInCycle = true;

				// newFileName is built as a comma-separated list, e.g. "a.prg, b.inc", but it is
				// not used afterwards.
				int n = AppMain.Controller.FilesToUpdate.Count;
				int i_ = 0;
				foreach (string fileName_loopVariable in AppMain.Controller.FilesToUpdate)
				{
					fileName = fileName_loopVariable;
					newFileName = newFileName + fileName.ToLower();
					i_ = i_ + 1;
					if (i_ < n)
					{
						newFileName = newFileName + ", ";
					}
				}
				if (AppMain.Controller.OperationMode == CController.EOperationMode.Program)
				{
					ecCore.SetCursor(Cursors.WaitCursor);
				}
				Thread.Sleep(100);
				// note: you need this or else some of the file transers have timing problem.

				foreach (string fileName_loopVariable in AppMain.Controller.FilesToUpdate)
				{
					fileName = fileName_loopVariable;
					// The result of each copy is not checked, so the file is reloaded and the list
					// is cleared even when a copy failed.
					SendFileFromController(fileName, AppMain.Project.ProjectDir + fileName);
					AppMain.Project.ReloadDisplayedFile(fileName);
				}

				// The list is cleared only after all copies; an exception leaves it unchanged so a
				// later call tries again, and finally always lets later calls through.
				AppMain.Controller.FilesToUpdate.Clear();
				AppMain.Project.UpdateParserPointFiles();
			}
			finally
			{
				ecCore.SetCursor(Cursors.Default);
				m_updateFilesFromCtrlrInCycle = false;
			}

			return 0;
		}

		/// <summary>
		/// Updates a particular point file on the controller.
		/// </summary>
		/// <param name="pointFile">The point file to updatea.</param>
		/// <param name="closeAndOpenProject">If True, then the controller project will first be closed before updating and
		/// then re-opened after the update.</param>
		/// <remarks></remarks>
		public int UpdatePointFile(CPointFile pointFile, bool closeAndOpenProject)
		{
			int status = 0;
			string fileName = null;
			string srcName = null;
			bool changedMode = false;
			bool projectClosed = false;

			if (pointFile.SendToController)
			{
				if (closeAndOpenProject)
				{
					// When the project is closed here and the controller is in Auto, it is moved
					// to Program first and put back to Auto once the project is opened again, even
					// after a failed send.
					if (AppMain.Controller.OperationMode == CController.EOperationMode.Auto)
					{
						changedMode = true;
						status = AppMain.Controller.SetOperationMode(CController.EOperationMode.Program);
					}
					if (status == 0)
					{
						status = AppMain.Controller.CloseProject();
						projectClosed = status == 0;
					}
				}

				if (status == 0)
				{
					srcName = "\\Mounted Volume\\Project\\" + pointFile.FileName;
					status = SendFileToController(pointFile.FileName, pointFile.Path, srcName);
					if (status == 0)
					{
						// The flag is cleared before the project file is saved, so the saved
						// project no longer marks this point file for sending; the project file is
						// then sent as well.
						pointFile.SendToController = false;
						AppMain.Project.SaveProjectFile();
						fileName = AppMain.Project.Name + ".sprj";
						srcName = "\\Mounted Volume\\Project\\" + fileName;
						status = SendFileToController(fileName, AppMain.Project.ProjectDir + fileName, srcName);
					}
				}
				// The send's error, if any, is the one returned and shown.
				if (projectClosed)
				{
					int openStatus = AppMain.Controller.OpenProject();
					if (openStatus == 0)
					{
						AppMain.RobotManager.ReloadPointFile(pointFile.FileName);
						if (changedMode)
						{
							openStatus = AppMain.Controller.SetOperationMode(CController.EOperationMode.Auto);
						}
					}
					if (status == 0)
					{
						status = openStatus;
					}
				}
			}

			if (status != 0)
			{
				ecCore.MsgBox(AppMain.Controller.GetErrorMsg(status), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			return status;
		}

		/// <summary>
		/// Updates the sync status.
		/// </summary>
		/// <param name="status">The status.</param>
		/// <param name="newStatus">The new status.</param>
		/// <remarks></remarks>
		public void UpdateSyncStatus(ref ESyncStatus status, ESyncStatus newStatus)
		{
			if (status == ESyncStatus.Unknown)
			{
				status = newStatus;
			}
			else if (status != ESyncStatus.ChangedInControllerSinceLastBuild)
			{
				if (newStatus == ESyncStatus.ChangedInControllerSinceLastBuild)
				{
					status = newStatus;
				}
				else if (status == ESyncStatus.NewerInController && newStatus == ESyncStatus.NewerInPC)
				{
					status = ESyncStatus.NewerInBoth;
				}
				else if (status == ESyncStatus.NewerInPC && newStatus == ESyncStatus.NewerInController)
				{
					status = ESyncStatus.NewerInBoth;
				}
			}
		}

		/// <summary>
		/// Updates the time a file was saved in the controller.  This is used for
		/// checking whether files should be sent/synched/etc.  Normally used when
		/// a file was saved in GUI developer.
		/// </summary>
		public void UpdateTimeSavedInController(FileInfo fileInfo)
		{
			string ext = null;
			CPointFile pFile = null;
			CIncludeFile iFile = null;
			CProgramFile prgFile = null;

			ext = fileInfo.Extension;

			if (string.Compare(ext, ".prg", true) == 0)
			{
				foreach (CProgramFile prgFile_loopVariable in AppMain.Project.ProgramFiles)
				{
					prgFile = prgFile_loopVariable;
					if (string.Compare(prgFile.FileName, fileInfo.Name, true) == 0)
					{
						prgFile.TimeSavedInController = fileInfo.LastWriteTime;
						break;
					}
				}
			}
			else if (string.Compare(ext, ".inc", true) == 0)
			{
				foreach (CIncludeFile iFile_loopVariable in AppMain.Project.IncludeFiles)
				{
					iFile = iFile_loopVariable;
					if (string.Compare(iFile.FileName, fileInfo.Name, true) == 0)
					{
						iFile.TimeSavedInController = fileInfo.LastWriteTime;
						break;
					}
				}
			}
			else if (string.Compare(ext, ".pts", true) == 0)
			{
				foreach (CPointFile pFile_loopVariable in AppMain.Project.PointFiles)
				{
					pFile = pFile_loopVariable;
					if (string.Compare(pFile.FileName, fileInfo.Name, true) == 0)
					{
						pFile.TimeSavedInController = fileInfo.LastWriteTime;
						break;
					}
				}
			}
		}
		#endregion
	}
}
