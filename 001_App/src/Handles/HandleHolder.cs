using System;
using System.Runtime.InteropServices;

namespace Handles
{
    /// <summary>
    /// Sequential layout keeps the single IntPtr at offset zero, so the struct can be passed where
    /// native code expects a bare handle.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct HandleHolder
    {
        public IntPtr Handle;
    }
}
