using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Token: 0x02000362 RID: 866
[ComImport]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[Guid("ef6bfbd2-fd46-48d8-96b7-9f8f0fd387fe")]
public interface IChannel
{
	// Token: 0x06003684 RID: 13956
	void Bind(MimeText p0);

	// Token: 0x06003685 RID: 13957
	bool IsReady();

	// Token: 0x06003686 RID: 13958
	int GetStatus();

	// Token: 0x06003687 RID: 13959
	void SetStatus(int p0);

	// Token: 0x06003688 RID: 13960
	void Refresh();

	// Token: 0x06003689 RID: 13961
	void Close();

	// Token: 0x0600368A RID: 13962
	IntPtr GetHandle();

	// Token: 0x0600368B RID: 13963
	void SetHandle(IntPtr p0);

	// Token: 0x0600368C RID: 13964
	int GetFlags();

	// Token: 0x0600368D RID: 13965
	void SetFlags(int p0);
}
