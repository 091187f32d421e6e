using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using beldaNor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace beldaTo
{
	internal partial class frmSetupController
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the window: the settings tree, the tab control whose pages it selects (by key; the
		/// tabs have no headers of their own) and the buttons. Page indexes are the ones btnApply,
		/// btnRestore, btnDefaults and the help switch on.
		/// </summary>
		private void InitializeComponent()
		{
			// Adds a control to its parent with its bounds, the next tab index and its text.
			T Put<T>(Control parent, T c, int x, int y, int w, int h, string text = null) where T : Control
			{
				c.SetBounds(x, y, w, h);
				c.TabIndex = parent.Controls.Count;
				if (text != null) c.Text = text;
				parent.Controls.Add(c);
				return c;
			}
			// A caption label at the left of a group box and the control it names beside it.
			T Row<T>(Control parent, int y, Label label, T c, int w, int x = 164) where T : Control
			{
				Put(parent, label, 16, y + 4, x - 20, 16);
				return Put(parent, c, x, y, w, c is ComboBox ? 21 : 20);
			}
			// The group box filling a page.
			ecGroupBox Box(UltraTabPageControl page, out ecGroupBox box, int y = 8, int h = 384) => box = Put(page, new ecGroupBox(), 8, y, 424, h);

			string[] keys = { "ControllerGeneral", "ControllerConfig", "ControllerPrefs", "ControllerOptions", "RobotModel", "RobotConfig",
				"RobotCalibration", "RobotHofs", "RobotMcofs", "RobotCalpls", "RobotAmps", "IOStandard", "EthernetIP", "RemoteControlInputs",
				"RemoteControlOutputs", "RemoteEthernet", "RS232", "RS232Port", "TCPIP", "TCPIPPort", "Simulator", "FieldbusSlaveGeneral", "Profinet", "RemoteRS232" };
			UltraTabPageControl[] pages = { ultraTabPageControl1 = new UltraTabPageControl(), ultraTabPageControl2 = new UltraTabPageControl(),
				ultraTabPageControl3 = new UltraTabPageControl(), ultraTabPageControl4 = new UltraTabPageControl(), ultraTabPageControl5 = new UltraTabPageControl(),
				ultraTabPageControl6 = new UltraTabPageControl(), ultraTabPageControl7 = new UltraTabPageControl(), ultraTabPageControl8 = new UltraTabPageControl(),
				ultraTabPageControl9 = new UltraTabPageControl(), ultraTabPageControl10 = new UltraTabPageControl(), ultraTabPageControl11 = new UltraTabPageControl(),
				ultraTabPageControl12 = new UltraTabPageControl(), ultraTabPageControl13 = new UltraTabPageControl(), ultraTabPageControl14 = new UltraTabPageControl(),
				ultraTabPageControl15 = new UltraTabPageControl(), ultraTabPageControl16 = new UltraTabPageControl(), ultraTabPageControl17 = new UltraTabPageControl(),
				ultraTabPageControl18 = new UltraTabPageControl(), ultraTabPageControl19 = new UltraTabPageControl(), ultraTabPageControl20 = new UltraTabPageControl(),
				ultraTabPageControl21 = new UltraTabPageControl(), ultraTabPageControl22 = new UltraTabPageControl(), ultraTabPageControl23 = new UltraTabPageControl(),
				ultraTabPageControl24 = new UltraTabPageControl() };
			components = new System.ComponentModel.Container();
			treeController = new TreeView();
			tabController = new UltraTabControl();
			ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			SuspendLayout();

			// 0 Controller: general
			Box(pages[0], out gboxControllerGeneral);
			Row(gboxControllerGeneral, 24, lblControllerSerialLabel = new ecLabel(), lblControllerSerial = new ecLabel(), 240, 144);
			Row(gboxControllerGeneral, 48, lblMACAddressLabel = new ecLabel(), lblMACAddress = new ecLabel(), 240, 144);
			lblMACAddressLabel.Text = "MAC Address:";
			lblMACAddressLabel.CaptionID = 3204;
			Row(gboxControllerGeneral, 72, lblFirmwareLabel = new ecLabel(), lblFirmware = new ecLabel(), 240, 144);
			Row(gboxControllerGeneral, 96, lblDateTimeLabel = new ecLabel(), lblDateTime = new ecLabel(), 240, 144);
			Row(gboxControllerGeneral, 120, lblProjectNameLabel = new ecLabel(), lblProjectName = new ecLabel(), 240, 144);

			// 1 Controller: configuration
			Box(pages[1], out gboxControllerConfig);
			Row(gboxControllerConfig, 24, lblControllerName = new ecLabel(), txtControllerName = new landaRen(), 160);
			Row(gboxControllerConfig, 56, lblIPAddress = new ecLabel(), txtIPAddress = new landaRen(), 120);
			lblIPAddress.Text = "IP A&ddress:";
			lblIPAddress.CaptionID = 3199;
			Row(gboxControllerConfig, 88, lblIPMask = new ecLabel(), txtIPMask = new landaRen(), 120);
			lblIPMask.Text = "IP &Mask:";
			lblIPMask.CaptionID = 3200;
			Row(gboxControllerConfig, 120, lblGateway = new ecLabel(), txtGateway = new landaRen(), 120);
			lblGateway.Text = "IP &Gateway:";
			lblGateway.CaptionID = 3201;
			Row(gboxControllerConfig, 160, lblUSBSpeed = new ecLabel(), cmbUSBSpeed = new ecComboBox(), 160);
			Row(gboxControllerConfig, 200, lblControlDevice = new ecLabel(), cmbControlDevice = new ecComboBox(), 160);
			Row(gboxControllerConfig, 244, lblControllerPassword = new ecLabel(), btnChangePassword = new ecButton(), 120).Height = 24;
			Row(gboxControllerConfig, 284, lblLanguage = new ecLabel(), cmbLanguage = new ecComboBox(), 160);

			// 2 Controller: preferences
			Box(pages[2], out gboxControllerPrefs);
			Put(gboxControllerPrefs, chkListControllerPrefs = new ecCheckedListBox(), 16, 24, 392, 344);

			// 3 Controller: options
			Box(pages[3], out gboxControllerOptions);
			Row(gboxControllerOptions, 24, lblOptionsKeyCodeLabel = new ecLabel(), txtOptionsKeyCode = new landaRen(), 244);
			Put(gboxControllerOptions, dgOptions = new UltraGrid(), 16, 60, 200, 240);
			Put(gboxControllerOptions, btnEnableOption = new ecButton(), 232, 60, 120, 26);
			Put(gboxControllerOptions, btnDisableOption = new ecButton(), 232, 92, 120, 26);

			// 4 Robot: model
			Box(pages[4], out gboxRobotModel);
			Row(gboxRobotModel, 24, lblRobotSeries = new ecLabel(), cmbRobotSeries = new ecComboBox(), 160);
			Row(gboxRobotModel, 56, lblRobotModel = new ecLabel(), cmbRobotModel = new ecComboBox(), 160);
			Row(gboxRobotModel, 96, lblRobotTypeLabel = new ecLabel(), lblRobotType = new ecLabel(), 112, 144);
			Row(gboxRobotModel, 120, lblRobotLengthLabel1 = new ecLabel(), lblRobotLength1 = new ecLabel(), 112, 144);
			Row(gboxRobotModel, 144, lblRobotLengthLabel2 = new ecLabel(), lblRobotLength2 = new ecLabel(), 112, 144);
			Row(gboxRobotModel, 168, lblRobotLengthLabel3 = new ecLabel(), lblRobotLength3 = new ecLabel(), 112, 144);
			Put(gboxRobotModel, picRobot = new PictureBox(), 264, 96, 144, 144);

			// 5 Robot: configuration
			Box(pages[5], out gboxRobotConfig);
			Row(gboxRobotConfig, 24, lblRobotName = new ecLabel(), txtRobotName = new landaRen(), 200);
			Row(gboxRobotConfig, 56, lblRobotSerial = new ecLabel(), txtRobotSerial = new landaRen(), 200);
			Put(gboxRobotConfig, gboxJoints = new ecGroupBox(), 16, 92, 392, 100);
			ecCheckBox[] chkJoints = { chkJ1Enabled = new ecCheckBox(), chkJ2Enabled = new ecCheckBox(), chkJ3Enabled = new ecCheckBox(),
				chkJ4Enabled = new ecCheckBox(), chkJ5Enabled = new ecCheckBox(), chkJ6Enabled = new ecCheckBox() };
			for (int i = 0; i < 6; i++) Put(gboxJoints, chkJoints[i], 16 + 124 * (i % 3), 24 + 32 * (i / 3), 120, 24);
			Put(gboxRobotConfig, btnLoadConfig = new ecButton(), 16, 208, 120, 26);
			Put(gboxRobotConfig, btnSaveConfig = new ecButton(), 144, 208, 120, 26);

			// 6 Robot: calibration
			Box(pages[6], out gboxRobotCal);
			Put(gboxRobotCal, lblRobotCalMsg = new ecLabel(), 16, 24, 392, 32);
			Row(gboxRobotCal, 64, lblJointToCal = new ecLabel(), cmbJointToCal = new ecComboBox(), 60);
			Put(gboxRobotCal, btnCalibrate = new ecButton(), 240, 62, 120, 26);
			Put(gboxRobotCal, dgRobotCal = new UltraGrid(), 16, 100, 236, 180);
			Put(gboxRobotCal, lblCalplsHofsUnits = new ecLabel(), 260, 104, 100, 16, "pls");
			Put(gboxRobotCal, btnLoadCal = new ecButton(), 16, 296, 120, 26);
			Put(gboxRobotCal, btnSaveCal = new ecButton(), 144, 296, 120, 26);

			// 7 to 9 Robot: home offsets, mechanical offsets and calibration pulses of joints 1 to 6
			Box(pages[7], out gboxRobotHofs);
			Box(pages[8], out gboxRobotMcofs);
			Box(pages[9], out gboxRobotCalpls);
			Put(gboxRobotHofs, lblRobotHofsMsg = new ecLabel(), 16, 24, 392, 32);
			Put(gboxRobotMcofs, lblRobotMcofsMsg = new ecLabel(), 16, 24, 392, 32);
			Put(gboxRobotCalpls, lblRobotCalplsMsg = new ecLabel(), 16, 24, 392, 32);
			ecLabel[] lblJoint = { lblJ1Hofs = new ecLabel(), lblJ2Hofs = new ecLabel(), lblJ3Hofs = new ecLabel(), lblJ4Hofs = new ecLabel(), lblJ5Hofs = new ecLabel(), lblJ6Hofs = new ecLabel(),
				lblJ1Mcofs = new ecLabel(), lblJ2Mcofs = new ecLabel(), lblJ3Mcofs = new ecLabel(), lblJ4Mcofs = new ecLabel(), lblJ5Mcofs = new ecLabel(), lblJ6Mcofs = new ecLabel(),
				lblJ1Calpls = new ecLabel(), lblJ2Calpls = new ecLabel(), lblJ3Calpls = new ecLabel(), lblJ4Calpls = new ecLabel(), lblJ5Calpls = new ecLabel(), lblJ6Calpls = new ecLabel() };
			landaRen[] txtJoint = { txtJ1Hofs = new landaRen(), txtJ2Hofs = new landaRen(), txtJ3Hofs = new landaRen(), txtJ4Hofs = new landaRen(), txtJ5Hofs = new landaRen(), txtJ6Hofs = new landaRen(),
				txtJ1Mcofs = new landaRen(), txtJ2Mcofs = new landaRen(), txtJ3Mcofs = new landaRen(), txtJ4Mcofs = new landaRen(), txtJ5Mcofs = new landaRen(), txtJ6Mcofs = new landaRen(),
				txtJ1Calpls = new landaRen(), txtJ2Calpls = new landaRen(), txtJ3Calpls = new landaRen(), txtJ4Calpls = new landaRen(), txtJ5Calpls = new landaRen(), txtJ6Calpls = new landaRen() };
			ecGroupBox[] jointBoxes = { gboxRobotHofs, gboxRobotMcofs, gboxRobotCalpls };
			for (int i = 0; i < 18; i++)
			{
				Row(jointBoxes[i / 6], 64 + 26 * (i % 6), lblJoint[i], txtJoint[i], 100, 64);
				lblJoint[i].Text = "J" + (i % 6 + 1);
			}
			Put(gboxRobotHofs, lblHofsUnits = new ecLabel(), 172, 68, 60, 16, "pls");
			Put(gboxRobotMcofs, lblMcofsUnits = new ecLabel(), 172, 68, 60, 16, "pls");
			Put(gboxRobotCalpls, lblRobotCalplsUnits = new ecLabel(), 172, 68, 60, 16, "pls");

			// 10 Robot: amplifiers; 11 standard I/O
			Box(pages[10], out gboxRobotAmps);
			Put(gboxRobotAmps, dgRobotAmps = new UltraGrid(), 16, 24, 132, 128);
			Box(pages[11], out gboxStandardIO);
			Put(gboxStandardIO, dgStandardIO = new UltraGrid(), 16, 24, 392, 200);

			// 12 EtherNet/IP fieldbus
			Box(pages[12], out gboxEthernetIP);
			Row(gboxEthernetIP, 24, lblEnetIPMacAddressLabel = new ecLabel(), lblEnetIPMacAddress = new ecLabel(), 160, 144);
			Row(gboxEthernetIP, 52, lblEnetIPHostName = new ecLabel(), txtEnetIPHostName = new landaRen(), 200, 144);
			Row(gboxEthernetIP, 80, lblEnetIPDomainName = new ecLabel(), txtEnetIPDomainName = new landaRen(), 200, 144);
			Row(gboxEthernetIP, 108, lblEnetIPDNS1 = new ecLabel(), txtEnetIPDNS1 = new landaRen(), 120, 144);
			Row(gboxEthernetIP, 136, lblEnetIPDNS2 = new ecLabel(), txtEnetIPDNS2 = new landaRen(), 120, 144);
			Row(gboxEthernetIP, 164, lblEnetIPTimeout = new ecLabel(), txtEnetIPTimeout = new landaRen(), 60, 144);
			Put(gboxEthernetIP, lblEnetIPMillisecs = new ecLabel(), 210, 168, 40, 16, "ms");
			Row(gboxEthernetIP, 192, lblEnetIPAddressConfig = new ecLabel(), optEnetIPStatic = new ecRadioButton(), 72, 144);
			Put(gboxEthernetIP, optEnetIPDHCP = new ecRadioButton(), 224, 192, 72, 20, "DHCP");
			Row(gboxEthernetIP, 220, lblEnetIPAddress = new ecLabel(), txtEnetIPAddress = new landaRen(), 120, 144);
			Row(gboxEthernetIP, 248, lblEnetIPMask = new ecLabel(), txtEnetIPMask = new landaRen(), 120, 144);
			Row(gboxEthernetIP, 276, lblEnetIPGateway = new ecLabel(), txtEnetIPGateway = new landaRen(), 120, 144);
			Row(gboxEthernetIP, 304, ecLabel1 = new ecLabel(), landaRen1 = new landaRen(), 120, 144);

			// 13, 14 Remote control inputs and outputs
			Box(pages[13], out gboxRemoteControlInputs);
			Put(gboxRemoteControlInputs, dgRemoteIn = new UltraGrid(), 16, 24, 210, 198);
			Box(pages[14], out gboxRemoteControlOutputs);
			Put(gboxRemoteControlOutputs, dgRemoteOut = new UltraGrid(), 16, 24, 210, 198);

			// 15 Remote control over Ethernet
			Box(pages[15], out gboxRemoteEthernet);
			Row(gboxRemoteEthernet, 24, lblRemoteEthernetPort = new ecLabel(), txtRemoteEthernetTCPIPPort = new landaRen(), 56, 172);
			Row(gboxRemoteEthernet, 56, lblRemoteEthernetTerminator = new ecLabel(), cmbRemoteEthernetTerminator = new ecComboBox(), 80, 172);
			Row(gboxRemoteEthernet, 88, lblRemoteEthernetTimeout = new ecLabel(), txtRemoteEthernetTimeout = new landaRen(), 56, 172);
			Put(gboxRemoteEthernet, lblRemoteEthernetSeconds = new ecLabel(), 232, 92, 60, 16);
			Row(gboxRemoteEthernet, 120, lblRemoteEthernetPassword = new ecLabel(), btnRemoteEthernetPassword = new ecButton(), 120, 172).Height = 24;
			Put(gboxRemoteEthernet, chkRemoteEthernetMonitorOnly = new ecCheckBox(), 16, 156, 300, 24);
			Row(gboxRemoteEthernet, 188, ecLabel2 = new ecLabel(), landaRen3 = new landaRen(), 56, 172);
			Put(gboxRemoteEthernet, ecLabel3 = new ecLabel(), 232, 192, 60, 16);

			// 16 RS-232C ports; 17 one RS-232C port
			Box(pages[16], out gboxRS232);
			Row(gboxRS232, 24, lblRS232Ports = new ecLabel(), lblInstalledRS232 = new ecLabel(), 240, 144);
			Box(pages[17], out gboxRS232Port);
			Row(gboxRS232Port, 24, lblBaudRate = new ecLabel(), cmbBaudRate = new ecComboBox(), 100, 172);
			Row(gboxRS232Port, 52, lblDataBits = new ecLabel(), cmbDataBits = new ecComboBox(), 100, 172);
			Row(gboxRS232Port, 80, lblStopBits = new ecLabel(), cmbStopBits = new ecComboBox(), 100, 172);
			Row(gboxRS232Port, 108, lblParity = new ecLabel(), cmbParity = new ecComboBox(), 100, 172);
			Row(gboxRS232Port, 136, lblRS232Terminator = new ecLabel(), cmbRS232Terminator = new ecComboBox(), 100, 172);
			Row(gboxRS232Port, 164, lblRS232SoftFlow = new ecLabel(), cmbRS232SoftFlow = new ecComboBox(), 100, 172);
			Row(gboxRS232Port, 192, lblRS232HardFlow = new ecLabel(), cmbRS232HardFlow = new ecComboBox(), 100, 172);
			Row(gboxRS232Port, 220, lblRS232Timeout = new ecLabel(), txtRS232Timeout = new landaRen(), 56, 172);
			Put(gboxRS232Port, lblRS232TimeoutUnits = new ecLabel(), 232, 224, 60, 16);

			// 18 TCP/IP ports; 19 one TCP/IP port
			Box(pages[18], out gboxTCPIP);
			Box(pages[19], out gboxTCPIPPort);
			Row(gboxTCPIPPort, 24, lblHostName = new ecLabel(), txtHostName = new landaRen(), 120, 143);
			Row(gboxTCPIPPort, 52, lblTCPIPPort = new ecLabel(), txtTCPIPPort = new landaRen(), 56, 143);
			Row(gboxTCPIPPort, 80, lblTCPIPTerminator = new ecLabel(), cmbTCPIPTerminator = new ecComboBox(), 80, 143);
			Row(gboxTCPIPPort, 108, lblTCPIPTimeout = new ecLabel(), txtTCPIPTimeout = new landaRen(), 40, 143);
			Put(gboxTCPIPPort, lblTCPIPTimeoutUnits = new ecLabel(), 187, 112, 60, 16);

			// 20 Simulator and virtual controller
			Box(pages[20], out gboxSimulator, 8, 88);
			Put(gboxSimulator, chkEnableSimulator = new ecCheckBox(), 16, 24, 392, 24);
			Put(gboxSimulator, chkGenCollisionError = new ecCheckBox(), 16, 52, 392, 24);
			Box(pages[20], out gboxVirtualController, 104, 96);
			Row(gboxVirtualController, 24, lblPositionPrecision = new ecLabel(), txtPositionPrecision = new landaRen(), 56);
			Put(gboxVirtualController, lblPosPrecUnits = new ecLabel(), 228, 28, 60, 16);
			Row(gboxVirtualController, 56, lblPerformance = new ecLabel(), txtPerformance = new landaRen(), 56);
			Put(gboxVirtualController, lblPerformUnits = new ecLabel(), 228, 60, 60, 16);

			// 21 Fieldbus slave: general
			Box(pages[21], out gboxFbusSlave);
			Row(gboxFbusSlave, 24, lblFbusTypeLabel = new ecLabel(), lblFbusType = new ecLabel(), 240, 144);
			Row(gboxFbusSlave, 48, lblFBusSlaveIDLabel = new ecLabel(), lblFbusID = new ecLabel(), 240, 144);
			Row(gboxFbusSlave, 72, lblFbusSlaveBaudLabel = new ecLabel(), lblFbusSlaveBaud = new ecLabel(), 240, 144);
			Row(gboxFbusSlave, 96, lblInputBytesLabel = new ecLabel(), lblInputBytes = new ecLabel(), 240, 144);
			Row(gboxFbusSlave, 120, lblOutputBytesLabel = new ecLabel(), lblOutputBytes = new ecLabel(), 240, 144);
			Row(gboxFbusSlave, 144, lblStationTypeLabel = new ecLabel(), lblStationType = new ecLabel(), 240, 144);
			Row(gboxFbusSlave, 172, lblStationName = new ecLabel(), txtStationName = new landaRen(), 200, 144);
			Row(gboxFbusSlave, 204, lblDAPMode = new ecLabel(), cmbDAPMode = new ecComboBox(), 160, 144);

			// 22 PROFINET configuration
			Box(pages[22], out gboxProfinet);
			Row(gboxProfinet, 24, lblProfinetMacAddressLabel = new ecLabel(), lblProfinetMacAddress = new ecLabel(), 160, 144);
			Row(gboxProfinet, 52, lblProfinetHostName = new ecLabel(), txtProfinetHostName = new landaRen(), 200, 144);
			Row(gboxProfinet, 80, lblProfinetDomainName = new ecLabel(), txtProfinetDomainName = new landaRen(), 200, 144);
			Row(gboxProfinet, 108, lblProfinetDNS1 = new ecLabel(), txtProfinetDNS1 = new landaRen(), 120, 144);
			Row(gboxProfinet, 136, lblProfinetDNS2 = new ecLabel(), txtProfinetDNS2 = new landaRen(), 120, 144);
			Row(gboxProfinet, 164, lblProfinetTimeout = new ecLabel(), txtProfinetTimeout = new landaRen(), 60, 144);
			Put(gboxProfinet, lblProfinetMillisecs = new ecLabel(), 210, 168, 40, 16, "ms");
			Row(gboxProfinet, 192, lblProfinetAddressConfig = new ecLabel(), optProfinetStatic = new ecRadioButton(), 72, 144);
			Put(gboxProfinet, optProfinetDHCP = new ecRadioButton(), 224, 192, 72, 20, "DHCP");
			Row(gboxProfinet, 220, lblProfinetAddress = new ecLabel(), txtProfinetAddress = new landaRen(), 120, 144);
			Row(gboxProfinet, 248, lblProfinetMask = new ecLabel(), txtProfinetMask = new landaRen(), 120, 144);
			Row(gboxProfinet, 276, lblProfinetGateway = new ecLabel(), txtProfinetGateway = new landaRen(), 120, 144);

			// 23 Remote control over RS-232C
			Box(pages[23], out gboxRemoteRS232);
			Row(gboxRemoteRS232, 24, lblRemoteRS232Port = new ecLabel(), cmbRemoteRS232Port = new ecComboBox(), 56, 172);
			Row(gboxRemoteRS232, 56, lblRemoteRS232Password = new ecLabel(), btnRemoteRS232Password = new ecButton(), 120, 172).Height = 24;
			Put(gboxRemoteRS232, chkRemoteRS232MonitorOnly = new ecCheckBox(), 16, 92, 300, 24);

			foreach (Control c in new Control[] { cmbUSBSpeed, cmbControlDevice, cmbLanguage, cmbRobotSeries, cmbRobotModel, cmbJointToCal, cmbRemoteEthernetTerminator,
				cmbBaudRate, cmbDataBits, cmbStopBits, cmbParity, cmbRS232Terminator, cmbRS232SoftFlow, cmbRS232HardFlow, cmbTCPIPTerminator, cmbDAPMode, cmbRemoteRS232Port })
				((ComboBox)c).DropDownStyle = ComboBoxStyle.DropDownList;
			for (int i = 0; i < pages.Length; i++)
			{
				tabController.Controls.Add(pages[i]);
				tabController.Tabs.AddRange(new UltraTab[] { new UltraTab { Key = keys[i], TabPage = pages[i] } });
			}
			tabController.Controls.Add(ultraTabSharedControlsPage1);
			tabController.SharedControlsPage = ultraTabSharedControlsPage1;
			tabController.Style = UltraTabControlStyle.Wizard;

			// The form
			Put(this, treeController, 8, 8, 200, 400);
			Put(this, tabController, 216, 8, 440, 400);
			Put(this, btnLoad = new ecButton(), 216, 416, 72, 26);
			Put(this, btnSave = new ecButton(), 292, 416, 72, 26, "Save").CaptionID = 339;
			Put(this, btnDefaults = new ecButton(), 368, 416, 72, 26, "&Defaults").CaptionID = 4;
			Put(this, btnRestore = new ecButton(), 444, 416, 72, 26, "&Restore").CaptionID = 497;
			Put(this, btnApply = new ecButton(), 520, 416, 64, 26, "&Apply").CaptionID = 106;
			Put(this, btnClose = new ecButton(), 588, 416, 68, 26, "Close").CaptionID = 14;
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			ClientSize = new Size(664, 450);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			HelpButton = true;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
				if (f.GetValue(this) is Control c) c.Name = f.Name;
			Name = "frmSetupController";

			// Events
			Load += new System.EventHandler(frmSetupController_Load);
			FormClosing += new FormClosingEventHandler(frmSetupController_FormClosing);
			HelpButtonClicked += new System.ComponentModel.CancelEventHandler(frmSetupController_HelpButtonClicked);
			HelpRequested += new HelpEventHandler(frmSetupController_HelpRequested);
			treeController.BeforeSelect += new TreeViewCancelEventHandler(treeController_BeforeSelect);
			treeController.AfterSelect += new TreeViewEventHandler(treeController_AfterSelect);
			tabController.ActiveTabChanging += new ActiveTabChangingEventHandler(tabController_ActiveTabChanging);
			btnClose.Click += new System.EventHandler(btnClose_Click);
			btnApply.Click += new System.EventHandler(btnApply_Click);
			btnRestore.Click += new System.EventHandler(btnRestore_Click);
			btnDefaults.Click += new System.EventHandler(btnDefaults_Click);
			btnChangePassword.Click += new System.EventHandler(btnChangePassword_Click);
			txtIPAddress.KeyPress += new KeyPressEventHandler(txtIPAddress_KeyPress);
			btnEnableOption.Click += new System.EventHandler(btnEnableOption_Click);
			cmbRobotModel.SelectedIndexChanged += new System.EventHandler(cmbRobotModel_SelectedIndexChanged);
			btnLoadConfig.Click += new System.EventHandler(btnLoadConfig_Click);
			btnSaveConfig.Click += new System.EventHandler(btnSaveConfig_Click);
			btnCalibrate.Click += new System.EventHandler(btnCalibrate_Click);
			btnLoadCal.Click += new System.EventHandler(btnLoadCal_Click);
			btnSaveCal.Click += new System.EventHandler(btnSaveCal_Click);
			dgRobotCal.CellChange += new CellEventHandler(dgRobotCal_CellChange);
			dgRobotCal.KeyPress += new KeyPressEventHandler(dgRobotCal_KeyPress);
			// Every edit of a page whose settings btnApply saves marks the page changed.
			foreach (Control c in new Control[] { txtControllerName, txtIPAddress, txtIPMask, txtGateway, txtRobotName, txtRobotSerial,
				txtEnetIPHostName, txtEnetIPDomainName, txtEnetIPDNS1, txtEnetIPDNS2, txtEnetIPTimeout, txtEnetIPAddress, txtEnetIPMask, txtEnetIPGateway,
				txtRemoteEthernetTCPIPPort, txtRemoteEthernetTimeout, txtRS232Timeout, txtHostName, txtTCPIPPort, txtTCPIPTimeout,
				txtPositionPrecision, txtPerformance, txtStationName, txtProfinetHostName, txtProfinetDomainName, txtProfinetDNS1, txtProfinetDNS2,
				txtProfinetTimeout, txtProfinetAddress, txtProfinetMask, txtProfinetGateway })
				c.TextChanged += new System.EventHandler(DataChanged);
			foreach (ComboBox c in new ComboBox[] { cmbUSBSpeed, cmbControlDevice, cmbRemoteEthernetTerminator, cmbBaudRate, cmbDataBits, cmbStopBits, cmbParity,
				cmbRS232Terminator, cmbRS232SoftFlow, cmbRS232HardFlow, cmbTCPIPTerminator, cmbDAPMode, cmbRemoteRS232Port })
				c.SelectedIndexChanged += new System.EventHandler(DataChanged);
			foreach (CheckBox c in new CheckBox[] { chkJ1Enabled, chkJ2Enabled, chkJ3Enabled, chkJ4Enabled, chkJ5Enabled, chkJ6Enabled,
				chkRemoteEthernetMonitorOnly, chkEnableSimulator, chkGenCollisionError, chkRemoteRS232MonitorOnly })
				c.CheckedChanged += new System.EventHandler(DataChanged);
			foreach (RadioButton c in new RadioButton[] { optEnetIPStatic, optEnetIPDHCP, optProfinetStatic, optProfinetDHCP })
				c.CheckedChanged += new System.EventHandler(DataChanged);
			chkListControllerPrefs.ItemCheck += new ItemCheckEventHandler(DataChanged);
			dgRemoteIn.CellChange += new CellEventHandler(DataChanged);
			dgRemoteOut.CellChange += new CellEventHandler(DataChanged);
			ResumeLayout(false);
		}

		#endregion
	}
}
