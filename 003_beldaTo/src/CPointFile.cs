/*
 * Represents one .pts point file of a project and manages how it is opened, saved, restored and
 * renamed. The file is edited either in its own frmPoints MDI window, which Open creates, or in
 * the robot manager (IsOpenInRobotManager), and each action is routed to the matching view. The
 * window's grid is the ecPointEditor held in m_pointEditor, which Load, Restore and SaveFile use
 * to read and write Path. After a save, restore or rename, the simulator and the robot manager are
 * told. When the controller is connected with the same project, project sync is told as well.
 * Changed and LabelChanged track unsaved edits and whether a rebuild is needed.
 */
using beldaNor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace beldaTo
{
	public class CPointFile
	{
		/// <summary>
		/// Load, Restore and SaveFile clear this field directly, bypassing the Changed setter's
		/// command and caption updates.
		/// </summary>
		private bool m_changed;

		private frmPoints m_frmPoints;

		/// <summary>
		/// Set when an edit changes a point label; a successful SaveFile turns it into
		/// Project.RebuildRequired and then clears it.
		/// </summary>
		private bool m_labelChanged;

		private ecPointEditor m_pointEditor;

		public int FileType;

		public bool IsDefault;

		public bool IsNew;

		public bool IsOpen;

		public bool IsOpenInRobotManager;

		public bool IsRemoved;

		/// <summary>
		/// True while Open builds the window, so that the frmPoints Move and Resize handlers don't
		/// record the interim placement into Window.
		/// </summary>
		public bool Opening;

		public DateTime TimeSavedInController;

		public int WinState;

		public CProject Project;

		/// <summary>
		/// Stored placement: frmPoints records Left, Top, Width and Height in normal state, and
		/// Open applies them.
		/// </summary>
		public SWindow Window;

		private string m_name;

		private string m_fileName;

		private bool m_sendToController;

		private bool m_wasOpen;

		public bool Changed
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool changed = this.m_changed;
				return changed;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				bool isOpen = true;
				int num;
				// flag becomes true only when the new value differs from the stored one.
				if (this.m_changed != value)
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				bool flag = ((Enum.Equals(num, 0) == false) ? true : false);
				this.m_changed = value;
				// Side effects apply only while the file is open in its own window. The project is
				// marked changed only for a true value, and the caption is rebuilt only when the
				// flag flips, which adds or removes the " *" mark.
				if (this.IsOpen)
				{
					this.Project.AppMain.EnableGUICommand("FileRestore", true);
					this.Project.AppMain.EnableGUICommand("FileSave", true);
					if ((Enum.Equals(value, isOpen) == true))
					{
						this.Project.Changed = true;
					}
					this.Project.AppMain.UpdateSaveAllButtons();
					if ((Enum.Equals(flag, isOpen) == true))
					{
						this.SetCaption();
					}
				}
			}
		}

		public string FileName
		{
			get
			{
				string mFileName = this.m_fileName;
				return mFileName;
			}
		}

		public bool LabelChanged
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool mLabelChanged = this.m_labelChanged;
				return mLabelChanged;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_labelChanged = value;
			}
		}

		public string Name
		{
			get
			{
				string mName = this.m_name;
				return mName;
			}
			set
			{
				this.m_name = value;
				// The file name always follows the name: "Home" gives "Home.pts".
				this.m_fileName = string.Concat(this.m_name, ".pts");
			}
		}

		public string Path
		{
			get
			{
				// ProjectDir is joined with no separator, so it must already end with one.
				string projectDir = this.Project.ProjectDir + this.m_fileName;
				return projectDir;
			}
		}

		public ecPointEditor PointEditor
		{
			get
			{
				ecPointEditor mPointEditor = this.m_pointEditor;
				return mPointEditor;
			}
			set
			{
				this.m_pointEditor = value;
			}
		}

		public bool SendToController
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool mSendToController = this.m_sendToController;
				return mSendToController;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_sendToController = value;
			}
		}

		public bool WasOpen
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				int num;
				// True if the file was flagged as having been open, or is open now.
				if (this.m_wasOpen || this.IsOpen)
				{
					num = 1;
				}
				else
				{
					num = 0;
				}
				bool flag = ((Enum.Equals(num, 0) == false) ? true : false);
				return flag;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				this.m_wasOpen = value;
			}
		}

		public CPointFile()
		{
			this.FileType = 3;
			this.m_labelChanged = false;
			this.m_pointEditor = null;
			this.IsOpenInRobotManager = false;
			this.m_sendToController = false;
			this.Opening = false;
			this.IsDefault = false;
			this.Window = new SWindow();
			this.WinState = 0;
		}

		/// <summary>
		/// Acts only when IsOpen is set, and then clears both open flags.
		/// </summary>
		public void Close()
		{
			if (this.IsOpen)
			{
				this.m_frmPoints.Close();
				this.IsOpen = false;
				this.IsOpenInRobotManager = false;
			}
		}

		/// <summary>
		/// m_pointEditor must already be set; Open sets it to the window's grid before calling
		/// this.
		/// </summary>
		public void Load()
		{
			this.m_pointEditor.LoadFile(this.Path, false);
			this.m_changed = false;
			this.m_labelChanged = false;
		}

		/// <summary>
		/// There are three cases. If the file is open in the robot manager, that view is activated.
		/// If it is not open, a window is built when the file exists on disk, and otherwise a
		/// message is shown. If it is already open, the window is restored from minimized and
		/// activated.
		/// </summary>
		public void Open()
		{
			if (this.IsOpenInRobotManager)
			{
				this.Project.AppMain.RobotManager.Activate(2);
			}
			else if (!this.IsOpen)
			{
				if (!File.Exists(this.Path))
				{
					ecCore.MsgBox(CCaptions.GetCaption(951));
				}
				else
				{
					this.m_frmPoints = new frmPoints();
					this.m_frmPoints.PointFile = this;
					this.m_frmPoints.AppMain = this.Project.AppMain;
					// Opening stays true until after Show, so that the placement applied below is
					// not recorded back by the Move and Resize handlers.
					this.Opening = true;
					this.m_frmPoints.MdiParent = this.Project.AppMain.MainForm;
					// IsOpen is set before SetCaption, which writes a caption only for an open
					// file.
					this.IsOpen = true;
					this.SetCaption();
					this.m_pointEditor = this.m_frmPoints.dgPoints;
					this.m_pointEditor.DisplayMode = ecPointEditor.EDisplayModes.Pts;
					this.Load();
					this.m_wasOpen = false;
					// With no stored placement (a new project's is 0 x 0) the window takes its
					// default size.
					if (this.Window.Width <= 0 || this.Window.Height <= 0)
					{
						this.m_frmPoints.SetDefaultSize();
					}
					else
					{
						Point mWindow = new Point(this.Window.Left, this.Window.Top);
						this.m_frmPoints.Location = mWindow;
						Size mWindowSize = Utils.ReverseScaleSize(this.Window.Width, this.Window.Height);
						this.m_frmPoints.Size = mWindowSize;
					}
					if (this.WinState == (int)FormWindowState.Minimized)
					{
						this.m_frmPoints.WindowState = FormWindowState.Minimized;
					}
					this.m_frmPoints.Show();
					this.Opening = false;
					ecCore.MyDoEvents();
				}
			}
			else
			{
				if (this.m_frmPoints.WindowState == FormWindowState.Minimized)
				{
					this.m_frmPoints.WindowState = this.Project.AppMain.MdiRestoreState;
				}
				this.Project.AppMain.MainForm.MyActivateMdiChild(this.m_frmPoints);
			}
		}

		/// <summary>
		/// The simulator reload runs in every case, even when the file is not open in any view.
		/// </summary>
		public void Reload()
		{
			if (this.IsOpenInRobotManager)
			{
				this.Project.AppMain.RobotManager.ReloadPointFile(null);
			}
			else if (this.IsOpen)
			{
				this.Load();
			}
			this.Project.AppMain.Simulator.ReloadPointFile(1, this.FileName);
		}

		/// <summary>
		/// The default point file can't be renamed. The same dialog serves both rename and save-as;
		/// only its caption and help topic differ.
		/// </summary>
		public void Rename([MarshalAs(UnmanagedType.U1)] bool saveAs)
		{
			frmFileRename frmFileRename = null;
			string path = null;
			int num = 0;
			string str = null;
			string fileName = null;
			frmFileRename = new frmFileRename();
			frmFileRename.AppMain = this.Project.AppMain;
			if (this.IsDefault)
			{
				ecCore.MsgBox(CCaptions.GetCaption(0xB91));
			}
			else
			{
				if (saveAs)
				{
					frmFileRename.Text = CCaptions.GetCaption(0x672);
					frmFileRename.HelpID = EHelpID.FileSaveAs;
				}
				else
				{
					frmFileRename.Text = CCaptions.GetCaption(0x7C2);
					frmFileRename.HelpID = EHelpID.FileRename;
				}
				frmFileRename.lblCurrNameLabel.Text = CCaptions.GetCaption(0x7C5);
				frmFileRename.lblCurrName.Text = this.m_name;
				frmFileRename.lblNewName.Text = CCaptions.GetCaption(0x7C3);
				frmFileRename.lblExistingFiles.Text = CCaptions.GetCaption(0x7C4);
				ecCore.FillFileList(this.Project.ProjectDir, string.Concat("*", ".pts"), frmFileRename.lstFiles);
				frmFileRename.FileExt = ".pts";
				frmFileRename.ShowDialog();
				if (frmFileRename.DialogResult == DialogResult.OK)
				{
					// The old file name is kept for the simulator rename below.
					fileName = this.FileName;
					path = frmFileRename.txtNewName.Text;
					// Everything from the first dot on is dropped: "Base.v2.pts" becomes "Base"
					// and is stored as "Base.pts".
					num = path.IndexOf(".");
					if (num >= 0)
					{
						path = path.Substring(0, num);
					}
					str = (this.Project.ProjectDir + path) + ".pts";
					// File.Copy without overwrite throws if the target already exists. Rename then
					// deletes the old file; save-as keeps it, but this object now refers to the
					// new one.
					File.Copy(this.Path, str);
					if (!saveAs)
					{
						File.Delete(this.Path);
					}
					this.Name = path;
					// For save-as, pending edits are written into the new file, because Name has
					// already moved Path to it.
					if (saveAs && this.Changed)
					{
						this.Save();
					}
					this.SetCaption();
					this.SendToController = true;
					if (this.Project.AppMain.Controller.IsConnected == true && this.Project.AppMain.Controller.IsProjectSameAsPCProject() == true)
					{
						this.Project.AppMain.ProjectSync.UpdateAllPointFiles();
					}
					this.Project.AppMain.RobotManager.UpdatePointFiles();
					this.Project.AppMain.Simulator.RenamePointFile(1, fileName, this.FileName);
					// The name change forces a rebuild and is stored in both the project file and
					// the workspace.
					this.Project.RebuildRequired = true;
					this.Project.SaveProjectFile();
					this.Project.SaveProjectWorkspace(false);
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Restore()
		{
			bool flag;
			string str = null;
			if (!this.IsOpen && !this.IsOpenInRobotManager)
			{
				flag = false;
			}
			else
			{
				str = string.Format(CCaptions.GetCaption(0x1AB), this.m_fileName);
				DialogResult dialogResult = ecCore.AskYesNo(str);
				if ((Enum.Equals(dialogResult, DialogResult.No) == true))
				{
					flag = false;
				}
				else
				{
					this.m_pointEditor.NoValidationError = true;
					this.m_pointEditor.LoadFile(this.Path, false);
					this.Project.AppMain.EnableGUICommand("FileSave", false);
					this.Project.AppMain.EnableGUICommand("FileRestore", false);
					this.m_pointEditor.Refresh();
					this.m_pointEditor.NoValidationError = false;
					this.m_changed = false;
					this.SetCaption();
					if (this.IsOpenInRobotManager)
					{
						this.Project.AppMain.RobotManager.ReloadPointFile(null);
					}
					this.Project.AppMain.Simulator.ReloadPointFile(1, this.FileName);
					flag = true;
				}
			}
			return flag;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Save()
		{
			int errNo = 0;
			if (this.m_changed)
			{
				errNo = this.SaveFile();
				if (errNo == 0)
				{
					this.Project.AppMain.EnableGUICommand("FileSave", false);
					this.Project.AppMain.EnableGUICommand("FileRestore", false);
					this.SetCaption();
				}
				else
				{
					ecCore.MsgBox(this.Project.AppMain.Controller.GetErrorMsg(errNo));
				}
			}
			int num;
			if (errNo == 0)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			bool flag = ((Enum.Equals(num, 0) == false) ? true : false);
			return flag;
		}

		/// <summary>
		/// Returns 0 on success, otherwise the first nonzero error from the grid save or the parser
		/// update; on failure the changed flags stay set. The old file is first copied to Path plus
		/// ".bak" (for example "Home.pts.bak"), overwriting any earlier backup.
		/// </summary>
		public int SaveFile()
		{
			int errNo = 0;
			if (File.Exists(this.Path))
			{
				File.Copy(this.Path, string.Concat(this.Path, ".bak"), true);
			}
			errNo = this.m_pointEditor.SaveFile(this.Path);
			if (errNo == 0)
			{
				errNo = this.Project.UpdateParserPointFiles();
			}
			if (errNo == 0)
			{
				this.m_changed = false;
				if (this.m_labelChanged)
				{
					this.Project.RebuildRequired = true;
				}
				this.m_labelChanged = false;
				this.m_sendToController = true;
				this.Project.AppMain.Simulator.ClearChangedPoints(1, this.FileName);
				// The controller's copy is updated only when the controller is connected and holds
				// the same project.
				if (this.Project.AppMain.Controller.IsConnected == true && this.Project.AppMain.Controller.IsProjectSameAsPCProject() == true)
				{
					this.Project.AppMain.ProjectSync.UpdatePointFile(this, true);
				}
			}
			int num = errNo;
			return num;
		}

		/// <summary>
		/// Applies only to a file open in its own window. A read-only project gets the read-only
		/// caption text instead of the star, so "Home.pts *" appears only for an editable, changed
		/// file.
		/// </summary>
		private void SetCaption()
		{
			string empty = null;
			if (!this.IsOpenInRobotManager && this.IsOpen)
			{
				empty = this.m_fileName;
				if (this.Project.ReadOnly)
				{
					empty = string.Concat(empty, string.Concat(" ", CCaptions.GetCaption(0x7BA)));
				}
				else if (this.m_changed)
				{
					empty = string.Concat(empty, " *");
				}
				this.m_frmPoints.Text = empty;
			}
		}
	}
}
