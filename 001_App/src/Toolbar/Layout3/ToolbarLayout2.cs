/*
 * Builds and updates the control tree for a toolbar host whose items sit in a header bar.
 * BuildLayout puts the items panel in a dock panel between two spacers and groups that with the
 * header. It places both in a content panel and wraps the result in a background renderer, which
 * becomes the root control. RefreshLayout uses the group and panels created there, so it must not
 * run before BuildLayout. It re-docks the group on the side given by the bar orientation and sets
 * item alignment to match.
 */
namespace Toolbar.Layout3
{
	internal class ToolbarLayout2 : ControlBinding.ToolBarHostBase
	{
		#region Private Fields

		/// <summary>
		/// Null until BuildLayout runs, and RefreshLayout uses it without a check.
		/// </summary>
		private ItemGroup itemGroup;
		#endregion Private Fields

		#region Protected Methods

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public override
		bool UsesCustomHeader()
		{
			return false;
		}

	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]	protected override
		void BuildLayout()
		{
			// The header takes the host header group's background and separator and always starts
			// with Top orientation.
			Header = new HeaderContainer(
				(BackgroundProperties.IBackgroundStyle)GetHost().Content.HeaderGroup.Back, (BorderStyles.SeparatorInfo)((BackHolder)GetHost().Content.HeaderGroup).Separator, BarOrientation.Top);
			Header.Add(HeaderContent);

			var itemSettings = new ItemSettings(
				((BarSettings)GetHost().Settings).ItemSizing, GetHost().Settings.ItemAlignment, ((BarSettings)GetHost().Settings).BarMultiline, ((BarSettings)GetHost().Settings).ItemMinimumSize, ((BarSettings)GetHost().Settings).ItemMaximumSize, GetHost().Settings.BarMinimumHeight, ((BarSettings)GetHost().Settings).ItemSpacing, true);
			ItemLayout = itemSettings;

			ItemsPanel = new ToolbarPanels.ToolbarItemsPanel(
				((ItemsSource)GetHost().BarPanel).Items, BarDockPosition.HeaderBar, BarSizeMode.HeaderBar, GetHost().Settings.BarOrientation, ((BarSettings)GetHost().Settings).ItemAlignment, ((BarSettings)GetHost().Settings).BarAnimation);
			ItemsPanel.Add(ItemLayout);

			DockPanel = new LayoutPanels.DockLayoutPanel();
			// With Fill, the items panel gets whatever room the left and right spacers leave.
			DockPanel.AddWithDock(ItemsPanel, ArrangeMode.Fill);

			// Both spacers start at size 0, so by default they take no room.
			LeadingSpacer = new SpacerItem(0);
			TrailingSpacer = new SpacerItem(0);

			DockPanel.AddWithDock(LeadingSpacer, ArrangeMode.Left);
			DockPanel.AddWithDock(TrailingSpacer, ArrangeMode.Right);

			itemGroup = new ItemGroup(Header);
			itemGroup.Add(DockPanel);

			ContentPanel = new PanelItem(Header, itemGroup, itemSettings);

			// Docks Top at first, and RefreshLayout then moves it to the side the orientation
			// names.
			ContentPanel.AddWithDock(itemGroup, ArrangeMode.Top);
			ContentPanel.AddWithDock(Header, ArrangeMode.Fill);

			BackgroundRenderer = new BackgroundRendering.BackgroundPaintRenderer((BackgroundProperties.IBackgroundStyle)GetHost().Content.Back);
			BackgroundRenderer.Add(ContentPanel);
			// Making the renderer the root lets the host background paint behind the whole content
			// panel.
			RootControl = BackgroundRenderer;

			RefreshItems();

			base.BuildLayout();
		}

	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]	protected override
		void RefreshLayout()
		{
			base.RefreshLayout();

			BarOrientation orientation = GetHost().Settings.BarOrientation;

			// Top and Left use Far alignment, while Bottom and Right use Near. For Bottom, the
			// group docks at the bottom with items Near. Any other value leaves docking and
			// alignment as they were.
			switch (orientation)
			{
			case BarOrientation.Top:
				ContentPanel.SetDockSide(itemGroup, ArrangeMode.Top);
				ItemsPanel.SetAlignment(ItemAlignment.Far);
				break;
			case BarOrientation.Bottom:
				ContentPanel.SetDockSide(itemGroup, ArrangeMode.Bottom);
				ItemsPanel.SetAlignment(ItemAlignment.Near);
				break;
			case BarOrientation.Left:
				ContentPanel.SetDockSide(itemGroup, ArrangeMode.Left);
				ItemsPanel.SetAlignment(ItemAlignment.Far);
				break;
			case BarOrientation.Right:
				ContentPanel.SetDockSide(itemGroup, ArrangeMode.Right);
				ItemsPanel.SetAlignment(ItemAlignment.Near);
				break;
			}

			// Runs for every orientation, including values the switch does not handle.
			itemGroup.Orientation = ((BarSettings)GetHost().Settings).BarOrientation;
		}
		#endregion Protected Methods

		#region Public Constructors

		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]public
		ToolbarLayout2()
		{
			Diagnostics2.Startup2.Log();
		}
		#endregion Public Constructors

	}
}
