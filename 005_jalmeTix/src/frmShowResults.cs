/*
 * Shows a fixed-size dialog listing the per-result measurements of one vision object in a grid.
 * The constructor only stores the object; the Load handler loads captions, sets the title, scales
 * and centers the form, and then calls InitGrid. InitGrid builds a DataTable, binds it to the
 * grid, styles the columns and adds one row per expected or found result. Which coordinate columns
 * get numbers depends on the calibration linked to the object's sequence. The stored object is
 * read by Load, InitGrid and both help handlers without a null check, so it must be non-null.
 */
namespace jalmeTix
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;

	/// <summary>
	/// Summary description for frmShowResults.
	/// </summary>
	public class frmShowResults : System.Windows.Forms.Form
	{
		private Infragistics.Win.UltraWinGrid.UltraGrid dgResults;
		private beldaNor.ecButton btnClose;


		private System.ComponentModel.Container components = null;
		private CVisionObject m_visionObject = null;

		public frmShowResults(CVisionObject obj)
		{
			//
			// Required for Windows Form Designer support
			//
			m_visionObject = obj;
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.dgResults = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.btnClose = new beldaNor.ecButton();
			((System.ComponentModel.ISupportInitialize)(this.dgResults)).BeginInit();
			this.SuspendLayout();
			// 
			// dgResults
			// 
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			appearance12.BackColor = System.Drawing.SystemColors.Window;
			appearance12.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.dgResults.DisplayLayout.Appearance = appearance12;
			this.dgResults.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgResults.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance1.BorderColor = System.Drawing.SystemColors.Window;
			this.dgResults.DisplayLayout.GroupByBox.Appearance = appearance1;
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgResults.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
			this.dgResults.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.dgResults.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance3.BackColor2 = System.Drawing.SystemColors.Control;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.dgResults.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dgResults.DisplayLayout.Override.ActiveCellAppearance = appearance4;
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			appearance5.BackColor = System.Drawing.SystemColors.Highlight;
			appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.dgResults.DisplayLayout.Override.ActiveRowAppearance = appearance5;
			this.dgResults.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.dgResults.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			appearance6.BackColor = System.Drawing.SystemColors.Window;
			this.dgResults.DisplayLayout.Override.CardAreaAppearance = appearance6;
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			appearance7.BorderColor = System.Drawing.Color.Silver;
			appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.dgResults.DisplayLayout.Override.CellAppearance = appearance7;
			this.dgResults.DisplayLayout.Override.CellPadding = 0;
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			appearance8.BackColor = System.Drawing.SystemColors.Control;
			appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance8.BorderColor = System.Drawing.SystemColors.Window;
			this.dgResults.DisplayLayout.Override.GroupByRowAppearance = appearance8;
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			appearance9.TextHAlignAsString = "Left";
			this.dgResults.DisplayLayout.Override.HeaderAppearance = appearance9;
			this.dgResults.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			appearance10.BackColor = System.Drawing.SystemColors.Window;
			appearance10.BorderColor = System.Drawing.Color.Silver;
			this.dgResults.DisplayLayout.Override.RowAppearance = appearance10;
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
			this.dgResults.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
			this.dgResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.dgResults.Location = new System.Drawing.Point(8, 8);
			this.dgResults.Name = "dgResults";
			this.dgResults.Size = new System.Drawing.Size(644, 264);
			this.dgResults.TabIndex = 3;
			this.dgResults.Text = "ultraGrid2";
			// 
			// btnClose
			// 
			this.btnClose.CaptionID = 14;
			this.btnClose.Location = new System.Drawing.Point(292, 280);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmShowResults
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(660, 312);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.dgResults);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmShowResults";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Show Results";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmShowResults_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmShowResults_HelpRequested);
			this.Load += new System.EventHandler(this.frmShowResults_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgResults)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	
		/// <summary>
		/// Builds an eleven-column table: Result is an integer and the other ten columns are
		/// strings, so each measurement is formatted before it is stored. The table is bound to the
		/// grid before Bands[0] is read, so the band's columns already exist when they are styled
		/// by index.
		/// </summary>
		private void InitGrid()
		{
			int numOfRows;
			int i;
			DataTable dt;
			CVisionObject visionObject;
			beldaNor.Utils.InitGridAppearance(dgResults);

			dt = new DataTable("TableResults");
			DataColumn iResult = new DataColumn("Result", System.Type.GetType("System.Int32"));
			dt.Columns.Add(iResult);
			DataColumn iFound = new DataColumn("Found", System.Type.GetType("System.String"));
			dt.Columns.Add(iFound);
			DataColumn iScore = new DataColumn("Score", System.Type.GetType("System.String"));
			dt.Columns.Add(iScore);
			DataColumn iPixelX = new DataColumn("PixelX", System.Type.GetType("System.String"));
			dt.Columns.Add(iPixelX);
			DataColumn iPixelY = new DataColumn("PixelY", System.Type.GetType("System.String"));
			dt.Columns.Add(iPixelY);
			DataColumn iAngle = new DataColumn("Angle", System.Type.GetType("System.String"));
			dt.Columns.Add(iAngle);
			DataColumn iRobotX = new DataColumn("RobotX", System.Type.GetType("System.String"));
			dt.Columns.Add(iRobotX);
			DataColumn iRobotY = new DataColumn("RobotY", System.Type.GetType("System.String"));
			dt.Columns.Add(iRobotY);
			DataColumn iRobotU = new DataColumn("RobotU", System.Type.GetType("System.String"));
			dt.Columns.Add(iRobotU);
			DataColumn iCameraX = new DataColumn("CameraX", System.Type.GetType("System.String"));
			dt.Columns.Add(iCameraX);
			DataColumn iCameraY = new DataColumn("CameraY", System.Type.GetType("System.String"));
			dt.Columns.Add(iCameraY);
			
			dgResults.DataSource = dt;
			
			UltraGridBand ultraGridBand = dgResults.DisplayLayout.Bands[0];

			Infragistics.Win.Appearance a = new Infragistics.Win.Appearance();
			a.TextHAlign = Infragistics.Win.HAlign.Center;
			a.TextVAlign = Infragistics.Win.VAlign.Middle;

			Infragistics.Win.Appearance a1 = new Infragistics.Win.Appearance();
			a1.TextHAlign = Infragistics.Win.HAlign.Left;
			a1.TextVAlign = Infragistics.Win.VAlign.Middle;

			UltraGridColumn c = ultraGridBand.Columns[0];
			c.CellAppearance = a;
			c.Width = beldaNor.Utils.ScaleX(52);
			c.CellActivation = Activation.NoEdit;
			
			c = ultraGridBand.Columns[1];
			c.CellAppearance = a;
			c.Width = beldaNor.Utils.ScaleX(50);
			c.CellActivation = Activation.NoEdit;

			// Indexes 2 to 10 are the nine columns after Result and Found, and each gets the same
			// width. Adding a column to the table means raising this bound.
			for (i = 2; i < 11; i++) 
			{
				c = (UltraGridColumn) ultraGridBand.Columns[i];
				c.Width = beldaNor.Utils.ScaleX(58);
				c.CellAppearance = a;
				c.CellActivation = Activation.NoEdit;
			}

			// For blobs, the Score column is relabelled Area and filled with the blob area further
			// down.
			if (m_visionObject.ObjectType == EObjectTypes.V_BLOB)
                ((UltraGridColumn)ultraGridBand.Columns["Score"]).Header.Caption = "Area";

			dgResults.DisplayLayout.Override.HeaderAppearance = a;
			dgResults.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			// Set the max number of scrollable regions to one (1) 
			// since group by (split regions) doesn't make much sense in this program
			dgResults.DisplayLayout.MaxColScrollRegions = 1;
			dgResults.DisplayLayout.MaxRowScrollRegions = 1;
			dgResults.DisplayLayout.Scrollbars = Scrollbars.Default;
			dgResults.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			dgResults.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
			dgResults.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
			dgResults.DisplayLayout.Override.SelectTypeCol = SelectType.None;
			dgResults.DisplayLayout.Override.SelectTypeRow = SelectType.None;
			dgResults.DisplayLayout.Override.SelectTypeCell = SelectType.None;
			dgResults.DisplayLayout.Override.RowSizing = RowSizing.Fixed;
			dgResults.DisplayLayout.Scrollbars = Scrollbars.Horizontal;

			bool isCal = false;
			bool isRobotCal = false;
			visionObject = m_visionObject;
			// Only an index above zero whose calibration is complete counts as calibrated. Camera
			// columns need only that, but robot columns also need an orientation other than
			// Standalone. For example, a complete Standalone calibration fills CameraX and
			// CameraY, while RobotX, RobotY and RobotU show "(no cal)".
			int cr = visionObject.Sequence.CalIndex;
			if (cr > 0 && visionObject.Vision.get_Calibs(cr).CalComplete) 
			{
				isCal = true;
				if (m_visionObject.Vision.get_Calibs(visionObject.Sequence.CalIndex).CameraOrientation != CCalib.ECameraOrientation.Standalone)
				{
					isRobotCal = true;
				}
			}

			visionObject = m_visionObject;
	
			// When NumberToFind is zero, the row count falls back to NumberFound. With
			// NumberToFind = 3 and two results found, row 3 still appears, marked False with its
			// measurement cells left empty.
			numOfRows = visionObject.NumberToFind;
			if (numOfRows == 0) 
				numOfRows = visionObject.NumberFound;

			DataRow dr;
			for (i = 1; i <= numOfRows; i++) 
			{
				dr = dt.NewRow();
				dr["Result"] = i;
				visionObject = m_visionObject;
				// Results are indexed from 1. The NumOfResults bound keeps get_Found and the
				// getters below from being called past the last result.
				if (visionObject.HasResults && i <= visionObject.NumOfResults && (visionObject.get_Found(i))) 
				{
					dr["Found"] = "True";
					visionObject = m_visionObject;
					if (visionObject.ObjectType == EObjectTypes.V_BLOB) 
					{
                        dr["Score"] = ((CBlob)visionObject).get_Area(i).ToString("0.0##");
					} 
					else 
					{
						dr["Score"] = visionObject[i];
					}
					// The "0.0##" format keeps one to three decimals: 7 becomes "7.0", 12.5 stays
					// "12.5", and 3.14159 becomes "3.142".
					dr["PixelX"] = m_visionObject.get_PixelX(i).ToString("0.0##");
					dr["PixelY"] = m_visionObject.get_PixelY(i).ToString("0.0##");
					dr["Angle"] = m_visionObject.get_Angle(i).ToString("0.0##");
					if (isRobotCal) 
					{
						dr["RobotX"] = m_visionObject.get_RobotX(i).ToString("0.0##");
						dr["RobotY"] = m_visionObject.get_RobotY(i).ToString("0.0##");
						dr["RobotU"] = m_visionObject.get_RobotU(i).ToString("0.0##");
					} 
					else 
					{
						dr["RobotX"] = "(no cal)";
						dr["RobotY"] = "(no cal)";
						dr["RobotU"] = "(no cal)";
					}
					if (isCal) 
					{
						dr["CameraX"] = m_visionObject.get_CameraX(i).ToString("0.0##");
						dr["CameraY"] = m_visionObject.get_CameraY(i).ToString("0.0##");
					} 
					else 
					{
						dr["CameraX"] = "(no cal)";
						dr["CameraY"] = "(no cal)";
					}
				} 
				else 
				{
					dr["Found"] = "False";
				}
				dt.Rows.Add(dr);
			}
		}

		/// <summary>
		/// Captions are loaded before the title is built from caption 1302 and the object name,
		/// giving "caption - [name]". The grid is filled last, after scaling and centering.
		/// </summary>
		private void frmShowResults_Load(object sender, System.EventArgs e)
		{
			beldaNor.CCaptions.LoadCaptions(this.Controls);

			this.Text = string.Format("{0} - [{1}]", beldaNor.CCaptions.GetCaption( 1302), m_visionObject.Name);
			
			// Setting CancelButton lets Escape close the form through btnClose.
			CancelButton = btnClose;
			beldaNor.Utils.MyPerformScaling(this);
			CenterToParent();
			InitGrid();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void frmShowResults_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancelling the event stops the title-bar Help button from entering the context-help
			// pointer mode, so clicking it opens the help topic directly.
			e.Cancel = true;
			m_visionObject.Vision.ShowHelp(15994);
		}

		private void frmShowResults_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Pressing F1 opens a different topic number than the title-bar Help button does.
			m_visionObject.Vision.ShowHelp(100);		
		}





	}
}
