/*
 * Positions and fills the controls in several sections of the setup form: robot calibration, robot
 * configuration, robot model, RS232, standard IO and TCP/IP. It picks positions and widths for the
 * UI language in ecCore.LangID. Each Init method switches on that language and leaves controls
 * where they are for any language it has no case for. Every coordinate goes through AppMain.ScaleX
 * or ScaleY, so the literals are base-scale values. The RS232 and TCP/IP methods also refill
 * option combo boxes, and InitStandardIOGrid builds a table from the controller's IO configuration
 * and binds it to a read-only grid. IsApplyRestoreNeeded reports the form's m_dataChanged flag and
 * warns the user when it is set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Runtime.InteropServices;
using System.IO.Ports;
using beldaNor;

namespace beldaTo
{
	internal partial class frmSetupController : Form
	{
		#region Robot Calibration
		/// <summary>
		/// Moves calibration controls for languages whose captions need more or less room; any
		/// language without a case keeps the current layout.
		/// </summary>
		private void InitRobotCalibration()
		{
			switch (ecCore.LangID)
			{
				case (int)ELanguage.English:
					// English moves controls only when the default language preference is
					// Japanese; with any other default, English changes nothing here.
					if (AppMain.Preferences.Language.DefaultLangID == (int)ELanguage.Japanese)
					{
						// Short units here (Japanese) - need to move stuff around
						cmbJointToCal.Left = AppMain.ScaleX(140);
						// The grid height and the tops of both Load and Save buttons are changed
						// together, so these three values should be edited as a set.
						dgRobotCal.Height = AppMain.ScaleY(129);
						btnLoadCal.Top = AppMain.ScaleY(258);
						btnSaveCal.Top = AppMain.ScaleY(258);
					}	
                    break;

				case (int)ELanguage.German:
					// German is somewhat longer - need to move stuff around
                    btnCalibrate.Top = AppMain.ScaleY(88);
                    btnCalibrate.Width = AppMain.ScaleX(160);
                    // Centers the button in its group box: half the box width minus half the
                    // button width. With a box 320 wide and the button at 160 (scale 1.0), Left
                    // becomes 80. This reads the Width set on the line above, so that line must
                    // come first.
                    btnCalibrate.Left = (gboxRobotCal.Width/2) - (btnCalibrate.Width/2);
                    lblJointToCal.Left = AppMain.ScaleX(70);
					cmbJointToCal.Left = AppMain.ScaleX(204);
					lblCalplsHofsUnits.Top = AppMain.ScaleY(112);
                    dgRobotCal.Top = AppMain.ScaleY(132);

                    // Windows XP puts the Load/Save buttons two scaled pixels lower (268 vs 266)
                    // and makes the grid two pixels taller (129 vs 127) than other systems.
                    if (ecCore.OperatingSystem == EOperatingSystem.WindowsXP)
                    {
                        btnLoadCal.Top = AppMain.ScaleY(268);
                        btnSaveCal.Top = AppMain.ScaleY(268);
                        dgRobotCal.Height = AppMain.ScaleY(129);
                    }
                    else
                    {
					    btnLoadCal.Top = AppMain.ScaleY(266);
					    btnSaveCal.Top = AppMain.ScaleY(266);
					    dgRobotCal.Height = AppMain.ScaleY(127);
                    }
					
				    break;

				case (int)ELanguage.Italian:
					// Italian changes only horizontal positions; tops and the grid height stay as
					// they are.
					lblJointToCal.Left = AppMain.ScaleX(22);									
					cmbJointToCal.Left = AppMain.ScaleX(150);									
					btnCalibrate.Left = AppMain.ScaleX(206);
					break;

				case (int)(ELanguage.French):
					cmbJointToCal.Left = AppMain.ScaleX(144);									
					lblJointToCal.Left = AppMain.ScaleX(24);
					btnCalibrate.Left = AppMain.ScaleX(200);

					// Both buttons are 110 wide, so Load spans 40–150 and Save starts at 170,
					// leaving a 20-pixel gap before scaling.
					btnLoadCal.Left = AppMain.ScaleX(40);
					btnLoadCal.Width = AppMain.ScaleX(110);
					btnSaveCal.Left = AppMain.ScaleX(170);
					btnSaveCal.Width = AppMain.ScaleX(110);
					break;
			}
		}
        #endregion

        #region Robot Configuration
		/// <summary>
		/// Repositions the robot name/serial fields, the config Load/Save buttons and the joint
		/// checkboxes by language; languages without a case keep the current layout.
		/// </summary>
		private void InitRobotConfig()
		{
			switch (ecCore.LangID)
			{
				case (int)ELanguage.English:
					lblRobotName.Left = AppMain.ScaleX(50);
					lblRobotSerial.Left = AppMain.ScaleX(50);
					txtRobotName.Left = AppMain.ScaleX(132);
					txtRobotSerial.Left = AppMain.ScaleX(132);
					// English Load spans 36–152 and Save starts at 166, a 14-pixel gap at base
					// scale, with both buttons 116 wide.
					btnLoadConfig.Left = AppMain.ScaleX(36);
					btnLoadConfig.Width = AppMain.ScaleX(116);
					btnSaveConfig.Left = AppMain.ScaleX(166);
					btnSaveConfig.Width = AppMain.ScaleX(116);
					// The six joint checkboxes form two columns: J1–J3 in the left column and
					// J4–J6 in the right. Both columns must move together to keep the grid shape.
					chkJ1Enabled.Left = AppMain.ScaleX(30);
					chkJ2Enabled.Left = AppMain.ScaleX(30);
					chkJ3Enabled.Left = AppMain.ScaleX(30);
					chkJ4Enabled.Left = AppMain.ScaleX(126);
					chkJ5Enabled.Left = AppMain.ScaleX(126);
					chkJ6Enabled.Left = AppMain.ScaleX(126);
					break;

				case (int)ELanguage.German:
					// German also widens and moves the joints group box, and its checkbox columns
					// (10 and 114) are measured inside that box.
					gboxJoints.Left = AppMain.ScaleX(48);
					gboxJoints.Width = AppMain.ScaleX(216);
					lblRobotName.Left = AppMain.ScaleX(44);
					lblRobotSerial.Left = AppMain.ScaleX(44);
					txtRobotName.Left = AppMain.ScaleX(130);
					txtRobotSerial.Left = AppMain.ScaleX(130);
					chkJ1Enabled.Left = AppMain.ScaleX(10);
					chkJ2Enabled.Left = AppMain.ScaleX(10);
					chkJ3Enabled.Left = AppMain.ScaleX(10);
					chkJ4Enabled.Left = AppMain.ScaleX(114);
					chkJ5Enabled.Left = AppMain.ScaleX(114);
					chkJ6Enabled.Left = AppMain.ScaleX(114);
					break;
				case (int)ELanguage.Italian:
					txtRobotName.Left = AppMain.ScaleX(120);
					txtRobotSerial.Left = AppMain.ScaleX(120);
					break;

				// French and Simplified Chinese share one case and put both text boxes at the same
				// offset.
				case (int)ELanguage.French:
				case (int)ELanguage.SimpChinese:
					txtRobotName.Left = AppMain.ScaleX(122);
					txtRobotSerial.Left = AppMain.ScaleX(122);
					break;
			}
        }
        #endregion

        #region Robot Model
		/// <summary>
		/// Aligns the robot model caption labels and their value labels/combo by language;
		/// languages without a case keep the current layout.
		/// </summary>
		private void InitRobotModel()
		{
			switch (ecCore.LangID)
			{
				case (int)ELanguage.English:
					// As in calibration, the English layout changes only when the default language
					// preference is Japanese, and then only the value column moves.
					if (AppMain.Preferences.Language.DefaultLangID == (int)ELanguage.Japanese)
					{
						// Short units here (Japanese) - need to move stuff around
						cmbRobotModel.Left = AppMain.ScaleX(140);
						lblRobotType.Left = AppMain.ScaleX(140);
						lblRobotLength1.Left = AppMain.ScaleX(140);
						lblRobotLength2.Left = AppMain.ScaleX(140);
						lblRobotLength3.Left = AppMain.ScaleX(140);
					}
					break;

				case (int)ELanguage.German:
					lblRobotModel.Left = AppMain.ScaleX(52);
					lblRobotTypeLabel.Left = AppMain.ScaleX(52);
					lblRobotLengthLabel1.Left = AppMain.ScaleX(52);
					lblRobotLengthLabel2.Left = AppMain.ScaleX(52);
					lblRobotLengthLabel3.Left = AppMain.ScaleX(52);
					cmbRobotModel.Left = AppMain.ScaleX(140);
					lblRobotType.Left = AppMain.ScaleX(140);
					lblRobotLength1.Left = AppMain.ScaleX(140);
					lblRobotLength2.Left = AppMain.ScaleX(140);
					lblRobotLength3.Left = AppMain.ScaleX(140);
					break;

				// Italian has an explicit case but changes nothing, so it keeps the current
				// positions.
				case (int)ELanguage.Italian:
					break;

				case (int)(ELanguage.French):
					int val;
					// The caption column offset depends on the horizontal scale factor: exactly
					// 1.0 gives 48, anything else gives 40, before ScaleX is applied. The test is
					// an exact floating-point equality, so a factor like 1.0001 takes the 40
					// branch.
					if (Utils.ScaleFactorX == 1.0)
						val = 48;
					else
						val = 40;

					lblRobotModel.Left = AppMain.ScaleX(val);
					lblRobotTypeLabel.Left = AppMain.ScaleX(val);
					lblRobotLengthLabel1.Left = AppMain.ScaleX(val);
					lblRobotLengthLabel2.Left = AppMain.ScaleX(val);
					lblRobotLengthLabel3.Left = AppMain.ScaleX(val);
					// French shares the value column at 140 with German and Chinese; only the
					// caption column differs.
					cmbRobotModel.Left = AppMain.ScaleX(140);
					lblRobotType.Left = AppMain.ScaleX(140);
					lblRobotLength1.Left = AppMain.ScaleX(140);
					lblRobotLength2.Left = AppMain.ScaleX(140);
					lblRobotLength3.Left = AppMain.ScaleX(140);
					break;
				// Both Chinese variants move only the value column, and their caption labels stay
				// where they are.
				case (int)(ELanguage.SimpChinese):
				case (int)(ELanguage.Traditional):
					cmbRobotModel.Left = AppMain.ScaleX(140);
					lblRobotType.Left = AppMain.ScaleX(140);
					lblRobotLength1.Left = AppMain.ScaleX(140);
					lblRobotLength2.Left = AppMain.ScaleX(140);
					lblRobotLength3.Left = AppMain.ScaleX(140);

					break;
			}
        }
        #endregion

        #region RS232
		/// <summary>
		/// Moves the RS232 labels and inputs by language, then reloads every RS232 option list.
		/// English has no case here, so it keeps the current positions.
		/// </summary>
		private void InitRS232()
		{
			// Ctrl positioning
			int LangID = ecCore.LangID;
			switch (LangID)
			{
				case (int)ELanguage.German:
					lblBaudRate.Left = AppMain.ScaleX(64);
					lblStopBits.Left = AppMain.ScaleX(64);
					lblDataBits.Left = AppMain.ScaleX(64);
					lblParity.Left = AppMain.ScaleX(64);
					lblRS232Terminator.Left = AppMain.ScaleX(64);
					lblRS232SoftFlow.Left = AppMain.ScaleX(64);
					lblRS232HardFlow.Left = AppMain.ScaleX(64);
					lblRS232Timeout.Left = AppMain.ScaleX(64);
					break;

				case (int)ELanguage.Italian:
					lblBaudRate.Left = AppMain.ScaleX(48);
					lblStopBits.Left = AppMain.ScaleX(48);
					lblDataBits.Left = AppMain.ScaleX(48);
					lblParity.Left = AppMain.ScaleX(48);
					lblRS232Terminator.Left = AppMain.ScaleX(48);
					lblRS232SoftFlow.Left = AppMain.ScaleX(48);
					lblRS232HardFlow.Left = AppMain.ScaleX(48);
					lblRS232Timeout.Left = AppMain.ScaleX(48);

					// Italian and French both put the input column at 172 and differ only in the
					// label column (48 vs 56).
					cmbBaudRate.Left = AppMain.ScaleX(172);
					cmbStopBits.Left = AppMain.ScaleX(172);
					cmbDataBits.Left = AppMain.ScaleX(172);
					cmbParity.Left = AppMain.ScaleX(172);
					cmbRS232Terminator.Left = AppMain.ScaleX(172);
					cmbRS232SoftFlow.Left = AppMain.ScaleX(172);
					cmbRS232HardFlow.Left =  AppMain.ScaleX(172);
					txtRS232Timeout.Left =  AppMain.ScaleX(172);
					break;

				case (int)(ELanguage.French):
					lblBaudRate.Left = AppMain.ScaleX(56);
					lblStopBits.Left = AppMain.ScaleX(56);
					lblDataBits.Left = AppMain.ScaleX(56);
					lblParity.Left = AppMain.ScaleX(56);
					lblRS232Terminator.Left = AppMain.ScaleX(56);
					lblRS232SoftFlow.Left = AppMain.ScaleX(56);
					lblRS232HardFlow.Left = AppMain.ScaleX(56);
					lblRS232Timeout.Left = AppMain.ScaleX(56);

					cmbBaudRate.Left = AppMain.ScaleX(172);
					cmbStopBits.Left = AppMain.ScaleX(172);
					cmbDataBits.Left = AppMain.ScaleX(172);
					cmbParity.Left = AppMain.ScaleX(172);
					cmbRS232Terminator.Left = AppMain.ScaleX(172);
					cmbRS232SoftFlow.Left = AppMain.ScaleX(172);
					cmbRS232HardFlow.Left =  AppMain.ScaleX(172);
					txtRS232Timeout.Left =  AppMain.ScaleX(172);
					break;

			}

			// Baud Rate
			cmbBaudRate.Items.Clear();
			// The Clear above means repeated calls rebuild the list instead of appending
			// duplicates. Baud rates are added as plain strings in ascending order, so an item's
			// index follows this order.
			cmbBaudRate.Items.Add("110");
			cmbBaudRate.Items.Add("300");
			cmbBaudRate.Items.Add("600");
			cmbBaudRate.Items.Add("1200");
			cmbBaudRate.Items.Add("2400");
			cmbBaudRate.Items.Add("4800");
			cmbBaudRate.Items.Add("9600");
			cmbBaudRate.Items.Add("14400");
			cmbBaudRate.Items.Add("19200");
			cmbBaudRate.Items.Add("38400");
			cmbBaudRate.Items.Add("57600");
			cmbBaudRate.Items.Add("115200");

			// Terminator
			cmbRS232Terminator.Items.Clear();
			// Each terminator entry pairs its display text with an integer, numbered 0, 1, 2 in
			// list order.
			cmbRS232Terminator.Items.Add(new SListItem("CR", 0));
			cmbRS232Terminator.Items.Add(new SListItem("LF", 1));
			cmbRS232Terminator.Items.Add(new SListItem("CRLF", 2));

			// Parity
			cmbParity.Items.Clear();
			// Parity uses SListItem entries like the terminator list, while data bits and stop
			// bits below are plain strings. Code that reads the selections must handle the two
			// item kinds differently.
			cmbParity.Items.Add(new SListItem("None", 0));
			cmbParity.Items.Add(new SListItem("Even", 1));
			cmbParity.Items.Add(new SListItem("Odd", 2));

			// Data Bits
			cmbDataBits.Items.Clear();
			// Only two data-bit choices are offered, "7" and "8".
			cmbDataBits.Items.Add("7");
			cmbDataBits.Items.Add("8");

			// Stop Bits
			cmbStopBits.Items.Clear();
			cmbStopBits.Items.Add("1");
			cmbStopBits.Items.Add("2");

			// Flow Control
			// Software
			cmbRS232SoftFlow.Items.Clear();
			// Software and hardware flow control each offer "None" as value 0 and a single
			// handshake option as value 1.
			cmbRS232SoftFlow.Items.Add(new SListItem("None", 0));
			cmbRS232SoftFlow.Items.Add(new SListItem("Xon/Xoff", 1));

			// Hardware
			cmbRS232HardFlow.Items.Clear();
			cmbRS232HardFlow.Items.Add(new SListItem("None", 0));
			cmbRS232HardFlow.Items.Add(new SListItem("Rts/Cts", 1));
		}
		#endregion

        #region Standard IO Grid
		// Setup the standard IO grid
		private void InitStandardIOGrid()
		{
			// Builds a four-column table with one Standard row, one row per extendedInputs element
			// and one FBus row. It binds the table to dgStandardIO, then formats the columns and
			// sizes the grid to its rows.
			UltraGridColumn col;
			DataRow row;
			// The configuration is held as a ValueType and is cast to CController.SIOConfiguration
			// at every field access below.
			ValueType IOConfig = null;

			UltraGridBand band;
			string installStr, notInstallStr;
			Infragistics.Win.Appearance centeredAppearance = null;
			Infragistics.Win.Appearance leftJustifiedAppearance = null;
			installStr = null;
			notInstallStr = null;
			DataTable dataTable = null;
			DataColumn dataColumn = null;
			row = null;
			band = null;
			col = null;


			// Save refferences
			IOConfig = AppMain.Controller.IOConfiguration;

			// Create the centered and left justified appearances
			centeredAppearance = new Infragistics.Win.Appearance();
			// These two Appearance objects are shared: the centered one is assigned to three
			// columns and to the header, so changing it later affects all of them.
			leftJustifiedAppearance = new Infragistics.Win.Appearance();

			// Grid Setup
			Utils.InitGridAppearance(dgStandardIO);

			// Set up strings
			if (AppMain.Controller.VirtualIO) installStr = CCaptions.GetCaption(2905);
			else installStr = CCaptions.GetCaption(2941);

			// The "installed" caption depends on whether the controller uses virtual IO (2905 or
			// 2941); the "not installed" caption is always 2942.
			notInstallStr = CCaptions.GetCaption(2942);

			// Data Table
			dataTable = new DataTable("TableIO");

			// Data Columns
			dataColumn = new DataColumn("Type", System.Type.GetType("System.String"));
			// Columns are added in the order Type, Installed, Inputs, Outputs. band.Columns[0] to
			// [3] below rely on this order.
			dataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn("Installed", System.Type.GetType("System.String"));
			dataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn("Inputs", System.Type.GetType("System.String"));
			dataTable.Columns.Add(dataColumn);
			dataColumn = new DataColumn("Outputs", System.Type.GetType("System.String"));
			dataTable.Columns.Add(dataColumn);

			// Standard IO
			row = dataTable.NewRow();
			row["Type"] = CCaptions.GetCaption(1582); //"Standard";
			if (((CController.SIOConfiguration)(IOConfig)).standardInputs.installed) row["Installed"] = installStr;
			else row["Installed"] = notInstallStr;
			// Ranges are written as "first - last", so firstBit 0 and lastBit 15 give "0 - 15".
			// The Standard row always shows its ranges, while the extended and FBus rows blank
			// them when not installed.
			row["Inputs"] = String.Format("{0} - {1}", ((CController.SIOConfiguration)(IOConfig)).standardInputs.firstBit, ((CController.SIOConfiguration)(IOConfig)).standardInputs.lastBit);
			row["Outputs"] = String.Format("{0} - {1}", ((CController.SIOConfiguration)(IOConfig)).standardOutputs.firstBit, ((CController.SIOConfiguration)(IOConfig)).standardOutputs.lastBit);
			dataTable.Rows.Add(row);

			// Extended
			for (int extendedStage = 1, i = 0; i < ((CController.SIOConfiguration)(IOConfig)).extendedInputs.Length; extendedStage++, i++)
			{
				// One row per extendedInputs element. extendedStage is always i + 1, so stage
				// captions start at 1. extendedOutputs is read with the same index i, so it needs
				// at least as many elements as extendedInputs. An empty extendedInputs adds no
				// rows.
				row = dataTable.NewRow();

				// Type
				row["Type"] = String.Format(
					CCaptions.GetCaption(1583),
					extendedStage);//"Extended IO, Stage " + extendedStage;

				// Installed
				if (((CController.SIOConfiguration)(IOConfig)).extendedInputs[i].installed)
				{
					// Only installed stages show bit ranges; others get empty strings so the cells
					// appear blank.
					row["Installed"] = installStr;
					row["Inputs"] = String.Format("{0} - {1}", ((CController.SIOConfiguration)(IOConfig)).extendedInputs[i].firstBit, ((CController.SIOConfiguration)(IOConfig)).extendedInputs[i].lastBit);
					row["Outputs"] = String.Format("{0} - {1}", ((CController.SIOConfiguration)(IOConfig)).extendedOutputs[i].firstBit, ((CController.SIOConfiguration)(IOConfig)).extendedOutputs[i].lastBit);
				}
				else
				{
					row["Installed"] = notInstallStr;
					row["Inputs"] = "";
					row["Outputs"] = "";
				}

				dataTable.Rows.Add(row);
			}

			// FBUS
			row = dataTable.NewRow();
			row["Type"] = CCaptions.GetCaption(1584);//"FBus";
			if (((CController.SIOConfiguration)(IOConfig)).fbusInputs.installed) row["Installed"] = installStr;
			else row["Installed"] = notInstallStr;
			// The FBus inputs' installed flag decides both the Installed text and whether the
			// output range is shown; fbusOutputs.installed is never checked.
			if (((CController.SIOConfiguration)(IOConfig)).fbusInputs.installed)
			{
				row["Inputs"] = String.Format("{0} - {1}", ((CController.SIOConfiguration)(IOConfig)).fbusInputs.firstBit, ((CController.SIOConfiguration)(IOConfig)).fbusInputs.lastBit);
				row["Outputs"] = String.Format("{0} - {1}", ((CController.SIOConfiguration)(IOConfig)).fbusOutputs.firstBit, ((CController.SIOConfiguration)(IOConfig)).fbusOutputs.lastBit);
			}
			else
			{
				row["Inputs"] = "";
				row["Outputs"] = "";
			}
			dataTable.Rows.Add(row);

			// Set the grid's data source to the data table
			dgStandardIO.DataSource = dataTable;

			// Set up the grid band appearance
			band = dgStandardIO.DisplayLayout.Bands[0];

			// Set up the appearance objects
			centeredAppearance.TextHAlign = HAlign.Center;
			// All four alignment properties are set before the appearances are assigned, and
			// nothing changes them afterwards.
			centeredAppearance.TextVAlign = VAlign.Middle;
			leftJustifiedAppearance.TextHAlign = HAlign.Left;
			leftJustifiedAppearance.TextVAlign = VAlign.Middle;

			// Type Column
			col = band.Columns[0];
			// band.Columns is created from the bound DataTable, so this formatting must come after
			// the DataSource assignment.
			col.CellAppearance = leftJustifiedAppearance;
			// The Type column gets a language-specific width; German and Italian get 120, and
			// unlisted languages fall to the default of 110 (before scaling).
			switch (ecCore.LangID)
			{
				case (int)ELanguage.English: col.Width = AppMain.ScaleX(100); break;
				case (int)ELanguage.German: col.Width = AppMain.ScaleX(120); break;
				case (int)ELanguage.Italian: col.Width = AppMain.ScaleX(120); break;
				case (int)ELanguage.French:
				case (int)ELanguage.Traditional:
				case (int)ELanguage.SimpChinese: col.Width = AppMain.ScaleX(90); break;
				default: col.Width = AppMain.ScaleX(110); break;
			}
			// NoEdit lets users select a cell but not change its text, which keeps the grid
			// display-only.
			col.CellActivation = Activation.NoEdit;
			col.Header.Caption = CCaptions.GetCaption(391);//"IO Type";

			// Installed
			col = band.Columns[1];
			switch (ecCore.LangID)
			{
				// Only Italian, French and Simplified Chinese change the Installed width; every
				// other language, English included, uses 55.
				case (int)ELanguage.Italian: col.Width = AppMain.ScaleX(58); break;
				case (int)ELanguage.French:
				case (int)ELanguage.SimpChinese: col.Width = AppMain.ScaleX(45); break;
				default: col.Width = AppMain.ScaleX(55); break;
			}
			col.CellAppearance = centeredAppearance;
			col.CellActivation = Activation.NoEdit;
			col.Header.Caption = CCaptions.GetCaption(392);//"Installed";

			// Inputs
			col = band.Columns[2];
			switch (ecCore.LangID)
			{
				case (int)ELanguage.English: col.Width = AppMain.ScaleX(60); break;
				case (int)ELanguage.German: col.Width = AppMain.ScaleX(58); break;
				case (int)ELanguage.Italian: col.Width = AppMain.ScaleX(55); break;
				case (int)ELanguage.French:
				case (int)ELanguage.Traditional:
				case (int)ELanguage.SimpChinese: col.Width = AppMain.ScaleX(65); break;
				default: col.Width = AppMain.ScaleX(55); break;
			}
			col.CellAppearance = centeredAppearance;
			col.CellActivation = Activation.NoEdit;
			col.Header.Caption = CCaptions.GetCaption(1463);//"Inputs";

			// Outputs
			col = band.Columns[3];
			switch (ecCore.LangID)
			{
				case (int)ELanguage.English: col.Width = AppMain.ScaleX(60); break;
				case (int)ELanguage.German: col.Width = AppMain.ScaleX(62); break;
				case (int)ELanguage.Italian: col.Width = AppMain.ScaleX(55); break;
				case (int)ELanguage.French:
				case (int)ELanguage.Traditional:
				case (int)ELanguage.SimpChinese: col.Width = AppMain.ScaleX(65); break;
				default: col.Width = AppMain.ScaleX(55); break;
			}
			col.CellAppearance = centeredAppearance;
			col.CellActivation = Activation.NoEdit;
			col.Header.Caption = CCaptions.GetCaption(1464);//"Outputs";

			// Header Appearance
			dgStandardIO.DisplayLayout.Override.HeaderAppearance = centeredAppearance;

			// Miscellaneous settings
			dgStandardIO.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
			// With one scroll region and no scrollbars, the grid cannot scroll. All rows are
			// visible only because the height is computed from the content at the end.
			dgStandardIO.DisplayLayout.MaxColScrollRegions = 1;
			dgStandardIO.DisplayLayout.MaxRowScrollRegions = 1;
			dgStandardIO.DisplayLayout.Scrollbars = Scrollbars.None;
			dgStandardIO.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
			dgStandardIO.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
			dgStandardIO.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
			dgStandardIO.DisplayLayout.Override.SelectTypeCol = SelectType.None;
			// Only single whole-row selection is allowed; column and cell selection are turned
			// off.
			dgStandardIO.DisplayLayout.Override.SelectTypeRow = SelectType.Single;
			dgStandardIO.DisplayLayout.Override.SelectTypeCell = SelectType.None;

			// Calc Grid Height, Width
			if (ecCore.LangID == (int)ELanguage.Italian)
			{
				// Need to widen grid
				dgStandardIO.Width = AppMain.ScaleX(300);
			}
			// The height is computed last, after rows, column widths and layout options are set,
			// so Utils.CalcGridHeight sees the final content. The Italian width is set just before
			// it.
			dgStandardIO.Height = Utils.CalcGridHeight(dgStandardIO);
		}
		#endregion

		#region TCPIP Setup
		/// <summary>
		/// Sets input length limits, moves the TCP/IP labels and inputs by language, and reloads
		/// the terminator list.
		/// </summary>
		private void InitTCPIP()
		{
			// Textbox MaxLengths
			txtHostName.MaxLength = 15;
			// MaxLength limits the number of characters typed, not the numeric value, so a
			// 5-character port field still accepts "99999".
			txtTCPIPPort.MaxLength = 5;
			txtTCPIPTimeout.MaxLength = 5;

			// Ctrl positioning
			int LangID = ecCore.LangID;
			switch (LangID)
			{
				case (int)ELanguage.English:
					lblHostName.Left = AppMain.ScaleX(32);
					lblTCPIPPort.Left = AppMain.ScaleX(32);
					lblTCPIPTerminator.Left = AppMain.ScaleX(32);
					lblTCPIPTimeout.Left = AppMain.ScaleX(32);

					txtHostName.Left = AppMain.ScaleX(143);
					txtTCPIPPort.Left = AppMain.ScaleX(143);
					cmbTCPIPTerminator.Left = AppMain.ScaleX(143);
					txtTCPIPTimeout.Left = AppMain.ScaleX(143);
					// In English the timeout units label sits 44 base pixels right of the timeout
					// box (187 − 143). French and Chinese also use 44 (178 − 134), while Italian
					// uses 36 (176 − 140).
					lblTCPIPTimeoutUnits.Left = AppMain.ScaleX(187);
					break;

				case (int)ELanguage.German:
					// German has an explicit empty case, so it keeps the current positions.
					break;

				case (int)ELanguage.Italian:
					lblHostName.Left = AppMain.ScaleX(44);
					lblTCPIPPort.Left = AppMain.ScaleX(44);
					lblTCPIPTerminator.Left = AppMain.ScaleX(44);
					lblTCPIPTimeout.Left = AppMain.ScaleX(44);

					txtHostName.Left = AppMain.ScaleX(140);
					txtTCPIPPort.Left = AppMain.ScaleX(140);
					cmbTCPIPTerminator.Left = AppMain.ScaleX(140);
					txtTCPIPTimeout.Left = AppMain.ScaleX(140);
					lblTCPIPTimeoutUnits.Left = AppMain.ScaleX(176);
					break;

				case (int)ELanguage.French:
				case (int)ELanguage.Traditional:
				case (int)ELanguage.SimpChinese:
					// French and both Chinese variants share one layout: labels at 40 and inputs
					// at 134.
					lblHostName.Left = AppMain.ScaleX(40);
					lblTCPIPPort.Left = AppMain.ScaleX(40);
					lblTCPIPTerminator.Left = AppMain.ScaleX(40);
					lblTCPIPTimeout.Left = AppMain.ScaleX(40);

					txtHostName.Left = AppMain.ScaleX(134);
					txtTCPIPPort.Left = AppMain.ScaleX(134);
					cmbTCPIPTerminator.Left = AppMain.ScaleX(134);
					txtTCPIPTimeout.Left = AppMain.ScaleX(134);
					lblTCPIPTimeoutUnits.Left = AppMain.ScaleX(178);
					break;
			}

			// Terminator Options
			cmbTCPIPTerminator.Items.Clear();
			// Uses the same three terminator entries and integers as the RS232 terminator list.
			cmbTCPIPTerminator.Items.Add(new SListItem("CR", 0));
			cmbTCPIPTerminator.Items.Add(new SListItem("LF", 1));
			cmbTCPIPTerminator.Items.Add(new SListItem("CRLF", 2));
        }
        #endregion

        /// <summary>
        /// Returns m_dataChanged. When it is set, it first shows an OK-only warning box (caption
        /// 0x141) that blocks until dismissed. The MarshalAs attribute makes the bool one byte when
        /// marshalled to native code; managed callers are not affected.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool IsApplyRestoreNeeded()
        {
            bool retval;
            if (this.m_dataChanged)
            {
                beldaTo.ecCore.MsgBox(beldaNor.CCaptions.GetCaption(0x141), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                retval = true;
            }
            else
            {
                retval = false;
            }
            return retval;
        }
	}
}
