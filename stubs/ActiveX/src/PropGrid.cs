// Stand-in for the property grid ActiveX control (CLSID b91033d9-…, interface PropGridLibSh._DPropGrid): a
// two-column name/value grid drawn by hand with one editor over the current row's value. Property numbers are
// 0-based in AddProperty order; drop-down rows ask for their choices through LoadPropChoice, every edit is
// checked through VerifyChoice, and ellipsis rows raise BtnClick.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PropGridLibSh;

namespace ActiveX
{
    internal sealed class PropGrid : OcxControl<_DPropGridEvents>, _DPropGrid
    {
        private sealed class Prop
        {
            public string Name, Value, UserValue = "", Units = "", ToolTip = "", Special = "";
            public pgValueStyle Style;
            public pgEditStyle Edit;
            public int Choices, MaxChars, Decimals, Color;
            public double Increment = 1;
            public Color NameColor = SystemColors.WindowText, ValueColor = SystemColors.WindowText;
        }

        private readonly List<Prop> props = new List<Prop>();
        private readonly VScrollBar scroll = new VScrollBar { Dock = DockStyle.Right, Visible = false };
        private readonly TextBox edit = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None, Visible = false };
        private readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
        private readonly NumericUpDown spin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, BorderStyle = System.Windows.Forms.BorderStyle.None, Visible = false };
        private readonly Button ellipsis = new Button { Text = "...", Visible = false, TabStop = false };
        private Control editor;
        private Font titleFont;
        private string nameTitle = "", valueTitle = "";
        private int row = -1, rowHeight, nameWidth = 100;
        private bool redraw = true, nameHighLight = true, showUnits, integralHeight, allowColumnSizing, sizing, loading;

        public PropGrid()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            titleFont = Font;
            rowHeight = Font.Height + 4;
            Controls.AddRange(new Control[] { scroll, edit, combo, spin, ellipsis });
            scroll.ValueChanged += (s, e) => { PlaceEditor(); Repaint(); };
            edit.KeyPress += (s, e) => e.Handled = !Allowed(props[row], e.KeyChar);
            edit.Leave += (s, e) => { if (editor == edit) Commit(); };
            combo.DropDown += (s, e) => LoadChoices();
            combo.SelectionChangeCommitted += (s, e) => Commit();
            spin.ValueChanged += (s, e) => { if (!loading) Commit(); };
            ellipsis.Click += (s, e) => Events?.BtnClick(row);
            foreach (Control c in new Control[] { this, edit, combo, spin })
            {
                Forward(c, (b, sh, x, y) => Events?.MouseDown(b, sh, x, y), (b, sh, x, y) => { }, (b, sh, x, y) => Events?.MouseUp(b, sh, x, y));
                c.KeyDown += OnKeyDownEvent;
                c.KeyPress += OnKeyPressEvent;
                c.KeyUp += (s, e) => { short k = (short)e.KeyCode; Events?.KeyUp(ref k, Shift()); };
            }
        }

        private int Header { get { return rowHeight; } }

        private int Top0 { get { return scroll.Visible ? scroll.Value : 0; } }

        private int RowsFit { get { return Math.Max(0, (ClientSize.Height - Header) / rowHeight); } }

        private Rectangle ValueRect(int r)
        {
            return new Rectangle(nameWidth + 1, Header + (r - Top0) * rowHeight + 1, ClientSize.Width - (scroll.Visible ? scroll.Width : 0) - nameWidth - 1, rowHeight - 1);
        }

        private void Repaint()
        {
            if (redraw)
                Invalidate();
        }

        private void Relayout()
        {
            int hidden = props.Count - RowsFit;
            scroll.Visible = hidden > 0;
            if (hidden > 0)
            {
                scroll.Maximum = props.Count - 1;
                scroll.LargeChange = Math.Max(1, RowsFit);
            }
            PlaceEditor();
            Repaint();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Relayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!redraw)
                return;
            Graphics g = e.Graphics;
            int w = ClientSize.Width - (scroll.Visible ? scroll.Width : 0);
            g.FillRectangle(SystemBrushes.Control, 0, 0, w, Header);
            TextRenderer.DrawText(g, nameTitle, titleFont, new Rectangle(2, 0, nameWidth - 2, Header), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, valueTitle, titleFont, new Rectangle(nameWidth + 2, 0, w - nameWidth - 2, Header), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            for (int r = Top0, y = Header; r < props.Count && y < ClientSize.Height; r++, y += rowHeight)
            {
                Prop p = props[r];
                Color nameColor = p.NameColor;
                if (r == row && nameHighLight)
                {
                    g.FillRectangle(SystemBrushes.Highlight, 0, y, nameWidth, rowHeight);
                    nameColor = SystemColors.HighlightText;
                }
                TextRenderer.DrawText(g, p.Name, Font, new Rectangle(2, y, nameWidth - 2, rowHeight), nameColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                string value = showUnits && p.Units.Length > 0 ? p.Value + " " + p.Units : p.Value;
                TextRenderer.DrawText(g, value, Font, new Rectangle(nameWidth + 2, y, w - nameWidth - 2, rowHeight), p.ValueColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                g.DrawLine(SystemPens.ControlLight, 0, y + rowHeight - 1, w, y + rowHeight - 1);
            }
            g.DrawLine(SystemPens.ControlDark, 0, Header - 1, w, Header - 1);
            g.DrawLine(SystemPens.ControlDark, nameWidth, 0, nameWidth, Math.Min(ClientSize.Height, Header + (props.Count - Top0) * rowHeight));
        }

        private int RowAt(int y)
        {
            int r = y < Header ? -1 : Top0 + (y - Header) / rowHeight;
            return r < props.Count ? r : -1;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (allowColumnSizing && Math.Abs(e.X - nameWidth) <= 2)
            {
                sizing = true;
                return;
            }
            int r = RowAt(e.Y);
            if (r >= 0 && Commit())
            {
                SelectRow(r);
                Events?.Click();
                ShowEditor();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (sizing)
                NameColumnWidth = e.X;
            Cursor = sizing || (allowColumnSizing && Math.Abs(e.X - nameWidth) <= 2) ? Cursors.VSplit : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            sizing = false;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Events?.DblClick();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return (keyData & Keys.KeyCode) == Keys.Up || (keyData & Keys.KeyCode) == Keys.Down || base.IsInputKey(keyData);
        }

        private void OnKeyDownEvent(object sender, KeyEventArgs e)
        {
            short k = (short)e.KeyCode;
            Events?.KeyDown(ref k, Shift());
            if (k == 0)
                e.Handled = e.SuppressKeyPress = true;
            else if ((k == (short)Keys.Up || k == (short)Keys.Down) && !(sender is ComboBox && combo.DroppedDown) && !(sender is NumericUpDown))
            {
                int r = row + (k == (short)Keys.Up ? -1 : 1);
                if (r >= 0 && r < props.Count && Commit())
                {
                    SelectRow(r);
                    Events?.Click();
                    ShowEditor();
                }
                e.Handled = true;
            }
            else if (k == (short)Keys.Return && sender != this)
                Commit();
        }

        private void OnKeyPressEvent(object sender, KeyPressEventArgs e)
        {
            short k = (short)e.KeyChar;
            Events?.KeyPress(ref k);
            if (k == 0)
                e.Handled = true;
        }

        /// <summary>The edit style's characters plus the row's special characters pass; an alphanumeric row with no
        /// special characters takes any character.</summary>
        private static bool Allowed(Prop p, char c)
        {
            if (char.IsControl(c))
                return true;
            if (p.Special.IndexOf(c) >= 0)
                return true;
            switch (p.Edit)
            {
                case pgEditStyle.pgEditAlphaNumeric:
                    return p.Special.Length == 0 || char.IsLetterOrDigit(c);
                case pgEditStyle.pgEditPosInteger:
                    return char.IsDigit(c);
                case pgEditStyle.pgEditPosNegInteger:
                    return char.IsDigit(c) || c == '-';
                case pgEditStyle.pgEditPosFloat:
                    return char.IsDigit(c) || c == '.';
                case pgEditStyle.pgEditPosNegFloat:
                    return char.IsDigit(c) || c == '.' || c == '-';
            }
            return false;
        }

        private void SelectRow(int r)
        {
            HideEditor();
            row = r;
            if (r >= 0 && scroll.Visible)
            {
                if (r < scroll.Value)
                    scroll.Value = r;
                else if (r >= scroll.Value + RowsFit)
                    scroll.Value = Math.Min(r - RowsFit + 1, scroll.Maximum);
            }
            Repaint();
        }

        private void HideEditor()
        {
            if (editor != null)
                editor.Visible = false;
            ellipsis.Visible = false;
            editor = null;
        }

        private void ShowEditor(bool focus = true)
        {
            HideEditor();
            if (row < 0 || !Enabled)
                return;
            Prop p = props[row];
            loading = true;
            switch (p.Style)
            {
                case pgValueStyle.pgStyleEdit:
                    edit.MaxLength = p.MaxChars > 0 ? p.MaxChars : 32767;
                    edit.Text = p.Value;
                    editor = edit;
                    break;
                case pgValueStyle.pgStyleDropDown:
                    LoadChoices();
                    editor = combo;
                    break;
                case pgValueStyle.pgStyleNumericUpDown:
                    spin.DecimalPlaces = p.Decimals;
                    spin.Increment = (decimal)p.Increment;
                    decimal v;
                    spin.Value = decimal.TryParse(p.Value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : 0;
                    editor = spin;
                    break;
                case pgValueStyle.pgStyleEllipsesButton:
                    ellipsis.Visible = true;
                    break;
            }
            loading = false;
            PlaceEditor();
            if (editor != null)
            {
                editor.Visible = true;
                if (focus)
                    editor.Focus();
            }
        }

        private void LoadChoices()
        {
            Prop p = props[row];
            bool wasLoading = loading;
            loading = true;
            combo.Items.Clear();
            for (int i = 0; i < p.Choices; i++)
            {
                string choice = "";
                Events?.LoadPropChoice(row, i, ref choice);
                combo.Items.Add(choice ?? "");
            }
            // The value stays in view even before the host has given the row its choices.
            if (p.Value.Length > 0 && combo.Items.IndexOf(p.Value) < 0)
                combo.Items.Insert(0, p.Value);
            combo.SelectedIndex = combo.Items.IndexOf(p.Value);
            loading = wasLoading;
        }

        private void PlaceEditor()
        {
            if (row < 0 || row < Top0 || row >= Top0 + RowsFit)
            {
                if (editor != null)
                    editor.Visible = false;
                ellipsis.Visible = false;
                return;
            }
            Rectangle r = ValueRect(row);
            if (props[row].Style == pgValueStyle.pgStyleEllipsesButton)
            {
                ellipsis.Bounds = new Rectangle(r.Right - r.Height, r.Top, r.Height, r.Height);
                ellipsis.Visible = true;
            }
            if (editor != null)
            {
                editor.Font = Font;
                editor.Bounds = r;
                editor.Visible = true;
            }
        }

        /// <summary>Puts the editor's text through VerifyChoice; a refused value goes back to the old one.</summary>
        private bool Commit()
        {
            if (editor == null || loading || row < 0)
                return true;
            Prop p = props[row];
            string text = editor == spin ? spin.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : editor == combo ? combo.SelectedItem as string ?? p.Value : edit.Text;
            if (text == p.Value)
                return true;
            bool ok = true;
            Events?.VerifyChoice(row, text, ref ok);
            if (ok)
                p.Value = text;
            else
            {
                loading = true;
                if (editor == combo)
                    combo.SelectedIndex = combo.Items.IndexOf(p.Value);
                else if (editor == edit)
                    edit.Text = p.Value;
                loading = false;
            }
            Repaint();
            return ok;
        }

        private Font MakeFont(string name, float size, bool bold, short charset)
        {
            return new Font(name, size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point, (byte)charset);
        }

        public string FontName
        {
            get { return Font.Name; }
            set { Font = MakeFont(value, Font.SizeInPoints, Font.Bold, Font.GdiCharSet); Relayout(); }
        }

        public int FontSize
        {
            get { return (int)Font.SizeInPoints; }
            set { Font = MakeFont(Font.Name, value, Font.Bold, Font.GdiCharSet); Relayout(); }
        }

        public bool FontBold
        {
            get { return Font.Bold; }
            set { Font = MakeFont(Font.Name, Font.SizeInPoints, value, Font.GdiCharSet); Relayout(); }
        }

        public short FontCharset
        {
            get { return Font.GdiCharSet; }
            set { Font = MakeFont(Font.Name, Font.SizeInPoints, Font.Bold, value); Relayout(); }
        }

        public string TitleFontName
        {
            get { return titleFont.Name; }
            set { titleFont = MakeFont(value, titleFont.SizeInPoints, titleFont.Bold, titleFont.GdiCharSet); Repaint(); }
        }

        public int TitleFontSize
        {
            get { return (int)titleFont.SizeInPoints; }
            set { titleFont = MakeFont(titleFont.Name, value, titleFont.Bold, titleFont.GdiCharSet); Repaint(); }
        }

        public bool TitleFontBold
        {
            get { return titleFont.Bold; }
            set { titleFont = MakeFont(titleFont.Name, titleFont.SizeInPoints, value, titleFont.GdiCharSet); Repaint(); }
        }

        public short TitleFontCharset
        {
            get { return titleFont.GdiCharSet; }
            set { titleFont = MakeFont(titleFont.Name, titleFont.SizeInPoints, titleFont.Bold, value); Repaint(); }
        }

        public int RowHeight
        {
            get { return rowHeight; }
            set { rowHeight = Math.Max(1, value); Relayout(); }
        }

        public string NameTitle
        {
            get { return nameTitle; }
            set { nameTitle = value ?? ""; Repaint(); }
        }

        public string ValueTitle
        {
            get { return valueTitle; }
            set { valueTitle = value ?? ""; Repaint(); }
        }

        /// <summary>The current row, -1 for none.</summary>
        public int Row
        {
            get { return row; }
            set
            {
                if (value < -1 || value >= props.Count)
                    throw new ArgumentOutOfRangeException("Row");
                SelectRow(value);
                ShowEditor(ContainsFocus);
            }
        }

        public bool AllowRedraw
        {
            get { return redraw; }
            set { redraw = value; if (value) Relayout(); }
        }

        public bool NameHighLight
        {
            get { return nameHighLight; }
            set { nameHighLight = value; Repaint(); }
        }

        short _DPropGrid.BorderStyle
        {
            get { return (short)(BorderStyle == System.Windows.Forms.BorderStyle.None ? 0 : 1); }
            set { BorderStyle = value == 0 ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public bool IntegralHeight
        {
            get { return integralHeight; }
            set { integralHeight = value; }
        }

        public bool ShowUnits
        {
            get { return showUnits; }
            set { showUnits = value; Repaint(); }
        }

        public bool AllowColumnSizing
        {
            get { return allowColumnSizing; }
            set { allowColumnSizing = value; }
        }

        public int NameColumnWidth
        {
            get { return nameWidth; }
            set { nameWidth = Math.Max(10, Math.Min(value, ClientSize.Width - 10)); PlaceEditor(); Repaint(); }
        }

        /// <summary>Rows shown at once; setting it sizes the hosting control to that many rows.</summary>
        public int VisibleRows
        {
            get { return RowsFit; }
            set
            {
                Control host = Parent ?? this;
                host.Height += Header + value * rowHeight - ClientSize.Height;
            }
        }

        public void AboutBox()
        {
        }

        public void AddProperty(string PropertyName, string Value, pgValueStyle ValueStyle)
        {
            props.Add(new Prop { Name = PropertyName ?? "", Value = Value ?? "", Style = ValueStyle });
            Relayout();
        }

        public void RemoveProperty(int PropNum)
        {
            props.RemoveAt(PropNum);
            if (row >= props.Count || row == PropNum)
                SelectRow(-1);
            else if (row > PropNum)
                SelectRow(row - 1);
            Relayout();
        }

        public void RemoveLastProperty()
        {
            RemoveProperty(props.Count - 1);
        }

        public void RemoveAllProps()
        {
            SelectRow(-1);
            props.Clear();
            Relayout();
        }

        public void ClearAllValues()
        {
            foreach (Prop p in props)
                p.Value = "";
            ShowEditor(ContainsFocus);
            Repaint();
        }

        /// <summary>Commits a pending edit; false when VerifyChoice refused it.</summary>
        public bool ValidateEdit()
        {
            return Commit();
        }

        public string get_Value(int PropNum)
        {
            return props[PropNum].Value;
        }

        public void set_Value(int PropNum, string p1)
        {
            props[PropNum].Value = p1 ?? "";
            if (PropNum == row)
                ShowEditor(ContainsFocus);
            Repaint();
        }

        public pgValueStyle get_ValueStyle(int PropNum)
        {
            return props[PropNum].Style;
        }

        public void set_ValueStyle(int PropNum, pgValueStyle p1)
        {
            props[PropNum].Style = p1;
            if (PropNum == row)
                ShowEditor(ContainsFocus);
            Repaint();
        }

        public pgEditStyle get_ValueEditStyle(int PropNum)
        {
            return props[PropNum].Edit;
        }

        public void set_ValueEditStyle(int PropNum, pgEditStyle p1)
        {
            props[PropNum].Edit = p1;
        }

        public int get_Choices(int PropNum)
        {
            return props[PropNum].Choices;
        }

        public void set_Choices(int PropNum, int p1)
        {
            props[PropNum].Choices = p1;
        }

        public int get_ValueMaxChars(int PropNum)
        {
            return props[PropNum].MaxChars;
        }

        public void set_ValueMaxChars(int PropNum, int p1)
        {
            props[PropNum].MaxChars = p1;
        }

        public string get_ValueSpecialChars(int PropNum)
        {
            return props[PropNum].Special;
        }

        public void set_ValueSpecialChars(int PropNum, string p1)
        {
            props[PropNum].Special = p1 ?? "";
        }

        public uint get_NameForeColor(int PropNum)
        {
            return (uint)ColorTranslator.ToOle(props[PropNum].NameColor);
        }

        public void set_NameForeColor(int PropNum, uint p1)
        {
            props[PropNum].NameColor = ColorTranslator.FromOle((int)p1);
            Repaint();
        }

        public uint get_ValueForeColor(int PropNum)
        {
            return (uint)ColorTranslator.ToOle(props[PropNum].ValueColor);
        }

        public void set_ValueForeColor(int PropNum, uint p1)
        {
            props[PropNum].ValueColor = ColorTranslator.FromOle((int)p1);
            Repaint();
        }

        public int get_ValueColor(int PropNum)
        {
            return props[PropNum].Color;
        }

        public void set_ValueColor(int PropNum, int p1)
        {
            props[PropNum].Color = p1;
        }

        public string get_UserValue(int PropNum)
        {
            return props[PropNum].UserValue;
        }

        public void set_UserValue(int PropNum, string p1)
        {
            props[PropNum].UserValue = p1 ?? "";
        }

        public string get_ValueUnits(int PropNum)
        {
            return props[PropNum].Units;
        }

        public void set_ValueUnits(int PropNum, string p1)
        {
            props[PropNum].Units = p1 ?? "";
            Repaint();
        }

        public double get_ValueIncrement(int PropNum)
        {
            return props[PropNum].Increment;
        }

        public void set_ValueIncrement(int PropNum, double p1)
        {
            props[PropNum].Increment = p1;
        }

        public int get_ValueDecimalPlaces(int PropNum)
        {
            return props[PropNum].Decimals;
        }

        public void set_ValueDecimalPlaces(int PropNum, int p1)
        {
            props[PropNum].Decimals = p1;
        }

        public string get_ValueToolTipText(int PropNum)
        {
            return props[PropNum].ToolTip;
        }

        public void set_ValueToolTipText(int PropNum, string p1)
        {
            props[PropNum].ToolTip = p1 ?? "";
        }
    }
}
