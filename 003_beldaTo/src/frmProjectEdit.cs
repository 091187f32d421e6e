/*
 * Runs a modal dialog for editing which program, include and point files make up the current
 * project. On load it fills three working lists from AppMain.Project, resetting IsNew and
 * IsRemoved on each entry, and InitTree redraws the right-hand tree from those lists, leaving out
 * entries flagged as removed. Add either restores a matching removed entry or appends a new one
 * with IsNew set, creating an empty file on disk if the user agrees. Remove drops IsNew entries
 * from the list and only flags older ones as removed. OK sets DialogResult to OK and closes; the
 * lists stay in public fields afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Collections.Generic;

using beldaNor;

namespace beldaTo
{
	 internal class frmProjectEdit : System.Windows.Forms.Form
	 {
		  private beldaNor.ecLabel lblFileName;
		  private beldaNor.landaRen txtFileName;
		  private beldaNor.ecLabel lblFileType;
		  private beldaNor.ecComboBox cmbFileType;
		  private System.Windows.Forms.ListBox lstFiles;
		  private beldaNor.ecButton btnOK;
		  private beldaNor.ecButton btnCancel;
		  private beldaNor.ecButton btnAdd;
		  private beldaNor.ecGroupBox gboxProjectFiles;
		  private beldaNor.ecGroupBox gboxProjectMake;
		  private System.Windows.Forms.TreeView treeMake;
		  private beldaNor.ecButton btnRemove;
		  private System.Windows.Forms.ImageList imgList;

		  private System.ComponentModel.IContainer components;
		  /// <summary>
		  /// Must be assigned before the form loads, because the Load handler reads its Project,
		  /// and Add uses its Parser limit.
		  /// </summary>
		  public ecCore AppMain;
		  /// <summary>
		  /// Working lists, replaced in the Load handler; InitTree and the Add and Remove handlers
		  /// all read and change them.
		  /// </summary>
		  public List<CProgramFile> ProgramFiles;
		  public List<CIncludeFile> IncludeFiles;
		  public List<CPointFile> PointFiles;

		  /// <summary>
		  /// Indices into imgList, assigned in the static constructor; they must follow the order
		  /// of the SetKeyName calls in InitializeComponent.
		  /// </summary>
		  private static int PROJEDIT_IMGINDEX_FOLDEROPEN;
		  private static int PROJEDIT_IMGINDEX_FOLDERCLOSED;
		  private static int PROJEDIT_IMGINDEX_PROGRAM;
		  private static int PROJEDIT_IMGINDEX_POINTS;
		  private static int PROJEDIT_IMGINDEX_DEFPOINTS;


		  public frmProjectEdit()
		  {
				InitializeComponent();
		  }

		  private void InitTree()
		  {

				bool IS_DEFAULT = true;
				int i;
				List<SListItem> SortedList = null;
				System.Windows.Forms.TreeNode ParentNode = null;
				int nFiles;
				SListItem XX = null;
				System.Windows.Forms.TreeNode XNode = null;
				CPointFile PointFile = null;


				// BeginUpdate and EndUpdate bracket the whole rebuild so the tree is not redrawn
				// once per added node.
				treeMake.BeginUpdate();
				treeMake.HideSelection = false;
				treeMake.Nodes.Clear();

				SortedList = new List<SListItem>();
				// Each SListItem keeps the file's name for sorting and its index into
				// ProgramFiles, so after sorting the node can still fetch FileName from the right
				// entry.
				for (i = 0; i < ProgramFiles.Count; i++)
				{
					 if (!ProgramFiles[i].IsRemoved)
					 {
						  SortedList.Add(new SListItem(ProgramFiles[i].Name, i));
					 }
				}
				SortedList.Sort(SListItem.CompareByText);
				ParentNode = treeMake.Nodes.Add("ProgramFiles", CCaptions.GetCaption(1554));
				ParentNode.ImageIndex = PROJEDIT_IMGINDEX_FOLDERCLOSED;
				nFiles = 0;
				foreach (SListItem tempLoopVar_XX in SortedList)
				{
					 XX = tempLoopVar_XX;
					 nFiles += 1;
					 // Node keys are a three-letter type prefix plus the name; btnRemove_Click
					 // reads the first three characters of the key to find which list the node
					 // belongs to.
					 XNode = ParentNode.Nodes.Add("prg" + XX.Text, ProgramFiles[(int)XX.Value].FileName);
					 XNode.ImageIndex = PROJEDIT_IMGINDEX_PROGRAM;
					 XNode.SelectedImageIndex = PROJEDIT_IMGINDEX_PROGRAM;
				}
				// Only folders with at least one file are expanded, and expanding raises
				// AfterExpand, which swaps in the open-folder icon.
				if (nFiles > 0)
				{
					 ParentNode.Expand();
				}

				// Empties the shared SortedList so the include pass starts from nothing.
				for (i = SortedList.Count - 1; i >= 0; i--)
				{
					 SortedList.RemoveAt(i);
				}

				for (i = 0; i < IncludeFiles.Count; i++)
				{
					 if (!IncludeFiles[i].IsRemoved)
					 {
						  SortedList.Add(new SListItem(IncludeFiles[i].Name, i));
					 }
				}
				SortedList.Sort(SListItem.CompareByText);
				ParentNode = treeMake.Nodes.Add("IncludeFiles", CCaptions.GetCaption(1555));
				ParentNode.ImageIndex = PROJEDIT_IMGINDEX_FOLDERCLOSED;
				nFiles = 0;
				foreach (SListItem tempLoopVar_XX in SortedList)
				{
					 XX = tempLoopVar_XX;
					 nFiles += 1;
					 XNode = ParentNode.Nodes.Add("inc" + XX.Text, IncludeFiles[(int)XX.Value].FileName);
					 XNode.ImageIndex = PROJEDIT_IMGINDEX_PROGRAM;
					 XNode.SelectedImageIndex = PROJEDIT_IMGINDEX_PROGRAM;
				}
				if (nFiles > 0)
				{
					 ParentNode.Expand();
				}

				for (i = SortedList.Count - 1; i >= 0; i--)
				{
					 SortedList.RemoveAt(i);
				}
				// The points folder is added before its entries are gathered, unlike the two
				// folders above; the result is the same.
				ParentNode = treeMake.Nodes.Add("RobotPoints", CCaptions.GetCaption(1556));
				ParentNode.ImageIndex = PROJEDIT_IMGINDEX_FOLDERCLOSED;
				nFiles = 0;

				for (i = 0; i < PointFiles.Count; i++)
				{
					 PointFile = PointFiles[i];
					 if (!PointFile.IsRemoved)
					 {
						  // The third argument stores IsDefault in Tag, which later picks the
						  // default-points icon instead of the normal points icon.
						  SortedList.Add(new SListItem(PointFile.Name, i, PointFile.IsDefault));
					 }
				}
				SortedList.Sort(SListItem.CompareByText);
				foreach (SListItem tempLoopVar_XX in SortedList)
				{
					 XX = tempLoopVar_XX;
					 nFiles += 1;
					 XNode = ParentNode.Nodes.Add("pts" + XX.Text, PointFiles[(int)XX.Value].FileName);
					 int temp_Cond2 = ((bool)XX.Tag == IS_DEFAULT) ? PROJEDIT_IMGINDEX_DEFPOINTS : PROJEDIT_IMGINDEX_POINTS;
					 XNode.ImageIndex = temp_Cond2;
					 XNode.SelectedImageIndex = temp_Cond2;
				}
				if (nFiles > 0)
				{
					 ParentNode.Expand();
				}

				for (i = SortedList.Count - 1; i >= 0; i--)
				{
					 SortedList.RemoveAt(i);
				}

				treeMake.EndUpdate();

		  }


		  #region Windows form designer generated code
		  private void InitializeComponent()
		  {
				System.ComponentModel.ComponentResourceManager resources = null;
				this.components = new System.ComponentModel.Container();
				resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjectEdit));
				this.lblFileName = new beldaNor.ecLabel();
				this.txtFileName = new beldaNor.landaRen();
				this.lblFileType = new beldaNor.ecLabel();
				this.cmbFileType = new beldaNor.ecComboBox();
				this.lstFiles = new System.Windows.Forms.ListBox();
				this.btnOK = new beldaNor.ecButton();
				this.btnCancel = new beldaNor.ecButton();
				this.btnAdd = new beldaNor.ecButton();
				this.gboxProjectFiles = new beldaNor.ecGroupBox();
				this.gboxProjectMake = new beldaNor.ecGroupBox();
				this.treeMake = new System.Windows.Forms.TreeView();
				this.imgList = new System.Windows.Forms.ImageList(this.components);
				this.btnRemove = new beldaNor.ecButton();
				this.gboxProjectFiles.SuspendLayout();
				this.gboxProjectMake.SuspendLayout();
				this.SuspendLayout();
				//
				//lblFileName
				//
				this.lblFileName.AutoSize = true;
				this.lblFileName.CaptionID = 175;
				this.lblFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.lblFileName.Location = new System.Drawing.Point(8, 24);
				this.lblFileName.Name = "lblFileName";
				this.lblFileName.Size = new System.Drawing.Size(57, 13);
				this.lblFileName.TabIndex = 0;
				this.lblFileName.Text = "File Name:";
				//
				//txtFileName
				//
				this.txtFileName.Location = new System.Drawing.Point(8, 40);
				this.txtFileName.Name = "txtFileName";
				this.txtFileName.Size = new System.Drawing.Size(184, 20);
				this.txtFileName.TabIndex = 1;
				this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
				this.txtFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFileName_KeyPress);
				//
				//lblFileType
				//
				this.lblFileType.AutoSize = true;
				this.lblFileType.CaptionID = 210;
				this.lblFileType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.lblFileType.Location = new System.Drawing.Point(8, 72);
				this.lblFileType.Name = "lblFileType";
				this.lblFileType.Size = new System.Drawing.Size(53, 13);
				this.lblFileType.TabIndex = 2;
				this.lblFileType.Text = "File Type:";
				//
				//cmbFileType
				//
				this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
				this.cmbFileType.FormattingEnabled = true;
				this.cmbFileType.IgnoreSelectionChange = false;
				this.cmbFileType.Location = new System.Drawing.Point(8, 88);
				this.cmbFileType.Name = "cmbFileType";
				this.cmbFileType.Size = new System.Drawing.Size(184, 21);
				this.cmbFileType.TabIndex = 3;
				this.cmbFileType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
				//
				//lstFiles
				//
				this.lstFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.lstFiles.FormattingEnabled = true;
				this.lstFiles.Location = new System.Drawing.Point(8, 120);
				this.lstFiles.Name = "lstFiles";
				this.lstFiles.Size = new System.Drawing.Size(184, 121);
				this.lstFiles.TabIndex = 4;
				this.lstFiles.DoubleClick += new System.EventHandler(this.lstFiles_DoubleClick);
				this.lstFiles.Click += new System.EventHandler(this.lstFiles_Click);
				//
				//btnOK
				//
				this.btnOK.CaptionID = 1;
				this.btnOK.Location = new System.Drawing.Point(172, 268);
				this.btnOK.Name = "btnOK";
				this.btnOK.Size = new System.Drawing.Size(80, 24);
				this.btnOK.TabIndex = 4;
				this.btnOK.Text = "OK";
				this.btnOK.UseVisualStyleBackColor = true;
				this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
				//
				//btnCancel
				//
				this.btnCancel.CaptionID = 2;
				this.btnCancel.Location = new System.Drawing.Point(264, 268);
				this.btnCancel.Name = "btnCancel";
				this.btnCancel.Size = new System.Drawing.Size(80, 24);
				this.btnCancel.TabIndex = 5;
				this.btnCancel.Text = "Cancel";
				this.btnCancel.UseVisualStyleBackColor = true;
				//
				//btnAdd
				//
				this.btnAdd.CaptionID = 176;
				this.btnAdd.Enabled = false;
				this.btnAdd.Location = new System.Drawing.Point(216, 48);
				this.btnAdd.Name = "btnAdd";
				this.btnAdd.Size = new System.Drawing.Size(80, 24);
				this.btnAdd.TabIndex = 1;
				this.btnAdd.Text = "Add >>";
				this.btnAdd.UseVisualStyleBackColor = true;
				this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
				//
				//gboxProjectFiles
				//
				this.gboxProjectFiles.CaptionID = 599;
				this.gboxProjectFiles.Controls.Add(this.cmbFileType);
				this.gboxProjectFiles.Controls.Add(this.lblFileName);
				this.gboxProjectFiles.Controls.Add(this.txtFileName);
				this.gboxProjectFiles.Controls.Add(this.lblFileType);
				this.gboxProjectFiles.Controls.Add(this.lstFiles);
				this.gboxProjectFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.gboxProjectFiles.Location = new System.Drawing.Point(8, 8);
				this.gboxProjectFiles.Name = "gboxProjectFiles";
				this.gboxProjectFiles.Size = new System.Drawing.Size(204, 252);
				this.gboxProjectFiles.TabIndex = 0;
				this.gboxProjectFiles.TabStop = false;
				this.gboxProjectFiles.Text = "Project Files";
				//
				//gboxProjectMake
				//
				this.gboxProjectMake.CaptionID = 600;
				this.gboxProjectMake.Controls.Add(this.treeMake);
				this.gboxProjectMake.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				this.gboxProjectMake.Location = new System.Drawing.Point(300, 8);
				this.gboxProjectMake.Name = "gboxProjectMake";
				this.gboxProjectMake.Size = new System.Drawing.Size(212, 252);
				this.gboxProjectMake.TabIndex = 3;
				this.gboxProjectMake.TabStop = false;
				this.gboxProjectMake.Text = "Project Make";
				//
				//treeMake
				//
				this.treeMake.ImageIndex = 0;
				this.treeMake.ImageList = this.imgList;
				this.treeMake.Location = new System.Drawing.Point(12, 28);
				this.treeMake.Name = "treeMake";
				this.treeMake.SelectedImageIndex = 0;
				this.treeMake.Size = new System.Drawing.Size(188, 212);
				this.treeMake.TabIndex = 0;
				this.treeMake.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeMake_AfterCollapse);
				this.treeMake.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeMake_AfterSelect);
				this.treeMake.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeMake_AfterExpand);
				//
				//imgList
				//
				this.imgList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imgList.ImageStream");
				System.Drawing.Color TransparentColor = System.Drawing.Color.Transparent;
				this.imgList.TransparentColor = TransparentColor;
				this.imgList.Images.SetKeyName(0, "OPENFOLD.ICO");
				this.imgList.Images.SetKeyName(1, "CLSDFOLD.ICO");
				this.imgList.Images.SetKeyName(2, "edProjectProgram.ICO");
				this.imgList.Images.SetKeyName(3, "edProjectPoints.ICO");
				this.imgList.Images.SetKeyName(4, "DEFPOINTS.ICO");
				//
				//btnRemove
				//
				this.btnRemove.CaptionID = 9;
				this.btnRemove.Enabled = false;
				this.btnRemove.Location = new System.Drawing.Point(216, 88);
				this.btnRemove.Name = "btnRemove";
				this.btnRemove.Size = new System.Drawing.Size(80, 24);
				this.btnRemove.TabIndex = 2;
				this.btnRemove.Text = "Remove";
				this.btnRemove.UseVisualStyleBackColor = true;
				this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
				//
				//frmProjectEdit
				//
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
				this.ClientSize = new System.Drawing.Size(521, 298);
				this.Controls.Add(this.btnRemove);
				this.Controls.Add(this.gboxProjectMake);
				this.Controls.Add(this.gboxProjectFiles);
				this.Controls.Add(this.btnAdd);
				this.Controls.Add(this.btnCancel);
				this.Controls.Add(this.btnOK);
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
				this.HelpButton = true;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "frmProjectEdit";
				this.ShowInTaskbar = false;
				this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				this.Text = "Edit Project";
				this.Load += new System.EventHandler(this.frmProjectEdit_Load);
				this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmProjectEdit_HelpButtonClicked);
				this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmProjectEdit_HelpRequested);
				this.gboxProjectFiles.ResumeLayout(false);
				this.gboxProjectFiles.PerformLayout();
				this.gboxProjectMake.ResumeLayout(false);
				this.ResumeLayout(false);

		  }
		  #endregion

		  /// <summary>
		  /// Builds the dialog state in a fixed order: captions, then the working lists, then the
		  /// tree, then the type list.
		  /// </summary>
		  private void frmProjectEdit_Load(System.Object sender, System.EventArgs e)
		  {
				CPointFile PNTFile;
				CIncludeFile INCFile;
				CProgramFile PRGFile = null;
				INCFile = null;
				PNTFile = null;

				// Enter triggers Add rather than OK, so typing a name and pressing Enter adds the
				// file.
				this.AcceptButton = this.btnAdd;
				this.CancelButton = this.btnCancel;
				this.txtFileName.MaxLength = 24;
				this.txtFileName.ImeMode = System.Windows.Forms.ImeMode.Disable;
				Utils.MyPerformScaling(this);
				AppMain.CenterOnMainForm(this);
				CCaptions.LoadCaptions(this.Controls);
				this.Text = CCaptions.GetCaption(122);
				ProgramFiles = new List<CProgramFile>();
				IncludeFiles = new List<CIncludeFile>();
				PointFiles = new List<CPointFile>();
				// Each existing project file starts with both flags cleared, so later IsNew and
				// IsRemoved values come only from this dialog session.
				foreach (CProgramFile tempLoopVar_PRGFile in AppMain.Project.ProgramFiles)
				{
					 PRGFile = tempLoopVar_PRGFile;
					 PRGFile.IsNew = false;
					 PRGFile.IsRemoved = false;
					 ProgramFiles.Add(PRGFile);
				}
				foreach (CIncludeFile tempLoopVar_INCFile in AppMain.Project.IncludeFiles)
				{
					 INCFile = tempLoopVar_INCFile;
					 INCFile.IsNew = false;
					 INCFile.IsRemoved = false;
					 IncludeFiles.Add(INCFile);
				}
				foreach (CPointFile tempLoopVar_PNTFile in AppMain.Project.PointFiles)
				{
					 PNTFile = tempLoopVar_PNTFile;
					 PNTFile.IsNew = false;
					 PNTFile.IsRemoved = false;
					 PointFiles.Add(PNTFile);
				}

				InitTree();

				// The three captions must keep this order, because indices 0, 1 and 2 stand for
				// .prg, .inc and .pts in the change handler and in Add.
				this.cmbFileType.Items.Add(CCaptions.GetCaption(195));
				this.cmbFileType.Items.Add(CCaptions.GetCaption(196));
				this.cmbFileType.Items.Add(CCaptions.GetCaption(197));
				// Setting the index raises SelectedIndexChanged, which fills lstFiles with the
				// project's .prg files.
				this.cmbFileType.SelectedIndex = 0;
		  }

		  /// <summary>
		  /// Tree events fire for any node, but only folder nodes have children, so only folders
		  /// get their icon swapped here.
		  /// </summary>
		  private void treeMake_AfterCollapse(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		  {

				e.Node.ImageIndex = PROJEDIT_IMGINDEX_FOLDERCLOSED;
				e.Node.SelectedImageIndex = PROJEDIT_IMGINDEX_FOLDERCLOSED;
		  }



		  private void treeMake_AfterExpand(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		  {
				e.Node.ImageIndex = PROJEDIT_IMGINDEX_FOLDEROPEN;
				e.Node.SelectedImageIndex = PROJEDIT_IMGINDEX_FOLDEROPEN;
		  }

		  private void btnOK_Click(System.Object sender, System.EventArgs e)
		  {
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
		  }

		  private void cmbFileType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		  {

				string XExt = null;
				int i = this.cmbFileType.SelectedIndex;

				// With no item selected the index is -1, XExt stays null, and the pattern becomes
				// "*".
				switch (i)
				{
					 case 0:
						  XExt = ".prg";

						  break;
					 case 1:
						  XExt = ".inc";

						  break;
					 case 2:
						  XExt = ".pts";

						  break;

				}
				ecCore.FillFileList(AppMain.Project.ProjectDir, "*" + XExt, lstFiles);

				// Focus returns to the name box so typing can go on after the user picks a type.
				txtFileName.Focus();
		  }

		  private void txtFileName_TextChanged(System.Object sender, System.EventArgs e)
		  {
				string fileExt;
				string FName = null;
				fileExt = null;
				FName = this.txtFileName.Text;
				// Uses the first dot only when it is not the first character; "Weld.PRG" gives
				// "prg" and selects index 0, while "a.b.prg" gives "b.prg" and leaves the type
				// unchanged.
				int PosExt = FName.IndexOf(".");
				if (PosExt > 0)
				{
					 fileExt = FName.Substring(PosExt + 1);
					 fileExt = fileExt.ToLower();
					 if (fileExt == "prg")
					 {
						  // Changing the index refills lstFiles through
						  // cmbFileType_SelectedIndexChanged.
						  this.cmbFileType.SelectedIndex = 0;
					 }
					 else if (fileExt == "inc")
					 {
						  this.cmbFileType.SelectedIndex = 1;
					 }
					 else if (fileExt == "pts")
					 {
						  this.cmbFileType.SelectedIndex = 2;
					 }

				}
				this.btnAdd.Enabled = FName.Length > 0;
		  }

		  private void btnAdd_Click(System.Object sender, System.EventArgs e)
		  {
				string FName = null;
				string fileExt;
				string S = null;
				fileExt = null;
				CPointFile PointFile;
				CIncludeFile IncludeFile;
				CProgramFile ProgramFile;
				bool AlreadyExists;
				bool IsRemovedFile;
				int pointcount;
				CPointFile XPointFile;
				CIncludeFile xinc;
				CProgramFile xprg = null;
				xinc = null;
				int i;
				System.Windows.Forms.DialogResult xresult;
				System.IO.FileInfo xFileInfo;
				XPointFile = null;
				ProgramFile = null;
				IncludeFile = null;
				PointFile = null;
				pointcount = 0;
				FName = this.txtFileName.Text;
				// The name is validated before anything else; if the check fails, only a message
				// is shown and no list changes.
				if (!AppMain.Project.CheckFileName(FName))
				{
					 S = CCaptions.GetCaption(1045);
					 ecCore.MsgBox(S);
				}
				else
				{
					 // Cuts the name at its first dot, so "Weld.prg" becomes "Weld"; the type
					 // comes from the combo box, not from the typed extension.
					 i = FName.IndexOf(".");
					 if (i >= 0)
					 {
						  FName = FName.Substring(0, i);
					 }
					 AlreadyExists = false;
					 IsRemovedFile = false;
					 if (this.cmbFileType.SelectedIndex == 0)
					 {
						  fileExt = ".prg";
						  foreach (CProgramFile tempLoopVar_xprg in ProgramFiles)
						  {
								xprg = tempLoopVar_xprg;
								// Names are compared case-insensitively, so "WELD" matches an
								// existing "weld".
								if (string.Compare(xprg.Name, FName, true) == 0)
								{
									 if (xprg.IsRemoved)
									 {
										  xprg.IsRemoved = false;
										  IsRemovedFile = true;
									 }
									 AlreadyExists = true;
									 break;
								}
						  }
					 }
					 else if (this.cmbFileType.SelectedIndex == 1)
					 {
						  fileExt = ".inc";
						  foreach (CIncludeFile tempLoopVar_xinc in IncludeFiles)
						  {
								xinc = tempLoopVar_xinc;
								if (string.Compare(xinc.Name, FName, true) == 0)
								{
									 if (xinc.IsRemoved)
									 {
										  xinc.IsRemoved = false;
										  IsRemovedFile = true;
									 }
									 AlreadyExists = true;
									 break;
								}
						  }
					 }
					 else if (this.cmbFileType.SelectedIndex == 2)
					 {
						  fileExt = ".pts";
						  // Only entries not flagged as removed count toward the limit, and the
						  // limit is checked before the duplicate search, so at the cap even a
						  // removed point file cannot be restored.
						  pointcount = 0;
						  foreach (CPointFile tempLoopVar_XPointFile in PointFiles)
						  {
								XPointFile = tempLoopVar_XPointFile;
								if (!XPointFile.IsRemoved)
								{
									 pointcount += 1;
								}
						  }
						  if (pointcount >= AppMain.Parser.MaxPointFiles)
						  {
								ecCore.MsgBox(string.Format(CCaptions.GetCaption(386), AppMain.Parser.MaxPointFiles), MessageBoxButtons.OK, MessageBoxIcon.Information);
								return;
						  }
						  foreach (CPointFile tempLoopVar_XPointFile in PointFiles)
						  {
								XPointFile = tempLoopVar_XPointFile;
								if (string.Compare(XPointFile.Name, FName, true) == 0)
								{
									 if (XPointFile.IsRemoved)
									 {
										  XPointFile.IsRemoved = false;
										  IsRemovedFile = true;
									 }
									 AlreadyExists = true;
									 break;
								}
						  }
					 }
					 // A restored entry needs no new object or disk check; it just shows up again
					 // when InitTree runs below.
					 if (!IsRemovedFile)
					 {
						  if (AlreadyExists)
						  {
								S = string.Format(CCaptions.GetCaption(871), FName + fileExt);
								ecCore.MsgBox(S);
								return;
						  }
						  // ProjectDir is joined with no separator added, so it is expected to end
						  // with one.
						  xFileInfo = new System.IO.FileInfo(AppMain.Project.ProjectDir + FName + fileExt);
						  if (!xFileInfo.Exists)
						  {
								S = string.Format(CCaptions.GetCaption(455), FName);
								xresult = ecCore.AskYesNo(S);
								if (xresult == System.Windows.Forms.DialogResult.No)
								{
									 return;
								}
								else
								{
									 if (this.cmbFileType.SelectedIndex == 2)
										 // Create an empty POINT file
									 {
										  AppMain.Project.CreateEmptyPointFile(AppMain.Project.ProjectDir + FName + fileExt);
									 }
									 else
									 {
										  ecCore.CreateEmptyFile(AppMain.Project.ProjectDir + FName + fileExt);
									 }
									 // Refreshes the file list so the newly created file shows up
									 // at once.
									 ecCore.FillFileList(AppMain.Project.ProjectDir, "*" + fileExt, lstFiles);
								}
						  }
						  if (this.cmbFileType.SelectedIndex == 0)
						  {
								// New entries carry IsNew so that Remove can drop them from the
								// list instead of only flagging them.
								ProgramFile = new CProgramFile();
								ProgramFile.Project = AppMain.Project;
								ProgramFile.Name = FName;
								ProgramFile.IsNew = true;
								ProgramFiles.Add(ProgramFile);
						  }
						  else if (this.cmbFileType.SelectedIndex == 1)
						  {
								IncludeFile = new CIncludeFile();
								IncludeFile.Project = AppMain.Project;
								IncludeFile.Name = FName;
								IncludeFile.IsNew = true;
								IncludeFiles.Add(IncludeFile);
						  }
						  else if (this.cmbFileType.SelectedIndex == 2)
						  {
								PointFile = new CPointFile();
								PointFile.Project = AppMain.Project;
								PointFile.Name = FName;
								PointFile.IsNew = true;
								PointFiles.Add(PointFile);
						  }
					 }

					 InitTree();
					 this.btnAdd.Enabled = false;
					 // Clearing the text raises TextChanged, which also keeps Add disabled until a
					 // new name is typed.
					 this.txtFileName.Text = "";
				}
		  }

		  /// <summary>
		  /// Expects a file node to be selected; the Remove button is enabled only for such nodes
		  /// in treeMake_AfterSelect.
		  /// </summary>
		  private void btnRemove_Click(System.Object sender, System.EventArgs e)
		  {
				string Name = null;
				CPointFile XPointFile = null;
				CIncludeFile XIncludeFile = null;
				CProgramFile XProgramFile = null;
				string S = null;
				string nt = null;
				XProgramFile = null;
				XIncludeFile = null;
				XPointFile = null;
				// The node text is the entry's FileName; the part before the first dot is matched
				// against the entry names.
				Name = treeMake.SelectedNode.Text;
				System.Windows.Forms.DialogResult xresult;
				int i = Name.IndexOf(".");
				Name = Name.Substring(0, i);
				// The type comes from the node key prefix that InitTree set, not from the current
				// combo box choice.
				nt = treeMake.SelectedNode.Name.Substring(0, 3);
				if (nt == "pts" && PointFiles.Count == 1)
				{ // Don't remove the last file
					 S = string.Format(CCaptions.GetCaption(2893), Name);
					 ecCore.MsgBox(S);
				}
				else
				{
					 S = string.Format(CCaptions.GetCaption(598), Name);
					 xresult = ecCore.AskYesNo(S);
					 if (xresult == System.Windows.Forms.DialogResult.No)
					 {
						  return;
					 }
					 if (nt == "prg")
					 {
						  bool tempLoopVar_Cond = false;
						  foreach (CProgramFile tempLoopVar_XProgramFile in ProgramFiles)
						  {
								XProgramFile = tempLoopVar_XProgramFile;
								tempLoopVar_Cond = string.Compare(XProgramFile.Name, Name, true) == 0;
								if (tempLoopVar_Cond)
								{
									 if (XProgramFile.IsNew)
									 {
										  // Removing from the list while enumerating it is safe
										  // here only because the loop breaks right away, before
										  // the enumerator moves on.
										  ProgramFiles.Remove(XProgramFile);
									 }
									 else
									 {
										  // Files that existed before the dialog opened are only
										  // flagged, so they stay in the list with IsRemoved set.
										  XProgramFile.IsRemoved = true;
									 }
									 break;
								}

						  }

					 }
					 else if (nt == "inc")
					 {
						  bool tempLoopVar_Cond = false;
						  foreach (CIncludeFile tempLoopVar_XIncludeFile in IncludeFiles)
						  {
								XIncludeFile = tempLoopVar_XIncludeFile;
								tempLoopVar_Cond = string.Compare(XIncludeFile.Name, Name, true) == 0;
								if (tempLoopVar_Cond)
								{
									 if (XIncludeFile.IsNew)
									 {
										  IncludeFiles.Remove(XIncludeFile);
									 }
									 else
									 {
										  XIncludeFile.IsRemoved = true;
									 }
									 break;
								}

						  }

					 }
					 else if (nt == "pts")
					 {

						  if (PointFiles.Count == 1)
						  {
								ecCore.MsgBox(CCaptions.GetCaption(596));
								return;
						  }

						  bool tempLoopVar_Cond = false;
						  foreach (CPointFile tempLoopVar_XPointFile in PointFiles)
						  {
								XPointFile = tempLoopVar_XPointFile;
								tempLoopVar_Cond = string.Compare(XPointFile.Name, Name, true) == 0;
								if (tempLoopVar_Cond)
								{
									 if (XPointFile.IsNew)
									 {
										  PointFiles.Remove(XPointFile);
									 }
									 else
									 {
										  XPointFile.IsRemoved = true;
									 }
									 break;
								}

						  }
					 }

					 this.btnRemove.Enabled = false;
					 InitTree();
				}
		  }

		  /// <summary>
		  /// Remove is enabled for program and include files, which share the program icon, and for
		  /// normal point files; folders and the default point file are left out.
		  /// </summary>
		  private void treeMake_AfterSelect(System.Object sender, System.Windows.Forms.TreeViewEventArgs e)
		  {
				this.btnRemove.Enabled = e.Node.SelectedImageIndex == PROJEDIT_IMGINDEX_PROGRAM || e.Node.SelectedImageIndex == PROJEDIT_IMGINDEX_POINTS;

		  }

		  private void lstFiles_Click(System.Object sender, System.EventArgs e)
		  {

				if (lstFiles.SelectedIndex >= 0)
				{
					 // Setting the text raises TextChanged, which syncs the type from the
					 // extension and enables Add.
					 this.txtFileName.Text = lstFiles.SelectedItem.ToString();
				}
		  }

		  private void lstFiles_DoubleClick(System.Object sender, System.EventArgs e)
		  {
				if (lstFiles.SelectedIndex >= 0)
				{
					 // The preceding Click has already copied the item into the evmetec, so Add
					 // works on that name.
					 btnAdd_Click(sender, e);
				}
		  }

		  private void frmProjectEdit_HelpButtonClicked(System.Object sender, System.ComponentModel.CancelEventArgs e)
		  {
				// Cancelling stops the form from entering its question-mark help mode and opens
				// the project-edit help topic directly.
				e.Cancel = true;
				AppMain.ShowHelp(EHelpID.ProjectEdit);
		  }

		  private void frmProjectEdit_HelpRequested(System.Object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		  {
				AppMain.ShowHelp(EHelpID.ProjectEdit);
		  }

		  private void txtFileName_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		  {
				string sKey = null;
				// Backspace (8) always passes; other keys must be a letter, a digit, an underscore
				// or a dot, or they are replaced with 0, which drops the keystroke.
				if (e.KeyChar != (char)8)
				{
					 sKey = ((char)e.KeyChar).ToString();
					 if (!(char.IsLetterOrDigit(e.KeyChar)) && sKey != "_" && sKey != ".")
					 {
						  e.KeyChar = (char)0;
					 }
				}

		  }

		  /// <summary>
		  /// Disposes the designer container, which owns imgList.
		  /// </summary>
		  private void fs()
		  {
				if (components != null)
				{
					 components.Dispose();
				}

		  }
		  protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		  {
				// The finally block makes sure base disposal still runs if disposing the
				// components throws.
				if (disposing) { try { fs(); } finally { base.Dispose(true); } } else { base.Dispose(false); }
		  }

		  /// <summary>
		  /// These values match the image keys set in InitializeComponent: 0 open folder, 1 closed
		  /// folder, 2 program, 3 points, 4 default points.
		  /// </summary>
		  static frmProjectEdit()
		  {
				PROJEDIT_IMGINDEX_DEFPOINTS = 4;
				PROJEDIT_IMGINDEX_POINTS = 3;
				PROJEDIT_IMGINDEX_PROGRAM = 2;
				PROJEDIT_IMGINDEX_FOLDERCLOSED = 1;
				PROJEDIT_IMGINDEX_FOLDEROPEN = 0;
		  }
	 }
}
