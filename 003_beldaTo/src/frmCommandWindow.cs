using System;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// The command window: a command typed in txtCommand is queued (ExecCommandWindowCmd) when
	/// Enter is pressed, runs on the controller, and the command with its reply or error message
	/// is added to txtOutput.
	/// </summary>
	internal class frmCommandWindow : System.Windows.Forms.Form
	{
		public ecCore AppMain;
		public CCommandWindow CommandWindow;
		public beldaNor.landaRen txtOutput;
		public beldaNor.landaRen txtCommand;

		public frmCommandWindow()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.txtOutput = new beldaNor.landaRen();
			this.txtCommand = new beldaNor.landaRen();
			this.SuspendLayout();
			// 
			// txtOutput
			// 
			this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtOutput.Multiline = true;
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.ReadOnly = true;
			this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtOutput.TabIndex = 1;
			this.txtOutput.WordWrap = false;
			// 
			// txtCommand
			// 
			this.txtCommand.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.txtCommand.Name = "txtCommand";
			this.txtCommand.TabIndex = 0;
			this.txtCommand.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommand_KeyDown);
			// 
			// frmCommandWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(480, 300);
			this.Controls.Add(this.txtOutput);
			this.Controls.Add(this.txtCommand);
			this.Name = "frmCommandWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmCommandWindow_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCommandWindow_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void frmCommandWindow_Load(object sender, System.EventArgs e)
		{
			Text = CCaptions.GetCaption(87);
			UpdatePreferences();
			Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
		}

		private void frmCommandWindow_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			CommandWindow.SetClosed(txtOutput.Text);
		}

		private void txtCommand_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;
			e.SuppressKeyPress = true;
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ExecCommandWindowCmd, txtCommand.Text);
			txtCommand.Text = "";
		}

		/// <summary>
		/// An empty command does nothing. A failed command adds the controller's message for its
		/// error in place of a reply.
		/// </summary>
		public void ExecCmd(string command)
		{
			string reply = "";

			command = command.Trim();
			if (command == "" || AppMain.Controller.ConnectFromGUI() != 0)
				return;

			txtOutput.AppendText(command + "\r\n");
			// Input waits until the command ends, so commands run one at a time.
			txtCommand.Enabled = false;
			int err = AppMain.Controller.ExecUserSPELCmd(command, ref reply, true, false, true, 0, null);
			txtCommand.Enabled = true;
			if (err != 0)
				txtOutput.AppendText(AppMain.Controller.MakeErrMsg(err) + "\r\n");
			else if (!string.IsNullOrEmpty(reply))
				txtOutput.AppendText(reply + "\r\n");
			txtCommand.Focus();
		}

		public void UpdatePreferences()
		{
			CMyFont font = AppMain.Preferences.CmdWindow.Font;
			Font newFont = new Font(font.Name, font.Size, font.Bold ? FontStyle.Bold : FontStyle.Regular);
			txtOutput.Font = newFont;
			txtCommand.Font = newFont;
		}
	}
}
