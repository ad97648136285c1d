/*
 * Lays out a host's control off-screen: the control keeps this control's client size but is placed
 * far outside the visible area, and no preferred size is reported.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace Host.Controls
{
	internal partial class ContentHost : App.Layout.LayoutControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ContentHost(Hosting.HostControl host)
		{
			this.zGdiANQChWwIMTyq2tdY(this);
			this.host = host;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return Resources2.ResourceStrings.GetString2(238044) + this.eBq0y6nH1qM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Size GetPreferredSize(LayoutEngine.LayoutContext context)
		{
			return Size.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Layout(LayoutEngine.LayoutContext context)
		{
			this.ClientRectangle = context.YHbqDUvIfyB();
			// The client rectangle is updated even when placement is skipped.
			if (context.TkHqDeN0aKn().Se2qsaEsdkh() || !this.host.nvb0w1aqsKZ() || this.host.a230wqto8qZ())
			{
				return;
			}
			((Control)this.host.u7U0FE2gDwE).SetBounds(OffscreenPosition, OffscreenPosition, this.ClientWidth, this.ClientHeight);
		}

		/// <summary>
		/// Used for X and Y alike: a 200x100 client puts the control at (1000000, 1000000), sized
		/// 200x100.
		/// </summary>
		private static readonly int OffscreenPosition = 1000000;

		private Hosting.HostControl host;
	}
}
