using System;

namespace BelreDor
{
    /// <summary>
    /// Flags of the user32 mouse_event call (MOUSEEVENTF_*).
    /// </summary>
    [Flags]
    public enum MouseEventFlag : uint
    {
        LeftDown = 0x0002,
        LeftUp = 0x0004,
    }
}
