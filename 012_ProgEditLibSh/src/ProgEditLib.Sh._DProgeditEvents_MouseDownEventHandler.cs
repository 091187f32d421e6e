/*
 * Mouse-down handler type: short button and shift values, then pixel x and y.
 */
using System.Runtime.InteropServices;

namespace ProgEditLibSh
{
    [ComVisible(false)]
    public delegate void _DProgeditEvents_MouseDownEventHandler(short Button, short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS")] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS")] int y);
}
