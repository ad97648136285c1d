/*
 * Builds GDI+ outline paths for drawing borders around rectangles. Two instance helpers each
 * produce three nested outlines (outer, middle, inner) from one rectangle, shrinking a local copy
 * of it between calls: one set has a pointed right end, the other a pointed left end. The static
 * CreateBorderPath trims the rectangle by half the border width on edges chosen through the corner
 * style and clamps a corner radius. It then either builds a closed square or rounded outline or
 * hands off to helpers that trace only the requested sides as open lines. Each path is newly
 * created, so disposing it falls to the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using ButtonPanels;
using BorderStyles;
namespace Ribbon.Rendering
{
public partial class RibbonTabRenderer : ElementRenderers.RendererBase
{
    /// <summary>
    /// Fills the three ref paths with shrinking copies of one outline, replacing whatever they
    /// held; the old paths are not disposed here. Example with bounds (0,0,100,24): outer uses
    /// (0,0,100,24), middle (1,1,98,22), and inner (3,3,93,18), whose right edge sits one pixel
    /// further in than Inflate alone would leave it.
    /// </summary>
    private void GetBorderPaths(Rectangle bounds, ref System.Drawing.Drawing2D.GraphicsPath outerPath, ref System.Drawing.Drawing2D.GraphicsPath middlePath, ref System.Drawing.Drawing2D.GraphicsPath innerPath)
    {
        outerPath = CreateCornerPath(bounds);
        // Rectangle is a struct, so Inflate changes only this method's copy and the caller's
        // bounds stay as they were.
        bounds.Inflate(-1, -1);
        middlePath = CreateCornerPath(bounds);
        bounds.Inflate(-2, -2);
        bounds.Width -= 1;
        innerPath = CreateCornerPath(bounds);
    }

    /// <summary>
    /// Traces a closed outline of straight segments only: the left corners are cut by bevels of
    /// 0.75 to 1 pixel and the right end narrows to a point at mid-height. For height 24 at Y=0,
    /// radius is 11.5, so the point is at (Right-1, 11.5) and the slanted edges start at x =
    /// Right-12.5 on rows 0 and 23.
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath CreateCornerPath(Rectangle bounds)
    {
        // The 0.5 is taken off because the outline runs from row Y to row Bottom-1, so the apex
        // stays centred: (0+23)/2 = 11.5.
        float radius = bounds.Height / 2f - 0.5f;
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.AddLines(new PointF[] { new PointF(bounds.X + 0.75f, bounds.Y), new PointF(bounds.Right - radius - 1f, bounds.Y), new PointF(bounds.Right - 1f, bounds.Y + radius), new PointF(bounds.Right - radius - 1f, bounds.Bottom - 1f), new PointF(bounds.X + 1f, bounds.Bottom - 1f), new PointF(bounds.X, bounds.Bottom - 2f), new PointF(bounds.X, bounds.Y + 0.75f), new PointF(bounds.X + 0.75f, bounds.Y) });
        return path;
    }

    /// <summary>
    /// Mirror of GetBorderPaths for the left-pointing outline. Here the inner rectangle gives up
    /// its extra pixel on the left, the pointed end: from (0,0,100,24) the inner becomes
    /// (4,3,93,18) and keeps Inflate's right edge at 97.
    /// </summary>
    private void GetInsetBorderPaths(Rectangle bounds, ref System.Drawing.Drawing2D.GraphicsPath outerPath, ref System.Drawing.Drawing2D.GraphicsPath middlePath, ref System.Drawing.Drawing2D.GraphicsPath innerPath)
    {
        outerPath = CreateRoundedEdgePath(bounds);
        bounds.Inflate(-1, -1);
        middlePath = CreateRoundedEdgePath(bounds);
        bounds.Inflate(-2, -2);
        bounds.X += 1;
        bounds.Width -= 1;
        innerPath = CreateRoundedEdgePath(bounds);
    }

    /// <summary>
    /// Traces a closed outline that is flat with small bevels on the right and narrows to a point
    /// at (X, Bottom-radius-1) on the left. It starts and ends at (Right-1.75, Y), so the figure
    /// closes on itself.
    /// </summary>
    private System.Drawing.Drawing2D.GraphicsPath CreateRoundedEdgePath(Rectangle bounds)
    {
        float radius = bounds.Height / 2f - 0.5f;
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        path.AddLines(new PointF[] { new PointF(bounds.Right - 1.75f, bounds.Y), new PointF(bounds.Right - 1f, bounds.Y + 0.75f), new PointF(bounds.Right - 1f, bounds.Bottom - 2f), new PointF(bounds.Right - 2f, bounds.Bottom - 1f), new PointF(bounds.X + radius, bounds.Bottom - 1f), new PointF(bounds.X, bounds.Bottom - radius - 1f), new PointF(bounds.X + radius, bounds.Y), new PointF(bounds.Right - 1.75f, bounds.Y) });
        return path;
    }

    /// <summary>
    /// Returns an empty path when the rectangle has no area, so callers always receive a path
    /// object. The option parameter plays no part in the result.
    /// </summary>
    private static System.Drawing.Drawing2D.GraphicsPath CreateBorderPath(bool drawSides, bool inset, Rectangle bounds, CornerStyle corner, int borderWidth, int maxRadius, bool option, int sideIndex)
    {
        System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
        if (bounds.Width <= 0 || bounds.Height <= 0)
        {
            return path;
        }

        // The radius is capped by maxRadius and by half the shorter side less the border width.
        // For 40x10 with borderWidth 2 and maxRadius 8, min(20,5)-2 = 3, giving radius 3. It can
        // fall below zero (10x6 with borderWidth 4 gives -1), and every later branch treats radius
        // <= 0 as square corners.
        int radius = Math.Min(maxRadius, Math.Min(bounds.Width / 2, bounds.Height / 2) - borderWidth);
        // The offset applies only to inset borders and uses integer division: borderWidth 3 gives
        // 1, and borderWidth 1 gives 0, which leaves the rectangle unchanged.
        int offset = inset ? borderWidth / 2 : 0;
        // Each of the four tests below trims the offset from one edge. The first two move the top
        // or left edge inward by shifting the origin and shrinking the size; the last two pull the
        // bottom or right edge in by shrinking the size only.
        if (ContextChecks.CsMIP8t6Ojq(corner))
        {
            bounds.Y += offset;
            bounds.Height -= offset;
        }

        if (ContextChecks.CalIPv4ipQf(corner))
        {
            bounds.X += offset;
            bounds.Width -= offset;
        }

        if (aRqaDwI4B4Mp6x1kmTac(corner))
        {
            bounds.Height -= offset;
        }

        if (ContextChecks.w9JIP91EVgU(corner))
        {
            bounds.Width -= offset;
        }

        int diameter = radius * 2;
        // Subtracting diameter+1 from Right or Bottom places the right and bottom arcs against the
        // last pixel rather than one past it. With diameter 6 and Right 40, the arc box spans 33
        // to 39.
        int arcOffset = diameter + 1;
        // Chooses the shape. A passing test gives a closed outline with four arcs. Without
        // drawSides the result is a filled rectangle or a rounded fill. Inset sides become open
        // lines, and any other case gives a rectangle or a rounded border.
        if (ayCnDqI4VBWwtEkEv9nd(corner))
        {
            AddCornerArcs(inset, path, bounds, borderWidth, radius, drawSides, diameter, arcOffset);
        }
        else if (!drawSides)
        {
            if (radius <= 0)
            {
                path.AddRectangle(bounds);
            }
            else
            {
                AppendRoundedFill(inset, corner, path, bounds, diameter);
            }
        }
        else if (inset)
        {
            // Inset borders trace only the sides named in the corner style as open lines. When the
            // style names two opposite sides, sideIndex picks which one is drawn.
            if (radius <= 0)
            {
                DrawBorderLines(corner, path, bounds, sideIndex);
            }
            else
            {
                DrawRoundedBorderLines(inset, corner, path, bounds, diameter, sideIndex);
            }
        }
        else
        {
            if (radius <= 0)
            {
                path.AddRectangle(bounds);
            }
            else
            {
                AppendRoundedBorder(inset, corner, path, bounds, diameter, sideIndex);
            }
        }

        return path;
    }

    /// <summary>
    /// Builds a closed outline: a plain rectangle when the radius is not positive, otherwise four
    /// quarter arcs joined into a rounded rectangle.
    /// </summary>
    private static void AddCornerArcs(bool inset, System.Drawing.Drawing2D.GraphicsPath path, Rectangle bounds, int borderWidth, int radius, bool drawSides, int diameter, int arcOffset)
    {
        if (radius <= 0)
        {
            // GDI+ strokes a rectangle's right and bottom edges at X+Width and Y+Height. Shrinking
            // by one moves those strokes onto the last column and row of the bounds, and this is
            // done only for inset side drawing with an odd border width.
            if (drawSides && inset && borderWidth % 2 == 1)
            {
                bounds.Width -= 1;
                bounds.Height -= 1;
            }

            path.AddRectangle(bounds);
            return;
        }

        RectangleF arcBounds = new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        // For odd widths outside the inset mode, the arc box moves out by 0.25 on the left and top
        // and by 0.5 on the right and bottom. With X=10 and Width=20, it spans 9.75 to 30.5.
        if (!inset && borderWidth % 2 == 1)
        {
            arcBounds.X -= 0.25f;
            arcBounds.Y -= 0.25f;
            arcBounds.Width += 0.75f;
            arcBounds.Height += 0.75f;
        }

        // The arcs run clockwise from the top-left corner. GraphicsPath joins each arc's end to
        // the next arc's start with a straight segment, which forms the top, right and bottom
        // sides, and CloseFigure adds the left side.
        path.AddArc(arcBounds.Left, arcBounds.Top, diameter, diameter, 180f, 90f);
        path.AddArc(arcBounds.Right - arcOffset, arcBounds.Top, diameter, diameter, 270f, 90f);
        path.AddArc(arcBounds.Right - arcOffset, arcBounds.Bottom - arcOffset, diameter, diameter, 0f, 90f);
        path.AddArc(arcBounds.Left, arcBounds.Bottom - arcOffset, diameter, diameter, 90f, 90f);
        path.CloseFigure();
    }

    /// <summary>
    /// Traces open straight segments for the sides in the corner style, with square corners, for
    /// inset borders whose radius is not positive.
    /// </summary>
    private static void DrawBorderLines(CornerStyle corner, System.Drawing.Drawing2D.GraphicsPath path, Rectangle bounds, int sideIndex)
    {
        // After this step Right and Bottom name the last pixel column and row; for X=0 and
        // Width=10, Right becomes 9.
        bounds.Width -= 1;
        bounds.Height -= 1;
        // The switch matches exact flag combinations. Within a case, the segments run end to
        // start, so consecutive lines share points and form one polyline. Open ends reach one
        // pixel past the rectangle; for Top alone the line runs from Left-1 to Right+1. A
        // combination with no case, such as all four flags, leaves the path empty.
        switch (corner)
        {
            case CornerStyle.Top:
            {
                path.AddLine(bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                break;
            }

            case CornerStyle.Bottom | CornerStyle.Left:
            {
                path.AddLine(bounds.Right + 1, bounds.Bottom, bounds.Left, bounds.Bottom);
                path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top - 1);
                break;
            }

            case CornerStyle.Top | CornerStyle.Left:
            {
                path.AddLine(bounds.Left, bounds.Bottom + 1, bounds.Left, bounds.Top);
                path.AddLine(bounds.Left, bounds.Top, bounds.Right + 1, bounds.Top);
                break;
            }

            case CornerStyle.Top | CornerStyle.Right:
            {
                path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom + 1);
                break;
            }

            case CornerStyle.Bottom | CornerStyle.Right:
            {
                path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom);
                path.AddLine(bounds.Right, bounds.Bottom, bounds.Left - 1, bounds.Bottom);
                break;
            }

            case CornerStyle.Left | CornerStyle.Right:
            {
                // A sideIndex of 0 selects the left side, and any other value selects the right.
                if (sideIndex == 0)
                {
                    path.AddLine(bounds.Left, bounds.Top - 1, bounds.Left, bounds.Bottom + 1);
                }
                else
                {
                    path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom + 1);
                }

                break;
            }

            case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Left:
            {
                path.AddLine(bounds.Right + 1, bounds.Bottom, bounds.Left, bounds.Bottom);
                path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
                path.AddLine(bounds.Left, bounds.Top, bounds.Right + 1, bounds.Top);
                break;
            }

            case CornerStyle.Top | CornerStyle.Left | CornerStyle.Right:
            {
                path.AddLine(bounds.Left, bounds.Bottom + 1, bounds.Left, bounds.Top);
                path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom + 1);
                break;
            }

            case CornerStyle.Bottom | CornerStyle.Left | CornerStyle.Right:
            {
                path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom);
                path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top - 1);
                break;
            }

            case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Right:
            {
                path.AddLine(bounds.Left - 1, bounds.Top, bounds.Right, bounds.Top);
                path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                path.AddLine(bounds.Right, bounds.Bottom, bounds.Left - 1, bounds.Bottom);
                break;
            }

            case CornerStyle.Bottom:
            {
                path.AddLine(bounds.Left - 1, bounds.Bottom, bounds.Right + 1, bounds.Bottom);
                break;
            }

            case CornerStyle.Left:
            {
                path.AddLine(bounds.Left, bounds.Top - 1, bounds.Left, bounds.Bottom + 1);
                break;
            }

            case CornerStyle.Right:
            {
                path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom + 1);
                break;
            }

            case CornerStyle.Top | CornerStyle.Bottom:
            {
                // A sideIndex of 0 selects the top side, and any other value selects the bottom.
                if (sideIndex == 0)
                {
                    path.AddLine(bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                }
                else
                {
                    path.AddLine(bounds.Left - 1, bounds.Bottom, bounds.Right + 1, bounds.Bottom);
                }

                break;
            }
        }
    }

    /// <summary>
    /// Works like DrawBorderLines, but where two drawn sides meet the corner becomes a quarter arc
    /// of size arcSize, which is the diameter from CreateBorderPath. Single sides and opposite
    /// pairs stay straight and use the integer bounds.
    /// </summary>
    private static void DrawRoundedBorderLines(bool inset, CornerStyle corner, System.Drawing.Drawing2D.GraphicsPath path, Rectangle bounds, int arcSize, int sideIndex)
    {
        bounds.Width -= 1;
        bounds.Height -= 1;
        RectangleF arcBounds = new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height);
        // The same outward nudge used for closed outlines: 0.25 on the left and top and 0.5 on the
        // right and bottom, applied only outside the inset mode.
        if (!inset)
        {
            arcBounds.X -= 0.25f;
            arcBounds.Y -= 0.25f;
            arcBounds.Width += 0.75f;
            arcBounds.Height += 0.75f;
        }

        switch (corner)
        {
            // The path runs up the left side, around the top-left and top-right arcs, then down
            // the right side, with both open ends one pixel past the bottom. With arcSize 6 and
            // arcBounds (0,0,39,19), the arcs sit in (0,0,6,6) and (33,0,6,6), and the right line
            // runs from (39,6) to (39,20).
            case CornerStyle.Top | CornerStyle.Left | CornerStyle.Right:
            {
                path.AddLine(arcBounds.Left, arcBounds.Bottom + 1f, arcBounds.Left, arcBounds.Top + arcSize);
                path.AddArc(arcBounds.Left, arcBounds.Top, arcSize, arcSize, 180f, 90f);
                path.AddArc(arcBounds.Right - arcSize, arcBounds.Top, arcSize, arcSize, -90f, 90f);
                path.AddLine(arcBounds.Right, arcBounds.Top + arcSize, arcBounds.Right, arcBounds.Bottom + 1f);
                break;
            }

            case CornerStyle.Bottom | CornerStyle.Left | CornerStyle.Right:
            {
                path.AddLine(arcBounds.Right, arcBounds.Top - 1f, arcBounds.Right, arcBounds.Bottom - arcSize);
                path.AddArc(arcBounds.Right - arcSize, arcBounds.Bottom - arcSize, arcSize, arcSize, 0f, 90f);
                path.AddArc(arcBounds.Left, arcBounds.Bottom - arcSize, arcSize, arcSize, 90f, 90f);
                path.AddLine(arcBounds.Left, arcBounds.Bottom - arcSize, arcBounds.Left, arcBounds.Top - 1f);
                break;
            }

            case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Left:
            {
                path.AddLine(arcBounds.Right + 1f, arcBounds.Bottom, arcBounds.Left + arcSize, arcBounds.Bottom);
                path.AddArc(arcBounds.Left, arcBounds.Bottom - arcSize, arcSize, arcSize, 90f, 90f);
                path.AddArc(arcBounds.Left, arcBounds.Top, arcSize, arcSize, 180f, 90f);
                path.AddLine(arcBounds.Left + arcSize, arcBounds.Top, arcBounds.Right + 1f, arcBounds.Top);
                break;
            }

            case CornerStyle.Bottom | CornerStyle.Right:
            {
                path.AddLine(arcBounds.Right, arcBounds.Top - 1f, arcBounds.Right, arcBounds.Bottom - arcSize);
                path.AddArc(arcBounds.Right - arcSize, arcBounds.Bottom - arcSize, arcSize, arcSize, 0f, 90f);
                path.AddLine(arcBounds.Right - arcSize, arcBounds.Bottom, arcBounds.Left - 1f, arcBounds.Bottom);
                break;
            }

            case CornerStyle.Bottom | CornerStyle.Left:
            {
                path.AddLine(arcBounds.Right + 1f, arcBounds.Bottom, arcBounds.Left + arcSize, arcBounds.Bottom);
                path.AddArc(arcBounds.Left, arcBounds.Bottom - arcSize, arcSize, arcSize, 90f, 90f);
                path.AddLine(arcBounds.Left, arcBounds.Bottom - arcSize, arcBounds.Left, arcBounds.Top - 1f);
                break;
            }

            case CornerStyle.Top | CornerStyle.Bottom | CornerStyle.Right:
            {
                path.AddLine(arcBounds.Left - 1f, arcBounds.Top, arcBounds.Right - arcSize, arcBounds.Top);
                path.AddArc(arcBounds.Right - arcSize, arcBounds.Top, arcSize, arcSize, -90f, 90f);
                path.AddArc(arcBounds.Right - arcSize, arcBounds.Bottom - arcSize, arcSize, arcSize, 0f, 90f);
                path.AddLine(arcBounds.Right - arcSize, arcBounds.Bottom, arcBounds.Left - 1f, arcBounds.Bottom);
                break;
            }

            // The straight single-side and opposite-pair cases use the integer bounds rather than
            // arcBounds, so the nudge never reaches them.
            case CornerStyle.Top:
            {
                path.AddLine(bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                break;
            }

            case CornerStyle.Bottom:
            {
                path.AddLine(bounds.Left - 1, bounds.Bottom, bounds.Right + 1, bounds.Bottom);
                break;
            }

            case CornerStyle.Left:
            {
                path.AddLine(bounds.Left, bounds.Top - 1, bounds.Left, bounds.Bottom + 1);
                break;
            }

            case CornerStyle.Right:
            {
                path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom + 1);
                break;
            }

            case CornerStyle.Top | CornerStyle.Bottom:
            {
                // A sideIndex of 0 draws the top side, and any other value draws the bottom.
                if (sideIndex == 0)
                {
                    path.AddLine(bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                }
                else
                {
                    path.AddLine(bounds.Left - 1, bounds.Bottom, bounds.Right + 1, bounds.Bottom);
                }

                break;
            }

            case CornerStyle.Left | CornerStyle.Right:
            {
                // A sideIndex of 0 draws the left side, and any other value draws the right.
                if (sideIndex == 0)
                {
                    path.AddLine(bounds.Left, bounds.Top - 1, bounds.Left, bounds.Bottom + 1);
                }
                else
                {
                    path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom + 1);
                }

                break;
            }

            // The path runs along the top from one pixel before the left edge, turns through the
            // top-right arc, then runs down the right side to one pixel past the bottom.
            case CornerStyle.Top | CornerStyle.Right:
            {
                path.AddLine(arcBounds.Left - 1f, arcBounds.Top, arcBounds.Right - arcSize, arcBounds.Top);
                path.AddArc(arcBounds.Right - arcSize, arcBounds.Top, arcSize, arcSize, -90f, 90f);
                path.AddLine(arcBounds.Right, arcBounds.Top + arcSize, arcBounds.Right, arcBounds.Bottom + 1f);
                break;
            }

            case CornerStyle.Top | CornerStyle.Left:
            {
                path.AddLine(arcBounds.Left, arcBounds.Bottom + 1f, arcBounds.Left, arcBounds.Top + arcSize);
                path.AddArc(arcBounds.Left, arcBounds.Top, arcSize, arcSize, 180f, 90f);
                path.AddLine(arcBounds.Left + arcSize, arcBounds.Top, arcBounds.Right + 1f, arcBounds.Top);
                break;
            }
        }
    }
}
}
