using System;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace renleRio
{
    /// <summary>
    /// ctlHostControl -- This class acts as the container for the design surface view.
    /// </summary>
    internal class ctlHostControl : UserControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        ///  The specific host surface containing this user control.
        /// </summary>
        CHostSurface m_hostSurface;
        /// <summary>
        /// Initializes a new instance of ctlHostControl class.
        /// </summary>
        /// <param name="hostSurface">CHostSurface</param>
        public ctlHostControl(CHostSurface hostSurface)
        {
            // If InitializeComponent or InitializeHost throws, the partly built control is
            // disposed before the exception leaves the constructor.
            bool success = false;

            try
            {
                InitializeComponent();   
                InitializeHost(hostSurface);
                success = true;
            }
            finally 
            {
                if (!success)
                    base.Dispose(true);
            }
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true to release managed resources as well.</param>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing )
		{
			// Owned components are released only on an explicit dispose. The finally block still
			// runs base.Dispose if releasing them throws.
			if (disposing)
			{
				try
				{
					if (components != null)
						components.Dispose();
				}
				finally
				{
					base.Dispose( disposing );
				}
			}
			else
				base.Dispose(false);
		}
        #region Properties
        /// <summary>
        /// The CHostSurface hosted within this object.
        /// </summary>
        public CHostSurface HostSurface { get { return m_hostSurface; } }
        /// <summary>
        /// Returns the IDesignerHost service for this object.
        /// </summary>
        public IDesignerHost DesignerHost
        {
            // Requires a host surface. When InitializeHost was given null, m_hostSurface stays
            // null and this getter throws.
            get { return (IDesignerHost)m_hostSurface.GetService(typeof(IDesignerHost)); }
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// This code initializes this user control with the specified host surface.
        /// </summary>
        /// <param name="hostSurface">CHostSurface representing the host surface to be used within this user control.</param>
        public void InitializeHost(CHostSurface hostSurface)
        {
            Control viewControl = null;
            Exception viewException = null;

            try
            {
                // A null surface leaves this control empty and HostSurface null.
                if (hostSurface == null)
                    return;

                // cache designsurface
                m_hostSurface = hostSurface;

                // embed the view control in a visible container
                viewControl = (Control)m_hostSurface.View;
                // Parenting the view here and docking it Fill makes it follow this control's size.
                viewControl.Parent = this;
                viewControl.Dock = DockStyle.Fill;
                viewControl.Visible = true;
                viewControl.KeyDown += new KeyEventHandler(KeyDown);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so the constructor still
                // completes, possibly with a partly wired view.
                viewException = ex;

                // show the exception
                beldaNor.Utils.MsgBox(string.Format("GUIBuilder HostControl InitializeHost Error:\n\n{0}", viewException.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Handles key presses in the design surface view.
        /// </summary>
        private void KeyDown(Object sender, KeyEventArgs ex)
        {
            Keys key = ex.KeyCode;
        }
        #endregion
    }
}
