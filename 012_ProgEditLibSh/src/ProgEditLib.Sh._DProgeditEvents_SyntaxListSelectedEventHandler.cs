/*
 * Handler type receiving the selected string by value, marshalled as a BSTR.
 */
using System.Runtime.InteropServices;

namespace ProgEditLibSh
{
    [ComVisible(false)]
    public delegate void _DProgeditEvents_SyntaxListSelectedEventHandler([MarshalAs(UnmanagedType.BStr)] string SelString);
}
