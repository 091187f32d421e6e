using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalbeTo
{
    public partial class LayoutPanel
    {
        /// <summary>World length (metres) of one background tile, and the tile's size in pixels.</summary>
        internal const double TILE_METRES = 0.25;
        private const int TILE_PIXELS = 50;

        private unsafe WorldObject* m_pSelectedObject;
        private unsafe WorldObject* m_pRemovedObject;
        private bool m_bDragged;

        /// <summary>
        /// The top view of the parent form's layout panel. The background tiles are resources that
        /// are not shipped, so blank tiles take their place.
        /// </summary>
        public unsafe LayoutPanel(RobotSimulatorForm pParentForm)
        {
            m_pParentForm = pParentForm;
            m_pRobotSimulatorMgr = pParentForm.GetRobotSimulatorMgr();
            m_BackgroundInfo = new BACKGROUND_INFO();
            m_BackgroundInfo.nImageWidth = TILE_PIXELS;
            m_BackgroundInfo.nImageHeight = TILE_PIXELS;
            m_LayoutBkg1 = new Bitmap(TILE_PIXELS, TILE_PIXELS);
            m_LayoutBkg2 = new Bitmap(TILE_PIXELS, TILE_PIXELS);
            m_pObjectTypeBrushes = new SolidBrush[] { new SolidBrush(Color.DimGray), new SolidBrush(Color.SteelBlue), new SolidBrush(Color.CadetBlue),
                new SolidBrush(Color.SlateBlue), new SolidBrush(Color.DarkKhaki), new SolidBrush(Color.Peru) };
            m_fScale = 1f;
            m_bDrawLabel = true;
            m_pOriginInfo = (ORIGIN_INFO*)Module1.NewArray((uint)sizeof(ORIGIN_INFO));
            m_pLayoutInputInfo = (LAYOUT_INPUT_INFO*)Module1.NewArray((uint)sizeof(LAYOUT_INPUT_INFO));
            m_pLayoutInputInfo->nSelectedObject = -1;
            m_pObjectInfoList = (NodeList*)Module1.NewArray((uint)sizeof(NodeList));
            m_pContext = BufferedGraphicsManager.Current;
            Resize(pParentForm.GetLayout2DPanel().Width, pParentForm.GetLayout2DPanel().Height);
        }

        public void Resize(int nWidth, int nHeight)
        {
            m_nWidth = Math.Max(nWidth, 1);
            m_nHeight = Math.Max(nHeight, 1);
            if (m_pGraphics != null)
            {
                m_pGraphics.Dispose();
            }
            m_pContext.MaximumBuffer = new Size(m_nWidth + 1, m_nHeight + 1);
            m_pGraphics = m_pContext.Allocate(m_pParentForm.GetLayout2DPanel().CreateGraphics(), new Rectangle(0, 0, m_nWidth, m_nHeight));
            SetOrigin();
            unsafe
            {
                Draw(null);
            }
        }

        /// <summary>
        /// Puts the world origin at the panel's centre. Drawing is scaled, then turned by
        /// -m_nRotation round the panel's corner, so the centre is found in the turned space.
        /// </summary>
        private unsafe void SetOrigin()
        {
            double cx = m_nWidth / 2.0 / m_fScale, cy = m_nHeight / 2.0 / m_fScale;
            double rad = m_nRotation * Math.PI / 180.0;
            double diag = Math.Sqrt(cx * cx + cy * cy);
            int nTiles = (int)Math.Ceiling(diag / TILE_PIXELS);
            m_pOriginInfo->lfCenterX = m_pOriginInfo->lfOriginX = cx * Math.Cos(rad) - cy * Math.Sin(rad);
            m_pOriginInfo->lfCenterY = m_pOriginInfo->lfOriginY = cx * Math.Sin(rad) + cy * Math.Cos(rad);
            m_pOriginInfo->lfStartX = m_pOriginInfo->lfCenterX - diag;
            m_pOriginInfo->lfStartY = m_pOriginInfo->lfCenterY - diag;
            m_pOriginInfo->nWidth = m_pOriginInfo->nHeight = (int)(2 * diag * m_fScale);
            m_BackgroundInfo.fTopLeftX = (float)(m_pOriginInfo->lfCenterX - nTiles * TILE_PIXELS);
            m_BackgroundInfo.fTopLeftY = (float)(m_pOriginInfo->lfCenterY - nTiles * TILE_PIXELS);
            m_BackgroundInfo.nNumX = m_BackgroundInfo.nNumY = 2 * nTiles + 1;
        }

        /// <summary>A panel point in the (scaled, turned) drawing space.</summary>
        private PointF ToDrawing(int x, int y)
        {
            double rad = m_nRotation * Math.PI / 180.0;
            double u = x / m_fScale, v = y / m_fScale;
            return new PointF((float)(u * Math.Cos(rad) - v * Math.Sin(rad)), (float)(u * Math.Sin(rad) + v * Math.Cos(rad)));
        }

        /// <summary>Draws each object of the world as its box (round for spheres and cylinders) seen from above.</summary>
        private unsafe void DrawObjects()
        {
            std.StdObjectMap* pMap = null;
            Module1.ClearList(m_pObjectInfoList);
            m_pLayoutInputInfo->nSelectedObject = -1;
            if (m_pRobotSimulatorMgr.GetWorldObjectMap(&pMap) != 0)
            {
                return;
            }
            for (int i = 0; i < pMap->nCount; i++)
            {
                WorldObject* pObject = pMap->ppObjects[i];
                double* pPosition = null;
                double* pExtent = null;
                if (pObject == m_pRemovedObject || Module1.ROBOTOBJECT_GetProperty(pObject, RobotSimulatorMgr.PROPERTY_POSITION, (void**)&pPosition) != 0)
                {
                    continue;
                }
                Module1.ROBOTOBJECT_GetProperty(pObject, RobotSimulatorMgr.PROPERTY_EXTENT, (void**)&pExtent);
                int nType = Module1.ROBOTOBJECT_GetObjectType(pObject);
                float fPixels = (float)(TILE_PIXELS / TILE_METRES);
                float fHalfX = pExtent != null ? (float)pExtent[0] * fPixels : 10f;
                float fHalfY = pExtent != null ? (float)pExtent[1] * fPixels : 10f;
                float u = (float)(m_pOriginInfo->lfOriginX - pPosition[0] * fPixels);
                float v = (float)(m_pOriginInfo->lfOriginY + pPosition[1] * fPixels);
                RectangleF rect = new RectangleF(u - fHalfX, v - fHalfY, 2 * fHalfX, 2 * fHalfY);
                if (nType == (int)WorldObjectType.OBJECT_TYPE_SPHERE || nType == (int)WorldObjectType.OBJECT_TYPE_CYLINDER)
                {
                    m_pGraphics.Graphics.FillEllipse(m_pObjectTypeBrushes[nType], rect);
                }
                else
                {
                    m_pGraphics.Graphics.FillRectangle(m_pObjectTypeBrushes[Math.Max(nType, 0) % m_pObjectTypeBrushes.Length], rect);
                }
                if (pObject == m_pSelectedObject)
                {
                    m_pLayoutInputInfo->nSelectedObject = m_pObjectInfoList->nCount;
                    m_pGraphics.Graphics.DrawRectangle(Pens.Red, rect.X, rect.Y, rect.Width, rect.Height);
                }
                if (m_bDrawLabel)
                {
                    m_pGraphics.Graphics.DrawString(ObjectListTreeView.ObjectName(pObject), SystemFonts.DefaultFont, Brushes.Black, rect.Right, rect.Bottom);
                }
                OBJECT_INFO info = new OBJECT_INFO();
                info.pWorldObject = pObject;
                info.rect.nX = (int)rect.X;
                info.rect.nY = (int)rect.Y;
                info.rect.nWidth = (int)Math.Ceiling(rect.Width);
                info.rect.nHeight = (int)Math.Ceiling(rect.Height);
                Module1.ListPushBack(m_pObjectInfoList, &info);
            }
        }

        /// <summary>
        /// Selects the object under the pointer (last drawn wins) in the layout and the tree; the
        /// right button then opens the delete menu for an object or the rotation menu.
        /// </summary>
        public unsafe void OnMouseDown(MouseEventArgs e)
        {
            PointF pt = ToDrawing(e.X, e.Y);
            m_pSelectedObject = null;
            for (int i = m_pObjectInfoList->nCount - 1; i >= 0; i--)
            {
                RECTANGLE_INFO* r = &m_pObjectInfoList->pItems[i].rect;
                if (pt.X >= r->nX && pt.X <= r->nX + r->nWidth && pt.Y >= r->nY && pt.Y <= r->nY + r->nHeight)
                {
                    m_pSelectedObject = m_pObjectInfoList->pItems[i].pWorldObject;
                    break;
                }
            }
            m_pLayoutInputInfo->bIsLeftDown = (byte)(e.Button == MouseButtons.Left ? 1 : 0);
            m_pLayoutInputInfo->nLClickPosX = e.X;
            m_pLayoutInputInfo->nLClickPosY = e.Y;
            m_bDragged = false;
            if (m_pSelectedObject != null)
            {
                m_pParentForm.ObjectListTreeViewSetSelectedObject(m_pSelectedObject);
            }
            Draw(null);
            if (e.Button == MouseButtons.Right && m_pRobotSimulatorMgr.GetSimulatorMode() != SimulatorMode.Playback)
            {
                bool bObject = m_pSelectedObject != null && Module1.ROBOTOBJECT_GetObjectType(m_pSelectedObject) != (int)WorldObjectType.OBJECT_TYPE_ROBOT;
                ContextMenuStrip menu = bObject ? m_pParentForm.GetContextMenuStripOfObjectDelete() : m_pParentForm.GetContextMenuStripOfRotation();
                menu.Show(m_pParentForm.GetLayout2DPanel(), e.Location);
            }
        }

        /// <summary>Dragging with the left button moves the selected object over the floor.</summary>
        public unsafe void OnMouseMove(MouseEventArgs e)
        {
            if (m_pLayoutInputInfo->bIsLeftDown == 0 || m_pSelectedObject == null
                || m_pRobotSimulatorMgr.GetSimulatorMode() == SimulatorMode.Playback)
            {
                return;
            }
            double* pPosition = null;
            if (Module1.ROBOTOBJECT_GetProperty(m_pSelectedObject, RobotSimulatorMgr.PROPERTY_POSITION, (void**)&pPosition) != 0)
            {
                return;
            }
            PointF from = ToDrawing(m_pLayoutInputInfo->nLClickPosX, m_pLayoutInputInfo->nLClickPosY);
            PointF to = ToDrawing(e.X, e.Y);
            Tuple3f_t position = *(Tuple3f_t*)pPosition;
            position.x -= (to.X - from.X) / TILE_PIXELS * TILE_METRES;
            position.y += (to.Y - from.Y) / TILE_PIXELS * TILE_METRES;
            Module1.ROBOTOBJECT_SetProperty(m_pSelectedObject, RobotSimulatorMgr.PROPERTY_POSITION, &position);
            m_pLayoutInputInfo->nLClickPosX = e.X;
            m_pLayoutInputInfo->nLClickPosY = e.Y;
            m_bDragged = true;
            Draw(null);
        }

        public unsafe void OnMouseUp(MouseEventArgs e)
        {
            m_pLayoutInputInfo->bIsLeftDown = 0;
            if (m_bDragged)
            {
                m_bDragged = false;
                m_pParentForm.ModifyObjectEndUpdate(m_pSelectedObject);
            }
        }

        public void OnMouseWheel(MouseEventArgs e)
        {
            m_fScale = Math.Max(0.25f, Math.Min(4f, e.Delta > 0 ? m_fScale * 1.25f : m_fScale / 1.25f));
            SetOrigin();
            unsafe
            {
                Draw(null);
            }
        }

        public void OnKeyDown(Keys nKeyCode)
        {
            if (nKeyCode == Keys.Delete)
            {
                OnContextMenuItemDelete();
            }
        }

        public unsafe void OnContextMenuItemDelete()
        {
            if (m_pSelectedObject != null && Module1.ROBOTOBJECT_GetObjectType(m_pSelectedObject) != (int)WorldObjectType.OBJECT_TYPE_ROBOT)
            {
                m_pRobotSimulatorMgr.RemoveObject(m_pSelectedObject);
            }
        }

        public unsafe void UnselectObject()
        {
            m_pSelectedObject = null;
            Draw(null);
        }

        /// <summary>0 turns the view back; +1 and -1 turn it by 90 degrees (to 90, 0, -90 or -180).</summary>
        public void ChangeRotation(int nDirection)
        {
            int nRotation = nDirection == 0 ? 0 : m_nRotation + 90 * nDirection;
            m_nRotation = nRotation > 90 ? nRotation - 360 : (nRotation < -180 ? nRotation + 360 : nRotation);
            SetOrigin();
            unsafe
            {
                Draw(null);
            }
        }

        public unsafe void ObjectAdded(WorldObject* pWorldObject)
        {
            Draw(null);
        }

        public unsafe void ObjectModified(WorldObject* pWorldObject)
        {
            Draw(null);
        }

        /// <summary>Called before the object leaves the world, so it is left out of this drawing.</summary>
        public unsafe void ObjectRemoved(WorldObject* pWorldObject)
        {
            if (m_pSelectedObject == pWorldObject)
            {
                m_pSelectedObject = null;
            }
            m_pRemovedObject = pWorldObject;
            Draw(null);
            m_pRemovedObject = null;
        }
    }
}
