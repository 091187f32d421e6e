/*
 * Lists the main form's visible MDI child windows by title and lets the user activate, save or
 * close the chosen ones. LoadList fills the list and must run after AppMain is set, since the Load
 * handler reaches it through AppMain. Each list item carries its window's index in MdiChildren,
 * and every button handler resolves windows through that index.
 */
namespace beldaTo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Xml.Serialization;

	using Microsoft.VisualBasic;

	using WBPROXYLib;
	
	internal class frmWindows : System.Windows.Forms.Form
	{
		public ecCore AppMain;
		private beldaNor.ecGroupBox gboxWindows;
		private System.Windows.Forms.ListBox lstWindows;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecButton btnClose;
		private beldaNor.ecButton btnSave;
		private beldaNor.ecButton btnActivate;
		private System.ComponentModel.Container components = null;
		
		public frmWindows()
		{
			// If InitializeComponent throws, the finally block disposes the partly built form
			// before the exception propagates.
			bool initialized = false;
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			try
			{
				InitializeComponent();
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		
		/// <summary>
		/// Releases the designer's component container; Dispose calls this only when disposing
		/// managed resources.
		/// </summary>
		void gx()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}

		
		private void LoadList()
		{
			int i;
			
			lstWindows.Items.Clear();
			// The stored index is the position in the full MdiChildren array, not in the list, so
			// a hidden child at 0 gives the first listed item value 1.
			for (i = 0; i < AppMain.MainForm.MdiChildren.GetLength(0); i++)
			{
				if (AppMain.MainForm.MdiChildren[i].Visible)
				{
					lstWindows.Items.Add(new beldaNor.SListItem(AppMain.MainForm.MdiChildren[i].Text, i));
				}
			}
			// Refilling clears the selection, so the buttons start disabled until
			// SelectedIndexChanged runs.
			btnActivate.Enabled = false;
			btnSave.Enabled = false;
			btnClose.Enabled = false;
		}
		
		private void InitializeComponent()
		{
			this.gboxWindows = new beldaNor.ecGroupBox();
			this.btnClose = new beldaNor.ecButton();
			this.btnSave = new beldaNor.ecButton();
			this.btnActivate = new beldaNor.ecButton();
			this.lstWindows = new System.Windows.Forms.ListBox();
			this.btnOK = new beldaNor.ecButton();
			this.gboxWindows.SuspendLayout();
			this.SuspendLayout();
			this.gboxWindows.Controls.Add(this.btnClose);
			this.gboxWindows.Controls.Add(this.btnSave);
			this.gboxWindows.Controls.Add(this.btnActivate);
			this.gboxWindows.Controls.Add(this.lstWindows);
			this.gboxWindows.Location = new System.Drawing.Point(8, 4);
			this.gboxWindows.Name = "gboxWindows";
			this.gboxWindows.Size = new System.Drawing.Size(344, 220);
			this.gboxWindows.TabIndex = 0;
			this.gboxWindows.TabStop = false;
			this.btnClose.CaptionID = 14;
			this.btnClose.Enabled = false;
			this.btnClose.Location = new System.Drawing.Point(248, 84);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			this.btnSave.CaptionID = 339;
			this.btnSave.Enabled = false;
			this.btnSave.Location = new System.Drawing.Point(248, 52);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 24);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnActivate.CaptionID = 338;
			this.btnActivate.Enabled = false;
			this.btnActivate.Location = new System.Drawing.Point(248, 20);
			this.btnActivate.Name = "btnActivate";
			this.btnActivate.Size = new System.Drawing.Size(80, 24);
			this.btnActivate.TabIndex = 4;
			this.btnActivate.Text = "Activate";
			this.btnActivate.UseVisualStyleBackColor = true;
			this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
			this.lstWindows.FormattingEnabled = true;
			this.lstWindows.Location = new System.Drawing.Point(12, 20);
			this.lstWindows.Name = "lstWindows";
			this.lstWindows.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstWindows.Size = new System.Drawing.Size(220, 186);
			this.lstWindows.TabIndex = 0;
			this.lstWindows.SelectedIndexChanged += new System.EventHandler(this.lstWindows_SelectedIndexChanged);
			this.btnOK.CaptionID = 1;
			this.btnOK.Location = new System.Drawing.Point(144, 232);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(361, 264);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gboxWindows);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmWindows";
			this.ShowInTaskbar = false;
			this.Text = "Windows";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmWindows_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmWindows_HelpRequested);
			this.Load += new System.EventHandler(this.frmWindows_Load);
			this.gboxWindows.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		private void frmWindows_Load(object sender, System.EventArgs e)
		{
			// Pressing Esc clicks OK, which closes the dialog.
			CancelButton = btnOK;
			
			beldaNor.Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption(1803);
			LoadList();
		}
		
		private void btnActivate_Click(object sender, System.EventArgs e)
		{
			beldaNor.SListItem li = null;
			
			li = (beldaNor.SListItem)lstWindows.SelectedItem;
			if (li == null)
			{
				return;
			}
			// Only the first selected window is activated even when several are selected.
			AppMain.MainForm.MyActivateMdiChild(AppMain.MainForm.MdiChildren[li.Value]);

			Close();
		}
		
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			int i;
			System.Windows.Forms.Form frm = null;
			beldaNor.SListItem li = null;
			
			for (i = 0; i < lstWindows.SelectedItems.Count; i++)
			{
				li = (beldaNor.SListItem)lstWindows.SelectedItems[i];
				frm = AppMain.MainForm.MdiChildren[li.Value];
				// The simulator form is saved through AppMain.Simulator; every other window is
				// cast to CMyMdiChild.
				if (frm.GetType() == typeof(TalbeTo.RobotSimulatorForm))
				{
					AppMain.Simulator.Save();
				}
				else
				{
					((CMyMdiChild)frm).Save();
				}
				
				AppMain.UpdateSaveAllButtons();
			}
			
			// Reloading picks up the changed titles and resets the buttons.
			LoadList();
		}
		
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			int i;
			beldaNor.SListItem li = null;
			
			// Going from last to first closes higher indices first, so indices still waiting in
			// the selection keep pointing at the same windows.
			for (i = lstWindows.SelectedItems.Count - 1; i >=0; i--)
			{
				li = (beldaNor.SListItem)lstWindows.SelectedItems[i];
				AppMain.MainForm.MdiChildren[li.Value].Close();
			}
			
			Close();
		}
		
		private void lstWindows_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int i;
			bool SaveEnabled;
			beldaNor.SListItem li = null;
			
			btnActivate.Enabled = true;
			btnClose.Enabled = true;
			SaveEnabled = false;
			for (i = lstWindows.SelectedItems.Count -1 ; i >= 0; i--)
			{
				li = (beldaNor.SListItem)lstWindows.SelectedItems[i];
				// A title containing an asterisk is treated as unsaved, so Save is enabled if any
				// selected title has one.
				if (li.Text.IndexOf("*") >= 0)
				{
					SaveEnabled = true;
				}
           }
			btnSave.Enabled = SaveEnabled;
		}

		private void frmWindows_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling stops the default context-help cursor mode and shows this form's help
			// topic instead.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.WindowWindows);
		}

		private void frmWindows_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.WindowWindows);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try {
					gx();
				} finally {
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
