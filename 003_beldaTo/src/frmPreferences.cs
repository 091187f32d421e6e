/*
 * Shows and edits the application's preference groups, one group per page, with a tree on the left
 * that picks the page. On Load, every page is filled from AppMain.Preferences and m_loading stays
 * true, so control events raised while filling do not mark the form as changed. After that, any
 * edit goes through DataChanged, which sets m_dataChanged and enables Apply and Restore. Apply,
 * Restore and Defaults act only on the page currently shown, chosen by the tab's Index. While
 * m_dataChanged is set, IsApplyRestoreNeeded warns and cancels any page change, tree selection or
 * close.
 */
namespace beldaTo {
    using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTabControl;
    using beldaNor;
	
	/// <summary>
	/// Dialog form. Each page is a tab whose position in tabPreferences.Tabs fixes its Index: 0
	/// StartMode, 1 AutoStart, 2 WinLogin, 3 Workspace, 4 Editor, 5 RobotMgrGeneral, 6
	/// RobotMgrJogging, 7 RunWindow, 8 CommandWindow, 9 GUIBuilder, 10 Language. Every switch on
	/// SelectedTab.Index below depends on that order.
	/// </summary>
	internal class frmPreferences : Form
	{
        /// <summary>
        /// Navigation tree whose node names match the tab keys, so a selected node's Name can look
        /// up its page directly.
        /// </summary>
        private TreeView treePreferences;
        /// <summary>
        /// Holds the preference pages. Pages are only changed through the tree, and the change is
        /// vetoed while there are unapplied edits.
        /// </summary>
        private UltraTabControl tabPreferences;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraTabPageControl ultraTabPageControl11;
        private ecCheckBox chkStopCompile;
        private ecButton btnClose;
        private ecButton btnApply;
        private ecButton btnDefaults;
        private ecGroupBox gboxSessionStart;
        private ecRadioButton optOpenLastAll;
        private ecRadioButton optOpenLastPrograms;
        private ecCheckBox chkTipOfDay;
        private ecRadioButton optNoOpenLast;
        private landaRen txtTabStops;
        private ecLabel lblTabStops;
        private ecCheckBox chkSyntaxHelp;
        private ecCheckBox chkFunctionSeparators;
        private ecCheckBox chkMarginIndicators;
        private ecCheckBox chkAutoEndConstruct;
        private ecCheckBox chkAutoIndent;
        private ecButton btnEditFont;
        private ecLabel lblEditFont;
		private ecGroupBox gboxRobotMgrDisplay;
		private ecRadioButton optDialog;
		private ecRadioButton optMDIWindow;
		private ecButton btnJogRight;
		private ecButton btnJogUp;
		private ecGroupBox gboxJogBtnOrient;
		private ecButton btnJogDown;
		private ecButton btnJogLeft;
		private ecLabel lblTopButton;
		private ecGroupBox gboxJogOptions;
		private ecCheckBox chkEnableMotionCmds;
		private ecCheckBox chkConfirmTeach;
		private ecComboBox cmbTopButton;
        private ecLabel lblRunFont;
        private ecButton btnRunFont;
        private ecCheckBox chkRunConfirmStart;
        private ecLabel lblCommandWindowFont;
        private ecButton btnCommandWindowFont;
        private ecCheckBox chkCommandWindowPreserveContents;
        private ecRadioButton optLangEnglish;
        private ecRadioButton optLangFrench;
        private ecRadioButton optLangGerman;
        private ecRadioButton optLangJapanese;
        private ecGroupBox gboxStartMode;
        private ecGroupBox gboxWorkspacePrefs;
        private ecGroupBox gboxEditorPrefs;
        private ecGroupBox gboxRbtMgrGeneralPrefs;
        private ecGroupBox gboxRbtMgrJogPrefs;
        private ecGroupBox gboxRunWinPrefs;
        private ecGroupBox gboxCmdWinPrefs;
        private ecGroupBox gboxLangPrefs;
        private FontDialog fontDlg;
        private ecButton btnRestore;
        private ecCheckBox chkAutoSave;
        private ecCheckBox chkRunClearOnStart;
        private ecCheckBox chkAllowMultipleStarts;
        private ecGroupBox gboxAutoStart;
        private ecGroupBox gboxWindowsLogin;
        private landaRen txtDomain;
        private ecLabel lblDomain;
        private landaRen txtPassword;
        private ecLabel lblPassword;
        private landaRen txtUserName;
        private ecLabel lblUserName;
        private ecCheckBox chkWinAutoLogin;
        private ecButton btnModePassword;
        private ecRadioButton optProgram;
        private ecRadioButton optAuto;
        private landaRen txtCommandLine;
        private ecLabel lblCommandLine;
        private ecCheckBox chkAutoStart;
        private ecCheckBox chkPromptNewPointInfo;
        private ecGroupBox gboxGUIBuilder;
        private ecLabel lblLayoutMode;
        private ecRadioButton optSnapLines;
        private ecRadioButton optSnapToGrid;
        private ecLabel lblGridWidthPixels;
        private landaRen txtGridWidth;
        private ecLabel lblGridWidth;
        private ecLabel lblGridHeightPixels;
        private landaRen txtGridHeight;
        private ecLabel lblGridHeight;
        private ecRadioButton optLangChineseSimp;
        private ecRadioButton optLangChineseTrad;
        /// <summary>
        /// Designer container; Dispose releases it when it has been created.
        /// </summary>
        private Container components = null;
		/// <summary>
		/// Application core that supplies the preference stores and the windows to refresh. Load
		/// reads it right away, so it must be assigned before the form is shown.
		/// </summary>
		public ecCore AppMain;
        /// <summary>
        /// Working copy of the command window font. The Font button and Defaults edit this copy;
        /// SaveCmdWindowPrefs copies it into the stored preference.
        /// </summary>
        private CMyFont m_cmdWindowFont;
        /// <summary>
        /// True once any control changed after loading and before a successful Apply or a Restore.
        /// It gates leaving the page or closing the form.
        /// </summary>
        private bool m_dataChanged;
        /// <summary>
        /// Working copy of the editor font, created in Load before LoadEditPrefs copies the stored
        /// font into it.
        /// </summary>
        private CMyFont m_editFont;
        /// <summary>
        /// Set for the whole of Load. DataChanged ignores events while it is true, and the layout
        /// shifts for languages run only while it is true.
        /// </summary>
        private bool m_loading;
        /// <summary>
        /// Working copy of the run window font, committed by SaveRunWindowPrefs.
        /// </summary>
        private CMyFont m_runWindowFont;
        /// <summary>
        /// Start-mode password chosen through the password dialog. It is kept here and written to
        /// Startup.Password only when the startup pages are applied.
        /// </summary>
        private string m_startModePassword;

        /// <summary>
        /// Builds the controls only. Preference values are loaded in frmPreferences_Load, not here.
        /// </summary>
        public frmPreferences()
		{
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization.
			if (disposing)
			{
                if (components != null) { components.Dispose(); }
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Designer-generated layout. Most check boxes and radio buttons send Click, and most text
		/// boxes send TextChanged, to DataChanged. The snap options, font buttons, jog buttons and
		/// combo box use their own handlers, which end by calling DataChanged. Page control numbers
		/// do not follow tab order: ultraTabPageControl3 is the GUI Builder page at Index 9.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = null;
            Infragistics.Win.UltraWinTabControl.UltraTab[] tabsFromControlConstructor = null;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPreferences));
            ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStartMode = new beldaNor.ecGroupBox();
            this.btnModePassword = new beldaNor.ecButton();
            this.optProgram = new beldaNor.ecRadioButton();
            this.optAuto = new beldaNor.ecRadioButton();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxAutoStart = new beldaNor.ecGroupBox();
            this.txtCommandLine = new beldaNor.landaRen();
            this.lblCommandLine = new beldaNor.ecLabel();
            this.chkAutoStart = new beldaNor.ecCheckBox();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxWindowsLogin = new beldaNor.ecGroupBox();
            this.txtDomain = new beldaNor.landaRen();
            this.lblDomain = new beldaNor.ecLabel();
            this.txtPassword = new beldaNor.landaRen();
            this.lblPassword = new beldaNor.ecLabel();
            this.txtUserName = new beldaNor.landaRen();
            this.lblUserName = new beldaNor.ecLabel();
            this.chkWinAutoLogin = new beldaNor.ecCheckBox();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxWorkspacePrefs = new beldaNor.ecGroupBox();
            this.gboxSessionStart = new beldaNor.ecGroupBox();
            this.optOpenLastAll = new beldaNor.ecRadioButton();
            this.optOpenLastPrograms = new beldaNor.ecRadioButton();
            this.chkTipOfDay = new beldaNor.ecCheckBox();
            this.optNoOpenLast = new beldaNor.ecRadioButton();
            this.chkStopCompile = new beldaNor.ecCheckBox();
            this.chkAutoSave = new beldaNor.ecCheckBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxEditorPrefs = new beldaNor.ecGroupBox();
            this.lblEditFont = new beldaNor.ecLabel();
            this.btnEditFont = new beldaNor.ecButton();
            this.txtTabStops = new beldaNor.landaRen();
            this.lblTabStops = new beldaNor.ecLabel();
            this.chkSyntaxHelp = new beldaNor.ecCheckBox();
            this.chkFunctionSeparators = new beldaNor.ecCheckBox();
            this.chkMarginIndicators = new beldaNor.ecCheckBox();
            this.chkAutoEndConstruct = new beldaNor.ecCheckBox();
            this.chkAutoIndent = new beldaNor.ecCheckBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxRbtMgrGeneralPrefs = new beldaNor.ecGroupBox();
            this.gboxRobotMgrDisplay = new beldaNor.ecGroupBox();
            this.optDialog = new beldaNor.ecRadioButton();
            this.optMDIWindow = new beldaNor.ecRadioButton();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxRbtMgrJogPrefs = new beldaNor.ecGroupBox();
            this.gboxJogOptions = new beldaNor.ecGroupBox();
            this.chkPromptNewPointInfo = new beldaNor.ecCheckBox();
            this.chkEnableMotionCmds = new beldaNor.ecCheckBox();
            this.chkConfirmTeach = new beldaNor.ecCheckBox();
            this.gboxJogBtnOrient = new beldaNor.ecGroupBox();
            this.cmbTopButton = new beldaNor.ecComboBox();
            this.lblTopButton = new beldaNor.ecLabel();
            this.btnJogUp = new beldaNor.ecButton();
            this.btnJogDown = new beldaNor.ecButton();
            this.btnJogRight = new beldaNor.ecButton();
            this.btnJogLeft = new beldaNor.ecButton();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxRunWinPrefs = new beldaNor.ecGroupBox();
            this.chkAllowMultipleStarts = new beldaNor.ecCheckBox();
            this.chkRunClearOnStart = new beldaNor.ecCheckBox();
            this.lblRunFont = new beldaNor.ecLabel();
            this.btnRunFont = new beldaNor.ecButton();
            this.chkRunConfirmStart = new beldaNor.ecCheckBox();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxCmdWinPrefs = new beldaNor.ecGroupBox();
            this.lblCommandWindowFont = new beldaNor.ecLabel();
            this.btnCommandWindowFont = new beldaNor.ecButton();
            this.chkCommandWindowPreserveContents = new beldaNor.ecCheckBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxGUIBuilder = new beldaNor.ecGroupBox();
            this.lblGridHeightPixels = new beldaNor.ecLabel();
            this.txtGridHeight = new beldaNor.landaRen();
            this.lblGridHeight = new beldaNor.ecLabel();
            this.lblGridWidthPixels = new beldaNor.ecLabel();
            this.txtGridWidth = new beldaNor.landaRen();
            this.lblGridWidth = new beldaNor.ecLabel();
            this.optSnapToGrid = new beldaNor.ecRadioButton();
            this.optSnapLines = new beldaNor.ecRadioButton();
            this.lblLayoutMode = new beldaNor.ecLabel();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxLangPrefs = new beldaNor.ecGroupBox();
            this.optLangChineseSimp = new beldaNor.ecRadioButton();
            this.optLangChineseTrad = new beldaNor.ecRadioButton();
            this.optLangFrench = new beldaNor.ecRadioButton();
            this.optLangGerman = new beldaNor.ecRadioButton();
            this.optLangJapanese = new beldaNor.ecRadioButton();
            this.optLangEnglish = new beldaNor.ecRadioButton();
            this.treePreferences = new System.Windows.Forms.TreeView();
            this.tabPreferences = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.fontDlg = new System.Windows.Forms.FontDialog();
            this.btnRestore = new beldaNor.ecButton();
            this.btnDefaults = new beldaNor.ecButton();
            this.btnApply = new beldaNor.ecButton();
            this.btnClose = new beldaNor.ecButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.gboxStartMode.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.gboxAutoStart.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            this.gboxWindowsLogin.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.gboxWorkspacePrefs.SuspendLayout();
            this.gboxSessionStart.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.gboxEditorPrefs.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.gboxRbtMgrGeneralPrefs.SuspendLayout();
            this.gboxRobotMgrDisplay.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.gboxRbtMgrJogPrefs.SuspendLayout();
            this.gboxJogOptions.SuspendLayout();
            this.gboxJogBtnOrient.SuspendLayout();
            this.ultraTabPageControl9.SuspendLayout();
            this.gboxRunWinPrefs.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            this.gboxCmdWinPrefs.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.gboxGUIBuilder.SuspendLayout();
            this.ultraTabPageControl11.SuspendLayout();
            this.gboxLangPrefs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPreferences)).BeginInit();
            this.tabPreferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gboxStartMode);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxStartMode
            // 
            this.gboxStartMode.CaptionID = 981;
            this.gboxStartMode.Controls.Add(this.btnModePassword);
            this.gboxStartMode.Controls.Add(this.optProgram);
            this.gboxStartMode.Controls.Add(this.optAuto);
            this.gboxStartMode.Location = new System.Drawing.Point(4, 8);
            this.gboxStartMode.Name = "gboxStartMode";
            this.gboxStartMode.Size = new System.Drawing.Size(320, 300);
            this.gboxStartMode.TabIndex = 0;
            this.gboxStartMode.TabStop = false;
            this.gboxStartMode.Text = "Start Mode";
            // 
            // btnModePassword
            // 
            this.btnModePassword.CaptionID = 870;
            this.btnModePassword.Location = new System.Drawing.Point(132, 152);
            this.btnModePassword.Name = "btnModePassword";
            this.btnModePassword.Size = new System.Drawing.Size(80, 24);
            this.btnModePassword.TabIndex = 2;
            this.btnModePassword.Text = "Pass&word...";
            this.btnModePassword.UseVisualStyleBackColor = true;
            this.btnModePassword.Click += new System.EventHandler(this.btnModePassword_Click);
            // 
            // optProgram
            // 
            this.optProgram.AutoSize = true;
            this.optProgram.CaptionID = 799;
            this.optProgram.Location = new System.Drawing.Point(132, 120);
            this.optProgram.Name = "optProgram";
            this.optProgram.Size = new System.Drawing.Size(64, 17);
            this.optProgram.TabIndex = 1;
            this.optProgram.TabStop = true;
            this.optProgram.Text = "&Program";
            this.optProgram.UseVisualStyleBackColor = true;
            this.optProgram.Click += new System.EventHandler(this.DataChanged);
            // 
            // optAuto
            // 
            this.optAuto.AutoSize = true;
            this.optAuto.CaptionID = 798;
            this.optAuto.Location = new System.Drawing.Point(132, 88);
            this.optAuto.Name = "optAuto";
            this.optAuto.Size = new System.Drawing.Size(47, 17);
            this.optAuto.TabIndex = 0;
            this.optAuto.TabStop = true;
            this.optAuto.Text = "A&uto";
            this.optAuto.UseVisualStyleBackColor = true;
            this.optAuto.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.gboxAutoStart);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxAutoStart
            // 
            this.gboxAutoStart.CaptionID = 982;
            this.gboxAutoStart.Controls.Add(this.txtCommandLine);
            this.gboxAutoStart.Controls.Add(this.lblCommandLine);
            this.gboxAutoStart.Controls.Add(this.chkAutoStart);
            this.gboxAutoStart.Location = new System.Drawing.Point(4, 8);
            this.gboxAutoStart.Name = "gboxAutoStart";
            this.gboxAutoStart.Size = new System.Drawing.Size(320, 300);
            this.gboxAutoStart.TabIndex = 2;
            this.gboxAutoStart.TabStop = false;
            this.gboxAutoStart.Text = "Auto Start";
            // 
            // txtCommandLine
            // 
            this.txtCommandLine.Location = new System.Drawing.Point(52, 144);
            this.txtCommandLine.Name = "txtCommandLine";
            this.txtCommandLine.Size = new System.Drawing.Size(212, 20);
            this.txtCommandLine.TabIndex = 2;
            this.txtCommandLine.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblCommandLine
            // 
            this.lblCommandLine.AutoSize = true;
            this.lblCommandLine.CaptionID = 987;
            this.lblCommandLine.Location = new System.Drawing.Point(48, 124);
            this.lblCommandLine.Name = "lblCommandLine";
            this.lblCommandLine.Size = new System.Drawing.Size(119, 13);
            this.lblCommandLine.TabIndex = 1;
            this.lblCommandLine.Text = "&Command Line Options:";
            // 
            // chkAutoStart
            // 
            this.chkAutoStart.AutoSize = true;
            this.chkAutoStart.CaptionID = 986;
            this.chkAutoStart.IgnoreChange = false;
            this.chkAutoStart.Location = new System.Drawing.Point(52, 80);
            this.chkAutoStart.Name = "chkAutoStart";
            this.chkAutoStart.Size = new System.Drawing.Size(224, 17);
            this.chkAutoStart.TabIndex = 0;
            this.chkAutoStart.Text = "&Start MIVOLIX RC+ 5.0 after Windows start";
            this.chkAutoStart.UseVisualStyleBackColor = true;
            this.chkAutoStart.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.gboxWindowsLogin);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxWindowsLogin
            // 
            this.gboxWindowsLogin.CaptionID = 983;
            this.gboxWindowsLogin.Controls.Add(this.txtDomain);
            this.gboxWindowsLogin.Controls.Add(this.lblDomain);
            this.gboxWindowsLogin.Controls.Add(this.txtPassword);
            this.gboxWindowsLogin.Controls.Add(this.lblPassword);
            this.gboxWindowsLogin.Controls.Add(this.txtUserName);
            this.gboxWindowsLogin.Controls.Add(this.lblUserName);
            this.gboxWindowsLogin.Controls.Add(this.chkWinAutoLogin);
            this.gboxWindowsLogin.Location = new System.Drawing.Point(4, 8);
            this.gboxWindowsLogin.Name = "gboxWindowsLogin";
            this.gboxWindowsLogin.Size = new System.Drawing.Size(320, 300);
            this.gboxWindowsLogin.TabIndex = 0;
            this.gboxWindowsLogin.TabStop = false;
            this.gboxWindowsLogin.Text = "Windows Login";
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(108, 188);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(175, 20);
            this.txtDomain.TabIndex = 6;
            this.txtDomain.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblDomain
            // 
            this.lblDomain.AutoSize = true;
            this.lblDomain.CaptionID = 993;
            this.lblDomain.Location = new System.Drawing.Point(37, 189);
            this.lblDomain.Name = "lblDomain";
            this.lblDomain.Size = new System.Drawing.Size(46, 13);
            this.lblDomain.TabIndex = 5;
            this.lblDomain.Text = "D&omain:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(108, 156);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(175, 20);
            this.txtPassword.TabIndex = 4;
            this.txtPassword.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.CaptionID = 992;
            this.lblPassword.Location = new System.Drawing.Point(37, 157);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 13);
            this.lblPassword.TabIndex = 3;
            this.lblPassword.Text = "&Password:";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(108, 124);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(175, 20);
            this.txtUserName.TabIndex = 2;
            this.txtUserName.TextChanged += new System.EventHandler(this.DataChanged);
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.CaptionID = 991;
            this.lblUserName.Location = new System.Drawing.Point(37, 125);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(63, 13);
            this.lblUserName.TabIndex = 1;
            this.lblUserName.Text = "&User Name:";
            // 
            // chkWinAutoLogin
            // 
            this.chkWinAutoLogin.AutoSize = true;
            this.chkWinAutoLogin.CaptionID = 990;
            this.chkWinAutoLogin.IgnoreChange = false;
            this.chkWinAutoLogin.Location = new System.Drawing.Point(40, 76);
            this.chkWinAutoLogin.Name = "chkWinAutoLogin";
            this.chkWinAutoLogin.Size = new System.Drawing.Size(160, 17);
            this.chkWinAutoLogin.TabIndex = 0;
            this.chkWinAutoLogin.Text = "&Enable Windows Auto Login";
            this.chkWinAutoLogin.UseVisualStyleBackColor = true;
            this.chkWinAutoLogin.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gboxWorkspacePrefs);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxWorkspacePrefs
            // 
            this.gboxWorkspacePrefs.CaptionID = 563;
            this.gboxWorkspacePrefs.Controls.Add(this.gboxSessionStart);
            this.gboxWorkspacePrefs.Controls.Add(this.chkStopCompile);
            this.gboxWorkspacePrefs.Controls.Add(this.chkAutoSave);
            this.gboxWorkspacePrefs.Location = new System.Drawing.Point(4, 8);
            this.gboxWorkspacePrefs.Name = "gboxWorkspacePrefs";
            this.gboxWorkspacePrefs.Size = new System.Drawing.Size(320, 300);
            this.gboxWorkspacePrefs.TabIndex = 0;
            this.gboxWorkspacePrefs.TabStop = false;
            this.gboxWorkspacePrefs.Text = "Workspace Preferences";
            // 
            // gboxSessionStart
            // 
            this.gboxSessionStart.CaptionID = 105;
            this.gboxSessionStart.Controls.Add(this.optOpenLastAll);
            this.gboxSessionStart.Controls.Add(this.optOpenLastPrograms);
            this.gboxSessionStart.Controls.Add(this.chkTipOfDay);
            this.gboxSessionStart.Controls.Add(this.optNoOpenLast);
            this.gboxSessionStart.Location = new System.Drawing.Point(40, 108);
            this.gboxSessionStart.Name = "gboxSessionStart";
            this.gboxSessionStart.Size = new System.Drawing.Size(238, 166);
            this.gboxSessionStart.TabIndex = 2;
            this.gboxSessionStart.TabStop = false;
            this.gboxSessionStart.Text = "Session Start";
            // 
            // optOpenLastAll
            // 
            this.optOpenLastAll.AutoSize = true;
            this.optOpenLastAll.CaptionID = 346;
            this.optOpenLastAll.Location = new System.Drawing.Point(27, 99);
            this.optOpenLastAll.Name = "optOpenLastAll";
            this.optOpenLastAll.Size = new System.Drawing.Size(183, 17);
            this.optOpenLastAll.TabIndex = 2;
            this.optOpenLastAll.TabStop = true;
            this.optOpenLastAll.Text = "Op&en last project and all windows";
            this.optOpenLastAll.UseVisualStyleBackColor = true;
            this.optOpenLastAll.Click += new System.EventHandler(this.DataChanged);
            // 
            // optOpenLastPrograms
            // 
            this.optOpenLastPrograms.AutoSize = true;
            this.optOpenLastPrograms.CaptionID = 345;
            this.optOpenLastPrograms.Location = new System.Drawing.Point(27, 64);
            this.optOpenLastPrograms.Name = "optOpenLastPrograms";
            this.optOpenLastPrograms.Size = new System.Drawing.Size(172, 17);
            this.optOpenLastPrograms.TabIndex = 1;
            this.optOpenLastPrograms.TabStop = true;
            this.optOpenLastPrograms.Text = "&Open last project and programs";
            this.optOpenLastPrograms.UseVisualStyleBackColor = true;
            this.optOpenLastPrograms.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkTipOfDay
            // 
            this.chkTipOfDay.AutoSize = true;
            this.chkTipOfDay.CaptionID = 347;
            this.chkTipOfDay.IgnoreChange = false;
            this.chkTipOfDay.Location = new System.Drawing.Point(27, 132);
            this.chkTipOfDay.Name = "chkTipOfDay";
            this.chkTipOfDay.Size = new System.Drawing.Size(117, 17);
            this.chkTipOfDay.TabIndex = 3;
            this.chkTipOfDay.Text = "Sho&w tip of the day";
            this.chkTipOfDay.UseVisualStyleBackColor = true;
            this.chkTipOfDay.Click += new System.EventHandler(this.DataChanged);
            // 
            // optNoOpenLast
            // 
            this.optNoOpenLast.AutoSize = true;
            this.optNoOpenLast.CaptionID = 344;
            this.optNoOpenLast.Location = new System.Drawing.Point(27, 31);
            this.optNoOpenLast.Name = "optNoOpenLast";
            this.optNoOpenLast.Size = new System.Drawing.Size(138, 17);
            this.optNoOpenLast.TabIndex = 0;
            this.optNoOpenLast.TabStop = true;
            this.optNoOpenLast.Text = "Do &not open last project";
            this.optNoOpenLast.UseVisualStyleBackColor = true;
            this.optNoOpenLast.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkStopCompile
            // 
            this.chkStopCompile.AutoSize = true;
            this.chkStopCompile.CaptionID = 104;
            this.chkStopCompile.IgnoreChange = false;
            this.chkStopCompile.Location = new System.Drawing.Point(40, 72);
            this.chkStopCompile.Name = "chkStopCompile";
            this.chkStopCompile.Size = new System.Drawing.Size(154, 17);
            this.chkStopCompile.TabIndex = 1;
            this.chkStopCompile.Text = "&Stop compile after first error";
            this.chkStopCompile.UseVisualStyleBackColor = true;
            this.chkStopCompile.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkAutoSave
            // 
            this.chkAutoSave.AutoSize = true;
            this.chkAutoSave.CaptionID = 800;
            this.chkAutoSave.IgnoreChange = false;
            this.chkAutoSave.Location = new System.Drawing.Point(40, 36);
            this.chkAutoSave.Name = "chkAutoSave";
            this.chkAutoSave.Size = new System.Drawing.Size(90, 17);
            this.chkAutoSave.TabIndex = 0;
            this.chkAutoSave.Text = "Auto &file save";
            this.chkAutoSave.UseVisualStyleBackColor = true;
            this.chkAutoSave.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gboxEditorPrefs);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxEditorPrefs
            // 
            this.gboxEditorPrefs.CaptionID = 564;
            this.gboxEditorPrefs.Controls.Add(this.lblEditFont);
            this.gboxEditorPrefs.Controls.Add(this.btnEditFont);
            this.gboxEditorPrefs.Controls.Add(this.txtTabStops);
            this.gboxEditorPrefs.Controls.Add(this.lblTabStops);
            this.gboxEditorPrefs.Controls.Add(this.chkSyntaxHelp);
            this.gboxEditorPrefs.Controls.Add(this.chkFunctionSeparators);
            this.gboxEditorPrefs.Controls.Add(this.chkMarginIndicators);
            this.gboxEditorPrefs.Controls.Add(this.chkAutoEndConstruct);
            this.gboxEditorPrefs.Controls.Add(this.chkAutoIndent);
            this.gboxEditorPrefs.Location = new System.Drawing.Point(4, 8);
            this.gboxEditorPrefs.Name = "gboxEditorPrefs";
            this.gboxEditorPrefs.Size = new System.Drawing.Size(320, 300);
            this.gboxEditorPrefs.TabIndex = 0;
            this.gboxEditorPrefs.TabStop = false;
            this.gboxEditorPrefs.Text = "Editor Preferences";
            // 
            // lblEditFont
            // 
            this.lblEditFont.AutoSize = true;
            this.lblEditFont.Location = new System.Drawing.Point(164, 252);
            this.lblEditFont.Name = "lblEditFont";
            this.lblEditFont.Size = new System.Drawing.Size(95, 13);
            this.lblEditFont.TabIndex = 8;
            this.lblEditFont.Text = "Courier New, 10 pt";
            // 
            // btnEditFont
            // 
            this.btnEditFont.CaptionID = 16;
            this.btnEditFont.Location = new System.Drawing.Point(76, 247);
            this.btnEditFont.Name = "btnEditFont";
            this.btnEditFont.Size = new System.Drawing.Size(80, 24);
            this.btnEditFont.TabIndex = 7;
            this.btnEditFont.Text = "&Font...";
            this.btnEditFont.UseVisualStyleBackColor = true;
            this.btnEditFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // txtTabStops
            // 
            this.txtTabStops.Location = new System.Drawing.Point(138, 208);
            this.txtTabStops.MaxLength = 2;
            this.txtTabStops.Name = "txtTabStops";
            this.txtTabStops.Size = new System.Drawing.Size(33, 20);
            this.txtTabStops.TabIndex = 6;
            this.txtTabStops.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtTabStops.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTabStops_KeyPress);
            // 
            // lblTabStops
            // 
            this.lblTabStops.AutoSize = true;
            this.lblTabStops.CaptionID = 172;
            this.lblTabStops.Location = new System.Drawing.Point(73, 211);
            this.lblTabStops.Name = "lblTabStops";
            this.lblTabStops.Size = new System.Drawing.Size(59, 13);
            this.lblTabStops.TabIndex = 5;
            this.lblTabStops.Text = "&Tab Stops:";
            // 
            // chkSyntaxHelp
            // 
            this.chkSyntaxHelp.AutoSize = true;
            this.chkSyntaxHelp.CaptionID = 1786;
            this.chkSyntaxHelp.IgnoreChange = false;
            this.chkSyntaxHelp.Location = new System.Drawing.Point(76, 176);
            this.chkSyntaxHelp.Name = "chkSyntaxHelp";
            this.chkSyntaxHelp.Size = new System.Drawing.Size(83, 17);
            this.chkSyntaxHelp.TabIndex = 4;
            this.chkSyntaxHelp.Text = "&Syntax Help";
            this.chkSyntaxHelp.UseVisualStyleBackColor = true;
            this.chkSyntaxHelp.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkFunctionSeparators
            // 
            this.chkFunctionSeparators.AutoSize = true;
            this.chkFunctionSeparators.CaptionID = 1721;
            this.chkFunctionSeparators.IgnoreChange = false;
            this.chkFunctionSeparators.Location = new System.Drawing.Point(76, 140);
            this.chkFunctionSeparators.Name = "chkFunctionSeparators";
            this.chkFunctionSeparators.Size = new System.Drawing.Size(121, 17);
            this.chkFunctionSeparators.TabIndex = 3;
            this.chkFunctionSeparators.Text = "&Function Separators";
            this.chkFunctionSeparators.UseVisualStyleBackColor = true;
            this.chkFunctionSeparators.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkMarginIndicators
            // 
            this.chkMarginIndicators.AutoSize = true;
            this.chkMarginIndicators.CaptionID = 1720;
            this.chkMarginIndicators.IgnoreChange = false;
            this.chkMarginIndicators.Location = new System.Drawing.Point(76, 106);
            this.chkMarginIndicators.Name = "chkMarginIndicators";
            this.chkMarginIndicators.Size = new System.Drawing.Size(107, 17);
            this.chkMarginIndicators.TabIndex = 2;
            this.chkMarginIndicators.Text = "&Margin Indicators";
            this.chkMarginIndicators.UseVisualStyleBackColor = true;
            this.chkMarginIndicators.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkAutoEndConstruct
            // 
            this.chkAutoEndConstruct.AutoSize = true;
            this.chkAutoEndConstruct.CaptionID = 1717;
            this.chkAutoEndConstruct.IgnoreChange = false;
            this.chkAutoEndConstruct.Location = new System.Drawing.Point(76, 72);
            this.chkAutoEndConstruct.Name = "chkAutoEndConstruct";
            this.chkAutoEndConstruct.Size = new System.Drawing.Size(118, 17);
            this.chkAutoEndConstruct.TabIndex = 1;
            this.chkAutoEndConstruct.Text = "Auto &End Construct";
            this.chkAutoEndConstruct.UseVisualStyleBackColor = true;
            this.chkAutoEndConstruct.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkAutoIndent
            // 
            this.chkAutoIndent.AutoSize = true;
            this.chkAutoIndent.CaptionID = 169;
            this.chkAutoIndent.IgnoreChange = false;
            this.chkAutoIndent.Location = new System.Drawing.Point(76, 40);
            this.chkAutoIndent.Name = "chkAutoIndent";
            this.chkAutoIndent.Size = new System.Drawing.Size(81, 17);
            this.chkAutoIndent.TabIndex = 0;
            this.chkAutoIndent.Text = "Auto &Indent";
            this.chkAutoIndent.UseVisualStyleBackColor = true;
            this.chkAutoIndent.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.gboxRbtMgrGeneralPrefs);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxRbtMgrGeneralPrefs
            // 
            this.gboxRbtMgrGeneralPrefs.CaptionID = 1346;
            this.gboxRbtMgrGeneralPrefs.Controls.Add(this.gboxRobotMgrDisplay);
            this.gboxRbtMgrGeneralPrefs.Location = new System.Drawing.Point(4, 8);
            this.gboxRbtMgrGeneralPrefs.Name = "gboxRbtMgrGeneralPrefs";
            this.gboxRbtMgrGeneralPrefs.Size = new System.Drawing.Size(320, 300);
            this.gboxRbtMgrGeneralPrefs.TabIndex = 0;
            this.gboxRbtMgrGeneralPrefs.TabStop = false;
            this.gboxRbtMgrGeneralPrefs.Text = "Robot Manager General Preferences";
            // 
            // gboxRobotMgrDisplay
            // 
            this.gboxRobotMgrDisplay.CaptionID = 394;
            this.gboxRobotMgrDisplay.Controls.Add(this.optDialog);
            this.gboxRobotMgrDisplay.Controls.Add(this.optMDIWindow);
            this.gboxRobotMgrDisplay.Location = new System.Drawing.Point(24, 32);
            this.gboxRobotMgrDisplay.Name = "gboxRobotMgrDisplay";
            this.gboxRobotMgrDisplay.Size = new System.Drawing.Size(265, 100);
            this.gboxRobotMgrDisplay.TabIndex = 0;
            this.gboxRobotMgrDisplay.TabStop = false;
            this.gboxRobotMgrDisplay.Text = "Display";
            // 
            // optDialog
            // 
            this.optDialog.AutoSize = true;
            this.optDialog.CaptionID = 2623;
            this.optDialog.Location = new System.Drawing.Point(88, 60);
            this.optDialog.Name = "optDialog";
            this.optDialog.Size = new System.Drawing.Size(55, 17);
            this.optDialog.TabIndex = 1;
            this.optDialog.TabStop = true;
            this.optDialog.Text = "D&ialog";
            this.optDialog.UseVisualStyleBackColor = true;
            this.optDialog.Click += new System.EventHandler(this.DataChanged);
            // 
            // optMDIWindow
            // 
            this.optMDIWindow.AutoSize = true;
            this.optMDIWindow.CaptionID = 2622;
            this.optMDIWindow.Location = new System.Drawing.Point(88, 28);
            this.optMDIWindow.Name = "optMDIWindow";
            this.optMDIWindow.Size = new System.Drawing.Size(87, 17);
            this.optMDIWindow.TabIndex = 0;
            this.optMDIWindow.TabStop = true;
            this.optMDIWindow.Text = "&MDI Window";
            this.optMDIWindow.UseVisualStyleBackColor = true;
            this.optMDIWindow.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gboxRbtMgrJogPrefs);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxRbtMgrJogPrefs
            // 
            this.gboxRbtMgrJogPrefs.CaptionID = 1345;
            this.gboxRbtMgrJogPrefs.Controls.Add(this.gboxJogOptions);
            this.gboxRbtMgrJogPrefs.Controls.Add(this.gboxJogBtnOrient);
            this.gboxRbtMgrJogPrefs.Location = new System.Drawing.Point(4, 8);
            this.gboxRbtMgrJogPrefs.Name = "gboxRbtMgrJogPrefs";
            this.gboxRbtMgrJogPrefs.Size = new System.Drawing.Size(320, 300);
            this.gboxRbtMgrJogPrefs.TabIndex = 0;
            this.gboxRbtMgrJogPrefs.TabStop = false;
            this.gboxRbtMgrJogPrefs.Text = "Robot Manager Jogging Preferences";
            // 
            // gboxJogOptions
            // 
            this.gboxJogOptions.CaptionID = 288;
            this.gboxJogOptions.Controls.Add(this.chkPromptNewPointInfo);
            this.gboxJogOptions.Controls.Add(this.chkEnableMotionCmds);
            this.gboxJogOptions.Controls.Add(this.chkConfirmTeach);
            this.gboxJogOptions.Location = new System.Drawing.Point(16, 180);
            this.gboxJogOptions.Name = "gboxJogOptions";
            this.gboxJogOptions.Size = new System.Drawing.Size(286, 108);
            this.gboxJogOptions.TabIndex = 1;
            this.gboxJogOptions.TabStop = false;
            this.gboxJogOptions.Text = "Design Mode Options";
            // 
            // chkPromptNewPointInfo
            // 
            this.chkPromptNewPointInfo.AutoSize = true;
            this.chkPromptNewPointInfo.CaptionID = 3047;
            this.chkPromptNewPointInfo.IgnoreChange = false;
            this.chkPromptNewPointInfo.Location = new System.Drawing.Point(28, 76);
            this.chkPromptNewPointInfo.Name = "chkPromptNewPointInfo";
            this.chkPromptNewPointInfo.Size = new System.Drawing.Size(177, 17);
            this.chkPromptNewPointInfo.TabIndex = 2;
            this.chkPromptNewPointInfo.Text = "&Prompt for new point information";
            this.chkPromptNewPointInfo.UseVisualStyleBackColor = true;
            this.chkPromptNewPointInfo.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkEnableMotionCmds
            // 
            this.chkEnableMotionCmds.AutoSize = true;
            this.chkEnableMotionCmds.CaptionID = 290;
            this.chkEnableMotionCmds.IgnoreChange = false;
            this.chkEnableMotionCmds.Location = new System.Drawing.Point(28, 52);
            this.chkEnableMotionCmds.Name = "chkEnableMotionCmds";
            this.chkEnableMotionCmds.Size = new System.Drawing.Size(147, 17);
            this.chkEnableMotionCmds.TabIndex = 1;
            this.chkEnableMotionCmds.Text = "&Enable motion commands";
            this.chkEnableMotionCmds.UseVisualStyleBackColor = true;
            this.chkEnableMotionCmds.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkConfirmTeach
            // 
            this.chkConfirmTeach.AutoSize = true;
            this.chkConfirmTeach.CaptionID = 289;
            this.chkConfirmTeach.IgnoreChange = false;
            this.chkConfirmTeach.Location = new System.Drawing.Point(28, 26);
            this.chkConfirmTeach.Name = "chkConfirmTeach";
            this.chkConfirmTeach.Size = new System.Drawing.Size(91, 17);
            this.chkConfirmTeach.TabIndex = 0;
            this.chkConfirmTeach.Text = "&Confirm teach";
            this.chkConfirmTeach.UseVisualStyleBackColor = true;
            this.chkConfirmTeach.Click += new System.EventHandler(this.DataChanged);
            // 
            // gboxJogBtnOrient
            // 
            this.gboxJogBtnOrient.CaptionID = 283;
            this.gboxJogBtnOrient.Controls.Add(this.cmbTopButton);
            this.gboxJogBtnOrient.Controls.Add(this.lblTopButton);
            this.gboxJogBtnOrient.Controls.Add(this.btnJogUp);
            this.gboxJogBtnOrient.Controls.Add(this.btnJogDown);
            this.gboxJogBtnOrient.Controls.Add(this.btnJogRight);
            this.gboxJogBtnOrient.Controls.Add(this.btnJogLeft);
            this.gboxJogBtnOrient.Location = new System.Drawing.Point(16, 32);
            this.gboxJogBtnOrient.Name = "gboxJogBtnOrient";
            this.gboxJogBtnOrient.Size = new System.Drawing.Size(286, 139);
            this.gboxJogBtnOrient.TabIndex = 0;
            this.gboxJogBtnOrient.TabStop = false;
            this.gboxJogBtnOrient.Text = "Jog Button Orientation";
            // 
            // cmbTopButton
            // 
            this.cmbTopButton.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTopButton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTopButton.FormattingEnabled = true;
            this.cmbTopButton.IgnoreSelectionChange = false;
            this.cmbTopButton.Location = new System.Drawing.Point(232, 60);
            this.cmbTopButton.Name = "cmbTopButton";
            this.cmbTopButton.Size = new System.Drawing.Size(45, 21);
            this.cmbTopButton.TabIndex = 5;
            this.cmbTopButton.SelectedIndexChanged += new System.EventHandler(this.cmbTopButton_SelectedIndexChanged);
            // 
            // lblTopButton
            // 
            this.lblTopButton.AutoSize = true;
            this.lblTopButton.CaptionID = 284;
            this.lblTopButton.Location = new System.Drawing.Point(168, 64);
            this.lblTopButton.Name = "lblTopButton";
            this.lblTopButton.Size = new System.Drawing.Size(63, 13);
            this.lblTopButton.TabIndex = 4;
            this.lblTopButton.Text = "Top &Button:";
            // 
            // btnJogUp
            // 
            this.btnJogUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJogUp.Image = ((System.Drawing.Image)(resources.GetObject("btnJogUp.Image")));
            this.btnJogUp.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJogUp.Location = new System.Drawing.Point(64, 24);
            this.btnJogUp.Name = "btnJogUp";
            this.btnJogUp.Size = new System.Drawing.Size(48, 48);
            this.btnJogUp.TabIndex = 1;
            this.btnJogUp.Text = "-Y";
            this.btnJogUp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJogUp.UseVisualStyleBackColor = true;
            this.btnJogUp.Click += new System.EventHandler(this.btnJog_Click);
            // 
            // btnJogDown
            // 
            this.btnJogDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJogDown.Image = ((System.Drawing.Image)(resources.GetObject("btnJogDown.Image")));
            this.btnJogDown.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJogDown.Location = new System.Drawing.Point(64, 81);
            this.btnJogDown.Name = "btnJogDown";
            this.btnJogDown.Size = new System.Drawing.Size(48, 48);
            this.btnJogDown.TabIndex = 3;
            this.btnJogDown.Text = "+Y";
            this.btnJogDown.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJogDown.UseVisualStyleBackColor = true;
            this.btnJogDown.Click += new System.EventHandler(this.btnJog_Click);
            // 
            // btnJogRight
            // 
            this.btnJogRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJogRight.Image = ((System.Drawing.Image)(resources.GetObject("btnJogRight.Image")));
            this.btnJogRight.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJogRight.Location = new System.Drawing.Point(118, 47);
            this.btnJogRight.Name = "btnJogRight";
            this.btnJogRight.Size = new System.Drawing.Size(48, 48);
            this.btnJogRight.TabIndex = 2;
            this.btnJogRight.Text = "-X";
            this.btnJogRight.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJogRight.UseVisualStyleBackColor = true;
            this.btnJogRight.Click += new System.EventHandler(this.btnJog_Click);
            // 
            // btnJogLeft
            // 
            this.btnJogLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnJogLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnJogLeft.Image")));
            this.btnJogLeft.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnJogLeft.Location = new System.Drawing.Point(10, 47);
            this.btnJogLeft.Name = "btnJogLeft";
            this.btnJogLeft.Size = new System.Drawing.Size(48, 48);
            this.btnJogLeft.TabIndex = 0;
            this.btnJogLeft.Text = "+X";
            this.btnJogLeft.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnJogLeft.UseVisualStyleBackColor = true;
            this.btnJogLeft.Click += new System.EventHandler(this.btnJog_Click);
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.gboxRunWinPrefs);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxRunWinPrefs
            // 
            this.gboxRunWinPrefs.CaptionID = 1331;
            this.gboxRunWinPrefs.Controls.Add(this.chkAllowMultipleStarts);
            this.gboxRunWinPrefs.Controls.Add(this.chkRunClearOnStart);
            this.gboxRunWinPrefs.Controls.Add(this.lblRunFont);
            this.gboxRunWinPrefs.Controls.Add(this.btnRunFont);
            this.gboxRunWinPrefs.Controls.Add(this.chkRunConfirmStart);
            this.gboxRunWinPrefs.Location = new System.Drawing.Point(4, 8);
            this.gboxRunWinPrefs.Name = "gboxRunWinPrefs";
            this.gboxRunWinPrefs.Size = new System.Drawing.Size(320, 300);
            this.gboxRunWinPrefs.TabIndex = 0;
            this.gboxRunWinPrefs.TabStop = false;
            this.gboxRunWinPrefs.Text = "Run Window Preferences";
            // 
            // chkAllowMultipleStarts
            // 
            this.chkAllowMultipleStarts.AutoSize = true;
            this.chkAllowMultipleStarts.CaptionID = 597;
            this.chkAllowMultipleStarts.IgnoreChange = false;
            this.chkAllowMultipleStarts.Location = new System.Drawing.Point(72, 120);
            this.chkAllowMultipleStarts.Name = "chkAllowMultipleStarts";
            this.chkAllowMultipleStarts.Size = new System.Drawing.Size(182, 17);
            this.chkAllowMultipleStarts.TabIndex = 2;
            this.chkAllowMultipleStarts.Text = "Allow &multiple tasks to be started ";
            this.chkAllowMultipleStarts.UseVisualStyleBackColor = true;
            this.chkAllowMultipleStarts.Click += new System.EventHandler(this.DataChanged);
            // 
            // chkRunClearOnStart
            // 
            this.chkRunClearOnStart.AutoSize = true;
            this.chkRunClearOnStart.CaptionID = 1330;
            this.chkRunClearOnStart.IgnoreChange = false;
            this.chkRunClearOnStart.Location = new System.Drawing.Point(72, 88);
            this.chkRunClearOnStart.Name = "chkRunClearOnStart";
            this.chkRunClearOnStart.Size = new System.Drawing.Size(147, 17);
            this.chkRunClearOnStart.TabIndex = 1;
            this.chkRunClearOnStart.Text = "Cl&ear text window on start";
            this.chkRunClearOnStart.UseVisualStyleBackColor = true;
            this.chkRunClearOnStart.Click += new System.EventHandler(this.DataChanged);
            // 
            // lblRunFont
            // 
            this.lblRunFont.AutoSize = true;
            this.lblRunFont.Location = new System.Drawing.Point(160, 160);
            this.lblRunFont.Name = "lblRunFont";
            this.lblRunFont.Size = new System.Drawing.Size(95, 13);
            this.lblRunFont.TabIndex = 4;
            this.lblRunFont.Text = "Courier New, 10 pt";
            // 
            // btnRunFont
            // 
            this.btnRunFont.CaptionID = 16;
            this.btnRunFont.Location = new System.Drawing.Point(72, 156);
            this.btnRunFont.Name = "btnRunFont";
            this.btnRunFont.Size = new System.Drawing.Size(80, 24);
            this.btnRunFont.TabIndex = 3;
            this.btnRunFont.Text = "&Font...";
            this.btnRunFont.UseVisualStyleBackColor = true;
            this.btnRunFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // chkRunConfirmStart
            // 
            this.chkRunConfirmStart.AutoSize = true;
            this.chkRunConfirmStart.CaptionID = 1324;
            this.chkRunConfirmStart.IgnoreChange = false;
            this.chkRunConfirmStart.Location = new System.Drawing.Point(72, 52);
            this.chkRunConfirmStart.Name = "chkRunConfirmStart";
            this.chkRunConfirmStart.Size = new System.Drawing.Size(84, 17);
            this.chkRunConfirmStart.TabIndex = 0;
            this.chkRunConfirmStart.Text = "&Confirm start";
            this.chkRunConfirmStart.UseVisualStyleBackColor = true;
            this.chkRunConfirmStart.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl10
            // 
            this.ultraTabPageControl10.Controls.Add(this.gboxCmdWinPrefs);
            this.ultraTabPageControl10.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl10.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxCmdWinPrefs
            // 
            this.gboxCmdWinPrefs.CaptionID = 1340;
            this.gboxCmdWinPrefs.Controls.Add(this.lblCommandWindowFont);
            this.gboxCmdWinPrefs.Controls.Add(this.btnCommandWindowFont);
            this.gboxCmdWinPrefs.Controls.Add(this.chkCommandWindowPreserveContents);
            this.gboxCmdWinPrefs.Location = new System.Drawing.Point(4, 8);
            this.gboxCmdWinPrefs.Name = "gboxCmdWinPrefs";
            this.gboxCmdWinPrefs.Size = new System.Drawing.Size(320, 300);
            this.gboxCmdWinPrefs.TabIndex = 0;
            this.gboxCmdWinPrefs.TabStop = false;
            this.gboxCmdWinPrefs.Text = "Command Window Preferences";
            // 
            // lblCommandWindowFont
            // 
            this.lblCommandWindowFont.AutoSize = true;
            this.lblCommandWindowFont.Location = new System.Drawing.Point(160, 92);
            this.lblCommandWindowFont.Name = "lblCommandWindowFont";
            this.lblCommandWindowFont.Size = new System.Drawing.Size(95, 13);
            this.lblCommandWindowFont.TabIndex = 2;
            this.lblCommandWindowFont.Text = "Courier New, 10 pt";
            // 
            // btnCommandWindowFont
            // 
            this.btnCommandWindowFont.CaptionID = 16;
            this.btnCommandWindowFont.Location = new System.Drawing.Point(72, 88);
            this.btnCommandWindowFont.Name = "btnCommandWindowFont";
            this.btnCommandWindowFont.Size = new System.Drawing.Size(80, 24);
            this.btnCommandWindowFont.TabIndex = 1;
            this.btnCommandWindowFont.Text = "&Font...";
            this.btnCommandWindowFont.UseVisualStyleBackColor = true;
            this.btnCommandWindowFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // chkCommandWindowPreserveContents
            // 
            this.chkCommandWindowPreserveContents.AutoSize = true;
            this.chkCommandWindowPreserveContents.CaptionID = 249;
            this.chkCommandWindowPreserveContents.IgnoreChange = false;
            this.chkCommandWindowPreserveContents.Location = new System.Drawing.Point(72, 52);
            this.chkCommandWindowPreserveContents.Name = "chkCommandWindowPreserveContents";
            this.chkCommandWindowPreserveContents.Size = new System.Drawing.Size(112, 17);
            this.chkCommandWindowPreserveContents.TabIndex = 0;
            this.chkCommandWindowPreserveContents.Text = "&Preserve contents";
            this.chkCommandWindowPreserveContents.UseVisualStyleBackColor = true;
            this.chkCommandWindowPreserveContents.Click += new System.EventHandler(this.DataChanged);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gboxGUIBuilder);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxGUIBuilder
            // 
            this.gboxGUIBuilder.CaptionID = 3286;
            this.gboxGUIBuilder.Controls.Add(this.lblGridHeightPixels);
            this.gboxGUIBuilder.Controls.Add(this.txtGridHeight);
            this.gboxGUIBuilder.Controls.Add(this.lblGridHeight);
            this.gboxGUIBuilder.Controls.Add(this.lblGridWidthPixels);
            this.gboxGUIBuilder.Controls.Add(this.txtGridWidth);
            this.gboxGUIBuilder.Controls.Add(this.lblGridWidth);
            this.gboxGUIBuilder.Controls.Add(this.optSnapToGrid);
            this.gboxGUIBuilder.Controls.Add(this.optSnapLines);
            this.gboxGUIBuilder.Controls.Add(this.lblLayoutMode);
            this.gboxGUIBuilder.Location = new System.Drawing.Point(4, 8);
            this.gboxGUIBuilder.Name = "gboxGUIBuilder";
            this.gboxGUIBuilder.Size = new System.Drawing.Size(320, 300);
            this.gboxGUIBuilder.TabIndex = 0;
            this.gboxGUIBuilder.TabStop = false;
            this.gboxGUIBuilder.Text = "GUI Builder";
            // 
            // lblGridHeightPixels
            // 
            this.lblGridHeightPixels.AutoSize = true;
            this.lblGridHeightPixels.CaptionID = 3292;
            this.lblGridHeightPixels.Location = new System.Drawing.Point(152, 121);
            this.lblGridHeightPixels.Name = "lblGridHeightPixels";
            this.lblGridHeightPixels.Size = new System.Drawing.Size(33, 13);
            this.lblGridHeightPixels.TabIndex = 8;
            this.lblGridHeightPixels.Text = "pixels";
            // 
            // txtGridHeight
            // 
            this.txtGridHeight.Location = new System.Drawing.Point(111, 118);
            this.txtGridHeight.Name = "txtGridHeight";
            this.txtGridHeight.Size = new System.Drawing.Size(35, 20);
            this.txtGridHeight.TabIndex = 7;
            this.txtGridHeight.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtGridHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGrid_KeyPress);
            // 
            // lblGridHeight
            // 
            this.lblGridHeight.AutoSize = true;
            this.lblGridHeight.CaptionID = 3291;
            this.lblGridHeight.Location = new System.Drawing.Point(35, 121);
            this.lblGridHeight.Name = "lblGridHeight";
            this.lblGridHeight.Size = new System.Drawing.Size(63, 13);
            this.lblGridHeight.TabIndex = 6;
            this.lblGridHeight.Text = "Grid Height:";
            // 
            // lblGridWidthPixels
            // 
            this.lblGridWidthPixels.AutoSize = true;
            this.lblGridWidthPixels.CaptionID = 3292;
            this.lblGridWidthPixels.Location = new System.Drawing.Point(152, 90);
            this.lblGridWidthPixels.Name = "lblGridWidthPixels";
            this.lblGridWidthPixels.Size = new System.Drawing.Size(33, 13);
            this.lblGridWidthPixels.TabIndex = 5;
            this.lblGridWidthPixels.Text = "pixels";
            // 
            // txtGridWidth
            // 
            this.txtGridWidth.Location = new System.Drawing.Point(111, 87);
            this.txtGridWidth.Name = "txtGridWidth";
            this.txtGridWidth.Size = new System.Drawing.Size(35, 20);
            this.txtGridWidth.TabIndex = 4;
            this.txtGridWidth.TextChanged += new System.EventHandler(this.DataChanged);
            this.txtGridWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGrid_KeyPress);
            // 
            // lblGridWidth
            // 
            this.lblGridWidth.AutoSize = true;
            this.lblGridWidth.CaptionID = 3290;
            this.lblGridWidth.Location = new System.Drawing.Point(35, 90);
            this.lblGridWidth.Name = "lblGridWidth";
            this.lblGridWidth.Size = new System.Drawing.Size(60, 13);
            this.lblGridWidth.TabIndex = 3;
            this.lblGridWidth.Text = "Grid Width:";
            // 
            // optSnapToGrid
            // 
            this.optSnapToGrid.AutoSize = true;
            this.optSnapToGrid.CaptionID = 3289;
            this.optSnapToGrid.Location = new System.Drawing.Point(207, 51);
            this.optSnapToGrid.Name = "optSnapToGrid";
            this.optSnapToGrid.Size = new System.Drawing.Size(88, 17);
            this.optSnapToGrid.TabIndex = 2;
            this.optSnapToGrid.TabStop = true;
            this.optSnapToGrid.Text = "Snap To Grid";
            this.optSnapToGrid.UseVisualStyleBackColor = true;
            this.optSnapToGrid.Click += new System.EventHandler(this.optSnap_Click);
            // 
            // optSnapLines
            // 
            this.optSnapLines.AutoSize = true;
            this.optSnapLines.CaptionID = 3288;
            this.optSnapLines.Location = new System.Drawing.Point(123, 50);
            this.optSnapLines.Name = "optSnapLines";
            this.optSnapLines.Size = new System.Drawing.Size(78, 17);
            this.optSnapLines.TabIndex = 1;
            this.optSnapLines.TabStop = true;
            this.optSnapLines.Text = "Snap Lines";
            this.optSnapLines.UseVisualStyleBackColor = true;
            this.optSnapLines.Click += new System.EventHandler(this.optSnap_Click);
            // 
            // lblLayoutMode
            // 
            this.lblLayoutMode.AutoSize = true;
            this.lblLayoutMode.CaptionID = 3287;
            this.lblLayoutMode.Location = new System.Drawing.Point(35, 50);
            this.lblLayoutMode.Name = "lblLayoutMode";
            this.lblLayoutMode.Size = new System.Drawing.Size(72, 13);
            this.lblLayoutMode.TabIndex = 0;
            this.lblLayoutMode.Text = "Layout Mode:";
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.gboxLangPrefs);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(328, 310);
            // 
            // gboxLangPrefs
            // 
            this.gboxLangPrefs.CaptionID = 1339;
            this.gboxLangPrefs.Controls.Add(this.optLangChineseSimp);
            this.gboxLangPrefs.Controls.Add(this.optLangChineseTrad);
            this.gboxLangPrefs.Controls.Add(this.optLangFrench);
            this.gboxLangPrefs.Controls.Add(this.optLangGerman);
            this.gboxLangPrefs.Controls.Add(this.optLangJapanese);
            this.gboxLangPrefs.Controls.Add(this.optLangEnglish);
            this.gboxLangPrefs.Location = new System.Drawing.Point(4, 8);
            this.gboxLangPrefs.Name = "gboxLangPrefs";
            this.gboxLangPrefs.Size = new System.Drawing.Size(320, 300);
            this.gboxLangPrefs.TabIndex = 0;
            this.gboxLangPrefs.TabStop = false;
            this.gboxLangPrefs.Text = "Language Preferences";
            // 
            // optLangChineseSimp
            // 
            this.optLangChineseSimp.AutoSize = true;
            this.optLangChineseSimp.CaptionID = 170;
            this.optLangChineseSimp.Location = new System.Drawing.Point(128, 168);
            this.optLangChineseSimp.Name = "optLangChineseSimp";
            this.optLangChineseSimp.Size = new System.Drawing.Size(116, 17);
            this.optLangChineseSimp.TabIndex = 4;
            this.optLangChineseSimp.TabStop = true;
            this.optLangChineseSimp.Text = "&Chinese (Simplified)";
            this.optLangChineseSimp.UseVisualStyleBackColor = true;
            this.optLangChineseSimp.Click += new System.EventHandler(this.DataChanged);
            // 
            // optLangChineseTrad
            // 
            this.optLangChineseTrad.AutoSize = true;
            this.optLangChineseTrad.CaptionID = 171;
            this.optLangChineseTrad.CausesValidation = false;
            this.optLangChineseTrad.Location = new System.Drawing.Point(128, 196);
            this.optLangChineseTrad.Name = "optLangChineseTrad";
            this.optLangChineseTrad.Size = new System.Drawing.Size(121, 17);
            this.optLangChineseTrad.TabIndex = 5;
            this.optLangChineseTrad.TabStop = true;
            this.optLangChineseTrad.Text = "C&hinese (Traditional)";
            this.optLangChineseTrad.UseVisualStyleBackColor = true;
            this.optLangChineseTrad.Click += new System.EventHandler(this.DataChanged);
            // 
            // optLangFrench
            // 
            this.optLangFrench.AutoSize = true;
            this.optLangFrench.CaptionID = 2773;
            this.optLangFrench.Location = new System.Drawing.Point(128, 139);
            this.optLangFrench.Name = "optLangFrench";
            this.optLangFrench.Size = new System.Drawing.Size(58, 17);
            this.optLangFrench.TabIndex = 3;
            this.optLangFrench.TabStop = true;
            this.optLangFrench.Text = "&French";
            this.optLangFrench.UseVisualStyleBackColor = true;
            this.optLangFrench.Click += new System.EventHandler(this.DataChanged);
            // 
            // optLangGerman
            // 
            this.optLangGerman.AutoSize = true;
            this.optLangGerman.CaptionID = 2772;
            this.optLangGerman.Location = new System.Drawing.Point(128, 110);
            this.optLangGerman.Name = "optLangGerman";
            this.optLangGerman.Size = new System.Drawing.Size(62, 17);
            this.optLangGerman.TabIndex = 2;
            this.optLangGerman.TabStop = true;
            this.optLangGerman.Text = "&German";
            this.optLangGerman.UseVisualStyleBackColor = true;
            this.optLangGerman.Click += new System.EventHandler(this.DataChanged);
            // 
            // optLangJapanese
            // 
            this.optLangJapanese.AutoSize = true;
            this.optLangJapanese.CaptionID = 2774;
            this.optLangJapanese.Location = new System.Drawing.Point(128, 81);
            this.optLangJapanese.Name = "optLangJapanese";
            this.optLangJapanese.Size = new System.Drawing.Size(71, 17);
            this.optLangJapanese.TabIndex = 1;
            this.optLangJapanese.TabStop = true;
            this.optLangJapanese.Text = "&Japanese";
            this.optLangJapanese.UseVisualStyleBackColor = true;
            this.optLangJapanese.Click += new System.EventHandler(this.DataChanged);
            // 
            // optLangEnglish
            // 
            this.optLangEnglish.AutoSize = true;
            this.optLangEnglish.CaptionID = 2771;
            this.optLangEnglish.Location = new System.Drawing.Point(128, 52);
            this.optLangEnglish.Name = "optLangEnglish";
            this.optLangEnglish.Size = new System.Drawing.Size(59, 17);
            this.optLangEnglish.TabIndex = 0;
            this.optLangEnglish.TabStop = true;
            this.optLangEnglish.Text = "&English";
            this.optLangEnglish.UseVisualStyleBackColor = true;
            this.optLangEnglish.Click += new System.EventHandler(this.DataChanged);
            // 
            // treePreferences
            // 
            this.treePreferences.HideSelection = false;
            this.treePreferences.Location = new System.Drawing.Point(4, 12);
            this.treePreferences.Name = "treePreferences";
            this.treePreferences.Size = new System.Drawing.Size(136, 296);
            this.treePreferences.TabIndex = 0;
            this.treePreferences.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treePreferences_AfterSelect);
            this.treePreferences.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treePreferences_BeforeSelect);
            // 
            // tabPreferences
            // 
            this.tabPreferences.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl1);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl2);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl4);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl5);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl6);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl7);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl8);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl9);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl10);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl11);
            this.tabPreferences.Controls.Add(this.ultraTabPageControl3);
            this.tabPreferences.Location = new System.Drawing.Point(144, 0);
            this.tabPreferences.Name = "tabPreferences";
            this.tabPreferences.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabPreferences.Size = new System.Drawing.Size(328, 310);
            this.tabPreferences.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabPreferences.TabIndex = 1;
            ultraTab1.Key = "StartMode";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Start Mode";
            ultraTab2.Key = "AutoStart";
            ultraTab2.TabPage = this.ultraTabPageControl7;
            ultraTab2.Text = "Auto Start";
            ultraTab3.Key = "WinLogin";
            ultraTab3.TabPage = this.ultraTabPageControl8;
            ultraTab3.Text = "Windows Login";
            ultraTab4.Key = "Workspace";
            ultraTab4.TabPage = this.ultraTabPageControl2;
            ultraTab4.Text = "Workspace";
            ultraTab5.Key = "Editor";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Editor";
            ultraTab6.Key = "RobotMgrGeneral";
            ultraTab6.TabPage = this.ultraTabPageControl5;
            ultraTab6.Text = "General";
            ultraTab7.Key = "RobotMgrJogging";
            ultraTab7.TabPage = this.ultraTabPageControl6;
            ultraTab7.Text = "Jogging";
            ultraTab8.Key = "RunWindow";
            ultraTab8.TabPage = this.ultraTabPageControl9;
            ultraTab8.Text = "Run Window";
            ultraTab9.Key = "CommandWindow";
            ultraTab9.TabPage = this.ultraTabPageControl10;
            ultraTab9.Text = "Command Window";
            ultraTab10.Key = "GUIBuilder";
            ultraTab10.TabPage = this.ultraTabPageControl3;
            ultraTab10.Text = "GUI Builder";
            ultraTab11.Key = "Language";
            ultraTab11.TabPage = this.ultraTabPageControl11;
            ultraTab11.Text = "Language";
            tabsFromControlConstructor = new Infragistics.Win.UltraWinTabControl.UltraTab[] {
        ultraTab1,
        ultraTab2,
        ultraTab3,
        ultraTab4,
        ultraTab5,
        ultraTab6,
        ultraTab7,
        ultraTab8,
        ultraTab9,
        ultraTab10,
        ultraTab11};
            this.tabPreferences.Tabs.AddRange(tabsFromControlConstructor);
            this.tabPreferences.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.tabPreferences_ActiveTabChanging);
            this.tabPreferences.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tabPreferences_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(328, 310);
            // 
            // btnRestore
            // 
            this.btnRestore.CaptionID = 497;
            this.btnRestore.Location = new System.Drawing.Point(480, 104);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(80, 24);
            this.btnRestore.TabIndex = 4;
            this.btnRestore.Text = "&Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnDefaults
            // 
            this.btnDefaults.CaptionID = 4;
            this.btnDefaults.Location = new System.Drawing.Point(480, 140);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(80, 24);
            this.btnDefaults.TabIndex = 5;
            this.btnDefaults.Text = "&Defaults";
            this.btnDefaults.UseVisualStyleBackColor = true;
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // btnApply
            // 
            this.btnApply.CaptionID = 106;
            this.btnApply.Location = new System.Drawing.Point(480, 68);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(80, 24);
            this.btnApply.TabIndex = 3;
            this.btnApply.Text = "&Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.CaptionID = 14;
            this.btnClose.Location = new System.Drawing.Point(480, 16);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPreferences
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(571, 316);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnDefaults);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tabPreferences);
            this.Controls.Add(this.treePreferences);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPreferences";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Preferences";
            this.Load += new System.EventHandler(this.frmPreferences_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmPreferences_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreferences_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmPreferences_HelpRequested);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gboxStartMode.ResumeLayout(false);
            this.gboxStartMode.PerformLayout();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.gboxAutoStart.ResumeLayout(false);
            this.gboxAutoStart.PerformLayout();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.gboxWindowsLogin.ResumeLayout(false);
            this.gboxWindowsLogin.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.gboxWorkspacePrefs.ResumeLayout(false);
            this.gboxWorkspacePrefs.PerformLayout();
            this.gboxSessionStart.ResumeLayout(false);
            this.gboxSessionStart.PerformLayout();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.gboxEditorPrefs.ResumeLayout(false);
            this.gboxEditorPrefs.PerformLayout();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.gboxRbtMgrGeneralPrefs.ResumeLayout(false);
            this.gboxRobotMgrDisplay.ResumeLayout(false);
            this.gboxRobotMgrDisplay.PerformLayout();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.gboxRbtMgrJogPrefs.ResumeLayout(false);
            this.gboxJogOptions.ResumeLayout(false);
            this.gboxJogOptions.PerformLayout();
            this.gboxJogBtnOrient.ResumeLayout(false);
            this.gboxJogBtnOrient.PerformLayout();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.gboxRunWinPrefs.ResumeLayout(false);
            this.gboxRunWinPrefs.PerformLayout();
            this.ultraTabPageControl10.ResumeLayout(false);
            this.gboxCmdWinPrefs.ResumeLayout(false);
            this.gboxCmdWinPrefs.PerformLayout();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.gboxGUIBuilder.ResumeLayout(false);
            this.gboxGUIBuilder.PerformLayout();
            this.ultraTabPageControl11.ResumeLayout(false);
            this.gboxLangPrefs.ResumeLayout(false);
            this.gboxLangPrefs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabPreferences)).EndInit();
            this.tabPreferences.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        #region Command Window

        /// <summary>
        /// Resets the command window page to its defaults: contents preserved and the editor's
        /// default font. The page is marked changed only if at least one value actually differed.
        /// </summary>
        private void CmdWindowDefaults()
        {
            bool needPerformRestore = false;

            // Parsed as (!Checked) == true, so this runs only when the box is unchecked.
            if (!chkCommandWindowPreserveContents.Checked == true) {
                chkCommandWindowPreserveContents.Checked = true;
                needPerformRestore = true;
            }
            // The default font comes from the editor preferences. The working copy and its label
            // change only when name, size or bold differ.
            if (!m_cmdWindowFont.HasSameValues(AppMain.Preferences.Editor.DefaultFont)) {
                m_cmdWindowFont.Copy(AppMain.Preferences.Editor.DefaultFont);
                UpdateFontLabel(m_cmdWindowFont, lblCommandWindowFont);
                needPerformRestore = true;
            }
            if (needPerformRestore) {
                DataChanged(this, null);
            }
        }
        
		/// <summary>
		/// Shared change handler. It sets the changed flag and enables Apply and Restore, except
		/// while the form is loading.
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			// During Load, assigning stored values raises Click and TextChanged on controls; this
			// guard keeps those from counting as user edits.
			if (!m_loading) {
                m_dataChanged = true;
                btnApply.Enabled = true;
                btnRestore.Enabled = true;
            }
		}

        #endregion

        #region Editor

        /// <summary>
        /// Editor defaults: the default font's name, bold and size, every editing aid on, and tab
        /// stops of 4. Apply and Restore are enabled directly instead of going through DataChanged.
        /// </summary>
        private void EditorDefaults()
        {
            m_editFont.Name = AppMain.Preferences.Editor.DefaultFont.Name;
            m_editFont.Bold = AppMain.Preferences.Editor.DefaultFont.Bold;
            m_editFont.Size = AppMain.Preferences.Editor.DefaultFont.Size;
            chkAutoIndent.Checked = true;
            chkAutoEndConstruct.Checked = true;
            chkMarginIndicators.Checked = true;
            chkFunctionSeparators.Checked = true;
            chkSyntaxHelp.Checked = true;
            // Assigning the text raises TextChanged, which reaches DataChanged whenever the text
            // was not already "4".
            txtTabStops.Text = "4";
            UpdateFontLabel(m_editFont, lblEditFont);
            btnApply.Enabled = true;
            btnRestore.Enabled = true;
        }

        #endregion

        #region Language

        /// <summary>Gets an ID of selected language.</summary>
        private int GetSelectedLangID()
        {
            // Starts at 0, so when no language option is checked the result is the same as
            // English.
            int id = 0;
            if (optLangEnglish.Checked)
            {
                id = 0;
            }
            else if (optLangJapanese.Checked)
            {
                id = 1;
            }
            else if (optLangGerman.Checked)
            {
                id = 2;
            }
            else if (optLangFrench.Checked)
            {
                id = 3;
            }
            else if (optLangChineseTrad.Checked)
            {
                id = 4;
            }
            else if (optLangChineseSimp.Checked)
            {
                id = 5;
            }
            return id;
        }

        /// <summary>
        /// Restores the default language only when it differs from the current selection. Otherwise
        /// the page is left untouched and not marked changed.
        /// </summary>
        private void LanguageDefaults()
        {
            // The default is put into the in-memory LangID only while SetGUILangID ticks it, and
            // the stored ID is put back. Apply then stores the selection through SaveLanguagePrefs.
            if (GetSelectedLangID() != AppMain.Preferences.Language.DefaultLangID) {
                int storedLangID = AppMain.Preferences.Language.LangID;
                AppMain.Preferences.Language.LangID = AppMain.Preferences.Language.DefaultLangID;
                SetGUILangID();
                AppMain.Preferences.Language.LangID = storedLangID;
                DataChanged(this, null);
            }
        }
        #endregion

        #region Jogging

        /// <summary>
        /// Shared by both Robot Manager pages (Index 5 and 6), so Defaults on either page resets
        /// display mode, teach confirm, motion commands and top button together.
        /// </summary>
        private void RobotMgrDefaults()
		{
			bool setBtnApply = false;

			// MDI display is forced only when the dialog-only restriction is off; under that
			// restriction both display options are disabled by LoadRobotMgrGeneralPrefs.
			if (!optMDIWindow.Checked && AppMain.Preferences.RobotMgr.DialogOnly != true) {
				optMDIWindow.Checked = true;
				setBtnApply = true;
			}

			if (!chkConfirmTeach.Checked) {
				chkConfirmTeach.Checked = true;
				setBtnApply = true;
			}
			if (!chkEnableMotionCmds.Checked) {
				chkEnableMotionCmds.Checked = true;
				setBtnApply = true;
			}
            // Changing the index also raises cmbTopButton_SelectedIndexChanged, which relabels the
            // jog buttons and calls DataChanged on its own.
            if (cmbTopButton.SelectedIndex != 0) {
                cmbTopButton.SelectedIndex = 0;
				setBtnApply = true;
			}

			if (setBtnApply) {
				DataChanged(this, null);
			}
		}

        /// <summary>
        /// Relabels the four jog buttons so the chosen axis sits on top. Index order -Y, -X, +Y, +X
        /// matches the items added in LoadRobotMgrJogPrefs. Example: index 1 puts "-X" on top, "+X"
        /// at the bottom, "-Y" left and "+Y" right.
        /// </summary>
        private void cmbTopButton_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (cmbTopButton.SelectedIndex) {
            case 0:
                btnJogUp.Text = "-Y";
                btnJogDown.Text = "+Y";
                btnJogLeft.Text = "+X";
                btnJogRight.Text = "-X";
                break;
            case 1:
                btnJogUp.Text = "-X";
                btnJogDown.Text = "+X";
                btnJogLeft.Text = "-Y";
                btnJogRight.Text = "+Y";
                break;
            case 2:
                btnJogUp.Text = "+Y";
                btnJogDown.Text = "-Y";
                btnJogLeft.Text = "-X";
                btnJogRight.Text = "+X";
                break;
            case 3:
                btnJogUp.Text = "+X";
                btnJogDown.Text = "-X";
                btnJogLeft.Text = "+Y";
                btnJogRight.Text = "-Y";
                break;
            }
            // Also runs when LoadRobotMgrJogPrefs sets the stored index. During Load m_loading
            // suppresses it; during Restore, btnRestore_Click clears the flags afterward.
            DataChanged(sender, e);
        }

        /// <summary>
        /// Clicking a jog button makes its axis the top button by selecting the matching combo
        /// index. Example: at index 0 the left button reads "+X", so clicking it selects index 3,
        /// and the up button then reads "+X".
        /// </summary>
        private void btnJog_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;

            // Texts outside the four axis labels leave the selection unchanged.
            if (btn.Text == "-Y") {
                cmbTopButton.SelectedIndex = 0;
            } else if (btn.Text == "-X") {
                cmbTopButton.SelectedIndex = 1;
            } else if (btn.Text == "+Y") {
                cmbTopButton.SelectedIndex = 2;
            } else if (btn.Text == "+X") {
                cmbTopButton.SelectedIndex = 3;
            }
        }
        #endregion Robot Manager, Jogging

        #region Run Window / Run Window - UI

        /// <summary>
        /// Run window defaults: only a single task start allowed, confirm start and clear on start
        /// on, and the editor's default font. The page is marked changed only if something
        /// differed.
        /// </summary>
        private void RunWindowDefaults()
        {
            // Expected state of the two check boxes below that default to on.
            bool bf = true;
            bool needPerformRestore = false;

            if (chkAllowMultipleStarts.Checked) {
                chkAllowMultipleStarts.Checked = false;
                needPerformRestore = true;
            }
            if (chkRunConfirmStart.Checked != bf) {
                chkRunConfirmStart.Checked = true;
                needPerformRestore = true;
            }
            if (chkRunClearOnStart.Checked != bf) {
                chkRunClearOnStart.Checked = true;
                needPerformRestore = true;
            }
            if (!m_runWindowFont.HasSameValues(AppMain.Preferences.Editor.DefaultFont)) {
                m_runWindowFont.Copy(AppMain.Preferences.Editor.DefaultFont);
                needPerformRestore = true;
                UpdateFontLabel(m_runWindowFont, lblRunFont);
            }
            if (needPerformRestore) {
                DataChanged(this, null);
            }
        }

        #endregion Run Window / Run Window UI

        #region Startup

        /// <summary>
        /// Fills the three startup pages (start mode, auto start, Windows login) from Startup
        /// preferences. initGUI is true only from Load; Restore passes false so the per-language
        /// position changes are not applied twice.
        /// </summary>
        private void LoadStartupPrefs(bool initGUI)
        {
            int left;

            if (initGUI)
            {
                // Per-language positions for ecCore.LangID 1, 2 and 3; other IDs keep the designer
                // layout. Most assignments are absolute values.
                if (ecCore.LangID == 1)
                {
                    chkAutoStart.Left = 22;
                    lblCommandLine.Left = 22;
                    txtCommandLine.Left = 22;
                    chkWinAutoLogin.Left = 30;
                    lblUserName.Left = 30;
                    lblPassword.Left = 30;
                    lblDomain.Left = 30;
                    txtUserName.Left = 110;
                    txtPassword.Left = 110;
                    txtDomain.Left = 110;
                }
                else if (ecCore.LangID == 2)
                {
                    optAuto.Left = 122;
                    optProgram.Left = 122;
                    btnModePassword.Left = 122;
                    chkWinAutoLogin.Left = 36;
                    lblUserName.Left = 33;
                    lblPassword.Left = 33;
                    lblDomain.Left = 33;
                    txtUserName.Left = 130;
                    txtUserName.Width = 155;
                    txtPassword.Left = 130;
                    txtPassword.Width = 155;
                    txtDomain.Left = 130;
                    txtDomain.Width = 155;
                }
                else if (ecCore.LangID == 3)
                {
                    // Turns off auto-size and doubles the height so the auto-start caption has
                    // room for two lines.
                    chkAutoStart.AutoSize = false;
                    chkAutoStart.Height = chkAutoStart.Height * 2;

                    // The left offsets depend on whether the display scale factor is exactly 1;
                    // scaling itself is applied later in Load by MyPerformScaling.
                    if (beldaNor.Utils.ScaleFactorX == 1) left = 20;
                    else left = 16;
                    chkWinAutoLogin.Left = left + 4;
                    lblUserName.Left = left;
                    lblPassword.Left = left;
                    lblDomain.Left = left;

                    if (beldaNor.Utils.ScaleFactorX == 1 ) left = 120;
                    else left = 124;
                    txtUserName.Left = left;
                    txtPassword.Left = left;
                    txtDomain.Left = left;

                    // Widens the password button by 20 while shifting it left by 10, so it grows
                    // equally on both sides. Example: left 132 and width 80 become 122 and 100.
                    // This is not absolute, so it must run only once, which is why it sits behind
                    // initGUI.
                    btnModePassword.Left = btnModePassword.Left - 10;
                    btnModePassword.Width = btnModePassword.Width + 20;
                }
            }

            // Only StartMode 1 selects Auto; every other stored value shows as Program, and saving
            // it writes back 0.
            if (AppMain.Preferences.Startup.StartMode == 1)
            {
                optAuto.Checked = true;
            }
            else
            {
                optProgram.Checked = true;
            }
            // The password is not shown in any control; it is held so Apply can write it back
            // unchanged unless btnModePassword replaced it.
            m_startModePassword = AppMain.Preferences.Startup.Password;
            chkWinAutoLogin.Checked = AppMain.Preferences.Startup.EnableWindowsLogin;
            chkAutoStart.Checked = AppMain.Preferences.Startup.AutoStart;
            txtCommandLine.Text = AppMain.Preferences.Startup.CommandLine;
            txtUserName.Text = AppMain.Preferences.Startup.WinLoginName;
            txtDomain.Text = AppMain.Preferences.Startup.WinLoginDomain;
            // An empty stored password and a non-empty one both end up as the text box contents;
            // the branch only makes the empty case explicit.
            if (AppMain.Preferences.Startup.WinLoginPassword.Length > 0)
            {
                txtPassword.Text = AppMain.Preferences.Startup.WinLoginPassword;
            }
            else
            {
                txtPassword.Text = "";
            }
        }

        #endregion Startup

        #region Workspace

        /// <summary>
        /// Workspace defaults: open the last project with all windows, auto save, stop compile
        /// after the first error, and show the tip of the day.
        /// </summary>
        private void WorkspaceDefaults()
		{
			bool restoreChanged = false;

            if (!optOpenLastAll.Checked) {
				// The session option is changed through Select() rather than by setting Checked.
				optOpenLastAll.Select();
				restoreChanged = true;
			}

			if (!chkAutoSave.Checked) {
				chkAutoSave.Checked = true;
				restoreChanged = true;
			}
			if (!chkStopCompile.Checked) {
				chkStopCompile.Checked = true;
				restoreChanged = true;
			}
			if (!chkTipOfDay.Checked) {
				chkTipOfDay.Checked = true;
				restoreChanged = true;
			}

			if (restoreChanged) {
				DataChanged(this, null);
			}
		}

        /// <summary>
        /// Fills the workspace page. Layout changes run only while m_loading is true, so a later
        /// Restore call reloads values without moving controls again.
        /// </summary>
        private void LoadWorkspacePrefs() {
            if (m_loading) {
                int i;

                if (ecCore.LangID == 1) {
                    chkAutoSave.Left = 16;
                    chkStopCompile.Left = 16;
                    gboxSessionStart.Left = 16;
                    gboxSessionStart.Width = 286;
                    optNoOpenLast.Left = 16;
                    optOpenLastAll.Left = 16;
                    optOpenLastPrograms.Left = 16;
                    chkTipOfDay.Left = 16;

                } else if (ecCore.LangID == 2) {
                    optNoOpenLast.Left = 16;
                    optOpenLastAll.Left = 16;
                    optOpenLastPrograms.Left = 16;
                    chkTipOfDay.Left = 16;

                    chkAutoSave.Left = 30;
                    chkStopCompile.Left = 30;
                    gboxSessionStart.Left = 30;
                    gboxSessionStart.Width = 258;

                } else if (ecCore.LangID == 3) {
                    chkAutoSave.Left = 20;
                    chkStopCompile.Left = 20;
                    gboxSessionStart.Left = 20;
                    gboxSessionStart.Width = 278;
                    // Relative shift: every control inside the session group moves 12 left.
                    // Repeating it would keep moving them, which is why it stays inside the
                    // loading guard.
                    for (i = 0; i < gboxSessionStart.Controls.Count; i++) {
                        Control c = gboxSessionStart.Controls[i];
                        c.Left = c.Left - 12;
                    }
                }
            }

            // Stored modes 0, 1 and 2 map to the three session options. Any other value leaves the
            // options as they were.
            switch (AppMain.Preferences.Workspace.SessionStartMode) {
                case 0:
                    optNoOpenLast.Checked = true;
                    break;
                case 1:
                    optOpenLastPrograms.Checked = true;
                    break;
                case 2:
                    optOpenLastAll.Checked = true;
                    break;
            }
            chkAutoSave.Checked = AppMain.Preferences.Workspace.AutoFileSave;
            chkStopCompile.Checked = AppMain.Preferences.Workspace.StopCompileAfterOneError;
            chkTipOfDay.Checked = AppMain.Preferences.Workspace.ShowTipOfDay;
        }

        /// <summary>
        /// Writes the workspace page to preferences and saves it. Always reports success, so Apply
        /// always clears the changed state for this page.
        /// </summary>
        private bool SaveWorkspacePrefs()
        {
            AppMain.Preferences.Workspace.AutoFileSave = chkAutoSave.Checked;
            AppMain.Preferences.Workspace.StopCompileAfterOneError = chkStopCompile.Checked;
            AppMain.Preferences.Workspace.ShowTipOfDay = chkTipOfDay.Checked;
            // When no session option is checked, the stored SessionStartMode keeps its previous
            // value.
            if (optNoOpenLast.Checked) {
                AppMain.Preferences.Workspace.SessionStartMode = 0;
            } else if (optOpenLastPrograms.Checked) {
                AppMain.Preferences.Workspace.SessionStartMode = 1;
            } else if (optOpenLastAll.Checked) {
                AppMain.Preferences.Workspace.SessionStartMode = 2;
            }
            AppMain.Preferences.Workspace.Save();
            return true;
        }

        #endregion

        #region EnterEvents

        /// <summary>
        /// Builds the navigation tree. Node names equal the tab keys, except the two parent nodes
        /// "Startup" and "RobotMgr", which treePreferences_AfterSelect redirects to their first
        /// child page.
        /// </summary>
        private void InitTree()
        {
            TreeNode node = null;

            node = treePreferences.Nodes.Add("Startup", CCaptions.GetCaption(1474));
            node.Nodes.Add("StartMode", CCaptions.GetCaption(981));
            node.Nodes.Add("AutoStart", CCaptions.GetCaption(982));
            node.Nodes.Add("WinLogin", CCaptions.GetCaption(983));
            node = treePreferences.Nodes.Add("Workspace", CCaptions.GetCaption(1475));
            node = treePreferences.Nodes.Add("Editor", CCaptions.GetCaption(1476));
            node = treePreferences.Nodes.Add("RobotMgr", CCaptions.GetCaption(1477));
            node.Nodes.Add("RobotMgrGeneral", CCaptions.GetCaption(1478));
            node.Nodes.Add("RobotMgrJogging", CCaptions.GetCaption(1479));
            node = treePreferences.Nodes.Add("RunWindow", CCaptions.GetCaption(1480));
            node = treePreferences.Nodes.Add("CommandWindow", CCaptions.GetCaption(1481));
            // The GUI Builder node is added only when that feature is enabled; its tab still
            // exists but cannot be reached from the tree.
            if (AppMain.GUIBuilder.Enabled) {
                node = treePreferences.Nodes.Add("GUIBuilder", CCaptions.GetCaption(3293));
            }
            node = treePreferences.Nodes.Add("Language", CCaptions.GetCaption(1482));
        }

        /// <summary>
        /// Entry point for filling the form. Order matters: loading flag first, then per-language
        /// resizing, tree, each page's values, scaling, centering and caption translation, and
        /// finally the flags reset.
        /// </summary>
        private void frmPreferences_Load(object sender, EventArgs e)
		{
			m_loading = true;
			btnApply.Enabled = false;
			btnRestore.Enabled = false;

			// Per-language widening of the tree, the buttons and the form. Example for ID 2: every
			// button moves right by 20 and widens by 20, and the form grows by 40.
			if (ecCore.LangID == 1) {
				btnModePassword.Width = 100;

			} else if (ecCore.LangID == 2) {
				treePreferences.Width = treePreferences.Width + 20;
				tabPreferences.Left = tabPreferences.Left + 20;
				btnClose.Left = btnClose.Left + 20;
				btnClose.Width = btnClose.Width + 20;
				btnApply.Left = btnApply.Left + 20;
				btnApply.Width = btnApply.Width + 20;
                btnRestore.Left = btnRestore.Left + 20;
                btnRestore.Width = btnRestore.Width + 20;
				btnDefaults.Left = btnDefaults.Left + 20;
				btnDefaults.Width = btnDefaults.Width + 20;
				Width = Width + 40;

			} else if (ecCore.LangID == 3) {
				treePreferences.Width = treePreferences.Width + 10;
				tabPreferences.Left = tabPreferences.Left + 10;
				btnClose.Left = btnClose.Left + 10;
                btnApply.Left = btnApply.Left + 10;
                btnRestore.Left = btnRestore.Left + 10;
                btnDefaults.Left = btnDefaults.Left + 10;
				Width = Width + 10;
			}

			InitTree();
			LoadStartupPrefs(true);
			LoadWorkspacePrefs();
			// Each working font is created just before the Load method that copies the stored font
			// into it.
			m_editFont = new CMyFont();
            LoadEditPrefs();
            InitRobotMgrPrefs();
            LoadRobotMgrGeneralPrefs();
			LoadRobotMgrJogPrefs();
            m_runWindowFont = new CMyFont();
            LoadRunWindowPrefs();
            m_cmdWindowFont = new CMyFont();
            LoadCmdWindowPrefs();
            // The GUI Builder page is filled only when the feature is enabled, matching the tree.
            if (AppMain.GUIBuilder.Enabled) {
                LoadGUIBuilderPrefs();
            }
            LoadLanguagePrefs();

			// Scaling runs after all fixed-pixel language adjustments, so those adjustments are
			// scaled too.
			beldaNor.Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
			// Captions are translated after the tree is built, and the window title is then set
			// from its own caption.
			CCaptions.LoadCaptions(this.Controls);
			this.Text = CCaptions.GetCaption(834);
			// The flags are cleared last, so nothing raised during loading leaves the form marked
			// as changed.
			m_loading = false;
			m_dataChanged = false;
		}

        /// <summary>
        /// Shows the page for the selected node. Selecting a node can only happen after
        /// treePreferences_BeforeSelect allowed it, that is, when nothing is pending.
        /// </summary>
        private void treePreferences_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string key;

            key = e.Node.Name;
            // Parent nodes have no page of their own, so they open their first child's page.
            if (key == "Startup") {
                key = "StartMode";
            } else if (key == "RobotMgr") {
                key = "RobotMgrGeneral";
            }
            tabPreferences.SelectedTab = tabPreferences.Tabs[key];
        }

		#endregion EnterEvents

        #region ExitEvents

		/// <summary>
		/// Closing still goes through frmPreferences_FormClosing, which can cancel it while edits
		/// are pending.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// Defaults is disabled on the three startup pages (Index 0 to 2) because btnDefaults_Click
        /// has no case for them.
        /// </summary>
        private void tabPreferences_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            int index;

            index = tabPreferences.ActiveTab.Index;
            if (index >= 0 && index <= 2) {
                btnDefaults.Enabled = false;
            } else {
                btnDefaults.Enabled = true;
            }
        }

        /// <summary>
        /// Saves only the page being shown by calling its Save method, which returns whether the
        /// values were accepted and stored.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            bool success = false;

            // Cases 0 to 2 share SaveStartupPrefs because the three startup pages form one
            // preference group.
            switch (tabPreferences.SelectedTab.Index) {
            case 0:
            case 1:
            case 2:
                success = SaveStartupPrefs();
                break;
            case 3:
                success = SaveWorkspacePrefs();
                break;
            case 4:
                success = SaveEditPrefs();
                break;
            case 5:
                success = SaveRobotMgrGeneralPrefs();
                break;
            case 6:
                success = SaveRobotMgrJogPrefs();
                break;
            case 7:
                success = SaveRunWindowPrefs();
                break;
            case 8:
                success = SaveCmdWindowPrefs();
                break;
            case 9:
                success = SaveGUIBuilderPrefs();
                break;
            case 10:
                success = SaveLanguagePrefs();
                break;
            }
            // any problem restore button and flag
            m_dataChanged = !success;
            // On failure Apply and Restore stay enabled and the flag stays set, so leaving the
            // page is still blocked until the input is fixed or restored.
            btnApply.Enabled = !success;
            btnRestore.Enabled = !success;
        }

        /// <summary>
        /// Dispatches to the defaults routine of the page shown. Pages 0 to 2 have none, and the
        /// button is disabled there.
        /// </summary>
        private void btnDefaults_Click(object sender, EventArgs e)
        {
            switch (tabPreferences.SelectedTab.Index) {
            case (3):
                WorkspaceDefaults();
                break;
            case (4):
                EditorDefaults();
                break;
            case (5):
            case (6):
                RobotMgrDefaults();
                break;
            case (7):
                RunWindowDefaults();
                break;
            case (8):
                CmdWindowDefaults();
                break;
            case (9):
                GUIBuilderDefaults();
                break;
            case (10):
                LanguageDefaults();
                break;
            }
        }

        /// <summary>
        /// Lets the user choose the font for the editor (Index 4), run window (7) or command window
        /// (8) page. The dialog edits a copy, and the working font changes only if the choice
        /// differs.
        /// </summary>
        private void btnFont_Click(object sender, EventArgs e)
        {
            CMyFont font = null;
            Label lbl = null;

            /* decode target */
            CMyFont targetFont = null;

            // The font buttons exist only on these three pages, so one of the three fonts is
            // chosen here.
            switch (tabPreferences.SelectedTab.Index) {
            case 4:
                targetFont = m_editFont;
                break;
            case 7:
                targetFont = m_runWindowFont;
                break;
            case 8:
                targetFont = m_cmdWindowFont;
                break;
            }

            // Make a copy of the font
            font = new CMyFont();
            font.Copy(targetFont);

            // Only fixed-pitch, existing fonts without effects, vertical forms, simulated styles
            // or script choice are offered.
            fontDlg.FixedPitchOnly = true;
            fontDlg.FontMustExist = true;
            fontDlg.ShowEffects = false;      // Turn off support for underline & strike-thru
            fontDlg.AllowVerticalFonts = false;   // Turn off support for vertical fonts
            fontDlg.AllowSimulations = false;
            fontDlg.AllowScriptChange = false;

            if (font.Bold) {
                fontDlg.Font = new Font(font.Name, font.Size, FontStyle.Bold);
            } else {
                fontDlg.Font = new Font(font.Name, font.Size);
            }
            // Sizes are limited to 9 through 24 points in the dialog.
            fontDlg.MinSize = 9;
            fontDlg.MaxSize = 24;

            // Reopens the dialog until a non-italic font is chosen. The dialog result is not
            // checked; a cancelled dialog keeps the font assigned above, so the comparison below
            // finds no change.
            for (; ; ) {
                fontDlg.ShowDialog();
                if ((fontDlg.Font.Italic)) {
                    ecCore.MsgBox(CCaptions.GetCaption(2434));    // the font selected is not suitable for editing
                } else {
                    break;
                }
            }

            // If font has changed
            if (font.Name != fontDlg.Font.Name || (double) font.Size != (double) fontDlg.Font.Size | font.Bold != fontDlg.Font.Bold) {
                font.Name = fontDlg.Font.Name;
                font.Size = fontDlg.Font.Size;
                font.Bold = fontDlg.Font.Bold;

                switch (tabPreferences.SelectedTab.Index) {
                case 4:
                    m_editFont.Copy(font);
                    lbl = lblEditFont;
                    break;
                case 7:
                    m_runWindowFont.Copy(font);
                    lbl = lblRunFont;
                    break;
                case 8:
                    m_cmdWindowFont.Copy(font);
                    lbl = lblCommandWindowFont;
                    break;
                }
                // The label is refreshed from the copy, which now holds the same values as the
                // working font.
                UpdateFontLabel(font, lbl);
                DataChanged(sender, e);
            }
        }

        #endregion

        #region Edit Prefs

        /// <summary>
        /// Fills the editor page. The language positions are absolute assignments, so running them
        /// again from Restore gives the same layout.
        /// </summary>
        private void LoadEditPrefs()
        {
            switch (ecCore.LangID) {
            case 2:
                chkAutoIndent.Left = 30;
                chkAutoEndConstruct.Left = 30;
                chkMarginIndicators.Left = 30;
                chkFunctionSeparators.Left = 30;
                chkSyntaxHelp.Left = 30;
                lblTabStops.Left = 30;
                txtTabStops.Left = 118;
                btnEditFont.Left = 30;
                lblEditFont.Left = 118;
                break;
            case 3:
                txtTabStops.Left = 192;
                break;
            }

            // Copies into the working font instead of sharing the stored object, so edits stay
            // local until Apply.
            m_editFont.Copy(AppMain.Preferences.Editor.Font);
            chkAutoIndent.Checked = AppMain.Preferences.Editor.AutoIndent;
            chkAutoEndConstruct.Checked = AppMain.Preferences.Editor.AutoEndConstruct;
            chkMarginIndicators.Checked = AppMain.Preferences.Editor.MarginIndicators;
            chkFunctionSeparators.Checked = AppMain.Preferences.Editor.FunctionSeparators;
            chkSyntaxHelp.Checked = AppMain.Preferences.Editor.SyntaxHelp;
            txtTabStops.Text = AppMain.Preferences.Editor.TabStops.ToString();
            UpdateFontLabel(m_editFont, lblEditFont);
        }

        /// <summary>
        /// Validates tab stops, then stores the editor settings and pushes them to every open
        /// program and include file.
        /// </summary>
        private bool SaveEditPrefs()
        {
            int tabStops;
            CProgramFile pgmf=null;
            CIncludeFile incf = null;

            // These flags are assigned before validation, so they are set in memory even when the
            // tab stop check fails and nothing is saved.
            AppMain.Preferences.Editor.AutoIndent = chkAutoIndent.Checked;
            AppMain.Preferences.Editor.AutoEndConstruct = chkAutoEndConstruct.Checked;
            AppMain.Preferences.Editor.MarginIndicators = chkMarginIndicators.Checked;
            AppMain.Preferences.Editor.FunctionSeparators = chkFunctionSeparators.Checked;
            AppMain.Preferences.Editor.SyntaxHelp = chkSyntaxHelp.Checked;

            // Text that does not parse, including empty text, becomes 0 so it fails the range
            // check below.
            if (!int.TryParse(txtTabStops.Text, out tabStops)) {
                tabStops = 0;
            }
            // Accepted range is 2 to 20. Example: "1" or "25" shows the error caption and returns
            // false; "4" is stored.
            if (tabStops < 2 || tabStops > 20) {
                ecCore.MsgBox(CCaptions.GetCaption(389));
                return false;
            } else {
                AppMain.Preferences.Editor.TabStops = tabStops;
                // The font is committed only here, together with the tab stops.
                AppMain.Preferences.Editor.Font.Copy(m_editFont);
                AppMain.Preferences.Editor.Save();

                // Update the Program Windows
                foreach (CProgramFile tempLoopVar_pgmf in AppMain.Project.ProgramFiles) {
                    pgmf = tempLoopVar_pgmf;
                    // Each open file re-reads the preferences so the change shows without
                    // reopening it.
                    pgmf.UpdatePreferences(null);
                }

                foreach (CIncludeFile tempLoopVar_incf in AppMain.Project.IncludeFiles) {
                    incf = tempLoopVar_incf;
                    incf.UpdatePreferences(null);
                }
                return true;
            }
        }

        #endregion

        #region EnterEvents Robot Manager

        /// <summary>
        /// Display mode 0 selects the MDI window option; any other value selects Dialog. With the
        /// dialog-only restriction both options are shown but disabled.
        /// </summary>
        private void LoadRobotMgrGeneralPrefs()
        {
            if (AppMain.Preferences.RobotMgr.DisplayMode == 0) {
                optMDIWindow.Checked = true;
            } else {
                optDialog.Checked = true;
            }
            if (AppMain.Preferences.RobotMgr.DialogOnly) {
                optMDIWindow.Enabled = false;
                optDialog.Enabled = false;
            } else {
                optMDIWindow.Enabled = true;
                optDialog.Enabled = true;
            }
        }

        /// <summary>
        /// Fills the jogging page. The combo items are rebuilt on each call so Restore does not add
        /// duplicates.
        /// </summary>
        private void LoadRobotMgrJogPrefs()
        {
            chkConfirmTeach.Checked = AppMain.Preferences.RobotMgr.ConfirmTeach;
            chkEnableMotionCmds.Checked = AppMain.Preferences.RobotMgr.EnableMotionCommands;
            chkPromptNewPointInfo.Checked = AppMain.Preferences.RobotMgr.PromptNewPointInfo;
            cmbTopButton.Items.Clear();
            cmbTopButton.Items.Add("-Y");
            cmbTopButton.Items.Add("-X");
            cmbTopButton.Items.Add("+Y");
            cmbTopButton.Items.Add("+X");
            // The stored orientation is a combo index from 0 to 3, in the order the items are
            // added above.
            cmbTopButton.SelectedIndex = AppMain.Preferences.RobotMgr.JogButtonOrientation;
        }

        #endregion

        #region Robot Manager Prefs

        /// <summary>
        /// Per-language positions for the top-button label and combo, used once from Load; language
        /// IDs outside 1 to 5 keep the designer layout.
        /// </summary>
        private void InitRobotMgrPrefs()
        {
            switch (ecCore.LangID) {
            case 1:
                cmbTopButton.Left = 240;
                cmbTopButton.Width = 44;
                gboxJogOptions.Left = 12;
                gboxJogOptions.Width = 294;
                gboxJogBtnOrient.Left = 12;
                gboxJogBtnOrient.Width = 294;
                break;
            case 2:
                lblTopButton.Left = 172;
                lblTopButton.Top = 52;
                cmbTopButton.Left = 176;
                cmbTopButton.Top = 70;
                break;
            case 3:
                lblTopButton.Left = 172;
                lblTopButton.Top = 52;
                cmbTopButton.Left = 176;
                cmbTopButton.Top = 70;
                break;

            case 4:
                lblTopButton.Location = new Point(190, 52);
                cmbTopButton.Location = new Point(192, 70);
                break;

            case 5:
                lblTopButton.Location = new Point(190, 52);
                cmbTopButton.Location = new Point(192, 70);
                break;
            }
        }

        /// <summary>
        /// Stores the display mode. Choosing Dialog also closes the Robot Manager through
        /// AppMain.RobotManager.Close, with the arguments null and true.
        /// </summary>
        private bool SaveRobotMgrGeneralPrefs()
        {
            if (optMDIWindow.Checked) {
                AppMain.Preferences.RobotMgr.DisplayMode = 0;
            } else {
                AppMain.Preferences.RobotMgr.DisplayMode = 1;
                AppMain.RobotManager.Close(null, true);
            }
            AppMain.Preferences.RobotMgr.Save();
            return true;
        }

        /// <summary>
        /// Stores the jogging options and orientation index, then has the Robot Manager and the
        /// vision guide re-read their jog preferences.
        /// </summary>
        private bool SaveRobotMgrJogPrefs()
        {
            AppMain.Preferences.RobotMgr.ConfirmTeach = chkConfirmTeach.Checked;
            AppMain.Preferences.RobotMgr.EnableMotionCommands = chkEnableMotionCmds.Checked;
            AppMain.Preferences.RobotMgr.PromptNewPointInfo = chkPromptNewPointInfo.Checked;
            AppMain.Preferences.RobotMgr.JogButtonOrientation = cmbTopButton.SelectedIndex;
            AppMain.Preferences.RobotMgr.Save();
            AppMain.RobotManager.UpdatePreferences();
            AppMain.VisionGuide.UpdateJogPreferences();
            return true;
        }

        #endregion Robot Manager, General / Jogging

        #region Run Window

        /// <summary>
        /// Shared guard for page changes, tree selection and closing. When edits are pending it
        /// shows a warning and returns true so the caller cancels.
        /// </summary>
        bool IsApplyRestoreNeeded()
        {
            string s=null;

            if (m_dataChanged) {
                s = CCaptions.GetCaption(321);
                ecCore.MsgBox(s, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the run window page, copying the stored font into the working copy and showing it
        /// in the label.
        /// </summary>
        private void LoadRunWindowPrefs()
        {
            m_runWindowFont.Copy(AppMain.Preferences.RunWindow.Font);
            chkAllowMultipleStarts.Checked = AppMain.Preferences.RunWindow.AllowMultipleStarts;
            chkRunConfirmStart.Checked = AppMain.Preferences.RunWindow.ConfirmStart;
            chkRunClearOnStart.Checked = AppMain.Preferences.RunWindow.ClearOnStart;
            UpdateFontLabel(m_runWindowFont, lblRunFont);
        }

        /// <summary>
        /// Commits the run window settings and font, saves them and has the run window apply them
        /// immediately.
        /// </summary>
        private bool SaveRunWindowPrefs()
        {
            AppMain.Preferences.RunWindow.Font.Copy(m_runWindowFont);
            AppMain.Preferences.RunWindow.AllowMultipleStarts = chkAllowMultipleStarts.Checked;
            AppMain.Preferences.RunWindow.ConfirmStart = chkRunConfirmStart.Checked;
            AppMain.Preferences.RunWindow.ClearOnStart = chkRunClearOnStart.Checked;
            AppMain.Preferences.RunWindow.Save();
            AppMain.RunWindow.UpdatePreferences();
            return true;
        }

        #endregion

        #region Command Window Prefs

        /// <summary>
        /// Fills the command window page from the stored font and the preserve-contents flag.
        /// </summary>
        private void LoadCmdWindowPrefs()
        {
            m_cmdWindowFont.Copy(AppMain.Preferences.CmdWindow.Font);
            chkCommandWindowPreserveContents.Checked = AppMain.Preferences.CmdWindow.PreserveContents;
            UpdateFontLabel(m_cmdWindowFont, lblCommandWindowFont);
        }

        /// <summary>
        /// Commits the command window settings and font, saves them and has the command window
        /// apply them.
        /// </summary>
        private bool SaveCmdWindowPrefs()
        {
            AppMain.Preferences.CmdWindow.PreserveContents = chkCommandWindowPreserveContents.Checked;
            AppMain.Preferences.CmdWindow.Font.Copy(m_cmdWindowFont);
            AppMain.Preferences.CmdWindow.Save();
            AppMain.CommandWindow.UpdatePreferences();
            return true;
        }

        #endregion

        #region Language Selection

        /// <summary>
        /// Checks the option for the in-memory language ID, using the same 0 to 5 order as
        /// GetSelectedLangID. Any other ID leaves the options as they are.
        /// </summary>
        private void SetGUILangID()
        {
            switch (AppMain.Preferences.Language.LangID) {
                case 0:
                    optLangEnglish.Checked = true;
                    break;
                case 1:
                    optLangJapanese.Checked = true;
                    break;
                case 2:
                    optLangGerman.Checked = true;
                    break;
                case 3:
                    optLangFrench.Checked = true;
                    break;
                case 4:
                    optLangChineseTrad.Checked = true;
                    break;
                case 5:
                    optLangChineseSimp.Checked = true;
                    break;
            }
        }

        #endregion Language Selection

        #region Startup Preferences

        /// <summary>
        /// Writes all three startup pages at once. Its result is the Startup store's Save result,
        /// so a failed save keeps Apply and Restore enabled.
        /// </summary>
        private bool SaveStartupPrefs()
        {
            if (optAuto.Checked) {
                AppMain.Preferences.Startup.StartMode = 1;
            } else {
                AppMain.Preferences.Startup.StartMode = 0;
            }
            AppMain.Preferences.Startup.AutoStart = chkAutoStart.Checked;
            AppMain.Preferences.Startup.CommandLine = txtCommandLine.Text;
            AppMain.Preferences.Startup.Password = m_startModePassword;
            AppMain.Preferences.Startup.EnableWindowsLogin = chkWinAutoLogin.Checked;
            AppMain.Preferences.Startup.WinLoginDomain = txtDomain.Text;
            AppMain.Preferences.Startup.WinLoginName = txtUserName.Text;
            AppMain.Preferences.Startup.WinLoginPassword = txtPassword.Text;
            return AppMain.Preferences.Startup.Save();
        }

        /// <summary>
        /// Opens the change-password dialog. Only an OK result replaces the held password and marks
        /// the page changed; nothing is stored until Apply.
        /// </summary>
        private void btnModePassword_Click(object sender, EventArgs e)
        {
            frmChangePassword frmChangePassw=null;

            frmChangePassw = new frmChangePassword();
            frmChangePassw.ShowDialog();
            if (frmChangePassw.DialogResult == DialogResult.OK) {
                m_startModePassword = frmChangePassw.NewPassword;
                DataChanged(sender, e);
            }
        }

        #endregion

        #region HelpEvents

        /// <summary>
        /// Opens the help topic for the page shown. The event argument is not used, which lets the
        /// help button handler pass null.
        /// </summary>
        private void frmPreferences_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            EHelpID helpID = EHelpID.SetupCtrlrTCPIP;

            switch (tabPreferences.SelectedTab.Index)
            {
                case 0:
                    helpID = EHelpID.PrefsStartMode;
                    break;
                case 1:
                    helpID = EHelpID.PrefsAutoStart;
                    break;
                case 2:
                    helpID = EHelpID.PrefsWinLogin;
                    break;
                case 3:
                    helpID = EHelpID.PrefsWorkspace;
                    break;
                case 4:
                    helpID = EHelpID.PrefsEditor;
                    break;
                case 5:
                    helpID = EHelpID.PrefsRobotMgrGeneral;
                    break;
                case 6:
                    helpID = EHelpID.PrefsRobotMgrJog;
                    break;
                case 7:
                    helpID = EHelpID.PrefsRunWindow;
                    break;
                case 8:
                    helpID = EHelpID.PrefsCommandWindow;
                    break;
                case 9:
                    helpID = EHelpID.SetupCtrlrTCPIP;
                    break;
                case 10:
                    helpID = EHelpID.PrefsLanguage;
                    break;
            }
            AppMain.ShowHelp(helpID);
        }

        /// <summary>
        /// Cancelling stops the default help-button behaviour, and the page-specific help opens
        /// instead.
        /// </summary>
        private void frmPreferences_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            frmPreferences_HelpRequested(sender, null);
        }

        #endregion

        #region Button Actions

        /// <summary>
        /// Reloads the page shown from the stored preferences, discarding its unapplied edits.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            switch (tabPreferences.SelectedTab.Index) {
            case (0):
            case (1):
            case (2):
                // false keeps LoadStartupPrefs from repeating its language layout changes.
                LoadStartupPrefs(false);
                break;
            case (3):
                LoadWorkspacePrefs();
                break;
            case (4):
                LoadEditPrefs();
                break;
            case (5):
                LoadRobotMgrGeneralPrefs();
                break;
            case (6):
                LoadRobotMgrJogPrefs();
                break;
            case (7):
                LoadRunWindowPrefs();
                break;
            case (8):
                LoadCmdWindowPrefs();
                break;
            case (9):
                LoadGUIBuilderPrefs();
                break;
            case (10):
                LoadLanguagePrefs();
                break;
            }
            // The flags are cleared after reloading because the reload raises change events that
            // set them again.
            m_dataChanged = false;
            btnApply.Enabled = false;
            btnRestore.Enabled = false;
        }

        #endregion

        #region TreeNode and UI Action

        /// <summary>
        /// Vetoes page changes while edits are pending, including changes started from the tree.
        /// </summary>
        private void tabPreferences_ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
            if (IsApplyRestoreNeeded()) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Keeps the form open while edits are pending; the user must Apply or Restore first.
        /// </summary>
        private void frmPreferences_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (IsApplyRestoreNeeded()) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Cancelling here keeps the previous node selected, so the tree and the shown page stay in
        /// step.
        /// </summary>
        private void treePreferences_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (IsApplyRestoreNeeded()) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only digits and backspace (character 8) get through; other keys are replaced with '\0'
        /// and dropped. With MaxLength 2, typed values range from 0 to 99, and SaveEditPrefs then
        /// enforces 2 to 20.
        /// </summary>
        private void txtTabStops_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar)) {
                e.KeyChar = '\0';
            }
        }

        #endregion

        #region GUI Builder

        /// <summary>
        /// GUI Builder defaults: snap lines with an 8 by 8 grid. optSnap_Click is called directly
        /// so the grid fields are disabled and the page is marked changed.
        /// </summary>
        private void GUIBuilderDefaults()
        {
            optSnapLines.Checked = true;
            txtGridHeight.Text = "8";
            txtGridWidth.Text = "8";
            optSnap_Click(optSnapLines, null);
        }

        /// <summary>
        /// Fills the GUI Builder page. Layout changes run only while loading because several of
        /// them add to the current Top and would accumulate on Restore.
        /// </summary>
        private void LoadGUIBuilderPrefs()
        {
            int n;
            bool gridSelected;

            if (m_loading) {
                switch (ecCore.LangID) {
                case 3:
                    optSnapLines.Left = 150;
                    optSnapToGrid.Left = 150;
                    optSnapToGrid.Top = optSnapLines.Top + 16;
                    lblGridHeight.Top = lblGridHeight.Top + 12;
                    lblGridWidth.Top = lblGridWidth.Top + 12;
                    txtGridHeight.Top = txtGridHeight.Top + 12;
                    txtGridWidth.Top = txtGridWidth.Top + 12;
                    lblGridHeightPixels.Top = lblGridHeightPixels.Top + 12;
                    lblGridWidthPixels.Top = lblGridWidthPixels.Top + 12;
                    txtGridHeight.Left = 130;
                    txtGridWidth.Left = 130;
                    lblGridHeightPixels.Left = 171;
                    lblGridWidthPixels.Left = 171;
                    break;
                }
            }
            // The grid is selected whenever SnapToLines is not true; otherwise snap lines is
            // selected.
            if (AppMain.Preferences.GUIBuilder.SnapToLines != true) {
                gridSelected = true;
            } else {
                gridSelected = false;
            }
            if (gridSelected) {
                optSnapToGrid.Checked = true;
            } else {
                optSnapLines.Checked = true;
            }
            // Brings the grid fields' enabled state in line with the option just set. The explicit
            // assignments below set the same values again.
            optSnap_Click(this, null);

            lblGridHeight.Enabled = gridSelected;
            lblGridWidth.Enabled = gridSelected;
            txtGridHeight.Enabled = gridSelected;
            txtGridWidth.Enabled = gridSelected;
            lblGridHeightPixels.Enabled = gridSelected;
            lblGridWidthPixels.Enabled = gridSelected;
            // Limits grid sizes to two digits; the key filter allows only digits, so values range
            // from 0 to 99.
            txtGridHeight.MaxLength = 2;
            txtGridWidth.MaxLength = 2;
            n = AppMain.Preferences.GUIBuilder.GridHeight;
            txtGridHeight.Text = n.ToString();
            n = AppMain.Preferences.GUIBuilder.GridWidth;
            txtGridWidth.Text = n.ToString();
        }

        /// <summary>
        /// Stores the snap mode and grid size. If either size does not parse, for example when a
        /// field is empty, it returns false without a message and nothing is saved.
        /// </summary>
        private bool SaveGUIBuilderPrefs()
        {
            int gridHeight, gridWidth;
            if (!int.TryParse(txtGridHeight.Text, out gridHeight) || !int.TryParse(txtGridWidth.Text, out gridWidth)) {
                return false;
            }
            AppMain.Preferences.GUIBuilder.SnapToLines = optSnapLines.Checked;
            AppMain.Preferences.GUIBuilder.GridHeight = gridHeight;
            AppMain.Preferences.GUIBuilder.GridWidth = gridWidth;
            AppMain.Preferences.GUIBuilder.Save();
            // An open GUI Builder is closed and shown again so its grid is rebuilt with the new
            // size.
            if (AppMain.GUIBuilder.IsVisible()) {
                AppMain.GUIBuilder.Close();
                AppMain.GUIBuilder.Show(AppMain.MainForm);  // need to recreat the grid
            }
            return true;
        }

        /// <summary>
        /// Same digits-and-backspace filter as the tab stop box, shared by both grid size boxes.
        /// </summary>
        private void txtGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 8 && !char.IsDigit(e.KeyChar)) {
                e.KeyChar = '\0';
            }
        }

        /// <summary>
        /// Enables the grid size fields only when Snap To Grid is checked, then marks the page
        /// changed.
        /// </summary>
        private void optSnap_Click(object sender, EventArgs e)
        {
            bool selected = optSnapToGrid.Checked;

            lblGridHeight.Enabled = selected;
            lblGridWidth.Enabled = selected;
            txtGridHeight.Enabled = selected;
            txtGridWidth.Enabled = selected;
            lblGridHeightPixels.Enabled = selected;
            lblGridWidthPixels.Enabled = selected;
            DataChanged(this, null);
        }

        #endregion

        #region Language

        /// <summary>
        /// Disables each language whose caption file (name plus ".dat") is missing, then checks the
        /// stored language.
        /// </summary>
        private void LoadLanguagePrefs()
        {
            if (!System.IO.File.Exists(ecCore.CaptionFileEnglish + ".dat")) {
                optLangEnglish.Enabled = false;
            }
            if (!System.IO.File.Exists(ecCore.CaptionFileJapanese + ".dat")) {
                optLangJapanese.Enabled = false;
            }
            if (!System.IO.File.Exists(ecCore.CaptionFileGerman + ".dat")) {
                optLangGerman.Enabled = false;
            }
            if (!System.IO.File.Exists(ecCore.CaptionFileFrench + ".dat")) {
                optLangFrench.Enabled = false;
            }
            if (!System.IO.File.Exists(ecCore.CaptionFileChineseTrad + ".dat")) {
                optLangChineseTrad.Enabled = false;
            }
            if (!System.IO.File.Exists(ecCore.CaptionFileChineseSimp + ".dat")) {
                optLangChineseSimp.Enabled = false;
            }
            SetGUILangID();
        }

        /// <summary>
        /// Stores the chosen language ID and, if it differs from the previous one, shows the
        /// caption telling the user to restart.
        /// </summary>
        private bool SaveLanguagePrefs()
        {
            int saveLangID;

            saveLangID = AppMain.Preferences.Language.LangID;
            AppMain.Preferences.Language.LangID = GetSelectedLangID();
            AppMain.Preferences.Language.Save();
            if (saveLangID != AppMain.Preferences.Language.LangID) {
                ecCore.MsgBox(CCaptions.GetCaption(2234));	// language preference changes do not take effect until the program is restarted
            }
            return true;
        }
        #endregion

        #region Font Util

        /// <summary>
        /// Formats a label as name, size and "pt". Example: Courier New at 10 gives "Courier New,
        /// 10 pt"; a fractional size is written in the current culture's number format.
        /// </summary>
        private void UpdateFontLabel(CMyFont font, Label lbl)
        {
            float n;

            n = font.Size;
            lbl.Text = font.Name + ", " + n.ToString() + " pt";
        }

        #endregion
    }
}
