/*
 * Describes a video display control bound to a camera and persists its camera number, graphics
 * flag and video flag. At run time the RuntimeVideoEnabled setter, holding m_videoLock, asks RCIF
 * to route video to the control's window handle or to release it. CloseRuntime sets
 * m_runtimeVideoDisabled, so later enable requests do nothing, and releases any held handle.
 * InitRuntime clears that flag and applies the stored settings through the runtime properties. The
 * runtime control must be a VideoBox.
 */
namespace renleRio 
{
    using System.IO;
    using System.Windows.Forms;
    using beldaNor;
    using System.ComponentModel;
    using System.Threading;

    /// <summary>
    /// CGBVideoBox Class
    /// </summary>
    internal class CGBVideoBox : CGBControl 
    {
        private int m_camera;
        private bool m_graphicsEnabled;
        /// <summary>
        /// Window handle that video is currently routed to; 0 means no display is held, and
        /// CloseRuntime checks for that before releasing.
        /// </summary>
        private int m_videoBoxHWnd;
        /// <summary>
        /// Set by CloseRuntime and cleared by InitRuntime; while it is set, the RuntimeVideoEnabled
        /// setter does nothing and its getter reports false.
        /// </summary>
        private bool m_runtimeVideoDisabled;
        private bool m_videoEnabled;
        /// <summary>
        /// Per-instance mutex that guards video routing; because a Mutex is owned by its thread,
        /// LockVideo and UnlockVideo must pair on one thread.
        /// </summary>
        private Mutex m_videoLock;

        /// <summary>
        /// Constructor for CGBVideoBox
        /// </summary>
        public CGBVideoBox() 
            : base()
        {
            m_controlType = EGBObjectTypes.G_VIDEOBOX;
            m_camera = 0;
            m_defaultHeight = 480;
            m_defaultWidth = 640;
            m_height = m_defaultHeight;
            m_width = m_defaultWidth;
            m_graphicsEnabled = false;
            m_runtimeVideoDisabled = false;
            m_videoEnabled = false;
            m_videoBoxHWnd = 0;
            m_videoLock = new Mutex();
            m_events.Create(EGBEvents.GP_CLICK, "Click", EGBHelpIDs.GPHID_CLICK, "");
            m_events.Create(EGBEvents.GP_DBLCLICK, "DblClick", EGBHelpIDs.GPHID_KEYPRESS, "");
            m_events.DefaultEvent = EGBEvents.GP_CLICK;
        }

        /// <summary>
        /// The Camera property
        /// </summary>
        /// 
        public int Camera 
        {
            get { return m_camera; }
            set { m_camera = value; }
        }

        /// <summary>
        /// The GraphicsEnabled property
        /// </summary>
        /// 
        public bool GraphicsEnabled 
        {
            get { return m_graphicsEnabled; }
            set { m_graphicsEnabled = value; }
        }

        /// <summary>
        /// The RuntimeGraphicsEnabled property
        /// </summary>
        /// 
        public bool RuntimeGraphicsEnabled 
        {
            get { return ((VideoBox) m_runtimeControl).GraphicsEnabled; }
            // Informs RCIF before updating the control, so both end up holding the same flag.
            set 
            {
                VideoBox ctrl = (VideoBox) m_runtimeControl;
                GBForm.GUIBuilder.RCIF.SetVisionGraphicsEnabled(value);
                ctrl.GraphicsEnabled = value;
            }
        }

        /// <summary>
        /// The RuntimeVideoEnabled property
        /// </summary>
        /// 
        public bool RuntimeVideoEnabled 
        {
            get 
            {
                int num;

                // Reports true only when the control has video on and CloseRuntime has not run
                // since the last InitRuntime; for example, after CloseRuntime it reports false
                // even if the control still shows VideoEnabled.
                if (((VideoBox) m_runtimeControl).VideoEnabled && !m_runtimeVideoDisabled) 
                    num = 1;
                else 
                    num = 0;

                return (num != 0);
            }
            set 
            {
                VideoBox ctrl;
                LockVideo();
                if (!m_runtimeVideoDisabled) 
                {
                    ctrl = (VideoBox) m_runtimeControl;
                    // A disposed or disposing control is left alone, so no handle is taken from it
                    // or released through it.
                    if (!ctrl.IsDisposed && !ctrl.Disposing) 
                    {
                        if (value) 
                        {
                            // The handle is stored so that disabling later releases the same
                            // window; the display is sized to the control's current width and
                            // height, and then the stored camera is selected.
                            m_videoBoxHWnd = ctrl.Hwnd;
                            GBForm.GUIBuilder.RCIF.SetVideoDisplay(m_videoBoxHWnd, ctrl.Width, ctrl.Height, -1.0);
                            GBForm.GUIBuilder.RCIF.SetCurrentCamera(m_camera);
                        }
                        else 
                        {
                            // Releases the handle saved when video was enabled and resets it to 0.
                            GBForm.GUIBuilder.RCIF.ReleaseVideoDisplay(m_videoBoxHWnd);
                            m_videoBoxHWnd = 0;
                        }
                        ctrl.VideoEnabled = value;
                    }
                    if (value) 
                    {
                        GBForm.GUIBuilder.RCIF.EnableVideo(false);
                    }
                }
                UnlockVideo();
            }
        }

        /// <summary>
        /// The VideoEnabled property
        /// </summary>
        /// 
        public bool VideoEnabled 
        {
            get { return m_videoEnabled; }
            set { m_videoEnabled = value; }
        }

        /// <summary>
        /// Closes down this RuntimeControl
        /// </summary>
        /// 
        public virtual void CloseRuntime() 
        {
            VideoBox ctrl = (VideoBox) m_runtimeControl;
            LockVideo();
            // Set before the release so that, once the lock is dropped, later setter calls do
            // nothing.
            m_runtimeVideoDisabled = true;
            // Releasing only a nonzero handle means a second CloseRuntime call releases nothing.
            if (m_videoBoxHWnd != 0) 
            {
                GBForm.GUIBuilder.RCIF.ReleaseVideoDisplay(m_videoBoxHWnd);
                m_videoBoxHWnd = 0;
            }
            UnlockVideo();
        }

        /// <summary>
        /// Initializes the contents of this object based on an existing Component
        /// </summary>
        /// <param name="component">the component to copy from</param>
        /// 
        public override void InitFromComponent(IComponent component) 
        {
            base.InitFromComponent(component);
        }

        /// <summary>
        /// Initializes this RuntimeControl before Runtime
        /// </summary>
        /// 
        public override void InitRuntime() 
        {
            VideoBox ctrl;
            // Base initialisation runs first; m_runtimeControl must then be a VideoBox, or the
            // cast throws.
            base.InitRuntime();
            ctrl = (VideoBox) m_runtimeControl;
            ctrl.TabStop = false;
            ctrl.Camera = m_camera;
            // Clearing the flag before applying the stored settings lets a control that was closed
            // earlier route video again.
            m_runtimeVideoDisabled = false;
            this.RuntimeVideoEnabled = m_videoEnabled;
            this.RuntimeGraphicsEnabled = m_graphicsEnabled;
        }

        /// <summary>
        /// Loads this object from a previously saved ENV
        /// </summary>
        /// <param name="wb">the workbench holding the ENV</param>
        /// 
        public override bool Load(CWBCommon wb) 
        {
            string prefix;

            // Reads the base keys first, then the camera (default 0) and both flags (default
            // false) under the per-control prefix; it returns true.
            base.Load(wb);
            prefix = string.Format("Form{0}/Control{1}/", this.GBForm.FormNumber, this.ControlNumber);
            m_camera = wb.EnvGetValue(prefix + "Camera", 0);
            m_graphicsEnabled = wb.EnvGetValue(prefix + "GraphicsEnabled", false);
            m_videoEnabled = wb.EnvGetValue(prefix + "VideoEnabled", false);
            return true;
        }

        /// <summary>
        /// Writes the base keys and then the same three keys that Load reads, under the same
        /// prefix; it returns true.
        /// </summary>
        public override bool Save(CWBCommon wb) 
        {
            string prefix = string.Format("Form{0}/Control{1}/", this.GBForm.FormNumber, this.ControlNumber);

            base.Save(wb);
            wb.EnvSetValue(prefix + "Camera", m_camera);
            wb.EnvSetValue(prefix + "GraphicsEnabled", m_graphicsEnabled);
            wb.EnvSetValue(prefix + "VideoEnabled", m_videoEnabled);
            return true;
        }

        /// <summary>
        /// Locks the RuntimeVideoBox
        /// </summary>
        /// 
        public virtual void LockVideo() 
        {
            m_videoLock.WaitOne();
        }

        /// <summary>
        /// Unlocks the RuntimeVideoBox
        /// </summary>
        /// 
        public virtual void UnlockVideo() 
        {
            m_videoLock.ReleaseMutex();
        }
    }
}
