/*
 * Hosts a form designer inside a user control. A tree lists each form with its controls beneath
 * it, each opened form gets a tab holding a design surface from a host surface manager, and two
 * property grids show the properties and events of the current selection. Toolbar and popup clicks
 * go through one handler that dispatches on the tool key to create or delete forms, pick toolbox
 * items, close tabs or run clipboard and z-order commands. Surface events for added, removed,
 * renamed and selected components keep the tree, the GUIBuilder model of forms and controls, and
 * both grids in step. GUIBuilder must be assigned and Initialize called before anything else,
 * because Initialize creates the surface manager and then calls Reset to fill the tree and open
 * the startup form.
 */
namespace renleRio {
    using beldaNor;
    using Infragistics.Win.UltraWinTree;
    using System.Collections.Generic;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinEditors;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Windows.Forms;
    using System;
    using DefaultableBoolean = Infragistics.Win.DefaultableBoolean;
    
    
    public partial class ctlGUIBuilder : UserControl {
        /// <summary>
        /// Grid of properties for the current form or the selected controls; row i of this grid
        /// corresponds to m_props[i], and the click, double-click, button and key handlers all
        /// index m_props with the grid's Row.
        /// </summary>
        private AxPropGridLibSh.AxPropGrid dgProps;
        /// <summary>
        /// Grid of events for the current form or control; a grid row is not an event index, so
        /// handlers translate row n through m_eventRows[n] before reading m_events.
        /// </summary>
        private AxPropGridLibSh.AxPropGrid dgEvents;
        /// <summary>
        /// Holds every toolbar tool and popup menu; tools are looked up by key string, so the keys
        /// used in tbarMgrGUI_ToolClick, EnableUserCmd and Initialize must match the keys
        /// registered in InitializeComponent and Initialize.
        /// </summary>
        private UltraToolbarsManager tbarMgrGUI;
        private Panel panGUI;
        
        private UltraToolbarsDockArea _ctlGUIBuilder_Toolbars_Dock_Area_Left;
        
        private UltraToolbarsDockArea _ctlGUIBuilder_Toolbars_Dock_Area_Right;
        
        private UltraToolbarsDockArea _ctlGUIBuilder_Toolbars_Dock_Area_Top;
        
        private UltraToolbarsDockArea _ctlGUIBuilder_Toolbars_Dock_Area_Bottom;
        
        /// <summary>
        /// Outer splitter: its left panel holds the design tabs, its right panel the column that
        /// split2 and split3 divide into tree, property grid and event grid.
        /// </summary>
        private SplitContainer split1;
        
        /// <summary>
        /// Divides the right column horizontally: split3 on top, the event grid below.
        /// </summary>
        private SplitContainer split2;
        
        /// <summary>
        /// Divides the upper part of the right column: form tree on top, property grid below.
        /// </summary>
        private SplitContainer split3;
        
        /// <summary>
        /// One tab per opened form; a tab's Text is the form name and its Tag is the form's host
        /// surface, and both are used to find and reactivate a surface later.
        /// </summary>
        private TabControl tabDesign;
        
        /// <summary>
        /// Level-0 nodes are forms keyed by form name; child nodes are controls whose Key is
        /// "form\control" and whose Tag holds the bare control name used for matching.
        /// </summary>
        private UltraTree treeForms;
        
        private IContainer components;
        
        /// <summary>
        /// Model of the forms being designed; it must be set before Initialize, which reads its
        /// grid, language and vision settings, and every handler reads CurrentForm and
        /// CurrentForm.CurrentControl from it.
        /// </summary>
        public CGUIBuilder GUIBuilder;
        /// <summary>
        /// Raised after Copy, Cut and Paste with both flags true, and on selection changes with the
        /// first flag false when the form itself is selected and the second taken from
        /// ClipboardHasControls.
        /// </summary>
        public event ClipboardChangedEventHandler ClipboardChanged;
        
        /// <summary>
        /// Raised when a surface becomes active with the CanUndo state of its undo service, and
        /// forwarded unchanged from each surface's own UndoChanged.
        /// </summary>
        public event UndoEventHandler UndoChanged;
        
        /// <summary>
        /// Set by OnAfterCloseUp; GetColor clears it before opening the color dropdown and loops
        /// until it turns true.
        /// </summary>
        private bool m_closeUp;
        
        /// <summary>
        /// Button names of the current form, reloaded each time an accept or cancel button row is
        /// clicked; dgProps_LoadPropChoice indexes it directly by choice number, with no "(None)"
        /// entry.
        /// </summary>
        private List<string> m_buttonNames;
        
        /// <summary>
        /// Event collection currently shown in dgEvents, either the form's or the current
        /// control's; UpdateEventGrid replaces it, and it is null until the first grid refresh.
        /// </summary>
        private CGBGUIEvents m_events;
        
        /// <summary>
        /// Maps each event-grid row to an index in m_events. Only events shared by all selected
        /// controls get rows, so with events 0 and 2 shown the list is [0, 2] and row 1 stands for
        /// m_events[2].
        /// </summary>
        private List<int> m_eventRows;
        
        /// <summary>
        /// Function names offered for the clicked event row, loaded in dgEvents_ClickEvent; choice
        /// 0 in the grid is "(None)", so choice n reads element n - 1.
        /// </summary>
        private string[] m_functionNames;
        
        /// <summary>
        /// Help id of the last valid property row clicked; ShowHelp passes it on.
        /// </summary>
        private EGBHelpIDs m_helpID;
        
        /// <summary>
        /// Message filter registered with the application in the constructor and removed in
        /// DisposeResources; it is told which surface is active, or null when none is.
        /// </summary>
        private MyMessageFilter m_messageFilter;
        
        /// <summary>
        /// True only while treeForms_MouseUp copies the model's startup flag into the startup
        /// toggle, so tbarMgrGUI_ToolClick leaves the tree and the model alone during that update.
        /// </summary>
        private bool m_loading;
        
        /// <summary>
        /// Property rows behind dgProps, kept in the same order as the grid rows; DeleteForm
        /// empties it when no forms remain.
        /// </summary>
        private CGBGUIProperties m_props;
        
        /// <summary>
        /// Creates and tracks design surfaces and supplies designer services; it is null until
        /// Initialize runs, so CanUndo, Copy, Undo and the other surface calls need Initialize
        /// first.
        /// </summary>
        private CHostSurfaceManager m_hostSurfaceManager;
        
        /// <summary>
        /// While true, ComponentAdded and ComponentRemoved return at once and leave the tree and
        /// the model untouched.
        /// </summary>
        private bool m_reloading;
        
        /// <summary>
        /// Model controls matching the surface's current selection, never including the form
        /// itself; multi-control edits in both grids apply to every entry, and GetClipboardStatus
        /// uses its count.
        /// </summary>
        private List<CGBControl> m_selectedControls;
        
        /// <summary>
        /// Close button for the design tabs; btnCloseTab_Click hides it once the last tab is
        /// removed.
        /// </summary>
        private Button m_tabCloseButton;
        
        /// <summary>
        /// Global variable names for the Variable property; choice 0 in the grid is "(None)", so
        /// choice n reads element n - 1.
        /// </summary>
        private string[] m_varNames;
        
        /// <summary>
        /// Builds the child controls, creates the empty property list and selection list, clears
        /// both loading flags and registers the message filter with the application. If any step
        /// throws, the success flag stays false and the finally block disposes the base control
        /// before the exception leaves the constructor.
        /// </summary>
        public ctlGUIBuilder() {
            bool sucess = false;
            try {
                this.InitializeComponent();
                this.m_props = new CGBGUIProperties();
                this.m_selectedControls = new List<CGBControl>();
                this.m_loading = false;
                this.m_reloading = false;
                this.m_messageFilter = new MyMessageFilter();
                // The filter stays registered for the whole application until DisposeResources
                // removes it, so disposing this control is what unregisters it.
                Application.AddMessageFilter(this.m_messageFilter);
                sucess = true;
            }
            finally {
                if ((sucess == false)) {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Reached only from Dispose(true). Removes the message filter added in the constructor and
        /// disposes the component container, which also owns the toolbars manager created with it.
        /// </summary>
        private void DisposeResources() {
            Application.RemoveMessageFilter(this.m_messageFilter);
            if ((this.components != null)) {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Lays out the control: toolbar dock areas around panGUI, and inside it split1 with the
        /// design tabs on the left and a column of tree, property grid and event grid on the right.
        /// It defines two toolbars, the second hidden, root tools with images from resources, and
        /// File and Vision popups, and wires the grid, tab and ToolClick events. Tree and surface
        /// events are wired later in Initialize and OpenDesigner. Every BeginInit and SuspendLayout
        /// is paired with an EndInit or ResumeLayout at the end so properties settle before layout
        /// runs.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlGUIBuilder));
            this.dgProps = new AxPropGridLibSh.AxPropGrid();
            this.dgEvents = new AxPropGridLibSh.AxPropGrid();
            this.panGUI = new Panel();
            this.split1 = new SplitContainer();
            this.tabDesign = new TabControl();
            this.split2 = new SplitContainer();
            this.split3 = new SplitContainer();
            this.treeForms = new UltraTree();
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this.tbarMgrGUI = new UltraToolbarsManager(this.components);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dgProps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvents)).BeginInit();
            this.panGUI.SuspendLayout();
            this.split1.Panel1.SuspendLayout();
            this.split1.Panel2.SuspendLayout();
            this.split1.SuspendLayout();
            this.split2.Panel1.SuspendLayout();
            this.split2.Panel2.SuspendLayout();
            this.split2.SuspendLayout();
            this.split3.Panel1.SuspendLayout();
            this.split3.Panel2.SuspendLayout();
            this.split3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeForms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarMgrGUI)).BeginInit();
            this.SuspendLayout();
            // 
            // dgProps
            // 
            this.dgProps.Dock = DockStyle.Fill;
            ((ActiveX.AxHost)(this.dgProps)).Enabled = true;
            this.dgProps.Location = new System.Drawing.Point(0, 0);
            this.dgProps.Name = "dgProps";
            this.dgProps.OcxState = ((AxHost.State)(resources.GetObject("dgProps.OcxState")));
            this.dgProps.Size = new System.Drawing.Size(238, 193);
            this.dgProps.TabIndex = 12;
            this.dgProps.ClickEvent += new System.EventHandler(this.dgProps_ClickEvent);
            this.dgProps.VerifyChoice += new AxPropGridLibSh._DPropGridEvents_VerifyChoiceEventHandler(this.dgProps_VerifyChoice);
            this.dgProps.LoadPropChoice += new AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEventHandler(this.dgProps_LoadPropChoice);
            this.dgProps.KeyDownEvent += new AxPropGridLibSh._DPropGridEvents_KeyDownEventHandler(this.dgProps_KeyDownEvent);
            this.dgProps.BtnClick += new AxPropGridLibSh._DPropGridEvents_BtnClickEventHandler(this.dgProps_BtnClick);
            this.dgProps.DblClick += new System.EventHandler(this.dgProps_DblClick);
            // 
            // dgEvents
            // 
            this.dgEvents.Dock = DockStyle.Fill;
            ((ActiveX.AxHost)(this.dgEvents)).Enabled = true;
            this.dgEvents.Location = new System.Drawing.Point(0, 0);
            this.dgEvents.Name = "dgEvents";
            this.dgEvents.OcxState = ((AxHost.State)(resources.GetObject("dgEvents.OcxState")));
            this.dgEvents.Size = new System.Drawing.Size(238, 179);
            this.dgEvents.TabIndex = 13;
            this.dgEvents.ClickEvent += new System.EventHandler(this.dgEvents_ClickEvent);
            this.dgEvents.VerifyChoice += new AxPropGridLibSh._DPropGridEvents_VerifyChoiceEventHandler(this.dgEvents_VerifyChoice);
            this.dgEvents.LoadPropChoice += new AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEventHandler(this.dgEvents_LoadPropChoice);
            this.dgEvents.DblClick += new System.EventHandler(this.dgEvents_DblClick);
            // 
            // panGUI
            // 
            this.panGUI.Controls.Add(this.split1);
            this.panGUI.Cursor = Cursors.Default;
            this.panGUI.Dock = DockStyle.Fill;
            this.panGUI.Location = new System.Drawing.Point(0, 26);
            this.panGUI.Name = "panGUI";
            this.panGUI.Size = new System.Drawing.Size(852, 510);
            this.panGUI.TabIndex = 0;
            // 
            // split1
            // 
            this.split1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(163)))), ((int)(((byte)(190)))), ((int)(((byte)(220)))));
            this.split1.BorderStyle = BorderStyle.Fixed3D;
            this.split1.Dock = DockStyle.Fill;
            this.split1.Location = new System.Drawing.Point(0, 0);
            this.split1.Name = "split1";
            // 
            // split1.Panel1
            // 
            this.split1.Panel1.Controls.Add(this.tabDesign);
            // 
            // split1.Panel2
            // 
            this.split1.Panel2.Controls.Add(this.split2);
            this.split1.Size = new System.Drawing.Size(852, 510);
            this.split1.SplitterDistance = 606;
            this.split1.TabIndex = 3;
            this.split1.TabStop = false;
            // 
            // tabDesign
            // 
            this.tabDesign.Dock = DockStyle.Fill;
            this.tabDesign.Location = new System.Drawing.Point(0, 0);
            this.tabDesign.Name = "tabDesign";
            this.tabDesign.SelectedIndex = 0;
            this.tabDesign.Size = new System.Drawing.Size(602, 506);
            this.tabDesign.TabIndex = 0;
            this.tabDesign.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabDesign_Selected);
            // 
            // split2
            // 
            this.split2.BorderStyle = BorderStyle.Fixed3D;
            this.split2.Dock = DockStyle.Fill;
            this.split2.Location = new System.Drawing.Point(0, 0);
            this.split2.Name = "split2";
            this.split2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split2.Panel1
            // 
            this.split2.Panel1.Controls.Add(this.split3);
            // 
            // split2.Panel2
            // 
            this.split2.Panel2.Controls.Add(this.dgEvents);
            this.split2.Size = new System.Drawing.Size(242, 510);
            this.split2.SplitterDistance = 323;
            this.split2.TabIndex = 0;
            this.split2.TabStop = false;
            // 
            // split3
            // 
            this.split3.BorderStyle = BorderStyle.Fixed3D;
            this.split3.Dock = DockStyle.Fill;
            this.split3.Location = new System.Drawing.Point(0, 0);
            this.split3.Name = "split3";
            this.split3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // split3.Panel1
            // 
            this.split3.Panel1.Controls.Add(this.treeForms);
            // 
            // split3.Panel2
            // 
            this.split3.Panel2.Controls.Add(this.dgProps);
            this.split3.Size = new System.Drawing.Size(242, 323);
            this.split3.SplitterDistance = 122;
            this.split3.TabIndex = 0;
            this.split3.TabStop = false;
            // 
            // treeForms
            // 
            this.treeForms.Dock = DockStyle.Fill;
            this.treeForms.Location = new System.Drawing.Point(0, 0);
            this.treeForms.Name = "treeForms";
            this.treeForms.Size = new System.Drawing.Size(238, 118);
            this.treeForms.TabIndex = 0;
            // 
            // _ctlGUIBuilder_Toolbars_Dock_Area_Left
            // 
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left.Name = "_ctlGUIBuilder_Toolbars_Dock_Area_Left";
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 510);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbarMgrGUI;
            // 
            // tbarMgrGUI
            // 
            this.tbarMgrGUI.DesignerFlags = 1;
            this.tbarMgrGUI.DockWithinContainer = this;
            this.tbarMgrGUI.LockToolbars = true;
            this.tbarMgrGUI.MdiMergeable = false;
            this.tbarMgrGUI.RuntimeCustomizationOptions = RuntimeCustomizationOptions.None;
            this.tbarMgrGUI.ShowQuickCustomizeButton = false;
            this.tbarMgrGUI.ShowShortcutsInToolTips = true;
            this.tbarMgrGUI.Style = ToolbarStyle.Office2007;
            UltraToolbar toolbarsManager_Toolbar = new UltraToolbar("tbarVision");
            ButtonTool toolbarsManager_Tools_NewForm = new ButtonTool("NewForm");
            ButtonTool toolbarsManager_Tools_DeleteForm = new ButtonTool("DeleteForm");
            ButtonTool toolbarsManager_Tools_Pointer = new ButtonTool("Pointer");
            ButtonTool toolbarsManager_Tools_NewButton = new ButtonTool("NewButton");
            ButtonTool toolbarsManager_Tools_NewLabel = new ButtonTool("NewLabel");
            ButtonTool toolbarsManager_Tools_NewTextBox = new ButtonTool("NewTextBox");
            ButtonTool toolbarsManager_Tools_NewRadioButton = new ButtonTool("NewRadioButton");
            ButtonTool toolbarsManager_Tools_NewCheckBox = new ButtonTool("NewCheckBox");
            ButtonTool toolbarsManager_Tools_NewListBox = new ButtonTool("NewListBox");
            ButtonTool toolbarsManager_Tools_NewComboBox = new ButtonTool("NewComboBox");
            ButtonTool toolbarsManager_Tools_NewPictureBox = new ButtonTool("NewPictureBox");
            ButtonTool toolbarsManager_Tools_NewGroupBox = new ButtonTool("NewGroupBox");
            ButtonTool toolbarsManager_Tools_NewMenuStrip = new ButtonTool("NewMenuStrip");
            ButtonTool toolbarsManager_Tools_NewTimer = new ButtonTool("NewTimer");
            ButtonTool toolbarsManager_Tools_NewVideoBox = new ButtonTool("NewVideoBox");
            ButtonTool toolbarsManager_Tools_NewLED = new ButtonTool("NewLED");
            toolbarsManager_Toolbar.DockedColumn = 0;
            toolbarsManager_Toolbar.DockedRow = 0;
            toolbarsManager_Tools_Pointer.InstanceProps.IsFirstInGroup = true;
            toolbarsManager_Tools_NewMenuStrip.InstanceProps.IsFirstInGroup = true;
            toolbarsManager_Toolbar.NonInheritedTools.AddRange(new ToolBase[] {
                        toolbarsManager_Tools_NewForm,
                        toolbarsManager_Tools_DeleteForm,
                        toolbarsManager_Tools_Pointer,
                        toolbarsManager_Tools_NewButton,
                        toolbarsManager_Tools_NewLabel,
                        toolbarsManager_Tools_NewTextBox,
                        toolbarsManager_Tools_NewRadioButton,
                        toolbarsManager_Tools_NewCheckBox,
                        toolbarsManager_Tools_NewListBox,
                        toolbarsManager_Tools_NewComboBox,
                        toolbarsManager_Tools_NewPictureBox,
                        toolbarsManager_Tools_NewGroupBox,
                        toolbarsManager_Tools_NewMenuStrip,
                        toolbarsManager_Tools_NewTimer,
                        toolbarsManager_Tools_NewVideoBox,
                        toolbarsManager_Tools_NewLED});
            toolbarsManager_Toolbar.Settings.FillEntireRow = DefaultableBoolean.True;
            toolbarsManager_Toolbar.Text = "tbarVision";
            UltraToolbar toolbarsManager_Toolbar1 = new UltraToolbar("tbarShowModel");
            ButtonTool toolbarsManager_Tools_PointerApply = new ButtonTool("Pointer");
            StateButtonTool toolbarsManager_Tools_BrushApply = new StateButtonTool("Brush", "");
            StateButtonTool toolbarsManager_Tools_EraseApply = new StateButtonTool("Erase", "");
            ButtonTool toolbarsManager_Tools_EraseAll = new ButtonTool("EraseAll");
            ControlContainerTool toolbarsManager_Tools_BrushSize = new ControlContainerTool("BrushSize");
            LabelTool toolbarsManager_Tools_lblZoomModel = new LabelTool("lblZoomModel");
            ComboBoxTool toolbarsManager_Tools_ZoomModel = new ComboBoxTool("ZoomModel");
            toolbarsManager_Toolbar1.DockedColumn = 0;
            toolbarsManager_Toolbar1.DockedRow = 2;
            toolbarsManager_Toolbar1.NonInheritedTools.AddRange(new ToolBase[] {
                        toolbarsManager_Tools_PointerApply,
                        toolbarsManager_Tools_BrushApply,
                        toolbarsManager_Tools_EraseApply,
                        toolbarsManager_Tools_EraseAll,
                        toolbarsManager_Tools_BrushSize,
                        toolbarsManager_Tools_lblZoomModel,
                        toolbarsManager_Tools_ZoomModel});
            toolbarsManager_Toolbar1.Text = "tbarShowModel";
            toolbarsManager_Toolbar1.Visible = false;
            this.tbarMgrGUI.Toolbars.AddRange(new UltraToolbar[] {
                        toolbarsManager_Toolbar,
                        toolbarsManager_Toolbar1});
            this.tbarMgrGUI.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            this.tbarMgrGUI.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
            this.tbarMgrGUI.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
            this.tbarMgrGUI.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
            this.tbarMgrGUI.ToolbarSettings.AllowDockTop = DefaultableBoolean.True;
            this.tbarMgrGUI.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
            this.tbarMgrGUI.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance.Image = resources.GetObject("appearance1.Image");
            ButtonTool toolbarsManager_RootTools_NewForm = new ButtonTool("NewForm");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewForm.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewForm.SharedProps)).Caption = "New Form";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance1 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance1.Image = resources.GetObject("appearance2.Image");
            ButtonTool toolbarsManager_RootTools_DeleteForm = new ButtonTool("DeleteForm");
            ((ToolPropsBase)(toolbarsManager_RootTools_DeleteForm.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance1;
            ((ToolPropsBase)(toolbarsManager_RootTools_DeleteForm.SharedProps)).Caption = "Delete Form";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance2 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance2.Image = resources.GetObject("appearance3.Image");
            ButtonTool toolbarsManager_RootTools_NewButton = new ButtonTool("NewButton");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewButton.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance2;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewButton.SharedProps)).Caption = "New Button";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance3 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance3.Image = resources.GetObject("appearance4.Image");
            ButtonTool toolbarsManager_RootTools_NewLabel = new ButtonTool("NewLabel");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewLabel.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance3;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewLabel.SharedProps)).Caption = "New Label";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance4 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance4.Image = resources.GetObject("appearance5.Image");
            ButtonTool toolbarsManager_RootTools_NewTextBox = new ButtonTool("NewTextBox");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewTextBox.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance4;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewTextBox.SharedProps)).Caption = "New TextBox";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance5 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance5.Image = resources.GetObject("appearance6.Image");
            ButtonTool toolbarsManager_RootTools_NewRadioButton = new ButtonTool("NewRadioButton");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewRadioButton.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance5;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewRadioButton.SharedProps)).Caption = "New Radio Button";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance6 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance6.Image = resources.GetObject("appearance7.Image");
            ButtonTool toolbarsManager_RootTools_NewCheckBox = new ButtonTool("NewCheckBox");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewCheckBox.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance6;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewCheckBox.SharedProps)).Caption = "New CheckBox";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance7 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance7.Image = resources.GetObject("appearance8.Image");
            ButtonTool toolbarsManager_RootTools_NewListBox = new ButtonTool("NewListBox");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewListBox.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance7;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewListBox.SharedProps)).Caption = "New ListBox";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance8 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance8.Image = resources.GetObject("appearance9.Image");
            ButtonTool toolbarsManager_RootTools_NewComboBox = new ButtonTool("NewComboBox");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewComboBox.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance8;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewComboBox.SharedProps)).Caption = "New ComboBox";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance9 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance9.Image = resources.GetObject("appearance10.Image");
            ButtonTool toolbarsManager_RootTools_NewPictureBox = new ButtonTool("NewPictureBox");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewPictureBox.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance9;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewPictureBox.SharedProps)).Caption = "New PictureBox";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance10 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance10.Image = resources.GetObject("appearance11.Image");
            ButtonTool toolbarsManager_RootTools_NewGroupBox = new ButtonTool("NewGroupBox");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewGroupBox.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance10;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewGroupBox.SharedProps)).Caption = "New GroupBox";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance11 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance11.Image = resources.GetObject("appearance12.Image");
            ButtonTool toolbarsManager_RootTools_NewLine = new ButtonTool("NewLine");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewLine.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance11;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewLine.SharedProps)).Caption = "NewLine";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance12 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance12.Image = resources.GetObject("appearance13.Image");
            ButtonTool toolbarsManager_RootTools_NewFrame = new ButtonTool("NewFrame");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewFrame.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance12;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewFrame.SharedProps)).Caption = "NewFrame";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance13 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance13.Image = resources.GetObject("appearance14.Image");
            ButtonTool toolbarsManager_RootTools_DeleteObject = new ButtonTool("DeleteObject");
            ((ToolPropsBase)(toolbarsManager_RootTools_DeleteObject.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance13;
            ((ToolPropsBase)(toolbarsManager_RootTools_DeleteObject.SharedProps)).Caption = "DeleteObject";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance14 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance14.Image = resources.GetObject("appearance15.Image");
            ButtonTool toolbarsManager_RootTools_Histogram = new ButtonTool("Histogram");
            ((ToolPropsBase)(toolbarsManager_RootTools_Histogram.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance14;
            ((ToolPropsBase)(toolbarsManager_RootTools_Histogram.SharedProps)).Caption = "Histogram";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance15 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance15.Image = resources.GetObject("appearance16.Image");
            ButtonTool toolbarsManager_RootTools_Statistics = new ButtonTool("Statistics");
            ((ToolPropsBase)(toolbarsManager_RootTools_Statistics.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance15;
            ((ToolPropsBase)(toolbarsManager_RootTools_Statistics.SharedProps)).Caption = "Statistics";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance16 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance16.Image = resources.GetObject("appearance17.Image");
            ButtonTool toolbarsManager_RootTools_NewCal = new ButtonTool("NewCal");
            ((ToolPropsBase)(toolbarsManager_RootTools_NewCal.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance16;
            ((ToolPropsBase)(toolbarsManager_RootTools_NewCal.SharedProps)).Caption = "New Calibration";
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance17 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance17.Image = resources.GetObject("appearance18.Image");
            ButtonTool toolbarsManager_RootTools_DeleteCal = new ButtonTool("DeleteCal");
            ((ToolPropsBase)(toolbarsManager_RootTools_DeleteCal.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance17;
            ((ToolPropsBase)(toolbarsManager_RootTools_DeleteCal.SharedProps)).Caption = "Delete Calibration";
            LabelTool toolbarsManager_Tools_lblZoom = new LabelTool("lblZoom");
            ((ToolPropsBase)(toolbarsManager_Tools_lblZoom.SharedProps)).Caption = "Zoom:";
            ComboBoxTool toolbarsManager_Tools_ZoomCmb = new ComboBoxTool("Zoom");
            Infragistics.Win.ValueList toolbarsManager_Tools_ZoomComboValueList = new Infragistics.Win.ValueList(0);
            ((ToolPropsBase)(toolbarsManager_Tools_ZoomCmb.SharedProps)).Caption = "Zoom:";
            ((ToolPropsBase)(toolbarsManager_Tools_ZoomCmb.SharedProps)).DisplayStyle = ToolDisplayStyle.ImageAndText;
            toolbarsManager_Tools_ZoomCmb.ValueList = toolbarsManager_Tools_ZoomComboValueList;
            PopupMenuTool menus_mnuFile = new PopupMenuTool("mnuFile");
            ((ToolPropsBase)(menus_mnuFile.SharedProps)).Caption = "&File";
            ((ToolPropsBase)(menus_mnuFile.SharedProps)).DisplayStyle = ToolDisplayStyle.TextOnlyAlways;
            ButtonTool menus_mnuFile_mnuFileSave = new ButtonTool("mnuFileSave");
            ButtonTool menus_mnuFile_mnuFileRestore = new ButtonTool("mnuFileRestore");
            ButtonTool menus_mnuFile_mnuFileExit = new ButtonTool("mnuFileExit");
            menus_mnuFile.Tools.AddRange(new ToolBase[] {
                        menus_mnuFile_mnuFileSave,
                        menus_mnuFile_mnuFileRestore,
                        menus_mnuFile_mnuFileExit});
            ButtonTool toolbarsManager_Tools_mnuFileSave = new ButtonTool("mnuFileSave");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuFileSave.SharedProps)).Caption = "&Save";
            ButtonTool toolbarsManager_Tools_mnuFileRestore = new ButtonTool("mnuFileRestore");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuFileRestore.SharedProps)).Caption = "&Restore";
            ButtonTool toolbarsManager_Tools_mnuFileExit = new ButtonTool("mnuFileExit");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuFileExit.SharedProps)).Caption = "E&xit";
            PopupMenuTool popups = new PopupMenuTool("mnuVision");
            ((ToolPropsBase)(popups.SharedProps)).Caption = "&Vision";
            ButtonTool popups_NewForm = new ButtonTool("NewForm");
            ButtonTool popups_DeleteForm = new ButtonTool("DeleteForm");
            PopupMenuTool popups_mnuVisionNewObj = new PopupMenuTool("mnuVisionNewObj");
            ButtonTool popups_mnuVisionDelObj = new ButtonTool("mnuVisionDelObj");
            ButtonTool popups_Histogram = new ButtonTool("Histogram");
            ButtonTool popups_Statistics = new ButtonTool("Statistics");
            ButtonTool popups_NewCal = new ButtonTool("NewCal");
            ButtonTool popups_DeleteCal = new ButtonTool("DeleteCal");
            popups.Tools.AddRange(new ToolBase[] {
                        popups_NewForm,
                        popups_DeleteForm,
                        popups_mnuVisionNewObj,
                        popups_mnuVisionDelObj,
                        popups_Histogram,
                        popups_Statistics,
                        popups_NewCal,
                        popups_DeleteCal});
            ButtonTool toolbarsManager_Tools_mnuVisionNewSeq = new ButtonTool("mnuVisionNewSeq");
            ButtonTool toolbarsManager_Tools_mnuVisionDelSeq = new ButtonTool("mnuVisionDelSeq");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuVisionDelSeq.SharedProps)).Caption = "&Delete Sequence";
            ButtonTool toolbarsManager_Tools_mnuVisionDelObj = new ButtonTool("mnuVisionDelObj");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuVisionDelObj.SharedProps)).Caption = "Delete Object";
            ButtonTool toolbarsManager_Tools_mnuVisionHistogram = new ButtonTool("mnuVisionHistogram");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuVisionHistogram.SharedProps)).Caption = "&Histogram";
            ButtonTool toolbarsManager_Tools_mnuVisionStats = new ButtonTool("mnuVisionStats");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuVisionStats.SharedProps)).Caption = "Statistics";
            ButtonTool toolbarsManager_Tools_mnuVisionNewCal = new ButtonTool("mnuVisionNewCal");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuVisionNewCal.SharedProps)).Caption = "New Calibration";
            ButtonTool toolbarsManager_Tools_mnuVisionDelCal = new ButtonTool("mnuVisionDelCal");
            ((ToolPropsBase)(toolbarsManager_Tools_mnuVisionDelCal.SharedProps)).Caption = "Delete Calibration";
            PopupMenuTool menus_mnuVisionNewObj = new PopupMenuTool("mnuVisionNewObj");
            ((ToolPropsBase)(menus_mnuVisionNewObj.SharedProps)).Caption = "New &Object";
            ButtonTool menus_mnuVisionNewObj_NewButton = new ButtonTool("NewButton");
            ButtonTool menus_mnuVisionNewObj_NewLabel = new ButtonTool("NewLabel");
            ButtonTool menus_mnuVisionNewObj_NewTextBox = new ButtonTool("NewTextBox");
            ButtonTool menus_mnuVisionNewObj_NewRadioButton = new ButtonTool("NewRadioButton");
            ButtonTool menus_mnuVisionNewObj_NewCheckBox = new ButtonTool("NewCheckBox");
            ButtonTool menus_mnuVisionNewObj_NewListBox = new ButtonTool("NewListBox");
            ButtonTool menus_mnuVisionNewObj_NewComboBox = new ButtonTool("NewComboBox");
            ButtonTool menus_mnuVisionNewObj_NewPictureBox = new ButtonTool("NewPictureBox");
            ButtonTool menus_mnuVisionNewObj_NewGroupBox = new ButtonTool("NewGroupBox");
            ButtonTool menus_mnuVisionNewObj_NewLine = new ButtonTool("NewLine");
            ButtonTool menus_mnuVisionNewObj_NewFrame = new ButtonTool("NewFrame");
            menus_mnuVisionNewObj.Tools.AddRange(new ToolBase[] {
                        menus_mnuVisionNewObj_NewButton,
                        menus_mnuVisionNewObj_NewLabel,
                        menus_mnuVisionNewObj_NewTextBox,
                        menus_mnuVisionNewObj_NewRadioButton,
                        menus_mnuVisionNewObj_NewCheckBox,
                        menus_mnuVisionNewObj_NewListBox,
                        menus_mnuVisionNewObj_NewComboBox,
                        menus_mnuVisionNewObj_NewPictureBox,
                        menus_mnuVisionNewObj_NewGroupBox,
                        menus_mnuVisionNewObj_NewLine,
                        menus_mnuVisionNewObj_NewFrame});
            StateButtonTool toolbarsManager_Tools_Freeze = new StateButtonTool("Freeze", "");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance20 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance20.Image = resources.GetObject("appearance19.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_Freeze.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance20;
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance21 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance21.Image = resources.GetObject("appearance20.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_Freeze.SharedProps)).AppearancesSmall.PressedAppearance = toolbarsManager_Appearances_Appearance21;
            ((ToolPropsBase)(toolbarsManager_Tools_Freeze.SharedProps)).Caption = "Freeze";
            StateButtonTool toolbarsManager_Tools_ForceLabelsOff = new StateButtonTool("ForceLabelsOff", "");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance22 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance22.Image = resources.GetObject("appearance21.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_ForceLabelsOff.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance22;
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance23 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance23.Image = resources.GetObject("appearance22.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_ForceLabelsOff.SharedProps)).AppearancesSmall.PressedAppearance = toolbarsManager_Appearances_Appearance23;
            ((ToolPropsBase)(toolbarsManager_Tools_ForceLabelsOff.SharedProps)).Caption = "ForceLabelsOff";
            StateButtonTool toolbarsManager_Tools_ForceGraphicsOn = new StateButtonTool("ForceGraphicsOn", "");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance24 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance24.Image = resources.GetObject("appearance23.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_ForceGraphicsOn.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance24;
            ((ToolPropsBase)(toolbarsManager_Tools_ForceGraphicsOn.SharedProps)).Caption = "ForceGraphicsOn";
            ButtonTool toolbarsManager_Tools_EraseAll1 = new ButtonTool("EraseAll");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance25 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance25.Image = resources.GetObject("appearance24.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_EraseAll1.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance25;
            ((ToolPropsBase)(toolbarsManager_Tools_EraseAll1.SharedProps)).Caption = "EraseAll";
            ControlContainerTool toolbarsManager_Tools_BrushSize1 = new ControlContainerTool("BrushSize");
            ((ToolPropsBase)(toolbarsManager_Tools_BrushSize1.SharedProps)).Caption = "BrushSize";
            ((ToolPropsBase)(toolbarsManager_Tools_BrushSize1.SharedProps)).Width = 200;
            ComboBoxTool toolbarsManager_Tools_ZoomModelCmb = new ComboBoxTool("ZoomModel");
            Infragistics.Win.ValueList toolbarsManager_Tools_ZoomModelValueList = new Infragistics.Win.ValueList(0);
            ((ToolPropsBase)(toolbarsManager_Tools_ZoomModelCmb.SharedProps)).Caption = "Zoom Model";
            toolbarsManager_Tools_ZoomModelCmb.ValueList = toolbarsManager_Tools_ZoomModelValueList;
            LabelTool toolbarsManager_Tools_lblZoomModel1 = new LabelTool("lblZoomModel");
            ((ToolPropsBase)(toolbarsManager_Tools_lblZoomModel1.SharedProps)).Caption = "Zoom:";
            StateButtonTool toolbarsManager_Tools_BrushApply1 = new StateButtonTool("Brush", "");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance26 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance26.Image = resources.GetObject("appearance26.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_BrushApply1.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance26;
            ((ToolPropsBase)(toolbarsManager_Tools_BrushApply1.SharedProps)).Caption = "Brush";
            StateButtonTool toolbarsManager_Tools_EraseApply1 = new StateButtonTool("Erase", "");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance27 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance27.Image = resources.GetObject("appearance27.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_EraseApply1.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance27;
            ((ToolPropsBase)(toolbarsManager_Tools_EraseApply1.SharedProps)).Caption = "Erase";
            ButtonTool toolbarsManager_Tools_PointerApply1 = new ButtonTool("Pointer");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance38 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance38.Image = resources.GetObject("appearance38.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_PointerApply1.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance38;
            ((ToolPropsBase)(toolbarsManager_Tools_PointerApply1.SharedProps)).Caption = "Pointer";
            ButtonTool toolbarsManager_Tools_newMenuMenu = new ButtonTool("NewMenuStrip");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance37 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance37.Image = resources.GetObject("appearance37.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_newMenuMenu.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance37;
            ((ToolPropsBase)(toolbarsManager_Tools_newMenuMenu.SharedProps)).Caption = "New Menu";
            ButtonTool toolbarsManager_Tools_newTimerMenu = new ButtonTool("NewTimer");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance39 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance39.Image = resources.GetObject("appearance39.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_newTimerMenu.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance39;
            ((ToolPropsBase)(toolbarsManager_Tools_newTimerMenu.SharedProps)).Caption = "New Timer";
            ButtonTool toolbarsManager_Tools_newVideoBoxMenu = new ButtonTool("NewVideoBox");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance40 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance40.Image = resources.GetObject("appearance40.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_newVideoBoxMenu.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance40;
            ((ToolPropsBase)(toolbarsManager_Tools_newVideoBoxMenu.SharedProps)).Caption = "New VideoBox";
            ButtonTool toolbarsManager_Tools_newLedMenu = new ButtonTool("NewLED");
            Infragistics.Win.Appearance toolbarsManager_Appearances_Appearance41 = new Infragistics.Win.Appearance();
            toolbarsManager_Appearances_Appearance41.Image = resources.GetObject("appearance41.Image");
            ((ToolPropsBase)(toolbarsManager_Tools_newLedMenu.SharedProps)).AppearancesSmall.Appearance = toolbarsManager_Appearances_Appearance41;
            ((ToolPropsBase)(toolbarsManager_Tools_newLedMenu.SharedProps)).Caption = "New Led";
            this.tbarMgrGUI.Tools.AddRange(new ToolBase[] {
                        toolbarsManager_RootTools_NewForm,
                        toolbarsManager_RootTools_DeleteForm,
                        toolbarsManager_RootTools_NewButton,
                        toolbarsManager_RootTools_NewLabel,
                        toolbarsManager_RootTools_NewTextBox,
                        toolbarsManager_RootTools_NewRadioButton,
                        toolbarsManager_RootTools_NewCheckBox,
                        toolbarsManager_RootTools_NewListBox,
                        toolbarsManager_RootTools_NewComboBox,
                        toolbarsManager_RootTools_NewPictureBox,
                        toolbarsManager_RootTools_NewGroupBox,
                        toolbarsManager_RootTools_NewLine,
                        toolbarsManager_RootTools_NewFrame,
                        toolbarsManager_RootTools_DeleteObject,
                        toolbarsManager_RootTools_Histogram,
                        toolbarsManager_RootTools_Statistics,
                        toolbarsManager_RootTools_NewCal,
                        toolbarsManager_RootTools_DeleteCal,
                        toolbarsManager_Tools_lblZoom,
                        toolbarsManager_Tools_ZoomCmb,
                        menus_mnuFile,
                        toolbarsManager_Tools_mnuFileSave,
                        toolbarsManager_Tools_mnuFileRestore,
                        toolbarsManager_Tools_mnuFileExit,
                        popups,
                        toolbarsManager_Tools_mnuVisionNewSeq,
                        toolbarsManager_Tools_mnuVisionDelSeq,
                        toolbarsManager_Tools_mnuVisionDelObj,
                        toolbarsManager_Tools_mnuVisionHistogram,
                        toolbarsManager_Tools_mnuVisionStats,
                        toolbarsManager_Tools_mnuVisionNewCal,
                        toolbarsManager_Tools_mnuVisionDelCal,
                        menus_mnuVisionNewObj,
                        toolbarsManager_Tools_Freeze,
                        toolbarsManager_Tools_ForceLabelsOff,
                        toolbarsManager_Tools_ForceGraphicsOn,
                        toolbarsManager_Tools_EraseAll1,
                        toolbarsManager_Tools_BrushSize1,
                        toolbarsManager_Tools_ZoomModelCmb,
                        toolbarsManager_Tools_lblZoomModel1,
                        toolbarsManager_Tools_BrushApply1,
                        toolbarsManager_Tools_EraseApply1,
                        toolbarsManager_Tools_PointerApply1,
                        toolbarsManager_Tools_newMenuMenu,
                        toolbarsManager_Tools_newTimerMenu,
                        toolbarsManager_Tools_newVideoBoxMenu,
                        toolbarsManager_Tools_newLedMenu});
            this.tbarMgrGUI.ToolClick += new ToolClickEventHandler(this.tbarMgrGUI_ToolClick);
            // 
            // _ctlGUIBuilder_Toolbars_Dock_Area_Right
            // 
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(852, 26);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right.Name = "_ctlGUIBuilder_Toolbars_Dock_Area_Right";
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 510);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbarMgrGUI;
            // 
            // _ctlGUIBuilder_Toolbars_Dock_Area_Top
            // 
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top.Name = "_ctlGUIBuilder_Toolbars_Dock_Area_Top";
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(852, 26);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbarMgrGUI;
            // 
            // _ctlGUIBuilder_Toolbars_Dock_Area_Bottom
            // 
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 536);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom.Name = "_ctlGUIBuilder_Toolbars_Dock_Area_Bottom";
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(852, 0);
            this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbarMgrGUI;
            // 
            // ctlGUIBuilder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panGUI);
            this.Controls.Add(this._ctlGUIBuilder_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ctlGUIBuilder_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ctlGUIBuilder_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._ctlGUIBuilder_Toolbars_Dock_Area_Bottom);
            this.Name = "ctlGUIBuilder";
            this.Size = new System.Drawing.Size(852, 536);
            ((System.ComponentModel.ISupportInitialize)(this.dgProps)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgEvents)).EndInit();
            this.panGUI.ResumeLayout(false);
            this.split1.Panel1.ResumeLayout(false);
            this.split1.Panel2.ResumeLayout(false);
            this.split1.ResumeLayout(false);
            this.split2.Panel1.ResumeLayout(false);
            this.split2.Panel2.ResumeLayout(false);
            this.split2.ResumeLayout(false);
            this.split3.Panel1.ResumeLayout(false);
            this.split3.Panel2.ResumeLayout(false);
            this.split3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeForms)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbarMgrGUI)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Returns the undo service's CanUndo for the active surface, or false when no surface is
        /// active; the manager must already exist.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool CanUndo() {
            bool functionReturnValue;
            MyUndoService service = null;
            if (this.m_hostSurfaceManager.ActiveSurface != null) {
                service = ((MyUndoService)(this.m_hostSurfaceManager.ActiveSurface.GetService(typeof(MyUndoService))));
                functionReturnValue = service.CanUndo;
            }
            else {
                functionReturnValue = false;
            }

            return functionReturnValue;
        }
        
        /// <summary>
        /// Runs the designer's standard Copy only when a surface is active and its view holds
        /// keyboard focus, so a copy requested while focus is in the tree or a grid does nothing
        /// here.
        /// </summary>
        public void Copy() {
            if (((this.m_hostSurfaceManager.ActiveSurface != null)
                        && ((System.Windows.Forms.Control)(this.m_hostSurfaceManager.ActiveSurface.View)).Focused)) {
                this.m_hostSurfaceManager.ActiveSurface.ExecMenuCommand(StandardCommands.Copy);
                // After a copy the clipboard holds designer components, so copy and paste are both
                // reported as available.
                this.ClipboardChanged?.Invoke(this, new ClipboardChangedEventArgs(true, true));
            }
        }
        
        /// <summary>
        /// Same guard as Copy: an active surface whose view has focus, then the standard Cut
        /// command and the same clipboard notification.
        /// </summary>
        public void Cut() {
            if (((this.m_hostSurfaceManager.ActiveSurface != null)
                        && ((System.Windows.Forms.Control)(this.m_hostSurfaceManager.ActiveSurface.View)).Focused)) {
                this.m_hostSurfaceManager.ActiveSurface.ExecMenuCommand(StandardCommands.Cut);
                this.ClipboardChanged?.Invoke(this, new ClipboardChangedEventArgs(true, true));
            }
        }
        
        /// <summary>
        /// Copy and cut count as possible when at least one control is selected; since
        /// m_selectedControls never holds the form, selecting only the form reports false. Paste
        /// depends on designer data on the clipboard.
        /// </summary>
        public void GetClipboardStatus(ref bool canCopyCut, ref bool canPaste) {
            // The count test is turned into 0 or 1 and back; three selected controls give true,
            // then 1, then true.
            int CanCopyCutInt = System.Convert.ToInt32(this.m_selectedControls.Count > 0);
            canCopyCut = (CanCopyCutInt != 0);
            canPaste = this.ClipboardHasControls();
        }
        
        /// <summary>
        /// One-time setup after GUIBuilder is set: toolbar style, designer options, tool tips, the
        /// surface manager, the form and control popup menus, tree and tab event wiring, and grid
        /// fonts and titles. It ends with Reset, which builds the tree and opens the startup form.
        /// </summary>
        public void Initialize() {
            PopupMenuTool popupMenu;
            System.Windows.Forms.Design.DesignerOptions options = null;
            popupMenu = null;
            string fontName;
            StateButtonTool toggle = null;
            ButtonTool tool = null;
            fontName = null;
            // When no visual theme is active, the toolbars fall back to the older flat style.
            if ((!Utils.IsThemeActive())) {
                this.tbarMgrGUI.Style = ToolbarStyle.Office2000;
            }
            // Snap lines follow the builder's setting and the grid size comes from GridWidth and
            // GridHeight, for example 8 and 8 give an 8 by 8 grid; grid display and snapping are
            // always switched on. These options go to the manager's constructor below.
            options = new CGBDesignerOptions();
            options.UseSnapLines = this.GUIBuilder.SnapToLines;
            options.GridSize = new Size(this.GUIBuilder.GridWidth, this.GUIBuilder.GridHeight);
            options.SnapToGrid = true;
            options.ShowGrid = true;
            // A menu caption id of 0 leaves the caption alone in InitMenuItem, so these calls only
            // replace tool tips with caption lookups.
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewForm"], 0, 733);
            this.InitMenuItem(this.tbarMgrGUI.Tools["DeleteForm"], 0, 734);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewButton"], 0, 735);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewLabel"], 0, 736);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewTextBox"], 0, 737);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewRadioButton"], 0, 738);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewCheckBox"], 0, 739);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewListBox"], 0, 740);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewComboBox"], 0, 741);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewPictureBox"], 0, 742);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewGroupBox"], 0, 743);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewVideoBox"], 0, 2050);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewLED"], 0, 2051);
            this.InitMenuItem(this.tbarMgrGUI.Tools["NewTimer"], 0, 3441);
            // The video box tool is shown only when vision is enabled; UpdateToolbar later changes
            // only Enabled, so a hidden tool stays hidden.
            this.tbarMgrGUI.Tools["NewVideoBox"].SharedProps.Visible = this.GUIBuilder.RCIF.VisionEnabled;
            this.m_hostSurfaceManager = new CHostSurfaceManager(options);
            // Context menu for form nodes, shown by treeForms_MouseUp. Each tool is registered
            // with the manager before it is added to the popup, because popup entries are
            // instances of tools the manager already knows by key.
            popupMenu = new PopupMenuTool("mnuForm");
            this.tbarMgrGUI.Tools.Add(popupMenu);
            // Shown with a checkmark; clicking it reaches the startup-form branch of
            // tbarMgrGUI_ToolClick.
            toggle = new StateButtonTool("mnuFormStartupForm");
            toggle.MenuDisplayStyle = StateButtonMenuDisplayStyle.DisplayCheckmark;
            toggle.SharedProps.Caption = CCaptions.GetCaption(2052);
            this.tbarMgrGUI.Tools.Add(toggle);
            popupMenu.Tools.Add(toggle);
            tool = new ButtonTool("mnuFormDelete");
            tool.SharedProps.Caption = CCaptions.GetCaption(2053);
            this.tbarMgrGUI.Tools.Add(tool);
            popupMenu.Tools.Add(tool);
            tool = new ButtonTool("mnuFormClose");
            tool.SharedProps.Caption = CCaptions.GetCaption(2054);
            this.tbarMgrGUI.Tools.Add(tool);
            popupMenu.Tools.Add(tool);
            // Context menu for a single selected control, shown by hostSurface_MouseUp and handled
            // in the mnuControl branches of tbarMgrGUI_ToolClick.
            popupMenu = new PopupMenuTool("mnuControl");
            this.tbarMgrGUI.Tools.Add(popupMenu);
            tool = new ButtonTool("mnuControlCopy");
            tool.SharedProps.Caption = CCaptions.GetCaption(60);
            this.tbarMgrGUI.Tools.Add(tool);
            popupMenu.Tools.Add(tool);
            tool = new ButtonTool("mnuControlCut");
            tool.SharedProps.Caption = CCaptions.GetCaption(59);
            this.tbarMgrGUI.Tools.Add(tool);
            popupMenu.Tools.Add(tool);
            tool = new ButtonTool("mnuControlBringToFront");
            tool.SharedProps.Caption = CCaptions.GetCaption(2055);
            this.tbarMgrGUI.Tools.Add(tool);
            popupMenu.Tools.Add(tool);
            tool = new ButtonTool("mnuControlSendToBack");
            tool.SharedProps.Caption = CCaptions.GetCaption(2056);
            this.tbarMgrGUI.Tools.Add(tool);
            popupMenu.Tools.Add(tool);
            // The menu strip tool is visible only when the machine registry value
            // Misc/AllowGUIMenu is set; it defaults to false.
            this.tbarMgrGUI.Tools["NewMenuStrip"].SharedProps.Visible = Utils.GetMachineRegistryValue("Misc", "AllowGUIMenu", false);
            // A right-button press over a tab header selects that tab through tabDesign_MouseDown.
            this.tabDesign.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabDesign_MouseDown);
            // Mouse-up over the tabs runs the tree's MouseUp handler, which acts on the form node
            // currently selected in the tree.
            this.tabDesign.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeForms_MouseUp);
            this.treeForms.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.treeForms_AfterSelect);
            this.treeForms.DoubleClick += new System.EventHandler(this.treeForms_DoubleClick);
            this.treeForms.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeForms_MouseDown);
            this.treeForms.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeForms_MouseUp);
            // Nodes are sorted by text, so tree order does not follow the order of
            // GUIBuilder.Forms; every lookup in this class goes by node Key or Tag, never by
            // position.
            this.treeForms.Override.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            // Keeps the selected node highlighted while focus is on a design surface or a grid.
            this.treeForms.HideSelection = false;
            // For language id 1, the font name and size for both grids come from captions;
            // int.Parse throws if the size caption is not a whole number.
            if (this.GUIBuilder.LangID == 1) {
                fontName = CCaptions.GetCaption(3150);
                int numericFontSize = int.Parse( CCaptions.GetCaption(3151) );
                this.dgProps.TitleFontName = fontName;
                this.dgProps.TitleFontSize = numericFontSize;
                this.dgProps.FontName = fontName;
                this.dgProps.FontSize = numericFontSize;
                this.dgEvents.TitleFontName = fontName;
                this.dgEvents.TitleFontSize = numericFontSize;
                this.dgEvents.FontName = fontName;
                this.dgEvents.FontSize = numericFontSize;
            }
            
            // These grid settings apply for every language; the event grid's name column is fixed
            // at 80 wide.
            this.dgProps.BorderStyle = 0;
            this.dgProps.IntegralHeight = false;
            ((ActiveX.AxHost)(this.dgProps)).ImeMode = ImeMode.Inherit;
            this.dgProps.AllowColumnSizing = true;
            this.dgProps.NameTitle = CCaptions.GetCaption(1418);
            this.dgProps.ValueTitle = CCaptions.GetCaption(1419);
            this.dgEvents.BorderStyle = 0;
            this.dgEvents.IntegralHeight = false;
            this.dgEvents.AllowColumnSizing = true;
            this.dgEvents.NameColumnWidth = 80;
            this.dgEvents.NameTitle = CCaptions.GetCaption(3497);
            this.dgEvents.ValueTitle = CCaptions.GetCaption(3498);
            // Needs GUIBuilder.Forms already loaded; with no forms it only updates the toolbar.
            this.Reset();
        }
        
        /// <summary>
        /// Brings up the designer for a form. If a tab already carries the form's name, that tab
        /// and its surface are activated and the method returns. Otherwise the manager builds a new
        /// host, which gets a new tab, this control's handlers on its surface events, the
        /// active-surface slot, the tab's Tag and the message filter. Then the undo state is
        /// announced and both grids are refreshed.
        /// </summary>
        public void OpenDesigner(CGBForm form) {
            System.Collections.IEnumerator enumerator = null;
            TabPage tabPage = null;
            ctlHostControl hostControl = null;
            enumerator = this.tabDesign.TabPages.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    tabPage = ((TabPage)(enumerator.Current));
                    if ((tabPage.Text == form.Name)) {
                        // Changing the selected tab raises tabDesign_Selected, which sets the
                        // current form, rebuilds the selection list and refreshes the grids, so
                        // the early return skips doing that here.
                        this.tabDesign.SelectedTab = tabPage;
                        this.m_hostSurfaceManager.ActiveDesignSurface = ((CHostSurface)(tabPage.Tag));
                        return;
                    }
                }
            }
            finally {
                // The tab collection's enumerator is disposed only if it implements IDisposable;
                // the same pattern guards every loop in this class.
                if ((enumerator is IDisposable)) {
                    ((IDisposable)(enumerator)).Dispose();
                }
            }
            hostControl = this.m_hostSurfaceManager.GetNewHost(form);
            tabPage = new TabPage(form.Name);
            this.tabDesign.TabPages.Add(tabPage);
            // Selecting the new tab raises tabDesign_Selected while the page's Tag is still null,
            // so that handler briefly sets no active surface; the steps below then set the real
            // surface, the Tag and the filter.
            this.tabDesign.SelectedIndex = (this.tabDesign.TabPages.Count - 1);
            hostControl.Parent = tabPage;
            hostControl.Dock = DockStyle.Fill;
            // Only surfaces opened here get these handlers, and they are what keep the tree, the
            // model and the grids in step with edits on the surface.
            hostControl.HostSurface.SelectionChanged += new CHostSurface.SelectionChangedEventHandler(this.hostSurface_SelectionChanged);
            hostControl.HostSurface.ComponentAdded += new System.ComponentModel.Design.ComponentEventHandler(this.hostSurface_ComponentAdded);
            hostControl.HostSurface.ComponentChanged += new System.ComponentModel.Design.ComponentChangedEventHandler(this.hostSurface_ComponentChanged);
            hostControl.HostSurface.ComponentRemoved += new System.ComponentModel.Design.ComponentEventHandler(this.hostSurface_ComponentRemoved);
            hostControl.HostSurface.ComponentRename += new System.ComponentModel.Design.ComponentRenameEventHandler(this.hostSurface_ComponentRename);
            hostControl.HostSurface.DoubleClick += new System.EventHandler(this.hostSurface_DoubleClick);
            hostControl.HostSurface.MouseDown += new System.EventHandler(this.hostSurface_MouseDown);
            hostControl.HostSurface.MouseUp += new System.EventHandler(this.hostSurface_MouseUp);
            hostControl.HostSurface.UndoChanged += new UndoEventHandler(this.hostSurface_UndoChanged);
            this.m_hostSurfaceManager.ActiveDesignSurface = hostControl.HostSurface;
            // Stored so tabDesign_Selected and later OpenDesigner calls can recover this surface
            // from the page.
            tabPage.Tag = hostControl.HostSurface;
            this.m_messageFilter.SetDesignSurface(hostControl.HostSurface);
            // A fresh surface reports its own undo state so the host's Undo command matches the
            // tab now shown.
            MyUndoService service = ((MyUndoService)(this.m_hostSurfaceManager.ActiveDesignSurface.GetService(typeof(MyUndoService))));
            this.UndoChanged?.Invoke(this, new UndoEventArgs(service.CanUndo));
            // Fills both grids for the current form, or for its current control when one is set.
            this.UpdatePropGrid();
            this.UpdateEventGrid();
        }
        
        /// <summary>
        /// Needs an active surface, designer component data on the clipboard and a focused surface
        /// view. Components the command adds come back through hostSurface_ComponentAdded, which
        /// creates their model controls and tree nodes.
        /// </summary>
        public void Paste() {
            if (((this.m_hostSurfaceManager.ActiveSurface != null)
                        && (this.ClipboardHasControls()
                        && ((System.Windows.Forms.Control)(this.m_hostSurfaceManager.ActiveSurface.View)).Focused))) {
                this.m_hostSurfaceManager.ActiveSurface.ExecMenuCommand(StandardCommands.Paste);
                this.ClipboardChanged?.Invoke(this, new ClipboardChangedEventArgs(true, true));
            }
        }
        
        /// <summary>
        /// Rebuilds the control from the model: removes all tabs and tree nodes, adds a node per
        /// form with a child node per control, bolds the startup form, selects its node, makes it
        /// current with no current control and opens its designer. With no forms only the toolbar
        /// is updated.
        /// </summary>
        public void Reset() {
            System.Collections.IEnumerator enumerator = null;
            TabPage tabPage = null;
            CGBForm form = null;
            UltraTreeNode node = null;
            CGBControl ctl = null;
            int i = 0;
            UltraTreeNode nodeFirstForm = null;
            // Form number 1 is the fallback when no form is marked startup. The integer indexer is
            // used 1-based throughout this class; AppendFormsList reads the newest form at
            // Forms.Count.
            int firstFormNumber = 1;
            enumerator = this.tabDesign.TabPages.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    tabPage = ((TabPage)(enumerator.Current));
                    this.tabDesign.TabPages.Remove(tabPage);
                }
            }
            finally {
                if ((enumerator is IDisposable)) {
                    ((IDisposable)(enumerator)).Dispose();
                }
            }
            // Removing from the last index down keeps the remaining indexes valid while the loop
            // runs.
            for (i = (this.treeForms.Nodes.Count - 1); (i >= 0); i = (i - 1)) {
                this.treeForms.Nodes.RemoveAt(i);
            }
            if ((this.GUIBuilder.Forms.Count > 0)) {
                foreach (CGBForm formItem in this.GUIBuilder.Forms) {
                    form = formItem;
                    // The Key is the bare form name that every lookup uses; the Text comes from a
                    // caption format with the name as {0}.
                    node = this.treeForms.Nodes.Add(form.Name);
                    node.Key = form.Name;
                    node.Text = string.Format( CCaptions.GetCaption(2057), form.Name);
                    // If several forms are marked startup, the last one in Forms order wins,
                    // because each match overwrites both nodeFirstForm and firstFormNumber.
                    if ((form.IsStartupForm == true)) {
                        node.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                        nodeFirstForm = node;
                        firstFormNumber = form.FormNumber;
                    }

                    foreach (CGBControl controlItem in form.Controls) {
                        ctl = controlItem;
                        // Child keys join form and control names, for example "Main\btnGo", so
                        // they stay unique across forms; the Tag keeps "btnGo" for matching
                        // against site names.
                        UltraTreeNode childNode = node.Nodes.Add((form.Name + "\\") + ctl.Name);
                        childNode.Tag = ctl.Name;
                        childNode.Text = string.Format("{0} ({1})", ctl.Name, ctl.GetControlTypeName());
                    }
                }
                // Selecting a level-0 node raises treeForms_AfterSelect, which ignores form nodes,
                // so opening the designer is left to the lines below.
                if ((nodeFirstForm != null)) {
                    nodeFirstForm.Selected = true;
                }
                else {
                    // With no startup form, the node of form 1 is found by its name key and
                    // selected.
                    this.treeForms.Nodes[this.GUIBuilder[firstFormNumber].Name].Selected = true;
                }

                // A null CurrentControl means the grids show the form's own properties and events.
                this.GUIBuilder.CurrentForm = this.GUIBuilder[firstFormNumber];
                this.GUIBuilder.CurrentForm.CurrentControl = null;
                this.OpenDesigner(this.GUIBuilder.CurrentForm);
            }

            // DeleteForm and the new-control tools are enabled only when at least one form exists.
            this.UpdateToolbar();
        }
        
        public void SetRunMode([MarshalAs(UnmanagedType.U1)] bool running) {
        }
        
        /// <summary>
        /// Passes the help id of the last clicked property row as an integer.
        /// </summary>
        public void ShowHelp() {
            this.GUIBuilder.ShowHelp(Convert.ToInt32(this.m_helpID));
        }
        
        /// <summary>
        /// Reverts the last change on the active surface through its undo service; an active
        /// surface must exist.
        /// </summary>
        public void Undo() {
            MyUndoService service = null;
            service = ((MyUndoService)(this.m_hostSurfaceManager.ActiveSurface.GetService(typeof(MyUndoService))));
            service.DoUndo();
        }
        
        /// <summary>
        /// Runs after GUIBuilder.CreateForm. It takes the form at index Forms.Count, the newest
        /// one, makes it current, adds its node and control nodes, selects and scrolls to the node,
        /// opens its designer and updates the toolbar. The node text here is the name plus "
        /// (Form)", the same suffix the rename handler uses, rather than the caption format used in
        /// Reset.
        /// </summary>
        private void AppendFormsList() {
            CGBForm form = null;
            UltraTreeNode node = null;
            CGBControl ctl = null;
            UltraTreeNode childNode = null;
            int count = this.GUIBuilder.Forms.Count;
            form = this.GUIBuilder[count];
            this.GUIBuilder.CurrentForm = form;
            node = this.treeForms.Nodes.Add(form.Name);
            if ((form.IsStartupForm == true)) {
                node.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            
            node.Key = form.Name;
            node.Text = form.Name + " (Form)";
            foreach (CGBControl controlItem in form.Controls) {
                ctl = controlItem;
                childNode = node.Nodes.Add((form.Name + "\\") + ctl.Name);
                childNode.Tag = ctl.Name;
                childNode.Text = string.Format("{0} ({1})", ctl.Name, ctl.GetControlTypeName());
            }
            // Selecting a form node raises treeForms_AfterSelect, which ignores level-0 nodes, so
            // the designer is opened explicitly next.
            node.Selected = true;
            node.BringIntoView();
            this.OpenDesigner(this.GUIBuilder.CurrentForm);
            this.UpdateToolbar();
        }
        
        /// <summary>
        /// Removes the selected tab only; the form stays in the model and the tree. The close
        /// button is hidden once no tabs remain.
        /// </summary>
        private void btnCloseTab_Click(object sender, EventArgs e) {
            if ((this.tabDesign.SelectedTab != null)) {
                this.tabDesign.TabPages.Remove(this.tabDesign.SelectedTab);
            }

            if (this.tabDesign.TabPages.Count == 0) {
                this.m_tabCloseButton.Visible = false;
            }
        }
        
        /// <summary>
        /// True when any format on the clipboard, including formats it can be converted to, is the
        /// designer-components format; an empty clipboard returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool ClipboardHasControls() {
            int i = 0;
            string[] formats = null;
            IDataObject data = null;
            string format = null;
            data = System.Windows.Forms.Clipboard.GetDataObject();
            if ((data != null)) {
                formats = data.GetFormats(true);
                for (i = 0; (i < formats.Length); i = (i + 1)) {
                    format = formats[i];
                    if ((format == "CF_DESIGNERCOMPONENTS_V2")) {
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Asks for confirmation; on No it returns false and changes nothing. Otherwise it closes
        /// the form's tab, deletes the form from the model, removes its tree node, opens form 1 if
        /// no tabs remain but forms do, and updates the toolbar. When the tree becomes empty it
        /// also clears both lists, both grids, the selection and the filter's surface. Returns true
        /// after a deletion.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool DeleteForm(string formName) {
            NodeEnumerator enumerator;
            System.Collections.IEnumerator enumerator2 = null;
            UltraTreeNode node;
            TabPage page = null;
            enumerator = null;
            node = null;
            bool functionReturnValue;
            // The question is a caption format with the form name as {0}; any answer other than No
            // goes ahead with the deletion.
            if ((Utils.AskYesNo(string.Format( CCaptions.GetCaption(2058), formName)) == System.Windows.Forms.DialogResult.No)) {
                functionReturnValue = false;
            }
            else {
                enumerator2 = this.tabDesign.TabPages.GetEnumerator();
                try {
                    while (enumerator2.MoveNext()) {
                        page = ((TabPage)(enumerator2.Current));
                        if ((page.Text == formName)) {
                            // Stopping right after the removal matters, because the loop is
                            // walking the same tab collection it just changed.
                            this.tabDesign.TabPages.Remove(page);
                            break;
                        }
                    }
                }
                finally {
                    if ((enumerator2 is IDisposable)) {
                        ((IDisposable)(enumerator2)).Dispose();
                    }
                }
                this.GUIBuilder.DeleteForm(formName);
                enumerator = this.treeForms.Nodes.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        node = enumerator.Current;
                        if ((node.Key == formName)) {
                            // Same reason as for the tabs: the node is removed from the collection
                            // being enumerated, so the loop stops at once.
                            this.treeForms.Nodes.RemoveAt(node.Index);
                            break;
                        }
                    }
                }
                finally {
                    if ((enumerator is IDisposable)) {
                        ((IDisposable)(enumerator)).Dispose();
                    }
                }
                if (((this.tabDesign.TabPages.Count == 0) 
                            && (this.GUIBuilder.Forms.Count > 0))) {
                    // Form 1 in model order becomes current only when no tab is left open.
                    this.GUIBuilder.CurrentForm = this.GUIBuilder[1];
                    this.GUIBuilder.CurrentForm.CurrentControl = null;
                    this.OpenDesigner(this.GUIBuilder.CurrentForm);
                }

                this.UpdateToolbar();
                // An empty tree means no forms remain, so grids, lists and selection are cleared
                // and no row points at a deleted object.
                if ((this.treeForms.Nodes.Count == 0)) {
                    this.m_props.RemoveAll();
                    this.m_events.RemoveAll();
                    this.dgProps.RemoveAllProps();
                    this.dgEvents.RemoveAllProps();
                    this.dgProps.Row = -1;
                    this.dgEvents.Row = -1;
                    this.m_selectedControls.Clear();
                    this.m_messageFilter.SetDesignSurface(null);
                }

                functionReturnValue = true;
            }

            return functionReturnValue;
        }
        
        /// <summary>
        /// Works through SharedProps, so the change affects every instance of the tool, both on the
        /// toolbar and in popup menus.
        /// </summary>
        private void EnableUserCmd(string cmd, [MarshalAs(UnmanagedType.U1)] bool enable) {
            this.tbarMgrGUI.Tools[cmd].SharedProps.Enabled = enable;
        }
        
        /// <summary>
        /// Places a zero-size color picker on the property grid, opens its dropdown and pumps
        /// messages every 10 ms until the dropdown closes, then returns the picked color through
        /// the reference and stores the custom colors. An exception is shown in a message box and
        /// the method returns false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        private bool GetColor(ref Color color) {
            UltraColorPicker ucp = null;
            bool functionReturnValue;
            System.Exception ex = null;
            functionReturnValue = true;
            try {
                ucp = new UltraColorPicker();
                ucp.Parent = this.dgProps;
                // Custom colors are read from Utils and written back after the pick, so they carry
                // over between picks.
                ucp.CustomColors = Utils.CustomColors;
                ucp.Color = color;
                ucp.Size = new Size(0, 0);
                // The picker sits 20 pixels left of the grid's right edge and one row below the
                // current one: Row 2 with RowHeight 16 gives a Top of 48.
                ucp.Left = (this.dgProps.Width - 20);
                ucp.Top = ((this.dgProps.Row + 1) 
                            * this.dgProps.RowHeight);
                ucp.AfterCloseUp += new System.EventHandler(this.OnAfterCloseUp);
                // Cleared before the dropdown opens so a close from an earlier pick cannot end the
                // wait loop at once.
                this.m_closeUp = false;
                ucp.DropDown();
                // DoEvents lets the dropdown handle input while this method stays on the stack, so
                // other handlers of this control can run during the wait.
                do {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                while ((this.m_closeUp == false));
                color = ucp.Color;
                Utils.CustomColors = ucp.CustomColors;
            }
            catch (System.Exception ex2) {
                ex = ex2;
                Utils.MsgBox(ex.Message);
                functionReturnValue = false;
            }

            return functionReturnValue;
        }
        
        /// <summary>
        /// An id of 0 or less leaves that caption or tool tip unchanged.
        /// </summary>
        private void InitMenuItem(ToolBase tool, int menuCaptionID, int toolTipCaptionID) {
            if ((menuCaptionID > 0)) {
                tool.SharedProps.Caption = CCaptions.GetCaption(menuCaptionID);
            }

            if ((toolTipCaptionID > 0)) {
                tool.SharedProps.ToolTipText = CCaptions.GetCaption(toolTipCaptionID);
            }
        }
        
        /// <summary>
        /// Removes the form's tab if one is open; OpenDesigner then finds no matching tab and
        /// builds a new host, tab and surface.
        /// </summary>
        private void ReloadDesigner(CGBForm form) {
            System.Collections.IEnumerator enumerator = null;
            TabPage tabPage = null;
            enumerator = this.tabDesign.TabPages.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    tabPage = ((TabPage)(enumerator.Current));
                    if ((tabPage.Text == form.Name)) {
                        this.tabDesign.TabPages.Remove(tabPage);
                        break;
                    }
                }
            }
            finally {
                if ((enumerator is IDisposable)) {
                    ((IDisposable)(enumerator)).Dispose();
                }
            }
            this.OpenDesigner(form);
        }
        
        /// <summary>
        /// Marks a toolbox item of the given type as selected in the manager's toolbox service, so
        /// the surface can create that type where the user next places a control; the Pointer tool
        /// clears this with SelectedToolboxItemUsed.
        /// </summary>
        private void SelectToolboxItem(System.Type type) {
            System.Drawing.Design.ToolboxItem toolboxItem;
            System.Drawing.Design.IToolboxService toolboxService = null;
            toolboxItem = null;
            toolboxService = ((System.Drawing.Design.IToolboxService)(this.m_hostSurfaceManager.GetService(typeof(System.Drawing.Design.IToolboxService))));
            toolboxItem = new System.Drawing.Design.ToolboxItem(type);
            toolboxService.SetSelectedToolboxItem(toolboxItem);
        }
        
        /// <summary>
        /// Runs when a surface adds a component and does nothing while m_reloading is set. It
        /// shortens tool-strip menu item names, creates the model control on the current form,
        /// gives visual controls the next tab index, clears the grid row and adds a selected child
        /// node under the current form's tree node.
        /// </summary>
        private void hostSurface_ComponentAdded(object sender, System.ComponentModel.Design.ComponentEventArgs e) {
            CGBControl ctl = null;
            System.Type ctlType;
            System.Windows.Forms.Control control;
            System.Windows.Forms.Control addedControl = null;
            control = null;
            ctlType = null;
            int i = 0;
            UltraTreeNode node;
            NodeEnumerator enumerator = null;
            int maxTabIndex = -1;
            node = null;
            if (this.m_reloading) {
                return;
            }
            
            // IndexOf returns -1 when the text is missing, and a name starting with it gives 0;
            // both are left unchanged. Otherwise the name is cut there and "MenuItem" appended:
            // "fileToolStripMenuItem1" becomes "fileMenuItem".
            int controlPos = e.Component.Site.Name.IndexOf("ToolStripMenuItem");
            if ((controlPos > 0)) {
                e.Component.Site.Name = e.Component.Site.Name.Substring(0, controlPos) + "MenuItem";
            }

            // The model control is created first so the tab index computed below can be written to
            // it; components that are not Controls skip tab indexing.
            ctl = this.GUIBuilder.CurrentForm.CreateControl(e.Component);
            addedControl = (e.Component as System.Windows.Forms.Control);
            if ((addedControl != null)) {
                // Scans the container for the highest tab index, skipping forms, picture boxes and
                // the new control: indexes 0, 3 and 1 give 3, so the new control gets 4. With no
                // other controls the maximum stays -1 and the new control gets 0.
                for (i = 0; (i < e.Component.Site.Container.Components.Count); i = (i + 1)) {
                    control = (e.Component.Site.Container.Components[i] as System.Windows.Forms.Control);
                    if ((control != null)) {
                        ctlType = control.GetType();
                        if ((((ctlType != typeof(System.Windows.Forms.Form)) 
                                    && (ctlType != typeof(System.Windows.Forms.PictureBox))) 
                                    && (control != addedControl))) {
                            if ((control.TabIndex > maxTabIndex)) {
                                maxTabIndex = control.TabIndex;
                            }
                        }
                    }
                }
                ctlType = addedControl.GetType();
                if (((ctlType != typeof(System.Windows.Forms.Form)) 
                            && (ctlType != typeof(System.Windows.Forms.PictureBox)))) {
                    // The model control and the designer control get the same value so the two
                    // agree.
                    ctl.TabIndex = (maxTabIndex + 1);
                    addedControl.TabIndex = ctl.TabIndex;
                }
            }

            // Row -1 leaves the property grid without a current row, so no handler acts on a row
            // that refers to the previous selection.
            this.dgProps.Row = -1;
            enumerator = this.treeForms.Nodes.GetEnumerator();
            try {
                while (enumerator.MoveNext()) {
                    node = enumerator.Current;
                    if (((node.Level == 0) 
                                && (node.Key == this.GUIBuilder.CurrentForm.Name))) {
                        // The node goes only under the current form's level-0 node, keyed
                        // "form\control" as in Reset.
                        UltraTreeNode childNode = node.Nodes.Add((this.GUIBuilder.CurrentForm.Name + "\\") + ctl.Name);
                        childNode.Tag = ctl.Name;
                        childNode.Text = string.Format("{0} ({1})", ctl.Name, ctl.GetControlTypeName());
                        // Selecting the child raises treeForms_AfterSelect, which opens the form's
                        // designer and sets the surface selection to this control.
                        childNode.Selected = true;
                        childNode.BringIntoView();
                        break;
                    }

                }
            }
            finally {
                if ((enumerator is IDisposable)) {
                    ((IDisposable)(enumerator)).Dispose();
                }
            }
        }
        
        /// <summary>
        /// Runs when a surface removes a component and does nothing while m_reloading is set. It
        /// finds the current form's node, removes the child whose Tag equals the removed site's
        /// name and deletes that control from the current form in the model. The removed component
        /// is taken to belong to the current form.
        /// </summary>
        private void hostSurface_ComponentRemoved(object sender, System.ComponentModel.Design.ComponentEventArgs e) {
            UltraTreeNode node;
            NodeEnumerator enumerator;
            NodeEnumerator childEnumerator = null;
            string objName = null;
            enumerator = null;
            node = null;
            if (this.m_reloading) {
                return;
            }
            
            objName = e.Component.Site.Name;
            enumerator = this.treeForms.Nodes.GetEnumerator();
            UltraTreeNode formNode = null;
            try {
                while (enumerator.MoveNext()) {
                    node = enumerator.Current;
                    if (((node.Level == 0) 
                                && (node.Key == this.GUIBuilder.CurrentForm.Name))) {
                        formNode = node;
                        break;
                    }
                }
            }
            finally {
                if ((enumerator is IDisposable)) {
                    ((IDisposable)(enumerator)).Dispose();
                }
            }
            childEnumerator = formNode.Nodes.GetEnumerator();
            try {
                while (childEnumerator.MoveNext()) {
                    node = childEnumerator.Current;
                    if ((System.Convert.ToString(node.Tag) == objName)) {
                        node.Remove();
                        break;
                    }
                }
            }
            finally {
                if ((childEnumerator is IDisposable)) {
                    ((IDisposable)(childEnumerator)).Dispose();
                }
            }
            this.GUIBuilder.CurrentForm.DeleteControl(objName);
        }
        
        /// <summary>
        /// A component of exact type Form renames its level-0 node, giving it the new key and the
        /// text "name (Form)". Any other component is looked up among the current form's child
        /// nodes by its old name, and that node gets the new name as Key and Tag.
        /// </summary>
        private void hostSurface_ComponentRename(object sender, System.ComponentModel.Design.ComponentRenameEventArgs e) {
            UltraTreeNode node;
            NodeEnumerator enumerator;
            NodeEnumerator enum2 = null;
            node = null;
            enumerator = null;
            UltraTreeNode formNode = null;
            // GetType compared with typeof matches only Form itself; a class derived from Form
            // takes the control branch.
            if ((e.Component.GetType() == typeof(System.Windows.Forms.Form))) {
                enum2 = this.treeForms.Nodes.GetEnumerator();
                try {
                    while (enum2.MoveNext()) {
                        node = enum2.Current;
                        if (((node.Level == 0) 
                                    && (node.Key == e.OldName))) {
                            node.Key = e.NewName;
                            node.Text = e.NewName + " (Form)";
                            break;
                        }
                    }
                }
                finally {
                    if ((enum2 is IDisposable)) {
                        ((IDisposable)(enum2)).Dispose();
                    }
                }
            }
            else {
                enumerator = this.treeForms.Nodes.GetEnumerator();
                try {
                    while (enumerator.MoveNext()) {
                        node = enumerator.Current;
                        if (((node.Level == 0) 
                                    && (node.Key == this.GUIBuilder.CurrentForm.Name))) {
                            formNode = node;
                            break;
                        }
                    }
                }
                finally {
                    if ((enumerator is IDisposable)) {
                        ((IDisposable)(enumerator)).Dispose();
                    }
                }
                enum2 = formNode.Nodes.GetEnumerator();
                try {
                    while (enum2.MoveNext()) {
                        node = enum2.Current;
                        if ((System.Convert.ToString(node.Tag) == e.OldName)) {
                            node.Key = e.NewName;
                            node.Tag = e.NewName;
                            break;
                        }
                    }
                }
                finally {
                    if ((enum2 is IDisposable)) {
                        ((IDisposable)(enum2)).Dispose();
                    }
                }
            }
        }
        
        /// <summary>
        /// Rebuilds m_selectedControls from the surface selection. When the first selected
        /// component is the form, CurrentControl is cleared and the form node selected. Otherwise
        /// every selected component is mapped to its model control by site name, and the first
        /// becomes CurrentControl with its tree node selected. Both grids are refreshed at the end,
        /// except on an empty selection.
        /// </summary>
        private void hostSurface_SelectionChanged(object sender, CHostSurface.SelectionChangedEventArgs e) {
            UltraTreeNode node;
            int i;
            System.ComponentModel.Component[] ctlArray = null;
            UltraTreeNode treeNode;
            NodeEnumerator enumerator;
            NodeEnumerator enumerator3 = null;
            node = null;
            string fName;
            enumerator = null;
            treeNode = null;
            fName = null;
            ctlArray = new System.ComponentModel.Component[e.SelectedComponents.Count];
            // Copied into an array so the first selected component, the one whose data the grids
            // show, can be read by index.
            e.SelectedComponents.CopyTo(ctlArray, 0);
            this.m_selectedControls.Clear();
            // On an empty selection the list is already cleared, so copy and cut report
            // unavailable, but the grids keep their old contents.
            if ((e.SelectedComponents.Count == 0)) {
                return;
            }
            
            // Only the first component is tested; if the form comes first in a mixed selection, no
            // controls are added to the list.
            if ((ctlArray[0].GetType() == typeof(System.Windows.Forms.Form))) {
                this.GUIBuilder.CurrentForm.CurrentControl = null;
                enumerator3 = this.treeForms.Nodes.GetEnumerator();
                try {
                    while (enumerator3.MoveNext()) {
                        node = enumerator3.Current;
                        if (((node.Level == 0) 
                                    && (node.Key == this.GUIBuilder.CurrentForm.Name))) {
                            node.Selected = true;
                            this.ClipboardChanged?.Invoke(this, new ClipboardChangedEventArgs(false, this.ClipboardHasControls()));
                            break;
                        }
                    }
                }
                finally {
                    if ((enumerator3 is IDisposable)) {
                        ((IDisposable)(enumerator3)).Dispose();
                    }
                }
            }
            else {
                // Each site name is looked up on the current form, so the selection is taken to
                // come from the current form's surface.
                foreach (System.ComponentModel.Component selectedComponent in ctlArray) {
                    this.m_selectedControls.Add(this.GUIBuilder.CurrentForm[selectedComponent.Site.Name]);
                }

                this.ClipboardChanged?.Invoke(this, new ClipboardChangedEventArgs(true, this.ClipboardHasControls()));
                fName = ctlArray[0].Site.Name;
                // A linear search by name sets CurrentControl, which UpdatePropGrid and
                // UpdateEventGrid use to decide between form and control data.
                for (i = 0; (i < this.GUIBuilder.CurrentForm.Controls.Count); i = (i + 1)) {
                    if ((this.GUIBuilder.CurrentForm[i].Name == fName)) {
                        this.GUIBuilder.CurrentForm.CurrentControl = this.GUIBuilder.CurrentForm[i];
                        enumerator = this.treeForms.Nodes.GetEnumerator();
                        try {
                            while (enumerator.MoveNext()) {
                                node = enumerator.Current;
                                if (((node.Level == 0) 
                                            && (node.Key == this.GUIBuilder.CurrentForm.Name))) {
                                    NodeEnumerator childEnumerator = node.Nodes.GetEnumerator();
                                    try {
                                        while (childEnumerator.MoveNext()) {
                                            treeNode = childEnumerator.Current;
                                            if ((System.Convert.ToString(treeNode.Tag) == fName)) {
                                                // Selecting the node raises treeForms_AfterSelect;
                                                // when several controls are selected, that handler
                                                // sees the control in m_selectedControls and leaves
                                                // the surface selection as it is.
                                                treeNode.Selected = true;
                                                treeNode.BringIntoView();
                                                break;
                                            }
                                        }
                                    }
                                    finally {
                                        if ((childEnumerator is IDisposable)) {
                                            ((IDisposable)(childEnumerator)).Dispose();
                                        }
                                    }
                                    break;
                                }
                            }
                        }
                        finally {
                            if ((enumerator is IDisposable)) {
                                ((IDisposable)(enumerator)).Dispose();
                            }
                        }
                        break;
                    }
                }
            }

            this.UpdatePropGrid();
            this.UpdateEventGrid();
        }
        
        /// <summary>
        /// Opens the default event's code for the current form or control, taken from the event
        /// collection shown in the grid; a default of None does nothing.
        /// </summary>
        private void hostSurface_DoubleClick(object sender, System.EventArgs e) {
            if ((this.m_events.DefaultEvent != EGBEvents.None)) {
                this.ShowEventCode(this.m_events.DefaultEvent);
            }
        }
        
        private void hostSurface_MouseDown(object sender, System.EventArgs e) {
        }
        
        /// <summary>
        /// The arguments carry no button, so the control popup appears after any mouse-up on the
        /// surface while exactly one control is selected.
        /// </summary>
        private void hostSurface_MouseUp(object sender, System.EventArgs e) {
            if ((this.m_selectedControls.Count == 1)) {
                this.tbarMgrGUI.ShowPopup("mnuControl", this);
            }

        }
        
        /// <summary>
        /// Passes the surface's undo state to this control's listeners unchanged.
        /// </summary>
        private void hostSurface_UndoChanged(object sender, UndoEventArgs e) {
            this.UndoChanged?.Invoke(this, e);
        }
        
        private void OnAfterCloseUp(object sender, System.EventArgs e) {
            this.m_closeUp = true;
        }
        
        /// <summary>
        /// Sets the property through its TypeDescriptor property descriptor rather than directly,
        /// so designer property filters apply; a name the component does not have is ignored.
        /// </summary>
        private void SetDesignerProperty(object control, string propName, object value) {
            PropertyDescriptor descripter = null;
            descripter = TypeDescriptor.GetProperties(control)[propName];
            if ((descripter != null)) {
                descripter.SetValue(control, value);
            }
        }
        
        /// <summary>
        /// Finds the event with the given code on the current control, or on the form when no
        /// control is current. An empty or "(None)" function gets a generated name, which is
        /// stored, shown in its grid row if that event has one, and marks the builder changed. Then
        /// RCIF is asked to show the function with the event's parameters. Form "Main", control
        /// "btnGo" and event "Click" give "Main_btnGo_Click", or "Main_Click" for the form.
        /// </summary>
        private void ShowEventCode(EGBEvents eventCode) {
            string funcName;
            CGBGUIEvent anEvent;
            CGBForm form = null;
            CGBControl ctl = null;
            anEvent = null;
            funcName = null;
            bool isNew = false;
            form = this.GUIBuilder.CurrentForm;
            ctl = form.CurrentControl;
            if ((ctl != null)) {
                anEvent = ctl.Events[eventCode];
                if ((anEvent != null)) {
                    funcName = anEvent.Function;
                    if (string.IsNullOrEmpty(funcName) || (funcName == "(None)")) {
                        funcName = string.Format("{0}_{1}_{2}", form.Name, ctl.Name, anEvent.EventName);
                        isNew = true;
                    }
                }
            }
            else {
                anEvent = form.Events[eventCode];
                if ((anEvent != null)) {
                    funcName = anEvent.Function;
                    if (string.IsNullOrEmpty(funcName) || (funcName == "(None)")) {
                        funcName = string.Format("{0}_{1}", form.Name, anEvent.EventName);
                        isNew = true;
                    }
                }
            }

            if (isNew) {
                anEvent.Function = funcName;
                // Since m_eventRows maps rows to event indexes, IndexOf finds the grid row of this
                // event; -1 means it has no row, for example when not every selected control has
                // the event.
                if ((this.m_eventRows.IndexOf(anEvent.Index) >= 0)) {
                    this.dgEvents.set_Value(this.m_eventRows.IndexOf(anEvent.Index), funcName);
                }
                this.GUIBuilder.Changed = true;
            }

            this.GUIBuilder.RCIF.ShowGUIFunction(form.Name, funcName, anEvent.Params);
        }
        
        /// <summary>
        /// Chooses the form's or the current control's events as m_events, clears the grid and the
        /// row map, then adds one row per event to show. For a control, an event gets a row only
        /// when every selected control has it, and its value is blanked when their function names
        /// differ.
        /// </summary>
        private void UpdateEventGrid() {
            int i = 0;
            bool isControl;
            CGBControl selectedControl;
            string functionName;
            int counter;
            string funcName = null;
            functionName = null;
            selectedControl = null;
            isControl = false;
            if ((this.GUIBuilder.CurrentForm.CurrentControl == null)) {
                this.m_events = this.GUIBuilder.CurrentForm.Events;
                isControl = false;
            }
            else {
                this.m_events = this.GUIBuilder.CurrentForm.CurrentControl.Events;
                isControl = true;
            }

            this.dgEvents.RemoveAllProps();
            this.m_eventRows = new List<int>();
            for (i = 0; (i < this.m_events.Count); i = (i + 1)) {
                // An empty function is shown as "(None)".
                if (string.IsNullOrEmpty(this.m_events[i].Function)) {
                    funcName = "(None)";
                }
                else {
                    funcName = this.m_events[i].Function;
                }

                // counter counts selected controls that have this event. With two selected
                // buttons, if both store "F1" the row shows "F1"; if the second stores "F2" it
                // shows an empty value.
                counter = 0;
                functionName = funcName;
                if (isControl) {
                    foreach (CGBControl controlItem in this.m_selectedControls) {
                        selectedControl = controlItem;
                        if (((selectedControl != null) 
                                    && selectedControl.Events.Contains(this.m_events[i].EventCode))) {
                            counter = (counter + 1);
                            if ((selectedControl.Events[this.m_events[i].EventCode].Function != functionName)) {
                                functionName = "";
                            }
                        }
                    }
                }
                // Form events always get a row. For controls, a row needs every selected control
                // to have the event; with an empty selection list, counter 0 equals Count 0 and
                // every event of the current control gets a row.
                if ((!isControl 
                            || (counter == this.m_selectedControls.Count))) {
                    this.dgEvents.AddProperty(this.m_events[i].EventName, functionName, PropGridLibSh.pgValueStyle.pgEditCmbDropList);
                    this.m_eventRows.Add(i);
                    // After the Add, Count - 1 is the row just appended, so style and color apply
                    // to that row.
                    this.dgEvents.set_ValueEditStyle((this.m_eventRows.Count - 1), PropGridLibSh.pgEditStyle.pgEditCmbDropList);
                    Color color = ((System.Drawing.Color)(System.Drawing.Color.DarkBlue));
                    // The grid takes colors as OLE color values, so DarkBlue is converted with
                    // ColorTranslator.ToOle.
                    this.dgEvents.set_ValueForeColor((this.m_eventRows.Count - 1), ((uint)(ColorTranslator.ToOle(color))));
                }
            }
        }
        
        /// <summary>
        /// DeleteForm and all new-control tools are enabled exactly when at least one form exists;
        /// NewForm is not touched and stays enabled.
        /// </summary>
        private void UpdateToolbar() {
            int itemCount;
            if ((this.GUIBuilder.Forms.Count > 0)) {
                itemCount = 1;
            }
            else {
                itemCount = 0;
            }

            bool canAdd = (itemCount != 0);
            this.EnableUserCmd("DeleteForm", canAdd);
            this.EnableUserCmd("NewButton", canAdd);
            this.EnableUserCmd("NewCheckBox", canAdd);
            this.EnableUserCmd("NewComboBox", canAdd);
            this.EnableUserCmd("NewGroupBox", canAdd);
            this.EnableUserCmd("NewLabel", canAdd);
            this.EnableUserCmd("NewListBox", canAdd);
            this.EnableUserCmd("NewPictureBox", canAdd);
            this.EnableUserCmd("NewRadioButton", canAdd);
            this.EnableUserCmd("NewTextBox", canAdd);
            this.EnableUserCmd("NewMenuStrip", canAdd);
            this.EnableUserCmd("NewTimer", canAdd);
            this.EnableUserCmd("NewVideoBox", canAdd);
            this.EnableUserCmd("NewLED", canAdd);
        }
        
        /// <summary>
        /// Refuses the choice while the builder is read-only or tasks are running. Otherwise it
        /// stores the chosen function name on the form's event, or on the same-named event of every
        /// selected control, and marks the form changed.
        /// </summary>
        private void dgEvents_VerifyChoice(object sender, AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent e) {
            string funcName;
            CGBForm form = null;
            funcName = null;
            CGBControl selCtl = null;
            form = this.GUIBuilder.CurrentForm;
            if ((this.GUIBuilder.CheckReadOnly() 
                        || this.GUIBuilder.CheckTasksRunning())) {
                e.choiceOK = false;
            }
            else {
                // "(None)" is stored as literal text; ShowEventCode treats it like an empty
                // function.
                if ((e.newChoice == "(None)")) {
                    funcName = "(None)";
                }
                else {
                    funcName = e.newChoice;
                }

                if ((form.CurrentControl == null)) {
                    // Grid row, then m_eventRows, then event index, then event name: with
                    // m_eventRows [0, 2], row 1 updates the event named by m_events[2].
                    form.Events[this.m_events[this.m_eventRows[e.propNum]].EventName].Function = funcName;
                }
                else {
                    foreach (CGBControl controlItem in this.m_selectedControls) {
                        selCtl = controlItem;
                        selCtl.Events[this.m_events[this.m_eventRows[e.propNum]].EventName].Function = funcName;
                    }
                }

                form.Changed = true;
            }
        }
        
        /// <summary>
        /// Choice 0 is "(None)" and choice n is function n - 1 of the list loaded in
        /// dgEvents_ClickEvent, whose choice count is that list's length plus one.
        /// </summary>
        private void dgEvents_LoadPropChoice(object sender, AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEvent e) {
            if ((e.choiceNum == 0)) {
                e.choice = "(None)";
            }
            else {
                e.choice = this.m_functionNames[(e.choiceNum - 1)];
            }

        }
        
        /// <summary>
        /// Toggles "1 - True" and "0 - False" on a double-clicked row whose value style is not 0;
        /// rows with any other value are left alone. The new value is written to the grid and
        /// passed to dgProps_VerifyChoice in a synthetic event, so it goes through the same checks
        /// and updates as a choice picked from the list.
        /// </summary>
        private void dgProps_DblClick(object sender, System.EventArgs e) {
            int i;
            string newValue_1 = null;
            AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent tmpEvent = null;
            bool okFlag = true;
            i = this.dgProps.Row;
            // The row must exist in m_props: with 5 properties, Row 5 gives 5 < 6, so the handler
            // returns.
            if (((i < 0) 
                        || (this.m_props.Count < (i + 1)))) {
                return;
            }
            
            if ((this.dgProps.get_ValueStyle(i) == 0)) {
                return;
            }
            
            if ((this.dgProps.get_Value(i) == "1 - True")) {
                newValue_1 = "0 - False";
            }
            else {
                if ((this.dgProps.get_Value(i) == "0 - False")) {
                    newValue_1 = "1 - True";
                }
                else {
                    return;
                }
            }

            this.dgProps.set_Value(i, newValue_1);
            tmpEvent = new AxPropGridLibSh._DPropGridEvents_VerifyChoiceEvent(i, newValue_1, okFlag);
            this.dgProps_VerifyChoice(sender, tmpEvent);
        }
        
        /// <summary>
        /// Supplies the text of choice n for a property row. Enumerated properties use the
        /// property's own choice table, accept and cancel buttons read m_buttonNames directly, and
        /// variables read m_varNames with choice 0 as "(None)". The lists and choice counts are
        /// prepared in dgProps_ClickEvent, and any other property code leaves the choice unset.
        /// </summary>
        private void dgProps_LoadPropChoice(object sender, AxPropGridLibSh._DPropGridEvents_LoadPropChoiceEvent e) {
            switch (this.m_props[e.propNum].PropCode) {
                case EGBProps.GP_ALLOWSTATECHANGE:
                case EGBProps.GP_READONLY:
                case EGBProps.GP_SIZEMODE:
                case EGBProps.GP_STARTPOSITION:
                case EGBProps.GP_DROPDOWNSTYLE:
                case EGBProps.GP_FORMBORDERSTYLE:
                case EGBProps.GP_EVENTTASKTYPE:
                case EGBProps.GP_BACKCOLORMODE:
                case EGBProps.GP_WINDOWSTATE:
                case EGBProps.GP_GRAPHICSENABLED:
                case EGBProps.GP_VIDEOENABLED:
                case EGBProps.GP_MAXIMIZEBOX:
                case EGBProps.GP_MINIMIZEBOX:
                case EGBProps.GP_BORDERSTYLE:
                case EGBProps.GP_HELPBUTTON:
                case EGBProps.GP_CONTROLBOX:
                case EGBProps.GP_CHECKED:
                case EGBProps.GP_IMAGEALIGN:
                case EGBProps.GP_TEXTALIGN:
                case EGBProps.GP_ENABLED:
                case EGBProps.GP_VISIBLE:
                case EGBProps.GP_MULTILINE:
                case EGBProps.GP_WORDWRAP:
                case EGBProps.GP_SCROLLBARS:
                case EGBProps.GP_IOTYPE:
                case EGBProps.GP_IOBIT:
                case EGBProps.GP_SORTED:
                case EGBProps.GP_UPDATE: {
                    e.choice = this.m_props[e.propNum].GetChoiceNameByIndex(e.choiceNum);
                    break;
                }
                case EGBProps.GP_ACCEPTBUTTON:
                case EGBProps.GP_CANCELBUTTON: {
                    e.choice = this.m_buttonNames[e.choiceNum];
                    break;
                }
                case EGBProps.GP_VARIABLE: {
                    if ((e.choiceNum == 0)) {
                        e.choice = "(None)";
                    }
                    else {
                        e.choice = this.m_varNames[(e.choiceNum - 1)];
                    }
                    break;
                }
            }
        }
        
        /// <summary>
        /// Does nothing while the builder is read-only or tasks are running. Otherwise it
        /// dispatches on the tool key with a case-sensitive compare: toolbox selection for the
        /// new-control tools, form creation and deletion, the startup toggle, closing a tab,
        /// clipboard and z-order commands. Keys not listed, such as Histogram, do nothing here.
        /// </summary>
        private void tbarMgrGUI_ToolClick(object sender, ToolClickEventArgs e) {
            frmNewForm f = null;
            NodeEnumerator enumerator;
            System.Collections.IEnumerator enum2 = null;
            UltraTreeNode node;
            StateButtonTool sTool = null;
            System.Drawing.Design.IToolboxService toolboxService = null;
            TabPage page = null;
            enumerator = null;
            sTool = null;
            node = null;
            enum2 = null;
            page = null;
            if ((this.GUIBuilder.CheckReadOnly() 
                        || this.GUIBuilder.CheckTasksRunning())) {
            }
            else {
                // Clears any pending toolbox item so the next click on a surface selects instead
                // of creating a control.
                if ((string.Compare(e.Tool.Key, "Pointer") == 0)) {
                    toolboxService = ((System.Drawing.Design.IToolboxService)(this.m_hostSurfaceManager.GetService(typeof(System.Drawing.Design.IToolboxService))));
                    toolboxService.SelectedToolboxItemUsed();
                }
                else {
                    if ((string.Compare(e.Tool.Key, "NewForm") == 0)) {
                        // The dialog gets the builder; on OK a form is created from the typed name
                        // and the form chosen to copy, and AppendFormsList shows it as the newest
                        // form.
                        f = new frmNewForm();
                        f.GUIBuilder = this.GUIBuilder;
                        if ((f.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                            this.GUIBuilder.CreateForm(f.txtName.Text, f.cmbCopyForm.Text);
                            this.AppendFormsList();
                        }

                    }
                    else {
                        if ((string.Compare(e.Tool.Key, "DeleteForm") == 0)) {
                            // DeleteForm asks for confirmation before anything is removed.
                            this.DeleteForm(this.GUIBuilder.CurrentForm.Name);
                        }
                        else {
                            if ((string.Compare(e.Tool.Key, "NewButton") == 0)) {
                                this.SelectToolboxItem(typeof(System.Windows.Forms.Button));
                            }
                            else {
                                if ((string.Compare(e.Tool.Key, "NewCheckBox") == 0)) {
                                    this.SelectToolboxItem(typeof(System.Windows.Forms.CheckBox));
                                }
                                else {
                                    if ((string.Compare(e.Tool.Key, "NewTextBox") == 0)) {
                                        this.SelectToolboxItem(typeof(System.Windows.Forms.TextBox));
                                    }
                                    else {
                                        if ((string.Compare(e.Tool.Key, "NewGroupBox") == 0)) {
                                            this.SelectToolboxItem(typeof(System.Windows.Forms.GroupBox));
                                        }
                                        else {
                                            if ((string.Compare(e.Tool.Key, "NewRadioButton") == 0)) {
                                                this.SelectToolboxItem(typeof(System.Windows.Forms.RadioButton));
                                            }
                                            else {
                                                if ((string.Compare(e.Tool.Key, "NewLabel") == 0)) {
                                                    this.SelectToolboxItem(typeof(System.Windows.Forms.Label));
                                                }
                                                else {
                                                    if ((string.Compare(e.Tool.Key, "NewListBox") == 0)) {
                                                        this.SelectToolboxItem(typeof(System.Windows.Forms.ListBox));
                                                    }
                                                    else {
                                                        if ((string.Compare(e.Tool.Key, "NewPictureBox") == 0)) {
                                                            this.SelectToolboxItem(typeof(System.Windows.Forms.PictureBox));
                                                        }
                                                        else {
                                                            if ((string.Compare(e.Tool.Key, "NewComboBox") == 0)) {
                                                                this.SelectToolboxItem(typeof(System.Windows.Forms.ComboBox));
                                                            }
                                                            else {
                                                                if ((string.Compare(e.Tool.Key, "NewMenuStrip") == 0)) {
                                                                    // The menu-strip tool places a MainMenu component.
                                                                    this.SelectToolboxItem(typeof(System.Windows.Forms.MainMenu));
                                                                }
                                                                else {
                                                                    if ((string.Compare(e.Tool.Key, "NewTimer") == 0)) {
                                                                        // A timer has no place on the form: it is added at once, not
                                                                        // placed by the surface, whose selection takes it as a Control.
                                                                        ((IDesignerHost)(this.m_hostSurfaceManager.ActiveDesignSurface.GetService(typeof(IDesignerHost)))).CreateComponent(typeof(System.Windows.Forms.Timer));
                                                                    }
                                                                    else {
                                                                        // Video boxes and LEDs use the beldaNor control
                                                                        // types.
                                                                        if ((string.Compare(e.Tool.Key, "NewVideoBox") == 0)) {
                                                                            this.SelectToolboxItem(typeof(beldaNor.VideoBox));
                                                                        }
                                                                        else {
                                                                            if ((string.Compare(e.Tool.Key, "NewLED") == 0)) {
                                                                                this.SelectToolboxItem(typeof(beldaNor.Led));
                                                                            }
                                                                            else {
                                                                                // Unless m_loading is set, every form node is
                                                                                // unbolded, the selected node is bolded when the
                                                                                // toggle is checked, and the toggle's state is
                                                                                // written to the selected form's IsStartupForm; the
                                                                                // builder is then marked changed.
                                                                                if ((string.Compare(e.Tool.Key, "mnuFormStartupForm") == 0)) {
                                                                                    sTool = ((StateButtonTool)(this.tbarMgrGUI.Tools["mnuFormStartupForm"]));
                                                                                    if ((this.m_loading == false)) {
                                                                                        enumerator = this.treeForms.Nodes.GetEnumerator();
                                                                                        try {
                                                                                            while (enumerator.MoveNext()) {
                                                                                                node = enumerator.Current;
                                                                                                node.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.False;
                                                                                            }
                                                                                        }
                                                                                        finally {
                                                                                            if ((enumerator is IDisposable)) {
                                                                                                ((IDisposable)(enumerator)).Dispose();
                                                                                            }
                                                                                        }
                                                                                        if ((sTool.Checked == true)) {
                                                                                            this.treeForms.SelectedNodes[0].Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                                                                                            this.GUIBuilder[this.treeForms.SelectedNodes[0].Key].IsStartupForm = true;
                                                                                        }

                                                                                        this.GUIBuilder[this.treeForms.SelectedNodes[0].Key].IsStartupForm = sTool.Checked;
                                                                                        this.GUIBuilder.Changed = true;
                                                                                    }

                                                                                }
                                                                                else {
                                                                                    if ((string.Compare(e.Tool.Key, "mnuFormDelete") == 0)) {
                                                                                        // The popup was opened for the tree's selected form
                                                                                        // node, so that node's key names the form to delete.
                                                                                        this.DeleteForm(this.treeForms.SelectedNodes[0].Key);
                                                                                    }
                                                                                    else {
                                                                                        // Closes only the selected form's tab; the form
                                                                                        // stays in the model and the tree. When no tabs
                                                                                        // remain, grids, selection and the filter's surface
                                                                                        // are cleared.
                                                                                        if ((string.Compare(e.Tool.Key, "mnuFormClose") == 0)) {
                                                                                            enum2 = this.tabDesign.TabPages.GetEnumerator();
                                                                                            try {
                                                                                                while (enum2.MoveNext()) {
                                                                                                    page = ((TabPage)(enum2.Current));
                                                                                                    if ((page.Text == this.treeForms.SelectedNodes[0].Key)) {
                                                                                                        this.tabDesign.TabPages.Remove(page);
                                                                                                        break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            finally {
                                                                                                if ((enum2 is IDisposable)) {
                                                                                                    ((IDisposable)(enum2)).Dispose();
                                                                                                }
                                                                                            }
                                                                                            if ((this.tabDesign.TabPages.Count == 0)) {
                                                                                                this.dgProps.RemoveAllProps();
                                                                                                this.dgEvents.RemoveAllProps();
                                                                                                this.dgProps.Row = -1;
                                                                                                this.dgEvents.Row = -1;
                                                                                                this.m_selectedControls.Clear();
                                                                                                this.m_messageFilter.SetDesignSurface(null);
                                                                                            }

                                                                                            this.UpdateToolbar();
                                                                                        }
                                                                                        else {
                                                                                            // Copy and Cut from the popup still need the surface
                                                                                            // view to have focus, as checked in those methods.
                                                                                            if ((string.Compare(e.Tool.Key, "mnuControlCopy") == 0)) {
                                                                                                this.Copy();
                                                                                            }
                                                                                            else {
                                                                                                if ((string.Compare(e.Tool.Key, "mnuControlCut") == 0)) {
                                                                                                    this.Cut();
                                                                                                }
                                                                                                else {
                                                                                                    if ((string.Compare(e.Tool.Key, "mnuControlBringToFront") == 0)) {
                                                                                                        // Z-order commands act on the active surface's
                                                                                                        // current selection.
                                                                                                        this.m_hostSurfaceManager.ActiveSurface.ExecMenuCommand(StandardCommands.BringToFront);
                                                                                                    }
                                                                                                    else {
                                                                                                        if ((string.Compare(e.Tool.Key, "mnuControlSendToBack") == 0)) {
                                                                                                            this.m_hostSurfaceManager.ActiveSurface.ExecMenuCommand(StandardCommands.SendToBack);
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Acts only on control nodes. It makes the parent form current, opens its designer and
        /// finds the model control named by the node's Tag. The design object to select depends on
        /// the control type: timer, menu item, tool-strip item, main menu or ordinary control.
        /// Timers go straight to the selection handler; other controls become the surface selection
        /// unless they already belong to a multi-selection.
        /// </summary>
        private void treeForms_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e) {
            int i;
            CGBForm form = null;
            UltraTreeNode node = null;
            ArrayList selectedControls;
            int j;
            bool isMultSelection = false;
            if ((this.treeForms.SelectedNodes.Count == 0)) {
                return;
            }
            
            node = this.treeForms.SelectedNodes[0];
            if ((node.Level > 0)) {
                form = this.GUIBuilder[node.Parent.Key];
                this.GUIBuilder.CurrentForm = form;
                this.OpenDesigner(this.GUIBuilder.CurrentForm);
                for (i = 0; (i < form.Controls.Count); i = (i + 1)) {
                    if ((System.Convert.ToString(node.Tag) == form.Controls[i].Name)) {
                        System.ComponentModel.Design.ISelectionService selectionService = ((System.ComponentModel.Design.ISelectionService)(this.m_hostSurfaceManager.ActiveDesignSurface.GetService(typeof(System.ComponentModel.Design.ISelectionService))));
                        selectedControls = new ArrayList();
                        switch (form.Controls[i].ControlType) {
                            case EGBObjectTypes.G_TIMER:
                                selectedControls.Add(form.Controls[i].DesignTimer);
                                break;
                            case EGBObjectTypes.G_MENUITEM:
                                selectedControls.Add(form.Controls[i].DesignMenuItem);
                                break;
                            case EGBObjectTypes.G_TOOLSTRIPMENUITEM:
                                selectedControls.Add(form.Controls[i].DesignToolStripItem);
                                break;
                            case EGBObjectTypes.G_MAINMENU:
                                selectedControls.Add(form.Controls[i].DesignMainMenu);
                                break;
                            default:
                                selectedControls.Add(form.Controls[i].DesignControl);
                                break;
                        }
                        isMultSelection = false;
                        // When the surface selects two controls, SelectionChanged selects the
                        // first one's node; this handler then finds it in m_selectedControls and
                        // leaves the surface selection alone, so both controls stay selected.
                        if ((this.m_selectedControls.Count > 1)) {
                            for (j = 0; (j < this.m_selectedControls.Count); j = (j + 1)) {
                                if ((form.Controls[i] == this.m_selectedControls[j])) {
                                    isMultSelection = true;
                                    break;
                                }
                            }
                        }
                        // Mono's selection service takes every component as a Control, so a timer
                        // (non-visual) is shown in the grids without it.
                        if ((form.Controls[i].ControlType == EGBObjectTypes.G_TIMER)) {
                            this.hostSurface_SelectionChanged(this, new CHostSurface.SelectionChangedEventArgs { SelectedComponents = selectedControls });
                        }
                        else if ((isMultSelection == false)) {
                            selectionService.SetSelectedComponents(((System.Collections.ICollection)(selectedControls)));
                        }
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Activates the form shown on the selected tab: it makes that form current, takes the
        /// surface from the tab's Tag and hands it to the message filter. With a surface present,
        /// it rebuilds the selection list from the selection service and announces the undo state.
        /// It then refreshes both grids and selects the form's tree node.
        /// </summary>
        private void tabDesign_Selected(object sender, System.Windows.Forms.TabControlEventArgs e) {
            NodeEnumerator enumerator;
            System.Collections.IEnumerator enumerator2 = null;
            CGBForm form = null;
            UltraTreeNode node;
            System.ComponentModel.Component component;
            System.ComponentModel.Design.ISelectionService selectionService = null;
            System.Collections.ICollection selectedControls = null;
            enumerator2 = null;
            component = null;
            MyUndoService service = null;
            enumerator = null;
            node = null;
            if ((e.TabPage != null)) {
                // The name indexer finds the form by the tab text; with no match, nothing else
                // happens.
                form = this.GUIBuilder[e.TabPage.Text];
                if ((form != null)) {
                    this.GUIBuilder.CurrentForm = form;
                    this.m_selectedControls.Clear();
                    this.m_hostSurfaceManager.ActiveDesignSurface = ((CHostSurface)(e.TabPage.Tag));
                    this.m_messageFilter.SetDesignSurface((CHostSurface)(this.m_hostSurfaceManager.ActiveDesignSurface));
                    if ((this.m_hostSurfaceManager.ActiveDesignSurface != null)) {
                        selectionService = ((System.ComponentModel.Design.ISelectionService)(this.m_hostSurfaceManager.ActiveDesignSurface.GetService(typeof(System.ComponentModel.Design.ISelectionService))));
                        selectedControls = selectionService.GetSelectedComponents();
                        enumerator2 = selectedControls.GetEnumerator();
                        try {
                            while (enumerator2.MoveNext()) {
                                component = ((System.ComponentModel.Component)(enumerator2.Current));
                                // The form itself is left out, so the list holds only controls, as
                                // in hostSurface_SelectionChanged.
                                if ((component.GetType() != typeof(System.Windows.Forms.Form))) {
                                    this.m_selectedControls.Add(this.GUIBuilder.CurrentForm[component.Site.Name]);
                                }
                            }
                        }
                        finally {
                            if ((enumerator2 is IDisposable)) {
                                ((IDisposable)(enumerator2)).Dispose();
                            }
                        }
                        service = ((MyUndoService)(this.m_hostSurfaceManager.ActiveDesignSurface.GetService(typeof(MyUndoService))));
                        this.UndoChanged?.Invoke(this, new UndoEventArgs(service.CanUndo));
                    }

                    this.UpdatePropGrid();
                    this.UpdateEventGrid();
                    enumerator = this.treeForms.Nodes.GetEnumerator();
                    try {
                        while (enumerator.MoveNext()) {
                            node = enumerator.Current;
                            if ((node.Key == form.Name)) {
                                // Selecting a level-0 node raises treeForms_AfterSelect, which
                                // ignores form nodes, so this does not loop back into the
                                // designer.
                                node.Selected = true;
                                break;
                            }
                        }
                    }
                    finally {
                        if ((enumerator is IDisposable)) {
                            ((IDisposable)(enumerator)).Dispose();
                        }
                    }
                }
            }

        }
        
        /// <summary>
        /// Selects the tab under a right-button press, so right-clicking a header also switches to
        /// that form's tab.
        /// </summary>
        private void tabDesign_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            int i;
            System.Drawing.Rectangle r;
            if ((e.Button == System.Windows.Forms.MouseButtons.Right)) {
                for (i = 0; (i < this.tabDesign.TabCount); i = (i + 1)) {
                    r = this.tabDesign.GetTabRect(i);
                    if (r.Contains(e.X, e.Y)) {
                        this.tabDesign.SelectedTab = this.tabDesign.TabPages[i];
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Double-clicking a form node makes it current and opens or focuses its designer; control
        /// nodes are handled by treeForms_AfterSelect instead.
        /// </summary>
        private void treeForms_DoubleClick(object sender, System.EventArgs e) {
            UltraTreeNode node = null;
            if ((this.treeForms.SelectedNodes.Count == 0)) {
                return;
            }
            
            node = this.treeForms.SelectedNodes[0];
            if ((node.Level == 0)) {
                this.GUIBuilder.CurrentForm = this.GUIBuilder[node.Key];
                this.OpenDesigner(this.GUIBuilder.CurrentForm);
            }
        }
        
        /// <summary>
        /// Prepares the clicked property row's dropdown by giving the grid its number of choices,
        /// which it then fills through dgProps_LoadPropChoice. The help id is recorded for every
        /// valid row, whether or not it has choices.
        /// </summary>
        private void dgProps_ClickEvent(object sender, System.EventArgs e) {
            int i;
            int propCount;
            EGBProps cmd;
            i = this.dgProps.Row;
            if (((i < 0) 
                        || (this.m_props.Count < (i + 1)))) {
                return;
            }
            
            cmd = this.m_props[i].PropCode;
            switch (cmd) {
                case EGBProps.GP_ALLOWSTATECHANGE:
                case EGBProps.GP_READONLY:
                case EGBProps.GP_SIZEMODE:
                case EGBProps.GP_STARTPOSITION:
                case EGBProps.GP_DROPDOWNSTYLE:
                case EGBProps.GP_FORMBORDERSTYLE:
                case EGBProps.GP_EVENTTASKTYPE:
                case EGBProps.GP_BACKCOLORMODE:
                case EGBProps.GP_WINDOWSTATE:
                case EGBProps.GP_GRAPHICSENABLED:
                case EGBProps.GP_VIDEOENABLED:
                case EGBProps.GP_MAXIMIZEBOX:
                case EGBProps.GP_MINIMIZEBOX:
                case EGBProps.GP_BORDERSTYLE:
                case EGBProps.GP_HELPBUTTON:
                case EGBProps.GP_CONTROLBOX:
                case EGBProps.GP_CHECKED:
                case EGBProps.GP_IMAGEALIGN:
                case EGBProps.GP_TEXTALIGN:
                case EGBProps.GP_ENABLED:
                case EGBProps.GP_VISIBLE:
                case EGBProps.GP_MULTILINE:
                case EGBProps.GP_WORDWRAP:
                case EGBProps.GP_SCROLLBARS:
                case EGBProps.GP_IOTYPE:
                case EGBProps.GP_IOBIT:
                case EGBProps.GP_SORTED:
                case EGBProps.GP_UPDATE: {
                    // Enumerated properties take their count from the property's own choice table.
                    propCount = this.m_props[i].GetChoiceCount();
                    this.dgProps.set_Choices(i, propCount);
                    break;
                }
                case EGBProps.GP_ACCEPTBUTTON:
                case EGBProps.GP_CANCELBUTTON: {
                    // Button names are reloaded on every click, so buttons added since the last
                    // click appear.
                    this.m_buttonNames = this.GUIBuilder.CurrentForm.GetButtonNames();
                    this.dgProps.set_Choices(i, this.m_buttonNames.Count);
                    break;
                }
                case EGBProps.GP_VARIABLE: {
                    this.m_varNames = this.GUIBuilder.RCIF.GetGlobalVarNames();
                    // One extra choice for "(None)": three global variables give four choices.
                    this.dgProps.set_Choices(i, (this.m_varNames.Length + 1));
                    break;
                }
            }
            this.m_helpID = this.m_props[i].HelpID;
        }
        
        /// <summary>
        /// Loads the function names the builder offers for the clicked row's event code and sets
        /// the choice count to their number plus one for "(None)"; a null list gives only "(None)".
        /// </summary>
        private void dgEvents_ClickEvent(object sender, System.EventArgs e) {
            int i;
            int count;
            i = this.dgEvents.Row;
            if (((i < 0) 
                        || (this.m_events == null 
                        || (this.m_events.Count < (i + 1))))) {
                return;
            }
            
            this.m_functionNames = this.GUIBuilder.GetFunctionNames(this.m_events[this.m_eventRows[i]].EventCode);
            if ((this.m_functionNames != null)) {
                count = (this.m_functionNames.Length + 1);
            }
            else {
                count = 1;
            }

            this.dgEvents.set_Choices(i, count);
        }
        
        /// <summary>
        /// Handles the button on a property row by property code. Back color applies to the form
        /// when no control is current, otherwise to every selected control; fore color, font and
        /// image apply to every selected control; LED off and on images apply to every selected
        /// LED. Model values are updated, and designer controls are updated through
        /// SetDesignerProperty.
        /// </summary>
        private void dgProps_BtnClick(object sender, AxPropGridLibSh._DPropGridEvents_BtnClickEvent e) {
            CGBControl prop;
            int i;
            string fileName;
            System.Windows.Forms.Control control;
            CGBLed led;
            CGBForm form = null;
            prop = null;
            control = null;
            System.Drawing.Color color;
            System.Windows.Forms.FontDialog fd = null;
            int pos = 0;
            fileName = null;
            led = null;
            color = new Color();
            form = this.GUIBuilder.CurrentForm;
            prop = form.CurrentControl;
            if ((prop != null)) {
                control = this.GUIBuilder.CurrentForm.CurrentControl.DesignControl;
            }

            pos = this.dgProps.Row;
            switch (this.m_props[pos].PropCode) {
                case EGBProps.GP_BACKCOLOR: {
                    if ((prop == null)) {
                        color = form.BackColor;
                        if (this.GetColor(ref color)) {
                            form.BackColor = color;
                            Color formBackColor = ((System.Drawing.Color)(form.BackColor));
                            this.SetDesignerProperty(form.DesignForm, "BackColor", formBackColor);
                        }
                    }
                    else {
                        color = prop.BackColor;
                        if (this.GetColor(ref color)) {
                            for (i = 0; (i < this.m_selectedControls.Count); i = (i + 1)) {
                                prop = this.m_selectedControls[i];
                                control = prop.DesignControl;
                                prop.BackColor = color;
                                Color propBackColor = ((System.Drawing.Color)(color));
                                this.SetDesignerProperty(control, "BackColor", propBackColor);
                                // A button in visual-style back-color mode gets
                                // UseVisualStyleBackColor switched off, since the visual style
                                // would otherwise paint over the new back color.
                                if ((prop.ControlType == EGBObjectTypes.G_BUTTON) && (prop.BackColorMode == CGBControl.EBackColorMode.VisualStyle)) {
                                    this.SetDesignerProperty(control, "UseVisualStyleBackColor", false);
                                }
                            }
                        }
                    }
                    break;
                }
                case EGBProps.GP_FORECOLOR: {
                    color = prop.ForeColor;
                    if (this.GetColor(ref color)) {
                        for (i = 0; (i < this.m_selectedControls.Count); i = (i + 1)) {
                            prop = this.m_selectedControls[i];
                            control = prop.DesignControl;
                            prop.ForeColor = color;
                            Color propForeColor = ((System.Drawing.Color)(prop.ForeColor));
                            this.SetDesignerProperty(control, "ForeColor", propForeColor);
                        }
                    }
                    break;
                }
                case EGBProps.GP_FONT: {
                    fd = new System.Windows.Forms.FontDialog();
                    fd.ShowEffects = false;
                    // The dialog starts from a copy of the current control's font. Each selected
                    // control gets its own clone, and its previous model font is disposed first,
                    // so no two controls share one Font object. The grid then shows the last
                    // control's font, for example "Tahoma, 9pt".
                    fd.Font = ((System.Drawing.Font)(prop.Font.Clone()));
                    if ((fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
                        for (i = 0; (i < this.m_selectedControls.Count); i = (i + 1)) {
                            prop = this.m_selectedControls[i];
                            control = prop.DesignControl;
                            this.SetDesignerProperty(control, "Font", fd.Font);
                            if ((prop.Font != null)) {
                                prop.Font.Dispose();
                            }
                            prop.Font = ((System.Drawing.Font)(fd.Font.Clone()));
                        }
                        this.m_props[pos].ValueText = string.Format("{0}, {1}pt", prop.Font.Name, prop.Font.Size);
                        this.dgProps.set_Value(pos, this.m_props[pos].ValueText);
                    }
                    break;
                }
                case EGBProps.GP_IMAGE: {
                    fileName = prop.Image;
                    // The file dialog starts with no folder; each selected control's designer
                    // Image becomes a new Bitmap loaded from the file, and the grid shows the file
                    // name alone.
                    if (this.GUIBuilder.GetImageFile(ref fileName, "")) {
                        prop.Image = fileName;
                        for (i = 0; (i < this.m_selectedControls.Count); i = (i + 1)) {
                            prop = this.m_selectedControls[i];
                            control = prop.DesignControl;
                            this.SetDesignerProperty(control, "Image", new System.Drawing.Bitmap(fileName));
                        }
                        this.UpdatePropGridValue("Image", Utils.ExtractFileName(fileName));
                    }
                    break;
                }
                case EGBProps.GP_IMAGEOFF: {
                    led = ((CGBLed)(prop));
                    fileName = led.ImageOff;
                    // The dialog starts in the GUI\Icons folder under the application path. Only
                    // the model's LED images change here, not a designer property, so the form is
                    // marked changed directly.
                    if (this.GUIBuilder.GetImageFile(ref fileName, (this.GUIBuilder.AppDriveAndPath + "GUI\\Icons"))) {
                        for (i = 0; (i < this.m_selectedControls.Count); i = (i + 1)) {
                            prop = this.m_selectedControls[i];
                            led = ((CGBLed)(prop));
                            led.ImageOff = fileName;
                        }
                        this.UpdatePropGridValue("ImageOff", Utils.ExtractFileName(fileName));
                        form.Changed = true;
                    }
                    break;
                }
                case EGBProps.GP_IMAGEON: {
                    led = ((CGBLed)(prop));
                    fileName = led.ImageOn;
                    if (this.GUIBuilder.GetImageFile(ref fileName, (this.GUIBuilder.AppDriveAndPath + "GUI\\Icons"))) {
                        for (i = 0; (i < this.m_selectedControls.Count); i = (i + 1)) {
                            prop = this.m_selectedControls[i];
                            led = ((CGBLed)(prop));
                            led.ImageOn = fileName;
                        }
                        this.UpdatePropGridValue("ImageOn", Utils.ExtractFileName(fileName));
                        form.Changed = true;
                    }
                    break;
                }
            }
        }
        
        /// <summary>
        /// Opens the code of the double-clicked row's event, translating the row through
        /// m_eventRows.
        /// </summary>
        private void dgEvents_DblClick(object sender, System.EventArgs e) {
            int i;
            i = this.dgEvents.Row;
            if (((i < 0) 
                        || (this.m_events == null 
                        || (this.m_events.Count < (i + 1))))) {
                return;
            }
            
            this.ShowEventCode(this.m_events[this.m_eventRows[i]].EventCode);
        }
        
        private void treeForms_Click(object sender, System.EventArgs e) {
        }
        
        /// <summary>
        /// A right-button press selects the node under the pointer, so the following mouse-up shows
        /// the form menu for that node; a press on empty space keeps the current selection.
        /// </summary>
        private void treeForms_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            UltraTreeNode node;
            if ((e.Button != System.Windows.Forms.MouseButtons.Right)) {
                return;
            }
            
            node = this.treeForms.GetNodeFromPoint(e.X, e.Y);
            if ((node != null)) {
                node.Selected = true;
            }

        }
        
        /// <summary>
        /// On right-button release over a selected form node, copies the form's startup flag into
        /// the toggle while m_loading is set, then shows the form menu; control nodes get no menu.
        /// </summary>
        private void treeForms_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
            UltraTreeNode node = null;
            CGBForm form;
            StateButtonTool cmd = null;
            form = null;
            if (((e.Button != System.Windows.Forms.MouseButtons.Right) 
                        || (this.treeForms.SelectedNodes.Count == 0))) {
                return;
            }
            
            node = this.treeForms.SelectedNodes[0];
            if (((node != null) 
                        && (node.Level == 0))) {
                cmd = ((StateButtonTool)(this.tbarMgrGUI.Tools["mnuFormStartupForm"]));
                form = this.GUIBuilder[node.Key];
                this.m_loading = true;
                cmd.Checked = form.IsStartupForm;
                this.m_loading = false;
                this.tbarMgrGUI.ShowPopup("mnuForm", this);
            }
        }
        
        /// <summary>
        /// Key code 46, the Delete key, on the Image row clears the current control's image in the
        /// model, the designer control and the grid.
        /// </summary>
        private void dgProps_KeyDownEvent(object sender, AxPropGridLibSh._DPropGridEvents_KeyDownEvent e) {
            int i;
            CGBControl prop = null;
            i = this.dgProps.Row;
            if (((i < 0) 
                        || (this.m_props.Count < (i + 1)))) {
                return;
            }
            
            switch (this.m_props[i].PropCode) {
                case EGBProps.GP_IMAGE: {
                    if (((e.keyCode == 46) 
                                && (this.GUIBuilder.CurrentForm.CurrentControl != null))) {
                        prop = this.GUIBuilder.CurrentForm.CurrentControl;
                        prop.Image = "";
                        this.SetDesignerProperty(prop.DesignControl, "Image", null);
                        this.UpdatePropGridValue("Image", "");
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// With disposing true, the message filter is removed and the component container disposed,
        /// and the finally block still disposes the base control if that throws; with false, only
        /// the base control is disposed.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.DisposeResources();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}
