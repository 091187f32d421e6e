using System.Windows.Forms;
using System.Threading;

namespace renleRio
{
    /// <summary>
    /// A thread based object to request user input.
    /// </summary>
    /// 
    public class CInputBoxThread
    {
        string m_title;
        CGUIBuilder m_guiBuilder;
        string m_defaultText;
        int m_instance;
        Form m_parentForm;
        /// <summary>
        /// A named mutex is shared by every instance system-wide, so the count and list are changed
        /// under it.
        /// </summary>
        Mutex m_mutex;
        string m_prompt;
        int m_task;
        frmInputBox m_theForm;
        
        private delegate void CloseDelegate();

        /// <summary>
        /// Instance count
        /// </summary>
        public static int InstanceCount = 0;

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="task">the task ID</param>
        /// <param name="parentForm">the parent form</param>
        /// <param name="title">the dialog title</param>
        /// <param name="prompt">the message to prompt the user with</param>
        /// <param name="defaultText">the default text inside the textbox</param>
        /// <param name="guiBuilder">the GUIBuilder object to add this thread to the threads list.</param>
        /// 
        public CInputBoxThread(int task, Form parentForm, string title, string prompt, string defaultText, CGUIBuilder guiBuilder)
        {
            m_parentForm = parentForm;
            m_title = title;
            m_defaultText = defaultText;
            m_guiBuilder = guiBuilder;
            m_prompt = prompt;
            m_task = task;
            m_theForm = null;
            m_mutex = new Mutex(false, "RC70InputBox");
            m_mutex.WaitOne();
            // Instance numbers start at 1 and increase; Run uses them to find this entry again.
            InstanceCount++;
            m_instance = InstanceCount;
            // Registered at construction. It is removed only when Run's dialog closes, so an
            // object never started stays listed.
            m_guiBuilder.InputBoxThreads.Add(this);
            m_mutex.ReleaseMutex();
        }

        /// <summary>
        /// Returns the instance number of this object.
        /// </summary>
        /// 
        public int Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Invokes frmInputBox.Close()
        /// </summary>
        /// 
        public void Close()
        {
            // Does nothing before Run has created the form. Invoke marshals Close onto the
            // dialog's thread and blocks until it has run.
            if (m_theForm != null)
            {
                m_theForm.Invoke(new CloseDelegate(m_theForm.Close));
            }
        }

        /// <summary>
        /// Creates a new thread and calls Run.
        /// </summary>
        /// 
        public void Start()
        {
            Thread thrTemp;
            thrTemp = new Thread(Run);
            thrTemp.Start();
        }

        /// <summary>
        /// Runs this. Builds and shows frmInputBox. Then upon return signals the controller that the input is complete.
        /// </summary>
        /// 
        public void Run()
        {
            int cnt, iRetCode = 0;
            m_theForm = new frmInputBox();
            m_theForm.Title = m_title;
            m_theForm.Prompt = m_prompt;
            m_theForm.InputText = m_defaultText;
            if (m_parentForm != null)
            {
                m_theForm.ShowInTaskbar = false;
            }

            DialogResult res = m_theForm.ShowDialog(m_parentForm);

            // Removal goes by instance number rather than index, since other threads may have
            // removed earlier entries.
            m_mutex.WaitOne();
            for (cnt = 0; cnt < m_guiBuilder.InputBoxThreads.Count; cnt++)
            {
                if (m_guiBuilder.InputBoxThreads[cnt].Instance == m_instance)
                {
                    m_guiBuilder.InputBoxThreads.RemoveAt(cnt);
                    break;
                }
            }
            m_mutex.ReleaseMutex();

            // The controller receives the typed text, "@" on Cancel, or the default text after any
            // other close. iRetCode is always 0.
            m_guiBuilder.RCIF.SetInputBoxComplete(m_task, m_theForm.InputText, iRetCode);
        }
    }
}
