using System;

namespace BrowserSecurity
{
    /// <summary>
    /// The security state of the page the browser shows, as the engine reports it (its state bits).
    /// </summary>
    [Flags]
    public enum YfdVCuqgKIhDGDvLaU9 : uint
    {
        None = 0,
        Mixed = 0x1,
        Secure = 0x2,
        Verified = 0x100000
    }
}
