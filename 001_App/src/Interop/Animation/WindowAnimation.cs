/*
 * Wraps the user32 AnimateWindow call for WinForms controls. If the library or its entry point
 * cannot be loaded, it shows or hides the control without animating. It also has helpers that
 * split a pointer-sized value into 16-bit halves by converting it to 64 bits, then to int, then
 * masking.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Interop.Animation
{
    internal static partial class WindowAnimation
    {
        [DllImport("user32.dll", EntryPoint = "AnimateWindow", CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurity]
        private static extern int AnimateWindow(HandleRef handle, int time, WindowAnimation.AnimateFlags flags);
        /// <summary>
        /// A failed permission demand is swallowed, so the control is neither animated nor changed
        /// in visibility.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AnimateControl(Control control, int time, WindowAnimation.AnimateFlags flags)
        {
            try
            {
                SecurityPermission securityPermission = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
                securityPermission.Demand();
                // HandleRef keeps the control reachable until the native call returns, so its
                // handle stays valid for the call.
                WindowAnimation.AnimateWindow(new HandleRef(control, WindowAnimation.GetControlHandle(control)), time, flags);
            }
            catch (SecurityException)
            {
            }
            catch (Exception exception) when (exception is DllNotFoundException || exception is EntryPointNotFoundException)
            {
                // No user32 (Mono off Windows): show or hide the control without the animation.
                control.Visible = (flags & WindowAnimation.AnimateFlags.Hide) == 0;
            }
        }
        internal struct AnimationLayout
        {
            public Point Origin;

            public Size Extent;

            public Point Anchor;

            public Size Margin;

            public Size Padding;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ExtractHighWord(int value)
        {
            // The mask clears the sign bits that an arithmetic shift brings in: -1 >> 16 is still
            // -1, and masking it gives 65535.
            return value >> 16 & 65535;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHighWord(IntPtr value)
        {
            // The cast to int keeps only the low 32 bits of the 64-bit value before the high word
            // is taken.
            return WindowAnimation.ExtractHighWord((int)WindowAnimation.ToLong(value));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ExtractLowWord(int value)
        {
            return value & 65535;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLowWord(IntPtr value)
        {
            return WindowAnimation.ExtractLowWord((int)WindowAnimation.ToLong(value));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntPtr GetControlHandle(object control)
        {
            // Reading Control.Handle creates the window handle if the control does not have one
            // yet.
            return ((Control)control).Handle;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long ToLong(IntPtr value)
        {
            return value.ToInt64();
        }
    }
}
