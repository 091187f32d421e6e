namespace renleRio
{
using System.Windows.Forms;
using System.Threading;

    // Shows the specified form in its own UI thread, but parents it to the specified form
    class CShowThread
    {
        private Form m_form;
        private Form m_parentForm;

        public CShowThread(Form form, Form parentForm)
        {
            m_form = form;
            m_parentForm = parentForm;
        }

        /// <summary>
        /// The thread is foreground by default, so the process stays alive until Run returns, which
        /// happens only once the form is no longer visible.
        /// </summary>
        public void Start()
        {
            Thread objThread = null;

            objThread = new Thread(Run);
            objThread.Name = string.Format("GBFormThread {0}", m_form.Text);
            objThread.SetApartmentState(ApartmentState.STA);
            objThread.Start();
        }

        public void Run()
        {
            // Run must stay on the thread that called Show, since that thread owns the form's
            // window.
            m_form.Show(m_parentForm);

            // Don't exit this method until the form is closed.  The form does not keep
            // its own thread alive.
            do
            {
                // Must call DoEvents periodically or the parent form experiences
                // a serious loss of performance.
                Application.DoEvents();

                // Avoid complete burn-out if the form closes more quickly than
                // the above code.
                Thread.Sleep(10);
            }
            while (m_form.Visible);
        }
    }
}
