using System;

namespace Alignment
{
    public enum BorderImageAlign
    {
        None = 0,
        Center = 1,
        ImageCentered = 2,
        TextOnTop = 3,
        Inherit = 4,
        Local = 5,
        fCBGJEUuwGk = 6,
        fVUsvg0Ekn9 = 7,
        Solid = 8,
        Bottom = 9,
        Left = 10,
        Default = 11,
        ImageFillTextHeight = 12,
        UP = 13,
        DOWN = 14,
        Tile = 15,
        Stretch = 16,
        Outer = 17,
        Inner = 18,
        Left_Top_Y = 19,
        CBRight_XMY = 20,
        CBLeft_XMY = 21,
        TopLeft = 22,
        MiddleLeft = 23,
        Zero = 24,
        Two = 25,
        One = 26,
        TopCenter = 27,
        MiddleCenter = 28,
        Control = 29,
    }
}
