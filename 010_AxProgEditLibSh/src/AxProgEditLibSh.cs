/*
 * Bridges the events of a COM editor control to .NET. Each event gets a delegate type and a class
 * of public fields that holds its arguments. AxProgeditEventMulticaster implements the COM event
 * interface ProgEditLibSh._DProgeditEvents. When the control fires an event, the matching method
 * packs the arguments into a new args object, or a plain EventArgs for events that have none. It
 * hands that object, with the parent as sender, to a RaiseOn method of the AxProgedit it was built
 * with. For arguments passed by reference, the method reads the args fields back after that call,
 * so changes made by handlers reach the control.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using AxHost = System.Windows.Forms.AxHost;

namespace AxProgEditLibSh
{
	#region AxHost _DProgeditEvents_KeyDownEventHandler
	/// <summary>
	/// Every delegate in this file has this shape, an object sender and its own args type; the
	/// multicaster always passes its parent control as the sender.
	/// </summary>
	public delegate void _DProgeditEvents_KeyDownEventHandler (object sender, _DProgeditEvents_KeyDownEvent e);

	/// <summary>
	/// Key-down arguments; after handlers run only keyCode is copied back to the control's ref
	/// parameter, so a value a handler writes into shift goes no further than this object.
	/// </summary>
	public class _DProgeditEvents_KeyDownEvent
	{
		public short keyCode;
		public short shift;
		public _DProgeditEvents_KeyDownEvent(short keyCode, short shift) 
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
	#endregion // AxHost _DProgeditEvents_KeyDownEventHandler

	#region AxHost _DProgeditEvents_KeyPressEventHandler
	public delegate void _DProgeditEvents_KeyPressEventHandler (object sender, _DProgeditEvents_KeyPressEvent e);

	/// <summary>
	/// keyAscii is read back after handlers run, so a handler can replace the value the control
	/// receives; for example, an incoming 97 that a handler sets to 0 comes back to the control as
	/// 0.
	/// </summary>
	public class _DProgeditEvents_KeyPressEvent
	{
		public short keyAscii;
		public _DProgeditEvents_KeyPressEvent(short keyAscii) 
		{
			this.keyAscii = keyAscii;
		}
	}
	#endregion // AxHost _DProgeditEvents_KeyPressEventHandler

	#region AxHost _DProgeditEvents_KeyUpEventHandler
	public delegate void _DProgeditEvents_KeyUpEventHandler (object sender, _DProgeditEvents_KeyUpEvent e);

	/// <summary>
	/// Same copy-back rule as key-down: keyCode returns to the control, shift is input only.
	/// </summary>
	public class _DProgeditEvents_KeyUpEvent
	{
		public short keyCode;
		public short shift;
		public _DProgeditEvents_KeyUpEvent(short keyCode, short shift) 
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
	#endregion // AxHost _DProgeditEvents_KeyUpEventHandler

	#region AxHost _DProgeditEvents_MouseDownEventHandler
	public delegate void _DProgeditEvents_MouseDownEventHandler (object sender, _DProgeditEvents_MouseDownEvent e);

	/// <summary>
	/// None of the mouse fields are read back after the event is raised, so the mouse args are
	/// notifications only.
	/// </summary>
	public class _DProgeditEvents_MouseDownEvent
	{
		public short button;
		public short shift;
		/// <summary>
		/// x and y are passed through exactly as the control supplied them, with no unit conversion
		/// in this wrapper.
		/// </summary>
		public int x;
		public int y;
		public _DProgeditEvents_MouseDownEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	#endregion // AxHost _DProgeditEvents_MouseDownEventHandler

	#region AxHost _DProgeditEvents_MouseMoveEventHandler
	public delegate void _DProgeditEvents_MouseMoveEventHandler (object sender, _DProgeditEvents_MouseMoveEvent e);

	public class _DProgeditEvents_MouseMoveEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DProgeditEvents_MouseMoveEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	#endregion // AxHost _DProgeditEvents_MouseMoveEventHandler

	#region AxHost _DProgeditEvents_MouseUpEventHandler
	public delegate void _DProgeditEvents_MouseUpEventHandler (object sender, _DProgeditEvents_MouseUpEvent e);

	public class _DProgeditEvents_MouseUpEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DProgeditEvents_MouseUpEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	#endregion // AxHost _DProgeditEvents_MouseUpEventHandler

	#region AxHost _DProgeditEvents_BreakPointToggledEventHandler
	public delegate void _DProgeditEvents_BreakPointToggledEventHandler (object sender, _DProgeditEvents_BreakPointToggledEvent e);

	/// <summary>
	/// Notification only; neither field is returned to the control.
	/// </summary>
	public class _DProgeditEvents_BreakPointToggledEvent
	{
		public int lineNumber;
		public bool enabled;
		public _DProgeditEvents_BreakPointToggledEvent(int lineNumber, bool enabled) 
		{
			this.lineNumber = lineNumber;
			this.enabled = enabled;
		}
	}
	#endregion // AxHost _DProgeditEvents_BreakPointToggledEventHandler

	#region AxHost _DProgeditEvents_IndentEnabledEventHandler
	public delegate void _DProgeditEvents_IndentEnabledEventHandler (object sender, _DProgeditEvents_IndentEnabledEvent e);

	public class _DProgeditEvents_IndentEnabledEvent
	{
		public bool enabled;
		public _DProgeditEvents_IndentEnabledEvent(bool enabled) 
		{
			this.enabled = enabled;
		}
	}
	#endregion // AxHost _DProgeditEvents_IndentEnabledEventHandler

	#region AxHost _DProgeditEvents_LineColChangedEventHandler
	public delegate void _DProgeditEvents_LineColChangedEventHandler (object sender, _DProgeditEvents_LineColChangedEvent e);

	public class _DProgeditEvents_LineColChangedEvent
	{
		public int lineNumber;
		public int columnNumber;
		public _DProgeditEvents_LineColChangedEvent(int lineNumber, int columnNumber) 
		{
			this.lineNumber = lineNumber;
			this.columnNumber = columnNumber;
		}
	}
	#endregion // AxHost _DProgeditEvents_LineColChangedEventHandler

	#region AxHost _DProgeditEvents_IsBreakPointOKEventHandler
	public delegate void _DProgeditEvents_IsBreakPointOKEventHandler (object sender, _DProgeditEvents_IsBreakPointOKEvent e);

	/// <summary>
	/// breakPointOK starts with the control's value, and whatever a handler leaves in it is
	/// returned through the ref parameter of IsBreakPointOK; lineText is input only.
	/// </summary>
	public class _DProgeditEvents_IsBreakPointOKEvent
	{
		public string lineText;
		public short breakPointOK;
		public _DProgeditEvents_IsBreakPointOKEvent(string lineText, short breakPointOK) 
		{
			this.lineText = lineText;
			this.breakPointOK = breakPointOK;
		}
	}
	#endregion // AxHost _DProgeditEvents_IsBreakPointOKEventHandler

	#region AxHost _DProgeditEvents_ReadOnlyEditEventHandler
	public delegate void _DProgeditEvents_ReadOnlyEditEventHandler (object sender, _DProgeditEvents_ReadOnlyEditEvent e);

	public class _DProgeditEvents_ReadOnlyEditEvent
	{
		public short keyAscii;
		public short keyState;
		public _DProgeditEvents_ReadOnlyEditEvent(short keyAscii, short keyState) 
		{
			this.keyAscii = keyAscii;
			this.keyState = keyState;
		}
	}
	#endregion // AxHost _DProgeditEvents_ReadOnlyEditEventHandler

	#region AxHost _DProgeditEvents_FormatLineEventHandler
	public delegate void _DProgeditEvents_FormatLineEventHandler (object sender, _DProgeditEvents_FormatLineEvent e);

	/// <summary>
	/// All four fields are copied back after the event, so a handler can change lineText and
	/// lineNumber as well as fLineText and errorCode, and the control receives every one of them.
	/// </summary>
	public class _DProgeditEvents_FormatLineEvent
	{
		public string lineText;
		public string fLineText;
		public int lineNumber;
		public int errorCode;
		public _DProgeditEvents_FormatLineEvent(string lineText, string fLineText, int lineNumber, int errorCode) 
		{
			this.lineText = lineText;
			this.fLineText = fLineText;
			this.lineNumber = lineNumber;
			this.errorCode = errorCode;
		}
	}
	#endregion // AxHost _DProgeditEvents_FormatLineEventHandler

	#region AxHost _DProgeditEvents_IsNoBreakPointOKEventHandler
	public delegate void _DProgeditEvents_IsNoBreakPointOKEventHandler (object sender, _DProgeditEvents_IsNoBreakPointOKEvent e);

	/// <summary>
	/// If no handler changes noBreakPointOK, the control gets back the value it passed in.
	/// </summary>
	public class _DProgeditEvents_IsNoBreakPointOKEvent
	{
		public bool noBreakPointOK;
		public _DProgeditEvents_IsNoBreakPointOKEvent(bool noBreakPointOK) 
		{
			this.noBreakPointOK = noBreakPointOK;
		}
	}
	#endregion // AxHost _DProgeditEvents_IsNoBreakPointOKEventHandler

	#region AxHost _DProgeditEvents_SyntaxListSelectedEventHandler
	public delegate void _DProgeditEvents_SyntaxListSelectedEventHandler (object sender, _DProgeditEvents_SyntaxListSelectedEvent e);

	public class _DProgeditEvents_SyntaxListSelectedEvent
	{
		public string selString;
		public _DProgeditEvents_SyntaxListSelectedEvent(string selString) 
		{
			this.selString = selString;
		}
	}
	#endregion // AxHost _DProgeditEvents_SyntaxListSelectedEventHandler

	#region AxHost _DProgeditEvents_AfterKeyPressEventHandler
	public delegate void _DProgeditEvents_AfterKeyPressEventHandler (object sender, _DProgeditEvents_AfterKeyPressEvent e);

	public class _DProgeditEvents_AfterKeyPressEvent
	{
		public short keyAscii;
		public _DProgeditEvents_AfterKeyPressEvent(short keyAscii) 
		{
			this.keyAscii = keyAscii;
		}
	}
	#endregion // AxHost _DProgeditEvents_AfterKeyPressEventHandler

	#region AxHost _DProgeditEvents_LoadSyntaxListItemEventHandler
	public delegate void _DProgeditEvents_LoadSyntaxListItemEventHandler (object sender, _DProgeditEvents_LoadSyntaxListItemEvent e);

	/// <summary>
	/// index is input only; item is returned to the control's ref parameter after handlers run.
	/// </summary>
	public class _DProgeditEvents_LoadSyntaxListItemEvent
	{
		public short index;
		public string item;
		public _DProgeditEvents_LoadSyntaxListItemEvent(short index, string item) 
		{
			this.index = index;
			this.item = item;
		}
	}
	#endregion // AxHost _DProgeditEvents_LoadSyntaxListItemEventHandler

	#region AxHost _DProgeditEvents_GetSyntaxListItemsEventHandler
	public delegate void _DProgeditEvents_GetSyntaxListItemsEventHandler (object sender, _DProgeditEvents_GetSyntaxListItemsEvent e);

	/// <summary>
	/// list is typed as object and goes back to the control as whatever reference a handler leaves
	/// here; if no handler assigns it, the incoming reference is returned unchanged.
	/// </summary>
	public class _DProgeditEvents_GetSyntaxListItemsEvent
	{
		public string listName;
		public object list;
		public _DProgeditEvents_GetSyntaxListItemsEvent(string listName, object list) 
		{
			this.listName = listName;
			this.list = list;
		}
	}
	#endregion // AxHost _DProgeditEvents_GetSyntaxListItemsEventHandler

	#region AxHost _DProgeditEvents_LinesDeletedEventHandler
	public delegate void _DProgeditEvents_LinesDeletedEventHandler (object sender, _DProgeditEvents_LinesDeletedEvent e);

	/// <summary>
	/// Notification of a block of deleted lines as a start line and a count; nothing is returned.
	/// </summary>
	public class _DProgeditEvents_LinesDeletedEvent
	{
		public int lineNumber;
		public int count;
		public _DProgeditEvents_LinesDeletedEvent(int lineNumber, int count) 
		{
			this.lineNumber = lineNumber;
			this.count = count;
		}
	}
	#endregion // AxHost _DProgeditEvents_LinesDeletedEventHandler

	#region AxHost _DProgeditEvents_LinesInsertedEventHandler
	public delegate void _DProgeditEvents_LinesInsertedEventHandler (object sender, _DProgeditEvents_LinesInsertedEvent e);

	public class _DProgeditEvents_LinesInsertedEvent
	{
		public int lineNumber;
		public int count;
		public _DProgeditEvents_LinesInsertedEvent(int lineNumber, int count) 
		{
			this.lineNumber = lineNumber;
			this.count = count;
		}
	}
	#endregion // AxHost _DProgeditEvents_LinesInsertedEventHandler

	/// <summary>
	/// ClassInterfaceType.None stops COM interop from generating a class interface, so COM callers
	/// reach this object only through the event interface it implements.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxProgeditEventMulticaster : ProgEditLibSh._DProgeditEvents
	{
	
		/// <summary>
		/// Every event method dereferences this field, so it must be set to a live control; with a
		/// null parent the first event fired throws a NullReferenceException.
		/// </summary>
		private AxProgedit parent;
		
		public AxProgeditEventMulticaster(AxProgedit parent)
		{
			this.parent = parent;
		}

		#region _DProgeditEvents Members

		/// <summary>
		/// Events without arguments get a new EventArgs on each call, so nothing is shared between
		/// two firings.
		/// </summary>
		public virtual void Click()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnClickEvent(parent, e);
		}

		/// <summary>
		/// Traced example: the control calls with keyCode 65; a handler sets e.keyCode to 0; the
		/// assignment after the raise writes 0 into the ref parameter, which the control then sees.
		/// </summary>
		public virtual void KeyDown(ref short keyCode, short shift)
		{
			_DProgeditEvents_KeyDownEvent e = new _DProgeditEvents_KeyDownEvent(keyCode, shift);
			parent.RaiseOnKeyDownEvent(parent, e);
			// This read-back must come after the raise; moved before it, handler changes would be
			// lost.
			keyCode = e.keyCode;
		}

		/// <summary>
		/// Same pattern as KeyDown with a single by-reference value.
		/// </summary>
		public virtual void KeyPress(ref short keyAscii)
		{
			_DProgeditEvents_KeyPressEvent e = new _DProgeditEvents_KeyPressEvent(keyAscii);
			parent.RaiseOnKeyPressEvent(parent, e);
			keyAscii = e.keyAscii;
		}

		/// <summary>
		/// Copies only keyCode back, matching KeyDown.
		/// </summary>
		public virtual void KeyUp(ref short keyCode, short shift)
		{
			_DProgeditEvents_KeyUpEvent e = new _DProgeditEvents_KeyUpEvent(keyCode, shift);
			parent.RaiseOnKeyUpEvent(parent, e);
			keyCode = e.keyCode;
		}

		/// <summary>
		/// The three mouse methods pass their four values straight into a new args object and
		/// return nothing to the control.
		/// </summary>
		public virtual void MouseDown(short button, short shift, int x, int y)
		{
			_DProgeditEvents_MouseDownEvent e = new _DProgeditEvents_MouseDownEvent(button, shift, x, y);
			parent.RaiseOnMouseDownEvent(parent, e);
		}

		public virtual void MouseMove(short button, short shift, int x, int y)
		{
			_DProgeditEvents_MouseMoveEvent e = new _DProgeditEvents_MouseMoveEvent(button, shift, x, y);
			parent.RaiseOnMouseMoveEvent(parent, e);
		}

		public virtual void MouseUp(short button, short shift, int x, int y)
		{
			_DProgeditEvents_MouseUpEvent e = new _DProgeditEvents_MouseUpEvent(button, shift, x, y);
			parent.RaiseOnMouseUpEvent(parent, e);
		}

		/// <summary>
		/// Pure notification: the args object is built, raised and discarded.
		/// </summary>
		public virtual void BreakPointToggled(int lineNumber, bool enabled)
		{
			_DProgeditEvents_BreakPointToggledEvent e = new _DProgeditEvents_BreakPointToggledEvent(lineNumber, enabled);
			parent.RaiseOnBreakPointToggled(parent, e);
		}

		/// <summary>
		/// Fresh EventArgs per call, as with Click.
		/// </summary>
		public virtual void Changed()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnChanged(parent, e);
		}

		public virtual void DblClick()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnDblClick(parent, e);
		}

		public virtual void IndentEnabled(bool enabled)
		{
			_DProgeditEvents_IndentEnabledEvent e = new _DProgeditEvents_IndentEnabledEvent(enabled);
			parent.RaiseOnIndentEnabled(parent, e);
		}

		/// <summary>
		/// Forwards the new caret position to handlers; nothing flows back.
		/// </summary>
		public virtual void LineColChanged(int lineNumber, int columnNumber)
		{
			_DProgeditEvents_LineColChangedEvent e = new _DProgeditEvents_LineColChangedEvent(lineNumber, columnNumber);
			parent.RaiseOnLineColChanged(parent, e);
		}

		/// <summary>
		/// Reads e.breakPointOK after raising, so the last handler to write the field decides the
		/// value returned to the control.
		/// </summary>
		public virtual void IsBreakPointOK(string lineText, ref short breakPointOK)
		{
			_DProgeditEvents_IsBreakPointOKEvent e = new _DProgeditEvents_IsBreakPointOKEvent(lineText, breakPointOK);
			parent.RaiseOnIsBreakPointOK(parent, e);
			// Without this assignment the ref parameter would keep the control's original value
			// whatever the handlers decided.
			breakPointOK = e.breakPointOK;
		}

		/// <summary>
		/// keyAscii and keyState are by value here, so handler changes are not returned.
		/// </summary>
		public virtual void ReadOnlyEdit(short keyAscii, short keyState)
		{
			_DProgeditEvents_ReadOnlyEditEvent e = new _DProgeditEvents_ReadOnlyEditEvent(keyAscii, keyState);
			parent.RaiseOnReadOnlyEdit(parent, e);
		}

		/// <summary>
		/// The args object is filled from all four incoming values before raising, so handlers see
		/// the control's originals, and then all four are written back in order.
		/// </summary>
		public virtual void FormatLine(ref string lineText, ref string fLineText, ref int lineNumber, ref int errorCode)
		{
			_DProgeditEvents_FormatLineEvent e = new _DProgeditEvents_FormatLineEvent(lineText, fLineText, lineNumber, errorCode);
			parent.RaiseOnFormatLine(parent, e);
			lineText = e.lineText;
			fLineText = e.fLineText;
			lineNumber = e.lineNumber;
			errorCode = e.errorCode;
		}

		/// <summary>
		/// Boolean counterpart of IsBreakPointOK, using the same copy-in, raise, copy-back
		/// sequence.
		/// </summary>
		public virtual void IsNoBreakPointOK(ref bool noBreakPointOK)
		{
			_DProgeditEvents_IsNoBreakPointOKEvent e = new _DProgeditEvents_IsNoBreakPointOKEvent(noBreakPointOK);
			parent.RaiseOnIsNoBreakPointOK(parent, e);
			noBreakPointOK = e.noBreakPointOK;
		}

		/// <summary>
		/// Passes the selected text to handlers; nothing is returned.
		/// </summary>
		public virtual void SyntaxListSelected(string selString)
		{
			_DProgeditEvents_SyntaxListSelectedEvent e = new _DProgeditEvents_SyntaxListSelectedEvent(selString);
			parent.RaiseOnSyntaxListSelected(parent, e);
		}

		/// <summary>
		/// Unlike KeyPress, keyAscii is by value here, so handlers can only observe it.
		/// </summary>
		public virtual void AfterKeyPress(short keyAscii)
		{
			_DProgeditEvents_AfterKeyPressEvent e = new _DProgeditEvents_AfterKeyPressEvent(keyAscii);
			parent.RaiseOnAfterKeyPress(parent, e);
		}

		/// <summary>
		/// The control supplies an index and a current item; the handler's item string replaces the
		/// ref value, and if no handler assigns it the original comes back.
		/// </summary>
		public virtual void LoadSyntaxListItem(short index, ref string item)
		{
			_DProgeditEvents_LoadSyntaxListItemEvent e = new _DProgeditEvents_LoadSyntaxListItemEvent(index, item);
			parent.RaiseOnLoadSyntaxListItem(parent, e);
			item = e.item;
		}

		/// <summary>
		/// Handlers fill e.list in response to listName; the reference they leave is assigned to
		/// the ref object, so the control receives exactly that object.
		/// </summary>
		public virtual void GetSyntaxListItems(string listName, ref object list)
		{
			_DProgeditEvents_GetSyntaxListItemsEvent e = new _DProgeditEvents_GetSyntaxListItemsEvent(listName, list);
			parent.RaiseOnGetSyntaxListItems(parent, e);
			list = e.list;
		}

		/// <summary>
		/// Start line and count go to handlers unchanged; this method returns nothing to the
		/// control.
		/// </summary>
		public virtual void LinesDeleted(int lineNumber, int count)
		{
			_DProgeditEvents_LinesDeletedEvent e = new _DProgeditEvents_LinesDeletedEvent(lineNumber, count);
			parent.RaiseOnLinesDeleted(parent, e);
		}

		/// <summary>
		/// Mirror of LinesDeleted for inserted lines.
		/// </summary>
		public virtual void LinesInserted(int lineNumber, int count)
		{
			_DProgeditEvents_LinesInsertedEvent e = new _DProgeditEvents_LinesInsertedEvent(lineNumber, count);
			parent.RaiseOnLinesInserted(parent, e);
		}

		#endregion
	}
}
