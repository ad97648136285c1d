using System;

namespace App.Rendering2
{
    public enum ImageKind
    {
        Thumbnail = 0,
        Glyph = 1,
        Small___Medium = 2,
        No_image = 3,
    }
}
