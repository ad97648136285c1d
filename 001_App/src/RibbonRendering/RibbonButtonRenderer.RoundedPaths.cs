/*
 * Builds GDI+ outlines for ribbon button shapes from a rectangle. One group of methods makes
 * eight-point polygons with one pointed side and small chamfered corners. Their wrappers turn one
 * rectangle into three nested copies (outer, inner, inset) by shrinking it step by step.
 * CreateBorderPath first clamps the corner radius and, for outlines, moves in the sides named in
 * the BorderEdge flags. It then sends the work to a helper that draws a closed rounded or square
 * rectangle, open lines, or quarter arcs for just the requested edges. Every path is newly created
 * and belongs to the caller, who must dispose it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : RibbonRendererBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private GraphicsPath CreateBottomLeftRoundedPath(Rectangle bounds)
        {
            // Half the width, less half a pixel, puts the bottom tip on the centre of the pixel
            // columns. For example, X=0 and Width=10 span columns 0..9, and the tip lands at 4.5.
            float radius = bounds.Width / 2f - 0.5f;
            GraphicsPath path = new GraphicsPath();
            // The sides run straight down to Bottom-radius-1 and then slant in to the tip, which
            // gives a pointed bottom. The 0.75 offsets trim tiny chamfers at both top corners. The
            // last point repeats the first, so the outline closes without CloseFigure.
            path.AddLines(new PointF[]
            {
                new PointF(bounds.X + 0.75f, (float)bounds.Y),
                new PointF(bounds.Right - 1.75f, (float)bounds.Y),
                new PointF(bounds.Right - 1f, bounds.Y + 0.75f),
                new PointF(bounds.Right - 1f, bounds.Bottom - radius - 1f),
                new PointF(bounds.X + radius, bounds.Bottom - 1f),
                new PointF((float)bounds.X, bounds.Bottom - radius - 1f),
                new PointF((float)bounds.X, bounds.Y + 0.75f),
                new PointF(bounds.X + 0.75f, (float)bounds.Y)
            });
            return path;
        }

        /// <summary>
        /// Rectangle is a value type, so shrinking bounds here never changes the caller's
        /// rectangle. Each ref variable gets a new path that the caller must dispose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateBottomRightRoundedPaths(Rectangle bounds, ref GraphicsPath outerPath, ref GraphicsPath innerPath, ref GraphicsPath insetPath)
        {
            outerPath = CreateBottomRightRoundedPath(bounds);
            // Inflate(-1,-1) moves every side in by 1, so width and height each drop by 2. For
            // example, (0,0,20,16) becomes (1,1,18,14). The next two steps turn it into
            // (3,3,13,10).
            bounds.Inflate(-1, -1);
            innerPath = CreateBottomRightRoundedPath(bounds);
            bounds.Inflate(-2, -2);
            // This extra Width-- pulls only the right side in by one more pixel, where the tip is.
            bounds.Width--;
            insetPath = CreateBottomRightRoundedPath(bounds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GraphicsPath CreateBottomRightRoundedPath(Rectangle bounds)
        {
            // The radius comes from the height here, so the pointed side is the right one. With
            // Y=0 and Height=12, radius is 5.5 and the tip sits at (Right-1, 5.5), midway down
            // rows 0..11.
            float radius = bounds.Height / 2f - 0.5f;
            GraphicsPath path = new GraphicsPath();
            // The top edge ends radius+1 short of Right, slants out to the tip and back, then runs
            // along the bottom. A one-pixel chamfer cuts the bottom-left corner, and a 0.75
            // chamfer cuts the top-left corner.
            path.AddLines(new PointF[]
            {
                new PointF(bounds.X + 0.75f, (float)bounds.Y),
                new PointF(bounds.Right - radius - 1f, (float)bounds.Y),
                new PointF(bounds.Right - 1f, bounds.Y + radius),
                new PointF(bounds.Right - radius - 1f, bounds.Bottom - 1f),
                new PointF(bounds.X + 1f, bounds.Bottom - 1f),
                new PointF((float)bounds.X, bounds.Bottom - 2f),
                new PointF((float)bounds.X, bounds.Y + 0.75f),
                new PointF(bounds.X + 0.75f, (float)bounds.Y)
            });
            return path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateTopRightRoundedPaths(Rectangle bounds, ref GraphicsPath outerPath, ref GraphicsPath innerPath, ref GraphicsPath insetPath)
        {
            outerPath = CreateTopRightRoundedPath(bounds);
            bounds.Inflate(-1, -1);
            innerPath = CreateTopRightRoundedPath(bounds);
            bounds.Inflate(-2, -2);
            // X++ together with Width-- moves the left side in by one while Right (X+Width) stays
            // the same. That is the opposite of the bottom-right variant, which moves only its
            // right side in.
            bounds.X++;
            bounds.Width--;
            insetPath = CreateTopRightRoundedPath(bounds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GraphicsPath CreateTopRightRoundedPath(Rectangle bounds)
        {
            // Here the tip is on the left side, at (X, Bottom-radius-1). With Height=12 and Y=0
            // that is y=5.5, the same as Y+radius. The right corners get small chamfers instead.
            float radius = bounds.Height / 2f - 0.5f;
            GraphicsPath path = new GraphicsPath();
            path.AddLines(new PointF[]
            {
                new PointF(bounds.Right - 1.75f, (float)bounds.Y),
                new PointF(bounds.Right - 1f, bounds.Y + 0.75f),
                new PointF(bounds.Right - 1f, bounds.Bottom - 2f),
                new PointF(bounds.Right - 2f, bounds.Bottom - 1f),
                new PointF(bounds.X + radius, bounds.Bottom - 1f),
                new PointF((float)bounds.X, bounds.Bottom - radius - 1f),
                new PointF(bounds.X + radius, (float)bounds.Y),
                new PointF(bounds.Right - 1.75f, (float)bounds.Y)
            });
            return path;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GraphicsPath CreateBorderPath(bool edgeMode, bool outline, Rectangle bounds, BorderEdge edges, int borderWidth, int cornerRadius, bool reserved, int edgeIndex)
        {
            GraphicsPath graphicsPath = new GraphicsPath();
            // A zero or negative size gives back an empty path, which still belongs to the caller.
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return graphicsPath;
            }
            // The radius is capped at half the smaller side, minus the border width. For example,
            // cornerRadius 6, a 20×10 rectangle and border 2 give min(6, 5-2) = 3. A thick border
            // on a tiny rectangle can make this zero or negative, and then every branch below
            // takes its square path.
            int radius = Minimum(cornerRadius, Minimum(bounds.Width / 2, bounds.Height / 2) - borderWidth);
            // The inset is applied only when drawing an outline. Integer division makes border 3
            // give 1 and border 1 give 0.
            int inset = (outline ? (borderWidth / 2) : 0);
            // Only sides that actually carry an edge move in. Top and left shift the origin and
            // shrink the size. Bottom and right only shrink the size.
            if (HasTopEdge(edges))
            {
                bounds.Y += inset;
                bounds.Height -= inset;
            }
            if (ColorMath.HasLeftEdge(edges))
            {
                bounds.X += inset;
                bounds.Width -= inset;
            }
            if (HasBottomEdge(edges))
            {
                bounds.Height -= inset;
            }
            if (ColorMath.HasRightEdge(edges))
            {
                bounds.Width -= inset;
            }
            int diameter = radius * 2;
            // The extra 1 makes the right and bottom arcs end on the last pixel row and column.
            // For example, radius 3 gives diameter 6, so the right arc's box spans Right-7 to
            // Right-1.
            int arcOffset = diameter + 1;
            // When all four edges are present, the result is one closed rounded or square
            // rectangle, whatever edgeMode is.
            if (HasAllEdges(edges))
            {
                AddRoundedBorderArcs(outline, graphicsPath, bounds, borderWidth, radius, edgeMode, diameter, arcOffset);
                return graphicsPath;
            }
            // For a partial edge set, edgeMode with outline draws open strokes along only the
            // chosen edges. edgeMode without outline, and the non-edgeMode case, use their own
            // helpers. A non-positive radius falls back to straight lines or a rectangle.
            if (edgeMode)
            {
                if (outline)
                {
                    if (radius > 0)
                    {
                        AddBorderSegments(outline, edges, graphicsPath, bounds, diameter, edgeIndex);
                    }
                    else
                    {
                        AddEdgeLines(edges, graphicsPath, bounds, edgeIndex);
                    }
                }
                else if (radius > 0)
                {
                    DrawBorderOutline(outline, edges, graphicsPath, bounds, diameter, edgeIndex);
                }
                else
                {
                    AddPathRectangle(graphicsPath, bounds);
                }
            }
            else if (radius > 0)
            {
                AddRoundedEdgeSegments(outline, edges, graphicsPath, bounds, diameter);
            }
            else
            {
                graphicsPath.AddRectangle(bounds);
            }
            return graphicsPath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddRoundedBorderArcs(bool outline, GraphicsPath path, Rectangle bounds, int borderWidth, int radius, bool edgeMode, int diameter, int arcOffset)
        {
            if (radius > 0)
            {
                RectangleF rectangleF = new RectangleF((float)bounds.X, (float)bounds.Y, (float)bounds.Width, (float)bounds.Height);
                // When filling with an odd border width, the box grows by 0.25 at top and left and
                // by 0.5 at right and bottom (-0.25+0.75). For example, X=0, Width=10 becomes
                // -0.25..10.25.
                if (!outline && borderWidth % 2 == 1)
                {
                    rectangleF.X -= 0.25f;
                    rectangleF.Y -= 0.25f;
                    rectangleF.Width += 0.75f;
                    rectangleF.Height += 0.75f;
                }
                // The four corners are added clockwise on screen, starting at top-left (start
                // 180°, sweep 90°). The path links each arc's end to the next arc's start with a
                // straight side, and closing the figure adds the last side.
                path.AddArc(rectangleF.Left, rectangleF.Top, (float)diameter, (float)diameter, 180f, 90f);
                AddPathArc(path, rectangleF.Right - arcOffset, rectangleF.Top, diameter, diameter, 270f, 90f);
                AddPathArc(path, rectangleF.Right - arcOffset, rectangleF.Bottom - arcOffset, diameter, diameter, 0f, 90f);
                AddPathArc(path, rectangleF.Left, rectangleF.Bottom - arcOffset, diameter, diameter, 90f, 90f);
                ClosePathFigure(path);
                return;
            }
            // A square outline of odd width in edgeMode shrinks by one. That puts its right and
            // bottom lines on the last pixel inside bounds rather than one past it.
            if (edgeMode && outline && borderWidth % 2 == 1)
            {
                bounds.Width--;
                bounds.Height--;
            }
            AddPathRectangle(path, bounds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddEdgeLines(BorderEdge edges, GraphicsPath path, Rectangle bounds, int edgeIndex)
        {
            // After the decrement, Right and Bottom are the last pixel column and row. For
            // example, X=0, Width=10 gives Right=9.
            bounds.Width--;
            bounds.Height--;
            // Only these exact flag sets draw anything. Any other set, such as no edges, falls to
            // default and leaves the path empty.
            switch (edges)
            {
                // The segments go in one continuous direction, so each starts where the previous
                // one ended. Free ends reach one pixel past the shrunk bounds (Bottom+1 here), so
                // the stroke meets the next border.
                case BorderEdge.Top | BorderEdge.Left | BorderEdge.Right:
                    path.AddLine(bounds.Left, bounds.Bottom + 1, bounds.Left, bounds.Top);
                    path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                    AddPathLine(path, bounds.Right, bounds.Top, bounds.Right, bounds.Bottom + 1);
                    return;
                case BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Right:
                    AddPathLine(path, bounds.Left - 1, bounds.Top, bounds.Right, bounds.Top);
                    path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Left - 1, bounds.Bottom);
                    return;
                case BorderEdge.Left | BorderEdge.Right:
                    // Left and Right together draw just one side: the left when edgeIndex is 0,
                    // otherwise the right.
                    if (edgeIndex != 0)
                    {
                        path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom + 1);
                        return;
                    }
                    path.AddLine(bounds.Left, bounds.Top - 1, bounds.Left, bounds.Bottom + 1);
                    return;
                // Top and Bottom together also draw just one side: the top when edgeIndex is 0,
                // otherwise the bottom.
                case BorderEdge.Top | BorderEdge.Bottom:
                    if (edgeIndex != 0)
                    {
                        AddPathLine(path, bounds.Left - 1, bounds.Bottom, bounds.Right + 1, bounds.Bottom);
                        return;
                    }
                    AddPathLine(path, bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                    return;
                case BorderEdge.Bottom | BorderEdge.Left | BorderEdge.Right:
                    AddPathLine(path, bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom);
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top - 1);
                    return;
                case BorderEdge.Top | BorderEdge.Left:
                    path.AddLine(bounds.Left, bounds.Bottom + 1, bounds.Left, bounds.Top);
                    path.AddLine(bounds.Left, bounds.Top, bounds.Right + 1, bounds.Top);
                    return;
                case BorderEdge.Top:
                    path.AddLine(bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                    return;
                case BorderEdge.Bottom:
                    AddPathLine(path, bounds.Left - 1, bounds.Bottom, bounds.Right + 1, bounds.Bottom);
                    return;
                case BorderEdge.Left:
                    AddPathLine(path, bounds.Left, bounds.Top - 1, bounds.Left, bounds.Bottom + 1);
                    return;
                case BorderEdge.Right:
                    path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom + 1);
                    return;
                case BorderEdge.Top | BorderEdge.Right:
                    path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                    path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom + 1);
                    return;
                case BorderEdge.Bottom | BorderEdge.Right:
                    path.AddLine(bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom);
                    AddPathLine(path, bounds.Right, bounds.Bottom, bounds.Left - 1, bounds.Bottom);
                    return;
                case BorderEdge.Bottom | BorderEdge.Left:
                    AddPathLine(path, bounds.Right + 1, bounds.Bottom, bounds.Left, bounds.Bottom);
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top - 1);
                    return;
                // This is an open bracket: bottom from the right end, up the left, then along the
                // top to the right end.
                case BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Left:
                    AddPathLine(path, bounds.Right + 1, bounds.Bottom, bounds.Left, bounds.Bottom);
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
                    path.AddLine(bounds.Left, bounds.Top, bounds.Right + 1, bounds.Top);
                    return;
                default:
                    return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddBorderSegments(bool outline, BorderEdge edges, GraphicsPath path, Rectangle bounds, int diameter, int edgeIndex)
        {
            // The same one-pixel shrink is used, so Right and Bottom are pixel positions for the
            // corner arcs. The arcs' boxes start at Right-diameter and Bottom-diameter so they end
            // on those positions.
            bounds.Width--;
            bounds.Height--;
            RectangleF rectangleF = new RectangleF((float)bounds.X, (float)bounds.Y, (float)bounds.Width, (float)bounds.Height);
            // Unlike the all-edges arcs, this nudge for fills happens for any border width, not
            // only odd ones.
            if (!outline)
            {
                rectangleF.X -= 0.25f;
                rectangleF.Y -= 0.25f;
                rectangleF.Width += 0.75f;
                rectangleF.Height += 0.75f;
            }
            switch (edges)
            {
                // A corner gets a quarter arc only where two present edges meet. A 0° start
                // sweeping 90° traces the bottom-right corner from the right side round to the
                // bottom side.
                case BorderEdge.Bottom | BorderEdge.Right:
                    path.AddLine(rectangleF.Right, rectangleF.Top - 1f, rectangleF.Right, rectangleF.Bottom - diameter);
                    AddPathArc(path, rectangleF.Right - diameter, rectangleF.Bottom - diameter, diameter, diameter, 0f, 90f);
                    AddPathLineF(path, rectangleF.Right - diameter, rectangleF.Bottom, rectangleF.Left - 1f, rectangleF.Bottom);
                    return;
                case BorderEdge.Top | BorderEdge.Right:
                    path.AddLine(rectangleF.Left - 1f, rectangleF.Top, rectangleF.Right - diameter, rectangleF.Top);
                    // A start of -90° traces the top-right corner from the top edge down onto the
                    // right edge.
                    path.AddArc(rectangleF.Right - diameter, rectangleF.Top, (float)diameter, (float)diameter, -90f, 90f);
                    AddPathLineF(path, rectangleF.Right, rectangleF.Top + diameter, rectangleF.Right, rectangleF.Bottom + 1f);
                    return;
                // Single-side and opposite-side cases have no corners, so they use the integer
                // bounds with no arcs and no fill nudge. Their free ends also reach one pixel past
                // the bounds.
                case BorderEdge.Top | BorderEdge.Bottom:
                    if (edgeIndex != 0)
                    {
                        path.AddLine(bounds.Left - 1, bounds.Bottom, bounds.Right + 1, bounds.Bottom);
                        return;
                    }
                    AddPathLine(path, bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                    return;
                // Two arcs in a row: the path fills the straight right side between them with a
                // line from the first arc's end to the second arc's start.
                case BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Right:
                    path.AddLine(rectangleF.Left - 1f, rectangleF.Top, rectangleF.Right - diameter, rectangleF.Top);
                    path.AddArc(rectangleF.Right - diameter, rectangleF.Top, (float)diameter, (float)diameter, -90f, 90f);
                    path.AddArc(rectangleF.Right - diameter, rectangleF.Bottom - diameter, (float)diameter, (float)diameter, 0f, 90f);
                    path.AddLine(rectangleF.Right - diameter, rectangleF.Bottom, rectangleF.Left - 1f, rectangleF.Bottom);
                    return;
                case BorderEdge.Top | BorderEdge.Bottom | BorderEdge.Left:
                    // The order runs from the bottom-right free end, through both left corners, to
                    // the top-right free end, so the whole stroke is one connected figure.
                    AddPathLineF(path, rectangleF.Right + 1f, rectangleF.Bottom, rectangleF.Left + diameter, rectangleF.Bottom);
                    AddPathArc(path, rectangleF.Left, rectangleF.Bottom - diameter, diameter, diameter, 90f, 90f);
                    path.AddArc(rectangleF.Left, rectangleF.Top, (float)diameter, (float)diameter, 180f, 90f);
                    path.AddLine(rectangleF.Left + diameter, rectangleF.Top, rectangleF.Right + 1f, rectangleF.Top);
                    return;
                case BorderEdge.Bottom | BorderEdge.Left:
                    path.AddLine(rectangleF.Right + 1f, rectangleF.Bottom, rectangleF.Left + diameter, rectangleF.Bottom);
                    path.AddArc(rectangleF.Left, rectangleF.Bottom - diameter, (float)diameter, (float)diameter, 90f, 90f);
                    path.AddLine(rectangleF.Left, rectangleF.Bottom - diameter, rectangleF.Left, rectangleF.Top - 1f);
                    return;
                case BorderEdge.Top | BorderEdge.Left | BorderEdge.Right:
                    AddPathLineF(path, rectangleF.Left, rectangleF.Bottom + 1f, rectangleF.Left, rectangleF.Top + diameter);
                    path.AddArc(rectangleF.Left, rectangleF.Top, (float)diameter, (float)diameter, 180f, 90f);
                    path.AddArc(rectangleF.Right - diameter, rectangleF.Top, (float)diameter, (float)diameter, -90f, 90f);
                    AddPathLineF(path, rectangleF.Right, rectangleF.Top + diameter, rectangleF.Right, rectangleF.Bottom + 1f);
                    return;
                case BorderEdge.Top:
                    path.AddLine(bounds.Left - 1, bounds.Top, bounds.Right + 1, bounds.Top);
                    return;
                case BorderEdge.Bottom:
                    AddPathLine(path, bounds.Left - 1, bounds.Bottom, bounds.Right + 1, bounds.Bottom);
                    return;
                case BorderEdge.Left:
                    AddPathLine(path, bounds.Left, bounds.Top - 1, bounds.Left, bounds.Bottom + 1);
                    return;
                case BorderEdge.Right:
                    AddPathLine(path, bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom + 1);
                    return;
                case BorderEdge.Bottom | BorderEdge.Left | BorderEdge.Right:
                    AddPathLineF(path, rectangleF.Right, rectangleF.Top - 1f, rectangleF.Right, rectangleF.Bottom - diameter);
                    path.AddArc(rectangleF.Right - diameter, rectangleF.Bottom - diameter, (float)diameter, (float)diameter, 0f, 90f);
                    path.AddArc(rectangleF.Left, rectangleF.Bottom - diameter, (float)diameter, (float)diameter, 90f, 90f);
                    path.AddLine(rectangleF.Left, rectangleF.Bottom - diameter, rectangleF.Left, rectangleF.Top - 1f);
                    return;
                // The edgeIndex rule is the same as in AddEdgeLines: 0 draws the left side, any
                // other value draws the right.
                case BorderEdge.Left | BorderEdge.Right:
                    if (edgeIndex == 0)
                    {
                        path.AddLine(bounds.Left, bounds.Top - 1, bounds.Left, bounds.Bottom + 1);
                        return;
                    }
                    AddPathLine(path, bounds.Right, bounds.Top - 1, bounds.Right, bounds.Bottom + 1);
                    return;
                case BorderEdge.Top | BorderEdge.Left:
                    // Here the order is reversed: up from the free bottom end, round the top-left
                    // corner (start 180°), then along the top past Right.
                    path.AddLine(rectangleF.Left, rectangleF.Bottom + 1f, rectangleF.Left, rectangleF.Top + diameter);
                    path.AddArc(rectangleF.Left, rectangleF.Top, (float)diameter, (float)diameter, 180f, 90f);
                    path.AddLine(rectangleF.Left + diameter, rectangleF.Top, rectangleF.Right + 1f, rectangleF.Top);
                    return;
                default:
                    return;
            }
        }
    }
}
