using System;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	internal partial class frmSetupController : System.Windows.Forms.Form
	{
		#region RS232 and TCPIP ports

		/// <summary>
		/// Reads the settings of the controller's RS-232C ports into RS232Ports. "SETCOM #port"
		/// with no settings answers them in the order SaveRS232Port sends them; a port the
		/// controller refuses is not installed.
		/// </summary>
		private void LoadRS232()
		{
			string reply = null;
			string[] fields;
			CController.SRS232Port[] ports = AppMain.Controller.RS232Ports;

			for (int i = 0; i < ports.Length; i++)
			{
				int retVal = AppMain.Controller.ExecSPELCmd(string.Format("SETCOM #{0}", ports[i].portNumber), ref reply, false, false, 5000);
				ports[i].installed = retVal == 0;
				if (retVal != 0)
					continue;
				fields = reply.Split(',');
				ports[i].baudRate = int.Parse(fields[0]);
				ports[i].dataBits = int.Parse(fields[1]);
				ports[i].stopBits = int.Parse(fields[2]);
				ports[i].parity = (CController.ERS232Parity)"NEO".IndexOf(fields[3].Trim());
				ports[i].terminator = (CController.ERS232Terminator)Enum.Parse(typeof(CController.ERS232Terminator), fields[4].Trim(), true);
				ports[i].hardwareFlow = (CController.ERS232HardwareFlow)Enum.Parse(typeof(CController.ERS232HardwareFlow), fields[5].Trim(), true);
				ports[i].softwareFlow = (CController.ERS232SoftwareFlow)Enum.Parse(typeof(CController.ERS232SoftwareFlow), fields[6].Trim(), true);
				ports[i].timeout = float.Parse(fields[7]);
			}
		}

		/// <summary>
		/// Reads the settings of the controller's TCP/IP ports into TCPIPPorts. "SETNET #port" with
		/// no settings answers them in the order SaveTCPIPPort sends them.
		/// </summary>
		private void LoadTCPIP()
		{
			string reply = null;
			string[] fields;
			CController.STCPIPPort[] ports = AppMain.Controller.TCPIPPorts;

			for (int i = 0; i < ports.Length; i++)
			{
				if (AppMain.Controller.ExecSPELCmd(string.Format("SETNET #{0}", ports[i].portNumber), ref reply, false, false, 5000) != 0)
					continue;
				fields = reply.Split(',');
				ports[i].hostName = ecCore.StripQuotes(fields[0].Trim());
				ports[i].tcpipPort = int.Parse(fields[1]);
				ports[i].terminator = (CController.ETCPIPTerminator)Enum.Parse(typeof(CController.ETCPIPTerminator), fields[2].Trim(), true);
				ports[i].softwareFlow = (CController.ETCPIPSoftwareFlow)Enum.Parse(typeof(CController.ETCPIPSoftwareFlow), fields[3].Trim(), true);
				ports[i].timeout = float.Parse(fields[4]);
			}
		}

		/// <summary>
		/// Sends the page's settings, for example SETCOM #1, 9600, 8, 1, N, CRLF, NONE, NONE, 0
		/// (port, baud rate, data bits, stop bits, parity, terminator, hardware flow, software flow,
		/// timeout), and keeps them in RS232Ports once the controller takes them.
		/// </summary>
		private bool SaveRS232Port(int page)
		{
			int num;
			float timeout;
			int portIndex = page - 1;
			CController.SRS232Port port = AppMain.Controller.RS232Ports[portIndex];

			if (cmbParity.SelectedItem == null || cmbRS232Terminator.SelectedItem == null || cmbRS232HardFlow.SelectedItem == null
				|| cmbRS232SoftFlow.SelectedItem == null || string.IsNullOrEmpty(txtRS232Timeout.Text))
			{
				ecCore.MsgBox(CCaptions.GetCaption(3116));
				return false;
			}
			if (!int.TryParse(cmbBaudRate.Text, out port.baudRate) || !int.TryParse(cmbDataBits.Text, out port.dataBits)
				|| !int.TryParse(cmbStopBits.Text, out port.stopBits) || !float.TryParse(txtRS232Timeout.Text, out timeout))
			{
				ecCore.MsgBox(CCaptions.GetCaption(3083));
				return false;
			}
			port.timeout = timeout;
			port.parity = (CController.ERS232Parity)((SListItem)cmbParity.SelectedItem).Value;
			port.terminator = (CController.ERS232Terminator)((SListItem)cmbRS232Terminator.SelectedItem).Value;
			port.hardwareFlow = (CController.ERS232HardwareFlow)((SListItem)cmbRS232HardFlow.SelectedItem).Value;
			port.softwareFlow = (CController.ERS232SoftwareFlow)((SListItem)cmbRS232SoftFlow.SelectedItem).Value;

			string text = string.Format("SETCOM #{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}", port.portNumber, port.baudRate, port.dataBits,
				port.stopBits, "NEO"[(int)port.parity], port.terminator, port.hardwareFlow.ToString().ToUpper(),
				port.softwareFlow.ToString().ToUpper(), txtRS232Timeout.Text);
			num = AppMain.Controller.ExecSPELCmd(text, false, false, 5000);
			if (num == 0)
			{
				AppMain.Controller.RS232Ports[portIndex] = port;
				m_restartController = true;
			}
			else
			{
				ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return num == 0;
		}

		/// <summary>
		/// Sends the page's settings, for example SETNET #201, "host", 2001, CRLF, NONE, 0 (port,
		/// host name, TCP port, terminator, software flow, timeout), and keeps them in TCPIPPorts
		/// once the controller takes them.
		/// </summary>
		private bool SaveTCPIPPort(int page)
		{
			int num;
			float timeout;
			int portIndex = page - 1;
			CController.STCPIPPort port = AppMain.Controller.TCPIPPorts[portIndex];

			if (string.IsNullOrEmpty(txtHostName.Text) || string.IsNullOrEmpty(txtTCPIPPort.Text)
				|| string.IsNullOrEmpty(txtTCPIPTimeout.Text) || cmbTCPIPTerminator.SelectedItem == null)
			{
				ecCore.MsgBox(CCaptions.GetCaption(3116));
				return false;
			}
			if (!int.TryParse(txtTCPIPPort.Text, out port.tcpipPort) || !float.TryParse(txtTCPIPTimeout.Text, out timeout))
			{
				ecCore.MsgBox(CCaptions.GetCaption(3083));
				return false;
			}
			port.timeout = timeout;
			port.hostName = txtHostName.Text;
			port.terminator = (CController.ETCPIPTerminator)((SListItem)cmbTCPIPTerminator.SelectedItem).Value;

			string text = string.Format("SETNET #{0}, \"{1}\", {2}, {3}, {4}, {5}", port.portNumber, port.hostName, port.tcpipPort,
				port.terminator, port.softwareFlow.ToString().ToUpper(), txtTCPIPTimeout.Text);
			num = AppMain.Controller.ExecSPELCmd(text, false, false, 5000);
			if (num == 0)
			{
				AppMain.Controller.TCPIPPorts[portIndex] = port;
				m_restartController = true;
			}
			else
			{
				ecCore.MsgBox(AppMain.Controller.GetErrorMsg(num), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			return num == 0;
		}

		/// <summary>
		/// 9600 baud, 8 data bits, 1 stop bit, no parity, CRLF, no flow control and no timeout: the
		/// frame the program itself falls back to (frmProjectImport.ConvertConfigStmt).
		/// </summary>
		private void RS232Defaults(int page)
		{
			cmbBaudRate.Text = "9600";
			cmbDataBits.Text = "8";
			cmbStopBits.Text = "1";
			cmbParity.SelectedIndex = 0;
			cmbRS232Terminator.SelectedIndex = 2;
			cmbRS232SoftFlow.SelectedIndex = 0;
			cmbRS232HardFlow.SelectedIndex = 0;
			txtRS232Timeout.Text = "0";
			DataChanged(this, null);
		}

		/// <summary>
		/// The host and TCP port of a connection have no default; the terminator goes back to CRLF
		/// and the timeout to none.
		/// </summary>
		private void TCPIPDefaults(int page)
		{
			cmbTCPIPTerminator.SelectedIndex = 2;
			txtTCPIPTimeout.Text = "0";
			DataChanged(this, null);
		}

		#endregion

		#region Remote control

		/// <summary>
		/// Gives every remote input the controller's default bit for its configuration slot.
		/// </summary>
		private void RemoteInDefaults()
		{
			int[] values = null;

			if (AppMain.Controller.GetDefaultRemoteInputs(0, ref values) != 0)
				return;
			for (int i = 0; i < AppMain.Controller.RemoteInputs.Length; i++)
			{
				int slot = AppMain.Controller.RemoteInputs[i].ConfigIndex;
				if (slot >= 0 && slot < values.Length)
					AppMain.Controller.RemoteInputs[i].Bit = values[slot];
			}
			LoadRemoteControlInputs();
			DataChanged(this, null);
		}

		/// <summary>
		/// Gives every remote output the controller's default bit for its configuration slot.
		/// </summary>
		private void RemoteOutDefaults()
		{
			int[] values = null;

			if (AppMain.Controller.GetDefaultRemoteOutputs(0, ref values) != 0)
				return;
			for (int i = 0; i < AppMain.Controller.RemoteOutputs.Length; i++)
			{
				int slot = AppMain.Controller.RemoteOutputs[i].ConfigIndex;
				if (slot >= 0 && slot < values.Length)
					AppMain.Controller.RemoteOutputs[i].Bit = values[slot];
			}
			LoadRemoteControlOutputs();
			DataChanged(this, null);
		}

		#endregion
	}
}
