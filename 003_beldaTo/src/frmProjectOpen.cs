/*
 * Shows a fixed-size dialog where the user picks a drive, selects a project from a list and opens
 * it, optionally read-only. Choosing a drive sets the list's root folder. Clicking a list entry
 * enables Open and Project Info unless its selection type is 1. Open, or a double-click, builds a
 * path from the list's Path and ProjectName plus ".sprj" and asks AppMain.Project.OKtoOpen before
 * closing with DialogResult.OK. The caller must set AppMain before showing the form, and reads
 * ReadOnly after it closes.
 */
namespace beldaTo 
{
	using Microsoft.VisualBasic;
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	///    Summary description for frmProjectOpen.
	/// </summary>
	internal class frmProjectOpen : System.Windows.Forms.Form
	{
		private beldaNor.ecButton btnOpen;
		private beldaNor.ecButton btnCancel;
		private beldaNor.ecButton btnProjectInfo;
		private beldaNor.ecLabel lblSelectDrive;
		public beldaNor.ecCheckBox chkReadOnly;
		private beldaNor.ecLabel lblSelectProject;
		public beldaNor.zalvoLix projectList;
		public beldaNor.ecDriveCombo cmbDrives;
		private beldaNor.ecGroupBox gboxProjectOpen;
		/// <summary>
		///    Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Must be assigned before the form loads, because Load calls CenterOnMainForm on it and
		/// the Open, help and info handlers use it too.
		/// </summary>
		public beldaTo.ecCore AppMain = null;
		/// <summary>
		/// Starts as the check box state when Open is pressed, then goes to OKtoOpen by reference,
		/// so its final value is whatever OKtoOpen leaves in it.
		/// </summary>
		public bool ReadOnly;

		public frmProjectOpen()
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
			this.btnProjectInfo = new beldaNor.ecButton();
			this.btnCancel = new beldaNor.ecButton();
			this.btnOpen = new beldaNor.ecButton();
			this.lblSelectDrive = new beldaNor.ecLabel();
			this.chkReadOnly = new beldaNor.ecCheckBox();
			this.lblSelectProject = new beldaNor.ecLabel();
			this.projectList = new beldaNor.zalvoLix();
			this.cmbDrives = new beldaNor.ecDriveCombo();
			this.gboxProjectOpen = new beldaNor.ecGroupBox();
			this.gboxProjectOpen.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnProjectInfo
			// 
			this.btnProjectInfo.CaptionID = 2920;
			this.btnProjectInfo.Enabled = false;
			this.btnProjectInfo.Location = new System.Drawing.Point(224, 80);
			this.btnProjectInfo.Name = "btnProjectInfo";
			this.btnProjectInfo.Size = new System.Drawing.Size(80, 24);
			this.btnProjectInfo.TabIndex = 3;
			this.btnProjectInfo.Text = "Project Info...";
			this.btnProjectInfo.UseVisualStyleBackColor = true;
			this.btnProjectInfo.Click += new System.EventHandler(this.btnProjectInfo_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CaptionID = 2;
			this.btnCancel.Location = new System.Drawing.Point(224, 46);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.CaptionID = 29;
			this.btnOpen.Location = new System.Drawing.Point(224, 12);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(80, 24);
			this.btnOpen.TabIndex = 1;
			this.btnOpen.Text = "Open";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// lblSelectDrive
			// 
			this.lblSelectDrive.AutoSize = true;
			this.lblSelectDrive.CaptionID = 167;
			this.lblSelectDrive.Location = new System.Drawing.Point(10, 15);
			this.lblSelectDrive.Name = "lblSelectDrive";
			this.lblSelectDrive.Size = new System.Drawing.Size(68, 13);
			this.lblSelectDrive.TabIndex = 0;
			this.lblSelectDrive.Text = "Select Drive:";
			// 
			// chkReadOnly
			// 
			this.chkReadOnly.AutoSize = true;
			this.chkReadOnly.CaptionID = 2093;
			this.chkReadOnly.Location = new System.Drawing.Point(13, 281);
			this.chkReadOnly.Name = "chkReadOnly";
			this.chkReadOnly.Size = new System.Drawing.Size(74, 17);
			this.chkReadOnly.TabIndex = 4;
			this.chkReadOnly.Text = "Read-only";
			this.chkReadOnly.UseVisualStyleBackColor = true;
			// 
			// lblSelectProject
			// 
			this.lblSelectProject.AutoSize = true;
			this.lblSelectProject.CaptionID = 235;
			this.lblSelectProject.Location = new System.Drawing.Point(9, 56);
			this.lblSelectProject.Name = "lblSelectProject";
			this.lblSelectProject.Size = new System.Drawing.Size(121, 13);
			this.lblSelectProject.TabIndex = 2;
			this.lblSelectProject.Text = "Select Project To Open:";
			// 
			// projectList
			// 
			this.projectList.Location = new System.Drawing.Point(12, 72);
			this.projectList.Name = "projectList";
			this.projectList.ProjectFileExtension = null;
			this.projectList.RootDir = null;
			this.projectList.Size = new System.Drawing.Size(183, 196);
			this.projectList.TabIndex = 3;
			// 
			// cmbDrives
			// 
			this.cmbDrives.Drive = null;
			this.cmbDrives.Location = new System.Drawing.Point(13, 31);
			this.cmbDrives.Name = "cmbDrives";
			this.cmbDrives.Size = new System.Drawing.Size(180, 22);
			this.cmbDrives.TabIndex = 1;
			// 
			// gboxProjectOpen
			// 
			this.gboxProjectOpen.Controls.Add(this.lblSelectDrive);
			this.gboxProjectOpen.Controls.Add(this.chkReadOnly);
			this.gboxProjectOpen.Controls.Add(this.lblSelectProject);
			this.gboxProjectOpen.Controls.Add(this.projectList);
			this.gboxProjectOpen.Controls.Add(this.cmbDrives);
			this.gboxProjectOpen.Location = new System.Drawing.Point(8, 4);
			this.gboxProjectOpen.Name = "gboxProjectOpen";
			this.gboxProjectOpen.Size = new System.Drawing.Size(208, 308);
			this.gboxProjectOpen.TabIndex = 0;
			this.gboxProjectOpen.TabStop = false;
			// 
			// frmProjectOpen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(312, 322);
			this.Controls.Add(this.gboxProjectOpen);
			this.Controls.Add(this.btnProjectInfo);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOpen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProjectOpen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Open Project";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectOpen_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectOpen_HelpRequested);
			this.Load += new System.EventHandler(this.frmProjectOpen_Load);
			this.gboxProjectOpen.ResumeLayout(false);
			this.gboxProjectOpen.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			string fName = null;

			// check if I can open PRJ
			fName = projectList.Path + "\\" + projectList.ProjectName + ".sprj";

			ReadOnly = chkReadOnly.Checked;
			// On refusal the method returns without setting DialogResult, so the dialog stays open
			// and the user can pick another project.
			if ( AppMain.Project.OKtoOpen(fName, ref ReadOnly) == false )
				return;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void frmProjectOpen_Load(object sender, System.EventArgs e)
		{
			// These handlers are attached here rather than in InitializeComponent, so list and
			// drive events only reach this form once loading has begun.
			projectList.Click += new beldaNor.zalvoLix.ClickEventHandler(this.projectList_Click);
			projectList.DoubleClick += new beldaNor.zalvoLix.DoubleClickEventHandler(this.projectList_DoubleClick);
			cmbDrives.SelectionChanged += new beldaNor.ecDriveCombo.SelectionChangedEventHandler(this.cmbDrives_SelectionChanged);

			this.AcceptButton = this.btnOpen;
			this.CancelButton = this.btnCancel;

			// initialize buttons sizes and form size
			switch ( beldaTo.ecCore.LangID ) 
			{
				// ENGLISH
				case 1:
					// English captions get 120-pixel buttons, and the form grows to 358 to fit
					// them.
					btnOpen.Width = 120;
					btnCancel.Width = 120;
					btnProjectInfo.Width = 120;
					this.Width = 358;
					break;

				// SPANISH
				case 2:
					// Spanish keeps the designer sizes of 80-pixel buttons.
					break;

				// GERMANIAN
				case 3:
					btnOpen.Width = 100;
					btnCancel.Width = 100;
					btnProjectInfo.Width = 100;
					// The info button grows by one line of its font height, giving its caption
					// room for a second line.
					btnProjectInfo.Height = (int)btnProjectInfo.Height + btnProjectInfo.Font.Height;
					this.Width = 338;
					break;

				// FRENCH or ITALIAN
				case 4:
				case 5:
					btnOpen.Width = 110;
					btnCancel.Width = 110;
					btnProjectInfo.Width = 110;
					this.Width = 348;
					break;
			}

			// Captions are loaded after the widths above are set, so the translated text goes into
			// the resized buttons.
			beldaNor.CCaptions.LoadCaptions(this.Controls);

			this.Text = beldaNor.CCaptions.GetCaption((int)Captions.mcaOpenProject);

			// Nothing is selected yet, so both buttons stay disabled until projectList_Click
			// enables them.
			btnOpen.Enabled = false;
			btnProjectInfo.Enabled = false;

			beldaNor.Utils.MyPerformScaling(this);

			AppMain.CenterOnMainForm(this);
		}

		private void projectList_DoubleClick(string value)
		{
			// Reuses the Open logic. Passing null is harmless because btnOpen_Click never reads
			// its EventArgs.
			btnOpen_Click(this, null);
		}

		private void projectList_Click(object sender, System.EventArgs e)
		{
			// Selection type 1 disables both buttons, and any other type enables them.
			if ( projectList.SelectionType == 1 ) 
			{
				btnOpen.Enabled = false;
				btnProjectInfo.Enabled = false;
			} 
			else 
			{
				btnOpen.Enabled = true;
				btnProjectInfo.Enabled = true;
			}
		}

		private void cmbDrives_SelectionChanged()
		{
			// Keeps the first two characters of Drive. For example, if Drive is "D:\", the root
			// becomes "D:" followed by ecCore.AppDir.
			projectList.RootDir = cmbDrives.Drive.Substring(0, 2) + ecCore.AppDir;
		}

		private void frmProjectOpen_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the event suppresses the standard context-help cursor, so the click opens
			// the help topic directly.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.ProjectOpen);
		}

		private void frmProjectOpen_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.ProjectOpen);
		}

		private void btnProjectInfo_Click(object sender, System.EventArgs e)
		{
			frmProjectInfo frmPrjInfo = null;

			// create variable for the frmProjectInfo
			frmPrjInfo = new frmProjectInfo();

			frmPrjInfo.AppMain = AppMain;
			// Uses the same path formula as btnOpen_Click, so both dialogs refer to the same file.
			frmPrjInfo.ProjectFile = projectList.Path + "\\" + projectList.ProjectName + ".sprj";
			frmPrjInfo.ProjectName = projectList.ProjectName;
			frmPrjInfo.ShowDialog();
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
					// base.Dispose sits in finally so it still runs if disposing the components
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
