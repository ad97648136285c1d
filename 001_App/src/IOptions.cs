using System;
using System.Runtime.InteropServices;
using BrowserEngineStrings;

// Token: 0x0200033E RID: 830
[ComImport]
[Guid("c8c0a080-0868-11d3-915f-d9d889d48e3c")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IOptions
{
	// Token: 0x060034F9 RID: 13561
	void SetBufferSize(DisplayRect p0);

	// Token: 0x060034FA RID: 13562
	void SetMetadata(MimeText p0);

	// Token: 0x060034FB RID: 13563
	void Lock();

	// Token: 0x060034FC RID: 13564
	void SetRange(uint p0, uint p1);

	// Token: 0x060034FD RID: 13565
	void SetAccess(DisplayRect p0);

	// Token: 0x060034FE RID: 13566
	void SetSecurity(DisplayRect p0);

	// Token: 0x060034FF RID: 13567
	void SetAttributes(MimeText p0);

	// Token: 0x06003500 RID: 13568
	void SetTimestamps(MimeText p0);

	// Token: 0x06003501 RID: 13569
	void CopyTo(IOptions p0, DisplayRect p1);

	// Token: 0x06003502 RID: 13570
	void CopyBlock(IOptions p0, MimeText p1);

	// Token: 0x06003503 RID: 13571
	void CopyRange(IOptions p0, DisplayRect p1);

	// Token: 0x06003504 RID: 13572
	void MoveBlock(IOptions p0, MimeText p1);

	// Token: 0x06003505 RID: 13573
	void MoveRange(IOptions p0, DisplayRect p1);

	// Token: 0x06003506 RID: 13574
	void ExchangeBlock(IOptions p0, MimeText p1);

	// Token: 0x06003507 RID: 13575
	void Remove(bool p0);

	// Token: 0x06003508 RID: 13576
	uint GetLowPart();

	// Token: 0x06003509 RID: 13577
	void SetLowPart(uint p0);

	// Token: 0x0600350A RID: 13578
	uint GetHighPart();

	// Token: 0x0600350B RID: 13579
	void SetHighPart(uint p0);

	// Token: 0x0600350C RID: 13580
	long GetPosition();

	// Token: 0x0600350D RID: 13581
	void SetPosition(long p0);

	// Token: 0x0600350E RID: 13582
	long GetLength();

	// Token: 0x0600350F RID: 13583
	void SetLength(long p0);

	// Token: 0x06003510 RID: 13584
	long GetCapacity();

	// Token: 0x06003511 RID: 13585
	void SetCapacity(long p0);

	// Token: 0x06003512 RID: 13586
	long GetCursor();

	// Token: 0x06003513 RID: 13587
	void SetCursor(DisplayRect p0);

	// Token: 0x06003514 RID: 13588
	void SetTarget(MimeText p0);

	// Token: 0x06003515 RID: 13589
	void SetSource(DisplayRect p0);

	// Token: 0x06003516 RID: 13590
	void SetOwner(MimeText p0);

	// Token: 0x06003517 RID: 13591
	bool IsReadable();

	// Token: 0x06003518 RID: 13592
	bool IsWritable();

	// Token: 0x06003519 RID: 13593
	bool IsSeekable();

	// Token: 0x0600351A RID: 13594
	bool IsLocked();

	// Token: 0x0600351B RID: 13595
	bool IsDirty();

	// Token: 0x0600351C RID: 13596
	bool IsOpen();

	// Token: 0x0600351D RID: 13597
	bool IsEmpty();

	// Token: 0x0600351E RID: 13598
	bool IsValid();

	// Token: 0x0600351F RID: 13599
	bool IsVisible();

	// Token: 0x06003520 RID: 13600
	void SetExtent(uint p0, uint p1);

	// Token: 0x06003521 RID: 13601
	IOptions Clone();

	// Token: 0x06003522 RID: 13602
	bool Equals(IOptions p0);

	// Token: 0x06003523 RID: 13603
	bool Contains(IOptions p0, bool p1);

	// Token: 0x06003524 RID: 13604
	IOptions Duplicate();

	// Token: 0x06003525 RID: 13605
	HandleSourceInterop.IDocShellEnumerator GetStatistics();
}
