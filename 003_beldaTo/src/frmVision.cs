/*
 * Hosts a ctlVisionGuide control as an MDI child window working on one CVision object, and passes
 * edit, help and reset commands on to that control. Activation and the control's ClipboardChanged
 * event enable the main window's File and Edit commands, and deactivation disables the File
 * commands again; m_activated keeps a background form from changing the Edit commands. Load scales
 * the saved bounds and either applies them at once or hands them to Resize until the window state
 * is Normal. Closing asks whether to save changed vision data before the control is cleaned up.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using beldaNor;
using jalmeTix;
using System.Drawing;

namespace beldaTo
{
	/// <summary>
	/// Summary description for frmVision.
	/// </summary>
	internal class frmVision : CMyMdiChild
	{
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVision));
			this.ctlVG = new jalmeTix.ctlVisionGuide();
			this.SuspendLayout();
			// 
			// ctlVG
			// 
			this.ctlVG.Location = new System.Drawing.Point(0, 0);
			this.ctlVG.Name = "ctlVG";
			this.ctlVG.Size = new System.Drawing.Size(852, 536);
			this.ctlVG.TabIndex = 0;
			// 
			// frmVision
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(852, 537);
			this.Controls.Add(this.ctlVG);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmVision";
			this.Text = "Vision Guide";
			this.Deactivate += new System.EventHandler(this.frmVision_Deactivate);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmVision_FormClosed);
			this.Activated += new System.EventHandler(this.frmVision_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVision_FormClosing);
			this.Load += new System.EventHandler(this.frmVision_Load);
			this.Resize += new System.EventHandler(this.frmVision_Resize);
			this.ResumeLayout(false);

		}
		#endregion

		// IMPORTANT: ctlVisionGuide is public because some ecDLL modules use manual event triggers
		// for certain things so ecDLL has to get to the methods in ctlVisionGuide
		public ctlVisionGuide ctlVG;
		private System.ComponentModel.Container components = null;

		private CVision m_vision;

		/// <summary>
		/// True between an Activated event and the next Deactivate; ActivateFromModal and the
		/// clipboard handler both read it.
		/// </summary>
		private bool m_activated;

		/// <summary>
		/// Scaled size worked out in Load; m_sizeNotSet stays true while that size still waits to
		/// be applied because the window was not Normal at load time.
		/// </summary>
		private System.Drawing.Size m_size;
		private bool m_sizeNotSet;

		public frmVision(CVision vision)
		{
			bool ok = false;
			// ok turns true only after InitializeComponent returns, so if it throws, the finally
			// block disposes the half-built form before the exception leaves the constructor.
			try {
				m_vision = vision;
				m_activated = false;
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

				InitializeComponent();

				ok = true;
			}
			finally {
				if (!ok) {
					base.Dispose(true);
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		public bool IsActivated
		{ get { return m_activated; } }

		public void ActivateFromModal()
		{
			// When already active, the Activated handler is run directly, with null event args, to
			// refresh the command states and the control; otherwise Activate goes through the
			// normal event path.
			if (m_activated == true) {
				// We've already been activated, so just handle the equivalent of activated.
				frmVision_Activated(this, null);
			}
			else {
				Activate();
			}
		}

		public override void Copy()
		{
			ctlVG.Copy();
		}

		public override void Cut()
		{
			ctlVG.Cut();
		}

		public bool OKToSave()
		{
			bool retval = ctlVG.OKToSave();
			return retval;
		}

		public void Reset()
		{
			ctlVG.Reset();
		}

		public override void Paste()
		{
			ctlVG.Paste();
		}

		public override void Restore()
		{
			string caption;
			DialogResult response;

			// The question names the project's vision file; answering No leaves the data and
			// commands untouched.
			caption = String.Format(CCaptions.GetCaption((int) ecCaption.CAP_VISION_RESTORE_QUESTION),
				m_vision.ProjectName + ".vis");
			response = ecCore.AskYesNo(caption);
			if (response == DialogResult.No) {
				return;
			}

			// After the data is reloaded from disk, the network camera files and the parser's
			// vision file list are refreshed and the control reset; Save and Restore are then
			// disabled because nothing is left unsaved.
			ctlVG.ShowModel(false, true);
			m_vision.Load();
			m_vision.UpdateNetworkCameraFiles((int) CVision.VisionSaveCode.SAVECODE_NEW_OR_DELETE, true);
			AppMain.Project.UpdateParserVisionFiles();
			ctlVG.Reset();
			AppMain.EnableGUICommand("FileSave", false);
			AppMain.EnableGUICommand("FileRestore", false);
			AppMain.VisionGuide.UpdateFormTitle();
		}
		
		public override bool Save()
		{
			bool savebool = true;

            // Only a true result from SaveProject disables Save and Restore; on failure they keep
            // their state so the user can try again.
            bool retval = AppMain.VisionGuide.SaveProject();
			if (retval == savebool) {
				AppMain.EnableGUICommand("FileSave", false);
				AppMain.EnableGUICommand("FileRestore", false);
			}

			return retval;
		}

		public override void ShowHelp()
		{
			ctlVG.ShowHelp();
		}

		private void frmVision_Load(object sender, System.EventArgs e)
		{
			Size size;

			// Example: restore bounds of 800 by 600 inside an MDI parent become 800 by 580 before
			// Utils.ScaleSize converts them.
			m_size = new Size(this.RestoreBounds.Width, this.RestoreBounds.Height);
			if (IsMdiChild) {
				// must make it slightly shorter
				m_size.Height = m_size.Height - 20;
			}
			size = Utils.ScaleSize(m_size.Width, m_size.Height);
			m_size = size;

			ctlVG.ClipboardChanged += new beldaNor.ClipboardChangedEventHandler(ctlVG_ClipboardChanged);

			ctlVG.Vision = m_vision;
			ctlVG.Initialize();
			// Only a Normal window gets the size now; otherwise m_sizeNotSet hands it to the first
			// Resize that finds the window Normal.
			if (this.WindowState == FormWindowState.Normal) {
				m_sizeNotSet = false;
				this.Size = m_size;
			}
			else {
				m_sizeNotSet = true;
			}
		}

		private void frmVision_Resize(object sender, System.EventArgs e)
		{
			if (this.WindowState == FormWindowState.Normal && m_sizeNotSet == true) {
				m_sizeNotSet = false;
				this.Size = m_size;
			}
		}

		private void frmVision_Activated(object sender, System.EventArgs e)
		{
			AppMain.EnableGUICommand("FileClose", true);
			AppMain.EnableGUICommand("FileSave", m_vision.Changed);
			AppMain.EnableGUICommand("FileRestore", m_vision.Changed);

			if (m_activated == false) {
				m_activated = true;
			}

			// Make sure the video button is not pressed, because it has never happened and don't know
			// if it will.
			AppMain.RunWindow.EnableVideo(false);

			ctlVG.Activate();
			bool copyEnabled=false, pasteEnabled=false;
			// The control reports which clipboard operations apply; Cut always follows Copy's
			// state.
			ctlVG.GetClipboardStatus(ref copyEnabled, ref pasteEnabled);
			AppMain.EnableGUICommand("EditCopy", copyEnabled);
			AppMain.EnableGUICommand("EditCut", copyEnabled);
			AppMain.EnableGUICommand("EditPaste", pasteEnabled);
		}

		private void frmVision_Deactivate(object sender, System.EventArgs e)
		{
			AppMain.EnableGUICommand("FileClose", false);
			AppMain.EnableGUICommand("FileSave", false);
			AppMain.EnableGUICommand("FileRestore", false);

			// Cleared so ClipboardChanged events from this control stop changing the Edit commands
			// while another window is active.
			m_activated = false;

			ctlVG.Deactivate();
		}

		private void frmVision_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			AppMain.VisionGuide.SetVGWindowClosed();
		}

		private void frmVision_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			DialogResult retval;

			// Cancel keeps the form open; Yes cleans up and saves, keeping the form open if saving
			// fails; No cleans up and reloads from disk so the unsaved edits are dropped from the
			// CVision object.
			if (m_vision.Changed == true) {
				retval = Utils.AskYesNoCancel(CCaptions.GetCaption((int) ecCaption.CAP_SAVE_CHANGED_DATA));
				switch (retval) {
					case DialogResult.Cancel:
						e.Cancel = true;
						break;
					case DialogResult.Yes:
						ctlVG.CleanUpForClosing();
						if (m_vision.Save() == false) {
							e.Cancel = true;
						}
						break;
					case DialogResult.No:
						e.Cancel = false;

						// Cleanup for closing will do some cleanup so "Save" doesn't complain,
						// but then we reload the vision data to get rid of unsaved changes.
						ctlVG.CleanUpForClosing();
						m_vision.Load();
						break;
				}
			}
			else {
				// Unchanged data still needs the control's cleanup before the form goes away.
				ctlVG.CleanUpForClosing();
			}
		}

		private void ctlVG_ClipboardChanged(object sender, beldaNor.ClipboardChangedEventArgs e)
		{
			// Only the active form's control may set the shared Edit commands.
			if (m_activated == true) {
				AppMain.EnableGUICommand("EditCopy", e.CanCopyCut);
				AppMain.EnableGUICommand("EditCut", e.CanCopyCut);
				AppMain.EnableGUICommand("EditPaste", e.CanPaste);
			}
		}

	}  // end of beldaTo.frmVision class
}  // end of beldaTo namespace
