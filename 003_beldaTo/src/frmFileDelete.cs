/*
 * Lets the user delete a program, include or point file from the project directory, then brings
 * the project model and main window in line with the deletion. Load fills the sorted list through
 * ecCore.FillFileList. Picking an entry leads into btnDelete_Click, which confirms, deletes the
 * file from disk, removes it from the matching project list if it belongs to the project, saves
 * the project and workspace, and refreshes the main form. AppMain must be assigned before the form
 * loads, since Load and the handlers read it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using PropGridLibSh; 
using beldaNor;


namespace beldaTo
{
    internal class frmFileDelete : Form
    {
        private ecLabel lblSelectFile;
        private ListBox lstFiles;
        private ecButton btnDelete;
        private ecButton btnCancel;
        private ecGroupBox gboxFileDelete;
        private System.ComponentModel.Container components = null;
        public ecCore AppMain;

        public frmFileDelete()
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
            this.lblSelectFile = new beldaNor.ecLabel();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.btnDelete = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.gboxFileDelete = new beldaNor.ecGroupBox();
            this.gboxFileDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.CaptionID = 1087;
            this.lblSelectFile.Location = new System.Drawing.Point(8, 16);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.Size = new System.Drawing.Size(109, 13);
            this.lblSelectFile.TabIndex = 0;
            this.lblSelectFile.Text = "Select File To Delete:";
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(12, 32);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(164, 160);
            this.lstFiles.Sorted = true;
            this.lstFiles.TabIndex = 1;
            this.lstFiles.DoubleClick += new System.EventHandler(this.lstFiles_DoubleClick);
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            this.lstFiles.Click += new System.EventHandler(this.lstFiles_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.CaptionID = 5;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(204, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(204, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // gboxFileDelete
            // 
            this.gboxFileDelete.Controls.Add(this.lstFiles);
            this.gboxFileDelete.Controls.Add(this.lblSelectFile);
            this.gboxFileDelete.Location = new System.Drawing.Point(8, 4);
            this.gboxFileDelete.Name = "gboxFileDelete";
            this.gboxFileDelete.Size = new System.Drawing.Size(188, 204);
            this.gboxFileDelete.TabIndex = 0;
            this.gboxFileDelete.TabStop = false;
            // 
            // frmFileDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(293, 216);
            this.Controls.Add(this.gboxFileDelete);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileDelete";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Delete File";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmFileDelete_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmFileDelete_HelpRequested);
            this.Load += new System.EventHandler(this.frmFileDelete_Load);
            this.gboxFileDelete.ResumeLayout(false);
            this.gboxFileDelete.PerformLayout();
            this.ResumeLayout(false);
        }

        private void frmFileDelete_Load(object sender, EventArgs e)
        {
            // Enter maps to Delete, and Escape maps to btnCancel, which has no Click handler of
            // its own.
            AcceptButton = btnDelete;
            CancelButton = btnCancel;

            CCaptions.LoadCaptions(Controls);
            Text = CCaptions.GetCaption(1088);

            Utils.MyPerformScaling(this);
            AppMain.CenterOnMainForm(this);

            // The three extensions are joined with '|' into "*.prg|*.inc|*.pts", which
            // FillFileList receives as one string.
            string fSearchPatt = "*." + "prg" + "|*." +
                                        "inc" + "|*." +
                                        "pts";

            int f1;
            f1 = ecCore.FillFileList(AppMain.Project.ProjectDir, fSearchPatt, lstFiles);
            // Any nonzero result from FillFileList closes the dialog from inside Load.
            if (f1 != 0) Close();
        }

        private void lstFiles_Click(object sender, EventArgs e)
        {
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            string s = null;
            string FileExt = null;
            string AnsiMsg;

            string stFile;
            string stMsg;

            FileInfo fi = null;
            Exception Ex = null;
            string srcFile = null;

            // Reached from the Delete button or a double-click; with no selection, both paths
            // return here and do nothing.
            s = (string)lstFiles.SelectedItem;
            if (s == null)
                return;

            int ExtPos;

            // Splits at the last dot, e.g. "Main.prg" gives stFile "Main" and FileExt "prg".
            ExtPos = s.LastIndexOf(".");
            stFile = s.Substring(0, ExtPos);
            FileExt = s.Substring(ExtPos + 1);

            // check if it is last point file
            if (String.Compare(FileExt, "pts", true) == 0 && AppMain.Project.IsFileInProject(s) && AppMain.Project.PointFiles.Count == 1)
            {
                // A .pts file that is in the project while PointFiles holds exactly one entry is
                // refused: a message names the file and nothing is deleted. The extension test
                // ignores case.
                stMsg = String.Format(CCaptions.GetCaption(2893), s);
                ecCore.MsgBox(stMsg);
                return;
            }

            stMsg = String.Format(CCaptions.GetCaption(1253), s);

            DialogResult ans = ecCore.AskYesNo(stMsg);
            if (ans == DialogResult.No)
                return;

            ecCore.SetCursor(Cursors.WaitCursor);
            try
            {
                // The path is plain concatenation, so ProjectDir must end with a directory
                // separator for it to name the file.
                srcFile = AppMain.Project.ProjectDir + s;
                fi = new FileInfo(srcFile);
                fi.Delete();
            }
            catch (Exception Ex1)
            {
                // On failure the cursor is reset, the exception message is shown and the method
                // returns, so the project lists and saved files stay untouched and the dialog
                // stays open.
                Ex = Ex1;
                ecCore.SetCursor(Cursors.Default);
                AnsiMsg = Ex.Message;
                ecCore.MsgBox(AnsiMsg);
                return;
            }

            // update file lists
            if (AppMain.Project.IsFileInProject(s))
            {
                // The Remove calls receive stFile, the name without its extension. Removing an
                // include file also refreshes the parser's include list.
                if (String.Compare(FileExt, "prg", true) == 0)
                    AppMain.Project.RemoveProgramFile(stFile);
                else if (String.Compare(FileExt, "inc", true) == 0)
                {
                    AppMain.Project.RemoveIncludeFile(stFile);
                    AppMain.Project.UpdateParserIncludeFiles();
                }
                else if (String.Compare(FileExt, "pts", true) == 0)
                    AppMain.Project.RemovePointFile(stFile);
            }

            // re-build find and word autocompletion lists
            AppMain.Project.UpdateFindReplace();
            // update files list in the Project menu
            AppMain.Project.UpdateProjectDocList();
            // save project
            AppMain.Project.SaveProjectFile();
            // save workspace
            AppMain.Project.SaveProjectWorkspace(false);
            // update main form
            AppMain.MainForm.UpdateProjectExplorer();
            // update Build button on History toolbar
            byte Dirty;
            // Dirty is 0 only when the last build finished and no rebuild is pending. For example,
            // BuildComplete true with RebuildRequired false gives EnableProjectBuild(false); every
            // other pair gives true.
            if (AppMain.Project.BuildComplete && !AppMain.Project.RebuildRequired)
                Dirty = 0;
            else
                Dirty = 1;
            AppMain.EnableProjectBuild(Dirty != 0x0);

            ecCore.SetCursor(Cursors.Default);
            Close();
        }

        private void frmFileDelete_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting Cancel suppresses the standard context-help mode, so the title-bar help
            // button opens the FileDelete topic directly.
            e.Cancel = true;
            AppMain.ShowHelp(EHelpID.FileDelete);
        }

        private void frmFileDelete_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            AppMain.ShowHelp(EHelpID.FileDelete);
        }

        private void lstFiles_DoubleClick(object sender, System.EventArgs e)
        {
            // Runs the same path as the Delete button, confirmation prompt included, even while
            // btnDelete is disabled.
            btnDelete_Click(sender, e);
        }

        private void lstFiles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Delete starts disabled and is turned on by the first selection; nothing here turns
            // it off again.
            btnDelete.Enabled = true;
        }

    }
}
