using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ProgEditLibSh;
using AxProgEditLibSh;

namespace beldaTo
{
	public partial class CController
	{
		/// <summary>
		/// Enables usage of an option.
		/// </summary>
		/// <param name="optionID">Option to Enable.</param>
		/// <returns>0 - Successful - the operation has been successful.
        /// nonzero - an error has occured. For more information, please see <see cref="SpelError">Spel Errors</see>.
		/// </returns>
		public int EnableOption(EOptions optionID)
		{
			// If no option matches optionID, nothing changes, but the option set is still written
			// back to the controller.
			int i;
			for(i=0;i<Options.Length;++i)
			{
				if(Options[i].OptionID == optionID)
				{
					Options[i].Enabled = true;
					break;
				}
			}
			int ret = WriteSoftwareOptions();
			return ret;
		}

		/// <summary>
		/// Enables or Disables using the remote control as the control device.
		/// </summary>
		/// <param name="enable">
		/// <para>True - enables remote control.</para>
		/// <para>False - disables remote control.</para>
		/// </param>
		/// <returns>0 - Successful - the operation has been successful.
        /// nonzero - an error has occured. For more information, please see <see cref="SpelError">Spel Errors</see>.
		/// </returns>
		public int EnableRemoteControl([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			int ret = 0;
			// A control device of PC, or any value not listed here, does nothing and returns 0.
			switch(ControlDevice) {
				case EControlDevice.RemoteIO:
					ret = EnableRemoteIO(enable);
					break;
				case EControlDevice.OP:
					ret = EnableOP(enable);
					break;
				case EControlDevice.RemoteEthernet:
					ret = EnableRemoteEthernet(enable);
					break;
				case EControlDevice.RemoteRS232:
					ret = EnableRemoteRS232(enable);
					break;
			}
			return ret;
		}
		/// <summary>
		/// Enables or Disables using the ethernet port as the remote control device.
		/// </summary>
		/// <param name="enable">Set to True to enable ethernet port control. Set to False to disable.
		/// </param>
		/// <returns>0 - Successful - the operation has been successful.
        /// nonzero - an error has occured. For more information, please see <see cref="SpelError">Spel Errors</see>.
		/// </returns>
		public int EnableRemoteEthernet([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			int ret = 0;
			ControllerEventArgs e;
			WaitSpelIFMutex();
        
			try {
				if (enable) {
					ret = SpelIF.SpelEnableEtherConsole();
					AppMain.Debugger.LogMsg("SpelEnableEtherConsole, error = " + ret.ToString());
					// m_remoteEnabled is set even when the controller call returns an error code.
					m_remoteEnabled = true;
				}
				else {
					ret = SpelIF.SpelDisableEtherConsole();
					AppMain.Debugger.LogMsg("SpelDisableEtherConsol, error = " + ret.ToString());
					m_remoteEnabled = false;

					// Only disabling queues a RemoteDisabled event to the GUI; enabling raises no
					// event.
					e = new ControllerEventArgs();
					e.EventID = CController.EControllerEvent.RemoteDisabled;
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, e);
				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("Spel Enable / Disable RemoteEthernet: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}
		/// <summary>
		/// Enables or Disables using the I/O port as the remote control device.
		/// </summary>
		/// <param name="enable">Set to True to enable I/O port control. Set to False to disable.
		/// </param>
		/// <returns>0 - Successful - the operation has been successful.
        /// nonzero - an error has occured. For more information, please see <see cref="SpelError">Spel Errors</see>.
		/// </returns>
		public int EnableRemoteIO([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			int ret = 0;
			ControllerEventArgs e;
			WaitSpelIFMutex();

			try {
				if (enable) {
					ret = SpelIF.SpelEnableRemoteIO();
					AppMain.Debugger.LogMsg("SpelEnableRemoteIO, error = " + ret.ToString());
					m_remoteEnabled = true;
				}
				else {
					ret = SpelIF.SpelDisableRemoteIO();
					AppMain.Debugger.LogMsg("SpelDisableRemoteIO, error = " + ret.ToString());
					m_remoteEnabled = false;

					e = new ControllerEventArgs();
					e.EventID = CController.EControllerEvent.RemoteDisabled;
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, e);

				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("Spel Enable / Disable RemoteIO: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}
		/// <summary>
		/// Enables or Disables using the RS-232 port as the remote control device.
		/// </summary>
		/// <param name="enable">Set to true to enable RS-232 port control. FALSE to disable.
		/// </param>
		/// <returns>0 - Successful - the operation has been successful.
        /// nonzero - an error has occured. For more information, please see <see cref="SpelError">Spel Errors</see>.
		/// </returns>
		public int EnableRemoteRS232([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			int ret = 0;
			ControllerEventArgs e;
			WaitSpelIFMutex();
        
			try {
				if (enable) {
					ret = SpelIF.SpelEnableComConsole();
					AppMain.Debugger.LogMsg("SpelEnableCOMConsole, error = " + ret.ToString());
					m_remoteEnabled = true;
				}
				else {
					ret = SpelIF.SpelDisableComConsole();
					AppMain.Debugger.LogMsg("SpelDisableCOMConsole, error = " + ret.ToString());
					m_remoteEnabled = false;

					e = new ControllerEventArgs();
					e.EventID = CController.EControllerEvent.RemoteDisabled;
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, e);
				}
			}
			catch (Exception ex) {
				AppMain.Debugger.LogMsg("Spel Enable / Disable RemoteRS232: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}
		
        public unsafe SCallStackInfo[] GetCallStack(int taskID)
        {
            SCallStackInfo[] retval = null;
            BinaryReader binRead = null;
            byte[] bArray;
            object data = null;

            WaitSpelIFMutex();
            try
            {
                data = null;
                SpelIF.SpelGetCallstack(taskID, out data);
                if (data == null)
                {
                    // A null reply from the controller gives an empty array, not null. An
                    // exception caught below leaves retval null, so callers must handle both.
                    retval = new SCallStackInfo[0];
                }
                else
                {
                    bArray = (byte[])data;
                    int dataLen = bArray.GetLength(0);
                    MemoryStream mstream = new MemoryStream(bArray, 0, dataLen);
                    binRead = new BinaryReader(mstream);
                    // Entry count is the buffer length divided by the struct size; any trailing
                    // bytes short of a whole entry are ignored. Each entry is read as two Int32
                    // values, funcID then lineNumber, so this assumes SCallStackInfo is exactly
                    // those two ints.
                    int entryCount = (int)(dataLen / sizeof(SCallStackInfo));
                    retval = new SCallStackInfo[entryCount];
                    for (int i = 0; i < entryCount; ++i)
                    {
                        retval[i].funcID = binRead.ReadInt32();
                        retval[i].lineNumber = binRead.ReadInt32();
                    }
                }
            }
            catch (Exception ex)
            {
                AppMain.Debugger.LogMsg("SpelGetCallstack: " + ex.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return retval;
        }
        /// <summary>
        /// Execute a command language statement and returns the ASCII reply string.
        /// </summary>
        /// <param name="command">
        /// Command or statement to execute.
        /// This parameter can be one of the following:
        /// <para>Any valid command that can be entered by the user</para> 
        /// <para>Any command function</para>  
        /// <para>Any valid SPEL+ command statement</para>
        /// </param>
        /// <param name="reply">String to receive ASCII reply. 
        /// If <paramref name="allowPrintEvents"/> is false, this string should be accessed only on the event <see cref="PrintDataReceived"/>.
        /// Otherwise, data will be available on the PrintDataReceived event and in the <paramref name="reply"/> string. They will mirror each other.</param>
        /// <param name="useCursor">True to use the wait cursor to display execution status.</param>
        /// <param name="showError">True to display any execution error messages.</param> 
        /// <param name="processEvents">True to process Windows events during command execution. 
        /// Setting to True makes ExecSPELCmd asynchronous, allowing other operations to be performed during command execution.
        /// This parameter is useful for long command executions. A Stop button or emergency stop can be checked, and you can 
        /// check if the controller window was closed during long command executions.
        /// </param>
        /// <param name="timeout"> Timeout, in milliseconds. 
        /// Normally this is set to -1, which means forever (no timeout). If time excedes the timeout value without receiving 
        /// a reply from the executed command, this method will return with the SPEL error code 13008 (command timeout).</param>
        /// <param name="allowPrintEvents"> Permission to fire PrintDataReceived events during SPEL command execution.
        /// Obtaining and displaying data during commands is useful for commands that return large amounts of data, but generates
        /// a great deal of event traffic. If false, the entire response from the command will be sent at the end.
        /// </param>
        /// <returns>0 - Successful - the operation has been successful.
        /// nonzero - an error has occured. For more information, please see <see cref="SpelError">Spel Errors</see>.
        /// </returns>
        public int ExecSPELCmd(string command, ref string reply, [MarshalAs(UnmanagedType.U1)] bool useCursor,
			[MarshalAs(UnmanagedType.U1)] bool showError, [MarshalAs(UnmanagedType.U1)] bool processEvents, int timeout, [MarshalAs(UnmanagedType.U1)] bool allowPrintEvents)
		{
			int ret = 0;
			System.Windows.Forms.Cursor savedCursor = null;
			SSpelReplyData data = null;

			// Clears the abort flag before each command so an earlier abort does not end this one.
			m_aborted = false;

			if(useCursor)
			{
				savedCursor = ecCore.GetCursor();
				ecCore.SetCursor(Cursors.WaitCursor);
			}

			data = new SSpelReplyData();
			// The command ID is the local time of day to the millisecond, in 12-hour format. Two
			// calls in the same millisecond get the same ID.
			data.CmdID = DateTime.Now.ToString("hh.mm.ss.fff");
			ret = StartSPELCmd(command, data, timeout, allowPrintEvents);
			if(ret == 0)
			{
				ret = WaitSPELCmdComplete(data, processEvents);
				// reply is set from the controller reply only when the start succeeded. Otherwise
				// it holds the text of the error code.
				reply = data.Reply;
			}
			else
			{
				reply = MakeErrMsg(ret);
			}

			if(useCursor)
			{
				// The cursor is restored before any error dialog is shown.
				ecCore.SetCursor(savedCursor);
			}

			if(ret != 0)
			{
				if(showError)
					ecCore.MsgBox(reply);
				AppMain.Debugger.LogMsg(String.Format("ExecSPELCmd: error = {0}, \"{1}\"",ret, MakeErrMsg(ret)));
			}

			if (data is IDisposable) {
				((IDisposable)data).Dispose();
			}

			return ret;
		}

		public int ExecSPELCmd(string command, [MarshalAs(UnmanagedType.U1)] bool useCursor, 
			[MarshalAs(UnmanagedType.U1)] bool showError, [MarshalAs(UnmanagedType.U1)] bool processEvents, int timeout)
		{
			int ret;
			string str = null;

			ret = ExecSPELCmd(command, ref str, useCursor, showError, processEvents, timeout, false);
			return ret;
		}

		public int ExecSPELCmd(string command, ref string reply, [MarshalAs(UnmanagedType.U1)] bool useCursor, [MarshalAs(UnmanagedType.U1)] bool showError, int timeout)
		{
			int ret;

			ret = ExecSPELCmd(command, ref reply, useCursor, showError, false, timeout, false);
			return ret;
		}

		public int ExecSPELCmd(string command, [MarshalAs(UnmanagedType.U1)] bool useCursor, [MarshalAs(UnmanagedType.U1)] bool showError, int timeout)
		{
			int ret;
			string str = null;

			ret = ExecSPELCmd(command, ref str, useCursor, showError, false, timeout, false);
			return ret;
		}

		public int ExecUserSPELCmd(string command, ref string reply, [MarshalAs(UnmanagedType.U1)] bool useCursor,
			[MarshalAs(UnmanagedType.U1)] bool showError, [MarshalAs(UnmanagedType.U1)] bool processEvents, int timeout, AxProgedit tbox)
		{
			bool retbool = false;
			char[] param_delimiters = null;
			string[] cmdArray = null;
			int ret, i;
			bool hasCamera = false;
			string tstr = null;
			System.IO.StreamWriter writer = null;
			bool outputFileSpec = false;
			Exception ex = null;

			param_delimiters = new char[2];
			param_delimiters[0]=',';
			param_delimiters[1]=' ';

			outputFileSpec = false;
			hasCamera = false;

			// LOADPOINTS is refused with error 10013 while the robot manager window is visible,
			// before any other parsing takes place.
			if((AppMain.RobotManager.IsVisible() == true) && (command.IndexOf("LOADPOINTS", StringComparison.OrdinalIgnoreCase) >= 0))
			{
				ret = 10013;
				reply = MakeErrMsg(ret);
			}
			else
			{
				// Commas and spaces both separate tokens, and empty tokens are dropped. So "GSET
				// a,,b" yields three tokens.
				cmdArray = command.Split(param_delimiters, StringSplitOptions.RemoveEmptyEntries);
				// Shortcuts below require at least one argument. A bare keyword such as "NOOP"
				// with nothing after it is not caught here and goes on to the controller.
				if(cmdArray.GetLength(0) > 1)
				{
					if(String.Compare(cmdArray[0], "SYSCONFIG", StringComparison.OrdinalIgnoreCase) == 0)
					{
						outputFileSpec = true;
						command = "SYSCONFIG";
					}
					else if((AppMain.VisionGuide.Enabled == true) && (String.Compare(cmdArray[0], "SCGETDIAGS", StringComparison.OrdinalIgnoreCase) == 0))
					{
						int.TryParse(cmdArray[1], out i);
						// The camera index is range-checked as 1 to Count, yet the list is indexed
						// with it directly. A failed parse leaves i at 0, which skips the call,
						// and 0 is returned either way.
						if((i > 0) && (i <= AppMain.VisionGuide.NetworkCameras.Count))
						{
							// hasCamera is true when the camera was not already connected. Only in
							// that case is it disconnected afterwards, so an existing connection
							// is preserved.
							hasCamera = AppMain.VisionGuide.NetworkCameras[i].Connected != true;
							AppMain.VisionGuide.NetworkCameras[i].GetDiags(ref reply);
							if(hasCamera)
								AppMain.VisionGuide.NetworkCameras[i].Disconnect();
						}
						return 0;
					}
					else if((AppMain.VisionGuide.Enabled == true) && (String.Compare(cmdArray[0], "SCSHUTDOWN", StringComparison.OrdinalIgnoreCase) == 0))
					{
						int.TryParse(cmdArray[1], out i);
						if((i > 0) && (i <= AppMain.VisionGuide.NetworkCameras.Count))
						{
							AppMain.VisionGuide.NetworkCameras[i].Connect(true, false);
							AppMain.VisionGuide.NetworkCameras[i].Shutdown();
							AppMain.VisionGuide.NetworkCameras[i].Disconnect();
						}
						return 0;
					}
					else if((AppMain.VisionGuide.Enabled == true) && (String.Compare(cmdArray[0], "SCVGETDELAY", StringComparison.OrdinalIgnoreCase) == 0))
					{
						int.TryParse(cmdArray[1], out i);
						if((i > 0) && (i <= AppMain.VisionGuide.NetworkCameras.Count))
						{
							hasCamera = AppMain.VisionGuide.NetworkCameras[i].Connected != true;
							AppMain.VisionGuide.NetworkCameras[i].Connect(true, false);
							// cmdArray[2] is parsed with int.Parse, so a missing or non-numeric
							// delay argument throws.
							AppMain.VisionGuide.NetworkCameras[i].VGetDelay(int.Parse(cmdArray[2]));
							if(hasCamera)
								AppMain.VisionGuide.NetworkCameras[i].Disconnect();
						}
						return 0;
					}
					else if(String.Compare(cmdArray[0], "GSHOWDIALOG", StringComparison.OrdinalIgnoreCase) == 0)
					{
						AppMain.GUIBuilder.GShowDialog(cmdArray[1]);
						return 0;
					}
					else if(String.Compare(cmdArray[0], "GSET", StringComparison.OrdinalIgnoreCase) == 0)
					{
						// GSET needs four arguments after the keyword. Fewer throw
						// IndexOutOfRangeException.
						AppMain.GUIBuilder.GSet(cmdArray[1], cmdArray[2], cmdArray[3], cmdArray[4]);
						return 0;
					}
					else if(String.Compare(cmdArray[0], "NOOP", true) == 0)
					{
						return 0;
					}
				}

				// On firmware 1500, TLSET and ARMSET are renamed to their _EX forms. The rest of
				// the original text after the 5- or 6-character keyword is kept unchanged.
				if((cmdArray.Length > 0) && (m_firmware1500 == true))
				{
					if(String.Compare(cmdArray[0], "TLSET", true) == 0)
					{
						tstr = "_TLSETEX" + command.Substring(5);
						command = tstr;
					}
					if(String.Compare(cmdArray[0], "ARMSET", true) == 0)
					{
						tstr = "_ARMSETEX" + command.Substring(6);
						command = tstr;
					}
				}

				// A command of separators only has no keyword and goes to the controller as it is.
				if((cmdArray.Length > 0) && (String.Compare(cmdArray[0], "_speldir", true) == 0))
				{
					if(cmdArray.Length > 1)
						ret = GetSpelDir(command.Substring(9), ref reply);
					else
						ret = GetSpelDir("", ref reply);
				}
				else if((cmdArray.Length > 0) && (String.Compare(cmdArray[0], "ClearAllFiles", true) == 0))
				{
					ret = AppMain.Controller.ClearProject(true);
					// After clearing the controller project, the local project is marked for
					// rebuild and saved only when the clear succeeded.
					if(ret == 0)
					{
						AppMain.Project.RebuildRequired = true;
						AppMain.EnableProjectBuild(true);
						AppMain.Project.SaveProjectFile();
					}
				}
				else if((cmdArray.Length > 0) && (String.Compare(cmdArray[0], "_importmodule", true) == 0))
				{
					// _importmodule <src> <name> copies the file into the controller Modules
					// folder. A missing argument throws.
					ret = AppMain.Controller.ImportFile(cmdArray[1], "\\Mounted Volume\\Modules\\" + cmdArray[2], ref retbool);
				}
				else
				{
					ret = ExecSPELCmd(command, ref reply, useCursor, showError, processEvents, timeout, false);
					if((ret == 0) && (outputFileSpec == true))
					{
						try
						{
							writer = new System.IO.StreamWriter(cmdArray[1]);
							writer.Write(reply);
							writer.Close();
						}
						catch(Exception tex)
						{
							ex = tex;
							ecCore.MsgBox(ex.Message);
						}
						reply = "";
					}
				}
			}
			return ret;
		}

		public int ExportErrorHistory(string destPath)
		{
			int ret = 0;
			Exception ex = null;

			WaitSpelIFMutex();

			try {
				// Exceptions are logged and swallowed, so a throw still returns 0.
				ret = SpelIF.SpelExportErrHistFile(destPath);
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelExportErrHistFile: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int ExportFile(string fileName, string destPath)
		{
			int ret = 0;
			Exception ex = null;

			WaitSpelIFMutex();

			try {
				// fileName is taken relative to the controller's Project folder on the mounted
				// volume.
				ret = SpelIF.SpelExportFile("\\Mounted Volume\\Project\\" + fileName, destPath);
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelExportFile: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int ExportOS(string path)
		{
			int ret = 0;
			Exception ex = null;

			WaitSpelIFMutex();

			try {
				ret = SpelIF.SpelExportOS(path);
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelExportOS: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int GetAllRobotHealthInfo(ref CController.SRobotJointHealthInfo[] jointHealthInfo)
		{
			int ret;
			int ii;
			BinaryReader binRead;
			int bufSize;
			byte[] bArray = null;
			Exception ex = null;
			MemoryStream mstream = null;
			binRead = null;
			object data = null;
			ret = 0;

			WaitSpelIFMutex();

			try 
			{
				// The result array is only replaced when the call returns 0. On a nonzero code the
				// caller's array is left untouched.
				ret =SpelIF.SpelGetHealthRBInfoAll(1, ref data);

				if(ret == 0)
				{
					// The buffer is laid out by category, not by joint. First come 7 Battery
					// records for joints 0-6, then 7 Belt, then Grease, Motor, Gear and
					// Ballspline. Reordering these loops would put every record into the wrong
					// field.
					jointHealthInfo = new SRobotJointHealthInfo[7];
					bArray = (byte[]) data;
					bufSize = bArray.Length;
					mstream = new MemoryStream(bArray, 0, bufSize);
					binRead = new BinaryReader(mstream);

					for(ii = 0; ii < 7; ++ii)
					{
						ReadRobotHealthInfo(binRead, ref jointHealthInfo[ii].Battery);
					}

					for(ii = 0; ii < 7; ++ii)
					{
						ReadRobotHealthInfo(binRead, ref jointHealthInfo[ii].Belt);
						jointHealthInfo[ii].Belt.PartType = ERobotPartType.TimingBelt;
					}
					for(ii = 0; ii < 7; ++ii)
					{
						ReadRobotHealthInfo(binRead, ref jointHealthInfo[ii].Grease);
						jointHealthInfo[ii].Grease.PartType = ERobotPartType.Grease;
					}
					for(ii = 0; ii < 7; ++ii)
					{
						ReadRobotHealthInfo(binRead, ref jointHealthInfo[ii].Motor);
						jointHealthInfo[ii].Motor.PartType = ERobotPartType.Motor;
					}
					for(ii = 0; ii < 7; ++ii)
					{
						ReadRobotHealthInfo(binRead, ref jointHealthInfo[ii].Gear);
						jointHealthInfo[ii].Gear.PartType = ERobotPartType.Gear;
					}
					for(ii = 0; ii < 7; ++ii)
					{
						ReadRobotHealthInfo(binRead, ref jointHealthInfo[ii].Ballspline);
						jointHealthInfo[ii].Ballspline.PartType = ERobotPartType.BallScrewSpline;
					}
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetHealthRBInfoAll: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int GetCalpls(ref int[] values)
		{
			int ret = 0;
			Exception ex = null;
			object data = null;

			WaitSpelIFMutex();

			try {
				// The incoming array is placed in data, but the out parameter replaces it. values
				// changes only when the call returns 0.
				data = values;
				ret = SpelIF.SpelGetCalpls(1, out data);
				if(ret == 0) {
					values = (int[]) data;
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetCalpls: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int GetControlDevice()
		{
			int val = 0;
			int ret = 0;
			Exception ex = null;

			WaitSpelIFMutex();

			try {
				ret = SpelIF.SpelGetConsoleDev(out val);
				if(ret == 0) {
					// Codes 0-4 map to PC, RemoteIO, OP, RemoteEthernet and RemoteRS232. Any other
					// code leaves m_controlDevice unchanged while still returning 0.
					switch(val) {
						case 0:
							m_controlDevice = EControlDevice.PC;
							break;
						case 1:
							m_controlDevice = EControlDevice.RemoteIO;
							break;
						case 2:
							m_controlDevice = EControlDevice.OP;
							break;
						case 3:
							m_controlDevice = EControlDevice.RemoteEthernet;
							break;
						case 4:
							m_controlDevice = EControlDevice.RemoteRS232;
							break;
					}
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetConsoleDev: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		/// <summary>
		/// Gets the current pose of the robot in the robot's World Coordinate System.
		/// </summary>
		/// <param name="local">Local Coordinate index.
		/// <list type="bullet">
		/// <item><description>0 = World</description></item>
		/// <item><description>1-15 = Local 1-15</description></item>
		/// </list>
		/// </param>
		/// <param name="point"><see cref="beldaNor.CRobotPoint">CRobotPoint</see> instance that receives
		/// the position.
		/// </param>
		/// <returns>0 - Successful - the operation has been successful.
        /// nonzero - an error has occured. For more information, please see <see cref="SpelError">Spel Errors</see>.</returns>
		public int GetCurrPos(int local, beldaNor.CRobotPoint point)
		{
			float[] values = null;
			int result;
			
			// The buffer must hold 13 floats because GetCurrPos(mode, local, values) writes
			// indices 0 through 12.
			values = new float[13];

			result = GetCurrPos(0, local, values);
            if (result != 0)
            {
                return result;
            }
			point.Defined = true;
			point.X = values[0];
			point.Y = values[1];
			point.Z = values[2];
			point.U = values[3];
			point.V = values[4];
			point.W = values[5];
			point.Local = local;

			// A flag value of 2 means the flag is set; any other value, including 0 and 1, reads
			// as false. The float is cast through double, then truncated to int before the
			// comparison.
			point.Lefty = (int)(double)values[6] == 2;
			point.Below = (int)(double)values[7] == 2;
			point.Flip = (int)(double)values[8] == 2;
			point.J4Flag = (int)(double)values[9];
			point.J6Flag = (int)(double)values[10];
			point.J1Flag = (int)(double)values[11];
			point.J2Flag = (int)(double)values[12];

			return 0;
		}
		
		public int GetCurrPos(int mode, int local, float[] values)
		{
			int ret = 0, i;
			double[] dvals = null;
			double[] wvals = null;
			Exception ex = null;
			object data = null;
			
			WaitSpelIFMutex();

			try {
				if (m_firmware1800)  // The values returned from the controller have been updated for this firmware rteltavik
				{
					dvals = new double[19];
					data = dvals;
					ret = SpelIF.SpelGetCurrPos2(mode, local, ref data);
					AppMain.Debugger.LogMsg(String.Format("SpelGetCurrPos2: error = {0}", ret));
					if(ret == 0) {
						dvals = ((double[]) data );
						for(i=0;i<6;++i)
							values[i] = (float)dvals[i];
						
						// Firmware 1800 returns 19 doubles in a different layout. Elements 9-11
						// hold the Lefty/Below/Flip style flags, and the joint flag pairs are
						// swapped here (13 to 9, 12 to 10, 15 to 11, 14 to 12), so values[] keeps
						// the same 13-slot order as the older path.
						values[6] = (float)dvals[9];
						values[7] = (float)dvals[10];
						values[8] = (float)dvals[11];
						values[9] = (float)dvals[13];
						values[10] = (float)dvals[12];
						values[11] = (float)dvals[15];
						values[12] = (float)dvals[14];
					}
				}
				else
				{
					// Older firmware returns only 11 doubles. Slots 11 and 12 (J1Flag and J2Flag
					// in the CRobotPoint overload) are forced to 0.
					wvals = new double[11];
					data = wvals;
					ret = SpelIF.SpelGetCurrPos(mode, local, out data);
					AppMain.Debugger.LogMsg(String.Format("SpelGetCurrPos: error = {0}", ret));
					if(ret == 0) {
						wvals = ((double[]) data );
						for(i=0;i<11;++i)
							values[i] = (float)wvals[i];
					}
				
					//  synthesize missing getcurrpos
					values[11] = 0;
					values[12] = 0;
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetCurrPos: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}


			return ret;
		}

		public int GetCurrPulses(int[] values)
		{
			int i;
			int ret = 0;
			float[] fvals = null;

	
			fvals = new float[13];

			// Mode 2 with local 0 reads pulses. Only the first six values are copied, so values
			// must hold at least 6 elements. Each float is truncated toward zero, for example
			// 1234.9 becomes 1234.
			ret = GetCurrPos(2, 0, fvals);
			if(ret == 0) {
				for(i=0;i<6;++i)
					values[i] = (int)(double)fvals[i];
			}
	
			return ret;
		
		}

		public int GetDateTime(ref string dateTimeStr)
		{
			int ret = 0, bufSize = 100;
			byte[] bArray = null;
			Exception ex = null;
			MemoryStream mstream = null;
			BinaryReader binRead = null;
			long FileTime;
			object data = null;
			DateTime FileDateTime;

			WaitSpelIFMutex();

			try {
				ret = SpelIF.SpelGetDate(out data);
				if(ret == 0)
				{
					bArray = (byte []) data;
					bufSize = bArray.GetLength(0);
					mstream = new MemoryStream(bArray, 0, bufSize);
					binRead = new BinaryReader(mstream);
					// The first 8 bytes are read as a UTC Windows FILETIME, meaning 100 ns ticks
					// since 1601, and shown in local time with the "G" format. dateTimeStr is
					// changed only on success.
					FileTime = binRead.ReadInt64();
					FileDateTime = DateTime.FromFileTimeUtc(FileTime);
					dateTimeStr = FileDateTime.ToLocalTime().ToString("G");
				}
				AppMain.Debugger.LogMsg("SpelGetDate, error = " + ret.ToString());
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetDate: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int GetDefaultArch(float[] values)
		{
			int ret = 0, i;
			Exception ex = null;
			double[] dvals = null;
			object data = null;

			WaitSpelIFMutex();

			try {
				ret = SpelIF.SpelGetDefaultArch(1, out data);
				AppMain.Debugger.LogMsg("SpelGetDefaultArch, error = " + ret.ToString());
				if(ret == 0) {
					dvals = ((double[]) data );
					// The copy is driven by the caller's array length, so the controller reply
					// must have at least that many elements. Otherwise an IndexOutOfRange
					// exception is caught and logged, and ret may still read 0.
					for(i=0;i<values.GetLength(0);++i)
						values[i] = (float)dvals[i];
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetDefaultArch: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}
		
		public int GetDefaultHordr(ref int[] values)
		{
			int ret = 0;
			Exception ex = null;
			object data = null;

			WaitSpelIFMutex();

			try {
				ret = SpelIF.SpelGetDefaultHORDR(1, out data);
				AppMain.Debugger.LogMsg("SpelGetDefaultHORDR, error = " + ret.ToString());
				if(ret == 0) {
					values = (int[])data;
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetDefaultHORDR: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int GetDefaultInertia(ref float loadInertia, ref float eccentricity)
		{
			int ret = 0;
			Exception ex = null;
			double load, ecc;

			WaitSpelIFMutex();

			try {				
				// Fetches the values for robot 1; the outputs are narrowed from double to float
				// only on success.
				ret = SpelIF.SpelGetDefaultInertia(1, out load, out ecc);
				if(ret == 0) {
					loadInertia = (float)load;
					eccentricity = (float)ecc;
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetDefaultInertia: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int GetDefaultRange(int[] values)
		{
			int ret = 0, i;
			Exception ex = null;
			double[] dvals = null;
			object data = null;

			WaitSpelIFMutex();

			try {
				ret = SpelIF.SpelGetDefaultRange(1, out data);
				if(ret == 0) {
					dvals = ((double[]) data );
					// Same rule as GetDefaultArch: the caller's length sets how many values are
					// read. Doubles are truncated to int, for example -12.7 becomes -12.
					for(i=0;i<values.GetLength(0);++i)
						values[i] = (int)dvals[i];
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetDefaultRange: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}

		public int GetDefaultRemoteInputs(int type, ref int[] values)
		{
			int ret = 0;
			Exception ex = null;
			object data = null;

			WaitSpelIFMutex();

			try {
				ret = SpelIF.SpelGetRemoteInDef(type, out data);
				if(ret == 0) {
					values = (int[])data;
				}
			}
			catch(Exception e) {
				ex = e;
				AppMain.Debugger.LogMsg("SpelGetRemoteInDef: " + ex.ToString());
			}
			finally {
				ReleaseSpelIFMutex();
			}

			return ret;
		}
	}
}
