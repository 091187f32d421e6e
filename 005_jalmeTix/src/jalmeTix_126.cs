/*
 * Holds three dialogs, a placeholder vision object and the object-type enum. frmRebootCamera sends
 * a restart over telnet from its Shown handler, then loops on Utils.Delay and retries Connect
 * until the camera answers or the user aborts, while a one-second timer cycles the progress bar.
 * frmSearchSmartCameras runs a UPnP search by device type when shown and fills a two-column grid
 * with the serial and IP address parsed from each device's friendly name. frmTeachCalPoints is an
 * empty fixed-size dialog, and COcr reports success from Load and Save without doing anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using beldaNor;
using jalmeTix;
using Infragistics.Win;

using UPNPLib;

namespace jalmeTix
{
	/// <summary>
	/// Summary description for frmRebootCamera.
	/// </summary>
	public class frmRebootCamera : System.Windows.Forms.Form
	{
		private beldaNor.ecLabel lblMsg;
		private System.ComponentModel.IContainer components;
		private CNetworkCamera m_networkCamera;
		/// <summary>
		/// Set only by btnClose_Click and checked after every Utils.Delay(100) call, so an abort
		/// takes effect at the next step of either wait loop.
		/// </summary>
		private bool m_abort;
		/// <summary>
		/// Progress bar value, kept in 0..60 by tmrReboot_Tick.
		/// </summary>
		private int m_seconds;
		private beldaNor.ecButton btnClose;
		private System.Windows.Forms.ProgressBar pbStatus;
		private System.Windows.Forms.Timer tmrReboot;

		/// <summary>
		/// Optional address for the camera after the restart; null from the constructor, or an
		/// empty string, keeps the current IPAddress.
		/// </summary>
		public string NewIPAddress;

		public frmRebootCamera(CNetworkCamera networkCamera)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			NewIPAddress = null;
			m_networkCamera = networkCamera;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblMsg = new beldaNor.ecLabel();
			this.btnClose = new beldaNor.ecButton();
			this.pbStatus = new System.Windows.Forms.ProgressBar();
			this.tmrReboot = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblMsg
			// 
			this.lblMsg.CaptionID = 3202;
			this.lblMsg.Location = new System.Drawing.Point(4, 12);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(296, 52);
			this.lblMsg.TabIndex = 0;
			this.lblMsg.Text = "Restarting Smart Camera\r\n\r\nThis will take approximately one minute";
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(112, 100);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// pbStatus
			// 
			this.pbStatus.Location = new System.Drawing.Point(5, 72);
			this.pbStatus.Name = "pbStatus";
			this.pbStatus.Size = new System.Drawing.Size(296, 20);
			this.pbStatus.TabIndex = 3;
			// 
			// tmrReboot
			// 
			this.tmrReboot.Interval = 1000;
			this.tmrReboot.Tick += new System.EventHandler(this.tmrReboot_Tick);
			// 
			// frmRebootCamera
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(306, 130);
			this.Controls.Add(this.pbStatus);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblMsg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmRebootCamera";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MIVOLIX RC+ 5.0";
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Load += new System.EventHandler(this.frmRebootCamera_Load);
			this.Shown += new System.EventHandler(this.frmRebootCamera_Shown);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmRebootCamera_Shown(object sender, System.EventArgs e)
		{
			int i;
			int sec_wait;
			int sec_pause;
			bool connected;

			m_networkCamera.Disconnect();
			// If telnet cannot be opened, no restart is sent and caption 3214 is shown with the
			// camera number before the form closes.
			if(m_networkCamera.ConnectTelnet(true)){
				m_seconds = 0;
				pbStatus.Minimum = 0;
				pbStatus.Maximum = 60;
				tmrReboot.Enabled = true;

				m_networkCamera.SendTelnetCmd("Restart 2");
				m_networkCamera.CloseTelnet(true);
				// The address is changed only after the restart is sent and telnet is closed, so
				// the reconnect probes below target the new address.
				if(!string.IsNullOrEmpty(NewIPAddress)){
					m_networkCamera.IPAddress = NewIPAddress;
				}

				// The waits are counts of Utils.Delay(100) calls: CompactVision waits 200 calls
				// and then retries after every 10 more; other types wait 400 calls and then retry
				// after every 30.
				if(m_networkCamera.CameraType == CNetworkCamera.ECameraType.CompactVision){
					sec_wait = 200;
					sec_pause = 10;
				}else{
					sec_wait = 400;
					sec_pause = 30;
				}

				m_abort = false;
				for(i = 0; i < sec_wait; i++){
					Utils.Delay(100);
					if(m_abort){break;}
				}
				if(!m_abort){
					connected = false;
					// There is no retry limit, so this loop ends only when Connect succeeds or
					// m_abort is set.
					while(!connected && !m_abort){
						for(i = 0; i < sec_pause; i++){
							Utils.Delay(100);
							if(m_abort){break;}
						}
						if(m_abort){break;}
						connected = m_networkCamera.Connect(false, false);
					}
					// The connection only proves that the camera is back, so it is closed again
					// right away.
					if(connected){
						m_networkCamera.Disconnect();
					}
				}
				tmrReboot.Enabled = false;
	
				if(!m_abort){
					// Setting 59 lets the manual tick step to 60, which fills the bar to its
					// Maximum before the form closes.
					m_seconds = 59;
					tmrReboot_Tick(this, null);//make sure the bar has no blank space

					Utils.Delay(200);
				}
			}else{
				tmrReboot.Enabled = false;
				Utils.MsgBox(string.Format(CCaptions.GetCaption(3214), m_networkCamera.CameraNumber));
			}
			this.Close();
		}

		private void frmRebootCamera_Load(object sender, System.EventArgs e)
		{
			CCaptions.LoadCaptions(this.Controls);
			this.CancelButton = this.btnClose;
			Utils.MyPerformScaling(this);
			this.CenterToParent();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Only a No answer sets m_abort; any other answer leaves the wait running.
			if(Utils.AskYesNo(string.Format(CCaptions.GetCaption(3294), m_networkCamera.CameraNumber)) == DialogResult.No){
				m_abort = true;
			}
		}

		private void tmrReboot_Tick(object sender, System.EventArgs e)
		{
			// The count wraps from 61 to 0, so the bar keeps cycling while the wait lasts longer
			// than 60 ticks.
			m_seconds++;
			if(m_seconds > 60){
				m_seconds = 0;
			}
			pbStatus.Value = m_seconds;
		}
	}

	/// <summary>
	/// Summary description for frmSearchSmartCameras.
	/// </summary>
	public class frmSearchSmartCameras : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panCameras;
		private System.Windows.Forms.DataGridView dgCameras;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgStepsStep;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgStepsObject;
		private beldaNor.ecButton btnClose;
		private beldaNor.ecLabel lblStatus;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSearchSmartCameras()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null){
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewColumn[] dgCameras_Col;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2;
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnClose = new beldaNor.ecButton();
			this.panCameras = new System.Windows.Forms.Panel();
			this.dgCameras = new System.Windows.Forms.DataGridView();
			this.dgStepsStep = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgStepsObject = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.lblStatus = new beldaNor.ecLabel();
			this.panCameras.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCameras)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(72, 172);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// panCameras
			// 
			this.panCameras.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panCameras.Controls.Add(this.dgCameras);
			this.panCameras.Location = new System.Drawing.Point(8, 24);
			this.panCameras.Name = "panCameras";
			this.panCameras.Size = new System.Drawing.Size(200, 140);
			this.panCameras.TabIndex = 15;
			// 
			// dgCameras
			// 
			this.dgCameras.AllowUserToAddRows = false;
			this.dgCameras.AllowUserToDeleteRows = false;
			this.dgCameras.AllowUserToResizeColumns = false;
			this.dgCameras.AllowUserToResizeRows = false;
			this.dgCameras.BackgroundColor = System.Drawing.Color.White;
			this.dgCameras.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dgCameras.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgCameras.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgCameras.ColumnHeadersHeight = 18;
			this.dgCameras.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgCameras_Col = new System.Windows.Forms.DataGridViewColumn[] {this.dgStepsStep, this.dgStepsObject};
			this.dgCameras.Columns.AddRange(dgCameras_Col);
			this.dgCameras.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCameras.Location = new System.Drawing.Point(0, 0);
			this.dgCameras.MultiSelect = false;
			this.dgCameras.Name = "dgCameras";
			this.dgCameras.ReadOnly = true;
			this.dgCameras.RowHeadersVisible = false;
			this.dgCameras.RowTemplate.Height = 17;
			this.dgCameras.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgCameras.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgCameras.ShowCellToolTips = false;
			this.dgCameras.ShowEditingIcon = false;
			this.dgCameras.Size = new System.Drawing.Size(196, 136);
			this.dgCameras.TabIndex = 0;
			// 
			// dgStepsStep
			// 
			this.dgStepsStep.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgStepsStep.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgStepsStep.HeaderText = "Serial #";
			this.dgStepsStep.Name = "dgStepsStep";
			this.dgStepsStep.ReadOnly = true;
			this.dgStepsStep.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.dgStepsStep.Width = 80;
			// 
			// dgStepsObject
			// 
			this.dgStepsObject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			this.dgStepsObject.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgStepsObject.HeaderText = "IP Address";
			this.dgStepsObject.Name = "dgStepsObject";
			this.dgStepsObject.ReadOnly = true;
			this.dgStepsObject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// lblStatus
			// 
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(8, 8);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(37, 13);
			this.lblStatus.TabIndex = 16;
			this.lblStatus.Text = "Status";
			// 
			// frmSearchSmartCameras
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(218, 204);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.panCameras);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmSearchSmartCameras";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Search Smart Cameras";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Activated += new System.EventHandler(this.frmSearchSmartCameras_Activated);
			this.Load += new System.EventHandler(this.frmSearchSmartCameras_Load);
			this.Shown += new System.EventHandler(this.frmSearchSmartCameras_Shown);
			this.panCameras.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgCameras)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Splits the text after the first " - " on spaces and parentheses. For example, "CAM - 77
		/// (bad)" gives serial 77, but IPAddress is "???" if CheckIPAddress returns a non-zero
		/// value. When " - " is missing or at index 0, both outputs are "???".
		/// </summary>
		private void ParseInfo(string info, ref string serial, ref string IPAddress)
		{
			char[] delimiter = {' ', '(', ')'};
			string[] items;
			int n;

			n = info.IndexOf(" - ");
			if(n > 0){
				//Format is MIVOLIX SMART CAMERA - 1234 (192.168.0.1)
				items = info.Substring(n+3).Split(delimiter, System.StringSplitOptions.RemoveEmptyEntries);
				serial = items.Length > 0 ? items[0] : "???";
				if(items.Length < 2 || Utils.CheckIPAddress(items[1]) != 0){
					IPAddress = "???";
				}else{
					IPAddress = items[1];
				}
			}else{
				serial = "???";
				IPAddress = "???";
			}
		}

		private void frmSearchSmartCameras_Load(object sender, System.EventArgs e)
		{
			this.CancelButton = this.btnClose;
			// Close stays disabled until the search in the Shown handler finishes.
			this.btnClose.Enabled = false;
			CCaptions.LoadCaptions(this.Controls);
			this.Text = CCaptions.GetCaption(3217);
			Utils.MyPerformScaling(this);
			
			dgCameras.Columns[0].HeaderText = CCaptions.GetCaption(3211);
			dgCameras.Columns[1].HeaderText = CCaptions.GetCaption(3212);

			// The first column width is scaled here, while the second column fills the remaining
			// width.
			dgCameras.Columns[0].Width = Utils.ScaleX(dgCameras.Columns[0].Width);
			dgCameras.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			dgCameras.ColumnHeadersHeight = Utils.ScaleY(dgCameras.ColumnHeadersHeight);
			this.CenterToParent();
		}

		private void frmSearchSmartCameras_Activated(object sender, System.EventArgs e)
		{
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmSearchSmartCameras_Shown(object sender, System.EventArgs e)
		{
			string serial;
			string IPAddress;
			// One array is reused for each device, and its two slots are refilled before every
			// Rows.Add.
			object[] Row = new object[2];
			UPnPDeviceFinderClass finder = new UPnPDeviceFinderClass();
			
			serial = null;
			IPAddress = null;

			lblStatus.Text = CCaptions.GetCaption(3207);
			this.Cursor = Cursors.WaitCursor;
			// The search is by device type URN; if it finds no devices, caption 3209 is shown and
			// the form closes without filling the grid.
			UPnPDevices devices = finder.FindByType("urn:mivolix-com:device:MivolixSmartCameraDevice:1", 0);
			if(devices.Count == 0){
				lblStatus.Text = "";
				this.Cursor = Cursors.Default;
				Utils.MsgBox(CCaptions.GetCaption(3209));
				this.Close();
			}else{
				lblStatus.Text = CCaptions.GetCaption(3208);
				dgCameras.Rows.Clear();
				foreach (IUPnPDevice device in devices)
				{
					ParseInfo(device.FriendlyName, ref  serial,ref IPAddress);

					Row[0] = serial;
					Row[1] = IPAddress;
					dgCameras.Rows.Add(Row);
				}
			}

			btnClose.Enabled = true;

			this.Cursor = Cursors.Default;
		}
	}

	/// <summary>
	/// Summary description for frmTeachCalPoints.
	/// </summary>
	public class frmTeachCalPoints : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmTeachCalPoints(){
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					if(components != null){
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// frmTeachCalPoints
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(750, 540);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmTeachCalPoints";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Teach Calibration Points";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// Marks itself as V_OCR; Initialize, Load and Save leave all state untouched, and both Load
	/// and Save return true.
	/// </summary>
	public class COcr : CVisionObject{
		public COcr(){
			m_objectType = EObjectTypes.V_OCR;
		}
		public override void Initialize(){
		}
		public override bool Load(beldaNor.CWBCommon wb){
			return true;
		}
		public override bool Save(beldaNor.CWBCommon wb){
			return true;
		}
	}

	/// <summary>
	/// Values follow declaration order from None = 0, so V_OCR is 9; inserting a member renumbers
	/// every member after it.
	/// </summary>
	public enum EObjectTypes : int
	{
		None,
		V_CORR,
		V_BLOB,
		V_EDGE,
		V_POLAR,
		V_LINE,
		V_POINT,
		V_FRAME,
		V_IMAGEOP,
		V_OCR,
		V_CODE,
		V_GEO,
		V_SEQ,
		V_CAL
	}
}
