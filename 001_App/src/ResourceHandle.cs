/*
 * Mutable value type pairing a native handle with an integer code.
 */
using System;

public struct ResourceHandle
{
    public nint Handle;

    public int Code;
}
