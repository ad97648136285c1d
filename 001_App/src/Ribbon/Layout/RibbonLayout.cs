/*
 * Builds the ribbon form of a dock bar presenter: BuildItems assembles a tree of layout elements
 * from the host's settings, items and appearance, then hands the finished tree to the base class.
 * The bar container sits in a toolbar panel. That panel fills a content panel between two
 * zero-width spacers. The content panel fills an outer dock panel whose top holds a content host,
 * and a background renderer wraps the whole tree. ActivateItem clicks the button for the host's
 * selected key, but only when that button reports itself checked.
 */
using System.Runtime.CompilerServices;
using App.Toolbar;
using BackgroundProperties;
using BackgroundRendering;
using Core3;
using Eventing;
using Host.Controls;
using LayoutPanels;

namespace Ribbon.Layout
{
    internal class RibbonLayout : DockBarPresenter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyLayout(HostControl host, ActivatorBase activator, RenderArgs args)
        {
            base.ApplyLayout(host, activator, args);
        }

        /// <summary>
        /// Reports true in every case, unlike the toolbar variant, which reports false.
        /// </summary>
        public override bool CanActivateItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ActivateItem()
        {
            IButtonControl button;
            // With no selected key, nothing is looked up or clicked. GetHost is called again for
            // the lookup, so both reads must see the same key.
            if (GetHost().SelectedKey != null)
            {
                button = buttons[GetHost().SelectedKey];
                // Only a checked button is clicked; an unchecked one is skipped without any
                // effect.
                if (IsItemReady(button))
                {
                    button.PerformClick();
                }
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
            // Every sizing value comes from the host's Settings, read either directly or through
            // GetBarProperties, which returns that same object. The host's items double as the
            // metrics provider, so the cast throws if they do not implement IMetricsProvider.
            barContainer = new BarContainer((IMetricsProvider)GetHost().Source.Items, BarSizeMode.Ribbon, GetHost().Settings.ItemSizing, GetItemAlignment(GetHost().Settings), GetHost().Settings.BarMultiline, ((BarSettings)GetBarProperties(GetHost())).ItemMinimumSize, GetHost().Settings.ItemMaximumSize, GetBarMinimumHeight(GetHost().Settings), false);
            toolbarPanel = new ToolbarPanel(((ItemsSource)GetItemsCollection(GetHost())).Items, BarDockPosition.RibbonTop, BarSizeMode.Ribbon, GetBarOrientation3(GetBarProperties(GetHost())), GetHost().Settings.ItemAlignment, GetBarAnimation(GetHost().Settings));
            toolbarPanel.Add(barContainer);
            contentPanel = new DockLayoutPanel();
            // The toolbar panel fills whatever the two zero-width spacers leave of the content
            // panel.
            InsertItem(contentPanel, toolbarPanel, ArrangeMode.Fill);
            firstItem = new SpacerItem(0);
            lastItem = new SpacerItem(0);
            InsertItem(contentPanel, firstItem, ArrangeMode.Left);
            InsertItem(contentPanel, lastItem, ArrangeMode.Right);
            dockBar = new DockLayoutPanel();
            dockBar.AddWithDock(contentPanel, ArrangeMode.Fill);
            // A content host for the same host control is docked along the top, and the content
            // panel fills the remaining space.
            dockBar.AddWithDock(new ContentHost(GetHost()), ArrangeMode.Top);
            backgroundRenderer = new BackgroundPaintRenderer((IBackgroundStyle)GetHost().Appearance.Back);
            backgroundRenderer.Add(dockBar);
            // The background renderer becomes the root, so its style paints behind every element
            // built above.
            rootElement = backgroundRenderer;
            // Called last, after rootElement and the other fields are set, so the base class works
            // on the finished tree.
            base.BuildItems();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RibbonLayout()
        {
            // Only logs through the startup diagnostics; no elements are built here.
            InitializeComponents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsItemReady(object button)
        {
            // The cast throws InvalidCastException if the argument is not an IButtonControl.
            return ((IButtonControl)button).GetChecked();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ItemAlignment GetItemAlignment(object settings)
        {
            return ((BarSettings)settings).ItemAlignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBarProperties(object host)
        {
            return ((HostControl)host).Settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetBarMinimumHeight(object settings)
        {
            return ((BarSettings)settings).BarMinimumHeight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetItemsCollection(object host)
        {
            return ((HostControl)host).Source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BarOrientation GetBarOrientation3(object settings)
        {
            return ((BarSettings)settings).BarOrientation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetBarAnimation(object settings)
        {
            return ((BarSettings)settings).BarAnimation;
        }

        /// <summary>
        /// The item must be a Hosting2.HostControl, or the cast throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InsertItem(object panel, object item, ArrangeMode mode)
        {
            ((DockLayoutPanel)panel).AddWithDock((Hosting2.HostControl)item, mode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeComponents()
        {
            Diagnostics2.Startup2.Log();
        }
    }
}
