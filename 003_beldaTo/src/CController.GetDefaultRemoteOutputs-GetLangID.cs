using System;
using System.Text;
using System.Threading;
using System.IO;
using System.Net;
using System.Diagnostics;
using WBPROXYLib;

	namespace beldaTo
{

	public partial class CController
{
  // Get get default remote outputs
  // Returns error code
  public int GetDefaultRemoteOutputs(int type, ref int[] values)
  { int error = 0;
    Exception except = null;
    object oValues = null;

		// The SpelIF mutex serializes every controller call. Releasing it in finally keeps it from
		// staying held when the call throws.
		WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetRemoteOutDef(type, out oValues);
			// values is replaced only on success; on failure the caller's array is left as it was.
			if(error == 0) values = (int[])oValues;
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetRemoteOutDef: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Get default weight setting and length of robot arm
  // Returns error code
  // weight = weight setting, kg
  // length = length of robot arm, mm
  public int GetDefaultWeight(ref float weight, ref float length)
  { int error = 0;
    Exception except = null;
    double pLength, pWeight;

    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetDefaultWeigth(1, out pWeight, out pLength);
			// The controller reports doubles; they are narrowed to float only on success,
			// otherwise weight and length keep their previous values.
			if(error == 0) {
				weight = (float)pWeight;
				length = (float)pLength;
			}
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetDefaultWeigth: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Get XY limits
  // Returns error code
  public int GetDefaultXYLim(float[] values)
  { int error = 0;
    Exception except = null;
    double[] d;
    int i;
    object oData = null;

    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetDefaultXYLim(1, out oData);
			AppMain.Debugger.LogMsg("SpelGetDefaultXyLim, error = " + error.ToString());
			if(error == 0) {
				d = (double[])oData;
				// The number of limits copied is set by the caller's array length, not by the
				// controller's array, so values must not be longer than what the controller
				// returns.
				for(i = 0; i < values.GetLength(0); ++i) {
					values[i] = (float)d[i];
				}
			}
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetDefaultXYLim: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Get the ethernet parameters
  // Returns error code
  public int GetEnetIPInfo(ref SEnetIPInfo info)
  { int error = 0;
    BinaryReader reader;
    byte[] b = null;
    IPAddress address;
    object[] areg;
    byte[] buf;
    bool arp, dhcp;
    Exception except = null;
    MemoryStream ms;
    object pBuf = null;

    address = new IPAddress(0);
    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetEtherNetIP(out pBuf);
			if(error == 0) {
				// Scratch buffer sized for the longest fixed-length field read below, the 65-byte
				// host name; it is reused for the MAC and domain name fields.
				b = new byte[65];
				buf = (byte[])pBuf;
				int size = buf.GetLength(0);
				ms = new MemoryStream(buf, 0, size);
				reader = new BinaryReader(ms);
				// The record is read strictly in order: five 32-bit addresses (IP, mask, gateway,
				// DNS1, DNS2), 6 MAC bytes, a 16-bit timeout, a 65-byte host name, a 49-byte
				// domain name, then two 32-bit flags for ARP and DHCP. Reordering any read shifts
				// every field after it.
				address.Address = reader.ReadUInt32();
				info.IPAddress = address.ToString();
				address.Address = reader.ReadUInt32();
				info.IPMask = address.ToString();
				address.Address = reader.ReadUInt32();
				info.IPGateway = address.ToString();
				address.Address = reader.ReadUInt32();
				info.DNS1 = address.ToString();
				address.Address = reader.ReadUInt32();
				info.DNS2 = address.ToString();
				reader.Read(b, 0, 6);
				areg = new object[6];
				// The MAC bytes are boxed into an object array so that string.Format picks them up
				// as separate arguments, giving text such as 00-1A-2B-3C-4D-5E.
				areg[0] = b[0];  areg[1] = b[1];  areg[2] = b[2];
				areg[3] = b[3];  areg[4] = b[4];  areg[5] = b[5];
				info.MACAddress = string.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", areg);
				info.Timeout = reader.ReadInt16();
				reader.Read(b, 0, 65);
				info.HostName = Encoding.ASCII.GetString(b, 0, 65);
				reader.Read(b, 0, 49);
				info.DomainName = Encoding.ASCII.GetString(b, 0, 49);
				// Any nonzero value counts as enabled, not only 1.
				if(reader.ReadInt32() != 0) arp = true;
				else arp = false;
				info.ArpEnabled = arp;
				if(reader.ReadInt32() != 0) dhcp = true;
				else dhcp = false;
				info.DHCPEnabled = dhcp;
			}
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetEtherNetIP: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Get a list of files in the specified folder
  // Returns error code
  public int GetEnumFiles(string folder, string filter, ref string[] files)
  { int error = 0;
    Exception except = null;
		int count;
		object list;

    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelEnumFiles(folder, filter, out count, out list);
			// On success files is replaced with the controller's list; count is not used.
			files = (string[])list;
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelEnumFiles: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
// Get information about robots
// Returns error code
// driveUnit = drive group to test
// ignoreAmps = if true, then don't consider difference in robot amp size, otherwise "normal" and "high output" robot arms
//    are considered to be different model names.
// robotInfo[] = array of robots found in the drive group. If none, then returns zero length array.
	public int GetEnumRobotInfo(int driveUnit, bool ignoreAmps, ref SRobotInfo[] robotInfo)
{ int Result = 0;
	int i;
	BinaryReader reader;
	int index, j;
	byte[] name = null;
	object list;
	byte[] buf;
	int len;
	int robots;
	Exception except = null;
	MemoryStream MS;

  WaitSpelIFMutex();
	try {
		name = new byte[16];
  	list = null;
    Result = SpelIF.SpelEnumRobotTypes(driveUnit, ignoreAmps, out list);
    buf = (byte [])list;
    len = buf.GetLength(0);
    MS = new MemoryStream(buf, 0, len);
    reader = new BinaryReader(MS);
    // Get robots that are included
    robots = len / 42;
    robotInfo = new SRobotInfo[robots];
    for(i = 0; i < robots; ++i) {
      reader.Read(name, 0, 16);
      // The name is zero-terminated inside its 16-byte field; if no zero byte is found, all 16
      // bytes are used.
      len = 16;
      for(j = 0; j < 16; ++j) {
        if(name[j] == 0) { len = j;  break; }
      }
      robotInfo[i].modelName = Encoding.ASCII.GetString(name, 0, len);
      robotInfo[i].type = reader.ReadInt16();
      robotInfo[i].xLength = reader.ReadDouble();
      robotInfo[i].yLength = reader.ReadDouble();
      robotInfo[i].zLength = reader.ReadDouble();
    }
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelEnumRobotTypes: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
	return Result;
}
  // Get an error message corresponding to the error code
  // Returns error message
	public string GetErrorMsg(int errCode)
	{	string msg = null;
    Exception except = null;

		// First try with ERError
    msg = beldaNor.CErrorMessages.GetErrorMessage(errCode);
    if(string.IsNullOrEmpty(msg)) {
			WaitSpelIFMutex();
			try {
				SpelIF.SpelGetErrMsg(errCode, ecCore.LangID, out msg);
			}
			catch(Exception e) {
				except = e;
				AppMain.Debugger.LogMsg("SpelGetErrMsg: " + except.ToString());
			} finally {
				ReleaseSpelIFMutex();
			}
		}
		if(string.IsNullOrEmpty(msg)) msg = "No error message for error " + errCode.ToString();
		return msg;
	}
  // Gets fieldbus settings from SPEL
  // Returns error code
  // type = fieldbus type (see EFbusType)
  // address = node address
  // baudRate = baud rate in bits per second
  public int GetFieldbusInfo(ref EFbusType type, ref int address, ref int baudRate)
{
	int error = 0;
	BinaryReader reader;
  byte[] b = null;
  Exception except = null;
	object pBuf = null;

	// When a simulated fieldbus type is set, the controller is never queried and the mutex is not
	// taken; address and baud rate are reported as 0.
	if(m_simFbusType != EFbusType.None) {
    type = m_simFbusType;
    address = 0;
    baudRate = 0;
    return 0;
  }
  WaitSpelIFMutex();
	try {
		error = SpelIF.SpelGetFieldbusInfo(1, out pBuf);
		if(error == 0) {
	    b = (byte[])pBuf;
	    long len = b.GetLength(0);
	    MemoryStream memoryStream = new MemoryStream(b, 0, (int)len);
	    reader = new BinaryReader(memoryStream);
	    // Layout: 16-bit type, 16-bit node address, 32-bit baud rate, in that order.
	    type = (EFbusType)reader.ReadInt16();
	    address = reader.ReadInt16();
	    baudRate = reader.ReadInt32();
		}
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetFbusInfo: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
	return error;
}
  // Returns the firmware version from the controller
	public string GetFirmwareVersion()
{ string ver = null;
	int i;
	char[] splitChars = null;
	string[] versionParts = null;
	Exception except = null;

	// Version parts may be separated by dots, commas or spaces. They are rejoined with dots, so
	// "7.0, 12" becomes "7.0.12".
	splitChars = new char[3];
	splitChars[0] = '.';
	splitChars[1] = ',';
	splitChars[2] = ' ';
  WaitSpelIFMutex();
	try {
		int error = SpelIF.SpelGetControllerVer(out ver);
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetControllerVer: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
	// This runs after the mutex is released and uses whatever string the controller call left in
	// ver.
	if(ver == null) return null;
	versionParts = ver.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
	ver = versionParts[0];
	for(i = 1; i < versionParts.Length; ++i) {
		ver = ver + "." + versionParts[i];
	}
	return ver;
}
  // Get the gateway address for the controller
  // Returns error code
    public int GetGateway(ref string gateway)
  { int error = 0;
    Exception except = null;
    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetGatewayAddress(out gateway);
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetGatewayAddress: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Returns an array of SVarInfo. Returns null if there are no variables defined, no global flag variables and no global variables.
  public SVarInfo[] GetGlobalVarInfo()
  { int varID, count;
    SVarInfo[] vars = null;
    int i;
    byte[] nameBuf;
    int len;
    byte[] buf;
    int dummy;
    Exception except = null;
    MemoryStream ms;
    BinaryReader reader;
    object pBuf = null;

    // 33 bytes is the fixed width of both the variable name and the program name fields in each
    // record.
    nameBuf = new byte[33];
    WaitSpelIFMutex();
		try {
			int error = SpelIF.SpelGetGlbmodVarInfo(out count, out pBuf);
			// Returning here still runs the finally block, so the mutex is released.
			if(count == 0) return null;
	    buf = (byte [])pBuf;
	    len = buf.GetLength(0);
	    ms = new MemoryStream(buf, 0, len);
	    reader = new BinaryReader(ms);
	    vars = new SVarInfo[count];
	    // Each variable record is 108 bytes, read in this order: 33 name, 1 ref flags, 2 type, 2
	    // scope, 2 padding, seven 32-bit fields (ID, dims, three upper bounds, task, stack), 4
	    // padding, 33 program name, 1 flags and 2 padding. The padding reads must stay, or the
	    // next record starts at the wrong offset.
	    for(varID = 0; varID < count; ++varID) {
	      reader.Read(nameBuf, 0, 33);
	      len = 33;
				for(i = 0; i < 33; ++i)
				{
					if(nameBuf[i] == 0) { len = i;  break; }
				}
				vars[varID].VarName = Encoding.ASCII.GetString(nameBuf, 0, len);
				vars[varID].VarRefFlags = reader.ReadByte();
				vars[varID].VarType = (ushort)reader.ReadUInt16();
				vars[varID].VarScope = (ushort)reader.ReadInt16();
				// Skips two bytes of padding before the 32-bit fields.
				dummy = reader.ReadInt16();
				vars[varID].VarID = reader.ReadInt32();
				vars[varID].NumOfDims = reader.ReadInt32();
				vars[varID].UBound1 = reader.ReadInt32();
				vars[varID].UBound2 = reader.ReadInt32();
				vars[varID].UBound3 = reader.ReadInt32();
				vars[varID].TaskID = reader.ReadInt32();
				vars[varID].StackID = reader.ReadInt32();
				dummy = reader.ReadInt16();	// for alignment
				dummy = reader.ReadInt16();	// for alignment
				reader.Read(nameBuf, 0, 33);	// programname
				len = 33;
				for(i = 0; i < 33; ++i)
				{
					if(nameBuf[i] == 0) { len = i;  break; }
				}
				vars[varID].ProgName = Encoding.ASCII.GetString(nameBuf, 0, len);
				vars[varID].Flags = reader.ReadByte();
				reader.Read(nameBuf, 0, 2);	// for alignment
			}
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetGlbmodVarInfo: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return vars;
  }
  // Gets the value, as text, of a global variable or a global flag variable
  // Error code (same as controller error codes) is returned
  // varID = variable ID
  // name = variable name
  // dims = array of NumOfDims integers (get the number of dims from SpelGetGlbmodVarCnt)
  // value = the returned variable value
  public int GetGlobalVarValue(int varID, string name, int[] dims, ref string value)
  { int error = 0;
    Exception except = null;

    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetGlbmodVar(varID, name, dims, out value);
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetGlbmodVar: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Gets the GUI task data from GUITaskID
  // Returns GUITaskData if found, null otherwise
	public SGUITaskData GetGUITaskDataByID(int guiTaskID)
	{	int i;

		// Linear search that returns the first entry with a matching ID, or null if there is none.
		for(i = 0; i < m_guiTaskData.Count; ++i) {
			if(m_guiTaskData[i].GUITaskID == guiTaskID) {
				return m_guiTaskData[i];
			}
		}
		return null;
	}
  // Get the GUI task data from the current task
  // Returns GUITaskData if found, null otherwise
	public SGUITaskData GetGUITaskDataByTask(int task)
	{	int i;
		// Matches on the SPEL task ID rather than the GUI task ID, returning the first match or
		// null.
		for(i = 0; i < m_guiTaskData.Count; ++i) {
			if(m_guiTaskData[i].SpelTaskID == task) {
				return m_guiTaskData[i];
			}
		}
		return null;
	}
  // Get XYZ High Offset
  // Returns error code
  public int GetHofs(ref int[] values)
  { int error = 0;
    Exception except = null;
    object v = null;

    WaitSpelIFMutex();
		try {
			v = values;
			error = SpelIF.SpelGetHOFS(1, out v);
			values = (int[])v;
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetHOFS: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Returns INCLUDE PROJECT IN setting, which determines whether to compile only the current project or all included projects.
  // value = 0 to compile only current project, -1 to compile all included projects.
  // error code
  public int GetIncludeProjectInStatus(ref int value)
  { int error = 0;
    Exception except = null;

    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetSCSmode(out value);
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetSCSmode: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Gets a single bit of input
  // Returns error code
  // bit = bit number to get, 0 - 1023
  // value = returned bit value, 0 or 1
	public int GetIO_InBit(int bit, ref int value)
{ int error = 0;
  Exception except = null;
  int v;

  WaitSpelIFMutex();
	try {
		error = SpelIF.SpelGetIoBit(bit, out v);
		value = v;
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetIoBit: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
  return error;
}
  // Gets an input port byte
  // Returns error code
  // port = port to get, 0 - 127
  // value = returned byte value, 0 - 255
	public int GetIO_InByte(int port, ref int value)
	{	int error;
		int[] buf = null;
		buf = new int[1];
		// A single-element buffer reuses the multi-byte path. value changes only when the error
		// code is 0.
		error = GetIO_InBytes(port, 1, buf);
		if(error == 0) value = buf[0];
		return error;
	}
  // Gets multiple input port bytes
  // Returns Error code
  // firstByte = first byte number to get, 0 - 127
  // count = number of bytes to get
  // values = buffer to fill, should have at least count elements
	public int GetIO_InBytes(int firstByte, int count, int[] values)
{ int error = 0;
	int i;
	byte[] buf = null;
	Exception except = null;
	object l = null;

	// The buffer is passed in as the initial value of the out parameter, and the controller's
	// array replaces it. The copy loop reads count elements, so both that array and values need at
	// least count entries.
	buf = new byte[count];
  WaitSpelIFMutex();
	try {
  	l = buf;
	  error = SpelIF.SpelGetIoIN(firstByte, count, out l);
	  buf = (byte[])l;
	  for(i = 0; i < count; ++i) {
	  	values[i] = buf[i];
	  }
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetIoIN: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
	return error;
}
  // Gets an input port word
  // Returns error code
  // port = port to get, 0 - 63
  // value = returned word value, 0 - 65535
	public int GetIO_InWord(int port, ref int value)
	{	int error;
		int[] buf = null;
		
		buf = new int[1];
		// Same single-element approach as GetIO_InByte, for words.
		error = GetIO_InWords(port, 1, buf);
		if(error == 0) value = buf[0];

		return error;
	}
  // Gets multiple input port words
  // Returns error code
  // firstWord = first word number to get, 0 - 63
  // count = number of words to get
  // values = buffer to fill, should have at least count elements
	public int GetIO_InWords(int firstWord, int count, int[] values)
{ int error = 0;
	int i;
	ushort[] buf = null;
	Exception except = null;
	object l = null;

	// Words arrive as unsigned 16-bit values, so each copied value falls in the range 0 to 65535.
	buf = new ushort[count];
  WaitSpelIFMutex();
	try {
  	l = buf;
	  error = SpelIF.SpelGetIoINW(firstWord, count, out l);
	  buf = (ushort[])l;
	  for(i = 0; i < count; ++i) {
	  	values[i] = buf[i];
	  }
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetIoINW: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
	return error;
}
  // Gets a single bit of output
  // Returns error code
  // bit = bit number to get, 0 - 1023
  // value = returned bit value, 0 or 1
	public int GetIO_OutBit(int bit, ref int value)
{ int error = 0;
  Exception except = null;
  int v;

  WaitSpelIFMutex();
	try {
		error = SpelIF.SpelGetIoOPort(bit, out v);
		value = v;
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetIoOPort: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
  return error;
}
  // Gets an output port byte
  // Returns error code
  // port = port to get, 0 - 127
  // value = returned byte value, 0 - 255
	public int GetIO_OutByte(int port, ref int value)
	{	int error;
		int[] buf = null;
		buf = new int[1];
		// Same single-element approach as GetIO_InByte, for output bytes.
		error = GetIO_OutBytes(port, 1, buf);
		if(error == 0) value = buf[0];
		return error;
	}
  // Gets multiple output port bytes
  // Returns Error code
  // firstByte = first byte number to get, 0 - 127
  // count = number of bytes to get
  // values = buffer to fill, should have at least count elements
	public int GetIO_OutBytes(int firstByte, int count, int[] values)
{ int error = 0;
	int i;
	byte[] buf = null;
	Exception except = null;
	object l = null;

	buf = new byte[count];
  WaitSpelIFMutex();
	try {
  	l = buf;
	  error = SpelIF.SpelGetIoOUT(firstByte, count, out l);
	  buf = (byte[])l;
	  for(i = 0; i < count; ++i) {
	  	values[i] = buf[i];
	  }
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetIoOUT: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
	return error;
}
  // Gets an output port word
  // Returns error code
  // port = port to get, 0 - 63
  // value = returned word value, 0 - 65535
	public int GetIO_OutWord(int port, ref int value)
	{	int error;
		int[] buf = null;
		buf = new int[1];
		// Same single-element approach as GetIO_InByte, for output words.
		error = GetIO_OutWords(port, 1, buf);
		if(error == 0) value = buf[0];
		return error;
	}
  // Gets multiple output port words
  // Returns error code
  // firstWord = first word number to get, 0 - 63
  // count = number of words to get
  // values = buffer to fill, should have at least count elements
	public int GetIO_OutWords(int firstWord, int count, int[] values)
{ int error = 0;
	int i;
	ushort[] buf = null;
	Exception except = null;
	object l = null;

	buf = new ushort[count];
  WaitSpelIFMutex();
	try {
  	l = buf;
	  error = SpelIF.SpelGetIoOUTW(firstWord, count, out l);
	  buf = (ushort[])l;
	  for(i = 0; i < count; ++i) {
	  	values[i] = buf[i];
	  }
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetIoOUTW: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
	return error;
}
  // Gets the ethernet IP address and mask
  // Returns error code
  public int GetIPAddressAndMask(ref string ipAddress, ref string ipMask)
{ int error = 0;
	int dummy;
  Exception except = null;

  WaitSpelIFMutex();
	try {
		// The third output of the controller call is not used.
		error = SpelIF.SpelGetIPAddress(out ipAddress, out ipMask, out dummy);
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetIPAddress: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
  return error;
}
  // Gets whether or not a drive group has joints 
  // Returns error code
  // robotNumber = drive group to query
  // jointsEnabled = If set to 1 then drive group has joints. If 0 then doesn't have joints, example ERT5.
  public int GetJointsEnabled(int robotNumber, ref int jointsEnabled)
  { int error = 0;
    Exception except = null;

    WaitSpelIFMutex();
		try {
			// Set to 0 first so that it reads as "no joints" if the call throws.
			jointsEnabled = 0;
			error = SpelIF.SpelGetJointExist(robotNumber, out jointsEnabled);
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetJointExist: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Get JOG POINT DISTANCE setting
  // Returns error code
  // selection = index to distance string for CB_JogDist, 0 - 3
  public int GetJogDistSelection(ref int selection)
{ int error = 0;
	int jogGroup;
  Exception except = null;

  WaitSpelIFMutex();
	try {
		error = SpelIF.SpelGetJogRateGrp(out jogGroup);
		AppMain.Debugger.LogMsg(string.Format("SpelGetJogRateGrp: error = {0}, jogGroup = {1}", error, jogGroup));
		if(error == 0) {
			// The controller group and the combo index run in opposite directions, so group 0
			// (10mm) maps to index 3 and group 3 (0.01mm) maps to index 0. For any other group,
			// selection is left unchanged.
			switch(jogGroup) {
			case 0: selection = 3;	break;	// 10mm
			case 1: selection = 2;	break;	// 1.0mm
			case 2: selection = 1;	break;	// 0.1mm
			case 3: selection = 0;	break;	// 0.01mm
			}
		}
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetJogRateGrp: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
  return error;
}
  // Get values associated with JOG POINT DISTANCE setting
  // Returns error code
  // values array must be at least 6 long
  public int GetJogDistValues(float[] values)
{ int error = 0;
	int i;
  Exception except = null;
	double[] buf;
	object o = null;
	object[] a;

  WaitSpelIFMutex();
	try {
		error = SpelIF.SpelGetJogRate(out o);
		if(error == 0) {
			buf = (double[])o;
			for(i = 0; i < values.GetLength(0); ++i) {
				values[i] = (float)buf[i];
			}
		}
	}
	catch(Exception e) {
		except = e;
		AppMain.Debugger.LogMsg("SpelGetJogRate: " + except.ToString());
	} finally {
		ReleaseSpelIFMutex();
	}
	// The log line below reads values[0] through values[5], so values must hold at least 6
	// elements even when the controller call fails.
	a = new object[7];
	a[0] = error;
	a[1] = values[0];
	a[2] = values[1];
	a[3] = values[2];
	a[4] = values[3];
	a[5] = values[4];
	a[6] = values[5];
	AppMain.Debugger.LogMsg(string.Format("SpelGetJogRate: error = {0}, values = {1},{2},{3},{4},{5},{6}", a));
  return error;
}
  // Get JOG MODE setting
  // Returns error code
  // jogMode = returned CB_JogMode index: 0 = joint, 1 = pulse, 2 = orthogonal, 3 = universal, 4 = point
  // jogLocal = returned CB_JogLocal index, 0 if local is not defined
  public int GetJogMode(ref int jogMode, ref int jogLocal)
  {
    int error = 0;
    int jm;
    Exception except = null;

    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetJogMode(out jm, out jogLocal);
			if(error == 0) {
				// Controller codes map one-to-one to combo indexes. Any other code leaves jogMode
				// unchanged.
				switch(jm) 	// controller: 0 = joint, 1 = pulse, 2 = ortho, 3 = {U}, 4 = point
				{
				case 0:
					jogMode = 0;	// joint
					break;
				case 1:
					jogMode = 1;	// pulse
					break;
				case 2:
					jogMode = 2;	// ortho
					break;
				case 3:
					jogMode = 3;	// {U}
					break;
				case 4:
					jogMode = 4;	// point
					break;
				}
				// jogLocal is used as an index into the local table, and falls back to 0 when that
				// local is not defined.
				if(AppMain.Robot.Local.Data[jogLocal].Defined == false) jogLocal = 0;
			}
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetJogMode: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Get the JOG SPEED setting
  // Returns error code
  // jogSpeed = returned CB_JogSpeed index, 0 - 9,
  public int GetJogSpeed(ref int jogSpeed)
  { int error = 0;
    Exception except = null;

    WaitSpelIFMutex();
		try {
			error = SpelIF.SpelGetSpeedLevel(out jogSpeed);
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetSpeedLevel: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
    return error;
  }
  // Get the language ID of SPEL+ strings
  // Returns language ID
	public ELangID GetLangID()
	{ int langID = 0;
    Exception except = null;

    WaitSpelIFMutex();
		try {
			int error = SpelIF.SpelGetLanguage(out langID);
		}
		catch(Exception e) {
			except = e;
			AppMain.Debugger.LogMsg("SpelGetLanguage: " + except.ToString());
		} finally {
			ReleaseSpelIFMutex();
		}
		// The raw controller value is cast to ELangID without checking it. If the call throws,
		// langID stays 0.
		return (ELangID)langID;
	}
}
}
