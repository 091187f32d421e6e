/*
 * Handler type taking a short index and a by-reference, BSTR-marshalled string item that the
 * handler may replace.
 */
using System.Runtime.InteropServices;

namespace ProgEditLibSh
{
    [ComVisible(false)]
    public delegate void _DProgeditEvents_LoadSyntaxListItemEventHandler(short index, [MarshalAs(UnmanagedType.BStr)] ref string item);
}
