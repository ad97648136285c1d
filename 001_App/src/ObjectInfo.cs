/*
 * Internal value type pairing an IntPtr Handle with an int Flags field.
 */
using System;

internal struct ObjectInfo
{
    public IntPtr Handle;
    public int Flags;
}
