// Token: 0x020000F9 RID: 249
internal struct ScaleSettings
{
	// Token: 0x04000693 RID: 1683
	public float Factor;
}
