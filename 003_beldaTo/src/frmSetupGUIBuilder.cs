using System;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Setup > GUI Builder: turns the GUI Builder on or off for this machine (HKLM
	/// GUIBuilder\Enabled, through CRCGUIBuilder.SaveSettings).
	/// </summary>
	internal class frmSetupGUIBuilder : System.Windows.Forms.Form
	{
		public ecCore AppMain;
		private beldaNor.ecCheckBox chkEnable;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecButton btnCancel;

		public frmSetupGUIBuilder()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.chkEnable = new beldaNor.ecCheckBox();
			this.btnOK = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.SuspendLayout();
			// 
			// chkEnable
			// 
			this.chkEnable.AutoSize = true;
			this.chkEnable.CaptionID = 3286;
			this.chkEnable.Location = new System.Drawing.Point(16, 16);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.CaptionID = 1;
			this.btnOK.Location = new System.Drawing.Point(56, 52);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = 2;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 52);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmSetupGUIBuilder
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(280, 84);
			this.Controls.Add(this.chkEnable);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetupGUIBuilder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmSetupGUIBuilder_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void frmSetupGUIBuilder_Load(object sender, System.EventArgs e)
		{
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			CCaptions.LoadCaptions(Controls);
			Text = CCaptions.GetCaption(3285);
			chkEnable.Checked = AppMain.GUIBuilder.Enabled;
			Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			AppMain.GUIBuilder.Enabled = chkEnable.Checked;
			AppMain.GUIBuilder.SaveSettings();
			// A disabled builder loses its window; the Tools item follows the rule of InitMenus.
			if (!AppMain.GUIBuilder.Enabled)
				AppMain.GUIBuilder.Close();
			AppMain.ShowGUICommand("ToolsGUIBuilder", AppMain.GUIBuilder.Enabled && !ecCore.SimpleMode);
			DialogResult = DialogResult.OK;
		}
	}
}
