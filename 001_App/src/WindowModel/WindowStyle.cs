using System;

namespace WindowModel
{
    /// <summary>The window style bits (GetWindowLong index -16).</summary>
    [Flags]
    public enum WindowStyle : uint
    {
    }
}
