using System.Windows.Forms;
using beldaNor;
using beldaTo;
using Controller003Tests;
using Xunit;

namespace Windows003Tests
{
	[Collection("Core003")]
	public class PointsWindowTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public PointsWindowTests(ConnectedProgram p) { m_p = p; }

		// The project's point file with P1 in it opened in its window: P1's label and X typed in the grid and P3 typed
		// in as a new point are in the file after File > Save.
		[Fact]
		public void PointsEditedInWindowAreSaved()
		{
			CPointFile file = m_p.App.Project.PointFiles[0];
			CRobotPoint p1 = new CRobotPoint();
			Assert.Equal(0, p1.ParseLine("P1=10,20,0,0"));
			CWBCommon env = new CWBCommon();
			Assert.True(env.EnvOpenFile(file.Path));
			env.EnvSetValue("NumberOfPoints", 1);
			Assert.Equal(0, p1.Write(env, 1));
			Assert.True(env.EnvFlushFile());
			env.EnvCloseFile();

			file.Open();
			frmPoints w = ConnectedProgram.Field<frmPoints>(file, "m_frmPoints");
			try
			{
				DataGridView grid = ConnectedProgram.Field<DataGridView>(w.dgPoints, "dgPoints");
				Type(grid, 1, 1, "pick");
				Type(grid, 1, 2, "100");
				Type(grid, 3, 1, "place");
				Type(grid, 3, 2, "30");
				Assert.True(w.Save());
				ecPointEditor saved = new ecPointEditor();
				Assert.Equal(0, saved.LoadFile(file.Path, false));
				Assert.Equal(new object[] { "pick", 100.0, 20.0, "place", 30.0 }, new object[] { saved[1].Name, saved[1].X, saved[1].Y, saved[3].Name, saved[3].X });
			}
			finally
			{
				w.Close();
			}
		}

		// A value typed into a cell of the grid as a user types it, and the cell left.
		static void Type(DataGridView grid, int row, int col, string text)
		{
			grid.CurrentCell = grid.Rows[row].Cells[col];
			Assert.True(grid.BeginEdit(true));
			grid.EditingControl.Text = text;
			Assert.True(grid.EndEdit());
		}
	}
}
