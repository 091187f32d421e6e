/*
 * A modal progress dialog that restarts the controller and waits for it to reconnect. Before
 * showing it, the caller sets AppMain, ColdBoot and RestartInProgramMode. Load picks the message
 * text, and the first Activated event does all the work: it starts the one-second timer that
 * drives the progress bar and calls ResetController. It then polls Connect every 300 ms, pumping
 * messages so Close clicks and timer ticks still run, until the connection succeeds or the user
 * aborts. On success it refreshes the views that depend on the robot, on abort it disconnects, and
 * on a reset error it shows the message. Afterwards the form closes itself, and ErrorCode exposes
 * the reset result.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

using beldaNor;

namespace beldaTo
{
/// <summary>
/// Summary description for frmRestartController.
/// </summary>
internal class frmRestartController : System.Windows.Forms.Form
{
	private System.Windows.Forms.Timer tmrRestart;
	private beldaNor.ecButton btnClose;
	private beldaNor.ecLabel lblMsg;
	private System.Windows.Forms.ProgressBar pbStatus;

	private System.ComponentModel.IContainer components;

	#region Instance Data (Begin)

	public ecCore AppMain;
	/// <summary>
	/// Set by the Close button when the user answers No. The connect loop checks it after each
	/// failed attempt.
	/// </summary>
	bool m_abort;
	/// <summary>
	/// Activated fires again whenever the form regains focus, so this flag makes the restart run
	/// once. Until it is set, Close clicks are ignored.
	/// </summary>
	bool m_activated;
	bool m_coldBoot;
	int m_errCode;
	int m_maxTime;
	int m_seconds;
	bool m_restartInProgramMode;

	#endregion Instance Data (End)



	public frmRestartController()
	{
		try
		{
			InitializeComponent();
			m_coldBoot = false;
			m_activated = false;
		}
		catch
		{
			Dispose();
			throw;
		}
	}

	// Clean up any resources being used.
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

    #region Designer Generated Code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
			this.components = new System.ComponentModel.Container();
			this.btnClose = new beldaNor.ecButton();
			this.lblMsg = new beldaNor.ecLabel();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.tmrRestart = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(112, 100);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(4, 12);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(296, 52);
			this.lblMsg.TabIndex = 0;
			this.lblMsg.Text = "Restarting Controller";
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(5, 72);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(296, 20);
			this.pbStatus.TabIndex = 4;
			// 
			// tmrRestart
			// 
			this.tmrRestart.Interval = 1000;
			this.tmrRestart.Tick += new System.EventHandler(this.tmrRestart_Tick);
			// 
			// frmRestartController
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(306, 130);
			this.ControlBox = false;
			this.Controls.Add(this.pbStatus);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRestartController";
			this.ShowInTaskbar = false;
			this.Text = "MIVOLIX RC+ 5.0";
			this.Load += new System.EventHandler(this.frmRestartController_Load);
			this.Activated += new System.EventHandler(this.frmRestartController_Activated);
			this.ResumeLayout(false);
    }
    #endregion

	public bool ColdBoot 
	{
		get {return m_coldBoot;}
		set {m_coldBoot = value;}
	}

	public int ErrorCode
	{
		get {return m_errCode;}
	}

	public bool RestartInProgramMode 
	{
		get {return m_restartInProgramMode;}
		set {m_restartInProgramMode = value;}
	}

	private void frmRestartController_Load(object sender, System.EventArgs e)
	{
		CancelButton = btnClose;
		CCaptions.LoadCaptions(Controls);

		int msgid;
		if (m_coldBoot)
			msgid = 1670;
		else
			msgid = 1669;
		lblMsg.Text = beldaNor.CCaptions.GetCaption(msgid);

		beldaNor.Utils.MyPerformScaling(this);
		StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		AppMain.CenterOnMainForm(this);
	}

	private void frmRestartController_Activated(object sender, System.EventArgs e)
	{
	string model = null;
	if (m_activated)
		return;

	m_activated = true;
	ecCore.MyDoEvents();

	if (m_coldBoot)
		m_maxTime = 40;
	else
		m_maxTime = 15;

	m_seconds = 0;
	pbStatus.Minimum = 0;
	pbStatus.Maximum = m_maxTime;
	tmrRestart.Enabled = true;
	// The model is recorded before the reset. If it differs afterwards, the robot type is fully
	// updated instead of only refreshing settings.
	model = AppMain.Robot.Model;

	m_errCode = AppMain.Controller.ResetController(m_coldBoot);
	if (m_errCode == 0)
	{
		m_abort = false;

		while (true)
		{
			ecCore.MyDoEvents();
			Utils.Delay(300);
			if (AppMain.Controller.Connect(false,true,m_restartInProgramMode) == 0)
				break;
			if (m_abort)
				break;
		}

		tmrRestart.Enabled = false;
		if (m_abort)
			AppMain.DisconnectClose(false);
		else
		{
			if (String.Compare(model, AppMain.Robot.Model) != 0)
				AppMain.RobotManager.UpdateRobotType();
			else
				AppMain.RobotManager.RefreshSettings();

			AppMain.VisionGuide.UpdateRobotStatus();
			AppMain.RunWindow.UpdateControls();

			// With 15 as the maximum, this sets 14 and the manual tick raises it to 15. The bar
			// shows full before the short delay and the close.
			m_seconds = m_maxTime-1;
			tmrRestart_Tick(this,null);
			Utils.Delay(200);
		}
	}
	else
	{
		ecCore.MsgBox(string.Format(CCaptions.GetCaption(1834),m_errCode,AppMain.Controller.GetErrorMsg(m_errCode)
		));
	}
	Close();
	}

	private void btnClose_Click(object sender, System.EventArgs e)
	{
		if (!m_activated)
			return;
		else
		{
			System.Windows.Forms.DialogResult ans;
			ans = Utils.AskYesNo(CCaptions.GetCaption(3295));
			if (ans == DialogResult.No)
				m_abort = true;
		}
	}

	private void tmrRestart_Tick(object sender, System.EventArgs e)
	{
		m_seconds += 1;
		if (m_seconds > m_maxTime)
			m_seconds = 0;
		pbStatus.Value = m_seconds;
	}

} // End Of Class
} // End Of Namespace
