/*
 * Lets the user edit the vision settings: a flag that turns vision on and a list of up to eight
 * network cameras, each with a number, a name and an IP address. Edits to the checkbox and the
 * grid are held in m_dataTable. They reach AppMain.VisionGuide only when Apply checks every
 * address and rebuilds the camera collection from the rows; Restore reloads the rows from
 * VisionGuide instead. The Configure, Reset and Update Firmware buttons act at once on the applied
 * camera whose 1-based number is the active row index plus one, so they stay disabled while
 * m_dataChanged marks unapplied edits. Closing is cancelled with a message while such edits exist.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	internal class frmSetupVision : System.Windows.Forms.Form
	{
		private beldaNor.ecGroupBox gboxNetworkCameras;
		private beldaNor.ecButton btnRestore;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgNetworkCameras;
		private beldaNor.ecButton btnApply;
		private beldaNor.ecButton btnDelete;
		private beldaNor.ecButton btnAdd;
		private beldaNor.ecButton btnClose;
		private beldaNor.ecLabel lblNetworkCameras;
		private beldaNor.ecCheckBox chkEnablteltaVik;
		private beldaNor.ecButton btnConfig;
		private beldaNor.ecButton btnReset;
		private beldaNor.ecButton btnSearch;
    private beldaNor.ecButton btnUpdateFirmware;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Must be assigned before the form loads, because the Load handler and every button reach
		/// the vision settings, the run window and the project through it.
		/// </summary>
		public beldaTo.ecCore AppMain;
    /// <summary>
    /// Set when the checkbox or grid is edited after loading and cleared by Apply and Restore;
    /// while it is set, closing is refused and the per-camera buttons stay disabled.
    /// </summary>
    private bool m_dataChanged;
    /// <summary>
    /// Copy of the camera list bound to the grid, with columns Number, Name and IPAddress, where
    /// row i holds camera i + 1. It is created in InitNetworkCameraGrid, so it is null until Load
    /// has run.
    /// </summary>
    private System.Data.DataTable m_dataTable;
    /// <summary>
    /// True only while the Load handler runs, so the checkbox and grid being filled there do not
    /// count as user edits.
    /// </summary>
    private bool m_loading;

		public frmSetupVision()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

      m_dataChanged = false;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      this.gboxNetworkCameras = new beldaNor.ecGroupBox();
      this.btnUpdateFirmware = new beldaNor.ecButton();
      this.btnSearch = new beldaNor.ecButton();
      this.btnReset = new beldaNor.ecButton();
      this.btnConfig = new beldaNor.ecButton();
      this.chkEnablteltaVik = new beldaNor.ecCheckBox();
      this.lblNetworkCameras = new beldaNor.ecLabel();
      this.btnRestore = new beldaNor.ecButton();
      this.dgNetworkCameras = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.btnApply = new beldaNor.ecButton();
      this.btnDelete = new beldaNor.ecButton();
      this.btnAdd = new beldaNor.ecButton();
      this.btnClose = new beldaNor.ecButton();
      this.gboxNetworkCameras.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgNetworkCameras)).BeginInit();
      this.SuspendLayout();
      // 
      // gboxNetworkCameras
      // 
      this.gboxNetworkCameras.Controls.Add(this.btnUpdateFirmware);
      this.gboxNetworkCameras.Controls.Add(this.btnSearch);
      this.gboxNetworkCameras.Controls.Add(this.btnReset);
      this.gboxNetworkCameras.Controls.Add(this.btnConfig);
      this.gboxNetworkCameras.Controls.Add(this.chkEnablteltaVik);
      this.gboxNetworkCameras.Controls.Add(this.lblNetworkCameras);
      this.gboxNetworkCameras.Controls.Add(this.btnRestore);
      this.gboxNetworkCameras.Controls.Add(this.dgNetworkCameras);
      this.gboxNetworkCameras.Controls.Add(this.btnApply);
      this.gboxNetworkCameras.Controls.Add(this.btnDelete);
      this.gboxNetworkCameras.Controls.Add(this.btnAdd);
      this.gboxNetworkCameras.Location = new System.Drawing.Point(8, 4);
      this.gboxNetworkCameras.Name = "gboxNetworkCameras";
      this.gboxNetworkCameras.Size = new System.Drawing.Size(428, 280);
      this.gboxNetworkCameras.TabIndex = 0;
      this.gboxNetworkCameras.TabStop = false;
      // 
      // btnUpdateFirmware
      // 
      this.btnUpdateFirmware.CaptionID = 3177;
      this.btnUpdateFirmware.Location = new System.Drawing.Point(312, 248);
      this.btnUpdateFirmware.Name = "btnUpdateFirmware";
      this.btnUpdateFirmware.Size = new System.Drawing.Size(104, 24);
      this.btnUpdateFirmware.TabIndex = 10;
      this.btnUpdateFirmware.Text = "&Update Firmware...";
      this.btnUpdateFirmware.UseVisualStyleBackColor = true;
      this.btnUpdateFirmware.Click += new System.EventHandler(this.btnUpdateFirmware_Click);
      // 
      // btnSearch
      // 
      this.btnSearch.CaptionID = 3206;
      this.btnSearch.Location = new System.Drawing.Point(16, 248);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(80, 24);
      this.btnSearch.TabIndex = 3;
      this.btnSearch.Text = "&Search...";
      this.btnSearch.UseVisualStyleBackColor = true;
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // btnReset
      // 
      this.btnReset.CaptionID = 3193;
      this.btnReset.Enabled = false;
      this.btnReset.Location = new System.Drawing.Point(312, 216);
      this.btnReset.Name = "btnReset";
      this.btnReset.Size = new System.Drawing.Size(104, 24);
      this.btnReset.TabIndex = 9;
      this.btnReset.Text = "Rese&t";
      this.btnReset.UseVisualStyleBackColor = true;
      this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
      // 
      // btnConfig
      // 
      this.btnConfig.CaptionID = 3176;
      this.btnConfig.Enabled = false;
      this.btnConfig.Location = new System.Drawing.Point(312, 188);
      this.btnConfig.Name = "btnConfig";
      this.btnConfig.Size = new System.Drawing.Size(104, 24);
      this.btnConfig.TabIndex = 8;
      this.btnConfig.Text = "&Configure...";
      this.btnConfig.UseVisualStyleBackColor = true;
      this.btnConfig.Click += new System.EventHandler(this.btnConfig_Click);
      // 
      // chkEnablteltaVik
      // 
      this.chkEnablteltaVik.AutoSize = true;
      this.chkEnablteltaVik.CaptionID = 3163;
      this.chkEnablteltaVik.Location = new System.Drawing.Point(20, 20);
      this.chkEnablteltaVik.Name = "chkEnablteltaVik";
      this.chkEnablteltaVik.Size = new System.Drawing.Size(90, 17);
      this.chkEnablteltaVik.TabIndex = 0;
      this.chkEnablteltaVik.Text = "Enable &Vision";
      this.chkEnablteltaVik.UseVisualStyleBackColor = true;
      this.chkEnablteltaVik.CheckedChanged += new System.EventHandler(this.DataChanged);
      // 
      // lblNetworkCameras
      // 
      this.lblNetworkCameras.AutoSize = true;
      this.lblNetworkCameras.CaptionID = 3146;
      this.lblNetworkCameras.Location = new System.Drawing.Point(16, 44);
      this.lblNetworkCameras.Name = "lblNetworkCameras";
      this.lblNetworkCameras.Size = new System.Drawing.Size(81, 13);
      this.lblNetworkCameras.TabIndex = 1;
      this.lblNetworkCameras.Text = "Smart &Cameras:";
      // 
      // btnRestore
      // 
      this.btnRestore.CaptionID = 497;
      this.btnRestore.Enabled = false;
      this.btnRestore.Location = new System.Drawing.Point(312, 152);
      this.btnRestore.Name = "btnRestore";
      this.btnRestore.Size = new System.Drawing.Size(104, 24);
      this.btnRestore.TabIndex = 7;
      this.btnRestore.Text = "&Restore";
      this.btnRestore.UseVisualStyleBackColor = true;
      this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
      // 
      // dgNetworkCameras
      // 
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.dgNetworkCameras.DisplayLayout.Appearance = appearance1;
      this.dgNetworkCameras.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgNetworkCameras.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.dgNetworkCameras.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgNetworkCameras.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.dgNetworkCameras.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgNetworkCameras.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgNetworkCameras.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dgNetworkCameras.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.dgNetworkCameras.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.dgNetworkCameras.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.dgNetworkCameras.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.dgNetworkCameras.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.dgNetworkCameras.DisplayLayout.Override.CellAppearance = appearance8;
      this.dgNetworkCameras.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.dgNetworkCameras.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this.dgNetworkCameras.DisplayLayout.Override.HeaderAppearance = appearance10;
      this.dgNetworkCameras.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.BorderColor = System.Drawing.Color.Silver;
      this.dgNetworkCameras.DisplayLayout.Override.RowAppearance = appearance11;
      appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
      this.dgNetworkCameras.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this.dgNetworkCameras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dgNetworkCameras.Location = new System.Drawing.Point(16, 60);
      this.dgNetworkCameras.Name = "dgNetworkCameras";
      this.dgNetworkCameras.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.dgNetworkCameras.Size = new System.Drawing.Size(280, 180);
      this.dgNetworkCameras.TabIndex = 2;
      this.dgNetworkCameras.Text = "ultraGrid2";
      this.dgNetworkCameras.AfterRowActivate += new System.EventHandler(this.dgNetworkCameras_AfterRowActivate);
      this.dgNetworkCameras.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgNetworkCameras_CellChange);
      // 
      // btnApply
      // 
      this.btnApply.CaptionID = 106;
      this.btnApply.Enabled = false;
      this.btnApply.Location = new System.Drawing.Point(312, 124);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(104, 24);
      this.btnApply.TabIndex = 6;
      this.btnApply.Text = "&Apply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.CaptionID = 416;
      this.btnDelete.Enabled = false;
      this.btnDelete.Location = new System.Drawing.Point(312, 88);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(104, 24);
      this.btnDelete.TabIndex = 5;
      this.btnDelete.Text = "D&elete";
      this.btnDelete.UseVisualStyleBackColor = true;
      this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.CaptionID = 415;
      this.btnAdd.Location = new System.Drawing.Point(312, 60);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(104, 24);
      this.btnAdd.TabIndex = 4;
      this.btnAdd.Text = "A&dd";
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnClose
      // 
      this.btnClose.CaptionID = 14;
      this.btnClose.Location = new System.Drawing.Point(184, 292);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(80, 24);
      this.btnClose.TabIndex = 1;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // frmSetupVision
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(444, 324);
      this.Controls.Add(this.btnClose);
      this.Controls.Add(this.gboxNetworkCameras);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmSetupVision";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Setup Vision";
      this.Load += new System.EventHandler(this.frmSetupVision_Load);
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmSetupVision_HelpButtonClicked);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetupVision_FormClosing);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSetupVision_HelpRequested);
      this.gboxNetworkCameras.ResumeLayout(false);
      this.gboxNetworkCameras.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgNetworkCameras)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion

    /// <summary>
    /// Shared handler for checkbox, cell, add and delete changes. It enables Apply and Restore and
    /// disables the per-camera buttons, because after an unapplied edit a row position may no
    /// longer name the same applied camera.
    /// </summary>
    private void DataChanged(object sender, System.EventArgs e)
    {
      if (m_loading)
        return;

      m_dataChanged = true;
      btnApply.Enabled = true;
      btnRestore.Enabled = true;
      btnConfig.Enabled = false;
      btnReset.Enabled = false;
      btnUpdateFirmware.Enabled = false;
    }

		/// <summary>
		/// Rebuilds the rows from VisionGuide.NetworkCameras, which this code indexes from 1 to
		/// Count; for three cameras the rows get Number 1, 2 and 3 in collection order. It needs
		/// the table that InitNetworkCameraGrid creates.
		/// </summary>
		private void FillNetworkCameraGrid()
		{
			int index;
			System.Data.DataRow row = null;

			m_dataTable.Clear();
			for (index = 1; index <= AppMain.VisionGuide.NetworkCameras.Count; index ++)
			{
				row = m_dataTable.NewRow();
				row["Number"] = index;
				row["Name"] = AppMain.VisionGuide.NetworkCameras[index].Name;
				row["IPAddress"] = AppMain.VisionGuide.NetworkCameras[index].IPAddress;
				m_dataTable.Rows.Add(row);
			}
		}

    /// <summary>
    /// Creates the table and binds it to the grid, then styles the band 0 columns by position, so
    /// columns 0 to 2 must stay in the order Number, Name, IPAddress in which they are added here.
    /// </summary>
    private void InitNetworkCameraGrid()
    {
			Infragistics.Win.UltraWinGrid.UltraGridColumn column;
			System.Data.DataColumn dataColumn;
      Infragistics.Win.Appearance centerFormat = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance leftFormat = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand layoutBand = null;
			column = null;

      beldaNor.Utils.InitGridAppearance(dgNetworkCameras);

      // Create table and columns
      m_dataTable = new System.Data.DataTable("TableNetworkCameras");

      dataColumn = new System.Data.DataColumn("Number", System.Type.GetType("System.Int32"));
      m_dataTable.Columns.Add(dataColumn);

      dataColumn = new System.Data.DataColumn("Name", System.Type.GetType("System.String"));
      m_dataTable.Columns.Add(dataColumn);

      dataColumn = new System.Data.DataColumn("IPAddress", System.Type.GetType("System.String"));
      m_dataTable.Columns.Add(dataColumn);

      // Layout Grid
			dgNetworkCameras.DataSource = m_dataTable;
      layoutBand = this.dgNetworkCameras.DisplayLayout.Bands[0];
      centerFormat.TextHAlign = Infragistics.Win.HAlign.Center;
      centerFormat.TextVAlign = Infragistics.Win.VAlign.Middle;
      leftFormat.TextHAlign = Infragistics.Win.HAlign.Left;
      leftFormat.TextVAlign = Infragistics.Win.VAlign.Middle;

      column = layoutBand.Columns[0];
      column.CellAppearance = centerFormat;
      column.Width = beldaNor.Utils.ScaleX(50);
      // Numbers come from row position, so the user cannot edit them.
      column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      column.Header.Caption = beldaNor.CCaptions.GetCaption(3143);

      column = layoutBand.Columns[1];
      column.Width = beldaNor.Utils.ScaleX(95);
      column.CellAppearance = leftFormat;
      column.Header.Caption = beldaNor.CCaptions.GetCaption(3144);
      // Caps typed camera names at 16 characters.
      column.MaxLength = 16;

      column = layoutBand.Columns[2];
      column.Width = beldaNor.Utils.ScaleX(95);
      column.CellAppearance = leftFormat;
      column.Header.Caption = beldaNor.CCaptions.GetCaption(3145);

      dgNetworkCameras.DisplayLayout.Override.HeaderAppearance = centerFormat;
      dgNetworkCameras.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      dgNetworkCameras.DisplayLayout.MaxColScrollRegions = 1;
      dgNetworkCameras.DisplayLayout.MaxRowScrollRegions = 1;
      dgNetworkCameras.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Default;
      dgNetworkCameras.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
      dgNetworkCameras.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
      dgNetworkCameras.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
      dgNetworkCameras.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      dgNetworkCameras.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
      dgNetworkCameras.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      dgNetworkCameras.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			// This later assignment replaces the Default value set above, leaving the grid with a
			// horizontal scrollbar setting.
			dgNetworkCameras.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Horizontal;
    }

		/// <summary>
		/// Called from FormClosing. With unapplied edits it shows the caption 320 message and
		/// returns true so the close is cancelled; otherwise it returns false with no message.
		/// </summary>
		private bool IsApplyRestoreNeeded()
		{
			bool result;

			if (m_dataChanged)
			{
				ecCore.MsgBox(beldaNor.CCaptions.GetCaption(320));
				result = true;
			}
			else
			{
				result = false;
			}

			return result;
		}
 
    private void btnAdd_Click(object sender, System.EventArgs e)
    {
      System.Data.DataRow row;
      int index;
			int lastCameraNum;
      string existingName;
      string newName = null;
      bool nameUsed;

      row = null;
      existingName = null;
      // At eight rows the add is refused with a message and nothing changes.
      if (m_dataTable.Rows.Count == 8)
          ecCore.MsgBox(beldaNor.CCaptions.GetCaption(3221));
      else
      {
      // Find unused name
      lastCameraNum = 0;

			// Tries Camera 1, Camera 2 and so on until no row has that exact name. With rows named
			// Camera 1 and Camera 3, the second try, Camera 2, is taken; rows with a null or empty
			// name never match.
			do
			{
				nameUsed = false;
				lastCameraNum ++;
				newName = string.Format("Camera {0}", lastCameraNum);
				for (index = 0; index < m_dataTable.Rows.Count; index ++)
				{
					row = m_dataTable.Rows[index];
					existingName = row["Name"] as string;

					if ((existingName != "") && (existingName == newName))
					{
						nameUsed = true;
						break;
					}
				}
			} while (nameUsed);

      // Assign row data
      row = m_dataTable.NewRow();
      row["Name"] = newName;
      // The number is the row count before the add plus one, so with two rows the new row gets 3
      // and the numbers stay contiguous.
      row["Number"] = m_dataTable.Rows.Count + 1;
      row["IPAddress"] = "";

      // Add row
      m_dataChanged = true;
      m_dataTable.Rows.Add(row);
      // Delete stays off until a row is activated again, which checks again that the active row is
      // the last one.
      btnDelete.Enabled = false;
			DataChanged(sender, e);
      }
    }

    private void btnDelete_Click(object sender, System.EventArgs e)
    {
      string msg = null;
			System.Windows.Forms.DialogResult askAnswer;

			// The prompt shows the active row's 1-based number, while the removal below takes the
			// last row; they are the same row because Delete is enabled only when the last row is
			// active.
			int rowIndex = dgNetworkCameras.ActiveRow.Index + 1;

      msg = string.Format(beldaNor.CCaptions.GetCaption(3147), rowIndex);

			askAnswer = ecCore.AskYesNo(msg);
			if (askAnswer == System.Windows.Forms.DialogResult.No)
				return;

      // Remove row
      m_dataTable.Rows.RemoveAt(m_dataTable.Rows.Count - 1);

      // Reset buttons
      btnDelete.Enabled = false;
      btnConfig.Enabled = false;
      btnReset.Enabled = false;
      btnUpdateFirmware.Enabled = false;

      DataChanged(sender, e);
    }

		/// <summary>
		/// Checks every row's address before touching VisionGuide, so a failing row stops Apply
		/// with a message and leaves both the applied cameras and the rows unchanged. Only then
		/// does it close the vision guide and run window, replace the whole camera collection with
		/// one camera per row, store the enabled flag, and save the settings and, if a project is
		/// open, the project file.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			int index;
			System.Data.DataRow row = null;
			int [] projectNumbers;
			bool enableState;
			int ret;
			string networkAddr = null;
			jalmeTix.CNetworkCamera networkCamera;

			// Save existing project numbers for future reference, call the RemoveAll routine
			projectNumbers = new int[AppMain.VisionGuide.NetworkCameras.Count];
			// Project numbers are kept by position, not by name: row i gets the project number the
			// i-th camera had before. With two old cameras and three rows, the third camera keeps
			// the value a new CNetworkCamera starts with.
			for (index = 0; index < projectNumbers.Length; index ++)
    		projectNumbers[index] = AppMain.VisionGuide.NetworkCameras[index + 1].ProjectNumber;
      
      for (index = 0; index < m_dataTable.Rows.Count; index ++)
      {
        row = m_dataTable.Rows[index];

        // A null address stops Apply with the caption 2428 message.
        if (Convert.IsDBNull(row["IPAddress"]))
        {
          beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(2428));
          return;
        }
        else
        {
          networkAddr = (string) row["IPAddress"];
          ret = beldaNor.Utils.CheckIPAddress(networkAddr);
          if (ret != 0)
          {
            // A non-zero CheckIPAddress result is shown as the
            // controller error.
            ecCore.MsgBox(AppMain.Controller.GetErrorMsg(ret), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
          }
        }
      }

			// Both windows are closed before the camera collection is emptied and rebuilt.
			AppMain.VisionGuide.Close();
			AppMain.RunWindow.Close();
			AppMain.VisionGuide.NetworkCameras.RemoveAll();

      for (index = 0; index < m_dataTable.Rows.Count; index ++)
      {
        row = m_dataTable.Rows[index];
				networkCamera = new jalmeTix.CNetworkCamera(AppMain.VisionGuide.Vision);
				if (Convert.IsDBNull(row["Name"]))
					networkCamera.Name = "";
				else
            networkCamera.Name = (string) row["Name"];
        // This cast holds because the loop above returned on any null address.
        networkCamera.IPAddress = (string) row["IPAddress"];
				// Assign the previously saved projectNumbers
				if (projectNumbers.Length > index)
					networkCamera.ProjectNumber = projectNumbers[index];
        AppMain.VisionGuide.NetworkCameras.Add(networkCamera);
      }
      AppMain.VisionGuide.Enabled = chkEnablteltaVik.Checked;

      // Update Grid / Form
      btnApply.Enabled = false;
      btnRestore.Enabled = false;
      // Clearing the flag here is what lets the form close without the unapplied-changes message.
      m_dataChanged = false;

      // Save Bootup Settings
			AppMain.VisionGuide.SaveSettings();
      // With a project open, its file is saved, the vision project is reopened and the ToolsVision
      // command is enabled to match the new flag; with no project open, only the command's
      // visibility is updated below.
      if (AppMain.Project.IsOpen == true)
      {
        AppMain.Project.SaveProjectFile();
        AppMain.VisionGuide.OpenProject();
        AppMain.EnableGUICommand("ToolsVision", AppMain.VisionGuide.Enabled);
      }

			AppMain.ShowGUICommand("ToolsVision", AppMain.VisionGuide.Enabled);
			AppMain.RunWindow.UpdateControls();


			// The per-camera buttons are re-enabled only when at least one camera exists after
			// Apply and a grid row is active.
			if ((m_dataTable.Rows.Count > 0) && (dgNetworkCameras.ActiveRow != null))
				enableState = true;
			else
				enableState = false;

      btnConfig.Enabled = enableState;
      btnReset.Enabled = enableState;
      btnUpdateFirmware.Enabled = enableState;
		}

    /// <summary>
    /// Discards unapplied edits by reloading the flag and the rows from VisionGuide. The checkbox
    /// is set first because, if its value changes, DataChanged runs and marks the form dirty; the
    /// button and flag resets that follow undo that. The per-camera buttons stay off until a row is
    /// activated.
    /// </summary>
    private void btnRestore_Click(object sender, System.EventArgs e)
    {
      chkEnablteltaVik.Checked = AppMain.VisionGuide.Enabled;
      btnApply.Enabled = false;
      btnRestore.Enabled = false;

      // Reset Buttons
      btnDelete.Enabled = false;

      // Update Grid
      FillNetworkCameraGrid();

      m_dataChanged = false;
    }

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close(); // Form_Close event calls routines to generate message
		}

		/// <summary>
		/// m_loading stays true until the grid is filled, so the checkbox assignment and row
		/// filling below do not mark the form dirty. Setting CancelButton makes Escape go through
		/// btnClose and so through the FormClosing check.
		/// </summary>
		private void frmSetupVision_Load(object sender, System.EventArgs e)
		{
			m_loading = true;
			CancelButton = this.btnClose;
			beldaNor.CCaptions.LoadCaptions(Controls);
			Text = beldaNor.CCaptions.GetCaption(3142);

      // Reset Buttons
      btnDelete.Enabled = false;
      btnConfig.Enabled = false;
      btnReset.Enabled = false;
      btnUpdateFirmware.Enabled = false;

      // Search is hidden on Windows 2000 and shown on every other system.
      if (ecCore.OperatingSystem == EOperatingSystem.Windows2000)
        btnSearch.Visible = false;
      else
        btnSearch.Visible = true;

      // Adjust for language
      switch (ecCore.LangID)
      {
        // Widens controls for languages whose captions need more room. Where the form itself
        // grows, Close is centred again at half the form width minus half its own width; for
        // example, a 464-wide form and an 80-wide button give Left = 232 - 40 = 192.
        case (int) ELanguageID.Chinese :
          gboxNetworkCameras.Width += 20;
          btnSearch.Width = btnSearch.Width + 14;
          btnConfig.Width = btnConfig.Width + 20;
          btnReset.Width = btnReset.Width + 20;
          btnAdd.Width = btnAdd.Width + 20;
          btnDelete.Width = btnDelete.Width + 20;
          btnApply.Width = btnApply.Width + 20;
          btnRestore.Width = btnRestore.Width + 20;
          btnUpdateFirmware.Width = btnUpdateFirmware.Width + 20;
          Width += 20;
          btnClose.Left = (Width / 2) - (btnClose.Width / 2);
          break;
        case (int) ELanguageID.French :
          btnUpdateFirmware.Left = btnUpdateFirmware.Left - 30;
          btnUpdateFirmware.Width = btnUpdateFirmware.Width + 30;
          break;
        case (int)ELanguageID.Czech :
          btnUpdateFirmware.Left = btnUpdateFirmware.Left - 40;
          btnUpdateFirmware.Width = btnUpdateFirmware.Width + 40;
          break;
        case (int) ELanguageID.Russian :
        case (int) ELanguageID.Japanese :
          gboxNetworkCameras.Width += 12;
          btnConfig.Width = btnConfig.Width + 12;
          btnReset.Width = btnReset.Width + 12;
          btnAdd.Width = btnAdd.Width + 12;
          btnDelete.Width = btnDelete.Width + 12;
          btnApply.Width = btnApply.Width + 12;
          btnRestore.Width = btnRestore.Width + 12;
          btnUpdateFirmware.Width = btnUpdateFirmware.Width + 12;
          Width += 12;
          btnClose.Left = (Width/2) - (btnClose.Width/2);
          break;
      }

			beldaNor.Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);

			// Fill Commands controls
			chkEnablteltaVik.Checked = AppMain.VisionGuide.Enabled;

      // Init must run before Fill, which writes into the table that Init creates.
      InitNetworkCameraGrid();
      FillNetworkCameraGrid();
			m_loading = false;
		}

		/// <summary>
		/// Any user edit of a cell marks the form dirty; DataChanged does not use its event args,
		/// so null is passed.
		/// </summary>
		private void dgNetworkCameras_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			DataChanged(sender, null);
		}

    /// <summary>
    /// Handles Close, Escape and the window's own close box alike, cancelling the close while edits
    /// are unapplied.
    /// </summary>
    private void frmSetupVision_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      if (IsApplyRestoreNeeded())
        e.Cancel = true;
    }

    /// <summary>
    /// Delete is allowed only on the last row, so cameras are always removed from the end and the
    /// row numbers stay 1 to N. The per-camera buttons are enabled only when no edits are pending,
    /// since they address applied cameras by row position.
    /// </summary>
    private void dgNetworkCameras_AfterRowActivate(object sender, System.EventArgs e)
    {

      btnDelete.Enabled = (dgNetworkCameras.ActiveRow.Index == (m_dataTable.Rows.Count - 1));

      btnConfig.Enabled = !m_dataChanged;
      btnReset.Enabled = !m_dataChanged;
      btnUpdateFirmware.Enabled = !m_dataChanged;
    }

    /// <summary>
    /// Acts on the applied camera, not the row: the camera number is the active row index plus one,
    /// so the first row configures camera 1. The vision guide is closed first, the camera's
    /// configuration is run, its IPAddress is copied back into the row, and the settings and any
    /// open project file are saved.
    /// </summary>
    private void btnConfig_Click(object sender, System.EventArgs e)
    {
      int camNum;
      System.Data.DataRow row = null;

      // Configure camera in active row
      camNum = dgNetworkCameras.ActiveRow.Index + 1;
      row = m_dataTable.Rows[camNum - 1];

      AppMain.VisionGuide.Close();
      AppMain.VisionGuide.NetworkCameras[camNum].Configure();
      row["IPAddress"] = AppMain.VisionGuide.NetworkCameras[camNum].IPAddress;

      // Update Init File
      AppMain.VisionGuide.SaveSettings();
      if (AppMain.Project.IsOpen == true)
        AppMain.Project.SaveProjectFile();


    }

    /// <summary>
    /// Asks for confirmation with the camera's 1-based number, and answering No leaves everything
    /// unchanged. The guide and run window are closed and pending window messages are processed
    /// before the camera is reset. With a project open, the project is marked as needing a rebuild,
    /// building is enabled and the file is saved.
    /// </summary>
    private void btnReset_Click(object sender, System.EventArgs e)
    {
      int rowIndex;
      System.Windows.Forms.DialogResult askAnswer;

      rowIndex = dgNetworkCameras.ActiveRow.Index + 1;

      askAnswer = ecCore.AskYesNo( string.Format(beldaNor.CCaptions.GetCaption(3213), rowIndex));
      if (askAnswer == System.Windows.Forms.DialogResult.No)
        return;

      // Reset Camera
      AppMain.VisionGuide.Close();
			AppMain.RunWindow.Close();	// Camera is referenced in a dll section of memory

			ecCore.MyDoEvents();

			AppMain.VisionGuide.NetworkCameras[rowIndex].Reset(); 
   		
      if (AppMain.Project.IsOpen == true)
      {
      	AppMain.EnableProjectBuild(true);
				AppMain.Project.RebuildRequired = true;
      	AppMain.Project.SaveProjectFile();
      }
    }

    /// <summary>
    /// Search goes straight to the camera collection and does not change the rows or m_dataChanged.
    /// </summary>
    private void btnSearch_Click(object sender, System.EventArgs e)
    {
      AppMain.VisionGuide.NetworkCameras.Search();
    }

    /// <summary>
    /// Uses the same close-and-process-messages sequence as Reset, then updates the firmware of the
    /// camera numbered active row index plus one, without a confirmation prompt.
    /// </summary>
    private void btnUpdateFirmware_Click(object sender, System.EventArgs e)
    {
      int camNum;

      camNum = dgNetworkCameras.ActiveRow.Index + 1;

      AppMain.VisionGuide.Close();
			AppMain.RunWindow.Close();	// Camera is referenced in a dll section of memory
 		
			ecCore.MyDoEvents();

			AppMain.VisionGuide.NetworkCameras[camNum].UpdateFirmware();
    }

    /// <summary>
    /// Cancelling stops the title-bar help button from entering its default pointer help mode, so
    /// the vision setup help page opens directly.
    /// </summary>
    private void frmSetupVision_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      e.Cancel = true;

      AppMain.ShowHelp(EHelpID.SetupVision);
    }

    /// <summary>
    /// F1 opens the same help page as the title-bar button.
    /// </summary>
    private void frmSetupVision_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      AppMain.ShowHelp(EHelpID.SetupVision);
    }
	}
}
