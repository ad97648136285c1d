// Token: 0x02000157 RID: 343
public interface ITextTransform
{
	// Token: 0x0600114F RID: 4431
	string Encode(string p0);

	// Token: 0x06001150 RID: 4432
	string Decode(string p0);
}
