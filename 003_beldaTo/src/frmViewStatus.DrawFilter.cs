/*
 * Draw filter nested in frmViewStatus that paints cells of the COL_BARUTILIZATION column as a
 * progress bar. For each such cell it reads the row's Consumption Value, Health Status and Part
 * Type cells and draws an outline inset 5 pixels. Unless health is Unknown, it then fills part or
 * all of the outline and centres the whole-number percent as text. Batteries turn red from 100
 * percent; other parts are green below 100, a full yellow bar from 100 and red from 500. Each GDI
 * object it creates is disposed before it returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace beldaTo
{
	internal partial class frmViewStatus : System.Windows.Forms.Form
	{
        class CDrawFilter1 : MyGridDrawFilter
        {
            public sealed override bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                Pen pen = null;
                Brush brush = null;
                StringFormat strfmt = null;
                UltraGridColumn Col = null;
                int w;
                int h;
                float pctComplete;
                CController.ERobotPartType iPartType;
                CController.EHealthStatus eHealth;
                Rectangle rect;
                double dInc;
                string sMsg = null;
                Brush fill = null;
                Font BarFont = null;

                Color clr = new Color();

                pen = new Pen(Color.Black, 1);
                brush = new SolidBrush(Color.Black);
                strfmt = new StringFormat();


                // The element's context is cast to a column; for any other column the filter frees
                // its GDI objects and returns at once.
                Col = (UltraGridColumn)drawParams.Element.GetContext();

                if (Col.Index != (int)COL.COL_BARUTILIZATION)
                {
                    pen.Dispose();
                    brush.Dispose();
                    strfmt.Dispose();
                    return false;
                }

                // ORIGINALLY 0 to 100; NOW 0 to 500 to account for dirt accumulating
                CellUIElement elem;
                elem = (CellUIElement)drawParams.Element;

                // The cast unboxes, so the Consumption Value cell must hold a boxed float.
                pctComplete = (float)elem.Row.Cells["Consumption Value"].Value;
                eHealth = (CController.EHealthStatus)elem.Row.Cells["Health Status"].Value;
                iPartType = (CController.ERobotPartType)elem.Row.Cells["Part Type"].Value;

                // Draw the empty rectangle
                w = drawParams.Element.Rect.Width - 10;
                // w and h are the outline size, 5 pixels in from each edge; for example, a 110 by
                // 30 cell gives w = 100 and h = 20.
                h = drawParams.Element.Rect.Height - 10;
                rect = new Rectangle(drawParams.Element.Rect.Left + 5, drawParams.Element.Rect.Top + 5, w, h);
                drawParams.Graphics.DrawRectangle(pen, rect);

                if (eHealth != CController.EHealthStatus.Unknown)
                {
                    // Draw the filled portion
                    rect.Height = rect.Height - 1;
                    rect.X = rect.X + 1;
                    rect.Y = rect.Y + 1;
                    // The label truncates, so 99.9 shows as 99%.
                    sMsg = String.Format("{0}%", (int)pctComplete);

                    // The initial black brush is freed here because every branch below replaces it
                    // with the brush used for the label text.
                    brush.Dispose();
                    if (iPartType == CController.ERobotPartType.Battery)
                    {
                        if (pctComplete >= 100)
                        {
                            // At 100% or more a battery bar fills the full width in red, with
                            // white text.
                            rect.Width = rect.Width - 1;
                            clr = Color.Red;
                            brush = new SolidBrush(Color.White);
                        }
                        else
                        {
                            if (((double)w * pctComplete / 100) > 0)
                            {
                                // Adding 0.5 and then truncating rounds to the nearest pixel: with
                                // w = 100, 42.7% gives 42.7 + 0.5 = 43.2, so the fill is 43 pixels
                                // wide; the other branch subtracts 0.5 so negative values round
                                // away from zero.
                                dInc = ((double)w * pctComplete / 100 + 0.5);
                            }
                            else
                            {
                                dInc = ((double)w * pctComplete / 100 - 0.5);
                            }

                            rect.Width = (int)dInc;

                            // The fill is capped at w - 1 because it starts one pixel in; for
                            // example, w = 100 at 99.8% rounds to 100 and is cut to 99.
                            if (rect.Width > (w - 1)) rect.Width = w - 1;

                            clr = Color.LightGreen;
                            brush = new SolidBrush(Color.Black);
                        }
                    }
                    else
                    {
                        // Non-battery parts use a wider scale: 100 to 499 gives a full yellow bar
                        // with black text, and 500 or more gives a full red bar with white text.
                        if (pctComplete >= 500)
                        {
                            rect.Width = rect.Width - 1;
                            clr = Color.Red;
                            brush = new SolidBrush(Color.White);
                        }
                        else if (pctComplete >= 100)
                        {
                            rect.Width = rect.Width - 1;
                            clr = Color.Yellow;
                            brush = new SolidBrush(Color.Black);
                        }
                        else
                        {
                            if (((double)w * pctComplete / 100) > 0)
                            {
                                dInc = (double)w * pctComplete / 100 + 0.5;
                            }
                            else
                            {
                                dInc = (double)w * pctComplete / 100 - 0.5;
                            }

                            rect.Width = (int)dInc;

                            if (rect.Width > (w - 1)) rect.Width = w - 1;

                            clr = Color.LightGreen;
                            brush = new SolidBrush(Color.Black);
                        }
                    }
                    fill = new SolidBrush(clr);
                    drawParams.Graphics.FillRectangle(fill, rect);

                    BarFont = new Font("MS Sans Serif", 10);
                    strfmt.Alignment = StringAlignment.Center;
                    strfmt.LineAlignment = StringAlignment.Center;
                    // The text is centred from the outline's width and height rather than the fill
                    // width, so it sits near the middle of the cell however much is filled.
                    drawParams.Graphics.DrawString(sMsg, BarFont, brush, rect.Left + w / 2, rect.Top + h / 2, strfmt);
                }

                // fill and BarFont are created only when health is known, hence the null checks.
                if (fill != null) fill.Dispose();
                if (BarFont != null) BarFont.Dispose();
                pen.Dispose();
                brush.Dispose();
                strfmt.Dispose();
                // Every path returns false, so the grid's own drawing for this phase is left in
                // place.
                return false;
            }
        }
    }
}
