using System;

namespace Core3
{
    public enum BarDockPosition
    {
        RibbonTop = 0,
        ToolbarTop = 1,
        Top = 2,
        All = 3,
        HeaderBar = 4,
        HeaderSeparator = 5,
        Fill = 6,
        MacOS = 7,
        Horizontal = 8,
    }
}
