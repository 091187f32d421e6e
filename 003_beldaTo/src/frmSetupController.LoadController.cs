/*
 * Fills the controller setup form's pages from the connected controller. Each Load method reads
 * values through AppMain.Controller and writes them into labels, text boxes, combo boxes, a
 * checked list and grids. Several methods also move controls according to ecCore.LangID, and they
 * disable or leave out entries depending on a virtual connection, firmware version checks and
 * support flags. LoadFbusSlave picks a layout by fieldbus type and then calls LoadEnetIP or
 * LoadProfinet; those two move controls only while m_loading is set, so values can be reloaded
 * without repeating the layout.
 */
using System.Data;
using System.Windows.Forms;
using System.Threading;
using beldaNor;

namespace beldaTo
{
	internal partial class frmSetupController : System.Windows.Forms.Form
	{

        #region Methods

        /// <summary>
        /// Reads the network, name, password, USB speed and jog device settings into the config
        /// controls. The mask, gateway, password and USB speed are also kept in form fields, and
        /// right after loading those fields hold the same values as their controls.
        /// </summary>
        private void LoadControllerConfig()
        {
            bool bVirtual;
            int iTemp;
            // strTemp starts as null because C# only allows a definitely assigned variable to be
            // passed by ref; the call below replaces it with the address.
            string strTemp = null;
            byte btUSBSpeed;

            // Virtual controller flag
            bVirtual = AppMain.Controller.IsVirtualConnection;

            // setup max lengths, load controller properties
            txtIPAddress.MaxLength = 15;
            txtGateway.MaxLength = 15;
            // Both values come back by ref: the address goes through the local strTemp, while the
            // mask lands directly in m_ipMask.
            AppMain.Controller.GetIPAddressAndMask(ref strTemp, ref m_ipMask);
            txtIPAddress.Text = strTemp;
            txtIPMask.MaxLength = 15;
            txtIPMask.Text = m_ipMask;
            AppMain.Controller.GetGateway(ref m_ipGateway);
            txtGateway.Text = m_ipGateway;
            txtControllerName.Text = AppMain.Controller.GetName();
            AppMain.Controller.GetPassword(ref m_oldPassword);
            // m_newPassword starts equal to the old password, so the two differ only once
            // something else in the form assigns a new one.
            m_newPassword = m_oldPassword;

            // Clearing first keeps repeated calls from appending duplicate entries; the control
            // device combo below is cleared for the same reason.
            cmbUSBSpeed.Items.Clear();
            cmbUSBSpeed.Items.Add(CCaptions.GetCaption((int)ERC5.Key_SETUP_CON_fast_speed_67_1_63_test_34));   
            cmbUSBSpeed.Items.Add(CCaptions.GetCaption((int)ERC5.Key_SETUP_CON_normal_speed_31_USB_11_32));   
            AppMain.Controller.GetUSBSpeed(ref m_oldUSBSpeed);
            btUSBSpeed = (byte)m_oldUSBSpeed;
            // The two entries are added in the order of the stored speed code: 0 selects the first
            // and 1 the second. Any other value leaves the combo with no selection, because
            // Items.Clear has already reset SelectedIndex to -1.
            switch (btUSBSpeed)
            {
                case 0: cmbUSBSpeed.SelectedIndex = 0; break;
                case 1: cmbUSBSpeed.SelectedIndex = 1; break;
                default: break;
            }

            // Jog Device

            cmbControlDevice.Items.Clear();
            // Each entry carries its device code as Value. Codes are added in the order 0, 1, 3,
            // 4, 2, and codes 3 and 4 appear only when their checks pass, so an item's position is
            // not its code.
            cmbControlDevice.Items.Add(new SListItem(CCaptions.GetCaption((int)ERC5.Key_PARAM__67_11_CAP_none_14), 0));
            cmbControlDevice.Items.Add(new SListItem(CCaptions.GetCaption((int)ERC5.Key_Joystick), 1));
            if (Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.7.1.0") >= 0)
            {
                cmbControlDevice.Items.Add(new SListItem(CCaptions.GetCaption((int)ERC5.Key_gamepad__47_less_48_tight_53_1_50_32LJM), 3));
            }
            // Code 4 also requires a non-virtual connection, so a virtual controller never offers
            // it, whatever its firmware.
            if (!bVirtual && Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.12.0.0") >= 0)
            {
                cmbControlDevice.Items.Add(new SListItem(CCaptions.GetCaption((int)ERC5.Key_eHosei), 4));
            }
            cmbControlDevice.Items.Add(new SListItem(CCaptions.GetCaption((int)ERC5.Key_USB_32game_32Pad_49), 2));

            for (iTemp = 0; iTemp < cmbControlDevice.Items.Count; iTemp++)
            {
                if ((int)AppMain.Controller.ControlDevice == ((SListItem)(cmbControlDevice.Items[iTemp])).Value)
                {
                    cmbControlDevice.SelectedIndex = iTemp;
                    break;
                };
            }

            // Disable manual entry fields if this is a virtual controller.
            lblIPAddress.Enabled = !bVirtual;
            // Address, mask, gateway, USB speed and password controls are editable only on a real
            // connection; a virtual controller shows the loaded values greyed out, while the name
            // box stays enabled.
            txtIPAddress.Enabled = !bVirtual;

            lblIPMask.Enabled = !bVirtual;
            txtIPMask.Enabled = !bVirtual;

            lblGateway.Enabled = !bVirtual;
            txtGateway.Enabled = !bVirtual;

            lblUSBSpeed.Enabled = !bVirtual;
            cmbUSBSpeed.Enabled = !bVirtual;
            lblControllerPassword.Enabled = !bVirtual;
            btnChangePassword.Enabled = !bVirtual;

        }

        /// <summary>
        /// Fills read-only labels with the serial number, firmware, MAC address, project name and
        /// controller date and time; the project GUID is read but not shown.
        /// </summary>
        private void LoadControllerGeneral()
        {
            string strDateTime, strProjName;
            // These locals are set to null before use because they are passed by ref, which needs
            // definitely assigned variables.
            string strProjGUID = null;

            strProjName = null;
            strDateTime = null;

            // Only language ID 3 moves the value labels, all five to the same left edge of 160 so
            // they stay in one column; this happens before their texts are set.
            if (ecCore.LangID == 3)
            {
                lblControllerSerial.Left	= 160;
                lblMACAddress.Left			= 160;
                lblFirmware.Left			= 160;
                lblDateTime.Left			= 160;
                lblProjectName.Left			= 160;
            }

            lblControllerSerial.Text	= AppMain.Controller.SerialNumber;
            lblFirmware.Text		    = AppMain.Controller.FirmwareVersion;
            lblMACAddress.Text          = AppMain.Controller.MACAddress;
            AppMain.Controller.GetProjectNameAndGUID(ref strProjName, ref strProjGUID);
            lblProjectName.Text         = strProjName;
            AppMain.Controller.GetDateTime(ref strDateTime);
            lblDateTime.Text            = strDateTime;

        }	// LoadControllerGeneral()

        /// <summary>
        /// Moves the I/O grid to x = 10 for language ID 2 before InitStandardIOGrid fills it.
        /// </summary>
        private void LoadControllerIO()
        {
            // Adjust the location of the grid for controller I/O for this language
			if (ecCore.LangID == 2)
			{
				dgStandardIO.Left = 10;
			}

			InitStandardIOGrid();

        }	// LoadControllerIO()

        /// <summary>
        /// Shows the key code from GetOptionsKeyCode, then builds the options grid through
        /// InitOptionsGrid.
        /// </summary>
        private void LoadControllerOptions()
        {
            txtOptionsKeyCode.Text = GetOptionsKeyCode();

            InitOptionsGrid();

        }

        /// <summary>
        /// Rebuilds the preferences checked list. Each AddItem call takes a caption key, a boolean
        /// and the current setting. The boolean follows the same !bVirtual pattern that enables
        /// controls in LoadControllerConfig, in one entry combined with a firmware check. Several
        /// entries are added only when the controller reports support, so the positions of later
        /// entries vary between controllers.
        /// </summary>
        private void LoadControllerPrefs()
        {
            bool bVirtual, bValue = false;
            int iValue = 0;
            int iHandle = 0;

            bVirtual = AppMain.Controller.IsVirtualConnection;

            // load controller Preferences
            iHandle = AppMain.Controller.LoadControllerPrefs();

            // Clearing first lets the method run again without duplicating entries.
            chkListControllerPrefs.Items.Clear();
            chkListControllerPrefs.AddItem((int)ERC5.Key_Reset_outputs_off, true, AppMain.Controller.ResetOutputsOff);
            chkListControllerPrefs.AddItem((int)ERC5.Key_E_stop_outputs_off, !bVirtual, AppMain.Controller.EstopOutputsOff);

            chkListControllerPrefs.AddItem((int)ERC5.Key_Motion_with_32S_45_free, true, AppMain.Controller.MotionWithSFree);
            chkListControllerPrefs.AddItem((int)ERC5.Key_Supports_32motion_32stop_32on_32IO_32change, true, AppMain.Controller.WalkStopsOnIO);

            chkListControllerPrefs.AddItem((int)ERC5.Key_Run_32without_32Motor_32ON_32_40dry_32run_41, !bVirtual, AppMain.Controller.DryRun);
            chkListControllerPrefs.AddItem((int)ERC5.Key_Virtual_32IO_32states, !bVirtual, AppMain.Controller.VirtualIO);


            bool bIPRCSERR;
            // The setting comes back as an int, and only 1 counts as checked; 0 or any other
            // value, such as 2, leaves the entry unchecked.
            AppMain.Controller.GetIncludeProjectInStatus(ref iValue);
            if (iValue == 1)
            {
                bIPRCSERR = true;
            }
            else
            {
                bIPRCSERR = false;
            }
            chkListControllerPrefs.AddItem((int)ERC5.Key_Stop_32and_32Error_32Scripts, !bVirtual, bIPRCSERR);

            // Stop On SafeGate Open
            if (Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.1.0.6") >= 0)
            {
                bValue = true;
            }
            else
            {
                bValue = false;
            }
            chkListControllerPrefs.AddItem((int)ERC5.Key_Stop_32on_32SG_32open, bValue && !bVirtual, AppMain.Controller.StopOnSGOpen);

            chkListControllerPrefs.AddItem((int)ERC5.Key_PDP_COMMA_32P_COM_32to_32P_32control, true, AppMain.Controller.PtpCP);

            if (AppMain.Controller.AutoLJMSupported)
                chkListControllerPrefs.AddItem((int)ERC5.Key_MAIN_34ERC5_Prefs_46Auto_32LJM_34, true, AppMain.Controller.AutoLJM);

            // Disable teaching when LJM mode is active
            if (AppMain.Controller.SupportedVersions.RC546)
                chkListControllerPrefs.AddItem((int)ERC5.Key_MAIN_34ERC5_Prefs_46Disable_32Teaching_32When_32LJM_34, true, AppMain.Controller.DisableTeachModeLJM);


            // Entries behind AutoLJMSupported, RC546 and DisablePointFlagCheckSupported are left
            // out entirely, not added with a false flag as the virtual-connection cases are.
            if (AppMain.Controller.DisablePointFlagCheckSupported)
                chkListControllerPrefs.AddItem((int)ERC5.Key_FLAGS, true, AppMain.Controller.DisablePointFlagsCheck);

            // This entry is added with false as its second argument for every connection type,
            // while its checked state still comes from TeachMotorOffByEnableSwitch.
            chkListControllerPrefs.AddItem((int)ERC5.Key_Turn_32off_32teach_32servo_32when_32mode_32switch_32is_32disabled, false, AppMain.Controller.TeachMotorOffByEnableSwitch);

            // Robot Maintenance Data
            if (AppMain.Controller.SupportedVersions.RC547)
            {
                // The three maintenance entries are added together, and only when RC547 is set.
                chkListControllerPrefs.AddItem((int)ERC5.Key_SETUP_CON_enable_32perform_32robot_32maintenance_32data, true, AppMain.Controller.EnableRobotMaintenanceData);
                chkListControllerPrefs.AddItem((int)ERC5.Key_SETUP_CON_in_32case_32of_32forced_32power_32low_32reversed, true, AppMain.Controller.ForcePowerLowReversed);
                chkListControllerPrefs.AddItem((int)ERC5.Key_SETUP_CON_in_32case_32of_32forced_32power_32low_32pause, true, AppMain.Controller.ForcePowerLowPause);
            }
        }	// LoadControllerPrefs()

        /// <summary>
        /// Fills the EtherNet/IP page from GetEnetIPInfo. Controls are moved only while m_loading
        /// is true, so a later call refreshes the values without moving anything again. Language
        /// IDs other than 1, 2 and 3 keep the designer layout.
        /// </summary>
        private void LoadEnetIP()
        {
            int iTemp;
            // default gives the struct a definite value so it can be passed by ref.
            CController.SEnetIPInfo sEnetInfo = default(CController.SEnetIPInfo);

            // adjust positions of controls for the current language
            if (m_loading)
            {
                iTemp = ecCore.LangID;
                switch (iTemp)
                {
                    case 1:
                        lblEnetIPMacAddressLabel.Left = 10;
                        lblEnetIPHostName.Left=10;
                        lblEnetIPDomainName.Left=10;		
                        lblEnetIPDNS1.Left=10;
                        lblEnetIPDNS2.Left=10;
                        lblEnetIPTimeout.Left=10;
                        lblEnetIPAddressConfig.Left=10;
                        lblEnetIPAddress.Left=10;
                        lblEnetIPMask.Left=10;
                        lblEnetIPGateway.Left=10;
                        optEnetIPStatic.Left = 82;
                        optEnetIPDHCP.Left = 180;
                        lblEnetIPMacAddress.Left=84;
                        txtEnetIPHostName.Left=86;
                        txtEnetIPDomainName.Left=86;
                        txtEnetIPDNS1.Left=86;
                        txtEnetIPDNS2.Left=86;
                        txtEnetIPTimeout.Left=86;
                        txtEnetIPAddress.Left=132;
                        txtEnetIPMask.Left=132;
                        txtEnetIPGateway.Left=132;
                        lblEnetIPMillisecs.Left=138;
                        break;
                    case 2:
                        lblEnetIPMacAddressLabel.Left = 36;
                        lblEnetIPHostName.Left = 36;
                        lblEnetIPDomainName.Left = 36;
                        lblEnetIPDNS1.Left = 36;
                        lblEnetIPDNS2.Left = 36;
                        lblEnetIPTimeout.Left = 36;
                        lblEnetIPAddressConfig.Left = 36;
                        // Language 2 also moves the address-config label down to y = 194, besides
                        // giving the labels a common left edge of 36.
                        lblEnetIPAddressConfig.Top = 194;
                        lblEnetIPAddress.Left = 36;
                        lblEnetIPMask.Left = 36;
                        lblEnetIPGateway.Left = 36;
                        optEnetIPDHCP.Left = 192;
                        break;
                    case 3:
                        // With AutoSize off and a fixed width of 76, the label no longer grows to
                        // fit its text.
                        lblEnetIPAddressConfig.AutoSize = false;
                        lblEnetIPAddressConfig.Width = 76;
                        lblEnetIPMacAddress.Left = 156;
                        txtEnetIPHostName.Left = 158;
                        txtEnetIPDomainName.Left = 158;
                        txtEnetIPDNS1.Left = 158;
                        txtEnetIPDNS2.Left = 158;
                        txtEnetIPTimeout.Left = 158;
                        lblEnetIPMillisecs.Left = 214;
                        optEnetIPStatic.Left = 118;
                        optEnetIPDHCP.Left = 192;
                        txtEnetIPAddress.Left = 118;
                        txtEnetIPMask.Left = 118;
                        txtEnetIPGateway.Left = 118;
                        break;
                }
            }
            AppMain.Controller.GetEnetIPInfo(ref sEnetInfo);
            lblEnetIPMacAddress.Text = sEnetInfo.MACAddress;

            txtEnetIPHostName.Text = sEnetInfo.HostName;
            txtEnetIPDomainName.Text = sEnetInfo.DomainName;
            txtEnetIPDNS1.Text = sEnetInfo.DNS1;
            txtEnetIPDNS2.Text = sEnetInfo.DNS2;
            iTemp = sEnetInfo.Timeout;
            // The timeout integer is shown as plain decimal text, so 3000 becomes "3000", beside
            // lblEnetIPMillisecs.
            txtEnetIPTimeout.Text = iTemp.ToString();

            // One option button is checked from DHCPEnabled, but the static address, mask and
            // gateway are loaded into their boxes in both cases.
            if (sEnetInfo.DHCPEnabled)
                optEnetIPDHCP.Checked = true;
            else
                optEnetIPStatic.Checked = true;

            txtEnetIPAddress.Text = sEnetInfo.IPAddress;
            txtEnetIPMask.Text = sEnetInfo.IPMask;
            txtEnetIPGateway.Text = sEnetInfo.IPGateway;

        }	// LoadEnetIP()

        /// <summary>
        /// Shows the fieldbus slave type, node ID, baud rate and input/output byte rows, arranges
        /// them by fieldbus type and language, then loads the EtherNet/IP or PROFINET page when
        /// that type is active. The type text comes from GetFieldbusInfo, while the row layout and
        /// the choice of page come from FieldbusType.
        /// </summary>
        private void LoadFbusSlave()
        {
            // iNodeAddr and iBaudRate start at 0 and change only in the branch that calls
            // GetFieldbusInfo; when no fieldbus inputs are installed or virtual I/O is on, a
            // DeviceNet layout therefore shows a baud of "0K".
            int iTemp, iNodeAddr = 0, iBaudRate = 0;
            CController.EFbusType fbusType = default(CController.EFbusType);

            // DeviceNet has a bit more information than the others, so display it next to
            // the Fieldbus type.

            CController.SIOConfiguration config = AppMain.Controller.IOConfiguration;
            // Checks run in order: "not installed" wins over virtual I/O, which wins over reading
            // the real fieldbus information.
            if (!config.fbusInputs.installed)
            {
                lblFbusType.Text = CCaptions.GetCaption((int)ERC5.Key_CONFIG_38_106_CAP_none_14);
                lblFbusID.Text = CCaptions.GetCaption((int)ERC5.Key_CONFIG_38_106_CAP_none_14);
            }
            else if (AppMain.Controller.VirtualIO)
            {
                lblFbusType.Text = CCaptions.GetCaption((int)ERC5.Key_IO_40_57_CAP_Virtual);
                lblFbusID.Text = "0";

            }
            else
            {
                // format our values correctly
                AppMain.Controller.GetFieldbusInfo(ref fbusType, ref iNodeAddr, ref iBaudRate);
                // A type not listed here leaves lblFbusType with the text it already had.
                switch (fbusType)
                {
                    case CController.EFbusType.ProfibusDP:
                        lblFbusType.Text = "PROFIBUS-DP";
                        break;
                    case CController.EFbusType.DeviceNet:
                        lblFbusType.Text = "DeviceNet";
                        break;
                    case CController.EFbusType.EthernetIP:
                        lblFbusType.Text = "EtherNet/IP";
                        break;
                    case CController.EFbusType.CCLink:
                        lblFbusType.Text = "CC-Link";
                        break;
                    case CController.EFbusType.HikariHLS:
                        lblFbusType.Text = "Hikari-HLS";
                        break;
                    case CController.EFbusType.Profinet:
                        lblFbusType.Text = "PROFINET IO";
                        break;
                }

                iTemp = iNodeAddr;
                lblFbusID.Text = iTemp.ToString();
            }

            // The station-name controls are hidden for every fieldbus type, PROFINET included,
            // although LoadProfinet still fills txtStationName.
            lblStationName.Visible = false;
            txtStationName.Visible = false;
            switch (AppMain.Controller.FieldbusType)
            {
                case CController.EFbusType.DeviceNet:
                    // Integer division turns the rate into kilobaud text: 500000 gives "500K",
                    // 125000 gives "125K", and any rate below 1000 gives "0K".
                    lblFbusSlaveBaud.Text = $"{iBaudRate / 1000}K";
                    // Rows are stacked 28 pixels apart below the node ID row. With lblFbusID.Top
                    // at 60, the baud row lands at 88, input bytes at 116 and output bytes at 144.
                    iTemp = lblFbusID.Top;
                    lblFbusSlaveBaudLabel.Top = iTemp + 28;
                    lblFbusSlaveBaud.Top = iTemp + 28;
                    lblInputBytesLabel.Top = iTemp + 56;
                    lblInputBytes.Top = iTemp + 56;
                    lblOutputBytesLabel.Top = iTemp + 84;
                    lblOutputBytes.Top = iTemp + 84;
                    lblProfinetMacAddressLabel.Visible = false;
                    lblProfinetMacAddress.Visible = false;
                    lblStationTypeLabel.Visible = false;
                    lblStationType.Visible = false;
                    lblDAPMode.Visible = false;
                    cmbDAPMode.Visible = false;
                    break;
                case CController.EFbusType.Profinet: // Profinet doesn't use the Slave ID or Baud
                    // PROFINET hides the node ID and baud rows and moves the type row up into the
                    // ID row's place. The MAC address row goes to the fixed y = 116, and the
                    // station-type and DAP rows stay visible.
                    lblFBusSlaveIDLabel.Visible = false;
                    lblFbusID.Visible = false;
                    lblFbusTypeLabel.Top = lblFBusSlaveIDLabel.Top;
                    lblFbusType.Top = lblFbusID.Top;
                    lblProfinetMacAddressLabel.Top = 116;
                    lblProfinetMacAddress.Top = 116;
                    lblFbusSlaveBaud.Visible = false;
                    lblFbusSlaveBaudLabel.Visible = false;

                    break;
                default:
                    lblProfinetMacAddressLabel.Visible = false;
                    lblProfinetMacAddress.Visible = false;
                    lblStationTypeLabel.Visible = false;
                    lblStationType.Visible = false;
                    // Without a baud row, the byte rows move up one step: with lblFbusID.Top at
                    // 60, input bytes land at 88 and output bytes at 116.
                    iTemp = lblFbusID.Top;
                    lblInputBytesLabel.Top = iTemp + 28;
                    lblInputBytes.Top = iTemp + 28;
                    lblOutputBytesLabel.Top = iTemp + 56;
                    lblOutputBytes.Top = iTemp + 56;
                    lblDAPMode.Visible = false;
                    cmbDAPMode.Visible = false;
                    lblFbusSlaveBaud.Visible = false;
                    lblFbusSlaveBaudLabel.Visible = false;
                    break;
            }

            iTemp = ecCore.LangID;
            switch (iTemp)
            {
                case 1:
                    // For language 1 the columns go to x = 60 and 200, but a PROFINET layout keeps
                    // its designer positions.
                    if (AppMain.Controller.FieldbusType != CController.EFbusType.Profinet)
                    {
                        lblFbusTypeLabel.Left = 60;
                        lblFBusSlaveIDLabel.Left = 60;
                        lblFbusType.Left = 200;
                        lblFbusID.Left = 200;
                        lblFbusSlaveBaudLabel.Left = 60;
                        lblFbusSlaveBaud.Left = 200;
                        lblInputBytesLabel.Left = 60;
                        lblInputBytes.Left = 200;
                        lblOutputBytesLabel.Left = 60;
                        lblOutputBytes.Left = 200;
                    }
                    break;
                case 3:
                    lblFbusTypeLabel.Left = 40;
                    lblFBusSlaveIDLabel.Left = 40;
                    // Language 3 turns off AutoSize, doubles the ID label's height, raises it by 6
                    // pixels and fixes its width at 124, which leaves room for the caption to wrap
                    // onto two lines.
                    lblFBusSlaveIDLabel.AutoSize = false;
                    lblFBusSlaveIDLabel.Height = lblFBusSlaveIDLabel.Height * 2;
                    lblFBusSlaveIDLabel.Top = lblFBusSlaveIDLabel.Top - 6;
                    lblFBusSlaveIDLabel.Width = 124;
                    lblFbusType.Left = 170;
                    lblFbusID.Left = 170;
                    lblFbusSlaveBaudLabel.Left = 40;
                    lblFbusSlaveBaud.Left = 170;
                    lblInputBytesLabel.Left = 40;
                    lblInputBytes.Left = 170;
                    lblOutputBytesLabel.Left = 40;
                    lblOutputBytes.Left = 170;
                    lblStationTypeLabel.Left = 40;
                    lblStationType.Left = 170;
                    lblProfinetMacAddressLabel.Left = 40;
                    lblProfinetMacAddress.Left = 170;
                    lblDAPMode.Left = 40;
                    cmbDAPMode.Left = 170;
                    break;
            }

            // load Fieldbus slave information
            switch (AppMain.Controller.FieldbusType)
            {
                // Only EtherNet/IP and PROFINET have their own page to load; other types stop
                // here.
                case CController.EFbusType.EthernetIP:
                    LoadEnetIP();
                    break;
                case CController.EFbusType.Profinet:
                    LoadProfinet();
                    break;
            }
        }	// LoadFbusSlave()

        /// <summary>
        /// Fills the PROFINET page from GetProfinetInfo in the same way as LoadEnetIP, adding
        /// station name, station type and DAP mode. The layout step and the DAP combo items both
        /// run only while m_loading is true.
        /// </summary>
        private void LoadProfinet()
        {
            int iTemp;
            CController.SProfinetInfo sProfinetInfo = default(CController.SProfinetInfo);

            // If this form is to load, adjust the left position of the labels & corresponding 
            // textboxes and the radio buttons for the current language
            if (m_loading)
            {
                iTemp = ecCore.LangID;
                switch (iTemp)
                {
                    case 1:
                        lblProfinetHostName.Left = 10;
                        lblProfinetDomainName.Left = 10;
                        lblProfinetDNS1.Left = 10;
                        lblProfinetDNS2.Left = 10;
                        lblProfinetTimeout.Left = 10;
                        lblProfinetAddressConfig.Left = 10;
                        lblProfinetAddress.Left = 10;
                        lblProfinetMask.Left = 10;
                        lblProfinetGateway.Left = 10;
                        optProfinetStatic.Left = 86;
                        optProfinetDHCP.Left = 186;
                        txtProfinetHostName.Left = 86;
                        txtProfinetDomainName.Left = 86;
                        txtProfinetDNS1.Left = 86;
                        txtProfinetDNS2.Left = 86;
                        txtProfinetTimeout.Left = 86;
                        txtProfinetAddress.Left = 132;
                        txtProfinetMask.Left = 132;
                        txtProfinetGateway.Left = 132;
                        lblProfinetMillisecs.Left = 138;
                        break;
                    case 2:
                        lblProfinetHostName.Left = 36;
                        lblProfinetDomainName.Left = 36;
                        lblProfinetDNS1.Left = 36;
                        lblProfinetDNS2.Left = 36;
                        lblProfinetTimeout.Left = 36;
                        lblProfinetAddressConfig.Left = 36;
                        lblProfinetAddressConfig.Top = 194;
                        lblProfinetAddress.Left = 36;
                        lblProfinetMask.Left = 36;
                        lblProfinetGateway.Left = 36;
                        optProfinetDHCP.Left = 192;
                        break;
                    case 3:
                        lblProfinetAddressConfig.AutoSize = false;
                        lblProfinetAddressConfig.Width = 76;
                        txtProfinetHostName.Left = 158;
                        txtProfinetDomainName.Left = 158;
                        txtProfinetDNS1.Left = 158;
                        txtProfinetDNS2.Left = 158;
                        txtProfinetTimeout.Left = 158;
                        lblProfinetMillisecs.Left = 214;
                        optProfinetStatic.Left = 118;
                        optProfinetDHCP.Left = 192;
                        txtProfinetAddress.Left = 118;
                        txtProfinetMask.Left = 118;
                        txtProfinetGateway.Left = 118;
                        break;
                }


                // The DAP combo is filled only during loading, so the first call must happen with
                // m_loading set. Otherwise the SelectedIndex assignment below hits an empty combo
                // and throws ArgumentOutOfRangeException.
                cmbDAPMode.Items.Clear();
                cmbDAPMode.Items.Add("Ver .1");
                cmbDAPMode.Items.Add("Ver .2");
            }

            // load Profinet information
            AppMain.Controller.GetProfinetInfo(ref sProfinetInfo);

            lblProfinetMacAddress.Text = sProfinetInfo.MACAddress;
            txtProfinetHostName.Text = sProfinetInfo.HostName;
            txtProfinetDomainName.Text = sProfinetInfo.DomainName;
            txtProfinetDNS1.Text = sProfinetInfo.DNS1;
            txtProfinetDNS2.Text = sProfinetInfo.DNS2;
            iTemp = sProfinetInfo.Timeout;
            txtProfinetTimeout.Text = iTemp.ToString();
            if (sProfinetInfo.DHCPEnabled)
                optProfinetDHCP.Checked = true;
            else
                optProfinetStatic.Checked = true;

            txtProfinetAddress.Text = sProfinetInfo.IPAddress;
            txtProfinetMask.Text = sProfinetInfo.IPMask;
            txtProfinetGateway.Text = sProfinetInfo.IPGateway;
            txtStationName.Text = sProfinetInfo.StationName;
            lblStationType.Text = sProfinetInfo.StationType;

            // DAPMode 1 selects index 0 ("Ver .1"); any other value, such as 0 or 2, selects index
            // 1 ("Ver .2").
            iTemp = sProfinetInfo.DAPMode == 1 ? 0 : 1;
            cmbDAPMode.SelectedIndex = iTemp;

        }	// LoadProfinet()

        #endregion

    }
}
