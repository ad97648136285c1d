using System;
using System.Runtime.InteropServices;

/// <summary>
/// The engine's event callback: a pointer to the event (laid out as VariantUnion: type, sender,
/// payload after the sender) and the user data given when it was attached.
/// </summary>
[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
public delegate void NativeEventCallback(IntPtr eventData, IntPtr userData);
