// Stand-in for the Infragistics WinForms library, namespace Infragistics.Win.UltraWinToolbars: the toolbars manager
// on MenuStrip/ToolStrip/ContextMenuStrip. Tools are defined once by key in the manager's Tools; toolbars and menus
// hold instances that share the definition's properties and state.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    public enum ToolbarStyle { Default, Office2000, Office2003, Office2007 }
    public enum ToolDisplayStyle { Default, TextOnlyAlways, ImageAndText }
    public enum StateButtonMenuDisplayStyle { DisplayCheckmark, DisplayToolImage }
    [Flags] public enum RuntimeCustomizationOptions { None = 0, AllowAltClickToolDragging = 1 }
    public enum DockedPosition { Top, Bottom, Left, Right }

    public class ToolClickEventArgs : EventArgs { internal ToolClickEventArgs(ToolBase tool) { Tool = tool; } public ToolBase Tool { get; } }
    public class ToolEventArgs : EventArgs { internal ToolEventArgs(ToolBase tool) { Tool = tool; } public ToolBase Tool { get; } }
    public class ToolDropdownEventArgs : EventArgs { internal ToolDropdownEventArgs(ToolBase tool) { Tool = tool; } public ToolBase Tool { get; } }
    public class BeforeToolDropdownEventArgs : CancelEventArgs { internal BeforeToolDropdownEventArgs(ToolBase tool) { Tool = tool; } public ToolBase Tool { get; } }
    public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
    public delegate void ToolEventHandler(object sender, ToolEventArgs e);
    public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);
    public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);

    public class AppearanceHolder : SubObjectBase
    {
        public AppearanceBase Appearance { get => G<AppearanceBase>(); set => SetA(value); }
        public AppearanceBase AppearanceOnToolbar { get => G<AppearanceBase>(); set => SetA(value); }
        public AppearanceBase AppearanceOnMenu { get => G<AppearanceBase>(); set => SetA(value); }
        public AppearanceBase PressedAppearance { get => G<AppearanceBase>(); set => SetA(value); }
        internal Image Image(bool onMenu) => ((onMenu ? AppearanceOnMenu : AppearanceOnToolbar) ?? Appearance)?.ImageValue;
    }

    public class ToolPropsBase : SubObjectBase
    {
        internal ToolPropsBase() { AppearancesSmall.Changed += (s, e) => OnChanged(); }
        public string Caption { get => G<string>(); set => S(value); }
        public AppearanceHolder AppearancesSmall { get; } = new AppearanceHolder();
        public ToolDisplayStyle DisplayStyle { get => G<ToolDisplayStyle>(); set => S(value); }
        public int Width { get => G<int>(); set => S(value); }
    }

    public class SharedProps : ToolPropsBase
    {
        public AppearanceHolder AppearancesLarge { get; } = new AppearanceHolder();
        public Shortcut Shortcut { get => G<Shortcut>(); set => S(value); }
        public bool Visible { get => G<bool?>() ?? true; set => S(value); }
        public bool Enabled { get => G<bool?>() ?? true; set => S(value); }
        public string ToolTipText { get => G<string>(); set => S(value); }
        public object Tag { get; set; }
        public string Category { get; set; }
    }

    public class InstanceProps : ToolPropsBase
    {
        public bool IsFirstInGroup { get; set; }
    }

    public abstract class ToolBase
    {
        private SharedProps shared;
        internal UltraToolbarsManager Manager;
        internal object Owner;
        internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();
        protected ToolBase(string key) { Key = key; }
        public string Key { get; }
        public InstanceProps InstanceProps { get; } = new InstanceProps();
        /// <summary>Properties shared by every instance of this key: those of the manager's definition.</summary>
        public SharedProps SharedProps
        {
            get
            {
                var root = Root;
                if (root != this) return root.SharedProps;
                if (shared == null) { shared = new SharedProps(); shared.Changed += (s, e) => Refresh(); }
                return shared;
            }
        }
        internal UltraToolbarsManager Mgr => Manager ?? (Owner as ToolBase)?.Mgr ?? (Owner as UltraToolbar)?.Manager;
        internal ToolBase Root => Manager != null ? this : Mgr?.Tools.Find(Key) ?? this;

        /// <summary>Makes a WinForms item for this instance; it follows the definition's properties.</summary>
        internal ToolStripItem MakeItem(bool inMenu)
        {
            var item = CreateItem(inMenu);
            item.Tag = this;
            Root.Items.Add(item);
            item.Disposed += (s, e) => Root.Items.Remove(item);
            Root.Update(item);
            return item;
        }
        internal abstract ToolStripItem CreateItem(bool inMenu);
        internal void Refresh() { foreach (var i in Items.ToArray()) Update(i); }
        internal virtual void Update(ToolStripItem item)
        {
            var p = SharedProps;
            bool onMenu = item is ToolStripMenuItem;
            if (!(item is ToolStripControlHost)) item.Text = p.Caption ?? Key;
            item.Enabled = p.Enabled;
            // Mono's strip places an item shown again only on its next layout.
            if (item.Available != p.Visible) { item.Available = p.Visible; item.Owner?.PerformLayout(); }
            item.ToolTipText = p.ToolTipText;
            var image = p.AppearancesSmall.Image(onMenu);
            if (item is ToolStripControlHost host) { host.Control.Visible = p.Visible; if (p.Width > 0) item.Width = p.Width; return; }
            item.Image = image;
            item.DisplayStyle = onMenu || p.DisplayStyle == ToolDisplayStyle.ImageAndText || image == null ? ToolStripItemDisplayStyle.ImageAndText
                : p.DisplayStyle == ToolDisplayStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            if (item is ToolStripMenuItem mi && p.Shortcut != Shortcut.None)
                try { mi.ShortcutKeys = (Keys)(int)p.Shortcut; } catch (InvalidEnumArgumentException) { }
        }
        internal void Click() => Mgr?.OnToolClick(this);
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key) { }
        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripItem item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += (s, e) => Clicked();
            return item;
        }
        internal virtual void Clicked() => Click();
    }

    public class StateButtonTool : ButtonTool
    {
        private bool isChecked;
        public StateButtonTool(string key) : base(key) { }
        public StateButtonTool(string key, string optionSetKey) : base(key) { }
        public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }
        /// <summary>Checked state, shared by every instance; a change raises ToolClick, as a click does.</summary>
        public bool Checked
        {
            get => Root == this ? isChecked : ((StateButtonTool)Root).Checked;
            set
            {
                var root = (StateButtonTool)Root;
                if (root.isChecked == value) return;
                root.isChecked = value;
                root.Refresh();
                Click();
            }
        }
        internal override void Clicked() => Checked = !Checked;
        internal override void Update(ToolStripItem item)
        {
            base.Update(item);
            if (item is ToolStripMenuItem mi) mi.Checked = isChecked;
            else if (item is ToolStripButton b) b.Checked = isChecked;
        }
    }

    public class PopupMenuTool : ToolBase
    {
        public PopupMenuTool(string key) : base(key) { Tools = new ToolsCollection(this); }
        public ToolsCollection Tools { get; }
        internal override ToolStripItem CreateItem(bool inMenu)
        {
            var item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            Fill(item.DropDownItems);
            item.DropDownOpening += (s, e) =>
            {
                var mgr = Mgr;
                var args = new BeforeToolDropdownEventArgs(this);
                mgr?.BeforeToolDropdownRaise(args);
                Fill(item.DropDownItems);
                if (args.Cancel) item.DropDown.BeginInvoke((Action)(() => item.HideDropDown()));
            };
            item.DropDownClosed += (s, e) => Mgr?.AfterToolCloseupRaise(new ToolDropdownEventArgs(this));
            return item;
        }
        /// <summary>Rebuilds a drop-down from the definition's tools.</summary>
        internal void Fill(ToolStripItemCollection items)
        {
            foreach (var old in items.Cast<ToolStripItem>().ToArray()) { items.Remove(old); old.Dispose(); }
            var tools = ((PopupMenuTool)Root).Tools.List;
            foreach (var t in tools)
            {
                if (t.InstanceProps.IsFirstInGroup && items.Count > 0) items.Add(new ToolStripSeparator());
                items.Add(t.MakeItem(true));
            }
            if (items.Count == 0) items.Add(new ToolStripMenuItem(" ") { Enabled = false });
        }
    }

    public class ComboBoxTool : ToolBase
    {
        private ValueList valueList = new ValueList();
        private int selectedIndex = -1;
        private object tag;
        private bool syncing;
        public ComboBoxTool(string key) : base(key) { Hook(); }
        private ComboBoxTool Def => (ComboBoxTool)Root;
        public object Tag { get => Def.tag; set => Def.tag = value; }
        public ValueList ValueList { get => Def.valueList; set { Def.valueList = value ?? new ValueList(); Def.Hook(); Def.Refresh(); } }
        public object Value => SelectedIndex >= 0 && SelectedIndex < ValueList.ValueListItems.Count ? ValueList.ValueListItems[SelectedIndex].DataValue : null;
        /// <summary>Selected item, shared by every instance; a change raises ToolValueChanged.</summary>
        public int SelectedIndex
        {
            get => Def.selectedIndex;
            set
            {
                var def = Def;
                if (def.selectedIndex == value) return;
                def.selectedIndex = value;
                def.Refresh();
                Mgr?.ToolValueChangedRaise(new ToolEventArgs(this));
            }
        }
        private void Hook() => valueList.ValueListItems.Changed += (s, e) => { if (valueList.ValueListItems.Count == 0) selectedIndex = -1; Refresh(); };
        internal override ToolStripItem CreateItem(bool inMenu)
        {
            var combo = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            combo.SelectedIndexChanged += (s, e) => { if (!Def.syncing) SelectedIndex = combo.SelectedIndex; };
            return combo;
        }
        internal override void Update(ToolStripItem item)
        {
            base.Update(item);
            var combo = (ToolStripComboBox)item;
            syncing = true;
            try
            {
                var texts = valueList.ValueListItems.Select(i => (object)i.DisplayText).ToArray();
                if (!combo.Items.Cast<object>().SequenceEqual(texts)) { combo.Items.Clear(); combo.Items.AddRange(texts); }
                combo.SelectedIndex = selectedIndex < combo.Items.Count ? selectedIndex : -1;
            }
            finally { syncing = false; }
        }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key) { }
        internal override ToolStripItem CreateItem(bool inMenu) => new ToolStripLabel();
    }

    public class ControlContainerTool : ToolBase
    {
        private Control control;
        public ControlContainerTool(string key) : base(key) { }
        /// <summary>The hosted control; set after the toolbars are built, it takes the place of each instance's item.</summary>
        public Control Control
        {
            get => ((ControlContainerTool)Root).control;
            set
            {
                var root = (ControlContainerTool)Root;
                root.control = value;
                foreach (var item in root.Items.ToArray())
                {
                    var strip = item.Owner;
                    if (strip == null) continue;
                    int i = strip.Items.IndexOf(item);
                    strip.Items.Remove(item);
                    root.Items.Remove(item);
                    strip.Items.Insert(i, ((ToolBase)item.Tag).MakeItem(false));
                }
            }
        }
        internal override ToolStripItem CreateItem(bool inMenu) => Control == null ? (ToolStripItem)new ToolStripLabel() : new ToolStripControlHost(Control);
    }

    public class ToolsCollection : KeyedItems<ToolBase>
    {
        private readonly object owner;
        internal ToolsCollection(object owner) : base(t => t.Key) { this.owner = owner; }
        public int Add(ToolBase tool) { Put(tool); return Count - 1; }
        /// <summary>Adds an instance of the manager's tool with this key.</summary>
        public ToolBase AddTool(string key)
        {
            var def = (owner as ToolBase)?.Mgr?.Tools[key] ?? (owner as UltraToolbar)?.Manager?.Tools[key];
            var tool = (ToolBase)Activator.CreateInstance(def.GetType(), key);
            Put(tool);
            return tool;
        }
        internal override void Inserted(ToolBase item) { if (item.Owner == null) item.Owner = owner; }
    }

    public class RootToolsCollection : KeyedItems<ToolBase>
    {
        private readonly UltraToolbarsManager manager;
        internal RootToolsCollection(UltraToolbarsManager manager) : base(t => t.Key) { this.manager = manager; }
        public int Add(ToolBase tool) { Put(tool); return Count - 1; }
        internal override void Inserted(ToolBase item) => item.Manager = manager;
        internal override void Removed(ToolBase item) => item.Manager = null;
    }

    public class ToolbarSettings
    {
        public DefaultableBoolean AllowCustomize { get; set; }
        public DefaultableBoolean AllowDockBottom { get; set; }
        public DefaultableBoolean AllowDockLeft { get; set; }
        public DefaultableBoolean AllowDockRight { get; set; }
        public DefaultableBoolean AllowDockTop { get; set; }
        public DefaultableBoolean AllowFloating { get; set; }
        public DefaultableBoolean AllowHiding { get; set; }
        public DefaultableBoolean FillEntireRow { get; set; }
    }

    public class UltraToolbar
    {
        private bool visible = true;
        internal UltraToolbarsManager Manager;
        internal ToolStrip Strip;
        public UltraToolbar(string key) { Key = key; NonInheritedTools = new ToolsCollection(this); }
        internal string Key { get; }
        public ToolsCollection NonInheritedTools { get; }
        public ToolsCollection Tools => NonInheritedTools;
        public ToolbarSettings Settings { get; } = new ToolbarSettings();
        public bool IsMainMenuBar { get; set; }
        public string Text { get; set; }
        public int DockedRow { get; set; }
        public int DockedColumn { get; set; }
        public Size FloatingSize { get; set; }
        public Point FloatingLocation { get; set; }
        public int Height => Strip?.Height ?? 0;
        public bool Visible
        {
            get => visible;
            set { visible = value; if (Strip != null) { Strip.Visible = value; Manager?.SizeAreas(); } }
        }

        internal ToolStrip Build()
        {
            Strip = IsMainMenuBar ? new MenuStrip() : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            Strip.Dock = DockStyle.Top;
            Strip.Text = Text;
            Strip.Visible = visible;
            foreach (var t in NonInheritedTools)
            {
                if (t.InstanceProps.IsFirstInGroup && Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
                Strip.Items.Add(t.MakeItem(IsMainMenuBar));
            }
            return Strip;
        }
    }

    public class ToolbarsCollection : KeyedItems<UltraToolbar>
    {
        private readonly UltraToolbarsManager manager;
        internal ToolbarsCollection(UltraToolbarsManager manager) : base(t => t.Key) { this.manager = manager; }
        internal override void Inserted(UltraToolbar item) => item.Manager = manager;
    }

    /// <summary>The strip holding a manager's toolbars at one side of its container.</summary>
    public class UltraToolbarsDockArea : Panel
    {
        private UltraToolbarsManager manager;
        private DockedPosition position;
        public DockedPosition DockedPosition
        {
            get => position;
            set { position = value; Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom : value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right; }
        }
        public UltraToolbarsManager ToolbarsManager
        {
            get => manager;
            set { manager = value; manager?.Areas.Add(this); }
        }
    }

    public class UltraToolbarsManager : Component, ISupportInitialize
    {
        private bool built;
        internal readonly List<UltraToolbarsDockArea> Areas = new List<UltraToolbarsDockArea>();
        public UltraToolbarsManager() { Tools = new RootToolsCollection(this); Toolbars = new ToolbarsCollection(this); }
        public UltraToolbarsManager(IContainer container) : this() { container?.Add(this); }
        public RootToolsCollection Tools { get; }
        public ToolbarsCollection Toolbars { get; }
        public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
        public ToolbarStyle Style { get; set; }
        public int DesignerFlags { get; set; }
        public ContainerControl DockWithinContainer { get; set; }
        public Type DockWithinContainerBaseType { get; set; }
        public bool LockToolbars { get; set; }
        public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
        public bool ShowQuickCustomizeButton { get; set; }
        public bool ShowShortcutsInToolTips { get; set; }
        public bool MdiMergeable { get; set; }
        public Cursor Cursor { get; set; }

        public event ToolClickEventHandler ToolClick;
        public event ToolEventHandler ToolValueChanged;
        public event ToolDropdownEventHandler AfterToolCloseup;
        public event BeforeToolDropdownEventHandler BeforeToolDropdown;
        internal void OnToolClick(ToolBase tool) => ToolClick?.Invoke(this, new ToolClickEventArgs(tool));
        internal void ToolValueChangedRaise(ToolEventArgs e) => ToolValueChanged?.Invoke(this, e);
        internal void AfterToolCloseupRaise(ToolDropdownEventArgs e) => AfterToolCloseup?.Invoke(this, e);
        internal void BeforeToolDropdownRaise(BeforeToolDropdownEventArgs e) => BeforeToolDropdown?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() => Build();
        public void BeginUpdate() { }
        public void EndUpdate() { }

        /// <summary>Puts each toolbar, as a strip, into the dock area at the top, in row order.</summary>
        private void Build()
        {
            if (built) return;
            built = true;
            var area = Areas.FirstOrDefault(a => a.DockedPosition == DockedPosition.Top);
            if (area == null) return;
            area.SuspendLayout();
            foreach (var bar in Toolbars.OrderByDescending(t => t.DockedRow)) area.Controls.Add(bar.Build());
            area.ResumeLayout();
            SizeAreas();
        }

        internal void SizeAreas()
        {
            foreach (var a in Areas)
            {
                int h = a.Controls.Cast<Control>().Where(c => c.Visible || !a.IsHandleCreated && Toolbars.Any(t => t.Strip == c && t.Visible)).Sum(c => c.Height);
                if (a.Dock == DockStyle.Top || a.Dock == DockStyle.Bottom) a.Height = h; else a.Width = 0;
            }
        }

        public void ShowPopup(string key) => ShowPopup(key, null);

        /// <summary>Shows the popup menu tool with this key as a context menu at the mouse.</summary>
        public void ShowPopup(string key, Control owner)
        {
            var popup = (PopupMenuTool)Tools[key];
            var menu = new ContextMenuStrip();
            var args = new BeforeToolDropdownEventArgs(popup);
            BeforeToolDropdown?.Invoke(this, args);
            if (args.Cancel) return;
            popup.Fill(menu.Items);
            menu.Closed += (s, e) =>
            {
                AfterToolCloseup?.Invoke(this, new ToolDropdownEventArgs(popup));
                menu.BeginInvoke((Action)(() => menu.Dispose()));
            };
            menu.Show(Cursor.Position);
        }
    }
}
