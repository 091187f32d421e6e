using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime;

namespace SpelNetLib {
  /// <summary>
  /// RCConnClient is a wrapper class for the RC C++ Interface (ServerComm_Win.cpp) that
  /// is used when SpelEngine is running in IDE mode. RC must be running in order for these
  /// methods to function properly.
  /// </summary>
  internal partial class RCConnClient : IDisposable {

    /// <summary> 
    /// The event that handles the interface for requesting data
    /// the controller has said is ready. This procedure is redefined by the client
    /// procedure.
    /// </summary>
    public event beldaTo.ecSpelCom.EventReceivedEventHandler EventReceived;
    protected void raise_EventReceived(object value0, beldaTo.ecSpelCom.SpelEventArgs value1) {
      beldaTo.ecSpelCom.EventReceivedEventHandler e = null;
      e = EventReceived;
      // The delegate is copied to a local first, so a handler removed on another thread between
      // the null check and the call cannot leave a null reference to invoke. Handlers run
      // synchronously on the raising thread. An exception from one handler stops the handlers
      // after it and propagates to the caller.
      if (!(e==null)) e(value0, value1);
    }

    /// <summary> 
    /// The event that handles the interface for command command replies. This procedure
    /// is redefined by the client procedure.
    /// </summary>
    public event CommandCompleteEventHandler CommandComplete;
    protected void raise_CommandComplete(object value0, CommandCompleteEventArgs value1) {
      CommandCompleteEventHandler e = null;
      e = CommandComplete;
      // Same local-copy pattern as raise_EventReceived. A throwing handler prevents later
      // CommandComplete subscribers from running.
      if (!(e==null)) e(value0, value1);
    }

    /// <summary> 
    /// The event that handles the interface for when controller variables change
    /// This procedure is redefined by the client procedure.
    /// </summary>
    public event beldaTo.ecSpelCom.DataChangedEventHandler DataChanged;
    protected void raise_DataChanged(object value0, beldaTo.ecSpelCom.DataChangedEventArgs value1) {
      beldaTo.ecSpelCom.DataChangedEventHandler e = null;
      e = DataChanged;
      // Same local-copy pattern. DataChanged subscribers run in subscription order on the raising
      // thread.
      if (!(e==null)) e(value0, value1);
    }


    // DLL interface functions

    /// <summary>
    /// CloseChannel closes the specified channel.
    /// Returns: 0 if successful,
    /// Otherwise nonzero to indicate an error.
    /// </summary>
    /// <param name="channel"> specifies the channel number (0..maxChannels-1).</param>
    [DllImport("erc50PIF.dll", CharSet=CharSet.Ansi, SetLastError=false)]
    public static extern int CloseChannel(
      int channel);


    /// <summary>
    /// ExecCommand sends a command with custom command string to SPEL/RC/RD.
    /// Returns: 0 if successful,
    /// Otherwise nonzero to indicate an error.
    /// </summary>
    /// <param name="channel"> specifies the, previously opened, channel number (0..maxChannels-1).</param>
    /// <param name="task"> specifies the task number to execute the commandID in.</param>
    /// <param name="commandID"> specifies the command ID.</param>
    /// <param name="command"> specifies the command.</param>
    /// <param name="reply"> specifies the reply.</param>
    /// <param name="replyLen"> specifies the reply length.</param>
    /// <param name="status"> specifies the status.</param>
    /// <param name="timeout"> specifies the timeout value.</param>
    /// <param name="processEvents"> specifies whether to process events recieved on this connection.</param>
    [DllImport("erc50PIF.dll", CharSet=CharSet.Ansi, SetLastError=false)]
    public unsafe static extern int ExecCommand(
      int channel,
      int task,
      int commandID,
      char* command,
      char* *reply,
      int* replyLen,
      int* status,
      int timeout,
      [MarshalAs(UnmanagedType.U1)] bool processEvents);


    /// <summary>
    /// GetConfig obtains the channel configuration.
    /// Returns: 0 if successful,
    /// Otherwise nonzero to indicate an error.
    /// </summary>
    /// <param name="maxChannels"> contains the number of channels available.</param>
    /// <param name="maxCommandSize"> returns the maximum size (in bytes) of any command.</param>
    /// <param name="maxReplySize"> returns the maximum size (in bytes) of any reply.</param>
    [DllImport("erc50PIF.dll", CharSet=CharSet.Ansi, SetLastError=false)]
    public unsafe static extern int GetConfig(
      int* maxChannels,
      int* maxCommandSize,
      int* maxReplySize);


    /// <summary>
    /// OpenChannel opens the specified channel.
    /// Returns: 0 if successful,
    /// Otherwise nonzero to indicate an error.
    /// </summary>
    /// <param name="channel"> specifies the channel number (0..maxChannels-1).</param>
    [DllImport("erc50PIF.dll", CharSet=CharSet.Ansi, SetLastError=false)]
    public static extern int OpenChannel(
      int channel);


    /// <summary>
    /// WaitForEvent waits for the event.
    /// Returns: 0 if successful,
    /// Otherwise nonzero to indicate an error.
    /// </summary>
    /// <param name="channel"> specifies the, previously opened, channel number (0..maxChannels-1).</param>
    /// <param name="task"> specifies the task number of the event.</param>
    /// <param name="eventID"> receives the event ID.</param>
    /// <param name="commandID"> receives the command ID of completed commandID.</param>
    /// <param name="data"> contains additional event-specific data.</param>
    /// <param name="errCode"> contains the error code of completed commandID.</param>
    [DllImport("erc50PIF.dll", CharSet=CharSet.Ansi, SetLastError=false)]
    public unsafe static extern int WaitForEvent(
      int channel,
      int* task,
      int* eventID,
      int* commandID,
      char* data,
      int* errCode);


    // Wrapped methods
    private int ExecCommand(int commandID, string command, ref string reply) {
      // The final flag is fixed to false here. Every wrapper that takes a reply through this
      // overload shares that setting.
      int result = ExecCommand(commandID, command, ref reply, false);
      return result;
    }

    /// <summary>
    /// Carries one completed command: its ID as text, its error code and its reply. The fields are
    /// public and writable, and every subscriber receives the same instance, so a change made by
    /// one handler is seen by the next.
    /// </summary>
    public class CommandCompleteEventArgs : EventArgs {
      public string CmdID;
      public int ErrorCode;
      public string Reply;

      public CommandCompleteEventArgs(string cmdID, int errCode, string reply) {
        CmdID = cmdID;
        ErrorCode = errCode;
        Reply = reply;
      }
    }

    /// <summary>
    /// Signature that CommandComplete subscribers must match. The sender is whatever object
    /// raise_CommandComplete is given.
    /// </summary>
    public delegate void CommandCompleteEventHandler(object sender, CommandCompleteEventArgs e);

    /// <summary>
    /// Constructor.  Opens the specified channel
    /// </summary>
    /// <param name="instanceNumber">The RobotConnectManager instance number</param>
    public RCConnClient(int instanceNumber) {
      // Initialize variables that indicate state and behavior
      m_channel = instanceNumber;
      // m_shutdown must be false before EventThread starts. CloseConnection and EndApplication are
      // the only places shown that set it to true.
      m_shutdown = false;

      // The channel number is the instance number itself. Two instances with the same number
      // therefore address the same channel, and the number must lie in 0..maxChannels-1 as
      // reported by GetConfig.
      int iRtn = OpenChannel(m_channel);
      // The mutex is created before the event thread is started, so it already exists by the time
      // EventThread runs.
      m_commandMutex = new System.Threading.Mutex();
      m_eventThread = new System.Threading.Thread(new System.Threading.ThreadStart(EventThread));
      // Started last, after the channel is opened and every field is assigned, so EventThread sees
      // a fully initialised object.
      m_eventThread.Start();
    }

    /// <summary>
    /// Stops the event thread and closes the channel.
    /// </summary>
    private void CloseConnection() {
      // Set before the join so the flag is already visible while Join is waiting.
      m_shutdown = true;
      // Join waits at most 1000 ms and returns false on timeout. The channel is closed on the next
      // line whether or not the thread has finished.
      m_eventThread.Join(1000);
      // The return code of CloseChannel is discarded.
      CloseChannel(m_channel);
    }

    /// <summary>
    /// Subclasses that override this should call the base method so the channel still gets closed.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      // Only the disposing path does anything. With disposing false no native call is made, so the
      // channel is closed only through Dispose().
      if (disposing) {
        // Close the connection. Do NOT free other resources (let 
        // the .Net garbage collector manage managed resources).
        CloseConnection();
      }
    }

    public void Dispose() {
      Dispose(true);
      // Tells the runtime not to run a finalizer for this object, since Dispose has already closed
      // the channel.
      GC.SuppressFinalize(this);
    }

    //
    // Fields
    //

    private int m_channel;
    private bool m_shutdown;
    private System.Threading.Mutex m_commandMutex;
    private System.Threading.Thread m_eventThread;

    //
    // Methods
    //

    /// <summary>
    /// BuildProject - builds the current project in RC
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    public int BuildProject() {
      int functionValue;
      // Commands without arguments go through the single-argument ExecCommand overload, and its
      // result is returned unchanged.
      int result = ExecCommand(10);
      functionValue = result;
      return functionValue;
    }

    public int Call(string funcName, string @params,ref object returnValue)
    {
      string[] lines;
      char[] splitter;
      int result;
      System.IO.StringReader stringReader;
      System.Xml.Serialization.XmlSerializer serializer;
      System.Type returnType;
      string commandText, returnVal = null;
      int callResult;
      lines = null;
      returnType = null;
      serializer = null;
      stringReader = null;
      // The function name and the parameter text are joined with a form feed, so funcName must not
      // contain '\f'. Any form feeds inside @params reach the receiver as further fields.
      commandText = string.Format("{0}\f{1}", funcName, @params);
      // Call passes true as the final argument, while the three-argument wrapper in this class
      // always passes false.
      result = ExecCommand(15, commandText, ref returnVal, true);
      if (result==0)
      {
        splitter = new char[1] {'\f'};
        // The reply is expected as "typeName\fxml". A reply without a form feed yields a
        // one-element array, and lines[1] throws IndexOutOfRangeException. XML that itself
        // contains a form feed is cut at that character.
        lines = returnVal.Split(splitter);
        // Type.GetType finds types outside the calling assembly and mscorlib only by their
        // assembly-qualified name. When it returns null, the XmlSerializer constructor below
        // throws ArgumentNullException.
        returnType = System.Type.GetType(lines[0]);
        serializer = new System.Xml.Serialization.XmlSerializer(returnType);
        stringReader = new System.IO.StringReader(lines[1]);
        // returnValue is assigned only when the command returned 0. On a nonzero result the
        // caller's object is left as it was.
        returnValue = serializer.Deserialize(stringReader);
      }
      
      callResult = result;
      return callResult;
    }
    /// <summary>
    /// CheckConnect - The client calls CheckConnect periodically to see that 
    /// connection is stating connected.  This function does not 
    /// use the client mutex when calling ExecCommand.
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    public int CheckConnect() {
      int functionValue;
      int result = ExecCommand(20);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Connect - Establishes the client connection to a robot. Upon
    /// successful connect command, RC+ will send CC_Initial, a robot list event.
    /// The client will then send commands with a robot number. When the
    /// client is done with the robot, it should send Shutdown command with
    /// CO_DISCONNECT option.
    /// </summary>
    /// <param name="connectionNumber">robot connection number</param>
    /// <returns>0 if command completed successfully</returns>
    public int Connect(int connectionNumber) {
      int functionValue;
      int result;
      string commandStr = Convert.ToString(connectionNumber);
      ;
      // The connection number, as decimal text, is the entire command string.
      result = ExecCommand(25, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Continue - Robot starts executing motion commands after a Pause command is issued.
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    public int Continue() {
      int functionValue;
      int result = ExecCommand(30);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Delay - Delays RC+ for the specified number of milliseconds.
    /// </summary>
    /// <param name="milliseconds">milliseconds to delay</param>
    public void Delay(int milliseconds) {
      int status;
      int ms = milliseconds;
      ;
      // The result is discarded, so a failed Delay cannot be detected by the caller.
      status = ExecCommand(35, ms.ToString());
    }

    /// <summary>
    /// Disconnect - Shuts down client and kills tasks.
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    public int Disconnect() {
      int functionValue;
      int result = ExecCommand(40);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// EnableEvent - Enables or disables a controller event.  Event
    /// notification will be turned off by default.  An EnableEvent command must be
    /// sent to enable each desired event.
    /// </summary>
    /// <param name="spelEvent">event number, see ERC50Const.h</param>
    /// <param name="enable">True/False = enable/disable</param>
    /// <returns>0 if command completed successfully</returns>
    public int EnableEvent(int spelEvent, [MarshalAs(UnmanagedType.U1)] bool enable) {
      int functionValue;
      string commandStr = null;
      // A bool formats as "True" or "False", so EnableEvent(5, true) sends "5\fTrue".
      commandStr = string.Format("{0}\f{1}", spelEvent, enable);
      int result = ExecCommand(45, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// EndApplication - Called when the application is ready to shut
    /// down. This allows the RealROBOT DLLs to coordinate shutting down their threads.
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    /// <remarks>This method no longer exists in the v5 C++ code</remarks>
    public void EndApplication() {
      // Raises the same m_shutdown flag that CloseConnection sets before waiting on the event
      // thread. It is raised before command 50 is sent, and the command's result is discarded.
      m_shutdown = true;
      int result = ExecCommand(50);
    }

    /// <summary>
    /// ExecSPELCmd - Executes a SPEL command without specifying a reply.
    /// </summary>
    /// <param name="Command">the SPEL command string.</param>
    /// <param name="usesRobot">set to true if the command moves the robot.</param>
    /// <returns>0 if command completed successfully</returns>
    /// <remarks>This method no longer exists in the v5 C++ code</remarks>
    public int ExecSPELCmd(string Command, [MarshalAs(UnmanagedType.U1)] bool usesRobot) {
      int functionValue;
      string commandStr = null;
      // Sent as "Command\fTrue" or "Command\fFalse". Command must not contain '\f', or the
      // receiver sees an extra field.
      commandStr = string.Format("{0}\f{1}", Command, usesRobot);
      int result = ExecCommand(55, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// ExecSPELCmdWithReply - Executes a SPEL command. Specify a reply.
    /// </summary>
    /// <param name="cmdID">a unique string to your application that identifies this SPEL command.</param>
    /// <param name="Command">the SPEL command string.</param>
    /// <param name="usesRobot">set to true if the command moves the robot.</param>
    /// <param name="Reply">receives the reply.</param>
    /// <returns>0 if command completed successfully</returns>
    /// <remarks>This method no longer exists in the v5 C++ code</remarks>
    public int ExecSPELCmdWithReply(string cmdID, string Command, [MarshalAs(UnmanagedType.U1)] bool usesRobot, ref string Reply) {
      int functionValue;
      string commandStr = null;
      // Three fields: cmdID, Command, usesRobot. None of the strings may contain '\f'.
      commandStr = string.Format("{0}\f{1}\f{2}", cmdID, Command, usesRobot);
      int result = ExecCommand(60, commandStr, ref Reply);
      functionValue = result;
      return functionValue;
    }


    /// <summary>
    /// GetControllerInfo - Gets the project name and project ID from the controller.
    /// </summary>
    /// <param name="projectName">receives the project name.</param>
    /// <param name="projectID">receives the project ID.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetControllerInfo(ref string projectName, ref string projectID) {
      int functionValue;
      string[] lines;
      char[] splitter;
      int result, ret;
      string returnVal = null;
      lines = null;
      // Sends an empty command string. The reply holds the project name and the project ID
      // separated by a form feed. A one-field reply throws at lines[1] after projectName has
      // already been assigned.
      result = ExecCommand(68, "", ref returnVal);
      if (result==0) {
        splitter = new char[1] {'\f'};
        lines = returnVal.Split(splitter);
        projectName = lines[0];
        projectID = lines[1];
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetErrorCode - Read the last error code reported by controller.
    /// </summary>
    /// <param name="value">receives the error code.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetErrorCode(ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(70, "", ref returnVal);
      if (result==0) {
        // int.Parse throws FormatException on non-numeric text and ArgumentNullException on null.
        // value is written only when the command returned 0. The other int readers in this class
        // follow the same rule.
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetErrorMsg - Gets an error string for a specific controller error.
    /// </summary>
    /// <param name="errCode">Error code.</param>
    /// <returns>Error string</returns>
    public string GetErrorMsg(int errCode) {
      string functionValue;
      string returnVal = null;
      int result;
      int err = errCode;
      ;
      result = ExecCommand(75, err.ToString(), ref returnVal);
      // The result code is discarded. The caller receives whatever returnVal holds after the call,
      // which stays null if ExecCommand never assigns it.
      functionValue = returnVal;
      return functionValue;
    }

    /// <summary>
    /// GetErrorOn - Check if the controller has an error condition.
    /// </summary>
    /// <param name="value">receives the error status.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetErrorOn(ref bool value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(80, "", ref returnVal);
      if (result==0) {
        // bool.Parse accepts "True" or "False" in any letter case with surrounding white space,
        // and throws FormatException on anything else. The bool readers in this class share this
        // behaviour.
        value = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetEStopOn - Check if the controller has E-STOP on.
    /// </summary>
    /// <param name="value">receives the E-Stop state.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetEStopOn(ref bool value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(85, "", ref returnVal);
      if (result==0) {
        value = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetForceSensor - Retrieves the value of the force sensor for the specified control point. 
    /// </summary>
    /// <param name="value">Control point (1 to 3)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetForceSensor(ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(87, "", ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetGraphicsEnabled - Gets the graphics enabled flag from the controller.
    /// </summary>
    /// <returns>graphics enabled</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetGraphicsEnabled() {
      bool functionValue;
      string returnVal = null;
      int result = ExecCommand(90, "", ref returnVal);
      // The && short-circuits, so bool.Parse is reached only when the command returned 0. A failed
      // command therefore reads as false, the same as a reported false.
      functionValue = result == 0 && bool.Parse(returnVal);
      return functionValue;
    }

    /// <summary>
    /// GetInputBit - Gets a controller input bit status using bit number.
    /// </summary>
    /// <param name="bitNumber">bit number (0-511)</param>
    /// <param name="status">receives True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetInputBit(int bitNumber, ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int bit = bitNumber;
      // The bit number is the whole command. The reply must be "True" or "False".
      int result = ExecCommand(95, bit.ToString(), ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetInputBitByLabel - Gets a controller input bit status using label.
    /// </summary>
    /// <param name="label">label identifying the bit</param>
    /// <param name="status">receives True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetInputBitByLabel(string label, ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(100, label, ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetInputByte - Gets a controller input byte using port number.
    /// </summary>
    /// <param name="portNumber"> port (0 - 63)</param> 
    ///<param name="value"> receives the byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetInputByte(int portNumber, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int port = portNumber;
      // The port number is the whole command. The reply must parse as an int; nothing checks it
      // against the documented 0-255 range.
      int result = ExecCommand(105, port.ToString(), ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetInputByteByLabel - Gets a controller input byte using label.
    /// </summary>
    /// <param name="label">label identifying the byte</param>
    ///<param name="value"> receives the byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetInputByteByLabel(string label, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(110, label, ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetInputWord - Gets a controller input word using port number.
    /// </summary>
    /// <param name="portNumber"> port (0 - 1023)</param>
    ///<param name="value"> receives the word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetInputWord(int portNumber, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int port = portNumber;
      int result = ExecCommand(115, port.ToString(), ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetInputWordByLabel - Gets a controller input word using label.
    /// </summary>
    /// <param name="label">label identifying the word</param>
    ///<param name="value"> receives the word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetInputWordByLabel(string label, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(120, label, ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }


    /// <summary>
    /// GetIODef - Get the label and description for an I/O point.
    /// </summary>
    /// <param name="type">I/O type</param>
    ///<param name="index"> I/O index</param>
    /// <param name="label">receives the label</param>
    /// <param name="description">receives the description</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetIODef(int type, int index, ref string label, ref string description) {
      int functionValue;
      string[] lines;
      char[] splitter;
      int result, ret;
      string commandStr = null;
      string returnVal = null;
      lines = null;
      commandStr = string.Format("{0}\f{1}", type, index);
      result = ExecCommand(125, commandStr, ref returnVal);
      if (result==0) {
        splitter = new char[1] {'\f'};
        // The reply must hold the label and the description separated by a form feed. With only
        // one field, label is set and lines[1] then throws.
        lines = returnVal.Split(splitter);
        label = lines[0];
        description = lines[1];
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetMemBit - Gets a controller memory I/O bit status using bit number.
    /// </summary>
    /// <param name="bitNumber">bit number (0-1023)</param>
    /// <param name="status">receives True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetMemBit(int bitNumber, ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int bit = bitNumber;
      int result = ExecCommand(130, bit.ToString(), ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetMemBitByLabel - Gets a controller memory I/O bit status using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the bit</param>
    /// <param name="status">receives True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetMemBitByLabel(string label, ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(135, label, ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetMemByte - Gets a controller memory I/O byte using port number.
    /// </summary>
    /// <param name="portNumber"> port (0 - 63)</param>
    ///<param name="value"> receives the byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetMemByte(int portNumber, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int port = portNumber;
      int result = ExecCommand(140, port.ToString(), ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetMemByteByLabel - Gets a controller memory I/O byte using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the byte</param>
    ///<param name="value"> receives the byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetMemByteByLabel(string label, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(145, label, ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetMemWord - Gets a controller memory I/O word using port number.
    /// </summary>
    /// <param name="portNumber"> port number (0 - 1023)</param>
    ///<param name="value"> receives the word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetMemWord(int portNumber, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int port = portNumber;
      int result = ExecCommand(150, port.ToString(), ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetMemWordByLabel - Gets a controller memory I/O word using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the word</param>
    ///<param name="value"> receives the word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetMemWordByLabel(string label, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(155, label, ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }


    /// <summary>
    /// GetMotorsOn - Check if the controller has the motors on.
    /// </summary>
    /// <param name="status">receives True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetMotorsOn(ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(160, "", ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetNoProjectSync - Gets the no project sync flag
    /// </summary>
    /// <returns>The no project sync flag</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetNoProjectSync() {
      bool functionValue;
      int result;
      string returnVal =null;
      bool ret;
      // Starts as false, so a failed command reads as the flag being off. The result code itself
      // never reaches the caller.
      functionValue = false;
      result = ExecCommand(162, "", ref returnVal);
      if (result==0) {
        functionValue = bool.Parse(returnVal);
      }
      
      ret = functionValue;
      return ret;
    }

    /// <summary>
    /// GetOperationMode - Retrieve controller operation mode.
    /// </summary>
    /// <param name="value"> indicates the mode.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetOperationMode(ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(165, "", ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetOutputBit - Gets a controller output bit status using bit number.
    /// </summary>
    /// <param name="bitNumber">bit number (0-1023)</param>
    /// <param name="status">receives True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetOutputBit(int bitNumber, ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int bit = bitNumber;
      int result = ExecCommand(210, bit.ToString(), ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetOutputBitByLabel - Gets a controller output bit status using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the bit</param>
    /// <param name="status">receives True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetOutputBitByLabel(string label, ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(215, label, ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetOutputByte - Gets a controller output byte using port number.
    /// </summary>
    /// <param name="portNumber"> port (0 - 63)</param>
    ///<param name="value"> receives the byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetOutputByte(int portNumber, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int port = portNumber;
      int result = ExecCommand(220, port.ToString(), ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetOutputByteByLabel - Gets a controller output byte using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the byte</param>
    ///<param name="value"> receives the byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetOutputByteByLabel(string label, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(225, label, ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetOutputWord - Gets a controller output word using port number.
    /// </summary>
    /// <param name="portNumber"> port (0 - 1023)</param>
    ///<param name="value"> receives the word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetOutputWord(int portNumber, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int port = portNumber;
      int result = ExecCommand(230, port.ToString(), ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetOutputWordByLabel - Gets a controller output word using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the word</param>
    ///<param name="value"> receives the word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetOutputWordByLabel(string label, ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(235, label, ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }


    /// <summary>
    /// GetPauseOn - Check if the controller has Pause condition on.
    /// </summary>
    /// <param name="value">receives the pause state.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetPauseOn(ref bool value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(240, "", ref returnVal);
      if (result==0) {
        value = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetPowerHigh - Check if the controller has power set to High.
    /// </summary>
    /// <param name="status">receives True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetPowerHigh(ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(245, "", ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetProject - Gets the project file name.
    /// </summary>
    /// <param name="projectFile">receives the project file.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetProject(ref string projectFile) {
      int functionValue;
      // projectFile is handed straight to ExecCommand as the reply target, so whether it changes
      // on a nonzero result depends on that overload alone.
      int result = ExecCommand(250, "", ref projectFile);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// GetProjectBuildComplete - Check if the controller to see if it's done rebuilding project list.
    /// </summary>
    /// <param name="complete">true if complete</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetProjectBuildComplete(ref bool complete) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(255, "", ref returnVal);
      if (result==0) {
        complete = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetReadyForCommands - Check if the controller has completed power up
    /// and is ready to accept commands.
    /// </summary>
    /// <returns>True if ready</returns>
    [return: MarshalAs(UnmanagedType.U1)]
    public bool GetReadyForCommands() {
      bool functionValue;
      int result;
      string returnVal = null;
      bool ret;
      result = 0;
      bool test = false;
      result = ExecCommand(260, "", ref returnVal);
      // This is the only reader that uses TryParse. An error code, a null or empty reply, or text
      // other than "True"/"False" all come back as false instead of throwing.
      if ((result!=0) || (string.IsNullOrEmpty(returnVal)))  {
        functionValue = false;
      }
      else if (!bool.TryParse(returnVal, out test))  {
        functionValue = false;
      }
      else {
        functionValue = test;
      }
      
      ret = functionValue;
      return ret;
    }

    /// <summary>
    /// GetRobotCount - Gets the number of robots.
    /// </summary>
    /// <param name="count">receives number of robots.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetRobotCount(ref int count) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(265, "", ref returnVal);
      if (result==0) {
        count = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }


    /// <summary>
    /// GetRobotModel - Get the robot model.
    /// </summary>
    /// <param name="model">receives the model string.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetRobotModel(ref string model) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(270, "", ref returnVal);
      if (result==0) {
        // The reply is passed through unparsed, and model is assigned only when the command
        // returned 0.
        model = returnVal;
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetRealTorque - Gets the current torque of a joint.
    /// </summary>
    /// <param name="jointNumber">joint number</param>
    /// <param name="torque">receives the torque value.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetRealTorque(int jointNumber, ref double torque) {
      int ret;
      string returnVal = null;
      int joint = jointNumber;
      // The joint number is the whole command. The reply is parsed as a double.
      int result = ExecCommand(263, joint.ToString(), ref returnVal);
      if (result==0) {
        // double.Parse uses the current culture, so "0.5" parses as one half only where '.' is the
        // decimal separator.
        torque = double.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetRobotType - Get the type of robot (Scara, Six Axis).
    /// </summary>
    /// <param name="type">receives the type.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetRobotType(ref int type) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(275, "", ref returnVal);
      if (result==0) {
        type = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }
    public int GetRobotPos(int posType, int local, float[] data)
    {
      string[] lines;
      char[] splitter;
      int result, ret;
      string commandText = null;
      string returnVal = null;
      lines = null;
      // Position type and local number are sent as two decimal fields, e.g. posType 0 and local 1
      // go out as "0\f1".
      commandText = string.Format("{0}\f{1}", posType, local);
      result = ExecCommand(272, commandText, ref returnVal);
      if (result==0)
      {
        splitter = new char[1] {'\f'};
        lines = returnVal.Split(splitter);
        // data must have at least six elements, and the reply must carry at least six form-feed
        // separated fields. Otherwise IndexOutOfRangeException is thrown after the earlier
        // elements have already been overwritten. Fields beyond the sixth are ignored. float.Parse
        // uses the current culture's decimal separator.
        data[0] = float.Parse(lines[0]);
        data[1] = float.Parse(lines[1]);
        data[2] = float.Parse(lines[2]);
        data[3] = float.Parse(lines[3]);
        data[4] = float.Parse(lines[4]);
        data[5] = float.Parse(lines[5]);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetSafetyOn - Check if the controller has Safety condition on.
    /// </summary>
    /// <param name="value">indicates the safety state.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetSafetyOn(ref bool value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(280, "", ref returnVal);
      if (result==0) {
        value = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetTasksExecuting - Check if any tasks other than Main are currently executing.
    /// </summary>
    /// <param name="executing">receives True/False=Yes/No</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetTasksExecuting(ref bool executing) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(285, "", ref returnVal);
      if (result==0) {
        executing = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetTaskState - Gets the current state of a task using task number.
    /// </summary>
    /// <param name="TaskNumber">task number</param>
    /// <param name="state"> receives TaskState enumeration (see ERC50Const.h)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetTaskState(int TaskNumber, ref int state) {
      int functionValue, ret;
      string returnVal = null;
      int task = TaskNumber;
      // The task number is sent as decimal text. The reply must be an integer state value.
      int result = ExecCommand(290, task.ToString(), ref returnVal);
      if (result==0) {
        state = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetTaskStateByName - Gets the current state of a task using task name.
    /// </summary>
    /// <param name="TaskName">task name</param>
    /// <param name="state"> receives TaskState enumeration (see ERC50Const.h)</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetTaskStateByName(string TaskName, ref int state) {
      int functionValue, ret;
      string returnVal = null;
      // The task name is the entire command text.
      int result = ExecCommand(295, TaskName, ref returnVal);
      if (result==0) {
        state = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetUserHasRight - Check if the user has the specified right.
    /// </summary>
    /// <param name="right"> right to check, see GUI_RIGHT_ in ERC50Const.h</param>
    /// <param name="status">returns True if user has the right</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetUserHasRight(int right, ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int valid = right;
      // The right number is sent as decimal text, and the reply is parsed as "True" or "False".
      int result = ExecCommand(300, valid.ToString(), ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetVar - Gets an object-based controller variable.
    /// </summary>
    /// <param name="varName">variable name to get.</param>
    /// <param name="value"> receives the object.</param>
    /// <returns>0 if successful.</returns>
    public int GetVar(string varName, ref object value) {
      int functionValue;
      BinaryFormatter formatter;
      MemoryStream memoryStream;
      byte[] arr;
      int err;
      string returnVal = null;
      arr = null;
      memoryStream = null;
      formatter = null;
      err = ExecCommand(305, varName, ref returnVal);
      if (err==0) {
        // The reply comes back as Base64 text because the serialized binary payload cannot travel
        // raw inside a text command. Reply text that is not valid Base64 throws FormatException
        // here. value is written only after the whole chain succeeds.
        arr = Convert.FromBase64String(returnVal);
        memoryStream = new MemoryStream(arr);
        formatter = new BinaryFormatter();
        // Every type in the serialized graph must be loadable in this process. Otherwise
        // Deserialize throws SerializationException, and the caller's value keeps its previous
        // content.
        value = formatter.Deserialize(memoryStream);
      }
      
      functionValue = err;
      return functionValue;
    }

    /// <summary>
    /// GetVersion - Gets RC+ version.
    /// </summary>
    /// <param name="version">receives RC+ version.</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetVersion(ref string version) {
      int functionValue;
      // As in GetProject, version is the reply target itself rather than a copy made after
      // success.
      int result = ExecCommand(310, "", ref version);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// GetVideoHeight - Gets the height of current system video mode.
    /// </summary>
    /// <returns>video height in pixels</returns>
    public int GetVideoHeight() {
      int functionValue;
      string returnVal = null;
      int result = ExecCommand(315, "", ref returnVal);
      // A failed command yields 0, which callers cannot tell apart from a reported height of 0.
      functionValue = result == 0 ? int.Parse(returnVal) : 0;
      return functionValue;
    }

    /// <summary>
    /// GetVideoWidth - Gets the width of current system video mode.
    /// </summary>
    /// <returns>video width in pixels</returns>
    public int GetVideoWidth() {
      int functionValue;
      string returnVal = null;
      int result = ExecCommand(320, "", ref returnVal);
      // A failed command yields 0, which callers cannot tell apart from a reported width of 0.
      functionValue = result == 0 ? int.Parse(returnVal) : 0;
      return functionValue;
    }


    /// <summary>
    /// GetWarningCode - Get pending warning code from controller.
    /// </summary>
    /// <param name="value">receives warning code</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetWarningCode(ref int value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(325, "", ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// GetWarningOn - Check if the controller has warning on.
    /// </summary>
    /// <param name="value">receives the warning state</param>
    /// <returns>0 if command completed successfully</returns>
    public int GetWarningOn(ref bool value) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(330, "", ref returnVal);
      if (result==0) {
        value = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// HideWindow - Hides a specified window owned by RC+.
    /// </summary>
    /// <param name="windowID">window id to hide</param>
    /// <returns>0 if successful</returns>
    public int HideWindow(int windowID) {
      int functionValue;
      int result;
      int wID = windowID;
      ;
      // The window ID as decimal text is the whole command.
      result = ExecCommand(335, wID.ToString());
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Initialize - Enables accessing and controlling controllers. This simply
    /// redirects to a call to RealROBOT.Initialize() to address the interface that was
    /// created.
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    /// <remarks>This method no longer exists in the v5 C++ code</remarks>
    public int Initialize() {
      int functionValue;
      int result = ExecCommand(340);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// KeepAlive - Inform RC that teaching application is still connected.
    /// </summary>
    /// <remarks>This method no longer exists in the v5 C++ code</remarks>
    public void KeepAlive() {
    }

    /// <summary>
    /// LoadImage - Loads a BMP image file into the specified camera buffer.
    /// </summary>
    /// <param name="camera">camera</param>
    /// <param name="path">path and filename of the BMP file to load</param>
    /// <returns>0 if command completed successfully</returns>
    public int LoadImage(int camera, string path) {
      int functionValue;
      string commandStr = null;
      // Two fields: camera number, then path. A path containing '\f' would be split by the
      // receiver.
      commandStr = string.Format("{0}\f{1}", camera, path);
      int result = ExecCommand(345, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Login - Login as a user with rights assigned by the supervisor. You
    /// should call this before issuing any command that sets or gets controller I/O.
    /// </summary>
    /// <param name="loginID">login name</param>
    /// <param name="password">password</param>
    /// <returns>0 if command completed successfully</returns>
    public int Login(string loginID, string password) {
      int functionValue;
      string commandStr = null;
      // Two fields: loginID, then password. Neither may contain '\f'.
      commandStr = string.Format("{0}\f{1}", loginID, password);
      int result = ExecCommand(350, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// MakeErrorMsg - Builds a message for an error code including error description.
    /// </summary>
    /// <param name="errCode"> error code</param>
    /// <returns>Error message text</returns>
    public string MakeErrorMsg(int errCode) {
      string functionValue;
      string returnVal = null;
      int result;
      int error = errCode;
      ;
      result = ExecCommand(355, error.ToString(), ref returnVal);
      // As in GetErrorMsg, the result code is dropped and the returned text is null whenever
      // returnVal was never assigned.
      functionValue = returnVal;
      return functionValue;
    }

    /// <summary>
    /// Pause - Command the controller to pause the movement of the robot.
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    public int Pause() {
      int functionValue;
      int result = ExecCommand(360);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// RebuildProject - Rebuilds project list in RC
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    public int RebuildProject() {
      int functionValue;
      int result = ExecCommand(365);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// recover - Recovers from a safeguard, E-stop, or pause condition.
    /// </summary>
    /// <param name="status">receives True/False=Successful/Failed</param>
    /// <returns>0 if command completed successfully</returns>
    public int Recover(ref bool status) {
      int functionValue, ret;
      string returnVal = null;
      int result = ExecCommand(370, "", ref returnVal);
      if (result==0) {
        status = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    
    /// <summary>
    /// ResetController - Restarts the controller.
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    public int Reset() {
      int functionValue;
      int result = ExecCommand(410);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// RunDialog - Displays pre-defined RC+ dialog box.
    /// </summary>
    /// <param name="dialogID">ID for each RC+ standard dialog box.</param>
    /// <param name="parentHandle">window handle of parent</param>
    /// <returns>0 if command completed successfully</returns>
    public int RunDialog(int dialogID, int parentHandle) {
      int functionValue;
      string commandStr = null;
      // parentHandle arrives as an int here, but it is sent as decimal text just like the IntPtr
      // in ShowWindowByHandle.
      commandStr = string.Format("{0}\f{1}", dialogID, parentHandle);
      int result = ExecCommand(415, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetCamera - Selects camera to be used with vision functions and commands.
    /// </summary>
    /// <param name="cameraNumber">camera number (0-3)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetCamera(int cameraNumber) {
      int functionValue;
      int result;
      int camera = cameraNumber;
      ;
      result = ExecCommand(420, camera.ToString());
      functionValue = result;
      return functionValue;
    }


    /// <summary>
    /// SetClientProcessInfo - Set client process ID.  This is used so that SpelEngine can kill
    /// any channels associated with this process when shutting down.
    /// </summary>
    /// <param name="processID">Process ID</param>
    /// <remarks>This method no longer exists in the v5 C++ code</remarks>
    public void SetClientProcessInfo(int processID) {
      int result;
      int process = processID;
      ;
      // The result is discarded. The process ID is sent as decimal text.
      result = ExecCommand(425, process.ToString());
    }

    /// <summary>
    /// SetForceSensor - Sets the value of the force sensor for the specified control point. {0 (no load), 1 (normal load), 2 (heavy load)}
    /// </summary>
    /// <param name="value">Force sensor value (0,1,2)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetForceSensor(int value) {
      int functionValue;
      int result;
      int val = value;
      ;
      result = ExecCommand(427, val.ToString());
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetGraphicsEnabled - Turns graphics on or off.
    /// </summary>
    /// <param name="newValue">New value</param>
    public void SetGraphicsEnabled([MarshalAs(UnmanagedType.U1)] bool newValue) {
      int result;
      bool value = newValue;
      ;
      // bool.ToString gives "True" or "False", which is the whole command text. The result is
      // discarded.
      result = ExecCommand(430, value.ToString());
    }



    /// <summary>
    /// SetIODef - Change the controller's label and description text.
    /// </summary>
    /// <param name="type">type of I/O point</param>
    /// <param name="index">I/O point number.</param>
    ///<param name="label"> new label</param>
    /// <param name="description">new description</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetIODef(int type, int index, string label, string description) {
      int functionValue;
      string commandStr = null;
      // Four fields: type, index, label, description. A form feed inside label or description
      // would shift the fields seen by the receiver.
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", type, index, label, description);
      int result = ExecCommand(435, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetMemBitByLabel - Sets the status of a controller memory I/O bit using a label.
    /// </summary>
    /// <param name="label">variable holding label identifying the bit</param>
    /// <param name="status"> desired True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetMemBitByLabel(string label, [MarshalAs(UnmanagedType.U1)] bool status) {
      int functionValue;
      string commandStr = null;
      // The label comes first, then "True" or "False". The label must not contain '\f'.
      commandStr = string.Format("{0}\f{1}", label, status);
      int result = ExecCommand(440, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetMemBit - Sets the status of a controller memory I/O bit using bit number.
    /// </summary>
    /// <param name="bitNumber">bit number (0-1023)</param>
    /// <param name="status"> desired True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetMemBit(int bitNumber, [MarshalAs(UnmanagedType.U1)] bool status) {
      int functionValue;
      string commandStr = null;
      // The bit number is sent in decimal, then "True" or "False", e.g. bit 12 on gives
      // "12\fTrue".
      commandStr = string.Format("{0}\f{1}", bitNumber, status);
      int result = ExecCommand(445, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetMemByteByLabel - Sets a controller memory I/O byte using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the byte</param>
    ///<param name="value"> desired byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetMemByteByLabel(string label, int value) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}", label, value);
      int result = ExecCommand(450, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetMemByte - Sets a controller memory I/O byte using port number.
    /// </summary>
    /// <param name="portNumber">port (0 - 63)</param>
    ///<param name="value"> desired byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetMemByte(int portNumber, int value) {
      int functionValue;
      string commandStr = null;
      // Port and value are both sent in decimal, e.g. port 3 with value 255 gives "3\f255".
      // Nothing here checks the documented ranges.
      commandStr = string.Format("{0}\f{1}", portNumber, value);
      int result = ExecCommand(455, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetMemWordByLabel - Sets a controller memory I/O word using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the word</param>
    ///<param name="value"> desired word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetMemWordByLabel(string label, int value) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}", label, value);
      int result = ExecCommand(460, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetMemWord - Sets a controller memory I/O word using port number.
    /// </summary>
    /// <param name="portNumber">port (0 - 1023)</param>
    ///<param name="value"> desired word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetMemWord(int portNumber, int value) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}", portNumber, value);
      int result = ExecCommand(465, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetNoProjectSync - Sets the no project sync flag
    /// </summary>
    /// <param name="value">the no project sync flag</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetNoProjectSync([MarshalAs(UnmanagedType.U1)] bool value) {
      int functionValue;
      int result;
      bool val = value;
      ;
      // The flag is sent as "True" or "False" with no other fields.
      result = ExecCommand(467, val.ToString());
      functionValue = result;
      return functionValue;
    }



    /// <summary>
    /// SetOperationMode - Selects controller operation mode.
    /// </summary>
    /// <param name="value">operation mode (0=program, 1=teach)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetOperationMode(int value) {
      int functionValue;
      int result;
      int op = value;
      ;
      result = ExecCommand(470, op.ToString());
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetOutputBitByLabel - Sets a controller output bit using a label.
    /// </summary>
    /// <param name="label">variable holding label identifying the bit</param>
    /// <param name="status"> desired True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetOutputBitByLabel(string label, [MarshalAs(UnmanagedType.U1)] bool status) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}", label, status);
      int result = ExecCommand(480, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetOutputBit - Sets a controller output bit using bit number.
    /// </summary>
    /// <param name="bitNumber">bit number (0-1023)</param>
    /// <param name="status"> desired True/False=On/Off</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetOutputBit(int bitNumber, [MarshalAs(UnmanagedType.U1)] bool status) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}", bitNumber, status);
      int result = ExecCommand(475, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetOutputByteByLabel - Sets a controller output byte using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the byte</param>
    ///<param name="value"> desired byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetOutputByteByLabel(string label, int value) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}", label, value);
      int result = ExecCommand(490, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetOutputByte - Sets a controller output byte using port number.
    /// </summary>
    /// <param name="portNumber">port (0 - 63)</param>
    ///<param name="value"> desired byte value (0-255)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetOutputByte(int portNumber, int value) {
      int functionValue;
      string commandStr = null;
      // Port and value are sent in decimal. Values outside the documented ranges reach the
      // receiver unchanged.
      commandStr = string.Format("{0}\f{1}", portNumber, value);
      int result = ExecCommand(485, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetOutputWordByLabel - Sets a controller output word using label.
    /// </summary>
    /// <param name="label">variable holding label identifying the word</param>
    ///<param name="value"> desired word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetOutputWordByLabel(string label, int value) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}", label, value);
      int result = ExecCommand(500, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetOutputWord - Sets a controller output word using port number.
    /// </summary>
    /// <param name="portNumber">port (0 - 1023)</param>
    ///<param name="value"> desired word value (0-65535)</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetOutputWord(int portNumber, int value) {
      int functionValue;
      string commandStr = null;
      // Same two-field layout as SetOutputByte, but with its own command ID.
      commandStr = string.Format("{0}\f{1}", portNumber, value);
      int result = ExecCommand(495, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetProject - Specifies the project to use at powerup.
    /// </summary>
    /// <param name="projectFile">project file name.</param>
    /// <returns>0 if command completed successfully</returns>
    public int SetProject(string projectFile) {
      int functionValue;
      int result = ExecCommand(505, projectFile);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetVar - Sets an object-based controller variable.
    /// </summary>
    /// <param name="varName">variable to set</param>
    /// <param name="value"> desired new value</param>
    /// <returns>0 if successful</returns>
    public int SetVar(string varName, object value) {
      int functionValue;
      MemoryStream memoryStream;
      string commandStr;
      BinaryFormatter formatter = null;
      memoryStream = null;
      commandStr = null;
      formatter = new BinaryFormatter();
      memoryStream = new MemoryStream();
      // A value whose type is not marked serializable makes Serialize throw
      // SerializationException. This happens before any command is sent, so the controller
      // variable stays unchanged.
      formatter.Serialize(memoryStream, value);
      // Base64 output uses only letters, digits, '+', '/' and '=', so it never contains the form
      // feed that separates the variable name from the payload. For example, three serialized
      // bytes become four Base64 characters. varName itself must not contain '\f'.
      commandStr = string.Format("{0}\f{1}", varName, System.Convert.ToBase64String(memoryStream.ToArray()));
      int result = ExecCommand(515, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// SetVideoDisplay - Sets video window's attributes.
    /// </summary>
    /// <param name="hwnd">a handle of a window where a video is displayed.</param>
    ///<param name="displayWidth"> the width with the handle indicated.</param>
    /// <param name="displayHeight">the height with the handle indicated.</param>
    public void SetVideoDisplay(int hwnd, int displayWidth, int displayHeight) {
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}\f{2}", hwnd, displayWidth, displayHeight);
      // Three decimal fields: window handle, width, height. The result is discarded.
      int result = ExecCommand(520, commandStr);
    }


    /// <summary>
    /// ShowWindowByHandle - Shows a specified window owned by RC+ and parents it on a specified
    /// window.
    /// </summary>
    /// <param name="windowID">window id to show</param>
    /// <param name="parentHandle">window handle of parent</param>
    /// <returns>0 if successful</returns>
    public int ShowWindowByHandle(int windowID, IntPtr parentHandle) {
      int functionValue;
      string commandStr = null;
      // IntPtr formats as its decimal value, so a handle of 0x1A2B goes out as "6699".
      commandStr = string.Format("{0}\f{1}", windowID, parentHandle);
      int result = ExecCommand(525, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Shutdown - Disconnects client, kills tasks, and shuts down the controller.
    /// </summary>
    /// <param name="mode">shutdown mode, see CO_... options in ERC50Const.h</param>
    /// <returns>0 if command completed successfully</returns>
    public int Shutdown(int mode) {
      int functionValue;
      int result;
      int mod = mode;
      ;
      // The mode value is sent as decimal text with no other fields.
      result = ExecCommand(530, mod.ToString());
      functionValue = result;
      return functionValue;
    }


    /// <summary>
    /// Start - Starts the execution of the robot program on the controller.
    /// </summary>
    /// <param name="ProgramNumber"> see RC_ START_?? flags</param>
    /// <returns>0 if command completed successfully</returns>
    public int Start(int ProgramNumber) {
      int functionValue;
      int result;
      int prog = ProgramNumber;
      ;
      // The program number is sent as decimal text with no other fields.
      result = ExecCommand(535, prog.ToString());
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// StartSPELCmd - Executes a SPEL command asyncronously
    /// </summary>
    /// <param name="cmdID">helps identify the command.</param>
    /// <param name="Command">the SPEL command string.</param>
    /// <returns>0 if command completed successfully</returns>
    public int StartSPELCmd(string cmdID, string Command) {
      int functionValue;
      string commandStr = null;
      // Two fields: cmdID, then Command. A form feed inside cmdID would make the receiver treat
      // part of it as the command text.
      commandStr = string.Format("{0}\f{1}", cmdID, Command);
      int result = ExecCommand(540, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Stop - Stops the execution of motion commands.
    /// </summary>
    /// <returns>0 if command completed successfully</returns>
    public int Stop() {
      int functionValue;
      int result = ExecCommand(545);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// TeachPoint - Executes the teach window for the specified point.
    /// </summary>
    /// <param name="pointFileName">the .pts file name.</param>
    ///<param name="pointNumber"> the number of the point in the .pts file being taught.</param>
    /// <param name="prompt">a string (maximum 50 characters) that is displayed in the instruction box of the teach window.</param>
    /// <param name="pointTaught">receives the flag used to indicate that a teach window is taught.</param>
    /// <param name="ownerHwnd">specifies the handle of a window to own the teach window.</param>
    /// <returns>0 if command completed successfully</returns>
    public int TeachPoint(string pointFileName, int pointNumber, string prompt, ref bool pointTaught, int ownerHwnd) {
      int functionValue;
      string commandStr = null;
      int result, ret;
      string returnVal = null;
      // Four fields, with ownerHwnd last. prompt must not contain '\f'. pointTaught changes only
      // when the command returned 0.
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", pointFileName, pointNumber, prompt, ownerHwnd);
      result = ExecCommand(550, commandStr, ref returnVal);
      if (result==0) {
        pointTaught = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// Gets integer value of the vision sequence.
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="propCode">the Vision Guide property code (see ERC50Constants.cs).</param>
    /// <param name="resultNumber">specifies the number of a result (1 - 256).</param>
    /// <param name="value">receives integer value of the vision sequence.</param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetInt(string sequence, string @object, int propCode, int resultNumber, ref int value) {
      int functionValue;
      string commandStr = null;
      int result, ret;
      string returnVal = null;
      // Four fields: sequence, object, property code and result number. The receiver distinguishes
      // the property type only through the command ID.
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", sequence, @object, propCode, resultNumber);
      result = ExecCommand(655, commandStr, ref returnVal);
      if (result==0) {
        value = int.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// Gets boolean value of the vision sequence.
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="propCode">the Vision Guide property code (see ERC50Constants.cs).</param>
    /// <param name="resultNumber">specifies the number of a result (1 - 256).</param>
    /// <param name="value">receives boolean value of the vision sequence.</param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetBool(string sequence, string @object, int propCode, int resultNumber, ref bool value) {
      int functionValue;
      string commandStr = null;
      int result, ret;
      string returnVal = null;
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", sequence, @object, propCode, resultNumber);
      result = ExecCommand(660, commandStr, ref returnVal);
      if (result==0) {
        value = bool.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// Gets double value of the vison sequence.
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="propCode">the Vision Guide property code (see ERC50Constants.cs).</param>
    /// <param name="resultNumber">specifies the number of a result (1 - 256).</param>
    /// <param name="value">receives double value of the vision sequence.</param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetDouble(string sequence, string @object, int propCode, int resultNumber, ref double value) {
      int functionValue;
      string commandStr = null;
      int result, ret;
      string returnVal = null;
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", sequence, @object, propCode, resultNumber);
      result = ExecCommand(670, commandStr, ref returnVal);
      if (result==0) {
        // Parsed with the current culture, matching how VSetDouble formats its value.
        value = double.Parse(returnVal);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// Gets string value of the vision sequence.
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="propCode">the Vision Guide property code (see ERC50Constants.cs).</param>
    /// <param name="resultNumber">specifies the number of a result (1 - 256).</param>
    /// <param name="value">receives string value of the vision sequence.</param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetString(string sequence, string @object, int propCode, int resultNumber, ref string value) {
      int functionValue;
      string commandStr = null;
      int result, ret;
      string returnVal = null;
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", sequence, @object, propCode, resultNumber);
      result = ExecCommand(675, commandStr, ref returnVal);
      if (result==0) {
        value = returnVal;
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// VGetCameraXYU - Gets a value of target position in pixel coordinate.  Use VRun to run the
    /// specified sequence, then use VGetCameraXYU to get the results.
    /// </summary>
    /// <param name="Sequence">the name of the vision sequence.</param>
    /// <param name="Object">the model, object or location name.</param>
    /// <param name="Result">resultNumber specifies the number of a result (1 - 256).</param>
    /// <param name="Found">true is the target is found</param>
    /// <param name="X">X coordinate</param>
    /// <param name="Y">Y coordinate</param>
    /// <param name="U">U coordinate</param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetCameraXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U) {
      int functionValue;
      string[] lines;
      char[] splitter;
      int result, ret;
      string commandStr = null;
      string returnVal = null;
      lines = null;
      commandStr = string.Format("{0}\f{1}\f{2}", Sequence, Object, Result);
      result = ExecCommand(680, commandStr, ref returnVal);
      if (result==0) {
        splitter = new char[1] {'\f'};
        lines = returnVal.Split(splitter);
        // The outputs are assigned in order. A reply that fails to parse at a later field throws
        // after the earlier ref arguments have already been updated. Found comes first and the
        // three coordinates follow, so at least four fields are required.
        Found = bool.Parse(lines[0]);
        X = float.Parse(lines[1]);
        Y = float.Parse(lines[2]);
        U = float.Parse(lines[3]);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// VGetExtrema - Gets a value of extrama of the target position.  User VRun to run the
    /// specified sequence, then use VGetExtrema to get the results.
    /// </summary>
    /// <param name="Sequence">the name of the vision sequence.</param>
    /// <param name="Object">the model, object or location name.</param>
    /// <param name="Result">resultNumber specifies the number of a result (1 - 256).</param>
    /// <param name="MinX">Minimum X coordinate</param>
    /// <param name="MaxX">Maximum X coordinate</param>
    /// <param name="MinY">Minimum Y coordinate </param>
    /// <param name="MaxY">Maximum Y coordinate</param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetExtrema(string Sequence, string Object, int Result, ref float MinX, ref float MaxX, ref float MinY, ref float MaxY) {
      int functionValue;
      string[] lines;
      char[] splitter;
      int result, ret;
      string commandStr = null;
      string returnVal = null;
      lines = null;
      commandStr = string.Format("{0}\f{1}\f{2}", Sequence, Object, Result);
      result = ExecCommand(685, commandStr, ref returnVal);
      if (result==0) {
        splitter = new char[1] {'\f'};
        lines = returnVal.Split(splitter);
        // Four float fields in the order MinX, MaxX, MinY, MaxY. Fewer than four throws
        // IndexOutOfRangeException after the earlier outputs were written.
        MinX = float.Parse(lines[0]);
        MaxX = float.Parse(lines[1]);
        MinY = float.Parse(lines[2]);
        MaxY = float.Parse(lines[3]);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// VGetModelWin - Get the model window
    /// </summary>
    /// <param name="Sequence">the name of the vision sequence.</param>
    /// <param name="Object">the model, object or location name.</param>
    /// <param name="Left">Left (X coordinate of the top-left corner)</param>
    /// <param name="Top">Top (Y coordinate of the top-left corner)</param>
    /// <param name="Width">Width</param>
    /// <param name="Height">height </param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetModelWin(string Sequence, string Object, ref int Left, ref int Top, ref int Width, ref int Height) {
      int functionValue;
      string[] lines;
      char[] splitter;
      int result, ret;
      string commandStr = null;
      string returnVal = null;
      lines = null;
      // Only sequence and object are sent, with no result number, unlike the XYU readers.
      commandStr = string.Format("{0}\f{1}", Sequence, Object);
      result = ExecCommand(690, commandStr, ref returnVal);
      if (result==0) {
        splitter = new char[1] {'\f'};
        // The reply must carry four integer fields in the order Left, Top, Width, Height.
        lines = returnVal.Split(splitter);
        Left = int.Parse(lines[0]);
        Top = int.Parse(lines[1]);
        Width = int.Parse(lines[2]);
        Height = int.Parse(lines[3]);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// VGetPixelXYU - Gets a value of target position in pixel coordinate.  Use VRun to run the
    /// specified sequence, then use VGetPixelXYU to get the results.
    /// </summary>
    /// <param name="Sequence">the name of the vision sequence.</param>
    /// <param name="Object">the model, object or location name.</param>
    /// <param name="Result">resultNumber specifies the number of a result (1 - 256).</param>
    /// <param name="Found">true is the target is found</param>
    /// <param name="X">X coordinate in pixel coodinate system</param>
    /// <param name="Y">Y coordinate in pixel coodinate system</param>
    /// <param name="U">U coordinate in pixel coodinate system</param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetPixelXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U) {
      int functionValue;
      string[] lines;
      char[] splitter;
      int result, ret;
      string commandStr = null;
      string returnVal = null;
      lines = null;
      commandStr = string.Format("{0}\f{1}\f{2}", Sequence, Object, Result);
      result = ExecCommand(695, commandStr, ref returnVal);
      if (result==0) {
        splitter = new char[1] {'\f'};
        lines = returnVal.Split(splitter);
        // Same reply layout as VGetCameraXYU: Found, then X, Y and U. A partial parse leaves the
        // earlier outputs changed.
        Found = bool.Parse(lines[0]);
        X = float.Parse(lines[1]);
        Y = float.Parse(lines[2]);
        U = float.Parse(lines[3]);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// VGetRobotXYU - Gets a value of target position in pixel coordinate.  Use VRun to run the
    /// specified sequence, then use VGetRobotXYU to get the results.
    /// </summary>
    /// <param name="Sequence">the name of the vision sequence.</param>
    /// <param name="Object">the model, object or location name.</param>
    /// <param name="Result">resultNumber specifies the number of a result (1 - 256).</param>
    /// <param name="Found">true is the target is found</param>
    /// <param name="X">X coordinate in robot coordinate</param>
    /// <param name="Y">Y coordinate in robot coordinate</param>
    /// <param name="U">U coordinate in robot coordinate</param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetRobotXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U) {
      int functionValue;
      string[] lines;
      char[] splitter;
      int result, ret;
      string commandStr = null;
      string returnVal = null;
      lines = null;
      commandStr = string.Format("{0}\f{1}\f{2}", Sequence, Object, Result);
      result = ExecCommand(700, commandStr, ref returnVal);
      if (result==0) {
        splitter = new char[1] {'\f'};
        lines = returnVal.Split(splitter);
        // Same four-field layout as the other XYU readers. Coordinates are parsed with the current
        // culture.
        Found = bool.Parse(lines[0]);
        X = float.Parse(lines[1]);
        Y = float.Parse(lines[2]);
        U = float.Parse(lines[3]);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// VGetSearchWin - Get the search window
    /// </summary>
    /// <param name="Sequence">the name of the vision sequence.</param>
    /// <param name="Object">the model, object or location name.</param>
    /// <param name="Left">Left (X coordinate of the top-left corner)</param>
    /// <param name="Top">Top (Y coordinate of the top-left corner)</param>
    /// <param name="Width">Width</param>
    /// <param name="Height">height </param>
    /// <returns>0 if command completed successfully</returns>
    public int VGetSearchWin(string Sequence, string Object, ref int Left, ref int Top, ref int Width, ref int Height) {
      int functionValue;
      string[] lines;
      char[] splitter;
      int result, ret;
      string commandStr = null;
      string returnVal = null;
      lines = null;
      // Same two-field request and four-field reply as VGetModelWin.
      commandStr = string.Format("{0}\f{1}", Sequence, Object);
      result = ExecCommand(705, commandStr, ref returnVal);
      if (result==0) {
        splitter = new char[1] {'\f'};
        lines = returnVal.Split(splitter);
        Left = int.Parse(lines[0]);
        Top = int.Parse(lines[1]);
        Width = int.Parse(lines[2]);
        Height = int.Parse(lines[3]);
      }
      
      ret = result;
      return ret;
    }

    /// <summary>
    /// VRun Execute a vision sequence.  Use VRun before VGet commands to get vision information from the sequence that runs.
    /// </summary>
    /// <param name="sequence">vision sequence name to execute.</param>
    /// <returns>0 if command completed successfully</returns>
    public int VRun(string sequence) {
      int functionValue;
      // The sequence name is the entire command text.
      int result = ExecCommand(720, sequence);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Sets the vision sequence value that corresponds to an integer.  
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="propCode">the Vision Guide property code (see ERC50Constants.cs).</param>
    /// <param name="value">the value to set for the vision sequence.</param>
    /// <returns>0 if successful.</returns>
    public int VSetInt(string sequence, string @object, int propCode, int value) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", sequence, @object, propCode, value);
      int result = ExecCommand(740, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Sets the vision sequence value that corresponds to a boolean.  
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="propCode">the Vision Guide property code (see ERC50Constants.cs).</param>
    /// <param name="value">the value to set for the vision sequence.</param>
    /// <returns>0 if successful.</returns>
    public int VSetBool(string sequence, string @object, int propCode, [MarshalAs(UnmanagedType.U1)] bool value) {
      int functionValue;
      string commandStr = null;
      // The bool value goes out as "True" or "False" in the fourth field.
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", sequence, @object, propCode, value);
      int result = ExecCommand(745, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Sets the vision sequence value that corresponds to a double.  
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="propCode">the Vision Guide property code (see ERC50Constants.cs).</param>
    /// <param name="value">the value to set for the vision sequence.</param>
    /// <returns>0 if successful.</returns>
    public int VSetDouble(string sequence, string @object, int propCode, double value) {
      int functionValue;
      string commandStr = null;
      // value is formatted with the current culture, so 1.5 goes out as "1,5" under a culture that
      // uses a comma. The receiving side has to read it the same way.
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", sequence, @object, propCode, value);
      int result = ExecCommand(750, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// Sets the vision sequence value that corresponds to a string.  
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="propCode">the Vision Guide property code (see ERC50Constants.cs).</param>
    /// <param name="value">the value to set for the vision sequence.</param>
    /// <returns>0 if successful.</returns>
    public int VSetString(string sequence, string @object, int propCode, string value) {
      int functionValue;
      string commandStr = null;
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}", sequence, @object, propCode, value);
      int result = ExecCommand(755, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// VSetModelWin - Set the model window of the vision sequence.
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="left">the value to set for the left upper x coordinate.</param>
    /// <param name="top">the value to set for the left upper y coordinate</param>
    /// <param name="width">the value to set for the width of the window.</param>
    /// <param name="height">the value to set for the height of the window.</param>
    /// <returns>0 if command completed successfully</returns>
    public int VSetModelWin(string sequence, string @object, int left, int top, int width, int height) {
      int functionValue;
      string commandStr = null;
      // Six fields. VSetModelWin("seq", "obj", 10, 20, 100, 50) sends "seq\fobj\f10\f20\f100\f50".
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}\f{4}\f{5}", sequence, @object, left, top, width, height);
      int result = ExecCommand(760, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// VSetSearchWin - Set the serch window of the vision sequence.
    /// </summary>
    /// <param name="sequence">the name of the vision sequence.</param>
    /// <param name="object">the model, object or location name.</param>
    /// <param name="left">the value to set for the left upper x coordinate.</param>
    /// <param name="top">the value to set for the left upper y coordinate</param>
    /// <param name="width">the value to set for the width of the window.</param>
    /// <param name="height">the value to set for the height of the window.</param>
    /// <returns>0 if command completed successfully</returns>
    public int VSetSearchWin(string sequence, string @object, int left, int top, int width, int height) {
      int functionValue;
      string commandStr = null;
      // Same six-field layout as VSetModelWin, but with its own command ID.
      commandStr = string.Format("{0}\f{1}\f{2}\f{3}\f{4}\f{5}", sequence, @object, left, top, width, height);
      int result = ExecCommand(765, commandStr);
      functionValue = result;
      return functionValue;
    }

    /// <summary>
    /// WaitSPELCmdComplete - Waits for previously sent SPEL commands to complete.
    /// </summary>
    /// <param name="reply">receives reply from SPEL command.</param>
    /// <returns>0 if command completed successfully</returns>
    public int WaitSPELCmdComplete(ref string reply) {
      int functionValue;
      // The same reply variable is sent as the command text and then receives the reply. Whatever
      // the caller passes in goes out first and is then overwritten.
      int result = ExecCommand(810, reply, ref reply);
      functionValue = result;
      return functionValue;
    }
  }
}
