/*
 * Defines the controller setup form's child controls and its own working state, and supplies its
 * construction and disposal. The fields hold a tree view and an Infragistics tab control with its
 * page controls, plus group boxes, labels, combo boxes, check boxes, radio buttons, Infragistics
 * grids and buttons. Further private fields keep per-form state: a robot info array, a help id,
 * loading, change, close and restart flags, grid data tables and cached strings. The constructor
 * only runs InitializeComponent, and AppMain is left null for the creator to assign. Dispose
 * releases the components container and then hands off to Form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
namespace beldaTo {
	internal partial class frmSetupController: Form {
		/// <summary>
		/// The tree view and the tab control are separate fields. Each tab page is its own
		/// UltraTabPageControl field, so adding or removing a page means adding or removing a field
		/// as well as the page itself.
		/// </summary>
		private System.Windows.Forms.TreeView treeController;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl tabController;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl14;
		/// <summary>
		/// Caption labels carry a Label suffix and are separate ecLabel controls from their value
		/// labels declared further down, such as lblControllerSerialLabel here and
		/// lblControllerSerial later. Writing to one never changes the other.
		/// </summary>
		private beldaNor.ecLabel lblControllerSerialLabel;
		private beldaNor.ecLabel lblMACAddressLabel;
		private beldaNor.ecLabel lblFirmwareLabel;
		private beldaNor.ecComboBox cmbRobotSeries;
		private beldaNor.ecLabel lblRobotSeries;
		private beldaNor.ecComboBox cmbRobotModel;
		private beldaNor.ecLabel lblRobotModel;
		private System.Windows.Forms.PictureBox picRobot;
		private beldaNor.ecLabel lblRobotLength1;
		private beldaNor.ecLabel lblRobotType;
		private beldaNor.ecButton btnClose;
		private beldaNor.ecButton btnApply;
		private beldaNor.ecButton btnCalibrate;
		private beldaNor.ecComboBox cmbJointToCal;
		private beldaNor.ecLabel lblJointToCal;
		private beldaNor.ecLabel lblRobotCalMsg;
		/// <summary>
		/// This is one of several UltraGrid fields on the form; the others are dgRemoteIn,
		/// dgRemoteOut, dgOptions, dgStandardIO and dgRobotCal.
		/// </summary>
		private UltraGrid dgRobotAmps;
		/// <summary>
		/// Joints J1 to J6 each get an ecLabel and a landaRen in three parallel sets: Hofs, Mcofs
		/// and Calpls. Each set also has one units label and one message label of its own.
		/// </summary>
		private beldaNor.ecLabel lblJ1Hofs;
		private beldaNor.ecLabel lblHofsUnits;
		private beldaNor.ecLabel lblRobotHofsMsg;
		private beldaNor.landaRen txtJ1Hofs;
		private beldaNor.landaRen txtJ6Hofs;
		private beldaNor.ecLabel lblJ6Hofs;
		private beldaNor.landaRen txtJ5Hofs;
		private beldaNor.ecLabel lblJ5Hofs;
		private beldaNor.landaRen txtJ4Hofs;
		private beldaNor.ecLabel lblJ4Hofs;
		private beldaNor.landaRen txtJ3Hofs;
		private beldaNor.ecLabel lblJ3Hofs;
		private beldaNor.landaRen txtJ2Hofs;
		private beldaNor.ecLabel lblJ2Hofs;
		private beldaNor.landaRen txtJ6Mcofs;
		private beldaNor.ecLabel lblJ6Mcofs;
		private beldaNor.landaRen txtJ5Mcofs;
		private beldaNor.ecLabel lblJ5Mcofs;
		private beldaNor.landaRen txtJ4Mcofs;
		private beldaNor.ecLabel lblJ4Mcofs;
		private beldaNor.landaRen txtJ3Mcofs;
		private beldaNor.ecLabel lblJ3Mcofs;
		private beldaNor.landaRen txtJ2Mcofs;
		private beldaNor.ecLabel lblJ2Mcofs;
		private beldaNor.landaRen txtJ1Mcofs;
		private beldaNor.ecLabel lblJ1Mcofs;
		private beldaNor.ecLabel lblMcofsUnits;
		private beldaNor.ecLabel lblRobotMcofsMsg;
		private beldaNor.landaRen txtJ6Calpls;
		private beldaNor.ecLabel lblJ6Calpls;
		private beldaNor.landaRen txtJ5Calpls;
		private beldaNor.ecLabel lblJ5Calpls;
		private beldaNor.landaRen txtJ4Calpls;
		private beldaNor.ecLabel lblJ4Calpls;
		private beldaNor.landaRen txtJ3Calpls;
		private beldaNor.ecLabel lblJ3Calpls;
		private beldaNor.landaRen txtJ2Calpls;
		private beldaNor.ecLabel lblJ2Calpls;
		private beldaNor.landaRen txtJ1Calpls;
		private beldaNor.ecLabel lblJ1Calpls;
		private beldaNor.ecLabel lblRobotCalplsUnits;
		private beldaNor.ecLabel lblRobotCalplsMsg;
		/// <summary>
		/// The RS232 settings for soft flow, terminator, parity, stop bits, data bits and baud rate
		/// are each a combo box paired with a label. Hard flow is declared separately further down.
		/// </summary>
		private beldaNor.ecComboBox cmbRS232SoftFlow;
		private beldaNor.ecLabel lblRS232SoftFlow;
		private beldaNor.ecComboBox cmbRS232Terminator;
		private beldaNor.ecLabel lblRS232Terminator;
		private beldaNor.ecComboBox cmbParity;
		private beldaNor.ecLabel lblParity;
		private beldaNor.ecComboBox cmbStopBits;
		private beldaNor.ecLabel lblStopBits;
		private beldaNor.ecComboBox cmbDataBits;
		private beldaNor.ecLabel lblDataBits;
		private beldaNor.ecComboBox cmbBaudRate;
		private beldaNor.ecLabel lblBaudRate;
		private beldaNor.landaRen txtTCPIPPort;
		private beldaNor.ecLabel lblTCPIPPort;
		private beldaNor.landaRen txtHostName;
		private beldaNor.ecLabel lblHostName;
		private beldaNor.ecLabel lblRS232TimeoutUnits;
		private beldaNor.landaRen txtRS232Timeout;
		private beldaNor.ecLabel lblRS232Timeout;
		private beldaNor.ecLabel lblTCPIPTimeoutUnits;
		private beldaNor.landaRen txtTCPIPTimeout;
		private beldaNor.ecLabel lblTCPIPTimeout;
		private beldaNor.ecComboBox cmbTCPIPTerminator;
		private beldaNor.ecLabel lblTCPIPTerminator;
		/// <summary>
		/// The group boxes are declared apart from the controls they hold, so the fields say
		/// nothing about which controls each box contains.
		/// </summary>
		private beldaNor.ecGroupBox gboxControllerGeneral;
		private beldaNor.ecGroupBox gboxControllerOptions;
		private beldaNor.ecGroupBox gboxControllerPrefs;
		private beldaNor.ecGroupBox gboxRobotModel;
		private beldaNor.ecGroupBox gboxRobotCal;
		private beldaNor.ecGroupBox gboxRobotHofs;
		private beldaNor.ecGroupBox gboxRobotMcofs;
		private beldaNor.ecGroupBox gboxRobotCalpls;
		private beldaNor.ecGroupBox gboxRobotAmps;
		private beldaNor.ecGroupBox gboxRemoteControlInputs;
		private beldaNor.ecGroupBox gboxRS232Port;
		private beldaNor.ecGroupBox gboxTCPIPPort;
		private beldaNor.ecGroupBox gboxStandardIO;
		private beldaNor.ecGroupBox gboxEthernetIP;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl15;
		private beldaNor.ecGroupBox gboxRS232;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl16;
		private beldaNor.ecGroupBox gboxTCPIP;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl18;
		private beldaNor.ecGroupBox gboxRobotConfig;
		private beldaNor.ecButton btnSaveConfig;
		private beldaNor.ecButton btnLoadConfig;
		private beldaNor.ecGroupBox gboxJoints;
		/// <summary>
		/// Each of the six joint check boxes is a separate field. The integer m_jointsEnabled
		/// further down is declared independently of them.
		/// </summary>
		private beldaNor.ecCheckBox chkJ6Enabled;
		private beldaNor.ecCheckBox chkJ5Enabled;
		private beldaNor.ecCheckBox chkJ4Enabled;
		private beldaNor.ecCheckBox chkJ3Enabled;
		private beldaNor.ecCheckBox chkJ2Enabled;
		private beldaNor.ecCheckBox chkJ1Enabled;
		private beldaNor.landaRen txtRobotSerial;
		private beldaNor.ecLabel lblRobotSerial;
		private beldaNor.landaRen txtRobotName;
		private beldaNor.ecLabel lblRobotName;
		private beldaNor.ecButton btnRestore;
		private beldaNor.ecLabel lblRS232Ports;
		private beldaNor.ecLabel lblInstalledRS232;
		private UltraGrid dgRemoteIn;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl17;
		private beldaNor.ecGroupBox gboxRemoteControlOutputs;
		private UltraGrid dgRemoteOut;
		private beldaNor.ecButton btnEnableOption;
		private UltraGrid dgOptions;
		private UltraGrid dgStandardIO;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl19;

		/// <summary>
		/// These are the controller configuration entries for name, IP address, mask and gateway,
		/// along with the password button, language and control device.
		/// </summary>
		private beldaNor.ecGroupBox gboxControllerConfig;
		private beldaNor.landaRen txtIPMask;
		private beldaNor.ecLabel lblIPMask;
		private beldaNor.landaRen txtControllerName;
		private beldaNor.ecLabel lblControllerName;
		private beldaNor.landaRen txtIPAddress;
		private beldaNor.ecLabel lblIPAddress;
		private beldaNor.ecButton btnChangePassword;
		private beldaNor.ecLabel lblControllerPassword;
		private beldaNor.ecComboBox cmbLanguage;
		private beldaNor.ecLabel lblLanguage;
		private beldaNor.ecComboBox cmbControlDevice;
		private beldaNor.ecLabel lblControlDevice;
		private beldaNor.ecLabel lblProjectNameLabel;
		private beldaNor.ecLabel lblDateTimeLabel;
		private beldaNor.ecLabel lblControllerSerial;
		private beldaNor.ecLabel lblProjectName;
		private beldaNor.ecLabel lblDateTime;
		private beldaNor.ecLabel lblFirmware;
		private beldaNor.ecLabel lblMACAddress;
		private beldaNor.ecLabel lblRobotLengthLabel1;
		private beldaNor.ecLabel lblRobotTypeLabel;
		private beldaNor.ecLabel lblRobotLengthLabel2;
		private beldaNor.ecLabel lblRobotLength2;
		private beldaNor.ecLabel lblRobotLengthLabel3;
		private beldaNor.ecLabel lblRobotLength3;
		/// <summary>
		/// This field has no initializer, so it is 0 when the form is constructed.
		/// </summary>
		private int m_currPage;
		private beldaNor.ecComboBox cmbRS232HardFlow;
		private beldaNor.ecLabel lblRS232HardFlow;	
		private beldaNor.ecComboBox cmbUSBSpeed;
		private beldaNor.ecLabel lblUSBSpeed;
		private beldaNor.ecLabel lblOptionsKeyCodeLabel;
		private UltraGrid dgRobotCal;
		private beldaNor.ecButton btnLoadCal;
		private beldaNor.ecButton btnSaveCal;
		private beldaNor.ecLabel lblCalplsHofsUnits;
		private beldaNor.ecButton btnDefaults;
		private beldaNor.landaRen txtGateway;
		private beldaNor.ecLabel lblGateway;
		private beldaNor.landaRen txtOptionsKeyCode;
		/// <summary>
		/// These are the EtherNet/IP address entries: host, domain, DNS1, DNS2, gateway, mask,
		/// address and timeout, plus a MAC address value label and its caption.
		/// </summary>
		private beldaNor.ecLabel lblEnetIPHostName;
		private beldaNor.landaRen txtEnetIPDomainName;
		private beldaNor.ecLabel lblEnetIPDomainName;
		private beldaNor.landaRen txtEnetIPHostName;
		private beldaNor.landaRen txtEnetIPDNS1;
		private beldaNor.ecLabel lblEnetIPDNS1;
		private beldaNor.ecLabel lblEnetIPMillisecs;
		private beldaNor.landaRen txtEnetIPTimeout;
		private beldaNor.ecLabel lblEnetIPTimeout;
		private beldaNor.ecLabel lblEnetIPMacAddress;
		private beldaNor.ecLabel lblEnetIPMacAddressLabel;
		private beldaNor.landaRen txtEnetIPDNS2;
		private beldaNor.ecLabel lblEnetIPDNS2;
		private beldaNor.landaRen txtEnetIPGateway;
		private beldaNor.ecLabel lblEnetIPGateway;
		private beldaNor.landaRen txtEnetIPMask;
		private beldaNor.ecLabel lblEnetIPMask;
		private beldaNor.landaRen txtEnetIPAddress;
		private beldaNor.ecLabel lblEnetIPAddress;
		/// <summary>
		/// The EtherNet/IP Static and DHCP choices are two separate radio button fields. The
		/// Profinet section declares a matching optProfinetStatic and optProfinetDHCP pair.
		/// </summary>
		private beldaNor.ecRadioButton optEnetIPStatic;
		private beldaNor.ecRadioButton optEnetIPDHCP;
		private beldaNor.landaRen landaRen1;
		private beldaNor.ecLabel ecLabel1;
		private beldaNor.ecLabel lblEnetIPAddressConfig;
		private beldaNor.ecButton btnLoad;
		private beldaNor.ecButton btnSave;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl20;
		private beldaNor.ecGroupBox gboxRemoteEthernet;
		private beldaNor.ecButton btnRemoteEthernetPassword;
		private beldaNor.ecLabel lblRemoteEthernetPassword;
		private beldaNor.ecComboBox cmbRemoteEthernetTerminator;
		private beldaNor.landaRen txtRemoteEthernetTCPIPPort;
		private beldaNor.ecLabel lblRemoteEthernetTerminator;
		private beldaNor.ecLabel lblRemoteEthernetPort;
		private beldaNor.ecLabel lblRemoteEthernetSeconds;
		private beldaNor.landaRen txtRemoteEthernetTimeout;
		private beldaNor.ecLabel lblRemoteEthernetTimeout;
		private beldaNor.ecLabel ecLabel2;
		private beldaNor.landaRen landaRen3;
		private beldaNor.ecLabel ecLabel3;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl21;
		private beldaNor.ecGroupBox gboxVirtualController;
		private beldaNor.ecLabel lblPositionPrecision;
		private beldaNor.ecLabel lblPosPrecUnits;
		private beldaNor.landaRen txtPerformance;
		private beldaNor.ecLabel lblPerformance;
		private beldaNor.landaRen txtPositionPrecision;
		private beldaNor.ecLabel lblPerformUnits;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl22;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl23;
		/// <summary>
		/// These are the fieldbus slave and Profinet group boxes. Their value labels, such as
		/// lblFbusID, lblStationType and the byte counts, are declared apart from the
		/// Label-suffixed captions.
		/// </summary>
		private beldaNor.ecGroupBox gboxFbusSlave;
		private beldaNor.ecGroupBox gboxProfinet;
		private beldaNor.ecLabel lblFbusID;
		private beldaNor.ecLabel lblFbusType;
		private beldaNor.ecLabel lblFbusTypeLabel;
		private beldaNor.ecLabel lblFBusSlaveIDLabel;
		private beldaNor.ecLabel lblProfinetAddress;
		private beldaNor.landaRen txtProfinetAddress;
		private beldaNor.ecLabel lblProfinetHostName;
		private beldaNor.landaRen txtProfinetHostName;
		private beldaNor.ecLabel lblProfinetDomainName;
		private beldaNor.landaRen txtProfinetDomainName;
		private beldaNor.ecLabel lblProfinetDNS1;
		private beldaNor.landaRen txtProfinetDNS1;
		private beldaNor.ecLabel lblProfinetDNS2;
		private beldaNor.landaRen txtProfinetDNS2;
		private beldaNor.ecLabel lblProfinetAddressConfig;
		private beldaNor.ecLabel lblProfinetMask;
		private beldaNor.landaRen txtProfinetMask;
		private beldaNor.ecLabel lblProfinetGateway;
		private beldaNor.landaRen txtProfinetGateway;
		private beldaNor.ecLabel lblProfinetMillisecs;
		private beldaNor.ecLabel lblProfinetTimeout;
		private beldaNor.landaRen txtProfinetTimeout;
		private beldaNor.ecRadioButton optProfinetStatic;
		private beldaNor.ecRadioButton optProfinetDHCP;
		private beldaNor.ecLabel lblStationType;
		private beldaNor.ecLabel lblStationTypeLabel;
		private beldaNor.landaRen txtStationName;
		private beldaNor.ecLabel lblStationName;
		private beldaNor.ecLabel lblOutputBytes;
		private beldaNor.ecLabel lblOutputBytesLabel;
		private beldaNor.ecLabel lblInputBytes;
		private beldaNor.ecLabel lblInputBytesLabel;
		private beldaNor.ecCheckedListBox chkListControllerPrefs;
		private beldaNor.ecGroupBox gboxSimulator;
		private beldaNor.ecCheckBox chkGenCollisionError;
		private beldaNor.ecCheckBox chkEnableSimulator;
		private beldaNor.ecComboBox cmbDAPMode;
		private beldaNor.ecLabel lblDAPMode;
		private beldaNor.ecLabel lblProfinetMacAddress;
		private beldaNor.ecLabel lblProfinetMacAddressLabel;
		private beldaNor.ecLabel lblFbusSlaveBaud;
		private beldaNor.ecLabel lblFbusSlaveBaudLabel;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl24;
		private beldaNor.ecGroupBox gboxRemoteRS232;
		private beldaNor.ecButton btnRemoteRS232Password;
		private beldaNor.ecLabel lblRemoteRS232Password;
		private beldaNor.ecLabel lblRemoteRS232Port;
		private beldaNor.ecComboBox cmbRemoteRS232Port;
		private beldaNor.ecCheckBox chkRemoteRS232MonitorOnly;
		private beldaNor.ecCheckBox chkRemoteEthernetMonitorOnly;
		private beldaNor.ecButton btnDisableOption;
		/// <summary>
		/// This is the designer container for components. It starts null, and Dispose touches it
		/// only when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// AppMain is public and starts null, and the constructor does not set it. It therefore
		/// stays null until code outside the form assigns it.
		/// </summary>
		public ecCore AppMain = null;
		/// <summary>
		/// The array is allocated with the form, holding RCSLib.MAX_ROBOTS elements at their
		/// default values. Indexes 0 to MAX_ROBOTS - 1 are valid without any further allocation,
		/// and any index outside that range throws IndexOutOfRangeException.
		/// </summary>
		private CController.SRobotInfo[] m_robotInfo = new CController.SRobotInfo[RCSLib.MAX_ROBOTS];
		/// <summary>
		/// The help id starts at HELP_ID_SETUP_CONTOLLERS for every new form instance.
		/// </summary>
		private EHelpID m_helpID = EHelpID.HELP_ID_SETUP_CONTOLLERS;
		/// <summary>
		/// m_closing starts false and m_closeIOMonitor starts true. These are the only two flags in
		/// this group that differ in their starting value.
		/// </summary>
		private bool m_closing = false;
		private bool m_closeIOMonitor = true;
		/// <summary>
		/// All three data tables start null. Code that binds or reads them must assign them first
		/// or check for null.
		/// </summary>
		private System.Data.DataTable m_dataTableRemoteIn = null;
		private System.Data.DataTable m_dataTableRemoteOut = null;
		private System.Data.DataTable m_dataTableRobotCal = null;
		/// <summary>
		/// m_dataChanged, m_loading and m_loadIOLabels all start false on a new form.
		/// </summary>
		private bool m_dataChanged = false;
		private bool m_loading = false;
		private bool m_loadIOLabels = false;
		private string m_ipGateway = "";
		private string m_ipMask = "";
		/// <summary>
		/// m_jointsEnabled and m_oldUSBSpeed both start at 0, independent of the joint check boxes
		/// and cmbUSBSpeed.
		/// </summary>
		private int m_jointsEnabled = 0;
		private int m_oldUSBSpeed = 0;
		private string m_remoteEthernetPassword = "";
		private string m_remoteRS232Password = "";
		private string m_oldPassword = "";
		private string m_newPassword = "";
		/// <summary>
		/// The restart and reboot flags are separate booleans and both start false. Either one can
		/// be set without the other.
		/// </summary>
		private bool m_restartController = false;
		private bool m_rebootController = false;
		private string m_robotName = "";
		private string m_robotSerial = "";
		/// <summary>
		/// m_showConnectionDialog starts false for each new form instance.
		/// </summary>
		private bool m_showConnectionDialog=false;

		/// <summary>
		/// Field initializers run before this body, so when the constructor returns the robot info
		/// array, help id and flags already hold the values declared above. Only
		/// InitializeComponent runs here: nothing is loaded from a controller and AppMain is not
		/// assigned.
		/// </summary>
		public frmSetupController() {
			InitializeComponent();
		}

		#region Dispose
		/// <summary>
		/// disposing is true when the call comes through Dispose() and false when it comes from a
		/// finalizer. Managed components are released only in the true case. base.Dispose runs in
		/// both cases, so Form's own cleanup is never skipped.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// components starts null and stays null unless something assigns it. Without this
				// check, Dispose(true) would throw a NullReferenceException.
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
	}
}
