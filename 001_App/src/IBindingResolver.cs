using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;

// Token: 0x0200030F RID: 783
[ComImport]
[Guid("5119ac7f-81dd-4061-96a7-71f2cf5efee4")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IBindingResolver
{
	// Token: 0x060033E5 RID: 13285
	[PreserveSig]
	int ResolveBinding(Interop.Node.PolicyContext p0, uint p1, bool p2, bool p3, IDocumentRange p4, DisplayRect p5, DisplayRect p6, out bool p7, out Interop.Node.PolicyContext p8);
}
