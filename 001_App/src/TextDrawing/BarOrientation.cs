using System;

namespace TextDrawing
{
    public enum BarOrientation
    {
        Normal = 0,
        Flipped = 1,
        RotatedLeft = 2,
        RotatedRight = 3,
        Horizontal = 4,
        Right = 5,
        Bottom = 6,
        Top = 7,
        Left = 8,
        RightToLeft = 9,
        LeftToRight = 10,
        TopToBottom = 11,
        BottomToTop = 12,
        VerticalRotation90 = 13,
        VerticalRotation270 = 14,
        Rotate180 = 15,
        Rotate270 = 16,
        Rotate90 = 17,
        Vertical = 18,
        None = 19,
    }
}
