/*
 * Wraps the Win32 AnimateWindow call for Windows Forms controls and provides helpers that split
 * 32-bit values into their 16-bit halves. AnimateControl builds an unmanaged-code permission and
 * demands it unless IsDisabled reports true. It then gets the control's window handle through
 * GetHandle and passes it to AnimateWindow. The pointer helpers cut the value to 32 bits, then go
 * through ExtractHighWord or ExtractLowWord to HighWord and LowWord.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;
using System.Security;
using System.Runtime.InteropServices;
using System.Resources;
using System.Runtime.CompilerServices;

    namespace WindowEffects
    {
        static partial class WindowAnimator
        {
/// <summary>
/// Holds a control's position and size values together; no shown method reads or writes it.
/// </summary>
internal struct LayoutInfo
{
    public Point Location;
    public Size Dimensions;
    public Point TargetLocation;
    public Size ClientSize;
    public Size MinimumSize;
}            
            [DllImport("user32.dll", EntryPoint = "AnimateWindow", CharSet = CharSet.Auto)]
            [SuppressUnmanagedCodeSecurity]
            private static extern int AnimateWindow(HandleRef windowHandle, int time, AnimationFlags animationFlags);

            /// <summary>
            /// The int argument goes to AnimateWindow as its duration in milliseconds, and the enum
            /// selects the effect. A SecurityException from the demand is caught, so the control is
            /// not animated and no error reaches the caller.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AnimateControl(Control control, int flags, AnimationFlags animationFlags)
            {
                 try
                {
                    SecurityPermission SecurityPermission = new SecurityPermission(
                        SecurityPermissionFlag.UnmanagedCode);

                    // IsDisabled returns false, so the demand runs on each call.
                    if (!IsDisabled())
                    {
                        SecurityPermission.Demand();
                    }
                    // HandleRef keeps the control reachable until the native call returns; reading
                    // Handle creates the window handle if it does not exist yet.
                    AnimateWindow(new HandleRef(control, GetHandle(control)), flags, animationFlags);
                }
                catch (SecurityException)
                {
                }
            }

            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int HighWord(int value)
            {
                // Shift binds tighter than &, so this is (value >> 16) & 65535: 0x00030002 gives
                // 3, and -1 gives 65535 because masking removes the sign bits that the arithmetic
                // shift keeps.
                return value >> 16 & 65535;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int PointerHighWord(IntPtr value)
            {
                // Casting the Int64 to int keeps only the low 32 bits in an unchecked context, so
                // higher bits of a 64-bit pointer are dropped before splitting.
                return ExtractHighWord((int)value.ToInt64());
            }

            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int LowWord(int value)
            {
                // For 0x00030002 this gives 2; for -1 it gives 65535.
                return value & 65535;
            }

            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int PointerLowWord(IntPtr value)
            {
                return ExtractLowWord((int)value.ToInt64());
            }

            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static IntPtr GetHandle(object control)
            {
                // Throws InvalidCastException when the object is not a Control.
                return ((Control)control).Handle;
            }

            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool ShouldCheckPermission()
            {
                return true;
            }

            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsDisabled()
            {
                return false;
            }

            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ExtractHighWord(int value)
            {
                // Returns the same result as HighWord(value); PointerHighWord reaches HighWord
                // through this method.
                return HighWord(value);
            }

            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int ExtractLowWord(int value)
            {
                // Returns the same result as LowWord(value); PointerLowWord reaches LowWord
                // through this method.
                return LowWord(value);
            }

        }
    }
