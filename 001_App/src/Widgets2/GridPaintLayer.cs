using System;

namespace Widgets2
{
    public enum GridPaintLayer
    {
        Focused = 0,
        Selected = 1,
        SelectedNotFocused = 2,
        List = 3,
        Sheet = 4,
        Clear = 5,
        Custom = 6,
        Etched = 7,
    }
}
