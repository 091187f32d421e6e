/*
 * Runs an operator window in which a user picks a configured program, starts it on a robot
 * controller, follows its output and answers input prompts in an embedded program-editor control,
 * with optional live camera video beside it. Load builds the layout from the project's
 * operator-window settings and the controller's control device, and it hides the run controls for
 * remote and OP devices. The controller's events come in through ProcessControllerEvent, which
 * sets the Start/Stop/Pause/Continue buttons and the status bar. Shown then stays in a loop that
 * pumps messages, processes queued commands and reconnects network cameras until FormClosing sets
 * m_closing. AppendText, ClearText and the two-argument AppendErrorText write only while Active,
 * which Load sets at its end and FormClosed clears.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using ProgEditLibSh;
using AxProgEditLibSh;
using beldaNor;
using DorteZo;
using AxDorteZo;

namespace beldaTo
{
	/// <summary>
	/// Form that hosts the operator controls, the status bar, the video area and the output editor;
	/// it must be given AppMain and OperatorWindow before it is shown.
	/// </summary>
	internal class frmOperator : System.Windows.Forms.Form
	{
        private ecButton btnIOMonitor;
        private ecLabel lblSafeguard;
        private ecLabel lblEstop;
        private ecButton btnSystemHistory;
        private ecLabel lblWarning;
        private AxRcsvideo picVision;
        private ecComboBox cmbCamera;
        private ecLabel lblCamera;
        private AxProgedit txtRun;
        private ecButton btnSimulator;
        private ecPanel panStatus;
        private ecLabel lblProgram;
        private ecComboBox cmbPrograms;
        private ecButton btnStart;
        private ecButton btnStop;
        private ecButton btnPause;
        private ecButton btnContinue;
        private ecButton btnRobotMgr;
        private ecGroupBox gboxOprWindow;
        private ecPanel panOpr;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Load, the event handlers and the public methods all read the controller, project and
		/// vision objects through this, so it must be set before the form loads.
		/// </summary>
		public ecCore AppMain;
		/// <summary>
		/// Gate for the output methods: false until the end of Load and false again from
		/// FormClosed.
		/// </summary>
		public bool Active;
		/// <summary>
		/// Notified through SetClosed as the last step of FormClosed.
		/// </summary>
		public COperatorWindow OperatorWindow;

		/// <summary>
		/// Loop flag for frmOperator_Shown; FormClosing sets it only when the close is not
		/// cancelled.
		/// </summary>
		private bool m_closing;
		/// <summary>
		/// Set by the TasksRunning event so that the Shown loop reconnects network cameras on its
		/// next pass instead of waiting for its counter.
		/// </summary>
		private bool m_connectNetWorkCamerasNow;
		/// <summary>
		/// Task that asked for input through EnableInput; the line the user enters is queued with
		/// this ID.
		/// </summary>
		private int m_inputTaskID;
		/// <summary>
		/// True when a remote or OP device has an open project with neither the I/O monitor nor the
		/// system history button; Resize then gives the editor the panel's height.
		/// </summary>
		private bool m_hidePanel;
		/// <summary>
		/// True only while InitializeComponent runs, so that Resize events raised by designer
		/// layout return early.
		/// </summary>
		private bool m_loading;
		/// <summary>
		/// True from EnableInput until Enter is pressed in the editor or Stop is clicked; only then
		/// does Enter send a line.
		/// </summary>
		private bool m_processingInput = false;
		/// <summary>
		/// Tracks whether the vision display is bound to picVision; EnableVideo uses it to act only
		/// on changes, and the Shown loop refreshes cameras only while it is set.
		/// </summary>
		private bool m_videoEnabled;
        /// <summary>
        /// Created in Load and reused for the warning label's hover text in Load and on TaskError
        /// events.
        /// </summary>
        private ToolTip m_warningToolTip;

		/// <summary>
		/// m_loading wraps InitializeComponent so that Resize ignores the designer's layout passes;
		/// if construction fails, the form is disposed and the exception rethrown.
		/// </summary>
		public frmOperator()
		{
			//
			// Required for Windows Form Designer support
			//
			try
			{
				m_loading = true;
				InitializeComponent();
				m_processingInput = false;
				m_loading = false;
				Active = false;
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// A disposing call releases the designer components first and disposes the base in
			// finally, so the base still runs if that throws.
			if (disposing)
			{
				try
				{
					if (components != null) components.Dispose();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Designer layout: a 940x632 fixed dialog with a 32-pixel status bar on top, a 640x480
		/// video control, the output editor to its right and a 120-pixel operator panel docked at
		/// the bottom; Stop, Pause and Continue start disabled.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOperator));
            this.btnRobotMgr = new beldaNor.ecButton();
            this.btnContinue = new beldaNor.ecButton();
            this.btnPause = new beldaNor.ecButton();
            this.btnStop = new beldaNor.ecButton();
            this.btnStart = new beldaNor.ecButton();
            this.cmbPrograms = new beldaNor.ecComboBox();
            this.lblProgram = new beldaNor.ecLabel();
            this.gboxOprWindow = new beldaNor.ecGroupBox();
            this.btnSimulator = new beldaNor.ecButton();
            this.cmbCamera = new beldaNor.ecComboBox();
            this.lblCamera = new beldaNor.ecLabel();
            this.btnSystemHistory = new beldaNor.ecButton();
            this.btnIOMonitor = new beldaNor.ecButton();
            this.panOpr = new beldaNor.ecPanel();
            this.panStatus = new beldaNor.ecPanel();
            this.lblWarning = new beldaNor.ecLabel();
            this.lblSafeguard = new beldaNor.ecLabel();
            this.lblEstop = new beldaNor.ecLabel();
            this.picVision = new AxDorteZo.AxRcsvideo();
            this.txtRun = new AxProgEditLibSh.AxProgedit();
            this.gboxOprWindow.SuspendLayout();
            this.panOpr.SuspendLayout();
            this.panStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRun)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRobotMgr
            // 
            this.btnRobotMgr.CaptionID = 38;
            this.btnRobotMgr.Location = new System.Drawing.Point(384, 16);
            this.btnRobotMgr.Name = "btnRobotMgr";
            this.btnRobotMgr.Size = new System.Drawing.Size(100, 24);
            this.btnRobotMgr.TabIndex = 6;
            this.btnRobotMgr.Text = "Robot Manager";
            this.btnRobotMgr.UseVisualStyleBackColor = true;
            this.btnRobotMgr.Click += new System.EventHandler(this.btnRobotMgr_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.CaptionID = 33;
            this.btnContinue.Enabled = false;
            this.btnContinue.Location = new System.Drawing.Point(288, 56);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(80, 40);
            this.btnContinue.TabIndex = 5;
            this.btnContinue.Text = "Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // btnPause
            // 
            this.btnPause.CaptionID = 32;
            this.btnPause.Enabled = false;
            this.btnPause.Location = new System.Drawing.Point(192, 56);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(80, 40);
            this.btnPause.TabIndex = 4;
            this.btnPause.Text = "Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.CaptionID = 31;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(97, 56);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 40);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.CaptionID = 30;
            this.btnStart.Location = new System.Drawing.Point(6, 56);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 40);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // cmbPrograms
            // 
            this.cmbPrograms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPrograms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrograms.FormattingEnabled = true;
            this.cmbPrograms.IgnoreSelectionChange = false;
            this.cmbPrograms.Location = new System.Drawing.Point(96, 19);
            this.cmbPrograms.Name = "cmbPrograms";
            this.cmbPrograms.Size = new System.Drawing.Size(272, 21);
            this.cmbPrograms.TabIndex = 1;
            // 
            // lblProgram
            // 
            this.lblProgram.AutoSize = true;
            this.lblProgram.CaptionID = 39;
            this.lblProgram.Location = new System.Drawing.Point(3, 22);
            this.lblProgram.Name = "lblProgram";
            this.lblProgram.Size = new System.Drawing.Size(88, 13);
            this.lblProgram.TabIndex = 0;
            this.lblProgram.Text = "Program To Run:";
            // 
            // gboxOprWindow
            // 
            this.gboxOprWindow.Controls.Add(this.btnSimulator);
            this.gboxOprWindow.Controls.Add(this.cmbCamera);
            this.gboxOprWindow.Controls.Add(this.lblCamera);
            this.gboxOprWindow.Controls.Add(this.btnSystemHistory);
            this.gboxOprWindow.Controls.Add(this.btnIOMonitor);
            this.gboxOprWindow.Controls.Add(this.btnRobotMgr);
            this.gboxOprWindow.Controls.Add(this.btnContinue);
            this.gboxOprWindow.Controls.Add(this.btnPause);
            this.gboxOprWindow.Controls.Add(this.btnStop);
            this.gboxOprWindow.Controls.Add(this.btnStart);
            this.gboxOprWindow.Controls.Add(this.cmbPrograms);
            this.gboxOprWindow.Controls.Add(this.lblProgram);
            this.gboxOprWindow.Location = new System.Drawing.Point(4, 4);
            this.gboxOprWindow.Name = "gboxOprWindow";
            this.gboxOprWindow.Size = new System.Drawing.Size(636, 108);
            this.gboxOprWindow.TabIndex = 0;
            this.gboxOprWindow.TabStop = false;
            // 
            // btnSimulator
            // 
            this.btnSimulator.CaptionID = 3354;
            this.btnSimulator.Location = new System.Drawing.Point(504, 72);
            this.btnSimulator.Name = "btnSimulator";
            this.btnSimulator.Size = new System.Drawing.Size(100, 24);
            this.btnSimulator.TabIndex = 17;
            this.btnSimulator.Text = "Simulator";
            this.btnSimulator.UseVisualStyleBackColor = true;
            this.btnSimulator.Click += new System.EventHandler(this.btnSimulator_Click);
            // 
            // cmbCamera
            // 
            this.cmbCamera.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCamera.FormattingEnabled = true;
            this.cmbCamera.IgnoreSelectionChange = false;
            this.cmbCamera.Location = new System.Drawing.Point(548, 16);
            this.cmbCamera.Name = "cmbCamera";
            this.cmbCamera.Size = new System.Drawing.Size(52, 21);
            this.cmbCamera.TabIndex = 16;
            this.cmbCamera.SelectedIndexChanged += new System.EventHandler(this.cmbCamera_SelectedIndexChanged);
            // 
            // lblCamera
            // 
            this.lblCamera.AutoSize = true;
            this.lblCamera.CaptionID = 2694;
            this.lblCamera.Location = new System.Drawing.Point(504, 20);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(46, 13);
            this.lblCamera.TabIndex = 15;
            this.lblCamera.Text = "Camera:";
            // 
            // btnSystemHistory
            // 
            this.btnSystemHistory.CaptionID = 3054;
            this.btnSystemHistory.Location = new System.Drawing.Point(384, 72);
            this.btnSystemHistory.Name = "btnSystemHistory";
            this.btnSystemHistory.Size = new System.Drawing.Size(100, 24);
            this.btnSystemHistory.TabIndex = 8;
            this.btnSystemHistory.Text = "System History";
            this.btnSystemHistory.UseVisualStyleBackColor = true;
            this.btnSystemHistory.Click += new System.EventHandler(this.btnSystemHistory_Click);
            // 
            // btnIOMonitor
            // 
            this.btnIOMonitor.CaptionID = 81;
            this.btnIOMonitor.Location = new System.Drawing.Point(384, 44);
            this.btnIOMonitor.Name = "btnIOMonitor";
            this.btnIOMonitor.Size = new System.Drawing.Size(100, 24);
            this.btnIOMonitor.TabIndex = 7;
            this.btnIOMonitor.Text = "I/O Monitor";
            this.btnIOMonitor.UseVisualStyleBackColor = true;
            this.btnIOMonitor.Click += new System.EventHandler(this.btnIOMonitor_Click);
            // 
            // panOpr
            // 
            this.panOpr.Controls.Add(this.gboxOprWindow);
            this.panOpr.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panOpr.Location = new System.Drawing.Point(0, 512);
            this.panOpr.Name = "panOpr";
            this.panOpr.Size = new System.Drawing.Size(940, 120);
            this.panOpr.TabIndex = 2;
            // 
            // panStatus
            // 
            this.panStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panStatus.Controls.Add(this.lblWarning);
            this.panStatus.Controls.Add(this.lblSafeguard);
            this.panStatus.Controls.Add(this.lblEstop);
            this.panStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panStatus.Location = new System.Drawing.Point(0, 0);
            this.panStatus.Name = "panStatus";
            this.panStatus.Size = new System.Drawing.Size(940, 32);
            this.panStatus.TabIndex = 0;
            // 
            // lblWarning
            // 
            this.lblWarning.CaptionID = 2952;
            this.lblWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.Location = new System.Drawing.Point(392, 8);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(88, 16);
            this.lblWarning.TabIndex = 2;
            this.lblWarning.Text = "Warning";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblWarning.Visible = false;
            // 
            // lblSafeguard
            // 
            this.lblSafeguard.AutoSize = true;
            this.lblSafeguard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafeguard.Location = new System.Drawing.Point(152, 8);
            this.lblSafeguard.Name = "lblSafeguard";
            this.lblSafeguard.Size = new System.Drawing.Size(96, 13);
            this.lblSafeguard.TabIndex = 1;
            this.lblSafeguard.Text = "Safeguard: OFF";
            // 
            // lblEstop
            // 
            this.lblEstop.AutoSize = true;
            this.lblEstop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEstop.Location = new System.Drawing.Point(16, 8);
            this.lblEstop.Name = "lblEstop";
            this.lblEstop.Size = new System.Drawing.Size(72, 13);
            this.lblEstop.TabIndex = 0;
            this.lblEstop.Text = "EStop: OFF";
            // 
            // picVision
            // 
            this.picVision.Enabled = true;
            this.picVision.Location = new System.Drawing.Point(0, 32);
            this.picVision.Name = "picVision";
            this.picVision.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("picVision.OcxState")));
            this.picVision.Size = new System.Drawing.Size(640, 480);
            this.picVision.TabIndex = 3;
            // 
            // txtRun
            // 
            this.txtRun.Location = new System.Drawing.Point(644, 36);
            this.txtRun.Name = "txtRun";
            this.txtRun.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("txtRun.OcxState")));
            this.txtRun.Size = new System.Drawing.Size(292, 472);
            this.txtRun.TabIndex = 4;
            this.txtRun.KeyPressEvent += new AxProgEditLibSh._DProgeditEvents_KeyPressEventHandler(this.txtRun_KeyPressEvent);
            this.txtRun.FormatLine += new AxProgEditLibSh._DProgeditEvents_FormatLineEventHandler(this.txtRun_FormatLine);
            // 
            // frmOperator
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(940, 632);
            this.Controls.Add(this.txtRun);
            this.Controls.Add(this.picVision);
            this.Controls.Add(this.panStatus);
            this.Controls.Add(this.panOpr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOperator";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Operator Window";
            this.Load += new System.EventHandler(this.frmOperator_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmOperator_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.frmOperator_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOperator_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmOperator_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOperator_FormClosing);
            this.Resize += new System.EventHandler(this.frmOperator_Resize);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmOperator_HelpRequested);
            this.gboxOprWindow.ResumeLayout(false);
            this.gboxOprWindow.PerformLayout();
            this.panOpr.ResumeLayout(false);
            this.panStatus.ResumeLayout(false);
            this.panStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRun)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Output sent before Load finishes or after the form closes is dropped.
		/// </summary>
		public void AppendText(string txt)
		{
			if (Active)
			{
				txtRun.AppendText(txt);
			}
		}
		
		/// <summary>
		/// Writes a header line and a message line in the parser's error color, starting from the
		/// caret line that GetCurrLineCol reports.
		/// </summary>
		public void AppendErrorText(string errInfo, string errMsg)
		{
			int curLine = 0;
			int curCol = 0;

			if (!Active) 
			{
				return;
			}

			// The caret line read here is the first line given to SetFLine, after a new line is
			// appended.
			txtRun.GetCurrLineCol(ref curLine, ref curCol);
			txtRun.AppendText("\r\n");
			txtRun.SetFLine(curLine, ecCore.SetProgEditTextColor(errInfo, (ProgEditLibSh.Colors)AppMain.Parser.ErrorColor), false);
			if (curLine + 1 > txtRun.GetLineCount())
			{
				txtRun.InsertLineAfter(curLine);
			}
			else
			{
				curLine = curLine + 1;
			}
			txtRun.AppendText("\r\n");
			txtRun.SetFLine(curLine, ecCore.SetProgEditTextColor(errMsg, (ProgEditLibSh.Colors)AppMain.Parser.ErrorColor), false);
		}

		/// <summary>
		/// Single-line variant of the method above, with the same color; it does not check Active.
		/// </summary>
		public void AppendErrorText(string errMsg)
		{
			int curLine = 0;
			int curCol = 0;

			txtRun.GetCurrLineCol(ref curLine, ref curCol);
			txtRun.AppendText("\r\n");
			txtRun.SetFLine(curLine, ecCore.SetProgEditTextColor(errMsg, (ProgEditLibSh.Colors)AppMain.Parser.ErrorColor), false);
		}

		public void ClearText()
		{
			if (Active)
			{
				txtRun.DeleteAllLines();
			}
		}

		/// <summary>
		/// Switches the read-only editor into input mode for a task: the "?" prompt appended here
		/// is what txtRun_KeyPressEvent strips from the entered line before queuing it.
		/// </summary>
		public void EnableInput(int taskID)
		{
			txtRun.ReadOnly = false;
			m_inputTaskID = taskID;
			m_processingInput = true;
			txtRun.AppendText("?");
			txtRun.Focus();
		}

		/// <summary>
		/// Binds or releases the vision display only when the state changes and only while
		/// picVision is visible; m_videoEnabled takes the requested value in every case, which also
		/// starts or stops the camera refresh in the Shown loop.
		/// </summary>
		public void EnableVideo(bool enable)
		{
			SListItem item = null;

			if (picVision.Visible)
			{
				if (enable)
				{
					if (!m_videoEnabled)
					{
						AppMain.VisionGuide.SetDisplay(picVision.hWnd, picVision.ClientWidth,
							picVision.ClientHeight, -1);
						picVision.PaintBackground = false;

						// Set current camera to the selected one
						item = (SListItem)cmbCamera.SelectedItem;
						// The camera value comes from the selected SListItem; the first entry that
						// Load adds has value 0.
						AppMain.VisionGuide.CurrentCamera = item.Value;
					}
				}
				else
				{
					if (m_videoEnabled)
					{
						AppMain.VisionGuide.ReleaseDisplay(picVision.hWnd);
						picVision.PaintBackground = true;
					}
				}
			}
			m_videoEnabled = enable;
		}

		/// <summary>
		/// Maps each controller event onto button states and the status bar; cases with only a
		/// break change nothing here.
		/// </summary>
		public void ProcessControllerEvent(CController.ControllerEventArgs e)
		{
            switch (e.EventID)
            {
            // Run-control buttons are re-enabled only under local control; the remote layouts hide
            // them.
            case CController.EControllerEvent.AllTasksStopped:
            case CController.EControllerEvent.AutoTeachChanged:
                // Just update button states
                btnStop.Enabled = false;
                btnPause.Enabled = false;
                btnContinue.Enabled = false;
                if (AppMain.Controller.ControlDevice == CController.EControlDevice.Local)
                {
                    btnStart.Enabled = true;
                    btnRobotMgr.Enabled = true;
                    lblProgram.Enabled = true;
                    cmbPrograms.Enabled = true;
                }
                // Returning the editor to read-only ends typing for any prompt still open.
                txtRun.ReadOnly = true;
                // Restores the cursor that Start and Stop set to a wait cursor.
                ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
                break;

            case CController.EControllerEvent.Pause:
                btnPause.Enabled = false;
                // Continue is allowed after a pause only with the safeguard closed, no error,
                // and local control.
                btnContinue.Enabled = (!AppMain.Controller.SafeguardOn &&
                    !AppMain.Controller.ErrorOn && AppMain.Controller.ControlDevice == CController.EControlDevice.Local);
                break;

            // Under local control, Pause becomes available again and Continue is withdrawn.
            case CController.EControllerEvent.Continue:
                if (AppMain.Controller.ControlDevice == CController.EControlDevice.Local)
                {
                    btnPause.Enabled = true;
                    btnContinue.Enabled = false;
                }
                break;

            // EStop and system error only refresh the status bar; the buttons follow from later
            // stop events.
            case CController.EControllerEvent.SystemError:
            case CController.EControllerEvent.EStopOn:
                UpdateStatusBar();
                break;

            case CController.EControllerEvent.EStopOff:
                UpdateStatusBar();
                break;

            case CController.EControllerEvent.ForceLowPowerChange:
                break;

            case CController.EControllerEvent.ProjectChanged:
                break;

            // Continue stays off while the safeguard is open.
            case CController.EControllerEvent.SafeguardOpened:
                UpdateStatusBar();
                btnContinue.Enabled = false;
                break;

            // On closing the safeguard, Continue comes back only if the controller is still paused
            // and control is local.
            case CController.EControllerEvent.SafeguardClosed:
                UpdateStatusBar();
                // Don't allow continue if stop key is pressed while safeguard is still open
                if (AppMain.Controller.ControlDevice == CController.EControlDevice.Local)
                {
                    btnContinue.Enabled = AppMain.Controller.Paused;
                }
                break;

            // Stop is enabled for every device, but Pause only for local control.
            case CController.EControllerEvent.TasksRunning:
                btnStop.Enabled = true;
                if (AppMain.Controller.ControlDevice == CController.EControlDevice.Local)
                {
                    btnPause.Enabled = true;
                }
                // Mark time to check network cameras so app is not so busy that
                // it constantly checks cameras (this slows everything down to much)
                m_connectNetWorkCamerasNow = true;
                break;

            case CController.EControllerEvent.MotorOn:
                break;

            case CController.EControllerEvent.MotorOff:
                break;

            case CController.EControllerEvent.PowerHigh:
                break;

            case CController.EControllerEvent.PowerLow:
                break;

            case CController.EControllerEvent.Breakpoint:
                break;

            case CController.EControllerEvent.Halt:
                break;

            case CController.EControllerEvent.ArmNumberChanged:
                break;

            case CController.EControllerEvent.ArmsetChanged:
                break;

            case CController.EControllerEvent.BoxChanged:
                break;

            case CController.EControllerEvent.EcpNumberChanged:
                break;

            case CController.EControllerEvent.EcpSetChanged:
                break;

            case CController.EControllerEvent.TlsetChanged:
                break;

            case CController.EControllerEvent.ToolNumberChanged:
                break;

            case CController.EControllerEvent.LocalChanged:
                break;

            case CController.EControllerEvent.ArchChanged:
                break;

            case CController.EControllerEvent.InertiaChanged:
                break;

            case CController.EControllerEvent.WeightChanged:
                break;

            case CController.EControllerEvent.RangeChanged:
                break;

            case CController.EControllerEvent.XYLimChanged:
                break;

            case CController.EControllerEvent.HordrChanged:
                break;

            case CController.EControllerEvent.HomesetChanged:
                break;

            case CController.EControllerEvent.PlaneChanged:
                break;

            case CController.EControllerEvent.SFreeChanged:
                break;

            case CController.EControllerEvent.TaskFinished:
                break;

            case CController.EControllerEvent.TaskAborted:
                break;

            // The warning label stays visible after this with the controller's warning text on
            // hover; Load is the only other place that sets its visibility.
            case CController.EControllerEvent.TaskError:
                lblWarning.Visible = true;
                m_warningToolTip.SetToolTip(lblWarning,
                    AppMain.Controller.MakeWarnMsg(e.ErrNum, e.JointNumber));
                break;
            }
        }

        /// <summary>
        /// Shows each of EStop and safeguard as a caption in red when on and in green when off,
        /// reading the controller each time.
        /// </summary>
        private void UpdateStatusBar()
        {
            if (AppMain.Controller.EstopOn)
            {
                lblEstop.Text = CCaptions.GetCaption(1573);
                lblEstop.ForeColor = Color.Red;
            }
            else
            {
                lblEstop.Text = CCaptions.GetCaption(1574);
                lblEstop.ForeColor = Color.Green;
            }

            if (AppMain.Controller.SafeguardOn)
            {
                lblSafeguard.Text = CCaptions.GetCaption(1575);
                lblSafeguard.ForeColor = Color.Red;
            }
            else
            {
                lblSafeguard.Text = CCaptions.GetCaption(1576);
                lblSafeguard.ForeColor = Color.Green;
            }
        }

        /// <summary>
        /// Builds the layout in this order: video and camera list, language adjustments,
        /// device-specific controls, panel width, scaling, editor placement, font, window state,
        /// captions, then button states for tasks that are already running.
        /// </summary>
        private void frmOperator_Load(object sender, System.EventArgs e)
		{
			CMyFont myFont = null;
			int i;
			bool display, show;
			string fName = null;

			// Set to true only in the local branch when the simulator button is shown; the width
			// step below uses it.
			show = false;

			// Setup text box
			txtRun.MarginIndicator = false;
			txtRun.FunctionSeparators = false;

            m_warningToolTip = new ToolTip();
            m_videoEnabled = false;
            // Video needs vision enabled, at least one network camera, an open project and the
            // DisplayVision setting.
            display = (AppMain.VisionGuide.Enabled && AppMain.VisionGuide.NetworkCameras.Count > 0
                && AppMain.Project.IsOpen && AppMain.Project.OprWinSettings.DisplayVision);
            if (display)
            {
                cmbCamera.Items.Clear();
                // Entry 0 comes first; each camera from 1 to MaxCameras is then listed once if any
                // vision sequence uses it, so sequences on cameras 2, 2 and 1 give entries 0, 1,
                // 2.
                cmbCamera.Items.Add(new SListItem(CCaptions.GetCaption(2695), 0));

                for (int cam = 1; cam <= AppMain.VisionGuide.MaxCameras; cam++)
                {
                    for (i = 1; i <= AppMain.VisionGuide.Vision.Sequences.Count; i++)
                    {
                        if (AppMain.VisionGuide.Vision[i].Camera == cam)
                        {
                            cmbCamera.Items.Add(new SListItem(cam.ToString(), cam));

                            // Look no further
                            break;
                        }
                    }
                }

                picVision.Location = new Point(0, panStatus.Height);
                // At exactly 96 DPI both the width and the height go through Utils.ScaleX.
                if(this.CreateGraphics().DpiX == 96.0)
                {
                    picVision.Width = Utils.ScaleX(picVision.Width);
                    picVision.Height = Utils.ScaleX(picVision.Height);
                }
                picVision.Visible = true;
                // Histogram indicator requires widths that are a multiple of four so round up
                picVision.Width = (picVision.Width + 3) & ~3;
                AppMain.VisionGuide.SetDisplay(picVision.hWnd, picVision.ClientWidth,
                    picVision.ClientHeight, -1);
                m_videoEnabled = true;
                cmbCamera.SelectedIndex = 0;

                // Panel layout is not centered with the current build because
                //  plan was to add more controls to it
                gboxOprWindow.Top = 4;
                picVision.PaintBackground = false;
            }
            else
            {
                picVision.Visible = false;
            }

            // Fix panel layout for various languages
            switch (ecCore.LangID)
            {
            case (int)Langs.LANG_SPANISH:
                // Spanish moves the program list right and narrows it by the same amount, so its
                // right edge stays: Left 96 and Width 272 become 140 and 228 when delta is 44.
                int delta;
                // Time to fix the Spanish translation that does not fit
                if(Utils.ScaleFactorX == 1.0)
                {
                    delta = 44;
                }
                else
                {
                    delta = 52;
                }
                cmbPrograms.Left = cmbPrograms.Left + delta;
                cmbPrograms.Width = cmbPrograms.Width - delta;

                // Two line status bar
                panStatus.Height = 50;
                lblSafeguard.Location = new Point(lblEstop.Left, 28);

                // Camera list a little wider
                cmbCamera.Width = cmbCamera.Width + 16;

                // Add some height to the operator window to accomodate
                // the extra Status Bar height
                Height = Height + 18;
                break;

            case (int)Langs.LANG_FRENCH:
                // French uses the same right-edge-preserving shift of 30 and widens the form, the
                // panel and the second-column buttons.
                cmbPrograms.Left = cmbPrograms.Left + 30;
                cmbPrograms.Width = cmbPrograms.Width - 30;

                // Widen the operator window to accomodate
                Width = Width + 50;
                panOpr.Width = panOpr.Width + 30;
                gboxOprWindow.Width = gboxOprWindow.Width + 30;
                btnRobotMgr.Width = btnRobotMgr.Width + 30;
                btnIOMonitor.Width = btnIOMonitor.Width + 30;
                btnSystemHistory.Width = btnSystemHistory.Width + 30;
                btnSimulator.Width = btnSimulator.Width + 30;
                lblCamera.Left = lblCamera.Left + 26;
                cmbCamera.Left = cmbCamera.Left + 30;
                cmbCamera.Width = cmbCamera.Width + 18;
                break;

            case (int)Langs.LANG_GERMAN:
            case (int)Langs.LANG_ITALIAN:
                // German and Italian move the program list 32 pixels left without changing its
                // width.
                cmbPrograms.Left = cmbPrograms.Left - 32;
                break;
            }

			// Remote devices keep at most the I/O monitor and system history buttons in a one-row
			// panel; with no project open, both buttons are shown and the panel is never hidden.
			if (AppMain.Controller.ControlDevice == CController.EControlDevice.RemoteIO
				|| AppMain.Controller.ControlDevice == CController.EControlDevice.RemoteEthernet
                || AppMain.Controller.ControlDevice == CController.EControlDevice.RemoteRS232)
			{
				if (AppMain.Project.IsOpen)
				{
					m_hidePanel = (!AppMain.Project.OprWinSettings.IOMonitorButton
						&& !AppMain.Project.OprWinSettings.SysHistButton);
				}
				else
				{
					m_hidePanel = false;
				}
				if (m_hidePanel)
				{
					panOpr.Visible = false;
				}
                else
                {
                    panOpr.Visible = true;
                    panOpr.Height = 50;
                    gboxOprWindow.Height = 42;

                    // Hide buttons not operator window buttons not supported by remote operator
                    btnRobotMgr.Visible = false;
                    btnIOMonitor.Visible = (AppMain.Project.OprWinSettings.IOMonitorButton ||
                        !AppMain.Project.IsOpen);
                    btnSystemHistory.Visible = (AppMain.Project.OprWinSettings.SysHistButton ||
                        !AppMain.Project.IsOpen);
                    if (!AppMain.Project.IsOpen || AppMain.Project.OprWinSettings.IOMonitorButton)
                    {
                        // The system history button sits 8 pixels to the right of the I/O monitor:
                        // with a width of 100, it goes to x 112.
                        btnIOMonitor.Location = new Point(4, 12);
                        btnSystemHistory.Location = new Point(btnIOMonitor.Width + 12, 12);
                    }
                    else
                    {
                        btnSystemHistory.Location = new Point(4, 12);
                    }

                    // Hide other controls not used for remote operator
                    lblProgram.Visible = false;
                    cmbPrograms.Visible = false;
                    btnStart.Visible = false;
                    btnStop.Visible = false;
                    btnPause.Visible = false;
                    btnContinue.Visible = false;
                }
				// The title is the caption format filled in with the project's operator-window
				// title.
				Text = String.Format(CCaptions.GetCaption(2470),
                    AppMain.Project.OprWinSettings.Title);
			}
			else if (AppMain.Controller.ControlDevice == CController.EControlDevice.OP)
			{
				if (AppMain.Project.IsOpen)
				{
					m_hidePanel = (!AppMain.Project.OprWinSettings.IOMonitorButton
						&& !AppMain.Project.OprWinSettings.SysHistButton);
				}
				else
				{
					m_hidePanel = false;
				}
				if (m_hidePanel)
				{
					panOpr.Visible = false;
                }
                else
                {
                    panOpr.Visible = true;
                    panOpr.Height = 50;
                    gboxOprWindow.Height = 42;

                    // Hide buttons not operator window buttons not supported by remote operator
                    btnRobotMgr.Visible = false;
                    btnIOMonitor.Visible = (AppMain.Project.OprWinSettings.IOMonitorButton ||
                        !AppMain.Project.IsOpen);
                    btnSystemHistory.Visible = (AppMain.Project.OprWinSettings.SysHistButton ||
                        !AppMain.Project.IsOpen);
                    if (!AppMain.Project.IsOpen || AppMain.Project.OprWinSettings.IOMonitorButton)
                    {
                        btnIOMonitor.Location = new Point(4, 12);
                        btnSystemHistory.Location = new Point(btnIOMonitor.Width + 12, 12);
                    }
                    else
                    {
                        btnSystemHistory.Location = new Point(4, 12);
                    }

                    // Hide other controls not used for remote operator
                    lblProgram.Visible = false;
                    cmbPrograms.Visible = false;
                    btnStart.Visible = false;
                    btnStop.Visible = false;
                    btnPause.Visible = false;
                    btnContinue.Visible = false;
                }
                Text = String.Format(CCaptions.GetCaption(2471),
                    AppMain.Project.OprWinSettings.Title);
            }
			else
			{
				// Under local control the panel always shows and the program list is filled.
				m_hidePanel = false;

				// Load list of programs to run
				for (i = 0; i < AppMain.Project.OprWinSettings.Programs.GetLength(0); i++)
				{
					// MainFunctionNames is indexed by the same i as Programs; an enabled program
					// is listed only when the parser gives a non-empty file name for it.
					if (AppMain.Project.OprWinSettings.Programs[i].Enabled)
					{
						fName = AppMain.Parser.GetFileName(AppMain.MainFunctionNames[i]);
						if (!string.IsNullOrEmpty(fName))
						{
							cmbPrograms.Items.Add(AppMain.Project.OprWinSettings.Programs[i].Name);
						}
					}
				}

                if (cmbPrograms.Items.Count > 0)
                {
                    cmbPrograms.SelectedIndex = 0;
                }
                else
                {
                    btnStart.Enabled = false;
                }

                // Set button visibilities
                btnIOMonitor.Visible = AppMain.Project.OprWinSettings.IOMonitorButton;
                btnRobotMgr.Visible = AppMain.Project.OprWinSettings.RobotMgrButton;
                btnSystemHistory.Visible = AppMain.Project.OprWinSettings.SysHistButton;

                show = (AppMain.Project.OprWinSettings.SimulatorButton &&
                    AppMain.Controller.SimulatorEnabled);
                btnSimulator.Visible = show;

                // The branches below move visible buttons up into the slots of hidden ones,
                // reading each location before it is overwritten. With the I/O monitor shown and
                // the robot manager hidden, the simulator takes the history slot (384,72), history
                // takes (384,44) and the I/O monitor takes (384,16).
                if (AppMain.Project.OprWinSettings.IOMonitorButton && !AppMain.Project.OprWinSettings.RobotMgrButton)
                {
                    btnSimulator.Location = btnSystemHistory.Location;
                    btnSystemHistory.Location = btnIOMonitor.Location;
                    btnIOMonitor.Location = btnRobotMgr.Location;
                }
                else if (!AppMain.Project.OprWinSettings.IOMonitorButton && !AppMain.Project.OprWinSettings.RobotMgrButton)
                {
                    btnSimulator.Location = btnIOMonitor.Location;
                    btnSystemHistory.Location = btnRobotMgr.Location;
                }
                else if (!AppMain.Project.OprWinSettings.IOMonitorButton)
                {
                    btnSimulator.Location = btnSystemHistory.Location;
                    btnSystemHistory.Location = btnIOMonitor.Location;
                }

                btnPause.Visible = AppMain.Project.OprWinSettings.PauseContButtons;
                btnContinue.Visible = AppMain.Project.OprWinSettings.PauseContButtons;

				Text = AppMain.Project.OprWinSettings.Title;
			}

            // Adjust width of descriptive text box area to fit visible buttons
            // For now the button sizes do not change languages so just adjust the width.  Button sizes
            // will need to be adjusted if captions change per language in the future.
            if (!display)
            {
                if (!show || btnSimulator.Left == btnRobotMgr.Left)
                {
                    gboxOprWindow.Width = 492;
                }
                else if (show)
                {
                    btnSimulator.Top = btnRobotMgr.Top;
                    gboxOprWindow.Width = 616;
                }
                ClientSize = new Size(gboxOprWindow.Left + gboxOprWindow.Width + 8, 493);
            }

            // Positions are set again after scaling so the editor lines up with the scaled video
            // width and status bar height.
            Utils.MyPerformScaling(this);
            if (display)
            {
                picVision.Location = new Point(0, panStatus.Height);
                txtRun.Location = new Point(picVision.Width, panStatus.Height);
            }
            else
            {
                txtRun.Location = new Point(0, panStatus.Height);
            }

			// Set the font for the operator window
			if (AppMain.Project.IsOpen)
			{
				myFont  = AppMain.Project.OprWinSettings.Font;
			}
			else
			{
				myFont = AppMain.Preferences.Editor.DefaultFont;
			}

			txtRun.FontName = myFont.Name;
			txtRun.FontSize = (int)myFont.Size;
			txtRun.FontBold = myFont.Bold;
			txtRun.BorderStyle = 1;
			txtRun.ReadOnly = true;
			// The output editor keeps at most 2000 lines and has undo turned off.
			txtRun.MaxLineCount = 2000;
			txtRun.UndoEnabled = false;

			lblWarning.ForeColor = Color.Blue;
            // Shows a warning that the controller already held before the form opened.
            lblWarning.Visible = AppMain.Controller.WarningOn;
            if (AppMain.Controller.WarningOn)
            {
                m_warningToolTip.SetToolTip(lblWarning,
                    AppMain.Controller.MakeWarnMsg(AppMain.Controller.WarningCode,
                    AppMain.Controller.WarningJoint));
            }

			// WinState 1 maximizes the window; any other value runs the resize layout once and
			// centers the form.
			if (AppMain.Project.OprWinSettings.WinState == 1)
			{
				WindowState = FormWindowState.Maximized;
			}
			else
			{
				// Don't do this for maximized window (MDI bug)
                frmOperator_Resize(sender, e);
                CenterToScreen();
			}

			// Captions are loaded after the layout, and the status bar is read from the controller
			// for the first time.
			CCaptions.LoadCaptions(Controls);
			UpdateStatusBar();

            // When tasks already run at load time, the buttons match what the TasksRunning and
            // Pause events would have set.
            if (AppMain.Controller.TasksRunning)
            {
                btnStart.Enabled = false;
                btnStop.Enabled = true;
                btnPause.Enabled = !AppMain.Controller.Paused;
                btnContinue.Enabled = AppMain.Controller.Paused;
                btnStart.Enabled = false;
                btnRobotMgr.Enabled = false;
                lblProgram.Enabled = false;
                cmbPrograms.Enabled = false;
            }

			// Set last, so text sent during Load is ignored.
			Active = true;
		}

		/// <summary>
		/// Opens the robot manager as a modal dialog in operator mode, connecting first if needed;
		/// a failed connect returns without a message.
		/// </summary>
		private void btnRobotMgr_Click(object sender, System.EventArgs e)
		{
			frmRobotManager frmRobotManager = null;
			int errNum = 0;

			if (!AppMain.Controller.IsConnected)
			{
				// Connect without disabling teach pendant
				errNum = AppMain.Controller.Connect(false, false, false);
				if (errNum != (int)ErrorCodes.ERR_NONE)
				{
					return;
				}
			}

			ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			btnStart.Enabled = false;
			frmRobotManager = new frmRobotManager();
            frmRobotManager.AppMain = AppMain;
			frmRobotManager.RobotManager = AppMain.RobotManager;
			frmRobotManager.MinimizeBox = false;
			frmRobotManager.MaximizeBox = false;
			frmRobotManager.Mode = CController.ERobotManagerMode.Operator;
            frmRobotManager.Robot = AppMain.Robot;
			frmRobotManager.ShowDialog();
			// Start comes back after the dialog closes only if there is a program to run.
			btnStart.Enabled = cmbPrograms.Items.Count > 0;
		}

		private void frmOperator_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling stops the default help-cursor mode; the operator help topic is shown
			// instead.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.RunOperator);
		}

		private void frmOperator_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.RunOperator);
		}

		private void txtRun_FormatLine(object sender, AxProgEditLibSh._DProgeditEvents_FormatLineEvent e)
		{

		}

		/// <summary>
		/// Before running, it connects, refreshes network cameras and clears EStop, safeguard and
		/// error conditions; any cancel, No answer or failed RESET returns with nothing started.
		/// </summary>
		private void btnStart_Click(object sender, System.EventArgs e)
		{
			int errNum;
			string msg = null;
			int i;
			int index = 0;
			DialogResult result;

			if (!AppMain.Controller.IsConnected)
			{
				errNum = AppMain.Controller.Connect(false, false, false);
				if (errNum != (int)ErrorCodes.ERR_NONE)
				{
					return;
				}
			}

			// Refresh connections to network connected cameras
			if (AppMain.VisionGuide.Enabled)
			{
				AppMain.VisionGuide.ConnectNetworkCameras();
			}

			// Execute reset command in case there was an emergency stop or error condition
			while (AppMain.Controller.EstopOn && AppMain.Controller.ControlDevice == CController.EControlDevice.Local)
			{
				result = ecCore.AskRetryCancel(CCaptions.GetCaption(639));
				if (result == DialogResult.Cancel)
				{
					return;
				}
				errNum = AppMain.Controller.ExecSPELCmd("RESET", true, true, 5000);
				if (errNum != (int)ErrorCodes.ERR_NONE)
				{
					return;
				}
			}

			// No command is sent here; each Retry only checks the safeguard again.
			while (AppMain.Controller.SafeguardOn && AppMain.Controller.ControlDevice == CController.EControlDevice.Local)
			{
				result = ecCore.AskRetryCancel(CCaptions.GetCaption(640));
				if (result == DialogResult.Cancel)
				{
					return;
				}
			}

            if (AppMain.Controller.ErrorOn)
            {
                msg = string.Format(CCaptions.GetCaption(2910), AppMain.Controller.ErrorCode,
                    AppMain.Controller.GetErrorMsg(AppMain.Controller.ErrorCode));
				result = ecCore.AskYesNo(msg);
				if (result == DialogResult.No)
				{
					return;
				}
				errNum = AppMain.Controller.ExecSPELCmd("RESET", true, true, 5000);
				if (errNum != (int)ErrorCodes.ERR_NONE)
				{
					return;
				}
			}

			ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			AppMain.Controller.ClearBreakpoints();
			ClearText();
			btnStart.Enabled = false;
			btnRobotMgr.Enabled = false;
			lblProgram.Enabled = false;
			cmbPrograms.Enabled = false;
			// Pumps messages so the disabled controls and the cleared editor repaint before the
			// run call.
			ecCore.MyDoEvents();

			// Finds the selected program by name to get its run index; if no name matches, index
			// stays 0.
			for (i = 0; i < AppMain.Project.OprWinSettings.Programs.GetLength(0); i++)
			{
				if (cmbPrograms.Text == AppMain.Project.OprWinSettings.Programs[i].Name)
				{
					index = AppMain.Project.OprWinSettings.Programs[i].Index;
					break;
				}
			}

            errNum = AppMain.Controller.RunRemote(index);
            // On failure only Start and the robot manager are re-enabled; on success the buttons
            // are re-enabled by the AllTasksStopped event.
            if (errNum != (int)ErrorCodes.ERR_NONE)
            {
                msg = String.Format(CCaptions.GetCaption(319), cmbPrograms.Text);
				msg = msg + "\n\n" + AppMain.Controller.MakeErrMsg(errNum);
                ecCore.MsgBox(msg);
                btnStart.Enabled = true;
                btnRobotMgr.Enabled = true;
            }
			ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
		}

		/// <summary>
		/// Leaves input mode so that Enter no longer sends a line; the wait cursor is cleared by
		/// the AllTasksStopped event.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			btnStop.Enabled = false;
			m_processingInput = false;
			AppMain.Controller.StopAllTasks();
		}

		private void btnPause_Click(object sender, System.EventArgs e)
		{
			// Continue is enabled later by the Pause event, not here.
			AppMain.Controller.Pause();
			btnPause.Enabled = false;
		}

		private void btnContinue_Click(object sender, System.EventArgs e)
		{
			AppMain.Controller.Continue();
			btnContinue.Enabled = false;
		}

		private void frmOperator_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Cleared first, so output calls made while the child windows close are ignored.
			Active = false;
			if (AppMain.Controller.ControlDevice != CController.EControlDevice.Local)
			{
				// Remote control is switched off only when the window was opened for a non-local
				// device.
				AppMain.Controller.EnableRemoteControl(false);
			}
            AppMain.IOMonitor.Close(true, false);
			AppMain.SystemHistory.Close();
            AppMain.Simulator.Close();

			ecCore.MyDoEvents();
			OperatorWindow.SetClosed();
		}

		/// <summary>
		/// Sizes the editor to the space left by the status bar, the video and the operator panel.
		/// Without video and with the panel shown, a 493-high client area, a 32-high status bar and
		/// a 120-high panel leave 493 - 120 - 32 = 341 for the editor.
		/// </summary>
		private void frmOperator_Resize(object sender, System.EventArgs e)
		{
            int top;
            bool display;
            top = panStatus.Height;

			// Wait until form is loaded before doing resizing because
			// users of operator window do a ClientSize after showing form and
			// Windows does multiple resizes and we want to avoid flashing.
			if (m_loading)
			{
				return;
			}
			else if (AppMain.VisionGuide.Enabled && AppMain.VisionGuide.NetworkCameras.Count > 0 && AppMain.Project.OprWinSettings.DisplayVision)
            {
                display = true;
            }
            else
            {
                display = false;
            }
            if (display)
            {
                picVision.Location = new Point(0, panStatus.Height);
                txtRun.Size = new Size(ClientSize.Width - picVision.Width, picVision.Height);
                // With video, the panel takes whatever height is left below the video.
                panOpr.Height = ClientSize.Height - top - picVision.Height;
            }
            else if(m_hidePanel)
            {
                txtRun.Size = new Size(ClientSize.Width, ClientSize.Height - top);
            }
            else
			{
				txtRun.Size = new Size(ClientSize.Width, ClientSize.Height - panOpr.Height - top);	
			}
		}

		private void frmOperator_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			DialogResult result;

			// While tasks run, the window closes only when a non-local device under the CaoSvr
			// start mode gets a Yes answer; otherwise the operator is told and the close is
			// cancelled.
			if (AppMain.Controller.TasksRunning)
			{
				// If running under CaoSvr, ask operator if it's ok to stop all tasks when 
				// closing operator window, otherwise tell the operator to stop the program
				// so completion status is returned to remote client.
				if (AppMain.Controller.ControlDevice != CController.EControlDevice.Local &&
					AppMain.StartMode == ecCore.EStartMode.CaoSvr)
				{
					result = ecCore.AskYesNo(CCaptions.GetCaption(2888));
					if (result == DialogResult.No)
					{
						e.Cancel = true;
					}
				}
				else
				{
					ecCore.MsgBox(CCaptions.GetCaption(420));
					e.Cancel = true;
				}
			}

            if(!e.Cancel)
            {
                // The video display is released only when the close goes ahead.
                AppMain.VisionGuide.ReleaseDisplay(picVision.hWnd);
            }
			// Ends the loop in frmOperator_Shown when the close goes ahead.
			m_closing = !e.Cancel;
		}

		private void btnIOMonitor_Click(object sender, System.EventArgs e)
		{
            AppMain.IOMonitor.Show(this, true, 0);
		}

		/// <summary>
		/// Enter while waiting for input sends the current line, minus its prompt, to the waiting
		/// task; Ctrl+C copies any selection.
		/// </summary>
		private void txtRun_KeyPressEvent(object sender, AxProgEditLibSh._DProgeditEvents_KeyPressEvent e)
		{
			string line = null;
			int p = 0;

			// Process line input to TPARSEML
			if (m_processingInput && e.keyAscii == 13) // CR key pressed
			{
				// The text after the last "?" is kept, so "Enter value?42" is sent as "42".
				line = txtRun.GetLine(-1);

                if(line.Length > 0)
                {
                    // Strip off prompt
                    p = line.LastIndexOf("?");
                    if(p >= 0)
                    {
                        line = line.Substring(p + 1);
                    }
                }

				// Queued rather than sent directly; the Shown loop processes the queue through
				// ProcessCmdsAndUpdate.
				AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SendUserInput, m_inputTaskID,
					line);
				m_processingInput = false;
				txtRun.ReadOnly = true;
				txtRun.AppendText("\r\n");
                // Setting keyAscii to 0 consumes the Enter so the editor does not add a second
                // line break after the one appended above.
                e.keyAscii = 0;
            }
			else if (e.keyAscii == 3 && txtRun.TextSelected())  // Process ctrl+c
			{
				txtRun.CopySelection();
			}
		}

		private void btnSystemHistory_Click(object sender, System.EventArgs e)
		{
			AppMain.SystemHistory.Show(this);
		}

		/// <summary>
		/// KeyPreview is on, so the form sees Ctrl+C (character 3) first; under local control it
		/// acts like the Stop button.
		/// </summary>
		private void frmOperator_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Try Ctrl+C to stop robot tasks
			if (e.KeyChar == 3 && AppMain.Controller.ControlDevice == CController.EControlDevice.Local)
			{
				btnStop_Click(sender, null);
			}
		}

        /// <summary>
        /// The first list entry selects camera value 0; live display is turned on after each
        /// change.
        /// </summary>
        private void cmbCamera_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SListItem item = null;

			// Switch cameras
			item = (SListItem)cmbCamera.SelectedItem;
			AppMain.VisionGuide.CurrentCamera = item.Value;
			AppMain.VisionGuide.ShowLive = true;
		}

		/// <summary>
		/// The handler does not return while the form is open: each pass sleeps 10 ms, pumps
		/// messages and processes queued commands, so clicks and the close itself are handled
		/// inside this loop until FormClosing sets m_closing.
		/// </summary>
		private void frmOperator_Shown(object sender, System.EventArgs e)
		{
			// Called while form is visible--we run the remote input processing and
			// refresh the camera display

			ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
			m_closing = false;
			int delayCount = 0;
            m_connectNetWorkCamerasNow = false;

            do
            {
                // Run program runtimes, and remote server proceesses, queued commands to other windows and
                // periodically check controller for changes (like safeguard open or program completed)
                System.Threading.Thread.Sleep(10);
                ecCore.MyDoEvents();
                AppMain.ProcessCmdsAndUpdate();

                // Process network camera refreshing
                if (m_videoEnabled)
                {
                    // While video is on, cameras reconnect once the counter passes 300, that is
                    // after at least 301 passes of 10 ms or about 3 seconds, or at once after
                    // tasks start.
                    delayCount = delayCount + 1;
                    // m_connectNetWorkCamerasNow is set when tasks start. It forces a refresh on
                    // the next pass instead of waiting for the counter.
                    if (delayCount > 300 || m_connectNetWorkCamerasNow)
                    {
                        AppMain.VisionGuide.ConnectNetworkCameras();
                        delayCount = 0;
                        m_connectNetWorkCamerasNow = false;
                    }
                }
            } while (!m_closing);

		}

		private void btnSimulator_Click(object sender, EventArgs e)
		{
			// Shows the simulator for operator use, with this form as the owner.
			AppMain.Simulator.ShowForOperator(this);
		}
    }
}
