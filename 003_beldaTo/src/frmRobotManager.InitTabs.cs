/*
 * Sets up each tab of the robot manager form and the control panel, and hides a tab when it does
 * not apply because of the robot type, the controller firmware version (checked with
 * CompareVersions) or the ECP option. The grid tabs first build and bind a DataTable and then set
 * column layout by index, so binding must come before layout. The other tabs adjust control
 * positions for the language ID, but only while m_loaded is false. Each method then calls the
 * matching Read() on the robot data before the Load, Update or Restore method that fills the
 * controls. The Locals, ECPs and Planes methods share btnClear and enable it only when the
 * selected tab index is their own.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using beldaNor;

namespace beldaTo 
{
	public partial class frmRobotManager : CMyMdiChild
	{

		#region  Arms Tab Methods 

		/// <summary>
		/// Builds the arms grid only for three robot types, then formats it, reads and loads arm
		/// data, and sizes and centers the grid inside gboxArms.
		/// </summary>
		private void InitArmsTab()
		{
			DataColumn col = null;
			Infragistics.Win.UltraWinGrid.UltraGridColumn uCol = null;
			Infragistics.Win.UltraWinGrid.UltraGridBand band = null;
			Infragistics.Win.Appearance appearanceCenter = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRight = new Infragistics.Win.Appearance();

			// For any other robot type, tab 6 is hidden and the method returns before
			// m_armDataTable is created here.
			if ((Robot.Type != ERobotType.SR2iA) &&
				(Robot.Type != ERobotType.SR3iA) &&
				(Robot.Type != ERobotType.S420iA)) 
			{
				tabRobotManager.Tabs[6].Visible = false;
				return;
			}

			//Setup the grids
			Utils.InitGridAppearance(dgArms);

			//Create Data Table
			m_armDataTable = new DataTable("TableArm");
			// Later code reads columns by index, so this order fixes Arm at 0, Parm1 to Parm5 at 1
			// to 5 and Defined at 6.
			col = new DataColumn("Arm", Type.GetType("System.Int32"));
			m_armDataTable.Columns.Add(col);
			col = new DataColumn("Parm1", Type.GetType("System.String"));
			m_armDataTable.Columns.Add(col);
			col = new DataColumn("Parm2", Type.GetType("System.String"));
			m_armDataTable.Columns.Add(col);
			col = new DataColumn("Parm3", Type.GetType("System.String"));
			m_armDataTable.Columns.Add(col);
			col = new DataColumn("Parm4", Type.GetType("System.String"));
			m_armDataTable.Columns.Add(col);
			col = new DataColumn("Parm5", Type.GetType("System.String"));
			m_armDataTable.Columns.Add(col);
			col = new DataColumn("Defined", Type.GetType("System.Boolean"));
			m_armDataTable.Columns.Add(col);
			// Binding creates band 0 and its columns from the table, and the layout code below
			// reads those columns.
			dgArms.DataSource = m_armDataTable;

			//Setup columns
			band = dgArms.DisplayLayout.Bands[0];
			uCol = band.Columns[0];
			// The same centered appearance is used for the arm number cells and, further down, for
			// every header.
			appearanceCenter.TextHAlign = Infragistics.Win.HAlign.Center;
			appearanceCenter.TextVAlign = Infragistics.Win.VAlign.Middle;
			uCol.CellAppearance = appearanceCenter;
			uCol.Width = Utils.ScaleX(50);
			// The arm number is shown but cannot be edited.
			uCol.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

			dgArms.DisplayLayout.Override.HeaderAppearance = appearanceCenter;
			dgArms.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			dgArms.DisplayLayout.MaxColScrollRegions = 1;
			dgArms.DisplayLayout.MaxRowScrollRegions = 1;
			dgArms.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			dgArms.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			dgArms.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			dgArms.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgArms.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			dgArms.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgArms.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			dgArms.DisplayLayout.Override.MinRowHeight = 20;

            appearanceRight.TextHAlign = Infragistics.Win.HAlign.Right;
            appearanceRight.TextVAlign = Infragistics.Win.VAlign.Middle;
			// Covers columns 1 to 5, which are the five parameter columns, and leaves Defined at
			// index 6 to be hidden below.
			for(int i = 1; i < 6; ++i) 
			{
				uCol = band.Columns[i];
				// Only column 2 under language ID 1 gets base width 70. Every other parameter
				// column gets 65, and ScaleX scales both.
				if((i == 2) && ((int)ecCore.LangID == 1))
					uCol.Width = Utils.ScaleX(70);
				else 
					uCol.Width = Utils.ScaleX(65);
                uCol.CellAppearance = appearanceRight;
				// Typed parameter text is limited to nine characters.
				uCol.MaxLength = 9;
			}

			uCol = band.Columns["Defined"];
			uCol.Hidden = true;

			// For two of the three types the parameter headers are replaced by captions looked up
			// by number. The third type keeps the headers the grid already has.
			if ((Robot.Type == ERobotType.SR3iA) ||
				(Robot.Type == ERobotType.S420iA)) 
			{
				band.Columns[1].Header.Caption = beldaNor.CCaptions.GetCaption(2936);
				band.Columns[2].Header.Caption = beldaNor.CCaptions.GetCaption(2937);
				band.Columns[3].Header.Caption = beldaNor.CCaptions.GetCaption(2938);
				band.Columns[4].Header.Caption = beldaNor.CCaptions.GetCaption(2939);
				band.Columns[5].Header.Caption = beldaNor.CCaptions.GetCaption(2940);
			}

			// The arm read is issued before LoadArmData, so the table is filled after the refresh.
			Robot.Arm.Read();
			LoadArmData();

			// With fewer than 9 arms, the height is fitted to the rows and scrollbars appear only
			// when needed. With 9 or more, the grid is widened by 18 and always shows a vertical
			// scrollbar.
			if (Robot.Controller.MaxArms < 9) 
			{
				dgArms.Height = Utils.CalcGridHeight(dgArms);
				dgArms.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Automatic;
			}
			else 
			{
				dgArms.Width = dgArms.Width + 18;
				dgArms.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
			}
			if((int)ecCore.LangID == 1)
				dgArms.Width = dgArms.Width + 6;
			// Centering has to come after every width change. For example, a box width of 400 and
			// a grid width of 300 give Left = 200 - 150 = 50.
			dgArms.Left = gboxArms.Width / 2 - dgArms.Width / 2;
		}

		#endregion

		#region  Boxes Tab Methods 

		/// <summary>
		/// Builds the boxes grid when the firmware is new enough, shows the polarity column only
		/// when it applies, then reads and loads the box data.
		/// </summary>
		private void InitBoxesTab()
		{
			int i = 0;
			DataColumn col = null;
			Infragistics.Win.UltraWinGrid.UltraGridColumn uCol = null;
			Infragistics.Win.UltraWinGrid.UltraGridBand band = null;

            Infragistics.Win.Appearance appearanceCenter = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearanceRight = new Infragistics.Win.Appearance();

			// Firmware older than the compared version hides tab 8, and the method returns before
			// any grid setup.
			if (beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.5.0.1") < 0) 
			{
				tabRobotManager.Tabs[8].Visible = false;;
				return;
			}

			//Determine box polarity column visibility
			bool polarity_visible = false;
			// Polarity is shown only on a non-virtual connection whose firmware compares equal to
			// or above the second version.
			if (AppMain.Controller.IsVirtualConnection == false)
			{
				if (beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.13.0.3") >= 0)
				{
					polarity_visible = true;
				}
			}

			//Create datatable
			m_boxDataTable = new DataTable("TableBoxes");
			// Columns are later set by index: Box 0, MinX to MaxZ 1 to 6, Polarity 7, Defined 8.
			col = new DataColumn("Box", System.Type.GetType("System.Int32"));
			m_boxDataTable.Columns.Add(col);
			col = new DataColumn("MinX", System.Type.GetType("System.String"));
			m_boxDataTable.Columns.Add(col);
			col = new DataColumn("MaxX", System.Type.GetType("System.String"));
			m_boxDataTable.Columns.Add(col);
			col = new DataColumn("MinY", System.Type.GetType("System.String"));
			m_boxDataTable.Columns.Add(col);
			col = new DataColumn("MaxY", System.Type.GetType("System.String"));
			m_boxDataTable.Columns.Add(col);
			col = new DataColumn("MinZ", System.Type.GetType("System.String"));
			m_boxDataTable.Columns.Add(col);
			col = new DataColumn("MaxZ", System.Type.GetType("System.String"));
			m_boxDataTable.Columns.Add(col);
			col = new DataColumn("Polarity", System.Type.GetType("System.String"));
			m_boxDataTable.Columns.Add(col);
			col = new DataColumn("Defined", System.Type.GetType("System.Boolean"));
			m_boxDataTable.Columns.Add(col);

			//Set data source
			dgBoxes.DataSource = m_boxDataTable;

			appearanceCenter.TextHAlign = Infragistics.Win.HAlign.Center;
			appearanceCenter.TextVAlign = Infragistics.Win.VAlign.Middle;
			appearanceRight.TextHAlign = Infragistics.Win.HAlign.Right;
			appearanceRight.TextVAlign = Infragistics.Win.VAlign.Middle;

			//Setup Grid
			band = dgBoxes.DisplayLayout.Bands[0];
            // i is reused as a base width. The narrower widths used when polarity is visible leave
            // room for the extra column, for example 37 instead of 50 for the box number.
            if (polarity_visible)
            {
                i = 37;
            }
            else
            {
                i = 50;
            }

			// Each base width is scaled by ScaleX before it is assigned.
			i = beldaNor.Utils.ScaleX(i);
			uCol = band.Columns[0];
			uCol.CellAppearance = appearanceCenter;
			uCol.Width = i;
			uCol.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            if (polarity_visible)
            {
                i = 54;
            }
            else
            {
                i = 60;
            }

			// One scaled width is shared by columns 1 to 5, which are 54 with polarity and 60
			// without.
			i = beldaNor.Utils.ScaleX(i);
			uCol = band.Columns[1];
			uCol.CellAppearance = appearanceRight;
			uCol.Width = i;
			uCol.Header.Caption = beldaNor.CCaptions.GetCaption(3242);
			uCol = band.Columns[2];
			uCol.CellAppearance = appearanceRight;
			uCol.Width = i;
			uCol.Header.Caption = beldaNor.CCaptions.GetCaption(3243);
			uCol = band.Columns[3];
			uCol.CellAppearance = appearanceRight;
			uCol.Width = i;
			uCol.Header.Caption = beldaNor.CCaptions.GetCaption(3244);
			uCol = band.Columns[4];
			uCol.CellAppearance = appearanceRight;
			uCol.Width = i;
			uCol.Header.Caption = beldaNor.CCaptions.GetCaption(3245);
			uCol = band.Columns[5];
			uCol.CellAppearance = appearanceRight;
			uCol.Width = i;
			uCol.Header.Caption = beldaNor.CCaptions.GetCaption(3246);

            if (polarity_visible)
            {
                i = 54;
            }
            else
            {
                i = 64;
            }

			// Column 6 gets its own width. Without polarity it is 64, which is 4 wider than the
			// other coordinate columns; with polarity all six are 54.
			i = beldaNor.Utils.ScaleX(i);
			uCol = band.Columns[6];
			uCol.CellAppearance = appearanceRight;
			uCol.Width = i;
			uCol.Header.Caption = beldaNor.CCaptions.GetCaption(3247);

			// Column 7 is Polarity, and uCol keeps pointing at it for the value list setup that
			// follows.
			uCol = band.Columns[7];
			uCol.CellAppearance = appearanceCenter;
			uCol.Width = beldaNor.Utils.ScaleX(50);
			uCol.Header.Caption = beldaNor.CCaptions.GetCaption(3392);

			// The value list collection is emptied on every call before the Polarity list is
			// added.
			dgBoxes.DisplayLayout.ValueLists.Clear();
			string[] list = {"On", "Off"};
			Utils.AddGridValueList(dgBoxes, "Polarity", list);

			// The Polarity cells become a drop-down limited to the On and Off list.
			uCol.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			uCol.ValueList = dgBoxes.DisplayLayout.ValueLists["Polarity"];
			if (polarity_visible)
            {
                uCol.Hidden = false;
            }
            else
            {
                uCol.Hidden = true;
            }

			// The Defined column is hidden.
			uCol = band.Columns[8];
			uCol.Hidden = true;

			dgBoxes.DisplayLayout.Override.HeaderAppearance = appearanceCenter;
			dgBoxes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			dgBoxes.DisplayLayout.MaxColScrollRegions = 1;
			dgBoxes.DisplayLayout.MaxRowScrollRegions = 1;
			dgBoxes.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			dgBoxes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			dgBoxes.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			dgBoxes.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgBoxes.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			dgBoxes.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgBoxes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			dgBoxes.DisplayLayout.Override.MinRowHeight = 20;
			dgBoxes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;

			// LoadBoxData is called whether or not the read succeeded.
			bool read_ok = Robot.Box.Read();
			LoadBoxData();
		}

		#endregion

		#region  Control Panel Methods 

		/// <summary>
		/// Repositions the control panel for the language only on first load, then on every call
		/// reads the robot's free state and refreshes the panel.
		/// </summary>
		private void InitControlPanel()
		{
			if(!(m_loaded)) 
			{
				// Only language IDs 1, 2 and 3 change the layout. Any other ID keeps the existing
				// positions.
				switch((int)ecCore.LangID) 
				{
					case 3:
						lblEstop.Location = new Point(50, 16);
						lblSafeguard.Location = new Point(50, 34);

						lblMotors.Location = new Point(315, 16);
						lblPower.Location = new Point(315, 34);

						btnFreeAll.Left = 80;
						btnFreeAll.Width = 90;
						btnLockAll.Left = 80;
						btnLockAll.Width = 90;
						break;

					case 2:
						lblEstop.Location = new Point(80, 16);
						lblSafeguard.Location = new Point(80, 34);

						lblMotors.Location = new Point(385, 16);
						lblPower.Location = new Point(385, 34);
						break;

					case 1:
						btnFreeAll.Left = 83;
						btnFreeAll.Width = 90;
						btnLockAll.Left = 83;
						btnLockAll.Width = 90;
						break;
				}
			}
			
			// The read comes before UpdateControlPanel so the panel is refreshed after it.
			Robot.SFree.Read();
			UpdateControlPanel();
		}

		#endregion

		#region  Inertia Tab Methods 

		/// <summary>
		/// Lays out the inertia fields for the language on first load, limits their input length,
		/// then restores the inertia values.
		/// </summary>
		private void InitInertiaTab()
		{
			//Adjust controls  for current language
			if(!(m_loaded)) 
			{
				// The switch uses LangID - 1, so case 0 is ID 1 and cases 3 and 4 (IDs 4 and 5)
				// share one layout. An ID outside 1 to 5 leaves positions unchanged.
				switch(((int)ecCore.LangID) - 1) 
				{
					case 2:
						txtLoadInertia.Left = 212;
						lblInertiaUnits.Left = 282;
						txtEccentricity.Left = 212;
						lblEccentricityUnits.Left = 282;
						break;
					case 1:
						txtLoadInertia.Left = 228;
						lblInertiaUnits.Left = 298;
						txtEccentricity.Left = 228;
						lblEccentricityUnits.Left = 298;
						break;
					case 3:
					case 4:
						txtEccentricity.Left = 196;
						txtLoadInertia.Left = 196;
						lblInertiaUnits.Left = 272;
						lblEccentricityUnits.Left = 272;

						lblEccentricityDesc.Width = 280;
						break;
					case 0:
						txtEccentricity.Left = 208;
						txtLoadInertia.Left = 208;
						lblInertiaUnits.Left = 278;
						lblEccentricityUnits.Left = 278;
						lblEccentricityDesc.Width = 280;
						break;
				}
			}

			// These limits are set on every call, unlike the layout, which is set only once.
			txtLoadInertia.MaxLength = 6;
			txtEccentricity.MaxLength = 6;

			RestoreInertia();
		}

		#endregion

		#region  Locals Tab Methods 

		/// <summary>
		/// Fills the locals grid with entries 1 to 15 from the robot, sets btnClear from the active
		/// row and centers the grid.
		/// </summary>
		private void InitLocalsTab()
		{
			CRobotPoint point = null;
			int i = 0;
			byte ret = 0;
			bool read_ok = false;

			if(!(m_loaded)) 
			{
				switch(((int)ecCore.LangID) - 1) 
				{
					case 0:
						btnLocalWizard.Width = 160;
						// Only language ID 1 on Windows 2000 resizes the grid.
						if(ecCore.OperatingSystem == EOperatingSystem.Windows2000)
							dgLocals.Size = new System.Drawing.Size(430, 194);
						break;
					case 1:
						btnLocalWizard.Width = 110;
						break;
					case 2:
						break;
					case 3:
					case 4:
						btnLocalWizard.Width = 110;
						break;
				}
			}

			dgLocals.NumberCaption = "Local";
			point = new CRobotPoint();

			// The read result is kept and checked for each row instead of skipping the fill.
			read_ok = Robot.Local.Read();

			dgLocals.ExitEditMode();
			// Locals 1 to 15 go to grid rows 0 to 14. For example, local 1 lands in row 0; Data
			// index 0 is not read here.
			for(i = 1;i < 16;i++) 
			{

				// One point object is reused, and ClearData resets it before each row so an
				// earlier local's coordinates are not carried into the next assignment.
				point.ClearData();
				point.Number = (short)i;
				point.Defined = Robot.Local.Data[i].Defined;
				// Defined is taken even when the read failed. Coordinates are copied only when the
				// read succeeded and the local is defined; otherwise they stay cleared.
				if (read_ok && point.Defined)
				{	
					point.X = Robot.Local.Data[i].x;
					point.Y = Robot.Local.Data[i].y;
					point.Z = Robot.Local.Data[i].z;
					point.U = Robot.Local.Data[i].u;
					point.V = Robot.Local.Data[i].v;
					point.W = Robot.Local.Data[i].w;
				}
				dgLocals[i - 1] = point;
			}

			if(dgLocals.ActiveRowIndex >= 0) 
			{
				point = dgLocals[dgLocals.ActiveRowIndex];
				// Clear is enabled only when the active row is defined and the selected tab is
				// index 4. The ECPs and Planes methods set the same button for tabs 7 and 9.
				ret = (byte)(point.Defined && (tabRobotManager.SelectedTab.Index == 4) ? 1 : 0);
				btnClear.Enabled = ret != 0;
			}
			dgLocals.Left = gboxLocals.Width / 2 - dgLocals.Width / 2;
		}

		#endregion

		#region  Tools Tab Methods 

		/// <summary>
		/// Sizes the tools grid from the controller's tool count, adjusts the wizard button for the
		/// language, then reads the tools and updates the tab only if the read succeeds.
		/// </summary>
		private void InitToolsTab()
		{
			int i = AppMain.Controller.MaxTools;

			dgTools.NumberCaption = "Tool";

			// With more than 9 tools, the grid scrolls and keeps its height. Otherwise it has no
			// scrollbars, fits its height and loses 18 of width.
			if(i > 9) 
			{
				dgTools.ScrollBars = ecPointEditor.ScrollBarsType.WithPlus;
				dgTools.AdjustHeight = false;
			}
			else 
			{
				dgTools.ScrollBars = ecPointEditor.ScrollBarsType.None;
				dgTools.AdjustHeight = true;
				dgTools.Width = dgTools.Width - 18;
			}
			// The row count is one less than MaxTools. For example, MaxTools 16 gives 15 rows.
			dgTools.NumberOfPoints = i - 1;

			if(!(m_loaded)) 
			{
				// Language ID 1 gets width 140, and IDs 2 to 5 all get 110.
				switch(((int)ecCore.LangID) - 1) 
				{
					case 0:
						btnToolWizard.Width = 140;
						break;
					case 1:
						btnToolWizard.Width = 110;
						break;
					case 2:
						btnToolWizard.Width = 110;
						break;
					case 3:
					case 4:
						btnToolWizard.Width = 110;
						break;
				}
			}

			bool read_ok = Robot.Tool.Read();
			if (read_ok)
				UpdateToolsTab();

			dgTools.Left = gboxTools.Width / 2 - dgTools.Width / 2;
		}

		#endregion

		#region  ECPs Tab Methods 

		/// <summary>
		/// Hides tab 7 when the ECP option is off. Otherwise it fills ECPs 1 to 15 and sets
		/// btnClear from the active row.
		/// </summary>
		private void InitECPsTab()
		{

			CRobotPoint point = null;

			if (!AppMain.Controller.IsOptionEnabled(CController.EOptions.ECP))
			{
				tabRobotManager.Tabs[7].Visible = false;
				return;
			}

			if((int)ecCore.LangID == 1) 
			{
				if(ecCore.OperatingSystem == EOperatingSystem.Windows2000)
					dgECPs.Size = new System.Drawing.Size(430, 194);
			}

			int i = 0;
			dgECPs.NumberCaption = "ECP";
			point = new CRobotPoint();

			bool read_ok = Robot.Ecp.Read();
			// Unlike locals and planes, rows are rewritten only after a successful read. A failed
			// read leaves the grid's existing rows in place.
			if(read_ok)
			{
				dgECPs.ExitEditMode();
				for(i = 1;i < 16;i++)
				{
					point.ClearData();
					point.Number = (short)i;
					point.Defined = Robot.Ecp.Data[i].Defined;
					if (point.Defined)
					{	
						point.X = Robot.Ecp.Data[i].x;
						point.Y = Robot.Ecp.Data[i].y;
						point.Z = Robot.Ecp.Data[i].z;
						point.U = Robot.Ecp.Data[i].u;
						point.V = Robot.Ecp.Data[i].v;
						point.W = Robot.Ecp.Data[i].w;
					}
					dgECPs[i - 1] = point;
				}
			}

			if(dgECPs.ActiveRowIndex >= 0) 
			{
				point = dgECPs[dgECPs.ActiveRowIndex];
				// Clear is enabled only for a defined active row while the selected tab is index
				// 7.
				btnClear.Enabled = point.Defined && (tabRobotManager.SelectedTab.Index == 7) ? true : false;
			}
		}

		#endregion

		#region  Planes Tab Methods 

		/// <summary>
		/// Uses the same firmware check as the boxes tab and hides tab 9 below it. Otherwise it
		/// fills planes 1 to 15 the same way as locals.
		/// </summary>
		private void InitPlanesTab()
		{
			CRobotPoint point = null;

			if (beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.5.0.1") < 0) 
			{
				tabRobotManager.Tabs[9].Visible = false;
				return;
			}

			dgPlanes.NumberCaption = "Plane";
			point = new CRobotPoint();

			bool read_ok = Robot.Plane.Read();
			dgPlanes.ExitEditMode();
			for(int i = 1;i < 16;i++) 
			{
				point.ClearData();
				point.Number = (short)i;
				point.Defined = Robot.Plane.Data[i].Defined;
				if (read_ok && point.Defined)
				{	
					point.X = Robot.Plane.Data[i].x;
					point.Y = Robot.Plane.Data[i].y;
					point.Z = Robot.Plane.Data[i].z;
					point.U = Robot.Plane.Data[i].u;
					point.V = Robot.Plane.Data[i].v;
					point.W = Robot.Plane.Data[i].w;
				}
				dgPlanes[i - 1] = point;
			}

			if(dgPlanes.ActiveRowIndex >= 0) 
			{
				point = dgPlanes[dgPlanes.ActiveRowIndex];
				// Clear depends on the selected tab being index 9.
				byte ret = (byte)(point.Defined && (tabRobotManager.SelectedTab.Index == 9) ? 1 : 0);
				btnClear.Enabled = ret != 0;
			}
		}

		#endregion

		#region  Weight Tab Methods 

		/// <summary>
		/// Lays out the weight fields for the language on first load, picks kilograms when no unit
		/// is chosen, and turns off the length input for most robot types before restoring the
		/// weight.
		/// </summary>
		private void InitWeightTab()
		{
			//Adjust control locations for current language
			if(!(m_loaded)) 
			{
				switch(((int)ecCore.LangID) - 1) 
				{
					case 0:
						txtWeight.Left = 182;
						txtLength.Left = 182;
						optWeightKg.Left = 264;
						optWeightLbs.Left = 320;
						lblLengthDesc.Width = 260;
						break;
					case 1:
						lblLengthDesc.Width = 250;
						break;
					case 2:
						int length_x = 176;
						// The description width depends on the horizontal scale. At scale 1 it is
						// 250; at any other scale it is 280, and its height becomes 48.
						int desc_width = (Utils.ScaleFactorX == 1) ? 250 : 280;
						txtWeight.Left = length_x;
						txtLength.Left = length_x;
						lblLengthDesc.Width = desc_width;
						if(Utils.ScaleFactorX != 1)
							lblLengthDesc.Height = 48;
						break;
					case 3:
					case 4:
						optWeightLbs.Left = 318;
						break;
				}
			}
			// Kilograms becomes the default only when neither unit is checked, so an existing
			// choice is kept across calls.
			if(!(optWeightKg.Checked) && !(optWeightLbs.Checked)) 
				optWeightKg.Checked = true;

			txtWeight.MaxLength = 7;
			txtLength.MaxLength = 7;

			// Only two robot types use length. For the rest, the text is cleared and the length
			// controls are disabled.
			if(Robot.Type != ERobotType.SR3iA &&
				Robot.Type != ERobotType.S420iA) 
			{
				txtLength.Text = "";
				txtLength.Enabled = false;
				lblLength.Enabled = false;
				lblLengthDesc.Enabled = false;
				lblWeightLengthUnits.Enabled = false;
			}

			RestoreWeight();
		}

		#endregion

	}
}
