using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxPropGridLibSh;
using beldaTo;
using Controller003Tests;
using jalmeTix;
using Xunit;

namespace VisionTests
{
	// The vision guide window in the connected program.
	[Collection("Core003")]
	public class VisionGuideTests2 : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public VisionGuideTests2(ConnectedProgram p) { m_p = p; }

		// Tools > Vision Guide on the camera stand-in, with a sequence of a polar, an edge, a geometric and a line: a click on each
		// object's label in the picture selects that object and its grid shows that object's values.
		[Fact]
		public void ClickOnObjectLabelShowsThatObjectsProperties()
		{
			using (var camera = new SmartCamera.Camera())
			{
				camera.Start();
				m_p.App.VisionGuide.Enabled = true;
				m_p.App.VisionGuide.OpenProject();
				CVision vision = m_p.App.VisionGuide.Vision;
				vision.OffLineMode = true;
				vision.NetworkCameras.Add(new CNetworkCamera(vision) { IPAddress = "127.0.0.1", ProjectGUID = vision.ProjectGUID });
				CVisionSequence seq = vision.CreateSequence("S1", "");
				// Apart from each other, so each label is clicked on its own.
				foreach ((EObjectTypes type, CVisWindow win) in new[] { (EObjectTypes.V_POLAR, new CVisWindow(40, 40, 100, 100)), (EObjectTypes.V_EDGE, new CVisWindow(400, 60, 150, 0)),
					(EObjectTypes.V_GEO, new CVisWindow(40, 280, 120, 120)), (EObjectTypes.V_LINE, new CVisWindow(400, 330, 150, 60)) })
					seq.CreateObject(type).UpdateSearchWin(win);
				Assert.True(vision.Save());
				m_p.App.MainForm.Show();
				m_p.App.MainForm.tmrOpenProject.Enabled = false;	// the fixture has opened the project
				m_p.App.VisionGuide.Show(m_p.App.MainForm);
				ctlVisionGuide vg = ConnectedProgram.Field<Form>(m_p.App.VisionGuide, "m_theForm").Controls.OfType<ctlVisionGuide>().Single();
				Control picture = ConnectedProgram.Field<Control>(vg, "picVision").Controls[0];
				AxPropGrid grid = ConnectedProgram.Field<AxPropGrid>(vg, "dgObjProps");
				ComboBox objects = ConnectedProgram.Field<ComboBox>(vg, "cmbObj");
				for (int step = 1; step <= 4; step++)
				{
					Rectangle label = seq[step].GetLabelRect();
					var at = new MouseEventArgs(MouseButtons.Left, 1, label.Left + 2, label.Top + 2, 0);
					ConnectedProgram.Call(picture, "OnMouseDown", at);
					ConnectedProgram.Call(picture, "OnMouseUp", at);
					var props = new CGUIProperties();
					seq[step].GetGUIProps(props, CVisionObject.EPropertyMode.GUI);
					Assert.Equal(step - 1, objects.SelectedIndex);
					Assert.Equal(Enumerable.Range(0, props.Count).Select(i => props[i].ValueText), Enumerable.Range(0, props.Count).Select(i => grid.get_Value(i)));
				}
				// A line's corner set alone (as typed in the grid) moves the window the object is run in.
				seq[4].Y2 = 400;
				Assert.Equal(0, vision.RunObject(1, "S1", seq[4].Name, false, false));
				Assert.Equal(400, seq[4].SearchWin.Y2);
				m_p.App.VisionGuide.Close();
			}
		}
	}

	// Project > Build with the vision guide never opened.
	[Collection("Core003")]
	public class VisionBuildTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public VisionBuildTests(ConnectedProgram p) { m_p = p; }

		// A project whose saved vision file holds a sequence on camera 1 (the camera stand-in, which has no project):
		// after Project > Build, VRun of that sequence (as a program's VRun calls it) runs on the camera.
		[Fact]
		public void BuildSendsTheVisionProjectToTheCameras()
		{
			using (var camera = new SmartCamera.Camera())
			{
				camera.Start();
				m_p.App.VisionGuide.Enabled = true;
				m_p.App.VisionGuide.OpenProject();
				CVision vision = m_p.App.VisionGuide.Vision;
				vision.OffLineMode = true;
				vision.NetworkCameras.Add(new CNetworkCamera(vision) { IPAddress = "127.0.0.1", ProjectGUID = vision.ProjectGUID });
				vision.CreateSequence("S1", "").CreateObject(EObjectTypes.V_BLOB);
				Assert.True(vision.Save());
				vision.OffLineMode = false;

				Assert.True(m_p.App.Project.Build(false));
				Assert.Equal(0, vision.VRun(1, "S1"));
			}
		}
	}
}
