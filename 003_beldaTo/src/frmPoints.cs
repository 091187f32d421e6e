/*
 * MDI child window that shows one point file in an ecPointEditor grid and connects it to the
 * CPointFile that owns it. Edit and file commands from the main window are passed on to the grid
 * or to the CPointFile. Activation, deactivation and selection changes switch the main window's
 * commands on or off. Grid edits mark the file as changed and are sent point by point to the
 * simulator. Move and Resize record the window's placement into PointFile.Window. The window joins
 * the debugger's list on load and leaves it on close.
 */
using beldaNor;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace beldaTo
{
	public partial class frmPoints : CMyMdiChild
	{
		public ecPointEditor dgPoints;

		public CPointFile PointFile;

		private Container components;

		/// <summary>
		/// If InitializeComponent throws, the finally block disposes the base form before the
		/// exception leaves the constructor.
		/// </summary>
		public frmPoints()
		{
			bool _Finalized = false;
			try
			{
				// PointFile is null during InitializeComponent, and the Move and Resize handlers
				// check for that.
				this.PointFile = null;
				this.InitializeComponent();
				_Finalized = true;
			}
			finally
			{
				if (!_Finalized)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// The edit menu is refreshed after Copy and Cut so that Paste reflects what is now on the
		/// clipboard.
		/// </summary>
		public override void Copy()
		{
			this.dgPoints.Copy();
			this.UpdateEditMenu();
		}

		public override void Cut()
		{
			this.dgPoints.Cut();
			this.UpdateEditMenu();
		}

		public override void Paste()
		{
			this.dgPoints.Paste();
		}

		public override void Rename([MarshalAs(UnmanagedType.U1)] bool saveAs)
		{
			this.PointFile.Rename(saveAs);
		}

		public override void Restore()
		{
			this.PointFile.Restore();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Save()
		{
			bool pointFile = this.PointFile.Save();
			return pointFile;
		}

		public override void SelectAll()
		{
			this.dgPoints.SelectAll();
		}

		/// <summary>
		/// Cut and Copy follow whether any text or rows are selected. Paste is off while minimized.
		/// With rows selected it needs points on the clipboard; otherwise any clipboard text will
		/// do.
		/// </summary>
		private void UpdateEditMenu()
		{
			bool pointFile;
			int num;
			if ((this.dgPoints.TextSelected || this.dgPoints.RowsSelected))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			pointFile = ((Enum.Equals(num, 0) == false) ? true : false);
			this.PointFile.Project.AppMain.EnableGUICommand("EditCut", pointFile);
			this.PointFile.Project.AppMain.EnableGUICommand("EditCopy", pointFile);
			if ((FormWindowState)base.WindowState == FormWindowState.Minimized)
			{
				pointFile = false;
			}
			else if (this.dgPoints.RowsSelected)
			{
				pointFile = ecPointEditor.ClipboardHasPoints;
			}
			else if (Clipboard.ContainsData(DataFormats.Text))
			{
				pointFile = true;
			}
			else
			{
				pointFile = false;
			}
			this.PointFile.Project.AppMain.EnableGUICommand("EditPaste", pointFile);
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				object disposable = this.components;
				if (disposable != null)
				{
					((IDisposable)disposable).Dispose();
				}
			}
		}

		/// <summary>
		/// Sets up the grid in Crd mode with 1000 points and 4 joints; CPointFile.Open switches it
		/// to Pts after creating the window.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = null;
			componentResourceManager = new ComponentResourceManager(typeof(frmPoints));
			this.dgPoints = new ecPointEditor();
			base.SuspendLayout();
			this.dgPoints.ActiveRowIndex = 0;
			this.dgPoints.AdjustHeight = false;
			this.dgPoints.Changed = true;
			this.dgPoints.DisplayMode = ecPointEditor.EDisplayModes.Crd;
			this.dgPoints.Dock = DockStyle.Fill;
			checked
			{
				this.dgPoints.FirstPointNumber = 0;
				this.dgPoints.Location = new Point(0, 0);
				this.dgPoints.Name = "dgPoints";
				this.dgPoints.NoValidationError = false;
				this.dgPoints.NumberCaption = "Number";
				this.dgPoints.NumberOfJoints = 4;
				this.dgPoints.NumberOfPoints = 1000;
				this.dgPoints.ReadOnly = false;
				this.dgPoints.RowScrollRegions = 2;
				this.dgPoints.SaveDisplayMode = false;
				this.dgPoints.ScrollBars = (int)ScrollBars.Both;
				this.dgPoints.ShowCoordsOnly = false;
				this.dgPoints.ShowDefinedOnly = true;
				this.dgPoints.ShowR = false;
				this.dgPoints.ShowRowSelectors = true;
				this.dgPoints.ShowS = false;
				this.dgPoints.ShowT = false;
				this.dgPoints.Size = new Size(511, 319);
				this.dgPoints.TabIndex = 0;
				this.dgPoints.DataChanged += new ecPointEditor.DataChangedEventHandler(this.dgPoints_DataChanged);
				this.dgPoints.ReadOnlyEdit += new ecPointEditor.ReadOnlyEditEventHandler(this.dgPoints_ReadOnlyEdit);
				this.dgPoints.AfterCellUpdate += new ecPointEditor.AfterCellUpdateEventHandler(this.dgPoints_AfterCellUpdate);
				this.dgPoints.SelectionChanged += new ecPointEditor.SelectionChangedEventHandler(this.dgPoints_SelectionChanged);
				this.dgPoints.PointChanged += new ecPointEditor.PointChangedEventHandler(this.dgPoints_PointChanged);
				this.AutoScaleMode = AutoScaleMode.None;
				base.ClientSize = new Size(511, 319);
				base.Controls.Add(this.dgPoints);
				base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
				base.Name = "frmPoints";
				base.StartPosition = FormStartPosition.Manual;
				this.Text = "frmPoints";
				base.Deactivate += new EventHandler(this.frmPoints_Deactivate);
				base.Load += new EventHandler(this.frmPoints_Load);
				base.Activated += new EventHandler(this.frmPoints_Activated);
				base.FormClosed += new FormClosedEventHandler(this.frmPoints_FormClosed);
				base.Move += new EventHandler(this.frmPoints_Move);
				base.FormClosing += new FormClosingEventHandler(this.frmPoints_FormClosing);
				base.Resize += new EventHandler(this.frmPoints_Resize);
				base.ResumeLayout(false);
			}
		}

		// The window joins the debugger's list, which sets its editing off while tasks run.
		private void frmPoints_Load(object sender, EventArgs e)
		{
			// Editing is blocked while the project is read-only or controller tasks are running.
			this.m_helpID = EHelpID.PointsEditor;
			Utils.MyPerformScaling(this);
			this.dgPoints.ReadOnly = this.AppMain.Project.ReadOnly || this.AppMain.Controller.TasksRunning;
			this.PointFile.Project.AppMain.Debugger.PointFileInstances.Add(this);
		}

		/// <summary>
		/// Save and Restore follow the file's unsaved state; Save As and Rename follow whether the
		/// project is writable.
		/// </summary>
		private void frmPoints_Activated(object sender, EventArgs e)
		{
			this.PointFile.Project.AppMain.EnableGUICommand("FileClose", true);
			this.PointFile.Project.AppMain.EnableGUICommand("FileSave", this.PointFile.Changed);
			byte num;
			if (!this.AppMain.Project.ReadOnly)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			this.PointFile.Project.AppMain.EnableGUICommand("FileSaveAs", num != 0);
			this.PointFile.Project.AppMain.EnableGUICommand("FileRestore", this.PointFile.Changed);
			if (!this.AppMain.Project.ReadOnly)
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			this.PointFile.Project.AppMain.EnableGUICommand("FileRename", num != 0);
			this.PointFile.Project.AppMain.EnableGUICommand("EditSelectAll", true);
			this.UpdateEditMenu();
		}

		/// <summary>
		/// Turns the file commands off so that the next active child can set its own.
		/// </summary>
		private void frmPoints_Deactivate(object sender, EventArgs e)
		{
			this.PointFile.Project.AppMain.EnableGUICommand("FileClose", false);
			this.PointFile.Project.AppMain.EnableGUICommand("FileSave", false);
			this.PointFile.Project.AppMain.EnableGUICommand("FileSaveAs", false);
			this.PointFile.Project.AppMain.EnableGUICommand("FileClose", false);
			this.PointFile.Project.AppMain.EnableGUICommand("FileRestore", false);
			this.PointFile.Project.AppMain.EnableGUICommand("FileRename", false);
		}

		/// <summary>
		/// Clearing IsOpen makes the next CPointFile.Open build a new window.
		/// </summary>
		private void frmPoints_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.PointFile.IsOpen = false;
			this.PointFile.Project.AppMain.Debugger.PointFileInstances.Remove(this);
		}

		/// <summary>
		/// Prompts only when the user or the MDI parent closes the window. Cancel keeps the window
		/// open, and Yes saves but keeps the window open if Save fails. No drops the edits by
		/// clearing both changed flags and asking the simulator to reload the file by name.
		/// </summary>
		private void frmPoints_FormClosing(object sender, FormClosingEventArgs e)
		{
			string name = null;
			if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.MdiFormClosing)
			{
				if (this.PointFile.Changed)
				{
					name = string.Format(CCaptions.GetCaption(0x1AA), this.PointFile.FileName);
					DialogResult dialogResult = ecCore.AskYesNoCancel(name);
					switch (dialogResult)
					{
						case DialogResult.Cancel:
						{
							e.Cancel = true;
							break;
						}
						case DialogResult.Yes:
						{
							if (!this.PointFile.Save())
							{
								e.Cancel = true;
							}
							break;
						}
						case DialogResult.No:
						{
							this.PointFile.Changed = false;
							this.dgPoints.Changed = false;
							this.PointFile.Project.AppMain.Simulator.ReloadPointFile(1, this.PointFile.FileName);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// LabelChanged is only ever set here, never cleared; CPointFile.SaveFile consumes it.
		/// </summary>
		private void dgPoints_DataChanged(object sender, ecPointEditor.DataChangedEventArgs e)
		{
			this.PointFile.Changed = true;
			if (e.LabelChanged)
			{
				this.PointFile.LabelChanged = true;
			}
		}

		/// <summary>
		/// The message shown depends on whether controller tasks are running.
		/// </summary>
		private void dgPoints_ReadOnlyEdit(object sender, EventArgs e)
		{
			string caption = null;
			if (this.PointFile.Project.AppMain.Controller.TasksRunning)
			{
				caption = CCaptions.GetCaption(0x70D);
			}
			else
			{
				caption = CCaptions.GetCaption(0x7A0);
			}
			ecCore.MsgBox(caption);
		}

		private void dgPoints_SelectionChanged(object sender, ecPointEditor.SelectionChangedEventArgs e)
		{
			this.UpdateEditMenu();
		}

		/// <summary>
		/// Position is stored only in normal state and not while Opening, so a maximized or
		/// minimized position never replaces the saved placement.
		/// </summary>
		private void frmPoints_Move(object sender, EventArgs e)
		{
			if (this.PointFile != null)
			{
				if (this.PointFile.Opening == false)
				{
					if ((FormWindowState)WindowState == FormWindowState.Normal)
					{
						this.PointFile.Window.Left = base.Left;
						this.PointFile.Window.Top = base.Top;
					}
				}
			}
		}

		/// <summary>
		/// Size follows the same rule, but WinState is saved on every resize, so a window closed
		/// while minimized reopens minimized through Open.
		/// </summary>
		private void frmPoints_Resize(object sender, EventArgs e)
		{
			if (this.PointFile != null)
			{
				if (this.PointFile.Opening == false)
				{
					if ((FormWindowState)WindowState == FormWindowState.Normal)
					{
						this.PointFile.Window.Width = base.Width;
						this.PointFile.Window.Height = base.Height;
					}
					this.PointFile.WinState = (int)WindowState;
				}
			}
		}

		/// <summary>
		/// Sends the point in the active row to the simulator after a cell edit.
		/// </summary>
		private void dgPoints_AfterCellUpdate(object sender, EventArgs e)
		{
			CRobotPoint point = null;
			point = this.dgPoints[this.dgPoints.ActiveRowIndex];
			this.PointFile.Project.AppMain.Simulator.RCPointChanged(1, this.PointFile.FileName, point);
		}

		private void dgPoints_PointChanged(object sender, ecPointEditor.PointChangedEventArgs e)
		{
			this.PointFile.Project.AppMain.Simulator.RCPointChanged(1, this.PointFile.FileName, e.Point);
		}

		/// <summary>
		/// When disposing, the components are released, and base.Dispose still runs if that throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (!disposing)
			{
				base.Dispose(false);
			}
			else
			{
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
		}
	}
}
