/*
 * Relays editor event calls to .NET handlers. The class implements the _DProgeditEvents interface,
 * and each interface method checks one public delegate field and invokes it with the same
 * arguments, or does nothing if the field is null. Parameters passed by ref let a handler write
 * values back to the caller of the sink method. Handlers are attached by assigning the m_…Delegate
 * fields after construction; the class keeps no other state except m_dwCookie.
 */
using System.Runtime.InteropServices;


namespace PROGEDITLib
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM sees this object only
	/// through the interfaces it implements. FHidden marks the type as hidden in the type library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DProgeditEvents_SinkHelper : _DProgeditEvents
	{
		/// <summary>
		/// Each delegate field serves exactly one interface method of the matching name, and null
		/// means that event is silently ignored. Because delegates are multicast, combining
		/// handlers with += makes every one of them run in order.
		/// </summary>
		public _DProgeditEvents_ClickEventHandler m_ClickDelegate;

		public _DProgeditEvents_KeyDownEventHandler m_KeyDownDelegate;

		public _DProgeditEvents_KeyPressEventHandler m_KeyPressDelegate;

		public _DProgeditEvents_KeyUpEventHandler m_KeyUpDelegate;

		public _DProgeditEvents_MouseDownEventHandler m_MouseDownDelegate;

		public _DProgeditEvents_MouseMoveEventHandler m_MouseMoveDelegate;

		public _DProgeditEvents_MouseUpEventHandler m_MouseUpDelegate;

		public _DProgeditEvents_BreakPointToggledEventHandler m_BreakPointToggledDelegate;

		public _DProgeditEvents_ChangedEventHandler m_ChangedDelegate;

		public _DProgeditEvents_DblClickEventHandler m_DblClickDelegate;

		public _DProgeditEvents_IndentEnabledEventHandler m_IndentEnabledDelegate;

		public _DProgeditEvents_LineColChangedEventHandler m_LineColChangedDelegate;

		public _DProgeditEvents_IsBreakPointOKEventHandler m_IsBreakPointOKDelegate;

		public _DProgeditEvents_ReadOnlyEditEventHandler m_ReadOnlyEditDelegate;

		public _DProgeditEvents_FormatLineEventHandler m_FormatLineDelegate;

		public _DProgeditEvents_IsNoBreakPointOKEventHandler m_IsNoBreakPointOKDelegate;

		public _DProgeditEvents_SyntaxListSelectedEventHandler m_SyntaxListSelectedDelegate;

		public _DProgeditEvents_AfterKeyPressEventHandler m_AfterKeyPressDelegate;

		public _DProgeditEvents_LoadSyntaxListItemEventHandler m_LoadSyntaxListItemDelegate;

		public _DProgeditEvents_GetSyntaxListItemsEventHandler m_GetSyntaxListItemsDelegate;

		public _DProgeditEvents_LinesDeletedEventHandler m_LinesDeletedDelegate;

		public _DProgeditEvents_LinesInsertedEventHandler m_LinesInsertedDelegate;

		/// <summary>
		/// Holds an int that starts at 0; nothing in this class reads or changes it after
		/// construction.
		/// </summary>
		public int m_dwCookie;

		public void Click()
		{
			if (this.m_ClickDelegate != null)
			{
				this.m_ClickDelegate();
			}
		}

		/// <summary>
		/// If the handler assigns keyCode, the caller sees the new value after return; with no
		/// handler, keyCode comes back exactly as passed.
		/// </summary>
		public void KeyDown(ref short keyCode, short shift)
		{
			if (this.m_KeyDownDelegate != null)
			{
				this.m_KeyDownDelegate(ref keyCode, shift);
			}
		}

		public void KeyPress(ref short keyAscii)
		{
			if (this.m_KeyPressDelegate != null)
			{
				this.m_KeyPressDelegate(ref keyAscii);
			}
		}

		public void KeyUp(ref short keyCode, short shift)
		{
			if (this.m_KeyUpDelegate != null)
			{
				this.m_KeyUpDelegate(ref keyCode, shift);
			}
		}

		public void MouseDown(short button, short shift, int x, int y)
		{
			if (this.m_MouseDownDelegate != null)
			{
				this.m_MouseDownDelegate(button, shift, x, y);
			}
		}

		public void MouseMove(short button, short shift, int x, int y)
		{
			if (this.m_MouseMoveDelegate != null)
			{
				this.m_MouseMoveDelegate(button, shift, x, y);
			}
		}

		public void MouseUp(short button, short shift, int x, int y)
		{
			if (this.m_MouseUpDelegate != null)
			{
				this.m_MouseUpDelegate(button, shift, x, y);
			}
		}

		public void BreakPointToggled(int line, bool enabled)
		{
			if (this.m_BreakPointToggledDelegate != null)
			{
				this.m_BreakPointToggledDelegate(line, enabled);
			}
		}

		public void Changed()
		{
			if (this.m_ChangedDelegate != null)
			{
				this.m_ChangedDelegate();
			}
		}

		public void DblClick()
		{
			if (this.m_DblClickDelegate != null)
			{
				this.m_DblClickDelegate();
			}
		}

		public void IndentEnabled(bool enabled)
		{
			if (this.m_IndentEnabledDelegate != null)
			{
				this.m_IndentEnabledDelegate(enabled);
			}
		}

		public void LineColChanged(int line, int column)
		{
			if (this.m_LineColChangedDelegate != null)
			{
				this.m_LineColChangedDelegate(line, column);
			}
		}

		/// <summary>
		/// The answer flows back only through ok: with no handler attached, a caller that passes ok
		/// = 1 gets 1 back, so the caller's initial value acts as the default.
		/// </summary>
		public void IsBreakPointOK(string lineText, ref short ok)
		{
			if (this.m_IsBreakPointOKDelegate != null)
			{
				this.m_IsBreakPointOKDelegate(lineText, ref ok);
			}
		}

		public void ReadOnlyEdit(short keyCode, short shift)
		{
			if (this.m_ReadOnlyEditDelegate != null)
			{
				this.m_ReadOnlyEditDelegate(keyCode, shift);
			}
		}

		/// <summary>
		/// All four arguments are ref. With several handlers combined on one delegate, each handler
		/// sees the values left by the one before it, and the caller receives whatever the last
		/// handler wrote.
		/// </summary>
		public void FormatLine(ref string lineText, ref string format, ref int start, ref int length)
		{
			if (this.m_FormatLineDelegate != null)
			{
				this.m_FormatLineDelegate(ref lineText, ref format, ref start, ref length);
			}
		}

		public void IsNoBreakPointOK(ref bool ok)
		{
			if (this.m_IsNoBreakPointOKDelegate != null)
			{
				this.m_IsNoBreakPointOKDelegate(ref ok);
			}
		}

		public void SyntaxListSelected(string item)
		{
			if (this.m_SyntaxListSelectedDelegate != null)
			{
				this.m_SyntaxListSelectedDelegate(item);
			}
		}

		public void AfterKeyPress(short keyAscii)
		{
			if (this.m_AfterKeyPressDelegate != null)
			{
				this.m_AfterKeyPressDelegate(keyAscii);
			}
		}

		/// <summary>
		/// A handler fills item for the given index; if none is attached, item keeps the string the
		/// caller supplied.
		/// </summary>
		public void LoadSyntaxListItem(short index, ref string item)
		{
			if (this.m_LoadSyntaxListItemDelegate != null)
			{
				this.m_LoadSyntaxListItemDelegate(index, ref item);
			}
		}

		/// <summary>
		/// items is typed object, so the handler may store any value in it, and the caller receives
		/// that object unchanged by this method; with no handler, the caller's original reference
		/// comes back.
		/// </summary>
		public void GetSyntaxListItems(string prefix, ref object items)
		{
			if (this.m_GetSyntaxListItemsDelegate != null)
			{
				this.m_GetSyntaxListItemsDelegate(prefix, ref items);
			}
		}

		/// <summary>
		/// Only line and count are passed on; any checking of their range is left to the handler.
		/// </summary>
		public void LinesDeleted(int line, int count)
		{
			if (this.m_LinesDeletedDelegate != null)
			{
				this.m_LinesDeletedDelegate(line, count);
			}
		}

		public void LinesInserted(int line, int count)
		{
			if (this.m_LinesInsertedDelegate != null)
			{
				this.m_LinesInsertedDelegate(line, count);
			}
		}

		/// <summary>
		/// Being internal, only code in the same assembly can create a sink. The constructor starts
		/// with the cookie at 0 and every handler null, so no event reaches any handler until a
		/// field is assigned.
		/// </summary>
		internal _DProgeditEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ClickDelegate = null;
			this.m_KeyDownDelegate = null;
			this.m_KeyPressDelegate = null;
			this.m_KeyUpDelegate = null;
			this.m_MouseDownDelegate = null;
			this.m_MouseMoveDelegate = null;
			this.m_MouseUpDelegate = null;
			this.m_BreakPointToggledDelegate = null;
			this.m_ChangedDelegate = null;
			this.m_DblClickDelegate = null;
			this.m_IndentEnabledDelegate = null;
			this.m_LineColChangedDelegate = null;
			this.m_IsBreakPointOKDelegate = null;
			this.m_ReadOnlyEditDelegate = null;
			this.m_FormatLineDelegate = null;
			this.m_IsNoBreakPointOKDelegate = null;
			this.m_SyntaxListSelectedDelegate = null;
			this.m_AfterKeyPressDelegate = null;
			this.m_LoadSyntaxListItemDelegate = null;
			this.m_GetSyntaxListItemsDelegate = null;
			this.m_LinesDeletedDelegate = null;
			this.m_LinesInsertedDelegate = null;
		}
	}
}
