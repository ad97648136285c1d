/*
 * Declares a COM interface that reports a count and accepts a data format to attach.
 */
namespace ComCallbacks2;

using System.Runtime.InteropServices;

[ComImport]
[Guid("1f350f96-7023-434a-8864-40a1c493aac1")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IComCallback {

    int GetCount();

    void Attach(ComDataFormats.DataFormat p0);
}
