using System.CodeDom;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

// Token: 0x02000031 RID: 49
public interface GridCell : Ui.Contract.IStyledControl
{
	// Token: 0x06000216 RID: 534
	void Attach(Grid.Painting.CellPaintEventArgs p0);

	// Token: 0x06000217 RID: 535
	void OnGotFocus(CellControlEvents.CellControlEventArgs p0);

	// Token: 0x06000218 RID: 536
	void OnLostFocus(CellControlEvents.CellControlEventArgs p0);

	// Token: 0x06000219 RID: 537
	void OnKeyDown(CellKeyEvents.CellKeyEventArgs p0);

	// Token: 0x0600021A RID: 538
	void OnKeyUp(CellKeyEvents.CellKeyEventArgs p0);

	// Token: 0x0600021B RID: 539
	void OnMouseEnter(CellMouseEvents.CellMouseEventArgs p0);

	// Token: 0x0600021C RID: 540
	void OnMouseLeave(CellMouseEvents.CellMouseEventArgs p0);

	// Token: 0x0600021D RID: 541
	void OnMouseUp(CellMouseEvents.CellMouseEventArgs p0);

	// Token: 0x0600021E RID: 542
	void OnMouseDown(CellMouseEvents.CellMouseEventArgs p0);

	// Token: 0x0600021F RID: 543
	void OnMouseMove(CellMouseEvents.CellMouseEventArgs p0);

	// Token: 0x06000220 RID: 544
	void OnClick(CellMouseEvents.CellMouseEventArgs p0);

	// Token: 0x06000221 RID: 545
	void OnDoubleClick(CellMouseEvents.CellMouseEventArgs p0);
}
