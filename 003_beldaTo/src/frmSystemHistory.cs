/*
 * Shows the controller's error history in a filterable grid. On load the form places its controls
 * for the current language, builds a grid bound to a DataTable, asks the controller to export its
 * history to a temp file, and parses that file into a cached SErrHist array. LoadGrid then
 * rebuilds the table from that array, using the type combo, the date range and the search text as
 * filters. Filter changes only rebuild the grid from the cache, while Refresh exports the history
 * again first. m_loading holds LoadGrid off while Load sets up the controls, because those steps
 * fire change events.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

namespace beldaTo
{
    internal partial class frmSystemHistory : System.Windows.Forms.Form
    {
        // general supporting classes

        public class SErrHist
        {
		    /// <summary>
		    /// Parsed from a "yyyy/MM/dd HH:mm:ss" field, so it holds whole seconds and its
		    /// milliseconds are always zero.
		    /// </summary>
		    public DateTime dateTime;
		    /// <summary>
		    /// The range sets the shown type: below 500 is an error, 500 to 999 is a fatal error,
		    /// 1000 and above is a warning.
		    /// </summary>
		    public int errorNumber;
		    /// <summary>
		    /// Zero (also the value when the field is missing or unparsable) leaves the Line cell
		    /// empty.
		    /// </summary>
		    public int lineNumber;
		    /// <summary>
		    /// Only values above zero are shown in the Robot cell.
		    /// </summary>
		    public int robot;
		    public int axis;
		    /// <summary>
		    /// Surrounding whitespace and quotes are stripped, and it is "" when the field is
		    /// missing, so the search in LoadGrid can call IndexOf on it without a null check.
		    /// </summary>
		    public string funcName;
		    public int task;
		    public int code1;
		    public int code2;
	    }

        // visible members
        
        private ecLabel lblDataToDisplay;
        /// <summary>
        /// Each item is an SListItem whose Value (0 to 3) selects the type filter applied in
        /// LoadGrid.
        /// </summary>
        private ecComboBox cmbDataToDisplay;
        private ecLabel lblFrom;
        private ecLabel lblTo;
        private ecButton btnRefresh;
        /// <summary>
        /// Its text is matched without regard to case against the error message and the function
        /// name; an empty box matches every entry.
        /// </summary>
        private landaRen txtSearch;
        private UltraGrid dgHistory;

        private ecLabel lblContains;
        /// <summary>
        /// Only the calendar date is used: LoadGrid turns it into midnight of that day, and
        /// dateTimeTo into 23:59:59 of its day.
        /// </summary>
        private DateTimePicker dateTimeFrom;
        private DateTimePicker dateTimeTo;

        // constructor
        public frmSystemHistory()
        {
            InitializeComponent();
        }

        // parent class data

		public ecCore AppMain;
        /// <summary>
        /// Gets SetClosed when the form closes.
        /// </summary>
        public CSystemHistory SystemHistory;

        // local members

        private DataTable m_dataTable;
        /// <summary>
        /// Cached result of the last successful import, in file order; LoadGrid reads it back to
        /// front and leaves it unchanged.
        /// </summary>
        private SErrHist[] ErrorHistory = null;
        /// <summary>
        /// True for most of frmSystemHistory_Load so that change events fired during setup do not
        /// run LoadGrid early.
        /// </summary>
        private bool m_loading = false;
        /// <summary>
        /// Once the pickers have been set from the data's span, later imports leave the user's
        /// chosen range alone.
        /// </summary>
        private bool m_datesSet = false;


        // local functions

        private void ImportErrorDataFromController()
        {
            string path;
            int ec;
            DateTime first, last;
            first = new DateTime();
            last = new DateTime();

            // The same temp file is written on every import.
            path = ecCore.AppTempPath + "errHist.txt";

            // A nonzero return is an error code, turned into text by GetErrorMsg; on failure
            // ErrorHistory keeps its previous contents, so the grid shows the older data.
            ec = AppMain.Controller.ExportErrorHistory(path);
            if (ec != 0)
            {
                ecCore.MsgBox(AppMain.Controller.GetErrorMsg(ec));
            }
            else
            {
                // Replaces the whole cached array, and sets first and last to the earliest and
                // latest entry times.
                ReadHistoryFile(path, ref this.ErrorHistory, ref first, ref last);

                // Setting the picker values fires their ValueChanged handlers; during Load,
                // LoadGrid returns at once because m_loading is still true.
                if (!m_datesSet)
                {
                    // first time only
                    this.dateTimeFrom.Value = first;
                    this.dateTimeTo.Value = last;
                    m_datesSet = true;
                }
            }
        }

        /// <summary>
        /// Builds a twelve-column DataTable, binds it to the grid, and then styles the grid's
        /// columns by index, so each index must match the order in which the columns are added
        /// here.
        /// </summary>
        private void InitGrid()
        {
            UltraGridColumn column;
            DataColumn workCol = null;
            UltraGridBand band = null;
            column = null;

            Utils.InitGridAppearance(this.dgHistory);

            this.m_dataTable = new DataTable("TableHistory");

            workCol = new DataColumn("Date", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Time", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Type", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            // Number is the only Int32 column, so it sorts numerically while all the others sort
            // as text.
            workCol = new DataColumn("Number", System.Type.GetType("System.Int32"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Message", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Function", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Line", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Robot", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Axis", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Task", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Code1", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);
            workCol = new DataColumn("Code2", System.Type.GetType("System.String"));
            this.m_dataTable.Columns.Add(workCol);

            // Use the table as data source for data grid

            this.dgHistory.DataSource = m_dataTable;

            // set appearance

            band = this.dgHistory.DisplayLayout.Bands[0];

            //Header for date
            column = band.Columns[0];
            // Widths pass through Utils.ScaleX so that they follow the display scaling used
            // elsewhere on the form.
            column.CellAppearance.TextHAlign = HAlign.Center;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            column.Width = Utils.ScaleX(70);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Date);
            // Date and Time start with ascending sort indicators; together with the "yyyy/MM/dd"
            // and zero-padded time formats, sorting these text columns gives time order.
            column.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            //Header for time
            column = band.Columns[1];
            column.CellAppearance.TextHAlign = HAlign.Center;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            column.Width = Utils.ScaleX(90);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Time);
            column.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            //Header for status
            column = band.Columns[2];
            column.CellAppearance.TextHAlign = HAlign.Center;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            // The Type column is widened for languages whose type captions are longer.
            switch (ecCore.LangID)
            {
                case (int)eLanguages.ITALIAN: column.Width = Utils.ScaleX(60); break;
                case (int)eLanguages.RUSSIAN: column.Width = Utils.ScaleX(70); break;
                default: column.Width = Utils.ScaleX(50); break;
            }
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Type);

            //Header for number
            column = band.Columns[3];
            column.CellAppearance.TextHAlign = HAlign.Center;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            column.Width = Utils.ScaleX(50);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Number);

            //Header for message
            column = band.Columns[4];
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            column.Width = Utils.ScaleX(400);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Message);

            //Header for function
            column = band.Columns[5];
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            column.Width = Utils.ScaleX(100);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Function);

            //Header for line
            column = band.Columns[6];
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            column.Width = Utils.ScaleX(50);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Line);

            //Header for robot
            column = band.Columns[7];
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            column.Width = Utils.ScaleX(50);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Robot);

            //Header for axis
            column = band.Columns[8];
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            column.Width = Utils.ScaleX(50);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Axis);

            //Header for task
            column = band.Columns[9];
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            // The Task, Code1 and Code2 columns are 60 or 70 wide in English and 50 in every other
            // language.
            if (ecCore.LangID == (int)eLanguages.ENGLISH)
                column.Width = Utils.ScaleX(60);
            else
                column.Width = Utils.ScaleX(50);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Task);

            //Header for code1
            column = band.Columns[10];
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            if (ecCore.LangID == (int)eLanguages.ENGLISH)
                column.Width = Utils.ScaleX(70);
            else
                column.Width = Utils.ScaleX(50);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Code1);

            //Header for code2
            column = band.Columns[11];
            column.CellAppearance.TextHAlign = HAlign.Left;
            column.CellAppearance.TextVAlign = VAlign.Middle;
            if (ecCore.LangID == (int)eLanguages.ENGLISH)
                column.Width = Utils.ScaleX(70);
            else
                column.Width = Utils.ScaleX(50);
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = CCaptions.GetCaption((int)eTexts.SystemHistory_Header_Code2);

            // These overrides apply to the whole layout: a fixed row height, no row selectors, no
            // deleting, and vertical scrolling only.
            this.dgHistory.DisplayLayout.Override.HeaderAppearance.TextHAlign = HAlign.Center;
            this.dgHistory.DisplayLayout.Override.HeaderAppearance.TextVAlign = VAlign.Middle;
            this.dgHistory.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.dgHistory.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            this.dgHistory.DisplayLayout.MaxColScrollRegions = 1;     // prevent splitter bar
            // Allows the user to split the rows into two scroll regions, while MaxColScrollRegions
            // of one keeps the columns from being split.
            this.dgHistory.DisplayLayout.MaxRowScrollRegions = 2;
            this.dgHistory.DisplayLayout.Scrollbars = Scrollbars.Vertical;
            this.dgHistory.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.dgHistory.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
        }

        /// <summary>
        /// Reads an error history file: one entry a line, comma separated: date and time
        /// (yyyy/MM/dd HH:mm:ss), error number, function, line, task, robot, axis, code 1 and
        /// code 2; fields past the error number may be missing. first and last get the earliest and
        /// latest times; an unreadable or empty file gives an empty history, first and last today.
        /// </summary>
        public static void ReadHistoryFile(string path, ref SErrHist[] history, ref DateTime first, ref DateTime last)
        {
            System.Collections.Generic.List<SErrHist> entries = new System.Collections.Generic.List<SErrHist>();
            // A missing file is read as zero lines, which leads to an empty history and both dates
            // set to today.
            string[] lines = System.IO.File.Exists(path) ? System.IO.File.ReadAllLines(path) : new string[0];

            foreach (string line in lines)
            {
                string[] f = Csv.LineToArray(line);
                SErrHist err = new SErrHist();
                // A line with fewer than two fields, a timestamp not in exactly the given format,
                // or an error number that is not an integer is skipped without notice.
                if (f.Length < 2 || !DateTime.TryParseExact(f[0].Trim(), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out err.dateTime)
                    || !int.TryParse(f[1], out err.errorNumber))
                    continue;
                err.funcName = f.Length > 2 ? f[2].Trim().Trim('"') : "";
                // A field that fails to parse leaves its value at 0, because TryParse sets its out
                // argument to 0 on failure. The file's field order (line, task, robot, axis)
                // differs from the order in which SErrHist declares these fields.
                if (f.Length > 3) int.TryParse(f[3], out err.lineNumber);
                if (f.Length > 4) int.TryParse(f[4], out err.task);
                if (f.Length > 5) int.TryParse(f[5], out err.robot);
                if (f.Length > 6) int.TryParse(f[6], out err.axis);
                if (f.Length > 7) int.TryParse(f[7], out err.code1);
                if (f.Length > 8) int.TryParse(f[8], out err.code2);
                // The first accepted entry seeds both first and last, so whatever values the
                // caller passed in are ignored. For example, entries at 10:00:05, 09:59:00 and
                // 10:02:00 give first 09:59:00 and last 10:02:00.
                if (entries.Count == 0 || err.dateTime < first) first = err.dateTime;
                if (entries.Count == 0 || err.dateTime > last) last = err.dateTime;
                entries.Add(err);
            }
            if (entries.Count == 0) first = last = DateTime.Today;
            history = entries.ToArray();
        }

        private void LoadGrid()
        {
            SErrHist err;
            DataRow drow;
            int i;
            string stDate;
            int dataToDisplay;
            string searchString;
            DateTime dateFrom, dateTo;
            string stError, stWarn, stFatalError;
            stError = null;
            stFatalError = null;
            stWarn = null;
            searchString = null;
            stDate = null;
            err = null;
            drow = null;
            dateFrom = new DateTime();
            dateTo = new DateTime();

            // Returns without doing anything while Load is setting up the controls.
            if (this.m_loading)
                return;

            // get display option
            SListItem listItem = (SListItem)this.cmbDataToDisplay.SelectedItem;
            // 0 shows all entries, 1 only warnings, 2 only errors, 3 only fatal errors.
            dataToDisplay = listItem.Value;

            // start/end dates
            dateFrom = this.dateTimeFrom.Value;
            // Rebuilds the from value as midnight by formatting it as M/d/yyyy and parsing it back
            // with the invariant culture; a picker at 14:35 on some day gives 00:00:00 of that
            // same day.
            stDate = string.Format("{0}/{1}/{2} 00:00:00", dateFrom.Month, dateFrom.Day, dateFrom.Year);
            DateTime.TryParseExact(stDate, "M/d/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateFrom);

            dateTo = this.dateTimeTo.Value;
            // 23:59:59 covers the whole end day, because the entries carry no fractions of a
            // second.
            stDate = string.Format("{0}/{1}/{2} 23:59:59", dateTo.Month, dateTo.Day, dateTo.Year);
            DateTime.TryParseExact(stDate, "M/d/yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTo);

            stWarn = CCaptions.GetCaption((int)eTexts.SystemHistory_Item_Warning);
            stError = CCaptions.GetCaption((int)eTexts.SystemHistory_Item_Error);
            // The fatal type is labelled with the JobAbort caption.
            stFatalError = CCaptions.GetCaption((int)eTexts.JobAbort);
            searchString = this.txtSearch.Text;

            ecCore.SetCursor(Cursors.WaitCursor);
            // BeginUpdate stops the grid from repainting while the table is cleared and filled
            // again; EndUpdate follows the loop.
            this.dgHistory.BeginUpdate();
            this.m_dataTable.Clear();
            if (this.ErrorHistory != null)
            {
                // Reads the array from its end, so rows are added in the reverse of file order.
                for (i = (this.ErrorHistory.Length - 1);i >= 0;i--)
                {
                    err = this.ErrorHistory[i];

                    if (err == null)
                        continue;

                    // For example, error number 750 is dropped by option 1 (below 1000) and by
                    // option 2 (above 499), and kept by option 3 (inside 500 to 999).
                    if (dataToDisplay == 1)
                    {
                        // warnings
                        if (err.errorNumber < 1000)
                            continue;
                    }

                    if (dataToDisplay == 2)
                    {
                        // errors
                        if (err.errorNumber > 499)
                            continue;
                    }

                    if (dataToDisplay == 3)
                    {
                        // fatal errors
                        if (err.errorNumber < 500 || err.errorNumber > 999)
                            continue;
                    }

                    // Both date bounds are inclusive: an entry stamped exactly at dateFrom or at
                    // dateTo is kept.
                    if (DateTime.Compare(err.dateTime, dateFrom) < 0)
                        continue;

                    if (DateTime.Compare(err.dateTime, dateTo) > 0)
                        continue;

                    // The message is fetched once per entry and used for both the search test and
                    // the Message cell.
                    string stErrorMsg = this.AppMain.Controller.GetErrorMsg(err.errorNumber);
                    // An entry is kept when the search text appears in either its message or its
                    // function name.
                    if (searchString.Length > 0)
                    {
                        if (stErrorMsg.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase) < 0 &&
                            err.funcName.IndexOf(searchString, StringComparison.CurrentCultureIgnoreCase) < 0)
                            continue;
                    }

                    drow = this.m_dataTable.NewRow();
                    drow["Date"] = err.dateTime.ToString("yyyy/MM/dd");
                    // "fff" adds milliseconds, which are always 000 for entries read by
                    // ReadHistoryFile.
                    drow["Time"] = err.dateTime.ToString("HH:mm:ss:fff");
                    drow["Number"] = err.errorNumber;
                    // Uses the same number ranges as the type filter above.
                    if (err.errorNumber < 500)
                        drow["Type"] = stError;
                    else if (err.errorNumber < 1000)
                        drow["Type"] = stFatalError;
                    else
                    {
                        drow["Type"] = stWarn;
                    }
                    drow["Message"] = stErrorMsg;
                    drow["Function"] = err.funcName;
                    // Line, Robot and Axis stay empty (DBNull) for zero or non-positive values;
                    // Task, Code1 and Code2 are always filled.
                    if (err.lineNumber != 0)
                        drow["Line"] = err.lineNumber;
                    if (err.robot > 0)
                        drow["Robot"] = err.robot;
                    if (err.axis > 0)
                        drow["Axis"] = err.axis;
                    drow["Task"] = err.task;
                    drow["Code1"] = err.code1.ToString();
                    drow["Code2"] = err.code2.ToString();
                    this.m_dataTable.Rows.Add(drow);
                }
            }

            this.dgHistory.EndUpdate();

            // force column sorting...

            for (i = 0;i < this.dgHistory.DisplayLayout.Bands[0].Columns.Count;++i)
            {
                // Assigning each column's sort indicator to itself makes the grid sort again, so
                // the refilled rows follow the current sort.
                this.dgHistory.DisplayLayout.Bands[0].Columns[i].SortIndicator = this.dgHistory.DisplayLayout.Bands[0].Columns[i].SortIndicator;
            }
            ecCore.SetCursor(Cursors.Default);
        }

        // Required designer variable.
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, not when
            // called from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; this is also where the combo, both date pickers, Refresh, the grid's
        /// InitializeLayout and the form's Load, Resize, help and close events are connected to
        /// their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemHistory));
            this.lblDataToDisplay = new beldaNor.ecLabel();
            this.cmbDataToDisplay = new beldaNor.ecComboBox();
            this.btnRefresh = new beldaNor.ecButton();
            this.txtSearch = new beldaNor.landaRen();
            this.dgHistory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblFrom = new beldaNor.ecLabel();
            this.lblTo = new beldaNor.ecLabel();
            this.lblContains = new beldaNor.ecLabel();
            this.dateTimeFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTimeTo = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDataToDisplay
            // 
            this.lblDataToDisplay.AutoSize = true;
            this.lblDataToDisplay.BackColor = System.Drawing.Color.Transparent;
            this.lblDataToDisplay.CaptionID = 995;
            this.lblDataToDisplay.Location = new System.Drawing.Point(8, 12);
            this.lblDataToDisplay.Name = "lblDataToDisplay";
            this.lblDataToDisplay.Size = new System.Drawing.Size(86, 13);
            this.lblDataToDisplay.TabIndex = 0;
            this.lblDataToDisplay.Text = "&Data To Display:";
            // 
            // cmbDataToDisplay
            // 
            this.cmbDataToDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataToDisplay.FormattingEnabled = true;
            this.cmbDataToDisplay.IgnoreSelectionChange = false;
            this.cmbDataToDisplay.Location = new System.Drawing.Point(108, 8);
            this.cmbDataToDisplay.Name = "cmbDataToDisplay";
            this.cmbDataToDisplay.Size = new System.Drawing.Size(112, 21);
            this.cmbDataToDisplay.TabIndex = 1;
            this.cmbDataToDisplay.SelectedIndexChanged += new System.EventHandler(this.cmbDataToDisplay_SelectedIndexChanged);
            // 
            // btnRefresh
            // 
            this.btnRefresh.CaptionID = 998;
            this.btnRefresh.Location = new System.Drawing.Point(444, 40);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 24);
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(108, 44);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(272, 20);
            this.txtSearch.TabIndex = 7;
            // 
            // dgHistory
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgHistory.DisplayLayout.Appearance = appearance1;
            this.dgHistory.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgHistory.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.dgHistory.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgHistory.DisplayLayout.GroupByBox.BandLabelAppearance = appearance11;
            this.dgHistory.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgHistory.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance42.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance42.BackColor2 = System.Drawing.SystemColors.Control;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance42.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgHistory.DisplayLayout.GroupByBox.PromptAppearance = appearance42;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgHistory.DisplayLayout.Override.ActiveCellAppearance = appearance2;
            appearance4.BackColor = System.Drawing.SystemColors.Highlight;
            appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgHistory.DisplayLayout.Override.ActiveRowAppearance = appearance4;
            this.dgHistory.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgHistory.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.dgHistory.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgHistory.DisplayLayout.Override.CellAppearance = appearance12;
            this.dgHistory.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.dgHistory.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.dgHistory.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.dgHistory.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.dgHistory.DisplayLayout.Override.RowAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgHistory.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.dgHistory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgHistory.Location = new System.Drawing.Point(8, 76);
            this.dgHistory.Name = "dgHistory";
            this.dgHistory.Size = new System.Drawing.Size(656, 248);
            this.dgHistory.TabIndex = 9;
            this.dgHistory.Text = "ultraGrid2";
            this.dgHistory.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.dgHistory_InitializeLayout);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.CaptionID = 996;
            this.lblFrom.Location = new System.Drawing.Point(248, 12);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(33, 13);
            this.lblFrom.TabIndex = 2;
            this.lblFrom.Text = "&From:";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.CaptionID = 997;
            this.lblTo.Location = new System.Drawing.Point(404, 12);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 13);
            this.lblTo.TabIndex = 4;
            this.lblTo.Text = "&To:";
            // 
            // lblContains
            // 
            this.lblContains.AutoSize = true;
            this.lblContains.CaptionID = 2904;
            this.lblContains.Location = new System.Drawing.Point(8, 48);
            this.lblContains.Name = "lblContains";
            this.lblContains.Size = new System.Drawing.Size(97, 13);
            this.lblContains.TabIndex = 6;
            this.lblContains.Text = "&Message Contains:";
            // 
            // dateTimeFrom
            // 
            this.dateTimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeFrom.Location = new System.Drawing.Point(284, 8);
            this.dateTimeFrom.Name = "dateTimeFrom";
            this.dateTimeFrom.Size = new System.Drawing.Size(96, 20);
            this.dateTimeFrom.TabIndex = 3;
            this.dateTimeFrom.ValueChanged += new System.EventHandler(this.dateTimeFrom_ValueChanged);
            // 
            // dateTimeTo
            // 
            this.dateTimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimeTo.Location = new System.Drawing.Point(428, 8);
            this.dateTimeTo.Name = "dateTimeTo";
            this.dateTimeTo.Size = new System.Drawing.Size(96, 20);
            this.dateTimeTo.TabIndex = 5;
            this.dateTimeTo.ValueChanged += new System.EventHandler(this.dateTimeTo_ValueChanged);
            // 
            // frmSystemHistory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(672, 333);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.lblContains);
            this.Controls.Add(this.dateTimeTo);
            this.Controls.Add(this.dateTimeFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dgHistory);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.cmbDataToDisplay);
            this.Controls.Add(this.lblDataToDisplay);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(2000, 2000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(540, 367);
            this.Name = "frmSystemHistory";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "System History";
            this.Load += new System.EventHandler(this.frmSystemHistory_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmSystemHistory_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSystemHistory_FormClosed);
            this.Resize += new System.EventHandler(this.frmSystemHistory_Resize);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSystemHistory_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmSystemHistory_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the form from entering its built-in help mode; the F1 path below
            // opens the same topic.
            e.Cancel = true;
            this.AppMain.ShowHelp(EHelpID.ViewSystemHistory);
        }

        private void frmSystemHistory_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            this.AppMain.ShowHelp(EHelpID.ViewSystemHistory);
        }

        /// <summary>
        /// Order matters here: labels and positions, scaling, grid setup, first import, and combo
        /// items all come before m_loading is cleared, and only then is a combo index selected,
        /// which runs the first LoadGrid.
        /// </summary>
        private void frmSystemHistory_Load(object sender, System.EventArgs e)
        {
            int horFact;

            this.m_loading = true;
            // Enter triggers Refresh.
            this.AcceptButton = btnRefresh;

            // load labels and controls...
            CCaptions.LoadCaptions(Controls);
            this.Text = CCaptions.GetCaption((int)eTexts.SystemHistory_00);

            // Control positions (languages)

            switch (ecCore.LangID)
            {
                // For the default language, the combo and search box are moved only when the
                // preferences name English as the default.
                case (int)eLanguages.DEFAULT:
                    // The default language depends on the setting in the preferences ini file
                    if (this.AppMain.Preferences.Language.DefaultLangID == (int)eLanguages.ENGLISH)
                    {
                        this.cmbDataToDisplay.Left = 110;
                        this.txtSearch.Left = 110;
                    }
                    break;
                case (int)eLanguages.ENGLISH:
                    this.cmbDataToDisplay.Left = 82;
                    this.lblFrom.Left = 218;
                    this.lblTo.Left = 390;
                    this.dateTimeFrom.Left = 280;
                    this.dateTimeTo.Left = 452;
                    this.txtSearch.Left = 128;
                    // In English the form also grows 20 wider, and so does its minimum size, to
                    // make room for the moved controls.
                    this.btnRefresh.Left = this.btnRefresh.Left + 24;
                    System.Drawing.Size dim = MinimumSize;
                    dim.Width = dim.Width + 20;
                    this.MinimumSize = dim;
                    this.Width = this.Width + 20;
                    break;
                case (int)eLanguages.ITALIAN:
                    this.cmbDataToDisplay.Left = 120;
                    this.txtSearch.Left = 120;
                    this.txtSearch.Width = 260;
                    break;
                case (int)eLanguages.RUSSIAN:
                    // The Russian offset depends on whether the form is shown at a scale factor of
                    // 1.0.
                    if (Utils.ScaleFactorX == 1.0)
                        horFact = 120;
                    else
                        horFact = 124;
                    this.cmbDataToDisplay.Left = horFact;
                    this.txtSearch.Left = horFact;
                    this.txtSearch.Width = 262;
                    this.lblFrom.Left = 260;
                    this.dateTimeTo.Left = 436;
                    this.btnRefresh.Left = 452;
                    break;
                case (int)eLanguages.FRENCH:
                case (int)eLanguages.GERMAN:
                    // French and German move the controls in the top rows to the left of their
                    // designer positions.
                    this.cmbDataToDisplay.Left = (this.cmbDataToDisplay.Left - 20);
                    this.txtSearch.Left = (this.txtSearch.Left - 20);
                    this.lblFrom.Left = (this.lblFrom.Left - 28);
                    this.dateTimeFrom.Left = (this.dateTimeFrom.Left - 20);
                    this.lblTo.Left = (this.lblTo.Left - 20);
                    break;
                default:
                    break;
            }

            // Runs after the language positions are set, so those positions are given in unscaled
            // units.
            Utils.MyPerformScaling(this);

            if (AppMain.MainForm.Visible)
                this.AppMain.CenterOnMainForm(this);
            else
                Utils.CenterOnScreen(this);

            // Must come before the import and before the first LoadGrid, because LoadGrid fills
            // m_dataTable, which is created here.
            InitGrid();

            // Clears any earlier history and marks the dates as unset, so that this import sets
            // the pickers to the data's span.
            this.ErrorHistory = null;
            this.m_datesSet = false;

            ImportErrorDataFromController();

            // The Values 0 to 3 given here are the filter codes that LoadGrid tests.
            this.cmbDataToDisplay.Items.Add(new SListItem(CCaptions.GetCaption((int)eTexts.SystemHistory_DisplayOption_AllData), 0));
            this.cmbDataToDisplay.Items.Add(new SListItem(CCaptions.GetCaption((int)eTexts.SystemHistory_DisplayOption_WarningsOnly), 1));
            this.cmbDataToDisplay.Items.Add(new SListItem(CCaptions.GetCaption((int)eTexts.SystemHistory_DisplayOption_ErrorsOnly), 2));
            this.cmbDataToDisplay.Items.Add(new SListItem(CCaptions.GetCaption((int)eTexts.SystemHistory_DisplayOption_FatalErrorsOnly), 3));

            // Cleared before SelectedIndex is set, so the SelectedIndexChanged this causes runs
            // LoadGrid and fills the grid for the first time.
            this.m_loading = false;

            this.cmbDataToDisplay.SelectedIndex = 0;

            // Called once by hand so the grid fits the client area at its first display.
            frmSystemHistory_Resize(this, null);

            ecCore.SetCursor(Cursors.Default);
        }

        /// <summary>
        /// Filter changes only rebuild the grid from the cached array and do not import again.
        /// </summary>
        private void cmbDataToDisplay_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadGrid();
        }

        private void dateTimeFrom_ValueChanged(object sender, System.EventArgs e)
        {
            LoadGrid();
        }

        private void dateTimeTo_ValueChanged(object sender, System.EventArgs e)
        {
            LoadGrid();
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // The wait cursor lasts through both the import and the reload; LoadGrid sets the
            // default cursor again when it finishes.
            ecCore.SetCursor(Cursors.WaitCursor);

            // If this is the first successful import, setting the pickers fires LoadGrid from
            // their handlers before the call below runs it again.
            ImportErrorDataFromController();
            LoadGrid();
        }

        private void frmSystemHistory_Resize(object sender, System.EventArgs e)
        {
            if (dgHistory != null)
            {
                // Keeps the grid anchored at its top-left corner and stretches it to leave a
                // 10-pixel margin at the right and bottom.
                dgHistory.Height = this.ClientRectangle.Height - dgHistory.Top - 10;
                dgHistory.Width = this.ClientRectangle.Width - dgHistory.Left - 10;
            }
        }

        private void dgHistory_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Lets the user sort by several columns through header clicks.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
        }

        private void frmSystemHistory_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Tells the owning CSystemHistory that the form has closed, then gives focus back to
            // the main form.
            SystemHistory.SetClosed();
            AppMain.MainForm.Focus();
        }
    }
}
