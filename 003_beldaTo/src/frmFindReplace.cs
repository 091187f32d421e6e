/*
 * Implements a find-and-replace dialog that searches the open project's documents, either only the
 * current one or all of them in turn with wraparound. The button handlers first copy the combo
 * texts and option states into private fields through InitTextToFind and InitTextToReplace.
 * FindText then calls SearchText, which resumes from the last match position and, on a hit,
 * activates that match's document. The first match of a run is kept as an anchor, and when a later
 * search lands on it again the run ends, a message is shown and the position resets. Replace and
 * Replace All replace the current selection only when it equals the search text, then move on to
 * the next match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ecCtrls = beldaNor;

namespace beldaTo
{
    /// <summary>
    /// Search state lives in two sets of fields: the last match (doc index, line, column) is where
    /// the next search resumes, and the first match is the anchor that detects a full cycle. Both
    /// doc indices use -1 for none.
    /// </summary>
    class frmFindReplace : System.Windows.Forms.Form
    {
        // Public Constants
        public static int SEARCH_MODE_FIND = 1;
        public static int SEARCH_MODE_REPLACE = 2;
        /// <summary>
        /// Stored in m_findMode. This-file mode wraps to the top of the same document, while
        /// all-files mode goes on into the other project documents.
        /// </summary>
        public static int FIND_MODE_THISFILE = 1;
        public static int FIND_MODE_ALLFILES = 2;
        public enum EFindModes { CurrentFile = 1 }

        // Public Attributes
        public ecCore AppMain = null;
        /// <summary>
        /// Owner object that is told through SetClosed when the form is really closed, not just
        /// hidden.
        /// </summary>
        public CFindReplace FindReplace = null;
        public ecCtrls.ecRadioButton optCurrFile;
        public ecCtrls.ecRadioButton optAllFiles;
        public ecCtrls.ecComboBox cmbFindWhat;
        public ecCtrls.ecComboBox cmbReplaceWith;
        public Infragistics.Win.UltraWinTabControl.UltraTabControl tabFindReplace;
        /// <summary>
        /// Set from the option buttons by InitTextToFind and InitTextToReplace before each
        /// button-driven search.
        /// </summary>
        public int m_findMode;

        // Controls
        private ecCtrls.ecCheckBox chkMatchCase;
        private ecCtrls.ecCheckBox chkWholeWord;
        private ecCtrls.ecButton btnFind;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private ecCtrls.ecGroupBox gboxFindOptions;
        private ecCtrls.ecLabel lblFindWhat;
        private ecCtrls.ecButton btnReplace;
        private ecCtrls.ecLabel lblReplaceWith;
        private ecCtrls.ecButton btnClose;
        private ecCtrls.ecButton btnReplaceAll;

        // Private Attributes
        private EHelpID m_helpID;
        private bool m_findWholeWord;
        /// <summary>
        /// True only after the search that set the anchor. ReplaceText uses it to know whether the
        /// text it is replacing is the anchor match.
        /// </summary>
        private bool m_firstFind;
        /// <summary>
        /// Anchor line and column. They only mean something while m_firstFindDocIndex is not -1.
        /// </summary>
        private int m_firstFindLine;
        private int m_firstFindCol;
        private int m_firstFindDocIndex;
        /// <summary>
        /// Resume point. A line or column of -1 tells SearchText to read the caret position from
        /// the document instead.
        /// </summary>
        private int m_lastFindLine;
        private int m_lastFindCol;
        private int m_lastFindDocIndex;
        private bool m_matchCase;
        /// <summary>
        /// Set to true when SearchText returns to the anchor within the current document, and
        /// cleared again after FindText reports a failed search.
        /// </summary>
        private bool m_searchDone;
        /// <summary>
        /// Compared with the combo text on each button click, and a change resets the search
        /// position so an old anchor is not reused for new text.
        /// </summary>
        private string m_textToFind;
        private string m_textToReplace;
		private System.ComponentModel.Container components = null;


        // Constructors
        public frmFindReplace()
        {
            InitializeComponent();
            // With both doc indices at -1 there is no anchor and no resume document. m_findMode
            // holds 1 until the first Init call, the same value as FIND_MODE_THISFILE.
            m_firstFindDocIndex = -1;
            m_lastFindDocIndex = -1;
            m_findMode = SEARCH_MODE_FIND;
        }

        // Private Functions
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
                    components.Dispose();
			}
            base.Dispose(disposing);
		}

        // Public Functions
        public void ResetFindPosition()
        {
            // Last line and column go to -1 so the next search starts from the caret. The anchor
            // doc index goes to -1, meaning the next hit becomes the new anchor.
            m_lastFindDocIndex = -1;
            m_lastFindLine = -1;
            m_lastFindCol = -1;
            m_firstFindCol = 0;
            m_firstFindDocIndex = -1;
            m_firstFindLine = 0;
        }

		// Private Functions
        private bool FindText(int mode)
        {
            // Runs one search step and returns whether a match was found. On failure it shows a
            // message and resets the search state, so the following search starts a new run.
            string message = null;
            bool result;
            IProjectDoc oProjDoc = null;
            CMyMdiChild oChild = null;

            oChild = AppMain.CurrentChild;
            // The active child decides the starting document. If there is no child or it cannot
            // take find/replace, index -1 makes SearchText skip the in-document pass, so a match
            // can only come from the all-files loops.
            if (oChild != null && oChild.CanFindReplace)
            {
                oProjDoc = AppMain.Project.ProjectDocs[oChild.DocIndex];
                m_lastFindDocIndex = oChild.DocIndex;
                oProjDoc.Unselect();
            }
            else
            { 
                m_lastFindDocIndex = -1;
                oProjDoc = null;
            }

            // userSearch is true here, so a hit activates its document and enables the
            // EditFindNext command.
            result = SearchText(mode, true);
            if (result)
                optCurrFile.Enabled = true;
            else
            {
                if (oProjDoc != null)
                    oProjDoc.Unselect();
                // An anchor index of -1 means this run never matched at all, so caption 456 is
                // shown and EditFindNext is disabled. Otherwise the run had matched before and has
                // now come round or run out, and caption 2227 is shown instead.
                if (m_firstFindDocIndex == -1)
                {
                    message = String.Format(beldaNor.CCaptions.GetCaption(456), m_textToFind);
                    AppMain.EnableGUICommand("EditFindNext", false);
                }
                else
                    message = String.Format(beldaNor.CCaptions.GetCaption(2227), m_textToFind);
                // With Whole Word on, caption 940 is added below the main text after a blank line.
                if (m_findWholeWord)
                {
                    // Append line for whole word
                    string moreMsg = beldaNor.CCaptions.GetCaption(940);
                    message += "\r\n\r\n" + moreMsg;
                }
                ecCore.MsgBox(message);
                ResetFindPosition();
                m_searchDone = false;
            }
            return result;
        }

        /// <summary>
        /// Copies the Find What text and the option states into fields. Text not already in the
        /// combo list is inserted at the top, and the duplicate check is an exact, case-sensitive
        /// string match.
        /// </summary>
        private void InitTextToFind()
        {
            System.Collections.IEnumerator cmbItorator = null;
            string findText = null;
            bool exist;
            try
            {
                // A different search text drops the old anchor and resume point, so the new text
                // is searched from the caret.
                if (cmbFindWhat.Text != m_textToFind)
                    ResetFindPosition();
                m_textToFind = cmbFindWhat.Text;
                m_findWholeWord = chkWholeWord.Checked;
                m_matchCase = chkMatchCase.Checked;
                if (optCurrFile.Checked)
                    m_findMode = FIND_MODE_THISFILE;
                else
                    m_findMode = FIND_MODE_ALLFILES;
                exist = false;
                cmbItorator = cmbFindWhat.Items.GetEnumerator();
                while (cmbItorator.MoveNext())
                {
                    findText = (string)cmbItorator.Current;
                    if (m_textToFind == findText)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                    cmbFindWhat.Items.Insert(0, m_textToFind);
            }
            finally
            {
                // The list enumerator may or may not implement IDisposable, and it is disposed
                // here only if it does.
                IDisposable disposable = cmbItorator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }

        }

        /// <summary>
        /// Does the same for the Replace With combo. A changed replacement text also resets the
        /// find position, and the option fields are read again.
        /// </summary>
        private void InitTextToReplace()
        {
            System.Collections.IEnumerator cmbItorator = null;
            string replText = null;
            bool exist;
            try
            {
                if (cmbReplaceWith.Text != m_textToReplace)
                    ResetFindPosition();
                m_textToReplace = cmbReplaceWith.Text;
                m_findWholeWord = chkWholeWord.Checked;
                m_matchCase = chkMatchCase.Checked;
                if (optCurrFile.Checked)
                    m_findMode = FIND_MODE_THISFILE;
                else
                    m_findMode = FIND_MODE_ALLFILES;
                exist = false;
                cmbItorator = cmbReplaceWith.Items.GetEnumerator();
                while (cmbItorator.MoveNext())
                {
                    replText = (string)cmbItorator.Current;
                    if (m_textToReplace == replText)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                    cmbReplaceWith.Items.Insert(0, m_textToReplace);
            }
            finally
            {
                IDisposable disposable = cmbItorator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
        private void InitializeComponent()
        {
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFindReplace));
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnReplaceAll = new beldaNor.ecButton();
			this.btnReplace = new beldaNor.ecButton();
			this.cmbReplaceWith = new beldaNor.ecComboBox();
			this.lblReplaceWith = new beldaNor.ecLabel();
			this.btnFind = new beldaNor.ecButton();
			this.btnClose = new beldaNor.ecButton();
			this.gboxFindOptions = new beldaNor.ecGroupBox();
			this.chkMatchCase = new beldaNor.ecCheckBox();
			this.chkWholeWord = new beldaNor.ecCheckBox();
			this.optCurrFile = new beldaNor.ecRadioButton();
			this.optAllFiles = new beldaNor.ecRadioButton();
			this.cmbFindWhat = new beldaNor.ecComboBox();
			this.lblFindWhat = new beldaNor.ecLabel();
			this.tabFindReplace = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.gboxFindOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabFindReplace)).BeginInit();
			this.tabFindReplace.SuspendLayout();
			this.ultraTabSharedControlsPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.btnFind);
			this.ultraTabPageControl1.Controls.Add(this.btnClose);
			this.ultraTabPageControl1.Controls.Add(this.gboxFindOptions);
			this.ultraTabPageControl1.Controls.Add(this.cmbFindWhat);
			this.ultraTabPageControl1.Controls.Add(this.lblFindWhat);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(384, 166);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.btnReplaceAll);
			this.ultraTabPageControl2.Controls.Add(this.btnReplace);
			this.ultraTabPageControl2.Controls.Add(this.cmbReplaceWith);
			this.ultraTabPageControl2.Controls.Add(this.lblReplaceWith);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(384, 166);
			// 
			// btnReplaceAll
			// 
			this.btnReplaceAll.CaptionID = 37;
			this.btnReplaceAll.Enabled = false;
			this.btnReplaceAll.Location = new System.Drawing.Point(292, 72);
			this.btnReplaceAll.Name = "btnReplaceAll";
			this.btnReplaceAll.Size = new System.Drawing.Size(80, 24);
			this.btnReplaceAll.TabIndex = 7;
			this.btnReplaceAll.Text = "Rep&lace All";
			this.btnReplaceAll.UseVisualStyleBackColor = true;
			this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
			// 
			// btnReplace
			// 
			this.btnReplace.CaptionID = 36;
			this.btnReplace.Enabled = false;
			this.btnReplace.Location = new System.Drawing.Point(292, 40);
			this.btnReplace.Name = "btnReplace";
			this.btnReplace.Size = new System.Drawing.Size(80, 24);
			this.btnReplace.TabIndex = 6;
			this.btnReplace.Text = "&Replace";
			this.btnReplace.UseVisualStyleBackColor = true;
			this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
			// 
			// cmbReplaceWith
			// 
			this.cmbReplaceWith.FormattingEnabled = true;
			this.cmbReplaceWith.IgnoreSelectionChange = false;
			this.cmbReplaceWith.Location = new System.Drawing.Point(84, 36);
			this.cmbReplaceWith.Name = "cmbReplaceWith";
			this.cmbReplaceWith.Size = new System.Drawing.Size(192, 21);
			this.cmbReplaceWith.TabIndex = 3;
			// 
			// lblReplaceWith
			// 
			this.lblReplaceWith.AutoSize = true;
			this.lblReplaceWith.BackColor = System.Drawing.Color.Transparent;
			this.lblReplaceWith.CaptionID = 255;
			this.lblReplaceWith.Location = new System.Drawing.Point(8, 40);
			this.lblReplaceWith.Name = "lblReplaceWith";
			this.lblReplaceWith.Size = new System.Drawing.Size(75, 13);
			this.lblReplaceWith.TabIndex = 2;
			this.lblReplaceWith.Text = "R&eplace With:";
			// 
			// btnFind
			// 
			this.btnFind.CaptionID = 18;
			this.btnFind.Enabled = false;
			this.btnFind.Location = new System.Drawing.Point(292, 8);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(80, 24);
			this.btnFind.TabIndex = 5;
			this.btnFind.Text = "&Find";
			this.btnFind.UseVisualStyleBackColor = true;
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(292, 132);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// gboxFindOptions
			// 
			this.gboxFindOptions.BackColor = System.Drawing.Color.Transparent;
			this.gboxFindOptions.CaptionID = 185;
			this.gboxFindOptions.Controls.Add(this.chkMatchCase);
			this.gboxFindOptions.Controls.Add(this.chkWholeWord);
			this.gboxFindOptions.Controls.Add(this.optCurrFile);
			this.gboxFindOptions.Controls.Add(this.optAllFiles);
			this.gboxFindOptions.Location = new System.Drawing.Point(12, 68);
			this.gboxFindOptions.Name = "gboxFindOptions";
			this.gboxFindOptions.Size = new System.Drawing.Size(268, 88);
			this.gboxFindOptions.TabIndex = 4;
			this.gboxFindOptions.TabStop = false;
			this.gboxFindOptions.Text = "Options";
			// 
			// chkMatchCase
			// 
			this.chkMatchCase.AutoSize = true;
			this.chkMatchCase.CaptionID = 189;
			this.chkMatchCase.Location = new System.Drawing.Point(140, 56);
			this.chkMatchCase.Name = "chkMatchCase";
			this.chkMatchCase.Size = new System.Drawing.Size(83, 17);
			this.chkMatchCase.TabIndex = 3;
			this.chkMatchCase.Text = "&Match Case";
			this.chkMatchCase.UseVisualStyleBackColor = true;
			// 
			// chkWholeWord
			// 
			this.chkWholeWord.AutoSize = true;
			this.chkWholeWord.CaptionID = 190;
			this.chkWholeWord.Location = new System.Drawing.Point(140, 28);
			this.chkWholeWord.Name = "chkWholeWord";
			this.chkWholeWord.Size = new System.Drawing.Size(86, 17);
			this.chkWholeWord.TabIndex = 2;
			this.chkWholeWord.Text = "&Whole Word";
			this.chkWholeWord.UseVisualStyleBackColor = true;
			// 
			// optCurrFile
			// 
			this.optCurrFile.AutoSize = true;
			this.optCurrFile.CaptionID = 187;
			this.optCurrFile.Location = new System.Drawing.Point(24, 28);
			this.optCurrFile.Name = "optCurrFile";
			this.optCurrFile.Size = new System.Drawing.Size(78, 17);
			this.optCurrFile.TabIndex = 0;
			this.optCurrFile.TabStop = true;
			this.optCurrFile.Text = "&Current File";
			this.optCurrFile.UseVisualStyleBackColor = true;
			// 
			// optAllFiles
			// 
			this.optAllFiles.AutoSize = true;
			this.optAllFiles.CaptionID = 188;
			this.optAllFiles.Location = new System.Drawing.Point(24, 56);
			this.optAllFiles.Name = "optAllFiles";
			this.optAllFiles.Size = new System.Drawing.Size(60, 17);
			this.optAllFiles.TabIndex = 1;
			this.optAllFiles.TabStop = true;
			this.optAllFiles.Text = "&All Files";
			this.optAllFiles.UseVisualStyleBackColor = true;
			// 
			// cmbFindWhat
			// 
			this.cmbFindWhat.FormattingEnabled = true;
			this.cmbFindWhat.IgnoreSelectionChange = false;
			this.cmbFindWhat.Location = new System.Drawing.Point(84, 8);
			this.cmbFindWhat.Name = "cmbFindWhat";
			this.cmbFindWhat.Size = new System.Drawing.Size(192, 21);
			this.cmbFindWhat.TabIndex = 1;
			this.cmbFindWhat.TextChanged += new System.EventHandler(this.cmbFindWhat_TextChanged);
			// 
			// lblFindWhat
			// 
			this.lblFindWhat.AutoSize = true;
			this.lblFindWhat.BackColor = System.Drawing.Color.Transparent;
			this.lblFindWhat.CaptionID = 186;
			this.lblFindWhat.Location = new System.Drawing.Point(8, 12);
			this.lblFindWhat.Name = "lblFindWhat";
			this.lblFindWhat.Size = new System.Drawing.Size(59, 13);
			this.lblFindWhat.TabIndex = 0;
			this.lblFindWhat.Text = "Fi&nd What:";
			// 
			// tabFindReplace
			// 
			this.tabFindReplace.Controls.Add(this.ultraTabSharedControlsPage1);
			this.tabFindReplace.Controls.Add(this.ultraTabPageControl1);
			this.tabFindReplace.Controls.Add(this.ultraTabPageControl2);
			this.tabFindReplace.Location = new System.Drawing.Point(4, 4);
			this.tabFindReplace.Name = "tabFindReplace";
			this.tabFindReplace.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.btnFind,
            this.btnClose,
            this.gboxFindOptions,
            this.cmbFindWhat,
            this.lblFindWhat});
			this.tabFindReplace.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.tabFindReplace.Size = new System.Drawing.Size(388, 192);
			this.tabFindReplace.TabIndex = 0;
			ultraTab1.Key = "Find";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Find";
			ultraTab2.Key = "Replace";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Replace";
			this.tabFindReplace.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
			this.tabFindReplace.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tabFindReplace_ActiveTabChanged);
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Controls.Add(this.btnFind);
			this.ultraTabSharedControlsPage1.Controls.Add(this.btnClose);
			this.ultraTabSharedControlsPage1.Controls.Add(this.gboxFindOptions);
			this.ultraTabSharedControlsPage1.Controls.Add(this.cmbFindWhat);
			this.ultraTabSharedControlsPage1.Controls.Add(this.lblFindWhat);
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(384, 166);
			// 
			// frmFindReplace
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(395, 198);
			this.Controls.Add(this.tabFindReplace);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFindReplace";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Find & Replace";
			this.Deactivate += new System.EventHandler(this.frmFindReplace_Deactivate);
			this.Load += new System.EventHandler(this.frmFindReplace_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmFindReplace_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.frmFindReplace_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFindReplace_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFindReplace_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmFindReplace_HelpRequested);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			this.gboxFindOptions.ResumeLayout(false);
			this.gboxFindOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabFindReplace)).EndInit();
			this.tabFindReplace.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.ResumeLayout(false);
			this.ultraTabSharedControlsPage1.PerformLayout();
			this.ResumeLayout(false);

		}

        /// <summary>
        /// Searches again using the fields set by the last Init call, so unsaved edits in the
        /// dialog are ignored.
        /// </summary>
        public void FindNext()
        {
            FindText(SEARCH_MODE_FIND);
        }

        private void frmFindReplace_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When the user closes the form, the close is cancelled and the form is hidden. This
            // keeps the combo history and search position for the next time it is shown, and
            // FormClosed only runs for other close reasons.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                AppMain.MainForm.Focus();
            }
        }

        private void frmFindReplace_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs only when the close was not cancelled, which means it was not a user close.
            FindReplace.SetClosed();
        }

        private void frmFindReplace_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Cancelling stops the default help-cursor mode and opens the help topic chosen by the
            // active tab instead.
            e.Cancel = true;
            AppMain.ShowHelp(m_helpID);
        }

        private void tabFindReplace_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
            // Tab 0 selects the find help topic and tab 1 the replace topic. Any other index
            // leaves m_helpID unchanged.
            int index = e.Tab.Index;
            switch (index)
            { 
                case 0:
                    m_helpID = EHelpID.EditFind;
                    break;
                case 1:
                    m_helpID = EHelpID.EditReplace;
                    break;
            }            
        }

        private void frmFindReplace_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            AppMain.ShowHelp(m_helpID);
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing with CloseReason.UserClosing, so this hides the dialog
            // rather than closing it.
            Close();
            AppMain.MainForm.Focus();
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            // Reads the controls first, so a changed search text restarts the run before
            // searching.
            InitTextToFind();
            FindText(SEARCH_MODE_FIND);
        }

        private void btnReplace_Click(object sender, EventArgs e)
        {
            CMyMdiChild oChild = null;
            IProjectDoc oProjDoc = null;

            oChild = AppMain.CurrentChild;
            // Each guard shows its own caption and returns before any field or document is
            // touched: monitor mode, running tasks, and an open read-only project.
            if (AppMain.Controller.MonitorMode == true)
            {
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(3105));
                return;
            }
            if (AppMain.Controller.TasksRunning == true)
            {
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(1830));
                return;
            }
            if (AppMain.Project.IsOpen == true)
            {
                if (AppMain.Project.ReadOnly == true)
                {
                    ecCore.MsgBox(beldaNor.CCaptions.GetCaption(1952));
                    return;
                }
            }
            // Either a changed search text or a changed replacement text resets the position here.
            InitTextToFind();
            InitTextToReplace();
            if (oChild != null && oChild.CanFindReplace)
            {
                oProjDoc = AppMain.Project.ProjectDocs[oChild.DocIndex];
                // Replaces only when the current selection equals the search text, ignoring case
                // unless Match Case is set. So the first click with nothing selected just finds a
                // match, and the next click replaces it and moves on.
                if (m_matchCase ? String.Compare(oProjDoc.SelectedText, m_textToFind) == 0 : String.Compare(oProjDoc.SelectedText, m_textToFind, true) == 0)
                { 
                    ReplaceText(oChild.DocIndex);
                }
            }
            // Replace mode makes SearchText resume after the replacement text instead of one
            // column after the match.
            FindText(SEARCH_MODE_REPLACE);
        }

        private void ReplaceText(int docIndex)
        {
            IProjectDoc oProjDoc = null;
            string repStr = null;
            int findStrPosInReplStr;

            oProjDoc = AppMain.Project.ProjectDocs[docIndex];
            // A literal backslash-t typed in the combo becomes a tab character, matching how
            // SearchText treats the search text.
            repStr = m_textToReplace.Replace("\\t", "\t");
            oProjDoc.Replace(repStr);
            // When the replaced match is the anchor and the replacement contains the search text
            // after its start, the anchor column moves to that inner copy. For example, finding
            // "a" and replacing with "ba" at column 5 gives an offset of 1 and an anchor of 6. An
            // offset of 0 leaves the anchor where it was.
            if (m_firstFind == true)
            {
                StringComparison scType = m_matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
                findStrPosInReplStr = m_textToReplace.IndexOf(m_textToFind,scType);
                if (findStrPosInReplStr > 0)
                    m_firstFindCol = m_firstFindCol + findStrPosInReplStr;
            }
        }

        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            bool isMore;
	        CMyMdiChild oChild = null;
            IProjectDoc oProjDoc = null;

            oChild = AppMain.CurrentChild;
            // These are the same three guards as in btnReplace_Click, with the same captions.
            if (AppMain.Controller.MonitorMode == true)
            {
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(3105));
                return;
            }
            if (AppMain.Controller.TasksRunning == true)
            {
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(1830));
                return;
            }
            if (AppMain.Project.IsOpen == true)
            {
                if (AppMain.Project.ReadOnly == true)
                {
                    ecCore.MsgBox(beldaNor.CCaptions.GetCaption(1952));
                    return;
                }
            }
            InitTextToFind();
            InitTextToReplace();
            if (oChild != null && oChild.CanFindReplace)
            {
                oProjDoc = AppMain.Project.ProjectDocs[oChild.DocIndex];
                if (m_matchCase ? String.Compare(oProjDoc.SelectedText, m_textToFind) == 0 : String.Compare(oProjDoc.SelectedText, m_textToFind, true) == 0)
                {
                    ReplaceText(oChild.DocIndex);
                }
            }
            // Each pass finds the next match and replaces it. The loop ends when FindText returns
            // false, either because no match remains or because SearchText came back to the
            // anchor. That anchor check stops replacements that contain the search text from
            // matching forever, and leaving the loop always shows FindText's message.
            do
            {
                isMore = FindText(SEARCH_MODE_REPLACE);
                if (isMore == true)
                {
                    // The child is read again because a match in another document makes that
                    // document the active child.
                    oChild = AppMain.CurrentChild;
                    // Pauses through Utils.Delay(10) both before and after each replacement.
                    beldaNor.Utils.Delay(10);
                    ReplaceText(oChild.DocIndex);
                    beldaNor.Utils.Delay(10);
                }
            } while (isMore);
        }

        private void frmFindReplace_Load(object sender, EventArgs e)
        {
            // Make sure the default button is functioning. Otherwise default would be Close button.
            this.AcceptButton = this.btnFind;
            this.CancelButton = this.btnClose;
            // Captions are loaded into all controls first, then the title and both tab texts are
            // set from their own caption IDs.
            beldaNor.CCaptions.LoadCaptions(this.Controls);
            this.Text = beldaNor.CCaptions.GetCaption(127);  //"Find & Replace";
            m_textToFind = "";
            m_textToReplace = "";
            cmbFindWhat.DropDownStyle = ComboBoxStyle.DropDown;
            cmbReplaceWith.DropDownStyle = ComboBoxStyle.DropDown;
            tabFindReplace.Tabs[0].Text = beldaNor.CCaptions.GetCaption(124);
            tabFindReplace.Tabs[1].Text = beldaNor.CCaptions.GetCaption(145);
            // Layout changes for language IDs 1 to 5. The combos move right and shrink by the same
            // amount, so their right edges stay put; for example, ID 1 adds 30 to Left and takes
            // 30 from Width. Other IDs keep the designer layout.
            switch (ecCore.LangID)
            {
                case 1:
                    for (int i = 0; i < gboxFindOptions.Controls.Count; i++)
                    {
                        Control optCtrl = gboxFindOptions.Controls[i];
                        optCtrl.Left = optCtrl.Left - 14;
                    }
                    cmbFindWhat.Left = cmbFindWhat.Left + 30;
                    cmbFindWhat.Width = cmbFindWhat.Width - 30;
                    cmbReplaceWith.Left = cmbReplaceWith.Left + 30;
                    cmbReplaceWith.Width = cmbReplaceWith.Width - 30;
                    break;
                case 2:
                    cmbFindWhat.Left = cmbFindWhat.Left + 4;
                    cmbFindWhat.Width = cmbFindWhat.Width - 4;
                    cmbReplaceWith.Left = cmbReplaceWith.Left + 4;
                    cmbReplaceWith.Width = cmbReplaceWith.Width - 4;
                    chkMatchCase.Left = chkMatchCase.Left - 8;
                    chkWholeWord.Left = chkWholeWord.Left - 8;
                    break;
                case 3:
                    optCurrFile.Left = 12 ;
                    optAllFiles.Left = 12;
                    chkWholeWord.Left = 120 ;
                    chkMatchCase.Left = 120;
                    cmbFindWhat.Left = cmbFindWhat.Left + 16;
                    cmbFindWhat.Width = cmbFindWhat.Width - 16;
                    cmbReplaceWith.Left = cmbReplaceWith.Left + 16;
                    cmbReplaceWith.Width = cmbReplaceWith.Width - 16;
                    break;
                case 4:
                case 5:
                    cmbFindWhat.Left = cmbFindWhat.Left + 4;
                    cmbFindWhat.Width = cmbFindWhat.Width - 4;
                    cmbReplaceWith.Left = cmbReplaceWith.Left + 4;
                    cmbReplaceWith.Width = cmbReplaceWith.Width - 4;
                    break;
            }
			cmbFindWhat.ImeMode = ImeMode.Inherit;
			cmbReplaceWith.ImeMode = ImeMode.Inherit;
            // Scaling and centering run after the language changes so they apply to the final
            // positions.
            beldaNor.Utils.MyPerformScaling(this);
            beldaNor.Utils.CenterOnScreen(this);
        }

		private void frmFindReplace_Activated(object sender, EventArgs e) {
			// While the dialog is active, the main window's copy, cut and paste commands are
			// disabled.
			AppMain.EnableGUICommand("EditCopy", false);
			AppMain.EnableGUICommand("EditCut", false);
			AppMain.EnableGUICommand("EditPaste", false);
		}

		private void frmFindReplace_Deactivate(object sender, EventArgs e) {
		}

		private bool SearchText(int mode, bool userSearch) {
			IProjectDoc oProjDoc = null;
			int findLine = 0, findCol = 0, firstCol;
			int docCti = 0;
			bool foundValue = false;
			// A literal backslash-t in the search text becomes a tab before it is passed to the
			// document's Find.
			string searchText = m_textToFind.Replace("\\t", "\t");

			oProjDoc = null;
			// A stored index at or past the document count is dropped to -1, which sends the
			// search straight to the all-files loops.
			if (m_lastFindDocIndex != -1) {
				if (m_lastFindDocIndex < AppMain.Project.ProjectDocs.Count) {
					oProjDoc = AppMain.Project.ProjectDocs[m_lastFindDocIndex];
				}
				else {
					m_lastFindDocIndex = -1;
				}
			}
			if (oProjDoc != null) {
				docCti = m_lastFindDocIndex;
				if (m_lastFindLine == -1 || m_lastFindCol == -1) {
					oProjDoc.GetCurrLineCol(ref findLine, ref findCol);
				}
				else {
					findLine = m_lastFindLine;
					findCol = m_lastFindCol;
				}
				// After a match (m_lastFindLine > 0) in replace mode, the search resumes past the
				// replacement's length. Otherwise it resumes one column after the last match so
				// the same hit is not returned. For example, a match at column 10 replaced with
				// "xyz" resumes at column 13.
				if (mode == SEARCH_MODE_REPLACE && m_textToReplace.Length > 0 
					&& m_lastFindLine > 0) {
					findCol += m_textToReplace.Length;
				}
				else {
					findCol = findCol + 1;
				}
				foundValue = oProjDoc.Find(searchText, ref findLine, ref findCol,
					true, userSearch, m_findWholeWord, m_matchCase);

				if (!foundValue && m_findMode == FIND_MODE_THISFILE) {
					// Search from beginning of same file
					findCol = 1;
					findLine = 1;
					foundValue = oProjDoc.Find(searchText, ref findLine, ref findCol, true,
						userSearch, m_findWholeWord, m_matchCase);
				}
				// A hit on the anchor's document and line is compared by column. An equal column
				// means the run has come full circle, so it stops with m_searchDone set.
				if (foundValue && m_firstFindDocIndex == m_lastFindDocIndex 
					&& m_firstFindLine == findLine) {
					StringComparison scType = m_matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
					// When the replacement contains the search text after its start, the anchor is
					// first moved by searching again from it without activation, and the column
					// found becomes the new anchor before the comparison.
					if (mode == SEARCH_MODE_REPLACE 
						&& m_textToReplace.IndexOf(m_textToFind, scType) > 0) {
						findLine = m_firstFindLine;
						firstCol = m_firstFindCol;
						oProjDoc.Find(searchText, ref findLine, ref firstCol, true, 
							false, m_findWholeWord, m_matchCase);
						m_firstFindCol = firstCol;
					}
					if (m_firstFindCol == findCol) {
						m_searchDone = true;
						return false;
					}
				}
			}
			// In all-files mode the search covers the documents after the current one, then wraps
			// to document 0 up to and including the current one. The current document is therefore
			// searched again from its top.
			if (!foundValue && m_findMode == FIND_MODE_ALLFILES) {
				foundValue = false;
				// Search all files starting from after current position
				for (docCti = m_lastFindDocIndex + 1; docCti < AppMain.Project.ProjectDocs.Count; docCti++) {
					oProjDoc = AppMain.Project.ProjectDocs[docCti];
					findLine = 1;
					findCol = 1;
					foundValue = oProjDoc.Find(searchText, ref findLine, ref findCol, false, userSearch,
						m_findWholeWord, m_matchCase);
					if (foundValue) {
						break;
					}
				}
				if (!foundValue) {
					// Continue search from other files back to current position
					for (docCti = 0; docCti <= m_lastFindDocIndex; docCti++) {
						oProjDoc = AppMain.Project.ProjectDocs[docCti];
						findLine = 1;
						findCol = 1;
						foundValue = oProjDoc.Find(searchText, ref findLine, ref findCol, false, userSearch,
							m_findWholeWord, m_matchCase);
						if (foundValue) {
							break;
						}
					}
				}
			}
			if (foundValue) {
				// This is the same full-circle check for hits from any pass. Here it only
				// unselects and returns false, without setting m_searchDone.
				if (m_firstFindDocIndex == docCti && m_firstFindLine == findLine) {
					StringComparison scType = m_matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
					if (mode == SEARCH_MODE_REPLACE 
						&& m_textToReplace.IndexOf(m_textToFind, scType) > 0) {
						// Search again from start of found location
						findLine = m_firstFindLine;
						firstCol = m_firstFindCol;
						oProjDoc.Find(searchText, ref findLine, ref firstCol, true, false, m_findWholeWord, m_matchCase);
						m_firstFindCol = firstCol;
					}
					if (m_firstFindCol == findCol) {
						// Went around and back to the same spot
						oProjDoc.Unselect();
						return false;
					}
				}
				// The hit becomes the resume point. The first hit of a run also becomes the
				// anchor, and any later hit clears m_firstFind.
				m_lastFindDocIndex = docCti;
				m_lastFindLine = findLine;
				m_lastFindCol = findCol;
				if (m_firstFindDocIndex == -1) {
					m_firstFindDocIndex = m_lastFindDocIndex;
					m_firstFindLine = findLine;
					m_firstFindCol = findCol;
					m_firstFind = true;
				}
				else {
					m_firstFind = false;
				}
				// Only user-driven searches activate the found document and enable EditFindNext.
				if (userSearch) {
					AppMain.EnableGUICommand("EditFindNext", true);
					oProjDoc.Activate();
				}
				return true;
			}
			else {
				return false;
			}
		}

		private void cmbFindWhat_TextChanged(object sender, EventArgs e) {
			bool enableButtons;
			string findText;
			findText = cmbFindWhat.Text;
			// Empty text disables Find, Replace and Replace All. Whole Word stays enabled only
			// while the text has no space or tab; when the text is empty, its enabled state is
			// left as it was.
			enableButtons = findText.Length > 0;
			btnFind.Enabled = enableButtons;
			btnReplace.Enabled = enableButtons;
			btnReplaceAll.Enabled = enableButtons;
			if (enableButtons) {
				chkWholeWord.Enabled = (findText.IndexOf(" ") < 0) && (findText.IndexOf('\t') < 0);
			}
		}
    }
}
