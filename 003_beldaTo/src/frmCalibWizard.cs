/*
 * Guides the user through calibrating the single joint given by JointNumber across eight tab
 * pages, with m_step as the one cursor shared by every handler. btnNext_Click does the controller
 * work for the current step, moves m_step only when that work succeeds, then selects tab m_step -
 * 1 and calls InitStepData to reset the labels and buttons. btnJog_Click runs the step 5 motion
 * command or shows the jog dialog, and it enables Next when that succeeds. Shown saves the joint
 * offsets, turns motors off and, on SCARA robots, resets the encoder. FormClosed puts the saved
 * offsets back unless step 6 was flagged complete, and it restores the jog settings saved in Load.
 * AppMain and JointNumber must be set before the form loads.
 */
namespace beldaTo
{
	
	/// <summary> 
	/// Wizard that calibrates a single robot joint:
	/// 1)	Turns off motor power if it is on and, if required, resets the encoder of the joint
	/// 2)	Tells the controller that the current position is the zero pulse position
	/// 3)	Lets the user select a reference point from a point file
	/// 4)	Lets the user jog the robot near the reference position and calibrates the joint to the
	///		pulses of the reference point
	/// 5)	Moves the robot to the reference point with a motion command
	/// 6)	Lets the user jog the robot to the exact reference position and calibrates the joint again
	/// 7)	Corrects the hofs of the joint from the pulses measured in both arm orientations
	/// </summary>
	partial class frmCalibWizard:System.Windows.Forms.Form
	{
		// Ultra Win
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabWizard;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		/// <summary>
		/// Tabs Step4 to Step7 show page controls 8, 7, 6 and 5 in that order, so each control's
		/// name does not match its step; tab index m_step - 1 is what selects a step.
		/// </summary>
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		
		private beldaNor.ecButton btnFinish;
		private beldaNor.ecButton btnNext;
		private beldaNor.ecButton btnPrevious;
		private beldaNor.ecGroupBox gboxStep1;
		private beldaNor.ecLabel lblInstructs1;
		private System.Windows.Forms.PictureBox picStep1;
		private beldaNor.ecGroupBox gboxStep2;
		private beldaNor.ecLabel lblInstructs2;
		private System.Windows.Forms.PictureBox picStep2;
		private beldaNor.ecGroupBox gboxStep3;
		private beldaNor.ecLabel lblInstructs3;
		private beldaNor.ecGroupBox gboxStep4;
		private beldaNor.ecLabel lblInstructs4;
		private System.Windows.Forms.PictureBox picStep4;
		private beldaNor.ecGroupBox gboxStep5;
		private beldaNor.ecLabel lblInstructs5;
		private beldaNor.ecGroupBox gboxStep6;
		private beldaNor.ecLabel lblInstructs6;
		private System.Windows.Forms.PictureBox picStep6;
		private beldaNor.ecGroupBox gboxStep7;
		private beldaNor.ecLabel lblInstructs7;
		private System.Windows.Forms.PictureBox picStep7;
		private beldaNor.ecGroupBox gboxStep8;
		private beldaNor.ecLabel lblCalibFinished;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecPointEditor m_dgPoints;
		// End UltraWin
		
		public int JointNumber;
		/// <summary>
		/// Current step, from 1 to 8; the visible tab is always Tabs[m_step - 1].
		/// </summary>
		private int m_step;
		/// <summary>
		/// Indexed by step number, so nine entries let index 8 be used directly; FormClosed reads
		/// entries 1 and 6 to decide whether to restore the offsets.
		/// </summary>
		private bool[] m_stepsComplete;
		/// <summary>
		/// Filled by GetHofs in Shown and written back by FormClosed when the calibration is
		/// abandoned.
		/// </summary>
		private int[] m_originalHofs;
		private int[] m_originalCalpls;
		/// <summary>
		/// Jog display and jog mode as they were at Load, put back in FormClosed.
		/// </summary>
		private int m_previousJogDisplay;
		private int m_previousJogMode;
		/// <summary>
		/// Zeroed and passed to SetCalpls in steps 1 and 2; in step 6 it receives the current
		/// pulses that step 7 averages with m_pulses2.
		/// </summary>
		private int[] m_pulses1;
		private int[] m_pulses2;
		/// <summary>
		/// Six pulse values of the chosen reference point, parsed in step 3 and given to SetCalpls
		/// in step 4.
		/// </summary>
		private int[] m_refPulses;
		/// <summary>
		/// Jog dialog shown by btnJog_Click and closed through RobotManager on Finish or Cancel.
		/// </summary>
		private frmRobotManager m_robotManager;
		private beldaNor.ecComboBox cmbPoint;
		private beldaNor.ecLabel lblPoint;
		private beldaNor.ecComboBox cmbPointFile;
		private beldaNor.ecLabel lblPointFile;
		
		private beldaNor.ecLabel lblXCoord;
		private beldaNor.landaRen txtMotionCmd;
		
		private beldaNor.ecButton btnJog;
		
		private System.ComponentModel.Container components;
		/// <summary>
		/// Read from Load onward, so it must be assigned before the form is shown.
		/// </summary>
		public ecCore AppMain;
		
		// Selects the encoder reset path in step 1
		private bool m_serialEncoders;
		
		/// <summary>
		/// If InitializeComponent throws, the partly built form is disposed before the exception is
		/// rethrown.
		/// </summary>
		public frmCalibWizard()
		{
			try{			
				InitializeComponent();
				
			}catch{this.Dispose(); throw;}
		}
		
		/// <summary>
		/// Base disposal runs in finally, so it still happens if freeing the components throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				try{
					Dispose_ERCPartA(disposing);
				}finally{
					base.Dispose(true);
				}
			}else{
				base.Dispose(false);
			}
		}
		
        private void Dispose_ERCPartA(bool disposing)
		{
            if (disposing && components != null) {
                components.Dispose();
			}
		}
		
		/// <summary>
		/// Designer layout: eight wizard tabs with keys Step1 to Step7 and Finish, the shared
		/// navigation buttons, and the event wiring for the handlers below. CaptionID values are
		/// taken up later by CCaptions.LoadCaptions in Load.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCalibWizard));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gboxStep1 = new beldaNor.ecGroupBox();
			this.lblInstructs1 = new beldaNor.ecLabel();
			this.picStep1 = new System.Windows.Forms.PictureBox();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gboxStep2 = new beldaNor.ecGroupBox();
			this.lblInstructs2 = new beldaNor.ecLabel();
			this.picStep2 = new System.Windows.Forms.PictureBox();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gboxStep3 = new beldaNor.ecGroupBox();
			this.lblPoint = new beldaNor.ecLabel();
			this.cmbPoint = new beldaNor.ecComboBox();
			this.lblPointFile = new beldaNor.ecLabel();
			this.cmbPointFile = new beldaNor.ecComboBox();
			this.lblInstructs3 = new beldaNor.ecLabel();
			this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gboxStep4 = new beldaNor.ecGroupBox();
			this.lblInstructs4 = new beldaNor.ecLabel();
			this.picStep4 = new System.Windows.Forms.PictureBox();
			this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gboxStep5 = new beldaNor.ecGroupBox();
			this.lblInstructs5 = new beldaNor.ecLabel();
			this.lblXCoord = new beldaNor.ecLabel();
			this.txtMotionCmd = new beldaNor.landaRen();
			this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gboxStep6 = new beldaNor.ecGroupBox();
			this.lblInstructs6 = new beldaNor.ecLabel();
			this.picStep6 = new System.Windows.Forms.PictureBox();
			this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gboxStep7 = new beldaNor.ecGroupBox();
			this.lblInstructs7 = new beldaNor.ecLabel();
			this.picStep7 = new System.Windows.Forms.PictureBox();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.gboxStep8 = new beldaNor.ecGroupBox();
			this.lblCalibFinished = new beldaNor.ecLabel();
			this.btnJog = new beldaNor.ecButton();
			this.tabWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.btnFinish = new beldaNor.ecButton();
			this.btnNext = new beldaNor.ecButton();
			this.btnPrevious = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.ultraTabPageControl1.SuspendLayout();
			this.gboxStep1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStep1)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.gboxStep2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStep2)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.gboxStep3.SuspendLayout();
			this.ultraTabPageControl8.SuspendLayout();
			this.gboxStep4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStep4)).BeginInit();
			this.ultraTabPageControl7.SuspendLayout();
			this.gboxStep5.SuspendLayout();
			this.ultraTabPageControl6.SuspendLayout();
			this.gboxStep6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStep6)).BeginInit();
			this.ultraTabPageControl5.SuspendLayout();
			this.gboxStep7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStep7)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			this.gboxStep8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabWizard)).BeginInit();
			this.tabWizard.SuspendLayout();
			this.SuspendLayout();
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
			this.gboxStep1.CaptionID = 2824;
			this.gboxStep1.Controls.Add(this.lblInstructs1);
			this.gboxStep1.Controls.Add(this.picStep1);
			this.gboxStep1.Location = new System.Drawing.Point(0, 0);
			this.gboxStep1.Name = "gboxStep1";
			this.gboxStep1.Size = new System.Drawing.Size(508, 284);
			this.gboxStep1.TabIndex = 0;
			this.gboxStep1.TabStop = false;
			this.gboxStep1.Text = "Step 1: Move To Zero Pulse Position";
			// 
			// lblInstructs1
			// 
			this.lblInstructs1.Location = new System.Drawing.Point(280, 36);
			this.lblInstructs1.Name = "lblInstructs1";
			this.lblInstructs1.Size = new System.Drawing.Size(212, 216);
			this.lblInstructs1.TabIndex = 1;
			this.lblInstructs1.Text = "1. Move Joint xx to its approximate zero pulse position";
			this.lblInstructs1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picStep1
			// 
			this.picStep1.BackColor = System.Drawing.Color.White;
			this.picStep1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picStep1.Location = new System.Drawing.Point(16, 36);
			this.picStep1.Name = "picStep1";
			this.picStep1.Size = new System.Drawing.Size(240, 224);
			this.picStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picStep1.TabIndex = 0;
			this.picStep1.TabStop = false;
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
			this.gboxStep2.CaptionID = 2825;
			this.gboxStep2.Controls.Add(this.lblInstructs2);
			this.gboxStep2.Controls.Add(this.picStep2);
			this.gboxStep2.Location = new System.Drawing.Point(0, 0);
			this.gboxStep2.Name = "gboxStep2";
			this.gboxStep2.Size = new System.Drawing.Size(508, 284);
			this.gboxStep2.TabIndex = 0;
			this.gboxStep2.TabStop = false;
			this.gboxStep2.Text = "Step 2: Reset Encoder";
			// 
			// lblInstructs2
			// 
			this.lblInstructs2.Location = new System.Drawing.Point(280, 36);
			this.lblInstructs2.Name = "lblInstructs2";
			this.lblInstructs2.Size = new System.Drawing.Size(212, 224);
			this.lblInstructs2.TabIndex = 3;
			this.lblInstructs2.Text = resources.GetString("lblInstructs2.Text");
			this.lblInstructs2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picStep2
			// 
			this.picStep2.BackColor = System.Drawing.Color.White;
			this.picStep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picStep2.Location = new System.Drawing.Point(16, 36);
			this.picStep2.Name = "picStep2";
			this.picStep2.Size = new System.Drawing.Size(240, 224);
			this.picStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picStep2.TabIndex = 2;
			this.picStep2.TabStop = false;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.gboxStep3);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(0, 0);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(512, 284);
			// 
			// gboxStep3
			// 
			this.gboxStep3.CaptionID = 2826;
			this.gboxStep3.Controls.Add(this.cmbPoint);
			this.gboxStep3.Controls.Add(this.cmbPointFile);
			this.gboxStep3.Controls.Add(this.lblPoint);
			this.gboxStep3.Controls.Add(this.lblPointFile);
			this.gboxStep3.Controls.Add(this.lblInstructs3);
			this.gboxStep3.Location = new System.Drawing.Point(0, 0);
			this.gboxStep3.Name = "gboxStep3";
			this.gboxStep3.Size = new System.Drawing.Size(508, 284);
			this.gboxStep3.TabIndex = 0;
			this.gboxStep3.TabStop = false;
			this.gboxStep3.Text = "Step 3: Select Reference Point";
			// 
			// lblPoint
			// 
			this.lblPoint.AutoSize = true;
			this.lblPoint.CaptionID = 3042;
			this.lblPoint.Location = new System.Drawing.Point(124, 144);
			this.lblPoint.Name = "lblPoint";
			this.lblPoint.Size = new System.Drawing.Size(34, 13);
			this.lblPoint.TabIndex = 3;
			this.lblPoint.Text = "&Point:";
			// 
			// cmbPoint
			// 
			this.cmbPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPoint.FormattingEnabled = true;
			this.cmbPoint.IgnoreSelectionChange = false;
			this.cmbPoint.Location = new System.Drawing.Point(184, 140);
			this.cmbPoint.Name = "cmbPoint";
			this.cmbPoint.Size = new System.Drawing.Size(172, 21);
			this.cmbPoint.TabIndex = 4;
			this.cmbPoint.SelectedIndexChanged += new System.EventHandler(this.cmbPoint_SelectedIndexChanged);
			// 
			// lblPointFile
			// 
			this.lblPointFile.AutoSize = true;
			this.lblPointFile.CaptionID = 3041;
			this.lblPointFile.Location = new System.Drawing.Point(124, 100);
			this.lblPointFile.Name = "lblPointFile";
			this.lblPointFile.Size = new System.Drawing.Size(53, 13);
			this.lblPointFile.TabIndex = 1;
			this.lblPointFile.Text = "Point &File:";
			// 
			// cmbPointFile
			// 
			this.cmbPointFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPointFile.FormattingEnabled = true;
			this.cmbPointFile.IgnoreSelectionChange = false;
			this.cmbPointFile.Location = new System.Drawing.Point(184, 96);
			this.cmbPointFile.Name = "cmbPointFile";
			this.cmbPointFile.Size = new System.Drawing.Size(172, 21);
			this.cmbPointFile.TabIndex = 2;
			this.cmbPointFile.SelectedIndexChanged += new System.EventHandler(this.cmbPointFile_SelectedIndexChanged);
			// 
			// lblInstructs3
			// 
			this.lblInstructs3.CaptionID = 3263;
			this.lblInstructs3.Location = new System.Drawing.Point(52, 32);
			this.lblInstructs3.Name = "lblInstructs3";
			this.lblInstructs3.Size = new System.Drawing.Size(404, 40);
			this.lblInstructs3.TabIndex = 0;
			this.lblInstructs3.Text = "Select a reference point to use for calibration";
			this.lblInstructs3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ultraTabPageControl8
			// 
			this.ultraTabPageControl8.Controls.Add(this.gboxStep4);
			this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl8.Name = "ultraTabPageControl8";
			this.ultraTabPageControl8.Size = new System.Drawing.Size(512, 284);
			// 
			// gboxStep4
			// 
			this.gboxStep4.CaptionID = 2879;
			this.gboxStep4.Controls.Add(this.lblInstructs4);
			this.gboxStep4.Controls.Add(this.picStep4);
			this.gboxStep4.Location = new System.Drawing.Point(0, 0);
			this.gboxStep4.Name = "gboxStep4";
			this.gboxStep4.Size = new System.Drawing.Size(508, 284);
			this.gboxStep4.TabIndex = 4;
			this.gboxStep4.TabStop = false;
			this.gboxStep4.Text = "Step 4: Jog to Reference Point";
			// 
			// lblInstructs4
			// 
			this.lblInstructs4.CaptionID = 3264;
			this.lblInstructs4.Location = new System.Drawing.Point(280, 36);
			this.lblInstructs4.Name = "lblInstructs4";
			this.lblInstructs4.Size = new System.Drawing.Size(212, 224);
			this.lblInstructs4.TabIndex = 6;
			this.lblInstructs4.Text = "Jog the robot so that the end effector is near the reference position for rough calibration";
			this.lblInstructs4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picStep4
			// 
			this.picStep4.BackColor = System.Drawing.Color.White;
			this.picStep4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picStep4.Location = new System.Drawing.Point(12, 28);
			this.picStep4.Name = "picStep4";
			this.picStep4.Size = new System.Drawing.Size(240, 224);
			this.picStep4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picStep4.TabIndex = 5;
			this.picStep4.TabStop = false;
			// 
			// ultraTabPageControl7
			// 
			this.ultraTabPageControl7.Controls.Add(this.gboxStep5);
			this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl7.Name = "ultraTabPageControl7";
			this.ultraTabPageControl7.Size = new System.Drawing.Size(512, 284);
			// 
			// gboxStep5
			// 
			this.gboxStep5.CaptionID = 2879;
			this.gboxStep5.Controls.Add(this.lblInstructs5);
			this.gboxStep5.Controls.Add(this.lblXCoord);
			this.gboxStep5.Controls.Add(this.txtMotionCmd);
			this.gboxStep5.Location = new System.Drawing.Point(2, 0);
			this.gboxStep5.Name = "gboxStep5";
			this.gboxStep5.Size = new System.Drawing.Size(499, 281);
			this.gboxStep5.TabIndex = 9;
			this.gboxStep5.TabStop = false;
			this.gboxStep5.Text = "Step 5: Move to Reference Point";
			// 
			// lblInstructs5
			// 
			this.lblInstructs5.CaptionID = 3265;
			this.lblInstructs5.Location = new System.Drawing.Point(47, 77);
			this.lblInstructs5.Name = "lblInstructs5";
			this.lblInstructs5.Size = new System.Drawing.Size(404, 80);
			this.lblInstructs5.TabIndex = 9;
			this.lblInstructs5.Text = "1. Enter motion command to move near the calibration point\r\n\r\n2. Click Execute";
			// 
			// lblXCoord
			// 
			this.lblXCoord.AutoSize = true;
			this.lblXCoord.CaptionID = 3039;
			this.lblXCoord.Location = new System.Drawing.Point(50, 169);
			this.lblXCoord.Name = "lblXCoord";
			this.lblXCoord.Size = new System.Drawing.Size(218, 13);
			this.lblXCoord.TabIndex = 7;
			this.lblXCoord.Text = "&Motion command to move to reference point:";
			// 
			// txtMotionCmd
			// 
			this.txtMotionCmd.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtMotionCmd.Location = new System.Drawing.Point(50, 189);
			this.txtMotionCmd.Name = "txtMotionCmd";
			this.txtMotionCmd.Size = new System.Drawing.Size(404, 20);
			this.txtMotionCmd.TabIndex = 8;
			// 
			// ultraTabPageControl6
			// 
			this.ultraTabPageControl6.Controls.Add(this.gboxStep6);
			this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl6.Name = "ultraTabPageControl6";
			this.ultraTabPageControl6.Size = new System.Drawing.Size(512, 284);
			// 
			// gboxStep6
			// 
			this.gboxStep6.CaptionID = 2879;
			this.gboxStep6.Controls.Add(this.lblInstructs6);
			this.gboxStep6.Controls.Add(this.picStep6);
			this.gboxStep6.Location = new System.Drawing.Point(0, 0);
			this.gboxStep6.Name = "gboxStep6";
			this.gboxStep6.Size = new System.Drawing.Size(508, 284);
			this.gboxStep6.TabIndex = 3;
			this.gboxStep6.TabStop = false;
			this.gboxStep6.Text = "Step 6: Jog to Reference Point";
			// 
			// lblInstructs6
			// 
			this.lblInstructs6.Location = new System.Drawing.Point(280, 36);
			this.lblInstructs6.Name = "lblInstructs6";
			this.lblInstructs6.Size = new System.Drawing.Size(212, 224);
			this.lblInstructs6.TabIndex = 6;
			this.lblInstructs6.Text = "Jog the robot to the exact reference position";
			this.lblInstructs6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picStep6
			// 
			this.picStep6.BackColor = System.Drawing.Color.White;
			this.picStep6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picStep6.Location = new System.Drawing.Point(12, 28);
			this.picStep6.Name = "picStep6";
			this.picStep6.Size = new System.Drawing.Size(240, 224);
			this.picStep6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picStep6.TabIndex = 5;
			this.picStep6.TabStop = false;
			// 
			// ultraTabPageControl5
			// 
			this.ultraTabPageControl5.Controls.Add(this.gboxStep7);
			this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl5.Name = "ultraTabPageControl5";
			this.ultraTabPageControl5.Size = new System.Drawing.Size(512, 284);
			// 
			// gboxStep7
			// 
			this.gboxStep7.CaptionID = 3124;
			this.gboxStep7.Controls.Add(this.lblInstructs7);
			this.gboxStep7.Controls.Add(this.picStep7);
			this.gboxStep7.Location = new System.Drawing.Point(0, 0);
			this.gboxStep7.Name = "gboxStep7";
			this.gboxStep7.Size = new System.Drawing.Size(508, 284);
			this.gboxStep7.TabIndex = 2;
			this.gboxStep7.TabStop = false;
			this.gboxStep7.Text = "Step 7: Move to Reference Point";
			// 
			// lblInstructs7
			// 
			this.lblInstructs7.Location = new System.Drawing.Point(280, 36);
			this.lblInstructs7.Name = "lblInstructs7";
			this.lblInstructs7.Size = new System.Drawing.Size(212, 224);
			this.lblInstructs7.TabIndex = 8;
			this.lblInstructs7.Text = "Jog the robot to the exact reference position";
			this.lblInstructs7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// picStep7
			// 
			this.picStep7.BackColor = System.Drawing.Color.White;
			this.picStep7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picStep7.Location = new System.Drawing.Point(12, 28);
			this.picStep7.Name = "picStep7";
			this.picStep7.Size = new System.Drawing.Size(240, 224);
			this.picStep7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picStep7.TabIndex = 7;
			this.picStep7.TabStop = false;
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.gboxStep8);
			this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(512, 284);
			// 
			// gboxStep8
			// 
			this.gboxStep8.CaptionID = 2828;
			this.gboxStep8.Controls.Add(this.lblCalibFinished);
			this.gboxStep8.Location = new System.Drawing.Point(0, 0);
			this.gboxStep8.Name = "gboxStep8";
			this.gboxStep8.Size = new System.Drawing.Size(508, 284);
			this.gboxStep8.TabIndex = 0;
			this.gboxStep8.TabStop = false;
			this.gboxStep8.Text = "Finish";
			// 
			// lblCalibFinished
			// 
			this.lblCalibFinished.Location = new System.Drawing.Point(88, 128);
			this.lblCalibFinished.Name = "lblCalibFinished";
			this.lblCalibFinished.Size = new System.Drawing.Size(316, 24);
			this.lblCalibFinished.TabIndex = 0;
			this.lblCalibFinished.Text = "Calibration for Joint xxx has been sucessfully completed";
			this.lblCalibFinished.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnJog
			// 
			this.btnJog.CaptionID = 884;
			this.btnJog.Enabled = false;
			this.btnJog.Location = new System.Drawing.Point(336, 296);
			this.btnJog.Name = "btnJog";
			this.btnJog.Size = new System.Drawing.Size(80, 24);
			this.btnJog.TabIndex = 8;
			this.btnJog.Text = "&Jog...";
			this.btnJog.UseVisualStyleBackColor = true;
			this.btnJog.Click += new System.EventHandler(this.btnJog_Click);
			// 
			// tabWizard
			// 
			this.tabWizard.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabWizard.Controls.Add(this.ultraTabPageControl1);
			this.tabWizard.Controls.Add(this.ultraTabPageControl2);
			this.tabWizard.Controls.Add(this.ultraTabPageControl3);
			this.tabWizard.Controls.Add(this.ultraTabPageControl4);
			this.tabWizard.Controls.Add(this.ultraTabPageControl5);
			this.tabWizard.Controls.Add(this.ultraTabPageControl6);
			this.tabWizard.Controls.Add(this.ultraTabPageControl7);
			this.tabWizard.Controls.Add(this.ultraTabPageControl8);
			this.tabWizard.Location = new System.Drawing.Point(4, 4);
			this.tabWizard.Name = "tabWizard";
			this.tabWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabWizard.Size = new System.Drawing.Size(512, 284);
			this.tabWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.tabWizard.TabIndex = 0;
			ultraTab1.Key = "Step1";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Step1";
			ultraTab2.Key = "Step2";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Step2";
			ultraTab3.Key = "Step3";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Step3";
			ultraTab4.Key = "Step4";
			ultraTab4.TabPage = this.ultraTabPageControl8;
			ultraTab4.Text = "Step4";
			ultraTab5.Key = "Step5";
			ultraTab5.TabPage = this.ultraTabPageControl7;
			ultraTab5.Text = "Step5";
			ultraTab6.Key = "Step6";
			ultraTab6.TabPage = this.ultraTabPageControl6;
			ultraTab6.Text = "Step6";
			ultraTab7.Key = "Step7";
			ultraTab7.TabPage = this.ultraTabPageControl5;
			ultraTab7.Text = "Step7";
			ultraTab8.Key = "Finish";
			ultraTab8.TabPage = this.ultraTabPageControl4;
			ultraTab8.Text = "Finish";
			this.tabWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
				ultraTab1,
				ultraTab2,
				ultraTab3,
				ultraTab4,
				ultraTab5,
				ultraTab6,
				ultraTab7,
				ultraTab8});
			this.tabWizard.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabWizard_SelectedTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(512, 284);
			// 
			// btnFinish
			// 
			this.btnFinish.CaptionID = 1207;
			this.btnFinish.Enabled = false;
			this.btnFinish.Location = new System.Drawing.Point(432, 296);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = new System.Drawing.Size(80, 24);
			this.btnFinish.TabIndex = 1;
			this.btnFinish.Text = "&Finish";
			this.btnFinish.UseVisualStyleBackColor = true;
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// btnNext
			// 
			this.btnNext.CaptionID = 854;
			this.btnNext.Enabled = false;
			this.btnNext.Location = new System.Drawing.Point(240, 296);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(80, 24);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "&Next >";
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnPrevious
			// 
			this.btnPrevious.CaptionID = 853;
			this.btnPrevious.Enabled = false;
			this.btnPrevious.Location = new System.Drawing.Point(144, 296);
			this.btnPrevious.Name = "btnPrevious";
			this.btnPrevious.Size = new System.Drawing.Size(80, 24);
			this.btnPrevious.TabIndex = 3;
			this.btnPrevious.Text = "< &Back";
			this.btnPrevious.UseVisualStyleBackColor = true;
			this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = 2;
			this.btnCancel.Location = new System.Drawing.Point(28, 296);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmCalibWizard
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(517, 328);
			this.Controls.Add(this.btnJog);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnPrevious);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.tabWizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCalibWizard";
			this.ShowInTaskbar = false;
			this.Text = "Calibration Wizard";
			this.Load += new System.EventHandler(this.frmCalibWizard_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmCalibWizard_HelpButtonClicked);
			this.Shown += new System.EventHandler(this.frmCalibWizard_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCalibWizard_FormClosed);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmCalibWizard_HelpRequested);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.gboxStep1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picStep1)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.gboxStep2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picStep2)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.gboxStep3.ResumeLayout(false);
			this.gboxStep3.PerformLayout();
			this.ultraTabPageControl8.ResumeLayout(false);
			this.gboxStep4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picStep4)).EndInit();
			this.ultraTabPageControl7.ResumeLayout(false);
			this.gboxStep5.ResumeLayout(false);
			this.gboxStep5.PerformLayout();
			this.ultraTabPageControl6.ResumeLayout(false);
			this.gboxStep6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picStep6)).EndInit();
			this.ultraTabPageControl5.ResumeLayout(false);
			this.gboxStep7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picStep7)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.gboxStep8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
			this.tabWizard.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Starts at step 1 with the project's point files offered for the reference point. The jog
		/// settings are kept so that FormClosed can put them back.
		/// </summary>
		private void frmCalibWizard_Load(object sender, System.EventArgs e)
		{
			m_step = 1;
			// Nine entries so that each step number from 1 to 8 can index the array without
			// subtracting one.
			m_stepsComplete = new bool[9];
			// One entry per joint; SetCalpls and GetCurrPulses work on six-element arrays.
			m_pulses1 = new int[6];
			m_pulses2 = new int[6];
			m_refPulses = new int[6];
			m_previousJogMode = AppMain.Robot.JogMode;
			m_previousJogDisplay = AppMain.Robot.JogPosDisplay;
			// The SCARA robots are the ones whose encoders are reset (see frmCalibWizard_Shown).
			m_serialEncoders = (AppMain.Robot.Type == beldaNor.ERobotType.erSCARA);
			// Stays empty until a point file is chosen in cmbPointFile_SelectedIndexChanged.
			m_dgPoints = new beldaNor.ecPointEditor();
			foreach (CPointFile pointFile in AppMain.Project.PointFiles)
			{
				cmbPointFile.Items.Add(pointFile.FileName);
			}

			// Escape then acts like the Cancel button, so closing that way also closes the jog
			// dialog.
			this.CancelButton = btnCancel;
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.tabWizard.SelectedTab = this.tabWizard.Tabs[0];
			// Must follow the tab selection so that the step 1 instructions and button states
			// match the visible page.
			InitStepData();
			beldaNor.Utils.MyPerformScaling(this);
		}

		/// <summary>
		/// Sets the instructions and the button states for the current step
		/// </summary>
		private void InitStepData()
		{
			beldaNor.CRobotPoint pt = null;
			string cmd = null;
			
			switch(m_step)
			{
				case 1:
					// EC15/EC20 joint 4 is formatted with joints 3 and 4, and SCARA joint 5 with
					// joints 5 and 6; these pairs match the two-bit axis masks built in
					// btnNext_Click.
					if(((AppMain.Robot.Type == beldaNor.ERobotType.erEC15) || (AppMain.Robot.Type == beldaNor.ERobotType.erEC20)) && (JointNumber == 4))
						this.lblInstructs1.Text = string.Format(beldaNor.CCaptions.GetCaption(3253), 3, 4);
					else if((AppMain.Robot.Type == beldaNor.ERobotType.erSCARA) && (JointNumber == 5))
						this.lblInstructs1.Text = string.Format(beldaNor.CCaptions.GetCaption(3218), 5, 6);
					else if(AppMain.Robot.Type == beldaNor.ERobotType.erSCARA)
						this.lblInstructs1.Text = string.Format(beldaNor.CCaptions.GetCaption(1664), JointNumber);
					else
						this.lblInstructs1.Text = string.Format(beldaNor.CCaptions.GetCaption(3252), JointNumber);
					
					btnPrevious.Enabled = false;
					// On SCARA robots Next stays disabled until the jog dialog returns OK in
					// btnJog_Click; other robots can go on at once.
					btnJog.Enabled = (AppMain.Robot.Type == beldaNor.ERobotType.erSCARA);
					btnNext.Enabled = !btnJog.Enabled;
					btnFinish.Enabled = false;
					break;
				
				case 2:
					btnJog.LoadCaption();
					if(AppMain.Robot.Type == beldaNor.ERobotType.erSCARA)
						this.lblInstructs2.Text = beldaNor.CCaptions.GetCaption(3260);
					else if(((AppMain.Robot.Type == beldaNor.ERobotType.erEC15) || (AppMain.Robot.Type == beldaNor.ERobotType.erEC20)) && (JointNumber == 4))
						this.lblInstructs2.Text = beldaNor.CCaptions.GetCaption(3184);
					else
						this.lblInstructs2.Text = string.Format(beldaNor.CCaptions.GetCaption(1665), JointNumber);
					
					btnJog.Enabled = false;
					btnPrevious.Enabled = true;
					btnNext.Enabled = true;
					btnFinish.Enabled = false;
					break;
				
				case 3:
					btnJog.Enabled = false;
					btnPrevious.Enabled = true;
					// Next is enabled only once a point is chosen; picking a new point file clears
					// the list and disables it again.
					btnNext.Enabled = (cmbPoint.SelectedIndex >= 0);
					break;
				
				case 4:
					btnJog.LoadCaption();
					this.lblInstructs4.Text = beldaNor.CCaptions.GetCaption(3260);
					btnJog.Enabled = true;
					btnNext.Enabled = false;
					break;
				
				case 5:
					pt = m_dgPoints[((beldaNor.SListItem)cmbPoint.SelectedItem).Value];
					// The item value is the point number, so point 12 gives "Go P12"; the user may
					// edit the text before btnJog_Click runs it.
					cmd = string.Format("Go P{0}", ((beldaNor.SListItem)cmbPoint.SelectedItem).Value);
					this.txtMotionCmd.Text = cmd;
					// On step 5 the jog button runs the motion command instead of opening the jog
					// dialog, so it gets a different caption.
					btnJog.Text = beldaNor.CCaptions.GetCaption(2625);
					btnJog.Enabled = true;
					btnNext.Enabled = false;
					btnPrevious.Enabled = true;
					break;
				
				case 6:
					btnJog.LoadCaption();
					this.lblInstructs6.Text = beldaNor.CCaptions.GetCaption(2880);
					btnPrevious.Enabled = true;
					btnNext.Enabled = false;
					btnJog.Enabled = true;
					btnFinish.Enabled = false;
					break;
				
				case 7:
					btnJog.LoadCaption();
					this.lblInstructs7.Text = beldaNor.CCaptions.GetCaption(2880);
					btnPrevious.Enabled = true;
					btnNext.Enabled = false;
					btnJog.Enabled = true;
					btnFinish.Enabled = false;
					break;
				
				case 8:
					this.lblCalibFinished.Text = string.Format(beldaNor.CCaptions.GetCaption(1668), JointNumber);
					btnJog.Enabled = false;
					btnPrevious.Enabled = true;
					btnNext.Enabled = false;
					btnFinish.Enabled = true;
					break;
			}
		}
		
		void btnFinish_Click(object sender, System.EventArgs e)
		{
			// Closing the jog dialog here as well as in Cancel means it is closed whichever button
			// ends the wizard.
			AppMain.RobotManager.Close(m_robotManager, true);
			
			// Setting entry 6 stops FormClosed from writing the original offsets back.
			m_stepsComplete[6] = true;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
			
		}
		
		void btnNext_Click(object sender, System.EventArgs e)
		{
			int ret = 0; // Generic return value
			int axes;
			string cmd = null; // Generic command
			string errMsg;
			System.Windows.Forms.DialogResult res;
			int t; // For loop index
			int index;
			int[] offsets;
			
			char[] delimiter = new char[]{' '};
			string[] token;
			string printResult = null;
			
			token = null;
			offsets = null;
			ret = 0;
			
			// Finish is the last page, so Next has nothing more to do there.
			if(m_step >= 8)
				return ;
			
			switch(m_step)
			{
				case 1:  // Current Step = 1, Next Step = 2 or 3
					//========================== Need to have robot turn the power off and calibrate axis
					if( AppMain.Robot.MotorsOn )
					{
						ret = AppMain.Controller.ExecSPELCmd("MOTOR OFF", true, false, 5000);
						if( ret != 0 )
						{
							ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
							return;
						}
					}
					
					// The encoder is only reset for serial encoders
					if( !m_serialEncoders ) {
						m_stepsComplete[m_step] = true;
						++m_step;
						break;						
					}
					
					if(((AppMain.Robot.Type == beldaNor.ERobotType.erEC15) ||(AppMain.Robot.Type == beldaNor.ERobotType.erEC20)) && (JointNumber == 4))
						errMsg = string.Format(beldaNor.CCaptions.GetCaption(3222), 3, 4);
					else if(JointNumber == 5)
						errMsg = string.Format(beldaNor.CCaptions.GetCaption(3222), 5, 6);
					else
						errMsg = string.Format(beldaNor.CCaptions.GetCaption(3089), JointNumber);
					
					res = ecCore.AskYesNo(errMsg);
					if( res == System.Windows.Forms.DialogResult.No ) 
						return;
					
					// Zero calibration pulses make Calib take the current position as the zero
					// pulse position.
					for (t = 0; t < 6; t++)
					{
						m_pulses1[t] = 0;
					}
					
					// Bit n - 1 selects joint n; for joint 5 the 0x20 bit adds joint 6, giving
					// 0x10 | 0x20 = 0x30.
					axes = (1 << (JointNumber - 1));
					if( JointNumber == 5 )
						axes |= 0x20;
					ret = AppMain.Controller.SetCalpls(m_pulses1);
					if(ret == 0)
					{
						ret = AppMain.Controller.Calib(axes);
					}
					if(ret == 0)
					{
						ret = AppMain.Controller.ResetEncoder(axes);
					}
					// These three codes are accepted as success here, the same as in
					// frmCalibWizard_Shown.
					if( ret == 0 || ret == 5015 || ret == 9715 || ret == 9716) {
						m_stepsComplete[m_step] = true;
						// Step 2 is not needed after an encoder reset, going to Step 3.
						m_step = m_step + 2;
						// The controller is restarted only after a successful reset; on failure
						// the error is shown and m_step stays at 1.
						AppMain.RestartController(false, true);
					} else {	
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
					}
					
					break;				
				
				case 2:  // Current = 2, Next = 3
					// Tell the controller that the current position is the zero pulse position
					AppMain.RestartController(false, true);
					
					for (t=0; t<6; t++)
					{
						m_pulses1[t] = 0;
					}
					ret = AppMain.Controller.SetCalpls(m_pulses1);
					if( ret == 0 ) {
						// For EC15/EC20 joint 4 the mask becomes 0x08 | 0x04 = 0x0C, so joints 3
						// and 4 are calibrated together.
						axes = (1 << (JointNumber - 1));
						if((AppMain.Robot.Type == beldaNor.ERobotType.erEC15) ||(AppMain.Robot.Type == beldaNor.ERobotType.erEC20))
							if(JointNumber == 4)
								axes |= 0x00000004;
						ret = AppMain.Controller.Calib(axes);
					}
					if( ret == 0 ) {
						m_stepsComplete[m_step] = true;
						++m_step;
					} else {
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
					}
					break;
				
				case 3:  // Current = 3, Next = 4
					// Get the pulses of the selected reference point
					
					index = ((beldaNor.SListItem) cmbPoint.SelectedItem).Value;
					
					// For point 7 this prints PPls(P7,1) through PPls(P7,6); the reply is expected
					// to be six integers separated by spaces, one for each joint.
					cmd = string.Format("Print PPls(P{0},1),PPls(P{0},2),PPls(P{0},3),PPls(P{0},4),PPls(P{0},5),PPls(P{0},6)", index);
					
					ret = AppMain.Controller.ExecSPELCmd(cmd, ref printResult, true, false, 5000);
					if(ret == 0)
					{
						// Now tokenize the results
						token = printResult.Split(delimiter, System.StringSplitOptions.RemoveEmptyEntries);
						for (t = 0; t < 6; t++)
						{
							m_refPulses[t] = System.Int32.Parse(token[t]);
						}
					}
					
					if(ret == 0 )
					{
						m_stepsComplete[m_step] = true;
						++m_step;
					}
					else
					{
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
					}	
					break;
				
				case 4:	// Current = 4, Next = 5
					// Tell controller where we BELIEVE we are (but we
					// really are somewhere else)
					ret = AppMain.Controller.SetCalpls(m_refPulses);
					
					if( ret == 0 )
					{
						// Same joint pairs as in step 1: EC joint 4 adds joint 3 (0x04), and SCARA
						// joint 5 adds joint 6 (0x20).
						axes = 1 << (JointNumber - 1);
						if(((AppMain.Robot.Type == beldaNor.ERobotType.erEC15) ||(AppMain.Robot.Type == beldaNor.ERobotType.erEC20)) && (JointNumber == 4))
							axes |= 0x00000004;
						else if((AppMain.Robot.Type == beldaNor.ERobotType.erSCARA) && (JointNumber == 5))
							axes |= 0x00000020;
						ret = AppMain.Controller.Calib(axes);
					}
					
					if(ret == 0 )
					{
						m_stepsComplete[m_step] = true;
						++m_step;
					}
					else
					{
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
					}	
					break;
				
				case 5:  // Current = 5, Next = 6
					// Step 5's motion is run by btnJog_Click, which enables Next; here the step
					// only advances.
					++m_step;
					break;
				
				case 6:  // Current = 6, Next = 7
					if(((AppMain.Robot.Type == beldaNor.ERobotType.erEC15) ||(AppMain.Robot.Type == beldaNor.ERobotType.erEC20)) && (JointNumber == 2))
					{
						res = ecCore.AskYesNo(beldaNor.CCaptions.GetCaption(2922));
						// Answering No leaves m_step at 6; the tab is re-selected below and
						// InitStepData disables Next again.
						if(res == System.Windows.Forms.DialogResult.No)
							break;
					}
					
					axes = (1 << (JointNumber - 1));
					if(((AppMain.Robot.Type == beldaNor.ERobotType.erEC15) ||(AppMain.Robot.Type == beldaNor.ERobotType.erEC20)) && (JointNumber == 4))
						axes |= 0x0004;
					else if((AppMain.Robot.Type == beldaNor.ERobotType.erSCARA) && (JointNumber == 5))
						axes |= 0x20;
					// Second calibration after the user has jogged to the exact reference
					// position.
					ret = AppMain.Controller.Calib(axes);
					
					if( ret == 0 )
					{
						m_stepsComplete[m_step] = true;
						btnNext.Enabled = true;
						// Only joint 2 of EC robots goes through the validation step
						if( JointNumber != 2 || ((AppMain.Robot.Type != beldaNor.ERobotType.erEC15)&&(AppMain.Robot.Type != beldaNor.ERobotType.erEC20)))
							m_step = 8;
						else
						{
							// These pulses, taken in the present arm orientation, are kept in
							// m_pulses1 for the average in step 7.
							ret = AppMain.Controller.GetCurrPulses(m_pulses1);
							if(ret == 0)
							{
								// The sign of joint 2's pulses chooses the flag: EC15 with
								// positive pulses or EC20 with negative pulses jumps with /L, all
								// other cases with /R, so the current point is reached again in
								// the other orientation at speed 5.
								if((AppMain.Robot.Type == beldaNor.ERobotType.erEC15) && m_pulses1[1] > 0 || (AppMain.Robot.Type == beldaNor.ERobotType.erEC20) && m_pulses1[1] < 0)
								{
									cmd = "Speed 5;Jump P* /L";
								}
								else {
									cmd = "Speed 5;Jump P* /R";
								}
								ret = AppMain.Controller.ExecSPELCmd(cmd, true, false, 30000);
							}
							
							if( ret == 0 ) {
								++m_step;
							}
						}
					}
					
					// One report covers failures of Calib, GetCurrPulses and the jump command;
					// answering No above leaves ret at 0.
					if( ret != 0 )
					{
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
					} 
					
					
					break;
				
				case 7:  // Current = 7, Next = 8
					ret = AppMain.Controller.GetCurrPulses(m_pulses2);
					
					if(ret == 0 )
					{
						ret = AppMain.Controller.GetHofs(ref offsets);
					}
					
					if( ret == 0 ) {
						// Joint 2 offset from the average of both arm orientations
						offsets[1] += (m_pulses2[1] + m_pulses1[1]) / 2;
						ret = AppMain.Controller.SetHofs(offsets);
					}
					
					if( ret != 0 ) {
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
					} 
					else
					{
						// Only a successful SetHofs reaches the Finish page.
						++m_step;
					}
					
					break;
				}
			
			// This runs after a failure as well, so the current page is shown again and its
			// buttons are reset.
			this.tabWizard.SelectedTab = this.tabWizard.Tabs[m_step - 1];
			InitStepData();
		}
		
		void btnPrevious_Click(object sender, System.EventArgs e)
		{
			if(m_step > 1)
			{
				// On SCARA robots step 2 was skipped going forward, so Back goes from step 3 to
				// step 1.
				if(m_step == 3 && m_serialEncoders) m_step = 1;
				else
					--m_step;
				
				this.tabWizard.SelectedTab = this.tabWizard.Tabs[m_step - 1];
				InitStepData();
			}
		}
		
		void btnJog_Click(object sender, System.EventArgs e)
		{
			int ret;
			System.Windows.Forms.DialogResult res;
			string llbl = null;
			
			if(m_step == 5) // Execute the motion command on step 5
			{
				if(!CheckCoords())
				{
					return;
				}
				
				res = ecCore.AskYesNo(beldaNor.CCaptions.GetCaption(2923));
				if(res == System.Windows.Forms.DialogResult.No)
					return;
				
				ret = 0;
				// Motors are switched on if they are off, or all axes are locked if any are free;
				// the user's command then runs with a speed 5 prefix, for example "Speed 5;Go
				// P12".
				if( !AppMain.Robot.MotorsOn ) {
					ret = AppMain.Controller.ExecSPELCmd("MOTOR ON", true, false, 30000);
				}
				else if( !AppMain.Robot.AllAxesLocked() ) {
					ret = AppMain.Controller.ExecSPELCmd("SLOCK", true, false, 30000);
				}
				if( ret == 0 ) {
					ret = AppMain.Controller.ExecSPELCmd("Speed 5;" + this.txtMotionCmd.Text, true, false, 30000);
				}
				
				
				if( ret == 0 )
				{
					// Step 5 is marked done and Next enabled only after the motion command
					// succeeds.
					m_stepsComplete[m_step] = true;
					btnNext.Enabled = true;
				}
				else
				{
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
				}
				return;
			}
			
			// Show the jog dialog on all other steps
			if(m_step == 1)
				llbl = beldaNor.CCaptions.GetCaption(2924);
			else
				llbl = beldaNor.CCaptions.GetCaption(900);
			
			// Step 1 uses its own prompt; every other step that jogs shares caption 900.
			m_robotManager.lblPrompt.Text = llbl;
			// Only an OK result from the jog dialog marks the step complete.
			res = m_robotManager.ShowDialog();
			if( res == System.Windows.Forms.DialogResult.OK )
			{
				m_stepsComplete[m_step] = true;
				btnNext.Enabled = true;
			}
		}
		
		
		
		void tabWizard_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			int index;
			
			index = this.tabWizard.SelectedTab.Index;
		}
		
		
		private bool CheckCoords()
		{
			bool ok = true;
			
			
			return ok;
		}
		
		void btnCancel_Click(object sender, System.EventArgs e)
		{
			// After this, FormClosed restores the offsets if step 1 was done and step 6 was not.
			AppMain.RobotManager.Close(m_robotManager, true);
			
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
			
		}
		
		
		void cmbPointFile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int ret;
			string pfile;
			beldaNor.CRobotPoint pt;
			string cmd = null;
			
			pt = null;
			pfile = null;
			// The file is loaded both into the controller, so that PPls in step 3 reads its
			// points, and into m_dgPoints from the project folder to fill the list.
			cmd = string.Format("LoadPoints \"{0}\"", cmbPointFile.Text);
			ret = AppMain.Controller.ExecSPELCmd(cmd, true, true, 30000);
			m_dgPoints.LoadFile(AppMain.Project.ProjectDir + this.cmbPointFile.Text, false);
			
			cmbPoint.Items.Clear();
			int index;
			// Only defined points are listed, as "P3" or "P3 - name" when the point has a name,
			// with the point number stored as the item value.
			for(index = 0; index < beldaNor.ecPointEditor.MAX_POINTS; index++)
			{
				pt = m_dgPoints[index];
				if(pt.Defined)
				{
					int number = index;
					pfile = "P" + number.ToString();
					if(pt.Name != "")
					{
						pfile += " - " + pt.Name;
					}
					cmbPoint.Items.Add(new beldaNor.SListItem(pfile, index));
				}
			}
			// The refilled list has no selection yet, so Next waits for
			// cmbPoint_SelectedIndexChanged.
			btnNext.Enabled = false;
		}
		
		void cmbPoint_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnNext.Enabled = true;
		}
		
		/// <summary>
		/// This function does restricts a key event to only accept digits and '.' and '-'
		/// besides the copy, paste, cut and backspace keys.
		/// If it does not, then the function eats the character
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtCoord_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int key; // Character code
			string c = null; 	// Convert to string for comparison
			key = (int) e.KeyChar;
			
			switch(key)
			{
				case 3:		// Ctrl+C
				case 8:		// Backspace
				case 22:	// Ctrl+V
				case 24:	// Ctrl+X
					break;
				default: 		// Sort out the number and '.'
					c = e.KeyChar.ToString();
					if(!(char.IsDigit(e.KeyChar) || c == ".") && c != "-")	// Disallow char keys in number fields
					{
						e.KeyChar = '\0';
					}
					break;
				}
		}
		
		private void frmCalibWizard_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			int ret = 0;
			
			// Restore the original hofs if the calibration was not finished and
			// clear the calibrating state again
			
			if( m_stepsComplete[1] && !m_stepsComplete[6])
			{
				// These offsets were saved by GetHofs in Shown before any calibration step changed
				// them.
				ret = AppMain.Controller.SetHofs(m_originalHofs);
				
				if( ret != 0 )
				{
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
				}
			}
			AppMain.Robot.JogMode = m_previousJogMode;
			AppMain.Robot.JogPosDisplay = m_previousJogDisplay;
			// The controller gets the saved jog mode too, not just the robot object.
			AppMain.Controller.SetJogMode(m_previousJogMode, 0);
			// Clears the flag that Shown sets at the start.
			AppMain.Controller.CalibratingRobot = false;
		}
		
		private void frmCalibWizard_Shown(object sender, System.EventArgs e)
		{
			int ret = 0;
			int axes;
			System.Windows.Forms.DialogResult res;
			string llbl = null;
			
			
			// Set before any controller command in the wizard; FormClosed clears it on every
			// close.
			AppMain.Controller.CalibratingRobot = true;
			
			// The saved offsets are what FormClosed restores if the wizard is abandoned.
			ret = AppMain.Controller.GetHofs(ref m_originalHofs);
			
			if( ret == 0 && AppMain.Robot.MotorsOn )
			{
				ret = AppMain.Controller.ExecSPELCmd("MOTOR OFF", true, false, 5000);
			}
			// Just in case the calibration wizard is restarted after a crash
			//	we need to reset encoders here as the controller thinks we are in the middle
			//	of canned sequence and it will start sending pulses to the encoders automatically 
			if( ret == 0 && AppMain.Robot.Type == beldaNor.ERobotType.erSCARA)
			{
				if( JointNumber == 5 )
					llbl = string.Format(beldaNor.CCaptions.GetCaption(3222), 5, 6);
				else
					llbl = string.Format(beldaNor.CCaptions.GetCaption(3089), JointNumber);
				
				res = ecCore.AskYesNo(llbl);
				if(res == System.Windows.Forms.DialogResult.No)
				{
					this.Close();
					return;
				}
				
				// Same axis mask and accepted codes as the step 1 reset in btnNext_Click.
				axes = (1 << (JointNumber - 1));
				if( JointNumber == 5 )
					axes |= 0x20;
				ret = AppMain.Controller.ResetEncoder(axes);
				if( ret == 5015 || ret == 9715 ||ret == 9716)
					ret = 0;
				
				if(ret == 0)
				{
					AppMain.RestartController(false, true);
				}
			}
			// A failure in GetHofs, MOTOR OFF or the encoder reset shows the error and closes the
			// wizard; answering No above closes it without a message.
			if(ret != 0)
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
				this.Close();
			}
		}
		
		
		
		private void frmCalibWizard_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the event suppresses the default help-button behavior; both help handlers
			// open the robot calibration topic.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.SetupCtrlrRobotCalib);
		}
		
		private void frmCalibWizard_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.SetupCtrlrRobotCalib);
		}
		
	}
	
}
