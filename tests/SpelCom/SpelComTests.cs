using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using beldaTo;
using Microsoft.Win32;
using SpelNetLib;
using WBPROXYLib;
using Xunit;

namespace SpelComTests
{
	// The library's in-process mode: Spel starts the program in this process (hidden) and drives
	// it, connected to the virtual controller as the program connects to it. The connection, the
	// install keys the simulator reads and the simulator's folders for it (as the simulator tests
	// make them, under the backslash names its paths use) are set up here and removed afterwards.
	public sealed class SpelComFixture : IDisposable
	{
		const string Root = @"Software\Ixvomex Mivolix Corporation\MIVOLIX RC+ 5.0\";
		[DllImport("libc")] static extern int symlink(string target, string link);
		[DllImport("libc")] static extern int unlink(string path);

		public readonly Spel Spel = new Spel();
		public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "spelcom-" + Guid.NewGuid().ToString("N"))).FullName;
		readonly List<Action> m_undo = new List<Action>();

		public SpelComFixture()
		{
			string name = "SpelCom" + Guid.NewGuid().ToString("N").Substring(0, 8);
			Directory.CreateDirectory(Path.Combine(Dir, "system", "english"));
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "captions.dat"), Path.Combine(Dir, "system", "english", "captions.dat"));
			ecCore.AppDriveAndPath = Dir;
			WBPControllerClass.DataFolder = Path.Combine(Dir, "controller");
			Set(Registry.LocalMachine, Root + "Controller", "NumConnections", "1");
			Set(Registry.LocalMachine, Root + "Controller", "CurrConnection", "1");
			Set(Registry.LocalMachine, Root + @"Controller\Connection1", "Type", "Virtual");
			Set(Registry.LocalMachine, Root + @"Controller\Connection1", "Name", name);
			Set(Registry.LocalMachine, Root + "Install", "MIVOLIX RC+ 5.0", Dir);
			Set(Registry.CurrentUser, Root + "Language", "LangID", "0");
			string common = Environment.GetEnvironmentVariable("CommonProgramFiles");
			Environment.SetEnvironmentVariable("CommonProgramFiles", Dir);
			m_undo.Add(() => Environment.SetEnvironmentVariable("CommonProgramFiles", common));
			Directory.CreateDirectory(Path.Combine(Dir, "MivolixRC", "EPR"));
			// The program's robot model folder, under the common files folder (none under Mono).
			string models = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + @"\MivolixRC\EPR";
			if (!Directory.Exists(models))
			{
				Directory.CreateDirectory(models);
				m_undo.Add(() => Directory.Delete(models));
			}
			string appPath = (string)Registry.LocalMachine.OpenSubKey(Root + "Misc")?.GetValue("AppPath") ?? @"C:\MivolixRC50";
			string obj = appPath + @"\Simulator\" + name;
			foreach (string link in new[] { obj, obj + @"\Project", obj + @"\PCSystem", obj + @"\InitFileSrc.txt", appPath.Substring(0, 2) + @"\MivolixRC\Virtual\Mounted Volume" })
			{
				string target = Path.GetFullPath(link.Replace('\\', '/'));
				if (link.EndsWith(".txt"))
					File.WriteAllText(target, "");
				else
					Directory.CreateDirectory(target);
				if (symlink(target, link) == 0)
					m_undo.Add(() => unlink(link));
			}
			m_undo.Add(() => Directory.Delete(Path.GetFullPath(obj.Replace('\\', '/')), true));
			// The virtual controller's robot, as its setup would define it.
			new WBPControllerClass().SpelSetManipulator(1, "M1", "Robot1", "1", 1);
			Spel.Initialize();
			Spel.Connect(1);
		}

		// Sets a value; afterwards the value is put back, or the key removed if it was not there.
		void Set(RegistryKey hive, string key, string name, string value)
		{
			RegistryKey before = hive.OpenSubKey(key);
			object old = before?.GetValue(name);
			before?.Close();
			using (RegistryKey k = hive.CreateSubKey(key))
				k.SetValue(name, value);
			m_undo.Add(() =>
			{
				if (before == null)
					hive.DeleteSubKeyTree(key, false);
				else
					using (RegistryKey u = hive.CreateSubKey(key)) { if (old == null) u.DeleteValue(name, false); else u.SetValue(name, old); }
			});
		}

		public void Dispose()
		{
			Spel.Dispose();
			new WBPControllerClass().SpelRemManipulator(1);
			ecCore.AppDriveAndPath = null;
			m_undo.Reverse();
			m_undo.ForEach(a => a());
			Directory.Delete(Dir, true);
		}
	}

	[Collection("Core003")]
	public class SpelComTests : IClassFixture<SpelComFixture>
	{
		readonly SpelComFixture m_fixture;
		public SpelComTests(SpelComFixture fixture) { m_fixture = fixture; }

		[Fact]
		public void CommandAnswersWithItsReply()
		{
			string reply = null;
			m_fixture.Spel.ExecuteCommand("Print 1+2", ref reply);
			Assert.Equal("3", reply.Trim());
		}

		[Fact]
		public void OutputBitSetIsReadBack()
		{
			m_fixture.Spel.On(9);
			Assert.True(m_fixture.Spel.Oport(9));
			m_fixture.Spel.Off(9);
			Assert.False(m_fixture.Spel.Oport(9));
		}

		// A point with fractions is sent with decimal points also where the culture writes decimal commas.
		[Fact]
		public void PointWithFractionsIsSetUnderACommaCulture()
		{
			System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			try
			{
				m_fixture.Spel.SetPoint(1, new SpelPoint(1.5f, 2.5f, 3f, 0.5f));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
			string reply = null;
			m_fixture.Spel.ExecuteCommand("Print CX(P1)", ref reply);
			Assert.Equal("1.5", reply.Trim());
		}

		[Fact]
		public void PrintOfAProgramArrivesAsEvent()
		{
			Spel spel = m_fixture.Spel;
			string dir = Directory.CreateDirectory(Path.Combine(m_fixture.Dir, "project")).FullName;
			File.WriteAllText(Path.Combine(dir, "Events.sprj"), "ProgramFileCount=1\nProgramFile1/Name=Main.prg\n");
			File.WriteAllText(Path.Combine(dir, "Main.prg"), "Function main\r\n  Print \"Hello\"\r\nFend\r\n");
			string printed = null;
			ManualResetEvent received = new ManualResetEvent(false);
			Spel.EventReceivedEventHandler handler = (s, e) => { if (e.Event == SpelEvents.Print) { printed = e.Message; received.Set(); } };
			spel.EventReceived += handler;
			try
			{
				spel.Project = Path.Combine(dir, "Events.sprj");
				spel.BuildProject();
				spel.EnableEvent(SpelEvents.Print, true);
				spel.Start(0);
				Assert.True(received.WaitOne(10000));
				Assert.Equal("Hello", printed.Trim());
			}
			finally
			{
				spel.EventReceived -= handler;
			}
		}

		// A form designed and saved in the project's .gui opens when a task of the project's
		// program runs GShow on it, and closes when the task has ended.
		[Fact]
		public void TaskGShowOpensTheProjectsForm()
		{
			Spel spel = m_fixture.Spel;
			string dir = Directory.CreateDirectory(Path.Combine(m_fixture.Dir, "gui")).FullName;
			File.WriteAllText(Path.Combine(dir, "Forms.sprj"), "ProgramFileCount=1\nProgramFile1/Name=Main.prg\n");
			File.WriteAllText(Path.Combine(dir, "Main.prg"), "Function main\r\n  GShow Form1\r\n  Wait 1\r\nFend\r\n");
			renleRio.CGUIBuilder gui = new renleRio.CGUIBuilder { ProjectDir = dir + Path.DirectorySeparatorChar, ProjectName = "Forms" };
			gui.CreateForm("Form1", "").Text = "Opened by GShow";
			Assert.True(gui.Save());
			spel.Project = Path.Combine(dir, "Forms.sprj");
			spel.BuildProject();
			spel.Start(0);
			Form shown = null;
			for (int i = 0; i < 100 && shown == null; i++, Thread.Sleep(100))
				shown = renleRio.CGBForm.OpenModeless.ToArray().FirstOrDefault(f => f.Visible);
			try
			{
				Assert.Equal("Opened by GShow", shown?.Text);
				// Once the last task has stopped, the program closes the forms its tasks opened.
				for (int i = 0; i < 100 && shown.Visible; i++)
					Thread.Sleep(100);
				Assert.False(shown.Visible);
			}
			finally
			{
				if (shown != null && shown.Visible)
					shown.BeginInvoke((Action)shown.Close);
			}
		}
		// A task sets a text box of its form and reads it back (GSet, GGet); a click on the form's
		// button runs the function set for its Click event, and the click waits until it has ended.
		[Fact]
		public void TaskSetsAndGetsATextAndAClickRunsItsFunction()
		{
			Spel spel = m_fixture.Spel;
			string dir = Directory.CreateDirectory(Path.Combine(m_fixture.Dir, "gset")).FullName;
			File.WriteAllText(Path.Combine(dir, "Set.sprj"), "ProgramFileCount=1\nProgramFile1/Name=Main.prg\n");
			File.WriteAllText(Path.Combine(dir, "Main.prg"), "Function main\r\n  String s$\r\n  GShow Form1\r\n"
				+ "  GSet Form1.txtName.Text, \"set by task\"\r\n  GGet Form1.txtName.Text, s$\r\n  Print s$\r\n  Wait 20\r\nFend\r\n"
				+ "Function Form1_btnOK_Click(Sender$ As String)\r\n  Print \"clicked\", Sender$\r\nFend\r\n");
			renleRio.CGUIBuilder gui = new renleRio.CGUIBuilder { ProjectDir = dir + Path.DirectorySeparatorChar, ProjectName = "Set" };
			renleRio.CGBForm form = gui.CreateForm("Form1", "");
			System.ComponentModel.Container surface = new System.ComponentModel.Container();
			Button button = new Button();
			surface.Add(button, "btnOK");
			surface.Add(new TextBox(), "txtName");
			form.CreateControl(button).Events["Click"].Function = "Form1_btnOK_Click";
			form.CreateControl(surface.Components[1]);
			Assert.True(gui.Save());
			var printed = new System.Collections.Concurrent.BlockingCollection<string>();
			Spel.EventReceivedEventHandler handler = (s, e) => { if (e.Event == SpelEvents.Print) printed.Add(e.Message.Trim()); };
			spel.EventReceived += handler;
			try
			{
				spel.Project = Path.Combine(dir, "Set.sprj");
				spel.BuildProject();
				spel.EnableEvent(SpelEvents.Print, true);
				spel.Start(0);
				Assert.True(printed.TryTake(out string got, 10000));
				Assert.Equal("set by task", got);
				Button runtime = renleRio.CGBForm.OpenModeless.ToArray().Single(f => f.Visible).Controls.OfType<Button>().Single();
				// A second click runs only once the first one's wait for its function has ended.
				for (int i = 0; i < 2; i++)
				{
					runtime.BeginInvoke((Action)runtime.PerformClick);
					Assert.True(printed.TryTake(out got, 10000));
					Assert.Equal("clicked btnOK", got);
				}
			}
			finally
			{
				spel.EventReceived -= handler;
				spel.Stop();
				spel.ResetAbort();
			}
		}
	}

	public class TrialTests
	{
		// Once the trial time is over, it stays over and the program's commands are refused.
		[Fact]
		public void ExpiredTrialStaysExpiredAndRefuses()
		{
			ecSpelCom com = new ecSpelCom();
			com.TrialExpired = true;
			com.TrialExpired = false;
			Assert.True(com.TrialExpired);
			string reply = null;
			Assert.NotEqual(0, com.ExecSPELCmdWithReply("1", "Print 1", false, ref reply));
			Assert.NotEqual(0, com.Start(0));
		}
	}
}
