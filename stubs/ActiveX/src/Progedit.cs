// Stand-in for the program editor ActiveX control (CLSID 903300b3-…, interface ProgEditLibSh._DProgedit): a
// RichTextBox with 1-based line access. Loaded and edited lines go through the FormatLine event and are shown
// with the returned `cfN … `cf0 colour markup (N a ProgEditLibSh.Colors value); a margin shows breakpoints and
// the execution, step, call and error points; per-line error info; Load/Save read and write files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using E = PROGEDITLib._DProgedit;
using P = ProgEditLibSh._DProgedit;

namespace ActiveX
{
    internal sealed class Progedit : OcxControl<PROGEDITLib._DProgeditEvents>, P
    {
        /// <summary>The colours of ProgEditLibSh.Colors 0-16.</summary>
        private static readonly Color[] palette =
        {
            Color.Black, Color.FromArgb(0, 0, 128), Color.FromArgb(0, 128, 0), Color.FromArgb(0, 128, 128),
            Color.FromArgb(128, 0, 0), Color.FromArgb(128, 0, 128), Color.FromArgb(128, 128, 0), Color.FromArgb(192, 192, 192),
            Color.FromArgb(128, 128, 128), Color.FromArgb(0, 0, 255), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 255, 255),
            Color.FromArgb(255, 0, 0), Color.FromArgb(255, 0, 255), Color.FromArgb(255, 255, 0), Color.FromArgb(255, 255, 255),
            Color.FromArgb(255, 165, 0),
        };
        private static readonly Regex markup = new Regex("`cf(\\d+) ?");
        /// <summary>The control read and wrote files in the system's ANSI code page; the Western one here.</summary>
        private static readonly Encoding fileEncoding = Encoding.GetEncoding(1252);
        private const int BreakMark = 1, ExecMark = 2, StepMark = 4, CallMark = 8, ErrorMark = 16;
        /// <summary>Mono marks a font as kerning once a line ends in a tab (its measure counts the tab, its check trims
        /// it) and then lays each tab out twice: every colour run after a tab was drawn a tab too far right. The text
        /// fonts are left unmarked.</summary>
        private static readonly HashSet<int> unkerned = new HashSet<int>();

        private sealed class Kerning : System.Collections.Hashtable
        {
            public Kerning(System.Collections.IDictionary marked) : base(marked) { }
            public override void Add(object key, object value) { this[key] = value; }
            public override bool ContainsKey(object key) { return !unkerned.Contains((int)key) && base.ContainsKey(key); }
        }

        static Progedit()
        {
            System.Reflection.FieldInfo marked = typeof(RichTextBox).Assembly.GetType("System.Windows.Forms.Line")?.GetField("kerning_fonts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            marked?.SetValue(null, new Kerning((System.Collections.IDictionary)marked.GetValue(null)));
        }

        private readonly RichTextBox box = new RichTextBox { Dock = DockStyle.Fill, WordWrap = false, DetectUrls = false, AcceptsTab = true, HideSelection = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
        private readonly Panel margin = new Panel { Dock = DockStyle.Left, Width = 16, BackColor = SystemColors.Control };
        private readonly Dictionary<int, int> marks = new Dictionary<int, int>();
        private readonly Dictionary<int, Tuple<int, int, string>> errors = new Dictionary<int, Tuple<int, int, string>>();
        private readonly ToolTip help = new ToolTip();
        private ListBox syntaxList;
        private ComboBox syntaxLists;
        private string[] lines;
        private int busy, lineCount = 1, dirtyFrom = -1, dirtyTo = -1, maxLineCount;
        private bool undoEnabled = true;
        // Undo keeps the text and caret before each edit: Mono's RichTextBox undoes a replaced range at the wrong place.
        private readonly Stack<Tuple<string, int>> undos = new Stack<Tuple<string, int>>(), redos = new Stack<Tuple<string, int>>();
        private Font textFont;
        private string rtfAtHandle;

        public Progedit()
        {
            Controls.Add(box);
            Controls.Add(margin);
            textFont = box.Font;
            box.BackColor = SystemColors.Window;
            box.TextChanged += OnBoxTextChanged;
            box.SelectionChanged += (s, e) => { margin.Invalidate(); if (busy == 0) { FormatDirty(); int l = 0, c = 0; ((E)this).GetCurrLineCol(ref l, ref c); Events?.LineColChanged(l, c); } };
            box.Leave += (s, e) => FormatDirty();
            box.VScroll += (s, e) => margin.Invalidate();
            box.Resize += (s, e) => margin.Invalidate();
            box.KeyDown += OnBoxKeyDown;
            box.KeyPress += OnBoxKeyPress;
            box.KeyUp += (s, e) => { short k = (short)e.KeyCode; Events?.KeyUp(ref k, Shift()); };
            box.Click += (s, e) => Events?.Click();
            box.MouseDoubleClick += (s, e) => { if (!DoubleClickSelects) box.Select(box.SelectionStart, 0); Events?.DblClick(); };
            Forward(box, (b, sh, x, y) => Events?.MouseDown(b, sh, x, y), (b, sh, x, y) => Events?.MouseMove(b, sh, x, y), (b, sh, x, y) => Events?.MouseUp(b, sh, x, y));
            margin.Paint += OnMarginPaint;
            margin.MouseDown += (s, e) => { int n = LineAtY(e.Y); if (n > 0 && !box.ReadOnly) Toggle(n); };
            box.HandleCreated += (s, e) => rtfAtHandle = box.TextLength > 0 ? box.Rtf : null;
        }

        /// <summary>Mono's RichTextBox drops the colours of the text it held when its window was made (text loaded
        /// before the window exists); they are put back here, once the window is there.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (rtfAtHandle == null)
                return;
            busy++;
            int ss = box.SelectionStart, sl = box.SelectionLength, length = box.TextLength;
            bool undo = box.CanUndo;
            box.Rtf = rtfAtHandle;
            rtfAtHandle = null;
            // The RTF Mono writes ends the last line with a break of its own, read back as one more line.
            if (box.TextLength > length)
            {
                box.Select(length, box.TextLength - length);
                box.SelectedText = "";
            }
            lines = null;
            box.Select(ss, sl);
            if (!undo)
                box.ClearUndo();
            busy--;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            box.Focus();
        }

        // ---- lines (1-based) ----

        // From Text: Mono's Lines throws while a line break typed is being inserted.
        private string[] AllLines { get { return lines ?? (lines = box.Text.Split('\n')); } }

        private int Count { get { return box.GetLineFromCharIndex(box.TextLength) + 1; } }

        private int CurLine { get { return box.GetLineFromCharIndex(box.SelectionStart) + 1; } }

        private string Line(int n)
        {
            string[] l = AllLines;
            return n >= 1 && n <= l.Length ? l[n - 1] : "";
        }

        private int Start(int n)
        {
            return n == 1 ? 0 : box.GetFirstCharIndexFromLine(n - 1);
        }

        private int LineAtY(int y)
        {
            int n = box.GetLineFromCharIndex(box.GetCharIndexFromPosition(new Point(1, y))) + 1;
            return Start(n) >= 0 && box.GetPositionFromCharIndex(Start(n)).Y <= y ? n : 0;
        }

        /// <summary>Replaces the selection in the text font.</summary>
        private void SetSelected(string text)
        {
            int s = box.SelectionStart;
            box.SelectedText = text;
            lines = null;
            box.Select(s, text.Length);
            box.SelectionFont = textFont;
            box.Select(s + text.Length, 0);
        }

        private static Color Pal(int c)
        {
            return palette[c >= 0 && c < palette.Length ? c : 0];
        }

        /// <summary>Splits `cfN markup into plain text (newlines as \n) and its colour runs {start, length, colour}.</summary>
        private static string Parse(string f, List<int[]> runs)
        {
            var sb = new StringBuilder();
            int pos = 0, color = 0;
            foreach (Match m in markup.Matches(f ?? ""))
            {
                AddRun(sb, f.Substring(pos, m.Index - pos), runs, color);
                if (!int.TryParse(m.Groups[1].Value, out color))
                    color = 0;
                pos = m.Index + m.Length;
            }
            AddRun(sb, (f ?? "").Substring(pos), runs, color);
            return sb.ToString();
        }

        private static void AddRun(StringBuilder sb, string text, List<int[]> runs, int color)
        {
            text = text.Replace("\r\n", "\n").Replace('\r', '\n');
            if (text.Length > 0)
            {
                runs.Add(new[] { sb.Length, text.Length, color });
                sb.Append(text);
            }
        }

        /// <summary>Replaces line n with the plain text of f and colours it by f's markup.</summary>
        private void Render(int n, string f)
        {
            int s = n >= 1 && n <= Count ? Start(n) : -1;
            if (s < 0)
                return;
            busy++;
            // Mono's SelectionLength counts each line break in the selection twice; the selected text does not.
            int ss = box.SelectionStart, sl = box.SelectedText.Length;
            var runs = new List<int[]>();
            string text = Parse(f, runs), old = Line(n);
            box.Select(s, old.Length);
            if (text != old)
                SetSelected(text);
            box.Select(s, text.Length);
            box.SelectionColor = palette[0];
            foreach (int[] r in runs)
            {
                box.Select(s + r[0], r[1]);
                box.SelectionColor = Pal(r[2]);
            }
            box.Select(ss, sl);
            busy--;
        }

        /// <summary>Passes lines from..to through FormatLine and shows what the handler returns.</summary>
        private void Format(int from, int to)
        {
            for (int n = Math.Max(from, 1), last = Math.Min(to, Count); n <= last; n++)
            {
                string text = Line(n), f = text, old = text;
                int line = n, err = 0;
                Events?.FormatLine(ref text, ref f, ref line, ref err);
                if (f != old)
                    Render(n, string.IsNullOrEmpty(f) ? text : f);
                else if (text != old)
                    Render(n, text);
            }
        }

        /// <summary>Formats the lines edited by the user, but for the one the caret is still on.</summary>
        private void FormatDirty()
        {
            if (dirtyFrom < 0)
                return;
            int cur = CurLine, from = dirtyFrom, to = dirtyTo;
            dirtyFrom = dirtyTo = -1;
            if (cur >= from && cur <= to)
                dirtyFrom = dirtyTo = cur;
            busy++;
            for (int n = from; n <= to; n++)
                if (n != cur)
                    Format(n, n);
            busy--;
        }

        /// <summary>Moves the marks and error info of the lines after line 'after' by d lines; lines removed lose theirs.</summary>
        private void ShiftLines(int after, int d)
        {
            if (d == 0)
                return;
            ShiftIn(marks, after, d);
            ShiftIn(errors, after, d);
            margin.Invalidate();
        }

        private static void ShiftIn<T>(Dictionary<int, T> map, int after, int d)
        {
            foreach (KeyValuePair<int, T> kv in map.Where(kv => kv.Key > after).ToList())
            {
                map.Remove(kv.Key);
                if (kv.Key + d > after)
                    map[kv.Key + d] = kv.Value;
            }
        }

        private void OnBoxTextChanged(object sender, EventArgs e)
        {
            lines = null;
            int count = Count;
            if (busy == 0)
            {
                int d = count - lineCount, first = CurLine - Math.Max(d, 0);
                lineCount = count;
                ShiftLines(first, d);
                dirtyFrom = dirtyFrom < 0 ? first : Math.Min(dirtyFrom, first);
                dirtyTo = Math.Max(dirtyTo, CurLine);
                FormatDirty();
                Events?.Changed();
            }
            lineCount = count;
            margin.Invalidate();
        }

        /// <summary>Replaces the selection with text (its `cfN markup shown as colours when markup is set), formats the
        /// lines it touched and trims to MaxLineCount.</summary>
        private void Insert(string text, bool withMarkup)
        {
            Snap();
            busy++;
            var runs = new List<int[]>();
            string plain = withMarkup ? Parse(text, runs) : (text ?? "").Replace("\r\n", "\n").Replace('\r', '\n');
            int s = box.SelectionStart, first = box.GetLineFromCharIndex(s) + 1, before = lineCount;
            box.SelectedText = plain;
            lines = null;
            box.Select(s, plain.Length);
            box.SelectionFont = textFont;
            box.SelectionColor = runs.Count == 1 ? Pal(runs[0][2]) : palette[0];
            if (runs.Count > 1)
                foreach (int[] r in runs)
                {
                    box.Select(s + r[0], r[1]);
                    box.SelectionColor = Pal(r[2]);
                }
            box.Select(s + plain.Length, 0);
            lineCount = Count;
            ShiftLines(first, lineCount - before);
            Format(first, first + plain.Count(c => c == '\n'));
            Trim();
            if (!undoEnabled)
                ClearUndo();
            busy--;
            Events?.Changed();
        }

        /// <summary>Drops the oldest lines beyond MaxLineCount.</summary>
        private void Trim()
        {
            int k = lineCount - maxLineCount;
            if (maxLineCount <= 0 || k <= 0)
                return;
            busy++;
            int ss = box.SelectionStart, cut = Start(k + 1);
            box.Select(0, cut);
            SetSelected("");
            box.Select(Math.Max(0, ss - cut), 0);
            lineCount = Count;
            ShiftLines(0, -k);
            busy--;
        }

        /// <summary>Shows all text anew: each line through FormatLine, the whole as one RTF document.</summary>
        private void SetAll(string all)
        {
            string[] src = (all ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            var rtf = new StringBuilder(@"{\rtf1\ansi{\fonttbl{\f0\fcharset").Append(textFont.GdiCharSet).Append(' ').Append(textFont.Name).Append(@";}}{\colortbl;");
            foreach (Color c in palette)
                rtf.AppendFormat(@"\red{0}\green{1}\blue{2};", c.R, c.G, c.B);
            rtf.Append(@"}\f0\fs").Append((int)(textFont.SizeInPoints * 2)).Append(textFont.Bold ? @"\b" : "").Append(textFont.Italic ? @"\i" : "").Append(' ');
            for (int i = 0; i < src.Length; i++)
            {
                string text = src[i], f = text;
                int line = i + 1, err = 0;
                Events?.FormatLine(ref text, ref f, ref line, ref err);
                var runs = new List<int[]>();
                string plain = Parse(string.IsNullOrEmpty(f) || f == src[i] ? text : f, runs);
                foreach (int[] r in runs)
                {
                    rtf.Append(@"\cf").Append(Math.Min(Math.Max(r[2], 0), palette.Length - 1) + 1).Append(' ');
                    foreach (char ch in plain.Substring(r[0], r[1]))
                    {
                        if (ch == '\\' || ch == '{' || ch == '}')
                            rtf.Append('\\').Append(ch);
                        else if (ch == '\t')
                            rtf.Append(@"\tab ");
                        else if (ch == '\n')
                            rtf.Append(@"\par ");
                        else if (ch > 127)
                            rtf.Append(@"\u").Append((int)(short)ch).Append('?');
                        else
                            rtf.Append(ch);
                    }
                }
                if (i < src.Length - 1)
                    rtf.Append(@"\par ");
            }
            rtf.Append('}');
            busy++;
            box.Font = textFont;
            box.Rtf = rtf.ToString();
            lines = null;
            box.Select(0, 0);
            ClearUndo();
            marks.Clear();
            errors.Clear();
            dirtyFrom = dirtyTo = -1;
            lineCount = Count;
            busy--;
            Trim();
            margin.Invalidate();
        }

        private void Mark(int n, int bit, bool on)
        {
            int v;
            marks.TryGetValue(n, out v);
            v = on ? v | bit : v & ~bit;
            if (v == 0)
                marks.Remove(n);
            else
                marks[n] = v;
            margin.Invalidate();
        }

        private bool Has(int n, int bit)
        {
            int v;
            return marks.TryGetValue(n, out v) && (v & bit) != 0;
        }

        /// <summary>Toggles the breakpoint of line n, as the host allows through IsBreakPointOK/IsNoBreakPointOK.</summary>
        private void Toggle(int n)
        {
            bool on = !Has(n, BreakMark);
            if (on)
            {
                short ok = -1;
                Events?.IsBreakPointOK(Line(n), ref ok);
                if (ok == 0)
                    return;
            }
            else
            {
                bool ok = true;
                Events?.IsNoBreakPointOK(ref ok);
                if (!ok)
                    return;
            }
            Mark(n, BreakMark, on);
            Events?.BreakPointToggled(n, on);
        }

        private void OnMarginPaint(object sender, PaintEventArgs e)
        {
            int h = Math.Max(6, Math.Min(12, textFont.Height - 2));
            foreach (KeyValuePair<int, int> kv in marks)
            {
                int s = kv.Key <= Count ? Start(kv.Key) : -1;
                if (s < 0)
                    continue;
                int y = box.GetPositionFromCharIndex(s).Y + (textFont.Height - h) / 2;
                if (y < -h || y > margin.Height)
                    continue;
                if ((kv.Value & BreakMark) != 0)
                    e.Graphics.FillEllipse(Brushes.Red, 2, y, h, h);
                if ((kv.Value & ErrorMark) != 0)
                    e.Graphics.DrawRectangle(Pens.Red, 2, y, h, h);
                Brush arrow = (kv.Value & ExecMark) != 0 ? Brushes.Yellow : (kv.Value & StepMark) != 0 ? Brushes.LimeGreen : (kv.Value & CallMark) != 0 ? Brushes.Gray : null;
                if (arrow != null)
                {
                    Point[] tri = { new Point(3, y), new Point(3 + h, y + h / 2), new Point(3, y + h) };
                    e.Graphics.FillPolygon(arrow, tri);
                    e.Graphics.DrawPolygon(Pens.Black, tri);
                }
            }
        }

        private void OnBoxKeyDown(object sender, KeyEventArgs e)
        {
            short k = (short)e.KeyCode;
            Events?.KeyDown(ref k, Shift());
            if (k == 0)
                e.Handled = e.SuppressKeyPress = true;
            else if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                e.Handled = e.SuppressKeyPress = true;
                ((E)this).Paste();
            }
            else if (e.Control && (e.KeyCode == Keys.Z || e.KeyCode == Keys.Y))
            {
                e.Handled = e.SuppressKeyPress = true;
                if (e.KeyCode == Keys.Z) ((E)this).Undo(); else ((E)this).Redo();
            }
            else if (e.KeyCode == Keys.Delete && !box.ReadOnly)
                Snap();
        }

        private void Snap()
        {
            if (!undoEnabled)
                return;
            undos.Push(Tuple.Create(box.Text, box.SelectionStart));
            redos.Clear();
        }

        private void ClearUndo()
        {
            box.ClearUndo();
            undos.Clear();
            redos.Clear();
        }

        /// <summary>Puts back the text taken from one list, keeping the current text on the other, and formats it.</summary>
        private void UndoFrom(Stack<Tuple<string, int>> from, Stack<Tuple<string, int>> to)
        {
            if (box.ReadOnly || !undoEnabled || from.Count == 0)
                return;
            to.Push(Tuple.Create(box.Text, box.SelectionStart));
            Tuple<string, int> t = from.Pop();
            busy++;
            box.Text = t.Item1;
            box.SelectAll();
            box.SelectionFont = textFont;
            lines = null;
            lineCount = Count;
            Format(1, lineCount);
            box.Select(Math.Min(t.Item2, box.TextLength), 0);
            busy--;
            margin.Invalidate();
            Events?.Changed();
        }

        private void OnBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            short k = (short)e.KeyChar;
            // A character typed on an empty line would take the control's default font. Only there: a font set for
            // each character typed makes each a run of its own, which Mono places by the width of the text before it
            // ("ff" measured as one ligature) but draws one by one, so in "Off 5" the 5 covered the space.
            if (!char.IsControl(e.KeyChar) && box.SelectionLength == 0 && Line(CurLine).Length == 0)
                box.SelectionFont = textFont;
            if (box.ReadOnly && (!char.IsControl(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == '\b'))
                Events?.ReadOnlyEdit(k, Shift());
            else if (!char.IsControl(e.KeyChar) || e.KeyChar == '\r' || e.KeyChar == '\b' || e.KeyChar == '\t')
                Snap();
            Events?.KeyPress(ref k);
            if (k == 0)
            {
                e.Handled = true;
                return;
            }
            if (k != e.KeyChar)
                e.KeyChar = (char)k;
            BeginInvoke((Action)(() =>
            {
                if (k == '\r' && AutoIndent && !box.ReadOnly)
                {
                    string prev = Line(CurLine - 1);
                    string indent = prev.Substring(0, prev.Length - prev.TrimStart(' ', '\t').Length);
                    if (indent.Length > 0)
                        SetSelected(indent);
                }
                Events?.AfterKeyPress(k);
            }));
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$';
        }

        private string WordAt(int n, int i)
        {
            string t = Line(n);
            int a = Math.Min(i, t.Length), b = a;
            while (a > 0 && IsWordChar(t[a - 1]))
                a--;
            while (b < t.Length && IsWordChar(t[b]))
                b++;
            return t.Substring(a, b - a);
        }

        /// <summary>Applies edit to every line of the selection (the current line without one), then formats them.</summary>
        private void EachSelectedLine(Func<string, string> edit)
        {
            if (box.ReadOnly)
                return;
            Snap();
            // The end from the selected text: Mono's SelectionLength counts each line break in it twice.
            int end = box.SelectionStart + box.SelectedText.Length, first = CurLine, last = box.GetLineFromCharIndex(end) + 1;
            if (last > first && end == Start(last))
                last--;
            busy++;
            for (int n = first; n <= last; n++)
            {
                string old = Line(n), now = edit(old);
                if (now != old)
                {
                    box.Select(Start(n), old.Length);
                    SetSelected(now);
                }
            }
            box.Select(Start(first), Start(last) + Line(last).Length - Start(first));
            Format(first, last);
            busy--;
            Events?.Changed();
        }

        /// <summary>Sets the text font; all text takes it but keeps its colours (setting box.Font would lose them under
        /// Mono).</summary>
        private void Font(string name, float size, FontStyle style, int charset)
        {
            textFont = new Font(name, size, style, GraphicsUnit.Point, (byte)charset);
            unkerned.Add(textFont.GetHashCode());
            busy++;
            int ss = box.SelectionStart, sl = box.SelectionLength;
            if (box.TextLength == 0)
                box.Font = textFont;
            box.SelectAll();
            box.SelectionFont = textFont;
            // Mono keeps the old line layout for the caret after a font change over the text (a click past a
            // line's end then types on the next line, or fails): the text is read back in as RTF to lay it out anew.
            int length = box.TextLength;
            box.Rtf = box.Rtf;
            if (box.TextLength > length)
            {
                box.Select(length, box.TextLength - length);
                box.SelectedText = "";
            }
            box.Select(ss, sl);
            busy--;
            margin.Invalidate();
        }

        private void Font(FontStyle bit, bool on)
        {
            Font(textFont.Name, textFont.SizeInPoints, on ? textFont.Style | bit : textFont.Style & ~bit, textFont.GdiCharSet);
        }

        // ---- _DProgedit properties ----

        public short IndentLeft { get; set; }
        public short IndentTop { get; set; }
        public short InsertMode { get; set; }
        public short MousePointer { get; set; }
        public short TabSize { get; set; } = 4;
        public bool FunctionSeparators { get; set; }
        public bool AutoIndent { get; set; }
        public bool DoubleClickSelects { get; set; } = true;
        public string SyntaxHelpFontName { get; set; } = "";

        public int SelStart
        {
            get { return box.SelectionStart; }
            set { box.Select(value, 0); }
        }

        public string SelText
        {
            get { return box.SelectedText.Replace("\r\n", "\n").Replace("\n", "\r\n"); }
            set { Insert(value, false); }
        }

        string P.Text
        {
            get { return string.Join("\r\n", Enumerable.Range(1, Count).Select(Line)); }
            set { SetAll(value); Events?.Changed(); }
        }

        bool P.Enabled
        {
            get { return Enabled; }
            set { Enabled = value; }
        }

        short P.BorderStyle
        {
            get { return (short)(BorderStyle == System.Windows.Forms.BorderStyle.None ? 0 : 1); }
            set { BorderStyle = value == 0 ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public bool MarginIndicator
        {
            get { return margin.Visible; }
            set { margin.Visible = value; }
        }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; box.BackColor = SystemColors.Window; }
        }

        public string FontName
        {
            get { return textFont.Name; }
            set { Font(value, textFont.SizeInPoints, textFont.Style, textFont.GdiCharSet); }
        }

        public int FontSize
        {
            get { return (int)textFont.SizeInPoints; }
            set { Font(textFont.Name, value, textFont.Style, textFont.GdiCharSet); }
        }

        public bool FontBold
        {
            get { return textFont.Bold; }
            set { Font(FontStyle.Bold, value); }
        }

        public bool FontItalic
        {
            get { return textFont.Italic; }
            set { Font(FontStyle.Italic, value); }
        }

        public short FontCharSet
        {
            get { return textFont.GdiCharSet; }
            set { Font(textFont.Name, textFont.SizeInPoints, textFont.Style, value); }
        }

        /// <summary>0 for no limit; beyond it the oldest lines are dropped.</summary>
        public int MaxLineCount
        {
            get { return maxLineCount; }
            set { maxLineCount = value; Trim(); }
        }

        public bool UndoEnabled
        {
            get { return undoEnabled; }
            set { undoEnabled = value; if (!value) ClearUndo(); }
        }

        // ---- _DProgedit methods ----

        string E.GetLine(int LineNumber)
        {
            return Line(LineNumber == -1 ? CurLine : LineNumber);
        }

        int E.GetLineCount()
        {
            return Count;
        }

        void E.GetCurrLineCol(ref int LineNumber, ref int ColumnNumber)
        {
            LineNumber = CurLine;
            ColumnNumber = box.SelectionStart - Start(LineNumber) + 1;
        }

        void E.SetCurrLineCol(int LineNumber, int ColumnNumber)
        {
            int n = Math.Max(1, Math.Min(LineNumber, Count));
            box.Select(Start(n) + Math.Max(0, Math.Min(ColumnNumber - 1, Line(n).Length)), 0);
            box.ScrollToCaret();
        }

        void E.SetBreakpoint(int LineNumber, bool Enabled) { Mark(LineNumber, BreakMark, Enabled); }
        void E.SetStepPoint(int LineNumber, bool Enabled) { Mark(LineNumber, StepMark, Enabled); }
        void E.SetExecPoint(int LineNumber, bool Enabled) { Mark(LineNumber, ExecMark, Enabled); }
        void E.SetCallPoint(int LineNumber, bool Enabled) { Mark(LineNumber, CallMark, Enabled); }
        void E.SetErrorPoint(int LineNumber, bool Enabled) { Mark(LineNumber, ErrorMark, Enabled); }
        bool E.IsBreakPoint(int LineNumber) { return Has(LineNumber, BreakMark); }
        void E.ToggleBreakPoint() { Toggle(CurLine); }

        void E.ClearAllBreakPoints()
        {
            foreach (int n in marks.Keys.ToList())
                Mark(n, BreakMark, false);
        }

        /// <summary>Fills the caller's array (64 slots when it passes none) with the breakpoint lines, 0 in the slots
        /// left over; returns how many there are.</summary>
        int E.GetBreakPoints(ref object LineNumbers)
        {
            int[] a = LineNumbers as int[] ?? new int[64];
            Array.Clear(a, 0, a.Length);
            int i = 0;
            foreach (int n in marks.Keys.Where(n => Has(n, BreakMark)).OrderBy(n => n))
                if (i < a.Length)
                    a[i++] = n;
            LineNumbers = a;
            return i;
        }

        void E.Load(ref string FileName)
        {
            SetAll(File.ReadAllText(FileName, fileEncoding));
        }

        /// <summary>0 when saved, 1 when the file could not be written.</summary>
        int E.Save(ref string FileName)
        {
            try
            {
                File.WriteAllText(FileName, ((P)this).Text, fileEncoding);
                return 0;
            }
            catch (IOException)
            {
                return 1;
            }
            catch (UnauthorizedAccessException)
            {
                return 1;
            }
        }

        void E.Refresh()
        {
            Refresh();
        }

        void E.InsertLineAfter(int LineNumber)
        {
            busy++;
            int ss = box.SelectionStart, sl = box.SelectionLength, at = LineNumber >= Count ? box.TextLength : Start(LineNumber + 1);
            box.Select(at, 0);
            SetSelected("\n");
            box.Select(ss + (at <= ss && at < box.TextLength - 1 ? 1 : 0), sl);
            if (LineNumber >= Count - 1)
                box.Select(box.TextLength, 0);
            lineCount = Count;
            ShiftLines(LineNumber, 1);
            Trim();
            busy--;
            Events?.Changed();
        }

        void E.SelectAll() { box.SelectAll(); }
        bool E.TextSelected() { return box.SelectionLength > 0; }

        void E.CopySelection()
        {
            if (box.SelectionLength > 0)
                Clipboard.SetText(((P)this).SelText);
        }

        void E.CutSelection()
        {
            if (box.ReadOnly || box.SelectionLength == 0)
                return;
            ((E)this).CopySelection();
            Insert("", false);
        }

        void E.CutNoClipboard()
        {
            if (!box.ReadOnly)
                Insert("", false);
        }

        void E.Paste()
        {
            if (!box.ReadOnly && Clipboard.ContainsText())
                Insert(Clipboard.GetText(), false);
        }

        void E.ReplaceSelection(string ReplaceText)
        {
            if (!box.ReadOnly)
                Insert(ReplaceText, false);
        }

        void E.SetLine(int LineNumber, string NewLine)
        {
            if (LineNumber < 1 || LineNumber > Count)
                return;
            busy++;
            Render(LineNumber, markup.Replace(NewLine ?? "", ""));
            Format(LineNumber, LineNumber);
            busy--;
            Events?.Changed();
        }

        void E.SetFLine(int LineNumber, string NewFLine, bool AllowUndo)
        {
            Render(LineNumber, NewFLine);
        }

        /// <summary>Searches forward from the 1-based line and column, as the program does (Direction 1); on a match
        /// they give its start.</summary>
        bool E.Find(string TextToFind, ref int LineNumber, ref int ColumnNumber, bool WholeWordOnly, bool MatchCase, short Direction, bool SelectAndShow)
        {
            if (string.IsNullOrEmpty(TextToFind))
                return false;
            StringComparison cmp = MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (int n = Math.Max(LineNumber, 1), c = Math.Max(ColumnNumber, 1) - 1; n <= Count; n++, c = 0)
            {
                string t = Line(n);
                for (int i = c; i <= t.Length && (i = t.IndexOf(TextToFind, i, cmp)) >= 0; i++)
                {
                    int j = i + TextToFind.Length;
                    if (WholeWordOnly && ((i > 0 && IsWordChar(t[i - 1])) || (j < t.Length && IsWordChar(t[j]))))
                        continue;
                    LineNumber = n;
                    ColumnNumber = i + 1;
                    if (SelectAndShow)
                    {
                        box.Select(Start(n) + i, TextToFind.Length);
                        box.ScrollToCaret();
                    }
                    return true;
                }
            }
            return false;
        }

        bool E.IsIndentEnabled() { return !box.ReadOnly; }

        void E.Indent(bool Forward)
        {
            int tab = Math.Max(1, (int)TabSize);
            EachSelectedLine(t => Forward ? "\t" + t : t.StartsWith("\t") ? t.Substring(1) : t.Substring(t.Length - t.TrimStart(' ').Length > tab ? tab : t.Length - t.TrimStart(' ').Length));
        }

        void E.CommentBlock(bool AddComments)
        {
            EachSelectedLine(t => AddComments ? "'" + t : t.TrimStart(' ', '\t').StartsWith("'") ? t.Remove(t.IndexOf('\''), 1) : t);
        }

        void E.DeleteAllLines()
        {
            busy++;
            box.Clear();
            lines = null;
            ClearUndo();
            marks.Clear();
            errors.Clear();
            dirtyFrom = dirtyTo = -1;
            lineCount = 1;
            busy--;
            margin.Invalidate();
        }

        void E.Undo() { UndoFrom(undos, redos); }
        void E.Redo() { UndoFrom(redos, undos); }
        bool E.CanUndo() { return undoEnabled && undos.Count > 0; }
        bool P.CanRedo() { return undoEnabled && redos.Count > 0; }
        void E.ReFormat() { Format(1, Count); }
        void E.FormatCurrLine() { Format(CurLine, CurLine); }
        void E.UnSelect() { box.Select(box.SelectionStart, 0); }
        int E.GetPhysicalLineNumber(int UserLineNumber) { return UserLineNumber; }

        void E.AppendText(string TextToAppend)
        {
            box.Select(box.TextLength, 0);
            Insert(TextToAppend, true);
            box.ScrollToCaret();
        }

        void P.AppendLine(string TextToAppend)
        {
            ((E)this).AppendText(TextToAppend + "\r\n");
        }

        void E.CaretToMiddle()
        {
            busy++;
            int ss = box.SelectionStart, sl = box.SelectionLength;
            int half = box.ClientSize.Height / Math.Max(1, textFont.Height) / 2, target = Math.Min(Count, CurLine + half);
            box.Select(0, 0);
            box.ScrollToCaret();
            box.Select(Start(target), 0);
            box.ScrollToCaret();
            box.Select(ss, sl);
            busy--;
            margin.Invalidate();
        }

        string E.GetWordAtCaret()
        {
            return WordAt(CurLine, box.SelectionStart - Start(CurLine));
        }

        string E.GetWordAtCursor(ref int LineNumber, ref int Column)
        {
            int i = box.GetCharIndexFromPosition(box.PointToClient(Cursor.Position));
            LineNumber = box.GetLineFromCharIndex(i) + 1;
            Column = i - Start(LineNumber) + 1;
            return WordAt(LineNumber, Column - 1);
        }

        void E.ShowSyntaxHelp(int LineNumber, int Column, string Keyword, string Text, int Flags, int ParamNumber)
        {
            Point p = box.GetPositionFromCharIndex(Start(Math.Max(1, Math.Min(LineNumber, Count))) + Math.Max(0, Column - 1));
            help.Show(Text ?? Keyword ?? "", box, p.X, p.Y + textFont.Height);
        }

        void E.CloseSyntaxHelp() { help.Hide(box); }
        void E.RefreshSyntaxHelp() { }

        /// <summary>A list of Items (or, when Items is no string array, NumOfItems entries asked for through
        /// LoadSyntaxListItem) at the caret, with a choice of lists above it when ComboItems are given (each list
        /// asked for through GetSyntaxListItems). The chosen entry replaces the word left of the caret and is
        /// reported through SyntaxListSelected.</summary>
        void E.ShowSyntaxList(int LineNumber, int Column, int NumOfItems, object Items, string FirstItem, int NumOfComboItems, object ComboItems, string FirstComboItem)
        {
            ((E)this).CloseSyntaxList();
            Point p = box.GetPositionFromCharIndex(Start(Math.Max(1, Math.Min(LineNumber, Count))) + Math.Max(0, Column - 1));
            p.Offset(box.Left, box.Top + textFont.Height);
            syntaxList = new ListBox { IntegralHeight = false, Width = 180, Height = 120, Font = box.Font };
            string[] items = Items as string[];
            if (items == null)
            {
                items = new string[Math.Max(0, NumOfItems)];
                for (short i = 0; i < items.Length; i++)
                    Events?.LoadSyntaxListItem(i, ref items[i]);
            }
            syntaxList.Items.AddRange(items.Take(items.Length).Where(s => s != null).ToArray<object>());
            syntaxList.SelectedIndex = syntaxList.Items.IndexOf(FirstItem ?? "");
            if (ComboItems is string[] lists && NumOfComboItems > 0)
            {
                syntaxLists = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180, Location = p };
                syntaxLists.Items.AddRange(lists.Take(NumOfComboItems).ToArray<object>());
                syntaxLists.SelectedIndex = syntaxLists.Items.IndexOf(FirstComboItem ?? "");
                syntaxLists.SelectionChangeCommitted += (s, e) =>
                {
                    object list = null;
                    Events?.GetSyntaxListItems(syntaxLists.Text, ref list);
                    syntaxList.Items.Clear();
                    if (list is string[] names)
                        syntaxList.Items.AddRange(names.ToArray<object>());
                };
                Controls.Add(syntaxLists);
                syntaxLists.BringToFront();
                p.Offset(0, syntaxLists.Height);
            }
            syntaxList.Location = p;
            syntaxList.DoubleClick += (s, e) => ChooseSyntaxItem();
            syntaxList.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                    ChooseSyntaxItem();
                else if (e.KeyCode == Keys.Escape)
                    ((E)this).CloseSyntaxList();
            };
            Controls.Add(syntaxList);
            syntaxList.BringToFront();
            syntaxList.Focus();
        }

        private void ChooseSyntaxItem()
        {
            string item = syntaxList.SelectedItem as string;
            ((E)this).CloseSyntaxList();
            box.Focus();
            if (item == null)
                return;
            int n = CurLine, col = box.SelectionStart - Start(n), a = col;
            string t = Line(n);
            while (a > 0 && IsWordChar(t[a - 1]))
                a--;
            box.Select(Start(n) + a, col - a);
            Insert(item, false);
            Events?.SyntaxListSelected(item);
        }

        void E.CloseSyntaxList()
        {
            syntaxList?.Dispose();
            syntaxLists?.Dispose();
            syntaxList = null;
            syntaxLists = null;
        }

        void E.InputChar(int nChar)
        {
            if (!box.ReadOnly)
                Insert(((char)nChar).ToString(), false);
        }

        void E.GetErrorInfo(int LineNumber, ref int ErrorNumber, ref int ErrorLine, ref string ErrorProgram)
        {
            Tuple<int, int, string> info;
            if (!errors.TryGetValue(LineNumber == -1 ? CurLine : LineNumber, out info))
                info = Tuple.Create(0, 0, "");
            ErrorNumber = info.Item1;
            ErrorLine = info.Item2;
            ErrorProgram = info.Item3;
        }

        void E.SetErrorInfo(int LineNumber, int ErrorNumber, int ErrorLine, string ErrorProgram)
        {
            errors[LineNumber == -1 ? CurLine : LineNumber] = Tuple.Create(ErrorNumber, ErrorLine, ErrorProgram ?? "");
        }

        void E.Test() { }
        void E.AboutBox() { }

        int P.EncryptLoad(string FileName, string Password)
        {
            throw new NotSupportedException("EncryptLoad");
        }

        int P.EncryptSave(string FileName, string Password)
        {
            throw new NotSupportedException("EncryptSave");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                help.Dispose();
            base.Dispose(disposing);
        }
    }
}
