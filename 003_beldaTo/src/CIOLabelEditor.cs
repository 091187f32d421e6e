/*
 * Maintains one I/O label editor window as a document for the main application, and looks up
 * labels and descriptions for I/O points. Show creates the frmIOLabels form on first use and sets
 * m_init, and most other members reach the form only while that flag is set. Close clears the
 * flag, so the next Show builds a new form. CheckIOIndex converts a group and an index into a bit
 * offset and checks it against fixed ranges. The static GetIOLabel takes a label from the
 * controller's enabled remote I/O first, then a description, and a label if none was found, from
 * the project's label lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalbeTo;
using beldaNor;

namespace beldaTo
{
	//***************************** CIOLabelEditor ****************************
	public class CIOLabelEditor : IProjectDoc
	{
		public ecCore AppMain;
		/// <summary>
		/// Set by the first Show and cleared by Close; Activate, Close, IsVisible and
		/// UpdateIOLabels touch m_theForm only while it is true.
		/// </summary>
		public bool m_init;
		frmIOLabels m_theForm;
		/// <summary>
		/// Stored and returned through DocIndex only; it starts at 0 and nothing else in this class
		/// reads it.
		/// </summary>
		int	m_docIndex;

		//----------------------- CIOLabelEditor:CIOLabelEditor -------------------------
		public CIOLabelEditor( ecCore appMain ) // Constructor
		{
			AppMain = appMain;
			m_init = false;
			m_docIndex = 0;
		}

		//----------------------- CIOLabelEditor:DocIndex --------------------------
		public virtual int DocIndex {
			get {
				return m_docIndex;
			}
			set {
				m_docIndex = value;
			}
		} // property DocIndex

		//----------------------- CIOLabelEditor:DocType --------------------------
		public virtual int DocType {
			get {
				int result = 4;

				return result;
			}
		} // DocType

		//----------------------- CIOLabelEditor:SelectedText --------------------------
		public virtual string SelectedText {
			get {
				string result = "";

				return result;
			}
		} // SelectedText

		//----------------------- CIOLabelEditor:Activate -------------------------
		public virtual void Activate()
		{
			if ( m_init )
			{
				m_theForm.Activate();
			}
		}

		//----------------------- CIOLabelEditor:CheckIOIndex -------------------------
		public int CheckIOIndex( int ioGroup, int index )
		{
			int errorCode;
			int unit;
			int left;
			errorCode = 0;
			left = 0;
			// Converts the index into a bit offset ("left"): bit groups use it as is, byte groups
			// multiply by 8 and word groups by 16. Each group also preselects the code to return
			// if no range check below accepts the offset.
			switch ( ioGroup )
			{
				case 0: // input bit
					unit = 0;
					left = index;
					errorCode = 2344;
					break;
				case 1: // input byte
					unit = 0;
					left = index * 8;
					errorCode = 2345;
					break;
				case 2: // input word
					unit = 0;
					left = index * 16;
					errorCode = 2346;
					break;
				case 3: // output bit
					unit = 1;
					left = index;
					errorCode = 2344;
					break;
				case 4: // output byte
					unit = 1;
					left = index * 8;
					errorCode = 2345;
					break;
				case 5: // output word
					unit = 1;
					left = index * 16;
					errorCode = 2346;
					break;
				case 6: // memory bit
					unit = 2;
					left = index;
					errorCode = 2347;
					break;
				case 7: // memory byte
					unit = 2;
					left = index * 8;
					errorCode = 2348;
					break;
				case 8: // memory word
					unit = 2;
					left = index * 16;
					errorCode = 2349;
					break;
				default:
					// An unknown group returns at once, so the range checks never run for it.
					return 3135;
			}
			// Inputs and outputs (unit 0 and 1) accept 0..23 or 0..15 respectively, or 64..8191;
			// memory accepts 0..255. For example, input byte 5 gives 40, which fits no range and
			// returns 2345, while input byte 8 gives 64 and returns 0. A negative index gives a
			// negative offset, so it also fails.
			switch ( unit )
			{
				case 0: // input or output
					if ((left >= 0 && left <= 23))
					{
						errorCode = 0;
					}
					else if ((left >= 64 && left < 8192))
					{
						errorCode = 0;
					}
					else if (left >= 512 && left <= 767)
					{
						errorCode = 0;
					}
					break;
				case 1: // remote input or output
					if ((left >= 0 && left <= 15))
					{
						errorCode = 0;
					}
					else if ((left >= 64 && left < 8192))
					{
						errorCode = 0;
					}
					else if (left >= 512 && left <= 767)
					{
						errorCode = 0;
					}
					break;
				case 2: // memory
					// Example: memory word 20 gives 320, which is above 255, so 2349 is returned;
					// memory word 15 gives 240 and passes.
					if (left >= 0 && left <= 255)
					{
						errorCode = 0;
					}
					break;
			}
			return errorCode;
		}

		//----------------------- CIOLabelEditor:Close -------------------------
		public void Close()
		{
			// m_init is cleared so the next Show builds a new form instead of reusing the closed
			// one.
			if ( m_init )
			{
				m_theForm.Close();
				m_init = false;
			}
		} // Close

		//----------------------- CIOLabelEditor:Find -------------------------
		public virtual bool Find( string findText, ref int lineIndex, ref int colIndex, bool onlyIfOpen, bool userFind, bool wholeWord, bool matchCase )
		{
			bool result = false;

			return result;
		}

		//----------------------- CIOLabelEditor:GetCurrLineCol -------------------------
		public virtual void GetCurrLineCol( ref int lineNumber, ref int colNumber )
		{
		} // GetCurrLineCol

		//----------------------- CIOLabelEditor:GetIOLabel -------------------------
		public static void GetIOLabel( CController controller, CProject project, int ioGroup, int index,
			ref string label, ref string description, ref bool isRemote )
		{
			// All three outputs are reset first, so a caller gets empty strings and false when
			// nothing matches.
			List<SIOLabel> ioLabels = null;
			int j;
			SIOLabel L = null;

			label = "";
			description = "";
			isRemote = false;

			switch ( ioGroup )
			{
				case 0: // input bit
					ioLabels = project.InputBitLabels;
					// Only enabled remote points whose Bit equals the index count. The first match
					// supplies the label and marks the point as remote, so the project label
					// cannot override it below.
					for ( j = 0; j < controller.RemoteInputs.GetLength( 0 ); j++ )
					{
						if ( controller.RemoteInputs[ j ].Enabled && controller.RemoteInputs[ j ].Bit == index )
						{
							label = controller.RemoteInputs[ j ].Name;
							isRemote = true;
							break;
						}
					}
					break;
				case 1: // input byte
					ioLabels = project.InputByteLabels;
					break;
				case 2: // input word
					ioLabels = project.InputWordLabels;
					break;
				case 3: // output bit
					ioLabels = project.OutputBitLabels;
					for ( j = 0; j < controller.RemoteOutputs.GetLength( 0 ); j++ )
					{
						if ( controller.RemoteOutputs[ j ].Enabled && controller.RemoteOutputs[ j ].Bit == index )
						{
							label = controller.RemoteOutputs[ j ].Name;
							isRemote = true;
							break;
						}
					}
					break;
				case 4: // output byte
					ioLabels = project.OutputByteLabels;
					break;
				case 5: // output word
					ioLabels = project.OutputWordLabels;
					break;
				case 6: // memory bit
					ioLabels = project.MemoryBitLabels;
					break;
				case 7: // memory byte
					ioLabels = project.MemoryByteLabels;
					break;
				case 8: // memory word
					ioLabels = project.MemoryWordLabels;
					break;
			}

			// Project labels are read only when a project is open or a monitor project is loaded.
			// The first entry whose Index matches supplies the description, and the label too
			// unless a remote name was already taken.
			if ( project.IsOpen || project.IsMonitorProject )
			{
				foreach ( SIOLabel currentL in ioLabels )
				{
					L = currentL;
					if ( L.Index == index )
					{
						if ( !isRemote )
						{
							label = L.Label;
						}
						description = L.Description;
						break;
					}
				}
			}
		} // GetIOLabel

		/// <summary>
		/// Instance form of the lookup that takes the controller and project from AppMain.
		/// </summary>
		public void GetIOLabel( int ioGroup, int index, ref string label, ref string description, ref bool isRemote )
		{
			GetIOLabel( AppMain.Controller, AppMain.Project, ioGroup, index, ref label, ref description, ref isRemote );
		}

		//----------------------- CIOLabelEditor:IsVisible -------------------------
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

		//----------------------- CIOLabelEditor:Replace -------------------------
		public virtual void Replace( string replaceText )
		{
		} // Replace

		//----------------------- CIOLabelEditor:Save -------------------------
		public bool Save()
		{
			bool result = m_theForm.Save();

			return result;
		}

		//----------------------- CIOLabelEditor:Show -------------------------
		public void Show( Form parent, int ioType, string label )
		{
			// Show must run first because it creates m_theForm on first use, and ShowLabel then
			// needs that form.
			Show( parent );
			m_theForm.ShowLabel( ioType, label );
		}

		//----------------------- CIOLabelEditor:Show -------------------------
		public void Show( Form parent )
		{
			SWindow window = null;

			// Saved window geometry from the project restores position and size only when both
			// stored dimensions are positive; otherwise the form takes its default size.
			window = AppMain.Project.IOLabelEditorWindow;
			parent.Cursor = Cursors.WaitCursor;

			if ( !m_init ) // Init
			{
				m_theForm = new frmIOLabels( this, AppMain );
				m_theForm.MdiParent = parent;
				m_init = true;

				if ( window.Width > 0 && window.Height > 0 )
				{
					Size size;
					m_theForm.Location = new Point( window.Left, window.Top );
					// The stored size is passed through Utils.ReverseScaleSize before it is
					// applied, rather than being used directly.
					size = Utils.ReverseScaleSize( window.Width, window.Height );
					m_theForm.Size = size;
				}
				else
				{
					m_theForm.SetDefaultSize();
				}

				if ( window != null && window.WinState == FormWindowState.Minimized )
				{
					m_theForm.WindowState = FormWindowState.Minimized;
				}

				m_theForm.Show();
			}
			else
			{
				// An existing form is restored to the application's MDI restore state and
				// activated rather than recreated.
				m_theForm.WindowState = AppMain.MdiRestoreState;
				AppMain.MainForm.MyActivateMdiChild( m_theForm );
			}

			parent.Cursor = Cursors.Default;
		} // Show

		//----------------------- CIOLabelEditor:SortIOLabels -------------------------
		public void SortIOLabels( List<SIOLabel> labels )
		{
			// Sorts in place by ascending Index through SortCompareByIndex.
			labels.Sort( SortCompareByIndex );
		}

		//----------------------- CIOLabelEditor:Un-select -------------------------
		public virtual void Unselect()
		{
		}

		//----------------------- CIOLabelEditor:UpdateIOLabels -------------------------
		public void UpdateIOLabels()
		{
			// The project's labels are reloaded even when no editor is open, so later GetIOLabel
			// calls see the new data. An open form is refreshed afterwards.
			AppMain.Project.LoadIOLabels();

			if ( !m_init )
			{
				return;
			}
			else
			{
				m_theForm.ReloadLabels();
			}
		} // UpdateIOLabels

		//----------------------- CIOLabelEditor:SortCompareByIndex -------------------------
		static private int SortCompareByIndex( SIOLabel x, SIOLabel y )
		{
			int result;

			// Orders null entries before all others and the rest by ascending Index. Equal indices
			// compare as 0, and List.Sort does not keep their original order.
			if ( x == null )
			{
				if ( y == null )
				{
					// If x is null and y is null, they're equal. 
					result = 0;
				}
				else
				{
					// If x is null and y is not null, y is greater. 
					result = -1;
				}
			}
			else
			{
				// If x is not null...
				if ( y == null )
				{
					// ...and y is null, x is greater.
					result = 1;
				}
				else if ( x.Index == y.Index )
				{
					// ...and y is not null, compare the index. 
					result = 0;
				}
				else if ( x.Index < y.Index )
				{
					result = -1;
				}
				else
				{
					result = 1;
				}
			}

			return result;
		}
	}
}
