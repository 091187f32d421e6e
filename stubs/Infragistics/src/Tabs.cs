// Stand-in for the Infragistics WinForms library, namespaces Infragistics.Win.UltraWinTabControl, .UltraWinTabs and
// .UltraWinTabStrip: a tab control of panel pages under a drawn header row. The program sets a style only on the tab
// controls it switches from a tree or Next/Back, whose pages fill the whole control: those show no header row.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinTabStrip;

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation { TopLeft }
}

namespace Infragistics.Win.UltraWinTabStrip
{
    /// <summary>The header row of an UltraTabControl: draws the visible tabs and selects the one clicked.</summary>
    public class TabHeaderRow : Control
    {
        private readonly UltraWinTabControl.UltraTabControl owner;
        internal TabHeaderRow(UltraWinTabControl.UltraTabControl owner) { this.owner = owner; DoubleBuffered = true; }

        internal Rectangle[] TabBounds(Graphics g)
        {
            var tabs = owner.Tabs.List;
            var r = new Rectangle[tabs.Count];
            int x = 2;
            foreach (int i in Enumerable.Range(0, tabs.Count).OrderBy(i => tabs[i].Position))
            {
                if (!tabs[i].Visible) continue;
                int w = tabs[i].FixedWidth > 0 ? tabs[i].FixedWidth : owner.TabSize.Width > 0 ? owner.TabSize.Width
                    : TextRenderer.MeasureText(g, tabs[i].Text ?? "", Font).Width + 16;
                r[i] = new Rectangle(x, 2, w, Height - 2);
                x += w;
            }
            return r;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            var bounds = TabBounds(g);
            g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
            for (int i = 0; i < bounds.Length; i++)
            {
                if (bounds[i].IsEmpty) continue;
                var tab = owner.Tabs[i];
                var r = bounds[i];
                bool selected = tab == owner.SelectedTab;
                if (!selected) r = new Rectangle(r.X, r.Y + 2, r.Width, r.Height - 2);
                g.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, selected ? r.Height : r.Height - 1);
                TextRenderer.DrawText(g, tab.Text, Font, r, tab.Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Rectangle[] bounds;
            using (var g = CreateGraphics()) bounds = TabBounds(g);
            int i = Array.FindIndex(bounds, b => b.Contains(e.Location));
            if (i >= 0 && owner.Tabs[i].Enabled) owner.SelectedTab = owner.Tabs[i];
            base.OnMouseDown(e);
            owner.HeaderMouseDown(e);
        }
    }
}

namespace Infragistics.Win.UltraWinTabControl
{
    public enum UltraTabControlStyle { Default, VisualStudio, VisualStudio2005, Office2007Ribbon, Wizard }
    public enum RelativePosition { Before, After }

    public class SelectedTabChangedEventArgs : EventArgs
    {
        internal SelectedTabChangedEventArgs(UltraTab tab, UltraTab previous) { Tab = tab; PreviousSelectedTab = previous; }
        public UltraTab Tab { get; }
        public UltraTab PreviousSelectedTab { get; }
    }
    public class ActiveTabChangingEventArgs : CancelEventArgs { internal ActiveTabChangingEventArgs(UltraTab tab) { Tab = tab; } public UltraTab Tab { get; } }
    public class ActiveTabChangedEventArgs : EventArgs { internal ActiveTabChangedEventArgs(UltraTab tab) { Tab = tab; } public UltraTab Tab { get; } }
    public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
    public delegate void ActiveTabChangingEventHandler(object sender, ActiveTabChangingEventArgs e);
    public delegate void ActiveTabChangedEventHandler(object sender, ActiveTabChangedEventArgs e);

    public class UltraTab
    {
        private string text;
        private bool visible = true, enabled = true;
        private int fixedWidth;
        internal UltraTabControl Control;
        internal int Position;
        public UltraTab() { }
        public string Key { get; set; }
        public string Text { get => text; set { text = value; Control?.Relayout(); } }
        public UltraTabPageControl TabPage { get; set; }
        public int Index => Control?.Tabs.List.IndexOf(this) ?? -1;
        public bool Visible { get => visible; set { visible = value; Control?.Relayout(); } }
        public bool Enabled { get => enabled; set { enabled = value; Control?.Relayout(); } }
        public int FixedWidth { get => fixedWidth; set { fixedWidth = value; Control?.Relayout(); } }
        /// <summary>Shows this tab next to another one in the header row; its index in Tabs stays.</summary>
        public void Reposition(UltraTab tab, RelativePosition position)
        {
            var order = Control.Tabs.List.OrderBy(t => t.Position).ToList();
            order.Remove(this);
            order.Insert(order.IndexOf(tab) + (position == RelativePosition.After ? 1 : 0), this);
            for (int i = 0; i < order.Count; i++) order[i].Position = i;
            Control.Relayout();
        }
    }

    public class UltraTabsCollection : KeyedItems<UltraTab>
    {
        private readonly UltraTabControl owner;
        internal UltraTabsCollection(UltraTabControl owner) : base(t => t.Key) { this.owner = owner; }
        internal override void Inserted(UltraTab item) { item.Control = owner; item.Position = Count; owner.TabAdded(item); }
    }

    public class UltraTabPageControl : Panel { public UltraTabPageControl() { } }

    public class UltraTabSharedControlsPage : Panel { public UltraTabSharedControlsPage() { } }

    public class UltraTabControl : Control, ISupportInitialize
    {
        private readonly TabHeaderRow header;
        private UltraTab selected;
        private UltraTabControlStyle style;
        private Size tabSize;
        private bool pagesCreated;
        private UltraTabSharedControlsPage sharedPage;
        private readonly System.Collections.Generic.List<Control> shared = new System.Collections.Generic.List<Control>();

        public UltraTabControl()
        {
            Tabs = new UltraTabsCollection(this);
            header = new TabHeaderRow(this);
            Controls.Add(header);
        }

        public UltraTabsCollection Tabs { get; }
        public UltraTabControlStyle Style { get => style; set { style = value; Relayout(); } }
        public TabOrientation TabOrientation { get; set; }
        public Size TabSize { get => tabSize; set { tabSize = value; Relayout(); } }
        public UltraTabSharedControlsPage SharedControlsPage
        {
            get => sharedPage;
            set { sharedPage = value; if (value != null) value.Visible = false; ShowShared(); }
        }
        /// <summary>Controls shown on every page.</summary>
        public Control.ControlCollection SharedControls => (SharedControlsPage ?? (SharedControlsPage = new UltraTabSharedControlsPage())).Controls;
        public Size TabPageSize => PageBounds.Size;
        public UltraTab ActiveTab => selected;

        public event ActiveTabChangingEventHandler ActiveTabChanging;
        public event ActiveTabChangedEventHandler ActiveTabChanged;
        public event SelectedTabChangedEventHandler SelectedTabChanged;

        public void BeginInit() { }
        public void EndInit() => Relayout();
        public void EndUpdate() => Relayout();

        /// <summary>The selected tab; a change can be refused in ActiveTabChanging.</summary>
        public UltraTab SelectedTab
        {
            get => selected;
            set
            {
                if (value == selected) return;
                var changing = new ActiveTabChangingEventArgs(value);
                ActiveTabChanging?.Invoke(this, changing);
                if (changing.Cancel) { header.Invalidate(); return; }
                var previous = selected;
                selected = value;
                Relayout();
                ActiveTabChanged?.Invoke(this, new ActiveTabChangedEventArgs(value));
                SelectedTabChanged?.Invoke(this, new SelectedTabChangedEventArgs(value, previous));
            }
        }

        private int HeaderHeight => style != UltraTabControlStyle.Default ? 0 : tabSize.Height > 0 ? tabSize.Height : Font.Height + 10;
        private Rectangle PageBounds => new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight));

        internal void TabAdded(UltraTab tab)
        {
            if (selected == null && tab.Visible) selected = tab;
            Relayout();
        }

        // Every page shows while the control is created, so that the controls on each page are created (and user
        // controls load) with it, as the form loads; after that only the selected page shows.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            pagesCreated = true;
            Relayout();
        }

        internal void HeaderMouseDown(MouseEventArgs e) => OnMouseDown(e);

        internal void Relayout()
        {
            PerformLayout();
            header.Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is UltraTabPageControl || e.Control is UltraTabSharedControlsPage) Relayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            header.Visible = style == UltraTabControlStyle.Default;
            header.SetBounds(0, 0, Width, HeaderHeight);
            var page = selected?.TabPage;
            foreach (Control c in Controls)
            {
                if (!(c is UltraTabPageControl)) continue;
                c.Dock = DockStyle.None;
                c.Bounds = PageBounds;
                c.Visible = !pagesCreated || c == page;
            }
            if (!pagesCreated) page?.BringToFront();
            if (sharedPage != null) sharedPage.Visible = false;
            ShowShared();
            base.OnLayout(e);
        }

        /// <summary>Moves the shared controls onto the selected page.</summary>
        private void ShowShared()
        {
            var page = selected?.TabPage;
            if (sharedPage == null || page == null) return;
            foreach (Control c in sharedPage.Controls.Cast<Control>().ToArray()) shared.Add(c);
            foreach (var c in shared) if (c.Parent != page) { page.Controls.Add(c); c.BringToFront(); }
        }
    }
}
