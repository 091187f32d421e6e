/*
 * Draws overlay shapes and text (lines, crosses, circles, rectangles, rotated boxes, labels) onto
 * a Graphics surface, turning image coordinates into display coordinates by multiplying by a
 * per-axis scale, subtracting an offset and, when enabled, adding half a scaled pixel. SetGraphics
 * has to be called before any draw or measure method, because every one of them works through the
 * stored Graphics. The pen is rebuilt when ForeColor or XScale changes, and the font when FontName
 * or YScale changes; font size also follows the vision object's VideoWidth. Rounding throughout
 * adds or subtracts 0.5 before truncating, so halves round away from zero.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using beldaNor;

namespace jalmeTix
{
    /// <summary>
    /// Draws scaled overlay shapes and text on a vision display.
    /// </summary>
    public class CGDI
    {
        // Private data items.
        private Color      m_backColor;
        /// <summary>
        /// When true and the axis scale is above 1, converted coordinates move by half a scaled
        /// pixel so marks sit in the middle of each enlarged image pixel.
        /// </summary>
        private bool m_displayMidPixel;
        private Color      m_foreColor;
        private Font       m_font;
        private bool m_fontBold;
        private string     m_fontName;
        private int        m_fontSize;
        /// <summary>
        /// Null until SetGraphics is called; each draw and measure method dereferences it, so
        /// calling them earlier throws.
        /// </summary>
        private Graphics   m_graphics;
        private Pen        m_pen;
        /// <summary>
        /// Read only by NewFont for VideoWidth; the constructor calls NewFont, so a null vision
        /// throws there.
        /// </summary>
        private CVision    m_vision;
        private int        m_xOffset;
        private double     m_xScale;
        private int        m_yOffset;
        private double     m_yScale;

        // Constructor and accompanying methods.
        public CGDI(CVision vision)
        {
            // Must be assigned before NewFont runs, since the font height reads VideoWidth from
            // it.
            m_vision = vision;
            m_backColor = Color.Transparent;
            m_displayMidPixel = true;
            m_font = null;
            m_fontBold = true;
            m_fontName = "Verdana";
            m_fontSize = 10;
            m_graphics = null;
            m_pen = null;
            m_xScale = 1.0;
            m_yScale = 1.0;
            m_xOffset = 0;
            m_yOffset = 0;
            m_foreColor = Color.Black;
            // Pen and font are built last so they pick up the defaults above; with scale 1.0 the
            // pen width comes out as 2.
            NewPen();
            NewFont();
        } //CGDI

        // *** Package GET and SET methods ***
        public DashStyle DashStyle
        {
            // Applies to the current Pen only; NewPen creates a fresh Pen with the default solid
            // style, so a dash style has to be set again after any change to ForeColor or XScale.
            get {return m_pen.DashStyle;}
            set {m_pen.DashStyle = value;}
        } //DashStyle

        /// <summary>
        /// Read on every coordinate conversion, so a change takes effect on the next draw call
        /// without rebuilding the pen or font.
        /// </summary>
        public bool DisplayMidPixel
        {
            get {return m_displayMidPixel;}
            set {m_displayMidPixel = value;}
        } //DisplayMidPixel
        public string FontName
        {
            get {return m_fontName;}
            // The font is rebuilt at once, so the name must be one Font can be created from at the
            // current size.
            set {m_fontName = value; NewFont();}
        } //FontName
        public Color ForeColor
        {
            get {return m_foreColor;}
            // Rebuilds the pen for lines; text draws read m_foreColor directly at draw time.
            set {m_foreColor = value; NewPen();}
        } //ForeColor

        /// <summary>
        /// Returns null before SetGraphics has been called.
        /// </summary>
        public Graphics GetGraphics
        {
            get {return m_graphics;}
        } //GetGraphics

        /// <summary>
        /// Font.Height is already a whole number, so the rounding returns it unchanged, e.g. 16
        /// gives 16.5 truncated to 16; this is the height DrawText uses for its background box.
        /// </summary>
        public int TextHeight
        {
            get
            {
                double value;
                double dv;
                if (m_font.Height > 0.0)
                {
                    dv = m_font.Height + 0.5;
                }
                else
                {
                    dv = m_font.Height - 0.5;
                }
                value = (int) dv;
                return (int) value;
            }
        } //TextHeight

        /// <summary>
        /// Subtracted after scaling, so the offset is in display pixels, not image pixels.
        /// </summary>
        public int XOffset
        {
            get {return m_xOffset;}
            set {m_xOffset = value;}
        } //XOffset

        public int YOffset
        {
            get {return m_yOffset;}
            set {m_yOffset = value;}
        } //YOffset

        public double XScale
        {
            get {return m_xScale;}
            // Only the pen depends on the X scale, so this rebuilds the pen and not the font.
            set {m_xScale = value; NewPen();}
        } //XScale

        public double YScale
        {
            get {return m_yScale;}
            // The font size follows the Y scale, so this rebuilds the font and not the pen.
            set {m_yScale = value; NewFont();}
        } //YScale

        // *** Package methods ***
        public void DrawCircle(int x, int y, int radius)
        {
            // Only the centre gets the offset and mid-pixel shift; the radius is scaled separately
            // per axis below, so unequal X and Y scales produce an ellipse.
            x = ToXScale(x);
            y = ToYScale(y);

            int xradius; 
            int yradius;
            double dv;
            double r1;
            double  a1;

            r1 = (double)radius * m_xScale;
            if (r1 > 0.0)
            {
                a1 = r1 + 0.5;
            }
            else
            {
                a1 = r1 - 0.5;
            }
            // Example: radius 5 with XScale 1.5 gives 7.5, plus 0.5 truncates to 8; the bounding
            // box then spans 16 pixels because the shift doubles the radius.
            xradius = (int) a1;
            r1 = (double)radius * m_yScale;
            if (r1 > 0.0)
            {
                dv = r1 + 0.5;
            }
            else
            {
                dv = r1 - 0.5;
            }
            yradius = (int) dv;

            m_graphics.DrawEllipse (m_pen, x - xradius, y - yradius, 
                  xradius<<1, yradius<<1);
        } //DrawCircle

        // Draw a cross in lines that have an angle. 
        public void DrawCross(int x, int y, double theta, int firstArm, 
            int secondArm)
        {
            // Endpoints are worked out and rounded in image coordinates, then DrawLine(int) scales
            // them; each arm length is a half-length measured from the centre.
            double angle = theta;
            double dv, dh;
            double  av, ah;
            dh = (double)x - System.Math.Cos(angle) * firstArm;
            if (dh > 0.0)
            {
                ah = dh + 0.5;
            }
            else
            {
                ah = dh - 0.5;
            }
            int r1 = (int) ah;
            dh = System.Math.Cos(angle) * firstArm + x;
            if (dh > 0.0)
            {
                ah = dh + 0.5;
            }
            else
            {
                ah = dh - 0.5;
            }
            int r2 = (int) ah;
            // The sine term is added to y here and subtracted for the other end, so a positive
            // theta turns the line counter-clockwise on a screen whose y axis points down; e.g.
            // theta 0, arm 10 at (50,50) gives (40,50) to (60,50).
            dv = (double)y + System.Math.Sin(angle) * firstArm;
            if (dv > 0.0)
            {
                av = dv + 0.5;
            }
            else
            {
                av = dv - 0.5;
            }
            int r3 = (int) av;
            dv = (double)y - System.Math.Sin(angle) * firstArm;
            if (dv > 0.0)
            {
                av = dv + 0.5;
            }
            else
            {
                av = dv - 0.5;
            }
            int r4 = (int) av;
            DrawLine (r1, r3, r2, r4);

            // The second line is a quarter turn from the first; with theta 0 it runs from (x,
            // y+secondArm) to (x, y-secondArm).
            angle += System.Math.PI / 2.0;
            dh = (double)x - System.Math.Cos(angle) * secondArm;
            if (dh > 0.0)
            {
                ah = dh + 0.5;
            }
            else
            {
                ah = dh - 0.5;
            }
            int lx1 = (int) ah;
            dh = System.Math.Cos(angle) * secondArm + x;
            if (dh > 0.0)
            {
                ah = dh + 0.5;
            }
            else
            {
                ah = dh - 0.5;
            }
            int lx2 = (int) ah;
            dv = (double)y + System.Math.Sin(angle) * secondArm;
            if (dv > 0.0)
            {
                av = dv + 0.5;
            }
            else
            {
                av = dv - 0.5;
            }
            int ly1 = (int) av;
            dv = (double)y - System.Math.Sin(angle) * secondArm;
            if (dv > 0.0)
            {
                av = dv + 0.5;
            }
            else
            {
                av = dv - 0.5;
            }
            int ly2 = (int) av;
            DrawLine (lx1, ly1, lx2, ly2);
        } //DrawCross

        // Draw a cross in lines that have an angle. 
        public void DrawCross(double x, double y, double theta, int firstArm, 
            int secondArm)
        {
            // Same geometry as the integer overload but without rounding, so DrawLine(double)
            // keeps sub-pixel positions through scaling.
            double angle = theta;
            double dx1 = x - System.Math.Cos(angle) * firstArm;
            double dx2 = System.Math.Cos(angle) * firstArm + x;
            double dy1 = System.Math.Sin(angle) * firstArm + y;
            double dy2 = y - System.Math.Sin(angle) * firstArm;
            DrawLine (dx1, dy1, dx2, dy2);

            angle += System.Math.PI / 2.0;
            dx1 = x - System.Math.Cos(angle) * secondArm;
            dx2 = System.Math.Cos(angle) * secondArm + x;
            dy1 = System.Math.Sin(angle) * secondArm + y;
            dy2 = y - System.Math.Sin(angle) * secondArm;
            DrawLine (dx1, dy1, dx2, dy2);
        } //DrawCross


        /// <summary>
        /// Axis-aligned cross whose arms are both scaled by XScale, so the vertical arm ignores
        /// YScale.
        /// </summary>
        public void DrawCross(double x, double y, int radius)
        {
            x = ToXScale(x);
            y = ToYScale(y);

            double dr = radius * m_xScale; // Real radius.
            double dh;
            int r1;
            float v;
            if (dr > 0.0)
            {
                dh = dr + 0.5;
            }
            else
            {
                dh = dr - 0.5;
            }
            r1 = (int) dh;
            v = (float)y;
            // The rounded radius is reused as a double so both ends of each arm lie the same whole
            // number of pixels from the centre.
            dr = r1;
            m_graphics.DrawLine(m_pen, (float)(x-dr), v, 
                (float)(r1+x), v);
            float x1 = (float)x;
            m_graphics.DrawLine(m_pen, x1, (float)(y-dr), x1, 
                (float)(r1+y));
        } //DrawCross

        public void DrawCross(int x, int y, int radius)
        {
            x = ToXScale(x);
            y = ToYScale(y);

            int r; // Real radius.
            // Both arms are scaled by XScale only, matching the double overload.
            double dr = (double)radius * m_xScale;
            double dh;
            if (dr > 0.0)
            {
                dh = dr + 0.5;
            }
            else
            {
                dh = dr - 0.5;
            }
            r = (int) dh;
            m_graphics.DrawLine(m_pen, x-r, y, x+r, y);
            m_graphics.DrawLine(m_pen, x, y-r, x, y+r);
        } //DrawCross

        public void DrawLine(double x1, double y1, double x2, double y2)
        {
            // Scaled values are cast to float without rounding, so endpoints can fall between
            // display pixels.
            m_graphics.DrawLine(m_pen, (float)ToXScale(x1), (float)ToYScale(y1),
                        (float)ToXScale(x2), (float)ToYScale(y2));
        } //DrawLine

        public void DrawLine(int x1, int y1, int x2, int y2)
        {
            // ToXScale(int) and ToYScale(int) round each endpoint to a whole display pixel.
            m_graphics.DrawLine(m_pen, ToXScale(x1), ToYScale(y1),
                ToXScale(x2), ToYScale(y2));
        } //DrawLine

        public void DrawRectangle(double x1, double y1, 
                    double x2, double y2)
        {
            // Corners are converted first; the width, height and top-left corner are then each
            // rounded on their own, e.g. scaled x1 10.4 and x2 20.6 give corner 10 and width
            // round(10.2) = 10.
            x1 = ToXScale(x1);
            y1 = ToYScale(y1);
            x2 = ToXScale(x2);
            y2 = ToYScale(y2);
            double dw;
            double dh, per;
            int h,w;

            dh = y2 - y1;
            if (dh > 0.0)
            {
                per = dh + 0.5;
            }
            else
            {
                per = dh - 0.5;
            }
            h = (int) per;
            
            dw = x2 - x1;
            if (dw > 0.0)
            {
                per = dw + 0.5;
            }
            else
            {
                per = dw - 0.5;
            }
            w = (int) per;

            if (y1 > 0.0)
            {
                dh = y1 + 0.5;
            }
            else
            {
                dh = y1 - 0.5;
            }
            if (x1 > 0.0)
            {
                dw = x1 + 0.5;
            }
            else
            {
                dw = x1 - 0.5;
            }

            int r1, r2;
            r1 = (int) dw;
            r2 = (int) dh;
            
            m_graphics.DrawRectangle(m_pen,r1,r2,w,h);
        } //DrawRectangle

        public void DrawRectangle(int x1, int y1, int x2, int y2)
        {
            x1 = ToXScale(x1);
            y1 = ToYScale(y1);
            // Width and height are differences of rounded scaled corners, so adjacent rectangles
            // sharing a corner meet on the same pixel.
            m_graphics.DrawRectangle(m_pen, x1, y1, 
                ToXScale(x2)-x1, ToYScale(y2)-y1);
        } //DrawRectangle

        public void DrawRotatedBox(double orgX, double orgY, double x1, double y1, 
            double x2, double y2, double theta)
        {
            double y,dy;
            double[] temp;
            double[] output;
            double dx;
            double[,] trans = new double[2,2];
            output = new double[2];
            temp = new double[2];

            // Standard 2-D rotation matrix; temp is read back as the rotated offset after each
            // CMath.MATxVEC call.
            trans[0,0] = System.Math.Cos(theta);
            trans[0,1] = -System.Math.Sin(theta);
            trans[1,0] = System.Math.Sin(theta);
            trans[1,1] = System.Math.Cos(theta);

            int i1;
            int i2;
            int i3;
            int i4;
            int i5;
            int i6;
            int i7;
            int i8;
            int i9;
            int i10;
            int i11;
            int i12;
            double d;
            double d1;
            double d2;
            int i13;
            int i14;
            int i15;
            int i16;
            double d3;
            // d and d3 are the box width and height; orgX and orgY place the rotation point
            // relative to the corner (x1, y1).
            d = x2 - x1;
            d3 = y2 - y1;
            d1 = -orgX;
            if (d1 > 0.0)
            {
                d2 = 0.5 - orgX;
            }
            else
            {
                d2 = d1 - 0.5;
            }
            // The four corner offsets from the rotation point are rounded to whole pixels before
            // rotating and have y negated: (-orgX, orgY), (d-orgX, orgY), (-orgX, orgY-d3) and
            // (d-orgX, orgY-d3).
            i12 = (int) d2;
            if (orgY > 0.0)
            {
                d1 = orgY + 0.5;
            }
            else
            {
                d1 = orgY - 0.5;
            }
            i11 = (int) d1;
            i16 = i12;
            y = orgY - d3;
            if (y > 0.0)
            {
                d2 = y + 0.5;
            }
            else
            {
                d2 = y - 0.5;
            }
            i10 = (int) d2;
            dy = d - orgX;
            if (dy > 0.0)
            {
                d1 = dy + 0.5;
            }
            else
            {
                d1 = dy - 0.5;
            }
            i9 = (int) d1;
            i15 = i11;
            i14 = i9;
            i13 = i10;
            output[0] = i12;
            output[1] = i11;
            CMath.MATxVEC(trans, output, temp, 2, 2);
            // x is rotated offset plus the pivot x (x1+orgX); y below is pivot y (y1+orgY) minus
            // the rotated offset, which undoes the y negation; with theta 0, box (10,20)-(30,25)
            // and origin (5,2), this corner comes out at (10,20).
            dx = temp[0] + x1 + orgX;
            if (dx > 0.0)
            {
                d2 = dx + 0.5;
            }
            else
            {
                d2 = dx - 0.5;
            }
            i8 = (int) d2;
            // y is the pivot's image y and is reused for the remaining three corners.
            y = orgY + y1;
            dx = y - temp[1];
            if (dx > 0.0)
            {
                d2 = dx + 0.5;
            }
            else
            {
                d2 = dx - 0.5;
            }
            i7 = (int) d2;
            output[0] = i9;
            output[1] = i15;
            CMath.MATxVEC(trans, output, temp, 2, 2);
            dx = temp[0] + x1 + orgX;
            if (dx > 0.0)
            {
                d2 = dx + 0.5;
            }
            else
            {
                d2 = dx - 0.5;
            }
            i6 = (int) d2;
            dx = y - temp[1];
            if (dx > 0.0)
            {
                d2 = dx + 0.5;
            }
            else
            {
                d2 = dx - 0.5;
            }
            i5 = (int) d2;
            output[0] = i16;
            output[1] = i10;
            CMath.MATxVEC(trans, output, temp, 2, 2);
            dx = temp[0] + x1 + orgX;
            if (dx > 0.0)
            {
                d2 = dx + 0.5;
            }
            else
            {
                d2 = dx - 0.5;
            }
            i4 = (int) d2;
            dx = y - temp[1];
            if (dx > 0.0)
            {
                d2 = dx + 0.5;
            }
            else
            {
                d2 = dx - 0.5;
            }
            i3 = (int) d2;
            output[0] = i14;
            output[1] = i13;
            CMath.MATxVEC(trans, output, temp, 2, 2);
            dx = temp[0] + x1 + orgX;
            if (dx > 0.0)
            {
                d2 = dx + 0.5;
            }
            else
            {
                d2 = dx - 0.5;
            }
            i2 = (int) d2;
            dx = y - temp[1];
            if (dx > 0.0)
            {
                d2 = dx + 0.5;
            }
            else
            {
                d2 = dx - 0.5;
            }
            i1 = (int) d2;

            // Corners are joined top-left, top-right, bottom-right, bottom-left, then back to the
            // start, all through the integer scaling path.
            DrawLine(i8, i7, i6, i5);
            DrawLine(i6, i5, i2, i1);
            DrawLine(i2, i1, i4, i3);
            // Same result as DrawLine(int) for the closing edge.
            m_graphics.DrawLine(m_pen, ToXScale(i4), ToYScale(i3), 
            ToXScale(i8), ToYScale(i7));
        } //DrawRotatedBox

        public void DrawSquare(double x, double y, double radius)
        {
            // The half-size is scaled by XScale on both axes, like the crosses, while the centre
            // uses each axis's own scale.
            radius = m_xScale * radius;
            x = ToXScale(x);
            y = ToYScale(y);

            double dx1, dy1;
            double dx2, dy2;
            double dw;
            double dh;
            double per;
            int h;
            int w;
            int r1;
            int r2;

            dx1 = x - radius;
            dy1 = y - radius;

            // The far edge is pushed out by pen width minus one; e.g. x 50, half-size 5, pen width
            // 2, scale 1 gives left 45, right 56 and width 11.
            dx2 = m_pen.Width + (x + radius) - 1.0;
            dy2 = m_pen.Width + (y + radius) - 1.0;
            dh = dy2 - dy1;
            if (dh > 0.0)
            {
                per = dh + 0.5;
            }
            else
            {
                per = dh - 0.5;
            }
            h = (int) per;
            dw = dx2 - dx1;
            if (dw > 0.0)
            {
                per = dw + 0.5;
            }
            else
            {
                per = dw - 0.5;
            }
            w = (int) per;
            if (dy1 > 0.0)
            {
                per = dy1 + 0.5;
            }
            else
            {
                per = dy1 - 0.5;
            }
            r2 = (int) per;
            if (dx1 > 0.0)
            {
                per = dx1 + 0.5;
            }
            else
            {
                per = dx1 - 0.5;
            }
            r1 = (int) per;
            m_graphics.DrawRectangle(m_pen, r1, r2, w, h);
        } //DrawSquare

        public void DrawText(int x, int y, string txt)
        {
            // Only the anchor is scaled; the text itself grows with the font, which NewFont sizes
            // from YScale.
            x = ToXScale(x);
            y = ToYScale(y);

            float fX;
            float fY;

            SolidBrush brush;
            SolidBrush brush1;
            float fw;
            float fh;
            SizeF sz = new SizeF (m_graphics.MeasureString(txt,m_font));
            fw = sz.Width;
            fh = m_font.Height;
            brush1 = new SolidBrush(m_backColor);
            fY = y;
            fX = x;
            // The background box is filled first with m_backColor, transparent by default, so the
            // text is then drawn over it.
            m_graphics.FillRectangle (brush1, fX, fY, fw, fh);
            brush = new SolidBrush(m_foreColor);
            m_graphics.DrawString (txt, m_font, brush, fX, fY);
        } //DrawText

        public void DrawText(int x, int y, string txt, 
            CVisionObject.EBackColor visBackColor)
        {
            // An unlisted enum value leaves the default Color, whose alpha is zero, so no visible
            // background is painted.
            Color backColor = new Color();
            switch (visBackColor)
            {
                case CVisionObject.EBackColor.None:
                    backColor = Color.Transparent;
                    break;
                case CVisionObject.EBackColor.Black:
                    backColor = Color.Black;
                    break;
                case CVisionObject.EBackColor.White:
                    backColor = Color.White;
                    break;
                default:
                    break;
            } //switch

            float fX;
            float fY;

            SolidBrush brush;
            SolidBrush brush1;
            float fw;
            float fh;
            SizeF sz = new SizeF (m_graphics.MeasureString(txt,m_font));
            fw = sz.Width;
            fh = m_font.Height;
            brush1 = new SolidBrush(backColor);
            // Unlike the other overload, x and y are used as display coordinates directly with no
            // scale, offset or mid-pixel shift, and m_backColor is left untouched.
            fY = y;
            fX = x;
            m_graphics.FillRectangle (brush1, fX, fY, fw, fh);
            brush = new SolidBrush(m_foreColor);
            m_graphics.DrawString (txt, m_font, brush, fX, fY);
        } //DrawText

        public void SetGraphics(System.Drawing.Graphics graphics)
        {
            // Only stores the reference; pen and font are not rebuilt and this class does not
            // dispose the Graphics.
            m_graphics = graphics;
        } //SetGraphics

        /// <summary>
        /// Result is in display pixels for the current font, rounded to the nearest whole pixel.
        /// </summary>
        public int TextWidth(string txt)
        {
            double value;
            double dv;
            SizeF sz;
            if (m_graphics.MeasureString(txt,m_font).Width > 0.0)
            {
                sz = m_graphics.MeasureString(txt,m_font);
                dv = sz.Width + 0.5;
            }
            else
            {
                sz = m_graphics.MeasureString(txt,m_font);
                dv = sz.Width - 0.5;
            }
            value = (int) dv;
            return (int) value;
        } //TextWidth

        /// <summary>
        /// Example: XScale 4, offset 100, x 30 gives 120 - 100 + 2 = 22, the middle of the enlarged
        /// pixel; at scale 1 or below no shift is added.
        /// </summary>
        public double ToXScale(double x)
        {
            double push;
            if (m_xScale > 1.0 && m_displayMidPixel)
            {
                push = m_xScale * 0.5;
            }
            else
            {
                push = 0.0;
            }
            return (m_xScale * x) - m_xOffset + push;
        } //ToXScale

        public int ToXScale(int x)
        {
            double push;
            double image;
            double dv;
            if (m_xScale > 1.0 && m_displayMidPixel)
            {
                push = m_xScale * 0.5;
            }
            else
            {
                push = 0.0;
            }
            // Same mapping as the double overload, then rounded half away from zero, e.g. -2.5
            // becomes -3.
            image = (m_xScale * x) - m_xOffset + push;
            if (image > 0.0)
            {
                dv = image + 0.5;
            }
            else
            {
                dv = image - 0.5;
            }
            return (int) dv;
        } //ToXScale

        public double ToYScale(double y)
        {
            double push;
            if (m_yScale > 1.0 && m_displayMidPixel)
            {
                push = m_yScale * 0.5;
            }
            else
            {
                push = 0.0;
            }
            // Mirrors ToXScale with the Y scale, Y offset and the same mid-pixel rule.
            return (m_yScale * y) - m_yOffset + push;
        } //ToYScale

        public int ToYScale(int y)
        {
            double push;
            double image;
            double dv;
            if (m_yScale > 1.0 && m_displayMidPixel)
            {
                push = m_yScale * 0.5;
            }
            else
            {
                push = 0.0;
            }
            // Example: YScale 2, offset 0, y 10 gives 20 + 1 = 21, already whole.
            image = (m_yScale * y) - m_yOffset + push;
            if (image > 0.0)
            {
                dv = image + 0.5;
            }
            else
            {
                dv = image - 0.5;
            }
            return (int) dv;
        } //ToYScale

        /// <summary>
        /// Scales a height by YScale with no offset or mid-pixel shift, for sizes rather than
        /// positions.
        /// </summary>
        public int ToHScale(int x)
        {
            double image;
            double dv;
            image = m_yScale * x;
            if (image > 0.0)
            {
                dv = image + 0.5;
            }
            else
            {
                dv = image - 0.5;
            }
            return (int) dv;
        } //ToHScale

        /// <summary>
        /// Scales a width by XScale with no offset or mid-pixel shift, despite the parameter name.
        /// </summary>
        public int ToWScale(int y)
        {
            double image;
            double dv;
            image = m_xScale * y;
            if (image > 0.0)
            {
                dv = image + 0.5;
            }
            else
            {
                dv = image - 0.5;
            }
            return (int) dv;
        } //ToWScale

        // Private methods.
        private void NewFont()
        {
            float fontHeight;
            // The previous font is disposed before a new one replaces it, so callers must not keep
            // a reference to the old font.
            Font f = m_font;
            if (f != null)
                f.Dispose();

            // Size in points is VideoWidth x YScale x m_fontSize / 640; e.g. 1280 x 0.5 x 10 / 640
            // = 10, while VideoWidth 320 at scale 1 gives 5 and is raised to the minimum of 6.
            fontHeight = (float)(((float)m_vision.VideoWidth *
                ((double)(float)m_yScale * (double)(float)m_fontSize)) / 640.0);
            if (fontHeight < 6)
            {
                fontHeight = 6;
            }

            FontStyle style;

            if (m_fontBold)
            {
                style = FontStyle.Bold;
            }
            else
            {
                style = FontStyle.Regular;
            }
            // m_fontBold is fixed at true in the constructor and nothing here changes it, so fonts
            // come out bold.
            m_font = new Font(m_fontName, 
                fontHeight,
                style);
        } //NewFont

        private void NewPen()
        {
            // The previous pen is disposed before being replaced; DashStyle set on it is lost.
            Pen p = m_pen;
            if (p != null)
                p.Dispose();

            Pen p2;
            p2 = new Pen(m_foreColor);
            m_pen = p2;
            // Lines are at least 2 pixels wide; above scale 2 the width equals the scale, e.g. 3.5
            // gives 3.5, so a line covers a whole enlarged pixel.
            if (m_xScale <= 2)
            {
                p2.Width = 2;
            }
            else
            {
                p2.Width = (float)m_xScale;
            }
        } //NewPen
    } //CGDI
} //jalmeTix
