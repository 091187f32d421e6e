/*
 * Mouse-move handler signature; same parameters as mouse-down.
 */
using System.Runtime.InteropServices;

namespace DorteZo {

    /// <summary>
    /// ComVisible(false) keeps this delegate out of the COM type view; x and y are OLE pixel
    /// coordinates.
    /// </summary>
    [ComVisible(false)]
	public delegate void _DRcsvideoEvents_MouseMoveEventHandler (short Button, short Shift, [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
}
