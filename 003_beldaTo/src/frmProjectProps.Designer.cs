namespace beldaTo {
    partial class frmProjectProps {
        private System.ComponentModel.Container components;

        private void DisposeComponents() {
            if (components != null) {
                System.IDisposable disposable = components;
                if (disposable != null) {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try { DisposeComponents(); } finally {
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance110 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance114 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance113 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance115 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance108 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance116 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance109 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance111 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance87 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance75 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance83 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectProps));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxProjectGeneral = new beldaNor.ecGroupBox();
            this.lblLastMod = new beldaNor.ecLabel();
            this.txtDescription = new beldaNor.landaRen();
            this.lblNameLabel = new beldaNor.ecLabel();
            this.lblName = new beldaNor.ecLabel();
            this.lblCreatedLabel = new beldaNor.ecLabel();
            this.txtNotes = new beldaNor.landaRen();
            this.lblCreated = new beldaNor.ecLabel();
            this.lblNotes = new beldaNor.ecLabel();
            this.lblLastModLabel = new beldaNor.ecLabel();
            this.lblDescription = new beldaNor.ecLabel();
            this.lblVersion = new beldaNor.ecLabel();
            this.txtVersion = new beldaNor.landaRen();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxControllerFiles = new beldaNor.ecGroupBox();
            this.lblSourceFiles = new beldaNor.ecLabel();
            this.chkListControllerFiles = new System.Windows.Forms.CheckedListBox();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxCompiler = new beldaNor.ecGroupBox();
            this.cmbCompilerVersion = new beldaNor.ecComboBox();
            this.lblCompilerVersion = new beldaNor.ecLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxOprWinGeneralPrefs = new beldaNor.ecGroupBox();
            this.chkOprVisionDisplay = new beldaNor.ecCheckBox();
            this.lblOprFont = new beldaNor.ecLabel();
            this.btnOprFont = new beldaNor.ecButton();
            this.optWinSizeMax = new beldaNor.ecRadioButton();
            this.optWinSizeNormal = new beldaNor.ecRadioButton();
            this.lblWindowSize = new beldaNor.ecLabel();
            this.txtWindowTitle = new beldaNor.landaRen();
            this.lblWindowTitle = new beldaNor.ecLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxOprWinControls = new beldaNor.ecGroupBox();
            this.gboxProgSelects = new beldaNor.ecGroupBox();
            this.dgOperatorPrograms = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gboxOprWinButtons = new beldaNor.ecGroupBox();
            this.chkSimulator = new beldaNor.ecCheckBox();
            this.chkSystemHistory = new beldaNor.ecCheckBox();
            this.chkIOMonitor = new beldaNor.ecCheckBox();
            this.chkRobotManager = new beldaNor.ecCheckBox();
            this.chkPauseContinue = new beldaNor.ecCheckBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxRobotMgr = new beldaNor.ecGroupBox();
            this.lblRobotMgrPages = new beldaNor.ecLabel();
            this.treeRobotMgr = new System.Windows.Forms.TreeView();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxIOMonitor = new beldaNor.ecGroupBox();
            this.chkAllowChangeOutputs = new beldaNor.ecCheckBox();
            this.chkListIOMonitorTabs = new System.Windows.Forms.CheckedListBox();
            this.lblSelectIOPages = new beldaNor.ecLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxVision = new beldaNor.ecGroupBox();
            this.lblNetworkCameras = new beldaNor.ecLabel();
            this.dgNetworkCameras = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxGUIBuilder = new beldaNor.ecGroupBox();
            this.btnBrowseForHelpFile = new beldaNor.ecButton();
            this.txtHelpFile = new beldaNor.landaRen();
            this.lblHelpFile = new beldaNor.ecLabel();
            this.cmbForms = new beldaNor.ecComboBox();
            this.lblStartupForm = new beldaNor.ecLabel();
            this.tabProps = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.treeProps = new System.Windows.Forms.TreeView();
            this.btnClose = new beldaNor.ecButton();
            this.btnApply = new beldaNor.ecButton();
            this.fontDlg = new System.Windows.Forms.FontDialog();
            this.btnRestore = new beldaNor.ecButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.gboxProjectGeneral.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.gboxControllerFiles.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            this.gboxCompiler.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.gboxOprWinGeneralPrefs.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.gboxOprWinControls.SuspendLayout();
            this.gboxProgSelects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOperatorPrograms)).BeginInit();
            this.gboxOprWinButtons.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.gboxRobotMgr.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.gboxIOMonitor.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.gboxVision.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNetworkCameras)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            this.gboxGUIBuilder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabProps)).BeginInit();
            this.tabProps.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gboxProjectGeneral);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxProjectGeneral
            // 
            this.gboxProjectGeneral.CaptionID = 515;
            this.gboxProjectGeneral.Controls.Add(this.lblLastMod);
            this.gboxProjectGeneral.Controls.Add(this.txtDescription);
            this.gboxProjectGeneral.Controls.Add(this.lblNameLabel);
            this.gboxProjectGeneral.Controls.Add(this.lblName);
            this.gboxProjectGeneral.Controls.Add(this.lblCreatedLabel);
            this.gboxProjectGeneral.Controls.Add(this.txtNotes);
            this.gboxProjectGeneral.Controls.Add(this.lblCreated);
            this.gboxProjectGeneral.Controls.Add(this.lblNotes);
            this.gboxProjectGeneral.Controls.Add(this.lblLastModLabel);
            this.gboxProjectGeneral.Controls.Add(this.lblDescription);
            this.gboxProjectGeneral.Controls.Add(this.lblVersion);
            this.gboxProjectGeneral.Controls.Add(this.txtVersion);
            this.gboxProjectGeneral.Location = new System.Drawing.Point(8, 4);
            this.gboxProjectGeneral.Name = "gboxProjectGeneral";
            this.gboxProjectGeneral.Size = new System.Drawing.Size(328, 324);
            this.gboxProjectGeneral.TabIndex = 0;
            this.gboxProjectGeneral.TabStop = false;
            this.gboxProjectGeneral.Text = "Project General Properties";
            // 
            // lblLastMod
            // 
            this.lblLastMod.AutoSize = true;
            this.lblLastMod.Location = new System.Drawing.Point(84, 68);
            this.lblLastMod.Name = "lblLastMod";
            this.lblLastMod.Size = new System.Drawing.Size(65, 13);
            this.lblLastMod.TabIndex = 11;
            this.lblLastMod.Text = "01/01/2001";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(88, 124);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(228, 20);
            this.txtDescription.TabIndex = 3;
            this.txtDescription.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblNameLabel
            // 
            this.lblNameLabel.AutoSize = true;
            this.lblNameLabel.CaptionID = 516;
            this.lblNameLabel.Location = new System.Drawing.Point(8, 20);
            this.lblNameLabel.Name = "lblNameLabel";
            this.lblNameLabel.Size = new System.Drawing.Size(38, 13);
            this.lblNameLabel.TabIndex = 6;
            this.lblNameLabel.Text = "Name:";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(84, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "Name";
            // 
            // lblCreatedLabel
            // 
            this.lblCreatedLabel.AutoSize = true;
            this.lblCreatedLabel.CaptionID = 517;
            this.lblCreatedLabel.Location = new System.Drawing.Point(8, 44);
            this.lblCreatedLabel.Name = "lblCreatedLabel";
            this.lblCreatedLabel.Size = new System.Drawing.Size(47, 13);
            this.lblCreatedLabel.TabIndex = 8;
            this.lblCreatedLabel.Text = "Created:";
            // 
            // txtNotes
            // 
            this.txtNotes.AcceptsReturn = true;
            this.txtNotes.Location = new System.Drawing.Point(88, 160);
            this.txtNotes.Multiline = true;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtNotes.Size = new System.Drawing.Size(228, 152);
            this.txtNotes.TabIndex = 5;
            this.txtNotes.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCreated
            // 
            this.lblCreated.AutoSize = true;
            this.lblCreated.Location = new System.Drawing.Point(84, 44);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(65, 13);
            this.lblCreated.TabIndex = 9;
            this.lblCreated.Text = "01/01/2001";
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.CaptionID = 527;
            this.lblNotes.Location = new System.Drawing.Point(8, 160);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(38, 13);
            this.lblNotes.TabIndex = 4;
            this.lblNotes.Text = "&Notes:";
            // 
            // lblLastModLabel
            // 
            this.lblLastModLabel.AutoSize = true;
            this.lblLastModLabel.CaptionID = 518;
            this.lblLastModLabel.Location = new System.Drawing.Point(8, 68);
            this.lblLastModLabel.Name = "lblLastModLabel";
            this.lblLastModLabel.Size = new System.Drawing.Size(73, 13);
            this.lblLastModLabel.TabIndex = 10;
            this.lblLastModLabel.Text = "Last Modified:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.CaptionID = 522;
            this.lblDescription.Location = new System.Drawing.Point(8, 128);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "&Description:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.CaptionID = 521;
            this.lblVersion.Location = new System.Drawing.Point(8, 96);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(45, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "&Version:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(88, 92);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(64, 20);
            this.txtVersion.TabIndex = 1;
            this.txtVersion.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.gboxControllerFiles);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxControllerFiles
            // 
            this.gboxControllerFiles.CaptionID = 533;
            this.gboxControllerFiles.Controls.Add(this.lblSourceFiles);
            this.gboxControllerFiles.Controls.Add(this.chkListControllerFiles);
            this.gboxControllerFiles.Location = new System.Drawing.Point(8, 4);
            this.gboxControllerFiles.Name = "gboxControllerFiles";
            this.gboxControllerFiles.Size = new System.Drawing.Size(328, 324);
            this.gboxControllerFiles.TabIndex = 0;
            this.gboxControllerFiles.TabStop = false;
            this.gboxControllerFiles.Text = "Source Files In Controller";
            // 
            // lblSourceFiles
            // 
            this.lblSourceFiles.CaptionID = 534;
            this.lblSourceFiles.Location = new System.Drawing.Point(76, 60);
            this.lblSourceFiles.Name = "lblSourceFiles";
            this.lblSourceFiles.Size = new System.Drawing.Size(244, 16);
            this.lblSourceFiles.TabIndex = 0;
            this.lblSourceFiles.Text = "&Select source files to store in controller:";
            // 
            // chkListControllerFiles
            // 
            this.chkListControllerFiles.FormattingEnabled = true;
            this.chkListControllerFiles.Location = new System.Drawing.Point(76, 76);
            this.chkListControllerFiles.Name = "chkListControllerFiles";
            this.chkListControllerFiles.Size = new System.Drawing.Size(180, 199);
            this.chkListControllerFiles.Sorted = true;
            this.chkListControllerFiles.TabIndex = 1;
            this.chkListControllerFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chkListControllerFiles_ItemCheck);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.gboxCompiler);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxCompiler
            // 
            this.gboxCompiler.CaptionID = 3234;
            this.gboxCompiler.Controls.Add(this.cmbCompilerVersion);
            this.gboxCompiler.Controls.Add(this.lblCompilerVersion);
            this.gboxCompiler.Location = new System.Drawing.Point(8, 4);
            this.gboxCompiler.Name = "gboxCompiler";
            this.gboxCompiler.Size = new System.Drawing.Size(328, 324);
            this.gboxCompiler.TabIndex = 0;
            this.gboxCompiler.TabStop = false;
            this.gboxCompiler.Text = "Compiler";
            // 
            // cmbCompilerVersion
            // 
            this.cmbCompilerVersion.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCompilerVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompilerVersion.FormattingEnabled = true;
            this.cmbCompilerVersion.IgnoreSelectionChange = false;
            this.cmbCompilerVersion.Location = new System.Drawing.Point(165, 55);
            this.cmbCompilerVersion.Name = "cmbCompilerVersion";
            this.cmbCompilerVersion.Size = new System.Drawing.Size(80, 21);
            this.cmbCompilerVersion.TabIndex = 1;
            this.cmbCompilerVersion.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCompilerVersion
            // 
            this.lblCompilerVersion.AutoSize = true;
            this.lblCompilerVersion.CaptionID = 3235;
            this.lblCompilerVersion.Location = new System.Drawing.Point(71, 58);
            this.lblCompilerVersion.Name = "lblCompilerVersion";
            this.lblCompilerVersion.Size = new System.Drawing.Size(88, 13);
            this.lblCompilerVersion.TabIndex = 0;
            this.lblCompilerVersion.Text = "Compiler Version:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gboxOprWinGeneralPrefs);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxOprWinGeneralPrefs
            // 
            this.gboxOprWinGeneralPrefs.CaptionID = 2137;
            this.gboxOprWinGeneralPrefs.Controls.Add(this.chkOprVisionDisplay);
            this.gboxOprWinGeneralPrefs.Controls.Add(this.lblOprFont);
            this.gboxOprWinGeneralPrefs.Controls.Add(this.btnOprFont);
            this.gboxOprWinGeneralPrefs.Controls.Add(this.optWinSizeMax);
            this.gboxOprWinGeneralPrefs.Controls.Add(this.optWinSizeNormal);
            this.gboxOprWinGeneralPrefs.Controls.Add(this.lblWindowSize);
            this.gboxOprWinGeneralPrefs.Controls.Add(this.txtWindowTitle);
            this.gboxOprWinGeneralPrefs.Controls.Add(this.lblWindowTitle);
            this.gboxOprWinGeneralPrefs.Location = new System.Drawing.Point(8, 4);
            this.gboxOprWinGeneralPrefs.Name = "gboxOprWinGeneralPrefs";
            this.gboxOprWinGeneralPrefs.Size = new System.Drawing.Size(328, 324);
            this.gboxOprWinGeneralPrefs.TabIndex = 0;
            this.gboxOprWinGeneralPrefs.TabStop = false;
            this.gboxOprWinGeneralPrefs.Text = "Operator Window General Preferences";
            // 
            // chkOprVisionDisplay
            // 
            this.chkOprVisionDisplay.AutoSize = true;
            this.chkOprVisionDisplay.CaptionID = 1329;
            this.chkOprVisionDisplay.IgnoreChange = false;
            this.chkOprVisionDisplay.Location = new System.Drawing.Point(36, 172);
            this.chkOprVisionDisplay.Name = "chkOprVisionDisplay";
            this.chkOprVisionDisplay.Size = new System.Drawing.Size(91, 17);
            this.chkOprVisionDisplay.TabIndex = 7;
            this.chkOprVisionDisplay.Text = "&Vision Display";
            this.chkOprVisionDisplay.UseVisualStyleBackColor = true;
            this.chkOprVisionDisplay.Click += new System.EventHandler(this.DataChanged);
            // 
            // lblOprFont
            // 
            this.lblOprFont.AutoSize = true;
            this.lblOprFont.Location = new System.Drawing.Point(140, 135);
            this.lblOprFont.Name = "lblOprFont";
            this.lblOprFont.Size = new System.Drawing.Size(95, 13);
            this.lblOprFont.TabIndex = 6;
            this.lblOprFont.Text = "Courier New, 10 pt";
            // 
            // btnOprFont
            // 
            this.btnOprFont.CaptionID = 16;
            this.btnOprFont.Location = new System.Drawing.Point(35, 127);
            this.btnOprFont.Name = "btnOprFont";
            this.btnOprFont.Size = new System.Drawing.Size(80, 24);
            this.btnOprFont.TabIndex = 5;
            this.btnOprFont.Text = "&Font...";
            this.btnOprFont.UseVisualStyleBackColor = true;
            this.btnOprFont.Click += new System.EventHandler(this.btnOprFont_Click);
            // 
            // optWinSizeMax
            // 
            this.optWinSizeMax.AutoSize = true;
            this.optWinSizeMax.CaptionID = 298;
            this.optWinSizeMax.Location = new System.Drawing.Point(176, 92);
            this.optWinSizeMax.Name = "optWinSizeMax";
            this.optWinSizeMax.Size = new System.Drawing.Size(74, 17);
            this.optWinSizeMax.TabIndex = 4;
            this.optWinSizeMax.TabStop = true;
            this.optWinSizeMax.Text = "&Maximized";
            this.optWinSizeMax.UseVisualStyleBackColor = true;
            this.optWinSizeMax.Click += new System.EventHandler(this.DataChanged);
            // 
            // optWinSizeNormal
            // 
            this.optWinSizeNormal.AutoSize = true;
            this.optWinSizeNormal.CaptionID = 297;
            this.optWinSizeNormal.Location = new System.Drawing.Point(112, 92);
            this.optWinSizeNormal.Name = "optWinSizeNormal";
            this.optWinSizeNormal.Size = new System.Drawing.Size(58, 17);
            this.optWinSizeNormal.TabIndex = 3;
            this.optWinSizeNormal.TabStop = true;
            this.optWinSizeNormal.Text = "&Normal";
            this.optWinSizeNormal.UseVisualStyleBackColor = true;
            this.optWinSizeNormal.Click += new System.EventHandler(this.DataChanged);
            // 
            // lblWindowSize
            // 
            this.lblWindowSize.AutoSize = true;
            this.lblWindowSize.CaptionID = 296;
            this.lblWindowSize.Location = new System.Drawing.Point(32, 93);
            this.lblWindowSize.Name = "lblWindowSize";
            this.lblWindowSize.Size = new System.Drawing.Size(72, 13);
            this.lblWindowSize.TabIndex = 2;
            this.lblWindowSize.Text = "Window &Size:";
            // 
            // txtWindowTitle
            // 
            this.txtWindowTitle.Location = new System.Drawing.Point(110, 49);
            this.txtWindowTitle.Name = "txtWindowTitle";
            this.txtWindowTitle.Size = new System.Drawing.Size(190, 20);
            this.txtWindowTitle.TabIndex = 1;
            this.txtWindowTitle.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblWindowTitle
            // 
            this.lblWindowTitle.AutoSize = true;
            this.lblWindowTitle.CaptionID = 295;
            this.lblWindowTitle.Location = new System.Drawing.Point(32, 52);
            this.lblWindowTitle.Name = "lblWindowTitle";
            this.lblWindowTitle.Size = new System.Drawing.Size(72, 13);
            this.lblWindowTitle.TabIndex = 0;
            this.lblWindowTitle.Text = "&Window Title:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gboxOprWinControls);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxOprWinControls
            // 
            this.gboxOprWinControls.CaptionID = 2138;
            this.gboxOprWinControls.Controls.Add(this.gboxProgSelects);
            this.gboxOprWinControls.Controls.Add(this.gboxOprWinButtons);
            this.gboxOprWinControls.Location = new System.Drawing.Point(8, 4);
            this.gboxOprWinControls.Name = "gboxOprWinControls";
            this.gboxOprWinControls.Size = new System.Drawing.Size(328, 324);
            this.gboxOprWinControls.TabIndex = 0;
            this.gboxOprWinControls.TabStop = false;
            this.gboxOprWinControls.Text = "Operator Window Controls";
            // 
            // gboxProgSelects
            // 
            this.gboxProgSelects.CaptionID = 306;
            this.gboxProgSelects.Controls.Add(this.dgOperatorPrograms);
            this.gboxProgSelects.Location = new System.Drawing.Point(28, 120);
            this.gboxProgSelects.Name = "gboxProgSelects";
            this.gboxProgSelects.Size = new System.Drawing.Size(276, 196);
            this.gboxProgSelects.TabIndex = 1;
            this.gboxProgSelects.TabStop = false;
            this.gboxProgSelects.Text = "Program Selections";
            // 
            // dgOperatorPrograms
            // 
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgOperatorPrograms.DisplayLayout.Appearance = appearance64;
            this.dgOperatorPrograms.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgOperatorPrograms.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance102.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance102.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance102.BorderColor = System.Drawing.SystemColors.Window;
            this.dgOperatorPrograms.DisplayLayout.GroupByBox.Appearance = appearance102;
            appearance65.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgOperatorPrograms.DisplayLayout.GroupByBox.BandLabelAppearance = appearance65;
            this.dgOperatorPrograms.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgOperatorPrograms.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance107.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance107.BackColor2 = System.Drawing.SystemColors.Control;
            appearance107.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance107.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgOperatorPrograms.DisplayLayout.GroupByBox.PromptAppearance = appearance107;
            appearance110.BackColor = System.Drawing.SystemColors.Window;
            appearance110.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgOperatorPrograms.DisplayLayout.Override.ActiveCellAppearance = appearance110;
            appearance114.BackColor = System.Drawing.SystemColors.Highlight;
            appearance114.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgOperatorPrograms.DisplayLayout.Override.ActiveRowAppearance = appearance114;
            this.dgOperatorPrograms.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgOperatorPrograms.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance113.BackColor = System.Drawing.SystemColors.Window;
            this.dgOperatorPrograms.DisplayLayout.Override.CardAreaAppearance = appearance113;
            appearance115.BorderColor = System.Drawing.Color.Silver;
            appearance115.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgOperatorPrograms.DisplayLayout.Override.CellAppearance = appearance115;
            this.dgOperatorPrograms.DisplayLayout.Override.CellPadding = 0;
            appearance108.BackColor = System.Drawing.SystemColors.Control;
            appearance108.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance108.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance108.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance108.BorderColor = System.Drawing.SystemColors.Window;
            this.dgOperatorPrograms.DisplayLayout.Override.GroupByRowAppearance = appearance108;
            appearance116.TextHAlignAsString = "Left";
            this.dgOperatorPrograms.DisplayLayout.Override.HeaderAppearance = appearance116;
            this.dgOperatorPrograms.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance109.BackColor = System.Drawing.SystemColors.Window;
            appearance109.BorderColor = System.Drawing.Color.Silver;
            this.dgOperatorPrograms.DisplayLayout.Override.RowAppearance = appearance109;
            appearance111.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgOperatorPrograms.DisplayLayout.Override.TemplateAddRowAppearance = appearance111;
            this.dgOperatorPrograms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgOperatorPrograms.Location = new System.Drawing.Point(20, 20);
            this.dgOperatorPrograms.Name = "dgOperatorPrograms";
            this.dgOperatorPrograms.Size = new System.Drawing.Size(232, 164);
            this.dgOperatorPrograms.TabIndex = 0;
            this.dgOperatorPrograms.Text = "ultraGrid2";
            this.dgOperatorPrograms.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgOperatorPrograms_CellChange);
            // 
            // gboxOprWinButtons
            // 
            this.gboxOprWinButtons.CaptionID = 299;
            this.gboxOprWinButtons.Controls.Add(this.chkSimulator);
            this.gboxOprWinButtons.Controls.Add(this.chkSystemHistory);
            this.gboxOprWinButtons.Controls.Add(this.chkIOMonitor);
            this.gboxOprWinButtons.Controls.Add(this.chkRobotManager);
            this.gboxOprWinButtons.Controls.Add(this.chkPauseContinue);
            this.gboxOprWinButtons.Location = new System.Drawing.Point(28, 20);
            this.gboxOprWinButtons.Name = "gboxOprWinButtons";
            this.gboxOprWinButtons.Size = new System.Drawing.Size(276, 92);
            this.gboxOprWinButtons.TabIndex = 0;
            this.gboxOprWinButtons.TabStop = false;
            this.gboxOprWinButtons.Text = "Buttons";
            // 
            // chkSimulator
            // 
            this.chkSimulator.AutoSize = true;
            this.chkSimulator.CaptionID = 3357;
            this.chkSimulator.IgnoreChange = false;
            this.chkSimulator.Location = new System.Drawing.Point(24, 68);
            this.chkSimulator.Name = "chkSimulator";
            this.chkSimulator.Size = new System.Drawing.Size(69, 17);
            this.chkSimulator.TabIndex = 2;
            this.chkSimulator.Text = "Si&mulator";
            this.chkSimulator.UseVisualStyleBackColor = true;
            this.chkSimulator.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkSystemHistory
            // 
            this.chkSystemHistory.CaptionID = 3055;
            this.chkSystemHistory.IgnoreChange = false;
            this.chkSystemHistory.Location = new System.Drawing.Point(168, 36);
            this.chkSystemHistory.Name = "chkSystemHistory";
            this.chkSystemHistory.Size = new System.Drawing.Size(104, 32);
            this.chkSystemHistory.TabIndex = 4;
            this.chkSystemHistory.Text = "&System History";
            this.chkSystemHistory.UseVisualStyleBackColor = true;
            this.chkSystemHistory.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkIOMonitor
            // 
            this.chkIOMonitor.AutoSize = true;
            this.chkIOMonitor.CaptionID = 322;
            this.chkIOMonitor.IgnoreChange = false;
            this.chkIOMonitor.Location = new System.Drawing.Point(168, 20);
            this.chkIOMonitor.Name = "chkIOMonitor";
            this.chkIOMonitor.Size = new System.Drawing.Size(80, 17);
            this.chkIOMonitor.TabIndex = 3;
            this.chkIOMonitor.Text = "&I/O Monitor";
            this.chkIOMonitor.UseVisualStyleBackColor = true;
            this.chkIOMonitor.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkRobotManager
            // 
            this.chkRobotManager.AutoSize = true;
            this.chkRobotManager.CaptionID = 300;
            this.chkRobotManager.IgnoreChange = false;
            this.chkRobotManager.Location = new System.Drawing.Point(24, 44);
            this.chkRobotManager.Name = "chkRobotManager";
            this.chkRobotManager.Size = new System.Drawing.Size(100, 17);
            this.chkRobotManager.TabIndex = 1;
            this.chkRobotManager.Text = "&Robot Manager";
            this.chkRobotManager.UseVisualStyleBackColor = true;
            this.chkRobotManager.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkPauseContinue
            // 
            this.chkPauseContinue.AutoSize = true;
            this.chkPauseContinue.CaptionID = 301;
            this.chkPauseContinue.IgnoreChange = false;
            this.chkPauseContinue.Location = new System.Drawing.Point(24, 20);
            this.chkPauseContinue.Name = "chkPauseContinue";
            this.chkPauseContinue.Size = new System.Drawing.Size(122, 17);
            this.chkPauseContinue.TabIndex = 0;
            this.chkPauseContinue.Text = "&Pause and Continue";
            this.chkPauseContinue.UseVisualStyleBackColor = true;
            this.chkPauseContinue.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gboxRobotMgr);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxRobotMgr
            // 
            this.gboxRobotMgr.CaptionID = 285;
            this.gboxRobotMgr.Controls.Add(this.lblRobotMgrPages);
            this.gboxRobotMgr.Controls.Add(this.treeRobotMgr);
            this.gboxRobotMgr.Location = new System.Drawing.Point(8, 4);
            this.gboxRobotMgr.Name = "gboxRobotMgr";
            this.gboxRobotMgr.Size = new System.Drawing.Size(328, 324);
            this.gboxRobotMgr.TabIndex = 0;
            this.gboxRobotMgr.TabStop = false;
            this.gboxRobotMgr.Text = "Robot Manager";
            // 
            // lblRobotMgrPages
            // 
            this.lblRobotMgrPages.AutoSize = true;
            this.lblRobotMgrPages.CaptionID = 2954;
            this.lblRobotMgrPages.Location = new System.Drawing.Point(32, 44);
            this.lblRobotMgrPages.Name = "lblRobotMgrPages";
            this.lblRobotMgrPages.Size = new System.Drawing.Size(231, 13);
            this.lblRobotMgrPages.TabIndex = 0;
            this.lblRobotMgrPages.Text = "&Select pages and options allowed for operators:";
            // 
            // treeRobotMgr
            // 
            this.treeRobotMgr.CheckBoxes = true;
            this.treeRobotMgr.Location = new System.Drawing.Point(32, 60);
            this.treeRobotMgr.Name = "treeRobotMgr";
            this.treeRobotMgr.Size = new System.Drawing.Size(256, 228);
            this.treeRobotMgr.TabIndex = 1;
            this.treeRobotMgr.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeRobotMgr_AfterCheck);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gboxIOMonitor);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxIOMonitor
            // 
            this.gboxIOMonitor.CaptionID = 329;
            this.gboxIOMonitor.Controls.Add(this.chkAllowChangeOutputs);
            this.gboxIOMonitor.Controls.Add(this.chkListIOMonitorTabs);
            this.gboxIOMonitor.Controls.Add(this.lblSelectIOPages);
            this.gboxIOMonitor.Location = new System.Drawing.Point(8, 4);
            this.gboxIOMonitor.Name = "gboxIOMonitor";
            this.gboxIOMonitor.Size = new System.Drawing.Size(328, 324);
            this.gboxIOMonitor.TabIndex = 0;
            this.gboxIOMonitor.TabStop = false;
            this.gboxIOMonitor.Text = "I/O Monitor";
            // 
            // chkAllowChangeOutputs
            // 
            this.chkAllowChangeOutputs.AutoSize = true;
            this.chkAllowChangeOutputs.CaptionID = 3049;
            this.chkAllowChangeOutputs.IgnoreChange = false;
            this.chkAllowChangeOutputs.Location = new System.Drawing.Point(72, 164);
            this.chkAllowChangeOutputs.Name = "chkAllowChangeOutputs";
            this.chkAllowChangeOutputs.Size = new System.Drawing.Size(154, 17);
            this.chkAllowChangeOutputs.TabIndex = 2;
            this.chkAllowChangeOutputs.Text = "&Allow output status change";
            this.chkAllowChangeOutputs.UseVisualStyleBackColor = true;
            this.chkAllowChangeOutputs.CheckedChanged += new System.EventHandler(this.DataChanged);
            // 
            // chkListIOMonitorTabs
            // 
            this.chkListIOMonitorTabs.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.chkListIOMonitorTabs.FormattingEnabled = true;
            this.chkListIOMonitorTabs.Location = new System.Drawing.Point(72, 84);
            this.chkListIOMonitorTabs.Name = "chkListIOMonitorTabs";
            this.chkListIOMonitorTabs.Size = new System.Drawing.Size(191, 64);
            this.chkListIOMonitorTabs.TabIndex = 1;
            this.chkListIOMonitorTabs.Click += new System.EventHandler(this.DataChanged);
            // 
            // lblSelectIOPages
            // 
            this.lblSelectIOPages.AutoSize = true;
            this.lblSelectIOPages.CaptionID = 286;
            this.lblSelectIOPages.Location = new System.Drawing.Point(72, 68);
            this.lblSelectIOPages.Name = "lblSelectIOPages";
            this.lblSelectIOPages.Size = new System.Drawing.Size(132, 13);
            this.lblSelectIOPages.TabIndex = 0;
            this.lblSelectIOPages.Text = "&Select views for operators:";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.gboxVision);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxVision
            // 
            this.gboxVision.Controls.Add(this.lblNetworkCameras);
            this.gboxVision.Controls.Add(this.dgNetworkCameras);
            this.gboxVision.Location = new System.Drawing.Point(8, 4);
            this.gboxVision.Name = "gboxVision";
            this.gboxVision.Size = new System.Drawing.Size(328, 324);
            this.gboxVision.TabIndex = 0;
            this.gboxVision.TabStop = false;
            // 
            // lblNetworkCameras
            // 
            this.lblNetworkCameras.AutoSize = true;
            this.lblNetworkCameras.CaptionID = 3173;
            this.lblNetworkCameras.Location = new System.Drawing.Point(24, 64);
            this.lblNetworkCameras.Name = "lblNetworkCameras";
            this.lblNetworkCameras.Size = new System.Drawing.Size(162, 13);
            this.lblNetworkCameras.TabIndex = 13;
            this.lblNetworkCameras.Text = "Smart Cameras Project Numbers:";
            // 
            // dgNetworkCameras
            // 
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.dgNetworkCameras.DisplayLayout.Appearance = appearance10;
            this.dgNetworkCameras.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgNetworkCameras.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance87.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance87.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance87.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance87.BorderColor = System.Drawing.SystemColors.Window;
            this.dgNetworkCameras.DisplayLayout.GroupByBox.Appearance = appearance87;
            appearance75.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgNetworkCameras.DisplayLayout.GroupByBox.BandLabelAppearance = appearance75;
            this.dgNetworkCameras.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.dgNetworkCameras.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
            appearance72.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance72.BackColor2 = System.Drawing.SystemColors.Control;
            appearance72.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance72.ForeColor = System.Drawing.SystemColors.GrayText;
            this.dgNetworkCameras.DisplayLayout.GroupByBox.PromptAppearance = appearance72;
            appearance98.BackColor = System.Drawing.SystemColors.Window;
            appearance98.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgNetworkCameras.DisplayLayout.Override.ActiveCellAppearance = appearance98;
            appearance99.BackColor = System.Drawing.SystemColors.Highlight;
            appearance99.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgNetworkCameras.DisplayLayout.Override.ActiveRowAppearance = appearance99;
            this.dgNetworkCameras.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.dgNetworkCameras.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance96.BackColor = System.Drawing.SystemColors.Window;
            this.dgNetworkCameras.DisplayLayout.Override.CardAreaAppearance = appearance96;
            appearance97.BorderColor = System.Drawing.Color.Silver;
            appearance97.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.dgNetworkCameras.DisplayLayout.Override.CellAppearance = appearance97;
            this.dgNetworkCameras.DisplayLayout.Override.CellPadding = 0;
            appearance83.BackColor = System.Drawing.SystemColors.Control;
            appearance83.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance83.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance83.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance83.BorderColor = System.Drawing.SystemColors.Window;
            this.dgNetworkCameras.DisplayLayout.Override.GroupByRowAppearance = appearance83;
            appearance104.TextHAlignAsString = "Left";
            this.dgNetworkCameras.DisplayLayout.Override.HeaderAppearance = appearance104;
            this.dgNetworkCameras.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance57.BackColor = System.Drawing.SystemColors.Window;
            appearance57.BorderColor = System.Drawing.Color.Silver;
            this.dgNetworkCameras.DisplayLayout.Override.RowAppearance = appearance57;
            appearance56.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgNetworkCameras.DisplayLayout.Override.TemplateAddRowAppearance = appearance56;
            this.dgNetworkCameras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgNetworkCameras.Location = new System.Drawing.Point(24, 80);
            this.dgNetworkCameras.Name = "dgNetworkCameras";
            this.dgNetworkCameras.Size = new System.Drawing.Size(280, 180);
            this.dgNetworkCameras.TabIndex = 12;
            this.dgNetworkCameras.Text = "ultraGrid2";
            this.dgNetworkCameras.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgNetworkCameras_CellChange);
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.gboxGUIBuilder);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(344, 332);
            // 
            // gboxGUIBuilder
            // 
            this.gboxGUIBuilder.CaptionID = 3277;
            this.gboxGUIBuilder.Controls.Add(this.btnBrowseForHelpFile);
            this.gboxGUIBuilder.Controls.Add(this.txtHelpFile);
            this.gboxGUIBuilder.Controls.Add(this.lblHelpFile);
            this.gboxGUIBuilder.Controls.Add(this.cmbForms);
            this.gboxGUIBuilder.Controls.Add(this.lblStartupForm);
            this.gboxGUIBuilder.Location = new System.Drawing.Point(8, 4);
            this.gboxGUIBuilder.Name = "gboxGUIBuilder";
            this.gboxGUIBuilder.Size = new System.Drawing.Size(328, 324);
            this.gboxGUIBuilder.TabIndex = 1;
            this.gboxGUIBuilder.TabStop = false;
            this.gboxGUIBuilder.Text = "GUI Builder";
            // 
            // btnBrowseForHelpFile
            // 
            this.btnBrowseForHelpFile.Location = new System.Drawing.Point(284, 110);
            this.btnBrowseForHelpFile.Name = "btnBrowseForHelpFile";
            this.btnBrowseForHelpFile.Size = new System.Drawing.Size(31, 24);
            this.btnBrowseForHelpFile.TabIndex = 4;
            this.btnBrowseForHelpFile.Text = "...";
            this.btnBrowseForHelpFile.UseVisualStyleBackColor = true;
            this.btnBrowseForHelpFile.Click += new System.EventHandler(this.btnBrowseForHelpFile_Click);
            // 
            // txtHelpFile
            // 
            this.txtHelpFile.Location = new System.Drawing.Point(91, 113);
            this.txtHelpFile.Name = "txtHelpFile";
            this.txtHelpFile.Size = new System.Drawing.Size(181, 20);
            this.txtHelpFile.TabIndex = 3;
            this.txtHelpFile.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblHelpFile
            // 
            this.lblHelpFile.AutoSize = true;
            this.lblHelpFile.CaptionID = 3279;
            this.lblHelpFile.Location = new System.Drawing.Point(15, 116);
            this.lblHelpFile.Name = "lblHelpFile";
            this.lblHelpFile.Size = new System.Drawing.Size(51, 13);
            this.lblHelpFile.TabIndex = 2;
            this.lblHelpFile.Text = "Help File:";
            // 
            // cmbForms
            // 
            this.cmbForms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbForms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbForms.FormattingEnabled = true;
            this.cmbForms.IgnoreSelectionChange = false;
            this.cmbForms.Location = new System.Drawing.Point(91, 55);
            this.cmbForms.Name = "cmbForms";
            this.cmbForms.Size = new System.Drawing.Size(181, 21);
            this.cmbForms.TabIndex = 1;
            this.cmbForms.SelectedIndexChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblStartupForm
            // 
            this.lblStartupForm.AutoSize = true;
            this.lblStartupForm.CaptionID = 3278;
            this.lblStartupForm.Location = new System.Drawing.Point(15, 58);
            this.lblStartupForm.Name = "lblStartupForm";
            this.lblStartupForm.Size = new System.Drawing.Size(70, 13);
            this.lblStartupForm.TabIndex = 0;
            this.lblStartupForm.Text = "Startup Form:";
            // 
            // tabProps
            // 
            this.tabProps.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabProps.Controls.Add(this.ultraTabPageControl1);
            this.tabProps.Controls.Add(this.ultraTabPageControl2);
            this.tabProps.Controls.Add(this.ultraTabPageControl3);
            this.tabProps.Controls.Add(this.ultraTabPageControl4);
            this.tabProps.Controls.Add(this.ultraTabPageControl5);
            this.tabProps.Controls.Add(this.ultraTabPageControl6);
            this.tabProps.Controls.Add(this.ultraTabPageControl7);
            this.tabProps.Controls.Add(this.ultraTabPageControl8);
            this.tabProps.Controls.Add(this.ultraTabPageControl9);
            this.tabProps.Location = new System.Drawing.Point(172, 0);
            this.tabProps.Name = "tabProps";
            this.tabProps.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabProps.Size = new System.Drawing.Size(344, 332);
            this.tabProps.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            this.tabProps.TabIndex = 1;
            ultraTab1.Key = "ProjectGeneral";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "General";
            ultraTab2.Key = "ControllerFiles";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "Files In Controller";
            ultraTab3.Key = "Compiler";
            ultraTab3.TabPage = this.ultraTabPageControl8;
            ultraTab3.Text = "Compiler";
            ultraTab4.Key = "OprWinGeneral";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "General";
            ultraTab5.Key = "OprWinControls";
            ultraTab5.TabPage = this.ultraTabPageControl3;
            ultraTab5.Text = "Controls";
            ultraTab6.Key = "OprRobotMgr";
            ultraTab6.TabPage = this.ultraTabPageControl4;
            ultraTab6.Text = "Robot Manager";
            ultraTab7.Key = "OprIOMonitor";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "I/O Monitor";
            ultraTab8.Key = "Vision";
            ultraTab8.TabPage = this.ultraTabPageControl7;
            ultraTab8.Text = "Vision";
            ultraTab9.Key = "GUIBuilder";
            ultraTab9.TabPage = this.ultraTabPageControl9;
            ultraTab9.Text = "GUI Builder";
            this.tabProps.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
            this.tabProps.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.tabProps_ActiveTabChanging);
            this.tabProps.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tabProps_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(344, 332);
            // 
            // treeProps
            // 
            this.treeProps.Location = new System.Drawing.Point(4, 8);
            this.treeProps.Name = "treeProps";
            this.treeProps.Size = new System.Drawing.Size(168, 320);
            this.treeProps.TabIndex = 0;
            this.treeProps.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeProps_AfterSelect);
            this.treeProps.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeProps_BeforeSelect);
            // 
            // btnClose
            // 
            this.btnClose.CaptionID = 14;
            this.btnClose.Location = new System.Drawing.Point(516, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.CaptionID = 106;
            this.btnApply.Location = new System.Drawing.Point(516, 56);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 24);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.CaptionID = 497;
            this.btnRestore.Location = new System.Drawing.Point(516, 92);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(80, 24);
            this.btnRestore.TabIndex = 4;
            this.btnRestore.Text = "&Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // frmProjectProps
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(603, 333);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.treeProps);
            this.Controls.Add(this.tabProps);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjectProps";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Project Properties";
            this.Load += new System.EventHandler(this.frmProjectProps_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectProps_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.frmProjectProps_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmProjectProps_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectProps_HelpRequested);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gboxProjectGeneral.ResumeLayout(false);
            this.gboxProjectGeneral.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.gboxControllerFiles.ResumeLayout(false);
            this.ultraTabPageControl8.ResumeLayout(false);
            this.gboxCompiler.ResumeLayout(false);
            this.gboxCompiler.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.gboxOprWinGeneralPrefs.ResumeLayout(false);
            this.gboxOprWinGeneralPrefs.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.gboxOprWinControls.ResumeLayout(false);
            this.gboxProgSelects.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOperatorPrograms)).EndInit();
            this.gboxOprWinButtons.ResumeLayout(false);
            this.gboxOprWinButtons.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.gboxRobotMgr.ResumeLayout(false);
            this.gboxRobotMgr.PerformLayout();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.gboxIOMonitor.ResumeLayout(false);
            this.gboxIOMonitor.PerformLayout();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.gboxVision.ResumeLayout(false);
            this.gboxVision.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgNetworkCameras)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.gboxGUIBuilder.ResumeLayout(false);
            this.gboxGUIBuilder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabProps)).EndInit();
            this.tabProps.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private beldaNor.ecLabel lblNameLabel;
        public beldaNor.ecLabel lblName;
        public beldaNor.ecLabel lblCreated;
        private beldaNor.ecLabel lblCreatedLabel;
        public beldaNor.ecLabel lblLastMod;
        private beldaNor.ecLabel lblLastModLabel;
        private beldaNor.ecLabel lblVersion;
        public beldaNor.landaRen txtVersion;
        public beldaNor.landaRen txtDescription;
        private beldaNor.ecLabel lblDescription;
        public beldaNor.landaRen txtNotes;
        private beldaNor.ecLabel lblNotes;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabProps;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private beldaNor.ecGroupBox gboxProjectGeneral;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.TreeView treeProps;
        private beldaNor.ecGroupBox gboxOprWinGeneralPrefs;
        private beldaNor.ecLabel lblOprFont;
        private beldaNor.ecButton btnOprFont;
        private beldaNor.ecRadioButton optWinSizeMax;
        private beldaNor.ecRadioButton optWinSizeNormal;
        private beldaNor.ecLabel lblWindowSize;
        private beldaNor.landaRen txtWindowTitle;
        private beldaNor.ecLabel lblWindowTitle;
        private beldaNor.ecButton btnClose;
        private beldaNor.ecGroupBox gboxOprWinControls;
        private beldaNor.ecGroupBox gboxProgSelects;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgOperatorPrograms;
        private beldaNor.ecGroupBox gboxOprWinButtons;
        private beldaNor.ecCheckBox chkRobotManager;
        private beldaNor.ecCheckBox chkPauseContinue;
        private beldaNor.ecButton btnApply;
        private System.Windows.Forms.FontDialog fontDlg;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private beldaNor.ecGroupBox gboxRobotMgr;
        private beldaNor.ecButton btnRestore;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private beldaNor.ecGroupBox gboxControllerFiles;
        private System.Windows.Forms.CheckedListBox chkListControllerFiles;
        private beldaNor.ecLabel lblSourceFiles;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private beldaNor.ecGroupBox gboxIOMonitor;
        private System.Windows.Forms.CheckedListBox chkListIOMonitorTabs;
        private beldaNor.ecCheckBox chkIOMonitor;
        private System.Windows.Forms.TreeView treeRobotMgr;
        private beldaNor.ecLabel lblSelectIOPages;
        private beldaNor.ecLabel lblRobotMgrPages;
        private beldaNor.ecCheckBox chkAllowChangeOutputs;
        private beldaNor.ecCheckBox chkSystemHistory;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private beldaNor.ecGroupBox gboxVision;
        private beldaNor.ecLabel lblNetworkCameras;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgNetworkCameras;
        private beldaNor.ecCheckBox chkOprVisionDisplay;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private beldaNor.ecGroupBox gboxCompiler;
        private beldaNor.ecLabel lblCompilerVersion;
        private beldaNor.ecComboBox cmbCompilerVersion;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private beldaNor.ecGroupBox gboxGUIBuilder;
        private beldaNor.ecComboBox cmbForms;
        private beldaNor.ecLabel lblStartupForm;
        private beldaNor.ecLabel lblHelpFile;
        private beldaNor.ecButton btnBrowseForHelpFile;
        private beldaNor.landaRen txtHelpFile;
        private beldaNor.ecCheckBox chkSimulator;
    }
}
