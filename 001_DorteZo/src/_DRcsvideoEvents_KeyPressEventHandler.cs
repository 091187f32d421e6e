/*
 * Key-press handler signature; KeyAscii is passed by reference, so a handler can change it.
 */
using System.Runtime.InteropServices;

namespace DorteZo {

    [ComVisible(false)]
	public delegate void _DRcsvideoEvents_KeyPressEventHandler (ref short KeyAscii);
}
