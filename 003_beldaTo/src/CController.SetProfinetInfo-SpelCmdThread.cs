/*
 * Wraps calls into the SpelIF controller interface, holding the shared SpelIF mutex around each,
 * and handles event strings whose fields are comma-separated. Some settings are packed into fixed
 * little-endian byte buffers before the call, and I/O configuration is read back the same way.
 * Text commands go through a queue: StartSPELCmd enqueues and signals SpelCmdThread, which starts
 * the command, waits until EndAsyncCmdEvent marks it complete or an abort, timeout or disconnect
 * ends it, then fills replyData and sets its done event for WaitSPELCmdComplete. Jogging works
 * alike through StartJog, EndAsyncMotCmdEvent and WaitJogComplete, and GUI Builder get and set
 * requests pass from GUIBEvent through a queue to GUIBEventThread. Shutdown sets m_shutdown, which
 * both worker loops check after each one-second wait.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace beldaTo
{
	public partial class CController
	{
		/// <summary>
		/// Packs the PROFINET settings into a 308-byte block and sends it in one SpelSetProfiNetS
		/// call while holding the SpelIF mutex; returns the call's result, or 0 when any step
		/// throws, in which case the exception is logged and also shown in a message box.
		/// </summary>
		public int SetProfinetInfo(CController.SProfinetInfo info)
		{
			int result = 0;
			BinaryWriter writer = null;
			// Scratch buffer reused for every fixed-width text field; it is cleared between fields
			// so shorter strings are padded with zero chars.
			char[] chars = new char[72];
			System.Net.IPAddress address;
			byte[] buffer = null;
			MemoryStream stream = null;
			WaitSpelIFMutex();
			try
			{
				// Layout with one byte per char: five 4-byte addresses (20), 6 zero chars (26),
				// timeout (28), host name 72 (100), domain 56 (156), station name 72 (228),
				// station type 70 (298), DAP mode (300), DHCP flag as 4-byte int (304) and two
				// shorts (308).
				buffer = new byte[308];
				stream = new MemoryStream(buffer, 0, 308);
				// BinaryWriter encodes chars with its default UTF-8 encoding, so each text field
				// takes its stated width only when every character is single-byte; more bytes
				// cannot fit the fixed-size stream and the write throws.
				writer = new BinaryWriter(stream);
				address = System.Net.IPAddress.Parse(info.IPAddress);
				writer.Write((uint)address.Address);
				address = System.Net.IPAddress.Parse(info.IPMask);
				writer.Write((uint)address.Address);
				address = System.Net.IPAddress.Parse(info.IPGateway);
				writer.Write((uint)address.Address);
				address = System.Net.IPAddress.Parse(info.DNS1);
				writer.Write((uint)address.Address);
				address = System.Net.IPAddress.Parse(info.DNS2);
				writer.Write((uint)address.Address);
				Array.Clear(chars, 0, 72);
				writer.Write(chars, 0, 6);
				writer.Write((short)info.Timeout);
				// At most 65 characters of the host name are copied; the rest of the 72-char field
				// stays zero.
				for (int i = 0; i < info.HostName.Length && i < 65; i++)
				{
					chars[i] = info.HostName[i];
				}
				writer.Write(chars, 0, 72);
				Array.Clear(chars, 0, 72);
				// The domain name keeps at most 49 characters inside a 56-char field.
				for (int i = 0; i < info.DomainName.Length && i < 49; i++)
				{
					chars[i] = info.DomainName[i];
				}
				writer.Write(chars, 0, 56);
				Array.Clear(chars, 0, 72);
				for (int i = 0; i < info.StationName.Length && i < 65; i++)
				{
					chars[i] = info.StationName[i];
				}
				writer.Write(chars, 0, 72);
				Array.Clear(chars, 0, 72);
				// Up to 65 characters are copied, but only 70 chars are written here, unlike the
				// 72-char station name field.
				for (int i = 0; i < info.StationType.Length && i < 65; i++)
				{
					chars[i] = info.StationType[i];
				}
				writer.Write(chars, 0, 70);
				writer.Write((short)info.DAPMode);
				// The ternary yields an int, so this writes a 4-byte value rather than a single
				// byte.
				writer.Write(info.DHCPEnabled ? 1 : 0);
				writer.Write((short)32);
				writer.Write((short)32);
				result = SpelIF.SpelSetProfiNetS(1, buffer);
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("SpelSetProfiNetS: ", exception.ToString()));
				ecCore.MsgBox(string.Format("Exception in SetProfinetInfo:\n\n{0}\n\n{1}", exception.Message, exception.StackTrace), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// The mutex was taken before the try, so it is released on every path, parse
				// failures included.
				ReleaseSpelIFMutex();
			}
			return result;
		}

		/// <summary>
		/// Sends a robot part's installation date as an 8-byte little-endian FILETIME (100 ns ticks
		/// since 1601 UTC) for the given joint and part type; returns the call's result, or 0 when
		/// anything throws, which is only logged.
		/// </summary>
		public int SetRobotHealthInfo(int jointNumber, CController.ERobotPartType partType, CController.SRobotHealthInfo healthInfo)
		{
			byte[] buffer = null;
			int size;
			int result = 0;
			BinaryWriter writer = null;
			MemoryStream stream = null;
			bool mutexWaited = false;
			try
			{
				size = 8;
				buffer = new byte[size];
				stream = new MemoryStream(buffer, 0, size);
				writer = new BinaryWriter(stream);
				// ToFileTimeUtc throws for dates before 1601; that happens before the mutex is
				// taken, which is why the release below depends on mutexWaited.
				long fileTimeUtc = healthInfo.InstallationDate.ToFileTimeUtc();
				writer.Write(fileTimeUtc);
				WaitSpelIFMutex();
				// Set only after the wait returns, so the finally block releases only a mutex this
				// call acquired.
				mutexWaited = true;
				result = SpelIF.SpelSetHealthRBInfo(1, (int)partType, jointNumber, buffer);
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("SpelSetHealthRBInfo: ", exception.ToString()));
			}
			finally
			{
				if (mutexWaited)
				{
					ReleaseSpelIFMutex();
				}
			}
			return result;
		}

		/// <summary>
		/// Registers a manipulator's model, name and serial, passing m_dryRun as 1 or 0; the
		/// returned code is logged on every call, and 0 is returned if the call throws.
		/// </summary>
		public int SetRobotInfo(int robotNumber, string modelName, string name, string serial)
		{
			int result = 0;
			WaitSpelIFMutex();
			try
			{
				result = SpelIF.SpelSetManipulator(robotNumber, modelName, name, serial, m_dryRun ? 1 : 0);
				AppMain.Debugger.LogMsg(string.Concat("SpelSetManipulator, error = ", result.ToString()));
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("SpelSetManipulator: ", exception.ToString()));
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return result;
		}

		public int SetUSBSpeed(int usbSpeed)
		{
			int result = 0;
			WaitSpelIFMutex();
			try
			{
				result = SpelIF.SpelSetUsbSpeed(usbSpeed);
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("SpelSetUsbSpeed: ", exception.ToString()));
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return result;
		}

		/// <summary>
		/// Starts an asynchronous jog move and returns at once; completion is reported later
		/// through EndAsyncMotCmdEvent and can be awaited with WaitJogComplete.
		/// </summary>
		public int StartJog(CController.EJogCommand jogCommand, int axis, bool plus)
		{
			string jogParam = null;
			int errCode;
			int axisIndex;
			int result;
			// When not connected and Connect fails, 0 is returned without jogging.
			if (!IsConnected && Connect(true, false, false) != 0)
			{
				result = 0;
			}
			else
			{
				// Axes 1-6 and 7-12 share parameters: jogParam is 2*((axis-1) mod 6), plus 1 for
				// the minus direction. Example: axis 3 plus gives "4", axis 9 minus gives "5". Any
				// other axis leaves jogParam null.
				axisIndex = axis - 1;
				switch (axisIndex)
				{
					case 0:
					case 6:
					{
						if (plus)
						{
							jogParam = "0";
							break;
						}
						else
						{
							jogParam = "1";
							break;
						}
					}
					case 1:
					case 7:
					{
						if (plus)
						{
							jogParam = "2";
							break;
						}
						else
						{
							jogParam = "3";
							break;
						}
					}
					case 2:
					case 8:
					{
						if (plus)
						{
							jogParam = "4";
							break;
						}
						else
						{
							jogParam = "5";
							break;
						}
					}
					case 3:
					case 9:
					{
						if (plus)
						{
							jogParam = "6";
							break;
						}
						else
						{
							jogParam = "7";
							break;
						}
					}
					case 4:
					case 10:
					{
						if (plus)
						{
							jogParam = "8";
							break;
						}
						else
						{
							jogParam = "9";
							break;
						}
					}
					case 5:
					case 11:
					{
						if (plus)
						{
							jogParam = "10";
							break;
						}
						else
						{
							jogParam = "11";
							break;
						}
					}
					default:
						break;
				}
				// A failed mutex wait returns its code directly, with no state changed and nothing
				// to release.
				errCode = WaitSpelIFMutex();
				if (errCode != 0)
				{
					result = errCode;
				}
				else
				{
					try
					{
						// State is reset before the motion starts so a completion left from an
						// earlier jog cannot end WaitJogComplete at once; EndAsyncMotCmdEvent sets
						// the flag and event again.
						m_asyncMotCmdComplete = false;
						m_aborted = false;
						m_asyncMotCmdInCycle = true;
						m_asyncMotError = 0;
						AppMain.Debugger.LogMsg(string.Concat("StartAsyncMotion ", jogParam));
						m_asyncMotCmdDoneEvent.Reset();
						m_abortedEvent.Reset();
						errCode = SpelIF.SpelAsyncMotion((int)jogCommand, jogParam);
					}
					catch (Exception exception)
					{
						AppMain.Debugger.LogMsg(string.Concat("SpelAsyncMotion: ", exception.ToString()));
					}
					finally
					{
						ReleaseSpelIFMutex();
					}
					// If SpelAsyncMotion throws, errCode still holds the 0 from the mutex wait, so
					// 0 is returned.
					result = errCode;
				}
			}
			return result;
		}

		public int StartGUITask(int ID, string funcName, string @params, int taskType)
		{
			int result = 0;
			WaitSpelIFMutex();
			try
			{
				result = SpelIF.SpelStartGUITask(ID, funcName, @params, taskType);
				AppMain.Debugger.LogMsg(string.Concat("SpelStartGUITask, error = ", result.ToString()));
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("SpelStartGUITask: ", exception.ToString()));
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return result;
		}

		/// <summary>
		/// Connects on demand, then queues the command for SpelCmdThread and signals it without
		/// waiting; the outcome arrives in replyData, which WaitSPELCmdComplete polls. Returns
		/// Connect's error when connecting fails, otherwise 0.
		/// </summary>
		public int StartSPELCmd(string command, CController.SSpelReplyData replyData, int timeout, bool allowPrintEvents)
		{
			int result = 0;
			if (!IsConnected)
			{
				result = Connect(true, true, false);
			}
			if (result == 0)
			{
				m_spelCmdQue.AddCmdToQue(command, replyData, timeout, allowPrintEvents);
				m_spelCmdReadyEvent.Set();
			}
			return result;
		}

		public int StartTask(string funcName)
		{
			int result = 0;
			WaitSpelIFMutex();
			try
			{
				result = SpelIF.SpelStartTask(funcName);
				AppMain.Debugger.LogMsg(string.Concat("SpelStartTask, error = ", result.ToString()));
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("SpelStartTask: ", exception.ToString()));
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return result;
		}

		public int StopAllTasks()
		{
			int result = 0;
			WaitSpelIFMutex();
			try
			{
				// The run window's stop flag is raised before the abort is issued.
				AppMain.RunWindow.StopButtonPressed = true;
				AppMain.Debugger.LogMsg("SpelAbortAll started");
				result = SpelIF.SpelAbortAll();
				AppMain.Debugger.LogMsg(string.Concat("SpelAbortAll finished, error = ", result.ToString()));
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("SpelAbortAll: ", exception.ToString()));
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return result;
		}

		/// <summary>
		/// Disconnect runs first; m_shutdown then lets GUIBEventThread and SpelCmdThread leave
		/// their loops at their next check, about a second later at most since each waits 1000 ms
		/// for its ready event.
		/// </summary>
		public void Shutdown()
		{
			Disconnect();
			m_shutdown = true;
		}

		/// <summary>
		/// Blocks until the jog started by StartJog completes, is aborted or the connection drops,
		/// pumping UI work meanwhile; returns the motion error and fills errAxis and jogWarning
		/// from the values EndAsyncMotCmdEvent stored.
		/// </summary>
		public int WaitJogComplete(Form f, ref int errAxis, ref CController.EJogWarning jogWarning)
		{
			WaitHandle[] waitHandles;
			int result = 0;
			waitHandles = new WaitHandle[2];
			errAxis = 0;
			waitHandles[0] = m_asyncMotCmdDoneEvent;
			waitHandles[1] = m_abortedEvent;
			try
			{
				do
				{
					// The 10 ms wait only paces the loop: the loop condition, not the wait result,
					// decides when to stop, so the position display and vision guide refresh
					// roughly every 10 ms.
					WaitHandle.WaitAny(waitHandles, 10, false);
					if (f != null)
					{
						((frmRobotManager)f).UpdateCurrPos();
					}
					ecCore.MyDoEvents();
					AppMain.VisionGuide.Update();
				}
				while (!m_asyncMotCmdComplete && !m_aborted && m_connected);
				result = m_asyncMotError;
				errAxis = m_asyncMotErrorAxis;
				jogWarning = m_asyncMotJogWarning;
				// Clears the in-cycle flag that StartJog set.
				m_asyncMotCmdInCycle = false;
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("WaitJogComplete: ", exception.ToString()));
			}
			return result;
		}

		/// <summary>
		/// Waits for SpelCmdThread to finish the command behind replyData and returns its ErrCode.
		/// It ends when the done event has fired and Ready is true, or at once on a system
		/// shutdown, in which case ErrCode is returned as it stands.
		/// </summary>
		public int WaitSPELCmdComplete(CController.SSpelReplyData replyData, bool processEvents)
		{
			bool signaled;
			do
			{
				signaled = replyData.CmdDoneEvent.WaitOne(10, false);
				if (ecCore.ShutdownBySystem)
				{
					break;
				}
				// Only while unsignaled and when asked, the GUI command queue, task manager and
				// I/O monitor are serviced so other queued UI work keeps running during the wait.
				if (!signaled && processEvents)
				{
					ecCore.MyDoEvents();
					AppMain.CmdQue.ProcessCmds();
					AppMain.TaskManager.Update();
					AppMain.IOMonitor.UpdateIOMonitor();
				}
			}
			while (!signaled || !replyData.Ready);
			int errCode = replyData.ErrCode;
			return errCode;
		}

		/// <summary>
		/// Routes a display event: 1 prints text, 2 enables input for a task and 4 clears text;
		/// other IDs do nothing beyond the optional debug log. Output goes to the operator window
		/// when it is active, otherwise to the run window.
		/// </summary>
		private void DisplayEvent(int eventID, int taskID, string @params)
		{
			string msg = null;
			if (AppMain.Debugger.DebugEnabled)
			{
				msg = string.Concat(string.Concat(string.Concat(string.Concat(string.Concat("Display Event: ", eventID.ToString()), ","), taskID.ToString()), ","), @params);
				AppMain.Debugger.LogMsg(msg);
			}
			switch (eventID)
			{
				case 1:
				{
					if (!AppMain.OperatorWindow.Active)
					{
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunPrint, @params);
					}
					else
					{
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.OperatorPrint, @params);
					}
					// The print text is also forwarded as a SpelCom Print event when that event is
					// enabled.
					if (AppMain.SpelCom != null && AppMain.SpelCom.IsEventEnabled(ecSpelCom.SpelEvent.Print))
					{
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SpelComEvent, ecSpelCom.SpelEvent.Print, @params);
					}
					break;
				}
				case 2:
				{
					if (!AppMain.OperatorWindow.Active)
					{
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.RunEnableInput, taskID);
					}
					else
					{
						AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.OperatorEnableInput, taskID);
					}
					break;
				}
				case 4:
				{
					// Task 129 clears the command window instead of the run or operator window.
					if (taskID != 129)
					{
						if (!AppMain.OperatorWindow.Active)
						{
							AppMain.RunWindow.ClearText();
							break;
						}
						else
						{
							AppMain.OperatorWindow.ClearText();
							break;
						}
					}
					else
					{
						AppMain.CommandWindow.ClearText();
						break;
					}
				}
				default:
					break;
			}
		}

		/// <summary>
		/// Handles the end of an asynchronous text command. The error code is the fifth field from
		/// the end; on success the reply is everything before the last carriage return, or before
		/// the first comma when there is none. Example: "12.5\r,0,a,b,c,d" gives error 0 (field 1
		/// of 6) and reply "12.5".
		/// </summary>
		private void EndAsyncCmdEvent(string @params)
		{
			int index;
			int replyEnd;
			string[] fields;
			char[] separators;
			string msg;
			msg = string.Concat("EndAsyncCmdEvent: ", @params);
			AppMain.Debugger.LogMsg(msg);
			separators = new char[1];
			separators[0] = ',';
			fields = @params.Split(separators);
			m_asyncError = int.Parse(fields[fields.GetLength(0) - 5]);
			if (m_asyncError == 0)
			{
				replyEnd = -1;
				index = @params.Length - 1;
				while (index >= 0)
				{
					if (@params[index] != '\r')
					{
						index--;
					}
					else
					{
						replyEnd = index;
						break;
					}
				}
				if (replyEnd < 0)
				{
					replyEnd = @params.IndexOf(",");
				}
				m_reply = @params.Substring(0, replyEnd);
			}
			else
			{
				// On error the axis comes from the third field from the end, and m_reply is left
				// as it was.
				m_asyncErrorAxis = int.Parse(fields[fields.GetLength(0) - 3]);
			}
			// The flag is set before the event so SpelCmdThread's wait loop, woken by the event,
			// sees completion in its condition.
			m_asyncCmdComplete = true;
			m_asyncCmdDoneEvent.Set();
		}

		/// <summary>
		/// Handles the end of a jog: field 0 is the error code and field 2 the axis. Only for error
		/// 599 does field 3, when present, pick a warning: 1 shoulder, 2 wrist, anything else none.
		/// Example: "599,0,3,2" gives error 599, axis 3 and WristSingularity.
		/// </summary>
		private void EndAsyncMotCmdEvent(string @params)
		{
			string[] fields;
			char[] separators;
			string msg;
			msg = string.Concat("EndAsyncMotCmdEvent: ", @params);
			AppMain.Debugger.LogMsg(msg);
			separators = new char[1];
			separators[0] = ',';
			fields = @params.Split(separators);
			m_asyncMotError = int.Parse(fields[0]);
			m_asyncMotErrorAxis = int.Parse(fields[2]);
			if (m_asyncMotError == 599)
			{
				int warning;
				if (fields.Length > 3)
				{
					warning = int.Parse(fields[3]);
				}
				else
				{
					warning = 0;
				}
				switch (warning)
				{
					case 1:
					{
						m_asyncMotJogWarning = CController.EJogWarning.ShoulderSingularity;
						break;
					}
					case 2:
					{
						m_asyncMotJogWarning = CController.EJogWarning.WristSingularity;
						break;
					}
					default:
					{
						m_asyncMotJogWarning = CController.EJogWarning.None;
						break;
					}
				}
			}
			else
			{
				m_asyncMotJogWarning = CController.EJogWarning.None;
			}
			// Results are stored before the flag and event, so WaitJogComplete reads final values
			// once it sees completion.
			m_asyncMotCmdComplete = true;
			m_asyncMotCmdDoneEvent.Set();
		}

		/// <summary>
		/// Reads one I/O configuration entry as three little-endian ints: first bit, bit count and
		/// type. lastBit is derived, e.g. firstBit 16 with 8 bits gives 23. A nonzero result marks
		/// the entry not installed; the result is returned either way.
		/// </summary>
		private int GetIOInfo(int hwOptionID, int board, int ioInfoType, ref CController.SIOInfo info)
		{
			int result = 0;
			BinaryReader reader = null;
			byte[] buffer = null;
			int size;
			MemoryStream stream = null;
			object data = null;
			WaitSpelIFMutex();
			try
			{
				size = 12;
				buffer = new byte[size];
				data = buffer;
				result = SpelIF.SpelGetIoConfigration(hwOptionID, board, ioInfoType, out data);
				if (result == 0)
				{
					buffer = (byte[])data;
					stream = new MemoryStream(buffer, 0, size);
					reader = new BinaryReader(stream);
					info.firstBit = reader.ReadInt32();
					info.numOfBits = reader.ReadInt32();
					info.lastBit = info.firstBit + info.numOfBits - 1;
					info.type = reader.ReadInt32();
					info.installed = true;
				}
				else
				{
					info.installed = false;
				}
			}
			catch (Exception exception)
			{
				AppMain.Debugger.LogMsg(string.Concat("SpelGetIoConfigration: ", exception.ToString()));
			}
			finally
			{
				ReleaseSpelIFMutex();
			}
			return result;
		}

		/// <summary>
		/// Parses a GUI Builder event whose first field is the type. Types 1 (get) and 2 (set) need
		/// an answer sent back and go to m_guibEventQue for GUIBEventThread; every other type is
		/// posted straight to the GUI command queue. Type 6 fills nothing, so its args keep their
		/// defaults.
		/// </summary>
		private void GUIBEvent(string @params)
		{
			CController.GUIBEventArgs eventArgs;
			string[] fields;
			System.Text.StringBuilder builder;
			int eventIndex;
			int fieldCount;
			char[] separators;
			string msg;
			eventArgs = new CController.GUIBEventArgs();
			separators = new char[1];
			separators[0] = ',';
			fields = @params.Split(separators);
			int eventType = int.Parse(fields[0]);
			msg = string.Concat("GUIBEvent: ", @params);
			AppMain.Debugger.LogMsg(msg);
			eventIndex = eventType - 1;
			switch (eventIndex)
			{
				case 0:
				{
					eventArgs.EventID = CController.EGUIBEvent.GGet;
					eventArgs.TaskID = int.Parse(fields[1]);
					eventArgs.FormName = fields[2];
					eventArgs.ControlName = fields[3];
					eventArgs.PropName = fields[4];
					eventArgs.Index = int.Parse(fields[5]);
					m_guibEventQue.AddEventToQue(eventArgs);
					m_guibEventReadyEvent.Set();
					return;
				}
				case 1:
				{
					eventArgs.EventID = CController.EGUIBEvent.GSet;
					eventArgs.TaskID = int.Parse(fields[1]);
					eventArgs.FormName = fields[2];
					eventArgs.ControlName = fields[3];
					eventArgs.PropName = fields[4];
					eventArgs.Index = int.Parse(fields[5]);
					// Set data may itself contain commas, so fields from index 6 on are rejoined:
					// "2,1,Form1,Label1,Text,0,a,b" gives Data "a,b".
					if (fields.Length != 7)
					{
						builder = new System.Text.StringBuilder();
						fieldCount = fields.Length;
						for (int i = 6; i < fieldCount; i++)
						{
							builder.Append(fields[i]);
							if (i < fieldCount - 1)
							{
								builder.Append(",");
							}
						}
						eventArgs.Data = builder.ToString();
					}
					else
					{
						eventArgs.Data = fields[6];
					}
					m_guibEventQue.AddEventToQue(eventArgs);
					m_guibEventReadyEvent.Set();
					return;
				}
				case 2:
				{
					eventArgs.EventID = CController.EGUIBEvent.GShow;
					eventArgs.TaskID = int.Parse(fields[1]);
					eventArgs.FormName = fields[2];
					break;
				}
				case 3:
				{
					eventArgs.EventID = CController.EGUIBEvent.GShowDialog;
					eventArgs.TaskID = int.Parse(fields[1]);
					eventArgs.FormName = fields[2];
					break;
				}
				case 4:
				{
					eventArgs.EventID = CController.EGUIBEvent.GClose;
					eventArgs.TaskID = int.Parse(fields[1]);
					eventArgs.FormName = fields[2];
					break;
				}
				case 5:
				{
					break;
				}
				case 6:
				{
					eventArgs.EventID = CController.EGUIBEvent.MsgBox;
					eventArgs.TaskID = int.Parse(fields[1]);
					eventArgs.Title = fields[2];
					eventArgs.Flags = int.Parse(fields[3]);
					eventArgs.Prompt = fields[4];
					break;
				}
				case 7:
				{
					eventArgs.EventID = CController.EGUIBEvent.InputBox;
					eventArgs.TaskID = int.Parse(fields[1]);
					eventArgs.Title = fields[2];
					// Input box events put the default data before the prompt: field 3 is Data and
					// field 4 is Prompt.
					eventArgs.Prompt = fields[4];
					eventArgs.Data = fields[3];
					break;
				}
				case 8:
				{
					eventArgs.EventID = CController.EGUIBEvent.Cancel;
					eventArgs.TaskID = int.Parse(fields[1]);
					break;
				}
				default:
					break;
			}
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.GUIBEvent, eventArgs);
		}

		/// <summary>
		/// Worker loop serving queued GUI Builder get and set requests and reporting each result
		/// through SetGGetComplete or SetGSetComplete. It waits up to a second for the ready event
		/// and exits once m_shutdown is seen.
		/// </summary>
		private void GUIBEventThread()
		{
			CController.GUIBEventArgs eventArgs = null;
			int errCode;
			bool guiBuilderEnabled;
			string value = null;
			System.Threading.Thread.CurrentThread.CurrentCulture = beldaNor.Utils.RCCulture;
			while (true)
			{
				bool signaled = m_guibEventReadyEvent.WaitOne(1000, false);
				if (!signaled)
				{
					if (m_shutdown)
					{
						break;
					}
				}
				else
				{
					// Only the number of events counted here is taken in this pass.
					int count = m_guibEventQue.Count;
					// The option is read once per pass; when it is off every request is answered
					// with 7713 without touching the GUI.
					guiBuilderEnabled = AppMain.Controller.IsOptionEnabled(CController.EOptions.GUIBuilder);
					for (int i = 0; i < count; i++)
					{
						try
						{
							m_guibEventQue.GetNextEvent(ref eventArgs);
							// After shutdown, events are still dequeued but dropped without an
							// answer.
							if (m_shutdown)
							{
								continue;
							}
							CController.EGUIBEvent eventID = eventArgs.EventID;
							if (eventID != CController.EGUIBEvent.GGet)
							{
								if (eventID != CController.EGUIBEvent.GSet)
								{
									continue;
								}
								if (guiBuilderEnabled)
								{
									errCode = AppMain.GUIBuilder.GUI.GSet(eventArgs.FormName, eventArgs.ControlName, eventArgs.PropName, eventArgs.Index, eventArgs.Data, true);
									// A result of 10800 hands the request to the GUI command queue
									// instead, so this thread reports no completion for that
									// event.
									if (errCode == 10800)
									{
										AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.GUIBEvent, eventArgs);
										continue;
									}
								}
								else
								{
									errCode = 7713;
								}
								SetGSetComplete(eventArgs.TaskID, errCode);
							}
							else
							{
								value = "";
								if (guiBuilderEnabled)
								{
									errCode = AppMain.GUIBuilder.GUI.GGet(eventArgs.FormName, eventArgs.ControlName, eventArgs.PropName, eventArgs.Index, ref value, true);
									if (errCode == 10800)
									{
										AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.GUIBEvent, eventArgs);
										continue;
									}
								}
								else
								{
									errCode = 7713;
								}
								SetGGetComplete(eventArgs.TaskID, value, errCode);
							}
						}
						catch (Exception exception)
						{
							AppMain.Debugger.LogMsg(string.Concat("GUIBEventThread: ", exception.ToString()));
						}
					}
				}
				if (!m_shutdown)
				{
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// Sets each Options entry's Enabled flag. A virtual connection enables all and returns 0
		/// without asking the controller. Otherwise all start disabled and are enabled by index
		/// from the returned int array; extra entries are ignored and missing ones stay disabled,
		/// e.g. 3 flags for 5 options leave options 3 and 4 off.
		/// </summary>
		private int ReadSoftwareOptions()
		{
			int errCode = 0;
			int result;
			int optionCount;
			bool isVirtual;
			int swOptionCount;
			object swOptions = null;
			isVirtual = IsVirtualConnection;
			optionCount = Options.Length;
			for (int i = 0; i < optionCount; i++)
			{
				Options[i].Enabled = isVirtual;
			}
			if (isVirtual)
			{
				result = 0;
			}
			else
			{
				WaitSpelIFMutex();
				try
				{
					errCode = SpelIF.SpelGetSWOptions(out swOptionCount, out swOptions);
					if (errCode == 0)
					{
						for (int j = 0; j < swOptionCount; j++)
						{
							if (j >= optionCount)
							{
								break;
							}
							Options[j].Enabled = ((int[])swOptions)[j] != 0;
						}
					}
				}
				catch (Exception exception)
				{
					AppMain.Debugger.LogMsg(string.Concat("SpelGetSWOptions: ", exception.ToString()));
				}
				finally
				{
					ReleaseSpelIFMutex();
				}
				result = errCode;
			}
			return result;
		}

		/// <summary>
		/// Mutex.ReleaseMutex throws when the calling thread does not own the mutex, so each call
		/// must pair with a completed WaitSpelIFMutex on the same thread.
		/// </summary>
		private void ReleaseSpelIFMutex()
		{
			m_spelIFMutex.ReleaseMutex();
		}

		/// <summary>
		/// SpelCmdThread holds this mutex for a whole command but the SpelIF mutex only around the
		/// start call, so other SpelIF calls can run during the wait.
		/// </summary>
		private void ReleaseSpelIFAsyncMutex()
		{
			m_spelIFAsyncMutex.ReleaseMutex();
		}

		/// <summary>
		/// Turns a robot event into a ControllerEvent posted to the GUI command queue: 1 is motor
		/// state and 2 power state, both from a boolean params string; 3 posts a parameter change
		/// on its own; 4 and 5 carry no data. Nothing happens while AppMain.Robot is null.
		/// </summary>
		private void RobotEvent(int eventID, string @params)
		{
			bool state;
			CRobot robot;
			CController.ControllerEventArgs eventArgs;
			string msg;
			eventArgs = new CController.ControllerEventArgs();
			msg = string.Concat(string.Concat(string.Concat("Robot Event: ", eventID.ToString()), ","), @params);
			AppMain.Debugger.LogMsg(msg);
			robot = AppMain.Robot;
			if (robot == null)
			{
				return;
			}
			switch (eventID - 1)
			{
				case 0:
				{
					state = bool.Parse(@params);
					if (state)
					{
						eventArgs.EventID = CController.EControllerEvent.MotorOn;
						// Motor on clears SFree for the first four joints.
						for (int joint = 0; joint < 4; joint++)
						{
							robot.SFree.Data[joint] = false;
						}
					}
					else
					{
						eventArgs.EventID = CController.EControllerEvent.MotorOff;
					}
					if (AppMain.SpelCom != null)
					{
						// SpelCom events fire only on a change, because the new state is compared
						// with the robot's stored state before it is overwritten below.
						if (AppMain.SpelCom.IsEventEnabled(ecSpelCom.SpelEvent.MotorOn) && state && !robot.MotorsOn)
						{
							AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SpelComEvent, ecSpelCom.SpelEvent.MotorOn, "MOTOR ON");
						}
						if (AppMain.SpelCom.IsEventEnabled(ecSpelCom.SpelEvent.MotorOff) && !state && robot.MotorsOn)
						{
							AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SpelComEvent, ecSpelCom.SpelEvent.MotorOff, "MOTOR OFF");
						}
					}
					robot.MotorsOn = state;
					break;
				}
				case 1:
				{
					state = bool.Parse(@params);
					if (state)
					{
						eventArgs.EventID = CController.EControllerEvent.PowerHigh;
					}
					else
					{
						eventArgs.EventID = CController.EControllerEvent.PowerLow;
					}
					if (AppMain.SpelCom != null)
					{
						if (AppMain.SpelCom.IsEventEnabled(ecSpelCom.SpelEvent.PowerHigh) && state && !robot.PowerHigh)
						{
							AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SpelComEvent, ecSpelCom.SpelEvent.PowerHigh, "POWER HIGH");
						}
						if (AppMain.SpelCom.IsEventEnabled(ecSpelCom.SpelEvent.PowerLow) && !state && robot.PowerHigh)
						{
							AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.SpelComEvent, ecSpelCom.SpelEvent.PowerLow, "POWER LOW");
						}
					}
					robot.PowerHigh = state;
					break;
				}
				case 2:
				{
					AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ProcessRobotParmChange, @params);
					return;
				}
				case 3:
				{
					eventArgs.EventID = CController.EControllerEvent.ForceLowPowerChange;
					break;
				}
				case 4:
				{
					eventArgs.EventID = CController.EControllerEvent.SpeedFactorChange;
					break;
				}
				default:
					break;
			}
			AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, eventArgs);
		}

		/// <summary>
		/// Worker loop running queued SPEL text commands one at a time. For each it takes the async
		/// mutex, resets completion state, starts the command under the SpelIF mutex, waits for
		/// EndAsyncCmdEvent, abort, timeout or disconnect, then stores error, axis and reply in
		/// replyData and sets Ready and CmdDoneEvent.
		/// </summary>
		private void SpelCmdThread()
		{
			int timeout = 0;
			bool allowPrintEvents = false;
			CController.SSpelReplyData replyData = null;
			WaitHandle[] waitHandles;
			int waitCount;
			int maxWaitCount;
			int errCode = 0;
			bool timedOut = false;
			string command = null;
			int printEvents;
			waitHandles = new WaitHandle[2];
			System.Threading.Thread.CurrentThread.CurrentCulture = beldaNor.Utils.RCCulture;
			while (true)
			{
				bool signaled = m_spelCmdReadyEvent.WaitOne(1000, false);
				if (!signaled)
				{
					if (m_shutdown)
					{
						break;
					}
				}
				else
				{
					int count = m_spelCmdQue.Count;
					for (int i = 0; i < count; i++)
					{
						bool asyncMutexWaited = false;
						try
						{
							// Commands dequeued after shutdown are dropped; their replyData is
							// never marked ready.
							m_spelCmdQue.GetNextCmd(ref command, ref replyData, ref timeout, ref allowPrintEvents);
							if (m_shutdown)
							{
								continue;
							}
							// Cleared so the values read afterwards come only from this command's
							// EndAsyncCmdEvent.
							m_asyncError = 0;
							m_asyncErrorAxis = 0;
							errCode = WaitSpelIFAsyncMutex();
							asyncMutexWaited = true;
							if (errCode == 0)
							{
								m_asyncCmdComplete = false;
								m_asyncCmdInCycle = true;
								waitHandles[0] = m_asyncCmdDoneEvent;
								waitHandles[1] = m_abortedEvent;
								// Both done signals are reset before starting, so a signal from an
								// earlier command cannot end this wait early.
								replyData.CmdDoneEvent.Reset();
								m_abortedEvent.Reset();
								try
								{
									WaitSpelIFMutex();
									if (AppMain.Debugger.DebugEnabled)
									{
										AppMain.Debugger.LogMsg(string.Format("StartAsyncCmd: command = '{0}'", command));
									}
									// With RC546 support the three-argument call also passes
									// allowPrintEvents as 1 or 0.
									if (!SupportedVersions.RC546)
									{
										errCode = SpelIF.SpelAsyncCmd(command);
									}
									else
									{
										if (allowPrintEvents)
										{
											printEvents = 1;
										}
										else
										{
											printEvents = 0;
										}
										errCode = SpelIF.SpelAsyncCmd3(command, printEvents);
									}
								}
								finally
								{
									ReleaseSpelIFMutex();
								}
							}
							if (errCode != 0)
							{
								m_reply = MakeErrMsg(errCode);
							}
							else
							{
								waitCount = 0;
								// Timeout counts 200 ms steps: 1000 gives maxWaitCount 5 and the
								// loop gives up on the sixth wait, about 1.2 s; 150 gives 0, so
								// one wait; 0 or less never times out.
								maxWaitCount = timeout / 200;
								timedOut = false;
								do
								{
									WaitHandle.WaitAny(waitHandles, 200, false);
									waitCount++;
									if (timeout > 0 && waitCount > maxWaitCount)
									{
										timedOut = true;
										break;
									}
									// A system shutdown ends the loop by marking the command
									// complete.
									if (ecCore.ShutdownBySystem)
									{
										m_asyncCmdComplete = true;
									}
								}
								while (!m_asyncCmdComplete && !m_aborted && m_connected);
								errCode = m_asyncError;
							}
							// Error precedence: a timeout gives 10001, otherwise an abort 10000,
							// otherwise a lost connection 1502, otherwise the code already in
							// errCode.
							if (timedOut)
							{
								errCode = 10001;
							}
							else
							{
								if (m_aborted)
								{
									errCode = 10000;
								}
								else
								{
									if (!m_connected)
									{
										errCode = 1502;
									}
								}
							}
							m_asyncCmdInCycle = false;
							replyData.ErrCode = errCode;
							replyData.ErrAxis = m_asyncErrorAxis;
							if (errCode != 0)
							{
								replyData.Reply = MakeErrMsg(errCode, m_asyncErrorAxis);
							}
							else
							{
								replyData.Reply = m_reply;
							}
							// Ready is set before the event because WaitSPELCmdComplete requires
							// both to stop waiting.
							replyData.Ready = true;
							replyData.CmdDoneEvent.Set();
						}
						catch (Exception exception)
						{
							AppMain.Debugger.LogMsg(string.Concat("ExecSPELCmd: ", exception.ToString()));
						}
						finally
						{
							// Released only once the wait was reached, so a throw from GetNextCmd
							// or a dropped command releases nothing.
							if (asyncMutexWaited)
							{
								ReleaseSpelIFAsyncMutex();
							}
						}
					}
				}
				if (!m_shutdown)
				{
					continue;
				}
				break;
			}
		}
	}
}
