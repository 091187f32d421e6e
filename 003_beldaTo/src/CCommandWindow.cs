using System.Windows.Forms;

namespace beldaTo
{
	/// <summary>
	/// Wraps the command window, created on the first Show. Until then, and after the window has
	/// closed, every forwarding method does nothing.
	/// </summary>
	public class CCommandWindow
	{
		public ecCore AppMain;
		private frmCommandWindow m_theForm;
		private bool m_init;
		/// <summary>The output kept from a closed window, shown again when it reopens.</summary>
		private string m_text;

		public CCommandWindow()
		{
			m_init = false;
			m_text = "";
		}

		public void ClearText()
		{
			m_text = "";
			if (m_init)
				m_theForm.txtOutput.Clear();
		}

		public void Close()
		{
			if (m_init)
				m_theForm.Close();
		}

		/// <summary>Runs a command queued as ExecCommandWindowCmd; it needs the window open.</summary>
		public void ExecCmd(string command)
		{
			if (m_init)
				m_theForm.ExecCmd(command);
		}

		/// <summary>
		/// Called when the form goes away. Its output is kept for the next window only when the
		/// preferences say so.
		/// </summary>
		public void SetClosed(string text)
		{
			m_text = AppMain.Preferences.CmdWindow.PreserveContents ? text : "";
			m_init = false;
		}

		public void Show(Form parent)
		{
			// Nothing is shown unless ConnectFromGUI returns 0.
			if (AppMain.Controller.ConnectFromGUI() != 0)
				return;
			if (!m_init)
			{
				m_theForm = new frmCommandWindow();
				m_theForm.AppMain = AppMain;
				m_theForm.CommandWindow = this;
				m_theForm.txtOutput.Text = m_text;
				m_init = true;
				m_theForm.Show(parent);
			}
			else
			{
				m_theForm.Activate();
			}
			m_theForm.txtCommand.Focus();
		}

		public void UpdatePreferences()
		{
			if (m_init)
				m_theForm.UpdatePreferences();
		}
	}
}
