/*
 * Sizes and places a host's page area: the preferred size comes from the current page, and layout
 * spreads the host's control over the client rectangle with the current page filling it.
 * SetSuspended picks between the page's minimum size and its preferred size.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace Paging.Controls
{
	internal class PagedPanel : App.Layout.LayoutControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return Resources2.ResourceStrings.GetString2(238086) + this.eBq0y6nH1qM;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSuspended(bool suspended)
		{
			this.suspended = suspended;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Size GetPreferredSize(LayoutEngine.LayoutContext context)
		{
			Size result = Size.Empty;
			// While suspended, the page's MinimumSize is reported instead of asking the page to
			// measure itself; without a current page the result stays Size.Empty.
			if (this.suspended)
			{
				if (this.host.ibl0q4RO8w4 != null)
				{
					result = ((Control)this.host.ibl0q4RO8w4).MinimumSize;
				}
			}
			else if (this.host.ibl0q4RO8w4 != null)
			{
				result = this.host.ibl0q4RO8w4.GetPreferredSize(Size.Empty);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Layout(LayoutEngine.LayoutContext context)
		{
			this.ClientRectangle = context.YHbqDUvIfyB();
			if (context.TkHqDeN0aKn().Se2qsaEsdkh() || !this.host.nvb0w1aqsKZ())
			{
				return;
			}
			if (this.host.a230wqto8qZ())
			{
				return;
			}
			this.host.u7U0FE2gDwE.SetBounds(this.ClientLocation.X, this.ClientLocation.Y, this.ClientWidth, this.ClientHeight);
			if (this.host.ibl0q4RO8w4 == null)
			{
				return;
			}
			foreach (var page in this.host.Pages)
			{
				if (page != this.host.ibl0q4RO8w4)
				{
					continue;
				}
				((Control)page).SetBounds(0, 0, this.ClientWidth, this.ClientHeight);
				this.host.u7U0FE2gDwE.Controls.SetChildIndex((Control)this.host.ibl0q4RO8w4, 0);
				this.host.u7U0FE2gDwE.Controls.SetChildIndex((Control)this.host.ibl0q4RO8w4, 0);
			}
		}

		private Hosting.HostControl host;

		private bool suspended;
	}
}
