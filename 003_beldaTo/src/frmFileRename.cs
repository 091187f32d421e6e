/*
 * A modal dialog that asks for a new program file name. Callers must set AppMain, FileExt and
 * HelpID before showing it, because Load, OK and Help all read them. Typed characters are
 * filtered, and picking a list entry copies it into the text box. OK stays disabled while the box
 * is empty. On OK, the name is validated through the project, its extension is stripped and
 * FileExt is appended, and the dialog closes with OK only if no such file exists in the project
 * directory.
 */
using System;
using System.Windows.Forms;
using beldaNor;
using System.IO;

namespace beldaTo
{
    /// <summary>
    /// Summary description for frmFileRename.
    /// </summary>
    class frmFileRename : System.Windows.Forms.Form
    {
        private ecGroupBox gboxFileRename;
        public ecLabel lblNewName;
        public landaRen txtNewName;
        private ecButton btnOK;
        private ecButton btnCancel;
        public ecLabel lblCurrNameLabel;
        public ecLabel lblCurrName;
        public ecLabel lblExistingFiles;
        public System.Windows.Forms.ListBox lstFiles;
        private System.ComponentModel.Container components;
        
        public ecCore AppMain;
        public String FileExt;
        public EHelpID HelpID;

        public frmFileRename()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNewName = new beldaNor.ecLabel();
            this.txtNewName = new beldaNor.landaRen();
            this.btnOK = new beldaNor.ecButton();
            this.btnCancel = new beldaNor.ecButton();
            this.lblCurrNameLabel = new beldaNor.ecLabel();
            this.lblCurrName = new beldaNor.ecLabel();
            this.lstFiles = new System.Windows.Forms.ListBox();
            this.lblExistingFiles = new beldaNor.ecLabel();
            this.gboxFileRename = new beldaNor.ecGroupBox();
            this.gboxFileRename.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNewName
            // 
            this.lblNewName.AutoSize = true;
            this.lblNewName.Location = new System.Drawing.Point(8, 60);
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.Size = new System.Drawing.Size(105, 13);
            this.lblNewName.TabIndex = 2;
            this.lblNewName.Text = "New Program Name:";
            // 
            // txtNewName
            // 
            this.txtNewName.Location = new System.Drawing.Point(8, 76);
            this.txtNewName.Name = "txtNewName";
            this.txtNewName.Size = new System.Drawing.Size(164, 20);
            this.txtNewName.TabIndex = 3;
            this.txtNewName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewName_KeyPress);
            this.txtNewName.TextChanged += new System.EventHandler(this.txtNewName_TextChanged);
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
            // 
            // lblCurrNameLabel
            // 
            this.lblCurrNameLabel.AutoSize = true;
            this.lblCurrNameLabel.Location = new System.Drawing.Point(8, 16);
            this.lblCurrNameLabel.Name = "lblCurrNameLabel";
            this.lblCurrNameLabel.Size = new System.Drawing.Size(136, 13);
            this.lblCurrNameLabel.TabIndex = 0;
            this.lblCurrNameLabel.Text = "Current Program File Name:";
            // 
            // lblCurrName
            // 
            this.lblCurrName.AutoSize = true;
            this.lblCurrName.Location = new System.Drawing.Point(8, 36);
            this.lblCurrName.Name = "lblCurrName";
            this.lblCurrName.Size = new System.Drawing.Size(29, 13);
            this.lblCurrName.TabIndex = 1;
            this.lblCurrName.Text = "main";
            // 
            // lstFiles
            // 
            this.lstFiles.FormattingEnabled = true;
            this.lstFiles.Location = new System.Drawing.Point(8, 120);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new System.Drawing.Size(164, 147);
            this.lstFiles.TabIndex = 5;
            this.lstFiles.SelectedIndexChanged += new System.EventHandler(this.lstFiles_SelectedIndexChanged);
            // 
            // lblExistingFiles
            // 
            this.lblExistingFiles.AutoSize = true;
            this.lblExistingFiles.Location = new System.Drawing.Point(8, 104);
            this.lblExistingFiles.Name = "lblExistingFiles";
            this.lblExistingFiles.Size = new System.Drawing.Size(112, 13);
            this.lblExistingFiles.TabIndex = 4;
            this.lblExistingFiles.Text = "Existing Program Files:";
            // 
            // gboxFileRename
            // 
            this.gboxFileRename.Controls.Add(this.lblExistingFiles);
            this.gboxFileRename.Controls.Add(this.lstFiles);
            this.gboxFileRename.Controls.Add(this.lblCurrName);
            this.gboxFileRename.Controls.Add(this.lblCurrNameLabel);
            this.gboxFileRename.Controls.Add(this.txtNewName);
            this.gboxFileRename.Controls.Add(this.lblNewName);
            this.gboxFileRename.Location = new System.Drawing.Point(8, 4);
            this.gboxFileRename.Name = "gboxFileRename";
            this.gboxFileRename.Size = new System.Drawing.Size(180, 276);
            this.gboxFileRename.TabIndex = 0;
            this.gboxFileRename.TabStop = false;
            // 
            // frmFileRename
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 288);
            this.Controls.Add(this.gboxFileRename);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFileRename";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Rename";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmFileRename_HelpButtonClicked);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmFileRename_HelpRequested);
            this.Load += new System.EventHandler(this.frmFileRename_Load);
            this.gboxFileRename.ResumeLayout(false);
            this.gboxFileRename.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private void frmFileRename_Load(object sender, System.EventArgs e)
        {
            // Enter runs btnOK_Click, so the same validation applies as when the button is
            // clicked.
            this.AcceptButton = (IButtonControl)btnOK;  
            this.CancelButton = (IButtonControl)btnCancel;  
            // KeyPress only filters direct keystrokes, so the length cap and disabled IME keep
            // other input paths limited.
            this.txtNewName.MaxLength = 24;
            this.txtNewName.ImeMode = ImeMode.Disable;

            // Captions and scaling come before centering so the centered size is final.
            beldaNor.CCaptions.LoadCaptions(this.Controls);  
            beldaNor.Utils.MyPerformScaling(this);  

            this.AppMain.CenterOnMainForm(this);  
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            String NewName = null, Msg = null;
            String TargetFileName = null;
            System.IO.FileInfo FInfo = null;


            Msg = "";
            NewName = this.txtNewName.Text;
            if (this.AppMain.Project.CheckFileName(NewName) == false)
            {
                Msg = beldaNor.CCaptions.GetCaption(1045);  //"File name is not valid."
                ecCore.MsgBox(Msg);
                this.txtNewName.Focus();
            }
            else
            {
                // ProjectDir is concatenated directly, so it must already end with a path
                // separator.
                NewName = ecCore.StripFileExtension(NewName);
                TargetFileName = this.AppMain.Project.ProjectDir + NewName + this.FileExt;
                FInfo = new System.IO.FileInfo(TargetFileName);
                if (FInfo.Exists)
                {
                    Msg = (String)string.Format(beldaNor.CCaptions.GetCaption(448), NewName + this.FileExt);  //"File %s already exist."
                    ecCore.MsgBox(Msg);
                    this.txtNewName.Focus();
                }
                else
                {
                    // This is the only path that returns OK. The stripped name is local, so
                    // txtNewName.Text still holds what was typed.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
            }
        }

        private void frmFileRename_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling stops the default question-mark cursor mode and opens help at once.
            e.Cancel = true;
            this.AppMain.ShowHelp(this.HelpID);
        }

        private void frmFileRename_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            this.AppMain.ShowHelp(this.HelpID);
        }

        private void txtNewName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            String KeyChar = null;


            // Backspace always passes. Other keys survive only as a letter, digit, underscore or
            // dot, so "my-prog" can't be typed because '-' becomes '\0' and is discarded.
            if (e.KeyChar != (char)System.Windows.Forms.Keys.Back)
            {
                KeyChar = e.KeyChar.ToString();
                if (!Char.IsLetterOrDigit(e.KeyChar) && (KeyChar != "_") && (KeyChar != "."))
                    e.KeyChar = '\0';
            }
        }

        private void lstFiles_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared. The guard keeps the typed text
            // instead of a null item.
            if (this.lstFiles.SelectedIndex >= 0)
                this.txtNewName.Text = (String)this.lstFiles.SelectedItem;
        }

        private void txtNewName_TextChanged(object sender, System.EventArgs e)
        {
            // Selecting a list entry sets Text, so it also enables OK.
            this.btnOK.Enabled = ((this.txtNewName.Text.Length > 0) ? true : false);
        }
    }
}
