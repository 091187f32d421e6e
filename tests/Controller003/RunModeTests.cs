using System;
using System.IO;
using System.Windows.Forms;
using beldaTo;
using Xunit;

namespace Controller003Tests
{
	[Collection("Core003")]
	public class RunModeTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public RunModeTests(ConnectedProgram p) { m_p = p; }

		// A task started on the controller puts the program in run mode (Stop enabled, the GUI builder running) and
		// its end takes it out again.
		[Fact]
		public void StartedTaskPutsProgramInRunModeUntilItEnds()
		{
			File.WriteAllText(Path.Combine(m_p.Dir, "Cell", "Main.prg"), "Function main\r\n  Wait 2\r\nFend\r\n");
			Assert.True(m_p.App.Project.Build(false));
			// Program mode, as Connect sets it when the main window shows (Stop is enabled only in it).
			Assert.Equal(0, m_p.App.Controller.SetOperationMode(CController.EOperationMode.Program));
			var stop = m_p.App.MainForm.tbarMgrMain.Tools["RunStop"].SharedProps;
			Assert.False(stop.Enabled);
			m_p.Command("Xqt main");
			Assert.True(Until(() => stop.Enabled && !m_p.App.GUIBuilder.GUI.AllTasksStopped));
			Assert.True(Until(() => !stop.Enabled && m_p.App.GUIBuilder.GUI.AllTasksStopped && !m_p.App.Controller.TasksRunning));
		}

		// Runs the program's command queue (controller events) until done, for at most ten seconds.
		bool Until(Func<bool> done)
		{
			for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; System.Threading.Thread.Sleep(50))
			{
				Application.DoEvents();
				m_p.App.CmdQue.ProcessCmds();
			}
			return done();
		}
	}
}
