/*
 * COM interface with one method that takes an interface ID by reference and returns a raw pointer.
 */
using System;
using System.Runtime.InteropServices;

[ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("9188bc85-f92e-11d2-81ef-0060083a0bcf")]
public interface IWeakReference
{
    IntPtr QueryReferent(ref Guid p0);
}
