/*
 * Keeps at most one frmSystemHistory window per instance, created on the first Show and centred on
 * the main form; later calls show it again or bring it to the front. m_init tells whether that
 * form object exists, so Close does nothing and IsVisible returns false before then. SetClosed
 * clears the flag so the next Show builds a fresh form instead of reusing the closed one.
 */
using beldaNor;
using System.Windows.Forms;

namespace beldaTo
{
    /// <summary>
    /// Summary description for CSystemHistory.
    /// </summary>
    public class CSystemHistory
    {
        // Data common to the entire project.
        public ecCore AppMain;


        private bool m_init;

        private frmSystemHistory m_theForm;


        public CSystemHistory(ecCore appMain)
        {
            AppMain = appMain;

            m_init = false;
        }

        public void Close()
        {
            if (m_init == true) {
                m_theForm.Close();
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

        public void SetClosed()
        {
            m_init = false;
        }

        public void Show(Form parent)
        {
            parent.Cursor = Cursors.WaitCursor;

            if (m_init == false) {
                m_theForm = new frmSystemHistory();
                m_theForm.AppMain = AppMain;
                m_theForm.SystemHistory = this;

                AppMain.CenterOnMainForm(m_theForm);

                m_init = true;
            }

            // A hidden form is shown again over the parent; a visible one is only activated.
            if (m_theForm.Visible == false) {
                m_theForm.Show(parent);
            }
            else {
                m_theForm.Activate();
            }

            parent.Cursor = Cursors.Default;
        }

    }  // end of beldaTo.CSystemHistory class


}  // end of beldaTo namespace
