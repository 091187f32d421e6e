/*
 * Declares the controls and state fields of an MDI child form and handles its construction and
 * disposal. The constructor runs InitializeComponent and then sets a few starting values. If any
 * of that throws, the finally block disposes the half-built form before the exception reaches the
 * caller. Disposal with disposing true first releases the component container through
 * ReleaseComponents and then always hands on to the base class, so the container is freed only on
 * an explicit Dispose call, not from a finalizer.
 */
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.ServiceModel;
using System.Windows.Forms;
using beldaNor;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace beldaTo
{
	public partial class frmRobotManager : CMyMdiChild
	{
		private ecLabel lblLocalWizard;
		private ecButton btnLocalWizard;
		private ecLabel lblManualDefineLocals;
		private ecButton btnDeleteAllPoints;
		private ecButton btnDeletePoint;
		private ecButton btnRestorePoints;
		private ecButton btnSavePoints;
		/// <summary>
		/// Unlike the other controls this label is public, so code outside the form can read or
		/// change its text directly.
		/// </summary>
		public ecLabel lblPrompt;
		private ecButton btnTeachPoint;
		private ecButton btnCancel;
		private ecButton btnEditPoint;
		private ecLabel lblHomeUnits;
		private ecLabel lblWeightLengthUnits;
		private ecPointEditor dgECPs;
		private ecPointEditor dgTools;
		private ecPointEditor dgLocals;
		private ecGroupBox gboxArch;
		private ecGroupBox gboxLocals;
		private ecGroupBox gboxWeight;
		private ecGroupBox gboxInertia;
		private ecGroupBox gboxXYZLimits;
		private ecGroupBox gboxRange;
		private ecGroupBox gboxHomeConfig;
		private ecGroupBox gboxTools;
		private ecLabel lblToolsWizard;
		private ecLabel lblToolsManual;
		private ecGroupBox gboxArms;
		private ecGroupBox gboxECP;
		private ecLabel lblXYZLimitsX;
		private landaRen txtMaxX;
		private landaRen txtMinX;
		private ecLabel lblXYZLimitsToZ;
		private ecLabel lblXYZLimitsZ;
		private landaRen txtMaxZ;
		private landaRen txtMinZ;
		private ecLabel lblXYZLimitsToY;
		private ecLabel lblXYZLimitsY;
		private landaRen txtMaxY;
		private landaRen txtMinY;
		private ecLabel lblXYZLimitsToX;
		private ecLabel lblXYZLimitUnits;
		/// <summary>
		/// Declared as a plain WinForms Button, while the neighbouring read buttons use ecButton.
		/// </summary>
		private Button btnReadXYZLimit;
		private landaRen txtRangeMaxJ1;
		private ecLabel lblRangeToJ1;
		private landaRen txtRangeMinJ1;
		private ecLabel lblRangeJ1;
		private landaRen txtRangeMaxJ6;
		private ecLabel lblRangeToJ6;
		private landaRen txtRangeMinJ6;
		private ecLabel lblRangeJ6;
		private landaRen txtRangeMaxJ5;
		private ecLabel lblRangeToJ5;
		private landaRen txtRangeMinJ5;
		private ecLabel lblRangeJ5;
		private landaRen txtRangeMaxJ4;
		private ecLabel lblRangeToJ4;
		private landaRen txtRangeMinJ4;
		private ecLabel lblRangeJ4;
		private landaRen txtRangeMaxJ3;
		private ecLabel lblRangeToJ3;
		private landaRen txtRangeMinJ3;
		private ecLabel lblRangeJ3;
		private landaRen txtRangeMaxJ2;
		private ecLabel lblRangeToJ2;
		private landaRen txtRangeMinJ2;
		private ecLabel lblRangeJ2;
		private ecButton btnReadRangeLimit;
		private ecLabel lblRangeUnits;
		private ecLabel lblLocalsTitle;
		private ecLabel lblToolsTitle;
		private ecLabel lblArmsTitle;
		private ecLabel lblECPTitle;
		private ecLabel lblXYZLimTitle;
		private ecLabel lblRangeTitle;
		private ecLabel lblHomeConfigTitle;
		private ecGroupBox gboxHomeSet;
		private ecGroupBox gboxHordr;
		private landaRen txtHomeSetJ6;
		private ecLabel lblHomeSetJ6;
		private landaRen txtHomeSetJ5;
		private ecLabel lblHomeSetJ5;
		private landaRen txtHomeSetJ4;
		private ecLabel lblHomeSetJ4;
		private landaRen txtHomeSetJ3;
		private ecLabel lblHomeSetJ3;
		private landaRen txtHomeSetJ2;
		private ecLabel lblHomeSetJ2;
		private landaRen txtHomeSetJ1;
		private ecLabel lblHomeSetJ1;
		private ecButton btnReadHomeSet;
		private ecComboBox cmbHordrJ2;
		private ecLabel lblHordrJ2;
		private ecComboBox cmbHordrJ1;
		private ecLabel lblHordrJ1;
		private ecComboBox cmbHordrJ3;
		private ecLabel lblHordrJ3;
		private ecComboBox cmbHordrJ6;
		private ecLabel lblHordrJ6;
		private ecComboBox cmbHordrJ5;
		private ecLabel lblHordrJ5;
		private ecComboBox cmbHordrJ4;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTabPageControl ultraTabPageControl14;
		private ecGroupBox gboxBoxes;
		private ecLabel lblBoxes;
		private ecGroupBox gboxPlanes;
		private ecLabel lblPlanes;
		private ecPointEditor dgPlanes;
		/// <summary>
		/// dgBoxes, dgArch and dgArms are raw UltraGrid instances, while points, ECPs, tools,
		/// locals and planes use ecPointEditor.
		/// </summary>
		private UltraGrid dgBoxes;
		private ecLabel lblHordrJ4;
		private UltraTabControl tabRobotManager;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl tabRobotMgrPageControlPanel;
		private UltraTabPageControl ultraTabPageControl2;
		private ecGroupBox gboxStatus;
		private ecLabel lblPower;
		private ecLabel lblMotors;
		private ecLabel lblSafeguard;
		private ecLabel lblEstop;
		private ecGroupBox gboxMotors;
		private ecButton btnMotorOff;
		private ecButton btnMotorOn;
		private ecGroupBox gboxPower;
		private ecButton btnPowerLow;
		private ecButton btnPowerHigh;
		private ecGroupBox gboxFreeJoints;
		private ecButton btnFreeAll;
		private ecCheckBox chkFreeJ4;
		private ecCheckBox chkFreeJ3;
		private ecCheckBox chkFreeJ2;
		private ecCheckBox chkFreeJ1;
		private ecButton btnLockAll;
		private ecGroupBox gboxMisc;
		private ecButton btnMcal;
		private ecButton btnHome;
		private ecButton btnReset;
		private ecGroupBox gboxJogging;
		private ecGroupBox gboxCurrArmOrient;
		private ecGroupBox gboxCurrPos;
		private ecLabel lblLocal;
		private ecComboBox cmbLocal;
		private ecLabel lblECP;
		private ecComboBox cmbECP;
		private ecLabel lblArm;
		private ecComboBox cmbArm;
		private ecLabel lblTool;
		private ecComboBox cmbTool;
		private ecGroupBox gboxJogDist;
		private ecGroupBox gboxTeachPoint;
		private ecGroupBox gboxExecMotion;
		private UltraTabPageControl ultraTabPageControl3;
		private UltraTabPageControl ultraTabPageControl4;
		private UltraTabPageControl ultraTabPageControl5;
		private UltraTabPageControl ultraTabPageControl6;
		private UltraTabPageControl ultraTabPageControl7;
		private UltraTabPageControl ultraTabPageControl8;
		private UltraTabPageControl ultraTabPageControl9;
		private UltraTabPageControl ultraTabPageControl10;
		private UltraTabPageControl ultraTabPageControl11;
		private UltraTabPageControl ultraTabPageControl12;
		private UltraTabPageControl ultraTabPageControl13;
		private ecLabel lblCurrPosLabel3;
		private ecLabel lblCurrPos3;
		private ecLabel lblCurrPosLabel2;
		private ecLabel lblCurrPos2;
		private ecLabel lblCurrPosLabel1;
		private ecLabel lblCurrPos1;
		private ecRadioButton optPosPulse;
		private ecRadioButton optPosJoint;
		private ecRadioButton optPosWorld;
		private ecLabel lblCurrPosLabel6;
		private ecLabel lblCurrPos6;
		private ecLabel lblCurrPosLabel5;
		private ecLabel lblCurrPos5;
		private ecLabel lblCurrPosLabel4;
		private ecLabel lblCurrPos4;
		private ecLabel lblWristLabel;
		private ecLabel lblWrist;
		private ecLabel lblElbowLabel;
		private ecLabel lblElbow;
		private ecLabel lblHandLabel;
		private ecLabel lblHand;
		private ecLabel lblJ6Flag;
		private ecLabel lblJ6FlagLabel;
		private ecLabel lblJ4Flag;
		private ecLabel lblJ4FlagLabel;
		private landaRen txtJogDist3;
		private landaRen txtJogDist2;
		private landaRen txtJogDist1;
		private ecLabel lblJogDist6;
		private ecLabel lblJogDist5;
		private ecLabel lblJogDist4;
		private ecLabel lblJogDist3;
		private ecLabel lblJogDist2;
		private ecLabel lblJogDist1;
		private landaRen txtJogDist6;
		private landaRen txtJogDist5;
		private landaRen txtJogDist4;
		private ecRadioButton optJogDistContinuous;
		private ecRadioButton optJogDistShort;
		private ecRadioButton optJogDistMedium;
		private ecRadioButton optJogDistLong;
		private ecButton btnTeach;
		private ecComboBox cmbTeachPoints;
		private ecLabel lblPoint;
		private ecLabel lblJogPointFile;
		private ecButton btnExecuteMotion;
		private ecComboBox cmbMotionCmd;
		private ecLabel lblMotionCmd;
		private ecComboBox cmbSpeed;
		private ecLabel lblSpeed;
		private ecComboBox cmbJogMode;
		private ecLabel lblMode;
		private ecButton btnJogUp;
		private ecButton btnJogRight;
		private System.Windows.Forms.ImageList imgList;
		private ecButton btnJogLeft;
		private ecButton btnJogDown;
		private ecButton btnJogZMinus;
		private ecButton btnJogZPlus;
		private ecButton btnJogWPlus;
		private ecButton btnJogWMinus;
		private ecButton btnJogVPlus;
		private ecButton btnJogVMinus;
		private ecButton btnJogUPlus;
		private ecButton btnJogUMinus;
		private ecCheckBox chkShowDefinedPoints;
		private ecComboBox cmbPointFile;
		private ecLabel lblPointsPointFile;
		private UltraGrid dgArch;
		private ecLabel lblArchTitle;
		private ecButton btnClear;
		private ecButton btnDefaults;
		private ecButton btnRestore;
		private ecButton btnApply;
		private UltraGrid dgArms;
		private landaRen txtWeight;
		private ecLabel lblWeight;
		private ecRadioButton optWeightLbs;
		private ecRadioButton optWeightKg;
		private ecLabel lblLengthDesc;
		private ecLabel lblWeightDesc;
		private landaRen txtLength;
		private ecLabel lblLength;
		private ecLabel lblWeightTitle;
		private ecLabel lblInertiaUnits;
		private ecLabel lblEccentricityDesc;
		private ecLabel lblLoadInertiaDesc;
		private landaRen txtEccentricity;
		private ecLabel lblEccentricity;
		private landaRen txtLoadInertia;
		private ecLabel lblLoadInertia;
		private ecLabel lblInertiaTitle;
		private ecLabel lblEccentricityUnits;
		private ecButton btnToolWizard;
		private ecPointEditor dgPoints;
		/// <summary>
		/// Container for non-control components; it may be null, which is why ReleaseComponents
		/// checks it before disposing.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Public and writable by any caller; the constructor starts it at 0.
		/// </summary>
		public int ParentHwnd;
		/// <summary>
		/// Robot, RobotManager, Mode and RefreshSettingsOnActivate are public fields rather than
		/// properties, so assigning them runs no validation or change notification.
		/// </summary>
		public CRobot Robot;
		public CRobotManager RobotManager;
		public int Mode;
		public bool RefreshSettingsOnActivate;
		/// <summary>
		/// These static indexes are not assigned in the constructor, so they start at the int
		/// default of 0 and are shared by every instance of the form.
		/// </summary>
		private static int IMGINDEX_UP;
		private static int IMGINDEX_DOWN;
		private static int IMGINDEX_LEFT;
		private static int IMGINDEX_RIGHT;
		private static int IMGINDEX_CW;
		private static int IMGINDEX_CCW;
		private static int IMGINDEX_UP_EXEC;
		private static int IMGINDEX_DOWN_EXEC;
		/// <summary>
		/// The private bool flags from here down start as false, and the reference fields start as
		/// null, until some code assigns them.
		/// </summary>
		private bool m_activated;
		private bool m_btnEditPointVisible;
		private bool m_closing;
		private System.Windows.Forms.Button m_currJogButton;
		private int m_currJoint;
		private beldaNor.landaRen m_currTextBox;
		private bool m_dataChanged;
		private DataTable m_archDataTable;
		private DataTable m_armDataTable;
		private DataTable m_boxDataTable;
		private CPointFile m_currPointFile;
		/// <summary>
		/// Starts as null, so code that indexes it must run only after the array has been created.
		/// </summary>
		private float[] m_jogDists;
		private bool m_jogDistChanged;
		private bool m_jogInCycle;
		private Point m_jogUpLocation;
		private Point m_jogDownLocation;
		private Point m_jogLeftLocation;
		private Point m_jogRightLocation;
		private bool m_loaded;
		private bool m_loading;
		private bool m_mouseUp;
		private string m_pointListKeyBuf;
		private bool m_pointsChanged;
		private string m_readPosPrompt;
		private System.Drawing.Size m_size;
		private bool m_sizeNotSet;
		/// <summary>
		/// Typed as an array of the base TextBox, so it can hold any TextBox-derived control.
		/// </summary>
		private System.Windows.Forms.TextBox[] m_txtJogDist;
		private bool m_teachingTool;
		private System.Windows.Forms.ToolTip m_toolTip;
		private bool m_unloading;
		public frmRobotManager()
		{
			// Stays false until every step in the try block has finished, which lets the finally
			// block tell a completed construction from a failed one.
			bool bSuccess = false;

			try
			{
				// Creates and lays out every designer control; the later assignments run only
				// after this call returns without throwing.
				this.InitializeComponent();

				// Turns off the inherited find/replace capability for this form.
				this.CanFindReplace = false;
				// m_loaded, m_currPointFile and m_teachingTool are set to their default values
				// here, which makes the starting state explicit even though a new instance already
				// holds false and null.
				this.m_loaded = false;
				this.m_currPointFile = null;
				this.m_teachingTool = false;
				// Zero marks that no parent handle has been assigned yet; callers set the public
				// field after construction.
				this.ParentHwnd = 0;

				// Reached only when nothing above threw; setting the flag here is what stops the
				// finally block from disposing a good form.
				bSuccess = true;
			}
			finally
			{
				// When construction fails, the partly built form is disposed here and the
				// exception then continues to the caller, since there is no catch. For example, if
				// InitializeComponent throws, bSuccess is still false, Dispose(true) runs, and the
				// caller never gets a reference to the form.
				if (bSuccess == false) base.Dispose(true);
			}
		}
		#region Uneditable Functions
		// ==================================================
		// LOCAL METHODS
		// ==================================================

		private void ReleaseComponents()
		{
			// Container.Dispose disposes each component added to the container, so one call frees
			// all of them; the null check covers the case where no container was created.
			if (this.components != null)
				this.components.Dispose();
		}
		// ==================================================
		// OVERRIDDEN METHODS
		// ==================================================

		protected override void Dispose(bool disposing)
		{
			// disposing is true for an explicit Dispose call and false from a finalizer; managed
			// components are touched only in the first case, because during finalization they may
			// already have been collected.
			if (disposing)
			{
				// Runs before the base call so the form's own components are released while the
				// base form is still intact.
				this.ReleaseComponents();
			}
			// Called in both cases so the base classes can release their own handles and
			// resources; if this call were left out, base cleanup would never run.
			base.Dispose(disposing);
		}

		#endregion
	}
}
