using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using beldaTo;
using Xunit;

namespace Windows003Tests
{
	// The windows of 003 that were written anew, each doing its job as its caller opens it, on the
	// virtual controller of the stand-in. Every modal box is answered by a timer on the test's own
	// thread (a modal loop runs its ticks), and every wait is bounded.
	[Collection("Core003")]
	public class WindowTests : IDisposable
	{
		const string Prog = "Global Integer gCount\r\nFunction main\r\n  gCount = 5\r\n  Call sub1\r\nFend\r\nFunction sub1\r\n  Wait 600\r\nFend\r\n";
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		readonly string m_cwd = Directory.GetCurrentDirectory();
		const string Misc = @"Software\Ixvomex Mivolix Corporation\MIVOLIX RC+ 5.0\Misc";
		readonly Timer m_answer = new Timer { Interval = 100 };
		readonly ecCore m_app = new ecCore();
		// What a test does with a modal window when it shows; true when it took it. Message boxes it
		// leaves are answered OK and their text kept, other windows Cancel.
		Func<Form, bool> m_onModal = f => false;
		readonly List<string> m_messages = new List<string>();

		public WindowTests()
		{
			m_answer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					if (m_onModal(f))
						continue;
					if (f.GetType().Name == "MessageBoxForm")
						m_messages.Add(string.Join(" ", Texts(f)));
					f.DialogResult = f.GetType().Name == "MessageBoxForm" ? DialogResult.OK : DialogResult.Cancel;
				}
			};
			m_answer.Start();
			WBPROXYLib.WBPControllerClass.DataFolder = Path.Combine(m_dir, "controller");
			Directory.CreateDirectory(Path.Combine(m_dir, "system", "english"));
			File.Copy(Repo("003_beldaTo/res/captions.dat"), Path.Combine(m_dir, "system", "english", "captions.dat"));
			// Laid out as an installation: the connection "Virtual 1" and its folders, here; the
			// robot models where the program is started to find them (README).
			Environment.SetEnvironmentVariable("CommonProgramFiles", "/.");
			Directory.SetCurrentDirectory(m_dir);
			using (System.Diagnostics.Process install = System.Diagnostics.Process.Start("bash", "\"" + Repo("install.sh") + "\" \"" + m_dir + "\""))
				Assert.True(install.WaitForExit(30000) && install.ExitCode == 0);
			// The same connection through this process's registry, which keeps the keys it has read.
			string key = @"HKEY_LOCAL_MACHINE\Software\Ixvomex Mivolix Corporation\MIVOLIX RC+ 5.0\Controller";
			Microsoft.Win32.Registry.SetValue(key, "NumConnections", "1");
			Microsoft.Win32.Registry.SetValue(key, "CurrConnection", "1");
			Microsoft.Win32.Registry.SetValue(key + @"\Connection1", "Type", "Virtual");
			Microsoft.Win32.Registry.SetValue(key + @"\Connection1", "Name", "Virtual 1");
			Microsoft.Win32.Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Misc, "AppPath", "/." + m_dir);
			ecCore.AppDriveAndPath = m_dir;
			Assert.True(m_app.InitApplication("/PROG /NOSPLASH"));
			m_app.MainForm = new frmMain();
			m_app.MainForm.AppMain = m_app;
			Assert.Equal(0, m_app.Controller.Connect(false, true, true));
			m_messages.Clear();
		}

		static string Repo(string path, [CallerFilePath] string file = "")
		{
			return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", "..", path));
		}

		public void Dispose()
		{
			m_app.Controller.StopAllTasks();
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_app.MainForm).ToArray())
				f.Close();
			foreach (string dir in Directory.GetDirectories(m_dir).Where(d => File.Exists(Path.Combine(d, Path.GetFileName(d) + ".sprj"))))
				m_app.Project.DeleteProject(dir);
			m_app.Controller.Disconnect();
			m_app.MainForm.Dispose();
			m_answer.Dispose();
			ecCore.InstanceMutex?.Close();
			ecCore.AppDriveAndPath = null;
			// The application path goes again, so the fixtures that lay out the simulator's folders under its default find them.
			Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Misc, true).DeleteValue("AppPath", false);
			Directory.SetCurrentDirectory(m_cwd);
			using (System.Diagnostics.Process rm = System.Diagnostics.Process.Start("rm", "-rf \"" + m_dir + "\""))
				rm.WaitForExit(30000);
		}

		static IEnumerable<string> Texts(Control c) => new[] { c.Text }.Concat(c.Controls.Cast<Control>().SelectMany(Texts));
		static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
		static Form Window(string type) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type);

		// A window of the program that its caller makes and shows modally.
		Form New(string type)
		{
			Form w = (Form)Activator.CreateInstance(typeof(ecCore).Assembly.GetType("beldaTo." + type));
			w.GetType().GetField("AppMain").SetValue(w, m_app);
			return w;
		}

		// Pumps messages until the condition holds, at most ten seconds.
		static bool Until(Func<bool> done)
		{
			for (DateTime end = DateTime.Now.AddSeconds(10); !done(); System.Threading.Thread.Sleep(20))
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
			}
			return true;
		}

		// The project "Cell" with the program built into the controller.
		void BuildProject(string prog)
		{
			string path = Path.Combine(m_dir, "Cell");
			Assert.True(CProject.CreateProject(m_app, "", path, "Cell", ""));
			File.WriteAllText(Path.Combine(path, "Main.prg"), prog);
			Assert.Equal(0, m_app.Project.Open(path + "\\Cell.sprj"));
			Assert.True(m_app.Project.Build(false));
		}

		// A main that starts a second task printing in a loop.
		const string Looping = "Function main\r\n  Xqt worker\r\nFend\r\nFunction worker\r\n  Do\r\n    Print \"tick\"\r\n    Wait 0.2\r\n  Loop\r\nFend\r\n";

		// Prog built into the controller and its main running until it waits in sub1.
		void RunProgram()
		{
			BuildProject(Prog);
			string reply = "";
			Assert.Equal(0, m_app.Controller.ExecSPELCmd("Xqt main", ref reply, false, false, 5000));
			Assert.True(Until(() => m_app.Controller.ExecSPELCmd("Print gCount", ref reply, false, false, 5000) == 0 && reply.Trim() == "5"));
		}

		[Fact]
		public void CommandWindowRunsCommandsAndShowsControllerError()
		{
			m_app.CommandWindow.Show(m_app.MainForm);
			Form w = Window("frmCommandWindow");
			Assert.NotNull(w);
			m_app.CommandWindow.ExecCmd("Print 6 * 7");
			m_app.CommandWindow.ExecCmd("   ");
			m_app.CommandWindow.ExecCmd("NoSuchCommand 1");
			Assert.Equal("Print 6 * 7\r\n42\r\nNoSuchCommand 1\r\n" + m_app.Controller.MakeErrMsg(2001) + "\r\n", ((TextBox)Field(w, "txtOutput")).Text);
		}

		[Fact]
		public void DisplayVariablesShowsAndWritesBackAValue()
		{
			RunProgram();
			m_app.DisplayVars.Show(m_app.MainForm);
			Form w = Window("frmDisplayVars");
			DataGridView grid = (DataGridView)Field(w, "dgVars");
			DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "gCount");
			Assert.Equal("5", row.Cells[1].Value);

			((CheckBox)Field(w, "chkEdit")).Checked = true;
			row.Cells[1].Value = "9";
			((Button)Field(w, "btnWrite")).PerformClick();
			string value = "";
			Assert.Equal(0, m_app.DisplayVars.GetVarValue("gCount", ref value));
			Assert.Equal("9", value);
			Assert.Empty(m_messages);
		}

		[Fact]
		public void CallStackListsTheCallsOfAHaltedTask()
		{
			RunProgram();
			Assert.Equal(0, m_app.Controller.SpelIF.SpelHaltTask(1));
			Form w = New("frmCallStack");
			w.GetType().GetField("TaskID").SetValue(w, 1);
			string[] calls = null;
			m_onModal = f =>
			{
				if (f != w)
					return false;
				calls = ((ListView)Field(w, "lvwCallStack")).Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
				w.DialogResult = DialogResult.Cancel;
				return true;
			};
			w.ShowDialog();
			Assert.Equal(new[] { "sub1 7", "main 4" }, calls);
		}

		[Fact]
		public void ControllerToolsBackUpTheController()
		{
			string reply = "";
			Assert.Equal(0, m_app.Controller.ExecSPELCmd("Print 1", ref reply, false, false, 5000));
			File.WriteAllText(Path.Combine(Directory.CreateDirectory(WBPROXYLib.WBPControllerClass.DataFolder).FullName, "marker.txt"), "x");
			int step = 0;
			// Backup, then OK in the folder box (it starts in the backup folder), then close.
			m_onModal = f =>
			{
				if (f.GetType().Name == "frmMaintenance")
				{
					if (step == 0)
						f.BeginInvoke((Action)(() => ((Button)Field(f, "btnBackup")).PerformClick()));
					else if (step == 2)
						f.DialogResult = DialogResult.Cancel;
					step = Math.Max(step, 1);
					return true;
				}
				if (f.GetType().Name != "DialogForm" || step != 1)
					return false;
				step = 2;
				Button ok = Buttons(f).First(b => b.Text == "OK");
				f.BeginInvoke((Action)(() => ok.PerformClick()));
				return true;
			};
			m_app.ShowControllerTools(0);
			Assert.Equal(2, step);
			Assert.True(File.Exists(Path.Combine(ecCore.AppBackupPath, "marker.txt")));
			Assert.Empty(m_messages);
		}

		[Fact]
		public void GUIBuilderSetupTurnsItOffForGood()
		{
			Form w = New("frmSetupGUIBuilder");
			m_onModal = f => f == w && f.BeginInvoke((Action)(() => { ((CheckBox)Field(w, "chkEnable")).Checked = false; ((Button)Field(w, "btnOK")).PerformClick(); })) != null;
			try
			{
				Assert.True(m_app.GUIBuilder.Enabled);
				Assert.Equal(DialogResult.OK, w.ShowDialog());
				Assert.False(m_app.MainForm.tbarMgrMain.Tools["ToolsGUIBuilder"].SharedProps.Visible);
				// The next start reads it so.
				Assert.False(new CRCGUIBuilder(m_app).Enabled);
			}
			finally
			{
				ecCore.SetMachineRegistryValue("GUIBuilder", "Enabled", true);
			}
		}

		[Fact]
		public void ControllerOptionRefusesAKeyTheCodeDoesNotMake()
		{
			// As a real controller that has its first available option off reports it (a virtual one has all on).
			int off = Array.FindIndex(m_app.Controller.Options, o => o.Available);
			m_app.Controller.Options[off].Enabled = false;
			Form setup = New("frmSetupController");
			setup.GetType().GetMethod("InitOptionsGrid", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, null);
			Infragistics.Win.UltraWinGrid.UltraGrid grid = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(setup, "dgOptions");
			grid.ActiveRow = grid.Rows[0];
			CController.EOptions option = m_app.Controller.Options[off].OptionID;
			Assert.Equal((int)option, grid.ActiveRow.Cells["OptionID"].Value);
			Assert.False((bool)grid.ActiveRow.Cells["Enabled"].Value);
			string refused = null, code = null;
			m_onModal = f =>
			{
				if (f.GetType().Name == "frmEnableOption")
					((TextBox)Field(f, "txtCode")).Text = code;
				else if (f.GetType().Name == "MessageBoxForm")
					refused = (string)Field(f, "msgbox_text");
				else
					return false;
				f.DialogResult = DialogResult.OK;
				return true;
			};
			// A made-up key, and none at all (the refused code is no empty one).
			foreach (string entered in new[] { "1234-5678", "" })
			{
				code = entered;
				refused = null;
				setup.GetType().GetMethod("btnEnableOption_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, new object[] { null, EventArgs.Empty });
				Assert.Equal(beldaNor.CCaptions.GetCaption(4013), refused);
				Assert.False((bool)grid.ActiveRow.Cells["Enabled"].Value);
				Assert.False(m_app.Controller.Options[off].Enabled);
			}
			setup.Dispose();
		}

		[Fact]
		public void OperatorWindowStartsPausesContinuesAndStopsMain()
		{
			BuildProject(Looping);
			// Each button is pressed once the window shows what the press before should give:
			// Start; Pause once the tasks print; Continue once paused; Stop once going on; then close.
			string[] presses = { "btnStart", "btnPause", "btnContinue", "btnStop", null };
			int step = 0;
			DateTime end = DateTime.Now.AddSeconds(30);
			m_onModal = f =>
			{
				if (f.GetType().Name != "frmOperator")
					return false;
				Func<string, bool> on = name => ((Button)Field(f, name)).Enabled;
				AxProgEditLibSh.AxProgedit text = (AxProgEditLibSh.AxProgedit)Field(f, "txtRun");
				bool ready = step == 0 ? on("btnStart")
					: step == 1 ? on("btnStop") && on("btnPause") && !on("btnStart") && Enumerable.Range(0, text.GetLineCount() + 1).Any(i => text.GetLine(i) == "tick")
					: step == 2 ? on("btnContinue") && !on("btnPause")
					: step == 3 ? on("btnPause") && !on("btnContinue")
					: on("btnStart") && !on("btnStop") && !m_app.Controller.TasksRunning;
				if (ready && presses[step] != null)
				{
					Button b = (Button)Field(f, presses[step++]);
					f.BeginInvoke((Action)(() => b.PerformClick()));
				}
				else if (ready || DateTime.Now > end)
				{
					m_app.Controller.StopAllTasks();
					f.BeginInvoke((Action)(() => f.Close()));
				}
				return true;
			};
			m_app.OperatorWindow.ShowDialog();
			Assert.Equal(4, step);
			Assert.False(m_app.Controller.TasksRunning);
			Assert.Empty(m_messages);
		}

		[Fact]
		public void OperatorWindowRefusingCloseGoesOnFollowingController()
		{
			BuildProject(Looping);
			// Start; close while main runs (refused with a box); stop main from outside; the window shows it stopped.
			int step = 0;
			DateTime end = DateTime.Now.AddSeconds(30);
			m_onModal = f =>
			{
				if (f.GetType().Name != "frmOperator")
					return false;
				Func<string, bool> on = name => ((Button)Field(f, name)).Enabled;
				if (step == 0 && on("btnStart"))
					f.BeginInvoke((Action)(() => ((Button)Field(f, "btnStart")).PerformClick()));
				else if (step == 1 && on("btnStop"))
					f.BeginInvoke((Action)(() => f.Close()));
				else if (step == 2 && m_messages.Count == 1)
					m_app.Controller.StopAllTasks();
				else if ((step == 3 && on("btnStart")) || DateTime.Now > end)
				{
					step += step == 3 && on("btnStart") ? 1 : 0;
					m_app.Controller.StopAllTasks();
					f.BeginInvoke((Action)(() => f.Close()));
					end = DateTime.MaxValue;
					return true;
				}
				else
					return true;
				step++;
				return true;
			};
			m_app.OperatorWindow.ShowDialog();
			Assert.Equal(4, step);
			Assert.Single(m_messages);
		}

		[Fact]
		public void OperatorWindowShowsEStopOffOnceReleased()
		{
			BuildProject(Looping);
			// E-stop on, then off, each delivered as the controller's event; the label follows.
			int step = 0;
			DateTime end = DateTime.Now.AddSeconds(10);
			m_onModal = f =>
			{
				if (f.GetType().Name != "frmOperator")
					return false;
				Label estop = (Label)Field(f, "lblEstop");
				if (step == 0 || (step == 1 && estop.Text == beldaNor.CCaptions.GetCaption(1573)))
				{
					m_app.Controller.EstopOn = step++ == 0;
					m_app.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ControllerEvent, new CController.ControllerEventArgs
						{ EventID = m_app.Controller.EstopOn ? CController.EControllerEvent.EStopOn : CController.EControllerEvent.EStopOff });
				}
				else if ((step == 2 && estop.Text == beldaNor.CCaptions.GetCaption(1574) && estop.ForeColor == System.Drawing.Color.Green) || DateTime.Now > end)
				{
					step += step == 2 && DateTime.Now <= end ? 1 : 0;
					f.BeginInvoke((Action)(() => f.Close()));
					end = DateTime.MaxValue;
				}
				return true;
			};
			m_app.OperatorWindow.ShowDialog();
			Assert.Equal(3, step);
		}

		[Fact]
		public void OperatorWindowWithVisionButNoCameraGivesTheOutputTheWidth()
		{
			BuildProject(Looping);
			// Vision on and shown in the operator window, but no camera: no picture, so a resize
			// lays the output box over the whole width.
			m_app.VisionGuide.Enabled = true;
			m_app.Project.OprWinSettings.DisplayVision = true;
			Assert.Equal(0, m_app.VisionGuide.NetworkCameras.Count);
			bool? hidden = null;
			int width = 0, client = -1;
			m_onModal = f =>
			{
				if (f.GetType().Name != "frmOperator")
					return false;
				if (hidden == null && f.Visible)
				{
					f.Width += 40;
					hidden = !((Control)Field(f, "picVision")).Visible;
					width = ((Control)Field(f, "txtRun")).Width;
					client = f.ClientSize.Width;
					f.BeginInvoke((Action)(() => f.Close()));
				}
				return true;
			};
			m_app.OperatorWindow.ShowDialog();
			Assert.True(hidden);
			Assert.Equal(client, width);
		}

		[Fact]
		public void TaskManagerListsAndHaltsTheRunningTasks()
		{
			BuildProject(Looping);
			m_app.TaskManager.Show(m_app.MainForm, 0);
			Form w = Window("frmTaskManager");
			Infragistics.Win.UltraWinGrid.UltraGrid grid = (Infragistics.Win.UltraWinGrid.UltraGrid)Field(w, "dgTasks");
			System.Data.DataTable rows = (System.Data.DataTable)Field(w, "m_dataTable");
			Assert.Equal(0, m_app.Controller.StartTask("main"));
			// As the main loop updates it.
			Assert.True(Until(() => { m_app.ProcessCmdsAndUpdate(); return rows.Rows[1]["Name"] as string == "worker" && rows.Rows[1]["Function"] as string == "worker"; }));
			Assert.Equal(m_app.Controller.GetTaskStatusName(CController.ETaskStatus.Run), rows.Rows[1]["Status"]);
			Assert.InRange(int.Parse((string)rows.Rows[1]["Line"]), 5, 8);

			grid.ActiveRow = grid.Rows[1];
			((Button)Field(w, "btnHalt")).PerformClick();
			Assert.True(Until(() => { m_app.ProcessCmdsAndUpdate(); return rows.Rows[1]["Status"] as string == m_app.Controller.GetTaskStatusName(CController.ETaskStatus.Halt); }));
			((Button)Field(w, "btnStop")).PerformClick();
			Assert.True(Until(() => { m_app.ProcessCmdsAndUpdate(); return rows.Rows.Cast<System.Data.DataRow>().All(r => r["Name"] as string == ""); }));
			Assert.Empty(m_messages);
		}

		[Fact]
		public void RunWindowStartsAFunctionWithTheParametersGiven()
		{
			BuildProject("Global Integer gCount\r\nFunction greet(count As Integer)\r\n  gCount = count\r\nFend\r\n");
			m_app.RunWindow.Show(m_app.MainForm);
			Form w = (Form)Field(m_app.RunWindow, "m_theForm");
			((RadioButton)Field(w, "optFunction")).Checked = true;
			m_app.RunWindow.UpdateFunctionList();
			((ComboBox)Field(w, "cmbFunctions")).SelectedItem = "greet";
			string declared = null;
			m_onModal = f =>
			{
				if (f.GetType().Name != "frmRunParams")
					return false;
				declared = ((TextBox)Field(f, "txtDeclare")).Text;
				((TextBox)Field(f, "txtParams")).Text = "3";
				f.DialogResult = DialogResult.OK;
				return true;
			};
			// The window is a child of the hidden main window, so its button is pressed by its handler.
			w.GetType().GetMethod("btnStart_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w, new object[] { null, EventArgs.Empty });
			string reply = "";
			Assert.True(Until(() => { m_app.ProcessCmdsAndUpdate(); return m_app.Controller.ExecSPELCmd("Print gCount", ref reply, false, false, 5000) == 0 && reply.Trim() == "3"; }));
			Assert.Equal("greet (count As Integer)", declared);
		}

		[Fact]
		public void SystemHistoryOpensOnAControllerWithNoHistory()
		{
			// The virtual controller restarted: the errors of earlier tests are gone.
			Assert.Equal(0, m_app.Controller.SpelIF.SpelResetVirtualController());
			m_app.SystemHistory.Show(m_app.MainForm);
			Form w = Window("frmSystemHistory");
			Assert.Equal(DateTime.Today, ((DateTimePicker)Field(w, "dateTimeFrom")).Value);
			Assert.Equal(0, ((System.Data.DataTable)Field(w, "m_dataTable")).Rows.Count);
		}

		[Fact]
		public void IOLabelsSavedWithTheProjectServeAProgram()
		{
			string path = Path.Combine(m_dir, "Cell");
			Assert.True(CProject.CreateProject(m_app, "", path, "Cell", ""));
			File.WriteAllText(Path.Combine(path, "Main.prg"), "Function main\r\n  On GripClose\r\n  Wait Sw(PartPresent) = 0\r\nFend\r\n");
			Assert.Equal(0, m_app.Project.Open(path + "\\Cell.sprj"));
			m_app.Project.InputBitLabels.Add(new SIOLabel { Index = 3, Label = "PartPresent", Description = "" });
			m_app.Project.OutputBitLabels.Add(new SIOLabel { Index = 5, Label = "GripClose", Description = "" });
			Assert.True(m_app.Project.SaveIOLabels());
			Assert.True(m_app.Project.Build(false));
			string reply = "";
			Assert.Equal(0, m_app.Controller.ExecSPELCmd("Xqt main", ref reply, false, false, 5000));
			Assert.True(Until(() => m_app.Controller.ExecSPELCmd("Print Oport(5)", ref reply, false, false, 5000) == 0 && reply.Trim() == "1"));
		}

		[Fact]
		public void UserErrorOfAProgramShowsItsMessage()
		{
			string path = Path.Combine(m_dir, "Cell");
			Assert.True(CProject.CreateProject(m_app, "", path, "Cell", ""));
			File.WriteAllText(Path.Combine(path, "Main.prg"), "Function main\r\n  Error 8000\r\nFend\r\n");
			Assert.Equal(0, m_app.Project.Open(path + "\\Cell.sprj"));
			// Entered in the user error editor and saved with the project.
			m_app.UserErrorEditor.Show(m_app.MainForm);
			// A child of the hidden main window: its Load is raised here, and the grid's cell change.
			Form editor = (Form)Field(m_app.UserErrorEditor, "m_theForm");
			editor.GetType().GetMethod("frmUserErrors_Load", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, EventArgs.Empty });
			System.Data.DataRow row = ((System.Data.DataTable)Field(editor, "m_dataTable")).Rows.Cast<System.Data.DataRow>().Single(r => (int)r["Error"] == 8000);
			row["Label"] = "GripFail";
			row["Message"] = "Gripper did not close";
			editor.GetType().GetMethod("dgErrors_CellChange", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, null });
			Assert.True(m_app.UserErrorEditor.Save());
			Assert.True(m_app.Project.Build(false));
			string reply = "";
			List<string> shown = new List<string>();
			m_onModal = f =>
			{
				if (f.GetType().Name != "MessageBoxForm")
					return false;
				shown.Add((string)Field(f, "msgbox_text"));
				f.DialogResult = DialogResult.OK;
				return true;
			};
			Assert.Equal(0, m_app.Controller.ExecSPELCmd("Xqt main", ref reply, false, false, 5000));
			// A box shows the error's message (caption 19 formats it with the number).
			Assert.True(Until(() => { m_app.ProcessCmdsAndUpdate(); return shown.Contains(m_app.Controller.MakeErrMsg(8000)); }));
			Assert.Equal("Gripper did not close", m_app.Controller.GetErrorMsg(8000));
			// Reset, as an operator does after an error: the tests that follow start with no error on.
			Assert.Equal(0, m_app.Controller.ExecSPELCmd("Reset", ref reply, false, false, 5000));
		}

		static IEnumerable<Button> Buttons(Control c) => c.Controls.OfType<Button>().Concat(c.Controls.Cast<Control>().SelectMany(Buttons));
	}
}
