/*
 * Builds and fills the Infragistics grids on the status form for remote in/out signals, robot
 * items, tasks, error history and installed IO. Each Init or Load method either extends an already
 * bound DataTable or creates a new one and binds it, then sets up band 0's columns by index. It
 * sets each column's width through Utils.ScaleX, a caption from CCaptions and no-edit activation,
 * and then the grid-wide selection, sizing and scrolling options. Band columns follow the table's
 * column order, so the columns must exist and be bound before Bands[0] is touched. LoadHistoryGrid
 * refills the existing m_historyDataTable from the ErrorHist.csv file under m_statusPath unless
 * m_loading is set. LoadInstalledIOGrid rebuilds its table from m_controller.IOConfiguration on
 * every call.
 */
namespace beldaTo
{
    #region Using directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;

    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinDock;
    using Infragistics.Win.UltraWinStatusBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;

    #endregion

    /// <summary>
    /// Summary description for frmViewStatus.
    /// </summary>
    partial class frmViewStatus : System.Windows.Forms.Form
    {
        #region Local functions

        /// <summary>
        /// Initializes the remote in or remote out grid.
        /// </summary>
        /// <param name="grid">The grid.</param>
        private void InitRemoteGrid(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            //Vvariable declarations
            UltraGridColumn hsGC;
            UltraGridBand hsGBL;
            Infragistics.Win.Appearance leftAglinedAppearence = null;
            Infragistics.Win.Appearance hsApp = null;
            DataColumn dc;
            Infragistics.Win.UltraWinGrid.ScrollBounds scrollBounds;
            DataTable te;
            te = null;
            dc = null;
            hsApp = null;
            leftAglinedAppearence = null;
            hsGBL = null;
            hsGC = null;

            //Create the appearances
            leftAglinedAppearence = new Infragistics.Win.Appearance();
            hsApp = new Infragistics.Win.Appearance();

            // Initialize the grid dispaly appearence
            beldaNor.Utils.InitGridAppearance(grid);
            // The grid must already be bound to a DataTable before this is called: another
            // DataSource type makes the cast throw, and a null DataSource leaves te null, so the
            // Columns.Add below fails.
            te = (System.Data.DataTable)grid.DataSource;

            // Add new spec. columns to the data table
            dc = new DataColumn("Signal", System.Type.GetType("System.String"));
            // DataColumnCollection rejects a duplicate column name, so calling this twice on the
            // same table throws on "Signal".
            te.Columns.Add(dc);
            dc = new DataColumn("Bit", System.Type.GetType("System.String"));
            te.Columns.Add(dc);

            // Set the appropriate alignments
            leftAglinedAppearence.TextHAlign = Infragistics.Win.HAlign.Left;
            leftAglinedAppearence.TextVAlign = Infragistics.Win.VAlign.Middle;

            hsApp.TextHAlign = Infragistics.Win.HAlign.Center;
            hsApp.TextVAlign = Infragistics.Win.VAlign.Middle;

            // Set the display row layout
            hsGBL = grid.DisplayLayout.Bands[0];
            // Band column 0 and 1 are the table's first two columns, which are Signal and Bit only
            // when the bound table had no columns of its own before they were appended.
            hsGC = hsGBL.Columns[0];
            hsGC.CellAppearance = leftAglinedAppearence;
            hsGC.Width = beldaNor.Utils.ScaleX(110);
            hsGC.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // The grid is told apart by reference, so dgRemoteIn gets captions 2116 and 2117, and
            // any other grid passed in gets 2118 and 2119 for the same two columns.
            if (grid == dgRemoteIn)
            {
                hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(2116);
            }
            else
            {
                hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(2118);
            }

            hsGC = hsGBL.Columns[1];
            hsGC.Width = beldaNor.Utils.ScaleX(80);
            hsGC.CellAppearance = leftAglinedAppearence;
            grid.DisplayLayout.ValueLists.Add("Bits");
            hsGC.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            if (grid == dgRemoteIn)
            {
                hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(2117);
            }
            else
            {
                hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(2119);
            }

            // Set the grid row and col select options
            hsGBL.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            hsGBL.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            hsGBL.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            // With cell, column and row selection all set to None above and a single scroll region
            // each way, the remote grids stay a plain read-only list that cannot be split or
            // highlighted.
            grid.DisplayLayout.MaxColScrollRegions = 1;
            grid.DisplayLayout.MaxRowScrollRegions = 1;

            // Set the vertical scroll bounds
            scrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            grid.DisplayLayout.ScrollBounds = scrollBounds;

            // Set the heading layout
            grid.DisplayLayout.Override.HeaderAppearance = hsApp;

            // Set the allow edit, allow row or col sizing/move settings
            grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            // Unlike the robot and task grids, which allow Free sizing, the remote grids forbid
            // sizing, moving and swapping columns, so the scaled widths above stay as set.
            grid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            grid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            grid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;

        }

        /// <summary>
        /// Initializes the robot grid.
        /// </summary>
        private void InitRobotGrid()
        {
            //Variable declarations
            UltraGridColumn hsGC;
            Infragistics.Win.Appearance leftAglinedAppearence = null;
            DataColumn dc;
            Infragistics.Win.Appearance rightAglinedAppearence = null;
            dc = null;
            UltraGridBand hsGBL = null;
            hsGC = null;
            leftAglinedAppearence = new Infragistics.Win.Appearance();
            rightAglinedAppearence = new Infragistics.Win.Appearance();

            beldaNor.Utils.InitGridAppearance(dgRobot);
            // Each call creates a fresh table and rebinds dgRobot to it, so any rows held by a
            // previous m_robotDataTable are no longer shown.
            m_robotDataTable = new DataTable("TableRobot");
            dc = new DataColumn("Item", System.Type.GetType("System.String"));
            m_robotDataTable.Columns.Add(dc);
            dc = new DataColumn("Value", System.Type.GetType("System.String"));
            m_robotDataTable.Columns.Add(dc);
            // Binding has to come before Bands[0] is read, because the band's columns are
            // generated from the Item and Value columns of the bound table.
            dgRobot.DataSource = m_robotDataTable;

            hsGBL = dgRobot.DisplayLayout.Bands[0];
            hsGC = hsGBL.Columns[0];
            // The variable named rightAglinedAppearence holds left alignment and is used for both
            // data columns, while leftAglinedAppearence holds centred alignment and is used only
            // for the headers.
            rightAglinedAppearence.TextHAlign = Infragistics.Win.HAlign.Left;
            rightAglinedAppearence.TextVAlign = Infragistics.Win.VAlign.Middle;

            leftAglinedAppearence.TextHAlign = Infragistics.Win.HAlign.Center;
            leftAglinedAppearence.TextVAlign = Infragistics.Win.VAlign.Middle;
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.Width = beldaNor.Utils.ScaleX(184);
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(3004);

            hsGC = hsGBL.Columns[1];
            hsGC.Width = beldaNor.Utils.ScaleX(320);
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(3005);

            dgRobot.DisplayLayout.Override.HeaderAppearance = leftAglinedAppearence;
            dgRobot.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            dgRobot.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            // Columns can be resized freely by the user here, but not moved or swapped, so Item
            // stays at index 0 and Value at index 1.
            dgRobot.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
            dgRobot.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            dgRobot.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            // Only a single whole row can be selected; column and cell selection are disabled.
            dgRobot.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            dgRobot.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgRobot.DisplayLayout.MaxColScrollRegions = 1;
            dgRobot.DisplayLayout.MaxRowScrollRegions = 1;
            dgRobot.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            Color rowForeColor;
            // The active row and the active cell get the same light yellow background with black
            // text, so the highlighted row looks uniform whichever cell holds focus.
            Color rowBackColor = Color.LightYellow;
            dgRobot.DisplayLayout.Override.ActiveRowAppearance.BackColor = rowBackColor;
            rowForeColor = Color.Black;
            dgRobot.DisplayLayout.Override.ActiveRowAppearance.ForeColor = rowForeColor;
            Color cellBackColor;
            cellBackColor = Color.LightYellow;
            dgRobot.DisplayLayout.Override.ActiveCellAppearance.BackColor = cellBackColor;
            Color cellForeColor;
            cellForeColor = Color.Black;
            dgRobot.DisplayLayout.Override.ActiveCellAppearance.ForeColor = cellForeColor;
            dgRobot.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
        }

        /// <summary>
        /// Initializes the task grid.
        /// </summary>
        private void InitTaskGrid()
        {
            //Varibale declarations
            UltraGridColumn hsGC;
            DataColumn dc;
            Infragistics.Win.Appearance leftAglinedAppearence = null;
            UltraGridBand hsGBL;
            int i;
            DataRow dr;
            dr = null;
            dc = null;
            hsGBL = null;
            hsGC = null;
            leftAglinedAppearence = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance rightAglinedAppearence = null;
            rightAglinedAppearence = new Infragistics.Win.Appearance();

            beldaNor.Utils.InitGridAppearance(dgTasks);
            // The task table has eight string columns, in the order that the band column indexes 0
            // to 7 below rely on.
            m_taskDataTable = new DataTable("TableTasks");
            dc = new DataColumn("Task", System.Type.GetType("System.String"));
            m_taskDataTable.Columns.Add(dc);
            dc = new DataColumn("Name", System.Type.GetType("System.String"));
            m_taskDataTable.Columns.Add(dc);
            dc = new DataColumn("Status", System.Type.GetType("System.String"));
            m_taskDataTable.Columns.Add(dc);
            dc = new DataColumn("Type", System.Type.GetType("System.String"));
            m_taskDataTable.Columns.Add(dc);
            dc = new DataColumn("Line", System.Type.GetType("System.String"));
            m_taskDataTable.Columns.Add(dc);
            dc = new DataColumn("Function", System.Type.GetType("System.String"));
            m_taskDataTable.Columns.Add(dc);
            dc = new DataColumn("Program", System.Type.GetType("System.String"));
            m_taskDataTable.Columns.Add(dc);
            dc = new DataColumn("Start", System.Type.GetType("System.String"));
            m_taskDataTable.Columns.Add(dc);
            // Twenty rows are pre-created so that the grid always shows a fixed set of task slots,
            // with every column except Task left as DBNull.
            i = 1;
            while (i <= 20)
            {
                dr = m_taskDataTable.NewRow();
                if (i <= 16)
                {
                    // The int is stored into a String column, so the table converts it: for i = 5
                    // the cell holds "5".
                    dr["Task"] = i;
                }
                else
                {
                    // Rows 17 to 20 are labelled from 1 upward, so for i = 18 the cell holds "Trap
                    // 2", and the last row holds "Trap 4".
                    dr["Task"] = string.Concat("Trap ", (i - 16));
                }
                m_taskDataTable.Rows.Add(dr);
                i++;
            }

            // Binding comes after the twenty rows are added and before Bands[0] is read, so the
            // band columns exist for the setup that follows.
            dgTasks.DataSource = m_taskDataTable;
            hsGBL = dgTasks.DisplayLayout.Bands[0];

            // Set the column width and caption
            hsGC = hsGBL.Columns[0];
            // The variable named rightAglinedAppearence holds centred alignment and is used for
            // every column except Name (index 1), which gets the left-aligned appearance.
            rightAglinedAppearence.TextHAlign = Infragistics.Win.HAlign.Center;
            rightAglinedAppearence.TextVAlign = Infragistics.Win.VAlign.Middle;

            leftAglinedAppearence.TextHAlign = Infragistics.Win.HAlign.Left;
            leftAglinedAppearence.TextVAlign = Infragistics.Win.VAlign.Middle;
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.Width = beldaNor.Utils.ScaleX(50);
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(1613);

            hsGC = hsGBL.Columns[1];
            hsGC.Width = beldaNor.Utils.ScaleX(160);
            hsGC.CellAppearance = leftAglinedAppearence;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(1614);

            hsGC = hsGBL.Columns[2];
            hsGC.Width = beldaNor.Utils.ScaleX(80);
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(1615);

            hsGC = hsGBL.Columns[3];
            hsGC.Width = beldaNor.Utils.ScaleX(80);
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(3231);

            hsGC = hsGBL.Columns[4];
            hsGC.Width = beldaNor.Utils.ScaleX(80);
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(1604);

            hsGC = hsGBL.Columns[5];
            hsGC.Width = beldaNor.Utils.ScaleX(80);
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(2872);

            hsGC = hsGBL.Columns[6];
            hsGC.Width = beldaNor.Utils.ScaleX(80);
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(2873);

            hsGC = hsGBL.Columns[7];
            hsGC.Width = beldaNor.Utils.ScaleX(120);
            hsGC.CellAppearance = rightAglinedAppearence;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(1616);
            // Headers reuse the same centred appearance object as the data cells.
            dgTasks.DisplayLayout.Override.HeaderAppearance = rightAglinedAppearence;

            // Set the grid row and col select options
            dgTasks.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            dgTasks.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            dgTasks.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
            dgTasks.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            dgTasks.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgTasks.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            dgTasks.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgTasks.DisplayLayout.MaxColScrollRegions = 1;
            dgTasks.DisplayLayout.MaxRowScrollRegions = 1;
            // Rows keep a fixed height, and, as in the robot grid, only whole single rows are
            // selectable while columns may be resized but not moved or swapped.
            dgTasks.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;

            Color rowForeColor;
            // Active row and active cell use the same light yellow background with black text as
            // dgRobot.
            Color rowBackColor = Color.LightYellow;
            dgTasks.DisplayLayout.Override.ActiveRowAppearance.BackColor = rowBackColor;
            rowForeColor = Color.Black;
            dgTasks.DisplayLayout.Override.ActiveRowAppearance.ForeColor = rowForeColor;
            Color cellBackColor;
            cellBackColor = Color.LightYellow;
            dgTasks.DisplayLayout.Override.ActiveCellAppearance.BackColor = cellBackColor;
            Color cellForeColor;
            cellForeColor = Color.Black;
            dgTasks.DisplayLayout.Override.ActiveCellAppearance.ForeColor = cellForeColor;

            // Clearing the active row right after setup keeps any of the twenty rows from showing
            // the active highlight.
            dgTasks.ActiveRow = null;
        }

        /// <summary>
        /// Loads the history grid.
        /// </summary>
        private void LoadHistoryGrid()
        {
            //Variable declarations
            frmSystemHistory.SErrHist thisError;
            DataRow dr;
            int i;
            string strMess;
            string capError;
            string capFatal;
            string capInfo;
            DateTime firstDateTime = default(DateTime);
            DateTime lastDateTime = default(DateTime);

            // If the controller is still loading, exit sub
            if (m_loading)
            {
                // While the controller is loading, nothing is read and the grid keeps whatever
                // rows it already had.
                return;
            }

            // Get type message captions   
            capError = beldaNor.CCaptions.GetCaption(2861);
            // The three type captions are looked up once per call instead of once per record
            // inside the loop.
            capFatal = beldaNor.CCaptions.GetCaption(2862);
            capInfo = beldaNor.CCaptions.GetCaption(2906);

            // Update the history record
            string filename = m_statusPath + "\\ErrorHist.csv";

            // The reader receives m_historyArray by ref, so the records used below are whatever
            // the read left in that field, possibly null.
            frmSystemHistory.ReadHistoryFile(filename, ref m_historyArray, ref firstDateTime, ref lastDateTime);

            // Show updated info from m_dataTable
            dgHistory.BeginUpdate();

            // Load the grid
            m_historyDataTable.Clear();
            // The table was cleared just above, so a null array leaves the history grid empty
            // rather than showing stale rows; the BeginUpdate and EndUpdate around this block hold
            // off grid repainting while the table is rebuilt.
            if (m_historyArray != null)
            {
                // The array is walked from its last element down to index 0, so the last record in
                // the array becomes the first row of the grid.
                i = m_historyArray.Length - 1;
                while (i >= 0)
                {
                    thisError = m_historyArray[i];
                    if (thisError == null)
                    {
                        // The index must be decremented before continue, otherwise a null entry
                        // would be visited forever.
                        i--;
                        continue;
                    }

                    strMess = beldaNor.CErrorMessages.GetErrorMessage(m_historyArray[i].errorNumber);

                    // Add the history info
                    dr = m_historyDataTable.NewRow();
                    // In these custom formats "/" and ":" are the culture's date and time
                    // separators, and fff adds milliseconds, so a time can read "14:03:07:125".
                    dr["Date"] = m_historyArray[i].dateTime.ToString("yyyy/MM/dd");
                    dr["Time"] = m_historyArray[i].dateTime.ToString("HH:mm:ss:fff");
                    dr["Number"] = m_historyArray[i].errorNumber;
                    // The type follows the error number: below 500 is fatal, 500 to 999 is info,
                    // 1000 and above is error, so 750 maps to capInfo and 1200 to capError.
                    if (m_historyArray[i].errorNumber < 500)
                    {
                        dr["Type"] = capFatal;
                    }
                    else if (m_historyArray[i].errorNumber < 1000)
                    {
                        dr["Type"] = capInfo;
                    }
                    else
                    {
                        dr["Type"] = capError;

                    }
                    dr["Message"] = strMess;
                    dr["Function"] = m_historyArray[i].funcName;
                    // A zero line number and a robot or axis that is not positive leave those
                    // cells as DBNull, so the grid shows them blank instead of 0.
                    if (m_historyArray[i].lineNumber != 0)
                    {
                        dr["Line"] = m_historyArray[i].lineNumber;
                    }
                    if (m_historyArray[i].robot > 0)
                    {
                        dr["Robot"] = m_historyArray[i].robot;
                    }
                    if (m_historyArray[i].axis > 0)
                    {
                        dr["Axis"] = m_historyArray[i].axis;
                    }
                    // Task is written for every record, even when it is 0.
                    dr["Task"] = m_historyArray[i].task;
                    dr["Code1"] = m_historyArray[i].code1.ToString();
                    dr["Code2"] = m_historyArray[i].code2.ToString();
                    m_historyDataTable.Rows.Add(dr);
                    i = i - 1;
                }
            }

            // EndUpdate pairs with the BeginUpdate before the table was cleared, and only after it
            // does the grid repaint with the rebuilt rows.
            dgHistory.EndUpdate();
        }

        /// <summary>
        /// Loads the installed IO grid.
        /// </summary>
        private void LoadInstalledIOGrid()
        {
            UltraGridColumn hsGC;
            DataRow dr;
            DataTable hsTe;
            int i;
            DataColumn dc;
            Infragistics.Win.Appearance leftAlignedAppearance;
            UltraGridBand hsGLB;
            string capInstalled;
            string capNotInstalled;
            leftAlignedAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance rightAlignedAppearance;
            int boardNumber;
            string fbusInstalled;
            string extInstalled;
            string stdInstalled;
            rightAlignedAppearance = new Infragistics.Win.Appearance();
            capInstalled = null;
            capNotInstalled = null;
            hsTe = null;
            dc = null;
            dr = null;
            hsGLB = null;
            hsGC = null;

            // The IO table is built anew on every call, so the grid always reflects the current
            // IOConfiguration.
            beldaNor.Utils.InitGridAppearance(dgInstalledIO);

            // Load the captions for yes/no based on virtual mode             
            if (m_controller.VirtualIO)
            {
                // Only the installed caption depends on VirtualIO (2905 when set, 2941 otherwise);
                // the not-installed caption 2942 is the same in both modes.
                capInstalled = beldaNor.CCaptions.GetCaption(2905);
            }
            else
            {
                capInstalled = beldaNor.CCaptions.GetCaption(2941);
            }
            capNotInstalled = beldaNor.CCaptions.GetCaption(2942);

            // Rows are added in a fixed order: one standard row, then one row per extendedInputs
            // entry, then one fieldbus row, so three extended entries give five rows.
            hsTe = new DataTable("TableIO");
            dc = new DataColumn("Type", System.Type.GetType("System.String"));
            hsTe.Columns.Add(dc);
            dc = new DataColumn("Installed", System.Type.GetType("System.String"));
            hsTe.Columns.Add(dc);
            dc = new DataColumn("Inputs", System.Type.GetType("System.String"));
            hsTe.Columns.Add(dc);
            dc = new DataColumn("Outputs", System.Type.GetType("System.String"));
            hsTe.Columns.Add(dc);

            // Add standard IO to table
            dr = hsTe.NewRow();
            // The standard row shows its input and output ranges even when not installed, unlike
            // the extended and fieldbus rows, which blank them.
            dr["Type"] = beldaNor.CCaptions.GetCaption(1582);
            if (m_controller.IOConfiguration.standardInputs.installed)
            {
                stdInstalled = capInstalled;
            }
            else
            {
                stdInstalled = capNotInstalled;
            }
            dr["Installed"] = stdInstalled;
            // Ranges are written as "first - last", so firstBit 1 and lastBit 32 give "1 - 32".
            dr["Inputs"] = string.Format("{0} - {1}", m_controller.IOConfiguration.standardInputs.firstBit, m_controller.IOConfiguration.standardInputs.lastBit);
            dr["Outputs"] = string.Format("{0} - {1}", m_controller.IOConfiguration.standardOutputs.firstBit, m_controller.IOConfiguration.standardOutputs.lastBit);
            hsTe.Rows.Add(dr);

            // Add optional IO to table
            boardNumber = 1;
            // Board numbers shown to the user start at 1 while the array index i starts at 0.
            i = 0;
            // The same index i reads extendedOutputs, so extendedOutputs must have at least as
            // many entries as extendedInputs.
            while (i < m_controller.IOConfiguration.extendedInputs.GetLength(0))
            {
                dr = hsTe.NewRow();
                // Caption 1583 is used as a format string whose {0} receives the board number.
                dr["Type"] = string.Format(beldaNor.CCaptions.GetCaption(1583), boardNumber);
                if (m_controller.IOConfiguration.extendedInputs[i].installed)
                {
                    extInstalled = capInstalled;
                }
                else
                {
                    extInstalled = capNotInstalled;
                }
                dr["Installed"] = extInstalled;
                // Both the Installed text and whether the ranges appear depend only on the input
                // entry's flag; the output entry's own flag is not read.
                if (m_controller.IOConfiguration.extendedInputs[i].installed)
                {
                    dr["Inputs"] = string.Format("{0} - {1}", m_controller.IOConfiguration.extendedInputs[i].firstBit, m_controller.IOConfiguration.extendedInputs[i].lastBit);
                    dr["Outputs"] = string.Format("{0} - {1}", m_controller.IOConfiguration.extendedOutputs[i].firstBit, m_controller.IOConfiguration.extendedOutputs[i].lastBit);
                }
                else
                {
                    dr["Inputs"] = "";
                    dr["Outputs"] = "";
                }
                hsTe.Rows.Add(dr);
                boardNumber = boardNumber + 1;
                i++;
            }

            // Add fieldbus IO to table
            dr = hsTe.NewRow();
            // The fieldbus row follows the extended rows and, like them, is marked installed and
            // shows ranges only when fbusInputs.installed is set.
            dr["Type"] = beldaNor.CCaptions.GetCaption(1584);
            if (m_controller.IOConfiguration.fbusInputs.installed)
            {
                fbusInstalled = capInstalled;
            }
            else
            {
                fbusInstalled = capNotInstalled;
            }
            dr["Installed"] = fbusInstalled;
            if (m_controller.IOConfiguration.fbusInputs.installed)
            {
                dr["Inputs"] = string.Format("{0} - {1}", m_controller.IOConfiguration.fbusInputs.firstBit, m_controller.IOConfiguration.fbusInputs.lastBit);
                dr["Outputs"] = string.Format("{0} - {1}", m_controller.IOConfiguration.fbusOutputs.firstBit, m_controller.IOConfiguration.fbusOutputs.lastBit);
            }
            else
            {
                dr["Inputs"] = "";
                dr["Outputs"] = "";
            }
            hsTe.Rows.Add(dr);
            // Binding comes after all rows are added and before Bands[0] is read, so the four band
            // columns exist for the setup below.
            dgInstalledIO.DataSource = hsTe;

            // Set the headings
            hsGLB = dgInstalledIO.DisplayLayout.Bands[0];
            // The variable named leftAlignedAppearance holds centred alignment and is used for
            // columns 1 to 3 and the headers; rightAlignedAppearance holds left alignment and is
            // used only for the Type column.
            leftAlignedAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            leftAlignedAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            rightAlignedAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            rightAlignedAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            hsGC = hsGLB.Columns[0];
            hsGC.CellAppearance = rightAlignedAppearance;
            // Column widths depend on ecCore.LangID: 1 and 2 get their own widths for some
            // columns, and any other value uses the default set.
            switch (ecCore.LangID)
            {
                case 2:
                    hsGC.Width = beldaNor.Utils.ScaleX(120);
                    break;
                default:
                    hsGC.Width = beldaNor.Utils.ScaleX(110);
                    break;
            }
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(391);

            hsGC = hsGLB.Columns[1];
            switch (ecCore.LangID)
            {
                case 2:
                    hsGC.Width = beldaNor.Utils.ScaleX(58);
                    break;
                default:
                    hsGC.Width = beldaNor.Utils.ScaleX(55);
                    break;
            }
            hsGC.CellAppearance = leftAlignedAppearance;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(392);

            hsGC = hsGLB.Columns[2];
            switch (ecCore.LangID)
            {
                case 1:
                    hsGC.Width = beldaNor.Utils.ScaleX(60);
                    break;
                case 2:
                    hsGC.Width = beldaNor.Utils.ScaleX(58);
                    break;
                default:
                    hsGC.Width = beldaNor.Utils.ScaleX(55);
                    break;
            }
            hsGC.CellAppearance = leftAlignedAppearance;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(1463);

            hsGC = hsGLB.Columns[3];
            switch (ecCore.LangID)
            {
                case 1:
                    hsGC.Width = beldaNor.Utils.ScaleX(60);
                    break;
                case 2:
                    hsGC.Width = beldaNor.Utils.ScaleX(62);
                    break;
                default:
                    hsGC.Width = beldaNor.Utils.ScaleX(55);
                    break;
            }
            hsGC.CellAppearance = leftAlignedAppearance;
            hsGC.CellActivation = Activation.NoEdit;
            hsGC.Header.Caption = beldaNor.CCaptions.GetCaption(1464);

            // Set the grid styles
            dgInstalledIO.DisplayLayout.Override.HeaderAppearance = leftAlignedAppearance;
            dgInstalledIO.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;

            // Set the scroll regions and scrollbars
            dgInstalledIO.DisplayLayout.MaxColScrollRegions = 1;
            dgInstalledIO.DisplayLayout.MaxRowScrollRegions = 1;
            dgInstalledIO.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Default;

            // Set the allow edit, allow row or col sizing/move settings
            dgInstalledIO.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            dgInstalledIO.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            dgInstalledIO.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;

            // Set the grid row and col select options
            dgInstalledIO.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgInstalledIO.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            dgInstalledIO.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            // The grid width follows the column widths for each LangID: the default columns sum to
            // 110+55+55+55 = 275 for a grid of 277, LangID 1 sums to 285 for 287, and LangID 2
            // sums to 298 for 299.
            switch (ecCore.LangID)
            {
                case 1:
                    dgInstalledIO.Width = beldaNor.Utils.ScaleX(287);
                    break;
                case 2:
                    dgInstalledIO.Width = beldaNor.Utils.ScaleX(299);
                    break;
                default:
                    dgInstalledIO.Width = beldaNor.Utils.ScaleX(277);
                    break;
            }
            // Height is set last, once the table is bound and the width is fixed, from the grid
            // itself and the m_loading flag.
            dgInstalledIO.Height = beldaNor.Utils.CalcGridHeight(dgInstalledIO, m_loading);
        }

        #endregion
    }
}
