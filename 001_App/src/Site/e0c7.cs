using System.CodeDom.Compiler;
using Microsoft.VisualBasic.CompilerServices;

namespace Site
{
	// Token: 0x0200031B RID: 795
	// (Invoke) Token: 0x06003419 RID: 13337
	public delegate void StyleOwner(object sender, Ui.Layout.BoundsEventArgs e);
}
