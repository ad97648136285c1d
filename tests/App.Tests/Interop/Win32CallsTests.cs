using System;
using System.Windows.Forms;
using Interop.Animation;
using Xunit;

namespace App.Tests.Interop
{
    public class Win32CallsTests
    {
        // J4: the main window finds the player window and posts the hot key, and sends it the position;
        // without user32 (Mono) these find nothing and send nothing instead of throwing.
        [Fact]
        public void PlayerWindowMessagesGoNowhereWithoutUser32()
        {
            IntPtr window = Win32Interop.NativeMethods.FindWindow(Resources2.ResourceStrings.GetString2(94540), null);
            Assert.Equal(IntPtr.Zero, window);
            Assert.Equal(0, Win32Interop.NativeMethods.PostMessageA(window, 256U, 84U, 0));
            Assert.Equal(0, Win32Interop.NativeMethods.SendMessageA(window, 2024, 5U, 1));
        }

        // J15: a window shown or hidden through AnimateWindow still appears and goes away without user32.
        [Fact]
        public void AnimatedShowAndHideStillShowAndHide()
        {
            using (var form = new Form { ShowInTaskbar = false })
            {
                WindowAnimation.AnimateControl(form, 200, WindowAnimation.AnimateFlags.Blend | WindowAnimation.AnimateFlags.Activate);
                Assert.True(form.Visible);
                WindowAnimation.AnimateControl(form, 200, WindowAnimation.AnimateFlags.Blend | WindowAnimation.AnimateFlags.Hide);
                Assert.False(form.Visible);
            }
        }
    }
}
