using System;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Setup > Options (the menu item is hidden). No setting of the program is known to belong to
	/// it, so it holds none: it opens and closes.
	/// </summary>
	internal class frmSetupOptions : System.Windows.Forms.Form
	{
		private beldaNor.ecButton btnClose;

		public frmSetupOptions()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.btnClose = new beldaNor.ecButton();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(100, 12);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			// 
			// frmSetupOptions
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(280, 48);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetupOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmSetupOptions_Load);
			this.ResumeLayout(false);
		}

		private void frmSetupOptions_Load(object sender, System.EventArgs e)
		{
			CancelButton = btnClose;
			CCaptions.LoadCaptions(Controls);
			Text = CCaptions.GetCaption(605);
			Utils.MyPerformScaling(this);
		}
	}
}
