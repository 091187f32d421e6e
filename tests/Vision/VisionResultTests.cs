using System;
using System.IO;
using beldaNor;
using jalmeTix;
using Xunit;

namespace VisionTests
{
	// Results of a run read back from the camera with VGet, as SpelNetLib's VGet reads them.
	public class VisionResultTests : IDisposable
	{
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName + "/";

		public VisionResultTests()
		{
			File.WriteAllBytes(m_dir + "captions.dat", new byte[2]);
			CCaptions.File = m_dir + "captions";
			CCaptions.Initialize();
		}

		public void Dispose()
		{
			Directory.Delete(m_dir, true);
		}

		// After a run of a sequence with a blob, its found and pixel X read with VGet are those the run reported.
		[Fact]
		public void ResultReadWithVGetIsTheOneTheRunReported()
		{
			using (var camera = new SmartCamera.Camera())
			{
				camera.Start();
				CVision vision = new CVision { RCIF = (IRCIF3)new Host().GetTransparentProxy(), ProjectDir = m_dir, ProjectName = "proj", ProjectGUID = "guid-1" };
				vision.OffLineMode = false;
				vision.NetworkCameras.Add(new CNetworkCamera(vision) { IPAddress = "127.0.0.1", ProjectGUID = vision.ProjectGUID });
				Assert.True(vision.NetworkCameras[1].Connect(true, false));
				CBlob blob = (CBlob)vision.CreateSequence("Seq1", "").CreateObject(EObjectTypes.V_BLOB);
				blob.ThresholdHigh = 200;
				Assert.Equal(0, vision.RunSequence(1, "Seq1"));

				bool found = false;
				double x = 0;
				// Result 0 (the current result) as SpelNetLib's VGet with no result number asks it.
				Assert.Equal(0, vision.VGet("Seq1", blob.Name, TeltaVikProps.VP_FOUND, 0, ref found));
				Assert.Equal(0, vision.VGet("Seq1", blob.Name, TeltaVikProps.VP_PIXELX, 1, ref x));
				Assert.Equal(new object[] { true, blob.get_PixelX(1) }, new object[] { found, x });
			}
		}
	}
}
