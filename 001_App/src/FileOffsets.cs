// Token: 0x0200015A RID: 346
internal struct FileOffsets
{
	// Token: 0x04000A34 RID: 2612
	public long Offset;
}
