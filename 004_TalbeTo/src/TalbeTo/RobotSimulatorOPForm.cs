/*
 * Hosts the robot simulator's view window. Toolbar clicks go to the manager, while painting,
 * resizing, mouse, wheel and key events on the panel go to the OpenGL canvas. Modifier-key state
 * lives in one unmanaged block that each key event rewrites before its pointer is handed to the
 * canvas. Activation rebinds the canvas to this panel's window handle when needed.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using beldaNor;

namespace TalbeTo
{
    public partial class RobotSimulatorOPForm : Form
    {
        RobotSimulatorMgr m_pRobotSimulatorMgr;
        OpenGLCanvas m_pOpenGLCanvas;
        
        /// <summary>
        /// The form owns this block from construction until CleanupResources frees it. The key
        /// handlers dereference it without a null check, so it must stay valid while key events can
        /// arrive.
        /// </summary>
        private unsafe KEY_DOWN_INFO * m_pKeyDownInfo;

        public unsafe RobotSimulatorOPForm(RobotSimulatorMgr pRobotSimulatorMgr,
                                    OpenGLCanvas pOpenGLCanvas,
                                    bool bResetButtonEnabled)
        {
            m_pRobotSimulatorMgr = pRobotSimulatorMgr;
            m_pOpenGLCanvas = pOpenGLCanvas;
            // InitializeComponent leaves the reset button disabled, so the caller's choice is
            // applied only after it runs.
            InitializeComponent();
            this.ToolButton_Reset.Enabled = bResetButtonEnabled;
            this.MouseWheel += new MouseEventHandler(RobotSimulatorOPForm_OnMouseWheel);
            // Four bytes hold the struct's three one-byte flags. The block is zeroed before the
            // key handlers that write through it are attached.
            m_pKeyDownInfo = (KEY_DOWN_INFO*)Marshal.AllocHGlobal(4);
            *m_pKeyDownInfo = new KEY_DOWN_INFO();
            this.KeyDown += new KeyEventHandler(RobotSimulatorOPForm_OnKeyDown);
            this.KeyUp += new KeyEventHandler(RobotSimulatorOPForm_OnKeyUp);
        }

        public Panel GetMainViewPanel()
        {
            return this.MainViewPanel;
        }

        public ContextMenuStrip GetContextMenuStripOfMainViewPanel()
        {
            return this.ContextMenuStrip_MainViewPanel;
        }

        public ToolStripMenuItem GetToolStripMenuChangeZoomLarge()
        {
            return ToolStripMenuItem_ChangeZoomLarge;
        }

        public ToolStripMenuItem GetToolStripMenuChangeZoomSmall()
        {
            return ToolStripMenuItem_ChangeZoomSmall;
        }

        public ToolStripMenuItem GetToolStripMenuResetViewpoint()
        {
            return ToolStripMenuItem_ResetViewpoint;
        }

        public void OpenGLCanvasOnPaint()
        {
            m_pOpenGLCanvas.OnPaint();
        }
         
        public void SetTimeValue(UInt32 dwTime)
        {
            // Milliseconds are shown as seconds with one decimal; for example, 12345 becomes
            // "12.3".
            ToolTextBox_TaktTime.Text = string.Format("{0:0.0}", (float)dwTime / 1000);
        }

        public void SetResetCollisionButtonEnable(bool bEnable)
        {
            ToolButton_Reset.Enabled = bEnable;
        }

        public void SetClearTrackButtonEnable(bool bEnable)
        {
            ToolButton_ClearTrack.Enabled = bEnable;
        }

        public void SimulatorOPFormActivate()
        {
            // The canvas draws into the handle it was last reset with, and it is reset only when
            // that handle differs from this panel's.
            IntPtr handle = this.MainViewPanel.Handle;
            if (m_pOpenGLCanvas.MainViewPanelHandle != handle)
            {
                m_pOpenGLCanvas.ResetGL(this.MainViewPanel.Handle);
            }
            System.Drawing.Rectangle rcButton; 
            System.Drawing.Point pouintMouseCursorPos;
            System.Drawing.Point pouintMouseCursorPosToClient;
            pouintMouseCursorPos = System.Windows.Forms.Cursor.Position;
            // Toolbar item bounds are relative to the toolbar, which sits at the form's client
            // origin, so they match this client-space point.
            pouintMouseCursorPosToClient = this.PointToClient(pouintMouseCursorPos);

            rcButton = ToolButton_Reset.Bounds;
            // If the form is activated with the cursor over an enabled button, that button's click
            // is performed. The buttons are checked in order and at most one fires.
            if (rcButton.Contains(pouintMouseCursorPosToClient) == true)
            {
                if (ToolButton_Reset.Enabled == true)
                {
                    ToolButton_Reset.PerformClick();
                }
            }
            else
            {
                pouintMouseCursorPos = System.Windows.Forms.Cursor.Position;
                pouintMouseCursorPosToClient = this.PointToClient(pouintMouseCursorPos);
                rcButton = ToolButton_ClearTaktTime.Bounds;
                if (rcButton.Contains(pouintMouseCursorPosToClient) == true)
                {
                    if (ToolButton_ClearTaktTime.Enabled == true)
                    {
                        ToolButton_ClearTaktTime.PerformClick();
                    }
                }
                else
                {
                    pouintMouseCursorPos = System.Windows.Forms.Cursor.Position;
                    pouintMouseCursorPosToClient = this.PointToClient(pouintMouseCursorPos);
                    rcButton = ToolButton_ClearTrack.Bounds;
                    if (rcButton.Contains(pouintMouseCursorPosToClient) == true)
                    {
                        if (ToolButton_ClearTrack.Enabled == true)
                        {
                            ToolButton_ClearTrack.PerformClick();
                        }
                    }


                }
            }
        }


        private unsafe void CleanupResources()
        {
            if (components != null)
            {
                components.Dispose();
            }
            
            // Nulling the pointer after freeing keeps a repeated call from freeing the block
            // twice.
            if (m_pKeyDownInfo != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pKeyDownInfo);
                m_pKeyDownInfo = null;
            }
        }
    }
}
