using System;

namespace TextPrefixes
{
    public enum PrefixResult
    {
        无法缩放 = 0,
        竖排或反竖排 = 1,
        横排或其他方向 = 2,
        Unspecified = 3,
        Prefix = 4,
        None = 5,
        Slow = 6,
        Fast = 7,
        Hide = 8,
        Show = 9,
    }
}
