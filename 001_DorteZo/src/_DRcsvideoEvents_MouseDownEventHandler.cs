/*
 * Mouse-down handler signature taking the button, the shift state and a pointer position.
 */
using System.Runtime.InteropServices;

namespace DorteZo {

    /// <summary>
    /// The x and y parameters are tagged as OLE pixel coordinates through ComAliasName.
    /// </summary>
    [ComVisible(false)]
	public delegate void _DRcsvideoEvents_MouseDownEventHandler (short Button, short Shift, [System.Runtime.InteropServices.ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [System.Runtime.InteropServices.ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
}
