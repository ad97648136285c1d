/*
 * Builds, lays out, wires up and tears down the per-page buttons of a page layout. BuildButtons
 * docks a header entry and a content panel into PageButtons, then for each page a separator
 * PageEntry followed by a FullPageView, recording them in ButtonsByPage and buttonMap under the
 * same page. ReleaseButtons reverses this, unhooking the drag handlers before it disposes each
 * button. FindButtonForPage scans visible summary views and then visible page buttons in reverse,
 * returning the first usable page after the given one. AttachControllers relies on contentPanel
 * from BuildButtons, and CreateToolbar builds the item list and the hit area.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Core;
using LayoutPanels;
using OutlookPageViews;
using OutlookSummaryViews;
using Rendering;
using Rendering.Borders;

namespace PageNavigation
{
    internal abstract partial class PageLayoutBase : ComponentBase, ISeparator
    {
        /// <summary>
        /// Looks for the page that follows the given one in reverse order. The found flag carries
        /// over from the summary-panel loop into the button loop, so a match among Panels lets the
        /// button scan return its first eligible page. Returns null when the page is never seen or
        /// no later visible, activatable, enabled page exists. For example, with reversed buttons
        /// A, B (the given page), C (disabled), D, the method returns D.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Page2 FindButtonForPage(Page2 page)
        {
            bool found = false;
            foreach (Hosting2.HostControl control in Panels.Reverse())
            {
                if (control is SummaryPageView)
                {
                    var summaryView = (SummaryPageView)control;
                    if (IsVisible(summaryView))
                    {
                        if (!found)
                        {
                            // The object casts force a reference comparison. The matched page
                            // itself is never returned, only a page after it.
                            found = (object)summaryView.Page == (object)page;
                        }
                        else if (summaryView.Page.CanActivate && summaryView.Page.Enabled)
                        {
                            // Summary views test Page.Enabled directly, while the button loop
                            // below uses IsEnabled.
                            return summaryView.Page;
                        }
                    }
                }
            }

            foreach (Hosting2.HostControl control in PageButtons.Reverse())
            {
                if (control is FullPageView)
                {
                    var fullView = (FullPageView)control;
                    if (fullView.Visible)
                    {
                        if (found)
                        {
                            if (fullView.Page.CanActivate && IsEnabled(fullView.Page)) return fullView.Page;
                        }
                        else found = (object)fullView.Page == (object)page;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces ButtonsByPage and buttonMap with new collections, so any earlier buttons must
        /// be released through ReleaseButtons. Each page's separator entry is docked just before
        /// its button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuildButtons()
        {
            ButtonsByPage = new ContainerHost.ItemControl();
            buttonMap = new PageLayoutBase.ButtonLookup();
            BarOrientation barOrientation = ResolveSplitterPosition();
            ArrangeMode arrangeMode;
            System.Windows.Forms.Orientation buttonOrientation;
            {
                System.Windows.Forms.Orientation hostOrientation = ((Column2)GetLayoutOptions(GetHost())).Orientation;
                // Buttons run across the host. A vertical host gets horizontal buttons docked at
                // the top; any other orientation gets vertical buttons docked at the left.
                buttonOrientation = hostOrientation == System.Windows.Forms.Orientation.Vertical ? System.Windows.Forms.Orientation.Horizontal : System.Windows.Forms.Orientation.Vertical;
                arrangeMode = hostOrientation == System.Windows.Forms.Orientation.Vertical ? ArrangeMode.Top : ArrangeMode.Left;
            }

            // The separator style comes from the active item's caption when the host is enabled,
            // and otherwise from the selected item's caption.
            BorderStyle2 borderStyle = (BorderStyle2)(GetHost().Enabled ? GetCaption(GetHost().ActiveItem) : GetCaption(GetSelectedItem(GetHost())));

            contentItem = new PageEntry(((ContentHostCast)GetDataSource(GetHost())).Secondary, buttonOrientation);
            contentPanel = new MoveBoxInfo(((ContentHostCast)GetSelectedItem(GetHost())).Primary, ((ContentHostCast)GetDataSource(GetHost())).Primary, GetHost().Navigation.Value, ((NavigationDirection)GetTitle(GetHost())).Value, GetHost().Footer.Primary, ((ContentHostCast)GetDataSource(GetHost())).Primary, GetHost().Navigation.Value, ((NavigationDirection)GetTitle(GetHost())).Value, BarDockPosition.All, buttonOrientation);
            contentPanel.ApplyResourceVersion(ResourceVersion);
            // contentItem and contentPanel are docked ahead of every page entry.
            PageButtons.AddWithDock(contentItem, arrangeMode);
            PageButtons.AddWithDock(contentPanel, arrangeMode);

            foreach (Page2 page in ((ItemCollection<Page2>)GetPages(GetHost())))
            {
                FullPageView pageView = new FullPageView(GetHost(), page, barOrientation);
                pageView.ButtonDragRectangle += LayoutPageBounds;
                pageView.ButtonDragOffset += HandleItemDrag;
                pageView.Context = GetContext();

                // A button is visible only when its page is tracked and has no Hidden hint, and
                // its separator entry shares that visibility.
                bool visible = IsTracking(page) && !page.HasHint(HintFlags.Hidden);
                SetVisible(pageView, visible);
                pageView.Enabled = page.Enabled;
                // Reference comparison, so only the host's selected page instance is checked.
                pageView.Checked = (object)GetHost().SelectedPage == (object)page;

                PageEntry entry = new PageEntry(borderStyle, buttonOrientation);
                entry.Visible = visible;

                // Both maps are keyed by the same page, which links each button to its separator
                // entry.
                ButtonsByPage.Add(page, pageView);
                buttonMap.Add(page, entry);
                PageButtons.AddWithDock(entry, arrangeMode);
                PageButtons.AddWithDock(pageView, arrangeMode);
            }
        }

        /// <summary>
        /// Recreates ItemButtons empty, then lays out every host page with left docking and the
        /// orientation from GetOrientationMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayoutPages()
        {
            ItemButtons = new ContainerHost.ItemControl();

            BarOrientation barOrientation = GetOrientationMode();
            ArrangeMode arrangeMode = ArrangeMode.Left;

            foreach (Page2 page in GetHost().Pages)
                ComputeLayout(this, page, barOrientation, arrangeMode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachControllers()
        {
            // One ShortcutTarget serves as both the mouse and key controller of contentPanel,
            // which must already exist.
            controllerBinding = new ShortcutTarget(this, contentPanel, false, false, GetContext());
            contentPanel.MouseController = controllerBinding;
            contentPanel.KeyController = controllerBinding;
            SetSourceController(contentPanel, controllerBinding);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateToolbar()
        {
            itemList = new PageLayoutBase.PageItemCollection(GetHost());
            anchorInfo = new ActionButton();
            anchorInfo.Type = ItemKind.Panel;
            anchorInfo.Style = Utilities.ContextChecks.ResolveStyle(GetHost().ToolbarOptions.StyleName);
            anchorInfo.Changed += RebuildItems;
            // A vertical toolbar docks the anchor item at the top, and any other orientation docks
            // it at the left. Changes to the item trigger RebuildItems.
            anchorInfo.Orientation = GetHost().ToolbarOptions.Orientation == System.Windows.Forms.Orientation.Vertical ? ToolbarDock.Top : ToolbarDock.Left;
            anchorInfo.Visible = GetHost().ToolbarOptions.ShowToolbar;
            itemList.Add((BalloonLabel)anchorInfo);

            // The array arguments run in parallel with one element each: Panels, its metrics
            // provider, fill sizing in both directions, and a default dock position.
            hitArea = new HitArea((Control)GetHost(), GetRenderArgs(), (ItemSource)itemList, new DockLayoutPanel[] { Panels }, new IMetricsProvider[] { (IMetricsProvider)GetSelection(GetHost().MetricsSource) }, new BarSizeMode[] { BarSizeMode.Fill }, new BarSizeMode[] { BarSizeMode.Fill }, new BarDockPosition[1], new RendererFactory(GetHost().RendererKind), GetContext());
        }

        /// <summary>
        /// Disposes contentItem and contentPanel, unsubscribes the drag handlers before disposing
        /// each page button, then empties both maps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReleaseButtons()
        {
            RemoveControl(PageButtons, contentItem);
            RemoveControl(PageButtons, contentPanel);
            contentItem.Dispose();
            contentPanel.Dispose();
            foreach (PageHost pageHost in ButtonsByPage.Values)
            {
                pageHost.ButtonDragRectangle -= LayoutPageBounds;
                pageHost.ButtonDragOffset -= HandleItemDrag;
                SetPageSource(pageHost, null);
                pageHost.Dispose();
                RemoveControl(PageButtons, pageHost);
            }
            foreach (PageEntry entry in buttonMap.Values)
            {
                DisposeControl(entry);
                PageButtons.Remove(entry);
            }
            ButtonsByPage.Clear();
            ClearEntries(buttonMap);
        }

        /// <summary>
        /// Clears each item host's context before disposing it and removing it from buttonHost,
        /// then empties ItemButtons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisposeButtons()
        {
            foreach (PageHost pageHost in ItemButtons.Values)
            {
                pageHost.Context = null;
                DisposeControl(pageHost);
                RemoveControl(buttonHost, pageHost);
            }
            ClearPages(ItemButtons);
        }
    }
}
