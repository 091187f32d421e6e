/*
 * Subclasses a control's native window so that this object's WndProc sees its messages. It
 * attaches when the control's handle is created and detaches when that handle is destroyed.
 * WndProc hands every message on to the base handling.
 */
namespace renleRio
{
    using System;
    using System.Windows.Forms;

    internal class MyNativeWindowListener : NativeWindow
    {
        private System.Windows.Forms.Control m_parent;
        private CHostSurface m_hostSurface;
        /// <summary>
        /// Win32 window-message identifiers, written in decimal.
        /// </summary>
        private const int WM_LBUTTONDOWN = 513;
        private const int WM_LBUTTONUP = 514;
        private const int WM_LBUTTONDBLCLK = 515;
        private const int WM_RBUTTONDOWN = 516;
        private const int WM_RBUTTONUP = 517;
        private const int WM_PARENTNOTIFY = 528;

        public MyNativeWindowListener(System.Windows.Forms.Control parent, CHostSurface hostSurface)
        {
            // Attachment happens only through HandleCreated, so the listener must exist before the
            // parent's handle is created.
            parent.HandleCreated += new System.EventHandler(this.OnHandleCreated);
            parent.HandleDestroyed += new System.EventHandler(this.OnHandleDestroyed);
            this.m_parent = parent;
            this.m_hostSurface = hostSurface;
        }

        internal void OnHandleCreated(object sender, System.EventArgs e)
        {
            System.Windows.Forms.Control control = null;
            control = sender as System.Windows.Forms.Control;
            if (control != null)
            {
                // AssignHandle routes this window's messages through the listener's WndProc.
                IntPtr handle = (IntPtr) control.Handle;
                base.AssignHandle(handle);
            }
        }

        internal void OnHandleDestroyed(object sender, System.EventArgs e)
        {
            // Releasing on destroy keeps the listener from holding a handle whose window is gone.
            base.ReleaseHandle();
        }

        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            base.WndProc(ref m);
        }
    }
}
