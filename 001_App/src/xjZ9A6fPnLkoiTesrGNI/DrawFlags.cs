using System;

namespace xjZ9A6fPnLkoiTesrGNI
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
