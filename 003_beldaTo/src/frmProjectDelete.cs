/*
 * Runs a modal dialog where the user picks a drive and then a project from the list, and confirms
 * deleting it. Choosing a drive re-roots the list, and clicking an entry enables Delete only for a
 * project. Delete or a double-click shows a yes/no prompt naming the project and drive. On Yes the
 * form closes with OK but removes no files itself, leaving the caller to act on the public
 * projectList selection.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using beldaNor;
#endregion

namespace beldaTo
{
	internal class frmProjectDelete : System.Windows.Forms.Form
	{
		public beldaNor.zalvoLix projectList;
		private beldaNor.ecLabel lblProjectToDelete;
		public beldaNor.ecDriveCombo cmbDrives;
		private beldaNor.ecLabel lblProjectDrive;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecButton btnDelete;
		private beldaNor.ecGroupBox gboxProjectDelete;
		#region " Windows Form Designer generated code "
		
		/// <summary>
		/// Load and the help handlers use this for centering and help, so it must be set before the
		/// form is shown.
		/// </summary>
		public ecCore AppMain;
		
		public frmProjectDelete(): base()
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
			this.projectList = new beldaNor.zalvoLix();
			this.lblProjectToDelete = new beldaNor.ecLabel();
			this.cmbDrives = new beldaNor.ecDriveCombo();
			this.lblProjectDrive = new beldaNor.ecLabel();
			this.btnCancel = new beldaNor.ecButton();
			this.btnDelete = new beldaNor.ecButton();
			this.gboxProjectDelete = new beldaNor.ecGroupBox();
			this.gboxProjectDelete.SuspendLayout();
			this.SuspendLayout();
			// 
			// projectList
			// 
			this.projectList.Location = new System.Drawing.Point(11, 76);
			this.projectList.Name = "projectList";
			this.projectList.ProjectFileExtension = null;
			this.projectList.RootDir = null;
			this.projectList.Size = new System.Drawing.Size(183, 179);
			this.projectList.TabIndex = 3;
			// 
			// lblProjectToDelete
			// 
			this.lblProjectToDelete.AutoSize = true;
			this.lblProjectToDelete.CaptionID = 168;
			this.lblProjectToDelete.Location = new System.Drawing.Point(8, 60);
			this.lblProjectToDelete.Name = "lblProjectToDelete";
			this.lblProjectToDelete.Size = new System.Drawing.Size(93, 13);
			this.lblProjectToDelete.TabIndex = 2;
			this.lblProjectToDelete.Text = "Project To Delete:";
			// 
			// cmbDrives
			// 
			this.cmbDrives.Drive = null;
			this.cmbDrives.Location = new System.Drawing.Point(11, 32);
			this.cmbDrives.Name = "cmbDrives";
			this.cmbDrives.Size = new System.Drawing.Size(183, 22);
			this.cmbDrives.TabIndex = 1;
			// 
			// lblProjectDrive
			// 
			this.lblProjectDrive.AutoSize = true;
			this.lblProjectDrive.CaptionID = 167;
			this.lblProjectDrive.Location = new System.Drawing.Point(8, 16);
			this.lblProjectDrive.Name = "lblProjectDrive";
			this.lblProjectDrive.Size = new System.Drawing.Size(71, 13);
			this.lblProjectDrive.TabIndex = 0;
			this.lblProjectDrive.Text = "Project Drive:";
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = 2;
			this.btnCancel.Location = new System.Drawing.Point(228, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnDelete
			// 
			this.btnDelete.CaptionID = 5;
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(228, 12);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 24);
			this.btnDelete.TabIndex = 1;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// gboxProjectDelete
			// 
			this.gboxProjectDelete.Controls.Add(this.projectList);
			this.gboxProjectDelete.Controls.Add(this.lblProjectToDelete);
			this.gboxProjectDelete.Controls.Add(this.cmbDrives);
			this.gboxProjectDelete.Controls.Add(this.lblProjectDrive);
			this.gboxProjectDelete.Location = new System.Drawing.Point(8, 4);
			this.gboxProjectDelete.Name = "gboxProjectDelete";
			this.gboxProjectDelete.Size = new System.Drawing.Size(208, 268);
			this.gboxProjectDelete.TabIndex = 0;
			this.gboxProjectDelete.TabStop = false;
			// 
			// frmProjectDelete
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(319, 280);
			this.Controls.Add(this.gboxProjectDelete);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDelete);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProjectDelete";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Delete Project";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectDelete_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectDelete_HelpRequested);
			this.Load += new System.EventHandler(this.frmProjectDelete_Load);
			this.gboxProjectDelete.ResumeLayout(false);
			this.gboxProjectDelete.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion 
		
		private void  frmProjectDelete_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			
			
			this.AcceptButton = this.btnDelete;
			this.CancelButton = this.btnCancel;
			
			Utils.MyPerformScaling(this);
			this.AppMain.CenterOnMainForm(this);
			
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption(120);
			
			this.projectList.Click += new beldaNor.zalvoLix.ClickEventHandler(projectList_Click);
			this.projectList.DoubleClick += new beldaNor.zalvoLix.DoubleClickEventHandler(projectList_DoubleClick);
			this.cmbDrives.SelectionChanged += new beldaNor.ecDriveCombo.SelectionChangedEventHandler(cmbDrives_SelectionChanged);
		}
		
		private void  btnDelete_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Show confirm dialog
			string path = null;
			string tempname = null;
			
			// Keeps only the part after the first "Projects" and one separator, e.g.
			// "C:\App\Projects\Demo" gives "Demo", which goes into the prompt together with the
			// drive.
			path = projectList.Path;
			
			// Remove proj path 
			string compPath = "Projects";
			int idx = path.IndexOf(compPath);
			path = path.Substring(idx + compPath.Length + 1);
			
			tempname = String.Format(CCaptions.GetCaption(447), path, cmbDrives.Drive);
			DialogResult confirm = ecCore.AskYesNo(tempname);
			
			// No keeps the dialog open; Yes closes it with OK, and the deletion itself is left to
			// the caller.
			if (confirm == System.Windows.Forms.DialogResult.No) // Don't Delete
				return ;
			
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}
		
		private void  projectList_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Delete is available only for a project entry, never for a folder.
			if (this.projectList.SelectionType == zalvoLix.eSelectionType.eProjectFolder)
				this.btnDelete.Enabled = false;
			else
				this.btnDelete.Enabled = true;
		}
		
		private void  frmProjectDelete_HelpButtonClicked(System.Object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
		{
			eventArgs.Cancel = true;
			this.AppMain.ShowHelp(EHelpID.ProjectDelete); // Delete a project file
		}
		
		private void  frmProjectDelete_HelpRequested(System.Object eventSender, System.Windows.Forms.HelpEventArgs eventArgs)
		{
			this.AppMain.ShowHelp(EHelpID.ProjectDelete); // Delete a project file
		}
		
		private void  cmbDrives_SelectionChanged()
		{
			// Same re-rooting as in the copy dialog: the drive's first two characters plus AppDir.
			this.projectList.RootDir = this.cmbDrives.Drive.Substring(0, (Math.Min(2, this.cmbDrives.Drive.Length))) + ecCore.AppDir;
		}
		
		/// <summary>
		/// A double-click runs the same confirmation as the Delete button; the string argument from
		/// the list is ignored.
		/// </summary>
		private void  projectList_DoubleClick(System.String param0)
		{
			this.btnDelete_Click(null, null);
		}
	}
}
