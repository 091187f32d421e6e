using System.Windows.Forms;
using System.Threading;

namespace renleRio
{
    /// <summary>
    /// A Thread object to show a dialog
    /// </summary>
    /// 
    internal class CDialogThread
    {
        Form m_form;
        Form m_parentForm;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="form">the dialog form to open</param>
        /// <param name="parentForm">the parent form</param>
        /// 
        public CDialogThread(Form form, Form parentForm)
        {
            m_form = form;
            m_parentForm = parentForm;
        }

        /// <summary>
        /// Creates a new thread and calls Run.
        /// </summary>
        /// 
        public void Start()
        {
            // The dialog runs on its own thread, so Start returns at once. The thread is a
            // foreground thread, so the process stays alive until the dialog closes.
            Thread thrTemp;
            thrTemp = new Thread(Run);
            thrTemp.SetApartmentState(ApartmentState.STA);
            thrTemp.Start();
        }

        /// <summary>
        /// Runs the dialog.
        /// </summary>
        /// 
        public void Run()
        {
            // With a parent, no taskbar button is shown. A null parent shows the dialog as a
            // standalone window.
            if (m_parentForm != null)
            {
                m_form.ShowInTaskbar = false;
            }
            m_form.ShowDialog(m_parentForm);
        }
    }
}
