using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

// Token: 0x02000035 RID: 53
[StructLayout(LayoutKind.Sequential)]
internal struct ConnectionInfo
{
	// Token: 0x04000186 RID: 390
	public uint Flags;

	// Token: 0x04000187 RID: 391
	public int Port;

	// Token: 0x04000188 RID: 392
	public string Host;

	// Token: 0x04000189 RID: 393
	public string UserName;

	// Token: 0x0400018A RID: 394
	public string Password;

	// Token: 0x0400018B RID: 395
	public string DatabaseName;
}
