using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using DomEvents;

// Token: 0x0200034F RID: 847
[ComImport]
[Guid("ff751edc-8b02-aae7-0010-8301838a3123")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IWindowFrameBase : IFrameBase, Interop.Element.IElementState
{
	// Token: 0x06003558 RID: 13656
	void Apply(DisplayRect p0);

	// Token: 0x06003559 RID: 13657
	IEventTarget GetPrevious();

	// Token: 0x0600355A RID: 13658
	IEventTarget GetNext();

	// Token: 0x0600355B RID: 13659
	ushort GetFlags();

	// Token: 0x0600355C RID: 13660
	bool IsEnabled();

	// Token: 0x0600355D RID: 13661
	bool IsHidden();

	// Token: 0x0600355E RID: 13662
	ulong GetHandle();

	// Token: 0x0600355F RID: 13663
	void Begin();

	// Token: 0x06003560 RID: 13664
	void End();

	// Token: 0x06003561 RID: 13665
	void SetState(MimeText p0, bool p1, bool p2);

	// Token: 0x06003562 RID: 13666
	IntPtr GetView();

	// Token: 0x06003563 RID: 13667
	int GetMode();

	// Token: 0x06003564 RID: 13668
	void Render(DisplayRect p0, bool p1, bool p2, IntPtr p3, int p4);

	// Token: 0x06003565 RID: 13669
	int GetWidth();

	// Token: 0x06003566 RID: 13670
	int GetHeight();

	// Token: 0x06003567 RID: 13671
	int GetX();

	// Token: 0x06003568 RID: 13672
	int GetY();

	// Token: 0x06003569 RID: 13673
	bool IsMinimized();

	// Token: 0x0600356A RID: 13674
	bool IsMaximized();

	// Token: 0x0600356B RID: 13675
	bool IsResizable();

	// Token: 0x0600356C RID: 13676
	int GetZOrder();

	// Token: 0x0600356D RID: 13677
	ushort GetStyle();

	// Token: 0x0600356E RID: 13678
	IEventTarget GetBounds();

	// Token: 0x0600356F RID: 13679
	void SetBounds(DisplayRect p0, bool p1, bool p2, IntPtr p3, int p4, int p5, int p6, int p7, int p8, bool p9, bool p10, bool p11, bool p12, ushort p13, IEventTarget p14);
}
