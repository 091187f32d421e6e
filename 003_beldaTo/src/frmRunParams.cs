/*
 * Asks the user for a function's parameters in a modal dialog that shows a read-only declaration
 * above an input box. GetRunParams is the entry point. It builds the form, sets AppMain, fills the
 * declaration and shows the dialog. AppMain must be set before ShowDialog, because the Load
 * handler uses it to center the form and both help handlers call it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace beldaTo
{
	internal class frmRunParams : System.Windows.Forms.Form
	{
		private beldaNor.ecGroupBox gboxParams;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecLabel lblParameters;
		private beldaNor.landaRen txtParams;
		private beldaNor.landaRen txtDeclare;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ecCore AppMain;

		public frmRunParams()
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

		/// <summary>
		/// On OK, text not starting with "(" is wrapped, so "1, 2" becomes "(1, 2)", while "(1), 2"
		/// is kept as typed. Closing any other way clears params and returns false.
		/// </summary>
		public static bool GetRunParams(ecCore appMain, string declaration, ref string @params)
		{
			frmRunParams dlg = new frmRunParams();
			dlg.AppMain = appMain;
			dlg.txtDeclare.Text = declaration;
			DialogResult result = dlg.ShowDialog();
			if (result == DialogResult.OK)
			{
				@params = dlg.txtParams.Text;
				if (! @params.StartsWith("("))
				{
					@params = string.Format("({0})", @params);
				}
			}
			else
			{
				@params = "";
			}
			return (result == DialogResult.OK);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.gboxParams = new beldaNor.ecGroupBox();
            this.txtDeclare = new beldaNor.landaRen();
            this.lblParameters = new beldaNor.ecLabel();
            this.txtParams = new beldaNor.landaRen();
            this.btnCancel = new beldaNor.ecButton();
            this.btnOK = new beldaNor.ecButton();
            this.gboxParams.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxParams
            // 
            this.gboxParams.Controls.Add(this.txtDeclare);
            this.gboxParams.Controls.Add(this.lblParameters);
            this.gboxParams.Controls.Add(this.txtParams);
            this.gboxParams.Location = new System.Drawing.Point(8, 4);
            this.gboxParams.Name = "gboxParams";
            this.gboxParams.Size = new System.Drawing.Size(404, 128);
            this.gboxParams.TabIndex = 0;
            this.gboxParams.TabStop = false;
            // 
            // txtDeclare
            // 
            this.txtDeclare.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtDeclare.Location = new System.Drawing.Point(20, 24);
            this.txtDeclare.Name = "txtDeclare";
            this.txtDeclare.Size = new System.Drawing.Size(360, 20);
            this.txtDeclare.TabIndex = 3;
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.CaptionID = 2145;
            this.lblParameters.Location = new System.Drawing.Point(20, 60);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Size = new System.Drawing.Size(63, 13);
            this.lblParameters.TabIndex = 1;
            this.lblParameters.Text = "&Parameters:";
            // 
            // txtParams
            // 
            this.txtParams.Location = new System.Drawing.Point(20, 80);
            this.txtParams.Name = "txtParams";
            this.txtParams.Size = new System.Drawing.Size(360, 20);
            this.txtParams.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(216, 144);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.CaptionID = 1;
            this.btnOK.Location = new System.Drawing.Point(120, 144);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmRunParams
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(421, 177);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxParams);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRunParams";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Function Parameters";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmRunParams_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmRunParams_HelpRequested);
            this.Load += new System.EventHandler(this.frmRunParams_Load);
            this.gboxParams.ResumeLayout(false);
            this.gboxParams.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Captions loaded here replace the designer texts. The title comes from caption 2144.
		/// </summary>
		private void frmRunParams_Load(object sender, System.EventArgs e)
		{
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;

			beldaNor.Utils.MyPerformScaling(this);
			this.StartPosition = FormStartPosition.Manual;
				
			AppMain.CenterOnMainForm(this);

			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption((int)2144);
			this.txtDeclare.ReadOnly = true;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		
		}

		/// <summary>
		/// Cancelling the event stops the form from entering its help-cursor mode, so help opens
		/// straight away.
		/// </summary>
		private void frmRunParams_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.RunFunctionParameters);		
		}

		private void frmRunParams_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.RunFunctionParameters);		
		}
	}
}
