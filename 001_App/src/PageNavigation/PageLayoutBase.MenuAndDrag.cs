/*
 * Builds and shows a context menu for the page layout, and reorders pages when one page view is
 * dragged over another. RebuildItems fills one reused menu with reset, collapse and per-page
 * toggle items, and their handlers change page hints or visibility and then refresh the layout.
 * HandleItemDrag walks the owner's pages in order, finds the visible view under the drag point and
 * either swaps or moves the dragged page, with moving and moved notifications around the change.
 * RebuildLayout2 then re-docks everything into PageButtons so the new order shows.
 * LayoutPageBounds adjusts the bounds a view proposes while it is resized.
 */
#pragma warning disable 109, 1591

using System.Linq;

namespace PageNavigation
{
	internal abstract partial class PageLayoutBase : App.Core.ComponentBase, QWGYbuQ8J2Xj9E1ePbx.ISeparator
	{
		#region Private Methods
		
		/// <summary>
		/// In design mode nothing is built or shown; otherwise the whole menu is rebuilt from the
		/// current page state each time it opens.
		/// </summary>
		private void RebuildItems(object sender, System.EventArgs e)
		{
			if (GetOwner().IsDesignMode())
			{
				return;
			}
			// The menu from the previous showing is emptied first, so items do not pile up across
			// calls.
			EnsureContextMenu();
			ContextMenuItems.ActionItem resetItem = new ContextMenuItems.ActionItem((string)GetResetText(GetSettings(GetOwner())), HorizontalGripBitmap, new System.EventHandler(ResetSelection));
			ContextMenuItems.ActionItem collapseItem = new ContextMenuItems.ActionItem(GetOwner().Texts.CollapseText, VerticalGripBitmap, new System.EventHandler(UpdateActivePage));
			ContextMenuItems.ActionItem pagesItem = new ContextMenuItems.ActionItem(GetOwner().Texts.PagesText);
			// The page toggle items go into this group, nested under the pages item, rather than
			// into the top-level group.
			MenuGroups.ProviderGroup pageGroup = new MenuGroups.ProviderGroup();
			pagesItem.Items.Add((MenuEntries.ListEntry)pageGroup);
			SetImageTransparentColor(resetItem, GetTransparentColor());
			SetImageTransparentColor(collapseItem, System.Drawing.Color.Magenta);
			resetItem.Enabled = HasVisibleItems();
			SetItemEnabled(collapseItem, HasVisibleDragItem());
			((ToolkitCollections.ItemCollection<MenuEntries.ListEntry>)GetMenuItems(contextMenu)).Add((MenuEntries.ListEntry)new MenuGroups.ProviderGroup(new MenuEntries.ListEntry[] { resetItem, collapseItem, pagesItem }));
			// The pages item is enabled only when at least one page is shown; with three pages and
			// none shown it is disabled.
			int shownCount = 0;
			foreach (DockingPages.Page2 page in (ToolkitCollections.ItemCollection<DockingPages.Page2>)GetPages(GetOwner()))
			{
				// Each item keeps its page in Tag, which OnPageToggleClicked reads back to know
				// which page to toggle.
				ContextMenuItems.ActionItem pageItem = new ContextMenuItems.ActionItem(page.GetText(((DYa3Q3UNdhc8WyJyNOE.ButtonSpec)GetButtonSpec(GetOwner())).TextStyle), page.GetImage(GetOwner().Button.ImageState), new System.EventHandler(OnPageToggleClicked));
				pageItem.Checked = IsPageShown(page);
				if (IsPageShown(page))
				{
					shownCount++;
				}
				pageItem.Tag = page;
				((ToolkitCollections.ItemCollection<MenuEntries.ListEntry>)GetGroupItems(pageGroup)).Add((MenuEntries.ListEntry)pageItem);
			}
			SetItemEnabled(pagesItem, (shownCount > 0));
			// The menu opens 3 pixels right of the hit bounds at their top edge, converted to
			// screen coordinates: bounds with Right 100 and Top 20 give client point (103, 20).
			System.Drawing.Rectangle bounds = GetHitBounds(hitArea, anchorInfo);
			System.Drawing.Point location = GetOwner().PointToScreen(new System.Drawing.Point(bounds.Right + 3, bounds.Top));
			GetOwner().PrepareContextMenu(contextMenu);
			ShowMenu(contextMenu, location);
		}
		
		/// <summary>
		/// Finds the page whose ItemButtons entry is the visible item, by reference, clears its
		/// Collapsed hint and refreshes once; if no item is visible or no page matches, the layout
		/// is not refreshed.
		/// </summary>
		private void ResetSelection(object sender, System.EventArgs e)
		{
			OutlookSummaryViews.SummaryPageView view = FindVisibleItem();
			if (view == null)
			{
				return;
			}
			foreach (DockingPages.Page2 page in ItemButtons.Keys)
			{
				if ((object)ItemButtons[page] != (object)view)
				{
					continue;
				}
				ClearPageHint(page, WBgUjeHveCeLbxXDk2c.HintFlags.Collapsed);
				RefreshLayout(true);
				return;
			}
		}
		
		/// <summary>
		/// Scans the docked controls from last to first and collapses the page of the first visible
		/// full view found in ButtonsByPage; a visible view with no matching page is passed over,
		/// and the layout is refreshed even when nothing was collapsed.
		/// </summary>
		private void UpdateActivePage(object sender, System.EventArgs e)
		{
			foreach (Hosting2.HostControl control in PageButtons.Reverse())
			{
				if (control.Visible && (object)control is OutlookPageViews.FullPageView)
				{
					OutlookPageViews.FullPageView view = (OutlookPageViews.FullPageView)(object)control;
					foreach (DockingPages.Page2 page in ButtonsByPage.Keys)
					{
						if ((object)ButtonsByPage[page] != (object)view)
						{
							continue;
						}
						SetPageHint(page, WBgUjeHveCeLbxXDk2c.HintFlags.Collapsed);
						// The layout is refreshed before returning, so the collapse is shown.
						RefreshLayout(true);
						return;
					}
				}
			}
			RefreshLayout(true);
		}
		
		/// <summary>
		/// The sender must be a menu item whose Tag holds a page, otherwise the casts throw.
		/// </summary>
		private void OnPageToggleClicked(object sender, System.EventArgs e)
		{
			ContextMenuItems.ActionItem item = (ContextMenuItems.ActionItem)sender;
			DockingPages.Page2 page = (DockingPages.Page2)item.Tag;
			SetPageVisible(page, !page.Visible);
		}
		
		/// <summary>
		/// The menu object is created once and reused for later showings.
		/// </summary>
		private void EnsureContextMenu()
		{
			if (contextMenu == null)
			{
				contextMenu = new ContextMenuModel.ProviderMenu();
			}
			contextMenu.Items.Clear();
		}
		
		/// <summary>
		/// Resizing is allowed only when the owner allows it and the view's current page has the
		/// Resizable hint.
		/// </summary>
		private void LayoutPageBounds(object sender, d1TRSRIw8B2fbS0MAeb.PageBoundsEventArgs e)
		{
			OutlookPageViews.FullPageView view = (OutlookPageViews.FullPageView)sender;
			e.SetResizable(GetOwner().AllowResize && ((DockingPages.Page2)GetCurrentPage(view)).HasHint(WBgUjeHveCeLbxXDk2c.HintFlags.Resizable));
			System.Drawing.Rectangle bounds = IntersectBounds(GetProposedBounds(e), PageButtons.ClientRectangle);
			// The proposed bounds are clipped to PageButtons and then grown by 10 pixels on every
			// side.
			bounds.Inflate(new System.Drawing.Size(10, 10));
			e.SetBounds(bounds);
			// The near edge is moved to the content panel's right or bottom, and the size shrinks
			// by the same offset so the far edge stays put: with Y 50, height 200 and panel bottom
			// 80, the offset is 30, giving Y 80 and height 170.
			if (SeparatorOrientation != System.Windows.Forms.Orientation.Horizontal)
			{
				System.Drawing.Rectangle client = contentPanel.ClientRectangle;
				int offset = client.Right - e.GetBounds().X;
				e.SetBounds(new System.Drawing.Rectangle(e.GetBounds().X + offset, GetProposedBounds(e).Y, e.GetBounds().Width - offset, e.GetBounds().Height));
			}
			else
			{
				System.Drawing.Rectangle client = contentPanel.ClientRectangle;
				int offset = client.Bottom - e.GetBounds().Y;
				e.SetBounds(new System.Drawing.Rectangle(GetProposedBounds(e).X, e.GetBounds().Y + offset, e.GetBounds().Width, e.GetBounds().Height - offset));
			}
		}
		
		private void HandleItemDrag(object sender, pLfLp76gyb7btMWOmD0.ItemDragEventArgs e)
		{
			OutlookPageViews.FullPageView draggedView = (OutlookPageViews.FullPageView)sender;
			// Reassigned on every skipped view, so it is true only when the view skipped just
			// before the target is the dragged one, which selects the swap branch.
			bool passedDragged = false;
			foreach (DockingPages.Page2 page in (ToolkitCollections.ItemCollection<DockingPages.Page2>)GetPages(GetOwner()))
			{
				// A page without buttons has no view: it is neither a target nor a view between
				// the dragged one and the target.
				if (!ButtonsByPage.ContainsKey(page))
				{
					continue;
				}
				OutlookPageViews.FullPageView targetView = (OutlookPageViews.FullPageView)(object)ButtonsByPage[page];
				if (!targetView.Visible || !targetView.ClientRectangle.Contains(GetDragLocation(e)) || (object)targetView == (object)draggedView)
				{
					passedDragged = (object)targetView == (object)draggedView;
					continue;
				}
				System.Drawing.Rectangle dropRect = targetView.ClientRectangle;
				if (passedDragged)
				{
					if (SeparatorOrientation == System.Windows.Forms.Orientation.Horizontal)
					{
						// The drop zone is the far part of the target, as tall as the dragged
						// view: a target 120 high and a dragged view 40 high give an offset of 80,
						// so the zone starts 80 down and is 40 high.
						int heightOffset = dropRect.Height - System.Math.Min(dropRect.Height, draggedView.ClientHeight);
						dropRect.Y += heightOffset;
						dropRect.Height -= heightOffset;
					}
					else
					{
						int widthOffset = dropRect.Width - MinSize(dropRect.Width, draggedView.ClientWidth);
						dropRect.X += widthOffset;
						dropRect.Width -= widthOffset;
					}
					if (!dropRect.Contains(GetDragLocation(e)))
					{
						break;
					}
					DockingPages.Page2 sourcePage = GetSeparatorKey(draggedView);
					DockingPages.Page2 targetPage = GetSeparatorKey(targetView);
					MoveEvents.PageMoveEventArgs args = new MoveEvents.PageMoveEventArgs(sourcePage, targetPage, false);
					NotifyPageMoving(GetOwner(), args);
					// A cancelled move leaves the page order unchanged.
					if (IsCancelled(args))
					{
						break;
					}
					GetOwner().Pages.Swap(sourcePage, GetSeparatorKey(targetView));
					// Docking is rebuilt from the new order before layout and repaint, and the
					// moved notification reports the page's new index.
					RebuildLayout2();
					PerformOwnerLayout(GetOwner());
					RefreshOwner(GetOwner());
					GetOwner().OnPageMoved(new ChangedEvents.PageChangedEventArgs(sourcePage, GetOwner().Pages.IndexOf(sourcePage)));
					break;
				}
				else
				{
					// In this branch the drop zone is the near part of the target, sized like the
					// dragged view.
					if (SeparatorOrientation == System.Windows.Forms.Orientation.Horizontal)
					{
						dropRect.Height = MinSize(dropRect.Height, draggedView.ClientHeight);
					}
					else
					{
						dropRect.Width = System.Math.Min(dropRect.Width, GetViewWidth(draggedView));
					}
					if (!dropRect.Contains(GetDragLocation(e)))
					{
						break;
					}
					DockingPages.Page2 movedPage = GetSeparatorKey(draggedView);
					DockingPages.Page2 targetPage = (DockingPages.Page2)GetPageForView(this, targetView);
					MoveEvents.PageMoveEventArgs args = new MoveEvents.PageMoveEventArgs(movedPage, targetPage, true);
					GetOwner().OnPageMoving(args);
					if (args.Cancel)
					{
						break;
					}
					((ToolkitCollections.ItemCollection<DockingPages.Page2>)GetPages(GetOwner())).MoveTo(movedPage, GetSeparatorKey(targetView));
					RebuildLayout2();
					GetOwner().PerformLayout();
					GetOwner().Refresh();
					NotifyPageMoved(GetOwner(), new ChangedEvents.PageChangedEventArgs(movedPage, GetOwner().Pages.IndexOf(movedPage)));
					break;
				}
			}
		}
		
		/// <summary>
		/// Docks the content item, the content panel and then each page's entry and view, in page
		/// order, after clearing PageButtons, so the docked order follows the owner's page
		/// collection; vertical settings dock to the bottom, anything else to the right.
		/// </summary>
		private void RebuildLayout2()
		{
			ResolveSplitterPosition();
			System.Windows.Forms.Orientation orientation = GetOrientation(GetSettings(GetOwner()));
			ixiZRRWIHRK92gTawc9.ArrangeMode mode;
			if (orientation == System.Windows.Forms.Orientation.Vertical)
			{
				mode = ixiZRRWIHRK92gTawc9.ArrangeMode.Bottom;
			}
			else
			{
				mode = ixiZRRWIHRK92gTawc9.ArrangeMode.Right;
			}
			PageButtons.Clear();
			AddToPanel(PageButtons, contentItem, mode);
			AddToPanel(PageButtons, contentPanel, mode);
			foreach (DockingPages.Page2 page in (ToolkitCollections.ItemCollection<DockingPages.Page2>)GetPages(GetOwner()))
			{
				// Pages added while autoSizeHooked was not set have no buttons to dock.
				if (!ButtonsByPage.ContainsKey(page))
				{
					continue;
				}
				OutlookPageViews.FullPageView view = (OutlookPageViews.FullPageView)(object)ButtonsByPage[page];
				U58s3OfgGE53I9EqQPW1.PageEntry entry = buttonMap[page];
				AddToPanel(PageButtons, entry, mode);
				PageButtons.AddWithDock(view, mode);
			}
		}
		
		protected PageLayoutBase() : base()
		{
		}
		
		#endregion
		
		/// <summary>
		/// Returns the named manifest resource stream from the assembly passed in a, with the name
		/// passed in b.
		/// </summary>
		internal static object GetResourceStream(object a, object b)
		{
			return (a as System.Reflection.Assembly).GetManifestResourceStream(b as string);
		}
		
		/// <summary>
		/// The orientation comes from the settings object, which is cast to Column2.
		/// </summary>
		internal static System.Windows.Forms.Orientation GetOrientation(object a)
		{
			return (a as DLOkGwcBuglKw8afggZ.Column2).Orientation;
		}
	}
}
