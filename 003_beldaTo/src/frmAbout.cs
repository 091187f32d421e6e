using System;
using System.Drawing;
using System.Windows.Forms;

namespace beldaTo
{
	/// <summary>
	/// Help > About, and the splash window shown while the program starts (ShowAsSplash, then
	/// OpenWindow and CloseWindow).
	/// </summary>
	public class frmAbout : Form
	{
		public static bool ShowAsSplash = false;
		private static frmAbout m_splash;

		public ecCore AppMain;
		private Label lblTitle;
		private beldaNor.ecButton btnOK;

		public frmAbout()
		{
			InitializeComponent();
			lblTitle.Text = ecCore.AppTitle;
			Text = ecCore.AppTitle;
			if (ShowAsSplash)
			{
				FormBorderStyle = FormBorderStyle.FixedSingle;
				ControlBox = false;
				btnOK.Visible = false;
			}
		}

		private void InitializeComponent()
		{
			this.lblTitle = new Label();
			this.btnOK = new beldaNor.ecButton();
			this.SuspendLayout();
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
			this.lblTitle.Location = new Point(12, 24);
			this.lblTitle.Size = new Size(336, 48);
			this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
			this.btnOK.CaptionID = 1;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(140, 92);
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.Text = "OK";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new Size(360, 128);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.frmAbout_Load);
			this.ResumeLayout(false);
		}

		private void frmAbout_Load(object sender, EventArgs e)
		{
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			beldaNor.Utils.MyPerformScaling(this);
		}

		public static void OpenWindow()
		{
			if (m_splash == null)
			{
				m_splash = new frmAbout();
				m_splash.Show();
				m_splash.Refresh();
			}
		}

		// Closes the splash window; a later frmAbout is the About dialog.
		public static void CloseWindow()
		{
			if (m_splash != null)
			{
				m_splash.Close();
				m_splash = null;
			}
			ShowAsSplash = false;
		}
	}
}
