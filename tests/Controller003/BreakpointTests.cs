using System;
using System.IO;
using System.Windows.Forms;
using beldaTo;
using Xunit;

namespace Controller003Tests
{
	[Collection("Core003")]
	public class BreakpointTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public BreakpointTests(ConnectedProgram p) { m_p = p; }

		// With an old .prg left in the project folder that is no program file of the project (as File > Save As
		// leaves one), a breakpoint set in main halts the task at its line.
		[Fact]
		public void BreakpointInMainHaltsBesideAnOldProgramFile()
		{
			string dir = Path.Combine(m_p.Dir, "Cell");
			File.WriteAllText(Path.Combine(dir, "Lib.prg"), "Function libFunc\r\n  Print 0\r\nFend\r\n");
			File.WriteAllText(Path.Combine(dir, "Main.prg"), "Function main\r\n  Print 1\r\n  Print 2\r\n  Print 3\r\nFend\r\n");
			CProject p = m_p.App.Project;
			p.ProgramFiles[0].Open();
			frmEditor ed = p.ProgramFiles[0].m_frmEditors[0];
			try
			{
				ed.txtEdit.SetCurrLineCol(3, 1);
				ed.txtEdit.ToggleBreakPoint();
				Assert.True(p.Build(false));
				Assert.Equal(0, m_p.App.Controller.StartTask("main"));
				for (DateTime end = DateTime.Now.AddSeconds(10); ed.StepLine != 3 && DateTime.Now < end; System.Threading.Thread.Sleep(50))
				{
					m_p.App.CmdQue.ProcessCmds();
					Application.DoEvents();
				}
				Assert.Equal(3, ed.StepLine);
			}
			finally
			{
				m_p.App.Controller.StopAllTasks();
				File.Delete(Path.Combine(dir, "Lib.prg"));
			}
		}
	}
}
