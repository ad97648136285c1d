using System;

namespace Core3
{
    public enum ArrangeMode
    {
        BottomToTop = 0,
        LeftToRight = 1,
        TopToBottom = 2,
        RightToLeft = 3,
        Top = 4,
        Fill = 5,
        Bottom = 6,
        Left = 7,
        Right = 8,
    }
}
