using System.IO;
using System.Linq;
using System.Windows.Forms;
using beldaTo;
using Controller003Tests;
using Xunit;

namespace Windows003Tests
{
	// The program's editor window on a file of the open project, its block commands as Edit's menu gives them.
	[Collection("Core003")]
	public class EditorSelectionTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public EditorSelectionTests(ConnectedProgram p) { m_p = p; }

		// Edit > Comment then Uncomment of two selected lines gives the text back with the same two lines selected.
		[Fact]
		public void CommentThenUncommentKeepsTheTwoLinesSelected()
		{
			string lines = "  Print \"a\"\r\n  Print \"b\"";
			File.WriteAllText(Path.Combine(m_p.Dir, "Cell", "Main.prg"), "Function main\r\n  i = 1\r\n" + lines + "\r\n  Print \"c\"\r\n  Print \"d\"\r\nFend\r\n");
			CProgramFile main = m_p.App.Project.ProgramFiles[0];
			main.Open();
			frmEditor ed = main.m_frmEditors[0];
			try
			{
				string text = ed.txtEdit.Text;
				// The user's selection, from the start of the first line to the end of the second.
				RichTextBox box = Boxes(ed.txtEdit).Single();
				int start = box.Text.IndexOf(lines.Replace("\r\n", "\n"));
				box.Select(start, lines.Length - 1);
				ed.txtEdit.CommentBlock(true);
				ed.txtEdit.CommentBlock(false);
				Assert.Equal(text, ed.txtEdit.Text);
				Assert.Equal(new object[] { start, lines }, new object[] { ed.txtEdit.SelStart, ed.txtEdit.SelText });
			}
			finally
			{
				ed.Restore();
				ed.Close();
			}
		}

		static System.Collections.Generic.IEnumerable<RichTextBox> Boxes(Control c) =>
			c.Controls.OfType<RichTextBox>().Concat(c.Controls.Cast<Control>().SelectMany(Boxes));
	}
}
