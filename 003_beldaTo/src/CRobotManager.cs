/*
 * Tracks robot manager forms: m_theForm is the one opened by Show, and Instances holds the forms
 * that broadcast calls reach. Most commands are passed to a given form, while refresh and update
 * calls loop over Instances, some only over visible forms. Show connects to the controller, needs
 * an existing robot outside monitor mode, and may build the project before it reuses or creates
 * the main form. Close and SetClosed drop a form from Instances and clear m_theForm when it is
 * that form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Summary description for CRobotManager.
	/// </summary>
	public class CRobotManager
	{
		public ecCore AppMain;
		public frmRobotManager m_theForm;
		/// <summary>
		/// Forms that the broadcast methods below iterate; Show does not add to this list itself.
		/// </summary>
		public List<frmRobotManager> Instances;

		// Constructor
		public CRobotManager()
		{
			m_theForm = null;
			Instances = new List<frmRobotManager>();
		}

		public void AbortJog()
		{
			// This function is called during an Abort()
			frmRobotManager frm = null;
			// Exceptions while aborting jogs are logged rather than thrown, so a failure in one
			// form stops the loop without reaching the caller.
			try
			{
				foreach ( frmRobotManager currentFrm in Instances)
				{
					frm = currentFrm;
					if ( frm.Visible )
					{
						frm.AbortJog();
					}
				}
			}
			catch ( Exception e )
			{
				ecCore.LogGUIError( e );
			}
		} // AbortJog

		public void Activate(int tabIndex)
		{
			//Activate the form showing the robot manager.
			if (m_theForm != null)
			{
				m_theForm.Activate(tabIndex);
			}
		}

		public void ApplyChanges( frmRobotManager f )
		{
			f.ApplyChanges();
		} // ApplyChanges

		public void Close( frmRobotManager f, bool forceUnload )
		{
			// A null argument means the main form.
			if (f == null)
			{
				f = m_theForm;
			}

			//Closes the Robot Manager.
			if (f != null)
			{
				// A visible form closes itself. A hidden one is removed from Instances, detached
				// from m_theForm and disposed here.
				if (f.Visible)
				{
					f.Close(forceUnload);
				}
				else
				{
					Instances.Remove(f);
					if (f == m_theForm)
					{
						m_theForm = null;
					}
					f.Dispose();
				}
			}
		}

		public void EnableControls(bool enable)
		{
			if (m_theForm != null)
			{
				// Layout is suspended around the enable/disable pass and resumed with a forced
				// layout.
				m_theForm.SuspendLayout(); // performance increase

				//Enables or disables controls in the Robot Manager.
				m_theForm.EnableControls(enable);

				m_theForm.ResumeLayout(true);
			}
		}

		public void ExecMotionCmd( frmRobotManager f )
		{
			f.ExecMotionCmd();
		} // ExecMotionCmd

		/// <summary>
		/// Fills the jog mode list and selects the robot's current mode. CP robots never get modes
		/// 0, 2, 3 or 4. Example: a non-CP robot outside simple mode with the ECP option gets 0, 2,
		/// 3, 1, 4 in that order, while simple mode gives at most 0 and 1.
		/// </summary>
		public void FillJogModeCombo( ComboBox cmb )
		{
			int i;
			SListItem li = null;

			cmb.Items.Clear();
			
			if (ecCore.SimpleMode)
			{ 
				if (AppMain.Robot.Type != ERobotType.CP)
				{
					cmb.Items.Add( new SListItem( AppMain.Robot.GetJogModeName( 0 ), 0 ) );
				}
				cmb.Items.Add( new SListItem( AppMain.Robot.GetJogModeName( 1 ), 1 ) );
			}
			else
			{ 
				if ( AppMain.Robot.Type != ERobotType.CP )
				{
					cmb.Items.Add( new SListItem( AppMain.Robot.GetJogModeName( 0 ), 0 ) );
					cmb.Items.Add( new SListItem( AppMain.Robot.GetJogModeName( 2 ), 2 ) );
					cmb.Items.Add( new SListItem( AppMain.Robot.GetJogModeName( 3 ), 3 ) );
				}
				cmb.Items.Add( new SListItem( AppMain.Robot.GetJogModeName( 1 ), 1 ) );
				if ( AppMain.Controller.IsOptionEnabled( CController.EOptions.ECP ) && AppMain.Robot.Type != ERobotType.CP )
				{
					cmb.Items.Add( new SListItem( AppMain.Robot.GetJogModeName( 4 ), 4 ) );
				}
			}
			

			// Selects the first item whose Value equals the current JogMode. If none matches, the
			// cleared list keeps no selection.
			for ( i = 0; i < cmb.Items.Count; i++ )
			{
				li = (SListItem)cmb.Items[ i ];
				if ( li.Value == AppMain.Robot.JogMode )
				{
					cmb.SelectedIndex = i;
					break;
				}
			}
		} // FillJogModeCombo

		public void FreeAxes( frmRobotManager f, bool free, int axis )
		{
			f.FreeAxes( free, axis );
		} // FreeAxes

		/// <summary>
		/// After homing through one form, every tracked form refreshes its position, not only the
		/// one that issued the command.
		/// </summary>
		public void Home(frmRobotManager f)
		{
			f.Home();
			foreach ( frmRobotManager frm in Instances )
			{
				frm.UpdateCurrPos();
			}
		}

		public bool IsJogInCycle()
		{
			bool result;
			frmRobotManager f = null;
			// Returns true as soon as any tracked form reports a jog in cycle. An exception is
			// logged and the result falls through to false.
			try
			{
				foreach ( frmRobotManager currentf in Instances)
				{
					f = currentf;
					if ( f.IsJogInCycle )
					{
						result = true;
						return result;
					}
				}
			}
			catch ( Exception e )
			{
				ecCore.LogGUIError( e );
			}

			result = false;
			return result;
		} // IsJogInCycle

		public bool IsVisible()
		{
			bool result;

			if (m_theForm != null)
			{
				result = m_theForm.Visible;
			}
			else
			{
				result = false;
			}

			return result;
		}

		public void JogButtonDown( frmRobotManager f, string cmd )
		{
			f.JogButtonDown( cmd );
		} // JogButtonDown

		public void Motor(frmRobotManager f, bool on)
		{
			f.Motor( on );
		} // Motor

		/// <summary>
		/// Only the main form is checked: it blocks disconnecting when visible with unsaved data,
		/// after showing caption 3112.
		/// </summary>
		public bool OKToDisconnect()
		{
			bool result = true;

			if ( m_theForm != null && m_theForm.Visible )
			{
				if ( m_theForm.IsDataChanged )
				{
					ecCore.MsgBox( CCaptions.GetCaption( 3112 ) );
					result = false;
				}
			}

			return result;
		}
		public void Power(frmRobotManager f, bool high )
		{
			f.Power( high );
		} // Power

		public void ProcessControllerEvent( CController.ControllerEventArgs e )
		{
			frmRobotManager f = null;
			if ( Instances == null || Instances.Count == 0)
			{
				return;
			}
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				f.ProcessControllerEvent( e );
			}
		} // ProcessControllerEvent

		public void RefreshSettings()
		{
			frmRobotManager f = null;
			if ( Instances == null || Instances.Count == 0)
			{
				return;
			}
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				f.RefreshSettings();
			}
		} // RefreshSettings

		public void RefreshSettingsOnActivate()
		{
			frmRobotManager f = null;
			if ( Instances == null || Instances.Count == 0)
			{
				return;
			}
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				f.RefreshSettingsOnActivate = true;
			}
		} // RefreshSettingsOnActivate

		/// <summary>
		/// Only visible forms reload the point file.
		/// </summary>
		public void ReloadPointFile( string fileName )
		{
			frmRobotManager f = null;
			if ( Instances == null || Instances.Count == 0)
			{
				return;
			}
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				if ( f.Visible )
				{
					f.ReloadPointFile( fileName );
				}
			}
		} // ReloadPointFile

		public void Reset(frmRobotManager f)
		{
			// As with Home, every tracked form updates its control panel after the reset.
			f.Reset();
			foreach ( frmRobotManager frm in Instances )
			{
				frm.UpdateControlPanel();
			}
		} // Reset

		public void RestoreChanges( frmRobotManager f )
		{
			f.RestoreChanges();
		} // RestoreChanges

		public bool Save()
		{
			bool result = m_theForm.Save();

			return result;
		}

		/// <summary>
		/// Removing a form that is not in Instances leaves the list unchanged.
		/// </summary>
		public void SetClosed( frmRobotManager f )
		{
			if ( f == m_theForm )
			{
				m_theForm = null;
			}
			Instances.Remove( f );
		} // SetClosed

		public void Show( Form parent )
		{
			SWindow window = null;
			bool newManager = false;

			// Saved geometry is used only while a project is open.
			if ( AppMain.Project.IsOpen )
			{
				window = AppMain.Project.RobotMgrWindow;
			}
			else
			{
				window = null; // Save changes only if project is open
			}

			ecCore.SetCursor( Cursors.WaitCursor );
			AppMain.MainForm.StatusWindowClear();

			// The method returns early if the connection fails, if the controller is in monitor
			// mode, or if no robot exists.
			if ( AppMain.Controller.ConnectFromGUI() != ecError.ERR_NOERROR )
			{
				return;
			}

			if ( AppMain.Controller.MonitorMode || !AppMain.Robot.Exists )
			{
				return;
			}

			// Because of short-circuiting, Build(true) runs only when the build is incomplete and
			// the point files are not up to date. A failed build shows nothing.
			if ( AppMain.Project.BuildComplete || AppMain.Project.PointFilesUpToDate() || AppMain.Project.Build( true ) )
			{
				if ( m_theForm == null )
				{
					m_theForm = new frmRobotManager();
					m_theForm.Robot = AppMain.Robot;
					m_theForm.AppMain = AppMain;
					m_theForm.RobotManager = this;
					m_theForm.Mode = 0;
					newManager = true;
				}
				else
				{
					// A reused form saves and closes its open point file, marks it as open in the
					// robot manager, and rebuilds the points tab.
					if ( m_theForm.PointFile.IsOpen )
					{
						m_theForm.PointFile.Save();
						m_theForm.PointFile.Close();
					}
					m_theForm.PointFile.IsOpenInRobotManager = true;
					m_theForm.InitPointsTab();
				}

				// Display mode 1 shows the form as a modal dialog without minimize or maximize
				// buttons. Otherwise a new form becomes an MDI child at its saved location (size
				// is not restored), a visible one is activated, and a hidden one is shown.
				if ( AppMain.Preferences.RobotMgr.DisplayMode == 1 )
				{
					m_theForm.MinimizeBox = false;
					m_theForm.MaximizeBox = false;
					m_theForm.StartPosition = FormStartPosition.CenterParent;
					m_theForm.HelpButton = true;
					m_theForm.ShowDialog();
				}
				else if ( newManager )
				{
					m_theForm.MdiParent = parent;
					if ( window != null && window.Width > 0 && window.Height > 0 )
					{
						Point originalLocation = new Point( window.Left, window.Top );
						m_theForm.Location = originalLocation;
					}
					m_theForm.Show();
				}
				else if ( m_theForm.Visible )
				{
					AppMain.MainForm.MyActivateMdiChild( m_theForm );
				}
				else
				{
					m_theForm.Show();
				}
			}

			ecCore.SetCursor( Cursors.Default );
		}

		/// <summary>
		/// Builds a separate Mode 1 form owned by the given window handle and shows it modally.
		/// This form is not stored in m_theForm, and the method always returns ERR_NOERROR.
		/// </summary>
		public int ShowForOperator( int newParentHwnd )
		{
			frmRobotManager f = null;
			int result = ecError.ERR_NOERROR;

			f = new frmRobotManager();
			f.MinimizeBox = false;
			f.MaximizeBox = false;
			f.Mode = 1;
			f.Robot = AppMain.Robot;
			f.AppMain = AppMain;
			f.RobotManager = this;
			f.ParentHwnd = newParentHwnd;
			f.ShowDialog();

			return result;
		} // ShowForOperator

		public void TeachPoint( frmRobotManager f )
		{
			f.TeachPoint();
		} // TeachPoint

		/// <summary>
		/// Visible forms rebuild their points tab.
		/// </summary>
		public void UpdatePointFiles()
		{
			frmRobotManager f = null;
			if ( Instances == null || Instances.Count == 0)
			{
				return;
			}
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				if ( f.Visible )
				{
					f.InitPointsTab();
				}
			}
		} // UpdatePointFiles

		public void UpdatePosition()
		{
			frmRobotManager f = null;
			// Unlike its neighbours this loop has no empty check; an empty list simply does
			// nothing.
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				if ( f.Visible )
				{
					f.UpdateCurrPos();
				}
			}
		} // UpdatePosition

		public void UpdatePreferences()
		{
			frmRobotManager f = null;
			if ( Instances == null || Instances.Count == 0)
			{
				return;
			}
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				f.UpdateJogPrefs();
			}
		} // UpdatePreferences

		public void UpdateRobotManager()
		{
			frmRobotManager f = null;
			if ( Instances == null || Instances.Count == 0)
			{
				return;
			}
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				f.Update( false );
			}
		} // UpdateRobotManager

		public void UpdateRobotType()
		{
			frmRobotManager f = null;
			if ( Instances == null || Instances.Count == 0)
			{
				return;
			}
			foreach ( frmRobotManager currentF in Instances )
			{
				f = currentF;
				f.InitializeTabs();
			}
		} // UpdateRobotType

	}
}
