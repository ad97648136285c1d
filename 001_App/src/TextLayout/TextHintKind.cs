using System;

namespace TextLayout
{
    public enum TextHintKind
    {
        Inherit = 0,
        AntiAliasGridFit = 1,
        Unspecified = 2,
        Title = 3,
        AntiAlias = 4,
        Black = 5,
        MediumBlack = 6,
        NormalFit = 7,
        ClearTypeGridFit = 8,
    }
}
