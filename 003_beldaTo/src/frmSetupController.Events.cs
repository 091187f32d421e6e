/*
 * Handles the events of the controller setup form. On load it fills the settings pages, widens the
 * layout for some languages and disables connection fields on a virtual connection. A tree on the
 * left selects the matching tab, and edits reported to DataChanged mark the form dirty and enable
 * Apply and Restore. Apply, Restore and Defaults dispatch on the selected tab's index shifted by
 * one, one and two, and Help uses it unshifted, to reach the per-page save, reload or default
 * routines. While changes are pending, IsApplyRestoreNeeded can cancel tab and tree navigation and
 * closing, and closing reads the restart, reboot and reconnect flags that the pages set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using beldaNor;
using SPELPARSERMODLib;
using System.IO.Ports;
using DorteZo;

namespace beldaTo
{
	internal partial class frmSetupController : System.Windows.Forms.Form
	{
		// *************************************************
		// 	* 	 	frmSetupController_Load()						*
		// *************************************************
		private void frmSetupController_Load(object sender, System.EventArgs e)
		{
			// m_loading stays true until every page is filled, so control events raised by the
			// Load/Init calls below reach DataChanged but do not mark the form dirty.
			m_loading = true;
			m_closing = false;
			CancelButton = btnClose;
			beldaNor.CCaptions.LoadCaptions(this.Controls);
			this.Text = CCaptions.GetCaption(EWin.SetupController);
			// The IO monitor flags start cleared, so btnClose_Click only closes the monitor or
			// reloads its labels if a page sets one of them during this session.
			m_closeIOMonitor = false;
			m_loadIOLabels = false;
			// Pages are filled one after another, each Init call preparing a page's controls
			// before its Load call puts values into them; the tree and the grids are set up last.
			LoadControllerGeneral();
			InitControllerConfig();
			LoadControllerConfig();
			LoadControllerIO();
			InitControllerPrefs();
			LoadControllerPrefs();
			InitRobotModel();
			LoadRobotModel();
			InitRobotConfig();
			LoadRobotConfig();
			InitRobotCalibration();
			LoadRobotCalibration();
			
			LoadFbusSlave();


			InitRS232();
			LoadRS232();
			InitTCPIP();
			LoadTCPIP();
			InitRemoteControl();
			LoadSimulator();		
			InitTree();
			InitRobotAmpsGrid();
			LoadControllerOptions();
			InitStandardIOGrid();

			// Widens the tree and shifts the tab control and the bottom buttons right by the same
			// amount, so their positions stay aligned. English adds 20 pixels, French widens the
			// form by 40 and each button by 20, German adds 28; any other language keeps the
			// designer layout.
			switch (ecCore.LangID)
			{
			  case (int)ELang.English:
					treeController.Width  = treeController.Width + 20;
					tabController.Left = tabController.Left + 20;
					this.Width = this.Width + 20;
					btnClose.Left = btnClose.Left + 20;
					btnApply.Left = btnApply.Left + 20;
					btnRestore.Left = btnRestore.Left + 20;
					btnDefaults.Left = btnDefaults.Left + 20;
          btnLoad.Left = btnLoad.Left + 20;
				  btnSave.Left = btnSave.Left + 20;

					break;
				case (int)ELang.French:
					treeController.Width  = treeController.Width + 20;
					tabController.Left = tabController.Left + 20;
					this.Width = this.Width + 40;
					btnClose.Left = btnClose.Left + 20;
					btnClose.Width = btnClose.Width + 20;
					btnApply.Left = btnApply.Left + 20;
					btnApply.Width = btnApply.Width + 20;
					btnRestore.Left = btnRestore.Left + 20;
					btnRestore.Width = btnRestore.Width + 20;
					btnDefaults.Left = btnDefaults.Left + 20;
					btnDefaults.Width = btnDefaults.Width + 20;
          btnLoad.Left = btnLoad.Left + 20;
          btnLoad.Width = btnLoad.Width + 20;
				  btnSave.Left = btnSave.Left + 20;
				  btnSave.Width = btnSave.Width + 20;
					break;
				case (int)ELang.German:
					treeController.Width  = treeController.Width + 28;
					tabController.Left = tabController.Left + 28;
					this.Width = this.Width + 28;
					btnClose.Left = btnClose.Left + 28;
					btnApply.Left = btnApply.Left + 28;
					btnRestore.Left = btnRestore.Left + 28;
					btnDefaults.Left = btnDefaults.Left + 28;
          btnLoad.Left = btnLoad.Left + 28;
				  btnSave.Left = btnSave.Left + 28;
					break;
			}

			// Clears the dirty and pending-action flags only after the fills above, so anything
			// those calls set is discarded and the form opens clean.
			m_dataChanged = false;
			m_loading = false;
			m_restartController = false;
      m_rebootController = false;
      m_showConnectionDialog = false;

		  // On a virtual connection the link and password settings cannot be edited, so their
		  // labels and inputs are disabled together.
		  if (AppMain.Controller.IsVirtualConnection)
      {
        // Disable when in virtual connection state

        lblUSBSpeed.Enabled = false;
        cmbUSBSpeed.Enabled = false;

        lblIPAddress.Enabled = false;
        txtIPAddress.Enabled = false;
        lblIPMask.Enabled = false;
        txtIPMask.Enabled = false;
        lblGateway.Enabled = false;
        txtGateway.Enabled = false;

        lblControlDevice.Enabled = false;
        cmbControlDevice.Enabled = false;

        lblControllerPassword.Enabled = false;
        btnChangePassword.Enabled = false;
      }

      // Scaling and centring run after the language adjustments, so they act on the final widths.
      beldaNor.Utils.MyPerformScaling(this);
			AppMain.CenterOnMainForm(this);
			ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
		}
		// *************************************************
		// 	* 	 	treeController_AfterSelect()				*
		// *************************************************
		private void treeController_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The node's Name is used as the key of the tab to show, so node names and tab keys
			// must match.
			string strTag = null;

			strTag = e.Node.Name;

			// shortcut icons select respective tab (RS232 is selected for Comm, and TCPIP
			// is selected for Network Comm)
			if (strTag == "RS232")
				strTag = "RS232Port1";
			else if (strTag == "TCPIP")
				strTag = "TCPIPPort1";

			// The length check guarantees nine characters before Substring(0, 9). For "RS232Port2"
			// the digit at position 9 gives page 2, that port's values are loaded, and the key is
			// reduced to "RS232Port", so one shared tab serves every port. Only a single digit
			// after the prefix is read.
			if (strTag.Length > 8 && strTag.Substring(0, 9) == "RS232Port")
			{
				// RS232 Port X - set Port number & load all tags from controller first
				m_currPage = int.Parse(strTag.Substring(9, 1));
		  	strTag = "RS232Port";
				LoadRS232Port(m_currPage);
			}
			else if (strTag.Length > 8 && strTag.Substring(0, 9) == "TCPIPPort")
			{
				// TCPIP Port X - set Port number & load all tags from controller first
				m_currPage = int.Parse(strTag.Substring(9, 1));
		 	 	strTag = "TCPIPPort";
				LoadTCPIPPort(m_currPage);
			}
				// Check if Controller category tag is selected
			else if (strTag == "Controller") 
			{
				strTag = "ControllerGeneral";
			}
				// Check if Robot category tag is selected
			else if (strTag == "Robot") 
			{
				strTag = "RobotModel";
			}
				// Check if IO category tag is selected
			else if (strTag == "IO") 
			{
				strTag = "IOStandard";
			}
			else if (strTag == "RemoteControl")
			{
				strTag = "RemoteControlInputs";
			}
			else if (strTag == "FieldbusSlave")
			{
				strTag = "FieldbusSlaveGeneral";
			}

			// Display associated page
			tabController.SelectedTab = tabController.Tabs[strTag];	
		}

		// *************************************************
		// 	* 	 				btnClose_Click()					 		*
		// *************************************************
    private void btnClose_Click(object sender, System.EventArgs e)
    {
      // Set first so that the FormClosing event raised by Close() below does not call this handler
      // a second time.
      m_closing = true;

      // Only one controller action is taken, in priority order: a reset that needs a new
      // connection, then a reboot, then a restart. For example, after an option is enabled,
      // m_restartController alone is set and RestartController(false, true) runs.
      if (m_showConnectionDialog) {
        AppMain.Controller.ResetController(true);
      }
      else if (m_rebootController) {
        AppMain.RestartController(true, true);
      }
      else if (m_restartController) {
        AppMain.RestartController(false, true);
      }

      // Closing the IO monitor is queued as a GUI command; reloading its labels is only needed
      // when the monitor stays open.
      if (m_closeIOMonitor) {
			  AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.IOMonitorClose, true);
      }
      else if (m_loadIOLabels) {
        AppMain.IOMonitor.LoadIOLabels();
      }

      AppMain.RunWindow.UpdateControls();
			Close();		

      // The communications dialog is opened only after this form has closed and the controller has
      // been reset.
      if (m_showConnectionDialog) {
        frmSetupComm.ShowSetupCommunications(AppMain);
      }
    }

		// *************************************************
		// 	* 	 	btnChangePassword_Click()						*
		// *************************************************
		private void btnChangePassword_Click(object sender, System.EventArgs e)
		{
			frmChangePassword frmPass = null;

			frmPass = new frmChangePassword();
			frmPass.ShowDialog();

			// Load password from dialog (is NOT written to controller until SAVE button is pressed)
			if (frmPass.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				// Cancelling the dialog leaves m_newPassword unchanged; on OK, DataChanged makes
				// Apply and Restore available.
				m_newPassword = frmPass.NewPassword;
				DataChanged(sender, null);
			}
		}


		// *************************************************
		// 	* 	 	frmSetupController_HelpButtonClicked()			*
		// *************************************************
		private void frmSetupController_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;	// Prevent form from closing
			// HelpRequested ignores its event arguments, so passing null is enough.
			frmSetupController_HelpRequested(sender, null);
		}
		
		// *************************************************
		// 	* 	 	frmSetupController_HelpRequested()			*
		// *************************************************
		private void frmSetupController_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// SetupCtrlrTCPIP is the fallback topic: index 8, index 21 and any index without a
			// case, such as 22, keep it.
			EHelpID	nHelpTopic = EHelpID.SetupCtrlrTCPIP;

			// Here the raw tab index is used, while Apply and Restore subtract one and Defaults
			// subtracts two, so the same page has a different case number in each switch.
			switch (tabController.SelectedTab.Index) 
			{
				case 0 :
					nHelpTopic = EHelpID.SetupCtrlrGeneral;
					break;
				case 1 :
					nHelpTopic = EHelpID.SetupCtrlrConfig;
					break;
				case 2 :
					nHelpTopic = EHelpID.SetupCtrlrPrefs;
					break;
				case 3 :
					nHelpTopic = EHelpID.SetupCtrlrOptions;
					break;
				case 4 :
					nHelpTopic = EHelpID.SetupCtrlrRobotModel;
					break;
				case 5 :
					nHelpTopic = EHelpID.SetupCtrlrRobotConfig;
					break;
				case 6 :
					nHelpTopic = EHelpID.SetupCtrlrRobotCalib;
					break;
				case 7 :
					nHelpTopic = EHelpID.SetupCtrlrRobotHofs;
					break;
				case 8 :
					break;
				case 9 :
					nHelpTopic = EHelpID.SetupCtrlrRobotCalPls;
					break;
				case 10 :
					nHelpTopic = EHelpID.SetupCtrlrRobotAmps;
					break;
				case 11:
					nHelpTopic = EHelpID.SetupCtrlrIOStandard;
					break;
				case 12:
					nHelpTopic = EHelpID.SetupCtrlrTCPIP;
					break;
				case 13:
					nHelpTopic = EHelpID.SetupCtrlrRemoteInput;
					break;
				case 14:
					nHelpTopic = EHelpID.SetupCtrlrRemoteOutput;
					break;
				case 15:
					nHelpTopic = EHelpID.SetupCtrlrRemoteEthernet;
					break;
				case 16:
					nHelpTopic = EHelpID.SetupCtrlrTCPIP;
					break;
				case 17:
					nHelpTopic = EHelpID.SetupCtrlrRS232Port;
					break;
				case 18:
					nHelpTopic = EHelpID.SetupCtrlrTCPIP;
					break;
				case 19:
					nHelpTopic = EHelpID.SetupCtrlrTCPIPPort;
					break;
				case 20:
					nHelpTopic = EHelpID.SetupCtrlrSimulator;
					break;
				case 21:
					break;
			  case 23:
					nHelpTopic = EHelpID.SetupCtrlrTCPIP;
					break;
				default :
					break;
			}

			AppMain.ShowHelp(nHelpTopic);
		}

		// *************************************************
		// 	* 	 	DataChanged()					*
		// *************************************************
		private void DataChanged(object sender, System.EventArgs e)
		{
			// Events raised while the pages are being filled are ignored; after that, any reported
			// edit enables Apply and Restore.
			if (!m_loading)
			{
				m_dataChanged = true;
				btnApply.Enabled = true;
				btnRestore.Enabled = true;
			}
		}

		// *************************************************
		// 	* 	 	btnApply_Click()						*
		// *************************************************
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			bool blnSuccess = false;

			ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			// The tab index is shifted down by one, so tab index 17 becomes case 16 and saves the
			// current RS232 port. Tab index 0 becomes -1, which matches no case.
			switch (tabController.SelectedTab.Index - 1) 
			{
				// Pages whose case does not save leave blnSuccess false, so the form stays dirty
				// and Apply and Restore stay enabled.
				case 0 :
					// controller - config
					blnSuccess = SaveControllerConfig();
					break;
				case 1 :
					// controller - general
					blnSuccess = SaveControllerPrefs();	// Save preferences
					break;
				case 2 :
					// controller - options
					break;
				case 3 :
					// manipulator - description
					blnSuccess = SaveRobotModel();
					break;
				case 4 :
					// manipulator - config
					blnSuccess = SaveRobotConfig();
					break;
				case 5 :
					// manipulator - calibration
					blnSuccess = SaveRobotCal();
					break;
				case 6 :
					// manipulator - card positions
					break;
				case 7 :
					// manipulator - hofs
					break;
				case 8 :
					// manipulator - optical flag encoders
					break;
				case 9 :
					// manipulator - calib pulses
					// No need to save - data is read-only
					blnSuccess = true;
					break;
				case 10 :
					// manipulator - amplifiers
					break;
				case 11 :
					// enet IP
					blnSuccess = SaveEnetIP();
					break;					
				case 12:
					// remote control input
					blnSuccess = SaveRemoteControlInputs();
					break;
				case 13:
					// remote control output
					blnSuccess = SaveRemoteControlOutputs();
					break;
				case 14:
					// remote over Ethernet
					blnSuccess = SaveRemoteEthernet();
					break;
				case 15:
					// controller communication - standard
					break;
				case 16:
					// controller communication - RS232
					blnSuccess = SaveRS232Port(m_currPage);
					break;
				case 17:
					// controller communication - TCPIP
					break;
				case 18:
					// controller communication - TCPIP port
					blnSuccess = SaveTCPIPPort(m_currPage);
					break;
				case 19:
					// controller communication - simulator
					blnSuccess = SaveSimulator();
					break;
				case 20:
					// Profinet
				case 21:
					// Profinet onfiguration
					blnSuccess = SaveProfinet();
					break;
				case 22:
					// Remote RS232
					blnSuccess = SaveRemoteRS232();
					break;
			}

			// A failed save keeps the form dirty, so navigation and closing can still be held back
			// until the user applies again or restores.
			m_dataChanged = !blnSuccess;
			btnApply.Enabled = !blnSuccess;
			btnRestore.Enabled = !blnSuccess;
			ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
		}

		// *************************************************
		// 	* 	 	btnRestore_Click()						*
		// *************************************************
		private void btnRestore_Click(object sender, System.EventArgs e)
		{
			ecCore.SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			// Uses the same index shift as btnApply_Click, so each case reloads the page that
			// Apply would save.
			switch (tabController.SelectedTab.Index - 1) 
			{
				case 0 :
					// controller - config
					LoadControllerConfig();
					break;
				case 1 :
					// controller - general
					LoadControllerPrefs();
					break;
				case 2 :
					// controller - options
					break;
				case 3 :
					// manipulator - description
					LoadRobotModel();
					break;
				case 4 :
					// manipulator - config
					LoadRobotConfig();
					break;
				case 5 :
					// manipulator - calibration
					LoadRobotCalibration();
					break;
				case 6 :
					// manipulator - card positions
					break;
				case 7 :
					// manipulator - hofs
					break;
				case 8 :
					// manipulator - optical flag encoders
					break;
				case 9 :
					// manipulator - calib pulses
					break;
				case 10 :
					// manipulator - amplifiers
					break;
				case 11 :
					// EIP
					LoadEnetIP();
					break;
				case 12:
					// remote control input
					AppMain.Controller.LoadRemoteInputs();
          LoadRemoteControlInputs();
					break;
				case 13:
					// remote control output
					AppMain.Controller.LoadRemoteOutputs();
          LoadRemoteControlOutputs();
					break;
				case 14:
					// remote over Ethernet
					LoadRemoteEthernet();
					break;
				case 15:
					// controller communication - standard
					break;
				case 16:
					// controller communication - RS232
					LoadRS232();
					LoadRS232Port(m_currPage);
					break;
				case 17:
					// controller communication - TCPIP
					break;
				case 18:
					// controller communication - TCPIP port
					LoadTCPIP();
					LoadTCPIPPort(m_currPage);
					break;
				case 19:
					// controller communication - simulator
					LoadSimulator();
					break;
				case 20:
					// Profinet
				case 21:
					// Profinet onfiguration
					LoadProfinet();
					break;
        case 22:
					// Remote RS232
					LoadRemoteRS232();
					break;
      }

			// The dirty flags are cleared for every page, including pages whose case reloads
			// nothing.
			m_dataChanged = false;
			btnApply.Enabled = false;
			btnRestore.Enabled = false;
			ecCore.SetCursor(System.Windows.Forms.Cursors.Default);
		}

		// *************************************************
		// 	* 	 	tabController_ActiveTabChanging()	*
		// *************************************************
		private void tabController_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
		{
			// When IsApplyRestoreNeeded returns true, the tab switch is cancelled and the current
			// page stays open.
			if (!IsApplyRestoreNeeded())
				return;

			e.Cancel = true;
		}

		// *************************************************
		// 	* 	 	frmSetupController_FormClosing()	*
		// *************************************************
		private void frmSetupController_FormClosing(object sender, FormClosingEventArgs e)
		{
			// A pending apply or restore blocks the close. Otherwise a close started outside the
			// Close button, such as from the title bar, still runs btnClose_Click so that the
			// controller restart and IO monitor steps are not skipped.
			if (IsApplyRestoreNeeded())
			{
				e.Cancel = true;
			}
			else
			{
				if (!m_closing)
					btnClose_Click(this, null);
			}
		}

		// *************************************************
		// 	* 	 	treeController_BeforeSelect()			*
		// *************************************************
		private void treeController_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			// Uses the same check as the tab control, so the tree cannot leave a page with pending
			// changes.
			if (!IsApplyRestoreNeeded())
				return;

			e.Cancel = true;
		}

		// *************************************************
		// 	* 	 	txtIPAddress_KeyPress()						*
		// *************************************************
		private void txtIPAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string strKey = null;

			// Character code 8 is Backspace.
			if (e.KeyChar == 8)
				return;	// Backspace key is always valid
			strKey = e.KeyChar.ToString();
			if (char.IsDigit(e.KeyChar) || (strKey == ".")) 
				return;	// IP address can be a digit or a dot
			// Any other key is replaced by the null character, so it adds nothing to the address
			// text; the dot count and the octet ranges are not checked here.
			e.KeyChar = (char)0;	// Reject all other keys
		}



    // *************************************************
    // 	* 	 	btnCalibrate_Click()						*
    // *************************************************
    private void btnCalibrate_Click(object sender, System.EventArgs e)
    {
      ERobotType rType = default(ERobotType);
      frmCalibWizard frmCalib;
      DialogResult res;

      string ipAddr;
      string robotSerial;
      string firmwareVersion;

      // verify correct firmware rteltavik
      firmwareVersion = null;
      robotSerial = null;
      ipAddr = null;
      frmCalib = null;

      // Reads the robot information of controller 1; a nonzero status is an error code that is
      // turned into a message, and calibration stops.
      int grParam = AppMain.Controller.GetRobotInfo(1, ref firmwareVersion, ref robotSerial, ref ipAddr, ref rType);

      if (grParam != 0)
      {
        ecCore.MsgBox(AppMain.Controller.MakeErrMsg(grParam));
        return;
      }
      // On controller firmware older than the given version, a G6 robot whose reported firmware
      // string starts with "G6" only gets a warning and cannot be calibrated.
      if (beldaNor.Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.5.0.2") < 0)
      {
        if ((AppMain.Robot.Type == ERobotType.G6) &&
            (firmwareVersion.Substring(0, 2) == "G6"))
        {
          ecCore.MsgBox(CCaptions.GetCaption(EMsgId.Warning_G6));
          return;
        }
      }

      res = ecCore.AskYesNo(CCaptions.GetCaption(EMsgId.Calibrate_WarningDestructive));

      // Any answer other than No continues, and the user is warned first because calibration
      // overwrites existing data.
      if (res != DialogResult.No)
      {
        frmCalib = new frmCalibWizard();
        frmCalib.AppMain = AppMain;
        // The joint number comes from the combo box text, which is expected to be a whole number.
        frmCalib.JointNumber = int.Parse(cmbJointToCal.Text);

        res = frmCalib.ShowDialog();

        // The calibration grid is reloaded only when the wizard ends with OK, but robot settings
        // are refreshed whenever the wizard closes.
        if (res == DialogResult.OK)
        {
          LoadRobotCalGrid();
        }
        AppMain.RobotManager.RefreshSettingsOnActivate();
      }
    }

		// *************************************************
		// 	* 	 	cmbRobotModel_SelectedIndexChanged()	*
		// *************************************************
		private void cmbRobotModel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Each list item carries a robot ID that indexes m_robotInfo; -1 stands for the blank
			// entry.
			int	lRobotID = ((SListItem)cmbRobotModel.SelectedItem).Value;

			if (lRobotID == -1)
			{
				// Blank 
				lblRobotLengthLabel1.Visible	= false;
				lblRobotLength1.Visible = false;
				lblRobotLengthLabel2.Visible	= false;
				lblRobotLength2.Visible = false;
				lblRobotLengthLabel3.Visible	= false;
				lblRobotLength3.Visible = false;
				lblRobotTypeLabel.Visible	= false;
				lblRobotType.Visible = false;
			}
			else 
			{

				// Which length labels are shown depends on the kind of robot. SCARA shows X, Y and
				// Z, the ZR and QZ Cartesian types show the arm length (J1 + J2) and Z, XY
				// Cartesian shows a length and Z, and HS4C shows one length. A type not listed
				// leaves the labels as they were.
				switch ((ETpaRobotType)(m_robotInfo[lRobotID].type)) 
				{
					case ETpaRobotType.Undefined :	// No Robot selected
						lblRobotLengthLabel1.Visible	= false;
						lblRobotLength1.Visible		= false;
						lblRobotLengthLabel2.Visible	= false;
						lblRobotLength2.Visible		= false;
						lblRobotLengthLabel3.Visible	= false;
						lblRobotLength3.Visible		= false;
						break;
					case ETpaRobotType.SCARA :			// SCARA robot
						lblRobotLengthLabel1.Text		= string.Format(CCaptions.GetCaption(EText.RobotLength), "X");
						lblRobotLength1.Text			= m_robotInfo[lRobotID].xLength.ToString() + " mm";
						lblRobotLengthLabel2.Text		= string.Format(CCaptions.GetCaption(EText.RobotLength), "Y");
						lblRobotLength2.Text			= m_robotInfo[lRobotID].yLength.ToString() + " mm";
						lblRobotLengthLabel3.Text		= string.Format(CCaptions.GetCaption(EText.RobotLength), "Z");
						lblRobotLength3.Text			= m_robotInfo[lRobotID].zLength.ToString() + " mm";
						lblRobotLengthLabel1.Visible	= true;
						lblRobotLength1.Visible		= true;
						lblRobotLengthLabel2.Visible	= true;
						lblRobotLength2.Visible		= true;
						lblRobotLengthLabel3.Visible	= true;
						lblRobotLength3.Visible		= true;
						break;
						// These robot types use length of arm (all joints) & elbow
					case ETpaRobotType.ZRCart :		// ZR Cartesian robot
						// intentional drop through
					case ETpaRobotType.QZCart :		// QZ Cartesian robot
						lblRobotLengthLabel1.Text		= string.Format(CCaptions.GetCaption(EText.RobotLength), "J1 + J2");
						lblRobotLength1.Text			= m_robotInfo[lRobotID].xLength.ToString()  + " mm";
						lblRobotLengthLabel2.Text		= string.Format(CCaptions.GetCaption(EText.RobotLength), "Z");
						lblRobotLength2.Text			= m_robotInfo[lRobotID].zLength.ToString() + " mm";
						lblRobotLengthLabel1.Visible	= true;
						lblRobotLength1.Visible		= true;
						lblRobotLengthLabel2.Visible	= true;
						lblRobotLength2.Visible		= true;
						lblRobotLengthLabel3.Visible	= false;
						lblRobotLength3.Visible		= false;
						break;

					case ETpaRobotType.XYCart :		// XY Cartesian robot
						lblRobotLengthLabel1.Text		= CCaptions.GetCaption(EText.Length);
						lblRobotLength1.Text			= m_robotInfo[lRobotID].xLength.ToString()  + " mm";
						lblRobotLengthLabel2.Text		= string.Format(CCaptions.GetCaption(EText.RobotLength), "Z");
						lblRobotLength2.Text			= m_robotInfo[lRobotID].zLength.ToString() + " mm";
						lblRobotLengthLabel1.Visible	= true;
						lblRobotLength1.Visible		= true;
						lblRobotLengthLabel2.Visible	= true;
						lblRobotLength2.Visible		= true;
						lblRobotLengthLabel3.Visible	= false;
						lblRobotLength3.Visible		= false;
						break;
						// These robot types use length of arm (all joints)
					case ETpaRobotType.HS4C :
						lblRobotLengthLabel1.Text		= CCaptions.GetCaption(EText.Length);
						lblRobotLength1.Text			= m_robotInfo[lRobotID].xLength.ToString() + " mm";
						lblRobotLengthLabel1.Visible	= true;
						lblRobotLength1.Visible		= true;
						lblRobotLengthLabel2.Visible	= false;
						lblRobotLength2.Visible		= false;
						lblRobotLengthLabel3.Visible	= false;
						lblRobotLength3.Visible		= false;
						break;
				}

				// Type
				lblRobotTypeLabel.Visible	= true;
				lblRobotType.Visible = true;
				// The same numeric type is read here as an ERobotType to look up its display name.
				lblRobotType.Text = AppMain.Robot.GetRobotTypeName((ERobotType)m_robotInfo[lRobotID].type);
			}

    // The form is marked dirty on every selection change, except while the form is loading, when
    // DataChanged ignores the call.
    DataChanged(this, null);
		}

		// *************************************************
		// 	* 	 	btnLoadConfig_Click()					*
		// *************************************************
		private void btnLoadConfig_Click(object sender, System.EventArgs e)
		{
			beldaNor.CMyOpenFileDialog frmDlg	= null;

			// Get file path
			frmDlg = new beldaNor.CMyOpenFileDialog();

			frmDlg.Filter = CCaptions.GetCaption(EText.FileTypeMpd) + " (*.mpd)|*.mpd";
			frmDlg.InitialDirectory = ecCore.AppConfigPath;
			frmDlg.Title = CCaptions.GetCaption(EText.Load);

			if (frmDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Request controller to load
				int Status = AppMain.Controller.LoadMPDFile(1, frmDlg.FileName);
				if (Status != 0)
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(Status));
			}
		}
		// *************************************************
		// 	* 	 	btnSaveConfig_Click()					*
		// *************************************************
		private void btnSaveConfig_Click(object sender, System.EventArgs e)
		{
			beldaNor.CMySaveFileDialog frmDlg	= null;

			// Get file path
			frmDlg = new beldaNor.CMySaveFileDialog();

			frmDlg.Filter = CCaptions.GetCaption(EText.FileTypeMpd) + " (*.mpd)|*.mpd";
			frmDlg.InitialDirectory = ecCore.AppConfigPath;
			frmDlg.Title = CCaptions.GetCaption(EText.Save);

			if (frmDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Request controller to save
				int Status = AppMain.Controller.SaveMPDFile(1, frmDlg.FileName);
				if (Status != 0)
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(Status));
			}
		}
		// *************************************************
		// 	* 	 	btnEnableOption_Click()					*
		// *************************************************
		private void btnEnableOption_Click(object sender, System.EventArgs e)
		{
			frmEnableOption frmEnOption = null;
			CController.EOptions	Option;
			string Code = null;
			int Status;

			frmEnOption = new frmEnableOption();
			frmEnOption.AppMain = AppMain;

			// The option name and ID are read from the active row of the options grid, so a row
			// must be selected first.
			frmEnOption.lblCode.Text = string.Format(CCaptions.GetCaption(EText.EnterCodeForOption), dgOptions.ActiveRow.Cells["Option"].Text);
			frmEnOption.ShowDialog();

			if (frmEnOption.DialogResult == System.Windows.Forms.DialogResult.OK)
			{
				Option = (CController.EOptions)dgOptions.ActiveRow.Cells["OptionID"].Value;

				// Check password against option enable code
				Code = GetOptionsEnableCode(Option);
				// The code the user entered must match the option's enable code exactly before
				// anything is sent to the controller.
				if (string.Compare(Code, frmEnOption.txtCode.Text) == 0)
				{
					// Send enable command to Controller
					Status = AppMain.Controller.EnableOption(Option);

					if (Status == 0)
					{
						// Success - tell user and update table
						ecCore.MsgBox(CCaptions.GetCaption(EMsgId.OptionEnabled));
						dgOptions.ActiveRow.Cells["Enabled"].Value = true;
						// The restart is deferred: btnClose_Click restarts the controller when the
						// form closes, unless a reboot or reconnect takes priority.
						m_restartController = true;

            // disable enable btn after, enable disable btn
            btnEnableOption.Enabled = false;
					  btnDisableOption.Enabled = true;

            // Enabling ECP also closes the robot driver.
            if (Option == CController.EOptions.ECP) {
              // Close the robot driver
              AppMain.RobotManager.Close(null, true);
            }
          }
					else
					{
						// Report CError#
						ecCore.MsgBox(AppMain.Controller.GetErrorMsg(Status));
					}
				}
				else
				{
					// Bad code number entered
					ecCore.MsgBox(CCaptions.GetCaption(EMsgId.OptionEnableCodeWrong));
				}
			}
		}

		// *************************************************
		// 	* 	 	btnLoadCal_Click()						*
		// *************************************************
		private void btnLoadCal_Click(object sender, System.EventArgs e)
		{
			beldaNor.CMyOpenFileDialog frmDlg	= null;

			// Get file path
			frmDlg = new beldaNor.CMyOpenFileDialog();

			frmDlg.Filter = CCaptions.GetCaption(EText.FileTypeMpd) + " (*.mpd)|*.mpd";
			// Same flow as btnLoadConfig_Click but opens in the calibration folder, and after a
			// successful load the calibration grid is refreshed from the controller.
			frmDlg.InitialDirectory = ecCore.AppCalibPath;
			frmDlg.Title = CCaptions.GetCaption(EText.Load);

			if (frmDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Request controller to load
				int Status = AppMain.Controller.LoadMPDFile(1, frmDlg.FileName);
				if (Status == 0)
					LoadRobotCalGrid();
				else
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(Status));
			}
		}
		// *************************************************
		// 	* 	 	btnSaveCal_Click()						*
		// *************************************************
		private void btnSaveCal_Click(object sender, System.EventArgs e)
		{
			beldaNor.CMySaveFileDialog frmDlg	= null;
			string strSN = null;

			// Get file path
			strSN = txtRobotSerial.Text;
			// With no serial number, "00000" is used, so model "A" gives the suggested name
			// "A_00000" and serial "123" gives "A_123".
			if (string.IsNullOrEmpty(strSN))
				strSN = "00000";	// Set default name

			frmDlg = new beldaNor.CMySaveFileDialog();

			frmDlg.Filter = CCaptions.GetCaption(EText.FileTypeMpd) + " (*.mpd)|*.mpd";
			frmDlg.FileName = string.Format("{0}_{1}", cmbRobotModel.Text, strSN);	// Default file name
			frmDlg.InitialDirectory = ecCore.AppCalibPath;
			frmDlg.Title = CCaptions.GetCaption(EText.Save);

			if (frmDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Request controller to save
				int Status = AppMain.Controller.SaveMPDFile(1, frmDlg.FileName);
				if (Status != 0)
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(Status));
			}
		}

		// *************************************************
		// 	* 	 	dgRobotCal_CellChange()				*
		// *************************************************
		private void dgRobotCal_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Any calibration cell edit marks the form dirty so that Apply can save it.
			DataChanged(sender, null);
		}

		// *************************************************
		// 	* 	 	dgRobotCal_KeyPress()					*
		// *************************************************
		private void dgRobotCal_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string strKey = null;

			// Keys are filtered only when bit 0x10 of the grid's current state is set; otherwise
			// they reach the grid unchanged.
			if (((int)dgRobotCal.CurrentState & 0x10) == 0x10)
			{
				// On edit cells, we just allow numeric values - no hex
				if (e.KeyChar == 8)
					return;	// Backspace key is always valid

				strKey = e.KeyChar.ToString();
				if (char.IsDigit(e.KeyChar) || (strKey == "-")) 
					return;	// Number with or without sign
				// Only digits, a minus sign and Backspace get through, and other keys are replaced
				// by the null character; where the minus goes and how often it appears are not
				// checked.
				e.KeyChar = (char)0;	// Reject all other keys
			}
		}

		// ********************************************************
		// 	* 	 		btnDefaults_Click()						*
		// ********************************************************
    private void btnDefaults_Click(object sender, System.EventArgs e)
    {
      // The tab index is shifted down by two, one more than Apply and Restore, so tab index 17
      // becomes case 15 and resets the current RS232 port to its defaults.
      switch (tabController.SelectedTab.Index - 2) 
      {
        case 0:
          // controller - prefs
          PreferencesDefaults();
          break;
        case 1:
          // options
          break;
        case 2:
          // manipulator - description
          break;
        case 3:
          // manipulator - config
          break;
        case 4:
          // manipulator - calibration
          break;
        case 5:
          // manipulator - card positions
          break;
        case 6:
          // manipulator - hofs
          break;
        case 7:
          break;                     // optical flag encoders
        case 8:
          break;                     // calib pulses
        case 9:
          break;                     // amplifiers
        case 10:
          EnetIPDefaults();
          break;
        case 11:
          RemoteInDefaults();
          break;
        case 12:
          RemoteOutDefaults();
          break;
        case 13:
          RemoteEthernetDefaults();
          break;
        case 14:
          break;                                                    // controller communication - standard
        case 15:
          RS232Defaults(m_currPage);
          break;
        case 16:
          break;                                                     // controller communication - TCPIP
        case 17:
          TCPIPDefaults(m_currPage);
          break;
        case 18:
          SimulatorDefaults();
          break;
        case 19:
          // Profinet
          break;
        case 20:
          // Profinet configuration
          break;
        // The last case resets the remote RS232 page, the same page Apply saves at tab index 23.
        case 21:
          RemoteRS232Defaults();
          break;

      }
    }

  }


}
