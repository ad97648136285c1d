using System;

namespace Interop.Animation
{
    internal static partial class WindowAnimation
    {
        /// <summary>
        /// The AW_* flags of the user32 AnimateWindow call.
        /// </summary>
        [Flags]
        internal enum AnimateFlags : int
        {
            HorizontalPositive = 0x00001,
            HorizontalNegative = 0x00002,
            VerticalPositive = 0x00004,
            VerticalNegative = 0x00008,
            Center = 0x00010,
            Hide = 0x10000,
            Activate = 0x20000,
            Slide = 0x40000,
            Blend = 0x80000
        }
    }
}
