/*
 * Builds the GraphicsPath outlines for ribbon button borders. CreateBorderPath is the entry point:
 * it allocates the path, pulls the bounds in by half the border width and passes them to
 * AddBorderSegments. AddBorderSegments trims one pixel for the requested side, then dispatches on
 * the segment kind to a drawing routine, sometimes after a bounds helper that uses the element
 * state. DrawBorderOutline and DrawInnerOutline trace outer and inner outlines for a combination
 * of BorderEdge flags. They round the corner where two flagged sides meet and leave the other
 * corners square.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace RibbonRendering
{
	public partial class RibbonButtonRenderer : RibbonRendererBase
	{
		/// <summary>
		/// Appends the outer outline for the given edge flags to path, with corner arcs that fit a
		/// radius-by-radius square. The caller owns path, and this method only adds figures to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawBorderOutline(bool aligned, BorderEdge edge, GraphicsPath path, Rectangle rect, int radius, int borderWidth)
		{
			// Width and height drop by one so that bounds.Right and bounds.Bottom land on the last
			// pixel column and row of rect. For example, X 10 with width 50 gives Right 59 instead
			// of 60.
			rect.Width--;
			rect.Height--;
			RectangleF bounds = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
			// Unaligned outlines move a quarter pixel up and left and grow by three quarters. Rect
			// (10,20,50,30) becomes bounds (9.75,19.75,49.75,29.75), with Right 59.5 and Bottom
			// 49.5.
			if (!aligned)
			{
				bounds.X -= 0.25f;
				bounds.Y -= 0.25f;
				bounds.Width += 0.75f;
				bounds.Height += 0.75f;
			}
			switch (edge)
			{
			// The top is left open and both bottom corners are rounded. Both vertical runs start
			// or end one unit above Top.
			case BorderEdge.Bottom | BorderEdge.Left | BorderEdge.Right:
				path.AddLine(bounds.Right, bounds.Top - 1f, bounds.Right, bounds.Bottom - radius);
				path.AddArc(bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0f, 90f);
				path.AddArc(bounds.Left, bounds.Bottom - radius, radius, radius, 90f, 90f);
				path.AddLine(bounds.Left, bounds.Bottom - radius, bounds.Left, bounds.Top - 1f);
				break;
			// Only the top-left corner is rounded. The left run starts one unit below Bottom and
			// the top run ends one unit past Right.
			case BorderEdge.Top | BorderEdge.Left:
				AppendLine(path, bounds.Left, bounds.Bottom + 1f, bounds.Left, bounds.Top + radius);
				path.AddArc(bounds.Left, bounds.Top, radius, radius, 180f, 90f);
				AppendLine(path, bounds.Left + radius, bounds.Top, bounds.Right + 1f, bounds.Top);
				AppendLine(path, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
				break;
			case BorderEdge.Bottom | BorderEdge.Right:
				AppendLine(path, bounds.Right, bounds.Top - 1f, bounds.Right, bounds.Bottom - radius);
				path.AddArc(bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0f, 90f);
				path.AddLine(bounds.Right - radius, bounds.Bottom, bounds.Left - 1f, bounds.Bottom);
				AppendLine(path, bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
				break;
			case BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Left:
				path.AddLine(bounds.Right + 1f, bounds.Bottom, bounds.Left + radius, bounds.Bottom);
				AppendArc(path, bounds.Left, bounds.Bottom - radius, radius, radius, 90f, 90f);
				AppendArc(path, bounds.Left, bounds.Top, radius, radius, 180f, 90f);
				path.AddLine(bounds.Left + radius, bounds.Top, bounds.Right + 1f, bounds.Top);
				break;
			case BorderEdge.Top | BorderEdge.Right:
				path.AddLine(bounds.Left - 1f, bounds.Top, bounds.Right - radius, bounds.Top);
				path.AddArc(bounds.Right - radius, bounds.Top, radius, radius, -90f, 90f);
				AppendLine(path, bounds.Right, bounds.Top + radius, bounds.Right, bounds.Bottom + 1f);
				path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
				break;
			case BorderEdge.Bottom | BorderEdge.Left:
				path.AddLine(bounds.Right + 1f, bounds.Bottom, bounds.Left + radius, bounds.Bottom);
				path.AddArc(bounds.Left, bounds.Bottom - radius, radius, radius, 90f, 90f);
				path.AddLine(bounds.Left, bounds.Bottom - radius, bounds.Left, bounds.Top - 1f);
				path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
				break;
			case BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Right:
				path.AddLine(bounds.Left - 1f, bounds.Top, bounds.Right - radius, bounds.Top);
				AppendArc(path, bounds.Right - radius, bounds.Top, radius, radius, -90f, 90f);
				path.AddArc(bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0f, 90f);
				AppendLine(path, bounds.Right - radius, bounds.Bottom, bounds.Left - 1f, bounds.Bottom);
				break;
			case BorderEdge.Top | BorderEdge.Left | BorderEdge.Right:
				path.AddLine(bounds.Left, bounds.Bottom + 1f, bounds.Left, bounds.Top + radius);
				path.AddArc(bounds.Left, bounds.Top, radius, radius, 180f, 90f);
				AppendArc(path, bounds.Right - radius, bounds.Top, radius, radius, -90f, 90f);
				AppendLine(path, bounds.Right, bounds.Top + radius, bounds.Right, bounds.Bottom + 1f);
				break;
			// For these flags the earlier decrement is undone and the integer rect is added as a
			// plain rectangle, so the unaligned quarter-pixel offset does not apply. Edge values
			// not listed here, such as None, add nothing to the path.
			case BorderEdge.Top:
			case BorderEdge.Bottom:
			case BorderEdge.Top | BorderEdge.Bottom:
			case BorderEdge.Left:
			case BorderEdge.Right:
			case BorderEdge.Left | BorderEdge.Right:
				rect.Width++;
				rect.Height++;
				path.AddRectangle(rect);
				break;
			}
		}

		/// <summary>
		/// Appends the inner outline for the given edge flags. It differs from DrawBorderOutline in
		/// two ways: the size is not reduced up front, and open ends are not extended past the
		/// bounds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawInnerOutline(bool aligned, BorderEdge edge, GraphicsPath path, Rectangle rect, int radius)
		{
			// Only the cases that need it shrink width and height by one. The others keep the full
			// size, so Right and Bottom sit one past the last pixel.
			RectangleF bounds = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
			if (!aligned)
			{
				bounds.X -= 0.25f;
				bounds.Y -= 0.25f;
				bounds.Width += 0.75f;
				bounds.Height += 0.75f;
			}
			switch (edge)
			{
			case BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Right:
				bounds.Width -= 1f;
				bounds.Height -= 1f;
				AppendLine(path, bounds.Left, bounds.Top, bounds.Right - radius, bounds.Top);
				path.AddArc(bounds.Right - radius, bounds.Top, radius, radius, -90f, 90f);
				path.AddArc(bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0f, 90f);
				path.AddLine(bounds.Right - radius, bounds.Bottom, bounds.Left, bounds.Bottom);
				AppendLine(path, bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
				break;
			case BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Left:
				path.AddLine(bounds.Right, bounds.Bottom, bounds.Left + radius, bounds.Bottom);
				AppendArc(path, bounds.Left, bounds.Bottom - radius, radius, radius, 90f, 90f);
				AppendArc(path, bounds.Left, bounds.Top, radius, radius, 180f, 90f);
				AppendLine(path, bounds.Left + radius, bounds.Top, bounds.Right, bounds.Top);
				path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
				break;
			case BorderEdge.Bottom | BorderEdge.Right:
				bounds.Width -= 1f;
				bounds.Height -= 1f;
				AppendLine(path, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom - radius);
				AppendArc(path, bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0f, 90f);
				AppendLine(path, bounds.Right - radius, bounds.Bottom, bounds.Left, bounds.Bottom);
				path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
				path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
				break;
			case BorderEdge.Bottom | BorderEdge.Left:
				// Besides shrinking, these cases move the left edge in by one, so the rounded left
				// corner sits one pixel inside rect.
				bounds.X += 1f;
				bounds.Width -= 1f;
				bounds.Height -= 1f;
				path.AddLine(bounds.Right, bounds.Bottom, bounds.Left + radius, bounds.Bottom);
				path.AddArc(bounds.Left, bounds.Bottom - radius, radius, radius, 90f, 90f);
				path.AddLine(bounds.Left, bounds.Bottom - radius, bounds.Left, bounds.Top);
				path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
				AppendLine(path, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
				break;
			case BorderEdge.Top | BorderEdge.Left | BorderEdge.Right:
				AppendLine(path, bounds.Left, bounds.Bottom, bounds.Left, bounds.Top + radius);
				path.AddArc(bounds.Left, bounds.Top, radius, radius, 180f, 90f);
				path.AddArc(bounds.Right - radius, bounds.Top, radius, radius, -90f, 90f);
				AppendLine(path, bounds.Right, bounds.Top + radius, bounds.Right, bounds.Bottom);
				AppendLine(path, bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
				break;
			case BorderEdge.Top | BorderEdge.Right:
				path.AddLine(bounds.Left, bounds.Top, bounds.Right - radius, bounds.Top);
				path.AddArc(bounds.Right - radius, bounds.Top, radius, radius, -90f, 90f);
				AppendLine(path, bounds.Right, bounds.Top + radius, bounds.Right, bounds.Bottom);
				path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
				path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
				break;
			case BorderEdge.Top | BorderEdge.Left:
				AppendLine(path, bounds.Left, bounds.Bottom, bounds.Left, bounds.Top + radius);
				path.AddArc(bounds.Left, bounds.Top, radius, radius, 180f, 90f);
				AppendLine(path, bounds.Left + radius, bounds.Top, bounds.Right, bounds.Top);
				path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
				path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
				break;
			case BorderEdge.Bottom | BorderEdge.Left | BorderEdge.Right:
				bounds.X += 1f;
				bounds.Width -= 1f;
				bounds.Height -= 1f;
				path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom - radius);
				path.AddArc(bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0f, 90f);
				path.AddArc(bounds.Left, bounds.Bottom - radius, radius, radius, 90f, 90f);
				path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
				break;
			// Unlike the outer outline, None is handled here. It falls back to a rectangle over
			// the unadjusted rect, without the unaligned offset.
			case BorderEdge.None:
			case BorderEdge.Top:
			case BorderEdge.Bottom:
			case BorderEdge.Top | BorderEdge.Bottom:
			case BorderEdge.Left:
			case BorderEdge.Right:
			case BorderEdge.Left | BorderEdge.Right:
				AppendRectangle(path, rect);
				break;
			}
		}

		/// <summary>
		/// Returns a new GraphicsPath that the caller must dispose. A rectangle with zero or
		/// negative width or height yields an empty path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static GraphicsPath CreateBorderPath(RightToLeft rightToLeft, RibbonElementState state, bool inner, Rectangle bounds, int borderWidth, SegmentKind kind, BorderSide side, bool compact)
		{
			GraphicsPath graphicsPath = new GraphicsPath();
			if (bounds.Width > 0 && bounds.Height > 0)
			{
				// Integer halving: borderWidth 3 gives inset 1, so bounds (0,0,40,24) becomes
				// (1,1,38,23). The height loses only one inset, because the top moves down and the
				// bottom stays put.
				int inset = borderWidth / 2;
				bounds.Width -= inset * 2;
				bounds.Height -= inset;
				bounds.X += inset;
				bounds.Y += inset;
				// Only a Yes value counts as right-to-left; any other RightToLeft value is treated
				// as left-to-right.
				AddBorderSegments(rightToLeft == RightToLeft.Yes, state, inner, graphicsPath, bounds, kind, side);
			}
			return graphicsPath;
		}

		/// <summary>
		/// Picks the drawing routine for the segment kind and, for some kinds, first reshapes
		/// bounds through a state-dependent helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddBorderSegments(bool rightToLeft, RibbonElementState state, bool inner, GraphicsPath path, Rectangle bounds, SegmentKind kind, BorderSide side)
		{
			// Each side loses one pixel along its length. Bottom and Right also step back one
			// pixel toward the origin. Side values not listed keep the bounds unchanged.
			switch (side)
			{
			case BorderSide.Top:
				bounds.Width--;
				break;
			case BorderSide.Bottom:
				bounds.Y--;
				bounds.Width--;
				break;
			case BorderSide.Left:
				bounds.Height--;
				break;
			case BorderSide.Right:
				bounds.X--;
				bounds.Height--;
				break;
			}
			// Right-to-left mirroring swaps the drawing routines only for top and bottom sides;
			// left and right sides draw the same in both directions.
			bool horizontalSide = side == BorderSide.Top || side == BorderSide.Bottom;
			switch (kind)
			{
			// The hot, pressed and checked variants share one drawing routine, so element state
			// only affects kinds that pass it to a bounds helper.
			case SegmentKind.Standard:
			case SegmentKind.StandardHot:
			case SegmentKind.StandardPressed:
			case SegmentKind.StandardChecked:
				DrawStandardBorder(path, side, bounds, inner);
				return;
			case SegmentKind.Inset:
			case SegmentKind.InsetHot:
			case SegmentKind.InsetPressed:
			case SegmentKind.InsetChecked:
				bounds = GetInsetBounds(state, bounds, side);
				DrawStandardBorder(path, side, bounds, inner);
				return;
			case SegmentKind.Rounded:
			case SegmentKind.RoundedHot:
			case SegmentKind.RoundedPressed:
				DrawRoundedBorder(path, side, bounds, inner);
				return;
			case SegmentKind.Framed:
			case SegmentKind.FramedHot:
			case SegmentKind.FramedPressed:
				bounds = GetContentBounds(state, bounds, side);
				DrawFramedBorder(path, side, bounds, inner);
				return;
			// The Content variant first narrows bounds with GetContentBounds; the plain variant
			// uses the trimmed bounds as they are.
			case SegmentKind.Beveled:
			case SegmentKind.BeveledContent:
				if (kind == SegmentKind.BeveledContent)
				{
					bounds = GetContentBounds(state, bounds, side);
				}
				// In right-to-left layout a beveled top or bottom side is drawn slanted, the
				// mirror of its left-to-right shape.
				if (rightToLeft && horizontalSide)
				{
					DrawSlantedBorder(path, side, bounds, inner);
				}
				else
				{
					DrawBeveledBorder(path, side, bounds, inner);
				}
				return;
			case SegmentKind.Slanted:
			case SegmentKind.SlantedContent:
				if (kind == SegmentKind.SlantedContent)
				{
					bounds = GetContentBounds(state, bounds, side);
				}
				// This mirrors the Beveled branch: a slanted top or bottom side is drawn beveled
				// in right-to-left layout.
				if (rightToLeft && horizontalSide)
				{
					DrawBeveledBorder(path, side, bounds, inner);
				}
				else
				{
					DrawSlantedBorder(path, side, bounds, inner);
				}
				return;
			// Soft borders have no right-to-left swap; only the Content variant changes the
			// bounds.
			case SegmentKind.Soft:
			case SegmentKind.SoftContent:
				if (kind == SegmentKind.SoftContent)
				{
					bounds = GetContentBounds(state, bounds, side);
				}
				DrawSoftBorder(path, side, bounds, inner);
				return;
			case SegmentKind.Partial:
				{
					// Only the three checked states count as checked. They use AlternateOffset and
					// keep the bounds as trimmed. Every other state uses DefaultOffset and also
					// adjusts bounds for the side.
					bool checkedState = state == RibbonElementState.CheckedTracking || state == RibbonElementState.CheckedSelected || state == RibbonElementState.CheckedPressed;
					int offset = checkedState ? AlternateOffset : DefaultOffset;
					if (!checkedState)
					{
						bounds = AdjustForSide(bounds, side);
					}
					// A right-to-left top or bottom side gets the partial path; all other sides
					// and directions get the full path.
					if (rightToLeft && horizontalSide)
					{
						AddPartialBorderPath(path, side, bounds, inner, offset);
						return;
					}
					AddFullBorderPath(path, side, bounds, inner, offset);
					return;
				}
			// Outlined borders narrow bounds through GetOutlineBounds, not GetContentBounds. Kinds
			// not handled by this switch add nothing to the path.
			case SegmentKind.Outlined:
			case SegmentKind.OutlinedContent:
				if (kind == SegmentKind.OutlinedContent)
				{
					bounds = GetOutlineBounds(state, bounds, side);
				}
				DrawOutlinedBorder(path, side, bounds, inner);
				return;
			}
		}
	}
}
