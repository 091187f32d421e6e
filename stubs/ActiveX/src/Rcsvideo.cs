// Stand-in for the video display ActiveX control (CLSID c4b83c5f-…, interface DorteZo._DRcsvideo): a plain
// surface with a window handle and client rectangle for the vision code, raising the paint, erase, mouse and
// key events. It shows no picture of its own.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ActiveX
{
    internal sealed class Rcsvideo : OcxControl<DorteZo._DRcsvideoEvents>, DorteZo._DRcsvideo
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText = "";
        private bool showToolTip;

        public Rcsvideo()
        {
            SetStyle(ControlStyles.Selectable | ControlStyles.ResizeRedraw, true);
            BackColor = Color.Black;
            Forward(this, (b, s, x, y) => Events?.MouseDown(b, s, x, y), (b, s, x, y) => Events?.MouseMove(b, s, x, y), (b, s, x, y) => Events?.MouseUp(b, s, x, y));
        }

        public bool PaintBackground { get; set; } = true;

        public int hWnd
        {
            get { return Handle.ToInt32(); }
            set { }
        }

        uint DorteZo._DRcsvideo.BackColor
        {
            get { return (uint)ColorTranslator.ToOle(BackColor); }
            set { BackColor = ColorTranslator.FromOle((int)value); }
        }

        short DorteZo._DRcsvideo.BorderStyle
        {
            get { return (short)(BorderStyle == BorderStyle.None ? 0 : 1); }
            set { BorderStyle = value == 0 ? BorderStyle.None : BorderStyle.FixedSingle; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value ?? ""; toolTip.SetToolTip(this, showToolTip ? toolTipText : null); }
        }

        public bool ShowToolTip
        {
            get { return showToolTip; }
            set { showToolTip = value; ToolTipText = toolTipText; }
        }

        public int ClientLeft
        {
            get { return ClientRectangle.Left; }
            set { }
        }

        public int ClientTop
        {
            get { return ClientRectangle.Top; }
            set { }
        }

        public int ClientWidth
        {
            get { return ClientRectangle.Width; }
            set { ClientSize = new Size(value, ClientSize.Height); }
        }

        public int ClientHeight
        {
            get { return ClientRectangle.Height; }
            set { ClientSize = new Size(ClientSize.Width, value); }
        }

        /// <summary>0 is the arrow; the vision tools' cursors (1 and up) show as a cross.</summary>
        public void SetCursor(int handle)
        {
            Cursor = handle == 0 ? Cursors.Default : Cursors.Cross;
        }

        public void AboutBox()
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (PaintBackground)
                base.OnPaintBackground(e);
            Events?.EraseBackground();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Events?.Paint();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Events?.Click();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Events?.DblClick();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            short k = (short)e.KeyCode;
            Events?.KeyDown(ref k, Shift());
            e.Handled = k == 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            short k = (short)e.KeyChar;
            Events?.KeyPress(ref k);
            e.Handled = k == 0;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            short k = (short)e.KeyCode;
            Events?.KeyUp(ref k, Shift());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
