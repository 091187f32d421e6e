/*
 * Holds one project source document and the editor forms that show it, reading and writing the
 * file under the project directory. m_frmEditors keeps the main editing form at index 0, and any
 * further forms are read-only debug views tied to a task ID. Open loads the file into a form and
 * reapplies this document's breakpoints and saved window geometry. Save writes through the main
 * form, keeps a .bak copy and rebuilds the project's breakpoint list from the editor. The Changed
 * setter keeps the dirty state, the caption and the Save/Restore commands in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;

using beldaNor;  // beldaNor.CCaptions;

namespace beldaTo
{
  public class CSourceEditor : IProjectDoc
  {
    public static bool NeedsReformat = false;

    public CProject Project = null;
    public System.DateTime TimeSavedInController;
    public SWindow Window = null;
    public int FileType = 0;    // 0 = task; 1 = manually added file; 2 = include file
    public static class EFileType { public const int File_POINT = 3; }   // FileType of a point file

    public bool IsNew = false;
    public bool IsOpen = false;
    public bool IsRemoved = false;
    public bool Opening = false;
    public int WinState = 0; // Used to store the Minimized state of the window;

    /// <summary>
    /// Index 0 is the main form. Redraw, Replace, Save and UpdateBreakpoints use it without
    /// checking IsOpen, so they need at least one form in the list.
    /// </summary>
    public List<frmEditor> m_frmEditors = null;

    protected bool m_isCompiled = false;
    /// <summary>
    /// Any assignment, even of the same value, clears IsCompiled and marks the document for sending
    /// to the controller. The caption is rebuilt only when the value actually flips. Setting false
    /// never clears Project.Changed.
    /// </summary>
    public bool Changed
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_changed; }
      [param: MarshalAs(UnmanagedType.U1)]
      set
      {
        bool setTitleText = false;
        if (m_changed != value)
          setTitleText = true;

        m_changed = value;
        m_isCompiled = false;
        m_sendToController = true;

        // GUI and project updates apply only while a form is open, because SetCaption needs
        // m_frmEditors[0].
        if (IsOpen)
        {
          Project.AppMain.EnableGUICommand("FileRestore", true);
          Project.AppMain.EnableGUICommand("FileSave",    true);
          if (value == true)
            Project.Changed = true;
          Project.AppMain.UpdateSaveAllButtons();
          if (setTitleText)
            SetCaption(m_frmEditors[0]);
        }
      }
    }
    protected bool m_changed = false;

    public virtual int DocIndex
    {
      get { return m_docIndex; }
      set { m_docIndex = value; }
    }
    public virtual int DocType { get { return 0; } }

    public bool IsCompiled
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_isCompiled; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_isCompiled = value; }
    }

    public string FileName
    {
      get { return m_fileName; }
    }

    public bool LineChanged
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_lineChanged; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_lineChanged = value; }
    }

    public virtual string Name
    {
      get { return m_name; }
      set { m_name = value; }
    }

    public string ObjFileName
    {
      get { return m_objFileName; }
    }

    public string ObjPath
    {
      get { return Project.ProjectDir + m_objFileName; }
    }

    public string Path
    {
      get { return Project.ProjectDir + m_fileName; }
    }

    public virtual string SelectedText
    {
      get
      {
        if (IsOpen)
          return m_frmEditors[0].txtEdit.SelText;
        else
          return "";
      }
    }

    public bool SendToController
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_sendToController; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_sendToController = value; }
    }

    public bool StoreInController
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return m_storeInController; }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_storeInController = value; }
    }

    /// <summary>
    /// Reads true while the document is open, whatever was last stored.
    /// </summary>
    public bool WasOpen
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get { return (m_wasOpen | IsOpen); }
      [param: MarshalAs(UnmanagedType.U1)]
      set { m_wasOpen = value; }
    }

    public CSourceEditor()
    {
      m_frmEditors = new List<frmEditor>();
      m_changed = false;
      m_isCompiled = false;
      m_lineChanged = false;
      m_sendToController = false;
      m_storeInController = false;
      m_wasOpen = false;

      m_docIndex = 0;
      IsOpen = false;
      Opening = false;

      Window = new SWindow();
      WinState = 0;
    }

    public virtual void Activate()
    {
      if (IsOpen)
        m_frmEditors[0].Activate();
    }

    public void ClearDebugViews(int taskID)
    {
      // Walks backwards and stops before index 0, so only debug views are closed. If closing
      // removes entries from the list, the indices not yet visited stay valid. A taskID of 0
      // selects every view.
      for (int i = m_frmEditors.Count - 1; i > 0; i--)
      {
        if (taskID == 0 || m_frmEditors[i].TaskID == taskID)
        {
          m_frmEditors[i].StepLine = 0;
          m_frmEditors[i].Close();
        }
      }
      if (IsOpen)
      {
        // The main form is not closed here. Its task binding and its step and error markers are
        // reset instead.
        if (taskID == 0 || m_frmEditors[0].TaskID == taskID)
        {
          m_frmEditors[0].TaskID = 0;
          m_frmEditors[0].StepLine = 0;
          m_frmEditors[0].ErrorLine = 0;
        }
      }
    }

    /// <summary>
    /// IsOpen is set before anything else, so code running during loading sees the document as
    /// open. Opening stays true until the form has been shown and events pumped.
    /// </summary>
    public void Open(frmEditor f)
    {
      CProject.SBreakpoint p = null;
      FileInfo info = null;
      bool windowSet = false;
      bool loaded = false;

      IsOpen = true;
      f.Editor = this;
      Opening = true;
      f.MdiParent = Project.AppMain.MainForm;
      f.AppMain = Project.AppMain;
      SetCaption(f);
      // Each form reads the file only once. A missing or empty file still marks the form as
      // loaded, which leaves it blank.
      if (!f.Loaded)
      {
        info = new FileInfo(Path);
        if (info.Exists && (info.Length > 0))
        {
          string atemp0 = Path;
          f.txtEdit.Load(ref atemp0);
        }
        loaded = true;
        f.Loaded = true;
      }
      Project.AppMain.EnableGUICommand("FileSave", false);
      Project.AppMain.EnableGUICommand("FileRestore", false);
      {
        List<CProject.SBreakpoint>.Enumerator _enum = Project.Breakpoints.GetEnumerator();
        while (_enum.MoveNext())
        {
          p = _enum.Current;
          if ((p.docIndex == m_docIndex) && (p.lineNumber <= f.txtEdit.GetLineCount()))
            f.txtEdit.SetBreakpoint(p.lineNumber, true);
        }
      }
      // This is a reference comparison, so saved geometry and the minimized state apply only to
      // the main form. Debug views get the default size.
      if ((object)f == (object)m_frmEditors[0])  // Main form
      {
        if (Window.Width > 0 && Window.Height > 0)
        {
          Point loc = new Point(Window.Left, Window.Top);
          f.Location = loc;
          // The location is used as stored, while the size is passed back through ReverseScaleSize
          // first.
          Size size = beldaNor.Utils.ReverseScaleSize(Window.Width, Window.Height);
          f.Size = size;
          windowSet = true;
        }
        // The saved minimized state is restored only when this call actually loaded the file.
        if (loaded && WinState == (int)FormWindowState.Minimized)
          f.WindowState = FormWindowState.Minimized;
      }
      if (!windowSet) // Default Size
        f.SetDefaultSize();

      f.Show();
      f.Focus();
      ecCore.MyDoEvents();
      Opening = false;
    }

    public void Open()
    {
      // While not open the list is empty (RemoveForm clears IsOpen only at zero forms), so the new
      // form becomes index 0. It is read-only if the project is read-only, tasks are running, or
      // the controller is in monitor mode.
      if (!IsOpen)
      {
        m_frmEditors.Add(new frmEditor());

        m_changed = false;
        m_wasOpen = false;
        m_frmEditors[0].txtEdit.ReadOnly = Project.ReadOnly || Project.AppMain.Controller.TasksRunning || Project.AppMain.Controller.MonitorMode ? true : false;
        Open(m_frmEditors[0]);
      }
      else
      {
        // An already-open document is un-minimized to the application's MDI restore state, then
        // activated.
        if (m_frmEditors[0].WindowState == FormWindowState.Minimized)
          m_frmEditors[0].WindowState = Project.AppMain.MdiRestoreState;
        Project.AppMain.MainForm.MyActivateMdiChild(m_frmEditors[0]);
      }
    }

    /// <summary>
    /// Reuses the first form whose TaskID is 0 or matches. This can be the main form at index 0,
    /// which then becomes the debug view. A new form is added only when none qualifies. RunTimeOnly
    /// and ReadOnly are set after Open, so Open's own logic runs before they take effect.
    /// </summary>
    public frmEditor OpenDebugView(int taskID)
    {
      frmEditor form = null;
      for (int i = 0; i < m_frmEditors.Count; i++)
      {
        if ((m_frmEditors[i].TaskID == 0) || (m_frmEditors[i].TaskID == taskID))
        {
          form = m_frmEditors[i];
          break;
        }
      }
      if (form == null)
      {
        form = new frmEditor();
        m_frmEditors.Add(form);
      }
      form.TaskID = taskID;
      Open(form);
      form.RunTimeOnly = true;
      form.txtEdit.ReadOnly = true;
      return form;
    }

    public void Close()
    {
      if (IsOpen)
        m_frmEditors[0].Close();
    }

    /// <summary>
    /// An open document is searched in the editor. Otherwise the file on disk gets a plain
    /// substring test: for example, with matchCase false, "abc" matches "ABC" because both sides
    /// are upper-cased. wholeWord is applied only by the editor's Find. A hit opens the document,
    /// and for user finds the editor search then sets lineIndex and colIndex.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Find(string findText, ref int lineIndex, ref int colIndex, [MarshalAs(UnmanagedType.U1)] bool onlyIfOpen, [MarshalAs(UnmanagedType.U1)] bool userFind, [MarshalAs(UnmanagedType.U1)] bool wholeWord, [MarshalAs(UnmanagedType.U1)] bool matchCase)
    {
      if (IsOpen)
        return m_frmEditors[0].txtEdit.Find(findText, ref lineIndex, ref colIndex, wholeWord, matchCase, (short)1, userFind);

      if (onlyIfOpen)
        return false;

      StreamReader inFile = ecCore.GetNewEncStreamReader(Path);
      string text = inFile.ReadToEnd();
      inFile.Close();
      bool found = false;
      if (matchCase)
        found = text.Contains(findText);
      else
        found = text.ToUpper().Contains(findText.ToUpper());
      if (found)
      {
        Open();
        if (userFind)
          m_frmEditors[0].txtEdit.Find(findText, ref lineIndex, ref colIndex, wholeWord, matchCase, (short)1, userFind);
        return true;
      }
      return false;
    }

    public virtual void GetCurrLineCol(ref int lineNumber, ref int colNumber)
    {
      if (IsOpen)
        m_frmEditors[0].txtEdit.GetCurrLineCol(ref lineNumber, ref colNumber);
    }

    public void Redraw()
    {
      m_frmEditors[0].Redraw();
    }

    public void Reload()
    {
      FileInfo info = null;

      // Does nothing when closed. A missing or empty file leaves the current editor text in place.
      if (IsOpen)
      {
        info = new FileInfo(Path);
        if (info.Exists && (info.Length > 0))
        {
          string atemp0 = Path;
          m_frmEditors[0].txtEdit.Load(ref atemp0);
        }
      }
    }

    public void RemoveForm(frmEditor f)
    {
      m_frmEditors.Remove(f);
      // IsOpen drops to false only when the last form, main or debug, is removed.
      IsOpen = m_frmEditors.Count > 0;
    }

    public virtual void Rename([MarshalAs(UnmanagedType.U1)] bool saveAs)
    {
    }

    public virtual void Replace(string replaceText)
    {
      m_frmEditors[0].txtEdit.ReplaceSelection(replaceText);
    }

    public void Restore()
    {
      if (!IsOpen)
        return;

      // Asks before discarding edits, and a No answer leaves everything unchanged.
      string msg = string.Format(CCaptions.GetCaption(427), m_fileName);
      DialogResult res = ecCore.AskYesNo(msg);
      if (res == System.Windows.Forms.DialogResult.No)
        return;

      string atemp0 = Path;
      m_frmEditors[0].txtEdit.Load(ref atemp0);
      Project.AppMain.EnableGUICommand("FileSave", false);
      Project.AppMain.EnableGUICommand("FileRestore", false);
      // The field is cleared directly rather than through Changed, so IsCompiled and
      // SendToController keep their values. Breakpoints are then rebuilt from the reloaded text.
      m_changed = false;
      SetCaption(m_frmEditors[0]);
      UpdateBreakpoints();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool Save()
    {
      // Nothing is written for an unchanged document, and the method still returns true. Only a
      // cancelled retry returns false.
      if (m_changed)
      {
        // Routed through the setter to clear IsCompiled, flag the document for the controller and
        // mark the project changed before writing.
        Changed = true;
        UpdateBreakpoints();
        // Repeats until the editor save returns 0 or the user cancels. Each attempt first
        // overwrites Path.bak with the current file. A nonzero return and an exception both show
        // caption 953, and the exception adds its message.
        while (true)
        {
          string msg = "";
          try
          {
            if (System.IO.File.Exists(Path))
              System.IO.File.Copy(Path, Path + ".bak", true);
            string atemp1 = Path;
            if (m_frmEditors[0].txtEdit.Save(ref atemp1) != 0)
              msg = beldaNor.CCaptions.GetCaption(953);
            else
              break;
          }
          catch  (Exception Ex)
          {
            msg = string.Format("{0}\n{1}", beldaNor.CCaptions.GetCaption(953), Ex.Message);
          }
          if (msg.Length > 0)
          {
            DialogResult res = ecCore.AskRetryCancel(msg);
            if (res == System.Windows.Forms.DialogResult.Cancel)
              return false;
          }
        }
        Project.AppMain.EnableGUICommand("FileSave", false);
        Project.AppMain.EnableGUICommand("FileRestore", false);
        Project.AppMain.EnableGUICommand("EditUndo", m_frmEditors[0].txtEdit.CanUndo());
        Project.AppMain.EnableGUICommand("EditRedo", m_frmEditors[0].txtEdit.CanRedo());
        m_changed = false;
        SetCaption(m_frmEditors[0]);

        // Saving an include file refreshes the parser's include files and forces a project
        // rebuild.
        if (FileType == 2)
        {
          Project.UpdateParserIncludeFiles();
          Project.RebuildRequired = true;
        }
      }
      return true;
    }

    public void SetCaption(frmEditor f)
    {
      string caption = null;

      // Suffixes are checked in order and at most one is added: a debug view of task 3 for
      // "main.src" shows "main.src: Task 3" even if the document is dirty.
      caption = m_fileName;
      if (f.TaskID > 0)
        caption += ": Task " + f.TaskID.ToString();
      else if (Project.ReadOnly)
        caption += " " + beldaNor.CCaptions.GetCaption(1978);
      else if (m_changed)
        caption += " *";

      ((System.Windows.Forms.Form)f).Text = caption;
    }

    public void UpdateBreakpoints()
    {
      int[] buffer = null;
      string functionName = null;

      object atemp0 = null;

      atemp0 = new int[64];

      // This document's entries are removed first so that the project list ends up mirroring the
      // editor exactly. Entries from other documents are kept.
      for (int i = Project.Breakpoints.Count - 1; i >= 0; i--)
      {
        if (Project.Breakpoints[i].docIndex == m_docIndex)
          Project.Breakpoints.RemoveAt(i);
      }
      m_frmEditors[0].txtEdit.GetBreakPoints(ref atemp0);
      buffer = (int[])atemp0;

      // At most 64 slots are read, and a slot counts as a breakpoint line only when it holds a
      // value above 0. Each one is stored with the name from GetFuncName for that line.
      for (int i = 0; i < 64; i++)
      {
        if (buffer[i] > 0)
        {
          functionName = m_frmEditors[0].GetFuncName(buffer[i]);
          Project.AddBreakpoint(functionName, buffer[i], m_docIndex);
        }
      }
    }

    public void UpdatePreferences(frmEditor f)
    {
      if (IsOpen)
      {
        // A null form means the main form.
        if (f == null)
          f = m_frmEditors[0];

        f.txtEdit.AutoIndent = Project.AppMain.Preferences.Editor.AutoIndent;
        f.txtEdit.MarginIndicator = Project.AppMain.Preferences.Editor.MarginIndicators;
        f.txtEdit.FunctionSeparators = Project.AppMain.Preferences.Editor.FunctionSeparators;
        f.txtEdit.TabSize = (short)Project.AppMain.Preferences.Editor.TabStops;
        f.txtEdit.FontName = Project.AppMain.Preferences.Editor.Font.Name;
        // Fractional font sizes are truncated, e.g. 10.5 becomes 10.
        f.txtEdit.FontSize = (int)(double)Project.AppMain.Preferences.Editor.Font.Size;
        f.txtEdit.FontBold = Project.AppMain.Preferences.Editor.Font.Bold;
        f.txtEdit.UndoEnabled = true;
        if (ecCore.LangID == 1)
          f.txtEdit.FontCharSet = (short)128;
        f.txtEdit.Refresh();
      }
    }

    public virtual void Unselect()
    {
      if (IsOpen)
        m_frmEditors[0].txtEdit.UnSelect();
    }

    /// <summary>
    /// Matched against each breakpoint's docIndex to tell which breakpoints belong to this
    /// document.
    /// </summary>
    protected int m_docIndex = 0;
    protected string m_fileName;
    protected bool m_lineChanged = false;
    protected string m_name;
    protected string m_objFileName;
    protected string m_objPath;
    protected bool m_sendToController = false;
    protected bool m_storeInController = false;
    protected bool m_wasOpen = false;
  }
}
