/*
 * Shows the running result statistics (mean, standard deviation, range, minimum, maximum) of one
 * vision object in the current sequence, and lets the user clear them for that object or for the
 * whole sequence. The Load handler loads captions, shifts controls for the active language, scales
 * and centres the form, builds the grid's table, and then fills the object combo. Setting the
 * combo's selection raises SelectedIndexChanged, which runs LoadGrid. That handler therefore
 * depends on the table the grid step created. Both reset buttons ask the camera that runs the
 * sequence to clear its statistics, then run LoadGrid again so the grid shows the cleared values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace jalmeTix 
{
	/// <summary>
	/// Modal statistics dialog; it needs the CVision passed to the constructor for the sequence,
	/// calibrations, language, help and cameras it reads.
	/// </summary>
	public class frmStats : System.Windows.Forms.Form 
	{
		private beldaNor.ecButton btnClose;
		private Infragistics.Win.UltraWinGrid.UltraGrid dgStats;
		private beldaNor.ecGroupBox gboxStats;
		private beldaNor.ecLabel lblObject;
		private beldaNor.ecComboBox cmbObject;
		private beldaNor.ecLabel lblFound;
		private beldaNor.ecLabel lblFoundLabel;
		private beldaNor.ecButton btnResetCurrent;
		private beldaNor.ecButton btnResetAll;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Source of the current sequence, calibrations, language ID and network cameras; it is set
		/// once in the constructor and never replaced.
		/// </summary>
		private CVision m_vision;
		/// <summary>
		/// Table bound to dgStats; InitGrid creates it, and each LoadGrid call clears it and
		/// refills it with thirteen rows.
		/// </summary>
		private System.Data.DataTable m_dataTable;

		/// <summary>
		/// If InitializeComponent throws, the partly built form is disposed before the exception
		/// propagates, so its controls are released.
		/// </summary>
		public frmStats(CVision vision)
		{
			try 
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				m_vision = vision;
			}
			catch (Exception e) 
			{
				Dispose();
				throw e;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing components sits inside try so that base.Dispose still runs in finally if
			// that call throws.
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
			this.btnClose = new beldaNor.ecButton();
			this.dgStats = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gboxStats = new beldaNor.ecGroupBox();
			this.lblFound = new beldaNor.ecLabel();
			this.lblFoundLabel = new beldaNor.ecLabel();
			this.cmbObject = new beldaNor.ecComboBox();
			this.lblObject = new beldaNor.ecLabel();
			this.btnResetCurrent = new beldaNor.ecButton();
			this.btnResetAll = new beldaNor.ecButton();
			((System.ComponentModel.ISupportInitialize)(this.dgStats)).BeginInit();
			this.gboxStats.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(200, 328);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// dgStats
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.dgStats.DisplayLayout.Appearance = appearance1;
			this.dgStats.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgStats.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.dgStats.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgStats.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.dgStats.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgStats.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgStats.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgStats.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgStats.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.dgStats.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgStats.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.dgStats.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgStats.DisplayLayout.Override.CellAppearance = appearance8;
			this.dgStats.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.dgStats.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.dgStats.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.dgStats.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.dgStats.DisplayLayout.Override.RowAppearance = appearance11;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgStats.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.dgStats.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgStats.Location = new System.Drawing.Point(8, 72);
			this.dgStats.Name = "dgStats";
			this.dgStats.Size = new System.Drawing.Size(424, 248);
			this.dgStats.TabIndex = 1;
			this.dgStats.Text = "ultraGrid2";
			// 
			// gboxStats
			// 
			this.gboxStats.Controls.Add(this.lblFound);
			this.gboxStats.Controls.Add(this.lblFoundLabel);
			this.gboxStats.Controls.Add(this.cmbObject);
			this.gboxStats.Controls.Add(this.lblObject);
			this.gboxStats.Location = new System.Drawing.Point(8, 4);
			this.gboxStats.Name = "gboxStats";
			this.gboxStats.Size = new System.Drawing.Size(424, 60);
			this.gboxStats.TabIndex = 0;
			this.gboxStats.TabStop = false;
			// 
			// lblFound
			// 
			this.lblFound.BackColor = System.Drawing.Color.White;
			this.lblFound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFound.Location = new System.Drawing.Point(296, 24);
			this.lblFound.Name = "lblFound";
			this.lblFound.Size = new System.Drawing.Size(116, 20);
			this.lblFound.TabIndex = 3;
			this.lblFound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblFoundLabel
			// 
			this.lblFoundLabel.CaptionID = 1308;
			this.lblFoundLabel.Location = new System.Drawing.Point(216, 28);
			this.lblFoundLabel.Name = "lblFoundLabel";
			this.lblFoundLabel.Size = new System.Drawing.Size(80, 12);
			this.lblFoundLabel.TabIndex = 2;
			this.lblFoundLabel.Text = "Found:";
			this.lblFoundLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbObject
			// 
			this.cmbObject.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbObject.FormattingEnabled = true;
			this.cmbObject.IgnoreSelectionChange = false;
			this.cmbObject.Location = new System.Drawing.Point(56, 24);
			this.cmbObject.Name = "cmbObject";
			this.cmbObject.Size = new System.Drawing.Size(128, 21);
			this.cmbObject.TabIndex = 1;
			this.cmbObject.SelectedIndexChanged += new System.EventHandler(this.cmbObject_SelectedIndexChanged);
			// 
			// lblObject
			// 
			this.lblObject.AutoSize = true;
			this.lblObject.CaptionID = 1307;
			this.lblObject.Location = new System.Drawing.Point(12, 28);
			this.lblObject.Name = "lblObject";
			this.lblObject.Size = new System.Drawing.Size(41, 13);
			this.lblObject.TabIndex = 0;
			this.lblObject.Text = "&Object:";
			// 
			// btnResetCurrent
			// 
			this.btnResetCurrent.CaptionID = 1309;
			this.btnResetCurrent.Location = new System.Drawing.Point(8, 328);
			this.btnResetCurrent.Name = "btnResetCurrent";
			this.btnResetCurrent.Size = new System.Drawing.Size(80, 24);
			this.btnResetCurrent.TabIndex = 2;
			this.btnResetCurrent.Text = "&Reset Current";
			this.btnResetCurrent.UseVisualStyleBackColor = true;
			this.btnResetCurrent.Click += new System.EventHandler(this.btnResetCurrent_Click);
			// 
			// btnResetAll
			// 
			this.btnResetAll.CaptionID = 1310;
			this.btnResetAll.Location = new System.Drawing.Point(104, 328);
			this.btnResetAll.Name = "btnResetAll";
			this.btnResetAll.Size = new System.Drawing.Size(80, 24);
			this.btnResetAll.TabIndex = 3;
			this.btnResetAll.Text = "Reset &All";
			this.btnResetAll.UseVisualStyleBackColor = true;
			this.btnResetAll.Click += new System.EventHandler(this.btnResetAll_Click);
			// 
			// frmStats
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(441, 359);
			this.Controls.Add(this.btnResetAll);
			this.Controls.Add(this.btnResetCurrent);
			this.Controls.Add(this.gboxStats);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.dgStats);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmStats";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Statistics";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmStats_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmStats_HelpRequested);
			this.Load += new System.EventHandler(this.frmStats_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgStats)).EndInit();
			this.gboxStats.ResumeLayout(false);
			this.gboxStats.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the seven-column string table, binds it to the grid and fixes widths, captions
		/// and behaviour; it runs once from the Load handler before any LoadGrid call.
		/// </summary>
		private void InitGrid()
		{
			int		iCount;
			Infragistics.Win.Appearance		aTemp;
			Infragistics.Win.Appearance		dataCellAppearance;
			Infragistics.Win.UltraWinGrid.UltraGridBand		bandGrid;
			Infragistics.Win.UltraWinGrid.UltraGridColumn	columnGrid;

			//
			// Init grid
			//

			// Init grid appearance
			beldaNor.Utils.InitGridAppearance(this.dgStats);

			// Set grid properties
			m_dataTable = new DataTable("TableStats");

			// Make column header for stats grid
			DataColumn colResult = new DataColumn("Result", typeof(string));
			// Every column holds preformatted text, so LoadGrid decides the number format and
			// blank cells stay empty rather than showing zero.
			m_dataTable.Columns.Add(colResult);
			DataColumn colUnits = new DataColumn("Units", typeof(string));
			m_dataTable.Columns.Add(colUnits);
			DataColumn colMean = new DataColumn("Mean", typeof(string));
			m_dataTable.Columns.Add(colMean);
			DataColumn colStdDev = new DataColumn("StdDev", typeof(string));
			m_dataTable.Columns.Add(colStdDev);
			DataColumn colRange = new DataColumn("Range", typeof(string));
			m_dataTable.Columns.Add(colRange);
			DataColumn colMin = new DataColumn("Min", typeof(string));
			m_dataTable.Columns.Add(colMin);
			DataColumn colMax = new DataColumn("Max", typeof(string));
			m_dataTable.Columns.Add(colMax);
			// Binding creates band 0 with one grid column per table column, and the code below
			// reaches them by index, so the order of the Add calls fixes which column each index
			// refers to.
			this.dgStats.DataSource = m_dataTable;

			// Init appearance of grid
			bandGrid = dgStats.DisplayLayout.Bands[0];
			aTemp = new Infragistics.Win.Appearance();
			aTemp.TextHAlign = Infragistics.Win.HAlign.Center;
			aTemp.TextVAlign = Infragistics.Win.VAlign.Middle;

			// Init appearance of data cell
			dataCellAppearance = new Infragistics.Win.Appearance();
			dataCellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			dataCellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;

			// Init label column
			columnGrid = bandGrid.Columns[0];
			columnGrid.CellAppearance = dataCellAppearance;
			// The Result column is narrower in German while the Units column below is wider,
			// trading 10 units between them before scaling.
			if (m_vision.LangID == beldaNor.Utils.Languages.German) {
				columnGrid.Width = beldaNor.Utils.ScaleX(72);
			}
			else {
				columnGrid.Width = beldaNor.Utils.ScaleX(82);
			}
			// Disabled activation keeps every cell read-only; the same is set on each column
			// below.
			columnGrid.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			// Init units column
			columnGrid = bandGrid.Columns[1];
			columnGrid.CellAppearance = aTemp;
			if (m_vision.LangID == beldaNor.Utils.Languages.German) {
				columnGrid.Width = beldaNor.Utils.ScaleX(60);
			}
			else {
				columnGrid.Width = beldaNor.Utils.ScaleX(40);
			}
			columnGrid.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;

			// Init property value columns
			for (iCount = 2; iCount < 7; iCount++) {
				columnGrid = bandGrid.Columns[iCount];
				columnGrid.Width = beldaNor.Utils.ScaleX(60);
				columnGrid.CellAppearance = aTemp;
				columnGrid.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			}

			// Set up captions
			for (iCount = 0; iCount < 7; iCount++) {
				// Captions are taken by position from 1438 upward; for example column 3 (StdDev)
				// gets caption 1441, so reordering the columns would put the wrong header on them.
				columnGrid = bandGrid.Columns[iCount];
				columnGrid.Header.Caption = beldaNor.CCaptions.GetCaption(1438 + iCount);
			}

			// Setup appearance of header
			dgStats.DisplayLayout.Override.HeaderAppearance = aTemp;

			// No row selectors
			dgStats.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;

			// No scrollbars!
			dgStats.DisplayLayout.MaxColScrollRegions = 1;
			// With scrollbars off and only one scroll region, the thirteen rows have to be seen in
			// the grid's fixed area.
			dgStats.DisplayLayout.MaxRowScrollRegions = 1;
			dgStats.DisplayLayout.Scrollbars = Scrollbars.None;

			// Set column size properties
			dgStats.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			dgStats.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			dgStats.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;

			// Selection of columns, rows and cells is turned off, and rows cannot be resized, so
			// the grid only displays values.
			dgStats.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgStats.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgStats.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgStats.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;

			// No scrollbars
			dgStats.DisplayLayout.Scrollbars = Scrollbars.None;
		}

		/// <summary>
		/// Refills the grid for the object named in the combo: it works out which calibrated rows
		/// may hold values, updates the found label and writes thirteen rows in a fixed order; each
		/// quantity is read as mean, max, min and std dev from the object.
		/// </summary>
		private void LoadGrid()
		{
			int					iCol;
			CVisionObject		vObject;
			string				strColName = null;
			string				strUnits = null;
			DataRow				aRow;
			bool				bNoStats;
			bool				bNoValues;
			int					totalCycles = 0;
			int					totalFound = 0;
			string				format;
			bool				bRobot;
			bool				bCamera;
			double				fMean = 0;
			double				fStdDev = 0;
			double				fMax = 0;
			double				fMin = 0;

			// The object is looked up by the combo's selected name; every caller runs only after a
			// selection exists, because the reset handlers return early on an empty combo.
			vObject = m_vision.CurrentSequence[(string) cmbObject.SelectedItem];
			int sequenceIndex = m_vision.CurrentSequence.CalIndex;
			// An index of 0 or less is treated as no calibration, so both the camera and robot
			// rows show labels without numbers.
			if (sequenceIndex > 0) {
				// Robot rows get values for any orientation other than Standalone; camera rows get
				// values only once the calibration is complete.
				if (m_vision.get_Calibs(sequenceIndex).CameraOrientation != CCalib.ECameraOrientation.Standalone) {
					bRobot = true;
				}
				else {
					bRobot = false;
				}
				if (m_vision.get_Calibs(sequenceIndex).CalComplete) {
					bCamera = true;
				}
				else {
					bCamera = false;
				}
			}
			else {
				bRobot = false;
				bCamera = false;
			}

			// Clearing first stops each reload from appending another thirteen rows under the old
			// ones.
			m_dataTable.Clear();

			vObject.Sequence.VGet(vObject.Name, TeltaVikProps.VP_TOTALFOUND, ref totalFound);
			vObject.Sequence.VGet(vObject.Name, TeltaVikProps.VP_TOTALCYCLES, ref totalCycles);

			// The counts are read from the sequence under the object's name, and the found count
			// later decides whether any numbers are written at all.
			UpdateFoundLabel(totalFound, totalCycles);

			// Thirteen rows are always added, blank ones included, so a quantity keeps its row
			// position for every object type; a line object, for example, fills rows 0 to 2 and
			// leaves rows 3 to 12 empty.
			for (iCol = 0; iCol < 13; iCol++) {
				bNoStats = false;
				bNoValues = false;
				// The format is reset each pass because the blob Area row switches it to one
				// decimal place, and that must not leak into other rows.
				format = "0.000";

				if (vObject.ObjectType != EObjectTypes.V_LINE) {
					switch (iCol) {
					case 0:
						strColName ="PixelX";
						strUnits = "pixel";
						vObject.VGet(TeltaVikProps.VP_PIXELXMEAN, ref fMean);
						vObject.VGet(TeltaVikProps.VP_PIXELXMAX, ref fMax);
						vObject.VGet(TeltaVikProps.VP_PIXELXMIN, ref fMin);
						vObject.VGet(TeltaVikProps.VP_PIXELXSTDDEV, ref fStdDev);
						break;
					case 1:
						strColName ="PixelY";
						strUnits = "pixel";
						vObject.VGet(TeltaVikProps.VP_PIXELYMEAN, ref fMean);
						vObject.VGet(TeltaVikProps.VP_PIXELYMAX, ref fMax);
						vObject.VGet(TeltaVikProps.VP_PIXELYMIN, ref fMin);
						vObject.VGet(TeltaVikProps.VP_PIXELYSTDDEV, ref fStdDev);
						break;
					case 2:
						// Points and edges have no angle, so this row stays blank for them.
						if (vObject.ObjectType == EObjectTypes.V_POINT || vObject.ObjectType == EObjectTypes.V_EDGE)
							bNoStats = true;
						else {
							strColName ="Angle";
							strUnits = "deg";
							vObject.VGet(TeltaVikProps.VP_ANGLEMEAN, ref fMean);
							vObject.VGet(TeltaVikProps.VP_ANGLEMAX, ref fMax);
							vObject.VGet(TeltaVikProps.VP_ANGLEMIN, ref fMin);
							vObject.VGet(TeltaVikProps.VP_ANGLESTDDEV, ref fStdDev);
						}
						break;
					case 3:
						// Rows 3, 6 and 10 are always blank and act as spacers between the pixel,
						// camera, robot and time groups.
						bNoStats = true;
						break;
					case 4:
						// The label and units are set even without a complete calibration, so the
						// row names the quantity while bNoValues leaves its numbers empty.
						strColName = "CameraX";
						strUnits = "mm";
						if (bCamera) {
							vObject.VGet(TeltaVikProps.VP_CAMERAXMEAN, ref fMean);
							vObject.VGet(TeltaVikProps.VP_CAMERAXMAX, ref fMax);
							vObject.VGet(TeltaVikProps.VP_CAMERAXMIN, ref fMin);
							vObject.VGet(TeltaVikProps.VP_CAMERAXSTDDEV, ref fStdDev);
						}
						else
							bNoValues = true;
						break;
					case 5:
						strColName = "CameraY";
						strUnits = "mm";
						if (bCamera) {
							vObject.VGet(TeltaVikProps.VP_CAMERAYMEAN, ref fMean);
							vObject.VGet(TeltaVikProps.VP_CAMERAYMAX, ref fMax);
							vObject.VGet(TeltaVikProps.VP_CAMERAYMIN, ref fMin);
							vObject.VGet(TeltaVikProps.VP_CAMERAYSTDDEV, ref fStdDev);
						}
						else
							bNoValues = true;
						break;
					case 6:
						bNoStats = true;
						break;
					case 7:
						strColName = "RobotX";
						strUnits = "mm";
						if (bRobot) {
							vObject.VGet(TeltaVikProps.VP_ROBOTXMEAN, ref fMean);
							vObject.VGet(TeltaVikProps.VP_ROBOTXMAX, ref fMax);
							vObject.VGet(TeltaVikProps.VP_ROBOTXMIN, ref fMin);
							vObject.VGet(TeltaVikProps.VP_ROBOTXSTDDEV, ref fStdDev);
						}
						else
							bNoValues = true;
						break;
					case 8:
						strColName ="RobotY";
						strUnits = "mm";
						if (bRobot) {
							vObject.VGet(TeltaVikProps.VP_ROBOTYMEAN, ref fMean);
							vObject.VGet(TeltaVikProps.VP_ROBOTYMAX, ref fMax);
							vObject.VGet(TeltaVikProps.VP_ROBOTYMIN, ref fMin);
							vObject.VGet(TeltaVikProps.VP_ROBOTYSTDDEV, ref fStdDev);
						}
						else
							bNoValues = true;
						break;
					case 9:
						// RobotU is left out for points and edges, as Angle is above; for other
						// types it still needs a robot calibration to show numbers.
						if (vObject.ObjectType == EObjectTypes.V_POINT || vObject.ObjectType == EObjectTypes.V_EDGE)
							bNoStats = true;
						else {
							strColName = "RobotU";
							strUnits = "deg";
							if (bRobot) {
								vObject.VGet(TeltaVikProps.VP_ROBOTUMEAN, ref fMean);
								vObject.VGet(TeltaVikProps.VP_ROBOTUMAX, ref fMax);
								vObject.VGet(TeltaVikProps.VP_ROBOTUMIN, ref fMin);
								vObject.VGet(TeltaVikProps.VP_ROBOTUSTDDEV, ref fStdDev);
							}
							else
								bNoValues = true;
						}
						break;
					case 10:
						bNoStats = true;
						break;
					case 11:
						// Only points drop the Time row; edges still report it.
						if (vObject.ObjectType == EObjectTypes.V_POINT)
							bNoStats = true;
						else {
							strColName = "Time";
							strUnits = "ms";
							vObject.VGet(TeltaVikProps.VP_TIMEMEAN, ref fMean);
							vObject.VGet(TeltaVikProps.VP_TIMEMAX, ref fMax);
							vObject.VGet(TeltaVikProps.VP_TIMEMIN, ref fMin);
							vObject.VGet(TeltaVikProps.VP_TIMESTDDEV, ref fStdDev);
						}
						break;
					// Row 12 depends on the object type. Score is shown for geometric, polar,
					// correlation and edge objects, and Area for blobs. Every other type leaves the row
					// blank.
					case 12:
                        switch (vObject.ObjectType)
                        {
                            case EObjectTypes.V_FRAME:
                            case EObjectTypes.V_LINE:
                                bNoStats = true;
                                break;
                            case EObjectTypes.V_GEO:
                            case EObjectTypes.V_POLAR:
                            case EObjectTypes.V_CORR:
                            case EObjectTypes.V_EDGE:
                                strColName = "Score";
                                strUnits = "";
                                vObject.VGet(TeltaVikProps.VP_SCOREMEAN, ref fMean);
                                vObject.VGet(TeltaVikProps.VP_SCOREMAX, ref fMax);
                                vObject.VGet(TeltaVikProps.VP_SCOREMIN, ref fMin);
                                vObject.VGet(TeltaVikProps.VP_SCORESTDDEV, ref fStdDev);
                                break;
                            case EObjectTypes.V_BLOB:
                                strColName = "Area";
                                strUnits = "pixel";
                                // Area is shown with one decimal place, so a mean of 1234.56 is
                                // written as "1234.6".
                                format = "0.0";
                                vObject.VGet(TeltaVikProps.VP_AREAMEAN, ref fMean);
                                vObject.VGet(TeltaVikProps.VP_AREAMAX, ref fMax);
                                vObject.VGet(TeltaVikProps.VP_AREAMIN, ref fMin);
                                vObject.VGet(TeltaVikProps.VP_AREASTDDEV, ref fStdDev);
                                break;
                            default:
                                bNoStats = true;
                                break;
                        }
                        break;
                    }
				}
				else {
					// Line objects use a separate layout of Angle, Length and PixelLength, and
					// every later row is blank.
					switch (iCol) {
					case 0:
						strColName ="Angle";
						strUnits = "deg";
						vObject.VGet(TeltaVikProps.VP_ANGLEMEAN, ref fMean);
						vObject.VGet(TeltaVikProps.VP_ANGLEMAX, ref fMax);
						vObject.VGet(TeltaVikProps.VP_ANGLEMIN, ref fMin);
						vObject.VGet(TeltaVikProps.VP_ANGLESTDDEV, ref fStdDev);
						break;
					case 1:
						strColName ="Length";
						strUnits = "mm";
						vObject.VGet(TeltaVikProps.VP_LENGTHMEAN, ref fMean);
						vObject.VGet(TeltaVikProps.VP_LENGTHMAX, ref fMax);
						vObject.VGet(TeltaVikProps.VP_LENGTHMIN, ref fMin);
						vObject.VGet(TeltaVikProps.VP_LENGTHSTDDEV, ref fStdDev);
						break;
					case 2:
						strColName ="PixelLength";
						strUnits = "pixel";
						vObject.VGet(TeltaVikProps.VP_PIXELLENGTHMEAN, ref fMean);
						vObject.VGet(TeltaVikProps.VP_PIXELLENGTHMAX, ref fMax);
						vObject.VGet(TeltaVikProps.VP_PIXELLENGTHMIN, ref fMin);
						vObject.VGet(TeltaVikProps.VP_PIXELLENGTHSTDDEV, ref fStdDev);
                        break;
					default:
						bNoStats = true;
						break;
					}
				}

				//Add cell values to row
				aRow = m_dataTable.NewRow();
				// The value variables keep whatever the last fetch left in them, so numbers are
				// written only when this row fetched them and at least one find was counted; with
				// totalFound 0 the rows show names and units but no figures.
				if (!bNoStats) {
					aRow["Result"] = strColName;
					aRow["Units"] = strUnits;
					if (!bNoValues && totalFound > 0) {
						aRow["Mean"] = fMean.ToString(format);
						aRow["StdDev"] = fStdDev.ToString(format);
						aRow["Max"] = fMax.ToString(format);
						aRow["Min"] = fMin.ToString(format);
						// Range is worked out here rather than read: max 12.5 and min 11.75 give
						// "0.750".
						aRow["Range"] = (fMax - fMin).ToString(format);
					}
				}
				m_dataTable.Rows.Add(aRow);
			}
		}

		private void UpdateFoundLabel(int totalFound, int totalCycles) {
			// Caption 1445 acts as the format string, with the found count as argument 0 and the
			// cycle count as argument 1.
			lblFound.Text = string.Format(beldaNor.CCaptions.GetCaption(1445), totalFound, totalCycles);
		}

		private void frmStats_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			// Cancelling stops the default help-cursor mode, so the title-bar help button opens
			// topic 2530 directly, the same topic as F1 below.
			e.Cancel = true;
			m_vision.ShowHelp(2530);
		}

		private void frmStats_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			m_vision.ShowHelp(2530);
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnResetCurrent_Click(object sender, System.EventArgs e)
		{
			//Ask for a confirmation that this is what they want
			if (cmbObject.Items.Count == 0 || m_vision.CheckReadOnly())
				return;

			// The confirmation text names the selected object, and answering No leaves the
			// statistics untouched.
			if (beldaNor.Utils.AskYesNo(string.Format(beldaNor.CCaptions.GetCaption(1360), cmbObject.Text)) == DialogResult.No)
				return;

			string objectName = cmbObject.Text;
			
			string seqName = m_vision.CurrentSequence.Name;
			int cameraIndex = m_vision.CurrentSequence.Camera;

			// The reset goes to the camera that the current sequence runs on, and the grid is
			// reloaded afterwards so it shows the cleared values.
			m_vision.NetworkCameras[cameraIndex].ResetStats(seqName, objectName);
			LoadGrid();
		}

		private void btnResetAll_Click(object sender, System.EventArgs e)
		{
			//Ask for a confirmation that this is what they want
			if (cmbObject.Items.Count == 0 || m_vision.CheckReadOnly())
				return;

			// This confirmation names the sequence rather than an object.
			if (beldaNor.Utils.AskYesNo(string.Format(beldaNor.CCaptions.GetCaption(1361), m_vision.CurrentSequence.Name)) == DialogResult.No)
				return;

			// The string "0" goes where the single-object reset passes an object name; the rest of
			// the call is the same.
			string objectName = "0";

			string seqName = m_vision.CurrentSequence.Name;
			int cameraIndex = m_vision.CurrentSequence.Camera;

			m_vision.NetworkCameras[cameraIndex].ResetStats(seqName, objectName);
			LoadGrid();
		}

		private void cmbObject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each change of selection rebuilds all thirteen rows for the newly chosen object.
			LoadGrid();
		}

		private void frmStats_Load(object sender, System.EventArgs e)
		{
			// Captions are loaded before the title and layout are set, so the designer texts are
			// replaced first.
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			
			Text = String.Format("{0} - [{1}]", beldaNor.CCaptions.GetCaption(1306), m_vision.CurrentSequence.Name);

			// Setting CancelButton makes Esc close the dialog through btnClose.
			CancelButton = this.btnClose;

			//
			// Adjust control locations for language
			//
			switch (m_vision.LangID) { 
				// Offsets are unscaled pixels; in Japanese, Reset Current grows from 8–88 to
				// 8–108, Reset All moves to 124–224, and Close moves to 240–320, so the buttons do
				// not overlap. Languages not listed keep the designer layout.
				case beldaNor.Utils.Languages.Japanese:
					btnResetCurrent.Width = btnResetCurrent.Width + 20;
					btnResetAll.Left = btnResetAll.Left + 20;
					btnResetAll.Width = btnResetAll.Width + 20;
					btnClose.Left = btnClose.Left + 40;
					cmbObject.Left = 86;
					break;
				case beldaNor.Utils.Languages.German:
					btnResetCurrent.Width = btnResetCurrent.Width + 20;
					btnResetAll.Left = btnResetAll.Left + 20;
					btnClose.Left = btnClose.Left + 20;
					gboxStats.Width = gboxStats.Width + 10;
					lblFound.Left = lblFound.Left + 10;
					lblFoundLabel.Left = lblFoundLabel.Left + 10;
					dgStats.Width = dgStats.Width + 10;
					this.Width = this.Width + 10;
					break;
				case beldaNor.Utils.Languages.French:
					btnResetCurrent.Width = btnResetCurrent.Width + 20;
					btnResetAll.Left = btnResetAll.Left + 20;
					btnResetAll.Width = btnResetAll.Width + 40;
					btnClose.Left = btnClose.Left + 60;
					break;
				case beldaNor.Utils.Languages.English:
				case beldaNor.Utils.Languages.Chinese:
					lblFound.Left = lblFound.Left + 2;
					cmbObject.Left = 68;
					btnResetCurrent.Width = btnResetCurrent.Width + 40;
					btnResetAll.Left = btnResetAll.Left + 40;
					btnResetAll.Width = btnResetAll.Width + 20;
					btnClose.Left = btnClose.Left + 60;
					break;
			}

			// Scaling runs after the language offsets, so the shifted positions are the ones
			// passed to it.
			beldaNor.Utils.MyPerformScaling(this);
			
			CenterToParent();

			// InitGrid has to run before the combo gets a selection, because that selection starts
			// LoadGrid, which uses m_dataTable.
			InitGrid();

			//Load up the object combo box
			CVisionObject vObject;
			int objectIndex = 0;
			// Sequence objects are indexed from 1 up to and including Count.
			for (int objNum = 1; objNum <= m_vision.CurrentSequence.Objects.Count; objNum++) {
				vObject = (CVisionObject) m_vision.CurrentSequence[objNum];
                // Frames and image operations are not listed, so they can never be selected for
                // statistics.
                if (vObject.ObjectType != EObjectTypes.V_FRAME && vObject.ObjectType != EObjectTypes.V_IMAGEOP)
                {
                    cmbObject.Items.Add(vObject.Name);
                    if (vObject.StepNumber == m_vision.CurrentSequence.CurrentObject.StepNumber)
                    {
                        // Items.Count - 1 is the index of the name just added; if no object
                        // matches the current step number, the first entry stays the default.
                        objectIndex = cmbObject.Items.Count - 1;
                    }
                }
			}
            // Setting SelectedIndex raises SelectedIndexChanged and so fills the grid; with no
            // listed objects the grid stays empty and both reset buttons return without acting.
            if (cmbObject.Items.Count > 0)
                cmbObject.SelectedIndex = objectIndex;
			
        }
	}
}
