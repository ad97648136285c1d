/*
 * Declares a one-method COM interface that receives an IOptions instance to apply.
 */
using System.Runtime.InteropServices;

[ComImport]
[Guid("d0b5d7d3-9565-403d-9fb5-e5089c4567c6")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOptionsApplier
{
    void ApplyOptions(IOptions options);
}
