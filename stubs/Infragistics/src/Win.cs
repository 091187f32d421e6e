// Stand-in for the Infragistics WinForms library, namespaces Infragistics.Shared and Infragistics.Win:
// the keyed collection base, appearances, value lists, UI elements and draw filters, on plain WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Infragistics.Shared
{
    /// <summary>List with lookup by index and by key (case-insensitive); base of every collection here.</summary>
    public class KeyedItems<T> : IEnumerable<T> where T : class
    {
        internal readonly List<T> List = new List<T>();
        private readonly Func<T, string> keyOf;
        internal KeyedItems(Func<T, string> keyOf = null) { this.keyOf = keyOf ?? (_ => null); }
        public int Count => List.Count;
        public T this[int index] => List[index];
        public T this[string key] => Find(key) ?? throw new ArgumentException("Key not found: " + key);
        internal T Find(string key) => List.Find(x => string.Equals(keyOf(x), key, StringComparison.OrdinalIgnoreCase));
        internal void Put(T item) { List.Add(item); Inserted(item); }
        public void AddRange(T[] items) { foreach (var x in items) Put(x); }
        public void Remove(T item) { if (List.Remove(item)) Removed(item); }
        public void Clear() { var old = List.ToArray(); List.Clear(); foreach (var x in old) Removed(x); }
        internal virtual void Inserted(T item) { }
        internal virtual void Removed(T item) { }
        public IEnumerator<T> GetEnumerator() => List.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
    }

    /// <summary>Property bag that tells its owner when a value changes.</summary>
    public class SubObjectBase
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        internal event EventHandler Changed;
        internal T G<T>([CallerMemberName] string name = null) => Values.TryGetValue(name, out var v) ? (T)v : default(T);
        internal void S(object value, [CallerMemberName] string name = null) { Values[name] = value; OnChanged(); }
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        /// <summary>An appearance property: created on first read, its changes count as changes here.</summary>
        internal Infragistics.Win.AppearanceBase A([CallerMemberName] string name = null) => G<Infragistics.Win.AppearanceBase>(name) ?? SetA(new Infragistics.Win.Appearance(), name);
        internal Infragistics.Win.AppearanceBase SetA(Infragistics.Win.AppearanceBase value, [CallerMemberName] string name = null)
        {
            if (value != null) value.Changed += (s, e) => OnChanged();
            S(value, name);
            return value;
        }
    }
}

namespace Infragistics.Win
{
    public enum DefaultableBoolean { Default, True, False }
    public enum UIElementBorderStyle { Default, None, Solid, Dotted, Dashed }
    public enum HAlign { Default, Left, Center, Right }
    public enum VAlign { Default, Top, Middle, Bottom }
    public enum GradientStyle { Default, None, Vertical, Horizontal, Elliptical, VerticalBump, HorizontalBottomSolid }
    public enum TextTrimming { Default, None, EllipsisCharacter }
    public enum GradientAlignment { Default, Element }
    public enum HeaderStyle { Default, WindowsXPCommand }
    [Flags] public enum DrawPhase { None = 0, AfterDrawElement = 0x10000 }

    public class AppearanceBase : Infragistics.Shared.SubObjectBase
    {
        private FontData fontData;
        public Color BackColor { get => G<Color>(); set => S(value); }
        public Color BackColor2 { get => G<Color>(); set => S(value); }
        public Color BorderColor { get => G<Color>(); set => S(value); }
        public Color ForeColor { get => G<Color>(); set => S(value); }
        public object Image { get => G<object>(); set => S(value); }
        public GradientStyle BackGradientStyle { get => G<GradientStyle>(); set => S(value); }
        public GradientAlignment BackGradientAlignment { get => G<GradientAlignment>(); set => S(value); }
        public HAlign TextHAlign { get => G<HAlign>(); set => S(value); }
        public VAlign TextVAlign { get => G<VAlign>(); set => S(value); }
        public string TextHAlignAsString { set => TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true); }
        public string TextVAlignAsString { set => TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true); }
        public TextTrimming TextTrimming { get => G<TextTrimming>(); set => S(value); }
        public HAlign ImageHAlign { get => G<HAlign>(); set => S(value); }
        public VAlign ImageVAlign { get => G<VAlign>(); set => S(value); }
        public FontData FontData => fontData ?? (fontData = new FontData(this));
        public void Reset() { fontData = null; Values.Clear(); OnChanged(); }

        internal bool Bold => fontData != null && fontData.Bold == DefaultableBoolean.True;
        internal Image ImageValue => Image is Icon icon ? icon.ToBitmap() : Image as Image;

        /// <summary>Copies the values set here onto a WinForms cell style.</summary>
        internal void ApplyTo(DataGridViewCellStyle style, Font baseFont)
        {
            if (!BackColor.IsEmpty) style.BackColor = BackColor;
            if (!ForeColor.IsEmpty) style.ForeColor = ForeColor;
            if (TextHAlign != HAlign.Default || TextVAlign != VAlign.Default) style.Alignment = Align(style.Alignment);
            if (Bold && baseFont != null) style.Font = new Font(baseFont, FontStyle.Bold);
        }

        internal DataGridViewContentAlignment Align(DataGridViewContentAlignment current)
        {
            int h = TextHAlign == HAlign.Default ? Col(current) : (int)TextHAlign - 1;
            int v = TextVAlign == VAlign.Default ? Row(current) : (int)TextVAlign - 1;
            return (DataGridViewContentAlignment)(1 << (v * 4 + h));
        }

        internal ContentAlignment ContentAlign() => (ContentAlignment)Align(DataGridViewContentAlignment.MiddleLeft);

        private static int Col(DataGridViewContentAlignment a) { int i = Bit(a); return i < 0 ? 0 : i % 4; }
        private static int Row(DataGridViewContentAlignment a) { int i = Bit(a); return i < 0 ? 1 : i / 4; }
        private static int Bit(DataGridViewContentAlignment a) { for (int i = 0; i < 12; i++) if ((int)a == 1 << i) return i; return -1; }
    }

    public class Appearance : AppearanceBase { }

    public class FontData
    {
        private readonly AppearanceBase owner;
        private DefaultableBoolean bold;
        internal FontData(AppearanceBase owner) { this.owner = owner; }
        public DefaultableBoolean Bold { get => bold; set { bold = value; owner.OnChanged(); } }
    }

    public class ValueListItem
    {
        private string displayText;
        public ValueListItem() { }
        public object DataValue { get; set; }
        public string DisplayText { get => displayText ?? DataValue?.ToString() ?? ""; set => displayText = value; }
        public override string ToString() => DisplayText;
    }

    public class ValueListItemsCollection : Infragistics.Shared.KeyedItems<ValueListItem>
    {
        internal event EventHandler Changed;
        public ValueListItem Add(ValueListItem item) { Put(item); return item; }
        public ValueListItem Add(object dataValue) => Add(new ValueListItem { DataValue = dataValue });
        public ValueListItem Add(object dataValue, string displayText) => Add(new ValueListItem { DataValue = dataValue, DisplayText = displayText });
        internal override void Inserted(ValueListItem item) => Changed?.Invoke(this, EventArgs.Empty);
        internal override void Removed(ValueListItem item) => Changed?.Invoke(this, EventArgs.Empty);
        internal int IndexOfValue(object value) => List.FindIndex(x => Equals(x.DataValue, value) || (x.DataValue != null && value != null && x.DataValue.ToString() == value.ToString()));
    }

    public class ValueList
    {
        public ValueList() { }
        public ValueList(int key) { }
        internal string Key;
        public ValueListItemsCollection ValueListItems { get; } = new ValueListItemsCollection();
        /// <summary>Index of the item last chosen from this list's drop-down.</summary>
        public int SelectedIndex { get; internal set; } = -1;
        internal string TextOf(object value) { int i = ValueListItems.IndexOfValue(value); return i < 0 ? value?.ToString() : ValueListItems[i].DisplayText; }
    }

    public class ValueListsCollection : Infragistics.Shared.KeyedItems<ValueList>
    {
        public ValueListsCollection() : base(v => v.Key) { }
        public ValueList Add(string key) { var v = new ValueList { Key = key }; Put(v); return v; }
    }

    /// <summary>A painted element handed to a draw filter.</summary>
    public class UIElement
    {
        internal object Context;
        public Rectangle Rect { get; internal set; }
        public object GetContext() => Context;
    }

    public struct UIElementDrawParams
    {
        public UIElement Element { get; internal set; }
        public Graphics Graphics { get; internal set; }
    }

    public interface IUIElementDrawFilter
    {
        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    /// <summary>The text editor a grid shows in a cell being edited.</summary>
    public class EmbeddableTextBox : DataGridViewTextBoxEditingControl
    {
        // Keys other than Tab and Escape reach the editor first, so the grid's key handlers see them while a cell is edited.
        public override bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            var key = keyData & Keys.KeyCode;
            return key != Keys.Tab && key != Keys.Escape;
        }
    }
}
