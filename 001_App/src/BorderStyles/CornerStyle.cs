using System;

namespace BorderStyles
{
    [Flags]
    public enum CornerStyle
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        All = Top | Bottom | Left | Right,
        TopLeft = 16,
        TopRight = 32,
        BottomLeft = 64,
        BottomRight = 128,
        Inherit = 256,
        Rounded = 512,
        Double = 1024,
        DoubleRounded = 2048,
    }
}
