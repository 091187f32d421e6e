/*
 * Edits the project's user error table in an MDI child window: a grid lists every error number
 * from 8000 to 8999, each with an editable label and message. On load, InitGrid builds the
 * DataTable and column layout, then LoadGrid fills it with one row per number and overlays the
 * entries the project already has. Any edit goes through SetChanged, which raises the project's
 * change flags and enables Save and Restore. Save checks that labels are unique, ignoring case,
 * and writes UserErrors.dat with a backup. Copy, Cut and Paste move whole rows through a custom
 * clipboard format that keeps the spacing between error numbers. The window's position and size
 * are stored in the project once loading has finished.
 */
using System;
using System.Data;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using beldaNor;
using System.IO;

namespace beldaTo
{
    /// <summary>
    /// Overrides the Copy, Cut, Paste, Restore, Save and SelectAll commands of its base MDI child,
    /// all working on the dgErrors grid and its bound m_dataTable.
    /// </summary>
    class frmUserErrors : CMyMdiChild
    {
        /// <summary>
        /// Owner of this window; its m_init is cleared when the form closes.
        /// </summary>
        public CUserErrorEditor Editor;
        /// <summary>
        /// Grid bound to m_dataTable; column index 0 is Error, 1 is Label and 2 is Message, and the
        /// event handlers test these indexes.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgErrors;
        /// <summary>
        /// Created in InitGrid and refilled by LoadGrid with exactly 1000 rows, so row index equals
        /// error number minus 8000.
        /// </summary>
        private System.Data.DataTable m_dataTable;
        /// <summary>
        /// True from construction until the Load handler finishes; Move and Resize do not record
        /// window geometry while it is set.
        /// </summary>
        private bool m_loading;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// If building the controls throws, the partly built form is disposed and the exception is
        /// rethrown to the caller.
        /// </summary>
        public frmUserErrors(CUserErrorEditor editor, ecCore appMain)
        {
            try
            {
                m_loading = true;
                Editor = editor;
                AppMain = appMain;
                InitializeComponent();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Disposes the designer components container, then always lets the base form dispose
        /// itself, even if that step throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// With no whole rows selected, only the active cell's selected text goes to the clipboard
        /// as plain text. Otherwise each selected row becomes a line "error,label,message", and the
        /// smallest error number is put on a first line of its own. Example: selecting 8005 (A, x)
        /// and 8003 (B, y) gives "8003\n8005,A,x\n8003,B,y". Paste uses that first number as the
        /// base for relative offsets.
        /// </summary>
        public override void Copy()
        {

            string s = null;
            UltraGridRow row = null;
            string caption = null;
            string desc = null;
            int err;
            // Starts above any possible error number, so the first selected row always replaces
            // it.
            int nSelErr = 999999;

            caption = null;
            desc = null;

            if (dgErrors.Selected.Rows.Count == 0)
            {
                Clipboard.SetData(DataFormats.Text, dgErrors.ActiveCell.SelText);
                return;
            }

            s = "";
            for (int i = 0; i <= dgErrors.Selected.Rows.Count - 1; i++)
            {
                row = dgErrors.Selected.Rows[i];
                err = int.Parse(row.Cells["Error"].Text);
                if (Convert.IsDBNull(row.Cells["Label"].Text))
                {
                    caption = "";
                }
                else
                {
                    caption = row.Cells["Label"].Text;
                }
                if (Convert.IsDBNull(row.Cells["Message"].Text))
                {
                    desc = "";
                }
                else
                {
                    desc = row.Cells["Message"].Text;
                }
                if (s != "") s += "\n";
                // The message goes last because Paste splits each line into at most three parts,
                // so commas inside a message survive; labels cannot hold commas once
                // BeforeCellUpdate has validated them.
                s += string.Format("{0},{1},{2}", err, caption, desc);
                if (err < nSelErr) nSelErr = err;
            }
            int nSErr = nSelErr;
            s = nSErr.ToString() + "\n" + s;
            // A named clipboard format lets Paste and UpdateEditMenu tell row data apart from
            // plain text.
            Clipboard.SetData("SPELERRORLABELS", s);
        }

        /// <summary>
        /// Copies first, so the clipboard holds the data before it is cleared. Selected rows are
        /// blanked, not removed: label and message become empty while the error number stays, which
        /// keeps the table at 1000 rows. Only the row case checks EditAllowed; when it refuses,
        /// SetChanged is not reached.
        /// </summary>
        public override void Cut()
        {
            Copy();
            int i;
            UltraGridRow row = null;

            if (dgErrors.Selected.Rows.Count == 0)
            {
                dgErrors.ActiveCell.SelText = "";
            }
            else
            {
                if (!EditAllowed()) { return; }
                for (i = 0; i <= dgErrors.Selected.Rows.Count - 1; i++)
                {
                    row = dgErrors.Selected.Rows[i];
                    row.Cells["Label"].Value = "";
                    row.Cells["Message"].Value = "";
                }

                // Commits the changed cell values from the grid to m_dataTable.
                dgErrors.UpdateData();
            }
            SetChanged();
        }

        public override void Paste()
        {
            string data;
            string[] rows = null;
            string[] cols = null;
            int nRow;
            UltraGridRow row = null;
            char[] splitter = null;
            splitter = new char[1];
            splitter[0] = '\n';
            if (dgErrors.Selected.Rows.Count == 0)
            {
                // CurrentState is a bit set; this masks out the InEdit flag.
                if (((int)dgErrors.CurrentState & (int)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) == (int)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit)
                {
                    dgErrors.ActiveCell.SelText = (string)Clipboard.GetData(DataFormats.Text);
                }
                return;
            }

            if (Clipboard.ContainsData("SPELERRORLABELS"))
            {
                if (!EditAllowed()) { return; }
                data = (string)Clipboard.GetData("SPELERRORLABELS");
                int eRow;
                int pastestartroweno = dgErrors.Selected.Rows[0].Index;
                // Blank lines are dropped; element 0 is the base error number written by Copy, and
                // rows start at element 1.
                rows = data.Split(splitter, System.StringSplitOptions.RemoveEmptyEntries);
                int clipstartroweno = int.Parse(rows[0]);
                for (int i = 1; i <= rows.GetLength(0) - 1; i++)
                {
                    char[] rowsplitter = new char[1];
                    rowsplitter[0] = ',';
                    // A limit of three parts keeps any commas of the message inside cols[2].
                    cols = rows[i].Split(rowsplitter, 3);
                    int clipcurunscrolledroweno = int.Parse(cols[0]); // scrolled row no. of cut region
                    eRow = pastestartroweno + clipcurunscrolledroweno - clipstartroweno; // scrolled row no. of paste region
                    // Lines whose target would fall past the last row (index 999, error 8999) and
                    // every line after them are skipped.
                    if (eRow >= dgErrors.Rows.Count)
                        break;
                    row = dgErrors.Rows[eRow];
                    row.Cells["Label"].Value = cols[1];
                    row.Cells["Message"].Value = cols[2];
                }
                dgErrors.UpdateData();
                SetChanged();
            }
        }

        /// <summary>
        /// Discards unsaved edits: leaves edit mode so no open cell editor remains while the table
        /// is refilled, reloads from the project, then clears the changed flag and disables Save
        /// and Restore.
        /// </summary>
        public void ReloadErrors()
        {
            dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
            LoadGrid();
            AppMain.EnableGUICommand("FileSave", false);
            AppMain.EnableGUICommand("FileRestore", false);
            AppMain.Project.UserErrorsChanged = false;
            AppMain.UpdateSaveAllButtons();
            SetCaption();
        }

        /// <summary>
        /// Reloads unless the user answers No to the confirmation prompt.
        /// </summary>
        public override void Restore()
        {
            string s = null;
            s = CCaptions.GetCaption(634);

            DialogResult result = ecCore.AskYesNo(s);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            ReloadErrors();
        }

        /// <summary>
        /// Returns true without writing when nothing has changed. It returns false when a label is
        /// duplicated or the file cannot be opened; the close handler relies on that false to keep
        /// the window open.
        /// </summary>
        public override bool Save()
        {
            int row;
            System.Data.DataRow R = null;
            string labelname;
            string labelname2 = null;
            int labelno;
            CWBCommon cwbcommon = null;
            string desc = null;
            int nLabels;
            string fileName;
            string valpre = null;


            // Empty labels are never compared. Each non-empty label is checked against every other
            // row, ignoring case, and the first clash stops the save. Example: "Fault" at row 2
            // and "fault" at row 7 show a message naming 8002 and 8007 and return false before any
            // file is touched.
            if (!AppMain.Project.UserErrorsChanged)
            {
                return true;
            }

            dgErrors.UpdateData();

            // look for duplicate labels
            for (row = 0; row <= m_dataTable.Rows.Count - 1; row++)
            {
                R = m_dataTable.Rows[row];
                if (Convert.IsDBNull(R["Label"]))
                {
                    labelname = "";
                }
                else
                {
                    labelname = (string)R["Label"];
                }
                if (labelname.Length > 0)
                {
                    for (int idx = 0; idx <= m_dataTable.Rows.Count - 1; idx++)
                    {
                        if (row != idx)
                        {
                            R = m_dataTable.Rows[idx];
                            if (Convert.IsDBNull(R["Label"]))
                            {
                                labelname2 = "";
                            }
                            else
                            {
                                labelname2 = (string)R["Label"];
                            }
                            if (string.Compare(labelname, labelname2, true) == 0)
                            {
                                ecCore.MsgBox(string.Format(CCaptions.GetCaption(1998), labelname, row + 8000, idx + 8000));
                                return false;
                            }
                        }
                    }
                }
            }

            // An existing file is copied to .bak and then deleted so EnvOpenFile starts from an
            // empty file; if opening fails, the backup is copied back.
            fileName = AppMain.Project.ProjectDir + "UserErrors.dat";
            bool hadFile = File.Exists(fileName);
            if (hadFile)
            {
                File.Copy(fileName, fileName + ".bak", true);
                File.Delete(fileName);
            }

            cwbcommon = new CWBCommon();

            if (cwbcommon.EnvOpenFile(fileName))
            {
                cwbcommon.EnvSetValue("RCNGVersion", ecCore.Version);
                // A count of 0 is written first and replaced at the end by the real count. Rows
                // whose label and message are both empty are skipped, and stored entries are
                // numbered one after another, whatever their error numbers. Example: only 8000 and
                // 8004 filled gives Label1/Error=8000, Label2/Error=8004 and NumberOfLabels=2.
                cwbcommon.EnvSetValue("NumberOfLabels", 0);
                nLabels = 0;

                for (row = 0; row <= m_dataTable.Rows.Count - 1; row++)
                {
                    R = m_dataTable.Rows[row];
                    if (Convert.IsDBNull(R["Label"]))
                    {
                        labelname = "";
                    }
                    else
                    {
                        labelname = (string)R["Label"];
                    }
                    if (Convert.IsDBNull(R["Message"]))
                    {
                        desc = "";
                    }
                    else
                    {
                        desc = (string)R["Message"];
                    }
                    if (labelname != "" || desc != "")
                    {
                        nLabels += 1;
                        valpre = "Label" + nLabels.ToString() + "/";
                        labelno = (int)R["Error"];
                        cwbcommon.EnvSetValue(valpre + "Error", labelno);
                        cwbcommon.EnvSetValue(valpre + "Label", labelname);
                        cwbcommon.EnvSetValue(valpre + "Message", desc);
                    }
                }
                cwbcommon.EnvSetValue("NumberOfLabels", nLabels);
                cwbcommon.EnvFlushFile();
                cwbcommon.EnvCloseFile();
            }
            else
            {
                if (hadFile) { File.Copy(fileName + ".bak", fileName, true); }
                return false;
            }
            // After a successful write, the parser is pointed at the new file and the project is
            // marked for rebuild, and its project file is saved.
            AppMain.Project.UserErrorsChanged = false;
            AppMain.Parser.SpelParser.ErrLabelFile = AppMain.Project.ProjectDir + "UserErrors.dat";
            AppMain.EnableGUICommand("FileSave", false);
            AppMain.EnableGUICommand("FileRestore", false);
            AppMain.Project.RebuildRequired = true;
            AppMain.Project.SaveProjectFile();
            AppMain.EnableProjectBuild(true);
            SetCaption();

            return true;
        }

        /// <summary>
        /// Adds every grid row to the selection, which enables row-level Copy, Cut and Paste.
        /// </summary>
        public override void SelectAll()
        {
            dgErrors.Selected.Rows.AddRange((UltraGridRow[])dgErrors.Rows.All, false, true);
        }

        /// <summary>
        /// Compares labels ignoring case and activates the grid row at the same index as the first
        /// match; nothing changes when no row matches.
        /// </summary>
        public void ShowLabel(string label)
        {
            int i;
            System.Data.DataRow row = null;

            for (i = 0; i <= m_dataTable.Rows.Count - 1; i++)
            {
                row = m_dataTable.Rows[i];
                if (!Convert.IsDBNull(row["Label"]))
                {
                    if (0 == string.Compare(label, (string)row["Label"], true))  // 0 means strings are equal
                    {
                        dgErrors.ActiveRow = dgErrors.Rows[i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the grid's look and size and wires every grid and form event handler used below.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserErrors));
            this.dgErrors = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ((System.ComponentModel.ISupportInitialize)(this.dgErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // dgErrors
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgErrors.DisplayLayout.Appearance = appearance1;
            this.dgErrors.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgErrors.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.dgErrors.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgErrors.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.dgErrors.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgErrors.DisplayLayout.GroupByBox.Prompt = @"Drag a column header here to group by that column.";
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgErrors.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgErrors.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgErrors.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.dgErrors.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dashed;
            this.dgErrors.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dashed;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.dgErrors.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgErrors.DisplayLayout.Override.CellAppearance = appearance8;
            this.dgErrors.DisplayLayout.Override.CellPadding = ((int)(0));
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.dgErrors.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.dgErrors.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.dgErrors.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.dgErrors.DisplayLayout.Override.RowAppearance = appearance11;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgErrors.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.dgErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgErrors.Location = new System.Drawing.Point(0, 0);
            this.dgErrors.Name = "dgErrors";
            this.dgErrors.Size = new System.Drawing.Size(456, 333);
            this.dgErrors.TabIndex = 0;
            this.dgErrors.Text = "ultraGrid2";
            this.dgErrors.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgErrors_BeforeCellUpdate);
            this.dgErrors.BeforeEnterEditMode += new CancelEventHandler(this.dgErrors_BeforeEnterEditMode);
            this.dgErrors.MouseDown += new MouseEventHandler(this.dgErrors_MouseDown);
            this.dgErrors.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgErrors_AfterSelectChange);
            this.dgErrors.KeyPress += new KeyPressEventHandler(this.dgErrors_KeyPress);
            this.dgErrors.ControlRemoved += new ControlEventHandler(this.dgErrors_ControlRemoved);
            this.dgErrors.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgErrors_CellChange);
            this.dgErrors.KeyDown += new KeyEventHandler(this.dgErrors_KeyDown);
            this.dgErrors.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.dgErrors_BeforeCellActivate);
            this.dgErrors.ControlAdded += new ControlEventHandler(this.dgErrors_ControlAdded);
            // 
            // frmUserErrors
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(456, 333);
            this.Controls.Add(this.dgErrors);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUserErrors";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "User Error Editor";
            this.Deactivate += new System.EventHandler(this.frmUserErrors_Deactivate);
            this.Load += new System.EventHandler(this.frmUserErrors_Load);
            this.Activated += new System.EventHandler(this.frmUserErrors_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUserErrors_FormClosed);
            this.Move += new System.EventHandler(this.frmUserErrors_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUserErrors_FormClosing);
            this.Resize += new System.EventHandler(this.frmUserErrors_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgErrors)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clears the owner's m_init once this window has closed.
        /// </summary>
        private void frmUserErrors_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            Editor.m_init = false;
        }

        /// <summary>
        /// InitGrid must run before LoadGrid because it creates m_dataTable. m_loading is cleared
        /// last so the moves and resizes caused by scaling are not stored as user geometry.
        /// </summary>
        private void frmUserErrors_Load(object eventSender, System.EventArgs eventArgs)
        {
            m_helpID = EHelpID.ToolsUserErrors;

            SetCaption();
            beldaNor.Utils.MyPerformScaling(this);
            InitGrid();
            LoadGrid();

            m_loading = false;
        }

        /// <summary>
        /// Save and Restore are enabled only when there are unsaved user error changes.
        /// </summary>
        private void frmUserErrors_Activated(object sender, EventArgs e)
        {
            AppMain.EnableGUICommand("FileClose", true);
            AppMain.EnableGUICommand("FileSave", AppMain.Project.UserErrorsChanged);
            AppMain.EnableGUICommand("FileRestore", AppMain.Project.UserErrorsChanged);
            AppMain.EnableGUICommand("EditSelectAll", true);
            UpdateEditMenu();
        }

        /// <summary>
        /// Turns off every command this window enables, so none stays active for another window.
        /// </summary>
        private void frmUserErrors_Deactivate(object sender, EventArgs e)
        {
            AppMain.EnableGUICommand("FileClose", false);
            AppMain.EnableGUICommand("FileSave", false);
            AppMain.EnableGUICommand("FileRestore", false);
            AppMain.EnableGUICommand("EditCopy", false);
            AppMain.EnableGUICommand("EditCut", false);
            AppMain.EnableGUICommand("EditPaste", false);
            AppMain.EnableGUICommand("EditSelectAll", false);
        }

        /// <summary>
        /// Fires as cells are edited, so the window is marked changed before the value is
        /// committed.
        /// </summary>
        private void dgErrors_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// Cancel keeps the window open; No drops the changed flag without reloading, because the
        /// window is closing anyway.
        /// </summary>
        private void frmUserErrors_FormClosing(object sender, FormClosingEventArgs e)
        {
            // this event is called with MdiFormClosing when the parent window is closed
            // the mdi children are not notified of the event, so we have to check the event args
            string caption = null;
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.MdiFormClosing)
            {
                if (AppMain.Project.UserErrorsChanged)
                {
                    caption = CCaptions.GetCaption(633);
                    switch (ecCore.AskYesNoCancel(caption))
                    {
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            return;
                        case DialogResult.Yes:
                            // Save can return false on a duplicate label. The close is cancelled
                            // in that case.
                            if (!Save())
                            {
                                e.Cancel = true;
                                return;
                            }
                            AppMain.UpdateSaveAllButtons();
                            break;
                        case DialogResult.No:
                            AppMain.Project.UserErrorsChanged = false;
                            AppMain.UpdateSaveAllButtons();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Enter moves to the Label cell of the next row and starts editing, except on the last
        /// row. While a Label cell is being edited, typed keys are filtered: a letter only at the
        /// caret's start position, otherwise letters, digits or underscore. Backspace always
        /// passes. Setting KeyChar to '\0' drops the key; pasted text is checked later by
        /// BeforeCellUpdate.
        /// </summary>
        private void dgErrors_KeyPress(object sender, KeyPressEventArgs e)
        {
            string ch = null;

            if (e.KeyChar == '\r' && dgErrors.ActiveRow.Index < dgErrors.Rows.Count - 1)
            {
                dgErrors.ActiveRow = dgErrors.Rows[dgErrors.ActiveRow.Index + 1];
                dgErrors.ActiveCell = dgErrors.ActiveRow.Cells["Label"];
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }

            if (((int)dgErrors.CurrentState & (int)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) == (int)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit)
            {
                if (e.KeyChar == 8)  // backspace
                {
                    return;
                }
                int col = dgErrors.ActiveCell.Column.Index;
                if (col == 1)  // label column 
                {
                    ch = e.KeyChar.ToString();
                    if (dgErrors.ActiveCell.SelStart == 0)
                    {
                        if (!beldaNor.Utils.IsAlpha(e.KeyChar))
                        {
                            e.KeyChar = '\0';
                        }
                    }
                    else if ((!(beldaNor.Utils.IsAlphaNumeric(e.KeyChar) || ch == "_")))
                    {
                        e.KeyChar = '\0';
                    }
                }
            }

        }

        /// <summary>
        /// Only acts while a cell is in edit mode. Each navigation key leaves edit mode, moves, and
        /// enters edit mode again, so the user keeps typing in the new cell; Handled stops the key
        /// from also reaching the grid's own handling.
        /// </summary>
        private void dgErrors_KeyDown(object sender, KeyEventArgs e)
        {
            if (((int)dgErrors.CurrentState & (int)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) != (int)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit)
            {
                return;
            }
            if (e.KeyCode == Keys.Up)
            {
                e.Handled = true;
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell, false, false);
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }
            else if (e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, false, false);
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }
            else if (e.KeyCode == Keys.PageUp)
            {
                e.Handled = true;
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PageUpCell, false, false);
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }
            else if (e.KeyCode == Keys.PageDown)
            {
                e.Handled = true;
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PageDownCell, false, false);
                dgErrors.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
            }
        }

        /// <summary>
        /// Cut, Copy and Paste depend on whether whole rows are selected.
        /// </summary>
        private void dgErrors_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            UpdateEditMenu();
        }

        /// <summary>
        /// Hooks MouseUp and KeyUp on each child control added to the grid, so a text selection
        /// made inside it updates the Cut and Copy state; ControlRemoved removes the same handlers.
        /// </summary>
        private void dgErrors_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.MouseUp += new MouseEventHandler(dgErrors_EditMouseUp);
            e.Control.KeyUp += new KeyEventHandler(dgErrors_EditKeyUp);
        }

        private void dgErrors_ControlRemoved(object sender, ControlEventArgs e)
        {
            e.Control.MouseUp -= new MouseEventHandler(dgErrors_EditMouseUp);
            e.Control.KeyUp -= new KeyEventHandler(dgErrors_EditKeyUp);
        }

        private void dgErrors_EditMouseUp(object sender, MouseEventArgs e)
        {
            UpdateEditMenu();
        }

        private void dgErrors_EditKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            UpdateEditMenu();
        }

        /// <summary>
        /// Gives the form focus on any click in the grid.
        /// </summary>
        private void dgErrors_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.Focus();
        }

        /// <summary>
        /// Stores geometry only in the Normal window state, after loading, and not while the form
        /// is being disposed.
        /// </summary>
        private void frmUserErrors_Move(object sender, System.EventArgs e)
        {
            if (this.Disposing) { return; };

            if (!m_loading && WindowState == FormWindowState.Normal)
            {
                AppMain.Project.UserErrorEditorWindow.Left = Left;
                AppMain.Project.UserErrorEditorWindow.Top = Top;
                AppMain.Project.UserErrorEditorWindow.Width = Width;
                AppMain.Project.UserErrorEditorWindow.Height = Height;
            }
        }

        /// <summary>
        /// Bounds are stored only in the Normal state so a maximized or minimized size does not
        /// replace the restored one, while the window state itself is always stored.
        /// </summary>
        private void frmUserErrors_Resize(object sender, System.EventArgs e)
        {
            if (this.Disposing) { return; };

            if (m_loading) { return; }
            if (WindowState == FormWindowState.Normal)
            {
                AppMain.Project.UserErrorEditorWindow.Left = Left;
                AppMain.Project.UserErrorEditorWindow.Top = Top;
                AppMain.Project.UserErrorEditorWindow.Width = Width;
                AppMain.Project.UserErrorEditorWindow.Height = Height;
            }
            AppMain.Project.UserErrorEditorWindow.WinState = WindowState;
        }

        /// <summary>
        /// Runs before a cell value is committed. An empty label is allowed. Otherwise each
        /// character must be a letter, digit or underscore, and the first must not be a digit.
        /// Examples: "9abc" fails on its first character and "ab-c" on the hyphen; both show a
        /// message and cancel the update.
        /// </summary>
        private void dgErrors_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            // check if ident is valid
            // ident must be alphanumeric or underscore, and must not start with a digit
            string data = null;
            char ch;
            if (e.Cell.Column.Index == 1)  // label column 
            {
                data = e.Cell.Text;
                if (!(string.IsNullOrEmpty(data)))
                {
                    char[] arr = data.ToCharArray();
                    for (int idx = 0; idx <= data.Length - 1; idx++)
                    {
                        ch = arr[idx];
                        if ((idx == 0 && Char.IsDigit(ch)) || (!(beldaNor.Utils.IsAlphaNumeric(ch) || ch == '_')))
                        {
                            ecCore.MsgBox(CCaptions.GetCaption(3083));
                            e.Cancel = true;
                            return;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Turns IME input on for Message cells and off for Label and Error cells.
        /// </summary>
        private void dgErrors_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            if (e.Cell.Column.Index == 2)
            {
                dgErrors.ImeMode = ImeMode.Inherit;  // for message field, want IME enabled if IME is enabled in the OS
            }
            else
            {
                dgErrors.ImeMode = ImeMode.Disable; // label fields don't have IME enabled
            }
        }

        /// <summary>
        /// Any refusal from EditAllowed cancels entering edit mode, so no cell can be typed into.
        /// </summary>
        private void dgErrors_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (EditAllowed() == false) { e.Cancel = true; };
        }

        /// <summary>
        /// Checks monitor mode, then running tasks, then a read-only project, and shows only the
        /// message for the first one that applies; editing is allowed only when none applies.
        /// </summary>
        private bool EditAllowed()
        {
            bool allowed = false;

            if (AppMain.Controller.MonitorMode)
            {
                ecCore.MsgBox(CCaptions.GetCaption(3105));
                allowed = false;
            }
            else if (AppMain.Controller.TasksRunning)
            {
                ecCore.MsgBox(CCaptions.GetCaption(646));
                allowed = false;
            }
            else if (AppMain.Project.ReadOnly)
            {
                ecCore.MsgBox(CCaptions.GetCaption(1952));
                allowed = false;
            }
            else
            {
                allowed = true;
            }
            return allowed;
        }

        /// <summary>
        /// Builds the table and binds it before the grid's band and column layout can be set, since
        /// the columns come from the data source.
        /// </summary>
        private void InitGrid()
        {

            Infragistics.Win.UltraWinGrid.UltraGridColumn column = null;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = null;
            DataColumn mycol = null;

            Utils.InitGridAppearance(dgErrors);

            m_dataTable = new DataTable("TableErrors");
            // this is the error number column, and is read only
            mycol = new DataColumn("Error", typeof(int));
            m_dataTable.Columns.Add(mycol);
            mycol = new DataColumn("Label", typeof(string));
            m_dataTable.Columns.Add(mycol);
            mycol = new DataColumn("Message", typeof(string));
            m_dataTable.Columns.Add(mycol);
            dgErrors.DataSource = m_dataTable;

            dgErrors.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;

            // Get a ref. to the only band.
            band = dgErrors.DisplayLayout.Bands[0];

            band.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;

            // get a ref to the first column
            column = band.Columns[0];
            // setup the default alignment, width and header caption
            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            column.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            // adjust the width based on language
            if (ecCore.LangID == 3)
            {
                //    Korean  because of difference between windows and Infragistics
                column.Width = Utils.ScaleX(90);
            }
            else
            {
                column.Width = Utils.ScaleX(50);
            }
            // Error numbers are shown but cannot be activated or edited.
            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            column.Header.Caption = CCaptions.GetCaption(265);
            column.LockedWidth = true;

            // get a ref to the second column
            column = band.Columns[1];
            // setup the default alignment, width and header caption
            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            column.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            column.Width = Utils.ScaleX(100);
            // Limits typed label length to 16 characters; the Message column below allows 200.
            column.FieldLen = 16;   // used for unicode 
            column.Header.Caption = CCaptions.GetCaption(266);

            // get a ref to the third column
            column = band.Columns[2];
            // setup the default alignment, width and header caption
            column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            column.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            column.Width = Utils.ScaleX(100);
            column.FieldLen = 200;  // used for unicode 
            column.Header.Caption = CCaptions.GetCaption(267);


            dgErrors.DisplayLayout.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            dgErrors.DisplayLayout.Override.HeaderAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;

            // Row selectors give the whole-row selection that Copy, Cut and Paste work on.
            dgErrors.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            dgErrors.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            dgErrors.DisplayLayout.MaxColScrollRegions = 1;
            dgErrors.DisplayLayout.MaxRowScrollRegions = 2;
            dgErrors.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            // Rows cannot be deleted, which keeps the fixed mapping from row index to error
            // number.
            dgErrors.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            dgErrors.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;

        }

        /// <summary>
        /// Commits any pending edit, then empties the table and creates rows 8000 to 8999 before
        /// placing the project's entries. Each entry's row is its error number minus 8000, so its
        /// number must lie in that range; for example, error 8123 lands on row 123.
        /// </summary>
        private void LoadGrid()
        {
            System.Data.DataRow R = null;
            CProject.SUserError U = null;
            System.Collections.Generic.List<CProject.SUserError> aryErrors = null;
            int num;

            dgErrors.UpdateData();
            m_dataTable.Clear();

            for (num = 8000; num <= 8999; num++)
            {
                R = m_dataTable.NewRow();
                R["Error"] = num;
                m_dataTable.Rows.Add(R);
            }

            aryErrors = AppMain.Project.GetUserErrors();
            foreach (CProject.SUserError U_loopVariable in aryErrors)
            {
                U = U_loopVariable;
                R = m_dataTable.Rows[U.error - 8000];
                R["Label"] = U.label;
                R["Message"] = U.message;
            }

            dgErrors.Refresh();
        }

        /// <summary>
        /// The read-only marker takes precedence over the "*" shown for unsaved changes.
        /// </summary>
        private void SetCaption()
        {
            string caption = null;
            caption = CCaptions.GetCaption(264);
            if (AppMain.Project.ReadOnly)
            {
                caption = caption + " " + CCaptions.GetCaption(1978);
            }
            else if (AppMain.Project.UserErrorsChanged)
            {
                caption = caption + " *";
            }
            Text = caption;
        }

        /// <summary>
        /// Marks both the user errors and the whole project as changed, so Save All sees the edit
        /// as well.
        /// </summary>
        private void SetChanged()
        {
            AppMain.Project.UserErrorsChanged = true;
            AppMain.Project.Changed = true;
            AppMain.EnableGUICommand("FileSave", true);
            AppMain.EnableGUICommand("FileRestore", true);
            AppMain.UpdateSaveAllButtons();
            SetCaption();
        }

        /// <summary>
        /// Cut and Copy are enabled when rows are selected, or when a cell being edited has
        /// selected text. Paste is disabled while minimized, needs the custom row format when rows
        /// are selected, and otherwise needs any text on the clipboard.
        /// </summary>
        private void UpdateEditMenu()
        {
            int nSelected;
            bool enable;
            if (dgErrors.Selected.Rows.Count > 0)
            {
                nSelected = 1;
            }
            else
            {
                nSelected = 0;
            }
            bool rowsSelected = (nSelected == 1);

            // cut, copy (works on cells or rows)
            if (rowsSelected)
            {
                enable = true;
            }
            else if (((int)dgErrors.CurrentState & (int)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) == (int)Infragistics.Win.UltraWinGrid.UltraGridState.InEdit)
            {
                enable = dgErrors.ActiveCell.SelText != "";
            }
            else
            {
                enable = false;
            }
            AppMain.EnableGUICommand("EditCut", enable);
            AppMain.EnableGUICommand("EditCopy", enable);

            // paste, 
            if (WindowState == FormWindowState.Minimized)
            {
                enable = false;
            }
            else if (rowsSelected)
            {
                enable = Clipboard.ContainsData("SPELERRORLABELS");
            }
            else if (Clipboard.ContainsData(DataFormats.Text))
            {
                enable = true;
            }
            else
            {
                enable = false;
            }
            AppMain.EnableGUICommand("EditPaste", enable);

        }

    }

}
