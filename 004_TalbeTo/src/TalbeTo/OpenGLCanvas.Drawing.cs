using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TalbeTo
{
    public partial class OpenGLCanvas
    {
        /// <summary>
        /// The 3-D view of the parent form's main panel. The render options saved by
        /// SaveRenderOption are read back; with none saved, objects, grid and coordinates show.
        /// </summary>
        public unsafe OpenGLCanvas(RobotSimulatorForm pParentForm)
        {
            this.m_pParentForm = pParentForm;
            this.m_pRobotSimulatorMgr = pParentForm.GetRobotSimulatorMgr();
            this.m_pInputInfo = (GLCANVAS_INPUT_INFO*)Module1.NewArray((uint)sizeof(GLCANVAS_INPUT_INFO));
            this.m_pRenderInfo = (GLCANVAS_RENDER_INFO*)Module1.NewArray((uint)sizeof(GLCANVAS_RENDER_INFO));
            this.m_pCameraInfo = (GLCANVAS_CAMERA_INFO*)Module1.NewArray((uint)sizeof(GLCANVAS_CAMERA_INFO));
            this.m_pSelectedObjectInfo = (GLCANVAS_SELECTED_OBJECT_INFO*)Module1.NewArray((uint)sizeof(GLCANVAS_SELECTED_OBJECT_INFO));
            int nRenderInfo = 0x310;
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Simulator");
            if (key != null)
            {
                nRenderInfo = (int)key.GetValue("RenderOptions", nRenderInfo);
                key.Close();
            }
            for (int i = 0; i < 10; i++)
            {
                ((byte*)this.m_pRenderInfo)[i] = (byte)((nRenderInfo >> i) & 1);
            }
            // Labels show at start, as the layout panel draws them.
            this.m_pRenderInfo->bRenderLabels = 1;
            this.ResetSelectedObjectInfo();
            this.ResetCameraInfo();
            this.ResetGL(pParentForm.GetMainViewPanel().Handle);
        }

        /// <summary>Pixel format, rendering context, the font's glyph lists and the quadric.</summary>
        private unsafe void OpenGLCanvasInit()
        {
            // PIXELFORMATDESCRIPTOR: size 40, version 1, window | OpenGL | double buffer, RGBA 24, depth 16.
            byte* pPfd = stackalloc byte[40];
            Module1.memset(pPfd, 0, 40);
            *(short*)pPfd = 40;
            *(short*)(pPfd + 2) = 1;
            *(int*)(pPfd + 4) = 0x25;
            pPfd[9] = 24;
            pPfd[23] = 16;
            Module1.SetPixelFormat(this.m_hDC, Module1.ChoosePixelFormat(this.m_hDC, pPfd), pPfd);
            this.m_hglrc = Module1.wglCreateContext(this.m_hDC);
            Module1.wglMakeCurrent(this.m_hDC, this.m_hglrc);
            if (this.m_hFont == null)
            {
                this.m_hFont = Module1.CreateFontW(-12, 0, 0, 0, 400, 0, 0, 0, 0, 0, 0, 0, 0, null);
            }
            this.m_unFontBase = Module1.glGenLists(96);
            void* hOld = Module1.SelectObject(this.m_hDC, this.m_hFont);
            Module1.wglUseFontBitmapsW(this.m_hDC, 32, 96, this.m_unFontBase);
            Module1.SelectObject(this.m_hDC, hOld);
            if (this.m_pQuadraticObject == null)
            {
                this.m_pQuadraticObject = Module1.gluNewQuadric();
            }
            Module1.glEnable(0xb71);
            Module1.glClearColor(0.9f, 0.9f, 0.9f, 1f);
        }

        public unsafe void ResetCameraInfo()
        {
            this.m_pCameraInfo->dRadius = 3.0;
            this.m_pCameraInfo->dEyeTilt = 0.8;
            this.m_pCameraInfo->dCenTilt = 0.5;
            Module1.SetArcBallScale((CArcBall*)this.m_pCameraInfo, this.m_nWidth, this.m_nHeight);
        }

        /// <summary>
        /// Draws the scene: the camera orbits the origin at dRadius, dEyeTilt round the vertical
        /// and dCenTilt above the floor (Y up), then grid, axes and the world's objects.
        /// </summary>
        public unsafe void OnPaint()
        {
            if (this.m_hDC == null)
            {
                return;
            }
            this.BeginRender();
            Module1.glViewport(0, 0, this.m_nWidth, this.m_nHeight);
            Module1.glClear(0x4100);
            Module1.glMatrixMode(0x1701);
            Module1.glLoadIdentity();
            Module1.gluPerspective(45.0, this.m_nHeight > 0 ? (double)this.m_nWidth / this.m_nHeight : 1.0, 0.01, 100.0);
            Module1.glMatrixMode(0x1700);
            Module1.glLoadIdentity();
            double r = this.m_pCameraInfo->dRadius;
            Module1.gluLookAt(r * Math.Cos(this.m_pCameraInfo->dCenTilt) * Math.Sin(this.m_pCameraInfo->dEyeTilt), r * Math.Sin(this.m_pCameraInfo->dCenTilt),
                r * Math.Cos(this.m_pCameraInfo->dCenTilt) * Math.Cos(this.m_pCameraInfo->dEyeTilt), 0, 0, 0, 0, 1, 0);
            // Engine coordinates are Z up; the view is Y up.
            Module1.glRotated(-90.0, 1, 0, 0);
            this.DrawGrid();
            std.StdObjectMap* pMap = null;
            if (this.m_pRenderInfo->bIsShowWorldObject != 0 && this.m_pRobotSimulatorMgr.GetWorldObjectMap(&pMap) == 0)
            {
                for (int i = 0; i < pMap->nCount; i++)
                {
                    this.DrawObject(pMap->ppObjects[i]);
                }
            }
            this.EndRender();
            this.m_pRobotSimulatorMgr.GLCanvasFinishPaint();
        }

        public unsafe void OnMouseDown(MouseEventArgs e)
        {
            this.m_pInputInfo->bIsLeftDown = (byte)(e.Button == MouseButtons.Left ? 1 : 0);
            this.m_pInputInfo->bIsMiddleDown = (byte)(e.Button == MouseButtons.Middle ? 1 : 0);
            this.m_pInputInfo->bIsRightDown = (byte)(e.Button == MouseButtons.Right ? 1 : 0);
            this.m_pInputInfo->bIsControlKeyDown = (byte)((Control.ModifierKeys & Keys.Control) != 0 ? 1 : 0);
            this.m_pInputInfo->nLastX = e.X;
            this.m_pInputInfo->nLastY = e.Y;
        }

        /// <summary>Dragging with the left button orbits the camera, with the middle button zooms.</summary>
        public unsafe void OnMouseMove(MouseEventArgs e)
        {
            int dx = e.X - this.m_pInputInfo->nLastX;
            int dy = e.Y - this.m_pInputInfo->nLastY;
            this.m_pInputInfo->nLastX = e.X;
            this.m_pInputInfo->nLastY = e.Y;
            if (this.m_bIsCameraView || (dx == 0 && dy == 0))
            {
                return;
            }
            if (this.m_pInputInfo->bIsLeftDown != 0)
            {
                this.m_pCameraInfo->dEyeTilt -= dx * 0.01;
                this.m_pCameraInfo->dCenTilt = Math.Max(-1.5, Math.Min(1.5, this.m_pCameraInfo->dCenTilt + dy * 0.01));
            }
            else if (this.m_pInputInfo->bIsMiddleDown != 0)
            {
                this.m_pCameraInfo->dRadius = Math.Max(0.1, this.m_pCameraInfo->dRadius + dy * 0.01);
            }
            else
            {
                return;
            }
            this.OnPaint();
        }

        public unsafe void ProjectPoint(Tuple3f_t* pToProject, Tuple3f_t* pProjected)
        {
            double* pModel = stackalloc double[16];
            double* pProjection = stackalloc double[16];
            int* pViewport = stackalloc int[4];
            this.BeginRender();
            Module1.glGetDoublev(0xba6, pModel);
            Module1.glGetDoublev(0xba7, pProjection);
            Module1.glGetIntegerv(0xba2, pViewport);
            Module1.gluProject(pToProject->x, pToProject->y, pToProject->z, pModel, pProjection, pViewport, &pProjected->x, &pProjected->y, &pProjected->z);
        }

        public unsafe void UnprojectPoint(Tuple3f_t* pToUnproject, Tuple3f_t* pUnprojected)
        {
            double* pModel = stackalloc double[16];
            double* pProjection = stackalloc double[16];
            int* pViewport = stackalloc int[4];
            this.BeginRender();
            Module1.glGetDoublev(0xba6, pModel);
            Module1.glGetDoublev(0xba7, pProjection);
            Module1.glGetIntegerv(0xba2, pViewport);
            Module1.gluUnProject(pToUnproject->x, pToUnproject->y, pToUnproject->z, pModel, pProjection, pViewport, &pUnprojected->x, &pUnprojected->y, &pUnprojected->z);
        }

        /// <summary>Moves to the object's place and turn, in the collision colour when it collides.</summary>
        private unsafe bool BeginObject(WorldObject* pWorldObject, double** ppExtent)
        {
            double* pPosition = null;
            double* pRotation = null;
            if (Module1.ROBOTOBJECT_GetProperty(pWorldObject, RobotSimulatorMgr.PROPERTY_POSITION, (void**)&pPosition) != 0
                || Module1.ROBOTOBJECT_GetProperty(pWorldObject, RobotSimulatorMgr.PROPERTY_ROTATION, (void**)&pRotation) != 0)
            {
                return false;
            }
            *ppExtent = null;
            Module1.ROBOTOBJECT_GetProperty(pWorldObject, RobotSimulatorMgr.PROPERTY_EXTENT, (void**)ppExtent);
            if (Module1.ROBOTOBJECT_IsObjectCollided(pWorldObject) != 0)
            {
                float[] c = this.m_bSetCollisionColor ? this.m_CollisionColorRGB : new float[] { 1f, 0f, 0f };
                Module1.glColor3f(c[0], c[1], c[2]);
            }
            else
            {
                Module1.glColor3f(0.3f, 0.3f, 0.8f);
            }
            Module1.glPushMatrix();
            Module1.glTranslated(pPosition[0], pPosition[1], pPosition[2]);
            Module1.glRotated(pRotation[2] * 180.0 / Math.PI, 0, 0, 1);
            Module1.glRotated(pRotation[1] * 180.0 / Math.PI, 0, 1, 0);
            Module1.glRotated(pRotation[0] * 180.0 / Math.PI, 1, 0, 0);
            return true;
        }

        /// <summary>The edges of the box from -1 to 1 on each axis, after scaling.</summary>
        private unsafe void DrawBoxEdges(double sx, double sy, double sz)
        {
            Module1.glScaled(sx, sy, sz);
            float* p = stackalloc float[3];
            Module1.glBegin(1);
            for (int i = 0; i < 12; i++)
            {
                int axis = i / 4;
                float a = (i & 1) != 0 ? 1f : -1f;
                float b = (i & 2) != 0 ? 1f : -1f;
                p[(axis + 1) % 3] = a;
                p[(axis + 2) % 3] = b;
                p[axis] = -1f;
                Module1.glVertex3f(p[0], p[1], p[2]);
                p[axis] = 1f;
                Module1.glVertex3f(p[0], p[1], p[2]);
            }
            Module1.glEnd();
        }

        private unsafe void DrawBox(WorldObject* pWorldObject)
        {
            double* pExtent;
            if (this.BeginObject(pWorldObject, &pExtent))
            {
                this.DrawBoxEdges(pExtent[0], pExtent[1], pExtent[2]);
                Module1.glPopMatrix();
            }
        }

        private unsafe void DrawSphere(WorldObject* pWorldObject)
        {
            double* pExtent;
            if (this.BeginObject(pWorldObject, &pExtent))
            {
                Module1.gluSphere(this.m_pQuadraticObject, pExtent[0], 16, 12);
                Module1.glPopMatrix();
            }
        }

        private unsafe void DrawCylinder(WorldObject* pWorldObject)
        {
            double* pExtent;
            if (this.BeginObject(pWorldObject, &pExtent))
            {
                Module1.glTranslated(0, 0, -pExtent[2]);
                Module1.gluCylinder(this.m_pQuadraticObject, pExtent[0], pExtent[0], 2 * pExtent[2], 16, 1);
                Module1.glPopMatrix();
            }
        }

        private unsafe void DrawPlane(WorldObject* pWorldObject)
        {
            double* pExtent;
            if (this.BeginObject(pWorldObject, &pExtent))
            {
                this.DrawBoxEdges(pExtent[0], pExtent[1], 0);
                Module1.glPopMatrix();
            }
        }

        /// <summary>No CAD model is loaded here: the object's box is drawn.</summary>
        private unsafe void DrawCADObject(WorldObject* pWorldObject)
        {
            this.DrawBox(pWorldObject);
        }

        /// <summary>No robot model is loaded here: the base frame is drawn.</summary>
        private unsafe void DrawRobot(WorldObject* pWorldObject)
        {
            double* pExtent;
            if (this.BeginObject(pWorldObject, &pExtent))
            {
                this.DrawAxesTubes(0.3f);
                Module1.glPopMatrix();
            }
        }

        /// <summary>X red, Y green, Z blue, fShaftScale long.</summary>
        private unsafe void DrawAxesTubes(float fShaftScale)
        {
            Module1.glBegin(1);
            for (int i = 0; i < 3; i++)
            {
                Module1.glColor3f(i == 0 ? 1f : 0f, i == 1 ? 1f : 0f, i == 2 ? 1f : 0f);
                Module1.glVertex3f(0f, 0f, 0f);
                Module1.glVertex3f(i == 0 ? fShaftScale : 0f, i == 1 ? fShaftScale : 0f, i == 2 ? fShaftScale : 0f);
            }
            Module1.glEnd();
        }
    }
}
