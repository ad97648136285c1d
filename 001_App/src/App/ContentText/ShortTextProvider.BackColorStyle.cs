/*
 * Maps a back style and a render context to two answers: how the background is filled
 * (GetBackColorStyle) and how its image is laid out (GetBackColorAlign). Both methods first return
 * None when ContextChecks.IsEmpty(b) is true, and only then switch on the style. Some styles give
 * one answer for every context; others switch again on the context. A style or context a switch
 * does not list throws ArgumentOutOfRangeException with a message from ResourceStrings. The
 * methods keep no state, so they can be called in any order.
 */
using System;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using Rendering4;
using Resources2;
using ElementKinds;
using Styling4;
using Utilities;
using Styles3;
using Alignment;

namespace App.ContentText
{
	public partial class ShortTextProvider : ColorTableBase
	{
		/// <summary>
		/// Returns the fill kind for style a in context b. The outer switch picks the style, and
		/// for some styles an inner switch picks by context. Context-driven groups differ in which
		/// contexts they accept, so a context that one group handles can make another group throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BackColorStyle GetBackColorStyle(BackStyle a, RenderContext b)
		{
			// The empty check runs before any switch, so an empty context never reaches a throwing
			// default and always yields None.
			if (ContextChecks.IsEmpty(b))
				return BackColorStyle.None;
			switch (a)
			{
				// Cylindre never throws on context. Selected and Focused give Raised, the three
				// Active contexts give Solid, and anything else, such as Normal or Hot, falls to
				// Flat.
				case BackStyle.Cylindre:
					switch (b)
					{
						case RenderContext.Selected:
						case RenderContext.Focused:
							return BackColorStyle.Raised;
						case RenderContext.ActiveHot:
						case RenderContext.ActiveSelected:
						case RenderContext.ActiveFocused:
							return BackColorStyle.Solid;
						default:
							return BackColorStyle.Flat;
					}
				case BackStyle.LangleV:
				case BackStyle.LangleH:
				case BackStyle.LangleH2:
				case BackStyle.LangleV2:
				case BackStyle.LdownupH:
				case BackStyle.LdownupV:
				case BackStyle.LupdownH:
				case BackStyle.LupdownV:
				case BackStyle.BtnFtH:
				case BackStyle.Square:
				case BackStyle.FunnelV2:
				case BackStyle.ClairV:
				case BackStyle.ClairH:
				case BackStyle.Funnel:
					// This group accepts exactly six contexts. For example, Hot gives
					// HorizontalGradient and ActiveSelected gives Highlight. Any other context,
					// including CheckedHot, hits the default and throws.
					switch (b)
					{
						case RenderContext.Normal:
							return BackColorStyle.Solid;
						case RenderContext.Hot:
							return BackColorStyle.HorizontalGradient;
						case RenderContext.Selected:
							return BackColorStyle.Sunken;
						case RenderContext.Focused:
						case RenderContext.ActiveFocused:
							return BackColorStyle.Pressed;
						case RenderContext.ActiveHot:
							return BackColorStyle.Grid;
						case RenderContext.ActiveSelected:
							return BackColorStyle.Highlight;
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}
				case BackStyle.Losangle:
					return BackColorStyle.Solid;
				case BackStyle.BtnFtV:
				case BackStyle.BtnGrap:
				case BackStyle.BtnTabH:
					// Selected or Focused gives VerticalGradient and the Active contexts give
					// XRay. Every other context falls back to Solid, so this group never throws on
					// context.
					switch (b)
					{
						case RenderContext.Selected:
						case RenderContext.Focused:
							return BackColorStyle.VerticalGradient;
						case RenderContext.ActiveHot:
						case RenderContext.ActiveSelected:
						case RenderContext.ActiveFocused:
							return BackColorStyle.XRay;
						default:
							return BackColorStyle.Solid;
					}
				case BackStyle.Sphere:
					return BackColorStyle.Solid;
				case BackStyle.Brique:
				case BackStyle.Briqueb:
				case BackStyle.BriquebV2:
					return BackColorStyle.HorizontalGradient;
				case BackStyle.Backslash:
				case BackStyle.BackColorRow:
				case BackStyle.BackColorFont:
				case BackStyle.BackColorRowFont:
				case BackStyle.BackColorBorder:
				case BackStyle.BackColorCol:
				case BackStyle.BackColorText:
				case BackStyle.BackColorTop:
				case BackStyle.BackColorGlobal:
				case BackStyle.BackColorButton:
				case BackStyle.BackColorName:
				case BackStyle.BackColorDif:
				case BackStyle.ForeColorText:
				case BackStyle.ForeColorTop:
				case BackStyle.ForeColorGlobal:
				case BackStyle.ForeColorAlign:
				case BackStyle.Damier:
				case BackStyle.Grid:
				case BackStyle.BtnGrapBmp:
				case BackStyle.BtnFt:
				case BackStyle.BtnFtBmp:
				case BackStyle.Point:
				case BackStyle.HoriSens:
					return BackColorStyle.Solid;
				case BackStyle.ForeColorHole:
					return BackColorStyle.Hole;
				// Only Selected gives Caption. Focused and the Active contexts are not
				// special-cased here and return Solid.
				case BackStyle.BackColorHole:
				case BackStyle.BackColorCaption:
					if (b == RenderContext.Selected)
						return BackColorStyle.Caption;
					return BackColorStyle.Solid;
				case BackStyle.LosangleH:
					return BackColorStyle.HorizontalGradient;
				case BackStyle.XRayRow:
				case BackStyle.XRayCol:
					return BackColorStyle.VerticalGradient;
				case BackStyle.PointH:
					return BackColorStyle.Sphere;
				case BackStyle.BtnGrapRes:
					return BackColorStyle.HorizontalGradient;
				case BackStyle.Musique:
				case BackStyle.MusiqueH2:
				case BackStyle.ForeColorRow:
				case BackStyle.ForeColorCol:
				case BackStyle.ForeColorFont:
				case BackStyle.ForeColorDif:
					return BackColorStyle.Reflect;
				case BackStyle.FunnelV:
				case BackStyle.FunnelH:
					// Unlike the group above, this one accepts CheckedHot, which gives
					// HorizontalGradient with the other listed contexts. Focused and ActiveFocused
					// give Glass. Any context not listed throws.
					switch (b)
					{
						case RenderContext.Normal:
						case RenderContext.Hot:
						case RenderContext.Selected:
						case RenderContext.ActiveHot:
						case RenderContext.ActiveSelected:
						case RenderContext.CheckedHot:
							return BackColorStyle.HorizontalGradient;
						case RenderContext.Focused:
						case RenderContext.ActiveFocused:
							return BackColorStyle.Glass;
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}
				case BackStyle.ForeColorBorder:
					return BackColorStyle.Border;
				case BackStyle.ForeColorCaption:
				case BackStyle.BtnTabV:
					return BackColorStyle.Reflect;
				case BackStyle.LosangleV2:
				case BackStyle.ForeColorRowFont:
					return BackColorStyle.HorizontalGradient;
				case BackStyle.LosangleH3:
				case BackStyle.LosangleH5:
					return BackColorStyle.HorizontalGradient;
				case BackStyle.ForeColorButton:
				case BackStyle.ForeColorName:
					return BackColorStyle.Solid;
				case BackStyle.GridC:
					return BackColorStyle.Grid;
				case BackStyle.Cube:
				case BackStyle.BriquebH2:
				case BackStyle.Db1:
				case BackStyle.Db2:
					// Any selected, focused or active context gives Raised, and every other
					// context gives Flat. This differs from Cylindre, where the Active contexts
					// give Solid instead of Raised.
					switch (b)
					{
						case RenderContext.Selected:
						case RenderContext.Focused:
						case RenderContext.ActiveHot:
						case RenderContext.ActiveSelected:
						case RenderContext.ActiveFocused:
							return BackColorStyle.Raised;
						default:
							return BackColorStyle.Flat;
					}
				// A BackStyle with no case here throws. Its message id differs from the one used
				// for unhandled contexts, so the two failures can be told apart. A new style needs
				// a case in this switch and in GetBackColorAlign, or both methods throw for it.
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}

		/// <summary>
		/// Returns how the back image is placed for style a. Apart from the empty check, the
		/// context b is not used, so a given style always gets the same alignment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetBackColorAlign(BackStyle a, RenderContext b)
		{
			if (ContextChecks.IsEmpty(b))
				return BorderImageAlign.None;
			switch (a)
			{
				// These styles tile their image rather than stretch it. They include the XRay and
				// bitmap-button styles, among others.
				case BackStyle.BackColorRow:
				case BackStyle.BackColorFont:
				case BackStyle.BackColorRowFont:
				case BackStyle.BackColorBorder:
				case BackStyle.ForeColorHole:
				case BackStyle.BackColorCol:
				case BackStyle.BackColorName:
				case BackStyle.BackColorDif:
				case BackStyle.ForeColorText:
				case BackStyle.ForeColorTop:
				case BackStyle.ForeColorGlobal:
				case BackStyle.ForeColorAlign:
				case BackStyle.Grid:
				case BackStyle.BtnGrapBmp:
				case BackStyle.BtnFt:
				case BackStyle.BtnFtBmp:
				case BackStyle.XRayRow:
				case BackStyle.XRayCol:
					return BorderImageAlign.Tile;
				// Every other handled style stretches its image. The list covers all the
				// context-dependent styles of GetBackColorStyle, so changing the fill kind by
				// context never changes the alignment.
				case BackStyle.LangleV:
				case BackStyle.LangleH:
				case BackStyle.LangleH2:
				case BackStyle.LangleV2:
				case BackStyle.LdownupH:
				case BackStyle.Backslash:
				case BackStyle.LdownupV:
				case BackStyle.LupdownH:
				case BackStyle.BtnFtV:
				case BackStyle.BtnGrap:
				case BackStyle.BtnTabH:
				case BackStyle.LupdownV:
				case BackStyle.BtnFtH:
				case BackStyle.FunnelV:
				case BackStyle.FunnelH:
				case BackStyle.Square:
				case BackStyle.FunnelV2:
				case BackStyle.ClairV:
				case BackStyle.ClairH:
				case BackStyle.LosangleH:
				case BackStyle.BackColorText:
				case BackStyle.BackColorTop:
				case BackStyle.BackColorGlobal:
				case BackStyle.BackColorHole:
				case BackStyle.Losangle:
				case BackStyle.BackColorCaption:
				case BackStyle.BackColorButton:
				case BackStyle.Funnel:
				case BackStyle.ForeColorCaption:
				case BackStyle.LosangleV2:
				case BackStyle.ForeColorButton:
				case BackStyle.LosangleH3:
				case BackStyle.LosangleH5:
				case BackStyle.GridC:
				case BackStyle.BtnTabV:
				case BackStyle.ForeColorRowFont:
				case BackStyle.ForeColorName:
				case BackStyle.Musique:
				case BackStyle.MusiqueH2:
				case BackStyle.ForeColorRow:
				case BackStyle.ForeColorCol:
				case BackStyle.ForeColorBorder:
				case BackStyle.Damier:
				case BackStyle.ForeColorFont:
				case BackStyle.ForeColorDif:
				case BackStyle.Point:
				case BackStyle.PointH:
				case BackStyle.BtnGrapRes:
				case BackStyle.HoriSens:
				case BackStyle.Cube:
				case BackStyle.Cylindre:
				case BackStyle.Sphere:
				case BackStyle.Brique:
				case BackStyle.Briqueb:
				case BackStyle.BriquebV2:
				case BackStyle.BriquebH2:
				case BackStyle.Db1:
				case BackStyle.Db2:
					return BorderImageAlign.Stretch;
				// Styles missing from both lists throw with the same message id as the
				// unknown-style case in GetBackColorStyle.
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}
	}
}
