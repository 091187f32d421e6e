/*
 * Asks for a new project name, prefilled with the open project's name, and closes with
 * DialogResult.OK only after validating it. The text box accepts letters, digits and underscores,
 * up to 24 characters. Clicking a list entry of selection type 2 copies its name into the box, and
 * OK stays disabled while the box is empty. On OK the parent folder is the list's Path for
 * selection type 1, otherwise its ParentPath, and a name whose folder already exists there is
 * rejected. The form renames nothing itself: the caller reads NewProjectName.
 */
namespace beldaTo 
{
	using Microsoft.VisualBasic;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	///    Summary description for frmProjectRename.
	/// </summary>
	internal class frmProjectRename : System.Windows.Forms.Form
	{
		private beldaNor.ecLabel lblCurrProjectNameLabel;
		public beldaNor.ecLabel lblCurrProjectName;
		private beldaNor.ecLabel lblNewProjectName;
		private beldaNor.landaRen txtNewProjectName;
		private beldaNor.ecLabel lblExistingProjects;
		public beldaNor.zalvoLix projectList;
		private beldaNor.ecButton btnOK;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecGroupBox gboxProjectRename;
		/// <summary>
		///    Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Load reads Project.Name and Project.ProjectDir from this object, so it must be set
		/// before the form is shown.
		/// </summary>
		public beldaTo.ecCore AppMain = null;

		public frmProjectRename()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		private void DisposeComponents()
		{
			if( components != null )
				components.Dispose();
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCurrProjectNameLabel = new beldaNor.ecLabel();
			this.lblCurrProjectName = new beldaNor.ecLabel();
			this.lblNewProjectName = new beldaNor.ecLabel();
			this.txtNewProjectName = new beldaNor.landaRen();
			this.lblExistingProjects = new beldaNor.ecLabel();
			this.projectList = new beldaNor.zalvoLix();
			this.btnOK = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.gboxProjectRename = new beldaNor.ecGroupBox();
			this.gboxProjectRename.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblCurrProjectNameLabel
			// 
			this.lblCurrProjectNameLabel.AutoSize = true;
			this.lblCurrProjectNameLabel.CaptionID = 327;
			this.lblCurrProjectNameLabel.Location = new System.Drawing.Point(8, 12);
			this.lblCurrProjectNameLabel.Name = "lblCurrProjectNameLabel";
			this.lblCurrProjectNameLabel.Size = new System.Drawing.Size(111, 13);
			this.lblCurrProjectNameLabel.TabIndex = 0;
			this.lblCurrProjectNameLabel.Text = "Current Project Name:";
			// 
			// lblCurrProjectName
			// 
			this.lblCurrProjectName.Location = new System.Drawing.Point(12, 32);
			this.lblCurrProjectName.Name = "lblCurrProjectName";
			this.lblCurrProjectName.Size = new System.Drawing.Size(196, 16);
			this.lblCurrProjectName.TabIndex = 1;
			// 
			// lblNewProjectName
			// 
			this.lblNewProjectName.AutoSize = true;
			this.lblNewProjectName.CaptionID = 326;
			this.lblNewProjectName.Location = new System.Drawing.Point(8, 52);
			this.lblNewProjectName.Name = "lblNewProjectName";
			this.lblNewProjectName.Size = new System.Drawing.Size(99, 13);
			this.lblNewProjectName.TabIndex = 2;
			this.lblNewProjectName.Text = "New Project Name:";
			// 
			// txtNewProjectName
			// 
			this.txtNewProjectName.Location = new System.Drawing.Point(8, 68);
			this.txtNewProjectName.Name = "txtNewProjectName";
			this.txtNewProjectName.Size = new System.Drawing.Size(196, 20);
			this.txtNewProjectName.TabIndex = 3;
			this.txtNewProjectName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewProjectName_KeyPress);
			this.txtNewProjectName.TextChanged += new System.EventHandler(this.txtNewProjectName_TextChanged);
			// 
			// lblExistingProjects
			// 
			this.lblExistingProjects.AutoSize = true;
			this.lblExistingProjects.CaptionID = 166;
			this.lblExistingProjects.Location = new System.Drawing.Point(8, 96);
			this.lblExistingProjects.Name = "lblExistingProjects";
			this.lblExistingProjects.Size = new System.Drawing.Size(87, 13);
			this.lblExistingProjects.TabIndex = 4;
			this.lblExistingProjects.Text = "Existing Projects:";
			// 
			// projectList
			// 
			this.projectList.Location = new System.Drawing.Point(8, 112);
			this.projectList.Name = "projectList";
			this.projectList.ProjectFileExtension = null;
			this.projectList.RootDir = null;
			this.projectList.Size = new System.Drawing.Size(196, 184);
			this.projectList.TabIndex = 5;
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
			// gboxProjectRename
			// 
			this.gboxProjectRename.Controls.Add(this.projectList);
			this.gboxProjectRename.Controls.Add(this.lblExistingProjects);
			this.gboxProjectRename.Controls.Add(this.txtNewProjectName);
			this.gboxProjectRename.Controls.Add(this.lblNewProjectName);
			this.gboxProjectRename.Controls.Add(this.lblCurrProjectName);
			this.gboxProjectRename.Controls.Add(this.lblCurrProjectNameLabel);
			this.gboxProjectRename.Location = new System.Drawing.Point(8, 4);
			this.gboxProjectRename.Name = "gboxProjectRename";
			this.gboxProjectRename.Size = new System.Drawing.Size(212, 308);
			this.gboxProjectRename.TabIndex = 0;
			this.gboxProjectRename.TabStop = false;
			// 
			// frmProjectRename
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(315, 321);
			this.Controls.Add(this.gboxProjectRename);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProjectRename";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Rename Project";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectRename_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectRename_HelpRequested);
			this.Load += new System.EventHandler(this.frmProjectRename_Load);
			this.gboxProjectRename.ResumeLayout(false);
			this.gboxProjectRename.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Returns the box text untrimmed; it is only meaningful after the dialog has returned OK.
		/// </summary>
		public string NewProjectName
		{
			get
			{
				string pn = txtNewProjectName.Text;
				return pn;
			}
		}

		private void frmProjectRename_Load(object sender, System.EventArgs e)
		{
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			// Caps typed input at 24 characters.
			txtNewProjectName.MaxLength = 24;

			// =============================================================
			// ==  for work on TextBoxes disable third party input editors  ==
			// =============================================================
			txtNewProjectName.ImeMode = System.Windows.Forms.ImeMode.Disable;
			// disable cut/copy/paste meanu
			txtNewProjectName.ContextMenu = new System.Windows.Forms.ContextMenu();

			// insert current PRJ name
			txtNewProjectName.SelectedText = AppMain.Project.Name;
			// The list shows the projects on the open project's drive.
			projectList.RootDir = AppMain.Project.ProjectDir.Substring(0, 2) + ecCore.AppDir;

			// Scaling runs after RootDir is set and before centering, so centering uses the scaled
			// size.
			beldaNor.Utils.MyPerformScaling(this);

			AppMain.CenterOnMainForm(this);

			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = beldaNor.CCaptions.GetCaption((int)Captions.mcaRenameProject);

			// The list click handler is attached last, after the list has its root folder.
			projectList.Click += new beldaNor.zalvoLix.ClickEventHandler(this.projectList_Click);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string msg = null;
			string filePath = null;
			Exception oex = null;

			msg = "";

			// Only emptiness is checked here; character rules are applied by
			// txtNewProjectName_KeyPress while typing.
			if ( txtNewProjectName.Text == "" ) 
			{
				msg = beldaNor.CCaptions.GetCaption((int)Captions.mcaProjectNameSpecify);
			}

			if ( msg != "" ) 
			{
				ecCore.MsgBox(msg);
				txtNewProjectName.Focus();
			}
			else 
			{

				// For selection type 1 the selected Path itself is the parent folder; for any
				// other type the entry's ParentPath is used.
				if ( projectList.SelectionType == 1 ) 
				{
					filePath = projectList.Path;
				}
				else 
				{
					filePath = projectList.ParentPath;
				}

				// For example, parent "C:\P" and name "Alpha" give "C:\P\Alpha".
				filePath = filePath + "\\" + txtNewProjectName.Text;

				try 
				{
					if ( System.IO.Directory.Exists(filePath) ) 
					{
						msg = string.Format(beldaNor.CCaptions.GetCaption((int)Captions.fgaProjectAlreadyExists), txtNewProjectName.Text);
						ecCore.MsgBox(msg);
						txtNewProjectName.Focus();
						return;
					}
				}
				catch (Exception exc) 
				{
					// Any failure during the existence check is shown to the user, and the dialog
					// stays open.
					oex = exc;
					ecCore.MsgBox(oex.Message);
					return;
				}

				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void frmProjectRename_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.ProjectRename);
		}

		private void frmProjectRename_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.ProjectRename);
		}

		private void txtNewProjectName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			int i;
			string currChar = null;
			string pasted = null;

			currChar = null;

			// letters, numbers, underscore and BackSpace key
			if ( (int)e.KeyChar == 22 )
			{
				// Character 22 is Ctrl+V. The whole clipboard text is scanned, and the key becomes
				// character 0 at the first character that is neither alphanumeric nor an
				// underscore. An empty clipboard skips the loop and lets the key through.
				pasted = System.Windows.Forms.Clipboard.GetText();
				for	( i = 0; i <= (pasted.Length - 1); i++ ) 
				{
					currChar = pasted.Substring(i, 1);
					if	( !beldaNor.Utils.IsAlphaNumeric(currChar.ToCharArray()[0]) && (currChar != "_") )
					{
						e.KeyChar = (char) 0;
						break;
					}
				}
			}
			else if ( (int)e.KeyChar != 8 ) 
			{
				// Backspace (8) skips this branch so deleting always works; any other key is
				// checked on its own.
				currChar = e.KeyChar.ToString();
				if	( !beldaNor.Utils.IsAlphaNumeric(e.KeyChar) && (currChar != "_") )
				{
					e.KeyChar = (char) 0;
				}
			}
		}

		private void txtNewProjectName_TextChanged(object sender, System.EventArgs e)
		{
			int textTrue;
			if (txtNewProjectName.Text.Length > 0)
			{
				// Any non-empty text sets -1, and the flag is only compared with zero to enable
				// OK.
				textTrue = -1;
			}
			else
			{
				textTrue = 0;
			}
			btnOK.Enabled = (textTrue != 0);
		}

		private void projectList_Click(object sender, System.EventArgs e)
		{
			if ( projectList.SelectionType == 2 ) 
			{
				// Setting Text raises TextChanged, which enables OK for a non-empty name. Entries
				// of other selection types leave the box unchanged.
				txtNewProjectName.Text = projectList.ProjectName;
			}
		}
		protected override void Dispose( [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing )
		{
			if( disposing )
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					// Runs in finally so the base form is disposed even if component disposal
					// throws.
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}
	}
}
