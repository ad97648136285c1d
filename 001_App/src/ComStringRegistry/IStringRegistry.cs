/*
 * Declares a COM interface over named entries, with register, resolve, rename, index, lookup,
 * delete, clear, existence tests, flush, enumeration and reset. Every name crosses as an ANSI
 * LPStr, so characters the system code page cannot represent are not preserved.
 */
using System;
using System.Runtime.InteropServices;
using ComBindContexts;

namespace ComStringRegistry
{
    
    [Guid("56c35506-f14b-11d3-99d3-ddbfac2ccf65")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IStringRegistry
    {
        /// <summary>
        /// A returned LPStr is copied into a managed string and the native buffer is freed with
        /// CoTaskMemFree, so the native side must allocate it with the COM task allocator.
        /// </summary>
        [return: MarshalAs(UnmanagedType.LPStr)]
        string GetDefaultName();

        int RegisterName([MarshalAs(UnmanagedType.LPStr)] string p0);

        bool IsRegistered([MarshalAs(UnmanagedType.LPStr)] string p0);

        void SetPriority([MarshalAs(UnmanagedType.LPStr)] string p0, int p1);

        [return: MarshalAs(UnmanagedType.LPStr)]
        string Resolve([MarshalAs(UnmanagedType.LPStr)] string p0);

        void Rename([MarshalAs(UnmanagedType.LPStr)] string p0, [MarshalAs(UnmanagedType.LPStr)] string p1);

        int GetIndex([MarshalAs(UnmanagedType.LPStr)] string p0);

        void SetIndex([MarshalAs(UnmanagedType.LPStr)] string p0, int p1);

        /// <summary>
        /// ref passes the Guid by address; p2 is an unmanaged pointer.
        /// </summary>
        void LookupObject([MarshalAs(UnmanagedType.LPStr)] string p0, ref Guid p1, IntPtr p2);

        /// <summary>
        /// Same lookup as LookupObject, except that the third argument is a BindContext instead of
        /// a raw pointer.
        /// </summary>
        void LookupObjectEx([MarshalAs(UnmanagedType.LPStr)] string p0, ref Guid p1, BindContext p2);

        void Delete([MarshalAs(UnmanagedType.LPStr)] string p0);

        void Clear([MarshalAs(UnmanagedType.LPStr)] string p0);

        bool Exists([MarshalAs(UnmanagedType.LPStr)] string p0);

        bool IsEmpty([MarshalAs(UnmanagedType.LPStr)] string p0);

        void Touch([MarshalAs(UnmanagedType.LPStr)] string p0);

        void Flush([MarshalAs(UnmanagedType.LPStr)] string p0);

        /// <summary>
        /// p1 is written back as a count, while p2 crosses as an array of ANSI strings in the
        /// default In direction.
        /// </summary>
        void EnumerateNames([MarshalAs(UnmanagedType.LPStr)] string p0, out uint p1, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] string[] p2);

        void Reset([MarshalAs(UnmanagedType.LPStr)] string p0);
    }
}
