namespace jalmeTix
{
    partial class frmDeleteSequence
    {
        private beldaNor.ecButton btnCancel;
        private beldaNor.ecButton btnDelete;
        private beldaNor.ecGroupBox gboxDeleteSequence;
        public System.Windows.Forms.ListBox lstSeqs;
        private beldaNor.ecLabel lblSelectSequence;

        private System.ComponentModel.Container components = null;

        public frmDeleteSequence(CVision vision)
        {
            bool constructed = false;
            try
            {
                this.m_vision = vision;
                InitializeComponent();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void InitializeComponent()
        {
            this.btnCancel = new beldaNor.ecButton();
            this.btnDelete = new beldaNor.ecButton();
            this.gboxDeleteSequence = new beldaNor.ecGroupBox();
            this.lstSeqs = new System.Windows.Forms.ListBox();
            this.lblSelectSequence = new beldaNor.ecLabel();
            this.gboxDeleteSequence.SuspendLayout();
            this.SuspendLayout();
            //
            // btnCancel
            //
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(232, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnDelete
            //
            this.btnDelete.CaptionID = 5;
            this.btnDelete.Location = new System.Drawing.Point(232, 13);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            //
            // gboxDeleteSequence
            //
            this.gboxDeleteSequence.Controls.Add(this.lstSeqs);
            this.gboxDeleteSequence.Controls.Add(this.lblSelectSequence);
            this.gboxDeleteSequence.Location = new System.Drawing.Point(4, 0);
            this.gboxDeleteSequence.Name = "gboxDeleteSequence";
            this.gboxDeleteSequence.Size = new System.Drawing.Size(216, 196);
            this.gboxDeleteSequence.TabIndex = 0;
            this.gboxDeleteSequence.TabStop = false;
            //
            // lstSeqs
            //
            this.lstSeqs.FormattingEnabled = true;
            this.lstSeqs.Location = new System.Drawing.Point(16, 36);
            this.lstSeqs.Name = "lstSeqs";
            this.lstSeqs.Size = new System.Drawing.Size(184, 147);
            this.lstSeqs.TabIndex = 1;
            this.lstSeqs.SelectedIndexChanged += new System.EventHandler(this.lstSeqs_SelectedIndexChanged);
            //
            // lblSelectSequence
            //
            this.lblSelectSequence.AutoSize = true;
            this.lblSelectSequence.CaptionID = 1182;
            this.lblSelectSequence.Location = new System.Drawing.Point(12, 20);
            this.lblSelectSequence.Name = "lblSelectSequence";
            this.lblSelectSequence.Size = new System.Drawing.Size(134, 13);
            this.lblSelectSequence.TabIndex = 0;
            this.lblSelectSequence.Text = "&Select sequence to delete:";
            //
            // frmDeleteSequence
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(323, 203);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.gboxDeleteSequence);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDeleteSequence";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Delete Vision Sequence";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmDeleteSequence_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmDeleteSequence_HelpRequested);
            this.Load += new System.EventHandler(this.frmDeleteSequence_Load);
            this.gboxDeleteSequence.ResumeLayout(false);
            this.gboxDeleteSequence.PerformLayout();
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if ((this.components != null))
                    {
                        this.components.Dispose();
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
    }
}
