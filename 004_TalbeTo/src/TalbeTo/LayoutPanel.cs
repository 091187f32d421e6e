/*
 * Renders a 2D layout view into an off-screen BufferedGraphics buffer and copies that buffer to
 * the screen on paint. Draw applies the zoom and rotation transforms, optionally clips to an
 * update rectangle, then paints tiled background images, the origin axes with tick marks, coloured
 * coordinate-system overlays and the objects. It then forces the parent form's layout panel to
 * repaint. Origin, input, object-list and coordinate-system state are held as unmanaged pointers
 * and freed through Module1 on Dispose. ScreenToWorldPos inverts the zoom, the origin offset, the
 * tile size and the rotation to turn a screen point into world units.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Runtime.InteropServices;

namespace TalbeTo
{
    public partial class LayoutPanel : NativeWindow, IDisposable
    {
        /// <summary>
        /// Placement of the background tile grid: the top-left offset, the tile counts and the tile
        /// size in pixels. DrawBackground, the tick marks in DrawAxis and ScreenToWorldPos all read
        /// it; ScreenToWorldPos divides by the tile size, so one tile equals one world unit.
        /// </summary>
        private class BACKGROUND_INFO
        {
            public float fTopLeftX;			// 좌상단
            public float fTopLeftY;
            public int nNumX;					// Image의 x축 갯수.
            public int nNumY;					// Image의 y축 갯수.
            public int nImageWidth;			// Background Image의 WIDTH.
            public int nImageHeight;			// Background Image의 HEIGHT.
        };

        /// <summary>
        /// Tile used while m_fScale is below 1.5; m_LayoutBkg2 is used at 1.5 and above.
        /// </summary>
        private Bitmap m_LayoutBkg1;
        private Bitmap m_LayoutBkg2;

        private RobotSimulatorForm m_pParentForm;

        // DOUBLE BUFFER 크리에이션을 위해 필요.
        private BufferedGraphicsContext m_pContext;
        /// <summary>
        /// Off-screen buffer that Draw writes and OnPaint renders; it must exist before either is
        /// called.
        /// </summary>
        private BufferedGraphics m_pGraphics;

        private ResourceManager m_pResources;

        // OBJECT의 TYPE에 따른 BRUSH 스타일 미리 생성하여 운용.
        private SolidBrush[] m_pObjectTypeBrushes;

        private int m_nWidth;
        private int m_nHeight;

        /// <summary>
        /// View rotation in degrees; Draw rotates by its negative, and ScreenToWorldPos handles
        /// only 0, 90, -90 and -180.
        /// </summary>
        private int m_nRotation;
        private float m_fScale;

        private double m_lfSinRotation;
        private double m_lfCosRotation;

        private bool m_bDrawLabel;

        private readonly BACKGROUND_INFO m_BackgroundInfo;

        unsafe private ORIGIN_INFO* m_pOriginInfo;				// 원점, 중앙점.
        private RobotSimulatorMgr m_pRobotSimulatorMgr;
        unsafe private LAYOUT_INPUT_INFO* m_pLayoutInputInfo;
        unsafe private NodeList* m_pObjectInfoList;
        unsafe private COORDINATE_SYSTEM_INFO* m_pCoordinateSystemInfo;


        /// <summary>
        /// Called from Dispose(true); frees the native origin and input blocks, disposes both tile
        /// bitmaps and destroys the object list when one exists.
        /// </summary>
        unsafe private void ReleaseResources()
        {
            Module1.delete(m_pOriginInfo);
            if (this.m_LayoutBkg1 != null)
            {
                this.m_LayoutBkg1.Dispose();
            }
            if (this.m_LayoutBkg2 != null)
            {
                this.m_LayoutBkg2.Dispose();
            }
            if (this.m_pObjectInfoList != null)
            {
                Module1.DestroyNodeList(this.m_pObjectInfoList, 1u);
            }
            Module1.delete(m_pLayoutInputInfo);
        }

        /// <summary>
        /// Only copies the last buffered frame, so state changes appear on screen only after Draw
        /// has run.
        /// </summary>
        public void OnPaint(PaintEventArgs e)
        {
            m_pGraphics.Render(e.Graphics);
        }

        /// <summary>
        /// The key code is ignored; any key release leaves labware mode, but only when robot mode
        /// is off.
        /// </summary>
        unsafe public void OnKeyUp(System.Windows.Forms.Keys nKeyCode)
        {
            if (m_pLayoutInputInfo->bSetRobotMode == 0
                && m_pLayoutInputInfo->bSetLabwareMode != 0)
            {
                this.m_pLayoutInputInfo->bSetLabwareMode = 0;
            }
        }

        /// <summary>
        /// Empties the object list, sets the selection to -1 so no object stays selected, and
        /// redraws the whole view.
        /// </summary>
        unsafe public void ObjectCleared()
        {
            Module1.ClearList(m_pObjectInfoList);
            m_pLayoutInputInfo->nSelectedObject = -1;
            Draw(null);
        }

        /// <summary>
        /// Keeps the caller's pointer rather than a copy, so that memory must outlive this panel;
        /// null turns the axis overlays off.
        /// </summary>
        unsafe public void SetCoordinateSystemInfo(COORDINATE_SYSTEM_INFO* pCoordinateSystemInfo)
        {
            this.m_pCoordinateSystemInfo = pCoordinateSystemInfo;
            Draw(null);
        }

        /// <summary>
        /// Example at rotation 0: screen x 200, scale 2, origin X 40, tile width 30 gives (100 -
        /// 40) / 30 = 2, so world x is -2. The Y term is origin minus screen, because screen Y
        /// grows downward.
        /// </summary>
        unsafe public void ScreenToWorldPos(Tuple2f_t* pScreenPos, Tuple2f_t* pWorldPos)
        {
            double lfWorldX = (pScreenPos->x / this.m_fScale - m_pOriginInfo->lfOriginX) / (double)m_BackgroundInfo.nImageWidth;
            double lfWorldY = (m_pOriginInfo->lfOriginY - pScreenPos->y / this.m_fScale) / (double)m_BackgroundInfo.nImageHeight;

            // Each case maps the unrotated offsets back onto world axes; any other rotation value
            // leaves pWorldPos unwritten.
            switch (this.m_nRotation)
            {
                case 0:
                    {
                        pWorldPos->x = -lfWorldX;
                        pWorldPos->y = -lfWorldY;
                    }
                    break;
                case 90:
                    {
                        pWorldPos->x = -lfWorldY;
                        pWorldPos->y = lfWorldX;
                    }
                    break;
                case -90:
                    {
                        pWorldPos->x = lfWorldY;
                        pWorldPos->y = -lfWorldX;
                    }
                    break;
                case -180:
                    {
                        pWorldPos->x = lfWorldX;
                        pWorldPos->y = lfWorldY;
                    }
                    break;
            }
        }

        /// <summary>
        /// Unlike SetDrawLabel, this redraws at once.
        /// </summary>
        unsafe public void ToggleDrawLabel()
        {
            m_bDrawLabel = !m_bDrawLabel;
            Draw(null);
        }

        /// <summary>
        /// U1 marshals the flag as a one-byte bool; no redraw follows, so the change shows on the
        /// next Draw.
        /// </summary>
        public void SetDrawLabel([MarshalAs(UnmanagedType.U1)] bool bDrawLabel)
        {
            this.m_bDrawLabel = bDrawLabel;
        }

        public void OnContextMenuItemM90Rotation()
        {
            ChangeRotation(-1);
        }

        public void OnContextMenuItemP90Rotation()
        {
            ChangeRotation(+1);
        }


        /// <summary>
        /// Scans the 12 click tags, skips those with nClickTag 0, and returns the first whose
        /// position is less than 3 from the left-click point on both axes. A match at index 0 and
        /// no match both return 0.
        /// </summary>
        unsafe private int CheckDragBoundary(CLICK_TAG_INFO* pClickTagInfo)
        {
            // TAG 12 개 체크.			
            for (int i = 0; i < 12; i++)
            {
                if ((pClickTagInfo + i)->nClickTag == 0)
                    continue;

                if (
                    (Module1.AbsDouble(m_pLayoutInputInfo->nLClickPosX - (pClickTagInfo + i)->nClickPosX) < 3)
                    && (Module1.AbsDouble(m_pLayoutInputInfo->nLClickPosY - (pClickTagInfo + i)->nClickPosY) < 3)
                    )
                {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// Transforms accumulate on the buffer's Graphics, so ResetTransform at the end keeps the
        /// next call from compounding zoom and rotation. The clip rectangle is set after the
        /// transforms and is therefore read in transformed coordinates. Null redraws the whole
        /// buffer.
        /// </summary>
        unsafe private void Draw(RECTANGLE_INFO* pUpdateRect)
        {
            m_pGraphics.Graphics.ScaleTransform(m_fScale, m_fScale);
            m_pGraphics.Graphics.RotateTransform(-m_nRotation);

            if (pUpdateRect != null)
            {
                Rectangle rect = new Rectangle(pUpdateRect->nX, pUpdateRect->nY, pUpdateRect->nWidth, pUpdateRect->nHeight);
                m_pGraphics.Graphics.SetClip(rect);
            }

            DrawBackground();
            DrawAxis();
            DrawObjects();

            m_pGraphics.Graphics.ResetClip();
            m_pGraphics.Graphics.ResetTransform();

            // Invalidate followed by Update makes the panel repaint synchronously, so the new
            // frame is shown before Draw returns.
            m_pParentForm.GetLayout2DPanel().Invalidate();
            m_pParentForm.GetLayout2DPanel().Update();
        }

        private void DrawBackground()
        {
            m_pGraphics.Graphics.Clear(Color.White);

            for (int j = 0; j < m_BackgroundInfo.nNumY; j++)
            {
                for (int i = 0; i < m_BackgroundInfo.nNumX; i++)
                {
                    Bitmap pImage = null;
                    // At a zoom of 1.5 or more, the second bitmap is used for the tiles.
                    if (m_fScale >= 1.5)
                        pImage = m_LayoutBkg2;
                    else
                        pImage = m_LayoutBkg1;

                    // Example: fTopLeftX 10, tile width 100, column 2 gives x = 210.
                    m_pGraphics.Graphics.DrawImage(pImage, m_BackgroundInfo.fTopLeftX + i * m_BackgroundInfo.nImageWidth
                        , m_BackgroundInfo.fTopLeftY + j * m_BackgroundInfo.nImageHeight);
                }
            }
        }

        unsafe private void DrawAxis()
        {
            Pen pPen = null;
            int i;
            // Dividing the panel size by the zoom gives the visible extent in drawing units, so
            // the axis lines span the visible area.
            float fUpdatePosX = (float)(m_pOriginInfo->nWidth / m_fScale);
            float fUpdatePosY = (float)(m_pOriginInfo->nHeight / m_fScale);
            // Below a zoom of 1 the pen is widened so lines stay about 3 pixels on screen; at
            // scale 0.5 it is 6 units wide, which is 3 pixels.
            float fPenSize = (float)((m_fScale < 1.0 ? 3.0 / m_fScale : 3.0));

            pPen = new Pen(Color.Black, fPenSize);
            m_pGraphics.Graphics.DrawLine(pPen, (float)m_pOriginInfo->lfStartX, (float)m_pOriginInfo->lfCenterY, (float)((double)m_pOriginInfo->lfStartX + fUpdatePosX), (float)m_pOriginInfo->lfCenterY);
            m_pGraphics.Graphics.DrawLine(pPen, (float)m_pOriginInfo->lfCenterX, (float)m_pOriginInfo->lfStartY, (float)m_pOriginInfo->lfCenterX, (float)((double)m_pOriginInfo->lfStartY + (double)fUpdatePosY));

            if (this.m_pCoordinateSystemInfo != null)
            {
                DrawAxisOverlay(Color.GreenYellow, fPenSize, m_pCoordinateSystemInfo->nAxisX);
                DrawAxisOverlay(Color.Blue, fPenSize, m_pCoordinateSystemInfo->nAxisY);
                DrawAxisOverlay(Color.Red, fPenSize, m_pCoordinateSystemInfo->nAxisZ);
            }
            for (i = 0; i < m_BackgroundInfo.nNumY; i++)
            {
                float fBkgPos_Y = m_BackgroundInfo.fTopLeftY + i * m_BackgroundInfo.nImageHeight;

                // No tick is drawn where a tile edge lies exactly on the axis line itself; the
                // test is an exact float comparison.
                if (fBkgPos_Y != m_pOriginInfo->lfCenterY)
                    m_pGraphics.Graphics.DrawLine(pPen, (float)m_pOriginInfo->lfCenterX - 5.0f, fBkgPos_Y, (float)m_pOriginInfo->lfCenterX + 5.0f, fBkgPos_Y);
            }
            for (i = 0; i < m_BackgroundInfo.nNumX; i++)
            {
                float fBkgPos_X = m_BackgroundInfo.fTopLeftX + i * m_BackgroundInfo.nImageWidth;

                if (fBkgPos_X != m_pOriginInfo->lfCenterX)
                    m_pGraphics.Graphics.DrawLine(pPen, fBkgPos_X, (float)m_pOriginInfo->lfCenterY - 5.0f, fBkgPos_X, (float)m_pOriginInfo->lfCenterY + 5.0f);
            }
        }

        /// <summary>
        /// Draws a coloured half-axis ending at the centre point. X starts at lfStartX and M_X at
        /// the right edge; Z starts at lfStartY and M_Z at the bottom edge. Y, M_Y and any
        /// unmatched value draw nothing.
        /// </summary>
        unsafe private void DrawAxisOverlay(Color color, float fPenSize, int nAxisRepresent)
        {
            Pen pPen = null;

            pPen = new Pen(color, fPenSize);
            switch ((ROBOT_AXIS)nAxisRepresent)
            {
                case ROBOT_AXIS.eAxis_X:
                    {
                        this.m_pGraphics.Graphics.DrawLine(pPen, (float)this.m_pOriginInfo->lfStartX, (float)this.m_pOriginInfo->lfCenterY, (float)this.m_pOriginInfo->lfCenterX, (float)this.m_pOriginInfo->lfCenterY);
                    }
                    break;
                case ROBOT_AXIS.eAxis_M_X:
                    {
                        this.m_pGraphics.Graphics.DrawLine(pPen, (float)(this.m_pOriginInfo->nWidth / (double)this.m_fScale), (float)this.m_pOriginInfo->lfCenterY, (float)this.m_pOriginInfo->lfCenterX, (float)this.m_pOriginInfo->lfCenterY);
                    }
                    break;
                case ROBOT_AXIS.eAxis_Y:
                    {
                    }
                    break;
                case ROBOT_AXIS.eAxis_M_Y:
                    {
                    }
                    break;
                case ROBOT_AXIS.eAxis_Z:
                    {
                        this.m_pGraphics.Graphics.DrawLine(pPen, (float)this.m_pOriginInfo->lfCenterX, (float)this.m_pOriginInfo->lfStartY, (float)this.m_pOriginInfo->lfCenterX, (float)this.m_pOriginInfo->lfCenterY);
                    }
                    break;
                case ROBOT_AXIS.eAxis_M_Z:
                    {
                        this.m_pGraphics.Graphics.DrawLine(pPen, (float)this.m_pOriginInfo->lfCenterX, (float)(this.m_pOriginInfo->nHeight / (double)this.m_fScale), (float)this.m_pOriginInfo->lfCenterX, (float)this.m_pOriginInfo->lfCenterY);
                    }
                    break;
            }
        }


        #region Dispose Support

        /// <summary>
        /// With disposing false nothing is released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
    /// <summary>
    /// Pairs a texture identifier with its bitmap; the empty constructor leaves unTextureID at 0
    /// and pTexture null.
    /// </summary>
    class ENVIRONMENT_MAP_INFO
    {
        public uint unTextureID;	// glGenTextures의 리턴값.
        public Bitmap pTexture;

        public ENVIRONMENT_MAP_INFO()
        {
        }
    }
}
