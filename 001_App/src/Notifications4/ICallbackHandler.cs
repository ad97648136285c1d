/*
 * Declares an internal COM callback that receives two document ranges and a 64-bit value.
 */
namespace Notifications4;

using System.Runtime.InteropServices;

[ComImport]
[Guid("202533cd-a8f1-4ee4-8d20-3a6a0d2c6c51")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface ICallbackHandler {

    void Notify(IDocumentRange p0, IDocumentRange p1, long p2);
}
