/*
 * Shows a dialog listing the controller's task and trap slots that are halted or stopped at a
 * breakpoint, and resumes the ones the user picks. AppMain must be set before the form loads,
 * because Load reads the controller through it to fill the list. The Resume button stays disabled
 * until something is selected. Resuming disables the step commands, resumes each selected item in
 * the debugger and then in the controller, closes the dialog and reactivates the run window.
 */
#pragma warning disable 1591
namespace beldaTo
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using AxPropGridLibSh;
	using System.Runtime.Serialization.Formatters.Soap;
	using PropGridLibSh;
	using ProgEditLibSh;
	using beldaNor;

	internal class frmResumeTasks : System.Windows.Forms.Form
	{
		private ecLabel lblSelectTasks;
		private ecGroupBox gboxResumeTasks;
		private ListBox lstTasks;
		private ecButton btnResume;
		private ecButton btnCancel;
		private ecButton btnSelectAll;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		public ecCore AppMain;

		public frmResumeTasks()
		{
			//
			// Required for Designer support
			//

			try 
			{
				InitializeComponent();
			} 
			catch
			{ 
				// If InitializeComponent throws, any components already created are released
				// before the exception is rethrown.
				Dispose(true);
				throw;
			}
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// 
		private void ClearVariables() 
		{ 
			if(components != null) 
				components.Dispose(); 
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSelectTasks = new beldaNor.ecLabel();
			this.gboxResumeTasks = new beldaNor.ecGroupBox();
			this.lstTasks = new System.Windows.Forms.ListBox();
			this.btnResume = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.btnSelectAll = new beldaNor.ecButton();
			this.gboxResumeTasks.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblSelectTasks
			// 
			this.lblSelectTasks.AutoSize = true;
			this.lblSelectTasks.CaptionID = 1653;
			this.lblSelectTasks.Location = new System.Drawing.Point(8, 16);
			this.lblSelectTasks.Name = "lblSelectTasks";
			this.lblSelectTasks.Size = new System.Drawing.Size(117, 13);
			this.lblSelectTasks.TabIndex = 0;
			this.lblSelectTasks.Text = "&Select tasks to resume:";
			// 
			// gboxResumeTasks
			// 
			this.gboxResumeTasks.Controls.Add(this.lstTasks);
			this.gboxResumeTasks.Controls.Add(this.lblSelectTasks);
			this.gboxResumeTasks.Location = new System.Drawing.Point(8, 4);
			this.gboxResumeTasks.Name = "gboxResumeTasks";
			this.gboxResumeTasks.Size = new System.Drawing.Size(256, 204);
			this.gboxResumeTasks.TabIndex = 0;
			this.gboxResumeTasks.TabStop = false;
			// 
			// lstTasks
			// 
			this.lstTasks.FormattingEnabled = true;
			this.lstTasks.Location = new System.Drawing.Point(12, 32);
			this.lstTasks.Name = "lstTasks";
			this.lstTasks.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.lstTasks.Size = new System.Drawing.Size(228, 160);
			this.lstTasks.TabIndex = 1;
			this.lstTasks.Click += new System.EventHandler(this.lstTasks_Click);
			// 
			// btnResume
			// 
			this.btnResume.CaptionID = 1654;
			this.btnResume.Enabled = false;
			this.btnResume.Location = new System.Drawing.Point(272, 12);
			this.btnResume.Name = "btnResume";
			this.btnResume.Size = new System.Drawing.Size(80, 24);
			this.btnResume.TabIndex = 1;
			this.btnResume.Text = "&Resume";
			this.btnResume.UseVisualStyleBackColor = true;
			this.btnResume.Click += new System.EventHandler(this.btnResume_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = 2;
			this.btnCancel.Location = new System.Drawing.Point(272, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.CaptionID = 1655;
			this.btnSelectAll.Location = new System.Drawing.Point(272, 100);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(80, 24);
			this.btnSelectAll.TabIndex = 3;
			this.btnSelectAll.Text = "Select &All";
			this.btnSelectAll.UseVisualStyleBackColor = true;
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// frmResumeTasks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(361, 217);
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnResume);
			this.Controls.Add(this.gboxResumeTasks);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmResumeTasks";
			this.ShowInTaskbar = false;
			this.Text = "Resume Tasks";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmResumeTasks_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmResumeTasks_HelpRequested);
			this.Load += new System.EventHandler(this.frmResumeTasks_Load);
			this.gboxResumeTasks.ResumeLayout(false);
			this.gboxResumeTasks.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		private void frmResumeTasks_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling the event stops the default help-cursor mode, so the help page is shown
			// directly instead.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.RunResume);
		}

		private void frmResumeTasks_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.RunResume);
		}

		private void lstTasks_Click(object sender, System.EventArgs e)
		{
			// Resume is enabled only while at least one item is selected.
			btnResume.Enabled = (lstTasks.SelectedItems.Count > 0);
		}

		private void btnResume_Click(object sender, System.EventArgs e)
		{
			int i;
			int nRtnCode = 0;
			SListItem li = null;
			ecCore.SetCursor(Cursors.WaitCursor);

			// The dialog is only hidden here, so the selected items can still be read from its
			// list below.
			this.Hide();

			AppMain.EnableGUICommand("RunStepInto", false);
			AppMain.EnableGUICommand("RunStepOver", false);
			AppMain.EnableGUICommand("RunWalk", false);

			// Go through the listbox looking for selected items only
			for(i = 0; i < lstTasks.SelectedItems.Count; i++)
			{
				li = (SListItem)lstTasks.SelectedItems[i];
				AppMain.Debugger.Resume(li.Value);
			}

			// This loop runs after every selected item has been resumed in the debugger. It stops
			// at the first non-zero code, so items after a failure are not resumed in the
			// controller.
			for(i = 0; i < lstTasks.SelectedItems.Count; i++)
			{
				li = (SListItem)lstTasks.SelectedItems[i];
				nRtnCode = AppMain.Controller.Resume(li.Value);
				if(nRtnCode != 0)
				{
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(nRtnCode));
					break;
				}
			}

			// RunResume stays enabled only if some listed items were left unselected. For example,
			// resuming 2 of 3 items leaves it on, while resuming all 3 turns it off. After an
			// error, the command is left unchanged.
			if(nRtnCode == 0)
				AppMain.EnableGUICommand("RunResume", 
					lstTasks.SelectedItems.Count != lstTasks.Items.Count);

			Close();
			AppMain.MainForm.Focus();
			AppMain.RunWindow.Activate();
			ecCore.SetCursor(Cursors.Default);
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			for(int i = 0; i < lstTasks.Items.Count; i++)
				lstTasks.SetSelected(i, true);

			btnResume.Enabled = (lstTasks.SelectedItems.Count > 0);
		}

		private void frmResumeTasks_Load(object sender, System.EventArgs e)
		{
			this.AcceptButton = btnResume;
			this.CancelButton = btnCancel;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;

    		CCaptions.LoadCaptions(this.Controls);
			this.Text = CCaptions.GetCaption(1652);

			if(ecCore.LangID == 1)
			{
				btnResume.Width = btnResume.Width + 20;
				btnCancel.Width = btnCancel.Width + 20;
				btnSelectAll.Width = btnSelectAll.Width + 20;
				Width = Width + 20;
			}

			// Slots 1 to 16 are listed as tasks with their slot number as the value. Slots 17 to
			// 20 are listed as traps 1 to 4. For example, slot 18 shows as "Trap 2", with its
			// value taken from GetSpelTaskID(18).
			for(int i = 1; i <= 20; i++) 
			{
				if((AppMain.Controller[i].Status == CController.ETaskStatus.Halt) ||
				   (AppMain.Controller[i].Status == CController.ETaskStatus.Breakpoint))
				{
					if(i <= 16)
					{
						lstTasks.Items.Add(new SListItem("Task " + i, i));
					}
					else
					{
						int nTrapNum = i - 16;
						lstTasks.Items.Add(new SListItem("Trap " + nTrapNum, 
										   AppMain.Controller.GetSpelTaskID(i)));
					}
				}
			}

			// A single entry is preselected, so the Enter key (AcceptButton) resumes it right
			// away.
			if(lstTasks.Items.Count == 1)
			{
				lstTasks.SetSelected(0, true);
				btnResume.Enabled = true;
			}

    		Utils.MyPerformScaling(this);
	    	AppMain.CenterOnMainForm(this);
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				try
				{
					ClearVariables();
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
	} // end of class frmResumeTasks
} // end of namespace beldaTo
#pragma warning restore 1591
