/*
 * Holds the modifier-key flags passed to the canvas on key events.
 */
using Microsoft.VisualBasic;
namespace TalbeTo
{
    public unsafe struct KEY_DOWN_INFO
    {
        public bool m_bControlDown;
        public fixed bool m_bAltDown[1];
        public fixed bool m_bShiftDown[1];
    }
}
