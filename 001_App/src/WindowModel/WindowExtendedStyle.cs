using System;

namespace WindowModel
{
    /// <summary>The extended window style bits (GetWindowLong index -20).</summary>
    [Flags]
    public enum WindowExtendedStyle
    {
    }
}
