/*
 * Runs a modal dialog that copies the open project to a new folder, chosen through a drive box, a
 * folder list and a typed name. Picking a drive re-roots the list. Clicking an entry toggles the
 * New Folder button and may fill in the name. The name box takes only letters, digits and
 * underscores. On OK the dialog builds the destination path and rejects one that holds the open
 * project. It asks before replacing an existing folder, saves the workspace and calls the
 * project's copy routine, and closes with OK only when that copy succeeds.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using beldaNor;
#endregion

namespace beldaTo
{
	internal class frmProjectCopy : System.Windows.Forms.Form
	{
		public beldaNor.landaRen txtProjectName;
		public beldaNor.zalvoLix projectList;
		private beldaNor.ecLabel lblDestProjectName;
		private beldaNor.ecLabel lblProjectFolder;
		public beldaNor.ecDriveCombo cmbDrives;
		private beldaNor.ecLabel lblDesintationDrive;
		private beldaNor.ecButton btnNewFolder;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecGroupBox gboxProjectCopy;
		#region " Windows Form Designer generated code "
		
		/// <summary>
		/// Load, the OK handler and the help handlers all use this, so the caller must assign it
		/// before the form is shown.
		/// </summary>
		public ecCore AppMain;
		
		public frmProjectCopy(): base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		
		//Form overrides dispose to clean up the component list.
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

		//Required by the Windows Form Designer
		private System.ComponentModel.Container components = null;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		private void  InitializeComponent()
		{
			this.txtProjectName = new beldaNor.landaRen();
			this.projectList = new beldaNor.zalvoLix();
			this.lblDestProjectName = new beldaNor.ecLabel();
			this.lblProjectFolder = new beldaNor.ecLabel();
			this.cmbDrives = new beldaNor.ecDriveCombo();
			this.lblDesintationDrive = new beldaNor.ecLabel();
			this.btnNewFolder = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.btnOK = new beldaNor.ecButton();
			this.gboxProjectCopy = new beldaNor.ecGroupBox();
			this.gboxProjectCopy.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtProjectName
			// 
			this.txtProjectName.Location = new System.Drawing.Point(11, 32);
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new System.Drawing.Size(183, 20);
			this.txtProjectName.TabIndex = 1;
			this.txtProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProjectName_KeyPress);
			this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
			// 
			// projectList
			// 
			this.projectList.Location = new System.Drawing.Point(12, 128);
			this.projectList.Name = "projectList";
			this.projectList.ProjectFileExtension = null;
			this.projectList.RootDir = null;
			this.projectList.Size = new System.Drawing.Size(183, 179);
			this.projectList.TabIndex = 5;
			// 
			// lblDestProjectName
			// 
			this.lblDestProjectName.AutoSize = true;
			this.lblDestProjectName.CaptionID = 164;
			this.lblDestProjectName.Location = new System.Drawing.Point(8, 16);
			this.lblDestProjectName.Name = "lblDestProjectName";
			this.lblDestProjectName.Size = new System.Drawing.Size(130, 13);
			this.lblDestProjectName.TabIndex = 0;
			this.lblDestProjectName.Text = "Destination Project &Name:";
			// 
			// lblProjectFolder
			// 
			this.lblProjectFolder.AutoSize = true;
			this.lblProjectFolder.CaptionID = 2074;
			this.lblProjectFolder.Location = new System.Drawing.Point(9, 112);
			this.lblProjectFolder.Name = "lblProjectFolder";
			this.lblProjectFolder.Size = new System.Drawing.Size(108, 13);
			this.lblProjectFolder.TabIndex = 4;
			this.lblProjectFolder.Text = "&Select Project Folder:";
			// 
			// cmbDrives
			// 
			this.cmbDrives.Drive = null;
			this.cmbDrives.Location = new System.Drawing.Point(11, 80);
			this.cmbDrives.Name = "cmbDrives";
			this.cmbDrives.Size = new System.Drawing.Size(183, 22);
			this.cmbDrives.TabIndex = 3;
			// 
			// lblDesintationDrive
			// 
			this.lblDesintationDrive.AutoSize = true;
			this.lblDesintationDrive.CaptionID = 165;
			this.lblDesintationDrive.Location = new System.Drawing.Point(8, 64);
			this.lblDesintationDrive.Name = "lblDesintationDrive";
			this.lblDesintationDrive.Size = new System.Drawing.Size(91, 13);
			this.lblDesintationDrive.TabIndex = 2;
			this.lblDesintationDrive.Text = "Destination Dri&ve:";
			// 
			// btnNewFolder
			// 
			this.btnNewFolder.CaptionID = 2075;
			this.btnNewFolder.Location = new System.Drawing.Point(220, 132);
			this.btnNewFolder.Name = "btnNewFolder";
			this.btnNewFolder.Size = new System.Drawing.Size(80, 24);
			this.btnNewFolder.TabIndex = 3;
			this.btnNewFolder.Text = "New &Folder...";
			this.btnNewFolder.UseVisualStyleBackColor = true;
			this.btnNewFolder.Click += new System.EventHandler(this.btnNewFolder_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = 2;
			this.btnCancel.Location = new System.Drawing.Point(220, 46);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.CaptionID = 1;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(220, 12);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// gboxProjectCopy
			// 
			this.gboxProjectCopy.Controls.Add(this.txtProjectName);
			this.gboxProjectCopy.Controls.Add(this.projectList);
			this.gboxProjectCopy.Controls.Add(this.lblDestProjectName);
			this.gboxProjectCopy.Controls.Add(this.lblProjectFolder);
			this.gboxProjectCopy.Controls.Add(this.cmbDrives);
			this.gboxProjectCopy.Controls.Add(this.lblDesintationDrive);
			this.gboxProjectCopy.Location = new System.Drawing.Point(8, 4);
			this.gboxProjectCopy.Name = "gboxProjectCopy";
			this.gboxProjectCopy.Size = new System.Drawing.Size(204, 316);
			this.gboxProjectCopy.TabIndex = 0;
			this.gboxProjectCopy.TabStop = false;
			// 
			// frmProjectCopy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(307, 328);
			this.Controls.Add(this.gboxProjectCopy);
			this.Controls.Add(this.btnNewFolder);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProjectCopy";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Copy Project";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectCopy_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectCopy_HelpRequested);
			this.Load += new System.EventHandler(this.frmProjectCopy_Load);
			this.gboxProjectCopy.ResumeLayout(false);
			this.gboxProjectCopy.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion 
		
		private void  frmProjectCopy_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			
			// With these set, Enter activates btnOK and Esc activates btnCancel.
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			
			int index = 0;
			
			// Starts the New Folder button in the same state that projectList_Click keeps it in
			// afterwards: enabled only while the selection is a folder.
			if (this.projectList.SelectionType == beldaNor.zalvoLix.eSelectionType.eProjectFolder)
				this.btnNewFolder.Enabled = true;
			else
				this.btnNewFolder.Enabled = false;
			
			// Limits names to 24 characters and turns off the input method editor. The empty
			// ContextMenu takes the place of the default edit menu, so there is no right-click
			// paste and Ctrl+V, which the key filter checks, is the paste route left.
			this.txtProjectName.MaxLength = 24;
			this.txtProjectName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtProjectName.ContextMenu = new ContextMenu();
			this.txtProjectName.SelectedText = AppMain.Project.Name;
			
			// load captions
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption(119); // "Copy Project"
			
			this.projectList.Click += new beldaNor.zalvoLix.ClickEventHandler(projectList_Click);
			this.cmbDrives.SelectionChanged += new beldaNor.ecDriveCombo.SelectionChangedEventHandler(cmbDrives_SelectionChanged);
			
			// Languages 1, 3, 4 and 5 widen the three buttons and the form by 20 each; language 2
			// and any other value keep the designer sizes. This runs before MyPerformScaling, so
			// scaling works on the widened sizes.
			index = ecCore.LangID;
			switch (index)
			{
				case 1:
					
					this.btnOK.Width = this.btnOK.Width + 20;
					this.btnCancel.Width = this.btnCancel.Width + 20;
					this.btnNewFolder.Width = this.btnNewFolder.Width + 20;
					
					
					this.Width = this.Width + 20;
					break;
				case 2:
					 
					break;
				case 3:
					 

					
					this.btnOK.Width = this.btnOK.Width + 20;
					this.btnCancel.Width = this.btnCancel.Width + 20;
					this.btnNewFolder.Width = this.btnNewFolder.Width + 20;
					
					
					this.Width = this.Width + 20;
					break;
				case 4:
				case 5:
					 
					
					this.btnOK.Width = this.btnOK.Width + 20;
					this.btnCancel.Width = this.btnCancel.Width + 20;
					this.btnNewFolder.Width = this.btnNewFolder.Width + 20;
					
					this.Width = this.Width + 20;
					break;
			}
			
			// Setting Text after the SelectedText insert leaves exactly the project name in the
			// box and raises TextChanged, which enables OK for a non-empty name.
			this.txtProjectName.Text = AppMain.Project.Name;
			
			Utils.MyPerformScaling(this);
			
			// Centering comes last so it uses the final, scaled size.
			this.AppMain.CenterOnMainForm(this);
		}
		
		private void  cmbDrives_SelectionChanged()
		{
			// Keeps the first two characters of the drive, e.g. "D:" from "D:\", and appends
			// AppDir; Math.Min avoids an exception for a drive string shorter than two characters.
			this.projectList.RootDir = this.cmbDrives.Drive.Substring(0, (Math.Min(2, this.cmbDrives.Drive.Length))) + ecCore.AppDir;
		}
		
		private void  btnOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			string errorMessage = "";
			
			string path = null;
			
			path = "";
			
			errorMessage = "";
			
			if (this.txtProjectName.Text == "")
				errorMessage = CCaptions.GetCaption(1044); // "Please enter new project name...."
			else
			{
				// Check if target directory exist, shouldn't be possible other than child
				if (this.projectList.SelectionType == beldaNor.zalvoLix.eSelectionType.eProjectFolder)
					path = this.projectList.Path;
				else
					path = this.projectList.ParentPath;
				
				// With a folder selected the copy goes inside it; with a project selected it
				// becomes a sibling of that project. The trailing backslash added below matches
				// ProjectDir's form, and the case-insensitive compare rejects copying onto the
				// open project itself or onto a folder that contains it.
				path = path + "\\" + this.txtProjectName.Text;
				
				// Check if to save the project from the project folder -> in that case show an error message
				if (AppMain.Project.ProjectDir.StartsWith(path + "\\", StringComparison.OrdinalIgnoreCase))
					errorMessage = CCaptions.GetCaption(359);
			}
			
			// Display any error and cancel operation
			if (errorMessage != "")
			{
				// On an error the dialog stays open and focus returns to the name box for
				// correction.
				ecCore.MsgBox(errorMessage);
				this.txtProjectName.Focus();
			}
			else
			{
				
				// If directory alreay exist -> ask user for confirm to overwrite it
				if (System.IO.Directory.Exists(path))
				{
					// The destination path is formatted into the prompt. No returns with the
					// dialog still open; Yes deletes the whole existing folder tree first, so its
					// old contents are gone even if the copy then fails.
					DialogResult confirm = ecCore.AskYesNo(string.Format(beldaNor.CCaptions.GetCaption(452), path));
					
					if (confirm == System.Windows.Forms.DialogResult.No) // Don't copy
						return ;
					
					// Remove the old project
					System.IO.Directory.Delete(path, true);
				}
				
				
				// Alwayes save project before copy to ensure consistency
				AppMain.Project.SaveProjectWorkspace(false);
				
				// Finally copy the project
				bool ok = AppMain.Project.CopyProjectFiles(AppMain.Project.ProjectDir, AppMain.Project.Name, path, this.txtProjectName.Text, false);
				
				// On a failed copy DialogResult stays unset, so the dialog remains open and the
				// caller never sees OK.
				if (!ok)
					return ;
				
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			
		}
		
		/// <summary>
		/// Selecting a project fills in its own name, so with ParentPath the target becomes that
		/// project's folder, e.g. Parent\Demo for project Demo, which exists and leads to the
		/// overwrite prompt on OK.
		/// </summary>
		private void  projectList_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Copy from current project is only possible for
			// project root folder or drive level
			if (this.projectList.SelectionType == beldaNor.zalvoLix.eSelectionType.eProjectFolder)
				this.btnNewFolder.Enabled = true;
			else
			{
				this.btnNewFolder.Enabled = false;
				// Autocomplete project name (=destination folder)
				this.txtProjectName.Text = this.projectList.ProjectName;
			}
		}
		
		private void  frmProjectCopy_HelpButtonClicked(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			// Cancelling the event skips the form's default help-cursor mode and opens the topic
			// directly; F1 reaches the same topic through HelpRequested.
			eventArgs.Cancel = true;
			this.AppMain.ShowHelp(EHelpID.ProjectCopy); // Copy a project
		}
		
		private void  frmProjectCopy_HelpRequested(System.Object eventSender, System.Windows.Forms.HelpEventArgs eventArgs)
		{
			this.AppMain.ShowHelp(EHelpID.ProjectCopy); // Copy a project
		}
		
		private void  btnNewFolder_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			frmNewFolder frmNewFolder = null;
			
			frmNewFolder = new frmNewFolder();
			
			frmNewFolder.ShowDialog();
			if (frmNewFolder.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// The new folder is added to the list only when the name dialog returns OK.
				this.projectList.AddFolder(frmNewFolder.NewFolder);
			}
		}
		
		/// <summary>
		/// Accepts letters, digits and underscores as judged by Utils.IsAlphaNumeric. Code 22 is
		/// Ctrl+V: the whole clipboard text is checked and one bad character clears the key, so
		/// "my_proj" passes while "my-proj" is refused entirely. An empty clipboard passes.
		/// Backspace (8) is kept, and any other key is checked on its own.
		/// </summary>
		private void  txtProjectName_KeyPress(System.Object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
		{
			KeyPressEventArgs e = eventArgs;
			int i = 0;
			string clpText = null;
			
			switch (e.KeyChar)
			{
				
				// Paste
				case (char) (22): 
					// Paste from clipboard
					clpText = Clipboard.GetText();
					for (i = 0; i < clpText.Length; i++)
					{
						char c = (char) clpText[i];
						string str = c.ToString();
						if (!Utils.IsAlphaNumeric(c) && str != "_")
						{
							e.KeyChar = '\0';
							break;
						}
					}
					 
					break;
				
				// Backspace
				case (char) (8): 
					 
					// allow backspace 
					 
					break;
				
				default: 
					switch (e.KeyChar)
					{
						
						// Allow all character except illegal
						default: 
							char kar = e.KeyChar;
							string str = kar.ToString();
							 
							// Filter out illegal filename chars
							if (!Utils.IsAlphaNumeric(e.KeyChar) && str != "_")
							{
								 e.KeyChar = '\0';
							}
							break;
					}
					
					break;
			}
		}
		
		/// <summary>
		/// OK simply tracks whether the box holds any text.
		/// </summary>
		private void  txtProjectName_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Enable the OK button only if using enterd a valid name
			if (this.txtProjectName.Text.Length > 0)
			{
				this.btnOK.Enabled = true;
			}
			else
				this.btnOK.Enabled = false;
		}
	}
}
