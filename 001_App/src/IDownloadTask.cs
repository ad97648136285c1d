using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using ComBindResults;

// Token: 0x02000333 RID: 819
[ComImport]
[Guid("23c51569-e9a1-4a92-adeb-3723db82ef7c")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDownloadTask : AccessoryKind, IDownloadCallback
{
	// Token: 0x060033A1 RID: 13217
	void Init(IDocumentRange p0, IDocumentRange p1, DisplayRect p2, App.Document.Interop.IDocumentState p3, ulong p4, IByteStream p5, BindResult p6);
}
