using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using beldaNor;
using jalmeTix;
using Xunit;

namespace VisionTests
{
	// The host side the vision guide calls back into: version 7.0.0.0, no controller sockets, defaults elsewhere.
	class Host : RealProxy
	{
		public Host() : base(typeof(IRCIF3)) { }

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			Type type = ((MethodInfo)call.MethodBase).ReturnType;
			object value = call.MethodName == "get_Version" ? "7.0.0.0" : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
			return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
		}
	}

	public class VisionTests : IDisposable
	{
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName + "/";

		public VisionTests()
		{
			// A caption file with one empty caption: every caption reads "ID=n".
			File.WriteAllBytes(m_dir + "captions.dat", new byte[2]);
			CCaptions.File = m_dir + "captions";
			CCaptions.Initialize();
		}

		public void Dispose()
		{
			Directory.Delete(m_dir, true);
		}

		CVision NewVision(bool offline)
		{
			CVision vision = new CVision { RCIF = (IRCIF3)new Host().GetTransparentProxy(), ProjectDir = m_dir, ProjectName = "proj", ProjectGUID = "guid-1" };
			vision.OffLineMode = offline;
			if (!offline)
				vision.NetworkCameras.Add(new CNetworkCamera(vision) { IPAddress = "127.0.0.1", ProjectGUID = vision.ProjectGUID });
			return vision;
		}

		static CBlob AddBlob(CVision vision)
		{
			CVisionSequence seq = vision.CreateSequence("Seq1", "");
			CBlob blob = (CBlob)seq.CreateObject(EObjectTypes.V_BLOB);
			blob.ThresholdHigh = 200;
			blob.UpdateSearchWin(new CVisWindow(10, 20, 100, 50));
			return blob;
		}

		// A sequence with a blob is saved to the project's .vis and loads back the same.
		[Fact]
		public void SequenceSavedToVisLoadsBack()
		{
			CVision vision = NewVision(true);
			AddBlob(vision);
			Assert.True(vision.Save(m_dir + "proj.vis", false));

			CVision back = NewVision(true);
			Assert.True(back.Load());
			CBlob blob = (CBlob)back["Seq1"][1];
			Assert.Equal(new object[] { 1, "Blob01", 200, 10, 20, 100, 50 },
				new object[] { back.Sequences.Count, blob.Name, blob.ThresholdHigh, blob.SearchWin.Left, blob.SearchWin.Top, blob.SearchWin.Width, blob.SearchWin.Height });
		}

		// An image operation's angle object is saved to the project's .vis and loads back the same.
		[Fact]
		public void ImageOpAngleObjectLoadsBack()
		{
			CVision vision = NewVision(true);
			AddBlob(vision);
			CImageOp op = (CImageOp)vision["Seq1"].CreateObject(EObjectTypes.V_IMAGEOP);
			op.AngleStep = 1;
			Assert.True(vision.Save(m_dir + "proj.vis", false));

			CVision back = NewVision(true);
			Assert.True(back.Load());
			Assert.Equal(1, ((CImageOp)back["Seq1"][2]).AngleStep);
		}

		// A run of a sequence while the camera cannot be reached fails with an error code.
		[Fact]
		public void SequenceRunWithoutCameraFails()
		{
			CVision vision = NewVision(false);
			AddBlob(vision);
			Assert.NotEqual(0, vision.RunSequence(1, "Seq1"));
		}

		// Against the camera: a sequence with a blob is created, run, and the camera's result read.
		[Fact]
		public void SequenceRunsOnCamera()
		{
			using (var camera = new SmartCamera.Camera())
			{
				camera.Start();
				CVision vision = NewVision(false);
				Assert.True(vision.NetworkCameras[1].Connect(true, false));
				CBlob blob = AddBlob(vision);

				Assert.Equal(0, vision.RunSequence(1, "Seq1"));
				Assert.True(vision["Seq1"].AllFound);
				Assert.Equal(new object[] { 1, 5000.0, 59.5, 44.5 }, new object[] { blob.NumberFound, blob.get_Area(1), blob.get_PixelX(1), blob.get_PixelY(1) });
			}
		}

		// Statistics: after runs the camera answers the object's found and cycle counts and its result statistics
		// as the statistics window asks them; a reset of the sequence clears them.
		[Fact]
		public void StatisticsOfRunsAreReadAndReset()
		{
			using (var camera = new SmartCamera.Camera())
			{
				camera.Start();
				CVision vision = NewVision(false);
				Assert.True(vision.NetworkCameras[1].Connect(true, false));
				CBlob blob = AddBlob(vision);
				vision.RunSequence(1, "Seq1");
				blob.ThresholdHigh = 100;
				vision.RunSequence(1, "Seq1");

				int found = 0, cycles = 0;
				double mean = 0, max = -1;
				blob.Sequence.VGet(blob.Name, TeltaVikProps.VP_TOTALFOUND, ref found);
				blob.Sequence.VGet(blob.Name, TeltaVikProps.VP_TOTALCYCLES, ref cycles);
				blob.VGet(TeltaVikProps.VP_AREAMEAN, ref mean);
				blob.VGet(TeltaVikProps.VP_PIXELXMAX, ref max);
				Assert.Equal(new object[] { 1, 2, 5000.0, 59.5 }, new object[] { found, cycles, mean, max });

				Assert.Equal(0, vision.ResetStats(1, "Seq1", "0"));
				blob.Sequence.VGet(blob.Name, TeltaVikProps.VP_TOTALCYCLES, ref cycles);
				Assert.Equal(0, cycles);
			}
		}

		// Calibration: a standalone calibration finds its nine marks (points 50 pixels apart, 10 mm apart on the
		// table) on the camera and gives 0.2 mm a pixel; its data then goes to the camera and the link stays up.
		[Fact]
		public void StandaloneCalibrationRunsOnCamera()
		{
			using (var camera = new SmartCamera.Camera())
			using (var closer = new Timer { Interval = 200 })
			{
				CVision vision = CameraVision(camera, closer);
				CCalib calib = vision.CreateCalib("Cal1");
				// The camera takes the calibration's settings by its name.
				calib.CameraOrientation = CCalib.ECameraOrientation.FixedDownward;
				Assert.Equal(CCalib.ECameraOrientation.FixedDownward, calib.CameraOrientation);
				calib.CameraOrientation = CCalib.ECameraOrientation.Standalone;
				NineMarksCalibrated(vision, calib, i => i % 3);
				Assert.True(vision.NetworkCameras[1].Connected);
			}
		}

		// Calibration with the robot: a fixed downward camera's nine marks (50 pixels apart) are taught where the robot
		// was jogged to over each mark (10 mm apart, in the teach order: the middle row right to left); the calibration
		// gives 0.2 mm a pixel, its data goes to the camera, and a sequence using it reads its marks in robot coordinates.
		[Fact]
		public void FixedDownwardCalibrationGivesRobotCoordinates()
		{
			using (var camera = new SmartCamera.Camera())
			using (var closer = new Timer { Interval = 200 })
			{
				CVision vision = CameraVision(camera, closer);
				CCalib calib = vision.CreateCalib("Cal1");
				calib.CameraOrientation = CCalib.ECameraOrientation.FixedDownward;
				CVisionSequence marks = NineMarksCalibrated(vision, calib, i => i / 3 == 1 ? 2 - i % 3 : i % 3);
				marks.Calibration = "Cal1";
				Assert.Equal(0, vision.RunSequence(1, "Marks"));
				Assert.Equal(new[] { 20.0, 10.0 }, new[] { Math.Round(marks[6].get_RobotX(1), 3), Math.Round(marks[6].get_RobotY(1), 3) });
			}
		}

		// The vision connected to the camera; a refusal or a lost step is told in a message box, closed when it shows.
		CVision CameraVision(SmartCamera.Camera camera, Timer closer)
		{
			camera.Start();
			CVision vision = NewVision(false);
			Assert.True(vision.NetworkCameras[1].Connect(true, false));
			closer.Tick += (s, e) => { foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Close(); };
			closer.Start();
			return vision;
		}

		// The sequence "Marks" of nine points 50 pixels apart, taught 10 mm apart (column of the i-th point taught),
		// calibrated to 0.2 mm a pixel and the data sent to the camera.
		static CVisionSequence NineMarksCalibrated(CVision vision, CCalib calib, Func<int, int> column)
		{
			CVisionSequence marks = vision.CreateSequence("Marks", "");
			for (int i = 0; i < 9; i++)
			{
				marks.CreateObject(EObjectTypes.V_POINT).UpdateSearchWin(new CVisWindow(100 + 50 * (i % 3), 100 + 50 * (i / 3), 1, 1));
				calib[i + 1].X = 10 * column(i);
				calib[i + 1].Y = 20 - 10 * (i / 3);
				calib[i + 1].Defined = true;
			}
			calib.PointsTaught = true;
			calib.SaveCalPoints();
			calib.TargetSequence = "Marks";
			Assert.True(calib.RunCalibration());
			Assert.Equal(new[] { 0.2, 0.2 }, new[] { Math.Round(calib.XmmPerPixel, 3), Math.Round(calib.YmmPerPixel, 3) });
			calib.SendCalData();
			return marks;
		}

		// A camera that needs a newer host than this one is refused.
		[Fact]
		public void CameraNeedingNewerHostIsRefused()
		{
			using (var camera = new SmartCamera.Camera { MinGUIVersion = "8.0.0.0" })
			using (var closer = new Timer { Interval = 200 })
			{
				camera.Start();
				CVision vision = NewVision(false);
				// The refusal is told in a message box; it is closed when it shows.
				closer.Tick += (s, e) => { foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) f.Close(); };
				closer.Start();
				Assert.False(vision.NetworkCameras[1].Connect(true, false));
				Assert.False(vision.NetworkCameras[1].Connected);
			}
		}
	}

	// The program's robot interface, the virtual robot behind it; after each robot command the camera's picture shows the
	// mark where the camera sees it from the robot's X, Y, U.
	class RobotScene : RealProxy
	{
		readonly IRCIF3 m_rcif;
		readonly Controller003Tests.ConnectedProgram m_p;
		readonly byte[] m_image;
		readonly Func<double, double, double, System.Drawing.Point> m_seen;

		public RobotScene(IRCIF3 rcif, Controller003Tests.ConnectedProgram p, SmartCamera.Camera camera, Func<double, double, double, System.Drawing.Point> seen) : base(typeof(IRCIF3))
		{
			m_rcif = rcif;
			m_p = p;
			m_seen = seen;
			m_image = (byte[])typeof(SmartCamera.Camera).GetField("Image", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(camera);
		}

		public override IMessage Invoke(IMessage msg)
		{
			var call = (IMethodCallMessage)msg;
			object[] args = call.Args;
			object value = call.MethodBase.Invoke(m_rcif, args);
			if (call.MethodName == "ExecRobotCmd")
			{
				double[] at = Array.ConvertAll(m_p.Command("PRINT CX(P*),CY(P*),CU(P*)").Split(' '), double.Parse);
				System.Drawing.Point mark = m_seen(at[0], at[1], at[2] * Math.PI / 180);
				for (int i = 0; i < m_image.Length; i++)
					m_image[i] = Math.Abs(i % 640 - mark.X) <= 4 && Math.Abs(i / 640 - mark.Y) <= 4 ? (byte)50 : (byte)128;
			}
			return new ReturnMessage(value, args, args.Length, call.LogicalCallContext, call);
		}
	}

	[Collection("Core003")]
	public class RobotCalibrationTests : IClassFixture<Controller003Tests.ConnectedProgram>
	{
		readonly Controller003Tests.ConnectedProgram m_p;
		public RobotCalibrationTests(Controller003Tests.ConnectedProgram p) { m_p = p; }

		// A camera on the robot's J2 calibrated with the virtual robot: the mark's place (50, 30) taught, the robot jumps to
		// the nine taught points around it (10 mm apart) and the camera, 0.2 mm a pixel, sees the mark move; the calibration
		// gives 0.2 mm a pixel, and the sequence using it, run with the robot elsewhere and turned, reads the mark at (50, 30).
		[Fact]
		public void MobileCalibrationGivesRobotCoordinates()
		{
			using (var camera = new SmartCamera.Camera())
			{
				camera.Start();
				m_p.Command("MOTOR ON");
				CVision vision = new CVision { ProjectDir = m_p.Dir + "/", ProjectName = "proj", ProjectGUID = "guid-1" };
				// The mark in the camera's frame (the robot's, turned by U) is 5 pixels a mm from the picture's middle.
				vision.RCIF = (IRCIF3)new RobotScene(m_p.App.VisionGuide.Vision.RCIF, m_p, camera, (x, y, u) => new System.Drawing.Point(
					(int)Math.Round(320 + 5 * (Math.Cos(u) * (50 - x) + Math.Sin(u) * (30 - y))),
					(int)Math.Round(240 - 5 * (-Math.Sin(u) * (50 - x) + Math.Cos(u) * (30 - y))))).GetTransparentProxy();
				vision.OffLineMode = false;
				vision.NetworkCameras.Add(new CNetworkCamera(vision) { IPAddress = "127.0.0.1", ProjectGUID = vision.ProjectGUID });
				Assert.True(vision.NetworkCameras[1].Connect(true, false));
				CVisionSequence mark = vision.CreateSequence("Mark", "");
				((CBlob)mark.CreateObject(EObjectTypes.V_BLOB)).ThresholdHigh = 100;
				mark[1].UpdateSearchWin(new CVisWindow(0, 0, 640, 480));
				CCalib calib = vision.CreateCalib("Cal1");
				calib.CameraOrientation = CCalib.ECameraOrientation.MobileJ2;
				calib.MotionDelay = 0;
				calib[0].X = 50;
				calib[0].Y = 30;
				for (int i = 0; i < 9; i++)
				{
					calib[i + 1].X = 50 - 10 * (i % 3 - 1);
					calib[i + 1].Y = 30 - 10 + 10 * (i / 3);
					calib[i + 1].Defined = true;
				}
				calib.PointsTaught = true;
				calib.SaveCalPoints();
				calib.TargetSequence = "Mark";
				Assert.True(calib.RunCalibration());
				Assert.Equal(new[] { 0.2, 0.2 }, new[] { Math.Round(calib.XmmPerPixel, 3), Math.Round(calib.YmmPerPixel, 3) });
				calib.SendCalData();
				mark.Calibration = "Cal1";
				Assert.Equal(0, vision.RCIF.ExecRobotCmd("GO XY(45, 33, 0, 90, 0, 0)", false, false, 5000));
				Assert.Equal(0, vision.RunSequence(1, "Mark"));
				Assert.Equal(new[] { 50.0, 30.0 }, new[] { Math.Round(mark[1].get_RobotX(1), 3), Math.Round(mark[1].get_RobotY(1), 3) });
			}
		}
	}
}
