using System.Collections;
using System.IO;
using Controller003Tests;
using TalbeTo;
using Xunit;

namespace SimulatorTests
{
	[Collection("Core003")]
	public unsafe class PlaybackLogTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public PlaybackLogTests(ConnectedProgram p) { m_p = p; }

		// A log recorded earlier in the project's folder is listed by its name and loads for playback, as the
		// simulator window's log list lists and loads it.
		[Fact]
		public void LogInProjectFolderIsListedByNameAndLoads()
		{
			File.WriteAllLines(Path.Combine(m_p.Dir, "Cell", "run1_1.jpos"), new[] { "0 0 0 0 0 0 0", "50 1 2 3 4 5 6", "100 2 4 6 8 10 12" });
			RobotSimulatorMgr mgr = ConnectedProgram.Field<RobotSimulatorMgr>(ConnectedProgram.Field<ERSimulatorMain>(m_p.App.Simulator, "m_simulator"), "m_SimulatorMgr");
			Queue logs = new Queue();
			Assert.Equal(0, mgr.GetPlaybackFilenames(ref logs));
			Assert.Equal(new object[] { "run1" }, logs.ToArray());
			mgr.SetPlaybackFilename("run1", false);
			Assert.Equal(100d, mgr.GetCurrentPlaybackInfo()->m_dblEndTime);
		}
	}
}
