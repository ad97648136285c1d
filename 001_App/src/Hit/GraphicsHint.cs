using System;

namespace Hit
{
    public enum GraphicsHint
    {
        Invalid = 0,
        HighSpeed = 1,
        Default = 2,
        None = 3,
        PreferAntiAlias = 4,
        Unspecified = 5,
        Inherit = 6,
        AntiAlias = 7,
        HighQuality = 8,
    }
}
