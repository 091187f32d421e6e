/*
 * Wraps calls to the SpelIF controller interface so that each one runs while holding the SpelIF
 * mutex, and turns the raw replies into .NET values. Most methods follow the same pattern:
 * WaitSpelIFMutex before the try, the interface call inside it, a logged and swallowed exception,
 * and ReleaseSpelIFMutex in finally, so every wait is paired with a release even on an early
 * return. They return the interface's error code, where 0 means success. Because exceptions are
 * swallowed, the returned code is whatever was assigned before the throw, which is 0 when the call
 * itself throws. The variable-info methods unpack fixed-size binary records, GetProfinetInfo
 * unpacks one fixed layout, and a few helpers map enums, captions and jog axes to names or numbers
 * without touching the controller.
 */
namespace beldaTo {
    public partial class CController {
        // Methods
        public CController.SVarInfo[] GetLocalVarInfo(int taskID, int callStackID)
        {
            // Returns one entry per local variable visible in the given task and call stack frame.
            // The controller replies with a count and a byte array of packed fixed-size records,
            // which are decoded here field by field in order.
            System.IO.BinaryReader reader = null;
            int index = 0;
            CController.SVarInfo[] infos = null;
            int pos = 0;
            byte[] buffer = null;
            int count = 0;
            int length = 0;
            byte[] bytes = null;
            int padding = 0;
            System.IO.MemoryStream stream = null;
            object varInfo = null;
            this.WaitSpelIFMutex();
            try
            {
                // A 33-byte scratch buffer is reused for both name fields of every record and for
                // the trailing skip bytes.
                buffer = new byte[0x21];
                int error = this.SpelIF.SpelGetLocalVarInfo(taskID, callStackID, out count, out varInfo);
                // A count of 0 returns null rather than an empty array; the finally block still
                // releases the mutex on this early return.
                if (count == 0)
                {
                    return null;
                }
                bytes = (byte[]) varInfo;
                length = bytes.GetLength(0);
                // The stream covers the whole reply, and the reader walks it one record after
                // another, so each record must be read to its full width or every later record
                // will be misaligned.
                stream = new System.IO.MemoryStream(bytes, 0, length);
                reader = new System.IO.BinaryReader(stream);
                infos = new CController.SVarInfo[count];
                for (index = 0; index < count; index++)
                {
                    // Each record is 108 bytes: a 33-byte name, 1 flag byte, 2 type bytes, 2 scope
                    // bytes, 2 padding bytes, seven 4-byte integers, 4 padding bytes, a 33-byte
                    // program name and 3 trailing bytes (33+1+2+2+2+28+4+33+3 = 108).
                    reader.Read(buffer, 0, 0x21);
                    length = 0x21;
                    // The name is NUL-terminated inside its fixed field: the first zero byte sets
                    // the length, for example "abc" followed by 0 gives length 3. If no zero byte
                    // appears, all 33 bytes are decoded.
                    for (pos = 0; pos < 0x21; pos++)
                    {
                        if (buffer[pos] == 0)
                        {
                            length = pos;
                            break;
                        }
                    }
                    infos[index].VarName = System.Text.Encoding.ASCII.GetString(buffer, 0, length);
                    infos[index].VarRefFlags = reader.ReadByte();
                    infos[index].VarType = reader.ReadUInt16();
                    // Scope is read as a signed 16-bit value and cast to ushort, so the bit
                    // pattern is kept; -1 becomes 65535.
                    infos[index].VarScope = (ushort) reader.ReadInt16();
                    // The padding values are read only to move the reader past the alignment bytes
                    // and are not stored.
                    padding = reader.ReadInt16();
                    infos[index].VarID = reader.ReadInt32();
                    infos[index].NumOfDims = reader.ReadInt32();
                    infos[index].UBound1 = reader.ReadInt32();
                    infos[index].UBound2 = reader.ReadInt32();
                    infos[index].UBound3 = reader.ReadInt32();
                    infos[index].TaskID = reader.ReadInt32();
                    infos[index].StackID = reader.ReadInt32();
                    padding = reader.ReadInt16();
                    padding = reader.ReadInt16();
                    // The program name uses the same 33-byte NUL-terminated field as the variable
                    // name, and it is decoded the same way.
                    reader.Read(buffer, 0, 0x21);
                    length = 0x21;
                    for (pos = 0; pos < 0x21; pos++)
                    {
                        if (buffer[pos] == 0)
                        {
                            length = pos;
                            break;
                        }
                    }
                    infos[index].ProgName = System.Text.Encoding.ASCII.GetString(buffer, 0, length);
                    // These 3 bytes finish the 108-byte record, so the next iteration starts at
                    // the next record's name.
                    reader.Read(buffer, 0, 3);
                }
            }
            catch (System.Exception exception)
            {
                // If decoding throws partway through, the array is still returned, holding the
                // entries filled so far with default values after them; it is null if the throw
                // came before the array was allocated.
                this.AppMain.Debugger.LogMsg("SpelGetLocalVarInfo: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return infos;
        }

        /// <summary>
        /// Reads one local variable's value as text. The variable is picked by task, call stack
        /// frame, variable ID, name and array indices, as given by GetLocalVarInfo.
        /// </summary>
        public int GetLocalVarValue(int taskID, int callStackID, int varID, string name, int[] dims, ref string value)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelGetLocalVar(taskID, callStackID, varID, name, dims, out value);
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetLocalVar: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Reads a single memory I/O bit into value. On a caught exception, value keeps what the
        /// caller passed in.
        /// </summary>
        public int GetMemIO_Bit(int bit, ref int value)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                int bitValue;
                error = this.SpelIF.SpelGetMemioBit(bit, out bitValue);
                value = bitValue;
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetMemioBit: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Single-byte form of GetMemIO_Bytes: value is written only when the result is 0, so on
        /// failure the caller's value is kept.
        /// </summary>
        public int GetMemIO_Byte(int port, ref int value)
        {
            int[] values = null;
            values = new int[1];
            int memIO_Bytes = this.GetMemIO_Bytes(port, 1, values);
            if (memIO_Bytes == 0)
            {
                value = values[0];
            }
            return memIO_Bytes;
        }

        /// <summary>
        /// Reads count consecutive memory I/O bytes starting at firstByte and widens each one into
        /// values, which must hold at least count entries.
        /// </summary>
        public int GetMemIO_Bytes(int firstByte, int count, int[] values)
        {
            int error = 0;
            int index = 0;
            byte[] buffer = null;
            object varInfo = null;
            buffer = new byte[count];
            this.WaitSpelIFMutex();
            try
            {
                // The preallocated buffer is passed through the out object, but the array copied
                // from is the one the controller hands back.
                varInfo = buffer;
                error = this.SpelIF.SpelGetMemioByte(firstByte, count, out varInfo);
                buffer = (byte[]) varInfo;
                // The loop trusts count rather than the returned array's length, so a shorter
                // reply raises IndexOutOfRangeException, which the catch below logs.
                for (index = 0; index < count; index++)
                {
                    values[index] = buffer[index];
                }
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetMemioByte: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Single-word form of GetMemIO_Words; value changes only when the result is 0.
        /// </summary>
        public int GetMemIO_Word(int port, ref int value)
        {
            int[] values = null;
            values = new int[1];
            int memIO_Words = this.GetMemIO_Words(port, 1, values);
            if (memIO_Words == 0)
            {
                value = values[0];
            }
            return memIO_Words;
        }

        /// <summary>
        /// Reads count 16-bit memory I/O words from firstWord into values. Each unsigned word is
        /// widened to int, so 0xFFFF becomes 65535 and not -1.
        /// </summary>
        public int GetMemIO_Words(int firstWord, int count, int[] values)
        {
            int error = 0;
            int index;
            ushort[] words = null;
            object varInfo = null;
            this.WaitSpelIFMutex();
            try
            {
                varInfo = words;
                error = this.SpelIF.SpelGetMemioWord(firstWord, count, out varInfo);
                words = (ushort[]) varInfo;
                for (index = 0; index < count; index++)
                {
                    values[index] = words[index];
                }
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetMemioWord: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Reads a global or module variable's value as text, picked by variable ID, name and array
        /// indices.
        /// </summary>
        public int GetModuleVarValue(int varID, string name, int[] dims, ref string value)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelGetGlbmodVar(varID, name, dims, out value);
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetGlbmodVar: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Replaces the caller's array with the one the controller returns, so the length of the
        /// input array does not limit the result.
        /// </summary>
        public int GetMotorAmpData(ref int[] values)
        {
            int error = 0;
            object data = null;
            this.WaitSpelIFMutex();
            try
            {
                data = values;
                error = this.SpelIF.SpelGetMotorAmp(1, out data);
                values = (int[]) data;
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetMotorAmp: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        public string GetName()
        {
            return this.m_controllerName;
        }

        /// <summary>
        /// The password always leaves as a string: it is set to "" first and reset to "" if the
        /// controller returns null.
        /// </summary>
        public int GetPassword(ref string password)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                password = "";
                error = this.SpelIF.SpelGetPassWord(0, out password);
                if (password == null)
                {
                    password = "";
                }
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetPassWord: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Same decoding as GetLocalVarInfo, with the same 108-byte record layout, but for
        /// preserved variables, which need no task or call stack.
        /// </summary>
        public CController.SVarInfo[] GetPreserveVarInfo()
        {
            System.IO.BinaryReader reader = null;
            int index = 0;
            CController.SVarInfo[] infos = null;
            int pos = 0;
            byte[] buffer = null;
            int count = 0;
            int length = 0;
            byte[] bytes = null;
            int padding = 0;
            System.IO.MemoryStream stream = null;
            object varInfo = null;
            this.WaitSpelIFMutex();
            try
            {
                buffer = new byte[0x21];
                int error = this.SpelIF.SpelGetPreserveVarInfo(out count, out varInfo);
                // A count of 0 gives null, not an empty array.
                if (count == 0)
                {
                    return null;
                }
                bytes = (byte[]) varInfo;
                length = bytes.GetLength(0);
                stream = new System.IO.MemoryStream(bytes, 0, length);
                reader = new System.IO.BinaryReader(stream);
                infos = new CController.SVarInfo[count];
                for (index = 0; index < count; index++)
                {
                    // The name field is NUL-terminated within its 33 bytes, like the local
                    // variable records.
                    reader.Read(buffer, 0, 0x21);
                    length = 0x21;
                    for (pos = 0; pos < 0x21; pos++)
                    {
                        if (buffer[pos] == 0)
                        {
                            length = pos;
                            break;
                        }
                    }
                    infos[index].VarName = System.Text.Encoding.ASCII.GetString(buffer, 0, length);
                    infos[index].VarRefFlags = reader.ReadByte();
                    infos[index].VarType = reader.ReadUInt16();
                    infos[index].VarScope = (ushort) reader.ReadInt16();
                    padding = reader.ReadInt16();
                    infos[index].VarID = reader.ReadInt32();
                    infos[index].NumOfDims = reader.ReadInt32();
                    infos[index].UBound1 = reader.ReadInt32();
                    infos[index].UBound2 = reader.ReadInt32();
                    infos[index].UBound3 = reader.ReadInt32();
                    infos[index].TaskID = reader.ReadInt32();
                    infos[index].StackID = reader.ReadInt32();
                    padding = reader.ReadInt16();
                    padding = reader.ReadInt16();
                    reader.Read(buffer, 0, 0x21);
                    length = 0x21;
                    for (pos = 0; pos < 0x21; pos++)
                    {
                        if (buffer[pos] == 0)
                        {
                            length = pos;
                            break;
                        }
                    }
                    infos[index].ProgName = System.Text.Encoding.ASCII.GetString(buffer, 0, length);
                    // These 3 bytes complete the 108-byte record, so the next record starts
                    // aligned.
                    reader.Read(buffer, 0, 3);
                }
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetPreserveVarInfo: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return infos;
        }

        /// <summary>
        /// Reports the capacity and the space in use of the preserved variable area through the two
        /// ref parameters.
        /// </summary>
        public int GetPreserveData(ref int maxSize, ref int usedSize)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelGetPreserveAmount(out maxSize, out usedSize);
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetPreserveAmount: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Reads one preserved variable's value as text, picked by variable ID, name and array
        /// indices.
        /// </summary>
        public int GetPreservedVarValue(int varID, string name, int[] dims, ref string value)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelGetPreserveVar(varID, name, dims, out value);
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetPreserveVar: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Fills a PROFINET settings structure. In simulation it uses fixed values; otherwise it
        /// decodes one binary reply from the controller.
        /// </summary>
        public int GetProfinetInfo(ref CController.SProfinetInfo info)
        {
            int error = 0;
            System.IO.BinaryReader reader = null;
            byte[] buffer = null;
            System.Net.IPAddress address = null;
            object[] macBytes;
            byte[] bytes = null;
            bool dhcpEnabled;
            int result;
            System.IO.MemoryStream stream = null;
            object varInfo = null;
            // A single IPAddress instance is reused; setting Address and calling ToString turns
            // each 32-bit field into dotted text.
            address = new System.Net.IPAddress((long) 0);
            // In simulation mode (any fieldbus type other than None) fixed values are returned
            // and the controller is not queried. IP, host and domain fields are left as the caller
            // passed them.
            if (this.m_simFbusType != CController.EFbusType.None)
            {
                // Only the byte counts, station type and MAC address are set here, and the result
                // is 0 without the mutex being taken.
                info.FbusInByteCount = 0x20;
                info.FbusOutByteCount = 0x20;
                info.StationType = "RC180-PROFINET-IO";
                info.MACAddress = "00-11-22-33-44-55";
                result = 0;
            }
            else
            {
                this.WaitSpelIFMutex();
                try
                {
                    error = this.SpelIF.SpelGetProfiNetS(1, ref varInfo);
                    if (error == 0)
                    {
                        buffer = new byte[0x41];
                        bytes = (byte[]) varInfo;
                        int length = bytes.Length;
                        stream = new System.IO.MemoryStream(bytes, 0, length);
                        reader = new System.IO.BinaryReader(stream);
                        address.Address = (long) reader.ReadUInt32();
                        info.IPAddress = address.ToString();
                        address.Address = (long) reader.ReadUInt32();
                        info.IPMask = address.ToString();
                        address.Address = (long) reader.ReadUInt32();
                        info.IPGateway = address.ToString();
                        address.Address = (long) reader.ReadUInt32();
                        info.DNS1 = address.ToString();
                        address.Address = (long) reader.ReadUInt32();
                        info.DNS2 = address.ToString();
                        // The 6 MAC bytes are boxed into an object array so that string.Format can
                        // print each one as two hex digits, for example 00-1A-2B-3C-4D-5E.
                        reader.Read(buffer, 0, 6);
                        macBytes = new object[6];
                        macBytes[0] = buffer[0];
                        macBytes[1] = buffer[1];
                        macBytes[2] = buffer[2];
                        macBytes[3] = buffer[3];
                        macBytes[4] = buffer[4];
                        macBytes[5] = buffer[5];
                        info.MACAddress = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", macBytes);
                        info.Timeout = reader.ReadInt16();
                        // The text fields decode their full field width (65, 49, 65 and 65 bytes),
                        // so any NUL bytes after the text stay in the strings, unlike the
                        // variable-name decoding above.
                        reader.Read(buffer, 0, 0x41);
                        info.HostName = System.Text.Encoding.ASCII.GetString(buffer, 0, 0x41);
                        // The 7-byte, 7-byte, 7-byte and 5-byte reads that follow the text fields
                        // only move past gap bytes between fields; their contents are overwritten.
                        reader.Read(buffer, 0, 7);
                        reader.Read(buffer, 0, 0x31);
                        info.DomainName = System.Text.Encoding.ASCII.GetString(buffer, 0, 0x31);
                        reader.Read(buffer, 0, 7);
                        reader.Read(buffer, 0, 0x41);
                        info.StationName = System.Text.Encoding.ASCII.GetString(buffer, 0, 0x41);
                        reader.Read(buffer, 0, 7);
                        reader.Read(buffer, 0, 0x41);
                        info.StationType = System.Text.Encoding.ASCII.GetString(buffer, 0, 0x41);
                        reader.Read(buffer, 0, 5);
                        info.DAPMode = reader.ReadInt16();
                        // Any nonzero 32-bit value counts as DHCP enabled.
                        if (reader.ReadInt32() != 0)
                        {
                            dhcpEnabled = true;
                        }
                        else
                        {
                            dhcpEnabled = false;
                        }
                        info.DHCPEnabled = dhcpEnabled;
                        info.FbusInByteCount = reader.ReadInt16();
                        info.FbusOutByteCount = reader.ReadInt16();
                    }
                }
                catch (System.Exception exception)
                {
                    this.AppMain.Debugger.LogMsg("SpelGetProfiNetS: " + exception.ToString());
                    // Unlike the other wrappers, an exception here is also shown to the user in a
                    // message box with its stack trace.
                    ecCore.MsgBox(string.Format("Exception in GetProfinetInfo:\n\n{0}\n\n{1}", exception.Message, exception.StackTrace), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                finally
                {
                    this.ReleaseSpelIFMutex();
                }
                // When error is nonzero, nothing in info was changed by this method.
                result = error;
            }
            return result;
        }

        /// <summary>
        /// Reads the project name and GUID stored on the controller.
        /// </summary>
        public int GetProjectNameAndGUID(ref string name, ref string GUID)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelGetProjectName(out name, out GUID);
                // The specific code 0x450 is turned into success with both strings empty, so
                // callers see no error for that case.
                if (error == 0x450)
                {
                    name = "";
                    GUID = "";
                    error = 0;
                }
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetProjectName: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Fills values with 13 position numbers, so values needs at least 13 entries. The layout
        /// depends on m_firmware1800.
        /// </summary>
        public int GetRealPos(int mode, int local, float[] values)
        {
            int error = 0;
            int index;
            double[] realPos = null;
            double[] currPos = null;
            object currData = null;
            object realData = null;
            this.WaitSpelIFMutex();
            try
            {
                if (this.m_firmware1800)
                {
                    // With this firmware the reply has 19 doubles. Entries 0 to 5 go across
                    // unchanged, and the next seven come from source indexes 9, 10, 11, 13, 12, 15
                    // and 14, in that order.
                    realPos = new double[0x13];
                    realData = realPos;
                    error = this.SpelIF.SpelGetRealPos(mode, local, ref realData);
                    this.AppMain.Debugger.LogMsg(string.Format("SpelGetRealPos: error = {0}", error));
                    if (error == 0)
                    {
                        realPos = (double[]) realData;
                        for (index = 0; index < 6; index++)
                        {
                            values[index] = (float) realPos[index];
                        }
                        values[6] = (float) realPos[9];
                        values[7] = (float) realPos[10];
                        values[8] = (float) realPos[11];
                        // Indexes 13 and 12, and also 15 and 14, are taken in swapped order, so
                        // values[9] comes from 13 and values[10] from 12.
                        values[9] = (float) realPos[13];
                        values[10] = (float) realPos[12];
                        values[11] = (float) realPos[15];
                        values[12] = (float) realPos[14];
                    }
                }
                else
                {
                    // On the other path the controller gives 11 doubles, which fill values 0 to
                    // 10.
                    currPos = new double[11];
                    currData = currPos;
                    error = this.SpelIF.SpelGetCurrPos(mode, local, out currData);
                    this.AppMain.Debugger.LogMsg(string.Format("SpelGetRealPos: error = {0}", error));
                    if (error == 0)
                    {
                        currPos = (double[]) currData;
                        for (index = 0; index < 11; index++)
                        {
                            values[index] = (float) currPos[index];
                        }
                    }
                    // These two slots are zeroed even when error is nonzero, while slots 0 to 10
                    // keep the caller's contents in that case.
                    values[11] = 0f;
                    values[12] = 0f;
                }
            }
            catch (System.Exception exception)
            {
                // The log label differs from the one used on success, but this catch covers both
                // paths.
                this.AppMain.Debugger.LogMsg("SpelGetCurrPos: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Reads the torque of one joint into torque by ref and logs the error code of every call.
        /// </summary>
        public int GetRealTorque(int jointNumber, ref double torque)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelGetRealTorque(jointNumber, ref torque);
                this.AppMain.Debugger.LogMsg(string.Format("SpelGetRealTorque: error = {0}", error));
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetRealTorque: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Reads a manipulator's model name, name, serial and type code, then casts the integer
        /// type into ERobotType.
        /// </summary>
        public int GetRobotInfo(int robotNumber, ref string modelName, ref string name, ref string serial, ref beldaNor.ERobotType type)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                // The strings are cleared before the call so that a throw does not leave the
                // caller's old values behind.
                modelName = null;
                name = null;
                serial = null;
                int robotType = 0;
                error = this.SpelIF.SpelGetManipulator(robotNumber, out modelName, out name, out serial, out robotType);
                this.AppMain.Debugger.LogMsg("SpelGetManipulator, error = " + error.ToString());
                type = (beldaNor.ERobotType) robotType;
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetManipulator: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            // This runs after the mutex has been released. Any nonzero error, whether from the
            // call or assigned before a throw, blanks all three strings and sets type to -1.
            if (error != 0)
            {
                modelName = "";
                name = "";
                serial = "";
                type = (beldaNor.ERobotType) (-1);
            }
            return error;
        }

        /// <summary>
        /// Maps a 1-based task index to a SPEL task ID. Indexes up to 16 are kept as they are;
        /// larger ones start at 0x101, so 17 gives 257 and 20 gives 260.
        /// </summary>
        public int GetSpelTaskID(int taskIndex)
        {
            int taskID;
            if (taskIndex > 0x10)
            {
                taskID = (taskIndex - 0x10) + 0x101 - 1;
            }
            else
            {
                taskID = taskIndex;
            }
            return taskID;
        }

        /// <summary>
        /// Looks up a localized caption for a robot part.
        /// </summary>
        public string GetRobotPartName(CController.ERobotPartType partType)
        {
            int captionID = 0;
            // The switch tests partType minus 1, so each case label is compared with the shifted
            // value and not with the incoming one. A value that matches no label leaves captionID
            // at 0 for GetCaption.
            CController.ERobotPartType type = partType - 1;
            switch (type)
            {
                case 0:
                {
                    captionID = 0xd6f;
                    break;
                }
                case CController.ERobotPartType.Battery:
                {
                    captionID = 0xd7d;
                    break;
                }
                case CController.ERobotPartType.TimingBelt:
                {
                    captionID = 0xd6e;
                    break;
                }
                case CController.ERobotPartType.Grease:
                {
                    captionID = 0xd7e;
                    break;
                }
                case CController.ERobotPartType.Motor:
                {
                    captionID = 0xd7c;
                    break;
                }
                case CController.ERobotPartType.Gear:
                {
                    captionID = 0xd7f;
                    break;
                }
            }
            return beldaNor.CCaptions.GetCaption(captionID);
        }

        /// <summary>
        /// Reads the controller's USB speed into usbSpeed.
        /// </summary>
        public int GetUSBSpeed(ref int usbSpeed)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelGetUsbSpeed(out usbSpeed);
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetUsbSpeed: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Returns a display name for a task status; a status not listed returns null.
        /// </summary>
        public string GetTaskStatusName(CController.ETaskStatus status)
        {
            string name = null;
            switch (status)
            {
                case CController.ETaskStatus.Quit:
                {
                    name = "Quit";
                    break;
                }
                case CController.ETaskStatus.Run:
                {
                    name = "Run";
                    break;
                }
                case CController.ETaskStatus.Aborted:
                {
                    name = "Aborted";
                    break;
                }
                case CController.ETaskStatus.Finished:
                {
                    name = "Finished";
                    break;
                }
                case CController.ETaskStatus.Breakpoint:
                {
                    name = "Breakpoint";
                    break;
                }
                case CController.ETaskStatus.Halt:
                {
                    name = "Halt";
                    break;
                }
                case CController.ETaskStatus.Pause:
                {
                    name = "Pause";
                    break;
                }
                case CController.ETaskStatus.Step:
                {
                    name = "Step";
                    break;
                }
                case CController.ETaskStatus.Walk:
                {
                    name = "Walk";
                    break;
                }
                case CController.ETaskStatus.Error:
                {
                    name = "Error";
                    break;
                }
                case CController.ETaskStatus.Waiting:
                {
                    // Waiting is shown as "Wait", the only name here that differs from its enum
                    // member name.
                    name = "Wait";
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// Returns a display name for the three task types; any other value returns null.
        /// </summary>
        public string GetTaskTypeName(CController.ETaskType type)
        {
            string name = null;
            if (type == CController.ETaskType.Normal)
            {
                name = "Normal";
            }
            else if (type == CController.ETaskType.NoPause)
            {
                name = "NoPause";
            }
            else if (type == CController.ETaskType.NoEmgAbort)
            {
                name = "NoEmgAbort";
            }
            return name;
        }

        /// <summary>
        /// Reads the virtual controller settings. The reply is an int array whose element 0 is
        /// performance and element 1 is interval, the reverse of the parameter order.
        /// </summary>
        public int GetVirtualSettings(ref int interval, ref int performance)
        {
            int error;
            int[] settings = null;
            object data = null;
            error = 0;
            settings = null;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelGetVirtualController(ref data);
                // The outputs are written only on success, and they keep the caller's values
                // otherwise.
                if (error == 0)
                {
                    settings = (int[]) data;
                    performance = settings[0];
                    interval = settings[1];
                }
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelGetVirtualController: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Halts one task and logs the error together with the task ID.
        /// </summary>
        public int Halt(int taskID)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelHaltTask(taskID);
                this.AppMain.Debugger.LogMsg(("SpelHaltTask, error = " + error.ToString()) + ", task = " + taskID.ToString());
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelHaltTask: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Imports the src file to dest on the controller, and mustRestart reports whether the
        /// controller asks for a restart.
        /// </summary>
        public int ImportFile(string src, string dest, ref bool mustRestart)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelImportFile(src, dest, out mustRestart);
                this.AppMain.Debugger.LogMsg("SpelImportFile, error = " + error.ToString() + ", src = " + src);
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelImportFile: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Imports the operating system file at path.
        /// </summary>
        public int ImportOS(string path)
        {
            int error = 0;
            this.WaitSpelIFMutex();
            try
            {
                error = this.SpelIF.SpelImportOS(path);
            }
            catch (System.Exception exception)
            {
                this.AppMain.Debugger.LogMsg("SpelImportOS: " + exception.ToString());
            }
            finally
            {
                this.ReleaseSpelIFMutex();
            }
            return error;
        }

        /// <summary>
        /// Sets up the two worker pipelines. Each gets its queue and its auto-reset event before
        /// its thread starts, so the thread finds them in place from its first run.
        /// </summary>
        public bool Initialize()
        {
            this.m_spelCmdQue = new CController.CSpelCmdQue();
            // The event starts unsignaled, so SpelCmdThread can wait on it until work is posted,
            // and each signal releases one wait.
            this.m_spelCmdReadyEvent = new System.Threading.AutoResetEvent(false);
            // Neither thread is marked as a background thread here, and the method always returns
            // true.
            this.m_spelCmdThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.SpelCmdThread));
            this.m_spelCmdThread.Start();
            this.m_guibEventQue = new CController.CGUIBEventQue();
            this.m_guibEventReadyEvent = new System.Threading.AutoResetEvent(false);
            this.m_guibEventThread = new System.Threading.Thread(new System.Threading.ThreadStart(this.GUIBEventThread));
            this.m_guibEventThread.Start();
            return true;
        }

        /// <summary>
        /// A trial version reports every option as enabled. Otherwise the first Options entry with
        /// a matching ID decides, and an ID not in the list counts as disabled.
        /// </summary>
        public bool IsOptionEnabled(CController.EOptions optionID)
        {
            int index;
            if (ecCore.TrialVersion)
            {
                return true;
            }
            for (index = 0; index < this.Options.Length; index++)
            {
                if (this.Options[index].OptionID == optionID)
                {
                    return this.Options[index].Enabled;
                }
            }
            return false;
        }

        /// <summary>
        /// The controller project matches the PC project only if the names are equal ignoring case
        /// and the GUIDs compare equal with !=.
        /// </summary>
        public bool IsProjectSameAsPCProject()
        {
            bool same = false;
            if ((string.Compare(this.m_controllerProjectName, this.AppMain.Project.Name, true) != 0) || (this.m_controllerProjectGUID != this.AppMain.Project.GUID))
            {
                same = false;
            }
            else
            {
                same = true;
            }
            return same;
        }

        /// <summary>
        /// Starts a jog from a button caption made of a sign character and an axis name. "+X" gives
        /// plus = true and axis 7, and "-J3" gives plus = false and axis 3.
        /// </summary>
        public bool JogRobot(string caption, CController.EJogCommand jogCommand)
        {
            int axis;
            string axisName;
            int error;
            string sign = null;
            axisName = null;
            axis = 0;
            // A caption shorter than one character makes Substring throw, and that exception is
            // not caught here.
            sign = caption.Substring(0, 1);
            // Any first character other than "+" is treated as the minus direction.
            bool plus = sign == "+";
            axisName = caption.Substring(1);
            // Cartesian names X to W map to 7 to 12 and joints J1 to J6 map to 1 to 6. An
            // unrecognized name leaves axis at 0, which is still passed to StartJog.
            if (axisName == "X")
            {
                axis = 7;
            }
            else if (axisName == "Y")
            {
                axis = 8;
            }
            else if (axisName == "Z")
            {
                axis = 9;
            }
            else if (axisName == "U")
            {
                axis = 10;
            }
            else if (axisName == "V")
            {
                axis = 11;
            }
            else if (axisName == "W")
            {
                axis = 12;
            }
            else if (axisName == "J1")
            {
                axis = 1;
            }
            else if (axisName == "J2")
            {
                axis = 2;
            }
            else if (axisName == "J3")
            {
                axis = 3;
            }
            else if (axisName == "J4")
            {
                axis = 4;
            }
            else if (axisName == "J5")
            {
                axis = 5;
            }
            else if (axisName == "J6")
            {
                axis = 6;
            }
            error = this.StartJog(jogCommand, axis, plus);
            if (error != 0)
            {
                // A failed StartJog is reported to the user with the text from MakeErrMsg, and the
                // method returns false.
                ecCore.MsgBox(this.MakeErrMsg(error));
            }
            return (error == 0);
        }
    }
}
