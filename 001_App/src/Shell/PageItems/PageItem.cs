/*
 * Represents a page as a shell item and keeps its five state painters (disabled, normal, tracking,
 * pressed, checked) in step with the page assigned to it. When a page is set, the painters take
 * their backgrounds and contents or borders from that page's state sets; when it is cleared, they
 * fall back to the ribbon's host states. Image and text lookups resolve through the page using
 * keys from the ribbon context's details, with null or empty results when no page is present. A
 * page watcher built in CreateWatcher forwards its PageChanged event to the ribbon. Static helpers
 * at the end each do one cast and one member access.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Shell.PageItems
{
	internal class PageItem : ShellItemBase
	{
		private PageWatcher watcher;
		private EventHandler pageChangedHandler;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			// Joins two string table entries with the page count and the page's own Text into one
			// display string; the page is not null-checked here.
			return string.Concat(new object[] { StringTable.Get(204022), GetPageCount(this), StringTable.Get(204072), Page.Text });
		}
		
		public override ElementStateSet Page
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The base setter runs first so that the reads of base.Page below see the new
				// value.
				base.Page = value;
				if (base.Page != null)
				{
					// Disabled and normal painters pair the common background with each state's
					// content; the other three pair a background with a state border.
					disabledPainter.Update(((StateHolder)GetPageTarget(base.Page)).Back, ((ItemContainer)GetDisabledState(base.Page)).Content);
					normalPainter.Update((IAppearance)GetStateValue(base.Page.StateCommon), ((ElementStateSet)GetPage(this)).StateNormal.Content);
					PaintPart(trackingPainter, base.Page.StateCommon.Back, base.Page.StateTracking.Border);
					PaintPart(pressedPainter, GetStateValue(base.Page.StateCommon), base.Page.StatePressed.Border);
					PaintPart(checkedPainter, base.Page.StateCommon.Back, ((ElementStateSet)GetPage(this)).StateChecked.Border);
					// Returning here skips the host fallback below, so exactly one of the two
					// painter sets is applied per assignment.
					return;
				}
				// No page: every painter is rebuilt from the ribbon's host states, with
				// HostStateDisabled, HostStateNormal, HostStateTracking, HostStatePressed and
				// HostStateChecked each supplying one painter's second appearance.
				disabledPainter.Update(GetRibbon().HostStateCommon.Back, ((ItemContainer)GetHostIconSize(GetRibbon())).Content);
				normalPainter.Update(GetRibbon().HostStateCommon.Back, ((ItemContainer)GetHostPalette(GetRibbon())).Content);
				PaintPart(trackingPainter, GetRibbon().HostStateCommon.Back, GetRibbon().HostStateTracking.Border);
				PaintPart(pressedPainter, GetStateValue(GetRibbon().HostStateCommon), ((ItemStyle)GetHostLayout(GetRibbon())).Border);
				PaintPart(checkedPainter, GetStateValue(GetRibbon().HostStateCommon), GetRibbon().HostStateChecked.Border);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public override bool IsFullView()
		{
			return false;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Image GetImage(RibbonElementState state)
		{
			// Without a page there is nothing to resolve the context's detail image against, so
			// null is returned.
			if (GetPage(this) != null)
				return (Image)LoadImage(GetPage(this), GetRibbon().Context.Details.Image);
			return null;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetShortText()
		{
			// The short text key comes from the ribbon context's details; a missing page yields an
			// empty string.
			if (base.Page != null)
				return (string)GetText(base.Page, GetTextKey(GetRibbon().Context.Details));
			return string.Empty;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string GetLongText()
		{
			if (GetPage(this) != null)
				return (string)GetText(GetPage(this), ((PageDetails)GetItemDetails(GetContext(GetRibbon()))).LongTextKey);
			return string.Empty;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override WatchHandle CreateWatcher()
		{
			// The field keeps the watcher so that OnPageReset can refresh it later; until this
			// method runs the field is null.
			watcher = new PageWatcher(this, new HostContext(OnNeedPaint));
			AddPageChanged(watcher, new EventHandler(OnWatcherPageChanged));
			return watcher;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnWatcherPageChanged(object sender, EventArgs e)
		{
			// Hands the ribbon the current page, this item and the stored handler so that the
			// ribbon raises the page change.
			GetRibbon().RaisePageChanged(base.Page, this, pageChangedHandler);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPageReset(object sender, EventArgs e)
		{
			watcher.Refresh();
		}
		
		/// <summary>
		/// Each helper below performs a single cast and returns one member; passing an object of
		/// another type throws InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPaintBrushValue(object a)
		{
			return ((ItemContainer)a).Content;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostStyle(object a)
		{
			return ((IRibbonElement)a).HostStateChecked;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPageCount(object a)
		{
			return ((PageCounts)a).PageCount;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPageTarget(object a)
		{
			return ((ElementStateSet)a).StateCommon;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDisabledState(object a)
		{
			return ((ElementStateSet)a).StateDisabled;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStateValue(object a)
		{
			return ((StateHolder)a).Back;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPage(object a)
		{
			return ((ShellItemBase)a).Page;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PaintPart(object a, object b, object c)
		{
			((ShellPainter)a).Update((IAppearance)b, (IAppearance)c);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostIconSize(object a)
		{
			return ((IRibbonElement)a).HostStateDisabled;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostPalette(object a)
		{
			return ((IRibbonElement)a).HostStateNormal;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHostLayout(object a)
		{
			return ((IRibbonElement)a).HostStatePressed;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadImage(object a, ImageHandle b)
		{
			return ((ElementStateSet)a).ResolveImage(b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TextResource GetTextKey(object a)
		{
			return ((PageDetails)a).TextKey;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object a, TextResource b)
		{
			return ((ElementStateSet)a).ResolveText(b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetContext(object a)
		{
			return ((IRibbonElement)a).Context;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItemDetails(object a)
		{
			return ((ItemContext)a).Details;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddPageChanged(object a, object b)
		{
			((PageWatcher)a).PageChanged += (EventHandler)b;
		}
	}        //class
}            //namespace
