/*
 * Internal value type pairing an IntPtr Origin with an int Length.
 */
using System;

internal struct RegionInfo
{
    public IntPtr Origin;
    public int Length;
}
