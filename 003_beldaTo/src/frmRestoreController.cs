/*
 * Modal dialog that asks which optional data to restore in addition to the basic controller
 * settings: robot name, serial number and calibration, robot maintenance configuration, and the
 * project. The three check boxes are public, so the caller reads their Checked states once the
 * dialog returns OK. Each button only sets DialogResult, and that value is enough to end a form
 * shown with ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace beldaTo
{
	internal class frmRestoreController : System.Windows.Forms.Form
	{
        private beldaNor.ecGroupBox gboxRestoreController;
        public beldaNor.ecCheckBox chkRestoreRobot;
        public beldaNor.ecCheckBox chkRestoreProject;
        private beldaNor.ecLabel lblMsg;
        private beldaNor.ecButton btnCancel;
        private beldaNor.ecButton btnOK;
        public beldaNor.ecCheckBox chkRestoreRobotMaint;
        private System.ComponentModel.Container components;

        #region Constructor
        public frmRestoreController()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool e)
        {
            if (e)
            {
                {
                    try 
                    {
                        DisposeComponents();
                    }
                    finally 
                    {
                        base.Dispose(true);
                    }
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion

        #region Windows Form Designer Infrastructure
		private void DisposeComponents()
		{
			{
				if (components != null)
				{
					IDisposable e = components;
					if (e != null)
					{
						e.Dispose();
					}
				}
			}
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.gboxRestoreController = new beldaNor.ecGroupBox();
            this.chkRestoreRobotMaint = new beldaNor.ecCheckBox();
            this.lblMsg = new beldaNor.ecLabel();
            this.chkRestoreProject = new beldaNor.ecCheckBox();
            this.chkRestoreRobot = new beldaNor.ecCheckBox();
            this.btnCancel = new beldaNor.ecButton();
            this.btnOK = new beldaNor.ecButton();
            this.gboxRestoreController.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxRestoreController
            // 
            this.gboxRestoreController.Controls.Add(this.chkRestoreRobotMaint);
            this.gboxRestoreController.Controls.Add(this.lblMsg);
            this.gboxRestoreController.Controls.Add(this.chkRestoreProject);
            this.gboxRestoreController.Controls.Add(this.chkRestoreRobot);
            this.gboxRestoreController.Location = new System.Drawing.Point(4, 0);
            this.gboxRestoreController.Name = "gboxRestoreController";
            this.gboxRestoreController.Size = new System.Drawing.Size(336, 188);
            this.gboxRestoreController.TabIndex = 0;
            this.gboxRestoreController.TabStop = false;
            // 
            // chkRestoreRobotMaint
            // 
            this.chkRestoreRobotMaint.AutoSize = true;
            this.chkRestoreRobotMaint.CaptionID = 3477;
            this.chkRestoreRobotMaint.IgnoreChange = false;
            this.chkRestoreRobotMaint.Location = new System.Drawing.Point(76, 120);
            this.chkRestoreRobotMaint.Name = "chkRestoreRobotMaint";
            this.chkRestoreRobotMaint.Size = new System.Drawing.Size(186, 17);
            this.chkRestoreRobotMaint.TabIndex = 2;
            this.chkRestoreRobotMaint.Text = "Robot &maintenance configuration ";
            this.chkRestoreRobotMaint.UseVisualStyleBackColor = true;
            // 
            // lblMsg
            // 
            this.lblMsg.CaptionID = 3168;
            this.lblMsg.Location = new System.Drawing.Point(20, 24);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(296, 48);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "All basic controller settings will be restored. \r\n\r\nIn addition, the following dat" +
                "a can also be restored:";
            // 
            // chkRestoreProject
            // 
            this.chkRestoreProject.AutoSize = true;
            this.chkRestoreProject.CaptionID = 3170;
            this.chkRestoreProject.IgnoreChange = false;
            this.chkRestoreProject.Location = new System.Drawing.Point(76, 152);
            this.chkRestoreProject.Name = "chkRestoreProject";
            this.chkRestoreProject.Size = new System.Drawing.Size(59, 17);
            this.chkRestoreProject.TabIndex = 3;
            this.chkRestoreProject.Text = "&Project";
            this.chkRestoreProject.UseVisualStyleBackColor = true;
            // 
            // chkRestoreRobot
            // 
            this.chkRestoreRobot.AutoSize = true;
            this.chkRestoreRobot.CaptionID = 3169;
            this.chkRestoreRobot.IgnoreChange = false;
            this.chkRestoreRobot.Location = new System.Drawing.Point(76, 88);
            this.chkRestoreRobot.Name = "chkRestoreRobot";
            this.chkRestoreRobot.Size = new System.Drawing.Size(178, 17);
            this.chkRestoreRobot.TabIndex = 1;
            this.chkRestoreRobot.Text = "&Robot name, serial #, calibration";
            this.chkRestoreRobot.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(184, 196);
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
            this.btnOK.Location = new System.Drawing.Point(80, 196);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmRestoreController
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(346, 228);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gboxRestoreController);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRestoreController";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Restore Controller";
            this.Load += new System.EventHandler(this.frmRestoreController_Load);
            this.gboxRestoreController.ResumeLayout(false);
            this.gboxRestoreController.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region btnOK_Click
        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion

        #region btnCancel_Click
        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }
        #endregion

        #region frmRestoreController_Load
        private void frmRestoreController_Load(object sender, System.EventArgs e)
        {
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;

            beldaNor.CCaptions.LoadCaptions(this.Controls);
            this.Text = beldaNor.CCaptions.GetCaption(3167);

            // For Japanese, the check boxes move left from 76 to 46, which leaves more width for
            // their captions inside the 336-pixel group box.
            switch (ecCore.LangID)
            {
                case CController.EMTLanguages.LANG_JAPANESE:
                    this.chkRestoreProject.Left = 46;
                    this.chkRestoreRobot.Left = 46;
                    this.chkRestoreRobotMaint.Left = 46;
                    break;
                default:
                    break;
            }

            // The language shift comes before scaling, so 46 is in designer units and gets scaled
            // with the rest; centring runs last, once the size is final.
            beldaNor.Utils.MyPerformScaling(this);

            beldaNor.Utils.CenterOnScreen(this);
        }
        #endregion
	}
}
