using System;

namespace Drawing2
{
    public enum DockPosition
    {
        Right = 0,
        Flood = 1,
    }
}
