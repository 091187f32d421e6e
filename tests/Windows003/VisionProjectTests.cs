using System.IO;
using System.Linq;
using System.Windows.Forms;
using beldaNor;
using beldaTo;
using Controller003Tests;
using jalmeTix;
using Xunit;

namespace Windows003Tests
{
	// The project's windows as they read its vision sequences and show its changes, in the connected program.
	[Collection("Core003")]
	public class VisionProjectTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public VisionProjectTests(ConnectedProgram p) { m_p = p; }

		// Run > Run Window with one vision sequence on camera 1: the window opens and its camera list offers camera 1.
		[Fact]
		public void RunWindowListsTheCameraOfTheOneSequence()
		{
			// Vision turned on (as Setup > Vision does) with one camera.
			m_p.App.VisionGuide.Enabled = true;
			CVision vision = m_p.App.VisionGuide.Vision;
			m_p.App.VisionGuide.NetworkCameras.Add(new CNetworkCamera(vision) { IPAddress = "127.0.0.1" });
			vision.OffLineMode = true;
			Assert.Equal(1, vision.CreateSequence("S1", "").Camera);
			// The run window is a child of the main window: it loads once that shows.
			m_p.App.MainForm.Show();
			m_p.App.RunWindow.Show(m_p.App.MainForm);
			ComboBox cameras = ConnectedProgram.Field<ComboBox>(ConnectedProgram.Field<Form>(m_p.App.RunWindow, "m_theForm"), "cmbCamera");
			Assert.Equal(new[] { 0, 1 }, cameras.Items.Cast<SListItem>().Select(i => i.Value));
		}

		// Typing in Main.prg enables Project > Save and File > Save All; Save All writes the file and turns them off.
		[Fact]
		public void EditInProgramEnablesSaveAllWhichWritesIt()
		{
			CProgramFile main = m_p.App.Project.ProgramFiles[0];
			main.Open();
			main.m_frmEditors[0].txtEdit.AppendText("Print 2");
			Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tools = m_p.App.MainForm.tbarMgrMain;
			Assert.True(tools.Tools["ProjectSave"].SharedProps.Enabled && tools.Tools["FileSaveAll"].SharedProps.Enabled);

			// What File > Save All does.
			Assert.True(m_p.App.Project.Save(true));
			Assert.Contains("Print 2", File.ReadAllText(Path.Combine(m_p.Dir, "Cell", "Main.prg")));
			Assert.False(tools.Tools["ProjectSave"].SharedProps.Enabled || tools.Tools["FileSaveAll"].SharedProps.Enabled);
		}
	}
}
