/*
 * Native byte-stream COM interface in which Read and Write take raw unmanaged pointers with uint
 * lengths.
 */
using System;
using System.Runtime.InteropServices;

namespace ComByteStream
{

    [Guid("fa9c7f6c-61b3-11d4-9877-00c04fa0cf4a")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IByteStream
    {
        void Close();

        int GetPosition();

        /// <summary>
        /// The caller owns the buffer at p0 and must keep it valid for p1 bytes during the call.
        /// </summary>
        int Read(IntPtr p0, uint p1);

        int Write(IntPtr p0, IntPtr p1, uint p2);

        bool CanWrite();
    }
}
