/*
 * Manages the variables display form and lets callers read and write controller variables by name.
 * Show connects through the controller and then creates the form once, or reuses it, while m_init
 * records whether it exists. RefreshData reloads two cached descriptor lists from the controller
 * when the GUI builder option is on, the build is complete and the controller is connected.
 * GetVarValue and SetVarValue look a name up in the global list first and then in the preserved
 * list, and pass the matching VarID to the controller.
 */
using System;
using System.Windows.Forms;
using beldaNor;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinDock;

namespace beldaTo
{
	/// <summary>
	/// Summary description for DisplayVars controller class object.
	/// </summary>
	public class CDisplayVars
	{
		#region Public Variables

		/// <summary>
		/// Must be set before any member that reaches Controller or Project is called; Show also
		/// hands it to the form.
		/// </summary>
		public ecCore AppMain;

		#endregion

		#region Private Variables

		private frmDisplayVars m_theForm;
		/// <summary>
		/// Becomes true when Show creates the form and guards Close, IsVisible, RefreshData and
		/// UpdateVars; SetClosed clears it so the next Show builds a new form.
		/// </summary>
		private bool m_init;
		/// <summary>
		/// Null until UpdateGlobalVarInfo or RefreshData fills it; both lookups skip a null list.
		/// </summary>
		private CController.SVarInfo[] m_globalVarInfo;
		private CController.SVarInfo[] m_globalPreserveVarInfo;
		#endregion

		#region Constructor Destructor

		public CDisplayVars()
		{
			m_init = false;
		}

		#endregion

		#region Public Methods

		public CController.SVarInfo[] GlobalVarInfo
		{
			get {return m_globalVarInfo;}
		}

		public CController.SVarInfo[] GlobalPreserveVarInfo
		{
			get {return m_globalPreserveVarInfo;}
		}

		public void Close()
		{
			if (m_init)
			{
				m_theForm.Close();
			}
		}

		/// <summary>
		/// Name matching ignores case, so "speed" finds "Speed", and the first match wins; returns
		/// the controller's result, or 0 when neither list holds the name.
		/// </summary>
		public int GetVarValue(string varName, ref string value)
		{
			int retVal;
		int[] dummy = null;
			retVal = 0;

			bool found = false;
			dummy = null;
			if (m_globalVarInfo != null)
			{
				for (int i = 0; i < m_globalVarInfo.Length; i++)
				{
					if (string.Compare(m_globalVarInfo[i].VarName,varName, StringComparison.OrdinalIgnoreCase) == 0)
					{
						retVal = AppMain.Controller.GetGlobalVarValue(m_globalVarInfo[i].VarID, varName, dummy, ref value);
						found = true;
						break;
					}
				}
			}

			// The preserved list is searched only when the global list had no match, so a name
			// present in both resolves to the global variable.
			if (!found)
			{
				if (m_globalPreserveVarInfo != null)
				{
					for (int i = 0; i < m_globalPreserveVarInfo.Length; i++)
					{
						if (string.Compare(m_globalPreserveVarInfo[i].VarName,varName, StringComparison.OrdinalIgnoreCase) == 0)
						{
							retVal = AppMain.Controller.GetPreservedVarValue(m_globalPreserveVarInfo[i].VarID, varName, dummy, ref value);
							break;
						}
					}
				}
			}
			return retVal;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsVisible()
		{
			bool retVal;
			if (m_init)
			{
				retVal = m_theForm.Visible;
			}
			else
			{
				retVal = false;
			}
			return retVal;
		}

		public void RefreshData()
		{
            // Update the global vars if they are connected to the controller
            // and if the build is has been completed.
            if ((AppMain.Controller.IsOptionEnabled(CController.EOptions.GUIBuilder)) &&
                AppMain.Project.BuildComplete &&
                AppMain.Controller.IsConnected)
            {
                // Both caches are reloaded before the form is refreshed; when any condition fails,
                // the previous lists are kept.
                UpdateGlobalVarInfo();
                UpdateGlobalPreserveVarInfo();
            }

			if (!m_init)
			{
				return;
			}
			m_theForm.RefreshData();
		}

		public void SetClosed()
		{
			m_init = false;
		}

		/// <summary>
		/// Uses the same lookup order and return rule as GetVarValue: global list first, then
		/// preserved, and 0 when no name matches.
		/// </summary>
		public int SetVarValue(string varName, string value)
		{
			int retVal;
			int[] dummyInt = null;
			retVal = 0;

			bool found = false;
			dummyInt = null;
			if (m_globalVarInfo != null)
			{
				for (int i = 0; i < m_globalVarInfo.Length; i++)
				{
					if (string.Compare(m_globalVarInfo[i].VarName,varName, StringComparison.OrdinalIgnoreCase) == 0)
					{
						retVal = AppMain.Controller.SetGlobalVarValue(m_globalVarInfo[i].VarID, varName, dummyInt, value);
						found = true;
						break;
					}
				}
			}

			if (!found && m_globalPreserveVarInfo != null)
			{
				for (int i = 0; i < m_globalPreserveVarInfo.Length; i++)
				{
					if (string.Compare(m_globalPreserveVarInfo[i].VarName,varName, StringComparison.OrdinalIgnoreCase) == 0)
					{
						retVal = AppMain.Controller.SetPreservedVarValue(m_globalPreserveVarInfo[i].VarID, varName, dummyInt, value);
						break;
					}
				}
			}

			return retVal;
		}

		public void Show(Form parent)
		{
			parent.Cursor = Cursors.WaitCursor;
			// Nothing but the cursor changes unless ConnectFromGUI returns 0.
			if (AppMain.Controller.ConnectFromGUI() == 0)
			{

				if (!m_init)
				{
					m_theForm = new frmDisplayVars();
					// AppMain and the back reference are set before Show, so they are already in
					// place while the form loads.
					m_theForm.AppMain = AppMain;
					m_theForm.DisplayVars = this;
					m_theForm.Show(parent);
					m_init = true;
					// A new form starts with editing off and Read and Write disabled.
					m_theForm.chkEdit.Checked = false;
					m_theForm.btnRead.Enabled = false;
					m_theForm.btnWrite.Enabled = false;
				}
				else
				{
					if (!m_theForm.Visible)
					{
						m_theForm.Show(parent);
					}
					else
					{
						m_theForm.Focus();
					}
				}
			}
			parent.Cursor = Cursors.Default;
		}

		public void UpdateGlobalVarInfo()
		{
			m_globalVarInfo = AppMain.Controller.GetGlobalVarInfo();
		}

		public void UpdateGlobalPreserveVarInfo()
		{
			m_globalPreserveVarInfo = AppMain.Controller.GetPreserveVarInfo();
		}

		public void UpdateVars()
		{
			if (!m_init)
			{
				return;
			}
			m_theForm.UpdateVars();
		}
		#endregion
	}
}
