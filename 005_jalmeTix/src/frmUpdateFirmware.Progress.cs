using System.IO;
using System.Threading;
using beldaNor;

namespace jalmeTix
{
	public partial class frmUpdateFirmware : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts the upload of the firmware file to \cedisk on the camera in its own thread and the
		/// progress timer.
		/// </summary>
		private void frmUpdateFirmware_Shown(object sender, System.EventArgs e)
		{
			m_fileName = Path.GetFileName(m_sourceFile);
			m_destPath = @"\cedisk\" + m_fileName;
			m_success = true;
			m_ftpUploadComplete = false;
			m_abort = false;
			m_seconds = 0;
			m_totalSeconds = 120;
			pbStatus.Minimum = 0;
			pbStatus.Maximum = m_totalSeconds;
			new Thread(FTPUploadThread) { IsBackground = true }.Start();
			tmrProgress.Enabled = true;
		}

		/// <summary>
		/// Advances the progress bar each second; when the upload thread is done, a failure is
		/// reported, a success closes the telnet session and reboots the camera.
		/// </summary>
		private void tmrProgress_Tick(object sender, System.EventArgs e)
		{
			m_seconds++;
			pbStatus.Value = m_seconds % (m_totalSeconds + 1);
			if (!m_ftpUploadComplete && !m_abort)
				return;
			tmrProgress.Enabled = false;
			if (m_ftpUploadComplete && m_success)
			{
				m_networkCamera.CloseTelnet(true);
				Close();
				m_networkCamera.Reboot(null);
				return;
			}
			m_success = false;
			if (!string.IsNullOrEmpty(m_errorCaption))
				Utils.MsgBox(m_errorCaption);
			Close();
		}
	}
}
