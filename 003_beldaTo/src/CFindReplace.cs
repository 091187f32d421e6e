/*
 * Creates the find and replace form on the first Show and reuses it afterwards, with m_init
 * tracking whether it exists. Show picks a tab, fills the search box with the first line of the
 * given text, and turns the current-file scope on or off according to the active MDI child.
 */
using System;

namespace beldaTo
{
	/// <summary>
	/// Summary description for FindReplace controller class object.
	/// </summary>
	public class CFindReplace
	{
		public ecCore AppMain;

		#region Private Variables

		private bool m_init;
		private frmFindReplace m_theForm;

		#endregion

		#region Constructor Destructor

		public CFindReplace()
		{
			m_init = false;
		}

		#endregion

		#region Public Methods

		public void Close()
		{
			if (m_init)
			{
				m_theForm.Close();
			}
		}

		/// <summary>
		/// Calls the form directly, so Show must have been called first.
		/// </summary>
		public void FindNext()
		{
			m_theForm.FindNext();
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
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

		public void ResetFindPosition()
		{
			if (m_init)
			{
				m_theForm.ResetFindPosition();
			}
		}

		public void SetClosed()
		{
			m_init = false;
		}

		public void Show(System.Windows.Forms.Form parent, int tabIndex, string textToFind)
		{
			parent.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			if (!m_init)
			{
				m_theForm = new frmFindReplace();
				m_theForm.AppMain = AppMain;
				m_theForm.FindReplace = this;
				m_theForm.Show(parent);
				m_init = true;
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

			// A negative tabIndex keeps the tab that is already selected.
			if (tabIndex >= 0)
			{
				m_theForm.tabFindReplace.SelectedTab = m_theForm.tabFindReplace.Tabs[tabIndex];
			}

			// Update Find with what
			if (!string.IsNullOrEmpty(textToFind))
			{
				// only use first line..
				int endOfLine = textToFind.IndexOf('\r');
				// Only text before the first carriage return is kept, so "ab\r\ncd" becomes "ab".
				if (endOfLine >= 0)
				{
					textToFind = textToFind.Substring(0, endOfLine);
				}
				// Tabs become a literal backslash followed by t, so "a<TAB>b" appears in the box
				// as a\tb.
				textToFind = textToFind.Replace("\t", "\\t");
				m_theForm.cmbFindWhat.Text = textToFind;
			}

			CMyMdiChild theMdiChild = AppMain.CurrentChild;
			// Without a child that supports find, the search is forced to all files; otherwise the
			// form's last mode is restored.
			if (theMdiChild == null || !theMdiChild.CanFindReplace)
			{
				m_theForm.optCurrFile.Enabled = false;
				m_theForm.optAllFiles.Select();
			}
			else
			{
				m_theForm.optCurrFile.Enabled = true;
				if (m_theForm.m_findMode == (int)frmFindReplace.EFindModes.CurrentFile)
				{
					m_theForm.optCurrFile.Select();
				}
				else
				{
					m_theForm.optAllFiles.Select();
				}
			}
			m_theForm.cmbFindWhat.Focus();
			parent.Cursor = System.Windows.Forms.Cursors.Default;
		}
		#endregion
	}
}
