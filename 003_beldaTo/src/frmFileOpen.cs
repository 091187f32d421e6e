/*
 * Lets the user open one or more files already registered in the project, one category at a time.
 * Each radio button is enabled only when its category in AppMain.Project is non-empty. When a
 * button becomes checked, it fills lstFiles with that category's FileName strings. btnOpen_Click
 * then walks the selected names, calls Open on each project file of the checked category whose
 * FileName matches, and closes the dialog. AppMain must be assigned before the form loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PropGridLibSh; 
using beldaNor;


namespace beldaTo
{
    internal class frmFileOpen : Form
    {
        private ecGroupBox gboxFileType;
        private ecRadioButton optPoints;
        private ecRadioButton optInclude;
        private ecRadioButton optProgram;
        private ListBox lstFiles;
        private ecButton btnOpen;
        private ecButton btnCancel;
        private ecLabel lblSelectFile;
        private System.ComponentModel.Container components = null;
        public ecCore AppMain;

        public frmFileOpen()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileOpen));
            this.gboxFileType = new beldaNor.ecGroupBox();
            this.optPoints = new beldaNor.ecRadioButton();
            this.optInclude = new beldaNor.ecRadioButton();
            this.optProgram = new beldaNor.ecRadioButton();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnOpen = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.lblSelectFile = new beldaNor.ecLabel();
            this.gboxFileType.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxFileType
            // 
            this.gboxFileType.CaptionID = 232;
            this.gboxFileType.Controls.Add(this.optPoints);
            this.gboxFileType.Controls.Add(this.optInclude);
            this.gboxFileType.Controls.Add(this.optProgram);
            this.gboxFileType.Location = new System.Drawing.Point(8, 4);
            this.gboxFileType.Name = "gboxFileType";
            this.gboxFileType.Size = new System.Drawing.Size(156, 144);
            this.gboxFileType.TabIndex = 0;
            this.gboxFileType.TabStop = false;
            this.gboxFileType.Text = "File Type";
            // 
            // optPoints
            // 
            this.optPoints.AutoSize = true;
            this.optPoints.CaptionID = 234;
            this.optPoints.Location = new System.Drawing.Point(48, 96);
            this.optPoints.Name = "optPoints";
            this.optPoints.Size = new System.Drawing.Size(54, 17);
            this.optPoints.TabIndex = 2;
            this.optPoints.TabStop = true;
            this.optPoints.Text = "P&oints";
            this.optPoints.UseVisualStyleBackColor = true;
            this.optPoints.CheckedChanged += new System.EventHandler(this.optPoints_CheckedChanged);
            // 
            // optInclude
            // 
            this.optInclude.AutoSize = true;
            this.optInclude.CaptionID = 601;
            this.optInclude.Location = new System.Drawing.Point(48, 64);
            this.optInclude.Name = "optInclude";
            this.optInclude.Size = new System.Drawing.Size(60, 17);
            this.optInclude.TabIndex = 1;
            this.optInclude.TabStop = true;
            this.optInclude.Text = "&Include";
            this.optInclude.UseVisualStyleBackColor = true;
            this.optInclude.CheckedChanged += new System.EventHandler(this.optInclude_CheckedChanged);
            // 
            // optProgram
            // 
            this.optProgram.AutoSize = true;
            this.optProgram.CaptionID = 233;
            this.optProgram.Location = new System.Drawing.Point(48, 32);
            this.optProgram.Name = "optProgram";
            this.optProgram.Size = new System.Drawing.Size(64, 17);
            this.optProgram.TabIndex = 0;
            this.optProgram.TabStop = true;
            this.optProgram.Text = "&Program";
            this.optProgram.UseVisualStyleBackColor = true;
            this.optProgram.CheckedChanged += new System.EventHandler(this.optProgram_CheckedChanged);
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(176, 28);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstFiles.Size = new System.Drawing.Size(160, 121);
            this.lstFiles.TabIndex = 2;
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            this.lstFiles.DoubleClick += new System.EventHandler(this.lstFiles_DoubleClick);
            this.lstFiles.Click += new System.EventHandler(this.lstFiles_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.CaptionID = 29;
            this.btnOpen.Location = new System.Drawing.Point(84, 156);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 24);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(176, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.CaptionID = 230;
            this.lblSelectFile.Location = new System.Drawing.Point(176, 12);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.Size = new System.Drawing.Size(95, 13);
            this.lblSelectFile.TabIndex = 1;
            this.lblSelectFile.Text = "&Select file to open:";
            // 
            // frmFileOpen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(343, 188);
            this.Controls.Add(this.lblSelectFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.gboxFileType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileOpen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Open File";
            this.Load += new System.EventHandler(this.frmFileOpen_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmFileOpen_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFileOpen_FormClosed);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmFileOpen_HelpRequested);
            this.gboxFileType.ResumeLayout(false);
            this.gboxFileType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmFileOpen_Load(object sender, EventArgs e)
        {
            AcceptButton = btnOpen;
            CancelButton = btnCancel;

            CCaptions.LoadCaptions(Controls);
            Text = CCaptions.GetCaption(138);

            // For language ID 1, the three radio buttons move from x=48 to x=32 before scaling is
            // applied.
            if (ecCore.LangID == 0x1)
            {
                optProgram.Left = 32;
                optInclude.Left = 32;
                optPoints.Left = 32;
            }

            // No radio button starts checked, so the list is empty and Open stays off until a
            // category is picked.
            btnOpen.Enabled = false;

            optProgram.Enabled = AppMain.Project.ProgramFiles.Count > 0;
            optInclude.Enabled = AppMain.Project.IncludeFiles.Count > 0;
            optPoints.Enabled = AppMain.Project.PointFiles.Count > 0;

            Utils.MyPerformScaling(this);
            AppMain.CenterOnMainForm(this);
        }

        private void optProgram_CheckedChanged(object sender, System.EventArgs e)
        {
            CProgramFile f = null;

            // CheckedChanged fires both for the button being checked and for the one being
            // unchecked; only the checked one refills the list.
            if (optProgram.Checked)
            {
                lstFiles.Items.Clear();
                foreach (CProgramFile loopVar in AppMain.Project.ProgramFiles)
                {
                    f = loopVar;
                    lstFiles.Items.Add(f.FileName);
                }
            }
            // Open is disabled after each refill, so it waits for a selection from the new list.
            btnOpen.Enabled = false;
        }

        private void optInclude_CheckedChanged(object sender, System.EventArgs e)
        {
            CIncludeFile f = null;

            if (optInclude.Checked)
            {
                lstFiles.Items.Clear();
                foreach (CIncludeFile loopVar in AppMain.Project.IncludeFiles)
                {
                    f = loopVar;
                    lstFiles.Items.Add(f.FileName);
                }
            }
            btnOpen.Enabled = false;
        }

        private void optPoints_CheckedChanged(object sender, System.EventArgs e)
        {
            CPointFile f = null;

            if (optPoints.Checked)
            {
                lstFiles.Items.Clear();
                foreach (CPointFile loopVar in AppMain.Project.PointFiles)
                {
                    f = loopVar;
                    lstFiles.Items.Add(f.FileName);
                }
            }
            btnOpen.Enabled = false;
        }

        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            object obj1 = null;
            CPointFile f2 = null;
            CIncludeFile f4 = null;
            CProgramFile f3 = null;
            
            ecCore.SetCursor(Cursors.WaitCursor);
            // MultiExtended selection lets several names be opened in one pass; with nothing
            // selected the loop is skipped and the dialog just closes.
            foreach (object loopVar in lstFiles.SelectedItems)
            {
                obj1 = loopVar;
                // The checked radio button decides which project list each selected name is
                // matched against, and the list holds names from that same category.
                if (optProgram.Checked)
                {
                    foreach (CProgramFile lv1 in AppMain.Project.ProgramFiles)
                    {
                        f3 = (CProgramFile)lv1;
                        // obj1 is typed object, so == here is reference equality rather than
                        // string comparison. A match depends on FileName yielding the same string
                        // instance that was added to the list. Every file with a matching name is
                        // opened, not just the first.
                        if ((f3.FileName == obj1))
                            f3.Open();
                    }
                }
                else if (optInclude.Checked)
                {
                    foreach (CIncludeFile lv2 in AppMain.Project.IncludeFiles)
                    {
                        f4 = (CIncludeFile)lv2;
                        if ((f4.FileName == obj1))
                            f4.Open();
                    }
                }
                else if (optPoints.Checked)
                {
                    foreach (CPointFile lv3 in AppMain.Project.PointFiles)
                    {
                        f2 = (CPointFile)lv3;
                        if (f2.FileName == obj1)
                            f2.Open();
                    }
                }
            }
            ecCore.SetCursor(Cursors.Default);
            Close();
        }

        private void lstFiles_Click(object sender, System.EventArgs e)
        {
        }

        private void lstFiles_DoubleClick(object sender, System.EventArgs e)
        {
            // Opens the current selection through the same path as the Open button, even while
            // btnOpen is disabled.
            btnOpen_Click(sender, e);
        }

        private void frmFileOpen_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void frmFileOpen_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            AppMain.ShowHelp(EHelpID.FileOpen);
        }

        private void frmFileOpen_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting Cancel suppresses the standard context-help mode, so the FileOpen topic
            // opens directly.
            e.Cancel = true;
            AppMain.ShowHelp(EHelpID.FileOpen);
        }

        private void lstFiles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Any selection change enables Open, including one that leaves nothing selected.
            btnOpen.Enabled = true;
        }

    }
}
