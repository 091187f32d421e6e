using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using beldaTo;
using WBPROXYLib;
using Xunit;

namespace Core003
{
	[Collection("Core003")]
	public class ControllerTests
	{
		static readonly FieldInfo connected = typeof(CController).GetField("m_connected", BindingFlags.Instance | BindingFlags.NonPublic);

		// A controller joined as InitApplication joins it, on the virtual controller of the stand-in.
		static CController Connected()
		{
			ecCore core = new ecCore();
			core.Debugger = new CDebugger();
			core.Debugger.AppMain = core;
			core.Robot = new CRobot();
			core.Controller = new CController();
			core.Controller.AppMain = core;
			core.Controller.SpelIF = new WBPControllerClass();
			core.Robot.Controller = core.Controller;
			string name = "", mac = "";
			Assert.Equal(0, core.Controller.SpelIF.SpelConnectETH2("127.0.0.1", 5000, 0, 511, -1, ref name, ref mac));
			// As Connect leaves it (the rest of Connect needs the whole program); messages need captions.
			connected.SetValue(core.Controller, true);
			beldaNor.CCaptions.File = Path.Combine(Ui.Repo(), "003_beldaTo", "res", "captions");
			beldaNor.CCaptions.Initialize();
			return core.Controller;
		}

		[Fact]
		public void StateBlobGivesModeErrorAndJoint()
		{
			CController c = Connected();
			object v = typeof(WBPControllerClass).Assembly.GetType("WBPROXYLib.VController").GetField("It", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			Action<string, int> set = (f, x) => v.GetType().GetField(f, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(v, x);
			set("Mode", 3); set("ErrCode", 4001); set("ErrJoint", 2);
			try
			{
				Assert.Equal(0, typeof(CController).GetMethod("UpdateStatus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null));
				Assert.Equal(CController.EOperationMode.Program, c.OperationMode);
				Assert.True(c.ErrorOn);
				Assert.Equal(4001, c.ErrorCode);
				Assert.Equal(2, c.ErrorJoint);
				Assert.False(c.EstopOn);
			}
			finally
			{
				set("Mode", 1); set("ErrCode", 0); set("ErrJoint", 0);
				c.SpelIF.SpelDisconnect2();
			}
		}

		[Fact]
		public void AsyncCommandReplyAndError()
		{
			CController c = Connected();
			c.Initialize();
			c.InitEventHandlers(true);
			try
			{
				string reply = null;
				Assert.Equal(0, c.ExecSPELCmd("Print 6 * 7", ref reply, false, false, 5000));
				Assert.Equal("42", reply.Trim());
				Assert.Equal(2001, c.ExecSPELCmd("NoSuchCommand 1", ref reply, false, false, 5000));
			}
			finally
			{
				connected.SetValue(c, false);
				c.Shutdown();
				c.SpelIF.SpelDisconnect2();
			}
		}
	}

	[Collection("Core003")]
	public class StartTests
	{
		internal static string DataFolder(bool withCaptions)
		{
			string root = Path.Combine(Path.GetTempPath(), "core003-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "system", "english"));
			if (withCaptions)
				File.Copy(Path.Combine(Ui.Repo(), "003_beldaTo", "res", "captions.dat"), Path.Combine(root, "system", "english", "captions.dat"));
			return root;
		}

		[Fact]
		public void InitApplicationOnEmptyDataFolder()
		{
			ecCore.AppDriveAndPath = DataFolder(true);
			ecCore core = new ecCore();
			try
			{
				Assert.True(Ui.Answering(() => core.InitApplication("")));
				foreach (string folder in new[] { ecCore.AppConfigPath, ecCore.AppCalibPath, ecCore.AppStatusPath, ecCore.AppTempPath, ecCore.AppImagePath, ecCore.AppBackupPath, core.TemplatePath })
					Assert.True(Directory.Exists(folder), folder);
				Assert.NotNull(core.Controller.SpelIF);
				Assert.NotNull(core.Project);
				Assert.NotNull(core.VisionGuide);
				Assert.NotNull(ecCore.ShutdownEvent);
				// The licence stand-in answers as an unlicensed machine: a trial, its time running.
				Assert.True(ecCore.TrialVersion);
				Assert.True(ecCore.TrialTimer.IsRunning);
			}
			finally
			{
				core.Controller?.Shutdown();
				ecCore.InstanceMutex?.Close();
				ecCore.AppDriveAndPath = null;
			}
		}

		[Fact]
		public void InitApplicationWithoutCaptionFile()
		{
			ecCore.AppDriveAndPath = DataFolder(false);
			try
			{
				// CCaptions reports the missing file in a message box.
				Assert.False(Ui.Answering(() => new ecCore().InitApplication("")));
			}
			finally
			{
				ecCore.InstanceMutex?.Close();
				ecCore.AppDriveAndPath = null;
			}
		}
	}

	[Collection("Core003")]
	public class StartModeTests
	{
		// The program's start as Main runs it, on a thread of its own. Every box is answered with
		// Cancel and the main window is closed once seen; true when the main window was shown.
		static bool Run(string commandLine, out int startMode)
		{
			// The install root as the build lays it out, with the simulator's sample connection.
			string root = StartTests.DataFolder(true);
			File.WriteAllText(Path.Combine(root, "system", "english", "tipofdaye.txt"), "");
			Directory.CreateDirectory(Path.Combine(root, "Simulator", "C3 Sample"));
			// One virtual connection, as install.sh lays it out.
			string key = @"HKEY_LOCAL_MACHINE\Software\Ixvomex Mivolix Corporation\MIVOLIX RC+ 5.0\Controller";
			Microsoft.Win32.Registry.SetValue(key, "NumConnections", "1");
			Microsoft.Win32.Registry.SetValue(key, "CurrConnection", "1");
			Microsoft.Win32.Registry.SetValue(key + @"\Connection1", "Type", "Virtual");
			Microsoft.Win32.Registry.SetValue(key + @"\Connection1", "Name", "Virtual 1");
			ecCore.AppDriveAndPath = root;
			// Windows an earlier start left in OpenForms are not this start's.
			System.Windows.Forms.Form[] earlier = OpenForms();
			Thread t = new Thread(() => ecIF.RunGUI(commandLine));
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			frmMain main = null;
			startMode = -1;
			try
			{
				for (int i = 0; i < 600 && t.IsAlive; i++)
				{
					Thread.Sleep(200);
					System.Windows.Forms.Form[] forms = Array.FindAll(OpenForms(), f => Array.IndexOf(earlier, f) < 0);
					System.Windows.Forms.Form box = Array.Find(forms, f => f.Modal);
					System.Windows.Forms.Form shown = Array.Find(forms, f => f is frmMain && f.Visible);
					if (box != null)
						box.BeginInvoke((Action)(() => box.DialogResult = System.Windows.Forms.DialogResult.Cancel));
					else if (shown != null)
					{
						main = (frmMain)shown;
						startMode = main.AppMain.StartMode;
						shown.BeginInvoke((Action)(() => shown.Close()));
					}
				}
				Assert.True(t.Join(20000));
			}
			finally
			{
				ecCore.InstanceMutex?.Close();
				ecCore.AppDriveAndPath = null;
			}
			return main != null;
		}

		static System.Windows.Forms.Form[] OpenForms()
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms));
		}

		[Fact]
		public void ProgSwitchOpensTheMainWindowInProgramMode()
		{
			int mode;
			Assert.True(Run("/PROG /NOSPLASH", out mode));
			Assert.Equal(ecCore.EStartMode.Program, mode);
		}

		// Auto mode connects before any window: with no controller to reach, the user is asked and
		// the program ends without a main window.
		[Fact]
		public void AutoSwitchConnectsBeforeAnyWindow()
		{
			int mode;
			Assert.False(Run("/AUTO /NOSPLASH", out mode));
		}

		[Fact]
		public void SavedPreferenceChoosesAutoWithoutSwitch()
		{
			int saved = ecCore.GetUserRegistryValue("Startup", "StartMode", 0);
			ecCore.SetUserRegistryValue("Startup", "StartMode", 1);
			try
			{
				int mode;
				Assert.False(Run("/NOSPLASH", out mode), "main window in mode " + mode);
			}
			finally
			{
				ecCore.SetUserRegistryValue("Startup", "StartMode", saved);
			}
		}
	}

	static class Ui
	{
		public static string Repo([CallerFilePath] string file = "") => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", ".."));

		// Runs start code on a UI thread of its own, answering OK to the message boxes it shows.
		public static bool Answering(Func<bool> start)
		{
			bool result = false;
			Thread t = new Thread(() => result = start());
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			while (!t.Join(200))
			{
				foreach (System.Windows.Forms.Form f in System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OfType<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms)))
				{
					if (f.Modal)
						f.BeginInvoke((Action)(() => f.DialogResult = System.Windows.Forms.DialogResult.OK));
				}
			}
			return result;
		}
	}
}
