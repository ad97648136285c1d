using System;

namespace TextTrimming
{
    public enum TrimResult
    {
        NotSet = 0,
        EllipsisCharacter = 1,
        Inherit = 2,
        None = 3,
        text = 4,
        Character = 5,
        Word = 6,
        EllipsisWord = 7,
        EllipsisPath = 8,
    }
}
