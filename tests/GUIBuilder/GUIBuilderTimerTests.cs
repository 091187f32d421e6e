using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controller003Tests;
using renleRio;
using Xunit;

namespace GUIBuilderTests
{
	[Collection("Core003")]
	public class GUIBuilderTimerTests : IClassFixture<ConnectedProgram>
	{
		readonly ConnectedProgram m_p;
		public GUIBuilderTimerTests(ConnectedProgram p) { m_p = p; }

		// The builder window as Tools > GUI Builder opens it, on a form: New Timer adds a timer and selects it (the grids
		// show it); given a Tick function, the project saved holds both, and the program goes on.
		[Fact]
		public void TimerAddedInBuilderIsSavedWithItsTickFunction()
		{
			m_p.App.GUIBuilder.GUI.CreateForm("Form1", "");
			m_p.App.MainForm.Show();	// the builder window is a child of the shown main window
			m_p.App.GUIBuilder.Show(m_p.App.MainForm);
			Form f = ConnectedProgram.Field<Form>(m_p.App.GUIBuilder, "m_theForm");
			ctlGUIBuilder ctl = ConnectedProgram.Field<ctlGUIBuilder>(f, "ctlGUIBuilder");
			try
			{
				ToolStripItem newTimer = Items(ctl).First(i => i is ToolStripButton && i.Text == "New Timer");
				newTimer.PerformClick();
				CGBForm form = m_p.App.GUIBuilder.GUI["Form1"];
				Assert.Equal("Timer1", form.CurrentControl?.Name);
				form.CurrentControl.Events["Tick"].Function = "Form1_Timer1_Tick";
				Assert.True((bool)ConnectedProgram.Call(f, "Save"));
				// A designer transaction left open would end the process when collected.
				GC.Collect();
				GC.WaitForPendingFinalizers();
				string saved = File.ReadAllText(Path.Combine(m_p.Dir, "Cell", "Cell.gui"));
				Assert.Contains("Form1/Control1/Name=Timer1", saved);
				Assert.Contains("Form1/Control1/Tick=Form1_Timer1_Tick", saved);
				Assert.False(f.IsDisposed);
			}
			finally
			{
				f.Close();
			}
		}

		static System.Collections.Generic.IEnumerable<ToolStripItem> Items(Control c) =>
			(c is ToolStrip s ? s.Items.Cast<ToolStripItem>() : Enumerable.Empty<ToolStripItem>()).Concat(c.Controls.Cast<Control>().SelectMany(Items));
	}
}
