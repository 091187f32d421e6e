using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace renleRio
{
    /// <summary>
    /// Application message filter that turns raw key and mouse messages into designer commands for
    /// the surface given to SetDesignSurface.
    /// </summary>
    internal class MyMessageFilter : IMessageFilter
    {
		/// <summary>
		/// A flag to control whether or not the delete key is allowed to delete stuff.
		/// </summary>
		public bool AllowDeleteKey;
		/// <summary>
		/// Windows messages for keydown events...
		/// </summary>
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_RBUTTONUP = 0x205;
		/// <summary>
		/// the design surface hooking this filter.
		/// </summary>
        private CHostSurface m_hostSurface;
        /// <summary>
        /// Initializes a new instance of renleRio.MyMessageFilter class.
        /// </summary>
        public MyMessageFilter()
        {
			this.AllowDeleteKey = true;
        }
        /// <summary>
        /// Sets the local CHostSurface member.
        /// </summary>
        /// <param name="hostSurface">The design surface that has the designhost that the message filter refers to.</param>
        public void SetDesignSurface(CHostSurface hostSurface)
        {
            this.m_hostSurface = hostSurface;
        }
		/// <summary>
		/// Pre-filters the message queue before delivery.
		/// </summary>
		/// <param name="m">The Windows Message.</param>
		/// <returns>true if the message was consumed otherwise false.</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public virtual bool PreFilterMessage(ref Message m)
        {
            // Until a surface is set, or while its view lacks focus, every message passes through
            // untouched.
            if (m_hostSurface == null)
                return false;

            if (!((Control)m_hostSurface.View).Focused)
                return false;
            IMenuCommandService menuService = null;
            IDesignerHost host;
			Keys key;

            // Both IDesignerHost and IMenuCommandService must be available; if either is missing,
            // the calls below throw NullReferenceException.
            host = (IDesignerHost)m_hostSurface.GetService(typeof(IDesignerHost));
            menuService = (IMenuCommandService)host.GetService(typeof(IMenuCommandService));
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                    // The key code is combined with the modifiers currently held. For example,
                    // Left (0x25) with Ctrl down becomes Keys.Control|Keys.Left, which selects the
                    // nudge case instead of the move case.
                    key = (Keys)((int)m.WParam) | Control.ModifierKeys;
                    switch (key)
                    {
                        case Keys.Up:
                            menuService.GlobalInvoke(MenuCommands.KeyMoveUp);
                            break;
                        case Keys.Down:
                            menuService.GlobalInvoke(MenuCommands.KeyMoveDown);
                            break;
                        case Keys.Right:
                            menuService.GlobalInvoke(MenuCommands.KeyMoveRight);
                            break;
                        case Keys.Left:
                            menuService.GlobalInvoke(MenuCommands.KeyMoveLeft);
                            break;
						case Keys.Escape:
                            menuService.GlobalInvoke(MenuCommands.KeyCancel);
                            break;
						// Shift-Escape
						case Keys.Escape|Keys.Shift:
                            menuService.GlobalInvoke(MenuCommands.KeyReverseCancel);
                            break;
						// Enter
						case Keys.Enter:
                            menuService.GlobalInvoke(MenuCommands.KeyDefaultAction);
                            break;
						// Ctrl-Left
						case Keys.Control|Keys.Left:
                            menuService.GlobalInvoke(MenuCommands.KeyNudgeLeft);
                            break;
						// Ctrl-Up
						case Keys.Control|Keys.Up:
                            menuService.GlobalInvoke(MenuCommands.KeyNudgeUp);
                            break;
						// Ctrl-Right
						case Keys.Control|Keys.Right:
                            menuService.GlobalInvoke(MenuCommands.KeyNudgeRight);
                            break;
						// Ctrl-Down
						case Keys.Control|Keys.Down:
                            menuService.GlobalInvoke(MenuCommands.KeyNudgeDown);
                            break;
						// When AllowDeleteKey is false, Delete is still consumed but nothing is
						// deleted.
						case Keys.Delete:
							if(this.AllowDeleteKey)
	                            menuService.GlobalInvoke(StandardCommands.Delete);
							break;
						case Keys.Tab:
							menuService.GlobalInvoke(StandardCommands.TabOrder);
							break;
                        default:
                            break;
                    }
                    // Every key-down is consumed while the view has focus, including unmapped
                    // keys, so none of them reach the view's own key handlers.
                    return true;
				case WM_LBUTTONDOWN:
					// Left-button down and right-button up are reported to the surface and still
					// delivered. A double-click is reported and consumed.
					m_hostSurface.RaiseMouseDown(null, new EventArgs());
					break;
				case WM_LBUTTONDBLCLK:
					m_hostSurface.RaiseDoubleClick(null, new EventArgs());
					return true;
				case WM_RBUTTONUP:
					m_hostSurface.RaiseMouseUp(null, new EventArgs());
					break;
			}
            return false;
        }
    }
}
