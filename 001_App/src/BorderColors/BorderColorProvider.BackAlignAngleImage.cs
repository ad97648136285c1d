/*
 * Maps a background style and render context to three drawing settings: an image alignment, an
 * angle and a background image. Each of the three overrides first asks ContextChecks.IsInactive
 * about the context and, if it says so, returns a fixed fallback without looking at the style.
 * Otherwise a switch over the style picks a constant. Any style the switch does not list throws
 * ArgumentOutOfRangeException. The three switches accept the same 76 styles and share no state, so
 * they can be called in any order.
 */
using System;
using System.Drawing;

using Alignment;
using ElementKinds;
using Rendering4;
using Resources2;
using Styling4;
using Utilities;

namespace BorderColors
{
        public partial class BorderColorProvider : ColorTableBase
        {
            /// <summary>
            /// NoInlining makes the JIT keep this method as its own call instead of folding it into
            /// callers. The result is BorderImageAlign.Zero for an inactive context, and otherwise
            /// One or Two depending on which group the style falls in.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override BorderImageAlign GetBackColorAlign(
			BackStyle style, RenderContext context
		)
            {
			// The inactive check comes before the switch. For example, an inactive context with a
			// style value outside the listed cases returns Zero instead of throwing. Zero is never
			// returned from the switch, so it marks only this early exit.
			if ( ContextChecks.IsInactive(context) )
				return( BorderImageAlign.Zero );
			switch( style )
			{
				// Any style not listed below lands here, including an undefined numeric value cast
				// to BackStyle. The exception message comes from ResourceStrings.GetString2 with a
				// fixed id, and the same id is used by the other two methods.
				default:
					throw new ArgumentOutOfRangeException( ResourceStrings.GetString2( 252798 ) );
				// These 18 styles map to Two. For example, TileX and ThreeGridY return Two, while
				// their counterparts TileY and ThreeGridX return One. A style moved between the
				// groups changes only the alignment result, not the angle or the image.
				case( BackStyle.OriginalBottomLeft ):
				case( BackStyle.OriginalBottom ):
				case( BackStyle.OriginalBottomRight ):
				case( BackStyle.TileFlipY ):
				case( BackStyle.TileFlipXY ):
				case( BackStyle.Random ):
				case( BackStyle.MiddleOfWindowTopLeft ):
				case( BackStyle.MiddleOfWindowTop ):
				case( BackStyle.MiddleOfWindowTopRight ):
				case( BackStyle.MiddleOfWindowBottom ):
				case( BackStyle.OriginalFit ):
				case( BackStyle.TileX ):
				case( BackStyle.FixedTop ):
				case( BackStyle.FixedTopRight ):
				case( BackStyle.FixedLeft ):
				case( BackStyle.FixedRight ):
				case( BackStyle.ThreeGridY ):
				case( BackStyle.Custom ):
					return( BorderImageAlign.Two );
				// The remaining 58 accepted styles map to One. To support a new style it must be
				// added to a group here and also to the other two switches, or those will throw
				// for it.
				case( BackStyle.Full ):
				case( BackStyle.Stretch ):
				case( BackStyle.Fit ):
				case( BackStyle.Tile ):
				case( BackStyle.Center ):
				case( BackStyle.OriginalCenter ):
				case( BackStyle.TopLeft ):
				case( BackStyle.Top ):
				case( BackStyle.TopRight ):
				case( BackStyle.Left ):
				case( BackStyle.Right ):
				case( BackStyle.BottomLeft ):
				case( BackStyle.Bottom ):
				case( BackStyle.BottomRight ):
				case( BackStyle.OriginalTopCenter ):
				case( BackStyle.OriginalTopLeft ):
				case( BackStyle.OriginalTopRight ):
				case( BackStyle.OriginalLeft ):
				case( BackStyle.OriginalRight ):
				case( BackStyle.TileFlipX ):
				case( BackStyle.MultipyTiles ):
				case( BackStyle.BinBox ):
				case( BackStyle.PictureBox ):
				case( BackStyle.OriginalMiddleOfWindow ):
				case( BackStyle.MiddleOfWindow ):
				case( BackStyle.Fixed ):
				case( BackStyle.OriginalFixed ):
				case( BackStyle.ZoomFit ):
				case( BackStyle.MiddleOfWindowLeft ):
				case( BackStyle.MiddleOfWindowRight ):
				case( BackStyle.MiddleOfWindowBottomLeft ):
				case( BackStyle.MiddleOfWindowBottomRight ):
				case( BackStyle.Original ):
				case( BackStyle.OriginalStretch ):
				case( BackStyle.OriginalFull ):
				case( BackStyle.StretchX ):
				case( BackStyle.StretchY ):
				case( BackStyle.TileY ):
				case( BackStyle.CenterX ):
				case( BackStyle.CenterY ):
				case( BackStyle.FitWidth ):
				case( BackStyle.FitHeight ):
				case( BackStyle.ZoomFill ):
				case( BackStyle.ZoomCenter ):
				case( BackStyle.FixedTopLeft ):
				case( BackStyle.FixedBottomLeft ):
				case( BackStyle.FixedBottom ):
				case( BackStyle.FixedBottomRight ):
				case( BackStyle.FixedCenter ):
				case( BackStyle.MirrorX ):
				case( BackStyle.MirrorY ):
				case( BackStyle.MirrorXY ):
				case( BackStyle.StretchTopBottom ):
				case( BackStyle.StretchLeftRight ):
				case( BackStyle.TileTopBottom ):
				case( BackStyle.TileLeftRight ):
				case( BackStyle.NineGrid ):
				case( BackStyle.ThreeGridX ):
					return( BorderImageAlign.One );
			}
		}

        /// <summary>
        /// Returns a float angle. For an inactive context it returns -1; otherwise it returns 90,
        /// or throws for an unlisted style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	  public override System.Single GetBackColorAngle( BackStyle style, RenderContext context )
	  {
		// -1 can only come from this early exit, since every listed style yields 90. A caller can
		// therefore tell the inactive case apart by a negative value.
		if ( ContextChecks.IsInactive(context) )
			return( -1 );
		switch( style )
		{
			// This throws the same exception with the same message id as the alignment method. An
			// unknown style fails here only when the context is active.
			default:
				throw new ArgumentOutOfRangeException( ResourceStrings.GetString2( 252798 ) );
			// All 76 accepted styles fall through to one return, so the result does not depend on
			// which of them is passed. The list still matters, because a style left out of it
			// reaches the throwing default.
			case( BackStyle.Full ):
			case( BackStyle.Stretch ):
			case( BackStyle.Fit ):
			case( BackStyle.Tile ):
			case( BackStyle.Center ):
			case( BackStyle.OriginalCenter ):
			case( BackStyle.TopLeft ):
			case( BackStyle.Top ):
			case( BackStyle.TopRight ):
			case( BackStyle.Left ):
			case( BackStyle.Right ):
			case( BackStyle.BottomLeft ):
			case( BackStyle.Bottom ):
			case( BackStyle.BottomRight ):
			case( BackStyle.OriginalTopCenter ):
			case( BackStyle.OriginalTopLeft ):
			case( BackStyle.OriginalTopRight ):
			case( BackStyle.OriginalLeft ):
			case( BackStyle.OriginalRight ):
			case( BackStyle.OriginalBottomLeft ):
			case( BackStyle.OriginalBottom ):
			case( BackStyle.OriginalBottomRight ):
			case( BackStyle.TileFlipX ):
			case( BackStyle.TileFlipY ):
			case( BackStyle.TileFlipXY ):
			case( BackStyle.Random ):
			case( BackStyle.MultipyTiles ):
			case( BackStyle.BinBox ):
			case( BackStyle.PictureBox ):
			case( BackStyle.OriginalMiddleOfWindow ):
			case( BackStyle.MiddleOfWindow ):
			case( BackStyle.Fixed ):
			case( BackStyle.OriginalFixed ):
			case( BackStyle.ZoomFit ):
			case( BackStyle.MiddleOfWindowTopLeft ):
			case( BackStyle.MiddleOfWindowTop ):
			case( BackStyle.MiddleOfWindowTopRight ):
			case( BackStyle.MiddleOfWindowLeft ):
			case( BackStyle.MiddleOfWindowRight ):
			case( BackStyle.MiddleOfWindowBottomLeft ):
			case( BackStyle.MiddleOfWindowBottom ):
			case( BackStyle.MiddleOfWindowBottomRight ):
			case( BackStyle.Original ):
			case( BackStyle.OriginalStretch ):
			case( BackStyle.OriginalFit ):
			case( BackStyle.OriginalFull ):
			case( BackStyle.StretchX ):
			case( BackStyle.StretchY ):
			case( BackStyle.TileX ):
			case( BackStyle.TileY ):
			case( BackStyle.CenterX ):
			case( BackStyle.CenterY ):
			case( BackStyle.FitWidth ):
			case( BackStyle.FitHeight ):
			case( BackStyle.ZoomFill ):
			case( BackStyle.ZoomCenter ):
			case( BackStyle.FixedTopLeft ):
			case( BackStyle.FixedTop ):
			case( BackStyle.FixedTopRight ):
			case( BackStyle.FixedLeft ):
			case( BackStyle.FixedRight ):
			case( BackStyle.FixedBottomLeft ):
			case( BackStyle.FixedBottom ):
			case( BackStyle.FixedBottomRight ):
			case( BackStyle.FixedCenter ):
			case( BackStyle.MirrorX ):
			case( BackStyle.MirrorY ):
			case( BackStyle.MirrorXY ):
			case( BackStyle.StretchTopBottom ):
			case( BackStyle.StretchLeftRight ):
			case( BackStyle.TileTopBottom ):
			case( BackStyle.TileLeftRight ):
			case( BackStyle.NineGrid ):
			case( BackStyle.ThreeGridX ):
			case( BackStyle.ThreeGridY ):
			case( BackStyle.Custom ):
				return( 90 );
		}
	}

        /// <summary>
        /// Returns null for an inactive context and null for every accepted style. The only other
        /// outcome is the exception for a style the switch does not list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	  public override System.Drawing.Image GetBackImage( BackStyle style, RenderContext context )
	  {
		// This returns before the switch, so an inactive context never reaches the throwing
		// default, whatever the style.
		if ( ContextChecks.IsInactive(context) )
			return( null );
		switch( style )
		{
			// This is the same out-of-range path as in the other two methods. A caller that passes
			// a style outside the list below gets an exception here rather than null.
			default:
				throw new ArgumentOutOfRangeException( ResourceStrings.GetString2( 252798 ) );
			// Every listed style returns null, so no image is produced from this class whatever
			// the style. Callers that draw the result must handle a null image.
			case( BackStyle.Full ):
			case( BackStyle.Stretch ):
			case( BackStyle.Fit ):
			case( BackStyle.Tile ):
			case( BackStyle.Center ):
			case( BackStyle.OriginalCenter ):
			case( BackStyle.TopLeft ):
			case( BackStyle.Top ):
			case( BackStyle.TopRight ):
			case( BackStyle.Left ):
			case( BackStyle.Right ):
			case( BackStyle.BottomLeft ):
			case( BackStyle.Bottom ):
			case( BackStyle.BottomRight ):
			case( BackStyle.OriginalTopCenter ):
			case( BackStyle.OriginalTopLeft ):
			case( BackStyle.OriginalTopRight ):
			case( BackStyle.OriginalLeft ):
			case( BackStyle.OriginalRight ):
			case( BackStyle.OriginalBottomLeft ):
			case( BackStyle.OriginalBottom ):
			case( BackStyle.OriginalBottomRight ):
			case( BackStyle.TileFlipX ):
			case( BackStyle.TileFlipY ):
			case( BackStyle.TileFlipXY ):
			case( BackStyle.Random ):
			case( BackStyle.MultipyTiles ):
			case( BackStyle.BinBox ):
			case( BackStyle.PictureBox ):
			case( BackStyle.OriginalMiddleOfWindow ):
			case( BackStyle.MiddleOfWindow ):
			case( BackStyle.Fixed ):
			case( BackStyle.OriginalFixed ):
			case( BackStyle.ZoomFit ):
			case( BackStyle.MiddleOfWindowTopLeft ):
			case( BackStyle.MiddleOfWindowTop ):
			case( BackStyle.MiddleOfWindowTopRight ):
			case( BackStyle.MiddleOfWindowLeft ):
			case( BackStyle.MiddleOfWindowRight ):
			case( BackStyle.MiddleOfWindowBottomLeft ):
			case( BackStyle.MiddleOfWindowBottom ):
			case( BackStyle.MiddleOfWindowBottomRight ):
			case( BackStyle.Original ):
			case( BackStyle.OriginalStretch ):
			case( BackStyle.OriginalFit ):
			case( BackStyle.OriginalFull ):
			case( BackStyle.StretchX ):
			case( BackStyle.StretchY ):
			case( BackStyle.TileX ):
			case( BackStyle.TileY ):
			case( BackStyle.CenterX ):
			case( BackStyle.CenterY ):
			case( BackStyle.FitWidth ):
			case( BackStyle.FitHeight ):
			case( BackStyle.ZoomFill ):
			case( BackStyle.ZoomCenter ):
			case( BackStyle.FixedTopLeft ):
			case( BackStyle.FixedTop ):
			case( BackStyle.FixedTopRight ):
			case( BackStyle.FixedLeft ):
			case( BackStyle.FixedRight ):
			case( BackStyle.FixedBottomLeft ):
			case( BackStyle.FixedBottom ):
			case( BackStyle.FixedBottomRight ):
			case( BackStyle.FixedCenter ):
			case( BackStyle.MirrorX ):
			case( BackStyle.MirrorY ):
			case( BackStyle.MirrorXY ):
			case( BackStyle.StretchTopBottom ):
			case( BackStyle.StretchLeftRight ):
			case( BackStyle.TileTopBottom ):
			case( BackStyle.TileLeftRight ):
			case( BackStyle.NineGrid ):
			case( BackStyle.ThreeGridX ):
			case( BackStyle.ThreeGridY ):
			case( BackStyle.Custom ):
				return( null );
		}
	}
    }
}
