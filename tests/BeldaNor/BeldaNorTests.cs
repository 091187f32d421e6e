using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using beldaNor;
using Xunit;

namespace BeldaNorTests
{
	public class BeldaNorTests : IDisposable
	{
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(m_dir, true);
		}

		string TempPath(string name)
		{
			return Path.Combine(m_dir, name);
		}

		static CRobotPoint WritePointFile(string path)
		{
			CRobotPoint pt = new CRobotPoint();
			Assert.Equal(0, pt.ParseLine("P7=12.5,-3.25,100,90 /3 /L ;pick;above the tray"));
			CWBCommon env = new CWBCommon();
			Assert.True(env.EnvOpenFile(path));
			env.EnvSetValue("NumberOfPoints", 1);
			Assert.Equal(0, pt.Write(env, 1));
			Assert.True(env.EnvFlushFile());
			env.EnvCloseFile();
			return pt;
		}

		// A point file written in one job reads back in the next.
		[Fact]
		public void PointFileRoundTripsWithLabels()
		{
			string path = TempPath("robot1.pts");
			CRobotPoint pt = WritePointFile(path);

			CRobotPoint back = new CRobotPoint();
			CWBCommon env = new CWBCommon();
			Assert.True(env.EnvOpenFile(path));
			Assert.Equal(1, env.EnvGetValue("NumberOfPoints", 0));
			back.Read(env, 1);
			env.EnvCloseFile();
			Assert.Equal(new object[] { 7, "pick", "above the tray", 12.5, -3.25, 100.0, 90.0, 3, true },
				new object[] { back.Number, back.Name, back.Description, back.X, back.Y, back.Z, back.U, back.Local, back.Lefty });
			Assert.Equal(pt.GetXYString(true, ERobotType.Scara), back.GetXYString(true, ERobotType.Scara));
		}

		// The point-file window opens a file, saves it elsewhere, and that file opens the same.
		[Fact]
		public void PointEditorOpensAndSavesFile()
		{
			WritePointFile(TempPath("robot1.pts"));
			ecPointEditor editor = new ecPointEditor();
			Assert.Equal(0, editor.LoadFile(TempPath("robot1.pts"), false));
			Assert.Equal(0, editor.SaveFile(TempPath("copy.pts")));

			ecPointEditor reopened = new ecPointEditor();
			Assert.Equal(0, reopened.LoadFile(TempPath("copy.pts"), false));
			Assert.Equal(new object[] { "pick", "above the tray", 12.5, true, false },
				new object[] { reopened[7].Name, reopened[7].Description, reopened[7].X, reopened[7].Lefty, reopened[8].Defined });
		}

		// In a grid whose points start at 1, as the robot manager's locals do, the Delete key clears the
		// selected point and no other.
		[Fact]
		public void DeleteKeyClearsSelectedPointWhenNumbersStartAtOne()
		{
			string path = TempPath("locals.pts");
			CWBCommon env = new CWBCommon();
			Assert.True(env.EnvOpenFile(path));
			env.EnvSetValue("NumberOfPoints", 3);
			for (int i = 1; i <= 3; i++)
			{
				CRobotPoint pt = new CRobotPoint();
				Assert.Equal(0, pt.ParseLine(string.Format("P{0}={0},0,0,0", i)));
				Assert.Equal(0, pt.Write(env, i));
			}
			Assert.True(env.EnvFlushFile());
			env.EnvCloseFile();

			using (Form form = new Form())
			{
				ecPointEditor editor = new ecPointEditor();
				editor.FirstPointNumber = 1;
				editor.NumberOfPoints = 3;
				form.Controls.Add(editor);
				form.Show();
				Assert.Equal(0, editor.LoadFile(path, false));
				DataGridView grid = (DataGridView)typeof(ecPointEditor).GetField("dgPoints", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(editor);
				grid.ClearSelection();
				grid.Rows[1].Selected = true;
				typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
				Assert.Equal(new[] { true, false, true }, new[] { editor[0].Defined, editor[1].Defined, editor[2].Defined });
			}
		}

		// Records are an Int16 length and the bytes; a zero length leaves the slot empty.
		[Fact]
		public void CaptionsAnswerIdForEmptySlot()
		{
			string path = TempPath("lang");
			File.WriteAllBytes(path + ".dat", new byte[] { 1, 0, (byte)'a', 0, 0, 2, 0, (byte)'b', (byte)'c' });
			CCaptions.File = path;
			CCaptions.LangID = 0;
			Assert.True(CCaptions.Initialize());
			Assert.Equal(new[] { "a", "ID=2", "bc", "ID=4" },
				new[] { CCaptions.GetCaption(1), CCaptions.GetCaption(2), CCaptions.GetCaption(3), CCaptions.GetCaption(4) });
		}

		// The calibration fits z = f(x, y) of degree 2 to a 3 x 3 grid, then evaluates it.
		[Fact]
		public void SurfaceFitRecoversPlane()
		{
			double[] x = new double[10], y = new double[10], z = new double[10];
			double[,] coef = new double[12, 12];
			double result = 0;
			for (int i = 1; i <= 9; i++)
			{
				x[i] = 100 * ((i - 1) % 3);
				y[i] = 80 * ((i - 1) / 3);
				z[i] = 2 + 0.5 * x[i] - 0.25 * y[i];
			}
			CMath.CalcSurfitCoefs(2, 9, x, y, z, coef);
			CMath.SurfaceFit(2, coef, 130, 45, ref result);
			Assert.Equal(2 + 0.5 * 130 - 0.25 * 45, result, 6);
			Assert.Equal(0.5, coef[1, 2], 6);
			Assert.Equal(-0.25, coef[2, 1], 6);
		}
	}
}
