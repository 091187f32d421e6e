// Stand-in for the Infragistics WinForms library, namespaces Infragistics.Win.UltraWinDock (dock manager: docked panes
// on panels with a caption, a pin and a close button, resizable at their inner edge) and
// Infragistics.Win.UltraWinStatusBar (status bar on a StatusStrip).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinDock
{
    public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
    public enum DockedSide { Left, Right, Top, Bottom }
    public enum WindowStyle { Default, VisualStudio2005, VisualStudio2008 }
    public enum PaneDoubleClickAction { Default, None }

    public class PaneSettings
    {
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowClose { get; set; }
        public DefaultableBoolean AllowDockAsTab { get; set; }
        public DefaultableBoolean AllowDragging { get; set; }
        public DefaultableBoolean AllowMaximize { get; set; }
        public DefaultableBoolean AllowMinimize { get; set; }
        public DefaultableBoolean AllowPin { get; set; }
        public DefaultableBoolean AllowResize { get; set; }
        public PaneDoubleClickAction DoubleClickAction { get; set; }
    }

    public abstract class DockablePaneBase
    {
        private string text, textTab;
        private bool pinned = true, closed;
        internal DockAreaPane Area;
        public PaneSettings Settings { get; } = new PaneSettings();
        public string Text { get => text; set { text = value; Refresh(); } }
        public string TextTab { get => textTab ?? text; set { textTab = value; Refresh(); } }
        public bool Pinned { get => pinned; set { pinned = value; Refresh(); } }
        public bool Closed { get => closed; set { closed = value; Refresh(); } }
        public Size MinimumSize { get; set; }
        public Size MaximumSize { get; set; }
        public void Show() { Closed = false; if (!Pinned) Flyout(); }
        /// <summary>Opens an unpinned pane until it is clicked away.</summary>
        public void Flyout() => AreaControl?.SetExpanded(true);
        internal abstract WindowDockingArea AreaControl { get; }
        internal void Refresh() => AreaControl?.UpdateState();
    }

    public class DockableControlPane : DockablePaneBase
    {
        private Control control;
        public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { }
        public string Key { get; set; }
        public Control Control { get => control; set { control = value; if (value != null) value.Dock = DockStyle.Fill; } }
        public Rectangle OriginalControlBounds { get; set; }
        public Size Size { get; set; }
        public Size FlyoutSize { get; set; }
        public string ToolTipTab { get; set; }
        internal DockableWindow Window => control?.Parent as DockableWindow;
        internal override WindowDockingArea AreaControl => Window?.Parent as WindowDockingArea;
    }

    public class DockAreaPane : DockablePaneBase
    {
        private Size size;
        public DockAreaPane(DockedLocation location, Guid id) { DockedLocation = location; Panes = new DockablePanesCollection(this); }
        public DockedLocation DockedLocation { get; private set; }
        public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
        public DockablePanesCollection Panes { get; }
        public Guid DockedBefore { get; set; }
        public Size MinimumSizeResolved => Panes.Select(p => p.MinimumSize).FirstOrDefault();
        public Size Size
        {
            get { var a = AreaControl; return a == null ? size : a.Size; }
            set { size = value; AreaControl?.ApplySize(value); }
        }
        /// <summary>Docks the area at another side of its container.</summary>
        public void Dock(DockedSide side)
        {
            DockedLocation = side == DockedSide.Left ? DockedLocation.DockedLeft : side == DockedSide.Right ? DockedLocation.DockedRight
                : side == DockedSide.Top ? DockedLocation.DockedTop : DockedLocation.DockedBottom;
            var a = AreaControl;
            if (a != null) a.Dock = side == DockedSide.Left ? DockStyle.Left : side == DockedSide.Right ? DockStyle.Right : side == DockedSide.Top ? DockStyle.Top : DockStyle.Bottom;
        }
        internal override WindowDockingArea AreaControl => Panes.OfType<DockableControlPane>().Select(p => p.AreaControl).FirstOrDefault(a => a != null);
    }

    public class DockablePanesCollection : KeyedItems<DockablePaneBase>
    {
        private readonly DockAreaPane owner;
        internal DockablePanesCollection(DockAreaPane owner) : base(p => (p as DockableControlPane)?.Key) { this.owner = owner; }
        internal override void Inserted(DockablePaneBase item) { if (owner != null) item.Area = owner; }
    }

    public class DockAreasCollection : KeyedItems<DockAreaPane> { }

    public class UltraDockManager : Component, ISupportInitialize
    {
        private bool visible = true;
        public UltraDockManager() { }
        public UltraDockManager(IContainer container) { container?.Add(this); }
        public DockAreasCollection DockAreas { get; } = new DockAreasCollection();
        /// <summary>The control panes of every dock area.</summary>
        public DockablePanesCollection ControlPanes
        {
            get
            {
                var all = new DockablePanesCollection(null);
                foreach (var a in DockAreas) foreach (var p in a.Panes.OfType<DockableControlPane>()) all.Put(p);
                return all;
            }
        }
        public WindowStyle WindowStyle { get; set; }
        public ContainerControl HostControl { get; set; }
        public bool UseDefaultContextMenus { get; set; }
        public DefaultableBoolean ShowMenuButton { get; set; }
        public bool ShowToolTips { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool Visible
        {
            get => visible;
            set { visible = value; foreach (var a in DockAreas) a.Refresh(); }
        }
        public void BeginInit() { }
        /// <summary>Applies the sizes and states the designer gave the areas once their controls are in place.</summary>
        public void EndInit()
        {
            foreach (var a in DockAreas)
            {
                var ctl = a.AreaControl;
                if (ctl == null) continue;
                ctl.Manager = this;
                ctl.Pane = a;
                if (a.Size != Size.Empty) ctl.ApplySize(a.Size);
                ctl.UpdateState();
            }
        }
    }

    /// <summary>The area docked at one side of the form: a caption with pin and close buttons over its pane's
    /// window, or a tab only while unpinned; its inner edge drags to resize it.</summary>
    public class WindowDockingArea : Panel
    {
        private const int Grip = 4;
        private readonly Panel caption = new Panel { Dock = DockStyle.Top, Height = 18, BackColor = SystemColors.ActiveCaption };
        private readonly Label title = new Label { Dock = DockStyle.Fill, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label pin = new Label { Dock = DockStyle.Right, Width = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.ActiveCaptionText };
        private readonly Label close = new Label { Dock = DockStyle.Right, Width = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.ActiveCaptionText, Text = "x" };
        private readonly Panel tab = new Panel { Dock = DockStyle.Fill, Visible = false, BorderStyle = BorderStyle.FixedSingle };
        private Size fullSize;
        private bool expanded;
        private int dragFrom = -1;
        internal UltraDockManager Manager;
        internal DockAreaPane Pane;

        public WindowDockingArea()
        {
            caption.Controls.Add(title);
            caption.Controls.Add(pin);
            caption.Controls.Add(close);
            Controls.Add(caption);
            Controls.Add(tab);
            pin.Click += (s, e) => { foreach (var p in ControlPanes) p.Pinned = !p.Pinned; };
            close.Click += (s, e) => { foreach (var p in ControlPanes) p.Closed = true; };
            tab.Click += (s, e) => SetExpanded(true);
            title.Click += (s, e) => { if (expanded) SetExpanded(false); };
            Leave += (s, e) => { if (expanded) SetExpanded(false); };
            tab.Paint += (s, e) =>
            {
                var state = e.Graphics.Save();
                if (!Horizontal) { e.Graphics.TranslateTransform(tab.Width, 0); e.Graphics.RotateTransform(90); }
                TextRenderer.DrawText(e.Graphics, tab.Text, Font, new Point(4, 3), ForeColor);
                e.Graphics.Restore(state);
            };
        }

        public UltraDockManager Owner { get => Manager; set => Manager = value; }
        private IEnumerable<DockableControlPane> ControlPanes => Pane?.Panes.OfType<DockableControlPane>() ?? Enumerable.Empty<DockableControlPane>();
        private bool Horizontal => Dock == DockStyle.Top || Dock == DockStyle.Bottom;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockableWindow) { e.Control.Dock = DockStyle.Fill; e.Control.BringToFront(); }
        }

        internal void ApplySize(Size size)
        {
            fullSize = size;
            if (ControlPanes.All(p => p.Pinned) || expanded) SetSize(size);
        }

        private void SetSize(Size size)
        {
            if (Horizontal) Height = size.Height; else Width = size.Width;
        }

        internal void SetExpanded(bool value)
        {
            expanded = value;
            UpdateState();
        }

        /// <summary>Shows the area when a pane in it is open, collapsed to its tab while unpinned and not flown out.</summary>
        internal void UpdateState()
        {
            var panes = ControlPanes.ToList();
            if (panes.Count == 0) return;
            Visible = (Manager?.Visible ?? true) && panes.Any(p => !p.Closed) && !Pane.Closed;
            bool pinned = panes.All(p => p.Pinned);
            title.Text = panes[0].Text;
            tab.Text = panes[0].TextTab;
            pin.Text = pinned ? "v" : ">";
            tab.Invalidate();
            bool open = pinned || expanded;
            foreach (Control c in Controls) if (c is DockableWindow) c.Visible = open;
            caption.Visible = open;
            tab.Visible = !open;
            if (fullSize == Size.Empty) fullSize = Size;
            if (open) SetSize(fullSize);
            else if (Horizontal) Height = 22; else Width = 22;
        }

        protected override void OnDockChanged(EventArgs e)
        {
            Padding = new Padding(Dock == DockStyle.Right ? Grip : 0, Dock == DockStyle.Bottom ? Grip : 0, Dock == DockStyle.Left ? Grip : 0, Dock == DockStyle.Top ? Grip : 0);
            base.OnDockChanged(e);
        }

        private bool OnGrip(Point p) => Dock == DockStyle.Left ? p.X >= Width - Grip : Dock == DockStyle.Right ? p.X < Grip : Dock == DockStyle.Top ? p.Y >= Height - Grip : p.Y < Grip;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && OnGrip(e.Location)) dragFrom = Horizontal ? e.Y : e.X;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = dragFrom >= 0 || OnGrip(e.Location) ? (Horizontal ? Cursors.HSplit : Cursors.VSplit) : Cursors.Default;
            if (dragFrom < 0) return;
            int delta = (Horizontal ? e.Y : e.X) - dragFrom;
            var min = ControlPanes.Select(p => p.MinimumSize).FirstOrDefault();
            var max = ControlPanes.Select(p => p.MaximumSize).FirstOrDefault();
            if (Horizontal)
            {
                int h = Dock == DockStyle.Top ? Height + delta : Height - delta;
                h = Math.Max(h, Math.Max(min.Height, Grip + 20));
                if (max.Height > 0) h = Math.Min(h, max.Height);
                if (Dock == DockStyle.Top) dragFrom += h - Height;
                Height = h;
            }
            else
            {
                int w = Dock == DockStyle.Left ? Width + delta : Width - delta;
                w = Math.Max(w, Math.Max(min.Width, Grip + 20));
                if (max.Width > 0) w = Math.Min(w, max.Width);
                if (Dock == DockStyle.Left) dragFrom += w - Width;
                Width = w;
            }
            fullSize = Size;
        }

        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragFrom = -1; }
    }

    /// <summary>Holds a pane's control, filling its docking area.</summary>
    public class DockableWindow : Panel
    {
        public DockableWindow() { Dock = DockStyle.Fill; }
        public UltraDockManager Owner { get; set; }
    }

    /// <summary>Where unpinned tabs would sit; the docking area shows its own tab instead, so this stays empty.</summary>
    public class UnpinnedTabArea : Control { public UltraDockManager Owner { get; set; } }

    /// <summary>Host of flown-out panes; the docking area opens in place instead, so this stays empty and hidden.</summary>
    public class AutoHideControl : Control { public AutoHideControl() { Visible = false; } public UltraDockManager Owner { get; set; } }
}

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Fixed, Automatic, Spring }

    public class UltraStatusPanel
    {
        internal readonly ToolStripStatusLabel Label = new ToolStripStatusLabel { BorderSides = ToolStripStatusLabelBorderSides.All, BorderStyle = Border3DStyle.SunkenOuter, TextAlign = ContentAlignment.MiddleLeft };
        private AppearanceBase appearance;
        private PanelSizingMode sizingMode;
        private int width, minWidth;
        public UltraStatusPanel() { }
        public string Key { get; set; }
        public bool Enabled { get => Label.Enabled; set => Label.Enabled = value; }
        public string Text { get => Label.Text; set { Label.Text = value; Size(); } }
        public string ToolTipText { get => Label.ToolTipText; set => Label.ToolTipText = value; }
        public AppearanceBase Appearance
        {
            get => appearance ?? (Appearance = new Appearance());
            set { appearance = value; if (value != null) value.Changed += (s, e) => ApplyAppearance(); ApplyAppearance(); }
        }
        public PanelSizingMode SizingMode { get => sizingMode; set { sizingMode = value; Size(); } }
        public int Width { get => Label.Width; set { width = value; Size(); } }
        public int MinWidth { get => minWidth; set { minWidth = value; Size(); } }

        private void ApplyAppearance()
        {
            Label.ForeColor = appearance.ForeColor.IsEmpty ? SystemColors.ControlText : appearance.ForeColor;
            Label.BackColor = appearance.BackColor.IsEmpty ? SystemColors.Control : appearance.BackColor;
            Label.Image = appearance.ImageValue;
            if (appearance.TextHAlign != HAlign.Default) Label.TextAlign = appearance.ContentAlign();
        }

        private void Size()
        {
            var natural = TextRenderer.MeasureText(Label.Text ?? "", Label.Font);
            bool spring = sizingMode == PanelSizingMode.Spring;
            Label.Spring = spring;
            Label.AutoSize = spring;
            if (!spring) Label.Size = new System.Drawing.Size(Math.Max(sizingMode == PanelSizingMode.Automatic ? natural.Width + 8 : width, Math.Max(minWidth, width)), natural.Height + 4);
        }
    }

    public class StatusPanelsCollection : KeyedItems<UltraStatusPanel>
    {
        private readonly UltraStatusBar bar;
        internal StatusPanelsCollection(UltraStatusBar bar) : base(p => p.Key) { this.bar = bar; }
        internal override void Inserted(UltraStatusPanel item) => bar.Items.Add(item.Label);
        internal override void Removed(UltraStatusPanel item) => bar.Items.Remove(item.Label);
    }

    public class UltraStatusBar : StatusStrip
    {
        public UltraStatusBar() { Panels = new StatusPanelsCollection(this); ShowItemToolTips = true; AutoSize = false; Height = Font.Height + 10; }
        public StatusPanelsCollection Panels { get; }
    }
}
