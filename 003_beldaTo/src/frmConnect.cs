/*
 * Asks how to connect when the controller and PC projects differ: monitor the controller project
 * or stop the controller's tasks. GetConnectChoice builds the dialog and swaps in the message and
 * the two option texts by connect mode. It then shows the dialog modally and turns the answer into
 * a connect mode. Only Local, Download or Cancel come back: Local when the monitor option is
 * checked, Download for the other option, and Cancel for any close other than OK. AppMain must be
 * set before showing, because the Load handler centers the form through it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using beldaNor;
using beldaTo;

namespace beldaTo
{
	/// <summary>
	/// Summary description for frmConnect.
	/// </summary>
	class frmConnect : System.Windows.Forms.Form
	{
		private ecGroupBox gboxCallStack;
		private ecLabel lblMsg;
		public ecRadioButton optStopAll;
		public ecRadioButton optMonitor;
		private ecButton btnOK;
		private ecButton btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ecCore AppMain;
		// The answers of GetConnectChoice: monitor (Local), stop the tasks (Download), and the
		// question for a controller that is running under another control device (Remote).
		public enum EConnectChoice { ConnectChoice1 = (int)CController.EConnectMode.Local, ConnectChoice2 = (int)CController.EConnectMode.Download, ConnectChoice3 = (int)CController.EConnectMode.Remote }
		
		public frmConnect()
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
			this.gboxCallStack = new ecGroupBox();
			this.optStopAll = new ecRadioButton();
			this.optMonitor = new ecRadioButton();
			this.lblMsg = new ecLabel();
			this.btnOK = new ecButton();
			this.btnCancel = new ecButton();
			this.gboxCallStack.SuspendLayout();
			this.SuspendLayout();
			// 
			// gboxCallStack
			// 
			this.gboxCallStack.Controls.AddRange(new System.Windows.Forms.Control[] {
																												this.optStopAll,
																												this.optMonitor,
																												this.lblMsg});
			this.gboxCallStack.Location = new System.Drawing.Point(8, 4);
			this.gboxCallStack.Name = "gboxCallStack";
			this.gboxCallStack.Size = new System.Drawing.Size(328, 196);
			this.gboxCallStack.TabIndex = 0;
			this.gboxCallStack.TabStop = false;
			// 
			// optStopAll
			// 
			this.optStopAll.Location = new System.Drawing.Point(48, 124);
			this.optStopAll.Name = "optStopAll";
			this.optStopAll.Size = new System.Drawing.Size(248, 52);
			this.optStopAll.TabIndex = 2;
			this.optStopAll.Text = "Stop all tasks in the controller and use the current PC project";
			this.optStopAll.UseVisualStyleBackColor = true;
			// 
			// optMonitor
			// 
			this.optMonitor.Checked = true;
			this.optMonitor.Location = new System.Drawing.Point(48, 84);
			this.optMonitor.Name = "optMonitor";
			this.optMonitor.Size = new System.Drawing.Size(248, 32);
			this.optMonitor.TabIndex = 1;
			this.optMonitor.TabStop = true;
			this.optMonitor.Text = "Close the current PC project and monitor the controller project";
			this.optMonitor.UseVisualStyleBackColor = true;
			// 
			// lblMsg
			// 
			this.lblMsg.Location = new System.Drawing.Point(20, 16);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(292, 60);
			this.lblMsg.TabIndex = 0;
			this.lblMsg.Text = "The controller is running tasks but the controller project is not the same as the" +
				" current PC project.\r\n\r\nWhat do you want to do?";
			// 
			// btnOK
			// 
			this.btnOK.CaptionID = ((short)(1));
			this.btnOK.Location = new System.Drawing.Point(84, 208);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = ((short)(2));
			this.btnCancel.Location = new System.Drawing.Point(180, 208);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmConnect
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(344, 241);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.btnOK,
																		  this.gboxCallStack});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConnect";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Connect";
			this.Load += new System.EventHandler(this.frmConnect_Load);
			this.gboxCallStack.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public static int GetConnectChoice(ecCore appMain, int mode)
		{
			frmConnect frm;
			int retval;
			string s = null;

			frm = new frmConnect();
			// Set before ShowDialog, since frmConnect_Load calls AppMain.CenterOnMainForm.
			frm.AppMain = appMain;

			// Any mode other than these three keeps the designer texts.
			switch (mode)
			{
				case (int)CController.EConnectMode.Remote:
					frm.lblMsg.Text = CCaptions.GetCaption(2885);
					frm.optMonitor.Text = CCaptions.GetCaption(2886);
					frm.optStopAll.Text = CCaptions.GetCaption(2887);
					break;
				case (int)CController.EConnectMode.Local:
					frm.lblMsg.Text = CCaptions.GetCaption(2882);
					frm.optMonitor.Text = CCaptions.GetCaption(2883);
					frm.optStopAll.Text = CCaptions.GetCaption(2884);
					break;
				case (int)CController.EConnectMode.Download:
					// An unlisted control device leaves s null, and string.Format inserts null as
					// empty text.
					switch (appMain.Controller.ControlDevice)
					{
						case CController.EControlDevice.PC:
							s = CCaptions.GetCaption(2079);	//controller
							break;
						case CController.EControlDevice.RemoteIO:
							s = CCaptions.GetCaption(2458);	//RemoteIO
							break;
						case CController.EControlDevice.OP:
							s = CCaptions.GetCaption(3296);	//Operation Panel
							break;
						case CController.EControlDevice.RemoteEthernet:
							s = CCaptions.GetCaption(3383);	//RemoteEthernet
							break;
					}
					frm.lblMsg.Text = string.Format(CCaptions.GetCaption(3094), s);
					frm.optMonitor.Text = CCaptions.GetCaption(3095);
					frm.optStopAll.Text = CCaptions.GetCaption(3096);
					break;
			}

			DialogResult rslt = frm.ShowDialog();

			// The Cancel button, Escape and closing the window all end here as Cancel.
			switch (rslt)
			{
				case DialogResult.OK:
					if (frm.optMonitor.Checked)
						retval = (int)CController.EConnectMode.Local;
					else
						retval = (int)CController.EConnectMode.Download;
					break;
				default:
					retval = (int)CController.EConnectMode.Cancel;
					break;
			}
			return (retval);
		}

		private void frmConnect_Load(object sender, System.EventArgs e)
		{
			// These make Enter act as OK and Escape act as Cancel.
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
			this.StartPosition = FormStartPosition.Manual;
			AppMain.CenterOnMainForm(this);
			// Captions are loaded for all controls first, and then the title is set on its own.
			CCaptions.LoadCaptions(this.Controls);
			Text = CCaptions.GetCaption(2881);
			Utils.MyPerformScaling(this);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
	}
}
