using System;

namespace App.Rendering2
{
    [Flags]
    public enum RenderFlags
    {
        Selected = 1,
        Disabled = 2,
        Focused = 4,
        Hovered = 8,
    }
}
