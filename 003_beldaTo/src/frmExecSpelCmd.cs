/*
 * Runs one controller command inside a modal dialog that shows a caption and a Stop button, then
 * returns the controller's error code. ExecCommand sets the caption and command and then blocks in
 * ShowDialog. The first activation starts the timer, and its tick runs the command, queues a robot
 * position update and closes the form. Stop asks the controller to abort the running command.
 */
namespace beldaTo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using beldaNor;
	internal class frmExecSpelCmd : Form
	{
		private ecButton btnStop;
		private ecLabel lblMsg;
		private Timer tmrCommand;
		private IContainer components;
		public ecCore AppMain;
		public int ErrCode;
		private bool m_activated;
		private string m_command;
		public frmExecSpelCmd()
		{
			try
			{
				m_activated = false;
				this.InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmExecSpelCmd));
			this.btnStop = new ecButton();
			this.lblMsg = new ecLabel();
			this.tmrCommand = new Timer(this.components);
			this.SuspendLayout();
			this.btnStop.CaptionID = 1093;
			this.btnStop.Location = new Point(128, 140);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new Size(80, 24);
			this.btnStop.TabIndex = 0;
			this.btnStop.Text = "Stop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new EventHandler(this.btnStop_Click);
			this.lblMsg.BackColor = Color.White;
			this.lblMsg.BorderStyle = BorderStyle.Fixed3D;
			this.lblMsg.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblMsg.Location = new Point(4, 4);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new Size(328, 132);
			this.lblMsg.TabIndex = 1;
			this.lblMsg.Text = "Message";
			this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
			this.tmrCommand.Tick += new EventHandler(this.tmrCommand_Tick);
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(337, 170);
			this.ControlBox = false;
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.btnStop);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.Manual;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExecSpelCmd";
			this.ShowInTaskbar = false;
			this.Text = "Execute Command";
			this.TopMost = true;
			this.Activated += new EventHandler(this.frmExecSpelCmd_Activated);
			this.Load += new EventHandler(this.frmExecSpelCmd_Load);
			this.ResumeLayout(false);
		}
		public static int ExecCommand(ecCore appMain, string caption, string command)
		{
			frmExecSpelCmd frmExecSpelCmd = new frmExecSpelCmd();
			frmExecSpelCmd.AppMain = appMain;
			frmExecSpelCmd.lblMsg.Text = caption;
			frmExecSpelCmd.m_command = command;
			frmExecSpelCmd.ShowDialog();
			// ErrCode is set only by the timer tick, so it stays 0 if the tick never ran.
			int errCode = frmExecSpelCmd.ErrCode;
			return errCode;
		}
		private void btnStop_Click(object sender, EventArgs e)
		{
			// Disabled so that repeated clicks cannot send more abort requests.
			this.btnStop.Enabled = false;
			this.AppMain.Controller.AbortCommand(false);
		}
		private void frmExecSpelCmd_Load(object sender, EventArgs e)
		{
			CCaptions.LoadCaptions(this.Controls);
			this.Text = CCaptions.GetCaption(3088);
			// With this set, pressing Escape also clicks Stop and requests an abort.
			this.CancelButton = this.btnStop;
			Utils.MyPerformScaling(this);
			this.AppMain.CenterOnMainForm(this);
		}
		private void frmExecSpelCmd_Activated(object sender, EventArgs e)
		{
			// Activated fires each time the form regains focus, so this flag lets the command
			// start only once.
			if (this.m_activated)
				return;
			this.m_activated = true;
			this.tmrCommand.Enabled = true;
		}
		private void tmrCommand_Tick(object sender, EventArgs e)
		{
			// The timer is turned off before the command runs, so it does not tick again.
			this.tmrCommand.Enabled = false;
			this.ErrCode = this.AppMain.Controller.ExecSPELCmd(this.m_command, false, true, true, 0);
			this.AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RobotMgrUpdatePosition);
			this.Close();
		}
	}
}
