/*
 * COM interface over a table of handles, with count, indexed lookup, membership tests, add, remove
 * and current-entry access.
 */
using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;

namespace ComHandleTable
{
    
    [Guid("c6f1e160-eeeb-404a-98b0-6f1246520b6e")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHandleTable
    {
        ulong GetCount();

        /// <summary>
        /// The index is a ulong to match the type GetCount returns.
        /// </summary>
        DisplayRect GetHandle(ulong p0);

        bool Contains(DisplayRect p0);

        void Add(DisplayRect p0);

        void Remove(DisplayRect p0);

        bool HasKey(DisplayRect p0);

        DisplayRect GetCurrent();
    }
}
