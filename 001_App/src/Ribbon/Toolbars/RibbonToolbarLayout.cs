/*
 * Builds the toolbar form of a dock bar presenter whose header acts as a window caption.
 * BuildItems puts the bar container in a toolbar panel that fills a content panel between two
 * zero-width spacers. It then docks that content panel along the top of an outer dock panel, which
 * the captionArea element fills. A header container, styled with the back style and separator of
 * the appearance's header group, wraps the tree and becomes the root. Item activation is disabled,
 * and ApplyFrameState marks the frame element as a caption hit region once the base state is
 * applied.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using App.Toolbar;
using BackgroundProperties;
using Core3;
using Eventing;
using LayoutPanels;

namespace Ribbon.Toolbars
{
    internal class RibbonToolbarLayout : DockBarPresenter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyLayout(HostControl host, ActivatorBase activator, RenderArgs args)
        {
            base.ApplyLayout(host, activator, args);
        }

        /// <summary>
        /// Reports false in every case; this layout defines no ActivateItem of its own.
        /// </summary>
        public override bool CanActivateItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ResetState()
        {
            base.ResetState();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void BuildItems()
        {
            // Built the same way as in the ribbon layout, but each setting is read through a
            // helper. Every helper casts the host's Settings, which must be a BarSettings for the
            // casts to succeed.
            barContainer = new BarContainer((IMetricsProvider)GetHost().Source.Items, BarSizeMode.Ribbon, GetItemSizing(GetHost().Settings), GetItemAlignment(GetHost().Settings), GetBarMultiline(GetHost().Settings), ((BarSettings)GetBarProperties(GetHost())).ItemMinimumSize, GetItemMaximumSize(GetHost().Settings), GetHost().Settings.BarMinimumHeight, false);
            // Uses ToolbarTop instead of RibbonTop, and reads the orientation directly from the
            // settings.
            toolbarPanel = new ToolbarPanel(GetHost().Source.Items, BarDockPosition.ToolbarTop, BarSizeMode.Ribbon, ((BarSettings)GetBarProperties(GetHost())).BarOrientation, GetHost().Settings.ItemAlignment, GetHost().Settings.BarAnimation);
            // AddItem casts both arguments to Hosting2.HostControl before nesting the container in
            // the panel.
            AddItem(toolbarPanel, barContainer);
            contentPanel = new DockLayoutPanel();
            contentPanel.AddWithDock(toolbarPanel, ArrangeMode.Fill);
            firstItem = new SpacerItem(0);
            lastItem = new SpacerItem(0);
            contentPanel.AddWithDock(firstItem, ArrangeMode.Left);
            contentPanel.AddWithDock(lastItem, ArrangeMode.Right);
            dockBar = new DockLayoutPanel();
            // The caption area fills the outer panel and the content panel takes its top edge.
            // This is the reverse of the ribbon layout, where the content panel fills.
            InsertItem(dockBar, captionArea, ArrangeMode.Fill);
            InsertItem(dockBar, contentPanel, ArrangeMode.Top);
            // The appearance and its header group are fetched twice, once for the back style and
            // once for the separator, and both BackHolder casts must hold. The header is always
            // horizontal, whatever the bar orientation setting says.
            headerContainer = new HeaderContainer((IBackgroundStyle)((BackHolder)GetHeaderGroup(GetBackItems(GetHost()))).Back, (SeparatorInfo)((BackHolder)GetHeaderGroup(GetBackItems(GetHost()))).Separator, BarOrientation.Horizontal);
            headerContainer.Add(dockBar);
            rootElement = headerContainer;
            // Called after rootElement is set, so the base class receives the header container as
            // the root.
            base.BuildItems();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ApplyFrameState()
        {
            HitArea hitArea;
            // The base call runs first. The frame element is then cast to HitArea, and the cast
            // throws if it is another type.
            base.ApplyFrameState();
            hitArea = (HitArea)(object)frameElement;
            // Hit tests on the frame then report the caption region.
            hitArea.SetHitRegion(HitTest.Region.Caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RibbonToolbarLayout()
        {
            // Only logs; the elements are created in BuildItems.
            Diagnostics2.Startup2.Log();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ItemSizingMode GetItemSizing(object settings)
        {
            return ((BarSettings)settings).ItemSizing;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ItemAlignment GetItemAlignment(object settings)
        {
            return ((BarSettings)settings).ItemAlignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BarMultilineMode GetBarMultiline(object settings)
        {
            return ((BarSettings)settings).BarMultiline;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarProperties(object host)
        {
            return ((HostControl)host).Settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Size GetItemMaximumSize(object settings)
        {
            return ((BarSettings)settings).ItemMaximumSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddItem(object parent, object item)
        {
            ((Hosting2.HostControl)parent).Add((Hosting2.HostControl)item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertItem(object panel, object item, ArrangeMode mode)
        {
            ((DockLayoutPanel)panel).AddWithDock((Hosting2.HostControl)item, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBackItems(object host)
        {
            // Returns the host's Appearance, which GetHeaderGroup then casts to ContentHostCast.
            return ((HostControl)host).Appearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderGroup(object appearance)
        {
            // Throws InvalidCastException if the appearance is not a ContentHostCast.
            return ((ContentHostCast)appearance).HeaderGroup;
        }
    }
}
