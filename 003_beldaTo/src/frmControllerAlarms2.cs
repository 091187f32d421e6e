/*
 * Shows maintenance health for the controller battery, the robot battery and each robot joint's
 * parts. A tree on the left chooses which of four tabs and grids is filled. Selecting a node runs
 * the matching Load method, which reads the whole health array from AppMain.Controller into the
 * tab's DataTable and then switches tabAlarms to the tab keyed by the node's name. Change and
 * Clear act on the active row of the selected tab, write back through AppMain.Controller and
 * reload that page. Controller health events only raise m_refreshPage; a message-pumping loop
 * started in the Shown handler reloads the current page when the flag is set, until FormClosing
 * unsubscribes and sets m_close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using beldaNor;


namespace beldaTo
{
    internal partial class frmControllerAlarms2 : System.Windows.Forms.Form
    {
        private beldaNor.ecButton btnChange;
        private beldaNor.ecButton btnClose;
        /// <summary>
        /// Node names set in InitTree are read by treeAlarms_AfterSelect to pick both the loader to
        /// run and the key of the tab to show.
        /// </summary>
        private System.Windows.Forms.TreeView treeAlarms;
        /// <summary>
        /// Holds four tabs keyed Summary, ControllerGeneral, RobotGeneral and RobotJoint; their
        /// positions are the TAB_ constant values used by the button handlers and the refresh loop.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabAlarms;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private beldaNor.ecGroupBox gboxController;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private beldaNor.ecGroupBox gboxRobotGeneral;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private beldaNor.ecGroupBox gboxStep1;
        private beldaNor.ecComboBox cmbNumTeachPoints;
        private beldaNor.ecLabel lblNumTeachPoints;
        private beldaNor.ecComboBox cmbToolNumber;
        private beldaNor.ecLabel lblSelectToolNumber;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private beldaNor.ecGroupBox gboxStep2;
        private beldaNor.ecLabel lblStep2;
        private System.Windows.Forms.PictureBox picStep2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private beldaNor.ecGroupBox gboxStep3;
        private beldaNor.ecLabel lblStep3;
        private System.Windows.Forms.PictureBox picStep3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private beldaNor.ecGroupBox gboxFinish;
        private beldaNor.ecLabel lblToolFinish;
        private beldaNor.ecLabel lblNewDef;
        private beldaNor.ecLabel lblPrevDef;
        private beldaNor.ecLabel lblNewDefLabel;
        private beldaNor.ecLabel lblPrevDefLabel;
        private beldaNor.ecLabel lblToolDefined;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private beldaNor.ecGroupBox gboxStep6;
        private beldaNor.ecLabel lblStep6;
        private System.Windows.Forms.PictureBox picStep6;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private beldaNor.ecGroupBox gboxStep0;
        private System.Windows.Forms.PictureBox pic2DTool;
        private System.Windows.Forms.PictureBox pic3DTool;
        private beldaNor.ecLabel lbl2DTool;
        private beldaNor.ecLabel lbl3DTool;
        private beldaNor.ecRadioButton opt2DTool;
        private beldaNor.ecRadioButton opt3DTool;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private beldaNor.ecGroupBox gboxRobotJoint;
        private beldaNor.ecLabel lblRobotGen;
        /// <summary>
        /// Bound in InitGrid to the seven-column alarm table; LoadRobotGeneral fills it with one
        /// row for the robot battery.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgRobotGeneral;
        /// <summary>
        /// Bound in InitGrid; LoadRobotJoint fills one row for each enabled part of the joint held
        /// in m_jointNumber.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgRobotJoint;
        private beldaNor.ecLabel lblRobotJoint;
        /// <summary>
        /// Bound in InitGrid; LoadController fills it with a single battery row taken from the
        /// first controller health entry.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgController;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private beldaNor.ecGroupBox gboxSummary;
        private beldaNor.ecLabel lblSummary;
        /// <summary>
        /// Bound in InitSummaryGrid; its hidden Robot and Joint columns tell
        /// dgSummary_DoubleClickRow which tree node to select.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid dgSummary;
        /// <summary>
        /// Enabled by the AfterRowActivate handlers only while the active row's status is Warning,
        /// and hidden on the Summary tab.
        /// </summary>
        private beldaNor.ecButton btnClear;
        private beldaNor.ecLabel lblControllerMsg;
        private beldaNor.ecLabel lblRobotGenMsg;
        private beldaNor.ecLabel lblRobotJointMsg;
        /// <summary>
        /// Stays null unless designer components are added to it; Dispose checks for that before
        /// disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmControllerAlarms2(ecCore appMain)
        {
            // AppMain is stored before InitializeComponent; Load, every loader, both help handlers
            // and the button handlers read it, so a null reference here fails later on first use.
            AppMain = appMain;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // Value indicating whether the form is in the process of closing
        private bool m_close;

        // Flag indicating whether the page should be refreshed the next time the form is idle
        private bool m_refreshPage;

        // The selected robot for joint alarm info
        private int m_robotNumber;

        // The selected joint for joint alarm info
        private int m_jointNumber;

        // Object tab indicies for the controller maintenenace dialog
        private const int TAB_ROBOT_JOINT = 3;
        private const int TAB_ROBOT_GENERAL = 2;
        private const int TAB_CTRLR_GENERAL = 1;
        /// <summary>
        /// These values follow the order of the tabs added in InitializeComponent: Summary,
        /// ControllerGeneral, RobotGeneral, RobotJoint. The second switch in btnChange_Click uses
        /// the literals 1, 2 and 3 for the same tabs, so reordering tabs means changing both
        /// places.
        /// </summary>
        private const int TAB_SUMMARY = 0;

        // Application reference
        public ecCore AppMain;

        // Handler for controller health change events
        private void ControllerHealthChanged(System.Object sender, CController.ControllerHealthChangedEventArgs e)
        {
            // Only the flag is set here; the loop in frmControllerAlarms2_Shown sees it within one
            // 10 ms pass and reloads whichever tab is selected, so a burst of events causes a
            // single reload.
            m_refreshPage = true;
        }

        // Handler for controller warning clear events
        private void ControllerWarningClear(System.Object sender, CController.ControllerWarningClearEventArgs e)
        {
            // Handled the same deferred way as ControllerHealthChanged, so the page picks up the
            // cleared status on the loop's next pass.
            m_refreshPage = true;
        }

        // Initialize a grid control used to display controller alarm info
        private void InitGrid(UltraGrid grid)
        {
            // Shared by dgController, dgRobotGeneral and dgRobotJoint so all three grids bind the
            // same column layout, which the Load methods address by column name and CDrawFilter1
            // by index and name.
            UltraGridColumn columnPart;
            UltraGridColumn columnInstDate;
            UltraGridColumn columnMonthsRemaining;
            UltraGridColumn columnConsumption;
            UltraGridColumn columnPartType;
            UltraGridColumn columnConsumptionValue;
            UltraGridColumn columnIndicator;
            DataTable table = null;
            DataColumn column = null;
            UltraGridBand band = null;
            Infragistics.Win.Appearance cellAppearance = null;
            Infragistics.Win.Appearance headerAppearance = null;
            CDrawFilter1 drawFilter = null;

            // Customize the grid's appearance
            beldaNor.Utils.InitGridAppearance(grid);
            // Centred text is used for the visible cells and also, further down, for the column
            // headers through Override.HeaderAppearance.
            cellAppearance = new Infragistics.Win.Appearance();
            cellAppearance.TextHAlign = HAlign.Center;
            cellAppearance.TextVAlign = VAlign.Middle;
            headerAppearance = new Infragistics.Win.Appearance();
            headerAppearance.TextHAlign = HAlign.Left;
            headerAppearance.TextVAlign = VAlign.Middle;// Create a data table to serve as the data source for the grid
            // Column order is fixed: indices 0 to 6 are looked up by position below, and
            // CDrawFilter1 paints only index 3. Consumption is a string column that the loaders
            // leave empty; its cell is painted by the draw filter from the hidden numeric columns
            // 4 to 6.
            table = new System.Data.DataTable("TableAlarms");
            column = new DataColumn("Part", Type.GetType("System.String"));
            table.Columns.Add(column);
            column = new DataColumn("Installation Date", Type.GetType("System.String"));
            table.Columns.Add(column);
            column = new DataColumn("Months Remaining", Type.GetType("System.String"));
            table.Columns.Add(column);
            column = new DataColumn("Consumption", Type.GetType("System.String"));
            table.Columns.Add(column);
            column = new DataColumn("Part Type", Type.GetType("System.Int32"));
            table.Columns.Add(column);
            column = new DataColumn("Consumption Value", Type.GetType("System.Single"));
            table.Columns.Add(column);
            column = new DataColumn("Health Status", Type.GetType("System.Int32"));
            table.Columns.Add(column);
            // Binding here creates band 0 with one grid column per DataColumn, so band.Columns[n]
            // below follows the order of the table.
            grid.DataSource = table;

            // Set up the Band and Columns
            band = grid.DisplayLayout.Bands[0];
            // Two header lines give longer captions room to wrap, since Allow column sizing is
            // turned off below.
            band.ColHeaderLines = 2;
            columnPart = band.Columns[0];
            columnPart.CellAppearance = cellAppearance;
            // Part column width depends on ecCore.LangID; widths pass through
            // beldaNor.Utils.ScaleX except Months Remaining, which is set unscaled to 64.
            switch (ecCore.LangID)
            {
                case 1:
                    columnPart.Width = beldaNor.Utils.ScaleX(70);
                    break;
                case 2:
                    columnPart.Width = beldaNor.Utils.ScaleX(72);
                    break;
                case 3:
                    columnPart.Width = beldaNor.Utils.ScaleX(68);
                    break;
                default:
                    columnPart.Width = beldaNor.Utils.ScaleX(80);
                    break;
            }
            // Disabled activation keeps cell values from being edited; the grids are read-only
            // views filled by the loaders.
            columnPart.CellActivation = Activation.Disabled;
            columnPart.Header.Caption = CCaptions.GetCaption((int)CCaptionID.AlarmsPartDescription);
            columnInstDate = band.Columns[1];
            switch (ecCore.LangID)
            {
                case 3:
                    columnInstDate.Width = beldaNor.Utils.ScaleX(70);
                    break;
                default:
                    columnInstDate.Width = beldaNor.Utils.ScaleX(70);
                    break;
            }
            columnInstDate.CellActivation = Activation.Disabled;
            columnInstDate.CellAppearance = cellAppearance;
            columnInstDate.Header.Caption = CCaptions.GetCaption((int)CCaptionID.AlarmsLastMaintenace);
            columnMonthsRemaining = band.Columns[2];
            columnMonthsRemaining.Width = 64;
            columnMonthsRemaining.CellActivation = Activation.Disabled;
            columnMonthsRemaining.CellAppearance = cellAppearance;
            columnMonthsRemaining.Header.Caption = CCaptions.GetCaption((int)CCaptionID.AlarmsMonthsRemaining);
            columnConsumption = band.Columns[3];
            columnConsumption.Width = beldaNor.Utils.ScaleX(70);
            columnConsumption.CellActivation = Activation.Disabled;
            columnConsumption.CellAppearance = cellAppearance;
            columnConsumption.Header.Caption = CCaptions.GetCaption((int)CCaptionID.AlarmsConsumption);
            // Part Type, Consumption Value and Health Status stay hidden; they carry the raw
            // values read by CDrawFilter1, the AfterRowActivate handlers, btnClear_Click and
            // btnChange_Click.
            columnPartType = band.Columns[4];
            columnPartType.Hidden = true;
            columnConsumptionValue = band.Columns[5];
            columnConsumptionValue.Hidden = true;
            columnIndicator = band.Columns[6];
            columnIndicator.Hidden = true;
            // The filter runs after each cell element has been drawn, so the bar is painted over
            // the grid's own rendering of the empty Consumption cell.
            drawFilter = new CDrawFilter1();
            drawFilter.FilterDrawPhase = DrawPhase.AfterDrawElement;
            drawFilter.ElementType = typeof(CellUIElement);
            grid.DrawFilter = drawFilter;

            // Customize the grid's behavior
            if (AppMain.Preferences.Language.DefaultLangID == 1)
            {
                grid.DisplayLayout.Override.DefaultRowHeight = 38;
            }
            else
            {
                grid.DisplayLayout.Override.DefaultRowHeight = 42;
            }
            grid.DisplayLayout.Override.HeaderAppearance = cellAppearance;
            grid.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid.DisplayLayout.MaxColScrollRegions = 1;
            grid.DisplayLayout.MaxRowScrollRegions = 1;
            grid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            grid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            grid.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            // With row, column and cell selection all off, the active row is the only marker of
            // which part Change and Clear act on.
            grid.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            grid.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            grid.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            grid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            grid.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            grid.DisplayLayout.Scrollbars = Scrollbars.Default;
            System.Drawing.Color backColorActive = System.Drawing.Color.LightYellow;
            
            // Active row and active cell are drawn black on light yellow, replacing the Highlight
            // colours set by the designer for these grids.
            grid.DisplayLayout.Override.ActiveRowAppearance.BackColor = backColorActive;
            System.Drawing.Color foreColorActive = System.Drawing.Color.Black;
            grid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = foreColorActive;
            backColorActive = System.Drawing.Color.LightYellow;
            grid.DisplayLayout.Override.ActiveCellAppearance.BackColor = backColorActive;
            foreColorActive = System.Drawing.Color.Black;
            grid.DisplayLayout.Override.ActiveCellAppearance.ForeColor = foreColorActive;
        }

        // Initialize the grid used to display summary-level maintenance information
        private void InitSummaryGrid()
        {
            UltraGridColumn columnComponent;
            UltraGridColumn columnStatus;
            UltraGridColumn columnRobot;
            UltraGridColumn columnJoint;
            DataTable table = null;
            DataColumn column = null;
            UltraGridBand band = null;
            Infragistics.Win.Appearance cellAppearance = null;
            Infragistics.Win.Appearance headerAppearance = null;

            // Four columns only, with Robot and Joint hidden as routing keys for
            // dgSummary_DoubleClickRow; no draw filter is attached, so Status shows as plain text.
            beldaNor.Utils.InitGridAppearance(dgSummary);
            cellAppearance = new Infragistics.Win.Appearance();
            cellAppearance.TextHAlign = HAlign.Center;
            cellAppearance.TextVAlign = VAlign.Middle;
            headerAppearance = new Infragistics.Win.Appearance();
            headerAppearance.TextHAlign = HAlign.Left;
            headerAppearance.TextVAlign = VAlign.Middle;
// Create a data table to serve as the data source for the grid
            table = new System.Data.DataTable("TableSummary");
            column = new DataColumn("Component", Type.GetType("System.String"));
            table.Columns.Add(column);
            column = new DataColumn("Status", Type.GetType("System.String"));
            table.Columns.Add(column);
            column = new DataColumn("Robot", Type.GetType("System.Int32"));
            table.Columns.Add(column);
            column = new DataColumn("Joint", Type.GetType("System.Int32"));
            table.Columns.Add(column);
            dgSummary.DataSource = table;

            // Set up the Band and Columns
            band = dgSummary.DisplayLayout.Bands[0];
            columnComponent = band.Columns[0];
            columnComponent.Width = 120;
            columnComponent.CellAppearance = cellAppearance;
            columnComponent.CellActivation = Activation.Disabled;
            columnComponent.Header.Caption = CCaptions.GetCaption((int)CCaptionID.AlarmsComponent);
            columnStatus = band.Columns[1];
            columnStatus.Width = 120;
            columnStatus.CellAppearance = cellAppearance;
            columnStatus.CellActivation = Activation.Disabled;
            columnStatus.Header.Caption = CCaptions.GetCaption((int)CCaptionID.AlarmsStatus);
            columnRobot = band.Columns[2];
            columnRobot.Hidden = true;
            columnJoint = band.Columns[3];
            columnJoint.Hidden = true;

            // Customize the grid's behavior
            dgSummary.DisplayLayout.Override.DefaultRowHeight = 30;
            dgSummary.DisplayLayout.Override.HeaderAppearance = cellAppearance;
            dgSummary.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            dgSummary.DisplayLayout.MaxColScrollRegions = 1;
            dgSummary.DisplayLayout.MaxRowScrollRegions = 1;
            dgSummary.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            dgSummary.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            dgSummary.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            dgSummary.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            dgSummary.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            dgSummary.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            dgSummary.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
            dgSummary.DisplayLayout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;
            dgSummary.DisplayLayout.Scrollbars = Scrollbars.Default;
        }

        // Tree: Summary, Controller with its general page, Robot with its general page and a
        // page for each joint. The node names are the keys treeAlarms_AfterSelect maps onto tabs.
        private void InitTree()
        {
            TreeNode node;

            treeAlarms.Nodes.Clear();
            // Summary and the two General nodes take their text from the tab captions, so this
            // must run after InitializeComponent has created the tabs.
            treeAlarms.Nodes.Add("Summary", tabAlarms.Tabs[TAB_SUMMARY].Text);
            node = treeAlarms.Nodes.Add("Controller", CCaptions.GetCaption((int)CCaptionID.AlarmsController));
            node.Nodes.Add("ControllerGeneral", tabAlarms.Tabs[TAB_CTRLR_GENERAL].Text);
            node = treeAlarms.Nodes.Add("Robot", CCaptions.GetCaption((int)CCaptionID.AlarmsRobot));
            node.Nodes.Add("RobotGeneral", tabAlarms.Tabs[TAB_ROBOT_GENERAL].Text);
            // One child per joint, named Joint1 to JointN; treeAlarms_AfterSelect parses the
            // number after the first five characters. Example: NumOfJoints 4 gives nodes Joint1 to
            // Joint4.
            for (int joint = 1; joint <= AppMain.Robot.NumOfJoints; joint++)
            {
                node.Nodes.Add("Joint" + joint, string.Format(CCaptions.GetCaption((int)CCaptionID.AlarmsRobotJoint), joint));
            }
            // Everything is expanded so every joint node is reachable with one click.
            treeAlarms.ExpandAll();
        }

        // Summary: one row for each part in Warning status. Robot 0 is the controller, joint 0 the
        // robot itself (see dgSummary_DoubleClickRow).
        private void LoadSummary()
        {
            CController.SControllerHealthInfo[] ctrlInfo = null;
            CController.SRobotJointHealthInfo[] info = null;
            // The table was created in InitSummaryGrid, which the Load handler runs before the
            // form can be used.
            DataTable table = (DataTable)dgSummary.DataSource;

            // Rows are rebuilt from scratch; when a read fails the grid stays empty and, unlike
            // the other loaders, no message is shown.
            table.Rows.Clear();
            // The && short-circuit reads ctrlInfo[0] only after a zero return code; the controller
            // row gets Robot 0 so a double-click opens the controller page.
            if (AppMain.Controller.GetAllControllerHealthInfo(ref ctrlInfo) == 0 && ctrlInfo[0].Status == CController.EHealthStatus.Warning)
            {
                table.Rows.Add(CCaptions.GetCaption((int)CCaptionID.AlarmsBattery), ctrlInfo[0].Status.ToString(), 0, 0);
            }
            if (AppMain.Controller.GetAllRobotHealthInfo(ref info) == 0)
            {
                // The robot battery comes from the Battery field of the first joint entry and is
                // added with joint 0.
                AddSummaryRow(table, info[0].Battery, CCaptionID.AlarmsBattery, 0);
                // Joint j uses info[j - 1]; the loop stops at the smaller of NumOfJoints and
                // info.Length, e.g. 4 joints with 3 entries lists joints 1 to 3. Rows per joint
                // come in the order belt, grease, motor, gear, ball spline.
                for (int joint = 1; joint <= AppMain.Robot.NumOfJoints && joint <= info.Length; joint++)
                {
                    AddSummaryRow(table, info[joint - 1].Belt, CCaptionID.AlarmsBelt, joint);
                    AddSummaryRow(table, info[joint - 1].Grease, CCaptionID.AlarmsGrease, joint);
                    AddSummaryRow(table, info[joint - 1].Motor, CCaptionID.AlarmsMotor, joint);
                    AddSummaryRow(table, info[joint - 1].Gear, CCaptionID.AlarmsGear, joint);
                    AddSummaryRow(table, info[joint - 1].Ballspline, CCaptionID.AlarmsBallSpline, joint);
                }
            }
        }

        /// <summary>
        /// Adds a row only for an enabled part in Warning status; Robot is always 1, so the row
        /// routes to the robot side, and joint 0 marks the robot battery for the RobotGeneral page.
        /// </summary>
        private static void AddSummaryRow(DataTable table, CController.SRobotHealthInfo part, CCaptionID caption, int joint)
        {
            if (part.Enabled && part.Status == CController.EHealthStatus.Warning)
            {
                table.Rows.Add(CCaptions.GetCaption((int)caption), part.Status.ToString(), 1, joint);
            }
        }

        // Load controller maintenance information into the grid
        private void LoadController()
        {
            CController.SControllerHealthInfo[] info = default(CController.SControllerHealthInfo[]);
            int rc = 0;
            DataTable table = null;
            DataRow row = null;
            string format = null;
            float value;

            // Dates are written as yyyy-MM-dd, the same text btnChange_Click later parses back
            // with DateTime.Parse.
            format = "yyyy-MM-dd";
            // Zero means success; any other code is turned into a message below, and the grid
            // keeps its previous rows because it is cleared only on success.
            rc = AppMain.Controller.GetAllControllerHealthInfo(ref info);
			if (rc == 0)
			{
                table = ((DataTable)dgController.DataSource);
                table.Rows.Clear();
                row = table.NewRow();
                row["Part"] = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsBattery);
                // Unknown status leaves the date and months blank; btnChange_Click then starts the
                // edit dialog at the current time.
                if (rc != 0 || info[0].Status == CController.EHealthStatus.Unknown)
                {
                    row["Installation Date"] = "";
                    row["Months Remaining"] = "";
                }
                else
                {
                    row["Installation Date"] = info[0].InstallationDate.ToString(format);
                    value = info[0].MonthsRemaining;
                    // Months show one decimal, e.g. 7.26 becomes 7.3.
                    row["Months Remaining"] = value.ToString("0.0");
                }
                // These hidden values feed CDrawFilter1 and the button handlers; only the first
                // controller entry is ever shown.
                row["Part Type"] = info[0].PartType;
                row["consumption Value"] = info[0].ConsumptionRate;
                row["Health Status"] = info[0].Status;
                table.Rows.Add(row);
            }
            if (rc != 0)
            {
                beldaNor.Utils.MsgBox(AppMain.Controller.GetErrorMsg(rc));
            }
        }

        // Load robot maintenance information into the grid
        private void LoadRobotGeneral()
        {
            DataRow row = null;
            int rc = 0;
            DataTable table = null;
            string format = null;
            CController.SRobotHealthInfo robotInfo = default(CController.SRobotHealthInfo);
            CController.SRobotJointHealthInfo[] info = default(CController.SRobotJointHealthInfo[]);
            CRobot robot = null;
            float value;

            format = "yyyy-MM-dd";
            robot = AppMain.Robot;
            lblRobotGen.Text = "";
            // Reads the same joint array as LoadRobotJoint and LoadSummary; the robot battery
            // lives in element 0.
            rc = AppMain.Controller.GetAllRobotHealthInfo(ref info);
			if (rc == 0)
			{
                table = ((DataTable)dgRobotGeneral.DataSource);
                table.Rows.Clear();
                robotInfo = info[0].Battery;
                row = table.NewRow();
                row["Part"] = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsBattery);
                if (robotInfo.Status == CController.EHealthStatus.Unknown )
                {
                    row["Installation Date"] = "";
                    row["Months Remaining"] = "";
                }
                else
                {
                    row["Installation Date"] = robotInfo.InstallationDate.ToString(format);
                    value = robotInfo.MonthsRemaining;
                    row["Months Remaining"] = value.ToString("0.0");
                }
                row["Part Type"] = robotInfo.PartType;
                row["consumption Value"] = robotInfo.ConsumptionRate;
                row["Health Status"] = robotInfo.Status;
                table.Rows.Add(row);
            }
            // A failed read shows the controller's error text and leaves the earlier rows in
            // place.
            if (rc != 0)
            {
                beldaNor.Utils.MsgBox(AppMain.Controller.GetErrorMsg(rc));
            }
        }

        // Load joint maintenance information into the grid
        private void LoadRobotJoint()
        {
            DataRow row = null;
            DataTable table = null;
            string format = null;
            CController.SRobotHealthInfo jointInfo;
            int index;
            CController.SRobotJointHealthInfo[] info = default(CController.SRobotJointHealthInfo[]);
            int rc = 0;
            CRobot robot = null;
            float value;

            // m_jointNumber is 1-based from the tree node name, so Joint3 reads info[2]; it has to
            // be set by treeAlarms_AfterSelect before this runs.
            index = m_jointNumber - 1;
            format = "yyyy-MM-dd";
            robot = AppMain.Robot;
            lblRobotJoint.Text = string.Format(CCaptions.GetCaption((int)CCaptionID.AlarmsRobotJoint), m_jointNumber);
            rc = AppMain.Controller.GetAllRobotHealthInfo(ref info);
			if (rc == 0)
			{
                table = ((DataTable)dgRobotJoint.DataSource);
                // Rows are cleared, then up to five added in the order gear, belt, motor, ball
                // spline, grease; a disabled part gets no row, so the grid can end up empty.
                table.Rows.Clear();
                jointInfo = info[index].Gear;
                if (jointInfo.Enabled)
                {
                    row = table.NewRow();
                    row["Part"] = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsGear);
                    if (jointInfo.Status == CController.EHealthStatus.Unknown)
                    {
                        row["Installation Date"] = "";
                        row["Months Remaining"] = "";
                    }
                    else
                    {
                        row["Installation Date"] = jointInfo.InstallationDate.ToString(format);
                        value = jointInfo.MonthsRemaining;
                        row["Months Remaining"] = value.ToString("0.0");
                    }
                    row["Part Type"] = jointInfo.PartType;
                    row["consumption Value"] = jointInfo.ConsumptionRate;
                    row["Health Status"] = jointInfo.Status;
                    table.Rows.Add(row);
                }
                jointInfo = info[index].Belt;
                if (jointInfo.Enabled)
                {
                    row = table.NewRow();
                    row["Part"] = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsBelt);
                    if (jointInfo.Status == CController.EHealthStatus.Unknown )
                    {
                        row["Installation Date"] = "";
                        row["Months Remaining"] = "";
                    }
                    else
                    {
                        row["Installation Date"] = jointInfo.InstallationDate.ToString(format);
                        value = jointInfo.MonthsRemaining;
                        row["Months Remaining"] = value.ToString("0.0");
                    }
                    row["Part Type"] = jointInfo.PartType;
                    row["consumption Value"] = jointInfo.ConsumptionRate;
                    row["Health Status"] = jointInfo.Status;
                    table.Rows.Add(row);
                }
                jointInfo = info[index].Motor;
                if (jointInfo.Enabled)
                {
                    row = table.NewRow();
                    row["Part"] = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsMotor);
                    if (jointInfo.Status == CController.EHealthStatus.Unknown)
                    {
                        row["Installation Date"] = "";
                        row["Months Remaining"] = "";
                    }
                    else
                    {
                        row["Installation Date"] = jointInfo.InstallationDate.ToString(format);
                        value = jointInfo.MonthsRemaining;
                        row["Months Remaining"] = value.ToString("0.0");
                    }
                    row["Part Type"] = jointInfo.PartType;
                    row["consumption Value"] = jointInfo.ConsumptionRate;
                    row["Health Status"] = jointInfo.Status;
                    table.Rows.Add(row);
                }
                jointInfo = info[index].Ballspline;
                if (jointInfo.Enabled)
                {
                    row = table.NewRow();
                    row["Part"] = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsBallSpline);
                    if (jointInfo.Status == CController.EHealthStatus.Unknown)
                    {
                        row["Installation Date"] = "";
                        row["Months Remaining"] = "";
                    }
                    else
                    {
                        row["Installation Date"] = jointInfo.InstallationDate.ToString(format);
                        value = jointInfo.MonthsRemaining;
                        row["Months Remaining"] = value.ToString("0.0");
                    }
                    row["Part Type"] = jointInfo.PartType;
                    row["consumption Value"] = jointInfo.ConsumptionRate;
                    row["Health Status"] = jointInfo.Status;
                    table.Rows.Add(row);
                }
                jointInfo = info[index].Grease;
                if (jointInfo.Enabled)
                {
                    row = table.NewRow();
                    row["Part"] = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsGrease);
                    if (jointInfo.Status == CController.EHealthStatus.Unknown)
                    {
                        row["Installation Date"] = "";
                        row["Months Remaining"] = "";
                    }
                    else
                    {
                        row["Installation Date"] = jointInfo.InstallationDate.ToString(format);
                        value = jointInfo.MonthsRemaining;
                        row["Months Remaining"] = value.ToString("0.0");
                    }
                    row["Part Type"] = jointInfo.PartType;
                    row["consumption Value"] = jointInfo.ConsumptionRate;
                    row["Health Status"] = jointInfo.Status;
                    table.Rows.Add(row);
                }
            }
            // On failure the message is shown and the grid is left as it was.
            if (rc != 0)
            {
                beldaNor.Utils.MsgBox(AppMain.Controller.GetErrorMsg(rc));
            }
        }

        // Handler for robot maintenance change events
        private void RobotHealthChanged(System.Object sender, CController.RobotHealthChangedEventArgs e)
        {
            // Deferred like the controller events; the reload happens on the Shown loop's next
            // pass, using whichever tab is selected then.
            m_refreshPage = true;
        }
        // Handler for robot maintenance warning clear events
        private void RobotWarningClear(System.Object sender, CController.RobotWarningClearEventArgs e)
        {
            // Same deferred refresh; a cleared warning reaches the grid on the next reload.
            m_refreshPage = true;
        }

        private void treeAlarms_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = null;
            string tabType = null;

            node = e.Node;
            // The node name selects both the loader and the tab key used on the last line.
            tabType = node.Name;
            if (tabType == "Summary")
            {
                LoadSummary();
            }
            else
            {
                // The Controller parent node opens the same page as its ControllerGeneral child.
                if ((tabType == "Controller") || (tabType == "ControllerGeneral"))
                {
                    tabType = "ControllerGeneral";
                    LoadController();
                }
                else if ((tabType == "Robot"))
                {
                    // m_robotNumber is always set to 1 here; the parent Robot node maps onto the
                    // RobotGeneral tab.
                    m_robotNumber = 1;
                    tabType = "RobotGeneral";
                    LoadRobotGeneral();
                }
                else if (tabType == "RobotGeneral")
                {
                    m_robotNumber = 1;
                    LoadRobotGeneral();
                }
                else if (tabType.Substring(0, 5) == "Joint")
                {
                    m_robotNumber = 1;
                    m_jointNumber = int.Parse(tabType.Substring(5));
                    tabType = "RobotJoint";
                    LoadRobotJoint();
                }
            }
            // Switching after loading raises SelectedTabChanged, which shows or hides Change and
            // Clear.
            this.tabAlarms.SelectedTab = this.tabAlarms.Tabs[tabType];
        }
        

        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            // Close goes through FormClosing, which the first time cancels and sets m_close so the
            // Shown loop ends and closes again.
            this.Close();
        }

        private void btnClear_Click(System.Object sender, System.EventArgs e)
        {
            int rc = 0;
            CController.ERobotPartType partType = default(CController.ERobotPartType);

            // Answering No leaves the warnings and grids unchanged.
            if (beldaNor.Utils.AskYesNo(beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsClear)) == DialogResult.No)
            {
                return;
            }
            switch (tabAlarms.SelectedTab.Index)
            {
                // Summary has no clear action; the button is hidden on that tab.
                case TAB_SUMMARY:
                    break;
                case TAB_CTRLR_GENERAL:
                    // On success the page is reloaded so the new status reaches the grid; on
                    // failure the grid keeps its rows and an error message is shown.
                    rc = AppMain.Controller.ResetControllerHealthWarning(CController.EControllerPartType.Battery);
                    if (rc != 0)
                    {
                        beldaNor.Utils.MsgBox(AppMain.Controller.MakeErrMsg(rc));
                    }
                    else
                    {
                        LoadController();
                    }
                    break;
                case TAB_ROBOT_GENERAL:
                    // The robot battery reset passes m_robotNumber with 1 as the second argument,
                    // where the joint page passes m_jointNumber.
                    rc = AppMain.Controller.ResetRobotHealthWarning(m_robotNumber, 1, CController.ERobotPartType.Battery);
                    if (rc != 0)
                    {
                        beldaNor.Utils.MsgBox(AppMain.Controller.MakeErrMsg(rc));
                    }
                    else
                    {
                        LoadRobotGeneral();
                    }
                    break;
                case TAB_ROBOT_JOINT:
                    // Uses the active row's hidden Part Type to pick which joint part's warning to
                    // reset. With no active row there is nothing to reset.
                    if (this.dgRobotJoint.ActiveRow == null)
                    {
                        break;
                    }
                    // The hidden Part Type cell holds the part enum as Int32, so it is unboxed to
                    // int before the enum cast.
                    partType = (CController.ERobotPartType)(int)this.dgRobotJoint.ActiveRow.Cells["Part Type"].Value;
                    rc = AppMain.Controller.ResetRobotHealthWarning(m_robotNumber, m_jointNumber, partType);
                    if (rc != 0)
                    {
                        beldaNor.Utils.MsgBox(AppMain.Controller.MakeErrMsg(rc));
                    }
                    else
                    {
                        LoadRobotJoint();
                    }
                    break;
            }
        }
        private void dgSummary_DoubleClickRow(System.Object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            int robot = 0;
            int joint = 0;

            // These hidden cells were set by LoadSummary: Robot 0 means the controller battery,
            // Joint 0 the robot battery, anything else a joint number.
            robot = (int)dgSummary.ActiveRow.Cells["Robot"].Value;
            joint = (int)dgSummary.ActiveRow.Cells["Joint"].Value;
            if (robot == 0)
            {
                // Setting SelectedNode fires treeAlarms_AfterSelect, which loads the page and
                // switches tabs. Example: a Motor row for joint 2 selects node Joint2.
                treeAlarms.SelectedNode = treeAlarms.Nodes["Controller"].Nodes["ControllerGeneral"];
            }
            else if (joint == 0)
            {
                treeAlarms.SelectedNode = treeAlarms.Nodes["Robot"].Nodes["RobotGeneral"];
            }
            else
            {
                int jointNum = joint;
                treeAlarms.SelectedNode = treeAlarms.Nodes["Robot"].Nodes["Joint" + jointNum];
            }
        }

        private void dgController_AfterRowActivate(System.Object sender, System.EventArgs e)
        {
            // Change is enabled for any activated row; Clear only when Health Status is Warning,
            // so a row in any other status leaves Clear disabled.
            CController.EHealthStatus status = (CController.EHealthStatus)(int)this.dgController.ActiveRow.Cells["Health Status"].Value;
            this.btnChange.Enabled = true;
            this.btnClear.Enabled = (status == CController.EHealthStatus.Warning);
        }

        private void dgRobotGeneral_AfterRowActivate(System.Object sender, System.EventArgs e)
        {
            // Same rule as the controller grid: Clear follows the Warning status of the newly
            // active row.
            CController.EHealthStatus status = (CController.EHealthStatus)(int)this.dgRobotGeneral.ActiveRow.Cells["Health Status"].Value;
            this.btnChange.Enabled = true;
            this.btnClear.Enabled = (status == CController.EHealthStatus.Warning);
        }

        private void dgRobotJoint_AfterRowActivate(System.Object sender, System.EventArgs e)
        {
            // Same rule again; on this page the active row also chooses which part Change and
            // Clear act on.
            CController.EHealthStatus status = (CController.EHealthStatus)(int)this.dgRobotJoint.ActiveRow.Cells["Health Status"].Value;
            this.btnChange.Enabled = true;
            this.btnClear.Enabled = (status == CController.EHealthStatus.Warning);
        }

        private void tabAlarms_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Hide Change & Clear buttons on summary page
            if (e.Tab.Index == TAB_SUMMARY)
            {
                this.btnChange.Visible = false;
                this.btnClear.Visible = false;
            }
            else
            {
                // Both buttons act on the active row of a detail grid, so they appear only on the
                // three detail tabs.
                this.btnChange.Visible = true;
                this.btnClear.Visible = true;
            }
        }

        //
        // Form has been shown -- refresh the current page whenever a health event arrives
        //
        // ARGUMENTS    e         - Not used
        //
        private void frmControllerAlarms2_Shown(System.Object sender, System.EventArgs e)
        {
            // This loop runs inside the Shown event and keeps the form responsive through
            // DoEvents; it is how health events reach the grids, sleeping 10 ms between passes.
            m_close = false;
            do
            {
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(10);
                if (m_refreshPage)
                {
                    // The flag is cleared before reloading, so an event that arrives during the
                    // reload schedules one more pass.
                    m_refreshPage = false;
                    // The reload follows the selected tab, not the tree node; the RobotJoint tab
                    // reloads the joint in m_jointNumber.
                    switch (this.tabAlarms.SelectedTab.Index)
                    {
                        case TAB_SUMMARY:
                            LoadSummary();
                            break;
                        case TAB_CTRLR_GENERAL:
                            LoadController();
                            break;
                        case TAB_ROBOT_GENERAL:
                            LoadRobotGeneral();
                            break;
                        case TAB_ROBOT_JOINT:
                            LoadRobotJoint();
                            break;
                    }
                }
            } while (!m_close);
            // m_close is set only by FormClosing after it unsubscribes; this second Close is let
            // through because m_close is now true.
            this.Close();
        }

        private void frmControllerAlarms2_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the title-bar help button from entering its pointer help mode and
            // shows the maintenance topic instead.
            e.Cancel = true;
            AppMain.ShowHelp(EHelpID.ToolsControllerMaintenance);
        }

        private void frmControllerAlarms2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 shows the same help topic as the title-bar button.
            AppMain.ShowHelp(EHelpID.ToolsControllerMaintenance);
        }

        private void frmControllerAlarms2_Load(object sender, System.EventArgs e)
        {
            // Escape now triggers btnClose, so it takes the same FormClosing path as the Close
            // button.
            this.CancelButton = this.btnClose;
            beldaNor.CCaptions.LoadCaptions(this.Controls);
            this.Text = beldaNor.CCaptions.GetCaption((int)CCaptionID.ToolsControllerMaintenance);
            // The tree and all four grid tables are built here, before the form is shown, so every
            // loader finds its DataSource ready.
            InitTree();
            InitSummaryGrid();
            InitGrid(this.dgController);
            InitGrid(this.dgRobotGeneral);
            InitGrid(this.dgRobotJoint);

            // Hook into the wacthdog events
            AppMain.Controller.ControllerHealthChanged += new CController.ControllerHealthChangedEventHandler(ControllerHealthChanged);
            AppMain.Controller.ControllerWarningClear += new CController.ControllerWarningClearEventHandler(ControllerWarningClear);
            AppMain.Controller.RobotHealthChanged += new CController.RobotHealthChangedEventHandler(RobotHealthChanged);
            AppMain.Controller.RobotWarningClear += new CController.RobotWarningClearEventHandler(RobotWarningClear);
            // Summary grid height depends on ecCore.LangID and is set before MyPerformScaling runs
            // over the form.
            if (ecCore.LangID == 1)
            {
                dgSummary.Height = 82;
            }
            else
            {
                dgSummary.Height = 78;
            }
            beldaNor.Utils.MyPerformScaling(this);
            // StartPosition is Manual, so the form is placed by CenterOnScreen once scaling has
            // fixed its size.
            beldaNor.Utils.CenterOnScreen(this);
        }

        private void frmControllerAlarms2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // First close request: unsubscribe, set m_close and cancel, so the Shown loop can
            // leave its pump before the form really closes; the second Close from that loop finds
            // m_close true and passes.
            if (!m_close)
            {
                AppMain.Controller.ControllerHealthChanged -= new CController.ControllerHealthChangedEventHandler(ControllerHealthChanged);
                AppMain.Controller.ControllerWarningClear -= new CController.ControllerWarningClearEventHandler(ControllerWarningClear);
                AppMain.Controller.RobotHealthChanged -= new CController.RobotHealthChangedEventHandler(RobotHealthChanged);
                AppMain.Controller.RobotWarningClear -= new CController.RobotWarningClearEventHandler(RobotWarningClear);
                m_close = true;
                e.Cancel = true;
            }
        }

        private void btnChange_Click(System.Object sender, System.EventArgs e)
        {
            frmControllerAlarmChange2 frm = null;
            string sValue = null;
            int rc = 0;
            int tabIndex;
            CController.SRobotHealthInfo robotAlarmInfo = default(CController.SRobotHealthInfo);
            DialogResult r;
            DateTime dt;
            DateTime def;
            CController.SControllerHealthInfo controllerInfo = default(CController.SControllerHealthInfo);


            // The edit dialog is prefilled from the active row of the selected tab; without an
            // active row the method returns before showing it.
            frm = new frmControllerAlarmChange2();
            tabIndex = this.tabAlarms.SelectedTab.Index;
            switch (tabIndex)
            {
                // Nothing is prefilled on Summary; the Change button is hidden on that tab.
                case TAB_SUMMARY:
                    break;
                case TAB_CTRLR_GENERAL:
                    frm.ComponentName = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsController);
                    frm.PartName = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsBattery);
                    if (this.dgController.ActiveRow == null)
                    {
                        return;
                    }
                    // Installation Date holds the yyyy-MM-dd text written by LoadController, or
                    // empty for Unknown status, in which case the dialog starts at the current
                    // time.
                    sValue = (string)this.dgController.ActiveRow.Cells["Installation Date"].Value;
                    if (string.IsNullOrEmpty(sValue))
                    {
                        def = System.DateTime.Now;
                        frm.InstallationDate = def;
                    }
                    else
                    {
                        dt = System.DateTime.Parse(sValue);
                        frm.InstallationDate = dt;
                    }
                    break;
                case TAB_ROBOT_GENERAL:
                    frm.ComponentName = string.Format(beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsRobot), m_robotNumber);
                    frm.PartName = beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsBattery);
                    if (this.dgRobotGeneral.ActiveRow == null)
                    {
                        return;
                    }
                    sValue = (string)this.dgRobotGeneral.ActiveRow.Cells["Installation Date"].Value;
                    if (string.IsNullOrEmpty(sValue))
                    {
                        def = System.DateTime.Now;
                        frm.InstallationDate = def;

                    }
                    else
                    {
                        dt = System.DateTime.Parse(sValue);
                        frm.InstallationDate = dt;
                    }
                    break;
                case TAB_ROBOT_JOINT:
                    frm.ComponentName = string.Format(beldaNor.CCaptions.GetCaption((int)CCaptionID.AlarmsRobotJoint), m_jointNumber);
                    if (this.dgRobotJoint.ActiveRow == null)
                    {
                        return;
                    }
                    // The part name comes from the hidden Part Type of the active row.
                    frm.PartName = AppMain.Controller.GetRobotPartName((CController.ERobotPartType)(int)this.dgRobotJoint.ActiveRow.Cells["Part Type"].Value);
                    sValue = (string)this.dgRobotJoint.ActiveRow.Cells["Installation Date"].Value;
                    if (string.IsNullOrEmpty(sValue))
                    {
                        def = System.DateTime.Now;
                        frm.InstallationDate = def;
                    }
                    else
                    {
                        dt = System.DateTime.Parse(sValue);
                        frm.InstallationDate = dt;

                    }
                    break;
            }
            // Any result other than OK leaves everything unchanged.
            r = frm.ShowDialog();
            if (r == DialogResult.OK)
            {
                beldaNor.Utils.SetCursor(Cursors.WaitCursor);
                // The literals 1, 2 and 3 are the values of TAB_CTRLR_GENERAL, TAB_ROBOT_GENERAL
                // and TAB_ROBOT_JOINT.
                int n = this.tabAlarms.SelectedTab.Index;
                switch (n)
                {
                    case 1:
                        // Only InstallationDate is filled; the other fields of the struct keep
                        // their default values when passed to SetControllerHealthInfo.
                        controllerInfo.InstallationDate = frm.InstallationDate;
                        rc = AppMain.Controller.SetControllerHealthInfo(CController.EControllerPartType.Battery, controllerInfo);
                        if (rc == 0)
                        {
                            LoadController();
                        }
                        break;
                    case 2:
                        robotAlarmInfo.InstallationDate = frm.InstallationDate;
                        // The robot battery is written with 1 as first argument; the joint case
                        // passes m_jointNumber and the active row's Part Type.
                        rc = AppMain.Controller.SetRobotHealthInfo(1, CController.ERobotPartType.Battery, robotAlarmInfo);
                        if (rc == 0)
                        {
                            LoadRobotGeneral();
                        }
                        break;
                    case 3:
                        robotAlarmInfo.InstallationDate = frm.InstallationDate;
                        rc = AppMain.Controller.SetRobotHealthInfo(m_jointNumber, (CController.ERobotPartType)(int)this.dgRobotJoint.ActiveRow.Cells["Part Type"].Value, robotAlarmInfo);
                        if (rc == 0)
                        {
                            LoadRobotJoint();
                        }
                        break;
                }
                beldaNor.Utils.SetCursor(Cursors.Default);
                // The cursor is restored before any error is shown; a failed write leaves the grid
                // unreloaded.
                if (rc != 0)
                {
                    beldaNor.Utils.MsgBox(AppMain.Controller.MakeErrMsg(rc));
                }
            }
        }

        /// <summary>
        /// Designer layout. Only four page controls join tabAlarms as tabs; the keys set here are
        /// the names treeAlarms_AfterSelect selects, and their order fixes the TAB_ indices.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmControllerAlarms2));
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxSummary = new beldaNor.ecGroupBox();
            this.lblSummary = new beldaNor.ecLabel();
            this.dgSummary = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxController = new beldaNor.ecGroupBox();
            this.lblControllerMsg = new beldaNor.ecLabel();
            this.dgController = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxRobotGeneral = new beldaNor.ecGroupBox();
            this.lblRobotGenMsg = new beldaNor.ecLabel();
            this.lblRobotGen = new beldaNor.ecLabel();
            this.dgRobotGeneral = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxRobotJoint = new beldaNor.ecGroupBox();
            this.lblRobotJointMsg = new beldaNor.ecLabel();
            this.lblRobotJoint = new beldaNor.ecLabel();
            this.dgRobotJoint = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnChange = new beldaNor.ecButton();
            this.btnClose = new beldaNor.ecButton();
            this.treeAlarms = new System.Windows.Forms.TreeView();
            this.tabAlarms = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep1 = new beldaNor.ecGroupBox();
            this.cmbNumTeachPoints = new beldaNor.ecComboBox();
            this.lblNumTeachPoints = new beldaNor.ecLabel();
            this.cmbToolNumber = new beldaNor.ecComboBox();
            this.lblSelectToolNumber = new beldaNor.ecLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep2 = new beldaNor.ecGroupBox();
            this.lblStep2 = new beldaNor.ecLabel();
            this.picStep2 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep3 = new beldaNor.ecGroupBox();
            this.lblStep3 = new beldaNor.ecLabel();
            this.picStep3 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxFinish = new beldaNor.ecGroupBox();
            this.lblToolFinish = new beldaNor.ecLabel();
            this.lblNewDef = new beldaNor.ecLabel();
            this.lblPrevDef = new beldaNor.ecLabel();
            this.lblNewDefLabel = new beldaNor.ecLabel();
            this.lblPrevDefLabel = new beldaNor.ecLabel();
            this.lblToolDefined = new beldaNor.ecLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep6 = new beldaNor.ecGroupBox();
            this.lblStep6 = new beldaNor.ecLabel();
            this.picStep6 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep0 = new beldaNor.ecGroupBox();
            this.pic2DTool = new System.Windows.Forms.PictureBox();
            this.pic3DTool = new System.Windows.Forms.PictureBox();
            this.lbl2DTool = new beldaNor.ecLabel();
            this.lbl3DTool = new beldaNor.ecLabel();
            this.opt2DTool = new beldaNor.ecRadioButton();
            this.opt3DTool = new beldaNor.ecRadioButton();
            this.btnClear = new beldaNor.ecButton();
            this.ultraTabPageControl10.SuspendLayout();
            this.gboxSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSummary)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.gboxController.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgController)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.gboxRobotGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRobotGeneral)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            this.gboxRobotJoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRobotJoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabAlarms)).BeginInit();
            this.tabAlarms.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.gboxStep1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.gboxStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep2)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.gboxStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep3)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.gboxFinish.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.gboxStep6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep6)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            this.gboxStep0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2DTool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3DTool)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.gboxSummary);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(488, 324);
            // 
            // gboxSummary
            // 
            this.gboxSummary.CaptionID = 3467;
            this.gboxSummary.Controls.Add(this.lblSummary);
            this.gboxSummary.Controls.Add(this.dgSummary);
            this.gboxSummary.Location = new System.Drawing.Point(0, 0);
            this.gboxSummary.Name = "gboxSummary";
            this.gboxSummary.Size = new System.Drawing.Size(484, 324);
            this.gboxSummary.TabIndex = 0;
            this.gboxSummary.TabStop = false;
            this.gboxSummary.Text = "Maintenance Summary";
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.CaptionID = 3471;
            this.lblSummary.Location = new System.Drawing.Point(24, 40);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(421, 13);
            this.lblSummary.TabIndex = 8;
            this.lblSummary.Text = "Double-click on an item below for more details, or select an item from the tree o" +
                "n the left.";
            // 
            // dgSummary
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgSummary.DisplayLayout.Appearance = appearance5;
            this.dgSummary.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dgSummary.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.dgSummary.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgSummary.DisplayLayout.GroupByBox.BandLabelAppearance = appearance7;
            this.dgSummary.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgSummary.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance8.BackColor2 = System.Drawing.SystemColors.Control;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgSummary.DisplayLayout.GroupByBox.PromptAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgSummary.DisplayLayout.Override.ActiveCellAppearance = appearance9;
            appearance10.BackColor = System.Drawing.SystemColors.Highlight;
            appearance10.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgSummary.DisplayLayout.Override.ActiveRowAppearance = appearance10;
            this.dgSummary.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgSummary.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            this.dgSummary.DisplayLayout.Override.CardAreaAppearance = appearance11;
            appearance12.BorderColor = System.Drawing.Color.Silver;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgSummary.DisplayLayout.Override.CellAppearance = appearance12;
            this.dgSummary.DisplayLayout.Override.CellPadding = 0;
            appearance13.BackColor = System.Drawing.SystemColors.Control;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.dgSummary.DisplayLayout.Override.GroupByRowAppearance = appearance13;
            appearance14.TextHAlignAsString = "Left";
            this.dgSummary.DisplayLayout.Override.HeaderAppearance = appearance14;
            this.dgSummary.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance15.BackColor = System.Drawing.SystemColors.Window;
            appearance15.BorderColor = System.Drawing.Color.Silver;
            this.dgSummary.DisplayLayout.Override.RowAppearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgSummary.DisplayLayout.Override.TemplateAddRowAppearance = appearance16;
            this.dgSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgSummary.Location = new System.Drawing.Point(112, 72);
            this.dgSummary.Name = "dgSummary";
            this.dgSummary.Size = new System.Drawing.Size(252, 78);
            this.dgSummary.TabIndex = 7;
            this.dgSummary.Text = "ultraGrid2";
            this.dgSummary.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.dgSummary_DoubleClickRow);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.gboxController);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(488, 324);
            // 
            // gboxController
            // 
            this.gboxController.CaptionID = 3468;
            this.gboxController.Controls.Add(this.lblControllerMsg);
            this.gboxController.Controls.Add(this.dgController);
            this.gboxController.Location = new System.Drawing.Point(0, 0);
            this.gboxController.Name = "gboxController";
            this.gboxController.Size = new System.Drawing.Size(484, 324);
            this.gboxController.TabIndex = 2;
            this.gboxController.TabStop = false;
            this.gboxController.Text = "Controller Maintenance";
            // 
            // lblControllerMsg
            // 
            this.lblControllerMsg.AutoSize = true;
            this.lblControllerMsg.CaptionID = 3461;
            this.lblControllerMsg.Location = new System.Drawing.Point(20, 40);
            this.lblControllerMsg.Name = "lblControllerMsg";
            this.lblControllerMsg.Size = new System.Drawing.Size(321, 13);
            this.lblControllerMsg.TabIndex = 7;
            this.lblControllerMsg.Text = "Note: If Consumption is 100% or more, the part should be replaced.";
            // 
            // dgController
            // 
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgController.DisplayLayout.Appearance = appearance17;
            this.dgController.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dgController.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance18.BorderColor = System.Drawing.SystemColors.Window;
            this.dgController.DisplayLayout.GroupByBox.Appearance = appearance18;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgController.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
            this.dgController.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgController.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance20.BackColor2 = System.Drawing.SystemColors.Control;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgController.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgController.DisplayLayout.Override.ActiveCellAppearance = appearance21;
            appearance22.BackColor = System.Drawing.SystemColors.Highlight;
            appearance22.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgController.DisplayLayout.Override.ActiveRowAppearance = appearance22;
            this.dgController.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgController.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            this.dgController.DisplayLayout.Override.CardAreaAppearance = appearance23;
            appearance24.BorderColor = System.Drawing.Color.Silver;
            appearance24.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgController.DisplayLayout.Override.CellAppearance = appearance24;
            this.dgController.DisplayLayout.Override.CellPadding = 0;
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.dgController.DisplayLayout.Override.GroupByRowAppearance = appearance25;
            appearance26.TextHAlignAsString = "Left";
            this.dgController.DisplayLayout.Override.HeaderAppearance = appearance26;
            this.dgController.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance27.BackColor = System.Drawing.SystemColors.Window;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            this.dgController.DisplayLayout.Override.RowAppearance = appearance27;
            appearance28.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgController.DisplayLayout.Override.TemplateAddRowAppearance = appearance28;
            this.dgController.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgController.Location = new System.Drawing.Point(20, 84);
            this.dgController.Name = "dgController";
            this.dgController.Size = new System.Drawing.Size(444, 72);
            this.dgController.TabIndex = 6;
            this.dgController.Text = "ultraGrid2";
            this.dgController.AfterRowActivate += new System.EventHandler(this.dgController_AfterRowActivate);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gboxRobotGeneral);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(488, 324);
            // 
            // gboxRobotGeneral
            // 
            this.gboxRobotGeneral.CaptionID = 3469;
            this.gboxRobotGeneral.Controls.Add(this.lblRobotGenMsg);
            this.gboxRobotGeneral.Controls.Add(this.lblRobotGen);
            this.gboxRobotGeneral.Controls.Add(this.dgRobotGeneral);
            this.gboxRobotGeneral.Location = new System.Drawing.Point(0, 0);
            this.gboxRobotGeneral.Name = "gboxRobotGeneral";
            this.gboxRobotGeneral.Size = new System.Drawing.Size(484, 324);
            this.gboxRobotGeneral.TabIndex = 3;
            this.gboxRobotGeneral.TabStop = false;
            this.gboxRobotGeneral.Text = "Robot Maintenance: General";
            // 
            // lblRobotGenMsg
            // 
            this.lblRobotGenMsg.AutoSize = true;
            this.lblRobotGenMsg.CaptionID = 3461;
            this.lblRobotGenMsg.Location = new System.Drawing.Point(20, 56);
            this.lblRobotGenMsg.Name = "lblRobotGenMsg";
            this.lblRobotGenMsg.Size = new System.Drawing.Size(321, 13);
            this.lblRobotGenMsg.TabIndex = 8;
            this.lblRobotGenMsg.Text = "Note: If Consumption is 100% or more, the part should be replaced.";
            // 
            // lblRobotGen
            // 
            this.lblRobotGen.AutoSize = true;
            this.lblRobotGen.Location = new System.Drawing.Point(20, 32);
            this.lblRobotGen.Name = "lblRobotGen";
            this.lblRobotGen.Size = new System.Drawing.Size(80, 13);
            this.lblRobotGen.TabIndex = 4;
            this.lblRobotGen.Text = "Robot: 1, name";
            // 
            // dgRobotGeneral
            // 
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgRobotGeneral.DisplayLayout.Appearance = appearance29;
            this.dgRobotGeneral.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dgRobotGeneral.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance30.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance30.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance30.BorderColor = System.Drawing.SystemColors.Window;
            this.dgRobotGeneral.DisplayLayout.GroupByBox.Appearance = appearance30;
            appearance31.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgRobotGeneral.DisplayLayout.GroupByBox.BandLabelAppearance = appearance31;
            this.dgRobotGeneral.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgRobotGeneral.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance32.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance32.BackColor2 = System.Drawing.SystemColors.Control;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgRobotGeneral.DisplayLayout.GroupByBox.PromptAppearance = appearance32;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            appearance33.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRobotGeneral.DisplayLayout.Override.ActiveCellAppearance = appearance33;
            appearance34.BackColor = System.Drawing.SystemColors.Highlight;
            appearance34.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgRobotGeneral.DisplayLayout.Override.ActiveRowAppearance = appearance34;
            this.dgRobotGeneral.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgRobotGeneral.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance35.BackColor = System.Drawing.SystemColors.Window;
            this.dgRobotGeneral.DisplayLayout.Override.CardAreaAppearance = appearance35;
            appearance36.BorderColor = System.Drawing.Color.Silver;
            appearance36.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgRobotGeneral.DisplayLayout.Override.CellAppearance = appearance36;
            this.dgRobotGeneral.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.dgRobotGeneral.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance38.TextHAlignAsString = "Left";
            this.dgRobotGeneral.DisplayLayout.Override.HeaderAppearance = appearance38;
            this.dgRobotGeneral.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance39.BackColor = System.Drawing.SystemColors.Window;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            this.dgRobotGeneral.DisplayLayout.Override.RowAppearance = appearance39;
            appearance40.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgRobotGeneral.DisplayLayout.Override.TemplateAddRowAppearance = appearance40;
            this.dgRobotGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgRobotGeneral.Location = new System.Drawing.Point(20, 84);
            this.dgRobotGeneral.Name = "dgRobotGeneral";
            this.dgRobotGeneral.Size = new System.Drawing.Size(444, 72);
            this.dgRobotGeneral.TabIndex = 3;
            this.dgRobotGeneral.Text = "ultraGrid2";
            this.dgRobotGeneral.AfterRowActivate += new System.EventHandler(this.dgRobotGeneral_AfterRowActivate);
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.gboxRobotJoint);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(488, 324);
            // 
            // gboxRobotJoint
            // 
            this.gboxRobotJoint.CaptionID = 3470;
            this.gboxRobotJoint.Controls.Add(this.lblRobotJointMsg);
            this.gboxRobotJoint.Controls.Add(this.lblRobotJoint);
            this.gboxRobotJoint.Controls.Add(this.dgRobotJoint);
            this.gboxRobotJoint.Location = new System.Drawing.Point(0, 0);
            this.gboxRobotJoint.Name = "gboxRobotJoint";
            this.gboxRobotJoint.Size = new System.Drawing.Size(484, 324);
            this.gboxRobotJoint.TabIndex = 4;
            this.gboxRobotJoint.TabStop = false;
            this.gboxRobotJoint.Text = "Robot Maintenance: Joint";
            // 
            // lblRobotJointMsg
            // 
            this.lblRobotJointMsg.AutoSize = true;
            this.lblRobotJointMsg.CaptionID = 3473;
            this.lblRobotJointMsg.Location = new System.Drawing.Point(20, 56);
            this.lblRobotJointMsg.Name = "lblRobotJointMsg";
            this.lblRobotJointMsg.Size = new System.Drawing.Size(321, 13);
            this.lblRobotJointMsg.TabIndex = 9;
            this.lblRobotJointMsg.Text = "Note: If Consumption is 100% or more, the part should be replaced.";
            // 
            // lblRobotJoint
            // 
            this.lblRobotJoint.AutoSize = true;
            this.lblRobotJoint.Location = new System.Drawing.Point(20, 32);
            this.lblRobotJoint.Name = "lblRobotJoint";
            this.lblRobotJoint.Size = new System.Drawing.Size(120, 13);
            this.lblRobotJoint.TabIndex = 5;
            this.lblRobotJoint.Text = "Robot: 1, name, Joint: 1";
            // 
            // dgRobotJoint
            // 
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgRobotJoint.DisplayLayout.Appearance = appearance41;
            this.dgRobotJoint.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.dgRobotJoint.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance42.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance42.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance42.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance42.BorderColor = System.Drawing.SystemColors.Window;
            this.dgRobotJoint.DisplayLayout.GroupByBox.Appearance = appearance42;
            appearance43.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgRobotJoint.DisplayLayout.GroupByBox.BandLabelAppearance = appearance43;
            this.dgRobotJoint.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgRobotJoint.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance44.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance44.BackColor2 = System.Drawing.SystemColors.Control;
            appearance44.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance44.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgRobotJoint.DisplayLayout.GroupByBox.PromptAppearance = appearance44;
            appearance45.BackColor = System.Drawing.SystemColors.Window;
            appearance45.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRobotJoint.DisplayLayout.Override.ActiveCellAppearance = appearance45;
            appearance46.BackColor = System.Drawing.SystemColors.Highlight;
            appearance46.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgRobotJoint.DisplayLayout.Override.ActiveRowAppearance = appearance46;
            this.dgRobotJoint.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgRobotJoint.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance47.BackColor = System.Drawing.SystemColors.Window;
            this.dgRobotJoint.DisplayLayout.Override.CardAreaAppearance = appearance47;
            appearance48.BorderColor = System.Drawing.Color.Silver;
            appearance48.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgRobotJoint.DisplayLayout.Override.CellAppearance = appearance48;
            this.dgRobotJoint.DisplayLayout.Override.CellPadding = 0;
            appearance49.BackColor = System.Drawing.SystemColors.Control;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.dgRobotJoint.DisplayLayout.Override.GroupByRowAppearance = appearance49;
            appearance50.TextHAlignAsString = "Left";
            this.dgRobotJoint.DisplayLayout.Override.HeaderAppearance = appearance50;
            this.dgRobotJoint.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance51.BackColor = System.Drawing.SystemColors.Window;
            appearance51.BorderColor = System.Drawing.Color.Silver;
            this.dgRobotJoint.DisplayLayout.Override.RowAppearance = appearance51;
            appearance52.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgRobotJoint.DisplayLayout.Override.TemplateAddRowAppearance = appearance52;
            this.dgRobotJoint.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgRobotJoint.Location = new System.Drawing.Point(20, 84);
            this.dgRobotJoint.Name = "dgRobotJoint";
            this.dgRobotJoint.Size = new System.Drawing.Size(444, 224);
            this.dgRobotJoint.TabIndex = 4;
            this.dgRobotJoint.Text = "ultraGrid2";
            this.dgRobotJoint.AfterRowActivate += new System.EventHandler(this.dgRobotJoint_AfterRowActivate);
            // 
            // btnChange
            // 
            this.btnChange.CaptionID = 3445;
            this.btnChange.Location = new System.Drawing.Point(628, 60);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(80, 24);
            this.btnChange.TabIndex = 6;
            this.btnChange.Text = "&Change...";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnClose
            // 
            this.btnClose.CaptionID = 14;
            this.btnClose.Location = new System.Drawing.Point(628, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // treeAlarms
            // 
            this.treeAlarms.Location = new System.Drawing.Point(12, 12);
            this.treeAlarms.Name = "treeAlarms";
            this.treeAlarms.Size = new System.Drawing.Size(108, 320);
            this.treeAlarms.TabIndex = 0;
            this.treeAlarms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeAlarms_AfterSelect);
            // 
            // tabAlarms
            // 
            this.tabAlarms.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabAlarms.Controls.Add(this.ultraTabPageControl5);
            this.tabAlarms.Controls.Add(this.ultraTabPageControl6);
            this.tabAlarms.Controls.Add(this.ultraTabPageControl9);
            this.tabAlarms.Controls.Add(this.ultraTabPageControl10);
            this.tabAlarms.Location = new System.Drawing.Point(132, 8);
            this.tabAlarms.Name = "tabAlarms";
            this.tabAlarms.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabAlarms.Size = new System.Drawing.Size(488, 324);
            this.tabAlarms.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tabAlarms.TabIndex = 7;
            ultraTab1.Key = "Summary";
            ultraTab1.TabPage = this.ultraTabPageControl10;
            ultraTab1.Text = "Summary";
            ultraTab2.Key = "ControllerGeneral";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "ControllerGeneral";
            ultraTab3.Key = "RobotGeneral";
            ultraTab3.TabPage = this.ultraTabPageControl6;
            ultraTab3.Text = "RobotGeneral";
            ultraTab4.Key = "RobotJoint";
            ultraTab4.TabPage = this.ultraTabPageControl9;
            ultraTab4.Text = "RobotJoint";
            this.tabAlarms.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
            this.tabAlarms.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabAlarms_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(488, 324);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gboxStep1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(512, 284);
            // 
            // gboxStep1
            // 
            this.gboxStep1.CaptionID = 2806;
            this.gboxStep1.Controls.Add(this.cmbNumTeachPoints);
            this.gboxStep1.Controls.Add(this.lblNumTeachPoints);
            this.gboxStep1.Controls.Add(this.cmbToolNumber);
            this.gboxStep1.Controls.Add(this.lblSelectToolNumber);
            this.gboxStep1.Location = new System.Drawing.Point(0, 0);
            this.gboxStep1.Name = "gboxStep1";
            this.gboxStep1.Size = new System.Drawing.Size(508, 284);
            this.gboxStep1.TabIndex = 0;
            this.gboxStep1.TabStop = false;
            this.gboxStep1.Text = "Step 1: Select Tool Number";
            // 
            // cmbNumTeachPoints
            // 
            this.cmbNumTeachPoints.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNumTeachPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNumTeachPoints.FormattingEnabled = true;
            this.cmbNumTeachPoints.IgnoreSelectionChange = false;
            this.cmbNumTeachPoints.Location = new System.Drawing.Point(308, 168);
            this.cmbNumTeachPoints.Name = "cmbNumTeachPoints";
            this.cmbNumTeachPoints.Size = new System.Drawing.Size(44, 21);
            this.cmbNumTeachPoints.TabIndex = 3;
            // 
            // lblNumTeachPoints
            // 
            this.lblNumTeachPoints.AutoSize = true;
            this.lblNumTeachPoints.CaptionID = 3707;
            this.lblNumTeachPoints.Location = new System.Drawing.Point(140, 172);
            this.lblNumTeachPoints.Name = "lblNumTeachPoints";
            this.lblNumTeachPoints.Size = new System.Drawing.Size(163, 13);
            this.lblNumTeachPoints.TabIndex = 2;
            this.lblNumTeachPoints.Text = "&Select number of points to teach:";
            // 
            // cmbToolNumber
            // 
            this.cmbToolNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbToolNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToolNumber.FormattingEnabled = true;
            this.cmbToolNumber.IgnoreSelectionChange = false;
            this.cmbToolNumber.Location = new System.Drawing.Point(308, 128);
            this.cmbToolNumber.Name = "cmbToolNumber";
            this.cmbToolNumber.Size = new System.Drawing.Size(44, 21);
            this.cmbToolNumber.TabIndex = 1;
            // 
            // lblSelectToolNumber
            // 
            this.lblSelectToolNumber.AutoSize = true;
            this.lblSelectToolNumber.CaptionID = 2807;
            this.lblSelectToolNumber.Location = new System.Drawing.Point(140, 132);
            this.lblSelectToolNumber.Name = "lblSelectToolNumber";
            this.lblSelectToolNumber.Size = new System.Drawing.Size(142, 13);
            this.lblSelectToolNumber.TabIndex = 0;
            this.lblSelectToolNumber.Text = "&Select tool number to define:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gboxStep2);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(512, 284);
            // 
            // gboxStep2
            // 
            this.gboxStep2.CaptionID = 2808;
            this.gboxStep2.Controls.Add(this.lblStep2);
            this.gboxStep2.Controls.Add(this.picStep2);
            this.gboxStep2.Location = new System.Drawing.Point(0, 0);
            this.gboxStep2.Name = "gboxStep2";
            this.gboxStep2.Size = new System.Drawing.Size(508, 284);
            this.gboxStep2.TabIndex = 0;
            this.gboxStep2.TabStop = false;
            this.gboxStep2.Text = "Step 2: Teach first reference point";
            // 
            // lblStep2
            // 
            this.lblStep2.Location = new System.Drawing.Point(304, 40);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(184, 216);
            this.lblStep2.TabIndex = 1;
            this.lblStep2.Text = "Click the Teach button and align the tool with a reference point.";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picStep2
            // 
            this.picStep2.BackColor = System.Drawing.Color.White;
            this.picStep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep2.Location = new System.Drawing.Point(16, 40);
            this.picStep2.Name = "picStep2";
            this.picStep2.Size = new System.Drawing.Size(268, 216);
            this.picStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStep2.TabIndex = 0;
            this.picStep2.TabStop = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gboxStep3);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(512, 284);
            // 
            // gboxStep3
            // 
            this.gboxStep3.CaptionID = 2809;
            this.gboxStep3.Controls.Add(this.lblStep3);
            this.gboxStep3.Controls.Add(this.picStep3);
            this.gboxStep3.Location = new System.Drawing.Point(0, 0);
            this.gboxStep3.Name = "gboxStep3";
            this.gboxStep3.Size = new System.Drawing.Size(508, 284);
            this.gboxStep3.TabIndex = 1;
            this.gboxStep3.TabStop = false;
            this.gboxStep3.Text = "Step 3: Teach second reference point";
            // 
            // lblStep3
            // 
            this.lblStep3.Location = new System.Drawing.Point(304, 40);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(184, 216);
            this.lblStep3.TabIndex = 3;
            this.lblStep3.Text = "Click the Teach button and align the tool with the same reference point used in " +
                "the previous step using a different tool U angle.\r\n";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picStep3
            // 
            this.picStep3.BackColor = System.Drawing.Color.White;
            this.picStep3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep3.Location = new System.Drawing.Point(16, 40);
            this.picStep3.Name = "picStep3";
            this.picStep3.Size = new System.Drawing.Size(268, 216);
            this.picStep3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStep3.TabIndex = 2;
            this.picStep3.TabStop = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gboxFinish);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(512, 284);
            // 
            // gboxFinish
            // 
            this.gboxFinish.CaptionID = 1892;
            this.gboxFinish.Controls.Add(this.lblToolFinish);
            this.gboxFinish.Controls.Add(this.lblNewDef);
            this.gboxFinish.Controls.Add(this.lblPrevDef);
            this.gboxFinish.Controls.Add(this.lblNewDefLabel);
            this.gboxFinish.Controls.Add(this.lblPrevDefLabel);
            this.gboxFinish.Controls.Add(this.lblToolDefined);
            this.gboxFinish.Location = new System.Drawing.Point(0, 0);
            this.gboxFinish.Name = "gboxFinish";
            this.gboxFinish.Size = new System.Drawing.Size(508, 284);
            this.gboxFinish.TabIndex = 0;
            this.gboxFinish.TabStop = false;
            this.gboxFinish.Text = "Finish";
            // 
            // lblToolFinish
            // 
            this.lblToolFinish.CaptionID = 1550;
            this.lblToolFinish.Location = new System.Drawing.Point(68, 228);
            this.lblToolFinish.Name = "lblToolFinish";
            this.lblToolFinish.Size = new System.Drawing.Size(368, 48);
            this.lblToolFinish.TabIndex = 5;
            this.lblToolFinish.Text = "Click Finish to save the new definition or click Cancel";
            this.lblToolFinish.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNewDef
            // 
            this.lblNewDef.AutoSize = true;
            this.lblNewDef.Location = new System.Drawing.Point(180, 152);
            this.lblNewDef.Name = "lblNewDef";
            this.lblNewDef.Size = new System.Drawing.Size(156, 13);
            this.lblNewDef.TabIndex = 4;
            this.lblNewDef.Text = "XY (5.000, 6.000, 7.000, 8.000)";
            // 
            // lblPrevDef
            // 
            this.lblPrevDef.AutoSize = true;
            this.lblPrevDef.Location = new System.Drawing.Point(180, 120);
            this.lblPrevDef.Name = "lblPrevDef";
            this.lblPrevDef.Size = new System.Drawing.Size(156, 13);
            this.lblPrevDef.TabIndex = 3;
            this.lblPrevDef.Text = "XY (1.000, 2.000, 3.000, 4.000)";
            // 
            // lblNewDefLabel
            // 
            this.lblNewDefLabel.AutoSize = true;
            this.lblNewDefLabel.CaptionID = 1549;
            this.lblNewDefLabel.Location = new System.Drawing.Point(68, 152);
            this.lblNewDefLabel.Name = "lblNewDefLabel";
            this.lblNewDefLabel.Size = new System.Drawing.Size(79, 13);
            this.lblNewDefLabel.TabIndex = 2;
            this.lblNewDefLabel.Text = "New Definition:";
            // 
            // lblPrevDefLabel
            // 
            this.lblPrevDefLabel.AutoSize = true;
            this.lblPrevDefLabel.CaptionID = 1548;
            this.lblPrevDefLabel.Location = new System.Drawing.Point(68, 120);
            this.lblPrevDefLabel.Name = "lblPrevDefLabel";
            this.lblPrevDefLabel.Size = new System.Drawing.Size(98, 13);
            this.lblPrevDefLabel.TabIndex = 1;
            this.lblPrevDefLabel.Text = "Previous Definition:";
            // 
            // lblToolDefined
            // 
            this.lblToolDefined.Location = new System.Drawing.Point(92, 68);
            this.lblToolDefined.Name = "lblToolDefined";
            this.lblToolDefined.Size = new System.Drawing.Size(316, 24);
            this.lblToolDefined.TabIndex = 0;
            this.lblToolDefined.Text = "Tool xx has been sucessfully defined";
            this.lblToolDefined.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.gboxStep6);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(512, 284);
            // 
            // gboxStep6
            // 
            this.gboxStep6.Controls.Add(this.lblStep6);
            this.gboxStep6.Controls.Add(this.picStep6);
            this.gboxStep6.Location = new System.Drawing.Point(0, 0);
            this.gboxStep6.Name = "gboxStep6";
            this.gboxStep6.Size = new System.Drawing.Size(508, 284);
            this.gboxStep6.TabIndex = 4;
            this.gboxStep6.TabStop = false;
            this.gboxStep6.Text = "Step 6: Teach fifth reference point";
            // 
            // lblStep6
            // 
            this.lblStep6.Location = new System.Drawing.Point(304, 40);
            this.lblStep6.Name = "lblStep6";
            this.lblStep6.Size = new System.Drawing.Size(184, 216);
            this.lblStep6.TabIndex = 3;
            this.lblStep6.Text = "Click the Teach button and align the tool with the same reference point used in " +
                "the previous step using a different orientation.";
            this.lblStep6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picStep6
            // 
            this.picStep6.BackColor = System.Drawing.Color.White;
            this.picStep6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep6.Location = new System.Drawing.Point(16, 40);
            this.picStep6.Name = "picStep6";
            this.picStep6.Size = new System.Drawing.Size(268, 216);
            this.picStep6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStep6.TabIndex = 2;
            this.picStep6.TabStop = false;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.gboxStep0);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(512, 284);
            // 
            // gboxStep0
            // 
            this.gboxStep0.Controls.Add(this.pic2DTool);
            this.gboxStep0.Controls.Add(this.pic3DTool);
            this.gboxStep0.Controls.Add(this.lbl2DTool);
            this.gboxStep0.Controls.Add(this.lbl3DTool);
            this.gboxStep0.Controls.Add(this.opt2DTool);
            this.gboxStep0.Controls.Add(this.opt3DTool);
            this.gboxStep0.Location = new System.Drawing.Point(0, 0);
            this.gboxStep0.Name = "gboxStep0";
            this.gboxStep0.Size = new System.Drawing.Size(508, 284);
            this.gboxStep0.TabIndex = 0;
            this.gboxStep0.TabStop = false;
            this.gboxStep0.Text = "Step 1: Select Tool Calibration Method";
            // 
            // pic2DTool
            // 
            this.pic2DTool.BackColor = System.Drawing.Color.White;
            this.pic2DTool.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic2DTool.Image = ((System.Drawing.Image)(resources.GetObject("pic2DTool.Image")));
            this.pic2DTool.Location = new System.Drawing.Point(316, 156);
            this.pic2DTool.Name = "pic2DTool";
            this.pic2DTool.Size = new System.Drawing.Size(160, 120);
            this.pic2DTool.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic2DTool.TabIndex = 5;
            this.pic2DTool.TabStop = false;
            // 
            // pic3DTool
            // 
            this.pic3DTool.BackColor = System.Drawing.Color.White;
            this.pic3DTool.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pic3DTool.Image = ((System.Drawing.Image)(resources.GetObject("pic3DTool.Image")));
            this.pic3DTool.Location = new System.Drawing.Point(316, 16);
            this.pic3DTool.Name = "pic3DTool";
            this.pic3DTool.Size = new System.Drawing.Size(160, 120);
            this.pic3DTool.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic3DTool.TabIndex = 4;
            this.pic3DTool.TabStop = false;
            // 
            // lbl2DTool
            // 
            this.lbl2DTool.CaptionID = 3920;
            this.lbl2DTool.Location = new System.Drawing.Point(96, 192);
            this.lbl2DTool.Name = "lbl2DTool";
            this.lbl2DTool.Size = new System.Drawing.Size(200, 52);
            this.lbl2DTool.TabIndex = 3;
            this.lbl2DTool.Text = "Can be used only for orientations where V = 0 and W = 180 or 0.  Requires teaching" +
                " 2 points.  The Z offset is not calculated for this type of tool.";
            // 
            // lbl3DTool
            // 
            this.lbl3DTool.CaptionID = 3918;
            this.lbl3DTool.Location = new System.Drawing.Point(92, 64);
            this.lbl3DTool.Name = "lbl3DTool";
            this.lbl3DTool.Size = new System.Drawing.Size(200, 52);
            this.lbl3DTool.TabIndex = 2;
            this.lbl3DTool.Text = "Can be used at any orientation.  Requires teaching 3 to 5 points.";
            // 
            // opt2DTool
            // 
            this.opt2DTool.AutoSize = true;
            this.opt2DTool.CaptionID = 3919;
            this.opt2DTool.Location = new System.Drawing.Point(80, 168);
            this.opt2DTool.Name = "opt2DTool";
            this.opt2DTool.Size = new System.Drawing.Size(63, 17);
            this.opt2DTool.TabIndex = 1;
            this.opt2DTool.Text = "2D Tool";
            this.opt2DTool.UseVisualStyleBackColor = true;
            // 
            // opt3DTool
            // 
            this.opt3DTool.AutoSize = true;
            this.opt3DTool.CaptionID = 3917;
            this.opt3DTool.Checked = true;
            this.opt3DTool.Location = new System.Drawing.Point(76, 40);
            this.opt3DTool.Name = "opt3DTool";
            this.opt3DTool.Size = new System.Drawing.Size(63, 17);
            this.opt3DTool.TabIndex = 0;
            this.opt3DTool.TabStop = true;
            this.opt3DTool.Text = "3D Tool";
            this.opt3DTool.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(628, 100);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 24);
            this.btnClear.TabIndex = 8;
            this.btnClear.Text = "Cl&ear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // frmControllerAlarms2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(719, 342);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.tabAlarms);
            this.Controls.Add(this.treeAlarms);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmControllerAlarms2";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Maintenance";
            this.Load += new System.EventHandler(this.frmControllerAlarms2_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmControllerAlarms2_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.frmControllerAlarms2_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmControllerAlarms2_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmControllerAlarms2_HelpRequested);
            this.ultraTabPageControl10.ResumeLayout(false);
            this.gboxSummary.ResumeLayout(false);
            this.gboxSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSummary)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.gboxController.ResumeLayout(false);
            this.gboxController.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgController)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.gboxRobotGeneral.ResumeLayout(false);
            this.gboxRobotGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRobotGeneral)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.gboxRobotJoint.ResumeLayout(false);
            this.gboxRobotJoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRobotJoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabAlarms)).EndInit();
            this.tabAlarms.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gboxStep1.ResumeLayout(false);
            this.gboxStep1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.gboxStep2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep2)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.gboxStep3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep3)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.gboxFinish.ResumeLayout(false);
            this.gboxFinish.PerformLayout();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.gboxStep6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep6)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.gboxStep0.ResumeLayout(false);
            this.gboxStep0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic2DTool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic3DTool)).EndInit();
            this.ResumeLayout(false);
        }

        // Draw filter that paints the consumption cell as a bar graph
        private class CDrawFilter1 : MyGridDrawFilter
        {
            public CDrawFilter1()
            {
            }

            /// <summary>
            /// Runs after every cell element is drawn, as InitGrid sets the phase and element type,
            /// but paints only column 3, Consumption. The bar frame is the cell inset 5 pixels on
            /// each side, e.g. an 80x38 cell gives a 70x28 frame.
            /// </summary>
            public override sealed bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                Pen pen = null;
                StringFormat format = null;
                UltraGridColumn column = null;
                CellUIElement cell = null;
                float consumption;
                CController.EHealthStatus status;
                CController.ERobotPartType partType;
                Rectangle rect;
                int width;
                int height;
                float limit;
                double scaled;
                Color barColor;
                Brush textBrush = null;
                Brush barBrush = null;
                Font font = null;
                string text = null;

                pen = new Pen(Color.Black, 1f);
                format = new StringFormat();
                // The element's context is cast to its column, so the index test skips every
                // column except Consumption.
                column = (UltraGridColumn)drawParams.Element.GetContext();
                if (column.Index != 3)
                {
                    return false;
                }

                cell = (CellUIElement)drawParams.Element;
                // Values come from the hidden columns of the same row; the unboxing casts rely on
                // the stored types Single and Int32 set in InitGrid.
                consumption = (float)cell.Row.Cells["Consumption Value"].Value;
                status = (CController.EHealthStatus)cell.Row.Cells["Health Status"].Value;
                partType = (CController.ERobotPartType)cell.Row.Cells["Part Type"].Value;

                // Draw the frame of the bar
                width = drawParams.Element.Rect.Width - 10;
                height = drawParams.Element.Rect.Height - 10;
                rect = new Rectangle(drawParams.Element.Rect.Left + 5, drawParams.Element.Rect.Top + 5, width, height);
                drawParams.Graphics.DrawRectangle(pen, rect);

                // Unknown status leaves only the empty frame with no bar or text.
                if (status != CController.EHealthStatus.Unknown)
                {
                    // The inner bar starts one pixel inside the frame's left and top edges.
                    rect.Height = rect.Height - 1;
                    rect.X = rect.X + 1;
                    rect.Y = rect.Y + 1;
                    // The percentage text truncates, e.g. 99.9 shows as 99%.
                    text = string.Format("{0}%", (int)consumption);

                    // Batteries turn red at 100%, other parts turn yellow at 100% and red at 500%
                    if (partType == CController.ERobotPartType.Battery)
                    {
                        limit = 100f;
                    }
                    else
                    {
                        limit = 500f;
                    }
                    // Example: a battery at 100 turns red; a belt at 150 turns yellow and at 500
                    // red. Red and yellow bars fill the whole frame.
                    if (consumption >= limit)
                    {
                        rect.Width = rect.Width - 1;
                        barColor = Color.Red;
                        textBrush = new SolidBrush(Color.White);
                    }
                    else if (partType != CController.ERobotPartType.Battery && consumption >= 100f)
                    {
                        rect.Width = rect.Width - 1;
                        barColor = Color.Yellow;
                        textBrush = new SolidBrush(Color.Black);
                    }
                    else
                    {
                        // A green bar is proportional: width 70 and consumption 42.3 give 29.61,
                        // rounded half away from zero to 30, and capped at width - 1 = 69.
                        scaled = (double)(float)width * consumption / 100.0;
                        if (scaled > 0)
                        {
                            rect.Width = (int)(scaled + 0.5);
                        }
                        else
                        {
                            rect.Width = (int)(scaled - 0.5);
                        }
                        if (rect.Width > width - 1)
                        {
                            rect.Width = width - 1;
                        }
                        barColor = Color.LightGreen;
                        textBrush = new SolidBrush(Color.Black);
                    }

                    // Fill the bar and draw the percentage in its center
                    barBrush = new SolidBrush(barColor);
                    drawParams.Graphics.FillRectangle(barBrush, rect);
                    font = new Font("MS Sans Serif", 10f);
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    // The text centre is the bar's left plus half the frame width, so it sits
                    // mid-cell even when the green bar is short.
                    drawParams.Graphics.DrawString(text, font, textBrush, (float)(rect.Left + width / 2), (float)(rect.Top + height / 2), format);
                }
                // The result is false on every path.
                return false;
            }
        }
    }
}
