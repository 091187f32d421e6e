/*
 * A five-step modal wizard that defines a robot local coordinate system on the controller and
 * shows the result. Step 1 picks the local number and how many points to teach. Steps 2 to 4 each
 * open a shared robot manager dialog so the operator can teach the origin, X point and Y point,
 * which are read from the controller's current position into m_points. Step 5 builds a SPEL LOCAL
 * command from those points, sends it, and shows the previous and new definitions. m_step drives
 * the tab selection and, through InitStepData, which buttons are enabled; m_stepsComplete and
 * m_localChanged let FormClosed put back the previous local when the wizard closes without Finish.
 */
namespace beldaTo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using beldaNor;
	using beldaTo;
	using Microsoft.VisualBasic;

	/// <summary>
	/// Wizard to guide the operator through setting the Local rotation
	/// </summary>
	internal class frmLocalWizard:Form
	{
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabWizard;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private beldaNor.ecButton btnFinish;
		private beldaNor.ecButton btnNext;
		private beldaNor.ecButton btnPrevious;
		private beldaNor.ecGroupBox gboxStep1;
		private beldaNor.ecComboBox cmbLocalNumber;
		private beldaNor.ecLabel lblSelectLocalNumber;
		private beldaNor.ecGroupBox gboxStep2;
		private beldaNor.ecGroupBox gboxStep3;
		private beldaNor.ecGroupBox gboxStep5;
		private beldaNor.ecLabel lblLocalDefined;
		private beldaNor.ecLabel lblNewDef;
		private beldaNor.ecLabel lblPrevDef;
		private beldaNor.ecLabel lblNewDefLabel;
		private beldaNor.ecLabel lblPrevDefLabel;
		private beldaNor.ecLabel lblLocalFinish;
		private beldaNor.ecComboBox cmbPoints;
		private beldaNor.ecLabel lblHowManyPoints;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private beldaNor.ecGroupBox gboxStep4;
		private beldaNor.ecLabel lblStep2;
		private System.Windows.Forms.PictureBox picStep2;
		private beldaNor.ecLabel lblStep3;
		private System.Windows.Forms.PictureBox picStep3;
		private beldaNor.ecLabel lblStep4;
		private System.Windows.Forms.PictureBox picStep4;
		private beldaNor.ecRadioButton optAlignY;
		private beldaNor.ecRadioButton optAlignX;
		private beldaNor.ecLabel lblAlignmentAxis;
		private beldaNor.ecCheckBox chkUseU;
		private beldaNor.ecButton btnCancel;
		/// <summary>
		/// Current wizard step from 1 to 5; the selected tab index is always m_step - 1.
		/// </summary>
		private int m_step;
		/// <summary>
		/// Set only after the controller accepts a LOCAL command, so the close handler reverts only
		/// a definition that was actually changed.
		/// </summary>
		private bool m_localChanged;
		private int m_localNumber;
		private int m_numberOfPoints;
		/// <summary>
		/// Indexed by step number: entries 2 to 4 record a taught point, and the last entry (index
		/// 5) records that Finish was clicked.
		/// </summary>
		private bool[] m_stepsComplete;
		/// <summary>
		/// Local definition read when leaving step 1; used for the "previous" display and to
		/// restore the local on cancel.
		/// </summary>
		private CRobotPoint m_prevLocal;
		/// <summary>
		/// Taught points in order: origin, X point, Y point.
		/// </summary>
		private CRobotPoint[] m_points;
		/// <summary>
		/// Created once in Load and reused for every Teach through ShowDialog.
		/// </summary>
		private frmRobotManager m_robotManager;
		private beldaNor.ecButton btnTeach;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;


		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Global object that references main class
		/// </summary>
		public ecCore AppMain;

		/// <summary>
		/// Construct dialog 
		/// </summary>
		public frmLocalWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				// If building the controls throws, the partly built form is disposed before the
				// exception is rethrown.
				InitializeComponent();
			}
			catch
			{
				Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool bDispose )
		{
			try
			{
				if( bDispose )
				{
					if (components != null) 
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose( bDispose );
			}
		}

		/// <summary>
		/// Enable/disable buttons based on the current step
		/// Set step content if necessary
		/// </summary>
		void InitStepData()
		{
			string sSpel = null;
			string sLocal = null;

			switch(m_step)
			{
				case 1:
					// choose local number page
					btnPrevious.Enabled = false;
					btnNext.Enabled = true;
					btnTeach.Enabled = false;
					btnFinish.Enabled = false;
					break;
				case 2:
				case 3:
				case 4:
					// teach origin, x, y points
					btnPrevious.Enabled = true;
					// Next stays disabled on a teach step until Teach succeeds for that step; the
					// flag persists, so going Back keeps Next enabled on steps already taught.
					btnNext.Enabled = m_stepsComplete[m_step];
					btnTeach.Enabled = true;
					btnFinish.Enabled = false;
					break;
				case 5:
					// define local, display result
					sLocal = "LOCAL " + m_localNumber;

					// Appends one XY string per taught point. With 3 points and X alignment on
					// local 2 the command becomes "LOCAL 2,<origin>,<X point>,<Y point>,X"; with 1
					// point it is "LOCAL 2,<origin>".
					for (int i = 1 ; i <= m_numberOfPoints ; ++i)
					{
						switch (i)
						{
							case 1:
								// this point may have uvw coordinates for the local rotation
								if (!chkUseU.Checked)
								{
									// if the checkbox is not checked, set uvw to the controller's default
									m_points[0].U = 0;
									m_points[0].V = 0;
									m_points[0].W = 0;
								}
								sSpel = String.Format("{0},{1}", sLocal, m_points[0].GetXYString());
								break;

							case 2:
								sSpel += "," + m_points[1].GetXYString();
								break;

							case 3:
								sSpel += "," + m_points[2].GetXYString();
								if (optAlignX.Checked)
								{
									sSpel += ",X";
								}
								else
								{
									sSpel += ",Y";
								}
								break;
						}
					} 

					// The code treats a return of 0 as success; any other value is passed to
					// MakeErrMsg for the message box.
					int ret = AppMain.Controller.ExecSPELCmd(sSpel, true, false, 5000);

					if (ret == 0)
					{
						AppMain.ProcessCmdsAndUpdate();
						m_localChanged = true;
						
						lblLocalDefined.Text = String.Format(CCaptions.GetCaption(1891), cmbLocalNumber.Text);
						// The new definition shown is read back from the robot's local table, not
						// taken from the command string.
						lblNewDef.Text = AppMain.Robot.Local.GetPoint(m_localNumber).GetXYString();
						lblLocalFinish.Text = CCaptions.GetCaption(1550);
					}
					else
					{
						lblLocalDefined.Text = String.Format(CCaptions.GetCaption(2876), cmbLocalNumber.Text);
						lblNewDef.Text = CCaptions.GetCaption(2856);
						lblLocalFinish.Text = CCaptions.GetCaption(2877);
						ecCore.MsgBox(AppMain.Controller.MakeErrMsg(ret));
					}

					if (!m_prevLocal.Defined)
					{
						lblPrevDef.Text = CCaptions.GetCaption(2856);
					}
					else
					{
						lblPrevDef.Text = m_prevLocal.GetXYString();
					}

					btnTeach.Enabled = false;
					btnPrevious.Enabled = true;
					btnNext.Enabled = false;
					// Finish needs a successful command. Back stays enabled so the operator can
					// reteach; re-entering step 5 sends the command again.
					btnFinish.Enabled = (ret == 0) ? true : false;
					break;
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep1 = new beldaNor.ecGroupBox();
            this.optAlignY = new beldaNor.ecRadioButton();
            this.optAlignX = new beldaNor.ecRadioButton();
            this.lblAlignmentAxis = new beldaNor.ecLabel();
            this.chkUseU = new beldaNor.ecCheckBox();
            this.cmbPoints = new beldaNor.ecComboBox();
            this.lblHowManyPoints = new beldaNor.ecLabel();
            this.cmbLocalNumber = new beldaNor.ecComboBox();
            this.lblSelectLocalNumber = new beldaNor.ecLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep2 = new beldaNor.ecGroupBox();
            this.lblStep2 = new beldaNor.ecLabel();
            this.picStep2 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep3 = new beldaNor.ecGroupBox();
            this.lblStep3 = new beldaNor.ecLabel();
            this.picStep3 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep4 = new beldaNor.ecGroupBox();
            this.lblStep4 = new beldaNor.ecLabel();
            this.picStep4 = new System.Windows.Forms.PictureBox();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gboxStep5 = new beldaNor.ecGroupBox();
            this.lblLocalFinish = new beldaNor.ecLabel();
            this.lblNewDef = new beldaNor.ecLabel();
            this.lblPrevDef = new beldaNor.ecLabel();
            this.lblNewDefLabel = new beldaNor.ecLabel();
            this.lblPrevDefLabel = new beldaNor.ecLabel();
            this.lblLocalDefined = new beldaNor.ecLabel();
            this.btnTeach = new beldaNor.ecButton();
            this.tabWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.btnFinish = new beldaNor.ecButton();
            this.btnNext = new beldaNor.ecButton();
            this.btnPrevious = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.ultraTabPageControl1.SuspendLayout();
            this.gboxStep1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.gboxStep2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep2)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.gboxStep3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep3)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.gboxStep4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStep4)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.gboxStep5.SuspendLayout();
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
            this.gboxStep1.CaptionID = 1286;
            this.gboxStep1.Controls.Add(this.optAlignY);
            this.gboxStep1.Controls.Add(this.optAlignX);
            this.gboxStep1.Controls.Add(this.lblAlignmentAxis);
            this.gboxStep1.Controls.Add(this.chkUseU);
            this.gboxStep1.Controls.Add(this.cmbPoints);
            this.gboxStep1.Controls.Add(this.lblHowManyPoints);
            this.gboxStep1.Controls.Add(this.cmbLocalNumber);
            this.gboxStep1.Controls.Add(this.lblSelectLocalNumber);
            this.gboxStep1.Location = new System.Drawing.Point(0, 0);
            this.gboxStep1.Name = "gboxStep1";
            this.gboxStep1.Size = new System.Drawing.Size(508, 284);
            this.gboxStep1.TabIndex = 0;
            this.gboxStep1.TabStop = false;
            this.gboxStep1.Text = "Step 1: Select Local Number";
            // 
            // optAlignY
            // 
            this.optAlignY.AutoSize = true;
            this.optAlignY.Enabled = false;
            this.optAlignY.Location = new System.Drawing.Point(260, 206);
            this.optAlignY.Name = "optAlignY";
            this.optAlignY.Size = new System.Drawing.Size(32, 17);
            this.optAlignY.TabIndex = 7;
            this.optAlignY.Text = "Y";
            this.optAlignY.UseVisualStyleBackColor = true;
            // 
            // optAlignX
            // 
            this.optAlignX.AutoSize = true;
            this.optAlignX.Checked = true;
            this.optAlignX.Enabled = false;
            this.optAlignX.Location = new System.Drawing.Point(216, 206);
            this.optAlignX.Name = "optAlignX";
            this.optAlignX.Size = new System.Drawing.Size(32, 17);
            this.optAlignX.TabIndex = 6;
            this.optAlignX.TabStop = true;
            this.optAlignX.Text = "X";
            this.optAlignX.UseVisualStyleBackColor = true;
            // 
            // lblAlignmentAxis
            // 
            this.lblAlignmentAxis.AutoSize = true;
            this.lblAlignmentAxis.CaptionID = 3037;
            this.lblAlignmentAxis.Enabled = false;
            this.lblAlignmentAxis.Location = new System.Drawing.Point(128, 208);
            this.lblAlignmentAxis.Name = "lblAlignmentAxis";
            this.lblAlignmentAxis.Size = new System.Drawing.Size(78, 13);
            this.lblAlignmentAxis.TabIndex = 5;
            this.lblAlignmentAxis.Text = "&Alignment Axis:";
            // 
            // chkUseU
            // 
            this.chkUseU.CaptionID = 3036;
            this.chkUseU.Enabled = false;
            this.chkUseU.Location = new System.Drawing.Point(130, 172);
            this.chkUseU.Name = "chkUseU";
            this.chkUseU.Size = new System.Drawing.Size(366, 16);
            this.chkUseU.TabIndex = 4;
            this.chkUseU.Text = "&Use U, V, W tool coordinates for local rotation";
            this.chkUseU.UseVisualStyleBackColor = true;
            // 
            // cmbPoints
            // 
            this.cmbPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoints.FormattingEnabled = true;
            this.cmbPoints.IgnoreSelectionChange = false;
            this.cmbPoints.Location = new System.Drawing.Point(288, 128);
            this.cmbPoints.Name = "cmbPoints";
            this.cmbPoints.Size = new System.Drawing.Size(120, 21);
            this.cmbPoints.TabIndex = 3;
            this.cmbPoints.SelectedIndexChanged += new System.EventHandler(this.cmbPoints_SelectedIndexChanged);
            // 
            // lblHowManyPoints
            // 
            this.lblHowManyPoints.AutoSize = true;
            this.lblHowManyPoints.CaptionID = 1288;
            this.lblHowManyPoints.Location = new System.Drawing.Point(128, 132);
            this.lblHowManyPoints.Name = "lblHowManyPoints";
            this.lblHowManyPoints.Size = new System.Drawing.Size(149, 13);
            this.lblHowManyPoints.TabIndex = 2;
            this.lblHowManyPoints.Text = "&How many points will be used:";
            // 
            // cmbLocalNumber
            // 
            this.cmbLocalNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLocalNumber.FormattingEnabled = true;
            this.cmbLocalNumber.IgnoreSelectionChange = false;
            this.cmbLocalNumber.Location = new System.Drawing.Point(288, 84);
            this.cmbLocalNumber.Name = "cmbLocalNumber";
            this.cmbLocalNumber.Size = new System.Drawing.Size(44, 21);
            this.cmbLocalNumber.TabIndex = 1;
            this.cmbLocalNumber.SelectedIndexChanged += new System.EventHandler(this.cmbLocalNumber_SelectedIndexChanged);
            // 
            // lblSelectLocalNumber
            // 
            this.lblSelectLocalNumber.AutoSize = true;
            this.lblSelectLocalNumber.CaptionID = 1287;
            this.lblSelectLocalNumber.Location = new System.Drawing.Point(128, 88);
            this.lblSelectLocalNumber.Name = "lblSelectLocalNumber";
            this.lblSelectLocalNumber.Size = new System.Drawing.Size(147, 13);
            this.lblSelectLocalNumber.TabIndex = 0;
            this.lblSelectLocalNumber.Text = "&Select local number to define:";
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
            this.gboxStep2.CaptionID = 1289;
            this.gboxStep2.Controls.Add(this.lblStep2);
            this.gboxStep2.Controls.Add(this.picStep2);
            this.gboxStep2.Location = new System.Drawing.Point(0, 0);
            this.gboxStep2.Name = "gboxStep2";
            this.gboxStep2.Size = new System.Drawing.Size(508, 284);
            this.gboxStep2.TabIndex = 0;
            this.gboxStep2.TabStop = false;
            this.gboxStep2.Text = "Step 2: Teach Origin Point";
            // 
            // lblStep2
            // 
            this.lblStep2.CaptionID = 1290;
            this.lblStep2.Location = new System.Drawing.Point(304, 40);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(184, 216);
            this.lblStep2.TabIndex = 3;
            this.lblStep2.Text = "Click the Teach button and align the end effector with the local origin.";
            this.lblStep2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picStep2
            // 
            this.picStep2.BackColor = System.Drawing.Color.White;
            this.picStep2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep2.Location = new System.Drawing.Point(16, 40);
            this.picStep2.Name = "picStep2";
            this.picStep2.Size = new System.Drawing.Size(268, 216);
            this.picStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStep2.TabIndex = 2;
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
            this.gboxStep3.CaptionID = 1303;
            this.gboxStep3.Controls.Add(this.lblStep3);
            this.gboxStep3.Controls.Add(this.picStep3);
            this.gboxStep3.Location = new System.Drawing.Point(0, 0);
            this.gboxStep3.Name = "gboxStep3";
            this.gboxStep3.Size = new System.Drawing.Size(508, 284);
            this.gboxStep3.TabIndex = 1;
            this.gboxStep3.TabStop = false;
            this.gboxStep3.Text = "Step 3: Teach X Point";
            // 
            // lblStep3
            // 
            this.lblStep3.CaptionID = 1304;
            this.lblStep3.Location = new System.Drawing.Point(304, 40);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(184, 216);
            this.lblStep3.TabIndex = 5;
            this.lblStep3.Text = "Click the Teach button and align the end effector with a point on the local X axi" +
                "s.";
            this.lblStep3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picStep3
            // 
            this.picStep3.BackColor = System.Drawing.Color.White;
            this.picStep3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep3.Location = new System.Drawing.Point(16, 40);
            this.picStep3.Name = "picStep3";
            this.picStep3.Size = new System.Drawing.Size(268, 216);
            this.picStep3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStep3.TabIndex = 4;
            this.picStep3.TabStop = false;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.gboxStep4);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(512, 284);
            // 
            // gboxStep4
            // 
            this.gboxStep4.CaptionID = 1305;
            this.gboxStep4.Controls.Add(this.lblStep4);
            this.gboxStep4.Controls.Add(this.picStep4);
            this.gboxStep4.Location = new System.Drawing.Point(0, 0);
            this.gboxStep4.Name = "gboxStep4";
            this.gboxStep4.Size = new System.Drawing.Size(508, 284);
            this.gboxStep4.TabIndex = 2;
            this.gboxStep4.TabStop = false;
            this.gboxStep4.Text = "Step 4: Teach Y Point";
            // 
            // lblStep4
            // 
            this.lblStep4.CaptionID = 1316;
            this.lblStep4.Location = new System.Drawing.Point(304, 40);
            this.lblStep4.Name = "lblStep4";
            this.lblStep4.Size = new System.Drawing.Size(184, 216);
            this.lblStep4.TabIndex = 7;
            this.lblStep4.Text = "Click the Teach button and align the end effector with a point on the local Y axi" +
                "s.";
            this.lblStep4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picStep4
            // 
            this.picStep4.BackColor = System.Drawing.Color.White;
            this.picStep4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStep4.Location = new System.Drawing.Point(16, 40);
            this.picStep4.Name = "picStep4";
            this.picStep4.Size = new System.Drawing.Size(268, 216);
            this.picStep4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picStep4.TabIndex = 6;
            this.picStep4.TabStop = false;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gboxStep5);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(512, 284);
            // 
            // gboxStep5
            // 
            this.gboxStep5.CaptionID = 1892;
            this.gboxStep5.Controls.Add(this.lblLocalFinish);
            this.gboxStep5.Controls.Add(this.lblNewDef);
            this.gboxStep5.Controls.Add(this.lblPrevDef);
            this.gboxStep5.Controls.Add(this.lblNewDefLabel);
            this.gboxStep5.Controls.Add(this.lblPrevDefLabel);
            this.gboxStep5.Controls.Add(this.lblLocalDefined);
            this.gboxStep5.Location = new System.Drawing.Point(0, 0);
            this.gboxStep5.Name = "gboxStep5";
            this.gboxStep5.Size = new System.Drawing.Size(508, 284);
            this.gboxStep5.TabIndex = 0;
            this.gboxStep5.TabStop = false;
            this.gboxStep5.Text = "Finish";
            // 
            // lblLocalFinish
            // 
            this.lblLocalFinish.CaptionID = 1550;
            this.lblLocalFinish.Location = new System.Drawing.Point(68, 228);
            this.lblLocalFinish.Name = "lblLocalFinish";
            this.lblLocalFinish.Size = new System.Drawing.Size(368, 52);
            this.lblLocalFinish.TabIndex = 5;
            this.lblLocalFinish.Text = "Click Finish to save the new definition or click Cancel";
            this.lblLocalFinish.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // lblLocalDefined
            // 
            this.lblLocalDefined.Location = new System.Drawing.Point(92, 68);
            this.lblLocalDefined.Name = "lblLocalDefined";
            this.lblLocalDefined.Size = new System.Drawing.Size(316, 24);
            this.lblLocalDefined.TabIndex = 0;
            this.lblLocalDefined.Text = "Local xx has been sucessfully defined";
            this.lblLocalDefined.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnTeach
            // 
            this.btnTeach.CaptionID = 1645;
            this.btnTeach.Enabled = false;
            this.btnTeach.Location = new System.Drawing.Point(336, 296);
            this.btnTeach.Name = "btnTeach";
            this.btnTeach.Size = new System.Drawing.Size(80, 24);
            this.btnTeach.TabIndex = 8;
            this.btnTeach.Text = "Teach...";
            this.btnTeach.UseVisualStyleBackColor = true;
            this.btnTeach.Click += new System.EventHandler(this.btnTeach_Click);
            // 
            // tabWizard
            // 
            this.tabWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl1);
            this.tabWizard.Controls.Add(this.ultraTabPageControl2);
            this.tabWizard.Controls.Add(this.ultraTabPageControl3);
            this.tabWizard.Controls.Add(this.ultraTabPageControl4);
            this.tabWizard.Controls.Add(this.ultraTabPageControl5);
            this.tabWizard.Location = new System.Drawing.Point(4, 4);
            this.tabWizard.Name = "tabWizard";
            this.tabWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabWizard.Size = new System.Drawing.Size(512, 284);
            this.tabWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Office2007Ribbon;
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
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "Step4";
            ultraTab5.Key = "Finish";
            ultraTab5.TabPage = this.ultraTabPageControl4;
            ultraTab5.Text = "Finish";
            this.tabWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5});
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
            this.btnFinish.Text = "Finish";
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
            this.btnNext.Text = "Next >";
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
            this.btnPrevious.Text = "< Back";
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
            // frmLocalWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(517, 328);
            this.Controls.Add(this.btnTeach);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.tabWizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLocalWizard";
            this.ShowInTaskbar = false;
            this.Text = "Local Wizard";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLocalWizard_FormClosed);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmLocalWizard_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmLocalWizard_HelpRequested);
            this.Load += new System.EventHandler(this.frmLocalWizard_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.gboxStep1.ResumeLayout(false);
            this.gboxStep1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.gboxStep2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep2)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.gboxStep3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep3)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.gboxStep4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picStep4)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.gboxStep5.ResumeLayout(false);
            this.gboxStep5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabWizard)).EndInit();
            this.tabWizard.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		private void frmLocalWizard_Load(object sender, System.EventArgs e)
		{
			m_step = 1;
			m_localChanged = false;
            // Captions are loaded before the language-specific layout below, which then moves the
            // captioned controls.
            CCaptions.LoadCaptions(this.Controls);
			this.CancelButton = btnCancel;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = CCaptions.GetCaption(1285);

            // Language IDs 1 to 3 shift step 1 controls to fit the translated captions; any other
            // ID keeps the designer layout. This runs before scaling so the new positions are
            // scaled too.
            switch (ecCore.LangID)
            {
                case 1:
                    optAlignX.Left = 368;
                    optAlignY.Left = 402;
                    break;
                case 2:
                    lblSelectLocalNumber.Left = 96;
                    lblHowManyPoints.Left = 96;

                    chkUseU.Left = 98;
                    chkUseU.Width = 300;
                    chkUseU.Height = 32;
                    lblAlignmentAxis.Location = new Point(96, 216);
                    optAlignX.Location = new Point(200, 216);
                    optAlignY.Location = new Point(240, 216);
                    lblLocalFinish.TextAlign = ContentAlignment.TopLeft;
                    break;
                case 3:
                    lblSelectLocalNumber.Left = 96;
                    lblHowManyPoints.Left = 96;

                    chkUseU.Left = 98;
                    lblAlignmentAxis.Left = 96;
                    optAlignX.Left = 196;
                    optAlignY.Left = 240;
                    break;
            }

            beldaNor.Utils.MyPerformScaling(this);
            AppMain.CenterOnMainForm(this);

			// setup robot manager
			m_robotManager = new frmRobotManager();
            m_robotManager.MinimizeBox = false;
            m_robotManager.MaximizeBox = false;
            m_robotManager.StartPosition = FormStartPosition.CenterScreen;
            m_robotManager.Robot = AppMain.Robot;
			m_robotManager.AppMain = AppMain;
			m_robotManager.RobotManager = AppMain.RobotManager;
			// Configured with the same robot and manager objects as the main application, so the
			// position read after teaching comes from the same controller.
			m_robotManager.Mode = 2;
			m_robotManager.Text = CCaptions.GetCaption(1893);

			// init points
			m_stepsComplete = new bool[6];
			System.Array.Clear(m_stepsComplete, 0, 6);

			m_points = new CRobotPoint[3];
			for (int i = 0 ; i < 3 ; i++)
			{
				m_points[i] = new CRobotPoint();
			}

			// fill in local numbers
			for (int i = 1 ; i <= 15 ; ++i)
			{
				// Items are ints 1 to 15; Next reads the choice back by parsing the combo text.
				cmbLocalNumber.Items.Add(i);
			}


			// Setting the index raises SelectedIndexChanged, which enables Next.
			cmbLocalNumber.SelectedIndex = 0;

            picStep2.Load(ecCore.AppImagePath + "localOrigin.jpg");
            picStep3.Load(ecCore.AppImagePath + "localX.jpg");
            picStep4.Load(ecCore.AppImagePath + "localY.jpg");

			// Each item carries a point count of 1 or 3; selecting index 0 raises
			// cmbPoints_SelectedIndexChanged, which sets up the single-point options.
			cmbPoints.Items.Add(new SListItem(CCaptions.GetCaption(2800), 1));
			cmbPoints.Items.Add(new SListItem(CCaptions.GetCaption(2802), 3));
			cmbPoints.SelectedIndex = 0;

			// m_step is 1 here, so only Next is enabled.
			InitStepData();
		}

		private void frmLocalWizard_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling stops the form from entering the question-mark help cursor mode and shows
			// the wizard's help topic instead.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.RobotMgrLocalWizard);
		}

		private void frmLocalWizard_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.RobotMgrLocalWizard);
		}

		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			// close the robot manager
			m_stepsComplete[m_stepsComplete.Length - 1] = true;		// "OK" has been clicked at this point
			AppMain.RobotManager.Close(m_robotManager, true);

			// set the return value
			DialogResult = DialogResult.OK;

			// close this dialog
			Close();
		}

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (m_step < 5)
			{
				switch(m_step)
				{
					// Step 1 settings are read only when leaving step 1, so changes made after
					// going Back take effect on the next Next.
					case 1:
						// save settings
                        SListItem item = (SListItem)cmbPoints.SelectedItem;
                        m_numberOfPoints = item.Value;
						m_localNumber = Int32.Parse(cmbLocalNumber.Text);
						m_prevLocal = AppMain.Robot.Local.GetPoint(m_localNumber);
						++ m_step;
						break;
					case 2:
						// With 1 point the X and Y steps are skipped, going straight from step 2
						// to step 5.
						if (m_numberOfPoints == 1)
						{
							m_step = 5;	// only need to teach the origin point, so skip
						}
						else
						{
							++ m_step;
						}
						break;
					case 3:
						if (m_numberOfPoints == 2)
						{
							m_step = 5;	// only need to teach the origin and X points, so skip
						}
						else
						{
							++ m_step;
						}
						break;
					default:
						++ m_step;
						break;
				}

				// switch the tab
				tabWizard.SelectedTab = tabWizard.Tabs[m_step - 1];

				InitStepData();
			}
		}

		private void btnPrevious_Click(object sender, System.EventArgs e)
		{
			if (m_step > 1)
			{
				switch (m_step)
				{
					// Mirrors the skips in btnNext_Click: with 1 point, Back from step 5 returns
					// to step 2.
					case 5:
						if (m_numberOfPoints == 2)
						{
							m_step = 3;
						}
						else if (m_numberOfPoints == 1)
						{
							m_step = 2;
						}
						else
						{
							-- m_step;
						}
						break;
					default:
						-- m_step;
						break;
				}

				// switch the tab
				tabWizard.SelectedTab = tabWizard.Tabs[m_step - 1];

				InitStepData();
			}
		}

		private void btnTeach_Click(object sender, System.EventArgs e)
		{
			// tell Robot Manager what we want to teach
			switch (m_step)
			{
				case 2:  m_robotManager.lblPrompt.Text = CCaptions.GetCaption(2803);
					break;
				case 3:  m_robotManager.lblPrompt.Text = CCaptions.GetCaption(2804);
					break;
				case 4:  m_robotManager.lblPrompt.Text = CCaptions.GetCaption(2805);
					break;
			}

			// Blocks until the operator closes the robot manager; only OK counts as a taught
			// point.
			DialogResult mgrDlgResult = m_robotManager.ShowDialog();

			if (mgrDlgResult == DialogResult.OK)
			{
				m_stepsComplete[m_step] = true;
				btnNext.Enabled = true;

				switch(m_step)
				{
					case 2:
						// Fills the step's point with the robot's current position after the
						// operator has moved it there.
						AppMain.Controller.GetCurrPos(0, m_points[0]);
						break;
					case 3:
						AppMain.Controller.GetCurrPos(0, m_points[1]);
						break;
					case 4:
						AppMain.Controller.GetCurrPos(0, m_points[2]);
						break;
				}

				// go to the next step
				btnNext_Click(this, null);
			}
		}

		private void tabWizard_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			int nIndex = (int)tabWizard.SelectedTab.Index;
		}

		private void cmbLocalNumber_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnNext.Enabled = true;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves m_stepsComplete unset, so FormClosed restores the previous local if one was
			// sent.
			AppMain.RobotManager.Close(m_robotManager, true);
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void cmbPoints_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            SListItem item = (SListItem)cmbPoints.SelectedItem;

            // Point count 1 allows the U, V, W option; point count 3 allows choosing the alignment
            // axis. Each mode disables the other mode's controls.
            switch (item.Value)
			{
				case 1:
					chkUseU.Enabled = true;
					lblAlignmentAxis.Enabled = false;
					optAlignX.Enabled = false;
					optAlignY.Enabled = false;
					break;
				case 3:
					chkUseU.Enabled = false;
					lblAlignmentAxis.Enabled = true;
					optAlignX.Enabled = true;
					optAlignY.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Restore the previous local on wizard cancel
		/// </summary>
		private void frmLocalWizard_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			string prevSpel = null;	// prev local SPEL command
			string sLocal = null;	// local number in a string

			// Runs for every close, including the title bar close. It restores only when Finish
			// was not clicked and a new local was accepted by the controller.
			if (!m_stepsComplete[m_stepsComplete.Length - 1] && m_localChanged)
			{
				// wizard was not completed and the local was changed
				// undo the local change if necessary

				if (m_prevLocal.Defined)
				{
					sLocal = "LOCAL " + m_localNumber;
					prevSpel = String.Format("{0},{1}", sLocal, m_prevLocal.GetXYString());
				}
				else
				{
					// A local that was undefined before the wizard is cleared rather than
					// redefined.
					prevSpel = "LocalClr " + m_localNumber;
				}

                // The result is ignored; the form is already closed, so a failed restore is not
                // reported.
                int ret = AppMain.Controller.ExecSPELCmd(prevSpel, true, true, 5000);		// throw away response

			}
		}
	} //class
} //namespace
