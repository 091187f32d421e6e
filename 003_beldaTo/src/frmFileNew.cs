/*
 * Dialog that lets the user name and create a new program (.prg), include (.inc) or point (.pts)
 * file in the current project. Load fills the type combo with items whose Value is 1, 2 or 3 and
 * preselects the one matching FileType. Changing the type lists the matching files from the
 * project directory, and typing a known extension switches the type. The OK handler validates the
 * name, rejects a name already in the project's list for that type, asks before reusing a name
 * that exists on disk, then adds the file through AppMain.Project and closes with DialogResult.OK.
 * The caller must set AppMain before showing the form and reads FileType and the matching file
 * field afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Infragistics.Win.UltraWinTabStrip;

namespace beldaTo
{
    internal class frmFileNew : System.Windows.Forms.Form
    {
        private beldaNor.ecLabel lblFileType;
		public beldaNor.ecComboBox cmbFileType;
		private beldaNor.ecLabel lblName;
        public beldaNor.landaRen txtFileName;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecButton btnCancel;
        private beldaNor.ecLabel lblExistingFiles;
        private System.Windows.Forms.ListBox lstFiles;
        private beldaNor.ecGroupBox gboxFileNew;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Must be assigned before the form loads; Load, the type combo handler, OK and help all
        /// reach the project and helpers through it.
        /// </summary>
        public ecCore AppMain;
		/// <summary>
		/// Type code shared with the combo items: 1 program, 2 include, 3 point. The caller sets it
		/// to preselect a type, and a successful OK overwrites it with the chosen type.
		/// </summary>
		public int FileType;
		/// <summary>
		/// After a successful OK only the field matching FileType is assigned; the other two keep
		/// whatever they held.
		/// </summary>
		public CProgramFile ProgramFile;
		public CIncludeFile IncludeFile;
		public CPointFile PointFile;

        public frmFileNew()
		{
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            // 0 matches no combo item, so unless the caller sets FileType, Load falls back to the
            // first item (program).
            FileType = 0;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFileNew));
            this.lblFileType = new beldaNor.ecLabel();
            this.cmbFileType = new beldaNor.ecComboBox();
            this.lblName = new beldaNor.ecLabel();
            this.txtFileName = new beldaNor.landaRen();
            this.btnOK = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.lblExistingFiles = new beldaNor.ecLabel();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.gboxFileNew = new beldaNor.ecGroupBox();
            this.gboxFileNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFileType
            // 
            this.lblFileType.AutoSize = true;
            this.lblFileType.CaptionID = 401;
            this.lblFileType.Location = new System.Drawing.Point(8, 60);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Size = new System.Drawing.Size(53, 13);
            this.lblFileType.TabIndex = 2;
            this.lblFileType.Text = "File Type:";
            // 
            // cmbFileType
            // 
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.IgnoreSelectionChange = false;
            this.cmbFileType.Location = new System.Drawing.Point(8, 76);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(164, 21);
            this.cmbFileType.TabIndex = 3;
            this.cmbFileType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.CaptionID = 400;
            this.lblName.Location = new System.Drawing.Point(8, 16);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(57, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "File Name:";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(8, 32);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(164, 20);
            this.txtFileName.TabIndex = 1;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            this.txtFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileName_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.CaptionID = 1;
            this.btnOK.Enabled = false;
            this.btnOK.Location = new System.Drawing.Point(196, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CaptionID = 2;
            this.btnCancel.Location = new System.Drawing.Point(196, 44);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblExistingFiles
            // 
            this.lblExistingFiles.AutoSize = true;
            this.lblExistingFiles.CaptionID = 402;
            this.lblExistingFiles.Location = new System.Drawing.Point(8, 108);
            this.lblExistingFiles.Name = "lblExistingFiles";
            this.lblExistingFiles.Size = new System.Drawing.Size(70, 13);
            this.lblExistingFiles.TabIndex = 4;
            this.lblExistingFiles.Text = "Existing Files:";
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(8, 124);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(164, 147);
            this.lstFiles.TabIndex = 5;
            this.lstFiles.Click += new System.EventHandler(this.lstFiles_Click);
            // 
            // gboxFileNew
            // 
            this.gboxFileNew.Controls.Add(this.lstFiles);
            this.gboxFileNew.Controls.Add(this.lblExistingFiles);
            this.gboxFileNew.Controls.Add(this.txtFileName);
            this.gboxFileNew.Controls.Add(this.lblName);
            this.gboxFileNew.Controls.Add(this.cmbFileType);
            this.gboxFileNew.Controls.Add(this.lblFileType);
            this.gboxFileNew.Location = new System.Drawing.Point(8, 4);
            this.gboxFileNew.Name = "gboxFileNew";
            this.gboxFileNew.Size = new System.Drawing.Size(180, 280);
            this.gboxFileNew.TabIndex = 0;
            this.gboxFileNew.TabStop = false;
            // 
            // frmFileNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 288);
            this.Controls.Add(this.gboxFileNew);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "New File";
            this.Load += new System.EventHandler(this.frmFileNew_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmFileNew_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmFileNew_HelpRequested);
            this.gboxFileNew.ResumeLayout(false);
            this.gboxFileNew.PerformLayout();
            this.ResumeLayout(false);

		}


		/// <summary>
		/// Checks run in order: allowed characters, extension, duplicate in the project list for
		/// the chosen type, then a file already on disk. Any failure shows a message, refocuses the
		/// name box and leaves the dialog open.
		/// </summary>
		private void  btnOK_Click(System.Object sender, System.EventArgs e)
		{
			string fName = null;
			string fExt = null;
			int pos = 0;
			string msg = null;
            beldaNor.SListItem cItem = null;
			bool bFound = false;
			Exception e_err = null;
            CProgramFile aProgramFile = null;
            CIncludeFile aIncFile = null;
            CPointFile aPointFile = null;

            aPointFile = null;
            aIncFile = null;
            bFound = false;
			msg = "";

            //Perform type-checking on file name (should only allow A-Z, a-z, 0-9, - and _).
            fName = txtFileName.Text;
			if (!AppMain.Project.CheckFileName(fName))
			{
				ecCore.MsgBox(beldaNor.CCaptions.GetCaption(1045));
				txtFileName.Focus();
				return;
			}

			//Check file name and remove extension, if any.
			pos = fName.IndexOf(".");
            // Splits at the first dot, e.g. "Main.PRG" gives fName "Main" and fExt ".PRG";
            // "a.b.prg" gives ".b.prg", which fails the extension check below.
            if (pos >= 0)
            {
                fExt = fName.Substring(pos);
                fName = fName.Substring(0, pos);
            }
            else
            {
                fExt = "";
            }

			//Validate file extension.
			if (fExt != "")
			{
				// Comparisons ignore case, so ".PRG" is accepted; msg is set here only for a
				// non-empty extension outside the three.
				if (string.Compare (fExt, ".prg", System.StringComparison.OrdinalIgnoreCase) == 0) {}
                else if (string.Compare(fExt, ".inc", System.StringComparison.OrdinalIgnoreCase) == 0) {}
                else if (string.Compare(fExt, ".pts", System.StringComparison.OrdinalIgnoreCase) == 0) {}
                else
                {
                    msg = beldaNor.CCaptions.GetCaption(1053);
                }
            }

			if (msg.Length == 0)
			{
				//Check file type.
				cItem = (beldaNor.SListItem)cmbFileType.SelectedItem;
                // Compares only the base name, ignoring case, against the list for the selected
                // type; the typed extension plays no part in the lookup.
                if (cItem.Value == 1)
				{
                    foreach (CProgramFile tempLoopVar_aProgramFile in AppMain.Project.ProgramFiles)
					{
                        aProgramFile = tempLoopVar_aProgramFile;
						if (string.Compare(aProgramFile.Name, fName, System.StringComparison.OrdinalIgnoreCase) == 0)
						{
							bFound = true;
							break;
						}
					}
				}
                else if (cItem.Value == 2)
				{
					foreach (CIncludeFile tempLoopVar_aIncFile in AppMain.Project.IncludeFiles)
					{
                        aIncFile = tempLoopVar_aIncFile;
						if (string.Compare(aIncFile.Name, fName, System.StringComparison.OrdinalIgnoreCase) == 0)
						{
							bFound = true;
							break;
						}
					}
				}
                else if (cItem.Value == 3)
				{
                    foreach (CPointFile tempLoopVar_aPointFile in AppMain.Project.PointFiles)
					{
                        aPointFile = tempLoopVar_aPointFile;
						if (string.Compare(aPointFile.Name, fName, System.StringComparison.OrdinalIgnoreCase) == 0)
						{
							bFound = true;
							break;
						}
					}
				}

				// The new file takes the extension of the selected type, whatever was typed.
				fExt = (cItem.Value == 1) ? ".prg" : (cItem.Value == 2) ? ".inc" : ".pts";

				if (bFound)
				{
					msg = string.Format(beldaNor.CCaptions.GetCaption(871), (fName + fExt));
                }
                else if ((File.Exists(AppMain.Project.ProjectDir + fName + fExt)))
                {
                    // The name is unknown to the project but a file with it exists in ProjectDir;
                    // the file is added only if the user answers Yes.
                    if (ecCore.AskYesNo(string.Format(beldaNor.CCaptions.GetCaption(667), fName + fExt)) == DialogResult.No)
                    {
                        txtFileName.Focus();
                        return;
                    }
                }
            }

			if (msg.Length > 0)
			{
				ecCore.MsgBox(msg);
				txtFileName.Focus();
				return;
			}

            // Wait cursor from here on; each exit path below resets it to Default.
            ecCore.SetCursor(Cursors.WaitCursor);
			FileType = cItem.Value;

            //Add file to project.
            try
            {
                // Derives the base name again from the text box; for any text that passed the
                // checks above this gives the same fName as before.
                fName = txtFileName.Text;
                pos = fName.IndexOf(".");
                if (pos >= 0)
                {
                    fName = fName.Substring(0, pos);
                }
            
                switch (FileType)
                {
                    case 1:
                        ProgramFile = AppMain.Project.AddProgramFile(fName, true);
                        break;
                    case 2:
                        IncludeFile = AppMain.Project.AddIncludeFile(fName, true);
                        break;
                    case 3:
                        // When CheckMaxPointFiles returns false nothing is added and the dialog
                        // stays open with DialogResult unchanged.
                        if (AppMain.Project.CheckMaxPointFiles() == false)
                        {
                            //Too many point files exist - exit now.
                            ecCore.SetCursor(Cursors.Default);
                            return;
                        }
                        PointFile = AppMain.Project.AddPointFile(fName, true);
                        break;
                }
            }
            catch (Exception ee)
            {
                // An exception from any Add call is shown as its message and the dialog stays
                // open.
                e_err = ee;
                ecCore.SetCursor(Cursors.Default);
                ecCore.MsgBox(e_err.Message);
                return;
            }
            // Setting DialogResult lets a modal caller see OK; Close then ends the dialog.
            DialogResult = DialogResult.OK;
            Close();
            ecCore.SetCursor(Cursors.Default);
            return;
        }

		private void  btnCancel_Click(System.Object sender, System.EventArgs e)
		{
			// Leaves FileType and the three file fields as they were.
			Close();
		}

		private void  frmFileNew_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			int i = 0;
			beldaNor.SListItem cItem = null;

			// Enter triggers OK and Esc triggers Cancel.
			AcceptButton = btnOK;
			CancelButton = btnCancel;

            // Order matters: txtFileName_TextChanged selects by index 0, 1 and 2, which match
            // Values 1, 2 and 3 only in this order.
            cmbFileType.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(407), 1));
            cmbFileType.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(408), 2));
            cmbFileType.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(409), 3));

			for (i = 0; i < cmbFileType.Items.Count; i++)
			{
                cItem = (beldaNor.SListItem)cmbFileType.Items[i];
				if (cItem.Value == FileType)
				{
					cmbFileType.SelectedIndex = i;
					break;
				}
			}
            // No match, e.g. FileType 0, leaves SelectedIndex at -1, so the first item is chosen;
            // either assignment raises SelectedIndexChanged, which fills the file list.
            if (cmbFileType.SelectedIndex == -1)
			{
				cmbFileType.SelectedIndex = 0;
			}

			txtFileName.ImeMode = ImeMode.Disable;
			// Caps typed input at 24 characters, extension included.
			txtFileName.MaxLength = 24;

            beldaNor.CCaptions.LoadCaptions(this.Controls);
			Text = beldaNor.CCaptions.GetCaption(7);
            beldaNor.Utils.MyPerformScaling(this);

            AppMain.CenterOnMainForm(this);
        }

		private void  cmbFileType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{

			string fExt = null;
			int type = 0;
            beldaNor.SListItem cItem = null;

			//Load existing files based on type.
			fExt = null;

            // Assumes an item is selected; the items added in Load all have Value 1 to 3, so fExt
            // gets set and the pattern becomes e.g. "*.pts".
            cItem = (beldaNor.SListItem)cmbFileType.SelectedItem;
            type = cItem.Value;
            switch (type)
			{
				case 1: 
					fExt = ".prg"; 
					break;
                case 2:
                    fExt = ".inc";
                    break;
                case 3:
                    fExt = ".pts";
                    break;
            }

            // Fills lstFiles with the project-directory files matching the type's pattern, then
            // returns focus to the name box.
            ecCore.FillFileList(AppMain.Project.ProjectDir, "*" + fExt, lstFiles);
            txtFileName.Focus();
		}

		private void  txtFileName_TextChanged(System.Object sender, System.EventArgs e)
		{
			string fExt = null;
			string fileName = null;

			//See if an extension was added.
			fExt = null;
			fileName = txtFileName.Text;
			int pos = fileName.IndexOf(".");
            // pos > 0 ignores a leading dot, so ".prg" alone does not switch type; the extension
            // is lowercased, so "Main.INC" selects index 1.
            if (pos > 0)
            {
                fExt = fileName.Substring(pos + 1);
                fExt = fExt.ToLower();
                if (fExt == "prg") {
                    cmbFileType.SelectedIndex = 0;
                }
                else if (fExt == "inc") {
                    cmbFileType.SelectedIndex = 1;
                }
                else if (fExt == "pts") {
                    cmbFileType.SelectedIndex = 2;
                }
            }
			// Any non-empty text enables OK; the real checks happen in btnOK_Click.
			btnOK.Enabled = (txtFileName.Text.Length > 0);

		}

        private void frmFileNew_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            AppMain.ShowHelp(EHelpID.FileNew);
        }

        private void frmFileNew_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the form entering its help-cursor mode and shows the topic
            // directly, as F1 does.
            e.Cancel = true;
            AppMain.ShowHelp(EHelpID.FileNew);
        }

        private void txtFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            string szTemp = null;

            // Key code 8 is backspace and always passes; any other character that is not a letter,
            // digit, underscore or dot becomes '\0', which drops it.
            if (e.KeyChar != 8)
            {
                szTemp = e.KeyChar.ToString();
                if (!(char.IsLetterOrDigit(e.KeyChar)) && !(szTemp == "_") && !(szTemp == "."))
                {
                    e.KeyChar = '\0';
                }
            }     
        }

        private void lstFiles_Click(object sender, System.EventArgs e)
        {
            if (lstFiles.SelectedIndex >= 0)
            {
                // Copies the clicked file name, extension included, into the name box; its
                // TextChanged then matches the type from the extension and enables OK.
                txtFileName.Text = (string)lstFiles.SelectedItem;
            }
        }
    }
}
