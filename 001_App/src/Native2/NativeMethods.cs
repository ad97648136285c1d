using System;
using System.Runtime.InteropServices;
using Native.Structs;

namespace Native2
{
    /// <summary>
    /// The window calls of the grid and its cell editor, and the entry points of the in-process
    /// media engine that the engine wrapper classes name. Off Windows there is no user32 (Mono):
    /// the window calls return 0 without calling native code. The exception entries below belong to
    /// the engine's older API, which the 3.x library lacks; NativeDescriptor.TryOpen catches that.
    /// </summary>
    internal static partial class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessageNative(IntPtr hWnd, int message, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        private static extern int PostMessageNative(IntPtr hWnd, int message, int wParam, int lParam);

        private static bool IsWindows()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT;
        }

        public static int SendMessage(IntPtr hWnd, int message, int wParam, int lParam)
        {
            return IsWindows() ? SendMessageNative(hWnd, message, wParam, lParam) : 0;
        }

        /// <summary>
        /// Sends the message and waits for it (the cell editor re-sends WM_NCACTIVATE this way).
        /// </summary>
        public static int pvis5vLSVeu(IntPtr hWnd, int message, int wParam, int lParam)
        {
            return SendMessage(hWnd, message, wParam, lParam);
        }

        /// <summary>
        /// Posts the message without waiting.
        /// </summary>
        public static int x50s56NKPuJ(IntPtr hWnd, int message, int wParam, int lParam)
        {
            return IsWindows() ? PostMessageNative(hWnd, message, wParam, lParam) : 0;
        }

        /// <summary>
        /// Hands the grid's tooltip text to the native tooltip. The grid creates no native tooltip
        /// window of its own, so there is nothing to send it to: the text stays in the state.
        /// </summary>
        public static void UpdateToolTip(ToolTipState state)
        {
        }

        [DllImport("libvlc", EntryPoint = "libvlc_exception_init")]
        internal static extern void InitException(out NativeDescriptor exception);

        [DllImport("libvlc", EntryPoint = "libvlc_exception_raised")]
        internal static extern int ExceptionRaised(ref NativeDescriptor exception);

        [DllImport("libvlc", EntryPoint = "libvlc_exception_clear")]
        internal static extern void ClearException(ref NativeDescriptor exception);

        [DllImport("libvlc", EntryPoint = "libvlc_event_attach")]
        internal static extern int AttachEvent(nint eventManager, int eventType, NativeEventCallback callback, nint userData);

        [DllImport("libvlc", EntryPoint = "libvlc_event_detach")]
        internal static extern void DetachEvent(nint eventManager, int eventType, NativeEventCallback callback, nint userData);

        [DllImport("libvlc", EntryPoint = "libvlc_event_attach")]
        internal static extern void AttachEventWithException(nint eventManager, int eventType, NativeEventCallback callback, nint userData, ref NativeDescriptor exception);

        [DllImport("libvlc", EntryPoint = "libvlc_event_detach")]
        internal static extern void DetachEventWithException(nint eventManager, int eventType, NativeEventCallback callback, nint userData, ref NativeDescriptor exception);

        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_track_count")]
        internal static extern int GetTrackCount(nint player, ref NativeDescriptor exception);
    }
}
