/*
 * Lays out a host control as a bar of item buttons docked along one edge of a content area, all
 * painted over the palette background. BuildLayout nests the bar container in a bar host, the bar
 * host in a dock panel, that panel in a separator edge group, and the group with a content host in
 * the strip panel, which a background renderer wraps as the root. ApplyOrientation then re-docks
 * the edge group and turns each nested piece to match the host's header position. The static
 * helpers cast untyped arguments to concrete host, settings and palette types, so a wrong argument
 * type throws InvalidCastException.
 */
using Alignment;
using Arrangement;
using BackgroundProperties;
using BackgroundRendering;
using BarConfiguration;
using BarContainers;
using BarDocking;
using BarHosting;
using BarSizing;
using Buttons;
using ContentHosts;
using HeaderSettings;
using Headers;
using Host.Controls;
using Hosting;
using ItemSources;
using LayoutPanels;
using MetricKinds;
using MetricProviders;
using Navigation;
using Orientations;
using PanelLayouts;
using Separators;
using SourceHolders;


namespace HeaderLayout
{
	internal class HeaderLayoutPanel : PanelLayout
	{
		public HeaderLayoutPanel()
		{
		}
		
		/// <summary>
		/// Returns true whatever the host's state.
		/// </summary>
		public override bool IsHeaderVisible()
		{
			return true;
		}
		
		/// <summary>
		/// Outer dock panel holding the content host and the header edge group; ApplyOrientation
		/// changes the side the group docks to.
		/// </summary>
		protected DockLayoutPanel stripPanel;
		
		/// <summary>
		/// Clicks the button mapped to the host's selected item, and does nothing when no item is
		/// selected or when that button's checked state is false.
		/// </summary>
		public override void ActivateSelectedItem()
		{
			IButtonControl button;
			if (GetHost().SelectedItem == null)
			{
				return;
			}
			button = itemButtons[GetHost().SelectedItem];
			if (!IsItemSelectable(button))
			{
				return;
			}
			button.PerformClick();
		}
		
		protected override void BuildLayout()
		{
			// Sized in header mode from the host's item settings; the metrics come from the host's
			// Items, reached through GetContentPanel and then GetItemsCollection.
			barContainer = new BarContainer((IMetricsProvider)GetItemsCollection(GetContentPanel(GetHost())), BarSizeMode.Header, GetHost().ItemSettings.ItemSizing, GetItemAlignment(GetHost().ItemSettings), GetHost().ItemSettings.BarMultiline, GetHost().ItemSettings.ItemMinimumSize, GetItemMaximumSize(GetItemSettings(GetHost())), GetHost().ItemSettings.BarMinimumHeight, false);
			
			barHost = new BarHost(GetHost().Items.Metrics, BarDockPosition.HeaderBar, BarSizeMode.Header, GetHost().Header.HeaderPositionBar, GetItemAlignment(GetItemSettings(GetHost())), GetHost().ItemSettings.BarAnimation);
			barHost.Add(barContainer);
			
			headerDockPanel = new DockLayoutPanel();
			headerDockPanel.AddWithDock(barHost, ArrangeMode.Fill);
			
			// The edge group takes the header group's background and separator from the palette
			// and starts oriented to the top; InsertIntoGroup then fills it with the bar's dock
			// panel.
			headerContainer = new ItemModel.EdgeSpacing((IBackgroundStyle)GetBackPanel(((SourceHolder)GetHeaderGroup(GetHost().Palette)).Content), (SeparatorInfo)((ContentHostCast)GetHeaderSource(GetHost())).HeaderGroup.Content.Separator, (IMetricsProvider)GetHost().Palette.HeaderGroup.Content, BoolMetricKind.None, BarDockPosition.HeaderSeparator, BarOrientation.Top);
			InsertIntoGroup(headerContainer, headerDockPanel, ArrangeMode.Fill);
			
			stripPanel = new DockLayoutPanel();
			// The content host fills the strip, and the header group is docked on the top edge
			// until ApplyOrientation moves it.
			stripPanel.AddWithDock(new ContentHost(GetHost()), ArrangeMode.Fill);
			stripPanel.AddWithDock(headerContainer, ArrangeMode.Top);
			
			backgroundRenderer = new BackgroundPaintRenderer((IBackgroundStyle)GetHost().Palette.Back);
			backgroundRenderer.Add(stripPanel);
			
			// The renderer becomes the root control, with the strip panel as its only child.
			rootControl = backgroundRenderer;
			
			base.BuildLayout();
		}
		
		
		protected override void ResetLayout()
		{
			
			// Empties the strip panel and runs only the base build step, so the fields keep the
			// elements made by the last BuildLayout.
			stripPanel.Clear();
			
			base.BuildLayout();
		}
		
		protected override void ApplyOrientation()
		{
			BarOrientation position = GetHost().Header.HeaderPositionBar;
			// Right and Left both give the edge group Left and turn the dock panel to Right, and
			// Top and Bottom both give Top, so only the edge group's dock side tells each pair
			// apart. A value outside the four cases changes no docking.
			switch (position)
			{
				case BarOrientation.Top:
					AttachElement(stripPanel, headerContainer, ArrangeMode.Top);
					headerContainer.Orientation = BarOrientation.Top;
					SetPanelOrientation(headerDockPanel, BarOrientation.Top);
					SetBarOrientation(barHost, BarOrientation.Top);
					break;
				case BarOrientation.Right:
					AttachElement(stripPanel, headerContainer, ArrangeMode.Right);
					SetItemOrientation(headerContainer, BarOrientation.Left);
					headerDockPanel.Orientation = BarOrientation.Right;
					barHost.Orientation = BarOrientation.Right;
					break;
				case BarOrientation.Left:
					stripPanel.SetDockSide(headerContainer, ArrangeMode.Left);
					headerContainer.Orientation = BarOrientation.Left;
					SetPanelOrientation(headerDockPanel, BarOrientation.Right);
					barHost.Orientation = BarOrientation.Right;
					break;
				case BarOrientation.Bottom:
					AttachElement(stripPanel, headerContainer, ArrangeMode.Bottom);
					SetItemOrientation(headerContainer, BarOrientation.Top);
					SetPanelOrientation(headerDockPanel, BarOrientation.Top);
					SetBarOrientation(barHost, BarOrientation.Top);
					break;
			}
			// After the switch, the bar container and bar host both take the raw header position,
			// so with Left the host finishes on Left rather than the switch's Right.
			barContainer.Orientation = GetHost().Header.HeaderPositionBar;
			barHost.Orientation = GetHeaderPosition(GetHost().Header);
		}
		
		/// <summary>
		/// Reads the button's checked state; an argument that is not an IButtonControl throws
		/// InvalidCastException.
		/// </summary>
		internal static bool IsItemSelectable(object button) { return ((IButtonControl)button).GetChecked(); }
		internal static object GetContentPanel(object host) { return ((HostControl)host).Items; }
		internal static object GetItemsCollection(object source) { return ((ItemsSource)source).Metrics; }
		internal static ItemAlignment GetItemAlignment(object settings) { return ((BarSettings)settings).ItemAlignment; }
		internal static object GetItemSettings(object host) { return ((HostControl)host).ItemSettings; }
		internal static System.Drawing.Size GetItemMaximumSize(object settings) { return ((BarSettings)settings).ItemMaximumSize; }
		internal static object GetHeaderGroup(object palette) { return ((ContentHostCast)palette).HeaderGroup; }
		internal static object GetBackPanel(object navigation) { return ((BackNavigation)navigation).Back; }
		internal static object GetHeaderSource(object host) { return ((HostControl)host).Palette; }
		
		
		/// <summary>
		/// The element must be a Hosting2.HostControl and the group must be the
		/// ItemModel.EdgeSpacing made in BuildLayout.
		/// </summary>
		internal static void InsertIntoGroup(object group, object element, ArrangeMode mode) { ((ItemModel.EdgeSpacing)group).Insert((Hosting2.HostControl)element, mode); }
		internal static void AttachElement(object panel, object element, ArrangeMode mode) { ((DockLayoutPanel)panel).SetDockSide((Hosting2.HostControl)element, mode); }
		internal static void SetPanelOrientation(object panel, BarOrientation orientation) { ((DockLayoutPanel)panel).Orientation = orientation; }
		internal static void SetBarOrientation(object bar, BarOrientation orientation) { ((BarHost)bar).Orientation = orientation; }
		internal static void SetItemOrientation(object header, BarOrientation orientation) { ((HeaderContainer)header).Orientation = orientation; }
		internal static BarOrientation GetHeaderPosition(object header) { return ((HeaderOptions)header).HeaderPositionBar; }
	}
	
}
