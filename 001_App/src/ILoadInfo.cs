/*
 * Declares a COM interface with four get/set pairs: owner, inherit-owner, owner-is-explicit and
 * send-referrer. Each pair is dispatched by vtable position and returns its HRESULT as an int
 * because of PreserveSig. IDocumentShell's CreateLoadInfo hands out objects of this type for its
 * load calls. The owner is exchanged as a raw nint, the other three as bool.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("92a0a637-373e-4647-9476-ead11e005c75")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ILoadInfo
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetOwner(out nint ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetOwner(nint value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetInheritOwner(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetInheritOwner(bool value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetOwnerIsExplicit(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetOwnerIsExplicit(bool value);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int GetSendReferrer(out bool ret);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [PreserveSig]
    int SetSendReferrer(bool value);
}
