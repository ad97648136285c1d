/*
 * Answers three border-rendering queries for the ribbon color table: which image alignment a back
 * style uses, whether a border part is drawn, hidden or inherited, and which edges of a border are
 * drawn. Each method settles early on the style mode or the render context, then switches on the
 * part or style. Values outside the enum range throw ArgumentOutOfRangeException, and in-range
 * parts without a case get a default.
 */
using System;
using BackDrawMode = Chrome.BackDrawMode;
using BackStyle = ElementKinds.BackStyle;
using BorderImageAlign = Alignment.BorderImageAlign;
using BorderPart = ControlModel.BorderPart;
using ContextChecks = Utilities.ContextChecks;
using RenderContext = Styling4.RenderContext;
using ResourceStrings = Resources2.ResourceStrings;
using BorderStyles;

namespace App.Borders
{
	public partial class RibbonColorTable : Rendering4.ColorTableBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetBackImageAlign(BackStyle style, RenderContext state)
		{
			// Classic style returns Local before the disabled check, so a disabled state changes
			// nothing in that mode.
			if (IsClassicStyle())
			{
				return BorderImageAlign.Local;
			}
			if (ContextChecks.IsDisabled(state))
			{
				return BorderImageAlign.Inherit;
			}
			// Reached only for non-classic, non-disabled states, so Inherit comes back only when
			// the state is disabled.
			if (style < 0 || style > BackStyle.Custom)
			{
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			return BorderImageAlign.Local;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override BackDrawMode GetBorderDraw(BorderPart part, RenderContext state)
		{
			// Tested before the disabled check, so a command button in FocusOverride is always
			// drawn.
			if (state == RenderContext.FocusOverride && part == BorderPart.ButtonCommand)
			{
				return BackDrawMode.Draw;
			}
			if (ContextChecks.IsDisabled(state))
			{
				return BackDrawMode.Inherit;
			}
			switch (part)
			{
			// High-profile tabs draw only in the three checked states, for example CheckedTracking
			// gives Draw and Normal gives Hide.
			case BorderPart.TabHighProfile:
				switch (state)
				{
				case RenderContext.CheckedNormal:
				case RenderContext.CheckedTracking:
				case RenderContext.CheckedFocus:
					return BackDrawMode.Draw;
				default:
					return BackDrawMode.Hide;
				}
			case BorderPart.HeaderDock:
			case BorderPart.HeaderDockActive:
				if (state == RenderContext.Normal || state == RenderContext.NormalOverride)
				{
					return BackDrawMode.Hide;
				}
				return BackDrawMode.Draw;
			case BorderPart.ButtonGroup:
			case BorderPart.SeparatorLow:
			case BorderPart.ControlRibbon:
			case BorderPart.GridHeaderColumn:
			case BorderPart.GridHeaderRow:
			case BorderPart.GridDataCell:
			case BorderPart.GridCustom:
				return BackDrawMode.Hide;
			case BorderPart.ButtonFlat:
			case BorderPart.ButtonPath:
			case BorderPart.ButtonList:
			case BorderPart.ButtonCommand:
			case BorderPart.ButtonInput:
			case BorderPart.ButtonDay:
			case BorderPart.ButtonGallery:
			case BorderPart.ButtonStack:
			case BorderPart.ButtonOverflow:
			case BorderPart.ButtonMini:
			case BorderPart.ButtonForm:
				// Outside ribbon style these buttons defer to inherited settings; in ribbon style
				// they show a border only once they leave the resting states.
				if (!IsRibbonStyle())
				{
					return BackDrawMode.Inherit;
				}
				if (state == RenderContext.Disabled || state == RenderContext.Normal || state == RenderContext.NormalOverride)
				{
					return BackDrawMode.Hide;
				}
				return BackDrawMode.Draw;
			}
			// Parts with no case above, up to TabCustom, are drawn; anything beyond that range
			// throws.
			if (part < 0 || part > BorderPart.TabCustom)
			{
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			return BackDrawMode.Draw;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override CornerStyle GetBorderDrawBorders(BorderPart part, RenderContext state)
		{
			// Outside ribbon style every part gets all edges, ahead of the full-border context
			// check.
			if (!IsRibbonStyle())
			{
				return CornerStyle.All;
			}
			if (IsFullBorderContext(state))
			{
				return CornerStyle.Inherit;
			}
			// For example, in ribbon style with a non-full-border state, HeaderPrimary gets only
			// its bottom edge.
			switch (part)
			{
			case BorderPart.HeaderPrimary:
				return CornerStyle.Bottom;
			case BorderPart.HeaderSecondary:
			case BorderPart.HeaderCalendar:
				return CornerStyle.Top;
			case BorderPart.HeaderForm:
				return CornerStyle.Right;
			case BorderPart.ButtonInput:
			case BorderPart.ButtonDay:
			case BorderPart.ButtonGroup:
			case BorderPart.ButtonGallery:
			case BorderPart.SeparatorLow:
				return CornerStyle.None;
			}
			// Remaining in-range parts fall back to all edges.
			if (part < 0 || part > BorderPart.TabCustom)
			{
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			return CornerStyle.All;
		}
	}
}
