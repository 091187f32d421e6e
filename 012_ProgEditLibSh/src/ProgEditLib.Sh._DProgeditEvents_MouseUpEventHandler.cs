/*
 * Mouse-up handler type with the same signature as mouse-down and mouse-move, hidden from COM.
 */
using System.Runtime.InteropServices;

namespace ProgEditLibSh
{
    [ComVisible(false)]
    public delegate void _DProgeditEvents_MouseUpEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
}
