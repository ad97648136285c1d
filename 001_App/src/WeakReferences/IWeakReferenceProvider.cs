/*
 * Declares a COM interface whose single method returns a weak reference object.
 */
namespace WeakReferences;

using System.Runtime.InteropServices;

[ComImport]
[Guid("9188bc86-f92e-11d2-81ef-0060083a0bcf")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IWeakReferenceProvider {

    IWeakReference GetWeakReference();
}
