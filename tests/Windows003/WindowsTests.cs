using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using beldaTo;
using Xunit;

namespace Windows003Tests
{
	// The command window and the variable display against the controller stand-in, opened as their
	// menu items open them. Paths the program builds use '\', so these run with MONO_IOMAP=all.
	public class WindowsTests : IDisposable
	{
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		readonly ecCore m_app = new ecCore();

		public WindowsTests()
		{
			// The install root is the folder above the program's, as the program takes it; the test
			// host's own folder is elsewhere.
			ecCore.AppDriveAndPath = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ecCore).Assembly.Location), ".."));
			WBPROXYLib.WBPControllerClass.DataFolder = Path.Combine(m_dir, "controller");
			Assert.True(m_app.InitApplication("/PROG /NOSPLASH"));
			m_app.MainForm = new frmMain();
			m_app.MainForm.AppMain = m_app;
			// The controller has a robot, and is reached as an Ethernet controller at the stand-in's address.
			m_app.Controller.SpelIF.SpelSetManipulator(1, "Cartesian", "Robot 1", "1", 0);
			m_app.Controller.AddConnection("Local", CController.EConnectType.ConnectTypeETH, "127.0.0.1", -1);
			m_app.Controller.CurrConnection = m_app.Controller.Connections.Count;
			Assert.Equal(0, m_app.Controller.Connect(false, true, true));
		}

		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != m_app.MainForm).ToArray())
				f.Close();
			m_app.MainForm.Dispose();
			Directory.Delete(m_dir, true);
		}

		static Control Find(string form, string control) => Application.OpenForms[form].Controls[control];

		void Run(string command)
		{
			m_app.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.ExecCommandWindowCmd, command);
			m_app.CmdQue.ProcessCmds();
		}

		[Fact]
		public void CommandWindowShowsReplyOrControllerMessage()
		{
			m_app.CommandWindow.Show(m_app.MainForm);
			Control output = Find("frmCommandWindow", "txtOutput");

			Run("Print 1+2");
			Assert.Equal("Print 1+2\r\n3\r\n", output.Text);

			Run("  ");
			Assert.Equal("Print 1+2\r\n3\r\n", output.Text);

			Run("Foo");
			string message = null;
			m_app.Controller.ExecSPELCmd("Foo", ref message, false, false, 5000);
			Assert.EndsWith("Foo\r\n" + message + "\r\n", output.Text);
		}

		[Fact]
		public void EditedVariableIsWrittenToControllerAndReadBack()
		{
			string project = Path.Combine(m_dir, "controller", "Project");
			Directory.CreateDirectory(project);
			File.WriteAllText(Path.Combine(project, "Main.prg"), "Global Integer count\r\nFunction main\r\nFend\r\n");
			Assert.Equal(0, m_app.Controller.SpelIF.SpelOpenProject());

			m_app.DisplayVars.Show(m_app.MainForm);
			DataGridView grid = (DataGridView)Find("frmDisplayVars", "dgVars");
			DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "count");
			Assert.Equal("0", row.Cells[1].Value);

			((CheckBox)Find("frmDisplayVars", "chkEdit")).Checked = true;
			row.Cells[1].Value = "42";
			((Button)Find("frmDisplayVars", "btnWrite")).PerformClick();

			string value = null;
			Assert.Equal(0, m_app.DisplayVars.GetVarValue("count", ref value));
			Assert.Equal("42", value);
			((CheckBox)Find("frmDisplayVars", "chkEdit")).Checked = false;
			Assert.Equal("42", row.Cells[1].Value);
		}
	}
}
