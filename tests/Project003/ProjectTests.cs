using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using beldaTo;
using Xunit;

namespace Project003Tests
{
	// The project model (CProject) and the source editor (frmEditor) as the program joins them, in a
	// temp install root holding the program's caption file. Paths the program builds use '\', so
	// these run with MONO_IOMAP=all. They share the program's static state with the other 003 tests.
	[Collection("Core003")]
	public class ProjectTests : IDisposable
	{
		const string Good = "Function main\r\n  Print 1\r\nFend\r\n";
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		readonly Timer m_answer = new Timer { Interval = 100 };
		readonly ecCore m_app = new ecCore();

		public ProjectTests()
		{
			// A question the program asks during a test is answered Yes.
			m_answer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
					if (f.Modal && f.GetType().Name == "MessageBoxForm")
						f.DialogResult = DialogResult.Yes;
			};
			m_answer.Start();
			WBPROXYLib.WBPControllerClass.DataFolder = Path.Combine(m_dir, "controller");
			Directory.CreateDirectory(Path.Combine(m_dir, "system", "english"));
			File.Copy(Captions(), Path.Combine(m_dir, "system", "english", "captions.dat"));
			ecCore.AppDriveAndPath = m_dir;
			Assert.True(m_app.InitApplication("/PROG /NOSPLASH"));
			m_app.MainForm = new frmMain();
			m_app.MainForm.AppMain = m_app;
		}

		static string Captions([CallerFilePath] string file = "")
		{
			return Path.Combine(Path.GetDirectoryName(file), "..", "..", "003_beldaTo", "res", "captions.dat");
		}

		public void Dispose()
		{
			// Deleting through the project also takes the test projects off the recent list.
			foreach (string dir in Directory.GetDirectories(m_dir))
				m_app.Project.DeleteProject(dir);
			m_app.MainForm.Dispose();
			m_answer.Dispose();
			Directory.Delete(m_dir, true);
		}

		// Creates the project "name" in the temp folder (with Main.prg holding mainText) and opens it.
		CProject Open(string name, string mainText = null)
		{
			string path = Path.Combine(m_dir, name);
			Assert.True(CProject.CreateProject(m_app, "", path, name, ""));
			if (mainText != null)
				File.WriteAllText(Path.Combine(path, "Main.prg"), mainText);
			Assert.Equal(0, m_app.Project.Open(path + "\\" + name + ".sprj"));
			return m_app.Project;
		}

		[Fact]
		public void SavedProjectReopensWithItsFilesAndSettings()
		{
			CProject p = Open("Cell");
			p.AddProgramFile("Pick", false);
			p.Description = "tray cell";
			p.OprWinSettings.Title = "Cell 1";
			p.IOCustomViews[1].Rows = new[] { new CProject.SIOCustomViewRow { ioGroup = 3, port = 7 } };
			p.ProgramFiles[0].Open();
			Assert.True(p.SaveProjectFile());
			string file = p.ProjectFile;
			p.Close(false);
			Assert.False(p.IsOpen);

			Assert.Equal(0, p.Open(file));
			Assert.Equal(new[] { "Main", "Pick" }, p.ProgramFiles.Select(f => f.Name));
			Assert.True(p.ProgramFiles[0].WasOpen && !p.ProgramFiles[1].WasOpen);
			Assert.Equal(new[] { "Points" }, p.PointFiles.Select(f => f.Name));
			Assert.Equal(new object[] { "tray cell", "Cell 1", 3, 7 },
				new object[] { p.Description, p.OprWinSettings.Title, p.IOCustomViews[1].Rows[0].ioGroup, p.IOCustomViews[1].Rows[0].port });
			Assert.Equal(file, p.RecentProjects[0]);
		}

		[Fact]
		public void BuildSendsProjectToController()
		{
			CProject p = Open("Cell", Good);
			string name = "", mac = "", guid = "";
			Assert.Equal(0, m_app.Controller.SpelIF.SpelConnectETH2("127.0.0.1", 0, 0, 511, -1, ref name, ref mac));

			Assert.True(p.Build(false));
			string ctl = Path.Combine(m_dir, "controller", "Project");
			Assert.True(File.Exists(Path.Combine(ctl, "Main.obj")) && File.Exists(Path.Combine(ctl, "Points.pts")));
			Assert.Equal(0, m_app.Controller.GetProjectNameAndGUID(ref name, ref guid));
			Assert.Equal(new[] { "Cell", p.GUID }, new[] { name, guid });
			Assert.True(p.BuildComplete);
		}

		[Fact]
		public void BuildOfBadLineFailsNamingFileAndLine()
		{
			CProject p = Open("Cell", "Function main\r\n  Print 1\r\n  Print \"x\r\nFend\r\n");
			Assert.False(p.Build(false));
			Assert.StartsWith("Main.prg(3)", m_app.MainForm.statusBar.Panels[0].Text);
			Assert.False(p.BuildComplete);
		}

		[Fact]
		public void ProjectCopiedRenamedAndDeletedOnDisk()
		{
			CProject p = Open("Cell");
			string guid = p.GUID, copy = Path.Combine(m_dir, "Copy"), moved = Path.Combine(m_dir, "Moved");
			p.Close(false);
			Assert.True(p.CopyProjectFiles(Path.Combine(m_dir, "Cell"), "Cell", copy, "Copy", false));
			Assert.True(p.CopyProjectFiles(copy, "Copy", moved, "Moved", true));
			Assert.False(Directory.Exists(copy));
			Assert.True(File.Exists(Path.Combine(m_dir, "Cell", "Cell.sprj")) && File.Exists(Path.Combine(moved, "Main.prg")));

			Assert.Equal(0, p.Open(moved + "\\Moved.sprj"));
			Assert.NotEqual(guid, p.GUID);
			p.DeleteProject(moved);
			Assert.False(p.IsOpen);
			Assert.False(Directory.Exists(moved));
		}

		[Fact]
		public void EditorSavesAndRestoresFile()
		{
			CProgramFile main = Open("Cell", Good).ProgramFiles[0];
			main.Open();
			frmEditor ed = main.m_frmEditors[0];
			Assert.Contains("Print 1", ed.txtEdit.Text);

			ed.txtEdit.AppendText("Print 2");
			Assert.True(main.Changed);
			Assert.EndsWith("*", ed.Text);
			Assert.True(ed.Save());
			Assert.Contains("Print 2", File.ReadAllText(Path.Combine(m_dir, "Cell", "Main.prg")));

			ed.txtEdit.AppendText("Print 3");
			ed.Restore();
			Assert.DoesNotContain("Print 3", ed.txtEdit.Text);
			Assert.False(main.Changed);
		}

		[Fact]
		public void BreakpointSetInEditorIsInProjectList()
		{
			CProject p = Open("Cell", Good);
			p.ProgramFiles[0].Open();
			frmEditor ed = p.ProgramFiles[0].m_frmEditors[0];
			ed.txtEdit.SetCurrLineCol(2, 1);
			ed.txtEdit.ToggleBreakPoint();
			CProject.SBreakpoint b = Assert.Single(p.Breakpoints);
			Assert.Equal(new object[] { 2, "main" }, new object[] { b.lineNumber, b.functionName });
		}

		// Setup > Vision: a camera added at the camera stand-in's loopback address is applied: connected and kept as a smart camera.
		[Fact]
		public void VisionSetupAppliesCameraAtLoopbackAddress()
		{
			using (var camera = new SmartCamera.Camera())
			using (var frm = (Form)Activator.CreateInstance(typeof(ecCore).Assembly.GetType("beldaTo.frmSetupVision2"), true))
			{
				camera.Start();
				// The installation's one connection, "Virtual 1".
				m_app.Controller.Connections.Add(new CController.SConnection { Type = CController.EConnectType.ConnectTypeVirtual, Name = "Virtual 1" });
				m_app.Controller.CurrConnection = 1;
				frm.GetType().GetField("AppMain").SetValue(frm, m_app);
				frm.Show();
				Func<string, Control> find = name => frm.Controls.Find(name, true)[0];
				((Button)find("btnAdd")).PerformClick();
				((System.Data.DataTable)((Infragistics.Win.UltraWinGrid.UltraGrid)find("dgNetworkCameras")).DataSource).Rows[0]["IPAddress"] = "127.0.0.1";
				((Button)find("btnApply")).PerformClick();
				Assert.Equal(1, m_app.VisionGuide.NetworkCameras.Count);
				Assert.Equal(jalmeTix.CNetworkCamera.ECameraType.SmartCamera, m_app.VisionGuide.NetworkCameras[1].CameraType);
			}
		}

		// Project > Import of a project on the PC: the install folder's projects are listed and the one chosen comes in whole.
		[Fact]
		public void ImportedProjectComesInWithItsFiles()
		{
			string src = Path.Combine(m_dir, "Projects", "Cell");
			Assert.True(CProject.CreateProject(m_app, "", src, "Cell", ""));
			File.WriteAllText(Path.Combine(src, "Pick.prg"), Good.Replace("main", "pick"));
			Assert.Equal(0, m_app.Project.Open(src + "\\Cell.sprj"));
			m_app.Project.AddProgramFile("Pick", false);
			m_app.Project.Close(true);
			using (var frm = (Form)Activator.CreateInstance(typeof(ecCore).Assembly.GetType("beldaTo.frmProjectImport"), true))
			{
				frm.GetType().GetField("AppMain").SetValue(frm, m_app);
				frm.Show();
				Func<string, Control> find = name => frm.Controls.Find(name, true)[0];
				Action<string> click = name => frm.GetType().GetMethod(name + "_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
				((RadioButton)find("optPC")).Checked = true;
				click("btnNext");
				TreeView source = (TreeView)find("projectList").Controls.Find("treeProjects", true)[0];
				source.SelectedNode = source.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Cell");
				click("btnNext");
				TreeView dest = (TreeView)find("destProjectList").Controls.Find("treeProjects", true)[0];
				dest.SelectedNode = dest.Nodes[0];
				find("txtProjectName").Text = "Cell2";
				click("btnNext");
				click("btnImport");
			}
			Assert.Equal("Cell2", m_app.Project.Name);
			Assert.Equal(new[] { "Main", "Pick" }, m_app.Project.ProgramFiles.Select(f => f.Name));
			Assert.True(File.Exists(Path.Combine(m_dir, "Projects", "Cell2", "Pick.prg")));
		}

		// Project > Import of a 3.x / 4.x project: listed from the fixed folder on the chosen drive and converted.
		[Fact]
		public void OlderProjectIsListedAndConverted()
		{
			string name = "Old" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string src = Path.Combine(Path.GetPathRoot(m_dir), "MivolixRC", "Projects", name);
			Directory.CreateDirectory(src);
			try
			{
				File.WriteAllText(Path.Combine(src, name + ".pmk"), "[Version]\r\nVersion=4.0\r\n[Programs]\r\nMAIN, 1, True\r\n[Includes]\r\n[Robot 1]\r\nPointFiles=robot1\r\n[Workspace]\r\n");
				File.WriteAllText(Path.Combine(src, "MAIN.prg"), Good);
				File.WriteAllText(Path.Combine(src, "robot1.pnt"), "P1=100,200,300,0\r\n");
				using (var frm = (Form)Activator.CreateInstance(typeof(ecCore).Assembly.GetType("beldaTo.frmProjectImport"), true))
				{
					frm.GetType().GetField("AppMain").SetValue(frm, m_app);
					frm.Show();
					Func<string, Control> find = n => frm.Controls.Find(n, true)[0];
					Action<string> click = n => frm.GetType().GetMethod(n + "_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { null, EventArgs.Empty });
					((RadioButton)find("optPC")).Checked = true;
					click("btnNext");
					((ComboBox)find("cmbProjectType")).SelectedIndex = 1;
					TreeView source = (TreeView)find("projectList").Controls.Find("treeProjects", true)[0];
					source.SelectedNode = source.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == name);
					click("btnNext");
					TreeView dest = (TreeView)find("destProjectList").Controls.Find("treeProjects", true)[0];
					dest.SelectedNode = dest.Nodes[0];
					click("btnNext");
					click("btnImport");
				}
			}
			finally
			{
				Directory.Delete(src, true);
			}
			Assert.Equal(name, m_app.Project.Name);
			Assert.Equal(new[] { "MAIN" }, m_app.Project.ProgramFiles.Select(f => f.Name));
			Assert.True(File.Exists(Path.Combine(m_dir, "Projects", name, "robot1.pts")));
		}

		// The import's program translation: a 4.x memory output with a port number becomes MemOut and the port, as MemOn does.
		[Fact]
		public void OlderMemoryOutputTranslatesToMemOut()
		{
			string src = Path.Combine(m_dir, "MAIN.prg"), dest = Path.Combine(m_dir, "MAIN2.prg");
			File.WriteAllText(src, "Function main\r\n  On $3\r\n  Out $5, 3\r\nFend\r\n");
			using (var frm = (Form)Activator.CreateInstance(typeof(ecCore).Assembly.GetType("beldaTo.frmProjectImport"), true))
				frm.GetType().GetMethod("TranslateMivolixRCProgram", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(frm, new object[] { src, dest });
			Assert.Equal(new[] { "Function main", "  MemOn 3", "  MemOut 5, 3", "Fend" }, File.ReadAllLines(dest));
		}

		[Fact]
		public void StepHaltsTaskAtNextLineAndEndReleasesEditor()
		{
			CProject p = Open("Cell", "Function main\r\n  Print 1\r\n  Print 2\r\n  Print 3\r\nFend\r\n");
			string name = "", mac = "";
			Assert.Equal(0, m_app.Controller.SpelIF.SpelConnectETH2("127.0.0.1", 0, 0, 511, -1, ref name, ref mac));
			p.ProgramFiles[0].Open();
			frmEditor ed = p.ProgramFiles[0].m_frmEditors[0];
			ed.txtEdit.SetCurrLineCol(3, 1);
			ed.txtEdit.ToggleBreakPoint();
			Assert.True(p.Build(false));

			Assert.Equal(0, m_app.Controller.StartTask("main"));
			Assert.True(Until(() => ed.StepLine == 3 && ed.txtEdit.ReadOnly));
			ed.Step(frmEditor.EStepType.StepOver);
			Assert.True(Until(() => ed.StepLine == 4));
			ed.Step(frmEditor.EStepType.StepOver);
			Assert.True(Until(() => ed.TaskID == 0 && !ed.RunTimeOnly && !ed.txtEdit.ReadOnly));
		}

		// Runs the program's command queue (controller events) until done, for at most five seconds.
		bool Until(Func<bool> done)
		{
			for (int i = 0; i < 100 && !done(); i++)
			{
				System.Threading.Thread.Sleep(50);
				m_app.CmdQue.ProcessCmds();
				Application.DoEvents();
			}
			return done();
		}
	}
}
