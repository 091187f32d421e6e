/*
 * Forwards text, error, input, video and controller-event calls to an operator form only while a
 * flag marks it open; otherwise each call does nothing. ShowDialog hides the main form, builds and
 * links the operator form, raises the flag and shows it modally, and SetClosed lowers the flag.
 */
using System.Windows.Forms;

namespace beldaTo
{
    public class COperatorWindow
    {
        public ecCore AppMain;
        private frmOperator m_theForm;
        /// <summary>
        /// True from just before the form is shown until SetClosed; guards every use of m_theForm,
        /// which is null before ShowDialog.
        /// </summary>
        private bool m_init;

        public COperatorWindow()
        {
            m_init = false;
        }

        public bool Active
        {
            get
            {
                // Reports false rather than touching a form never created or already marked
                // closed.
                if (m_init)
                    return m_theForm.Active;
                else
                    return false;
            }
        }

        public void AppendText(string txt)
        {
            if (m_init)
                m_theForm.AppendText(txt);
        }

        public void AppendErrorText(string errInfo, string errMsg)
        {
            if (m_init)
                m_theForm.AppendErrorText(errInfo, errMsg);
        }

        public void AppendErrorText(string errMsg)
        {
            if (m_init)
                m_theForm.AppendErrorText(errMsg);
        }



        public void ClearText()
        {
            if (m_init)
                m_theForm.ClearText();
        }

        public void EnableInput(int taskID)
        {
            if (m_init)
                m_theForm.EnableInput(taskID);
        }

        public void EnableVideo(bool enable)
        {
            if (m_init)
                m_theForm.EnableVideo(enable);
        }

        public void ProcessControllerEvent(CController.ControllerEventArgs e)
        {
            if (m_init)
                m_theForm.ProcessControllerEvent(e);
        }
        
        public void SetClosed()
        {
            m_init = false;
        }

        public void ShowDialog()
        {

            AppMain.MainForm.Visible = false;
            m_theForm = new frmOperator();
            m_theForm.AppMain = this.AppMain;
            m_theForm.OperatorWindow = this;
            // Set before the modal call because ShowDialog blocks until the form closes, and calls
            // forwarded meanwhile must reach it.
            m_init = true;
            m_theForm.ShowDialog();
        }
    }
}
