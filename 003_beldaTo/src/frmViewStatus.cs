/*
 * Declares the state of a form for viewing status: controls built by the designer (a tree view, a
 * tab control whose pages hold grids, group boxes, labels, a point editor and a program editor)
 * and fields for a controller, a project, a status folder path and one DataTable for each status
 * area. The constructor runs InitializeComponent, which must finish before any control field is
 * used, because those fields stay null until then. Dispose releases the components container and
 * then hands off to the base Form.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;
using AxProgEditLibSh;
using SPELPARSERMODLib;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace beldaTo
{
	internal partial class frmViewStatus: System.Windows.Forms.Form
	{
		//*=========================================================================================
		//* Interface Routines
		//*=========================================================================================
		private System.Windows.Forms.TreeView treeStatus;
		/// <summary>
		/// Public, unlike the other control and state fields, so code outside the form can set or
		/// read it directly.
		/// </summary>
		public ecCore AppMain;
		private UltraTabControl tabStatus;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTabPageControl ultraTabPageControl2;
		private UltraTabPageControl ultraTabPageControl3;
		private UltraTabPageControl ultraTabPageControl4;
		private ecGroupBox gboxGeneral;
		private ecGroupBox gboxIO;
		private ecGroupBox gboxTasks;
		private ecGroupBox gboxRobot;
		private ecButton btnClose;
		private ecLabel lblStatusFolder;
		private landaRen txtStatusFolder;
		private ecButton btnStatusFolder;
		private UltraGrid dgTasks;
		private UltraGrid dgIO;
		private ecComboBox cmbIO;
		private ecPanel pan1;
		private ecRadioButton optWords;
		private ecRadioButton optBytes;
		private ecRadioButton optBits;
		private ImageList imgList;
		private UltraTabPageControl ultraTabPageControl5;
		private ecGroupBox gboxHistory;
		private UltraGrid dgHistory;
		private UltraTabPageControl ultraTabPageControl6;
		private ecGroupBox gboxIOInstalled;
		private UltraTabPageControl ultraTabPageControl7;
		private ecGroupBox gboxIORemote;
		private ecLabel lblFbusID;
		private ecLabel lblFbusType;
		private ecLabel lblFbusTypeLabel;
		private ecLabel lblFBusSlaveIDLabel;
		private UltraGrid dgInstalledIO;
		private ecLabel lblStatusDate;
		private ecLabel lblStatusDateLabel;
		private UltraTabPageControl ultraTabPageControl8;
		private UltraTabPageControl ultraTabPageControl9;
		private ecGroupBox gboxSourceFile;
		private ecGroupBox gboxPointFile;
		/// <summary>
		/// Public like AppMain, so other code can reach the point editor grid without going through
		/// the form's private members.
		/// </summary>
		public ecPointEditor dgPoints;
		private ecPanel panSourceFile;
		private UltraGrid dgRemoteIn;
		private UltraGrid dgRemoteOut;
		private UltraGrid dgRobot;
		private UltraGrid dgGeneral;
		private System.ComponentModel.IContainer components;
		private ecCheckBox chkHexValues;
		private AxProgedit txtEdit;
		private UltraTabPageControl ultraTabPageControl10;
		private ecGroupBox gboxController;
		private ecLabel lblControllerMsg;
		private UltraGrid dgController;
		private UltraTabPageControl ultraTabPageControl11;
		private UltraTabPageControl ultraTabPageControl12;
		private ecGroupBox gboxRobotGeneral;
		private ecLabel lblRobotGenMsg;
		private UltraGrid dgRobotGeneral;
		private ecLabel lblRobotGen;
		private ecGroupBox gboxRobotJoint;
		private ecLabel lblRobotJoint;
		private ecLabel lblRobotJointMsg;
		private UltraGrid dgRobotJoint;

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true, which is the explicit
			// Dispose path, not finalization.
			if(disposing)
			{
				// The container can be null when the designer created no component that needs it,
				// so this check keeps Dispose from throwing.
				if (components != null)
				{
					components.Dispose();
				}
			}
			
			// Runs whether or not disposing is true, so the Form's own handle and resources are
			// released on either path.
			base.Dispose(disposing);
		}
	

		//*========================================================================================
		//* Section: class level definitions and variables
		//*========================================================================================
		
		//*=============================
		//* Variables
		//*=============================
		private CController m_controller;
		private string m_currFileName;
		/// <summary>
		/// Holds SErrHist structs, a type nested in frmSystemHistory, next to m_historyDataTable
		/// for the same history area.
		/// </summary>
		private frmSystemHistory.SErrHist[] m_historyArray;
		private bool m_loading;
		private CProject m_project;
		private string m_projectFile;
		private string m_statusPath;
		
		//	statuses
		private DataTable m_generalDataTable;
		/// <summary>
		/// Each status area (general, history, IO, remote in and out, robot, tasks) gets its own
		/// DataTable, so any of them can be refilled without touching the others.
		/// </summary>
		private DataTable m_historyDataTable;
		private DataTable m_ioDataTable;
		private CIOStatus m_ioStatus;
		private int m_maintJointNumber;
		private DataTable m_remoteInDataTable;
		private DataTable m_remoteOutDataTable;
		private DataTable m_robotDataTable;
		/// <summary>
		/// Kept apart from m_robotName and m_robotType, so code can test whether a robot is present
		/// before it reads those two fields.
		/// </summary>
		private bool m_robotExists;

		private string m_robotName;
		private ERobotType m_robotType;
		private DataTable m_taskDataTable;
		
		//*=============================
		//* Constants
		//*=============================

		//	Images in the Image List
		private static int IMGINDEX_FOLDEROPEN;
		/// <summary>
		/// These image list indexes are static, so every open instance of this form shares one set
		/// of values.
		/// </summary>
		private static int IMGINDEX_FOLDERCLOSED;
		private static int IMGINDEX_PROGRAM;
		private static int IMGINDEX_POINTS;
		private static int IMGINDEX_DEFPOINTS;
		private static int IMGINDEX_IOLABELS;
		private static int IMGINDEX_USERERRORS;
		private static int IMGINDEX_FUNCTION;
		
		//*=========================================================================================
		//* Initializing the UI
		//*=========================================================================================
		public frmViewStatus()
		{
			// 
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
	}

}
