/*
 * Shows a "Teach Mode" notice while the controller is in teach mode and closes itself when that
 * ends. On its first activation it polls every 100 ms, handling pending commands and pumping
 * window messages. It stops once the controller is disconnected or leaves teach mode. AppMain must
 * be set before the form loads.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using beldaNor;
using beldaTo;


namespace beldaTo
{
	/// <summary>
	/// Summary description for frmTeachMode.
	/// </summary>
	class frmTeachMode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox picTeachMode;
		private ecLabel lblTeach;
		private ecLabel lblMsg;
		private ecButton btnDisconnect;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public ecCore AppMain;
		/// <summary>
		/// Makes the polling loop start only once, since pumping messages inside the loop can raise
		/// Activated again.
		/// </summary>
		private bool m_activated;

		public frmTeachMode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			m_activated = false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTeachMode));
			this.picTeachMode = new System.Windows.Forms.PictureBox();
			this.lblTeach = new ecLabel();
			this.lblMsg = new ecLabel();
			this.btnDisconnect = new ecButton();
			((System.ComponentModel.ISupportInitialize)(this.picTeachMode)).BeginInit();
			this.SuspendLayout();
			// 
			// picTeachMode
			// 
			this.picTeachMode.BackColor = System.Drawing.Color.White;
			this.picTeachMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picTeachMode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picTeachMode.Location = new System.Drawing.Point(0, 0);
			this.picTeachMode.Name = "picTeachMode";
			this.picTeachMode.Size = new System.Drawing.Size(260, 116);
			this.picTeachMode.TabIndex = 0;
			this.picTeachMode.TabStop = false;
			// 
			// lblTeach
			// 
			this.lblTeach.BackColor = System.Drawing.Color.Transparent;
			this.lblTeach.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTeach.ForeColor = System.Drawing.Color.Red;
			this.lblTeach.Location = new System.Drawing.Point(8, 16);
			this.lblTeach.Name = "lblTeach";
			this.lblTeach.Size = new System.Drawing.Size(244, 40);
			this.lblTeach.TabIndex = 1;
			this.lblTeach.Text = "Teach Mode";
			this.lblTeach.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblMsg
			// 
			this.lblMsg.BackColor = System.Drawing.Color.Transparent;
			this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMsg.Location = new System.Drawing.Point(8, 72);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(244, 20);
			this.lblMsg.TabIndex = 2;
			this.lblMsg.Text = "Pendant has control";
			this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnDisconnect
			// 
			this.btnDisconnect.CaptionID = ((short)(3113));
			this.btnDisconnect.Enabled = false;
			this.btnDisconnect.Location = new System.Drawing.Point(92, 108);
			this.btnDisconnect.Name = "btnDisconnect";
			this.btnDisconnect.Size = new System.Drawing.Size(80, 24);
			this.btnDisconnect.TabIndex = 3;
			this.btnDisconnect.Text = "&Disconnect";
			this.btnDisconnect.UseVisualStyleBackColor = true;
			this.btnDisconnect.Visible = false;
			this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
			// 
			// frmTeachMode
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(260, 116);
			this.ControlBox = false;
			this.Controls.Add(this.btnDisconnect);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.lblTeach);
			this.Controls.Add(this.picTeachMode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTeachMode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MIVOLIX RC+ 5.0";
			this.Load += new System.EventHandler(this.frmTeachMode_Load);
			this.Activated += new System.EventHandler(this.frmTeachMode_Activated);
			((System.ComponentModel.ISupportInitialize)(this.picTeachMode)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmTeachMode_Load(object sender, System.EventArgs e)
		{
			this.StartPosition = FormStartPosition.Manual;
			CCaptions.LoadCaptions(this.Controls);
			// Reparenting the transparent labels onto the picture box lets its white background
			// show behind them.
			lblMsg.Parent = picTeachMode;
			lblTeach.Parent = picTeachMode;
			lblMsg.Text = CCaptions.GetCaption(1378);	//Pendant has control
			Utils.MyPerformScaling(this);

			// Centered on the main form only when that form is visible, otherwise on the screen.
			if (AppMain.MainForm.Visible)
				AppMain.CenterOnMainForm(this);
			else
				CenterToScreen();
		}

		private void frmTeachMode_Activated(object sender, System.EventArgs e)
		{
			if (m_activated)
				return;
			m_activated = true;
			while (AppMain.Controller.IsConnected && AppMain.Controller.OperationMode == CController.EOperationMode.Teach)
			{
				System.Threading.Thread.Sleep(100);
				AppMain.ProcessCmdsAndUpdate();
				ecCore.MyDoEvents();
			}
			Close();
		}

		private void btnDisconnect_Click(object sender, System.EventArgs e)
		{
			// Once the controller reports it is not connected, the polling loop in the Activated
			// handler ends and the form closes.
			AppMain.Controller.Disconnect();
		}
	}
}
