using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;
using ComItemCollections;

// Token: 0x0200035C RID: 860
[ComImport]
[Guid("C9DA11BC-32D4-425E-A91F-7E0939C39251")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IDocumentView
{
	// Token: 0x06003640 RID: 13888
	ItemCollection Navigate(DisplayRect p0);

	// Token: 0x06003641 RID: 13889
	NavigationHistory GetHistory();

	// Token: 0x06003642 RID: 13890
	ComFloatMetrics.IFloatMetrics GetLocation();

	// Token: 0x06003643 RID: 13891
	int GetOffsetX();

	// Token: 0x06003644 RID: 13892
	void SetOffsetX(int p0);

	// Token: 0x06003645 RID: 13893
	int GetOffsetY();

	// Token: 0x06003646 RID: 13894
	void SetOffsetY(int p0);

	// Token: 0x06003647 RID: 13895
	int GetZoomLevel();

	// Token: 0x06003648 RID: 13896
	int GetScrollX();

	// Token: 0x06003649 RID: 13897
	int GetScrollY();

	// Token: 0x0600364A RID: 13898
	int GetMarginLeft();

	// Token: 0x0600364B RID: 13899
	int GetMarginTop();

	// Token: 0x0600364C RID: 13900
	int GetFlags();

	// Token: 0x0600364D RID: 13901
	ShellViewInterop.IWindowBase GetPrimaryElement();

	// Token: 0x0600364E RID: 13902
	ShellViewInterop.IWindowBase GetSecondaryElement();

	// Token: 0x0600364F RID: 13903
	ShellViewInterop.IWindowBase GetFocusedElement();

	// Token: 0x06003650 RID: 13904
	ShellViewInterop.IWindowBase GetRootElement();

	// Token: 0x06003651 RID: 13905
	int GetState();

	// Token: 0x06003652 RID: 13906
	ItemCollection GetCurrentLocation();

	// Token: 0x06003653 RID: 13907
	ComHandleTable.IHandleTable GetDocumentSource();

	// Token: 0x06003654 RID: 13908
	bool ContainsElement(DisplayRect p0);
}
