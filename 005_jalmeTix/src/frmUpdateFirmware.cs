/*
 * Installs firmware on a network camera over Telnet and FTP, with a progress bar and a one-second
 * timer. FTPUploadThread works through a fixed chain: connect, delete the old file, upload
 * SourceFile, list it, unpack it and delete the package. Each step runs only while m_success is
 * still true, and the first failure records an error caption. The thread always ends by raising
 * m_ftpUploadComplete, and Success exposes the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;
namespace jalmeTix
{
	public partial class frmUpdateFirmware : System.Windows.Forms.Form
	{
		#region objects
		private beldaNor.ecButton btnClose;
		private beldaNor.ecLabel lblMsg;
		private System.Windows.Forms.ProgressBar pbStatus;
		private System.Windows.Forms.Timer tmrProgress;
		private System.ComponentModel.IContainer components;
		#endregion

		#region variables
		private bool m_abort;
		private string m_destPath;
		private string m_errorCaption;
		private string m_fileName;
		private bool m_ftpUploadComplete;
		private int m_seconds;
		private bool m_success;
		private CNetworkCamera m_networkCamera;
		private string m_sourceFile;
		private int m_totalSeconds;
		#endregion
		#region methods
		/// <summary>
		/// If InitializeComponent throws, the finally block disposes the partly built form before
		/// the exception leaves the constructor.
		/// </summary>
		public frmUpdateFirmware(CNetworkCamera networkCamera)
		{
			//
			// Required for Windows Form Designer support
			//
			bool initSucess = false;
			try
			{
				m_networkCamera = networkCamera;
				InitializeComponent();
				initSucess = true;
			}
			finally 
			{
				if (!initSucess)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				bool disposeSucess = false;
				try
				{
					if (components != null) 
						components.Dispose();
					disposeSucess = true;
				}
				finally
				{
					if (!disposeSucess)
						base.Dispose( disposing );
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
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
			this.tmrProgress = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(112, 100);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblMsg
			// 
			this.lblMsg.CaptionID = 3203;
			this.lblMsg.Location = new System.Drawing.Point(4, 12);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(296, 52);
			this.lblMsg.TabIndex = 3;
			this.lblMsg.Text = "Updating Firmware";
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(5, 72);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(296, 20);
			this.pbStatus.TabIndex = 5;
			// 
			// tmrProgress
			// 
			this.tmrProgress.Interval = 1000;
			this.tmrProgress.Tick += new System.EventHandler(this.tmrProgress_Tick);
			// 
			// frmUpdateFirmware
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(306, 130);
			this.ControlBox = false;
			this.Controls.Add(this.pbStatus);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblMsg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdateFirmware";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MIVOLIX RC+ 5.0";
			this.Load += new System.EventHandler(this.frmUpdateFirmware_Load);
			this.Shown += new System.EventHandler(this.frmUpdateFirmware_Shown);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
		#region properties
		public bool Success
		{
			get{return m_success;}
		}
		public string SourceFile
		{
			get{return m_sourceFile;}
			set{m_sourceFile = value;}
		}
		#endregion
		#region utility functions
		private void FTPUploadThread()
		{
			#region locals
			String response = null;
			#endregion
			m_errorCaption = "";
			if (!m_networkCamera.ConnectTelnet(true))
			{
				m_success = false;
				m_errorCaption = CCaptions.GetCaption(3166);
			}
			#region attempt
			if (m_success)
			{
				#region delete old firmware file
				string sCmd = string.Format("del {0}", m_destPath);
				m_networkCamera.ExecTelnetCmd(sCmd);
				#endregion
				#region FTP file
				// A return value of 0 from FtpUpload means success, and any other code clears
				// m_success.
				m_success = ((m_networkCamera.FtpUpload(true, m_sourceFile, m_destPath) == 0)? 1 : 0) != 0;
				#endregion
			}
			#endregion
			#region verify ftp file
			if (m_success)
			{
				string sCmd = string.Format("dir {0}", m_destPath);
				m_networkCamera.ExecTelnetCmd(sCmd, ref response);
				// The upload counts as present only if the dir output contains "1 Dir". Otherwise
				// the error caption names the file.
				if (!response.Contains("1 Dir"))
				{
					m_success = false;
					m_errorCaption = string.Format(CCaptions.GetCaption(3216), m_fileName);
				}
			}
			#endregion
			#region unpack
			if (m_success)
			{
				string sCmd = string.Format(@"\cedisk\tools\FileDepacker \cedisk\{0} \cedisk NOCLEAN", m_fileName);
				// The timeout is raised to 60000 ms because unpacking can take far longer than
				// ordinary commands. It is not restored here.
				m_networkCamera.TelnetCommTimeout = 60000;
				m_networkCamera.ExecTelnetCmd(sCmd, ref response);
				//
				// Depacking was successful
				m_success = response.Contains("Source BIN File restore succeded");
				// On success the uploaded package is deleted from \cedisk. On failure the error
				// caption is set and the Telnet session is closed.
				if (m_success)
				{
					sCmd = string.Format(@"del \cedisk\{0}", m_fileName);
					m_networkCamera.ExecTelnetCmd(sCmd);
				}
				else
				{
					m_success = false;
					m_errorCaption = string.Format(CCaptions.GetCaption(3215), m_fileName);
					m_networkCamera.CloseTelnet(false);
				}
			}
			#endregion
			// This is set on every path, failures included, so it marks the end of the work rather
			// than its outcome.
			m_ftpUploadComplete = true;
		}
		#endregion
		#region event handlers
		private void frmUpdateFirmware_Load(object sender, System.EventArgs e)
		{
			CCaptions.LoadCaptions(Controls);
			// CancelButton makes the Escape key act as btnClose, so Escape raises the same
			// confirmation.
			CancelButton = btnClose;
			Utils.MyPerformScaling(this);
			// StartPosition is Manual, so the form is centered here, after scaling has set its
			// size.
			CenterToParent();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// The question includes the camera number. Only a No answer sets m_abort, and the form
			// is not closed here.
			if (Utils.AskYesNo(string.Format(CCaptions.GetCaption(3294), m_networkCamera.CameraNumber)) == DialogResult.No)
				m_abort = true;

		}
		#endregion
	}
}
