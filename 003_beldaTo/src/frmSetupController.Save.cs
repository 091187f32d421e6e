/*
 * Resets the controller setup pages to default values and writes edited setup values from the
 * form's controls to the controller. Each Save method reads its controls, calls the controller,
 * shows any nonzero error code in a message box, and returns true when its final code is zero. The
 * methods share the form's flags: m_restartController marks a change that needs a later restart
 * and is cleared by methods that restart the controller themselves, while m_rebootController is
 * set by IP, gateway and USB speed changes. Optional preference items occupy checked-list indices
 * that depend on which controller features are supported, and both the defaults and save code
 * visit those features in the same order.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	partial class frmSetupController
	{
		/// <summary>
		/// Items 0, 2, 3 and 8 are reset on every connection. Items 1 and 4 to 7 are reset only
		/// when the connection is not virtual, so a virtual connection keeps their current checks.
		/// </summary>
		private void PreferencesDefaults()
		{
			int num;
			int num2;
			int num3;
			int num4;
			int num5;
			int num6;
			int num7;

			bool isVirtual = AppMain.Controller.IsVirtualConnection;

			chkListControllerPrefs.SetItemChecked(0, false);
			chkListControllerPrefs.SetItemChecked(2, false);
			chkListControllerPrefs.SetItemChecked(3, true);
			chkListControllerPrefs.SetItemChecked(8, false);


			if (!isVirtual)
			{
				chkListControllerPrefs.SetItemChecked(1, true);
				chkListControllerPrefs.SetItemChecked(4, false);
				chkListControllerPrefs.SetItemChecked(5, false);
				chkListControllerPrefs.SetItemChecked(6, true);
				chkListControllerPrefs.SetItemChecked(7, false);
			}
			// Optional items start at index 9, and each supported feature takes the next free
			// index. For example, with AutoLJM unsupported but RC546 supported, the RC546 item is
			// 9 and the next feature starts at 10. RC547 adds three items in a row.
			num = 9;
			if (AppMain.Controller.AutoLJMSupported)
			{
				num7 = num;
				chkListControllerPrefs.SetItemChecked(num7, false);
				num = num + 1;
			}
			if (AppMain.Controller.SupportedVersions.RC546)
			{
				num6 = num;
				chkListControllerPrefs.SetItemChecked(num6, false);
				num = num + 1;
			}
			if (AppMain.Controller.DisablePointFlagCheckSupported)
			{
				num4 = num;
				chkListControllerPrefs.SetItemChecked(num4, false);
				num = num + 1;
			}
			if (AppMain.Controller.SupportedVersions.RC547)
			{
				num3 = num;
				chkListControllerPrefs.SetItemChecked(num3, false);
				num = num + 1;
				num2 = num;
				chkListControllerPrefs.SetItemChecked(num2, false);
				num = num + 1;
				num5 = num;
				chkListControllerPrefs.SetItemChecked(num5, false);
				num = num + 1;
			}
		}

		private void ProfinetDefaults()
		{
		}

		/// <summary>
		/// The defaults are port 5000, terminator item 2, timeout 60.0, an empty password and
		/// monitor-only off. DataChanged is then called with a null argument.
		/// </summary>
		private void RemoteEthernetDefaults()
		{
			txtRemoteEthernetTCPIPPort.Text = "5000";
			cmbRemoteEthernetTerminator.SelectedIndex = 2;
			txtRemoteEthernetTimeout.Text = "60.0";
			m_remoteEthernetPassword = "";
			chkRemoteEthernetMonitorOnly.Checked = false;
			DataChanged(this, null);
		}

		/// <summary>
		/// The defaults are the first port, monitor-only off and an empty password. DataChanged is
		/// then called with a null argument.
		/// </summary>
		private void RemoteRS232Defaults()
		{
			cmbRemoteRS232Port.SelectedIndex = 0;
			chkRemoteRS232MonitorOnly.Checked = false;
			m_remoteRS232Password = "";
			DataChanged(this, null);
		}

		/// <summary>
		/// Applies the network settings, name, password, USB speed and control device in that
		/// order. Each step runs only while num is still zero, so the first failure skips the
		/// remaining steps and is shown once at the end.
		/// </summary>
		private bool SaveControllerConfig()
		{
			int num;
			int num2;
			int selectedIndex;
			string text = null;
			bool result;
			num2 = 0;
			num = 0;

			CController.EControlDevice controlDevice;

			//____________________________________________________________ Set IP Address
			int port = -1;

			{
				text = "Setting IP address and mask";
				// A change to any one of address, mask or gateway verifies all three together. The
				// address and mask are sent only when Utils.VerifyIPSettings returns zero. Port -1
				// is passed.
				if (AppMain.Controller.IPAddress != txtIPAddress.Text || m_ipMask != txtIPMask.Text || m_ipGateway != txtGateway.Text)
				{
					num = Utils.VerifyIPSettings(txtIPAddress.Text, txtIPMask.Text, txtGateway.Text);
					if (num == 0)
					{
						// m_ipMask takes the new mask before the set call, so it holds the new
						// value even if SetIPAddressAndMask then fails.
						m_ipMask = txtIPMask.Text;
						num = AppMain.Controller.SetIPAddressAndMask(txtIPAddress.Text, m_ipMask, port);
					}
					if (num == 0)
					{
						// CurrConnection is one-based, hence the -1. When the active link is
						// Ethernet, the address change affects the connection in use, so
						// m_showConnectionDialog is set.
						if (AppMain.Controller.Connections[AppMain.Controller.CurrConnection - 1].Type == CController.EConnectType.ConnectTypeETH)
						{
							m_showConnectionDialog = true;
						}
						m_rebootController = true;
					}
				}
			}
			// m_ipGateway is not updated in the block above. A gateway-only edit therefore passes
			// through both blocks: it is verified and SetIPAddressAndMask is called there, and
			// then SetGateway is called here.
			if (num == 0 && m_ipGateway != txtGateway.Text)
			{
				m_ipGateway = txtGateway.Text;
				num = AppMain.Controller.SetGateway(m_ipGateway);
				m_rebootController = true;
			}
			if (num == 0)
			{
				if (AppMain.Controller.GetName() != txtControllerName.Text)
				{
					num = AppMain.Controller.SetName(txtControllerName.Text);
				}
				// The restart flag is set whenever this point is reached, even when the name was
				// unchanged.
				m_restartController = true;
			}
			if (num == 0)
			{
				// Compares the stored old and new password fields, not a text box.
				if (m_oldPassword != m_newPassword)
				{
					num = AppMain.Controller.SetPassword(m_newPassword);
				}
				m_restartController = true;
			}
			//____________________________________________________________ Set USB Speed
			if (num == 0)
			{
				{
					text = "Setting USB speed";
					selectedIndex = cmbUSBSpeed.SelectedIndex;

					// Index 0 maps to speed 0 and index 1 to speed 1. Any other index leaves num2
					// at its initial 0.
					switch (selectedIndex)
					{
						case 0:
							num2 = 0;
							break;
						case 1:
							num2 = 1;
							break;
						default:
							break;
					}

					// m_oldUSBSpeed is updated only on success, so a failed write is tried again
					// on the next save. The reboot flag is set either way.
					if (num2 != m_oldUSBSpeed)
					{
						num = AppMain.Controller.SetUSBSpeed(num2);
						if (num == 0)
						{
							m_oldUSBSpeed = num2;
						}
						m_rebootController = true;
					}
				}
			}

			if (num == 0)
			{
				// The selected item is cast to SListItem, whose Value holds the EControlDevice. A
				// null selection would throw here.
				controlDevice = (CController.EControlDevice)((SListItem)cmbControlDevice.SelectedItem).Value;
				num = AppMain.Controller.SetControlDevice(controlDevice);
			}

			if (num != 0)
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
			}
			result = num == 0;
			return result;
		}

	// end SaveControllerConfig

		private bool SaveControllerPrefs()
		{
			// Copies the checked-list states into controller properties, saves them with
			// SaveControllerPrefs and then restarts the controller. DryRun and VirtualIO are
			// compared before they are overwritten. After a successful save, a VirtualIO change
			// reloads the IO pages and closes the IO monitor, and a DryRun change reloads the
			// robot pages.
			int num;
			int num2 = 0;
			bool result;
			bool flag = false;
			bool dryRun = false;
			AppMain.Controller.ResetOutputsOff = chkListControllerPrefs.GetItemChecked(0);
			AppMain.Controller.EstopOutputsOff = chkListControllerPrefs.GetItemChecked(1);
			AppMain.Controller.MotionWithSFree = chkListControllerPrefs.GetItemChecked(2);
			AppMain.Controller.WalkStopsOnIO = chkListControllerPrefs.GetItemChecked(3);
			if (AppMain.Controller.DryRun != chkListControllerPrefs.GetItemChecked(4))
			{
				dryRun = true;
			}
			AppMain.Controller.DryRun = chkListControllerPrefs.GetItemChecked(4);
			if (AppMain.Controller.VirtualIO != chkListControllerPrefs.GetItemChecked(5))
			{
				flag = true;
			}
			AppMain.Controller.VirtualIO = chkListControllerPrefs.GetItemChecked(5);
			// Item 6 is sent at once as 1 or 0 through SetIncludeProjectInStatus. A failure there
			// is shown but does not stop the rest of the save.
			if (chkListControllerPrefs.GetItemChecked(6))
			{
				num = 1;
			}
			else
			{
				num = 0;
			}
			num2 = AppMain.Controller.SetIncludeProjectInStatus(num);
			if (num2 != 0)
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num2));
			}

			AppMain.Controller.StopOnSGOpen = chkListControllerPrefs.GetItemChecked(7);
			AppMain.Controller.PtpCP = chkListControllerPrefs.GetItemChecked(8);

			if (AppMain.Controller.AutoLJMSupported)
			{
				AppMain.Controller.AutoLJM = chkListControllerPrefs.GetItemChecked(9);
			}
			// The optional index starts at 10 when AutoLJM takes index 9, and at 9 otherwise.
			int num3 = AppMain.Controller.AutoLJMSupported ? 10 : 9;
			if (AppMain.Controller.SupportedVersions.RC546)
			{
				AppMain.Controller.DisableTeachModeLJM = chkListControllerPrefs.GetItemChecked(num3) ? true : false;
				num3 = num3 + 1;
			}

			if (AppMain.Controller.DisablePointFlagCheckSupported)
			{
				AppMain.Controller.DisablePointFlagsCheck = chkListControllerPrefs.GetItemChecked(num3) ? true : false;
				num3 = num3 + 1;
			}
			num3 = num3 + 1;
			if (AppMain.Controller.SupportedVersions.RC547)
			{
				AppMain.Controller.EnableRobotMaintenanceData = chkListControllerPrefs.GetItemChecked(num3) ? true : false;
				num3 = num3 + 1;
				AppMain.Controller.ForcePowerLowReversed = chkListControllerPrefs.GetItemChecked(num3) ? true : false;
				num3 = num3 + 1;
				AppMain.Controller.ForcePowerLowPause = chkListControllerPrefs.GetItemChecked(num3) ? true : false;
				num3 = num3 + 1;
			}
			// The restart happens only after a successful save. m_restartController is cleared
			// because the restart was already done here.
			num2 = AppMain.Controller.SaveControllerPrefs();
			if (num2 != 0)
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num2));
			}
			else
			{
				AppMain.RestartController(false, true);
				m_restartController = false;
				if (flag)
				{
					LoadControllerIO();
					LoadFbusSlave();
					AppMain.IOMonitor.Close(true, false);
				}
				if (dryRun)
				{
					LoadRobotModel();
					LoadRobotConfig();
					InitRobotAmpsGrid();
				}
			}
			result = num2 == 0;
			return result;
		}

		/// <summary>
		/// Reads the current EtherNet/IP settings, overwrites them from the page fields and writes
		/// the whole structure back. DNS1 and DNS2 are checked one after the other, and each is
		/// stored through StripIPAddressLeadingZeros. With DHCP selected, address, mask and gateway
		/// are not verified, and the structure keeps the values read from the controller.
		/// </summary>
		private bool SaveEnetIP()
		{
			int num;
			bool result;
			CController.SEnetIPInfo sEnetIPInfo = default(CController.SEnetIPInfo);

			num = AppMain.Controller.GetEnetIPInfo(ref sEnetIPInfo);
			if (num == 0)
			{
				sEnetIPInfo.HostName = txtEnetIPHostName.Text;
				sEnetIPInfo.DomainName = txtEnetIPDomainName.Text;
				num = Utils.CheckIPDNS(txtEnetIPDNS1.Text);
			}
			if (num == 0)
			{
				sEnetIPInfo.DNS1 = ecCore.StripIPAddressLeadingZeros(txtEnetIPDNS1.Text);
				num = Utils.CheckIPDNS(txtEnetIPDNS2.Text);
			}
			if (num == 0)
			{
				sEnetIPInfo.DNS2 = ecCore.StripIPAddressLeadingZeros(txtEnetIPDNS2.Text);
				// A timeout that is not an integer is stored as 0, since TryParse sets its out
				// value to 0 on failure, and no message is shown.
				Int32.TryParse(txtEnetIPTimeout.Text, out sEnetIPInfo.Timeout);
				sEnetIPInfo.DHCPEnabled = optEnetIPDHCP.Checked ? true : false;
				sEnetIPInfo.ArpEnabled = optEnetIPDHCP.Checked ? true : false;
				if (!optEnetIPDHCP.Checked)
				{
					num = Utils.VerifyIPSettings(txtEnetIPAddress.Text, txtEnetIPMask.Text, txtEnetIPGateway.Text);
				}
				if (num == 0)
				{
					if (!optEnetIPDHCP.Checked)
					{
						sEnetIPInfo.IPAddress = ecCore.StripIPAddressLeadingZeros(txtEnetIPAddress.Text);
						sEnetIPInfo.IPMask = ecCore.StripIPAddressLeadingZeros(txtEnetIPMask.Text);
						sEnetIPInfo.IPGateway = ecCore.StripIPAddressLeadingZeros(txtEnetIPGateway.Text);
					}
					num = AppMain.Controller.SetEnetIPInfo(sEnetIPInfo);
				}
				if (num != 0)
				{
					ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					// A successful write sets only the restart flag and does not restart the
					// controller.
					m_restartController = true;
				}
				result = num == 0;
				return result;
			}

			// This point is reached only when reading the settings or one of the DNS checks
			// failed.
			ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			result = false;
			return result;
		}

		/// <summary>
		/// Reads the current Profinet settings and changes only DAPMode, which is the combo index
		/// plus one: the first item becomes 1. The other fields are written back as they were read.
		/// </summary>
		private bool SaveProfinet()
		{
			int num = 0;
			bool result;
			CController.SProfinetInfo sProfinetInfo = default(CController.SProfinetInfo);

			num = AppMain.Controller.GetProfinetInfo(ref sProfinetInfo);
			if (num == 0)
			{
				sProfinetInfo.DAPMode = cmbDAPMode.SelectedIndex + 1;
				num = AppMain.Controller.SetProfinetInfo(sProfinetInfo);
			}
			if (num != 0)
			{
				ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				m_restartController = true;
			}
			result = num == 0;
			return result;
		}


		/// <summary>
		/// On success, m_loadIOLabels is set so the IO labels are reloaded, and a restart is
		/// requested.
		/// </summary>
		private bool SaveRemoteControlInputs()
		{
			int num;
			bool result;
			num = AppMain.Controller.SaveRemoteInputs();
			if (num == 0)
			{
				m_restartController = true;
				m_loadIOLabels = true;
			}
			else
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
			}
			result = num == 0;
			return result;
		}

		/// <summary>
		/// Same flow as the inputs save, but for the remote outputs.
		/// </summary>
		private bool SaveRemoteControlOutputs()
		{
			int num;
			bool result;

			num = AppMain.Controller.SaveRemoteOutputs();
			if (num == 0)
			{
				m_restartController = true;
				m_loadIOLabels = true;
			}
			else
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
			}
			result = num == 0;
			return result;
		}


		private bool SaveRemoteEthernet()
		{
			int num;
			bool result;
			string text;
			bool monitorOnly = chkRemoteEthernetMonitorOnly.Checked;
			if (Utils.CompareVersions(AppMain.Controller.FirmwareVersion, "1.8.3.0") >= 0)
			{
				text = string.Format("SETREMOTEETHERNET {0},{1},{2},\"{3}\",{4}",
					txtRemoteEthernetTCPIPPort.Text,
					cmbRemoteEthernetTerminator.Text,
					txtRemoteEthernetTimeout.Text,
					m_remoteEthernetPassword,
					monitorOnly ? 1 : 0
					);
			}
			else
			{
				text = string.Format("SETREMOTEETHERNET {0},{1},{2},\"{3}\"",
					txtRemoteEthernetTCPIPPort.Text,
					cmbRemoteEthernetTerminator.Text,
					txtRemoteEthernetTimeout.Text,
					m_remoteEthernetPassword
					);
			}
			num = AppMain.Controller.ExecSPELCmd(text, false, false, 5000);
			if (num == 0)
			{
				m_restartController = true;
			}
			else
			{
				ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			result = num == 0;
			return result;
		}


		/// <summary>
		/// Builds SETREMOTECOM from the port text, the quoted password and 1 or 0 for monitor-only.
		/// The argument count does not depend on the firmware version.
		/// </summary>
		private bool SaveRemoteRS232()
		{
			int num;
			int num2;
			string text = null;

			num = 0;
			bool result;
			bool monitorOnly = chkRemoteRS232MonitorOnly.Checked;

			if (monitorOnly)
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
			text = string.Format("SETREMOTECOM {0},\"{1}\",{2}",
				cmbRemoteRS232Port.Text,
				m_remoteRS232Password,
				num2
				);

			num = AppMain.Controller.ExecSPELCmd(text, false, false, 5000);
			if (num == 0)
			{
				m_restartController = true;
			}
			else
			{
				ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			result = num == 0;
			return result;
		}


		/// <summary>
		/// Writes each remote input and output bit assignment to a .dat file the user picks. Keys
		/// take the form "Inputs/&lt;name&gt;" and "Outputs/&lt;name&gt;". The dialog opens in the
		/// app config folder if it exists, and the suggested name includes the serial number when
		/// one is known. The method returns true even when the dialog is cancelled or the file does
		/// not open.
		/// </summary>
		private bool SaveRemotesToFile()
		{
			int num;
			beldaNor.CMySaveFileDialog cMySaveFileDialog = null;
			beldaNor.CWBCommon cWBCommon;
			string name;
			string path = null;
			string fileName = null;
			cWBCommon = null;
			name = null;
			cMySaveFileDialog = new beldaNor.CMySaveFileDialog();

			path = ecCore.AppConfigPath;

			if (!System.IO.Directory.Exists(path))
			{
				path = "";
			}

			cMySaveFileDialog.Filter = string.Concat(beldaNor.CCaptions.GetCaption(3229), " (*.dat)|*.dat");
			cMySaveFileDialog.InitialDirectory = path;
			cMySaveFileDialog.Title = beldaNor.CCaptions.GetCaption(3183);
			if (!string.IsNullOrEmpty(AppMain.Controller.SerialNumber))
			{
				cMySaveFileDialog.FileName = string.Format("Remotes_{0}.dat", AppMain.Controller.SerialNumber);
			}
			else
			{
				cMySaveFileDialog.FileName = "Remotes.dat";
			}

			bool result;
			DialogResult dialogResult = cMySaveFileDialog.ShowDialog();
			if (dialogResult == DialogResult.OK)
			{
				fileName = cMySaveFileDialog.FileName;
				cWBCommon = new CWBCommon();
				if (cWBCommon.EnvOpenFile(fileName))
				{
					num = 0;
					while (num < AppMain.Controller.RemoteInputs.Length)
					{
						name = "Inputs/" + ((CController.SRemoteSignal)AppMain.Controller.RemoteInputs[num]).Name;
						cWBCommon.EnvSetValue(name, ((CController.SRemoteSignal)AppMain.Controller.RemoteInputs[num]).Bit);

						num = num + 1;
					}
					num = 0;
					while (num < AppMain.Controller.RemoteOutputs.Length)
					{
						name = "Outputs/" + ((CController.SRemoteSignal)AppMain.Controller.RemoteOutputs[num]).Name;
						cWBCommon.EnvSetValue(name, ((CController.SRemoteSignal)AppMain.Controller.RemoteOutputs[num]).Bit);
						num = num + 1;
					}
					cWBCommon.EnvFlushFile();
					cWBCommon.EnvCloseFile();
				}
			}

			result = true;
			return result;
		}

		/// <summary>
		/// Index 0 removes the robot from the controller and manipulator 1 from the simulator. Any
		/// other index sets robot 1's info and simulator model instead.
		/// IgnoreRestartFromSimulatorEvent stays true for the whole operation and is reset whatever
		/// the result. On success the controller is restarted and the robot config, calibration and
		/// type are reloaded, and the restart's result becomes the return value.
		/// </summary>
		private bool SaveRobotModel()
		{
			int num;

			AppMain.Controller.IgnoreRestartFromSimulatorEvent = true;
			if (cmbRobotModel.SelectedIndex == 0)
			{
				num = AppMain.Controller.RemoveRobot();
				if (num == 0)
				{
					num = AppMain.Simulator.RemoveManipulator(1);
				}
			}
			else
			{
				num = AppMain.Controller.SetRobotInfo(1, cmbRobotModel.Text, txtRobotName.Text, txtRobotSerial.Text);
				if (num == 0)
				{
					num = AppMain.Simulator.SetManipulator(1, cmbRobotModel.Text);
				}
			}
			if (num == 0)
			{
				num = AppMain.RestartController(false, true);
				m_restartController = false;
				LoadRobotConfig();
				LoadRobotCalibration();
				AppMain.RobotManager.UpdateRobotType();
			}
			else
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
			}
			AppMain.Controller.IgnoreRestartFromSimulatorEvent = false;
			return num == 0;
		}

	// end SaveRobotModel

		private bool SaveRobotCal()
		{
			// Reads the Hofs and Calpls columns of m_dataTableRobotCal into six-element arrays.
			// Rows 4 and 5 are read only for XY and VGX robots; otherwise those slots are 0 and
			// the rows are never accessed. DBNull cells stay 0. Each array is sent only if at
			// least one of its cells had a value. Hofs is sent first, and Calpls is skipped if
			// Hofs fails.
			int num, i;
			DataRow dataRow;
			int[] iArray = null;
			int[] iArray2 = null;
			dataRow = null;
			iArray = new int[6];
			iArray2 = new int[6];

			bool anr;
			bool anr2 = false;
			anr = false;
			i = 0;
			while (i < 6)
			{
				if (i < 4 || AppMain.Robot.Type == ERobotType.ecRobotXY || AppMain.Robot.Type == ERobotType.ecRobotVGX)
				{
					dataRow = m_dataTableRobotCal.Rows[i];
					if (!System.Convert.IsDBNull(dataRow["Hofs"]))
					{
						iArray[i] = (int)dataRow["Hofs"];
						anr = true;
					}
					if (!System.Convert.IsDBNull(dataRow["Calpls"]))
					{
						iArray2[i] = (int)dataRow["Calpls"];
						anr2 = true;
					}
				}
				else
				{
					iArray[i] = 0;
					iArray2[i] = 0;
				}
				i = i + 1;
			}
			num = 0;
			if (anr)
			{
				num = AppMain.Controller.SetHofs(iArray);
			}
			if (num == 0 && anr2)
			{
				num = AppMain.Controller.SetCalpls(iArray2);
			}
			if (num != 0)
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
			}
			return num == 0;
		}

		/// <summary>
		/// Reads the current Hofs and Calpls before any change, so they can be written back after
		/// the restart that a robot info or joint change triggers.
		/// </summary>
		private bool SaveRobotConfig()
		{
			int num, i, num2;
			string text;
			bool anr, flag;
			char c;
			bool flag2, anr2;
			int[] iArray;
			int[] iArray2 = null;
			iArray = null;
			text = null;
			num2 = 0;
			anr2 = false;
			flag2 = false;
			num = AppMain.Controller.GetHofs(ref iArray2);
			bool flag3;
			if (num == 0)
			{
				flag3 = true;
			}
			else
			{
				flag3 = false;
			}
			flag = flag3;
			num = AppMain.Controller.GetCalpls(ref iArray);
			bool flag4;
			if (num == 0)
			{
				flag4 = true;
			}
			else
			{
				flag4 = false;
			}
			flag2 = flag4;
			num = 0;
			anr = true;
			text = txtRobotName.Text;
			i = 0;
			// The robot name may contain only letters, digits and underscores. An empty name
			// passes this check.
			while (i < text.Length && anr)
			{
				c = text[i];
				if (i == 0 && c == ' ')
				{
					anr = false;
				}
				else if (!Char.IsLetterOrDigit(c) && c != '_')
				{
					anr = false;
				}
				i = i + 1;
			}
			if (!anr)
			{
				ecCore.MsgBox(CCaptions.GetCaption(3344), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				anr2 = false;
			}
			else
			{
				if (text != m_robotName || txtRobotSerial.Text != m_robotSerial)
				{
					num = AppMain.Controller.SetRobotInfo(1, cmbRobotModel.Text, text, txtRobotSerial.Text);
					anr2 = true;
				}
				if (num == 0)
				{
					// Builds the joint mask J1=1, J2=2, J3=4, J4=8, with J5=16 and J6=32 counted
					// only for XY and VGX robots. For example, J1 and J3 checked give 5. A mask of
					// 0 shows a message and returns false without writing anything.
					num2 = 0;
					if (chkJ1Enabled.Checked)
					{
						num2 = num2 | 1;
					}
					if (chkJ2Enabled.Checked)
					{
						num2 = num2 | 2;
					}
					if (chkJ3Enabled.Checked)
					{
						num2 = num2 | 4;
					}
					if (chkJ4Enabled.Checked)
					{
						num2 = num2 | 8;
					}
					if (AppMain.Robot.Type == ERobotType.ecRobotXY|| AppMain.Robot.Type == ERobotType.ecRobotVGX)
					{
						if (chkJ5Enabled.Checked)
						{
							num2 = num2 | 16;
						}
						if (chkJ6Enabled.Checked)
						{
							num2 = num2 | 32;
						}
					}
					if (num2 == 0)
					{
						ecCore.MsgBox(CCaptions.GetCaption(3125));
						return false;
					}
					else
					{
						num = AppMain.Controller.SetJointsEnabled(1, num2);
						anr2 = true;
					}
				}
				if (num != 0)
				{
					ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
				}
				else
				{
					m_jointsEnabled = num2;
					// The restart runs only if anr2 shows that robot info or joints were written.
					AppMain.RobotManager.Close(null, true);
					if (anr2)
					{
						num = AppMain.RestartController(false, true);
						if (flag2)
						{
							// Calpls is written back before Hofs. A Calpls failure is shown and
							// Hofs is still tried. When Hofs is written back, its result replaces
							// num and so decides the return value.
							num = AppMain.Controller.SetCalpls(iArray);
						}
						if (num != 0)
						{
							ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
						}
						if (flag)
						{
							num = AppMain.Controller.SetHofs(iArray2);
							if (num != 0)
							{
								ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
							}
						}
						m_restartController = false;
					}
					LoadRobotCalibration();
				}
				int num3;
				if (num == 0)
				{
					num3 = 1;
				}
				else
				{
					num3 = 0;
				}
				return num3 != 0;
			}
			// Reached only when the name failed validation, so the method returns false.
			return anr2;
		}

		/// <summary>
		/// Changes to SimulatorEnabled and GenerateCollisionError are detected before assignment,
		/// and the preferences are saved only if one of them changed. On a virtual connection,
		/// precision and performance must be non-empty integers, or a message is shown and false is
		/// returned. The simulator flags set above stay assigned in that case. A successful save
		/// with the simulator disabled closes the simulator.
		/// </summary>
		private bool SaveSimulator()
		{
			int num;
			num = 0;

			bool flag;
			bool flag2;
			bool isVirtual;
			int value;
			int value2;
			value2 = 0;
			value = 0;
			isVirtual = AppMain.Controller.IsVirtualConnection;

			flag = false;
			if (AppMain.Controller.SimulatorEnabled != chkEnableSimulator.Checked)
			{
				flag = true;
			}
			AppMain.Controller.SimulatorEnabled = chkEnableSimulator.Checked;
			if (AppMain.Controller.GenerateCollisionError != chkGenCollisionError.Checked)
			{
				flag = true;
			}
			AppMain.Controller.GenerateCollisionError = chkGenCollisionError.Checked;
			if (flag)
			{
				num = AppMain.Controller.SaveControllerPrefs();
				m_restartController = true;
			}
			if (num == 0 && isVirtual)
			{
				if (String.IsNullOrEmpty(txtPositionPrecision.Text) || String.IsNullOrEmpty(txtPerformance.Text))
				{
					ecCore.MsgBox(CCaptions.GetCaption(3116));
					return false;
				}
				flag2 = Int32.TryParse(txtPositionPrecision.Text, out value2);
				if (flag2)
				{
					flag2 = Int32.TryParse(txtPerformance.Text, out value);
				}
				if (!flag2)
				{
					ecCore.MsgBox(CCaptions.GetCaption(3083));
					return false;
				}
				num = AppMain.Controller.SaveVirtualSettings(value2, value);
				m_restartController = true;
			}
			if (num != 0)
			{
				ecCore.MsgBox(AppMain.Controller.MakeErrMsg(num));
			}
			else if (!AppMain.Controller.SimulatorEnabled)
			{
				AppMain.Simulator.Close();
			}
			int num2;
			if (num == 0)
			{
				num2 = 1;
			}
			else
			{
				num2 = 0;
			}
			return num2 != 0;
		}

		/// <summary>
		/// Sets precision 16, performance 8 and collision error off. The simulator enable checkbox
		/// is not changed.
		/// </summary>
		private void SimulatorDefaults()
		{
			txtPositionPrecision.Text = "16";
			txtPerformance.Text = "8";
			chkGenCollisionError.Checked = false;
		}
	}
}
