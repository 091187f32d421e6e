using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using beldaTo;
using Xunit;

namespace Controller003Tests
{
	[Collection("Core003")]
	public class LocalVariableTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public LocalVariableTests(ConnectedProgram p) { m_p = p; }

		// Run > Display Variables with a task halted at a breakpoint in sub1: sub1's local is listed with its value, and
		// the value written there is the one the task goes on with after Resume.
		[Fact]
		public void HaltedTasksLocalIsListedAndWritten()
		{
			CProject p = m_p.App.Project;
			int boxes = m_p.Boxes.Count;
			File.WriteAllText(Path.Combine(m_p.Dir, "Cell", "Main.prg"),
				"Global Integer gCount\r\nFunction main\r\n  Call sub1\r\nFend\r\nFunction sub1\r\n  Integer i\r\n  i = 7\r\n  gCount = i\r\nFend\r\n");
			p.ProgramFiles[0].Open();
			frmEditor ed = p.ProgramFiles[0].m_frmEditors[0];
			ed.txtEdit.SetCurrLineCol(8, 1);
			ed.txtEdit.ToggleBreakPoint();
			Assert.True(p.Build(false));
			Assert.Equal(0, m_p.App.Controller.StartTask("main"));
			Assert.True(Until(() => ed.StepLine == 8));
			// The debug view comes forward (the main window is not shown here, so its activation is raised as it would be).
			ConnectedProgram.Call(ed, "OnActivated", EventArgs.Empty);

			m_p.App.DisplayVars.Show(m_p.App.MainForm);
			Form w = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "frmDisplayVars");
			DataGridViewRow row = ConnectedProgram.Field<DataGridView>(w, "dgVars").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "i");
			Assert.Equal("7", row.Cells[1].Value);
			ConnectedProgram.Field<CheckBox>(w, "chkEdit").Checked = true;
			row.Cells[1].Value = "8";
			ConnectedProgram.Field<Button>(w, "btnWrite").PerformClick();

			Assert.Equal(0, m_p.App.Controller.Resume(ed.TaskID));
			Assert.True(Until(() => m_p.Command("Print gCount").Trim() == "8"));
			Assert.Equal(boxes, m_p.Boxes.Count);
		}

		// Runs the program's command queue (controller events) until done, for at most five seconds.
		bool Until(Func<bool> done)
		{
			for (int i = 0; i < 100 && !done(); i++)
			{
				System.Threading.Thread.Sleep(50);
				m_p.App.CmdQue.ProcessCmds();
				Application.DoEvents();
			}
			return done();
		}
	}
}
