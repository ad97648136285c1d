/*
 * Builds GraphicsPath outlines for ribbon tab shapes. CreateRoundedPath is the entry point: it
 * returns an empty path for empty bounds, otherwise pulls the bounds in by half the corner size
 * and hands them to AppendPathSegments. AppendPathSegments trims one pixel according to the bar
 * orientation, then picks an outline builder from the padding style and the right-to-left setting.
 * AppendRoundedBorder and AppendRoundedFill add a rectangle whose chosen corners are rounded, the
 * first as a stroked outline and the second as a fill area. Every method is static and shares no
 * state; after CreateRoundedPath creates the path, each method only appends to the path it is
 * given.
 */
using ElementRenderers;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using TextDrawing;
using Chrome;
using BorderStyles;
using Styling4;

namespace Ribbon.Rendering
{
    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Adds a stroke outline with the corners named by the flags rounded to the given diameter;
        /// when one vertical and one horizontal flag are both set, one side is left open and the
        /// segments overrun their neighbours by a pixel so that joins cover the corner pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendRoundedBorder(bool snapToPixels, CornerStyle corners, GraphicsPath path, Rectangle bounds, int diameter, int offset)
        {
            // Width and height drop by one so a one-pixel pen drawn along Right and Bottom stays
            // inside the original bounds; for example, bounds (10,20,100,30) give Right 109 and
            // Bottom 49.
            bounds.Width -= 1;
            bounds.Height -= 1;
            RectangleF rect = new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            // Without snapping, the origin moves up and left by a quarter pixel and the size grows
            // by three quarters, so Right goes from 109 to 109.5 and Bottom goes from 49 to 49.5.
            if (!snapToPixels)
            {
                rect.X -= 0.25f;
                rect.Y -= 0.25f;
                rect.Width += 0.75f;
                rect.Height += 0.75f;
            }

            // Arc angles follow GDI+, measured clockwise from the positive x axis with y pointing
            // down: 180 gives the top-left corner, -90 the top-right, 0 the bottom-right and 90
            // the bottom-left, each inside a diameter-sized square in that corner.
            switch (corners)
            {
                // No rounding requested, so nothing is added to the path.
                case CornerStyle.None:
                    return;
                // These combinations name no corner, so the one-pixel shrink is undone and the
                // full integer bounds go in as a plain rectangle, ignoring any sub-pixel shift.
                case CornerStyle.Top:
                case CornerStyle.Bottom:
                case CornerStyle.Top | CornerStyle.Bottom:
                case CornerStyle.Left:
                case CornerStyle.Right:
                case CornerStyle.Left | CornerStyle.Right:
                    bounds.Width += 1;
                    bounds.Height += 1;
                    AppendRectangle(path, bounds);
                    return;
                // The bottom side stays open; the left edge starts one pixel below Bottom and the
                // top edge runs one pixel past Right. With the example bounds and diameter 8, the
                // left edge runs (10,50) to (10,28), the arc box is (10,20,8,8) and the top edge
                // runs (18,20) to (110,20).
                case CornerStyle.Top | CornerStyle.Left:
                    path.AddLine(rect.Left, rect.Bottom + 1f, rect.Left, rect.Top + diameter);
                    AppendArc(path, rect.Left, rect.Top, diameter, diameter, 180f, 90f);
                    path.AddLine(rect.Left + diameter, rect.Top, rect.Right + 1f, rect.Top);
                    AppendLine(path, rect.Right, rect.Top, rect.Right, rect.Bottom);
                    return;
                // The right side stays open; the bottom edge starts one pixel past Right and the
                // left edge climbs one pixel above Top before the top edge is added.
                case CornerStyle.Bottom | CornerStyle.Left:
                    path.AddLine(rect.Right + 1f, rect.Bottom, rect.Left + diameter, rect.Bottom);
                    path.AddArc(rect.Left, rect.Bottom - diameter, diameter, diameter, 90f, 90f);
                    path.AddLine(rect.Left, rect.Bottom - diameter, rect.Left, rect.Top - 1f);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    return;
                // Both left corners are rounded and the right side stays open; the left edge
                // between the two arcs comes only from the line GraphicsPath adds to join one
                // arc's end to the next arc's start.
                case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Left:
                    AppendLine(path, rect.Right + 1f, rect.Bottom, rect.Left + diameter, rect.Bottom);
                    AppendArc(path, rect.Left, rect.Bottom - diameter, diameter, diameter, 90f, 90f);
                    path.AddArc(rect.Left, rect.Top, diameter, diameter, 180f, 90f);
                    AppendLine(path, rect.Left + diameter, rect.Top, rect.Right + 1f, rect.Top);
                    return;
                // This mirrors the top-left case: the left side stays open, the top edge starts
                // one pixel left of Left and the right edge runs one pixel below Bottom.
                case CornerStyle.Top | CornerStyle.Right:
                    path.AddLine(rect.Left - 1f, rect.Top, rect.Right - diameter, rect.Top);
                    path.AddArc(rect.Right - diameter, rect.Top, diameter, diameter, -90f, 90f);
                    path.AddLine(rect.Right, rect.Top + diameter, rect.Right, rect.Bottom + 1f);
                    AppendLine(path, rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    return;
                // The top side stays open; the right edge starts one pixel above Top and the
                // bottom edge runs one pixel left of Left.
                case CornerStyle.Bottom | CornerStyle.Right:
                    path.AddLine(rect.Right, rect.Top - 1f, rect.Right, rect.Bottom - diameter);
                    path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0f, 90f);
                    path.AddLine(rect.Right - diameter, rect.Bottom, rect.Left - 1f, rect.Bottom);
                    AppendLine(path, rect.Left, rect.Bottom, rect.Left, rect.Top);
                    return;
                // Both right corners are rounded and the left side stays open; the top and bottom
                // edges both reach one pixel left of Left.
                case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Right:
                    AppendLine(path, rect.Left - 1f, rect.Top, rect.Right - diameter, rect.Top);
                    path.AddArc(rect.Right - diameter, rect.Top, diameter, diameter, -90f, 90f);
                    AppendArc(path, rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0f, 90f);
                    AppendLine(path, rect.Right - diameter, rect.Bottom, rect.Left - 1f, rect.Bottom);
                    return;
                // Both top corners are rounded and the bottom side stays open; both side edges run
                // one pixel below Bottom.
                case CornerStyle.Top | CornerStyle.Left | CornerStyle.Right:
                    path.AddLine(rect.Left, rect.Bottom + 1f, rect.Left, rect.Top + diameter);
                    AppendArc(path, rect.Left, rect.Top, diameter, diameter, 180f, 90f);
                    AppendArc(path, rect.Right - diameter, rect.Top, diameter, diameter, -90f, 90f);
                    path.AddLine(rect.Right, rect.Top + diameter, rect.Right, rect.Bottom + 1f);
                    return;
                // Both bottom corners are rounded and the top side stays open; the right edge
                // starts, and the left edge ends, one pixel above Top.
                case CornerStyle.Bottom | CornerStyle.Left | CornerStyle.Right:
                    path.AddLine(rect.Right, rect.Top - 1f, rect.Right, rect.Bottom - diameter);
                    path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0f, 90f);
                    path.AddArc(rect.Left, rect.Bottom - diameter, diameter, diameter, 90f, 90f);
                    AppendLine(path, rect.Left, rect.Bottom - diameter, rect.Left, rect.Top - 1f);
                    return;
            }
        }

        /// <summary>
        /// Adds a fill area for the same corner flags as the border method but traces all four
        /// sides; there is no initial one-pixel shrink, so the shape spans the full bounds. Unlike
        /// the border, None here adds a rectangle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendRoundedFill(bool snapToPixels, CornerStyle corners, GraphicsPath path, Rectangle bounds, int diameter)
        {
            RectangleF rect = new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            // This is the same sub-pixel widening as the border method; for bounds (10,20,100,30),
            // Right moves from 110 to 110.5.
            if (!snapToPixels)
            {
                rect.X -= 0.25f;
                rect.Y -= 0.25f;
                rect.Width += 0.75f;
                rect.Height += 0.75f;
            }

            switch (corners)
            {
                // When no corner is named, the original integer bounds are added as a rectangle,
                // so the sub-pixel shift has no effect.
                case CornerStyle.None:
                case CornerStyle.Top:
                case CornerStyle.Bottom:
                case CornerStyle.Top | CornerStyle.Bottom:
                case CornerStyle.Left:
                case CornerStyle.Right:
                case CornerStyle.Left | CornerStyle.Right:
                    path.AddRectangle(bounds);
                    return;
                // The path starts at the bottom-left and goes round through the rounded top-left
                // corner, the top, the right and back along the bottom.
                case CornerStyle.Top | CornerStyle.Left:
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top + diameter);
                    AppendArc(path, rect.Left, rect.Top, diameter, diameter, 180f, 90f);
                    path.AddLine(rect.Left + diameter, rect.Top, rect.Right, rect.Top);
                    AppendLine(path, rect.Right, rect.Top, rect.Right, rect.Bottom);
                    AppendLine(path, rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    return;
                // The left edge moves right by one and the bottom edge moves up by one while Right
                // stays put; with snapping, bounds (10,20,100,30) become X 11, Right 110 and
                // Bottom 49.
                case CornerStyle.Bottom | CornerStyle.Left:
                    rect.X += 1f;
                    rect.Width -= 1f;
                    rect.Height -= 1f;
                    AppendLine(path, rect.Right, rect.Bottom, rect.Left + diameter, rect.Bottom);
                    AppendArc(path, rect.Left, rect.Bottom - diameter, diameter, diameter, 90f, 90f);
                    path.AddLine(rect.Left, rect.Bottom - diameter, rect.Left, rect.Top);
                    AppendLine(path, rect.Left, rect.Top, rect.Right, rect.Top);
                    AppendLine(path, rect.Right, rect.Top, rect.Right, rect.Bottom);
                    return;
                // Both left corners are rounded; the left edge between them is the joining line
                // that GraphicsPath inserts, and the right edge closes the outline.
                case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Left:
                    path.AddLine(rect.Right, rect.Bottom, rect.Left + diameter, rect.Bottom);
                    AppendArc(path, rect.Left, rect.Bottom - diameter, diameter, diameter, 90f, 90f);
                    AppendArc(path, rect.Left, rect.Top, diameter, diameter, 180f, 90f);
                    AppendLine(path, rect.Left + diameter, rect.Top, rect.Right, rect.Top);
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom);
                    return;
                // The rectangle is used without trimming, so the fill keeps its full width and
                // height.
                case CornerStyle.Top | CornerStyle.Right:
                    AppendLine(path, rect.Left, rect.Top, rect.Right - diameter, rect.Top);
                    AppendArc(path, rect.Right - diameter, rect.Top, diameter, diameter, -90f, 90f);
                    path.AddLine(rect.Right, rect.Top + diameter, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    AppendLine(path, rect.Left, rect.Bottom, rect.Left, rect.Top);
                    return;
                // The right and bottom edges each move in by one while Left and Top stay; bounds
                // (10,20,100,30) give Right 109 and Bottom 49.
                case CornerStyle.Bottom | CornerStyle.Right:
                    rect.Width -= 1f;
                    rect.Height -= 1f;
                    AppendLine(path, rect.Right, rect.Top, rect.Right, rect.Bottom - diameter);
                    path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0f, 90f);
                    path.AddLine(rect.Right - diameter, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    return;
                // This uses the same right and bottom trim as the bottom-right case before tracing
                // both right corners.
                case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Right:
                    rect.Width -= 1f;
                    rect.Height -= 1f;
                    path.AddLine(rect.Left, rect.Top, rect.Right - diameter, rect.Top);
                    AppendArc(path, rect.Right - diameter, rect.Top, diameter, diameter, -90f, 90f);
                    AppendArc(path, rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0f, 90f);
                    path.AddLine(rect.Right - diameter, rect.Bottom, rect.Left, rect.Bottom);
                    path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Top);
                    return;
                // Both top corners are rounded over the untrimmed rectangle, and the bottom edge
                // closes the shape.
                case CornerStyle.Top | CornerStyle.Left | CornerStyle.Right:
                    AppendLine(path, rect.Left, rect.Bottom, rect.Left, rect.Top + diameter);
                    path.AddArc(rect.Left, rect.Top, diameter, diameter, 180f, 90f);
                    path.AddArc(rect.Right - diameter, rect.Top, diameter, diameter, -90f, 90f);
                    AppendLine(path, rect.Right, rect.Top + diameter, rect.Right, rect.Bottom);
                    path.AddLine(rect.Right, rect.Bottom, rect.Left, rect.Bottom);
                    return;
                // This is trimmed like the bottom-left case; the path ends with the top edge, so
                // the left side is the line GraphicsPath adds from the bottom-left arc up to
                // (Left, Top).
                case CornerStyle.Bottom | CornerStyle.Left | CornerStyle.Right:
                    rect.X += 1f;
                    rect.Width -= 1f;
                    rect.Height -= 1f;
                    path.AddLine(rect.Right, rect.Top, rect.Right, rect.Bottom - diameter);
                    path.AddArc(rect.Right - diameter, rect.Bottom - diameter, diameter, diameter, 0f, 90f);
                    path.AddArc(rect.Left, rect.Bottom - diameter, diameter, diameter, 90f, 90f);
                    path.AddLine(rect.Left, rect.Top, rect.Right, rect.Top);
                    return;
            }
        }

        /// <summary>
        /// Returns a new GraphicsPath that the caller owns and must dispose; the path is empty when
        /// the bounds have no area.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GraphicsPath CreateRoundedPath(System.Windows.Forms.RightToLeft rightToLeft, RenderContext context, bool border, Rectangle bounds, int cornerSize, BarPadding style, BarOrientation orientation, bool selected)
        {
            GraphicsPath path = new GraphicsPath();
            // A zero or negative width or height skips all geometry.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return path;
            }

            // The inset uses integer halving, so a corner size of 7 gives 3. Bounds (0,0,80,24)
            // with a corner size of 6 become (3,3,74,21): the sides and top move in, but the
            // bottom stays at 24 because the height shrinks by only one inset.
            int inset = cornerSize / 2;
            bounds.Width -= inset * 2;
            bounds.Height -= inset;
            bounds.X += inset;
            bounds.Y += inset;
            // Only RightToLeft.Yes counts as right-to-left; No and Inherit both pass false.
            AppendPathSegments(rightToLeft == System.Windows.Forms.RightToLeft.Yes, context, border, path, bounds, style, orientation);
            return path;
        }

        /// <summary>
        /// Picks an outline builder from the padding style, after a one-pixel trim that depends on
        /// the orientation and, for some styles, an extra inset of the bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendPathSegments(bool rightToLeft, RenderContext context, bool border, GraphicsPath path, Rectangle bounds, BarPadding style, BarOrientation orientation)
        {
            // Top and Bottom pull the right edge in by one; Right shifts the whole box left by one
            // and Left keeps X, and both of those shorten the height by one; Bottom also moves the
            // box up by one. Any other orientation value leaves the bounds unchanged.
            switch (orientation)
            {
                case BarOrientation.Top:
                    bounds.Width -= 1;
                    break;
                case BarOrientation.Right:
                    bounds.X -= 1;
                    bounds.Height -= 1;
                    break;
                case BarOrientation.Bottom:
                    bounds.Y -= 1;
                    bounds.Width -= 1;
                    break;
                case BarOrientation.Left:
                    bounds.Height -= 1;
                    break;
            }

            // Mirroring applies only to horizontal bars; vertical bars in right-to-left layouts
            // use the default builders.
            bool mirrored = rightToLeft && (orientation == BarOrientation.Top || orientation == BarOrientation.Bottom);

            // Within each group, the Light, Dark and Thin variants produce the same geometry here;
            // a style that is not listed adds nothing.
            switch (style)
            {
                case BarPadding.Flat:
                case BarPadding.FlatLight:
                case BarPadding.FlatDark:
                case BarPadding.FlatThin:
                    AddBorderLines(path, orientation, bounds, border);
                    return;
                case BarPadding.Raised:
                case BarPadding.RaisedLight:
                case BarPadding.RaisedDark:
                case BarPadding.RaisedThin:
                    // Raised styles apply the corner inset before the outline is built.
                    bounds = InsetRectangleForCorner(context, bounds, orientation);
                    AddRaisedOutline(path, orientation, bounds, border);
                    return;
                case BarPadding.Arc:
                case BarPadding.ArcLight:
                case BarPadding.ArcDark:
                    AddBorderArcs(path, orientation, bounds, border);
                    return;
                // Inset styles use the outline inset rather than the corner inset.
                case BarPadding.Inset:
                case BarPadding.InsetLight:
                case BarPadding.InsetDark:
                    bounds = InsetRectangleForOutline(context, bounds, orientation);
                    AddInsetOutline(path, orientation, bounds, border);
                    return;
                // FillInset applies the corner inset first; both fill styles then choose the
                // mirrored or default builder from the same flag.
                case BarPadding.Fill:
                case BarPadding.FillInset:
                    if (style == BarPadding.FillInset)
                    {
                        bounds = InsetRectangleForCorner(context, bounds, orientation);
                    }
                    if (mirrored)
                    {
                        AddFillOutline(path, orientation, bounds, border);
                    }
                    else
                    {
                        AddFillOutlineDefault(path, orientation, bounds, border);
                    }
                    return;
                // ClipInset applies the outline inset first; the mirrored flag then chooses
                // between the two clip builders.
                case BarPadding.Clip:
                case BarPadding.ClipInset:
                    if (style == BarPadding.ClipInset)
                    {
                        bounds = InsetRectangleForOutline(context, bounds, orientation);
                    }
                    if (mirrored)
                    {
                        AddClipOutline(path, orientation, bounds, border);
                    }
                    else
                    {
                        AddClipOutlineDefault(path, orientation, bounds, border);
                    }
                    return;
                // Shadow styles have no mirrored builder, so right-to-left makes no difference
                // here.
                case BarPadding.Shadow:
                case BarPadding.ShadowInset:
                    if (style == BarPadding.ShadowInset)
                    {
                        bounds = InsetRectangleForCorner(context, bounds, orientation);
                    }
                    AddShadowOutline(path, orientation, bounds, border);
                    return;
                case BarPadding.Themed:
                    // The three listed contexts use the AlternateInset radius and keep the bounds
                    // as they are; every other context uses OdirOpMKAty and goes through
                    // InsetRectangleForBorder first.
                    bool alternate = context == RenderContext.Hebrew || context == RenderContext.iranian || context == RenderContext.Odia;
                    int radius = alternate ? AlternateInset : OdirOpMKAty;
                    if (!alternate)
                    {
                        bounds = InsetRectangleForBorder(bounds, orientation);
                    }
                    if (mirrored)
                    {
                        AppendRoundedSide(path, orientation, bounds, border, radius);
                    }
                    else
                    {
                        AppendRoundedSideDefault(path, orientation, bounds, border, radius);
                    }
                    return;
                // CurvedInset applies the curve inset; neither curved style has a mirrored
                // builder.
                case BarPadding.Curved:
                case BarPadding.CurvedInset:
                    if (style == BarPadding.CurvedInset)
                    {
                        bounds = InsetRectangleForCurve(context, bounds, orientation);
                    }
                    AppendCurvedEdges(path, orientation, bounds, border);
                    return;
            }
        }
    }
}
