/*
 * Forwards callbacks from a COM property grid's event interface to .NET events on an AxPropGrid
 * wrapper. The multicaster receives each callback and wraps the arguments in one of the argument
 * classes (plain EventArgs for Click and DblClick). It then has the parent raise the matching .NET
 * event. Where the COM signature passes an argument by ref, the handler's possibly changed value
 * is copied back so the caller sees it. The delegates give handlers their signatures.
 */
using System;
using System.Runtime.InteropServices;

namespace AxPropGridLibSh
{
	/// <summary>
	/// ClassInterfaceType.None generates no class interface for COM, so COM reaches this object
	/// only through the event interface it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxPropGridEventMulticaster : PropGridLibSh._DPropGridEvents
	{
		/// <summary>
		/// Every callback goes through parent, so a null parent throws a NullReferenceException on
		/// the first event rather than here.
		/// </summary>
		public AxPropGridEventMulticaster(AxPropGrid parent)
		{
			this.parent = parent;
		}
		/// <summary>
		/// choiceOK enters with the caller's value, so a handler that does not touch it leaves the
		/// caller's value unchanged.
		/// </summary>
		public virtual void VerifyChoice(int propNum, string newChoice, ref bool choiceOK)
		{
			_DPropGridEvents_VerifyChoiceEvent e = new _DPropGridEvents_VerifyChoiceEvent(propNum, newChoice, choiceOK);
			parent.RaiseOnVerifyChoice(parent, e);
			// Writing back is what returns the handler's verdict; without it a handler setting
			// e.choiceOK to false would have no effect.
			choiceOK = e.choiceOK;
		}
		public virtual void BtnClick(int propNum)
		{
			_DPropGridEvents_BtnClickEvent e = new _DPropGridEvents_BtnClickEvent(propNum);
			parent.RaiseOnBtnClick(parent, e);
		}
		public virtual void LoadPropChoice(int propNum, int choiceNum, ref string choice)
		{
			_DPropGridEvents_LoadPropChoiceEvent e = new _DPropGridEvents_LoadPropChoiceEvent(propNum, choiceNum, choice);
			parent.RaiseOnLoadPropChoice(parent, e);
			choice = e.choice;
		}
		/// <summary>
		/// A handler may replace e.keyAscii, and the new value reaches the caller through the ref
		/// argument.
		/// </summary>
		public virtual void KeyPress(ref short keyAscii)
		{
			_DPropGridEvents_KeyPressEvent e = new _DPropGridEvents_KeyPressEvent(keyAscii);
			parent.RaiseOnKeyPressEvent(parent, e);
			keyAscii = e.keyAscii;
		}
		/// <summary>
		/// Click carries no data, so a plain EventArgs is passed.
		/// </summary>
		public virtual void Click()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnClickEvent(parent, e);
		}
		/// <summary>
		/// No argument is by ref, so changes a handler makes to the event object are discarded.
		/// </summary>
		public virtual void MouseDown(short button, short shift, int x, int y)
		{
			_DPropGridEvents_MouseDownEvent e = new _DPropGridEvents_MouseDownEvent(button, shift, x, y);
			parent.RaiseOnMouseDownEvent(parent, e);
		}
		public virtual void MouseUp(short button, short shift, int x, int y)
		{
			_DPropGridEvents_MouseUpEvent e = new _DPropGridEvents_MouseUpEvent(button, shift, x, y);
			parent.RaiseOnMouseUpEvent(parent, e);
		}
		/// <summary>
		/// Only keyCode is copied back; shift is passed by value, so a changed e.shift is dropped.
		/// </summary>
		public virtual void KeyDown(ref short keyCode, short shift)
		{
			_DPropGridEvents_KeyDownEvent e = new _DPropGridEvents_KeyDownEvent(keyCode, shift);
			parent.RaiseOnKeyDownEvent(parent, e);
			keyCode = e.keyCode;
		}
		public virtual void KeyUp(ref short keyCode, short shift)
		{
			_DPropGridEvents_KeyUpEvent e = new _DPropGridEvents_KeyUpEvent(keyCode, shift);
			parent.RaiseOnKeyUpEvent(parent, e);
			keyCode = e.keyCode;
		}
		public virtual void DblClick()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnDblClick(parent, e);
		}
		private AxPropGrid parent;
	}
	/// <summary>
	/// The argument classes expose public writable fields, since the multicaster reads some of them
	/// back after handlers run.
	/// </summary>
	public class _DPropGridEvents_BtnClickEvent
	{
		public int propNum;
		public _DPropGridEvents_BtnClickEvent(int propNum)
		{
			this.propNum = propNum;
		}
	}
	public class _DPropGridEvents_KeyDownEvent
	{
		public short keyCode;
		public short shift;
		public _DPropGridEvents_KeyDownEvent(short keyCode, short shift)
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
	public class _DPropGridEvents_KeyPressEvent
	{
		public short keyAscii;
		public _DPropGridEvents_KeyPressEvent(short keyAscii)
		{
			this.keyAscii = keyAscii;
		}
	}
	public class _DPropGridEvents_KeyUpEvent
	{
		public short keyCode;
		public short shift;
		public _DPropGridEvents_KeyUpEvent(short keyCode, short shift)
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
	public class _DPropGridEvents_LoadPropChoiceEvent
	{
		public int propNum;
		public int choiceNum;
		public string choice;
		public _DPropGridEvents_LoadPropChoiceEvent(int propNum, int choiceNum, string choice)
		{
			this.propNum = propNum;
			this.choiceNum = choiceNum;
			this.choice = choice;
		}
	}
	public class _DPropGridEvents_MouseDownEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DPropGridEvents_MouseDownEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	public class _DPropGridEvents_MouseUpEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DPropGridEvents_MouseUpEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	public class _DPropGridEvents_VerifyChoiceEvent
	{
		public int propNum;
		public string newChoice;
		public bool choiceOK;
		public _DPropGridEvents_VerifyChoiceEvent(int propNum, string newChoice, bool choiceOK)
		{
			this.propNum = propNum;
			this.newChoice = newChoice;
			this.choiceOK = choiceOK;
		}
	}
	/// <summary>
	/// The sender passed to each handler is the AxPropGrid parent.
	/// </summary>
	public delegate void _DPropGridEvents_BtnClickEventHandler(object sender, _DPropGridEvents_BtnClickEvent e);
	public delegate void _DPropGridEvents_KeyDownEventHandler(object sender, _DPropGridEvents_KeyDownEvent e);
	public delegate void _DPropGridEvents_KeyPressEventHandler(object sender, _DPropGridEvents_KeyPressEvent e);
	public delegate void _DPropGridEvents_KeyUpEventHandler(object sender, _DPropGridEvents_KeyUpEvent e);
	public delegate void _DPropGridEvents_LoadPropChoiceEventHandler(object sender, _DPropGridEvents_LoadPropChoiceEvent e);
	public delegate void _DPropGridEvents_MouseDownEventHandler(object sender, _DPropGridEvents_MouseDownEvent e);
	public delegate void _DPropGridEvents_MouseUpEventHandler(object sender, _DPropGridEvents_MouseUpEvent e);
	public delegate void _DPropGridEvents_VerifyChoiceEventHandler(object sender, _DPropGridEvents_VerifyChoiceEvent e);
}
