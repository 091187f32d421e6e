/*
 * An MDI child window that hosts a ctlGUIBuilder control bound to one CGUIBuilder, passing edit
 * commands to it and keeping the main window's toolbar commands in step. The CGUIBuilder comes in
 * through the constructor and is handed to the control in the Load handler before Initialize.
 * Activated and Deactivate set m_activated and switch File and Edit commands on or off, and the
 * control's clipboard and undo events change commands only while m_activated is true. Closing with
 * unsaved changes asks whether to save, discard or cancel, and the closed handler tells
 * AppMain.GUIBuilder that the window is gone.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;
using renleRio;


#endregion

namespace beldaTo
{
	internal class frmGUIBuilder : beldaTo.CMyMdiChild
	{
        private Container components;
        public renleRio.ctlGUIBuilder ctlGUIBuilder;

        private CGUIBuilder m_guiBuilder;	//Current GUIBuilder
        private bool m_activated;

        /// <summary>
        /// If designer setup throws, the partly built form is disposed before the exception is
        /// rethrown.
        /// </summary>
        public frmGUIBuilder(CGUIBuilder guiBuilder)
        {
            try
            {
                m_guiBuilder = guiBuilder;
                m_activated = false;

                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
            }
            catch
            {
                this.Dispose(true);
                throw;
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
                    IDisposable tmpVar = components;
                    if ((object)tmpVar != null)
                    {
                        tmpVar.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGUIBuilder));
			this.ctlGUIBuilder = new renleRio.ctlGUIBuilder();
			this.SuspendLayout();
			// 
			// ctlGUIBuilder
			// 
			this.ctlGUIBuilder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctlGUIBuilder.Location = new System.Drawing.Point(0, 0);
			this.ctlGUIBuilder.Name = "ctlGUIBuilder";
			this.ctlGUIBuilder.Size = new System.Drawing.Size(854, 538);
			this.ctlGUIBuilder.TabIndex = 0;
			// 
			// frmGUIBuilder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(854, 538);
			this.Controls.Add(this.ctlGUIBuilder);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmGUIBuilder";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "GUI Builder";
			this.Deactivate += new System.EventHandler(this.frmGUIBuilder_Deactivate);
			this.Load += new System.EventHandler(this.frmGUIBuilder_Load);
			this.Activated += new System.EventHandler(this.frmGUIBuilder_Activated);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGUIBuilder_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmGUIBuilder_FormClosing);
			this.Resize += new System.EventHandler(this.frmGUIBuilder_Resize);
			this.ResumeLayout(false);

		}
		#endregion

        public override void Copy()
        {
            ctlGUIBuilder.Copy();
        }

        public override void Cut()
        {
            ctlGUIBuilder.Cut();
        }

        public override void Paste()
        {
            ctlGUIBuilder.Paste();
        }

        public override void Undo()
        {
            ctlGUIBuilder.Undo();
        }

        public void Reset()
        {
            ctlGUIBuilder.Reset();
        }

        /// <summary>
        /// Asks for confirmation, then reloads the .gui file, updates the parser's copy and resets
        /// the control. Save and Restore are disabled afterwards because the data now matches the
        /// file.
        /// </summary>
        public override void Restore()
        {
            string s = null;
            s = string.Format(CCaptions.GetCaption(427), m_guiBuilder.ProjectName + ".gui"); //"Are you sure you want to restore '{0}' to its last save point?");
            DialogResult rslt = ecCore.AskYesNo(s);
            if (rslt == DialogResult.No)
            {
                return;
            }

            //Reload the file
            m_guiBuilder.Load();

            //Update the parser
            AppMain.Project.UpdateParserGUIBuilderFiles();

            //Update controls
            ctlGUIBuilder.Reset();

            //Disable Restore and Save toolbar buttons
            AppMain.EnableGUICommand("FileSave", false);
            AppMain.EnableGUICommand("FileRestore", false);
            return;
        }

        /// <summary>
        /// Saves through AppMain.GUIBuilder.SaveProject rather than m_guiBuilder; when saving
        /// fails, the Save and Restore buttons are left as they were.
        /// </summary>
        public override bool Save()
        {
            bool success;
            success = AppMain.GUIBuilder.SaveProject();

            //Disable Restore and Save toolbar buttons
            if (success == true)
            {
                AppMain.EnableGUICommand("FileSave", false);
                AppMain.EnableGUICommand("FileRestore", false);
            }

            return success;
        }

        public override void ShowHelp()
        {
            ctlGUIBuilder.ShowHelp();
        }

        /// <summary>
        /// Reads clipboard and undo state from the control and applies it to the Edit commands; it
        /// runs on activation and on each undo change while active.
        /// </summary>
        public void UpdateToolbar()
        {
            bool canCopyCut = false, canPaste = false;
            ctlGUIBuilder.GetClipboardStatus(ref canCopyCut, ref canPaste);

            AppMain.EnableGUICommand("EditCopy", canCopyCut);
            AppMain.EnableGUICommand("EditCut", canCopyCut);
            AppMain.EnableGUICommand("EditPaste", canPaste);
            AppMain.EnableGUICommand("EditUndo", ctlGUIBuilder.CanUndo());
        }

        /// <summary>
        /// Save and Restore follow the builder's Changed flag each time the window gains focus.
        /// </summary>
        private void frmGUIBuilder_Activated(System.Object sender, System.EventArgs e)
        {
            //Enable related toolbar buttons
            AppMain.EnableGUICommand("FileClose", true);
            AppMain.EnableGUICommand("FileSave", m_guiBuilder.Changed);
            AppMain.EnableGUICommand("FileRestore", m_guiBuilder.Changed);

            //Update clipboard and undo tool buttons
            m_activated = true;
            UpdateToolbar();
        }

        /// <summary>
        /// Switches off this window's File commands and clears m_activated, which stops the
        /// control's clipboard and undo handlers from touching the toolbar.
        /// </summary>
        private void frmGUIBuilder_Deactivate(System.Object sender, System.EventArgs e)
        {
            //Disable related toolbar buttons
            AppMain.EnableGUICommand("FileClose", false);
            AppMain.EnableGUICommand("FileSave", false);
            AppMain.EnableGUICommand("FileRestore", false);
            m_activated = false;
            return;
        }

        private void frmGUIBuilder_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Clear the active window variable
            AppMain.GUIBuilder.SetWindowClosed();
            //A designer surface cleaned up later must not reach the closed window
            ctlGUIBuilder.UndoChanged -= new beldaNor.UndoEventHandler(ctlGUIBuilder_UndoChanged);
        }

        /// <summary>
        /// Nothing is asked when Changed is false. Yes cancels the close if saving fails, No
        /// reloads the saved file so the in-memory builder drops the unsaved edits, and Cancel
        /// keeps the window open.
        /// </summary>
        private void frmGUIBuilder_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Check for Changed flag
            if (m_guiBuilder.Changed)
            {
                //Ask to save the changes
                DialogResult rslt = Utils.AskYesNoCancel(CCaptions.GetCaption(3271));
                switch (rslt)
                {
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    case DialogResult.Yes:
                        if (!m_guiBuilder.Save())
                        {
                            e.Cancel = true;
                        }
                        break;
                    default:	//No
                        e.Cancel = false;
                        m_guiBuilder.Load();	//reload original file
                        break;
                }
            }
        }

        /// <summary>
        /// Scaling, binding and event hookup happen before Initialize, so the control starts with
        /// its builder and handlers in place.
        /// </summary>
        private void frmGUIBuilder_Load(System.Object sender, System.EventArgs e)
        {
            Utils.MyPerformScaling(this);

            ctlGUIBuilder.GUIBuilder = m_guiBuilder;
            ctlGUIBuilder.ClipboardChanged += new beldaNor.ClipboardChangedEventHandler(ctlGUIBuilder_ClipboardChanged);
            ctlGUIBuilder.UndoChanged += new beldaNor.UndoEventHandler(ctlGUIBuilder_UndoChanged);
            ctlGUIBuilder.Initialize();
        }

        private void frmGUIBuilder_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Updates the commands only while this window is active, so an inactive window never
        /// changes the shared toolbar.
        /// </summary>
        private void ctlGUIBuilder_ClipboardChanged(object sender, ClipboardChangedEventArgs e)
        {
            if (m_activated)
            {
                AppMain.EnableGUICommand("EditCopy", e.CanCopyCut);
                AppMain.EnableGUICommand("EditCut", e.CanCopyCut);
                AppMain.EnableGUICommand("EditPaste", e.CanPaste);
            }
        }

        private void ctlGUIBuilder_UndoChanged(object sender, UndoEventArgs e)
        {
            // Undo is likewise only driven while this window is active.
            if (m_activated)
                UpdateToolbar();
        }
    }
}
