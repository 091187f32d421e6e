/*
 * Shows a dialog that compares each project file's copy on the PC with its copy on the controller,
 * and copies the chosen files in one direction or the other. On load it fetches controller file
 * status through AppMain.ProjectSync and builds a seven-column DataTable bound to dgSync. Each
 * choice in the sync method combo box rebuilds the rows, one per file, each with a proposed
 * direction worked out from which copies exist, the controller's changed flag and write times
 * compared to the whole second. The user can change a row's direction from a drop-down list, which
 * recolours the row, rewrites its status and enables Start while any row still has a transfer.
 * Start closes the controller project, copies each marked file, reopens the project and rebuilds
 * the grid from fresh controller status.
 */
namespace beldaTo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Infragistics.Win.UltraWinGrid;
	using System.Data;

	internal partial class frmProjectSync : System.Windows.Forms.Form
	{
		/// <summary>
		/// Main application object through which the project, controller, vision, help and sync
		/// state are reached; frmProjectSync_Load dereferences it at once, so it has to be assigned
		/// before the form is shown.
		/// </summary>
		public ecCore AppMain;
		private beldaNor.ecButton btnStart;
		private beldaNor.ecButton btnClose;
		private beldaNor.ecLabel lblSyncMethod;
		private beldaNor.ecComboBox cmbSyncMethod;

		private Infragistics.Win.UltraWinGrid.UltraGrid dgSync;
                private System.ComponentModel.Container components = null;

                /// <summary>
                /// Backing table for dgSync, created once by InitSyncGrid and cleared and refilled
                /// by FillSyncGrid. Its column order fixes the grid's band column indices: 0 PC
                /// name, 1 PC time, 2 Transfer, 3 controller name, 4 controller time, 5 Status, 6
                /// hidden FilesAreSame.
                /// </summary>
                private System.Data.DataTable m_dataTable;

                /// <summary>
                /// Values carried by the sync method combo items. FillSyncGrid's switch and its "!=
                /// 0" tests use the same numbers as literals, so changing these means changing
                /// those places too.
                /// </summary>
                private static int SYNC_SELECT = 2;
                private static int SYNC_CTRLR_TO_PC = 1;
                private static int SYNC_PC_TO_CTRLR = 0;

                /// <summary>
                /// Values stored in the Transfer column and used as item keys in the grid's value
                /// lists. The two directions share the numbers 0 and 1 with the matching SYNC
                /// values; TRANSFER_SELECT marks a row whose controller copy changed since its last
                /// build and differs from the PC copy, so the user has to choose.
                /// </summary>
                private static int TRANSFER_SELECT = 3;
                private static int TRANSFER_NONE = 2;
                private static int TRANSFER_CTRLR_TO_PC = 1;
                private static int TRANSFER_PC_TO_CTRLR = 0;
                
                /// <summary>
                /// Possible outcomes of comparing a PC copy with a controller copy; Unknown is the
                /// zero default value.
                /// </summary>
                public enum ESyncStatus
                {
                        Unknown = 0,
                        FilesAreSame = 1,
                        NewerInController = 2,
                        NewerInPC = 3,
                        NewerInBoth = 4,
                }

                /// <summary>
                /// Pairs a file name with its file info kept as a boxed ValueType, which has to be
                /// cast back to CController.SSpelFileInfo before its fields can be read.
                /// </summary>
                public struct SControllerFile
                {
                        public String FileName;
                        public System.ValueType SpelFileInfo; // CController.SSpelFileInfo
                }

                /// <summary>
                /// Only builds the controls; the data table, the value lists and the combo items
                /// are set up later by frmProjectSync_Load.
                /// </summary>
                public frmProjectSync()
                {				
                        //
                        // Required for Windows Form Designer support
                        //
                        InitializeComponent();
                }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
                        // Designer components are released only when called through Dispose(), not
                        // from a finalizer; the base form then releases its own resources in both
                        // cases.
                        if( disposing )
                        {
                                if(components != null)
                                {
                                        components.Dispose();
                                }
                        }
                        base.Dispose( disposing );
                }

                #region Windows Form Designer generated code
                /// <summary>
                /// Required method for Designer support - do not modify
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                {
                        Infragistics.Win.Appearance appearance1 = null;
                        Infragistics.Win.Appearance appearance5 = null;
                        Infragistics.Win.Appearance appearance13 = null;
                        Infragistics.Win.Appearance appearance14 = null;
                        Infragistics.Win.Appearance appearance15 = null;
                        Infragistics.Win.Appearance appearance16 = null;
                        Infragistics.Win.Appearance appearance17 = null;
                        Infragistics.Win.Appearance appearance18 = null;
                        Infragistics.Win.Appearance appearance22 = null;
                        Infragistics.Win.Appearance appearance23 = null;
                        Infragistics.Win.Appearance appearance24 = null;
                        Infragistics.Win.Appearance appearance25 = null;

                        this.btnStart = new beldaNor.ecButton();
                        this.btnClose = new beldaNor.ecButton();
                        this.lblSyncMethod = new beldaNor.ecLabel();
                        this.cmbSyncMethod = new beldaNor.ecComboBox();
                        this.dgSync = new Infragistics.Win.UltraWinGrid.UltraGrid();
                        ((System.ComponentModel.ISupportInitialize)(this.dgSync)).BeginInit();
                        this.SuspendLayout();
                        // 
                        // btnStart
                        // 
                        this.btnStart.CaptionID = 1057;
                        this.btnStart.Location = new System.Drawing.Point(260, 312);
                        this.btnStart.Name = "btnStart";
                        this.btnStart.Size = new System.Drawing.Size(80, 24);
                        this.btnStart.TabIndex = 0;
                        this.btnStart.Text = "&Start";
                        this.btnStart.UseVisualStyleBackColor = true;
                        this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
                        // 
                        // btnClose
                        // 
                        this.btnClose.CaptionID = 14;
                        this.btnClose.Location = new System.Drawing.Point(364, 312);
                        this.btnClose.Name = "btnClose";
                        this.btnClose.Size = new System.Drawing.Size(80, 24);
                        this.btnClose.TabIndex = 1;
                        this.btnClose.Text = "Close";
                        this.btnClose.UseVisualStyleBackColor = true;
                        // 
                        // lblSyncMethod
                        // 
                        this.lblSyncMethod.AutoSize = true;
                        this.lblSyncMethod.CaptionID = 1054;
                        this.lblSyncMethod.Location = new System.Drawing.Point(16, 16);
                        this.lblSyncMethod.Name = "lblSyncMethod";
                        this.lblSyncMethod.Size = new System.Drawing.Size(124, 13);
                        this.lblSyncMethod.TabIndex = 3;
                        this.lblSyncMethod.Text = "Synchronization &Method:";
                        // 
                        // cmbSyncMethod
                        // 
                        this.cmbSyncMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.cmbSyncMethod.FormattingEnabled = true;
                        this.cmbSyncMethod.Location = new System.Drawing.Point(148, 12);
                        this.cmbSyncMethod.Name = "cmbSyncMethod";
                        this.cmbSyncMethod.Size = new System.Drawing.Size(308, 21);
                        this.cmbSyncMethod.TabIndex = 4;
                        this.cmbSyncMethod.SelectedIndexChanged += new System.EventHandler(this.cmbSyncMethod_SelectedIndexChanged);
                        // 
                        // dgSync
                        // 
                        appearance1 = new Infragistics.Win.Appearance();
                        appearance1.BackColor = System.Drawing.SystemColors.Window;
                        appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
                        this.dgSync.DisplayLayout.Appearance = appearance1;
                        this.dgSync.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                        this.dgSync.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
                        appearance5 = new Infragistics.Win.Appearance();
                        appearance5.BackColor = System.Drawing.SystemColors.ActiveBorder;
                        appearance5.BackColor2 = System.Drawing.SystemColors.ControlDark;
                        appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                        appearance5.BorderColor = System.Drawing.SystemColors.Window;
                        this.dgSync.DisplayLayout.GroupByBox.Appearance = appearance5;
                        appearance24 = new Infragistics.Win.Appearance();
                        appearance24.ForeColor = System.Drawing.SystemColors.GrayText;
                        this.dgSync.DisplayLayout.GroupByBox.BandLabelAppearance = appearance24;
                        this.dgSync.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
                        this.dgSync.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
                        appearance23 = new Infragistics.Win.Appearance();
                        appearance23.BackColor = System.Drawing.SystemColors.ControlLightLight;
                        appearance23.BackColor2 = System.Drawing.SystemColors.Control;
                        appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
                        appearance23.ForeColor = System.Drawing.SystemColors.GrayText;
                        this.dgSync.DisplayLayout.GroupByBox.PromptAppearance = appearance23;
                        appearance13 = new Infragistics.Win.Appearance();
                        appearance13.BackColor = System.Drawing.SystemColors.Window;
                        appearance13.ForeColor = System.Drawing.SystemColors.ControlText;
                        this.dgSync.DisplayLayout.Override.ActiveCellAppearance = appearance13;
                        appearance14 = new Infragistics.Win.Appearance();
                        appearance14.BackColor = System.Drawing.SystemColors.Highlight;
                        appearance14.ForeColor = System.Drawing.SystemColors.HighlightText;
                        this.dgSync.DisplayLayout.Override.ActiveRowAppearance = appearance14;
                        this.dgSync.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
                        this.dgSync.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
                        appearance15 = new Infragistics.Win.Appearance();
                        appearance15.BackColor = System.Drawing.SystemColors.Window;
                        this.dgSync.DisplayLayout.Override.CardAreaAppearance = appearance15;
                        appearance16 = new Infragistics.Win.Appearance();
                        appearance16.BorderColor = System.Drawing.Color.Silver;
                        appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
                        this.dgSync.DisplayLayout.Override.CellAppearance = appearance16;
                        this.dgSync.DisplayLayout.Override.CellPadding = 0;
                        appearance17 = new Infragistics.Win.Appearance();
                        appearance17.BackColor = System.Drawing.SystemColors.Control;
                        appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
                        appearance17.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
                        appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
                        appearance17.BorderColor = System.Drawing.SystemColors.Window;
                        this.dgSync.DisplayLayout.Override.GroupByRowAppearance = appearance17;
                        appearance25 = new Infragistics.Win.Appearance();
                        appearance25.TextHAlign = Infragistics.Win.HAlign.Left;
                        this.dgSync.DisplayLayout.Override.HeaderAppearance = appearance25;
                        this.dgSync.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
                        appearance18 = new Infragistics.Win.Appearance();
                        appearance18.BackColor = System.Drawing.SystemColors.Window;
                        appearance18.BorderColor = System.Drawing.Color.Silver;
                        this.dgSync.DisplayLayout.Override.RowAppearance = appearance18;
                        appearance22 = new Infragistics.Win.Appearance();
                        appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
                        this.dgSync.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
                        this.dgSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                        this.dgSync.Location = new System.Drawing.Point(16, 40);
                        this.dgSync.Name = "dgSync";
                        this.dgSync.Size = new System.Drawing.Size(676, 264);
                        this.dgSync.TabIndex = 5;
                        this.dgSync.Text = "ultraGrid2";
                        this.dgSync.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSync_AfterCellListCloseUp);
                        this.dgSync.AfterRowActivate += new System.EventHandler(this.dgSync_AfterRowActivate);
                        this.dgSync.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgSync_AfterCellUpdate);
                        // 
                        // frmProjectSync
                        // 
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                        this.ClientSize = new System.Drawing.Size(707, 342);
                        this.Controls.Add(this.dgSync);
                        this.Controls.Add(this.cmbSyncMethod);
                        this.Controls.Add(this.lblSyncMethod);
                        this.Controls.Add(this.btnClose);
                        this.Controls.Add(this.btnStart);
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                        this.HelpButton = true;
                        this.MaximizeBox = false;
                        this.MinimizeBox = false;
                        this.Name = "frmProjectSync";
                        this.ShowInTaskbar = false;
                        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                        this.Text = "Synchronize Project";
                        this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectSync_HelpButtonClicked);
                        this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectSync_HelpRequested);
                        this.Load += new System.EventHandler(this.frmProjectSync_Load);
                        ((System.ComponentModel.ISupportInitialize)(this.dgSync)).EndInit();
                        this.ResumeLayout(false);
                        this.PerformLayout();

                }
                #endregion

                // Fill the project sync grid with files to sync
                private void FillSyncGrid()
                {
                        // Rows are added in a fixed order: project file, project object file, each
                        // program file and its object file, controller-only program files, include
                        // files, controller-only include files, points, curves, IOLabels.dat,
                        // UserErrors.dat, then the vision and GUI files when those features are
                        // on. Every file goes through AddFileToGrid, which skips a file found on
                        // neither side.
                        int i;
                        int iSyncMethod;
                        CProjectSync.SControllerFile[] f;
                        CProgramFile ProgramFile;
                        bool bChanged;
                        CIncludeFile IncludeFile;
                        // Any exception is logged and shown in a message box; rows added before
                        // the failure stay in the grid.
                        System.Exception ex = null;

                        beldaNor.SListItem item  = null;
                        System.Drawing.Color bgClr = System.Drawing.Color.White;
                        CController.SSpelFileInfo spelFileInfo    = new CController.SSpelFileInfo();
                        ValueType spelFileInfoBoxed               = spelFileInfo;
                        System.Data.DataRow dataRow          = null;
                        System.IO.FileInfo fileInfo         = null;

                        try
                        {
                                // Reset colors during refresh after sync
                                for (i = 0; i < dgSync.Rows.Count; ++i) 
                                {
                                        // Runs before m_dataTable.Clear() while the old rows still
                                        // exist, so background colours set by
                                        // dgSync_AfterCellListCloseUp are reset to white.
                                        dgSync.Rows[i].Appearance.BackColor = bgClr;
                                }

                                m_dataTable.Clear();
                                // The item's Value is one of the SYNC constants. This runs only
                                // from SelectedIndexChanged, which frmProjectSync_Load first
                                // raises by selecting index 0, so an item is selected.
                                item = (beldaNor.SListItem)cmbSyncMethod.SelectedItem;
                                iSyncMethod = item.Value;

                                // Set read-only for last column based on method
                                switch (iSyncMethod)
                                {
                                        case 0:		// Transfer files PC to Controller
                                        case 1:		// Transfer files Controller to PC
                                                // In the two one-way methods the direction column is
                                                // locked, so each row keeps the transfer
                                                // AddFileToGrid proposed.
                                                dgSync.DisplayLayout.Bands[0].Columns[2].CellActivation = Activation.Disabled;
                                                break;

                                        case 2:		// Selective synchronization
                                        default:
                                                // Selective mode lets the user set each row's
                                                // direction from the TransferAll list.
                                                dgSync.DisplayLayout.Bands[0].Columns[2].CellActivation = Activation.AllowEdit;
                                                break;
                                }

                                // Project file
                                AddFileToGrid(iSyncMethod,
                                        false,
                                        AppMain.Project.ProjectFile);
                        
                                // Project object file
                                AddFileToGrid(iSyncMethod,
                                        false,
                                        AppMain.Project.ProjectDir + AppMain.Project.Name + ".obj");

                                // Program files and file versions
                                foreach (CProgramFile tmpLoopVar_ProgramFile in AppMain.Project.ProgramFiles)
                                {
                                        ProgramFile = tmpLoopVar_ProgramFile;
                                        // Only program files flagged for storage in the controller
                                        // get a source row. The changed flag is taken from the
                                        // controller entry with the same file name, and stays
                                        // false when no entry matches or the controller list is
                                        // null.
                                        if (ProgramFile.StoreInController == true)
                                        {
                                                bChanged = false;
                                                f = AppMain.ProjectSync.ControllerProgramFiles;
                                                if (f != null)
                                                {
                                                        for (i=0; i<f.Length; ++i)
                                                        {
                                                                if (f[i].FileName == ProgramFile.FileName)
                                                                {
                                                                        bChanged = f[i].ChangedSinceLastBuild;
                                                                        break;
                                                                }
                                                        }
                                                }

                                                AddFileToGrid(iSyncMethod,
                                                        bChanged,
                                                        ProgramFile.Path);
                                        }
                                        
                                        
                                dataRow = m_dataTable.NewRow();
                                        // If compiled files exist put them in the grid
                                        fileInfo = new System.IO.FileInfo(ProgramFile.ObjPath);
                                        // The compiled object file is listed whenever it exists on
                                        // the PC, whether or not its source is stored in the
                                        // controller.
                                        if (fileInfo.Exists)
                                        {
                                                AddFileToGrid(iSyncMethod,
                                                        false,
                                                        ProgramFile.ObjPath);
                                        }
                                }

                                // Controller program files that are not in the project
                                if (iSyncMethod != 0)
                                {
                                        // Skipped in PC-to-controller mode (0), where a file
                                        // present only on the controller could get nothing but
                                        // TRANSFER_NONE.
                                        f = AppMain.ProjectSync.ControllerProgramFiles;
                                        if (f != null)
                                        {
                                                for (i=0; i<f.Length; ++i)
                                                {
                                                        // Files the project already knows were listed above;
                                                        // these are extra files found on the controller,
                                                        // given a PC path in the project directory.
                                                        if (!AppMain.Project.IsFileInProject(f[i].FileName))
                                                        {
                                                                AddFileToGrid(iSyncMethod, false, AppMain.Project.ProjectDir + f[i].FileName);
                                                                // Index i also picks the entry in
                                                                // ControllerObjFiles, so that array is read in step
                                                                // with ControllerProgramFiles; the object file is
                                                                // listed only when its info reports that it exists.
                                                                if (((CController.SSpelFileInfo)(AppMain.ProjectSync.ControllerObjFiles[i].SpelFileInfo)).exists)
                                                                {
                                                                        AddFileToGrid(iSyncMethod, false, AppMain.Project.ProjectDir + AppMain.ProjectSync.ControllerObjFiles[i].FileName);
                                                                }
                                                        }
                                                }
                                        }
                                }

                                // Include files/versions
                                foreach (CIncludeFile tmpLoopVar_IncludeFile in AppMain.Project.IncludeFiles)
                                {
                                        IncludeFile = tmpLoopVar_IncludeFile;
                                        // Same lookup as for program files, against the
                                        // controller's include file list.
                                        if (IncludeFile.StoreInController == true)
                                        {
                                                bChanged = false;
                                                f = AppMain.ProjectSync.ControllerIncludeFiles;
                                                if (f != null)
                                                {
                                                        for (i=0; i<f.Length; ++i)
                                                        {
                                                                if (f[i].FileName == IncludeFile.FileName)
                                                                {
                                                                        bChanged = f[i].ChangedSinceLastBuild;
                                                                        break;
                                                                }
                                                        }
                                                }
                                                
                                                AddFileToGrid(iSyncMethod,
                                                        bChanged,
                                                        IncludeFile.Path);
                                        }
                                }

                                // Controller include files that are not in the project
                                if (iSyncMethod != 0)
                                {
                                        // Controller-only include files, again left out in
                                        // PC-to-controller mode; unlike program files, no object
                                        // file is added for them.
                                        f = AppMain.ProjectSync.ControllerIncludeFiles;
                                        if (f != null)
                                        {
                                                for (i=0; i<f.GetLength(0); ++i)
                                                {
                                                        if (!(AppMain.Project.IsFileInProject(f[i].FileName)))
                                                        {
                                                                AddFileToGrid(iSyncMethod, false, AppMain.Project.ProjectDir + f[i].FileName);
                                                        }
                                                }
                                        }
                                }

                                // Robot points/versions
                                f = AppMain.ProjectSync.ControllerPoints;
                                if (f != null)
                                {
                                        for (i=0; i<f.GetLength(0); ++i)
                                        {
                                                // Point files come from the controller's list. In
                                                // PC-to-controller mode one is listed only when the
                                                // PC also has it; in the other modes it is always
                                                // listed, with the changed flag reported by the
                                                // controller.
                                                if (iSyncMethod != 0 || ecCore.FileExists(AppMain.Project.ProjectDir + f[i].FileName))
                                                {
                                                        AddFileToGrid(iSyncMethod,
                                                                f[i].ChangedSinceLastBuild,
                                                                AppMain.Project.ProjectDir + f[i].FileName);
                                                }
                                        }
                                }

                                // Robot curve files/versions
                                f = AppMain.ProjectSync.ControllerCurveFiles;
                                if (f != null)
                                {
                                        for (i=0; i<f.GetLength(0); ++i)
                                        {
                                                // Curve files follow the same rule as points but
                                                // never pass a changed flag.
                                                if (iSyncMethod != 0 || ecCore.FileExists(AppMain.Project.ProjectDir + f[i].FileName))
                                                {
                                                        AddFileToGrid(iSyncMethod,
                                                                false,
                                                                AppMain.Project.ProjectDir + f[i].FileName);
                                                }
                                        }
                                }

                                // IOLabels.dat
                                AddFileToGrid(iSyncMethod,
                                        false,
                                        (AppMain.Project.ProjectDir + "IOLabels.dat"));

                                // UserErrors.dat
                                AddFileToGrid(iSyncMethod,
                                        false,
                                        (AppMain.Project.ProjectDir + "UserErrors.dat"));

                                // Vision file
                                if (AppMain.VisionGuide.Enabled == true)
                                {
                                        // Listed only when vision support is enabled.
                                        AddFileToGrid(iSyncMethod,
                                                false,
                                                AppMain.Project.ProjectDir + AppMain.Project.Name + ".vis");
                                }

                                // GUI script file
                                if (AppMain.Controller.IsOptionEnabled(CController.EOptions.GUIBuilder))
                                {
                                        // Listed only when the controller has the GUI builder
                                        // option enabled.
                                        AddFileToGrid(iSyncMethod,
                                                false,
                                                AppMain.Project.ProjectDir + AppMain.Project.Name + ".gui");
                                }

                                // Clear the active row
                                dgSync.ActiveRow = null;

                                // Update OK, Synchronize button.
                                UpdateStartButton();
                        }
                        catch (Exception ex1)
                        {
                                ex = ex1;
                                ecCore.LogGUIError(ex);
                                ecCore.MsgBox(ex.Message);
                        }
                }

                // Return the transfer method based on PC time and controller time (the date takes precedence
                // over the time)
                private int GetTransferMethod(DateTime pcTimeDate, DateTime controllerTimeDate)
                {
                        // Compares the two times at full tick precision, so callers pass them
                        // through Seconds first. Example: PC 10:00:05 and controller 10:00:07 give
                        // Compare < 0, so the newer controller copy wins and the result is
                        // TRANSFER_CTRLR_TO_PC (1); equal times give TRANSFER_NONE (2).
                        int method = 0;

                        if (System.DateTime.Compare(pcTimeDate, controllerTimeDate) < 0)
                        {
                                method = TRANSFER_CTRLR_TO_PC;
                        }
                        else if (System.DateTime.Compare(pcTimeDate, controllerTimeDate) > 0)
                        {
                                method = TRANSFER_PC_TO_CTRLR;
                        }
                        else
                        {
                                method = TRANSFER_NONE;
                        }

                        return method;
                }

                // Initialize the data grid
                private void InitSyncGrid()
                {
                        // Must run before FillSyncGrid: it creates and binds m_dataTable, adds the
                        // header groups and registers the three value lists that AddFileToGrid
                        // attaches to the Transfer column.
                        UltraGridColumn column;
                        int labelID;
                        System.Data.DataColumn tmpDataColumn;
                        UltraGridBand band;
                        
			Infragistics.Win.Appearance headerAppearance = new Infragistics.Win.Appearance();
                        Infragistics.Win.Appearance leftHeaderAppearance = new Infragistics.Win.Appearance();

			Infragistics.Win.UltraWinGrid.UltraGridGroup group, group1, group2, group3 = null;

                        // Apply the common grid appearance
                        beldaNor.Utils.InitGridAppearance(dgSync);

                        // Columns are added in the order that band.Columns[0] to [6] is indexed
                        // below and in FillSyncGrid.
                        m_dataTable = new DataTable("TableSync");

                        // Columns in PC
                        tmpDataColumn = new DataColumn("PCFileName", Type.GetType("System.String"));
                        m_dataTable.Columns.Add(tmpDataColumn);
                        tmpDataColumn = new DataColumn("PCFileTime", Type.GetType("System.String"));
                        m_dataTable.Columns.Add(tmpDataColumn);
                        tmpDataColumn = new DataColumn("Transfer", Type.GetType("System.Int32"));
                        m_dataTable.Columns.Add(tmpDataColumn);

                        // Columns in Controller
                        tmpDataColumn = new DataColumn("ControllerFileName", Type.GetType("System.String"));
                        m_dataTable.Columns.Add(tmpDataColumn);
                        tmpDataColumn = new DataColumn("ControllerFileTime", Type.GetType("System.String"));
                        m_dataTable.Columns.Add(tmpDataColumn);

                        // Other
                        tmpDataColumn = new DataColumn("Status", Type.GetType("System.String"));
                        m_dataTable.Columns.Add(tmpDataColumn);
                        tmpDataColumn = new DataColumn("FilesAreSame", Type.GetType("System.Boolean"));
                        m_dataTable.Columns.Add(tmpDataColumn);

		        // Binding gives band 0 one grid column per table column, which the code below then
		        // configures by index.
		        dgSync.DataSource = m_dataTable;

			headerAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			headerAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                        leftHeaderAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                        leftHeaderAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
                        dgSync.DisplayLayout.Override.HeaderAppearance = headerAppearance;
                        dgSync.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                       
		        dgSync.DisplayLayout.MaxColScrollRegions = 1;
		        dgSync.DisplayLayout.MaxRowScrollRegions = 1;
                        
                        band = dgSync.DisplayLayout.Bands[0];
                        // Column headers are switched off; the columns are instead placed into
                        // four groups whose captions are looked up by ID.
                        band.ColHeadersVisible = false;

                        // Create the header groups
			group = band.Groups.Add("Group1", beldaNor.CCaptions.GetCaption(1099));
			group1 = band.Groups.Add("Group2", beldaNor.CCaptions.GetCaption(1100));
                        group2 = band.Groups.Add("Group3", beldaNor.CCaptions.GetCaption(1101));
                        group3 = band.Groups.Add("Group4", beldaNor.CCaptions.GetCaption(1090));

                        // Here's the stuff for PC columns....

                        // File name
                        column = band.Columns[0];
                        column.CellAppearance = leftHeaderAppearance;
                        column.Width = beldaNor.Utils.ScaleX(135);
                        column.Header.Caption = beldaNor.CCaptions.GetCaption(1086);
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        // The name sits at visible position 0 of the first group and the PC time
                        // at position 1 beside it.
                        group.Columns.Add(column, 0, 0);
                
                        // PC file time
                        column = band.Columns[1];
                        column.CellAppearance = leftHeaderAppearance;
                        column.Width = beldaNor.Utils.ScaleX(120);
                        column.Header.Caption = beldaNor.CCaptions.GetCaption(1091);
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        group.Columns.Add(column, 1, 0);

                        // Sync methods
                        column = band.Columns[2];
                        column.CellAppearance = headerAppearance;
                        {
                                // The direction column is widened for French (74+4 = 78) and
                                // German (74+6 = 80) before ScaleX is applied; every other
                                // language gets 74.
                                int withBlock = ecCore.LangID;
                                
                                const int COL_WIDTH = 74;

                                switch (withBlock)
                                {
                                        case (int)CController.ELangID.French:
                                                
                                            column.Width = beldaNor.Utils.ScaleX(COL_WIDTH+4);
                                                break;
                                        case (int)CController.ELangID.German:
                                                column.Width = beldaNor.Utils.ScaleX(COL_WIDTH+6);
                                                break;
                                        default:
                                                column.Width = beldaNor.Utils.ScaleX(COL_WIDTH);
                                                break;
                                }
                        }
                        column.Header.Caption = beldaNor.CCaptions.GetCaption(1100);

                        // Three value lists keyed by TRANSFER values: TransferAll offers 3, 0
                        // (--->), 1 (<---) and 2; TransferPC offers only 0 and 2;
                        // TransferController only 1 and 2. AddFileToGrid attaches one per sync
                        // method, so a one-way mode never offers the opposite direction.
                        dgSync.DisplayLayout.ValueLists.Add("TransferAll");
                        labelID = 3;
                        dgSync.DisplayLayout.ValueLists["TransferAll"].ValueListItems.Add(labelID,
                                beldaNor.CCaptions.GetCaption(3303));
                        labelID = 0;
                        dgSync.DisplayLayout.ValueLists["TransferAll"].ValueListItems.Add(labelID, "--->");
                        labelID = 1;
                        dgSync.DisplayLayout.ValueLists["TransferAll"].ValueListItems.Add(labelID, "<---");
                        labelID = 2;
                        dgSync.DisplayLayout.ValueLists["TransferAll"].ValueListItems.Add(labelID,
                                beldaNor.CCaptions.GetCaption(1098));

                        dgSync.DisplayLayout.ValueLists.Add("TransferPC");
                        labelID = 0;
                        dgSync.DisplayLayout.ValueLists["TransferPC"].ValueListItems.Add(labelID, "--->");
                        labelID = 2;
                        dgSync.DisplayLayout.ValueLists["TransferPC"].ValueListItems.Add(labelID,
                                beldaNor.CCaptions.GetCaption(1098));

                        dgSync.DisplayLayout.ValueLists.Add("TransferController");
                        labelID = 1;
                        dgSync.DisplayLayout.ValueLists["TransferController"].ValueListItems.Add(labelID, "<---");
                        labelID = 2;
                        dgSync.DisplayLayout.ValueLists["TransferController"].ValueListItems.Add(labelID,
                                beldaNor.CCaptions.GetCaption(1098));

                        group1.Columns.Add(column, 0, 0);

                        // Here's the stuff for Controller columns....

                        // File name
                        column = band.Columns[3];
                        column.CellAppearance = leftHeaderAppearance;
                        column.Width = beldaNor.Utils.ScaleX(135);
                        column.Header.Caption = beldaNor.CCaptions.GetCaption(1086);
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        group2.Columns.Add(column, 0, 0);
                
                        // Controller file time
                        column = band.Columns[4];
                        column.CellAppearance = leftHeaderAppearance;
                        column.Width = beldaNor.Utils.ScaleX(120);
                        column.Header.Caption = beldaNor.CCaptions.GetCaption(1091);
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        group2.Columns.Add(column, 1, 0);

                        // Status
                        column = band.Columns[5];
                        column.CellAppearance = headerAppearance;
                        {
                                int width;
                                int withBlock2 = ecCore.LangID;
                                switch (withBlock2)
                                {
                                        case (int)CController.ELangID.French:
                                                // Status column width is 70 for French and German
                                                // and 74 otherwise, before scaling.
                                                width = 70;
                                                break;
                                        case (int)CController.ELangID.German:
                                                width = 70;
                                                break;
                                        default:
                                                width = 74;
                                                break;
                                }
                                
                                column.Width = beldaNor.Utils.ScaleX(width);
                        }
                        column.Header.Caption = beldaNor.CCaptions.GetCaption(1090);
                        column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                        group3.Columns.Add(column, 1, 0);

                        // Last column is a dummy for sorting/compare and is hidden

                        column = band.Columns[6];
                        // FilesAreSame stays bound but hidden; dgSync_AfterCellListCloseUp reads
                        // it to restore the status text when a row is set back to no transfer.
                        column.Hidden = true;

                        // Set layout properties
                        dgSync.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
                        // Columns can't be moved, resized or swapped, so the grid keeps the index
                        // layout set up above.
                        dgSync.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
                        dgSync.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;

                        dgSync.DisplayLayout.Scrollbars = Scrollbars.Horizontal;

                        // Active row and active cell get a light yellow background with black
                        // text, replacing the highlight colours set in InitializeComponent.
                        dgSync.DisplayLayout.Override.ActiveRowAppearance.BackColor = System.Drawing.Color.LightYellow;
                        dgSync.DisplayLayout.Override.ActiveRowAppearance.ForeColor = System.Drawing.Color.Black;
                        dgSync.DisplayLayout.Override.ActiveCellAppearance.BackColor = System.Drawing.Color.LightYellow;
                        dgSync.DisplayLayout.Override.ActiveCellAppearance.ForeColor = System.Drawing.Color.Black;

                        dgSync.DisplayLayout.Override.MinRowHeight = 25;

                        dgSync.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
                }


                // Enable the synchronize (start) button when any row is set to transfer
                private void UpdateStartButton()
                {
                        int i;
                        bool bEnabled;
                        DataRow dataRow;

                        // Scans every row: any Transfer other than TRANSFER_NONE, including
                        // TRANSFER_SELECT (3), enables Start. An empty table leaves it disabled.
                        bEnabled = false;

                        dataRow = null;
                        for (i = 0; i < m_dataTable.Rows.Count; ++i)
                        {
                                dataRow = m_dataTable.Rows[i];
                                
                                // If any row has transfer on it, enable the sync button
                                {
                                        int withBlock = (int)dataRow["Transfer"];
                                        if (withBlock != TRANSFER_NONE)
                                        {
                                                bEnabled = true;
                                        }
                                        else
                                                continue;
                                }
                        }

                        btnStart.Enabled = bEnabled;
                }

                // Intialize the dialog prior to displaying it
                private void frmProjectSync_Load(object sender, System.EventArgs e)
                {
                        // Enter triggers Start and Esc triggers Close.
                        this.AcceptButton = btnStart;
                        this.CancelButton = btnClose;

                        // Language-sensitive captions
                        beldaNor.CCaptions.LoadCaptions(Controls);
                        this.Text = beldaNor.CCaptions.GetCaption(975);
                        // Position the project sync combo box

                        switch (ecCore.LangID)
                        {
                                // Moves the combo box per language: Japanese also narrows it to
                                // 190, and German uses 160 at an X scale factor of 1 and 170
                                // otherwise. Other languages keep the designer position.
                                case (int)CController.ELangID.Japanese:
                                        
                                        this.cmbSyncMethod.Left = 90;
                                        this.cmbSyncMethod.Width = 190;
                                        break;
                                
                                case (int)CController.ELangID.French:
                                        this.cmbSyncMethod.Left = 140;
                                        break;
                                
                                case (int)CController.ELangID.German:
                                        int position = (beldaNor.Utils.ScaleFactorX == 1) ? 160 : 170;
                                        this.cmbSyncMethod.Left = position;
                                        break;
                        }

                        // Fill in the sync method combo box
                        this.cmbSyncMethod.Items.Add(new beldaNor.SListItem (beldaNor.CCaptions.GetCaption(978),
                                SYNC_SELECT));
                        // Items are added in this order, so index 0 is selective sync, index 1 PC
                        // to controller and index 2 controller to PC; each item's Value is the
                        // matching SYNC constant.
                        this.cmbSyncMethod.Items.Add(new beldaNor.SListItem (beldaNor.CCaptions.GetCaption(976), 
                                SYNC_PC_TO_CTRLR));
                        this.cmbSyncMethod.Items.Add(new beldaNor.SListItem (beldaNor.CCaptions.GetCaption(977), 
                                SYNC_CTRLR_TO_PC));

                        // Get the status of the controller files
                        AppMain.ProjectSync.GetProjectSync();

                        // Set up the grid

                        InitSyncGrid();
                        // Must come after GetProjectSync and InitSyncGrid: adding items leaves
                        // SelectedIndex at -1, so setting it to 0 raises SelectedIndexChanged, and
                        // its FillSyncGrid needs the controller file lists, the data table and the
                        // value lists.
                        this.cmbSyncMethod.SelectedIndex = 0;

                        // Perform scaling last (MUST BE LAST!!)

                        beldaNor.Utils.MyPerformScaling(this);
                        AppMain.CenterOnMainForm(this);
                        // Restores the default cursor once the grid has been filled.
                        ecCore.SetCursor(Cursors.Default);
                        return;
                }

                // The user clicked the help button
                private void frmProjectSync_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
                {
                        // Cancelling stops the form from entering its click-for-help mode; the
                        // help topic is opened directly instead.
                        e.Cancel = true;
                        AppMain.ShowHelp(EHelpID.ProjectSync);
                }

                // Help on this dialog was requested
                private void frmProjectSync_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
                {
                        AppMain.ShowHelp(EHelpID.ProjectSync);
                }

                // Project sync method combo box selection has changed
                private void cmbSyncMethod_SelectedIndexChanged(object sender, System.EventArgs e)
                {
                        // Each change of method clears the grid and rebuilds every row with the
                        // directions that method proposes, discarding choices already made in the
                        // grid.
                        FillSyncGrid();
                }

                // An item was selected from a value list in the sync grid
                private void dgSync_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
                {
                        DataRow dataRow = null;

                        // Commits the value just picked from the list into m_dataTable before the
                        // row is read back.
                        dgSync.UpdateData();

                        var withBlock = dgSync;
                        // The active row's index is used directly as the table row index, so grid
                        // rows must be in the same order as m_dataTable.Rows.
                        int i = withBlock.ActiveRow.Index;

                        dataRow = m_dataTable.Rows[i];
                        
                        int transferValue = (int) dataRow["Transfer"];
                        // Don't Transfer: figure out status.  Transfer: no status
                        if (transferValue == TRANSFER_NONE)
                        {
                                // No transfer: the text is dimmed and the status shows caption
                                // 1400 only when the stored FilesAreSame flag says both copies
                                // match, otherwise it is blank. Any transfer: black text and
                                // caption 1399, the same texts AddFileToGrid writes.
                                System.Drawing.Color dimForeClr = System.Drawing.Color.DarkGray;
                                withBlock.Rows[i].Appearance.ForeColor = dimForeClr;

                                if ((bool)dataRow["FilesAreSame"])
                                {
                                        dataRow["Status"] = beldaNor.CCaptions.GetCaption(1400);
                                }
                                else
                                {
                                        dataRow["Status"] = "";
                                }
                        }
                        else
                        {
                                System.Drawing.Color foreClr = System.Drawing.Color.Black;
                                withBlock.Rows[i].Appearance.ForeColor = foreClr;

                                dataRow["Status"] = beldaNor.CCaptions.GetCaption(1399);
                        }

                        if (transferValue == TRANSFER_SELECT)
                        {
                                // A row left at the choose value (TRANSFER_SELECT) is tinted pink;
                                // any other choice resets the background to white.
                                System.Drawing.Color conflictClr = System.Drawing.Color.Pink;
                                withBlock.Rows[i].Appearance.BackColor = conflictClr;
                        }
                        else
                        {
                                System.Drawing.Color resetClr = System.Drawing.Color.White;
                                withBlock.Rows[i].Appearance.BackColor = resetClr;
                        }

                        // Re-evaluates Start after each change; for example, setting the last
                        // transferring row to 2 disables it.
                        UpdateStartButton();
                }

                // Add a row for one project file: the PC's and the controller's copy with their
                // times, and the transfer the sync method proposes. A file on neither side adds no row.
                private void AddFileToGrid(int syncMethod, bool changedInController, string pcPath)
                {
                        // Only the file name is looked up on the controller, while the PC side
                        // uses the full path, so callers build PC paths for controller-only files
                        // inside the project directory.
                        string fileName = System.IO.Path.GetFileName(pcPath);
                        System.IO.FileInfo pcFile = new System.IO.FileInfo(pcPath);
                        CController.SSpelFileInfo controllerFile = new CController.SSpelFileInfo();
                        int transfer;
                        bool same;
                        DataRow dataRow;

                        // GetFileInfo fills controllerFile by ref; its exists and lastWrite fields
                        // drive every decision below.
                        AppMain.Controller.GetFileInfo(fileName, ref controllerFile);
                        if (!pcFile.Exists && !controllerFile.exists)
                                return;

                        // Copies count as the same only when both exist and their write times
                        // match after fractions of a second are dropped: PC 12:00:00.7 against
                        // controller 12:00:00.0 is the same, 12:00:01 against 12:00:00 is not.
                        same = pcFile.Exists && controllerFile.exists
                                && GetTransferMethod(Seconds(pcFile.LastWriteTime), Seconds(controllerFile.lastWrite)) == TRANSFER_NONE;
                        // One-way modes propose the copy only when its source exists and differs,
                        // else TRANSFER_NONE. Selective mode sends whichever copy the other side
                        // lacks, asks the user (TRANSFER_SELECT) when the controller copy changed
                        // since its last build and differs, and otherwise picks the newer side;
                        // both present, unchanged, PC newer gives TRANSFER_PC_TO_CTRLR (0).
                        if (syncMethod == SYNC_PC_TO_CTRLR)
                                transfer = pcFile.Exists && !same ? TRANSFER_PC_TO_CTRLR : TRANSFER_NONE;
                        else if (syncMethod == SYNC_CTRLR_TO_PC)
                                transfer = controllerFile.exists && !same ? TRANSFER_CTRLR_TO_PC : TRANSFER_NONE;
                        else if (!controllerFile.exists)
                                transfer = TRANSFER_PC_TO_CTRLR;
                        else if (!pcFile.Exists)
                                transfer = TRANSFER_CTRLR_TO_PC;
                        else if (changedInController && !same)
                                transfer = TRANSFER_SELECT;
                        else
                                transfer = GetTransferMethod(Seconds(pcFile.LastWriteTime), Seconds(controllerFile.lastWrite));

                        // Name and time are blank for a side that lacks the file; times are
                        // written with the "G" format of the current culture.
                        dataRow = m_dataTable.NewRow();
                        dataRow["PCFileName"] = pcFile.Exists ? fileName : "";
                        dataRow["PCFileTime"] = pcFile.Exists ? pcFile.LastWriteTime.ToString("G") : "";
                        dataRow["Transfer"] = transfer;
                        dataRow["ControllerFileName"] = controllerFile.exists ? fileName : "";
                        dataRow["ControllerFileTime"] = controllerFile.exists ? controllerFile.lastWrite.ToString("G") : "";
                        // Status shows caption 1399 for any transfer, including TRANSFER_SELECT,
                        // caption 1400 when nothing moves and the copies match, and is blank
                        // otherwise.
                        dataRow["Status"] = transfer != TRANSFER_NONE ? beldaNor.CCaptions.GetCaption(1399) : (same ? beldaNor.CCaptions.GetCaption(1400) : "");
                        dataRow["FilesAreSame"] = same;
                        m_dataTable.Rows.Add(dataRow);

                        // Each call reattaches the value list for the current method to the whole
                        // Transfer column, so every row offers only the directions that method
                        // allows.
                        dgSync.DisplayLayout.Bands[0].Columns[2].ValueList = dgSync.DisplayLayout.ValueLists[
                                syncMethod == SYNC_PC_TO_CTRLR ? "TransferPC" : syncMethod == SYNC_CTRLR_TO_PC ? "TransferController" : "TransferAll"];
                }

                /// <summary>
                /// Removes the ticks past the last whole second, e.g. 10:00:05.9 becomes 10:00:05,
                /// so times kept at different precision can still compare equal.
                /// </summary>
                private static DateTime Seconds(DateTime time)
                {
                        return new DateTime(time.Ticks - time.Ticks % TimeSpan.TicksPerSecond);
                }

                // Carry out the transfers of the grid, with the controller project closed, then show
                // the new state.
                private void btnStart_Click(object sender, System.EventArgs e)
                {
                        // A status of 0 means success throughout; the first non-zero result from
                        // closing the project or from any transfer stops further copying.
                        int status;
                        string fileName;

                        // Commits any pending grid edit into m_dataTable before the Transfer
                        // values are read.
                        dgSync.UpdateData();
                        ecCore.SetCursor(Cursors.WaitCursor);
                        // The controller project is closed before any file is copied and reopened
                        // only when every step succeeded; otherwise the error text for the failing
                        // status is shown.
                        status = AppMain.Controller.CloseProject();
                        foreach (DataRow dataRow in m_dataTable.Rows)
                        {
                                // Checked before each row, so a failed close skips every transfer.
                                if (status != 0)
                                        break;
                                // Only rows set to one of the two directions are copied; rows at
                                // TRANSFER_NONE or TRANSFER_SELECT are skipped.
                                if ((int)dataRow["Transfer"] == TRANSFER_PC_TO_CTRLR)
                                {
                                        fileName = (string)dataRow["PCFileName"];
                                        // The name comes from the row's PC column; the file is
                                        // read from the project directory and written under the
                                        // same name into the controller's project folder.
                                        status = AppMain.ProjectSync.SendFileToController(fileName,
                                                AppMain.Project.ProjectDir + fileName, "\\Mounted Volume\\Project\\" + fileName);
                                }
                                else if ((int)dataRow["Transfer"] == TRANSFER_CTRLR_TO_PC)
                                {
                                        fileName = (string)dataRow["ControllerFileName"];
                                        status = AppMain.ProjectSync.SendFileFromController(fileName, AppMain.Project.ProjectDir + fileName);
                                        // A file brought from the controller is reloaded into the
                                        // program's display only after a successful copy.
                                        if (status == 0)
                                                AppMain.Project.ReloadDisplayedFile(fileName);
                                }
                        }
                        if (status == 0)
                                status = AppMain.Controller.OpenProject();
                        ecCore.SetCursor(Cursors.Default);
                        if (status != 0)
                                ecCore.MsgBox(AppMain.Controller.GetErrorMsg(status), MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        // Runs whatever the outcome, so the grid shows fresh controller state
                        // after a partial sync as well.
                        AppMain.ProjectSync.GetProjectSync();
                        FillSyncGrid();
                }

                /// <summary>
                /// Empty handler, wired to AfterRowActivate in InitializeComponent.
                /// </summary>
                private void dgSync_AfterRowActivate(object sender, System.EventArgs e)
                {
                }

                /// <summary>
                /// Empty handler, wired to AfterCellUpdate in InitializeComponent; direction
                /// changes are handled in dgSync_AfterCellListCloseUp instead.
                /// </summary>
                private void dgSync_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
                {
                }
	}
}
