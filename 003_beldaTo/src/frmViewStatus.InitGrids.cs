/*
 * Sets up the data-bound grids of a status viewer form and holds the small helpers that fill them.
 * Each Init method builds a DataTable with named columns, binds it to an UltraGrid, then styles
 * Bands[0] columns by position, so every column index relies on the order of the Columns.Add
 * calls. The Add*Row helpers append rows to the tables those Init methods create, so the matching
 * Init has to run before any rows are added. GetStatusFolder is a static helper that lets the user
 * pick a folder holding CurrentStatus.txt and returns its path and last folder name.
 */
namespace beldaTo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using beldaNor;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    
    internal partial class frmViewStatus : Form
    {
        /// <summary>
        /// Reads and writes the text box directly, so no separate field keeps the name apart from
        /// what is displayed.
        /// </summary>
        public string StatusName
        {
            get { return txtStatusFolder.Text; }
            set { txtStatusFolder.Text = value; }
        }
        /// <summary>
        /// Backed by m_statusPath; nothing here checks or changes the value on the way in or out.
        /// </summary>
        public string StatusPath
        {
            get { return m_statusPath; }
            set { m_statusPath = value; }
        }

        /// <summary>
        /// Opens a folder browser at ecCore.AppStatusPath and returns true only when the chosen
        /// folder contains CurrentStatus.txt. On cancel neither ref argument is touched. On OK,
        /// path is overwritten with the selection even when validation then fails and false is
        /// returned, while name is written only on success.
        /// </summary>
        public static bool GetStatusFolder(string prompt, ref string path, ref string name)
        {
            FolderBrowserDialog dlg = null;
            bool ret;

            dlg = new FolderBrowserDialog();

            dlg.SelectedPath = ecCore.AppStatusPath;
            dlg.Description = prompt;
            dlg.ShowNewFolderButton = false;

            DialogResult result = dlg.ShowDialog();

            if(result == DialogResult.OK)
            {
                path = dlg.SelectedPath;

                // The folder is accepted only if this file sits directly inside it; otherwise the
                // user sees caption 2973 and the method returns false.
                if(!ecCore.FileExists(path + "\\CurrentStatus.txt"))
                {
                    ecCore.MsgBox(CCaptions.GetCaption(2973));
                    ret = false;
                }
                else
                {
                    // The name is the last backslash-separated segment, for example
                    // "D:\\Status\\Run5" splits into "D:", "Status", "Run5" and gives "Run5".
                    char[] delimiters = new char[]{'\\'};
                    string[] parts = path.Split(delimiters);

                    name = parts[parts.GetLength(0) - 1];

                    ret = true;
                }
            }
            else
            {
                ret = false;
            }

            return ret;
        }        
        
        /// <summary>
        /// Appends one Item/Value pair to m_generalDataTable; because dgGeneral is bound to that
        /// table, the row shows up in the grid without further calls. InitGeneralGrid must have
        /// created the table first.
        /// </summary>
        private void AddGeneralGridRow(string item, string value)
        {
            DataRow row = null;
            
            row = m_generalDataTable.NewRow();
            
            row["Item"] = item;
            row["Value"] = value;
    
            m_generalDataTable.Rows.Add(row);
        }
        /// <summary>
        /// Adds one IO row per index from firstIndex to lastIndex inclusive and styles the grid row
        /// bound to it. The grid row is found as (i - firstIndex) + topIndex, so it is the row just
        /// added only when topIndex equals the table's row count before the call; for example
        /// topIndex 16, firstIndex 0 and lastIndex 15 put indices 0 to 15 into grid rows 16 to 31.
        /// </summary>
        private void AddIOGridRows(int topIndex, int firstIndex, int lastIndex, int ioGroup)
        {
            bool changed = false;
            int i;
            DataRow row = null;
            UltraGridRow gridRow = null;
            Color newColor;
            Color oldColor;
            int rowIndex;
            string label = null;
            string desc = null;

            label = null;
            desc = null;

            for(i = firstIndex; i <= lastIndex; i++)
            {
                row = m_ioDataTable.NewRow();
                
                row["Index"] = i;
                row["Value"] = -1;     // start as -1 in order to force a change

                m_ioDataTable.Rows.Add(row);

                // The data row is added before this lookup so that the grid row at rowIndex
                // already exists when it is read.
                rowIndex = (i - firstIndex) + topIndex;
                gridRow = dgIO.Rows[rowIndex];

                // Without a project, Label and Description stay empty and the label cell keeps
                // whatever fore color it had.
                if(m_project != null)
                {
                    // Fills label, desc and changed through ref parameters for this IO group and
                    // index.
                    CIOLabelEditor.GetIOLabel(

                        m_controller, 
                        m_project, 
                        ioGroup, 
                        i, 
                        ref label,
                        ref desc,
                        ref changed);

                    row["Label"] = label;
                    row["Description"] = desc;

                    // Cells[2] is the Label column from InitIOStatusGrid's column order; both
                    // branches set a color so each row shows blue or black by its own changed
                    // flag.
                    if(changed)
                    {
                        newColor = Color.Blue;
                        gridRow.Cells[2].Appearance.ForeColor = newColor;
                    }
                    else
                    {
                        oldColor = Color.Black;
                        gridRow.Cells[2].Appearance.ForeColor = oldColor;
                    }
                }
            }
        }
        /// <summary>
        /// Same pattern as AddGeneralGridRow, for m_robotDataTable, which needs Item and Value
        /// columns.
        /// </summary>
        private void AddRobotGridRow(string item, string value)
        {
            DataRow row = null;
            
            row = m_robotDataTable.NewRow();
            
            row["Item"] = item;
            row["Value"] = value;
    
            m_robotDataTable.Rows.Add(row);
        }
        /// <summary>
        /// Reads an integer setting with a default of 0 and maps only the value 1 to the on
        /// caption; 0, a missing key (default 0) or any other value, such as 2, gives the off
        /// caption.
        /// </summary>
        private string GetOnOffSetting(CWBCommon wb, string key, int onCaptionID, int offCaptionID)
        {
            string ret;
            int value;

            value = wb.EnvGetValue(key, 0);

            if(value == 1)
                ret = CCaptions.GetCaption(onCaptionID);
            else
                ret = CCaptions.GetCaption(offCaptionID);

            return ret;
        }
        /// <summary>
        /// Builds a two-column read-only Item/Value table for dgGeneral with centred headers,
        /// left-aligned cells and single-row selection; the active row and cell are shown light
        /// yellow with black text.
        /// </summary>
        private void InitGeneralGrid()
        {
            UltraGridColumn col;
            Infragistics.Win.Appearance app = null;
            System.Data.DataColumn tcol = null;
            Infragistics.Win.Appearance headerAppearance = null;

            headerAppearance = null;
            app = null;
            tcol = null;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = null;
            col = null;

            app = new Infragistics.Win.Appearance();
            headerAppearance = new Infragistics.Win.Appearance();

            // The shared base look is applied first, so the settings below take precedence over
            // it.
            Utils.InitGridAppearance(dgGeneral);

            m_generalDataTable = new DataTable("TableGeneral");
            tcol = new System.Data.DataColumn("Item", typeof(string));

            m_generalDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Value", typeof(string));

            m_generalDataTable.Columns.Add(tcol);
            // Bands[0] and its columns come from the bound table, so this binding must come before
            // the column setup, and Columns[0] and [1] are Item and Value in the order they were
            // added.
            dgGeneral.DataSource = m_generalDataTable;
            band = dgGeneral.DisplayLayout.Bands[0];

            col = band.Columns[0];
            headerAppearance.TextHAlign = HAlign.Center;
            headerAppearance.TextVAlign = VAlign.Middle;
            app.TextHAlign = HAlign.Left;
            app.TextVAlign = VAlign.Middle;
            // The same Appearance object is given to both columns, so changing it later changes
            // both.
            col.CellAppearance = app;
            // Widths are design values passed through Utils.ScaleX: 184 for Item and 320 for
            // Value.
            col.Width = Utils.ScaleX(184);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(3004);

            col = band.Columns[1];
            col.Width = Utils.ScaleX(320);
            col.CellAppearance = app;
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(3005);

            dgGeneral.DisplayLayout.Override.HeaderAppearance = headerAppearance;
            dgGeneral.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            dgGeneral.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            dgGeneral.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
            dgGeneral.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            dgGeneral.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            dgGeneral.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
            dgGeneral.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            dgGeneral.DisplayLayout.MaxColScrollRegions = 1;
            dgGeneral.DisplayLayout.MaxRowScrollRegions = 1;
            dgGeneral.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            
            Color color;

            color = Color.LightYellow;
            dgGeneral.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;
            color = Color.Black;
            dgGeneral.DisplayLayout.Override.ActiveRowAppearance.ForeColor = color;

            color = Color.LightYellow;
            dgGeneral.DisplayLayout.Override.ActiveCellAppearance.BackColor = color;
            color = Color.Black;
            dgGeneral.DisplayLayout.Override.ActiveCellAppearance.ForeColor = color;
        }
        /// <summary>
        /// Builds the twelve-column history table and binds it to dgHistory; every column is
        /// read-only and captions come from CCaptions by number.
        /// </summary>
        private void InitHistoryGrid()
        {
            Infragistics.Win.UltraWinGrid.UltraGridColumn col;
            System.Data.DataColumn tcol = null;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = null;

            col = null;

            Utils.InitGridAppearance(dgHistory);

            m_historyDataTable = new DataTable("TableHistory");
            tcol = new System.Data.DataColumn("Date", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Time", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Type", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            // Number is the only non-string column, so it is the only one that sorts by numeric
            // value rather than by text.
            tcol = new System.Data.DataColumn("Number", typeof(int));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Message", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Function", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Line", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Robot", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Axis", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Task", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Code1", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Code2", typeof(string));

            m_historyDataTable.Columns.Add(tcol);

            dgHistory.DataSource = m_historyDataTable;
            band = dgHistory.DisplayLayout.Bands[0];

            col = band.Columns[0];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(70);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2863);          // Date
            // Date and Time are strings, so a descending sort on them follows text order, not a
            // parsed date or time.
            col.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

            col = band.Columns[1];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(90);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2864);      // Time
            col.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;

            col = band.Columns[2];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;

            // The Type column's design width depends on the current language: 60 for Italian, 70
            // for French and 50 for any other, before scaling.
            if(ecCore.LangID == (int)LangCode.Italian)
                col.Width = Utils.ScaleX(60);
            else if(ecCore.LangID == (int)LangCode.French)
                col.Width = Utils.ScaleX(70);
            else
                col.Width = Utils.ScaleX(50);

            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2865);      // Type

            col = band.Columns[3];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(50);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2866);          // Number 

            col = band.Columns[4];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(400);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2867);          // Message 

            col = band.Columns[5];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            col.CellAppearance.TextVAlign =Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(100);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption =  CCaptions.GetCaption(2868);         // Function

            col = band.Columns[6];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(50);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2869);          // Line

            col = band.Columns[7];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(50);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2870);          // Robot

            col = band.Columns[8];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(50);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2871);          // Axis

            col = band.Columns[9];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(50);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2897);          // Task

            col = band.Columns[10];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(50);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2898);      // Code1

            col = band.Columns[11];
            col.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            col.CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            col.Width = Utils.ScaleX(50);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(2899);      // Code2
    
            // Header alignment is set on the existing header appearance here, not by assigning a
            // new Appearance object as the other grids do.
            dgHistory.DisplayLayout.Override.HeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            dgHistory.DisplayLayout.Override.HeaderAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            dgHistory.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            dgHistory.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            dgHistory.DisplayLayout.MaxColScrollRegions = 1;
            // Up to two row scroll regions are allowed, so the row area can be split into two
            // independently scrolling parts.
            dgHistory.DisplayLayout.MaxRowScrollRegions = 2;
            dgHistory.DisplayLayout.Scrollbars = Scrollbars.Both;
            // Rows cannot be deleted through the grid.
            dgHistory.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
        }
        /// <summary>
        /// Builds the IO table with columns Index, Status, Label, Value and Description, in that
        /// order, and binds it to dgIO. AddIOGridRows depends on this order, since it colors
        /// Cells[2] as the label cell. Value is hidden, and no cell can be edited or selected.
        /// </summary>
        private void InitIOStatusGrid()
        {
            Infragistics.Win.UltraWinGrid.UltraGridColumn col;
            System.Data.DataColumn tcol = null;
            Infragistics.Win.UltraWinGrid.UltraGridBand band = null;
            Infragistics.Win.Appearance headerApp = null;
            Infragistics.Win.Appearance labelApp = null;
            Infragistics.Win.Appearance stateApp = null;

            headerApp = null;
            labelApp = null;
            stateApp = null;
            tcol = null;
            band = null;
            col = null;

            Utils.InitGridAppearance(dgIO);

            headerApp = new Infragistics.Win.Appearance();
            labelApp = new Infragistics.Win.Appearance();
            stateApp = new Infragistics.Win.Appearance();

            m_ioDataTable = new DataTable("IO");
            
            tcol = new System.Data.DataColumn("Index", typeof(int));

            m_ioDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Status", typeof(string));

            m_ioDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Label", typeof(string));

            m_ioDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Value", typeof(int));

            m_ioDataTable.Columns.Add(tcol);

            tcol = new System.Data.DataColumn("Description", typeof(string));

            m_ioDataTable.Columns.Add(tcol);

            dgIO.DataSource = m_ioDataTable;
            // With AutoFitColumns on, the widths set below are resized so the columns fill the
            // grid's width.
            dgIO.DisplayLayout.AutoFitColumns = true;

            band = dgIO.DisplayLayout.Bands[0];

            band.Override.AllowColSizing = AllowColSizing.Free;

            col = band.Columns[0];
            
            headerApp.TextHAlign = HAlign.Center;
            headerApp.TextVAlign = VAlign.Middle;
            // headerApp serves both as the Index cell appearance and, below, as the grid's header
            // appearance, so a change to it affects both.
            col.CellAppearance = headerApp;
            col.Width = Utils.ScaleX(40);
            col.CellActivation  = Activation.NoEdit;

            dgIO.DisplayLayout.Override.HeaderAppearance = headerApp;
            dgIO.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            dgIO.DisplayLayout.MaxColScrollRegions = 1;
            dgIO.DisplayLayout.MaxRowScrollRegions = 2;
            dgIO.DisplayLayout.Scrollbars = Scrollbars.Vertical;

            labelApp.TextHAlign = HAlign.Left;
            labelApp.TextVAlign = VAlign.Middle;
            // The Status column keeps text right-aligned and any image centred within the cell.
            stateApp.TextHAlign = HAlign.Right;
            stateApp.TextVAlign = VAlign.Middle;
            stateApp.ImageHAlign = HAlign.Center;
            stateApp.ImageVAlign = VAlign.Middle;

            col = band.Columns[1];
            col.CellAppearance = stateApp;
            col.Width = Utils.ScaleX(40);
            col.CellActivation  = Activation.NoEdit;
            
            col = band.Columns[2];
            col.CellAppearance = labelApp;
            col.Width = Utils.ScaleX(100);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(610);

            // Value stays in the table but is hidden; AddIOGridRows writes -1 into it for each new
            // row.
            col = band.Columns[3];
            col.Hidden = true;

            col = band.Columns[4];
            col.CellAppearance = labelApp;
            col.Width = Utils.ScaleX(200);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(912);

            // Column, row and cell selection are all turned off.
            dgIO.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            dgIO.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            dgIO.DisplayLayout.Override.SelectTypeCell = SelectType.None;

            Color color;

            // The active row copies the normal row colors, so it looks the same as other rows; the
            // colors are copied once here, and later changes to RowAppearance are not followed.
            color = dgIO.DisplayLayout.Override.RowAppearance.BackColor;
            dgIO.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;

            color = dgIO.DisplayLayout.Override.RowAppearance.ForeColor;
            dgIO.DisplayLayout.Override.ActiveRowAppearance.ForeColor = color;
        }
        /// <summary>
        /// Builds a fresh seven-column table for whichever grid is passed in and binds it, so each
        /// grid gets its own table, reachable only through grid.DataSource. Part, Months Remaining
        /// and Consumption are visible; Installation Date, Part Type, Consumption Value and Health
        /// Status are hidden but stay in each row.
        /// </summary>
        private void InitMaintGrid(UltraGrid grid)
        {
            UltraGridColumn col;
            Infragistics.Win.Appearance headerApp = null;
            Infragistics.Win.Appearance cellApp = null;
            UltraGridBand band = null;
            System.Data.DataTable dt;
            System.Data.DataColumn dataColumn;
            frmViewStatus.CDrawFilter1 filter;

            dt = null;
            dataColumn = null;
            headerApp = null;
            cellApp = null;
            band = null;
            col = null;
            filter = null;

            headerApp = new Infragistics.Win.Appearance();
            cellApp = new Infragistics.Win.Appearance();

            Utils.InitGridAppearance(grid);

            headerApp.TextHAlign = HAlign.Center;
            headerApp.TextVAlign = VAlign.Middle;

            cellApp.TextHAlign = HAlign.Left;
            cellApp.TextVAlign = VAlign.Middle;

            dt = new DataTable("TableAlarms");

            // Part Name
            dataColumn = new DataColumn("Part", typeof(string));
            dt.Columns.Add(dataColumn);

            // Part Installation Date
            dataColumn = new DataColumn("Installation Date", typeof(string));
            dt.Columns.Add(dataColumn);

            // Months remaining
            dataColumn = new DataColumn("Months Remaining", typeof(string));
            dt.Columns.Add(dataColumn);

            // Consumption
            dataColumn = new DataColumn("Consumption", typeof(string));
            dt.Columns.Add(dataColumn);

            // Part type
            dataColumn = new DataColumn("Part Type", typeof(int));
            dt.Columns.Add(dataColumn);

            // Consumption value, important if formatting changes
            dataColumn = new DataColumn("Consumption Value", typeof(float));
            dt.Columns.Add(dataColumn);

            // Health status
            dataColumn = new DataColumn("Health Status", typeof(int));
            dt.Columns.Add(dataColumn);

            // Binding before reading Bands[0] is required, because the band's columns are created
            // from this table in the order added above.
            grid.DataSource = dt;

            band = grid.DisplayLayout.Bands[0];

            // Two header lines let the longer captions wrap instead of being cut off.
            band.ColHeaderLines = 2;

            col = band.Columns[0];
            col.CellAppearance = headerApp;
            
            // The Part column's design width depends on ecCore.LangID: English 70, Italian 72,
            // French 68, any other language 80, before scaling.
            switch(ecCore.LangID)
            {
                case (int)LangCode.English:
                    col.Width = Utils.ScaleX(70);
                    break;

                case (int)LangCode.Italian:
                    col.Width = Utils.ScaleX(72);
                    break;

                case (int)LangCode.French:
                    col.Width = Utils.ScaleX(68);
                    break;
                default:
                    col.Width = Utils.ScaleX(80);
                    break;
            }

            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(3449);

            col = band.Columns[1];

            if(ecCore.LangID == (int)LangCode.French)
                col.Width = Utils.ScaleX(70);
            else
                col.Width = Utils.ScaleX(70);

            col.CellActivation = Activation.NoEdit;
            col.CellAppearance = headerApp;
            col.Header.Caption = CCaptions.GetCaption(3456);
            col.Hidden = true;

            col = band.Columns[2];
            
            col.Width = 64;
            col.CellActivation = Activation.NoEdit;
            col.CellAppearance = headerApp;
            col.Header.Caption = CCaptions.GetCaption(3457);

            col = band.Columns[3];
            col.Width = Utils.ScaleX(70);
            col.CellActivation = Activation.NoEdit;
            col.CellAppearance = headerApp;
            col.Header.Caption = CCaptions.GetCaption(3458);

            // Columns 4 to 6 are Part Type, Consumption Value and Health Status; hiding them keeps
            // their data in the row without showing it.
            col = band.Columns[4];
            col.Hidden = true;

            col = band.Columns[5];
            col.Hidden = true;

            col = band.Columns[6];
            col.Hidden = true;

            // Installs the nested draw filter on this grid and limits it to cell elements and the
            // given draw phase.
            filter = new frmViewStatus.CDrawFilter1();
            filter.FilterDrawPhase = (DrawPhase)0x10000;
			filter.ElementType = typeof(Infragistics.Win.UltraWinGrid.CellUIElement);
			grid.DrawFilter = filter;

            // Row height is chosen from the default language in the preferences, not from
            // ecCore.LangID used for the column widths: 38 for English, 42 otherwise.
            if(AppMain.Preferences.Language.DefaultLangID == (int)LangCode.English)
                grid.DisplayLayout.Override.DefaultRowHeight = 38;
            else
                grid.DisplayLayout.Override.DefaultRowHeight = 42;

            grid.DisplayLayout.Override.HeaderAppearance = headerApp;
            // Unlike the other grids here, this one shows row selectors.
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid.DisplayLayout.MaxColScrollRegions = 1;
            grid.DisplayLayout.MaxRowScrollRegions = 1;
            grid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            grid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            grid.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            grid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            grid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            grid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            // The last visible column is stretched to fill any spare width, and no scrollbars are
            // shown, so rows beyond the visible height cannot be scrolled to.
            grid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            grid.DisplayLayout.Scrollbars = Scrollbars.None;

            // The active row is given the very same Appearance object as normal rows, so it is not
            // highlighted, and later changes to one appearance show in both.
            grid.DisplayLayout.Override.ActiveRowAppearance = grid.DisplayLayout.Override.RowAppearance;
        }
    }
}
