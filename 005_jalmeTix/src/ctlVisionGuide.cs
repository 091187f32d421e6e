/*
 * Declares a Windows Forms user control, split across partial class files, for guiding a vision
 * system. It holds a video view, tabbed pages for sequences, objects, calibration, jogging and
 * robot settings, property and result grids, and jog, power and joint controls. The constructor
 * builds the designer components, then creates separate property and result holders for the
 * calibration, object and sequence pages. DisposeManaged unhooks the control from the events on
 * the assigned Vision instance and disposes the designer container.
 */
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using PropGridLibSh;
using beldaNor;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeTix {
public partial class ctlVisionGuide : UserControl {
	#region Components
	
	private AxDorteZo.AxRcsvideo picVision;
	private UltraTabControl tabVision;
	private beldaNor.ecGroupBox gboxMotors;
	private beldaNor.ecButton btnMotorOff;
	private beldaNor.ecButton btnMotorOn;
	private UltraTabPageControl ultraTabPageControl5;
	private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
	private UltraTabPageControl ultraTabPageControl1;
	private UltraTabPageControl ultraTabPageControl2;
	private UltraTabPageControl ultraTabPageControl3;
	private ComboBox cmbSeq;
	private UltraToolbarsManager tbarMgrVision;
	private ComboBox cmbObj;
	private beldaNor.ecButton btnTeach;
	private beldaNor.ecButton btnRunObject;
	private beldaNor.ecButton btnChangeOrder;
	private beldaNor.ecGroupBox gboxRun;
	private beldaNor.ecButton btnRunSequence;
	private beldaNor.ecButton btnAbort;
	private beldaNor.ecButton btnStep;
	private beldaNor.landaRen txtCycles;
	private beldaNor.ecLabel lblCycles;
	private AxPropGridLibSh.AxPropGrid dgSeqProps;
	private beldaNor.ecPanel panRobot;
	private ecButton btnMcal;
	private ecButton btnHome;
	private ecButton btnReset;
	private ecGroupBox gboxFreeJoints;
	private ecButton btnLockAll;
	private ecButton btnFreeAll;
	private ecLabel lblArm;
	private ecComboBox cmbArm;
	private ecLabel lblTool;
	private ecComboBox cmbTool;
	private ecLabel lblLocal;
	private ecComboBox cmbLocal;
	private ecGroupBox gboxPower;
	private ecButton btnPowerLow;
	private ecButton btnPowerHigh;
	private AxPropGridLibSh.AxPropGrid dgSeqResults;
	private AxPropGridLibSh.AxPropGrid dgObjResults;
	private AxPropGridLibSh.AxPropGrid dgObjProps;
	private beldaNor.ecGroupBox gboxTeachPoints;
	private beldaNor.ecButton btnTeachPoint;
	private beldaNor.ecButton btnFinish;
	private beldaNor.ecButton btnCancel;
	private beldaNor.ecButton btnBack;
	private beldaNor.ecButton btnNext;
	private beldaNor.ecLabel lblPrompt;
	private AxPropGridLibSh.AxPropGrid dgCalResults;
	private AxPropGridLibSh.AxPropGrid dgCalProps;
	private ComboBox cmbCal;
	private beldaNor.ecButton btnCalibrate;
	private beldaNor.ecButton btnTeachPoints;
	private Panel panMain;
	private UltraToolbarsDockArea _panMain_Toolbars_Dock_Area_Left;
	private UltraToolbarsDockArea _panMain_Toolbars_Dock_Area_Right;
	private UltraToolbarsDockArea _panMain_Toolbars_Dock_Area_Top;
	private UltraToolbarsDockArea _panMain_Toolbars_Dock_Area_Bottom;
	private Panel panSteps;
	private DataGridView dgSteps;
	private DataGridViewTextBoxColumn dgStepsStep;
	private DataGridViewTextBoxColumn dgStepsObject;
	private DataGridViewTextBoxColumn dgStepsType;
	private VScrollBar vsVideo;
	private HScrollBar hsVideo;
	private Panel panScroll;
	private UltraTabPageControl ultraTabPageControl4;
	private ecGroupBox gboxJogging;
	private ecButton btnJogWPlus;
	private ecButton btnJogWMinus;
	private ecButton btnJogVPlus;
	private ecButton btnJogVMinus;
	private ecButton btnJogUPlus;
	private ecButton btnJogUMinus;
	private ecButton btnJogZMinus;
	private ecButton btnJogZPlus;
	private ecButton btnJogRight;
	private ecButton btnJogLeft;
	private ecButton btnJogDown;
	private ecButton btnJogUp;
	private ecComboBox cmbSpeed;
	private ecLabel lblSpeed;
	private ecComboBox cmbJogMode;
	private ecLabel lblMode;
	private ImageList imgList;
	private ecGroupBox gboxJogDist;
	private ecRadioButton optJogDistShort;
	private ecRadioButton optJogDistMedium;
	private ecRadioButton optJogDistLong;
	private ecRadioButton optJogDistContinuous;
	private landaRen txtJogDist6;
	private landaRen txtJogDist5;
	private landaRen txtJogDist4;
	private landaRen txtJogDist3;
	private landaRen txtJogDist2;
	private landaRen txtJogDist1;
	private ecLabel lblJogDist6;
	private ecLabel lblJogDist5;
	private ecLabel lblJogDist4;
	private ecLabel lblJogDist3;
	private ecLabel lblJogDist2;
	private ecLabel lblJogDist1;
	private ecGroupBox gboxShowModel;
	private ecButton btnOKShowModel;
	private ecButton btnCancelShowModel;
	private System.ComponentModel.IContainer components;
	#endregion
	#region Constants
	/// <summary>
	/// These static indices have no initializers, so each is 0 until something assigns it, and any
	/// value set is shared by every instance of the control.
	/// </summary>
	private static int IMGINDEX_UP;
	private static int IMGINDEX_DOWN;
	private static int IMGINDEX_LEFT;
	private static int IMGINDEX_RIGHT;
	private static int IMGINDEX_CW;
	private static int IMGINDEX_CCW;
	private static int TAB_SEQ;
	private static int TAB_OBJ;
	private static int TAB_CAL;
	private static int TAB_JOG;
	private static int TAB_ROBOT;
	#endregion
	#region Fields
	/// <summary>
	/// Flags and counters with no initializer start at the language defaults: false for bool, 0 for
	/// int, and null for arrays and objects.
	/// </summary>
	private bool m_aborted = false;
	beldaNor.ClipboardChangedEventHandler m_clipboardChanged;
	private CGUIProperties m_calProps;
	private CGUIResults m_calResults;
	private int m_calTeachCurrStep;
	private int m_calTeachLastStep;
	private int m_calTeachPointIndex;
	private bool[] m_calTeachStepsTaught;
	/// <summary>
	/// An array of checkbox references; it stays null until assigned, so code that indexes it needs
	/// it filled first.
	/// </summary>
	private beldaNor.ecCheckBox[] m_chkFreeJoints;
	private CVisionObject m_copyObject = null;
	private Button m_currJogButton;
	private bool m_firstStepExecuted;
	private TeltaVikHelpIDs m_helpID;
	private bool m_initializing = false;
	private bool m_jogInCycle;
	private Point m_jogUpLocation;
	private Point m_jogDownLocation;
	private Point m_jogLeftLocation;
	private Point m_jogRightLocation;
	private bool m_jogDistChanged;
	/// <summary>
	/// A null float array until assigned; it has no fixed length here.
	/// </summary>
	private float[] m_jogDists;
	private int m_maxVertScroll;
	private int m_maxHorizScroll;
	private CVisionObject m_modelObject;
	private int m_modelOrgX;
	private int m_modelOrgY;
	private double m_modelZoom;
	private int m_nextStep;
	private EObjectTypes m_newObjectType;
	private CGUIProperties m_objProps;
	private CGUIResults m_objResults;
	private PictureBox m_picBrush;
	private bool m_preserveListSelections;
	private bool m_refreshGUI;
	private bool m_robotTabInitialized;
	private bool m_runMode = false;
	private bool m_seqInCycle;
	private CGUIProperties m_seqProps;
	private CGUIResults m_seqResults;
	private bool m_showingModel;
	private bool m_stepInCycle;
	/// <summary>
	/// A public field that defaults to true. The constructor sets it to true again, so a value
	/// assigned from outside only takes effect after construction.
	/// </summary>
	public bool MdiMode = true;
	private TextBox[] m_txtJogDist;
	private bool m_videoEnabled;
	/// <summary>
	/// A public field that DisposeManaged dereferences directly, as do its Mouse member. If Vision
	/// or Vision.Mouse is still null when DisposeManaged runs, it throws NullReferenceException
	/// before the components are disposed.
	/// </summary>
	public CVision Vision;
	private double m_zoom;
	#endregion
	public ctlVisionGuide() {
		// bSuccess becomes true only after every step in the try block completes. If
		// InitializeComponent or any allocation throws, the finally block calls base.Dispose(true)
		// on the partly built control before the exception propagates to the caller.
		bool bSuccess = false;
		try {
			m_copyObject = null;
			m_initializing = false;
			MdiMode = true;
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// These holders are created after InitializeComponent, so designer code cannot use
			// them during layout. Each of the three areas (calibration, object, sequence) gets its
			// own instance, so the pages never share one properties or results object.
			m_calProps = new CGUIProperties();
			m_calResults = new CGUIResults();
			m_objProps = new CGUIProperties();
			m_objResults = new CGUIResults();
			m_seqProps = new CGUIProperties();
			m_seqResults = new CGUIResults();
			bSuccess = true;
		} finally {
			if (bSuccess == false) base.Dispose(true);
		}
	}
	private void DisposeManaged() {
		// Removing the handlers means Vision and its Mouse no longer hold references back to this
		// control. Removing a handler that was never added has no effect, so calling this without
		// a prior subscription is harmless, as long as Vision is set.
		Vision.Mouse.PropsChanged -= PropsChangedByMouse;
		Vision.VideoSizeChanged -= VideoSizeChanged;
		// components can be null when the designer created no container-tracked components, hence
		// the check before disposing.
		if (components != null) components.Dispose();
	}
}
}
