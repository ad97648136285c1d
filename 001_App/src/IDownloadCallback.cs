using System;
using System.Runtime.InteropServices;

// Token: 0x0200033A RID: 826
[ComImport]
[Guid("570f39d1-efd0-11d3-b093-00a024ffc08c")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDownloadCallback
{
	// Token: 0x0600349A RID: 13466
	void OnStateChange(BindingHost p0, IChannel p1, uint p2, uint p3);

	// Token: 0x0600349B RID: 13467
	void OnProgressChange(BindingHost p0, IChannel p1, int p2, int p3, int p4, int p5);

	// Token: 0x0600349C RID: 13468
	void OnLocationChange(BindingHost p0, IChannel p1, IDocumentRange p2);

	// Token: 0x0600349D RID: 13469
	void OnStatusChange(BindingHost p0, IChannel p1, uint p2, [MarshalAs(UnmanagedType.LPWStr)] string p3);

	// Token: 0x0600349E RID: 13470
	void OnSecurityChange(BindingHost p0, IChannel p1, uint p2);
}
