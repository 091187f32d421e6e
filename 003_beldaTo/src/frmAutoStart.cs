/*
 * Two forms that run when the application starts in auto mode. frmAutoStart shows the control
 * device and counts down from 5 seconds, using a timer that ticks once per second, then closes
 * itself. Its change button pauses the countdown and opens frmChangeStartMode, which asks for the
 * startup password. If the password is accepted, the start mode becomes Program and the splash
 * closes; if the dialog is cancelled, the countdown restarts at 5. Abort disconnects from the
 * controller and ends the application.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Summary description for frmChangeStartMode.
	/// </summary>
	internal class frmChangeStartMode : System.Windows.Forms.Form
	{
		private beldaNor.ecGroupBox gboxStartMode;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecButton btnCancel;
		private beldaNor.landaRen txtPassword;
		private beldaNor.ecLabel lblPassword;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Public Variables

		public ecCore AppMain;

		#endregion

		public frmChangeStartMode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gboxStartMode = new beldaNor.ecGroupBox();
            this.txtPassword = new beldaNor.landaRen();
            this.lblPassword = new beldaNor.ecLabel();
            this.btnOK = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.gboxStartMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxStartMode
            // 
            this.gboxStartMode.Controls.Add(this.txtPassword);
            this.gboxStartMode.Controls.Add(this.lblPassword);
            this.gboxStartMode.Location = new System.Drawing.Point(8, 4);
            this.gboxStartMode.Name = "gboxStartMode";
            this.gboxStartMode.Size = new System.Drawing.Size(244, 108);
            this.gboxStartMode.TabIndex = 0;
            this.gboxStartMode.TabStop = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(32, 48);
            this.txtPassword.MaxLength = 16;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.CaptionID = 399;
            this.lblPassword.Location = new System.Drawing.Point(32, 32);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(84, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Enter &Password:";
            // 
            // btnOK
            // 
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new System.Drawing.Point(36, 120);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(140, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmChangeStartMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(258, 151);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxStartMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeStartMode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Change To Program Mode";
            this.Load += new System.EventHandler(this.frmChangeStartMode_Load);
            this.gboxStartMode.ResumeLayout(false);
            this.gboxStartMode.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		private void frmChangeStartMode_Load(object sender, System.EventArgs e)
		{
			// Enter triggers OK and Esc triggers Cancel.
			AcceptButton = btnOK;
			CancelButton = btnCancel;

			CCaptions.LoadCaptions(Controls);
			Text = CCaptions.GetCaption(398);

			Utils.MyPerformScaling(this);
			Utils.CenterOnScreen(this);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Plain string equality, so the match is exact and case-sensitive; on a mismatch a
			// message appears, the box is cleared and the dialog stays open.
			if (txtPassword.Text != AppMain.Preferences.Startup.Password)
			{
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(936));
				txtPassword.Text = "";
				txtPassword.Focus();
			}
			else
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

	}

	/// <summary>
	/// Summary description for frmAutoStart.
	/// </summary>
	internal class frmAutoStart : System.Windows.Forms.Form
	{
		private beldaNor.ecButton btnChangeStartMode;
		private System.Windows.Forms.PictureBox picStartMode;
		private System.Windows.Forms.Timer tmrStart;
		private beldaNor.ecLabel lblStartMessage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox picLogo;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblControlDevice;
		private beldaNor.ecButton btnAbort;
		private beldaNor.ecLabel lblMode;
		/// <summary>
		/// Seconds left before the splash closes; set to 5 on load and after a cancelled password
		/// dialog, and lowered by each timer tick.
		/// </summary>
		private int m_seconds;

		#region Public Variables

		public ecCore AppMain;

		#endregion

		public frmAutoStart()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoStart));
            this.picStartMode = new System.Windows.Forms.PictureBox();
            this.tmrStart = new System.Windows.Forms.Timer(this.components);
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblControlDevice = new System.Windows.Forms.Label();
            this.btnAbort = new beldaNor.ecButton();
            this.lblStartMessage = new beldaNor.ecLabel();
            this.btnChangeStartMode = new beldaNor.ecButton();
            this.lblMode = new beldaNor.ecLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picStartMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picStartMode
            // 
            this.picStartMode.BackColor = System.Drawing.Color.White;
            this.picStartMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picStartMode.Location = new System.Drawing.Point(4, 4);
            this.picStartMode.Name = "picStartMode";
            this.picStartMode.Size = new System.Drawing.Size(284, 204);
            this.picStartMode.TabIndex = 1;
            this.picStartMode.TabStop = false;
            // 
            // tmrStart
            // 
            this.tmrStart.Interval = 1000;
            this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);
            // 
            // picLogo
            // 
            this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
            this.picLogo.Location = new System.Drawing.Point(96, 16);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(93, 28);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 3;
            this.picLogo.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblTitle.Location = new System.Drawing.Point(16, 48);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(264, 26);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "RC+ 5.0";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblControlDevice
            // 
            this.lblControlDevice.BackColor = System.Drawing.Color.White;
            this.lblControlDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlDevice.ForeColor = System.Drawing.Color.Navy;
            this.lblControlDevice.Location = new System.Drawing.Point(20, 124);
            this.lblControlDevice.Name = "lblControlDevice";
            this.lblControlDevice.Size = new System.Drawing.Size(252, 26);
            this.lblControlDevice.TabIndex = 2;
            this.lblControlDevice.Text = "Control Device: PC";
            this.lblControlDevice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnAbort
            // 
            this.btnAbort.CaptionID = 13;
            this.btnAbort.Location = new System.Drawing.Point(196, 216);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(80, 24);
            this.btnAbort.TabIndex = 5;
            this.btnAbort.Text = "Abort";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // lblStartMessage
            // 
            this.lblStartMessage.Location = new System.Drawing.Point(20, 168);
            this.lblStartMessage.Name = "lblStartMessage";
            this.lblStartMessage.Size = new System.Drawing.Size(252, 16);
            this.lblStartMessage.TabIndex = 3;
            this.lblStartMessage.Text = "Start in xxx seconds";
            this.lblStartMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnChangeStartMode
            // 
            this.btnChangeStartMode.CaptionID = 2343;
            this.btnChangeStartMode.Location = new System.Drawing.Point(16, 216);
            this.btnChangeStartMode.Name = "btnChangeStartMode";
            this.btnChangeStartMode.Size = new System.Drawing.Size(164, 24);
            this.btnChangeStartMode.TabIndex = 4;
            this.btnChangeStartMode.Text = "&Change To Program Mode...";
            this.btnChangeStartMode.UseVisualStyleBackColor = true;
            this.btnChangeStartMode.Click += new System.EventHandler(this.btnChangeStartMode_Click);
            // 
            // lblMode
            // 
            this.lblMode.BackColor = System.Drawing.Color.White;
            this.lblMode.CaptionID = 44;
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.Navy;
            this.lblMode.Location = new System.Drawing.Point(12, 76);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(268, 26);
            this.lblMode.TabIndex = 1;
            this.lblMode.Text = "Auto Mode";
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmAutoStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(292, 248);
            this.ControlBox = false;
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.lblControlDevice);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblStartMessage);
            this.Controls.Add(this.picStartMode);
            this.Controls.Add(this.btnChangeStartMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoStart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Auto Start";
            this.Load += new System.EventHandler(this.frmAutoStart_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picStartMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void UpdateStartLabel()
		{
			string captionMessage = null;
			captionMessage = beldaNor.CCaptions.GetCaption(43);
			// The caption is used as a format string, and the remaining seconds are placed into
			// it.
			lblStartMessage.Text = string.Format(captionMessage, m_seconds);
		}

		private void frmAutoStart_Load(object sender, System.EventArgs e)
		{
			string deviceStr = null;
            string controlDevMessage = null;
			CController.EControlDevice controlDevice;

			CCaptions.LoadCaptions(Controls);

			if (ecCore.LangID == 2)
			{	// Because the Chinese caption is large, need to re-position..
				this.btnChangeStartMode.Height = this.btnChangeStartMode.Height + 16;
				this.btnAbort.Height = this.btnAbort.Height + 16;
				this.Height = this.Height + 16;
			}

			// Moving the label onto the picture box lets Transparent show the box's white
			// background.
			lblStartMessage.Parent = picStartMode;
			lblStartMessage.BackColor = Color.Transparent;

			controlDevice = AppMain.Controller.ControlDevice;
			// A device not listed here leaves deviceStr null, which string.Format renders as empty
			// text.
			switch (controlDevice)
			{
				case CController.EControlDevice.PC:
					deviceStr = CCaptions.GetCaption(2078);
					break;
				case CController.EControlDevice.RemoteIO:
					deviceStr = CCaptions.GetCaption(2079);
					break;
				case CController.EControlDevice.OP:
					deviceStr = CCaptions.GetCaption(2458);
					break;
				case CController.EControlDevice.RemoteEthernet:
					deviceStr = CCaptions.GetCaption(3296);
					break;
				case CController.EControlDevice.RemoteRS232:
					deviceStr = CCaptions.GetCaption(3383);
					break;
			}

            controlDevMessage = CCaptions.GetCaption(42);
            lblControlDevice.Text = string.Format(controlDevMessage, deviceStr);

			// With the timer interval at 1000 ms, five ticks take about five seconds.
			m_seconds = 5;
			UpdateStartLabel();
			tmrStart.Enabled = true;

			Utils.MyPerformScaling(this);
			Utils.CenterOnScreen(this);
		}

		private void btnChangeStartMode_Click(object sender, System.EventArgs e)
		{
			frmChangeStartMode theForm = null;

			// The countdown is stopped while the modal dialog is open, so it cannot close the
			// splash underneath it.
			tmrStart.Enabled = false;
			theForm = new frmChangeStartMode();
			theForm.AppMain = AppMain;
			DialogResult r = theForm.ShowDialog();
			if (r == DialogResult.OK)
			{
				// StartMode is set before Close, so code that runs after the splash closes sees
				// Program mode.
				AppMain.StartMode = (int)ecCore.EStartMode.Program;
				this.Close();
			}
			else
			{
				m_seconds = 5;
				UpdateStartLabel();
				tmrStart.Enabled = true;
			}
		}

		private void tmrStart_Tick(object sender, System.EventArgs e)
		{
			m_seconds--;
			UpdateStartLabel();
			// From 5, the ticks show 4, 3, 2, 1 and 0, and the form closes on the fifth tick
			// without changing StartMode.
			if (m_seconds <= 0)
			{
				this.Close();
			}
		}

		private void btnAbort_Click(object sender, System.EventArgs e)
		{
			AppMain.Controller.Disconnect();
			AppMain.EndApplication();
			// ExitThread ends the message loop on this thread after the application has been shut
			// down.
			Application.ExitThread();
		}
    }
}
