using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AxDorteZo;
using AxPropGridLibSh;
using beldaNor;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace jalmeTix
{
	public partial class ctlVisionGuide
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the control: the toolbars (menu bar, vision tools, model tools) on top, the video
		/// on the left with the run, teach-points and show-model boxes below it, and on the right
		/// the tabs Sequence, Object, Calibration, Jog and Robot.
		/// </summary>
		private void InitializeComponent()
		{
			// Adds a control to its parent with its bounds, the next tab index and, as the designer
			// does for buttons, labels and group boxes, its name as the text.
			T Put<T>(Control parent, T c, int x, int y, int w, int h, string name) where T : Control
			{
				c.SetBounds(x, y, w, h);
				c.Name = name;
				if (c is ButtonBase || c is Label || c is GroupBox) c.Text = name;
				c.TabIndex = parent.Controls.Count;
				parent.Controls.Add(c);
				return c;
			}
			AxPropGrid Grid(Control parent, out AxPropGrid grid, int y, int h, string name)
			{
				grid = new AxPropGrid();
				((ISupportInitialize)grid).BeginInit();
				Put(parent, grid, 8, y, 320, h, name);
				((ISupportInitialize)grid).EndInit();
				return grid;
			}

			components = new Container();
			imgList = new ImageList(components);
			// Jog button images: up, down, left, right, clockwise, counterclockwise, then the same six
			// pressed. The images are not shipped, so each is a blank placeholder.
			for (int i = 0; i < 12; i++) imgList.Images.Add(new Bitmap(16, 16));
			SuspendLayout();
			panMain = Put(this, new Panel(), 0, 0, 852, 556, "panMain");
			panMain.Dock = DockStyle.Fill;

			// Toolbars: 0 the menu bar, 1 the vision tools, 2 the model tools (shown in model view).
			tbarMgrVision = new UltraToolbarsManager(components);
			((ISupportInitialize)tbarMgrVision).BeginInit();
			tbarMgrVision.DockWithinContainer = this;
			tbarMgrVision.LockToolbars = true;
			tbarMgrVision.ShowQuickCustomizeButton = false;
			tbarMgrVision.Style = ToolbarStyle.Office2007;
			_panMain_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Left, ToolbarsManager = tbarMgrVision };
			_panMain_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Right, ToolbarsManager = tbarMgrVision };
			_panMain_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Top, ToolbarsManager = tbarMgrVision };
			_panMain_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea { DockedPosition = DockedPosition.Bottom, ToolbarsManager = tbarMgrVision };
			foreach (UltraToolbarsDockArea area in new[] { _panMain_Toolbars_Dock_Area_Left, _panMain_Toolbars_Dock_Area_Right, _panMain_Toolbars_Dock_Area_Top, _panMain_Toolbars_Dock_Area_Bottom })
				panMain.Controls.Add(area);
			PopupMenuTool mnuFile = new PopupMenuTool("mnuFile");
			tbarMgrVision.Tools.AddRange(new ToolBase[] { mnuFile, new ButtonTool("mnuFileSave"), new ButtonTool("mnuFileExit"),
				new ButtonTool("NewSequence"), new ButtonTool("DeleteSequence"), new ButtonTool("NewBlob"), new ButtonTool("NewCorrelation"),
				new ButtonTool("NewGeometric"), new ButtonTool("NewEdge"), new ButtonTool("NewPolar"), new ButtonTool("NewImageOp"),
				new ButtonTool("NewPoint"), new ButtonTool("NewLine"), new ButtonTool("NewFrame"), new ButtonTool("NewOCR"),
				new ButtonTool("NewCodeReader"), new ButtonTool("DeleteObject"), new ButtonTool("NewCal"), new ButtonTool("DeleteCal"),
				new ButtonTool("Histogram"), new ButtonTool("Statistics"), new StateButtonTool("ForceLabelsOff"), new StateButtonTool("ForceGraphicsOn"),
				new StateButtonTool("Freeze"), new ComboBoxTool("Zoom"), new StateButtonTool("Pointer"), new StateButtonTool("Brush"),
				new StateButtonTool("Erase"), new ButtonTool("EraseAll"), new ControlContainerTool("BrushSize"), new LabelTool("lblZoomModel"),
				new ComboBoxTool("ZoomModel") });
			mnuFile.Tools.AddTool("mnuFileSave");
			mnuFile.Tools.AddTool("mnuFileExit");
			UltraToolbar[] toolbars = { new UltraToolbar("MainMenu") { IsMainMenuBar = true, DockedRow = 0 },
				new UltraToolbar("tbarVision") { DockedRow = 1 }, new UltraToolbar("tbarShowModel") { DockedRow = 2, Visible = false } };
			tbarMgrVision.Toolbars.AddRange(toolbars);
			toolbars[0].Tools.AddTool("mnuFile");
			string[][] toolKeys = {
				new[] { "NewSequence", "DeleteSequence", "|NewBlob", "NewCorrelation", "NewGeometric", "NewEdge", "NewPolar", "NewImageOp", "NewPoint",
					"NewLine", "NewFrame", "NewOCR", "NewCodeReader", "DeleteObject", "|NewCal", "DeleteCal", "|Histogram", "Statistics",
					"|ForceLabelsOff", "ForceGraphicsOn", "Freeze", "|Zoom" },
				new[] { "Pointer", "Brush", "Erase", "EraseAll", "BrushSize", "|lblZoomModel", "ZoomModel" } };
			for (int i = 0; i < 2; i++)
				foreach (string key in toolKeys[i])
					toolbars[i + 1].Tools.AddTool(key.TrimStart('|')).InstanceProps.IsFirstInGroup = key.StartsWith("|");
			tbarMgrVision.ToolClick += new ToolClickEventHandler(tbarMgrVision_ToolClick);
			tbarMgrVision.ToolValueChanged += new ToolEventHandler(tbarMgrVision_ToolValueChanged);
			tbarMgrVision.AfterToolCloseup += new ToolDropdownEventHandler(tbarMgrVision_AfterToolCloseup);

			// The prompt takes the place of the vision toolbar while calibration points are taught.
			Put(panMain, lblPrompt = new ecLabel(), 0, 2, 512, 24, "lblPrompt").Visible = false;
			lblPrompt.Text = "";

			// Video, with its scroll bars inside it.
			picVision = new AxRcsvideo();
			((ISupportInitialize)picVision).BeginInit();
			Put(panMain, picVision, 0, 52, 512, 384, "picVision");
			((ISupportInitialize)picVision).EndInit();
			Put(picVision, hsVideo = new HScrollBar(), 0, 367, 495, 17, "hsVideo").Visible = false;
			Put(picVision, vsVideo = new VScrollBar(), 495, 0, 17, 367, "vsVideo").Visible = false;
			Put(picVision, panScroll = new Panel(), 495, 367, 17, 17, "panScroll").Visible = false;
			picVision.EraseBackground += new System.EventHandler(picVision_EraseBackground);
			picVision.PaintEvent += new System.EventHandler(picVision_Paint);
			picVision.KeyDownEvent += new _DRcsvideoEvents_KeyDownEventHandler(picVision_KeyDownEvent);
			picVision.MouseDownEvent += new _DRcsvideoEvents_MouseDownEventHandler(picVision_MouseDownEvent);
			picVision.MouseMoveEvent += new _DRcsvideoEvents_MouseMoveEventHandler(picVision_MouseMoveEvent);
			picVision.MouseUpEvent += new _DRcsvideoEvents_MouseUpEventHandler(picVision_MouseUpEvent);
			hsVideo.Scroll += new ScrollEventHandler(hsVideo_Scroll);
			hsVideo.ValueChanged += new System.EventHandler(hsVideo_ValueChanged);
			vsVideo.Scroll += new ScrollEventHandler(vsVideo_Scroll);
			vsVideo.ValueChanged += new System.EventHandler(vsVideo_ValueChanged);

			// Run box under the video; the teach-points and show-model boxes take its place.
			Put(panMain, gboxRun = new ecGroupBox(), 0, 440, 512, 56, "gboxRun");
			Put(gboxRun, btnRunSequence = new ecButton(), 8, 20, 120, 26, "btnRunSequence");
			Put(gboxRun, lblCycles = new ecLabel(), 140, 25, 72, 16, "lblCycles");
			Put(gboxRun, txtCycles = new landaRen(), 216, 22, 60, 20, "txtCycles");
			Put(gboxRun, btnStep = new ecButton(), 290, 20, 96, 26, "btnStep");
			Put(gboxRun, btnAbort = new ecButton(), 396, 20, 96, 26, "btnAbort");
			Put(panMain, gboxTeachPoints = new ecGroupBox(), 0, 440, 512, 56, "gboxTeachPoints").Visible = false;
			Put(gboxTeachPoints, btnTeachPoint = new ecButton(), 8, 20, 96, 26, "btnTeachPoint");
			Put(gboxTeachPoints, btnBack = new ecButton(), 112, 20, 90, 26, "btnBack");
			Put(gboxTeachPoints, btnNext = new ecButton(), 208, 20, 90, 26, "btnNext");
			Put(gboxTeachPoints, btnFinish = new ecButton(), 304, 20, 90, 26, "btnFinish");
			Put(gboxTeachPoints, btnCancel = new ecButton(), 400, 20, 90, 26, "btnCancel");
			Put(panMain, gboxShowModel = new ecGroupBox(), 0, 440, 512, 56, "gboxShowModel").Visible = false;
			Put(gboxShowModel, btnOKShowModel = new ecButton(), 8, 20, 96, 26, "btnOKShowModel");
			Put(gboxShowModel, btnCancelShowModel = new ecButton(), 112, 20, 96, 26, "btnCancelShowModel");
			btnRunSequence.Click += new System.EventHandler(btnRunSequence_Click);
			btnStep.Click += new System.EventHandler(btnStep_Click);
			btnAbort.Click += new System.EventHandler(btnAbort_Click);
			txtCycles.KeyPress += new KeyPressEventHandler(txtCycles_KeyPress);
			txtCycles.TextChanged += new System.EventHandler(txtCycles_TextChanged);
			btnTeachPoint.Click += new System.EventHandler(btnTeachPoint_Click);
			btnBack.Click += new System.EventHandler(btnBack_Click);
			btnNext.Click += new System.EventHandler(btnNext_Click);
			btnFinish.Click += new System.EventHandler(btnFinish_Click);
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			btnOKShowModel.Click += new System.EventHandler(btnOKShowModel_Click);
			btnCancelShowModel.Click += new System.EventHandler(btnCancelShowModel_Click);

			// Tabs: 0 sequence, 1 object, 2 calibration, 3 jog, 4 robot.
			tabVision = new UltraTabControl();
			((ISupportInitialize)tabVision).BeginInit();
			Put(panMain, tabVision, 514, 52, 336, 500, "tabVision");
			ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			tabVision.Controls.Add(ultraTabSharedControlsPage1);
			tabVision.SharedControlsPage = ultraTabSharedControlsPage1;
			UltraTabPageControl[] pages = { ultraTabPageControl1 = new UltraTabPageControl(), ultraTabPageControl2 = new UltraTabPageControl(),
				ultraTabPageControl3 = new UltraTabPageControl(), ultraTabPageControl4 = new UltraTabPageControl(), ultraTabPageControl5 = new UltraTabPageControl() };
			foreach (UltraTabPageControl page in pages)
				tabVision.Controls.Add(page);
			tabVision.Tabs.AddRange(new[] { new UltraTab { Key = "Sequence", TabPage = pages[0] }, new UltraTab { Key = "Object", TabPage = pages[1] },
				new UltraTab { Key = "Calibration", TabPage = pages[2] }, new UltraTab { Key = "Jog", TabPage = pages[3] }, new UltraTab { Key = "Robot", TabPage = pages[4] } });
			tabVision.SelectedTabChanged += new SelectedTabChangedEventHandler(tabVision_SelectedTabChanged);

			// Sequence tab
			Control p = ultraTabPageControl1;
			Put(p, cmbSeq = new ComboBox(), 8, 8, 320, 21, "cmbSeq").DropDownStyle = ComboBoxStyle.DropDownList;
			cmbSeq.Tag = false;
			Grid(p, out dgSeqProps, 36, 170, "dgSeqProps");
			Grid(p, out dgSeqResults, 212, 60, "dgSeqResults");
			Put(p, panSteps = new Panel(), 8, 278, 320, 150, "panSteps");
			Put(panSteps, dgSteps = new DataGridView(), 0, 0, 320, 150, "dgSteps").Dock = DockStyle.Fill;
			dgSteps.Columns.AddRange(new DataGridViewColumn[] { dgStepsStep = new DataGridViewTextBoxColumn { Name = "dgStepsStep", Width = 40 },
				dgStepsObject = new DataGridViewTextBoxColumn { Name = "dgStepsObject", Width = 140 }, dgStepsType = new DataGridViewTextBoxColumn { Name = "dgStepsType", Width = 110 } });
			dgSteps.ReadOnly = true;
			dgSteps.AllowUserToAddRows = false;
			dgSteps.AllowUserToDeleteRows = false;
			dgSteps.RowHeadersVisible = false;
			dgSteps.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgSteps.MultiSelect = false;
			Put(p, btnChangeOrder = new ecButton(), 8, 434, 124, 26, "btnChangeOrder");
			cmbSeq.SelectedIndexChanged += new System.EventHandler(cmbSeq_SelectedIndexChanged);
			dgSeqProps.BtnClick += new _DPropGridEvents_BtnClickEventHandler(dgSeqProps_BtnClick);
			dgSeqProps.ClickEvent += new System.EventHandler(dgSeqProps_ClickEvent);
			dgSeqProps.DblClick += new System.EventHandler(dgSeqProps_DblClick);
			dgSeqProps.Enter += new System.EventHandler(dgSeqProps_Enter);
			dgSeqProps.KeyDownEvent += new _DPropGridEvents_KeyDownEventHandler(dgSeqProps_KeyDownEvent);
			dgSeqProps.KeyPressEvent += new _DPropGridEvents_KeyPressEventHandler(dgSeqProps_KeyPressEvent);
			dgSeqProps.KeyUpEvent += new _DPropGridEvents_KeyUpEventHandler(dgSeqProps_KeyUpEvent);
			dgSeqProps.LoadPropChoice += new _DPropGridEvents_LoadPropChoiceEventHandler(dgSeqProps_LoadPropChoice);
			dgSeqProps.VerifyChoice += new _DPropGridEvents_VerifyChoiceEventHandler(dgSeqProps_VerifyChoice);
			dgSeqResults.ClickEvent += new System.EventHandler(dgSeqResults_ClickEvent);
			dgSeqResults.Enter += new System.EventHandler(dgSeqResults_Enter);
			dgSeqResults.KeyUpEvent += new _DPropGridEvents_KeyUpEventHandler(dgSeqResults_KeyUpEvent);
			btnChangeOrder.Click += new System.EventHandler(btnChangeOrder_Click);

			// Object tab
			p = ultraTabPageControl2;
			Put(p, cmbObj = new ComboBox(), 8, 8, 320, 21, "cmbObj").DropDownStyle = ComboBoxStyle.DropDownList;
			cmbObj.Tag = false;
			Grid(p, out dgObjProps, 36, 210, "dgObjProps");
			Grid(p, out dgObjResults, 252, 176, "dgObjResults");
			Put(p, btnRunObject = new ecButton(), 8, 434, 110, 26, "btnRunObject");
			Put(p, btnTeach = new ecButton(), 140, 434, 100, 26, "btnTeach");
			cmbObj.SelectedIndexChanged += new System.EventHandler(cmbObj_SelectedIndexChanged);
			dgObjProps.BtnClick += new _DPropGridEvents_BtnClickEventHandler(dgObjProps_BtnClick);
			dgObjProps.ClickEvent += new System.EventHandler(dgObjProps_ClickEvent);
			dgObjProps.DblClick += new System.EventHandler(dgObjProps_DblClick);
			dgObjProps.Enter += new System.EventHandler(dgObjProps_Enter);
			dgObjProps.KeyDownEvent += new _DPropGridEvents_KeyDownEventHandler(dgObjProps_KeyDownEvent);
			dgObjProps.KeyPressEvent += new _DPropGridEvents_KeyPressEventHandler(dgObjProps_KeyPressEvent);
			dgObjProps.KeyUpEvent += new _DPropGridEvents_KeyUpEventHandler(dgObjProps_KeyUpEvent);
			dgObjProps.LoadPropChoice += new _DPropGridEvents_LoadPropChoiceEventHandler(dgObjProps_LoadPropChoice);
			dgObjProps.VerifyChoice += new _DPropGridEvents_VerifyChoiceEventHandler(dgObjProps_VerifyChoice);
			dgObjResults.BtnClick += new _DPropGridEvents_BtnClickEventHandler(dgObjResults_BtnClick);
			dgObjResults.ClickEvent += new System.EventHandler(dgObjResults_ClickEvent);
			dgObjResults.Enter += new System.EventHandler(dgObjResults_Enter);
			dgObjResults.KeyUpEvent += new _DPropGridEvents_KeyUpEventHandler(dgObjResults_KeyUpEvent);
			btnRunObject.Click += new System.EventHandler(btnRunObject_Click);
			btnTeach.Click += new System.EventHandler(btnTeach_Click);

			// Calibration tab
			p = ultraTabPageControl3;
			Put(p, cmbCal = new ComboBox(), 8, 8, 320, 21, "cmbCal").DropDownStyle = ComboBoxStyle.DropDownList;
			cmbCal.Tag = false;
			Grid(p, out dgCalProps, 36, 210, "dgCalProps");
			Grid(p, out dgCalResults, 252, 176, "dgCalResults");
			Put(p, btnTeachPoints = new ecButton(), 8, 434, 110, 26, "btnTeachPoints");
			Put(p, btnCalibrate = new ecButton(), 124, 434, 120, 26, "btnCalibrate");
			cmbCal.SelectedIndexChanged += new System.EventHandler(cmbCal_SelectedIndexChanged);
			dgCalProps.ClickEvent += new System.EventHandler(dgCalProps_ClickEvent);
			dgCalProps.KeyPressEvent += new _DPropGridEvents_KeyPressEventHandler(dgCalProps_KeyPressEvent);
			dgCalProps.KeyUpEvent += new _DPropGridEvents_KeyUpEventHandler(dgCalProps_KeyUpEvent);
			dgCalProps.LoadPropChoice += new _DPropGridEvents_LoadPropChoiceEventHandler(dgCalProps_LoadPropChoice);
			dgCalProps.VerifyChoice += new _DPropGridEvents_VerifyChoiceEventHandler(dgCalProps_VerifyChoice);
			dgCalResults.ClickEvent += new System.EventHandler(dgCalResults_ClickEvent);
			dgCalResults.KeyDownEvent += new _DPropGridEvents_KeyDownEventHandler(dgCalResults_KeyDownEvent);
			dgCalResults.KeyUpEvent += new _DPropGridEvents_KeyUpEventHandler(dgCalResults_KeyUpEvent);
			btnTeachPoints.Click += new System.EventHandler(btnTeachPoints_Click);
			btnCalibrate.Click += new System.EventHandler(btnCalibrate_Click);

			// Jog tab
			p = ultraTabPageControl4;
			Put(p, lblMode = new ecLabel(), 8, 10, 48, 16, "lblMode");
			Put(p, cmbJogMode = new ecComboBox(), 58, 6, 56, 21, "cmbJogMode");
			Put(p, lblSpeed = new ecLabel(), 128, 10, 44, 16, "lblSpeed");
			Put(p, cmbSpeed = new ecComboBox(), 174, 6, 52, 21, "cmbSpeed");
			Put(p, gboxJogging = new ecGroupBox(), 8, 34, 320, 176, "gboxJogging");
			ecButton[] jogButtons = {
				Put(gboxJogging, btnJogUp = new ecButton(), 52, 20, 44, 40, "btnJogUp"), Put(gboxJogging, btnJogLeft = new ecButton(), 6, 70, 44, 40, "btnJogLeft"),
				Put(gboxJogging, btnJogRight = new ecButton(), 98, 70, 44, 40, "btnJogRight"), Put(gboxJogging, btnJogDown = new ecButton(), 52, 120, 44, 40, "btnJogDown"),
				Put(gboxJogging, btnJogZPlus = new ecButton(), 150, 20, 40, 40, "btnJogZPlus"), Put(gboxJogging, btnJogZMinus = new ecButton(), 150, 120, 40, 40, "btnJogZMinus"),
				Put(gboxJogging, btnJogUPlus = new ecButton(), 192, 20, 40, 40, "btnJogUPlus"), Put(gboxJogging, btnJogUMinus = new ecButton(), 192, 120, 40, 40, "btnJogUMinus"),
				Put(gboxJogging, btnJogVPlus = new ecButton(), 234, 20, 40, 40, "btnJogVPlus"), Put(gboxJogging, btnJogVMinus = new ecButton(), 234, 120, 40, 40, "btnJogVMinus"),
				Put(gboxJogging, btnJogWPlus = new ecButton(), 276, 20, 40, 40, "btnJogWPlus"), Put(gboxJogging, btnJogWMinus = new ecButton(), 276, 120, 40, 40, "btnJogWMinus") };
			foreach (ecButton b in jogButtons)
			{
				b.ImageList = imgList;
				b.MouseDown += new MouseEventHandler(btnJog_MouseDown);
				b.MouseUp += new MouseEventHandler(btnJog_MouseUp);
			}
			Put(p, gboxJogDist = new ecGroupBox(), 8, 214, 320, 180, "gboxJogDist");
			ecRadioButton[] optJogDist = {
				Put(gboxJogDist, optJogDistContinuous = new ecRadioButton(), 8, 20, 120, 20, "optJogDistContinuous"),
				Put(gboxJogDist, optJogDistLong = new ecRadioButton(), 8, 44, 120, 20, "optJogDistLong"),
				Put(gboxJogDist, optJogDistMedium = new ecRadioButton(), 8, 68, 120, 20, "optJogDistMedium"),
				Put(gboxJogDist, optJogDistShort = new ecRadioButton(), 8, 92, 120, 20, "optJogDistShort") };
			foreach (ecRadioButton o in optJogDist)
				o.CheckedChanged += new System.EventHandler(optJogDist_CheckedChanged);
			ecLabel[] lblJogDist = { lblJogDist1 = new ecLabel(), lblJogDist2 = new ecLabel(), lblJogDist3 = new ecLabel(),
				lblJogDist4 = new ecLabel(), lblJogDist5 = new ecLabel(), lblJogDist6 = new ecLabel() };
			landaRen[] txtJogDist = { txtJogDist1 = new landaRen(), txtJogDist2 = new landaRen(), txtJogDist3 = new landaRen(),
				txtJogDist4 = new landaRen(), txtJogDist5 = new landaRen(), txtJogDist6 = new landaRen() };
			for (int i = 0; i < 6; i++)
			{
				Put(gboxJogDist, lblJogDist[i], 140, 22 + 26 * i, 80, 16, "lblJogDist" + (i + 1));
				Put(gboxJogDist, txtJogDist[i], 224, 20 + 26 * i, 80, 20, "txtJogDist" + (i + 1));
				txtJogDist[i].TextChanged += new System.EventHandler(txtJogDist_TextChanged);
				txtJogDist[i].KeyPress += new KeyPressEventHandler(txtJogDist_KeyPress);
			}
			cmbJogMode.SelectedIndexChanged += new System.EventHandler(cmbJogMode_SelectedIndexChanged);
			cmbSpeed.SelectedIndexChanged += new System.EventHandler(cmbSpeed_SelectedIndexChanged);

			// Robot tab
			p = ultraTabPageControl5;
			Put(p, panRobot = new ecPanel(), 0, 0, 336, 470, "panRobot").Dock = DockStyle.Fill;
			Put(panRobot, gboxMotors = new ecGroupBox(), 8, 8, 154, 58, "gboxMotors");
			Put(gboxMotors, btnMotorOn = new ecButton(), 8, 22, 66, 26, "btnMotorOn");
			Put(gboxMotors, btnMotorOff = new ecButton(), 80, 22, 66, 26, "btnMotorOff");
			Put(panRobot, gboxPower = new ecGroupBox(), 170, 8, 154, 58, "gboxPower");
			Put(gboxPower, btnPowerLow = new ecButton(), 8, 22, 66, 26, "btnPowerLow");
			Put(gboxPower, btnPowerHigh = new ecButton(), 80, 22, 66, 26, "btnPowerHigh");
			Put(panRobot, btnMcal = new ecButton(), 8, 74, 100, 26, "btnMcal");
			Put(panRobot, btnHome = new ecButton(), 116, 74, 100, 26, "btnHome");
			Put(panRobot, btnReset = new ecButton(), 224, 74, 100, 26, "btnReset");
			Put(panRobot, lblArm = new ecLabel(), 8, 112, 60, 16, "lblArm");
			Put(panRobot, cmbArm = new ecComboBox(), 72, 108, 60, 21, "cmbArm");
			Put(panRobot, lblTool = new ecLabel(), 8, 138, 60, 16, "lblTool");
			Put(panRobot, cmbTool = new ecComboBox(), 72, 134, 60, 21, "cmbTool");
			Put(panRobot, lblLocal = new ecLabel(), 8, 164, 60, 16, "lblLocal");
			Put(panRobot, cmbLocal = new ecComboBox(), 72, 160, 60, 21, "cmbLocal");
			// The joint check boxes are added at run time (x 30 and 80, from y 20 in rows of 30).
			Put(panRobot, gboxFreeJoints = new ecGroupBox(), 8, 192, 316, 160, "gboxFreeJoints");
			Put(gboxFreeJoints, btnFreeAll = new ecButton(), 180, 40, 100, 26, "btnFreeAll");
			Put(gboxFreeJoints, btnLockAll = new ecButton(), 180, 80, 100, 26, "btnLockAll");
			btnMotorOn.Click += new System.EventHandler(btnMotorOn_Click);
			btnMotorOff.Click += new System.EventHandler(btnMotorOff_Click);
			btnPowerLow.Click += new System.EventHandler(btnPowerLow_Click);
			btnPowerHigh.Click += new System.EventHandler(btnPowerHigh_Click);
			btnMcal.Click += new System.EventHandler(btnMcal_Click);
			btnHome.Click += new System.EventHandler(btnHome_Click);
			btnReset.Click += new System.EventHandler(btnReset_Click);
			btnFreeAll.Click += new System.EventHandler(btnFreeAll_Click);
			btnLockAll.Click += new System.EventHandler(btnLockAll_Click);
			cmbArm.SelectedIndexChanged += new System.EventHandler(cmbArm_SelectedIndexChanged);
			cmbTool.SelectedIndexChanged += new System.EventHandler(cmbTool_SelectedIndexChanged);
			cmbLocal.SelectedIndexChanged += new System.EventHandler(cmbLocal_SelectedIndexChanged);

			((ISupportInitialize)tabVision).EndInit();
			((ISupportInitialize)tbarMgrVision).EndInit();
			lblPrompt.BringToFront();
			Name = "ctlVisionGuide";
			Size = new Size(852, 556);
			Load += new System.EventHandler(ctlVisionGuide_Load);
			KeyDown += new KeyEventHandler(ctlVisionGuide_KeyDown);
			ResumeLayout(false);
		}

		#endregion
	}
}
