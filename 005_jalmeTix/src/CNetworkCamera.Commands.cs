namespace jalmeTix
{
	using System;
	using beldaNor;

	public partial class CNetworkCamera
	{
		/// <summary>
		/// Opens the telnet session (port 23) to the camera; with waitForPrompt the greeting is read
		/// up to the first prompt.
		/// </summary>
		public bool ConnectTelnet(bool waitForPrompt)
		{
			string reply = null;

			m_telnetSocket = new CSocketClient(Vision.RCIF);
			m_telnetSocket.UseSpelSockets = Vision.RCIF.CanUseSpelSockets();
			m_telnetSocket.CommTimeout = m_commTimeout;
			if (m_telnetSocket.Connect(IPAddress, 23) != 0 || !m_telnetSocket.IsConnected())
				return false;
			try
			{
				if (waitForPrompt)
					m_telnetSocket.Receive("> ", ref reply);
			}
			catch (Exception e)
			{
				Vision.RCIF.LogError(e);
				m_telnetSocket.Close();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Opens the FTP control connection (port 21) through the controller's sockets and logs in.
		/// </summary>
		private bool ConnectFTP()
		{
			string reply = null;

			m_ftpSocket = new CSocketClient(Vision.RCIF);
			m_ftpSocket.UseSpelSockets = true;
			m_ftpSocket.CommTimeout = m_commTimeout;
			if (m_ftpSocket.Connect(IPAddress, 21) != 0)
				return false;
			try
			{
				m_ftpSocket.Receive(ref reply);
				m_ftpSocket.Send("USER <FTP_USER>\r\n");
				m_ftpSocket.Receive(ref reply);
				m_ftpSocket.Send("PASS <FTP_PASSWORD>\r\n");
				m_ftpSocket.Receive(ref reply);
			}
			catch (Exception e)
			{
				Vision.RCIF.LogError(e);
				m_ftpSocket.Close();
				return false;
			}
			return reply.StartsWith("230");
		}

		/// <summary>
		/// Sends a command and reads its reply "status[,data]"; data is what follows the first comma.
		/// </summary>
		private int SendCommand(string command, ref string data)
		{
			int idx;
			string rcvBuf = null;

			try
			{
				m_cmdClientSocket.Send(command);
				m_cmdClientSocket.Receive(ref rcvBuf);
				int comma = rcvBuf.IndexOf(',');
				if (!int.TryParse(comma > 0 ? rcvBuf.Substring(0, comma) : rcvBuf, out idx))
					idx = -1;
				data = comma > 0 ? rcvBuf.Substring(comma + 1) : "";
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}
			return idx;
		}

		/// <summary>
		/// Gets the lowest host version the camera works with.
		/// </summary>
		private int GetMinGUIVersion(ref string minGUIVersion)
		{
			return SendCommand(string.Format("{0}\n", (int)ECameraCommands.GetMinGUIVer), ref minGUIVersion);
		}

		/// <summary>
		/// Reads model, serial number, firmware version and suffix and video size from the camera.
		/// </summary>
		public int GetCameraInfo()
		{
			string data = null;
			int idx = SendCommand(string.Format("{0}\n", (int)ECameraCommands.GetCameraInfo), ref data);
			if (idx == 0)
			{
				string[] items = data.Split(',');
				m_model = items[0];
				m_serialNumber = items[1];
				m_firmwareVersion = items[2];
				m_firmwareVersionSuffix = items[3];
				m_videoWidth = int.Parse(items[4]);
				m_videoHeight = int.Parse(items[5]);
			}
			return idx;
		}

		/// <summary>
		/// Reads the channels of a compact vision system: "0,n", then one line per channel
		/// "ID,Model,VideoWidth,VideoHeight".
		/// </summary>
		public int GetChannelInfo(ref SChannelInfo[] channelInfo)
		{
			string data = null;
			int idx = SendCommand(string.Format("{0}\n", (int)ECameraCommands.GetChannelParms), ref data);
			channelInfo = new SChannelInfo[0];
			try
			{
				if (idx == 0)
				{
					channelInfo = new SChannelInfo[int.Parse(data)];
					for (int i = 0; i < channelInfo.Length; i++)
					{
						string line = null;
						m_cmdClientSocket.Receive(ref line);
						string[] items = line.Split(',');
						channelInfo[i] = new SChannelInfo();
						channelInfo[i].ID = items[0];
						channelInfo[i].Model = items[1];
						channelInfo[i].VideoWidth = int.Parse(items[2]);
						channelInfo[i].VideoHeight = int.Parse(items[3]);
					}
				}
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}
			return idx;
		}

		/// <summary>
		/// Makes the project with this GUID the camera's current project (20002: the camera holds another).
		/// </summary>
		private int SetProject(string projectGUID)
		{
			string data = null;
			return SendCommand(string.Format("{0},{1},{2}\n", (int)ECameraCommands.SetProject, ProjectNumber, projectGUID), ref data);
		}

		/// <summary>
		/// Gets the camera's diagnostic report (one line).
		/// </summary>
		public int GetDiags(ref string diags)
		{
			if (!CheckConnection(true))
				return 7518;
			return SendCommand(string.Format("{0}\n", (int)ECameraCommands.GetDiags), ref diags);
		}

		public int GetNetParms(ref string ipAddress, ref string ipMask, ref string ipGateway, ref string macAddress)
		{
			string data = null;
			int idx = SendCommand(string.Format("{0}\n", (int)ECameraCommands.GetNetParms), ref data);
			if (idx == 0)
			{
				string[] items = data.Split(',');
				ipAddress = items[0];
				ipMask = items[1];
				ipGateway = items[2];
				macAddress = items[3];
			}
			return idx;
		}

		public int SetNetParms(string ipAddress, string ipMask, string ipGateway)
		{
			string data = null;
			return SendCommand(string.Format("{0},{1},{2},{3}\n", (int)ECameraCommands.SetNetParms, ipAddress, ipMask, ipGateway), ref data);
		}
	}
}
