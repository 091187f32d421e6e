using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDock;
using Microsoft.Win32;
using RobotWorld;
using SimulatorLib;
using TalbeTo;
using WBPROXYLib;
using Xunit;

namespace SimulatorTests
{
	// Runs against the virtual controller (the controller stand-in) as the program does. The
	// object's folder under <AppPath>\Simulator and the mounted volume are made where the wrapper
	// looks for them: as folders, and under the names with backslashes that Mono's Directory and
	// File.Exists calls take literally (even with MONO_IOMAP=all), as links to them. Needs a display.
	public unsafe class SimulatorTests : IDisposable
	{
		[DllImport("libc")]
		static extern int symlink(string target, string link);
		[DllImport("libc")]
		static extern int unlink(string path);

		readonly string m_name = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
		readonly string m_appPath;
		readonly string m_projectDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
		readonly string[] m_links;

		public SimulatorTests()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Misc");
			m_appPath = key == null ? "C:\\MivolixRC50" : (string)key.GetValue("AppPath", "C:\\MivolixRC50");
			string obj = m_appPath + "\\Simulator\\" + m_name;
			m_links = new[] { obj, obj + "\\Project", obj + "\\PCSystem", obj + "\\InitFileSrc.txt", m_appPath.Substring(0, 2) + "\\MivolixRC\\Virtual\\Mounted Volume" };
			Directory.CreateDirectory(Nested(m_links[1]));
			Directory.CreateDirectory(Nested(m_links[2]));
			Directory.CreateDirectory(Nested(m_links[4]));
			File.WriteAllText(Nested(m_links[3]), "");
			foreach (string link in m_links)
				symlink(Path.GetFullPath(Nested(link)), link);
			new WBPControllerClass().SpelSetManipulator(1, "M1", "Robot1", "1", 1);
		}

		static string Nested(string path) => path.Replace('\\', '/');

		public void Dispose()
		{
			new WBPControllerClass().SpelRemManipulator(1);
			foreach (string link in m_links)
				unlink(link);
			unlink(m_links[0] + "\\" + ERSimulatorMain.SIMOBJECT_FILE);
			Directory.Delete(Nested(m_links[0]), true);
			Directory.Delete(m_projectDir, true);
		}

		static WorldObject* FindObject(RobotSimulatorMgr mgr, WorldObjectType type)
		{
			std.StdObjectMap* pMap = null;
			mgr.GetWorldObjectMap(&pMap);
			for (int i = 0; i < pMap->nCount; i++)
			{
				if (Engine.ROBOTOBJECT_GetObjectType(pMap->ppObjects[i]) == (int)type)
					return pMap->ppObjects[i];
			}
			return null;
		}

		static Tuple3f_t Property(WorldObject* pObject, int nProperty)
		{
			double* pValue = null;
			Assert.Equal(0, Engine.ROBOTOBJECT_GetProperty(pObject, nProperty, &pValue));
			return *(Tuple3f_t*)pValue;
		}

		RobotSimulatorMgr Connect(RobotSimulatorMgr mgr)
		{
			mgr.SetRCDirectory(m_appPath);
			Assert.Equal(0, mgr.ConnectController(m_name, (int)EInitRCType.RCPLUS_50, "127.0.0.1", -1));
			Assert.Equal(0, mgr.LoadSimulatorObjects());
			return mgr;
		}

		// A box added in the simulator is saved with the controller's objects and is there again,
		// with its place and size, after reconnecting.
		[Fact]
		public void BoxIsSavedToSimObjectsAndLoadedBack()
		{
			using (RobotSimulatorMgr mgr = Connect(new RobotSimulatorMgr()))
			{
				Tuple3f_t position = new Tuple3f_t { x = 0.3, y = -0.2, z = 0.05 };
				Tuple3f_t extent = new Tuple3f_t { x = 0.1, y = 0.2, z = 0.3 };
				Assert.Equal(0, mgr.AddObject(WorldObjectType.OBJECT_TYPE_BOX, &position));
				Engine.ROBOTOBJECT_SetProperty(FindObject(mgr, WorldObjectType.OBJECT_TYPE_BOX), Engine.PROP_EXTENT, &extent);
				Assert.Equal(0, mgr.SaveSimulatorObjects(m_name));
				mgr.SimulatorDisconnect();
				Assert.True(FindObject(mgr, WorldObjectType.OBJECT_TYPE_BOX) == null);

				Connect(mgr);
				WorldObject* pBox = FindObject(mgr, WorldObjectType.OBJECT_TYPE_BOX);
				Assert.True(pBox != null);
				Assert.Equal(position, Property(pBox, Engine.PROP_POSITION));
				Assert.Equal(extent, Property(pBox, Engine.PROP_EXTENT));
				Assert.True(FindObject(mgr, WorldObjectType.OBJECT_TYPE_ROBOT) != null);
			}
		}

		// A recorded joint log of robot 1 is read back and plays until its end time.
		[Fact]
		public void RecordedLogPlaysToItsEndTime()
		{
			File.WriteAllLines(Path.Combine(m_projectDir, "Run_1.jpos"), new[] { "0 0 0 0 0 0 0", "50 1 2 3 4 5 6", "100 2 4 6 8 10 12" });
			using (RobotSimulatorMgr mgr = Connect(new RobotSimulatorMgr()))
			{
				mgr.ProjectOpen(Path.Combine(m_projectDir, "Project.sprj"), null);
				mgr.SetPlaybackFilename("Run", false);
				PLAYBACK_INFO* pInfo = mgr.GetCurrentPlaybackInfo();
				Assert.Equal(100d, pInfo->m_dblEndTime);
				Assert.Equal(50d, pInfo->m_dblSampleTime);

				mgr.PlaybackHandler(PlaybackType.Play);
				for (int i = 0; i < 10 && pInfo->bIsPlaying; i++)
				{
					mgr.PlaybackTimerClicked();
				}
				Assert.False(pInfo->bIsPlaying);
				Assert.Equal(100d, pInfo->m_dblCurrentTime);
			}
		}

		// With Record on, the controller writes the motion log the simulator named, which then
		// loads for playback.
		[Fact]
		public void RecordedMotionLoadsAsLog()
		{
			using (RobotSimulatorMgr mgr = Connect(new RobotSimulatorMgr()))
			{
				mgr.ProjectOpen(Path.Combine(m_projectDir, "Project.sprj"), null);
				mgr.SetPlaybackFilename("Rec", false);
				Assert.Equal(0, mgr.SetPlaybackRecordingFlag(true));
				System.Threading.Thread.Sleep(300);
				Assert.Equal(0, mgr.SetPlaybackRecordingFlag(false));
				mgr.SetPlaybackFilename("Rec", false);
				PLAYBACK_INFO* pInfo = mgr.GetCurrentPlaybackInfo();
				Assert.Equal(50d, pInfo->m_dblSampleTime);
				Assert.True(pInfo->m_dblEndTime >= 100d);
			}
		}

		// The simulator window as Tools > Simulator shows it, in the main window.
		static Form ShowWindow(RobotSimulatorMgr mgr, Form parent)
		{
			beldaNor.CCaptions.File = Path.Combine(Core003.Ui.Repo(), "003_beldaTo", "res", "captions");
			beldaNor.CCaptions.Initialize();
			parent.Show();
			mgr.SimulatorFormShow(EFormExecType.AllFunction, parent, true);
			Application.DoEvents();
			return parent.MdiChildren[0];
		}

		// The docked panes fill the window as laid out: the object tree's pane is what shows all
		// down the left side (nothing covers its lower part).
		[Fact]
		public void TreePaneShowsDownTheLeftSide()
		{
			using (Form parent = new Form { IsMdiContainer = true })
			using (RobotSimulatorMgr mgr = new RobotSimulatorMgr())
			{
				Form form = ShowWindow(mgr, parent);
				for (int y = 40; y < form.ClientSize.Height - 5; y += 20)
				{
					Assert.IsType<WindowDockingArea>(form.GetChildAtPoint(new Point(20, y), GetChildAtPointSkip.Invisible));
				}
			}
		}

		// The render options (the view choices) show the labels choice as it was left: on at start, off once toggled;
		// closing them gives the program back, enabled.
		[Fact]
		public void RenderOptionsShowLabelsChoiceAgainAndCloseLeavesProgramEnabled()
		{
			using (Form parent = new Form { IsMdiContainer = true })
			using (RobotSimulatorMgr mgr = new RobotSimulatorMgr())
			using (Timer timer = new Timer { Interval = 100 })
			{
				RobotSimulatorForm form = (RobotSimulatorForm)ShowWindow(mgr, parent);
				List<bool> shown = new List<bool>();
				timer.Tick += (s, e) =>
				{
					foreach (Form f in Application.OpenForms)
					{
						if (f is RenderOptionsForm && f.Visible)
						{
							shown.Add(((CheckBox)typeof(RenderOptionsForm).GetField("ecCheckBox_RenderLabels", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Checked);
							if (shown.Count > 50) f.Dispose(); else f.Close();
							return;
						}
					}
				};
				timer.Start();
				form.GetRenderButton().PerformClick();
				form.ToggleRenderOption(ERSimulatorOptions.ERSimOpt_RenderLabels);
				form.GetRenderButton().PerformClick();
				timer.Stop();
				Assert.Equal(new[] { true, false }, shown);
				Assert.True(parent.Enabled);
			}
		}

		// A disconnect copies the controller back to its object folder, ending with the backup file.
		[Fact]
		public void DisconnectLeavesBackupFile()
		{
			using (WBPWrapperClass wrapper = new WBPWrapperClass())
			{
				Assert.Equal(0, wrapper.WBPInit(m_name, 1, "127.0.0.1", -1));
				Assert.Equal(0, wrapper.WBPTerminate());
				Assert.True(File.Exists(Nested(m_links[0]) + "/Backup.txt"));
			}
		}

		// The controller's event strings come out of the wrapper as typed events: the reply of a
		// command (EndAsyncCmdEvent) and the motor state it changed (RobotEvent).
		[Fact]
		public void ControllerEventStringsBecomeTypedEvents()
		{
			using (WBPWrapperClass wrapper = new WBPWrapperClass())
			{
				bool[] motors = null;
				string reply = null;
				wrapper.WBPMotorEvent += value => motors = value;
				Assert.Equal(0, wrapper.WBPInit(m_name, 1, "127.0.0.1", -1));
				Assert.Equal(0, wrapper.WBPExecSpelCmd(1, "Motor On", ref reply));
				Assert.Equal(string.Empty, reply);
				Assert.True(motors[0]);
				Assert.Equal(0, wrapper.WBPExecSpelCmd(1, "Print 12", ref reply));
				Assert.Equal("12", reply);
				wrapper.WBPTerminate();
			}
		}
	}
}
