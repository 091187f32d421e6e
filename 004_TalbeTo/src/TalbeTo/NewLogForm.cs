using System;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;

namespace TalbeTo
{
	/// <summary>
	/// Dialog for entering the name of a new playback log
	/// </summary>
	public class NewLogForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public so the caller can read the entered name after the dialog closes with OK;
        /// MaxLength limits it to 255 characters.
        /// </summary>
        public landaRen landaRenLogname;
        private beldaNor.ecLabel ecLabelLog;
        private beldaNor.ecButton ecButtonOK;
        private beldaNor.ecButton ecButtonCancel;
        private beldaNor.ecGroupBox ecGroupBox1;
        /// <summary>
        /// Null when the default constructor is used, and the help handlers need it.
        /// </summary>
        private RobotSimulatorMgr m_pRobotSimulatorMgr;

        #region Create/Delete of NewLogForm Start
        //------------------------------------------------------------
        // Function name	: NewLogForm
        // Argument1		: RobotSimulatorMgr pRobotSimulatorMgr
        // Return type		:
        // Description		: Constructor
        //------------------------------------------------------------
        public NewLogForm(RobotSimulatorMgr pRobotSimulatorMgr)
        {
            //
            // Necessary to support Windows Form Designer.
            //
            try
            {
                InitializeComponent();
                // Stored only after InitializeComponent succeeds.
                m_pRobotSimulatorMgr = pRobotSimulatorMgr;
            }
            catch
            {
                // The caller never gets a reference when a constructor throws. Controls already
                // created by InitializeComponent are released here before the exception is
                // rethrown.
                base.Dispose(true); //When an error occurs in the constructor, the garbage collection feature mechanism doesn't work. Delete the unnecessary resource here.
                throw;
            }
        }
        //------------------------------------------------------------
        // Function name	: NewLogForm
        // Argument1		:
        // Return type		:
        // Description		: Default constructor
        //------------------------------------------------------------
        public NewLogForm()
        {
            try
            {
                InitializeComponent();
            }
            catch
            {
                base.Dispose(true); //When an error occurs in the constructor, the garbage collection feature mechanism doesn't work. Delete the unnecessary resource here.
                throw;
            }
        }
        //------------------------------------------------------------
        // Function name	: Resources required for this disposal
        // Argument1		:
        // Return type		: void
        //------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed first, and base.Dispose runs even if that throws.
            if (disposing)
            {
                try
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        //
        // Necessary variable for Designer.
        //
        private System.ComponentModel.Container components = null;

        //
        // Necessary method for Designer. Do not use the code editor
        // to modify the content of this method.
        //
        private void InitializeComponent()
        {
            this.ecLabelLog = new beldaNor.ecLabel();

            this.landaRenLogname = new beldaNor.landaRen();
            this.ecButtonOK = new beldaNor.ecButton();
            this.ecButtonCancel = new beldaNor.ecButton();
            this.ecGroupBox1 = new beldaNor.ecGroupBox();
            this.ecGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ecLabelLog
            // 
            this.ecLabelLog.AutoSize = true;
            this.ecLabelLog.Location = new System.Drawing.Point(26, 21);
            this.ecLabelLog.Name = "ecLabelLog";
            this.ecLabelLog.Size = new System.Drawing.Size(179, 12);
            this.ecLabelLog.TabIndex = 1;
            this.ecLabelLog.Text = "Enter name for new playback log :";
            // 
            // landaRenLogname
            // 
            this.landaRenLogname.Location = new System.Drawing.Point(26, 38);
            this.landaRenLogname.MaxLength = 255;
            this.landaRenLogname.Name = "landaRenLogname";
            this.landaRenLogname.Size = new System.Drawing.Size(213, 19);
            this.landaRenLogname.TabIndex = 2;
            this.landaRenLogname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.landaRenLogname_KeyPress);
            // 
            // ecButtonOK
            // 
            this.ecButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ecButtonOK.Location = new System.Drawing.Point(55, 90);
            this.ecButtonOK.Name = "ecButtonOK";
            this.ecButtonOK.Size = new System.Drawing.Size(75, 23);
            this.ecButtonOK.TabIndex = 3;
            this.ecButtonOK.Text = "OK";
            this.ecButtonOK.UseVisualStyleBackColor = true;
            // 
            // ecButtonCancel
            // 
            this.ecButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ecButtonCancel.Location = new System.Drawing.Point(150, 90);
            this.ecButtonCancel.Name = "ecButtonCancel";
            this.ecButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.ecButtonCancel.TabIndex = 4;
            this.ecButtonCancel.Text = "Cancel";
            this.ecButtonCancel.UseVisualStyleBackColor = true;
            // 
            // ecGroupBox1
            // 
            this.ecGroupBox1.Controls.Add(this.ecLabelLog);
            this.ecGroupBox1.Controls.Add(this.landaRenLogname);
            this.ecGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.ecGroupBox1.Name = "ecGroupBox1";
            this.ecGroupBox1.Size = new System.Drawing.Size(265, 75);
            this.ecGroupBox1.TabIndex = 0;
            this.ecGroupBox1.TabStop = false;
            // 
            // NewLogForm
            // 
            this.AcceptButton = this.ecButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ecButtonCancel;
            this.ClientSize = new System.Drawing.Size(272, 123);
            this.Controls.Add(this.ecGroupBox1);
            this.Controls.Add(this.ecButtonCancel);
            this.Controls.Add(this.ecButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewLogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "New Playback Log";
            this.Load += new System.EventHandler(this.NewLogForm_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.NewLogForm_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.NewLogForm_HelpRequested);
            this.ecGroupBox1.ResumeLayout(false);
            this.ecGroupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion // end Create/Delete of NewLogForm
        //------------------------------------------------------------
        // Function name	: NewLogForm_Load
        // Argument1		: object sender
        // Argument2		: System.EventArgs e
        // Return type		: void
        // Description		: To execute the font and expression processing
        //------------------------------------------------------------
        private void NewLogForm_Load(object sender, System.EventArgs e)
        {
            //Heading
            this.Text = CCaptions.GetCaption(3538);
            //Preservation destination
            this.ecLabelLog.Text = CCaptions.GetCaption(3539);
            //OK
            this.ecButtonOK.Text = CCaptions.GetCaption(1);
            //Cancel
            this.ecButtonCancel.Text = CCaptions.GetCaption(2);
            // Centres the dialog on its owner, so it must be shown with an owner set. Example:
            // owner Left 100 and Width 800, dialog Width 280, gives 100 + 400 - 140 = 360.
            this.Left = this.Owner.Left + (this.Owner.Width / 2) - (this.Width / 2);
            this.Top = this.Owner.Top + (this.Owner.Height / 2) - (this.Height / 2);
        }
        //------------------------------------------------------------
        // Function name	: landaRenLogname_KeyPress
        // Argument1		: object sender
        // Argument2		: System.Windows.Forms.KeyPressEventArgs e
        // Return type		: void
        //------------------------------------------------------------
        private void landaRenLogname_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Reference page: http://msdn.microsoft.com/ja-jp/library/system.io.path_members.aspx?appId=Dev10IDEF1&l=JA&k=k(System.IO.Path);k(TargetFrameworkMoniker-.NETFramework,Version%3Dv4.0)&rd=true
            // When no input can accept invalid path letters
            if (e.KeyChar == '"' || e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '|' || e.KeyChar == ':' || e.KeyChar == '*' || e.KeyChar == '?' || e.KeyChar == '\\' || e.KeyChar == '/')
            {
                // Marking the key handled drops these characters, which are not allowed in file
                // names. Every other key, Backspace included, passes through.
                e.Handled = true;
            }
        }
        #region "HelpButton support"
        //------------------------------------------------------------
        // Function name	: NewLogForm_HelpButtonClicked
        // Argument1		: object sender
        // Argument2		: CancelEventArgs e
        // Return type		: void
        // Description		: Add and change the support for "MSDN side"
        //------------------------------------------------------------
        private void NewLogForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling keeps the form out of its question-mark help cursor mode, so the topic
            // opens at once.
            e.Cancel = true; //Avoid sending to shell
            if (m_pRobotSimulatorMgr != null) m_pRobotSimulatorMgr.ShowHelp(22110);
        }
        /// <summary>
        /// F1 opens the same topic as the title-bar help button.
        /// </summary>
        private void NewLogForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (m_pRobotSimulatorMgr != null) m_pRobotSimulatorMgr.ShowHelp(22110);
        }
        #endregion
    }
}
