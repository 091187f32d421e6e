/*
 * Shows and edits a project's properties in a dialog that pairs a navigation tree on the left with
 * a tab control whose tab keys match the tree node names. When the form loads, each Load method
 * copies one group of settings from AppMain into the controls. During that time m_loading keeps
 * the change handlers from recording edits. After loading, edits go through DataChanged, which
 * enables Apply and Restore and sets m_dataChanged. While that flag is set, switching tabs,
 * selecting another tree node or closing the form is refused with a warning. Apply and Restore act
 * only on the selected tab and choose a Save or Load method by tab index, so the tab order built
 * in InitializeComponent must match those switch statements.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

//Needed for project properties form
using Infragistics.Win.UltraWinGrid;
using beldaNor;
using System.Data;

namespace beldaTo
{
    internal partial class frmProjectProps : System.Windows.Forms.Form
    {
        #region Class Global Data
        /// <summary>
        /// Application object that every Load and Save method reads and writes. It must be set
        /// before the form loads, because frmProjectProps_Load uses it at once.
        /// </summary>
        public ecCore AppMain;

        /// <summary>
        /// Set by DataChanged and by the font button. Cleared by a successful Apply, by Restore and
        /// at the end of loading. IsApplyRestoreNeeded blocks navigation while it is true.
        /// </summary>
        private bool m_dataChanged;
        /// <summary>
        /// True only inside frmProjectProps_Load, so that filling the controls there is not counted
        /// as an edit.
        /// </summary>
        private bool m_loading;
        /// <summary>
        /// Working copy of the operator window font. It is created in frmProjectProps_Load before
        /// LoadOprWinGeneral copies the project font into it, changed by the font button, and
        /// copied back to the project only by SaveOprWinGeneral.
        /// </summary>
        private CMyFont m_oprFont;
        private bool m_robotMgrChanged;

        #endregion


        #region Class Initialization and Destruction

        /// <summary>
        /// If InitializeComponent throws, initialized stays false and the finally block disposes
        /// the partly built form before the exception propagates. On success the finally block does
        /// nothing.
        /// </summary>
        public frmProjectProps()
        {
            bool initialized = false;
            try
            {
                // ***This call is required by the Windows Form Designer.
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the navigation tree. Each leaf's key is also the key of a tab in tabProps, which
        /// treeProps_AfterSelect uses to pick the tab. The grouping nodes OprSettings and OprWin
        /// have no tab of their own and are redirected there.
        /// </summary>
        private void InitTree()
        {
            System.Windows.Forms.TreeNode node = null;			// Create the nodes.
            System.Windows.Forms.TreeNode parentNode = null;	// Create the nodes.

            node = null;

            //Project
            treeProps.Nodes.Add("ProjectGeneral", CCaptions.GetCaption(536));
            // In simple mode the controller files node is left out of the tree, although its tab
            // still exists in tabProps.
            if (!ecCore.SimpleMode)
                treeProps.Nodes.Add("ControllerFiles", CCaptions.GetCaption(537));
            treeProps.Nodes.Add("Compiler", CCaptions.GetCaption(3233));
            
            // operator windows settings
            parentNode = treeProps.Nodes.Add("OprSettings", CCaptions.GetCaption(538));

            node = parentNode.Nodes.Add("OprWin", CCaptions.GetCaption(152));
            node.Nodes.Add("OprWinGeneral", CCaptions.GetCaption(153));
            node.Nodes.Add("OprWinControls", CCaptions.GetCaption(154));

            node = parentNode.Nodes.Add("OprRobotMgr", CCaptions.GetCaption(155));

            node = parentNode.Nodes.Add("OprIOMonitor", CCaptions.GetCaption(174));

            // The vision and GUI builder nodes appear only outside simple mode and when that
            // feature is enabled. LoadVision and LoadGUIBuilder fill their pages under the same
            // enabled checks.
            if (!ecCore.SimpleMode && AppMain.VisionGuide.Enabled)
                treeProps.Nodes.Add("Vision", CCaptions.GetCaption(3161));

            if (!ecCore.SimpleMode && AppMain.GUIBuilder.Enabled)
                treeProps.Nodes.Add("GUIBuilder", CCaptions.GetCaption(3280));
        }

        /// <summary>
        /// Binds dgNetworkCameras to a new three-column DataTable, formats the columns, then fills
        /// the rows through LoadNetworkCameraGrid. Only LoadVision calls it, and only when vision
        /// is enabled.
        /// </summary>
        private void InitNetworkCameraGrid()
        {
            //network camera num
            UltraGridColumn col;
            DataColumn dc;

            Infragistics.Win.Appearance cellApp = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance dataApp = new Infragistics.Win.Appearance();

            beldaNor.Utils.InitGridAppearance(dgNetworkCameras);

            DataTable dtNetworkCameras = new DataTable("TableNetworkCameras");

            dc = new DataColumn("CameraNum", typeof(Int32));
            dtNetworkCameras.Columns.Add(dc);

            dc = new DataColumn("Name", typeof(string));
            dtNetworkCameras.Columns.Add(dc);

            dc = new DataColumn("ProjectNum", typeof(string));
            dtNetworkCameras.Columns.Add(dc);

            dgNetworkCameras.DataSource = dtNetworkCameras;

            // Binding the DataTable creates band 0 with one grid column per table column, in the
            // same order.
            UltraGridBand band1 = dgNetworkCameras.DisplayLayout.Bands[0];

            cellApp.TextHAlign = Infragistics.Win.HAlign.Center;
            cellApp.TextVAlign = Infragistics.Win.VAlign.Middle;

            dataApp.TextHAlign = Infragistics.Win.HAlign.Left;
            dataApp.TextVAlign = Infragistics.Win.VAlign.Middle;

            // Columns are addressed by position, so the DataTable column order above (CameraNum,
            // Name, ProjectNum) must stay as it is. SavteltaVik also reads the project number from
            // Cells[2].
            col = band1.Columns[0];
            col.CellAppearance = cellApp;
            // Widths pass through ScaleX. The camera number and name columns are set to NoEdit,
            // leaving the project number as the only editable column.
            col.Width = beldaNor.Utils.ScaleX(50);
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(3143);

            col = band1.Columns[1];
            col.Width = beldaNor.Utils.ScaleX(95);
            col.CellAppearance = dataApp;
            col.CellActivation = Activation.NoEdit;
            col.Header.Caption = CCaptions.GetCaption(3144);
            col.MaxLength = 16;

            // The Projects value list holds the choices 1 and 2, because the loop runs for i = 1
            // and i = 2. The project number drop-down therefore offers only those values, and the
            // cell text parses as an integer in SavteltaVik.
            dgNetworkCameras.DisplayLayout.ValueLists.Add("Projects");
            for (int i = 1; i < 3; i++)
            {
                Infragistics.Win.ValueListItem listItem = new Infragistics.Win.ValueListItem();
                listItem.DataValue = i;
                listItem.DisplayText = i.ToString();
                dgNetworkCameras.DisplayLayout.ValueLists["Projects"].ValueListItems.Add(listItem);
            }
            col = band1.Columns[2];
            col.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            col.Width = beldaNor.Utils.ScaleX(95);
            col.CellAppearance = dataApp;
            col.Header.Caption = CCaptions.GetCaption(3160);
            col.ValueList = dgNetworkCameras.DisplayLayout.ValueLists["Projects"];

            // Headers reuse the centred appearance that is also used for the camera number cells.
            dgNetworkCameras.DisplayLayout.Override.HeaderAppearance = cellApp;
            dgNetworkCameras.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            dgNetworkCameras.DisplayLayout.MaxColScrollRegions = 1;
            dgNetworkCameras.DisplayLayout.MaxRowScrollRegions = 1;
            dgNetworkCameras.DisplayLayout.Scrollbars = Scrollbars.Default;

            // Column moving, swapping and sizing, and all selection, are switched off, so the
            // positional column indexes used elsewhere stay fixed.
            dgNetworkCameras.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            dgNetworkCameras.DisplayLayout.Override.AllowColSizing = AllowColSizing.None;
            dgNetworkCameras.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            dgNetworkCameras.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgNetworkCameras.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgNetworkCameras.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            dgNetworkCameras.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;

            // This later setting replaces the Default value set above, so the grid ends up with
            // horizontal scrolling only.
            dgNetworkCameras.DisplayLayout.Scrollbars = Scrollbars.Horizontal;
            // Filling happens last, after DataSource has become the DataTable, because
            // LoadNetworkCameraGrid casts DataSource to DataTable.
            LoadNetworkCameraGrid();
        }

        /// <summary>
        /// Decides whether navigation must be blocked. With no selected tab it returns false. With
        /// unsaved edits it shows a warning and returns true, so the caller cancels the tab change,
        /// tree selection or form close. Otherwise it returns false. The user must press Apply or
        /// Restore to clear m_dataChanged before moving on.
        /// </summary>
        private bool IsApplyRestoreNeeded()
        {
            bool fApplyRestoreNeeded;

            if (tabProps.SelectedTab == null)
            {
                fApplyRestoreNeeded = false;
            }
            else if (m_dataChanged)
            {
                ecCore.MsgBox(CCaptions.GetCaption(321), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                fApplyRestoreNeeded = true;
            }
            else
            {
                fApplyRestoreNeeded = false;
            }
            return fApplyRestoreNeeded;
        }

        /// <summary>
        /// Fills the compiler version list. Entry 0 is a caption for no emulation, followed by each
        /// non-empty version reported by the parser. emuIndex counts only the non-empty entries, so
        /// it equals each version's position in the combo box. For example, versions {"", "A", "B"}
        /// give the items None, A at index 1 and B at index 2, and a project set to "B" selects
        /// index 2.
        /// </summary>
        private void LoadCompilerSettings()
        {
            string[] versions = null;

            AppMain.Parser.GetEmulatedVersions(ref versions);

            // Clearing the items also resets SelectedIndex to -1, which the check after the loop
            // relies on.
            cmbCompilerVersion.Items.Clear();
            cmbCompilerVersion.Items.Add(CCaptions.GetCaption(3248));

            for (int i = 0, emuIndex = 1; i < versions.Length; i++)
            {
                if (string.IsNullOrEmpty(versions[i]) == false)
                {
                    cmbCompilerVersion.Items.Add(versions[i]);
                    if (AppMain.Project.ParserEmulationVersion == versions[i])
                    {
                        cmbCompilerVersion.SelectedIndex = emuIndex;
                    }
                    ++emuIndex;
                }
            }
            // No listed version matched the project's setting; an empty setting never matches
            // because empty versions are skipped. The no-emulation entry is selected instead.
            if (cmbCompilerVersion.SelectedIndex < 0)
            {
                cmbCompilerVersion.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists the program files and then the include files, each checked according to its
        /// StoreInController flag. The list is sorted, so positions do not follow the project's
        /// order, and SaveControllerFiles matches entries back by file name object.
        /// </summary>
        private void LoadControllerFiles()
        {
            CIncludeFile includeFile = null;
            CProgramFile progFile = null;

            // CheckOnClick makes a single click toggle a box. Each toggle raises ItemCheck, which
            // marks the data as changed once loading is over.
            chkListControllerFiles.CheckOnClick = true;
            chkListControllerFiles.Items.Clear();
            foreach (CProgramFile prog in AppMain.Project.ProgramFiles)
            {
                progFile = (CProgramFile)prog;
                chkListControllerFiles.Items.Add(progFile.FileName, progFile.StoreInController);
            }

            foreach (CIncludeFile inc in AppMain.Project.IncludeFiles)
            {
                includeFile = (CIncludeFile)inc;
                chkListControllerFiles.Items.Add(includeFile.FileName, includeFile.StoreInController);
            }

        }

        /// <summary>
        /// Fills the startup form list with None at index 0, followed by the GUI forms sorted by
        /// name. It then selects the current startup form and shows the help file path. It returns
        /// at once when the GUI builder is disabled.
        /// </summary>
        private void LoadGUIBuilder()
        {
            int i;
            int startupIndex = 0;
            List<beldaNor.SListItem> forms = null;
            beldaNor.SListItem listItem = null;

            if (!AppMain.GUIBuilder.Enabled)
                return;

            // Sorting is turned off so None stays first and the rest keep the order produced by
            // forms.Sort.
            cmbForms.Sorted = false;

            cmbForms.Items.Clear();
            cmbForms.Items.Add("None");
            forms = new List<beldaNor.SListItem>();

            // The Forms collection is indexed from 1. Each list item keeps that index as its
            // Value, so a selection can be mapped back to its form after sorting.
            for (i = 1; i <= AppMain.GUIBuilder.GUI.Forms.Count; ++i)
            {
                forms.Add(new beldaNor.SListItem(AppMain.GUIBuilder.GUI.Forms[i].Name, i));
            }

            //alphabetize the Forms
            forms.Sort(beldaNor.SListItem.CompareByText);

            for (i = 0; i < forms.Count; ++i)
            {
                cmbForms.Items.Add(forms[i]);
            }

            //set the form dialogs to the startup form
            for (i = 1; i < cmbForms.Items.Count; ++i)
            {
                // The loop starts at 1 to skip None. Example: forms 1 and 2 named Zeta and Alpha
                // sort to Alpha (Value 2) at index 1 and Zeta (Value 1) at index 2; if form 1 is
                // the startup form, index 2 is selected. With no startup form, startupIndex stays
                // 0 and None is selected.
                listItem = (beldaNor.SListItem)cmbForms.Items[i];
                if (AppMain.GUIBuilder.GUI.Forms[listItem.Value].IsStartupForm)
                {
                    startupIndex = i;
                    break;
                }
            }
            cmbForms.SelectedIndex = startupIndex;

            txtHelpFile.Text = AppMain.GUIBuilder.GUI.HelpFile;
        }


        /// <summary>
        /// Shows four view names: one caption for the first, then a second caption formatted with
        /// 1, 2 and 3 for the rest. Each is checked from OprIOMonitor.Tabs. Tabs must have no more
        /// than four entries, because SetItemChecked is called for every one of its indexes.
        /// </summary>
        private void LoadIOMonitor()
        {
            int i;

            chkListIOMonitorTabs.CheckOnClick = true;
            chkListIOMonitorTabs.Items.Clear();
            //add the tab names
            chkListIOMonitorTabs.Items.Add(CCaptions.GetCaption(606));

            for (i = 1; i < 4; i++)
            {
                chkListIOMonitorTabs.Items.Add(string.Format(CCaptions.GetCaption(607), i));
            }

            for (i = 0; i < AppMain.Project.OprIOMonitor.Tabs.GetLength(0); i++)
            {
                chkListIOMonitorTabs.SetItemChecked(i, AppMain.Project.OprIOMonitor.Tabs[i]);
            }

            chkAllowChangeOutputs.Checked = AppMain.Project.OprIOMonitor.AllowChangeOutputs;
        }

        /// <summary>
        /// Copies the five button flags into their check boxes and rebuilds the program grid from
        /// the project.
        /// </summary>
        private void LoadOprWinControls()
        {
            chkPauseContinue.Checked = AppMain.Project.OprWinSettings.PauseContButtons;
            chkRobotManager.Checked = AppMain.Project.OprWinSettings.RobotMgrButton;
            chkIOMonitor.Checked = AppMain.Project.OprWinSettings.IOMonitorButton;
            chkSystemHistory.Checked = AppMain.Project.OprWinSettings.SysHistButton;
            chkSimulator.Checked = AppMain.Project.OprWinSettings.SimulatorButton;

            InitOperatorProgramsGrid();
        }

        private void LoadOprWinGeneral()
        {
            // The font is copied into m_oprFont rather than shared, so changes made through the
            // font button stay local until Apply.
            m_oprFont.Copy(AppMain.Project.OprWinSettings.Font);
            txtWindowTitle.Text = AppMain.Project.OprWinSettings.Title;	//get project operator window title
            // A WinState of 0 selects Normal and any other value selects Maximized.
            // SaveOprWinGeneral writes back only 0 or 1.
            if (AppMain.Project.OprWinSettings.WinState == 0)  //Normal
            {
                optWinSizeNormal.Checked = true;
            }
            else
            {
                optWinSizeMax.Checked = true;
            }

            UpdateFontLabel(m_oprFont, lblOprFont);
            // In simple mode the vision box is hidden, and with vision disabled it is greyed out.
            // In both cases its Checked state is not loaded from the project, yet
            // SaveOprWinGeneral still writes that state to DisplayVision.
            if (ecCore.SimpleMode)
            {
                chkOprVisionDisplay.Visible = false;
            }
            else
            {
                if (AppMain.VisionGuide.Enabled)
                {
                    chkOprVisionDisplay.Checked = AppMain.Project.OprWinSettings.DisplayVision;
                }
                else
                {
                    chkOprVisionDisplay.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Name, creation time and modification time are display-only labels. Version, description
        /// and notes are editable, and they are the only fields SaveProjectGeneral writes back.
        /// </summary>
        private void LoadProjectGeneral()
        {
            //Project General Settings
            lblName.Text = AppMain.Project.Name;
            lblCreated.Text = AppMain.Project.Created;
            lblLastMod.Text = AppMain.Project.LastModified;

            txtVersion.Text = AppMain.Project.Version;
            txtDescription.Text = AppMain.Project.Description;
            txtNotes.Text = AppMain.Project.Notes;
        }

        /// <summary>
        /// Rebuilds the operator Robot Manager tree. Each top node is a page whose position in the
        /// tree equals its index in OprRobotMgr.Tabs. Its child nodes are that page's options,
        /// keyed by the names SaveRobotMgr switches on.
        /// </summary>
        private void LoadRobotMgr()
        {
            System.Windows.Forms.TreeNode parentChild1 = null;
            System.Windows.Forms.TreeNode parentChild2 = null;

            // Clearing first lets Restore call this again without duplicating nodes. Setting
            // Checked raises AfterCheck, which reaches DataChanged. During load m_loading
            // suppresses that, and btnRestore_Click resets the flags after reloading.
            treeRobotMgr.Nodes.Clear();

            //node 0
            parentChild1 = treeRobotMgr.Nodes.Add("ControlPanelTab", CCaptions.GetCaption(2832));
            parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[0];
            parentChild2 = parentChild1.Nodes.Add("AllowSFree", CCaptions.GetCaption(2845));
            parentChild2.Checked = AppMain.Project.OprRobotMgr.AllowSFree;
            parentChild2 = parentChild1.Nodes.Add("AllowHome", CCaptions.GetCaption(2846));
            parentChild2.Checked = AppMain.Project.OprRobotMgr.AllowHome;

            //node 1
            parentChild1 = treeRobotMgr.Nodes.Add("JogTab", CCaptions.GetCaption(2833));
            parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[1];
            parentChild2 = parentChild1.Nodes.Add("AllowTeach", CCaptions.GetCaption(2847));
            parentChild2.Checked = AppMain.Project.OprRobotMgr.AllowTeach;
            parentChild2 = parentChild1.Nodes.Add("TeachDefinedOnly", CCaptions.GetCaption(3050));
            parentChild2.Checked = AppMain.Project.OprRobotMgr.TeachDefinedOnly;
            parentChild2 = parentChild1.Nodes.Add("PromptNewPointInfo", CCaptions.GetCaption(3048));
            parentChild2.Checked = AppMain.Project.OprRobotMgr.PromptNewPointInfo;
            parentChild2 = parentChild1.Nodes.Add("AllowMotionCmds", CCaptions.GetCaption(2848));
            parentChild2.Checked = AppMain.Project.OprRobotMgr.AllowMotionCmds;

            //node 2
            parentChild1 = treeRobotMgr.Nodes.Add("PointsTab", CCaptions.GetCaption(2834));
            parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[2];
            parentChild2 = parentChild1.Nodes.Add("AllowEditPoints", CCaptions.GetCaption(2849));
            parentChild2.Checked = AppMain.Project.OprRobotMgr.AllowEditPoints;
            parentChild2 = parentChild1.Nodes.Add("AllowDeletePoints", CCaptions.GetCaption(2850));
            parentChild2.Checked = AppMain.Project.OprRobotMgr.AllowDeletePoints;

            // Pages 3 to 14 exist only outside simple mode. In simple mode the tree has three
            // pages, and SaveRobotMgr leaves Tabs[3] and later entries untouched.
            if (!ecCore.SimpleMode)
            {
                //node 3
                parentChild1 = treeRobotMgr.Nodes.Add("ArchTab", CCaptions.GetCaption(2835));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[3];

                //node 4
                parentChild1 = treeRobotMgr.Nodes.Add("LocalsTab", CCaptions.GetCaption(2836));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[4];

                //node 5
                parentChild1 = treeRobotMgr.Nodes.Add("ToolsTab", CCaptions.GetCaption(2837));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[5];

                //node 6
                parentChild1 = treeRobotMgr.Nodes.Add("ArmsTab", CCaptions.GetCaption(2838));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[6];

                //node 7
                parentChild1 = treeRobotMgr.Nodes.Add("ECPTab", CCaptions.GetCaption(2839));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[7];

                //node 8
                parentChild1 = treeRobotMgr.Nodes.Add("BoxesTab", CCaptions.GetCaption(3250));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[8];

                //node 9
                parentChild1 = treeRobotMgr.Nodes.Add("PlanesTab", CCaptions.GetCaption(3251));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[9];

                //node 10
                parentChild1 = treeRobotMgr.Nodes.Add("WeightTab", CCaptions.GetCaption(2840));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[10];

                //node 11
                parentChild1 = treeRobotMgr.Nodes.Add("InertiaTab", CCaptions.GetCaption(2841));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[11];

                //node 12
                parentChild1 = treeRobotMgr.Nodes.Add("XYZLimTab", CCaptions.GetCaption(2842));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[12];

                //node 13
                parentChild1 = treeRobotMgr.Nodes.Add("RangeTab", CCaptions.GetCaption(2843));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[13];

                //node 14
                parentChild1 = treeRobotMgr.Nodes.Add("HomeConfigTab", CCaptions.GetCaption(2844));
                parentChild1.Checked = AppMain.Project.OprRobotMgr.Tabs[14];
            }
        }

        /// <summary>
        /// Replaces every row with one row per network camera. The camera collection is indexed
        /// from 1, so row 0 holds camera 1 and CameraNum shows that 1-based number. DataSource must
        /// already be the DataTable set by InitNetworkCameraGrid.
        /// </summary>
        private void LoadNetworkCameraGrid()
        {
            int i;
            DataRow dr = null;
            DataTable dt = null;

            dt = (DataTable)dgNetworkCameras.DataSource;
            dt.Rows.Clear();

            for (i = 1; i <= AppMain.VisionGuide.NetworkCameras.Count; i++)
            {
                dr = dt.NewRow();
                dr["CameraNum"] = i;
                dr["Name"] = AppMain.VisionGuide.NetworkCameras[i].Name;
                dr["ProjectNum"] = AppMain.VisionGuide.NetworkCameras[i].ProjectNumber;
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// The grid is built only when vision is enabled, and RestorteltaVik depends on that.
        /// </summary>
        private void LoadVision()
        {
            if (AppMain.VisionGuide.Enabled)
            {
                InitNetworkCameraGrid();
            }
        }

        /// <summary>
        /// Refills the grid from the cameras' stored project numbers, dropping any drop-down
        /// changes that were not applied.
        /// </summary>
        private void RestorteltaVik()
        {
            LoadNetworkCameraGrid();
        }

        /// <summary>
        /// Index 0 is the no-emulation entry and maps to an empty string; any other index uses the
        /// item's text as the version. When the choice equals the project's current version,
        /// ignoring case, nothing is saved and the method returns true.
        /// </summary>
        private bool SaveCompilerSettings()
        {
            string ver;
            bool fSuccessful = true;

            if (cmbCompilerVersion.SelectedIndex == 0)//none
            {
                ver = "";
            }
            else
            {
                ver = cmbCompilerVersion.SelectedItem.ToString();
            }

            if (string.Compare(ver, AppMain.Project.ParserEmulationVersion, StringComparison.OrdinalIgnoreCase) != 0)
            {
                // A new version is stored in both the project and the parser. The project is then
                // flagged for rebuild and saved, a build is started and the program files are
                // redrawn. The method returns the result of the save.
                AppMain.Project.ParserEmulationVersion = ver;
                AppMain.Parser.SpelParser.EmulatedVersion2 = ver;       //it also selects that emulated version
                AppMain.Project.RebuildRequired = true;
                fSuccessful = AppMain.Project.SaveProjectFile();
                AppMain.EnableProjectBuild(true);
                AppMain.Project.RedrawProgramFiles();
            }

            return fSuccessful;
        }

        /// <summary>
        /// Copies each check box back to the matching program or include file's StoreInController
        /// flag. It then flags a rebuild and the clearing of the controller project, saves, and
        /// starts a build. It returns true whatever SaveProjectFile reports.
        /// </summary>
        private bool SaveControllerFiles()
        {
            int i;
            bool fSuccessful;
            CIncludeFile includeFile = null;
            CProgramFile progFile = null;
            bool match;

            for (i = 0; i < chkListControllerFiles.Items.Count; i++)
            {
                match = false;
                foreach (CProgramFile prog in AppMain.Project.ProgramFiles)
                {
                    progFile = (CProgramFile)(prog);
                    // The cast makes this a reference comparison, so it matches only when FileName
                    // returns the same object that LoadControllerFiles added to the list. A file
                    // found among the program files is not searched for again among the include
                    // files.
                    if ((object)progFile.FileName == chkListControllerFiles.Items[i])
                    {
                        progFile.StoreInController = chkListControllerFiles.GetItemChecked(i);
                        match = true;
                        break;
                    }
                }
                if (!match)
                {
                    foreach (CIncludeFile inc in AppMain.Project.IncludeFiles)
                    {
                        includeFile = (CIncludeFile)(inc);
                        if ((object)includeFile.FileName == chkListControllerFiles.Items[i])
                        {
                            includeFile.StoreInController = chkListControllerFiles.GetItemChecked(i);
                            break;
                        }
                    }
                }
            }

            AppMain.Project.RebuildRequired = true;
            AppMain.Project.ClearControllerProject = true;
            AppMain.Project.SaveProjectFile();
            AppMain.EnableProjectBuild(true);
            fSuccessful = true;


            return fSuccessful;
        }

        private bool SaveGUIBuilder()
        {
            bool fDataSuccessfullySaved = true;

            // Index 0 (None) stores startup form 0. Any other choice looks up the form by its
            // displayed name, cmbForms.Text, and stores its FormNumber.
            if (cmbForms.SelectedIndex == 0)
            {
                AppMain.GUIBuilder.GUI.StartupForm = 0;
            }
            else
            {
                AppMain.GUIBuilder.GUI.StartupForm = AppMain.GUIBuilder.GUI.Forms[cmbForms.Text].FormNumber;
            }

            AppMain.GUIBuilder.GUI.HelpFile = txtHelpFile.Text;

            if (!AppMain.GUIBuilder.GUI.Changed)
            {
                fDataSuccessfullySaved = AppMain.GUIBuilder.GUI.SaveProjectSettings();
            }

            return fDataSuccessfullySaved;
        }

        // The project's main programs, each with the box that offers it in the operator window.
        private void InitOperatorProgramsGrid()
        {
            DataTable table = new DataTable("TablePrograms");

            table.Columns.Add("Enabled", typeof(bool));
            table.Columns.Add("Program", typeof(string));
            foreach (CProject.SOprProgram program in AppMain.Project.OprWinSettings.Programs)
            {
                // Rows are added in the order of Programs, which SaveOprWinControls relies on to
                // write row i back to Programs[i].
                table.Rows.Add(program.Enabled, program.Name);
            }
            dgOperatorPrograms.DataSource = table;
            // The program name column is disabled so only the Enabled check box can be changed.
            dgOperatorPrograms.DisplayLayout.Bands[0].Columns[1].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
        }

        private bool SaveOprWinControls()
        {
            DataTable table = (DataTable)dgOperatorPrograms.DataSource;

            AppMain.Project.OprWinSettings.PauseContButtons = chkPauseContinue.Checked;
            AppMain.Project.OprWinSettings.RobotMgrButton = chkRobotManager.Checked;
            AppMain.Project.OprWinSettings.IOMonitorButton = chkIOMonitor.Checked;
            AppMain.Project.OprWinSettings.SysHistButton = chkSystemHistory.Checked;
            AppMain.Project.OprWinSettings.SimulatorButton = chkSimulator.Checked;
            // UpdateData commits a cell that is still being edited into the DataTable, so the last
            // check box click is included in the loop below.
            dgOperatorPrograms.UpdateData();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                AppMain.Project.OprWinSettings.Programs[i].Enabled = (bool)table.Rows[i]["Enabled"];
            }
            return AppMain.Project.SaveProjectFile();
        }

        // The tree holds the pages in tab order, each with its options (see LoadRobotMgr).
        private bool SaveRobotMgr()
        {
            // Only the page checks and the listed option names are written; any other option node
            // name is ignored.
            CProject.SOprRobotMgr settings = AppMain.Project.OprRobotMgr;

            foreach (System.Windows.Forms.TreeNode page in treeRobotMgr.Nodes)
            {
                // page.Index is the node's position among the top-level nodes, which LoadRobotMgr
                // keeps equal to its Tabs index.
                settings.Tabs[page.Index] = page.Checked;
                foreach (System.Windows.Forms.TreeNode option in page.Nodes)
                {
                    switch (option.Name)
                    {
                        case "AllowSFree": settings.AllowSFree = option.Checked; break;
                        case "AllowHome": settings.AllowHome = option.Checked; break;
                        case "AllowTeach": settings.AllowTeach = option.Checked; break;
                        case "TeachDefinedOnly": settings.TeachDefinedOnly = option.Checked; break;
                        case "PromptNewPointInfo": settings.PromptNewPointInfo = option.Checked; break;
                        case "AllowMotionCmds": settings.AllowMotionCmds = option.Checked; break;
                        case "AllowEditPoints": settings.AllowEditPoints = option.Checked; break;
                        case "AllowDeletePoints": settings.AllowDeletePoints = option.Checked; break;
                    }
                }
            }
            return AppMain.Project.SaveProjectFile();
        }

        /// <summary>
        /// Writes one check per entry of OprIOMonitor.Tabs, reading the list item at the same
        /// index. The list built in LoadIOMonitor must therefore have at least as many items.
        /// </summary>
        private bool SaveIOMonitor()
        {
            for (int i = 0; i < AppMain.Project.OprIOMonitor.Tabs.Length; i++)
            {
                AppMain.Project.OprIOMonitor.Tabs[i] = chkListIOMonitorTabs.GetItemChecked(i);
            }
            AppMain.Project.OprIOMonitor.AllowChangeOutputs = chkAllowChangeOutputs.Checked;
            return AppMain.Project.SaveProjectFile();
        }

        /// <summary>
        /// Writes the font, title, window state and vision flag, then saves. It returns true
        /// whatever SaveProjectFile reports.
        /// </summary>
        private bool SaveOprWinGeneral()
        {
            //Always save font
            AppMain.Project.OprWinSettings.Font.Copy(m_oprFont);
            AppMain.Project.OprWinSettings.Title = txtWindowTitle.Text;
            if (optWinSizeNormal.Checked)
            {
                AppMain.Project.OprWinSettings.WinState = 0;
            }
            else
            {
                AppMain.Project.OprWinSettings.WinState = 1;
            }
            AppMain.Project.OprWinSettings.DisplayVision = chkOprVisionDisplay.Checked;
            AppMain.Project.SaveProjectFile();
            return true;
        }

        /// <summary>
        /// Writes only the three editable fields. The result of SaveProjectFile is not passed on,
        /// so this always returns true.
        /// </summary>
        private bool SaveProjectGeneral()
        {
            AppMain.Project.Version = txtVersion.Text;
            AppMain.Project.Description = txtDescription.Text;
            AppMain.Project.Notes = txtNotes.Text;

            AppMain.Project.SaveProjectFile();

            return true;
        }

        /// <summary>
        /// Parses the project number shown in column 2 of each grid row and stores it in the
        /// matching camera. Row i belongs to camera j = i + 1 because the collection is 1-based.
        /// For example, if row 0 shows 2 while camera 1 holds 1, camera 1 is set to 2 and changed
        /// becomes true.
        /// </summary>
        private bool SavteltaVik()
        {
            bool changed = false;
            int i, j, k;

            for (i = 0, j = 1; i < AppMain.VisionGuide.NetworkCameras.Count; i++, j++)
            {
                k = int.Parse(dgNetworkCameras.Rows[i].Cells[2].Text);
                if (AppMain.VisionGuide.NetworkCameras[j].ProjectNumber != k)
                {
                    changed = true;
                    AppMain.VisionGuide.NetworkCameras[j].ProjectNumber = k;
                }
            }
            // Any change closes the vision guide and the operator window, marks the .vis file to
            // be sent, and starts a rebuild, which the send requires.
            if (changed)
            {
                AppMain.VisionGuide.Close();                   //close vision guide
                AppMain.RunWindow.Close();                  //close operator interface
                AppMain.Project.NetworkCamerasUpdated = false;
                AppMain.Project.SendVisFileToController = true;                 //this send .vis file as well
                AppMain.Project.RebuildRequired = true;          //must be on when .vis file is to be send
                AppMain.EnableProjectBuild(true);               //start the build
            }

            // The project file is saved whether or not any camera changed, and the method reports
            // success either way.
            AppMain.Project.SaveProjectFile();

            return true;
        }

        /// <summary>
        /// Shows the font as its name, then its size, then pt, for example Courier New, 10 pt.
        /// </summary>
        private void UpdateFontLabel(CMyFont font, System.Windows.Forms.Label lbl)
        {
            float s;
            lbl.Text = font.Name + ", " + (s = font.Size).ToString() + " pt";
        }

        /// <summary>
        /// Runs once when the form loads. It localizes captions, applies per-language layout
        /// shifts, fills every page from the project and builds the tree. It then disables Apply
        /// and Restore, scales the form and centres it. m_loading stays true throughout, so control
        /// events raised while filling are not counted as edits.
        /// </summary>
        private void frmProjectProps_Load(object sender, System.EventArgs e)
        {
            m_loading = true;

            // Pressing Escape activates btnClose.
            CancelButton = btnClose;

            this.StartPosition = FormStartPosition.Manual;

            // Replaces control texts with captions for the current language, then sets the form
            // title from its own caption.
            beldaNor.CCaptions.LoadCaptions(Controls);
            this.Text = beldaNor.CCaptions.GetCaption(535);	//get the form caption

            // Moves and resizes controls for languages whose captions need a different amount of
            // room. These pixel shifts run before MyPerformScaling(this) below. For French, the
            // form grows by 10 pixels and the tree, tab control and buttons widen or shift by the
            // same amount.
            switch (ecCore.LangID)
            {
                case (int)ecCore.ELanguages.German:
                    {
                        // German gets the taller Robot Manager rows only when the default language
                        // is French.
                        if (AppMain.Preferences.Language.DefaultLangID == (UInt32)ecCore.ELanguages.French)
                        {
                            treeRobotMgr.ItemHeight = 17;
                            treeRobotMgr.Height = 226;
                        }
                        break;
                    }

                case (int)ecCore.ELanguages.French:
                    {
                        txtWindowTitle.Left = 120;
                        txtWindowTitle.Width = 170;
                        optWinSizeNormal.Left = 120;
                        optWinSizeMax.Left = 196;
                        this.Width += 10;
                        treeProps.Width += 10;
                        tabProps.Left += 10;
                        btnClose.Left += 10;
                        btnApply.Left += 10;
                        btnRestore.Left += 10;

                        chkListIOMonitorTabs.Height = 66;
                        treeRobotMgr.ItemHeight = 17;
                        treeRobotMgr.Height = 226;
                        chkPauseContinue.Left = 16;
                        chkRobotManager.Left = 16;
                        chkSimulator.Left = 16;
                        chkSystemHistory.Left = 158;
                        chkSystemHistory.BackColor = System.Drawing.Color.Transparent;
                        chkSystemHistory.Width = 120;
                        chkIOMonitor.Left = 158;

                        lblCompilerVersion.Left = lblCompilerVersion.Left - 4;
                        break;
                    }

                case (int)ecCore.ELanguages.Korean:
                    {
                        lblName.Left = 96;
                        lblCreated.Left = 96;
                        lblLastMod.Left = 96;

                        txtVersion.Left = 100;
                        txtDescription.Left = 100;
                        txtDescription.Width = 216;
                        txtNotes.Left = 100;
                        txtNotes.Width = 216;

                        lblSourceFiles.Top = 48;
                        lblSourceFiles.Height = 26;

                        // Korean widens the form by 42 but shifts the tree and tabs by only 22,
                        // leaving 20 for the buttons, which each grow by 20.
                        this.Width += 42;
                        treeProps.Width += 22;
                        tabProps.Left += 22;
                        btnClose.Left += 22;
                        btnApply.Left += 22;
                        btnRestore.Left += 22;

                        btnClose.Width += 20;
                        btnApply.Width += 20;
                        btnRestore.Width += 20;

                        dgOperatorPrograms.Left = 10;
                        dgOperatorPrograms.Width = 256;

                        cmbCompilerVersion.Width += 20;

                        break;
                    }

                case (int)ecCore.ELanguages.Spanish:
                    {
                        lblCompilerVersion.Left = lblCompilerVersion.Left - 16;
                        cmbCompilerVersion.Left = cmbCompilerVersion.Left + 16;

                        lblName.Left = 88;
                        lblCreated.Left = 88;
                        lblLastMod.Left = 132;

                        txtVersion.Left = 88;
                        txtDescription.Left = 88;
                        txtDescription.Width = 224;
                        txtNotes.Left = 88;
                        txtNotes.Width = 224;

                        txtWindowTitle.Left = 134;
                        txtWindowTitle.Width = 164;
                        optWinSizeNormal.Left = 134;
                        optWinSizeMax.Left = 210;
                        lblOprFont.Left = 134;

                        this.Width += 28;
                        treeProps.Width += 28;
                        tabProps.Left += 28;
                        btnClose.Left += 28;
                        btnApply.Left += 28;
                        btnRestore.Left += 28;

                        lblRobotMgrPages.Left = 12;

                        break;
                    }

                case (int)ecCore.ELanguages.TraditionalChinese:
                    {
                        lblName.Left = 98;
                        lblCreated.Left = 98;
                        lblLastMod.Left = 98;

                        txtVersion.Left = 102;
                        txtDescription.Left = 102;
                        txtDescription.Width = 214;
                        txtNotes.Left = 102;
                        txtNotes.Width = 214;

                        treeRobotMgr.ItemHeight = 17;
                        treeRobotMgr.Height = 226;

                        optWinSizeMax.Left = 184;
                        break;
                    }
                case (int)ecCore.ELanguages.Japanese:
                    {
                        lblName.Left = 92;
                        lblCreated.Left = 92;
                        lblLastMod.Left = 92;

                        txtVersion.Left = 96;
                        txtDescription.Left = 96;
                        txtDescription.Width = 220;
                        txtNotes.Left = 96;
                        txtNotes.Width = 220;

                        treeRobotMgr.ItemHeight = 17;
                        treeRobotMgr.Height = 226;

                        optWinSizeMax.Left = 184;
                        break;
                    }
            }

            // Each Load call fills one page. m_oprFont must exist before LoadOprWinGeneral copies
            // into it, and LoadVision builds the camera grid that RestorteltaVik and SavteltaVik
            // later read.
            LoadControllerFiles();
            LoadProjectGeneral();
            LoadCompilerSettings();
            // Created here, just before LoadOprWinGeneral copies the project font into it.
            m_oprFont = new CMyFont();
            LoadOprWinGeneral();
            LoadOprWinControls();
            LoadRobotMgr();
            LoadIOMonitor();
            LoadVision();
            LoadGUIBuilder();

            //set up the tree control
            InitTree();

            // Filling the controls may have raised change events, so Apply and Restore are
            // disabled here regardless.
            btnApply.Enabled = false;
            btnRestore.Enabled = false;

            beldaNor.Utils.MyPerformScaling(this);

            AppMain.CenterOnMainForm(this);

            // Loading ends here, so from now on DataChanged records edits. m_dataChanged is
            // cleared as well.
            m_loading = false;
            m_dataChanged = false;
        }

        /// <summary>
        /// Selects the tab whose key is the node name. OprWin and OprSettings are grouping nodes
        /// and show the operator window general tab, and Project maps to ProjectGeneral. Any other
        /// node name is used directly as the tab key.
        /// </summary>
        private void treeProps_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            string tabName = null;

            tabName = e.Node.Name;
            if (tabName == "Project")
            {
                tabName = "ProjectGeneral";
            }
            else if (tabName == "OprWin" || tabName == "OprSettings")
            {
                tabName = "OprWinGeneral";
            }

            tabProps.SelectedTab = tabProps.Tabs[tabName];
        }

        /// <summary>
        /// Saves only the page on the selected tab, choosing the Save method by tab index. The
        /// indexes are 0 general, 1 controller files, 2 compiler, 3 operator window general, 4
        /// operator window controls, 5 Robot Manager, 6 I/O monitor, 7 vision and 8 GUI builder.
        /// They follow the Tabs.AddRange order in InitializeComponent.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            bool fSuccessful = false;

            // A read-only project is not saved. The user is told, and the tab's edits are reverted
            // through Restore.
            if (AppMain.Project.ReadOnly)
            {
                ecCore.MsgBox(CCaptions.GetCaption(1950));
                btnRestore_Click(this, null);
            }
            else
            {
                switch (tabProps.SelectedTab.Index)
                {
                    case 0:	//Project General
                        fSuccessful = SaveProjectGeneral();
                        break;
                    case 1:	//Controller Files
                        fSuccessful = SaveControllerFiles();
                        break;
                    case 2:	//Compiler Settings
                        fSuccessful = SaveCompilerSettings();
                        break;
                    case 3:	//Operator Window General
                        fSuccessful = SaveOprWinGeneral();
                        break;
                    case 4:	//Operator Window Controls
                        fSuccessful = SaveOprWinControls();
                        break;
                    case 5:	// Operator Robot Manager
                        fSuccessful = SaveRobotMgr();
                        break;
                    case 6:	//Operator I/O Monitor
                        fSuccessful = SaveIOMonitor();
                        break;
                    case 7:	//Vision
                        fSuccessful = SavteltaVik();
                        break;
                    case 8:	//GUI Builder
                        fSuccessful = SaveGUIBuilder();
                        break;
                }

                // On success, Apply and Restore are disabled and the edit flag is cleared. On
                // failure they stay enabled, so the user can retry or restore. An index outside 0
                // to 8 leaves fSuccessful false.
                btnApply.Enabled = (fSuccessful) ? false : true;
                btnRestore.Enabled = (fSuccessful) ? false : true;
                m_dataChanged = (fSuccessful) ? false : true;
            }
        }

        private void tabProps_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {

        }

        /// <summary>
        /// Shared handler for the editable controls. Outside loading it enables Apply and Restore
        /// and records that there are unsaved edits. Other handlers call it with null EventArgs,
        /// which it never reads.
        /// </summary>
        private void DataChanged(object sender, System.EventArgs e)
        {
            if (m_loading == false)
            {
                btnApply.Enabled = true;
                btnRestore.Enabled = true;
                m_dataChanged = true;
            }
        }

        /// <summary>
        /// A grid cell edit counts as a change. No value is read here; SaveOprWinControls reads the
        /// DataTable when Apply is pressed.
        /// </summary>
        private void dgOperatorPrograms_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            DataChanged(sender, null);
        }

        /// <summary>
        /// Edits a copy of m_oprFont through a font dialog limited to fixed-pitch fonts from 9 to
        /// 24 points, with no effects or script choice. The dialog's result is not checked; a
        /// change is detected by comparing name, size and bold with the copy. Only then is
        /// m_oprFont updated, the label refreshed and the edit flag set.
        /// </summary>
        private void btnOprFont_Click(object sender, System.EventArgs e)
        {
            CMyFont oprFont = null;

            oprFont = new CMyFont();

            oprFont.Copy(m_oprFont);
            fontDlg.FixedPitchOnly = true;
            fontDlg.FontMustExist = true;

            fontDlg.ShowEffects = false;
            fontDlg.AllowVerticalFonts = false;
            fontDlg.AllowSimulations = false;
            fontDlg.AllowScriptChange = false;

            // The dialog opens on the current font. Only Bold or Regular is passed, so italic and
            // other styles are dropped.
            fontDlg.Font = new System.Drawing.Font(oprFont.Name,
                oprFont.Size, oprFont.Bold ? System.Drawing.FontStyle.Bold : System.Drawing.FontStyle.Regular);
            fontDlg.MinSize = 9;
            fontDlg.MaxSize = 24;
            fontDlg.ShowDialog();
            if (oprFont.Name != fontDlg.Font.Name ||
                oprFont.Size != fontDlg.Font.Size ||
                oprFont.Bold != fontDlg.Font.Bold)
            {
                oprFont.Name = fontDlg.Font.Name;
                oprFont.Size = fontDlg.Font.Size;
                oprFont.Bold = fontDlg.Font.Bold;
                m_oprFont.Copy(oprFont);
                UpdateFontLabel(oprFont, lblOprFont);
                btnApply.Enabled = true;
                btnRestore.Enabled = true;
                m_dataChanged = true;
            }
        }

        /// <summary>
        /// Cancelling stops the title-bar help button's default behaviour; help opens for the
        /// current tab instead.
        /// </summary>
        private void frmProjectProps_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
            frmProjectProps_HelpRequested(sender, null);
        }

        /// <summary>
        /// Picks a help topic from the selected tab index. An index without a case, such as 8,
        /// keeps the initial value.
        /// </summary>
        private void frmProjectProps_HelpRequested(object sender,
        System.Windows.Forms.HelpEventArgs hlpevent)
        {
            EHelpID helpID = EHelpID.SetupCtrlrTCPIP; //default

            switch (tabProps.SelectedTab.Index)
            {
                case 0:	//Project General 
                    helpID = EHelpID.ProjectPropsGeneral;
                    break;
                case 1:	//Controller Files
                    helpID = EHelpID.ProjectPropsControllerFiles;
                    break;
                case 2:	//Compiler Settings
                    helpID = EHelpID.ProjectPropsCompiler;
                    break;
                case 3:	//Operator Window General
                    helpID = EHelpID.ProjectPropsOprWinGeneral;
                    break;
                case 4:	//Operator Window Controls
                    helpID = EHelpID.ProjectPropsOprWinControls;
                    break;
                case 5:	//Operator Robot Manager
                    helpID = EHelpID.ProjectPropsRobotMgr;
                    break;
                case 6:	//Operator I/O Monitor
                    helpID = EHelpID.ProjectPropsIOMonitor;
                    break;
                case 7:	//Vision
                    helpID = EHelpID.ProjectPropsVision;
                    break;
            }

            AppMain.ShowHelp(helpID);
        }

        /// <summary>
        /// Reloads only the selected tab's page from the project, discarding its edits. Because
        /// m_loading is false, the reload can raise change events, so Apply, Restore and
        /// m_dataChanged are reset after the switch.
        /// </summary>
        private void btnRestore_Click(object sender, System.EventArgs e)
        {
            switch (tabProps.SelectedTab.Index)
            {
                case 0:	//Project General
                    LoadProjectGeneral();
                    break;
                case 1:	//Controller Files
                    LoadControllerFiles();
                    break;
                case 2:	//Compiler Settings
                    LoadCompilerSettings();
                    break;
                case 3:	//Operator Window General
                    LoadOprWinGeneral();
                    break;
                case 4:	//Operator Window Controls
                    LoadOprWinControls();
                    break;
                case 5:	//Operator Robot Manager
                    LoadRobotMgr();
                    break;
                case 6:	//Operator I/O Monitor
                    LoadIOMonitor();
                    break;
                case 7:	//VisionGuide
                    // RestorteltaVik reloads only the camera project numbers.
                    RestorteltaVik();
                    break;
                case 8:	//GUI Builder
                    LoadGUIBuilder();
                    break;
            }

            btnApply.Enabled = false;
            btnRestore.Enabled = false;
            m_dataChanged = false;
        }

        /// <summary>
        /// Cancels the tab change while unsaved edits exist; IsApplyRestoreNeeded has already shown
        /// the warning.
        /// </summary>
        private void tabProps_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
        {
            if (IsApplyRestoreNeeded())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Blocks closing while edits are unsaved, so the user must press Apply or Restore first.
        /// </summary>
        private void frmProjectProps_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (IsApplyRestoreNeeded())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Cancelling here keeps the previous tree node selected, so the tree and the tab stay in
        /// step while edits are pending.
        /// </summary>
        private void treeProps_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            if (IsApplyRestoreNeeded())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ItemCheck fires before the check state actually changes, but only the fact of a change
        /// matters here. SaveControllerFiles reads the check states when Apply is pressed.
        /// </summary>
        private void chkListControllerFiles_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (m_loading == false)
            {
                DataChanged(sender, null);
            }

        }

        private void chkListRobotMgrTabs_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (m_loading == false)
            {
                DataChanged(sender, null);
            }
        }

        /// <summary>
        /// Fires for every node whose Checked is set, including during LoadRobotMgr. DataChanged
        /// ignores those calls while m_loading is true.
        /// </summary>
        private void treeRobotMgr_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            DataChanged(this, null);
        }

        private void frmProjectProps_Shown(object sender, System.EventArgs e)
        {
            // Starts with the caret in the version box on the first page.
            txtVersion.Focus();
        }

        /// <summary>
        /// A drop-down change in the project number column counts as an edit. SavteltaVik later
        /// reads the new number from the cell text.
        /// </summary>
        private void dgNetworkCameras_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            DataChanged(sender, null);
        }

        /// <summary>
        /// Opens a file dialog for .chm files or all files. It starts in the Projects folder under
        /// the application path, or in the folder of the current help file when that file exists.
        /// </summary>
        private void btnBrowseForHelpFile_Click(object sender, System.EventArgs e)
        {
            CMyOpenFileDialog fileDlg = null;
            System.IO.FileInfo fi = null;
            DialogResult dlgResult;
            
            fileDlg = new CMyOpenFileDialog();
            fileDlg.Filter = CCaptions.GetCaption(3281) + " (*.chm)|*.chm|"
                + CCaptions.GetCaption(3228) + " (*.*)|*.*";
            fileDlg.InitialDirectory = ecCore.AppDriveAndPath + "Projects";
            if (!String.IsNullOrEmpty(txtHelpFile.Text))
            {
                fi = new System.IO.FileInfo(txtHelpFile.Text);
                if (fi.Exists)
                {
                    fileDlg.InitialDirectory = fi.DirectoryName;
                }
            }
            fileDlg.Title = CCaptions.GetCaption(3282);

            dlgResult = fileDlg.ShowDialog();
            // Only an OK result writes the chosen path. Setting the text raises TextChanged, which
            // reaches DataChanged.
            if (dlgResult == DialogResult.OK)
            {
                txtHelpFile.Text = fileDlg.FileName;
            }
        }

        #endregion
    }
}
