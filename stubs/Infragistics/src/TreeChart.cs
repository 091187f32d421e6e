// Stand-in for the Infragistics WinForms library, namespaces Infragistics.Win.UltraWinTree (tree on a TreeView),
// Infragistics.Win.UltraWinEditors (colour picker on a ColorDialog), Infragistics.Win.UltraWinChart and
// Infragistics.UltraChart.* (a column chart that draws one bar per column of its DataTable's first row).
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinTree
{
    public enum SortType { Default, None, Ascending, Descending }
    public class SelectEventArgs : EventArgs { }
    public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

    public class UltraTreeOverride
    {
        private readonly TreeView tree;
        private readonly TreeNode node;
        private AppearanceBase nodeAppearance;
        internal UltraTreeOverride(TreeView tree, TreeNode node) { this.tree = tree; this.node = node; }
        public AppearanceBase NodeAppearance
        {
            get
            {
                if (nodeAppearance == null)
                {
                    nodeAppearance = new Appearance();
                    nodeAppearance.Changed += (s, e) =>
                    {
                        if (node == null) return;
                        node.NodeFont = nodeAppearance.Bold ? new Font(node.TreeView?.Font ?? tree?.Font ?? Control.DefaultFont, FontStyle.Bold) : null;
                        if (!nodeAppearance.ForeColor.IsEmpty) node.ForeColor = nodeAppearance.ForeColor;
                    };
                }
                return nodeAppearance;
            }
        }
        public SortType Sort { get => tree != null && tree.Sorted ? SortType.Ascending : SortType.Default; set { if (tree != null) tree.Sorted = value == SortType.Ascending; } }
    }

    public class UltraTreeNode
    {
        internal readonly TreeNode Node;
        private UltraTreeOverride over;
        internal UltraTreeNode(TreeNode node) { Node = node; node.Tag = this; Nodes = new TreeNodesCollection(node.Nodes); }
        internal static UltraTreeNode Of(TreeNode node) => node == null ? null : node.Tag as UltraTreeNode ?? new UltraTreeNode(node);
        public string Key { get => Node.Name; set => Node.Name = value; }
        public string Text { get => Node.Text; set => Node.Text = value; }
        public object Tag { get; set; }
        public int Level => Node.Level;
        public int Index => Node.Index;
        public UltraTreeNode Parent => Of(Node.Parent);
        public TreeNodesCollection Nodes { get; }
        public UltraTreeOverride Override => over ?? (over = new UltraTreeOverride(null, Node));
        public bool Selected { get => Node.IsSelected; set { if (value && Node.TreeView != null) Node.TreeView.SelectedNode = Node; } }
        public void BringIntoView() => Node.EnsureVisible();
        public void Remove() => Node.Remove();
    }

    public class NodeEnumerator
    {
        private readonly TreeNode[] nodes;
        private int index = -1;
        internal NodeEnumerator(TreeNodeCollection nodes) { this.nodes = nodes.Cast<TreeNode>().ToArray(); }
        public bool MoveNext() => ++index < nodes.Length;
        public UltraTreeNode Current => UltraTreeNode.Of(nodes[index]);
    }

    public class TreeNodesCollection
    {
        private readonly TreeNodeCollection nodes;
        internal TreeNodesCollection(TreeNodeCollection nodes) { this.nodes = nodes; }
        public int Count => nodes.Count;
        public UltraTreeNode this[string key] => UltraTreeNode.Of(nodes[key]);
        public UltraTreeNode Add(string key) => new UltraTreeNode(nodes.Add(key, key));
        public void RemoveAt(int index) => nodes.RemoveAt(index);
        public NodeEnumerator GetEnumerator() => new NodeEnumerator(nodes);
    }

    public class SelectedNodesCollection
    {
        private readonly TreeView tree;
        internal SelectedNodesCollection(TreeView tree) { this.tree = tree; }
        public int Count => tree.SelectedNode == null ? 0 : 1;
        public UltraTreeNode this[int index] => index == 0 ? UltraTreeNode.Of(tree.SelectedNode) : throw new ArgumentOutOfRangeException(nameof(index));
    }

    public class UltraTree : TreeView, ISupportInitialize
    {
        public UltraTree() { Nodes = new TreeNodesCollection(base.Nodes); SelectedNodes = new SelectedNodesCollection(this); Override = new UltraTreeOverride(this, null); }
        public new TreeNodesCollection Nodes { get; }
        public SelectedNodesCollection SelectedNodes { get; }
        public UltraTreeOverride Override { get; }
        public new event AfterNodeSelectEventHandler AfterSelect;
        public UltraTreeNode GetNodeFromPoint(int x, int y) => UltraTreeNode.Of(GetNodeAt(x, y));
        protected override void OnAfterSelect(TreeViewEventArgs e) { base.OnAfterSelect(e); AfterSelect?.Invoke(this, new SelectEventArgs()); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>Colour picker whose drop-down is the colour dialog.</summary>
    public class UltraColorPicker : Control
    {
        public UltraColorPicker() { }
        public Color Color { get; set; }
        public int[] CustomColors { get; set; }
        public event EventHandler AfterCloseUp;
        public void DropDown()
        {
            using (var dlg = new ColorDialog { Color = Color, FullOpen = true })
            {
                if (CustomColors != null) dlg.CustomColors = CustomColors;
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) Color = dlg.Color;
                CustomColors = dlg.CustomColors;
            }
            AfterCloseUp?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Infragistics.UltraChart.Shared.Styles
{
    public enum TextOrientation { Horizontal, Vertical }
    public enum LineDrawStyle { Solid, Dash, Dot }
    public enum PaintElementType { None, SolidFill }
    public enum LocationType { Pixels, PercentageOfAxis }
    public enum AxisTickStyle { Percentage, DataInterval, Smart }
    public enum ChartType { ColumnChart }
    public enum ColorModels { CustomSkin }
    public enum NumericAxisType { Linear, Logarithmic }
}

namespace Infragistics.UltraChart.Resources.Appearance
{
    public class PaintElement
    {
        public PaintElement() { }
        public PaintElementType ElementType { get; set; }
        public Color Fill { get; set; }
    }
}

namespace Infragistics.UltraChart.Resources
{
    // The chart's settings objects, reached through UltraChart's properties.
    public class GridlinesAppearance { public byte AlphaLevel { get; set; } public Color Color { get; set; } public LineDrawStyle DrawStyle { get; set; } public bool Visible { get; set; } }
    public class SeriesLabelAppearance { public StringAlignment HorizontalAlign { get; set; } public StringAlignment VerticalAlign { get; set; } public TextOrientation Orientation { get; set; } public string FormatString { get; set; } }
    public class AxisLabelAppearance
    {
        public SeriesLabelAppearance SeriesLabels { get; } = new SeriesLabelAppearance();
        public string ItemFormatString { get; set; }
        public TextOrientation Orientation { get; set; }
        public StringAlignment HorizontalAlign { get; set; }
        public StringAlignment VerticalAlign { get; set; }
    }
    public class AxisMarginItem { public LocationType MarginType { get; set; } public double Value { get; set; } }
    public class AxisMargin { public AxisMarginItem Far { get; } = new AxisMarginItem(); }
    public class AxisItem
    {
        public AxisLabelAppearance Labels { get; } = new AxisLabelAppearance();
        public GridlinesAppearance MajorGridLines { get; } = new GridlinesAppearance();
        public GridlinesAppearance MinorGridLines { get; } = new GridlinesAppearance();
        public AxisMargin Margin { get; } = new AxisMargin();
        public bool Visible { get; set; } = true;
        public int Extent { get; set; }
        public int LineThickness { get; set; } = 1;
        public double RangeMin { get; set; } = double.NaN;
        public double RangeMax { get; set; } = double.NaN;
        public double TickmarkInterval { get; set; }
        public AxisTickStyle TickmarkStyle { get; set; }
        public NumericAxisType NumericAxisType { get; set; }
    }
    public class AxisAppearance
    {
        public AxisItem X { get; } = new AxisItem();
        public AxisItem Y { get; } = new AxisItem();
        public AxisItem X2 { get; } = new AxisItem();
        public AxisItem Y2 { get; } = new AxisItem();
        public AxisItem Z { get; } = new AxisItem();
        public AxisItem Z2 { get; } = new AxisItem();
        public Color BackColor { get; set; }
        public PaintElement PE { get; set; }
    }
    public class TitleAppearance { public string Text { get; set; } public StringAlignment HorizontalAlign { get; set; } public bool ClipText { get; set; } public int Extent { get; set; } public bool Visible { get; set; } = true; }
    public class ColorAppearance { public byte AlphaLevel { get; set; } = 255; public Color ColorBegin { get; set; } = Color.SteelBlue; public Color ColorEnd { get; set; } public ColorModels ModelStyle { get; set; } }
    public class TooltipsAppearance { public Font Font { get; set; } public string FormatString { get; set; } }
    public class BorderAppearance { public int Thickness { get; set; } }
    public class LineStyle { public LineDrawStyle DrawStyle { get; set; } }
    public class EmptyAppearance { public LineStyle LineStyle { get; } = new LineStyle(); }
    public class DataAppearance { public EmptyAppearance EmptyStyle { get; } = new EmptyAppearance(); }
}

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>Column chart: one bar per column of the first row of its DataTable, over an X axis labelled with the
    /// column names and a linear or logarithmic Y axis.</summary>
    public class UltraChart : Control, ISupportInitialize
    {
        // Plot area margins; the histogram form places its threshold markers over x = 88..432 of a 472-wide chart.
        private const int PlotLeft = 88, PlotRight = 40, PlotTop = 12, PlotBottom = 64;
        private DataTable table;
        private BorderStyle borderStyle;

        public UltraChart() { DoubleBuffered = true; ResizeRedraw = true; BackColor = Color.White; }
        public AxisAppearance Axis { get; } = new AxisAppearance();
        public TitleAppearance TitleLeft { get; } = new TitleAppearance();
        public TitleAppearance TitleBottom { get; } = new TitleAppearance();
        public ColorAppearance ColorModel { get; } = new ColorAppearance();
        public TooltipsAppearance Tooltips { get; } = new TooltipsAppearance();
        public BorderAppearance Border { get; } = new BorderAppearance();
        public DataAppearance Data { get; } = new DataAppearance();
        public ChartType ChartType { get; set; }
        public bool AcceptsFocus { get; set; }
        public BorderStyle BorderStyle { get => borderStyle; set { borderStyle = value; Invalidate(); } }

        public object DataSource
        {
            get => table;
            set
            {
                if (table != null) { table.RowChanged -= Changed; table.ColumnChanged -= Changed; }
                table = value as DataTable;
                if (table != null) { table.RowChanged += Changed; table.ColumnChanged += Changed; }
                Invalidate();
            }
        }

        private void Changed(object sender, EventArgs e) => Invalidate();
        public void BeginInit() { }
        public void EndInit() => Invalidate();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var plot = new Rectangle(PlotLeft, PlotTop, Math.Max(1, Width - PlotLeft - PlotRight), Math.Max(1, Height - PlotTop - PlotBottom));
            if (borderStyle != BorderStyle.None) ControlPaint.DrawBorder3D(g, ClientRectangle, borderStyle == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
            var font = Font;
            if (TitleLeft.Visible && !string.IsNullOrEmpty(TitleLeft.Text))
            {
                var state = g.Save();
                g.TranslateTransform(4, plot.Top + plot.Height / 2f);
                g.RotateTransform(-90);
                using (var f = new StringFormat { Alignment = StringAlignment.Center }) g.DrawString(TitleLeft.Text, font, Brushes.Black, 0, 0, f);
                g.Restore(state);
            }
            if (TitleBottom.Visible && !string.IsNullOrEmpty(TitleBottom.Text))
                using (var f = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(TitleBottom.Text, font, Brushes.Black, plot.Left + plot.Width / 2f, Height - font.Height - 4, f);
            g.DrawRectangle(Pens.Gray, plot);
            if (table == null || table.Rows.Count == 0 || table.Columns.Count == 0) return;

            var row = table.Rows[0];
            int n = table.Columns.Count;
            var values = Enumerable.Range(0, n).Select(i => row[i] is DBNull ? 0.0 : Convert.ToDouble(row[i])).ToArray();
            bool log = Axis.Y.NumericAxisType == NumericAxisType.Logarithmic;
            double max = Math.Max(values.Max(), log ? 10 : 1);
            double top = log ? Math.Pow(10, Math.Ceiling(Math.Log10(max))) : max;
            Func<double, float> yOf = v => plot.Bottom - (float)(plot.Height * (log ? (v <= 1 ? 0 : Math.Log10(v) / Math.Log10(top)) : v / top));

            // Y axis: decades on a log axis, five steps on a linear one.
            for (double v = log ? 1 : 0; v <= top * 1.0001; v = log ? v * 10 : v + top / 5)
            {
                float y = yOf(v);
                g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                var s = v.ToString("0");
                var size = g.MeasureString(s, font);
                g.DrawString(s, font, Brushes.Black, plot.Left - size.Width - 2, y - size.Height / 2);
            }

            using (var brush = new SolidBrush(Color.FromArgb(ColorModel.AlphaLevel, ColorModel.ColorBegin)))
                for (int i = 0; i < n; i++)
                {
                    float x0 = plot.Left + plot.Width * i / (float)n, x1 = plot.Left + plot.Width * (i + 1) / (float)n;
                    float y = yOf(values[i]);
                    if (y < plot.Bottom) g.FillRectangle(brush, x0, y, Math.Max(1, x1 - x0), plot.Bottom - y);
                }

            // X labels: the column names, every TickmarkInterval columns.
            int step = Axis.X.TickmarkInterval >= 1 ? (int)Axis.X.TickmarkInterval : 1;
            bool vertical = Axis.X.Labels.Orientation == TextOrientation.Vertical;
            for (int i = 0; i < n; i += step)
            {
                float x = plot.Left + plot.Width * (i + 0.5f) / n;
                var text = table.Columns[i].ColumnName;
                var size = g.MeasureString(text, font);
                var state = g.Save();
                g.TranslateTransform(x, plot.Bottom + 2);
                if (vertical) { g.RotateTransform(90); g.DrawString(text, font, Brushes.Black, 0, -size.Height / 2); }
                else g.DrawString(text, font, Brushes.Black, -size.Width / 2, 0);
                g.Restore(state);
            }
        }
    }
}
