using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;

// Token: 0x02000178 RID: 376
[ComImport]
[Guid("a6cf907b-15b3-11d2-932e-00805f8add32")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface SecurityContext
{
	// Token: 0x060011F2 RID: 4594
	DomRanges.ConnectionPoint CreateView(DisplayRect p0);

	// Token: 0x060011F3 RID: 4595
	DomRanges.ConnectionPoint ResolveView(DomRanges.ConnectionPoint p0);

	// Token: 0x060011F4 RID: 4596
	DomRanges.ConnectionPoint FindView(DisplayRect p0);

	// Token: 0x060011F5 RID: 4597
	DomRanges.ConnectionPoint GetViewById(int p0);

	// Token: 0x060011F6 RID: 4598
	int GetViewCount();

	// Token: 0x060011F7 RID: 4599
	DomRanges.ConnectionPoint MergeViews(DisplayRect p0, DisplayRect p1);

	// Token: 0x060011F8 RID: 4600
	DomRanges.ConnectionPoint CloneView(DomRanges.ConnectionPoint p0);

	// Token: 0x060011F9 RID: 4601
	DomRanges.ConnectionPoint CompareViews(DisplayRect p0, DisplayRect p1);
}
