/*
 * Wraps a renleRio.CGUIBuilder for the application core, giving it language, path and a CRCIF
 * link, then forwards project load/save, run-mode and status queries to it. An editor MDI form is
 * created only on first Show, and m_init records whether it exists: Show sets it, SetWindowClosed
 * clears it, and every use of the form checks it first. Builder data changes mark the project
 * changed. Enabled is kept in the machine registry and gates the HasVars and Needs queries.
 */
using System.Drawing;
using System.Windows.Forms;

namespace beldaTo
{
	public class CRCGUIBuilder
	{
		public ecCore AppMain;

		private bool m_enabled;
		private bool m_init;

		private frmGUIBuilder m_theForm;

		private renleRio.CGUIBuilder m_guiBuilder;
		private CRCIF m_RCIF;

		public CRCGUIBuilder(ecCore appMain)
		{
			AppMain = appMain;
			Enabled = ecCore.GetMachineRegistryValue ("GUIBuilder", "Enabled", true);
			m_init = false;
			m_guiBuilder = new renleRio.CGUIBuilder();
			m_guiBuilder.LangID = ecCore.LangID;
			m_guiBuilder.AppDriveAndPath = ecCore.AppDriveAndPath;
			// Subscribed once per instance, so every later data change reaches the project's
			// changed flag.
			m_guiBuilder.DataChanged += new renleRio.CGUIBuilder.DataChangedEventHandler(m_guiBuilder_DataChanged);
			m_RCIF = new CRCIF();
			m_RCIF.AppMain = AppMain;
			m_guiBuilder.RCIF = m_RCIF;
		}

		public bool Changed
		{
			get {return m_guiBuilder.Changed;}
		}

		public bool Enabled
		{
			get {return m_enabled;}
			set {m_enabled = value;}
		}

		public renleRio.CGUIBuilder GUI
		{
			get {return m_guiBuilder;}
		}

		public bool CheckOKToRun()
		{
			if (AppMain.Controller.IsOptionEnabled(CController.EOptions.GUIBuilder) == false)
			{
				// Shows the error caption and refuses to run when the controller lacks the
				// GUIBuilder option.
				ecCore.MsgBox (beldaNor.CCaptions.GetCaption (3391), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		public void Close()
		{
			if (m_init)
			{
				if (m_theForm.Visible)
				{
					m_theForm.Close();
				}
			}
		}

		public void GSet(string formName, string controlName, string propName, string data)
		{
			m_guiBuilder.GSet (formName, controlName, propName, 0, data, false);
		}

		public void GShowDialog(string formName)
		{
			m_guiBuilder.GShowDialog (0, formName);
		}

		public bool HasVars()
		{
			// When disabled, reports nothing pending without asking the builder.
			if (Enabled == false)
				return false;
			return m_guiBuilder.HasVars();
		}

		public bool IsVisible()
		{
			if (m_init == false)
				return false;
			return m_theForm.Visible;
		}

		public bool NeedsIOUpdate()
		{
			if (Enabled == false)
				return false;
			return m_guiBuilder.NeedsIOUpdate;
		}

		public bool NeedsVarUpdate()
		{
			if (Enabled == false)
				return false;
			return m_guiBuilder.NeedsVarUpdate();
		}

		public void OpenProject()
		{
			// Directory, name and read-only flag are assigned before Load is called.
			m_guiBuilder.ProjectDir = AppMain.Project.ProjectDir;
			m_guiBuilder.ProjectName = AppMain.Project.Name;
			m_guiBuilder.ProjectReadOnly = AppMain.Project.ReadOnly;
			m_guiBuilder.Load();
			AppMain.Controller.ClearGUITaskData();
			// An open editor form is reset so it reflects the newly loaded project.
			if (m_init)
				m_theForm.Reset();
		}

		public bool SaveProject()
		{
			// The Save result is returned, but the rebuild and resend flags are set even when it
			// is false.
			bool ok = m_guiBuilder.Save();
			AppMain.Project.UpdateParserGUIBuilderFiles();
			AppMain.Project.RebuildRequired = true;
			AppMain.Project.SendGUIFileToController = true;	//always re-send just in case changed on remote computer
			AppMain.RunWindow.UpdateControls();
			return ok;
		}

		public void SaveSettings()
		{
			ecCore.SetMachineRegistryValue ("GUIBuilder", "Enabled", Enabled);
		}

		public void SetRunMode(bool running)
		{
			// The form's control is synced only if the form exists, while the builder's
			// AllTasksStopped flag is always updated.
			if (m_init)
				m_theForm.ctlGUIBuilder.SetRunMode (running);
			m_guiBuilder.AllTasksStopped = !running;
		}

		public void SetWindowClosed()
		{
			// Next Show will build a fresh form.
			m_init = false;
			AppMain.UpdateSaveAllButtons();
		}

		public void Show(Form parent)
		{
			SWindow theWindow = null;

			theWindow = null;
			if (m_init == false)
			{
				m_guiBuilder.SnapToLines = AppMain.Preferences.GUIBuilder.SnapToLines;
				m_guiBuilder.GridHeight = AppMain.Preferences.GUIBuilder.GridHeight;
				m_guiBuilder.GridWidth = AppMain.Preferences.GUIBuilder.GridWidth;
				m_theForm = new frmGUIBuilder (m_guiBuilder);
				m_theForm.MdiParent = parent;
				m_theForm.AppMain = AppMain;
				theWindow = AppMain.Project.GBWindow;
				// A saved location is reused only for a positive size, e.g. a stored width of 0
				// keeps the default position.
				if (theWindow != null)
				{
                    if (theWindow.Width > 0 && theWindow.Height > 0)
                    {
                        Point loc = new Point (theWindow.Left, theWindow.Top);
                        m_theForm.Location = loc;
                    }
				}
				// Set before Show so calls made while the form opens see it as existing.
				m_init = true;
				m_theForm.Show();
				SetRunMode (AppMain.Controller.TasksRunning);
			}
			else
			{
				// Already open: restore and activate it instead of creating a second form.
				m_theForm.WindowState = AppMain.MdiRestoreState;
				AppMain.MainForm.MyActivateMdiChild(m_theForm);
			}

			parent.Cursor = Cursors.Default;
		}

		public void Update()
		{
			m_guiBuilder.Update();
		}

		public void UpdateStartupForm()
		{
			if (m_init)
				m_theForm.ctlGUIBuilder.UpdateStartupForm();
		}

		public void UpdateToolbar()
		{
			if (m_init && m_theForm.Visible)
				m_theForm.UpdateToolbar();
		}

		private void m_guiBuilder_DataChanged(object sender, renleRio.CGUIBuilder.DataChangedEventArgs e)
		{
			AppMain.Project.Changed = true;
			// Save and restore commands are enabled only while the editor is the active child.
			if (m_init && AppMain.CurrentChild == (Form) m_theForm)
			{
				AppMain.EnableGUICommand ("FileRestore", true);
				AppMain.EnableGUICommand ("FileSave", true);
			}
		}
    }
}
