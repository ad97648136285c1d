/*
 * Represents a page summary as a shell item whose image and texts switch between compact and
 * detailed sources. The isCompact flag chooses whether keys come from the ribbon context's Compact
 * data or from its Details summary keys, and the page resolves the chosen image or text. Activate
 * makes this item the refresher's active item and then refreshes the layout. Static helpers wrap
 * single casts and member reads.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Shell.SummaryItems
{
	internal class SummaryItem : ShellItemBase
	{
		private bool isCompact;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Built like the page item's display string, with a different leading table entry and
			// the page read through Control.Text.
			return (string)JoinParts(new object[] {
			StringTable.Get(204200), (object)PageCount, StringTable.Get(204072), GetControlText(GetOwnerPage(this))});
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Activate()
		{
			// The active item must be set before PerformRefresh so that the refresh lays out
			// against the new item.
			GetRefresher().SetActiveItem(GetItemHandle(GetRibbon().Context));
			RefreshLayout(GetRefresher());
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override bool IsFullView()
		{
			// Reports full view only in the OutlookFull view mode; every other mode returns false.
			return GetRibbon().ViewMode == ShellViewMode.OutlookFull;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Image GetImage(RibbonElementState state)
		{
			// Compact mode takes the image key from the context's Compact data, otherwise from
			// Details.SummaryImage; either key is then resolved by the page.
			return (Image)LoadSummaryImage(base.Page, isCompact ? ((ImageContext)GetCompactContext(GetRibbon().Context)).SummaryImage : GetImageSource(GetSummaryDetails(GetRibbon().Context)));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetShortText()
		{
			// Unlike the page item, there is no null test, so Page must be set before any text is
			// requested.
			return base.Page.ResolveText(isCompact ? GetRibbon().Context.Compact.ShortTextKey : GetRibbon().Context.Details.SummaryTextKey);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetLongText()
		{
			// Compact long text comes from Compact.LongTextKey, detailed long text from
			// Details.SummaryLongTextKey.
			return base.Page.ResolveText(isCompact ? GetCompactLongText(GetRibbon().Context.Compact) : GetRibbon().Context.Details.SummaryLongTextKey);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ShellViewMode GetViewMode(object a)
		{
			return ((IRibbonElement)a).ViewMode;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOwnerPage(object a)
		{
			return ((ShellItemBase)a).Page;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object a)
		{
			return ((Control)a).Text;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object JoinParts(object a)
		{
			return string.Concat((object[])a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ItemHandle GetItemHandle(object a)
		{
			return ((ItemContext)a).Handle;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshLayout(object a)
		{
			((ShellRefresher)a).PerformRefresh();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSummaryDetails(object a)
		{
			return ((ItemContext)a).Details;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ImageHandle GetImageSource(object a)
		{
			return ((PageDetails)a).SummaryImage;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCompactContext(object a)
		{
			return ((ItemContext)a).Compact;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadSummaryImage(object a, ImageHandle b)
		{
			return ((ElementStateSet)a).ResolveImage(b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TextResource GetCompactLongText(object a)
		{
			return ((ImageContext)a).LongTextKey;
		}
	}				//class
}					//namespace
