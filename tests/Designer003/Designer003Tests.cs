using System;
using System.Reflection;
using System.Windows.Forms;
using beldaNor;
using beldaTo;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace Designer003Tests
{
	public class Designer003Tests
	{
		// The program's start (ecIF.RunGUI) without the main window's message loop, connected to
		// the controller the settings name (the controller stand-in).
		static ecCore Start()
		{
			ecCore app = new ecCore();
			Assert.True(app.InitApplication("/PROG /NOSPLASH /HIDE"));
			app.MainForm = new frmMain();
			app.MainForm.AppMain = app;
			Assert.Equal(0, app.Controller.Connect(false, true, true));
			return app;
		}

		static T Get<T>(object form, string field)
		{
			return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
		}

		static object Call(object form, string method, params object[] args)
		{
			return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
		}

		static void SelectTab(object form, string tabControl, int index)
		{
			UltraTabControl tab = Get<UltraTabControl>(form, tabControl);
			tab.SelectedTab = tab.Tabs[index];
		}

		// The point editor builds its grid when it is first shown.
		static ecPointEditor Shown(ecPointEditor editor)
		{
			Control page = editor.Parent;
			using (Form host = new Form())
			{
				host.Controls.Add(editor);
				host.Show();
				host.Controls.Remove(editor);
			}
			page.Controls.Add(editor);
			return editor;
		}

		// A robot manager whose Tools tab has read the controller's tools.
		static frmRobotManager RobotManager(ecCore app)
		{
			frmRobotManager f = new frmRobotManager();
			f.AppMain = app;
			f.Robot = app.Robot;
			f.RobotManager = app.RobotManager;
			Shown(Get<ecPointEditor>(f, "dgTools"));
			Call(f, "InitToolsTab");
			return f;
		}

		// A tool entered on the Tools tab and applied goes to the controller; a window reading the
		// controller again shows it.
		[Fact]
		public void ToolAppliedInRobotManagerReadsBack()
		{
			ecCore app = Start();
			frmRobotManager f = RobotManager(app);
			ecPointEditor tools = Get<ecPointEditor>(f, "dgTools");
			CRobotPoint tool = tools[0];
			tool.Defined = true;
			tool.X = 12.5;
			tool.Y = -3;
			tool.Z = 40;
			tools[0] = tool;
			SelectTab(f, "tabRobotManager", (int)CRobot.TArmMgrTabs.Tools);
			f.ApplyChanges();
			Assert.False(f.IsDataChanged);

			app.Robot.Tool.DataRcvdFromController = false;
			ecPointEditor back = Get<ecPointEditor>(RobotManager(app), "dgTools");
			Assert.Equal(new object[] { true, 12.5, -3.0, 40.0 }, new object[] { back[0].Defined, back[0].X, back[0].Y, back[0].Z });
		}

		static Form SetupController(ecCore app)
		{
			Form f = (Form)Activator.CreateInstance(typeof(ecCore).Assembly.GetType("beldaTo.frmSetupController"), true);
			f.GetType().GetField("AppMain").SetValue(f, app);
			SelectTab(f, "tabController", 1);
			Call(f, "btnRestore_Click", null, EventArgs.Empty);
			return f;
		}

		// The controller's address, mask and gateway applied on the configuration page are what
		// the page shows when it is opened again.
		[Fact]
		public void ControllerAddressAppliedAndLoaded()
		{
			ecCore app = Start();
			Form f = SetupController(app);
			Get<landaRen>(f, "txtIPAddress").Text = "192.0.2.17";
			Get<landaRen>(f, "txtIPMask").Text = "255.255.255.0";
			Get<landaRen>(f, "txtGateway").Text = "192.0.2.1";
			Call(f, "btnApply_Click", null, EventArgs.Empty);
			Assert.False(Get<ecButton>(f, "btnApply").Enabled);

			Form f2 = SetupController(app);
			Assert.Equal(new[] { "192.0.2.17", "255.255.255.0", "192.0.2.1" },
				new[] { Get<landaRen>(f2, "txtIPAddress").Text, Get<landaRen>(f2, "txtIPMask").Text, Get<landaRen>(f2, "txtGateway").Text });
		}
	}
}
