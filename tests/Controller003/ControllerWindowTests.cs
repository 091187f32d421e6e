using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using beldaTo;
using WBPROXYLib;
using Xunit;

namespace Controller003Tests
{
	// The program joined as InitApplication joins it, in a temp install root, connected to the virtual
	// controller (robot 1 defined) as Connect connects, with a project open. A box the program shows is
	// answered Yes (OK) and its text kept.
	public sealed class ConnectedProgram : IDisposable
	{
		public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ctl003-" + Guid.NewGuid().ToString("N"))).FullName;
		public readonly ecCore App = new ecCore();
		public readonly List<string> Boxes = new List<string>();
		readonly Timer m_answer = new Timer { Interval = 100 };
		readonly List<Action> m_undo = new List<Action>();
		readonly string m_name = "Ctl" + Guid.NewGuid().ToString("N").Substring(0, 8);
		[System.Runtime.InteropServices.DllImport("libc")] static extern int symlink(string target, string link);
		[System.Runtime.InteropServices.DllImport("libc")] static extern int unlink(string path);

		public ConnectedProgram()
		{
			m_answer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.Modal && f.GetType().Name == "MessageBoxForm")
					{
						Boxes.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
						f.DialogResult = DialogResult.Yes;
					}
			};
			m_answer.Start();
			WBPControllerClass.DataFolder = Path.Combine(Dir, "controller");
			Directory.CreateDirectory(Path.Combine(Dir, "system", "english"));
			File.Copy(Captions(), Path.Combine(Dir, "system", "english", "captions.dat"));
			ecCore.AppDriveAndPath = Dir;
			// One virtual connection, as install.sh lays it out; afterwards each value is put back, or its key
			// removed if it was not there (so the next reader sees the registry's files again).
			string key = @"Software\Ixvomex Mivolix Corporation\MIVOLIX RC+ 5.0\Controller";
			foreach ((string sub, string name, string value) in new[] { (key, "NumConnections", "1"), (key, "CurrConnection", "1"), (key + @"\Connection1", "Type", "Virtual"), (key + @"\Connection1", "Name", m_name) })
			{
				RegistryKey before = Registry.LocalMachine.OpenSubKey(sub);
				object old = before?.GetValue(name);
				before?.Close();
				using (RegistryKey k = Registry.LocalMachine.CreateSubKey(sub))
					k.SetValue(name, value);
				m_undo.Add(() =>
				{
					if (before == null)
						Registry.LocalMachine.DeleteSubKeyTree(sub, false);
					else
						using (RegistryKey k = Registry.LocalMachine.CreateSubKey(sub)) { if (old == null) k.DeleteValue(name, false); else k.SetValue(name, old); }
				});
			}
			// The simulator's folders for that controller, under the backslash names its paths use (as tests/SpelCom makes them).
			string common = Environment.GetEnvironmentVariable("CommonProgramFiles");
			Environment.SetEnvironmentVariable("CommonProgramFiles", Dir);
			m_undo.Add(() => Environment.SetEnvironmentVariable("CommonProgramFiles", common));
			Directory.CreateDirectory(Path.Combine(Dir, "MivolixRC", "EPR"));
			string obj = @"C:\MivolixRC50\Simulator\" + m_name;
			foreach (string link in new[] { obj, obj + @"\Project", obj + @"\PCSystem", obj + @"\InitFileSrc.txt", @"C:\MivolixRC\Virtual\Mounted Volume" })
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
			Assert.True(App.InitApplication("/PROG /NOSPLASH"));
			App.MainForm = new frmMain();
			App.MainForm.AppMain = App;
			new WBPControllerClass().SpelSetManipulator(1, "Cartesian", "Robot1", "1", 0);
			string project = Path.Combine(Dir, "Cell");
			Assert.True(CProject.CreateProject(App, "", project, "Cell", ""));
			Assert.Equal(0, App.Project.Open(project + "\\Cell.sprj"));
			Assert.Equal(0, App.Controller.Connect(false, true, true));
		}

		static string Captions([CallerFilePath] string file = "") => Path.Combine(Path.GetDirectoryName(file), "..", "..", "003_beldaTo", "res", "captions.dat");

		public string Command(string command)
		{
			string reply = null;
			Assert.Equal(0, App.Controller.ExecSPELCmd(command, ref reply, false, false, 5000));
			return reply;
		}

		public static object Call(object o, string method, params object[] args) =>
			o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);

		public static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

		// A window of the program's own (internal) classes, its members set by name.
		public static Form Window(string name, params (string, object)[] members)
		{
			Form f = (Form)Activator.CreateInstance(typeof(ecCore).Assembly.GetType("beldaTo." + name), true);
			foreach ((string member, object value) in members)
			{
				FieldInfo fi = f.GetType().GetField(member, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (fi != null) fi.SetValue(f, value); else f.GetType().GetProperty(member).SetValue(f, value);
			}
			return f;
		}

		public void Dispose()
		{
			App.Controller.Shutdown();
			new WBPControllerClass().SpelRemManipulator(1);
			App.Project.DeleteProject(Path.Combine(Dir, "Cell"));
			// The windows it opened (the robot manager) go with it, so no later test activates them.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				f.Dispose();
			App.MainForm.Dispose();
			m_answer.Dispose();
			ecCore.InstanceMutex?.Close();
			ecCore.AppDriveAndPath = null;
			m_undo.ForEach(a => a());
			Directory.Delete(Dir, true);
		}
	}

	[Collection("Core003")]
	public class ControllerWindowTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public ControllerWindowTests(ConnectedProgram p) { m_p = p; }

		// Robot manager: the robot moved, the point taught on the jog page is in the project's point file once saved.
		[Fact]
		public void PointTaughtInRobotManagerIsSavedToPointFile()
		{
			m_p.Command("Motor On");
			m_p.Command("Go XY(25, 5, 0, 0)");
			m_p.App.RobotManager.Show(null);
			frmRobotManager f = ConnectedProgram.Field<frmRobotManager>(m_p.App.RobotManager, "m_theForm");
			try
			{
				Assert.Equal("0", ConnectedProgram.Field<beldaNor.ecComboBox>(f, "cmbLocal").Text);
				f.TeachPoint();
				Assert.True(f.Save());
				string pts = File.ReadAllText(Path.Combine(m_p.Dir, "Cell", "Points.pts"));
				Assert.Contains("Point1/X=25", pts);
				Assert.Contains("Point1/Y=5", pts);
			}
			finally
			{
				f.Close();
				m_p.Command("Motor Off");
			}
		}

		// Robot manager: a tool saved from its tools page reaches the controller and is offered for jogging.
		[Fact]
		public void ToolSavedInRobotManagerReachesController()
		{
			m_p.App.RobotManager.Show(null);
			frmRobotManager f = ConnectedProgram.Field<frmRobotManager>(m_p.App.RobotManager, "m_theForm");
			try
			{
				beldaNor.ecPointEditor tools = ConnectedProgram.Field<beldaNor.ecPointEditor>(f, "dgTools");
				beldaNor.CRobotPoint tool = tools[0];
				tool.Defined = true;
				tool.X = 12.5;
				tools[0] = tool;
				Assert.True((bool)ConnectedProgram.Call(f, "SaveTools"));
				Assert.StartsWith("TLSET 1,XY(12.5,", m_p.Command("TLSET 1").Trim());
				Assert.Contains(1, ConnectedProgram.Field<beldaNor.ecComboBox>(f, "cmbTool").Items.Cast<object>());
			}
			finally
			{
				m_p.Command("TLCLR 1");
				f.Close();
			}
		}

		// Robot manager weight page in pounds: a weight saved shows again in pounds, so saving it once more keeps it.
		[Fact]
		public void WeightSavedInPoundsStaysInPounds()
		{
			m_p.App.RobotManager.Show(null);
			frmRobotManager f = ConnectedProgram.Field<frmRobotManager>(m_p.App.RobotManager, "m_theForm");
			try
			{
				ConnectedProgram.Field<RadioButton>(f, "optWeightLbs").Checked = true;
				TextBox weight = ConnectedProgram.Field<TextBox>(f, "txtWeight");
				weight.Text = "11";
				Assert.True((bool)ConnectedProgram.Call(f, "SaveWeight"));
				Assert.Equal("11.000", weight.Text);
				Assert.True((bool)ConnectedProgram.Call(f, "SaveWeight"));
				Assert.Equal(5.0, double.Parse(m_p.Command("WEIGHT").Split(',')[0]), 3);
			}
			finally
			{
				f.Close();
			}
		}

		// Robot manager jog page: joint mode names the jog buttons after the joints; in local mode a medium step (the
		// controller's own jog distance) goes along the chosen local's axes, and the position shows in that local.
		[Fact]
		public void MediumStepInLocalJogModeFollowsLocal()
		{
			m_p.Command("Motor On");
			m_p.Command("Go XY(100, 0, 0, 0)");
			m_p.App.RobotManager.Show(null);
			frmRobotManager f = ConnectedProgram.Field<frmRobotManager>(m_p.App.RobotManager, "m_theForm");
			ComboBox mode = ConnectedProgram.Field<beldaNor.ecComboBox>(f, "cmbJogMode"), local = ConnectedProgram.Field<beldaNor.ecComboBox>(f, "cmbLocal");
			Action<int> jogMode = m => mode.SelectedItem = mode.Items.Cast<beldaNor.SListItem>().First(i => i.Value == m);
			try
			{
				beldaNor.ecPointEditor locals = ConnectedProgram.Field<beldaNor.ecPointEditor>(f, "dgLocals");
				beldaNor.CRobotPoint l1 = locals[0];
				l1.Defined = true;
				l1.X = 100;
				l1.U = 90;
				locals[0] = l1;
				Assert.True((bool)ConnectedProgram.Call(f, "SaveLocals"));
				Button plusX = ConnectedProgram.Field<Button>(f, "btnJogLeft");
				jogMode(1);
				Assert.Equal("+J1", plusX.Text);
				jogMode(3);
				local.SelectedItem = 1;
				ConnectedProgram.Field<RadioButton>(f, "optJogDistMedium").Checked = true;
				var left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
				ConnectedProgram.Call(f, "btnJog_MouseDown", plusX, left);
				ConnectedProgram.Call(f, "btnJog_MouseUp", plusX, left);
				m_p.App.CmdQue.ProcessCmds();
				float[] world = new float[13], inLocal = new float[13];
				Assert.Equal(0, m_p.App.Controller.GetCurrPos(0, 0, world));
				Assert.Equal(0, m_p.App.Controller.GetCurrPos(0, 1, inLocal));
				Assert.Equal(new[] { 100.0, 1, 1, 0 }, new[] { world[0], world[1], inLocal[0], inLocal[1] }.Select(v => Math.Round(v, 3)));
			}
			finally
			{
				jogMode(0);
				local.SelectedItem = 0;
				m_p.Command("LocalClr 1");
				f.Close();
				m_p.Command("Motor Off");
			}
		}

		// Drives a wizard as a user would: Finish, else Teach, else Next, whichever is enabled. In the wizard's teaching
		// robot manager, once it shows its jog page, teach(rm, its Teach button) places the robot and Teach is pressed;
		// pressing sees each button before it is pressed.
		static DialogResult DriveWizard(Form w, Action<Form, Button> teach, Action<Button> pressing = null)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			var steps = new Timer { Interval = 200 };
			steps.Tick += (s, e) =>
			{
				if (Application.OpenForms.Cast<Form>().Any(x => x.GetType().Name == "MessageBoxForm"))
					return;
				Form rm = Application.OpenForms.OfType<frmRobotManager>().FirstOrDefault(x => x.Modal);
				Form top = rm ?? w;
				Button next = ConnectedProgram.Field<Button>(w, "btnNext"), teachButton = ConnectedProgram.Field<Button>(w, "btnTeach"), finish = ConnectedProgram.Field<Button>(w, "btnFinish");
				Button click = rm != null ? ConnectedProgram.Field<Button>(rm, "btnTeachPoint") : finish.Enabled ? finish : teachButton.Enabled ? teachButton : next.Enabled ? next : null;
				if (DateTime.Now > end)
					top.DialogResult = DialogResult.Cancel;
				if (DateTime.Now > end || click == null)
					return;
				if (rm != null)
				{
					if (!ConnectedProgram.Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(rm, "tabRobotManager").SelectedTab.TabPage.Contains(ConnectedProgram.Field<Control>(rm, "gboxJogging")))
						return;
					teach(rm, click);
				}
				pressing?.Invoke(click);
				steps.Stop();
				top.BeginInvoke((Action)(() => { steps.Start(); click.PerformClick(); }));
			};
			steps.Start();
			try
			{
				return w.ShowDialog();
			}
			finally
			{
				steps.Dispose();
			}
		}

		// Tool wizard: the reference point taught from the wizard's robot manager (its jog page) at two U angles
		// defines the tool on the controller.
		[Fact]
		public void ToolWizardDefinesToolFromTwoTaughtPoints()
		{
			m_p.Command("Motor On");
			string[] at = { "Go XY(10, 0, 0, 0)", "Go XY(20, -10, 0, 90)" };
			int taught = 0;
			bool whole = true;
			Form w = ConnectedProgram.Window("frmToolWizard", ("AppMain", m_p.App));
			try
			{
				Assert.Equal(DialogResult.OK, DriveWizard(w, (rm, teach) =>
				{
					// The teaching window shows its position and jog distances whole.
					whole &= new[] { "gboxCurrPos", "gboxCurrArmOrient", "gboxJogDist" }.All(n => Whole(ConnectedProgram.Field<Control>(rm, n)));
					m_p.Command(at[taught++ % 2]);
				}));
				Assert.Equal(2, taught);
				Assert.True(whole);
				Assert.StartsWith("TLSET 1,XY(10,0,", m_p.Command("TLSET 1").Trim());
			}
			finally
			{
				m_p.Command("TLCLR 1");
				m_p.Command("Motor Off");
			}
		}

		// Local wizard: one origin point taught from the wizard's robot manager (its captioned Teach button) defines the
		// local, and the Finish page shows the new definition the controller holds.
		[Fact]
		public void LocalWizardFinishPageShowsTaughtLocal()
		{
			// The step pictures, as the build lays them out.
			foreach (string n in new[] { "localOrigin", "localX", "localY" })
				File.Copy(Blank(), ecCore.AppImagePath + n + ".jpg", true);
			m_p.Command("Motor On");
			string shown = null, teachCaption = null;
			Form w = ConnectedProgram.Window("frmLocalWizard", ("AppMain", m_p.App));
			try
			{
				Assert.Equal(DialogResult.OK, DriveWizard(w, (rm, teach) =>
				{
					m_p.Command("Go XY(30, 5, 0, 0)");
					teachCaption = teach.Text;
				}, click =>
				{
					if (click == ConnectedProgram.Field<Button>(w, "btnFinish"))
						shown = ConnectedProgram.Field<Control>(w, "lblNewDef").Text;
				}));
				Assert.StartsWith("LOCAL 1,XY(30,5,", m_p.Command("LOCAL 1").Trim());
				Assert.StartsWith("XY(30.000, 5.000,", shown);
				// The teaching window's Teach button has its caption.
				Assert.NotEmpty(teachCaption);
			}
			finally
			{
				m_p.Command("LocalClr 1");
				m_p.Command("Motor Off");
			}
		}

		static string Blank([CallerFilePath] string file = "") => Path.Combine(Path.GetDirectoryName(file), "..", "..", "003_beldaTo", "res", "blank.jpg");

		// A control lies whole inside each of its parents' client areas, up to the form.
		static bool Whole(Control c)
		{
			Rectangle r = c.RectangleToScreen(c.ClientRectangle);
			for (Control p = c.Parent; p != null; p = p.Parent)
				if (!p.RectangleToScreen(p.ClientRectangle).Contains(r))
					return false;
			return true;
		}

		// Robot manager: a tool defined on the controller (as the tool wizard defines it) shows on the open manager's
		// tools page.
		[Fact]
		public void ToolDefinedOnControllerShowsOnToolsPage()
		{
			m_p.App.RobotManager.Show(null);
			frmRobotManager f = ConnectedProgram.Field<frmRobotManager>(m_p.App.RobotManager, "m_theForm");
			try
			{
				beldaNor.ecPointEditor tools = ConnectedProgram.Field<beldaNor.ecPointEditor>(f, "dgTools");
				Assert.False(tools[1].Defined);
				m_p.Command("TLSET 2, XY(3, 4, 0, 0)");
				for (DateTime end = DateTime.Now.AddSeconds(10); !tools[1].Defined && DateTime.Now < end; System.Threading.Thread.Sleep(50))
				{
					Application.DoEvents();
					m_p.App.CmdQue.ProcessCmds();
				}
				Assert.Equal(new[] { 3.0, 4.0 }, new[] { tools[1].X, tools[1].Y });
			}
			finally
			{
				m_p.Command("TLCLR 2");
				f.Close();
			}
		}

		// Controller alarms: Change on the controller page, pressed before a row is clicked, offers the battery's
		// installation date.
		[Fact]
		public void AlarmChangeBeforeRowClickOpensEditor()
		{
			Form f = (Form)Activator.CreateInstance(typeof(ecCore).Assembly.GetType("beldaTo.frmControllerAlarms2"), m_p.App);
			Exception thrown = null;
			bool offered = false;
			var answer = new Timer { Interval = 100 };
			answer.Tick += (s, e) =>
			{
				foreach (frmControllerAlarmChange2 c in Application.OpenForms.OfType<frmControllerAlarmChange2>().Where(c => c.Modal).ToArray())
				{
					offered = c.InstallationDate != default(DateTime);
					c.DialogResult = DialogResult.Cancel;
				}
			};
			// The window's Shown handler runs its own loop: the steps come from a timer.
			var steps = new Timer { Interval = 200 };
			steps.Tick += (s, e) =>
			{
				if (!f.Visible)
					return;
				steps.Stop();
				TreeView tree = ConnectedProgram.Field<TreeView>(f, "treeAlarms");
				tree.SelectedNode = tree.Nodes["Controller"].Nodes["ControllerGeneral"];
				answer.Start();
				try { ConnectedProgram.Field<Button>(f, "btnChange").PerformClick(); }
				catch (Exception x) { thrown = x; }
				f.Close();
			};
			steps.Start();
			var stop = new Timer { Interval = 20000 };
			stop.Tick += (s, e) =>
			{
				stop.Stop();
				f.GetType().GetField("m_close", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(f, true);
				f.Close();
			};
			stop.Start();
			try
			{
				f.ShowDialog();
				Assert.Null(thrown);
				Assert.True(offered);
			}
			finally
			{
				stop.Dispose();
				steps.Dispose();
				answer.Dispose();
				f.Dispose();
			}
		}

		// Controller setup: the page opens on the virtual controller without a box; a TCP/IP port saved reads back.
		[Fact]
		public void NetworkPortSavedInSetupReadsBack()
		{
			int boxes = m_p.Boxes.Count;
			Form f = ConnectedProgram.Window("frmSetupController", ("AppMain", m_p.App));
			f.Show();
			try
			{
				Assert.Equal(boxes, m_p.Boxes.Count);
				Assert.Equal(3, ConnectedProgram.Field<Infragistics.Win.UltraWinGrid.UltraGrid>(f, "dgRemoteIn").DisplayLayout.Bands[0].Columns.Count);
				ConnectedProgram.Field<TextBox>(f, "txtHostName").Text = "10.1.2.3";
				ConnectedProgram.Field<TextBox>(f, "txtTCPIPPort").Text = "2001";
				ConnectedProgram.Field<TextBox>(f, "txtTCPIPTimeout").Text = "0";
				ConnectedProgram.Field<ComboBox>(f, "cmbTCPIPTerminator").SelectedIndex = 2;
				Assert.True((bool)ConnectedProgram.Call(f, "SaveTCPIPPort", 1));
				m_p.App.Controller.TCPIPPorts[0].hostName = null;
				ConnectedProgram.Call(f, "LoadTCPIP");
				Assert.Equal(new object[] { "10.1.2.3", 2001, CController.ETCPIPTerminator.CRLF },
					new object[] { m_p.App.Controller.TCPIPPorts[0].hostName, m_p.App.Controller.TCPIPPorts[0].tcpipPort, m_p.App.Controller.TCPIPPorts[0].terminator });
			}
			finally
			{
				f.Close();
			}
		}

		// Status viewer: the status a backup holds shows the project built and the robot.
		[Fact]
		public void SavedStatusIsShownInViewer()
		{
			Assert.True(m_p.App.Project.Build(false));
			string dir = Directory.CreateDirectory(Path.Combine(m_p.Dir, "status1")).FullName;
			Assert.Equal(0, m_p.App.Controller.BackupSystem(dir));
			Assert.Equal(0, m_p.App.Controller.SaveCurrStatus(dir));
			Form f = ConnectedProgram.Window("frmViewStatus", ("AppMain", m_p.App), ("StatusPath", dir), ("StatusName", "status1"));
			f.Show();
			try
			{
				System.Data.DataTable general = ConnectedProgram.Field<System.Data.DataTable>(f, "m_generalDataTable");
				Assert.Contains(general.Rows.Cast<System.Data.DataRow>(), r => r.ItemArray.Contains("Cell"));
				Assert.True(ConnectedProgram.Field<bool>(f, "m_robotExists"));
			}
			finally
			{
				f.Close();
			}
		}

		// I/O monitor: an output switched from the monitor (standard outputs, as the controller reports them) reads back.
		[Fact]
		public void OutputSwitchedInMonitorReadsBack()
		{
			CController.SIOInfo outputs = m_p.App.Controller.IOConfiguration.standardOutputs;
			Assert.True(outputs.installed && outputs.lastBit >= 9);
			m_p.App.IOMonitor.Show(m_p.App.MainForm, false, 0);
			Form f = ConnectedProgram.Field<Form>(m_p.App.IOMonitor, "m_theForm");
			try
			{
				m_p.App.IOMonitor.OutputOnOff(1, 9);
				Assert.Equal("1", m_p.Command("Print Oport(9)").Trim());
			}
			finally
			{
				m_p.Command("Off 9");
				f.Close();
			}
		}

		// Robot manager > Execute motion command: "Jump :Z(0)" with a LimZ entered goes to Z 0, with that LimZ.
		[Fact]
		public void JumpZ0CommandKeepsZAtZero()
		{
			Type cmd = typeof(ecCore).Assembly.GetType("beldaTo.frmExecMotionCmd+EMotionCmd");
			Form f = ConnectedProgram.Window("frmExecMotionCmd", ("AppMain", m_p.App), ("PointEditor", new beldaNor.ecPointEditor()), ("CmdToExec", Enum.Parse(cmd, "JumpZ0")));
			f.Show();
			try
			{
				ConnectedProgram.Field<Control>(f, "txtParm2").Text = "-20";
				Assert.Equal("Jump P0 :Z(0) LIMZ -20", ConnectedProgram.Call(f, "GetMotionCmd", false));
			}
			finally
			{
				f.Close();
			}
		}

		// A single-target command opened while no point is defined: the dialog loads with nothing preselected.
		[Fact]
		public void TGoCommandWithNoPointsDefinedLoads()
		{
			Type cmd = typeof(ecCore).Assembly.GetType("beldaTo.frmExecMotionCmd+EMotionCmd");
			beldaNor.ecPointEditor points = new beldaNor.ecPointEditor();
			Form pointsWindow = new Form();
			pointsWindow.Controls.Add(points);
			pointsWindow.Show();
			Form f = ConnectedProgram.Window("frmExecMotionCmd", ("AppMain", m_p.App), ("PointEditor", points), ("CmdToExec", Enum.Parse(cmd, "TGo")));
			f.Show();
			try
			{
				Assert.Equal("TGo", ConnectedProgram.Field<Control>(f, "lblCmd").Text);
				Assert.Equal(-1, ConnectedProgram.Field<ComboBox>(f, "cmbParam1").SelectedIndex);
			}
			finally
			{
				f.Close();
				pointsWindow.Close();
			}
		}
	}
}
