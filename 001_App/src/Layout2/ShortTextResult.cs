using System;

namespace Layout2
{
    // Near, Center and Far are 0, 1 and 2: the renderer takes them as the column and row of its 3x3
    // content grid, and the palettes that name them by number return 0, 1 and 2. Each palette piece names
    // the three its own way (Left/Center/Right, Shorter/Unchanged/Longer, Less/EqualOrLess/GreaterOrEqual,
    // False/True, Single/Double/None, in that order), and the value that defers to the base its own way
    // (Inherit, NotSet, Default, Hidden, EmptyV: -1).
    [Flags]
    public enum ShortTextResult
    {
        Inherit = -1,
        Center = 1,
        NotSet = -1,
        Near = 0,
        Far = 2,
        无法缩放 = 9,
        横排段落 = 10,
        横排或其他方向 = 11,
        竖排段落 = 12,
        EmptyV = -1,
        SaveV = 14,
        MultiLine = 33,
        AccordingShortTextRenderingSize = 34,
        Shorter = 0,
        Unchanged = 1,
        Longer = 2,
        Left = 0,
        Right = 2,
        Default = -1,
        False = 0,
        True = 1,
        Hidden = -1,
        Single = 0,
        Double = 1,
        None = 2,
        EqualOrLess = 1,
        GreaterOrEqual = 2,
        Less = 0,
        left = 0,
        center = 1,
        right = 2,
    }
}
