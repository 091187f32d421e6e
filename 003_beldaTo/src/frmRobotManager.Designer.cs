using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using beldaNor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace beldaTo
{
	public partial class frmRobotManager
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the window: a tab control of 15 pages (0 control panel, 1 jog and teach, 2 points,
		/// 3 arch, 4 locals, 5 tools, 6 arms, 7 ECPs, 8 boxes, 9 planes, 10 weight, 11 inertia,
		/// 12 XYZ limits, 13 range, 14 home config) whose shared page holds Apply, Restore, Clear
		/// and Defaults, and below it the prompt and buttons of the point-teaching modes.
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
			// A page's group box, filling the part of the page left of the shared buttons.
			ecGroupBox Box(UltraTabPageControl page, out ecGroupBox box) => box = Put(page, new ecGroupBox(), 8, 8, 476, 372);

			components = new System.ComponentModel.Container();
			imgList = new ImageList(components);
			// Jog button images: up, down, left, right, clockwise, counterclockwise, then the same
			// six pressed. The images are not shipped, so each is a blank placeholder.
			for (int i = 0; i < 12; i++) imgList.Images.Add(new Bitmap(16, 16));
			tabRobotManager = new UltraTabControl();
			ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
			UltraTabPageControl[] pages = { tabRobotMgrPageControlPanel = new UltraTabPageControl(), ultraTabPageControl2 = new UltraTabPageControl(),
				ultraTabPageControl3 = new UltraTabPageControl(), ultraTabPageControl4 = new UltraTabPageControl(), ultraTabPageControl5 = new UltraTabPageControl(),
				ultraTabPageControl6 = new UltraTabPageControl(), ultraTabPageControl7 = new UltraTabPageControl(), ultraTabPageControl8 = new UltraTabPageControl(),
				ultraTabPageControl1 = new UltraTabPageControl(), ultraTabPageControl14 = new UltraTabPageControl(), ultraTabPageControl9 = new UltraTabPageControl(),
				ultraTabPageControl10 = new UltraTabPageControl(), ultraTabPageControl11 = new UltraTabPageControl(), ultraTabPageControl12 = new UltraTabPageControl(),
				ultraTabPageControl13 = new UltraTabPageControl() };
			SuspendLayout();

			// Control panel
			UltraTabPageControl p = tabRobotMgrPageControlPanel;
			Put(p, gboxStatus = new ecGroupBox(), 8, 8, 576, 60);
			Put(gboxStatus, lblEstop = new ecLabel(), 60, 16, 220, 18);
			Put(gboxStatus, lblSafeguard = new ecLabel(), 60, 36, 220, 18);
			Put(gboxStatus, lblMotors = new ecLabel(), 340, 16, 220, 18);
			Put(gboxStatus, lblPower = new ecLabel(), 340, 36, 220, 18);
			Put(p, gboxMotors = new ecGroupBox(), 8, 76, 284, 64);
			Put(gboxMotors, btnMotorOn = new ecButton(), 16, 24, 120, 30);
			Put(gboxMotors, btnMotorOff = new ecButton(), 148, 24, 120, 30);
			Put(p, gboxPower = new ecGroupBox(), 300, 76, 284, 64);
			Put(gboxPower, btnPowerLow = new ecButton(), 16, 24, 120, 30);
			Put(gboxPower, btnPowerHigh = new ecButton(), 148, 24, 120, 30);
			Put(p, gboxFreeJoints = new ecGroupBox(), 8, 148, 284, 130);
			// chkFreeAxes_Click takes the axis number from the last character of the caption.
			ecCheckBox[] chkFree = { chkFreeJ1 = new ecCheckBox(), chkFreeJ2 = new ecCheckBox(), chkFreeJ3 = new ecCheckBox(), chkFreeJ4 = new ecCheckBox() };
			for (int i = 0; i < 4; i++) Put(gboxFreeJoints, chkFree[i], 16, 22 + 26 * i, 56, 22, "J" + (i + 1));
			Put(gboxFreeJoints, btnFreeAll = new ecButton(), 88, 24, 72, 28);
			Put(gboxFreeJoints, btnLockAll = new ecButton(), 88, 60, 72, 28);
			Put(p, gboxMisc = new ecGroupBox(), 300, 148, 284, 130);
			Put(gboxMisc, btnMcal = new ecButton(), 16, 22, 120, 30);
			Put(gboxMisc, btnHome = new ecButton(), 16, 58, 120, 30);
			Put(gboxMisc, btnReset = new ecButton(), 16, 94, 120, 30, "Rese&t").CaptionID = 3193;

			// Jog and teach
			p = ultraTabPageControl2;
			// The jog group holds the jog distances too: the point-teaching modes size their page to its bottom.
			Put(p, gboxJogging = new ecGroupBox(), 8, 4, 392, 310);
			Put(gboxJogging, lblMode = new ecLabel(), 8, 20, 60, 16);
			Put(gboxJogging, cmbJogMode = new ecComboBox(), 72, 16, 100, 21);
			Put(gboxJogging, lblSpeed = new ecLabel(), 184, 20, 56, 16);
			Put(gboxJogging, cmbSpeed = new ecComboBox(), 244, 16, 100, 21);
			Put(gboxJogging, lblLocal = new ecLabel(), 8, 46, 60, 16);
			Put(gboxJogging, cmbLocal = new ecComboBox(), 72, 42, 48, 21);
			Put(gboxJogging, lblTool = new ecLabel(), 132, 46, 48, 16);
			Put(gboxJogging, cmbTool = new ecComboBox(), 184, 42, 48, 21);
			Put(gboxJogging, lblArm = new ecLabel(), 8, 72, 60, 16);
			Put(gboxJogging, cmbArm = new ecComboBox(), 72, 68, 48, 21);
			Put(gboxJogging, lblECP = new ecLabel(), 132, 72, 48, 16);
			Put(gboxJogging, cmbECP = new ecComboBox(), 184, 68, 48, 21);
			// The caption of a jog button is the jog command; images 0-5 are the normal looks.
			ecButton[] jogButtons = {
				Put(gboxJogging, btnJogUp = new ecButton(), 64, 96, 48, 40, "-Y"), Put(gboxJogging, btnJogLeft = new ecButton(), 12, 140, 48, 40, "+X"),
				Put(gboxJogging, btnJogRight = new ecButton(), 116, 140, 48, 40, "-X"), Put(gboxJogging, btnJogDown = new ecButton(), 64, 184, 48, 40, "+Y"),
				Put(gboxJogging, btnJogZPlus = new ecButton(), 176, 96, 48, 40, "+Z"), Put(gboxJogging, btnJogZMinus = new ecButton(), 176, 184, 48, 40, "-Z"),
				Put(gboxJogging, btnJogUPlus = new ecButton(), 228, 96, 48, 40, "+U"), Put(gboxJogging, btnJogUMinus = new ecButton(), 228, 184, 48, 40, "-U"),
				Put(gboxJogging, btnJogVPlus = new ecButton(), 280, 96, 48, 40, "+V"), Put(gboxJogging, btnJogVMinus = new ecButton(), 280, 184, 48, 40, "-V"),
				Put(gboxJogging, btnJogWPlus = new ecButton(), 332, 96, 48, 40, "+W"), Put(gboxJogging, btnJogWMinus = new ecButton(), 332, 184, 48, 40, "-W") };
			int[] jogImages = { IMGINDEX_UP, IMGINDEX_LEFT, IMGINDEX_RIGHT, IMGINDEX_DOWN, IMGINDEX_UP, IMGINDEX_DOWN, IMGINDEX_CW, IMGINDEX_CCW, IMGINDEX_CW, IMGINDEX_CCW, IMGINDEX_CW, IMGINDEX_CCW };
			for (int i = 0; i < jogButtons.Length; i++)
			{
				jogButtons[i].ImageList = imgList;
				jogButtons[i].ImageIndex = jogImages[i];
				jogButtons[i].MouseDown += new MouseEventHandler(btnJog_MouseDown);
				jogButtons[i].MouseUp += new MouseEventHandler(btnJog_MouseUp);
			}
			Put(gboxJogging, gboxJogDist = new ecGroupBox(), 0, 236, 392, 72);
			ecRadioButton[] optJogDist = {
				Put(gboxJogDist, optJogDistContinuous = new ecRadioButton(), 8, 16, 92, 20), Put(gboxJogDist, optJogDistLong = new ecRadioButton(), 104, 16, 92, 20),
				Put(gboxJogDist, optJogDistMedium = new ecRadioButton(), 200, 16, 92, 20), Put(gboxJogDist, optJogDistShort = new ecRadioButton(), 296, 16, 88, 20) };
			foreach (ecRadioButton o in optJogDist) o.CheckedChanged += new System.EventHandler(optJogDist_CheckedChanged);
			ecLabel[] lblJogDist = { lblJogDist1 = new ecLabel(), lblJogDist2 = new ecLabel(), lblJogDist3 = new ecLabel(), lblJogDist4 = new ecLabel(), lblJogDist5 = new ecLabel(), lblJogDist6 = new ecLabel() };
			landaRen[] txtJogDist = { txtJogDist1 = new landaRen(), txtJogDist2 = new landaRen(), txtJogDist3 = new landaRen(), txtJogDist4 = new landaRen(), txtJogDist5 = new landaRen(), txtJogDist6 = new landaRen() };
			for (int i = 0; i < 6; i++)
			{
				Put(gboxJogDist, lblJogDist[i], 8 + 64 * i, 44, 20, 16);
				Put(gboxJogDist, txtJogDist[i], 28 + 64 * i, 40, 40, 20);
				txtJogDist[i].TextChanged += new System.EventHandler(txtJogDist_TextChanged);
				txtJogDist[i].KeyPress += new KeyPressEventHandler(txtJogDist_KeyPress);
			}
			Put(p, gboxTeachPoint = new ecGroupBox(), 8, 316, 392, 68);
			Put(gboxTeachPoint, lblPoint = new ecLabel(), 8, 20, 44, 16, "&Point:").CaptionID = 3042;
			Put(gboxTeachPoint, cmbTeachPoints = new ecComboBox(), 56, 16, 196, 21);
			Put(gboxTeachPoint, btnTeach = new ecButton(), 260, 14, 60, 24, "Teach...").CaptionID = 1645;
			Put(gboxTeachPoint, btnEditPoint = new ecButton(), 324, 14, 60, 24);
			Put(gboxTeachPoint, lblJogPointFile = new ecLabel(), 8, 44, 376, 16);
			Put(p, gboxCurrPos = new ecGroupBox(), 404, 4, 180, 188);
			Put(gboxCurrPos, optPosWorld = new ecRadioButton(), 8, 16, 56, 20);
			Put(gboxCurrPos, optPosJoint = new ecRadioButton(), 64, 16, 56, 20);
			Put(gboxCurrPos, optPosPulse = new ecRadioButton(), 120, 16, 56, 20);
			foreach (ecRadioButton o in new[] { optPosWorld, optPosJoint, optPosPulse }) o.CheckedChanged += new System.EventHandler(optPos_CheckedChanged);
			ecLabel[] lblCurrPos = { lblCurrPosLabel1 = new ecLabel(), lblCurrPos1 = new ecLabel(), lblCurrPosLabel2 = new ecLabel(), lblCurrPos2 = new ecLabel(),
				lblCurrPosLabel3 = new ecLabel(), lblCurrPos3 = new ecLabel(), lblCurrPosLabel4 = new ecLabel(), lblCurrPos4 = new ecLabel(),
				lblCurrPosLabel5 = new ecLabel(), lblCurrPos5 = new ecLabel(), lblCurrPosLabel6 = new ecLabel(), lblCurrPos6 = new ecLabel() };
			for (int i = 0; i < 12; i += 2)
			{
				Put(gboxCurrPos, lblCurrPos[i], 8, 42 + 24 * (i / 2), 70, 18);
				Put(gboxCurrPos, lblCurrPos[i + 1], 80, 42 + 24 * (i / 2), 92, 18).TextAlign = ContentAlignment.MiddleRight;
			}
			Put(p, gboxCurrArmOrient = new ecGroupBox(), 404, 196, 180, 116);
			ecLabel[] lblOrient = { lblHandLabel = new ecLabel(), lblHand = new ecLabel(), lblElbowLabel = new ecLabel(), lblElbow = new ecLabel(),
				lblWristLabel = new ecLabel(), lblWrist = new ecLabel(), lblJ4FlagLabel = new ecLabel(), lblJ4Flag = new ecLabel(), lblJ6FlagLabel = new ecLabel(), lblJ6Flag = new ecLabel() };
			for (int i = 0; i < 10; i += 2)
			{
				Put(gboxCurrArmOrient, lblOrient[i], 8, 18 + 19 * (i / 2), 80, 16);
				Put(gboxCurrArmOrient, lblOrient[i + 1], 92, 18 + 19 * (i / 2), 80, 16);
			}
			Put(p, gboxExecMotion = new ecGroupBox(), 404, 316, 180, 68);
			Put(gboxExecMotion, lblMotionCmd = new ecLabel(), 8, 20, 60, 16);
			Put(gboxExecMotion, cmbMotionCmd = new ecComboBox(), 72, 16, 100, 21);
			Put(gboxExecMotion, btnExecuteMotion = new ecButton(), 72, 40, 100, 24);

			// Points
			p = ultraTabPageControl3;
			Put(p, lblPointsPointFile = new ecLabel(), 8, 12, 80, 16);
			Put(p, cmbPointFile = new ecComboBox(), 92, 8, 180, 21);
			Put(p, chkShowDefinedPoints = new ecCheckBox(), 288, 8, 200, 21);
			Put(p, dgPoints = new ecPointEditor(), 8, 36, 576, 310);
			Put(p, btnSavePoints = new ecButton(), 8, 352, 100, 26);
			Put(p, btnRestorePoints = new ecButton(), 116, 352, 100, 26);
			Put(p, btnDeletePoint = new ecButton(), 376, 352, 100, 26);
			Put(p, btnDeleteAllPoints = new ecButton(), 484, 352, 100, 26);

			// Arch
			Box(ultraTabPageControl4, out gboxArch);
			Put(gboxArch, lblArchTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxArch, dgArch = new UltraGrid(), 120, 60, 236, 200);

			// Locals, tools, ECPs and planes: the point editors
			Box(ultraTabPageControl5, out gboxLocals);
			Put(gboxLocals, lblLocalsTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxLocals, dgLocals = new ecPointEditor(), 16, 56, 444, 194);
			Put(gboxLocals, lblManualDefineLocals = new ecLabel(), 16, 260, 444, 32);
			Put(gboxLocals, lblLocalWizard = new ecLabel(), 16, 304, 272, 32);
			Put(gboxLocals, btnLocalWizard = new ecButton(), 300, 304, 140, 26);
			Box(ultraTabPageControl6, out gboxTools);
			Put(gboxTools, lblToolsTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxTools, dgTools = new ecPointEditor(), 16, 56, 444, 194);
			Put(gboxTools, lblToolsManual = new ecLabel(), 16, 260, 444, 32);
			Put(gboxTools, lblToolsWizard = new ecLabel(), 16, 304, 272, 32);
			Put(gboxTools, btnToolWizard = new ecButton(), 300, 304, 140, 26);
			Box(ultraTabPageControl7, out gboxArms);
			Put(gboxArms, lblArmsTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxArms, dgArms = new UltraGrid(), 60, 60, 356, 240);
			Box(ultraTabPageControl8, out gboxECP);
			Put(gboxECP, lblECPTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxECP, dgECPs = new ecPointEditor(), 16, 56, 444, 194);
			Box(ultraTabPageControl1, out gboxBoxes);
			Put(gboxBoxes, lblBoxes = new ecLabel(), 16, 20, 444, 32);
			Put(gboxBoxes, dgBoxes = new UltraGrid(), 16, 56, 444, 240);
			Box(ultraTabPageControl14, out gboxPlanes);
			Put(gboxPlanes, lblPlanes = new ecLabel(), 16, 20, 444, 32);
			Put(gboxPlanes, dgPlanes = new ecPointEditor(), 16, 56, 444, 194);
			// Locals, tools, ECPs and planes are numbered from 1: editor row i - 1 shows number i.
			foreach (ecPointEditor g in new[] { dgLocals, dgTools, dgECPs, dgPlanes }) g.FirstPointNumber = 1;

			// Weight
			Box(ultraTabPageControl9, out gboxWeight);
			Put(gboxWeight, lblWeightTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxWeight, lblWeight = new ecLabel(), 16, 68, 160, 16);
			Put(gboxWeight, txtWeight = new landaRen(), 182, 64, 70, 20);
			Put(gboxWeight, optWeightKg = new ecRadioButton(), 264, 64, 52, 20, "kg");
			Put(gboxWeight, optWeightLbs = new ecRadioButton(), 320, 64, 52, 20, "lb");
			Put(gboxWeight, lblWeightDesc = new ecLabel(), 16, 92, 440, 32);
			Put(gboxWeight, lblLength = new ecLabel(), 16, 136, 160, 16);
			Put(gboxWeight, txtLength = new landaRen(), 182, 132, 70, 20);
			Put(gboxWeight, lblWeightLengthUnits = new ecLabel(), 258, 136, 40, 16, "mm");
			Put(gboxWeight, lblLengthDesc = new ecLabel(), 16, 160, 250, 32);

			// Inertia
			Box(ultraTabPageControl10, out gboxInertia);
			Put(gboxInertia, lblInertiaTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxInertia, lblLoadInertia = new ecLabel(), 16, 68, 180, 16);
			Put(gboxInertia, txtLoadInertia = new landaRen(), 208, 64, 64, 20);
			Put(gboxInertia, lblInertiaUnits = new ecLabel(), 278, 68, 60, 16);
			Put(gboxInertia, lblLoadInertiaDesc = new ecLabel(), 16, 92, 440, 32);
			Put(gboxInertia, lblEccentricity = new ecLabel(), 16, 136, 180, 16);
			Put(gboxInertia, txtEccentricity = new landaRen(), 208, 132, 64, 20);
			Put(gboxInertia, lblEccentricityUnits = new ecLabel(), 278, 136, 60, 16, "mm");
			Put(gboxInertia, lblEccentricityDesc = new ecLabel(), 16, 160, 260, 32);

			// XYZ limits: the tag of a limit box names its end and axis (txtXYZLim_Enter)
			Box(ultraTabPageControl11, out gboxXYZLimits);
			Put(gboxXYZLimits, lblXYZLimTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxXYZLimits, lblXYZLimitUnits = new ecLabel(), 280, 68, 40, 16, "mm");
			ecLabel[] lblXYZ = { lblXYZLimitsX = new ecLabel(), lblXYZLimitsToX = new ecLabel(), lblXYZLimitsY = new ecLabel(), lblXYZLimitsToY = new ecLabel(), lblXYZLimitsZ = new ecLabel(), lblXYZLimitsToZ = new ecLabel() };
			landaRen[] txtXYZ = { txtMinX = new landaRen(), txtMaxX = new landaRen(), txtMinY = new landaRen(), txtMaxY = new landaRen(), txtMinZ = new landaRen(), txtMaxZ = new landaRen() };
			for (int i = 0; i < 6; i++)
			{
				int y = 64 + 28 * (i / 2);
				Put(gboxXYZLimits, lblXYZ[i], i % 2 == 0 ? 40 : 160, y + 4, 24, 16, i % 2 == 0 ? "XYZ".Substring(i / 2, 1) : null);
				Put(gboxXYZLimits, txtXYZ[i], i % 2 == 0 ? 72 : 192, y, 80, 20).Tag = (i % 2 == 0 ? "MIN" : "MAX") + "XYZ".Substring(i / 2, 1);
				txtXYZ[i].Click += new System.EventHandler(txtXYZLim_Click);
				txtXYZ[i].TextChanged += new System.EventHandler(txtXYZLim_TextChanged);
				txtXYZ[i].Enter += new System.EventHandler(txtXYZLim_Enter);
				txtXYZ[i].KeyPress += new KeyPressEventHandler(txtXYZLim_KeyPress);
			}
			Put(gboxXYZLimits, btnReadXYZLimit = new Button(), 138, 160, 200, 26);

			// Range: the tag of a range box names its end and joint (txtRange_Enter)
			Box(ultraTabPageControl12, out gboxRange);
			Put(gboxRange, lblRangeTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxRange, lblRangeUnits = new ecLabel(), 280, 64, 60, 16, "pls");
			ecLabel[] lblRange = { lblRangeJ1 = new ecLabel(), lblRangeToJ1 = new ecLabel(), lblRangeJ2 = new ecLabel(), lblRangeToJ2 = new ecLabel(), lblRangeJ3 = new ecLabel(), lblRangeToJ3 = new ecLabel(),
				lblRangeJ4 = new ecLabel(), lblRangeToJ4 = new ecLabel(), lblRangeJ5 = new ecLabel(), lblRangeToJ5 = new ecLabel(), lblRangeJ6 = new ecLabel(), lblRangeToJ6 = new ecLabel() };
			landaRen[] txtRange = { txtRangeMinJ1 = new landaRen(), txtRangeMaxJ1 = new landaRen(), txtRangeMinJ2 = new landaRen(), txtRangeMaxJ2 = new landaRen(),
				txtRangeMinJ3 = new landaRen(), txtRangeMaxJ3 = new landaRen(), txtRangeMinJ4 = new landaRen(), txtRangeMaxJ4 = new landaRen(),
				txtRangeMinJ5 = new landaRen(), txtRangeMaxJ5 = new landaRen(), txtRangeMinJ6 = new landaRen(), txtRangeMaxJ6 = new landaRen() };
			for (int i = 0; i < 12; i++)
			{
				int y = 64 + 26 * (i / 2);
				Put(gboxRange, lblRange[i], i % 2 == 0 ? 40 : 160, y + 4, 24, 16, i % 2 == 0 ? "J" + (i / 2 + 1) : null);
				Put(gboxRange, txtRange[i], i % 2 == 0 ? 72 : 192, y, 80, 20).Tag = (i % 2 == 0 ? "MIN_" : "MAX_") + (i / 2 + 1);
				txtRange[i].Click += new System.EventHandler(txtRange_Click);
				txtRange[i].TextChanged += new System.EventHandler(txtRange_Changed);
				txtRange[i].Enter += new System.EventHandler(txtRange_Enter);
				txtRange[i].KeyPress += new KeyPressEventHandler(txtRange_KeyPress);
			}
			Put(gboxRange, btnReadRangeLimit = new ecButton(), 100, 232, 276, 26);

			// Home order and home position
			Box(ultraTabPageControl13, out gboxHomeConfig);
			Put(gboxHomeConfig, lblHomeConfigTitle = new ecLabel(), 16, 20, 444, 32);
			Put(gboxHomeConfig, gboxHordr = new ecGroupBox(), 16, 56, 210, 200);
			Put(gboxHomeConfig, gboxHomeSet = new ecGroupBox(), 236, 56, 224, 200);
			ecLabel[] lblHordr = { lblHordrJ1 = new ecLabel(), lblHordrJ2 = new ecLabel(), lblHordrJ3 = new ecLabel(), lblHordrJ4 = new ecLabel(), lblHordrJ5 = new ecLabel(), lblHordrJ6 = new ecLabel() };
			ecComboBox[] cmbHordr = { cmbHordrJ1 = new ecComboBox(), cmbHordrJ2 = new ecComboBox(), cmbHordrJ3 = new ecComboBox(), cmbHordrJ4 = new ecComboBox(), cmbHordrJ5 = new ecComboBox(), cmbHordrJ6 = new ecComboBox() };
			ecLabel[] lblHomeSet = { lblHomeSetJ1 = new ecLabel(), lblHomeSetJ2 = new ecLabel(), lblHomeSetJ3 = new ecLabel(), lblHomeSetJ4 = new ecLabel(), lblHomeSetJ5 = new ecLabel(), lblHomeSetJ6 = new ecLabel() };
			landaRen[] txtHomeSet = { txtHomeSetJ1 = new landaRen(), txtHomeSetJ2 = new landaRen(), txtHomeSetJ3 = new landaRen(), txtHomeSetJ4 = new landaRen(), txtHomeSetJ5 = new landaRen(), txtHomeSetJ6 = new landaRen() };
			for (int i = 0; i < 6; i++)
			{
				Put(gboxHordr, lblHordr[i], 12, 24 + 26 * i, 30, 16, "J" + (i + 1));
				Put(gboxHordr, cmbHordr[i], 48, 20 + 26 * i, 60, 21).SelectedIndexChanged += new System.EventHandler(cmbHordr_SelectedIndexChanged);
				Put(gboxHomeSet, lblHomeSet[i], 12, 24 + 26 * i, 30, 16, "J" + (i + 1));
				Put(gboxHomeSet, txtHomeSet[i], 48, 20 + 26 * i, 90, 20);
				txtHomeSet[i].TextChanged += new System.EventHandler(txtHomeSet_TextChanged);
				txtHomeSet[i].KeyPress += new KeyPressEventHandler(txtHomeSet_KeyPress);
			}
			Put(gboxHomeSet, lblHomeUnits = new ecLabel(), 144, 24, 60, 16, "pls");
			Put(gboxHomeSet, btnReadHomeSet = new ecButton(), 48, 176, 120, 20);

			// Buttons shown on every page; SelectedTabChanged hides them on pages 0 to 2.
			Put(ultraTabSharedControlsPage1, btnApply = new ecButton(), 496, 16, 88, 26, "&Apply").CaptionID = 106;
			Put(ultraTabSharedControlsPage1, btnRestore = new ecButton(), 496, 48, 88, 26, "&Restore").CaptionID = 497;
			Put(ultraTabSharedControlsPage1, btnClear = new ecButton(), 496, 80, 88, 26, "Cl&ear");
			Put(ultraTabSharedControlsPage1, btnDefaults = new ecButton(), 496, 112, 88, 26, "&Defaults").CaptionID = 4;

			foreach (ecComboBox c in new[] { cmbJogMode, cmbSpeed, cmbLocal, cmbTool, cmbArm, cmbECP, cmbTeachPoints, cmbMotionCmd, cmbPointFile,
				cmbHordrJ1, cmbHordrJ2, cmbHordrJ3, cmbHordrJ4, cmbHordrJ5, cmbHordrJ6 })
				c.DropDownStyle = ComboBoxStyle.DropDownList;
			foreach (UltraTabPageControl page in pages)
			{
				tabRobotManager.Controls.Add(page);
				tabRobotManager.Tabs.AddRange(new UltraTab[] { new UltraTab { TabPage = page } });
			}
			tabRobotManager.Controls.Add(ultraTabSharedControlsPage1);
			tabRobotManager.SharedControlsPage = ultraTabSharedControlsPage1;

			// The form: the tab control, and the prompt and buttons that only the point-teaching
			// modes show (frmRobotManager_Load places them). Those modes narrow the tab control by
			// the 78 of its tab column, so it is that much wider than its pages' 600.
			Put(this, tabRobotManager, 4, 4, 678, 470);
			Put(this, lblPrompt = new ecLabel(), 4, 478, 600, 32).Visible = false;
			Put(this, btnTeachPoint = new ecButton(), 200, 514, 96, 26, "Teach...").Visible = false;
			btnTeachPoint.CaptionID = 1645;
			Put(this, btnCancel = new ecButton(), 304, 514, 96, 26, "Cancel").Visible = false;
			btnCancel.CaptionID = 2;
			ClientSize = new Size(686, 478);
			KeyPreview = true;
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
				if (f.GetValue(this) is Control c) c.Name = f.Name;
			Name = "frmRobotManager";

			// Events
			Load += new System.EventHandler(frmRobotManager_Load);
			Shown += new System.EventHandler(frmRobotManager_Shown);
			Activated += new System.EventHandler(frmRobotManager_Activated);
			Deactivate += new System.EventHandler(frmRobotManager_Deactivate);
			FormClosing += new FormClosingEventHandler(frmRobotManager_FormClosing);
			FormClosed += new FormClosedEventHandler(frmRobotManager_FormClosed);
			Move += new System.EventHandler(frmRobotManager_Move);
			Resize += new System.EventHandler(frmRobotManager_Resize);
			Leave += new System.EventHandler(frmRobotManager_Leave);
			KeyPress += new KeyPressEventHandler(frmRobotManager_KeyPress);
			KeyDown += new KeyEventHandler(frmRobotManager_KeyDown);
			HelpButtonClicked += new System.ComponentModel.CancelEventHandler(frmRobotManager_HelpButtonClicked);
			HelpRequested += new HelpEventHandler(frmRobotManager_HelpRequested);
			tabRobotManager.ActiveTabChanging += new ActiveTabChangingEventHandler(tabRobotManager_ActiveTabChanging);
			tabRobotManager.SelectedTabChanged += new SelectedTabChangedEventHandler(tabRobotManager_SelectedTabChanged);
			btnMotorOn.Click += new System.EventHandler(btnMotorOn_Click);
			btnMotorOff.Click += new System.EventHandler(btnMotorOff_Click);
			btnPowerHigh.Click += new System.EventHandler(btnPowerHigh_Click);
			btnPowerLow.Click += new System.EventHandler(btnPowerLow_Click);
			btnFreeAll.Click += new System.EventHandler(btnFreeAll_Click);
			btnLockAll.Click += new System.EventHandler(btnLockAll_Click);
			foreach (ecCheckBox c in chkFree) c.Click += new System.EventHandler(chkFreeAxes_Click);
			btnHome.Click += new System.EventHandler(btnHome_Click);
			btnReset.Click += new System.EventHandler(btnReset_Click);
			btnMcal.Click += new System.EventHandler(btnMcal_Click);
			cmbJogMode.SelectedIndexChanged += new System.EventHandler(cmbJogMode_SelectedIndexChanged);
			cmbSpeed.SelectedIndexChanged += new System.EventHandler(cmbSpeed_SelectedIndexChanged);
			cmbLocal.SelectedIndexChanged += new System.EventHandler(cmbLocal_SelectedIndexChanged);
			cmbTool.SelectedIndexChanged += new System.EventHandler(cmbTool_SelectedIndexChanged);
			cmbArm.SelectedIndexChanged += new System.EventHandler(cmbArm_SelectedIndexChanged);
			cmbECP.SelectedIndexChanged += new System.EventHandler(cmbECP_SelectedIndexChanged);
			cmbTeachPoints.SelectedIndexChanged += new System.EventHandler(cmbTeachPoints_SelectedIndexChanged);
			cmbTeachPoints.KeyPress += new KeyPressEventHandler(cmbTeachPoints_KeyPress);
			cmbTeachPoints.Leave += new System.EventHandler(cmbTeachPoints_Leave);
			btnTeach.Click += new System.EventHandler(btnTeach_Click);
			btnEditPoint.Click += new System.EventHandler(btnEditPoint_Click);
			cmbMotionCmd.SelectedIndexChanged += new System.EventHandler(cmbMotionCmd_SelectedIndexChanged);
			btnExecuteMotion.Click += new System.EventHandler(btnExecuteMotion_Click);
			cmbPointFile.SelectedIndexChanged += new System.EventHandler(cmbPointFile_SelectedIndexChanged);
			btnSavePoints.Click += new System.EventHandler(btnSavePoints_Click);
			btnRestorePoints.Click += new System.EventHandler(btnRestorePoints_Click);
			btnDeletePoint.Click += new System.EventHandler(btnDeletePoint_Click);
			btnDeleteAllPoints.Click += new System.EventHandler(btnDeleteAllPoints_Click);
			dgArch.CellChange += new CellEventHandler(dgArch_CellChange);
			dgArch.KeyPress += new KeyPressEventHandler(dgArch_KeyPress);
			dgArch.BeforeExitEditMode += new BeforeExitEditModeEventHandler(dgArch_BeforeExitEditMode);
			btnLocalWizard.Click += new System.EventHandler(btnLocalWizard_Click);
			btnToolWizard.Click += new System.EventHandler(btnToolWizard_Click);
			dgArms.CellChange += new CellEventHandler(dgArms_CellChange);
			dgArms.AfterRowActivate += new System.EventHandler(dgArms_AfterRowActivate);
			dgArms.BeforeCellUpdate += new BeforeCellUpdateEventHandler(dgArms_BeforeCellUpdate);
			dgArms.BeforeExitEditMode += new BeforeExitEditModeEventHandler(dgArms_BeforeExitEditMode);
			dgArms.KeyDown += new KeyEventHandler(dgArms_KeyDown);
			dgArms.KeyPress += new KeyPressEventHandler(dgArms_KeyPress);
			dgArms.ControlAdded += new ControlEventHandler(dgArms_ControlAdded);
			dgArms.ControlRemoved += new ControlEventHandler(dgArms_ControlRemoved);
			dgBoxes.CellChange += new CellEventHandler(dgBoxes_CellChange);
			dgBoxes.AfterRowActivate += new System.EventHandler(dgBoxes_AfterRowActivate);
			dgBoxes.BeforeExitEditMode += new BeforeExitEditModeEventHandler(dgBoxes_BeforeExitEditMode);
			dgBoxes.KeyDown += new KeyEventHandler(dgBoxes_KeyDown);
			dgBoxes.KeyPress += new KeyPressEventHandler(dgBoxes_KeyPress);
			txtWeight.TextChanged += new System.EventHandler(txtWeight_TextChanged);
			txtWeight.KeyPress += new KeyPressEventHandler(txtWeight_KeyPress);
			txtLength.TextChanged += new System.EventHandler(txtLength_TextChanged);
			txtLength.KeyPress += new KeyPressEventHandler(txtWeight_KeyPress);
			optWeightKg.CheckedChanged += new System.EventHandler(optWeightKg_CheckedChanged);
			optWeightLbs.CheckedChanged += new System.EventHandler(optWeightLbs_CheckedChanged);
			txtLoadInertia.TextChanged += new System.EventHandler(txtLoadInertia_TextChanged);
			txtLoadInertia.KeyPress += new KeyPressEventHandler(txtLoadInertia_KeyPress);
			txtEccentricity.TextChanged += new System.EventHandler(txtEccentricity_TextChanged);
			txtEccentricity.KeyPress += new KeyPressEventHandler(txtLoadInertia_KeyPress);
			btnReadXYZLimit.Click += new System.EventHandler(btnReadXYZLimit_Click);
			btnReadRangeLimit.Click += new System.EventHandler(btnReadRangeLimit_Click);
			btnReadHomeSet.Click += new System.EventHandler(btnReadHomeSet_Click);
			btnApply.Click += new System.EventHandler(btnApply_Click);
			btnRestore.Click += new System.EventHandler(btnRestore_Click);
			btnClear.Click += new System.EventHandler(btnClear_Click);
			btnDefaults.Click += new System.EventHandler(btnDefaults_Click);
			btnTeachPoint.Click += new System.EventHandler(btnTeachPoint_Click);
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			ResumeLayout(false);
		}

		#endregion
	}
}
