/*
 * Dialog for editing the vision network camera list: Load fills an editable grid, backed by a
 * DataTable, from AppMain.VisionGuide.NetworkCameras. User edits only change the table and raise
 * the m_dataChanged flag. Apply validates the table, then rebuilds the stored camera list from it,
 * connecting to new or re-addressed cameras to learn their type, and saves settings and project.
 * Restore reloads the stored settings into the grid. Configure, Reset and Update Firmware act on
 * the stored camera at the active row's position. They stay disabled while unsaved edits exist, so
 * grid rows and stored cameras line up. Closing is refused until the edits are applied or
 * restored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using beldaNor;
using jalmeTix;

namespace beldaTo
{
	/// <summary>
	/// Summary description for frmSetupVision.
	/// </summary>
	internal class frmSetupVision2 : System.Windows.Forms.Form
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
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Host object that every handler reaches through; the caller has to set it before the form
		/// loads, since frmSetupVision2_Load already reads VisionGuide and Project from it.
		/// </summary>
		public ecCore AppMain;
		/// <summary>
		/// Set by DataChanged and cleared by Apply and Restore; while true the form refuses to
		/// close, and row activation keeps Configure, Reset and Update Firmware disabled.
		/// </summary>
		private bool m_dataChanged;
		/// <summary>
		/// Created in InitNetworkCameraGrid with columns Number, Name, IPAddress, Type, Channel,
		/// New in that order; the grid band columns and the CellChange handler address them by
		/// these positions.
		/// </summary>
		private System.Data.DataTable m_dataTable;
		/// <summary>
		/// True only for the duration of frmSetupVision2_Load, so that setting the checkbox there
		/// does not count as a user edit.
		/// </summary>
		private bool m_loading;

		public frmSetupVision2()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Starts clean; the grid and checkbox are filled later in the Load handler.
			m_dataChanged = false;
		}

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) 
        {
            // Managed components are disposed only on an explicit Dispose; the finally block still
            // lets the base form release its handle if that throws.
            if(disposing)  {
                try {
					if (components != null) {
						components.Dispose();
					}
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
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
			this.gboxNetworkCameras.Size = new System.Drawing.Size(604, 280);
			this.gboxNetworkCameras.TabIndex = 0;
			this.gboxNetworkCameras.TabStop = false;
			// 
			// btnUpdateFirmware
			// 
			this.btnUpdateFirmware.CaptionID = 3177;
			this.btnUpdateFirmware.Location = new System.Drawing.Point(484, 248);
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
			this.btnReset.Location = new System.Drawing.Point(484, 216);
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
			this.btnConfig.Location = new System.Drawing.Point(484, 188);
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
			this.chkEnablteltaVik.IgnoreChange = false;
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
			this.lblNetworkCameras.Size = new System.Drawing.Size(51, 13);
			this.lblNetworkCameras.TabIndex = 1;
			this.lblNetworkCameras.Text = "&Cameras:";
			// 
			// btnRestore
			// 
			this.btnRestore.CaptionID = 497;
			this.btnRestore.Enabled = false;
			this.btnRestore.Location = new System.Drawing.Point(484, 152);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(104, 24);
			this.btnRestore.TabIndex = 7;
			this.btnRestore.Text = "&Restore";
			this.btnRestore.UseVisualStyleBackColor = true;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// dgNetworkCameras
			// 
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.dgNetworkCameras.DisplayLayout.Appearance = appearance11;
			this.dgNetworkCameras.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgNetworkCameras.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance12.BorderColor = System.Drawing.SystemColors.Window;
			this.dgNetworkCameras.DisplayLayout.GroupByBox.Appearance = appearance12;
			appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgNetworkCameras.DisplayLayout.GroupByBox.BandLabelAppearance = appearance13;
			this.dgNetworkCameras.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgNetworkCameras.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			appearance14.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance14.BackColor2 = System.Drawing.SystemColors.Control;
			appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgNetworkCameras.DisplayLayout.GroupByBox.PromptAppearance = appearance14;
			appearance15.BackColor = System.Drawing.SystemColors.Window;
			appearance15.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgNetworkCameras.DisplayLayout.Override.ActiveCellAppearance = appearance15;
			appearance16.BackColor = System.Drawing.SystemColors.Highlight;
			appearance16.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgNetworkCameras.DisplayLayout.Override.ActiveRowAppearance = appearance16;
			this.dgNetworkCameras.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgNetworkCameras.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			this.dgNetworkCameras.DisplayLayout.Override.CardAreaAppearance = appearance17;
			appearance18.BorderColor = System.Drawing.Color.Silver;
			appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgNetworkCameras.DisplayLayout.Override.CellAppearance = appearance18;
			this.dgNetworkCameras.DisplayLayout.Override.CellPadding = 0;
			appearance19.BackColor = System.Drawing.SystemColors.Control;
			appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance19.BorderColor = System.Drawing.SystemColors.Window;
			this.dgNetworkCameras.DisplayLayout.Override.GroupByRowAppearance = appearance19;
			appearance20.TextHAlignAsString = "Left";
			this.dgNetworkCameras.DisplayLayout.Override.HeaderAppearance = appearance20;
			this.dgNetworkCameras.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance21.BackColor = System.Drawing.SystemColors.Window;
			appearance21.BorderColor = System.Drawing.Color.Silver;
			this.dgNetworkCameras.DisplayLayout.Override.RowAppearance = appearance21;
			appearance22.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgNetworkCameras.DisplayLayout.Override.TemplateAddRowAppearance = appearance22;
			this.dgNetworkCameras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgNetworkCameras.Location = new System.Drawing.Point(16, 60);
			this.dgNetworkCameras.Name = "dgNetworkCameras";
			this.dgNetworkCameras.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.dgNetworkCameras.Size = new System.Drawing.Size(452, 180);
			this.dgNetworkCameras.TabIndex = 2;
			this.dgNetworkCameras.Text = "ultraGrid2";
			this.dgNetworkCameras.AfterRowActivate += new System.EventHandler(this.dgNetworkCameras_AfterRowActivate);
			this.dgNetworkCameras.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgNetworkCameras_CellChange);
			// 
			// btnApply
			// 
			this.btnApply.CaptionID = 106;
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(484, 124);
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
			this.btnDelete.Location = new System.Drawing.Point(484, 88);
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
			this.btnAdd.Location = new System.Drawing.Point(484, 60);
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
			this.btnClose.Location = new System.Drawing.Point(268, 292);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmSetupVision2
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(619, 324);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gboxNetworkCameras);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetupVision2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Setup Vision";
			this.Load += new System.EventHandler(this.frmSetupVision2_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmSetupVision2_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetupVision2_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSetupVision2_HelpRequested);
			this.gboxNetworkCameras.ResumeLayout(false);
			this.gboxNetworkCameras.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgNetworkCameras)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Private subroutines and functions

		private void DataChanged(object sender, System.EventArgs e)
		{
			// Suppresses the change flag while Load sets controls from stored settings.
			if (m_loading) {
				return;
			}
			
			m_dataChanged = true;
			btnApply.Enabled = true;
			btnRestore.Enabled = true;
			// These three buttons address the stored camera by the grid row's position, so they
			// are turned off once the grid may no longer match the stored list.
			btnConfig.Enabled = false;
			btnReset.Enabled = false;
			btnUpdateFirmware.Enabled = false;
		}

		private void FillNetworkCameraGrid()
		{
			System.Data.DataRow rowTemp = null;
			int i;
			CNetworkCamera camera = null;

			// Clears the rows but keeps the columns built by InitNetworkCameraGrid, so this must
			// run after it.
			m_dataTable.Clear();
			// The camera collection is read with indices 1 to Count, so Number shows each camera's
			// 1-based position.
			for (i = 1; i <= AppMain.VisionGuide.NetworkCameras.Count; i++) {
				rowTemp = m_dataTable.NewRow();
				camera = AppMain.VisionGuide.NetworkCameras[i];

				rowTemp["Number"] = i;
				rowTemp["Name"] = camera.Name;
				rowTemp["IPAddress"] = camera.IPAddress;

				if (camera.CameraType == CNetworkCamera.ECameraType.SmartCamera) {
					rowTemp["Type"] = "Smart Camera";
					// Smart cameras get the text N/A rather than a number; Apply parses Channel
					// only for rows whose Type is not Smart Camera.
					rowTemp["Channel"] = "N/A";
				}
				else {
					rowTemp["Type"] = "Compact Vision";
					rowTemp["Channel"] = camera.Channel.ToString();
				}
				// Stored cameras are marked not new, so Apply rebuilds them from the grid text
				// instead of connecting to them.
				rowTemp["New"] = false;
				
				m_dataTable.Rows.Add(rowTemp);
			}
		}

		private void InitNetworkCameraGrid()
		{
			Infragistics.Win.UltraWinGrid.UltraGridColumn columnTemp;
			System.Data.DataColumn colTemp;
			Infragistics.Win.UltraWinGrid.UltraGridBand band;
			Infragistics.Win.Appearance appearance1 = null;
			Infragistics.Win.Appearance appearance2 = null;
			colTemp = null;
			band = null;
			columnTemp = null;
			appearance1 = new Infragistics.Win.Appearance();
			appearance2 = new Infragistics.Win.Appearance();

			Utils.InitGridAppearance(dgNetworkCameras);

			// Replaces the table on every call; the grid is rebound to the new instance below.
			m_dataTable = new DataTable("TableNetworkCameras");
			colTemp = new DataColumn("Number", Type.GetType("System.Int32"));
			m_dataTable.Columns.Add(colTemp);

			colTemp = new DataColumn("Name", Type.GetType("System.String"));
			m_dataTable.Columns.Add(colTemp);

			colTemp = new DataColumn("IPAddress", Type.GetType("System.String"));
			m_dataTable.Columns.Add(colTemp);

			colTemp = new DataColumn("Type", Type.GetType("System.String"));
			m_dataTable.Columns.Add(colTemp);

			colTemp = new DataColumn("Channel", Type.GetType("System.String"));
			m_dataTable.Columns.Add(colTemp);

			colTemp = new DataColumn("New", typeof(System.Boolean));
			m_dataTable.Columns.Add(colTemp);

			// Binding happens before the band is configured because the band's columns come from
			// this table's columns.
			dgNetworkCameras.DataSource = m_dataTable;
			
			// Channel column has a list of values
			dgNetworkCameras.DisplayLayout.ValueLists.Add("Channels");
			// The Channel drop-down offers only channels 1 and 2, matching the two channels Apply
			// assigns per Compact Vision address.
			dgNetworkCameras.DisplayLayout.ValueLists["Channels"].ValueListItems.Add(1, "1");
			dgNetworkCameras.DisplayLayout.ValueLists["Channels"].ValueListItems.Add(2, "2");

			band = dgNetworkCameras.DisplayLayout.Bands[0];
			appearance1.TextHAlign = Infragistics.Win.HAlign.Center;
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
			appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;

			
			columnTemp = band.Columns[0];
			columnTemp.CellAppearance = appearance1;
			columnTemp.Width = Utils.ScaleX(50);
			columnTemp.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;  // disallow User from editing it
			columnTemp.Header.Caption = CCaptions.GetCaption(3143);

			columnTemp = band.Columns[1];
			columnTemp.Width = Utils.ScaleX(95);
			columnTemp.CellAppearance = appearance2;
			columnTemp.Header.Caption = CCaptions.GetCaption(3144);
			// Limits camera names to 16 characters in the editor.
			columnTemp.MaxLength = 16;

			columnTemp = band.Columns[2];
			columnTemp.Width = Utils.ScaleX(95);
			columnTemp.CellAppearance = appearance2;
			columnTemp.Header.Caption = CCaptions.GetCaption(3145);

			// Type is filled by code only: from the stored camera when filling, or from the
			// connection made in Apply.
			columnTemp = band.Columns[3];  // Type column
			columnTemp.Width = Utils.ScaleX(95);
			columnTemp.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			columnTemp.CellAppearance = appearance1;

			columnTemp = band.Columns[4];  // Channel column
			columnTemp.Width = Utils.ScaleX(80);
			columnTemp.CellAppearance = appearance1;
			columnTemp.ValueList = dgNetworkCameras.DisplayLayout.ValueLists["Channels"];
			columnTemp.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;

			columnTemp = band.Columns[5];
			// The New flag is internal bookkeeping for Apply and is never shown.
			columnTemp.Hidden = true;

			dgNetworkCameras.DisplayLayout.Override.HeaderAppearance = appearance1;
			dgNetworkCameras.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			dgNetworkCameras.DisplayLayout.MaxColScrollRegions = 1;
			dgNetworkCameras.DisplayLayout.MaxRowScrollRegions = 1;
			dgNetworkCameras.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
			dgNetworkCameras.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			dgNetworkCameras.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			dgNetworkCameras.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			dgNetworkCameras.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgNetworkCameras.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgNetworkCameras.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgNetworkCameras.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			dgNetworkCameras.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
		}

		/// <summary>
		/// Returns true, after telling the user to press Apply or Restore, when unsaved edits
		/// exist; FormClosing uses it to cancel the close.
		/// </summary>
		private bool IsApplyRestoreNeeded()
		{
			bool result;
			if (!m_dataChanged) {
				result = false;
			}
			else {
				ecCore.MsgBox(CCaptions.GetCaption(320));  // press Apply or Restore
				result = true;
			}
			return result;
		}

		#endregion

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			System.Data.DataRow row;
			int i, n;
			string name;
			string nameNew = null;
			bool found;

			row = null;
			name = null;

			// Caps the list at 8 cameras; the message is shown and no row is added.
			if (m_dataTable.Rows.Count == 8) {
				ecCore.MsgBox(CCaptions.GetCaption(3221));  // can manage up to 8 cameras only
				return;
			}

			n = 0;
			// Picks the smallest unused "Camera n" name. With rows named Camera 1 and Camera 3, n
			// = 1 is found, n = 2 is not, so the new row is Camera 2.
			do {
				found = false;
				n = n + 1;
				nameNew = String.Format("Camera {0}", n);

				for (i = 0; i < m_dataTable.Rows.Count; i++) {
					row = m_dataTable.Rows[i];
					name = row["Name"] as string;

					if (!String.IsNullOrEmpty(name) && name == nameNew) {
						found = true;
						break;
					}
				}
			} while (found);

			row = m_dataTable.NewRow();
			row["Name"] = nameNew;
			// Row count is read before the Add, so the new row's number is its 1-based position.
			row["Number"] = m_dataTable.Rows.Count + 1;
			row["IPAddress"] = "";  
			row["Type"] = "";
			row["Channel"] = "";
			// New rows are connected on Apply to learn their camera type and channel; Type and
			// Channel stay blank until then.
			row["New"] = true;

			m_dataChanged = true;
			m_dataTable.Rows.Add(row);
			// Delete stays off until the user activates a row, and row activation enables it only
			// for the last row.
			btnDelete.Enabled = false;
			DataChanged(sender, e);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			string s = null;
			DialogResult result;
			// ActiveRow is dereferenced directly; the button becomes enabled only from
			// AfterRowActivate, when a row is active.
			int i = dgNetworkCameras.ActiveRow.Index + 1;
			s = String.Format(CCaptions.GetCaption(3147), i);
			result = ecCore.AskYesNo(s);

			// are you sure you want to delete ?
			if (result == DialogResult.No) {
				return;
			}

			// Always removes the last row. AfterRowActivate enables Delete only when the active
			// row is the last one, so this is the row the user confirmed.
			m_dataTable.Rows.RemoveAt(m_dataTable.Rows.Count - 1);
			btnDelete.Enabled = false;
			btnConfig.Enabled = false;
			btnReset.Enabled = false;
			btnUpdateFirmware.Enabled = false;

			// Deleting counts as an edit, so Apply or Restore must follow before the form can
			// close.
			DataChanged(sender, e);
		}
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			const bool DISCONNECT = false;
			const bool DONT_INDENT = false;
			CNetworkCamera camera;
			int i;
			System.Data.DataRow rowTemp = null;
			int j;
			int[] projNumber = null;  // project numbers for all cameras
			string connectError;
			bool camEnabled2;
			int ret;
			Infragistics.Win.UltraWinGrid.UltraGridBand band;
			bool chan_1, chan_2;
			string ipAddr = null;

			camera = null;
			connectError = null;
			band = null;

			ret = 0;

			// Project numbers are captured by position before the stored list is cleared, so they
			// can be handed to the rebuilt cameras in the same order.
			projNumber = new int[AppMain.VisionGuide.NetworkCameras.Count];

			ecCore.SetCursor(Cursors.WaitCursor);

			// save Vision camera project numbers
			for (i = 0; i < projNumber.Length; i++)
				projNumber[i] = AppMain.VisionGuide.NetworkCameras[i + 1].ProjectNumber;

			// check for errors first, so the old settings will not be destroyed
			for (i = 0; i < m_dataTable.Rows.Count; i++) {
				rowTemp = m_dataTable.Rows[i];
				// check IP address
				if (rowTemp["IPAddress"] == System.DBNull.Value) {
					ecCore.SetCursor(Cursors.Default);
					Utils.MsgBox(CCaptions.GetCaption(2428));  // IP address was found to be invalid
					return;
				}

				ipAddr = (string)rowTemp["IPAddress"];
				// A nonzero result is an error code, turned into text by the controller, and Apply
				// stops before anything stored is touched.
				ret = Utils.CheckIPAddress(ipAddr);
				if (ret != 0)	{
					ecCore.SetCursor(Cursors.Default);
					ecCore.MsgBox(AppMain.Controller.GetErrorMsg(ret), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
			}

			// save all settings to project
			AppMain.VisionGuide.Close();
			AppMain.RunWindow.Close();
			AppMain.VisionGuide.NetworkCameras.RemoveAll();

			for (i = 0; i < m_dataTable.Rows.Count; i++) {
				rowTemp = m_dataTable.Rows[i];
				camera = new CNetworkCamera(AppMain.VisionGuide.Vision);
				if (rowTemp["Name"] == System.DBNull.Value) {
					camera.Name = "";
				}
				else {
					camera.Name = (string)rowTemp["Name"];
				}
				camera.IPAddress = (string)rowTemp["IPAddress"];
				// Rows beyond the old camera count receive no stored project number. With 2 stored
				// cameras and 3 rows, the third camera keeps whatever default its constructor
				// gives.
				if (projNumber.Length > i) {
					camera.ProjectNumber = projNumber[i];
				}

				if ((bool)rowTemp["New"] == true) {  // only for new cameras do we try to Connect
					if (camera.Connect(DISCONNECT, DONT_INDENT) == false) {
						ecCore.SetCursor(Cursors.Default);
						connectError = String.Format(CCaptions.GetCaption(3373), camera.IPAddress);
						ecCore.MsgBox(connectError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					chan_1 = false;
					chan_2 = false;
					// The connection is used only to learn the camera type; it is released before
					// the channel is chosen.
					camera.Disconnect();

					band = dgNetworkCameras.DisplayLayout.Bands[0];
					if (camera.CameraType == CNetworkCamera.ECameraType.CompactVision) {
						// The stored list was emptied earlier in Apply, so this scan sees only
						// cameras already re-added in this loop. The first Compact Vision row at
						// an address gets channel 1, the next at the same address gets 2, and a
						// third is rejected.
						for (j = 1; j <= AppMain.VisionGuide.NetworkCameras.Count; j++) {
							if (string.Compare(camera.IPAddress, AppMain.VisionGuide.NetworkCameras[j].IPAddress) == 0) {
								if (AppMain.VisionGuide.NetworkCameras[j].Channel == 1) {
									chan_1 = true;
								}
								else if (AppMain.VisionGuide.NetworkCameras[j].Channel == 2) {
									chan_2 = true;
								}
							}
						}
						if (chan_1 == true && chan_2 == true) {
							ecCore.SetCursor(Cursors.Default);
							connectError = String.Format(CCaptions.GetCaption(3372), camera.IPAddress);
							ecCore.MsgBox(connectError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						else if (chan_1 == true) {
							camera.Channel = 2;
						}
						else {
							camera.Channel = 1;
						}
						rowTemp["Type"] = "Compact Vision";
						rowTemp["Channel"] = camera.Channel.ToString();
						// CellActivation is set on the whole Channel column, not on this row;
						// AfterRowActivate resets it for whichever row becomes active.
						band.Columns[4].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;  // allow User to edit it
					}
					else {
						rowTemp["Type"] = "Smart Camera";
						rowTemp["Channel"] = "N/A";
						band.Columns[4].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;  // don't allow User to edit it
					}
				}
				else {
					// Rows that are not new get their type from the grid text, and a Compact
					// Vision row's Channel text must parse as an integer.
					if ((string)rowTemp["Type"] == "Smart Camera") {
						camera.CameraType = CNetworkCamera.ECameraType.SmartCamera;
					}
					else {
						camera.CameraType = CNetworkCamera.ECameraType.CompactVision;
						camera.Channel = System.Int32.Parse((string)rowTemp["Channel"]);
					}
				}

				AppMain.VisionGuide.NetworkCameras.Add(camera);
			}

			// Vision enablement is written with the camera list and is saved by SaveSettings
			// below.
			AppMain.VisionGuide.Enabled = this.chkEnablteltaVik.Checked;
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			// The grid now matches the stored list, which is what the enabling below depends on.
			m_dataChanged = false;
			AppMain.VisionGuide.SaveSettings();
			if (AppMain.Project.IsOpen) {  // when Project is closed, setting are not saved and project rebuilt!!!
				AppMain.Project.RebuildRequired = true;
				AppMain.EnableProjectBuild(true);
				AppMain.Project.SaveProjectFile();
				AppMain.VisionGuide.OpenProject();
				AppMain.EnableGUICommand("ToolsVision", AppMain.VisionGuide.Enabled);
			}
			AppMain.ShowGUICommand("ToolsVision", AppMain.VisionGuide.Enabled);
			AppMain.RunWindow.UpdateControls();

			// Configure, Reset and Update Firmware act on the stored camera list, so they are
			// enabled only once it matches the grid and has at least one camera, and a grid row is
			// active.
			camEnabled2 = ((m_dataTable.Rows.Count > 0) && (dgNetworkCameras.ActiveRow != null) ? true : false);
			this.btnConfig.Enabled = camEnabled2;
			this.btnReset.Enabled = camEnabled2;
			this.btnUpdateFirmware.Enabled = camEnabled2;
			ecCore.SetCursor(Cursors.Default);
		}

		private void btnRestore_Click(object sender, System.EventArgs e)
		{
			// Setting the checkbox fires DataChanged, because m_loading is false here. The flags
			// and buttons are therefore reset after it, and m_dataChanged is cleared last.
			this.chkEnablteltaVik.Checked = AppMain.VisionGuide.Enabled;
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			btnDelete.Enabled = false;
			// Stored settings are reloaded before the grid is refilled from them, discarding every
			// edit in the table.
			AppMain.VisionGuide.LoadSettings();
			FillNetworkCameraGrid();
			m_dataChanged = false;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frmSetupVision2_Load(object sender, System.EventArgs e)
		{
			int k;

			m_loading = true;

			// Escape triggers Close, which still passes through the unsaved-change check in
			// FormClosing.
			this.CancelButton = this.btnClose;

			CCaptions.LoadCaptions(this.Controls);
			this.Text = CCaptions.GetCaption(3142);  // Setup Vision
			btnDelete.Enabled = false;
			btnConfig.Enabled = false;
			btnReset.Enabled = false;
			btnUpdateFirmware.Enabled = false;
			// The Search button is hidden when running on Windows 2000.
			btnSearch.Visible = (ecCore.OperatingSystem == EOperatingSystem.Windows2000 ? false : true);

			// LANGUAGE
			k = ecCore.LangID;
			// LangID is shifted to a 0-based value; the branches below widen or shift buttons for
			// longer captions in each language.
			k = k - 1;
			if (k == 0) { // enUS
				gboxNetworkCameras.Width = gboxNetworkCameras.Width + 20;
				this.btnSearch.Width = this.btnSearch.Width + 14;
				this.btnConfig.Width = this.btnConfig.Width + 20;
				this.btnReset.Width = this.btnReset.Width + 20;
				this.btnAdd.Width = this.btnAdd.Width + 20;
				this.btnDelete.Width = this.btnDelete.Width + 20;
				this.btnApply.Width = this.btnApply.Width + 20;
				this.btnRestore.Width = this.btnRestore.Width + 20;
				this.btnUpdateFirmware.Width = this.btnUpdateFirmware.Width + 20;
				
				this.Width = this.Width + 20;
				// Re-centres Close in the widened form. For an 80-pixel button, its Left becomes
				// Width/2 - 40.
				this.btnClose.Left = this.Width/2 - this.btnClose.Width/2;
			}
			else if (k == 1) {
			  //enFrance
				this.btnUpdateFirmware.Left = this.btnUpdateFirmware.Left - 30;
				this.btnUpdateFirmware.Width = this.btnUpdateFirmware.Width + 30;
			}
			else if (k == 2) {
				this.btnUpdateFirmware.Left = this.btnUpdateFirmware.Left - 40;
				this.btnUpdateFirmware.Width = this.btnUpdateFirmware.Width + 40;
				//enGerman
			}
			else if ( (k == 3) || (k == 4) ) {
				// enSpanish, enKorea
				gboxNetworkCameras.Width = gboxNetworkCameras.Width + 12;
				this.btnConfig.Width = this.btnConfig.Width + 12;
				this.btnReset.Width = this.btnReset.Width + 12;
				this.btnAdd.Width = this.btnAdd.Width + 12;
				this.btnDelete.Width = this.btnDelete.Width + 12;
				this.btnApply.Width = this.btnApply.Width + 12;
				this.btnRestore.Width = this.btnRestore.Width + 12;
				this.btnUpdateFirmware.Width = this.btnUpdateFirmware.Width + 12;
				
				this.Width = this.Width + 12;
				this.btnClose.Left = this.Width/2 - this.btnClose.Width/2;
			}

			// Scaling runs after the per-language pixel adjustments, so it scales the adjusted
			// sizes.
			Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);

			this.chkEnablteltaVik.Checked = AppMain.VisionGuide.Enabled;
			// The table must exist before it is filled, and both happen while m_loading is still
			// true.
			InitNetworkCameraGrid();
			FillNetworkCameraGrid();
			m_loading = false;
		}

		private void dgNetworkCameras_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			System.Data.DataRow row = null;
			// Column 2 is IPAddress. Changing it marks the row new, so Apply connects to the
			// address again and re-detects its type and channel.
			if (e.Cell.Column.Index == 2) {
				row = m_dataTable.Rows[e.Cell.Row.Index];
				row["New"] = true;
			}
			// DataChanged ignores its arguments, so passing null here is harmless.
			DataChanged(sender, null);
		}

		private void frmSetupVision2_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancelling keeps the dialog open until the user applies or restores pending edits.
			if (IsApplyRestoreNeeded())	e.Cancel = true;
		}

		private void dgNetworkCameras_AfterRowActivate(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridBand band;
			System.Data.DataRow rowTemp = null;
			band = null;
			// Only the last row can be deleted, because btnDelete_Click always removes the last
			// row.
			btnDelete.Enabled = (dgNetworkCameras.ActiveRow.Index == (m_dataTable.Rows.Count - 1) ? true : false);
			// The three camera actions use the stored list by row position, so they are allowed
			// only when there are no unsaved edits.
			btnConfig.Enabled = (m_dataChanged == false ? true : false);
			btnReset.Enabled = (m_dataChanged == false ? true : false);
			btnUpdateFirmware.Enabled = (m_dataChanged == false ? true : false);

			rowTemp = m_dataTable.Rows[dgNetworkCameras.ActiveRow.Index];
			band = dgNetworkCameras.DisplayLayout.Bands[0];
			// Channel is editable only while a Compact Vision row is active, since a smart
			// camera's channel is N/A.
			if ((string)rowTemp["Type"] == "Compact Vision") {
				band.Columns[4].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;  // allow User to edit it
			}
			else {
				band.Columns[4].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;  // don't allow User to edit it
			}
		}

		private void btnConfig_Click(object sender, System.EventArgs e)
		{
			CNetworkCamera camera;
			int i;
			string ipAddress;
			System.Data.DataRow rowTemp = null;
			string ip1 = null;

			camera = null;
			ipAddress = null;

			// Grid row index 0 maps to stored camera 1, which holds because Configure is enabled
			// only without pending edits.
			i = dgNetworkCameras.ActiveRow.Index + 1;
			rowTemp = m_dataTable.Rows[i - 1];
			AppMain.VisionGuide.Close();
			ip1 = (string)rowTemp["IPAddress"];
	    
			camera = AppMain.VisionGuide.NetworkCameras[i];
			camera.Configure();
			ipAddress = camera.IPAddress;
			// The configured camera may now report a different address, and the grid is updated to
			// show it.
			rowTemp["IPAddress"] = ipAddress;  // update for IP address column in program
	    
			// When the address changed, every stored camera still using the old address is moved
			// to the new one, with its grid row. For example, the second channel of the same
			// Compact Vision unit follows the first.
			if (string.Compare(ip1, ipAddress) != 0) {
				for (i = 1; i <= AppMain.VisionGuide.NetworkCameras.Count; i++) {
					camera = AppMain.VisionGuide.NetworkCameras[i];
					if (string.Compare(ip1, camera.IPAddress) == 0) {
						camera.IPAddress = ipAddress;
						rowTemp = m_dataTable.Rows[i - 1];
						rowTemp["IPAddress"] = ipAddress;    // update for IP address column in program
					}
				}
			}
			// Settings are saved right away; this does not go through Apply and does not set
			// m_dataChanged.
			AppMain.VisionGuide.SaveSettings();
			if (AppMain.Project.IsOpen) {
				AppMain.Project.SaveProjectFile();
			}
		}

		private void btnReset_Click(object sender, System.EventArgs e)
		{
			// The 1-based row number is used both in the confirmation text and as the stored
			// camera index.
			int i = dgNetworkCameras.ActiveRow.Index + 1;
			DialogResult answ = ecCore.AskYesNo(String.Format(CCaptions.GetCaption(3213), i));
			if (answ == DialogResult.No) {
				return;
			}
			// Vision and the run window are closed before the camera is reset.
			AppMain.VisionGuide.Close();
			AppMain.RunWindow.Close();
			ecCore.MyDoEvents();
			AppMain.VisionGuide.NetworkCameras[i].Reset();

			// After a reset, an open project is flagged for rebuild and saved.
			if (AppMain.Project.IsOpen) {
				AppMain.EnableProjectBuild(true);
				AppMain.Project.RebuildRequired = true; 
				AppMain.Project.SaveProjectFile();
			}
	    
		}

		private void btnSearch_Click(object sender, System.EventArgs e)
		{
			// The search result is not put into the grid here.
			AppMain.VisionGuide.NetworkCameras.Search();
		}

		private void btnUpdateFirmware_Click(object sender, System.EventArgs e)
		{
			// Like Configure, this targets the stored camera at the active row's position.
			int i = dgNetworkCameras.ActiveRow.Index + 1;
			AppMain.VisionGuide.Close();
			AppMain.RunWindow.Close();
			ecCore.MyDoEvents();
			AppMain.VisionGuide.NetworkCameras[i].UpdateFirmware();
		}

		private void frmSetupVision2_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Cancelling stops the standard help-cursor mode; the help topic is opened directly
            // instead.
            e.Cancel = true;
            AppMain.ShowHelp(EHelpID.SetupVision);
        }

// This deals with F1 help from Main Menu
		private void frmSetupVision2_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
            // F1 opens the same help topic as the title-bar help button.
            AppMain.ShowHelp(EHelpID.SetupVision);
		}
	}
}
