using System;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Tools > Controller: the controller tools. Backup and restore of the controller to and from
	/// a folder, the status viewer of such a folder, the maintenance alarms, a controller restart
	/// and a new controller password.
	/// </summary>
	internal class frmMaintenance : System.Windows.Forms.Form
	{
		private const int GWL_HWNDPARENT = -8;
		// RestoreSystem flags: what is restored beyond the basic settings (frmRestoreController).
		private const int RESTORE_ROBOT = 1, RESTORE_PROJECT = 2, RESTORE_ROBOT_MAINT = 4;

		public ecCore AppMain;
		public int OwnerHwnd;
		private beldaNor.ecButton btnBackup;
		private beldaNor.ecButton btnRestore;
		private beldaNor.ecButton btnViewStatus;
		private beldaNor.ecButton btnAlarms;
		private beldaNor.ecButton btnRestart;
		private beldaNor.ecButton btnChangePassword;
		private beldaNor.ecButton btnClose;

		public frmMaintenance()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.btnBackup = new beldaNor.ecButton();
			this.btnRestore = new beldaNor.ecButton();
			this.btnViewStatus = new beldaNor.ecButton();
			this.btnAlarms = new beldaNor.ecButton();
			this.btnRestart = new beldaNor.ecButton();
			this.btnChangePassword = new beldaNor.ecButton();
			this.btnClose = new beldaNor.ecButton();
			this.SuspendLayout();
			// 
			// btnBackup
			// 
			this.btnBackup.Location = new System.Drawing.Point(12, 12);
			this.btnBackup.Name = "btnBackup";
			this.btnBackup.Size = new System.Drawing.Size(200, 24);
			this.btnBackup.TabIndex = 0;
			this.btnBackup.Text = "Backup";
			this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
			// 
			// btnRestore
			// 
			this.btnRestore.CaptionID = 3167;
			this.btnRestore.Location = new System.Drawing.Point(12, 44);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(200, 24);
			this.btnRestore.TabIndex = 1;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// btnViewStatus
			// 
			this.btnViewStatus.CaptionID = (int)CAPTIONS.CAPTION_2949;
			this.btnViewStatus.Location = new System.Drawing.Point(12, 76);
			this.btnViewStatus.Name = "btnViewStatus";
			this.btnViewStatus.Size = new System.Drawing.Size(200, 24);
			this.btnViewStatus.TabIndex = 2;
			this.btnViewStatus.Click += new System.EventHandler(this.btnViewStatus_Click);
			// 
			// btnAlarms
			// 
			this.btnAlarms.CaptionID = (int)CCaptionID.ToolsControllerMaintenance;
			this.btnAlarms.Location = new System.Drawing.Point(12, 108);
			this.btnAlarms.Name = "btnAlarms";
			this.btnAlarms.Size = new System.Drawing.Size(200, 24);
			this.btnAlarms.TabIndex = 3;
			this.btnAlarms.Click += new System.EventHandler(this.btnAlarms_Click);
			// 
			// btnRestart
			// 
			this.btnRestart.CaptionID = 1669;
			this.btnRestart.Location = new System.Drawing.Point(12, 140);
			this.btnRestart.Name = "btnRestart";
			this.btnRestart.Size = new System.Drawing.Size(200, 24);
			this.btnRestart.TabIndex = 4;
			this.btnRestart.Click += new System.EventHandler(this.btnRestart_Click);
			// 
			// btnChangePassword
			// 
			this.btnChangePassword.CaptionID = 395;
			this.btnChangePassword.Location = new System.Drawing.Point(12, 172);
			this.btnChangePassword.Name = "btnChangePassword";
			this.btnChangePassword.Size = new System.Drawing.Size(200, 24);
			this.btnChangePassword.TabIndex = 5;
			this.btnChangePassword.Click += new System.EventHandler(this.btnChangePassword_Click);
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(72, 212);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Close";
			// 
			// frmMaintenance
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(224, 244);
			this.Controls.Add(this.btnBackup);
			this.Controls.Add(this.btnRestore);
			this.Controls.Add(this.btnViewStatus);
			this.Controls.Add(this.btnAlarms);
			this.Controls.Add(this.btnRestart);
			this.Controls.Add(this.btnChangePassword);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaintenance";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmMaintenance_Load);
			this.ResumeLayout(false);
		}

		private void frmMaintenance_Load(object sender, System.EventArgs e)
		{
			CancelButton = btnClose;
			CCaptions.LoadCaptions(Controls);
			Text = CCaptions.GetCaption(1079);
			Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
			// A client of the command server can own the dialog through its window handle.
			if (OwnerHwnd != 0)
				Utils.SetWindowLong((int)Handle, GWL_HWNDPARENT, OwnerHwnd);
		}

		// The folder of a backup; null when the user cancels.
		private string GetBackupFolder(bool newFolder)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				dlg.SelectedPath = ecCore.AppBackupPath;
				dlg.ShowNewFolderButton = newFolder;
				return dlg.ShowDialog(this) == DialogResult.OK ? dlg.SelectedPath : null;
			}
		}

		private void ShowResult(int err)
		{
			if (err != 0)
				ecCore.MsgBox(AppMain.Controller.GetErrorMsg(err));
		}

		private void btnBackup_Click(object sender, System.EventArgs e)
		{
			string path = GetBackupFolder(true);
			if (path == null || AppMain.Controller.ConnectFromGUI() != 0)
				return;
			ecCore.SetCursor(Cursors.WaitCursor);
			int err = AppMain.Controller.BackupSystem(path);
			// The backup holds the controller's status too, for the status viewer.
			if (err == 0)
				err = AppMain.Controller.SaveCurrStatus(path);
			ecCore.SetCursor(Cursors.Default);
			ShowResult(err);
		}

		private void btnRestore_Click(object sender, System.EventArgs e)
		{
			string path = GetBackupFolder(false);
			if (path == null || AppMain.Controller.ConnectFromGUI() != 0)
				return;
			using (frmRestoreController frm = new frmRestoreController())
			{
				if (frm.ShowDialog(this) != DialogResult.OK)
					return;
				int flags = (frm.chkRestoreRobot.Checked ? RESTORE_ROBOT : 0)
					| (frm.chkRestoreProject.Checked ? RESTORE_PROJECT : 0)
					| (frm.chkRestoreRobotMaint.Checked ? RESTORE_ROBOT_MAINT : 0);
				ecCore.SetCursor(Cursors.WaitCursor);
				int err = AppMain.Controller.RestoreSystem(path, flags);
				ecCore.SetCursor(Cursors.Default);
				ShowResult(err);
			}
		}

		private void btnViewStatus_Click(object sender, System.EventArgs e)
		{
			string path = null, name = null;
			if (!frmViewStatus.GetStatusFolder(CCaptions.GetCaption((int)CAPTIONS.CAPTION_2950), ref path, ref name))
				return;
			using (frmViewStatus frm = new frmViewStatus())
			{
				frm.AppMain = AppMain;
				frm.StatusPath = path;
				frm.StatusName = name;
				frm.ShowDialog(this);
			}
		}

		private void btnAlarms_Click(object sender, System.EventArgs e)
		{
			if (AppMain.Controller.ConnectFromGUI() != 0)
				return;
			using (frmControllerAlarms2 frm = new frmControllerAlarms2(AppMain))
				frm.ShowDialog(this);
		}

		private void btnRestart_Click(object sender, System.EventArgs e)
		{
			if (AppMain.Controller.ConnectFromGUI() == 0)
				AppMain.RestartController(false, true);
		}

		private void btnChangePassword_Click(object sender, System.EventArgs e)
		{
			if (AppMain.Controller.ConnectFromGUI() != 0)
				return;
			using (frmChangePassword frm = new frmChangePassword())
			{
				if (frm.ShowDialog(this) != DialogResult.OK)
					return;
				int err = AppMain.Controller.SetPassword(frm.NewPassword);
				ShowResult(err);
				// As in Setup Controller, a new password takes effect with a restart: the program
				// reads the controller's password when it connects.
				if (err == 0)
					AppMain.RestartController(false, true);
			}
		}
	}
}
