/*
 * Shows a network camera's model, serial number, firmware version, MAC address and per-channel
 * details, and lets the user edit its IP address, mask and gateway. On Load the form reads these
 * from the CNetworkCamera given to the constructor, keeps the three network values as a baseline,
 * and fills the channel grid. Editing any IP box marks the data as changed and enables Apply and
 * Restore. Apply validates and writes the changed settings and then moves the baseline forward;
 * Restore puts the baseline back. While unapplied edits remain, closing is refused with a message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace jalmeTix
{
	public class frmConfigCamera : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
        private beldaNor.ecGroupBox gboxConfig;
		private beldaNor.ecLabel lblVersionLabel;
		private beldaNor.ecButton btnClose;
		private beldaNor.ecLabel lblVersion;
		private beldaNor.ecLabel lblModel;
		private beldaNor.ecLabel lblModelLabel;
		private beldaNor.ecLabel lblSerial;
		private beldaNor.ecLabel lblSerialLabel;
		private beldaNor.landaRen txtGateway;
		private beldaNor.ecLabel lblGateway;
		private beldaNor.landaRen txtIPMask;
		private beldaNor.ecLabel lblIPMask;
		private beldaNor.landaRen txtIPAddress;
		private beldaNor.ecLabel lblIPAddress;
		private beldaNor.ecButton btnRestore;
		private beldaNor.ecButton btnApply;
		private beldaNor.ecLabel lblMACAddress;
		private beldaNor.ecLabel lblMACAddressLabel;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgCameras;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The camera is stored before InitializeComponent runs. The flag becomes true only if
		/// InitializeComponent returns normally, so an exception during setup disposes the
		/// half-built form in the finally block.
		/// </summary>
		public frmConfigCamera(CNetworkCamera networkCamera)
		{
			//
			// Required for Windows Form Designer support
			//
			bool disposing = false;
			try
			{
				m_networkCamera = networkCamera;
				InitializeComponent();
                disposing = true;
			}
			finally
			{
				if (!disposing)
				{
					Dispose();
				}
			}
		}

        /// <summary>
        /// When disposing, the designer components are released first, and the finally block still
        /// runs the base disposal if that step throws.
        /// </summary>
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
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
		#endregion

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			this.gboxConfig = new beldaNor.ecGroupBox();
			this.dgCameras = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.lblMACAddress = new beldaNor.ecLabel();
			this.lblMACAddressLabel = new beldaNor.ecLabel();
			this.txtGateway = new beldaNor.landaRen();
			this.lblGateway = new beldaNor.ecLabel();
			this.txtIPMask = new beldaNor.landaRen();
			this.lblIPMask = new beldaNor.ecLabel();
			this.txtIPAddress = new beldaNor.landaRen();
			this.lblIPAddress = new beldaNor.ecLabel();
			this.lblSerial = new beldaNor.ecLabel();
			this.lblSerialLabel = new beldaNor.ecLabel();
			this.lblVersion = new beldaNor.ecLabel();
			this.lblModel = new beldaNor.ecLabel();
			this.lblModelLabel = new beldaNor.ecLabel();
			this.lblVersionLabel = new beldaNor.ecLabel();
			this.btnClose = new beldaNor.ecButton();
			this.btnRestore = new beldaNor.ecButton();
			this.btnApply = new beldaNor.ecButton();
			this.gboxConfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCameras)).BeginInit();
			this.SuspendLayout();
			// 
			// gboxConfig
			// 
			this.gboxConfig.Controls.Add(this.dgCameras);
			this.gboxConfig.Controls.Add(this.lblMACAddress);
			this.gboxConfig.Controls.Add(this.lblMACAddressLabel);
			this.gboxConfig.Controls.Add(this.txtGateway);
			this.gboxConfig.Controls.Add(this.lblGateway);
			this.gboxConfig.Controls.Add(this.txtIPMask);
			this.gboxConfig.Controls.Add(this.lblIPMask);
			this.gboxConfig.Controls.Add(this.txtIPAddress);
			this.gboxConfig.Controls.Add(this.lblIPAddress);
			this.gboxConfig.Controls.Add(this.lblSerial);
			this.gboxConfig.Controls.Add(this.lblSerialLabel);
			this.gboxConfig.Controls.Add(this.lblVersion);
			this.gboxConfig.Controls.Add(this.lblModel);
			this.gboxConfig.Controls.Add(this.lblModelLabel);
			this.gboxConfig.Controls.Add(this.lblVersionLabel);
			this.gboxConfig.Location = new System.Drawing.Point(4, 0);
			this.gboxConfig.Name = "gboxConfig";
			this.gboxConfig.Size = new System.Drawing.Size(324, 264);
			this.gboxConfig.TabIndex = 0;
			this.gboxConfig.TabStop = false;
			// 
			// dgCameras
			// 
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.dgCameras.DisplayLayout.Appearance = appearance4;
			this.dgCameras.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgCameras.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.BorderColor = System.Drawing.SystemColors.Window;
			this.dgCameras.DisplayLayout.GroupByBox.Appearance = appearance3;
			appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgCameras.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
			this.dgCameras.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgCameras.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			appearance13.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance13.BackColor2 = System.Drawing.SystemColors.Control;
			appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgCameras.DisplayLayout.GroupByBox.PromptAppearance = appearance13;
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCameras.DisplayLayout.Override.ActiveCellAppearance = appearance10;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgCameras.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.dgCameras.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgCameras.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			this.dgCameras.DisplayLayout.Override.CardAreaAppearance = appearance5;
			appearance7.BorderColor = System.Drawing.Color.Silver;
			appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgCameras.DisplayLayout.Override.CellAppearance = appearance7;
			this.dgCameras.DisplayLayout.Override.CellPadding = 0;
			appearance12.BackColor = System.Drawing.SystemColors.Control;
			appearance12.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance12.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance12.BorderColor = System.Drawing.SystemColors.Window;
			this.dgCameras.DisplayLayout.Override.GroupByRowAppearance = appearance12;
			appearance9.TextHAlignAsString = "Left";
			this.dgCameras.DisplayLayout.Override.HeaderAppearance = appearance9;
			this.dgCameras.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.Color.Silver;
			this.dgCameras.DisplayLayout.Override.RowAppearance = appearance1;
			appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgCameras.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
			this.dgCameras.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgCameras.Location = new System.Drawing.Point(12, 188);
			this.dgCameras.Name = "dgCameras";
			this.dgCameras.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.dgCameras.Size = new System.Drawing.Size(300, 56);
			this.dgCameras.TabIndex = 16;
			this.dgCameras.Text = "ultraGrid2";
			// 
			// lblMACAddress
			// 
			this.lblMACAddress.AutoSize = true;
			this.lblMACAddress.Location = new System.Drawing.Point(108, 56);
			this.lblMACAddress.Name = "lblMACAddress";
			this.lblMACAddress.Size = new System.Drawing.Size(94, 13);
			this.lblMACAddress.TabIndex = 9;
			this.lblMACAddress.Text = "00:00:00:00:00:00";
			// 
			// lblMACAddressLabel
			// 
			this.lblMACAddressLabel.AutoSize = true;
			this.lblMACAddressLabel.CaptionID = 3204;
			this.lblMACAddressLabel.Location = new System.Drawing.Point(12, 56);
			this.lblMACAddressLabel.Name = "lblMACAddressLabel";
			this.lblMACAddressLabel.Size = new System.Drawing.Size(74, 13);
			this.lblMACAddressLabel.TabIndex = 8;
			this.lblMACAddressLabel.Text = "MAC Address:";
			// 
			// txtGateway
			// 
			this.txtGateway.Location = new System.Drawing.Point(84, 152);
			this.txtGateway.Name = "txtGateway";
			this.txtGateway.Size = new System.Drawing.Size(108, 20);
			this.txtGateway.TabIndex = 15;
			this.txtGateway.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
			this.txtGateway.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
			// 
			// lblGateway
			// 
			this.lblGateway.AutoSize = true;
			this.lblGateway.CaptionID = 3201;
			this.lblGateway.CausesValidation = false;
			this.lblGateway.Location = new System.Drawing.Point(12, 156);
			this.lblGateway.Name = "lblGateway";
			this.lblGateway.Size = new System.Drawing.Size(65, 13);
			this.lblGateway.TabIndex = 14;
			this.lblGateway.Text = "IP &Gateway:";
			// 
			// txtIPMask
			// 
			this.txtIPMask.Location = new System.Drawing.Point(84, 120);
			this.txtIPMask.Name = "txtIPMask";
			this.txtIPMask.Size = new System.Drawing.Size(108, 20);
			this.txtIPMask.TabIndex = 13;
			this.txtIPMask.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
			this.txtIPMask.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
			// 
			// lblIPMask
			// 
			this.lblIPMask.AutoSize = true;
			this.lblIPMask.CaptionID = 3200;
			this.lblIPMask.Location = new System.Drawing.Point(12, 124);
			this.lblIPMask.Name = "lblIPMask";
			this.lblIPMask.Size = new System.Drawing.Size(49, 13);
			this.lblIPMask.TabIndex = 12;
			this.lblIPMask.Text = "IP &Mask:";
			// 
			// txtIPAddress
			// 
			this.txtIPAddress.Location = new System.Drawing.Point(84, 88);
			this.txtIPAddress.Name = "txtIPAddress";
			this.txtIPAddress.Size = new System.Drawing.Size(108, 20);
			this.txtIPAddress.TabIndex = 11;
			this.txtIPAddress.TextChanged += new System.EventHandler(this.txtIPAddress_TextChanged);
			this.txtIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtIPAddress_KeyPress);
			// 
			// lblIPAddress
			// 
			this.lblIPAddress.AutoSize = true;
			this.lblIPAddress.CaptionID = 3199;
			this.lblIPAddress.Location = new System.Drawing.Point(12, 92);
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.Size = new System.Drawing.Size(61, 13);
			this.lblIPAddress.TabIndex = 10;
			this.lblIPAddress.Text = "IP A&ddress:";
			// 
			// lblSerial
			// 
			this.lblSerial.AutoSize = true;
			this.lblSerial.Location = new System.Drawing.Point(152, 16);
			this.lblSerial.Name = "lblSerial";
			this.lblSerial.Size = new System.Drawing.Size(103, 13);
			this.lblSerial.TabIndex = 3;
			this.lblSerial.Text = "0123456789012345";
			// 
			// lblSerialLabel
			// 
			this.lblSerialLabel.AutoSize = true;
			this.lblSerialLabel.CaptionID = 3198;
			this.lblSerialLabel.Location = new System.Drawing.Point(108, 16);
			this.lblSerialLabel.Name = "lblSerialLabel";
			this.lblSerialLabel.Size = new System.Drawing.Size(46, 13);
			this.lblSerialLabel.TabIndex = 2;
			this.lblSerialLabel.Text = "Serial #:";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.CaptionID = 3178;
			this.lblVersion.Location = new System.Drawing.Point(108, 36);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(41, 13);
			this.lblVersion.TabIndex = 5;
			this.lblVersion.Text = "version";
			// 
			// lblModel
			// 
			this.lblModel.AutoSize = true;
			this.lblModel.CaptionID = 3178;
			this.lblModel.Location = new System.Drawing.Point(48, 16);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(35, 13);
			this.lblModel.TabIndex = 1;
			this.lblModel.Text = "model";
			// 
			// lblModelLabel
			// 
			this.lblModelLabel.AutoSize = true;
			this.lblModelLabel.CaptionID = 3189;
			this.lblModelLabel.Location = new System.Drawing.Point(12, 16);
			this.lblModelLabel.Name = "lblModelLabel";
			this.lblModelLabel.Size = new System.Drawing.Size(39, 13);
			this.lblModelLabel.TabIndex = 0;
			this.lblModelLabel.Text = "Model:";
			// 
			// lblVersionLabel
			// 
			this.lblVersionLabel.AutoSize = true;
			this.lblVersionLabel.CaptionID = 3178;
			this.lblVersionLabel.Location = new System.Drawing.Point(12, 36);
			this.lblVersionLabel.Name = "lblVersionLabel";
			this.lblVersionLabel.Size = new System.Drawing.Size(90, 13);
			this.lblVersionLabel.TabIndex = 4;
			this.lblVersionLabel.Text = "Firmware Version:";
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(340, 16);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnRestore
			// 
			this.btnRestore.CaptionID = 497;
			this.btnRestore.Enabled = false;
			this.btnRestore.Location = new System.Drawing.Point(340, 96);
			this.btnRestore.Name = "btnRestore";
			this.btnRestore.Size = new System.Drawing.Size(80, 24);
			this.btnRestore.TabIndex = 3;
			this.btnRestore.Text = "&Restore";
			this.btnRestore.UseVisualStyleBackColor = true;
			this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
			// 
			// btnApply
			// 
			this.btnApply.CaptionID = 106;
			this.btnApply.Enabled = false;
			this.btnApply.Location = new System.Drawing.Point(340, 64);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(80, 24);
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "&Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// frmConfigCamera
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(431, 270);
			this.Controls.Add(this.btnRestore);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.gboxConfig);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmConfigCamera";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Configure Compact Vision";
			this.Load += new System.EventHandler(this.frmConfigCamera_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmConfigCamera_FormClosing);
			this.gboxConfig.ResumeLayout(false);
			this.gboxConfig.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCameras)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Band column indices follow the order the columns are added to the table: 0 Channel, 1
		/// ID, 2 Model, 3 Resolution. Widths use a second set of values when LangID is 3. Every
		/// column is disabled, so the grid only displays data.
		/// </summary>
		private void InitCameraGrid()
		{
			beldaNor.Utils.InitGridAppearance(dgCameras);

			m_dataTable = new System.Data.DataTable("TableCameras");

			System.Data.DataColumn dataColumn;

			// Create new DataColumn, set DataType, ColumnName and add to DataTable.    
			dataColumn = new System.Data.DataColumn("Channel", Type.GetType("System.Int32"));
			m_dataTable.Columns.Add(dataColumn);

			dataColumn = new System.Data.DataColumn("ID", Type.GetType("System.String"));
			m_dataTable.Columns.Add(dataColumn);

			dataColumn = new System.Data.DataColumn("Model", Type.GetType("System.String"));
			m_dataTable.Columns.Add(dataColumn);

			dataColumn = new System.Data.DataColumn("Resolution", Type.GetType("System.String"));
			m_dataTable.Columns.Add(dataColumn);

			dgCameras.DataSource = m_dataTable;

			Infragistics.Win.UltraWinGrid.UltraGridBand band = this.dgCameras.DisplayLayout.Bands[0];

			Infragistics.Win.Appearance apprCenter = new Infragistics.Win.Appearance();
			apprCenter.TextHAlign = Infragistics.Win.HAlign.Center;
			apprCenter.TextVAlign = Infragistics.Win.VAlign.Middle;

			Infragistics.Win.Appearance apprLeft = new Infragistics.Win.Appearance();
			apprLeft.TextHAlign = Infragistics.Win.HAlign.Left;
			apprLeft.TextVAlign = Infragistics.Win.VAlign.Middle;

			Infragistics.Win.UltraWinGrid.UltraGridColumn col;
			Infragistics.Win.UltraWinGrid.UltraGridColumn col1;
			Infragistics.Win.UltraWinGrid.UltraGridColumn col2;
			Infragistics.Win.UltraWinGrid.UltraGridColumn col3;

			col = band.Columns[0];
			col.CellAppearance = apprCenter;
			if (m_networkCamera.Vision.LangID != 3)
			{
				col.Width = beldaNor.Utils.ScaleX(60);
			}
			else
			{
				col.Width = beldaNor.Utils.ScaleX(72);
			}
			col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			col.Header.Caption = beldaNor.CCaptions.GetCaption(3368);

			col1 = band.Columns[1];
			if (m_networkCamera.Vision.LangID != 3)
			{
				col1.Width = beldaNor.Utils.ScaleX(75);
			}
			else
			{
				col1.Width = beldaNor.Utils.ScaleX(69);
			}
			col1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			col1.CellAppearance = apprCenter;
			col1.Header.Caption = beldaNor.CCaptions.GetCaption(3369);

			col2 = band.Columns[2];
			col2.Width = beldaNor.Utils.ScaleX(80);
			col2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			col2.CellAppearance = apprCenter;
			col2.Header.Caption = beldaNor.CCaptions.GetCaption(3370);

			col3 = band.Columns[3];
			if (m_networkCamera.Vision.LangID != 3)
			{
				col3.Width = beldaNor.Utils.ScaleX(83);
			}
			else
			{
				col3.Width = beldaNor.Utils.ScaleX(77);
			}
			col3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			col3.CellAppearance = apprCenter;
			col3.Header.Caption = beldaNor.CCaptions.GetCaption(3371);

			dgCameras.DisplayLayout.Override.HeaderAppearance = apprCenter;

			dgCameras.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			dgCameras.DisplayLayout.MaxColScrollRegions = 1;
			dgCameras.DisplayLayout.MaxRowScrollRegions = 1;

			dgCameras.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
			dgCameras.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			dgCameras.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			dgCameras.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			dgCameras.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgCameras.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgCameras.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgCameras.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			dgCameras.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
			dgCameras.DisplayLayout.Override.ActiveRowAppearance.Reset();

			// Rows are rebuilt from a fresh GetChannelInfo call. Channel numbers are one-based,
			// and each one is compared with m_networkCamera.Channel. For example, with three
			// channels and Channel 2, rows 1 and 3 are drawn in GrayText.
			m_dataTable.Clear();
			CNetworkCamera.SChannelInfo[] channelInfo = null;
			m_networkCamera.GetChannelInfo(ref channelInfo);
            
			int i = 0;
			if (channelInfo.Length > 0)
			{
				do
				{
					CNetworkCamera.SChannelInfo chanInfo = channelInfo[i];

					System.Data.DataRow row = m_dataTable.NewRow();
					row["Channel"] = i + 1;
					row["Model"] = chanInfo.Model;
					row["ID"] = chanInfo.ID;
					int w = chanInfo.VideoWidth;
					// Resolution is filled only when both sizes are non-zero, for example 640 and
					// 480 give "640x480". If either is 0, the cell is left unset.
					if (w != 0)
					{
						int h = chanInfo.VideoHeight;
						if (h != 0)
						{
							row["Resolution"] = String.Format("{0}x{1}", w, h);
						}
					}
					m_dataTable.Rows.Add(row);
					if (i + 1 != m_networkCamera.Channel)
					{
						// The grid row is fetched by the same index right after its data row is
						// added, so rows[i] matches channelInfo[i].
						Infragistics.Win.UltraWinGrid.UltraGridRow rec = dgCameras.Rows[i];
						System.Drawing.Color foreColor = System.Drawing.SystemColors.GrayText;
						rec.Appearance.ForeColor = foreColor;
					}

					++i;
				}
				while (i < channelInfo.Length);
			}

			// Scrollbars are turned off, so the grid is resized to fit all of its rows.
			dgCameras.Height = beldaNor.Utils.CalcGridHeight(dgCameras, false);
		}

		/// <summary>
		/// Returns true and shows caption 320 while edits are pending. Callers treat true as "stay
		/// open".
		/// </summary>
		private bool IsApplyRestoreNeeded()
		{
			if(m_dataChanged == true)
			{
				beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(320));
				return true;
			}
			return false;
		}

		/// <summary>
		/// When the check passes, Close raises FormClosing, which checks again. By then
		/// m_dataChanged is false, so no second message appears.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			if(IsApplyRestoreNeeded() == false)
				Close();
		}

		private void frmConfigCamera_Load(object sender, System.EventArgs e)
		{
			beldaNor.CCaptions.LoadCaptions(this.Controls);
            
			Text = beldaNor.CCaptions.GetCaption(3179);

			CancelButton = btnClose;

			// LangID values 1 to 5 map to cases 0 to 4 and shift or widen controls. Any other
			// value keeps the designer layout. For example, LangID 2 widens the three buttons and
			// the form by 14 pixels each.
			switch(m_networkCamera.Vision.LangID - 1)
			{
				case 0:
					lblSerialLabel.Left = 118;
					lblVersion.Left = 118;
					lblModel.Left = 46;
					lblMACAddress.Left = 118;
					lblSerial.Left = 180;
					txtIPAddress.Left = 132;
					txtIPMask.Left = 132;
					txtGateway.Left = 132;					
					break;

				case 1:
					btnClose.Width = btnClose.Width + 14;
					btnApply.Width = btnApply.Width + 14;
					btnRestore.Width = btnRestore.Width + 14;
					this.Width = this.Width + 14;
					break;

				case 2:
					lblSerialLabel.Left=114;
					lblVersion.Left = 114;
					lblSerial.Left = 158;
					lblMACAddress.Left = 114;
					break;

				case 3:
				case 4:
					lblModel.Left = 46;
					txtIPAddress.Left = 112;
					txtIPMask.Left = 112;
					txtGateway.Left = 112;					
					break;
			}

			lblModel.Text = m_networkCamera.Model;;
			lblSerial.Text = m_networkCamera.SerialNumber;

			if (String.IsNullOrEmpty(m_networkCamera.FirmwareVersionSuffix))
				lblVersion.Text = m_networkCamera.FirmwareVersion;
			else
				lblVersion.Text = String.Format("{0} {1}", m_networkCamera.FirmwareVersion, m_networkCamera.FirmwareVersionSuffix);

			string macAddress = null;
			// The three ref fields become the baseline that Apply compares against and Restore
			// copies back.
			m_networkCamera.GetNetParms(ref m_ipAddress, ref m_ipMask, ref m_ipGateway, ref macAddress);

			txtIPAddress.Text = m_ipAddress;
			txtIPMask.Text = m_ipMask;
			txtGateway.Text = m_ipGateway;
			lblMACAddress.Text = macAddress;

			m_networkCamera.GetChannelInfo(ref m_channelInfo);

			// This reset comes after the Text assignments above. Any TextChanged they raise would
			// otherwise leave the form marked as edited and block closing.
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			m_dataChanged = false;

			// Scaling runs before the grid is built and centred.
			beldaNor.Utils.MyPerformScaling(this);
			InitCameraGrid();
			CenterToParent();
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			bool reboot = false;
			string ipAddress = txtIPAddress.Text;
			string ipMask = txtIPMask.Text;
			string ipGateway = txtGateway.Text;

			// The settings are verified and written only if at least one box differs from the
			// baseline. If the user retypes the same values, the form is simply marked clean.
			if (ipAddress != m_ipAddress || ipMask != m_ipMask || ipGateway != m_ipGateway)
			{
				int result = beldaNor.Utils.VerifyIPSettings(ipAddress, ipMask, ipGateway);
				if (result == 0)
				{
					result = m_networkCamera.SetNetParms(ipAddress, ipMask, ipGateway);
				}

				// A non-zero code from either the check or SetNetParms is shown through
				// RCIF.GetErrorMsg. The early return leaves Apply, Restore and m_dataChanged as
				// they were, so the edits are kept.
				if (result != 0)
				{
					beldaNor.Utils.MsgBox(m_networkCamera.Vision.RCIF.GetErrorMsg(result), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
 
				m_ipAddress = ipAddress;
				m_ipMask = ipMask;
				m_ipGateway = ipGateway;
				reboot = beldaNor.Utils.CompareVersions(m_networkCamera.FirmwareVersion, "2.0.0.0") < 0;
			}
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			m_dataChanged = false;

			if (reboot)
				m_networkCamera.Reboot(ipAddress);
			m_networkCamera.IPAddress = m_ipAddress;
		}

	    private void btnRestore_Click(object sender, System.EventArgs e)
		{
			// These assignments can raise TextChanged, which re-enables the buttons. The resets
			// below must stay after them.
			txtIPAddress.Text = m_ipAddress;
			txtIPMask.Text = m_ipMask;
			txtGateway.Text = m_ipGateway;
			btnApply.Enabled=false;
			btnRestore.Enabled=false;
			m_dataChanged = false;
		}

		private void txtIPAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only digits, '.' and backspace get through. Any other key is replaced with char 0 so
			// the box does not receive it.
			if(e.KeyChar != '\b')	// if not a backspace character
				if(!Char.IsDigit(e.KeyChar) && e.KeyChar.ToString() != ".")
					e.KeyChar = (char)0;	// do not pass the character to the textbox
		}

		/// <summary>
		/// All three IP boxes share this handler. Any edit, even one that restores the original
		/// text, counts as a change.
		/// </summary>
		private void txtIPAddress_TextChanged(object sender, System.EventArgs e)
		{
			btnApply.Enabled=true;
			btnRestore.Enabled=true;
			m_dataChanged = true;
		}

		private void frmConfigCamera_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling here also stops the close from the title bar or the Escape key (via
			// CancelButton) while edits are unapplied.
			if (IsApplyRestoreNeeded())
				e.Cancel = true;
		}
		#region Private Member Fields
		private CNetworkCamera.SChannelInfo[]	m_channelInfo;
		private CNetworkCamera		m_networkCamera;
		/// <summary>
		/// Set by any IP box edit and cleared by Load, a successful Apply or Restore. The close
		/// checks read it.
		/// </summary>
		private bool				m_dataChanged;

		private System.Data.DataTable m_dataTable;

		/// <summary>
		/// The baseline network values: those read on Load or last written successfully by Apply.
		/// </summary>
		private string				m_ipAddress;
		private string				m_ipMask;
		private string				m_ipGateway;
		#endregion
	}
}
