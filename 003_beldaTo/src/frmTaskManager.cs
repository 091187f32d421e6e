/*
 * Shows the controller's 20 task slots (16 numbered tasks and 4 trap rows) in a read-only grid and
 * offers buttons to halt, resume, quit, pause, continue and stop them. Which buttons are enabled
 * comes from three places: the controller state read once at Load, the controller events passed to
 * ProcessControllerEvent, and the status of the task in the row the user activates. The public
 * Update method asks the controller for fresh task status and then rewrites only the cells that
 * changed. A user close runs in two passes: the first queues a TaskMgrClose command and cancels,
 * and the next either hides the form or lets it close, depending on the flag set through
 * Close(bool). After Load has finished, every move or resize stores the window's position and size
 * in the project's TaskMgrWindow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using beldaNor;

namespace beldaTo
{
    internal partial class frmTaskManager : Form
    {
        /// <summary>
        /// Win32 SetWindowLong index for the owner window; Load uses it to hand this form to
        /// OwnerHwnd.
        /// </summary>
        private const int GWL_HWNDPARENT = -8;

        /// <summary>
        /// Owner window handle applied at the end of Load; 0 leaves the owner unchanged, so a
        /// caller must set it before the form loads for it to have any effect.
        /// </summary>
        public int OwnerHwnd;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgTasks;
        private ecButton btnHalt;
        private ecButton btnResume;
        private ecButton btnQuit;
        private ecButton btnPause;
        private ecButton btnContinue;
        private ecButton btnStop;
        /// <summary>
        /// True between the first user close, which queues TaskMgrClose, and the next close;
        /// cleared again on hide and in FormClosed.
        /// </summary>
        private bool m_closing;
        /// <summary>
        /// Backing table of dgTasks; table row i-1 is grid row i, and UpdateTaskRows writes into it
        /// by that index.
        /// </summary>
        private System.Data.DataTable m_dataTable;
        /// <summary>
        /// True from the constructor until the end of Load, so Move and Resize do not store
        /// geometry while the layout is still being built.
        /// </summary>
        private bool m_loading;
        /// <summary>
        /// Set by Close(bool) and reset in Load; when true, the second user close really closes the
        /// form instead of hiding it.
        /// </summary>
        private bool m_unloading;
        private System.ComponentModel.Container components = null;
        public ecCore AppMain;
        /// <summary>
        /// Must be set before the form closes, because FormClosed calls SetClosed on it without a
        /// null check.
        /// </summary>
        public CTaskManager TaskManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_tbarMgr;

        public frmTaskManager(ecCore appMain)
        {
            // bOK stays false if InitializeComponent throws, and the finally block then disposes
            // the half-built form before the exception propagates.
            bool bOK = false;
            try
            {
                // Required for Windows Form Designer support
                AppMain = appMain;
                OwnerHwnd = 0;
                // Set before InitializeComponent so that geometry events fired while the form is
                // being built are not stored; Load clears it last.
                m_loading = true;
                InitializeComponent();
                bOK = true;
            }
            finally
            {
                if (!bOK) base.Dispose(true);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; everything else is left to the base
            // Form.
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
        /// Builds eight string columns and 20 rows, then sets up the grid band whose Columns[0..7]
        /// follow the order in which the columns are added here. Every cell is disabled, so the
        /// grid is display only and the user can only activate rows.
        /// </summary>
        private void InitTaskGrid()
        {
            // Define the task grid
            Infragistics.Win.UltraWinGrid.UltraGridColumn oGridColTask = null;
            System.Data.DataColumn oCol = null;
            Infragistics.Win.UltraWinGrid.UltraGridBand oGridBand = null;
            System.Data.DataRow oRow = null;
            Infragistics.Win.Appearance oAppCenter = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance oAppLeft = new Infragistics.Win.Appearance();

            beldaNor.Utils.InitGridAppearance(dgTasks);

            // Define column 1 : "Task"
            m_dataTable = new System.Data.DataTable("TableTasks");
            oCol = new System.Data.DataColumn("Task", System.Type.GetType("System.String"));
            m_dataTable.Columns.Add(oCol);

            // Define column 2 : "Name"
            oCol = new System.Data.DataColumn("Name", System.Type.GetType("System.String"));
            m_dataTable.Columns.Add(oCol);

            // Define column 3 : "Status"
            oCol = new System.Data.DataColumn("Status", System.Type.GetType("System.String"));
            m_dataTable.Columns.Add(oCol);

            // Define column 4 : "Type"
            oCol = new System.Data.DataColumn("Type", System.Type.GetType("System.String"));
            m_dataTable.Columns.Add(oCol);

            // Define column 5 : "Line"
            oCol = new System.Data.DataColumn("Line", System.Type.GetType("System.String"));
            m_dataTable.Columns.Add(oCol);

            // Define column 6 : "Function"
            oCol = new System.Data.DataColumn("Function", System.Type.GetType("System.String"));
            m_dataTable.Columns.Add(oCol);

            // Define column 7 : "Program"
            oCol = new System.Data.DataColumn("Program", System.Type.GetType("System.String"));
            m_dataTable.Columns.Add(oCol);

            // Define column 8 : "Start"
            oCol = new System.Data.DataColumn("Start", System.Type.GetType("System.String"));
            m_dataTable.Columns.Add(oCol);

            // Setup 20 rows
            for (int i = 1; i <= 20; i++)
            {
                oRow = m_dataTable.NewRow();
                if (i <= 16)
                {
                    oRow["Task"] = i;
                }
                else
                {
                    oRow["Task"] = "Trap " + (i - 16).ToString();
                }
                m_dataTable.Rows.Add(oRow);
            }
            // The table must be bound before Bands[0] is read, because the band's columns come
            // from this DataSource.
            dgTasks.DataSource = m_dataTable;

            oGridBand = dgTasks.DisplayLayout.Bands[0];

            oGridColTask = oGridBand.Columns[0];

            oAppCenter.TextHAlign = Infragistics.Win.HAlign.Center;
            oAppCenter.TextVAlign = Infragistics.Win.VAlign.Middle;

            oAppLeft.TextHAlign = Infragistics.Win.HAlign.Left;
            oAppLeft.TextVAlign = Infragistics.Win.VAlign.Middle;

            oGridColTask.CellAppearance = oAppCenter;
            oGridColTask.Width = Utils.ScaleX(50);
            oGridColTask.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            oGridColTask.Header.Caption = CCaptions.GetCaption(1613);

            oGridColTask = oGridBand.Columns[1];
            oGridColTask.Width = Utils.ScaleX(160);
            oGridColTask.CellAppearance = oAppLeft;
            oGridColTask.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            oGridColTask.Header.Caption = CCaptions.GetCaption(1614);

            oGridColTask = oGridBand.Columns[2];
            oGridColTask.Width = Utils.ScaleX(80);
            oGridColTask.CellAppearance = oAppCenter;
            oGridColTask.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            oGridColTask.Header.Caption = CCaptions.GetCaption(1615);

            oGridColTask = oGridBand.Columns[3];
            oGridColTask.Width = Utils.ScaleX(80);
            oGridColTask.CellAppearance = oAppCenter;
            oGridColTask.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            oGridColTask.Header.Caption = CCaptions.GetCaption(3231);
            oGridColTask.Hidden = (Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.5.0.0") < 0);

            oGridColTask = oGridBand.Columns[4];
            oGridColTask.Width = Utils.ScaleX(80);
            oGridColTask.CellAppearance = oAppCenter;
            oGridColTask.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            oGridColTask.Header.Caption = CCaptions.GetCaption(1604);

            oGridColTask = oGridBand.Columns[5];
            oGridColTask.Width = Utils.ScaleX(80);
            oGridColTask.CellAppearance = oAppCenter;
            oGridColTask.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            oGridColTask.Header.Caption = CCaptions.GetCaption(2872);

            oGridColTask = oGridBand.Columns[6];
            oGridColTask.Width = Utils.ScaleX(80);
            oGridColTask.CellAppearance = oAppCenter;
            oGridColTask.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            oGridColTask.Header.Caption = CCaptions.GetCaption(2873);

            oGridColTask = oGridBand.Columns[7];
            oGridColTask.Width = Utils.ScaleX(120);
            oGridColTask.CellAppearance = oAppCenter;
            oGridColTask.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            oGridColTask.Header.Caption = CCaptions.GetCaption(1616);

            // These overrides run after the designer settings and replace them, for example the
            // designer's active-row highlight with LightYellow and Black.
            dgTasks.DisplayLayout.Override.HeaderAppearance = oAppCenter;
            dgTasks.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            dgTasks.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            dgTasks.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            dgTasks.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            dgTasks.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            dgTasks.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgTasks.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgTasks.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgTasks.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            dgTasks.DisplayLayout.MaxColScrollRegions = 1;
            dgTasks.DisplayLayout.MaxRowScrollRegions = 1;
            dgTasks.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            dgTasks.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.LightYellow;
            dgTasks.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;
            dgTasks.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.Color.LightYellow;
            dgTasks.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.Color.Black;

            dgTasks.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            // No row is active at start, so the row buttons keep their disabled designer state
            // until the user picks a row.
            dgTasks.ActiveRow = null;

            // Load calls frmTaskManager_Resize afterwards, which replaces this height with one
            // derived from the client area.
            dgTasks.Height = Utils.CalcGridHeight(dgTasks);

            int iLangID = ecCore.LangID;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout: all six buttons start disabled, and only the state logic in this form
        /// enables them.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskManager));
            this.dgTasks = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.btnHalt = new beldaNor.ecButton();
            this.btnResume = new beldaNor.ecButton();
            this.btnQuit = new beldaNor.ecButton();
            this.btnPause = new beldaNor.ecButton();
            this.btnContinue = new beldaNor.ecButton();
            this.btnStop = new beldaNor.ecButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgTasks)).BeginInit();
            this.SuspendLayout();
            // 
            // dgTasks
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgTasks.DisplayLayout.Appearance = appearance1;
            this.dgTasks.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgTasks.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.dgTasks.DisplayLayout.GroupByBox.Appearance = appearance6;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgTasks.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.dgTasks.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance7.BackColor2 = System.Drawing.SystemColors.Control;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBottomSolid;
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgTasks.DisplayLayout.GroupByBox.PromptAppearance = appearance7;
            this.dgTasks.DisplayLayout.MaxColScrollRegions = 1;
            this.dgTasks.DisplayLayout.MaxRowScrollRegions = 1;
            appearance8.ForeColor = System.Drawing.SystemColors.ControlText;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            this.dgTasks.DisplayLayout.Override.ActiveCellAppearance = appearance8;
            appearance9.BackColor = System.Drawing.SystemColors.Highlight;
            appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgTasks.DisplayLayout.Override.ActiveRowAppearance = appearance9;
            this.dgTasks.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dashed;
            this.dgTasks.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dashed;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.dgTasks.DisplayLayout.Override.CardAreaAppearance = appearance5;
            appearance4.BorderColor = System.Drawing.Color.Silver;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgTasks.DisplayLayout.Override.CellAppearance = appearance4;
            this.dgTasks.DisplayLayout.Override.CellPadding = 0;
            appearance10.BackColor = System.Drawing.SystemColors.Control;
            appearance10.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance10.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBottomSolid;
            appearance10.BorderColor = System.Drawing.SystemColors.Window;
            this.dgTasks.DisplayLayout.Override.GroupByRowAppearance = appearance10;
            appearance11.TextHAlignAsString = "Left";
            this.dgTasks.DisplayLayout.Override.HeaderAppearance = appearance11;
            this.dgTasks.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            appearance2.BorderColor = System.Drawing.Color.Silver;
            this.dgTasks.DisplayLayout.Override.RowAppearance = appearance2;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgTasks.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.dgTasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgTasks.Location = new System.Drawing.Point(8, 8);
            this.dgTasks.Name = "dgTasks";
            this.dgTasks.Size = new System.Drawing.Size(310, 204);
            this.dgTasks.TabIndex = 0;
            this.dgTasks.Text = "ultraGrid2";
            this.dgTasks.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgTasks_MouseDown);
            this.dgTasks.AfterRowActivate += new System.EventHandler(this.dgTasks_AfterRowActivate);
            // 
            // btnHalt
            // 
            this.btnHalt.CaptionID = 2308;
            this.btnHalt.Enabled = false;
            this.btnHalt.Location = new System.Drawing.Point(324, 8);
            this.btnHalt.Name = "btnHalt";
            this.btnHalt.Size = new System.Drawing.Size(80, 24);
            this.btnHalt.TabIndex = 1;
            this.btnHalt.Text = "Halt";
            this.btnHalt.UseVisualStyleBackColor = true;
            this.btnHalt.Click += new System.EventHandler(this.btnHalt_Click);
            // 
            // btnResume
            // 
            this.btnResume.CaptionID = 2309;
            this.btnResume.Enabled = false;
            this.btnResume.Location = new System.Drawing.Point(324, 44);
            this.btnResume.Name = "btnResume";
            this.btnResume.Size = new System.Drawing.Size(80, 24);
            this.btnResume.TabIndex = 2;
            this.btnResume.Text = "Resume";
            this.btnResume.UseVisualStyleBackColor = true;
            this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
            // 
            // btnQuit
            // 
            this.btnQuit.CaptionID = 2310;
            this.btnQuit.Enabled = false;
            this.btnQuit.Location = new System.Drawing.Point(324, 80);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(80, 24);
            this.btnQuit.TabIndex = 3;
            this.btnQuit.Text = "Quit";
            this.btnQuit.UseVisualStyleBackColor = true;
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // btnPause
            // 
            this.btnPause.CaptionID = 2311;
            this.btnPause.Enabled = false;
            this.btnPause.Location = new System.Drawing.Point(324, 116);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(80, 24);
            this.btnPause.TabIndex = 4;
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.CaptionID = 21;
            this.btnContinue.Enabled = false;
            this.btnContinue.Location = new System.Drawing.Point(324, 152);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(80, 24);
            this.btnContinue.TabIndex = 5;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnStop
            // 
            this.btnStop.CaptionID = 41;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(324, 188);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 24);
            this.btnStop.TabIndex = 6;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // frmTaskManager
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(412, 220);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnContinue);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.btnResume);
            this.Controls.Add(this.btnHalt);
            this.Controls.Add(this.dgTasks);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(900, 500);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 254);
            this.Name = "frmTaskManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Task Manager";
            this.Load += new System.EventHandler(this.frmTaskManager_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmTaskManager_HelpButtonClicked);
            this.Activated += new System.EventHandler(this.frmTaskManager_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTaskManager_FormClosed);
            this.Move += new System.EventHandler(this.frmTaskManager_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTaskManager_FormClosing);
            this.Resize += new System.EventHandler(this.frmTaskManager_Resize);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmTaskManager_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dgTasks)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        // --------------------------------------------------------------------------
        // Close taskmanager
        // --------------------------------------------------------------------------
        public new void Close(bool forceUnload)
        {
            // Records whether this close should truly unload; FormClosing reads m_unloading to
            // choose between hiding and closing.
            m_unloading = forceUnload;
            base.Close();
        }

        // --------------------------------------------------------------------------
        // Process controller event
        // --------------------------------------------------------------------------
        public void ProcessControllerEvent(CController.ControllerEventArgs e)
        {
            // Events only change the buttons under RCS control or in Program mode; in any other
            // state they are ignored.
            if (AppMain.Controller.ControlDevice == CController.EControlDevice.Rcs ||
                AppMain.Controller.OperationMode == CController.EOperationMode.Program)
            {
                // Breakpoint, TaskFinished, PowerHigh and PowerLow leave every button as it is,
                // and so does any event not listed.
                switch (e.EventID)
                {
                    case CController.EControllerEvent.AllTasksStopped: Set2AllTasksStopped(); break;
                    case CController.EControllerEvent.Continue: Set2Continue(); break;
                    case CController.EControllerEvent.SystemError: Set2SystemError(); break;
                    case CController.EControllerEvent.TasksRunning: Set2TasksRunning(); break;
                    case CController.EControllerEvent.SafeguardClosed: Set2SafeguardClosed(); break;
                    case CController.EControllerEvent.Pause: Set2Pause(); break;
                    case CController.EControllerEvent.SafeguardOpened: Set2SafeguardOpened(); break;
                    // TaskAborted is handled the same way as a system error, so a task abort only
                    // disables the Continue button.
                    case CController.EControllerEvent.Breakpoint: break;
                    case CController.EControllerEvent.TaskAborted: Set2SystemError(); break;
                    case CController.EControllerEvent.TaskFinished: break;
                    case CController.EControllerEvent.PowerHigh: break;
                    case CController.EControllerEvent.PowerLow: break;
                }
            }
        }

        /// <summary>
        /// Pause and Continue are only driven by events under RCS control; in other states the
        /// buttons keep their current state.
        /// </summary>
        private void Set2Pause()
        {
            if (AppMain.Controller.ControlDevice == CController.EControlDevice.Rcs)
            {
                btnPause.Enabled = false;
                // After a pause under RCS control, Continue is allowed only when neither the
                // safeguard nor an error is on.
                btnContinue.Enabled = AppMain.Controller.SafeguardOn == false && AppMain.Controller.ErrorOn == false;
                btnResume.Enabled = false;
                btnHalt.Enabled = false;
            }
        }

        /// <summary>
        /// Stopping all tasks disables all six buttons; the row buttons come back only when a row
        /// is activated again.
        /// </summary>
        private void Set2AllTasksStopped()
        {
            btnStop.Enabled = false;
            btnPause.Enabled = false;
            btnContinue.Enabled = false;
            btnHalt.Enabled = false;
            btnResume.Enabled = false;
            btnQuit.Enabled = false;
        }

        /// <summary>
        /// After a continue under RCS, Pause becomes available again and Continue is switched off.
        /// </summary>
        private void Set2Continue()
        {
            if (AppMain.Controller.ControlDevice == CController.EControlDevice.Rcs)
            {
                btnPause.Enabled = true;
                btnContinue.Enabled = false;
            }
        }

        /// <summary>
        /// Only Continue is switched off; Stop and Pause keep their current state.
        /// </summary>
        private void Set2SystemError()
        {
            btnContinue.Enabled = false;
        }

        /// <summary>
        /// Stop is enabled under any control device, but Pause only under RCS.
        /// </summary>
        private void Set2TasksRunning()
        {
            btnStop.Enabled = true;
            if (AppMain.Controller.ControlDevice == CController.EControlDevice.Rcs)
            {
                btnPause.Enabled = true;
            }
        }

        private void Set2SafeguardClosed()
        {
            // When the safeguard closes, Continue follows the paused state, but only while tasks
            // run under RCS control.
            if (AppMain.Controller.TasksRunning && AppMain.Controller.ControlDevice == CController.EControlDevice.Rcs)
            {
                btnContinue.Enabled = AppMain.Controller.Paused;
            }
        }

        /// <summary>
        /// An opened safeguard blocks Continue under any control device; Set2SafeguardClosed can
        /// enable it again.
        /// </summary>
        private void Set2SafeguardOpened()
        {
            btnContinue.Enabled = false;
        }

        private void frmTaskManager_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Reset so a form that is shown again starts the two-pass close from the beginning.
            m_closing = false;
            TaskManager.SetClosed();
        }

        /// <summary>
        /// The first user close sets m_closing, queues TaskMgrClose with the m_unloading flag and
        /// cancels. On the next user close with m_closing set, the form hides when m_unloading is
        /// false, or closes when it is true. For example, Close(true) followed by the second pass
        /// lets the close go ahead and FormClosed runs. Closes for any other reason skip both
        /// steps.
        /// </summary>
        private void frmTaskManager_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (!m_closing)
                {
                    m_closing = true;
                    AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.TaskMgrClose, m_unloading);
                    e.Cancel = true;
                    return;
                }
                else
                {
                    if (!m_unloading)
                    {
                        e.Cancel = true;
                        this.Hide();
                        m_closing = false;
                    }
                }
            }
            // Reached on every path except the first-pass return, including after hiding, so focus
            // returns to the main form.
            AppMain.MainForm.Focus();
        }

        // --------------------------------------------------------------------------
        // Load form - Initializations
        // --------------------------------------------------------------------------
        private void frmTaskManager_Load(object sender, System.EventArgs e)
        {
            // Order matters here: flags are reset, the grid and captions are built, the buttons
            // are set from the controller, and only then is layout done and m_loading cleared.
            Infragistics.Win.UltraWinToolbars.ButtonTool oToolGoto = null;

            m_closing = false;
            m_unloading = false;

            InitTaskGrid();

            CCaptions.LoadCaptions(this.Controls);

            this.Text = CCaptions.GetCaption(334);

            // Create a temporary layout manager and a popup menu
            m_tbarMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
            m_tbarMgr.Style = AppMain.MainForm.tbarMgrMain.Style;

            Infragistics.Win.UltraWinToolbars.PopupMenuTool oMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menu");
            m_tbarMgr.Tools.Add(oMenu);

            oToolGoto = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnGotoLine");
            oToolGoto.SharedProps.Caption = CCaptions.GetCaption(3003);
            m_tbarMgr.Tools.Add(oToolGoto);

            oMenu.Tools.AddTool("btnGotoLine");

            m_tbarMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbarMgr_ToolClick);

            // Set button
            if (AppMain.Controller.OperationMode == CController.EOperationMode.Program || AppMain.Controller.ControlDevice == CController.EControlDevice.Rcs)
            {
                if (AppMain.Controller.TasksRunning)
                {
                    btnStop.Enabled = true;
                    // Running with the safeguard on disables both Pause and Continue. Running and
                    // paused enables Continue only when no error is on. Running and not paused
                    // enables Pause only.
                    if (AppMain.Controller.SafeguardOn)
                    {
                        btnPause.Enabled = false;
                        btnContinue.Enabled = false;
                    }
                    else
                    {
                        if (AppMain.Controller.Paused)
                        {
                            btnPause.Enabled = false;
                            btnContinue.Enabled = AppMain.Controller.ErrorOn == false;
                        }
                        else
                        {
                            btnPause.Enabled = true;
                            btnContinue.Enabled = false;
                        }
                    }
                }
            }

            Utils.MyPerformScaling(this);
            // Called directly so that controls fit the scaled client size; m_loading is still
            // true, so no geometry is stored.
            frmTaskManager_Resize(this, null);

            if (OwnerHwnd != 0)
            {
                // Sets the form's owner to OwnerHwnd through the Win32 window-long call, using the
                // handle cast to int.
                Utils.SetWindowLong((int)this.Handle, GWL_HWNDPARENT, OwnerHwnd);
            }

            m_loading = false;
        }

        private void frmTaskManager_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling keeps the form out of context-help mode and opens the Task Manager help
            // topic instead.
            e.Cancel = true;
            AppMain.ShowHelp(EHelpID.ToolsTaskMgr);
        }

        private void frmTaskManager_HelpRequested(object sender, HelpEventArgs e)
        {
            AppMain.ShowHelp(EHelpID.ToolsTaskMgr);
        }

        // --------------------------------------------------------------------------
        // Resume
        // --------------------------------------------------------------------------
        private void btnResume_Click(object sender, EventArgs e)
        {
            // Grid rows are 0-based and task numbers 1-based, so row index 0 is task 1. ActiveRow
            // is non-null here because this button is only enabled after a row is activated.
            int iTaskNo = dgTasks.ActiveRow.Index + 1;

            // Unlike Halt and Quit, Resume goes through the GUI command queue instead of calling
            // the controller directly, and the buttons are not changed here.
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunResume, iTaskNo);
        }

        // --------------------------------------------------------------------------
        // Halt
        // --------------------------------------------------------------------------
        private void btnHalt_Click(object sender, EventArgs e)
        {
            int iTaskNo = dgTasks.ActiveRow.Index + 1;
            // The row number is converted with GetSpelTaskID before it goes to the controller.
            int iRetCode = AppMain.Controller.Halt(AppMain.Controller.GetSpelTaskID(iTaskNo));

            // A return code of 0 means success; any other code is turned into a message, and the
            // buttons stay as they were.
            if (iRetCode == 0)
            {
                btnHalt.Enabled = false;
                btnResume.Enabled = true;
            }
            else
            {
                ecCore.MsgBox(AppMain.Controller.MakeErrMsg(iRetCode));
            }
        }

        // --------------------------------------------------------------------------
        // Show the controller's task data: rows 1-16 are the tasks, rows 17-20 the trap tasks
        // (257-260).
        // --------------------------------------------------------------------------
        public void UpdateTaskRows()
        {
            // Rows 1 to 16 read controller slots 1 to 16, and rows 17 to 20 read slots i+240, so
            // row 17 reads 257 and row 20 reads 260.
            for (int i = 1; i <= 20; i++)
            {
                CController.STaskData task = AppMain.Controller[i <= 16 ? i : i + 240];
                System.Data.DataRow row = m_dataTable.Rows[i - 1];
                // A task in Quit status shows only its status name; all its other cells are
                // blanked.
                bool ended = task.Status == CController.ETaskStatus.Quit;
                // Only a value that changed is written, so the grid is not redrawn on every update.
                Action<string, string> set = (col, val) => { if (!Equals(row[col], val)) row[col] = val; };

                set("Name", ended ? "" : task.Name);
                set("Status", AppMain.Controller.GetTaskStatusName(task.Status));
                set("Type", ended ? "" : AppMain.Controller.GetTaskTypeName(task.Type));
                set("Line", ended ? "" : task.LineNumber.ToString());
                set("Function", ended ? "" : AppMain.Parser.GetFuncName(task.FuncID));
                set("Program", ended ? "" : AppMain.Parser.GetFileName(task.FuncID));
                set("Start", ended ? "" : task.StartTime.ToString("G"));
            }
        }

        // The main loop's update: the tasks' states as the controller has them now.
        public new void Update()
        {
            // Task status is refreshed on the controller before the rows read it.
            AppMain.Controller.GetTaskStatus();
            UpdateTaskRows();
        }

        // --------------------------------------------------------------------------
        // Quit
        // --------------------------------------------------------------------------
        private void btnQuit_Click(object sender, EventArgs e)
        {
            int iRetCode;
            int iSpelTaskNo = 0;
            int iTaskNo = dgTasks.ActiveRow.Index + 1;

            // As in Halt, the row number is converted to the controller's task id before quitting.
            iSpelTaskNo = AppMain.Controller.GetSpelTaskID(iTaskNo);
            iRetCode = AppMain.Controller.Quit(iSpelTaskNo);
            if (iRetCode == 0)
            {
                btnResume.Enabled = false;
                btnHalt.Enabled = false;
                // After a successful quit, all three row buttons are off until a row is activated
                // again.
                btnQuit.Enabled = false;
            }
            else
            {
                ecCore.MsgBox(AppMain.Controller.MakeErrMsg(iRetCode));
            }
        }

        // --------------------------------------------------------------------------
        // Pause
        // --------------------------------------------------------------------------
        private void btnPause_Click(object sender, EventArgs e)
        {
            int iRetCode;

            // Pause takes no task number; it applies to the controller, not to the selected row.
            iRetCode = AppMain.Controller.Pause();
            if (iRetCode != 0)
            {
                ecCore.MsgBox(AppMain.Controller.MakeErrMsg(iRetCode));
            }
            else
            {
                // Continue is not enabled here; the Pause event handled in Set2Pause decides that.
                btnPause.Enabled = false;
            }
        }

        // --------------------------------------------------------------------------
        // Continue
        // --------------------------------------------------------------------------
        private void btnContinue_Click(object sender, EventArgs e)
        {
            int iRetCode;

            iRetCode = AppMain.Controller.Continue();
            if (iRetCode != 0)
            {
                ecCore.MsgBox(AppMain.Controller.MakeErrMsg(iRetCode));
            }
            else
            {
                // Pause is not re-enabled here; the Continue event handled in Set2Continue does
                // that.
                btnContinue.Enabled = false;
            }
        }

        // --------------------------------------------------------------------------
        // Stop
        // --------------------------------------------------------------------------
        private void btnStop_Click(object sender, EventArgs e)
        {
            // No return code is checked; Stop is disabled at once and the wait cursor is shown.
            AppMain.Controller.StopAllTasks();
            btnStop.Enabled = false;
            ecCore.SetCursor(Cursors.WaitCursor);
        }

        // --------------------------------------------------------------------------
        // After row activate
        // --------------------------------------------------------------------------
        private void dgTasks_AfterRowActivate(object sender, System.EventArgs e)
        {
            // The status of the activated row's task sets Halt, Resume and Quit, only in Program
            // mode or under RCS. For example, a task in Halt or Breakpoint enables Resume and Quit
            // and disables Halt.
            int iTaskNo = dgTasks.ActiveRow.Index + 1;

            if (AppMain.Controller.OperationMode == CController.EOperationMode.Program || AppMain.Controller.ControlDevice == CController.EControlDevice.Rcs)
            {
                // The controller is indexed with the row number 1 to 20 directly, and a status not
                // listed below leaves the buttons unchanged.
                switch (AppMain.Controller[iTaskNo].Status)
                {
                    case CController.ETaskStatus.Waiting:
                    case CController.ETaskStatus.Walk:
                    case CController.ETaskStatus.Step:
                    case CController.ETaskStatus.Run:
                        {
                            btnHalt.Enabled = true;
                            btnResume.Enabled = false;
                            btnQuit.Enabled = true;
                            break;
                        }
                    case CController.ETaskStatus.Halt:
                    case CController.ETaskStatus.Breakpoint:
                        {
                            btnHalt.Enabled = false;
                            btnResume.Enabled = true;
                            btnQuit.Enabled = true;
                            break;
                        }
                    case CController.ETaskStatus.Quit:
                    case CController.ETaskStatus.Aborted:
                    case CController.ETaskStatus.Finished:
                    case CController.ETaskStatus.Pause:
                    case CController.ETaskStatus.Error:
                        {
                            btnHalt.Enabled = false;
                            btnResume.Enabled = false;
                            btnQuit.Enabled = false;
                            break;
                        }

                }
            }
        }

        private void frmTaskManager_Move(object sender, System.EventArgs e)
        {
            // Same geometry store as in Resize, skipped while Load is still running.
            if (!m_loading)
            {
                AppMain.Project.TaskMgrWindow.Left = this.Left;
                AppMain.Project.TaskMgrWindow.Top = this.Top;
                AppMain.Project.TaskMgrWindow.Width = this.Width;
                AppMain.Project.TaskMgrWindow.Height = this.Height;
            }
        }

        /// <summary>
        /// Buttons are right-aligned 8 px from the client edge, and the grid fills the rest,
        /// leaving a 6 px gap. For example, with a 412x220 client and 80 px buttons: iLeft =
        /// 412-80-8 = 324, grid width = 324-8-6 = 310 and grid height = 220-8-8 = 204, which
        /// matches the designer layout.
        /// </summary>
        private void frmTaskManager_Resize(object sender, System.EventArgs e)
        {
            int iLeft;
            int iHeight;
            int iClientWidth;
            int iClientHeight;

            iClientHeight = this.ClientRectangle.Height;
            iClientWidth = this.ClientRectangle.Width;

            iLeft = iClientWidth - btnHalt.Width - 8;
            btnHalt.Left = iLeft;
            btnResume.Left = iLeft;
            btnQuit.Left = iLeft;
            btnPause.Left = iLeft;
            btnContinue.Left = iLeft;
            btnStop.Left = iLeft;

            iHeight = iClientHeight - dgTasks.Top - 8;
            dgTasks.Height = iHeight;
            dgTasks.Width = iLeft - dgTasks.Left - 6;

            if (!m_loading)
            {
                AppMain.Project.TaskMgrWindow.Left = this.Left;
                AppMain.Project.TaskMgrWindow.Top = this.Top;
                AppMain.Project.TaskMgrWindow.Width = this.Width;
                AppMain.Project.TaskMgrWindow.Height = this.Height;
            }        
        }

        /// <summary>
        /// Go-to-line works only for a task with a line number above 0. The program file whose
        /// FileName equals the parser's path is opened, and the caret of its first editor moves to
        /// that line, column 1, centred. If no file matches, nothing happens.
        /// </summary>
        private void tbarMgr_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "btnGotoLine":
                    string sFunction = null;
                    string sPath = null;
                    int iFuncID, iLineNo;

                    int iTaskNo = dgTasks.ActiveRow.Index + 1;
                    iLineNo = AppMain.Controller[iTaskNo].LineNumber;
                    if (iLineNo > 0)
                    {
                        iFuncID = AppMain.Controller[iTaskNo].FuncID;
                        AppMain.Parser.GetFuncInfo(iFuncID, ref sFunction, ref sPath);
                        foreach (CProgramFile oProgFile in AppMain.Project.ProgramFiles)
                        {
                            if (oProgFile.FileName == sPath)
                            {
                                oProgFile.Open();
                                // The editor gets focus before the caret is moved.
                                oProgFile.m_frmEditors[0].txtEdit.Focus();
                                oProgFile.m_frmEditors[0].txtEdit.SetCurrLineCol(iLineNo, 1);
                                oProgFile.m_frmEditors[0].txtEdit.CaretToMiddle();
                                break;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The popup opens only on a right click while the main form is visible, a row is active,
        /// its task has a line number above 0 and its status is not Finished.
        /// </summary>
        private void dgTasks_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (AppMain.MainForm.Visible)
            {
                if (dgTasks.ActiveRow != null)
                {
                    int iTaskNo = dgTasks.ActiveRow.Index + 1;
                    int iLineNo = AppMain.Controller[iTaskNo].LineNumber;
                    if (iLineNo > 0 &&
                        (AppMain.Controller[iTaskNo].Status != CController.ETaskStatus.Finished) &&
                        e.Button == MouseButtons.Right)
                    {
                        m_tbarMgr.ShowPopup("menu", this);
                    }
                }
            }
        }
        private void frmTaskManager_Activated(object sender, EventArgs e)
        {
            // Sets the ecCore.NonModalActive flag each time this form is activated.
            ecCore.NonModalActive = true;
        }
    }
}
