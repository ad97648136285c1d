using System.Runtime.CompilerServices;

// Token: 0x02000172 RID: 370
public interface IZoomable
{
	// Token: 0x060011B0 RID: 4528
	[SpecialName]
	float get_Zoom();

	// Token: 0x060011B1 RID: 4529
	[SpecialName]
	int get_Steps();

	// Token: 0x060011B2 RID: 4530
	void set_Zoom(float p0);

	// Token: 0x060011B3 RID: 4531
	void Reset();

	// Token: 0x060011B4 RID: 4532
	void ZoomBy(float p0);
}
