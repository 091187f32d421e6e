/*
 * Runs project code from an MDI child window and shows its console output, optionally with a live
 * camera view beside the text. The Start, Stop, Pause and Continue buttons act on the controller.
 * Start does not run directly: its click handler queues a RunStart command. The controller's
 * events come back through ProcessControllerEvent, which calls ProcessStart or ProcessStop to
 * decide which controls are enabled. Those methods share state through the m_remote*Enabled and
 * m_opEnabled flags, AppMain.RunningGUI and m_stopButtonPressed. While m_loading is set during
 * load, the low-power and speed-factor handlers do not write back to the controller as the form
 * fills its own controls.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using AxProgEditLibSh;
using Microsoft.VisualBasic;
using Infragistics.Win;
using Infragistics.Win.UltraWinStatusBar;

using beldaNor;
using jalmeTix;

namespace beldaTo
{
    /// <summary>
    /// Run window child form. It keeps the button state in step with controller events, collects
    /// console input for a waiting task, and sizes the optional video pane against the output
    /// editor.
    /// </summary>
    class frmRun : CMyMdiChild
    {

        /// <summary>
        /// Its checked state is saved as the DisplayVision preference, and it decides whether
        /// picVision is shown and laid out by frmRun_Resize.
        /// </summary>
        private beldaNor.ecCheckBox chkDisplayVideo;
        /// <summary>
        /// ActiveX surface whose window handle is given to VisionGuide.SetDisplay; its width and
        /// height are set only by cmbVideoScale_SelectedIndexChanged.
        /// </summary>
        private AxDorteZo.AxRcsvideo picVision;
        /// <summary>
        /// Entry 0 is a placeholder item with value 0; later entries hold camera numbers, as built
        /// by UpdateCameras.
        /// </summary>
        private beldaNor.ecComboBox cmbCamera;
        private beldaNor.ecLabel lblCamera;
        /// <summary>
        /// Holds three entries; the selected index maps to a scale of 1, 0.75 or 0.5 of the video
        /// width, which may first be halved.
        /// </summary>
        private beldaNor.ecComboBox cmbVideoScale;
        /// <summary>
        /// Shown only under PC control with the GUI builder enabled; together with optFunction it
        /// chooses whether cmbFunctions lists forms or functions.
        /// </summary>
        private beldaNor.ecRadioButton optForm;
        private beldaNor.ecRadioButton optFunction;
        /// <summary>
        /// Output pane. It stays read-only except while EnableInput waits for typed input, and
        /// lines written by AppendErrorText carry error info that a double-click reads back.
        /// </summary>
        private AxProgEditLibSh.AxProgedit txtRun;
        private beldaNor.ecLabel lblVideoScale;
        private beldaNor.ecLabel lblPercent;
        /// <summary>
        /// Speed factor in percent: minimum 1, step 10, default 100; nudSpeedFactor_Validating
        /// refuses values above 100.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudSpeedFactor;
        private beldaNor.ecGroupBox gboxRun;
        private beldaNor.ecLabel lblFunction;
        private beldaNor.ecComboBox cmbFunctions;
        private beldaNor.ecCheckBox chkLowPower;
        private beldaNor.ecLabel lblSpeedFactor;
        private beldaNor.ecButton btnStart;
        private beldaNor.ecPanel panRun;
        private beldaNor.ecButton btnContinue;
        private beldaNor.ecButton btnPause;
        private beldaNor.ecButton btnStop;
        private beldaNor.ecPanel panText;
        private System.ComponentModel.Container components = null;
        #region " Fields "

        /// <summary>
        /// Owner object told through SetClosed when the form closes.
        /// </summary>
        public CRunWindow RunWindow;

        /// <summary>
        /// Becomes true on the first activation only, so the output pane takes focus once and later
        /// activations leave focus alone.
        /// </summary>
        private bool m_activated;
        /// <summary>
        /// Task that asked for input in EnableInput; it is sent back with the typed text when Enter
        /// is pressed.
        /// </summary>
        private int m_inputTaskID;
        /// <summary>
        /// Set by btnStart_Click when the chosen name matches an entry of
        /// AppMain.MainFunctionNames; Start then runs it by index instead of by command text.
        /// </summary>
        private bool m_isMainFunction;
        private bool m_loaded;
        private bool m_loading;
        /// <summary>
        /// Position of the matched name within AppMain.MainFunctionNames, passed to RunRemote.
        /// </summary>
        private int m_mainFuncIndex;
        /// <summary>
        /// True while operator-panel control has been switched on by Start; cleared only when the
        /// controller accepts the switch-off.
        /// </summary>
        private bool m_opEnabled;
        /// <summary>
        /// True between EnableInput and the Enter key that sends the line, or until Stop is
        /// pressed.
        /// </summary>
        private bool m_processingInput;
        /// <summary>
        /// The three remote-mode flags work like m_opEnabled: Start sets one, and DisableRemote or
        /// ProcessStop clears it after a zero return code.
        /// </summary>
        private bool m_remoteEthernetEnabled;
        private bool m_remoteIOEnabled;
        private bool m_remoteRS232Enabled;
        /// <summary>
        /// Tells ProcessStop whether to post the stopped message; set by ProcessStart only in
        /// remote or OP modes, and by Start after a PC task starts.
        /// </summary>
        private bool m_runningTasks;
        /// <summary>
        /// Function name plus any argument text from frmRunParams, passed to StartTask when the
        /// function is not a main function.
        /// </summary>
        private string m_startCommand;
        /// <summary>
        /// ProcessStop switches a remote or OP mode off only when this is set, so a stop raised by
        /// the controller alone leaves the mode active.
        /// </summary>
        private bool m_stopButtonPressed;
        /// <summary>
        /// Starts at 0, which no scale choice equals, so the first selection in cmbVideoScale
        /// always resizes picVision.
        /// </summary>
        private double m_videoScale;
        /// <summary>
        /// Cached result of the vision checks in UpdateControls, which decides whether the camera
        /// controls are shown and how wide gboxRun is.
        /// </summary>
        private bool m_visionEnabled;
        #endregion

        #region " Windows generated code "

        /// <summary>
        /// Stores the owner and application core, builds the designer controls, and resets every
        /// state flag to false or zero.
        /// </summary>
        public frmRun(CRunWindow runWindow, ecCore appMain)
        {
            // Becomes true only after each step in the try block has finished, so the finally
            // block can tell a thrown exception from normal completion.
            bool mustDispose = false;
            try
            {
                // This call is required by the Windows Form Designer.
                RunWindow = runWindow;
                AppMain = appMain;
                InitializeComponent();
                m_activated = false;
                m_loaded = false;
                m_opEnabled = false;
                m_runningTasks = false;
                m_remoteEthernetEnabled = false;
                m_remoteIOEnabled = false;
                m_remoteRS232Enabled = false;
                m_processingInput = false;
                m_stopButtonPressed = false;
                m_videoScale = 0;
                m_visionEnabled = false;

                // Set last on purpose: any exception thrown before this line leaves the flag
                // false.
                mustDispose = true;
            }
            finally
            {
                // Excecuted only if an exception was thrown in the Try block
                if (!mustDispose)
                {
                    // Releases the partly built form when construction failed, so the half-made
                    // handles are freed before the exception propagates.
                    base.Dispose(true);
                }
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void DisposeComponents()
        {
            // The designer container is null unless InitializeComponent created one, hence the
            // check.
            if (components != null)
            {
                components.Dispose();
            }
        }

        //
        // Required by the Windows Form Designer
        //

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRun));
            this.lblFunction = new beldaNor.ecLabel();
            this.cmbFunctions = new beldaNor.ecComboBox();
            this.chkLowPower = new beldaNor.ecCheckBox();
            this.lblSpeedFactor = new beldaNor.ecLabel();
            this.btnStart = new beldaNor.ecButton();
            this.panRun = new beldaNor.ecPanel();
            this.gboxRun = new beldaNor.ecGroupBox();
            this.optFunction = new beldaNor.ecRadioButton();
            this.optForm = new beldaNor.ecRadioButton();
            this.cmbCamera = new beldaNor.ecComboBox();
            this.lblCamera = new beldaNor.ecLabel();
            this.cmbVideoScale = new beldaNor.ecComboBox();
            this.lblVideoScale = new beldaNor.ecLabel();
            this.chkDisplayVideo = new beldaNor.ecCheckBox();
            this.nudSpeedFactor = new NumericUpDown();
            this.lblPercent = new beldaNor.ecLabel();
            this.btnContinue = new beldaNor.ecButton();
            this.btnPause = new beldaNor.ecButton();
            this.btnStop = new beldaNor.ecButton();
            this.panText = new beldaNor.ecPanel();
            this.picVision = new AxDorteZo.AxRcsvideo();
            this.txtRun = new AxProgEditLibSh.AxProgedit();
            this.panRun.SuspendLayout();
            this.gboxRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudSpeedFactor).BeginInit();
            this.panText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.picVision).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.txtRun).BeginInit();
            this.SuspendLayout();
            //
            //lblFunction
            //
            this.lblFunction.AutoSize = true;
            this.lblFunction.CaptionID = 916;
            this.lblFunction.Location = new System.Drawing.Point(8, 16);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(51, 13);
            this.lblFunction.TabIndex = 0;
            this.lblFunction.Text = "&Function:";
            //
            //cmbFunctions
            //
            this.cmbFunctions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFunctions.FormattingEnabled = true;
            this.cmbFunctions.IgnoreSelectionChange = false;
            this.cmbFunctions.Location = new System.Drawing.Point(8, 32);
            this.cmbFunctions.Name = "cmbFunctions";
            this.cmbFunctions.Size = new System.Drawing.Size(216, 21);
            this.cmbFunctions.TabIndex = 1;
            //
            //chkLowPower
            //
            this.chkLowPower.AutoSize = true;
            this.chkLowPower.CaptionID = 937;
            this.chkLowPower.Location = new System.Drawing.Point(8, 66);
            this.chkLowPower.Name = "chkLowPower";
            this.chkLowPower.Size = new System.Drawing.Size(79, 17);
            this.chkLowPower.TabIndex = 2;
            this.chkLowPower.Text = "&Low Power";
            this.chkLowPower.UseVisualStyleBackColor = true;
            this.chkLowPower.CheckedChanged += new System.EventHandler(this.chkLowPower_CheckedChanged);
            //
            //lblSpeedFactor
            //
            this.lblSpeedFactor.AutoSize = true;
            this.lblSpeedFactor.CaptionID = 939;
            this.lblSpeedFactor.Location = new System.Drawing.Point(92, 67);
            this.lblSpeedFactor.Name = "lblSpeedFactor";
            this.lblSpeedFactor.Size = new System.Drawing.Size(74, 13);
            this.lblSpeedFactor.TabIndex = 3;
            this.lblSpeedFactor.Text = "Sp&eed Factor:";
            //
            //btnStart
            //
            this.btnStart.CaptionID = 30;
            this.btnStart.Location = new System.Drawing.Point(244, 20);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(80, 24);
            this.btnStart.TabIndex = 6;
            this.btnStart.Text = "&Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            //panRun
            //
            this.panRun.Controls.Add(this.gboxRun);
            this.panRun.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panRun.Location = new System.Drawing.Point(0, 244);
            this.panRun.Name = "panRun";
            this.panRun.Size = new System.Drawing.Size(666, 100);
            this.panRun.TabIndex = 0;
            //
            //gboxRun
            //
            this.gboxRun.Controls.Add(this.optFunction);
            this.gboxRun.Controls.Add(this.optForm);
            this.gboxRun.Controls.Add(this.cmbCamera);
            this.gboxRun.Controls.Add(this.lblCamera);
            this.gboxRun.Controls.Add(this.cmbVideoScale);
            this.gboxRun.Controls.Add(this.lblVideoScale);
            this.gboxRun.Controls.Add(this.chkDisplayVideo);
            this.gboxRun.Controls.Add(this.nudSpeedFactor);
            this.gboxRun.Controls.Add(this.lblPercent);
            this.gboxRun.Controls.Add(this.btnContinue);
            this.gboxRun.Controls.Add(this.btnPause);
            this.gboxRun.Controls.Add(this.btnStop);
            this.gboxRun.Controls.Add(this.cmbFunctions);
            this.gboxRun.Controls.Add(this.btnStart);
            this.gboxRun.Controls.Add(this.lblFunction);
            this.gboxRun.Controls.Add(this.chkLowPower);
            this.gboxRun.Controls.Add(this.lblSpeedFactor);
            this.gboxRun.Location = new System.Drawing.Point(4, 0);
            this.gboxRun.Name = "gboxRun";
            this.gboxRun.Size = new System.Drawing.Size(552, 94);
            this.gboxRun.TabIndex = 0;
            this.gboxRun.TabStop = false;
            this.gboxRun.Enter += new System.EventHandler(this.gboxRun_Enter);
            //
            //optFunction
            //
            this.optFunction.AutoSize = true;
            this.optFunction.CaptionID = 3275;
            this.optFunction.Location = new System.Drawing.Point(132, 12);
            this.optFunction.Name = "optFunction";
            this.optFunction.Size = new System.Drawing.Size(66, 17);
            this.optFunction.TabIndex = 16;
            this.optFunction.TabStop = true;
            this.optFunction.Text = "Function";
            this.optFunction.UseVisualStyleBackColor = true;
            this.optFunction.Visible = false;
            //
            //optForm
            //
            this.optForm.AutoSize = true;
            this.optForm.CaptionID = 3274;
            this.optForm.Location = new System.Drawing.Point(78, 12);
            this.optForm.Name = "optForm";
            this.optForm.Size = new System.Drawing.Size(48, 17);
            this.optForm.TabIndex = 15;
            this.optForm.TabStop = true;
            this.optForm.Text = "Form";
            this.optForm.UseVisualStyleBackColor = false;
            this.optForm.Visible = false;
            this.optForm.CheckedChanged += new System.EventHandler(this.optStart_CheckedChanged);
            //
            //cmbCamera
            //
            this.cmbCamera.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbCamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCamera.FormattingEnabled = true;
            this.cmbCamera.IgnoreSelectionChange = false;
            this.cmbCamera.Location = new System.Drawing.Point(488, 64);
            this.cmbCamera.Name = "cmbCamera";
            this.cmbCamera.Size = new System.Drawing.Size(52, 21);
            this.cmbCamera.TabIndex = 14;
            this.cmbCamera.SelectedIndexChanged += new System.EventHandler(this.cmbCamera_SelectedIndexChanged);
            //
            //lblCamera
            //
            this.lblCamera.AutoSize = true;
            this.lblCamera.CaptionID = 2694;
            this.lblCamera.Location = new System.Drawing.Point(444, 68);
            this.lblCamera.Name = "lblCamera";
            this.lblCamera.Size = new System.Drawing.Size(46, 13);
            this.lblCamera.TabIndex = 13;
            this.lblCamera.Text = "Camera:";
            //
            //cmbVideoScale
            //
            this.cmbVideoScale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbVideoScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVideoScale.FormattingEnabled = true;
            this.cmbVideoScale.IgnoreSelectionChange = false;
            this.cmbVideoScale.Location = new System.Drawing.Point(488, 36);
            this.cmbVideoScale.Name = "cmbVideoScale";
            this.cmbVideoScale.Size = new System.Drawing.Size(52, 21);
            this.cmbVideoScale.TabIndex = 12;
            this.cmbVideoScale.SelectedIndexChanged += new System.EventHandler(this.cmbVideoScale_SelectedIndexChanged);
            //
            //lblVideoScale
            //
            this.lblVideoScale.AutoSize = true;
            this.lblVideoScale.CaptionID = 509;
            this.lblVideoScale.Location = new System.Drawing.Point(444, 40);
            this.lblVideoScale.Name = "lblVideoScale";
            this.lblVideoScale.Size = new System.Drawing.Size(37, 13);
            this.lblVideoScale.TabIndex = 11;
            this.lblVideoScale.Text = "Scale:";
            //
            //chkDisplayVideo
            //
            this.chkDisplayVideo.AutoSize = true;
            this.chkDisplayVideo.CaptionID = 508;
            this.chkDisplayVideo.Location = new System.Drawing.Point(448, 16);
            this.chkDisplayVideo.Name = "chkDisplayVideo";
            this.chkDisplayVideo.Size = new System.Drawing.Size(90, 17);
            this.chkDisplayVideo.TabIndex = 10;
            this.chkDisplayVideo.Text = "&Display Video";
            this.chkDisplayVideo.UseVisualStyleBackColor = true;
            this.chkDisplayVideo.CheckedChanged += new System.EventHandler(this.chkDisplayVideo_CheckedChanged);
            //
            //nudSpeedFactor
            //
            this.nudSpeedFactor.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSpeedFactor.Location = new System.Drawing.Point(168, 64);
            this.nudSpeedFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSpeedFactor.Name = "nudSpeedFactor";
            this.nudSpeedFactor.Size = new System.Drawing.Size(44, 20);
            this.nudSpeedFactor.TabIndex = 4;
            this.nudSpeedFactor.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudSpeedFactor.ValueChanged += new System.EventHandler(this.nudSpeedFactor_ValueChanged);
            this.nudSpeedFactor.Validating += new System.ComponentModel.CancelEventHandler(nudSpeedFactor_Validating);
            //
            //lblPercent
            //
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(212, 68);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(15, 13);
            this.lblPercent.TabIndex = 5;
            this.lblPercent.Text = "%";
            //
            //btnContinue
            //
            this.btnContinue.CaptionID = 33;
            this.btnContinue.Enabled = false;
            this.btnContinue.Location = new System.Drawing.Point(344, 58);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(80, 24);
            this.btnContinue.TabIndex = 9;
            this.btnContinue.Text = "&Continue";
            this.btnContinue.UseVisualStyleBackColor = true;
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            //
            //btnPause
            //
            this.btnPause.CaptionID = 32;
            this.btnPause.Enabled = false;
            this.btnPause.Location = new System.Drawing.Point(344, 20);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(80, 24);
            this.btnPause.TabIndex = 8;
            this.btnPause.Text = "&Pause";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            //
            //btnStop
            //
            this.btnStop.CaptionID = 31;
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(244, 58);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 24);
            this.btnStop.TabIndex = 7;
            this.btnStop.Text = "St&op";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            //
            //panText
            //
            this.panText.Controls.Add(this.txtRun);
            this.panText.Controls.Add(this.picVision);
            this.panText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panText.Location = new System.Drawing.Point(0, 0);
            this.panText.Name = "panText";
            this.panText.Size = new System.Drawing.Size(666, 244);
            this.panText.TabIndex = 7;
            //
            //picVision
            //
            this.picVision.Enabled = true;
            this.picVision.Location = new System.Drawing.Point(0, 0);
            this.picVision.Name = "picVision";
            this.picVision.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("picVision.OcxState")));
            this.picVision.Size = new System.Drawing.Size(328, 236);
            this.picVision.TabIndex = 1;
            this.picVision.EraseBackground += new System.EventHandler(this.picVision_EraseBackground);
            this.picVision.PaintEvent += new System.EventHandler(this.picVision_PaintEvent);
            //
            //txtRun
            //
            this.txtRun.Location = new System.Drawing.Point(328, 4);
            this.txtRun.Name = "txtRun";
            this.txtRun.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("txtRun.OcxState")));
            this.txtRun.Size = new System.Drawing.Size(332, 232);
            this.txtRun.TabIndex = 2;
            this.txtRun.FormatLine += new AxProgEditLibSh._DProgeditEvents_FormatLineEventHandler(this.txtRun_FormatLine);
            this.txtRun.MouseDownEvent += new AxProgEditLibSh._DProgeditEvents_MouseDownEventHandler(this.txtRun_MouseDownEvent);
            this.txtRun.MouseUpEvent += new AxProgEditLibSh._DProgeditEvents_MouseUpEventHandler(this.txtRun_MouseUpEvent);
            this.txtRun.KeyPressEvent += new AxProgEditLibSh._DProgeditEvents_KeyPressEventHandler(this.txtRun_KeyPressEvent);
            this.txtRun.DblClick += new System.EventHandler(this.txtRun_DblClick);
            this.txtRun.KeyUpEvent += new AxProgEditLibSh._DProgeditEvents_KeyUpEventHandler(this.txtRun_KeyUpEvent);
            //
            //frmRun
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(666, 344);
            this.Controls.Add(this.panText);
            this.Controls.Add(this.panRun);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(456, 200);
            this.Name = "frmRun";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Run";
            this.Deactivate += new System.EventHandler(this.frmRun_Deactivate);
            this.Load += new System.EventHandler(this.frmRun_Load);
            this.Activated += new System.EventHandler(this.frmRun_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRun_FormClosed);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmRun_KeyPress);
            this.Move += new System.EventHandler(this.frmRun_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRun_FormClosing);
            this.Resize += new System.EventHandler(this.frmRun_Resize);
            this.panRun.ResumeLayout(false);
            this.gboxRun.ResumeLayout(false);
            this.gboxRun.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudSpeedFactor).EndInit();
            this.panText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.picVision).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.txtRun).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region " Misc functions "

        public bool IsActivated
        {
            // Marshals the bool as a single byte for callers that reach these properties through
            // interop.
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool rotval = m_activated; return rotval; }
        }

        public bool IsVideoDisplayed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool rotval = chkDisplayVideo.Checked; return rotval; }
        }
        public bool OpEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool rotval = m_opEnabled; return rotval; }
        }

        /// <summary>
        /// Reports only the three remote modes; operator-panel control (m_opEnabled) is not part of
        /// this result.
        /// </summary>
        public bool RemoteEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool val = m_remoteIOEnabled || m_remoteEthernetEnabled || m_remoteRS232Enabled; bool rotval = val; return rotval; }
        }
        /// <summary>
        /// The setter lets other code raise or clear the flag that ProcessStop reads before
        /// switching a remote mode off.
        /// </summary>
        public bool StopButtonPressed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool rotval = m_stopButtonPressed; return rotval; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { m_stopButtonPressed = value; }
        }

        /// <summary>
        /// Writes a two-line error report in the error color: a header with number, program and
        /// line, then the controller's message text. Both lines are tagged with SetErrorInfo, so
        /// double-clicking either one in txtRun_DblClick opens the program at the failing line.
        /// </summary>
        public void AppendErrorText(int errNum, int errLine, string errProgam, int errJoint)
        {
            int startLine = 0, currCol = 0;
            string s, sMsg;
            // The caption is used as a format string, with the error number, program name and line
            // passed as arguments 0, 1 and 2.
            s = string.Format(beldaNor.CCaptions.GetCaption(261), errNum, errProgam, errLine);
            sMsg = AppMain.Controller.GetErrorMsg(errNum);
            // A positive joint number is folded into the message through a second format caption;
            // zero or a negative value leaves the message as the controller gave it.
            if (errJoint > 0)
            {
                sMsg = string.Format(beldaNor.CCaptions.GetCaption(2913), sMsg, errJoint);
            }
            // Reads the line the caret is on before any text is added; that line becomes the
            // header line that SetFLine then replaces.
            txtRun.GetCurrLineCol(ref startLine, ref currCol);
            txtRun.AppendText("\r\n");
            txtRun.SetFLine(startLine, ecCore.SetProgEditTextColor(s, (ProgEditLibSh.Colors)AppMain.Parser.ErrorColor), false);
            txtRun.SetErrorInfo(startLine, errNum, errLine, errProgam);
            // Chooses the line for the message text from the editor's line count after the header
            // was written.
            if (startLine + 1 > txtRun.GetLineCount())
            {
                txtRun.InsertLineAfter(startLine);
            }
            else
            {
                startLine += 1;
            }
            txtRun.AppendText("\r\n");
            // The message line gets the same error color and the same error info as the header.
            txtRun.SetFLine(startLine, ecCore.SetProgEditTextColor(sMsg, (ProgEditLibSh.Colors)AppMain.Parser.ErrorColor), false);
            txtRun.SetErrorInfo(startLine, errNum, errLine, errProgam);
        }

        /// <summary>
        /// Single-line form for text that is already formatted. No SetErrorInfo call is made, so
        /// this line carries no program location.
        /// </summary>
        public void AppendErrorText(string errMsg)
        {
            int startLine = 0, currCol = 0;
            txtRun.GetCurrLineCol(ref startLine, ref currCol);
            txtRun.AppendText("\r\n");
            txtRun.SetFLine(startLine, ecCore.SetProgEditTextColor(errMsg, (ProgEditLibSh.Colors)AppMain.Parser.ErrorColor), false);
        }

        public void AppendText(string txt)
        {
            txtRun.AppendText(txt);
        }

        public void ClearText()
        {
            txtRun.DeleteAllLines();
        }

        /// <summary>
        /// Serves the Edit &gt; Copy command, which UpdateEditMenu enables only while text is
        /// selected.
        /// </summary>
        public override void Copy()
        {
            txtRun.CopySelection();
        }

        /// <summary>
        /// Switches off whichever control mode is active, checked in the order Ethernet, RS232, IO,
        /// OP; only the first one found is handled. Nothing is done when the controller is not
        /// connected. A flag is cleared and the run GUI reset only when the controller returns 0.
        /// </summary>
        public void DisableRemote()
        {
            int rtn;

            if (AppMain.Controller.IsConnected)
            {
                if (m_remoteEthernetEnabled)
                {
                    rtn = AppMain.Controller.EnableRemoteEthernet(false);
                    if (rtn == 0)
                    {
                        m_remoteEthernetEnabled = false;
                        AppMain.SetRunGUI(false);
                    }
                }
                else if (m_remoteRS232Enabled)
                {
                    rtn = AppMain.Controller.EnableRemoteRS232(false);
                    if (rtn == 0)
                    {
                        m_remoteRS232Enabled = false;
                        AppMain.SetRunGUI(false);
                    }
                }
                else if (m_remoteIOEnabled)
                {
                    rtn = AppMain.Controller.EnableRemoteIO(false);
                    if (rtn == 0)
                    {
                        m_remoteIOEnabled = false;
                        AppMain.SetRunGUI(false);
                    }
                }
                else if (m_opEnabled)
                {
                    rtn = AppMain.Controller.EnableOP(false);
                    if (rtn == 0)
                    {
                        m_opEnabled = false;
                        AppMain.SetRunGUI(false);
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the output pane for one line of console input from a task. The line is
        /// collected and sent by frmRun_KeyPress when Enter is pressed.
        /// </summary>
        public void EnableInput(int taskID)
        {
            txtRun.ReadOnly = false;
            m_inputTaskID = taskID;
            m_processingInput = true;
            // Removes the default button so Enter reaches frmRun_KeyPress (the form has KeyPreview
            // on) instead of clicking Start; frmRun_KeyPress restores it afterwards.
            this.AcceptButton = null;

            // The prompt mark is also a marker: frmRun_KeyPress sends only the text after the last
            // "?" on the line.
            txtRun.AppendText("?");
            txtRun.Focus();
        }

        /// <summary>
        /// Binds the vision display to picVision when video is wanted, the box is checked and at
        /// least one real camera exists. Otherwise picVision paints its own background.
        /// </summary>
        public void EnableVideo([MarshalAs(UnmanagedType.U1)] bool enable)
        {
            SListItem item = null;

            // More than one item is needed because entry 0 of cmbCamera is always the placeholder
            // added by UpdateCameras.
            if (enable && chkDisplayVideo.Checked && cmbCamera.Items.Count > 1)
            {
                AppMain.VisionGuide.SetDisplay(picVision.hWnd, picVision.ClientWidth, picVision.ClientHeight, -1);
                // With no selection, the current camera in VisionGuide is left as it was.
                if (cmbCamera.SelectedIndex >= 0)
                {
                    item = (SListItem)cmbCamera.SelectedItem;
                    AppMain.VisionGuide.CurrentCamera = item.Value;
                }
                picVision.PaintBackground = false;
            }
            else
            {
                picVision.PaintBackground = true;
            }
        }

        /// <summary>
        /// Maps controller events to the form's control state. The stop-like events and
        /// TasksRunning defer to ProcessStop and ProcessStart. Pause, Continue and the safeguard
        /// events adjust the Pause and Continue buttons. Events without a body are accepted and
        /// ignored.
        /// </summary>
        public void ProcessControllerEvent(CController.ControllerEventArgs e)
        {


            switch (e.EventID)
            {
                // Any of these three ends a run from the form's point of view, so the full stop
                // handling runs.
                case CController.EControllerEvent.SystemWarning:
                case CController.EControllerEvent.RemoteDisabled:
                case CController.EControllerEvent.AllTasksStopped:
                    ProcessStop();
                    break;
                case CController.EControllerEvent.AutoTeachChanged:
                    break;
                case CController.EControllerEvent.DisconnectDetected:
                    break;
                // Continue stays disabled while the safeguard or an error is on, because resuming
                // would not be allowed then.
                case CController.EControllerEvent.Pause:
                    // Process only if PC is the control device
                    if (AppMain.Controller.ControlDevice == CController.EControlDevice.PC)
                    {
                        btnPause.Enabled = false;
                        if (AppMain.Controller.SafeguardOn || AppMain.Controller.ErrorOn)
                        {
                            btnContinue.Enabled = false;
                        }
                        else
                        {
                            btnContinue.Enabled = true;
                        }
                    }
                    break;
                case CController.EControllerEvent.Continue:
                    // Process only if PC is the control device
                    if (AppMain.Controller.ControlDevice == CController.EControlDevice.PC)
                    {
                        btnPause.Enabled = true;
                        btnContinue.Enabled = false;
                    }
                    break;
                case CController.EControllerEvent.SystemError:
                    break;
                case CController.EControllerEvent.EStopOn:
                    break;
                case CController.EControllerEvent.EStopOff:
                    break;
                // Assigning Checked raises chkLowPower_CheckedChanged, which writes the same value
                // back to the controller unless the form is loading.
                case CController.EControllerEvent.ForceLowPowerChange:
                    chkLowPower.Checked = AppMain.Controller.ForceLowPower;
                    break;
                case CController.EControllerEvent.ProjectChanged:
                    break;
                // NumericUpDown throws if Value falls outside Minimum 1 and Maximum (default 100).
                // The assignment also raises nudSpeedFactor_ValueChanged, which writes the value
                // back to the controller.
                case CController.EControllerEvent.SpeedFactorChange:
                    decimal val = AppMain.Controller.SpeedFactor;
                    nudSpeedFactor.Value = val;
                    break;
                case CController.EControllerEvent.SafeguardOpened:
                    btnContinue.Enabled = false;
                    break;
                // After the safeguard closes, Continue is offered again only if the controller is
                // still paused.
                case CController.EControllerEvent.SafeguardClosed:
                    // Process only if PC is the control device and tasks are running
                    if (AppMain.Controller.TasksRunning && AppMain.Controller.ControlDevice == CController.EControlDevice.PC)
                    {
                        btnContinue.Enabled = AppMain.Controller.Paused;
                    }
                    break;
                case CController.EControllerEvent.TasksRunning:
                    ProcessStart();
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
                // Blocks both Start and Continue after a task error, until ProcessStop or
                // UpdateControls enable them again.
                case CController.EControllerEvent.TaskError:
                    btnStart.Enabled = false;
                    btnContinue.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Puts the form into running state. Stop is allowed only in Program mode. Pause and
        /// Continue follow the paused and safeguard state when the PC controls the run. The power
        /// and speed controls are locked while tasks run.
        /// </summary>
        public void ProcessStart()
        {
            if (AppMain.Controller.OperationMode == CController.EOperationMode.Program)
            {
                btnStop.Enabled = true;
            }
            else
            {
                btnStop.Enabled = false;
            }
            if (AppMain.Controller.ControlDevice == CController.EControlDevice.PC)
            {
                if (AppMain.Controller.Paused == false)
                {
                    btnPause.Enabled = true;
                }
                else
                {
                    btnPause.Enabled = false;
                }
                if (AppMain.Controller.Paused && !AppMain.Controller.SafeguardOn)
                {
                    btnContinue.Enabled = true;
                }
                else
                {
                    btnContinue.Enabled = false;
                }
            }
            // In remote or OP modes the run is marked here; for a PC-started function, Start sets
            // the flag itself.
            if (m_remoteIOEnabled || m_remoteEthernetEnabled || m_remoteRS232Enabled || m_opEnabled)
            {
                m_runningTasks = true;
            }
            chkLowPower.Enabled = false;
            lblSpeedFactor.Enabled = false;
            nudSpeedFactor.Enabled = false;

            // Disable controls when not in program operation mode
            if (!AppMain.Preferences.RunWindow.AllowMultipleStarts || AppMain.Controller.OperationMode != CController.EOperationMode.Program)
            {
                btnStart.Enabled = false;
                lblFunction.Enabled = false;
                cmbFunctions.Enabled = false;
                optForm.Enabled = false;
                optFunction.Enabled = false;
            }
        }

        /// <summary>
        /// Returns the form to idle after a stop. A remote or OP mode is switched off only when the
        /// user pressed Stop; otherwise the mode stays armed and Stop stays enabled. It ends by
        /// clearing the stop and running flags, making the pane read-only and restoring the normal
        /// cursor.
        /// </summary>
        public void ProcessStop()
        {
            string s = null;

            // The "stopped" message appears only if this form knew tasks were running, so repeated
            // stop events post it once.
            if (m_runningTasks)
            {
                s = beldaNor.CCaptions.GetCaption(888);
                AppMain.MainForm.StatusWindowMessage(s, ProgEditLibSh.Colors.Black, false, true);
            }
            // Only the first active mode in this chain is handled, matching the order used by
            // DisableRemote and Start.
            if (m_remoteEthernetEnabled)
            {
                if (m_stopButtonPressed)
                {
                    int rtn = AppMain.Controller.EnableRemoteEthernet(false);
                    if (rtn == 0)
                    {
                        m_remoteEthernetEnabled = false;
                        s = beldaNor.CCaptions.GetCaption(3299);
                        AppMain.MainForm.StatusWindowMessage(s, ProgEditLibSh.Colors.Black, false, true);
                        AppMain.SetRunGUI(false);
                    }
                }
            }
            else if (m_remoteRS232Enabled)
            {
                if (m_stopButtonPressed)
                {
                    int rtn = AppMain.Controller.EnableRemoteRS232(false);
                    if (rtn == 0)
                    {
                        m_remoteRS232Enabled = false;
                        s = beldaNor.CCaptions.GetCaption(3385);
                        AppMain.MainForm.StatusWindowMessage(s, ProgEditLibSh.Colors.Black, false, true);
                        AppMain.SetRunGUI(false);
                    }
                }
            }
            else if (m_remoteIOEnabled)
            {
                if (m_stopButtonPressed)
                {
                    int rtn = AppMain.Controller.EnableRemoteIO(false);
                    if (rtn == 0)
                    {
                        m_remoteIOEnabled = false;
                        s = beldaNor.CCaptions.GetCaption(638);
                        AppMain.MainForm.StatusWindowMessage(s, ProgEditLibSh.Colors.Black, false, true);
                        AppMain.SetRunGUI(false);
                    }
                }
            }
            else if (m_opEnabled)
            {
                if (m_stopButtonPressed)
                {
                    int rtn = AppMain.Controller.EnableOP(false);
                    if (rtn == 0)
                    {
                        m_opEnabled = false;
                        s = beldaNor.CCaptions.GetCaption(2851);
                        AppMain.MainForm.StatusWindowMessage(s, ProgEditLibSh.Colors.Black, false, true);
                        AppMain.SetRunGUI(false);
                    }
                }
            }
            else if (AppMain.RunningGUI && m_stopButtonPressed)
            {
                AppMain.RunningGUI = false;
                AppMain.SetRunGUI(false);
            }
            // Stop stays enabled while any mode or GUI run is still active, so the user can press
            // it again to switch that mode off.
            bool val = m_remoteIOEnabled || m_remoteEthernetEnabled || m_remoteRS232Enabled || m_opEnabled || AppMain.RunningGUI;
            btnStop.Enabled = val;
            btnPause.Enabled = false;
            btnContinue.Enabled = false;

            // Enable controls in program operation mode
            if (AppMain.Controller.OperationMode == CController.EOperationMode.Program && !AppMain.Controller.MonitorMode)
            {
                // Start requires an open project and no active mode, so a second mode cannot be
                // armed on top of the first.
                val = AppMain.Project.IsOpen && !m_remoteIOEnabled && !m_remoteEthernetEnabled && !m_remoteRS232Enabled && !m_opEnabled && !AppMain.RunningGUI;
                btnStart.Enabled = val;
                chkLowPower.Enabled = true;
                lblSpeedFactor.Enabled = true;
                nudSpeedFactor.Enabled = true;
            }
            // The function picker and Form/Function options are unlocked only under PC control
            // with no GUI run.
            if (AppMain.Controller.ControlDevice == CController.EControlDevice.PC && !AppMain.RunningGUI)
            {
                lblFunction.Enabled = true;
                cmbFunctions.Enabled = true;
                optForm.Enabled = true;
                optFunction.Enabled = true;
            }
            m_stopButtonPressed = false;
            m_runningTasks = false;
            txtRun.ReadOnly = true;
            // Undoes the wait cursor set by btnStart_Click or btnStop_Click.
            ecCore.SetCursor(Cursors.Default);
        }

        /// <summary>
        /// Lets other code block Start during playback and allow it again afterwards.
        /// </summary>
        public void SetPlaybackGUI([MarshalAs(UnmanagedType.U1)] bool running)
        {
            btnStart.Enabled = !running;
        }

        /// <summary>
        /// Performs the start chosen in the form, by control device. Remote and OP devices are
        /// armed, a GUI-builder form is shown, or a function is started on the controller. Any
        /// status text gathered along the way is posted at the end. Start's failures restore the
        /// idle controls themselves instead of waiting for a controller event.
        /// </summary>
        public void Start()
        {
            string s = null;
            int rtn;

            // A pending controller error must be reset first; answering No, or a nonzero RESET
            // result, aborts the start without changing any control.
            if (AppMain.Controller.ErrorOn)
            {
                s = string.Format(beldaNor.CCaptions.GetCaption(2910), AppMain.Controller.ErrorCode, AppMain.Controller.GetErrorMsg(AppMain.Controller.ErrorCode));
                DialogResult result = ecCore.AskYesNo(s);
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
                rtn = AppMain.Controller.ExecSPELCmd("RESET", true, true, 5000);
                if (rtn != 0)
                {
                    return;
                }
            }
            // An empty string means nothing is posted to the status window at the end.
            s = "";
            AppMain.MainForm.StatusWindowClear();
            // The Enable* return codes are not checked here. The flag is set and the run GUI
            // entered whatever the controller answered.
            if (AppMain.Controller.ControlDevice == CController.EControlDevice.RemoteEthernet)
            {
                AppMain.Controller.EnableRemoteEthernet(true);
                s = beldaNor.CCaptions.GetCaption(3298);
                btnStart.Enabled = false;
                btnStop.Enabled = true;
                m_remoteEthernetEnabled = true;
                AppMain.SetRunGUI(true);
            }
            else if (AppMain.Controller.ControlDevice == CController.EControlDevice.RemoteRS232)
            {
                AppMain.Controller.EnableRemoteRS232(true);
                s = beldaNor.CCaptions.GetCaption(3384);
                btnStart.Enabled = false;
                btnStop.Enabled = true;
                m_remoteRS232Enabled = true;
                AppMain.SetRunGUI(true);
            }
            else if (AppMain.Controller.ControlDevice == CController.EControlDevice.RemoteIO)
            {
                AppMain.Controller.EnableRemoteIO(true);
                s = beldaNor.CCaptions.GetCaption(642);
                btnStart.Enabled = false;
                btnStop.Enabled = true;
                m_remoteIOEnabled = true;
                AppMain.SetRunGUI(true);
            }
            else if (AppMain.Controller.ControlDevice == CController.EControlDevice.OP)
            {
                AppMain.Controller.EnableOP(true);
                s = beldaNor.CCaptions.GetCaption(2469);
                btnStart.Enabled = false;
                btnStop.Enabled = true;
                m_opEnabled = true;
                AppMain.SetRunGUI(true);
            }
            // Start PC triggered program/forms
            else
            {
                // Form mode: CheckOKToRun can veto the start. The form named in cmbFunctions is
                // then shown, and the run is tracked through AppMain.RunningGUI instead of
                // m_runningTasks.
                if (optForm.Checked)
                {
                    if (!AppMain.GUIBuilder.CheckOKToRun())
                    {
                        return;
                    }
                    AppMain.GUIBuilder.GShowDialog(cmbFunctions.Text);
                    rtn = 0;
                    btnStart.Enabled = false;
                    btnStop.Enabled = true;
                    AppMain.RunningGUI = true;
                    AppMain.SetRunGUI(true);
                }
                else
                {
                    // m_isMainFunction, m_mainFuncIndex and m_startCommand come from
                    // btnStart_Click, which must run before this point in the same start.
                    if (m_isMainFunction)
                    {
                        rtn = AppMain.Controller.RunRemote(m_mainFuncIndex);
                    }
                    else
                    {
                        rtn = AppMain.Controller.StartTask(m_startCommand);
                    }
                    // A nonzero code is shown twice: once in a message box with the explanation,
                    // and once in red in the status window as two lines. Start and the power,
                    // speed and function controls are then enabled again.
                    if (rtn != 0)
                    {
                        s = string.Format(beldaNor.CCaptions.GetCaption(319), cmbFunctions.Text);
                        s = s + "\n\n" + AppMain.Controller.MakeErrMsg(rtn);
                        ecCore.MsgBox(s);
                        s = string.Format(beldaNor.CCaptions.GetCaption(319), cmbFunctions.Text);
                        AppMain.MainForm.StatusWindowMessage(s, ProgEditLibSh.Colors.Red, true, true);
                        s = AppMain.Controller.MakeErrMsg(rtn);
                        AppMain.MainForm.StatusWindowMessage(s, ProgEditLibSh.Colors.Red, true, true);
                        btnStart.Enabled = true;
                        chkLowPower.Enabled = true;
                        lblSpeedFactor.Enabled = true;
                        nudSpeedFactor.Enabled = true;
                        if (AppMain.Controller.ControlDevice == CController.EControlDevice.PC)
                        {
                            lblFunction.Enabled = true;
                            cmbFunctions.Enabled = true;
                        }
                        AppMain.SetRunGUI(false);
                        return;
                    }
                    // Marks the run so ProcessStop later posts the stopped message.
                    m_runningTasks = true;
                    s = string.Format(beldaNor.CCaptions.GetCaption(887), cmbFunctions.Text);
                }
            }
            if (s != "")
            {
                AppMain.MainForm.StatusWindowMessage(s, ProgEditLibSh.Colors.Black, false, true);
            }
            ecCore.SetCursor(Cursors.Default);
        }

        /// <summary>
        /// Rebuilds the camera list: a placeholder with value 0 comes first, then each camera
        /// number from 1 to MaxCameras that at least one vision sequence uses. For example, with
        /// MaxCameras 4 and sequences on cameras 2, 2 and 4, the list is placeholder, "2", "4".
        /// </summary>
        public void UpdateCameras([MarshalAs(UnmanagedType.U1)] bool preserveSelection)
        {
            int i, j;
            int val = 0;
            // The old selection is remembered by camera value, not index, because indices shift
            // when cameras are added or removed.
            if (preserveSelection && cmbCamera.SelectedIndex >= 0)
            {
                val = ((SListItem)cmbCamera.SelectedItem).Value;
            }
            cmbCamera.Items.Clear();
            cmbCamera.Items.Add(new SListItem(beldaNor.CCaptions.GetCaption(2695), 0));
            // The inner loop stops at the first sequence using camera i, so each camera number is
            // added once even when several sequences share it.
            for (i = 1; i <= AppMain.VisionGuide.MaxCameras; i++)
            {
                // The vision's indexer counts sequences from 1.
                for (j = 1; j <= AppMain.VisionGuide.Vision.Sequences.Count; j++)
                {
                    if (AppMain.VisionGuide.Vision[j].Camera == i)
                    {
                        cmbCamera.Items.Add(new SListItem(Convert.ToString(i), i));
                        break;
                    }
                }
            }

            // Matching starts at index 1, so a saved value that no longer exists falls through to
            // the placeholder below.
            if (preserveSelection)
            {
                for (i = 1; i <= cmbCamera.Items.Count - 1; i++)
                {
                    if (((SListItem)cmbCamera.Items[i]).Value == val)
                    {
                        cmbCamera.SelectedIndex = i;
                        break;
                    }
                }
            }
            // Ensures a selection always exists; clearing Items leaves SelectedIndex at -1.
            if (cmbCamera.SelectedIndex < 0)
            {
                cmbCamera.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lays out the control group for the current vision state and control device. The vision
        /// part is rebuilt only while loading or when VisionGuide.Enabled differs from the cached
        /// m_visionEnabled. It finishes by reloading the power settings and recomputing which start
        /// and power controls are enabled.
        /// </summary>
        public void UpdateControls()
        {
            if (m_loading || AppMain.VisionGuide.Enabled != m_visionEnabled)
            {
                // This needs more than VisionGuide.Enabled. When any other check keeps the result
                // false while Enabled is true, the two differ and this block runs on every call.
                m_visionEnabled = !ecCore.SimpleMode && AppMain.Project.IsOpen && AppMain.VisionGuide.Enabled && AppMain.VisionGuide.NetworkCameras.Count > 0;
                if (m_visionEnabled)
                {
                    UpdateCameras(false);
                    chkDisplayVideo.Visible = true;
                    cmbVideoScale.Visible = true;
                    lblVideoScale.Visible = true;
                    cmbCamera.Visible = true;
                    lblCamera.Visible = true;


                    if (AppMain.Preferences.RunWindow.DisplayVision)
                    {
                        chkDisplayVideo.Checked = true;
                        cmbVideoScale.Enabled = true;
                        lblVideoScale.Enabled = true;
                        cmbCamera.Enabled = true;
                        lblCamera.Enabled = true;
                    }
                    else
                    {
                        picVision.Visible = false;
                        chkDisplayVideo.Checked = false;
                        cmbVideoScale.Enabled = false;
                        lblVideoScale.Enabled = false;
                        cmbCamera.Enabled = false;
                        lblCamera.Enabled = false;
                    }
                    // Wide video (over 800 pixels) is halved in
                    // cmbVideoScale_SelectedIndexChanged, so its labels are fractions of the full
                    // width. For 1280 wide video, index 1 gives 0.75 × 640 = 480, which is 3/8 of
                    // 1280.
                    cmbVideoScale.Items.Clear();
                    if (AppMain.VisionGuide.VideoWidth > 800)
                    {
                        cmbVideoScale.Items.Add("1/2");
                        cmbVideoScale.Items.Add("3/8");
                        cmbVideoScale.Items.Add("1/4");
                    }
                    else
                    {
                        cmbVideoScale.Items.Add("Full");
                        cmbVideoScale.Items.Add("3/4");
                        cmbVideoScale.Items.Add("1/2");
                    }
                    // The saved scale is mapped back to an index: 0.5 to 2, 1.0 to 0, anything
                    // else to 1. Setting SelectedIndex raises the scale handler, which resizes
                    // picVision and saves the preference again.
                    double value = AppMain.Preferences.RunWindow.VideoScale;
                    if (value == 0.5)
                    {
                        cmbVideoScale.SelectedIndex = 2;

                    }
                    else if (value == 1.0)
                    {
                        cmbVideoScale.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbVideoScale.SelectedIndex = 1;
                    }

                    // Each language ID gets its own group width, passed through Utils.ScaleX so
                    // the layout follows display scaling.
                    switch (ecCore.LangID)
                    {
                        case 2:
                            gboxRun.Width = Utils.ScaleX(566);
                            break;
                        case 3:
                            gboxRun.Width = Utils.ScaleX(574);
                            break;
                        default:
                            gboxRun.Width = Utils.ScaleX(550);
                            break;
                    }
                }
                else
                {
                    picVision.Visible = false;
                    chkDisplayVideo.Checked = false;
                    chkDisplayVideo.Visible = false;
                    cmbVideoScale.Visible = false;
                    lblVideoScale.Visible = false;
                    cmbCamera.Visible = false;
                    lblCamera.Visible = false;
                    gboxRun.Width = Utils.ScaleX(440);
                }
            }
            // Sets the caption, the Start button text and the button positions for each control
            // device. Non-PC devices lock the function picker because the function to run is
            // chosen by the remote side, not here.
            switch (AppMain.Controller.ControlDevice)
            {
                case CController.EControlDevice.RemoteIO:
                    this.Text = beldaNor.CCaptions.GetCaption(643);
                    btnStart.Text = beldaNor.CCaptions.GetCaption(644);
                    lblFunction.Enabled = false;
                    cmbFunctions.Enabled = false;
                    // The width and position values differ only by language ID, to fit caption
                    // lengths; the group width also depends on whether the vision controls are
                    // shown.
                    if (ecCore.LangID == 1)
                    {
                        btnStart.Left = Utils.ScaleX(238);
                        btnStart.Width = Utils.ScaleX(100);
                        btnStop.Left = Utils.ScaleX(238);
                        btnStop.Width = Utils.ScaleX(100);
                        btnPause.Left = Utils.ScaleX(348);
                        btnContinue.Left = Utils.ScaleX(348);
                        if (m_visionEnabled)
                        {
                            gboxRun.Width = Utils.ScaleX(550);
                        }
                        else
                        {
                            gboxRun.Width = Utils.ScaleX(438);
                        }
                    }
                    else if (ecCore.LangID == 2)
                    {
                        btnStart.Left = Utils.ScaleX(234);
                        btnStart.Width = Utils.ScaleX(130);
                        btnStop.Left = Utils.ScaleX(234);
                        btnStop.Width = Utils.ScaleX(130);
                        btnPause.Left = Utils.ScaleX(374);
                        btnContinue.Left = Utils.ScaleX(374);
                        if (m_visionEnabled)
                        {
                            gboxRun.Width = Utils.ScaleX(584);
                            chkDisplayVideo.Left = Utils.ScaleX(466);
                            lblCamera.Left = Utils.ScaleX(462);
                            cmbCamera.Left = Utils.ScaleX(506);
                            lblVideoScale.Left = Utils.ScaleX(462);
                            cmbVideoScale.Left = Utils.ScaleX(506);
                        }
                        else
                        {
                            gboxRun.Width = Utils.ScaleX(468);
                        }
                    }
                    else if (ecCore.LangID == 3)
                    {
                        btnStart.Left = Utils.ScaleX(234);
                        btnStart.Width = Utils.ScaleX(130);
                        btnStop.Left = Utils.ScaleX(234);
                        btnStop.Width = Utils.ScaleX(130);
                        btnPause.Left = Utils.ScaleX(374);
                        btnContinue.Left = Utils.ScaleX(374);
                        if (m_visionEnabled)
                        {
                            gboxRun.Width = Utils.ScaleX(596);
                            chkDisplayVideo.Left = Utils.ScaleX(470);
                            lblCamera.Left = Utils.ScaleX(466);
                            cmbCamera.Left = Utils.ScaleX(514);
                            lblVideoScale.Left = Utils.ScaleX(466);
                            cmbVideoScale.Left = Utils.ScaleX(514);
                        }
                        else
                        {
                            gboxRun.Width = Utils.ScaleX(468);
                        }
                    }
                    else
                    {
                        btnStart.Left = Utils.ScaleX(234);
                        btnStart.Width = Utils.ScaleX(108);
                        btnStop.Left = Utils.ScaleX(234);
                        btnStop.Width = Utils.ScaleX(108);
                        btnPause.Left = Utils.ScaleX(352);
                        btnContinue.Left = Utils.ScaleX(352);
                    }

                    lblFunction.Visible = true;
                    optForm.Visible = false;
                    optFunction.Visible = false;
                    break;
                // Operator-panel control uses one fixed layout for every language.
                case CController.EControlDevice.OP:
                    this.Text = beldaNor.CCaptions.GetCaption(2467);
                    btnStart.Text = beldaNor.CCaptions.GetCaption(2468);
                    btnStart.Left = Utils.ScaleX(230);
                    btnStart.Width = Utils.ScaleX(108);
                    btnStop.Left = Utils.ScaleX(230);
                    btnStop.Width = Utils.ScaleX(108);
                    btnPause.Left = Utils.ScaleX(348);
                    btnContinue.Left = Utils.ScaleX(348);
                    lblFunction.Enabled = false;
                    cmbFunctions.Enabled = false;
                    lblFunction.Visible = true;
                    optForm.Visible = false;
                    optFunction.Visible = false;
                    break;
                case CController.EControlDevice.RemoteEthernet:
                    this.Text = beldaNor.CCaptions.GetCaption(643);
                    btnStart.Text = beldaNor.CCaptions.GetCaption(645);
                    lblFunction.Enabled = false;
                    cmbFunctions.Enabled = false;
                    if (ecCore.LangID == 2)
                    {
                        btnStart.Left = Utils.ScaleX(230);
                        btnStart.Width = Utils.ScaleX(134);
                        btnStop.Left = Utils.ScaleX(230);
                        btnStop.Width = Utils.ScaleX(134);
                        gboxRun.Width = Utils.ScaleX(460);
                        btnPause.Left = Utils.ScaleX(370);
                        btnContinue.Left = Utils.ScaleX(370);
                    }
                    else if (ecCore.LangID == 3)
                    {
                        btnStart.Left = Utils.ScaleX(230);
                        btnStart.Width = Utils.ScaleX(130);
                        btnStop.Left = Utils.ScaleX(230);
                        btnStop.Width = Utils.ScaleX(130);
                        gboxRun.Width = Utils.ScaleX(460);
                        btnPause.Left = Utils.ScaleX(370);
                        btnContinue.Left = Utils.ScaleX(370);
                    }
                    else
                    {
                        btnStart.Left = Utils.ScaleX(228);
                        btnStart.Width = Utils.ScaleX(120);
                        btnStop.Left = Utils.ScaleX(228);
                        btnStop.Width = Utils.ScaleX(120);
                        btnPause.Left = Utils.ScaleX(352);
                        btnContinue.Left = Utils.ScaleX(352);
                    }
                    lblFunction.Visible = true;
                    optForm.Visible = false;
                    optFunction.Visible = false;
                    break;
                case CController.EControlDevice.RemoteRS232:
                    this.Text = beldaNor.CCaptions.GetCaption(643);
                    btnStart.Text = beldaNor.CCaptions.GetCaption(3386);
                    lblFunction.Enabled = false;
                    cmbFunctions.Enabled = false;
                    if (ecCore.LangID == 2)
                    {
                        btnStart.Left = Utils.ScaleX(230);
                        btnStart.Width = Utils.ScaleX(134);
                        btnStop.Left = Utils.ScaleX(230);
                        btnStop.Width = Utils.ScaleX(134);
                        gboxRun.Width = Utils.ScaleX(460);
                        btnPause.Left = Utils.ScaleX(370);
                        btnContinue.Left = Utils.ScaleX(370);
                    }
                    else if (ecCore.LangID == 3)
                    {
                        btnStart.Left = Utils.ScaleX(230);
                        btnStart.Width = Utils.ScaleX(130);
                        btnStop.Left = Utils.ScaleX(230);
                        btnStop.Width = Utils.ScaleX(130);
                        gboxRun.Width = Utils.ScaleX(460);
                        btnPause.Left = Utils.ScaleX(370);
                        btnContinue.Left = Utils.ScaleX(370);
                    }
                    else
                    {
                        btnStart.Left = Utils.ScaleX(228);
                        btnStart.Width = Utils.ScaleX(120);
                        btnStop.Left = Utils.ScaleX(228);
                        btnStop.Width = Utils.ScaleX(120);
                        btnPause.Left = Utils.ScaleX(352);
                        btnContinue.Left = Utils.ScaleX(352);
                    }
                    lblFunction.Visible = true;
                    optForm.Visible = false;
                    optFunction.Visible = false;
                    break;
                // PC control. Both LangID branches place Pause and Continue at the same position.
                default:
                    if (ecCore.LangID == 3)
                    {
                        btnPause.Left = Utils.ScaleX(344);
                        btnContinue.Left = Utils.ScaleX(344);
                    }
                    else
                    {
                        btnPause.Left = Utils.ScaleX(344);
                        btnContinue.Left = Utils.ScaleX(344);
                    }
                    this.Text = beldaNor.CCaptions.GetCaption(147);
                    btnStart.Text = beldaNor.CCaptions.GetCaption(30);
                    btnStart.Left = Utils.ScaleX(244);
                    btnStart.Width = Utils.ScaleX(80);
                    btnStop.Left = Utils.ScaleX(244);
                    btnStop.Width = Utils.ScaleX(80);
                    lblFunction.Enabled = true;
                    cmbFunctions.Enabled = true;
                    // With the GUI builder on, the Form/Function options take the place of the
                    // function label.
                    if (AppMain.GUIBuilder.Enabled)
                    {
                        lblFunction.Visible = false;
                        optForm.Visible = true;
                        optFunction.Visible = true;
                        optForm.Left = Utils.ScaleX(10);
                        switch (ecCore.LangID)
                        {
                            case 1:
                                optFunction.Left = Utils.ScaleX(76);
                                break;
                            case 3:
                                optFunction.Left = Utils.ScaleX(90);
                                break;
                            default:
                                optFunction.Left = Utils.ScaleX(70);
                                break;
                        }
                        // Form mode is offered only when forms exist and the controller is not in
                        // monitor mode.
                        optForm.Enabled = AppMain.GUIBuilder.GUI.Forms.Count > 0 && !AppMain.Controller.MonitorMode;
                        // The choice is seeded from the ShowForms preference only at load, so
                        // later calls keep what the user picked. Setting Checked raises
                        // optStart_CheckedChanged, which refills the function list.
                        if (m_loading)
                        {
                            if (optForm.Enabled && AppMain.Preferences.RunWindow.ShowForms)
                            {
                                optForm.Checked = true;
                            }
                            else
                            {
                                optFunction.Checked = true;
                            }
                        }
                    }
                    else
                    {
                        lblFunction.Visible = true;
                        optForm.Visible = false;
                        optFunction.Visible = false;
                    }
                    break;
            }
            // Runs after the layout changes because the minimum size depends on gboxRun's final
            // width.
            UpdateMinimumSize();

            // Initialize power settings
            chkLowPower.Checked = AppMain.Controller.ForceLowPower;
            // Same range rule as in ProcessControllerEvent: the controller value must lie within
            // the control's Minimum and Maximum.
            decimal speedFactor = AppMain.Controller.SpeedFactor;
            nudSpeedFactor.Value = speedFactor;

            // Start needs an open project, no monitor mode and no active remote, OP or GUI run.
            bool val = AppMain.Project.IsOpen && !AppMain.Controller.MonitorMode && !m_remoteIOEnabled && !m_remoteEthernetEnabled && !m_remoteRS232Enabled && !m_opEnabled && !AppMain.RunningGUI;
            btnStart.Enabled = val;
            // Power and speed can be changed only when no tasks are running, in Program mode,
            // outside monitor mode.
            val = !AppMain.Controller.TasksRunning && AppMain.Controller.OperationMode == CController.EOperationMode.Program && !AppMain.Controller.MonitorMode;
            chkLowPower.Enabled = val;
            lblSpeedFactor.Enabled = val;
            nudSpeedFactor.Enabled = val;
        }

        /// <summary>
        /// Edit &gt; Copy is offered only when text is selected and the window is not minimized.
        /// </summary>
        public void UpdateEditMenu()
        {
            bool val = txtRun.TextSelected() && WindowState != FormWindowState.Minimized;
            AppMain.EnableGUICommand("EditCopy", val);
        }

        /// <summary>
        /// Refills cmbFunctions with project functions, or with GUI-builder forms in Form mode, and
        /// keeps the earlier selection if its name still exists. Otherwise the default is "main"
        /// for functions, or the first startup form and then the first form for forms. It also
        /// saves the ShowForms preference when the mode changed.
        /// </summary>
        public void UpdateFunctionList()
        {
            int i, functionIndex;
            string initialFunction = null;
            string[] functionNames = null;
            int nFunctions = 0;

            // The selected text is kept by name because Items.Clear and the sorted refill change
            // indices.
            if (cmbFunctions.SelectedIndex >= 0)
            {
                initialFunction = cmbFunctions.Text;
            }
            else
            {
                initialFunction = "";
            }
            cmbFunctions.Items.Clear();
            functionNames = AppMain.Project.GetFunctionNames();
            nFunctions = functionNames.Length;

            if (!AppMain.GUIBuilder.Enabled || optFunction.Checked)
            {
                for (i = 0; i <= nFunctions - 1; i++)
                {
                    cmbFunctions.Items.Add(functionNames[i]);
                }
            }
            else
            {
                // The Forms collection is indexed from 1 here.
                for (i = 1; i <= AppMain.GUIBuilder.GUI.Forms.Count; i++)
                {
                    cmbFunctions.Items.Add(AppMain.GUIBuilder.GUI.Forms[i].Name);
                }
            }
            functionIndex = -1;
            // Captures the preference before it is overwritten below, so Save is called only when
            // the value actually changes.
            bool oldShowForms = AppMain.Preferences.RunWindow.ShowForms;
            if (initialFunction.Length > 0)
            {
                // Name matching ignores case, so "Main" and "main" are the same.
                for (i = 0; i < cmbFunctions.Items.Count; i++)
                {
                    if (string.Compare(((string)cmbFunctions.Items[i]), initialFunction, true) == 0)
                    {
                        functionIndex = i;
                        break;
                    }
                }
            }
            if (!AppMain.GUIBuilder.Enabled || optFunction.Checked)
            {
                AppMain.Preferences.RunWindow.ShowForms = false;

                // Default to "main" function
                if (functionIndex == -1)
                {
                    // There is no break, so when several items equal "main" ignoring case, the
                    // last one wins.
                    for (i = 0; i < cmbFunctions.Items.Count; i++)
                    {
                        if (string.Compare(((string)cmbFunctions.Items[i]), "main", true) == 0)
                        {
                            functionIndex = i;
                        }
                    }
                }
            }
            else
            {
                AppMain.Preferences.RunWindow.ShowForms = true;

                // Default to first startup form
                if (functionIndex == -1)
                {
                    // Each item is looked up in Forms by its name to test IsStartupForm; the first
                    // startup form in sorted order is chosen.
                    for (i = 0; i < cmbFunctions.Items.Count; i++)
                    {
                        if (AppMain.GUIBuilder.GUI.Forms[(string)cmbFunctions.Items[i]].IsStartupForm)
                        {
                            functionIndex = i;
                            break;
                        }
                    }
                }
                // Default to first form
                if (functionIndex == -1 && AppMain.GUIBuilder.GUI.Forms.Count > 0)
                {
                    functionIndex = 0;
                }
            }
            if (oldShowForms != AppMain.Preferences.RunWindow.ShowForms)
            {
                AppMain.Preferences.RunWindow.Save();
            }

            // Select the function
            if (functionIndex >= 0)
            {
                cmbFunctions.SelectedIndex = functionIndex;
            }
        }

        /// <summary>
        /// Applies the Run window font preferences to the output pane after they change.
        /// </summary>
        public void UpdatePreferences()
        {
            txtRun.FontName = AppMain.Preferences.RunWindow.Font.Name;
            txtRun.FontSize = ((int)AppMain.Preferences.RunWindow.Font.Size);
            txtRun.FontBold = AppMain.Preferences.RunWindow.Font.Bold;

            if (ecCore.LangID == 1)
            {
                txtRun.FontCharSet = (short)128;
            }

            txtRun.Refresh();
        }

        /// <summary>
        /// Sets the smallest window size. When video is shown and picVision.Width + 300 exceeds the
        /// group width, the width is the video plus 300 with no height limit. Otherwise it is the
        /// group plus equal margins and the border, with height 300. For example, Left 4, group 550
        /// and a border of 16 give 4×2 + 550 + 16 = 574 before scaling.
        /// </summary>
        private void UpdateMinimumSize()
        {
            Size sz;
            if (picVision.Visible && picVision.Width + 300 > gboxRun.Width)
            {
                System.Drawing.Size ClientNewSz = beldaNor.Utils.ScaleSize(picVision.Width + 300, 0);
                this.MinimumSize = ClientNewSz;
            }
            else
            {
                // The border width is the difference between the outer width and the client width,
                // so the group box still fits inside the frame.
                int dw = this.Width - this.ClientRectangle.Width;
                sz = beldaNor.Utils.ScaleSize(gboxRun.Left * 2 + gboxRun.Width + dw, 300);
                this.MinimumSize = sz;
            }
        }
        #endregion

        #region " Event Handlers"

        /// <summary>
        /// Prepares the form once. It loads captions, configures the output editor, and applies
        /// per-language offsets in unscaled pixels before MyPerformScaling scales them. It then
        /// builds the controls and function list, syncs to a run already in progress and sizes the
        /// panes.
        /// </summary>
        private void frmRun_Load(object sender, System.EventArgs e)
        {
            // While set, UpdateControls seeds the Form/Function choice and the power and speed
            // handlers skip their controller writes.
            m_loading = true;
            m_helpID = EHelpID.RunRunWindow;
            beldaNor.CCaptions.LoadCaptions(this.Controls);
            txtRun.MarginIndicator = false;
            txtRun.FunctionSeparators = false;
            // Caps the output at 2000 lines.
            txtRun.MaxLineCount = 2000;
            txtRun.ReadOnly = true;

            // Set the ProgEdit font
            txtRun.FontName = AppMain.Preferences.RunWindow.Font.Name; // must be done first
            txtRun.FontSize = ((int)AppMain.Preferences.RunWindow.Font.Size);
            txtRun.FontBold = AppMain.Preferences.RunWindow.Font.Bold;
            txtRun.UndoEnabled = false;
            switch (ecCore.LangID)
            {
                case 1:
                    lblSpeedFactor.Left = 104;
                    nudSpeedFactor.Left = 174;
                    lblPercent.Left = 218;
                    cmbFunctions.Width = 220;
                    chkDisplayVideo.Left = 440;
                    lblCamera.Left = 440;
                    lblVideoScale.Left = 440;
                    break;
                case 2:
                    cmbVideoScale.Width = cmbVideoScale.Width + 16;
                    cmbCamera.Width = cmbCamera.Width + 16;
                    break;
                case 3:
                    chkLowPower.AutoSize = false;
                    chkLowPower.Height = 32;
                    chkLowPower.Top = 58;
                    lblSpeedFactor.AutoSize = false;
                    lblSpeedFactor.Height = 32;
                    lblSpeedFactor.Top = 60;
                    lblSpeedFactor.Left = 104;
                    lblSpeedFactor.Width = 70;
                    nudSpeedFactor.Top = 66;
                    lblPercent.Top = 70;
                    cmbVideoScale.Left = 492;
                    cmbVideoScale.Width = cmbVideoScale.Width + 18;
                    cmbCamera.Left = 492;
                    cmbCamera.Width = cmbCamera.Width + 18;
                    break;
            }
            // Sorting is turned on before UpdateFunctionList fills the list, so the index search
            // there works on the sorted order.
            cmbFunctions.Sorted = true;
            // Enter starts a run by default; EnableInput removes this while input is pending.
            this.AcceptButton = btnStart;
            Utils.MyPerformScaling(this);
            // UpdateControls runs first because it sets the Form/Function choice that
            // UpdateFunctionList reads.
            UpdateControls();
            UpdateFunctionList();
            // If tasks are already running when the window opens, the buttons are put into running
            // state at once, without waiting for an event.
            if (AppMain.Controller.TasksRunning)
            {
                ProcessStart();
            }
            // Called directly because the first layout must use the video choice made in
            // UpdateControls.
            frmRun_Resize(this, null);
            m_loading = false;
            // From here on, Move and Resize save the window bounds to the project.
            m_loaded = true;
        }

        private void frmRun_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // If the form is closed, disable remote mode
            DisableRemote();
            // SetClosed runs after DisableRemote, so the owner is told only once the remote mode
            // has been dealt with.
            RunWindow.SetClosed();
        }

        /// <summary>
        /// Claims the File and Edit commands for this window, gives focus to the output on first
        /// activation, and rebinds the video display when video is shown. Live view is on only
        /// while no tasks run.
        /// </summary>
        private void frmRun_Activated(object sender, System.EventArgs e)
        {
            // Activation can fire while the form is being torn down; touching the controls then
            // could fail.
            if (this.Disposing)
            {
                return;
            }

            // Enable editor menu commands
            AppMain.EnableGUICommand("FileClose", true);
            AppMain.EnableGUICommand("FileSave", false);
            AppMain.EnableGUICommand("FileRestore", false);
            AppMain.EnableGUICommand("FileRename", false);
            if (!m_activated)
            {
                m_activated = true;
                txtRun.Focus();
            }

            UpdateEditMenu();

            if (chkDisplayVideo.Checked)
            {
                EnableVideo(true);
                // Reapplies the selected camera; the null event args are not read by that handler.
                cmbCamera_SelectedIndexChanged(this, null);
                AppMain.VisionGuide.ShowLive = !AppMain.Controller.TasksRunning;
            }
        }

        /// <summary>
        /// Releases the Close and Copy commands that Activated enabled; the Disposing guard works
        /// as in Activated.
        /// </summary>
        private void frmRun_Deactivate(object sender, System.EventArgs e)
        {
            if (this.Disposing)
            {
                return;
            }

            // Disable editor menu commands
            AppMain.EnableGUICommand("FileClose", false);
            AppMain.EnableGUICommand("EditCopy", false);
        }

        /// <summary>
        /// Checks and prepares a run, then queues RunStart instead of starting directly. It builds
        /// the project if needed, resolves the function and its arguments, confirms with the user,
        /// and clears a blocking E-stop or safeguard. Every early return leaves the form as it was,
        /// before the wait cursor is set.
        /// </summary>
        private void btnStart_Click(object sender, System.EventArgs e)
        {
            string func = null;
            DialogResult result;
            DialogResult result2;
            int rtn;
            string funcName = null;
            int p;
            bool bBuildOk;
            string runString = null;


            // If the build fails, nothing else happens. When ConfirmStart is off, a successful
            // build still asks once, so a fresh build is never started silently.
            if (!AppMain.Project.BuildComplete)
            {
                bBuildOk = AppMain.Project.Build(false);
                if (!bBuildOk)
                    return;

                if (AppMain.Preferences.RunWindow.ConfirmStart == false)
                {
                    result2 = ecCore.AskYesNo(beldaNor.CCaptions.GetCaption(641));
                    if (result2 == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
            }

            // Cameras are connected before the run so vision steps can use them.
            if (AppMain.VisionGuide.Enabled)
            {
                AppMain.VisionGuide.ConnectNetworkCameras();
            }

            // Get function/form to run
            if (!AppMain.GUIBuilder.Enabled || optFunction.Checked)
            {
                func = cmbFunctions.Text;
                m_isMainFunction = false;
                // The search ignores case; a match means Start runs the function by its index
                // through RunRemote.
                for (p = 0; p < AppMain.MainFunctionNames.Length; p++)
                {
                    if (string.Compare(func, AppMain.MainFunctionNames[p], true) == 0)
                    {
                        m_isMainFunction = true;
                        m_mainFuncIndex = p;
                        break;
                    }
                }
                if (!m_isMainFunction)
                {
                    // A non-empty result means the function takes parameters. The user enters them
                    // in frmRunParams, and cancelling that dialog abandons the start.
                    funcName = AppMain.Parser.GetFuncParams(func);
                    if (funcName.Length > 0)
                    {
                        funcName = func + " " + funcName;
                        if (!frmRunParams.GetRunParams(AppMain, funcName, ref runString))
                        {
                            return;
                        }
                        // The argument text is appended straight after the name, so any separator
                        // must come from frmRunParams.
                        m_startCommand = func + runString;
                    }
                    else
                    {
                        m_startCommand = func;
                    }

                }
            }
            // The general start confirmation applies only under PC control.
            if (AppMain.Preferences.RunWindow.ConfirmStart && AppMain.Controller.ControlDevice == CController.EControlDevice.PC)
            {
                result = ecCore.AskYesNo(beldaNor.CCaptions.GetCaption(149));
                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            // Loops until the E-stop clears: each Retry sends RESET and checks again. Cancel or a
            // failed RESET aborts.
            while (AppMain.Controller.EstopOn && AppMain.Controller.ControlDevice == CController.EControlDevice.PC)
            {
                result = ecCore.AskRetryCancel(beldaNor.CCaptions.GetCaption(639));
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                rtn = AppMain.Controller.ExecSPELCmd("RESET", true, true, 5000);
                if (rtn != 0)
                {
                    return;
                }
            }
            // Retry does nothing but check again, so the user must close the safeguard before the
            // start can go on.
            while (AppMain.Controller.SafeguardOn && AppMain.Controller.ControlDevice == CController.EControlDevice.PC)
            {
                result = ecCore.AskRetryCancel(beldaNor.CCaptions.GetCaption(640));
                if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
            }
            AppMain.Project.SendBreakpointsToController();
            ecCore.SetCursor(Cursors.WaitCursor);

            // Clear existing text
            if (AppMain.Preferences.RunWindow.ClearOnStart && !AppMain.Controller.TasksRunning)
            {
                this.ClearText();
            }
            AppMain.VisionGuide.CancelShowModel();
            // Pumps pending messages so the cursor change and cleared text show before the queued
            // start runs.
            ecCore.MyDoEvents();
            AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunStart);
        }

        private void txtRun_MouseDownEvent(object sender, AxProgEditLibSh._DProgeditEvents_MouseDownEvent e)
        {
        }

        /// <summary>
        /// Handles Stop: raises the flag that lets ProcessStop switch a mode off, and abandons any
        /// pending input. With the GUI builder on and no tasks running, it finishes the stop at
        /// once. Otherwise it stops all tasks and finishes at once only when a mode or GUI run is
        /// active. In the remaining case the stop is completed when ProcessControllerEvent receives
        /// a stop event.
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e)
        {
            ecCore.SetCursor(Cursors.WaitCursor);
            m_stopButtonPressed = true;
            btnStop.Enabled = false;
            m_processingInput = false;
            // If using GUI builder, assume all tasks are stopped since no way to know for sure
            if (AppMain.GUIBuilder.Enabled && !AppMain.Controller.TasksRunning)
            {
                ProcessStop();
            }
            else
            {
                AppMain.Controller.StopAllTasks();
                if (m_remoteIOEnabled || m_remoteEthernetEnabled || m_remoteRS232Enabled || m_opEnabled || AppMain.RunningGUI)
                {
                    ProcessStop();
                }
            }
        }

        /// <summary>
        /// Pause is disabled only when the controller accepts; Continue is enabled later by the
        /// Pause event in ProcessControllerEvent.
        /// </summary>
        private void btnPause_Click(object sender, System.EventArgs e)
        {
            int rtn = AppMain.Controller.Pause();
            if (rtn == 0)
            {
                btnPause.Enabled = false;
            }
            else
            {
                ecCore.MsgBox(AppMain.Controller.MakeErrMsg(rtn));
            }
        }

        /// <summary>
        /// As with Pause: on success only Continue is disabled here, and the Continue event
        /// re-enables Pause.
        /// </summary>
        private void btnContinue_Click(object sender, System.EventArgs e)
        {
            int rtn = AppMain.Controller.Continue();
            if (rtn == 0)
            {
                btnContinue.Enabled = false;
            }
            else
            {
                ecCore.MsgBox(AppMain.Controller.MakeErrMsg(rtn));
            }
        }

        private void txtRun_FormatLine(object sender, AxProgEditLibSh._DProgeditEvents_FormatLineEvent e)
        {
        }

        /// <summary>
        /// The comparison with a constant true yields Checked itself. The write is skipped during
        /// load so filling the box does not send the value straight back.
        /// </summary>
        private void chkLowPower_CheckedChanged(object sender, System.EventArgs e)
        {
            const bool val = true;
            if (!m_loading)
            {
                AppMain.Controller.ForceLowPower = (chkLowPower.Checked == val);
            }
        }

        /// <summary>
        /// The decimal value is truncated to an int before it goes to the controller. The controls
        /// use whole steps, so no fraction is lost.
        /// </summary>
        private void nudSpeedFactor_ValueChanged(object sender, System.EventArgs e)
        {
            if (!m_loading)
            {
                decimal percent = nudSpeedFactor.Value;
                AppMain.Controller.SpeedFactor = ((int)percent);
            }
        }

        /// <summary>
        /// Refuses to close while PC-controlled tasks run on a connected controller, unless the
        /// start mode is Local. When closing goes ahead, it frees the video display and saves the
        /// Form/Function choice if it changed.
        /// </summary>
        private void frmRun_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (AppMain.Controller.IsConnected && AppMain.Controller.ControlDevice == CController.EControlDevice.PC && AppMain.Controller.TasksRunning && AppMain.StartMode != ecCore.EStartMode.Local)
            {
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(406));
                e.Cancel = true;
            }
            if (!e.Cancel)
            {
                AppMain.VisionGuide.ReleaseDisplay(picVision.hWnd);
                // The choice is saved only when Form mode is available; otherwise a missing option
                // would reset the saved preference.
                if (optForm.Enabled && AppMain.Preferences.RunWindow.ShowForms != optForm.Checked)
                {
                    AppMain.Preferences.RunWindow.ShowForms = optForm.Checked;
                    AppMain.Preferences.RunWindow.Save();
                }
            }
        }

        /// <summary>
        /// Saves the window bounds only after load and in the normal state, so maximized or
        /// minimized sizes are never stored.
        /// </summary>
        private void frmRun_Move(object sender, System.EventArgs e)
        {
            if (m_loaded && this.WindowState == FormWindowState.Normal)
            {
                AppMain.Project.RunWindow.Left = Left;
                AppMain.Project.RunWindow.Top = Top;
                AppMain.Project.RunWindow.Width = Width;
                AppMain.Project.RunWindow.Height = Height;
            }
        }

        /// <summary>
        /// Lays out the panes. With video shown, the button panel sits under picVision and the
        /// output fills the area to its right; the window height is fixed unless maximized. Without
        /// video, the output fills everything above the panel. Example: picVision 480×360, client
        /// 800×460 and panel 100 give txtRun at (480,0) sized 320×360.
        /// </summary>
        private void frmRun_Resize(object sender, System.EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                if (chkDisplayVideo.Checked)
                {
                    System.Drawing.Size localSize, localSize1, localSize2;
                    System.Drawing.Point localPoint1;
                    int dh = this.Height - this.ClientRectangle.Height;
                    panRun.Top = picVision.Height;
                    // Set form height
                    if (WindowState != FormWindowState.Maximized)
                    {
                        // Outside the maximized state, the height is forced to video plus frame
                        // plus a 100-pixel panel, so the window always fits the video.
                        this.Height = picVision.Height + dh + beldaNor.Utils.ScaleY(100);
                        panRun.Height = beldaNor.Utils.ScaleY(100);
                    }
                    else
                    {
                        panRun.Height = this.ClientRectangle.Height - picVision.Height;
                    }
                    localPoint1 = new Point(picVision.Width, 0);
                    txtRun.Location = localPoint1;
                    localSize = ClientSize;
                    localSize1 = ClientSize;

                    localSize2 = new Size(localSize1.Width - picVision.Width, localSize.Height - panRun.Height);
                    txtRun.Size = localSize2;
                }
                else
                {
                    System.Drawing.Point localPoint2 = new Point(0, 0);
                    txtRun.Location = localPoint2;
                    System.Drawing.Size localSize5, localSize6;
                    localSize6 = ClientSize;
                    localSize5 = ClientSize;
                    System.Drawing.Size localSize3 = new Size(localSize5.Width, localSize6.Height - panRun.Height);
                    txtRun.Size = localSize3;
                }
            }
            // Same rule as frmRun_Move: only loaded, normal-state sizes are stored.
            if (m_loaded && this.WindowState == FormWindowState.Normal)
            {
                AppMain.Project.RunWindow.Width = this.Width;
                AppMain.Project.RunWindow.Height = this.Height;
            }
        }

        private void txtRun_KeyPressEvent(object sender, AxProgEditLibSh._DProgeditEvents_KeyPressEvent e)
        {
        }

        private void txtRun_KeyUpEvent(object sender, AxProgEditLibSh._DProgeditEvents_KeyUpEvent e)
        {
            UpdateEditMenu();
        }

        private void txtRun_MouseUpEvent(object sender, AxProgEditLibSh._DProgeditEvents_MouseUpEvent e)
        {
            UpdateEditMenu();
        }

        /// <summary>
        /// Cancelling keeps focus in the box while the typed value is above 100, so an out-of-range
        /// value never leaves it.
        /// </summary>
        private void nudSpeedFactor_Validating(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((int)nudSpeedFactor.Value > 100)
            {
                e.Cancel = true;
            }
        }

        private void gboxRun_Enter(object sender, System.EventArgs e)
        {
        }

        private void txtRun_DblClick(object sender, System.EventArgs e)
        {
            CProgramFile pf;
            int currLine = 0, errNum = 0;
            string progName = null;

            pf = null;
            // Get program name
            txtRun.GetErrorInfo(-1, ref errNum, ref currLine, ref progName);

            if (errNum != 0 && currLine > 0)
            {
                // Open the appropriate program
                foreach (CProgramFile tempLoopVar_pf in AppMain.Project.ProgramFiles)
                {
                    pf = tempLoopVar_pf;
                    // File names are compared exactly, case included, against the name stored by
                    // AppendErrorText; only the first match is opened.
                    if (pf.FileName == progName)
                    {
                        pf.Open();
                        pf.m_frmEditors[0].txtEdit.Focus();
                        // The first editor of the opened program gets focus, and the caret goes to
                        // column 1 of the error line, centred in view.
                        pf.m_frmEditors[0].txtEdit.SetCurrLineCol(currLine, 1);
                        pf.m_frmEditors[0].txtEdit.CaretToMiddle();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Form-level key handler (KeyPreview is on). Ctrl+C stops the run, and Enter during input
        /// sends the typed line to the waiting task.
        /// </summary>
        private void frmRun_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            string txt = null;

            if (e.KeyChar == 3)
            {
                // Ctrl+C acts as Stop only under PC control or in Program mode; otherwise the key
                // goes on to the normal copy handling.
                if (AppMain.Controller.ControlDevice == CController.EControlDevice.PC || AppMain.Controller.OperationMode == CController.EOperationMode.Program)
                {
                    //Ctrl + C
                    btnStop_Click(sender, null);
                    e.Handled = true;
                    return;
                }
            }


            // Only the text after the last "?" prompt is sent. For example, "Count?42" sends "42",
            // and a line with no "?" is sent whole.
            if (m_processingInput && e.KeyChar == '\r')
            {
                txt = txtRun.GetLine(-1);
                if (txt.Length > 0)
                {
                    int p = txt.LastIndexOf("?");
                    if (p >= 0)
                    {
                        txt = txt.Substring(p + 1);
                    }
                }
                // The line is queued with the task ID from EnableInput; then the default button,
                // read-only state and a fresh line are restored.
                AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SendUserInput, m_inputTaskID, txt);
                m_processingInput = false;
                this.AcceptButton = btnStart;
                txtRun.ReadOnly = true;
                txtRun.AppendText("\r\n");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves the display choice, releases or binds the video display, and shows or hides
        /// picVision. It then lays out the window again; cmbVideoScale_SelectedIndexChanged also
        /// calls it to apply a new video size.
        /// </summary>
        private void chkDisplayVideo_CheckedChanged(object sender, System.EventArgs e)
        {
            AppMain.Preferences.RunWindow.DisplayVision = chkDisplayVideo.Checked;
            AppMain.Preferences.RunWindow.Save();
            if (!AppMain.Preferences.RunWindow.DisplayVision)
            {
                AppMain.VisionGuide.ReleaseDisplay(picVision.hWnd);
                picVision.PaintBackground = true;
            }

            bool val = chkDisplayVideo.Checked;
            picVision.Visible = val;
            if (val)
            {
                cmbVideoScale.Enabled = true;
                lblVideoScale.Enabled = true;
                cmbCamera.Enabled = true;
                lblCamera.Enabled = true;
            }
            else if (this.WindowState != FormWindowState.Maximized)
            {
                cmbVideoScale.Enabled = false;
                lblVideoScale.Enabled = false;
                cmbCamera.Enabled = false;
                lblCamera.Enabled = false;
            }
            frmRun_Resize(sender, e);

            // The display is bound only when a real camera exists beyond the placeholder entry.
            if (val && cmbCamera.Items.Count > 1)
            {
                AppMain.VisionGuide.SetDisplay(picVision.hWnd, picVision.ClientWidth, picVision.ClientHeight, -1);
                picVision.PaintBackground = false;
                AppMain.VisionGuide.ShowLive = true;
            }
            UpdateMinimumSize();
        }

        /// <summary>
        /// Resizes picVision for the chosen scale, keeping the video's aspect ratio, then
        /// re-applies layout and saves the scale. Video over 800 pixels wide is halved first. For
        /// 640×480 video at index 1, a scaled width of 480 gives height 480 ÷ 1.333 + 0.5,
        /// truncated to 360.
        /// </summary>
        private void cmbVideoScale_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            double scale = 1.0;
            int av;
            double vw = AppMain.VisionGuide.VideoWidth;
            double ar;
            double vh = AppMain.VisionGuide.VideoHeight;
            if (vw > 800)
            {
                vw = vw / 2;
                vh = vh / 2;
            }
            int index = cmbVideoScale.SelectedIndex;
            switch (index)
            {
                case 0:
                    scale = 1;
                    break;
                case 1:
                    scale = 0.75;
                    break;
                case 2:
                    scale = 0.5;
                    break;
            }
            // Only a change of scale resizes anything; selecting the same scale again does
            // nothing.
            if (m_videoScale != scale)
            {
                ar = vw / vh;
                // New scaled width
                av = beldaNor.Utils.ScaleX(((int)(scale * vw)));
                // Make sure new width is divisible by 4
                av = (av + 3) & ~3;
                // Adding 3 and masking off the low two bits rounds the width up to a multiple of
                // 4. For example, 483 becomes 484 and 480 stays 480.
                picVision.Width = av;
                picVision.Height = (int)(((double)av) / ar + 0.5);
                m_videoScale = scale;
                // Reuses the checkbox handler to rebind the display at the new size and lay out
                // the window again.
                chkDisplayVideo_CheckedChanged(sender, e);

                // Save the setting for next time
                AppMain.Preferences.RunWindow.VideoScale = scale;
                AppMain.Preferences.RunWindow.Save();
                UpdateMinimumSize();
            }
        }
        /// <summary>
        /// Makes the chosen camera current and switches to live view. frmRun_Activated also calls
        /// this directly with a null event argument.
        /// </summary>
        private void cmbCamera_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SListItem item = null;

            item = (SListItem)cmbCamera.SelectedItem;
            AppMain.VisionGuide.CurrentCamera = item.Value;
            AppMain.VisionGuide.ShowLive = true;
        }

        /// <summary>
        /// Switching between Form and Function refills the list from the other source.
        /// </summary>
        private void optStart_CheckedChanged(object sender, System.EventArgs e)
        {
            UpdateFunctionList();
        }

        /// <summary>
        /// Redraws the last still image only when the vision display is bound to this control and
        /// live view is off; otherwise the control paints itself.
        /// </summary>
        private void picVision_PaintEvent(object sender, System.EventArgs e)
        {
            CVision vision = null;
            vision = AppMain.VisionGuide.Vision;
            if (vision.DisplayHwnd == picVision.hWnd && !vision.ShowLive)
            {
                vision.PaintImage();
            }
        }

        /// <summary>
        /// Same test as the paint handler, so erasing the background never blanks a still image.
        /// </summary>
        private void picVision_EraseBackground(object sender, System.EventArgs e)
        {
            CVision vision = null;
            vision = AppMain.VisionGuide.Vision;
            if (vision.DisplayHwnd == picVision.hWnd && !vision.ShowLive)
            {
                vision.PaintImage();
            }
        }
        #endregion


        /// <summary>
        /// Frees the designer components before the base form; the finally block makes sure base
        /// disposal still runs if that throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try {
                    DisposeComponents();
                } finally {
				base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
