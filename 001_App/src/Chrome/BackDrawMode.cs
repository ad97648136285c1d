using System;

namespace Chrome
{
    public enum BackDrawMode
    {
        Gradient = 0,
        Inherit = 1,
        True = 2,
        Draw = 3,
        Hide = 4,
        Default = 5,
        None = 6,
        Custom = 7,
        False = 8,
        multiline = 9,
        singleline = 10,
        Enabled = 11,
        DoNotDraw = 12,
        DrawOnMouseOver = 13,
        Paint = True,
        Normal = 15,
        Focused = 16,
        Off = 17,
        On = 18,
        AsTrue = 19,
        AsFalse = 20,
        DoDefault = 21,
        Lightest = 22,
        Office = 23,
        Square = 24,
        SingleLine = 25,
        Yes = 26,
    }
}
