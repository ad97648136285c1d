/*
 * Answers three border and back-image styling queries for a part in a render context. Each method
 * first applies overrides that depend only on the context, then switches on the part. Only a part
 * that no case handles is checked against its enum. An undefined value throws
 * ArgumentOutOfRangeException; a defined one gets the default.
 */
using System;
using System.Runtime.CompilerServices;
using ResourceStrings = Resources2.ResourceStrings;
using RenderContext = Styling4.RenderContext;
using BorderImageAlign = Alignment.BorderImageAlign;
using BackDrawMode = Chrome.BackDrawMode;
using CornerStyle = BorderStyles.CornerStyle;
using BackStyle = ElementKinds.BackStyle;
using BorderPart = ControlModel.BorderPart;
using ContextChecks = Utilities.ContextChecks;
using ColorTableBase = Rendering4.ColorTableBase;
namespace App.ContentText
{
	public partial class ShortTextProvider : ColorTableBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetBackImageAlign(BackStyle style, RenderContext context)
		{
			// This runs before the style check, so an undefined style is not rejected when the
			// context hides the image.
			if (ContextChecks.HidesBackImage(context))
			{
				return BorderImageAlign.None;
			}
			if (!Enum.IsDefined(typeof(BackStyle), style))
			{
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			return BorderImageAlign.Center;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BackDrawMode GetBorderDraw(BorderPart part, RenderContext context)
		{
			// Tested before IsFlatContext, so a Chart in ExtendedSelected is drawn even if that
			// context counts as flat.
			if (context == RenderContext.ExtendedSelected && part == BorderPart.Chart)
			{
				return BackDrawMode.Draw;
			}
			if (IsFlatContext(context))
			{
				return BackDrawMode.DoNotDraw;
			}
			switch (part)
			{
			case BorderPart.CaptionBar:
			case BorderPart.ListHeader:
				// Unlike the button group below, Hidden still gives Draw here; only Under and
				// Extended defer to mouse-over.
				if (context == RenderContext.Under || context == RenderContext.Extended)
				{
					return BackDrawMode.DrawOnMouseOver;
				}
				return BackDrawMode.Draw;
			case BorderPart.TrackBar:
			case BorderPart.TextBox:
			case BorderPart.TabStrip:
			case BorderPart.TabPages:
			case BorderPart.TabButtons:
			case BorderPart.TabScroller:
				return BackDrawMode.DrawOnMouseOver;
			case BorderPart.CommandButton:
			case BorderPart.CheckButton:
			case BorderPart.RadioButton:
			case BorderPart.Chart:
			case BorderPart.ExpandButton:
			case BorderPart.PageButton:
			case BorderPart.MenuItem:
			case BorderPart.MenuMenu:
			case BorderPart.MenuCaption:
			case BorderPart.SplitButton:
			case BorderPart.CommandLink:
				if (context == RenderContext.Hidden || context == RenderContext.Under || context == RenderContext.Extended)
				{
					return BackDrawMode.DrawOnMouseOver;
				}
				return BackDrawMode.Draw;
			}
			// Reached only by parts no case names, so a defined but unlisted part falls through to
			// Draw.
			if (!Enum.IsDefined(typeof(BorderPart), part))
			{
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			return BackDrawMode.Draw;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override CornerStyle GetBorderDrawBorders(BorderPart part, RenderContext context)
		{
			if (IsFlatContext(context))
			{
				// A flat context returns Rounded for every part, even an undefined one, because
				// validation comes later.
				return CornerStyle.Rounded;
			}
			switch (part)
			{
			case BorderPart.CustomAllHighlighted:
				return CornerStyle.TopRight;
			case BorderPart.WindowVerticalDividersHighlighted:
			case BorderPart.WindowHorizontalDividersHighlighted:
				return CornerStyle.TopLeft;
			case BorderPart.TableHeader:
				return CornerStyle.BottomRight;
			case BorderPart.ExpandButton:
			case BorderPart.PageButton:
			case BorderPart.TrackBar:
			case BorderPart.TextBox:
				return CornerStyle.None;
			case BorderPart.Tabs:
				// Combines three corner flags and leaves out only TopRight.
				return CornerStyle.TopLeft | CornerStyle.BottomLeft | CornerStyle.BottomRight;
			}
			if (!Enum.IsDefined(typeof(BorderPart), part))
			{
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			return CornerStyle.All;
		}
	}
}
