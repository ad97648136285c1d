/*
 * COM interface for range locking: lock and unlock, lock count, flags, and abort or finish on a
 * range.
 */
using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;

namespace ComLocking
{
    [Guid("9b0c2ed7-111c-4824-adf9-ef0da6dad371")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IByteRangeLock
    {
        void Lock(DisplayRect p0);

        void Unlock(DisplayRect p0);

        int GetLockCount();

        void SetLockFlags(int p0, DisplayRect p1);

        void Abort(DisplayRect p0);

        void Finish(DisplayRect p0);
    }
}
