/*
 * Wraps a SpelParser COM object that checks and colors program lines, judges breakpoint lines,
 * finds keyword help and answers questions about variables and functions. Most queries hand the
 * COM call a boxed empty string array through a ref object and cast back whatever array it
 * returns. Variable ID lookups map an unknown name to -1, while type lookups return whatever type
 * the call reports. Function parameter data arrives as a packed byte buffer that GetFuncParamsInfo
 * decodes into fixed-size records, which GetFuncParams then formats. AppMain must be set before
 * that formatting runs.
 */
using System;
using System.Runtime.InteropServices;
using SPELPARSERMODLib;
using System.Text;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Summary description for CParser.
	/// </summary>
	public class CParser
    {
		public SpelParserClass SpelParser;
		public ecCore AppMain;
		/// <summary>
		/// Static, so InCycle reports for every instance whether any CheckSyntax call is under way.
		/// </summary>
		private static bool m_inCycle = false;
		private int m_maxPointFiles;

        public int ErrorColor
        {
            get { return SpelParser.ErrorColor; }
            set { SpelParser.ErrorColor = value; }
        }


		public bool InCycle
		{
			get {return m_inCycle; }
		}

		public int MaxPointFiles
		{
			get {return m_maxPointFiles; }
		}

		public CParser ()
		{
			SpelParser = new SpelParserClass();
			// The registry value defaults to 100, and only 100 and 256 are accepted, so a stored
			// 200 becomes 100. Reset passes the result to ResetParser2.
			m_maxPointFiles = ecCore.GetMachineRegistryValue("Misc", "MaxPointFiles", 100);
			switch (m_maxPointFiles) {
				case 100:
				case 256:
					break;
				default:
					m_maxPointFiles = 100;
					break;
			}
		}

		public int CheckSyntax(string lineIn, string fileName, int lineNumber, ref string lineOut, ref string colorLineOut, ref bool identChanged)
		{
			int ret=0;
			// The flag is raised only around the full syntax check; CheckIncSyntax leaves it
			// alone.
			m_inCycle = true;
			ret = SpelParser.CheckSyntax2(lineIn, fileName, lineNumber, out lineOut, out colorLineOut, out identChanged);
			m_inCycle = false;
			return ret;
		}

		public int CheckIncSyntax(string lineIn, string fileName, int lineNumber, ref string lineOut, ref string colorLineOut, ref bool identChanged)
		{
			int ret=0;
			ret = SpelParser.CheckIncSyntax2(lineIn, fileName, lineNumber, out lineOut, out colorLineOut, out identChanged);
			return ret;
		}

		/// <summary>
		/// U1 marshals the bool as a single byte for unmanaged callers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsBreakpointOK(string line)
		{
			bool ret;
			SpelParser.IsValidLine2(line, out ret);
			return ret;
		}

		// A line with code on which no breakpoint can stand declares something.
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsDeclaration(string line)
		{
			return line.Trim() != "" && !IsBreakpointOK(line);
		}

		/// <summary>
		/// The help topic of the keyword at the editor's caret; false when the word is no keyword.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetHelpID(AxProgEditLibSh.AxProgedit editor, ref EHelpID helpID)
		{
			int status, id, idFunction;
			// helpID is left unchanged when the word is not a keyword or its id is 0.
			if (!SpelParser.IsKeyword(editor.GetWordAtCaret(), out status, out id, out idFunction) || id == 0)
				return false;
			helpID = (EHelpID)id;
			return true;
		}

		public void Reset()
		{
			// Skipped while Windows is ending the session, so no call reaches the parser then;
			// SetCurrentDirectory does the same.
			if (!ecCore.WindowsSessionEnding)
				SpelParser.ResetParser2(m_maxPointFiles);
		}

		public void SetCurrentDirectory(string path)
		{
			if (!ecCore.WindowsSessionEnding)
				SpelParser.SetCurrentDirectory(path);
		}

		public string[] GetGlobalVarNames()
		{
			int i,j;
			string[] names, temps;
			object v = null;

			names = null;
			temps = null;
			string[] ret;
			int t;

			names = new string[0];
			temps = new string[0];
			v = names;
			// Each list starts as an empty array boxed into v, and the call may replace v with a
			// filled array.
			SpelParser.GetEnumVariableNames(EnumVarNamesConstants.VAR_GLOBAL, "", out t, ref v);
			names = (string[])v;
			v = temps;
			SpelParser.GetEnumVariableNames(EnumVarNamesConstants.VAR_GLOBALPRESERVED, "", out t, ref v);
			temps = (string[])v;
			// Global and preserved names are joined, then sorted: {"b","a"} and {"c"} give
			// {"a","b","c"}. A name found in both lists appears twice.
			ret = new string[names.Length + temps.Length];
			j=0;
			for (i=0; i<names.Length; i++)
			{
				ret[j] = names[i];
				j++;
			}
			for (i=0; i<temps.Length; i++)
			{
				ret[j] = temps[i];
				j++;
			}
			Array.Sort(ret);

			return ret;
		}

		public void GetEmulatedVersions(ref string[] versions)
		{
			Exception ex;

			object v = null;
			ex = null;
			try
			{
				// versions is set to an empty array before the call, so after a caught error the
				// caller still gets an empty array, and only a message box reports the failure.
				versions = new string[0];
				v = versions;
				int Result;
				SpelParser.GetEmulateVersionList(out Result, ref v);
				versions = (string[])v;
			}
			catch(Exception e)
			{
				ex = e;
				ecCore.MsgBox(string.Format("Error for parser GetEmulateVersionList\n\n{0}", ex.Message));
			}
		}

		public string[] GetLocalVarNames(string funcName)
		{
			object v = null;
			v = new string[0];

			string[] retv;
			int t;
			SpelParser.GetEnumVariableNames(EnumVarNamesConstants.VAR_LOCAL, funcName, out t, ref v);
			retv = (string[])v;
			return retv;
		}

		public string[] GetModuleVarNames(string fileName)
		{
			object v = null;
			v = new string[0];

			string[] retv;
			int t;
			SpelParser.GetEnumVariableNames(EnumVarNamesConstants.VAR_MODULE, fileName, out t, ref v);
			retv = (string[])v;
			return retv;
		}

		public string[] GetPreservedVarNames()
		{
			object v = null;
			v = new string[0];

			string[] retv;
			int t;
			SpelParser.GetEnumVariableNames(EnumVarNamesConstants.VAR_GLOBALPRESERVED, "", out t, ref v);
			retv = (string[])v;
			return retv;
		}

		public int GetGlobalVarID(string varName)
		{
			int ret;
			int temp, type, t1;
			string fileName=null;

			// The ID comes from the first out value; -1 marks a name the parser does not report as
			// found.
			if (SpelParser.GetVariableNameInfo(EnumVarNamesConstants.VAR_GLOBAL, "", varName, out temp, out type, out fileName, out t1) ==true)
				ret = temp;
			else
				ret = -1;
			return ret;
		}

		public int GetGlobalVarType(string varName)
		{
			int temp, type, t1;
			string fileName=null;

			SpelParser.GetVariableNameInfo(EnumVarNamesConstants.VAR_GLOBAL, "", varName, out temp, out type, out fileName, out t1);
			// The success result is ignored, so for an unknown name the method returns whatever
			// type the call writes.
			return type;
		}

		public int GetModuleVarID(string fileName, string varName)
		{
			int ret;
			int temp, type, t1;

			if (SpelParser.GetVariableNameInfo(EnumVarNamesConstants.VAR_MODULE, fileName, varName, out temp, out type, out fileName, out t1) ==true)
				ret = temp;
			else
				ret = -1;
			return ret;
		}

		public int GetModuleVarType(string fileName, string varName)
		{
			int temp, type, t1;

			SpelParser.GetVariableNameInfo(EnumVarNamesConstants.VAR_MODULE, fileName, varName, out temp, out type, out fileName, out t1);
			return type;
		}

		public int GetLocalVarID(string funcName, string varName)
		{
			int ret;
			int temp, type, t1;
			string fileName=null;

			if (SpelParser.GetVariableNameInfo(EnumVarNamesConstants.VAR_LOCAL, funcName, varName, out temp, out type, out fileName, out t1) ==true)
				ret = temp;
			else
				ret = -1;
			return ret;
		}

		public int GetLocalVarType(string funcName, string varName)
		{
			int temp, type, t1;
			string fileName=null;

			SpelParser.GetVariableNameInfo(EnumVarNamesConstants.VAR_LOCAL, funcName, varName, out temp, out type, out fileName, out t1);
			return type;
		}

		public int GetPreservedVarID(string varName)
		{
			int ret;
			int temp, type, t1;
			string fileName=null;

			if (SpelParser.GetVariableNameInfo(EnumVarNamesConstants.VAR_GLOBALPRESERVED, "", varName, out temp, out type, out fileName, out t1) ==true)
				ret = temp;
			else
				ret = -1;
			return ret;
		}

		public int GetPreservedVarType(string varName)
		{
			int temp, type, t1;
			string fileName=null;

			SpelParser.GetVariableNameInfo(EnumVarNamesConstants.VAR_GLOBALPRESERVED, "", varName, out temp, out type, out fileName, out t1);
			return type;
		}

		public string GetFileName(int funcID)
		{
			string ret;
			string temp;
			int t1,t2;
			string s1;
			object v = null;

			temp=null;
			s1=null;
			// Of GetFunctionIdInfo's outputs, the second is the function name and the third the
			// file name; GetFuncName and GetFuncInfo read the same positions.
			SpelParser.GetFunctionIdInfo(funcID, out s1, out temp, out t1, out t2, out v);
			ret = temp;
			return ret;
		}

		public string GetFileName(string funcName)
		{
			string ret;
			string temp;
			int temp1, t1,t2;
			object v = null;

			temp=null;
			// GetFunctionNameInfo's outputs come in this order: the value GetFuncID returns, the
			// file name, then the value GetFuncLineNumber returns.
			SpelParser.GetFunctionNameInfo(funcName, out temp1, out temp, out t1, out t2, out v);
			ret = temp;
			return ret;
		}

		public int GetFuncID(string funcName)
		{
			int ret;
			int temp, temp1, t1;
			string s1;
			object v = null;

			s1=null;
			SpelParser.GetFunctionNameInfo(funcName, out temp, out s1, out temp1, out t1, out v);
			ret =temp;
			return ret;
		}

		public int GetFuncLineNumber(string funcName)
		{
			int ret;
			int temp, temp1, t1;
			string s1;
			object v = null;

			s1=null;
			SpelParser.GetFunctionNameInfo(funcName, out t1, out s1, out temp, out temp1, out v);
			ret = temp;
			return ret;
		}

		public void GetFuncInfo(int funcID, ref string funcName, ref string fileName)
		{
			int temp, t2;
			
			object v = null;
			SpelParser.GetFunctionIdInfo(funcID, out funcName, out fileName, out temp, out t2, out v);
		}

		public string GetFuncName(int funcID)
		{
			string ret;
			string funcName;
			int temp,t1,t2;
			string t3;
			object v = null;

			t3=null;
			funcName=null;
			SpelParser.GetFunctionIdInfo(funcID, out funcName, out t3, out temp, out t1, out v);
			ret = funcName;
			return ret;
		}

		public string GetFuncParams(string funcName)
		{
			string s;
			int i;
			beldaNor.SFuncParamInfo[] params1;

			s= null;
			// A null result gives "" rather than "()". GetFuncParamsInfo also returns null for a
			// function with no parameters.
			params1 = GetFuncParamsInfo(funcName);
			if (params1 != null)
			{
				int c = params1.Length;
				s = "(";
				for (i = 0; i < c; i++)
				{
					// Parameters x and y give "(x As T1, y As T2)", with each type name looked up
					// through AppMain.Project.
					s += string.Format("{0} As {1}", params1[i].Name, AppMain.Project.GetDataTypeName((int)params1[i].Type));
					if (i < c - 1)
						s += ", ";
				}
				s += ")";
			}
			else
				s = "";
			return s;
		}

		public SFuncParamInfo[] GetFuncParamsInfo(string funcName)
		{
			int temp = 0, temp1 = 0;
			int iType,i;
			int[] longs = null;
			int j;

			byte[] bytes = null;

			byte[] bytes1;
			int count = 0;
			int length;
			SFuncParamInfo[] retval = null;
			object v = null;
			bool isObjectExp;
			bool isArrayIndex;
			EDataType type1;
			string s;
			System.IO.MemoryStream ms;
			System.IO.BinaryReader bin;
			
			bytes = null;
			bytes1 = null;
			ms = null;
			bin = null;
			s = null;
			retval = null;
			longs = new int[4];
			
			// A null or empty name returns null without asking the parser.
			if (string.IsNullOrEmpty(funcName))
				return null;

			SpelParser.GetFunctionNameInfo2(funcName, out temp, out s, out temp1, out count, out v);

			// Each parameter is an 89-byte record: a 65-byte zero-padded ASCII name, a 32-bit data
			// type, a 32-bit kind, then four more 32-bit values.
			if (count > 0 && v != null)
			{
				bytes = new byte[65];
				bytes1 = (byte[])v;
				length = bytes1.Length;
				ms = new System.IO.MemoryStream(bytes1, 0, length);
				bin = new System.IO.BinaryReader(ms);

				retval = new SFuncParamInfo[count];
				for (i = 0; i < count; i++)
				{
					bin.Read(bytes, 0, 65);

					// The name ends at the first zero byte. If none of the 65 bytes is zero, only
					// 64 are decoded. Bytes 'A','b',0 give "Ab".
					length = 64;
					for (j = 0; j < 65; j++)
					{
						if (bytes[j] == 0)
						{
							length = j;
							break;
						}
					}

					s = Encoding.ASCII.GetString(bytes, 0, length);

					type1 = (EDataType)bin.ReadInt32();
					iType = bin.ReadInt32();
					// Kind 0 is a plain value and 1 an object expression. Kind 2 is an array index
					// that also counts as an object expression.
					isArrayIndex = (iType == 2);
					isObjectExp = (iType != 0);

					// Reading the four trailing values moves the stream to the start of the next
					// record.
					for (j = 0; j < 4; j++)
					{
						longs[j] = bin.ReadInt32();
					}
					retval[i] = new SFuncParamInfo(s, type1, isArrayIndex, true, isObjectExp);
				}
			}
			return retval;
		}

	}
}
