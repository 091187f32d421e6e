/*
 * A modal dialog that asks for a folder name. On load it maps Enter and Esc to the OK and Cancel
 * buttons, replaces control and title text with localized captions, scales the form and centers it
 * on its parent. OK sets DialogResult.OK, and the caller then reads NewFolder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	//==========================================================================================
	internal partial class frmNewFolder : System.Windows.Forms.Form
	{
		//	--------------------------------------------------------------------------
	
		#region Control Properties related methods
		public string NewFolder
		{ 
			get 
			{
				// Returns the text box contents as typed, with no trimming or character checks, so
				// the caller must handle empty or invalid names.
				return txtNewFolder.Text;
			} 
		}

		#endregion
		
		#region Event Handlers for Control Events

		private void frmNewFolder_Load(object sender, System.EventArgs e)
		{
			this.AcceptButton = this.btnOK;
			this.CancelButton = btnCancel;
			// Loads the control captions before the title and before scaling, so the scaling works
			// on the localized text.
			CCaptions.LoadCaptions(this.Controls);
			this.Text=CCaptions.GetCaption(2089);

			Utils.MyPerformScaling(this);
			this.CenterToParent();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On a form shown with ShowDialog, setting DialogResult closes the form and returns
			// this value to the caller.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		#endregion


		#region Constructor and Destructor related methods


		public frmNewFolder()
		{
			InitializeComponent();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
				{
					try
					{
						if(components != null)
							{
								components.Dispose();
							}
					}
					finally
					{ //finally clause
						base.Dispose(disposing); //call original dispose
					}
				}

			else
			{
				base.Dispose(disposing);
			}//if
		}// Dispose
		#endregion

		//end-of-Constructor and Destructor related methods
		#endregion

		#region Designer generated code

		private beldaNor.ecLabel lblNewFolder;
		private beldaNor.landaRen txtNewFolder;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecGroupBox gboxNewFolder;

		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
			this.lblNewFolder = new beldaNor.ecLabel();
			this.txtNewFolder = new beldaNor.landaRen();
			this.btnOK = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.gboxNewFolder = new beldaNor.ecGroupBox();
			this.gboxNewFolder.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblNewFolder
			// 
			this.lblNewFolder.AutoSize = true;
			this.lblNewFolder.CaptionID = 2088;
			this.lblNewFolder.Location = new System.Drawing.Point(28, 28);
			this.lblNewFolder.Name = "lblNewFolder";
			this.lblNewFolder.Size = new System.Drawing.Size(131, 13);
			this.lblNewFolder.TabIndex = 0;
			this.lblNewFolder.Text = "Enter name for new folder:";
			// 
			// txtNewFolder
			// 
			this.txtNewFolder.Location = new System.Drawing.Point(28, 44);
			this.txtNewFolder.Name = "txtNewFolder";
			this.txtNewFolder.Size = new System.Drawing.Size(212, 20);
			this.txtNewFolder.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.CaptionID = 1;
			this.btnOK.Location = new System.Drawing.Point(52, 104);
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
			this.btnCancel.Location = new System.Drawing.Point(152, 104);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// gboxNewFolder
			// 
			this.gboxNewFolder.Controls.Add(this.txtNewFolder);
			this.gboxNewFolder.Controls.Add(this.lblNewFolder);
			this.gboxNewFolder.Location = new System.Drawing.Point(8, 4);
			this.gboxNewFolder.Name = "gboxNewFolder";
			this.gboxNewFolder.Size = new System.Drawing.Size(268, 92);
			this.gboxNewFolder.TabIndex = 0;
			this.gboxNewFolder.TabStop = false;
			// 
			// frmNewFolder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(283, 135);
			this.Controls.Add(this.gboxNewFolder);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmNewFolder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "New Folder";
			this.Load += new System.EventHandler(this.frmNewFolder_Load);
			this.gboxNewFolder.ResumeLayout(false);
			this.gboxNewFolder.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

	}
}
