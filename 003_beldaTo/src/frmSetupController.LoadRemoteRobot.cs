/*
 * Fills the setup form's controls from the controller's current state. It covers remote Ethernet
 * and RS-232 settings, the remote I/O signal tables and bit pick lists, the robot calibration
 * grid, the model list and joint configuration, one RS-232 or TCP/IP port page, and the simulator
 * options. Values come from AppMain.Controller either as comma-separated replies to ExecSPELCmd or
 * as structs held as ValueType and cast on each use. They go into combo boxes, text boxes,
 * checkboxes and DataTables bound to grids. LoadRobotCalibration reads m_jointsEnabled, which
 * LoadRobotConfig fills from the controller, so the calibration joint list reflects whatever mask
 * was last loaded.
 */
using beldaNor;
using System;
using System.Data;
using System.Windows.Forms;

namespace beldaTo
{
	internal partial class frmSetupController : System.Windows.Forms.Form
	{

		private void LoadRemoteEthernet()
		{
			string[] arrayReply = null;
			string reply = null;
			bool monitorOnly = false;
			if (beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.7.1.0") < 0) // requires v1.7.1
				return;
			// The items are added in the order CR, LF, CRLF, so that indexes 0, 1 and 2 match the
			// mapping applied to the reply below.
			cmbRemoteEthernetTerminator.Items.Clear();
			cmbRemoteEthernetTerminator.Items.Add("CR");
			cmbRemoteEthernetTerminator.Items.Add("LF");
			cmbRemoteEthernetTerminator.Items.Add("CRLF");
			// If the command returns nonzero, the text fields keep their previous contents and
			// monitorOnly stays false.
			int retVal = AppMain.Controller.ExecSPELCmd("SETREMOTEETHERNET", ref reply, false, false, 5000);
			if (retVal == 0)
			{
				arrayReply = reply.Split(',');
				txtRemoteEthernetTCPIPPort.Text = arrayReply[0];
				// Any terminator text other than exactly "CR" or "LF" selects CRLF.
				if (arrayReply[1] == "CR")
					cmbRemoteEthernetTerminator.SelectedIndex = 0;
				else if (arrayReply[1] == "LF")
					cmbRemoteEthernetTerminator.SelectedIndex = 1;
				else
					cmbRemoteEthernetTerminator.SelectedIndex = 2;
				float timeout = float.Parse(arrayReply[2]);
				txtRemoteEthernetTimeout.Text = timeout.ToString("0.00");
				// The password is kept only in the field and is not shown in any control here.
				m_remoteEthernetPassword = ecCore.StripQuotes(arrayReply[3]);
				// The monitor-only flag is a fifth field; a four-field reply means monitor-only is
				// off, and only the text "1" turns it on.
				if (arrayReply.Length == 5) {
					if (arrayReply[4] == "1")
						monitorOnly = true;
					else
						monitorOnly = false;
				}
				else
					monitorOnly = false;
			}
			if (beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.8.3.0") >= 0) { // monitor only available v1.8.3
				chkRemoteEthernetMonitorOnly.Enabled = true;
				chkRemoteEthernetMonitorOnly.Checked = monitorOnly;
			} else { // not available
				chkRemoteEthernetMonitorOnly.Enabled = false;
				chkRemoteEthernetMonitorOnly.Checked = false;
			}
		}

		/// <summary>
		/// Rebuilds m_dataTableRemoteIn with one row for each remote input that is enabled and not
		/// hidden. The Index column keeps the signal's position in RemoteInputs, so a row still
		/// maps back to its signal after this filtering. In the Bit column, -1 shows the None
		/// caption, a word signal shows its 16-bit span, and any other signal shows the plain bit
		/// number.
		/// </summary>
		private void LoadRemoteControlInputs()
		{
			DataRow dr = null;
			ValueType sig = null;
			// Clearing first keeps repeated loads from duplicating rows.
			m_dataTableRemoteIn.Clear();

			for (int i = 0; i < AppMain.Controller.RemoteInputs.Length; i++)
			{
				sig = AppMain.Controller.RemoteInputs[i];
				if (((CController.SRemoteSignal) sig).Enabled && !((CController.SRemoteSignal) sig).Hidden)
				{
					dr = m_dataTableRemoteIn.NewRow();
					dr["Signal"] = ((CController.SRemoteSignal) sig).Name;
					int bit = ((CController.SRemoteSignal) sig).Bit;
					if (bit == -1)
					{
						dr["Bit"] = beldaNor.CCaptions.GetCaption(848); // None
					}
					else if (((CController.SRemoteSignal) sig).IsWord)
					{
						// A word signal spans 16 bits, so bit 8 is shown as "8 - 23".
						dr["Bit"] = string.Format("{0} - {1}", bit, bit + 15);
					}
					else
					{
						dr["Bit"] = bit;
					}
					dr["Index"] = i;
					m_dataTableRemoteIn.Rows.Add(dr);
				}
			}
		}

		/// <summary>
		/// Mirrors LoadRemoteControlInputs for RemoteOutputs into m_dataTableRemoteOut, using the
		/// same Bit formatting and the same Index mapping back to the array position.
		/// </summary>
		private void LoadRemoteControlOutputs()
		{
			DataRow dr = null;
			ValueType sig = null;
			m_dataTableRemoteOut.Clear();

			for (int i = 0; i < AppMain.Controller.RemoteOutputs.Length; i++)
			{
				sig = AppMain.Controller.RemoteOutputs[i];
				if (((CController.SRemoteSignal) sig).Enabled && !((CController.SRemoteSignal) sig).Hidden)
				{
					dr = m_dataTableRemoteOut.NewRow();
					dr["Signal"] = ((CController.SRemoteSignal) sig).Name;
					int bit = ((CController.SRemoteSignal) sig).Bit;
					if (bit == -1)
					{
						dr["Bit"] = beldaNor.CCaptions.GetCaption(848); // None
					}
					else if (((CController.SRemoteSignal) sig).IsWord)
					{
						dr["Bit"] = string.Format("{0} - {1}", bit, bit + 15);
					}
					else
					{
						dr["Bit"] = bit;
					}
					dr["Index"] = i;
					m_dataTableRemoteOut.Rows.Add(dr);
				}
			}
		}

		/// <summary>
		/// Rebuilds the "Bits" drop-down list of dgRemoteIn. It starts with a None entry, adds the
		/// standard input range 0 to 23, then each installed extended input board's first-to-last
		/// range, then the fieldbus input range if that is installed. valueType is passed through
		/// unchanged to AddRemoteInListItems.
		/// </summary>
		private void LoadRemoteInValueList(int valueType)
		{
			ValueType ioCfg = AppMain.Controller.IOConfiguration;
			dgRemoteIn.DisplayLayout.ValueLists["Bits"].ValueListItems.Clear();
			Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
			// The data value is the string "-1", so a cell whose bit is -1 displays the None
			// caption.
			item.DataValue = "-1";
			item.DisplayText = beldaNor.CCaptions.GetCaption(848); // None
			dgRemoteIn.DisplayLayout.ValueLists["Bits"].ValueListItems.Add(item);
			AddRemoteInListItems(valueType, 0, 23);
			for (int i = 0; i < ((CController.SIOConfiguration) ioCfg).extendedInputs.Length; i++)
			{
				if (((CController.SIOConfiguration) ioCfg).extendedInputs[i].installed)
					AddRemoteInListItems(valueType, ((CController.SIOConfiguration) ioCfg).extendedInputs[i].firstBit, ((CController.SIOConfiguration) ioCfg).extendedInputs[i].lastBit);
			}
			if (((CController.SIOConfiguration) ioCfg).fbusInputs.installed)
				AddRemoteInListItems(valueType, ((CController.SIOConfiguration) ioCfg).fbusInputs.firstBit, ((CController.SIOConfiguration) ioCfg).fbusInputs.lastBit);
		}

		/// <summary>
		/// Same construction as LoadRemoteInValueList for dgRemoteOut, except the standard range is
		/// 0 to 15 and the ranges come from the extended and fieldbus outputs.
		/// </summary>
		private void LoadRemoteOutValueList(int valueType)
		{
			ValueType ioCfg = AppMain.Controller.IOConfiguration;
			dgRemoteOut.DisplayLayout.ValueLists["Bits"].ValueListItems.Clear();
			Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem();
			item.DataValue = "-1";
			item.DisplayText = beldaNor.CCaptions.GetCaption(848); // None
			dgRemoteOut.DisplayLayout.ValueLists["Bits"].ValueListItems.Add(item);
			AddRemoteOutListItems(valueType, 0, 15);
			for (int i = 0; i < ((CController.SIOConfiguration) ioCfg).extendedOutputs.Length; i++)
			{
				if (((CController.SIOConfiguration) ioCfg).extendedOutputs[i].installed)
					AddRemoteOutListItems(valueType, ((CController.SIOConfiguration) ioCfg).extendedOutputs[i].firstBit, ((CController.SIOConfiguration) ioCfg).extendedOutputs[i].lastBit);
			}
			if (((CController.SIOConfiguration) ioCfg).fbusOutputs.installed)
				AddRemoteOutListItems(valueType, ((CController.SIOConfiguration) ioCfg).fbusOutputs.firstBit, ((CController.SIOConfiguration) ioCfg).fbusOutputs.lastBit);
		}

		/// <summary>
		/// Fills the remote RS-232 port list with the 1-based numbers of installed ports only, then
		/// selects the port named in the controller's reply. Because uninstalled ports are skipped,
		/// combo indexes do not match port numbers, so the port is found by its text. For example,
		/// with ports 1 and 3 installed the items are "1" and "3", and a reply naming port 3
		/// selects index 1.
		/// </summary>
		private void LoadRemoteRS232()
		{
			string[] arrayReply = null;
			string strReply = null;
			int retVal, port;
			int index; // 1-based
			int i;
			bool monitorOnly = false;

			if (!AppMain.Controller.RemoteRS232Supported)
				return;
			cmbRemoteRS232Port.Items.Clear();
			index = 1;
			// The loop runs on index while i trails it by one, so each element of RS232Ports is
			// visited exactly once.
			for (i = 0; index <= AppMain.Controller.RS232Ports.Length; i++)
			{
				if (((CController.SRS232Port) AppMain.Controller.RS232Ports[i]).installed)
					cmbRemoteRS232Port.Items.Add(index.ToString());
				index = index + 1;
			}
			// The reply holds the port number, a quoted password and an optional monitor-only
			// flag.
			retVal = AppMain.Controller.ExecSPELCmd("SETREMOTECOM", ref strReply, false, false, 5000);
			if (retVal == 0)
			{
				arrayReply = strReply.Split(',');
				port = int.Parse(arrayReply[0]);
				// A port of 0, or one not in the list, leaves the current selection unchanged.
				if (port > 0 && cmbRemoteRS232Port.Items.Contains(port.ToString()))
					cmbRemoteRS232Port.SelectedIndex = cmbRemoteRS232Port.Items.IndexOf(port.ToString());
				m_remoteRS232Password = ecCore.StripQuotes(arrayReply[1]);
				if (arrayReply.Length == 3) {
					if (arrayReply[2] == "1")
						monitorOnly = true;
					else
						monitorOnly = false;
				}
				else
					monitorOnly = false;
			}
			// The checkbox is set even when the command fails, and in that case it is false.
			// Unlike the Ethernet case, there is no firmware check on its enabled state.
			chkRemoteRS232MonitorOnly.Checked = monitorOnly;
		}

		/// <summary>
		/// Lists joint i in the combo when bit i-1 of m_jointsEnabled is set; for robot types other
		/// than CR the loop stops before joint 5. For example, a mask of 11 (binary 1011) lists
		/// joints 1, 2 and 4. The method then rebuilds the calibration grid and fills it.
		/// </summary>
		private void LoadRobotCalibration()
		{
			cmbJointToCal.Items.Clear();
			for (int i = 1; i <= 6; i++)
			{
				if (i == 5 && AppMain.Robot.Type != beldaNor.ERobotType.CR)
					break;
				if (((1 << (i - 1)) & m_jointsEnabled) != 0)
					cmbJointToCal.Items.Add(i.ToString());
			}
			if (cmbJointToCal.Items.Count > 0)
				cmbJointToCal.SelectedIndex = 0;
			// The Calibrate button depends on the whole mask, including bits for joints not
			// listed.
			btnCalibrate.Enabled = m_jointsEnabled != 0;
			gboxRobotCal.Enabled = AppMain.Robot.Exists;
			// InitRobotCalGrid has to run first because it creates the DataTable that
			// LoadRobotCalGrid fills.
			this.InitRobotCalGrid();
			this.LoadRobotCalGrid();
		}

		/// <summary>
		/// Creates a fresh three-column integer table, binds it to dgRobotCal and styles the
		/// columns by position 0 to 2, which follows the order the columns were added. The Joint
		/// column is centred and disabled for editing; the CalPls and Hofs columns are
		/// right-aligned and take at most 9 characters. Language ID 3 gets its own set of column
		/// widths.
		/// </summary>
		private void InitRobotCalGrid()
		{
			Infragistics.Win.UltraWinGrid.UltraGridColumn col = null;
			DataColumn c = null;
			Infragistics.Win.Appearance a1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance a2 = new Infragistics.Win.Appearance();
			beldaNor.Utils.InitGridAppearance(dgRobotCal);

			m_dataTableRobotCal = new System.Data.DataTable("TableRobotCal");
			c = new DataColumn("Joint", Type.GetType("System.Int32"));
			m_dataTableRobotCal.Columns.Add(c);
			c = new DataColumn("Calpls", Type.GetType("System.Int32"));
			m_dataTableRobotCal.Columns.Add(c);
			c = new DataColumn("Hofs", Type.GetType("System.Int32"));
			m_dataTableRobotCal.Columns.Add(c);

			// The table is bound before Bands[0] is read because the band's columns come from the
			// data source.
			dgRobotCal.DataSource = m_dataTableRobotCal;

			Infragistics.Win.UltraWinGrid.UltraGridBand band = dgRobotCal.DisplayLayout.Bands[0];

			a1.TextHAlign = Infragistics.Win.HAlign.Center;
			a1.TextVAlign = Infragistics.Win.VAlign.Middle;
			a2.TextHAlign = Infragistics.Win.HAlign.Right;
			a2.TextVAlign = Infragistics.Win.VAlign.Middle;

			col = band.Columns[0];
			col.CellAppearance = a1;
			if (ecCore.LangID == 3)
				col.Width = beldaNor.Utils.ScaleX(66);
			else
				col.Width = beldaNor.Utils.ScaleX(50);
			col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			// Headers share a1, so header text is centred as well.
			dgRobotCal.DisplayLayout.Override.HeaderAppearance = a1;
			col.Header.Caption = beldaNor.CCaptions.GetCaption(2822);

			col = band.Columns[1];
			if (ecCore.LangID == 3)
				col.Width = beldaNor.Utils.ScaleX(82);
			else
				col.Width = beldaNor.Utils.ScaleX(90);
			col.CellAppearance = a2;
			col.Header.Caption = "CalPls";
			col.MaxLength = 9;

			col = band.Columns[2];
			if (ecCore.LangID == 3)
				col.Width = beldaNor.Utils.ScaleX(82);
			else
				col.Width = beldaNor.Utils.ScaleX(90);
			col.CellAppearance = a2;
			col.Header.Caption = "Hofs";
			col.MaxLength = 9;

			// The remaining settings fix the layout: there are no row selectors, no column moving,
			// sizing or swapping, no selection, and a single scroll region in each direction.
			dgRobotCal.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Default;
			dgRobotCal.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			dgRobotCal.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			dgRobotCal.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
			dgRobotCal.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			dgRobotCal.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgRobotCal.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
			dgRobotCal.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;

			dgRobotCal.DisplayLayout.MaxColScrollRegions = 1;
			dgRobotCal.DisplayLayout.MaxRowScrollRegions = 1;
		}

		/// <summary>
		/// Clears the calibration rows and leaves the grid empty when no robot exists. Hofs and
		/// CalPls are read independently, and a failed read leaves that column blank as DBNull for
		/// every row. Up to six joint rows are added, but for types other than CR and Scorbot the
		/// loop stops at i = 4, giving four rows.
		/// </summary>
		private void LoadRobotCalGrid()
		{
			int i;
			DataRow dr;
			int retVal;
			bool calValid, hofsValid;
			int[] calpls = null;
			int[] hofs = null;

			dr = null;
			m_dataTableRobotCal.Rows.Clear();

			if (!AppMain.Robot.Exists)
				return;

			retVal = AppMain.Controller.GetHofs(ref hofs);
			hofsValid = retVal == 0;
			retVal = AppMain.Controller.GetCalpls(ref calpls);
			calValid = retVal == 0;

			for (i = 0; i < 6; i++)
			{
				dr = m_dataTableRobotCal.NewRow();
				dr["Joint"] = i + 1;
				// The break comes after NewRow, so the joint-5 row is created but never added.
				if (i > 3 && AppMain.Robot.Type != beldaNor.ERobotType.CR && AppMain.Robot.Type != beldaNor.ERobotType.Scorbot)
					break;
				if (calValid)
					dr["Calpls"] = calpls[i];
				else
					dr["Calpls"] = System.DBNull.Value;
				if (hofsValid)
					dr["Hofs"] = hofs[i];
				else
					dr["Hofs"] = System.DBNull.Value;
				m_dataTableRobotCal.Rows.Add(dr);
			}
			// The grid height is recalculated to fit the rows now present, passing the current
			// m_loading value.
			dgRobotCal.Height = beldaNor.Utils.CalcGridHeight(dgRobotCal, m_loading);
		}

		/// <summary>
		/// Fills the model combo with one SListItem per m_robotInfo entry, holding the model name
		/// and its array index. It then inserts "Other" with value -1 at the top and selects the
		/// entry whose text equals the robot's current model. When there is no robot or no match,
		/// the selection falls back to "Other" at index 0.
		/// </summary>
		private void LoadRobotModel()
		{
			int i;
			int currentIndex;
			beldaNor.SListItem item = null;
			string model = null;
			string name = null;
			string serialNbr = null;
			beldaNor.ERobotType type = default(beldaNor.ERobotType);
			int retVal;
			bool ignoreAmps;

			if (AppMain.Robot.Exists)
				retVal = AppMain.Controller.GetRobotInfo(1, ref model, ref name, ref serialNbr, ref type);
			cmbRobotModel.Items.Clear();
			cmbRobotModel.Sorted = false; // causes error if true
			// Amplifiers are ignored in dry run or when the machine registry value
			// Controller/IgnoreAmps is true.
			if (AppMain.Controller.DryRun || ecCore.GetMachineRegistryValue("Controller", "IgnoreAmps", false))
				ignoreAmps = true;
			else
				ignoreAmps = false;
			retVal = AppMain.Controller.GetEnumRobotInfo(1, ignoreAmps, ref m_robotInfo);
			for (i = 0; i < m_robotInfo.Length; i++)
			{
				string value = m_robotInfo[i].modelName;
				cmbRobotModel.Items.Add(new SListItem(value, i));
			}
			cmbRobotModel.Sorted = false; // causes error if true
			// Because "Other" is inserted after the list is built, combo index i+1 holds
			// m_robotInfo[i]; the item's Value, not SelectedIndex, gives the array index.
			cmbRobotModel.Items.Insert(0, new SListItem(beldaNor.CCaptions.GetCaption(2917), -1)); // "Other"
			currentIndex = 0;
			for (i = 0; i < cmbRobotModel.Items.Count; i++)
			{
				item = (SListItem) cmbRobotModel.Items[i];
				// string.Compare is case-sensitive, so the model text must match exactly in case.
				if (AppMain.Robot.Exists && string.Compare(item.Text, model) == 0)
				{
					currentIndex = i;
					break;
				}
			}
			cmbRobotModel.SelectedIndex = currentIndex;
		}

		/// <summary>
		/// Labels the six joint checkboxes, using "&amp;" to give each digit a keyboard mnemonic.
		/// With no robot it clears and disables the fields and returns, leaving m_jointsEnabled as
		/// it was. Otherwise it loads the name and serial into m_robotName and m_robotSerial, reads
		/// the joint mask and maps bits 0 to 5 to J1 to J6. For example, a mask of 47 on a CR robot
		/// checks J1 to J4 and J6, and leaves J5 unchecked.
		/// </summary>
		private void LoadRobotConfig()
		{
			bool b5and6Present;
			byte j1Active, j2Active, j3Active, j4Active, j5Active, j6Active;
			int retVal;
			beldaNor.ERobotType type = default(beldaNor.ERobotType);
			string model = null;

			chkJ1Enabled.Text = string.Format(beldaNor.CCaptions.GetCaption(2136), "J&1"); // {0}&nbsp;Enabled
			chkJ2Enabled.Text = string.Format(beldaNor.CCaptions.GetCaption(2136), "J&2"); // {0}&nbsp;Enabled
			chkJ3Enabled.Text = string.Format(beldaNor.CCaptions.GetCaption(2136), "J&3"); // {0}&nbsp;Enabled
			chkJ4Enabled.Text = string.Format(beldaNor.CCaptions.GetCaption(2136), "J&4"); // {0}&nbsp;Enabled
			chkJ5Enabled.Text = string.Format(beldaNor.CCaptions.GetCaption(2136), "J&5"); // {0}&nbsp;Enabled
			chkJ6Enabled.Text = string.Format(beldaNor.CCaptions.GetCaption(2136), "J&6"); // {0}&nbsp;Enabled
			txtRobotSerial.MaxLength = 32;

			if (!AppMain.Robot.Exists)
			{
				gboxRobotConfig.Enabled = false;
				txtRobotName.Text = "";
				txtRobotName.Enabled = false;
				txtRobotSerial.Text = "";
				txtRobotSerial.Enabled = false;
				chkJ1Enabled.Checked = false;
				chkJ2Enabled.Checked = false;
				chkJ3Enabled.Checked = false;
				chkJ4Enabled.Checked = false;
				chkJ5Enabled.Checked = false;
				chkJ6Enabled.Checked = false;
				return;
			}

			gboxRobotConfig.Enabled = true;
			txtRobotName.Enabled = true;
			txtRobotSerial.Enabled = true;
			retVal = AppMain.Controller.GetRobotInfo(1, ref model, ref m_robotName, ref m_robotSerial, ref type);
			txtRobotName.Text = m_robotName;
			txtRobotSerial.Text = m_robotSerial;

			// If this read fails, every joint checkbox keeps its previous state.
			retVal = AppMain.Controller.GetJointsEnabled(1, ref m_jointsEnabled);
			if (retVal == 0)
			{
				if ((m_jointsEnabled & 1) == 1)
					j1Active = 1;
				else
					j1Active = 0;
				chkJ1Enabled.Checked = j1Active != 0;
				if ((m_jointsEnabled & 2) == 2)
					j2Active = 1;
				else
					j2Active = 0;
				chkJ2Enabled.Checked = j2Active != 0;
				if ((m_jointsEnabled & 4) == 4)
					j3Active = 1;
				else
					j3Active = 0;
				chkJ3Enabled.Checked = j3Active != 0;
				if ((m_jointsEnabled & 8) == 8)
					j4Active = 1;
				else
					j4Active = 0;
				chkJ4Enabled.Checked = j4Active != 0;
				// J5 and J6 are read from the mask only for CR and Scorbot; for other types those
				// checkboxes keep their existing checked state.
				if ((AppMain.Robot.Type == beldaNor.ERobotType.CR || AppMain.Robot.Type == beldaNor.ERobotType.Scorbot))
				{
					if ((m_jointsEnabled & 16) == 16)
						j5Active = 1;
					else
						j5Active = 0;
					chkJ5Enabled.Checked = j5Active != 0;
					if ((m_jointsEnabled & 32) == 32)
						j6Active = 1;
					else
						j6Active = 0;
					chkJ6Enabled.Checked = j6Active != 0;
				}
			}

			// J5 and J6 can only be edited on CR and Scorbot robots.
			if ((AppMain.Robot.Type == beldaNor.ERobotType.CR || AppMain.Robot.Type == beldaNor.ERobotType.Scorbot))
				b5and6Present = true;
			else
				b5and6Present = false;
			chkJ5Enabled.Enabled = b5and6Present;
			chkJ6Enabled.Enabled = b5and6Present;
		}

		/// <summary>
		/// page is 1-based and maps to RS232Ports[page - 1]. m_loading is true for the whole fill,
		/// so anything reading it meanwhile sees a load in progress. Each enum setting selects the
		/// first combo item whose SListItem value equals the port's value, and a missing value
		/// leaves that selection unchanged. Baud rate, data bits and stop bits are set through the
		/// combo text instead.
		/// </summary>
		private void LoadRS232Port(int page)
		{
			int i;
			ValueType port = null;
			beldaNor.SListItem item = null;
			int portIndex = page - 1;

			m_loading = true;
			port = AppMain.Controller.RS232Ports[portIndex];
			gboxRS232Port.Text = string.Format(beldaNor.CCaptions.GetCaption(1610), ((CController.SRS232Port) port).portNumber); // Port {0}
			int baudRate = ((CController.SRS232Port) port).baudRate;
			cmbBaudRate.Text = baudRate.ToString();
			for (i = 0; i < cmbParity.Items.Count; i++)
			{
				item = (SListItem) cmbParity.Items[i];
				if (item.Value == (int) ((CController.SRS232Port) port).parity)
				{
					cmbParity.SelectedIndex = i;
					break;
				}
			}
			for (i = 0; i < cmbRS232Terminator.Items.Count; i++)
			{
				item = (SListItem) cmbRS232Terminator.Items[i];
				if (item.Value == (int) ((CController.SRS232Port) port).terminator)
				{
					cmbRS232Terminator.SelectedIndex = i;
					break;
				}
			}
			for (i = 0; i < cmbRS232SoftFlow.Items.Count; i++)
			{
				item = (SListItem) cmbRS232SoftFlow.Items[i];
				if (item.Value == (int) ((CController.SRS232Port) port).softwareFlow)
				{
					cmbRS232SoftFlow.SelectedIndex = i;
					break;
				}
			}
			for (i = 0; i < cmbRS232HardFlow.Items.Count; i++)
			{
				item = (SListItem) cmbRS232HardFlow.Items[i];
				if (item.Value == (int) ((CController.SRS232Port) port).hardwareFlow)
				{
					cmbRS232HardFlow.SelectedIndex = i;
					break;
				}
			}
			int dataBits = ((CController.SRS232Port) port).dataBits;
			cmbDataBits.Text = dataBits.ToString();
			int stopBits = ((CController.SRS232Port) port).stopBits;
			cmbStopBits.Text = stopBits.ToString();
			float timeout = ((CController.SRS232Port) port).timeout;
			txtRS232Timeout.Text = timeout.ToString();
			m_loading = false;
		}

		/// <summary>
		/// Same pattern as LoadRS232Port for TCPIPPorts[page - 1]: it shows host, TCP/IP port and
		/// timeout as text and selects the terminator by matching SListItem value, all while
		/// m_loading is true.
		/// </summary>
		private void LoadTCPIPPort(int page)
		{
			ValueType port = null;
			int i;
			beldaNor.SListItem item = null;
			int portIndex = page - 1;

			m_loading = true;
			port = AppMain.Controller.TCPIPPorts[portIndex];

			gboxTCPIPPort.Text = string.Format(beldaNor.CCaptions.GetCaption(1611), ((CController.STCPIPPort) port).portNumber); // Port {0}
			txtHostName.Text = ((CController.STCPIPPort) port).hostName;
			int tcpipPort = ((CController.STCPIPPort) port).tcpipPort;
			txtTCPIPPort.Text = tcpipPort.ToString();
			float timeout = ((CController.STCPIPPort) port).timeout;
			txtTCPIPTimeout.Text = timeout.ToString();
			for (i = 0; i < cmbTCPIPTerminator.Items.Count; i++)
			{
				item = (SListItem) cmbTCPIPTerminator.Items[i];
				if (item.Value == (int) ((CController.STCPIPPort) port).terminator)
				{
					cmbTCPIPTerminator.SelectedIndex = i;
					break;
				}
			}
			m_loading = false;
		}

		/// <summary>
		/// When the simulator is supported, the checkboxes mirror the controller. The enable
		/// checkbox is locked during a virtual connection, and collision errors can be toggled only
		/// while the simulator is on. On a virtual connection, precision and performance are read,
		/// and a failure is reported through MsgBox with the controller's error text.
		/// </summary>
		private void LoadSimulator()
		{
			int retVal;
			bool battaching = AppMain.Controller.IsVirtualConnection;

			if (AppMain.Controller.SimulatorSupported)
			{
				chkEnableSimulator.Checked = AppMain.Controller.SimulatorEnabled;
				chkGenCollisionError.Checked = AppMain.Controller.GenerateCollisionError;
				if (battaching)
					chkEnableSimulator.Enabled = false;
				chkGenCollisionError.Enabled = AppMain.Controller.SimulatorEnabled;
			}
			else
			{
				chkEnableSimulator.Enabled = false;
				chkGenCollisionError.Enabled = false;
			}

			if (battaching)
			{
				int performance = default(int);
				int precision = default(int);

				retVal = AppMain.Controller.GetVirtualSettings(ref precision, ref performance);
				if (retVal == 0)
				{
					txtPositionPrecision.Text = precision.ToString();
					txtPerformance.Text = performance.ToString();
				}
				else
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(retVal));
			}

			// The virtual controller group is editable only with a virtual connection and the
			// simulator enabled.
			if (battaching && AppMain.Controller.SimulatorEnabled)
				gboxVirtualController.Enabled = true;
			else
				gboxVirtualController.Enabled = false;
		}
	}
}
