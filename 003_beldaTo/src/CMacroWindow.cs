/*
 * Wraps one frmMacros form that is created on the first Show and reused until SetClosed clears
 * m_init. Every other member checks that flag first, so while no form exists the clipboard, undo
 * and Close calls do nothing and the state queries return false. The form receives AppMain and a
 * reference back to this wrapper.
 */
using System.Drawing;
using System.Windows.Forms;

using beldaNor;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;

namespace beldaTo
{
    public class CMacroWindow
    {
        public ecCore AppMain;
        private frmMacros m_theForm;
        private bool m_init;
        public CMacroWindow()
		{
			    m_init = false;
        }
        /// <summary>
        /// Close leaves m_init unchanged; Show builds a new form only after SetClosed has reset the
        /// flag.
        /// </summary>
        public void Close()
        {
            if (m_init)
            {
                m_theForm.Close();
            }
        }
        public void Copy()
        {
            if (m_init)
            {
                m_theForm.Copy();
            }
        }
        public void Cut()
        {
            if (m_init)
            {
                m_theForm.Cut();
            }
        }

        public bool IsActive()
        {
            bool retVal;
            if (m_init)
            {
                retVal = m_theForm.IsActive();
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }
        public bool IsVisible()
        {
            bool retVal;
            if (m_init)
            {
                retVal = m_theForm.Visible;
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }
        public void Paste()
        {
            if (m_init)
            {
                m_theForm.Paste();
            }
        }
        /// <summary>
        /// After this, the next Show constructs a fresh frmMacros instead of reusing m_theForm.
        /// </summary>
        public void SetClosed()
        {

            m_init = false;
        }

        public void Show(Form parent, int keyCode)
        {
            SWindow window = null;
            // Saved geometry is read only from an open project; with no project, placement falls
            // back to centering.
            if (AppMain.Project.IsOpen)
            {
                window = AppMain.Project.MacrosWindow;
            }
            else
            {
                window = null;
            }

            parent.Cursor = Cursors.WaitCursor;
            if (!m_init)
            {
                m_theForm = new frmMacros();
                m_theForm.AppMain = this.AppMain;
                m_theForm.MacroWindow = this;
                // A saved position is used only when both saved width and height are positive;
                // otherwise the form is centered on the main form if that is visible, else on the
                // screen.
                if((window != null) && (window.Width > 0) && (window.Height > 0))
                {
                    m_theForm.Location = new System.Drawing.Point(window.Left, window.Top);
                }
                else if(AppMain.MainForm.Visible)
                {
                    AppMain.CenterOnMainForm(m_theForm);
                }
                else
                {
                    m_theForm.StartPosition = FormStartPosition.CenterScreen;
                }
                m_init = true;
            }

            m_theForm.KeyCode = keyCode;
            if (! m_theForm.Visible)
            {
                m_theForm.Show(parent);
            }
            else
            {
                m_theForm.Activate();
            }
            
            // 0 selects index 0; otherwise 112 (the Keys value of F1) is subtracted, and codes
            // above 115 subtract one more: 113 gives 1, 115 gives 3, 117 gives 4.
            if (keyCode == 0)
            {
                m_theForm.cmbFunctionKey.SelectedIndex = 0;
            }
            else if (keyCode >115)
            {
                m_theForm.cmbFunctionKey.SelectedIndex = keyCode - 112 - 1;
            }
        else
        {
                m_theForm.cmbFunctionKey.SelectedIndex = keyCode - 112;
            }
        parent.Cursor = Cursors.Default;
        }
        public void Undo()
        {
            if (m_init)
            {
                m_theForm.Undo();
            }
        }
        public void UpdateMacros()
        {
            AppMain.Project.LoadMacros();
            // The form's Changed flag is reset and its selection handler is called directly with
            // null event args, so it refreshes from the reloaded macros.
            if (m_init)
            {
                m_theForm.Changed = false;
                m_theForm.cmbFunctionKey_SelectedIndexChanged(m_theForm, null);
            }
        }
    }
}
