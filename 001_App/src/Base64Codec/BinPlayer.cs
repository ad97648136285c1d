/*
 * Decodes an escaped byte stream through the ICryptoTransform interface, and wraps Win32 window
 * enumeration and window queries. The decoder drops CR and LF bytes, treats '=' as an escape for
 * the next byte, and subtracts a fixed offset from each remaining byte. It keeps one flag between
 * calls so an escape split across two blocks still decodes. WindowEnumerator passes a callback to
 * EnumWindows or EnumChildWindows, and each handle it reports is added to a fresh WindowCollection
 * as a WindowHandle. WindowHandle then reads a window's title, class, state and rectangle, or acts
 * on it, through user32 calls.
 */
using System;

namespace Base64Codec
{
    public class Base64Decoder : System.Security.Cryptography.ICryptoTransform
    {
        /// <summary>
        /// Counts escape pairs decoded so far; it grows across calls and nothing in the class
        /// resets it.
        /// </summary>
        private int escapeCount;
        /// <summary>
        /// True when the last block ended on a lone '=', so the first byte of the next block must
        /// be decoded as escaped; DecodeBytes sets and clears it.
        /// </summary>
        private bool pendingEscape;

        /// <summary>
        /// Predicts how many bytes DecodeBytes would write for the same input without writing them.
        /// An "=X" pair counts once and CR or LF counts zero, so "A=B\r\n" gives 2. It reads
        /// pendingEscape but does not change it, so it must run before the matching DecodeBytes
        /// call.
        /// </summary>
        public int CountValidBytes(byte[] input, int offset, int count, bool isFinal)
        {
            if (input == null) throw new ArgumentNullException();

            int result = 0;
            bool escaped = pendingEscape;
            for (int i = offset; i < offset + count; i++)
            {
                bool isLineBreak = false;
                bool endsWithEscape = false;
                try
                {
                    byte value = input[i];
                    if (!escaped)
                    {
                        // Bytes 10 and 13 (LF and CR) are line breaks that carry no data.
                        if (value == 10 || value == 13)
                        {
                            isLineBreak = true;
                        }
                        else if (value == 61)
                        {
                            // Steps onto the escaped byte, which the loop's result++ then counts
                            // as the single output for the pair.
                            i++;
                            // A '=' as the last byte yields nothing in this block, and its byte is
                            // expected in the next block.
                            if (i >= offset + count)
                            {
                                endsWithEscape = true;
                                escaped = true;
                            }
                        }
                    }
                }
                catch { throw new ArgumentOutOfRangeException(); }

                if (isLineBreak || endsWithEscape) continue;
                result++;
                escaped = false;
            }
            return result;
        }

        /// <summary>
        /// Writes one output byte for each data byte and returns how many it wrote, which can be
        /// fewer than count. The output needs room for up to count bytes from outputOffset. isFinal
        /// does not change the result.
        /// </summary>
        public int DecodeBytes(byte[] input, int offset, int count, byte[] output, int outputOffset, bool isFinal)
        {
            if (input == null) throw new ArgumentNullException();
            if (output == null) throw new ArgumentNullException();

            int written = 0;
            int position = outputOffset;
            for (int i = offset; i < offset + count; i++)
            {
                bool escaped = false;
                bool skip = false;
                byte value = input[i];
                // With an escape carried in from the previous block, this byte is taken as escaped
                // data even if it is CR, LF or '='.
                if (!pendingEscape)
                {
                    if (value == 10 || value == 13)
                    {
                        skip = true;
                    }
                    else if (value == 61)
                    {
                        i++;
                        escaped = true;
                        if (i >= offset + count)
                        {
                            // A trailing '=' is kept in pendingEscape so the next call finishes
                            // the pair.
                            pendingEscape = true;
                            skip = true;
                        }
                        else
                        {
                            value = input[i];
                            escapeCount++;
                        }
                    }
                }

                if (skip) continue;
                // Escaped bytes lose 64 more before the shared 42, and byte arithmetic wraps:
                // escaped 170 gives 170-64-42 = 64, plain 100 gives 58, plain 20 wraps to 234.
                if (escaped || pendingEscape) value -= 64;
                value -= 42;
                // Clears a carried escape once its byte has been written.
                pendingEscape = false;
                output[position] = value;
                position++;
                written++;
            }
            return written;
        }

        /// <summary>
        /// Decodes as much as the block allows; a split escape waits in pendingEscape for the next
        /// call.
        /// </summary>
        int System.Security.Cryptography.ICryptoTransform.TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            return DecodeBytes(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset, false);
        }

        byte[] System.Security.Cryptography.ICryptoTransform.TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            // The count runs before the decode because DecodeBytes changes pendingEscape, and that
            // would change the count.
            int length = CountValidBytes(inputBuffer, inputOffset, inputCount, true);
            byte[] result = new byte[length];
            DecodeBytes(inputBuffer, inputOffset, inputCount, result, 0, true);
            return result;
        }

        void System.IDisposable.Dispose() { }

        bool System.Security.Cryptography.ICryptoTransform.CanReuseTransform => true;
        bool System.Security.Cryptography.ICryptoTransform.CanTransformMultipleBlocks => true;
        /// <summary>
        /// Block sizes of 1 let callers pass input of any length.
        /// </summary>
        int System.Security.Cryptography.ICryptoTransform.InputBlockSize => 1;
        int System.Security.Cryptography.ICryptoTransform.OutputBlockSize => 1;
    }
}

namespace WindowInterop
{
    /// <summary>Enumerates top-level or child windows.</summary>
    public class WindowEnumerator
    {
        /// <summary>
        /// Signature of the user32 enumeration callback: the window handle and the value passed as
        /// the last argument of the enumeration call.
        /// </summary>
        private delegate int EnumWindowsProc(IntPtr hwnd, int lParam);

        /// <summary>
        /// Null until an Enumerate method runs. Each run replaces it, so a collection taken earlier
        /// from Items keeps the old results.
        /// </summary>
        private WindowCollections.WindowCollection windows;

        /// <summary>List of Windows</summary>
        public WindowCollections.WindowCollection Items { get { return windows; } }

        private class EnumNative
        {
            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "EnumWindows")]
            public static extern int EnumWindows(EnumWindowsProc p0, int p1);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "EnumChildWindows")]
            public static extern int EnumChildWindows(IntPtr p0, EnumWindowsProc p1, int p2);
        }

        /// <summary>Finds all top-level windows</summary>
        public void EnumerateWindows()
        {
            windows = new WindowCollections.WindowCollection();
            var window = new WindowEnumerator.EnumWindowsProc(this.EnumWindowCallback);
            // Blocks until every top-level window has been reported to EnumWindowCallback, unless
            // OnWindowFound stops it first.
            WindowEnumerator.EnumNative.EnumWindows(window, 0);
        }

        public void EnumerateChildWindows(IntPtr parent)
        {
            windows = new WindowCollections.WindowCollection();
            var window = new WindowEnumerator.EnumWindowsProc(this.EnumWindowCallback);
            // Lists only the windows below parent, through the same callback.
            WindowEnumerator.EnumNative.EnumChildWindows(parent, window, 0);
        }

        /// <summary>Callback method passed to
        /// EnumWindows or EnumChildWindows to enumerate windows</summary>
        private int EnumWindowCallback(IntPtr hwnd, int lParam)
        {
            // Converts the bool to the 1 or 0 that user32 expects; returning 0 ends the
            // enumeration early.
            if (this.OnWindowFound(hwnd))
                return 1;
            else
                return 0;
        }

        /// <summary>CallBack method for window enumeration</summary>
        protected virtual bool OnWindowFound(IntPtr hwnd)
        {
            windows.AddWindow(hwnd);
            return true;
        }
    }
}

namespace WindowCollections
{
    /// <summary>
    /// Collection of Windows
    /// </summary>
    [System.Reflection.DefaultMember("Item")]
    public class WindowCollection : System.Collections.ReadOnlyCollectionBase
    {
        /// <summary>Adds a new Window</summary>
        /// <param name="hwnd"></param>
        public void AddWindow(IntPtr hwnd)
        {
            // Each handle is wrapped in a new WindowHandle, and duplicates are not checked.
            WindowModel.WindowHandle b = new WindowModel.WindowHandle(hwnd);
            ((System.Collections.ArrayList)InnerList).Add(b);
        }

        /// <summary>Gets an individual Window</summary>
        /// <param name="Index"></param>
        /// <returns></returns>
        public WindowModel.WindowHandle WindowAt(int Index)
        {
            // Casts the stored object back to WindowHandle; an index outside the list throws from
            // ArrayList.
            return ((WindowModel.WindowHandle)((System.Collections.ArrayList)InnerList)[Index]);
        }
    }
}

namespace WindowModel
{
    /// <summary>A managed wrapper for an unmanaged window handle</summary>
    public partial class WindowHandle
    {
        /// <summary>
        /// A raw user32 window handle that this object reads and acts on but does not free.
        /// </summary>
        private IntPtr handle;

        public WindowHandle(IntPtr handle)
        {
            this.handle = handle;
        }

        private class NativeWindowMethods
        {
            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "IsWindowVisible")]
            public static extern int IsWindowVisible(IntPtr p0);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetWindowText", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern int GetWindowText(IntPtr p0, System.Text.StringBuilder p1, int p2);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetWindowTextLength", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern int GetWindowTextLength(IntPtr p0);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "BringWindowToTop")]
            public static extern int BringWindowToTop(IntPtr p0);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SetForegroundWindow")]
            public static extern int SetForegroundWindow(IntPtr p0);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "IsIconic")]
            public static extern int IsIconic(IntPtr p0);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "IsZoomed")]
            public static extern int IsZoomed(IntPtr p0);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetClassName", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern int GetClassName(IntPtr p0, System.Text.StringBuilder p1, int p2);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "FlashWindow")]
            public static extern int FlashWindow(IntPtr p0, ref FlashInfo p1);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetWindowRect")]
            public static extern int GetWindowRect(IntPtr p0, ref WindowRect p1);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SendMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern int SendMessage(IntPtr p0, int p1, IntPtr p2, IntPtr p3);

            [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "GetWindowLong", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
            public static extern uint GetWindowLong(IntPtr p0, int p1);
        }

        /// <summary>
        /// Field order matches the Win32 RECT, which GetWindowRect fills with edge coordinates.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
        private struct WindowRect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4)]
        private struct FlashInfo
        {
            public int Size2;
            public IntPtr Hwnd;
            public int Flags;
            public int Count;
            public int Timeout;
        }

        public override int GetHashCode()
        {
            // The hash is the handle value, so two wrappers of the same handle hash alike.
            return (int)handle;
        }

        public IntPtr GetHandle() { return handle; }

        public String Text
        {
            get
            {
                // A fixed 260-character buffer, so longer titles come back cut short.
                System.Text.StringBuilder sb = new System.Text.StringBuilder(260, 260);
                WindowHandle.NativeWindowMethods.GetWindowText(handle, sb, sb.Capacity);
                return sb.ToString();
            }
        }

        public string GetClassName()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(260, 260);
            WindowHandle.NativeWindowMethods.GetClassName(handle, sb, sb.Capacity);
            return sb.ToString();
        }

        public bool IsIconic()
        {
            if (WindowHandle.NativeWindowMethods.IsIconic(handle) != 0) return true; else return false;
        }

        public void Minimize(bool value)
        {
            // Sends WM_SYSCOMMAND (274) with SC_MINIMIZE (61472); the value argument is not read.
            WindowHandle.NativeWindowMethods.SendMessage(handle, 274, (IntPtr)61472, IntPtr.Zero);
        }

        public bool IsZoomed()
        {
            if (WindowHandle.NativeWindowMethods.IsZoomed(handle) != 0) return true; else return false;
        }

        public void Maximize(bool value)
        {
            // Sends WM_SYSCOMMAND with SC_MAXIMIZE (61488); the value argument is not read.
            WindowHandle.NativeWindowMethods.SendMessage(handle, 274, (IntPtr)61488, IntPtr.Zero);
        }

        public bool Visible
        {
            get
            {
                if (WindowHandle.NativeWindowMethods.IsWindowVisible(handle) != 0) return true; else return false;
            }
        }

        public System.Drawing.Rectangle GetWindowRect()
        {
            WindowRect csArea = new WindowRect();
            WindowHandle.NativeWindowMethods.GetWindowRect(handle, ref csArea);

            // Converts edges to width and height: Left 10 and Right 110 give width 100.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(csArea.Left, csArea.Top, (csArea.Right - csArea.Left), (csArea.Bottom - csArea.Top));
            return rect;
        }

        public System.Drawing.Point Location
        {
            get { System.Drawing.Rectangle rect = this.GetWindowRect(); System.Drawing.Point loc = new System.Drawing.Point(rect.Left, rect.Top); return loc; }
        }

        public System.Drawing.Size Size
        {
            // Subtracts the edges of the rectangle again, which gives its width and height.
            get { System.Drawing.Rectangle rect = this.GetWindowRect(); System.Drawing.Size s = new System.Drawing.Size(rect.Right - rect.Left, rect.Bottom - rect.Top); return s; }
        }

        public void Activate()
        {
            // A minimized window is first restored with SC_RESTORE (61728), so bringing it forward
            // also shows it.
            if (this.IsIconic())
            {
                WindowHandle.NativeWindowMethods.SendMessage(handle, 274, (IntPtr)61728, IntPtr.Zero);
            }
            // Raises the window in the z-order, then asks for foreground focus; both results are
            // ignored.
            WindowHandle.NativeWindowMethods.BringWindowToTop(handle);
            WindowHandle.NativeWindowMethods.SetForegroundWindow(handle);
        }

        public WindowStyle GetStyle()
        {
            // Index -16 reads the window style, and the unsigned result is cast straight to
            // WindowStyle.
            return (WindowStyle)WindowHandle.NativeWindowMethods.GetWindowLong(handle, -16);
        }

        public WindowExtendedStyle GetExtendedStyle()
        {
            // Index -20 reads the extended style, which goes through int before the cast to
            // WindowExtendedStyle.
            return (WindowExtendedStyle)(int)WindowHandle.NativeWindowMethods.GetWindowLong(handle, -20);
        }
    }
}
