/*
 * Builds the nested view tree for a ribbon group layout element and adjusts its content colors.
 * BuildLayout puts a bar view inside a group view, docks that group between two ElementIndex(0)
 * spacers, and places the result on top of _contentView in an outer dock panel. It then wraps
 * everything in a back/border view that becomes _layoutRoot before the base build runs.
 * ResolveStyle lets the base resolve styles first and then sets the content palette's color stage
 * to Highlight.
 */
using System.Runtime.CompilerServices;
using Layout.Controls;
	
namespace App.Ribbon.Layout
{
	internal class RibbonLayoutBuilder : LayoutElementBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RenderElement(IRibbonElement element, ElementTree tree, LayoutContext context)
		{
			base.RenderElement(element, tree, context);
		}

		public override bool IsCollapsible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return false; }
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Reset()
		{
			base.Reset();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void BuildLayout()
		{
			// Sizing, alignment, multiline and size limits all come from the owner's BarOptions,
			// read at the moment BuildLayout runs.
			_barView = new BarItemView((BarPalette)GetOwnerElement().Child.Palette, ElementKind.RibbonGroup, GetOwnerElement().BarOptions.ItemSizing, GetOwnerElement().BarOptions.ItemAlignment, GetOwnerElement().BarOptions.BarMultiline, GetOwnerElement().BarOptions.ItemMinimumSize, GetOwnerElement().BarOptions.ItemMaximumSize, GetOwnerElement().BarOptions.BarMinimumHeight, false);
			_groupView = new ItemGroupView(GetOwnerElement().Child.Palette, ElementRole.GroupBar, ElementKind.RibbonGroup, GetOwnerElement().BarOptions.BarOrientation, GetOwnerElement().BarOptions.ItemAlignment, GetOwnerElement().BarOptions.BarAnimation);
			_groupView.Add(_barView);

			_innerDocker = new DockLayoutPanel();
			_innerDocker.AddChild(_groupView, ChildOperation.Fill);
			_leftSpacer = new ElementIndex(0);
			_rightSpacer = new ElementIndex(0);
			_innerDocker.AddChild(_leftSpacer, ChildOperation.Left);
			_innerDocker.AddChild(_rightSpacer, ChildOperation.Right);

			_outerDocker = new DockLayoutPanel();
			// _contentView is not assigned in this class, so the outer panel fills with whatever
			// it holds when BuildLayout runs, with the bar block docked above it.
			_outerDocker.AddChild(_contentView, ChildOperation.Fill);
			_outerDocker.AddChild(_innerDocker, ChildOperation.Top);

			_backView = new ElementView((BackStyleProvider)GetOwnerElement().ItemContent.HeaderGroup.Back, (BorderElement)GetOwnerElement().ItemContent.HeaderGroup.Border, BorderSide.Top);
			_backView.Add(_outerDocker);
			// _layoutRoot is set before base.BuildLayout runs, so the base build sees the outer
			// back view as the root.
			_layoutRoot = _backView;
			base.BuildLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ResolveStyle()
		{
			base.ResolveStyle();
			// Casting through object defers the type check to run time, so a palette that is not a
			// ColorStageTarget throws InvalidCastException here.
			ColorStageTarget target = (ColorStageTarget)(object)_contentPalette;
			// This runs after base.ResolveStyle, so it is the last change made to the palette
			// during this call.
			target.SetColorStage(ColorRendering.ContentColorRenderer.ColorStage.Highlight);
		}
	}
}
