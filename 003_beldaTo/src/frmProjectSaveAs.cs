/*
 * A modal dialog that asks for a new project name and a destination folder for saving the open
 * project under a new name. On load it puts the current project name into the name box, loads
 * captions, widens the buttons for some languages, and hooks up the list and drive events.
 * Choosing a drive resets the folder list's root. OK builds the target path from the list
 * selection plus the typed name, refuses a path that contains the open project, and asks before
 * reusing an existing folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using beldaNor;

namespace beldaTo
{
	internal class frmProjectSaveAs : Form
	{
		public beldaNor.landaRen txtProjectName;

		public beldaNor.zalvoLix projectList;

		private beldaNor.ecLabel lbNewProjectName;

		private beldaNor.ecLabel lblProjectFolder;

		public beldaNor.ecDriveCombo cmbDrives;

		private beldaNor.ecLabel lblNewDrive;

		private beldaNor.ecButton btnNewFolder;

		private beldaNor.ecButton btnCancel;

		private beldaNor.ecButton btnOK;

		private beldaNor.ecGroupBox gboxProjectSaveAs;

		private IContainer components;

		/// <summary>
		/// Must be set before the form loads, because Load reads the project name from it and uses
		/// it to center the dialog.
		/// </summary>
		public ecCore AppMain;

		public frmProjectSaveAs()
		{
			base.Load += new EventHandler(frmProjectSaveAs_Load);
			base.HelpButtonClicked += new CancelEventHandler(frmProjectSaveAs_HelpButtonClicked);
			base.HelpRequested += new HelpEventHandler(frmProjectSaveAs_HelpRequested);
			this.InitializeComponent();
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtProjectName = new beldaNor.landaRen();
			this.projectList = new beldaNor.zalvoLix();
			this.lbNewProjectName = new beldaNor.ecLabel();
			this.lblProjectFolder = new beldaNor.ecLabel();
			this.cmbDrives = new beldaNor.ecDriveCombo();
			this.lblNewDrive = new beldaNor.ecLabel();
			this.btnNewFolder = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.btnOK = new beldaNor.ecButton();
			this.gboxProjectSaveAs = new beldaNor.ecGroupBox();
			this.gboxProjectSaveAs.SuspendLayout();
			base.SuspendLayout();
			this.txtProjectName.Location = new Point(11, 28);
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new Size(183, 20);
			this.txtProjectName.TabIndex = 1;
			this.txtProjectName.KeyPress += new KeyPressEventHandler(this.txtProjectName_KeyPress);
			this.txtProjectName.TextChanged += new EventHandler(this.txtProjectName_TextChanged);
			this.projectList.Location = new Point(12, 124);
			this.projectList.Name = "projectList";
			this.projectList.ProjectFileExtension = null;
			this.projectList.RootDir = null;
			this.projectList.Size = new Size(183, 179);
			this.projectList.TabIndex = 5;
			this.lbNewProjectName.AutoSize = true;
			this.lbNewProjectName.CaptionID = 1918;
			this.lbNewProjectName.Location = new Point(8, 12);
			this.lbNewProjectName.Name = "lbNewProjectName";
			this.lbNewProjectName.Size = new Size(99, 13);
			this.lbNewProjectName.TabIndex = 0;
			this.lbNewProjectName.Text = "New Project Name:";
			this.lblProjectFolder.AutoSize = true;
			this.lblProjectFolder.CaptionID = 2074;
			this.lblProjectFolder.Location = new Point(9, 108);
			this.lblProjectFolder.Name = "lblProjectFolder";
			this.lblProjectFolder.Size = new Size(108, 13);
			this.lblProjectFolder.TabIndex = 4;
			this.lblProjectFolder.Text = "Select Project Folder:";
			this.cmbDrives.Drive = null;
			this.cmbDrives.Location = new Point(11, 76);
			this.cmbDrives.Name = "cmbDrives";
			this.cmbDrives.Size = new Size(183, 22);
			this.cmbDrives.TabIndex = 3;
			this.lblNewDrive.AutoSize = true;
			this.lblNewDrive.CaptionID = 1919;
			this.lblNewDrive.Location = new Point(8, 60);
			this.lblNewDrive.Name = "lblNewDrive";
			this.lblNewDrive.Size = new Size(96, 13);
			this.lblNewDrive.TabIndex = 2;
			this.lblNewDrive.Text = "New Project Drive:";
			this.btnNewFolder.CaptionID = 6;
			this.btnNewFolder.Enabled = false;
			this.btnNewFolder.Location = new Point(224, 128);
			this.btnNewFolder.Name = "btnNewFolder";
			this.btnNewFolder.Size = new Size(80, 24);
			this.btnNewFolder.TabIndex = 3;
			this.btnNewFolder.Text = "New Folder...";
			this.btnNewFolder.UseVisualStyleBackColor = true;
			this.btnNewFolder.Click += new EventHandler(this.btnNewFolder_Click);
			this.btnCancel.CaptionID = 2;
			this.btnCancel.Location = new Point(224, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnOK.CaptionID = 1;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new Point(224, 10);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.gboxProjectSaveAs.Controls.Add(this.txtProjectName);
			this.gboxProjectSaveAs.Controls.Add(this.projectList);
			this.gboxProjectSaveAs.Controls.Add(this.lbNewProjectName);
			this.gboxProjectSaveAs.Controls.Add(this.lblProjectFolder);
			this.gboxProjectSaveAs.Controls.Add(this.cmbDrives);
			this.gboxProjectSaveAs.Controls.Add(this.lblNewDrive);
			this.gboxProjectSaveAs.Location = new Point(8, 4);
			this.gboxProjectSaveAs.Name = "gboxProjectSaveAs";
			this.gboxProjectSaveAs.Size = new Size(208, 312);
			this.gboxProjectSaveAs.TabIndex = 0;
			this.gboxProjectSaveAs.TabStop = false;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(314, 323);
			base.Controls.Add(this.gboxProjectSaveAs);
			base.Controls.Add(this.btnNewFolder);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.HelpButton = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmProjectSaveAs";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "Save Project As";
			this.gboxProjectSaveAs.ResumeLayout(false);
			this.gboxProjectSaveAs.PerformLayout();
			base.ResumeLayout(false);
		}

		private void frmProjectSaveAs_Load(object sender, EventArgs e)
		{
			base.AcceptButton = this.btnOK;
			base.CancelButton = this.btnCancel;
			// New Folder is enabled only while the list selection is a folder, and each click on
			// the list applies the same rule again.
			this.btnNewFolder.Enabled = (this.projectList.SelectionType == zalvoLix.ESelectionType.Folder);
			// The name is capped at 24 characters. The empty context menu removes the right-click
			// Paste, so typed and Ctrl+V input go through the KeyPress filter.
			this.txtProjectName.MaxLength = 24;
			this.txtProjectName.ImeMode = ImeMode.Disable;
			this.txtProjectName.ContextMenu = new ContextMenu();
			this.txtProjectName.SelectedText = this.AppMain.Project.Name;
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption(1917);
			this.projectList.Click += new beldaNor.zalvoLix.ClickEventHandler(this.projectList_Click);
			this.cmbDrives.SelectionChanged += new beldaNor.ecDriveCombo.SelectionChangedEventHandler(this.cmbDrives_SelectionChanged);
			// For language IDs 1, 3, 4 and 5, the three buttons and the form grow by 20 pixels
			// before scaling.
			switch (ecCore.LangID)
			{
				case 1:
				case 3:
				case 4:
				case 5:
					this.btnOK.Width += 20;
					this.btnCancel.Width += 20;
					this.btnNewFolder.Width += 20;
					base.Width += 20;
					break;
			}
			beldaNor.Utils.MyPerformScaling(this);
			this.AppMain.CenterOnMainForm(this);
		}

		private void cmbDrives_SelectionChanged()
		{
			// Keeps only the drive letter and colon, for example "D:" from "D:\", and appends the
			// application directory.
			this.projectList.RootDir = this.cmbDrives.Drive.Substring(0, 2) + ecCore.AppDir;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string text = null;
			string message = null;
			// A selected folder becomes the parent of the new project. Otherwise the parent of the
			// selected item is used, so "C:\Data" plus "Demo" gives "C:\Data\Demo".
			if (this.projectList.SelectionType == zalvoLix.ESelectionType.Folder)
			{
				text = this.projectList.Path;
			}
			else
			{
				text = this.projectList.ParentPath;
			}
			text += "\\" + this.txtProjectName.Text;
			// The trailing backslash is added because the result only matches when ProjectDir
			// itself ends in one. Case is ignored because Windows paths are case-insensitive. A
			// folder that contains the open project is refused as well.
			if (this.AppMain.Project.ProjectDir.StartsWith(text + "\\", StringComparison.OrdinalIgnoreCase))
			{
				message = beldaNor.CCaptions.GetCaption(359);
				ecCore.MsgBox(message);
			}
			else
			{
				// Answering No leaves the dialog open so another name can be entered.
				if (Directory.Exists(text))
				{
					message = string.Format(beldaNor.CCaptions.GetCaption(451), this.txtProjectName.Text);
					DialogResult dialogResult = ecCore.AskYesNo(message);
					if (dialogResult == DialogResult.No)
					{
						return;
					}
				}
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}

		private void projectList_Click(object sender, EventArgs e)
		{
			this.btnNewFolder.Enabled = (this.projectList.SelectionType == zalvoLix.ESelectionType.Folder);
		}

		private void frmProjectSaveAs_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			_ = e.Cancel;
			this.AppMain.ShowHelp(EHelpID.ProjectSaveAs);
		}

		private void frmProjectSaveAs_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			this.AppMain.ShowHelp(EHelpID.ProjectSaveAs);
		}

		private void btnNewFolder_Click(object sender, EventArgs e)
		{
			frmNewFolder frmNewFolder = null;
			frmNewFolder = new frmNewFolder();
			// The folder is added to the list only when that dialog returns OK.
			frmNewFolder.ShowDialog();
			if (frmNewFolder.DialogResult == DialogResult.OK)
			{
				this.projectList.AddFolder(frmNewFolder.NewFolder);
			}
		}

		private void txtProjectName_KeyPress(object sender, KeyPressEventArgs e)
		{
			int num = default(int);
			char c = default(char);
			string text = default(string);
			string text2 = null;
			text = null;
			if (e.KeyChar == '\u0016')
			{
				text2 = Clipboard.GetText();
				num = 0;
				while (num < text2.Length)
				{
					c = text2[num];
					text = c.ToString();
					if (!beldaNor.Utils.IsAlphaNumeric(c) && !(text == "_"))
					{
						e.KeyChar = '\0';
						break;
					}
					num++;
				}
			}
			else if (e.KeyChar != '\b')
			{
				c = e.KeyChar;
				text = c.ToString();
				if (!beldaNor.Utils.IsAlphaNumeric(e.KeyChar) && !(text == "_"))
				{
					e.KeyChar = '\0';
				}
			}
		}

		private void txtProjectName_TextChanged(object sender, EventArgs e)
		{
			// Keeps OK disabled while the name is empty.
			this.btnOK.Enabled = (this.txtProjectName.Text.Length > 0);
		}
	}
}
