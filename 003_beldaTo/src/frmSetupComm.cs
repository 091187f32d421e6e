/*
 * Shows a modal dialog where the user edits the application's list of controller connections,
 * connects to or disconnects from one of them, and sets the work-offline and auto-connect options.
 * ShowSetupCommunications sets AppMain before showing the form, because the Load handler reads
 * AppMain.Controller into m_controller. Load then builds the grid and fills it from the connection
 * list. Every edit goes through DataChanged, which sets m_dataChanged, enables Apply and Restore,
 * and disables Connect, while m_loading mutes this during programmatic updates. Apply checks
 * names, runs the queued simulator deletions, creates or renames controllers and saves settings;
 * Restore reloads the saved settings, and closing is refused while edits are still unapplied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using beldaNor;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace beldaTo
{
	internal class frmSetupComm : Form
	{
		public frmSetupComm()
		{
			// If InitializeComponent throws, the flag stays false and the finally block disposes
			// the half-built form.
			bool initialized = false;
			try
			{
				InitializeComponent();
				m_dataChanged = false;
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

		/// <summary>
		/// AppMain has to be assigned before ShowDialog, because the Load handler reads
		/// AppMain.Controller as soon as the form is shown.
		/// </summary>
		public static void ShowSetupCommunications(ecCore appMain)
		{
			frmSetupComm frmSetupComm = null;
			frmSetupComm = new frmSetupComm();
			frmSetupComm.AppMain = appMain;
			frmSetupComm.ShowDialog();
		}

		[System.Diagnostics.DebuggerStepThrough()]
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSetupComm));
			this.gboxConnections = new beldaNor.ecGroupBox();
			this.chkAutoConnect = new beldaNor.ecCheckBox();
			this.btnRestore = new beldaNor.ecButton();
			this.chkWorkOffline = new beldaNor.ecCheckBox();
			this.lblConnectionStatus = new beldaNor.ecLabel();
			this.btnDisconnect = new beldaNor.ecButton();
			this.btnConnect = new beldaNor.ecButton();
			this.dgConnections = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.btnApply = new beldaNor.ecButton();
			this.lblCurrentConnection = new beldaNor.ecLabel();
			this.btnDelete = new beldaNor.ecButton();
			this.btnAdd = new beldaNor.ecButton();
			this.btnClose = new beldaNor.ecButton();
			this.gboxConnections.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgConnections)).BeginInit();
			this.SuspendLayout();
			// 
			// gboxConnections
			// 
			this.gboxConnections.Controls.Add(this.chkAutoConnect);
			this.gboxConnections.Controls.Add(this.btnRestore);
			this.gboxConnections.Controls.Add(this.chkWorkOffline);
			this.gboxConnections.Controls.Add(this.lblConnectionStatus);
			this.gboxConnections.Controls.Add(this.btnDisconnect);
			this.gboxConnections.Controls.Add(this.btnConnect);
			this.gboxConnections.Controls.Add(this.dgConnections);
			this.gboxConnections.Controls.Add(this.btnApply);
			this.gboxConnections.Controls.Add(this.lblCurrentConnection);
			this.gboxConnections.Controls.Add(this.btnDelete);
			this.gboxConnections.Controls.Add(this.btnAdd);
			this.gboxConnections.Location = new System.Drawing.Point(8, 8);
			this.gboxConnections.Name = "gboxConnections";
			this.gboxConnections.Size = new System.Drawing.Size(436, 256);
			this.gboxConnections.TabIndex = 0;
			this.gboxConnections.TabStop = false;
			// 
			// chkAutoConnect
			// 
			this.chkAutoConnect.AutoSize = true;
			this.chkAutoConnect.CaptionID = 434;
			this.chkAutoConnect.Location = new System.Drawing.Point(112, 228);
			this.chkAutoConnect.Name = "chkAutoConnect";
			this.chkAutoConnect.Size = new System.Drawing.Size(91, 17);
			this.chkAutoConnect.TabIndex = 4;
			this.chkAutoConnect.Text = "A&uto Connect";
			this.chkAutoConnect.UseVisualStyleBackColor = true;
			this.chkAutoConnect.CheckedChanged += new System.EventHandler(this.DataChanged);
			// 
			// btnRestore
			// 
			this.btnRestore.CaptionID = 497;
			this.btnRestore.Enabled = false;
			this.btnRestore.Location = new System.Drawing.Point(336, 192);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(80, 24);
			this.btnRestore.TabIndex = 10;
			this.btnRestore.Text = "&Restore";
			this.btnRestore.UseVisualStyleBackColor = true;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// chkWorkOffline
			// 
			this.chkWorkOffline.AutoSize = true;
			this.chkWorkOffline.CaptionID = 433;
			this.chkWorkOffline.Location = new System.Drawing.Point(12, 228);
			this.chkWorkOffline.Name = "chkWorkOffline";
			this.chkWorkOffline.Size = new System.Drawing.Size(85, 17);
			this.chkWorkOffline.TabIndex = 3;
			this.chkWorkOffline.Text = "&Work Offline";
			this.chkWorkOffline.UseVisualStyleBackColor = true;
			this.chkWorkOffline.CheckedChanged += new System.EventHandler(this.chkWorkOffline_CheckedChanged);
			// 
			// lblConnectionStatus
			// 
			this.lblConnectionStatus.AutoSize = true;
			this.lblConnectionStatus.Location = new System.Drawing.Point(172, 16);
			this.lblConnectionStatus.Name = "lblConnectionStatus";
			this.lblConnectionStatus.Size = new System.Drawing.Size(97, 13);
			this.lblConnectionStatus.TabIndex = 1;
			this.lblConnectionStatus.Text = "Connection Status:";
			// 
			// btnDisconnect
			// 
			this.btnDisconnect.CaptionID = 414;
			this.btnDisconnect.Location = new System.Drawing.Point(336, 64);
			this.btnDisconnect.Name = "btnDisconnect";
			this.btnDisconnect.Size = new System.Drawing.Size(80, 24);
			this.btnDisconnect.TabIndex = 6;
			this.btnDisconnect.Text = "Disco&nnect";
			this.btnDisconnect.UseVisualStyleBackColor = true;
			this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
			// 
			// btnConnect
			// 
			this.btnConnect.CaptionID = 413;
			this.btnConnect.Location = new System.Drawing.Point(336, 36);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(80, 24);
			this.btnConnect.TabIndex = 5;
			this.btnConnect.Text = "&Connect";
			this.btnConnect.UseVisualStyleBackColor = true;
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// dgConnections
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.dgConnections.DisplayLayout.Appearance = appearance1;
			this.dgConnections.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgConnections.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.dgConnections.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgConnections.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.dgConnections.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgConnections.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgConnections.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgConnections.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgConnections.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.dgConnections.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgConnections.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.dgConnections.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgConnections.DisplayLayout.Override.CellAppearance = appearance8;
			this.dgConnections.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.dgConnections.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.dgConnections.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.dgConnections.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.dgConnections.DisplayLayout.Override.RowAppearance = appearance11;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgConnections.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.dgConnections.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgConnections.Location = new System.Drawing.Point(12, 36);
			this.dgConnections.Name = "dgConnections";
			this.dgConnections.Size = new System.Drawing.Size(308, 180);
			this.dgConnections.TabIndex = 2;
			this.dgConnections.Text = "ultraGrid2";
			this.dgConnections.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.dgConnections_BeforeEnterEditMode);
			this.dgConnections.Click += new System.EventHandler(this.dgConnections_Click);
			this.dgConnections.AfterRowActivate += new System.EventHandler(this.dgConnections_AfterRowActivate);
			this.dgConnections.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgConnections_KeyPress);
			this.dgConnections.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgConnections_CellChange);
			// 
			// btnApply
			// 
			this.btnApply.CaptionID = 106;
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(336, 164);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(80, 24);
			this.btnApply.TabIndex = 9;
			this.btnApply.Text = "&Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// lblCurrentConnection
			// 
			this.lblCurrentConnection.AutoSize = true;
			this.lblCurrentConnection.Location = new System.Drawing.Point(8, 16);
			this.lblCurrentConnection.Name = "lblCurrentConnection";
			this.lblCurrentConnection.Size = new System.Drawing.Size(110, 13);
			this.lblCurrentConnection.TabIndex = 0;
			this.lblCurrentConnection.Text = "Current Connection: 1";
			// 
			// btnDelete
			// 
			this.btnDelete.CaptionID = 416;
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(336, 128);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 24);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "D&elete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.CaptionID = 415;
			this.btnAdd.Location = new System.Drawing.Point(336, 100);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(80, 24);
			this.btnAdd.TabIndex = 7;
			this.btnAdd.Text = "A&dd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(188, 272);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmSetupComm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(453, 303);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gboxConnections);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetupComm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "PC - Controller Communications";
			this.Load += new System.EventHandler(this.frmSetupComm_Load);
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmSetupComm_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSetupComm_FormClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSetupComm_HelpRequested);
			this.gboxConnections.ResumeLayout(false);
			this.gboxConnections.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgConnections)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Shared change tracker for the auto-connect checkbox, grid cell edits, Add and Delete.
		/// Connect stays disabled until Apply or Restore clears m_dataChanged.
		/// </summary>
		private void DataChanged(object sender, EventArgs e)
		{
			if (!m_loading)
			{
				m_dataChanged = true;
				btnApply.Enabled = true;
				btnRestore.Enabled = true;
				btnConnect.Enabled = false;
			}
		}

		/// <summary>
		/// Rebuilds m_dataTable from m_controller.Connections. Number holds the list index plus
		/// one, not the row's position. In the trial version, USB and Ethernet entries are skipped.
		/// For example, a list of [USB, Virtual] gives a single row numbered 2.
		/// </summary>
		private void FillConnectionGrid()
		{
			DataRow dataRow = null;
			string value = null;
			string text = null;
			dataRow = null;
			m_dataTable.Clear();
			int count = m_controller.Connections.Count;
			if (count > 0)
			{
				for (int i = 0; i < count; i++)
				{
					CController.EConnectType type = m_controller.Connections[i].Type;
					if (type == CController.EConnectType.ConnectTypeUSB)
					{
						if (ecCore.TrialVersion)
						{
							continue;
						}
						value = "USB";
						text = "N/A";
					}
					else if (type == CController.EConnectType.ConnectTypeVirtual)
					{
						value = "Virtual";
						text = "N/A";
					}
					else
					{
						if (ecCore.TrialVersion)
						{
							continue;
						}
						value = "Ethernet";
						text = m_controller.Connections[i].IPAddress;
					}
					checked
					{
						dataRow = m_dataTable.NewRow();
						dataRow["Number"] = i + 1;
						dataRow["Name"] = m_controller.Connections[i].Name;
						dataRow["Type"] = value;
						dataRow["IP Address"] = text;
						dataRow["Port"] = m_controller.Connections[i].Port;
						m_dataTable.Rows.Add(dataRow);
					}
				}
			}
			// Clearing the selection leaves Delete disabled until AfterRowActivate runs again for
			// a row.
			btnDelete.Enabled = false;
			dgConnections.Selected.Rows.Clear();
		}

		/// <summary>
		/// Has to run before FillConnectionGrid, because it creates m_dataTable and binds it to the
		/// grid. Column widths depend on ecCore.LangID, and all widths go through ScaleX.
		/// </summary>
		private void InitConnectionGrid()
		{
			UltraGridColumn ultraGridColumn = null;
			DataColumn dataColumn = null;
			checked
			{
				int num;
				Infragistics.Win.Appearance appearance = null;
				UltraGridBand ultraGridBand;
				Infragistics.Win.Appearance appearance2 = null;
				dataColumn = null;
				ultraGridBand = null;
				ultraGridColumn = null;
				appearance = new Infragistics.Win.Appearance();
				appearance2 = new Infragistics.Win.Appearance();
				beldaNor.Utils.InitGridAppearance(dgConnections);
				m_dataTable = new DataTable("TableConections");
				dataColumn = new DataColumn("Number", Type.GetType("System.Int32"));
				m_dataTable.Columns.Add(dataColumn);
				dataColumn = new DataColumn("Name", Type.GetType("System.String"));
				m_dataTable.Columns.Add(dataColumn);
				dataColumn = new DataColumn("Type", Type.GetType("System.String"));
				m_dataTable.Columns.Add(dataColumn);
				dataColumn = new DataColumn("IP Address", Type.GetType("System.String"));
				m_dataTable.Columns.Add(dataColumn);
				dataColumn = new DataColumn("Port", Type.GetType("System.Int32"));
				m_dataTable.Columns.Add(dataColumn);
				dgConnections.DataSource = m_dataTable;
				ultraGridBand = dgConnections.DisplayLayout.Bands[0];
				appearance.TextHAlign = Infragistics.Win.HAlign.Center;
				appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
				appearance2.TextHAlign = Infragistics.Win.HAlign.Left;
				appearance2.TextVAlign = Infragistics.Win.VAlign.Middle;
				ultraGridColumn = ultraGridBand.Columns[0];
				ultraGridColumn.CellAppearance = appearance;
				switch (ecCore.LangID)
				{
					case 1:
						ultraGridColumn.Width = beldaNor.Utils.ScaleX(45);
						break;
					case 4:
					case 5:
						ultraGridColumn.Width = beldaNor.Utils.ScaleX(30);
						break;
					default:
						ultraGridColumn.Width = beldaNor.Utils.ScaleX(50);
						break;
				}
				// The Number column is display-only.
				ultraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
				ultraGridColumn.Header.Caption = CCaptions.GetCaption(439);
				ultraGridColumn = ultraGridBand.Columns[1];
				switch (ecCore.LangID)
				{
					case 1:
						ultraGridColumn.Width = beldaNor.Utils.ScaleX(75);
						break;
					default:
						ultraGridColumn.Width = beldaNor.Utils.ScaleX(80);
						break;
				}
				ultraGridColumn.CellAppearance = appearance2;
				ultraGridColumn.Header.Caption = CCaptions.GetCaption(440);
				// Name edits are capped at 16 characters in the grid.
				ultraGridColumn.MaxLength = 16;
				ultraGridColumn = ultraGridBand.Columns[2];
				switch (ecCore.LangID)
				{
					case 1:
						ultraGridColumn.Width = beldaNor.Utils.ScaleX(60);
						break;
					case 4:
					case 5:
						ultraGridColumn.Width = beldaNor.Utils.ScaleX(60);
						break;
					default:
						ultraGridColumn.Width = beldaNor.Utils.ScaleX(50);
						break;
				}
				// Type is fixed when the connection is added and cannot be edited.
				ultraGridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
				ultraGridColumn.CellAppearance = appearance;
				ultraGridColumn.Header.Caption = CCaptions.GetCaption(441);
				ultraGridColumn = ultraGridBand.Columns[3];
				if (ecCore.LangID >= 4 && ecCore.LangID <= 5)
				{
					ultraGridColumn.Width = beldaNor.Utils.ScaleX(100);
				}
				else
				{
					ultraGridColumn.Width = beldaNor.Utils.ScaleX(90);
				}
				ultraGridColumn.CellAppearance = appearance2;
				ultraGridColumn.Header.Caption = CCaptions.GetCaption(442);
				dgConnections.DisplayLayout.ValueLists.Add("Ports");
				// The -1 entry gets a caption instead of a number; btnAdd_Click creates
				// connections with port -1.
				num = -1;
				dgConnections.DisplayLayout.ValueLists["Ports"].ValueListItems.Add(num, CCaptions.GetCaption(540));
				num = 50000;
				// Adds 50000, 50100, … 50500, which is six ports, so the list holds seven entries
				// in all.
				while (num <= 50500)
				{
					int num2 = num;
					dgConnections.DisplayLayout.ValueLists["Ports"].ValueListItems.Add(num, num2.ToString());
					num += 100;
				}
				ultraGridColumn = ultraGridBand.Columns[4];
				ultraGridColumn.Width = beldaNor.Utils.ScaleX(68);
				ultraGridColumn.CellAppearance = appearance;
				ultraGridColumn.Header.Caption = CCaptions.GetCaption(545);
				ultraGridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
				ultraGridColumn.ValueList = dgConnections.DisplayLayout.ValueLists["Ports"];
				// The Port column is hidden but stays bound, and btnApply_Click still reads its
				// Value for Ethernet rows.
				ultraGridColumn.Hidden = true;
				dgConnections.DisplayLayout.Override.HeaderAppearance = appearance;
				dgConnections.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
				dgConnections.DisplayLayout.MaxColScrollRegions = 1;
				dgConnections.DisplayLayout.MaxRowScrollRegions = 1;
				dgConnections.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
				dgConnections.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
				dgConnections.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
				dgConnections.DisplayLayout.Override.SelectTypeCol = SelectType.None;
				dgConnections.DisplayLayout.Override.SelectTypeRow = SelectType.None;
				dgConnections.DisplayLayout.Override.SelectTypeCell = SelectType.None;
				dgConnections.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
				dgConnections.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
				dgConnections.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			}
		}

		/// <summary>
		/// Called from FormClosing. When edits are unapplied, it shows a message and returns true
		/// so the close is cancelled.
		/// </summary>
		private bool IsApplyRestoreNeeded()
		{
			if (m_dataChanged)
			{
				beldaTo.ecCore.MsgBox(CCaptions.GetCaption(320));
				return true;
			}
			return false;
		}

		private void UpdateCurrConnection()
		{
			string value = null;
			string value2 = null;
			value2 = null;
			checked
			{
				// CurrConnection is 1-based, and 0 means no current connection, which shows a
				// caption instead of a number.
				if (m_controller.CurrConnection > 0)
				{
					int currConnection = m_controller.CurrConnection;
					value2 = currConnection.ToString();
				}
				else
				{
					value2 = CCaptions.GetCaption(1501);
				}
				lblCurrentConnection.Text = string.Format(CCaptions.GetCaption(417), value2);
			}
			if (m_controller.IsConnected)
			{
				value = CCaptions.GetCaption(423);
			}
			else
			{
				value = CCaptions.GetCaption(424);
			}
			lblConnectionStatus.Text = string.Format(CCaptions.GetCaption(422), value);
			// Keeps the main form's connection display in step with this dialog.
			AppMain.MainForm.UpdateCurrConnection();
		}

		private void frmSetupComm_Load(object sender, EventArgs e)
		{
			int num = 0;
			bool flag = false;
			CController.SConnection sConnection = null;
			checked
			{
				// m_loading stays true until the end, so the checkbox assignments below do not
				// mark the data as changed.
				m_loading = true;
				m_disconnected = false;
				m_virtualsToDelete = new List<string>();
				m_simRealControllersToDelete = new List<string>();
				CancelButton = btnClose;
				beldaNor.CCaptions.LoadCaptions(base.Controls);
				Text = CCaptions.GetCaption(136);
				num = ecCore.LangID;
				switch (num)
				{
					case 1:
						chkAutoConnect.Left = 132;
						break;
					case 2:
						gboxConnections.Width = gboxConnections.Width + 14;
						btnConnect.Width = btnConnect.Width + 14;
						btnDisconnect.Width = btnDisconnect.Width + 14;
						btnAdd.Width = btnAdd.Width + 14;
						btnDelete.Width = btnDelete.Width + 14;
						btnApply.Width = btnApply.Width + 14;
						btnRestore.Width = btnRestore.Width + 14;
						Width = Width + 14;
						// After the form is widened by 14 pixels, Close is centred again on the
						// new width.
						btnClose.Left = Width / 2 - btnClose.Width / 2;
						break;
					case 3:
						chkAutoConnect.Left = 160;
						break;
				}
				m_controller = AppMain.Controller;
				flag = m_controller.IsConnected;
				btnDisconnect.Enabled = flag;
				if (flag)
				{
					// The name is captured so btnApply_Click can find this connection again by
					// PreviousName after rows are deleted or renamed.
					m_currConnectionName = m_controller.Connections[m_controller.CurrConnection - 1].Name;
				}
				else
				{
					m_currConnectionName = "";
				}
				// Copies each current Name into PreviousName. That snapshot is what btnApply_Click
				// and btnConnect_Click match against.
				List<CController.SConnection>.Enumerator enumerator = m_controller.Connections.GetEnumerator();
				while (enumerator.MoveNext())
				{
					sConnection = enumerator.Current;
					sConnection.PreviousName = sConnection.Name;
				}
				UpdateCurrConnection();
				InitConnectionGrid();
				FillConnectionGrid();
				chkWorkOffline.Checked = m_controller.IsOffline;
				chkAutoConnect.Checked = m_controller.AutoConnect;
				if (m_controller.CurrConnection > 0)
				{
					// Setting ActiveRow raises AfterRowActivate, which sets the Connect and Delete
					// buttons for that row.
					dgConnections.ActiveRow = dgConnections.Rows[m_controller.CurrConnection - 1];
				}
				else
				{
					btnConnect.Enabled = false;
				}
				beldaNor.Utils.MyPerformScaling(this);
				AppMain.CenterOnMainForm(this);
				m_loading = false;
			}
		}

		/// <summary>
		/// Picks the first free name of the form "&lt;prefix&gt; N". For example, with "Ethernet 1"
		/// and "Ethernet 2" present, an Ethernet connection becomes "Ethernet 3". Every type other
		/// than Ethernet gets the "Virtual" prefix. This comparison is case-sensitive, while the
		/// duplicate check in Apply ignores case.
		/// </summary>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			checked
			{
				int num = 0;
				CController.SConnection sConnection = null;
				frmNewControllerConnection frmNewControllerConnection = null;
				int num2;
				string value;
				string text;
				string text2 = null;
				text = null;
				value = null;
				sConnection = null;
				frmNewControllerConnection = new frmNewControllerConnection(AppMain);
				if (frmNewControllerConnection.ShowDialog() == DialogResult.Cancel)
				{
					return;
				}
				CController.EConnectType connectType = frmNewControllerConnection.ConnectType;
				CController.EConnectType eConnectType = connectType;
				if (eConnectType != CController.EConnectType.ConnectTypeETH)
				{
					text2 = "Virtual";
				}
				else
				{
					text2 = "Ethernet";
				}
				num2 = 0;
				while (true)
				{
					bool flag = false;
					num2++;
					text = string.Format("{0} {1}", text2, num2);
					num = 0;
					int count = m_controller.Connections.Count;
					while (true)
					{
						if (num >= count)
						{
							break;
						}
						value = m_controller.Connections[num].Name;
						if (value != "" && value == text)
						{
							flag = true;
							break;
						}
						num++;
					}
					if (!flag)
					{
						// The connection starts with an empty IP address and port -1. IsNew tells
						// Apply to create a simulator controller rather than rename one.
						sConnection = m_controller.AddConnection(text, connectType, "", -1);
						if (sConnection.Type == CController.EConnectType.ConnectTypeVirtual)
						{
							sConnection.VirtualToCopy = frmNewControllerConnection.VirtualToCopy;
						}
						sConnection.IsNew = true;
						// The row count taken before the refill is used as the index of the newly
						// added row.
						int count2 = dgConnections.Rows.Count;
						FillConnectionGrid();
						dgConnections.ActiveRow = dgConnections.Rows[count2];
						DataChanged(sender, e);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Copies each grid row's IP cell into the connection at the same position, then copies the
		/// controller into AppMain.Controller, saves and closes.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			int num = 0;
			UltraGridRow ultraGridRow = null;
			checked
			{
				for (num = 0; num < dgConnections.Rows.Count; num++)
				{
					ultraGridRow = dgConnections.Rows[num];
					m_controller.Connections[num].IPAddress = (string)ultraGridRow.Cells["IP Address"].Value;
				}
				AppMain.Controller.Copy(m_controller);
				AppMain.Controller.SaveSettings();
				Close();
			}
		}

		private void dgConnections_Click(object sender, EventArgs e)
		{
		}

		private void btnSetCurrent_Click(object sender, EventArgs e)
		{
			// ActiveRow.Index is 0-based and CurrConnection is 1-based, hence the +1.
			m_controller.CurrConnection = dgConnections.ActiveRow.Index + 1;
			UpdateCurrConnection();
		}

		/// <summary>
		/// num is the 1-based number of the active row. Connections that were already applied are
		/// queued for simulator deletion, which happens in Apply; new connections are simply
		/// dropped.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			CController.SConnection sConnection = null;
			int num = 0;
			string value = null;
			checked
			{
				num = dgConnections.ActiveRow.Index + 1;
				value = string.Format(CCaptions.GetCaption(436), num);
				DialogResult dialogResult = ecCore.AskYesNo(value);
				if (dialogResult == DialogResult.No)
				{
					return;
				}
				sConnection = m_controller.Connections[num - 1];
				if (!sConnection.IsNew)
				{
					CController.EConnectType type = sConnection.Type;
					// By numeric enum value, a Virtual type above 2 goes to the virtual list, and
					// values 1 or 2 go to the real-controller list. Other types are not queued.
					if ((int)type > 2)
					{
						if (type == CController.EConnectType.ConnectTypeVirtual)
						{
							m_virtualsToDelete.Add(sConnection.Name);
						}
					}
					else if ((int)type > 0)
					{
						m_simRealControllersToDelete.Add(sConnection.Name);
					}
				}
				m_controller.Connections.RemoveAt(dgConnections.ActiveRow.Index);
				// Keeps the current number pointing at the same entry. For example, if current is
				// 3 and row 2 is deleted, current becomes 2. Deleting the current connection
				// disconnects and falls back to 1, or to 0 when the list is now empty.
				if (m_controller.CurrConnection == num)
				{
					m_controller.Disconnect();
					int num2;
					if (m_controller.Connections.Count > 0)
					{
						num2 = 1;
					}
					else
					{
						num2 = 0;
					}
					m_controller.CurrConnection = num2;
				}
				else if (m_controller.CurrConnection > num)
				{
					m_controller.CurrConnection = m_controller.CurrConnection - 1;
				}
				FillConnectionGrid();
				UpdateCurrConnection();
				DataChanged(sender, e);
			}
		}

		private void btnConnect_Click(object sender, EventArgs e)
		{
			checked
			{
				// Uses the active row's 1-based number as the connection to make current.
				int num = dgConnections.ActiveRow.Index + 1;
				btnConnect.Enabled = false;
				ecCore.SetCursor(Cursors.WaitCursor);
				Cursor = Cursors.WaitCursor;
				lblConnectionStatus.Text = string.Format(CCaptions.GetCaption(422), CCaptions.GetCaption(430));
				// Pumps messages so the "connecting" status text is drawn before Connect blocks.
				ecCore.MyDoEvents();
				if (m_controller.IsConnected)
				{
					m_controller.Disconnect();
				}
				m_controller.CurrConnection = num;
				// A return value of 0 means success. Only then are settings saved and the
				// connected name recorded from PreviousName.
				if (m_controller.Connect(false, false, false) == 0)
				{
					btnDisconnect.Enabled = true;
					m_controller.SaveSettings();
					m_currConnectionName = m_controller.Connections[num - 1].PreviousName;
				}
				else
				{
					btnConnect.Enabled = true;
				}
				UpdateCurrConnection();
				ecCore.SetCursor(Cursors.Default);
				Cursor = Cursors.Default;
			}
		}

		private void btnDisconnect_Click(object sender, EventArgs e)
		{
			if (AppMain.Controller.OKtoDisconnect())
			{
				ecCore.SetCursor(Cursors.WaitCursor);
				AppMain.Controller.Disconnect();
				btnDisconnect.Enabled = false;
				checked
				{
					// Connect is offered again only when there are no unapplied edits.
					btnConnect.Enabled = !m_dataChanged;
					UpdateCurrConnection();
					// Tells btnClose_Click to call DisconnectClose even if a connection was made
					// later in this dialog.
					m_disconnected = true;
					ecCore.SetCursor(Cursors.Default);
				}
			}
		}

		private void dgConnections_AfterRowActivate(object sender, EventArgs e)
		{
			checked
			{
				int num = dgConnections.ActiveRow.Index + 1;
				if (!m_dataChanged)
				{
					// Connect is enabled only for a row the controller is not already connected
					// to, and only when Work Offline is unchecked.
					if (!m_controller.IsConnected || m_controller.CurrConnection != num)
					{
						btnConnect.Enabled = (!m_dataChanged && !chkWorkOffline.Checked);
					}
					else
					{
						btnConnect.Enabled = false;
					}
				}
				// Outside the trial version, the first row can never be deleted.
				bool flag = ecCore.TrialVersion || num > 1;
				btnDelete.Enabled = flag;
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, which can cancel it; the calls below run in either case.
			Close();
			if (!AppMain.Controller.IsConnected || m_disconnected)
			{
				AppMain.DisconnectClose(false);
			}
			else
			{
				AppMain.RobotManager.UpdateRobotType();
			}
		}

		private void dgConnections_CellChange(object sender, CellEventArgs e)
		{
			DataChanged(sender, null);
		}

		private void dgConnections_BeforeEnterEditMode(object sender, CancelEventArgs e)
		{
			// Row 0 is never editable. In Virtual rows (column 2 is Type), the IP Address column
			// (index 3) is locked.
			if (dgConnections.ActiveRow.Index == 0)
			{
				e.Cancel = true;
			}
			else if (string.Compare(Conversions.ToString(dgConnections.ActiveRow.Cells[2].Value), "Virtual", true) == 0 && dgConnections.ActiveCell.Column.Index == 3)
			{
				e.Cancel = true;
			}
		}

		private void frmSetupComm_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling stops the default help-cursor mode; the help topic opens directly
			// instead.
			e.Cancel = true;
			AppMain.ShowHelp(EHelpID.SetupCommunications);
		}

		private void frmSetupComm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			AppMain.ShowHelp(EHelpID.SetupCommunications);
		}

		private void btnApply_Click(object sender, EventArgs e)
		{
			int num = 0;
			CController.SConnection sConnection = null;
			int num2 = 0;
			string text = null;
			int num3 = 0;
			bool flag = false;
			bool flag2 = false;
			// Commits any cell still in edit mode to m_dataTable, so the values read below are
			// current.
			dgConnections.UpdateData();
			checked
			{
				int rowIndex;
				if (dgConnections.ActiveRow != null)
				{
					rowIndex = dgConnections.ActiveRow.Index + 1;
				}
				else
				{
					rowIndex = 0;
				}
				// Both queues are walked from the end, so RemoveAt does not shift the items still
				// to be processed. A failed deletion is reported, but its entry is still removed.
				num = m_virtualsToDelete.Count - 1;
				while (true)
				{
					if (num < 0)
					{
						break;
					}
					num2 = AppMain.Simulator.DeleteVirtualController(m_virtualsToDelete[num]);
					if (num2 != 0)
					{
						ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num2), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					m_virtualsToDelete.RemoveAt(num);
					num += -1;
				}
				m_virtualsToDelete.Clear();
				num = m_simRealControllersToDelete.Count - 1;
				while (true)
				{
					if (num < 0)
					{
						break;
					}
					num2 = AppMain.Simulator.DeleteRealController(m_simRealControllersToDelete[num]);
					if (num2 != 0)
					{
						ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num2), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					m_simRealControllersToDelete.RemoveAt(num);
					num += -1;
				}
				m_virtualsToDelete.Clear();
				num = 0;
				// Grid row num is read as the row for connection num, so the two are matched by
				// position.
				while (num < m_controller.Connections.Count)
				{
					sConnection = m_controller.Connections[num];
					// A valid name uses only letters, digits, '_', '-' and spaces, and does not
					// start with a space. For example, "Line-2 A" passes and "Cell#1" fails.
					// Checking stops at the first invalid name, and connections before it have
					// already been updated.
					text = dgConnections.Rows[num].Cells["Name"].Text.Trim();
					flag = true;
					if (string.IsNullOrEmpty(text))
					{
						flag = false;
					}
					else
					{
						int num4 = text.Length - 1;
						for (int i = 0; i <= num4; i++)
						{
							char c = text[i];
							if (i == 0 && c == ' ')
							{
								flag = false;
							}
							else if (!char.IsLetterOrDigit(c) && c != '_' && c != ' ' && c != '-')
							{
								flag = false;
							}
						}
					}
					if (!flag)
					{
						ecCore.MsgBox(CCaptions.GetCaption(3343), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					if (sConnection.Type == CController.EConnectType.ConnectTypeETH)
					{
						sConnection.IPAddress = dgConnections.Rows[num].Cells["IP Address"].Text;
						sConnection.Port = (int)dgConnections.Rows[num].Cells["Port"].Value;
						// For Ethernet rows, IP and port are taken from the grid, and a
						// CheckIPAddress result of 0 means the address is accepted.
						num2 = beldaNor.Utils.CheckIPAddress(sConnection.IPAddress);
					}
					if (num2 == 0)
					{
						num3 = 0;
						// The duplicate check ignores case and compares against stored names.
						// Earlier rows already hold their new names at this point; later rows
						// still hold their old ones.
						while (num3 < m_controller.Connections.Count)
						{
							if (num != num3 && string.Compare(text, m_controller.Connections[num3].Name, true) == 0)
							{
								ecCore.MsgBox(string.Format(CCaptions.GetCaption(2925), text));
								return;
							}
							num3++;
						}
						if (sConnection.Type == CController.EConnectType.ConnectTypeVirtual)
						{
							// A new virtual controller is created under AppDriveAndPath +
							// "Simulator\" only if no folder with that name exists yet. A
							// controller that was already applied is renamed when its name
							// changed.
							if (sConnection.IsNew && !Directory.Exists(ecCore.AppDriveAndPath + "Simulator\\" + text))
							{
								num2 = AppMain.Simulator.CreateVirtualController(text, sConnection.VirtualToCopy);
							}
							else if (!sConnection.IsNew && text != sConnection.Name)
							{
								num2 = AppMain.Simulator.RenameVirtualController(sConnection.Name, text);
							}
						}
						else if (!sConnection.IsNew && text != sConnection.Name)
						{
							num2 = AppMain.Simulator.RenameRealController(sConnection.Name, text);
						}
					}
					if (num2 != 0)
					{
						beldaTo.ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num2), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					// Once committed, IsNew is cleared, so a later Apply renames this controller
					// instead of creating it again.
					sConnection.Name = text;
					sConnection.IsNew = false;
					num++;
				}
				// Deletions may have shifted indices, so the current number is found again by
				// matching the connected name against PreviousName.
				if (m_controller.IsConnected)
				{
					num = 0;
					while (num < m_controller.Connections.Count)
					{
						sConnection = m_controller.Connections[num];
						if (m_currConnectionName == sConnection.PreviousName)
						{
							m_controller.CurrConnection = num + 1;
							break;
						}
						num++;
					}
				}
				int num5;
				// flag2 becomes the Connect button's final state. It starts true unless Work
				// Offline is checked.
				if (!chkWorkOffline.Checked)
				{
					num5 = 1;
				}
				else
				{
					num5 = 0;
				}
				flag2 = num5 != 0;
				if (chkWorkOffline.Checked != m_controller.IsOffline)
				{
					if (chkWorkOffline.Checked)
					{
						// Switching to offline disconnects first, through the same path as the
						// Disconnect button.
						if (btnDisconnect.Enabled)
						{
							btnDisconnect_Click(sender, null);
						}
						flag2 = false;
					}
					m_controller.IsOffline = chkWorkOffline.Checked;
				}
				if (flag2)
				{
					int num6;
					// Connect stays enabled only when a row is active and the controller is not
					// already connected to that row.
					if (rowIndex > 0)
					{
						if (!m_controller.IsConnected || m_controller.CurrConnection != rowIndex)
						{
							num6 = 1;
						}
						else
						{
							num6 = 0;
						}
					}
					else
					{
						num6 = 0;
					}
					flag2 = (num6 != 0);
				}
			}
			m_controller.AutoConnect = chkAutoConnect.Checked;
			m_controller.SaveSettings();
			btnConnect.Enabled = flag2;
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			AppMain.MainForm.UpdateConnectionList();
			m_dataChanged = false;
		}

		/// <summary>
		/// Restoring resets the checkboxes to the controller's values while m_loading is true, so
		/// DataChanged does not fire. It then reloads the saved settings, drops the queued
		/// deletions and refills the grid.
		/// </summary>
		private void btnRestore_Click(object sender, EventArgs e)
		{
			m_loading = true;
			chkWorkOffline.Checked = m_controller.IsOffline;
			chkAutoConnect.Checked = m_controller.AutoConnect;
			m_controller.LoadSettings();
			m_virtualsToDelete.Clear();
			m_simRealControllersToDelete.Clear();
			FillConnectionGrid();
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			m_dataChanged = false;
			m_loading = false;
		}

		private void frmSetupComm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (IsApplyRestoreNeeded())
			{
				e.Cancel = true;
			}
		}

		private void chkWorkOffline_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_loading)
			{
				m_dataChanged = true;
				btnApply.Enabled = true;
				btnRestore.Enabled = true;
				btnConnect.Enabled = false;
			}
		}

		/// <summary>
		/// Filters typing only while bit 16 is set in the grid's CurrentState. Backspace and
		/// Ctrl+C, Ctrl+V and Ctrl+X pass through unfiltered.
		/// </summary>
		private void dgConnections_KeyPress(object sender, KeyPressEventArgs e)
		{
			string key = null;
			if (((int)dgConnections.CurrentState & 16) == 16)
			{
				switch ((int)e.KeyChar)
				{
					case 3:
					case 8:
					case 22:
					case 24:
						return;
				}
				// The Name column accepts the same characters that btnApply_Click checks. A space
				// is refused at caret position 0.
				if (dgConnections.ActiveCell.Column.Index == 1)
				{
					key = e.KeyChar.ToString();
					if (!char.IsLetterOrDigit(e.KeyChar) && !(key == "_") && !(key == "-") && !(key == " "))
					{
						e.KeyChar = '\0';
					}
					else if (key == " " && dgConnections.ActiveCell.SelStart == 0)
					{
						e.KeyChar = '\0';
					}
				}
				else if (dgConnections.ActiveCell.Column.Index == 3)
				{
					key = e.KeyChar.ToString();
					if (!char.IsDigit(e.KeyChar) && !(key == "."))
					{
						e.KeyChar = '\0';
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				finally
				{
					base.Dispose(disposing);
				}
			}
			else
			{
				base.Dispose(disposing);
			}
		}
		private ecGroupBox gboxConnections;

		private ecButton btnClose;

		private ecLabel lblCurrentConnection;

		private ecButton btnDelete;

		private ecButton btnAdd;

		private ecButton btnApply;

		private ecButton btnDisconnect;

		private ecButton btnConnect;

		private ecLabel lblConnectionStatus;

		private ecCheckBox chkWorkOffline;

		private ecButton btnRestore;

		private ecCheckBox chkAutoConnect;

		private UltraGrid dgConnections;

		private IContainer components;

		/// <summary>
		/// Has to be set by the caller before the form loads.
		/// </summary>
		public ecCore AppMain;

		/// <summary>
		/// Set in Load to AppMain.Controller and edited in place by every handler.
		/// </summary>
		private CController m_controller;

		/// <summary>
		/// Name of the connected entry, matched against PreviousName when Apply works out the
		/// current number again. It is empty when the controller is not connected.
		/// </summary>
		private string m_currConnectionName;

		private DataTable m_dataTable;

		/// <summary>
		/// True from the first edit until Apply or Restore. While set, it blocks Connect and
		/// closing.
		/// </summary>
		private bool m_dataChanged;

		/// <summary>
		/// Set when the user disconnects in this dialog, and read by btnClose_Click.
		/// </summary>
		private bool m_disconnected;

		/// <summary>
		/// Suppresses change tracking while Load or Restore set controls from code.
		/// </summary>
		private bool m_loading;

		/// <summary>
		/// Names of deleted connections whose simulator controllers are removed at the next Apply.
		/// </summary>
		private List<string> m_simRealControllersToDelete;

		/// <summary>
		/// Names of deleted virtual controllers, removed from the simulator at the next Apply.
		/// </summary>
		private List<string> m_virtualsToDelete;
	}
}
