/*
 * COM interface bound by IUnknown vtable order, getting and setting an IElementPropertySink
 * storage object.
 */
using System;
using System.Runtime.InteropServices;
using App.Elements.Interop;

[ComImport, Guid("e676e1a3-1dc6-4802-ac03-291fa9de7f93"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IStorageLink
{
    IElementPropertySink GetStorage();
    void SetStorage(IElementPropertySink p0);
}
