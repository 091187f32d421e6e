using System;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Asks for the enable code of a controller option. The caller sets the prompt in lblCode and,
	/// after OK, checks txtCode against the option's own code; this dialog decides nothing.
	/// </summary>
	internal class frmEnableOption : System.Windows.Forms.Form
	{
		public ecCore AppMain;
		public beldaNor.ecLabel lblCode;
		public beldaNor.landaRen txtCode;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecButton btnCancel;

		public frmEnableOption()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblCode = new beldaNor.ecLabel();
			this.txtCode = new beldaNor.landaRen();
			this.btnOK = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.SuspendLayout();
			// 
			// lblCode
			// 
			this.lblCode.Location = new System.Drawing.Point(8, 8);
			this.lblCode.Name = "lblCode";
			this.lblCode.Size = new System.Drawing.Size(264, 32);
			this.lblCode.TabIndex = 0;
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(8, 44);
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(264, 20);
			this.txtCode.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.CaptionID = 1;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(56, 76);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = 2;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// frmEnableOption
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(280, 108);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEnableOption";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmEnableOption_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void frmEnableOption_Load(object sender, System.EventArgs e)
		{
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			CCaptions.LoadCaptions(Controls);
			Text = ecCore.AppTitle;
			Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
		}
	}
}
