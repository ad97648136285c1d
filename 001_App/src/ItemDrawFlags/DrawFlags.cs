using System;

namespace ItemDrawFlags
{
    [Flags]
    public enum DrawFlags
    {
        HOTTRACK = 1,
        SELECTED = 2,
        Sorted = 4,
        Hot = 8,
    }
}
