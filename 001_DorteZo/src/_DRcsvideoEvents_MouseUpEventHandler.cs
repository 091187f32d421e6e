/*
 * Mouse-up handler signature taking the button, the shift state and a position.
 */
using System.Runtime.InteropServices;

namespace DorteZo {

    /// <summary>
    /// The x and y parameters are aliased to the OLE pixel coordinate types.
    /// </summary>
    [ComVisible(false)]
	public delegate void _DRcsvideoEvents_MouseUpEventHandler (short Button, short Shift, [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
}
