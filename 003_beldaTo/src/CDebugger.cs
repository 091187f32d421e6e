/*
 * Tracks the open code editors and point-file windows so that debugging actions can reach all of
 * them, and runs the debug log. Editor and point windows add and remove themselves from the two
 * public lists. The methods here walk those lists to clear breakpoints, line highlights and debug
 * views, or to switch every window between read-only and editable while tasks run. LogMsg turns a
 * message into a timestamped line and puts it on the GUI command queue. ProcessLogMsg flattens and
 * trims a message, then appends it to a daily file, the debug window, or both. AppMain must be
 * assigned before any method that reads it is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace beldaTo
{
	public class CDebugger
	{
		public ecCore AppMain;

		/// <summary>
		/// Read from the machine registry only in the constructor; when false, ShowDebugWindow and
		/// LogMsg do nothing.
		/// </summary>
		public bool DebugEnabled;

		public List<frmEditor> EditorInstances;

		public List<frmPoints> PointFileInstances;

		/// <summary>
		/// Set true when the debug form is first created and never reset, so later calls reuse that
		/// same form and ProcessLogMsg keeps writing to it.
		/// </summary>
		private bool m_debugFormInit;

		private frmDebug m_debugForm;

		/// <summary>
		/// Registry option; when true, log lines are queued and written to a file even when no
		/// debug window exists.
		/// </summary>
		private bool m_saveLog;

		public CDebugger()
		{

			this.EditorInstances = new List<frmEditor>();
			this.PointFileInstances = new List<frmPoints>();
			this.m_debugFormInit = false;
			// Both options are read only here, so a registry change takes effect only for a new
			// CDebugger.
			this.DebugEnabled = ecCore.GetMachineRegistryValue("Misc", "EnableDebug", false);
			this.m_saveLog = ecCore.GetMachineRegistryValue("Misc", "SaveDebugLog", false);
		}

		public void ClearAllBreakpoints()
		{
			frmEditor _frmEditor = null;
			if (this.EditorInstances != null)
			{
				List<frmEditor>.Enumerator enumerator = this.EditorInstances.GetEnumerator();
				while (true)
				{
					if ((enumerator.MoveNext() == false))
					{
						break;
					}
					_frmEditor = enumerator.Current;
					_frmEditor.txtEdit.ClearAllBreakPoints();
				}
			}
		}

		/// <summary>
		/// Walks from the last editor to the first; with an empty list the index starts at -1 and
		/// the loop exits at once.
		/// </summary>
		public void ClearDebugViews(int taskID)
		{
			if (this.EditorInstances != null)
			{
				checked
				{
					int index = this.EditorInstances.Count - 1;
					while (true)
					{
						if ((index >= 0))
						{
							this.EditorInstances[index].Editor.ClearDebugViews(taskID);
							index += -1;
						}
						else
						{
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Call-line highlights for the task are cleared first. Then only the first editor whose
		/// TaskID matches has its debug views cleared, and the step commands are disabled only when
		/// that editor is the active child.
		/// </summary>
		public void Resume(int taskID)
		{
			frmEditor _frmEditor = null;
			this.UnHighLightAllCalls(taskID);
			List<frmEditor>.Enumerator enumerator = this.EditorInstances.GetEnumerator();
			while (enumerator.MoveNext())
			{
				_frmEditor = enumerator.Current;
				if (_frmEditor.TaskID == taskID)
				{
					_frmEditor.Editor.ClearDebugViews(taskID);
					if (this.AppMain.CurrentChild.DocIndex == _frmEditor.DocIndex)
					{
						this.AppMain.EnableGUICommand("RunStepInto", false);
						this.AppMain.EnableGUICommand("RunStepOver", false);
						this.AppMain.EnableGUICommand("RunWalk", false);
					}
					break;
				}
			}
		}

		/// <summary>
		/// True forces every editor and point grid read-only. False returns each one to the
		/// project's read-only setting, and only for the active editor that ends up writable are
		/// the select, comment, rename and save-as commands re-enabled.
		/// </summary>
		public void SetAllReadOnly([MarshalAs(UnmanagedType.U1)] bool readOnly)
		{
			frmEditor _frmEditor = null;
			frmPoints _frmPoint = null;
			if (this.EditorInstances != null)
			{
				List<frmEditor>.Enumerator enumerator = this.EditorInstances.GetEnumerator();
				while (enumerator.MoveNext())
				{
					_frmEditor = enumerator.Current;
					if (!readOnly)
					{
						_frmEditor.txtEdit.ReadOnly = AppMain.Project.ReadOnly;
						if (_frmEditor.txtEdit.ReadOnly)
						{
							continue;
						}
						if ((object)_frmEditor != (object)AppMain.CurrentChild)
						{
							continue;
						}
						AppMain.EnableGUICommand("EditSelectAll", true);
						AppMain.EnableGUICommand("EditCommentBlock", true);
						AppMain.EnableGUICommand("EditUncommentBlock", true);
						AppMain.EnableGUICommand("FileRename", true);
						AppMain.EnableGUICommand("FileSaveAs", true);
					}
					else
					{
						_frmEditor.txtEdit.ReadOnly = true;
					}
				}
			}
			if (this.PointFileInstances != null)
			{
				List<frmPoints>.Enumerator enumerator1 = this.PointFileInstances.GetEnumerator();
				while (enumerator1.MoveNext())
				{
					_frmPoint = enumerator1.Current;
					if (!readOnly)
					{
						_frmPoint.dgPoints.ReadOnly = AppMain.Project.ReadOnly;
					}
					else
					{
						_frmPoint.dgPoints.ReadOnly = true;
					}
				}
			}
		}

		public void StepInto(frmEditor f)
		{
			f.Step(frmEditor.EStepType.StepInto);
		}

		public void StepOver(frmEditor f)
		{
			f.Step(frmEditor.EStepType.StepOver);
		}

		/// <summary>
		/// A taskID of 0 clears CallLine in every editor; any other value clears it only in editors
		/// running that task.
		/// </summary>
		public void UnHighLightAllCalls(int taskID)
		{
			frmEditor _frmEditor = null;
			if (this.EditorInstances != null)
			{
				List<frmEditor>.Enumerator enumerator = this.EditorInstances.GetEnumerator();
				while (enumerator.MoveNext())
				{
					_frmEditor = enumerator.Current;
					if ((Enum.Equals(taskID, 0) == true) || (Enum.Equals(_frmEditor.TaskID, taskID) == true))
					{
						_frmEditor.CallLine = 0;
					}
				}
			}
		}

		/// <summary>
		/// Sets ErrorLine to 0 in every editor; the two methods below do the same for ExecLine and
		/// StepLine.
		/// </summary>
		public void UnHighLightErrorLines()
		{
			frmEditor _frmEditor = null;
			if (this.EditorInstances != null)
			{
				List<frmEditor>.Enumerator enumerator = this.EditorInstances.GetEnumerator();
				while (enumerator.MoveNext())
				{
					_frmEditor = enumerator.Current;
					_frmEditor.ErrorLine = 0;
				}
			}
		}

		public void UnHighLightExecLines()
		{
			frmEditor _frmEditor = null;
			if (this.EditorInstances != null)
			{
				List<frmEditor>.Enumerator enumerator = this.EditorInstances.GetEnumerator();
				while (enumerator.MoveNext())
				{
					_frmEditor = enumerator.Current;
					_frmEditor.ExecLine = 0;
				}
			}
		}

		public void UnHighLightStepLines()
		{
			frmEditor _frmEditor = null;
			if (this.EditorInstances != null)
			{
				List<frmEditor>.Enumerator enumerator = this.EditorInstances.GetEnumerator();
				while (enumerator.MoveNext())
				{
					_frmEditor = enumerator.Current;
					_frmEditor.StepLine = 0;
				}
			}
		}

		/// <summary>
		/// Does nothing unless debugging is enabled. The first call creates the form, shown
		/// top-most and without an owner when parent is null. Later calls focus it if it is
		/// visible, or show it again. The parent shows a wait cursor only while this runs.
		/// </summary>
		public void ShowDebugWindow(Form parent)
		{
			if (this.DebugEnabled)
			{
				if (parent != null)
				{
					parent.Cursor = Cursors.WaitCursor;
				}
				if (!this.m_debugFormInit)
				{
					this.m_debugForm = new frmDebug();
					if (parent == null)
					{
						this.m_debugForm.TopMost = true;
						this.m_debugForm.Show();
					}
					else
					{
						this.m_debugForm.Show(parent);
					}
					this.m_debugFormInit = true;
				}
				else if (this.m_debugForm.Visible)
				{
					this.m_debugForm.Focus();
				}
				else if (parent != null)
				{
					this.m_debugForm.Show(parent);
				}
				else
				{
					this.m_debugForm.Show();
				}
				if (parent != null)
				{
					parent.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// For a message "go" on thread 42 this builds the timestamp, "Thread = 0042", then "go",
		/// and queues the line as DebugLogMsg instead of writing it. The message is dropped when
		/// debugging is off, or when there is neither a debug window nor a saved log.
		/// </summary>
		public void LogMsg(string msg)
		{
			string str = null;
			if (this.DebugEnabled)
			{
				if (this.m_debugFormInit || this.m_saveLog)
				{
					DateTime now = DateTime.Now;
					str = string.Format("{0} Thread = {1:0000} {2}", now.ToString("yyyy-MM-dd HH:mm:ss:fff"), beldaNor.Utils.GetCurrentThreadId(), msg);
					this.AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.DebugLogMsg, str);
				}
			}
		}

		/// <summary>
		/// Checks only whether a window exists or the log is saved, not DebugEnabled.
		/// </summary>
		public void ProcessLogMsg(string msg)
		{
			int num;
			StreamWriter streamWriter;
			string str = null;
			streamWriter = null;
			if (this.m_debugFormInit || this.m_saveLog)
			{
				checked
				{
					do
					{
						// Each CRLF becomes "<crlf>" so that one message stays on one line:
						// "a\r\nb" turns into "a<crlf>b". The loop repeats until no CRLF is left.
						num = msg.IndexOf("\r\n");
						if (num >= 0)
						{
							msg = string.Concat(msg.Substring(0, num), "<crlf>", msg.Substring(num + 2));
						}
					}
					while (num >= 0);
					// A 450-character message keeps its first 400 characters plus "...".
					if (msg.Length > 400)
					{
						msg = string.Concat(msg.Substring(0, 400), "...");
					}
					if (this.m_saveLog)
					{
						DateTime now = DateTime.Now;
						// One file per calendar day in the application folder; the StreamWriter
						// opened with true appends, creating the file if needed.
						str = string.Format("{0}\\RC50DebugLog_{1}.txt", ecCore.AppDriveAndPath, now.ToString("yyyy-MM-dd"));
						streamWriter = new StreamWriter(str, true);
						streamWriter.WriteLine(msg);
						streamWriter.Close();
					}
					if (this.m_debugFormInit)
					{
						this.m_debugForm.txtDebug.AppendText(string.Concat(msg, "\r\n"));
					}
				}
			}
		}
	}
}
