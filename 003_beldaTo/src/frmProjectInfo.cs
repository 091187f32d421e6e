/*
 * A view-only dialog showing a project's properties. The name comes from ProjectName. Created,
 * last-modified, version, description and notes are read from the file at ProjectFile through
 * CWBCommon during Load. Load also centres the form on AppMain, localises the captions and adjusts
 * the layout for some languages. AppMain, ProjectFile and ProjectName must be assigned before the
 * form is shown, because Load reads all three.
 */
using beldaNor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace beldaTo
{
	internal class frmProjectInfo : Form
	{
		private ecGroupBox gboxProjectGeneral;
		public landaRen txtDescription;
		private ecLabel lblNameLabel;
		public ecLabel lblName;
		private ecLabel lblCreatedLabel;
		public landaRen txtNotes;
		public ecLabel lblCreated;
		private ecLabel lblNotes;
		private ecLabel lblLastModLabel;
		public ecLabel lblLastMod;
		private ecLabel lblDescription;
		private ecLabel lblVersion;
		public landaRen txtVersion;
		private ecButton btnClose;
		public ecCore AppMain;
		public string ProjectFile;
		public string ProjectName;
		private Container components;
		private void DisposeComponents()
		{
			if (this.components != null)
			{
				IDisposable disposable = this.components;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}
		/// <summary>
		/// As in the other dialogs, a failure inside InitializeComponent disposes the partly built
		/// form.
		/// </summary>
		public frmProjectInfo() : base()
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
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
		private void InitializeComponent()
		{
			this.gboxProjectGeneral = new ecGroupBox();
			this.txtDescription = new landaRen();
			this.lblNameLabel = new ecLabel();
			this.lblName = new ecLabel();
			this.lblCreatedLabel = new ecLabel();
			this.txtNotes = new landaRen();
			this.lblCreated = new ecLabel();
			this.lblNotes = new ecLabel();
			this.lblLastModLabel = new ecLabel();
			this.lblLastMod = new ecLabel();
			this.lblDescription = new ecLabel();
			this.lblVersion = new ecLabel();
			this.txtVersion = new landaRen();
			this.btnClose = new ecButton();
			this.gboxProjectGeneral.SuspendLayout();
			this.SuspendLayout();
			this.gboxProjectGeneral.Controls.Add(this.txtDescription);
			this.gboxProjectGeneral.Controls.Add(this.lblNameLabel);
			this.gboxProjectGeneral.Controls.Add(this.lblName);
			this.gboxProjectGeneral.Controls.Add(this.lblCreatedLabel);
			this.gboxProjectGeneral.Controls.Add(this.txtNotes);
			this.gboxProjectGeneral.Controls.Add(this.lblCreated);
			this.gboxProjectGeneral.Controls.Add(this.lblNotes);
			this.gboxProjectGeneral.Controls.Add(this.lblLastModLabel);
			this.gboxProjectGeneral.Controls.Add(this.lblLastMod);
			this.gboxProjectGeneral.Controls.Add(this.lblDescription);
			this.gboxProjectGeneral.Controls.Add(this.lblVersion);
			this.gboxProjectGeneral.Controls.Add(this.txtVersion);
			this.gboxProjectGeneral.Location = new Point(8, 4);
			this.gboxProjectGeneral.Name = "gboxProjectGeneral";
			this.gboxProjectGeneral.Size = new Size(328, 324);
			this.gboxProjectGeneral.TabIndex = 1;
			this.gboxProjectGeneral.TabStop = false;
			this.txtDescription.Location = new Point(88, 124);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new Size(228, 20);
			this.txtDescription.TabIndex = 9;
			this.lblNameLabel.AutoSize = true;
			this.lblNameLabel.CaptionID = 516;
			this.lblNameLabel.Location = new Point(8, 20);
			this.lblNameLabel.Name = "lblNameLabel";
			this.lblNameLabel.Size = new Size(38, 13);
			this.lblNameLabel.TabIndex = 0;
			this.lblNameLabel.Text = "Name:";
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(84, 20);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(35, 13);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "Name";
			this.lblCreatedLabel.AutoSize = true;
			this.lblCreatedLabel.CaptionID = 517;
			this.lblCreatedLabel.Location = new Point(8, 44);
			this.lblCreatedLabel.Name = "lblCreatedLabel";
			this.lblCreatedLabel.Size = new Size(47, 13);
			this.lblCreatedLabel.TabIndex = 2;
			this.lblCreatedLabel.Text = "Created:";
			this.txtNotes.AcceptsReturn = true;
			this.txtNotes.Location = new Point(88, 160);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = ScrollBars.Both;
			this.txtNotes.Size = new Size(228, 152);
			this.txtNotes.TabIndex = 11;
			this.lblCreated.AutoSize = true;
			this.lblCreated.Location = new Point(84, 44);
			this.lblCreated.Name = "lblCreated";
			this.lblCreated.Size = new Size(65, 13);
			this.lblCreated.TabIndex = 3;
			this.lblCreated.Text = "01/01/2001";
			this.lblNotes.AutoSize = true;
			this.lblNotes.CaptionID = 527;
			this.lblNotes.Location = new Point(8, 160);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new Size(38, 13);
			this.lblNotes.TabIndex = 10;
			this.lblNotes.Text = "&Notes:";
			this.lblLastModLabel.AutoSize = true;
			this.lblLastModLabel.CaptionID = 518;
			this.lblLastModLabel.Location = new Point(8, 68);
			this.lblLastModLabel.Name = "lblLastModLabel";
			this.lblLastModLabel.Size = new Size(73, 13);
			this.lblLastModLabel.TabIndex = 4;
			this.lblLastModLabel.Text = "Last Modified:";
			this.lblLastMod.AutoSize = true;
			this.lblLastMod.Location = new Point(84, 68);
			this.lblLastMod.Name = "lblLastMod";
			this.lblLastMod.Size = new Size(65, 13);
			this.lblLastMod.TabIndex = 5;
			this.lblLastMod.Text = "01/01/2001";
			this.lblDescription.AutoSize = true;
			this.lblDescription.CaptionID = 522;
			this.lblDescription.Location = new Point(8, 128);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new Size(63, 13);
			this.lblDescription.TabIndex = 8;
			this.lblDescription.Text = "&Description:";
			this.lblVersion.AutoSize = true;
			this.lblVersion.CaptionID = 521;
			this.lblVersion.Location = new Point(8, 96);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new Size(45, 13);
			this.lblVersion.TabIndex = 6;
			this.lblVersion.Text = "&Version:";
			this.txtVersion.Location = new Point(88, 92);
			this.txtVersion.Name = "txtVersion";
			this.txtVersion.Size = new Size(64, 20);
			this.txtVersion.TabIndex = 7;
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new Point(132, 336);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(80, 24);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(344, 367);
			base.Controls.Add(this.btnClose);
			base.Controls.Add(this.gboxProjectGeneral);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmProjectInfo";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			this.Text = "Project Information";
			base.Load += new EventHandler(this.frmProjectInfo_Load);
			this.gboxProjectGeneral.ResumeLayout(false);
			this.gboxProjectGeneral.PerformLayout();
			this.ResumeLayout(false);
		}
		private void frmProjectInfo_Load(object sender, EventArgs e)
		{
			CWBCommon cWBCommon = null;
			string text = null;
			base.StartPosition = FormStartPosition.Manual;
			this.AppMain.CenterOnMainForm(this);
			CCaptions.LoadCaptions(this.Controls);
			this.Text = CCaptions.GetCaption(2921);
			base.CancelButton = this.btnClose;
			int languageId = ecCore.LangID;
			// For language IDs 2 and 3 the value column moves right and the text boxes shrink from
			// 228 to 216, so their right edge moves from 88+228=316 to 96+216=312. ID 3 also
			// pushes the last-modified value to 128. Other IDs keep the designer layout.
			switch (languageId)
			{
			case 2:
				this.lblName.Left = 92;
				this.lblCreated.Left = 92;
				this.lblLastMod.Left = 92;
				this.txtVersion.Left = 96;
				this.txtDescription.Left = 96;
				this.txtDescription.Width = 216;
				this.txtNotes.Left = 96;
				this.txtNotes.Width = 216;
				break;
			case 3:
				this.lblName.Left = 92;
				this.lblCreated.Left = 92;
				this.lblLastMod.Left = 128;
				this.txtVersion.Left = 96;
				this.txtDescription.Left = 96;
				this.txtDescription.Width = 216;
				this.txtNotes.Left = 96;
				this.txtNotes.Width = 216;
				break;
			}
			this.lblName.Text = this.ProjectName;
			cWBCommon = new CWBCommon();
			// If the file cannot be opened, the date labels keep their designer placeholder text.
			// EnvCloseFile is called only after a successful open. Each read passes "" as its
			// default and reuses the same text variable.
			if (cWBCommon.EnvOpenFile(this.ProjectFile))
			{
				cWBCommon.EnvGetValue("SystemProperties/Created", "", ref text);
				this.lblCreated.Text = text;
				cWBCommon.EnvGetValue("SystemProperties/LastModified", "", ref text);
				this.lblLastMod.Text = text;
				cWBCommon.EnvGetValue("UserProperties/Version", "", ref text);
				this.txtVersion.Text = text;
				cWBCommon.EnvGetValue("UserProperties/Description", "", ref text);
				this.txtDescription.Text = text;
				cWBCommon.EnvGetValue("UserProperties/Notes", "", ref text);
				this.txtNotes.Text = text;
				cWBCommon.EnvCloseFile();
			}
			// The boxes become read-only only after they are filled, so the dialog cannot edit
			// anything; Close doubles as the cancel button.
			this.txtVersion.ReadOnly = true;
			this.txtDescription.ReadOnly = true;
			this.txtNotes.ReadOnly = true;
			Utils.MyPerformScaling(this);
		}
		private void btnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.DisposeComponents();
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
	}
}
