/*
 * Paint handler signature; it takes no arguments and returns nothing.
 */
using System.Runtime.InteropServices;

namespace DorteZo {

    [ComVisible(false)]
	public delegate void _DRcsvideoEvents_PaintEventHandler ();
}
