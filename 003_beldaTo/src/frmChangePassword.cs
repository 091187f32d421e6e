/*
 * A modal dialog that collects a new password in a masked text box and returns it to the caller
 * through the public NewPassword field. The Load handler maps Enter and Escape to OK and Cancel,
 * applies localized captions and the title, limits input to 16 characters, then scales and centers
 * the form. Clicking OK copies the text and closes with DialogResult.OK, while Cancel closes
 * without touching NewPassword.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using beldaNor;

namespace beldaTo
{
/// <summary>
/// Summary description for frmChangePassword.
/// </summary>
internal class frmChangePassword : System.Windows.Forms.Form
{
	/// <summary>
	/// Assigned only in btnOK_Click, so it stays null when the dialog is cancelled; read it only
	/// after a DialogResult.OK.
	/// </summary>
	public string NewPassword;

	#region Child Control Declarations (Begin)
	// CREATE_NEW_CHILD_CONTROL_HERE
	public beldaNor.landaRen txtNewPassword;
	private beldaNor.ecLabel lblNewPassword;
	private beldaNor.ecButton btnOK;
	private beldaNor.ecButton btnCancel;
	private beldaNor.ecGroupBox gboxChangePassword;
	#endregion Child Control Declarations (End)

	private System.ComponentModel.Container components;

	public frmChangePassword()
	{
		try
		{
			InitializeComponent();
		}
		catch
		{
			// If control setup throws, the partly built form is disposed before the exception is
			// rethrown to the caller.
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


	#region Designer Generated Code (Begin)

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() 
	{
		#region Child Control Instantiations (Begin)
			// INSTANTIATE_NEW_CHILD_CONTROL_HERE
		this.txtNewPassword = new beldaNor.landaRen();
		this.lblNewPassword = new beldaNor.ecLabel();
		this.btnOK = new beldaNor.ecButton();
		this.btnCancel = new beldaNor.ecButton();
		this.gboxChangePassword = new beldaNor.ecGroupBox();
		this.gboxChangePassword.SuspendLayout();
		this.SuspendLayout();
		#endregion Child Control Instantiations (End)
		// 
		// txtNewPassword
		// 
		this.txtNewPassword.Location = new System.Drawing.Point(16, 40);
		this.txtNewPassword.Name = "txtNewPassword";
		this.txtNewPassword.PasswordChar = '*';
		this.txtNewPassword.Size = new System.Drawing.Size(148, 20);
		this.txtNewPassword.TabIndex = 1;
		// 
		// lblNewPassword
		// 
		this.lblNewPassword.AutoSize = true;
		this.lblNewPassword.CaptionID = 397;
		this.lblNewPassword.Location = new System.Drawing.Point(16, 24);
		this.lblNewPassword.Name = "lblNewPassword";
		this.lblNewPassword.Size = new System.Drawing.Size(109, 13);
		this.lblNewPassword.TabIndex = 0;
		this.lblNewPassword.Text = "Enter &New Password:";
		// 
		// btnOK
		// 
		this.btnOK.CaptionID = 1;
		this.btnOK.Location = new System.Drawing.Point(12, 96);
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
		this.btnCancel.Location = new System.Drawing.Point(104, 96);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new System.Drawing.Size(80, 24);
		this.btnCancel.TabIndex = 2;
		this.btnCancel.Text = "Cancel";
		this.btnCancel.UseVisualStyleBackColor = true;
		// 
		// gboxChangePassword
		// 
		this.gboxChangePassword.Controls.Add(this.txtNewPassword);
		this.gboxChangePassword.Controls.Add(this.lblNewPassword);
		this.gboxChangePassword.Location = new System.Drawing.Point(8, 4);
		this.gboxChangePassword.Name = "gboxChangePassword";
		this.gboxChangePassword.Size = new System.Drawing.Size(180, 84);
		this.gboxChangePassword.TabIndex = 0;
		this.gboxChangePassword.TabStop = false;
		// 
		// frmChangePassword
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
		this.ClientSize = new System.Drawing.Size(198, 126);
		this.Controls.Add(this.gboxChangePassword);
		this.Controls.Add(this.btnCancel);
		this.Controls.Add(this.btnOK);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmChangePassword";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		this.Text = "Change Password";
		this.Load += new System.EventHandler(this.frmChangePassword_Load);
		this.gboxChangePassword.ResumeLayout(false);
		this.gboxChangePassword.PerformLayout();
		this.ResumeLayout(false);
	}

	#endregion Designer Generated Code (End)

	private void frmChangePassword_Load(object sender, System.EventArgs e)
	{
		AcceptButton = btnOK;
		CancelButton = btnCancel;
		CCaptions.LoadCaptions(Controls);
		Text = CCaptions.GetCaption(395);

		txtNewPassword.MaxLength = 16;

		Utils.MyPerformScaling(this);
		Utils.CenterOnScreen(this);
	}

	private void btnOK_Click(object sender, System.EventArgs e)
	{
		NewPassword = txtNewPassword.Text;
		DialogResult = DialogResult.OK;
		Close();
	}

} // End Of Class
} // End Of Namespace
