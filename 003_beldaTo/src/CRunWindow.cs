/*
 * Keeps one run window form (frmRun) and passes status queries and commands to it only while
 * m_init is set. While m_init is clear, queries return false and commands do nothing. Show may
 * build the project, then connects and either creates the form or activates the existing one.
 * SetClosed clears the flag so that Show builds a new form.
 */
using System.Windows.Forms;

namespace beldaTo
{
	/// <summary>
	/// Summary description for CRunWindow.
	/// </summary>
	public class CRunWindow
	{
		public ecCore AppMain;
		private frmRun m_theForm;
		private bool m_init;

		public CRunWindow()
		{
			m_init = false;
		}

		public bool IsActivated
		{
			get
			{
				bool result;

				if ( m_init )
				{
					result = m_theForm.IsActivated;
				}
				else
				{
					result = false;
				}

				return result;
			}
		}

		public bool IsVideoDisplayed
		{
			get
			{
				bool result;

				if ( m_init )
				{
					result = m_theForm.IsVideoDisplayed;
				}
				else
				{
					result = false;
				}

				return result;
			}
		}

		public bool RemoteEnabled
		{
			get
			{
				bool result;

				if ( m_init )
				{
					result = m_theForm.RemoteEnabled;
				}
				else
				{
					result = false;
				}

				return result;
			}
		}

		public bool OpEnabled
		{
			get
			{
				bool result;

				if ( m_init )
				{
					result = m_theForm.OpEnabled;
				}
				else
				{
					result = false;
				}

				return result;
			}
		}

        /// <summary>
        /// Reads and writes are both ignored and return false when no form is open.
        /// </summary>
        public bool StopButtonPressed
		{
			get
			{
				bool result;

				if ( m_init )
				{
					result = m_theForm.StopButtonPressed;
				}
				else
				{
					result = false;
				}

				return result;
			}

			set
			{
				if ( m_init )
				{
					m_theForm.StopButtonPressed = value;
				}
			}
		}

        public void Activate()
		{
			if ( m_init )
			{
				m_theForm.Activate();
			}
		}

		public void AppendErrorText( int errNum, int errLine, string errProgam, int errJoint )
		{
			if ( m_init )
			{
				m_theForm.AppendErrorText( errNum, errLine, errProgam, errJoint );
			}
		}

		public void AppendErrorText( string errMsg )
		{
			if ( m_init )
			{
				m_theForm.AppendErrorText( errMsg );
			}
		} // AppendErrorText

		public void AppendText( string txt )
		{
			if ( m_init )
			{
				m_theForm.AppendText( txt );
			}
		} // AppendText

		public void ClearText()
		{
			if ( m_init )
			{
				m_theForm.ClearText();
			}
		} // ClearText

		public void Close()
		{
			if ( m_init )
			{
				m_theForm.Close();
			}
		} // Close

		public void DisableRemote()
		{
			// Tests the form reference instead of m_init, so it still reaches the last form after
			// SetClosed, because SetClosed does not clear m_theForm.
			if ( m_theForm != null )
			{
				m_theForm.DisableRemote();
			}
		}

		public void EnableInput( int taskID )
		{
			if ( m_init )
			{
				m_theForm.EnableInput( taskID );
			}
		}
		public void EnableVideo( bool enable )
		{
			if ( m_init )
			{
				m_theForm.EnableVideo( enable );
			}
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
		} // IsVisible

		public void ProcessControllerEvent( CController.ControllerEventArgs e )
		{
			if ( m_init )
			{
				m_theForm.ProcessControllerEvent( e );
			}
		} // ProcessControllerEvent

		public void ProcessStop()
		{
			if ( m_init )
			{
				m_theForm.ProcessStop();
			}
		} // ProcessStop

		public void SetClosed()
		{
			m_init = false;
		} // SetClosed

		public void SetPlaybackGUI( bool running )
		{
			if ( m_init )
			{
				m_theForm.SetPlaybackGUI( running );
			}
		} // SetPlaybackGUI

		public void Start()
		{
			if ( m_init )
			{
				m_theForm.Start();
			}
		} // Start

		public void Show( Form parent )
		{
			SWindow window = null;

			window = null;
			// With an open project and no running tasks, no monitor mode and an incomplete build,
			// the project is built first. A failed build aborts before the controller is
			// contacted.
			if ( AppMain.Project.IsOpen )
			{
				window = AppMain.Project.RunWindow;
				if ( !AppMain.Controller.TasksRunning && !AppMain.Controller.MonitorMode && !AppMain.Project.BuildComplete )
				{
					bool build = AppMain.Project.Build( false );
					if ( !build )
					{
						return;
					}
				}
			}

			if ( AppMain.Controller.ConnectFromGUI() == ecError.ERR_NOERROR )
			{
				if ( !m_init )
				{
					m_theForm = new frmRun( this, AppMain );
					m_theForm.MdiParent = parent;
					// Saved location and size are applied only when both dimensions are positive.
					// The size is used as stored, without a scaling conversion.
					if ( window != null && window.Width > 0 && window.Height > 0 )
					{
						System.Drawing.Point originalLocation = new System.Drawing.Point( window.Left, window.Top );
						m_theForm.Location = originalLocation;
						System.Drawing.Size originalSize = new System.Drawing.Size( window.Width, window.Height );
						m_theForm.Size = originalSize;
					}
					m_init = true;
					m_theForm.Show();
				}
				else
				{
					// A form that already exists is activated as an MDI child rather than
					// recreated.
					AppMain.MainForm.MyActivateMdiChild( m_theForm );
				}

			}
		} // Show

		public void UpdateCameras( bool preserveSelection )
		{
			if ( m_init )
			{
				m_theForm.UpdateCameras( preserveSelection );
			}
		} // UpdateCameras

		public void UpdateControls()
		{
			if ( m_init )
			{
				m_theForm.UpdateControls();
			}
		} // UpdateControls

		public void UpdateFunctionList()
		{
			if ( m_init )
			{
				m_theForm.UpdateFunctionList();
			}
		} // UpdateFunctionList

		public void UpdatePreferences()
		{
			if ( m_init )
			{
				m_theForm.UpdatePreferences();
			}
		} // UpdatePreferences

	}
}
