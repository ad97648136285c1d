/*
 * Builds GDI+ outlines and fill brushes for a shape that has a flat base and a shaped far end, and
 * turns each to match a BarOrientation. The orientation names the edge that carries the rounded
 * corner, slanted edge or curve; the base lies on the opposite edge. The Append helpers only add
 * segments to the caller's GraphicsPath and never start or close a figure, so the caller decides
 * both, and GDI+ joins each new segment to the end of the one before. The open flag leaves out the
 * base line. The brush factories return new brushes for a rectangle, and the caller must dispose
 * them.
 */
namespace Ribbon.Rendering
{
    using ElementRenderers;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using TextDrawing;
    using System.Runtime.CompilerServices;

    public partial class RibbonTabRenderer : RendererBase
    {
        /// <summary>
        /// Adds a shape with one rounded corner on its leading side and a straight slanted edge on
        /// the trailing side, which runs from the far edge back to the base corner. Left and Right
        /// swap the axes and use offsetY in place of offsetX.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendRoundedRectangle(GraphicsPath path, BarOrientation orientation, Rectangle bounds, bool open, int radius)
        {
            // The arc box is at most 9 pixels, and never more than half the width or height, so
            // the corner radius is arc/2. For example, bounds of 40x20 give arc = min(9, 20, 10) =
            // 9.
            int arc = Math.Min(Math.Min(9, bounds.Width / 2), bounds.Height / 2);
            // These limit where the slanted edge starts, so it stays within half the shape. With a
            // radius of 6 and a width of 40, offsetX = min(6, 20) = 6, so the slant starts 6
            // pixels in from the right.
            int offsetX = Math.Min(radius, bounds.Width / 2);
            int offsetY = Math.Min(radius, bounds.Height / 2);
            switch (orientation)
            {
                case BarOrientation.Top:
                    // When open is true, the base line is left out and the figure stays unclosed
                    // along the base. This lets the shape sit flush against a neighbouring bar.
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    }
                    // This one-pixel step up the left edge gives the path a defined starting
                    // segment before the arc. GDI+ then draws the rest of the left edge as the
                    // line joining this step to the start of the arc.
                    path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Bottom - 1);
                    // The arc starts at 180° (the left side) and sweeps 90° clockwise to the top,
                    // which rounds the top-left corner.
                    path.AddArc(bounds.Left, bounds.Top, arc, arc, 180f, 90f);
                    // GDI+ joins the end of the arc to this line's start along the top edge. The
                    // line then slants down to the bottom-right corner, the same point where the
                    // closing base line began.
                    path.AddLine(bounds.Right - offsetX, bounds.Top, bounds.Right, bounds.Bottom);
                    break;

                case BarOrientation.Bottom:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    }
                    path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Top + 1);
                    // A negative sweep from 180° turns counterclockwise to the bottom, which
                    // rounds the bottom-left corner. This mirrors the Top case vertically.
                    path.AddArc(bounds.Left, bounds.Bottom - arc, arc, arc, 180f, -90f);
                    path.AddLine(bounds.Right - offsetX, bounds.Bottom, bounds.Right, bounds.Top);
                    break;

                case BarOrientation.Left:
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Top);
                    }
                    path.AddLine(bounds.Right, bounds.Top, bounds.Right - 1, bounds.Top);
                    // From -90° (the top), a -90° sweep moves counterclockwise to the left side,
                    // which rounds the top-left corner of a shape whose base is its right edge.
                    path.AddArc(bounds.Left, bounds.Top, arc, arc, -90f, -90f);
                    path.AddLine(bounds.Left, bounds.Bottom - offsetY, bounds.Right, bounds.Bottom);
                    break;

                case BarOrientation.Right:
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Bottom, bounds.Left, bounds.Top);
                    }
                    path.AddLine(bounds.Left, bounds.Top, bounds.Left + 1, bounds.Top);
                    // From -90° (the top), a +90° sweep moves clockwise to the right side, which
                    // rounds the top-right corner.
                    path.AddArc(bounds.Right - arc, bounds.Top, arc, arc, -90f, 90f);
                    path.AddLine(bounds.Right, bounds.Bottom - offsetY, bounds.Left, bounds.Bottom);
                    break;
            }
        }

        /// <summary>
        /// Adds the mirror of AppendRoundedRectangle: the rounded corner is on the right and the
        /// slanted edge on the left. Only Top and Bottom are handled; any other orientation adds
        /// nothing to the path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendRoundedSide(GraphicsPath path, BarOrientation orientation, Rectangle bounds, bool open, int radius)
        {
            int arc = Math.Min(Math.Min(9, bounds.Width / 2), bounds.Height / 2);
            int offset = Math.Min(radius, bounds.Width / 2);
            switch (orientation)
            {
                case BarOrientation.Top:
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Bottom, bounds.Right, bounds.Bottom);
                    }
                    path.AddLine(bounds.Right, bounds.Bottom, bounds.Right, bounds.Bottom - 1);
                    // From 0° (the right side), a -90° sweep turns counterclockwise up to the top,
                    // which rounds the top-right corner.
                    path.AddArc(bounds.Right - arc, bounds.Top, arc, arc, 0f, -90f);
                    // The slant starts offset pixels in from the left along the top and ends at
                    // the bottom-left corner, where the base line began.
                    path.AddLine(bounds.Left + offset, bounds.Top, bounds.Left, bounds.Bottom);
                    break;

                case BarOrientation.Bottom:
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Top, bounds.Right, bounds.Top);
                    }
                    path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Top + 1);
                    path.AddArc(bounds.Right - arc, bounds.Bottom - arc, arc, arc, 0f, 90f);
                    path.AddLine(bounds.Left + offset, bounds.Bottom, bounds.Left, bounds.Top);
                    break;
            }
        }

        /// <summary>
        /// Adds a smooth, symmetric dome as one cardinal spline through seven points. The dome runs
        /// from one base corner to the other and peaks at the middle of the far edge. Narrow shapes
        /// fall back to AddBorderArcs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendCurvedEdges(GraphicsPath path, BarOrientation orientation, Rectangle bounds, bool open)
        {
            int size = Math.Min(Math.Min(bounds.Width, bounds.Height), 50);
            // Larger shapes get a lower tension, which gives flatter curves. A size of 20 gives
            // 0.5 - 0.2 = 0.3. Any size of 45 or more hits the 0.05 floor, since the size is
            // capped at 50 and 0.5 - 0.5 = 0 would fall below it.
            float tension = Math.Max(0.5f - (0.01f * size), 0.05f);
            // The second and sixth spline points sit at most 5 pixels in from the sides. In small
            // shapes they move in by only a tenth of the size, so they stay close to the corners.
            int insetX = Math.Min(5, bounds.Width / 10);
            int insetY = Math.Min(5, bounds.Height / 10);
            int halfWidth = bounds.Width / 2;
            int sixthWidth = bounds.Width / 6;
            int halfHeight = bounds.Height / 2;
            int sixthHeight = bounds.Height / 6;
            switch (orientation)
            {
                case BarOrientation.Top:
                    // Below 14 pixels along the curved edge, the seven points would crowd together
                    // and fold the spline. AddBorderArcs draws these shapes instead.
                    if (bounds.Width < 14)
                    {
                        AddBorderArcs(path, orientation, bounds, open);
                        break;
                    }
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Bottom, bounds.Left, bounds.Bottom);
                    }
                    // The points rise from the bottom-left corner to the middle top, then fall to
                    // the bottom-right corner in mirror order. The drops of 5 and 2 pixels shape
                    // the shoulders. With width 60: insetX = 5, sixthWidth = 10 and the peak is at
                    // Left + 30.
                    path.AddCurve(new Point[] { new Point(bounds.Left, bounds.Bottom), new Point(bounds.Left + insetX, bounds.Top + 5), new Point(bounds.Left + sixthWidth, bounds.Top + 2), new Point(bounds.Left + halfWidth, bounds.Top), new Point(bounds.Right - sixthWidth, bounds.Top + 2), new Point(bounds.Right - insetX, bounds.Top + 5), new Point(bounds.Right, bounds.Bottom) }, tension);
                    break;

                case BarOrientation.Bottom:
                    if (bounds.Width < 14)
                    {
                        AddBorderArcs(path, orientation, bounds, open);
                        break;
                    }
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Left, bounds.Top);
                    }
                    path.AddCurve(new Point[] { new Point(bounds.Left, bounds.Top), new Point(bounds.Left + insetX, bounds.Bottom - 5), new Point(bounds.Left + sixthWidth, bounds.Bottom - 2), new Point(bounds.Left + halfWidth, bounds.Bottom), new Point(bounds.Right - sixthWidth, bounds.Bottom - 2), new Point(bounds.Right - insetX, bounds.Bottom - 5), new Point(bounds.Right, bounds.Top) }, tension);
                    break;

                case BarOrientation.Left:
                    if (bounds.Height < 14)
                    {
                        AddBorderArcs(path, orientation, bounds, open);
                        break;
                    }
                    if (!open)
                    {
                        path.AddLine(bounds.Right, bounds.Top, bounds.Right, bounds.Bottom);
                    }
                    // This is the same dome laid on its side, with the base on the right. It runs
                    // from the bottom-right corner to the leftmost point at mid-height and back to
                    // the top-right corner. The x insets are a fixed 5 and 2 pixels, and insetY
                    // scales with the height.
                    path.AddCurve(new Point[] { new Point(bounds.Right, bounds.Bottom), new Point(bounds.Left + 5, bounds.Bottom - insetY), new Point(bounds.Left + 2, bounds.Bottom - sixthHeight), new Point(bounds.Left, bounds.Bottom - halfHeight), new Point(bounds.Left + 2, bounds.Top + sixthHeight), new Point(bounds.Left + 5, bounds.Top + insetY), new Point(bounds.Right, bounds.Top) }, tension);
                    break;

                case BarOrientation.Right:
                    if (bounds.Height < 14)
                    {
                        AddBorderArcs(path, orientation, bounds, open);
                        break;
                    }
                    if (!open)
                    {
                        path.AddLine(bounds.Left, bounds.Top, bounds.Left, bounds.Bottom);
                    }
                    path.AddCurve(new Point[] { new Point(bounds.Left, bounds.Bottom), new Point(bounds.Right - 5, bounds.Bottom - insetY), new Point(bounds.Right - 2, bounds.Bottom - sixthHeight), new Point(bounds.Right, bounds.Bottom - halfHeight), new Point(bounds.Right - 2, bounds.Top + sixthHeight), new Point(bounds.Right - 5, bounds.Top + insetY), new Point(bounds.Left, bounds.Top) }, tension);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool HasImage(Image image) =>
            (image != null);

        /// <summary>
        /// Returns a SolidBrush for the Solid style. For every other style it returns a
        /// LinearGradientBrush, with the angle turned to suit the orientation and a blend chosen by
        /// the style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Brush CreateGradientBrush(Rectangle bounds, Color startColor, Color endColor, Styles3.BackColorStyle style, float angle, BarOrientation orientation)
        {
            // The Solid style uses only startColor; endColor, angle and orientation have no
            // effect.
            if (style == Styles3.BackColorStyle.Solid)
            {
                return new SolidBrush(startColor);
            }
            // Top keeps the given angle. The other orientations turn the gradient so it keeps the
            // same direction relative to the shape's base. For example, a 90° angle becomes 270°
            // for Bottom, 0° for Left and 180° for Right.
            switch (orientation)
            {
                case BarOrientation.Bottom:
                    angle += 180f;
                    break;

                case BarOrientation.Left:
                    angle -= 90f;
                    break;

                case BarOrientation.Right:
                    angle += 90f;
                    break;
            }
            if (style == Styles3.BackColorStyle.Fill11)
            {
                // The Fill11 style replaces the caller's start colour before the gradient is
                // built.
                startColor = GetStyleColor();
            }
            // LinearGradientBrush throws on bounds with zero width or height, so gradient styles
            // need a non-empty rectangle. The Solid path has no such limit.
            LinearGradientBrush brush = new LinearGradientBrush(bounds, startColor, endColor, angle);
            // Styles not matched here keep the default even two-colour blend. Focus and FullFocus
            // reshape the gradient through the helper calls, not through a Blend table.
            switch (style)
            {
                case Styles3.BackColorStyle.Fill13:
                    brush.Blend = FillBlend13;
                    break;

                case Styles3.BackColorStyle.Fill14:
                    brush.Blend = FillBlend14;
                    break;

                case Styles3.BackColorStyle.Fill2:
                    brush.Blend = FillBlend2;
                    break;

                case Styles3.BackColorStyle.Fill3:
                    brush.Blend = FillBlend3;
                    break;

                case Styles3.BackColorStyle.Dip:
                    brush.Blend = DipBlend;
                    break;

                case Styles3.BackColorStyle.Fill9:
                    brush.Blend = FillBlend9;
                    break;

                case Styles3.BackColorStyle.Fill10:
                    brush.Blend = FillBlend10;
                    break;

                case Styles3.BackColorStyle.Fill11:
                    brush.Blend = FillBlend11;
                    break;

                case Styles3.BackColorStyle.Fill15:
                    brush.Blend = FillBlend15;
                    break;

                case Styles3.BackColorStyle.Fill16:
                    brush.Blend = FillBlend16;
                    break;

                case Styles3.BackColorStyle.Focus:
                    ApplyFocus(brush, 0.5f);
                    break;

                case Styles3.BackColorStyle.FullFocus:
                    ApplyFullFocus(brush, 1f, 1f);
                    break;

                case Styles3.BackColorStyle.Fill7:
                    brush.Blend = FillBlend7;
                    break;

                case Styles3.BackColorStyle.Fill8:
                    brush.Blend = FillBlend8;
                    break;

                case Styles3.BackColorStyle.Fill1:
                    brush.Blend = FillBlend1;
                    break;

                case Styles3.BackColorStyle.Edge:
                    brush.Blend = EdgeBlend2;
                    break;

                case Styles3.BackColorStyle.Center:
                    brush.Blend = CenterBlend2;
                    break;
            }
            return brush;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Brush CreateImageBrush(Rectangle bounds, Image image, ImageStyles.ImageStyle2 style)
        {
            TextureBrush brush = new TextureBrush(image);
            switch (style)
            {
                // The nine anchor styles use Clamp so the image is painted once, with no repeats,
                // placed at the chosen corner, edge midpoint or centre.
                case ImageStyles.ImageStyle2.TopLeft:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform((float) bounds.Left, (float) bounds.Top);
                    break;

                case ImageStyles.ImageStyle2.TopCenter:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Left + ((bounds.Width - image.Width) / 2), bounds.Top);
                    break;

                case ImageStyles.ImageStyle2.TopRight:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform((float) (bounds.Right - image.Width), (float) bounds.Top);
                    break;

                case ImageStyles.ImageStyle2.MiddleLeft:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform((float) bounds.Left, (float) (bounds.Top + ((bounds.Height - image.Height) / 2)));
                    break;

                case ImageStyles.ImageStyle2.MiddleCenter:
                    brush.WrapMode = WrapMode.Clamp;
                    // Centring uses integer division. For bounds (10, 10, 100, 40) and a 20x20
                    // image, the offset is (10 + 40, 10 + 10) = (50, 20). An image larger than the
                    // bounds gets a negative margin and overhangs evenly on both sides.
                    brush.TranslateTransform((float) (bounds.Left + ((bounds.Width - image.Width) / 2)), (float) (bounds.Top + ((bounds.Height - image.Height) / 2)));
                    break;

                case ImageStyles.ImageStyle2.MiddleRight:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Right - image.Width, bounds.Top + ((bounds.Height - image.Height) / 2));
                    break;

                case ImageStyles.ImageStyle2.BottomLeft:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform((float) bounds.Left, (float) (bounds.Bottom - image.Height));
                    break;

                case ImageStyles.ImageStyle2.BottomCenter:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform(bounds.Left + ((bounds.Width - image.Width) / 2), bounds.Bottom - image.Height);
                    break;

                case ImageStyles.ImageStyle2.BottomRight:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform((float) (bounds.Right - image.Width), (float) (bounds.Bottom - image.Height));
                    break;

                case ImageStyles.ImageStyle2.Stretch:
                    brush.WrapMode = WrapMode.Clamp;
                    brush.TranslateTransform((float) bounds.Left, (float) bounds.Top);
                    // ScaleTransform prepends by default, so the scale is applied before the
                    // translation and the offset is not scaled. For example, a 100x25 image in
                    // 200x50 bounds at (30, 5) scales by 2 and then moves to (30, 5).
                    brush.ScaleTransform((float) bounds.Width / (float) image.Width, (float) bounds.Height / (float) image.Height);
                    break;

                case ImageStyles.ImageStyle2.Tile:
                    // The tiling styles start the repeat pattern at the bounds' top-left corner,
                    // not at the drawing surface origin. The flip variants mirror every other tile
                    // along the named axes.
                    brush.WrapMode = WrapMode.Tile;
                    brush.TranslateTransform((float) bounds.Left, (float) bounds.Top);
                    break;

                case ImageStyles.ImageStyle2.TileFlipX:
                    brush.WrapMode = WrapMode.TileFlipX;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    break;

                case ImageStyles.ImageStyle2.TileFlipY:
                    brush.WrapMode = WrapMode.TileFlipY;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    break;

                case ImageStyles.ImageStyle2.TileFlipXY:
                    brush.WrapMode = WrapMode.TileFlipXY;
                    brush.TranslateTransform(bounds.Left, bounds.Top);
                    break;

                default:
                    // An unlisted style fails here, and the message comes from the resource table.
                    throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(253070));
            }
            return brush;
        }

    }
}
