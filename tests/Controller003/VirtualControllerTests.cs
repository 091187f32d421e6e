using System;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Threading;
using beldaTo;
using WBPROXYLib;
using Xunit;

namespace Controller003Tests
{
	[Collection("Core003")]
	public class VirtualControllerTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public VirtualControllerTests(ConnectedProgram p) { m_p = p; }

		// A robot added through the program is there once the virtual controller has restarted, for a proxy that connects anew.
		[Fact]
		public void RobotAddedIsKeptAcrossControllerRestart()
		{
			Assert.Equal(0, m_p.App.Controller.SetRobotInfo(2, "Cartesian", "Robot2", "2"));
			WBPControllerClass c = new WBPControllerClass();
			try
			{
				Assert.Equal(0, m_p.App.Controller.SpelIF.SpelResetVirtualController());
				string name = "", mac = "";
				Assert.Equal(0, c.SpelConnectETH2("127.0.0.1", 5000, 0, 511, -1, ref name, ref mac));
				Assert.Equal(0, c.SpelGetManipulator(2, out string model, out string robot, out _, out _));
				Assert.Equal(new[] { "Cartesian", "Robot2" }, new[] { model, robot });
			}
			finally
			{
				c.SpelRemManipulator(2);
				c.SpelDisconnect2();
			}
		}

		// Tools > Controller: a backup restored puts back the RS-232C setting changed after it was taken.
		[Fact]
		public void BackupRestoredPutsBackChangedSetting()
		{
			string dir = Directory.CreateDirectory(Path.Combine(m_p.Dir, "backup1")).FullName;
			try
			{
				m_p.Command("SETCOM #1, 19200, 8, 1, N, CRLF, NONE, NONE, 0");
				Assert.Equal(0, m_p.App.Controller.BackupSystem(dir));
				m_p.Command("SETCOM #1, 38400, 8, 1, N, CRLF, NONE, NONE, 0");
				Assert.Equal(0, m_p.App.Controller.RestoreSystem(dir, 7));
				Assert.StartsWith("19200,", m_p.Command("SETCOM #1").Trim());
			}
			finally
			{
				m_p.Command("SETCOM #1, 9600, 8, 1, N, CRLF, NONE, NONE, 0");
			}
		}

		// Robot manager: a point taught with local 1 selected, gone to with Go from elsewhere, brings the robot back to where it
		// was taught.
		[Fact]
		public void PointTaughtInLocalIsReachedByGo()
		{
			m_p.Command("Motor On");
			m_p.Command("LOCAL 1, XY(100, 50, 0, 90, 0, 0)");
			m_p.Command("Go XY(110, 70, 0, 0)");
			m_p.App.RobotManager.Show(null);
			frmRobotManager f = ConnectedProgram.Field<frmRobotManager>(m_p.App.RobotManager, "m_theForm");
			try
			{
				ConnectedProgram.Field<beldaNor.ecComboBox>(f, "cmbLocal").SelectedItem = 1;
				f.TeachPoint();
				int point = ((beldaNor.SListItem)ConnectedProgram.Field<beldaNor.ecComboBox>(f, "cmbTeachPoints").SelectedItem).Value;
				m_p.Command("Go XY(0, 0, 0, 0)");
				m_p.Command("Go P" + point);
				float[] world = new float[13];
				Assert.Equal(0, m_p.App.Controller.GetCurrPos(0, 0, world));
				Assert.Equal(new[] { 110.0, 70 }, world.Take(2).Select(v => Math.Round(v, 2)));
			}
			finally
			{
				f.Close();
				m_p.Command("LocalClr 1");
				m_p.Command("Motor Off");
			}
		}

		// Robot manager > Robot parameters: a fractional load inertia written under a comma-decimal culture reaches the controller
		// and is read back as it was.
		[Fact]
		public void InertiaUnderCommaCultureKeepsFraction()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				m_p.App.Robot.Inertia.LoadInertia = 0.5f;
				m_p.App.Robot.Inertia.Eccentricity = 1.5f;
				Assert.True(m_p.App.Robot.Inertia.Write());
				m_p.App.Robot.Inertia.DataRcvdFromController = false;
				Assert.True(m_p.App.Robot.Inertia.Read());
				Assert.Equal(new[] { 0.5f, 1.5f }, new[] { m_p.App.Robot.Inertia.LoadInertia, m_p.App.Robot.Inertia.Eccentricity });
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				m_p.App.Robot.Inertia.DataRcvdFromController = false;
			}
		}

		// A flagged point file whose send fails (gone from disk): the controller's project is open again afterwards, sent alone
		// in Auto mode also with Auto put back.
		[Fact]
		public void FailedPointFileSendReopensControllerProject()
		{
			Assert.True(m_p.App.Project.Build(false));
			CPointFile points = m_p.App.Project.PointFiles[0];
			string path = Path.Combine(m_p.Dir, "Cell", "Points.pts");
			File.Move(path, path + ".away");
			try
			{
				points.SendToController = true;
				Assert.NotEqual(0, m_p.App.ProjectSync.UpdateAllPointFiles());
				Assert.Equal(0, m_p.App.Controller.SpelIF.SpelIsProjectOpened(out bool open));
				Assert.True(open);
				Assert.Equal(0, m_p.App.Controller.SetOperationMode(CController.EOperationMode.Auto));
				Assert.NotEqual(0, m_p.App.ProjectSync.UpdatePointFile(points, true));
				Assert.Equal(0, m_p.App.Controller.SpelIF.SpelIsProjectOpened(out open));
				Assert.True(open);
				Assert.Equal(CController.EOperationMode.Auto, m_p.App.Controller.OperationMode);
			}
			finally
			{
				File.Move(path + ".away", path);
				points.SendToController = false;
				m_p.App.Controller.SetOperationMode(CController.EOperationMode.Program);
			}
		}

		// A controller that gives no firmware version: the version check refuses it instead of throwing.
		[Fact]
		public void ControllerWithoutVersionIsRefused()
		{
			string version = WBPControllerClass.FirmwareVersion;
			WBPControllerClass.FirmwareVersion = null;
			try
			{
				Assert.False(m_p.App.Controller.CheckControllerVersion(true));
			}
			finally
			{
				WBPControllerClass.FirmwareVersion = version;
				Assert.True(m_p.App.Controller.CheckControllerVersion(true));
			}
		}

		// Controller alarms: a battery installation date before 1601 can't be sent, and the controller's lock stays free.
		[Fact]
		public void HealthDateBefore1601LeavesControllerLockFree()
		{
			CController.SControllerHealthInfo info = new CController.SControllerHealthInfo { InstallationDate = new DateTime(1600, 1, 1) };
			Assert.Equal(0, m_p.App.Controller.SetControllerHealthInfo(CController.EControllerPartType.Battery, info));
			Assert.Equal("1", m_p.Command("Print 1").Trim());
		}

		// Command window: a command of separators only goes to the controller, which refuses it.
		[Fact]
		public void SeparatorsOnlyCommandIsRefused()
		{
			string reply = null;
			Assert.NotEqual(0, m_p.App.Controller.ExecUserSPELCmd(",", ref reply, false, false, false, 0, null));
		}
	}
}
