/*
 * Holds a window's saved placement. A new one is closed, zero-sized at the origin and in the
 * Normal state.
 */
using System.Windows.Forms;


namespace beldaTo
{
	public class SWindow
	{
		public bool Opened;
		public int Left, Top, Width, Height;
		public FormWindowState WinState;

		public SWindow()
		{
			Height = 0;
			Width = 0;
			Top = 0;
			Left = 0;
			Opened = false;
			WinState = FormWindowState.Normal;
		}
	}
}
