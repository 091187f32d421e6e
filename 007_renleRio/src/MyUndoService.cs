/*
 * Keeps its own list of undo units from `UndoEngine`, with a cursor marking how many are currently
 * applied. `AddUndoUnit` drops every unit past the cursor and appends the new one; `DoUndo` and
 * `DoRedo` move the cursor back and forward. `UndoChanged` fires after each change, carrying
 * whether anything is left to undo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;

using beldaNor;

namespace renleRio
{
	internal class MyUndoService : UndoEngine
	{
		//CLASS DATA
		List<UndoEngine.UndoUnit> m_undoUnitList;
		/// <summary>
		/// Count of applied units, from 0 to the list's `Count`; with 3 units, two undos leave it
		/// at 1, and a new unit then removes 2 and leaves 2.
		/// </summary>
		int m_currentPos;

		//CONSTRUCTORS
		public MyUndoService(IServiceProvider provider) : base(provider)
		{
			// If list setup fails, the base engine is disposed before the exception leaves the
			// constructor.
			bool succeeded=false;
			try
			{
				m_currentPos=0;
				m_undoUnitList = new List<UndoEngine.UndoUnit>();
				succeeded = true;
			}
			finally
			{
				if(!succeeded)
					base.Dispose();
			}
		}//ctor


		//EVENTS
		public event UndoEventHandler UndoChanged;

		//EVENT GENERATOR METDOS
		protected void OnUndoChanged(UndoEventArgs e)
		{
			// Nothing happens when there are no subscribers.
			if(UndoChanged!=null)UndoChanged(this, e);
		}//OnUndoChanged

		//PUBLIC PROPERTIES
		public bool CanUndo
		{
			get
			{
				if(m_currentPos>0)
					return(true);
				else return(false);
			}
		}//CanUndo

		//PUBLIC METHODS
		public void DoUndo()
		{
			UndoEngine.UndoUnit unit=null;

			if(m_currentPos>0)
			{
				unit = m_undoUnitList[m_currentPos-1];
				unit.Undo();
				m_currentPos--;
				// The argument is true while at least one unit remains before the cursor.
				OnUndoChanged(new UndoEventArgs(m_currentPos>0?true:false));
			}
		}//DoUndo

		public void DoRedo()
		{
			UndoEngine.UndoUnit unit=null;

			if(m_currentPos<m_undoUnitList.Count)
			{
				unit = m_undoUnitList[m_currentPos];
				unit.Undo();
				m_currentPos++;
				OnUndoChanged(new UndoEventArgs(m_currentPos>0?true:false));
			}
		}//DoRedo

		//PROTECTED METHODS
		protected override void AddUndoUnit(UndoEngine.UndoUnit unit)
		{
			// Adding a unit discards every unit that was undone but not redone.
			m_undoUnitList.RemoveRange(m_currentPos, m_undoUnitList.Count-m_currentPos);
			m_undoUnitList.Add(unit);
			m_currentPos = m_undoUnitList.Count;
			OnUndoChanged(new UndoEventArgs(m_currentPos>0?true:false));
		}//AddUndoUnit

		protected override UndoEngine.UndoUnit CreateUndoUnit(string name, bool primary)
		{
			UndoEngine.UndoUnit uu = base.CreateUndoUnit(name, primary);
			return(uu);
		}//CreateUndoUnit

		protected override void DiscardUndoUnit(UndoEngine.UndoUnit unit)
		{
			// Keeps the list in step when the base engine discards a unit.
			m_undoUnitList.Remove(unit);
			base.DiscardUndoUnit(unit);
		}//DiscardUndoUnit

		protected override void OnUndoing(EventArgs e)
		{
			base.OnUndoing(e);
		}//OnUndoing

		protected override void OnUndone(EventArgs e)
		{
			base.OnUndone(e);
		}//OnUndone
	}//end class MyUndoService
}//end namespace renleRio
