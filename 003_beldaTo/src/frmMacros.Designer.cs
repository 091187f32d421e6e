using System.Diagnostics;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;

namespace beldaTo
{
	internal partial class frmMacros : System.Windows.Forms.Form
	{
		private bool m_abort;
		private bool m_dataChanged;
		private bool m_executing;
		private int m_currIndex;
		private bool m_loading;
		
		#region "    < Windows Form Designer >"
		[System.Diagnostics.DebuggerNonUserCode]
		public frmMacros() : base()
		{
			InitializeComponent();
		}

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				try {
                    DisposeComponents();
				} finally {
					base.Dispose(true);
				}
			} else {
				base.Dispose(false);
			}
		}

        private void DisposeComponents()
        {
            if ((components is object)) {
                components.Dispose();
            }
        }
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMacros));
			this.lblFunctionKey = new beldaNor.ecLabel();
			this.cmbFunctionKey = new beldaNor.ecComboBox();
			this.lblMacroName = new beldaNor.ecLabel();
			this.txtMacroName = new beldaNor.landaRen();
			this.lblMacro = new beldaNor.ecLabel();
			this.lblOutput = new beldaNor.ecLabel();
			this.btnExecute = new beldaNor.ecButton();
			this.btnAbort = new beldaNor.ecButton();
			this.btnClose = new beldaNor.ecButton();
			this.gboxMacros = new beldaNor.ecGroupBox();
			this.panOutput = new beldaNor.ecPanel();
			this.panMacro = new beldaNor.ecPanel();
			this.btnApply = new beldaNor.ecButton();
			this.btnRestore = new beldaNor.ecButton();
			this.txtMacro = new AxProgEditLibSh.AxProgedit();
			this.txtOutput = new AxProgEditLibSh.AxProgedit();
			this.gboxMacros.SuspendLayout();
			this.panOutput.SuspendLayout();
			this.panMacro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)txtMacro).BeginInit();
			((System.ComponentModel.ISupportInitialize)txtOutput).BeginInit();
			this.SuspendLayout();
			//
			//lblFunctionKey
			//
			this.lblFunctionKey.AutoSize = true;
			this.lblFunctionKey.CaptionID = 179;
			this.lblFunctionKey.Location = new System.Drawing.Point(8, 16);
			this.lblFunctionKey.Name = "lblFunctionKey";
			this.lblFunctionKey.Size = new System.Drawing.Size(72, 13);
			this.lblFunctionKey.TabIndex = 0;
			this.lblFunctionKey.Text = "Function Key:";
			//
			//cmbFunctionKey
			//
			this.cmbFunctionKey.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmbFunctionKey.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbFunctionKey.FormattingEnabled = true;
			this.cmbFunctionKey.IgnoreSelectionChange = false;
			this.cmbFunctionKey.Location = new System.Drawing.Point(8, 32);
			this.cmbFunctionKey.Name = "cmbFunctionKey";
			this.cmbFunctionKey.Size = new System.Drawing.Size(84, 21);
			this.cmbFunctionKey.TabIndex = 1;
			this.cmbFunctionKey.SelectedIndexChanged += new System.EventHandler(this.cmbFunctionKey_SelectedIndexChanged);
			//
			//lblMacroName
			//
			this.lblMacroName.AutoSize = true;
			this.lblMacroName.CaptionID = 180;
			this.lblMacroName.Location = new System.Drawing.Point(108, 16);
			this.lblMacroName.Name = "lblMacroName";
			this.lblMacroName.Size = new System.Drawing.Size(71, 13);
			this.lblMacroName.TabIndex = 2;
			this.lblMacroName.Text = "Macro Name:";
			//
			//txtMacroName
			//
			this.txtMacroName.Location = new System.Drawing.Point(108, 32);
			this.txtMacroName.Name = "txtMacroName";
			this.txtMacroName.Size = new System.Drawing.Size(176, 20);
			this.txtMacroName.TabIndex = 3;
			this.txtMacroName.TextChanged += new System.EventHandler(this.txtMacroName_TextChanged);
			//
			//lblMacro
			//
			this.lblMacro.AutoSize = true;
			this.lblMacro.CaptionID = 181;
			this.lblMacro.Location = new System.Drawing.Point(8, 60);
			this.lblMacro.Name = "lblMacro";
			this.lblMacro.Size = new System.Drawing.Size(40, 13);
			this.lblMacro.TabIndex = 4;
			this.lblMacro.Text = "Macro:";
			//
			//lblOutput
			//
			this.lblOutput.AutoSize = true;
			this.lblOutput.CaptionID = 182;
			this.lblOutput.Location = new System.Drawing.Point(8, 216);
			this.lblOutput.Name = "lblOutput";
			this.lblOutput.Size = new System.Drawing.Size(42, 13);
			this.lblOutput.TabIndex = 5;
			this.lblOutput.Text = "Output:";
			//
			//btnExecute
			//
			this.btnExecute.CaptionID = 12;
			this.btnExecute.Location = new System.Drawing.Point(384, 80);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new System.Drawing.Size(80, 24);
			this.btnExecute.TabIndex = 2;
			this.btnExecute.Text = "Execute";
			this.btnExecute.UseVisualStyleBackColor = true;
			this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			//
			//btnAbort
			//
			this.btnAbort.CaptionID = 13;
			this.btnAbort.Enabled = false;
			this.btnAbort.Location = new System.Drawing.Point(384, 116);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(80, 24);
			this.btnAbort.TabIndex = 3;
			this.btnAbort.Text = "Abort";
			this.btnAbort.UseVisualStyleBackColor = true;
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			//
			//btnClose
			//
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(384, 12);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			//
			//gboxMacros
			//
			this.gboxMacros.Controls.Add(this.panOutput);
			this.gboxMacros.Controls.Add(this.panMacro);
			this.gboxMacros.Controls.Add(this.lblOutput);
			this.gboxMacros.Controls.Add(this.lblMacro);
			this.gboxMacros.Controls.Add(this.txtMacroName);
			this.gboxMacros.Controls.Add(this.lblMacroName);
			this.gboxMacros.Controls.Add(this.cmbFunctionKey);
			this.gboxMacros.Controls.Add(this.lblFunctionKey);
			this.gboxMacros.Location = new System.Drawing.Point(4, 4);
			this.gboxMacros.Name = "gboxMacros";
			this.gboxMacros.Size = new System.Drawing.Size(372, 380);
			this.gboxMacros.TabIndex = 0;
			this.gboxMacros.TabStop = false;
			//
			//panOutput
			//
			this.panOutput.BorderStyle = BorderStyle.Fixed3D;
			this.panOutput.Controls.Add(this.txtOutput);
			this.panOutput.Location = new System.Drawing.Point(8, 232);
			this.panOutput.Name = "panOutput";
			this.panOutput.Size = new System.Drawing.Size(356, 140);
			this.panOutput.TabIndex = 9;
			//
			//panMacro
			//
			this.panMacro.BorderStyle = BorderStyle.Fixed3D;
			this.panMacro.Controls.Add(this.txtMacro);
			this.panMacro.Location = new System.Drawing.Point(8, 76);
			this.panMacro.Name = "panMacro";
			this.panMacro.Size = new System.Drawing.Size(356, 136);
			this.panMacro.TabIndex = 8;
			//
			//btnApply
			//
			this.btnApply.CaptionID = 106;
			this.btnApply.Location = new System.Drawing.Point(384, 168);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(80, 24);
			this.btnApply.TabIndex = 4;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			//
			//btnRestore
			//
			this.btnRestore.CaptionID = 497;
			this.btnRestore.Location = new System.Drawing.Point(384, 204);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(80, 24);
			this.btnRestore.TabIndex = 5;
			this.btnRestore.Text = "Restore";
			this.btnRestore.UseVisualStyleBackColor = true;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			//
			//txtMacro
			//
			this.txtMacro.Dock = DockStyle.Fill;
			this.txtMacro.Location = new System.Drawing.Point(0, 0);
			this.txtMacro.Name = "txtMacro";
			this.txtMacro.OcxState = ((AxHost.State)(resources.GetObject("txtMacro.OcxState")));
			this.txtMacro.Size = new System.Drawing.Size(352, 132);
			this.txtMacro.TabIndex = 0;
			this.txtMacro.FormatLine += new AxProgEditLibSh._DProgeditEvents_FormatLineEventHandler(this.txtMacro_FormatLine);
			this.txtMacro.GetSyntaxListItems += new AxProgEditLibSh._DProgeditEvents_GetSyntaxListItemsEventHandler(this.txtMacro_GetSyntaxListItems);
			this.txtMacro.MouseUpEvent += new AxProgEditLibSh._DProgeditEvents_MouseUpEventHandler(this.txtMacro_MouseUpEvent);
			this.txtMacro.AfterKeyPress += new AxProgEditLibSh._DProgeditEvents_AfterKeyPressEventHandler(this.txtMacro_AfterKeyPress);
			this.txtMacro.Changed += new System.EventHandler(this.txtMacro_Changed);
			this.txtMacro.KeyUpEvent += new AxProgEditLibSh._DProgeditEvents_KeyUpEventHandler(this.txtMacro_KeyUpEvent);
			//
			//txtOutput
			//
			this.txtOutput.Dock = DockStyle.Fill;
			this.txtOutput.Location = new System.Drawing.Point(0, 0);
			this.txtOutput.Name = "txtOutput";
			this.txtOutput.OcxState = ((AxHost.State)(resources.GetObject("txtOutput.OcxState")));
			this.txtOutput.Size = new System.Drawing.Size(352, 136);
			this.txtOutput.TabIndex = 0;
			this.txtOutput.MouseUpEvent += new AxProgEditLibSh._DProgeditEvents_MouseUpEventHandler(this.txtOutput_MouseUpEvent);
			this.txtOutput.KeyUpEvent += new AxProgEditLibSh._DProgeditEvents_KeyUpEventHandler(this.txtOutput_KeyUpEvent);
			//
			//frmMacros
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(472, 390);
			this.Controls.Add(this.btnRestore);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.gboxMacros);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.btnExecute);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMacros";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Command Macros";
			this.Deactivate += new System.EventHandler(this.frmMacros_Deactivate);
			this.Load += new System.EventHandler(this.frmMacros_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmMacros_HelpButtonClicked);
			this.Activated += new System.EventHandler(this.frmMacros_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMacros_FormClosed);
			this.Move += new System.EventHandler(this.frmMacros_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMacros_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmMacros_HelpRequested);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMacros_KeyDown);
			this.gboxMacros.ResumeLayout(false);
			this.gboxMacros.PerformLayout();
			this.panOutput.ResumeLayout(false);
			this.panMacro.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)txtMacro).EndInit();
			((System.ComponentModel.ISupportInitialize)txtOutput).EndInit();
			this.ResumeLayout(false);
		}

        private beldaNor.ecLabel lblFunctionKey;
        public beldaNor.ecComboBox cmbFunctionKey;
        private beldaNor.ecLabel lblMacroName;
        private beldaNor.landaRen txtMacroName;
        private beldaNor.ecLabel lblMacro;
        private beldaNor.ecLabel lblOutput;
        private beldaNor.ecButton btnExecute;
        private beldaNor.ecButton btnAbort;
        private beldaNor.ecGroupBox gboxMacros;
        private beldaNor.ecButton btnApply;
        private beldaNor.ecButton btnRestore;
        private beldaNor.ecPanel panOutput;
        private beldaNor.ecPanel panMacro;
        private AxProgEditLibSh.AxProgedit txtOutput;
            private AxProgEditLibSh.AxProgedit txtMacro;
        #endregion
        private beldaNor.ecButton btnClose;
        #region "    < Public and Private Members >"
        public bool Changed
		{
			get { return m_dataChanged; }
			set { m_dataChanged = value; }
		}
		
		public void Cut()
		{
			if (this.txtMacro.Focused) {
				this.txtMacro.CutSelection();
			}
		}
		
		public void Copy()
		{
			if (this.txtMacro.Focused) {
				this.txtMacro.CopySelection();
			} else if (this.txtOutput.Focused) {
				this.txtOutput.CopySelection();
			}
		}
		
		public void Paste()
		{
			if (this.txtMacro.Focused) {
				this.txtMacro.Paste();
			}
		}
		
		public void Undo()
		{
			if (this.txtMacro.Focused) {
				this.txtMacro.Undo();
				UpdateEditMenu();
			}
		}
		
		private void AppendErrorText(string errMsg)
		{
			int line = 0;
			int col = 0;
			
			this.txtOutput.GetCurrLineCol(ref line, ref col);
			this.txtOutput.SelText = "\r\n";
			this.txtOutput.SetFLine(line, ecCore.SetProgEditTextColor(errMsg, (ProgEditLibSh.Colors)AppMain.Parser.ErrorColor), false);
		}
		
		private void ShowHelp()
		{
			EHelpID helpID = default(EHelpID);
			
			if (this.txtMacro.Focused && AppMain.Parser.GetHelpID(this.txtMacro, ref helpID)) {
				AppMain.ShowHelp(helpID);
			} else {
				AppMain.ShowHelp(EHelpID.ToolsMacros);
			}
		}
		
		private void UpdateEditMenu()
		{
			bool selstate = false;
			
			if (this.txtMacro.Focused) {
				selstate = this.txtMacro.TextSelected();
				
				AppMain.EnableGUICommand("EditCopy", selstate);
				AppMain.EnableGUICommand("EditCut", selstate);
				
				selstate = Clipboard.ContainsData(DataFormats.Text);
				AppMain.EnableGUICommand("EditPaste", selstate);
				
				AppMain.EnableGUICommand("EditUndo", txtMacro.CanUndo());
			} else if (this.txtOutput.Focused) {
				AppMain.EnableGUICommand("EditCopy", this.txtOutput.TextSelected() && !m_executing);
				AppMain.EnableGUICommand("EditCut", false);
				AppMain.EnableGUICommand("EditPaste", false);
				AppMain.EnableGUICommand("EditUndo", false);
			}
		}
		
		public bool IsActive()
		{
			bool functionReturnValue = false;
			functionReturnValue = m_activated;
			return functionReturnValue;
		}
		
		private void frmMacros_Load(System.Object sender, System.EventArgs e)
		{
			m_loading = true;
			m_activated = false;
			m_executing = false;
			
			this.CancelButton = this.btnClose;
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption(123);
			switch (ecCore.LangID) {
				case ecCore.ELanguageSupport.EUROPEAN:
					//Increase width to make buttons look proper in language
					this.btnApply.Width = this.btnApply.Width + 20;
					this.btnRestore.Width = this.btnRestore.Width + 20;
					this.btnExecute.Width = this.btnExecute.Width + 20;
					this.btnAbort.Width = this.btnAbort.Width + 20;
					this.btnClose.Width = this.btnClose.Width + 20;
					this.Width = this.Width + 20;
					
					break;
				case ecCore.ELanguageSupport.OTHER_LANGS:
					
					this.lblMacroName.Left = 120;
					this.txtMacroName.Left = 120;
					
					break;
			}
			
			this.txtMacro.MarginIndicator = false;
			this.txtOutput.MarginIndicator = false;
			//
			//Macro Text
			//
			this.txtMacro.MarginIndicator = false;
			this.txtMacro.AutoIndent = false;
			this.txtMacro.FontName = AppMain.Preferences.Editor.Font.Name;
			this.txtMacro.FontSize = (int)AppMain.Preferences.Editor.Font.Size;
			this.txtMacro.FunctionSeparators = false;
			this.txtMacro.DoubleClickSelects = true;
			this.txtMacro.ReadOnly = false;
			
			this.txtMacro.FontName = AppMain.Preferences.CmdWindow.Font.Name;
			this.txtMacro.FontSize = (int)AppMain.Preferences.CmdWindow.Font.Size;
			this.txtMacro.FontBold = AppMain.Preferences.CmdWindow.Font.Bold;
			
			if (ecCore.LangID == ecCore.ELanguageSupport.JAPANESE) {
				this.txtMacro.FontCharSet = 128;
			}
			//
			//Output Text
			//
			this.txtOutput.MarginIndicator = false;
			this.txtOutput.AutoIndent = false;
			this.txtOutput.FontName = AppMain.Preferences.Editor.Font.Name;
			this.txtOutput.FontSize = (int)AppMain.Preferences.Editor.Font.Size;
			this.txtOutput.FunctionSeparators = false;
			this.txtOutput.DoubleClickSelects = false;
			this.txtOutput.ReadOnly = true;
			
			this.txtOutput.FontName = AppMain.Preferences.CmdWindow.Font.Name;
			this.txtOutput.FontSize = (int)AppMain.Preferences.CmdWindow.Font.Size;
			this.txtOutput.FontBold = AppMain.Preferences.CmdWindow.Font.Bold;
			if (ecCore.LangID == ecCore.ELanguageSupport.JAPANESE) {
				this.txtOutput.FontCharSet = 128;
			}
			
			//
			//Add key assignments to select the macro to execute
			//
			for (int i = 1; i <= 12; i++) {
				//Ignore F4
				if (i != 4) {
					this.cmbFunctionKey.Items.Add(new SListItem("Alt+F" + i.ToString(), i - 1));
				}
			}
			
			
			beldaNor.Utils.MyPerformScaling(this);
			
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			btnExecute.Enabled = false;
			btnAbort.Enabled = false;
			m_dataChanged = false;
			
			m_loading = false;
		}
		
		private void frmMacros_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (m_executing) {
				e.Cancel = true;
			} else if (m_dataChanged) {
				ecCore.MsgBox(beldaNor.CCaptions.GetCaption(320));
				e.Cancel = true;
			} else {
				if (e.CloseReason == CloseReason.UserClosing) {
					e.Cancel = true;
					this.Hide();
				}
				AppMain.MainForm.Focus();
			}
		}
		
		private void frmMacros_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			MacroWindow.SetClosed();
		}
		
		private void btnClose_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmMacros_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
            ShowHelp();
		}

		private void frmMacros_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			
		}
		
		void txtMacro_Changed(System.Object sender, System.EventArgs e)
		{
			if (m_loading == false) {
				
				this.btnApply.Enabled = true;
				this.btnRestore.Enabled = true;
				this.btnExecute.Enabled = false;
				
				m_dataChanged = true;
			}
		}
		
		// Stores the shown macro in the project and saves the project file.
		private void btnApply_Click(System.Object sender, System.EventArgs e)
		{
			SListItem cmb = (SListItem)this.cmbFunctionKey.SelectedItem;
			
			AppMain.Project.Macros[cmb.Value].Name = this.txtMacroName.Text;
			AppMain.Project.Macros[cmb.Value].Code = this.txtMacro.Text;
			AppMain.Project.SaveProjectFile();
			m_dataChanged = false;
			this.btnApply.Enabled = false;
			this.btnRestore.Enabled = false;
			this.btnExecute.Enabled = !(this.txtMacro.Text == "");
		}
		
		private void btnRestore_Click(System.Object sender, System.EventArgs e)
		{
			SListItem cmb = null;
			
			cmb = (SListItem)this.cmbFunctionKey.SelectedItem;
			this.txtMacroName.Text = AppMain.Project.Macros[cmb.Value].Name;
			this.txtMacro.Text = AppMain.Project.Macros[cmb.Value].Code;
			m_dataChanged = false;
			this.btnApply.Enabled = false;
			this.btnRestore.Enabled = false;
			this.btnExecute.Enabled = !(this.txtMacro.Text == "");
		}
		
		public void cmbFunctionKey_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			SListItem cmb = null;
			
			if (m_loading) {
			} else if (m_dataChanged) {
				m_loading = true;
				ecCore.MsgBox(beldaNor.CCaptions.GetCaption(320));
				this.cmbFunctionKey.SelectedIndex = m_currIndex;
				m_loading = false;
			} else {
				cmb = (SListItem)this.cmbFunctionKey.SelectedItem;
				m_currIndex = this.cmbFunctionKey.SelectedIndex;
				
				m_loading = true;
				this.txtMacroName.Text = AppMain.Project.Macros[cmb.Value].Name;
				this.txtMacro.Text = AppMain.Project.Macros[cmb.Value].Code;
				this.btnExecute.Enabled = !(this.txtMacro.Text == "");
				this.txtOutput.Text = "";
				m_loading = false;
			}
		}

        private void txtMacroName_TextChanged(object sender,EventArgs e) {
            if ((m_loading == false)) {
                btnApply.Enabled = true;
                btnRestore.Enabled = true;
                m_dataChanged = true;
            }
        }

        private void txtMacro_FormatLine(object sender, AxProgEditLibSh._DProgeditEvents_FormatLineEvent e)
		{
			AppMain.Parser.SpelParser.CheckSyntax(e.lineText, "", e.lineNumber, out e.lineText, out e.fLineText);
			
		}
		
		#endregion

        private void frmMacros_KeyDown(System.Object sender, KeyEventArgs e)
        {
            Keys keyCode = e.KeyCode;

            if ((!e.Shift & !e.Control & e.Alt)) {
                //Select macro to execute
                if (keyCode >= Keys.F1 & keyCode <= Keys.F12) {
                    if (keyCode > Keys.F4) {
                        cmbFunctionKey.SelectedIndex = keyCode - Keys.F1 - 1;
                    } else {
                        cmbFunctionKey.SelectedIndex = keyCode - Keys.F1;
                    }
                }
            } else if ((!e.Shift & e.Control & !e.Alt)) {
                //Abort macro
                if (keyCode == Keys.C && m_executing) {
                    AppMain.Controller.AbortCommand(false);
                    m_abort = true;
                    e.Handled = true;
                }
            } else if (e.KeyCode == Keys.F1) {
                ShowHelp();
            }
        }
		
		private void btnExecute_Click(System.Object sender, System.EventArgs e)
		{
			int i = 0;
			string cmd = null;
			int retVal = 0;
			bool blank = false;
			string results = null;
			
			retVal = 0;
			
			btnExecute.Enabled = false;
			btnClose.Enabled = false;
			ecCore.MyDoEvents();
			
			if (AppMain.Controller.ConnectFromGUI() != 0) {
				
				btnExecute.Enabled = true;
				btnClose.Enabled = true;
				
			} else {
				blank = true;
				for (i = 1; i <= this.txtMacro.GetLineCount(); i++) {
					cmd = this.txtMacro.GetLine(i);
					if (cmd.Trim() != "") {
						blank = false;
						break;
					}
				}
				
				//Clear out the output section
				this.txtOutput.Text = "";
				
				if (blank) {
					this.txtOutput.SelText = beldaNor.CCaptions.GetCaption(484) + "\r\n";
					txtMacro.Focus();
					btnExecute.Enabled = true;
					btnClose.Enabled = true;
				} else {
					btnAbort.Enabled = true;
					m_abort = false;
					m_executing = true;
					UpdateEditMenu();
					
					//Start execution
					for (i = 1; i <= this.txtMacro.GetLineCount(); i++) {
						cmd = this.txtMacro.GetLine(i).Trim();
						if (cmd == "")
							continue;
						retVal = AppMain.Controller.ExecUserSPELCmd(cmd, ref results, false, false, true, 0, this.txtOutput);
						
						if (m_abort) {
							this.txtOutput.AppendText(beldaNor.CCaptions.GetCaption(487));
							break;
						} else if (retVal != 0) {
							AppendErrorText(AppMain.Controller.MakeErrMsg(retVal));
							break;
						} else {
							if (results != "") {
								this.txtOutput.AppendText(results + "\r\n");
							}
						}
					}
					AppMain.RobotManager.RefreshSettingsOnActivate();
					
					if ((retVal == 0 && !m_abort)) {
						this.txtOutput.AppendText(beldaNor.CCaptions.GetCaption(486));
					}
					
					btnExecute.Enabled = true;
					btnAbort.Enabled = false;
					btnClose.Enabled = true;
					m_executing = false;
					UpdateEditMenu();
				}
			}
		}
		
		private void btnAbort_Click(System.Object sender, System.EventArgs e)
		{
			AppMain.Controller.AbortCommand(false);
			m_abort = true;
		}
		
		private void frmMacros_Move(System.Object sender, System.EventArgs e)
		{
			if (this.Disposing) {
				return;
			}
			
			if (this.Visible) {
				this.txtMacro.RefreshSyntaxHelp();
			}
			//Save current location
			AppMain.Project.MacrosWindow.Left = this.Left;
			AppMain.Project.MacrosWindow.Top = this.Top;
			AppMain.Project.MacrosWindow.Height = this.Height;
			AppMain.Project.MacrosWindow.Width = this.Width;
		}

        bool m_activated;
		private void txtMacro_AfterKeyPress(System.Object sender, AxProgEditLibSh._DProgeditEvents_AfterKeyPressEvent e)
		{
			int keyAscii = e.keyAscii;
			switch (keyAscii) {
				case '\b':
				case ' ':
				case '(':
				case ')':
				case ',':
				case '.':
				case '=':
				case '>':
					AppMain.Project.ProcessSyntaxHelp(txtMacro, e.keyAscii);
					
					break;
			}
		}

        private void txtMacro_GetSyntaxListItems(object sender, AxProgEditLibSh._DProgeditEvents_GetSyntaxListItemsEvent e)
		{
			string[] newList = null;
			object list = null;
			int count;
			
			newList = new string[0];
			list = newList;
			AppMain.Parser.SpelParser.GetEnumPointLabel(e.listName, true, out count, ref list);
			newList = (string[])list;
			e.list = newList;
		}

        private void frmMacros_Activated(System.Object sender, System.EventArgs e)
		{
			m_activated = true;
			ecCore.NonModalActive = true;
			UpdateEditMenu();
		}
		
		private void frmMacros_Deactivate(System.Object sender, System.EventArgs e)
		{
			m_activated = false;
		}

        int m_keyCode;
        public int KeyCode
		{
			get { return m_keyCode; }
			set { m_keyCode = value; }
		}

        public CMacroWindow MacroWindow;
        private void txtMacro_MouseUpEvent(object sender, AxProgEditLibSh._DProgeditEvents_MouseUpEvent e)
		{
			UpdateEditMenu();
		}

        private void txtMacro_KeyUpEvent(object sender, AxProgEditLibSh._DProgeditEvents_KeyUpEvent e)
		{
			UpdateEditMenu();
		}

        private void txtOutput_KeyUpEvent(object sender, AxProgEditLibSh._DProgeditEvents_KeyUpEvent e)
		{
			UpdateEditMenu();
		}

        private void txtOutput_MouseUpEvent(object sender, AxProgEditLibSh._DProgeditEvents_MouseUpEvent e)
		{
			UpdateEditMenu();
		}
		
		public ecCore AppMain;
	}
}
