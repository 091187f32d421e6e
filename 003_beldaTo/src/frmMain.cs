/*
 * Declares the main window's docking, toolbar, status bar, tree, grid, timer and editor controls,
 * and builds them in a guarded constructor. The constructor starts a stopwatch, hides the form,
 * runs the designer code and then resets the load and connection state. If any step throws, the
 * form is disposed before the exception leaves. DisposeComponents releases the designer's
 * component container.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Diagnostics = System.Diagnostics;

using ProgEditLibSh;
using PropGridLibSh;
using SimulatorLib;

namespace beldaTo
{
    public partial class frmMain : System.Windows.Forms.Form 
    {
        public Infragistics.Win.UltraWinDock.UltraDockManager dockMgrMain;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _frmMainUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _frmMainAutoHideControl;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Left;
        public Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbarMgrMain;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmMain_Toolbars_Dock_Area_Bottom;
        public AxProgEditLibSh.AxProgedit txtStatus;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
        private System.Windows.Forms.ImageList imgListMain;
        private System.Windows.Forms.TreeView treeExplorer;
        private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea2;
        private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow2;
        public Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusBar;
        private Infragistics.Win.UltraWinGrid.UltraGrid dgDummyPreloadGrid; // for faster loading of projects
        public System.Windows.Forms.Timer tmrOpenProject;
        public System.Windows.Forms.Timer tmrCommand;
        /// <summary>
        /// Designer container for non-visual components such as the timers and image list; it stays
        /// null if the designer code adds none.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Constructor

        public frmMain()
        {
            // Set true only as the last statement of the try block, so any exception before it
            // leaves it false and triggers cleanup in the finally block.
            bool ok = false;
            try 
            {
                // Start counting timer to see when the last command from RoboCIM arrives.
                m_cmdUpdateTime = new Diagnostics.Stopwatch();
                // Started before the designer code runs, so its elapsed time counts from
                // construction of the form.
                m_cmdUpdateTime.Start();

                //
                // NOTE: The following code is required by the Windows Form Designer
                // Do not modify the following code
                //
                this.SuspendLayout();
                // The form is set hidden before its controls are created, and stays hidden until
                // something sets Visible again.
                this.Visible = false;
                InitializeComponent();

                // These fields are assigned after InitializeComponent; m_activated and m_quit are
                // never set here and keep their default of false.
                m_init = false;
                m_loading = false;
                m_lastConnectionIndex = 0;
                ok = true;
            }
            finally
            {
                // Calls the Form base Dispose directly to release whatever was created before the
                // failure; the exception still propagates to the caller.
                if (!ok)
                    base.Dispose(true);
            }
        }
        #endregion

        #region Declarations
        public ecCore AppMain;
        /// <summary>
        /// Static, so shared by every instance, and zero until something assigns it.
        /// </summary>
        private static int IMGINDEX_FOLDEROPEN;
        private static int IMGINDEX_FOLDERCLOSED;
        private static int IMGINDEX_PROGRAM;
        private static int IMGINDEX_POINTS;
        private static int IMGINDEX_DEFPOINTS;
        private static int IMGINDEX_IOLABELS;
        private static int IMGINDEX_USERERRORS;
        private static int IMGINDEX_FUNCTION;

		private bool m_init; //Form_Load done?
		private bool m_loading; //currently loading a project?
		private bool m_activated; //Form_Activate done?
        private bool m_quit;  // end the application?
        private int m_lastConnectionIndex;  // B00306
        private System.Diagnostics.Stopwatch m_cmdUpdateTime;
        #endregion

        #region Initialisations

        /// <summary>
        /// Disposing the container also disposes every component it holds; a null container is
        /// skipped.
        /// </summary>
        private void DisposeComponents()
        {
            if( components != null )
                components.Dispose();
        }
        #endregion
	}
}
