using beldaNor;
using System.Windows.Forms;
using System.Drawing;

namespace beldaTo
{
    /// <summary>
    /// Summary description for CTaskManager.
    /// </summary>
    public partial class CTaskManager
    {
        // Data common to the entire project.
        public ecCore AppMain;


        /// <summary>
        /// True only after the form is shown and its display initialized; controller events are
        /// forwarded only while it is set.
        /// </summary>
        private bool m_init;

        private frmTaskManager m_theForm;


        public CTaskManager(ecCore appMain)
        {
            AppMain = appMain;

            m_init = false;
        }

        /// <summary>
        /// Does nothing when no form exists; forceUnload is passed through to the form's own Close.
        /// </summary>
        public void Close(bool forceUnload)
        {
            if (m_init == true) {
                m_theForm.Close(forceUnload);
            }
        }

        public bool IsVisible()
        {
            bool retval;

            if (m_init == true) {
                retval = m_theForm.Visible;
            }
            else {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Events arriving before the display is initialized are dropped rather than reaching a
        /// half-built form.
        /// </summary>
        public void ProcessControllerEvent(CController.ControllerEventArgs e)
        {
            if (m_init == true) {
                m_theForm.ProcessControllerEvent(e);
            }
        }

        public void SetClosed()
        {
            m_init = false;
        }

        /// <summary>
        /// Nothing is shown unless the controller connects; the wait cursor is still reset in that
        /// case.
        /// </summary>
        public void Show(Form parent, int newOwnerHwnd)
        {
            SWindow projWindow = null;

            // Saved placement is only available from an open project; otherwise the form falls
            // back to centering.
            if (AppMain.Project.IsOpen == true) {
                projWindow = AppMain.Project.TaskMgrWindow;
            }
            else {
                projWindow = null;
            }

            parent.Cursor = Cursors.WaitCursor;
            // Must make sure the controller is connected!
            if (AppMain.Controller.ConnectFromGUI() == (int) CController.ControllerResultCode.CR_SUCCESS) {
                if (m_init == false) {
                    m_theForm = new frmTaskManager(AppMain);
                    m_theForm.TaskManager = this;
                    m_theForm.OwnerHwnd = newOwnerHwnd;

                    // A saved window with zero width or height counts as never placed, so
                    // centering is used instead of an empty size.
                    if ((projWindow != null) && (projWindow.Width > 0) && (projWindow.Height > 0)) {
                        Point loc = new Point(projWindow.Left, projWindow.Top);
                        m_theForm.Location = loc;
                        // Saved sizes are stored scaled, so they are converted back before being
                        // applied.
                        Size size = Utils.ReverseScaleSize(projWindow.Width, projWindow.Height);
                        m_theForm.Size = size;
                    }
                    else if (AppMain.MainForm.Visible == true) {
                        AppMain.CenterOnMainForm(m_theForm);
                    }
                    else {
                        // Display it in the middle of the screen.
                        m_theForm.StartPosition = FormStartPosition.CenterScreen;
                    }

                    // Showing first lets the form have a handle before InitUpdateStatus fills in
                    // the display.
                    m_theForm.Show(parent);

                    // must initialize display before setting init to true because
                    // events are hit once it is initialized.
                    InitUpdateStatus();

                    m_init = true;
                }
                else {
                    if (m_theForm.Visible == false) {
                        m_theForm.Show(parent);
                        // must initialize display before setting init to true because
                        // events are hit once it is initialized.
                        InitUpdateStatus();
                    }
                    else {
                        // Already visible, so focus it rather than showing and reinitializing it
                        // again.
                        m_theForm.Focus();
                    }
                }
            }
            parent.Cursor = Cursors.Default;

        }

        // Shows the task data the controller reported.
        private void InitUpdateStatus()
        {
            m_theForm.UpdateTaskRows();
        }

        public void Update()
        {
            if (m_init == true) {
                m_theForm.Update();
            }
        }

    }  // end of beldaTo.CTaskManager class


}  // end of beldaTo namespace
