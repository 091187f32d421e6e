/*
 * Palette-realize handler signature taking a single backGround flag.
 */
using System.Runtime.InteropServices;

namespace DorteZo {

    [ComVisible(false)]
	public delegate void _DRcsvideoEvents_RealizePaletteEventHandler (bool backGround);
}
