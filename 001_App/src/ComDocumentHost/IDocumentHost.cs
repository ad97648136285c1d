/*
 * Two-method COM interface that sets a host object and reads back a state object.
 */
using System;
using System.Runtime.InteropServices;

namespace ComDocumentHost
{
    [Guid("763217b7-3123-11da-918d-000347412e16")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDocumentHost
    {
        void SetHost(IObjectStore p0);

        AttributeName GetState();
    }
}
