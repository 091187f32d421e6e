using System;
using System.Collections.Generic;
using System.IO;

namespace beldaTo
{
	public partial class CProjectSync
	{
		private const string ControllerProjectDir = "\\Mounted Volume\\Project\\";

		/// <summary>
		/// Reads the files of the controller's project folder and compares each project file with
		/// the controller's copy by last write time (to the second). Unknown when no project is open
		/// or no controller is connected; FilesAreSame when every file matches; otherwise the
		/// differences combined through UpdateSyncStatus.
		/// </summary>
		public ESyncStatus GetProjectSync()
		{
			ESyncStatus status = ESyncStatus.Unknown;
			CProject project = AppMain.Project;
			bool compared = false;

			if (!project.IsOpen || !AppMain.Controller.IsConnected)
				return status;

			m_controllerPrograms = ReadControllerFiles("*.prg");
			m_controllerObjFiles = new SControllerFile[m_controllerPrograms.Length];
			for (int i = 0; i < m_controllerPrograms.Length; i++)
				m_controllerObjFiles[i] = ReadControllerFile(Path.ChangeExtension(m_controllerPrograms[i].FileName, ".obj"));
			m_controllerIncludes = ReadControllerFiles("*.inc");
			m_controllerPoints = ReadControllerFiles("*.pts");
			m_controllerCurveFiles = new SControllerFile[0];
			m_controllerProjectFile = ReadControllerFile(project.Name + ".sprj");
			m_controllerIOLabelFile = ReadControllerFile("IOLabels.dat");
			m_controllerUserErrorFile = ReadControllerFile("UserErrors.dat");
			m_controllerVisFile = ReadControllerFile(project.Name + ".vis");

			foreach (SControllerFile[] files in new SControllerFile[][] {m_controllerPrograms, m_controllerIncludes, m_controllerPoints})
			{
				foreach (SControllerFile file in files)
					compared |= CompareFile(ref status, file, project.ProjectDir + file.FileName);
			}
			foreach (CProgramFile file in project.ProgramFiles)
				compared |= CompareFile(ref status, Find(m_controllerPrograms, file.FileName), file.Path);
			foreach (CIncludeFile file in project.IncludeFiles)
				compared |= CompareFile(ref status, Find(m_controllerIncludes, file.FileName), file.Path);
			foreach (CPointFile file in project.PointFiles)
				compared |= CompareFile(ref status, Find(m_controllerPoints, file.FileName), file.Path);

			if (status == ESyncStatus.Unknown && compared)
				status = ESyncStatus.FilesAreSame;
			return status;
		}

		/// <summary>
		/// Copies a file of the controller project to destPath; the copy's time, or that of
		/// savedFileInfo when given, becomes the project file's time saved in the controller.
		/// </summary>
		public int SendFileFromController(string fileName, string destPath, FileInfo savedFileInfo)
		{
			int status = AppMain.Controller.ExportFile(fileName, destPath);
			if (status == 0)
				UpdateTimeSavedInController(savedFileInfo ?? new FileInfo(destPath));
			return status;
		}

		/// <summary>
		/// Copies srcPath to destPath on the controller; the source's time, or that of savedFileInfo
		/// when given, becomes the project file's time saved in the controller.
		/// </summary>
		public int SendFileToController(string fileName, string srcPath, string destPath, FileInfo savedFileInfo)
		{
			bool mustRestart = false;
			int status = AppMain.Controller.ImportFile(srcPath, destPath, ref mustRestart);
			if (status == 0)
				UpdateTimeSavedInController(savedFileInfo ?? new FileInfo(srcPath));
			return status;
		}

		private SControllerFile[] ReadControllerFiles(string pattern)
		{
			string[] names = null;
			List<SControllerFile> files = new List<SControllerFile>();

			if (AppMain.Controller.GetEnumFiles(ControllerProjectDir, pattern, ref names) == 0 && names != null)
			{
				foreach (string name in names)
					files.Add(ReadControllerFile(name));
			}
			return files.ToArray();
		}

		private SControllerFile ReadControllerFile(string name)
		{
			CController.SSpelFileInfo info = new CController.SSpelFileInfo();
			SControllerFile file = new SControllerFile();

			AppMain.Controller.GetFileInfo(name, ref info);
			file.FileName = name;
			file.SpelFileInfo = info;
			file.InProject = AppMain.Project.IsFileInProject(name);
			file.TimeSavedInController = info.lastWrite;
			return file;
		}

		private static SControllerFile Find(SControllerFile[] files, string fileName)
		{
			foreach (SControllerFile file in files)
			{
				if (string.Compare(file.FileName, fileName, true) == 0)
					return file;
			}
			return null;
		}

		// Adds the state of one file to status (a file that matches adds nothing); false when the
		// file is on neither side.
		private bool CompareFile(ref ESyncStatus status, SControllerFile controllerFile, string pcPath)
		{
			FileInfo pcFile = new FileInfo(pcPath);
			bool inController = controllerFile != null && ((CController.SSpelFileInfo)controllerFile.SpelFileInfo).exists;

			if (!pcFile.Exists && !inController)
				return false;
			if (!inController)
				UpdateSyncStatus(ref status, ESyncStatus.NewerInPC);
			else if (!pcFile.Exists)
				UpdateSyncStatus(ref status, ESyncStatus.NewerInController);
			else
			{
				long pcTime = pcFile.LastWriteTime.Ticks / TimeSpan.TicksPerSecond;
				long controllerTime = controllerFile.TimeSavedInController.Ticks / TimeSpan.TicksPerSecond;
				if (pcTime < controllerTime)
					UpdateSyncStatus(ref status, ESyncStatus.NewerInController);
				else if (pcTime > controllerTime)
					UpdateSyncStatus(ref status, ESyncStatus.NewerInPC);
			}
			return true;
		}
	}
}
