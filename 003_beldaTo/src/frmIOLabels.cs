/*
 * Edits the project's I/O labels in an MDI child window, with a tree of I/O areas on the left and
 * a three-column grid (Index, Label, Description) on the right. Picking a tree node runs LoadGrid,
 * which first writes the grid back into the label list it showed before. It then points
 * m_ioLabelList at the matching project list and rebuilds m_dataTable with one row per index in
 * that area's range. Clipboard commands move rows through a custom format that holds their
 * relative offsets. Edits set the project's change flags, and Save, Restore and closing the window
 * either write the lists through the project or reload them from it.
 */
namespace beldaTo
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using beldaNor;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win.UltraWinToolbars;
	using System.Collections.Generic;

	/// <summary>
	/// I/O label editor window.
	/// </summary>
	internal class frmIOLabels : CMyMdiChild
	{
		#region Fields

		/// <summary>
		/// Owning editor object; its m_init flag is cleared when this window closes.
		/// </summary>
		public CIOLabelEditor Editor;
		private int m_ioType;
		/// <summary>
		/// Data source bound to dgLabels. It holds one row per I/O index of the selected tree node,
		/// in ascending order, so a row's position equals its Index minus the first index of the
		/// range.
		/// </summary>
		private System.Data.DataTable m_dataTable;
		/// <summary>
		/// Points at the project list (bit, byte or word, for one I/O kind) that the grid currently
		/// shows, so edits are written straight into that project list. Null means nothing is
		/// written back on the next SaveCurrLabels.
		/// </summary>
		private List<SIOLabel> m_ioLabelList;
		/// <summary>
		/// True from construction until the end of the Load handler; Resize and Move check it so
		/// that window bounds are not stored in the project during setup.
		/// </summary>
		private bool m_loading;
		private System.Windows.Forms.TreeView treeIO;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgLabels;
		private System.ComponentModel.Container components;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Takes the owning editor and the application core. The grid and tree are filled later in
		/// the Load handler, not here.
		/// </summary>
		public frmIOLabels(CIOLabelEditor editor, ecCore appMain)
		{
            try
            {
                // Set before InitializeComponent so that Resize or Move events raised during
                // designer setup do not store window bounds.
                this.m_loading = true;

                this.Editor = editor;
                this.AppMain = appMain;

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                // No list is attached yet, so the first LoadGrid has nothing to save back before
                // it fills the table.
                this.m_ioLabelList = null;

                this.CanFindReplace = false;
            }
            catch
            {
                // If setup throws, the partly built form is disposed and the exception is passed
                // on to the caller unchanged.
                base.Dispose(true);
                throw;
            }
		}

		#endregion Constructor

		#region Methods

        #region Cut Copy Paste
        /// <summary>
        /// With no rows selected, the active cell's selected text goes to the clipboard as plain
        /// text. Otherwise each selected row becomes an "Index,Label,Description" line under the
        /// custom SPELIOLABELS format, and the lowest Index comes first on its own line so Paste
        /// can rebuild the rows' relative positions.
        /// </summary>
        public override void Copy()
        {
            string           buffer;
            UltraGridRow     row;
            int              start, index;
            int              rowIndex;
            string           description = "";
            string           label = "";

            buffer = null;

            // Check for selected rows
            if (this.dgLabels.Selected.Rows.Count == 0)
            {
                // Check for selected text
                Clipboard.SetData(DataFormats.Text, this.dgLabels.ActiveCell.SelText);
            }
            else
            {
                // Start value for the minimum search; every real Index in this editor is far below
                // it.
                start = 999999;
                buffer = "";

                // Iterate through all selected rows
                for (index = 0; index < this.dgLabels.Selected.Rows.Count; index++)
                {
                    // Rows are taken in selection order, not sorted, so the lines may be out of
                    // index order; Paste only uses each line's offset from the lowest index, so
                    // the order does not matter.
                    row = this.dgLabels.Selected.Rows[index];

                    // Get the index
                    rowIndex = int.Parse(row.Cells["Index"].Text);

                    // Get the label
                    if (Convert.IsDBNull(row.Cells["Label"].Text))
                    {
                        label = String.Empty;
                    }
                    else
                    {
                        label = (string)row.Cells["Label"].Text;
                    }

                    // Get the description
                    if (Convert.IsDBNull(row.Cells["Description"].Text))
                    {
                        description = String.Empty;
                    }
                    else
                    {
                        description = (string)row.Cells["Description"].Text;
                    }

                    // If not first line  add line feed
                    if (buffer != "")
                    {
                        buffer += "\n";
                    }

                    // Build the buffer
                    buffer += string.Format("{0},{1},{2}", rowIndex, label, description);

                    // Update it to the lowest row index selected
                    if (rowIndex < start)
                    {
                        start = rowIndex;
                    }
                }

                // Add the lowest index
                int tmp = start;
                // Example: selected rows with Index 7 and 5 give "5\n7,A,x\n5,B,y", where the
                // header 5 is the lowest index.
                buffer = tmp.ToString() + "\n" + buffer;

                // Add the data to the clipboard
                Clipboard.SetData("SPELIOLABELS", buffer);
            }
        }

        /// <summary>
        /// Copies first, then clears what was copied. Selected text in the active cell is blanked;
        /// for selected rows, Label and Description are emptied but the Index rows stay. The next
        /// SaveCurrLabels then removes those labels from the list.
        /// </summary>
        public override void Cut()
        {
            int index;
            UltraGridRow row = null;

            // Copy the data
            Copy();

            // With no rows selected, this edits only the cell text and does not ask EditAllowed.
            if (this.dgLabels.Selected.Rows.Count == 0)
            {
                this.dgLabels.ActiveCell.SelText = "";
            }
            else
            {
                // Row clearing is refused in monitor mode, while tasks run or for a read-only
                // project. The return also skips SetChanged.
                if (this.EditAllowed() == false)
                {
                    return;
                }

                // Loop through and clear the rows
                for (index = 0; index < this.dgLabels.Selected.Rows.Count; index++)
                {
                    row = this.dgLabels.Selected.Rows[index];

                    // Clear the label and description
                    row.Cells["Label"].Value = "";
                    // Writing through the grid cells (not the DataRow) keeps the grid display and
                    // the pending edits in step until UpdateData commits them.
                    row.Cells["Description"].Value = "";
                }

                // Update the data
                this.dgLabels.UpdateData();
            }

            // Track changes
            this.SetChanged();
        }

        /// <summary>
        /// Without selected rows, plain text is pasted into the active cell, but only while a cell
        /// is being edited. With selected rows, SPELIOLABELS data is placed starting at the first
        /// selected row, and each copied row keeps its distance from the lowest copied index.
        /// </summary>
        public override void Paste()
        {
            int index;
            string[] data;
            string[] lines = null;
            UltraGridRow row = null;
            char[] s = null;
            int location;
            int firstRow;
            int diff;
            char[] lineSplit;
            int indexFirst;
            string buffer = null;

            lines = null;
            data = null;
            row = null;

            s = new Char[1];
            s[0] = '\n';

            // Check for selected rows
            if (this.dgLabels.Selected.Rows.Count == 0)
            {
                // Text is pasted only while the grid is in in-cell edit mode, where
                // ActiveCell.SelText takes the text.
                if (((dgLabels.CurrentState & Infragistics.Win.UltraWinGrid.State.EditingIntraCell) == Infragistics.Win.UltraWinGrid.State.EditingIntraCell))
                {
                    this.dgLabels.ActiveCell.SelText = (string)Clipboard.GetData(DataFormats.Text);
                }
            }
            else
            {
                // Check for data
                if (Clipboard.ContainsData("SPELIOLABELS"))
                {
                    if (this.EditAllowed() == false)
                    {
                        return;
                    }

                    // Buffer layout as built by Copy: first line is the lowest copied index, then
                    // one "Index,Label,Description" line per row.
                    buffer = (string)Clipboard.GetData("SPELIOLABELS");

                    // First get the index of the first row
                    firstRow = this.dgLabels.Selected.Rows[0].Index;

                    // Split the rows from the buffer
                    lines = buffer.Split(s, StringSplitOptions.RemoveEmptyEntries);

                    // Get the lowest index
                    indexFirst = int.Parse(lines[0]);

                    // Loop through all the lines
                    for (index = 1; index < lines.GetLength(0); index++)
                    {
                        // Split the line
                        lineSplit = new Char[1];
                        lineSplit[0] = ',';
                        // The split is limited to three parts, so commas inside a description stay
                        // in data[2]. Example: first selected grid row 10, header 5 and line
                        // "7,A,x" give location 10 + 7 - 5 = 12, so "A" and "x" go into grid row
                        // 12.
                        data = lines[index].Split(lineSplit, 3);

                        // Get the difference
                        diff = int.Parse(data[0]);

                        // Calculate the new index
                        location = (firstRow + diff - indexFirst);

                        // Check if out of range
                        if (location >= this.dgLabels.Rows.Count)
                            break;

                        // Set the values
                        row = this.dgLabels.Rows[location];
                        // Lines whose target lies past the last grid row end the loop, so a paste
                        // near the bottom keeps only the rows that fit.
                        row.Cells["Label"].Value = data[1];
                        row.Cells["Description"].Value = data[2];
                    }

                    // Update the data
                    this.dgLabels.UpdateData();

                    // Track changes
                    this.SetChanged();
                }
            }
        }
        #endregion Cut Copy Paste

        /// <summary>
        /// Discards grid edits and shows the project's stored labels again. m_ioLabelList is nulled
        /// before LoadGrid, so LoadGrid's SaveCurrLabels finds no list and cannot write the stale
        /// grid rows into the freshly loaded lists. The order matters: the edit is ended, the
        /// labels are reloaded, the list is detached, and only then is the grid rebuilt.
        /// </summary>
        public void ReloadLabels()
        {
            // Exit edit mode
            this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);

            // Reload the labels
            this.AppMain.Project.LoadIOLabels();

            // Clear the internal list
            this.m_ioLabelList = null;

            // Load the data in the grid
            this.LoadGrid();

            // Disable the restore button
            this.AppMain.EnableGUICommand("FileSave", false);
            // Nothing is unsaved after a reload, so Save and Restore stay off until SetChanged
            // turns them on again.
            this.AppMain.EnableGUICommand("FileRestore", false);

            // Reset the labels changed flag
            this.AppMain.Project.IOLabelsChanged = false;
            // The change flag is cleared before the Save All buttons and the caption are
            // refreshed, so both show the clean state.
            this.AppMain.UpdateSaveAllButtons();

            // Set the caption
            this.SetCaption();
        }

        /// <summary>
        /// Restore all IO Label changes
        /// </summary>
        public override void Restore()
        {
            string             caption = null;

            // Asks a yes/no question from the caption table; only a Yes answer reloads.
            caption = CCaptions.GetCaption(649);
            DialogResult result = ecCore.AskYesNo(caption);

            if (result == DialogResult.No)
            {
                // User cancel
                return;
            }

            // Reload the labels
            this.ReloadLabels();

            // Set the caption
            this.SetCaption();
        }

        /// <summary>
        /// Save the IO Labels
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            // Update the selected labels
            this.SaveCurrLabels();

            // Save all the labels
            bool ret = this.AppMain.Project.SaveIOLabels();            
            // The SaveCurrLabels call just above must run first, so that grid edits reach the
            // project list before SaveIOLabels writes it. The caption is refreshed whether the
            // save succeeded or not, and the save's result is returned to the caller.
            this.SetCaption();
            return ret;
        }

        /// <summary>
        /// Adds every grid row to the selection, which turns Cut, Copy and Paste into whole-row
        /// operations.
        /// </summary>
        public override void SelectAll()
        {
            this.dgLabels.Selected.Rows.AddRange((UltraGridRow[])this.dgLabels.Rows.All, false, true);
        }

        /// <summary>
        /// Display the label
        /// </summary>
        /// <param name="ioType">IO type</param>
        /// <param name="label">Label</param>
        public void ShowLabel(int ioType, string label)
        {
            // Finds a label by case-insensitive name in the project lists for one I/O kind (0
            // inputs, 1 outputs, 2 memory). It selects the tree node for its area and width, then
            // makes its grid row active. Within a kind, bit labels are searched first, then byte,
            // then word, and the first match wins.
            int                index;
            SIOLabel           ioLabel = null;
            int                ioIndex;
            bool               found;
            string             extNumStr;
            string             extNodeName;
            string             extLabelType;
            DataRow            row = null;

            found = false;

            // Any other ioType selects no node; the grid search below still runs over whatever
            // table is loaded.
            switch (ioType)
            {
                case 0:
                    for (index = 0; index < this.AppMain.Project.InputBitLabels.Count; index++)
                    {
                        ioLabel = AppMain.Project.InputBitLabels[index];

                        if (string.Compare(ioLabel.Label, label, true) == 0)
                        {
                            found = true;
                            // Bit indices decide the area: up to 23 is Standard inputs, 512 and
                            // above is Fieldbus, and anything between is an extension module.
                            ioIndex = ioLabel.Index;

                            // Build label type depending on index
                            if (ioIndex <= 23)
                            {
                                this.treeIO.SelectedNode = this.treeIO.Nodes["Standard"].Nodes["stdInputs"].Nodes["stdInputBit"];
                            }
                            else if (ioIndex >= 512)
                            {
                                this.treeIO.SelectedNode = this.treeIO.Nodes["Fieldbus"].Nodes["fbuInputs"].Nodes["fbuInputBit"];
                            }
                            else
                            {
                                // Each extension covers 32 bits from 64. Example: index 100 gives
                                // (100 - 64) / 32 + 1 = 2, so the node "ext2" > "ext2Inputs" >
                                // "ext2InputBit" is selected.
                                extNumStr = string.Format("ext{0}", ((ioIndex - 64) / 32) + 1);
                                extNodeName = string.Format("{0}Inputs", extNumStr);
                                extLabelType = string.Format("{0}InputBit", extNumStr);
                                this.treeIO.SelectedNode = this.treeIO.Nodes["Extended"].Nodes[extNumStr].Nodes[extNodeName].Nodes[extLabelType];
                            }

                            break;
                        }
                    }

                    if (found == false)
                    {
                        for (index = 0; index < this.AppMain.Project.InputByteLabels.Count; index++)
                        {
                            ioLabel = AppMain.Project.InputByteLabels[index];

                            if (string.Compare(ioLabel.Label, label, true) == 0)
                            {
                                found = true;
                                // Byte indices are scaled to bit positions so the same thresholds
                                // apply. Example: byte 12 becomes bit 96, which falls in ext2;
                                // byte 2 becomes bit 16 and lands in Standard.
                                ioIndex = ioLabel.Index * 8;

                                // Build label type depending on index
                                if (ioIndex <= 23)
                                {
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Standard"].Nodes["stdInputs"].Nodes["stdInputByte"];
                                }
                                else if (ioIndex >= 512)
                                {
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Fieldbus"].Nodes["fbuInputs"].Nodes["fbuInputByte"];
                                }
                                else
                                {
                                    extNumStr = string.Format("ext{0}", ((ioIndex - 64) / 32) + 1);
                                    extNodeName = string.Format("{0}Inputs", extNumStr);
                                    extLabelType = string.Format("{0}InputByte", extNumStr);
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Extended"].Nodes[extNumStr].Nodes[extNodeName].Nodes[extLabelType];
                                }

                                break;
                            }
                        }
                    }

                    if (found == false)
                    {
                        for (index = 0; index < this.AppMain.Project.InputWordLabels.Count; index++)
                        {
                            ioLabel = AppMain.Project.InputWordLabels[index];

                            if (string.Compare(ioLabel.Label, label, true) == 0)
                            {
                                found = true;
                                // Word indices are scaled by 16 to bit positions. Example: word 5
                                // becomes bit 80, so it falls in ext1.
                                ioIndex = ioLabel.Index * 16;

                                // Build label type depending on index
                                if (ioIndex <= 23)
                                {
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Standard"].Nodes["stdInputs"].Nodes["stdInputWord"];
                                }
                                else if (ioIndex >= 512)
                                {
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Fieldbus"].Nodes["fbuInputs"].Nodes["fbuInputWord"];
                                }
                                else
                                {
                                    extNumStr = string.Format("ext{0}", ((ioIndex - 64) / 32) + 1);
                                    extNodeName = string.Format("{0}Inputs", extNumStr);
                                    extLabelType = string.Format("{0}InputWord", extNumStr);
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Extended"].Nodes[extNumStr].Nodes[extNodeName].Nodes[extLabelType];
                                }

                                break;
                            }
                        }
                    }
                    break;
                case 1:
                    for (index = 0; index < this.AppMain.Project.OutputBitLabels.Count; index++)
                    {
                        ioLabel = AppMain.Project.OutputBitLabels[index];

                        if (string.Compare(ioLabel.Label, label, true) == 0)
                        {
                            found = true;
                            // Standard outputs end at bit 15, one below the input limit of 23; the
                            // Fieldbus and extension rules match the inputs.
                            ioIndex = ioLabel.Index;

                            // Build label type depending on index
                            if (ioIndex <= 15)
                            {
                                this.treeIO.SelectedNode = this.treeIO.Nodes["Standard"].Nodes["stdOutputs"].Nodes["stdOutputBit"];
                            }
                            else if (ioIndex >= 512)
                            {
                                this.treeIO.SelectedNode = this.treeIO.Nodes["Fieldbus"].Nodes["fbuOutputs"].Nodes["fbuOutputBit"];
                            }
                            else
                            {
                                extNumStr = string.Format("ext{0}", ((ioIndex - 64) / 32) + 1);
                                extNodeName = string.Format("{0}Outputs", extNumStr);
                                extLabelType = string.Format("{0}OutputBit", extNumStr);
                                this.treeIO.SelectedNode = this.treeIO.Nodes["Extended"].Nodes[extNumStr].Nodes[extNodeName].Nodes[extLabelType];
                            }

                            break;
                        }
                    }

                    if (found == false)
                    {
                        for (index = 0; index < this.AppMain.Project.OutputByteLabels.Count; index++)
                        {
                            ioLabel = AppMain.Project.OutputByteLabels[index];

                            if (string.Compare(ioLabel.Label, label, true) == 0)
                            {
                                found = true;
                                ioIndex = ioLabel.Index * 8;

                                // Build label type depending on index
                                if (ioIndex <= 15)
                                {
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Standard"].Nodes["stdOutputs"].Nodes["stdOutputByte"];
                                }
                                else if (ioIndex >= 512)
                                {
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Fieldbus"].Nodes["fbuOutputs"].Nodes["fbuOutputByte"];
                                }
                                else
                                {
                                    extNumStr = string.Format("ext{0}", ((ioIndex - 64) / 32) + 1);
                                    extNodeName = string.Format("{0}Outputs", extNumStr);
                                    extLabelType = string.Format("{0}OutputByte", extNumStr);
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Extended"].Nodes[extNumStr].Nodes[extNodeName].Nodes[extLabelType];
                                }

                                break;
                            }
                        }
                    }

                    if (found == false)
                    {
                        for (index = 0; index < this.AppMain.Project.OutputWordLabels.Count; index++)
                        {
                            ioLabel = AppMain.Project.OutputWordLabels[index];

                            if (string.Compare(ioLabel.Label, label, true) == 0)
                            {
                                found = true;
                                ioIndex = ioLabel.Index * 16;

                                // Build label type depending on index
                                if (ioIndex <= 15)
                                {
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Standard"].Nodes["stdOutputs"].Nodes["stdOutputWord"];
                                }
                                else if (ioIndex >= 512)
                                {
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Fieldbus"].Nodes["fbuOutputs"].Nodes["fbuOutputWord"];
                                }
                                else
                                {
                                    extNumStr = string.Format("ext{0}", ((ioIndex - 64) / 32) + 1);
                                    extNodeName = string.Format("{0}Outputs", extNumStr);
                                    extLabelType = string.Format("{0}OutputWord", extNumStr);
                                    this.treeIO.SelectedNode = this.treeIO.Nodes["Extended"].Nodes[extNumStr].Nodes[extNodeName].Nodes[extLabelType];
                                }

                                break;
                            }
                        }
                    }
                    break;
                case 2:
                    for (index = 0; index < this.AppMain.Project.MemoryBitLabels.Count; index++)
                    {
                        ioLabel = AppMain.Project.MemoryBitLabels[index];

                        if (string.Compare(ioLabel.Label, label, true) == 0)
                        {
                            found = true;
                            // Memory has a single range per width, so the match only picks the
                            // bit, byte or word node.
                            this.treeIO.SelectedNode = this.treeIO.Nodes["Memory"].Nodes["memBit"];
                            break;
                        }
                    }

                    if (found == false)
                    {
                        for (index = 0; index < this.AppMain.Project.MemoryByteLabels.Count; index++)
                        {
                            ioLabel = AppMain.Project.MemoryByteLabels[index];

                            if (string.Compare(ioLabel.Label, label, true) == 0)
                            {
                                found = true;
                                this.treeIO.SelectedNode = this.treeIO.Nodes["Memory"].Nodes["memByte"];
                                break;
                            }
                        }
                    }

                    if (found == false)
                    {
                        for (index = 0; index < this.AppMain.Project.MemoryWordLabels.Count; index++)
                        {
                            ioLabel = AppMain.Project.MemoryWordLabels[index];

                            if (string.Compare(ioLabel.Label, label, true) == 0)
                            {
                                found = true;
                                this.treeIO.SelectedNode = this.treeIO.Nodes["Memory"].Nodes["memWord"];
                                break;
                            }
                        }
                    }
                    break;
                default:

                    break;
            }

            // Now find the line in the grid
            for (index = 0; index < this.m_dataTable.Rows.Count; index++)
            {
                // Runs after the tree selection, whose AfterSelect reloads m_dataTable, so the
                // search covers the rows of the area just selected. Rows with no label are
                // skipped.
                row = this.m_dataTable.Rows[index];
                if (Convert.IsDBNull(row["Label"]))
                {
                    continue;
                }

                if (string.Compare(label, (string)row["Label"], true) == 0)
                {
                    // Uses the same position in dgLabels.Rows as in the data table, which holds
                    // while the grid shows the rows in table order.
                    this.dgLabels.ActiveRow = this.dgLabels.Rows[index];
                    break;
                }
            }
        }

        #endregion Methods

        #region Private Members

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // The designer components are disposed inside try so that base.Dispose runs even if
            // they throw.
            if (disposing)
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
            else
            {
                base.Dispose(false);
            }
		}

        /// <summary>
        /// Dispose the designer components
        /// </summary>
        private void DisposeComponents()
        {
            // components is null when the designer created none, so it is disposed only when
            // present.
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Check if edit mode is allowed
        /// </summary>
        /// <returns></returns>
        private bool EditAllowed()
        {
            // The checks run in this order: monitor mode, then running tasks, then a read-only
            // project. Only the first condition that applies shows its message, and any of them
            // forbids the edit.
            if (this.AppMain.Controller.MonitorMode == true)
            {
                ecCore.MsgBox(CCaptions.GetCaption(3105));
                return false;
            }
            if (this.AppMain.Controller.TasksRunning == true)
            {
                ecCore.MsgBox(CCaptions.GetCaption(1804));
                return false;
            }
            if (this.AppMain.Project.ReadOnly == true)
            {
                ecCore.MsgBox(CCaptions.GetCaption(1952));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Init the grid
        /// </summary>
        private void InitGrid()
        {
            // Builds the three table columns, binds them to the grid and styles the single band.
            // The grid's Columns[0..2] follow the order in which the table columns are added, and
            // the index-based checks in the event handlers (1 is Label, 2 is Description) depend
            // on that order.
            UltraGridColumn         column = null;
            DataColumn              dataColumn = null;
            UltraGridBand           band = null;
            Infragistics.Win.Appearance indexCellApp = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance cellApp = new Infragistics.Win.Appearance();

            // Init the grid appearance
            Utils.InitGridAppearance(this.dgLabels);

            // Init the data columns
            dataColumn = new DataColumn("Index", System.Type.GetType("System.Int32"));
            // Index is typed Int32, so SaveCurrLabels can cast row["Index"] directly to int.
            this.m_dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Label", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(dataColumn);

            dataColumn = new DataColumn("Description", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(dataColumn);

            // Bind the datatable to the grid
            this.dgLabels.DataSource = this.m_dataTable;

            // Finally adjust the column widths
            this.dgLabels.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;

            band = this.dgLabels.DisplayLayout.Bands[0];
            band.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;

            // Column 0 is the Index column. Its header text is replaced in LoadGrid with a caption
            // for the selected area.
            column = band.Columns[0];

            // Set the index cell appearance
            indexCellApp.TextHAlign = Infragistics.Win.HAlign.Center;
            indexCellApp.TextVAlign = Infragistics.Win.VAlign.Middle;
            column.CellAppearance = indexCellApp;

            // When LangID is 2 the index column is drawn wider; otherwise it is 70 scaled units.
            if (ecCore.LangID == 2)
            {
                column.Width = Utils.ScaleX(86);
            }
            else
            {
                column.Width = Utils.ScaleX(70);
            }

            // Index cells cannot be activated or edited, so users change only Label and
            // Description.
            column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            column.LockedWidth = true;

            // Set the label cell appearance
            cellApp.TextHAlign = Infragistics.Win.HAlign.Left;
            cellApp.TextVAlign = Infragistics.Win.VAlign.Middle;
            column = band.Columns[1];
            column.CellAppearance = cellApp;
            column.Width = Utils.ScaleX(100);
            // Limits label entry to 16 characters in the grid editor.
            column.FieldLen = 16;
            column.Header.Caption = CCaptions.GetCaption(911);

            // Set the description cell appearance
            column = band.Columns[2];
            column.CellAppearance = cellApp;
            column.Width = Utils.ScaleX(100);
            column.Header.Caption = CCaptions.GetCaption(912);

            // Set the header appearance
            this.dgLabels.DisplayLayout.Override.HeaderAppearance = indexCellApp;

            // Show the row selectors
            this.dgLabels.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;

            // Disallow row sizing
            this.dgLabels.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;

            // Don´t want to split anything
            this.dgLabels.DisplayLayout.MaxColScrollRegions = 1;
            // Allows the row area to be split into at most two scroll regions, while columns keep
            // a single region.
            this.dgLabels.DisplayLayout.MaxRowScrollRegions = 2;

            // Horizontal scrollbar is always available
            this.dgLabels.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal;

            // Can not delete rows
            this.dgLabels.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;

            this.dgLabels.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
        }

        /// <summary>
        /// Init the tree
        /// </summary>
        private void InitTree()
        {
            // Builds the fixed node hierarchy. Its node keys ("stdInputBit", "ext3Outputs",
            // "memWord" and so on) are the strings that LoadGrid and ShowLabel look up, so
            // renaming a key here breaks both.
            TreeNode      treeNode;

            // Create the standard subtree
            TreeNode root;
            TreeNode others;
            string extNum;
            TreeNode selectedNode = null;

            this.treeIO.HideSelection = false;
            // HideSelection is off so the chosen area stays highlighted while the grid has focus.
            root = this.treeIO.Nodes.Add("Standard", CCaptions.GetCaption(1462));
            others = root.Nodes.Add("stdInputs", CCaptions.GetCaption(1463));
            selectedNode = others.Nodes.Add("stdInputBit", CCaptions.GetCaption(1465));
            others.Nodes.Add("stdInputByte", CCaptions.GetCaption(1466));
            others.Nodes.Add("stdInputWord", CCaptions.GetCaption(1467));
            others = root.Nodes.Add("stdOutputs", CCaptions.GetCaption(1464));
            others.Nodes.Add("stdOutputBit", CCaptions.GetCaption(1465));
            others.Nodes.Add("stdOutputByte", CCaptions.GetCaption(1466));
            others.Nodes.Add("stdOutputWord", CCaptions.GetCaption(1467));

            // Create the extended subtree
            root = this.treeIO.Nodes.Add("Extended", CCaptions.GetCaption(1469));

            // Loop thru the extended nodes
            for (int index = 1; index < 5; index++)
            {
                // Four extension modules, keyed "ext1" to "ext4". LoadGrid reads the digit after
                // "ext" as the module number.
                extNum = index.ToString();
                others = root.Nodes.Add("ext" + extNum, string.Format(CCaptions.GetCaption(1468), extNum));   // Extension
                treeNode = others.Nodes.Add("ext" + extNum + "Inputs", CCaptions.GetCaption(1463));               // Inputs
                treeNode.Nodes.Add("ext" + extNum + "InputBit", CCaptions.GetCaption(1465));                // Bit
                treeNode.Nodes.Add("ext" + extNum + "InputByte", CCaptions.GetCaption(1466));            // Byte
                treeNode.Nodes.Add("ext" + extNum + "InputWord", CCaptions.GetCaption(1467));            // Word
                treeNode = others.Nodes.Add("ext" + extNum + "Outputs", CCaptions.GetCaption(1464));              // Outputs
                treeNode.Nodes.Add("ext" + extNum + "OutputBit", CCaptions.GetCaption(1465));               // Bit
                treeNode.Nodes.Add("ext" + extNum + "OutputByte", CCaptions.GetCaption(1466));           // Byte
                treeNode.Nodes.Add("ext" + extNum + "OutputWord", CCaptions.GetCaption(1467));           // Word
            }

            // Create the fieldbus subtree
            root = this.treeIO.Nodes.Add("Fieldbus", CCaptions.GetCaption(1471));

            // Create the fieldbus inputs and outputs
            others = root.Nodes.Add("fbuInputs", CCaptions.GetCaption(1463));
            others.Nodes.Add("fbuInputBit", CCaptions.GetCaption(1465));
            others.Nodes.Add("fbuInputByte", CCaptions.GetCaption(1466));
            others.Nodes.Add("fbuInputWord", CCaptions.GetCaption(1467));
            others = root.Nodes.Add("fbuOutputs", CCaptions.GetCaption(1464));
            others.Nodes.Add("fbuOutputBit", CCaptions.GetCaption(1465));
            others.Nodes.Add("fbuOutputByte", CCaptions.GetCaption(1466));
            others.Nodes.Add("fbuOutputWord", CCaptions.GetCaption(1467));

            // Memory
            root = this.treeIO.Nodes.Add("Memory", CCaptions.GetCaption(1470));
            root.Nodes.Add("memBit", CCaptions.GetCaption(1465));
            root.Nodes.Add("memByte", CCaptions.GetCaption(1466));
            root.Nodes.Add("memWord", CCaptions.GetCaption(1467));

            // Selecting the default node raises AfterSelect, which runs LoadGrid. m_dataTable and
            // its columns must therefore exist before InitTree is called.
            this.treeIO.SelectedNode = selectedNode;
        }

        /// <summary>
        /// Populate the grid
        /// </summary>
        private void LoadGrid()
        {
            // Rebuilds the grid for the selected tree node. The current rows are saved into the
            // old list first, then the node is mapped to a list, an index range and a header
            // caption. A container node maps to its first bit leaf, and range bounds for byte and
            // word views are bit bounds divided by 8 or 16.
            string nodeName;
            int index, last;
            string caption = null;
            string subStr = null;
            SIOLabel ioLabel = null;
            DataRow row = null;
            string extStr;
            int extNum;
            UltraGridColumn column = null;
            UltraGridBand band = null;

            index = 0;
            last = 0;

            // Save the labels
            this.SaveCurrLabels();

            // Clear the data table
            this.m_dataTable.Clear();
            caption = "";

            // A non-leaf node is replaced by the first leaf under it, so clicking a group still
            // shows a grid.
            nodeName = this.treeIO.SelectedNode.Name;

            if (nodeName == "Standard" || nodeName == "stdInputs")
            {
                nodeName = "stdInputBit";
            }
            else if (nodeName == "stdOutputs")
            {
                nodeName = "stdOutputBit";
            }
            else if (nodeName == "Memory")
            {
                nodeName = "memBit";
            }
            else if (nodeName == "Extended")
            {
                nodeName = "ext1InputBit";
            }
            else if (nodeName == "ext1")
            {
                nodeName = "ext1InputBit";
            }
            else if (nodeName == "ext2")
            {
                nodeName = "ext2InputBit";
            }
            else if (nodeName == "ext3")
            {
                nodeName = "ext3InputBit";
            }
            else if (nodeName == "ext4")
            {
                nodeName = "ext4InputBit";
            }
            else if (nodeName == "ext1Inputs")
            {
                nodeName = "ext1InputBit";
            }
            else if (nodeName == "ext2Inputs")
            {
                nodeName = "ext2InputBit";
            }
            else if (nodeName == "ext3Inputs")
            {
                nodeName = "ext3InputBit";
            }
            else if (nodeName == "ext4Inputs")
            {
                nodeName = "ext4InputBit";
            }
            else if (nodeName == "ext1Outputs")
            {
                nodeName = "ext1OutputBit";
            }
            else if (nodeName == "ext2Outputs")
            {
                nodeName = "ext2OutputBit";
            }
            else if (nodeName == "ext3Outputs")
            {
                nodeName = "ext3OutputBit";
            }
            else if (nodeName == "ext4Outputs")
            {
                nodeName = "ext4OutputBit";
            }
            else if (nodeName == "Fieldbus")
            {
                nodeName = "fbuInputBit";
            }
            else if (nodeName == "fbuInputs")
            {
                nodeName = "fbuInputBit";
            }
            else if (nodeName == "fbuOutputs")
            {
                nodeName = "fbuOutputBit";
            }

            // The three-letter prefix of the leaf key picks the area.
            subStr = nodeName.Substring(0, 3);

            //	I/O Labels for Standard IO
            if (subStr == "std")
            {
                if (nodeName == "stdInputBit")
                {
                    index = 0;
                    // Standard inputs cover bits 0 to 23.
                    last = 23;
                    caption = CCaptions.GetCaption(1483); 
                    this.m_ioLabelList = this.AppMain.Project.InputBitLabels;
                }

                else if (nodeName == "stdInputByte")
                {
                    index = 0;
                    last = 23;
                    caption = CCaptions.GetCaption(1484); 
                    this.m_ioLabelList = this.AppMain.Project.InputByteLabels;
                    // Integer division of the bit bounds gives bytes 0 to 2; for words, 0 to 1.
                    index = index / 8;
                    last = last / 8;
                }
                else if (nodeName == "stdInputWord")
                {
                    index = 0;
                    last = 23;
                    caption = CCaptions.GetCaption(1485); 
                    this.m_ioLabelList = this.AppMain.Project.InputWordLabels;
                    index = index / 16;
                    last = last / 16;
                }

                else if (nodeName == "stdOutputBit")
                {
                    index = 0;
                    // Standard outputs cover bits 0 to 15, which is bytes 0 to 1 or word 0 only.
                    last = 15;
                    caption = CCaptions.GetCaption(1486); 
                    this.m_ioLabelList = this.AppMain.Project.OutputBitLabels;
                }

                else if (nodeName == "stdOutputByte")
                {
                    index = 0;
                    last = 15;
                    caption = CCaptions.GetCaption(1487); 
                    this.m_ioLabelList = this.AppMain.Project.OutputByteLabels;
                    index = index / 8;
                    last = last / 8;
                }
                else if (nodeName == "stdOutputWord")
                {
                    index = 0;
                    last = 15;
                    caption = CCaptions.GetCaption(1488); 
                    this.m_ioLabelList = this.AppMain.Project.OutputWordLabels;
                    index = index / 16;
                    last = last / 16;
                }

            }

            //	I/O Labels for Extended IO
            else if (subStr == "ext")
            {
                extStr = nodeName.Substring(3, 1);
                extNum = int.Parse(extStr);
                // Example: "ext3InputByte" gives extNum 3, bits 128 to 159, then bytes 16 to 19.
                index = (extNum - 1) * 32 + 64;
                last = index + 32 - 1;
                if (nodeName.Contains("InputBit"))
                {
                    caption = CCaptions.GetCaption(1483);
                    this.m_ioLabelList = this.AppMain.Project.InputBitLabels;
                }
                else if (nodeName.Contains("InputByte"))
                {
                    caption = CCaptions.GetCaption(1484);
                    this.m_ioLabelList = this.AppMain.Project.InputByteLabels;
                    index = index / 8;
                    last = last / 8;
                }
                else if (nodeName.Contains("InputWord"))
                {
                    caption = CCaptions.GetCaption(1485);
                    this.m_ioLabelList = this.AppMain.Project.InputWordLabels;
                    index = index / 16;
                    last = last / 16;
                }
                else if (nodeName.Contains("OutputBit"))
                {
                    caption = CCaptions.GetCaption(1486);
                    this.m_ioLabelList = this.AppMain.Project.OutputBitLabels;
                }
                else if (nodeName.Contains("OutputByte"))
                {
                    caption = CCaptions.GetCaption(1487);
                    this.m_ioLabelList = this.AppMain.Project.OutputByteLabels;
                    index = index / 8;
                    last = last / 8;
                }
                else if (nodeName.Contains("OutputWord"))
                {
                    caption = CCaptions.GetCaption(1488);
                    this.m_ioLabelList = this.AppMain.Project.OutputWordLabels;
                    index = index / 16;
                    last = last / 16;
                }
            }

            //	I/O Labels for Fieldbus IO
            else if (subStr == "fbu")
            {
                // Fieldbus covers bits 512 to 767, which is bytes 64 to 95 or words 32 to 47.
                index = 512;
                last = 767;

                if (nodeName == "fbuInputBit")
                {
                    caption = CCaptions.GetCaption(1483);
                    this.m_ioLabelList = this.AppMain.Project.InputBitLabels;
                }
                else if (nodeName == "fbuInputByte")
                {
                    caption = CCaptions.GetCaption(1484);
                    this.m_ioLabelList = this.AppMain.Project.InputByteLabels;
                    index = index / 8;
                    last = last / 8;
                }
                else if (nodeName == "fbuInputWord")
                {
                    caption = CCaptions.GetCaption(1485);
                    this.m_ioLabelList = this.AppMain.Project.InputWordLabels;
                    index = index / 16;
                    last = last / 16;
                }
                else if (nodeName == "fbuOutputBit")
                {
                    caption = CCaptions.GetCaption(1486);
                    this.m_ioLabelList = this.AppMain.Project.OutputBitLabels;
                }
                else if (nodeName == "fbuOutputByte")
                {
                    caption = CCaptions.GetCaption(1487);
                    this.m_ioLabelList = this.AppMain.Project.OutputByteLabels;
                    index = index / 8;
                    last = last / 8;
                }
                else if (nodeName == "fbuOutputWord")
                {
                    caption = CCaptions.GetCaption(1488);
                    this.m_ioLabelList = this.AppMain.Project.OutputWordLabels;
                    index = index / 16;
                    last = last / 16;
                }
            }

            //	I/O Labels for Memory
            else if (subStr == "mem")
            {
                // Memory covers bits 0 to 255, which is bytes 0 to 31 or words 0 to 15.
                index = 0;
                last = 255;

                if (nodeName == "memBit")
                {
                    caption = CCaptions.GetCaption(1489);
                    this.m_ioLabelList = this.AppMain.Project.MemoryBitLabels;
                }

                else if (nodeName == "memByte")
                {
                    caption = CCaptions.GetCaption(1490);
                    this.m_ioLabelList = this.AppMain.Project.MemoryByteLabels;
                    index = index / 8;
                    last = last / 8;
                }

                else if (nodeName == "memWord")
                {
                    caption = CCaptions.GetCaption(1491);
                    this.m_ioLabelList = this.AppMain.Project.MemoryWordLabels;
                    index = index / 16;
                    last = last / 16;
                }
            }

            // An empty caption means no leaf matched. The table stays cleared, and m_ioLabelList
            // still points at the list saved above.
            if (caption == "")
            {
                this.dgLabels.EndUpdate();
                return;
            }

            // Now set the title
            band = this.dgLabels.DisplayLayout.Bands[0];
            // The index column header names the shown area and width.
            column = band.Columns[0];
            column.Header.Caption = caption;

            // Add the rows
            for (int tmp = index; tmp <= last; tmp++)
            {
                // One row is created for every index in range, labelled or not, so row position =
                // Index - index.
                row = this.m_dataTable.NewRow();
                row["Index"] = tmp;
                this.m_dataTable.Rows.Add(row);
            }

            foreach (SIOLabel it in this.m_ioLabelList)
            {
                ioLabel = it;
                if (ioLabel.Index >= index && ioLabel.Index <= last)
                {
                    // Example: in ext2 bits (64 to ... 95 in ext1, 96 to 127 in ext2), label Index
                    // 100 fills row 100 - 96 = 4. Labels outside the range stay in the list and
                    // are not shown.
                    row = this.m_dataTable.Rows[ioLabel.Index - index];
                    row["Label"] = ioLabel.Label;
                    row["Description"] = ioLabel.Description;
                }
            }

            this.dgLabels.Refresh();
            this.dgLabels.EndUpdate();
        }

        /// <summary>
        /// Save the datatable to the label list
        /// </summary>
        private void SaveCurrLabels()
        {
            // Writes the grid into m_ioLabelList. A row with a label or a description updates the
            // entry with the same Index, or adds a new one; a row with both empty removes that
            // entry. Entries whose Index has no row in the table are left untouched.
            int index;
            DataRow row = null;
            SIOLabel ioLabel = null;
            string label;
            string description = null;
            label = null;
            int tmpIndex;
            SIOLabel saveLabel = null;
            bool found;

            // Update the data from the grid
            this.dgLabels.UpdateData();

            // Check for input available
            if (m_ioLabelList == null)
            {
                // Returns after UpdateData has committed pending cell edits to the table, so the
                // table is current even when there is no list to write to.
                return;
            }

            // Loop through all the rows
            for (index = 0; index < m_dataTable.Rows.Count; index++)
            {
                row = this.m_dataTable.Rows[index];
                if (Convert.IsDBNull(row["Label"]))
                {
                    label = "";
                }
                else
                {
                    label = (string)row["Label"];
                }

                if (Convert.IsDBNull(row["Description"]))
                {
                    description = "";
                }
                else
                {
                    description = (string)row["Description"];
                }

                // Get the index
                tmpIndex = (int)row["Index"];

                // Check if Empty
                if (label != "" || description != "")
                {
                    // SIOLabel is a reference type here, so the match found in the loop is changed
                    // in place inside the project list.
                    found = false;

                    // Search for the label
                    foreach (SIOLabel it in this.m_ioLabelList)
                    {
                        saveLabel = it;
                        if (saveLabel.Index == tmpIndex)
                        {
                            // Update
                            saveLabel.Label = label;
                            // A label that is empty but has a description is stored with an empty
                            // label string.
                            saveLabel.Description = description;
                            found = true;
                            break;
                        }
                    }

                    if (found == false)
                    {
                        // Add the label
                        ioLabel = new SIOLabel();
                        ioLabel.Index = tmpIndex;
                        ioLabel.Label = label;
                        ioLabel.Description = description;
                        // New entries go at the end of the list, so the list is not kept sorted by
                        // Index.
                        this.m_ioLabelList.Add(ioLabel);
                    }
                }
                else
                {
                    // Try to find and delete the label
                    foreach (SIOLabel it in this.m_ioLabelList)
                    {
                        saveLabel = it;
                        if (saveLabel.Index == tmpIndex)
                        {
                            // Delete the label
                            this.m_ioLabelList.Remove(saveLabel);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set the caption
        /// </summary>
        private void SetCaption()
        {
            // The read-only suffix takes priority, so a read-only project never shows the " *"
            // change mark.
            string caption = null;

            caption = CCaptions.GetCaption(1596);

            if (this.AppMain.Project.ReadOnly == true)
            {
                // Otherwise the " *" mark below shows unsaved label edits.
                caption += " " + CCaptions.GetCaption(1978);    // (Read Only)
            }
            else if (this.AppMain.Project.IOLabelsChanged == true)
            {
                caption += " *";
            }

            // Set the caption
            this.Text = caption;
        }

        /// <summary>
        /// Set change flags
        /// </summary>
        private void SetChanged()
        {
            // Enable the restore button
            this.AppMain.Project.IOLabelsChanged = true;
            // Marks both the label data and the whole project as changed, enables Save and
            // Restore, then redraws the caption with the change mark.
            this.AppMain.Project.Changed = true;
            this.AppMain.EnableGUICommand("FileSave", true);
            this.AppMain.EnableGUICommand("FileRestore", true);
            this.AppMain.UpdateSaveAllButtons();

            // Set the caption
            this.SetCaption();
        }

        /// <summary>
        /// Update the edit menu items
        /// </summary>
        private void UpdateEditMenu()
        {
            // Cut and Copy are on when rows are selected, or when an in-cell edit has selected
            // text. Paste needs the clipboard format that matches the mode: SPELIOLABELS for rows,
            // plain text for cell editing.
            bool enabled = false;
            bool rowsAvailable;

            // Check if rows are selected
            if (this.dgLabels.Selected.Rows.Count > 0)
            {
                rowsAvailable = true;
            }
            else
            {
                rowsAvailable = false;
            }

            if (rowsAvailable == true)
            {
                enabled = true; // Always enable cut and copy
            }
            else
            {
                // Outside edit mode with no rows selected, ActiveCell.SelText is not read and Cut
                // and Copy stay off.
                if (((dgLabels.CurrentState & Infragistics.Win.UltraWinGrid.State.EditingIntraCell) == Infragistics.Win.UltraWinGrid.State.EditingIntraCell))
                {
                    enabled = (this.dgLabels.ActiveCell.SelText != "");
                }
                else
                {
                    enabled = false;
                }
            }

            // Enable/disable
            this.AppMain.EnableGUICommand("EditCut", enabled);
            this.AppMain.EnableGUICommand("EditCopy", enabled);
            // Enable when clipboard is available
            if (this.WindowState == FormWindowState.Minimized)
            {
                // This will update the availability of the cut, copy, paste commands when user restores
                // a minimized editor.
                enabled = false;
            }
            else
            {
                if (rowsAvailable == true)
                {
                    // The clipboard is checked each time the menu is refreshed, because data
                    // copied elsewhere can change it at any moment.
                    enabled = Clipboard.ContainsData("SPELIOLABELS");
                }
                else
                {
                    enabled = Clipboard.ContainsData(DataFormats.Text);
                }
            }

            this.AppMain.EnableGUICommand("EditPaste", enabled);
        }
        #endregion Private Members

        #region Designer generated code

		/// <summary>
		/// Designer layout: the tree is on the left, the grid to its right, and grid, tree and form
		/// events are wired to the handlers below. The positions set here are replaced by the
		/// Resize handler.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIOLabels));
			this.dgLabels = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.treeIO = new System.Windows.Forms.TreeView();
			((System.ComponentModel.ISupportInitialize)(this.dgLabels)).BeginInit();
			this.SuspendLayout();
			// 
			// dgLabels
			// 
			appearance34.BackColor = System.Drawing.SystemColors.Window;
			appearance34.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.dgLabels.DisplayLayout.Appearance = appearance34;
			this.dgLabels.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgLabels.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance35.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance35.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance35.BorderColor = System.Drawing.SystemColors.Window;
			this.dgLabels.DisplayLayout.GroupByBox.Appearance = appearance35;
			appearance36.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgLabels.DisplayLayout.GroupByBox.BandLabelAppearance = appearance36;
			this.dgLabels.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgLabels.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			appearance37.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance37.BackColor2 = System.Drawing.SystemColors.Control;
			appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			appearance37.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgLabels.DisplayLayout.GroupByBox.PromptAppearance = appearance37;
			appearance32.BackColor = System.Drawing.SystemColors.Window;
			appearance32.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgLabels.DisplayLayout.Override.ActiveCellAppearance = appearance32;
			appearance30.BackColor = System.Drawing.SystemColors.Highlight;
			appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgLabels.DisplayLayout.Override.ActiveRowAppearance = appearance30;
			this.dgLabels.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgLabels.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance28.BackColor = System.Drawing.SystemColors.Window;
			this.dgLabels.DisplayLayout.Override.CardAreaAppearance = appearance28;
			appearance31.BorderColor = System.Drawing.Color.Silver;
			appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgLabels.DisplayLayout.Override.CellAppearance = appearance31;
			this.dgLabels.DisplayLayout.Override.CellPadding = 0;
			appearance26.BackColor = System.Drawing.SystemColors.Control;
			appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance26.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.VerticalBump;
			appearance26.BorderColor = System.Drawing.SystemColors.Window;
			this.dgLabels.DisplayLayout.Override.GroupByRowAppearance = appearance26;
			appearance12.TextHAlignAsString = "Left";
			this.dgLabels.DisplayLayout.Override.HeaderAppearance = appearance12;
			this.dgLabels.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			appearance24.BorderColor = System.Drawing.Color.Silver;
			this.dgLabels.DisplayLayout.Override.RowAppearance = appearance24;
			appearance33.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgLabels.DisplayLayout.Override.TemplateAddRowAppearance = appearance33;
			this.dgLabels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgLabels.Location = new System.Drawing.Point(164, 4);
			this.dgLabels.Name = "dgLabels";
			this.dgLabels.Size = new System.Drawing.Size(404, 344);
			this.dgLabels.TabIndex = 1;
			this.dgLabels.Text = "ultraGrid2";
			this.dgLabels.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.dgLabels_BeforeCellUpdate);
			this.dgLabels.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.dgLabels_BeforeEnterEditMode);
			this.dgLabels.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgLabels_MouseDown);
			this.dgLabels.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.dgLabels_AfterSelectChange);
			this.dgLabels.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgLabels_KeyPress);
			this.dgLabels.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.dgLabels_ControlRemoved);
			this.dgLabels.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgLabels_CellChange);
			this.dgLabels.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgLabels_KeyDown);
			this.dgLabels.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.dgLabels_BeforeCellActivate);
			this.dgLabels.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.dgLabels_ControlAdded);
			// 
			// treeIO
			// 
			this.treeIO.Location = new System.Drawing.Point(4, 4);
			this.treeIO.Name = "treeIO";
			this.treeIO.Size = new System.Drawing.Size(156, 344);
			this.treeIO.TabIndex = 2;
			this.treeIO.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeIO_AfterSelect);
			// 
			// frmIOLabels
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(574, 355);
			this.Controls.Add(this.treeIO);
			this.Controls.Add(this.dgLabels);
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.Name = "frmIOLabels";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "I/O Label Editor";
			this.Deactivate += new System.EventHandler(this.frmIOLabels_Deactivate);
			this.Load += new System.EventHandler(this.frmIOLabels_Load);
			this.Activated += new System.EventHandler(this.frmIOLabels_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIOLabels_FormClosed);
			this.Move += new System.EventHandler(this.frmIOLabels_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIOLabels_FormClosing);
			this.Resize += new System.EventHandler(this.frmIOLabels_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dgLabels)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion

        #region Events

        #region Form Events

        private void frmIOLabels_Activated(object sender, System.EventArgs e)
        {
            // Save and Restore follow the project's label change flag whenever this window becomes
            // active.
            this.AppMain.EnableGUICommand("FileClose", true);
            this.AppMain.EnableGUICommand("FileSave", this.AppMain.Project.IOLabelsChanged);
            this.AppMain.EnableGUICommand("FileRestore", this.AppMain.Project.IOLabelsChanged);
            this.AppMain.EnableGUICommand("EditSelectAll", true);
            this.UpdateEditMenu();
        }

        private void frmIOLabels_Deactivate(object sender, EventArgs e)
        {
            // All file and edit commands are switched off, and the next active window sets the
            // ones that apply to it.
            this.AppMain.EnableGUICommand("FileClose", false);
            this.AppMain.EnableGUICommand("FileSave", false);
            this.AppMain.EnableGUICommand("FileRestore", false);
            this.AppMain.EnableGUICommand("EditCopy", false);
            this.AppMain.EnableGUICommand("EditCut", false);
            this.AppMain.EnableGUICommand("EditPaste", false);
            this.AppMain.EnableGUICommand("EditSelectAll", false);
        }

        private void frmIOLabels_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Clears the owning editor's m_init flag once the window has closed.
            this.Editor.m_init = false;
        }

        private void frmIOLabels_Load(object sender, EventArgs e)
        {
            // The order matters: the table must exist before InitGrid adds columns to it, and the
            // grid must be bound before InitTree selects a node and triggers LoadGrid.
            this.m_helpID = EHelpID.ToolsIoLabels;

            // Create datatable
            this.m_dataTable = new System.Data.DataTable("TableLabels");

            // Update the caption
            this.SetCaption();

            //	Shrink to fit the current screen
            Utils.MyPerformScaling(this);

            // Init the grid
            this.InitGrid();

            //	Add all the possible I/O tasks
            this.InitTree();

            // Lays out the controls once, before m_loading is cleared, so this first layout does
            // not store window bounds.
            this.frmIOLabels_Resize(sender, e);
            this.m_loading = false;
        }

        private void frmIOLabels_Resize(object sender, System.EventArgs e)
        {
            // Stretches the tree to the client height less the margins and fills the rest with the
            // grid. Example: client 574x355 with the tree at left 4, width 156: tree height 347,
            // grid at x 164, size 406x347.
            System.Drawing.Size size;
            System.Drawing.Point location;
            System.Drawing.Rectangle rec;

            if (this.Disposing == true)
            {
                return;
            }

            // Adjust the tree
            rec = this.ClientRectangle;
            // Uses a 4-pixel margin above and below the tree.
            this.treeIO.Height = rec.Height - (2 * 4);
            int w = this.treeIO.Left + this.treeIO.Width + 4;
            location = new System.Drawing.Point(w, 4);
            this.dgLabels.Location = location;

            // Adjust the grid
            rec = this.ClientRectangle;
            size = new Size(rec.Width - w - 4, this.treeIO.Height);
            this.dgLabels.Size = size;

            if (this.m_loading == false)
            {
                // Save the window position
                if (this.WindowState == FormWindowState.Normal)
                {
                    // Bounds are stored only in the Normal state, so a maximized or minimized size
                    // never replaces the restored size.
                    this.AppMain.Project.IOLabelEditorWindow.Left = this.Left;
                    this.AppMain.Project.IOLabelEditorWindow.Top = this.Top;
                    this.AppMain.Project.IOLabelEditorWindow.Width = this.Width;
                    this.AppMain.Project.IOLabelEditorWindow.Height = this.Height;
                }

                // The window state is stored in every state, so the editor can be reopened
                // maximized or minimized.
                this.AppMain.Project.IOLabelEditorWindow.WinState = this.WindowState;
            }
        }

        #endregion

        #region User Events

        /// <summary>
        /// A cell has been changed by the user
        /// </summary>
        private void dgLabels_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Any cell edit marks the labels as changed at once, before the value is committed.
            this.SetChanged();
        }

        /// <summary>
        /// A key has been pressed by the user
        /// </summary>
        private void dgLabels_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            int index;

            // Enter moves to the Label cell of the next row and starts editing there, except on
            // the last row. In the Label column, typed characters are filtered by where they go in
            // the text.
            if(this.dgLabels.ActiveRow == null)
            {
                return;
            }

            // Check for return key
            if (e.KeyChar == 13 && this.dgLabels.ActiveRow.Index < this.dgLabels.Rows.Count - 1)
            {
                // Row and cell are set before EnterEditMode so the editor opens on the new Label
                // cell.
                this.dgLabels.ActiveRow = this.dgLabels.Rows[this.dgLabels.ActiveRow.Index + 1];
                this.dgLabels.ActiveCell = this.dgLabels.ActiveRow.Cells["Label"];
                this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
            }

            // Check if we are in edit mode
            if (((dgLabels.CurrentState & Infragistics.Win.UltraWinGrid.State.EditingIntraCell) == Infragistics.Win.UltraWinGrid.State.EditingIntraCell))
            {
                int cell = this.dgLabels.ActiveCell.Column.Index;

                index = (int)e.KeyChar;
                switch (index)
                {
                    // Ctrl+C (3), Backspace (8), Ctrl+V (22) and Ctrl+X (24) pass through
                    // unfiltered.
                    case 3:
                    case 8:
                    case 22:
                    case 24:
                        return;
                }

                if (cell == 1)
                {
                    char keyChar = e.KeyChar;
                    string tmpStr = keyChar.ToString();
                    // At caret position 0 only letters are accepted; later positions accept
                    // letters, digits and '_'. A rejected key is replaced by '\0' so the editor
                    // ignores it.
                    if (this.dgLabels.ActiveCell.SelStart == 0)
                    {
                        if (Utils.IsAlpha(e.KeyChar) == false)
                        {
                            e.KeyChar = '\0';
                        }
                    }
                    else
                    {
                        if (Utils.IsAlphaNumeric(e.KeyChar) == false && tmpStr != "_")
                        {
                            e.KeyChar = '\0';
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A key is presed
        /// </summary>
        private void dgLabels_KeyDown(object sender, KeyEventArgs e)
        {
            // Check if we are in edit mode
            if (((dgLabels.CurrentState & Infragistics.Win.UltraWinGrid.State.EditingIntraCell) != Infragistics.Win.UltraWinGrid.State.EditingIntraCell))
            {
                // Outside in-cell editing the grid handles these keys itself.
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.PageUp:
                    e.Handled = true;
                    // Marking the key handled keeps the editor from taking it. Editing is left,
                    // the cell is moved, and editing starts again, so the caret keeps travelling
                    // between rows.
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PageUpCell);
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    break;

                case Keys.PageDown:
                    e.Handled = true;
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PageDownCell);
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    break;

                case Keys.Up:
                    e.Handled = true;
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell);
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    break;

                case Keys.Down:
                    e.Handled = true;
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell);
                    this.dgLabels.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                    break;
            }
        }

        /// <summary>
        /// Form is about to close
        /// </summary>
        private void frmIOLabels_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            string            caption = null;

            // Only closing by the user or by the MDI parent asks about unsaved labels; other close
            // reasons close without asking.
            if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.MdiFormClosing)
            {
                // Check for changes
                if (this.AppMain.Project.IOLabelsChanged == true)
                {
                    caption = CCaptions.GetCaption(1033);
                    DialogResult result = ecCore.AskYesNoCancel(caption);
                    switch (result)
                    {
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                        case DialogResult.Yes:
                            // Yes saves through Save, so SaveCurrLabels writes the grid first.
                            this.Save();
                            this.AppMain.UpdateSaveAllButtons();
                            break;

                        case DialogResult.No:
                            // User cancel, reload the labels
                            this.AppMain.Project.LoadIOLabels();
                            this.AppMain.UpdateSaveAllButtons();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// After a cell is selected
        /// </summary>
        private void dgLabels_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            // A changed selection can turn row mode on or off, which changes what Cut, Copy and
            // Paste do.
            this.UpdateEditMenu();
        }

        /// <summary>
        /// Editor control added
        /// </summary>
        private void dgLabels_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            // The grid adds an editor control while a cell is edited. Its MouseUp and KeyUp are
            // hooked so the menu follows changes to the text selection inside it.
            e.Control.MouseUp += new MouseEventHandler(this.dgLabels_EditMouseUp);
            e.Control.KeyUp += new KeyEventHandler(this.dgLabels_EditKeyUp);
        }

        /// <summary>
        /// Editor control removed
        /// </summary>
        private void dgLabels_ControlRemoved(object sender, System.Windows.Forms.ControlEventArgs e)
        {
            // Unhooking with new delegate instances works because delegates with the same target
            // and method compare equal.
            e.Control.MouseUp -= new MouseEventHandler(this.dgLabels_EditMouseUp);
            e.Control.KeyUp -= new KeyEventHandler(this.dgLabels_EditKeyUp);
        }

        /// <summary>
        /// Mouse up on the edit window
        /// </summary>
        private void dgLabels_EditMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A mouse selection in the editor can change whether Cut and Copy apply.
            this.UpdateEditMenu();
        }

        /// <summary>
        /// Key up on the edit window
        /// </summary>
        private void dgLabels_EditKeyUp(object sender, KeyEventArgs e)
        {
            this.UpdateEditMenu();
        }

        /// <summary>
        /// Form has been moved
        /// </summary>
        private void frmIOLabels_Move(object sender, System.EventArgs e)
        {
            // Stores the normal-state bounds after loading, the same way Resize does, so a move
            // alone is also kept.
            if (this.Disposing == true)
            {
                return;
            }

            // Save the window position
            if (this.m_loading == false && this.WindowState == FormWindowState.Normal)
            {
                this.AppMain.Project.IOLabelEditorWindow.Left = this.Left;
                this.AppMain.Project.IOLabelEditorWindow.Top = this.Top;
                this.AppMain.Project.IOLabelEditorWindow.Width = this.Width;
                this.AppMain.Project.IOLabelEditorWindow.Height = this.Height;
            }
        }

        /// <summary>
        /// Mouse down on the grid control
        /// </summary>
        private void dgLabels_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Before a cell is updated
        /// </summary>
        private void dgLabels_BeforeCellUpdate(object sender, Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventArgs e)
        {
            int                      index;
            string                   str = null;
            char                     character;
            char[]                   s = null;

            // Check if the label has been edited
            if (e.Cell.Column.Index == 1)
            {
                // Checks the whole committed Label text, which also covers text that reached the
                // cell without typing, such as a text paste. An empty label is accepted.
                str = e.Cell.Text;
                if (String.IsNullOrEmpty(str))
                {
                    return;
                }

                s = str.ToCharArray();

                for (index = 0; index < str.Length; index++)
                {
                    character = s[index];
                    // A digit first, or any character other than a letter, digit or '_', shows a
                    // message and cancels the update, so the cell keeps its old value.
                    if ((index == 0 && Char.IsDigit(character)) || (Utils.IsAlphaNumeric(character) == false && character != '_'))
                    {
                        ecCore.MsgBox(CCaptions.GetCaption(3083));
                        e.Cancel = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Before we activate a cell
        /// </summary>
        private void dgLabels_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
        {
            // IME input is allowed only in the Description column (2); the Index and Label columns
            // disable it.
            if (e.Cell.Column.Index == 2)
            {
                this.dgLabels.ImeMode = System.Windows.Forms.ImeMode.Inherit;
            }
            else
            {
                this.dgLabels.ImeMode = System.Windows.Forms.ImeMode.Disable;
            }
        }

        /// <summary>
        /// Before we enter the edit mode
        /// </summary>
        private void dgLabels_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            // Cancelling here keeps every cell read-only in monitor mode, while tasks run or for a
            // read-only project.
            if (this.EditAllowed() == false)
            {
                e.Cancel = true;
            }
        }

        #endregion User Events

        #region TreeView Events

        /// <summary>
        /// Node selected in the tree view
        /// </summary>
        private void treeIO_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Load the grid
            this.LoadGrid();
        }

        #endregion TreeView Events

        #endregion Events

	}
}
