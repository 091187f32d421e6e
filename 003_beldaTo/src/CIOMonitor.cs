/*
 * Keeps one I/O monitor form (frmIOMon) and passes calls to it only while m_init is set. Show
 * connects to the controller before it creates or brings up the form, and SetClosed clears the
 * flag so the next Show builds a new one. OutputOnOff reads the form's current I/O status and asks
 * the controller to set the opposite state, then reports any error code in a message box.
 */
using System.Drawing;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Summary description for CIOMonitor.
	/// </summary>
	public class CIOMonitor
	{
		public ecCore AppMain;
		private frmIOMon m_theForm;
		private bool m_init;

		public CIOMonitor()
		{
			m_init = false;
		}

		/// <summary>
		/// Returns false and leaves the form open while it reports pending apply/restore changes.
		/// Otherwise it closes the form, if there is one, and returns true, including when no form
		/// exists.
		/// </summary>
		public bool Close( bool forceUnload, bool processInCmdQueue )
		{
			bool result;

			if ( m_init )
			{
				if ( m_theForm.IsApplyRestoreNeeded() )
				{
					result = false;
					return result;
				}
				m_theForm.Close( forceUnload, processInCmdQueue );
			}

			result = true;
			return result;
		} // Close()

		public bool IsApplyRestoreNeeded()
		{
			bool result;

			if ( m_init )
			{
				result = m_theForm.IsApplyRestoreNeeded();
			}
			else
			{
				result = false;
			}

			return result;
		}

		public bool IsVisible()
		{
			bool result;

			if ( m_init )
			{
				result = m_theForm.Visible;
			}
			else
			{
				result = false;
			}

			return result;
		} // IsVisible()

		public void LoadIOLabels()
		{
			if ( !m_init )
			{
				return;
			}
			else
			{
				m_theForm.LoadIOLabels();
			}
		} // LoadIOLabels()

		/// <summary>
		/// Toggles one point: it reads the bit's current state from the form, writes 1 if it was 0
		/// and 0 otherwise, and sets ForceLoopUpdates after each write. An ioType outside the
		/// listed cases does nothing and reports no error.
		/// </summary>
		public void OutputOnOff( int ioType, int bitNumber )
		{
			int newStatus, errCode = 0;
			string cmd = null;
			switch ( ioType )
			{
				case 0:
				case 3:
				case 5:
				case 7:
				case 8:
				case 9:
				case 10:
					// Input-type points change only while the controller's VirtualIO is on.
					// Example: bit 3 that is currently 1 sends "SetSw 3,0". Without VirtualIO,
					// errCode stays 0 and nothing happens.
					if ( AppMain.Controller.VirtualIO )
					{
						newStatus = ( m_theForm.IOStatus.get_InputBits( bitNumber ) == 0 ) ? 1 : 0;
						cmd = string.Format( "SetSw {0},{1}", bitNumber, newStatus );
						errCode = AppMain.Controller.ExecSPELCmd( cmd, false, false, 2000 );
						AppMain.ForceLoopUpdates = true;
					}
					break;
				case 1:
				case 4:
				case 6:
				case 11:
				case 12:
				case 13:
				case 14:
					newStatus = ( m_theForm.IOStatus.get_OutputBits( bitNumber ) == 0 ) ? 1 : 0;
					errCode = AppMain.Controller.SetIO_OutBit( bitNumber, newStatus );
					AppMain.ForceLoopUpdates = true;
					break;
				case 2:
					newStatus = ( m_theForm.IOStatus.get_MemBits( bitNumber ) == 0 ) ? 1 : 0;
					errCode = AppMain.Controller.SetMemIO_Bit( bitNumber, newStatus );
					AppMain.ForceLoopUpdates = true;
					break;
			}
			// Any nonzero code from the controller call is turned into a message and shown to the
			// user.
			if ( errCode != 0 )
			{
				ecCore.MsgBox( AppMain.Controller.MakeErrMsg( errCode ) );
			}
		} // OutputOnOff()

		public void SetClosed()
		{
			m_init = false;
		} // SetClosed

		public void Show( Form parent, bool runForOperator, int newOwnerHwnd )
		{
			SWindow window = null;

			// Saved geometry is used only with an open project, StartMode 0 and a visible main
			// form; otherwise window stays null and the form is centered.
			if ( AppMain.Project.IsOpen && AppMain.StartMode == 0 && AppMain.MainForm.Visible )
			{
				window = AppMain.Project.IOMonitorWindow;
			}
			else
			{
				window = null;
			}
			parent.Cursor = Cursors.WaitCursor;

			// If the controller connection fails, no form is created or shown, but the cursor is
			// still reset below.
			if ( AppMain.Controller.ConnectFromGUI() == ecError.ERR_NOERROR )
			{
				// Three cases: no form yet, so build, place and show one; a hidden form is shown
				// again; a visible form only gets focus.
				if ( !m_init )
				{
					m_theForm = new frmIOMon( this, AppMain );
					m_theForm.RunForOperator = runForOperator;
					m_theForm.OwnerHwnd = newOwnerHwnd;

					if ( window != null && window.Width > 0 && window.Height > 0 )
					{
						Point originalLocation = new Point( window.Left, window.Top );
						m_theForm.Location = originalLocation;
						Size originalSize = Utils.ReverseScaleSize( window.Width, window.Height );
						m_theForm.Size = originalSize;
					}
					else if ( AppMain.StartMode == 0 && AppMain.MainForm.Visible )
					{
						AppMain.CenterOnMainForm( m_theForm );
					}
					else
					{
						m_theForm.StartPosition = FormStartPosition.CenterScreen;
					}
					m_init = true;

					m_theForm.Show( parent );
				}
				else if ( !m_theForm.Visible )
				{
					m_theForm.Show( parent );
				}
				else
				{
					m_theForm.Focus();
				}
			}
			parent.Cursor = Cursors.Default;
		} // Show()

		public void UpdateCustomViews()
		{
			if ( m_init )
			{
				m_theForm.UpdateCustomViews();
			}
		}

		public void UpdateIOMonitor()
		{
			if ( !m_init )
			{
				return;
			}
			else
			{
				m_theForm.UpdateIOMonitor();
			}
		}
	}
}
