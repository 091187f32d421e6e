/*
 * Persists the controller's connection list and connection flags to machine registry values, and
 * forwards setting changes to the SpelIF layer. Every method that calls SpelIF first takes the
 * shared SpelIF mutex and releases it in a finally block. Exceptions from those calls are logged
 * through AppMain.Debugger and swallowed, so the method returns its initial value, which is 0 in
 * every case shown. Several methods first translate an enum, selection number or structure into
 * the integer or byte form that the SpelIF call takes. SetEnetIPInfo and SetControllerHealthInfo
 * pack fixed-size byte buffers with a BinaryWriter. SetOperationMode also updates cached state and
 * the UI.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using Net = System.Net;

namespace beldaTo
{
    public partial class CController {
        #region Public functions
        /// <summary>
        /// Writes the Offline and AutoConnect flags, then one registry subkey per entry in
        /// Connections, then the connection count and the current connection index under the
        /// "Controller" key. None of this touches SpelIF, so no mutex is taken.
        /// </summary>
        public void SaveSettings()
        {
            int i;
            string s1, s2 = null, s3 = null;

            ecCore.SetMachineRegistryValue("Controller", "Offline", m_offline);

            ecCore.SetMachineRegistryValue("Controller", "AutoConnect", m_autoConnect);

            // The count is read once, so the loop and the NumConnections value written at the end
            // describe the same number of connections.
            int lcount = this.Connections.Count;
            if (lcount > 0)
            {
                for (i = 0; i < lcount; i++)
                {
                    EConnectType currConnectType;
                    int one  = i + 1;
                    // Subkeys are numbered from 1, not 0. For example, three connections are
                    // written to Controller\Connection1, Controller\Connection2 and
                    // Controller\Connection3.
                    s1 = "Controller\\Connection" + one.ToString();

                    ecCore.SetMachineRegistryValue(s1, "Name", this.Connections[i].Name);

                    currConnectType = this.Connections[i].Type;
                    // Stores the connection type as a readable string rather than as the enum's
                    // integer value.
                    switch (currConnectType)
                    {
                        case EConnectType.ConnectTypeUSB:
                            s2 = "USB";
                            break;
                        case EConnectType.ConnectTypeETH:
                            s2 = "Ethernet";
                            break;
                        case EConnectType.ConnectTypeVirtual:
                            s2 = "Virtual";
                            break;
                    }

                    ecCore.SetMachineRegistryValue(s1, "Type", s2);

                    ecCore.SetMachineRegistryValue(s1, "IPAddress", this.Connections[i].IPAddress);

                    ecCore.SetMachineRegistryValue(s1, "Port", this.Connections[i].Port);
                }
            }
            // The count is written even when it is zero, so a later read sees "0" rather than an
            // older value.
            s3 = lcount.ToString();

            ecCore.SetMachineRegistryValue("Controller", "NumConnections", s3);

            // CurrConnection is stored as a decimal string, like NumConnections.
            int one2 = CurrConnection;

            ecCore.SetMachineRegistryValue("Controller", "CurrConnection", (one2).ToString());
        }


        /// <summary>
        /// Packs the two settings into an int array and passes it to SpelSetVirtualController.
        /// Returns that call's result, or 0 if an exception was caught.
        /// </summary>
        public int SaveVirtualSettings(int interval, int performance)
        {
            int returnValue = default;
            int[] Args = null;
            Exception excep = null;

            Args = new int[2];

            // Begin critical section
            WaitSpelIFMutex();
            // The mutex is acquired before the try, so the finally only releases a mutex that was
            // actually obtained. The same pattern appears in every SpelIF wrapper below.
            try
            {
                // The array order is performance first, then interval, which is the reverse of the
                // parameter order.
                Args[0] = performance;
                Args[1] = interval;

                returnValue = SpelIF.SpelSetVirtualController(Args);
            }
            catch (Exception exception2)
            {
                excep = exception2;
                AppMain.Debugger.LogMsg("SpelSetVirtualController: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Passes the text and task number to SpelSetInputBuff while holding the SpelIF mutex.
        /// Returns that call's result, or 0 after a logged exception.
        /// </summary>
        public int SendUserInput(int taskID, string inputText)
        {
            int err = default;
            Exception exception = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                err = SpelIF.SpelSetInputBuff(taskID, inputText);
            }
            catch (Exception excep1)
            {
                exception = excep1;
                AppMain.Debugger.LogMsg("SpelSetInputBuff: " + exception.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }           
            return err;
        }

        /// <summary>
        /// Passes the caller's array, typed as object, to SpelSetCalpls, with a fixed first
        /// argument of 1.
        /// </summary>
        public int SetCalpls(int[] values)
        {
            int returnValue = default;
            Exception excep = null;
            object ArraySource;

            // The array is not copied; the same instance is handed to SpelIF.
            ArraySource = values;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetCalpls(1, ArraySource);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetCalpls: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Switches a breakpoint on or off for a function and line through SpelSwitchBP.
        /// </summary>
        public int SetBreakpoint(int funcID, int lineNumber, [MarshalAs(UnmanagedType.U1)] bool enabled)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                // The boolean is sent as an integer: true becomes 1 and false becomes 0.
                returnValue = SpelIF.SpelSwitchBP(funcID, lineNumber, enabled ? 1 : 0);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSwitchBP: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Maps the control device enum to a numeric device ID and sends it with SpelSetConsoleDev.
        /// </summary>
        public int SetControlDevice(EControlDevice device)
        {
            int returnValue = default;
            short deviceID;
            Exception excep = null;

            deviceID = 0;
            // The mapping is PC 0, RemoteIO 1, OP 2, RemoteEthernet 3 and RemoteRS232 4. Any other
            // enum value keeps the initial 0, the same ID as PC.
            switch (device)
            {
                case EControlDevice.PC:
                    deviceID = 0;
                    break;
                case EControlDevice.RemoteIO:
                    deviceID = 1;
                    break;
                case EControlDevice.OP:
                    deviceID = 2;
                    break;
                case EControlDevice.RemoteEthernet:
                    deviceID = 3;
                    break;
                case EControlDevice.RemoteRS232:
                    deviceID = 4;
                    break;
            }

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetConsoleDev(deviceID);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetConsoleDev: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Serializes the installation date into an 8-byte buffer and sends it with the part type
        /// through SpelSetHealthCtrlInfo.
        /// </summary>
        public int SetControllerHealthInfo(EControllerPartType partType, SControllerHealthInfo healthInfo)
        {
            byte[] arg = null;
            int arglen;
            Exception excep = null;
            BinaryWriter writer = null;
            MemoryStream memStream = null;
            int returnValue = 0;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                // Eight bytes is exactly the size of the single long written below.
                arglen = 8;
                arg = new byte[arglen];
                memStream = new MemoryStream(arg, 0, arglen);
                writer = new BinaryWriter(memStream);

                // The date is converted to a UTC Windows file time, a count of 100-nanosecond
                // ticks, which BinaryWriter writes as eight little-endian bytes.
                long fileTime = healthInfo.InstallationDate.ToFileTimeUtc();
                writer.Write(fileTime);

                // The part type enum is passed as its underlying integer value.
                returnValue = SpelIF.SpelSetHealthCtrlInfo((int)partType, arg);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetHealthCtrlInfo: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return returnValue;
        }

        /// <summary>
        /// Translates the application's numeric language setting into an ELangID and applies it
        /// through SetLangID, which takes the mutex itself; this method does not take it.
        /// </summary>
        public int SetControllerLanguage()
        {
            ELangID langID = ELangID.English;
            // LangID values 0 to 3 map to English, Japanese, German and French. Any other value
            // keeps the English default.
            switch (ecCore.LangID)
            {
                case 0:
                    langID = ELangID.English;
                    break;

                case 1:
                    langID = ELangID.Japanese;
                    break;

                case 2:
                    langID = ELangID.German;
                    break;

                case 3:
                    langID = ELangID.French;
                    break;

            }

            int returnValue;

            returnValue = SetLangID(langID);

            return returnValue;
        }

        /// <summary>
        /// Packs the EtherNet/IP settings into a 150-byte buffer and sends it with
        /// SpelSetEtherNetIP. The field order in the buffer follows the sequence of writes below.
        /// </summary>
        public int SetEnetIPInfo(SEnetIPInfo info)
        {
            int returnValue = default;
            BinaryWriter writer;
            int i, arglen;
            Net.IPAddress ipAddr = null;
            char[] nameBuffer = null;
            byte[] arg = null;
            Exception excep = null;
            MemoryStream memStream = null;
            writer = null;

            arg = null;
            excep = null;

            ipAddr = new Net.IPAddress(0);
            // Holds up to 65 characters for the host name. The same buffer is reused for the zero
            // padding and for the domain name.
            nameBuffer = new char[65];


            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                // With ASCII names, the fields written below total exactly 150 bytes. That is 20
                // bytes for the five addresses, 6 zero bytes, 2 for the timeout, 65 for the host
                // name, 49 for the domain name and 8 for the two flags.
                arg = new byte[150];
                memStream = new MemoryStream(arg, 0, 150);
                writer = new BinaryWriter(memStream);

                ipAddr = Net.IPAddress.Parse(info.IPAddress);
                writer.Write((uint)ipAddr.Address);

                ipAddr = Net.IPAddress.Parse(info.IPMask);
                writer.Write((uint)ipAddr.Address);

                ipAddr = Net.IPAddress.Parse(info.IPGateway);
                writer.Write((uint)ipAddr.Address);

                ipAddr = Net.IPAddress.Parse(info.DNS1);
                writer.Write((uint)ipAddr.Address);

                ipAddr = Net.IPAddress.Parse(info.DNS2);
                writer.Write((uint)ipAddr.Address);

                // Zeroes the buffer and writes six NUL characters. BinaryWriter's default UTF-8
                // encoding turns these into six zero bytes.
                Array.Clear(nameBuffer, 0, 65);
                writer.Write(nameBuffer, 0, 6);

                // The timeout is narrowed to a 16-bit value, taking two bytes.
                writer.Write((short)info.Timeout);

                // The host name is copied into the buffer, which was zeroed just above, so every
                // position after the name is written as zero padding.
                for (i = 0; i < info.HostName.Length; i++)
                {
                    nameBuffer[i] = info.HostName[i];
                }
                writer.Write(nameBuffer, 0, 65);

                // Cleared again so that no host name characters remain behind a shorter domain
                // name.
                Array.Clear(nameBuffer, 0, 65);

                for (i = 0; i < info.DomainName.Length; i++)
                {
                    nameBuffer[i] = info.DomainName[i];
                }
                // Only the first 49 characters of the buffer go out for the domain name, unlike
                // the 65 used for the host name.
                writer.Write(nameBuffer, 0, 49);

                // Each flag is written as a 4-byte int, 1 or 0, not as a single-byte bool.
                writer.Write(info.DHCPEnabled ? 1 : 0);
                writer.Write(info.ArpEnabled ? 1 : 0);

                // The whole buffer is sent. Any bytes left unwritten stay zero from the array
                // allocation.
                returnValue = SpelIF.SpelSetEtherNetIP(arg);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetEtherNetIP: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Reports to SpelFormClosed that a form has closed for a task, together with its result
        /// and error code.
        /// </summary>
        public int SetFormClosed(int task, string formName, int result, int formErrCode)
        {
            int returnValue = 0;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelFormClosed(task, formName, result, formErrCode);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelFormClosed: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return returnValue;
        }

        /// <summary>
        /// Passes the gateway string to SpelSetGatewayAddress unchanged; no parsing or validation
        /// happens here.
        /// </summary>
        public int SetGateway(string gateway)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetGatewayAddress(gateway);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetGatewayAddress: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Reports to SpelGGetComplete that a GGet request is complete for a task, passing the data
        /// and error code.
        /// </summary>
        public int SetGGetComplete(int task, string data, int errCode)
        {
            int returnValue = 0;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelGGetComplete(task, data, errCode);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelGGetComplete: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return returnValue;
        }

        /// <summary>
        /// Sets a global variable through SpelSetGlbmodVar. SetModuleVarValue makes the same call
        /// and differs only in its log text.
        /// </summary>
        public int SetGlobalVarValue(int varID, string name, int[] dims, string value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetGlbmodVar(varID, name, dims, value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetGlbmodVar: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Reports to SpelGSetComplete that a GSet request is complete for a task, with its error
        /// code.
        /// </summary>
        public int SetGSetComplete(int task, int errCode)
        {
            int returnValue = 0;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelGSetComplete(task, errCode);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelGSetComplete: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return returnValue;
        }

        /// <summary>
        /// Reports to SpelGShowComplete that a GShow request is complete for a form, with its error
        /// code.
        /// </summary>
        public int SetGSShowComplete(int task, string formName, int gshowErrCode)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelGShowComplete(task, formName, gshowErrCode);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelGShowComplete: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Passes the caller's array, typed as object, to SpelSetHOFS with a fixed first argument
        /// of 1, in the same way as SetCalpls.
        /// </summary>
        public int SetHofs(int[] values)
        {
            int returnValue = default;
            Exception excep = null;
            object ArraySource;

            ArraySource = values;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetHOFS(1, ArraySource);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetHOFS: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Forwards the value unchanged to SpelSetSCSmode.
        /// </summary>
        public int SetIncludeProjectInStatus(int value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetSCSmode(value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetSCSmode: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return returnValue;
        }

        /// <summary>
        /// Reports to SpelInputBoxComplete that an input box has finished, passing the entered data
        /// and error code.
        /// </summary>
        public int SetInputBoxComplete(int task, string data, int inputboxErrCode)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelInputBoxComplete(task, data, inputboxErrCode);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelInputBoxComplete: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Sets one output bit. The bit number and value are passed to SpelSetIoBit unchanged.
        /// </summary>
        public int SetIO_OutBit(int bit, int value)
        {
            int returnValue = 0;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetIoBit(bit, value);
            }
            catch (Exception exception2)
            {
                excep = exception2;
                AppMain.Debugger.LogMsg("SpelSetIoBit: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return returnValue;
        }

        /// <summary>
        /// The @ prefix allows the C# keyword byte to be used as a parameter name.
        /// </summary>
        public int SetIO_OutByte(int @byte, int value)
        {
            int returnValue = 0;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetIoOUT(@byte, value);
            }
            catch (Exception exception2)
            {
                excep = exception2;
                AppMain.Debugger.LogMsg("SpelSetIoOUT: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return returnValue;
        }

        /// <summary>
        /// Writes a value to an output word through SpelSetIoOUTW.
        /// </summary>
        public int SetIO_OutWord(int word, int value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetIoOUTW(word, value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetIoOUTW: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            return returnValue;
        }

        /// <summary>
        /// Sends the address, mask and port to SpelSetIPAddress as they are, with no parsing in
        /// this method.
        /// </summary>
        public int SetIPAddressAndMask(string ipAddress, string ipMask, int port)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetIPAddress(ipAddress, ipMask, port);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetIPAddress: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Forwards the robot number and the joints-enabled value to SpelSetJointExist.
        /// </summary>
        public int SetJointsEnabled(int robotNumber, int jointsEnabled)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetJointExist(robotNumber, jointsEnabled);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetJointExist: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Converts a jog distance selection into a jog rate group, sends it with SpelSetJogRateGrp
        /// and logs the result.
        /// </summary>
        public int SetJogDistSelection(int selection)
        {
            int returnValue = 0;     // Explicit assignment of zero is required here, otherwise 'Code flow analysis' identifies dodgy code paths
            int jogGroup = 0;        // Explicit assignment of zero is required here, otherwise 'Code flow analysis' identifies dodgy code paths
            Exception excep = null;

            // The mapping is reversed: selection 0 becomes group 3, 1 becomes 2, 2 becomes 1 and 3
            // becomes 0. Any other selection keeps the initial 0, the same as selection 3.
            switch (selection)
            {
                case 0:
                    jogGroup = 3;
                    break;
                case 1:
                    jogGroup = 2;
                    break;
                case 2:
                    jogGroup = 1;
                    break;
                case 3:
                    jogGroup = 0;
                    break;
            }

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetJogRateGrp(jogGroup);
                // Logs both the result and the chosen group, so the selection-to-group mapping can
                // be checked in the log.
                AppMain.Debugger.LogMsg("SpelSetJogRateGrp: error = " + returnValue + ", jogGroup = " + jogGroup);
            }
            catch (Exception exception3)
            {
                excep = exception3;
                AppMain.Debugger.LogMsg("SpelSetJogRateGrp: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Widens the float jog distances into a six-element double array, sends it with
        /// SpelSetJogRate, then logs the result and the first six input values.
        /// </summary>
        public int SetJogDistValues(float[] values)
        {
            int returnValue = default;
            Exception excep = null;
            object ArraySource;
            object[] Args;
            double[] dblValues;
            int i;

            // The array always has six elements. If fewer values are supplied, the remaining slots
            // stay 0.0.
            dblValues = new double[6];
            for (i = 0; i < values.GetLength(0); i++)
            {
                dblValues[i] = values[i];
            }

            ArraySource = dblValues;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                // Receives the double array as an object rather than the original float array.
                returnValue = SpelIF.SpelSetJogRate(ArraySource);

                // The first slot holds the result and the next six hold the input values, matching
                // the placeholders {0} to {6} in the format string.
                Args = new object[7];
                Args[0] = returnValue;
                Args[1] = values[0];
                Args[2] = values[1];
                Args[3] = values[2];
                Args[4] = values[3];
                Args[5] = values[4];
                Args[6] = values[5];
                AppMain.Debugger.LogMsg(string.Format("SpelSetJogRate: error = {0}, values = {1},{2},{3},{4},{5},{6}", Args));
            }
            catch (Exception exception2)
            {
                excep = exception2;
                AppMain.Debugger.LogMsg("SpelSetJogRate: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Sets the jog mode through SpelSetJogMode. The result is only written to the log, and the
        /// method returns nothing to the caller.
        /// </summary>
        public void SetJogMode(int jogMode, int local)
        {
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                AppMain.Debugger.LogMsg("SpelSetJogMode: start");
                // The log lines before and after this call mark when the call starts and what
                // error it returned.
                int jogError = SpelIF.SpelSetJogMode(jogMode, local);
                AppMain.Debugger.LogMsg("SpelSetJogMode: error = " + jogError + ", jogMode = " + jogMode);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetJogMode: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
        }

        /// <summary>
        /// Sends the jog speed level with SpelSetSpeedLevel and logs the value together with the
        /// result.
        /// </summary>
        public int SetJogSpeed(int jogSpeed)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetSpeedLevel(jogSpeed);
                AppMain.Debugger.LogMsg("SpelSetSpeedLevel(" + jogSpeed + ": error = " + returnValue);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetSpeedLevel: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Sends the language to SpelSetLanguage while holding the mutex. SetControllerLanguage
        /// relies on this method to take the lock.
        /// </summary>
        public int SetLangID(ELangID newLangID)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                // The enum's underlying integer is what SpelSetLanguage receives.
                int newLang = (int)newLangID;
                returnValue = SpelIF.SpelSetLanguage(newLang);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetLanguage: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a local variable, identified by task, call stack entry and variable ID, through
        /// SpelSetLocalVar.
        /// </summary>
        public int SetLocalVarValue(int taskID, int callStackID, int varID, string name, int[] dims, string value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetLocalVar(taskID, callStackID, varID, name, dims, value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetLocalVar (module): " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a memory I/O bit through SpelSetMemioBit.
        /// </summary>
        public int SetMemIO_Bit(int bit, int value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetMemioBit(bit, value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetMemioBit: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a memory I/O byte through SpelSetMemioByte.
        /// </summary>
        public int SetMemIO_Byte(int @byte, int value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetMemioByte(@byte, value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetMemioByte: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a memory I/O word through SpelSetMemioWord.
        /// </summary>
        public int SetMemIO_Word(int word, int value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetMemioWord(word, value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetMemioWord: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Calls the same SpelSetGlbmodVar as SetGlobalVarValue. Only the log label differs.
        /// </summary>
        public int SetModuleVarValue(int varID, string name, int[] dims, string value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetGlbmodVar(varID, name, dims, value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetGlbmodVar (module): " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Reports to SpelMsgBoxComplete that a message box has finished for a task, with its
        /// result and error code.
        /// </summary>
        public int SetMsgBoxComplete(int task, int result, int msgboxErrCode)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelMsgBoxComplete(task, result, msgboxErrCode);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelMsgBoxComplete: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Stores the new name in m_controllerName and sends it with SpelSetControllerName.
        /// </summary>
        public int SetName(string newName)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                // The field is assigned before the call. It keeps the new name even if
                // SpelSetControllerName returns an error or throws.
                m_controllerName = newName;
                returnValue = SpelIF.SpelSetControllerName(m_controllerName);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetControllerName: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Converts the mode to a number and sends it, with the current password, through
        /// SpelSetOprMode. On success it caches the mode. On error it shows a message. In every
        /// case it then refreshes the operation mode status.
        /// </summary>
        public int SetOperationMode(EOperationMode mode)
        {
            int returnValue = default;
            int adjMode;
            Exception excep = null;

            adjMode = 0;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                // Teach becomes 1 and Program becomes 2. Any other mode is sent as the initial 0.
                switch (mode)
                {
                    case EOperationMode.Teach:
                        adjMode = 1;
                        break;
                    case EOperationMode.Program:
                        adjMode = 2;
                        break;
                }
                returnValue = SpelIF.SpelSetOprMode(adjMode, m_currPassword);
                if (returnValue == 0)
                {
                    // The cached mode changes only when SpelSetOprMode returns 0, so after an
                    // error it still holds the previous mode.
                    m_operationMode = mode;
                }
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetOprMode: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }

            // The error message is shown after the mutex has been released, so the lock is not
            // held while the message is up.
            if (returnValue != 0)
            {
                ecCore.MsgBox(beldaNor.CCaptions.GetCaption(3093) + ("\n\n" + AppMain.Controller.GetErrorMsg(returnValue)));
            }

            // Runs after both success and failure, so the displayed status is refreshed either
            // way.
            AppMain.UpdateOprModeStatus();
            return returnValue;
        }

        /// <summary>
        /// Sends the new password with SpelSetPassWord, using a fixed first argument of 0.
        /// m_currPassword is not changed here.
        /// </summary>
        public int SetPassword(string newPassword)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetPassWord(0, newPassword);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetPassWord: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a preserved variable through SpelSetPreserveVar, following the same mutex and
        /// logging pattern as the global and module variable setters.
        /// </summary>
        public int SetPreservedVarValue(int varID, string name, int[] dims, string value)
        {
            int returnValue = default;
            Exception excep = null;

            // Begin critical section
            WaitSpelIFMutex();
            try
            {
                returnValue = SpelIF.SpelSetPreserveVar(varID, name, dims, value);
            }
            catch (Exception exception1)
            {
                excep = exception1;
                AppMain.Debugger.LogMsg("SpelSetPreserveVar: " + excep.ToString());
            }
            finally
            {
                ReleaseSpelIFMutex();
            }
            return returnValue;
        }
        #endregion
    }
}
