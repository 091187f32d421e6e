/*
 * Acts as the hub of the application: one object holds references to the controller, the project,
 * the debugger and the tool windows, and its methods coordinate them. A polling routine is called
 * over and over. On some passes it refreshes the connection-bound windows and checks for teach
 * mode, trial expiry and a shutdown signal. On every pass it blinks status panels, runs queued
 * button commands and updates vision images. As the run, monitor and project state changes, other
 * routines switch main-toolbar tools on or off by key, and the status updaters map controller
 * flags onto fixed status-bar panel indexes. Static helpers cover message boxes, file listing,
 * code-page streams and typed values stored as strings under one per-user or machine registry
 * root.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;
using AxProgEditLibSh;
using beldaNor;
using Infragistics.Win.UltraWinEditors;

namespace beldaTo
{
	public partial class ecCore : IDisposable
	{
		/// <summary>
		/// Every user and machine registry helper joins this path, a backslash and its key
		/// argument, so a key "Misc" resolves to a subkey directly under it.
		/// </summary>
		private const string RegistryRootKey = @"Software\Ixvomex Mivolix Corporation\MIVOLIX RC+ 5.0";
		/// <summary>
		/// Colour value that FormatErrorLine passes to SetProgEditTextColor for lines marked as
		/// errors or warnings.
		/// </summary>
		private const ProgEditLibSh.Colors ErrorLineColor = (ProgEditLibSh.Colors)12;
		/// <summary>
		/// Compared with StartMode when trial time runs out: StartModeNormal ends the application,
		/// StartModeVRC sets SpelCom.TrialExpired, and any other value only shows a message.
		/// </summary>
		private const int StartModeNormal = 1;
		private const int StartModeVRC = 2;

		/// <summary>
		/// Counts ProcessCmdsAndUpdate calls since the last full refresh. Being static, it is
		/// shared by every instance.
		/// </summary>
		private static int UpdateCount;
		/// <summary>
		/// Connection state captured at the last full refresh. The blink step reads it on every
		/// call, including the calls between refreshes.
		/// </summary>
		private static bool oldConnected;
		/// <summary>
		/// Counts calls between toggles of DisplayIOStatus, the on/off phase used to blink status
		/// panels.
		/// </summary>
		private static int IOStatusCount;
		private static bool DisplayIOStatus;

		public static string AppDir = @"\EpsonRC50";
		public static string AppDrive;
		public static string AppDriveAndPath;
		public static string AppExePath;
		public static string AppHelpFile;
		public static string AppConfigPath;
		public static string AppCalibPath;
		public static string AppBackupPath;
		public static string AppStatusPath;
		public static string AppTempPath;
		public static string AppImagePath;
		public static string AppTitle;
		public static string CaptionFileEnglish;
		public static string CaptionFileJapanese;
		public static string CaptionFileGerman;
		public static string CaptionFileFrench;
		public static string CaptionFileChineseTrad;
		public static string CaptionFileChineseSimp;
		public CGuiCmdQue CmdQue;
		public CCommandWindow CommandWindow;
        public CController Controller;
		public CMyMdiChild CurrentChild;
		public static System.Windows.Forms.Cursor CurrentCursor;
		public CDisplayVars DisplayVars;
		/// <summary>
		/// Set true by EndApplication before the project, controller and simulator are shut down.
		/// </summary>
		public bool EndingApplication = false;
		public static string AppExeName;
		public CFindReplace FindReplace;
		public bool FirstSession = false;
		/// <summary>
		/// When true, the next ProcessCmdsAndUpdate does a full refresh whatever the counter says;
		/// it is set when VisionGuide.Update returns true and cleared after each full refresh.
		/// </summary>
		public bool ForceLoopUpdates = false;
		public CRCGUIBuilder GUIBuilder;
		public static int InstanceCount = 0;
		public static Mutex InstanceMutex;
		public CIOLabelEditor IOLabelEditor;
		public CIOMonitor IOMonitor;
		public CIOStatus IOStatus;
		public static int LangID;
		public frmMain MainForm;
		public string[] MainFunctionNames;
		public static bool NonModalActive = false;
		/// <summary>
		/// Number of ProcessCmdsAndUpdate calls per full refresh: with 5 the refresh runs on every
		/// fifth call, and 0 or 1 refreshes on every call because the counter is incremented before
		/// the comparison.
		/// </summary>
		public int MainUpdateCount;
		public FormWindowState MdiRestoreState;
		public COperatorWindow OperatorWindow;
		public static EOperatingSystem OperatingSystem;
		public CParser Parser;
		public CPreferences Preferences;
		public CProject Project;
		public CProjectSync ProjectSync;
		public static bool ReadyForCommands = false;
		public CRobot Robot;
		public CRobotManager RobotManager;
		public bool RunningGUI;
		public bool RunningTestAutoMode = false;
		public CRunWindow RunWindow;
		public static bool ShiftF11Enabled = false;
		/// <summary>
		/// Polled without blocking by ProcessCmdsAndUpdate; once it is signalled, a ShutdownRC
		/// command is queued.
		/// </summary>
		public static EventWaitHandle ShutdownEvent;
		public CSimulator Simulator;
		public ecSpelCom SpelCom;
		public int StartMode;
        public CTaskManager TaskManager;
        public static bool ShowExceptionMsgBox = true;
        public static bool SimpleMode = false;
		public static bool ShutdownBySystem = false;
		/// <summary>
		/// True while the teach-mode dialog opened by ProcessCmdsAndUpdate is showing, so a later
		/// pass does not open a second one.
		/// </summary>
		public bool TeachDialogOpen;
		public string TemplatePath;
		public CUserErrorEditor UserErrorEditor;
		public static string UserCompany;
		public static string UserName;
        public CVisionGuide VisionGuide;
		/// <summary>
		/// Milliseconds compared with TrialTimer.ElapsedMilliseconds: 3,600,000 ms is 60 minutes
		/// before tasks are stopped.
		/// </summary>
		public static int TrialMaxRuntime = 3600000;
		public static Stopwatch TrialTimer = null;
		public static bool TrialVersion = false;
		public CDebugger Debugger;
		public CMacroWindow MacroWindow;
		public CSystemHistory SystemHistory;
		public static string Version = "5.4.7";
		public static string VersionSuffix = "";
		public static bool WindowsSessionEnding = false;

		/// <summary>
		/// Native entry points. Strings are marshalled as ANSI (LPStr) and the byte array is passed
		/// as a pointer to a buffer that the caller allocates and sizes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("erc50Utils.dll", EntryPoint="GetMode")]
		public static extern int GetMode();

		[System.Runtime.InteropServices.DllImport("erc50Utils.dll", EntryPoint="GetInfo1")]
		public static extern int GetInfo1(int optionID, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]string parm2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]byte[] data);

		[System.Runtime.InteropServices.DllImport("erc50Utils.dll", EntryPoint="GetInfo2")]
		public static extern int GetInfo2([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]string parm1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)]string parm2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray)]byte[] data);

		public ecCore()
		{
		}

		// dispose
		private void ReleaseResources()
		{ 
		}

		public static bool IsFileReadOnly(string path)
		{
			FileInfo fileInfo = null;
			
			fileInfo = new FileInfo(path);
			return fileInfo.IsReadOnly;
		}

		/// <summary>
		/// The Ask helpers all show a question icon with AppTitle as the caption and return the
		/// button pressed; only this overload chooses the default button.
		/// </summary>
		public static DialogResult AskYesNo(string msg, MessageBoxDefaultButton defButton)
		{
			return MsgBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defButton);
		}

		public static DialogResult AskYesNo(string msg)
		{
			return MsgBox(msg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static DialogResult AskYesNoCancel(string msg)
		{
			return MsgBox(msg, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
		}

		public static DialogResult AskRetryCancel(string msg)
		{
			return MsgBox(msg, MessageBoxButtons.RetryCancel, MessageBoxIcon.Question);
		}

		/// <summary>
		/// Produces "True" or "False", the text the bool registry readers compare against without
		/// regard to case, so a bool saved through the setters reads back unchanged.
		/// </summary>
		public static string BoolToString(bool value)
		{
			string result;
			bool valid = true;
			
			if (value == valid)
			{
				result = "True";
			}
			else
			{
				result = "False";
			}
			return result;
		}

		public void CenterOnMainForm(Form form)
		{
			// Integer division centres the form: with MainForm Left 100 and Width 800 and a form
			// 300 wide, Left becomes 100 + 400 - 150 = 350. Top is worked out the same way.
			form.Left = MainForm.Left + MainForm.Width/2 - form.Width/2;
			form.Top = MainForm.Top + MainForm.Height/2 - form.Height/2;
		}

		public static void CreateEmptyFile(string path)
		{
			StreamWriter sw = null;

			// Overwrites any existing file and writes one line terminator, so the file ends up
			// holding a newline rather than zero bytes.
			sw = new StreamWriter(path);
			sw.WriteLine();
			sw.Flush();
			sw.Close();
		}

		public static void CreatePath(string path)
		{
			DirectoryInfo dirInfo = null;

			// CreateDirectory also creates any missing parent folders and does nothing if the
			// folder already exists; the returned info is not used.
			dirInfo = Directory.CreateDirectory(path);
		}

		/// <summary>
		/// Returns the GUI to its disconnected state: it leaves run mode, clears debug views and
		/// highlights, closes the windows tied to the connection, then redraws the status panels
		/// from the controller flags. Passing true for noUpdateConnection skips refreshing the main
		/// form's connection display.
		/// </summary>
		public void DisconnectClose(bool noUpdateConnection)
		{
			int i;

			// Runs first so the menu tools are back in their idle state before the windows close.
			SetRunGUI(false);
			if (Project.IsOpen)
			{
				for (i = 0; i < Project.ProgramFiles.Count; i++)
				{
					Project.ProgramFiles[i].ClearDebugViews(0);
				}
			}
			
			Debugger.UnHighLightExecLines();
			Debugger.UnHighLightAllCalls(0);
			Debugger.UnHighLightStepLines();
			
			// The vision guide is closed here only when its vision object uses sockets; otherwise
			// it stays open.
			if (VisionGuide.Vision.UsingSpelSockets)
			{
				VisionGuide.Close();
			}
			
			Simulator.Close();
			IOMonitor.Close(true, true);
			TaskManager.Close(true);
			RobotManager.Close(null, true);
			RunWindow.Close();
			DisplayVars.Close();
			
			if (!noUpdateConnection) MainForm.UpdateCurrConnection();
			
			// Each updater tests Controller.IsConnected, so after a disconnect these clear the
			// e-stop, error, safeguard and warning panels and the mode panel shows its
			// not-connected text.
			UpdateEstopStatus();
			UpdateErrorStatus();
			UpdateSafeguardStatus();
			UpdateWarningStatus();
			UpdateOprModeStatus();
			
			// Robot Manager stays available offline as long as a project is open.
			EnableGUICommand("ToolsRobotManager", Project.IsOpen);
		}

		public void EnableGUICommand(string command, bool enable)
		{
			// The command must be a key in the main toolbar manager's Tools collection;
			// IsGUICommandEnabled and ShowGUICommand do the same lookup.
			MainForm.tbarMgrMain.Tools[command].SharedProps.Enabled = enable;
		}

		public void EnableProjectBuild(bool enable)
		{
			// Build and synchronize exclude each other: while a build is pending, Synchronize and
			// Display Variables are off; after the build they come on only when connected with a
			// project open.
			EnableGUICommand("ProjectBuild", enable);
			EnableGUICommand("ProjectSynchronize", !enable && Controller.IsConnected && Project.IsOpen);
			EnableGUICommand("RunDisplayVariables", !enable && Controller.IsConnected && Project.IsOpen);
			
			// Enabling build marks the project as unbuilt, which also makes SetRunGUI and
			// SetPlaybackGUI keep the build tool enabled and Synchronize disabled.
			if (enable)
				Project.BuildComplete = false;
		}

		/// <summary>
		/// Disabling turns video off in all three windows. Enabling turns it on only in the first
		/// window that qualifies, in this order: an active operator window, an activated run window
		/// that displays video, then a visible vision guide. At most one window gets live video.
		/// </summary>
		public void EnableVideo(bool enable)
		{
			if (!enable)
			{
				//ok to disable cams for any window
				OperatorWindow.EnableVideo(false);
				RunWindow.EnableVideo(enable);
				VisionGuide.EnableVideo(enable);
			}
			else
			{
				//only enable one cam
				if (OperatorWindow.Active)
				{
					OperatorWindow.EnableVideo(enable);
				}
				else if (RunWindow.IsActivated && RunWindow.IsVideoDisplayed)
				{
					RunWindow.EnableVideo(enable);
				}
				else if (VisionGuide.IsVisible())
				{
					VisionGuide.EnableVideo(enable);
				}
			}
		}

		public void EndApplication()
		{
			// The flag is raised before teardown, and the project is closed before the controller
			// and the simulator shut down.
			EndingApplication = true;
			
			Project.Close(false);
			Controller.Shutdown();
			Simulator.Shutdown();
		}

		public static bool FileExists(string path)
		{
			FileInfo fileInfo = null;
			
			fileInfo = new FileInfo(path);
			// Exists is false both for a missing file and for a path that names a directory.
			return fileInfo.Exists;
		}

		/// <summary>
		/// Clears the list box, then adds bare file names for each '|'-separated pattern in turn,
		/// so "*.a|*.b" lists all .a names and then all .b names. Returns 0 when every pattern was
		/// listed. At the first failing pattern it returns -1, and the names already added stay in
		/// the list.
		/// </summary>
		public static int FillFileList(string dir, string pattern, ListBox lst)
		{
			int i, result, j;
			string[] fileNames, patterns;
			char[] delimiter;
			string file, curPat;
			string[] arrFileNames;

			patterns = null;
			curPat = null;
			arrFileNames = null;
			
			lst.Items.Clear();
			j = 0;
			delimiter = new char[1];
			delimiter[0] = '|';

			//pattern may be *.*, *.pgf or *.pgf|*.inl
			patterns = pattern.Split(delimiter);
			
			for (i = 0; i < patterns.Length; i++)
			{
				curPat = patterns[i];
				// On failure, GetFileNames has already shown the exception message, so the loop
				// only stops here.
				j = GetFileNames(dir, curPat, ref arrFileNames);
				if (j == 0)
				{
					fileNames = arrFileNames;
					foreach (string fileNames_loopVariable in fileNames)
					{
						file = fileNames_loopVariable;
						lst.Items.Add(file);
					}
				}
				else
				{
					break;
				}
			}
			
			result = j;
			return result;
		}

		/// <summary>
		/// Editor line-format handler. A line longer than two characters that starts with "!!" or
		/// "##" is wrapped in colour markup, and every other line passes through unchanged. A line
		/// that is exactly "!!" is not coloured, because the length test needs more than two
		/// characters.
		/// </summary>
		public static void FormatErrorLine(object sender, _DProgeditEvents_FormatLineEvent e)
		{
			const string errPrefix = @"!!";
			const string warnPrefix = @"##";
			string tmpStr = null;
			bool ok = false;

			if (e.lineText.Length > 2)
			{
				tmpStr = e.lineText.Substring(0, 2);
				if (tmpStr == errPrefix || tmpStr == warnPrefix)
				{
					ok = true;
				}
			}

			if (ok)
			{
				e.fLineText = SetProgEditTextColor(e.lineText, ErrorLineColor);
			}
			else
			{
				e.fLineText = e.lineText;
			}
		}

		public static Cursor GetCursor()
		{
			Cursor result = System.Windows.Forms.Cursor.Current;
			return result;
		}

		/// <summary>
		/// Starts from Version and adds a space and VersionSuffix unless the suffix is empty or the
		/// user's Misc\NoVersionSuffix value reads true, then adds " Trial" for trial builds. A
		/// suffix "beta" in a trial gives Version + " beta Trial".
		/// </summary>
		public static string GetDisplayVersion()
		{
			string result = null;
			bool noSuffix;
			
			noSuffix = GetUserRegistryValue("Misc", "NoVersionSuffix", false);
			
			result = Version;
			if (!string.IsNullOrEmpty(VersionSuffix) && !noSuffix)
			{
				result += " " + VersionSuffix;
			}
			if (TrialVersion)
			{
				result += " Trial";
			}
			
			return result;
		}

		/// <summary>
		/// Lists the files directly inside dir that match pattern and returns their bare names
		/// through fileNames, with result 0. Any exception, such as a missing folder or no access,
		/// is shown in a message box and returns -1, and fileNames keeps the array passed in.
		/// </summary>
		public static int GetFileNames(string dir, string pattern, ref string[] fileNames)
		{
			int i;
			FileInfo[] files = null;
			int result, len;
			Exception e = null;
			DirectoryInfo dirInfo = null;

			files = null;
			e = null;
			
			try
			{
				dirInfo = new DirectoryInfo(dir);
				files = dirInfo.GetFiles(pattern);
				len = files.GetLength(0);
				fileNames = new string[len];
				for (i = 0; i < len; i++)
				{
					fileNames[i] = files[i].Name;
				}
				result = 0;
			}
			catch (Exception e_) 
			{
				e = e_;
				MsgBox(e.Message);
				result = -1;
			}

			return result;
		}

		/// <summary>
		/// Reads a string value under any hive and key the caller supplies, returning defValue when
		/// the subkey or the value is missing. The value is cast to string, so a value stored as
		/// another kind, such as a DWORD, throws InvalidCastException.
		/// </summary>
		public static string GetRegistryValue(RegistryKey mainKey, string key, string valueName, string defValue)
		{
			RegistryKey keyNode;
			string result = null;

			keyNode = null;
			result = "";
			
			keyNode = mainKey.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree);
			if (keyNode == null)
			{
				result = defValue;
			}
			else
			{
				result = (string) keyNode.GetValue(valueName);
				if (result == null)
				{
					result = defValue;
				}
				else
				{
					keyNode.Close();
				}
			}
			return result;
		}

		/// <summary>
		/// Same lookup under HKEY_CLASSES_ROOT: defValue is returned when the key or the value is
		/// absent.
		/// </summary>
		public static string GetRootRegistryValue(string key, string valueName, string defValue)
		{
			RegistryKey keyNode = null;
			string result;
			string sTemp = null;

			keyNode = Registry.ClassesRoot.OpenSubKey(key);
			if (keyNode == null)
			{
				result = defValue;
			}
			else
			{
				sTemp = (string) keyNode.GetValue(valueName);
				if (sTemp == null)
				{
					result = defValue;
				}
				else
				{
					keyNode.Close();
					result = sTemp;
				}
			}
			return result;
		}

		//****************************************************************
		// GetUserRegistryValues (overloaded)
		//
		// This routine simply returns a key/value from the registry
		//****************************************************************

		//Get an integer
		public static int GetUserRegistryValue(string key, string valueName, int defValue)
		{
			string tmpStr = null;
			int result;

			// The default is passed as text, so a missing value returns defValue. An empty stored
			// string gives 0, and any other non-numeric text makes int.Parse throw
			// FormatException.
			tmpStr = GetUserRegistryValue(key, valueName, defValue.ToString());
			if (tmpStr.Length == 0)
			{
				result = 0;
			}
			else
			{
				result = int.Parse(tmpStr);
			}
			return result;
		}

		//Get a single
		public static System.Single GetUserRegistryValue(string key, string valueName, System.Single defValue)
		{
			string tmpStr = null;
			System.Single result;

			// Both ToString and Single.Parse use the current culture, so the stored text follows
			// that culture's decimal separator. As with the integer reader, empty text gives 0.
			tmpStr = GetUserRegistryValue(key, valueName, defValue.ToString());
			if (tmpStr.Length == 0)
			{
				result = 0;
			}
			else
			{
				result = System.Single.Parse(tmpStr);
			}
			return result;
		}
		
		//Get a double
		public static double GetUserRegistryValue(string key, string valueName, double defValue)
		{
			string tmpStr = null;
			double result;

			// Same rules as the Single reader: a missing value gives defValue, empty text gives 0,
			// and parsing uses the current culture.
			tmpStr = GetUserRegistryValue(key, valueName, defValue.ToString());
			if (tmpStr.Length == 0)
			{
				result = 0;
			}
			else
			{
				result = double.Parse(tmpStr);
			}
			return result;
		}

		//Get a boolean
		public static bool GetUserRegistryValue(string key, string valueName, bool defValue)
		{
			bool result;
			string tmpStr = null;

			// The comparison ignores case, so "true" and "TRUE" read as true, while anything else,
			// including "1" or "yes", reads as false.
			tmpStr = GetUserRegistryValue(key, valueName, BoolToString(defValue));
			if (string.Compare(tmpStr, "True", true) == 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		//Get a string
		public static string GetUserRegistryValue(string key, string valueName, string defValue)
		{
			// Base reader that every typed user overload calls. It opens RegistryRootKey\key
			// read-only under HKEY_CURRENT_USER and returns the string value, or defValue if the
			// key or the value is missing.
			RegistryKey keyNode;
			string result, sTemp;
			string keyName = null;

			keyNode = null;
			sTemp = null;
			keyName = RegistryRootKey + @"\" + key;
			keyNode = Registry.CurrentUser.OpenSubKey(keyName);
			if (keyNode == null)
			{
				result = defValue;
			}
			else
			{
				sTemp = (string) keyNode.GetValue(valueName);
				if (sTemp == null)
				{
					result = defValue;
				}
				else
				{
					keyNode.Close();
					result = sTemp;
				}
			}
			return result;
		}

		//Get a value from the machine hive
		//****************************************************************
		// This routine simply returns a key/value from the registry
		//****************************************************************

		//Get a boolean
		public static bool GetMachineRegistryValue(string key, string valueName, bool defValue)
		{
			bool result;
			string tmpStr = null;

			// Same case-insensitive "True" test as the user bool reader, applied to the machine
			// hive.
			tmpStr = GetMachineRegistryValue(key, valueName, BoolToString(defValue));
			if (string.Compare(tmpStr, "True", true) == 0)
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		//Get an integer
		public static int GetMachineRegistryValue(string key, string valueName, int defValue)
		{
			string tmpStr = null;
			int result;

			tmpStr = GetMachineRegistryValue(key, valueName, defValue.ToString());
			// An empty stored string reaches int.Parse directly and throws FormatException; a
			// missing value parses the default's text.
			result = int.Parse(tmpStr);
			return result;
		}

		//Get a string
		public static string GetMachineRegistryValue(string key, string valueName, string defValue)
		{
			// Reads RegistryRootKey\key from HKEY_LOCAL_MACHINE. The key is closed right after the
			// read, whether or not the value exists.
			RegistryKey keyNode;
			string result, sTemp;
			string keyName = null;

			keyNode = null;
			sTemp = null;
			keyName = RegistryRootKey + @"\" + key;
			keyNode = Registry.LocalMachine.OpenSubKey(keyName);
			if (keyNode == null)
			{
				result = defValue;
			}
			else
			{
				sTemp = (string) keyNode.GetValue(valueName);
				keyNode.Close();
				if (sTemp == null)
				{
					result = defValue;
				}
				else
				{
					result = sTemp;
				}
			}
			return result;
		}

		/// <summary>
		/// Opens the file with the Windows code page chosen by LangID: 0, 2 and 3 use 1252, 1 uses
		/// 932, 4 uses 950, 5 uses 936, and any other LangID falls back to 1252.
		/// GetNewEncStreamWriter uses the same table.
		/// </summary>
		public static StreamReader GetNewEncStreamReader(string path)
		{
			Encoding enc = null;
			int encCode;

			encCode = 1252;
			switch (LangID)
			{
				case 0: 
				case 2: 
				case 3: 
					encCode = 1252; 
					break;
				case 1: 
					encCode = 932; 
					break;
				case 4: 
					encCode = 950; 
					break;
				case 5: 
					encCode = 936; 
					break;
			}

			enc = Encoding.GetEncoding(encCode);
			var result = new StreamReader(path, enc);
			return result;
		}

		public static StreamWriter GetNewEncStreamWriter(string path)
		{
			Encoding enc = null;
			int encCode;

			encCode = 1252;
			switch (LangID)
			{
				case 0: 
				case 2: 
				case 3: 
					encCode = 1252; 
					break;
				case 1: 
					encCode = 932; 
					break;
				case 4: 
					encCode = 950; 
					break;
				case 5: 
					encCode = 936; 
					break;
			}
			
			enc = Encoding.GetEncoding(encCode);
			const bool appendFile = false;
			// Since appendFile is false, an existing file is overwritten and a missing file is
			// created.
			var result = new StreamWriter(path, appendFile, enc);
			return result;
		}

		public bool IsGUICommandEnabled(string command)
		{
			bool result = MainForm.tbarMgrMain.Tools[command].SharedProps.Enabled;
			return result;
		}

		// ****************************************************************
		// LogError
		// Adds detail of error to a file on the hard disk.
		// ****************************************************************
		public static void LogGUIError(Exception e)
		{
			// Appends a timestamp, the message, the stack trace and a blank line to
			// GUI_Errors.txt, creating the file if needed. The name is joined to AppDriveAndPath
			// without a separator, so that path must end with one.
			StreamWriter sw;
			string path = null;

			sw = null;
			path = AppDriveAndPath + "GUI_Errors.txt";
			sw = File.AppendText(path);
			
			DateTime st = DateTime.Now;
			sw.WriteLine(st.ToString("yyyy/MM/dd hh:mm:ss:fff"));
			sw.WriteLine(e.Message);
			sw.WriteLine(e.StackTrace);
			sw.WriteLine();

			sw.Close();
		}

		/// <summary>
		/// Returns true as soon as any MDI child is maximized, and false when there is no main form
		/// or no child is maximized.
		/// </summary>
		public bool MdiIsMaximized()
		{
			int i;
			bool result;
			
			if (MainForm != null)
			{
				for (i = 0; i < MainForm.MdiChildren.Length; i++)
				{
					if (MainForm.MdiChildren[i].WindowState == FormWindowState.Maximized)
					{
						result = true;
						return result;
					}
				}
			}
			
			result = false;
			return result;
		}

		/// <summary>
		/// Every MsgBox overload uses AppTitle as the caption; the overload that takes options
		/// fixes the default button to the first.
		/// </summary>
		public static DialogResult MsgBox(string msg, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
		{
			return System.Windows.Forms.MessageBox.Show(msg, AppTitle, buttons, icon, defButton);
		}

		public static DialogResult MsgBox(string msg, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxOptions options)
		{
			return System.Windows.Forms.MessageBox.Show(msg, AppTitle, buttons, icon, MessageBoxDefaultButton.Button1, options);
		}

		public static DialogResult MsgBox(string msg, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return System.Windows.Forms.MessageBox.Show(msg, AppTitle, buttons, icon);

		}

		public static void MsgBox(string msg)
		{
            System.Windows.Forms.MessageBox.Show(msg, AppTitle);
		}

		public void OnSessionEnding(object sender, SessionEndingEventArgs e)
		{
		}

		/// <summary>
		/// One pass of the GUI polling loop, meant to be called repeatedly; TestAutoMode calls it
		/// about every 10 ms. Every MainUpdateCount calls, or when forced, it refreshes the
		/// connection-bound windows and checks teach mode, trial time and the shutdown event. Every
		/// call advances the panel blink, runs queued commands and updates vision images. Any
		/// exception is shown when ShowExceptionMsgBox is set, is always logged, and is never
		/// rethrown.
		/// </summary>
		public void ProcessCmdsAndUpdate()
		{
			Exception e = null;
			frmTeachMode frmTeach = null;

			const int IO_UPDATE_RATE = 50;

			e = null;
			try
			{
				UpdateCount++;
				// With MainUpdateCount 3, calls 1 and 2 only blink and run commands, and call 3
				// refreshes and resets the counter.
				if (UpdateCount >= MainUpdateCount || ForceLoopUpdates)
				{
					oldConnected = Controller.IsConnected;
					if (oldConnected)
					{
						// The status I/O is refreshed only when the I/O Monitor is hidden and the
						// GUI Builder reports that it needs I/O values.
						if (! IOMonitor.IsVisible() && GUIBuilder.NeedsIOUpdate())
						{
							IOStatus.Update();
						}
						IOMonitor.UpdateIOMonitor();
						TaskManager.Update();
						RobotManager.UpdateRobotManager();
						DisplayVars.UpdateVars();
						GUIBuilder.Update();
						Simulator.Update();
						ProjectSync.UpdateFilesFromController();
	
						//auto-detect Teach mode
						if (!TeachDialogOpen && Controller.OperationMode == CController.EOperationMode.Teach)
						{
							// The dialog is modal. After it closes, settings, position, jog tab
							// and run controls are refreshed if the controller is still connected;
							// otherwise the GUI is put in its disconnected state.
							TeachDialogOpen = true;
							frmTeach = new frmTeachMode();
							frmTeach.AppMain = this;
							frmTeach.ShowDialog(MainForm);
							TeachDialogOpen = false;
							if (Controller.IsConnected)
							{
								RobotManager.RefreshSettings();
								RobotManager.UpdatePosition();
								VisionGuide.UpdateJogTab();
								RunWindow.UpdateControls();
							}
							else
							{
								DisconnectClose(false);
							}
						}
						if (TrialVersion)
						{
							// Elapsed time is checked only while connected. On expiry, tasks stop
							// and the timer is stopped and reset to zero, so the message appears
							// once per run of the timer.
							if (TrialTimer.ElapsedMilliseconds > TrialMaxRuntime)
							{
								Controller.StopAllTasks();
								
								TrialTimer.Stop();
								TrialTimer.Reset();
								
								switch (StartMode)
								{
									case StartModeNormal:
									{
										MsgBox(CCaptions.GetCaption(3320), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										EndApplication();
										Application.Exit();
										break;
									}
									case StartModeVRC:
									{
										MsgBox(CCaptions.GetCaption(3321), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										SpelCom.TrialExpired = true;
										break;
									}
									default:
									{
										MsgBox(CCaptions.GetCaption(3322), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										break;
									}
								}
							}
						}
					}
	
					//check for shutdown request
					if (ShutdownEvent.WaitOne(0))
					{
						// WaitOne(0) tests the event without waiting. Shutdown is queued rather
						// than run inline, so the CmdQue.ProcessCmds call later in this same pass
						// handles it.
						CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ShutdownRC);
					}

					// Reset only after the refresh completes. If an exception cuts the refresh
					// short, the counter stays at or above the limit and the next call tries
					// again.
					UpdateCount = 0;
					ForceLoopUpdates = false;
				}

				// Blink status panels at a slower rate
				IOStatusCount++;
				// DisplayIOStatus flips once every 51 calls, since the count must exceed 50. Panel
				// 6 is lit only in the on phase while tasks run, and in Auto mode panel 1 follows
				// the phase too, so it blinks.
				if (IOStatusCount > IO_UPDATE_RATE)
				{
					DisplayIOStatus = ! DisplayIOStatus;
					if (oldConnected)
					{
						if (DisplayIOStatus && Controller.TasksRunning)
						{
							MainForm.statusBar.Panels[6].Enabled = true;
						}
						else
						{
							MainForm.statusBar.Panels[6].Enabled = false;
						}
						
						if (Controller.OperationMode == CController.EOperationMode.Auto)
						{
							MainForm.statusBar.Panels[1].Enabled = DisplayIOStatus;
						}
					}
					IOStatusCount = 0;
				}

				// Handle cmds from buttons
				CmdQue.ProcessCmds();
				
				// Update Vision live images
				if (VisionGuide.Update())
					ForceLoopUpdates = true;
			}
			catch (Exception exc_0)
			{
				e = exc_0;
				if (ShowExceptionMsgBox)
				{
					MsgBox(e.Message);
				}
				LogGUIError(e);
			}
		}

		/// <summary>
		/// Shows the restart dialog modally with the cold-boot and program-mode choices, and always
		/// returns 0 whatever the dialog did.
		/// </summary>
		public int RestartController(bool coldBoot, bool inProgramMode)
		{
			frmRestartController frmTmp = null;

			frmTmp = new frmRestartController();
			frmTmp.ColdBoot = coldBoot;
			frmTmp.RestartInProgramMode = inProgramMode;
			frmTmp.AppMain = this;
			frmTmp.ShowDialog(MainForm);
			
			return 0;
		}

		/// <summary>
		/// Sets the live cursor and stores it in CurrentCursor; GetCursor reads Cursor.Current
		/// rather than this field.
		/// </summary>
		public static void SetCursor(Cursor cursor)
		{
			System.Windows.Forms.Cursor.Current = cursor;
			CurrentCursor = cursor;
		}

		/// <summary>
		/// In monitor mode the Command Window tool is disabled and the window is closed. Breakpoint
		/// toggling is enabled only outside monitor mode, with a project open and an active child
		/// whose type is exactly frmEditor; a subclass of frmEditor does not count.
		/// </summary>
		public void SetMonitorMode(bool monitorMode)
		{
			int tmpOption;

			MainForm.tbarMgrMain.Tools["ToolsCommandWindow"].SharedProps.Enabled = !monitorMode;
			
			tmpOption = !monitorMode && Project.IsOpen && MainForm.ActiveMdiChild != null &&
				(MainForm.ActiveMdiChild.GetType() == typeof(frmEditor)) ? 1 : 0;
			MainForm.tbarMgrMain.Tools["RunToggleBreakpoint"].SharedProps.Enabled = (tmpOption > 0);
			
			//Close the Command Window if it is open
			if (monitorMode)
			{
				CommandWindow.Close();
				
				// Clear breakpoints in .pgr files and set lines in read only, to prevent displaying of breakpoints set
				if (Project.IsOpen)
				{
					// Breakpoints are cleared and all editors made read-only, so none are
					// displayed or set while monitoring.
					Project.ClearBreakpoints();
					Debugger.SetAllReadOnly(true);
				}
			}
		}

		/// <summary>
		/// Disables the file, edit and project commands and most run and tool commands between
		/// BeginUpdate and EndUpdate, so the toolbar redraws once. Run Window and Display Variables
		/// stay usable only when connected in Auto mode.
		/// </summary>
		public void SetNoProject()
		{
			MainForm.tbarMgrMain.BeginUpdate();
			EnableGUICommand("FileClose", false);
			EnableGUICommand("FileDelete", false);
			EnableGUICommand("FileImport", false);
			EnableGUICommand("FileNew", false);
			EnableGUICommand("FileOpen", false);
			EnableGUICommand("FilePrint", false);
			EnableGUICommand("FileRestore", false);
			EnableGUICommand("FileRename", false);
			EnableGUICommand("FileSave", false);
			EnableGUICommand("FileSaveAs", false);
			
			EnableGUICommand("EditCommentBlock", false);
			EnableGUICommand("EditCopy", false);
			EnableGUICommand("EditCut", false);
			EnableGUICommand("EditFind", false);
			EnableGUICommand("EditFindNext", false);
			EnableGUICommand("EditReplace", false);
			EnableGUICommand("EditIndent", false);
			EnableGUICommand("EditOutdent", false);
			EnableGUICommand("EditPaste", false);
			EnableGUICommand("EditSelectAll", false);
			EnableGUICommand("EditUncommentBlock", false);
			EnableGUICommand("EditUndo", false);
			EnableGUICommand("EditRedo", false);
			EnableGUICommand("EditGoToDef", false);
			
			EnableGUICommand("ProjectBuild", false);
			EnableGUICommand("ProjectClose", false);
			EnableGUICommand("ProjectCopy", false);
			EnableGUICommand("ProjectEdit", false);
			EnableGUICommand("ProjectRebuild", false);
			EnableGUICommand("ProjectRename", false);
			EnableGUICommand("ProjectSave", false);
			EnableGUICommand("ProjectSaveAs", false);
			EnableGUICommand("ProjectProperties", false);
			EnableGUICommand("ProjectSynchronize", false);
			
			if (Controller.IsConnected && Controller.OperationMode == CController.EOperationMode.Auto)
			{
				EnableGUICommand("RunRunWindow", true);
				EnableGUICommand("RunDisplayVariables", true);
			}
			else
			{
				EnableGUICommand("RunRunWindow", false);
				EnableGUICommand("RunDisplayVariables", false);
			}
			
			EnableGUICommand("RunCallStack", false);
			EnableGUICommand("RunClearAllBreakpoints", false);
			EnableGUICommand("RunOperatorWindow", false);
			EnableGUICommand("RunResume", false);
			EnableGUICommand("RunStepInto", false);
			EnableGUICommand("RunStepOver", false);
			EnableGUICommand("RunStop", false);
			EnableGUICommand("RunToggleBreakpoint", false);
			EnableGUICommand("RunWalk", false);
			
			EnableGUICommand("ToolsIOLabelEditor", false);
			EnableGUICommand("ToolsUserErrors", false);
			EnableGUICommand("ToolsRobotManager", false);
			EnableGUICommand("ToolsMacros", false);
			EnableGUICommand("ToolsVision", false);
			EnableGUICommand("ToolsGUIBuilder", false);
			
			MainForm.tbarMgrMain.EndUpdate();
		}

		/// <summary>
		/// Uses the same enabling rule as SetRunGUI but skips the step commands, editor read-only
		/// state, save buttons and Stop, and it also passes the run state to the Run Window.
		/// Nothing changes when no project is open.
		/// </summary>
		public void SetPlaybackGUI(bool running)
		{
			bool tmpEnabled;
			byte tmpOption;
			bool isConnected = Controller.IsConnected;

			// Commands are enabled only when idle and not monitoring a connected controller.
			// Running false, connected and MonitorMode true gives false; running false and
			// disconnected gives true.
			tmpEnabled = !running && (!isConnected || !Controller.MonitorMode);

			if (Project.IsOpen)
			{
				EnableGUICommand("FileNew", tmpEnabled);
				EnableGUICommand("FileDelete", tmpEnabled);
				EnableGUICommand("FileImport", tmpEnabled);
				if (running)
				{
					EnableGUICommand("FileSaveAs", false);
					EnableGUICommand("FileRestore", false);
					EnableGUICommand("FileRename", false);
				}
				
				// Build stays enabled only while a build is still needed; Synchronize needs a
				// completed build and a connection.
				EnableGUICommand("ProjectBuild", (tmpEnabled && !Project.BuildComplete) ? true : false);
				EnableGUICommand("ProjectClose", tmpEnabled);
				EnableGUICommand("ProjectCopy", tmpEnabled);
				EnableGUICommand("ProjectDelete", tmpEnabled);
				EnableGUICommand("ProjectEdit", tmpEnabled);
				EnableGUICommand("ProjectImport", tmpEnabled);
				EnableGUICommand("ProjectNew", tmpEnabled);
				EnableGUICommand("ProjectOpen", tmpEnabled);
				EnableGUICommand("ProjectOpenRecent", tmpEnabled);
				EnableGUICommand("ProjectRebuild", tmpEnabled);
				EnableGUICommand("ProjectRename", tmpEnabled);
				EnableGUICommand("ProjectSaveAs", tmpEnabled);
				EnableGUICommand("ProjectProperties", tmpEnabled);
				
				EnableGUICommand("ProjectSynchronize", (tmpEnabled && Project.BuildComplete && isConnected) ? true : false);
				
				if (tmpEnabled && Robot.Exists)
				{
					tmpOption = 1;
				}
				else
				{
					tmpOption = 0;
				}
				EnableGUICommand("ToolsRobotManager", tmpOption > 0);
				
				EnableGUICommand("RunOperatorWindow", tmpEnabled);
				
				EnableGUICommand("RunCallStack", false);
				EnableGUICommand("SetupController", tmpEnabled);
				EnableGUICommand("SetupVision", tmpEnabled);
				EnableGUICommand("SetupPreferences", tmpEnabled);

				RobotManager.EnableControls(tmpEnabled);
				
				VisionGuide.SetRunMode(running);
				GUIBuilder.SetRunMode(running);
				
				RunWindow.SetPlaybackGUI(running);
			}
		}

		/// <summary>
		/// Wraps the text in editor colour markup: colour value 12 with text "abc" produces "`cf12
		/// abc`cf0 ", including the trailing space.
		/// </summary>
		public static string SetProgEditTextColor(string textIn, ProgEditLibSh.Colors color)
		{
			string tmpStr = null;

			tmpStr = string.Format(@"`cf{0:d} {1}`cf0 ", (int)color, textIn);
			string result = tmpStr;
			return result;
		}

		/// <summary>
		/// Switches file, project and setup commands for the running or idle state. It also sets
		/// editor read-only state, Robot Manager controls, the save buttons, and the vision and GUI
		/// Builder run modes. The Stop tool is updated even when no project is open.
		/// </summary>
		public void SetRunGUI(bool running)
		{
			bool tmpEnabled;
			bool isConnected = Controller.IsConnected;

			tmpEnabled = !running && (!isConnected || !Controller.MonitorMode);
			if (Project.IsOpen)
			{
				EnableGUICommand("FileNew", tmpEnabled);
				EnableGUICommand("FileDelete", tmpEnabled);
				EnableGUICommand("FileImport", tmpEnabled);
				if (running)
				{
					EnableGUICommand("FileSaveAs", false);
					EnableGUICommand("FileRestore", false);
					EnableGUICommand("FileRename", false);
				}
				
				EnableGUICommand("ProjectBuild", (tmpEnabled && !Project.BuildComplete) ? true : false);
				EnableGUICommand("ProjectClose", tmpEnabled);
				EnableGUICommand("ProjectCopy", tmpEnabled);
				EnableGUICommand("ProjectDelete", tmpEnabled);
				EnableGUICommand("ProjectEdit", tmpEnabled);
				EnableGUICommand("ProjectImport", tmpEnabled);
				EnableGUICommand("ProjectNew", tmpEnabled);
				EnableGUICommand("ProjectOpen", tmpEnabled);
				EnableGUICommand("ProjectOpenRecent", tmpEnabled);
				EnableGUICommand("ProjectRebuild", tmpEnabled);
				EnableGUICommand("ProjectRename", tmpEnabled);
				EnableGUICommand("ProjectSaveAs", tmpEnabled);
				EnableGUICommand("ProjectProperties", tmpEnabled);
				
				EnableGUICommand("ProjectSynchronize", (tmpEnabled && Project.BuildComplete && isConnected) ? true : false);
				
				EnableGUICommand("ToolsRobotManager", (tmpEnabled && Robot.Exists) ? true : false);
				
				EnableGUICommand("RunOperatorWindow", tmpEnabled);
				
				EnableGUICommand("RunCallStack", false);
				EnableGUICommand("SetupController", tmpEnabled);
				EnableGUICommand("SetupVision", tmpEnabled);
				EnableGUICommand("SetupPreferences", tmpEnabled);
				
				// Step, walk and resume are forced off when idle; while running they are left
				// unchanged here.
				if (!running)
				{
					EnableGUICommand("RunStepInto", false);
					EnableGUICommand("RunStepOver", false);
					EnableGUICommand("RunWalk", false);
					EnableGUICommand("RunResume", false);
				}

				// Editors are read-only while running, or while a connected controller is in
				// monitor mode.
				Debugger.SetAllReadOnly(running || (isConnected && Controller.MonitorMode));
				
				RobotManager.EnableControls(tmpEnabled);
				UpdateSaveAllButtons();
				
				VisionGuide.SetRunMode(running);
				GUIBuilder.SetRunMode(running);
			}

			if (running)
			{
				// Stop is enabled only while running in Program mode. In Auto or Teach mode, or
				// when idle, it is disabled.
				tmpEnabled = (Controller.OperationMode == CController.EOperationMode.Program) ? true : false;
			}
			else
			{
				tmpEnabled = false;
			}
			EnableGUICommand("RunStop", tmpEnabled);
		}

		//****************************************************************
		// SetUserRegistryValues (overloaded)
		//
		// This routine simply saves a key/value to the registry
		//****************************************************************

		//Save an integer
		public static void SetUserRegistryValue(string key, string valueName, int value)
		{
			// Stored as text through the string setter, so every user value is a REG_SZ, which the
			// string-casting readers require.
			int tmpVal = value;
			SetUserRegistryValue(key, valueName, tmpVal.ToString());
		}

		//Save a Single
		public static void SetUserRegistryValue(string key, string valueName, System.Single value)
		{
			System.Single tmpVal = value;
			SetUserRegistryValue(key, valueName, tmpVal.ToString());
		}

		//Save a boolean
		public static void SetUserRegistryValue(string key, string valueName, bool value)
		{
			SetUserRegistryValue(key, valueName, BoolToString(value));
		}

		//Save a string
		public static void SetUserRegistryValue(string key, string valueName, string value)
		{
			// Opens RegistryRootKey\key for writing under HKEY_CURRENT_USER, creating it and any
			// missing parents when absent, then writes the value as a string.
			const RegistryValueKind DATATYPE = RegistryValueKind.String;
			RegistryKey keyNode;
			string keyName = null;
			
			keyNode = null;
			keyName = RegistryRootKey + @"\" + key;
			keyNode = Registry.CurrentUser.OpenSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
			if (keyNode == null)
			{
				keyNode = Registry.CurrentUser.CreateSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
			}
			
			keyNode.SetValue(valueName, value, DATATYPE);
			keyNode.Close();
		}

		//Save a string to the Machine hive
		public static void SetMachineRegistryValue(string key, string valueName, string value)
		{
			// Same as the user string setter but under HKEY_LOCAL_MACHINE, where writing normally
			// requires administrator rights.
			RegistryKey keyNode;
			string keyName = null;
			const RegistryValueKind DATATYPE = RegistryValueKind.String;

			keyNode = null;
			keyName = RegistryRootKey + @"\" + key;
			keyNode = Registry.LocalMachine.OpenSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
			if (keyNode == null)
			{
				keyNode = Registry.LocalMachine.CreateSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree);
			}
			
			keyNode.SetValue(valueName, value, DATATYPE);
			keyNode.Close();
		}

		//Save an integer
		public static void SetMachineRegistryValue(string key, string valueName, int value)
		{
			int tmpVal = value;
			SetMachineRegistryValue(key, valueName, tmpVal.ToString());
		}

		//Save a boolean
		public static void SetMachineRegistryValue(string key, string valueName, bool value)
		{
			SetMachineRegistryValue(key, valueName, BoolToString(value));
		}

		/// <summary>
		/// Writes a string value under any hive and key path the caller supplies, creating the key
		/// if it is absent.
		/// </summary>
		public static void SetRegistryValue(RegistryKey mainKey, string key, string valueName, string value)
		{
			const RegistryValueKind DATATYPE = RegistryValueKind.String;
			RegistryKey keyNode = null;
			
			keyNode = mainKey.OpenSubKey(key, RegistryKeyPermissionCheck.ReadWriteSubTree);
			if (keyNode == null)
			{
				keyNode = mainKey.CreateSubKey(key, RegistryKeyPermissionCheck.ReadWriteSubTree);
			}
			
			keyNode.SetValue(valueName, value, DATATYPE);
			keyNode.Close();
		}

		public int ShowControllerTools(int newOwnerHwnd)
		{
			frmMaintenance maintFrm = null;
			int result = 0;
			CController.EOperationMode origOpMode;

			// If the controller is in Auto mode, it is switched to Program for the modal
			// maintenance dialog and back to Auto afterwards. The result is the status of the last
			// mode change, or 0 when the mode was not Auto.
			origOpMode = Controller.OperationMode;
			
			if (origOpMode == CController.EOperationMode.Auto)
			{
				result = Controller.SetOperationMode(CController.EOperationMode.Program);
			}
			
			maintFrm = new frmMaintenance();
			maintFrm.AppMain = this;
			maintFrm.OwnerHwnd = newOwnerHwnd;
			maintFrm.ShowDialog(); //modal
			
			if (origOpMode == CController.EOperationMode.Auto)
			{
				result = Controller.SetOperationMode(CController.EOperationMode.Auto);
			}
			return result;
		}

		public void ShowGUICommand(string command, bool show)
		{
			MainForm.tbarMgrMain.Tools[command].SharedProps.Visible = show;
		}

		public void ShowHelp(EHelpID topicID)
		{
			int tmp = (int) topicID;
			// The enum value is used as the numeric help context id within AppHelpFile.
			Utils.HtmlHelpDisplayContext(AppHelpFile, tmp);
		}

		/// <summary>
		/// Text that is not a valid Int32 gives 0, so "abc", "", "0" and out-of-range numbers all
		/// return 0.
		/// </summary>
		public static int StringToInt(string text)
		{
			int result;
			int tmpVal;

            if (Int32.TryParse(text, out tmpVal))
            {
                result = tmpVal;
            }
            else
            {
                result = 0;
            }
            return result;
		}

		//Strip off all the file extensions, no matter how many
		public static string StripFileExtension(string fileName)
		{
			string result;
			// Cuts at the first dot, so "a.b.pts" gives "a" and ".pts" gives an empty string.
			int dotPos = fileName.IndexOf(".");
			
			if (dotPos >= 0)
			{
				result = fileName.Substring(0, dotPos);
			}
			else
			{
				result = fileName;
			}
			return result;
		}

		/// <summary>
		/// Removes leading zeros from each dot-separated part. A zero right before a dot is kept,
		/// and the last character is always kept: "007.010" becomes "7.10" and "00.0" becomes
		/// "0.0". A null or empty input returns null.
		/// </summary>
		public static string StripIPAddressLeadingZeros(string ipAddress)
		{
			int i;
			string tmpAddress = null;
			bool leadingZero = true;
			string result = null;
			int len;

			if (!string.IsNullOrEmpty(ipAddress))
			{
				len = ipAddress.Length;
				// The loop stops one short of the end, because it looks ahead at i+1 to keep a
				// zero that sits right before a dot.
				for (i = 0; i < len - 1; i++)
				{
					if (leadingZero)
					{
						if (ipAddress[i] == '0' && ipAddress[i+1] != '.')
						{
							continue;
						}
						else
						{
							leadingZero = false;
						}
					}
					
					tmpAddress += ipAddress[i];
					
					if (ipAddress[i] == '.')
					{
						leadingZero = true;
					}
				}
				
				// The last character is appended unconditionally, so a final part of all zeros, as
				// in "1.00", still keeps one zero and gives "1.0".
				tmpAddress += ipAddress[len - 1];
			}
			
			result = tmpAddress;
			return result;
		}

		/// <summary>
		/// Removes at most one double quote from each end: "\"abc\"" gives abc, a lone quote gives
		/// an empty string, and inner quotes stay.
		/// </summary>
		public static string StripQuotes(string txt)
		{
			string result;
			if (txt.Length == 0)
			{
				result = txt;
			}
			else
			{
				if (txt.Substring(0, 1) == "\"")
				{
					txt = txt.Substring(1);
				}
				
				if (txt.Length == 0)
				{
					result = txt;
				}
				else
				{
					if (txt.Substring(txt.Length - 1, 1) == "\"")
					{
						txt = txt.Substring(0, txt.Length - 1);
					}
					
					result = txt;
				}
			}
			return result;
		}

		//****************************************************************
		// TeachPoint
		//
		// Teaches a point
		// Returns 0 if the teach succeeds and <> 0, if not.
		//****************************************************************

		public int TeachPoint(string pointFileName, int pointNumber, string prompt, ref bool pointTaught, int ownerHwnd)
		{
			// Loads the point file on the controller and shows Robot Manager in teach mode. On OK
			// it assigns the numbered point and saves the file. pointTaught is set only when the
			// dialog returns OK; a cancelled dialog returns the 0 from the load and leaves
			// pointTaught as passed in.
			frmRobotManager sysRobotForm;
			int result;
			string cmd = null;
			CPointFile pointFile = null;

			sysRobotForm = null;

			// The name is placed inside a quoted SPEL command string, so a name holding a quote or
			// a line break is refused with -1 before anything runs.
			if (pointFileName != null && pointFileName.IndexOfAny(new char[] { '"', '\r', '\n' }) >= 0)
			{
				return -1;
			}
			
			cmd = string.Format("LoadPoints \"{0}\"", pointFileName);
			result = Controller.ExecSPELCmd(cmd, true, true, false, 20000);
			if (result == 0)
			{
				pointFile = new CPointFile();
				pointFile.Name = StripFileExtension(pointFileName);

                sysRobotForm = new frmRobotManager();
				sysRobotForm.MinimizeBox = false;
				sysRobotForm.MaximizeBox = false;
				sysRobotForm.Robot = Robot;
				sysRobotForm.AppMain = this;
				sysRobotForm.ParentHwnd = ownerHwnd;
				sysRobotForm.RobotManager = RobotManager;
				sysRobotForm.Mode = frmRobotManager.Modes.Teach;
				sysRobotForm.PointFile = pointFile;
				sysRobotForm.Text = CCaptions.GetCaption(2857);
				sysRobotForm.lblPrompt.Text = prompt;
				DialogResult res =sysRobotForm.ShowDialog();

				if (res == DialogResult.OK)
				{
					// With pointNumber 5 and a current local of 2, the command text is "P5=P* /2".
					cmd = String.Format("P{0}=P* /{1}", pointNumber, Robot.Local.CurrentLocal);
					result = Controller.ExecSPELCmd(cmd, true, true, false, 5000);
					if (result == 0)
					{
						cmd = String.Format("SavePoints \"{0}\"", pointFileName);
						result = Controller.ExecSPELCmd(cmd, true, true, false, 10000);
					}
					pointTaught = result == 0 ? true : false;
				}
			}

			return result;
		}

		/// <summary>
		/// Puts the connected controller in Auto mode for a test run. It builds if needed, asks
		/// about breakpoints, enables the selected control device, closes tool windows and hides
		/// the main window. It then runs either the GUI Builder startup form or the Operator
		/// Window. Unless the system is shutting down, it returns to Program mode and reopens the
		/// windows that were visible. Every early return leaves the default cursor.
		/// </summary>
		public void TestAutoMode()
		{
			const bool invalid = true;
			bool runwinActivated, visionActivated, rmgrDisplayed, findReplaceVisible, macroWindowVisible;
			bool historyDisplayed, varsDisplayed, ioMonitorDisplayed, tmgrDisplayed;
			int result;
			string msg = null;

			result = 0;

			// Nothing starts while the I/O Monitor reports that an apply or restore is still
			// needed.
			if (IOMonitor.IsApplyRestoreNeeded())
			{
				return;
			}
			
			SetCursor(Cursors.WaitCursor);
			
			if (Controller.ConnectFromGUI() != 0)
			{
				SetCursor(System.Windows.Forms.Cursors.Default);
				return;
			}
			
			if (! Project.BuildComplete)
			{
				if (! Project.Build(false))
				{
					SetCursor(System.Windows.Forms.Cursors.Default);
					return;
				}
			}
			
			// When breakpoints exist, the user must confirm; answering No cancels, and the cursor
			// has already been reset.
			if (Project.Breakpoints.Count > 0)
			{
				SetCursor(System.Windows.Forms.Cursors.Default);
				
				msg = CCaptions.GetCaption(1727);
				if (AskYesNo(msg) == DialogResult.No)
				{
					return;
				}
				
				SetCursor(System.Windows.Forms.Cursors.WaitCursor);
			}
			
			result = Controller.SetOperationMode((CController.EOperationMode.Auto));
			if (result != 0)
			{
				SetCursor(System.Windows.Forms.Cursors.Default);
				return;
			}
			
			VisionGuide.CancelShowModel();
			RunWindow.DisableRemote();
			// Only the selected control device is enabled; for Self or any other value, none of
			// these calls runs.
			switch (Controller.ControlDevice)
			{
				case CController.EControlDevice.RemoteIO: 
					Controller.EnableRemoteIO(true); 
					break;
				case CController.EControlDevice.OP: 
					Controller.EnableOP(true); 
					break;
				case CController.EControlDevice.RemoteEthernet: 
					Controller.EnableRemoteEthernet(true); 
					break;
                
            }

			//Close all of the windows that can exist in Auto mode
			runwinActivated = RunWindow.IsActivated;
			// Run window and vision activation are recorded so video or vision can be restored
			// after the test.
			visionActivated = VisionGuide.IsActivated;
			
			RobotManager.Close(null, true);
			
			// Each window's visibility is recorded before it is closed so the same windows reopen
			// afterwards; the constant named invalid is true, so each comparison tests for
			// visible.
			findReplaceVisible = FindReplace.IsVisible();
			if (findReplaceVisible == invalid)
			{
				FindReplace.Close();
			}
			
			macroWindowVisible = MacroWindow.IsVisible();
			if (macroWindowVisible == invalid)
			{
				MacroWindow.Close();
			}
			
			historyDisplayed = SystemHistory.IsVisible();
			if (historyDisplayed == invalid)
			{
				SystemHistory.Close();
			}
			
			varsDisplayed = DisplayVars.IsVisible();
			if (varsDisplayed == invalid)
			{
				DisplayVars.Close();
			}
			
			ioMonitorDisplayed = IOMonitor.IsVisible();
			// The I/O Monitor is closed whether or not it was shown.
			IOMonitor.Close(true, false);
			
			tmgrDisplayed = TaskManager.IsVisible();
			if (tmgrDisplayed == invalid)
			{
				TaskManager.Close(false);
			}
			
			MainForm.Visible = false;
			SetCursor(System.Windows.Forms.Cursors.Default);

			// The GUI Builder startup form is used only when the controller itself is the control
			// device and the startup form index is positive with a form present; otherwise the
			// Operator Window runs.
			if (Controller.ControlDevice == CController.EControlDevice.Self &&
				GUIBuilder.GUI.StartupForm > 0 &&
				GUIBuilder.GUI.Forms[GUIBuilder.GUI.StartupForm] != null)
			{
				if (GUIBuilder.CheckOKToRun())
				{
					// Both flags stay true only for the duration of the loop below. It pumps
					// messages, sleeps 10 ms and calls ProcessCmdsAndUpdate until no GUI dialog is
					// open and no task is running.
					RunningGUI = true;
					RunningTestAutoMode = true;
					GUIBuilder.GShowDialog(GUIBuilder.GUI.Forms[GUIBuilder.GUI.StartupForm].Name);
					do 
					{
						MyDoEvents();
						System.Threading.Thread.Sleep(10);
						ProcessCmdsAndUpdate();
                    } while (GUIBuilder.GUI.DialogsOpened || Controller.TasksRunning);
					RunningTestAutoMode = false;
					RunningGUI = false;
					SetRunGUI(false);
				}
			}
			else
			{
				//Show the Operator Window
				OperatorWindow.ShowDialog();
			}
			
			//Check for shutdown
			if (!ShutdownBySystem)
			{
				// Skipped when Windows ends the application, so the main form stays hidden and no
				// windows reopen.
				Controller.SetOperationMode(CController.EOperationMode.Program);
				
				MainForm.Visible = true;
				
				if (runwinActivated)
				{
					//Restart video if Run Window was active
					if (VisionGuide.Enabled)
					{
						RunWindow.EnableVideo(true);
						VisionGuide.Vision.ShowLive = true;
					}
				}
				else if (visionActivated)
				{
					VisionGuide.ActivateFromModal();
				}
				
				RunWindow.UpdateControls();
				
				//Reopen previously closed windows
				if (varsDisplayed)
				{
					DisplayVars.Show(MainForm);
				}
				if (ioMonitorDisplayed)
				{
					IOMonitor.Show(MainForm, false, 0);
				}
				if (tmgrDisplayed)
				{
					TaskManager.Show(MainForm, 0);
				}
				if (historyDisplayed)
				{
					SystemHistory.Show(MainForm);
				}
				if (findReplaceVisible)
				{
					FindReplace.Show(MainForm, -1, "");
				}
				if (macroWindowVisible)
				{
					MacroWindow.Show(MainForm, 0);
				}
			}
		}

		/// <summary>
		/// Searches the tree depth-first for a checked leaf. A node that has children has its own
		/// Checked state ignored, so a checked parent with unchecked children gives false, and an
		/// empty collection gives false.
		/// </summary>
		public static bool TreeNodesHaveChecks(TreeNodeCollection nodes)
		{
			TreeNode tmpNode;

			tmpNode = null;
			foreach (TreeNode tmpNode_loopVariable in nodes)
			{
				tmpNode = tmpNode_loopVariable;
				if (tmpNode.Nodes.Count > 0)
				{
					if (TreeNodesHaveChecks(tmpNode.Nodes))
					{
						return true;
					}
				}
				else
				{
					if (tmpNode.Checked)
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Panel 4 is lit with a tooltip built from caption 1834, the error code and its message;
		/// caption 2913 adds the joint when it is above zero. When disconnected or with no error,
		/// both are cleared.
		/// </summary>
		public void UpdateErrorStatus()
		{
			string errMsg = null;

			if (Controller.IsConnected && Controller.ErrorOn)
			{
				MainForm.statusBar.Panels[4].Enabled = true;
				
				errMsg = string.Format(CCaptions.GetCaption(1834), Controller.ErrorCode, Controller.GetErrorMsg(Controller.ErrorCode));
				if (Controller.ErrorJoint > 0)
				{
					errMsg = string.Format(CCaptions.GetCaption(2913), errMsg, Controller.ErrorJoint);
				}
				
				MainForm.statusBar.Panels[4].ToolTipText = errMsg;
			}
			else
			{
				MainForm.statusBar.Panels[4].Enabled = false;
				MainForm.statusBar.Panels[4].ToolTipText = "";
			}
		}

		/// <summary>
		/// Panel 2 follows the EstopOn flag and is off whenever the controller is disconnected.
		/// </summary>
		public void UpdateEstopStatus()
		{
			byte tmpValue;

			if (Controller.IsConnected && Controller.EstopOn)
			{
				tmpValue = 1;
			}
			else
			{
				tmpValue = 0;
			}
			MainForm.statusBar.Panels[2].Enabled = tmpValue > 0;
		}

		public void UpdateMainTitle()
		{
			string temp = null;

			// Builds the caption from a fixed product name and the display version, then adds
			// Simple mode, monitor mode and the open project folder.
			temp = string.Format("{0} {1}", "MIVOLIX RC+", GetDisplayVersion());

			if (SimpleMode)
			{
				temp += " - Simple";
			}
			if (Controller.MonitorMode)
			{
				temp += " - " + CCaptions.GetCaption(3107);
			}
			if (Project.IsOpen)
			{
				// The folder's last character is dropped, so "Proj\" shows as "Proj"; a read-only
				// note follows when the project is read-only.
				temp += " - " + string.Format(CCaptions.GetCaption(79), Project.ProjectDir.Substring(0, Project.ProjectDir.Length - 1));
				if (Project.ReadOnly)
				{
					temp += " " + CCaptions.GetCaption(1978);
				}
			}
			((Form) MainForm).Text = temp;
		}

		/// <summary>
		/// While connected, panel 1 names the operation mode in blue; a mode other than Auto,
		/// Program or Teach leaves the previous text. When disconnected, the panel is disabled and
		/// shows the not-connected caption.
		/// </summary>
		public void UpdateOprModeStatus()
		{
			bool isConnected = Controller.IsConnected;

			MainForm.statusBar.Panels[1].Enabled = isConnected;
			if (isConnected)
			{
				switch (Controller.OperationMode)
				{
					case CController.EOperationMode.Auto: 
						MainForm.statusBar.Panels[1].Appearance.ForeColor = Color.Blue;
						MainForm.statusBar.Panels[1].Text = CCaptions.GetCaption(3084); 
						break;
					case CController.EOperationMode.Program: 
						MainForm.statusBar.Panels[1].Appearance.ForeColor = Color.Blue;
						MainForm.statusBar.Panels[1].Text = CCaptions.GetCaption(3085); 
						break;
                    case CController.EOperationMode.Teach: 
						MainForm.statusBar.Panels[1].Appearance.ForeColor = Color.Blue;
						MainForm.statusBar.Panels[1].Text = CCaptions.GetCaption(3086); 
						break;
				}
			}
			else
			{
				MainForm.statusBar.Panels[1].Text = CCaptions.GetCaption(3087);
			}
		}

		/// <summary>
		/// Save Project is enabled when any program, include or point file, the I/O labels, user
		/// errors, vision, GUI Builder or simulator project has changes. Save All is enabled in
		/// those cases and also when only simulator objects changed.
		/// </summary>
		public void UpdateSaveAllButtons()
		{
			bool saveAllEnabled;
			int tmpOption;
			CProgramFile pgFile = null;
			CIncludeFile incFile = null;
			CPointFile pointFile = null;

			incFile = null;
			pointFile = null;
			
			saveAllEnabled = false;
			foreach (CProgramFile pgFile_loopVariable in Project.ProgramFiles)
			{
				pgFile = pgFile_loopVariable;
				if (pgFile.Changed)
				{
					saveAllEnabled = true;
				}
			}
			
			foreach (CIncludeFile incFile_loopVariable in Project.IncludeFiles)
			{
				incFile = incFile_loopVariable;
				if (incFile.Changed)
				{
					saveAllEnabled = true;
				}
			}
			
			foreach (CPointFile pointFile_loopVariable in Project.PointFiles)
			{
				pointFile = pointFile_loopVariable;
				if (pointFile.Changed)
				{
					saveAllEnabled = true;
				}
			}
			
			if (Project.IOLabelsChanged)
			{
				saveAllEnabled = true;
			}
			
			if (Project.UserErrorsChanged)
			{
				saveAllEnabled = true;
			}
			
			if (VisionGuide.Changed)
			{
				saveAllEnabled = true;
			}
			
			if (GUIBuilder.Changed)
			{
				saveAllEnabled = true;
			}
			
			if (Simulator.ProjectChanged)
			{
				saveAllEnabled = true;
			}
			
			EnableGUICommand("ProjectSave", saveAllEnabled);
			tmpOption = (saveAllEnabled || Simulator.ObjectsChanged) ? 1 : 0;
			EnableGUICommand("FileSaveAll", tmpOption > 0);
		}

		/// <summary>
		/// Panel 3 is lit only when connected with the safeguard flag on.
		/// </summary>
		public void UpdateSafeguardStatus()
		{
			byte tmpValue;

			if (Controller.IsConnected && Controller.SafeguardOn)
			{
				tmpValue = 1;
			}
			else
			{
				tmpValue = 0;
			}
			MainForm.statusBar.Panels[3].Enabled = tmpValue > 0;
		}

		/// <summary>
		/// Panel 5 is lit, with the controller's warning text as its tooltip, only when connected
		/// with a warning on; otherwise its tooltip is cleared.
		/// </summary>
		public void UpdateWarningStatus()
		{
            if (Controller.IsConnected && Controller.WarningOn)
            {
                MainForm.statusBar.Panels[5].Enabled = true;
                MainForm.statusBar.Panels[5].ToolTipText = Controller.MakeWarnMsg(Controller.WarningCode, Controller.WarningJoint);
            }
            else
            {
                MainForm.statusBar.Panels[5].Enabled = false;
                MainForm.statusBar.Panels[5].ToolTipText = "";
            }
		}

		//****************************************************************
		// UserRegistryValue (overloaded)
		//
		// This routine simply determines if a key/value exists in the
		// registry
		//****************************************************************

		//  key               - the key to check                       
		//  valueName         - the value to check                     
		public static bool UserRegistryValueExists(string key, string valueName)
		{
			// Returns true only when the user key exists and holds the value; a missing key or
			// value gives false, and a non-string value throws on the cast.
			RegistryKey keyNode;
			bool result;
			string tmpResult;
			string keyName = null;

			keyNode = null;
			tmpResult = null;
			keyName = RegistryRootKey + @"\" + key;
			keyNode = Registry.CurrentUser.OpenSubKey(keyName);
			if (keyNode == null)
			{
				result = false;
			}
			else
			{
				tmpResult = (string) keyNode.GetValue(valueName);
				if (tmpResult == null)
				{
					result = false;
				}
				else
				{
					keyNode.Close();
					result = true;
				}
			}
			
			return result;
		}

		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				// Managed cleanup runs only for an explicit Dispose call, not when bDisposing is
				// false.
				ReleaseResources();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// SuppressFinalize tells the runtime that no finalizer run is needed once the object
			// has been disposed explicitly.
			GC.SuppressFinalize(this);
		}
	} //end of root class
} //end of root namespace
