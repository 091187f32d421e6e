/*
 * Wraps a COM control, identified by a fixed CLSID, as a Windows Forms host control named
 * AxRcsvideo. Its properties and methods are forwarded to the control's _DRcsvideo interface, and
 * the control's _DRcsvideoEvents callbacks come back as .NET events. AttachInterfaces stores that
 * interface in the ocx field, which every forwarding member needs. Until ocx is set, every one of
 * them except BackColor throws InvalidActiveXStateException, and BackColor falls back to the
 * host's own value. CreateSink connects an AxRcsvideoEventMulticaster to the control's event
 * source. Each callback then builds an argument object and calls the matching internal Raise
 * method on the wrapper.
 */
namespace AxDorteZo
{
	#pragma warning disable 1591

	/// <summary>
	/// The CLSID here must match the string passed to the base constructor below, since both name
	/// the same COM class; EraseBackground is the event a designer treats as default.
	/// </summary>
	[ System.ComponentModel.DefaultEvent("EraseBackground"), System.Windows.Forms.AxHost.ClsidAttribute("{c4b83c5f-7985-4992-94ae-30508842e1c1}"), System.ComponentModel.DesignTimeVisible(true)]
	public class AxRcsvideo : ActiveX.AxHost
	{
		/// <summary>
		/// Interface of the running control, assigned only in AttachInterfaces; null means no
		/// member can be forwarded.
		/// </summary>
		private DorteZo._DRcsvideo ocx;
		/// <summary>
		/// Created in CreateSink and handed to the connection point, so the control's callbacks
		/// reach this wrapper through it.
		/// </summary>
		private AxRcsvideoEventMulticaster eventMulticaster;
		/// <summary>
		/// Connection returned when the multicaster is attached; DetachSink calls Disconnect on it
		/// to stop callbacks.
		/// </summary>
		private ActiveX.AxHost.ConnectionPointCookie cookie;
		
		/// <summary>
		/// Passes the same CLSID as the class attribute so the host creates that COM class.
		/// </summary>
		public AxRcsvideo() : base("c4b83c5f-7985-4992-94ae-30508842e1c1") 
		{
			// Registers AboutBox as the host's about-box handler; calling it before the control is
			// attached throws, because AboutBox checks ocx.
			SetAboutBoxDelegate(new ActiveX.AxHost.AboutBoxDelegate(AboutBox));
		}
		
		#region Property Definitions
		
		/// <summary>
		/// Like the other forwarding properties, the getter and setter name the property and the
		/// access kind in the exception, so a failure before attachment shows which member was
		/// touched.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(4)]
		virtual public bool PaintBackground
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintBackground", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.PaintBackground;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintBackground", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.PaintBackground=value;
			               }
		}
		
		[System.Runtime.InteropServices.ComAliasName("System.Int32"), System.ComponentModel.Browsable(false), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(-515)]
		virtual public int hWnd
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.hWnd;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.hWnd=value;
			               }
		}
		
		/// <summary>
		/// Unlike the other properties, this one never throws when the control is missing.
		/// </summary>
		[System.Runtime.InteropServices.ComAliasName("System.UInt32"), System.ComponentModel.Browsable(true), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(-501)]
		public override System.Drawing.Color BackColor
		{
			get{
			                   // The control's value is read only when ocx exists and PropsValid()
			                   // returns true; otherwise the host's stored color is returned, so
			                   // reads work before attachment.
			                   if (ocx != null && PropsValid()) return ActiveX.AxHost.GetColorFromOleColor(ocx.BackColor);
			                   return base.BackColor;
			               }
			set{
			                   // The host's color is set first, so the value survives when ocx is
			                   // still null and is not sent to the control at that point.
			                   base.BackColor = value;
			                   // Converts the .NET color to the OLE color form the control's
			                   // BackColor expects.
			                   if (ocx != null) ocx.BackColor = ActiveX.AxHost.GetOleColorFromColor(value);
			               }
		}
		
		[System.Runtime.InteropServices.DispId(1), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		virtual public System.Int16 BorderStyle
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.BorderStyle;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.BorderStyle=value;
			               }
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(2)]
		virtual public string ToolTipText
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolTipText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.ToolTipText;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolTipText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.ToolTipText=value;
			               }
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(3)]
		virtual public bool ShowToolTip
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.ShowToolTip;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowToolTip", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.ShowToolTip=value;
			               }
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(5)]
		virtual public int ClientLeft
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.ClientLeft;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.ClientLeft=value;
			               }
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(6)]
		virtual public int ClientTop
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientTop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.ClientTop;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientTop", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.ClientTop=value;
			               }
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(7)]
		virtual public int ClientWidth
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.ClientWidth;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientWidth", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.ClientWidth=value;
			               }
		}
		
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden), System.Runtime.InteropServices.DispId(8)]
		virtual public int ClientHeight
		{
			get{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
			                   return ocx.ClientHeight;
			               }
			set{
			                   if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClientHeight", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
			                   ocx.ClientHeight=value;
			               }
		}
		#endregion
		
		#region Event Definitions
		
		/// <summary>
		/// Events below are raised only through the internal Raise methods, which the multicaster
		/// calls when the control fires the matching callback.
		/// </summary>
		public event System.EventHandler EraseBackground;
		
		public event System.EventHandler ClickEvent;
		
		public event _DRcsvideoEvents_KeyDownEventHandler KeyDownEvent;
		
		public event _DRcsvideoEvents_KeyPressEventHandler KeyPressEvent;
		
		public event _DRcsvideoEvents_KeyUpEventHandler KeyUpEvent;
		
		public event _DRcsvideoEvents_MouseDownEventHandler MouseDownEvent;
		
		public event _DRcsvideoEvents_MouseMoveEventHandler MouseMoveEvent;
		
		public event _DRcsvideoEvents_MouseUpEventHandler MouseUpEvent;
		
		public event System.EventHandler DblClick;
		
		public event _DRcsvideoEvents_RealizePaletteEventHandler RealizePalette;
		
		public event System.EventHandler PaintEvent;
		#endregion
		
		#region _DRcsvideo Interface
		/// <summary>
		/// The handle is passed unchanged to the control's own SetCursor.
		/// </summary>
		virtual public void SetCursor(int handle)
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.SetCursor(handle);
		}
		
		virtual public void AboutBox()
		{
			if (ocx == null) throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}
		#endregion
		
		#region Interop sink helper routines
		/// <summary>
		/// Builds the multicaster and connects it to the control for the _DRcsvideoEvents
		/// interface; any exception is caught and discarded, so cookie and eventMulticaster can
		/// stay null and no events will arrive.
		/// </summary>
		protected override void CreateSink()
		{
			try 
			{
				eventMulticaster = new AxRcsvideoEventMulticaster(this);
				cookie = new ActiveX.AxHost.ConnectionPointCookie(ocx, eventMulticaster , typeof(DorteZo._DRcsvideoEvents));
			}
			catch 
			{
			}
		}
		
		/// <summary>
		/// Any exception from Disconnect is caught, including the one thrown when CreateSink never
		/// assigned cookie.
		/// </summary>
		protected override void DetachSink()
		{
			try 
			{
				cookie.Disconnect();
			}
			catch 
			{
			}
		}
		
		/// <summary>
		/// Casts the host's control object to _DRcsvideo; if the cast or GetOcx throws, the
		/// exception is discarded and ocx stays null, so later member calls throw
		/// InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try 
			{
				ocx = (DorteZo._DRcsvideo) GetOcx();
			}
			catch 
			{
			}
		}
		#endregion
		
		#region Delegator event raiser methods
		/// <summary>
		/// Each Raise method invokes its event only when it has subscribers; with none, the
		/// callback is dropped with no effect.
		/// </summary>
		internal void RaiseOnEraseBackground(object sender, System.EventArgs e)
		{
			if (EraseBackground != null) EraseBackground(sender, e);
		}
		
		internal void RaiseOnClickEvent(object sender, System.EventArgs e)
		{
			if (ClickEvent != null) ClickEvent(sender, e);
		}
		
		/// <summary>
		/// Handlers may change e.keyCode; the multicaster reads it back after this call returns.
		/// </summary>
		internal void RaiseOnKeyDownEvent(object sender, _DRcsvideoEvents_KeyDownEvent e)
		{
			if (KeyDownEvent != null) KeyDownEvent(sender, e);
		}
		
		internal void RaiseOnKeyPressEvent(object sender, _DRcsvideoEvents_KeyPressEvent e)
		{
			if (KeyPressEvent != null) KeyPressEvent(sender, e);
		}
		
		internal void RaiseOnKeyUpEvent(object sender, _DRcsvideoEvents_KeyUpEvent e)
		{
			if (KeyUpEvent != null) KeyUpEvent(sender, e);
		}
		
		internal void RaiseOnMouseDownEvent(object sender, _DRcsvideoEvents_MouseDownEvent e)
		{
			if (MouseDownEvent != null) MouseDownEvent(sender, e);
		}
		
		internal void RaiseOnMouseMoveEvent(object sender, _DRcsvideoEvents_MouseMoveEvent e)
		{
			if (MouseMoveEvent != null) MouseMoveEvent(sender, e);
		}
		
		internal void RaiseOnMouseUpEvent(object sender, _DRcsvideoEvents_MouseUpEvent e)
		{
			if (MouseUpEvent != null) MouseUpEvent(sender, e);
		}
		
		internal void RaiseOnDblClick(object sender, System.EventArgs e)
		{
			if (DblClick != null) DblClick(sender, e);
		}
		
		internal void RaiseOnRealizePalette(object sender, _DRcsvideoEvents_RealizePaletteEvent e)
		{
			if (RealizePalette != null) RealizePalette(sender, e);
		}
		
		internal void RaiseOnPaintEvent(object sender, System.EventArgs e)
		{
			if (PaintEvent != null) PaintEvent(sender, e);
		}
		#endregion
	}
	
	#region AxSource Event Delegate Descriptors
	/// <summary>
	/// Delegate types for the events that carry arguments; events without arguments use
	/// System.EventHandler with an empty EventArgs.
	/// </summary>
	public delegate void _DRcsvideoEvents_KeyDownEventHandler(object sender, _DRcsvideoEvents_KeyDownEvent e);
	
	public delegate void _DRcsvideoEvents_KeyPressEventHandler(object sender, _DRcsvideoEvents_KeyPressEvent e);
	
	public delegate void _DRcsvideoEvents_KeyUpEventHandler(object sender, _DRcsvideoEvents_KeyUpEvent e);
	
	public delegate void _DRcsvideoEvents_MouseDownEventHandler(object sender, _DRcsvideoEvents_MouseDownEvent e);
	
	public delegate void _DRcsvideoEvents_MouseMoveEventHandler(object sender, _DRcsvideoEvents_MouseMoveEvent e);
	
	public delegate void _DRcsvideoEvents_MouseUpEventHandler(object sender, _DRcsvideoEvents_MouseUpEvent e);
	
	public delegate void _DRcsvideoEvents_RealizePaletteEventHandler(object sender, _DRcsvideoEvents_RealizePaletteEvent e);
	
	#endregion
	#region AxHost Custom Event Argument classes
	/// <summary>
	/// Fields are public and writable; for key events the multicaster copies keyCode back to the
	/// control, but a changed shift value is ignored.
	/// </summary>
	public class _DRcsvideoEvents_KeyDownEvent
	{
		public short keyCode;
		public short shift;
		public _DRcsvideoEvents_KeyDownEvent(short keyCode, short shift)
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
	
	/// <summary>
	/// keyAscii is copied back to the control after handlers run, so setting it, for example to 0,
	/// sends 0 back in place of the original code.
	/// </summary>
	public class _DRcsvideoEvents_KeyPressEvent
	{
		public short keyAscii;
		public _DRcsvideoEvents_KeyPressEvent(short keyAscii)
		{
			this.keyAscii = keyAscii;
		}
	}
	
	public class _DRcsvideoEvents_KeyUpEvent
	{
		public short keyCode;
		public short shift;
		public _DRcsvideoEvents_KeyUpEvent(short keyCode, short shift)
		{
			this.keyCode = keyCode;
			this.shift = shift;
		}
	}
	
	/// <summary>
	/// The mouse argument classes hold button, shift and x, y as received; nothing written to them
	/// is sent back to the control.
	/// </summary>
	public class _DRcsvideoEvents_MouseDownEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DRcsvideoEvents_MouseDownEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	
	public class _DRcsvideoEvents_MouseMoveEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DRcsvideoEvents_MouseMoveEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	
	public class _DRcsvideoEvents_MouseUpEvent
	{
		public short button;
		public short shift;
		public int x;
		public int y;
		public _DRcsvideoEvents_MouseUpEvent(short button, short shift, int x, int y)
		{
			this.button = button;
			this.shift = shift;
			this.x = x;
			this.y = y;
		}
	}
	
	/// <summary>
	/// Carries the control's backGround flag unchanged to RealizePalette handlers.
	/// </summary>
	public class _DRcsvideoEvents_RealizePaletteEvent
	{
		public bool backGround;
		public _DRcsvideoEvents_RealizePaletteEvent(bool backGround)
		{
			this.backGround = backGround;
		}
	}
	#endregion
	#region Event interface
	/// <summary>
	/// ClassInterfaceType.None keeps COM from generating a class interface, so the control sees
	/// this object only through _DRcsvideoEvents.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxRcsvideoEventMulticaster : DorteZo._DRcsvideoEvents
	{
		/// <summary>
		/// The wrapper that owns the events; every callback passes it as sender, so handlers see
		/// the AxRcsvideo, not this multicaster.
		/// </summary>
		private AxRcsvideo parent;
		
		public AxRcsvideoEventMulticaster(AxRcsvideo parent)
		{
			this.parent = parent;
		}
		/// <summary>
		/// Callbacks without data pass a new empty EventArgs.
		/// </summary>
		virtual public void EraseBackground()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnEraseBackground(parent, e);
		}
		
		virtual public void Click()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnClickEvent(parent, e);
		}
		
		/// <summary>
		/// keyCode is a by-reference COM parameter, so the value left in e.keyCode after all
		/// handlers run is written back; if a handler sets it to 0, the control receives 0.
		/// </summary>
		virtual public void KeyDown(ref short keyCode, short shift)
		{
			_DRcsvideoEvents_KeyDownEvent e = new _DRcsvideoEvents_KeyDownEvent(keyCode, shift);
			parent.RaiseOnKeyDownEvent(parent, e);
			// Runs after every handler has returned, so the last write by any handler wins.
			keyCode = e.keyCode;
		}
		
		/// <summary>
		/// Same write-back as KeyDown, applied to the character code.
		/// </summary>
		virtual public void KeyPress(ref short keyAscii)
		{
			_DRcsvideoEvents_KeyPressEvent e = new _DRcsvideoEvents_KeyPressEvent(keyAscii);
			parent.RaiseOnKeyPressEvent(parent, e);
			keyAscii = e.keyAscii;
		}
		
		/// <summary>
		/// Same write-back as KeyDown for the released key's code.
		/// </summary>
		virtual public void KeyUp(ref short keyCode, short shift)
		{
			_DRcsvideoEvents_KeyUpEvent e = new _DRcsvideoEvents_KeyUpEvent(keyCode, shift);
			parent.RaiseOnKeyUpEvent(parent, e);
			keyCode = e.keyCode;
		}
		
		/// <summary>
		/// Parameters are by value here, so the argument object only reports the event and cannot
		/// change anything in the control.
		/// </summary>
		virtual public void MouseDown(short button, short shift, int x, int y)
		{
			_DRcsvideoEvents_MouseDownEvent e = new _DRcsvideoEvents_MouseDownEvent(button, shift, x, y);
			parent.RaiseOnMouseDownEvent(parent, e);
		}
		
		virtual public void MouseMove(short button, short shift, int x, int y)
		{
			_DRcsvideoEvents_MouseMoveEvent e = new _DRcsvideoEvents_MouseMoveEvent(button, shift, x, y);
			parent.RaiseOnMouseMoveEvent(parent, e);
		}
		
		virtual public void MouseUp(short button, short shift, int x, int y)
		{
			_DRcsvideoEvents_MouseUpEvent e = new _DRcsvideoEvents_MouseUpEvent(button, shift, x, y);
			parent.RaiseOnMouseUpEvent(parent, e);
		}
		
		virtual public void DblClick()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnDblClick(parent, e);
		}
		
		/// <summary>
		/// The flag reaches handlers through the argument object's backGround field.
		/// </summary>
		virtual public void RealizePalette(bool backGround)
		{
			_DRcsvideoEvents_RealizePaletteEvent e = new _DRcsvideoEvents_RealizePaletteEvent(backGround);
			parent.RaiseOnRealizePalette(parent, e);
		}
		
		/// <summary>
		/// Raises the PaintEvent wrapper event, which is named with a suffix so it is kept separate
		/// from the host's own Paint event.
		/// </summary>
		virtual public void Paint()
		{
			System.EventArgs e = new System.EventArgs();
			parent.RaiseOnPaintEvent(parent, e);
		}
	}
	#endregion
	#pragma warning restore 1591
} 
//namespace AxDorteZo
