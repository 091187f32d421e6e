/*
 * Runs a five-page import wizard that brings a robot project from a PC folder, a connected
 * controller or a controller status folder into a new project folder. Next and Back move m_step
 * through the STEP_ constants and show the tab at index m_step - 1. InitStepData fills each page
 * as it is entered, and UpdateNextButton decides whether Next may be pressed. On Import, a PC
 * project of type 2 or 3 is converted: its .pmk listing is read section by section, programs are
 * rewritten statement by statement through ParseLine and ReplaceText, and point, I/O label and
 * user error files become CWBCommon files beside new .sprj and .wsp files. Any other source is
 * copied file by file, with the project and workspace files renamed. AppMain must be set before
 * the form loads, since almost every step goes through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using beldaNor;

namespace beldaTo
{
	internal partial class frmProjectImport : System.Windows.Forms.Form
	{

    private ecComboBox cmbProjectType;
    private ecLabel lblProjectType;
    private ecDriveCombo cmbDrives;
    private ecLabel lblDrive;
    /// <summary>
    /// Source project browser. Its RootDir and ProjectFileExtension follow the chosen drive and
    /// project type, and its Path, ProjectName and SelectionType drive the later steps.
    /// </summary>
    private zalvoLix projectList;
    private ecLabel lblProjectToImport;
    private ecButton btnImport;
    private ecLabel lblImportSource;
    private ecLabel lblImportSourceLabel;
    private ecLabel lblImportProject;
    private ecLabel lblImportProjectLabel;
    private ecLabel lblImportDest;
    private ecLabel lblImportDestLabel;
    private ecRadioButton optStatusFolder;
    private ecButton btnCancel;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl tabImport;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    private ecGroupBox gboxImportFromWhere;
    private ecLabel lblImportFromWhere;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
    private ecGroupBox gboxSelectProject;
    private ecButton btnNext;
    private ecButton btnPrevious;
    private ecRadioButton optController;
    private ecRadioButton optPC;
    private ecButton ecButton1;

    private ecGroupBox gboxSelectFiles;
    /// <summary>
    /// Filled by InitStepData from the source .sprj with program, include and point file names, in
    /// that order; btnImport_Click compares its checked items with file names on disk.
    /// </summary>
    private System.Windows.Forms.CheckedListBox chkListFiles;
    private ecGroupBox gboxSelectDest;
    /// <summary>
    /// Destination browser. It always lists .sprj projects under the destination drive plus
    /// ecCore.AppDir, and its Path or ParentPath becomes the import folder.
    /// </summary>
    private zalvoLix destProjectList;
    private ecLabel lblDestFolder;
    private ecDriveCombo cmbDestDrive;
    private ecLabel lblDestDrive;
    private ecLabel lblSelectFiles;
    private ecCheckBox chkEntireProject;
    /// <summary>
    /// The destination project name. It names the new .sprj and .wsp files and is appended to the
    /// chosen folder to form the import path.
    /// </summary>
    public landaRen txtProjectName;
    private ecLabel lblDestProjectName;
    private ecButton btnNewFolder;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
    private ecGroupBox gboxFinish;
    private ecLabel lblReady;
    private ecCheckBox chkOpenAfter;
    private ecCheckBox chkUserErrors;
    private ecCheckBox chkIOLabels;
		public frmProjectImport()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The five tabs are added in step order, so tabImport.Tabs[m_step - 1] shows the page for
		/// each STEP_ constant. The tab keyed "SelectControllerFiles" holds the destination-project
		/// page (step 4).
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxImportFromWhere = new beldaNor.ecGroupBox();
            this.optStatusFolder = new beldaNor.ecRadioButton();
            this.optController = new beldaNor.ecRadioButton();
            this.optPC = new beldaNor.ecRadioButton();
            this.lblImportFromWhere = new beldaNor.ecLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxSelectProject = new beldaNor.ecGroupBox();
            this.projectList = new beldaNor.zalvoLix();
            this.lblProjectType = new beldaNor.ecLabel();
            this.lblProjectToImport = new beldaNor.ecLabel();
            this.cmbProjectType = new beldaNor.ecComboBox();
            this.cmbDrives = new beldaNor.ecDriveCombo();
            this.lblDrive = new beldaNor.ecLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxSelectFiles = new beldaNor.ecGroupBox();
            this.chkUserErrors = new beldaNor.ecCheckBox();
            this.chkIOLabels = new beldaNor.ecCheckBox();
            this.lblSelectFiles = new beldaNor.ecLabel();
            this.chkEntireProject = new beldaNor.ecCheckBox();
            this.chkListFiles = new System.Windows.Forms.CheckedListBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxSelectDest = new beldaNor.ecGroupBox();
            this.btnNewFolder = new beldaNor.ecButton();
            this.txtProjectName = new beldaNor.landaRen();
            this.lblDestProjectName = new beldaNor.ecLabel();
            this.destProjectList = new beldaNor.zalvoLix();
            this.lblDestFolder = new beldaNor.ecLabel();
            this.cmbDestDrive = new beldaNor.ecDriveCombo();
            this.lblDestDrive = new beldaNor.ecLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxFinish = new beldaNor.ecGroupBox();
            this.lblImportDest = new beldaNor.ecLabel();
            this.lblImportDestLabel = new beldaNor.ecLabel();
            this.lblImportProject = new beldaNor.ecLabel();
            this.lblImportProjectLabel = new beldaNor.ecLabel();
            this.lblImportSource = new beldaNor.ecLabel();
            this.lblImportSourceLabel = new beldaNor.ecLabel();
            this.lblReady = new beldaNor.ecLabel();
            this.chkOpenAfter = new beldaNor.ecCheckBox();
            this.btnImport = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.tabImport = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnNext = new beldaNor.ecButton();
            this.btnPrevious = new beldaNor.ecButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.gboxImportFromWhere.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.gboxSelectProject.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.gboxSelectFiles.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.gboxSelectDest.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.gboxFinish.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabImport)).BeginInit();
            this.tabImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gboxImportFromWhere);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(408, 304);
            // 
            // gboxImportFromWhere
            // 
            this.gboxImportFromWhere.CaptionID = 1796;
            this.gboxImportFromWhere.Controls.Add(this.optStatusFolder);
            this.gboxImportFromWhere.Controls.Add(this.optController);
            this.gboxImportFromWhere.Controls.Add(this.optPC);
            this.gboxImportFromWhere.Controls.Add(this.lblImportFromWhere);
            this.gboxImportFromWhere.Location = new System.Drawing.Point(4, 0);
            this.gboxImportFromWhere.Name = "gboxImportFromWhere";
            this.gboxImportFromWhere.Size = new System.Drawing.Size(400, 300);
            this.gboxImportFromWhere.TabIndex = 0;
            this.gboxImportFromWhere.TabStop = false;
            this.gboxImportFromWhere.Text = "Select Import Location";
            // 
            // optStatusFolder
            // 
            this.optStatusFolder.AutoSize = true;
            this.optStatusFolder.CaptionID = 3038;
            this.optStatusFolder.Location = new System.Drawing.Point(164, 180);
            this.optStatusFolder.Name = "optStatusFolder";
            this.optStatusFolder.Size = new System.Drawing.Size(134, 17);
            this.optStatusFolder.TabIndex = 3;
            this.optStatusFolder.TabStop = true;
            this.optStatusFolder.Text = "Controller &Status Folder";
            this.optStatusFolder.UseVisualStyleBackColor = true;
            this.optStatusFolder.Click += new System.EventHandler(this.optStatusFolder_Click);
            // 
            // optController
            // 
            this.optController.AutoSize = true;
            this.optController.CaptionID = 1799;
            this.optController.Location = new System.Drawing.Point(164, 148);
            this.optController.Name = "optController";
            this.optController.Size = new System.Drawing.Size(69, 17);
            this.optController.TabIndex = 2;
            this.optController.TabStop = true;
            this.optController.Text = "&Controller";
            this.optController.UseVisualStyleBackColor = true;
            this.optController.Click += new System.EventHandler(this.optController_Click);
            // 
            // optPC
            // 
            this.optPC.AutoSize = true;
            this.optPC.CaptionID = 1798;
            this.optPC.Location = new System.Drawing.Point(164, 116);
            this.optPC.Name = "optPC";
            this.optPC.Size = new System.Drawing.Size(39, 17);
            this.optPC.TabIndex = 1;
            this.optPC.TabStop = true;
            this.optPC.Text = "&PC";
            this.optPC.UseVisualStyleBackColor = true;
            this.optPC.Click += new System.EventHandler(this.optPC_Click);
            // 
            // lblImportFromWhere
            // 
            this.lblImportFromWhere.AutoSize = true;
            this.lblImportFromWhere.CaptionID = 1797;
            this.lblImportFromWhere.Location = new System.Drawing.Point(116, 88);
            this.lblImportFromWhere.Name = "lblImportFromWhere";
            this.lblImportFromWhere.Size = new System.Drawing.Size(132, 13);
            this.lblImportFromWhere.TabIndex = 0;
            this.lblImportFromWhere.Text = "Import project from where?";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gboxSelectProject);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(408, 304);
            // 
            // gboxSelectProject
            // 
            this.gboxSelectProject.CaptionID = 1840;
            this.gboxSelectProject.Controls.Add(this.projectList);
            this.gboxSelectProject.Controls.Add(this.lblProjectType);
            this.gboxSelectProject.Controls.Add(this.lblProjectToImport);
            this.gboxSelectProject.Controls.Add(this.cmbProjectType);
            this.gboxSelectProject.Controls.Add(this.cmbDrives);
            this.gboxSelectProject.Controls.Add(this.lblDrive);
            this.gboxSelectProject.Location = new System.Drawing.Point(4, 0);
            this.gboxSelectProject.Name = "gboxSelectProject";
            this.gboxSelectProject.Size = new System.Drawing.Size(400, 300);
            this.gboxSelectProject.TabIndex = 0;
            this.gboxSelectProject.TabStop = false;
            this.gboxSelectProject.Text = "Select Project To Import";
            // 
            // projectList
            // 
            this.projectList.Location = new System.Drawing.Point(112, 144);
            this.projectList.Name = "projectList";
            this.projectList.ProjectFileExtension = null;
            this.projectList.RootDir = null;
            this.projectList.Size = new System.Drawing.Size(180, 132);
            this.projectList.TabIndex = 5;
            // 
            // lblProjectType
            // 
            this.lblProjectType.AutoSize = true;
            this.lblProjectType.CaptionID = 2092;
            this.lblProjectType.Location = new System.Drawing.Point(112, 40);
            this.lblProjectType.Name = "lblProjectType";
            this.lblProjectType.Size = new System.Drawing.Size(70, 13);
            this.lblProjectType.TabIndex = 0;
            this.lblProjectType.Text = "&Project Type:";
            // 
            // lblProjectToImport
            // 
            this.lblProjectToImport.AutoSize = true;
            this.lblProjectToImport.CaptionID = 1800;
            this.lblProjectToImport.Location = new System.Drawing.Point(112, 128);
            this.lblProjectToImport.Name = "lblProjectToImport";
            this.lblProjectToImport.Size = new System.Drawing.Size(124, 13);
            this.lblProjectToImport.TabIndex = 4;
            this.lblProjectToImport.Text = "&Select Project To Import:";
            // 
            // cmbProjectType
            // 
            this.cmbProjectType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbProjectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProjectType.FormattingEnabled = true;
            this.cmbProjectType.IgnoreSelectionChange = false;
            this.cmbProjectType.Location = new System.Drawing.Point(112, 56);
            this.cmbProjectType.Name = "cmbProjectType";
            this.cmbProjectType.Size = new System.Drawing.Size(180, 21);
            this.cmbProjectType.TabIndex = 1;
            this.cmbProjectType.SelectedIndexChanged += new System.EventHandler(this.cmbProjectType_SelectedIndexChanged);
            // 
            // cmbDrives
            // 
            this.cmbDrives.Drive = null;
            this.cmbDrives.Location = new System.Drawing.Point(112, 100);
            this.cmbDrives.Name = "cmbDrives";
            this.cmbDrives.Size = new System.Drawing.Size(180, 22);
            this.cmbDrives.TabIndex = 3;
            // 
            // lblDrive
            // 
            this.lblDrive.AutoSize = true;
            this.lblDrive.CaptionID = 167;
            this.lblDrive.Location = new System.Drawing.Point(112, 84);
            this.lblDrive.Name = "lblDrive";
            this.lblDrive.Size = new System.Drawing.Size(68, 13);
            this.lblDrive.TabIndex = 2;
            this.lblDrive.Text = "Select Dri&ve:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gboxSelectFiles);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(408, 304);
            // 
            // gboxSelectFiles
            // 
            this.gboxSelectFiles.CaptionID = 1841;
            this.gboxSelectFiles.Controls.Add(this.chkUserErrors);
            this.gboxSelectFiles.Controls.Add(this.chkIOLabels);
            this.gboxSelectFiles.Controls.Add(this.lblSelectFiles);
            this.gboxSelectFiles.Controls.Add(this.chkEntireProject);
            this.gboxSelectFiles.Controls.Add(this.chkListFiles);
            this.gboxSelectFiles.Location = new System.Drawing.Point(4, 0);
            this.gboxSelectFiles.Name = "gboxSelectFiles";
            this.gboxSelectFiles.Size = new System.Drawing.Size(400, 300);
            this.gboxSelectFiles.TabIndex = 0;
            this.gboxSelectFiles.TabStop = false;
            this.gboxSelectFiles.Text = "Select Files";
            // 
            // chkUserErrors
            // 
            this.chkUserErrors.AutoSize = true;
            this.chkUserErrors.CaptionID = 1864;
            this.chkUserErrors.IgnoreChange = false;
            this.chkUserErrors.Location = new System.Drawing.Point(100, 268);
            this.chkUserErrors.Name = "chkUserErrors";
            this.chkUserErrors.Size = new System.Drawing.Size(107, 17);
            this.chkUserErrors.TabIndex = 4;
            this.chkUserErrors.Text = "User Error Labels";
            this.chkUserErrors.UseVisualStyleBackColor = true;
            this.chkUserErrors.Click += new System.EventHandler(this.chkUserErrors_Click);
            // 
            // chkIOLabels
            // 
            this.chkIOLabels.AutoSize = true;
            this.chkIOLabels.CaptionID = 1863;
            this.chkIOLabels.IgnoreChange = false;
            this.chkIOLabels.Location = new System.Drawing.Point(100, 240);
            this.chkIOLabels.Name = "chkIOLabels";
            this.chkIOLabels.Size = new System.Drawing.Size(76, 17);
            this.chkIOLabels.TabIndex = 3;
            this.chkIOLabels.Text = "I/O Labels";
            this.chkIOLabels.UseVisualStyleBackColor = true;
            this.chkIOLabels.Click += new System.EventHandler(this.chkIOLabels_Click);
            // 
            // lblSelectFiles
            // 
            this.lblSelectFiles.AutoSize = true;
            this.lblSelectFiles.CaptionID = 1847;
            this.lblSelectFiles.Location = new System.Drawing.Point(100, 68);
            this.lblSelectFiles.Name = "lblSelectFiles";
            this.lblSelectFiles.Size = new System.Drawing.Size(64, 13);
            this.lblSelectFiles.TabIndex = 1;
            this.lblSelectFiles.Text = "Select Files:";
            // 
            // chkEntireProject
            // 
            this.chkEntireProject.AutoSize = true;
            this.chkEntireProject.CaptionID = 1801;
            this.chkEntireProject.IgnoreChange = false;
            this.chkEntireProject.Location = new System.Drawing.Point(104, 40);
            this.chkEntireProject.Name = "chkEntireProject";
            this.chkEntireProject.Size = new System.Drawing.Size(89, 17);
            this.chkEntireProject.TabIndex = 0;
            this.chkEntireProject.Text = "Entire Project";
            this.chkEntireProject.UseVisualStyleBackColor = true;
            this.chkEntireProject.Click += new System.EventHandler(this.chkEntireProject_Click);
            // 
            // chkListFiles
            // 
            this.chkListFiles.CheckOnClick = true;
            this.chkListFiles.FormattingEnabled = true;
            this.chkListFiles.Location = new System.Drawing.Point(100, 84);
            this.chkListFiles.Name = "chkListFiles";
            this.chkListFiles.Size = new System.Drawing.Size(204, 139);
            this.chkListFiles.TabIndex = 2;
            this.chkListFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListFiles_ItemCheck);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gboxSelectDest);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(408, 304);
            // 
            // gboxSelectDest
            // 
            this.gboxSelectDest.CaptionID = 2953;
            this.gboxSelectDest.Controls.Add(this.btnNewFolder);
            this.gboxSelectDest.Controls.Add(this.txtProjectName);
            this.gboxSelectDest.Controls.Add(this.lblDestProjectName);
            this.gboxSelectDest.Controls.Add(this.destProjectList);
            this.gboxSelectDest.Controls.Add(this.lblDestFolder);
            this.gboxSelectDest.Controls.Add(this.cmbDestDrive);
            this.gboxSelectDest.Controls.Add(this.lblDestDrive);
            this.gboxSelectDest.Location = new System.Drawing.Point(4, 0);
            this.gboxSelectDest.Name = "gboxSelectDest";
            this.gboxSelectDest.Size = new System.Drawing.Size(400, 300);
            this.gboxSelectDest.TabIndex = 0;
            this.gboxSelectDest.TabStop = false;
            this.gboxSelectDest.Text = "Select Destination Project";
            // 
            // btnNewFolder
            // 
            this.btnNewFolder.CaptionID = 2075;
            this.btnNewFolder.Location = new System.Drawing.Point(304, 144);
            this.btnNewFolder.Name = "btnNewFolder";
            this.btnNewFolder.Size = new System.Drawing.Size(80, 24);
            this.btnNewFolder.TabIndex = 6;
            this.btnNewFolder.Text = "New &Folder...";
            this.btnNewFolder.UseVisualStyleBackColor = true;
            this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
            // 
            // txtProjectName
            // 
            this.txtProjectName.Location = new System.Drawing.Point(112, 56);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(183, 20);
            this.txtProjectName.TabIndex = 1;
            this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
            this.txtProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProjectName_KeyPress);
            // 
            // lblDestProjectName
            // 
            this.lblDestProjectName.AutoSize = true;
            this.lblDestProjectName.CaptionID = 3110;
            this.lblDestProjectName.Location = new System.Drawing.Point(112, 40);
            this.lblDestProjectName.Name = "lblDestProjectName";
            this.lblDestProjectName.Size = new System.Drawing.Size(130, 13);
            this.lblDestProjectName.TabIndex = 0;
            this.lblDestProjectName.Text = "Destination Project N&ame:";
            // 
            // destProjectList
            // 
            this.destProjectList.Location = new System.Drawing.Point(112, 144);
            this.destProjectList.Name = "destProjectList";
            this.destProjectList.ProjectFileExtension = null;
            this.destProjectList.RootDir = null;
            this.destProjectList.Size = new System.Drawing.Size(180, 132);
            this.destProjectList.TabIndex = 5;
            // 
            // lblDestFolder
            // 
            this.lblDestFolder.AutoSize = true;
            this.lblDestFolder.CaptionID = 2074;
            this.lblDestFolder.Location = new System.Drawing.Point(112, 128);
            this.lblDestFolder.Name = "lblDestFolder";
            this.lblDestFolder.Size = new System.Drawing.Size(108, 13);
            this.lblDestFolder.TabIndex = 4;
            this.lblDestFolder.Text = "&Select Project Folder:";
            // 
            // cmbDestDrive
            // 
            this.cmbDestDrive.Drive = null;
            this.cmbDestDrive.Location = new System.Drawing.Point(112, 100);
            this.cmbDestDrive.Name = "cmbDestDrive";
            this.cmbDestDrive.Size = new System.Drawing.Size(180, 22);
            this.cmbDestDrive.TabIndex = 3;
            // 
            // lblDestDrive
            // 
            this.lblDestDrive.AutoSize = true;
            this.lblDestDrive.CaptionID = 165;
            this.lblDestDrive.Location = new System.Drawing.Point(112, 84);
            this.lblDestDrive.Name = "lblDestDrive";
            this.lblDestDrive.Size = new System.Drawing.Size(91, 13);
            this.lblDestDrive.TabIndex = 2;
            this.lblDestDrive.Text = "Destination Dri&ve:";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.gboxFinish);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(408, 304);
            // 
            // gboxFinish
            // 
            this.gboxFinish.CaptionID = 874;
            this.gboxFinish.Controls.Add(this.lblImportDest);
            this.gboxFinish.Controls.Add(this.lblImportDestLabel);
            this.gboxFinish.Controls.Add(this.lblImportProject);
            this.gboxFinish.Controls.Add(this.lblImportProjectLabel);
            this.gboxFinish.Controls.Add(this.lblImportSource);
            this.gboxFinish.Controls.Add(this.lblImportSourceLabel);
            this.gboxFinish.Controls.Add(this.lblReady);
            this.gboxFinish.Controls.Add(this.chkOpenAfter);
            this.gboxFinish.Location = new System.Drawing.Point(4, 0);
            this.gboxFinish.Name = "gboxFinish";
            this.gboxFinish.Size = new System.Drawing.Size(400, 300);
            this.gboxFinish.TabIndex = 0;
            this.gboxFinish.TabStop = false;
            this.gboxFinish.Text = "Import";
            // 
            // lblImportDest
            // 
            this.lblImportDest.AutoEllipsis = true;
            this.lblImportDest.Location = new System.Drawing.Point(172, 120);
            this.lblImportDest.Name = "lblImportDest";
            this.lblImportDest.Size = new System.Drawing.Size(216, 16);
            this.lblImportDest.TabIndex = 5;
            this.lblImportDest.Text = "project";
            // 
            // lblImportDestLabel
            // 
            this.lblImportDestLabel.AutoSize = true;
            this.lblImportDestLabel.CaptionID = 2819;
            this.lblImportDestLabel.Location = new System.Drawing.Point(68, 120);
            this.lblImportDestLabel.Name = "lblImportDestLabel";
            this.lblImportDestLabel.Size = new System.Drawing.Size(99, 13);
            this.lblImportDestLabel.TabIndex = 4;
            this.lblImportDestLabel.Text = "Destination Project:";
            // 
            // lblImportProject
            // 
            this.lblImportProject.AutoEllipsis = true;
            this.lblImportProject.Location = new System.Drawing.Point(172, 88);
            this.lblImportProject.Name = "lblImportProject";
            this.lblImportProject.Size = new System.Drawing.Size(216, 16);
            this.lblImportProject.TabIndex = 3;
            this.lblImportProject.Text = "project";
            // 
            // lblImportProjectLabel
            // 
            this.lblImportProjectLabel.AutoSize = true;
            this.lblImportProjectLabel.CaptionID = 2818;
            this.lblImportProjectLabel.Location = new System.Drawing.Point(68, 88);
            this.lblImportProjectLabel.Name = "lblImportProjectLabel";
            this.lblImportProjectLabel.Size = new System.Drawing.Size(75, 13);
            this.lblImportProjectLabel.TabIndex = 2;
            this.lblImportProjectLabel.Text = "Import Project:";
            // 
            // lblImportSource
            // 
            this.lblImportSource.AutoEllipsis = true;
            this.lblImportSource.Location = new System.Drawing.Point(172, 56);
            this.lblImportSource.Name = "lblImportSource";
            this.lblImportSource.Size = new System.Drawing.Size(216, 16);
            this.lblImportSource.TabIndex = 1;
            this.lblImportSource.Text = "PC";
            // 
            // lblImportSourceLabel
            // 
            this.lblImportSourceLabel.AutoSize = true;
            this.lblImportSourceLabel.CaptionID = 2817;
            this.lblImportSourceLabel.Location = new System.Drawing.Point(68, 56);
            this.lblImportSourceLabel.Name = "lblImportSourceLabel";
            this.lblImportSourceLabel.Size = new System.Drawing.Size(76, 13);
            this.lblImportSourceLabel.TabIndex = 0;
            this.lblImportSourceLabel.Text = "Import Source:";
            // 
            // lblReady
            // 
            this.lblReady.AutoSize = true;
            this.lblReady.CaptionID = 875;
            this.lblReady.Location = new System.Drawing.Point(132, 224);
            this.lblReady.Name = "lblReady";
            this.lblReady.Size = new System.Drawing.Size(137, 39);
            this.lblReady.TabIndex = 7;
            this.lblReady.Text = "Ready to import project files\r\n\r\nClick Import to start";
            // 
            // chkOpenAfter
            // 
            this.chkOpenAfter.AutoSize = true;
            this.chkOpenAfter.CaptionID = 876;
            this.chkOpenAfter.IgnoreChange = false;
            this.chkOpenAfter.Location = new System.Drawing.Point(72, 156);
            this.chkOpenAfter.Name = "chkOpenAfter";
            this.chkOpenAfter.Size = new System.Drawing.Size(201, 17);
            this.chkOpenAfter.TabIndex = 6;
            this.chkOpenAfter.Text = "Open Destination Project After Import";
            this.chkOpenAfter.UseVisualStyleBackColor = true;
            // 
            // btnImport
            // 
            this.btnImport.CaptionID = 23;
            this.btnImport.CausesValidation = false;
            this.btnImport.Enabled = false;
            this.btnImport.Location = new System.Drawing.Point(328, 312);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(80, 24);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(40, 312);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tabImport
            // 
            this.tabImport.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabImport.Controls.Add(this.ultraTabPageControl1);
            this.tabImport.Controls.Add(this.ultraTabPageControl2);
            this.tabImport.Controls.Add(this.ultraTabPageControl3);
            this.tabImport.Controls.Add(this.ultraTabPageControl4);
            this.tabImport.Controls.Add(this.ultraTabPageControl5);
            this.tabImport.Location = new System.Drawing.Point(4, 4);
            this.tabImport.Name = "tabImport";
            this.tabImport.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabImport.Size = new System.Drawing.Size(408, 304);
            this.tabImport.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            this.tabImport.TabIndex = 3;
            ultraTab6.Key = "Location";
            ultraTab6.TabPage = this.ultraTabPageControl1;
            ultraTab6.Text = "Select Project Location";
            ultraTab2.Key = "SelectPCProject";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Select PC Project";
            ultraTab4.Key = "SelectPCFiles";
            ultraTab4.TabPage = this.ultraTabPageControl3;
            ultraTab4.Text = "Select PC Files";
            ultraTab3.Key = "SelectControllerFiles";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "Select Controller Files";
            ultraTab5.Key = "Finish";
            ultraTab5.TabPage = this.ultraTabPageControl5;
            ultraTab5.Text = "Finish";
            this.tabImport.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab6,
            ultraTab2,
            ultraTab4,
            ultraTab3,
            ultraTab5});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(408, 304);
            // 
            // btnNext
            // 
            this.btnNext.CaptionID = 854;
            this.btnNext.Location = new System.Drawing.Point(232, 312);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 24);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "&Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.CaptionID = 853;
            this.btnPrevious.Enabled = false;
            this.btnPrevious.Location = new System.Drawing.Point(136, 312);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(80, 24);
            this.btnPrevious.TabIndex = 5;
            this.btnPrevious.Text = "< &Back";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // frmProjectImport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(418, 343);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.tabImport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectImport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Import Project Wizard";
            this.Load += new System.EventHandler(this.frmProjectImport_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectImport_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectImport_HelpRequested);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gboxImportFromWhere.ResumeLayout(false);
            this.gboxImportFromWhere.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.gboxSelectProject.ResumeLayout(false);
            this.gboxSelectProject.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.gboxSelectFiles.ResumeLayout(false);
            this.gboxSelectFiles.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.gboxSelectDest.ResumeLayout(false);
            this.gboxSelectDest.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.gboxFinish.ResumeLayout(false);
            this.gboxFinish.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabImport)).EndInit();
            this.tabImport.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Set by the caller before the form is shown; Load already calls AppMain.CenterOnMainForm,
		/// and the controller, project, vision and help calls all go through it.
		/// </summary>
		public ecCore AppMain;

		/// <summary>
		/// Rewrites a six-token configuration statement in place as a SetCom statement. Example:
		/// "CONFIG #21, 5, 4, 0, 2" becomes "SetCom #2, 2400, 8, 1, N,CRLF, NONE, NONE, 0".
		/// </summary>
		private void ConvertConfigStmt(ref string stmt)
		{
			int speed;
			int i;
			int j;
			string s;
			string[] tokens;

			// The split drops empty entries, so ", " counts as one separator. Any token count
			// other than six, or any numeric token that fails to parse, returns with stmt left
			// unchanged.
			tokens = stmt.Split(new char[] { ',', ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
			if (tokens.Length != 6) return;

			s = "";
			if (!int.TryParse(tokens[2], out i)) return;
			// The third token picks the first part of the text; any code not listed falls back to
			// "8, 1, N,".
			switch (i)
			{
				case 0:
					s = "7, 2, E,";
					break;
				case 1:
					s = "7, 2, O,";
					break;
				case 2:
					s = "7, 1, E,";
					break;
				case 3:
					s = "7, 1, O,";
					break;
				case 4:
					s = "8, 2, N,";
					break;
				case 5:
					s = "8, 1, N,";
					break;
				case 6:
					s = "8, 1, E,";
					break;
				case 7:
					s = "8, 1, O,";
					break;
				case 12:
					s = "7, 2, N,";
					break;
				case 13:
					s = "7, 1, N,";
					break;
				case 16:
					s = "8, 2, E,";
					break;
				case 19:
					s = "8, 2, O,";
					break;
				default:
					s = "8, 1, N,";
					break;
			}
			if (!int.TryParse(tokens[3], out i)) return;
			// The fourth token appends CR, LF or CRLF, with CRLF for any code not listed. The
			// fifth token is then copied through as text.
			switch (i)
			{
				case 0:
				case 3:
				case 10:
				case 13:
					s = s + "CR, ";
					break;
				case 4:
				case 6:
				case 14:
				case 16:
					s = s + "CRLF, ";
					break;
				case 5:
				case 7:
				case 15:
				case 17:
					s = s + "LF, ";
					break;
				default:
					s = s + "CRLF, ";
					break;
			}
			s = s  + "NONE, NONE, ";
			s = s + tokens[4];

			if (!int.TryParse(tokens[5], out i)) return;

			// The code is decremented before the switch, so 1 gives 4800, 2 gives 2400 up to 7
			// giving 38400; 0 and anything above 7 give 9600.
			switch (--i)
			{
				case 0:
					speed = 4800;
					break;
				case 1:
					speed = 2400;
					break;
				case 2:
					speed = 1200;
					break;
				case 3:
					speed = 600;
					break;
				case 4:
					speed = 300;
					break;
				case 5:
					speed = 19200;
					break;
				case 6:
					speed = 38400;
					break;
				default:
					speed = 9600;
					break;
			}

			// The first character of the second token (the '#') is dropped and 19 is subtracted,
			// so "#21" becomes port 2.
			if (!int.TryParse(tokens[1].Substring(1), out j)) return;
			j = j - 19;

			stmt = string.Format("SetCom #{0}, {1}, {2}", j, speed, s);
		}

		/// <summary>
		/// Reads a comma-separated text label file of index, label and description, and stores it
		/// under ioGroupName in the already open wb. A missing file leaves that group unwritten.
		/// </summary>
		private void ImportMivolixRCIOLabelFile(string srcPath, CWBCommon wb, string ioGroupName)
		{
			List<SIOLabel> labels = new List<SIOLabel>();
			System.IO.StreamReader sr;
			string s;
			string[] fields;
			SIOLabel ioLabel;

			if (!ecCore.FileExists(srcPath)) return;

			sr = ecCore.GetNewEncStreamReader(srcPath);


			while (true)
			{
				s = sr.ReadLine();

				if (s == null) break;
				fields = s.Split(new char[] { ',' });
				// Only lines with exactly three fields are used, so a comma inside a quoted label
				// or description makes the line be skipped.
				if (fields.GetLength(0) != 3) continue;

				ioLabel = new SIOLabel();
				// int.Parse throws on a non-numeric index. The exception ends the whole import and
				// reaches the handler in btnImport_Click.
				ioLabel.Index = int.Parse(fields[0]);
				ioLabel.Label = ecCore.StripQuotes(fields[1]);
				ioLabel.Description = ecCore.StripQuotes(fields[2]);

				labels.Add(ioLabel);
			}

			sr.Close();

			AppMain.Project.SaveIOLabelGroup(wb, ioGroupName, "Bit", labels);
		}

		/// <summary>
		/// srcDir and destDir must end in a backslash, which ImportMivolixRCProject adds.
		/// IOLabels.dat is created even when none of the three text files exists.
		/// </summary>
		private void ImportMivolixRCIOLabels(string srcDir, string destDir)
		{
			CWBCommon wb = null;
			string destPath;

			wb = new CWBCommon();
			destPath = destDir + "IOLabels.dat";

			wb.EnvOpenFile(destPath);

			// All three groups go into the same open file, which is flushed and closed once at the
			// end.
			ImportMivolixRCIOLabelFile(srcDir + "inplabel.txt", wb, "InputBitLabels");
			ImportMivolixRCIOLabelFile(srcDir + "outlabel.txt", wb, "OutputBitLabels");
			ImportMivolixRCIOLabelFile(srcDir + "memlabel.txt", wb, "MemoryBitLabels");

			wb.EnvFlushFile();
			wb.EnvCloseFile();
		}

		/// <summary>
		/// Converts a text point file line by line into a CWBCommon points file, then, for versions
		/// starting with "3", copies names from a matching .def file onto the points already
		/// written.
		/// </summary>
		private void ImportMivolixRCPointFile(string version, string srcPath, string destPath)
		{
			int i;
			CWBCommon destWB;
			System.IO.StreamReader sr;
			CRobotPoint pt;
			string line;
			string[] fields;
			char[] sep = new char[1];
			int srcCnt = 0;
			List<int> pNumbers = new List<int>();

			destWB = null;
			pt = null;
			sep[0] = ' ';

			destWB = new CWBCommon();
			pt = new CRobotPoint();

			srcCnt = 0;

			sr = ecCore.GetNewEncStreamReader(srcPath);

			destWB.EnvOpenFile(destPath);
			destWB.EnvSetValue("Version", "1.0.0");

			i = 0;
			while (true)
			{
				line = sr.ReadLine();
				if (line == null) break;
				// One CRobotPoint is reused for every line, and i is the 1-based record number it
				// is written under. pNumbers keeps each point's own number in the same order, for
				// the name lookup below.
				pt.ParseLine(line);

				i++;

				pNumbers.Add(pt.Number);
				pt.Write(destWB, i);
				srcCnt++;
			}

			// The point count goes in only after all records have been written, and it counts
			// every line read, blank ones included.
			destWB.EnvSetValue("NumberOfPoints", srcCnt);

			sr.Close();
			destWB.EnvFlushFile();

			if (version.Substring(0, 1) == "3")
			{
				// Read point descriptions
				srcPath = ecCore.StripFileExtension(srcPath) + ".def";
				if (ecCore.FileExists(srcPath))
				{
					sr.Dispose();

					sr = ecCore.GetNewEncStreamReader(srcPath);

					while (true)
					{
						line = sr.ReadLine();
						if (line == null) break;
						// Only .def lines with exactly three single-space-separated fields, the
						// third an integer, are used. The second field becomes the name of the
						// point whose number equals the third.
						fields = line.Split(sep);
						int ii;
						if (fields.Length == 3 && int.TryParse(fields[2], out ii))
						{
							// Linear search for the point number. Example: numbers [5, 12] and a
							// line ending in 12 match at index 1, and the i++ turns that into
							// record 2, which is read, renamed and written back.
							for (i = 0; i < pNumbers.Count; i++)
							{
								if (pNumbers[i] == ii)
								{
									i++;
									pt.Read(destWB, i);
									pt.Name = fields[1];
									pt.Write(destWB, i);
									break;
								}
							}
						}
					}

					sr.Close();
					destWB.EnvFlushFile();
				}
			}

			destWB.EnvCloseFile();
		}

		/// <summary>
		/// Converts an older project: reads the .pmk listing, translates programs, copies includes,
		/// converts point files, then imports I/O labels, user errors and the vision file.
		/// </summary>
		private void ImportMivolixRCProject(string srcProjectPath, string srcProjectName, string destProjectPath, string destProjectName)
		{
			int i;
			string[] fields;
			string s;
			string var;
			CWBCommon wbSrc, wbDest;
			char[] sep = new char[3];
			string srcSprj;
			string destSprj, destWsp;
			System.IO.StreamReader sr;
			bool inVersion, inPrograms, inIncludes, inPoints;
			string version;

			i = 0;
			version = null;

			sep[0] = ',';
			sep[1] = ' ';
			sep[2] = '=';

			ecCore.CreatePath(destProjectPath);
			// A trailing backslash is added to both paths here, and every callee below relies on
			// it when appending file names.
			srcProjectPath = srcProjectPath + "\\";
			destProjectPath = destProjectPath + "\\";

			srcSprj = srcProjectPath + srcProjectName + "." + "pmk";
			destSprj = destProjectPath + destProjectName + ".sprj";
			destWsp = destProjectPath + destProjectName + ".wsp";

			wbSrc = new CWBCommon();
			wbDest = new CWBCommon();

			// wbSrc writes the new .sprj project file and wbDest the new .wsp workspace file; both
			// are opened on destination paths.
			wbSrc.EnvOpenFile(destSprj);
			wbDest.EnvOpenFile(destWsp);

			sr = ecCore.GetNewEncStreamReader(srcSprj);

			inPrograms = false;
			inVersion = false;
			inIncludes = false;
			inPoints = false;

			while (true)
			{
				s = sr.ReadLine();
				if (s == null) break;

				// Section headers must match exactly. Each count is written when the next header
				// is seen, so [Includes] must follow [Programs] and [Robot 1] must follow
				// [Includes] for the counts to be saved.
				if (s == "[Version]")
				{
					inVersion = true;
				}
				else if (s == "[Programs]")
				{
					inPrograms = true;
					i = 0;
				}
				else if (s == "[Includes]")
				{
					inPrograms = false;
					wbSrc.EnvSetValue("ProgramFileCount", i);
					inIncludes = true;
					i = 0;
				}
				else if (s == "[Robot 1]")
				{
					wbSrc.EnvSetValue("IncludeFileCount", i);
					inIncludes = false;
					inPoints = true;
					i = 0;
				}
				else if (s == "[Workspace]")
				{
					inPoints = false;
				}
				else if (inVersion)
				{
					fields = s.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					// Only the first line after [Version] is read. Its second field is the version
					// that ImportMivolixRCPointFile later checks.
					version = fields[1];
					inVersion = false;
				}
				else if (inPrograms)
				{
					i++;
					fields = s.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					// Example: "Main, 1, True" makes ProgramFile1/Name "Main.prg" in both files
					// and ProgramFile1/Opened true in the workspace.
					var = "ProgramFile" + i + "/";
					s = fields[0] + ".prg";
					wbSrc.EnvSetValue(var + "Name", s);
					wbDest.EnvSetValue(var + "Name", s);
					wbDest.EnvSetValue(var + "Opened", fields[2] == "True");
					// Programs are translated into the new syntax, while include files below are
					// copied unchanged.
					TranslateMivolixRCProgram(srcProjectPath + s, destProjectPath + s);
				}
				else if (inIncludes)
				{
					i++;
					fields = s.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					var = "IncludeFile" + i + "/";
					s = fields[0] + ".inc";
					wbSrc.EnvSetValue(var + "Name", s);
					wbDest.EnvSetValue(var + "Name", s);
					wbDest.EnvSetValue(var + "Opened", fields[2] =="True");
					AppMain.Project.CopyOneFile(srcProjectPath + s, destProjectPath + s);
				}
				else if (inPoints)
				{
					fields = s.Split(sep, StringSplitOptions.RemoveEmptyEntries);

					// Within [Robot 1], only the first line whose first field is "PointFiles" is
					// used; inPoints is cleared after it.
					if (fields[0] == "PointFiles")
					{
						// Substring(11) drops "PointFiles" and its separator.
						// "PointFiles=robot1,robot2" leaves "robot1,robot2", which gives
						// robot1.pts and robot2.pts converted from robot1.pnt and robot2.pnt.
						s = s.Substring(11);
						fields = s.Split(sep);
						i = fields.GetLength(0);

						for (int pf = 0; pf < i; pf++)
						{
							var = "PointFile" + (pf + 1) + "/";
							s = fields[pf] + ".pts";
							wbSrc.EnvSetValue(var + "Name", s);
							// version comes from the [Version] section, so that section must
							// precede [Robot 1].
							ImportMivolixRCPointFile(version, srcProjectPath + fields[pf] + ".pnt", destProjectPath + s);
						}

						wbSrc.EnvSetValue("PointFileCount", i);
						inPoints = false;
					}
				}
			}

			sr.Close();

			wbSrc.EnvFlushFile();
			wbSrc.EnvCloseFile();
			wbDest.EnvFlushFile();
			wbDest.EnvCloseFile();

			// These run after both project files are closed. Each reads its own source file from
			// the project folder.
			ImportMivolixRCIOLabels(srcProjectPath, destProjectPath);
			ImportMivolixRCUserErrorLabels(srcProjectPath, destProjectPath);
			AppMain.VisionGuide.ImportMivolixRCVisionFile(srcProjectPath, srcProjectName, destProjectPath, destProjectName);
			AppMain.MainForm.SetStatusBarText(0, "");
		}

		/// <summary>
		/// Converts usererrors.txt (number, label, message per line) into UserErrors.dat. Nothing
		/// is written when the source file is missing.
		/// </summary>
		private void ImportMivolixRCUserErrorLabels(string srcDir, string destDir)
		{
			int i;
			CWBCommon wb = null;
			string destPath;
			string srcPath;
			string line;
			string[] values;
			int err;
			string label, msg, itemPath;
			System.IO.StreamReader sr;
			char[] sep = new char[1];

			wb = null;
			sr = null;

			srcPath = srcDir + "usererrors.txt";
			if (!ecCore.FileExists(srcPath)) return;

			destPath = destDir + "UserErrors.dat";

			wb = new CWBCommon();
			wb.EnvOpenFile(destPath);

			wb.EnvSetValue("RCNGVersion", ecCore.Version);
			// A zero count is written first and overwritten with the real count once all lines are
			// read.
			wb.EnvSetValue("NumberOfLabels", 0);

			sr = ecCore.GetNewEncStreamReader(srcPath);

			i = 0;
			while (true)
			{
				line = sr.ReadLine();
				if (line == null) break;
				sep[0] = ',';
				values = line.Split(sep);
				// Source numbers are shifted from a 30000 base to an 8000 base, so 30005 becomes
				// 8005. A non-numeric first field throws.
				err = int.Parse(values[0]) - 30000 + 8000;
				label = ecCore.StripQuotes(values[1]);
				msg = ecCore.StripQuotes(values[2]);

				// Lines with both label and message empty are skipped without using a number, so
				// the stored labels stay numbered 1..count.
				if (label != "" || msg != "")
				{
					i++;
					itemPath = "Label" + i + "/";
					wb.EnvSetValue(itemPath + "Error", err);
					wb.EnvSetValue(itemPath + "Label", label);
					wb.EnvSetValue(itemPath + "Message", msg);
				}
			}

			wb.EnvSetValue("NumberOfLabels", i);

			wb.EnvFlushFile();
			wb.EnvCloseFile();

			sr.Close();
		}

		/// <summary>
		/// Reads consecutive binary records, each a 16-bit description length, an 8-byte ASCII
		/// label and that many bytes of UTF-16 description, for bits startBit through endBit
		/// inclusive. Only the first maxBits records are kept, indexed from 0.
		/// </summary>
		private void ImportSpelForWinIOLabelFile(System.IO.BinaryReader dataReader, int startBit, int endBit, int maxBits, CWBCommon wb, string ioGroupName)
		{
			List<SIOLabel> labels = new List<SIOLabel>();
			SIOLabel ioLabel;
			int i;
			byte[] s;
			short flags;
			int bit;
			byte[] val = new byte[8];

			bit = startBit;
			i = 0;
			// Reads endBit - startBit + 1 records: 0..127 reads 128 records and 256..767 reads
			// 512. Every record is read so the reader ends at the next group's start, even when
			// the record is not kept.
			while (bit <= endBit)
			{
				flags = dataReader.ReadInt16();
				ioLabel = new SIOLabel();
				ioLabel.Index = i;
				dataReader.Read(val, 0, 8);
				ioLabel.Label = System.Text.Encoding.ASCII.GetString(val);
				ioLabel.Label = ioLabel.Label.Trim();

				if (flags > 0)
				{
					s = new byte[flags];

					// The length counts bytes, not characters, so 10 bytes decode to 5 UTF-16
					// characters. A zero or negative length leaves the description empty.
					dataReader.Read(s, 0, flags);
					ioLabel.Description = System.Text.Encoding.Unicode.GetString(s);

					// Only the description's first line is kept, cut at the first carriage return.
					int j = ioLabel.Description.IndexOf('\r');
					if (j >= 0)
					{
						ioLabel.Description = ioLabel.Description.Substring(0, j);

					}
					s = null;
				}
				else
				{
					ioLabel.Description = "";
				}

				if (i < maxBits)
				{
					labels.Add(ioLabel);
				}
				bit++;
				i++;
			}
			AppMain.Project.SaveIOLabelGroup(wb, ioGroupName, "Bit", labels);
		}
		/// <summary>
		/// Converts the binary .iol label file into IOLabels.dat. srcProjectPath must end in a
		/// backslash. Without the .iol file, nothing is written.
		/// </summary>
		private void ImportSpelForWinIOLabels(string srcProjectPath, string srcProjectName, string destDir)
		{
			CWBCommon wb = null;
			System.IO.BinaryReader br = null;
			System.IO.FileStream fs = null;
			string srcPath;
			string destPath = null;

			wb = new CWBCommon();

			srcPath = srcProjectPath + srcProjectName + ".iol";
			if (!ecCore.FileExists(srcPath))
				return;

			fs = System.IO.File.Open(srcPath, System.IO.FileMode.Open);
			br = new System.IO.BinaryReader(fs);

			destPath = destDir + "IOLabels.dat";

			// The three groups must be read in this order, because each call continues from the
			// stream position the previous one left.
			wb.EnvOpenFile(destPath);

			// Input bit labels
			ImportSpelForWinIOLabelFile(br, 0, 127, 128, wb, "InputBitLabels");

			// Output bit labels
			ImportSpelForWinIOLabelFile(br, 128, 255, 128, wb, "OutputBitLabels");

			// Memory bit labels
			ImportSpelForWinIOLabelFile(br, 256, 767, 256, wb, "MemoryBitLabels");

			// Write the labels file
			wb.EnvFlushFile();
			wb.EnvCloseFile();

			// Close the label file
			br.Close();
			fs.Close();
		}
		/// <summary>
		/// Same conversion as ImportMivolixRCPointFile, except that the .def name file is always
		/// looked for, with no version test.
		/// </summary>
		private void ImportSpelForWinPointFile(string srcPath, string destPath)
		{
			int i;
			CWBCommon destWB;
			System.IO.StreamReader sr;
			CRobotPoint pt;
			string line;
			string[] fields;
			char[] sep = new char[1];
			List<int> pNumbers = new List<int>();
			int srcCnt = 0;

			sep[0] = ' ';

			pNumbers = new List<int>();
			destWB = new CWBCommon();
			pt = new CRobotPoint();

			srcCnt = 0;

			sr = ecCore.GetNewEncStreamReader(srcPath);

			// Write points file
			destWB.EnvOpenFile(destPath);
			destWB.EnvSetValue("Version", "1.0.0");

			i = 0;
			while (true)
			{
				line = sr.ReadLine();
				if (line == null) break;
				pt.ParseLine(line);

				i++;

				pNumbers.Add(pt.Number);
				pt.Write(destWB, i);
				srcCnt++;
			}

			destWB.EnvSetValue("NumberOfPoints", srcCnt);

			sr.Close();
			destWB.EnvFlushFile();

			// Read point descriptions
			srcPath = ecCore.StripFileExtension(srcPath) + ".def";
			if (ecCore.FileExists(srcPath))
			{
				sr.Dispose();

				sr = ecCore.GetNewEncStreamReader(srcPath);

				while (true)
				{
					line = sr.ReadLine();
					if (line == null) break;
					fields = line.Split(sep);
					int ii;
					if (fields.Length == 3 && int.TryParse(fields[2], out ii))
					{
						for (i = 0; i < pNumbers.Count; i++)
						{
							if (pNumbers[i] == ii)
							{
								i++;
								pt.Read(destWB, i);
								pt.Name = fields[1];
								pt.Write(destWB, i);
								break;
							}
						}
					}
				}

				sr.Close();
				destWB.EnvFlushFile();
			}

			destWB.EnvCloseFile();
		}

		/// <summary>
		/// Converts a SPEL for Windows project. The .var list is loaded first, then the .pmk
		/// listing is walked; I/O labels follow, but no user error or vision files.
		/// </summary>
		private void ImportSpelForWinProject(string srcProjectPath, string srcProjectName, string destProjectPath, string destProjectName)
		{
			int i;
			string[] fields;
			string s;
			string var;
			CWBCommon wbDest, wbSrc;
			char[] sep = new char[3];
			string srcSprj;
			string destSprj, destWsp, varPath;
			System.IO.StreamReader sr;
			bool inGroup, inIncludes, inPrograms;
			string path;

			sep[0] = ',';
			sep[1] = ' ';
			sep[2] = '=';

			ecCore.CreatePath(destProjectPath);
			srcProjectPath = srcProjectPath + "\\";
			destProjectPath = destProjectPath + "\\";

			srcSprj = srcProjectPath + srcProjectName + "." + "pmk";
			varPath = srcProjectPath + srcProjectName +  ".var";
			destSprj = destProjectPath + destProjectName + ".sprj";
			destWsp = destProjectPath + destProjectName + ".wsp";

			// Fills m_varLib, which the first program translated below writes out as Global
			// Preserve declarations and then clears.
			ReadSpelForWinVarLib(varPath);

			wbSrc = new CWBCommon();
			wbDest = new CWBCommon();

			wbSrc.EnvOpenFile(destSprj);
			wbDest.EnvOpenFile(destWsp);

			sr = ecCore.GetNewEncStreamReader(srcSprj);

			inGroup = false;
			i = 0;
			inPrograms = false;
			inIncludes = false;

			while (true)
			{
				s = sr.ReadLine();
				if (s == null) break;

				// [Groups] lists point files, [Programs] programs, [Includes] includes. Each count
				// is saved at the next header, and the include count after the loop, so the
				// sections must appear in this order.
				if (s == "[Groups]")
				{
					inGroup = true;
					i = 0;
				}
				else if (s == "[Programs]")
				{
					wbSrc.EnvSetValue("PointFileCount", i);
					inGroup = false;
					inPrograms = true;
					i = 0;
				}
				else if (s == "[Includes]")
				{
					wbSrc.EnvSetValue("ProgramFileCount", i);
					inPrograms = false;
					inIncludes = true;
					i = 0;
				}
				else if (inPrograms)
				{
					i++;
					fields = s.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					var = "ProgramFile" + i + "/";
					s = fields[0] + ".prg";
					wbSrc.EnvSetValue(var + "Name", s);
					wbDest.EnvSetValue(var + "Name", s);
					wbDest.EnvSetValue(var + "Opened", fields[2] == "True");
					TranslateSpelForWinProgram(srcProjectPath + s, destProjectPath + s);
				}
				else if (inIncludes)
				{
					i++;
					fields = s.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					var = "IncludeFile" + i + "/";
					s = fields[0] + ".inc";
					wbSrc.EnvSetValue(var + "Name", s);
					wbDest.EnvSetValue(var + "Name", s);
					wbDest.EnvSetValue(var + "Opened", fields[2] == "True");
					AppMain.Project.CopyOneFile(srcProjectPath + s, destProjectPath + s);
				}
				else if (inGroup)
				{
					// A group line counts only when its .pnt file exists, so point file numbering
					// skips groups without points.
					fields = s.Split(sep, StringSplitOptions.RemoveEmptyEntries);

					path = srcProjectPath + fields[0] + ".pnt";
					if (ecCore.FileExists(path))
					{
						i++;
						var = "PointFile" + i + "/";
						s = fields[0] + ".pts";
						wbSrc.EnvSetValue(var + "Name", s);
						ImportSpelForWinPointFile(path, destProjectPath + s);
					}
				}
			}

			// i holds the include count here only if [Includes] was the last section read.
			wbSrc.EnvSetValue("IncludeFileCount", i);
			sr.Close();

			wbSrc.EnvFlushFile();
			wbSrc.EnvCloseFile();
			wbDest.EnvFlushFile();
			wbDest.EnvCloseFile();

			ImportSpelForWinIOLabels(srcProjectPath, srcProjectName, destProjectPath);
			AppMain.MainForm.SetStatusBarText(0, "");
		}

		/// <summary>
		/// Prepares the page being entered, after btnNext_Click has changed m_step. Steps not
		/// listed keep their controls as they are.
		/// </summary>
		private void InitStepData()
		{
			CWBCommon wb = null;
			string envPath = null;
			int i, j;
			string tok;
			string fvar;
			string path = null;
			string projectName = null, projectGUID = null;

			switch (m_step)
			{
				case STEP_SELECTFILES:
					chkListFiles.Items.Clear();
					m_chkListFilesHasChecks = false;

					if (optPC.Checked)
					{
						// For a PC source, the file list comes from the selected project's .sprj.
						path = projectList.Path + "\\" + projectList.ProjectName + ".sprj";
					}
					else
					{
						// For the controller, its current project file is first exported to the
						// application temp folder and read from there.
						AppMain.Controller.GetProjectNameAndGUID(ref projectName, ref projectGUID);
						path = ecCore.AppTempPath + projectName + ".sprj";
						i = AppMain.Controller.ExportFile(projectName + ".sprj", path);
					}

					wb = new CWBCommon();

					// If the project file can't be opened, the list stays empty, and
					// btnImport_Click then imports every file.
					if (wb.EnvOpenFile(path))
					{
						fvar = "";
						j = wb.EnvGetValue("ProgramFileCount", 0);
						for (i = 0; i < j; i++)
						{

							tok = fvar + "ProgramFile" + (i + 1) + "/";
							// projectName is reused here to receive each file name.
							wb.EnvGetValue(tok + "Name", "", ref projectName);

							chkListFiles.Items.Add(projectName);
						}

						j = wb.EnvGetValue("IncludeFileCount", 0);
						for (i = 0; i < j; i++)
						{
							tok = fvar + "IncludeFile" + (i + 1) + "/";
							wb.EnvGetValue(tok + "Name", "", ref projectName);
							chkListFiles.Items.Add(projectName);
						}

						j = wb.EnvGetValue("PointFileCount", 0);
						for (i = 0; i < j; i++)
						{
							tok = fvar + "PointFile" + (i + 1) + "/";
							wb.EnvGetValue(tok + "Name", "", ref projectName);
							chkListFiles.Items.Add(projectName);
						}

						wb.EnvCloseFile();
					}
					break;
				case STEP_PCDESTPROJECT:
					// The destination name defaults to the source project name found in
					// btnNext_Click.
					txtProjectName.Text = m_srcProjectName;
					break;
				case STEP_FINISH:
					// Open After Import is checked again every time the finish page is entered.
					chkOpenAfter.Checked = true;
					if (optPC.Checked)
					{
						lblImportSource.Text = CCaptions.GetCaption(2811);
						lblImportProject.Text = projectList.Path;
					}
					else if (optController.Checked)
					{
						lblImportSource.Text = CCaptions.GetCaption(2812);
						AppMain.Controller.GetProjectNameAndGUID(ref envPath, ref projectGUID);
						lblImportProject.Text = envPath;
					}
					else
					{
						lblImportSource.Text = CCaptions.GetCaption(3040);
						lblImportProject.Text = m_srcProjectName;
					}

					// SelectionType 1 is the same value that enables New Folder in
					// destProjectList_Click; then the new project goes inside Path, otherwise
					// beside the selected project inside ParentPath.
					if (destProjectList.SelectionType == 1)
					{
						lblImportDest.Text = destProjectList.Path + "\\" + txtProjectName.Text;
					}
					else
					{
						lblImportDest.Text = destProjectList.ParentPath + "\\" + txtProjectName.Text;
					}
					break;
			}
		}

		/// <summary>
		/// Splits a source line into statements ending at ';', plus a trailing comment starting at
		/// an apostrophe. strippedStatements holds a same-length uppercase copy with quoted
		/// characters blanked, so positions found there fit the original. Example: Print "a;b"; x =
		/// 1 ' note gives statements [Print "a;b";] and [ x = 1 ], stripped [PRINT "   ";] and [ X
		/// = 1 ], and comment "' note".
		/// </summary>
		private void ParseLine(string line, List<string> statements, List<string> strippedStatements, ref string comment)
		{
			string statement = null;
			string strippedStatement = null;

			bool inQuote = false;
			bool inRemark = false;
			char c;
			int i;
			comment = "";

			statement = "";
			strippedStatement = "";
			statements.Clear();
			strippedStatements.Clear();

			for (i = 0; i < line.Length; i++)
			{
				c = line[i];
				// Quote marks are kept in both copies and toggle quoted mode; inside a '!'
				// section, quotes are ordinary characters.
				if (!inRemark && c == '"')
				{
					inQuote = !inQuote;
					statement = statement + c;
					strippedStatement = strippedStatement + c;
					continue;
				}
				if (inQuote)
				{
					statement = statement + c;
					// A quoted character becomes a space in the stripped copy, so searches never
					// match text inside strings, and ';', ''' or '!' inside quotes split nothing.
					strippedStatement = strippedStatement + " ";
				}
				else if (c == '!')
				{
					// '!' toggles a section in which ';' and ''' are plain text; the '!' itself is
					// kept in both copies.
					inRemark = !inRemark;
					statement = statement + c;
					strippedStatement = strippedStatement + c;
					continue;
				}
				else if (!inRemark && c == '\'')
				{
					// Everything from the apostrophe on is returned as the comment and is left out
					// of both statement lists.
					comment = line.Substring(i);
					break;
				}
				else if (!inRemark && c == ';')
				{
					statement = statement + c;
					strippedStatement = strippedStatement + c;
					statements.Add(statement);
					strippedStatements.Add(strippedStatement.ToUpper());
					statement = "";
					strippedStatement = "";
					continue;
				}
				else
				{
					statement = statement + c;
					strippedStatement = strippedStatement + c;
				}
			}
			// The last piece is always added, so an empty line, or one ending in ';', yields a
			// final empty statement.
			statements.Add(statement);
			strippedStatements.Add(strippedStatement.ToUpper());
		}

		/// <summary>
		/// A variable name. DataType is set only for entries read from the .var list, and
		/// UsageCount is raised in the second pass of TranslateSpelForWinProgram.
		/// </summary>
		public class SVar
		{
			public string Name;
			public string DataType;
			public int UsageCount;

			public SVar(string name)
			{
				Name = name;
				UsageCount = 0;
			}
		}

		/// <summary>
		/// One declaration statement from a SPEL program. SourceLine is its original text, used to
		/// find it again in the third pass. FuncName is the enclosing function, or null before any
		/// FUNCTION. HasModVar marks a declaration one of whose names is used in another function.
		/// </summary>
		public class CVarDeclare
		{
			public string SourceLine;
			public string FuncName;
			public List<SVar> Vars;
			public bool HasModVar;

			public CVarDeclare()
			{
				Vars = new List<SVar>();
			}
		}

		/// <summary>
		/// Variables from the project's .var file. They are set per project by ReadSpelForWinVarLib
		/// and cleared by the first program that writes them.
		/// </summary>
		private List<SVar> m_varLib;

		/// <summary>
		/// Loads the .var list. The list is replaced even when the file is missing, so it is empty
		/// rather than null afterwards.
		/// </summary>
		private void ReadSpelForWinVarLib(string path)
		{
			char[] sep = null;
			string[] fields;
			SVar var;

			string s;
			System.IO.StreamReader sr = null;
			s = null;
			fields = null;
			var = null;
			sep = new char[3];
			sep[0] = ',';
			sep[1] = '"';
			sep[2] = ' ';

			m_varLib = new List<SVar>();

			if (!ecCore.FileExists(path))
				return;

			sr = ecCore.GetNewEncStreamReader(path);
			while (true)
			{
				s = sr.ReadLine();
				if (s == null)
					break;
				fields = s.Split(sep, StringSplitOptions.RemoveEmptyEntries);
				// Commas, quotes and spaces are all separators, so a line such as
				// "Counter",Integer gives name Counter and type Integer; lines with any other
				// field count are ignored.
				if (fields.GetLength(0) == 2)
				{
					var = new SVar(fields[0]);
					var.DataType = fields[1];
					m_varLib.Add(var);
				}
			}
			sr.Close();
		}

		/// <summary>
		/// Replaces every match of findText found in strippedStatement, splicing the same positions
		/// in both strings so they stay aligned. findText must be uppercase, and text inside quotes
		/// never matches, so "ON $" is not found in Print "on $1".
		/// </summary>
		private void ReplaceText(string findText, string replaceText, ref string statement, ref string strippedStatement)
		{
			int posn, start;
			int findLen, replaceLen;
			start = 0;
			findLen = findText.Length;
			replaceLen = replaceText.Length;

			while (true)
			{
				posn = strippedStatement.IndexOf(findText, start);
				if (posn < 0)
					break;

				statement = statement.Substring(0, posn) + replaceText + statement.Substring(posn + findLen);
				strippedStatement = strippedStatement.Substring(0, posn) + replaceText + strippedStatement.Substring(posn + findLen);
				// The search resumes after the inserted text. The replacement keeps its own case
				// in the stripped copy, so later uppercase searches such as "ON $" don't match
				// inside "MemOn".
				start = posn + replaceLen;
			}
		}

		/// <summary>
		/// Translates an older program statement by statement, with a fixed set of keyword
		/// replacements, and writes each rebuilt line plus its comment to destPath.
		/// </summary>
		private void TranslateMivolixRCProgram(string srcPath, string destPath)
		{
			string line;
			string[] fields;
			int fi;
			int fieldCnt;
			string field;
			string s;
			char[] sep;
			List<string> statements;
			List<string> strippedStatements;
			System.IO.StreamWriter sw = null;
			System.IO.StreamReader sr = null;
			string statement;
			string strippedStatement;
			string comment = null;
			sw = null;
			statements = null;
			strippedStatements = null;
			sep = null;
			line = null;
			statement = null;
			strippedStatement = null;
			fields = null;
			comment = null;
			field = null;
			s = null;
			fi = 0;

			// A missing program is reported and skipped. No destination file is created, but the
			// import goes on.
			if (!System.IO.File.Exists(srcPath))
			{
				ecCore.MsgBox(String.Format(CCaptions.GetCaption(2393), srcPath));
				return;
			}

			sr = ecCore.GetNewEncStreamReader(srcPath);
			sw = ecCore.GetNewEncStreamWriter(destPath);

			statements = new List<string>();
			strippedStatements = new List<string>();

			sep = new char[2];
			sep[0] = ' ';
			sep[1] = '\t';

			while (true)
			{
				line = sr.ReadLine();
				if (line == null) break;

				ParseLine(line, statements, strippedStatements, ref comment);

				line = "";
				for (int i = 0; i < statements.Count;i++)
				{
					statement = statements[i];
					strippedStatement = strippedStatements[i];

					fields = strippedStatement.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					fieldCnt = fields.GetLength(0);
					if (fieldCnt > 0)
					{
						field = "";
						// A statement starting with a digit is taken to carry a line number, so
						// its keyword is the second field; a lone number leaves the keyword empty
						// and the statement unchanged.
						if (char.IsNumber(fields[0], 0))
						{
							if (fieldCnt > 1)
							{
								fi = 1;
								field = fields[fi];
							}
						}
						else if (fieldCnt > 0)
						{
							fi = 0;
							field = fields[fi];
						}

						// Only touch these statements
						if (field.Length > 0)
						{

							// WHILE is replaced only as the statement keyword. The replacements
							// below apply anywhere outside quotes in any statement that has a
							// keyword.
							if (field == "WHILE")
							{
								// WHILE
								ReplaceText("WHILE", "Do While", ref statement, ref strippedStatement);
							}

							// WEND
							ReplaceText("WEND", "Loop", ref statement, ref strippedStatement);

							// bit commands
							ReplaceText("ON $", "MemOn ", ref statement, ref strippedStatement);
							ReplaceText("OFF $", "MemOff ", ref statement, ref strippedStatement);

							// OUT
							ReplaceText("OUT $", "MemOut ", ref statement, ref strippedStatement);

							// IN()
							ReplaceText("IN($", "MemIn(", ref statement, ref strippedStatement);
							ReplaceText("IN $(", "MemIn(", ref statement, ref strippedStatement);

							// SW()
							ReplaceText("SW($", "MemSw(", ref statement, ref strippedStatement);
							ReplaceText("SW $(", "MemSw(", ref statement, ref strippedStatement);

							// Force*
							ReplaceText("FORCE_TCLIM", "TCLim", ref statement, ref strippedStatement);
							ReplaceText("FORCE_TC", "TC", ref statement, ref strippedStatement);
							ReplaceText("FORCE_TCSPEED", "TCSpeed", ref statement, ref strippedStatement);

							// TRAP statements other than TRAP EMERGENCY, ERROR or PAUSE have CALL
							// turned into Xqt.
							if (field == "TRAP")
							{
								// TRAP
								if (fieldCnt > fi + 1)
								{
									s = fields[fi + 1];
									if (s != "EMERGENCY" && s != "ERROR" && s != "PAUSE")
									{
										ReplaceText("CALL", "Xqt", ref statement, ref strippedStatement);
									}
								}
							}
							else if (field == "XQT" || field == "QUIT" || field == "RESUME" || field == "HALT")
							{
								// task control
								ReplaceText("!", "", ref statement, ref strippedStatement);
							}
						}
					}
					// Statements are rejoined with their ';' separators as split, and the comment
					// is appended after the last one.
					line = line + statement;
				}

				sw.WriteLine(line + comment);
			}

			sr.Close();
			sw.Close();
		}


		/// <summary>
		/// Translates a SPEL for Windows program in three passes over the source: collect
		/// declarations, find which of them are used from another function, then rewrite every
		/// statement. The output puts collected definitions, includes, globals and moved
		/// declarations ahead of the remaining code.
		/// </summary>
		private void TranslateSpelForWinProgram(string srcPath, string destPath)
		{
			string line;
			string[] fields;
			SVar v;
			int fi;
			int fieldCnt;
			string field;
			string s;
			char[] sep;
			char[] varSep;
			CVarDeclare decl;
			List<string> statements;
			List<string> strippedStatements;
			List<string> lines;
			bool hasModVar;
			string statement, strippedStatement;
			List<CVarDeclare> decls;
			string comment;
			string funcName;
			System.IO.StreamWriter sw;
			System.IO.StreamReader sr;
			List<string> includes;
		    List<string> defines;
			List<string> entries;
			int i;
			bool modify;

			sep = null;
			varSep = null;
			statements = null;
			strippedStatements = null;
			lines = null;
			s = null;
			fields = null;
			decls = null;
			sr = null;
			line = null;
			v = null;
			decl = null;
			statement = null;
			comment = null;
			strippedStatement = null;
			funcName = null;
			sw = null;
			includes = null;
			defines = null;
			entries = null;
			fi = 0;
			i = 0;

			sep = new char[2];
			sep[0] = ' ';
			sep[1] = '\t';

			varSep = new char[6];
			varSep[0] = ' ';
			varSep[1] = ',';
			varSep[2] = '(';
			varSep[3] = ')';
			varSep[4] = ':';
			varSep[5] = '\t';

			i = 0;

			statements = new List<string>();
			strippedStatements = new List<string>();
			lines = new List<string>();
			entries = new List<string>();
			includes = new List<string>();
			defines = new List<string>();
			decls = new List<CVarDeclare>();

			hasModVar = false;

			sr = ecCore.GetNewEncStreamReader(srcPath);
			// Pass one records each declaration with the function it appears in; funcName changes
			// at every FUNCTION statement.
			while (true)
			{
				line = sr.ReadLine();
				if (line == null) break;

				ParseLine(line, statements, strippedStatements, ref comment);
				for (i = 0; i < statements.Count; i++)
				{
					statement = strippedStatements[i];

					fields = statement.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					fieldCnt = fields.GetLength(0);

					if (fieldCnt > 0)
					{
						field = "";
						if (char.IsNumber(fields[0], 0))
						{
							if (fieldCnt > 1)
							{
								fi = 1;
								field = fields[fi];
							}
						}
						else if (fieldCnt > 0)
						{
							fi = 0;
							field = fields[fi];
						}

						if (field.Length > 0)
						{

							if (field == "FUNCTION")
							{
								funcName = fields[fi + 1];
							}
							else if (field == "INTEGER" || field == "REAL" || field == "DOUBLE" || field == "LONG" || field == "STRING" || field == "BYTE")
							{
								decl = new CVarDeclare();
								decl.SourceLine = statements[i];
								decl.FuncName = funcName;
								decl.HasModVar = false;

								// The original text is split on spaces, commas, brackets, colons
								// and tabs, and every token after the type keyword is stored as a
								// name: "Integer a, b(10)" gives a, b and 10.
								fields = statements[i].Split(varSep, StringSplitOptions.RemoveEmptyEntries);

								for (int vd = 1; vd < fields.GetLength(0); vd++)
								{
									decl.Vars.Add(new SVar(fields[vd]));
								}
								decls.Add(decl);
							}
						}
					}
				}
			}

			sr.Close();

			// Check to see if any global vars are modified
			sr = ecCore.GetNewEncStreamReader(srcPath);
			// Pass two: every token of every non-declaration statement is compared with all
			// declared names, exactly and case-sensitively.
			while (true)
			{
				line = sr.ReadLine();
				if (line == null) break;

				ParseLine(line, statements, strippedStatements, ref comment);
				for (i = 0; i < statements.Count; i++)
				{
					statement = strippedStatements[i];

					fields = statement.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					fieldCnt = fields.GetLength(0);

					if (fieldCnt > 0)
					{
						field = "";
						if (char.IsNumber(fields[0], 0))
						{
							if (fieldCnt > 1)
							{
								fi = 1;
								field = fields[fi];
							}
						}
						else if (fieldCnt > 0)
						{
							fi = 0;
							field = fields[fi];
						}

						if (field.Length > 0)
						{
							if (field == "FUNCTION")
							{
								funcName = fields[fi + 1];
							}
							else if (field != "INTEGER" && field != "REAL" && field != "DOUBLE" && field != "LONG" && field != "STRING" && field != "BYTE")
							{
								fields = statements[i].Split(varSep, StringSplitOptions.RemoveEmptyEntries);

								for (int vd = 0; vd < fields.GetLength(0); vd++)
								{
									foreach (CVarDeclare d in decls)
									{
										foreach (SVar w in d.Vars)
										{
											if (w.Name == fields[vd])
											{
												w.UsageCount++;
												// A name used in a function other than the one that
												// declared it marks the whole declaration, which
												// pass three then moves to the top of the file.
												if (d.FuncName != funcName)
												{
													d.HasModVar = true;
													hasModVar = true;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			sr.Close();

			// Create final source lines
			sr = ecCore.GetNewEncStreamReader(srcPath);
			// Pass three builds the output lines. A statement flagged by modify is left out of its
			// line, either dropped or collected for the header written later.
			while (true)
			{
				line = sr.ReadLine();
				if (line == null) break;

				ParseLine(line, statements, strippedStatements, ref comment);
				line = "";
				for (i = 0; i < statements.Count; i++)
				{
					modify = false;
					statement = statements[i];
					strippedStatement = strippedStatements[i];

					fields = strippedStatement.Split(sep, StringSplitOptions.RemoveEmptyEntries);
					fieldCnt = fields.GetLength(0);
					if (fieldCnt > 0)
					{
						field = "";
						if (char.IsNumber(fields[0], 0))
						{
							if (fieldCnt > 1)
							{
								fi = 1;
								field = fields[fi];
							}
						}
						else if (fieldCnt > 0)
						{
							fi = 0;
							field = fields[fi];
						}

						if (field.Length > 0)
						{
							// bit commands
							ReplaceText("ON $", "MemOn ", ref statement, ref strippedStatement);
							ReplaceText("OFF $", "MemOff ", ref statement, ref strippedStatement);

							// OUT
							ReplaceText("OUT $", "MemOut ", ref statement, ref strippedStatement);

							// IN()
							ReplaceText("IN($", "MemIn(", ref statement, ref strippedStatement);
							ReplaceText("IN $(", "MemIn(", ref statement, ref strippedStatement);

							// SW()
							ReplaceText("SW($", "MemSw(", ref statement, ref strippedStatement);
							ReplaceText("SW $(", "MemSw(", ref statement, ref strippedStatement);

							if (field == "WHILE")
							{
								// WHILE
								ReplaceText("WHILE", "Do While", ref statement, ref strippedStatement);
							}

							// WEND
							ReplaceText("WEND", "Loop", ref statement, ref strippedStatement);

							ReplaceText("PALET", "Pallet", ref statement, ref strippedStatement);
							ReplaceText("XQT!", "Xqt ", ref statement, ref strippedStatement);

							// Print "" bug
							ReplaceText("PRINT\"\"", "Print \"\"", ref statement, ref strippedStatement);

							// System variables
							ReplaceText("DATE$(0)", "Date$", ref statement, ref strippedStatement);
							ReplaceText("TIME$(0)", "Time$", ref statement, ref strippedStatement);
							ReplaceText("JS(0)", "JS", ref statement, ref strippedStatement);
							ReplaceText("TW(0)", "TW", ref statement, ref strippedStatement);
							ReplaceText("ZEROFLG(0)", "ZeroFlg", ref statement, ref strippedStatement);

							if (field == "INTEGER" || field == "REAL" || field == "DOUBLE" || field == "LONG" || field == "STRING" || field == "BYTE")
							{
								foreach (CVarDeclare dd in decls)
								{
									// The statement is compared with the original declaration text
									// after the replacements above, and a matching declaration
									// marked in pass two is dropped here because it is written
									// near the top instead.
									if (statement == dd.SourceLine && dd.HasModVar)
									{
										modify = true;
										break;
									}
								}
							}
							else if (field == "#INCLUDE")
							{
								// Include and define lines are taken out of place and written, in
								// source order, at the head of the output.
								includes.Add(statement);
								modify = true;
							}

							// This is a separate if chain from the one above, so its branches are
							// tested for every statement, declarations and #INCLUDE included.
							if (field == "#DEFINE")
							{
								defines.Add(statement);
								modify = true;
							}
							else if (field == "ENTRY")
							{
								// Global
								ReplaceText("ENTRY", "Global", ref statement, ref strippedStatement);
								// ENTRY becomes Global, and the statement is moved to the globals
								// block near the top.
								entries.Add(statement);
								modify = true;
							}
							else if (field == "TRAP")
							{
								// TRAP
								if (fieldCnt > fi + 1)
								{
									s = fields[fi + 1];
									if (s != "EMERGENCY" && s != "ERROR" && s != "PAUSE")
									{
										ReplaceText("CALL", "Xqt", ref statement, ref strippedStatement);
									}
								}
							}
							else if (field == "COOKED" || field == "SETRAW" || field == "SELRB" || field == "SELRB1" || field == "EXTERN")
							{
								// Drop these statements
								modify = true;
							}
							else if (field == "END")
							{
								// END that is not END IF
								if (fieldCnt < fi + 2 || fields[fi + 1] != "IF")
								{
									// END alone, or END followed by anything but IF, becomes Quit
									// All; "End If" is kept.
									ReplaceText("END", "Quit All", ref statement, ref strippedStatement);
								}
							}
							else if (field == "GETDATE")
							{
								ReplaceText("GETDATE", "", ref statement, ref strippedStatement);
								// "GETDATE d$" loses the keyword and becomes " d$= Date$"; GETTIME
								// works the same way with Time$.
								statement = statement + "= Date$";
							}
							else if (field == "GETTIME")
							{
								ReplaceText("GETTIME", "", ref statement, ref strippedStatement);
								statement = statement + "= Time$";
							}
							else if (field == "XQT" || field == "QUIT" || field == "RESUME" || field == "HALT")
							{
								// task control
								ReplaceText("!", "", ref statement, ref strippedStatement);
							}
							else if (field == "CONFIG")
							{
								// The original-case statement is handed over; if it doesn't have
								// exactly six numeric-ready tokens, it stays as written.
								ConvertConfigStmt(ref statement);
							}
						}
					}

					// Statements that are kept are joined back together, keeping their ';'
					// separators.
					if (!modify)
					{
						line = line + statement;
					}
				}

				// The comment is kept even when every statement on the line was moved or dropped,
				// so such a line becomes the comment alone or empty.
				lines.Add(line + comment);
			}

			sr.Close();

			// The destination is written only after the source has been fully read. Each non-empty
			// block is followed by a blank line in this order: defines, includes, preserved
			// globals, entries, moved declarations, then the code.
			sw = ecCore.GetNewEncStreamWriter(destPath);

			if (defines.Count > 0)
			{
				foreach (string ss in defines)
				{
					sw.WriteLine(ss);
				}
				sw.WriteLine();
			}

			if (includes.Count > 0)
			{
				foreach (string ss in includes)
				{
					sw.WriteLine(ss);
				}
				sw.WriteLine();
			}

			// m_varLib is cleared after writing, so only the first program translated in a project
			// gets the Global Preserve lines.
			if (m_varLib.Count > 0)
			{
				foreach (SVar v2 in m_varLib)
				{
					sw.WriteLine(string.Format("Global Preserve {0} {1}", v2.DataType, v2.Name));
				}
				sw.WriteLine();
				m_varLib.Clear();
			}

			if (entries.Count > 0)
			{
				foreach (string ss in entries)
				{
					sw.WriteLine(ss);
				}
				sw.WriteLine();
			}

			if (decls.Count > 0)
			{
				foreach (CVarDeclare d in decls)
				{
					if (d.HasModVar)
					{
						sw.WriteLine(d.SourceLine);
					}
				}
				// This blank line is written whenever any declaration was found, even if none was
				// moved.
				sw.WriteLine();
			}

			foreach (string ss in lines)
			{
				sw.WriteLine(ss);
			}
			sw.Close();
		}

		/// <summary>
		/// Enables Next only when the current page has a usable choice; every step not listed,
		/// including the finish page, leaves it disabled.
		/// </summary>
		private void UpdateNextButton()
		{
			bool enabled;

			enabled = false;

			// While Load is setting up controls, handlers that call here leave the buttons as Load
			// sets them.
			if (m_loading)
			{
				return;
			}

			switch (m_step)
			{
				case STEP_PCSOURCEPROJECT:
					// SelectionType 2 is the value for which projectList_Click copies a project
					// name, so Next needs a project rather than a folder.
					if (projectList.SelectionType == 2) enabled = true;
					break;
				// 3 and 4 are the values of STEP_SELECTFILES and STEP_PCDESTPROJECT.
				case 3:
					if (chkEntireProject.Checked)
					{
						enabled = true;
					}
					else
					{
						if (m_chkListFilesHasChecks)
						{
							enabled = true;
						}
						if (chkIOLabels.Checked)
						{
							enabled = true;
						}
						if (chkUserErrors.Checked)
						{
							enabled = true;
						}
					}
					break;
				case 4:
					if (txtProjectName.Text != "") enabled = true;
					break;
			}

			btnNext.Enabled = enabled;
		}

		/// <summary>
		/// Sets up captions, layout, handlers and the project-type list. m_loading keeps drive and
		/// button handlers quiet until the lists can be filled.
		/// </summary>
		private void frmProjectImport_Load(object sender, System.EventArgs e)
		{
			m_loading = true;

			CCaptions.LoadCaptions(this.Controls);

			AcceptButton = btnImport;
			CancelButton = btnCancel;
			StartPosition = FormStartPosition.Manual;
			AppMain.CenterOnMainForm(this);
			Text = CCaptions.GetCaption(886);

			// These handlers are attached here rather than in InitializeComponent; cmbDrives and
			// cmbDestDrive raise parameterless SelectionChanged events.
			projectList.Click += projectList_Click;
			projectList.DoubleClick += projectList_DoubleClick;
			cmbDrives.SelectionChanged += cmbDrives_SelectionChanged;
            destProjectList.Click += destProjectList_Click;
            cmbDestDrive.SelectionChanged +=cmbDestDrive_SelectionChanged;

            // For language IDs 1, 3, 4 and 5, the destination page's controls move 20 pixels left
            // and New Folder widens by 20; ID 3 also moves lblReady. Other IDs keep the designer
            // layout.
            switch (ecCore.LangID)
            {
                case 1:
                    lblDestProjectName.Left -= 20;
                    txtProjectName.Left -= 20;
                    lblDestDrive.Left -= 20;
                    cmbDestDrive.Left -= 20;
                    lblDestFolder.Left -= 20;
                    destProjectList.Left -= 20;
                    btnNewFolder.Left -= 20;
                    btnNewFolder.Width += 20;
                    break;

                case 2:
                    break;

                case 3:
                    lblDestProjectName.Left -= 20;
                    txtProjectName.Left -= 20;
                    lblDestDrive.Left -= 20;
                    cmbDestDrive.Left -= 20;
                    lblDestFolder.Left -= 20;
                    destProjectList.Left -= 20;
                    btnNewFolder.Left -= 20;
                    btnNewFolder.Width += 20;
                    lblReady.Left = 124;
                    break;

                case 4:
                case 5:
                    lblDestProjectName.Left -= 20;
                    txtProjectName.Left -= 20;
                    lblDestDrive.Left -= 20;
                    cmbDestDrive.Left -= 20;
                    lblDestFolder.Left -= 20;
                    destProjectList.Left -= 20;
                    btnNewFolder.Left -= 20;
                    btnNewFolder.Width += 20;
                    break;
            }

            
            Utils.MyPerformScaling(this);

            AppMain.CenterOnMainForm(this);

			// All three buttons start disabled; clicking any source option enables Next.
			btnImport.Enabled = false;
			btnPrevious.Enabled = false;
			btnNext.Enabled = false;

			// The item values 1, 2 and 3 are what cmbProjectType_SelectedIndexChanged and
			// btnImport_Click test: 1 is copied, 2 and 3 are converted.
			cmbProjectType.Items.Add(new SListItem("MIVOLIX RC+ 5.0", 1));
			cmbProjectType.Items.Add(new SListItem("MIVOLIX RC+ 3.x / 4.x", 2));
			cmbProjectType.Items.Add(new SListItem("SPEL for Windows 2.0", 3));

			m_currDrive = ecCore.AppDrive;
			m_currDestDrive = ecCore.AppDrive;

			destProjectList.ProjectFileExtension = "sprj";

			// Cleared before the drive and type are set, so their handlers fill the project lists.
			m_loading = false;

			cmbDrives.Drive = m_currDrive;

			// Selecting the first type runs its change handler, which uses m_currDrive from above
			// to set projectList's root folder.
			cmbProjectType.SelectedIndex = 0;

			cmbDestDrive.Drive = m_currDestDrive;

			txtProjectName.ImeMode = ImeMode.Disable;
			// Typed characters are filtered in txtProjectName_KeyPress. The right-click menu is
			// replaced with one that has no items.
			txtProjectName.ContextMenu = new ContextMenu();

			// Set after everything else, so the wizard starts on the source-selection page.
			m_step = STEP_SELECTSOURCE;
		}

		/// <summary>
		/// Cancelling the event stops the default help-button behaviour after the wizard's own help
		/// is shown.
		/// </summary>
		private void frmProjectImport_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.ProjectImport);
		}

		private void frmProjectImport_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.ProjectImport);
		}

		private void projectList_DoubleClick(string value)
		{
		}

		/// <summary>
		/// Choosing a project in the source list also proposes its name as the destination name.
		/// </summary>
		private void projectList_Click(object sender, System.EventArgs e)
		{
			if (projectList.SelectionType == 2)
			{
				txtProjectName.Text = projectList.ProjectName;
			}
			UpdateNextButton();
		}

		/// <summary>
		/// Folder under the selected drive where source projects are looked for; it depends on the
		/// project type.
		/// </summary>
		private string m_currAppDir;
		/// <summary>
		/// Two-character drive such as "C:", combined with m_currAppDir to give projectList's root.
		/// </summary>
		private string m_currDrive;
		private void cmbDrives_SelectionChanged()
		{
			if (m_loading) return;
			// Keeps only the drive letter and colon, for example "C:\" becomes "C:", so the root
			// becomes the install folder on that drive, e.g. "C:\MivolixRC50".
			m_currDrive = cmbDrives.Drive.Substring(0, 2);
			projectList.RootDir = m_currDrive + m_currAppDir;
		}

		/// <summary>
		/// Switches the source list to the folder and file extension of the chosen project type,
		/// and remembers the type for btnImport_Click.
		/// </summary>
		private void cmbProjectType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SListItem item = null;
			item = (SListItem)cmbProjectType.SelectedItem;

			ecCore.SetCursor(Cursors.WaitCursor);

			projectList.BeginUpdate();

			m_srcProjectType = item.Value;
			switch (m_srcProjectType)
			{
				case 1:	// EPSONRC
					// Type 1 uses the application's own folder and .sprj files, so such projects
					// are copied, not converted.
					m_currAppDir = ecCore.AppDir;
					projectList.ProjectFileExtension = "sprj";
					break;

				case 2:	// EPSONRC
					m_currAppDir = @"\MivolixRC";
					projectList.ProjectFileExtension = "pmk";
					break;

				case 3:	// SPELWIN
					m_currAppDir = @"\SPELW";
					projectList.ProjectFileExtension = "pmk";
					break;

			}
			// Applied for every type, so changing the type re-roots the list on the current drive.
			projectList.RootDir = m_currDrive + m_currAppDir;

			projectList.EndUpdate();

			ecCore.SetCursor(Cursors.Default);
		}

		/// <summary>
		/// The source project name, from the project list, the controller or the status folder's
		/// CurrentStatus.txt; it is also the default destination name.
		/// </summary>
		private string m_srcProjectName;
		/// <summary>
		/// Value of the chosen project-type item: 1, 2 or 3.
		/// </summary>
		private int m_srcProjectType;

		/// <summary>
		/// Goes back one page. From the destination page, a PC import returns to project selection
		/// and the other sources return to the first page, matching the jumps in btnNext_Click.
		/// </summary>
		private void btnPrevious_Click(object sender, System.EventArgs e)
		{
			switch (m_step)
			{
				case STEP_PCDESTPROJECT:
					if (optPC.Checked)
					{
						m_step = STEP_PCSOURCEPROJECT;
					}
					else if (optController.Checked)
					{
						m_step = STEP_SELECTSOURCE;
					}
					else // Status folder
					{
						m_step = STEP_SELECTSOURCE;
					}
					break;
				default:
					m_step--;
					break;
			}

			// Steps are 1-based and tabs 0-based, so step 4 shows the fourth tab.
			tabImport.SelectedTab = tabImport.Tabs[m_step - 1];
			btnNext.Enabled = true;

			if (m_step == 1)
			{
				btnPrevious.Enabled = false;
			}

			btnImport.Enabled = false;
		}

		/// <summary>
		/// Moves to the next page. PC sources go to project selection, and the controller or a
		/// status folder jumps straight to the destination page. Each case also fills
		/// m_srcProjectName.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			string status = null;
			string statusFile = null;
			CWBCommon wb = null;
			switch (m_step)
			{
				case STEP_SELECTSOURCE:
					if (optPC.Checked)
					{
						m_step = STEP_PCSOURCEPROJECT;
					}
					else if (optController.Checked)
					{
						// Get project running in controller
						if (AppMain.Controller.ConnectFromGUI() != 0) return;

						// A non-zero result from ConnectFromGUI above keeps the wizard on this
						// page.
						AppMain.Controller.GetProjectNameAndGUID(ref m_srcProjectName, ref status);
						m_step = STEP_PCDESTPROJECT;


					}
					else
					{
						// If the folder prompt is cancelled, the wizard stays on the first page.
						if (!frmViewStatus.GetStatusFolder(CCaptions.GetCaption(3060) , ref m_statusFolder, ref statusFile))
						{
							return;
						}

						wb = new CWBCommon();
						statusFile = m_statusFolder + "\\CurrentStatus.txt";
						wb.EnvOpenFile(statusFile);
						// The project name is read from the folder's CurrentStatus.txt under this
						// key; btnImport_Click later copies from its Project subfolder.
						wb.EnvGetValue("System/CurStatus/Project/Name", "", ref  m_srcProjectName);
						wb.EnvCloseFile();
						m_step = STEP_PCDESTPROJECT;
					}
					break;

				case STEP_PCSOURCEPROJECT:
					m_srcProjectName = projectList.ProjectName;
					m_step = STEP_PCDESTPROJECT;
					break;

				default:
					m_step++;
					break;
			}

			tabImport.SelectedTab = tabImport.Tabs[m_step - 1];
			btnPrevious.Enabled = true;

			// The page data is filled before the button state is computed, because
			// UpdateNextButton reads controls that InitStepData sets, such as txtProjectName.
			InitStepData();
			UpdateNextButton();
			if (m_step == STEP_FINISH)
			{
				btnImport.Enabled = true;
			}
		}

		/// <summary>
		/// Imports into the folder shown on the last page. A project of the older formats is
		/// converted; a current project, the controller's project or the project of a status
		/// folder is copied: its project and workspace files under the new name, then every file or
		/// only the files chosen (with the I/O labels and user errors when their boxes are checked).
		/// The new project is opened when asked.
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			// The finish page's label text is the actual destination folder, so it must be set by
			// InitStepData before Import is pressed.
			string destPath = lblImportDest.Text;
			string destName = txtProjectName.Text;
			string srcPath = null;
			string projectGUID = null;
			string[] files = null;

			ecCore.SetCursor(Cursors.WaitCursor);
			try
			{
				// Older formats are converted; the file list and label check boxes don't apply to
				// them.
				if (optPC.Checked && m_srcProjectType == 2)
				{
					ImportMivolixRCProject(projectList.Path, m_srcProjectName, destPath, destName);
				}
				else if (optPC.Checked && m_srcProjectType == 3)
				{
					ImportSpelForWinProject(projectList.Path, m_srcProjectName, destPath, destName);
				}
				else
				{
					ecCore.CreatePath(destPath);
					if (optController.Checked)
					{
						AppMain.Controller.GetProjectNameAndGUID(ref m_srcProjectName, ref projectGUID);
						// For the controller, files are listed in its mounted project folder and
						// each one is exported, not copied.
						AppMain.Controller.GetEnumFiles("\\Mounted Volume\\Project\\", "*.*", ref files);
					}
					else
					{
						// Source folder for a copy, always ending in a backslash: the PC project
						// folder or the status folder's Project subfolder.
						srcPath = (optPC.Checked ? projectList.Path : m_statusFolder + "\\Project") + "\\";
						files = Directory.GetFiles(srcPath);
					}
					foreach (string file in files)
					{
						string name = Path.GetFileName(file);
						// Case-insensitive test for the source project's own .sprj or .wsp file.
						// With source "Demo" and destination "Cell1", "demo.WSP" is written as
						// "Cell1.WSP".
						bool projectFile = string.Compare(Path.GetFileNameWithoutExtension(name), m_srcProjectName, true) == 0
							&& (string.Compare(Path.GetExtension(name), ".sprj", true) == 0 || string.Compare(Path.GetExtension(name), ".wsp", true) == 0);
						// The file list is filled only on the files page; a project imported without it is imported whole.
						if (projectFile || chkEntireProject.Checked || chkListFiles.Items.Count == 0 || chkListFiles.CheckedItems.Contains(name)
							|| (chkIOLabels.Checked && string.Compare(name, "IOLabels.dat", true) == 0)
							|| (chkUserErrors.Checked && string.Compare(name, "UserErrors.dat", true) == 0))
						{
							// Every other file keeps its name; a PC copy overwrites an existing
							// destination file.
							string dest = destPath + "\\" + (projectFile ? destName + Path.GetExtension(name) : name);
							if (optController.Checked)
								AppMain.Controller.ExportFile(name, dest);
							else
								File.Copy(srcPath + name, dest, true);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure during conversion or copying shows its message and leaves the wizard
				// open on the finish page; files already written stay in place.
				ecCore.SetCursor(Cursors.Default);
				ecCore.MsgBox(ex.Message);
				return;
			}
			ecCore.SetCursor(Cursors.Default);

			// The dialog closes before the new project is opened, so the open uses the .sprj path
			// that both conversion and copy produce.
			this.DialogResult = DialogResult.OK;
			this.Close();
			if (chkOpenAfter.Checked)
			{
				AppMain.Project.Open(destPath + "\\" + destName + ".sprj");
			}
		}

		/// <summary>
		/// When the whole project is chosen, the individual file list and label boxes are disabled,
		/// since btnImport_Click then ignores them.
		/// </summary>
		private void chkEntireProject_Click(object sender, System.EventArgs e)
		{
			bool b;
			if (chkEntireProject.Checked)
			{
				b = false;
			}
			else
			{
				b = true;
			}

			chkListFiles.Enabled = b;
			chkIOLabels.Enabled = b;
			chkUserErrors.Enabled = b;
			UpdateNextButton();
		}

		/// <summary>
		/// Any source option lets Next proceed, because the first page needs no other input.
		/// </summary>
		private void optPC_Click(object sender, System.EventArgs e)
		{
			btnNext.Enabled = true;
		}

		private void optController_Click(object sender, System.EventArgs e)
		{
			btnNext.Enabled = true;
		}

		private string m_currDestDrive;
		/// <summary>
		/// The destination always lists the current application folder on the chosen drive,
		/// whatever the source type.
		/// </summary>
		private void cmbDestDrive_SelectionChanged()
		{
			if (m_loading) return;
			m_currDestDrive = cmbDestDrive.Drive.Substring(0, 2);
			destProjectList.RootDir = m_currDestDrive + ecCore.AppDir;
		}

		/// <summary>
		/// Choosing a folder allows creating a new subfolder; choosing a project proposes its name
		/// as the destination name.
		/// </summary>
		private void destProjectList_Click(object sender, System.EventArgs e)
		{
			if (destProjectList.SelectionType == 1)
			{
				btnNewFolder.Enabled = true;
			}
			else
			{
				btnNewFolder.Enabled = false;
				txtProjectName.Text = destProjectList.ProjectName;
			}
			UpdateNextButton();
		}

		/// <summary>
		/// A new folder is added to the destination list only when the dialog is confirmed.
		/// </summary>
		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			frmNewFolder dlg = null;

			dlg = new frmNewFolder();
			dlg.ShowDialog();

			if (dlg.DialogResult == DialogResult.OK)
			{
				destProjectList.AddFolder(dlg.NewFolder);
			}
		}

		private void txtProjectName_TextChanged(object sender, System.EventArgs e)
		{
			UpdateNextButton();
		}

		private void chkIOLabels_Click(object sender, System.EventArgs e)
		{
			UpdateNextButton();
		}

        private void chkUserErrors_Click(object sender, System.EventArgs e)
        {
            UpdateNextButton();
        }

		/// <summary>
		/// Whether any file in chkListFiles will be checked once the pending ItemCheck change is
		/// applied.
		/// </summary>
		private bool m_chkListFilesHasChecks;
		/// <summary>
		/// ItemCheck fires before the check state changes, so while unchecking, CheckedItems still
		/// contains the item being unchecked. Example: with A and B checked, unchecking A finds B
		/// and keeps the flag true; with only A checked, it becomes false.
		/// </summary>
		private void chkListFiles_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.NewValue == CheckState.Checked)
			{
				m_chkListFilesHasChecks = true;
			}
			else
			{
				// Scan the checked items and make sure the unchecked item isn't there
				m_chkListFilesHasChecks = false;
				for (int i = 0; i < chkListFiles.CheckedItems.Count; i++)
				{
					// Items are compared by text, so the entry being unchecked is recognised by
					// its name.
					if (string.Compare(chkListFiles.CheckedItems[i].ToString(), chkListFiles.Items[e.Index].ToString()) != 0)
					{
						m_chkListFilesHasChecks = true;
					}
				}
			}

			UpdateNextButton();
		}

		private bool m_loading;
		/// <summary>
		/// Step numbers double as 1-based tab positions in tabImport.
		/// </summary>
		private const int STEP_SELECTSOURCE = 1;
		private const int STEP_PCSOURCEPROJECT = 2;
		private const int STEP_SELECTFILES = 3;
		private const int STEP_PCDESTPROJECT = 4;
		private const int STEP_FINISH = 5;
		private int m_step;
		/// <summary>
		/// Folder chosen in the status-folder prompt; its CurrentStatus.txt and Project subfolder
		/// are read later.
		/// </summary>
		private string m_statusFolder;

		private void optStatusFolder_Click(object sender, EventArgs e)
		{
			btnNext.Enabled = true;
		}

		/// <summary>
		/// Lets only letters, digits, underscore and backspace into the project name; replacing
		/// KeyChar with 0 keeps the character out of the box.
		/// </summary>
		private void txtProjectName_KeyPress(object sender, KeyPressEventArgs e)
		{
			int i;
			string s;
			string text;
			s = null;
			char j, k;

			// KeyChar 22 is the character Windows sends for Ctrl+V. The paste is allowed only when
			// every clipboard character passes the same test, so "Cell_1" pastes but "Cell 1" is
			// blocked whole.
			if (e.KeyChar == 22)
			{
				text = Clipboard.GetText();
				for (i = 0; i < text.Length; i++)
				{
					j = text[i];
					s = j.ToString();
					if (!Utils.IsAlphaNumeric(j) && s != "_")
					{
						e.KeyChar = (char)0;
						break;
					}
				}
				return;
			}
			// Backspace (0x8) is always let through so the name can be edited.
			if (e.KeyChar == 0x8)
				return;
			k = e.KeyChar;
			s = k.ToString();
			if (!Utils.IsAlphaNumeric(e.KeyChar) && s != "_")
			{
				e.KeyChar = (char)0;
				return;
			}
		}
	}
}
