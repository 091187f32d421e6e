namespace jalmeTix
{
	using System;
	using System.IO;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using beldaNor;

	/// <summary>
	/// This object is used to provide control of a Network Camera.
	/// </summary>
	public partial class CNetworkCamera
	{
		/// <summary>
		/// Member of CNetworkCamera that represents and returns the possible types of network cameras.
		/// </summary>
		public enum ECameraType 
		{
			/// <summary>
			/// If CameraType returns this value, the physical camera is an MIVOLIX Smart Camera.
			/// </summary>
			SmartCamera = 1, 
			/// <summary>
			/// If CameraType returns this value, the physical camera is an MIVOLIX Compact Vision system.
			/// </summary>
			CompactVision
		}

        public enum ECameraCommands : int
        {
            /// <summary>
            /// Each value is sent as the first decimal field of a command line, so the numbers must
            /// match the camera's own. 56 to 60 are not used.
            /// </summary>
            VRun = 1,
            VGet = 2,
            VSet = 3,
            CreateCal = 4,
            CreateSeq = 5,
            CreateObj = 6,
            Abort = 7,
            DeleteSeq = 8,
            GetMinGUIVer = 9,
            GetVersion = 10,
            SetProject = 11,
            SendVideo = 12,          //Depreciated
            Teach = 13,
            LoadProject = 14,
            SaveProject = 15,
            ReloadProject = 16,
            FilePut = 17,
            FileGet = 18,
            ClearProject = 19,
            GetProjectGUID = 20,
            RunObject = 21,
            RunSequence = 22,
            GetHistogram = 23,
            DeleteObj = 24,
            DeleteCal = 25,
            GetUpdateStatus = 26,
            GUISetProject = 27,
            SetCalData = 28,
            ChangeOrder = 29,
            GetCameraInfo = 30,
            ShowModel = 31,
            ResetStats = 32,
            GetEdgePixels = 33,
            ClearImageFiles = 34,
            SaveImage = 35,
            Snapshot = 36,
            GetNetParms = 37,
            SetNetParms = 38,
            Reboot = 39,
            FileExists = 40,
            ArmStrobe = 41,
            SetTimeDate = 42,
            GetDiags = 43,
            GetDontCarePixels = 44,
            SetDontCarePixels = 45,
            RestoreSnapshot = 46,
            Shutdown = 47,
            VGetDelay = 48,
            SendVideo2 = 49,
            GUISetProject2 = 50,
            GetChannelParms = 51,
            SetChannelParms = 52,
            LEDTest = 53,
            GetFileTime = 54,
            GetCameraInfo2 = 55,
            CopyModel = 61,
            StartGrab = 62,
            SendVideo3 = 63
        }

        public class SChannelInfo
		{
			public SChannelInfo() 
			{
				ID = 
					Model = "";
				VideoWidth = 
					VideoHeight = 0;
			}

			public bool CameraExists 
			{
				get 
				{
					// A channel counts as present only when both sizes are above 0, so the
					// constructor's 0 × 0 means no camera.
					return (VideoWidth > 0) && (VideoHeight > 0);
				}
			}

			public string ID;
			public string Model;
			public int VideoWidth;
			public int VideoHeight;
		}

		/// <summary>
		/// CameraNumber goes into the SendVideo3 and StartGrab commands and into error messages.
		/// </summary>
		public int CameraNumber = 1;

		public bool FilesUpdated = false;

		public string IPAddress;

		public string Name;

		/// <summary>
		/// This is passed to SetProject when Connect runs with setProject true.
		/// </summary>
		public string ProjectGUID;

		public CVision Vision;

		/// <summary>
		/// ProjectNumber selects the project on the camera in LoadProject, GetUpdateStatus,
		/// PrepareProject, SendCalData and the video commands.
		/// </summary>
		public int ProjectNumber = 1;

		public beldaNor.IRCIF3 RCIF;

		#region Private Members

		/// <summary>
		/// Socket used for sending GUI commands and receiving the command responses.
		/// </summary>
		private CSocketClient	m_cmdClientSocket = null;

		/// <summary>
		/// Socket used to receive the video stream.
		/// </summary>
		private CSocketClient	m_videoClientSocket = null;

		/// <summary>
		/// If the camera is connected, this member will represent the type
		/// of network camera.
		/// </summary>
		private ECameraType		m_cameraType;

		/// <summary>
		/// TRUE if the camera allows the VCopyModel command.
		/// </summary>
		private int				m_canCopyModel = 0;
		
		/// <summary>
		/// The default channel that the network camera will use.
		/// Compact Version systems have one camera attached and the 
		/// default channel will be channel 1.
		/// </summary>
		private int				m_channel = 1;

		/// <summary>
		/// The amount of time (in milliseconds) that the socket will wait for the client to
		/// respond to a request to finish receiving data.
		/// </summary>
		private int				m_commTimeout;

		/// <summary>
		/// The default value for m_commTimeout (in milliseconds).
		/// </summary>
		private int				m_defaultCommTimeout;

		/// <summary>
		/// If registry variable DisableCommTimeout is set to True, this variable will be set to
		/// true causing no m_commTimeout modifications to be made.
		/// </summary>
		private bool			m_disableCommTimeout;

        /// <summary>
        /// Default gain value that should be used when enabling lighting for this network camera
        /// </summary>
        private int m_defaultGain = 0;

        /// <summary>
        /// Default offset value that should be used when enabling lighting for this network camera
        /// </summary>
        private int m_defaultOffset = 0;

		/// <summary>
		/// TRUE if the firmaware of the camera allows using the don't care capability in Sequences.
		/// </summary>
		private bool			m_dontCaresAllowed;

		/// <summary>
		/// Socket used for the FTP control connection to the network camera.
		/// </summary>
		private CSocketClient	m_ftpSocket = null;

		/// <summary>
		/// Socket used for sending command to the telnet server of the network camera.
		/// </summary>
		private CSocketClient	m_telnetSocket = null;

		/// <summary>
		/// Version of the firmware installed on the network camera.
		/// </summary>
		private string			m_firmwareVersion;

		/// <summary>
		/// Version suffix of the firmware installed on the network camera.
		/// </summary>
		private string			m_firmwareVersionSuffix;

		/// <summary>
		/// TRUE if camera firmware includes a separate thread to perform grabs and field processing.
		/// </summary>
		private bool			m_hasGrabThread;

		/// <summary>
		/// TRUE if the camera is currently doing a grab. 
		/// Note: this is only used when the camera has a grab thread.
		/// </summary>
		private bool			m_grabInCycle;

		/// <summary>
		/// The model number of the network camera.
		/// </summary>
		private string			m_model;

		/// <summary>
		/// The serial number of the network camera.
		/// </summary>
		private string			m_serialNumber;

		/// <summary>
		/// If TRUE, will use spel sockets for connecting.  Must match value of Server059 command window flag
		/// normally set by command window
		/// </summary>
		private bool			m_useSpelSockets;

		private int m_videoWidth;

		private int m_videoHeight;

		#endregion Private Members
		////////////////////////////////////////////////////////////////

		#region Public Methods
		////////////////////////////////////////////////////////////////

		public CNetworkCamera (CVision vision)
		{
			Vision = vision;
			m_canCopyModel = 0;
			m_channel = 1;
			m_cameraType = ECameraType.SmartCamera;
			// This is 12000 ms unless the registry overrides it. With DisableCommTimeout set,
			// m_commTimeout stays at this value, because the CommTimeout setter then ignores
			// writes.
			m_defaultCommTimeout = beldaNor.Utils.GetMachineRegistryValue("Vision\\SmartCameras", "CommTimeout", 12000);
            m_defaultGain = 0;
            m_defaultOffset = 0;
            m_disableCommTimeout = beldaNor.Utils.GetMachineRegistryValue("Vision\\SmartCameras", "DisableCommTimeout", false);

			// The sockets are created once here and reused across Connect and Disconnect; Close
			// does not replace them.
			m_cmdClientSocket = new CSocketClient(Vision.RCIF);
			m_hasGrabThread = false;
			m_grabInCycle = false;
			m_videoClientSocket = new CSocketClient(Vision.RCIF);
			m_commTimeout = m_defaultCommTimeout;

			// 640 × 480 stays in force unless Connect finds a CompactVision channel with a model
			// that CheckCameraDef accepts.
			m_videoWidth = 640;
			m_videoHeight = 480;
		}

		/// <summary>
		/// If the Network Camera is connected, this property returns the type of the camera.
		/// </summary>
		public ECameraType CameraType 
		{
			get 
			{
				return m_cameraType;
			}
			set 
			{
				m_cameraType = value;
			}
		}

		/// <summary>
		/// The default channel that the network camera will use.
		/// Compact Version systems have one camera attached and the 
		/// default channel will be channel 1.
		/// </summary>
		public int Channel 
		{
			get 
			{
				return m_channel;
			}
			set 
			{
				m_channel = value;
			}
		}

		/// <summary>
		/// Sets the amount of time that the socket will wait for the client to
		/// respond to a request to finish receiving data.
		/// 
		/// This property will set the CommTimeout of the m_cmdClientSocket object.
		/// 
		/// If registry variable DisableCommTimeout is set to True, the communication
		/// timeout property is not changed.
		/// </summary>
		public int CommTimeout 
		{
			get 
			{
				return m_commTimeout;
			}
			set 
			{
				// With DisableCommTimeout set, every write is dropped, so the temporary 30000 ms
				// used by long commands never takes effect. A disconnected socket picks up the
				// stored value at the next Connect.
				if (!m_disableCommTimeout)
				{
					m_commTimeout = value;
					if (m_cmdClientSocket.IsConnected())
						m_cmdClientSocket.CommTimeout = m_commTimeout;
				}
			}
		}

		/// <summary>
		/// TRUE if the Mivolix Network camera object is currently connected.
		/// </summary>
		public bool Connected 
		{
			get 
			{
                return m_cmdClientSocket.IsConnected();
			}
		}

		/// <summary>
		/// The default value for m_commTimeout (in milliseconds).
		/// </summary>
		public int DefaultCommTimeout 
		{
			get 
			{
				return m_defaultCommTimeout;
			}
		}

		/// <summary>
		/// Defines the default gain value for this camera
		/// </summary>
		public int DefaultGain
		{
			get 
			{
				return m_defaultGain;
			}
		}

		/// <summary>
		/// Defines the default offset value for this camera
		/// </summary>
		public int DefaultOffset
		{
			get
			{
				return m_defaultOffset;
			}
		}

		/// <summary>
		/// TRUE if the firmaware of the camera allows using the don't care capability in Sequences.
		/// </summary>
		public bool DontCaresAllowed 
		{
			get 
			{
				return m_dontCaresAllowed;
			}
		}

		/// <summary>
		/// Version of the firmware installed on the network camera.
		/// </summary>
		public string FirmwareVersion 
		{
			get 
			{
				return m_firmwareVersion;
			}
		}

		/// <summary>
		/// Version suffix of the firmware installed on the network camera.
		/// </summary>
		public string FirmwareVersionSuffix 
		{
			get 
			{
				return m_firmwareVersionSuffix;
			}
		}

		/// <summary>
		/// TRUE if the Mivolix Network camera object HAS a grabbing thread.
		/// </summary>
		public bool HasGrabThread 
		{
			get 
			{
				return m_hasGrabThread;
			}
		}

		/// <summary>
		/// TRUE if the Mivolix Network camera is currently doing a grab. 
		/// 
		/// Note: this is only used when the camera has a grab thread.
		/// </summary>
		public bool GrabInCycle 
		{
			get 
			{
				return m_grabInCycle;
			}
			set 
			{
				m_grabInCycle = value;
			}
		}

		/// <summary>
		/// The model number of the network camera.
		/// </summary>
		public string Model 
		{
			get 
			{
				// A null or empty model reads as "Offline".
				if (String.IsNullOrEmpty(m_model))
				{
					return "Offline";
				}
				else 
				{
					return m_model;
				}
			}	
		}

		/// <summary>
		/// The serial number of the network camera.
		/// </summary>
		public string SerialNumber 
		{
			get 
			{
				return m_serialNumber;
			}
		}
        /// <summary>
        /// Sets the amount of time that the socket will wait for the client to
        /// respond to a request to finish receiving data.
        /// 
        /// This only applies if the camera is currently connected.
        /// </summary>
        public int TelnetCommTimeout
        {
            set
            {
                // The value is not stored, so setting it before the telnet socket connects has no
                // effect.
                if (m_telnetSocket != null && m_telnetSocket.IsConnected())
                    m_telnetSocket.CommTimeout = value;
            }
        }

		public int VideoHeight 
		{
			get 
			{
				return m_videoHeight;
			}
		}

		public int VideoWidth 
		{
			get 
			{
				return m_videoWidth;
			}
		}

		/// <summary>
		/// Abort a command.
		/// </summary>
		public int Abort()
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				// A failed connect returns 0 here, whereas CreateSequence and StartGrab return
				// 7519 and the query methods 7518.
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0}\n", (int)ECameraCommands.Abort);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Arms a camera's strobe system to expose the camera on the next trigger signal under
		/// control of the specified sequence's strobe settings. Arming disables the camera's
		/// serial/ethernet communication capabilities until after the camera has received the
		/// trigger, exposed, and captured the images.
		/// </summary>
		/// <param name="seqName"> The name of the sequence to arm.</param>
		public int ArmStrobe(string seqName)
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.ArmStrobe, seqName);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Changes a Sequence's step order based on the specified Sequence step substitution record. 
		/// </summary>
		/// <param name="seqName"> The name of the sequence to change the order of.</param>
		/// <param name="stepTrans">An integer array of substitution records used to specify the order to change the steps to.</param>
		public int ChangeOrder(string seqName, int[] stepTrans)
		{
			int					idx;
			string				command;
			MemoryStream		ms = null;
			int					i;
			int					bytesRead;
			long				transferSize;
			byte[]				buffer;
			BinaryReader		bw = null;
			BinaryWriter		sw = null;
			bool				connected;
			string				response = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}
			
			// The first reply is read and discarded before the payload is sent. Only the reply
			// after the payload is parsed.
			try
			{
				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.ChangeOrder, seqName);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Wait for response...
				m_cmdClientSocket.Receive(ref response);

				//////////////////////////////////////////////////////////////////////////
				//Next create a MemoryStream and a BinaryWriter to fill the stream with data.
				ms = new MemoryStream();
				// BinaryWriter writes each int as 4 little-endian bytes, so three step entries
				// make a 12-byte payload.
				sw = new BinaryWriter(ms);
			
				for (i = 0; i < stepTrans.Length; i++) 
				{
					sw.Write(stepTrans[i]);
				}
				//Now set the stream position back to 0 so that the system can read it's data.
				ms.Seek(0, SeekOrigin.Begin);
			
				//////////////////////////////////////////////////////////////////////////
				//Finally, transfer the memory stream across to the camera.
				buffer = new byte[60000];
				bw = new BinaryReader(ms);
			
				idx = 0;
				transferSize = ms.Length;
				do 
				{
					bytesRead = bw.Read(buffer, idx, 60000);
					if (bytesRead == 0) break;
					m_cmdClientSocket.Send(buffer, bytesRead);
					idx = bytesRead + idx;
				} while (idx < transferSize);
				// Closing the reader also closes the MemoryStream.
				bw.Close();
			
				//Now wait for the command to finish.
				m_cmdClientSocket.Receive(ref response);

				//And set the return value.
				i =  int.Parse(response);
			}
			catch (Exception e)
			{
				i = 7519;
				HandleError(e, 7519);
			}

			return i;
		}

		/// <summary>
		/// Clears captured images from the result objects of all steps in a project.
		/// </summary>
		public int ClearImageFiles()
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0}\n", (int)ECameraCommands.ClearImageFiles);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Close the reflected Telnet connection to the network camera.
		/// </summary>
		public void CloseTelnet([MarshalAs(UnmanagedType.U1)] bool noExit)
		{
			//If connected, close the connection
			if (m_telnetSocket.IsConnected())
			{
				//Sending exit means we leave the camera in development mode when done.
				if (!noExit)
				{
					m_telnetSocket.Send("exit\n");
				}
				m_telnetSocket.Close();
			}
			// Dispose runs even when the socket was not connected.
			if (m_telnetSocket is IDisposable)
				((IDisposable)m_telnetSocket).Dispose();
		}

		/// <summary>
		/// Configure the network camera.
		/// </summary>
		public void Configure()
		{
			Utils.SetCursor(Cursors.WaitCursor);

			//Make sure camera is connected
			if (!Connect(false,false))
			{
				Utils.SetCursor(Cursors.Default);
				Utils.MsgBox(CCaptions.GetCaption(3166), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			//Bring up the appropriate config form, modal
			Utils.SetCursor(Cursors.Default);
			// The LCV registry value defaults to true; when it is false, even CompactVision opens
			// the SmartCamera form.
			if (Utils.GetMachineRegistryValue("Misc", "LCV", true) && m_cameraType == ECameraType.CompactVision)
			{
				new frmConfigCamera(this).ShowDialog();
			}
			else
			{
				new frmConfigSmartCamera(this).ShowDialog();
			}

			//When we are done setting the configuration, we need to
			//close the connection so the camera can reset if forced.
			m_cmdClientSocket.Close();
			m_videoClientSocket.Close();
		}


		/// <summary>
		/// Connect to a Network Camera by connecting to it's IP address.
		/// </summary>
		/// <param name="setProject">TRUE to set the project.</param>
		/// <param name="showConnectionFailMessage">Indicates if a warning message is to be shown or not.If TRUE, show the connection failed message;If FALSE, do NOT show the connection failed message.</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool Connect([MarshalAs(UnmanagedType.U1)]bool setProject, [MarshalAs(UnmanagedType.U1)] bool showConnectionFailMessage)
		{
			// When the command socket is already connected this does nothing, so firmware-derived
			// flags keep their earlier values. The return value is the socket state, not i: if
			// SetProject fails with anything other than 20002, the method still returns true.
			int i;
			string minGUIVersion;
			SChannelInfo[] channelInfo = null;
            bool spelSockets;

			minGUIVersion = "";
			//First, check to see if the camera is already connected.
			if (!m_cmdClientSocket.IsConnected())
			{
                // Both sockets get the same transport choice. Vision.UsingSpelSockets is updated
                // only once the video socket has connected as well.
                spelSockets = Vision.RCIF.CanUseSpelSockets();
                m_cmdClientSocket.UseSpelSockets = spelSockets;
                m_videoClientSocket.UseSpelSockets = spelSockets;

				// The timeout is copied onto the socket here because the CommTimeout setter only
				// updates a socket that is already connected.
				m_cmdClientSocket.CommTimeout = m_commTimeout;

				//Connect the command socket
				i = m_cmdClientSocket.Connect(IPAddress, 50001); 
				// Port 50001 carries commands and 50002 below carries video. If the socket is not
				// connected afterwards, i becomes 7519 whatever Connect returned.
				if (!m_cmdClientSocket.IsConnected())
				{
					i = 7519;
				}
				else if (i == 0)
				{
					//Connect the video socket
					m_videoClientSocket.CommTimeout = m_commTimeout;
					i = m_videoClientSocket.Connect(IPAddress, 50002);

					if (i == 0)
					{
                        Vision.UsingSpelSockets = spelSockets;

                        i = GetMinGUIVersion(ref minGUIVersion);

						// This check runs before i from GetMinGUIVersion is tested. When the host
						// version is too old, both sockets are closed and false is returned
						// directly. The connection-failed message below is then skipped even when
						// showConnectionFailMessage is true.
						if (Utils.CompareVersions(Vision.RCIF.Version, minGUIVersion) < 0)
						{
							Utils.MsgBox(string.Format(CCaptions.GetCaption(3399), IPAddress, minGUIVersion));

							m_cmdClientSocket.Close();
							m_videoClientSocket.Close();

							return false;
						}

						if (i == 0)
						{
							//First connect, get the camera information
							i = this.GetCameraInfo();
							if (i == 0)
							{
								//Is this a CompactVision system?
								if (Utils.CompareVersions(m_firmwareVersion, "2.0.0.0") >= 0)
								{
									m_cameraType = ECameraType.CompactVision;

									//Get the channel information.
									i = this.GetChannelInfo(ref channelInfo);
									if (i == 0)
									{
										// Channel is 1-based, so channel 1 reads channelInfo[0]. A
										// Channel of 0, or one past the returned array, throws
										// IndexOutOfRangeException, and Connect has no catch
										// around it.
										SChannelInfo channel = channelInfo[m_channel - 1];

										//Update the video width and video height info to match
										//Video sizes are different on TD/TS vs TA/TU
										if (channel.CameraExists)
										{
											// An empty channel keeps the previous video size, 640
											// × 480 by default. A model that CheckCameraDef
											// rejects sets 7560, and the i != 0 check below then
											// closes both sockets.
											if (Vision.CheckCameraDef(channel.Model))
											{
												m_videoWidth = channel.VideoWidth;
												m_videoHeight = channel.VideoHeight;
											}
											else
											{
												i = 7560;

												Utils.MsgBox(string.Format(CCaptions.GetCaption(3426), channel.Model), MessageBoxButtons.OK, MessageBoxIcon.Information);
											}
										}
									}
								}
								else
								{
									m_cameraType = ECameraType.SmartCamera;
								}

								//Newer firmware has a separate grab thread.
								if (Utils.CompareVersions(m_firmwareVersion, "2.1.0.6") < 0)
								{
									// The grab-thread flag is set from the firmware version even
									// when the channel step failed. It decides which socket
									// GetUpdateStatus and GetVideo use.
									m_hasGrabThread = false;
								}
								else
								{
									m_hasGrabThread = true;
								}

								if (i != 0)
								{
									m_cmdClientSocket.Close();
									m_videoClientSocket.Close();
								}
							}
							else
							{
								m_cmdClientSocket.Close();
								m_videoClientSocket.Close();
							}

						}
						else
						{
							m_cmdClientSocket.Close();
							m_videoClientSocket.Close();
						}

					}
					else
					{
						m_cmdClientSocket.Close();
						m_videoClientSocket.Close();
					}
				}
				else
				{
					m_cmdClientSocket.Close();
					m_videoClientSocket.Close();
				}

				// From here on, i holds the code of the first step that failed. Any nonzero value
				// means both sockets were already closed above.
				if (i != 0)
				{
					if (showConnectionFailMessage)
					{
						Utils.MsgBox(CCaptions.GetCaption(3166), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else 
				{
					if (setProject)
					{
						//Reset the system time to sync with that of the camera
						SetTimeDate();

						// SetTimeDate's result is not checked. SetProject's code replaces i, and
						// 20002 shows the project message and then closes the connection again.
						i = SetProject(ProjectGUID);
						if (i == 20002)
						{
							Utils.MsgBox(string.Format(CCaptions.GetCaption(3219), CameraNumber, ProjectNumber));
							Disconnect();
						}
					}

					if (i == 0)
					{
						this.m_dontCaresAllowed = (Utils.CompareVersions(m_firmwareVersion, "1.0.0.1") > 0);

						m_canCopyModel = Utils.CompareVersions(m_firmwareVersion, "2.1.0.0") > 0 ? 1 : 0;
					}
				}

			}
            
			return m_cmdClientSocket.IsConnected();
		}

		/// <summary>
		/// Copy a model from one location to another.
		/// </summary>
		/// <param name="srcSeqName">Source sequence name.</param>
		/// <param name="srcObjName">Source model name.</param>
		/// <param name="destSeqName">Destination sequence name.</param>
		/// <param name="destObjName">Destination model name.</param>
		public int CopyModel(string srcSeqName, string srcObjName, string destSeqName, string destObjName)
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;
			
			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			// This is checked after connecting because Connect sets m_canCopyModel from the
			// firmware version. Unsupported firmware returns 0 without sending anything.
			if (m_canCopyModel == 0)
			{
				//Feature not supported by version of camera firmware.
				return 0;
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1},{2},{3},{4}\n", (int)ECameraCommands.CopyModel, srcSeqName, srcObjName, destSeqName, destObjName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Create a new calibration object in the active project.
		/// </summary>
		/// <param name="calName">Name of the calibration object to create</param>
		public int CreateCal(string calName)
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.CreateCal, calName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Create a new object of the specified type inside the given sequence.
		/// </summary>
		/// <param name="seqName">The name of the sequence where the object is to be created.</param>
		/// <param name="objName">The name of the object to create.</param>
		/// <param name="objType">The type of object to create.</param>
		public int CreateObject(string seqName, string objName, EObjectTypes objType)
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1},{2},{3}\n", (int)ECameraCommands.CreateObj, seqName, objName, (int)objType);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Create a new Sequence with the specified name.
		/// </summary>
		/// <param name="seqName">The name of the new Sequence.</param>
		public int CreateSequence(string seqName)
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7519;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.CreateSeq, seqName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Delete the specified Calibration.
		/// </summary>
		/// <param name="calName">The name of the Calibration to delete.</param>
		public int DeleteCal(string calName) 
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.DeleteCal, calName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Delete the specified Object.
		/// </summary>
		/// <param name="seqName">The name of the Sequence that the object resides in.</param>
		/// <param name="objName">The name of the Object to delete.</param>
		public int DeleteObject(string seqName, string objName) 
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.DeleteObj, seqName, objName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Delete the specified Sequence.
		/// </summary>
		/// <param name="seqName">The name of the Sequence to delete.</param>
		public int DeleteSequence(string seqName) 
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}

			try
			{
				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.DeleteSeq, seqName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Disconnect from a Network Camera by closing down all socket connections.
		/// Note that there is no reset command being sent to the camera.
		/// </summary>
		public int Disconnect()
		{
			// The socket objects are kept for the next Connect, and the result is always 0.
			m_cmdClientSocket.Close();
			m_videoClientSocket.Close();
			return 0;
		}

		/// <summary>
		/// Send a command over TELNET.
		/// </summary>
		/// <param name="command">Command to send to network camera.</param>
		public int ExecTelnetCmd(string command, ref string reply)
		{
			m_telnetSocket.Send(command+"\n");
			// Waits for the "> " prompt before returning.
			m_telnetSocket.Receive("> ", ref reply);
			return 0;
		}

		/// <summary>
		/// Send a command over TELNET
		/// </summary>
		/// <param name="command">Command to send to network camera.</param>
		public int ExecTelnetCmd(string command)
		{
			string reply = null;
			m_telnetSocket.Send(command + "\n");
			m_telnetSocket.Receive("> ", ref reply);
			return 0;
		}

		/// <summary>
		/// Determines if the specified file exists.
		/// </summary>
		/// <param name="path">IN - The full path of the file.</param>
		/// <returns>BOOL - TRUE if the file exists, FALSE if it is does not exist.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool FileExists(string path)
		{
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return true;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.FileExists, path);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);
			}
			catch (Exception e)
			{
				HandleError(e, 7519);
			}

			// Any reply other than exactly "0" reads as present. That includes a null buffer left
			// after a caught exception. A failed connect above also returns true.
			return (rcvBuf != "0");
		}

		/// <summary>
		/// Uploads the camera firmware to a CVision or upgrades the firmware of existing a SmartCamera
		/// </summary>
		/// <param name="useLogin">IN - Set to TRUE to log in with the camera's FTP credentials.</param>
		/// <param name="srcPath">IN - The ful path of the file to download to the camera.</param> 
		/// <param name="destPath">IN- The destination path of where to store the ordinary file.</param>
		public int FtpUpload([MarshalAs(UnmanagedType.U1)] bool useLogin, string srcPath, string destPath)
		{
			System.Net.FtpWebRequest	ftpRq = null;
			BinaryReader				br;
			System.IO.FileStream		fs;
			System.IO.Stream		    st;
			CSocketClient               tempSocket = null;
			int							index, start;
			string						rcvBuf = null;
			int							fileSize;
			char[]						separator;
			string[]					bytes;
			byte[]						buffer;
			int							bytesRead = 0;
			System.Int32				port;
			int							res = 0;
			int						    transferSize;
			int                         xferSize;

			try
			{
				//Normalize the destination file name (so its Winsock friendly)
				destPath = destPath.Replace("\\", "/");

				transferSize = 60000;

				// Only the FtpWebRequest path uses the whole buffer. The socket path refills its
				// first chunk on each pass.
				fileSize = (int) new FileInfo(srcPath).Length;
				buffer = new byte[fileSize];
				if (Vision.RCIF.CanUseSpelSockets())
				{
					//Connect
					if (ConnectFTP())
					{
						//Find the Winsock path
						index = destPath.LastIndexOf("/");
						string fileName = destPath.Substring(index + 1);
						string dirName = destPath.Substring(0, index);

						m_ftpSocket.Send(string.Format("CWD {0}\r\n", dirName));
						m_ftpSocket.Receive(ref rcvBuf);

						m_ftpSocket.Send("TYPE I\r\n");
						m_ftpSocket.Receive(ref rcvBuf);

						m_ftpSocket.Send("PASV\r\n");
						m_ftpSocket.Receive(ref rcvBuf);

						// The PASV reply carries six comma-separated numbers in parentheses, and
						// the last two are the port's high and low byte. A reply ending in 195,80
						// gives 195 × 256 + 80 = 50000 as the data port.
						index = rcvBuf.IndexOf("(");
						start = rcvBuf.IndexOf(")");
						rcvBuf = rcvBuf.Substring(index + 1, start - index - 1);

						separator = new char[]{','};
						bytes = rcvBuf.Split(separator);

						//NOTE: This is where you need the 4 byte port shit. :)
						port = (int.Parse(bytes[4]) * 256) + int.Parse(bytes[5]);

						// STOR is sent before the data connection is opened, and its reply is not
						// read here.
						m_ftpSocket.Send(string.Format("STOR {0}\r\n", fileName));

						//Open the passive data connection
						tempSocket = new CSocketClient(Vision.RCIF);
						tempSocket.CommTimeout = 3000;
						tempSocket.UseSpelSockets = true;

						// The result of this connect becomes the method's return value on this
						// path.
						res = tempSocket.Connect(IPAddress, port);

						fs = new FileStream(srcPath, FileMode.Open, FileAccess.Read);
						br = new BinaryReader(fs);

						start = 0;
						do
						{
							// Chunks are at most 60000 bytes, so a 150000-byte file goes out as
							// 60000, 60000, then 30000.
							int xxx = fileSize - start;
							if (xxx < transferSize)
							{
								xferSize = xxx;
							}
							else 
							{
								xferSize = transferSize;
							}

							bytesRead = br.Read(buffer, 0, xferSize);
							if (bytesRead == 0) break;
							tempSocket.Send(buffer, bytesRead);
							
							start = bytesRead + start;
						} while (start < fileSize);

						br.Close();

						tempSocket.Close();

						//Disconnect
						CloseFTP();
					}
					else
					{
						return 7519;
					}
				}
				else
				{
					//Create a request to the root directory
					ftpRq = (System.Net.FtpWebRequest) System.Net.WebRequest.Create(String.Format("ftp://{0}{1}", IPAddress, destPath));
					// 300000 ms is five minutes for the whole upload request.
					ftpRq.Timeout = 300000;
					ftpRq.KeepAlive = false;
					ftpRq.UseBinary = true;
					ftpRq.Method = System.Net.WebRequestMethods.Ftp.UploadFile;

					//Don't use a proxy. Because... sometimes they Proxy has an FTP server too... :)
					ftpRq.Proxy = null;

					//Read the disk to memory
					fs = new FileStream(srcPath, FileMode.Open);
					br = new BinaryReader(fs);
					br.Read(buffer, 0, fileSize);
					br.Close();

					//If Compact Vision, login (probably only necessary for first login to the camera).
					if (useLogin)
					{
						ftpRq.Credentials = new System.Net.NetworkCredential("<FTP_USER>", "<FTP_PASSWORD>");
					}

					//Write the file to the camera
					st = ftpRq.GetRequestStream();
					st.Write(buffer, 0, fileSize);
					st.Close();
				}
			}
			catch (Exception e)
			{
				HandleError(e, 7519);
				return 7519;
			}

			return res;
		}

		/// <summary>
		/// Get the non-active state pixels from the dead spaces object
		/// </summary>
		public int GetDontCarePixels(string seqName, string objName, ref byte[,] dontCarePixels)
		{
			int	  idx, i, j, width, height;
			string[] substrings;
			string command;
			bool connected;
			string rcvBuf = null;
			byte[] tempBuf;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}

			try
			{
				//Build the command to send
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.GetDontCarePixels, seqName, objName);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);
				// The reply is "code,width,height". Width and height are read only for code 0; for
				// any other code, the caller's array is left untouched.
				substrings = rcvBuf.Split(',');
				//Send the idx back to the caller.
				idx = int.Parse(substrings[0]);

				if (idx == 0)
				{
					width = int.Parse(substrings[1]);
					height = int.Parse(substrings[2]);

					// "*S" is sent only after the header has parsed with code 0, and before the
					// pixel block is received. Keep this order, because the block is read right
					// after it on the same socket.
					m_cmdClientSocket.Send("*S\n");

					if (dontCarePixels != null)
					{
						dontCarePixels = null;
					}

					// The array is indexed [x, y], but the block on the wire is row-major. With
					// width 4, the pixel at x = 1, y = 2 is byte 2 × 4 + 1 = 9 of tempBuf.
					dontCarePixels = new byte[width, height];
					tempBuf = new byte[height*width];
					m_cmdClientSocket.Receive(tempBuf);
					for (i = 0; i < width; i++) 
					{
						for (j = 0; j < height; j++)
						{
							dontCarePixels[i,j] = tempBuf[j * width + i];
						}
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
		/// Gets the edge pixels from the specifide Sequence.
		/// </summary>
		public int GetEdgePixels(string seqName, string objName, ref int[] chainIndices, ref double[] chainX, ref double[] chainY)
		{
			int	  idx, nChains;
			string[] substrings;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}

			try
			{
				//Build the command to send
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.GetEdgePixels, seqName, objName);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);
				substrings = rcvBuf.Split(',');

				//Send the idx back to the caller.
				idx = int.Parse(substrings[0]);
				if (idx == 0)
				{
					// The reply is "code,count". The arrays are replaced only when the code is 0.
					nChains = int.Parse(substrings[1]);

					m_cmdClientSocket.Send("*S\n");

					if (chainIndices != null)
					{
						chainIndices = null;
					}
					if (chainX != null)
					{
						chainX = null;
					}
					if (chainY != null)
					{
						chainY = null;
					}

					// All three arrays have nChains entries and arrive in this order: indices,
					// then X, then Y.
					chainIndices = new int[nChains];
					chainX = new double[nChains];
					chainY = new double[nChains];
					m_cmdClientSocket.Receive(chainIndices);
					m_cmdClientSocket.Receive(chainX);
					m_cmdClientSocket.Receive(chainY);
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
		/// Gets the specified file from the camera.
		/// </summary>
		public int GetFile(string srcCameraFile, string destPCFile)
		{
			int	  idx, rBytesRead, bytesToRead, bytesRead, oldTimeout, i, transferSize;
			string command;
			bool connected;
			string rcvBuf = null;
			BinaryWriter bw = null;
			byte[] buffer;
			FileStream fs = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}

			//Temporarily extend comm timeout
			idx = 0;
			// The restore after the catch writes the field directly, so it runs even when the
			// transfer failed. It is skipped when DisableCommTimeout is set.
			oldTimeout = m_commTimeout;
			CommTimeout = 30000;
			try
			{
                transferSize = m_cmdClientSocket.MaxReceiveBufferSize;

				//Build the command to send
				i = 0;	//FT
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.FileGet, srcCameraFile, i);

				//Send the command.
				CommTimeout = 30000;
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
                rBytesRead = int.Parse(rcvBuf);

				// A count of 0 or less creates no local file, but the closing status line below is
				// still read.
				if (rBytesRead > 0)
				{
					//First build the internal buffer to receive the data.
					buffer = new byte[transferSize];

					//Now create the FileStream object and the BinaryWriter to write the file
                    fs = new FileStream(destPCFile, FileMode.Create);
                    bw = new BinaryWriter(fs);

					//Next we need to read the file data from the camera.  Normally
					//the camera bundles up all the file into 1 chunk and sends
					//it on.  This function handles file sizes bigger than the max
					//receive packet size default by breaking up the rRead call
					//into chunks and merging the final results into the buffer.
					i = 0;
					do
					{
						//Figure out how many bytes to read...
						bytesToRead = rBytesRead - i;
						// Each read asks for at most transferSize bytes. With 65536 and a
						// 150000-byte file, the reads ask for 65536, 65536, then 18928.
						if (bytesToRead > transferSize)
						{
							bytesToRead = transferSize;
						}

						//Call rReadx to read the file data.
						bytesRead = m_cmdClientSocket.Receive(buffer, bytesToRead);

						//Initially we just need to do a write and update the
						//count of bytes we have read.  The method uses pointer
						//semantics so we don't need to deal with an offset scheme.
						bw.Write(buffer, 0, bytesRead);
						// Receive may return fewer bytes than requested, so the offset advances by
						// what actually arrived.
						i = bytesRead + i;
					} while (i < rBytesRead);

					//Close the FileStream and the BinaryWriter
					bw.Close();
					fs.Close();
				}

				//Now wait for the proper response...
				m_cmdClientSocket.Receive(ref rcvBuf);
				// The result is this final status line, not the byte count received earlier.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}
			if (!m_disableCommTimeout)
			{
				m_commTimeout = oldTimeout;
				if (m_cmdClientSocket.IsConnected())
					m_cmdClientSocket.CommTimeout = m_commTimeout;
			}

			return idx;
		}

		/// <summary>
		/// Get the modification date/time of the indicated file on the camera.
		/// </summary>
		public int GetFileTime(string path, ref DateTime fileTime)
		{
			int idx;
			string[] substrings;
			char[] separator;
			string command;
			bool connected;
			string rcvBuf = null;

			idx = 0;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 0;
				}
			}
			
			try
			{
				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.GetFileTime, path);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Split the result code from the date/time.
				separator = new char[]{','};
				substrings = rcvBuf.Split(separator);

				// A non-numeric code becomes -1, and the date is parsed only for code 0.
				if (!int.TryParse(substrings[0], out idx)) 
				{
					idx = -1;
				}
				else if (idx == 0)
				{
					// If the date string does not match, TryParseExact sets fileTime to
					// DateTime.MinValue while idx stays 0.
					DateTime.TryParseExact(substrings[1], "yyyy/M/d HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out fileTime);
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
		/// Gets the histogram from the specifide Sequence.
		/// </summary>
		public int GetHistogram(string seqName, string objName, ref int[] data)
		{
			// Unlike most commands, this method does not check or open the connection first.
			int	  idx, i, bytesRead;
			string command;
			string rcvBuf = null;
			byte[] tempBuf;
			MemoryStream ms;
			BinaryReader br;

			try
			{

				//Build the command to send
				if (beldaNor.Utils.CompareVersions(m_firmwareVersion, "2.1.0.6") <= 0)
				{
					command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.GetHistogram, seqName, objName);
				}
				else
				{
					command = string.Format("{0},{1},{2},{3}\n", (int)ECameraCommands.GetHistogram, seqName, objName, 1);
				}
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);

				if (idx == 0)
				{
					// 256 bins of 4-byte little-endian ints make exactly 1024 bytes, taken in a
					// single Receive.
					data = new int[256];

					bytesRead = 1024;
					tempBuf = new byte[1024];
					ms = new MemoryStream(tempBuf);
					br = new BinaryReader(ms);
						
					bytesRead = m_cmdClientSocket.Receive(tempBuf, 1024);
					for (i = 0; i < 256; i++) 
					{
						data[i] = br.ReadInt32();
					}

					br.Close();
					ms.Close();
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
		/// Gets the current status of the camera's available video stream, it's currently selected sequence, and any debugging data
		/// needing to be returned to the calling client from the camera.
		/// </summary>
		public int GetUpdateStatus([MarshalAs(UnmanagedType.U1)] bool needVideo, ref bool newVideoReady, ref int seqToDisplay, ref string[] dataLines)
		{
			int	  idx, i, dataLinesCount;
			string command;
			bool connected;
			string rcvBuf = null;
			string[] substrings;
			char[] separator;
			CSocketClient socketToUse;
			int whichCall;
			
			idx = 0;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}
			
			try
			{
				//Figure out which socket to use.  If we have a grab
				//thread, use the command socket.  Otherwise, we use
				//the video socket.
				if (m_hasGrabThread)
				{
					socketToUse = m_cmdClientSocket;
				}
				else
				{
					socketToUse = m_videoClientSocket;
				}

				if (needVideo) 
				{
					whichCall = 1;
				} 
				else 
				{
					whichCall = 0;
				}
				//Build the command to send
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.GetUpdateStatus, ProjectNumber, whichCall);
		
				//Send the command.
				socketToUse.Send(command);

				//Now wait for the reply.
				socketToUse.Receive(ref rcvBuf);

				//Send the data back to the caller.
				separator = new char[]{','};
				substrings = rcvBuf.Split(separator);

				//Load data received
				newVideoReady = substrings[0] != "0";

				// Any first field other than "0" counts as new video. The second line is read only
				// when seqToDisplay is above 0. For -1 or 0, idx stays 0 and dataLines is left
				// unchanged.
				seqToDisplay = int.Parse(substrings[1]);
				
				//NOTE: if seqToDisplay == -1, then no sequence was selected for video display.

				//Only check for data lines if valid sequence selected...
				if (seqToDisplay > 0)
				{
					socketToUse.Receive(ref rcvBuf);
					substrings = rcvBuf.Split(separator);
					if (!int.TryParse(substrings[0], out idx)) 
					{
						idx = -1;
					}
					else if (idx == 0)
					{
						dataLinesCount = int.Parse(substrings[1]);

						// dataLinesCount further lines follow, one Receive each. Reading fewer
						// would leave lines in the socket for the next command's Receive.
						dataLines = new string[dataLinesCount];
						for (i = 0; i < dataLinesCount; i++) 
						{
							socketToUse.Receive(ref dataLines[i]);
						}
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
		/// Gets the current video from the network camera.  This commands returns the raw pixel data, 
		/// not a picture format.  The caller is responsible for interpreting the data correctly.
		/// </summary>
		public int GetVideo(int seqID, string seqName, [MarshalAs(UnmanagedType.U1)] bool takePicture, int displayWidth, int displayHeight, int xOffset, int yOffset, double zoom, byte[] data)
		{
			int	  idx;
			int result = 0;
			string command;
			MemoryStream ms;
			BinaryWriter bw;
			byte[] tempBuf;
			int transferSize;
			int xferSize, rRead, bytesToRead;
			CSocketClient socketToUse;
			//Check for active connection
			if (!CheckConnection(true))
			{
				return 7518;
			}
			try
			{
				//Figure out which socket to use.  If we have a grab
				//thread, use the command socket.  Otherwise, we use
				//the video socket.
				if (m_hasGrabThread)
				{
					socketToUse = m_cmdClientSocket;
				}
				else
				{
					socketToUse = m_videoClientSocket;
				}

				//Get the max buffer size...
				transferSize = socketToUse.MaxReceiveBufferSize;

				// Each read is capped at the chosen socket's MaxReceiveBufferSize.
				tempBuf = new byte[transferSize];

				//Create a memory stream object to wrap the data buffer...
				ms = new MemoryStream(data);
				// After clamping, data must hold at least displayWidth × displayHeight bytes, one
				// byte per pixel; 640 × 480 needs 307200. A MemoryStream over a fixed array cannot
				// grow, so a shorter buffer throws and the call returns 7519.
				bw = new BinaryWriter(ms);

				//Make sure everything is within the max limits...
				if (displayWidth > VideoWidth || displayHeight > VideoHeight)
				{
					// If either dimension is too large, both are reset. On a 640 × 480 camera, 800
					// × 100 becomes 640 × 480, not 640 × 100.
					displayWidth = VideoWidth;
					displayHeight = VideoHeight;
				}

				//Figure out how much we must transfer...
				xferSize = displayWidth * displayHeight;

				//Build the command to send
				if (m_hasGrabThread)
				{
					//New grab thread approach...
					command = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}\n", (int)ECameraCommands.SendVideo3, ProjectNumber, CameraNumber, seqName, (takePicture == true) ? 1 : 0, displayWidth, displayHeight, xOffset, yOffset, zoom, "0");
				}
				else if (Utils.CompareVersions(FirmwareVersion, "1.0.0.3") >= 0)
				{
					command = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}\n", (int)ECameraCommands.SendVideo2, ProjectNumber, seqName, (takePicture == true) ? 1 : 0, displayWidth, displayHeight, xOffset, yOffset, zoom);
				}
				else
				{
					command = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}\n", (int)ECameraCommands.SendVideo, ProjectNumber, seqID, (takePicture == true) ? 1 : 0, displayWidth, displayHeight, xOffset, yOffset, zoom);
				}
		
				//Send the command.
				socketToUse.Send(command);

				//Now read the available memory...
				idx = 0;
				do
				{
					//Amount to read...
					rRead = xferSize - idx;

					//Adjust the read size if need be...
					if (rRead > transferSize)
					{
						bytesToRead = transferSize;
					}
					else
					{
						bytesToRead = rRead;
					}

					//Perform the read and update the buffer...
					rRead = socketToUse.Receive(tempBuf, bytesToRead);
					bw.Write(tempBuf, 0, rRead);

					idx = rRead + idx;

				} while (idx < xferSize);

				bw.Close();
				ms.Close();
			}
			catch (Exception e)
			{
				result = 7519;
				HandleError(e, 7519);
			}
			// Cleared on success and failure alike; only StartGrab sets it true.
			m_grabInCycle = false;
			// Only 0 or 7519 is returned, because idx here counts bytes, not a status.
			return result;
		}

		/// <summary>
		/// Load the current project into the network camera.
		/// </summary>
		/// <param name="noLoadModels">If TRUE, will force not loading models. If FALSE, models will be loaded if they are in project.</param>
		public int LoadProject([MarshalAs(UnmanagedType.U1)] bool noLoadModels)
		{
			int	  idx;
			string command;
			string rcvBuf = null;
			int oldTimeout;

			//Temporarily extend comm timeout
			oldTimeout = m_commTimeout;
			CommTimeout = 30000;

			// noLoadModels is formatted as "True" or "False", not as the 1 or 0 used for other
			// flags in this file. There is no connection check here.
			try
			{

				//Build the command to send
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.LoadProject, ProjectNumber, noLoadModels);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			// This is restored through the property, so with DisableCommTimeout set neither change
			// has any effect.
			CommTimeout = oldTimeout;
			return idx;
		}

		/// <summary>
		/// Clears the active project memory if the caller requests it or if
		/// the passed project ID doesn't match the active project ID...
		/// </summary>
		/// <param name="projectID">IN - The project ID to compare against...</param>
		/// <param name="forceClear">IN - If TRUE, the camera's memory is cleared first.</param>
		public int PrepareProject(string projectID, [MarshalAs(UnmanagedType.U1)] bool forceClear)
		{
			string				command;
			int					idx;
			bool				connected;
			string				rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}
			
			idx = 0;

			try
			{
				//First read the camera GUID
				command = string.Format("{0},{1}\n", (int)ECameraCommands.GetProjectGUID, ProjectNumber);

				//Send the command
				m_cmdClientSocket.Send(command);

				//Read the camera GUID
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Clear the camera memory if the caller has requested it or if we
				//have detected a mismatch in the camera UID...
				if (forceClear || (string.Compare(rcvBuf, projectID) != 0))
				{
					// A forced clear, or a GUID that differs in any way including case, clears the
					// project. The ClearProject reply is read but not parsed, so the result is 0
					// unless an exception occurs.
					command = string.Format("{0},{1}\n", (int)ECameraCommands.ClearProject, ProjectNumber);
					m_cmdClientSocket.Send(command);

					//Wait for the command to execute
					m_cmdClientSocket.Receive(ref rcvBuf);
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
		/// Does a PUT chunked across multiple calls because the camera can only
		/// handle a certain sized read / write...
		/// </summary>
		public int PutFile(string srcPCFilePath, string destCameraFile, [MarshalAs(UnmanagedType.U1)] bool onlyIfNewer)
		{
			string				command;
			int					idx;
			FileInfo			fi;
			int					rFileSize, i, n, transferSize, startTime;
			BinaryReader		br = null;
			byte[]				buffer;
			bool				connected;
			int					sendSize;
			string              rcvBuf = null;
			int                 bytesRead;
			int                 oldTimeout;
			DateTime            pcDate, cameraDate = default(DateTime);

			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}
			
			idx = 0;

			// Extend the timeout to 30 seconds. A default Timeout can be difficult to meet
			// when sending a video file over wireless to a camera
			oldTimeout = m_commTimeout;
			CommTimeout = 30000;
			
			try
			{

                transferSize = m_cmdClientSocket.MaxSendBufferSize;

				//Get the file structure for the file...
				fi = new FileInfo(srcPCFilePath);

				if (!fi.Exists)
				{
					// A missing source file shows a message and the method still returns 0.
					Utils.MsgBox(string.Format(CCaptions.GetCaption(2393), srcPCFilePath));
				}
				else 
				{
					if ((onlyIfNewer) && (CameraType == ECameraType.CompactVision) && (Utils.CompareVersions(m_firmwareVersion, "2.0.0.2") >= 0))
					{
						if (GetFileTime(destCameraFile, ref cameraDate) == 0)
						{
							fi = new FileInfo(srcPCFilePath);
							pcDate = fi.LastWriteTimeUtc;
							// DateTime.Compare looks only at ticks and ignores Kind. The camera
							// time is parsed with no kind and set against LastWriteTimeUtc. Equal
							// times count as already up to date, so nothing is sent.
							if (DateTime.Compare(cameraDate, pcDate) >= 0)
							{
								// This early return restores the timeout through the property
								// rather than through the block at the end of the method.
								CommTimeout = oldTimeout;
								return 0;
							}
						}
					}

					rFileSize = (int) fi.Length;
					//Now build the command:
					i = 0;
					// The fields are command, camera path, 0, and size in bytes. The size tells
					// the camera how many raw bytes follow this line.
					command = string.Format("{0},{1},{2},{3}\n", (int)ECameraCommands.FilePut, destCameraFile, i, rFileSize);

					//Send the command.
					m_cmdClientSocket.Send(command);

					//Now wait for the reply.
					m_cmdClientSocket.Receive(ref rcvBuf);
					
					//Load the entire file into memory...
					buffer = new byte[transferSize];
					br = new BinaryReader(new FileStream(srcPCFilePath, FileMode.Open, FileAccess.Read));

					//Now start the transfer...
					startTime = 0;
					// startTime is a byte offset, not a time. With a 65536 send size, a
					// 100000-byte file goes out as 65536 then 34464.
					do
					{
						//How much to read this time?
						n = rFileSize - startTime;
						if (n < transferSize)
						{
							sendSize = n;
						}
						else
						{
							sendSize = transferSize;
						}

						bytesRead = br.Read(buffer, 0, sendSize);
						if (bytesRead == 0) break;
						m_cmdClientSocket.Send(buffer, bytesRead);
						startTime = bytesRead + startTime;
					} while (startTime < rFileSize);

					// All done...
					br.Close();

					//Wait for the response...
					m_cmdClientSocket.Receive(ref rcvBuf);
				}
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			if (!m_disableCommTimeout)
			{
				m_commTimeout = oldTimeout;
				if (m_cmdClientSocket.IsConnected())
					m_cmdClientSocket.CommTimeout = m_commTimeout;
			}

			// Neither camera reply is parsed, so the result is 0 unless an exception was caught.
			return idx;
		}

		/// <summary>
		/// Reboot the network camera.
		/// </summary>
		/// <param name="newIPAddress">NewIPAddress will be the TCP/IP address of the reconfigured network camera.
		/// Note this is not the IPAddress of the current host.</param>
		public int Reboot(string newIPAddress)
		{
			//Free up the socket so it's available when the camera comes back online later.
			m_cmdClientSocket.Close();
			m_videoClientSocket.Close();

			frmRebootCamera formReboot = new frmRebootCamera(this);
			formReboot.NewIPAddress = newIPAddress;
			formReboot.ShowDialog();

			return 0;
		}

		/// <summary>
		/// Reset the network camera.  This function is called when trying
		/// to change the TCP/IP address of the camera.
		/// </summary>
		public int Reset()
		{
			Utils.SetCursor(Cursors.WaitCursor);

			if (ConnectTelnet(true))
			{
				this.ExecTelnetCmd("del /q \\userdisk\\Project1\\*.*");
				this.ExecTelnetCmd("del /q \\userdisk\\Project1\\Images\\*.*");
				this.ExecTelnetCmd("del /q \\userdisk\\Project2\\*.*");
                this.ExecTelnetCmd("del /q \\userdisk\\Project2\\Images\\*.*");
					
                // false makes CloseTelnet send "exit" before closing.
                CloseTelnet(false);

				Utils.SetCursor(Cursors.Default);

				//Free up the socket so it's available when the camera comes back online later.
				m_cmdClientSocket.Close();
				m_videoClientSocket.Close();

				frmRebootCamera formReboot = new frmRebootCamera(this);
				// Unlike Reboot, no new address is handed to the form.
				formReboot.NewIPAddress = null;
				formReboot.ShowDialog();

				return 0;
			}

			Utils.SetCursor(Cursors.Default);
			Utils.MsgBox(CCaptions.GetCaption(3166), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return 7518;
		}

		/// <summary>
		/// Reset the statistics of the specified Sequence.
		/// </summary>
		/// <param name="seqName">Sequence name</param>
		public int ResetStats(string seqName, string objName) 
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.ResetStats, seqName, objName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);
				// The reply is not parsed; 0 means only that the send and receive did not throw.
				idx = 0;
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Load the snapshot zip file from the userdisk root directory.
		/// </summary>
		public int RestoreSnapshot()
		{
			int idx = 0;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}

			try
			{
				//Build the command to send
				command = string.Format("{0}\n", (int)ECameraCommands.RestoreSnapshot);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				// A reply that is not numeric becomes -1.
				if (!int.TryParse(rcvBuf, out idx)) 
				{
					idx  = -1;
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
		/// Runs an individual Object.
		/// </summary>
		public int RunObject
			(
				string seqName,
				string objName,
				double x,
				double y,
				double z,
				double u,
				double j4,
				double j6,
				ref string[] data,
				[MarshalAs(UnmanagedType.U1)] bool showProcessing,
				int timeout
			)
		{
			object[] parms;
			int	  idx, lineCount, i, oldTimeout;
			string command;
			bool connected;
			string rcvBuf = null;
			string[] substrings;
			char[] separator;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}
			oldTimeout = m_commTimeout;
			// The caller's timeout is used as given, with no minimum, unlike RunSequence.
			CommTimeout = timeout;
			try
			{

				//Build the command to send
				parms = new object[]{(int)ECameraCommands.RunObject, seqName, objName, x, y, z, u, j4, j6,
										(showProcessing == true) ? 1 : 0};
				command = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}\n", parms);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the data back to the caller.
				separator = new char[]{','};
				substrings = rcvBuf.Split(separator);

				if (!int.TryParse(substrings[0], out idx)) 
				{
					idx = -1;
				}
				else if (idx == 0)
				{
					lineCount = int.Parse(substrings[1]);

					data = new string[lineCount];
					for (i = 0; i < lineCount; i++) 
					{
						// As in RunSequence, all lineCount lines must be read to leave the socket
						// at the next reply.
						m_cmdClientSocket.Receive(ref data[i]);
					}
				}
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}
			finally 
			{
				// The finally also runs after the catch has closed the sockets, so the socket is
				// updated only if it is still connected.
				if (!m_disableCommTimeout)
				{
					m_commTimeout = oldTimeout;
					if (m_cmdClientSocket.IsConnected())
						m_cmdClientSocket.CommTimeout = m_commTimeout;
				}
			}
			return idx;
		}

		/// <summary>
		/// Runs an individual Sequnence.
		/// </summary>
		public int RunSequence
			(
				string seqName,
				double x,
				double y,
				double z,
				double u,
				double j4,
				double j6,
				ref string[] dataLines,
				int timeout
			)
		{
			object[] parms;
			int	  idx, lineCount, i, oldTimeout;
			string command;
			bool connected;
			string rcvBuf = null;
			string[] substrings;
			char[] separator;

			// Definite assignment needs a value here, because the finally block reads oldTimeout.
			oldTimeout = 0;
			
			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}

			try
			{
				oldTimeout = m_commTimeout;
				// 30000 ms is the floor: 5000 becomes 30000 and 45000 stays 45000.
				if (timeout > 30000)
				{
					CommTimeout = timeout;
				}
				else
				{
					CommTimeout = 30000;
				}

				//Build the command to send
				parms = new object[]{(int)ECameraCommands.RunSequence, seqName, x, y, z, u, j4, j6};
				command = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}\n", parms);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the data back to the caller.
				separator = new char[]{','};
				substrings = rcvBuf.Split(separator);

				if (!int.TryParse(substrings[0], out idx)) 
				{
					idx = -1;
				}
				else if (idx == 0)
				{
					// The reply is "code,lineCount" and lineCount lines follow. Every one must be
					// read before the socket is used again.
					lineCount = int.Parse(substrings[1]);

					dataLines = new string[lineCount];
					for (i = 0; i < lineCount; i++) 
					{
						m_cmdClientSocket.Receive(ref dataLines[i]);
					}
				}
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}
			finally 
			{
				if (!m_disableCommTimeout)
				{
					m_commTimeout = oldTimeout;
					if (m_cmdClientSocket.IsConnected())
						m_cmdClientSocket.CommTimeout = m_commTimeout;
				}
			}
			return idx;
		}

		/// <summary>
		/// Tells the network camera to save the currently active project's 
		/// image result fields.
		/// </summary>
		public int SaveImage(string seqName, string fileName)
		{
			int	  idx;
			string command;
			int	  oldTimeout = 0;
			string rcvBuf = null;

			idx = 0;
			try
			{
				//Build the command to send
				//First setup a 30 second timeout...
				oldTimeout = m_commTimeout;
				CommTimeout = 30000;

				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.SaveImage, seqName, fileName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				if (!int.TryParse(rcvBuf, out idx)) 
				{
					idx = -1;
				}
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

            // The 30000 ms is restored through the property. There is no connection check in this
            // method.
            CommTimeout = oldTimeout;
            return idx;
        }

		/// <summary>
		/// Set the non-active state pixels in the dead spaces object
		/// </summary>
		public int SetDontCarePixels(string seqName, string objName, byte[,] dontCarePixels)
		{
			int	  idx, i, j, width, height;
			byte[] tempBuf;
			string command;
			bool connected;
			string rcvBuf = null;
			string[] substrings;
			char[] separator;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}

			try
			{
				//Build the command to send
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.SetDontCarePixels, seqName, objName);

				//Run the command:
				m_cmdClientSocket.Send(command);

				//Wait for response...
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the data back to the caller.
				separator = new char[]{','};
				substrings = rcvBuf.Split(separator);

				idx = int.Parse(substrings[0]);
				// A nonzero code means no pixel data is sent. No reply is read after the pixel
				// block, so the result reflects only the command line.
				if (idx == 0)
				{
					//Create the temp buffer and a memory stream object to wrap it.
					width = dontCarePixels.GetLength(0);
					height = dontCarePixels.GetLength(1);
					// This uses the same row-major layout as GetDontCarePixels: byte j × width + i
					// holds pixel [i, j]. A 640 × 480 mask is therefore 307200 bytes.
					tempBuf = new byte[height * width];

					for (i = 0; i < width; i++) 
					{
						for (j = 0; j < height; j++)
						{
							tempBuf[j * width + i] = dontCarePixels[i,j];
						}
					}

					m_cmdClientSocket.Send(tempBuf, height * width);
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
		/// Reset the time date stamp of the camera to be in sync with the system time.
		/// </summary>
		public int SetTimeDate()
		{
			int	  idx;
			string command;
			DateTime systemTime;
			DateTime utcTime;
			string rcvBuf = null;

			utcTime = new DateTime();

			// There is no connection check here because Connect calls this mid-connect. The time
			// goes out as separate UTC fields (year, month, day, hour, minute, second) formatted
			// without leading zeros.
			systemTime = System.DateTime.Now;

			//Convert the time to UTM
			utcTime = systemTime.ToUniversalTime();

			try
			{
				//Build the command to send
				command = string.Format(
					"{0},{1},{2},{3},{4},{5},{6}\n", 
					(int)ECameraCommands.SetTimeDate,
					utcTime.Year,
					utcTime.Month,
					utcTime.Day,
					utcTime.Hour,
					utcTime.Minute,
					utcTime.Second
					);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Logic needed to save a snapshot:
		/// 1. save call data to userdisk root.
		/// 2. save all strings as they are in RC7
		/// 3. save image, save image treeview, etc.
		/// 4. append all images out of all sequences to that same zip file (also do in step 1).
		/// 5. save call string file with the machine application resource strings \CallStrings.txt in camera /userdisk directory.
		/// </summary>
		public int Snapshot(string seqName)
		{
			int	  idx;
			string command, rcvBuf = null;

			try
			{
				//Build the command to send
				command = string.Format("{0},{1}\n", (int)ECameraCommands.Snapshot, seqName);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Sends the calibration data to the camera.
		/// </summary>
		public int SendCalData(string calName, System.IO.MemoryStream ms)
		{
			//Write all the calibration data to the physical camera.
			//The input memory stream:
			//    1. Already has the complete calibration data chunk written out to it.
			//    2. Is already set to position = 0 to be ready to be read again.

			int bytesRead, startTime, transferSize;
			byte[] xferBuf;
			string command, rcvBuf;
			int streamSize;
			int rc;
			BinaryReader br;

			// There is no connection check here; the command socket must already be connected.
			rcvBuf = null;
			rc = 0;

			try
			{
                transferSize = m_cmdClientSocket.MaxReceiveBufferSize;

				//Build the command to send
				command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.SetCalData, ProjectNumber, calName);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Wait for the server to respond...
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Create a buffer load the calibration data into...
				xferBuf = new byte[transferSize];
				// The reader starts at ms's current position, so the caller must have rewound it.
				// Closing the reader at the end also closes the caller's stream.
				br = new BinaryReader(ms);

				//Now send the data...
				startTime = 0;
				streamSize = (int) ms.Length;
				do
				{
					bytesRead = br.Read(xferBuf, 0, transferSize);
					if (bytesRead == 0) break;
					m_cmdClientSocket.Send(xferBuf, bytesRead);
					startTime = bytesRead + startTime;
				} while (startTime < streamSize);
				br.Close();

				//Wait for the response...
				m_cmdClientSocket.Receive(ref rcvBuf);

				rc = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				rc = 7519;
				HandleError(e, 7519);
			}

			return rc;
		}

		/// <summary>
		/// Sends a TELNET command.
		/// </summary>
		/// <param name="command">Command to send to network camera.</param>
		public int SendTelnetCmd(string command)
		{
			// Unlike ExecTelnetCmd, nothing is read back.
			m_telnetSocket.Send(command + "\n");
			return 0;
		}

		/// <summary>
		/// Display a model for the specified camera.
		/// </summary>
		public int ShowModel(string seqName, string objName, double zoom)
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}
			
			try
			{
				// Only a negative zoom is replaced with 1.0; zero passes through unchanged.
				if (zoom < 0)
				{
					zoom = 1.0;
				}
				//Build the command to send
				command = string.Format("{0},{1},{2},{3}\n", (int)ECameraCommands.ShowModel, seqName, objName, zoom);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				if (!int.TryParse(rcvBuf, out idx)) 
				{
					idx = -1;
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
		/// Close all open files and turns off the network camera. this only applies to SmartCameras
		/// </summary>
		public int Shutdown()
		{
			int	  idx;
			string command;
			string rcvBuf = null;

			try
			{
				//Build the command to send
				command = string.Format("{0}\n", (int)ECameraCommands.Shutdown);
		
				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				idx = int.Parse(rcvBuf);
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}

			return idx;
		}

		/// <summary>
		/// Tells the camera we are ready to request another grab.
		/// The camera is responsible for validating the repeat
		/// grab request.  The camera will perfom the second grab
		/// in the background as supposed to before you when it
		/// has a grab thread.
		/// </summary>
		/// <param name="seqName">Sequence name to grab</param>
		public int StartGrab(string seqName)
		{
			int	  idx;
			object[] parms;
			string command;

			idx = 0;
			if (!m_cmdClientSocket.IsConnected())
			{
				bool connected;

				connected = Connect(true, false);
				if (connected == false)
				{
					// A failed connect returns 7519 here, not the 7518 most methods use.
					return 7519;
				}
			}

			try
			{
				//Build the command to send
				parms = new object[]{(int)ECameraCommands.StartGrab, ProjectNumber, CameraNumber, seqName};
				command = string.Format("{0},{1},{2},{3}\n", parms);
		
				//Send the command.
				m_videoClientSocket.Send(command);

				//We don't wait for the response since the response only
				//happens when the next grab is complete.
			}
			catch (Exception e)
			{
				idx = 7519;
				HandleError(e, 7519);
			}
			if (idx == 0)
			{
				// GrabInCycle becomes true only when the Send above did not throw.
				m_grabInCycle = true;
			}

			return idx;
		}

		/// <summary>
		/// Updates the firmware of a compact vision system
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool UpdateFirmware()
		{
			OpenFileDialog		ofd = new OpenFileDialog();
			frmUpdateFirmware	frm;
			string				dir;

			//Determine the proper initial directory...
			if (m_cameraType == ECameraType.CompactVision)
			{
				dir = Vision.AppDriveAndPath + @"vision\firmware\CompactVision";
			}
			else
			{
				dir = Vision.AppDriveAndPath + @"vision\firmware\SmartCamera"; 
			}

			//Make sure if its there...
			if (!Directory.Exists(dir))
			{
				// An empty InitialDirectory leaves the start folder to the dialog.
				dir = "";
			}
			ofd.Filter = string.Format("{0}|{1}", "Firmware (*.bin)|*.bin", "All Files (*.*)|*.*");
			ofd.ShowReadOnly = false;
			ofd.CheckFileExists = true;
			ofd.InitialDirectory = dir;
			ofd.Title = CCaptions.GetCaption(3195);
			ofd.RestoreDirectory = true;
			if (ofd.ShowDialog() == DialogResult.Cancel)
			{
				return false;
			}

			frm = new frmUpdateFirmware(this);
			frm.SourceFile = ofd.FileName;
			frm.ShowDialog();

			// The result is whatever the update form reports, not a camera reply.
			return frm.Success;
		}

        /// <summary>
        /// Gets a property from the specified object.
        /// </summary>
        public int VGet(int calOrSeqID, string seqName, string objName, int result, TeltaVikProps propCode, ref string data)
        {
            //Build the command to send
            string           rcvBuf = null;
            int              idx, slashIndex;
            object[]         parms;
            string           command;
            bool            connected;

            //Check for active connection
            if (!m_cmdClientSocket.IsConnected())
            {
                connected = Connect(true, false);
                if (connected == false)
                {
                    return 7518;
                }
            }

            try
            {
                if (String.IsNullOrEmpty(objName))
                {
                    objName = "0";
                }

                // A nonzero calOrSeqID is sent as text in place of seqName. An empty objName was
                // already replaced by "0".
                if (calOrSeqID == 0)
                {
                    parms = new object[]{(int)ECameraCommands.VGet, seqName, objName, result, (int) propCode};
                    command = string.Format("{0},{1},{2},{3},{4}\n", parms);
                }
                else
                {
                    parms = new object[]{(int)ECameraCommands.VGet, calOrSeqID.ToString(), objName, result, (int) propCode};
                    command = string.Format("{0},{1},{2},{3},{4}\n", parms);
                }

                //Send the command.
                m_cmdClientSocket.Send(command);

                //Now wait for the reply.
                m_cmdClientSocket.Receive(ref rcvBuf);

                //Send the idx back to the caller.
                slashIndex = rcvBuf.IndexOf(",");
                // The reply is "code,data", split at the first comma only, so data keeps any
                // further commas: "0,1,2" gives code 0 and data "1,2". A reply starting with a
                // comma (index 0) falls to the else branch, where the whole reply fails to parse
                // and the result is -1.
                if (slashIndex > 0)
                {
                    if (!int.TryParse(rcvBuf.Substring(0, slashIndex), out idx))
                    {
                        idx = -1;
                    }

                    data = rcvBuf.Substring(slashIndex + 1);
                }
                else
                {
                    if (!int.TryParse(rcvBuf, out idx))
                    {
                        idx = -1;
                    }
                    data = "";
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
        /// Gets a property from the specified object.
        /// </summary>
        public int VGet(int calOrSeqID, string seqName, string objName, TeltaVikProps propCode, ref string data)
        {
            // When the caller gives no result index, 1 is used.
            return VGet(calOrSeqID, seqName, objName, 1, propCode, ref data);
        }

        /// <summary>
        /// Gets a property from the specified sequence.
        /// </summary>
        public int VGet(int calOrSeqID, string seqName, TeltaVikProps propCode, ref string data)
        {
            return VGet(calOrSeqID, seqName, "0", 1, propCode, ref data);
        }

        /// <summary>
        /// Sets the delay to be used in the VGet command for properties requiring movement
        /// </summary>
        public int VGetDelay(int ms)
        {
            int	  idx;
            string command;
            string rcvBuf = null;

            try
            {
                //Build the command to send
                command = string.Format("{0},{1}\n", (int)ECameraCommands.VGetDelay, ms);

                //Send the command.
                m_cmdClientSocket.Send(command);

                //Now wait for the reply.
                m_cmdClientSocket.Receive(ref rcvBuf);

                //Send the idx back to the caller.
                idx = int.Parse(rcvBuf);
            }
            catch (Exception e)
            {
                idx = 7519;
                HandleError(e, 7519);
            }

            return idx;
        }

		/// <summary>
		/// Runs a sequence.
		/// </summary>
		public int VRun(string seqName)
		{
			int	  idx;
			string command;
			bool connected;
			string rcvBuf = null;

			//Check for active connection
			if (!m_cmdClientSocket.IsConnected())
			{
				connected = Connect(true, false);
				if (connected == false)
				{
					return 7518;
				}
			}

			try
			{

				//Build the command to send
				command = string.Format("{0},{1},0,0,0,0,0,0\n", (int)ECameraCommands.VRun, seqName);

				//Send the command.
				m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				if (!int.TryParse(rcvBuf, out idx)) 
				{
					idx = -1;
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
        /// Saves the currently active project 
        /// </summary>
        public int VSave()
        {
            int               idx;
            string            command;
            int               oldTimeout;
            bool              connected;
            string            rcvBuf = null;

            //Check for active connection
            if (!m_cmdClientSocket.IsConnected())
            {
                connected = Connect(true, false);
                if (connected == false)
                {
                    return 7518;
                }
            }

            //Temporarily extend comm timeout
            oldTimeout = m_commTimeout;
            CommTimeout = 30000;

            try
            {
                //Build the command to send
                command = string.Format("{0}\n", (int)ECameraCommands.SaveProject);

                //Send the command.
                m_cmdClientSocket.Send(command);

                //Now wait for the reply.
                m_cmdClientSocket.Receive(ref rcvBuf);

                //Send the idx back to the caller.
                if (!int.TryParse(rcvBuf, out idx)) 
                {
                    idx = -1;
                }
            }
            catch (Exception e)
            {
                idx = 7519;
                HandleError(e, 7519);
            }
			
            CommTimeout = oldTimeout;
            return idx;
        }

        /// <summary>
        /// Sets a property on the specified object.  If the return value isn't 0, this
        /// functions throws an exception.
        /// </summary>
        public int VSet(int calOrSeqID, string seqName, string objName, TeltaVikProps propCode, string data)
        {
            object[]         parms;
            
            //Build the command to send
            int              idx;
            string           command;
			string           rcvBuf = null;
            bool            connected;
			int              oldTimeout = 0;

            //Check for active connection
            if (!m_cmdClientSocket.IsConnected())
            {
                connected = Connect(true, false);
                if (connected == false)
                {
                    return 7518;
                }
            }

			oldTimeout = m_commTimeout;		// save before changing

			try
			{				
				//Need extra-long timeout for angle range, angle accuracy, and maxInc
				if ( (propCode == TeltaVikProps.VP_ANGLERANGE)	||
					 (propCode == TeltaVikProps.VP_ANGLEACCURACY)	||
					 (propCode == TeltaVikProps.VP_ANGLEMAXINC) || 
					 (propCode == TeltaVikProps.VP_ANGLEENABLE))
				{				
					// Only these four angle properties get the wait cursor and the 30000 ms
					// timeout.
					beldaNor.Utils.SetCursor(Cursors.WaitCursor);
					CommTimeout = 30000;
				}

				if (String.IsNullOrEmpty(objName))
				{
					objName = "0";
				}

                // A nonzero calOrSeqID is sent as text in place of seqName.
                if (calOrSeqID == 0) 
                {
                    parms = new object[] { (int)ECameraCommands.VSet, seqName, objName, (int)propCode, data };
                    command = string.Format("{0},{1},{2},{3},{4}\n", parms);
                }
                else
                {
                    parms = new object[] { (int)ECameraCommands.VSet, calOrSeqID.ToString(), objName, (int)propCode, data };
                    command = string.Format("{0},{1},{2},{3},{4}\n", parms);
                }

                //Send the command.
                m_cmdClientSocket.Send(command);

				//Now wait for the reply.
				m_cmdClientSocket.Receive(ref rcvBuf);

				//Send the idx back to the caller.
				if (!int.TryParse(rcvBuf, out idx)) 
				{
					idx = -1;
				}

				CommTimeout = oldTimeout;

				// The cursor is reset to Default even when this call never set the wait cursor.
				beldaNor.Utils.SetCursor(Cursors.Default);
			}
            catch (Exception e)
            {
				beldaNor.Utils.SetCursor(Cursors.Default);
				CommTimeout = oldTimeout;	// restore normal

				idx = 7519;
				HandleError(e, 7519);
				return idx;
            }
			
			// Any nonzero code throws with the camera's error text, including -1 for an unparsable
			// reply. A caught socket error instead returns 7519 without throwing.
			if (idx != 0)
			{
				throw new Exception(Vision.RCIF.GetErrorMsg(idx));
			}

			return 0;
		}

        /// <summary>
        /// Sets a property on the specified object.  If the return value isn't 0, this
        /// functions throws an exception.
        /// </summary>
        public int VSet(int calOrSeqID, string seqName, TeltaVikProps propCode, string data)
        {
            // "0" stands in for the object name, the same as for an empty name.
            return VSet(calOrSeqID, seqName, "0", propCode, data);
        }

        /// <summary>
        /// Initiates teaching on the active sequence
        /// </summary>
        public int VTeach(string seqName, string objName)
        {
            int               idx;
            string            command;
            bool              connected;
            string            rcvBuf = null;

            //Check for active connection
            if (!m_cmdClientSocket.IsConnected())
            {
                connected = Connect(true, false);
                if (connected == false)
                {
                    return 7518;
                }
            }

            try
            {

                //Build the command to send
                command = string.Format("{0},{1},{2}\n", (int)ECameraCommands.Teach, seqName, objName);
		
                // This is set directly on the socket, so it bypasses both the CommTimeout property
                // and DisableCommTimeout. Afterwards it is restored to the default, not to
                // whatever value was in force before.
                m_cmdClientSocket.CommTimeout = 30000;

                //Send the command.
                m_cmdClientSocket.Send(command);

                //Now wait for the reply.
                m_cmdClientSocket.Receive(ref rcvBuf);

                //Send the idx back to the caller.
                if (!int.TryParse(rcvBuf, out idx)) 
                {
                    idx = -1;
                }
            }
            catch (Exception e)
            {
                idx = 7519;
                HandleError(e, 7519);
            }
			
            m_cmdClientSocket.CommTimeout = m_defaultCommTimeout;
            return idx;
        }

        #endregion ~ Public Methods
		////////////////////////////////////////////////////////////////

        #region Private Methods
		////////////////////////////////////////////////////////////////

        [return: MarshalAs(UnmanagedType.U1)]
        private bool CheckConnection([MarshalAs(UnmanagedType.U1)]bool setProject)
        {
            if (!m_cmdClientSocket.IsConnected())
            {
                return Connect(setProject, false);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Close the FTP connection to the camera.
        /// </summary>
        private void CloseFTP()
        {
            string			serverResp = null;

            //If connected, close the connection
            if (m_ftpSocket.IsConnected())
            {
                m_ftpSocket.Send("QUIT\r\n");
                m_ftpSocket.Receive(ref serverResp);
                m_ftpSocket.Close();
            }

            if (m_ftpSocket is IDisposable)
                ((IDisposable)m_ftpSocket).Dispose();
        }

		////////////////////////////////////////////////////////////////
		void HandleError(System.Exception e, int errCode)
		{
			//Log the exception
			Vision.RCIF.LogError(e);

            // ErrCode: 7519 = Socket error, asume disconnect from camera
			if (errCode == 7519)
			{
				// Every caller in this file passes 7519. So any caught exception puts Vision
				// offline, closes both sockets, shows a message and raises a critical error.
				Vision.OffLineMode = true;
				m_cmdClientSocket.Close();
				m_videoClientSocket.Close();

				Utils.MsgBox(string.Format(CCaptions.GetCaption(3220), CameraNumber));
				Vision.FireCriticalError(7519);
			}
		}
        #endregion ~ PrivateMethods
        ////////////////////////////////////////////////////////////////
	}
}
