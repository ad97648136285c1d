/*
 * Builds a bar layout whose visual tree has a background renderer at the root, wrapping a dock
 * panel. That panel fills with a header container and docks an items panel at the top. The items
 * panel fills with an items layout holding the bar container and docks a spacer on each side.
 * Sizes, alignment, animation and multiline options come from the host's Settings through small
 * static helpers that cast an object argument, so a value of the wrong type throws
 * InvalidCastException. Arranging and resetting pass straight to the base presenter.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using App.Toolbar;
using BackgroundProperties;
using BackgroundRendering;
using Core3;
using Eventing;
using LayoutPanels;
using InclSp5TbsVEIkyjvv3;
using BackgroundOverrides;
using QhZPATASdIjWEGIgNCZ;
using R61IleHar9AvONEQxOo;
using VcjB28zsPQiknddPvOZ;
using a6F21UffmKbsDlenasSr;
using cU9HKvUSGXRAnWCaYxb;
using TextDrawing;
using hu9BL0Wi7oGP3Y55oWN;
using ie3mpe5dsrYZy4nH08x;
using ixiZRRWIHRK92gTawc9;
using lmfQ1MjPBWJFOOjac78;
using z0Hlu5uvhNJxLDRpYvV;
using zHq64cUK4JihjFSDpRs;
using zprC2Cff7yEmIn7oLFwY;

namespace RibbonBarLayouts
{
	internal class RibbonBarLayout : DockBarPresenter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Arrange(GW3Q4Pu7muSAsrebDPe.HostControl host, ActivatorBase activator, RenderArgs args)
		{
			base.Arrange(host, activator, args);
		}

		/// <summary>
		/// This layout always reports itself as not compact, whatever the host settings say.
		/// </summary>
		public override bool IsCompact
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ResetLayout()
		{
			base.ResetLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildItems()
		{
			// The header takes its background from the palette's header group and its separator
			// from the same group, and is then nested inside headerContent.
			this.headerContainer = new HeaderContainer((IBackgroundStyle)((BackHolder)RibbonBarLayout.GetHeaderGroup(GetHost().Palette)).Back, (SeparatorInfo)GetHost().Palette.HeaderGroup.Separator, BarOrientation.Top);
			RibbonBarLayout.AddItem(this.headerContainer, this.headerContent);
			// The metrics provider comes from the host's ItemsSource. Multiline, minimum size and
			// minimum height are read from Settings cast as BarSettings, so Settings must be a
			// BarSettings here.
			this.barContainer = new BarContainer((IMetricsProvider)RibbonBarLayout.GetPanelOwner(GetHost().ItemsSource), BarSizeMode.Monochrome, GetHost().Settings.ItemSizing, RibbonBarLayout.GetItemAlignment(GetHost().Settings), ((BarSettings)RibbonBarLayout.GetLayoutOptions(GetHost())).BarMultiline, RibbonBarLayout.GetItemMinimumSize(RibbonBarLayout.GetLayoutOptions(GetHost())), RibbonBarLayout.GetItemMaximumSize(GetHost().Settings), RibbonBarLayout.GetBarMinimumHeight(GetHost().Settings), false);
			// The same alignment value as the bar container is read again, this time through
			// GetLayoutOptions, which also returns the host's Settings.
			this.itemsLayout = new BarItemsLayout(GetHost().ItemsSource.MetricsProvider, BarDockPosition.MacOS, BarSizeMode.Monochrome, GetHost().Settings.BarOrientation, RibbonBarLayout.GetItemAlignment(RibbonBarLayout.GetLayoutOptions(GetHost())), RibbonBarLayout.GetBarAnimation(GetHost().Settings));
			this.itemsLayout.Add(this.barContainer);
			this.itemsPanel = new DockLayoutPanel();
			RibbonBarLayout.AddToContainer(this.itemsPanel, this.itemsLayout, ArrangeMode.Fill);
			// Both spacers are created with 0 and docked left and right, so the items layout fills
			// only the space between them.
			this.firstItem = new SpacerItem(0);
			this.lastItem = new SpacerItem(0);
			RibbonBarLayout.AddToContainer(this.itemsPanel, this.firstItem, ArrangeMode.Left);
			RibbonBarLayout.AddToContainer(this.itemsPanel, this.lastItem, ArrangeMode.Right);
			this.dockBar = new DockLayoutPanel();
			// The header fills the dock bar while the items panel is docked at its top.
			this.dockBar.AddWithDock(this.headerContainer, ArrangeMode.Fill);
			this.dockBar.AddWithDock(this.itemsPanel, ArrangeMode.Top);
			this.backgroundRenderer = new BackgroundPaintRenderer((IBackgroundStyle)GetHost().Palette.Back);
			RibbonBarLayout.AddItem(this.backgroundRenderer, this.dockBar);
			// The background renderer becomes the root element, so its background is painted
			// behind the whole tree. base.BuildItems runs only after every field above has been
			// assigned.
			this.rootElement = this.backgroundRenderer;
			base.BuildItems();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ClearItems()
		{
			// The renderer is cleared first, and the base cleanup runs afterwards.
			this.backgroundRenderer.Clear();
			base.ClearItems();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetHeaderGroup(object value)
		{
			return ((ContentHostCast)value).HeaderGroup;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItem(object container, object item)
		{
			((Hosting2.HostControl)container).Add((Hosting2.HostControl)item);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPanelOwner(object value)
		{
			return ((ItemsSource)value).MetricsProvider;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ItemAlignment GetItemAlignment(object value)
		{
			return ((BarSettings)value).ItemAlignment;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLayoutOptions(object value)
		{
			// Returns the host's Settings as an object, and callers cast it to BarSettings.
			return ((GW3Q4Pu7muSAsrebDPe.HostControl)value).Settings;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size GetItemMinimumSize(object value)
		{
			return ((BarSettings)value).ItemMinimumSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size GetItemMaximumSize(object value)
		{
			return ((BarSettings)value).ItemMaximumSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBarMinimumHeight(object value)
		{
			// Used as the bar container's minimum height argument.
			return ((BarSettings)value).BarMinimumHeight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBarAnimation(object value)
		{
			return ((BarSettings)value).BarAnimation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddToContainer(object container, object item, ArrangeMode mode)
		{
			((DockLayoutPanel)container).AddWithDock((Hosting2.HostControl)item, mode);
		}
	}
}
