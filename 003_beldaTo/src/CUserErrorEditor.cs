using System;
using System.Windows.Forms;
using beldaNor;

namespace beldaTo
{
	/// <summary>
	/// Project document wrapper for the user error editor; search, replace and selection are no-ops
	/// for this document type.
	/// </summary>
	public class CUserErrorEditor : IProjectDoc
	{
		// Data common to the entire project.
		public ecCore AppMain;


		/// <summary>
		/// Set before the form is shown, so Activate, Close and reloads reach it as soon as it
		/// exists.
		/// </summary>
		public bool m_init;

		private frmUserErrors m_theForm;

		// IProjectDoc data members
		private int m_docIndex;

		public CUserErrorEditor(ecCore appMain)
		{
			AppMain = appMain;
			m_init = false;

			m_docIndex = 0;
		}

		public virtual int DocIndex  // property from IProjectDoc
		{
			get {
				int retval = m_docIndex;
				return retval;
			}
			set {
				m_docIndex = value;
			}
		}

		public virtual int DocType  // property from IProjectDoc
		{
			get {
				int retval = (int) EDocument.eUserErrors;
				return retval;
			}
		}

		public virtual string SelectedText  // property from IProjectDoc
		{
			get {
				string retval = "";
				return retval;
			}
		}

		public virtual void Activate()  // method from IProjectDoc
		{
			if (m_init == true) {
				m_theForm.Activate();
			}
		}

		public void Close()
		{
			if (m_init == true) {
				m_theForm.Close();
			}
		}

		/// <summary>
		/// Writes a new file holding only the version and a label count of zero; nothing is written
		/// if the file cannot be opened.
		/// </summary>
		public void CreateEmptyFile(string path)
		{
			CWBCommon env = null;

			env = new CWBCommon();
			if (env.EnvOpenFile(path) == true) {
				env.EnvSetValue("RCVersion", ecCore.Version);
				env.EnvSetValue("NumberOfLabels", 0);
				env.EnvFlushFile();
				env.EnvCloseFile();
			}

		}  // end of CreateEmptyFile function

		public virtual bool Find(string findText, ref int lineIndex, ref int colIndex,
								 bool onlyIfOpen, bool userFind, bool wholeWord, bool matchCase)
		{
			bool retval = false;
			return retval;
		}

		public virtual void GetCurrLineCol(ref int lineNumber, ref int colNumber)  // method from
		                                                                           // IProjectDoc
		{
		}

		public bool IsVisible()
		{
			bool retval;

			if (m_init == true) {
				retval = m_theForm.Visible;
			}
			else {
				retval = false;
			}

			return retval;
		}

		public virtual void Replace(string replaceText)  // method from IProjectDoc
		{
		}

		/// <summary>
		/// Unlike the other members this does not check m_init, so it requires that the form has
		/// been created.
		/// </summary>
		public bool Save()
		{
			bool retval = m_theForm.Save();
			return retval;
		}

		/// <summary>
		/// Opens or activates the editor first so that m_theForm exists before the label is shown.
		/// </summary>
		public void Show(Form parent, string label)
		{
			// Display the user error editor if it is not already displayed.
			Show(parent);
			m_theForm.ShowLabel(label);
		}

		public void Show(Form parent)
		{
			SWindow window = null;

			window = AppMain.Project.UserErrorEditorWindow;

			parent.Cursor = Cursors.WaitCursor;
			if (m_init == false) {
				m_theForm = new frmUserErrors(this, AppMain);

				m_theForm.MdiParent = parent;
				m_init = true;

				// A zero width or height means no placement was saved, so the form's default size
				// is used.
				if (window.Width > 0 && window.Height > 0) {
					// set project window size to size that window was last set (saved when project was closed)
					System.Drawing.Point loc = new System.Drawing.Point(
						window.Left, window.Top);
					m_theForm.Location = loc;
					// Saved sizes are stored scaled and are converted back before use.
					System.Drawing.Size size = Utils.ReverseScaleSize(
						window.Width, window.Height);
					m_theForm.Size = size;
				}
				else {
					m_theForm.SetDefaultSize();
				}

				// Only the minimized state is restored; a maximized state is not reapplied.
				if (window != null && window.WinState == FormWindowState.Minimized) {
					m_theForm.WindowState = FormWindowState.Minimized;
				}

				m_theForm.Show();
			}
			else {
				// An existing form is brought forward through the main form's MDI activation
				// rather than being recreated.
				AppMain.MainForm.MyActivateMdiChild(m_theForm);
			}

			parent.Cursor = Cursors.Default;
		}

		public virtual void Unselect()  // method from IProjectDoc
		{
		}

		public void UpdateUserErrors()
		{
			// With no form open there is nothing to reload, and the next open loads the current
			// errors.
			if (m_init == false) {
				return;
			}

			m_theForm.ReloadErrors();

		}  // end of UpdateUserErrors function

	}  // end of beldaTo.CUserErrorEditor class

}  // end of beldaTo namespace
