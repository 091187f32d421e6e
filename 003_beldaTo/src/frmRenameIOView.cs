/*
 * Modal dialog that asks for a new custom view name of at most 24 characters. The caller reads the
 * public txtNewName once the dialog closes. OK and Cancel each set DialogResult, and on load Enter
 * and Escape are mapped to them.
 */
namespace beldaTo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using beldaNor;
	internal class frmRenameIOView : Form
	{
		private ecGroupBox gboxRenameIOView;
		public landaRen txtNewName;
		private ecLabel lblEnterName;
		private ecButton btnOK;
		private ecButton btnCancel;
		private Container components;
		public ecCore AppMain;
		public frmRenameIOView()
		{
			try
			{
				this.InitializeComponent();
			}
			catch
			{
				base.Dispose(true);
				throw;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.gboxRenameIOView = new ecGroupBox();
			this.txtNewName = new landaRen();
			this.lblEnterName = new ecLabel();
			this.btnOK = new ecButton();
			this.btnCancel = new ecButton();
			this.gboxRenameIOView.SuspendLayout();
			this.SuspendLayout();
			this.gboxRenameIOView.Controls.Add(this.txtNewName);
			this.gboxRenameIOView.Controls.Add(this.lblEnterName);
			this.gboxRenameIOView.Location = new Point(8, 0);
			this.gboxRenameIOView.Name = "gboxRenameIOView";
			this.gboxRenameIOView.Size = new Size(228, 100);
			this.gboxRenameIOView.TabIndex = 0;
			this.gboxRenameIOView.TabStop = false;
			this.txtNewName.Location = new Point(24, 48);
			this.txtNewName.MaxLength = 24;
			this.txtNewName.Name = "txtNewName";
			this.txtNewName.Size = new Size(180, 20);
			this.txtNewName.TabIndex = 1;
			this.lblEnterName.AutoSize = true;
			this.lblEnterName.CaptionID = 1563;
			this.lblEnterName.Location = new Point(24, 32);
			this.lblEnterName.Name = "lblEnterName";
			this.lblEnterName.Size = new Size(112, 13);
			this.lblEnterName.TabIndex = 0;
			this.lblEnterName.Text = "Enter new view name:";
			this.btnOK.CaptionID = 1;
			this.btnOK.Location = new Point(36, 108);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.CaptionID = 2;
			this.btnCancel.Location = new Point(128, 108);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(244, 139);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gboxRenameIOView);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.Manual;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRenameIOView";
			this.ShowInTaskbar = false;
			this.Text = "Rename Custom View";
			this.Load += new EventHandler(this.frmRenameIOView_Load);
			this.gboxRenameIOView.ResumeLayout(false);
			this.gboxRenameIOView.PerformLayout();
			this.ResumeLayout(false);
		}
		private void frmRenameIOView_Load(object sender, EventArgs e)
		{
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			Utils.MyPerformScaling(this);
			this.AppMain.CenterOnMainForm(this);
			CCaptions.LoadCaptions(this.Controls);
			// Replaces the title with caption 1547 after the controls' captions are loaded.
			this.Text = CCaptions.GetCaption(1547);
		}
		private void btnOK_Click(object sender, EventArgs e)
		{
			// DialogResult is set before Close so that ShowDialog returns OK to the caller.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
	}
}
