/*
 * Builds a toolbar layout wrapped by a header view, then routes lifecycle, property, hit-test and
 * drag calls through that header view before or after the base class. RebuildLayout nests a bar
 * container in a strip, the strip in a dock panel and the dock panel in an edge spacing. It then
 * inserts that edge spacing into the root spacing the header view wraps around the content layout.
 * ApplyOrientation later moves the edge spacing and reorients the inner parts to follow the header
 * bar position. headerView is assigned only in RebuildLayout, so members that use it without a
 * null check depend on that method having run.
 */
using System.Drawing;
using ItemModel;
using HeaderViews;
using Balloons;
using Hosting2;
using Bars;
using Metrics;
using BarSizing;
using BorderStyles;
using BackgroundProperties;
using Holders;
using MetricKinds;
using Docking;
using Orientations;
using LayoutPanels;
using Arranging;
using Strips;
using Pages;
using HitTesting;
using Dragging;
using Navigation;
using ToolbarHosting;

namespace ToolbarLayout3
{
    class ToolbarHostControl : ToolbarHostBase
    {
        /// <summary>
        /// Returns false whatever the host state.
        /// </summary>
        public override bool IsItemVisible()
        {
            return false;
        }
        /// <summary>
        /// Root of the layout tree, produced by headerView.WrapLayout; it holds edgeSpacing at
        /// index 0 and is disposed only after the base has disposed its components.
        /// </summary>
        private EdgeSpacing rootSpacing;

        public override BalloonLabel ResolveItem(HostControl a)
        {
             BalloonLabel k;
             // The base lookup runs first, and the header view is searched only when it yields
             // null; the explicit cast throws if the header view returns a non-null item that is
             // not a BalloonLabel.
             k = base.ResolveItem(a);
             if (null == k)
             {
                 k = (BalloonLabel)headerView.FindItem(a);
             }

            return k;
        }

        private HeaderViewBase headerView;



        protected override void RebuildLayout()
        {
            // The bar container is built first because the strip created next receives it as its
            // only child.
            barContainer = new BarContainer((IMetricsProvider)GetHost().Source.Metrics, BarSizeMode.Compact, GetHost().Settings.ItemSizing, GetHost().Settings.ItemAlignment, GetHost().Settings.BarMultiline, GetHost().Settings.ItemMinimumSize, GetHost().Settings.ItemMaximumSize, GetHost().Settings.BarMinimumHeight, false);
            toolbarStrip = new ToolbarStrip(GetHost().Source.Metrics, BarDockPosition.Fill, BarSizeMode.Compact, GetHost().Header.HeaderPositionBar, GetHost().Settings.ItemAlignment, GetHost().Settings.BarAnimation);
            toolbarStrip.Add(barContainer);
            dockPanel = new DockLayoutPanel();
            dockPanel.AddWithDock(toolbarStrip, ArrangeMode.Fill);
            // The edge spacing takes its background, separator and metrics from the content host's
            // header group source.
            edgeSpacing = new EdgeSpacing((IBackgroundStyle)((BackNavigation)((SourceHolder)GetHost().ContentHost.HeaderGroup).Source).Back, (SeparatorInfo)((SourceHolder)GetHost().ContentHost.HeaderGroup).Source.Separator, (IMetricsProvider)GetHost().ContentHost.HeaderGroup.Source, BoolMetricKind.None, BarDockPosition.Top, BarOrientation.Left);
            edgeSpacing.InsertItem(dockPanel, ArrangeMode.Fill);
            headerView = new HeaderViewBase(GetHost(), GetHeaderHost(), GetHeaderRenderer());
            rootSpacing = headerView.WrapLayout(ContentLayout);
            // Index 0 places the edge spacing ahead of the wrapped content, and the Left move
            // gives it a starting placement that ApplyOrientation can change later.
            rootSpacing.Insert(0, edgeSpacing);
            rootSpacing.MoveItem(edgeSpacing, ArrangeMode.Left);
            RootLayout = rootSpacing;
            base.RebuildLayout();
        }

        protected override void ReleaseResources()
        {
            headerView.Release();
            base.ReleaseResources();
        }

        protected override void DisposeComponents()
        {
            headerView.DisposeView();
            base.DisposeComponents();
            // The root spacing is disposed last, after the header view and the base components.
            rootSpacing.Dispose();
        }

        protected override void OnInitialized()
        {
        }

        protected override void OnPropertyChanged(object a, System.ComponentModel.PropertyChangedEventArgs b)
        {
            // The header view sees each property change before the base does.
            headerView.OnPropertyChanged(b);
            base.OnPropertyChanged(a, b);
        }

        protected override void ApplyOrientation()
        {
            // Top keeps the inner parts Left-oriented, while Right and Bottom both switch them to
            // Right/Bottom. Any other value leaves the placement unchanged, but the two
            // assignments after the switch still run.
            switch (GetHost().Header.HeaderPositionBar)
            {
                case BarOrientation.Left:
                    {
                        rootSpacing.MoveItem(edgeSpacing, ArrangeMode.Left);
                        edgeSpacing.Orientation = BarOrientation.Left;
                        dockPanel.Orientation = BarOrientation.Left;
                        toolbarStrip.Orientation = BarOrientation.Left;
                    } break;
                case BarOrientation.Top:
                    {
                        rootSpacing.MoveItem(edgeSpacing, ArrangeMode.Top);
                        edgeSpacing.Orientation = BarOrientation.Left;
                        dockPanel.Orientation = BarOrientation.Left;
                        toolbarStrip.Orientation = BarOrientation.Left;
                    } break;
                case BarOrientation.Right:
                    {
                        rootSpacing.MoveItem(edgeSpacing, ArrangeMode.Right);
                        edgeSpacing.Orientation = BarOrientation.Right;
                        dockPanel.Orientation = BarOrientation.Bottom;
                        toolbarStrip.Orientation = BarOrientation.Bottom;
                    } break;
                case BarOrientation.Bottom:
                    {
                        rootSpacing.MoveItem(edgeSpacing, ArrangeMode.Bottom);
                        edgeSpacing.Orientation = BarOrientation.Right;
                        dockPanel.Orientation = BarOrientation.Bottom;
                        toolbarStrip.Orientation = BarOrientation.Bottom;
                    } break;
            }

            // These assignments override the case values. For Top, the strip ends up Top rather
            // than Left, and the bar container always matches the header position.
            barContainer.Orientation = GetHost().Header.HeaderPositionBar;
            toolbarStrip.Orientation = GetHost().Header.HeaderPositionBar;
        }

        public override void OnLayoutChanged()
        {
            base.OnLayoutChanged();
            headerView.Refresh();
        }

        public override void UpdateLayoutState()
        {
            // ResetLayout also resets the header view before the refresh and the base update.
            ResetLayout();
            headerView.Refresh();
            base.UpdateLayoutState();
        }

        public override void HandleMouseEvent(Page2 a)
        {
            // Only this method and HandleFocusChange check for null, so they tolerate calls made
            // before RebuildLayout.
            if (headerView != null)
            {
                headerView.Refresh();
            }
            base.HandleMouseEvent(a);
        }

        public override void HandleFocusChange(Page2 a)
        {
            // The cast to object makes this a reference comparison, so only the exact anchor page
            // instance triggers the reset, refresh and bar update.
            if (headerView != null && (object)a == GetHost().AnchorPage)
            {
                ResetLayout();
                headerView.Refresh();
                GetHost().UpdateBar(true);
            }
            base.HandleFocusChange(a);
        }

        public override void ResetLayout()
        {
            headerView.Reset();
            base.ResetLayout();
        }

        public override Point GetScrollPosition()
        {
            // The scroll position comes only from the header view; the base is never consulted.
            return headerView.GetScrollPosition();
        }

        public override bool IsPointInBar(Point a)
        {
            // A hit on the header view wins outright, and the base test is used only when the
            // header view misses.
            if (headerView.HitTest(a))
                return true;

            return base.IsPointInBar(a);
        }

        public override HitInfo ConvertHitInfo(DragInfo a)
        {
            // Hit and drag paths translate through TranslateHitInfo, while drop paths use
            // TranslateDropInfo, so the base always receives header-adjusted drag info.
            a = headerView.TranslateHitInfo(a);
            return base.ConvertHitInfo(a);
        }

        public override void PrepareDrag(DragInfo a, Page2 b)
        {
            a = headerView.TranslateHitInfo(a);
            base.PrepareDrag(a, b);
        }

        public override HitInfo ConvertDropInfo(DragInfo a)
        {
            a = headerView.TranslateDropInfo(a);
            return base.ConvertDropInfo(a);
        }

        public override void PrepareDrop(DragInfo a, Page2 b)
        {
            a = headerView.TranslateDropInfo(a);
            base.PrepareDrop(a, b);
        }

    }
}
