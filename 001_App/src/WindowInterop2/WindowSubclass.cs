/*
 * Swaps a native window's window procedure and keeps the previous one so messages can be forwarded
 * to it. HookWindowProc wraps raw message arguments in a Message and passes it to the overridable
 * WndProc, which by default hands it to the saved procedure. Call Attach before Detach or
 * CallPreviousWndProc.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace WindowInterop2
{
    internal class WindowSubclass
    {
        private delegate IntPtr WindowProcDelegate(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam);
        IntPtr handle;
        WindowProcDelegate hookProc;
        /// <summary>
        /// Zero until Attach stores the replaced procedure; CallWindowProc forwards to whatever
        /// this holds.
        /// </summary>
        IntPtr previousWndProc = IntPtr.Zero;
        public void Attach(IntPtr a)
        {
            handle = a;

            // Index -4 is GWL_WNDPROC. A 64-bit process (8-byte pointers) needs SetWindowLongPtr,
            // because 32-bit user32 exports only SetWindowLong.
            previousWndProc = IntPtr.Size == 8 ? SetWindowLongPtr(a, -4, hookProc) : SetWindowLong(a, -4, hookProc);
        }
        public void Detach()
        {
            // Restores the saved procedure before clearing state, so a second Detach would write
            // zero.
            if (IntPtr.Size == 8) SetWindowLongPtr(handle, -4, previousWndProc); else SetWindowLong(handle, -4, previousWndProc);
            handle = IntPtr.Zero;
            previousWndProc = IntPtr.Zero;
        }
        /// <summary>
        /// Overrides can handle a message themselves or call the base to forward it.
        /// </summary>
        protected virtual void WndProc(ref Message a)
        {
            CallPreviousWndProc(ref a);
        }
        public void CallPreviousWndProc(ref Message a)
        {
            a.Result = CallWindowProc(previousWndProc, a.HWnd, a.Msg, a.WParam, a.LParam);
        }
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto, SetLastError = true)] private static extern IntPtr SetWindowLong(IntPtr p0, int p1, WindowProcDelegate p2);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto, SetLastError = true)] private static extern IntPtr SetWindowLong(IntPtr p0, int p1, IntPtr p2);
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", CharSet = CharSet.Auto, SetLastError = true)] private static extern IntPtr SetWindowLongPtr(IntPtr p0, int p1, WindowProcDelegate p2);
        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", CharSet = CharSet.Auto, SetLastError = true)] private static extern IntPtr SetWindowLongPtr(IntPtr p0, int p1, IntPtr p2);
        [DllImport("user32.dll", EntryPoint = "CallWindowProc", CharSet = CharSet.Auto, SetLastError = true)] private static extern IntPtr CallWindowProc(IntPtr p0, IntPtr p1, int p2, IntPtr p3, IntPtr p4);
        /// <summary>
        /// The native result is whatever WndProc left in e.Result.
        /// </summary>
        private IntPtr HookWindowProc(IntPtr a, int b, IntPtr c, IntPtr d)
        {
            Message e = Message.Create(a, b, c, d);
            WndProc(ref e);
            return e.Result;
        }
        public IntPtr Handle { get {return handle;} }
    }
}
