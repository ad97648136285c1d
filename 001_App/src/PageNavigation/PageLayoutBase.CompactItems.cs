/*
 * Keeps a compact row of per-page item buttons in step with the full-size page buttons held in
 * ButtonsByPage and buttonMap. RefreshPageVisibility and IsItemVisibleWithin keep the two sets
 * complementary: a page's compact item in ItemButtons shows only while its full button is hidden
 * and uA5WtcRivLC is set. CreateNavigationBar creates changeNotifier, buttonHost and Panels, so it
 * must run before the drag overrides, SubscribeToPages and the item methods that use Panels.
 * CreatePageItem registers each new item in ItemButtons, and InsertPageItem later places
 * registered items into Panels.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Core;
using LayoutPanels;
using OutlookSummaryViews;
using DockingPages;
using TextDrawing;
using ixiZRRWIHRK92gTawc9;

namespace PageNavigation {
	abstract partial class PageLayoutBase:ComponentBase,QWGYbuQ8J2Xj9E1ePbx.ISeparator {

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override PHK2oWWRQMucYlXCZpk.HitInfo qcvWePDIR1P(RbhSU0ufOwk3QV9RFFR.DragInfo info) {
			// The info returned by changeNotifier replaces the caller's value before the base hit
			// test sees it.
			info=changeNotifier.JQj07Xpi7CM(info);
			return base.qcvWePDIR1P(info);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void InsertItem(RbhSU0ufOwk3QV9RFFR.DragInfo info,Page2 page) {
			info=FindItem(changeNotifier,info);
			base.InsertItem(info,page);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetVisibleLabel() {
			string ret;
			ret=string.Empty;
			if(ItemButtons!=null) {
				// Appends one resource string per page that has an item, chosen by that item's
				// Visible state; pages with no entry add nothing, and a null ItemButtons gives an
				// empty string.
				foreach(Page2 p in Flc013haJPY().Pages)
					if(ItemButtons.ContainsKey(p))
						ret+=ItemButtons[p].Visible?Resources2.ResourceStrings.GetString2(180754):Resources2.ResourceStrings.GetString2(236804);
			}
			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshPageVisibility() {
			bool visible;
			if(ButtonsByPage!=null&&ItemButtons!=null)
				foreach(Page2 p in Flc013haJPY().Pages) {
					if(ButtonsByPage.ContainsKey(p)) {
						// A full button shows only for a page that is tracked and not flagged as
						// docked.
						visible=IsTracking(p)&&!p.vB5Wt8yHV8K(WBgUjeHveCeLbxXDk2c.HintFlags.Docked);
						ButtonsByPage[p].Visible=visible;
						// buttonMap is indexed without a check, so it must hold every page that
						// ButtonsByPage holds.
						buttonMap[p].Visible=visible;
						// The compact item takes the opposite state, and only when uA5WtcRivLC is
						// set.
						if(ItemButtons.ContainsKey(p))
							ItemButtons[p].Visible=p.uA5WtcRivLC&&!visible;
					}
				}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsItemVisibleWithin(int height) {
			bool ret;
			int index;
			Page2 page;
			ret=false;
			// A height of zero or less collapses nothing and returns false.
			if(ButtonsByPage!=null&&ItemButtons!=null&&height>0) {
				// Walks from the last page backwards, so trailing pages collapse into compact
				// items first.
				index=Flc013haJPY().Pages.Count-1;
				while(index>=0) {
					page=Flc013haJPY().Pages[index];
					if(page.uA5WtcRivLC&&ButtonsByPage.ContainsKey(page)&&ButtonsByPage[page].Visible) {
						ret=true;
						ButtonsByPage[page].Visible=false;
						SetVisible(buttonMap[page],false);
						SetVisible(ItemButtons[page],true);
						// Example: with height 50 and each collapsed page freeing 20+10, the first
						// collapse leaves 20 and the second leaves -10, so the loop stops after
						// two pages.
						height-=ButtonsByPage[page].ClientHeight+buttonMap[page].ClientHeight;
						if(height<=0)
							break;
					}
					index--;
				}
			}
			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual Hosting2.HostControl CreateNavigationBar() {
			a6F21UffmKbsDlenasSr.SpacerItem spacer;
			// Auto-sizing stays suspended while AutoSize is off.
			autoSizeBinding.SetSuspended(!Flc013haJPY().AutoSize);
			changeNotifier=new BinningViews.zEeiyCHREreUaGyTewp(Flc013haJPY(),TsT01z0ckjR(),XTl0sPbpnnd());
			buttonHost=(ItemModel.EdgeSpacing)ProvideItem(changeNotifier,InvokeGetView(this));
			Panels=new DockLayoutPanel();
			SetSelectable(Panels,true);
			Panels.Orientation=GetOrientation(pQA0e1n8KqyJ3KblPtig(Flc013haJPY()))==Orientation.Vertical?BarOrientation.Vertical:BarOrientation.Horizontal;
			// A hidden 18-pixel spacer is docked at the bottom of Panels.
			spacer=new a6F21UffmKbsDlenasSr.SpacerItem(0,18);
			SetVisible(spacer,false);
			Panels.AddWithDock(spacer,ArrangeMode.Bottom);
			backButton=new ItemModel.EdgeSpacing(
				(BackgroundProperties.IBackgroundStyle)((U3kLWlUmrpIXBbBFjWK.SourceHolder)GetHeaderGroup(GetDataSource(Flc013haJPY()))).j1QsT81I04E.Back,
				(lmfQ1MjPBWJFOOjac78.SeparatorInfo)((ElementSettings.BackNavigation)GetSourceHolder(((zHq64cUK4JihjFSDpRs.ContentHostCast)GetDataSource(Flc013haJPY())).HeaderGroup)).AtRIyPsSGmA,
				(QhZPATASdIjWEGIgNCZ.IMetricsProvider)((U3kLWlUmrpIXBbBFjWK.SourceHolder)GetHeaderGroup(Flc013haJPY().a8S0FW6sC0T)).j1QsT81I04E,
				L6j0sL5ieiJno3jo2A5.BoolMetricKind.Default,
				InclSp5TbsVEIkyjvv3.BarDockPosition.Top,
				Flc013haJPY().iRX0F0YyOo0.Orientation==Orientation.Vertical?BarOrientation.Vertical:BarOrientation.Horizontal);
			backButton.CjLqI8VllI5(Panels,ArrangeMode.Fill);
			// Index 0 puts the back button ahead of every other item; its dock side then follows
			// the orientation, top when vertical, left otherwise.
			buttonHost.Insert(0,backButton);
			buttonHost.GUBqISpZbvI(backButton,GetOrientation(Flc013haJPY().iRX0F0YyOo0)==Orientation.Vertical?ArrangeMode.Top:ArrangeMode.Left);
			ConfigureToolBar(PageButtons);
			return buttonHost;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void ConfigureToolBar(DockLayoutPanel panel) {
			panel.AddWithDock(autoSizeBinding,ArrangeMode.Fill);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual SummaryPageView CreatePageItem(Page2 p,BarOrientation orientation,ArrangeMode mode) {
			SummaryPageView ret;
			ret=new SummaryPageView(Flc013haJPY(),p,orientation);
			ret.weuWTsXLqhE=XTl0sPbpnnd();
			// ButtonsByPage must already contain p, so full buttons have to exist before compact
			// items are created.
			ret.Visible=p.uA5WtcRivLC&&!IsVisible(ButtonsByPage[p]);
			ret.Enabled=IsEnabled(p);
			ret.Checked=Flc013haJPY().ibl0q4RO8w4==p;
			ItemButtons.Add(p,(a3Vf89uYJ143BfmSBMp.PageHost)ret);
			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void InsertPageItem(Page2 page,BarOrientation orientation,ref int index) {
			a3Vf89uYJ143BfmSBMp.PageHost item;
			if(!ItemButtons.ContainsKey(page))
				return;
			item=ItemButtons[page];
			// The cast to object makes this a reference comparison between the binding source and
			// the page.
			item.Checked=GetBindingSource(Flc013haJPY())==(object)page;
			SetOrientation(item,orientation);
			item.snfWTSGDHqk(IsFocused()&&Flc013haJPY().ibl0q4RO8w4==page);
			// The caller's index advances, so consecutive calls place items side by side: index 3
			// puts this item at 3 and leaves 4 for the next.
			Panels.Insert(index++,item);
			Panels.SetDockSide(item,ArrangeMode.Left);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual bool HasVisibleItems() {
			bool ret;
			ret=false;
			// Stops at the first visible SummaryPageView in Panels order.
			foreach(Hosting2.HostControl item in Panels)
				if(IsVisible(item)&&item is SummaryPageView) {
					ret=true;
					break;
				}
			return ret;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual SummaryPageView FindVisibleItem() {
			SummaryPageView view;
			foreach(Hosting2.HostControl item in Panels)
				if(IsVisible(item)&&item is SummaryPageView) {
					view=(SummaryPageView)item;
					return view;
				}
			// Null when Panels holds no visible SummaryPageView.
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void SubscribeToPages() {
			Flc013haJPY().Pages.Inserted+=OnPageAdded;
			Flc013haJPY().Pages.Removed+=OnPageRemoved;
			// Clearing the page list is routed to OnParentResize rather than to the per-page
			// removal handler.
			Flc013haJPY().Pages.Cleared+=OnParentResize;
			autoSizeHooked=true;
			// Needs changeNotifier, which CreateNavigationBar creates.
			changeNotifier.iT007nYmXfn();
			ProcessNavigation(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnPageChanged(Page2 p) {
		}
	}
}
