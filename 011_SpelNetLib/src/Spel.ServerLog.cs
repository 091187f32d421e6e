using System;
using System.IO;
using System.Windows.Forms;

namespace SpelNetLib
{
    public partial class Spel
    {
        /// <summary>
        /// With debugging on, writes the message with its time and thread to the debug window and,
        /// when the log is kept, to the day's log file under the AppPath folder.
        /// </summary>
        private void LogDebugMsg(string msg)
        {
            if (!m_debugEnabled)
            {
                return;
            }
            string line = string.Format("{0} Thread = {1:0000} {2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:fff"), System.Threading.Thread.CurrentThread.ManagedThreadId, msg);
            m_debugLogMutex.WaitOne();
            try
            {
                if (m_saveDebugLog)
                {
                    string path = Path.Combine(m_debugLogFilePath, string.Format("SpelNetLibDebugLog_{0}.txt", DateTime.Now.ToString("yyyy-MM-dd")));
                    File.AppendAllText(path, line + "\r\n");
                }
            }
            finally
            {
                m_debugLogMutex.ReleaseMutex();
            }
            if (m_frmDebug != null)
            {
                MethodInvoker append = delegate { m_frmDebug.txtDebug.AppendText(line + "\r\n"); };
                if (m_frmDebug.InvokeRequired)
                {
                    m_frmDebug.BeginInvoke(append);
                }
                else
                {
                    append();
                }
            }
        }

        /// <summary>
        /// Ends the connection to the out-of-process server; a server this instance started is
        /// told to end the application first.
        /// </summary>
        private void ShutdownServer()
        {
            if (m_server == null)
            {
                return;
            }
            if (m_closeRC)
            {
                m_server.EndApplication();
                m_closeRC = false;
            }
            m_server.Dispose();
            m_server = null;
        }
    }
}
