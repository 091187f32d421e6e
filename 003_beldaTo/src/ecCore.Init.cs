using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	public partial class ecCore
	{
		/// <summary>
		/// Sets up the program before its windows: the paths under the install root (the folder
		/// above the program's folder, unless AppDriveAndPath was set before), the folders it
		/// keeps, the language and its caption file, the trial state, and the program's objects.
		/// False when the caption file cannot be read.
		/// </summary>
		public bool InitApplication(string commandLine)
		{
			char sep = Path.DirectorySeparatorChar;
			bool firstInstance;

			// Paths
			if (AppDriveAndPath == null)
				AppDriveAndPath = Path.GetFullPath(Path.Combine(Application.StartupPath, ".."));
			AppDriveAndPath = AppDriveAndPath.TrimEnd('\\', '/') + sep;
			AppDrive = Path.GetPathRoot(AppDriveAndPath).TrimEnd('\\', '/');
			AppDir = AppDriveAndPath.Substring(AppDrive.Length).TrimEnd(sep);
			AppExePath = Application.StartupPath + sep;
			AppExeName = Path.GetFileName(Application.ExecutablePath);
			AppConfigPath = AppDriveAndPath + "config" + sep;
			AppCalibPath = AppDriveAndPath + "calib" + sep;
			AppStatusPath = AppDriveAndPath + "status" + sep;
			AppTempPath = AppDriveAndPath + "temp" + sep;
			AppImagePath = AppDriveAndPath + "images" + sep;
			AppBackupPath = AppDriveAndPath + "backup" + sep;
			TemplatePath = AppDriveAndPath + "templates";
			foreach (string path in new string[] {AppConfigPath, AppCalibPath, AppStatusPath, AppTempPath, AppImagePath, AppBackupPath, TemplatePath})
				CreatePath(path);

			// The trial: a machine without a licence runs the virtual controller only, for a
			// limited time.
			TrialVersion = GetMode() == 0;
			if (TrialVersion)
				TrialTimer = Stopwatch.StartNew();
			AppTitle = "MIVOLIX RC+ " + GetDisplayVersion();
			Utils.AppTitle = AppTitle;
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				Version os = Environment.OSVersion.Version;
				OperatingSystem = os.Major == 5 ? (os.Minor == 0 ? EOperatingSystem.Windows2000 : EOperatingSystem.WindowsXP)
					: (os.Major == 6 && os.Minor == 0 ? EOperatingSystem.WindowsVista : EOperatingSystem.Windows7);
			}
			InstanceMutex = new Mutex(true, "RCInstanceMutex", out firstInstance);
			FirstSession = firstInstance;
			ShutdownEvent = new EventWaitHandle(false, EventResetMode.ManualReset, "RCShutdownEvent");

			// Preferences, language and captions
			Preferences = new CPreferences();
			Preferences.AppMain = this;
			Preferences.Language.Load();
			LangID = Preferences.Language.LangID;
			CaptionFileEnglish = AppDriveAndPath + "system" + sep + "english" + sep + "captions";
			CaptionFileJapanese = AppDriveAndPath + "system" + sep + "japanese" + sep + "captions";
			CaptionFileGerman = AppDriveAndPath + "system" + sep + "german" + sep + "captions";
			CaptionFileFrench = AppDriveAndPath + "system" + sep + "french" + sep + "captions";
			CaptionFileChineseTrad = AppDriveAndPath + "system" + sep + "chinese traditional" + sep + "captions";
			CaptionFileChineseSimp = AppDriveAndPath + "system" + sep + "chinese simplified" + sep + "captions";
			CCaptions.LangID = LangID;
			CCaptions.File = new string[] {CaptionFileEnglish, CaptionFileJapanese, CaptionFileGerman, CaptionFileFrench,
				CaptionFileChineseTrad, CaptionFileChineseSimp}[LangID >= 0 && LangID <= 5 ? LangID : 0];
			if (!CCaptions.Initialize())
				return false;
			// The other preferences take their defaults from captions.
			Preferences.Load();

			// The program's objects
			Debugger = new CDebugger();
			Debugger.AppMain = this;
			CmdQue = new CGuiCmdQue();
			CmdQue.AppMain = this;
			CmdQue.Initialize();
			Parser = new CParser();
			Parser.AppMain = this;
			Controller = new CController();
			Controller.AppMain = this;
			Controller.SpelIF = new WBPROXYLib.WBPControllerClass();
			Controller.LoadSettings();
			Controller.Initialize();
			Controller.InitEventHandlers(true);
			Robot = new CRobot();
			Robot.Controller = Controller;
			Simulator = new CSimulator(this);
			Simulator.Initialize();
			// The main functions the controller starts by number: main, main1 ... main63.
			MainFunctionNames = Enumerable.Range(0, 64).Select(i => i == 0 ? "main" : "main" + i).ToArray();
			Project = new CProject(this);
			CommandWindow = new CCommandWindow();
			CommandWindow.AppMain = this;
			RobotManager = new CRobotManager();
			RobotManager.AppMain = this;
			IOMonitor = new CIOMonitor();
			IOMonitor.AppMain = this;
			IOStatus = new CIOStatus();
			IOStatus.AppMain = this;
			RunWindow = new CRunWindow();
			RunWindow.AppMain = this;
			OperatorWindow = new COperatorWindow();
			OperatorWindow.AppMain = this;
			DisplayVars = new CDisplayVars();
			DisplayVars.AppMain = this;
			FindReplace = new CFindReplace();
			FindReplace.AppMain = this;
			MacroWindow = new CMacroWindow();
			MacroWindow.AppMain = this;
			ProjectSync = new CProjectSync();
			ProjectSync.AppMain = this;
			TaskManager = new CTaskManager(this);
			SystemHistory = new CSystemHistory(this);
			UserErrorEditor = new CUserErrorEditor(this);
			IOLabelEditor = new CIOLabelEditor(this);
			GUIBuilder = new CRCGUIBuilder(this);
			VisionGuide = new CVisionGuide(this);
			return true;
		}

		// Lets the message loop run (repaints, timers) while a long operation is under way.
		public static void MyDoEvents()
		{
			Application.DoEvents();
		}

		// Shows a caption in the first panel of the main window's status bar.
		public static void StatusBarMsg(int captionID)
		{
			foreach (frmMain f in Application.OpenForms.OfType<frmMain>())
				f.SetStatusBarMessage(captionID);
		}

		public int ScaleX(int x)
		{
			return beldaNor.Utils.ScaleX(x);
		}

		public int ScaleY(int y)
		{
			return beldaNor.Utils.ScaleY(y);
		}
	}
}
