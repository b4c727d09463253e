/*
 * Gives a small, non-contiguous set of standard Win32 window message numbers symbolic names, so
 * received message values can be compared by name.
 */
namespace ComTool
{
    public enum WindowsMsg
    {
        WM_NULL = 0x0000,
        WM_CREATE = 0x0001,
        WM_DESTROY = 0x0002,
        WM_MOVE = 0x0003,
        WM_SIZE = 0x0005,
        WM_ACTIVATE = 0x0006,
        WM_SETFOCUS = 0x0007,
        WM_KILLFOCUS = 0x0008,
        WM_ENABLE = 0x000A,
        WM_SETREDRAW = 0x000B,
        /// <summary>
        /// Casting any other message number to this enum gives an unnamed value.
        /// </summary>
        WM_RBUTTONDOWN = 0x0204,
        WM_CUT = 0x0300,
        WM_COPY = 0x0301,
        WM_PASTE = 0x0302,
    }
}
