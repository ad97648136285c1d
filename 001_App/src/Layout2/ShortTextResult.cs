using System;

namespace Layout2
{
    [Flags]
    public enum ShortTextResult
    {
        Inherit = 4,
        Center = 5,
        NotSet = 6,
        Near = 7,
        Far = 8,
        无法缩放 = 9,
        横排段落 = 10,
        横排或其他方向 = 11,
        竖排段落 = 12,
        EmptyV = 13,
        SaveV = 14,
        MultiLine = 1,
        AccordingShortTextRenderingSize = 2,
        Shorter = 15,
        Unchanged = 16,
        Longer = 17,
        Left = 18,
        Right = 19,
        Default = 20,
        False = 21,
        True = 22,
        Hidden = 23,
        Single = 24,
        Double = 25,
        None = 26,
        EqualOrLess = 27,
        GreaterOrEqual = 28,
        Less = 29,
        left = 30,
        center = 31,
        right = 32,
    }
}
