// Stand-in for the Infragistics WinForms library, namespace Infragistics.Win.UltraWinGrid: UltraGrid on a
// DataGridView bound to a DataTable, with its layout, band, columns, rows, cells, selection, editors and events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, NoEdit, Disabled }
    public enum SelectType { Default, None, Single, Extended }
    public enum Scrollbars { Default, None, Horizontal, Vertical, Both, Automatic }
    public enum AllowColSizing { Default, None, Free, Synchronized }
    public enum AllowColMoving { Default, NotAllowed }
    public enum AllowColSwapping { Default, NotAllowed }
    [Flags] public enum UltraGridState { None = 0, InEdit = 16 }
    public static class State { public const UltraGridState EditingIntraCell = UltraGridState.InEdit; }
    public enum RowSizing { Default, Fixed }
    public enum ColumnStyle { Default, DropDownList }
    public enum ScrollBounds { Default, ScrollToLastItem, ScrollToFill }
    public enum AutoFitStyle { None, ExtendLastColumn }
    public enum SortIndicator { None, Ascending, Descending }
    public enum HeaderClickAction { Default, SortMulti }
    public enum TabNavigation { Default, NextControlOnLastCell }
    public enum CellClickAction { Default, EditAndSelectText }
    public enum ScrollStyle { Default, Immediate }
    public enum ViewStyleBand { Default, OutlookGroupBy }
    public enum UltraGridAction { ExitEditMode, EnterEditMode, AboveCell, BelowCell, PageUpCell, PageDownCell, PrevCell, NextCell, PrevRow, NextRow }

    public class CellEventArgs : EventArgs { internal CellEventArgs(UltraGridCell cell) { Cell = cell; } public UltraGridCell Cell { get; } }
    public class DoubleClickCellEventArgs : CellEventArgs { internal DoubleClickCellEventArgs(UltraGridCell cell) : base(cell) { } }
    public class CancelableCellEventArgs : CancelEventArgs { internal CancelableCellEventArgs(UltraGridCell cell) { Cell = cell; } public UltraGridCell Cell { get; } }
    public class BeforeCellUpdateEventArgs : CancelableCellEventArgs { internal BeforeCellUpdateEventArgs(UltraGridCell cell) : base(cell) { } }
    public class BeforeExitEditModeEventArgs : CancelEventArgs { }
    public class InitializeLayoutEventArgs : EventArgs { internal InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; } public UltraGridLayout Layout { get; } }
    public class AfterSelectChangeEventArgs : EventArgs { }
    public class CancelableRowEventArgs : CancelEventArgs { internal CancelableRowEventArgs(UltraGridRow row) { Row = row; } public UltraGridRow Row { get; } }
    public class DoubleClickRowEventArgs : EventArgs { }
    public class RowScrollRegionEventArgs : EventArgs { }
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void DoubleClickCellEventHandler(object sender, DoubleClickCellEventArgs e);
    public delegate void CancelableCellEventHandler(object sender, CancelableCellEventArgs e);
    public delegate void BeforeCellUpdateEventHandler(object sender, BeforeCellUpdateEventArgs e);
    public delegate void BeforeExitEditModeEventHandler(object sender, BeforeExitEditModeEventArgs e);
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
    public delegate void AfterSelectChangeEventHandler(object sender, AfterSelectChangeEventArgs e);
    public delegate void CancelableRowEventHandler(object sender, CancelableRowEventArgs e);
    public delegate void DoubleClickRowEventHandler(object sender, DoubleClickRowEventArgs e);
    public delegate void RowScrollRegionEventHandler(object sender, RowScrollRegionEventArgs e);

    public class UltraGridOverride : SubObjectBase
    {
        public AppearanceBase HeaderAppearance { get => A(); set => SetA(value); }
        public AppearanceBase ActiveRowAppearance { get => A(); set => SetA(value); }
        public AppearanceBase ActiveCellAppearance { get => A(); set => SetA(value); }
        public AppearanceBase RowAppearance { get => A(); set => SetA(value); }
        public AppearanceBase CellAppearance { get => A(); set => SetA(value); }
        public AppearanceBase CardAreaAppearance { get; set; }
        public AppearanceBase GroupByRowAppearance { get; set; }
        public AppearanceBase TemplateAddRowAppearance { get; set; }
        public DefaultableBoolean RowSelectors { get => G<DefaultableBoolean>(); set => S(value); }
        public DefaultableBoolean AllowDelete { get => G<DefaultableBoolean>(); set => S(value); }
        public AllowColSizing AllowColSizing { get => G<AllowColSizing>(); set => S(value); }
        public AllowColMoving AllowColMoving { get => G<AllowColMoving>(); set => S(value); }
        public AllowColSwapping AllowColSwapping { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeRow { get => G<SelectType>(); set => S(value); }
        public SelectType SelectTypeCell { get => G<SelectType>(); set => S(value); }
        public RowSizing RowSizing { get => G<RowSizing>(); set => S(value); }
        public int DefaultRowHeight { get => G<int>(); set => S(value); }
        public int MinRowHeight { get; set; }
        public HeaderClickAction HeaderClickAction { get => G<HeaderClickAction>(); set => S(value); }
        public CellClickAction CellClickAction { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public int CellPadding { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
    }

    public class GroupByBox
    {
        public AppearanceBase Appearance { get; set; }
        public AppearanceBase BandLabelAppearance { get; set; }
        public AppearanceBase PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public string Prompt { get; set; }
        public bool Hidden { get; set; }
    }

    public class UltraGridLayout : SubObjectBase
    {
        internal UltraGridLayout(UltraGrid grid)
        {
            Bands = new BandsCollection();
            Bands.Put(new UltraGridBand(grid));
            Override.Changed += (s, e) => OnChanged();
            Bands[0].Changed += (s, e) => OnChanged();
            RowScrollRegions = new RowScrollRegionsCollection();
            RowScrollRegions.Put(new RowScrollRegion(grid));
        }
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public BandsCollection Bands { get; }
        public RowScrollRegionsCollection RowScrollRegions { get; }
        public Scrollbars Scrollbars { get => G<Scrollbars>(); set => S(value); }
        public AutoFitStyle AutoFitStyle { get => G<AutoFitStyle>(); set => S(value); }
        public bool AutoFitColumns { get => G<bool>(); set => S(value); }
        public int MaxRowScrollRegions { get; set; }
        public int MaxColScrollRegions { get; set; }
        public AppearanceBase Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyleBand ViewStyleBand { get; set; }
    }

    public class BandsCollection : KeyedItems<UltraGridBand> { }
    public class ColumnsCollection : KeyedItems<UltraGridColumn> { internal ColumnsCollection() : base(c => c.Key) { } }
    public class GroupsCollection : KeyedItems<UltraGridGroup>
    {
        internal GroupsCollection() : base(g => g.Key) { }
        public UltraGridGroup Add(string key, string caption) { var g = new UltraGridGroup { Key = key, Caption = caption }; Put(g); return g; }
    }

    /// <summary>A header group; kept as set (the DataGridView shows no group headers).</summary>
    public class UltraGridGroup
    {
        internal string Key, Caption;
        public GroupColumnsCollection Columns { get; } = new GroupColumnsCollection();
    }

    public class GroupColumnsCollection : KeyedItems<UltraGridColumn>
    {
        public void Add(UltraGridColumn column, int visiblePosition, int level) => Put(column);
    }

    public class UltraGridBand : SubObjectBase
    {
        internal UltraGridBand(UltraGrid grid) { Override.Changed += (s, e) => OnChanged(); }
        public ColumnsCollection Columns { get; } = new ColumnsCollection();
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public GroupsCollection Groups { get; } = new GroupsCollection();
        public int ColHeaderLines { get => G<int>(); set => S(value); }
        public bool ColHeadersVisible { get => !G<bool>("Hidden"); set => S(!value, "Hidden"); }
    }

    public class ColumnHeader : SubObjectBase
    {
        public string Caption { get => G<string>(); set => S(value); }
        public AppearanceBase Appearance { get => G<AppearanceBase>(); set => SetA(value); }
    }

    public class UltraGridColumn : SubObjectBase
    {
        internal readonly UltraGrid Grid;
        internal readonly string Key;
        internal DataGridViewColumn Col;
        internal UltraGridColumn(UltraGrid grid, DataColumn dc, DataGridViewColumn col)
        {
            Grid = grid; Key = dc.ColumnName; Col = col;
            Header.Caption = dc.Caption;
            Header.Changed += (s, e) => OnChanged();
            Changed += (s, e) => Apply();
        }
        public int Index => Grid.Band.Columns.List.IndexOf(this);
        public ColumnHeader Header { get; } = new ColumnHeader();
        public int Width { get => Col.Width; set => S(value); }
        public AppearanceBase CellAppearance { get => A(); set => SetA(value); }
        public Activation CellActivation { get => G<Activation>(); set => S(value); }
        public bool Hidden { get => G<bool>(); set => S(value); }
        public ColumnStyle Style { get => G<ColumnStyle>(); set => S(value); }
        public ValueList ValueList { get => G<ValueList>(); set => S(value); }
        public bool LockedWidth { get => G<bool>(); set => S(value); }
        public int MaxLength { get => G<int>(); set => S(value); }
        public int FieldLen { get => G<int>(); set => S(value); }
        public SortIndicator SortIndicator
        {
            get => G<SortIndicator>();
            set { Values["SortIndicator"] = value; Grid.SortBy(this, value, true); }
        }

        internal void Apply()
        {
            Col.HeaderText = Header.Caption;
            Col.Visible = !Hidden;
            if (Values.TryGetValue("Width", out var w)) { Col.Width = Math.Max((int)w, Col.MinimumWidth); Col.FillWeight = Math.Max((int)w, 1); }
            Col.Resizable = LockedWidth ? DataGridViewTriState.False : DataGridViewTriState.NotSet;
            int len = MaxLength > 0 ? MaxLength : FieldLen;
            if (Col is DataGridViewTextBoxColumn t) t.MaxInputLength = len > 0 ? len : 32767;
            Col.HeaderCell.Style = new DataGridViewCellStyle();
            Header.Appearance?.ApplyTo(Col.HeaderCell.Style, Grid.Font);
            Grid.Invalidate();
        }
    }

    public class RowsCollection
    {
        private readonly UltraGrid grid;
        internal RowsCollection(UltraGrid grid) { this.grid = grid; }
        public int Count => grid.GridRows.Count;
        public UltraGridRow this[int index] => grid.RowOf(grid.GridRows[index]);
        /// <summary>Every row, as an UltraGridRow[].</summary>
        public object[] All => Enumerable.Range(0, Count).Select(i => this[i]).ToArray();
    }

    public class UltraGridRow
    {
        internal readonly UltraGrid Grid;
        internal DataGridViewRow Row;
        internal string ToolTip;
        private readonly Dictionary<int, UltraGridCell> cells = new Dictionary<int, UltraGridCell>();
        private AppearanceBase appearance;
        internal UltraGridRow(UltraGrid grid, DataGridViewRow row) { Grid = grid; Row = row; Cells = new CellsCollection(this); }
        public CellsCollection Cells { get; }
        public int Index => Row.Index;
        public AppearanceBase Appearance
        {
            get
            {
                if (appearance == null) { appearance = new Appearance(); appearance.Changed += (s, e) => Grid.Invalidate(); }
                return appearance;
            }
        }
        internal AppearanceBase AppearanceIfAny => appearance;
        public string ToolTipText { set { ToolTip = value; foreach (DataGridViewCell c in Row.Cells) c.ToolTipText = value; } }
        internal UltraGridCell Cell(int col) => cells.TryGetValue(col, out var c) ? c : (cells[col] = new UltraGridCell(this, Grid.Band.Columns[col]));
        internal UltraGridCell CellIfAny(int col) => cells.TryGetValue(col, out var c) ? c : null;
    }

    public class CellsCollection
    {
        private readonly UltraGridRow row;
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[int index] => row.Cell(index);
        public UltraGridCell this[string key] => row.Cell(row.Grid.Band.Columns[key].Index);
    }

    public class UltraGridCell
    {
        private AppearanceBase appearance;
        internal Activation? Own;
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; }
        public UltraGridColumn Column { get; }
        internal DataGridViewCell Cell => Row.Row.Cells[Column.Col.Index];
        internal UltraGrid Grid => Row.Grid;
        internal Activation Effective => Own ?? Column.CellActivation;
        public bool IsInEditMode => Cell.IsInEditMode;
        private TextBox Editor => IsInEditMode ? Grid.EditingControl as TextBox : null;
        public object Value
        {
            get => Cell.Value;
            set
            {
                // Set while the cell is edited, the value shows in the editor and is stored once the edit ends.
                if (IsInEditMode)
                {
                    Grid.PendingValue = Tuple.Create(this, value);
                    Grid.EditingControl.Text = Convert.ToString(value);
                }
                else Cell.Value = value ?? DBNull.Value;
            }
        }
        public string Text => IsInEditMode ? Grid.EditingControl.Text : Convert.ToString(Cell.FormattedValue);
        public Activation Activation { get => Effective; set { Own = value; Grid.InvalidateCell(Cell); } }
        public AppearanceBase Appearance
        {
            get
            {
                if (appearance == null) { appearance = new Appearance(); appearance.Changed += (s, e) => Grid.Invalidate(); }
                return appearance;
            }
        }
        internal AppearanceBase AppearanceIfAny => appearance;
        public string SelText
        {
            get => Editor?.SelectedText ?? "";
            set { if (Editor != null) Editor.SelectedText = value; }
        }
        public int SelStart => Editor?.SelectionStart ?? 0;
        public int SelLength => Editor?.SelectionLength ?? 0;
    }

    public class Selected
    {
        internal Selected(UltraGrid grid) { Rows = new SelectedRowsCollection(grid); }
        public SelectedRowsCollection Rows { get; }
    }

    public class SelectedRowsCollection
    {
        private readonly UltraGrid grid;
        internal SelectedRowsCollection(UltraGrid grid) { this.grid = grid; }
        private List<DataGridViewRow> Sel => grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).ToList();
        public int Count => grid.SelectedRows.Count;
        public UltraGridRow this[int index] => grid.RowOf(Sel[index]);
        public void AddRange(UltraGridRow[] rows, bool ensureVisible, bool fireSelectionChange) { foreach (var r in rows) r.Row.Selected = true; }
        public void Clear() { foreach (var r in Sel) r.Selected = false; }
    }

    public class RowScrollRegionsCollection : KeyedItems<RowScrollRegion> { }

    public class RowScrollRegion
    {
        private readonly UltraGrid grid;
        internal RowScrollRegion(UltraGrid grid) { this.grid = grid; }
        /// <summary>The first row shown, found from the scroll offset (Mono's DataGridView does not keep
        /// FirstDisplayedScrollingRowIndex up to date as it scrolls).</summary>
        public UltraGridRow FirstRow
        {
            get
            {
                int y = grid.VerticalScrollingOffset;
                foreach (DataGridViewRow r in grid.GridRows) if (r.Visible && (y -= r.Height) < 0) return grid.RowOf(r);
                return null;
            }
        }
        public VisibleRowsCollection VisibleRows => new VisibleRowsCollection(grid.DisplayedRowCount(false));
    }

    public class VisibleRowsCollection { internal VisibleRowsCollection(int count) { Count = count; } public int Count { get; } }

    public class CellUIElement : UIElement { public UltraGridRow Row { get; internal set; } }
    public class RowCellAreaUIElement : UIElement { }

    /// <summary>Text cell whose editor is an EmbeddableTextBox, or a drop-down list when its column has a ValueList.</summary>
    internal class IgCell : DataGridViewTextBoxCell
    {
        private ValueList List => (DataGridView as UltraGrid)?.Band.Columns.List.ElementAtOrDefault(ColumnIndex)?.ValueList;
        public override Type EditType => List != null ? typeof(IgComboEditor) : typeof(EmbeddableTextBox);
        public override bool KeyEntersEditMode(KeyEventArgs e) => (e.Modifiers & (Keys.Control | Keys.Alt)) == 0 && base.KeyEntersEditMode(e);

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            var list = List;
            if (list != null) return list.TextOf(value is DBNull ? null : value) ?? "";
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            var item = List?.ValueListItems.FirstOrDefault(i => i.DisplayText == formattedValue as string);
            if (item == null) return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            var v = item.DataValue;
            return v is IConvertible && ValueType != null && ValueType != typeof(object) && v.GetType() != ValueType ? Convert.ChangeType(v, ValueType) : v;
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle style)
        {
            var editor = DataGridView.EditingControl;
            string text = Convert.ToString(initialFormattedValue);
            if (editor is IgComboEditor combo)
            {
                var list = List;
                combo.List = list;
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Items.Clear();
                foreach (var i in list.ValueListItems) combo.Items.Add(i.DisplayText);
                combo.SelectedIndex = combo.Items.IndexOf(text);
            }
            else if (editor is TextBox box)
            {
                box.MaxLength = MaxInputLength;
                box.Text = text;
            }
        }
    }

    internal class IgColumn : DataGridViewTextBoxColumn { public IgColumn() { CellTemplate = new IgCell(); } }

    /// <summary>The drop-down editor of a cell whose column has a ValueList.</summary>
    internal class IgComboEditor : DataGridViewComboBoxEditingControl
    {
        internal ValueList List;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (List != null) List.SelectedIndex = SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }
    }

    public class UltraGrid : DataGridView, ISupportInitialize
    {
        private object dataSource;
        private DataTable boundTable;
        private bool initializing;
        private int lastRow = -1;
        private Control shownEditor;
        private readonly HashSet<Control> hooked = new HashSet<Control>();
        private readonly List<UltraGridColumn> sortColumns = new List<UltraGridColumn>();
        private readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, UltraGridRow> rowMap = new System.Runtime.CompilerServices.ConditionalWeakTable<object, UltraGridRow>();
        internal Tuple<UltraGridCell, object> PendingValue;
        private bool raiseControlEvents, gridKey, editorSawKey, forwarding, refused;

        // Once the handlers refused to end an edit, further moves and leaves (as when their message box gives the
        // focus back) are not tried again until the next keystroke or click in the grid: the refusal is reported once.
        private bool Refused => refused && IsCurrentCellInEditMode;

        public UltraGrid()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            EnableHeadersVisualStyles = false;
            BackgroundColor = SystemColors.Window;
            BindingContext = new BindingContext();
            DisplayLayout = new UltraGridLayout(this);
            DisplayLayout.Changed += (s, e) => ApplyLayout();
            Rows = new RowsCollection(this);
            Selected = new Selected(this);
            VerticalScrollBar.ValueChanged += (s, e) => { if (base.Rows.Count > 0) AfterRowRegionScroll?.Invoke(this, new RowScrollRegionEventArgs()); };
            ApplyLayout();
        }

        public UltraGridLayout DisplayLayout { get; }
        public new RowsCollection Rows { get; }
        public Selected Selected { get; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        internal UltraGridBand Band => DisplayLayout.Bands[0];
        internal DataGridViewRowCollection GridRows => base.Rows;

        public event EventHandler AfterRowActivate;
        public event CellEventHandler CellChange, AfterCellUpdate, AfterCellListCloseUp;
        public event DoubleClickCellEventHandler DoubleClickCell;
        public event DoubleClickRowEventHandler DoubleClickRow;
        public event BeforeCellUpdateEventHandler BeforeCellUpdate;
        public event AfterSelectChangeEventHandler AfterSelectChange;
        public event CancelableCellEventHandler BeforeCellActivate, BeforeCellListDropDown;
        public event CancelEventHandler BeforeEnterEditMode;
        public event CancelableRowEventHandler BeforeRowUpdate;
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event InitializeLayoutEventHandler InitializeLayout;
        /// <summary>Raised when the rows shown scroll or the grid is resized; a grid without rows has no row region.</summary>
        public event RowScrollRegionEventHandler AfterRowRegionScroll, AfterRowRegionSize;

        public void BeginInit() => initializing = true;
        public void EndInit() { initializing = false; ApplyLayout(); }
        public void BeginUpdate() { }
        public void EndUpdate() => Invalidate();
        public void SuspendRowSynchronization() { }
        public void ResumeRowSynchronization() { }

        public new object DataSource
        {
            get => dataSource;
            set { dataSource = value; Bind(true); }
        }

        public void DataBind() => Bind(false);

        /// <summary>Binds the DataTable: one column per DataColumn in table order, row i = DataTable row i.</summary>
        private void Bind(bool newSource)
        {
            var table = dataSource as DataTable ?? (dataSource as DataView)?.Table;
            var cols = Band.Columns;
            bool same = table != null && cols.Count == table.Columns.Count && cols.Select(c => c.Key).SequenceEqual(table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            base.DataSource = null;
            if (boundTable != table)
            {
                if (boundTable != null) { boundTable.TableClearing -= TableClearing; boundTable.RowChanged -= TableRowChanged; boundTable.Columns.CollectionChanged -= ColumnsChanged; }
                if ((boundTable = table) != null) { table.TableClearing += TableClearing; table.RowChanged += TableRowChanged; table.Columns.CollectionChanged += ColumnsChanged; }
            }
            if (!same)
            {
                sortColumns.Clear();
                base.Columns.Clear();
                cols.List.Clear();
                if (table != null)
                    foreach (DataColumn dc in table.Columns)
                    {
                        DataGridViewColumn col = dc.DataType == typeof(bool) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new IgColumn();
                        col.Name = col.DataPropertyName = dc.ColumnName;
                        col.SortMode = DataGridViewColumnSortMode.Programmatic;
                        col.MinimumWidth = 2;
                        base.Columns.Add(col);
                        cols.Put(new UltraGridColumn(this, dc, col));
                    }
            }
            base.DataSource = dataSource;
            lastRow = -1;
            ApplySort();
            foreach (var c in cols) c.Apply();
            ApplyLayout();
            if (newSource) InitializeLayout?.Invoke(this, new InitializeLayoutEventArgs(DisplayLayout));
        }

        // The rows go with the table's Clear, and so do the edit and the active row; Mono's DataGridView, cleared
        // while a cell is edited, keeps a stale current cell and loses count of the rows added next.
        private void TableClearing(object sender, DataTableClearEventArgs e)
        {
            PendingValue = null;
            if (IsCurrentCellInEditMode) CancelEdit();
            CurrentCell = null;
        }

        // As the bound list's position, the first row of a grid without an active row becomes active when rows come
        // (a refilled table shows its first row active); Mono's DataGridView leaves the current cell unset.
        private void TableRowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add && CurrentCell == null && base.Rows.Count > 0) ActiveRow = RowOf(base.Rows[0]);
        }

        // Columns added to the bound table become the band's columns, as the bound list reports them.
        private void ColumnsChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) => Bind(false);

        internal UltraGridRow RowOf(DataGridViewRow row)
        {
            if (row == null || row.Index < 0) return null;
            object key = (row.DataBoundItem as DataRowView)?.Row ?? (object)row;
            var r = rowMap.GetValue(key, k => new UltraGridRow(this, row));
            r.Row = row;
            return r;
        }

        private T Eff<T>(Func<UltraGridOverride, T> f) where T : struct
        {
            var v = f(Band.Override);
            return EqualityComparer<T>.Default.Equals(v, default(T)) ? f(DisplayLayout.Override) : v;
        }

        /// <summary>Carries the layout, band and override settings over to the DataGridView.</summary>
        private void ApplyLayout()
        {
            if (initializing || DisplayLayout == null) return;
            var o = DisplayLayout.Override;
            RowHeadersVisible = Eff(x => x.RowSelectors) != DefaultableBoolean.False;
            ColumnHeadersVisible = Band.ColHeadersVisible;
            if (Band.ColHeaderLines > 1)
            {
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                ColumnHeadersHeight = Band.ColHeaderLines * Font.Height + 8;
                ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            var selRow = Eff(x => x.SelectTypeRow);
            SelectionMode = selRow == SelectType.None ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.RowHeaderSelect;
            MultiSelect = selRow != SelectType.Single && selRow != SelectType.None;
            AllowUserToResizeColumns = Eff(x => x.AllowColSizing) != AllowColSizing.None;
            AllowUserToResizeRows = Eff(x => x.RowSizing) != RowSizing.Fixed;
            AllowUserToOrderColumns = false;
            AllowUserToDeleteRows = Eff(x => x.AllowDelete) != DefaultableBoolean.False;
            switch (DisplayLayout.Scrollbars)
            {
                case Scrollbars.None: ScrollBars = ScrollBars.None; break;
                case Scrollbars.Vertical: ScrollBars = ScrollBars.Vertical; break;
                case Scrollbars.Horizontal: ScrollBars = ScrollBars.Horizontal; break;
                default: ScrollBars = ScrollBars.Both; break;
            }
            int h = Eff(x => x.DefaultRowHeight);
            if (h > 0 && RowTemplate.Height != h)
            {
                RowTemplate.Height = h;
                foreach (DataGridViewRow r in base.Rows) r.Height = h;
            }
            var hs = new DataGridViewCellStyle(DefaultCellStyle) { BackColor = SystemColors.Control, ForeColor = SystemColors.ControlText };
            if (o.Values.ContainsKey("HeaderAppearance")) o.HeaderAppearance.ApplyTo(hs, Font);
            if (Band.Override.Values.ContainsKey("HeaderAppearance")) Band.Override.HeaderAppearance.ApplyTo(hs, Font);
            hs.SelectionBackColor = hs.BackColor; hs.SelectionForeColor = hs.ForeColor;
            if (Band.ColHeaderLines > 1) hs.WrapMode = DataGridViewTriState.True;
            ColumnHeadersDefaultCellStyle = hs;
            RowHeadersDefaultCellStyle = hs;
            var visible = Band.Columns.Where(c => !c.Hidden).ToList();
            foreach (var c in Band.Columns)
                c.Col.AutoSizeMode = DisplayLayout.AutoFitColumns || (DisplayLayout.AutoFitStyle == AutoFitStyle.ExtendLastColumn && c == visible.LastOrDefault())
                    ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
            Invalidate();
        }

        internal void InvalidateCell(DataGridViewCell cell) { if (cell.RowIndex >= 0) InvalidateCell(cell.ColumnIndex, cell.RowIndex); }

        public UltraGridRow ActiveRow
        {
            get => CurrentCell == null || CurrentCell.RowIndex < 0 || CurrentCell.RowIndex >= base.Rows.Count ? null : RowOf(base.Rows[CurrentCell.RowIndex]);
            set
            {
                if (value == null) { CurrentCell = null; return; }
                int col = CurrentCell != null && base.Columns[CurrentCell.ColumnIndex].Visible ? CurrentCell.ColumnIndex : FirstVisibleColumn();
                if (col >= 0) SetCurrent(value.Row.Cells[col]);
            }
        }

        // Mono's DataGridView ignores a current cell set while the form loads; the cell is then set directly.
        private void SetCurrent(DataGridViewCell cell)
        {
            if (Refused) return;
            CurrentCell = cell;
            if (cell != null && CurrentCell != cell && !IsCurrentCellInEditMode) SetCurrentCellAddressCore(cell.ColumnIndex, cell.RowIndex, true, false, false);
        }

        public UltraGridCell ActiveCell
        {
            get => CurrentCell == null || CurrentCell.RowIndex < 0 ? null : ActiveRow.Cell(CurrentCell.ColumnIndex);
            set { if (value == null) CurrentCell = null; else SetCurrent(value.Cell); }
        }

        public UltraGridState CurrentState => IsCurrentCellInEditMode ? UltraGridState.InEdit : UltraGridState.None;

        private int FirstVisibleColumn() => base.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault()?.Index ?? -1;

        public bool PerformAction(UltraGridAction action) => PerformAction(action, false, false);

        public bool PerformAction(UltraGridAction action, bool shift, bool control)
        {
            switch (action)
            {
                case UltraGridAction.EnterEditMode: return CurrentCell != null && BeginEdit(true);
                case UltraGridAction.ExitEditMode: return !IsCurrentCellInEditMode || !Refused && EndEdit();
            }
            if (Refused) return false;
            if (CurrentCell == null) return false;
            int row = CurrentCell.RowIndex, col = CurrentCell.ColumnIndex, page = Math.Max(1, DisplayedRowCount(false));
            switch (action)
            {
                case UltraGridAction.AboveCell: case UltraGridAction.PrevRow: return MoveTo(row - 1, col);
                case UltraGridAction.BelowCell: case UltraGridAction.NextRow: return MoveTo(row + 1, col);
                case UltraGridAction.PageUpCell: return MoveTo(Math.Max(0, row - page), col);
                case UltraGridAction.PageDownCell: return MoveTo(Math.Min(base.Rows.Count - 1, row + page), col);
            }
            var order = base.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.Index).ToList();
            int pos = order.IndexOf(col) + (action == UltraGridAction.NextCell ? 1 : -1);
            if (pos < 0) { row--; pos = order.Count - 1; }
            else if (pos >= order.Count) { row++; pos = 0; }
            return MoveTo(row, order[pos]);
        }

        private bool MoveTo(int row, int col)
        {
            if (row < 0 || row >= base.Rows.Count || col < 0) return false;
            SetCurrent(base.Rows[row].Cells[col]);
            return CurrentCell == base.Rows[row].Cells[col];
        }

        /// <summary>Ends the edit and commits the active row to the DataTable.</summary>
        public void UpdateData()
        {
            EndEdit();
            if (dataSource != null && BindingContext[dataSource] is CurrencyManager cm) cm.EndCurrentEdit();
        }

        internal void SortBy(UltraGridColumn col, SortIndicator dir, bool keepOthers)
        {
            if (!keepOthers) { foreach (var c in sortColumns) if (c != col) c.Values["SortIndicator"] = SortIndicator.None; sortColumns.Clear(); }
            col.Values["SortIndicator"] = dir;
            sortColumns.Remove(col);
            if (dir != SortIndicator.None) sortColumns.Add(col);
            ApplySort();
        }

        private void ApplySort()
        {
            var view = (dataSource as DataTable)?.DefaultView ?? dataSource as DataView;
            if (view == null) return;
            view.Sort = string.Join(", ", sortColumns.Select(c => "[" + c.Key + "]" + (c.SortIndicator == SortIndicator.Descending ? " DESC" : " ASC")));
            foreach (var c in Band.Columns)
                c.Col.HeaderCell.SortGlyphDirection = c.SortIndicator == SortIndicator.Ascending ? SortOrder.Ascending
                    : c.SortIndicator == SortIndicator.Descending ? SortOrder.Descending : SortOrder.None;
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (Eff(x => x.HeaderClickAction) == HeaderClickAction.Default || e.Button != MouseButtons.Left) return;
            var col = Band.Columns[e.ColumnIndex];
            SortBy(col, col.SortIndicator == SortIndicator.Ascending ? SortIndicator.Descending : SortIndicator.Ascending, (ModifierKeys & Keys.Control) != 0);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= Band.Columns.Count) return;
            var row = RowOf(base.Rows[e.RowIndex]);
            var col = Band.Columns[e.ColumnIndex];
            var cell = row.CellIfAny(e.ColumnIndex);
            var s = e.CellStyle;
            var o = DisplayLayout.Override;
            foreach (var a in new[] { o.Values.ContainsKey("CellAppearance") ? o.CellAppearance : null, o.Values.ContainsKey("RowAppearance") ? o.RowAppearance : null,
                                      col.Values.ContainsKey("CellAppearance") ? col.CellAppearance : null, row.AppearanceIfAny, cell?.AppearanceIfAny })
                a?.ApplyTo(s, Font);
            bool current = CurrentCell != null && CurrentCell.RowIndex == e.RowIndex;
            if (current && o.Values.ContainsKey("ActiveRowAppearance")) o.ActiveRowAppearance.ApplyTo(s, Font);
            if (current && CurrentCell.ColumnIndex == e.ColumnIndex && o.Values.ContainsKey("ActiveCellAppearance")) o.ActiveCellAppearance.ApplyTo(s, Font);
            if ((cell?.Effective ?? col.CellActivation) == Activation.Disabled) s.ForeColor = SystemColors.GrayText;
            if (!base.Rows[e.RowIndex].Selected) { s.SelectionBackColor = s.BackColor; s.SelectionForeColor = s.ForeColor; }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex >= Band.Columns.Count) return;
            // A cell's own image (the I/O monitor's lamps) is drawn in the middle of the cell.
            var image = RowOf(base.Rows[e.RowIndex]).CellIfAny(e.ColumnIndex)?.AppearanceIfAny?.ImageValue;
            if (DrawFilter == null && image == null) return;
            e.Paint(e.ClipBounds, e.PaintParts);
            if (image != null)
                e.Graphics.DrawImage(image, e.CellBounds.X + (e.CellBounds.Width - image.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - image.Height) / 2, image.Width, image.Height);
            if (DrawFilter != null)
            {
                var p = new UIElementDrawParams
                {
                    Graphics = e.Graphics,
                    Element = new CellUIElement { Rect = e.CellBounds, Row = RowOf(base.Rows[e.RowIndex]), Context = Band.Columns[e.ColumnIndex] }
                };
                DrawFilter.DrawElement(DrawPhase.AfterDrawElement, ref p);
            }
            e.Handled = true;
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            var cell = RowOf(base.Rows[e.RowIndex]).Cell(e.ColumnIndex);
            if (cell.Effective != Activation.AllowEdit) e.Cancel = true;
            else
            {
                var args = new CancelEventArgs();
                BeforeEnterEditMode?.Invoke(this, args);
                e.Cancel = args.Cancel;
            }
            base.OnCellBeginEdit(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            refused = false;
            base.OnMouseDown(e);
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && !IsCurrentCellInEditMode && CurrentCell != null
                && CurrentCell.RowIndex == e.RowIndex && CurrentCell.ColumnIndex == e.ColumnIndex && !base.Rows[e.RowIndex].Selected)
                BeginEdit(false);
        }

        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);
            var ctl = e.Control;
            if (hooked.Add(ctl))
            {
                if (ctl is IgComboEditor combo)
                {
                    combo.DropDown += (s, a) =>
                    {
                        var args = new CancelableCellEventArgs(ActiveCell);
                        BeforeCellListDropDown?.Invoke(this, args);
                        if (args.Cancel) BeginInvoke((Action)(() => combo.DroppedDown = false));
                    };
                    combo.DropDownClosed += (s, a) => AfterCellListCloseUp?.Invoke(this, new CellEventArgs(ActiveCell));
                    combo.SelectedIndexChanged += (s, a) => { if (IsCurrentCellInEditMode) CellChange?.Invoke(this, new CellEventArgs(ActiveCell)); };
                }
                else ctl.TextChanged += (s, a) => { if (IsCurrentCellInEditMode) CellChange?.Invoke(this, new CellEventArgs(ActiveCell)); };
                ctl.KeyDown += EditorKeyDown;
                ctl.KeyPress += EditorKeyPress;
            }
            EditorGone();
            if (ctl is EmbeddableTextBox) { shownEditor = ctl; RaiseControlEvent(true, ctl); }
        }

        private void RaiseControlEvent(bool added, Control ctl)
        {
            raiseControlEvents = true;
            try { if (added) base.OnControlAdded(new ControlEventArgs(ctl)); else base.OnControlRemoved(new ControlEventArgs(ctl)); }
            finally { raiseControlEvents = false; }
        }

        // The grid's own child controls (scroll bars, editing panel) are not reported; its editor is,
        // each time an edit starts and ends.
        protected override void OnControlAdded(ControlEventArgs e) { if (raiseControlEvents) base.OnControlAdded(e); }
        protected override void OnControlRemoved(ControlEventArgs e) { if (raiseControlEvents) base.OnControlRemoved(e); }

        private void EditorKeyDown(object sender, KeyEventArgs e)
        {
            editorSawKey = true;
            refused = false;
            var before = CurrentCell;
            forwarding = true;
            try { OnKeyDown(e); } finally { forwarding = false; }
            if (e.Handled || CurrentCell != before || sender is IgComboEditor) return;
            UltraGridAction? move = e.KeyCode == Keys.Up ? UltraGridAction.AboveCell : e.KeyCode == Keys.Down ? UltraGridAction.BelowCell
                : e.KeyCode == Keys.PageUp ? UltraGridAction.PageUpCell : e.KeyCode == Keys.PageDown ? UltraGridAction.PageDownCell : (UltraGridAction?)null;
            if (move == null) return;
            e.Handled = true;
            if (!Refused && EndEdit()) PerformAction(move.Value);
        }

        private void EditorKeyPress(object sender, KeyPressEventArgs e)
        {
            editorSawKey = true;
            if (e.KeyChar == '\r') { e.Handled = true; return; }
            forwarding = true;
            try { OnKeyPress(e); } finally { forwarding = false; }
        }

        // A keystroke sent to the grid that it passes on to its editor (as when it starts an edit) reaches the grid's
        // handlers once, from the editor, so that they can still change or drop the character.
        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            gridKey = true;
            editorSawKey = false;
            if (m.Msg == 0x100 || m.Msg == 0x104) refused = false;
            try { return base.ProcessKeyEventArgs(ref m); } finally { gridKey = false; }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (gridKey && editorSawKey && !forwarding) { e.Handled = true; return; }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (gridKey && editorSawKey && !forwarding) return;
            base.OnKeyPress(e);
        }

        // Enter is a character for the grid's KeyPress handlers, edited or not; when none of them moves on, an edit
        // ends in place. A key a KeyDown handler marked handled is not processed further.
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            bool editing = IsCurrentCellInEditMode;
            // Up and Down step through a drop-down cell's list while it is edited, not to another row.
            if (e.Handled || editing && EditingControl is IgComboEditor && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)) return true;
            if (e.KeyData == Keys.Enter) return editing ? EnterKey() : true;
            bool done = base.ProcessDataGridViewKey(e);
            if (editing && !IsCurrentCellInEditMode) EditorGone();
            return done;
        }

        protected override bool ProcessDialogKey(Keys keyData) => keyData == Keys.Enter && IsCurrentCellInEditMode ? EnterKey() : base.ProcessDialogKey(keyData);

        private bool EnterKey()
        {
            var before = CurrentCell;
            refused = false;
            var e = new KeyPressEventArgs('\r');
            OnKeyPress(e);
            if (CurrentCell == before && IsCurrentCellInEditMode && !refused) EndEdit();
            return true;
        }

        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);
            if (Refused) e.Cancel = true;
            if (e.Cancel || !IsCurrentCellInEditMode) return;
            var exit = new BeforeExitEditModeEventArgs();
            BeforeExitEditMode?.Invoke(this, exit);
            if (exit.Cancel) { e.Cancel = refused = true; return; }
            if (IsCurrentCellDirty)
            {
                var upd = new BeforeCellUpdateEventArgs(ActiveCell);
                BeforeCellUpdate?.Invoke(this, upd);
                if (upd.Cancel) e.Cancel = refused = true;
            }
        }

        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            base.OnCellEndEdit(e);
            var pending = PendingValue;
            PendingValue = null;
            if (pending != null && pending.Item1.Cell.RowIndex == e.RowIndex && pending.Item1.Cell.ColumnIndex == e.ColumnIndex
                && !Equals(pending.Item1.Cell.Value, pending.Item2 ?? DBNull.Value))
                pending.Item1.Cell.Value = pending.Item2 ?? DBNull.Value;
            EditorGone();
        }

        private void EditorGone()
        {
            if (shownEditor != null) { var c = shownEditor; shownEditor = null; RaiseControlEvent(false, c); }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex < Band.Columns.Count)
                AfterCellUpdate?.Invoke(this, new CellEventArgs(RowOf(base.Rows[e.RowIndex]).Cell(e.ColumnIndex)));
        }

        protected override void OnCurrentCellDirtyStateChanged(EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);
            if (IsCurrentCellDirty && CurrentCell is DataGridViewCheckBoxCell) CellChange?.Invoke(this, new CellEventArgs(ActiveCell));
        }

        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellEnter(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex < Band.Columns.Count)
                BeforeCellActivate?.Invoke(this, new CancelableCellEventArgs(RowOf(base.Rows[e.RowIndex]).Cell(e.ColumnIndex)));
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            int row = CurrentCell?.RowIndex ?? -1;
            if (row != lastRow)
            {
                if (lastRow >= 0 && lastRow < base.Rows.Count) InvalidateRow(lastRow);
                lastRow = row;
                if (row >= 0) { InvalidateRow(row); AfterRowActivate?.Invoke(this, EventArgs.Empty); }
            }
            else Invalidate();
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            AfterSelectChange?.Invoke(this, new AfterSelectChangeEventArgs());
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex >= 0 && e.ColumnIndex < Band.Columns.Count)
                DoubleClickCell?.Invoke(this, new DoubleClickCellEventArgs(RowOf(base.Rows[e.RowIndex]).Cell(e.ColumnIndex)));
            DoubleClickRow?.Invoke(this, new DoubleClickRowEventArgs());
        }

        protected override void OnRowValidating(DataGridViewCellCancelEventArgs e)
        {
            base.OnRowValidating(e);
            if (!e.Cancel && IsCurrentRowDirty && e.RowIndex >= 0 && e.RowIndex < base.Rows.Count)
            {
                var args = new CancelableRowEventArgs(RowOf(base.Rows[e.RowIndex]));
                BeforeRowUpdate?.Invoke(this, args);
                e.Cancel = args.Cancel;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (base.Rows.Count > 0) AfterRowRegionSize?.Invoke(this, new RowScrollRegionEventArgs());
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            base.OnDataError(false, e);
        }
    }
}
