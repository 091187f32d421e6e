/*
 * Runs the OpenGL surface of a robot simulator view, drawn on a native panel handle. It owns
 * unmanaged blocks for input, render options, camera and selection, and GL/GDI objects such as a
 * quadric, font display lists and a font. The Get* methods hand pointers to those live blocks to
 * callers. Mouse, wheel and key events turn into camera changes, context-menu display or
 * simulator-mode changes. Most of them end by painting at once or, when manipulators exist and
 * nothing is selected, by marking the robot world changed and invalidating the parent form.
 * ResetGL rebuilds the GL context for a new panel, and Dispose(true) frees the unmanaged blocks
 * through ReleaseResources.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using WBPROXYLib;
using SimulatorLib;

namespace TalbeTo
{
    public partial class OpenGLCanvas : NativeWindow, IDisposable
    {
        /// <summary>
        /// Returned by every Get* method, GetWindowSize and CaptureScreenShot when an output
        /// pointer is null; success is 0.
        /// </summary>
        private const int RBPRO_ERROR_INVALID_PARAMETER = -691;

        /// <summary>
        /// Frees the native objects: the GLU quadric, 96 display lists starting at m_unFontBase,
        /// the GDI font, then the heap blocks. The camera block goes through DeleteCameraInfo and
        /// only when non-null. The sin/cos table is freed with DeleteArray and the other blocks
        /// with delete. After this, every pointer handed out by the Get* methods is dangling.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            unsafe
            {
                Module1.gluDeleteQuadric(this.m_pQuadraticObject);
                Module1.glDeleteLists(this.m_unFontBase, 96);
                Module1.DeleteObject(this.m_hFont);
                if (this.m_pCameraInfo != null)
                {
                    Module1.DeleteCameraInfo(this.m_pCameraInfo, 1);
                }
                Module1.delete(this.m_pInputInfo);
                Module1.delete(this.m_pRenderInfo);
                Module1.DeleteArray(this.m_pSinCosTable);
                Module1.delete(this.m_pSphereMeshTable);
                Module1.delete(this.m_pSelectedObjectInfo);
            }
            // Only the managed reference is cleared here; m_bSetCollisionColor keeps its value.
            if (this.m_CollisionColorRGB != null)
            {
                this.m_CollisionColorRGB = null;
            }
        }

        /// <summary>
        /// Hands out the canvas's own input block, not a copy, so the caller sees and can change
        /// the live flags the mouse and key handlers maintain.
        /// </summary>
        public unsafe int GetGLCanvasInputInfo(GLCANVAS_INPUT_INFO** ppGLCanvasInputInfo)
        {
            if (ppGLCanvasInputInfo == null)
            {
                return RBPRO_ERROR_INVALID_PARAMETER;
            }
            *ppGLCanvasInputInfo = this.m_pInputInfo;
            return 0;
        }

        /// <summary>
        /// Returns the live render-option block that ToggleRenderOption flips, SaveRenderOption
        /// packs and DrawGrid reads.
        /// </summary>
        public unsafe int GetGLCanvasRenderInfo(GLCANVAS_RENDER_INFO** ppGLCanvasRenderInfo)
        {
            if (ppGLCanvasRenderInfo == null)
            {
                return RBPRO_ERROR_INVALID_PARAMETER;
            }
            *ppGLCanvasRenderInfo = this.m_pRenderInfo;
            return 0;
        }

        /// <summary>
        /// Returns the live camera block whose radius and tilt fields the wheel and D/L/R/U
        /// handlers change; the pointer written may be null, the same case ReleaseResources guards
        /// against.
        /// </summary>
        public unsafe int GetGLCanvasCameraInfo(GLCANVAS_CAMERA_INFO** ppGLCanvasCameraInfo)
        {
            if (ppGLCanvasCameraInfo == null)
            {
                return RBPRO_ERROR_INVALID_PARAMETER;
            }
            *ppGLCanvasCameraInfo = this.m_pCameraInfo;
            return 0;
        }

        /// <summary>
        /// Returns the live selection block that ResetSelectedObjectInfo clears and DrawGrid reads
        /// for the selected axis.
        /// </summary>
        public unsafe int GetGLCanvasSelectedObjectInfo(GLCANVAS_SELECTED_OBJECT_INFO** ppGLCanvasSelectedObjectInfo)
        {
            if (ppGLCanvasSelectedObjectInfo == null)
            {
                return RBPRO_ERROR_INVALID_PARAMETER;
            }
            *ppGLCanvasSelectedObjectInfo = this.m_pSelectedObjectInfo;
            return 0;
        }

        /// <summary>
        /// Writes the mode as a raw int through the pointer, so the caller's storage must be at
        /// least int-sized.
        /// </summary>
        public unsafe int GetGLCanvasSelectedMode(SelectedMode* pSelectedMode)
        {
            if (pSelectedMode == null)
            {
                return RBPRO_ERROR_INVALID_PARAMETER;
            }
            *((int*)pSelectedMode) = (int)this.m_nSelectedMode;
            return 0;
        }

        /// <summary>
        /// Keeps the caller's pointer without copying, so that block must outlive its use by
        /// DrawGrid. There a non-null, non-world system has its matrix applied to the axes, and
        /// null draws them untransformed. The view repaints at once.
        /// </summary>
        public unsafe void SetCoordinateSystemInfo(COORDINATE_SYSTEM_INFO* pCoordinateSystemInfo)
        {
            this.m_pCoordinateSystemInfo = pCoordinateSystemInfo;
            this.OnPaint();
        }

        /// <summary>
        /// Flips one 0/1 byte flag chosen by index 0..10, then repaints; any other index returns
        /// without painting. A non-zero flag counts as on and toggles to 0.
        /// </summary>
        public unsafe void ToggleRenderOption(int nRenderOption)
        {
            switch (nRenderOption)
            {
                case 0:
                    this.m_pRenderInfo->bIsShowCube = (byte)((this.m_pRenderInfo->bIsShowCube != 0) ? 0 : 1);
                    break;

                case 1:
                    this.m_pRenderInfo->bIsShowFlatShading = (byte)((this.m_pRenderInfo->bIsShowFlatShading != 0) ? 0 : 1);
                    break;

                case 2:
                    this.m_pRenderInfo->bIsShowJoint = (byte)((this.m_pRenderInfo->bIsShowJoint != 0) ? 0 : 1);
                    break;

                case 3:
                    this.m_pRenderInfo->bIsShowPointLight = (byte)((this.m_pRenderInfo->bIsShowPointLight != 0) ? 0 : 1);
                    break;

                case 4:
                    this.m_pRenderInfo->bIsShowWorldObject = (byte)((this.m_pRenderInfo->bIsShowWorldObject != 0) ? 0 : 1);
                    break;

                case 5:
                    this.m_pRenderInfo->bIsShowFloorReflection = (byte)((this.m_pRenderInfo->bIsShowFloorReflection != 0) ? 0 : 1);
                    break;

                case 6:
                    this.m_pRenderInfo->bIsShowCollisionMargin = (byte)((this.m_pRenderInfo->bIsShowCollisionMargin != 0) ? 0 : 1);
                    break;

                case 7:
                    this.m_pRenderInfo->bIsShowCameraView = (byte)((this.m_pRenderInfo->bIsShowCameraView != 0) ? 0 : 1);
                    // Camera view only takes effect with a non-null robot definition whose Count
                    // is above 0, the same rule as InitCameraView. Otherwise the option can be on
                    // while the wheel and key camera controls stay active.
                    this.m_bIsCameraView = ((this.m_pRenderInfo->bIsShowCameraView != 0) && (this.m_pSelectedRobotDef != null) && (this.m_pSelectedRobotDef->Count > 0));
                    break;

                case 8:
                    this.m_pRenderInfo->bIsShowCoordinates = (byte)((this.m_pRenderInfo->bIsShowCoordinates != 0) ? 0 : 1);
                    break;

                case 9:
                    this.m_pRenderInfo->bIsShowGrid = (byte)((this.m_pRenderInfo->bIsShowGrid != 0) ? 0 : 1);
                    break;

                case 10:
                    // Labels can be toggled, but SaveRenderOption stores no bit for this flag.
                    this.m_pRenderInfo->bRenderLabels = (byte)((this.m_pRenderInfo->bRenderLabels != 0) ? 0 : 1);
                    break;

                default:
                    return;
            }
            this.OnPaint();
        }

        /// <summary>
        /// Packs ten render flags into a bitmask and stores it as RenderOptions under a fixed key
        /// in HKEY_LOCAL_MACHINE. The bits are cube 1, flat shading 2, joint 4, point light 8,
        /// world object 0x10, floor reflection 0x20, collision margin 0x40, camera view 0x80,
        /// coordinates 0x100 and grid 0x200. For example, cube, joint and grid on give 0x205 = 517;
        /// any reader must use the same bit order.
        /// </summary>
        public unsafe void SaveRenderOption()
        {
            RegistryKey key = null;
            int nRenderInfo = 0;
            if (this.m_pRenderInfo->bIsShowCube != 0)
            {
                nRenderInfo |= 1;
            }
            if (this.m_pRenderInfo->bIsShowFlatShading != 0)
            {
                nRenderInfo |= 2;
            }
            if (this.m_pRenderInfo->bIsShowJoint != 0)
            {
                nRenderInfo |= 4;
            }
            if (this.m_pRenderInfo->bIsShowPointLight != 0)
            {
                nRenderInfo |= 8;
            }
            if (this.m_pRenderInfo->bIsShowWorldObject != 0)
            {
                nRenderInfo |= 0x10;
            }
            if (this.m_pRenderInfo->bIsShowFloorReflection != 0)
            {
                nRenderInfo |= 0x20;
            }
            if (this.m_pRenderInfo->bIsShowCollisionMargin != 0)
            {
                nRenderInfo |= 0x40;
            }
            if (this.m_pRenderInfo->bIsShowCameraView != 0)
            {
                nRenderInfo |= 0x80;
            }
            if (this.m_pRenderInfo->bIsShowCoordinates != 0)
            {
                nRenderInfo |= 0x100;
            }
            if (this.m_pRenderInfo->bIsShowGrid != 0)
            {
                nRenderInfo |= 0x200;
            }
            // The key is opened for writing and created when absent; exceptions from the registry
            // calls reach the caller.
            key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Simulator", true);
            if (key == null)
            {
                key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\IXVOMEX MIVOLIX CORPORATION\\MIVOLIX RC+ 5.0\\Simulator");
            }
            // If creation also returned null, nothing is stored.
            if (key != null)
            {
                key.SetValue("RenderOptions", nRenderInfo);
                key.Close();
            }
        }
        /// <summary>
        /// Reports the committed size rounded down to a multiple of 4, e.g. 803x601 gives 800x600,
        /// matching the size CaptureScreenShot reads.
        /// </summary>
        public unsafe int GetWindowSize(int* pWidth, int* pHeight)
        {
            if ((pWidth == null) || (pHeight == null))
            {
                return RBPRO_ERROR_INVALID_PARAMETER;
            }
            *pWidth = (this.m_nWidth / 4) * 4;
            *pHeight = (this.m_nHeight / 4) * 4;
            return 0;
        }

        /// <summary>
        /// Allocates a native buffer of width*height*3 bytes using the same rounded size as
        /// GetWindowSize, zeroes it and reads the framebuffer of the GL context current on the
        /// calling thread into it from the lower-left corner. The buffer belongs to the caller
        /// through *ppData; 800x600 needs 1,440,000 bytes.
        /// </summary>
        public unsafe int CaptureScreenShot(int* pWidth, int* pHeight, byte** ppData)
        {
            if ((pWidth == null) || (pHeight == null) || (ppData == null))
            {
                return RBPRO_ERROR_INVALID_PARAMETER;
            }
            *pWidth = (this.m_nWidth / 4) * 4;
            *pHeight = (this.m_nHeight / 4) * 4;
            // With the width a multiple of 4, each row of 3-byte pixels is also a multiple of 4
            // bytes (800 pixels give 2400 bytes).
            int size = (*pWidth) * (*pHeight) * 3;
            byte* numPtr = (byte*)(Module1.NewArray((uint)size));
            *ppData = numPtr;
            Module1.memset(*ppData, 0, (uint)size);
            Module1.glPixelStorei(0xd05, 1);
            Module1.glReadPixels(0, 0, *pWidth, *pHeight, 0x80e0, 0x1401, *ppData);
            return 0;
        }
        /// <summary>
        /// Always applies the new size to the aspect ratio, arcball scale, viewport and scissor. It
        /// stores it in m_nWidth/m_nHeight only when a change counter is 0. The counters add up
        /// absolute changes across calls, and each is reset once it passes 50. From 800x600 with
        /// both counters 0, a resize to 790x600 leaves them at 10 and 0, so the size is committed.
        /// </summary>
        public unsafe void Resize(int nWidth, int nHeight)
        {
            // Positive differences mean the canvas shrank; only a shrink sets the flag that allows
            // the direct repaint below.
            int diffWidth = this.m_nWidth - nWidth;
            int diffHeight = this.m_nHeight - nHeight;
            bool nNeedCheckSizeChange = false;
            if ((diffWidth > 0) || (diffHeight > 0))
            {
                nNeedCheckSizeChange = true;
            }
            this.m_nDiffWidth += Module1.abs(diffWidth);
            this.m_nDiffHeight += Module1.abs(diffHeight);
            // With nHeight 0 this float division gives infinity or NaN instead of throwing.
            this.m_fAspectRatio = ((float)nWidth) / ((float)nHeight);
            Module1.SetArcBallScale((CArcBall*)this.m_pCameraInfo, nWidth, nHeight);
            Module1.glViewport(0, 0, nWidth, nHeight);
            Module1.glScissor(0, 0, nWidth, nHeight);
            // Each counter resets on its own: a width counter at 45 plus a 10-pixel change reaches
            // 55 and drops to 0, which then passes the commit test below.
            if ((this.m_nDiffWidth > 50) || (this.m_nDiffHeight > 50))
            {
                if (this.m_nDiffWidth > 50)
                {
                    this.m_nDiffWidth = 0;
                }
                if (this.m_nDiffHeight > 50)
                {
                    this.m_nDiffHeight = 0;
                }
            }
            // Commits when either counter is 0, which covers a change in only one dimension. With
            // manipulators it marks the robot world as not the same as before instead of painting.
            // Without them it paints directly, and only after a shrink.
            if ((this.m_nDiffWidth == 0) || (this.m_nDiffHeight == 0))
            {
                this.m_nWidth = nWidth;
                this.m_nHeight = nHeight;
                if (this.m_pRobotSimulatorMgr.NumManipulator == 0)
                {
                    if (nNeedCheckSizeChange)
                    {
                        this.OnPaint();
                    }
                }
                else
                {
                    this.m_pRobotSimulatorMgr.SetRobotWorldSameAsPrev(false);
                }
            }
        }

        /// <summary>
        /// Zooms by changing the camera radius unless camera view is active or the shift flag is
        /// set. Condition 0 moves a fixed 10 steps (0.1) per event. Condition 1 uses |Delta|/120
        /// steps, so Delta 120 moves 0.01 and 240 moves 0.02. Positive Delta shrinks the radius;
        /// zero or negative grows it. Any other condition leaves the step count 0, so the radius is
        /// unchanged but the redraw still runs.
        /// </summary>
        public unsafe void OnMouseWheel(MouseEventArgs e)
        {
            int nZoomStepCount = 0;
            if (!this.m_bIsCameraView && (this.m_pInputInfo->bIsShiftKeyDown == 0))
            {
                if (this.m_pInputInfo->nZoomCondition == 0)
                {
                    nZoomStepCount = 10;
                }
                else if (this.m_pInputInfo->nZoomCondition == 1)
                {
                    nZoomStepCount = Math.Abs(e.Delta) / 120;
                }
                int nDelta = 0;
                if (e.Delta > 0)
                {
                    nDelta = 1;
                }
                else
                {
                    nDelta = -1;
                }
                if (nDelta > 0)
                {
                    this.m_pCameraInfo->dRadius -= ((double)nZoomStepCount) * 0.01;
                }
                else
                {
                    this.m_pCameraInfo->dRadius += ((double)nZoomStepCount) * 0.01;
                }
                // Repaint rule shared with the D/L/R/U keys: paint now when there are no
                // manipulators or a selection mode is active. Otherwise mark the robot world
                // changed and invalidate the parent form, so drawing happens in the form's paint
                // cycle.
                if ((this.m_pRobotSimulatorMgr.NumManipulator == 0) || (this.m_nSelectedMode != SelectedMode.MODE_NONE))
                {
                    this.OnPaint();
                }
                else
                {
                    this.m_pRobotSimulatorMgr.SetRobotWorldSameAsPrev(false);
                    this.m_pParentForm.Invalidate();
                }
            }
        }

        /// <summary>
        /// Ends a drag: in no-selection mode it resets joint drag info and returns an
        /// Operation-mode simulator to Sync, then clears the shift, button and control flags. While
        /// camera view is active it does nothing, so those flags stay as they were.
        /// </summary>
        public unsafe void OnMouseUp(MouseEventArgs e)
        {
            if (!this.m_bIsCameraView)
            {
                this.m_pInputInfo->bIsShiftKeyDown = 0;
                if (this.m_nSelectedMode == SelectedMode.MODE_NONE)
                {
                    this.m_pRobotSimulatorMgr.ResetJointDragInfo();
                    if (this.m_pRobotSimulatorMgr.GetSimulatorMode() == SimulatorMode.Operation)
                    {
                        this.m_pRobotSimulatorMgr.SetSimulatorMode(SimulatorMode.Sync);
                    }
                }
                // Runs after the MODE_NONE branch. An axis or rotation selection is cleared here
                // through ResetSelectedObjectInfo, which also sets the mode back to MODE_NONE, and
                // the view repaints.
                if (this.m_bIsSelectedAxis || (this.m_nSelectedMode == SelectedMode.MODE_ROTATION))
                {
                    this.ResetSelectedObjectInfo();
                    this.m_pRobotSimulatorMgr.ResetJointDragInfo();
                    if (this.m_pRobotSimulatorMgr.GetSimulatorMode() == SimulatorMode.Operation)
                    {
                        this.m_pRobotSimulatorMgr.SetSimulatorMode(SimulatorMode.Sync);
                    }
                    this.OnPaint();
                }
                this.m_pInputInfo->bIsLeftDown = 0;
                this.m_pInputInfo->bIsRightDown = 0;
                this.m_pInputInfo->bIsControlKeyDown = 0;
                this.m_pInputInfo->bIsMiddleDown = 0;
            }
        }

        /// <summary>
        /// Shows the view's context menu at the click point only for a pure right click: right flag
        /// set, middle, control and shift clear. It reads the flags OnMouseUp clears, so they must
        /// still be set when it runs. The menu and items come from the simulator's operation form
        /// when one exists, otherwise from the parent form.
        /// </summary>
        public unsafe void OnMouseClick(MouseEventArgs e)
        {
            ContextMenuStrip contextMenuStripOfMainViewPanel = null;
            ToolStripItem toolStripLarge = null;
            ToolStripItem toolStripSmall = null;
            ToolStripItem toolStripReset = null;
            RobotSimulatorOPForm parent = null;
            if ((this.m_pInputInfo->bIsRightDown != 0) && ((this.m_pInputInfo->bIsMiddleDown == 0) && ((this.m_pInputInfo->bIsControlKeyDown == 0) && (this.m_pInputInfo->bIsShiftKeyDown == 0))))
            {
                contextMenuStripOfMainViewPanel = null;
                toolStripLarge = null;
                toolStripSmall = null;
                toolStripReset = null;
                parent = this.m_pRobotSimulatorMgr.GetSimulatorOPForm();
                if (parent != null)
                {
                    contextMenuStripOfMainViewPanel = parent.GetContextMenuStripOfMainViewPanel();
                    toolStripLarge = parent.GetToolStripMenuChangeZoomLarge();
                    toolStripSmall = parent.GetToolStripMenuChangeZoomSmall();
                    toolStripReset = parent.GetToolStripMenuResetViewpoint();
                }
                else
                {
                    contextMenuStripOfMainViewPanel = this.m_pParentForm.GetContextMenuStripOfMainViewPanel();
                    toolStripLarge = this.m_pParentForm.GetToolStripMenuChangeZoomLarge();
                    toolStripSmall = this.m_pParentForm.GetToolStripMenuChangeZoomSmall();
                    toolStripReset = this.m_pParentForm.GetToolStripMenuResetViewpoint();
                }
                // The item for the current condition is disabled so only the other can be picked;
                // any other condition leaves both items unchanged.
                if (this.m_pInputInfo->nZoomCondition == 0)
                {
                    toolStripLarge.Enabled = false;
                    toolStripSmall.Enabled = true;
                }
                else if (this.m_pInputInfo->nZoomCondition == 1)
                {
                    toolStripLarge.Enabled = true;
                    toolStripSmall.Enabled = false;
                }
                if (parent != null)
                {
                    contextMenuStripOfMainViewPanel.Show(parent.GetMainViewPanel(), e.X, e.Y);
                }
                else
                {
                    contextMenuStripOfMainViewPanel.Show(this.m_pParentForm.GetMainViewPanel(), e.X, e.Y);
                }
            }
        }

        /// <summary>
        /// Releasing Shift or Control clears the shift flag only while the control flag is clear;
        /// other keys and pKeyDownInfo are ignored.
        /// </summary>
        public unsafe void OnKeyUp(KEY_DOWN_INFO* pKeyDownInfo, Keys nKeyCode)
        {
            switch (nKeyCode)
            {
                case Keys.ShiftKey:
                case Keys.ControlKey:
                    {
                        if (this.m_pInputInfo->bIsControlKeyDown == 0)
                        {
                            this.m_pInputInfo->bIsShiftKeyDown = 0;
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Shift and Control both set the same flag, which blocks camera keys and wheel zoom until
        /// released. D/U raise/lower dCenTilt by 0.1 and L/R raise/lower dEyeTilt by 0.1. Each is
        /// skipped in camera view or while the flag is set. Other keys and pKeyDownInfo are
        /// ignored.
        /// </summary>
        public unsafe void OnKeyDown(KEY_DOWN_INFO* pKeyDownInfo, Keys nKeyCode)
        {
            switch (nKeyCode)
            {
                case Keys.ShiftKey:
                case Keys.ControlKey:
                    this.m_pInputInfo->bIsShiftKeyDown = 1;
                    return;

                case Keys.D:
                    if (!this.m_bIsCameraView && (this.m_pInputInfo->bIsShiftKeyDown == 0))
                    {
                        this.m_pCameraInfo->dCenTilt += 0.1;
                        if ((this.m_pRobotSimulatorMgr.NumManipulator == 0) || (this.m_nSelectedMode != SelectedMode.MODE_NONE))
                        {
                            this.OnPaint();
                        }
                        else
                        {
                            this.m_pRobotSimulatorMgr.SetRobotWorldSameAsPrev(false);
                            this.m_pParentForm.Invalidate();
                        }
                    }
                    return;

                case Keys.L:
                    if (!this.m_bIsCameraView && (this.m_pInputInfo->bIsShiftKeyDown == 0))
                    {
                        this.m_pCameraInfo->dEyeTilt += 0.1;
                        if ((this.m_pRobotSimulatorMgr.NumManipulator == 0) || (this.m_nSelectedMode != SelectedMode.MODE_NONE))
                        {
                            this.OnPaint();
                        }
                        else
                        {
                            this.m_pRobotSimulatorMgr.SetRobotWorldSameAsPrev(false);
                            this.m_pParentForm.Invalidate();
                        }
                    }
                    return;

                case Keys.R:
                    if (!this.m_bIsCameraView && (this.m_pInputInfo->bIsShiftKeyDown == 0))
                    {
                        this.m_pCameraInfo->dEyeTilt -= 0.1;
                        if ((this.m_pRobotSimulatorMgr.NumManipulator == 0) || (this.m_nSelectedMode != SelectedMode.MODE_NONE))
                        {
                            this.OnPaint();
                        }
                        else
                        {
                            this.m_pRobotSimulatorMgr.SetRobotWorldSameAsPrev(false);
                            this.m_pParentForm.Invalidate();
                        }
                    }
                    return;

                case Keys.U:
                    if (!this.m_bIsCameraView && (this.m_pInputInfo->bIsShiftKeyDown == 0))
                    {
                        this.m_pCameraInfo->dCenTilt -= 0.1;
                        if ((this.m_pRobotSimulatorMgr.NumManipulator == 0) || (this.m_nSelectedMode != SelectedMode.MODE_NONE))
                        {
                            this.OnPaint();
                        }
                        else
                        {
                            this.m_pRobotSimulatorMgr.SetRobotWorldSameAsPrev(false);
                            this.m_pParentForm.Invalidate();
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Condition 0 selects the fixed 10-step wheel zoom; only later wheel events read it, so no
        /// repaint is needed.
        /// </summary>
        public unsafe void OnContextMenuItemChangeZoomLarge()
        {
            this.m_pInputInfo->nZoomCondition = 0;
        }

        /// <summary>
        /// Condition 1 makes wheel zoom follow the wheel delta.
        /// </summary>
        public unsafe void OnContextMenuItemChangeZoomSmall()
        {
            this.m_pInputInfo->nZoomCondition = 1;
        }

        public void OnContextMenuItemResetViewpoint()
        {
            // Resets the camera before painting so the immediate repaint shows the reset view.
            this.ResetCameraInfo();
            this.OnPaint();
        }
        /// <summary>
        /// Returns selection to idle: robot 0, axis indices -1, jog values and the six joint
        /// targets zeroed, mode MODE_NONE and no axis selected.
        /// </summary>
        public unsafe void ResetSelectedObjectInfo()
        {
            this.m_pSelectedObjectInfo->nPickedRobotNo = 0;
            this.m_pSelectedObjectInfo->nSelectedAxisNo = -1;
            this.m_pSelectedObjectInfo->nHitAxisNo = -1;
            this.m_pSelectedObjectInfo->nMouseOverAxisNo = -1;
            this.m_pSelectedObjectInfo->nModifiedJointNo = 0;
            this.m_pSelectedObjectInfo->dJointJogSpeedRatio = 0.0;
            this.m_pSelectedObjectInfo->dVOrigin = 0.0;
            this.m_pSelectedObjectInfo->dVCurrent = 0.0;
            this.m_pSelectedObjectInfo->dVJogStart = 0.0;
            // Fixed count of six; the block's target array must hold at least six floats.
            for (int i = 0; i < 6; i++)
            {
                this.m_pSelectedObjectInfo->pJointTargetInfo[i] = 0f;
            }
            this.m_nSelectedMode = SelectedMode.MODE_NONE;
            this.m_bIsSelectedAxis = false;
        }

        /// <summary>
        /// Panel whose DC backs the GL context; ResetGL releases the DC against the old value
        /// before replacing it.
        /// </summary>
        public IntPtr MainViewPanelHandle
        {
            get
            {
                return this.m_hMainViewPanelHandle;
            }
            set
            {
                this.m_hMainViewPanelHandle = value;
            }
        }

        /// <summary>
        /// Moves rendering to a new panel. It unbinds and deletes the GL context, releases the old
        /// panel's DC, gets a DC for the new panel and rebuilds GL state with OpenGLCanvasInit.
        /// ReleaseDC must see the old handle, so the property changes only afterwards. If GetDC
        /// returns null, no new context is made.
        /// </summary>
        public unsafe void ResetGL(IntPtr hMainViewPanel)
        {
            Module1.wglMakeCurrent(null, null);
            Module1.wglDeleteContext(this.m_hglrc);
            Module1.ReleaseDC((HWND__*)this.m_hMainViewPanelHandle.ToPointer(), this.m_hDC);
            this.MainViewPanelHandle = hMainViewPanel;
            this.m_hDC = Module1.GetDC((HWND__*)this.MainViewPanelHandle.ToPointer());
            if (this.m_hDC != null)
            {
                this.OpenGLCanvasInit();
            }
        }

        /// <summary>
        /// Copies the first three values into a fresh array, so later changes to the caller's array
        /// have no effect; fColor must have at least three elements.
        /// </summary>
        public unsafe void SetCollisionMarginColor(float[] fColor)
        {
            this.m_bSetCollisionColor = true;
            this.m_CollisionColorRGB = new float[3];
            for (int i = 0; i < 3; i++)
            {
                this.m_CollisionColorRGB[i] = fColor[i];
            }
        }

        /// <summary>
        /// Stores the pointer only; camera view is recomputed by InitCameraView or toggling option
        /// 7, not here.
        /// </summary>
        public unsafe void SetRobotDef(ROBOT_DEF* pRobotDef)
        {
            this.m_pSelectedRobotDef = pRobotDef;
        }

        public unsafe void InitCameraView()
        {
            // On only when the option is set and a non-null robot definition has Count above 0.
            this.m_bIsCameraView = (this.m_pRenderInfo->bIsShowCameraView != 0) && (this.m_pSelectedRobotDef != null) && (this.m_pSelectedRobotDef->Count > 0);
        }
        /// <summary>
        /// Draws a null-terminated wide string at the current raster position. It builds one bitmap
        /// display list per character with the canvas font, calls them in order, then deletes them.
        /// The DC's previous GDI object is restored after the lists are built. A null pointer draws
        /// nothing.
        /// </summary>
        private unsafe void glPrint(char* pText)
        {
            if (pText != null)
            {
                int i = (int)Module1.wcslen(pText);
                uint index = Module1.glGenLists(i);
                HFONT__* hObject = (HFONT__*)Module1.SelectObject(this.m_hDC, this.m_hFont);
                for (int j = 0; j < i; j++)
                {
                    Module1.wglUseFontBitmapsW(this.m_hDC, (ushort)(pText[j]), 1, (uint)(index + j));
                }
                Module1.SelectObject(this.m_hDC, hObject);
                Module1.glPushAttrib(0x20000);
                for (int k = 0; k < i; k++)
                {
                    Module1.glCallList((uint)(index + k));
                }
                Module1.glDeleteLists(index, i);
                Module1.glPopAttrib();
            }
        }

        /// <summary>
        /// Draws a line grid over -2..2 on X and Z at y=0.00001 when the grid option is on, then
        /// the coordinate axes when that option is on. Spacing is (2 - -2)/20 = 0.2, giving 21
        /// lines each way, from -2 to 2.
        /// </summary>
        private unsafe void DrawGrid()
        {
            float fMin = -2f;
            float fMax = 2f;
            int nNum = 20;
            float fInterval = (float)(((double)(fMax - fMin)) / ((double)nNum));
            Module1.glDisable(0xb50);
            if (this.m_pRenderInfo->bIsShowGrid != 0)
            {
                Module1.glColor3f(0.6f, 0.6f, 0.6f);
                Module1.glBegin(1);
                for (int i = 0; i <= nNum; i++)
                {
                    // Each pass emits two segments: one along Z at x = -2 + 0.2i and one along X
                    // at z = -2 + 0.2i; i = 10 gives the lines through 0.
                    Module1.glVertex3f((float)(((double)fMin) + ((double)i * fInterval)), 0.00001f, fMin);
                    Module1.glVertex3f((float)(((double)fMin) + ((double)i * fInterval)), 0.00001f, fMax);
                    Module1.glVertex3f(fMin, 0.00001f, (float)(((double)fMin) + ((double)i * fInterval)));
                    Module1.glVertex3f(fMax, 0.00001f, (float)(((double)fMin) + ((double)i * fInterval)));
                }
                Module1.glEnd();
            }
            Module1.glMatrixMode(0x1700);
            float fShaftScale = 0.85f;
            // In translation mode with axis 0 selected, the coordinate axes are not drawn at all.
            if ((this.m_nSelectedMode == SelectedMode.MODE_TRANSLATION) && (this.m_pSelectedObjectInfo->nSelectedAxisNo == 0))
            {
            }
            else if (this.m_pRenderInfo->bIsShowCoordinates != 0)
            {
                Module1.glPushMatrix();
                // The frame's matrix is applied between push and pop, so the axes follow it
                // without changing later drawing.
                if ((this.m_pCoordinateSystemInfo != null) && (this.m_pCoordinateSystemInfo->bIsWorld == 0))
                {
                    Module1.glMultMatrixd(&this.m_pCoordinateSystemInfo->pMatrix);
                }
                this.DrawAxesTubes(fShaftScale);
                Module1.glPopMatrix();
            }
        }
        /// <summary>
        /// Dispatches on the type the native object reports; types not listed are not drawn.
        /// </summary>
        private unsafe void DrawObject(WorldObject* pWorldObject)
        {
            switch ((WorldObjectType)Module1.ROBOTOBJECT_GetObjectType(pWorldObject))
            {
                case WorldObjectType.OBJECT_TYPE_ROBOT:
                    this.DrawRobot(pWorldObject);
                    break;

                case WorldObjectType.OBJECT_TYPE_SPHERE:
                    this.DrawSphere(pWorldObject);
                    break;

                case WorldObjectType.OBJECT_TYPE_BOX:
                    this.DrawBox(pWorldObject);
                    break;

                case WorldObjectType.OBJECT_TYPE_CYLINDER:
                    this.DrawCylinder(pWorldObject);
                    break;

                case WorldObjectType.OBJECT_TYPE_PLANE:
                    this.DrawPlane(pWorldObject);
                    break;

                case WorldObjectType.OBJECT_TYPE_CAD:
                    this.DrawCADObject(pWorldObject);
                    break;
            }
        }

        private unsafe void BeginRender()
        {
            // Binds the canvas context to its DC on the calling thread; GL drawing must come after
            // this, and EndRender swaps buffers to show the frame.
            Module1.wglMakeCurrent(this.m_hDC, this.m_hglrc);
        }

        private unsafe void EndRender()
        {
            Module1.SwapBuffers(this.m_hDC);
        }

        /// <summary>
        /// Native resources are freed only when disposing is true.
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
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Committed size, updated by Resize only when a change counter is 0.
        /// </summary>
        private int m_nWidth;
        private int m_nHeight;
        /// <summary>
        /// Accumulated absolute size changes; each resets to 0 after passing 50.
        /// </summary>
        private int m_nDiffWidth;
        private int m_nDiffHeight;
        /// <summary>
        /// First of the 96 display lists freed in ReleaseResources.
        /// </summary>
        private uint m_unFontBase;
        private bool m_bIsSelect;
        /// <summary>
        /// True only when camera view is on and a non-empty robot definition is set; it disables
        /// wheel zoom, key tilts and mouse-up handling.
        /// </summary>
        private bool m_bIsCameraView;
        private unsafe float* m_pSinCosTable;
        private unsafe float* m_pSphereMeshTable;
        private float m_fAspectRatio;
        private float m_fRasterDepth;
        private IntPtr m_hMainViewPanelHandle;
        /// <summary>
        /// DC of the main view panel and the GL context bound to it; ResetGL replaces both.
        /// </summary>
        private unsafe HDC__* m_hDC;
        private unsafe HGLRC__* m_hglrc;
        private unsafe HFONT__* m_hFont;
        /// <summary>
        /// Blocks owned by the canvas, exposed live through the Get* methods and freed in
        /// ReleaseResources.
        /// </summary>
        private unsafe GLCANVAS_CAMERA_INFO* m_pCameraInfo;
        private unsafe GLCANVAS_INPUT_INFO* m_pInputInfo;
        private unsafe GLCANVAS_RENDER_INFO* m_pRenderInfo;
        private unsafe GLUquadric* m_pQuadraticObject;
        private unsafe ROBOT_DEF* m_pSelectedRobotDef;
        private RobotSimulatorMgr m_pRobotSimulatorMgr;
        /// <summary>
        /// Borrowed from SetCoordinateSystemInfo and never freed here.
        /// </summary>
        private unsafe COORDINATE_SYSTEM_INFO* m_pCoordinateSystemInfo;
        private RobotSimulatorForm m_pParentForm;
        private ENVIRONMENT_MAP_INFO[] m_pEnvironmentMapInfo;
        private bool m_bSetCollisionColor;
        /// <summary>
        /// Three-component copy made by SetCollisionMarginColor; m_bSetCollisionColor records that
        /// a color was given.
        /// </summary>
        private float[] m_CollisionColorRGB;
        private unsafe GLCANVAS_SELECTED_OBJECT_INFO* m_pSelectedObjectInfo;
        /// <summary>
        /// MODE_NONE means nothing is selected; the repaint rule paints directly in any other mode.
        /// </summary>
        private SelectedMode m_nSelectedMode;
        /// <summary>
        /// Set when an axis is selected; OnMouseUp clears the selection when it is true.
        /// </summary>
        private bool m_bIsSelectedAxis;
    }
}
