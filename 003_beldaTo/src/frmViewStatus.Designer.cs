using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AxProgEditLibSh;
using beldaNor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace beldaTo
{
	internal partial class frmViewStatus
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the window: the tree of the status pages and the tab control whose pages it
		/// selects by key (UpdateTreePage; the tabs have no headers of their own). Page 2 is the
		/// I/O state page (tabStatus_SelectedTabChanged).
		/// </summary>
		private void InitializeComponent()
		{
			// Adds a control to its parent with its bounds, the next tab index and its text.
			T Put<T>(Control parent, T c, int x, int y, int w, int h, string text = null) where T : Control
			{
				c.SetBounds(x, y, w, h);
				c.TabIndex = parent.Controls.Count;
				if (text != null) c.Text = text;
				parent.Controls.Add(c);
				return c;
			}
			// The group box filling a page.
			ecGroupBox Box(UltraTabPageControl page, out ecGroupBox box) => box = Put(page, new ecGroupBox(), 8, 8, 544, 396);

			string[] keys = { "General", "Robot", "IOStatus", "Tasks", "History", "IOInstalled", "IORemote", "SourceFile", "PointFile",
				"MaintControllerGeneral", "MaintRobotGeneral", "MaintRobotJoint" };
			UltraTabPageControl[] pages = { ultraTabPageControl1 = new UltraTabPageControl(), ultraTabPageControl2 = new UltraTabPageControl(),
				ultraTabPageControl3 = new UltraTabPageControl(), ultraTabPageControl4 = new UltraTabPageControl(), ultraTabPageControl5 = new UltraTabPageControl(),
				ultraTabPageControl6 = new UltraTabPageControl(), ultraTabPageControl7 = new UltraTabPageControl(), ultraTabPageControl8 = new UltraTabPageControl(),
				ultraTabPageControl9 = new UltraTabPageControl(), ultraTabPageControl10 = new UltraTabPageControl(), ultraTabPageControl11 = new UltraTabPageControl(),
				ultraTabPageControl12 = new UltraTabPageControl() };
			components = new System.ComponentModel.Container();
			imgList = new ImageList(components);
			// I/O state images: 0 a set bit, 1 a clear one. The images are not shipped, so each is
			// a blank placeholder.
			imgList.Images.Add(new Bitmap(16, 16));
			imgList.Images.Add(new Bitmap(16, 16));
			treeStatus = new TreeView();
			tabStatus = new UltraTabControl();
			ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			txtEdit = new AxProgedit();
			((System.ComponentModel.ISupportInitialize)txtEdit).BeginInit();
			SuspendLayout();

			// 0 General: the status folder shown and the saved controller settings
			Box(pages[0], out gboxGeneral);
			Put(gboxGeneral, lblStatusFolder = new ecLabel(), 8, 20, 84, 16);
			Put(gboxGeneral, txtStatusFolder = new landaRen(), 96, 16, 190, 20);
			Put(gboxGeneral, btnStatusFolder = new ecButton(), 290, 14, 32, 24, "...");
			Put(gboxGeneral, lblStatusDateLabel = new ecLabel(), 330, 20, 80, 16);
			Put(gboxGeneral, lblStatusDate = new ecLabel(), 414, 20, 122, 16);
			Put(gboxGeneral, dgGeneral = new UltraGrid(), 8, 48, 524, 300);
			// 1 Robot
			Box(pages[1], out gboxRobot);
			Put(gboxRobot, dgRobot = new UltraGrid(), 8, 24, 524, 300);
			// 2 I/O states
			Box(pages[2], out gboxIO);
			Put(gboxIO, cmbIO = new ecComboBox(), 8, 20, 160, 21).DropDownStyle = ComboBoxStyle.DropDownList;
			Put(gboxIO, pan1 = new ecPanel(), 176, 16, 216, 28);
			Put(pan1, optBits = new ecRadioButton(), 4, 4, 68, 20, "Bits").CaptionID = 571;
			Put(pan1, optBytes = new ecRadioButton(), 74, 4, 68, 20, "Bytes").CaptionID = 572;
			Put(pan1, optWords = new ecRadioButton(), 144, 4, 68, 20, "Words").CaptionID = 573;
			Put(gboxIO, chkHexValues = new ecCheckBox(), 400, 20, 136, 20, "&Hexadecimal Values").CaptionID = 3057;
			Put(gboxIO, dgIO = new UltraGrid(), 8, 52, 524, 336);
			// 3 Tasks; 4 error history
			Box(pages[3], out gboxTasks);
			Put(gboxTasks, dgTasks = new UltraGrid(), 8, 24, 524, 300);
			Box(pages[4], out gboxHistory);
			Put(gboxHistory, dgHistory = new UltraGrid(), 8, 24, 528, 364);
			// 5 I/O boards; 6 remote control and fieldbus
			Box(pages[5], out gboxIOInstalled);
			Put(gboxIOInstalled, dgInstalledIO = new UltraGrid(), 8, 24, 277, 120);
			Box(pages[6], out gboxIORemote);
			Put(gboxIORemote, lblFbusTypeLabel = new ecLabel(), 8, 20, 200, 16);
			Put(gboxIORemote, lblFbusType = new ecLabel(), 240, 20, 200, 16);
			Put(gboxIORemote, lblFBusSlaveIDLabel = new ecLabel(), 8, 40, 200, 16);
			Put(gboxIORemote, lblFbusID = new ecLabel(), 240, 40, 200, 16);
			Put(gboxIORemote, dgRemoteIn = new UltraGrid(), 8, 64, 260, 200);
			Put(gboxIORemote, dgRemoteOut = new UltraGrid(), 276, 64, 260, 200);
			// 7 A program or include file; 8 a point file
			Box(pages[7], out gboxSourceFile);
			Put(gboxSourceFile, panSourceFile = new ecPanel(), 8, 20, 528, 368);
			txtEdit.Dock = DockStyle.Fill;
			panSourceFile.Controls.Add(txtEdit);
			Box(pages[8], out gboxPointFile);
			Put(gboxPointFile, dgPoints = new ecPointEditor(), 8, 20, 528, 368);
			// 9 to 11 Maintenance: controller, robot, one robot joint
			Box(pages[9], out gboxController);
			gboxController.Text = "Controller Maintenance";
			gboxController.CaptionID = 3468;
			Put(gboxController, dgController = new UltraGrid(), 8, 24, 528, 120);
			Put(gboxController, lblControllerMsg = new ecLabel(), 8, 152, 528, 32, "Note: If Consumption is 100% or more, the part should be replaced.").CaptionID = 3461;
			Box(pages[10], out gboxRobotGeneral);
			gboxRobotGeneral.Text = "Robot Maintenance: General";
			gboxRobotGeneral.CaptionID = 3469;
			Put(gboxRobotGeneral, lblRobotGen = new ecLabel(), 8, 20, 528, 16);
			Put(gboxRobotGeneral, dgRobotGeneral = new UltraGrid(), 8, 40, 528, 120);
			Put(gboxRobotGeneral, lblRobotGenMsg = new ecLabel(), 8, 168, 528, 32, "Note: If Consumption is 100% or more, the part should be replaced.").CaptionID = 3461;
			Box(pages[11], out gboxRobotJoint);
			gboxRobotJoint.Text = "Robot Maintenance: Joint";
			gboxRobotJoint.CaptionID = 3470;
			Put(gboxRobotJoint, lblRobotJoint = new ecLabel(), 8, 20, 528, 16);
			Put(gboxRobotJoint, dgRobotJoint = new UltraGrid(), 8, 40, 528, 240);
			Put(gboxRobotJoint, lblRobotJointMsg = new ecLabel(), 8, 288, 528, 32, "Note: If Consumption is 100% or more, the part should be replaced.").CaptionID = 3473;

			for (int i = 0; i < pages.Length; i++)
			{
				tabStatus.Controls.Add(pages[i]);
				tabStatus.Tabs.AddRange(new UltraTab[] { new UltraTab { Key = keys[i], TabPage = pages[i] } });
			}
			tabStatus.Controls.Add(ultraTabSharedControlsPage1);
			tabStatus.SharedControlsPage = ultraTabSharedControlsPage1;
			tabStatus.Style = UltraTabControlStyle.Wizard;

			// The form
			Put(this, treeStatus, 8, 8, 180, 412);
			Put(this, tabStatus, 196, 8, 560, 412);
			Put(this, btnClose = new ecButton(), 676, 428, 80, 26, "Close").CaptionID = 14;
			btnClose.DialogResult = DialogResult.Cancel;
			ClientSize = new Size(764, 462);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			HelpButton = true;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
				if (f.GetValue(this) is Control c) c.Name = f.Name;
			Name = "frmViewStatus";

			// Events
			Load += new System.EventHandler(frmViewStatus_Load);
			HelpButtonClicked += new System.ComponentModel.CancelEventHandler(frmViewStatus_HelpButtonClicked);
			HelpRequested += new HelpEventHandler(frmViewStatus_HelpRequested);
			treeStatus.AfterSelect += new TreeViewEventHandler(treeStatus_AfterSelect);
			treeStatus.AfterCollapse += new TreeViewEventHandler(treeStatus_AfterCollapse);
			treeStatus.AfterExpand += new TreeViewEventHandler(treeStatus_AfterExpand);
			tabStatus.SelectedTabChanged += new SelectedTabChangedEventHandler(tabStatus_SelectedTabChanged);
			btnStatusFolder.Click += new System.EventHandler(btnStatusFolder_Click);
			cmbIO.SelectedIndexChanged += new System.EventHandler(cmbIO_SelectedIndexChanged);
			optBits.CheckedChanged += new System.EventHandler(optIO_CheckedChanged);
			optBytes.CheckedChanged += new System.EventHandler(optIO_CheckedChanged);
			optWords.CheckedChanged += new System.EventHandler(optIO_CheckedChanged);
			chkHexValues.CheckedChanged += new System.EventHandler(chkHexValues_CheckedChanged);
			dgHistory.InitializeLayout += new InitializeLayoutEventHandler(dgHistory_InitializeLayout);
			dgIO.AfterRowRegionScroll += dgIO_AfterRowRegionScroll;
			dgIO.AfterRowRegionSize += dgIO_AfterRowRegionSize;
			txtEdit.FormatLine += new _DProgeditEvents_FormatLineEventHandler(txtEdit_FormatLine);
			((System.ComponentModel.ISupportInitialize)txtEdit).EndInit();
			ResumeLayout(false);
		}

		#endregion
	}
}
