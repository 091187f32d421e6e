/*
 * Builds the controller setup form's pages: the navigation tree, the options grid, the
 * remote-control input and output grids and the motor amplifier grid. It also shifts and resizes
 * controls according to the current language ID. The tree's nodes depend on the connection, simple
 * mode, simulator, fieldbus, firmware version and installed serial ports. The remote grids are
 * bound to empty tables first, and InitRemoteGrid then adds their columns and a "Bits" drop-down
 * list. The bit-list helpers fill that list with bits that no enabled signal is using, so
 * InitRemoteGrid must run before them. The option code helpers pass fixed 100-byte buffers to
 * ecCore and decode them as ASCII.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using beldaNor;

namespace beldaTo
{
	internal partial class frmSetupController : System.Windows.Forms.Form
	{
        
        //////////FORM METHODS
        #region FORM METHODS
        private void AddRemoteInListItems(int valueType, int firstBit, int lastBit)
        {
            Infragistics.Win.ValueListItem item = null;
            string itemValue = null;
            item = null;

            bool enableItem = false;
            // Both bounds are inclusive. Each bit is tested on its own, so the work grows with the
            // bit range times the number of inputs.
            for (int i = firstBit; i <= lastBit; i++)
            {
                bool bFoundBit = false;
                enableItem = false;

                // Linear search through every remote input. Only enabled signals count, so a
                // disabled signal's bit stays selectable.
                int j = -1;
                while (++j < AppMain.Controller.RemoteInputs.Length)
                {
                    if ((((CController.SRemoteSignal) AppMain.Controller.RemoteInputs[j]).Enabled) && (((CController.SRemoteSignal) AppMain.Controller.RemoteInputs[j]).Bit == i))
                    {
                        bFoundBit = true;
                        break;
                    }
                }

                if (bFoundBit == false)
                {
                    enableItem = true;
                    if (valueType == 0)
                    {
                        itemValue = i.ToString();
                    }
                    else if ((i % 16 == 0) && (i + 15 <= lastBit))
                    {
                        itemValue = string.Format("{0} - {1}", i, i + 15);
                    }
                    else
                    {
                        // Unaligned bits, or a tail too short for a full block, produce no entry
                        // even when they are free.
                        enableItem = false;
                    }
                }

                if (enableItem == true)
                {
                    // DataValue and DisplayText are the same string, so the grid cell stores the
                    // visible text, such as "16 - 31".
                    item = new ValueListItem();
                    item.DataValue = itemValue;
                    item.DisplayText = itemValue;
                    dgRemoteIn.DisplayLayout.ValueLists["Bits"].ValueListItems.Add(item);
                }
            }
        }

        /// <summary>
        /// Same as AddRemoteInListItems, but checks AppMain.Controller.RemoteOutputs and fills
        /// dgRemoteOut's "Bits" list. With valueType 0 each free bit is its own entry. Otherwise
        /// the entries are aligned 16-bit ranges, where only the starting bit is checked and the
        /// range must end at or before lastBit.
        /// </summary>
        private void AddRemoteOutListItems(int valueType, int firstBit, int lastBit)
        {
            Infragistics.Win.ValueListItem item = null;
            string itemValue = null;
            item = null;

            bool enableItem = false;
            for (int i = firstBit; i <= lastBit; i++)
            {
                bool bFoundBit = false;
                enableItem = false;
                
                int j = -1;
                // Only enabled outputs claim a bit. A matching bit stops the search at the first
                // hit.
                while (++j < AppMain.Controller.RemoteOutputs.Length)
                {
                    if ((((CController.SRemoteSignal)AppMain.Controller.RemoteOutputs[j]).Enabled) && (((CController.SRemoteSignal)AppMain.Controller.RemoteOutputs[j]).Bit == i))
                    {
                        bFoundBit = true;
                        break;
                    }
                }

                if (bFoundBit == false)
                {
                    enableItem = true;
                    if (valueType == 0)
                    {
                        itemValue = i.ToString();
                    }
                    else if ((i % 16 == 0) && (i + 15 <= lastBit))
                    {
                        itemValue = string.Format("{0} - {1}", i, i + 15);
                    }
                    else
                    {
                        enableItem = false;
                    }
                }

                if (enableItem == true)
                {
                    item = new ValueListItem();
                    item.DataValue = itemValue;
                    item.DisplayText = itemValue;
                    // The list must already have been created by InitRemoteGrid(dgRemoteOut).
                    // Items are only added here, so existing entries stay in place.
                    dgRemoteOut.DisplayLayout.ValueLists["Bits"].ValueListItems.Add(item);
                }
            }
        }
        
        private void EnetIPDefaults()
        {
        }
        
        /// <summary>
        /// Passes the option's numeric ID and the key code from GetOptionsKeyCode to
        /// ecCore.GetInfo1, which writes into a 100-byte buffer.
        /// </summary>
        private string GetOptionsEnableCode(CController.EOptions optionID)
        {
            byte[] b = null;

            b = new byte[100];

            // Refused: no code, which no entry matches (the empty buffer would compare equal to an empty entry).
            if (ecCore.GetInfo1((int) optionID, GetOptionsKeyCode(), b) < 0)
                return null;
            // The whole 100-byte buffer is decoded, so the string always has 100 characters. Any
            // bytes the call left at zero come through as '\0' characters.
            string s = System.Text.Encoding.ASCII.GetString(b);

            return s;
        }
        
        /// <summary>
        /// Builds a buffer from the controller's serial number and its MAC address, upper-cased
        /// before the call, so the letter case of the stored MAC does not change the result. Like
        /// the enable code, the result is the full 100 bytes decoded as ASCII.
        /// </summary>
        private string GetOptionsKeyCode()
        {
            byte[] b = null;
            
            b = new byte[100];
            ecCore.GetInfo2(AppMain.Controller.SerialNumber, AppMain.Controller.MACAddress.ToUpper(), b);
            string s = System.Text.Encoding.ASCII.GetString(b);

            return s;
        }
        
        /// <summary>
        /// Moves and resizes the configuration page's controls for the current language ID.
        /// Subtracting 1 maps ID 1 to case 0, ID 2 to case 1 and so on. IDs 4 and 5 share one
        /// layout, and ID 0 or any ID above 5 keeps the designer layout.
        /// </summary>
        private void InitControllerConfig()
        {
            int langID = ecCore.LangID;

			switch (langID - 1)
			{
				// Language ID 1: aligns the editable fields and the password button at x = 164 and
				// widens the control-device combo and its label to 120.
				case 0:
                    ((System.Windows.Forms.Control) txtControllerName).Left = 164;
                    ((System.Windows.Forms.Control) txtIPAddress).Left = 164;
                    ((System.Windows.Forms.Control) txtIPMask).Left = 164;
                    ((System.Windows.Forms.Control) txtGateway).Left = 164;
                    ((System.Windows.Forms.Control) cmbUSBSpeed).Left = 164;
                    ((System.Windows.Forms.Control) cmbControlDevice).Left = 164;
                    ((System.Windows.Forms.Control) cmbControlDevice).Width = 120;
                    ((System.Windows.Forms.Control) btnChangePassword).Left = 164;
                    ((System.Windows.Forms.Control) lblControlDevice).Width = 120;
					break;
				// Language ID 2: moves the USB speed label down and makes it taller (32),
				// presumably so a longer caption can wrap, and widens the combo.
				case 1:
                    ((System.Windows.Forms.Control) lblUSBSpeed).Top = 168;
                    ((System.Windows.Forms.Control) lblUSBSpeed).Height = 32;
                    ((System.Windows.Forms.Control) cmbUSBSpeed).Width = 132;
					break;
                // Language ID 3 also moves the password label down to 252, like IDs 4 and 5, but
                // with a width of 106 instead of 110.
                case 2:
                    ((System.Windows.Forms.Control) lblControlDevice).Top = 208;
                    ((System.Windows.Forms.Control) lblControlDevice).Height = 32;
                    ((System.Windows.Forms.Control) lblControllerPassword).Width = 106;
                    ((System.Windows.Forms.Control) lblControllerPassword).Top = 252;
                    break;
                case 3:
                case 4:
                    ((System.Windows.Forms.Control) lblControllerPassword).Width = 110;
                    ((System.Windows.Forms.Control) lblControllerPassword).Top = 252;
					break;
			}
        }
        
        /// <summary>
        /// Turns on the horizontal scrollbar of the preferences list only for language IDs 1, 2 and
        /// 3. ID 0 and IDs 4 and above keep the designer setting.
        /// </summary>
        private void InitControllerPrefs()
        {
            int langID = ecCore.LangID;

			if (langID > 0)
			{
				if (langID < 4)
				{
                    ((System.Windows.Forms.ListBox) chkListControllerPrefs).HorizontalScrollbar = true;
				}
			}
        }
        
        /// <summary>
        /// Builds a three-column table from the controller's options and binds it to dgOptions. It
        /// then styles the grid as a read-only list with fixed columns and no selection. Only
        /// options marked Available get a row, so the row count can be smaller than Options.Length.
        /// </summary>
        private void InitOptionsGrid()
        {
            //GRID
            UltraGridColumn column = null;
            Infragistics.Win.Appearance appearanceColumn = null;
            Infragistics.Win.Appearance appearanceHeader = null;
            appearanceColumn = new Infragistics.Win.Appearance();
            appearanceHeader = new Infragistics.Win.Appearance();

            // Shared styling is applied before binding. The column settings below need the band
            // that binding creates, so they come after DataSource is set.
            beldaNor.Utils.InitGridAppearance(dgOptions);

            //POPULATE THE DATATABLE
            DataTable options = new System.Data.DataTable("TableOptions");
            DataColumn myDataColumn = null;
            DataRow myDataRow = null;
            myDataColumn = null;
            myDataRow = null;

            myDataColumn = new DataColumn("Option", Type.GetType("System.String"));
            options.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn("Enabled", Type.GetType("System.Boolean"));
            options.Columns.Add(myDataColumn);

            // Holds each row's option as an int, because the enum is cast when the row is filled.
            // The column is hidden below, but it lets a row be matched back to its
            // CController.EOptions value.
            myDataColumn = new DataColumn("OptionID", Type.GetType("System.Int32"));
            options.Columns.Add(myDataColumn);

            for (int i = 0; i < AppMain.Controller.Options.Length; i++)
            {
                if (AppMain.Controller.Options[i].Available == true)
                {
                    myDataRow = options.NewRow();
                    myDataRow["Option"] = AppMain.Controller.Options[i].Name;
                    myDataRow["Enabled"] = AppMain.Controller.Options[i].Enabled;
                    myDataRow["OptionID"] = (int) AppMain.Controller.Options[i].OptionID;
                    options.Rows.Add(myDataRow);
                }
            }
            dgOptions.DataSource = options;

            //GRID
            Infragistics.Win.UltraWinGrid.UltraGridBand gridBand = dgOptions.DisplayLayout.Bands[0];

            appearanceColumn.TextHAlign = Infragistics.Win.HAlign.Left;
            appearanceColumn.TextVAlign = Infragistics.Win.VAlign.Middle;
            appearanceHeader.TextHAlign = Infragistics.Win.HAlign.Center;
            appearanceHeader.TextVAlign = Infragistics.Win.VAlign.Middle;

            column = gridBand.Columns[0];
            column.CellAppearance = appearanceColumn;
            column.Width = beldaNor.Utils.ScaleX(107);
            column.CellActivation = Activation.NoEdit;

            // The default header appearance is left-aligned, but both visible columns override it
            // with the centred header appearance below.
            dgOptions.DisplayLayout.Override.HeaderAppearance = appearanceColumn;
            column.Header.Caption = beldaNor.CCaptions.GetCaption(256);
            column.Header.Appearance = appearanceHeader;

            column = gridBand.Columns[1];
            column.Width = beldaNor.Utils.ScaleX(55);
            // The Enabled cells reuse the centred header appearance, so the check values sit in
            // the middle of the column.
            column.CellAppearance = appearanceHeader;
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = beldaNor.CCaptions.GetCaption(257);
            column.Header.Appearance = appearanceHeader;

            column = gridBand.Columns[2];
            column.Hidden = true;

            //GENERAL SETTINGS
            dgOptions.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
            dgOptions.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            dgOptions.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            dgOptions.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            dgOptions.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            dgOptions.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            dgOptions.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            dgOptions.DisplayLayout.Override.SelectTypeCell = SelectType.None;
        }
        
        private void InitTree()
        {
            System.Windows.Forms.TreeNode parentNode = null;
            int index;
            int slot;
            string stxtItemCaption = null;
            System.Windows.Forms.TreeNode fbusNode = null;
            stxtItemCaption = null;

            bool isControllerVirtual = AppMain.Controller.IsVirtualConnection;
            
            // Keeps the selected node highlighted while focus is on the page controls.
            this.treeController.HideSelection = false;
            this.treeController.Nodes.Add("ControllerGeneral", beldaNor.CCaptions.GetCaption(2098));
            this.treeController.Nodes.Add("ControllerConfig", beldaNor.CCaptions.GetCaption(2160));
            this.treeController.Nodes.Add("ControllerPrefs", beldaNor.CCaptions.GetCaption(2100));
            
            if (!ecCore.SimpleMode && !isControllerVirtual)
            {
                this.treeController.Nodes.Add("ControllerOptions", beldaNor.CCaptions.GetCaption(2099));
            }

            if (AppMain.Simulator.Enabled)
            {
                this.treeController.Nodes.Add("Simulator", beldaNor.CCaptions.GetCaption(3342));
            }

            parentNode = this.treeController.Nodes.Add("Robot", beldaNor.CCaptions.GetCaption(2104));
            parentNode.Nodes.Add("RobotModel", beldaNor.CCaptions.GetCaption(2105));
            parentNode.Nodes.Add("RobotConfig", beldaNor.CCaptions.GetCaption(2106));
            
            if (!isControllerVirtual)
            {
                parentNode.Nodes.Add("RobotCalibration", beldaNor.CCaptions.GetCaption(2107));
                parentNode.Nodes.Add("RobotAmps", beldaNor.CCaptions.GetCaption(2158));
            }

            parentNode = this.treeController.Nodes.Add("IOStandard", beldaNor.CCaptions.GetCaption(2109));
            
            // Any fieldbus type adds the slave and its General page. Of the types shown, only
            // EthernetIP adds an extra child page.
            if (AppMain.Controller.FieldbusType != CController.EFbusType.None)
            {
                fbusNode = parentNode.Nodes.Add("FieldbusSlave", beldaNor.CCaptions.GetCaption(1584));
                fbusNode.Nodes.Add("FieldbusSlaveGeneral", beldaNor.CCaptions.GetCaption(2098));

                switch (AppMain.Controller.FieldbusType)
                {
                    case CController.EFbusType.EthernetIP:
                        fbusNode.Nodes.Add("EthernetIP", beldaNor.CCaptions.GetCaption(3139));
                        break;
                }
            }
            
            parentNode = this.treeController.Nodes.Add("RemoteControl", beldaNor.CCaptions.GetCaption(2101));
            parentNode.Nodes.Add("RemoteControlInputs", beldaNor.CCaptions.GetCaption(1463));
            parentNode.Nodes.Add("RemoteControlOutputs", beldaNor.CCaptions.GetCaption(1464));
            
            // A CompareVersions result of 0 or more is taken as meaning the firmware is at or
            // above the given version.
            if (beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.7.1.0") >= 0)
            {
                parentNode.Nodes.Add("RemoteEthernet", beldaNor.CCaptions.GetCaption(3297));
            }

            bool bRCSAppver = false;
            if (AppMain.Controller.ControllerType == CController.EControllerType.RC90)
            {
                bRCSAppver = beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "3.1.0.5") >= 0;
            }
            else
            {
                bRCSAppver = beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.12.0.0") >= 0;
            }
            
            // parentNode still points to the RemoteControl node, so this page appears under it. It
            // needs both remote RS232 support and serial port 0 installed.
            if ((AppMain.Controller.RemoteRS232Supported == true) && (((CController.SRS232Port) AppMain.Controller.RS232Ports[0]).installed == true))
            {
                parentNode.Nodes.Add("RemoteRS232", beldaNor.CCaptions.GetCaption(3380));
            }
            
            // The same caption is a format string for both port lists. Its {0} receives the port
            // number.
            stxtItemCaption = beldaNor.CCaptions.GetCaption(2108);
            if (!ecCore.SimpleMode)
            {
                // The RS232 branch is created only if port 0 is installed. Ports 1 to 7 are then
                // listed only when port 0 is.
                if (((CController.SRS232Port) AppMain.Controller.RS232Ports[0]).installed)
                {
                    parentNode = this.treeController.Nodes.Add("RS232", beldaNor.CCaptions.GetCaption(2102));
                
                    // index runs 1–8 for the node key and slot runs 0–7 for the array, so
                    // RS232Ports needs at least 8 entries. The caption shows the port's own
                    // portNumber, not index, and uninstalled slots leave gaps in the keys.
                    for (index = 1, slot = 0; index < 9; index = index + 1, slot = slot + 1)
                    {
                        if (((CController.SRS232Port) AppMain.Controller.RS232Ports[slot]).installed == true)
                        {
                            parentNode.Nodes.Add("RS232Port" + index.ToString(), string.Format(stxtItemCaption, ((CController.SRS232Port) AppMain.Controller.RS232Ports[slot]).portNumber));
                        }
                    }
                }
                
                parentNode = this.treeController.Nodes.Add("TCPIP", beldaNor.CCaptions.GetCaption(2103));
                // Always adds eight TCP/IP port pages. Example: index 1 gives key "TCPIPPort1"
                // with caption number 201, and index 8 gives "TCPIPPort8" with 208.
                for (index = 1; index < 9; index = index + 1)
                {
                    parentNode.Nodes.Add("TCPIPPort" + index.ToString(), string.Format(stxtItemCaption, (index + 200)));
                }
            }
        }
        
        /// <summary>
        /// Sets up the remote-control pages in a fixed order. It creates and binds empty tables,
        /// lays out the Ethernet fields for the language, and reloads the controller's remote
        /// signal lists. After the grids have their columns, it fills the inputs, outputs, Ethernet
        /// and RS232 pages. The grids must be initialised before the Load calls fill them.
        /// </summary>
        private void InitRemoteControl()
        {
            m_dataTableRemoteIn = new System.Data.DataTable("TableRemoteIn");
            m_dataTableRemoteOut = new System.Data.DataTable("TableRemoteOut");
            // Binding the empty tables first is required, because InitRemoteGrid reads
            // grid.DataSource back as a DataTable and adds the columns to it.
            dgRemoteIn.DataSource = m_dataTableRemoteIn;
            dgRemoteOut.DataSource = m_dataTableRemoteOut;

            int langID = ecCore.LangID;
            // Same language mapping as the config page: ID 1 is case 0, ID 2 keeps the designer
            // layout, IDs 4 and 5 share one layout, and other IDs change nothing.
            switch (langID - 1)
            {
                case 0:
                    ((System.Windows.Forms.Control) lblRemoteEthernetPort).Left = 64;
                    ((System.Windows.Forms.Control) lblRemoteEthernetTerminator).Left = 64;
                    ((System.Windows.Forms.Control) lblRemoteEthernetTimeout).Left = 64;
                    ((System.Windows.Forms.Control) lblRemoteEthernetPassword).Left = 64;
                    ((System.Windows.Forms.Control) lblRemoteEthernetPassword).Width = 80;
                    ((System.Windows.Forms.Control) lblRemoteEthernetSeconds).Left = 232;
                    ((System.Windows.Forms.Control) txtRemoteEthernetTCPIPPort).Left = 176;
                    ((System.Windows.Forms.Control) cmbRemoteEthernetTerminator).Left = 176;
                    ((System.Windows.Forms.Control) txtRemoteEthernetTimeout).Left = 176;
                    ((System.Windows.Forms.Control) btnRemoteEthernetPassword).Left = 176;
                    break;

                case 1:
                    break;

                case 2:
                    ((System.Windows.Forms.Control) lblRemoteEthernetPort).Left = 82;
                    ((System.Windows.Forms.Control) lblRemoteEthernetTerminator).Left = 82;
                    ((System.Windows.Forms.Control) lblRemoteEthernetTimeout).Left = 82;
                    ((System.Windows.Forms.Control) lblRemoteEthernetPassword).Left = 82;
                    ((System.Windows.Forms.Control) lblRemoteEthernetPassword).Width = 80;
                    ((System.Windows.Forms.Control) lblRemoteEthernetSeconds).Left = 218;
                    ((System.Windows.Forms.Control) txtRemoteEthernetTCPIPPort).Left = 162;
                    ((System.Windows.Forms.Control) cmbRemoteEthernetTerminator).Left = 162;
                    ((System.Windows.Forms.Control) txtRemoteEthernetTimeout).Left = 162;
                    ((System.Windows.Forms.Control) btnRemoteEthernetPassword).Left = 162;
                    break;

                case 3:
                case 4:
                    ((System.Windows.Forms.Control) lblRemoteEthernetSeconds).Left = 228;
                    ((System.Windows.Forms.Control) txtRemoteEthernetTCPIPPort).Left = 172;
                    ((System.Windows.Forms.Control) cmbRemoteEthernetTerminator).Left = 172;
                    ((System.Windows.Forms.Control) txtRemoteEthernetTimeout).Left = 172;
                    ((System.Windows.Forms.Control) btnRemoteEthernetPassword).Left = 172;
                    break;
            }

            // Five characters are enough for any TCP port number up to 65535.
            txtRemoteEthernetTCPIPPort.MaxLength = 5;
            
            // The controller's input and output signal lists are loaded before the grids are
            // filled from them.
            AppMain.Controller.LoadRemoteInputs();
            AppMain.Controller.LoadRemoteOutputs();

            InitRemoteGrid(dgRemoteIn);
            InitRemoteGrid(dgRemoteOut);
            LoadRemoteControlInputs();
            LoadRemoteControlOutputs();
            LoadRemoteEthernet();
            LoadRemoteRS232();
        }
        
        /// <summary>
        /// Adds Signal, Bit and Index columns to the DataTable already bound to grid and configures
        /// the band. Captions are chosen by whether grid is dgRemoteIn, so any other grid gets the
        /// output captions. The Bit column becomes a drop-down over a new "Bits" value list, which
        /// the AddRemote*ListItems helpers fill. It should run once per grid, because it adds the
        /// columns and the "Bits" list each time.
        /// </summary>
        private void InitRemoteGrid(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            UltraGridColumn column = null;
            Infragistics.Win.UltraWinGrid.UltraGridBand gridBand = null;
            DataColumn myDataColumn = null;
            Infragistics.Win.Appearance appearanceColumn = null;
            Infragistics.Win.Appearance appearanceHeader = null;
            DataTable remote;
            appearanceColumn = new Infragistics.Win.Appearance();
            appearanceHeader = new Infragistics.Win.Appearance();
            remote = null;
            myDataColumn = null;
            gridBand = null;
            column = null;

            beldaNor.Utils.InitGridAppearance(grid);
            // The cast throws if DataSource is not a DataTable, so the table must be bound before
            // this call.
            remote = (DataTable) grid.DataSource;
            myDataColumn = new DataColumn("Signal", Type.GetType("System.String"));
            remote.Columns.Add(myDataColumn);

            // Bit is a string column because the drop-down values are strings such as "5" or "16 -
            // 31".
            myDataColumn = new DataColumn("Bit", Type.GetType("System.String"));
            remote.Columns.Add(myDataColumn);

            // Index is an int, hidden below. It sits with each row next to the visible Signal and
            // Bit values.
            myDataColumn = new DataColumn("Index", Type.GetType("System.Int32"));
            remote.Columns.Add(myDataColumn);
            
            //GRID
            gridBand = grid.DisplayLayout.Bands[0];
            appearanceColumn.TextHAlign = Infragistics.Win.HAlign.Left;
            appearanceColumn.TextVAlign = Infragistics.Win.VAlign.Middle;
            appearanceHeader.TextHAlign = Infragistics.Win.HAlign.Center;
            appearanceHeader.TextVAlign = Infragistics.Win.VAlign.Middle;

            column = gridBand.Columns[0];
            column.CellAppearance = appearanceColumn;
            column.Width = beldaNor.Utils.ScaleX(110);
            column.CellActivation = Activation.NoEdit;

            if (Object.ReferenceEquals(grid, dgRemoteIn) == true)
            {
                column.Header.Caption = CCaptions.GetCaption(2116);
            }
            else
            {
                column.Header.Caption = CCaptions.GetCaption(2118);
            }

            column = gridBand.Columns[1];
            column.Width = beldaNor.Utils.ScaleX(80);
            column.CellAppearance = appearanceColumn;

            grid.DisplayLayout.ValueLists.Add("Bits");
            // The list is created here and starts empty, so the cell choices are whatever the
            // AddRemote*ListItems calls add later.
            column.ValueList = grid.DisplayLayout.ValueLists["Bits"];
            // DropDownList limits the Bit cell to entries in the "Bits" list, with no free typing.
            column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            
            if (Object.ReferenceEquals(grid, dgRemoteIn) == true)
            {
                column.Header.Caption = CCaptions.GetCaption(2117);
            }
            else
            {
                column.Header.Caption = CCaptions.GetCaption(2119);
            }
            
            column = gridBand.Columns[2];
            column.Hidden = true;

            //GENERAL SETTINGS
            gridBand.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridBand.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            gridBand.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;

            grid.DisplayLayout.MaxColScrollRegions = 1;
            grid.DisplayLayout.MaxRowScrollRegions = 1;
            grid.DisplayLayout.Override.HeaderAppearance = appearanceHeader;
            grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            grid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            grid.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            grid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            grid.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
            grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;

            int langID = ecCore.LangID;
			// Only language ID 0, when the default language is 1, and language ID 1 get a fixed
			// size. The height is 194 on Windows 2000 and 198 elsewhere, and other IDs keep the
			// designer size.
			switch (langID)
			{
				case 0:
                    if (AppMain.Preferences.Language.DefaultLangID == 1)
                    {
                        if (ecCore.OperatingSystem == EOperatingSystem.Windows2000)
                        {
                            grid.Size = new System.Drawing.Size(210, 194);
                        }
                        else
                        {
                            grid.Size = new System.Drawing.Size(210, 198);
                        }
                    }
					break;
				case 1:
                    if (ecCore.OperatingSystem == EOperatingSystem.Windows2000)
                    {
                        grid.Size = new System.Drawing.Size(210, 194);
                    }
                    else
                    {
                        grid.Size = new System.Drawing.Size(210, 198);
                    }
					break;
			}
        }
        
        /// <summary>
        /// Shows the amplifier power of joints 1–6 in dgRobotAmps. The controller supplies one amp
        /// code per axis, and each code is turned into a wattage label. Column widths and grid
        /// position depend on the language, and the height is computed last from the final layout.
        /// </summary>
        private void InitRobotAmpsGrid()
        {
            //GRID DATA
            UltraGridColumn column = null;
            Infragistics.Win.Appearance appearanceHeader = null;
            string strPower;
            DataTable robot;
            int joint;
            DataRow motorRow;
            DataColumn myDataColumn;
            Infragistics.Win.UltraWinGrid.UltraGridBand gridBand;
            int amp;
            int[] axisArray = null;
            robot = null;
            motorRow = null;
            myDataColumn = null;
            strPower = null;
            gridBand = null;
            column = null;

            // GetMotorAmpData fills axisArray by reference, and the loop below reads axisArray[0]
            // to axisArray[5]. The array must therefore have at least six entries; otherwise the
            // index throws.
            int supportedAxis = AppMain.Controller.GetMotorAmpData(ref axisArray);
            appearanceHeader = new Infragistics.Win.Appearance();
            beldaNor.Utils.InitGridAppearance(dgRobotAmps);

            //POPULATE THE DATATABLE
            robot = new System.Data.DataTable("TableRobotAmps");
            myDataColumn = new DataColumn("Joint", Type.GetType("System.Int32"));
            robot.Columns.Add(myDataColumn);
            myDataColumn = new DataColumn("Power", Type.GetType("System.String"));
            robot.Columns.Add(myDataColumn);

            // Exactly six rows, one per joint, are always added, whatever number GetMotorAmpData
            // returns.
            for (joint = 1; joint < 7; joint++)
            {
                motorRow = robot.NewRow();
                
                motorRow["Joint"] = joint;
                amp = axisArray[joint-1];
                // Codes 0–4 map to 50, 100, 200, 400 and 750 W. For example, axisArray[2] = 3
                // gives joint 3 the label "400W", and any other code shows caption 2909.
                switch (amp)
                {
                    case 0:
                        strPower = "50W";
                        break;
                    case 1:
                        strPower = "100W";
                        break;
                    case 2:
                        strPower = "200W";
                        break;
                    case 3:
                        strPower = "400W";
                        break;
                    case 4:
                        strPower = "750W";
                        break;
                    default:
                        strPower = beldaNor.CCaptions.GetCaption(2909);
                        break;
                }
                motorRow["Power"] = strPower;

                robot.Rows.Add(motorRow);
            }
            dgRobotAmps.DataSource = robot;

            //GRID
            gridBand = dgRobotAmps.DisplayLayout.Bands[0];

            appearanceHeader.TextHAlign = Infragistics.Win.HAlign.Center;
            appearanceHeader.TextVAlign = Infragistics.Win.VAlign.Middle;

            column = gridBand.Columns[0];
            column.CellAppearance = appearanceHeader;
            // Language ID 3 needs a wider Joint column (66 instead of 50), and ID 2 a wider Power
            // column (90 instead of 80).
            if (ecCore.LangID == 3)
            {
                column.Width = beldaNor.Utils.ScaleX(66);
            }
            else
            {
                column.Width = beldaNor.Utils.ScaleX(50);
            }
            
            column.CellActivation = Activation.NoEdit;
            dgRobotAmps.DisplayLayout.Override.HeaderAppearance = appearanceHeader;
            column.Header.Caption = beldaNor.CCaptions.GetCaption(2822);

            column = gridBand.Columns[1];
            if (ecCore.LangID == 2)
            {
                column.Width = beldaNor.Utils.ScaleX(90);
            }
            else
            {
                column.Width = beldaNor.Utils.ScaleX(80);
            }
            column.CellAppearance = appearanceHeader;
            column.CellActivation = Activation.NoEdit;
            column.Header.Caption = beldaNor.CCaptions.GetCaption(2823);

            //FIXUP
            int langID = ecCore.LangID;
			// The grid width tracks the column widths: 142 for ID 2 and 148 for ID 3, with the
			// grid also moved left, and 132 otherwise. The height 128 is replaced by the
			// calculation at the end.
			switch (langID)
			{
                case 2:
                    ((System.Windows.Forms.Control) dgRobotAmps).Left = 86;
                    ((System.Windows.Forms.Control) dgRobotAmps).Size = new System.Drawing.Size(142, 128);
                    break;
                case 3:
                    ((System.Windows.Forms.Control) dgRobotAmps).Left = 84;
                    ((System.Windows.Forms.Control) dgRobotAmps).Size = new System.Drawing.Size(148, 128);
                    break;
                default:
                    ((System.Windows.Forms.Control) dgRobotAmps).Size = new System.Drawing.Size(132, 128);
					break;
			}

            //GENERAL SETTINGS
            dgRobotAmps.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.None;
            dgRobotAmps.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            dgRobotAmps.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            dgRobotAmps.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            dgRobotAmps.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            dgRobotAmps.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            dgRobotAmps.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            dgRobotAmps.DisplayLayout.Override.SelectTypeCell = SelectType.None;

            //SOME MORE ADJUSTMENTS
            dgRobotAmps.Height = beldaNor.Utils.CalcGridHeight(dgRobotAmps);
        }
        #endregion
     }
}
