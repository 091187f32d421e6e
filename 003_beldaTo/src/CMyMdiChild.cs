using System;
using System.Windows.Forms;

namespace beldaTo
{
	/// <summary>
	/// Base class of the MDI child windows. The main window's File, Edit and Help commands act on
	/// the active child through these members; a child overrides the ones it supports, and the
	/// others do nothing (Save then reports that nothing was saved).
	/// </summary>
	public class CMyMdiChild : Form
	{
		public ecCore AppMain;
		protected EHelpID m_helpID;
		private bool m_canFindReplace = true;
		private int m_docIndex;

		public bool CanFindReplace
		{
			get {return m_canFindReplace;}
			set {m_canFindReplace = value;}
		}

		/// <summary>Index of the window's document in Project.ProjectDocs.</summary>
		public virtual int DocIndex
		{
			get {return m_docIndex;}
			set {m_docIndex = value;}
		}

		public virtual void Copy() {}
		public virtual void Cut() {}
		public virtual void Paste() {}
		public virtual void SelectAll() {}
		public virtual void Restore() {}
		public virtual void Undo() {}
		public virtual void Redo() {}
		public virtual bool Save() {return false;}
		public virtual void Rename(bool saveAs) {}

		// A window with no saved placement takes two thirds of the main window's client area.
		public void SetDefaultSize()
		{
			System.Drawing.Size client = MdiParent != null ? MdiParent.ClientSize : ClientSize;
			Size = new System.Drawing.Size(client.Width * 2 / 3, client.Height * 2 / 3);
		}

		public virtual void ShowHelp()
		{
			AppMain.ShowHelp(m_helpID);
		}

		// The active child is the one Find/Replace and the debugger work on.
		protected override void OnActivated(EventArgs e)
		{
			if (AppMain != null)
				AppMain.CurrentChild = this;
			base.OnActivated(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (AppMain != null && AppMain.CurrentChild == this)
				AppMain.CurrentChild = null;
			base.OnFormClosed(e);
		}
	}
}
