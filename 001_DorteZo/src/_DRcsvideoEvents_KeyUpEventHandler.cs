/*
 * Key-up handler signature; KeyCode is passed by reference, while Shift is passed by value.
 */
using System.Runtime.InteropServices;

namespace DorteZo {

    [ComVisible(false)]
	public delegate void _DRcsvideoEvents_KeyUpEventHandler (ref short KeyCode, short Shift);
}
