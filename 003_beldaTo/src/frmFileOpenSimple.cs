/*
 * Small dialog that opens either the first program file or the first point file of the project,
 * chosen with two radio buttons. Load wires Enter and Esc to the Open and Cancel buttons, loads
 * captions, preselects the program option and centres the form on the main window. btnOpen_Click
 * then opens the chosen file and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabStrip;

namespace beldaTo
{
    internal class frmFileOpenSimple : System.Windows.Forms.Form
    {
        private beldaNor.ecRadioButton optPoints;
        private beldaNor.ecRadioButton optProgram;
        private beldaNor.ecButton btnCancel;
        private beldaNor.ecButton btnOpen;
        private beldaNor.ecGroupBox gboxOpenFile;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Must be set before the form is shown; Load, Open and both help handlers use it.
        /// </summary>
        public ecCore AppMain;

        public frmFileOpenSimple()
		{
            //This call is required by the Windows Form Designer.
            InitializeComponent();
		}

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

		private void  InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileOpenSimple));
            this.optPoints = new beldaNor.ecRadioButton();
            this.optProgram = new beldaNor.ecRadioButton();
            this.btnCancel = new beldaNor.ecButton();
            this.btnOpen = new beldaNor.ecButton();
            this.gboxOpenFile = new beldaNor.ecGroupBox();
            this.gboxOpenFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // optPoints
            // 
            this.optPoints.AutoSize = true;
            this.optPoints.CaptionID = 234;
            this.optPoints.Location = new System.Drawing.Point(68, 72);
            this.optPoints.Name = "optPoints";
            this.optPoints.Size = new System.Drawing.Size(54, 17);
            this.optPoints.TabIndex = 4;
            this.optPoints.TabStop = true;
            this.optPoints.Text = "P&oints";
            this.optPoints.UseVisualStyleBackColor = true;
            // 
            // optProgram
            // 
            this.optProgram.AutoSize = true;
            this.optProgram.CaptionID = 233;
            this.optProgram.Location = new System.Drawing.Point(68, 40);
            this.optProgram.Name = "optProgram";
            this.optProgram.Size = new System.Drawing.Size(64, 17);
            this.optProgram.TabIndex = 3;
            this.optProgram.TabStop = true;
            this.optProgram.Text = "&Program";
            this.optProgram.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(108, 132);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this.btnOpen.CaptionID = 29;
            this.btnOpen.Location = new System.Drawing.Point(16, 132);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 24);
            this.btnOpen.TabIndex = 5;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // gboxOpenFile
            // 
            this.gboxOpenFile.Controls.Add(this.optPoints);
            this.gboxOpenFile.Controls.Add(this.optProgram);
            this.gboxOpenFile.Location = new System.Drawing.Point(8, 4);
            this.gboxOpenFile.Name = "gboxOpenFile";
            this.gboxOpenFile.Size = new System.Drawing.Size(196, 120);
            this.gboxOpenFile.TabIndex = 7;
            this.gboxOpenFile.TabStop = false;
            // 
            // frmFileOpenSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(211, 163);
            this.Controls.Add(this.gboxOpenFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpen);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileOpenSimple";
            this.Text = "Open File";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmFileOpenSimple_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmFileOpenSimple_HelpRequested);
            this.Load += new System.EventHandler(this.frmFileOpenSimple_Load);
            this.gboxOpenFile.ResumeLayout(false);
            this.gboxOpenFile.PerformLayout();
            this.ResumeLayout(false);

		}
        private void frmFileOpenSimple_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            AcceptButton = btnOpen;
            CancelButton = btnCancel;

            beldaNor.CCaptions.LoadCaptions(this.Controls);
			Text = beldaNor.CCaptions.GetCaption(138);

            // Program is the default choice each time the form loads.
            optProgram.Select();
            beldaNor.Utils.MyPerformScaling(this);

            AppMain.CenterOnMainForm(this);
        }
        private void btnOpen_Click(System.Object sender, System.EventArgs e)
        {
            ecCore.SetCursor(Cursors.WaitCursor);

            // Opens entry 0 of the chosen list, so that list must hold at least one file; when
            // Program is not checked the point file is opened.
            if (optProgram.Checked)
            {
                AppMain.Project.ProgramFiles[0].Open();
            }
            else
            {
                AppMain.Project.PointFiles[0].Open();
            }
            ecCore.SetCursor(Cursors.Default);
            Close();
        }
        private void frmFileOpenSimple_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            AppMain.ShowHelp(EHelpID.SetupCtrlrTCPIP);
        }

        private void frmFileOpenSimple_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Both help paths show the same topic; cancelling here stops the help-cursor mode.
            e.Cancel = true;
            AppMain.ShowHelp(EHelpID.SetupCtrlrTCPIP);
        }
    }
}
