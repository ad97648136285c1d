/*
 * Wraps Win32 entry points from user32, gdi32, kernel32 and shell32 for WinForms code, and adds
 * helpers that pack and split integers the way colors and window messages lay them out.
 * GetWindowsVersionCode turns the GetVersionEx result into a numeric code, and EnableDropShadow
 * reads that code through QueryOsVersionCode before it changes a window class. PostMessageA,
 * SendMessageA and FindWindow go through IsWindows, so on a platform other than Win32NT they
 * return 0 or IntPtr.Zero instead of calling user32. SimulateClick, SuspendRedraw and ResumeRedraw
 * are built on those wrappers. Most nested structs mirror native layouts that the imports pass in
 * or fill.
 */
namespace Win32Interop
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    public static class NativeMethods
    {
        /// <summary>
        /// Returns StartupPath as an object, and GetStartupResourcePath turns it back into a string
        /// with ToString.
        /// </summary>
        internal static object GetStartupPathObject()
        {
            return Application.StartupPath;
        }
        /// <summary>
        /// Gives the unmanaged (marshaled) size, not the managed one; that is the value native APIs
        /// expect in a struct's Size field.
        /// </summary>
        internal static int SizeOfType(System.Type type)
        {
            return Marshal.SizeOf(type);
        }
        /// <summary>
        /// EnableDropShadow goes through this method rather than calling GetWindowsVersionCode
        /// directly.
        /// </summary>
        internal static int QueryOsVersionCode()
        {
            return GetWindowsVersionCode();
        }

        /// <summary>
        /// Returns 0 when the call fails and -1 for an unknown platform id; otherwise the code
        /// comes from the platform id and the version fields, as traced in the cases below.
        /// </summary>
        public static int GetWindowsVersionCode()
        {
            OsVersionInfo info = new OsVersionInfo();
            int code = 0;
            // The size has to be set before the call because the API uses it to tell which layout
            // it was given. CsdVersion marshals as 128 ANSI characters, so this is 5 ints (20) +
            // 128 + 3 ushorts (6) + 2 bytes = 156.
            info.Size = SizeOfType(typeof(OsVersionInfo));
            // A failed call returns 0 before the platform id is read.
            if (!GetVersionEx(ref info))
            {
                return code;
            }
            switch (info.PlatformId)
            {
                // Platform id 1 is decided by the minor version: 0 gives 95, 10 gives 98 and 90
                // (0x5a) gives 100; any other minor returns the platform id, i.e. 1.
                case 1:
                    switch (info.MinorVersion)
                    {
                        case 0:
                            return 95;
                        case 10:
                            return 98;
                        case 0x5a:
                            return 100;
                        default:
                            return info.PlatformId;
                    }

                // Platform id 2 is decided by the major version: 3 gives 351, 4 gives 400, 6 gives
                // 600. Major 5 gives 501 with minor 1 and 500 with any other minor, and majors
                // above 6 return the platform id, 2.
                case 2:
                    switch (info.MajorVersion)
                    {
                        case 3:
                            return 0x15f;
                        case 4:
                            return 400;
                        case 5:
                            return info.MinorVersion == 1 ? 0x1f5 : 500;
                        case 6:
                            return 600;
                        default:
                            return info.PlatformId;
                    }

                // -1 stays apart from the 0 returned on failure.
                default:
                    return -1;
            }
        }

        public static void EnableDropShadow(IntPtr handle)
        {
            // Of every code GetWindowsVersionCode can return, only 500, 501 and 600 are above 499,
            // so every other result, including 0 and -1, leaves the window alone.
            if (QueryOsVersionCode() <= 0x1f3)
            {
                return;
            }
            if (!IsWindow(handle))
            {
                return;
            }
            // Index -26 reads the class style; 0x20000 is the single bit tested and added below.
            int classStyleIndex = -26;
            int dropShadow = 0x20000;
            int classStyle = GetClassLongA(handle, classStyleIndex);
            // Returning when the bit is already set is what keeps the addition below from carrying
            // into the neighbouring style bits.
            if ((classStyle & dropShadow) != 0)
            {
                return;
            }
            classStyle += dropShadow;
            // The style belongs to the window class, so every window of that class gets the
            // change, not only this handle.
            SetClassLongA(handle, classStyleIndex, classStyle);
        }

        public static void SimulateClick(IntPtr handle)
        {
            // Button down and then button up are posted with lParam 0, which is client position
            // (0,0). Posting returns before either message is handled, and the queue keeps them in
            // order. Off Windows nothing is sent.
            PostMessageA(handle, 0x201, 0, 0);
            PostMessageA(handle, 0x202, 0, 0);
        }

        public static void SuspendRedraw(IntPtr handle)
        {
            // wParam 0 turns redrawing off for the window; it stays off until ResumeRedraw sends
            // wParam 1.
            SendMessageA(handle, 0x0b, 0, 0);
        }

        public static void ResumeRedraw(IntPtr handle)
        {
            // Turning redraw back on does not repaint by itself, so the Refresh that follows
            // forces the repaint.
            SendMessageA(handle, 0x0b, 1, 0);
            // Control.FromHandle returns null for a handle that is not a WinForms control of this
            // process, and Refresh would then throw, so the handle must belong to such a control.
            // Off Windows the message is skipped but Refresh still runs.
            Control.FromHandle(handle).Refresh();
        }

        public static string GetStartupResourcePath()
        {
            // Trailing backslashes are trimmed, so a startup path with or without a final
            // separator yields the same prefix before the resource string is appended.
            return GetStartupPathObject().ToString().TrimEnd(new char[] { '\\' }) + Resources2.ResourceStrings.GetString2(44958);
        }

        public static int PackRgb(byte red, byte green, byte blue)
        {
            // Red goes to the low byte. For example, (0x12, 0x34, 0x56) gives 0x563412, and
            // GetLowByte, GetSecondByte and GetThirdByte get red, green and blue back.
            return red + green * 0x100 + blue * 0x10000;
        }

        public static int PackFourBytes(byte highest, byte high, byte low, byte lowest)
        {
            // (1, 2, 3, 4) gives 0x01020304. When highest is 128 or more the sum passes
            // int.MaxValue; in an unchecked context it wraps to a negative number.
            return lowest + low * 0x100 + high * 0x10000 + highest * 0x1000000;
        }

        public static byte GetLowByte(int value)
        {
            // The cast keeps bits 0 to 7 and drops the rest.
            return (byte)value;
        }

        public static byte GetSecondByte(int value)
        {
            // Shifting by 8 and masking keeps bits 8 to 15; 0x563412 gives 0x34.
            return (byte)((value >> 8) & 0xff);
        }

        public static byte GetThirdByte(int value)
        {
            // Shifting by 16 and masking keeps bits 16 to 23; 0x563412 gives 0x56.
            return (byte)((value >> 16) & 0xff);
        }

        public static int GetLowWord(uint value)
        {
            // 0x12345678 gives 0x5678. The result is unsigned, so a 16-bit -1 comes back as 65535.
            return (int)value & 0xffff;
        }

        public static int GetHighWord(uint value)
        {
            // The shift is on a uint, so no sign is extended: 0xFFFF0000 gives 65535 and
            // 0x12345678 gives 0x1234.
            return (int)(value >> 16);
        }

        public static int MakeLong(int low, int high)
        {
            // (0x5678, 0x1234) gives 0x12345678. Low is not masked, so a value outside 0 to 65535
            // changes the high word.
            return low + high * 0x10000;
        }

        /// <summary>
        /// The A entry points take ANSI strings, matching the default marshaling of string
        /// parameters.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "CreateWindowExA")]
        public static extern IntPtr CreateWindowExA(uint exStyle, string className, string windowName, uint style, int x, int y, int width, int height, IntPtr parent, int menu, IntPtr instance, int param);
        [DllImport("user32.dll", EntryPoint = "PtInRect")]
        public static extern bool PtInRect(ref Rect rect, Point2 point);
        [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
        public static extern int GetWindowDC(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        public static extern int BitBlt(int destinationDc, int x, int y, int width, int height, int sourceDc, int sourceX, int sourceY, int rasterOperation);
        [DllImport("KERNEL32.DLL", EntryPoint = "GetModuleHandleA")]
        public static extern IntPtr GetModuleHandleA(string moduleName);
        [DllImport("user32.dll", EntryPoint = "GetWindow")]
        public static extern IntPtr GetWindow(IntPtr hWnd, int command);
        /// <summary>
        /// With the default Ansi marshaling the GetClassNameA export is used. The StringBuilder
        /// needs a capacity of at least maxCount.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClassName")]
        public static extern void GetClassName(int hWnd, StringBuilder className, int maxCount);
        [DllImport("user32.dll", EntryPoint = "GetParent")]
        public static extern IntPtr GetParent(IntPtr hWnd);
        [DllImport("shell32.dll", EntryPoint = "DragAcceptFiles")]
        public static extern void DragAcceptFiles(IntPtr hWnd, bool accept);
        [DllImport("shell32.dll", EntryPoint = "DragFinish")]
        public static extern void DragFinish(uint drop);
        /// <summary>
        /// Index -1 returns the number of dropped files. DragFinish releases the drop handle once
        /// the queries are done.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "DragQueryFileA")]
        public static extern int DragQueryFileA(uint drop, int index, StringBuilder fileName, int size);
        /// <summary>
        /// Each DC from GetDC or GetWindowDC has to be handed back through ReleaseDC with the same
        /// window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetDC")]
        public static extern int GetDC(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ReleaseDC")]
        public static extern bool ReleaseDC(IntPtr hWnd, int dc);
        /// <summary>
        /// The TimerProc delegate has to stay referenced for as long as the timer runs. Otherwise
        /// the garbage collector may collect it while native code still calls it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetTimer")]
        public static extern int SetTimer(IntPtr hWnd, int id, int elapse, TimerProc timerProc);
        [DllImport("user32.dll", EntryPoint = "KillTimer")]
        public static extern bool KillTimer(IntPtr hWnd, int id);
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref Rect rect);
        [DllImport("user32.dll", EntryPoint = "IsIconic")]
        public static extern bool IsIconic(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ValidateRect")]
        public static extern bool ValidateRect(IntPtr hWnd, ref Rect rect);
        [DllImport("user32.dll", EntryPoint = "GetClientRect")]
        public static extern bool GetClientRect(IntPtr hWnd, ref Rect rect);
        [DllImport("user32.dll", EntryPoint = "PostMessageA")]
        private static extern int PostMessageANative(IntPtr hWnd, uint message, uint wParam, int lParam);
        /// <summary>
        /// Off Windows there is no user32 (Mono): the message goes nowhere and 0 is returned.
        /// </summary>
        public static int PostMessageA(IntPtr hWnd, uint message, uint wParam, int lParam)
        {
            return IsWindows() ? PostMessageANative(hWnd, message, wParam, lParam) : 0;
        }
        /// <summary>
        /// CharSet.Auto on both the import and ShellExecuteInfo keeps the entry point and the
        /// string fields in the same width. Size must be set to the struct's marshaled size before
        /// the call.
        /// </summary>
        [DllImport("SHELL32", EntryPoint = "ShellExecuteEx", CharSet = CharSet.Auto)]
        public static extern bool ShellExecuteEx(ref ShellExecuteInfo info);
        /// <summary>
        /// SetLastError lets the caller read the failure code through Marshal.GetLastWin32Error
        /// after a null result.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow", SetLastError = true)]
        private static extern IntPtr FindWindowNative(string className, string windowName);
        /// <summary>
        /// Off Windows there is no user32 (Mono): no window is found.
        /// </summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            // Off Windows the result is IntPtr.Zero, the same as "not found" on Windows, so
            // callers cannot tell the two apart.
            return IsWindows() ? FindWindowNative(className, windowName) : IntPtr.Zero;
        }
        [DllImport("user32.dll", EntryPoint = "SetLayeredWindowAttributes")]
        public static extern bool SetLayeredWindowAttributes(IntPtr hWnd, int colorKey, byte alpha, int flags);
        [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
        public static extern IntPtr GetDesktopWindow();
        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);
        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern bool SetWindowPos(IntPtr hWnd, IntPtr insertAfter, int x, int y, int width, int height, uint flags);
        [DllImport("user32.dll", EntryPoint = "IsWindow")]
        public static extern bool IsWindow(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "GetClassLongA")]
        public static extern int GetClassLongA(IntPtr hWnd, int index);
        [DllImport("user32.dll", EntryPoint = "SetClassLongA")]
        public static extern int SetClassLongA(IntPtr hWnd, int index, int newValue);
        [DllImport("user32.dll", EntryPoint = "GetWindowRgn")]
        public static extern bool GetWindowRgn(IntPtr hWnd, IntPtr region);
        /// <summary>
        /// A region from CreateRectRgn or CombineRgn is freed with DeleteObject, except after a
        /// successful SetWindowRgn, when the system owns it.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CreateRectRgn")]
        public static extern IntPtr CreateRectRgn(int left, int top, int right, int bottom);
        [DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
        public static extern bool SetWindowRgn(IntPtr hWnd, IntPtr region, bool redraw);
        [DllImport("gdi32.dll", EntryPoint = "OffsetRgn")]
        public static extern bool OffsetRgn(IntPtr region, int x, int y);
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        public static extern bool DeleteObject(IntPtr handle);
        /// <summary>
        /// The destination region has to exist already; CombineRgn writes the result into it and
        /// does not create it.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "CombineRgn")]
        public static extern bool CombineRgn(IntPtr destination, IntPtr source1, IntPtr source2, int mode);
        [DllImport("KERNEL32.DLL", EntryPoint = "TerminateThread")]
        public static extern bool TerminateThread(int thread, int exitCode);
        [DllImport("KERNEL32.DLL", EntryPoint = "GetVersionEx")]
        public static extern bool GetVersionEx(ref OsVersionInfo info);
        [DllImport("user32.dll", EntryPoint = "GetDlgItem")]
        public static extern IntPtr GetDlgItem(IntPtr dialog, int id);
        [DllImport("user32.dll", EntryPoint = "GetAncestor")]
        public static extern IntPtr GetAncestor(IntPtr hWnd, int flags);
        [DllImport("user32.dll", EntryPoint = "GetWindowLongA")]
        public static extern int GetWindowLongA(IntPtr hWnd, int index);
        [DllImport("user32.dll", EntryPoint = "SetWindowLongA")]
        public static extern int SetWindowLongA(IntPtr hWnd, int index, int newValue);
        /// <summary>
        /// Both SetWindowLongA overloads bind to the same export and differ only in how newValue is
        /// marshaled.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLongA")]
        public static extern int SetWindowLongA(IntPtr hWnd, int index, IntPtr newValue);
        [DllImport("user32.dll", EntryPoint = "SetParent")]
        public static extern IntPtr SetParent(IntPtr child, IntPtr newParent);
        [DllImport("user32.dll", EntryPoint = "SetCapture")]
        public static extern IntPtr SetCapture(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        public static extern bool ReleaseCapture();
        [DllImport("user32.dll", EntryPoint = "ShowCursor")]
        public static extern int ShowCursor(bool show);
        [DllImport("user32.dll", EntryPoint = "SendMessageA")]
        private static extern int SendMessageANative(IntPtr hWnd, int message, uint wParam, int lParam);
        /// <summary>
        /// Off Windows there is no user32 (Mono): the message goes nowhere and 0 is returned.
        /// </summary>
        public static int SendMessageA(IntPtr hWnd, int message, uint wParam, int lParam)
        {
            return IsWindows() ? SendMessageANative(hWnd, message, wParam, lParam) : 0;
        }
        private static bool IsWindows()
        {
            // Only Win32NT counts, so on the platform GetWindowsVersionCode reports as id 1 the
            // wrappers also return 0 without calling user32.
            return Environment.OSVersion.Platform == PlatformID.Win32NT;
        }
        /// <summary>
        /// HandleRef keeps the owning object alive until the call returns. CharSet.Auto resolves to
        /// the Unicode export on NT, so string lParams here are UTF-16, unlike those sent with
        /// SendMessageA.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, uint message, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, uint message, IntPtr wParam, StringBuilder lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, uint message, IntPtr wParam, string lParam);
        [DllImport("user32.dll", EntryPoint = "MessageBeep")]
        public static extern void MessageBeep(uint type);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern void SendMessage(HandleRef hWnd, uint message, IntPtr wParam, ref Rect lParam);
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, uint message, IntPtr wParam, ref Point2 lParam);
        [DllImport("user32.dll", EntryPoint = "CallWindowProcA")]
        public static extern int CallWindowProcA(int previousWindowProc, IntPtr hWnd, int message, uint wParam, uint lParam);
        [DllImport("user32.dll", EntryPoint = "SetWindowTextA")]
        public static extern int SetWindowTextA(IntPtr hWnd, string text);
        [DllImport("user32.dll", EntryPoint = "GetDlgCtrlID")]
        public static extern int GetDlgCtrlID(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(IntPtr hWnd, int command);
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        public static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll", EntryPoint = "SetFocus")]
        public static extern IntPtr SetFocus(IntPtr hWnd);
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern IntPtr GetFocus();
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWnd);
        /// <summary>
        /// The handle from BeginDeferWindowPos goes to each DeferWindowPos call and then to
        /// EndDeferWindowPos, which applies the queued moves together.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "BeginDeferWindowPos")]
        public static extern IntPtr BeginDeferWindowPos(int count);
        [DllImport("user32.dll", EntryPoint = "DeferWindowPos")]
        public static extern bool DeferWindowPos(IntPtr positionInfo, IntPtr hWnd, IntPtr insertAfter, int x, int y, int width, int height, uint flags);
        [DllImport("user32.dll", EntryPoint = "EndDeferWindowPos")]
        public static extern bool EndDeferWindowPos(IntPtr positionInfo);
        [DllImport("user32.dll", EntryPoint = "GetSystemMetrics")]
        public static extern int GetSystemMetrics(int index);

        /// <summary>
        /// Size in TrackMouseEventInfo must be set to its marshaled size before the call.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "TrackMouseEvent")]
        public static extern int TrackMouseEvent(ref TrackMouseEventInfo info);

        /// <summary>
        /// Matches the native timer callback signature, so SetTimer can call it.
        /// </summary>
        public delegate void TimerProc(IntPtr hWnd, uint nMsg, int nIDEvent, int dwTime);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct ShellExecuteInfo
        {
            /// <summary>
            /// Has to hold Marshal.SizeOf(typeof(ShellExecuteInfo)) before ShellExecuteEx reads the
            /// struct.
            /// </summary>
            public int Size;
            public uint Mask;
            public IntPtr Hwnd;
            [MarshalAs(UnmanagedType.LPTStr)] public string Verb;
            [MarshalAs(UnmanagedType.LPTStr)] public string File;
            [MarshalAs(UnmanagedType.LPTStr)] public string Parameters;
            [MarshalAs(UnmanagedType.LPTStr)] public string Directory;
            public int Show;
            public IntPtr InstanceHandle;
            public IntPtr IdList;
            [MarshalAs(UnmanagedType.LPTStr)] public string ClassName;
            public IntPtr ClassKey;
            public uint HotKey;
            public IntPtr Icon;
            public IntPtr Process;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct TrackMouseEventInfo
        {
            public uint Size;
            public uint Flags;
            public IntPtr TrackWindow;
            public uint HoverTime;
        }

        /// <summary>
        /// The explicit offsets give four consecutive ints, 16 bytes in all, the RECT layout the
        /// imports fill by reference.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct Rect
        {
            [FieldOffset(0)] public int Left;
            [FieldOffset(4)] public int Top;
            [FieldOffset(8)] public int Right;
            [FieldOffset(12)] public int Bottom;
        }

        /// <summary>
        /// Both fields sit at offset 0, so writing one changes the value read from the other.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct HandleUnion
        {
            [FieldOffset(0)] public IntPtr HandleValue;
            [FieldOffset(0)] public IntPtr HandleAlias;
        }

        /// <summary>
        /// With no layout attribute the struct is still marshaled sequentially with Ansi strings.
        /// The fields after CsdVersion make up the extended layout counted in the 156-byte size.
        /// </summary>
        public struct OsVersionInfo
        {
            public int Size;
            public int MajorVersion;
            public int MinorVersion;
            public int BuildNumber;
            public int PlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string CsdVersion;
            public ushort ServicePackMajor;
            public ushort ServicePackMinor;
            public ushort SuiteMask;
            public byte ProductType;
            public byte Reserved;
        }

        /// <summary>
        /// Two sequential ints, the layout PtInRect expects for its point, which is passed by
        /// value.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct Point2
        {
            public int X;
            public int Y;
        }
    }
}
