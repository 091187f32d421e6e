namespace SpelNetLib {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using Microsoft.CSharp;

    internal partial class RCConnClient : IDisposable {
        private DataChangedEventHandler m_dataChanged;
        private EventReceivedEventHandler m_eventReceived;
        private CommandCompleteEventHandler m_commandComplete;
        private Mutex m_commandMutex;
        private bool m_shutdown;
        private int m_channel;
        private Thread m_eventThread;

        [DllImport("erc50PIF64.dll")]
        public static extern int CloseChannel(int channel);
        [DllImport("erc50PIF64.dll", CharSet=CharSet.Unicode)]
        public unsafe static extern int ExecCommand(int channel, int task, int commandID, char* command, char** reply, int* replyLen, int* status, int timeout);
        [DllImport("erc50PIF64.dll")]
        public unsafe static extern int GetConfig(int* maxChannels, int* maxCommandSize, int* maxReplySize);
        [DllImport("erc50PIF64.dll")]
        public static extern int OpenChannel(int channel);
        [DllImport("erc50PIF64.dll", CharSet=CharSet.Unicode)]
        public unsafe static extern int WaitForEvent(int channel, int* task, int* eventID, int* commandID, char* data, int* errCode);

        /// <summary>
        /// The channel is opened before the event thread starts, so WaitForEvent never runs on an
        /// unopened channel. The return value of OpenChannel is not checked here, so a failed open
        /// does not stop construction.
        /// </summary>
        public RCConnClient(int instanceNumber) {
            this.m_channel = instanceNumber;
            this.m_shutdown = false;
            int num = OpenChannel(this.m_channel);
            this.m_commandMutex = new Mutex();
            this.m_eventThread = new Thread(new ThreadStart(this.EventThread));
            this.m_eventThread.Start();
        }

        private void CloseConnection() {
            // m_shutdown is set before the join so the event loop can see the flag and leave
            // within the wait. The channel is closed only after the join, so a thread that is
            // still waiting after the wait ends may still be using the channel while it closes.
            this.m_shutdown = true;
            // Waits at most 1000 ms for the event thread; if it has not finished by then, the
            // method goes on without it.
            this.m_eventThread.Join(0x3e8);
            CloseChannel(this.m_channel);
        }

        // Events
        public event DataChangedEventHandler DataChanged {
            // Synchronized accessors lock on the instance, so adding and removing handlers from
            // different threads does not lose a Combine or Remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.m_dataChanged = (DataChangedEventHandler)Delegate.Combine(this.m_dataChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.m_dataChanged = (DataChangedEventHandler)Delegate.Remove(this.m_dataChanged, value);
            }
        }

        public event CommandCompleteEventHandler CommandComplete {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.m_commandComplete = (CommandCompleteEventHandler)Delegate.Combine(this.m_commandComplete, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.m_commandComplete = (CommandCompleteEventHandler)Delegate.Remove(this.m_commandComplete, value);
            }
        }

        public event EventReceivedEventHandler EventReceived {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.m_eventReceived = (EventReceivedEventHandler)Delegate.Combine(this.m_eventReceived, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.m_eventReceived = (EventReceivedEventHandler)Delegate.Remove(this.m_eventReceived, value);
            }
        }

        // Event scaffolding [Controller events]
        [SpecialName]
        protected void raise_DataChanged(object sender, DataChangedEventArgs e) {
            DataChangedEventHandler handler;
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            handler = this.m_dataChanged;
            if (handler != null) {
                handler(sender, e);
            }
        }

        [SpecialName]
        protected void raise_CommandComplete(object sender, CommandCompleteEventArgs e) {
            CommandCompleteEventHandler handler;
            // The local copy guards against a concurrent remove, as in raise_DataChanged.
            handler = this.m_commandComplete;
            if (handler != null) {
                handler(sender, e);
            }
        }

        [SpecialName]
        protected void raise_EventReceived(object sender, SpelEventArgs e) {
            EventReceivedEventHandler handler;
            // The local copy guards against a concurrent remove, as in raise_DataChanged.
            handler = this.m_eventReceived;
            if (handler != null) {
                handler(sender, e);
            }
        }

        // RCConnClient members

        // Build robot language programs in a project
        public int BuildProject() {
            int tmpReturn;
            int num1 = this.ExecCommand(10);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Call SPEL+ function
        public int Call(string funcName, string @params, ref object returnValue) {
            string[] strArray;
            char[] chArray;
            int num1;
            StringReader reader;
            XmlSerializer serializer;
            Type type;
            string text1 = null;
            int tmpReturn;
            string reply = null;
            strArray = null;
            type = null;
            serializer = null;
            reader = null;
            // The function name and its parameter string are joined with a form feed, the field
            // separator used by every multi-field command in this class. A form feed inside either
            // string would shift the fields the other side reads.
            text1 = string.Format("{0}\x000c{1}", funcName, @params);
            num1 = this.ExecCommand(15, text1, ref reply);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                // On success the reply holds two form-feed separated fields: a .NET type name,
                // then the return value as XML for that type.
                strArray = reply.Split(chArray);
                type = Type.GetType(strArray[0]);
                serializer = new XmlSerializer(type);
                reader = new StringReader(strArray[1]);
                returnValue = serializer.Deserialize(reader);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Determine whether or not communication with Controller server instance is still active
        public int CheckConnect() {
            int tmpReturn;
            int num1 = this.ExecCommand(20);
            
            tmpReturn = num1;
            return tmpReturn;
        }

		// Enables real-time communications with Robot
		public int Connect(int connectionNumber) {
			int tmpReturn;
			// The number is copied and sent as decimal text through the single-argument command
			// overload.
			int connectionNumberLarge = connectionNumber;
			int num1 = this.ExecCommand(25, connectionNumberLarge.ToString());
			
			tmpReturn = num1;
			return tmpReturn;
		}

        // Switches Controller to Continue Mode
        public int Continue() {
            int tmpReturn;
            int num1 = this.ExecCommand(30);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Causes the task executing this command to delay (go to sleep) for at least a specified number of milliseconds.
        public void Delay(int milliseconds) {
            int num1;
            int miliseconds = milliseconds;
            num1 = this.ExecCommand(35, miliseconds.ToString());
        }

		// End connection to Robot
		public int Disconnect() {
			int tmpReturn;
			int num1 = this.ExecCommand(40);
			
			tmpReturn = num1;
			return tmpReturn;
		}

        // Enables the generation of a specified event within the Controller instance the RC+ Server instance is controlling
        public int EnableEvent(int spelEvent, [MarshalAs(UnmanagedType.U1)] bool enable) {
            string text1 = null;
            int tmpReturn;
            // A bool formats as "True" or "False", so the event number and the flag read like "3",
            // form feed, "True".
            text1 = string.Format("{0}\x000c{1}", spelEvent, enable);
            int num1 = this.ExecCommand(45, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Ends the application and marks the client as shutting down
        public void EndApplication() {
            // The flag is set before the end command is sent, so the event loop may stop whether
            // or not the command succeeds. The command's result is discarded.
            this.m_shutdown = true;
            int tmpUnused = this.ExecCommand(50);
            
        }

        // Execute a Robot Language command and do not wait for reply
        public int ExecSPELCmd(string Command, [MarshalAs(UnmanagedType.U1)] bool usesRobot) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", Command, usesRobot);
            int num1 = this.ExecCommand(55, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Executes a Robot Language command and waits for the reply that is returned by the Controller
        public int ExecSPELCmdWithReply(string cmdID, string Command, [MarshalAs(UnmanagedType.U1)] bool usesRobot, ref string Reply) {
            string text1 = null;
            int tmpReturn;
            // Three fields go out: the caller's command ID, the command text and the robot flag.
            // The flag is written as "True" or "False" by bool.ToString.
            text1 = string.Format("{0}\x000c{1}\x000c{2}", cmdID, Command, usesRobot);
            int num1 = this.ExecCommand(60, text1, ref Reply);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Gets the current project and project ID on the Controller
        public int GetControllerInfo(ref string projectName, ref string projectID) {
            string[] strArray;
            char[] chArray;
            int num1;
            int tmpReturn;
            string reply = null;
            strArray = null;
            num1 = this.ExecCommand(68, "", ref reply);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                // The reply is expected to carry exactly two fields. A reply with no form feed
                // yields a one-element array, and reading the second field then throws
                // IndexOutOfRangeException.
                strArray = reply.Split(chArray);
                projectName = strArray[0];
                projectID = strArray[1];
            }
            tmpReturn = num1;
            return tmpReturn;
        }

		// Returns the error code associated with the current error condition
		public int GetErrorCode(ref int value) {
			int tmpReturn;
			string reply = null;
			int num1 = this.ExecCommand(70, "", ref reply);
			if (num1 == 0) {
				// int.Parse runs only on a zero status. A null or non-numeric reply throws rather
				// than leaving value unchanged.
				value = int.Parse(reply);
			}
			tmpReturn = num1;
			return tmpReturn;
		}

        // Gets the description of a specified Robot Language error code
        public string GetErrorMsg(int errCode) {
            string text1;
            string text2 = null;
            int errCodeLarge = errCode;
            int num1 = this.ExecCommand(75, errCodeLarge.ToString(), ref text2);
            // Returns the reply text even when the command fails. In that case it may still be
            // null.
            text1 = text2;
            return text1;
        }

        // Returns True if the Controller is in error
        public int GetErrorOn(ref bool value) {
            int tmpReturn;
            string reply = null;
            int num1 = this.ExecCommand(80, "", ref reply);
            if (num1 == 0) {
                // bool.Parse accepts only "True" or "False", ignoring case and surrounding white
                // space. Any other reply throws FormatException.
                value = bool.Parse(reply);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Determines whether the emergency stop is on
        public int GetEStopOn(ref bool value) {
            int tmpReturn;
            string reply = null;
            int num1 = this.ExecCommand(85, "", ref reply);
            if (num1 == 0) {
                value = bool.Parse(reply);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the force sensor state
        public int GetForceSensor(ref int value) {
            int tmpReturn;
            string reply = null;
            int num1 = this.ExecCommand(87, "", ref reply);
            if (num1 == 0) {
                value = int.Parse(reply);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns True if graphics are enabled
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetGraphicsEnabled() {
            bool tmpReturn;
            string text1 = null;
            int num1 = this.ExecCommand(90, "", ref text1);
            // The reply is parsed only when ExecCommand succeeded; otherwise false is returned. The
            // status is not passed to the caller.
            tmpReturn = num1 == 0 && bool.Parse(text1);
            return tmpReturn;
        }

		// Gets the state of the specified input bit
		public int GetInputBit(int bitNumber, ref bool status) {
			string text1 = null;
			int tmpReturn;
			int bitNumberLarge = bitNumber;
			int num1 = this.ExecCommand(95, bitNumberLarge.ToString(), ref text1);
			if (num1 == 0) {
				status = bool.Parse(text1);
			}
			tmpReturn = num1;
			return tmpReturn;
		}

        // Returns the state of the input bit with the label specified
        public int GetInputBitByLabel(string label, ref bool status) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(100, label, ref text1);
            if (num1 == 0) {
                status = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the state of the input byte at the specified address
        public int GetInputByte(int portNumber, ref int value) {
            string text1 = null;
            int tmpReturn;
            int portNumberLarge = portNumber;
            int num1 = this.ExecCommand(105, portNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the decimal value of the input byte with the specified label
        public int GetInputByteByLabel(string label, ref int value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(110, label, ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the value of the input word at the specified address
        public int GetInputWord(int portNumber, ref int value) {
            string text1 = null;
            int tmpReturn;
            int portNumberLarge = portNumber;
            int num1 = this.ExecCommand(115, portNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the decimal value of the input word with the specified label
        public int GetInputWordByLabel(string label, ref int value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(120, label, ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the label and description for the specified I/O bit
        public int GetIODef(int type, int index, ref string label, ref string description) {
            string[] strArray;
            char[] chArray;
            int num1;
            string text1 = null;
            int tmpReturn;
            string text2 = null;
            strArray = null;
            text1 = string.Format("{0}\x000c{1}", type, index);
            num1 = this.ExecCommand(125, text1, ref text2);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                strArray = text2.Split(chArray);
                label = strArray[0];
                description = strArray[1];
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the state of the specified memory bit
        public int GetMemBit(int bitNumber, ref bool status) {
            string text1 = null;
            int tmpReturn;
            int bitNumberLarge = bitNumber;
            int num1 = this.ExecCommand(130, bitNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                status = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the state of the memory bit with the label specified
        public int GetMemBitByLabel(string label, ref bool status) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(135, label, ref text1);
            if (num1 == 0) {
                status = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }
        // Returns the value of the memory byte at the specified address
        public int GetMemByte(int portNumber, ref int value) {
            string text1 = null;
            int tmpReturn;
            int portNumberLarge = portNumber;
            int num1 = this.ExecCommand(140, portNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the decimal value of the memory byte with the specified label
        public int GetMemByteByLabel(string label, ref int value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(145, label, ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the value of the memory word at the specified address
        public int GetMemWord(int portNumber, ref int value) {
            string text1 = null;
            int tmpReturn;
            int portNumberLarge = portNumber;
            int num1 = this.ExecCommand(150, portNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the decimal value of the memory word with the specified label
        public int GetMemWordByLabel(string label, ref int value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(155, label, ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Determines whether or not the motors are on or off
        public int GetMotorsOn(ref bool status) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(160, "", ref text1);
            if (num1 == 0) {
                status = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns True if the Controller's GetNoProjectSync setting is enabled
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetNoProjectSync() {
            bool tmpReturn;
            bool num2;
            int num1;
            string text1 = null;
            num2 = false;
            // false is returned both when the setting is off and when the command fails, so the
            // caller cannot tell the two apart.
            num1 = this.ExecCommand(162, "", ref text1);
            if (num1 == 0) {
                num2 = bool.Parse(text1);
            }
            tmpReturn = num2;
            return tmpReturn;
        }

        // Returns the Controller's current operation mode
        public int GetOperationMode(ref int value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(165, "", ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the state of the specified output bit
        public int GetOutputBit(int bitNumber, ref bool status) {
            string text1 = null;
            int tmpReturn;
            int bitNumberLarge = bitNumber;
            int num1 = this.ExecCommand(210, bitNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                status = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the state of the output bit with the label specified
        public int GetOutputBitByLabel(string label, ref bool status) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(215, label, ref text1);
            if (num1 == 0) {
                status = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the value of the output byte at the specified address
        public int GetOutputByte(int portNumber, ref int value) {
            string text1 = null;
            int tmpReturn;
            int portNumberLarge = portNumber;
            int num1 = this.ExecCommand(220, portNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the decimal value of the output byte with the specified label
        public int GetOutputByteByLabel(string label, ref int value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(225, label, ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the value of the output word at the specified address
        public int GetOutputWord(int portNumber, ref int value) {
            string text1 = null;
            int tmpReturn;
            int portNumberLarge = portNumber;
            int num1 = this.ExecCommand(230, portNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the decimal value of the output word with the specified label
        public int GetOutputWordByLabel(string label, ref int value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(235, label, ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns True if the Controller is in pause
        public int GetPauseOn(ref bool value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(240, "", ref text1);
            if (num1 == 0) {
                value = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the operational state of the Controller PowerHigh setting
        public int GetPowerHigh(ref bool status) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(245, "", ref text1);
            if (num1 == 0) {
                status = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Return the path of the project currently loaded
        public int GetProject(ref string projectFile) {
            int tmpReturn;
            int num1 = this.ExecCommand(250, "", ref projectFile);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns True if the last build of the project is complete
        public int GetProjectBuildComplete(ref bool complete) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(255, "", ref text1);
            if (num1 == 0) {
                complete = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Indicates whether the Controller is ready for commands or not
        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetReadyForCommands() {
            bool retval;
            bool result;
            int num1;
            string text1 = null;
            retval = false;
            num1 = this.ExecCommand(260, "", ref text1);
            // TryParse is used, so a failed command or an unreadable reply both yield false rather
            // than throwing.
            if (num1 == 0 && bool.TryParse(text1, out result)) {
                retval = result;
            }
            return retval;
        }

        // Return the number of robots that are currently configured
        public int GetRobotCount(ref int count) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(265, "", ref text1);
            if (num1 == 0) {
                count = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Return the model of the currently selected robot
        public int GetRobotModel(ref string model) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(270, "", ref text1);
            if (num1 == 0) {
                model = text1;
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Return the type of the currently selected robot
        public int GetRobotType(ref int type) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(275, "", ref text1);
            if (num1 == 0) {
                type = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the operational state of the robot controller Safety setting
        public int GetSafetyOn(ref bool value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(280, "", ref text1);
            if (num1 == 0) {
                value = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns True if tasks are currently executing on the specified Controller
        public int GetTasksExecuting(ref bool executing) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(285, "", ref text1);
            if (num1 == 0) {
                executing = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Gets the state of the specified task on the Controller
        public int GetTaskState(int TaskNumber, ref int state) {
            string text1 = null;
            int tmpReturn;
            int TaskNumberLarge = TaskNumber;
            int num1 = this.ExecCommand(290, TaskNumberLarge.ToString(), ref text1);
            if (num1 == 0) {
                state = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Gets the state of the specified task on the Controller
        public int GetTaskStateByName(string TaskName, ref int state) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(295, TaskName, ref text1);
            if (num1 == 0) {
                state = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns true if user has the specified right
        public int GetUserHasRight(int right, ref bool status) {
            string text1 = null;
            int tmpReturn;
            int rightLarge = right;
            int num1 = this.ExecCommand(300, rightLarge.ToString(), ref text1);
            if (num1 == 0) {
                status = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Gets the value of the global variable, specified by varName, from the Controller
        public int GetVar(string varName, ref object value) {
            string[] strArray;
            char[] chArray;
            int num1;
            StringReader reader;
            XmlSerializer serializer;
            Type type;
            int tmpReturn;
            string reply = null;
            strArray = null;
            type = null;
            serializer = null;
            reader = null;
            num1 = this.ExecCommand(305, varName, ref reply);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                // The reply has the same two-field layout as in Call: a type name, then the XML
                // for the value.
                strArray = reply.Split(chArray);
                type = Type.GetType(strArray[0]);
                serializer = new XmlSerializer(type);
                reader = new StringReader(strArray[1]);
                value = serializer.Deserialize(reader);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the RC+ version of the Remote Control DLL
        public int GetVersion(ref string version) {
            int tmpReturn;
            int num1 = this.ExecCommand(310, "", ref version);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the actual image height that the server is returning
        public int GetVideoHeight() {
            int retval;
            string text1 = null;
            int num1 = this.ExecCommand(315, "", ref text1);
            // The reply is parsed only when ExecCommand succeeded; otherwise 0 is returned. A
            // non-numeric reply throws here.
            retval = num1 == 0 ? int.Parse(text1) : 0;
            return retval;
        }

        // Returns the actual image width that the server is returning
        public int GetVideoWidth() {
            int retval;
            string text1 = null;
            int num1 = this.ExecCommand(320, "", ref text1);
            retval = num1 == 0 ? int.Parse(text1) : 0;
            return retval;
        }

        // Returns the warning code associated with the warning currently reported by the Controller
        public int GetWarningCode(ref int value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(325, "", ref text1);
            if (num1 == 0) {
                value = int.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns True if the Controller reports a warning
        public int GetWarningOn(ref bool value) {
            string text1 = null;
            int tmpReturn;
            int num1 = this.ExecCommand(330, "", ref text1);
            if (num1 == 0) {
                value = bool.Parse(text1);
            }
            tmpReturn = num1;
            return tmpReturn;
        }
        // HideWindow
        public int HideWindow(int windowID) {
            int tmpReturn;
            int windowIDLarge = windowID;
            int num1 = this.ExecCommand(335, windowIDLarge.ToString());
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets WinSPEL to its initialized state
        public int Initialize() {
            int tmpReturn;
            int num1 = this.ExecCommand(340);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        public void KeepAlive() {
        }

        // Loads the image at the specified path for the specified camera
        public int LoadImage(int camera, string path) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", camera, path);
            int num1 = this.ExecCommand(345, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

		public int Login(string loginID, string password) {
			string text1 = null;
			int tmpReturn;
			text1 = string.Format("{0}\x000c{1}", loginID, password);
			int num1 = this.ExecCommand(350, text1);
			
			tmpReturn = num1;
			return tmpReturn;
		}

        // Gets the detailed error message for the specified Robot Language error code
        public string MakeErrorMsg(int errCode) {
            string text1;
            string text2 = null;
            int errCodeLarge = errCode;
            int num1 = this.ExecCommand(355, errCodeLarge.ToString(), ref text2);
            text1 = text2;
            return text1;
        }

        // Switches Controller to Pause Mode
        public int Pause() {
            int tmpReturn;
            int num1 = this.ExecCommand(360);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Rebuilds the current WinSPEL project
        public int RebuildProject() {
            int tmpReturn;
            int num1 = this.ExecCommand(365);
            
            tmpReturn = num1;
            return tmpReturn;
        }

		// Recover from an emergency stop, safeguard or error, and reset the Controller
		public int Recover(ref bool status) {
			string text1 = null;
			int tmpReturn;
			int num1 = this.ExecCommand(370, "", ref text1);
			if (num1 == 0) {
				status = bool.Parse(text1);
			}
			tmpReturn = num1;
			return tmpReturn;
		}

        // Places the Controller in the Reset state
        public int Reset() {
            int tmpReturn;
            int num1 = this.ExecCommand(410);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Runs the specified RC+ dialog box in the RC+ Server
        public int RunDialog(int dialogID, int parentHandle) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", dialogID, parentHandle);
            int num1 = this.ExecCommand(415, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the focus on the specified camera in the WinSPEL project
        public int SetCamera(int cameraNumber) {
            int tmpReturn;
            int cameraNumberLarge = cameraNumber;
            int num1 = this.ExecCommand(420, cameraNumberLarge.ToString());
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Stores the client process ID for future use
        public void SetClientProcessInfo(int processID) {
            int num1;
            int processIDLarge = processID;
            num1 = this.ExecCommand(425, processIDLarge.ToString());
        }

        // Controls whether the Controller responds to force sensor signals or not
        public int SetForceSensor(int value) {
            int tmpReturn;
            int valueLarge = value;
            int num1 = this.ExecCommand(427, valueLarge.ToString());
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Enables or disables graphics display
        public void SetGraphicsEnabled([MarshalAs(UnmanagedType.U1)] bool newValue) {
            int num1;
            bool newValueLarge = newValue;
            num1 = this.ExecCommand(430, newValueLarge.ToString());
        }

        // Sets the label and description for the specified I/O bit
        public int SetIODef(int type, int index, string label, string description) {
            object[] objArray1;
            string text1 = null;
            int tmpReturn;
            objArray1 = new object[] { type, index, label, description };
            // Four form-feed fields go out: type, index, label, description. A label or
            // description containing a form feed would shift the fields.
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            int num1 = this.ExecCommand(435, text1);
            tmpReturn = num1;
            return tmpReturn;
        }

		// Sets the memory bit with the specified label to the specified value
		public int SetMemBitByLabel(string label, [MarshalAs(UnmanagedType.U1)] bool status) {
			string text1 = null;
			int tmpReturn;
			text1 = string.Format("{0}\x000c{1}", label, status);
			int num1 = this.ExecCommand(440, text1);
			
			tmpReturn = num1;
			return tmpReturn;
		}

		// Sets the value of the specified memory bit
		public int SetMemBit(int bitNumber, [MarshalAs(UnmanagedType.U1)] bool status) {
			string text1 = null;
			int tmpReturn;
			// The bit number and the state are joined by a form feed. The state is sent as "True"
			// or "False".
			text1 = string.Format("{0}\x000c{1}", bitNumber, status);
			int num1 = this.ExecCommand(445, text1);
			
			tmpReturn = num1;
			return tmpReturn;
		}

        // Set a memory byte to the specified value for the byte with the specified label
        public int SetMemByteByLabel(string label, int value) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", label, value);
            int num1 = this.ExecCommand(450, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the memory byte at the specified address to the value specified
        public int SetMemByte(int portNumber, int value) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", portNumber, value);
            int num1 = this.ExecCommand(455, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets a memory word to the specified value for the word with the specified label
        public int SetMemWordByLabel(string label, int value) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", label, value);
            int num1 = this.ExecCommand(460, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the memory word at the specified address to the specified value
        public int SetMemWord(int portNumber, int value) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", portNumber, value);
            int num1 = this.ExecCommand(465, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Enables or disables ignoring run option project and environment synchronization when connection is established with the Controller
        public int SetNoProjectSync([MarshalAs(UnmanagedType.U1)] bool value) {
            int tmpReturn;
            bool booleanLarge = value;
            int num1 = this.ExecCommand(467, booleanLarge.ToString());
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the operation mode on the Controller
        public int SetOperationMode(int value) {
            int tmpReturn;
            int valueLarge = value;
            int num1 = this.ExecCommand(470, valueLarge.ToString());
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the output bit with the specified label to the specified value
        public int SetOutputBitByLabel(string label, [MarshalAs(UnmanagedType.U1)] bool status) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", label, status);
            int num1 = this.ExecCommand(480, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the output bit to the specified value
        public int SetOutputBit(int bitNumber, [MarshalAs(UnmanagedType.U1)] bool status) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", bitNumber, status);
            // The command ID sent for the numbered output bit is smaller than the one for the
            // label variant, unlike the memory setters where the label variant comes first.
            int num1 = this.ExecCommand(475, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the output byte with the specified label to the specified value
        public int SetOutputByteByLabel(string label, int value) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", label, value);
            int num1 = this.ExecCommand(490, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the output byte at the specified address to the specified value
        public int SetOutputByte(int portNumber, int value) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", portNumber, value);
            int num1 = this.ExecCommand(485, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the output word with the specified label to the specified value
        public int SetOutputWordByLabel(string label, int value) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", label, value);
            int num1 = this.ExecCommand(500, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the output word at the specified address to the specified value
        public int SetOutputWord(int portNumber, int value) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", portNumber, value);
            int num1 = this.ExecCommand(495, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets the specified WinSPEL project for use
        public int SetProject(string projectFile) {
            int tmpReturn;
            int num1 = this.ExecCommand(505, projectFile);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets a global variable to the specified value on the Robot Controller
        public int SetVar(string varName, object value) {
            StringWriter writer;
            Type type = null;
            string text1;
            XmlSerializer serializer = null;
            int tmpReturn;
            writer = null;
            text1 = null;
            // value.GetType() throws when value is null, so a null value never reaches the
            // controller.
            type = value.GetType();
            serializer = new XmlSerializer(type);
            writer = new StringWriter();
            serializer.Serialize(writer, value);
            // The value travels as three form-feed separated fields: the variable name, the full
            // .NET type name, and the value serialized as XML by XmlSerializer. A value of 5
            // becomes the name, "System.Int32" and an <int>5</int> document.
            text1 = string.Format("{0}\x000c{1}\x000c{2}", varName, type.ToString(), writer.ToString());
            int num1 = this.ExecCommand(515, text1);
            tmpReturn = num1;
            return tmpReturn;
        }

		// Sets the window handle that the video display will be shown on.
		public void SetVideoDisplay(int hwnd, int displayWidth, int displayHeight) {
			string text1 = null;
			text1 = string.Format("{0}\x000c{1}\x000c{2}", hwnd, displayWidth, displayHeight);
			int num1 = this.ExecCommand(520, text1);
		}

        // Shows the specified RC+ window with the specified parent handle
        public int ShowWindowByHandle(int windowID, IntPtr parentHandle) {
            string text1 = null;
            int tmpReturn;
            // An IntPtr formats as its decimal value, so the handle is sent as a number text.
            text1 = string.Format("{0}\x000c{1}", windowID, parentHandle);
            int num1 = this.ExecCommand(525, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Places the Controller in the Shutdown state with the specified mode
        public int Shutdown(int mode) {
            int tmpReturn;
            int modeLarge = mode;
            int num1 = this.ExecCommand(530, modeLarge.ToString());
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Places the Controller in a run state and starts the specified program
        public int Start(int ProgramNumber) {
            int tmpReturn;
            int ProgramNumberLarge = ProgramNumber;
            int num1 = this.ExecCommand(535, ProgramNumberLarge.ToString());
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Executes a Robot Language command but does not wait for the reply.
        public int StartSPELCmd(string cmdID, string Command) {
            string text1 = null;
            int tmpReturn;
            text1 = string.Format("{0}\x000c{1}", cmdID, Command);
            int num1 = this.ExecCommand(540, text1);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Switches Controller to Stop Mode
        public int Stop() {
            int tmpReturn;
            int num1 = this.ExecCommand(545);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Allows a user to teach a point at the specified point number and file.
        public int TeachPoint(string pointFileName, int pointNumber, string prompt, ref bool pointTaught, int ownerHwnd) {
            object[] objArray1;
            string text1 = null;
            int tmpReturn;
            string reply = null;
            objArray1 = new object[] { pointFileName, pointNumber, prompt, ownerHwnd };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(550, text1, ref reply);
            // pointTaught is parsed from the reply only when the command succeeds. The status is
            // returned to the caller.
            if (tmpReturn == 0) {
                pointTaught = bool.Parse(reply);
            }
            return tmpReturn;
        }

        // Stored result of the specified sequence, object, property and result
        public int VGetInt(string sequence, string @object, int propCode, int resultNumber, ref int value) {
            object[] objArray1;
            int tmpReturn;
            string text1 = null;
            string text2 = null;
            objArray1 = new object[] { sequence, @object, propCode, resultNumber };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(655, text1, ref text2);
            if (tmpReturn == 0) {
                // The value is written only on success. On failure the caller's variable keeps
                // whatever it held before.
                value = int.Parse(text2);
            }
            return tmpReturn;
        }

        // Stored result of the specified sequence, object, property and result
        public int VGetBool(string sequence, string @object, int propCode, int resultNumber, ref bool value) {
            object[] objArray1;
            int tmpReturn;
            string text1 = null;
            string text2 = null;
            objArray1 = new object[] { sequence, @object, propCode, resultNumber };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(660, text1, ref text2);
            if (tmpReturn == 0) {
                value = bool.Parse(text2);
            }
            return tmpReturn;
        }

        // Stored result of the specified sequence, object, property and result
        public int VGetDouble(string sequence, string @object, int propCode, int resultNumber, ref double value) {
            object[] objArray1;
            int tmpReturn;
            string text1 = null;
            string text2 = null;
            objArray1 = new object[] { sequence, @object, propCode, resultNumber };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(670, text1, ref text2);
            if (tmpReturn == 0) {
                // double.Parse uses the current culture, so the decimal separator it accepts
                // follows the host's regional settings.
                value = double.Parse(text2);
            }
            return tmpReturn;
        }

        // Stored result of the specified sequence, object, property and result
        public int VGetString(string sequence, string @object, int propCode, int resultNumber, ref string value) {
            object[] objArray1;
            int tmpReturn;
            string text1 = null;
            string text2 = null;
            objArray1 = new object[] { sequence, @object, propCode, resultNumber };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(675, text1, ref text2);
            if (tmpReturn == 0) {
                value = text2;
            }
            return tmpReturn;
        }

        // Returns camera coordinate system results
        public int VGetCameraXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U) {
            string[] strArray;
            char[] chArray;
            int num1;
            string text1 = null;
            int tmpReturn;
            string text2 = null;
            strArray = null;
            text1 = string.Format("{0}\x000c{1}\x000c{2}", Sequence, Object, Result);
            num1 = this.ExecCommand(680, text1, ref text2);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                strArray = text2.Split(chArray);
                Found = bool.Parse(strArray[0]);
                // The reply has four fields: the found flag, then X, Y and U. float.Parse uses the
                // current culture for the decimal separator.
                X = float.Parse(strArray[1]);
                Y = float.Parse(strArray[2]);
                U = float.Parse(strArray[3]);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Gets the min/max extents coordinate data for the specified result object
        public int VGetExtrema(string Sequence, string Object, int Result, ref float MinX, ref float MaxX, ref float MinY, ref float MaxY) {
            string[] strArray;
            char[] chArray;
            int num1;
            string text1 = null;
            int tmpReturn;
            string text2 = null;
            strArray = null;
            text1 = string.Format("{0}\x000c{1}\x000c{2}", Sequence, Object, Result);
            num1 = this.ExecCommand(685, text1, ref text2);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                strArray = text2.Split(chArray);
                // The four fields arrive in the order MinX, MaxX, MinY, MaxY, not grouped by
                // point.
                MinX = float.Parse(strArray[0]);
                MaxX = float.Parse(strArray[1]);
                MinY = float.Parse(strArray[2]);
                MaxY = float.Parse(strArray[3]);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Gets the positioning data of the model window for the specified model search tool in the specified sequence
        public int VGetModelWin(string Sequence, string Object, ref int Left, ref int Top, ref int Width, ref int Height) {
            string[] strArray;
            char[] chArray;
            int num1;
            string text1 = null;
            int tmpReturn;
            string text2 = null;
            strArray = null;
            text1 = string.Format("{0}\x000c{1}", Sequence, Object);
            num1 = this.ExecCommand(690, text1, ref text2);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                strArray = text2.Split(chArray);
                // The four fields arrive as left, top, width, height. Each must parse as an int or
                // the call throws.
                Left = int.Parse(strArray[0]);
                Top = int.Parse(strArray[1]);
                Width = int.Parse(strArray[2]);
                Height = int.Parse(strArray[3]);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns pixel coordinate system results
        public int VGetPixelXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U) {
            string[] strArray;
            char[] chArray;
            int num1;
            string text1 = null;
            int tmpReturn;
            string text2 = null;
            strArray = null;
            text1 = string.Format("{0}\x000c{1}\x000c{2}", Sequence, Object, Result);
            num1 = this.ExecCommand(695, text1, ref text2);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                strArray = text2.Split(chArray);
                Found = bool.Parse(strArray[0]);
                X = float.Parse(strArray[1]);
                Y = float.Parse(strArray[2]);
                U = float.Parse(strArray[3]);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns robot coordinate system results
        public int VGetRobotXYU(string Sequence, string Object, int Result, ref bool Found, ref float X, ref float Y, ref float U) {
            string[] strArray;
            char[] chArray;
            int num1;
            string text1 = null;
            int tmpReturn;
            string text2 = null;
            strArray = null;
            text1 = string.Format("{0}\x000c{1}\x000c{2}", Sequence, Object, Result);
            num1 = this.ExecCommand(700, text1, ref text2);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                strArray = text2.Split(chArray);
                Found = bool.Parse(strArray[0]);
                X = float.Parse(strArray[1]);
                Y = float.Parse(strArray[2]);
                U = float.Parse(strArray[3]);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Returns the positioning data of the search window in the specified camera sequence
        public int VGetSearchWin(string Sequence, string Object, ref int Left, ref int Top, ref int Width, ref int Height) {
            string[] strArray;
            char[] chArray;
            int num1;
            string text1 = null;
            int tmpReturn;
            string text2 = null;
            strArray = null;
            text1 = string.Format("{0}\x000c{1}", Sequence, Object);
            num1 = this.ExecCommand(705, text1, ref text2);
            if (num1 == 0) {
                chArray = new char[1] { '\x000c' };
                strArray = text2.Split(chArray);
                Left = int.Parse(strArray[0]);
                Top = int.Parse(strArray[1]);
                Width = int.Parse(strArray[2]);
                Height = int.Parse(strArray[3]);
            }
            tmpReturn = num1;
            return tmpReturn;
        }

        // Execute the specified vision sequence
        public int VRun(string sequence) {
            int tmpReturn;
            int num1 = this.ExecCommand(720, sequence);
            
            tmpReturn = num1;
            return tmpReturn;
        }

        // Sets an Integer type object property value from its default value to the value that you specify
        public int VSetInt(string sequence, string @object, int propCode, int value) {
            object[] objArray1;
            string text1 = null;
            int tmpReturn;
            objArray1 = new object[] { sequence, @object, propCode, value };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(740, text1);
            return tmpReturn;
        }

        // Sets an Bool type object property value from its default value to the value that you specify
        public int VSetBool(string sequence, string @object, int propCode, [MarshalAs(UnmanagedType.U1)] bool value) {
            object[] objArray1;
            string text1 = null;
            int tmpReturn;
            objArray1 = new object[] { sequence, @object, propCode, value };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(745, text1);
            return tmpReturn;
        }

        // Sets an Double type object property value from its default value to the value that you specify
        public int VSetDouble(string sequence, string @object, int propCode, double value) {
            object[] objArray1;
            string text1 = null;
            int tmpReturn;
            objArray1 = new object[] { sequence, @object, propCode, value };
            // The double is formatted with the current culture, so the decimal separator sent
            // follows the host's settings.
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(750, text1);
            return tmpReturn;
        }

        // Sets an String type object property value from its default value to the value that you specify
        public int VSetString(string sequence, string @object, int propCode, string value) {
            object[] objArray1;
            string text1 = null;
            int tmpReturn;
            objArray1 = new object[] { sequence, @object, propCode, value };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}", objArray1);
            tmpReturn = this.ExecCommand(755, text1);
            return tmpReturn;
        }

        // Sets the positioning data of the model window for the specified model search tool in the specified sequence
        public int VSetModelWin(string sequence, string @object, int left, int top, int width, int height) {
            object[] objArray1;
            string text1 = null;
            int tmpReturn;
            objArray1 = new object[] { sequence, @object, left, top, width, height };
            // Six form-feed separated fields go out in the order sequence, object, left, top,
            // width, height.
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}\x000c{4}\x000c{5}", objArray1);
            tmpReturn = this.ExecCommand(760, text1);
            return tmpReturn;
        }

        // Sets the positioning data of the search window in the specified camera sequence
        public int VSetSearchWin(string sequence, string @object, int left, int top, int width, int height) {
            object[] objArray1;
            string text1 = null;
            int tmpReturn;
            objArray1 = new object[] { sequence, @object, left, top, width, height };
            text1 = string.Format("{0}\x000c{1}\x000c{2}\x000c{3}\x000c{4}\x000c{5}", objArray1);
            tmpReturn = this.ExecCommand(765, text1);
            return tmpReturn;
        }

        // Waits for a command execute with reply command to complete
        public int WaitSPELCmdComplete(ref string reply) {
            int tmpReturn;
            // The ref reply is sent as the command argument and then receives the command's
            // reply.
            int num1 = this.ExecCommand(810, reply, ref reply);
            
            tmpReturn = num1;
            return tmpReturn;
        }


        // Dispose members
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Only the explicit Dispose path closes the connection. There is no finalizer here, so
            // an undisposed client keeps its channel and event thread.
            if (disposing) {
                this.CloseConnection();
            }
        }

        public void Dispose() {
            this.Dispose(true);
            // Suppresses finalization so a subclass finalizer does not run a second close.
            GC.SuppressFinalize(this);
        }

        // Nested types
        public delegate void CommandCompleteEventHandler(object sender, CommandCompleteEventArgs e);
        public delegate void DataChangedEventHandler(object sender, DataChangedEventArgs e);
        public delegate void EventReceivedEventHandler(object sender, SpelEventArgs e);
        /// <summary>
        /// Carries only the robot number that the changed data refers to.
        /// </summary>
        public class DataChangedEventArgs : EventArgs {
            public int RobotNumber;

            public DataChangedEventArgs(int robotNumber) {
                this.RobotNumber = robotNumber;
            }
        }

        /// <summary>
        /// Holds the controller event number and its message text as received.
        /// </summary>
        public class SpelEventArgs : EventArgs {
            public int Event;
            public string Message;

            public SpelEventArgs(int @event, string message) {
                this.Event = @event;
                this.Message = message;
            }
        }

        /// <summary>
        /// Pairs the caller's command ID with the controller's error code and its reply, so a
        /// completion can be matched to the command that started it.
        /// </summary>
        public class CommandCompleteEventArgs : EventArgs {
            public string CmdID;
            public int ErrorCode;
            public string Reply;

            public CommandCompleteEventArgs(string cmdID, int errCode, string reply) {
                this.CmdID = cmdID;
                this.ErrorCode = errCode;
                this.Reply = reply;
            }
        }
    }
}
