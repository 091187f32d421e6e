/*
 * Handles editing in the boxes grid of the robot manager form. The static constructor sets the
 * image index constants. The cell-change handler fills a row with defaults the first time it is
 * edited and then reports the change. The key handlers move the editor between cells and rows and
 * limit typed characters to a number-like set. The m_loading flag suppresses change handling while
 * the grid is being filled, and each grid row is matched to m_boxDataTable by position.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Runtime.Serialization.Formatters.Soap;

using beldaNor;

namespace beldaTo
{
	public partial class frmRobotManager : CMyMdiChild
	{
		/// <summary>
		/// Assigns the image indexes 0 to 7 once per type, before any form instance exists.
		/// </summary>
		static frmRobotManager()
		{
			IMGINDEX_DOWN_EXEC = 7;
			IMGINDEX_UP_EXEC = 6;
			IMGINDEX_CCW = 5;
			IMGINDEX_CW = 4;
			IMGINDEX_RIGHT = 3;
			IMGINDEX_LEFT = 2;
			IMGINDEX_DOWN = 1;
			IMGINDEX_UP = 0;
		}

		void dgBoxes_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			DataRow theRow = null;

			// Ignores changes raised while the grid is being filled, so loading does not mark rows
			// as defined or report data as changed.
			if(m_loading)
				return;

			//--> Get the active row and data row.
			int index = dgBoxes.ActiveRow.Index;
			// This relies on grid row order matching table row order, because the grid index is
			// used directly as the table index.
			theRow = m_boxDataTable.Rows[index];

			//--> Enable the clear button if this is the first time this row is being changed...
			if(!(bool)theRow["Defined"]){
				//--> Set Defaults if null...
				if(Convert.IsDBNull(theRow["MinX"]))
					theRow["MinX"] = "0.000";
				if(Convert.IsDBNull(theRow["MaxX"]))
					theRow["MaxX"] = "0.000";
				if(Convert.IsDBNull(theRow["MinY"]))
					theRow["MinY"] = "0.000";
				if(Convert.IsDBNull(theRow["MaxY"]))
					theRow["MaxY"] = "0.000";
				if(Convert.IsDBNull(theRow["MinZ"]))
					theRow["MinZ"] = "0.000";
				if(Convert.IsDBNull(theRow["MaxZ"]))
					theRow["MaxZ"] = "0.000";
				if(Convert.IsDBNull(theRow["Polarity"]))
					theRow["Polarity"] = "On";

				// Once a row is marked Defined, later edits skip the defaults and go straight to
				// DataChanged.
				theRow["Defined"] = true;

				btnClear.Enabled = true;
			}

			DataChanged();
		}

		void dgBoxes_KeyDown(object sender, KeyEventArgs e)
		{
			// Acts only while a cell is in edit mode; otherwise the grid's own key handling runs.
			if((dgBoxes.CurrentState & Infragistics.Win.UltraWinGrid.UltraGridState.InEdit) != Infragistics.Win.UltraWinGrid.UltraGridState.InEdit)
				return;

			if(e.KeyCode == Keys.Up){
				e.Handled = true;
				// Leaving edit mode, moving, then re-entering makes the arrow moves the editor to
				// the next cell rather than the caret; e.Handled suppresses the default action.
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.AboveCell, false, false);
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
			}
			else if(e.KeyCode == Keys.Down){
				e.Handled = true;
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.BelowCell, false, false);
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
			}
			else if(e.KeyCode == Keys.PageUp){
				e.Handled = true;
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
				// Page keys move by row instead of by cell.
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevRow, false, false);
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);

			}
			else if(e.KeyCode == Keys.PageDown){
				e.Handled = true;
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode, false, false);
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRow, false, false);
				dgBoxes.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
			}
		}

		private void dgBoxes_KeyPress(object sender, KeyPressEventArgs e)
		{
			string strHelper = "";

			//------------------ Filter Out All Keys That Are Not Digits, '.' or '-'
			// CTRL+C, CTRL+V and CTRL+X are let through.
			// 3 = CTRL+C; 22 = CTRL+V; 24 = CTRL+X
			// 8 = BackSpace
			//---------------------------------------
        
			if (e.KeyChar == 3 || e.KeyChar == 22 || e.KeyChar == 24)
				return;
			else if (e.KeyChar != 8)
			{
				strHelper = e.KeyChar.ToString();
				if ( (!Char.IsDigit(e.KeyChar)) && (strHelper != ".") && (strHelper != "-") )
				{
					// Setting KeyChar to '\0' swallows the key. Only the single character is
					// checked, not the resulting text.
					e.KeyChar = '\0';
				}
			} 
		}




	}

}
