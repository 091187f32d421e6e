/*
 * Shows live controller I/O values in a tabbed window: a standard tab with two side-by-side grids,
 * each set to an I/O type by a combo and to a bits, bytes or words view by radio buttons, and
 * three custom tabs whose rows are type and port pairs stored in the project. Each grid is bound
 * to a DataTable created in Load; the Init methods add its columns once, the Load methods fill
 * rows and labels, and the Update methods rewrite only the rows in view from IOStatus.
 * UpdateIOMonitor is the refresh entry: it rebuilds standard grids flagged by the combos or radio
 * buttons, calls IOStatus.Update, then redraws the selected tab. Custom edits set m_customChanged,
 * which pauses custom refresh and blocks tab switching and closing until Apply saves the rows to
 * the project or Restore reloads them.
 */
using System;

namespace beldaTo
{
  partial class frmIOMon : System.Windows.Forms.Form
  {
    /// <summary>
    /// Column positions in the standard tables, in the order InitStandardGrid adds them: Index 0,
    /// Status 1, Label 2, hidden Value 3.
    /// </summary>
    const int STD_VALUECOL = 3;
    const int STD_LABELCOL = 2;
    const int STD_STATUSCOL = 1;
    const int STD_INDEXCOL = 0;
    /// <summary>
    /// Column positions in the custom tables, in the order InitCustomGrid adds them: Type 0, Port
    /// 1, Status 2, Label 3, hidden Value 4.
    /// </summary>
    const int CUST_VALUECOL = 4;
    const int CUST_LABELCOL = 3;
    const int CUST_STATUSCOL = 2;
    const int CUST_PORTCOL = 1;
    const int CUST_TYPECOL = 0;
    /// <summary>
    /// Win32 SetWindowLong index for a window's owner; Load passes it with OwnerHwnd to make that
    /// window the owner.
    /// </summary>
    const int GWL_HWNDPARENT = -8;
    /// <summary>
    /// Told through SetClosed once the form has really closed, after FormClosing has let the close
    /// go ahead.
    /// </summary>
    public beldaTo.CIOMonitor IOMonitor;
    private beldaNor.ecCheckBox chkHexValues;
    private beldaNor.ecLabel lblVirtualIO;
    /// <summary>
    /// When true, custom rows can't be edited, the edit buttons and tab menu stay hidden, tab
    /// visibility comes from the project's operator settings and bit toggling needs
    /// AllowChangeOutputs. Load and InitCustomGrid read it, so it must be set before the form
    /// loads.
    /// </summary>
    public bool RunForOperator;
    /// <summary>
    /// Window handle made the owner at the end of Load; 0 leaves the owner unchanged.
    /// </summary>
    public System.Int32 OwnerHwnd;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl tabIOMon;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
    private beldaNor.ecButton btnDeleteCustom;
    private beldaNor.ecButton btnAddCustom;
    private beldaNor.ecComboBox cmbStandard2;
    private beldaNor.ecComboBox cmbStandard1;
    private beldaNor.ecPanel pan2;
    private beldaNor.ecRadioButton optWords2;
    private beldaNor.ecRadioButton optBytes2;
    private beldaNor.ecRadioButton optBits2;
    private beldaNor.ecPanel pan1;
    private beldaNor.ecRadioButton optWords1;
    private beldaNor.ecRadioButton optBytes1;
    private beldaNor.ecRadioButton optBits1;
    private Infragistics.Win.UltraWinGrid.UltraGrid dgStandard2;
    private Infragistics.Win.UltraWinGrid.UltraGrid dgStandard1;
    private Infragistics.Win.UltraWinGrid.UltraGrid dgCustom1;
    private Infragistics.Win.UltraWinGrid.UltraGrid dgCustom2;
    private Infragistics.Win.UltraWinGrid.UltraGrid dgCustom3;
    private System.Windows.Forms.ImageList imgList;
    private beldaNor.ecButton btnRestore;
    private beldaNor.ecButton btnApply;
    public ecCore AppMain;
    /// <summary>
    /// Taken from AppMain.IOStatus in Load; the Update methods read values from it and the Mark
    /// methods write -1 into it.
    /// </summary>
    public CIOStatus IOStatus;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Value of the item chosen in cmbStandard1, not its list position: 0 stacks all input ranges,
    /// 1 all output ranges, 2 is memory, 3 and 4 the standard inputs and outputs, 5 and 6
    /// fbusInputs and fbusOutputs, 7 to 10 and 11 to 14 the extended inputs and outputs.
    /// </summary>
    private int m_ioType1 = 0;
    /// <summary>
    /// View of grid 1: 0 bits, 1 bytes, 2 words, which LoadStandardGrid turns into a bit divisor of
    /// 1, 8 or 16.
    /// </summary>
    private int m_valueType1 = 0;
    /// <summary>
    /// Set by the combo and radio handlers and cleared by LoadStandardGrid, so UpdateIOMonitor
    /// rebuilds grid 1 only once per change.
    /// </summary>
    private bool m_stdView1Changed = false;
    private int m_ioType2 = 0;
    private int m_valueType2;
    private bool m_stdView2Changed = false;
    /// <summary>
    /// True while a custom view has unsaved edits; pauses UpdateCustomGrid and MarkCustomIOToRead
    /// and makes IsApplyRestoreNeeded veto tab changes and closing.
    /// </summary>
    private bool m_customChanged = false;
    /// <summary>
    /// Holds the right-click tab menu built in Load; null until then, which tabIOMon_MouseDown
    /// checks.
    /// </summary>
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager m_tbarMgr = null;
    /// <summary>
    /// Set by the first user close; the modal loop in frmIOMon_Shown runs until it turns true, and
    /// a later close while it is set may hide the form instead of closing it.
    /// </summary>
    private bool m_closing = false;
    /// <summary>
    /// True from construction until late in Load; keeps the radio handlers from changing views and
    /// Resize and Move from writing window bounds into the project.
    /// </summary>
    private bool m_loading = false;
    /// <summary>
    /// When set by Close, the first user close is sent as an IOMonitorClose command and the close
    /// itself is cancelled.
    /// </summary>
    private bool m_processCloseInCmdQueue = false;
    /// <summary>
    /// Makes a repeated close really close instead of hiding; sent along with the queued close
    /// command.
    /// </summary>
    private bool m_unloading = false;
    /// <summary>
    /// One table per custom tab, at tab index minus 1; m_customGrids holds the bound grid at the
    /// same index.
    /// </summary>
    private System.Data.DataTable[] m_customTables;
    private Infragistics.Win.UltraWinGrid.UltraGrid[] m_customGrids;
    /// <summary>
    /// Tables bound to dgStandard1 and dgStandard2, at index 0 and 1.
    /// </summary>
    private System.Data.DataTable[] m_standardTables;

    /// <summary>
    /// Sets m_loading before InitializeComponent so early events see the form as loading; if
    /// InitializeComponent throws, the finally disposes the base form before the exception leaves
    /// the constructor.
    /// </summary>
    public frmIOMon(beldaTo.CIOMonitor ioMonitor, ecCore appMain)
    {
      bool succeeded = false;
      try
      {
        m_loading = true;
        IOMonitor = ioMonitor;
        AppMain = appMain;
        InitializeComponent();
        RunForOperator = false;
        OwnerHwnd = 0;
        succeeded = true;
      }
      finally
      {
        if (!succeeded)
        {
          base.Dispose(true);
        }
      }
    }
    
    /// <summary>
    /// Disposes the designer container, and with it the image list created inside it; called from
    /// Dispose.
    /// </summary>
    private void gc()
    {
      if (components != null)
      {
        ((System.IDisposable)components).Dispose();
      }
    }

    /// <summary>
    /// Builds the controls: page 1 holds both standard grids with their combos and radio panels,
    /// while the virtual I/O label, the hex check box and the four buttons are registered as shared
    /// controls shown on every tab. Appearance objects 1 to 24 are recreated before dgCustom1 and
    /// dgCustom2, so those grids don't share them with the standard grids. Each custom grid's Tag
    /// holds its table index as text, read by dgCustom_AfterRowActivate. The image list has
    /// ledon.ico at 0 and ledoff.ico at 1, used for nonzero and zero bits.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(beldaTo.frmIOMon));
      System.Windows.Forms.Control[] sharedControls = null;
      Infragistics.Win.UltraWinTabControl.UltraTab[] tabs = null;
      this.components = new System.ComponentModel.Container();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance() ;
      Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
      this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.dgStandard2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.dgStandard1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.cmbStandard2 = new beldaNor.ecComboBox();
      this.cmbStandard1 = new beldaNor.ecComboBox();
      this.pan1 = new beldaNor.ecPanel();
      this.optWords1 = new beldaNor.ecRadioButton();
      this.optBytes1 = new beldaNor.ecRadioButton();
      this.optBits1 = new beldaNor.ecRadioButton();
      this.pan2 = new beldaNor.ecPanel();
      this.optWords2 = new beldaNor.ecRadioButton();
      this.optBytes2 = new beldaNor.ecRadioButton();
      this.optBits2 = new beldaNor.ecRadioButton();
      this.lblVirtualIO = new beldaNor.ecLabel();
      this.chkHexValues = new beldaNor.ecCheckBox();
      this.btnRestore = new beldaNor.ecButton();
      this.btnApply = new beldaNor.ecButton();
      this.btnDeleteCustom = new beldaNor.ecButton();
      this.btnAddCustom = new beldaNor.ecButton();
      this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.dgCustom1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.dgCustom2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.dgCustom3 = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.tabIOMon = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.imgList = new System.Windows.Forms.ImageList(this.components);
      this.ultraTabPageControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgStandard2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgStandard1)).BeginInit();
      this.pan1.SuspendLayout();
      this.pan2.SuspendLayout();
      this.ultraTabPageControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgCustom1)).BeginInit();
      this.ultraTabPageControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgCustom2)).BeginInit();
      this.ultraTabPageControl4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgCustom3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabIOMon)).BeginInit();
      this.tabIOMon.SuspendLayout();
      this.ultraTabSharedControlsPage1.SuspendLayout();
      this.SuspendLayout();
      // 
      // ultraTabPageControl1
      // 
      this.ultraTabPageControl1.Controls.Add(this.dgStandard2);
      this.ultraTabPageControl1.Controls.Add(this.dgStandard1);
      this.ultraTabPageControl1.Controls.Add(this.cmbStandard2);
      this.ultraTabPageControl1.Controls.Add(this.cmbStandard1);
      this.ultraTabPageControl1.Controls.Add(this.pan1);
      this.ultraTabPageControl1.Controls.Add(this.pan2);
      this.ultraTabPageControl1.Controls.Add(this.lblVirtualIO);
      this.ultraTabPageControl1.Controls.Add(this.chkHexValues);
      this.ultraTabPageControl1.Controls.Add(this.btnRestore);
      this.ultraTabPageControl1.Controls.Add(this.btnApply);
      this.ultraTabPageControl1.Controls.Add(this.btnDeleteCustom);
      this.ultraTabPageControl1.Controls.Add(this.btnAddCustom);
      this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
      this.ultraTabPageControl1.Name = "ultraTabPageControl1";
      this.ultraTabPageControl1.Size = new System.Drawing.Size(456, 258);
      // 
      // dgStandard2
      // 
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.dgStandard2.DisplayLayout.Appearance = appearance1;
      this.dgStandard2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgStandard2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.dgStandard2.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgStandard2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.dgStandard2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgStandard2.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgStandard2.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dgStandard2.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.dgStandard2.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.dgStandard2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.dgStandard2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.dgStandard2.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.dgStandard2.DisplayLayout.Override.CellAppearance = appearance8;
      this.dgStandard2.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.dgStandard2.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this.dgStandard2.DisplayLayout.Override.HeaderAppearance = appearance10;
      this.dgStandard2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.BorderColor = System.Drawing.Color.Silver;
      this.dgStandard2.DisplayLayout.Override.RowAppearance = appearance11;
      appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
      this.dgStandard2.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this.dgStandard2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dgStandard2.Location = new System.Drawing.Point(236, 56);
      this.dgStandard2.Name = "dgStandard2";
      this.dgStandard2.Size = new System.Drawing.Size(208, 176);
      this.dgStandard2.TabIndex = 5;
      this.dgStandard2.Text = "ultraGrid2";
      this.dgStandard2.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgStandard2_DoubleClickCell);
      // 
      // dgStandard1
      // 
      appearance13.BackColor = System.Drawing.SystemColors.Window;
      appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.dgStandard1.DisplayLayout.Appearance = appearance13;
      this.dgStandard1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgStandard1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance14.BorderColor = System.Drawing.SystemColors.Window;
      this.dgStandard1.DisplayLayout.GroupByBox.Appearance = appearance14;
      appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgStandard1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
      this.dgStandard1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgStandard1.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
      appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance16.BackColor2 = System.Drawing.SystemColors.Control;
      appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgStandard1.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
      appearance17.BackColor = System.Drawing.SystemColors.Window;
      appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dgStandard1.DisplayLayout.Override.ActiveCellAppearance = appearance17;
      appearance18.BackColor = System.Drawing.SystemColors.Highlight;
      appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.dgStandard1.DisplayLayout.Override.ActiveRowAppearance = appearance18;
      this.dgStandard1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.dgStandard1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance19.BackColor = System.Drawing.SystemColors.Window;
      this.dgStandard1.DisplayLayout.Override.CardAreaAppearance = appearance19;
      appearance20.BorderColor = System.Drawing.Color.Silver;
      appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.dgStandard1.DisplayLayout.Override.CellAppearance = appearance20;
      this.dgStandard1.DisplayLayout.Override.CellPadding = 0;
      appearance21.BackColor = System.Drawing.SystemColors.Control;
      appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance21.BorderColor = System.Drawing.SystemColors.Window;
      this.dgStandard1.DisplayLayout.Override.GroupByRowAppearance = appearance21;
      appearance22.TextHAlignAsString = "Left";
      this.dgStandard1.DisplayLayout.Override.HeaderAppearance = appearance22;
      this.dgStandard1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance23.BackColor = System.Drawing.SystemColors.Window;
      appearance23.BorderColor = System.Drawing.Color.Silver;
      this.dgStandard1.DisplayLayout.Override.RowAppearance = appearance23;
      appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
      this.dgStandard1.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
      this.dgStandard1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dgStandard1.Location = new System.Drawing.Point(12, 56);
      this.dgStandard1.Name = "dgStandard1";
      this.dgStandard1.Size = new System.Drawing.Size(208, 176);
      this.dgStandard1.TabIndex = 2;
      this.dgStandard1.Text = "ultraGrid2";
      this.dgStandard1.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgStandard1_DoubleClickCell);
      // 
      // cmbStandard2
      // 
      this.cmbStandard2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbStandard2.FormattingEnabled = true;
      this.cmbStandard2.IgnoreSelectionChange = false;
      this.cmbStandard2.Location = new System.Drawing.Point(236, 12);
      this.cmbStandard2.Name = "cmbStandard2";
      this.cmbStandard2.Size = new System.Drawing.Size(208, 21);
      this.cmbStandard2.TabIndex = 3;
      this.cmbStandard2.SelectedIndexChanged += new System.EventHandler(this.cmbStandard2_SelectedIndexChanged);
      // 
      // cmbStandard1
      // 
      this.cmbStandard1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbStandard1.FormattingEnabled = true;
      this.cmbStandard1.IgnoreSelectionChange = false;
      this.cmbStandard1.Location = new System.Drawing.Point(12, 12);
      this.cmbStandard1.Name = "cmbStandard1";
      this.cmbStandard1.Size = new System.Drawing.Size(208, 21);
      this.cmbStandard1.TabIndex = 0;
      this.cmbStandard1.SelectedIndexChanged += new System.EventHandler(this.cmbStandard1_SelectedIndexChanged);
      // 
      // pan1
      // 
      this.pan1.BackColor = System.Drawing.Color.Transparent;
      this.pan1.Controls.Add(this.optWords1);
      this.pan1.Controls.Add(this.optBytes1);
      this.pan1.Controls.Add(this.optBits1);
      this.pan1.Location = new System.Drawing.Point(12, 32);
      this.pan1.Name = "pan1";
      this.pan1.Size = new System.Drawing.Size(208, 24);
      this.pan1.TabIndex = 1;
      // 
      // optWords1
      // 
      this.optWords1.AutoSize = true;
      this.optWords1.BackColor = System.Drawing.Color.Transparent;
      this.optWords1.CaptionID = 573;
      this.optWords1.Location = new System.Drawing.Point(148, 4);
      this.optWords1.Name = "optWords1";
      this.optWords1.Size = new System.Drawing.Size(56, 17);
      this.optWords1.TabIndex = 2;
      this.optWords1.TabStop = true;
      this.optWords1.Tag = "3";
      this.optWords1.Text = "Words";
      this.optWords1.UseVisualStyleBackColor = false;
      this.optWords1.Click += new System.EventHandler(this.optView1_Click);
      // 
      // optBytes1
      // 
      this.optBytes1.AutoSize = true;
      this.optBytes1.BackColor = System.Drawing.Color.Transparent;
      this.optBytes1.CaptionID = 572;
      this.optBytes1.Location = new System.Drawing.Point(80, 4);
      this.optBytes1.Name = "optBytes1";
      this.optBytes1.Size = new System.Drawing.Size(51, 17);
      this.optBytes1.TabIndex = 1;
      this.optBytes1.TabStop = true;
      this.optBytes1.Tag = "2";
      this.optBytes1.Text = "Bytes";
      this.optBytes1.UseVisualStyleBackColor = false;
      this.optBytes1.Click += new System.EventHandler(this.optView1_Click);
      // 
      // optBits1
      // 
      this.optBits1.AutoSize = true;
      this.optBits1.BackColor = System.Drawing.Color.Transparent;
      this.optBits1.CaptionID = 571;
      this.optBits1.Location = new System.Drawing.Point(8, 4);
      this.optBits1.Name = "optBits1";
      this.optBits1.Size = new System.Drawing.Size(42, 17);
      this.optBits1.TabIndex = 0;
      this.optBits1.TabStop = true;
      this.optBits1.Tag = "1";
      this.optBits1.Text = "Bits";
      this.optBits1.UseVisualStyleBackColor = false;
      this.optBits1.Click += new System.EventHandler(this.optView1_Click);
      // 
      // pan2
      // 
      this.pan2.BackColor = System.Drawing.Color.Transparent;
      this.pan2.Controls.Add(this.optWords2);
      this.pan2.Controls.Add(this.optBytes2);
      this.pan2.Controls.Add(this.optBits2);
      this.pan2.Location = new System.Drawing.Point(236, 32);
      this.pan2.Name = "pan2";
      this.pan2.Size = new System.Drawing.Size(208, 24);
      this.pan2.TabIndex = 4;
      // 
      // optWords2
      // 
      this.optWords2.AutoSize = true;
      this.optWords2.BackColor = System.Drawing.Color.Transparent;
      this.optWords2.CaptionID = 573;
      this.optWords2.Location = new System.Drawing.Point(148, 4);
      this.optWords2.Name = "optWords2";
      this.optWords2.Size = new System.Drawing.Size(56, 17);
      this.optWords2.TabIndex = 2;
      this.optWords2.TabStop = true;
      this.optWords2.Text = "Words";
      this.optWords2.UseVisualStyleBackColor = false;
      this.optWords2.Click += new System.EventHandler(this.optView2_Click);
      // 
      // optBytes2
      // 
      this.optBytes2.AutoSize = true;
      this.optBytes2.BackColor = System.Drawing.Color.Transparent;
      this.optBytes2.CaptionID = 572;
      this.optBytes2.Location = new System.Drawing.Point(80, 4);
      this.optBytes2.Name = "optBytes2";
      this.optBytes2.Size = new System.Drawing.Size(51, 17);
      this.optBytes2.TabIndex = 1;
      this.optBytes2.TabStop = true;
      this.optBytes2.Text = "Bytes";
      this.optBytes2.UseVisualStyleBackColor = false;
      this.optBytes2.Click += new System.EventHandler(this.optView2_Click);
      // 
      // optBits2
      // 
      this.optBits2.AutoSize = true;
      this.optBits2.BackColor = System.Drawing.Color.Transparent;
      this.optBits2.CaptionID = 571;
      this.optBits2.Location = new System.Drawing.Point(8, 4);
      this.optBits2.Name = "optBits2";
      this.optBits2.Size = new System.Drawing.Size(42, 17);
      this.optBits2.TabIndex = 0;
      this.optBits2.TabStop = true;
      this.optBits2.Text = "Bits";
      this.optBits2.UseVisualStyleBackColor = false;
      this.optBits2.Click += new System.EventHandler(this.optView2_Click);
      // 
      // lblVirtualIO
      // 
      this.lblVirtualIO.BackColor = System.Drawing.Color.Transparent;
      this.lblVirtualIO.CaptionID = 3058;
      this.lblVirtualIO.Location = new System.Drawing.Point(260, 236);
      this.lblVirtualIO.Name = "lblVirtualIO";
      this.lblVirtualIO.Size = new System.Drawing.Size(184, 16);
      this.lblVirtualIO.TabIndex = 7;
      this.lblVirtualIO.Text = "Virtual I/O Mode";
      this.lblVirtualIO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.lblVirtualIO.Visible = false;
      // 
      // chkHexValues
      // 
      this.chkHexValues.AutoSize = true;
      this.chkHexValues.BackColor = System.Drawing.Color.Transparent;
      this.chkHexValues.CaptionID = 3057;
      this.chkHexValues.Location = new System.Drawing.Point(12, 236);
      this.chkHexValues.Name = "chkHexValues";
      this.chkHexValues.Size = new System.Drawing.Size(122, 17);
      this.chkHexValues.TabIndex = 6;
      this.chkHexValues.Text = "&Hexadecimal Values";
      this.chkHexValues.UseVisualStyleBackColor = false;
      // 
      // btnRestore
      // 
      this.btnRestore.CaptionID = 497;
      this.btnRestore.Location = new System.Drawing.Point(364, 124);
      this.btnRestore.Name = "btnRestore";
      this.btnRestore.Size = new System.Drawing.Size(80, 24);
      this.btnRestore.TabIndex = 5;
      this.btnRestore.Text = "Restore";
      this.btnRestore.UseVisualStyleBackColor = true;
      this.btnRestore.Visible = false;
      this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
      // 
      // btnApply
      // 
      this.btnApply.CaptionID = 106;
      this.btnApply.Location = new System.Drawing.Point(364, 88);
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(80, 24);
      this.btnApply.TabIndex = 4;
      this.btnApply.Text = "Apply";
      this.btnApply.UseVisualStyleBackColor = true;
      this.btnApply.Visible = false;
      this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
      // 
      // btnDeleteCustom
      // 
      this.btnDeleteCustom.CaptionID = 416;
      this.btnDeleteCustom.Location = new System.Drawing.Point(364, 52);
      this.btnDeleteCustom.Name = "btnDeleteCustom";
      this.btnDeleteCustom.Size = new System.Drawing.Size(80, 24);
      this.btnDeleteCustom.TabIndex = 3;
      this.btnDeleteCustom.Text = "Delete";
      this.btnDeleteCustom.UseVisualStyleBackColor = true;
      this.btnDeleteCustom.Visible = false;
      this.btnDeleteCustom.Click += new System.EventHandler(this.btnDeleteCustom_Click);
      // 
      // btnAddCustom
      // 
      this.btnAddCustom.CaptionID = 415;
      this.btnAddCustom.Location = new System.Drawing.Point(364, 16);
      this.btnAddCustom.Name = "btnAddCustom";
      this.btnAddCustom.Size = new System.Drawing.Size(80, 24);
      this.btnAddCustom.TabIndex = 2;
      this.btnAddCustom.Text = "Add";
      this.btnAddCustom.UseVisualStyleBackColor = true;
      this.btnAddCustom.Visible = false;
      this.btnAddCustom.Click += new System.EventHandler(this.btnAddCustom_Click);
      // 
      // ultraTabPageControl2
      // 
      this.ultraTabPageControl2.Controls.Add(this.dgCustom1);
      this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl2.Name = "ultraTabPageControl2";
      this.ultraTabPageControl2.Size = new System.Drawing.Size(456, 258);
      // 
      // dgCustom1
      // 
      appearance1 = new Infragistics.Win.Appearance();
      appearance1.BackColor = System.Drawing.SystemColors.Window;
      appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.dgCustom1.DisplayLayout.Appearance = appearance1;
      this.dgCustom1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgCustom1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2 = new Infragistics.Win.Appearance();
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this.dgCustom1.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3 = new Infragistics.Win.Appearance();
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgCustom1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this.dgCustom1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgCustom1.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
      appearance4 = new Infragistics.Win.Appearance();
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgCustom1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      appearance5 = new Infragistics.Win.Appearance();
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dgCustom1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6 = new Infragistics.Win.Appearance();
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.dgCustom1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this.dgCustom1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.dgCustom1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7 = new Infragistics.Win.Appearance();
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this.dgCustom1.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8 = new Infragistics.Win.Appearance();
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.dgCustom1.DisplayLayout.Override.CellAppearance = appearance8;
      this.dgCustom1.DisplayLayout.Override.CellPadding = 0;
      appearance9 = new Infragistics.Win.Appearance();
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this.dgCustom1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10 = new Infragistics.Win.Appearance();
      appearance10.TextHAlignAsString = "Left";
      this.dgCustom1.DisplayLayout.Override.HeaderAppearance = appearance10;
      this.dgCustom1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance11 = new Infragistics.Win.Appearance();
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.BorderColor = System.Drawing.Color.Silver;
      this.dgCustom1.DisplayLayout.Override.RowAppearance = appearance11;
      appearance12 = new Infragistics.Win.Appearance();
      appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
      this.dgCustom1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this.dgCustom1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dgCustom1.Location = new System.Drawing.Point(12, 16);
      this.dgCustom1.Name = "dgCustom1";
      this.dgCustom1.Size = new System.Drawing.Size(340, 216);
      this.dgCustom1.TabIndex = 4;
      this.dgCustom1.Tag = "0";
      this.dgCustom1.Text = "ultraGrid2";
      this.dgCustom1.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgCustom_DoubleClickCell);
      this.dgCustom1.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgCustom_AfterCellListCloseUp);
      this.dgCustom1.AfterRowActivate += new System.EventHandler(this.dgCustom_AfterRowActivate);
      // 
      // ultraTabPageControl3
      // 
      this.ultraTabPageControl3.Controls.Add(this.dgCustom2);
      this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl3.Name = "ultraTabPageControl3";
      this.ultraTabPageControl3.Size = new System.Drawing.Size(456, 258);
      // 
      // dgCustom2
      // 
      appearance13 = new Infragistics.Win.Appearance();
      appearance13.BackColor = System.Drawing.SystemColors.Window;
      appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.dgCustom2.DisplayLayout.Appearance = appearance13;
      this.dgCustom2.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgCustom2.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance14 = new Infragistics.Win.Appearance();
      appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance14.BorderColor = System.Drawing.SystemColors.Window;
      this.dgCustom2.DisplayLayout.GroupByBox.Appearance = appearance14;
      appearance15 = new Infragistics.Win.Appearance();
      appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgCustom2.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
      this.dgCustom2.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgCustom2.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
      appearance16 = new Infragistics.Win.Appearance();
      appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance16.BackColor2 = System.Drawing.SystemColors.Control;
      appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgCustom2.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
      appearance17 = new Infragistics.Win.Appearance();
      appearance17.BackColor = System.Drawing.SystemColors.Window;
      appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dgCustom2.DisplayLayout.Override.ActiveCellAppearance = appearance17;
      appearance18 = new Infragistics.Win.Appearance();
      appearance18.BackColor = System.Drawing.SystemColors.Highlight;
      appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.dgCustom2.DisplayLayout.Override.ActiveRowAppearance = appearance18;
      this.dgCustom2.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.dgCustom2.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance19 = new Infragistics.Win.Appearance();
      appearance19.BackColor = System.Drawing.SystemColors.Window;
      this.dgCustom2.DisplayLayout.Override.CardAreaAppearance = appearance19;
      appearance20 = new Infragistics.Win.Appearance();
      appearance20.BorderColor = System.Drawing.Color.Silver;
      appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.dgCustom2.DisplayLayout.Override.CellAppearance = appearance20;
      this.dgCustom2.DisplayLayout.Override.CellPadding = 0;
      appearance21 = new Infragistics.Win.Appearance();
      appearance21.BackColor = System.Drawing.SystemColors.Control;
      appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance21.BorderColor = System.Drawing.SystemColors.Window;
      this.dgCustom2.DisplayLayout.Override.GroupByRowAppearance = appearance21;
      appearance22 = new Infragistics.Win.Appearance();
      appearance22.TextHAlignAsString = "Left";
      this.dgCustom2.DisplayLayout.Override.HeaderAppearance = appearance22;
      this.dgCustom2.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance23 = new Infragistics.Win.Appearance();
      appearance23.BackColor = System.Drawing.SystemColors.Window;
      appearance23.BorderColor = System.Drawing.Color.Silver;
      this.dgCustom2.DisplayLayout.Override.RowAppearance = appearance23;
      appearance24 = new Infragistics.Win.Appearance();
      appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
      this.dgCustom2.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
      this.dgCustom2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dgCustom2.Location = new System.Drawing.Point(12, 16);
      this.dgCustom2.Name = "dgCustom2";
      this.dgCustom2.Size = new System.Drawing.Size(340, 216);
      this.dgCustom2.TabIndex = 5;
      this.dgCustom2.Tag = "1";
      this.dgCustom2.Text = "ultraGrid2";      
      this.dgCustom2.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgCustom_DoubleClickCell);
      this.dgCustom2.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgCustom_AfterCellListCloseUp);
      this.dgCustom2.AfterRowActivate += new System.EventHandler(this.dgCustom_AfterRowActivate);
      // 
      // ultraTabPageControl4
      // 
      this.ultraTabPageControl4.Controls.Add(this.dgCustom3);
      this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabPageControl4.Name = "ultraTabPageControl4";
      this.ultraTabPageControl4.Size = new System.Drawing.Size(456, 258);
      // 
      // dgCustom3
      // 
      appearance25.BackColor = System.Drawing.SystemColors.Window;
      appearance25.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.dgCustom3.DisplayLayout.Appearance = appearance25;
      this.dgCustom3.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgCustom3.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance26.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance26.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance26.BorderColor = System.Drawing.SystemColors.Window;
      this.dgCustom3.DisplayLayout.GroupByBox.Appearance = appearance26;
      appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgCustom3.DisplayLayout.GroupByBox.BandLabelAppearance = appearance27;
      this.dgCustom3.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.dgCustom3.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
      appearance28.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance28.BackColor2 = System.Drawing.SystemColors.Control;
      appearance28.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance28.ForeColor = System.Drawing.SystemColors.GrayText;
      this.dgCustom3.DisplayLayout.GroupByBox.PromptAppearance = appearance28;
      appearance29.BackColor = System.Drawing.SystemColors.Window;
      appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
      this.dgCustom3.DisplayLayout.Override.ActiveCellAppearance = appearance29;
      appearance30.BackColor = System.Drawing.SystemColors.Highlight;
      appearance30.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.dgCustom3.DisplayLayout.Override.ActiveRowAppearance = appearance30;
      this.dgCustom3.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.dgCustom3.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance31.BackColor = System.Drawing.SystemColors.Window;
      this.dgCustom3.DisplayLayout.Override.CardAreaAppearance = appearance31;
      appearance32.BorderColor = System.Drawing.Color.Silver;
      appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this.dgCustom3.DisplayLayout.Override.CellAppearance = appearance32;
      this.dgCustom3.DisplayLayout.Override.CellPadding = 0;
      appearance33.BackColor = System.Drawing.SystemColors.Control;
      appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance33.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance33.BorderColor = System.Drawing.SystemColors.Window;
      this.dgCustom3.DisplayLayout.Override.GroupByRowAppearance = appearance33;
      appearance34.TextHAlignAsString = "Left";
      this.dgCustom3.DisplayLayout.Override.HeaderAppearance = appearance34;
      this.dgCustom3.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance35.BackColor = System.Drawing.SystemColors.Window;
      appearance35.BorderColor = System.Drawing.Color.Silver;
      this.dgCustom3.DisplayLayout.Override.RowAppearance = appearance35;
      appearance36.BackColor = System.Drawing.SystemColors.ControlLight;
      this.dgCustom3.DisplayLayout.Override.TemplateAddRowAppearance = appearance36;
      this.dgCustom3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.dgCustom3.Location = new System.Drawing.Point(12, 16);
      this.dgCustom3.Name = "dgCustom3";
      this.dgCustom3.Size = new System.Drawing.Size(340, 216);
      this.dgCustom3.TabIndex = 6;
      this.dgCustom3.Tag = "2";
      this.dgCustom3.Text = "ultraGrid2";      
      this.dgCustom3.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.dgCustom_DoubleClickCell);
      this.dgCustom3.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.dgCustom_AfterCellListCloseUp);
      this.dgCustom3.AfterRowActivate += new System.EventHandler(this.dgCustom_AfterRowActivate);
      // 
      // tabIOMon
      // 
      this.tabIOMon.Controls.Add(this.ultraTabSharedControlsPage1);
      this.tabIOMon.Controls.Add(this.ultraTabPageControl1);
      this.tabIOMon.Controls.Add(this.ultraTabPageControl2);
      this.tabIOMon.Controls.Add(this.ultraTabPageControl3);
      this.tabIOMon.Controls.Add(this.ultraTabPageControl4);
      this.tabIOMon.Location = new System.Drawing.Point(4, 4);
      this.tabIOMon.Name = "tabIOMon";
      sharedControls = new System.Windows.Forms.Control[] {
            this.lblVirtualIO,
            this.chkHexValues,
            this.btnRestore,
            this.btnApply,
            this.btnDeleteCustom,
            this.btnAddCustom};
      this.tabIOMon.SharedControls.AddRange(sharedControls);
      this.tabIOMon.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.tabIOMon.Size = new System.Drawing.Size(460, 284);
      this.tabIOMon.TabIndex = 0;
      ultraTab1.Key = "Standard";
      ultraTab1.TabPage = this.ultraTabPageControl1;
      ultraTab1.Text = "Standard View";
      ultraTab2.Key = "Custom1";
      ultraTab2.TabPage = this.ultraTabPageControl2;
      ultraTab2.Text = "Custom View 1";
      ultraTab3.Key = "Custom2";
      ultraTab3.TabPage = this.ultraTabPageControl3;
      ultraTab3.Text = "Custom View 2";
      ultraTab4.Key = "Custom3";
      ultraTab4.TabPage = this.ultraTabPageControl4;
      ultraTab4.Text = "Custom View 3";
      tabs = new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4};
      this.tabIOMon.Tabs.AddRange(tabs);
      this.tabIOMon.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.tabIOMon_ActiveTabChanging);
      this.tabIOMon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabIOMon_MouseDown);
      this.tabIOMon.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabIOMon_SelectedTabChanged);
      // 
      // ultraTabSharedControlsPage1
      // 
      this.ultraTabSharedControlsPage1.Controls.Add(this.lblVirtualIO);
      this.ultraTabSharedControlsPage1.Controls.Add(this.chkHexValues);
      this.ultraTabSharedControlsPage1.Controls.Add(this.btnRestore);
      this.ultraTabSharedControlsPage1.Controls.Add(this.btnApply);
      this.ultraTabSharedControlsPage1.Controls.Add(this.btnDeleteCustom);
      this.ultraTabSharedControlsPage1.Controls.Add(this.btnAddCustom);
      this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(456, 258);
      // 
      // imgList
      // 
      this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
      this.imgList.TransparentColor = System.Drawing.Color.Transparent;
      this.imgList.Images.SetKeyName(0, "ledon.ico");
      this.imgList.Images.SetKeyName(1, "ledoff.ico");
      // 
      // frmIOMon
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.ClientSize = new System.Drawing.Size(462, 293);
      this.Controls.Add(this.tabIOMon);
      this.HelpButton = true;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(478, 500);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(478, 327);
      this.Name = "frmIOMon";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "I/O Monitor";
      this.Deactivate += new System.EventHandler(this.frmIOMon_Deactivate);
      this.Load += new System.EventHandler(this.frmIOMon_Load);
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmIOMon_HelpButtonClicked);
      this.Shown += new System.EventHandler(this.frmIOMon_Shown);
      this.Activated += new System.EventHandler(this.frmIOMon_Activated);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIOMon_FormClosed);
      this.Move += new System.EventHandler(this.frmIOMon_Move);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIOMon_FormClosing);
      this.Resize += new System.EventHandler(this.frmIOMon_Resize);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmIOMon_HelpRequested);
      this.ultraTabPageControl1.ResumeLayout(false);
      this.ultraTabPageControl1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgStandard2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgStandard1)).EndInit();
      this.pan1.ResumeLayout(false);
      this.pan1.PerformLayout();
      this.pan2.ResumeLayout(false);
      this.pan2.PerformLayout();
      this.ultraTabPageControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgCustom1)).EndInit();
      this.ultraTabPageControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgCustom2)).EndInit();
      this.ultraTabPageControl4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgCustom3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabIOMon)).EndInit();
      this.tabIOMon.ResumeLayout(false);
      this.ultraTabSharedControlsPage1.ResumeLayout(false);
      this.ultraTabSharedControlsPage1.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Overload of Form.Close that records whether the close must really unload and whether it
    /// should go through the command queue, then starts the normal close so frmIOMon_FormClosing
    /// sees both flags.
    /// </summary>
    public void Close(System.Boolean forceUnload, System.Boolean processInCmdQueue)
    {
      m_unloading = forceUnload;
      m_processCloseInCmdQueue = processInCmdQueue;
      base.Close();
    }

    /// <summary>
    /// Shows a warning and returns true while custom edits are unsaved, so callers cancel the tab
    /// change or the close; returns false silently otherwise.
    /// </summary>
    public System.Boolean IsApplyRestoreNeeded()
    {
      System.Boolean RET_VAL = false;
      if (m_customChanged)
      {
        ecCore.MsgBox(beldaNor.CCaptions.GetCaption(321) , System.Windows.Forms.MessageBoxButtons.OK , System.Windows.Forms.MessageBoxIcon.Exclamation);
        RET_VAL = true;
      }
      else
      {
        RET_VAL = false;
      }
      return RET_VAL;
    }

    /// <summary>
    /// Rebuilds both standard grids and, with a project open, each custom grid, so labels, tooltips
    /// and override colours are fetched again from the label editor. Without a project the custom
    /// tables are only emptied. Load must have created the tables first.
    /// </summary>
    public void LoadIOLabels()
    {
      LoadStandardGrid(0);
      // UpdateData commits the rebuilt rows to the grid before the next grid is built.
      dgStandard1.UpdateData();
      LoadStandardGrid(1);
      dgStandard2.UpdateData();
      if (AppMain.Project.IsOpen)
      {
        for (System.Int32 index = 0; index < m_customTables.GetLength(0); ++index)
        {
          LoadCustomGrid(index);
          // Draws values straight away, since reloaded rows start with Value -1; it does nothing
          // while custom edits are pending.
          UpdateCustomGrid(index);
        }
      }
      else
      {
        for (System.Int32 index = 0; index < m_customTables.GetLength(0); ++index)
        {
          m_customTables[index].Clear();
        }
      }
    }

    /// <summary>
    /// Brings the three custom tabs and their menu items in line with the project's custom views
    /// and reloads their rows. It indexes the btnCustView tools, so it needs m_tbarMgr from Load.
    /// </summary>
    public void UpdateCustomViews()
    {
      System.String customTabKey = null;
      Infragistics.Win.UltraWinToolbars.StateButtonTool customViewMenu = null;
      if (AppMain.Project.IsOpen)
      {
        // In operator mode the project's per-tab flags, standard tab included, decide visibility,
        // and the views' own Visible flags are skipped below.
        if (RunForOperator)
        {
          for (System.Int32 index = 0; index < tabIOMon.Tabs.Count; ++index)
          {
            tabIOMon.Tabs[index].Visible = ((beldaTo.CProject.SOprIOMonitor)AppMain.Project.OprIOMonitor).Tabs[index];
          }
        }
        // index addresses the project view and table, index2 the tab and menu item, one higher
        // because tab 0 is the standard view; e.g. view 0 is tab 1 and btnCustView1.
        for (System.Int32 index = 0, index2 = 1; index < m_customTables.Length; ++index , ++index2)
        {          
          customTabKey = "btnCustView" + index2.ToString();
          customViewMenu = (Infragistics.Win.UltraWinToolbars.StateButtonTool)m_tbarMgr.Tools[customTabKey];
          // Menu items get the numbered caption plus the name, tabs below get the name alone.
          customViewMenu.SharedProps.Caption = GetViewMenuText(index2);
          customViewMenu.Checked = ((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[index]).Visible;
          if (!RunForOperator)
          {
            tabIOMon.Tabs[index2].Visible = ((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[index]).Visible;
          }
          // An empty name falls back to the numbered default caption.
          if (((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[index]).Name != "")
          {
            tabIOMon.Tabs[index2].Text = ((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[index]).Name;
          }
          else
          {
            tabIOMon.Tabs[index2].Text = GetDefaultTabText(index2);
          }
          LoadCustomGrid(index);
        }
      }
      else
      {
        // With no project every custom tab is hidden; the standard tab stays.
        for (System.Int32 index = 0, index2 = 1; index < m_customTables.Length; ++index , ++index2)
        {
          tabIOMon.Tabs[index2].Visible = false;
        }
      }
    }

    /// <summary>
    /// Refresh step, skipped while the form is hidden or no tab is selected. Standard grids flagged
    /// as changed are rebuilt first, then IOStatus.Update fetches values, and only the selected
    /// tab's grids are redrawn; e.g. the third tab, index 2, redraws custom table 1.
    /// </summary>
    public void UpdateIOMonitor()
    {
      if (!this.Visible || tabIOMon.SelectedTab == null)
      {
        return;
      }
      if (m_stdView1Changed)
      {
        LoadStandardGrid(0);
      }
      if (m_stdView2Changed)
      {
        LoadStandardGrid(1);
      }
      System.Int32 tabIndex = tabIOMon.SelectedTab.Index;

      // Values are fetched once per refresh, before any grid reads them.
      IOStatus.Update();
      if (tabIndex == 0)
      {
        UpdateStandardGrid(0);
        UpdateStandardGrid(1);
      }
      else
      {
        UpdateCustomGrid(tabIndex - 1);
      }
    }

    /// <summary>
    /// Adds one Ports list entry per port in a bit range, converting both ends by integer division;
    /// e.g. bits 24 to 55 with divisor 8 give ports 3 to 6. Sets firstValueValid when firstValue
    /// lies in that converted range and never clears it, so across calls it means firstValue is in
    /// any of the ranges added.
    /// </summary>
    private void AddPortListItems(Infragistics.Win.UltraWinGrid.UltraGrid grid, 
      System.Int32 firstIndex, System.Int32 lastIndex, System.Int32 divisor, System.Int32 firstValue, ref System.Boolean firstValueValid)
    {
      firstIndex = firstIndex / divisor;
      lastIndex = lastIndex / divisor;
      if (firstValue >= firstIndex && firstValue <= lastIndex)
      {
        firstValueValid = true;
      }
      for (System.Int32 index = firstIndex; index <= lastIndex; ++index)
      {
        System.Int32 portNum = index;
        // The port number is both the data value read back by dgCustom_AfterCellListCloseUp and
        // the displayed text.
        grid.DisplayLayout.ValueLists["Ports"].ValueListItems.Add(index, portNum.ToString());
      }
    }

    /// <summary>
    /// Appends one table row per port from firstIndex to lastIndex and styles the grid row the
    /// binding creates for it. topIndex must equal the number of rows already in the table, because
    /// the grid row is looked up at index - firstIndex + topIndex; e.g. after three rows, ports 8
    /// and 9 with topIndex 3 map to grid rows 3 and 4.
    /// </summary>
    private void AddStandardGridRows(Infragistics.Win.UltraWinGrid.UltraGrid grid, System.Data.DataTable table,
      System.Int32 topIndex, System.Int32 firstIndex, System.Int32 lastIndex, System.Int32 ioGroup)
    {
      System.Data.DataRow dataRow;
      Infragistics.Win.UltraWinGrid.UltraGridRow row = null;
      System.Drawing.Color forecolor;
      System.Boolean isDLOverride = false;
      System.Int32 rowIndex;
      String portLabel;
      String toolTip = null;
      portLabel = null;
      for (System.Int32 index = firstIndex; index <= lastIndex; ++index)
      {
        dataRow = table.NewRow();
        dataRow[STD_INDEXCOL] = index;
        // Value starts at -1 so the next bit refresh sees a difference from a reading of 0 or 1
        // and draws the LED.
        dataRow[STD_VALUECOL] = -1;
        table.Rows.Add(dataRow);
        rowIndex = index - firstIndex + topIndex;
        row = grid.Rows[rowIndex];
        // portLabel, toolTip and isDLOverride come back by ref from the label editor for this
        // group and port; the same variables are reused each pass.
        AppMain.IOLabelEditor.GetIOLabel(ioGroup, index, ref portLabel, ref toolTip, ref isDLOverride);
        dataRow[STD_LABELCOL] = portLabel;
        if (isDLOverride)
        {
          forecolor = System.Drawing.Color.Blue;
        }
        else
        {
          forecolor = System.Drawing.Color.Black;
        }
        // Labels flagged by isDLOverride are blue so they stand apart from the rest.
        row.Cells[STD_LABELCOL].Appearance.ForeColor = forecolor;      
        row.ToolTipText = toolTip;
      }
    }

    /// <summary>
    /// Creates a named value list on the grid and fills it in array order, each item's Value as
    /// data and Text as display.
    /// </summary>
    private void AddValueList(Infragistics.Win.UltraWinGrid.UltraGrid grid, System.String name, beldaNor.SListItem[] items)
    {
      grid.DisplayLayout.ValueLists.Add(name);
      for (System.Int32 index = 0; index < items.GetLength(0); ++index)
      {
        grid.DisplayLayout.ValueLists[name].ValueListItems.Add((System.Int32)items[index].Value, items[index].Text);
      }
    }

    /// <summary>
    /// Numbered default caption for custom view viewNum, 1 to 3, with the number passed as format
    /// argument.
    /// </summary>
    private System.String GetDefaultTabText(System.Int32 viewNum)
    {
      System.String RET_VAL = System.String.Format(beldaNor.CCaptions.GetCaption(607) , viewNum);
      return RET_VAL;
    }

    /// <summary>
    /// Menu text: the default caption, plus " - " and the view's name when it has one. viewNum is
    /// 1-based, so view 1 reads IOCustomViews[0].
    /// </summary>
    private System.String GetViewMenuText(System.Int32 viewNum)
    {
      System.String RET_VAL = null;
      RET_VAL = System.String.Format(beldaNor.CCaptions.GetCaption(607) , viewNum);
      if (((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[viewNum - 1]).Name != "")
      {
        RET_VAL = RET_VAL + " - " + ((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[viewNum - 1]).Name;
      }
      return RET_VAL;
    }

    /// <summary>
    /// Adds the five columns in the order the CUST_ constants assume, binds the grid to the table
    /// and sets up its editors. Call it once per table: a second call would add column names that
    /// already exist, which DataTable rejects.
    /// </summary>
    private void InitCustomGrid(System.Int32 tableIndex)
    {
      System.Data.DataTable customTable = null;
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Data.DataColumn column = null;
      Infragistics.Win.UltraWinGrid.UltraGridBand gridBand = null;
      beldaNor.SListItem[] gridValues = null;
      Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn = null;
      customTable = m_customTables[tableIndex];
      grid = m_customGrids[tableIndex];
      beldaNor.Utils.InitGridAppearance(grid);
      Infragistics.Win.Appearance ctrAppear = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance hCtrAppear;
      Infragistics.Win.Appearance cellAppear;
      hCtrAppear = new Infragistics.Win.Appearance();
      cellAppear = new Infragistics.Win.Appearance();
      // Define columns
      //Type
      column = new System.Data.DataColumn("Type", typeof(System.Int32));
      customTable.Columns.Add(column);
      //Port
      column = new System.Data.DataColumn("Port", typeof(System.Int32));
      customTable.Columns.Add(column);
      //Status
      column = new System.Data.DataColumn("Status", typeof(System.String));
      customTable.Columns.Add(column);
      //Label
      column = new System.Data.DataColumn("Label", typeof(System.String));
      customTable.Columns.Add(column);
      //Value
      column = new System.Data.DataColumn("Value", typeof(System.Int32));
      customTable.Columns.Add(column);
      grid.DataSource = customTable;
      grid.DisplayLayout.AutoFitColumns = true;
      gridBand = grid.DisplayLayout.Bands[0];
      gridBand.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
      //Type      
      gridValues = new beldaNor.SListItem[9];      
      // IOTypes data values 0 to 8 are the Type codes the Update and Mark methods switch on: 0 to
      // 2 input bits, bytes and words, 3 to 5 the same for outputs, 6 and 7 memory bits and bytes,
      // 8 read through the IOStatus indexer.
      gridValues[0] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1483), 0);
      gridValues[1] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1484), 1);
      gridValues[2] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1485), 2);
      gridValues[3] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1486), 3);
      gridValues[4] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1487), 4);
      gridValues[5] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1488), 5);
      gridValues[6] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1489), 6);
      gridValues[7] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1490), 7);
      gridValues[8] = new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(1491), 8);
      AddValueList(grid, "IOTypes", gridValues);
      gridColumn = gridBand.Columns[CUST_TYPECOL];
      ctrAppear.TextHAlign = Infragistics.Win.HAlign.Center;
      ctrAppear.TextVAlign = Infragistics.Win.VAlign.Middle;      
      hCtrAppear.TextHAlign = Infragistics.Win.HAlign.Left;
      hCtrAppear.TextVAlign = Infragistics.Win.VAlign.Middle;
      cellAppear.TextHAlign = Infragistics.Win.HAlign.Center;
      cellAppear.TextVAlign = Infragistics.Win.VAlign.Middle;
      cellAppear.ImageHAlign = Infragistics.Win.HAlign.Center;
      cellAppear.ImageVAlign = Infragistics.Win.VAlign.Middle;      
      gridColumn.CellAppearance = hCtrAppear;
      gridColumn.Width = beldaNor.Utils.ScaleX(70);
      gridColumn.ValueList = grid.DisplayLayout.ValueLists["IOTypes"];
      gridColumn.Style= Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
      gridColumn.Header.Caption = beldaNor.CCaptions.GetCaption(612);
      // Operator mode disables Type and Port so custom rows can't be changed.
      if (RunForOperator)
      {
        gridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      }
      //Port
      grid.DisplayLayout.ValueLists.Add("Ports");
      // The Ports list starts empty; SetPortList fills it for the active row's type.
      gridColumn = gridBand.Columns[CUST_PORTCOL];
      gridColumn.ValueList = grid.DisplayLayout.ValueLists["Ports"];
      gridColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
      gridColumn.CellAppearance = ctrAppear;
      gridColumn.Width = beldaNor.Utils.ScaleX(40);
      gridColumn.Header.Caption = beldaNor.CCaptions.GetCaption(615);
      if (RunForOperator)
      {
        gridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      }
      //Status
      gridColumn = gridBand.Columns[CUST_STATUSCOL];
      gridColumn.CellAppearance = cellAppear;
      gridColumn.Width = beldaNor.Utils.ScaleX(40);
      // Status shows an LED image or the formatted value and is never editable; double-clicking it
      // toggles a bit.
      gridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      gridColumn.Header.Caption = beldaNor.CCaptions.GetCaption(609);
      //Label
      gridColumn =gridBand.Columns[CUST_LABELCOL];
      gridColumn.CellAppearance = hCtrAppear;
      gridColumn.Width = beldaNor.Utils.ScaleX(104);
      gridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      gridColumn.Header.Caption = beldaNor.CCaptions.GetCaption(610);
      //Value
      gridColumn = gridBand.Columns[CUST_VALUECOL];
      // Hidden Value keeps the last bit reading so refreshes can detect changes.
      gridColumn.Hidden = true;
      //Other stuff
      grid.DisplayLayout.Override.HeaderAppearance = ctrAppear;
      grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      grid.DisplayLayout.MaxColScrollRegions = 1;
      // Two row scroll regions allow a split view; the Update methods walk the visible rows of
      // each region.
      grid.DisplayLayout.MaxRowScrollRegions = 2;
      grid.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
      grid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
      grid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      grid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
      System.Drawing.Color backcolor = System.Drawing.Color.LightYellow;
      // Active row and cell are light yellow so the row being edited stands out.
      grid.DisplayLayout.Override.ActiveRowAppearance.BackColor = backcolor;
      System.Drawing.Color forecolor = System.Drawing.Color.Black;
      grid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = forecolor;
      backcolor = System.Drawing.Color.LightYellow;
      grid.DisplayLayout.Override.ActiveCellAppearance.BackColor = backcolor;
      forecolor = System.Drawing.Color.Black;
      grid.DisplayLayout.Override.ActiveCellAppearance.ForeColor = forecolor;
      grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
    }

    /// <summary>
    /// Adds the four standard columns in STD_ order to table 0 or 1 and binds it to dgStandard1 or
    /// dgStandard2. The Index and Status headers are set by LoadStandardGrid because they depend on
    /// the chosen view.
    /// </summary>
    private void InitStandardGrid(System.Int32 tableIndex)
    {
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Data.DataColumn column = null;
      System.Data.DataTable gridTable = null;
      Infragistics.Win.UltraWinGrid.UltraGridBand gridBand = null;
      Infragistics.Win.Appearance normalAppear;
      Infragistics.Win.Appearance leftAppear = null;
      Infragistics.Win.Appearance rightAppear = null;
      Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn = null;
      switch (tableIndex)
      {
        case 0:        
          gridTable = m_standardTables[0];
          grid = dgStandard1;
          break;
        case 1:        
          gridTable = m_standardTables[1];
          grid = dgStandard2;
          break;
        default:
          break;
      }
      beldaNor.Utils.InitGridAppearance(grid);
      leftAppear = new Infragistics.Win.Appearance();
      rightAppear = new Infragistics.Win.Appearance();
      normalAppear = new Infragistics.Win.Appearance();      
      // Define columns
      //Index
      column = new System.Data.DataColumn("Index", typeof(System.Int32));
      gridTable.Columns.Add(column);
      //Status
      column = new System.Data.DataColumn("Status", typeof(System.String));
      gridTable.Columns.Add(column);
      //Label
      column = new System.Data.DataColumn("Label", typeof(System.String));
      gridTable.Columns.Add(column);
      //Value
      column = new System.Data.DataColumn("Value", typeof(System.Int32));
      gridTable.Columns.Add(column);
      grid.DataSource = gridTable;
      grid.DisplayLayout.AutoFitColumns = true;
      gridBand = grid.DisplayLayout.Bands[0];
      gridBand.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Synchronized;
      //Index
      gridColumn = gridBand.Columns[STD_INDEXCOL];
      leftAppear.TextHAlign = Infragistics.Win.HAlign.Center;
      leftAppear.TextVAlign = Infragistics.Win.VAlign.Middle;
      gridColumn.CellAppearance = leftAppear;
      gridColumn.Width = beldaNor.Utils.ScaleX(40);
      // The Index column shows the port number and can't be edited.
      gridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;      
      //Other stuff
      grid.DisplayLayout.Override.HeaderAppearance = leftAppear;
      grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      grid.DisplayLayout.MaxColScrollRegions = 1;
      grid.DisplayLayout.MaxRowScrollRegions = 2;
      grid.DisplayLayout.Scrollbars = Infragistics.Win.UltraWinGrid.Scrollbars.Vertical;
      //Status
      rightAppear.TextHAlign = Infragistics.Win.HAlign.Left;
      rightAppear.TextVAlign = Infragistics.Win.VAlign.Middle;
      normalAppear.TextHAlign = Infragistics.Win.HAlign.Right;
      normalAppear.TextVAlign = Infragistics.Win.VAlign.Middle;
      normalAppear.ImageHAlign = Infragistics.Win.HAlign.Center;
      normalAppear.ImageVAlign = Infragistics.Win.VAlign.Middle;
      gridColumn = gridBand.Columns[STD_STATUSCOL];
      gridColumn.CellAppearance = normalAppear; 
      gridColumn.Width = beldaNor.Utils.ScaleX(40);
      gridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      //Label
      gridColumn = gridBand.Columns[STD_LABELCOL];
      gridColumn.CellAppearance = rightAppear;
      gridColumn.Width = beldaNor.Utils.ScaleX(100);
      gridColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      gridColumn.Header.Caption = beldaNor.CCaptions.GetCaption(610);
      //Value
      gridColumn = gridBand.Columns[STD_VALUECOL];
      gridColumn.Hidden = true;
      //Other stuff
      grid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
      grid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
      grid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
      // The active row takes the normal row colours, so activating a row doesn't highlight it in
      // the standard grids.
      System.Drawing.Color backcolor = grid.DisplayLayout.Override.RowAppearance.BackColor;
      grid.DisplayLayout.Override.ActiveRowAppearance.BackColor = backcolor;
      System.Drawing.Color forecolor = grid.DisplayLayout.Override.RowAppearance.ForeColor;
      grid.DisplayLayout.Override.ActiveRowAppearance.ForeColor = forecolor;
      grid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
    }

    /// <summary>
    /// Rebuilds one custom table from the project's stored rows, fetching each label, tooltip and
    /// override flag from the label editor; does nothing without an open project. Status is left
    /// empty and Value set to -1, so the next UpdateCustomGrid draws every bit row. The grid row is
    /// looked up at the index of the table row just added, so the grid must list rows in table
    /// order.
    /// </summary>
    private void LoadCustomGrid(System.Int32 tableIndex)
    {
      if (!AppMain.Project.IsOpen)
      {
        return;
      }

      System.Data.DataTable customTable = null;
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Data.DataRow row;
      System.Int32 port;
      System.Int32 ioGroup;
      System.Boolean isDlOverride = false;
      System.String label = null;
      System.String toolTip = null;
      customTable = m_customTables[tableIndex];
      grid = m_customGrids[tableIndex];
      // BeginUpdate holds painting until EndUpdate after the loop.
      grid.BeginUpdate();
      customTable.Clear();
      for (System.Int32 index = 0; index < ((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[tableIndex]).Rows.Length; ++index)
      {
        row = customTable.NewRow();
        ioGroup = ((beldaTo.CProject.SIOCustomViewRow)((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[tableIndex]).Rows[index]).ioGroup;
        port = ((beldaTo.CProject.SIOCustomViewRow)((beldaTo.CProject.SIOCustomView)AppMain.Project.IOCustomViews[tableIndex]).Rows[index]).port;
        row["Port"] = port;
        AppMain.IOLabelEditor.GetIOLabel(ioGroup, port, ref label, ref toolTip, ref isDlOverride);
        row[CUST_LABELCOL] = label;
        row[CUST_VALUECOL] = -1;
        // The Type column holds the stored ioGroup code directly.
        row[0] = ioGroup;
        customTable.Rows.Add(row);
        Infragistics.Win.UltraWinGrid.UltraGridRow gridRow = grid.Rows[index];
        if (isDlOverride)
        {
          // Cells[3] is the Label column; override labels are blue.
          gridRow.Cells[3].Appearance.ForeColor = System.Drawing.Color.Blue;
        }
        else
        {
          gridRow.Cells[3].Appearance.ForeColor = System.Drawing.Color.Black;
        }
        gridRow.ToolTipText = toolTip;
      }
      grid.UpdateData();
      grid.EndUpdate();
      // Delete is enabled only when there is a row to remove.
      if (customTable.Rows.Count > 0)
      {
        btnDeleteCustom.Enabled = true;
      }
      else
      {
        btnDeleteCustom.Enabled = false;
      } 
    }

    /// <summary>
    /// Rebuilds grid 0 or 1 for its current type and view and clears its changed flag. The view
    /// gives the divisor: bits 1, bytes 8, words 16, applied to the controller's bit ranges; e.g.
    /// bits 0 to 23 in bytes view give ports 0 to 2. Types 0 and 1 stack the standard, installed
    /// extended and installed fbus ranges; other types show one range.
    /// </summary>
    private void LoadStandardGrid(System.Int32 tableIndex)
    {
      System.Int32 ioType;
      System.Int32 valueType;
      System.Int32 ioGroup = 0;
      System.Int32 portFormat = 1;
      System.Int32 firstBit;
      System.Int32 lastBit;
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Data.DataTable dataTable = null;
      Infragistics.Win.UltraWinGrid.UltraGridBand gridBand;
      System.String labelCaption = null;
      System.String indexCaption = null;
      Infragistics.Win.UltraWinGrid.UltraGridColumn gridColumn = null;
      System.Int32 extendedIndex;
      System.Int32 lastDispIndex;
      System.ValueType configData = null;
      // The controller's I/O configuration supplies every bit range, installed flag and bit count
      // read below.
      configData = AppMain.Controller.IOConfiguration;
      firstBit = 0;
      lastBit = 0;
      switch (tableIndex)
      {
        case 0:
          m_stdView1Changed = false;
          dataTable = m_standardTables[0];
          grid = dgStandard1;
          ioType = m_ioType1;
          valueType = m_valueType1;
          break;
        case 1:
          m_stdView2Changed = false;
          dataTable = m_standardTables[1];
          grid = dgStandard2;
          ioType = m_ioType2;
          valueType = m_valueType2;
          break;
        default:
          return;
      }
      // A valueType outside 0 to 2 keeps portFormat 1 and leaves the captions null.
      switch (valueType)
      {
        case 0:          
          indexCaption = beldaNor.CCaptions.GetCaption(1015);
          labelCaption = beldaNor.CCaptions.GetCaption(609);
          portFormat = 1;
          break;
        case 1:          
          indexCaption = beldaNor.CCaptions.GetCaption(1016);
          labelCaption = beldaNor.CCaptions.GetCaption(608);
          portFormat = 8;         
          break;
        case 2:          
          indexCaption = beldaNor.CCaptions.GetCaption(1017);
          labelCaption = beldaNor.CCaptions.GetCaption(608);
          portFormat = 16;
          break;
      }      
      grid.BeginUpdate();
      dataTable.Clear();
      try
      {
        // ioGroup chooses the labels: 0 to 2 inputs, 3 to 5 outputs, 6 to 8 memory, each as bits,
        // bytes and words.
        switch (ioType)
        {
          case 0:
          case 3:
          case 5:
          case 7:
          case 8:
          case 9:
          case 10:
            switch (valueType)
            {
              case 0:
                ioGroup = 0;
                break;
              case 1:
                ioGroup = 1;
                break;
              case 2:
                ioGroup = 2;
                break;
            }
            break;
          case 1:
          case 4:
          case 6:
          case 11:
          case 12:
          case 13:
          case 14:
            switch (valueType)
            {
              case 0:
                ioGroup = 3;
                break;
              case 1:
                ioGroup = 4;
                break;
              case 2:
                ioGroup = 5;
                break;
            }
            break;
          // Memory has a fixed 256 bits: 0 to 255 as bits, 0 to 31 as bytes and 0 to 15 as words,
          // since 256 / 8 = 32 and 256 / 16 = 16.
          case 2:
            switch (valueType)
            {
              case 0:
                firstBit = 0;
                lastBit = 255;
                ioGroup = 6;
                break;
              case 1:
                firstBit = 0;
                lastBit = 31;
                ioGroup = 7;
                break;
              case 2:
                firstBit = 0;
                lastBit = 15;
                ioGroup = 8;
                break;
            }
            break;
        }
        //Get the port range, if all ports are to be shown
        switch (ioType)
        {
          case 3:
            firstBit = ((beldaTo.CController.SIOConfiguration)configData).standardInputs.firstBit / portFormat;
            lastBit = ((beldaTo.CController.SIOConfiguration)configData).standardInputs.lastBit / portFormat;
            break;
          case 4:
            firstBit = ((beldaTo.CController.SIOConfiguration)configData).standardOutputs.firstBit / portFormat;
            lastBit = ((beldaTo.CController.SIOConfiguration)configData).standardOutputs.lastBit / portFormat;
            break;
          case 5:
            firstBit = ((beldaTo.CController.SIOConfiguration)configData).fbusInputs.firstBit / portFormat;
            lastBit = ((beldaTo.CController.SIOConfiguration)configData).fbusInputs.lastBit / portFormat;
            break;
          case 6:
            firstBit = ((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.firstBit / portFormat;
            lastBit = ((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.lastBit / portFormat;
            break;
          case 7:
          case 8:
          case 9:
          case 10:
            // Types 7 to 10 and 11 to 14 index the extended arrays from 0; e.g. type 9 reads
            // extendedInputs[2].
            extendedIndex = ioType - 7;
            firstBit = ((beldaTo.CController.SIOConfiguration)configData).extendedInputs[extendedIndex].firstBit / portFormat;
            lastBit = ((beldaTo.CController.SIOConfiguration)configData).extendedInputs[extendedIndex].lastBit / portFormat;
            break;
          case 11:
          case 12:
          case 13:
          case 14:
            extendedIndex = ioType - 11;
            firstBit = ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[extendedIndex].firstBit / portFormat;
            lastBit = ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[extendedIndex].lastBit / portFormat;
            break;
        }
        switch (ioType)
        {
          case 0:
            AddStandardGridRows(grid, dataTable, 0, ((beldaTo.CController.SIOConfiguration)configData).standardInputs.firstBit / portFormat, ((beldaTo.CController.SIOConfiguration)configData).standardInputs.lastBit / portFormat, ioGroup);
            // lastDispIndex counts the bits shown so far; divided by portFormat it is the rows so
            // far and thus the next block's topIndex. E.g. 24 standard bits in bytes view start
            // the first installed extended block at row 3.
            lastDispIndex = ((beldaTo.CController.SIOConfiguration)configData).standardInputs.numOfBits;
            for (System.Int32 index = 0; index < ((beldaTo.CController.SIOConfiguration)configData).extendedInputs.Length; ++index)
            {
              if (((beldaTo.CController.SIOConfiguration)configData).extendedInputs[index].installed)
              {
                AddStandardGridRows(grid, dataTable, lastDispIndex / portFormat, ((beldaTo.CController.SIOConfiguration)configData).extendedInputs[index].firstBit / portFormat, ((beldaTo.CController.SIOConfiguration)configData).extendedInputs[index].lastBit / portFormat, ioGroup);
                lastDispIndex = lastDispIndex + ((beldaTo.CController.SIOConfiguration)configData).extendedInputs[index].numOfBits;
              }
            }
            if (((beldaTo.CController.SIOConfiguration)configData).fbusInputs.installed)
            {
              // The fbus block goes after all installed extended blocks.
              AddStandardGridRows(grid, dataTable, lastDispIndex / portFormat, ((beldaTo.CController.SIOConfiguration)configData).fbusInputs.firstBit / portFormat, ((beldaTo.CController.SIOConfiguration)configData).fbusInputs.lastBit / portFormat, ioGroup);
            }
            break;
          case 1:
            AddStandardGridRows(grid, dataTable, 0, ((beldaTo.CController.SIOConfiguration)configData).standardOutputs.firstBit / portFormat, ((beldaTo.CController.SIOConfiguration)configData).standardOutputs.lastBit / portFormat, ioGroup);
            lastDispIndex = ((beldaTo.CController.SIOConfiguration)configData).standardOutputs.numOfBits;
            for (System.Int32 index = 0; index < ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs.GetLength(0); ++index)
            {
              if (((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[index].installed)
              {
                AddStandardGridRows(grid, dataTable, lastDispIndex / portFormat, ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[index].firstBit / portFormat, ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[index].lastBit / portFormat, ioGroup);
                lastDispIndex = lastDispIndex + ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[index].numOfBits;
              }
            }
            if (((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.installed)
            {
              AddStandardGridRows(grid, dataTable, lastDispIndex / portFormat, ((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.firstBit / portFormat, ((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.lastBit / portFormat, ioGroup);
            }
            break;
          default:
            // Types 2 to 14 use the single range worked out above; a code outside them keeps bits
            // 0 to 0, a single row.
            AddStandardGridRows(grid, dataTable, 0, firstBit, lastBit, ioGroup);
            break;
        }
        gridBand = grid.DisplayLayout.Bands[0];
        gridColumn = gridBand.Columns[STD_INDEXCOL];
        // Header captions follow the view, so they are set on every rebuild.
        gridColumn.Header.Caption = indexCaption;
        gridColumn = gridBand.Columns[STD_STATUSCOL];
        gridColumn.Header.Caption = labelCaption;
      }
      finally
      {
        // EndUpdate is in finally so painting resumes even if reading the configuration throws.
        grid.EndUpdate();
      }
      // Lets pending window messages run after the rebuild.
      ecCore.MyDoEvents();
    }

    /// <summary>
    /// Fills a type combo with items whose Value is the type code; fbus and extended items are
    /// added only when installed, so a position in the combo isn't the code and the handlers read
    /// SelectedItem.Value. Extended inputs and outputs are added in pairs per index and numbered
    /// from 1; index 0 gives codes 7 and 11.
    /// </summary>
    private void LoadStandardIOTypeList(beldaNor.ecComboBox lst)
    {      
      System.ValueType configData = null;
      configData = AppMain.Controller.IOConfiguration;
      lst.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(474), 0));
      lst.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(475), 1));
      lst.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(476), 2)); 
      lst.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(477), 3));
      lst.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(478), 4));
      if (((beldaTo.CController.SIOConfiguration)configData).fbusInputs.installed)
      {
        lst.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(479), 5));
      }
      if (((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.installed)
      {
        lst.Items.Add(new beldaNor.SListItem(beldaNor.CCaptions.GetCaption(480), 6));
      }     
      for (System.Int32 index = 0, index2 = 1; index < ((beldaTo.CController.SIOConfiguration)configData).extendedInputs.Length; ++index , ++index2)
      {
        if (((beldaTo.CController.SIOConfiguration)configData).extendedInputs[index].installed)
        {
          lst.Items.Add(new beldaNor.SListItem(System.String.Format(beldaNor.CCaptions.GetCaption(481) , index2) , index + 7));
        }
        if (((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[index].installed)
        {
          lst.Items.Add(new beldaNor.SListItem(System.String.Format(beldaNor.CCaptions.GetCaption(482) , index2) , index + 11));
        }
      }
    }

    /// <summary>
    /// Writes -1 into IOStatus for every row of a custom table, choosing the setter by the Type
    /// code 0 to 8. Rows still missing Type or Port are skipped, and nothing happens while custom
    /// edits are pending.
    /// </summary>
    private void MarkCustomIOToRead(System.Int32 tableIndex)
    {
      System.Int32 port;
      System.Data.DataRow row;
      System.Int32 rowIndex;
      System.Data.DataTable customTable = null;
      row = null;
      if (m_customChanged)
      {
        return;
      }
      customTable = m_customTables[tableIndex];
      for (rowIndex = 0; rowIndex < customTable.Rows.Count; ++rowIndex)
      {
        row = customTable.Rows[rowIndex];
        if (System.Convert.IsDBNull(row["Type"]))
        {
          continue;
        }
        if (System.Convert.IsDBNull(row["Port"]))
        {
          continue;
        }
        port = (System.Int32)row["Port"];
        switch ((System.Int32)row["Type"])
        {
          case 0:
            IOStatus.set_InputBits(port, -1);
            break;
          case 1:
            IOStatus.set_InputBytes(port, -1);
            break;
          case 2:
            IOStatus.set_InputWords(port, -1);
            break;
          case 3:
            IOStatus.set_OutputBits(port, -1);
            break;
          case 4:
            IOStatus.set_OutputBytes(port, -1);
            break;
          case 5:
            IOStatus.set_OutputWords(port, -1);
            break;
          case 6:
            IOStatus.set_MemBits(port, -1);
            break;
          case 7:
            IOStatus.set_MemBytes(port, -1);
            break;
          case 8:
            IOStatus[port] = -1;
            break;
        }
      }
    }

    /// <summary>
    /// Writes -1 into IOStatus for the rows visible in each scroll region of a standard grid,
    /// picking input, output or memory by ioType and bits, bytes or words by valueType. The port is
    /// read from the Index column of each row.
    /// </summary>
    private void MarkStandardIOToRead(System.Int32 tableIndex)
    {
      System.Int32 port;
      System.Int32 ioType;
      System.Int32 valueType;
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Int32 rowIndex;
      System.Int32 regionIndex;
      System.Int32 visIndex;
      System.Data.DataTable gridTable = null;
      ioType = 0;
      valueType = 0;
      port = 0;
      rowIndex = 0;
      System.Data.DataRow row = null;
      switch (tableIndex)
      {
        case 0:
          gridTable = m_standardTables[0];
          grid = dgStandard1;
          ioType = m_ioType1;
          valueType = m_valueType1;
          break;
        case 1:
          gridTable = m_standardTables[1];
          grid = dgStandard2;
          ioType = m_ioType2;
          valueType = m_valueType2;
          break;
      }
      for (regionIndex = 0; regionIndex < grid.DisplayLayout.RowScrollRegions.Count; ++regionIndex)
      {
        rowIndex = grid.DisplayLayout.RowScrollRegions[regionIndex].FirstRow.Index;
        System.Int32 lastVisIndex = grid.DisplayLayout.RowScrollRegions[regionIndex].VisibleRows.Count;
        for (visIndex = rowIndex; visIndex < rowIndex + lastVisIndex; ++visIndex)
        {
          row = gridTable.Rows[visIndex];
          port = (System.Int32)row[0];
          switch (ioType)
          {
            case 0:
            case 3:
            case 5:
            case 7:
            case 8:
            case 9:
            case 10:
              switch (valueType)
              {
                case 0:
                  IOStatus.set_InputBits(port, -1);
                  break;
                case 1:
                  IOStatus.set_InputBytes(port, -1);
                  break;
                case 2:
                  IOStatus.set_InputWords(port, -1);
                  break;
              }
              break;
            case 1:
            case 4:
            case 6:
            case 11:
            case 12:
            case 13:
            case 14:
              switch (valueType)
              {
                case 0:
                  IOStatus.set_OutputBits(port, -1);
                  break;
                case 1:
                  IOStatus.set_OutputBytes(port, -1);
                  break;
                case 2:
                  IOStatus.set_OutputWords(port, -1);
                  break;
              }
              break;
            case 2:
              switch (valueType)
              {
                case 0:
                  IOStatus.set_MemBits(port, -1);
                  break;
                case 1:
                  IOStatus.set_MemBytes(port, -1);
                  break;
                case 2:
                  IOStatus[port] = -1;
                  break;
              }
              break;
          }
        }
      }
    }
    /// <summary>
    /// Rebuilds the grid's Ports list for an ioGroup code and returns firstValue if it is one of
    /// the listed ports, otherwise 0. Inputs list bits 0 to 23, outputs 0 to 15 and memory 0 to
    /// 255, with installed extended and fbus ranges appended for inputs and outputs. E.g. group 4
    /// with firstValue 5 lists ports 0 and 1 plus any extension ports and returns 0 unless an
    /// extension covers 5.
    /// </summary>
    private System.Int32 SetPortList(Infragistics.Win.UltraWinGrid.UltraGrid grid, System.Int32 ioGroup, System.Int32 firstValue)
    {
      System.ValueType configData = null;      
      System.Int32 divisor = 1;      
      configData = AppMain.Controller.IOConfiguration;
      System.Int32 RET_VAL;
      System.Boolean firstValueValid = false;      
      switch (ioGroup)
      {
        case 0:          
        case 3:
        case 6:
          divisor = 1;          
          break;
        case 1:          
        case 4:
        case 7:
          divisor = 8;
          break;
        case 2:          
        case 5:
        case 8:
          divisor = 16;
          break;
      }
      // The one Ports list serves every row of the grid, so it always reflects the type of the row
      // last activated or edited.
      grid.DisplayLayout.ValueLists["Ports"].ValueListItems.Clear();
      switch (ioGroup)
      {
        case 0:          
        case 1:
        case 2:
          AddPortListItems(grid, 0, 23, divisor, firstValue, ref firstValueValid);
          for (System.Int32 index = 0; index < ((beldaTo.CController.SIOConfiguration)configData).extendedInputs.Length; ++index)
          {
            if (((beldaTo.CController.SIOConfiguration)configData).extendedInputs[index].installed)
            {
              AddPortListItems(grid, ((beldaTo.CController.SIOConfiguration)configData).extendedInputs[index].firstBit, ((beldaTo.CController.SIOConfiguration)configData).extendedInputs[index].lastBit, divisor, firstValue, ref firstValueValid);
            }
          }
          if (((beldaTo.CController.SIOConfiguration)configData).fbusInputs.installed)
          {
            AddPortListItems(grid, ((beldaTo.CController.SIOConfiguration)configData).fbusInputs.firstBit, ((beldaTo.CController.SIOConfiguration)configData).fbusInputs.lastBit, divisor, firstValue, ref firstValueValid);
          }
          break;
        case 3:          
        case 4:
        case 5:
          AddPortListItems(grid, 0, 15, divisor, firstValue, ref firstValueValid);
          for (System.Int32 index = 0; index < ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs.GetLength(0); ++index)
          {
            if (((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[index].installed)
            {
              AddPortListItems(grid, ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[index].firstBit, ((beldaTo.CController.SIOConfiguration)configData).extendedOutputs[index].lastBit, divisor, firstValue, ref firstValueValid);
            }
          }
          if (((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.installed)
          {
            AddPortListItems(grid, ((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.firstBit, ((beldaTo.CController.SIOConfiguration)configData).fbusOutputs.lastBit, divisor, firstValue, ref firstValueValid);
          }
          break;
        case 6:         
        case 7:          
        case 8:          
          AddPortListItems(grid, 0, 255, divisor, firstValue, ref firstValueValid);         
          break;
      }
      if (firstValueValid)
      {
        RET_VAL = firstValue;
      }
      else
      {
        RET_VAL = 0;
      }
      return RET_VAL;
    }

    /// <summary>
    /// Redraws the rows in view of one custom grid from IOStatus, choosing the getter by each row's
    /// Type. Bit types show an LED image and keep the reading in the hidden Value column to detect
    /// changes; other types write the number into Status as text and drop any image left from a bit
    /// type. Skipped while edits are pending or the table is empty; the grid repaints only when
    /// something was written.
    /// </summary>
    private void UpdateCustomGrid(System.Int32 tableIndex)
    {
      System.Data.DataRow row;
      System.String value;
      System.Int32 port;
      System.Boolean isChanged;
      Infragistics.Win.UltraWinGrid.UltraGridRow gridRow;
      System.Boolean statusColumn;
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Int32 rowIndex;
      System.Int32 regionIndex;
      System.String hexFormat;
      System.String binaryFormat;
      System.Int32 ioType;
      System.Int32 rowsDisplayed;
      System.Data.DataTable customTable = null;
      grid = null;
      hexFormat = null;
      binaryFormat = null;
      row = null;
      gridRow = null;
      value = null;
      isChanged = false;
      statusColumn = false;
      customTable = m_customTables[tableIndex];
      grid = m_customGrids[tableIndex];
      if (m_customChanged || (customTable.Rows.Count == 0))
      {
        return;
      }
      // chkHexValues picks format X, uppercase hex, or 0, plain decimal; e.g. 200 shows as C8 or
      // 200.
      if (chkHexValues.Checked)
      {
        hexFormat = "X";
        binaryFormat = "X";
      }
      else
      {
        hexFormat = "0";
        binaryFormat = "0";
      }
      for (regionIndex = 0; regionIndex < grid.DisplayLayout.RowScrollRegions.Count; ++regionIndex)
      {
        rowIndex = grid.DisplayLayout.RowScrollRegions[regionIndex].FirstRow.Index;
        rowsDisplayed = grid.DisplayLayout.RowScrollRegions[regionIndex].VisibleRows.Count;
        // E.g. a region starting at row 0 and reporting 12 visible rows over an 8-row table reads
        // rows 0 to 7.
        if (rowsDisplayed > m_customTables[tableIndex].Rows.Count)
        {
          rowsDisplayed = m_customTables[tableIndex].Rows.Count;
        }
        for (System.Int32 index = rowIndex; index < rowIndex + rowsDisplayed; ++index)
        {
          row = customTable.Rows[index];
          gridRow = grid.Rows[index];
          // Rows whose Type or Port is still empty are skipped.
          if (System.Convert.IsDBNull(row[0]))
          {
            continue;
          }
          if (System.Convert.IsDBNull(row[1]))
          {
            continue;
          }
          ioType = (System.Int32)row[0];
          port = (System.Int32)row[1];
          statusColumn = false;
          switch (ioType)
          {
            case 0:
              if (IOStatus.get_InputBits(port) != (System.Int32)row[4])
              {
                row[2] = "";
                // Zero shows ledoff, image 1; any other reading shows ledon, image 0.
                if (IOStatus.get_InputBits(port) == 0)
                {
                  gridRow.Cells[2].Appearance.Image = imgList.Images[1];
                }
                else
                {
                  gridRow.Cells[2].Appearance.Image = imgList.Images[0];
                }
                // Storing the reading means the image is only reset when the bit changes.
                row[CUST_VALUECOL] = IOStatus.get_InputBits(port);
                isChanged = true;
              }
              break;
            case 1:
              value = IOStatus.get_InputBytes(port).ToString(hexFormat);
              if (row[2] != (System.Object)value)
              {
                row[2] = value;
                isChanged = true;
              }
              statusColumn = true;
              break;
            case 2:
              value = IOStatus.get_InputWords(port).ToString(binaryFormat);
              if (row[2] != (System.Object)value)
              {
                row[2] = value;
                isChanged = true;
              }
              statusColumn = true;
              break;
            case 3:
              if (IOStatus.get_OutputBits(port) != (System.Int32)row[4])
              {
                row[2] = "";
                if (IOStatus.get_OutputBits(port) == 0)
                {
                  gridRow.Cells[2].Appearance.Image = imgList.Images[1];
                }
                else
                {
                  gridRow.Cells[2].Appearance.Image = imgList.Images[0];
                }
                row[CUST_VALUECOL] = IOStatus.get_OutputBits(port);
                isChanged = true;
              }
              break;
            case 4:
              value = IOStatus.get_OutputBytes(port).ToString(hexFormat);
              if (row[2] != (System.Object)value)
              {
                row[2] = value;
                isChanged = true;
              }
              statusColumn = true;
              break;
            case 5:
              value = IOStatus.get_OutputWords(port).ToString(binaryFormat);
              if (row[2] != (System.Object)value)
              {
                row[2] = value;
                isChanged = true;
              }
              statusColumn = true;
              break;
            case 6:
              if (IOStatus.get_MemBits(port) != (System.Int32)row[4])
              {
                row[2] = "";
                if (IOStatus.get_MemBits(port) == 0)
                {
                  gridRow.Cells[2].Appearance.Image = imgList.Images[1];
                }
                else
                {
                  gridRow.Cells[2].Appearance.Image = imgList.Images[0];
                }
                row[CUST_VALUECOL] = IOStatus.get_MemBits(port);
                isChanged = true;
              }
              break;
            case 7:
              value = IOStatus.get_MemBytes(port).ToString(hexFormat);
              if (row[2] != (System.Object)value)
              {
                row[2] = value;
                isChanged = true;
              }
              statusColumn = true;
              break;
            case 8:
              value = IOStatus[port].ToString(binaryFormat);
              if (row[2] != (System.Object)value)
              {
                row[2] = value;
                isChanged = true;
              }
              statusColumn = true;
              break;
          }
          // A row switched away from a bit type keeps its LED image until this clears it.
          if (statusColumn && gridRow.Cells[2].Appearance.Image != null)
          {
            gridRow.Cells[2].Appearance.Image = null;
            isChanged = true;
          }
        }
      }
      // One repaint covers all rows written in this pass.
      if (isChanged)
      {
        grid.Refresh();
      }
    }

    /// <summary>
    /// The same refresh for a standard grid. Every row shares the grid's ioType and valueType, so
    /// input, output or memory and bits, bytes or words are fixed per grid; bits go to the Status
    /// image with the reading kept in Value, while bytes and words go to Status as text. Errors are
    /// logged and shown in a message box instead of reaching the caller.
    /// </summary>
    private void UpdateStandardGrid(System.Int32 tableIndex)
    {
      System.Data.DataRow row;
      System.String value;
      System.Int32 port;
      System.Boolean isChanged;
      Infragistics.Win.UltraWinGrid.UltraGridRow gridRow;
      System.Boolean statusColumn;
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Int32 rowIndex;
      System.Int32 regionIndex;
      System.String hexFormat;
      System.String binaryFormat;
      System.Int32 ioType;
      System.Int32 valueType;
      System.Int32 rowsDisplayed;
      System.Data.DataTable gridTable = null;
      System.Exception ex = null;      
      grid = null;
      hexFormat = null;
      binaryFormat = null;
      row = null;
      gridRow = null;
      value = null;
      isChanged = false;
      statusColumn = false;      
      ioType = 0;
      valueType = 0;
      if (chkHexValues.Checked)
      {
        hexFormat = "X";
        binaryFormat = "X";
      }
      else
      {
        hexFormat = "0";
        binaryFormat = "0";
      }
      switch (tableIndex)
      {
        case 0:
          gridTable = m_standardTables[0];
          grid = dgStandard1;
          ioType = m_ioType1;
          valueType = m_valueType1;
          break;
        case 1:
          gridTable = m_standardTables[1];
          grid = dgStandard2;
          ioType = m_ioType2;
          valueType = m_valueType2;
          break;
      }
      try
      {
        for (regionIndex = 0; regionIndex < grid.DisplayLayout.RowScrollRegions.Count; ++regionIndex)
        {
          rowIndex = grid.DisplayLayout.RowScrollRegions[regionIndex].FirstRow.Index;
          rowsDisplayed = grid.DisplayLayout.RowScrollRegions[regionIndex].VisibleRows.Count;
          for (System.Int32 index = rowIndex; index < rowIndex + rowsDisplayed; ++index)
          {
            row = gridTable.Rows[index];
            gridRow = grid.Rows[index];
            // row[0] is the Index column, the port shown in that row.
            port = (System.Int32)row[0];
            switch (ioType)
            {
              case 0:
              case 3:
              case 5:
              case 7:
              case 8:
              case 9:
              case 10:
                switch (valueType)
                {
                  case 0:
                    if (IOStatus.get_InputBits(port) != (System.Int32)row[3])
                    {
                      if (IOStatus.get_InputBits(port) == 0)
                      {
                        gridRow.Cells[1].Appearance.Image = imgList.Images[1];
                      }
                      else
                      {
                        gridRow.Cells[1].Appearance.Image = imgList.Images[0];
                      }
                      row[3] = IOStatus.get_InputBits(port);
                      isChanged = true;
                    }
                    break;
                  case 1:
                    value = IOStatus.get_InputBytes(port).ToString(hexFormat);
                    if (row[1] != (System.Object)value)
                    {
                      row[1] = value;
                      isChanged = true;
                    }
                    statusColumn = true;
                    break;
                  case 2:
                    value = IOStatus.get_InputWords(port).ToString(binaryFormat);
                    if (row[1] != (System.Object)value)
                    {
                      row[1] = value;
                      isChanged = true;
                    }
                    statusColumn = true;
                    break;
                }
                break;
              case 1:
              case 4:
              case 6:
              case 11:
              case 12:
              case 13:
              case 14:
                switch (valueType)
                {
                  case 0:
                    if (IOStatus.get_OutputBits(port) != (System.Int32)row[3])
                    {
                      if (IOStatus.get_OutputBits(port) == 0)
                      {
                        gridRow.Cells[1].Appearance.Image = imgList.Images[1];
                      }
                      else
                      {
                        gridRow.Cells[1].Appearance.Image = imgList.Images[0];
                      }
                      row[3] = IOStatus.get_OutputBits(port);
                      isChanged = true;
                    }
                    break;
                  case 1:
                    value = IOStatus.get_OutputBytes(port).ToString(hexFormat);
                    if (row[1] != (System.Object)value)
                    {
                      row[1] = value;
                      isChanged = true;
                    }
                    statusColumn = true;
                    break;
                  case 2:
                    value = IOStatus.get_OutputWords(port).ToString(binaryFormat);
                    if (row[1] != (System.Object)value)
                    {
                      row[1] = value;
                      isChanged = true;
                    }
                    statusColumn = true;
                    break;
                }
                break;
              case 2:
                switch (valueType)
                {
                  case 0:
                    if (IOStatus.get_MemBits(port) != (System.Int32)row[3])
                    {
                      if (IOStatus.get_MemBits(port) == 0)
                      {
                        gridRow.Cells[1].Appearance.Image = imgList.Images[1];
                      }
                      else
                      {
                        gridRow.Cells[1].Appearance.Image = imgList.Images[0];
                      }
                      row[3] = IOStatus.get_MemBits(port);
                      isChanged = true;
                    }
                    break;
                  case 1:
                    value = IOStatus.get_MemBytes(port).ToString(hexFormat);
                    if (row[1] != (System.Object)value)
                    {
                      row[1] = value;
                      isChanged = true;
                    }
                    statusColumn = true;
                    break;
                  case 2:
                    value = IOStatus[port].ToString(binaryFormat);
                    if (row[1] != (System.Object)value)
                    {
                      row[1] = value;
                      isChanged = true;
                    }
                    statusColumn = true;
                    break;
                }
                break;
            }
            if (statusColumn && gridRow.Cells[1].Appearance.Image != null)
            {
              gridRow.Cells[1].Appearance.Image = null;
              isChanged = true;
            }
          }
        }
        if (isChanged)
        {
          grid.Refresh();
        }
      }
      catch (System.Exception exc)
      {
        // Logging first keeps a record even if the user dismisses the message.
        ex = exc;
        ecCore.LogGUIError(ex);
        ecCore.MsgBox(ex.Message);
      }
    }

    /// <summary>
    /// Hides the four edit buttons on the standard tab and shows them on custom tabs outside
    /// operator mode, with Delete enabled only when that tab's grid has rows. Tab index minus 1
    /// gives the custom grid.
    /// </summary>
    private void tabIOMon_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
    {
      if (e.Tab == null)
      {
        return;
      }
      if (e.Tab.Index == 0)
      {
        btnAddCustom.Visible = false;
        btnDeleteCustom.Visible = false;
        btnApply.Visible = false;
        btnRestore.Visible = false;
      }
      else
      {
        if (!RunForOperator)
        {
          btnAddCustom.Visible = true;
          btnDeleteCustom.Visible = true;
          if (m_customGrids[e.Tab.Index - 1].Rows.Count > 0)
          {
            btnDeleteCustom.Enabled = true;
          }
          else
          {
            btnDeleteCustom.Enabled = false;
          }
          btnApply.Visible = true;
          btnRestore.Visible = true;
        }
      }
    }

    private void cmbStandard1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // SelectedItem is an SListItem whose Value is the type code. The grid isn't rebuilt here;
      // UpdateIOMonitor rebuilds it on its next call because of the flag.
      m_ioType1 = ((beldaNor.SListItem)cmbStandard1.SelectedItem).Value;
      m_stdView1Changed = true;
      //We want to force an iomon update
      AppMain.ForceLoopUpdates = true;
    }

    private void cmbStandard2_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // Same as for cmbStandard1, flagging grid 2 instead.
      m_ioType2 = ((beldaNor.SListItem)cmbStandard2.SelectedItem).Value;
      m_stdView2Changed = true;
      //We want to force an iomon update
      AppMain.ForceLoopUpdates = true;
    }

    /// <summary>
    /// Shared by the three radio buttons of grid 1; maps the checked one to view 0, 1 or 2 and
    /// flags the grid. Ignored while m_loading is set.
    /// </summary>
    private void optView1_Click(object sender, System.EventArgs e)
    {
      if (m_loading)
      {
        return;
      }
      if (optBits1.Checked)
      {
        m_valueType1 = 0;
      }
      else if (optBytes1.Checked)
      {
        m_valueType1 = 1;
      }
      else if (optWords1.Checked)
      {
        m_valueType1 = 2;
      }
      m_stdView1Changed = true;
      //We want to force an iomon update
      AppMain.ForceLoopUpdates = true;
    }

    /// <summary>
    /// Same as optView1_Click for grid 2's radio buttons.
    /// </summary>
    private void optView2_Click(object sender, System.EventArgs e)
    {
      if (m_loading)
      {
        return;
      }
      if (optBits2.Checked)
      {
        m_valueType2 = 0;
      }
      else if (optBytes2.Checked)
      {
        m_valueType2 = 1;
      }
      else if (optWords2.Checked)
      {
        m_valueType2 = 2;
      }
      m_stdView2Changed = true;
      //We want to force an iomon update
      AppMain.ForceLoopUpdates = true;
    }

    /// <summary>
    /// Double-clicking a Status cell, column 1, in bits view queues a bit toggle for the row's port
    /// together with the combo's type code; byte and word views ignore it. In operator mode
    /// AllowChangeOutputs must be set.
    /// </summary>
    private void dgStandard1_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
    {
      System.Int32 port;
      if (e.Cell.Column.Index != 1)
      {
        return;
      }
      if (optBits1.Checked)
      {
        if (RunForOperator)
        {
          if (!((beldaTo.CProject.SOprIOMonitor)AppMain.Project.OprIOMonitor).AllowChangeOutputs)
          {
            return;
          }
        }
        port = (System.Int32)e.Cell.Row.Cells[0].Value;
        AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.IOMonitorBitOnOff, m_ioType1, port);
      }
    }

    /// <summary>
    /// Same as dgStandard1_DoubleClickCell for the right-hand grid, using optBits2 and m_ioType2.
    /// </summary>
    private void dgStandard2_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
    {
      System.Int32 port;
      if (e.Cell.Column.Index != 1)
      {
        return;
      }
      if (optBits2.Checked)
      {
        if (RunForOperator)
        {
          if (!((beldaTo.CProject.SOprIOMonitor)AppMain.Project.OprIOMonitor).AllowChangeOutputs)
          {
            return;
          }
        }
        port = (System.Int32)e.Cell.Row.Cells[0].Value;
        AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.IOMonitorBitOnOff, m_ioType2, port);
      }
    }

    /// <summary>
    /// Shared by the three custom grids; the Tag set in InitializeComponent gives the table index.
    /// Rebuilds the shared Ports list for the activated row's type, so the port dropdown offers
    /// that type's ports, and re-enables Delete, which deleting a row turns off.
    /// </summary>
    private void dgCustom_AfterRowActivate(object sender, System.EventArgs e)
    {
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Data.DataRow row = null;
      System.Int32 tableIndex;
      System.Data.DataTable customTable = null;
      grid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
      tableIndex = System.Int32.Parse((System.String)grid.Tag);
      if (tableIndex < 0)
      {
        return;
      }
      customTable = m_customTables[tableIndex];
      row = customTable.Rows[grid.ActiveRow.Index];
      if (!System.Convert.IsDBNull(row["Type"]))
      {
        System.Int32 ioType = (System.Int32)row["Type"];
        // The return value is ignored; 0 is only passed as a port to test.
        SetPortList(grid, ioType, 0);
      }
      if (!btnDeleteCustom.Enabled)
      {
        btnDeleteCustom.Enabled = true;
      }
    }
    
    /// <summary>
    /// Runs when a Type or Port dropdown closes in the selected custom grid and compares the list's
    /// selected data value with the row. A new type rebuilds the Ports list, keeps the port if that
    /// type lists it or sets 0, and fetches the label again; a new port fetches the label again.
    /// Either change resets Value to -1 and marks the view as edited.
    /// </summary>
    private void dgCustom_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
    {
      System.Data.DataRow row = null;
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Int32 ioGroup;
      System.Int32 port;
      System.Boolean changed;
      Infragistics.Win.UltraWinGrid.UltraGridRow gridRow;
      System.Int32 column;
      System.Int32 rowIndex;
      System.String bitLevelText;
      System.String toolTip = null;
      System.Boolean isDlOverride = false;
      grid = null;
      gridRow = null;
      row = null;
      toolTip = null;
      bitLevelText = null;
      changed = false;
      System.Int32 tableIndex = tabIOMon.SelectedTab.Index - 1;
      System.Data.DataTable customTable = m_customTables[tableIndex];
      grid = m_customGrids[tableIndex];
      rowIndex = grid.ActiveRow.Index;
      gridRow = grid.Rows[rowIndex];
      row = customTable.Rows[rowIndex];
      // Both casts need Type and Port to hold values; rows created by Add and LoadCustomGrid set
      // both.
      ioGroup = (System.Int32)row["Type"];
      port = (System.Int32)row["Port"];
      column = grid.ActiveCell.Column.Index;
      switch (column)
      {
        case 0:          
          System.Int32 selectedIndex = grid.DisplayLayout.ValueLists["IOTypes"].SelectedIndex;
          System.Int32 iotype = (System.Int32)grid.DisplayLayout.ValueLists["IOTypes"].ValueListItems[selectedIndex].DataValue;
          if (ioGroup != iotype)
          {
            changed = true;
            ioGroup = iotype;
            // E.g. moving a row at port 20 from input bits to output bits lists outputs 0 to 15
            // plus installed extensions, so the port becomes 0 unless an extension covers 20.
            port = SetPortList(grid, ioGroup, port);
            row["Port"] = port;
            AppMain.IOLabelEditor.GetIOLabel(ioGroup, port, ref bitLevelText, ref toolTip, ref isDlOverride);
            row["Label"] = bitLevelText;
            row[CUST_VALUECOL] = -1;
            gridRow.ToolTipText = toolTip;
          }
          break;
        case 1:          
          // The data value of the item selected in the "Ports" list is taken as the port number.
          System.Int32 selectedPortIndex = grid.DisplayLayout.ValueLists["Ports"].SelectedIndex;
          System.Int32 portIndex = (System.Int32)grid.DisplayLayout.ValueLists["Ports"].ValueListItems[selectedPortIndex].DataValue;
          if (port != portIndex)
          {
            changed = true;
            port = portIndex;
            AppMain.IOLabelEditor.GetIOLabel(ioGroup, port, ref bitLevelText, ref toolTip, ref isDlOverride);
            row["Label"] = bitLevelText;
            row[CUST_VALUECOL] = -1;
            gridRow.ToolTipText = toolTip;
          }
          break;
      }
      // Apply and Restore stay enabled until one of them clears m_customChanged.
      if (changed)
      {
        btnApply.Enabled = true;
        btnRestore.Enabled = true;
        m_customChanged = true;
      }      
    }

    /// <summary>
    /// Appends a row of Type 0 and Port 0 to the selected custom table with the label for group 0
    /// port 0 and Value -1, makes it the active row and marks the view as edited. The new grid row
    /// is taken to be the last one.
    /// </summary>
    private void btnAddCustom_Click(object sender, System.EventArgs e)
    {      
      System.Data.DataRow row = null;      
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Int32 port;
      Infragistics.Win.UltraWinGrid.UltraGridRow gridRow;
      System.Int32 tableIndex = tabIOMon.SelectedTab.Index - 1;
      System.Data.DataTable customTable = m_customTables[tableIndex];
      grid = m_customGrids[tableIndex];
      row = customTable.NewRow();
      port = 0;
      row[0] = port;      
      // Lists the ports for group 0 so the new row's Port dropdown matches its type.
      SetPortList(grid, 0, 0);
      port=0;
      row[1] = port;
      System.String label = null;
      System.String toolTip = null;
      System.Boolean changed = false;
      AppMain.IOLabelEditor.GetIOLabel(0, 0, ref label, ref toolTip, ref changed);
      row[3] = label;
      row[CUST_VALUECOL] = -1;
      customTable.Rows.Add(row);
      gridRow = grid.Rows[grid.Rows.Count - 1];
      gridRow.ToolTipText = toolTip;        
      grid.ActiveRow = gridRow;
      btnDeleteCustom.Enabled = true;
      btnApply.Enabled = true;
      btnRestore.Enabled = true;
      m_customChanged = true;
    }

    /// <summary>
    /// Stores the rows of the shown custom view in the project (I/O group and port) and saves the
    /// project file.
    /// </summary>
    private void btnApply_Click(object sender, System.EventArgs e)
    {
      System.Int32 tableIndex = tabIOMon.SelectedTab.Index - 1;
      System.Data.DataTable customTable = m_customTables[tableIndex];
      beldaTo.CProject.SIOCustomView view = AppMain.Project.IOCustomViews[tableIndex];
      // UpdateData first commits any edit still open in the grid, so the last change reaches the
      // table before it is copied.
      m_customGrids[tableIndex].UpdateData();
      // The stored rows are replaced as a whole by a new array sized to the table.
      view.Rows = new beldaTo.CProject.SIOCustomViewRow[customTable.Rows.Count];
      for (System.Int32 index = 0; index < customTable.Rows.Count; ++index)
      {
        view.Rows[index] = new beldaTo.CProject.SIOCustomViewRow();
        // Convert.ToInt32 turns the boxed Type and Port cells into the stored group and port.
        view.Rows[index].ioGroup = System.Convert.ToInt32(customTable.Rows[index][0]);
        view.Rows[index].port = System.Convert.ToInt32(customTable.Rows[index]["Port"]);
      }
      AppMain.Project.SaveProjectFile();
      btnApply.Enabled = false;
      btnRestore.Enabled = false;
      // Clearing the flag lets custom refresh resume and allows tab changes and closing again.
      m_customChanged = false;
    }

    /// <summary>
    /// The tab menu: rename the shown custom view, or show or hide a custom view.
    /// </summary>
    private void tbarMgr_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      System.Int32 viewIndex;
      if (e.Tool.Key == "btnRename")
      {
        // The dialog opens with the tab's current text; cancelling leaves the name and the project
        // file untouched.
        viewIndex = tabIOMon.SelectedTab.Index - 1;
        frmRenameIOView dlg = new frmRenameIOView();
        dlg.AppMain = AppMain;
        dlg.txtNewName.Text = tabIOMon.SelectedTab.Text;
        if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
          return;
        }
        AppMain.Project.IOCustomViews[viewIndex].Name = dlg.txtNewName.Text;
      }
      else if (e.Tool.Key.StartsWith("btnCustView"))
      {
        // Tool keys run from btnCustView1 to btnCustView3; Substring(11) drops the 11-letter
        // prefix, so btnCustView2 becomes view index 1.
        viewIndex = System.Int32.Parse(e.Tool.Key.Substring(11)) - 1;
        AppMain.Project.IOCustomViews[viewIndex].Visible = ((Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool).Checked;
      }
      else
      {
        return;
      }
      // Both actions save the project and then apply names, captions and visibility to the tabs.
      AppMain.Project.SaveProjectFile();
      UpdateCustomViews();
    }

    /// <summary>
    /// Removes the active row from the table by its grid index and marks the view as edited; Delete
    /// stays off until another row is activated. With no active row nothing happens.
    /// </summary>
    private void btnDeleteCustom_Click(object sender, System.EventArgs e)
    {      
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Int32 tableIndex = tabIOMon.SelectedTab.Index - 1;
      System.Data.DataTable customTable = m_customTables[tableIndex];
      grid = m_customGrids[tableIndex];
      if (grid.ActiveRow == null)
      {
        return;
      }
      customTable.Rows.RemoveAt(grid.ActiveRow.Index);
      btnDeleteCustom.Enabled = false;
      btnApply.Enabled = true;
      btnRestore.Enabled = true;
      m_customChanged = true;
    }
    
    /// <summary>
    /// Sets up what the other methods need, in an order that matters: the table and grid arrays and
    /// IOStatus before the Init methods, the tab menu before UpdateCustomViews indexes its tools,
    /// captions once the controls exist. It ends by choosing the first two type items for the
    /// standard grids and making OwnerHwnd the owner when set.
    /// </summary>
    private void frmIOMon_Load(object sender, System.EventArgs e)
    {
      System.Int32 viewNum;
      System.Int32 viewIndex;
      Infragistics.Win.UltraWinToolbars.PopupMenuTool menu = null;
      Infragistics.Win.UltraWinToolbars.StateButtonTool viewTool;
      System.String viewName;
      Infragistics.Win.UltraWinToolbars.ButtonTool renameTool = null;
      viewName = null;
      viewTool = null;
      // Resetting the flags lets a reopened form start without old close or edit state.
      m_loading = true;
      m_closing = false;
      m_unloading = false;
      m_customChanged = false;
      m_processCloseInCmdQueue = false;      
      if (ecCore.LangID == 2)
      {
        btnAddCustom.Left = 356;
        btnAddCustom.Width = 96;
        btnDeleteCustom.Left = 356;
        btnDeleteCustom.Width = 96;
        btnApply.Left = 356;
        btnApply.Width = 96;
        btnRestore.Left = 356;
        btnRestore.Width = 96;
      }
      // Minimum and maximum width both equal the current width, so only the height can change,
      // between 327 and 2000.
      this.MinimumSize = new System.Drawing.Size(this.Width, 327);
      this.MaximumSize = new System.Drawing.Size(this.Width, 2000);      
      beldaNor.Utils.MyPerformScaling(this);
      m_standardTables = new System.Data.DataTable[2];
      m_standardTables[0] = new System.Data.DataTable();
      m_standardTables[1] = new System.Data.DataTable();
      m_customTables = new System.Data.DataTable[3];
      m_customTables[0] = new System.Data.DataTable();
      m_customTables[1] = new System.Data.DataTable();
      m_customTables[2] = new System.Data.DataTable();
      m_customGrids = new Infragistics.Win.UltraWinGrid.UltraGrid[3];
      m_customGrids[0] = dgCustom1;
      m_customGrids[1] = dgCustom2;
      m_customGrids[2] = dgCustom3;
      IOStatus = AppMain.IOStatus;
      LoadStandardIOTypeList(cmbStandard1);
      LoadStandardIOTypeList(cmbStandard2);
      tabIOMon.Tabs[0].Text = beldaNor.CCaptions.GetCaption(606);
      for (viewNum = 1; viewNum < 4; ++viewNum)
      {
        tabIOMon.Tabs[viewNum].Text = GetDefaultTabText(viewNum);
      }
      // Edit buttons start hidden in operator mode or without a project.
      if (RunForOperator || !AppMain.Project.IsOpen)
      {
        btnAddCustom.Visible = false;
        btnDeleteCustom.Visible = false;
        btnApply.Visible = false;
        btnRestore.Visible = false;
      }
      m_tbarMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager();
      m_tbarMgr.Style = AppMain.MainForm.tbarMgrMain.Style;
      menu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("menu");
      m_tbarMgr.Tools.Add(menu);
      renameTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnRename");
      renameTool.SharedProps.Caption = beldaNor.CCaptions.GetCaption(970);
      m_tbarMgr.Tools.Add(renameTool);
      menu.Tools.AddTool("btnRename");
      for (viewNum = 1, viewIndex = 0; viewNum < 4; ++viewNum, ++viewIndex)
      {
        viewName = "btnCustView" + viewNum.ToString();
        viewTool = new Infragistics.Win.UltraWinToolbars.StateButtonTool(viewName);
        viewTool.MenuDisplayStyle = Infragistics.Win.UltraWinToolbars.StateButtonMenuDisplayStyle.DisplayToolImage;
        m_tbarMgr.Tools.Add(viewTool);
        menu.Tools.AddTool(viewName);
      }
      m_tbarMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbarMgr_ToolClick);
      InitStandardGrid(0);
      InitStandardGrid(1);
      for (viewIndex = 0, viewNum = 1; viewIndex < m_customTables.Length; ++viewIndex, ++viewNum)
      {
        InitCustomGrid(viewIndex);
      }
      UpdateCustomViews();
      beldaNor.CCaptions.LoadCaptions(this.Controls);
      this.Text = beldaNor.CCaptions.GetCaption(793);
      btnApply.Enabled = false;
      btnRestore.Enabled = false;
      // Both grids start in bits view; m_loading is still true, so the radio handlers leave the
      // view fields at 0.
      optBits1.Checked = true;
      optBits2.Checked = true;
      lblVirtualIO.Visible = AppMain.Controller.VirtualIO;
      // Sizes the grids to the window; with m_loading set no bounds are written to the project.
      frmIOMon_Resize(sender, e);
      m_loading = false;
      // Positions 0 and 1 always hold codes 0 and 1, so grid 1 starts on all inputs and grid 2 on
      // all outputs, both flagged for the first rebuild.
      cmbStandard1.SelectedIndex = 0;
      cmbStandard2.SelectedIndex = 1;
      if (OwnerHwnd != 0)
      {
        // Makes OwnerHwnd the owner window through SetWindowLong.
        beldaNor.Utils.SetWindowLong((System.Int32)this.Handle, GWL_HWNDPARENT, OwnerHwnd);      
      }            
    }

    private void frmIOMon_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Cancelling stops the default help-cursor mode; the I/O monitor help topic is shown
      // instead.
      e.Cancel = true;
      AppMain.ShowHelp(beldaTo.EHelpID.ToolsIOMon);
    }

    private void frmIOMon_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
    {
      AppMain.ShowHelp(beldaTo.EHelpID.ToolsIOMon);
    }

    private void frmIOMon_Activated(object sender, System.EventArgs e)
    {
      // Sets the shared flag on every activation; the Deactivate handler leaves it unchanged.
      ecCore.NonModalActive = true;
    }

    private void frmIOMon_Deactivate(object sender, System.EventArgs e)
    {      
    }

    private void frmIOMon_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
    {
      // Runs only for closes that FormClosing let through.
      IOMonitor.SetClosed();
    }

    /// <summary>
    /// Close rules: unsaved custom edits cancel any close after the warning. For a user close, the
    /// first attempt sets m_closing and, when Close asked for queuing, sends IOMonitorClose with
    /// m_unloading and cancels. A later attempt while m_closing is set only hides the form unless
    /// unloading or in operator mode, and clears m_closing for the next cycle. Otherwise the close
    /// goes ahead and focus returns to the main form if it is visible.
    /// </summary>
    private void frmIOMon_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      if (IsApplyRestoreNeeded())
      {
        e.Cancel = true;
        return;
      }
      if (e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
      {
        if (!m_closing)
        {
          m_closing = true;
          if (m_processCloseInCmdQueue)
          {
            AppMain.CmdQue.AddCmd(beldaTo.CGuiCmdQue.EGuiCmds.IOMonitorClose, m_unloading);
            e.Cancel = true;
            return;
          }
        }
        else if (!m_unloading && !RunForOperator)
        {
          e.Cancel = true;
          this.Hide();
          m_closing = false;
        }
      }
      if (AppMain.MainForm.Visible)
      {
        AppMain.MainForm.Focus();
      }
    }

    /// <summary>
    /// Fits the tab control to the window and the grids to the tab page, leaving 24 scaled pixels
    /// below each grid, 28 for LangID 1, and skips heights of zero or less. E.g. a page 258 high
    /// with grids at top 56 gives standard grids 178 high before scaling. Outside Load the window
    /// bounds are copied to the project.
    /// </summary>
    private void frmIOMon_Resize(object sender, System.EventArgs e)
    {
      System.Int32 viewHeight;
      System.Drawing.Rectangle clientRect = this.ClientRectangle;
      tabIOMon.Height = clientRect.Height - tabIOMon.Top - beldaNor.Utils.ScaleY(4);
      chkHexValues.Top = tabIOMon.TabPageSize.Height - beldaNor.Utils.ScaleY(20);
      lblVirtualIO.Top = tabIOMon.TabPageSize.Height - beldaNor.Utils.ScaleY(20);
      viewHeight = tabIOMon.TabPageSize.Height - dgStandard1.Top - beldaNor.Utils.ScaleY(24);
      if (ecCore.LangID == 1)
      {
        viewHeight = viewHeight - beldaNor.Utils.ScaleY(4);
      }
      if (viewHeight > 0)
      {
        dgStandard1.Height = viewHeight;
        dgStandard2.Height = viewHeight;
      }
      viewHeight = tabIOMon.TabPageSize.Height - dgCustom1.Top - beldaNor.Utils.ScaleY(24);
      if (ecCore.LangID == 1)
      {
        viewHeight = viewHeight - beldaNor.Utils.ScaleY(4);
      }
      if (viewHeight > 0)
      {
        dgCustom1.Height = viewHeight;
        dgCustom2.Height = viewHeight;
        dgCustom3.Height = viewHeight;
      }
      if (!m_loading)
      {
        AppMain.Project.IOMonitorWindow.Left = this.Left;
        AppMain.Project.IOMonitorWindow.Top = this.Top;
        AppMain.Project.IOMonitorWindow.Width = this.Width;
        AppMain.Project.IOMonitorWindow.Height = this.Height;
      }
    }

    /// <summary>
    /// Discards edits by reloading the selected custom table from the project, then clears
    /// m_customChanged so refresh resumes.
    /// </summary>
    private void btnRestore_Click(object sender, System.EventArgs e)
    {
      btnApply.Enabled = false;
      btnRestore.Enabled = false;
      System.Int32 tableIndex = tabIOMon.SelectedTab.Index - 1;
      LoadCustomGrid(tableIndex);
      m_customChanged = false;
    }

    /// <summary>
    /// Double-clicking a Status cell, column 2, on a bit row queues a bit toggle. Types 0, 3 and 6
    /// become codes 0, 1 and 2, the same codes the standard grids send for all inputs, all outputs
    /// and memory; byte and word rows are ignored. In operator mode without AllowChangeOutputs a
    /// message appears on any double-click, whatever the column.
    /// </summary>
    private void dgCustom_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
    {
      System.Data.DataRow row = null;
      System.Int32 port;
      System.Int32 ioGroup;
      System.Int32 tableIndex;
      Infragistics.Win.UltraWinGrid.UltraGrid grid = null;
      System.Data.DataTable customTable = null;
      if (RunForOperator)
      {
        if (!((beldaTo.CProject.SOprIOMonitor)AppMain.Project.OprIOMonitor).AllowChangeOutputs)
        {
          beldaNor.Utils.MsgBox(beldaNor.CCaptions.GetCaption(2420));
          return;
        }
      }
      if (e.Cell.Column.Index != 2)
      {
        return;
      }
      tableIndex = tabIOMon.SelectedTab.Index - 1;
      customTable = m_customTables[tableIndex];
      grid = m_customGrids[tableIndex];
      row = customTable.Rows[grid.ActiveRow.Index];
      if (System.Convert.IsDBNull(row["Type"]))
      {
        return;
      }
      if (System.Convert.IsDBNull(row["Port"]))
      {
        return;
      }
      switch ((System.Int32)row["Type"])
      {
        case 0:
          ioGroup = 0;
          break;
        case 3:
          ioGroup = 1;
          break;
        case 6:
          ioGroup = 2;
          break;
        default:
          return;
      }
      port = (System.Int32)row["Port"];
      AppMain.CmdQue.AddCmd(CGuiCmdQue.EGuiCmds.IOMonitorBitOnOff, ioGroup, port);
    }

    /// <summary>
    /// Vetoes leaving a custom tab with unsaved edits; the user must Apply or Restore first.
    /// </summary>
    private void tabIOMon_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
    {
      if (IsApplyRestoreNeeded())
      {
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Keeps the project's window bounds current as the form moves, except during Load.
    /// </summary>
    private void frmIOMon_Move(object sender, System.EventArgs e)
    {
      if (!m_loading)
      {
        AppMain.Project.IOMonitorWindow.Left = this.Left;
        AppMain.Project.IOMonitorWindow.Top = this.Top;
        AppMain.Project.IOMonitorWindow.Width = this.Width;
        AppMain.Project.IOMonitorWindow.Height = this.Height;
      }
    }

    /// <summary>
    /// Right-clicking the tab strip opens the menu built in Load, with Rename disabled while the
    /// standard tab is selected; it needs edit rights, an open project and the menu.
    /// </summary>
    private void tabIOMon_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (!RunForOperator && AppMain.Project.IsOpen && m_tbarMgr != null)
      {
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
          if (tabIOMon.SelectedTab.Index == 0)
          {
            m_tbarMgr.Tools["btnRename"].SharedProps.Enabled = false;
          }
          else
          {
            m_tbarMgr.Tools["btnRename"].SharedProps.Enabled = true;
          }
          m_tbarMgr.ShowPopup("menu", this);
        }
      }
    }

    private void frmIOMon_Shown(object sender, System.EventArgs e)
    {
      // We need to do this if the GUI is modal since otherwise we can't
      // process parent indication requests until it is closed.
      if (!this.Modal)
      {
        return;
      }
      // Polls every 10 ms, pumping messages and running queued commands, until FormClosing sets
      // m_closing; the form is then closed from here.
      do
      {
        System.Threading.Thread.Sleep(10);
        ecCore.MyDoEvents();
        AppMain.ProcessCmdsAndUpdate();
      }
      while (!m_closing);
      base.Close();
    }

    /// <summary>
    /// With disposing true, gc releases the component container and base disposal runs even if that
    /// throws; finalizer calls go straight to the base.
    /// </summary>
    protected override void Dispose(System.Boolean disposing)
    {
      if (disposing)
      {
        try
        {
          gc();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        base.Dispose(false);
      }
    }
  }
}
