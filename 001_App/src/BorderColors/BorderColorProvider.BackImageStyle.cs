/*
 * Supplies the background image style, image alignment and border draw mode for a screen element
 * in a given render context. Each method checks for an override context first, returning inherit
 * or fixed values there, and only then validates the enum range. For in-range styles the image
 * methods return Tile and Local; the border method chooses Hide or Draw by part group and context.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Alignment;
using Chrome;
using ControlModel;
using ElementKinds;
using ImageStyles;
using Rendering4;
using Styling4;
using Utilities;

namespace BorderColors
{
	public partial class BorderColorProvider : ColorTableBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ImageStyle2 GetBackImageStyle(BackStyle style, RenderContext context)
		{
			if (ContextChecks.IsOverrideContext(context))
			{
				if (UseAlternateStyle())
				{
					return ImageStyle2.Inherit;
				}
				return ImageStyle2.Tile;
			}
			// The range test comes after the override test, so an out-of-range style in an
			// override context returns a value instead of throwing.
			if (style >= BackStyle.FirstStyle && style <= BackStyle.LastStyle)
			{
				return ImageStyle2.Tile;
			}
			throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetBackImageAlign(BackStyle style, RenderContext context)
		{
			if (ContextChecks.IsOverrideContext(context))
			{
				if (UseAlternateStyle())
				{
					return BorderImageAlign.Inherit;
				}
				return BorderImageAlign.Local;
			}
			if (style >= BackStyle.FirstStyle && style <= BackStyle.LastStyle)
			{
				return BorderImageAlign.Local;
			}
			throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BackDrawMode GetBorderDraw(BorderPart part, RenderContext context)
		{
			// This single pair is tested before the override check, so it gets Draw rather than
			// the Inherit returned below.
			if (context == RenderContext.DefaultOverride && part == BorderPart.ButtonLast)
			{
				return BackDrawMode.Draw;
			}
			if (ContextChecks.IsOverrideContext(context))
			{
				return BackDrawMode.Inherit;
			}
			// Reached only outside override contexts, so out-of-range parts there still return
			// Inherit without throwing.
			if (part < BorderPart.Standard || part > BorderPart.Custom)
			{
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
			if ((part >= BorderPart.SeparatorFirst && part <= BorderPart.SeparatorLast) || part == BorderPart.Splitter || (part >= BorderPart.GridFirst && part <= BorderPart.GridLast))
			{
				return BackDrawMode.Hide;
			}
			if (part == BorderPart.HeaderPrimary || part == BorderPart.HeaderSecondary)
			{
				if (context == RenderContext.Normal || context == RenderContext.SelectedNormal)
				{
					return BackDrawMode.Hide;
				}
				return BackDrawMode.Draw;
			}
			if ((part >= BorderPart.ButtonFirst && part <= BorderPart.ButtonLast) || (part >= BorderPart.ControlFirst && part <= BorderPart.ControlLast) || (part >= BorderPart.InputFirst && part <= BorderPart.InputLast))
			{
				// Inactive and Normal hide only when UseAlternateStyle returns true; for example,
				// a button part in Inactive otherwise falls through to Draw.
				if (UseAlternateStyle() && (context == RenderContext.Inactive || context == RenderContext.Normal))
				{
					return BackDrawMode.Hide;
				}
				// SelectedNormal hides these parts whatever UseAlternateStyle returns.
				if (context == RenderContext.SelectedNormal)
				{
					return BackDrawMode.Hide;
				}
				return BackDrawMode.Draw;
			}
			return BackDrawMode.Draw;
		}
	}
}
