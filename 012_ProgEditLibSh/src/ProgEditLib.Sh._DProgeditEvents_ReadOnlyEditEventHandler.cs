/*
 * Handler type receiving a short key code and a short key state.
 */
using System.Runtime.InteropServices;

namespace ProgEditLibSh
{
    [ComVisible(false)]
    public delegate void _DProgeditEvents_ReadOnlyEditEventHandler(short KeyAscii, short KeyState);
}
