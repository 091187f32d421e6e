/*
 * A dialog that collects a project name, a drive, a folder and an optional template, then creates
 * the project through CProject.CreateProject. The caller must set AppMain before showing the form,
 * because Load and the OK handler both use it. The folder list, drive combo and name box keep each
 * other in step through event handlers. After a successful create, NewProjectFile holds the full
 * path of the new .sprj file and DialogResult is OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using beldaNor;

namespace beldaTo
{
	//==========================================================================================
	internal class frmProjectNew : System.Windows.Forms.Form
	{
		//	--------------------------------------------------------------------------


		public string NewProjectFile;


		#region Event Handlers for Control Events

		/// <summary>
		/// Checks the name, builds the target paths, asks before reusing an existing folder, closes
		/// the open project if it is the same file, then creates the project. Any failure or
		/// refusal returns early and leaves the dialog open.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string path=null, msg=null;
			string templateFile = null;

			//	Check for a valid new filename
			msg="";
			// Only an empty name is rejected here, because the KeyPress filter already limits
			// which characters can be typed.
			if(txtProjectName.Text=="")
				msg = CCaptions.GetCaption(1044);

			if(msg!="")
			{
				ecCore.MsgBox(msg);
				txtProjectName.Focus();
				return;
			}
			//	Build Path
			if (projectList.SelectionType == beldaNor.zalvoLix.SEL_FOLDER)
				path = projectList.Path;
			else
				path = projectList.ParentPath;
			// For example, with folder "C:\Work" selected and name "Demo", path is "C:\Work\Demo"
			// and NewProjectFile is "C:\Work\Demo\Demo.sprj". When a file is selected, its parent
			// folder is used instead.
			path += "\\" + txtProjectName.Text;
			NewProjectFile = path + "\\" + txtProjectName.Text + ".sprj";

			// NewProjectFile is already set at this point, even if the user answers No and the
			// method returns.
			if (Directory.Exists(path))
			{
				msg = string.Format(CCaptions.GetCaption(451), txtProjectName.Text);
				if (ecCore.AskYesNo(msg) == DialogResult.No)
					return;
			}

			// The comparison ignores case, so the same project file with different capitalization
			// also triggers the close.
			if (AppMain.Project.IsOpen && 
				String.Compare(NewProjectFile, AppMain.Project.ProjectFile, true) == 0)
			{
				AppMain.Project.Close(true);
			}

			if (cmbTemplates.SelectedIndex > 0)
				templateFile = cmbTemplates.Text;
			else
				templateFile = "";

			if (!CProject.CreateProject(AppMain, cmbDrives.Drive, path, txtProjectName.Text, templateFile))
				return;

			DialogResult = DialogResult.OK;
			Close();
		}


		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void cmbDrives_SelectionChanged()
		{
			// Keeps the first two characters of the drive, for example "D:" from "D:\", and
			// appends ecCore.AppDir to form the list root.
			projectList.RootDir = cmbDrives.Drive.Substring(0,2) + ecCore.AppDir;
		}

		private void frmProjectNew_Load(object sender, System.EventArgs e)
		{
			byte iPos;
			DirectoryInfo workspaceDir = null;
			string templateMsg = null;

			try
			{
				projectList.Click += new beldaNor.zalvoLix.ClickEventHandler(projectList_Click);
				cmbDrives.SelectionChanged +=new beldaNor.ecDriveCombo.SelectionChangedEventHandler(cmbDrives_SelectionChanged);


				this.AcceptButton = this.btnOK;
				this.CancelButton = btnCancel;
				CCaptions.LoadCaptions(this.Controls);
				this.Text = CCaptions.GetCaption(137);
	

				// For German, Spanish, Italian and Dutch, the three buttons and the form each grow
				// 20 pixels wider to fit longer captions. French and all other languages keep the
				// designer sizes.
				switch (ecCore.LangID)
				{
					case ALanguages.LANG_GERMAN:
						this.btnOK.Width = this.btnOK.Width +20;
						this.btnCancel.Width = this.btnCancel.Width +20;
						this.btnNewFolder.Width = this.btnNewFolder.Width +20;
						this.Width = this.Width + 20;
						break;
					case ALanguages.LANG_FRENCH:
						break;
					case ALanguages.LANG_SPANISH:
						this.btnOK.Width = this.btnOK.Width +20;
						this.btnCancel.Width = this.btnCancel.Width +20;
						this.btnNewFolder.Width = this.btnNewFolder.Width +20;
						this.Width = this.Width + 20;
						break;
					case ALanguages.LANG_ITALIAN:
					case ALanguages.LANG_DUTCH:
						this.btnOK.Width = this.btnOK.Width +20;
						this.btnCancel.Width = this.btnCancel.Width +20;
						this.btnNewFolder.Width = this.btnNewFolder.Width +20;
						this.Width = this.Width + 20;	
						break;
				}




				if (projectList.SelectionType == beldaNor.zalvoLix.SEL_FOLDER)
					iPos = beldaNor.zalvoLix.SEL_FOLDER;
				else
					iPos = beldaNor.zalvoLix.SEL_FILE;
				// The New Folder button is enabled only while a folder, not a project file, is
				// selected.
				btnNewFolder.Enabled = iPos==beldaNor.zalvoLix.SEL_FOLDER?true:false;
									
				// Limits the name to 24 characters and disables the IME.
				txtProjectName.MaxLength = 24;

				txtProjectName.ImeMode = System.Windows.Forms.ImeMode.Disable;
				// An empty context menu hides the default one, so pasting goes through Ctrl+V and
				// the KeyPress filter.
				txtProjectName.ContextMenu = new ContextMenu(); //avoid context menu in this box

				//	Resize and reposition controls
				Utils.MyPerformScaling(this);

				AppMain.CenterOnMainForm(this);
				cmbDrives.Drive = ecCore.AppDrive;


				//	Build the list of available templates
				cmbTemplates.Items.Clear();
				//	Add the "<none>" item
				cmbTemplates.Items.Add(CCaptions.GetCaption(1098));

				// A subfolder counts as a template only if it contains a .sprj file with its own
				// name. For example, Templates\Basic\Basic.sprj lists "Basic".
				workspaceDir = new DirectoryInfo(AppMain.TemplatePath);
				if (workspaceDir.Exists)
				{
					DirectoryInfo[] allDirs = workspaceDir.GetDirectories();

					foreach (DirectoryInfo curDir in allDirs)
					{
						templateMsg = curDir.FullName + "\\" + curDir.Name + ".sprj";
						if (ecCore.FileExists(templateMsg))
							cmbTemplates.Items.Add(curDir.Name);
					}
				}
				cmbTemplates.SelectedIndex = 0;
			}
			finally
			{
			}
		}

		/// <summary>
		/// The new folder name goes to projectList.AddFolder unchecked.
		/// </summary>
		private void btnNewFolder_Click(object sender, System.EventArgs e)
		{
			frmNewFolder frm = null;

			frm = new frmNewFolder();
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				projectList.AddFolder(frm.NewFolder);
			}
		}

		/// <summary>
		/// Selecting a project file copies its project name into the name box.
		/// </summary>
		private void projectList_Click(object sender, System.EventArgs e)
		{
			if (projectList.SelectionType == beldaNor.zalvoLix.SEL_FOLDER)
				btnNewFolder.Enabled = true;
			else
			{
				btnNewFolder.Enabled = false;
				txtProjectName.Text = projectList.ProjectName;
			}
		}

		private void frmProjectNew_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the event stops the default help cursor mode and shows the help topic
			// directly.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.ProjectNew);
		}

		private void frmProjectNew_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.ProjectNew);
		}

		private void txtProjectName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string strKeyUnicode=null;
			string strKeyProp=null;
			char iKeyUnicode;

			// Character 22 is Ctrl+V. The paste is dropped whole if any clipboard character is not
			// alphanumeric or an underscore. An empty clipboard lets it through.
			if (e.KeyChar == 22) 
			{
				strKeyUnicode = Clipboard.GetText();
				for(int iCount=0;iCount<strKeyUnicode.Length;iCount++) 
				{
					iKeyUnicode = strKeyUnicode[iCount];
					strKeyProp = iKeyUnicode.ToString();
					if (!Utils.IsAlphaNumeric(iKeyUnicode) && strKeyProp!="_")
					{
						e.KeyChar = '\0';
						break;
					}
				}
				return; 
			}

			// Character 8 is Backspace, which is always allowed.
			if (e.KeyChar == 8)  return;

			strKeyProp = e.KeyChar.ToString();
			// Any other character must be alphanumeric or an underscore. Otherwise it is replaced
			// with '\0' in place of the typed character.
			if (!Utils.IsAlphaNumeric(e.KeyChar) && strKeyProp!="_")
			{
				e.KeyChar = '\0';
				return;
			}
		}

		private void txtProjectName_TextChanged(object sender, System.EventArgs e)
		{
			// btnOK starts disabled and is enabled only while the name is non-empty.
			btnOK.Enabled = txtProjectName.Text.Length>0?true:false;
		}
		#endregion

		#region Constructor and Destructor related methods


		public frmProjectNew()
		{
			InitializeComponent();
		}

		#region Dispose
		//========================================================================
		//
		// Function Name 	: Dispose
		//
		// Description		: Clean up any resources being used.
		//
		// Return Type 		: protected void 
		//
		// Argument         : bool disposing
		//
		protected override void Dispose(bool disposing)
		{
			if( disposing )
				{
					try
					{
						if(components != null)
							{
								components.Dispose();
							}
					}
					finally
					{ //finally clause
						base.Dispose(disposing); //call original dispose
					}
				}

			else
			{
				base.Dispose(disposing);
			}//if
		}// Dispose
		#endregion

		//end-of-Constructor and Destructor related methods
		#endregion

		#region Designer generated code

		private beldaNor.ecButton btnNewFolder;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecButton btnOK;
		public beldaNor.landaRen txtProjectName;
		public beldaNor.zalvoLix projectList;
		private beldaNor.ecLabel lblProjectName;
		private beldaNor.ecLabel lblProjectFolder;
		private beldaNor.ecLabel lblTemplate;
		public beldaNor.ecDriveCombo cmbDrives;
		public beldaNor.ecComboBox cmbTemplates;
		private beldaNor.ecLabel lblSelectDrive;
		private beldaNor.ecGroupBox gboxProjectNew;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Main application object. It must be assigned before the form loads.
		/// </summary>
		public ecCore AppMain;

		private void InitializeComponent()
		{
			this.btnNewFolder = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.btnOK = new beldaNor.ecButton();
			this.txtProjectName = new beldaNor.landaRen();
			this.projectList = new beldaNor.zalvoLix();
			this.lblProjectName = new beldaNor.ecLabel();
			this.lblProjectFolder = new beldaNor.ecLabel();
			this.lblTemplate = new beldaNor.ecLabel();
			this.cmbDrives = new beldaNor.ecDriveCombo();
			this.cmbTemplates = new beldaNor.ecComboBox();
			this.lblSelectDrive = new beldaNor.ecLabel();
			this.gboxProjectNew = new beldaNor.ecGroupBox();
			this.gboxProjectNew.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnNewFolder
			// 
			this.btnNewFolder.CaptionID = 6;
			this.btnNewFolder.Enabled = false;
			this.btnNewFolder.Location = new System.Drawing.Point(228, 168);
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
			this.btnCancel.Location = new System.Drawing.Point(228, 46);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.CaptionID = 1;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(228, 12);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtProjectName
			// 
			this.txtProjectName.Location = new System.Drawing.Point(12, 35);
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new System.Drawing.Size(183, 20);
			this.txtProjectName.TabIndex = 1;
			this.txtProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtProjectName_KeyPress);
			this.txtProjectName.TextChanged += new System.EventHandler(this.txtProjectName_TextChanged);
			// 
			// projectList
			// 
			this.projectList.Location = new System.Drawing.Point(12, 165);
			this.projectList.Name = "projectList";
			this.projectList.ProjectFileExtension = null;
			this.projectList.RootDir = null;
			this.projectList.Size = new System.Drawing.Size(183, 179);
			this.projectList.TabIndex = 7;
			// 
			// lblProjectName
			// 
			this.lblProjectName.AutoSize = true;
			this.lblProjectName.CaptionID = 228;
			this.lblProjectName.Location = new System.Drawing.Point(9, 19);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new System.Drawing.Size(99, 13);
			this.lblProjectName.TabIndex = 0;
			this.lblProjectName.Text = "New Project &Name:";
			// 
			// lblProjectFolder
			// 
			this.lblProjectFolder.AutoSize = true;
			this.lblProjectFolder.CaptionID = 2074;
			this.lblProjectFolder.Location = new System.Drawing.Point(9, 149);
			this.lblProjectFolder.Name = "lblProjectFolder";
			this.lblProjectFolder.Size = new System.Drawing.Size(108, 13);
			this.lblProjectFolder.TabIndex = 6;
			this.lblProjectFolder.Text = "&Select Project Folder:";
			// 
			// lblTemplate
			// 
			this.lblTemplate.AutoSize = true;
			this.lblTemplate.CaptionID = 17;
			this.lblTemplate.Location = new System.Drawing.Point(9, 64);
			this.lblTemplate.Name = "lblTemplate";
			this.lblTemplate.Size = new System.Drawing.Size(54, 13);
			this.lblTemplate.TabIndex = 2;
			this.lblTemplate.Text = "&Template:";
			// 
			// cmbDrives
			// 
			this.cmbDrives.Drive = null;
			this.cmbDrives.Location = new System.Drawing.Point(12, 124);
			this.cmbDrives.Name = "cmbDrives";
			this.cmbDrives.Size = new System.Drawing.Size(183, 22);
			this.cmbDrives.TabIndex = 5;
			// 
			// cmbTemplates
			// 
			this.cmbTemplates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTemplates.FormattingEnabled = true;
			this.cmbTemplates.IgnoreSelectionChange = false;
			this.cmbTemplates.Location = new System.Drawing.Point(12, 80);
			this.cmbTemplates.Name = "cmbTemplates";
			this.cmbTemplates.Size = new System.Drawing.Size(183, 21);
			this.cmbTemplates.TabIndex = 3;
			// 
			// lblSelectDrive
			// 
			this.lblSelectDrive.AutoSize = true;
			this.lblSelectDrive.CaptionID = 167;
			this.lblSelectDrive.Location = new System.Drawing.Point(9, 108);
			this.lblSelectDrive.Name = "lblSelectDrive";
			this.lblSelectDrive.Size = new System.Drawing.Size(68, 13);
			this.lblSelectDrive.TabIndex = 4;
			this.lblSelectDrive.Text = "Select Dri&ve:";
			// 
			// gboxProjectNew
			// 
			this.gboxProjectNew.Controls.Add(this.txtProjectName);
			this.gboxProjectNew.Controls.Add(this.projectList);
			this.gboxProjectNew.Controls.Add(this.lblProjectName);
			this.gboxProjectNew.Controls.Add(this.lblProjectFolder);
			this.gboxProjectNew.Controls.Add(this.lblTemplate);
			this.gboxProjectNew.Controls.Add(this.cmbDrives);
			this.gboxProjectNew.Controls.Add(this.cmbTemplates);
			this.gboxProjectNew.Controls.Add(this.lblSelectDrive);
			this.gboxProjectNew.Location = new System.Drawing.Point(8, 4);
			this.gboxProjectNew.Name = "gboxProjectNew";
			this.gboxProjectNew.Size = new System.Drawing.Size(208, 356);
			this.gboxProjectNew.TabIndex = 0;
			this.gboxProjectNew.TabStop = false;
			// 
			// frmProjectNew
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(317, 369);
			this.Controls.Add(this.gboxProjectNew);
			this.Controls.Add(this.btnNewFolder);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProjectNew";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "New Project";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectNew_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectNew_HelpRequested);
			this.Load += new System.EventHandler(this.frmProjectNew_Load);
			this.gboxProjectNew.ResumeLayout(false);
			this.gboxProjectNew.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

	}
}
