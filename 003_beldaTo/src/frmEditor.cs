using System;
using System.Drawing;
using System.Windows.Forms;
using AxProgEditLibSh;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// The window of a program, include or point source file (CSourceEditor): the first one of a
	/// file is its editor, further ones are read-only views of the file for a halted task.
	/// </summary>
	public class frmEditor : CMyMdiChild
	{
		public enum EStepType { StepInto, StepOver, Walk }

		public AxProgedit txtEdit;
		public bool Loaded, RunTimeOnly;
		private CSourceEditor m_editor;
		private int m_taskID, m_stepLine, m_errorLine, m_callLine, m_execLine, m_lastLine;

		public frmEditor()
		{
			InitializeComponent();
			m_helpID = EHelpID.SourceEditor;
		}

		private void InitializeComponent()
		{
			txtEdit = new AxProgedit();
			((System.ComponentModel.ISupportInitialize)txtEdit).BeginInit();
			SuspendLayout();
			txtEdit.Dock = DockStyle.Fill;
			txtEdit.Name = "txtEdit";
			txtEdit.FormatLine += new _DProgeditEvents_FormatLineEventHandler(txtEdit_FormatLine);
			txtEdit.Changed += new EventHandler(txtEdit_Changed);
			txtEdit.LineColChanged += new _DProgeditEvents_LineColChangedEventHandler(txtEdit_LineColChanged);
			txtEdit.BreakPointToggled += new _DProgeditEvents_BreakPointToggledEventHandler(txtEdit_BreakPointToggled);
			txtEdit.IsBreakPointOK += new _DProgeditEvents_IsBreakPointOKEventHandler(txtEdit_IsBreakPointOK);
			txtEdit.ReadOnlyEdit += new _DProgeditEvents_ReadOnlyEditEventHandler(txtEdit_ReadOnlyEdit);
			txtEdit.AfterKeyPress += new _DProgeditEvents_AfterKeyPressEventHandler(txtEdit_AfterKeyPress);
			ClientSize = new Size(600, 400);
			Controls.Add(txtEdit);
			Name = "frmEditor";
			StartPosition = FormStartPosition.Manual;
			Load += new EventHandler(frmEditor_Load);
			Activated += new EventHandler(frmEditor_Activated);
			Deactivate += new EventHandler(frmEditor_Deactivate);
			FormClosing += new FormClosingEventHandler(frmEditor_FormClosing);
			FormClosed += new FormClosedEventHandler(frmEditor_FormClosed);
			Move += new EventHandler(frmEditor_MoveResize);
			Resize += new EventHandler(frmEditor_MoveResize);
			((System.ComponentModel.ISupportInitialize)txtEdit).EndInit();
			ResumeLayout(false);
		}

		/// <summary>The file shown; the window takes its document index.</summary>
		public CSourceEditor Editor
		{
			get { return m_editor; }
			set { m_editor = value; DocIndex = value.DocIndex; }
		}

		/// <summary>The task the view shows; set back to 0 (the task resumed or stopped) the view edits its file again.</summary>
		public int TaskID
		{
			get { return m_taskID; }
			set
			{
				bool released = m_taskID > 0 && value == 0;
				m_taskID = value;
				if (!released)
					return;
				RunTimeOnly = false;
				txtEdit.ReadOnly = AppMain.Project.ReadOnly || AppMain.Controller.TasksRunning || AppMain.Controller.MonitorMode;
				m_editor.SetCaption(this);
			}
		}

		private bool IsMainView { get { return m_editor.m_frmEditors.Count > 0 && m_editor.m_frmEditors[0] == this; } }

		// The debug marks: setting one moves it (0 removes it) and scrolls to its line.
		public int StepLine { get { return m_stepLine; } set { Mark(ref m_stepLine, value, txtEdit.SetStepPoint); } }
		public int ErrorLine { get { return m_errorLine; } set { Mark(ref m_errorLine, value, txtEdit.SetErrorPoint); } }
		public int CallLine { get { return m_callLine; } set { Mark(ref m_callLine, value, txtEdit.SetCallPoint); } }
		public int ExecLine { get { return m_execLine; } set { Mark(ref m_execLine, value, txtEdit.SetExecPoint); } }

		private void Mark(ref int line, int value, Action<int, bool> set)
		{
			if (line > 0)
				set(line, false);
			line = value;
			if (value > 0)
			{
				set(value, true);
				txtEdit.SetCurrLineCol(value, 1);
				txtEdit.CaretToMiddle();
			}
		}

		/// <summary>Lets the task halted in this view run one statement (into or over calls) or walk.</summary>
		public void Step(EStepType stepType)
		{
			if (TaskID <= 0)
				return;
			WBPROXYLib.WBPControllerClass spel = AppMain.Controller.SpelIF;
			int err = stepType == EStepType.StepInto ? spel.SpelStepintoTask(TaskID)
				: stepType == EStepType.StepOver ? spel.SpelStepoverTask(TaskID) : spel.SpelWalkTask(TaskID);
			if (err != 0)
			{
				ecCore.MsgBox(AppMain.Controller.GetErrorMsg(err));
				return;
			}
			// The task runs until the controller reports it halted again.
			StepLine = 0;
			EnableCommands(true);
		}

		/// <summary>The function the line belongs to: the nearest "Function name" line at or above it.</summary>
		public string GetFuncName(int lineNumber)
		{
			for (int i = lineNumber; i >= 1; i--)
			{
				string s = txtEdit.GetLine(i).TrimStart();
				if (s.StartsWith("Function ", StringComparison.OrdinalIgnoreCase))
				{
					s = s.Substring(9).TrimStart();
					int end = s.IndexOfAny(new char[] { ' ', '\t', '(', '\'' });
					return end < 0 ? s.TrimEnd() : s.Substring(0, end);
				}
			}
			return "";
		}

		/// <summary>Formats and colours every line again.</summary>
		public void Redraw()
		{
			txtEdit.ReFormat();
		}

		public override void Copy() { txtEdit.CopySelection(); }
		public override void Cut() { txtEdit.CutSelection(); }
		public override void Paste() { txtEdit.Paste(); }
		public override void SelectAll() { txtEdit.SelectAll(); }
		public override void Undo() { txtEdit.Undo(); EnableCommands(true); }
		public override void Redo() { txtEdit.Redo(); EnableCommands(true); }
		public override bool Save() { return m_editor.Save(); }
		public override void Restore() { m_editor.Restore(); }
		public override void Rename(bool saveAs) { m_editor.Rename(saveAs); }

		private void EnableCommands(bool on)
		{
			bool edit = on && !txtEdit.ReadOnly, file = on && !RunTimeOnly, changed = file && m_editor.Changed;
			bool rename = file && !AppMain.Project.ReadOnly, selected = on && txtEdit.TextSelected(), halted = on && TaskID > 0 && m_stepLine > 0;
			AppMain.EnableGUICommand("FileClose", on);
			AppMain.EnableGUICommand("FileSave", changed);
			AppMain.EnableGUICommand("FileRestore", changed);
			AppMain.EnableGUICommand("FileSaveAs", rename);
			AppMain.EnableGUICommand("FileRename", rename);
			AppMain.EnableGUICommand("FilePrint", on);
			foreach (string cmd in new string[] { "EditSelectAll", "EditFind", "EditFindNext", "EditReplace", "EditGoToDef" })
				AppMain.EnableGUICommand(cmd, on);
			foreach (string cmd in new string[] { "EditCommentBlock", "EditUncommentBlock", "EditIndent", "EditOutdent" })
				AppMain.EnableGUICommand(cmd, edit);
			AppMain.EnableGUICommand("EditUndo", edit && txtEdit.CanUndo());
			AppMain.EnableGUICommand("EditRedo", edit && txtEdit.CanRedo());
			AppMain.EnableGUICommand("EditCut", edit && selected);
			AppMain.EnableGUICommand("EditCopy", selected);
			AppMain.EnableGUICommand("EditPaste", edit && Clipboard.ContainsText());
			AppMain.EnableGUICommand("RunToggleBreakpoint", on && !AppMain.Controller.MonitorMode);
			foreach (string cmd in new string[] { "RunStepInto", "RunStepOver", "RunWalk" })
				AppMain.EnableGUICommand(cmd, halted);
			AppMain.EnableGUICommand("RunCallStack", on && TaskID > 0);
		}

		private void frmEditor_Load(object sender, EventArgs e)
		{
			AppMain.Debugger.EditorInstances.Add(this);
			m_editor.UpdatePreferences(this);
		}

		private void frmEditor_Activated(object sender, EventArgs e) { EnableCommands(true); }
		private void frmEditor_Deactivate(object sender, EventArgs e) { EnableCommands(false); }

		private void frmEditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!IsMainView || TaskID > 0)
				return;
			if ((e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.MdiFormClosing) && m_editor.Changed)
			{
				switch (ecCore.AskYesNoCancel(string.Format(CCaptions.GetCaption(426), m_editor.FileName)))
				{
					case DialogResult.Cancel:
						e.Cancel = true;
						return;
					case DialogResult.Yes:
						if (!m_editor.Save())
						{
							e.Cancel = true;
							return;
						}
						break;
					case DialogResult.No:
						m_editor.Changed = false;
						break;
				}
			}
			m_editor.UpdateBreakpoints();
		}

		private void frmEditor_FormClosed(object sender, FormClosedEventArgs e)
		{
			AppMain.Debugger.EditorInstances.Remove(this);
			m_editor.RemoveForm(this);
		}

		private void frmEditor_MoveResize(object sender, EventArgs e)
		{
			// The main view keeps its normal-state placement for the workspace.
			if (m_editor == null || m_editor.Opening || !IsMainView)
				return;
			if (WindowState == FormWindowState.Normal)
			{
				m_editor.Window.Left = Left;
				m_editor.Window.Top = Top;
				m_editor.Window.Width = Width;
				m_editor.Window.Height = Height;
			}
			m_editor.WinState = (int)WindowState;
		}

		/// <summary>Each line shown passes through the parser, which returns it formatted and coloured.</summary>
		private void txtEdit_FormatLine(object sender, _DProgeditEvents_FormatLineEvent e)
		{
			string lineOut = "", colorOut = "";
			bool identChanged = false;
			if (m_editor == null)
				return;
			if (m_editor.FileType == 2)
				e.errorCode = AppMain.Parser.CheckIncSyntax(e.lineText, m_editor.FileName, e.lineNumber, ref lineOut, ref colorOut, ref identChanged);
			else
				e.errorCode = AppMain.Parser.CheckSyntax(e.lineText, m_editor.FileName, e.lineNumber, ref lineOut, ref colorOut, ref identChanged);
			if (!string.IsNullOrEmpty(lineOut))
				e.lineText = lineOut;
			e.fLineText = colorOut;
		}

		private void txtEdit_Changed(object sender, EventArgs e)
		{
			if (m_editor == null || m_editor.Opening || RunTimeOnly)
				return;
			m_editor.LineChanged = true;
			m_editor.Changed = true;
			EnableCommands(true);
		}

		/// <summary>Leaving an edited line has it checked (EGuiCmds.CheckSyntax), which shows an error in the status bar.</summary>
		private void txtEdit_LineColChanged(object sender, _DProgeditEvents_LineColChangedEvent e)
		{
			if (m_editor == null)
				return;
			if (m_editor.LineChanged && m_lastLine > 0 && e.lineNumber != m_lastLine && m_lastLine <= txtEdit.GetLineCount())
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.CheckSyntax, m_editor, txtEdit.GetLine(m_lastLine), m_lastLine);
			m_lastLine = e.lineNumber;
			if (AppMain.MainForm.ActiveMdiChild == this)
				EnableCommands(true);
		}

		/// <summary>A breakpoint set or cleared goes to the project's list and, while the project is built in it, to the controller.</summary>
		private void txtEdit_BreakPointToggled(object sender, _DProgeditEvents_BreakPointToggledEvent e)
		{
			if (IsMainView)
				m_editor.UpdateBreakpoints();
			if (AppMain.Controller.IsConnected && AppMain.Project.BuildComplete)
				AppMain.Controller.SetBreakpoint(AppMain.Parser.GetFuncID(GetFuncName(e.lineNumber)), e.lineNumber, e.enabled);
		}

		private void txtEdit_IsBreakPointOK(object sender, _DProgeditEvents_IsBreakPointOKEvent e)
		{
			e.breakPointOK = (short)(AppMain.Parser.IsBreakpointOK(e.lineText) ? 1 : 0);
		}

		private void txtEdit_ReadOnlyEdit(object sender, _DProgeditEvents_ReadOnlyEditEvent e)
		{
			ecCore.MsgBox(CCaptions.GetCaption(AppMain.Controller.TasksRunning ? 0x70D : 0x7A0));
		}

		private void txtEdit_AfterKeyPress(object sender, _DProgeditEvents_AfterKeyPressEvent e)
		{
			AppMain.Project.ProcessSyntaxHelp(txtEdit, e.keyAscii);
		}
	}
}
