/*
 * Computes inset rectangles for a button and appends the outline of one side-anchored border shape
 * to a GraphicsPath, in square, chamfered, beveled, slanted and soft variants. Each shape is keyed
 * by a BorderSide: the named side and its two neighbours are always traced, while the edge
 * opposite it is added only when open is false. The bounds helpers follow the same rule, pulling
 * in the named side and the two perpendicular sides but leaving the opposite edge where it is, and
 * two of them pass the three Blue3d states through unchanged. The drawing methods only append
 * connected line segments and never start or close a figure, so the caller owns the path and its
 * figure boundaries.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System;
using System.Runtime.CompilerServices;


namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        /// <summary>
        /// Shrinks bounds by 2 pixels on the named side and on both sides next to it, leaving the
        /// opposite edge in place. Rectangle is a value type, so only this copy changes. For bounds
        /// (10,10,100,40) and Top the result is (12,12,96,38): left, top and right move in by 2,
        /// and the bottom stays at 50. The NoInlining attribute stops the JIT from inlining this
        /// method into its callers, and the same holds for every method below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Rectangle GetContentBounds(RibbonElementState state, Rectangle bounds, BorderSide side)
        {
            // The three Blue3d states get no inset at all and return the rectangle exactly as
            // passed in.
            switch (state)
            {
                case RibbonElementState.Blue3dRaised:
                case RibbonElementState.Blue3dSunkenInner:
                case RibbonElementState.Blue3d:
                    return bounds;
            }

            // A side value that matches none of these cases falls through and returns the bounds
            // unchanged.
            switch (side)
            {
                case BorderSide.Top:
                    bounds.Height -= 2;
                    bounds.Width -= 4;
                    bounds.X += 2;
                    bounds.Y += 2;
                    break;
                // Y is not moved here, so the top edge stays put while the bottom edge rises by 2.
                // For (10,10,100,40) the result is (12,10,96,38).
                case BorderSide.Bottom:
                    bounds.Height -= 2;
                    bounds.Width -= 4;
                    bounds.X += 2;
                    break;
                case BorderSide.Left:
                    bounds.Height -= 4;
                    bounds.Width -= 2;
                    bounds.X += 2;
                    bounds.Y += 2;
                    break;
                // X is not moved, so the left edge stays and only the right edge moves in by 2.
                // Top and bottom both move in by 2.
                case BorderSide.Right:
                    bounds.Height -= 4;
                    bounds.Width -= 2;
                    bounds.Y += 2;
                    break;
            }

            return bounds;
        }

        /// <summary>
        /// Moves in only the one edge named by side, by BorderInset, and keeps the other three
        /// edges fixed. For Left, X rises and Width falls by the same amount, so Right is
        /// unchanged. For Top, Y rises and Height falls, so Bottom is unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Rectangle InsetForCorner(Rectangle bounds, BorderSide side)
        {
            switch (side)
            {
                // For Right and Bottom, shrinking the size alone pulls in the far edge. Left and
                // Top also have to shift the origin.
                case BorderSide.Right:
                    bounds.Width -= BorderInset;
                    break;
                case BorderSide.Left:
                    bounds.Width -= BorderInset;
                    bounds.X += BorderInset;
                    break;
                case BorderSide.Bottom:
                    bounds.Height -= BorderInset;
                    break;
                case BorderSide.Top:
                    bounds.Height -= BorderInset;
                    bounds.Y += BorderInset;
                    break;
            }

            return bounds;
        }

        /// <summary>
        /// Follows the same pattern as GetContentBounds with twice the inset: 4 pixels on the named
        /// side and its two neighbours, and 0 on the opposite edge. For bounds (10,10,100,40) and
        /// Top the result is (14,14,92,36), with the bottom still at 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Rectangle GetPaddedBounds(RibbonElementState state, Rectangle bounds, BorderSide side)
        {
            switch (state)
            {
                case RibbonElementState.Blue3dRaised:
                case RibbonElementState.Blue3dSunkenInner:
                case RibbonElementState.Blue3d:
                    return bounds;
            }

            // As in GetContentBounds, an unmatched side returns the bounds as they are.
            switch (side)
            {
                case BorderSide.Top:
                    bounds.Height -= 4;
                    bounds.Width -= 8;
                    bounds.X += 4;
                    bounds.Y += 4;
                    break;
                case BorderSide.Bottom:
                    bounds.Height -= 4;
                    bounds.Width -= 8;
                    bounds.X += 4;
                    break;
                case BorderSide.Left:
                    bounds.Height -= 8;
                    bounds.Width -= 4;
                    bounds.X += 4;
                    bounds.Y += 4;
                    break;
                case BorderSide.Right:
                    bounds.Height -= 8;
                    bounds.Width -= 4;
                    bounds.Y += 4;
                    break;
            }

            return bounds;
        }

        /// <summary>
        /// Traces three or four straight edges of bounds into path. The optional first segment is
        /// the edge opposite side, and each later segment starts where the previous one ended. With
        /// open false the trace ends back at its starting point. With open true the opposite edge
        /// is missing and the outline is a U shape. Right and Bottom are X+Width and Y+Height, so
        /// the lines run along the far pixel boundaries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawSquareBorder(GraphicsPath path, BorderSide side, Rectangle bounds, bool open)
        {
            switch (side)
            {
                // For Top the optional edge runs along the bottom from right to left. The trace
                // then goes up the left side, across the top and down the right side, finishing at
                // (Right, Bottom).
                case BorderSide.Top:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    }

                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
                    path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                    path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    return;

                case BorderSide.Bottom:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    }

                    path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Top);
                    return;

                // For Left the optional edge is the right side, top to bottom. The trace then goes
                // leftward along the bottom, up the left side and back right along the top.
                case BorderSide.Left:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    }

                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
                    path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                    return;

                // For Right the optional edge is the left side. The remaining three segments run
                // along the bottom, up the right side and back left along the top.
                case BorderSide.Right:
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    }

                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Top);
                    path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    return;
            }
        }

        /// <summary>
        /// Same trace as DrawSquareBorder, but the two corners on the named side are cut by
        /// straight 45-degree diagonals of SmallRadius pixels; no arcs are used. The corners on the
        /// open side stay square. For Top with radius r, the left edge stops r short of the top, a
        /// diagonal reaches (Left+r, Top), and the top edge ends at Right-r before the mirrored
        /// diagonal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawRoundedBorder(GraphicsPath path, BorderSide side, Rectangle bounds, bool open)
        {
            // Radius is used as given, with no clamping against the size of bounds, unlike the
            // LargeRadius shapes below.
            int radius = SmallRadius;
            switch (side)
            {
                case BorderSide.Top:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    }

                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top + radius);
                    path.AddLine(bounds.Left, bounds.Top + radius, bounds.Left + radius, bounds.Top);
                    path.AddLine(bounds.Left + radius, bounds.Top, bounds.Right - radius, bounds.Top);
                    path.AddLine(bounds.Right - radius, bounds.Top, bounds.Right, bounds.Top + radius);
                    path.AddLine(bounds.Right, bounds.Top + radius, bounds.Right, bounds.Bottom);
                    return;

                case BorderSide.Bottom:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    }

                    path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - radius);
                    path.AddLine(bounds.Left, bounds.Bottom - radius, bounds.Left + radius, bounds.Bottom);
                    path.AddLine(bounds.Left + radius, bounds.Bottom, bounds.Right - radius, bounds.Bottom);
                    path.AddLine(bounds.Right - radius, bounds.Bottom, bounds.Right, bounds.Bottom - radius);
                    path.AddLine(bounds.Right, bounds.Bottom - radius, bounds.Right, bounds.Top);
                    return;

                // For Left both cut corners lie on the left edge. The bottom and top edges stop r
                // short of Left, and the left edge runs between Bottom-r and Top+r.
                case BorderSide.Left:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    }

                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Left + radius, bounds.Bottom);
                    path.AddLine(bounds.Left + radius, bounds.Bottom, bounds.Left, bounds.Bottom - radius);
                    path.AddLine(bounds.Left, bounds.Bottom - radius, bounds.Left, bounds.Top + radius);
                    path.AddLine(bounds.Left, bounds.Top + radius, bounds.Left + radius, bounds.Top);
                    path.AddLine(bounds.Left + radius, bounds.Top, bounds.Right, bounds.Top);
                    return;

                case BorderSide.Right:
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    }

                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Right - radius, bounds.Bottom);
                    path.AddLine(bounds.Right - radius, bounds.Bottom, bounds.Right, bounds.Bottom - radius);
                    path.AddLine(bounds.Right, bounds.Bottom - radius, bounds.Right, bounds.Top + radius);
                    path.AddLine(bounds.Right, bounds.Top + radius, bounds.Right - radius, bounds.Top);
                    path.AddLine(bounds.Right - radius, bounds.Top, bounds.Left, bounds.Top);
                    return;
            }
        }

        /// <summary>
        /// Replaces the leading edge next to the named side with one diagonal spanning the whole
        /// depth of the rectangle. For Top and Bottom this is the left side, and for Left and Right
        /// it is the bottom edge. The other side edge stays straight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawBeveledBorder(GraphicsPath path, BorderSide side, Rectangle bounds, bool open)
        {
            int radius = LargeRadius;
            // Clamping to the full width and height keeps the diagonal's end inside bounds. For
            // width 6 with a LargeRadius above 6, cornerWidth is 6, and in the Top case the top
            // edge shrinks to a zero-length segment at the top-right corner.
            int cornerWidth = Math.Min(radius, bounds.Width);
            int cornerHeight = Math.Min(radius, bounds.Height);

            switch (side)
            {
                case BorderSide.Top:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    }

                    // The diagonal starts one pixel left of Left and climbs to cornerWidth pixels
                    // in on the top edge. When the edge is closed, it meets the bottom edge with a
                    // one-pixel jog.
                    path.AddLine(bounds.Left - 1, bounds.Bottom, bounds.Left + cornerWidth, bounds.Top);
                    path.AddLine(bounds.Left + cornerWidth, bounds.Top, bounds.Right, bounds.Top);
                    path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    break;

                case BorderSide.Bottom:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    }

                    path.AddLine(bounds.Left - 1, bounds.Top, bounds.Left + cornerWidth, bounds.Bottom);
                    path.AddLine(bounds.Left + cornerWidth, bounds.Bottom, bounds.Right, bounds.Bottom);
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Top);
                    break;

                case BorderSide.Left:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    }

                    // For Left the bottom edge itself becomes the diagonal. It runs from the
                    // bottom-right corner up to cornerHeight above the bottom on the left side,
                    // and the left side then goes straight up to Top.
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom - cornerHeight);
                    path.AddLine(bounds.Left, bounds.Bottom - cornerHeight, bounds.Left, bounds.Top);
                    path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                    break;

                case BorderSide.Right:
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    }

                    // For Right the same diagonal starts at the bottom-left corner and rises to
                    // cornerHeight above the bottom on the right edge.
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom - cornerHeight);
                    path.AddLine(bounds.Right, bounds.Bottom - cornerHeight, bounds.Right, bounds.Top);
                    path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    break;
            }
        }

        /// <summary>
        /// Mirror image of DrawBeveledBorder: the trailing edge is slanted instead of the leading
        /// one. For Top and Bottom the right side becomes the diagonal, and for Left and Right the
        /// top edge does. The clamped cornerWidth and cornerHeight again stop the slant from
        /// leaving bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawSlantedBorder(GraphicsPath path, BorderSide side, Rectangle bounds, bool open)
        {
            int radius = LargeRadius;
            int cornerWidth = Math.Min(radius, bounds.Width);
            int cornerHeight = Math.Min(radius, bounds.Height);

            switch (side)
            {
                case BorderSide.Top:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    }

                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
                    // The top edge stops cornerWidth short of Right. The next segment drops
                    // diagonally to the bottom-right corner, so no vertical right edge is drawn.
                    path.AddLine(bounds.Left, bounds.Top, bounds.Right - cornerWidth, bounds.Top);
                    path.AddLine(bounds.Right - cornerWidth, bounds.Top, bounds.Right, bounds.Bottom);
                    break;

                case BorderSide.Bottom:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    }

                    path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Right - cornerWidth, bounds.Bottom);
                    path.AddLine(bounds.Right - cornerWidth, bounds.Bottom, bounds.Right, bounds.Top);
                    break;

                case BorderSide.Left:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    }

                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top + cornerHeight);
                    // The closing diagonal ends one pixel above Top at the right edge. With open
                    // false the outline therefore finishes a pixel away from where the optional
                    // right edge began.
                    path.AddLine(bounds.Left, bounds.Top + cornerHeight, bounds.Right, bounds.Top - 1);
                    break;

                case BorderSide.Right:
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    }

                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Top + cornerHeight);
                    // For Right the slant runs from cornerHeight below the top on the right edge
                    // to one pixel above Top on the left side, so the top edge is the sloped one.
                    path.AddLine(bounds.Right, bounds.Top + cornerHeight, bounds.Left, bounds.Top - 1);
                    break;
            }
        }

        /// <summary>
        /// Slants both the leading and the trailing edge, giving a trapezoid whose flat side lies
        /// on the named side. For Top, a diagonal rises from the bottom-left, the top runs between
        /// Left+cornerWidth and Right-cornerWidth, and a diagonal drops to the bottom-right.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DrawSoftBorder(GraphicsPath path, BorderSide side, Rectangle bounds, bool open)
        {
            int radius = LargeRadius;
            // Halving before clamping keeps the two slants from crossing. With width 10 and a
            // LargeRadius of at least 5, cornerWidth is 5, so both diagonals meet at Left+5 and
            // the flat top has zero length, forming a peak. Integer division makes width 11 give 5
            // too.
            int cornerWidth = Math.Min(radius, bounds.Width / 2);
            int cornerHeight = Math.Min(radius, bounds.Height / 2);

            switch (side)
            {
                case BorderSide.Top:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    }

                    // As in the beveled shape, the leading diagonal starts one pixel outside Left.
                    // The trailing diagonal ends exactly on the bottom-right corner.
                    path.AddLine(bounds.Left - 1, bounds.Bottom, bounds.Left + cornerWidth, bounds.Top);
                    path.AddLine(bounds.Left + cornerWidth, bounds.Top, bounds.Right - cornerWidth, bounds.Top);
                    path.AddLine(bounds.Right - cornerWidth, bounds.Top, bounds.Right, bounds.Bottom);
                    break;

                case BorderSide.Bottom:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    }

                    path.AddLine(bounds.Left - 1, bounds.Top, bounds.Left + cornerWidth, bounds.Bottom);
                    path.AddLine(bounds.Left + cornerWidth, bounds.Bottom, bounds.Right - cornerWidth, bounds.Bottom);
                    path.AddLine(bounds.Right - cornerWidth, bounds.Bottom, bounds.Right, bounds.Top);
                    break;

                case BorderSide.Left:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    }

                    // For Left the flat part is the left side between Bottom-cornerHeight and
                    // Top+cornerHeight. The bottom and top edges become diagonals, and the top one
                    // ends one pixel above Top.
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom - cornerHeight);
                    path.AddLine(bounds.Left, bounds.Bottom - cornerHeight, bounds.Left, bounds.Top + cornerHeight);
                    path.AddLine(bounds.Left, bounds.Top + cornerHeight, bounds.Right, bounds.Top - 1);
                    break;

                case BorderSide.Right:
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    }

                    // For Right the diagonals start at the bottom-left corner and end one pixel
                    // above Top at the left side. The flat part is the right edge between the two
                    // clamped heights.
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom - cornerHeight);
                    path.AddLine(bounds.Right, bounds.Bottom - cornerHeight, bounds.Right, bounds.Top + cornerHeight);
                    path.AddLine(bounds.Right, bounds.Top + cornerHeight, bounds.Left, bounds.Top - 1);
                    break;
            }
        }
    }
}
