using System;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace renleRio
{
    /// <summary>
    /// A thread based object for a MessageBox.
    /// </summary>
    /// 
    public class CMsgBoxThread
    {
        MessageBoxButtons m_buttons;
        string m_caption;
        MessageBoxDefaultButton m_defaultButton;
        CGUIBuilder m_guiBuilder;
        MessageBoxIcon m_icon;
        bool m_isOpen;
        string m_message;
        Form m_parentForm;
        int m_task;
        
        /// <summary>
        /// Instance Count
        /// </summary>
        public static int InstanceCount = 0;
        int m_instance;
        private Mutex m_mutex;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="task">the task ID</param>
        /// <param name="parentForm">the parent form</param>
        /// <param name="message">the message to show</param>
        /// <param name="caption">the caption to show</param>
        /// <param name="buttons">the type of buttons to show</param>
        /// <param name="icon">the icon to show</param>
        /// <param name="defaultButton">the default selected button</param>
        /// <param name="guiBuilder">the GUIBuilder object to add this thread to the threads list.</param>
        /// 
        public CMsgBoxThread(int task, Form parentForm, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, CGUIBuilder guiBuilder)
        {
            m_guiBuilder = guiBuilder;
            m_parentForm = parentForm;
            m_message = message;
            // Padding with one space per instance number keeps captions distinct for Close's lookup.
            // Example: instance two shows "Stop" followed by two spaces.
            m_caption = caption;
            m_buttons = buttons;
            m_defaultButton = defaultButton;
            m_icon = icon;
            m_task = task;
            m_isOpen = false;
            // The named mutex is shared system-wide and guards the count and list.
            m_mutex = new Mutex(false, "RC70MsgBox");
            m_mutex.WaitOne();
            InstanceCount++;
            m_instance = InstanceCount;
            m_caption = caption + new String(' ', m_instance);
            m_guiBuilder.MsgBoxThreads.Add(this);
            m_mutex.ReleaseMutex();
        }

        /// <summary>
        /// Returns the instance number. Needed by the GUIBuilder object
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
        /// Close.
        /// </summary>
        /// 
        public void Close()
        {
            int hWnd;

            // Acts only while Run is showing the box. FindWindow returns 0 if no window matches,
            // and then nothing is sent.
            if (m_isOpen)
            {
                m_mutex.WaitOne();

                hWnd = beldaNor.Utils.FindWindow("#32770", m_caption);
                if (hWnd != 0)
                {
                    beldaNor.Utils.SendMessage(hWnd, 0x10, 0, 0);                 // WM_CLOSE
                }
                // Run's list removal waits on the same mutex, so it cannot overlap this close.
                m_isOpen = false;
                m_mutex.ReleaseMutex();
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
        /// Call Run. Builds and shows the MessageBox. Then upon return signals the contorller that the MessaboxBox is complete.
        /// </summary>
        /// 
        public void Run()
        {
            DialogResult res;
            int cnt;
            int iRetCode = 0;

            // The flag brackets the blocking Show call, so Close only targets a box that Run is
            // showing.
            m_isOpen = true;
            res = MessageBox.Show(m_parentForm, m_message, m_caption, m_buttons, m_icon, m_defaultButton);
            m_isOpen = false;
            m_mutex.WaitOne();
            for (cnt = 0; cnt < m_guiBuilder.MsgBoxThreads.Count; cnt++)
            {
                if (m_guiBuilder.MsgBoxThreads[cnt].Instance == m_instance)
                {
                    m_guiBuilder.MsgBoxThreads.RemoveAt(cnt);
                    break;
                }
            }
            m_mutex.ReleaseMutex();
            // The controller receives the DialogResult as an int. iRetCode is always 0.
            m_guiBuilder.RCIF.SetMsgBoxComplete(m_task, (int)res, iRetCode);
        }
    }
}
