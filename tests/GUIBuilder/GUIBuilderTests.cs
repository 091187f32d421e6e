using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using renleRio;
using Xunit;

namespace GUIBuilderTests
{
	public class GUIBuilderTests : IDisposable
	{
		readonly string m_dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;

		public void Dispose()
		{
			Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Form "Main" with a button and a text box, added as the design surface adds them (sited
		/// components), then given properties and a Click function.
		/// </summary>
		CGUIBuilder NewProject()
		{
			CGUIBuilder gui = new CGUIBuilder();
			gui.ProjectDir = m_dir + Path.DirectorySeparatorChar;
			gui.ProjectName = "proj";
			CGBForm form = gui.CreateForm("Main", "");
			form.Text = "Order entry";
			form.Width = 420;
			Container surface = new Container();
			Button button = new Button();
			TextBox textBox = new TextBox();
			surface.Add(button, "btnOK");
			surface.Add(textBox, "txtName");
			CGBControl ctl = form.CreateControl(button);
			ctl.Text = "OK";
			ctl.Left = 24;
			ctl.Events["Click"].Function = "Main_btnOK_Click";
			ctl = form.CreateControl(textBox);
			ctl.Text = "abc";
			ctl.Top = 48;
			ctl.Enabled = false;
			return gui;
		}

		static string Describe(CGBControl c)
		{
			string s = string.Join("|", c.ControlType, c.Name, c.Text, c.Left, c.Top, c.Width, c.Height, c.Enabled,
				c.TabIndex, c.BackColor.ToArgb(), c.ForeColor.ToArgb(), c.Font.Name, c.Font.Size);
			for (int i = 0; i < c.Events.Count; i++)
				s += "|" + c.Events[i].EventName + "=" + c.Events[i].Function;
			return s;
		}

		[Fact]
		public void DesignedFormSavedToGuiFileLoadsBackEqual()
		{
			CGUIBuilder saved = NewProject();
			Assert.True(saved.Save());

			CGUIBuilder loaded = new CGUIBuilder();
			loaded.ProjectDir = saved.ProjectDir;
			loaded.ProjectName = "proj";
			Assert.True(loaded.Load());
			Assert.Equal(1, loaded.Forms.Count);
			CGBForm a = saved.Forms[1], b = loaded.Forms["Main"];
			Assert.Equal(new object[] { a.Name, a.Text, a.Width, a.Height, a.Controls.Count },
				new object[] { b.Name, b.Text, b.Width, b.Height, b.Controls.Count });
			for (int i = 0; i < a.Controls.Count; i++)
				Assert.Equal(Describe(a.Controls[i]), Describe(b.Controls[i]));
			Assert.Equal("Main_btnOK_Click", b["btnOK"].Events["Click"].Function);
		}

		[Fact]
		public void GGetAndGSetReachPropertiesByNameAndReportUnknownNames()
		{
			CGUIBuilder gui = NewProject();
			string data = null;

			Assert.Equal(0, gui.GSet("Main", "txtName", "Text", 0, "hello", false));
			Assert.Equal(0, gui.GGet("main", "TXTNAME", "text", 0, ref data, false));
			Assert.Equal("hello", data);
			Assert.Equal(new[] { 7650, 7651, 7652, 7650, 7651, 7652 }, new[] {
				gui.GGet("Main", "txtName", "Colour", 0, ref data, false),
				gui.GGet("Other", "txtName", "Text", 0, ref data, false),
				gui.GGet("Main", "txtOther", "Text", 0, ref data, false),
				gui.GSet("Main", "txtName", "Colour", 0, "x", false),
				gui.GSet("Other", "txtName", "Text", 0, "x", false),
				gui.GSet("Main", "txtOther", "Text", 0, "x", false) });
		}

		// Deleting a form listed before the startup form leaves the same form the startup form.
		[Fact]
		public void StartupFormStaysWhenEarlierFormIsDeleted()
		{
			CGUIBuilder gui = NewProject();
			gui.CreateForm("Second", "");
			gui.CreateForm("Third", "").IsStartupForm = true;

			gui.DeleteForm("Main");
			Assert.Equal(new[] { false, true }, new[] { gui.Forms["Second"].IsStartupForm, gui.Forms["Third"].IsStartupForm });
		}

		// A form that holds a menu item, copied to a new form: the copy has the same controls.
		[Fact]
		public void FormWithMenuItemCopiesToNewForm()
		{
			CGUIBuilder gui = NewProject();
			ToolStripMenuItem item = new ToolStripMenuItem();
			item.Name = "mnuFile";
			new Container().Add(item, "mnuFile");
			gui.Forms["Main"].CreateControl(item).Text = "File";

			CGBForm copy = gui.CreateForm("Copy", "Main");
			Assert.Equal(new object[] { 3, "btnOK", "txtName", "mnuFile", EGBObjectTypes.G_TOOLSTRIPMENUITEM, "File" },
				new object[] { copy.Controls.Count, copy.Controls[0].Name, copy.Controls[1].Name, copy.Controls[2].Name, copy.Controls[2].ControlType, copy.Controls[2].Text });
		}
	}
}
